/*
 * Implements a WinForms child screen that pairs stored terminal settings with devices on the
 * network, identified by MAC address. It uses three C1 FlexGrid lists: setting files
 * (gdSettingList), devices found by UDP broadcast search (gdTerList) and existing associations
 * (gdAssociationList). Each button handler validates the selected rows, starts a worker thread,
 * and blocks on a modal progress dialog held in SSCommon.g_MsgForm; the worker's finally block
 * reports completion through SSCommon.ThreadDialogEnd. Workers broadcast a message, start a
 * checker thread that polls MainDataList.TerminalSearchRecieve, and spin until
 * SSCommon.g_TerminalCount reaches 9999 or NetworkCommon.m_TimeOut is set. Results come back
 * through shared fields such as m_blnSearchRes and the m_Msg* flags, which the handler reads after
 * the dialog closes and before it calls ReloadGridData.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using SupportTool.Commons;
using SupportTool.ConfigFiles;

namespace SupportTool.Displays
{
    /// <summary>
    /// 設定の関連付け
    /// </summary>
    public class ListSettingAssociation : Forms.ChildDisplay
    {
        #region #### 定数 ####

        /// <summary>
        /// Static, so every instance of this screen shares it. Only ReAssociationExecThread locks
        /// it, and only around its send-and-wait retry loop for the network setting message.
        /// </summary>
        private static object m_lockUDBObject = new object();

        //Thread
        private System.Threading.Thread m_Thread = null;
        //Byte
        private byte[] m_BytMessage = new byte[0];
        //列ソート用
        private C1.Win.C1FlexGrid.SortFlags m_SortFlag = C1.Win.C1FlexGrid.SortFlags.Descending;
        //グリッド用定数
        private const int GRID_SCROLL_WIDTH = 23;
        /// <summary>
        /// Result flag shared across threads. CheckTerminalThread and CheckNetworkSetThread set it
        /// when a matching reply arrives. AssociationExecThread and ReAssociationExecThread reset
        /// it before each attempt and read it after the checker thread has been stopped.
        /// </summary>
        private bool m_blnSearchRes = false;
        // 設定文字列
        private string m_strTargetKind = string.Empty;
        //関連付けの制御
        private bool m_ReleaseAssociationThread = false;
        /// <summary>
        /// Set by worker threads and read by btnExec_Click and btnReExec_Click after ShowDialog
        /// returns. AssociationExecThread sets it when all send attempts end without a confirmed
        /// reply. ReAssociationExecThread sets it when the setting send fails after the device
        /// search succeeded.
        /// </summary>
        private bool m_MsgErrTransResultAssociation = false;
        /// <summary>
        /// Set by ReAssociationExecThread when the search broadcast for a row gets no reply or
        /// cannot be sent; btnReExec_Click then shows MsgErrAssocFail.
        /// </summary>
        private bool m_MsgErrAssocFail = false;
        /// <summary>
        /// Set by ReAssociationExecThread when a re-searched device reports a kind that differs
        /// from its association row. That row is marked StGridImpossible and the loop goes on to
        /// the next checked row.
        /// </summary>
        private bool m_MsgWarAssocDiffKind = false;
        /// <summary>
        /// Set when an IX-SOFT row's stored address differs from the address in the search list.
        /// The worker marks the row failed and stops processing further rows.
        /// </summary>
        private bool m_MsgErrIxsoftAddressMismatch = false;
        /// <summary>
        /// Set when, under IPv4, an IX-SOFT row's stored subnet mask differs from the one in the
        /// search list. The row is marked failed and the worker stops there.
        /// </summary>
        private bool m_MsgErrIxsoftSubnetMismatch = false;
        /// <summary>
        /// Holds the association file as filled by SSCommon.IsReadAssociationList. The code reads
        /// keys 0 to Count-1 in order. Each value holds the node number at [0] and the MAC address
        /// at [1]; ClearGridData also reads a reflect flag at [2], where "1" means already
        /// reflected to the terminal.
        /// </summary>
        private Dictionary<int, List<string>> m_DicAssFile = new Dictionary<int, List<string>>();
        /// <summary>MacAddressリスト管理用</summary>
        private List<String> m_aryListMac = new List<string>();
        //設定ﾌｧｲﾙList
        private const int ROWS_SET_COUNT = 1;			//行数:=1(ﾍﾟｲﾝﾄ行1行)
        private const int ROWS_SET_FIXED = 1;
        /// <summary>
        /// Ten columns: the nine visible ones named in InitializeGrid, plus the hidden
        /// COL_SETTING_SORT key at index 9.
        /// </summary>
        private const int COLS_SET_COUNT = 10;          //列数：不可標準編集1、編集2、一般名称、場所、識別名称、IPｱﾄﾞﾚｽ 、ﾈｯﾄﾏｽｸ、関連付け、ｿｰﾄ用
        private const int COLS_SET_FIXED = 0;			//全体固定列:=0
        private const int COLS_SET_FROZEN = 0;			//固定列:=0
        //ﾘｽﾄの列の型式定義
        private const int COL_SETTING_SELECT = 0;       //選択
        private const int COL_SETTING_NUM = 1;          //識別:=1
        private const int COL_SETTING_NAME = 2;         //一般名称:=2
        private const int COL_SETTING_LOCATION = 3;     //場所:=3
        private const int COL_SETTING_KIND = 4;         //種別:=4
        private const int COL_SETTING_HOST_NAME = 5;    //ﾎｽﾄ名
        private const int COL_SETTING_IP = 6;           //IPｱﾄﾞﾚｽ :=6
        private const int COL_SETTING_SUBNET = 7;       //ﾈｯﾄﾏｽｸ:=7
        private const int COL_SETTING_ASSO = 8;         //関連付け
        /// <summary>
        /// Hidden numeric key for sorting by IPv4 address. ClearGridData fills it only for IPv4
        /// rows, which is why header sorting is skipped under IPv6.
        /// </summary>
        private const int COL_SETTING_SORT = 9;
        //端末検索List
        private const int ROWS_TER_COUNT = 1;
        private const int ROWS_TER_FIXED = 1;
        /// <summary>
        /// Eleven columns. COL_TER_DEFGATEADD and COL_TER_FIRMWAREVERSION are hidden, but they
        /// still hold the gateway and firmware version from search replies; the association workers
        /// and the firmware check read them.
        /// </summary>
        private const int COLS_TER_COUNT = 11;          //列数：不可標準編集1、編集2、一般名称、場所、識別名称、IPｱﾄﾞﾚｽ 、ﾈｯﾄﾏｽｸ、関連付け
        private const int COLS_TER_FIXED = 0;
        private const int COLS_TER_FROZEN = 0;
        //ﾘｽﾄの列の型式定義
        private const int COL_TER_SELECT = 0;
        private const int COL_TER_NUM = 1;
        private const int COL_TER_NAME = 2;
        private const int COL_TER_LOCATION = 3;
        private const int COL_TER_KIND = 4;
        private const int COL_TER_IPADD = 5;
        private const int COL_TER_SUBIPADD = 6;
        private const int COL_TER_MAC = 7;
        /// <summary>
        /// Several methods address this status column by the literal 8, and the MAC column by the
        /// literal 7, instead of using these constants. The indices must stay in step with those
        /// literals.
        /// </summary>
        private const int COL_TER_ASSO = 8;
        private const int COL_TER_DEFGATEADD = 9;
        private const int COL_TER_FIRMWAREVERSION = 10;
        //関連付け管理List
        private const int ROWS_RE_COUNT = 1;
        private const int ROWS_RE_FIXED = 1;
        /// <summary>
        /// Ten columns: nine visible ones plus the hidden COL_RE_SORT key. Column 0 holds a check
        /// box and is the only column left editable.
        /// </summary>
        private const int COLS_RE_COUNT = 10;           //列数：不可標準編集1、編集2、一般名称、場所、識別名称、IPｱﾄﾞﾚｽ 、ﾈｯﾄﾏｽｸ、関連付け
        private const int COLS_RE_FIXED = 0;
        private const int COLS_RE_FROZEN = 0;
        //ﾘｽﾄの列の型式定義
        private const int COL_RE_SELECT = 0;
        private const int COL_RE_NUM = 1;
        private const int COL_RE_NAME = 2;
        private const int COL_RE_LOCATION = 3;
        private const int COL_RE_KIND = 4;
        private const int COL_RE_IP = 5;
        private const int COL_RE_SUBNET = 6;
        /// <summary>
        /// UpdateAssociation uses the MAC column, stored upper-case, as the key to find an existing
        /// row. ReleaseAssociationThread and UpdateSearchTerList also match on it.
        /// </summary>
        private const int COL_RE_MAC = 7;
        private const int COL_RE_ASSO = 8;
        private const int COL_RE_SORT = 9;

        #endregion

        #region #### 宣言 ####

        /// <summary>
        /// 設定の関連付け
        /// </summary>
        /// <remarks>
        /// </remarks>
        public ListSettingAssociation()
        {
            // InitializeGrid must shape the grids before ClearGridData fills them with rows, so it
            // runs first. Any failure in this block is logged and rethrown, so creating the screen
            // fails instead of producing a half-configured one.
            try
            {
                //コンポーネントの初期化
                InitializeComponent();
                //リスト初期化
                InitializeGrid();
                //文言、色、フォント設定
                InitializeFontAndLabelText();

                //ｸﾘｯｸ時処理回避
                Commons.SSCommon.g_CheckClick = false;

                // The designer leaves KeyName empty, and these assignments replace it. BI_ADMIN_ID
                // and BI_ADMIN_PASS are the same keys that btnExec_Click validates with
                // IsStringFormat and that AssociationExecThread writes into TerminalData.
                txtMacAddress.KeyName = "BI_ASSOCIATION_KEY";
                txtAdminID.KeyName = "BI_ADMIN_ID";
                txtAdminPW.KeyName = "BI_ADMIN_PASS";

                //関連付け実行のイベント登録
                this.btnExec.Click += btnExec_Click;
                //関連付け再実行のイベント登録
                this.btnReExec.Click += btnReExec_Click;
                //関連付け解除のイベント登録
                this.btnRelease.Click += btnRelease_Click;
                //MACアドレス入力を選択した時のイベント登録
                this.rbTerMac.CheckedChanged += rbTerMac_CheckedChanged;
                //別ネットワーク指定チェックを選択した時のイベント登録
                this.chkAnotherNet.CheckedChanged += chkAnotherNet_CheckedChanged;
                //端末検索のイベント登録
                this.btnSearch.Click += btnSearch_Click;
                //関連付けの削除イベントを追加
                this.gdAssociationList.CellChecked += gdAssociationList.BaseGrid_CellChecked;
                // For its check-box column, the association grid uses the BaseGrid handlers for
                // cell checking and select clicks.
                this.gdAssociationList.Click += gdAssociationList.BaseGrid_SelectClick;

                //初期表示設定
                this.rbTerNet.Checked = true;
                // Network search is the initial mode, so the MAC and credential inputs start
                // disabled. rbTerMac_CheckedChanged and chkAnotherNet_CheckedChanged enable them
                // later.
                this.txtMacAddress.Enabled = false;
                this.txtAdminID.Enabled = false;
                this.txtAdminPW.Enabled = false;

                //画面遷移イベント
                this.gdSettingList.MouseUp += gdSettingList_MouseClick;
                // MouseUp drives header-click sorting on both grids. The handlers ignore clicks
                // that land on data rows.
                this.gdAssociationList.MouseUp += gdAssociationList_MouseClick;

                //コピー
                this.gdTerList.KeyDown += gdTerList_KeyDown;
                //オープン
                this.Shown += TerminalSearch_Shown;
                //ｳｨﾝﾄﾞｳﾀｲﾄﾙ表示用
                this.Text = Commons.SSConstLanguage.LanguageData.TitleFailTerminal + "] - [" + Commons.SSConstLanguage.LanguageData.SysLblSysName
                            + ConfigFiles.MainDataList.SystemData.SystemName;
                // Fills the setting list from MainDataList.TerminalBaseList and the association
                // list from the association file. It opens and closes its own database connection.
                ClearGridData();

                Commons.SSCommon.SetControlText(this.Controls, this.Name);
            }
            catch (Exception ex)
            {
                // The log line records the type, method and full exception text before the
                // exception is rethrown to whoever is creating the screen.
                Commons.SSCommon.WriteLog("Exception::" + this.GetType().Name + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::" + ex.ToString());
                throw;
            }
        }

        #endregion

        #region #### Grid初期化 ####
        /// <summary>
        /// 一覧を初期化する
        /// </summary>
        /// <remarks>
        /// </remarks>
        public void InitializeGrid()
        {
            // All three grids are configured the same way: row and column counts, captions from
            // HeaderCaptions (Code5) or language data, widths from HeaderStyles, column names,
            // alignment and colours. Failures are logged and rethrown.
            try
            {
                #region #### 設定ﾌｧｲﾙList ####
                //Default は編集不可とする
                this.gdSettingList.AllowEditing = false;
                //行数
                this.gdSettingList.Rows.Count = ROWS_SET_COUNT;
                // The designer created each grid with two fixed rows. These lines reduce that to
                // the single header row that later loops assume when they start at row 1.
                this.gdSettingList.Rows.Fixed = ROWS_SET_FIXED;
                //列数
                this.gdSettingList.Cols.Count = COLS_SET_COUNT;
                this.gdSettingList.Cols.Fixed = COLS_SET_FIXED;
                this.gdSettingList.Cols.Frozen = COLS_SET_FROZEN;

                //列名設定
                this.gdSettingList.SetData(0, COL_SETTING_SELECT, ConfigFiles.MainDataList.HeaderCaptions["CONS_SELECT"].Code5);
                this.gdSettingList.SetData(0, COL_SETTING_NUM, ConfigFiles.MainDataList.HeaderCaptions["BI_NODE_NO"].Code5);
                this.gdSettingList.SetData(0, COL_SETTING_NAME, ConfigFiles.MainDataList.HeaderCaptions["BI_DEVICE_NAME"].Code5);
                this.gdSettingList.SetData(0, COL_SETTING_LOCATION, ConfigFiles.MainDataList.HeaderCaptions["BI_LOCATION"].Code5);
                this.gdSettingList.SetData(0, COL_SETTING_KIND, ConfigFiles.MainDataList.HeaderCaptions["BI_DEVICE_TYPE"].Code5);
                this.gdSettingList.SetData(0, COL_SETTING_HOST_NAME, Commons.SSConstLanguage.LanguageData.NeLblHostName);
                this.gdSettingList.SetData(0, COL_SETTING_IP, Commons.SSConstLanguage.LanguageData.DlgGridIpAddress);
                this.gdSettingList.SetData(0, COL_SETTING_SUBNET, Commons.SSConstLanguage.LanguageData.NeLblIpIp4Subnetmask);
                this.gdSettingList.SetData(0, COL_SETTING_ASSO, Commons.SSConstLanguage.LanguageData.DlgGridAssociation);

                //列幅
                this.gdSettingList.Cols[COL_SETTING_SELECT].Width = ConfigFiles.MainDataList.HeaderStyles["CONS_SELECT"].Width;		//選択
                this.gdSettingList.Cols[COL_SETTING_NUM].Width = ConfigFiles.MainDataList.HeaderStyles["BI_NODE_NO"].Width;     		//識別
                this.gdSettingList.Cols[COL_SETTING_NAME].Width = ConfigFiles.MainDataList.HeaderStyles["BI_DEVICE_NAME"].Width;	//一般名称
                this.gdSettingList.Cols[COL_SETTING_LOCATION].Width = ConfigFiles.MainDataList.HeaderStyles["BI_LOCATION"].Width;  	//場所
                this.gdSettingList.Cols[COL_SETTING_KIND].Width = ConfigFiles.MainDataList.HeaderStyles["BI_DEVICE_TYPE"].Width;	    //種別
                this.gdSettingList.Cols[COL_SETTING_HOST_NAME].Width = ConfigFiles.MainDataList.HeaderStyles["NE_HOST_NAME"].Width;	    //ﾎｽﾄ名
                this.gdSettingList.Cols[COL_SETTING_IP].Width = ConfigFiles.MainDataList.HeaderStyles["CONF_ASSOC_IP_ADDR"].Width;		//IPｱﾄﾞﾚｽ
                this.gdSettingList.Cols[COL_SETTING_SUBNET].Width = ConfigFiles.MainDataList.HeaderStyles["NE_SUBNET_MASK"].Width;    	//ﾈｯﾄﾏｽｸ
                this.gdSettingList.Cols[COL_SETTING_ASSO].Width = ConfigFiles.MainDataList.HeaderStyles["CONF_ASSOC_ASSOC"].Width;      //関連付け

                this.gdSettingList.Cols[COL_SETTING_SORT].Visible = false;
                this.gdSettingList.Cols[COL_SETTING_SORT].DataType = typeof(long);

                //列名
                this.gdSettingList.Cols[0].Name = "CONS_SELECT";
                // Column names mirror the header keys used for captions and widths. The hidden
                // sort column is left unnamed.
                this.gdSettingList.Cols[1].Name = "BI_NODE_NO";
                this.gdSettingList.Cols[2].Name = "BI_DEVICE_NAME";
                this.gdSettingList.Cols[3].Name = "BI_LOCATION";
                this.gdSettingList.Cols[4].Name = "BI_DEVICE_TYPE";
                this.gdSettingList.Cols[5].Name = "NE_HOST_NAME";
                this.gdSettingList.Cols[6].Name = "CONF_ASSOC_IP_ADDR";
                this.gdSettingList.Cols[7].Name = "NE_SUBNET_MASK";
                this.gdSettingList.Cols[8].Name = "CONF_ASSOC_ASSOC";

                // スクロールバー表示
                this.gdSettingList.ScrollBars = ScrollBars.Both;

                // Column 0 holds the radio image and is the only column painted with the editable
                // colour. Every other column uses the title colour.
                for (int iCol = 0; iCol < this.gdSettingList.Cols.Count; iCol++)
                {
                    //中央寄せ
                    this.gdSettingList.Cols[iCol].StyleNew.TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;

                    if (iCol == COL_SETTING_SELECT)
                    {   //背景色
                        this.gdSettingList.Cols[iCol].Style.BackColor = Commons.SSConst.m_ColorEditable;
                    }
                    else
                    {   //背景色
                        this.gdSettingList.Cols[iCol].Style.BackColor = Commons.SSConst.m_TitleGridColor;
                    }
                }

                //リストタイトルの横幅設定
                this.lblSetiingListTitle.Width = this.lblTitle.Width - 18;
                // List widths follow lblTitle so the three lists line up. The panel adds 18 pixels
                // beyond the grid, as the existing note about the vertical scroll bar indicates.
                this.lblSetiingListTitle.BackColor = Commons.SSConst.m_TitleGridColor;

                //リストのタイトル行の横幅設定＋縦スクロールバー
                this.gdSettingList.Width = this.lblTitle.Width;
                this.plSettingList.Width = this.gdSettingList.Width + 18;

                //ラジオボタン
                this.gdSettingList.Cols[COL_SETTING_SELECT].ImageAlign = C1.Win.C1FlexGrid.ImageAlignEnum.CenterCenter;
                //タイトル行目の色を変える
                this.gdSettingList.Rows[0].StyleNew.BackColor = Commons.SSConst.m_TitleGridColor;

                //Click時イベント
                this.gdSettingList.Click += new System.EventHandler(this.gdSettingList_Click);

                // ﾌｫｰｶｽ該当行を取得した時ｲﾍﾞﾝﾄ
                this.gdSettingList.SelChange += gdSettingList_SelChange;

                #endregion

                #region #### 端末検索List ####
                //Default は編集不可とする(列毎に編集可否設定可能)
                // 行数：
                this.gdTerList.Rows.Count = ROWS_TER_COUNT;
                this.gdTerList.Rows.Fixed = ROWS_TER_FIXED;
                //列数
                this.gdTerList.Cols.Count = COLS_TER_COUNT;
                this.gdTerList.Cols.Fixed = COLS_TER_FIXED;
                this.gdTerList.Cols.Frozen = COLS_TER_FROZEN;

                //列名設定
                this.gdTerList.SetData(0, COL_TER_SELECT, ConfigFiles.MainDataList.HeaderCaptions["CONS_SELECT"].Code5);
                this.gdTerList.SetData(0, COL_TER_NUM, ConfigFiles.MainDataList.HeaderCaptions["BI_NODE_NO"].Code5);
                this.gdTerList.SetData(0, COL_TER_NAME, ConfigFiles.MainDataList.HeaderCaptions["BI_DEVICE_NAME"].Code5);
                this.gdTerList.SetData(0, COL_TER_LOCATION, ConfigFiles.MainDataList.HeaderCaptions["BI_LOCATION"].Code5);
                this.gdTerList.SetData(0, COL_TER_KIND, ConfigFiles.MainDataList.HeaderCaptions["BI_DEVICE_TYPE"].Code5);
                this.gdTerList.SetData(0, COL_TER_IPADD, Commons.SSConstLanguage.LanguageData.DlgGridIpAddress);
                this.gdTerList.SetData(0, COL_TER_SUBIPADD, Commons.SSConstLanguage.LanguageData.NeLblIpIp4Subnetmask);
                this.gdTerList.SetData(0, COL_TER_MAC, Commons.SSConstLanguage.LanguageData.DlgGridMaxAdd);
                this.gdTerList.SetData(0, COL_TER_ASSO, Commons.SSConstLanguage.LanguageData.DlgGridAssociation);

                //列幅
                this.gdTerList.Cols[COL_TER_SELECT].Width = ConfigFiles.MainDataList.HeaderStyles["CONS_SELECT"].Width;      	    //選択
                this.gdTerList.Cols[COL_TER_NUM].Width = ConfigFiles.MainDataList.HeaderStyles["BI_NODE_NO"].Width;           	    //識別
                this.gdTerList.Cols[COL_TER_NAME].Width = ConfigFiles.MainDataList.HeaderStyles["BI_DEVICE_NAME"].Width;         	//一般名称
                this.gdTerList.Cols[COL_TER_LOCATION].Width = ConfigFiles.MainDataList.HeaderStyles["BI_LOCATION"].Width;           //場所
                this.gdTerList.Cols[COL_TER_KIND].Width = ConfigFiles.MainDataList.HeaderStyles["BI_DEVICE_TYPE"].Width;            //種別
                this.gdTerList.Cols[COL_TER_IPADD].Width = ConfigFiles.MainDataList.HeaderStyles["NE_IPV4_SRC_ADDR"].Width;         //IPｱﾄﾞﾚｽ
                this.gdTerList.Cols[COL_TER_SUBIPADD].Width = ConfigFiles.MainDataList.HeaderStyles["NE_SUBNET_MASK"].Width;        //ﾈｯﾄﾏｽｸ
                this.gdTerList.Cols[COL_TER_MAC].Width = ConfigFiles.MainDataList.HeaderStyles["CONF_ASSOC_MAC_ADDR"].Width;        //MACｱﾄﾞﾚｽ
                this.gdTerList.Cols[COL_TER_ASSO].Width = ConfigFiles.MainDataList.HeaderStyles["CONF_ASSOC_ASSOC"].Width;          //関連付け

                //列名
                this.gdTerList.Cols[0].Name = "CONS_SELECT";
                this.gdTerList.Cols[1].Name = "BI_NODE_NO";
                this.gdTerList.Cols[2].Name = "BI_DEVICE_NAME";
                this.gdTerList.Cols[3].Name = "BI_LOCATION";
                this.gdTerList.Cols[4].Name = "BI_DEVICE_TYPE";
                this.gdTerList.Cols[5].Name = "CONF_ASSOC_IP_ADDR";
                this.gdTerList.Cols[6].Name = "NE_SUBNET_MASK";
                this.gdTerList.Cols[7].Name = "CONF_ASSOC_MAC_ADDR";
                this.gdTerList.Cols[8].Name = "CONF_ASSOC_ASSOC";

                // スクロールバー表示
                this.gdTerList.ScrollBars = ScrollBars.Both;

                // Every column of the search list is made read-only here. Later code toggles
                // AllowEditing per row and repaints column 0 to show which devices may be picked.
                for (int iCol = 0; iCol < this.gdTerList.Cols.Count; iCol++)
                {
                    //中央寄せ
                    this.gdTerList.Cols[iCol].StyleNew.TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;

                    if (iCol == COL_TER_SELECT)
                    {   //背景色
                        this.gdTerList.Cols[iCol].Style.BackColor = Commons.SSConst.m_ColorEditable;
                    }
                    else
                    {   //背景色
                        this.gdTerList.Cols[iCol].Style.BackColor = Commons.SSConst.m_TitleGridColor;
                    }

                    //文字編集不可
                    this.gdTerList.Cols[iCol].AllowEditing = false;
                }

                //リストタイトルの横幅設定
                this.lblTerListTitle.Width = this.lblTitle.Width - 18;
                this.lblTerListTitle.BackColor = Commons.SSConst.m_TitleGridColor;

                //リストのタイトル行の横幅設定＋縦スクロールバー
                this.gdTerList.Width = this.lblTitle.Width;
                this.plTerList.Width = this.gdTerList.Width + 18;
                // The group box widens by the same 18 pixels around the panel that the panel adds
                // around the grid.
                this.grbTerList.Width = this.plTerList.Width + 18;

                //ラジオボタン
                this.gdTerList.Cols[COL_TER_SELECT].ImageAlign = C1.Win.C1FlexGrid.ImageAlignEnum.CenterCenter;
                //タイトル行目の色を変える
                this.gdTerList.Rows[0].StyleNew.BackColor = Commons.SSConst.m_TitleGridColor;

                // IPｱﾄﾞﾚｽの表示設定
                this.gdTerList.Cols[COL_TER_IPADD].Visible = true;
                // ﾈｯﾄﾏｽｸの表示設定
                this.gdTerList.Cols[COL_TER_SUBIPADD].Visible = true;
                // ﾃﾞﾌｫﾙﾄｹﾞｰﾄｳｪｲの非表示
                this.gdTerList.Cols[COL_TER_DEFGATEADD].Visible = false;
                // FW版数の非表示
                this.gdTerList.Cols[COL_TER_FIRMWAREVERSION].Visible = false;

                //Click時イベント
                this.gdTerList.Click += new System.EventHandler(this.gdTerList_Clicked);

                #endregion

                #region #### 関連付け管理List ####
                //行数
                this.gdAssociationList.Rows.Count = ROWS_RE_COUNT;
                this.gdAssociationList.Rows.Fixed = ROWS_RE_FIXED;
                //列数
                this.gdAssociationList.Cols.Count = COLS_RE_COUNT;
                this.gdAssociationList.Cols.Fixed = COLS_RE_FIXED;
                this.gdAssociationList.Cols.Frozen = COLS_RE_FROZEN;

                //列名設定
                this.gdAssociationList.SetData(0, COL_RE_SELECT, ConfigFiles.MainDataList.HeaderCaptions["CONS_SELECT"].Code5);
                this.gdAssociationList.SetData(0, COL_RE_NUM, ConfigFiles.MainDataList.HeaderCaptions["BI_NODE_NO"].Code5);
                this.gdAssociationList.SetData(0, COL_RE_NAME, ConfigFiles.MainDataList.HeaderCaptions["BI_DEVICE_NAME"].Code5);
                this.gdAssociationList.SetData(0, COL_RE_LOCATION, ConfigFiles.MainDataList.HeaderCaptions["BI_LOCATION"].Code5);
                this.gdAssociationList.SetData(0, COL_RE_KIND, ConfigFiles.MainDataList.HeaderCaptions["BI_DEVICE_TYPE"].Code5);
                this.gdAssociationList.SetData(0, COL_RE_IP, Commons.SSConstLanguage.LanguageData.DlgGridIpAddress);
                this.gdAssociationList.SetData(0, COL_RE_SUBNET, Commons.SSConstLanguage.LanguageData.NeLblIpIp4Subnetmask);
                this.gdAssociationList.SetData(0, COL_RE_MAC, Commons.SSConstLanguage.LanguageData.DlgGridMaxAdd);
                this.gdAssociationList.SetData(0, COL_RE_ASSO, Commons.SSConstLanguage.LanguageData.DlgGridStatus);

                //列幅
                this.gdAssociationList.Cols[COL_RE_SELECT].Width = ConfigFiles.MainDataList.HeaderStyles["CONS_SELECT"].Width;  	            //選択
                this.gdAssociationList.Cols[COL_RE_NUM].Width = ConfigFiles.MainDataList.HeaderStyles["BI_NODE_NO"].Width;	                    //識別
                this.gdAssociationList.Cols[COL_RE_NAME].Width = ConfigFiles.MainDataList.HeaderStyles["BI_DEVICE_NAME"].Width;	                //一般名称
                this.gdAssociationList.Cols[COL_RE_LOCATION].Width =  ConfigFiles.MainDataList.HeaderStyles["BI_LOCATION"].Width;            	//場所
                this.gdAssociationList.Cols[COL_RE_KIND].Width = ConfigFiles.MainDataList.HeaderStyles["BI_DEVICE_TYPE"].Width;             	//種別
                this.gdAssociationList.Cols[COL_RE_IP].Width = ConfigFiles.MainDataList.HeaderStyles["CONF_ASSOC_IP_ADDR"].Width;            	//IPｱﾄﾞﾚｽ
                this.gdAssociationList.Cols[COL_RE_SUBNET].Width = ConfigFiles.MainDataList.HeaderStyles["NE_SUBNET_MASK"].Width;    	            //ﾈｯﾄﾏｽｸ
                this.gdAssociationList.Cols[COL_RE_MAC].Width = ConfigFiles.MainDataList.HeaderStyles["CONF_ASSOC_MAC_ADDR"].Width;         	    //MACｱﾄﾞﾚｽ
                this.gdAssociationList.Cols[COL_RE_ASSO].Width = ConfigFiles.MainDataList.HeaderStyles["CONF_ASSOC_ASSOC"].Width;       	        //関連付け

                // The same hidden long-typed sort key as in the setting list, at index 9 of the
                // association list.
                this.gdAssociationList.Cols[COL_RE_SORT].Visible = false;
                this.gdAssociationList.Cols[COL_RE_SORT].DataType = typeof(long);

                //列名
                this.gdAssociationList.Cols[0].Name = "CONS_SELECT";
                this.gdAssociationList.Cols[1].Name = "BI_NODE_NO";
                this.gdAssociationList.Cols[2].Name = "BI_DEVICE_NAME";
                this.gdAssociationList.Cols[3].Name = "BI_LOCATION";
                this.gdAssociationList.Cols[4].Name = "BI_DEVICE_TYPE";
                this.gdAssociationList.Cols[5].Name = "CONF_ASSOC_IP_ADDR";
                this.gdAssociationList.Cols[6].Name = "NE_SUBNET_MASK";
                this.gdAssociationList.Cols[7].Name = "CONF_ASSOC_MAC_ADDR";
                // Column 8 holds association status text such as StGridRefrectComp or
                // StGridNotExec. btnReExec_Click reads it to block retrying rows that are already
                // reflected.
                this.gdAssociationList.Cols[8].Name = "RESTORE_STATUS";

                // Every column except 0 is made non-editable, so users can only tick the check
                // box.
                for (int iCol = 0; iCol < this.gdAssociationList.Cols.Count; iCol++)
                {
                    //中央寄せ
                    this.gdAssociationList.Cols[iCol].StyleNew.TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;

                    if (iCol != 0)
                    {   //編集不可
                        this.gdAssociationList.Cols[iCol].AllowEditing = false;
                    }
                }

                //リストタイトルの横幅設定
                this.lblAssociationListTitle.Width = this.lblTitle.Width - 18;
                this.lblAssociationListTitle.BackColor = Commons.SSConst.m_TitleGridColor;

                //リストのタイトル行の横幅設定＋縦スクロールバー
                this.gdAssociationList.Width = this.lblTitle.Width;
                this.gdAssociationList.ScrollBars = ScrollBars.Both;
                this.plAssociationList.Width = this.gdAssociationList.Width + 18;
                //　チェックボックス １列目
                this.gdAssociationList.Cols[COL_RE_SELECT].DataType = typeof(bool);
                // Column 0 was typed bool just above, which makes the grid show a check box.
                // btnReExec_Click, btnRelease_Click and ReAssociationExecThread read it with
                // GetCellCheck.
                this.gdAssociationList.Cols[COL_RE_SELECT].Style.BackColor = Commons.SSConst.m_ColorEditable;
                //　識別
                this.gdAssociationList.Cols[COL_RE_NUM].Style.BackColor = Commons.SSConst.m_TitleGridColor;
                //　一般名称
                this.gdAssociationList.Cols[COL_RE_NAME].Style.BackColor = Commons.SSConst.m_TitleGridColor;
                //　場所
                this.gdAssociationList.Cols[COL_RE_LOCATION].Style.BackColor = Commons.SSConst.m_TitleGridColor;
                //　種別
                this.gdAssociationList.Cols[COL_RE_KIND].Style.BackColor = Commons.SSConst.m_TitleGridColor;
                //　IPｱﾄﾞﾚｽ
                this.gdAssociationList.Cols[COL_RE_IP].Style.BackColor = Commons.SSConst.m_TitleGridColor;
                //　ﾈｯﾄﾏｽｸ
                this.gdAssociationList.Cols[COL_RE_SUBNET].Style.BackColor = Commons.SSConst.m_TitleGridColor;
                //　MACｱﾄﾞﾚｽ
                this.gdAssociationList.Cols[COL_RE_MAC].Style.BackColor = Commons.SSConst.m_TitleGridColor;
                //　関連付け
                this.gdAssociationList.Cols[COL_RE_ASSO].Style.BackColor = Commons.SSConst.m_TitleGridColor;

                #endregion
            }
            catch (Exception ex)
            {
                Commons.SSCommon.WriteLog("Exception::" + this.GetType().Name + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::" + ex.ToString());
                throw;
            }
        }

        //文言、色、フォント設定
        private void InitializeFontAndLabelText()
        {
            // Every font uses SSCommon.g_DefaultFont: 14.25 bold for the title, 11.25 bold for
            // list titles, and 9 for everything else. Unlike InitializeGrid, a failure here is
            // shown with MessageError and not rethrown, so the screen still opens.
            try
            {
                //  タイトル部分
                this.lblTitle.Font =
                    new System.Drawing.Font(SSCommon.g_DefaultFont, 14.25f, FontStyle.Bold);

                //  設定ﾌｧｲﾙListNote
                this.lblSetiingListNote.Font =
                    new System.Drawing.Font(SSCommon.g_DefaultFont, 9.00f);

                //  設定ﾌｧｲﾙListTitle
                this.lblSetiingListTitle.Font =
                    new System.Drawing.Font(SSCommon.g_DefaultFont, 11.25f, FontStyle.Bold);
                //  設定ﾌｧｲﾙList
                this.gdSettingList.Styles[0].Font =
                    new System.Drawing.Font(SSCommon.g_DefaultFont, 9.00f);
                //  端末検索部分
                this.grbTerList.Font =
                    new System.Drawing.Font(SSCommon.g_DefaultFont, 9.00f);
                //      MACアドレスラジオボタン
                this.rbTerMac.Font =
                    new System.Drawing.Font(SSCommon.g_DefaultFont, 9.00f);
                //      MACアドレス入力欄
                this.txtMacAddress.Font =
                    new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                //      ネットワーク上から検索ラジオボタン
                this.rbTerNet.Font =
                    new System.Drawing.Font(SSCommon.g_DefaultFont, 9.00f);

                //　  端末検索ListTitle
                this.lblTerListTitle.Font =
                    new System.Drawing.Font(SSCommon.g_DefaultFont, 11.25f, FontStyle.Bold);
                //      別ネットワークチェックボックス
                this.chkAnotherNet.Font =
                    new System.Drawing.Font(SSCommon.g_DefaultFont, 9.00f);
                //      管理者ID入力欄
                this.lblAdminID.Font =
                    new System.Drawing.Font(SSCommon.g_DefaultFont, 9.00f);
                //      管理者ﾊﾟｽﾜｰﾄﾞ入力欄
                this.lblAdminPW.Font =
                    new System.Drawing.Font(SSCommon.g_DefaultFont, 9.00f);
                //  端末検索List
                this.gdTerList.Styles[0].Font =
                    new System.Drawing.Font(SSCommon.g_DefaultFont, 9.00f);

                //  関連付け実行ボタン
                this.btnExec.Font =
                    new System.Drawing.Font(SSCommon.g_DefaultFont, 9.00f);
                //  端末検索ボタン
                this.btnSearch.Font =
                    new System.Drawing.Font(SSCommon.g_DefaultFont, 9.00f);

                //  関連付け管理部分
                //  関連付け管理ﾘｽﾄNote
                this.lblAssociationListNote.Font =
                    new System.Drawing.Font(SSCommon.g_DefaultFont, 9.00f);
                //  関連付け管理ﾘｽﾄTitle
                this.lblAssociationListTitle.Font =
                    new System.Drawing.Font(SSCommon.g_DefaultFont, 11.25f, FontStyle.Bold);
                //  関連付け管理ﾘｽﾄ
                this.gdAssociationList.Styles[0].Font =
                   new System.Drawing.Font(SSCommon.g_DefaultFont, 9.00f);
                //  関連付け解除ボタン
                this.btnRelease.Font =
                   new System.Drawing.Font(SSCommon.g_DefaultFont, 9.00f);
                //  関連付け再実行ボタン
                this.btnReExec.Font =
                   new System.Drawing.Font(SSCommon.g_DefaultFont, 9.00f);

                //  ﾀｲﾄﾙ部ﾗﾍﾞﾙ
                this.lblTitle.Text = Commons.SSConstLanguage.LanguageData.AssocLblDisplayTitle;
                //  設定ﾌｧｲﾙListNote
                this.lblSetiingListNote.Text = Commons.SSConstLanguage.LanguageData.AssocLblText_1;
                //  設定ﾌｧｲﾙListTitle
                this.lblSetiingListTitle.Text = Commons.SSConstLanguage.LanguageData.AssocLblSettingFileList;
                //  端末検索部分
                this.grbTerList.Text = Commons.SSConstLanguage.LanguageData.AssocLblText_2;
                //      MACアドレスラジオボタン
                this.rbTerMac.Text = Commons.SSConstLanguage.LanguageData.AssocRdoText_1;
                //      ネットワーク上から検索ラジオボタン
                this.rbTerNet.Text = Commons.SSConstLanguage.LanguageData.AssocRdoText_2;
                //      別ネットワークチェックボックス
                this.chkAnotherNet.Text = Commons.SSConstLanguage.LanguageData.AssocChkAnotherNet;
                //      管理者ID入力欄
                this.lblAdminID.Text = Commons.SSConstLanguage.LanguageData.BiLblIdPassAdminId;
                //      管理者ﾊﾟｽﾜｰﾄﾞ入力欄
                this.lblAdminPW.Text = Commons.SSConstLanguage.LanguageData.BiLblIdPassAdminPass;
                //  端末検索ListTitle
                this.lblTerListTitle.Text = Commons.SSConstLanguage.LanguageData.AssocLblTerSearchList;
                //  関連付け実行ボタン
                this.btnExec.Text = Commons.SSConstLanguage.LanguageData.AssocBtnExec;
                //  端末検索ボタン
                this.btnSearch.Text = Commons.SSConstLanguage.LanguageData.AssocBtnTermSearch;
                //  関連付け管理部分
                //  関連付け管理ﾘｽﾄNote
                this.lblAssociationListNote.Text = Commons.SSConstLanguage.LanguageData.AssocLblText_3;
                //  関連付け管理ﾘｽﾄTitle
                this.lblAssociationListTitle.Text = Commons.SSConstLanguage.LanguageData.AssocLblAssocList;
                //  関連付け解除ボタン
                this.btnRelease.Text = Commons.SSConstLanguage.LanguageData.AssocBtnRelease;
                //  関連付け再実行ボタン
                this.btnReExec.Text = Commons.SSConstLanguage.LanguageData.AssocBtnRerun;
            }
            catch (Exception ex)
            {
                Commons.SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        #endregion

        #region #### Event ####
        /// <summary>
        /// フォームのShownイベント
        /// </summary>
        private void TerminalSearch_Shown(object sender, EventArgs e)
        {
            // Starts a terminal search as soon as the screen is first shown, using the same steps
            // as btnSearch_Click. It opens a cancel-count dialog, configures TerminalSearchCommon
            // through static fields, runs TermSearchThread on a new thread, and shows the dialog
            // modally.
            try
            {
                string strTitle = Commons.MessageCommon.MsgExec;
                string strMessage = Commons.MessageCommon.MsgTransTerminalSearch;
                string strNodeNo = string.Empty;

                // The dialog lives in the global SSCommon.g_MsgForm, which tracks only one
                // progress dialog at a time. The finally block disposes it and clears the field.
                SSCommon.g_MsgForm = SSCommon.CreateCancelCountDialog(this, strTitle, strMessage, strNodeNo);

                //Threadで端末検索を起動
                Commons.TerminalSearchCommon terminalSearchCommon = new Commons.TerminalSearchCommon();
                // TerminalSearchCommon is configured through static fields, so they must be set
                // before the thread starts. UpdateListProc sends each reply row to
                // UpdateSearchTerList, which writes it into gdTerList.
                Commons.TerminalSearchCommon.gdTerm = this.gdTerList;
                Commons.TerminalSearchCommon.m_dForm = this;
                Commons.TerminalSearchCommon.m_SearchType = SupportTool.Commons.TerminalSearchCommon.SearchType.Assoc;
                Commons.TerminalSearchCommon.UpdateListProc = UpdateSearchTerList;

                // TermSearchThread receives a one-element object array holding false as its
                // argument.
                object[] parame = { false };

                m_Thread = new System.Threading.Thread(new System.Threading.ParameterizedThreadStart(terminalSearchCommon.TermSearchThread));
                Commons.TerminalSearchCommon.m_Thread = m_Thread;
                m_Thread.Start(parame);

                // The handler waits here until the dialog closes. Meanwhile the worker keeps
                // running, and any Invoke calls it makes are processed by the dialog's message
                // loop on this thread.
                Commons.SSCommon.g_MsgForm.ShowDialog();
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
            finally
            {
                // The global cancel flag is cleared whether the search finished, was cancelled or
                // threw, so the next operation starts uncancelled.
                Commons.SSCommon.g_isProcessCancel = false;

                if (Commons.SSCommon.g_MsgForm != null)
                {
                    Commons.SSCommon.g_MsgForm.Dispose();
                    Commons.SSCommon.g_MsgForm = null;
                }
            }
        }
        /// <summary>
        /// 設定ﾌｧｲﾙ一覧行クリック
        /// </summary>
        private void gdSettingList_Click(object sender, EventArgs e)
        {
            // Moves the radio selection to the clicked setting row only when that row can be
            // associated. Each early return below leaves the current selection as it was.
            try
            {
                int row = this.gdSettingList.Row;

                // Row is -1 when the grid has no current row.
                if (row < 0)
                {
                    return;
                }

                // A row whose status is StGridComp is already associated and cannot be chosen.
                if (SSCommon.TryParseString(this.gdSettingList.GetData(row, COL_SETTING_ASSO)).Equals(Commons.SSConstLanguage.LanguageData.StGridComp))
                {
                    return;
                }

                string strTermNo = SSCommon.TryParseString(this.gdSettingList.GetData(row, COL_SETTING_NUM));

                // A row whose node number is no longer in TerminalBaseList is ignored.
                if (!ConfigFiles.MainDataList.TerminalBaseList.ContainsKey(strTermNo)) return;
                string strIP = SSCommon.TryParseString(this.gdSettingList.GetData(row, COL_SETTING_IP));
                string termNo = SSCommon.TryParseString(this.gdSettingList.GetData(row, COL_SETTING_NUM));
                TerminalBaseDataList terminalBaseDataList = ConfigFiles.MainDataList.TerminalBaseList[termNo];
                string strMethod = SSCommon.TBDataListRead(terminalBaseDataList, "NE_ADDRESS_SET_METHOD");

                // A terminal whose node number already appears in column 1 of the association list
                // cannot be selected again.
                for (int iRow = this.gdAssociationList.Rows.Fixed; iRow < this.gdAssociationList.Rows.Count; iRow++)
                {
                    if (SSCommon.TryParseString(this.gdAssociationList.GetData(iRow, 1)) == terminalBaseDataList.TerminalData["BI_NODE_NO"])
                    {
                        return;
                    }
                }

                // A row with an empty IP address is selectable only when NE_ADDRESS_SET_METHOD is
                // 1 or 3. For example, method 2 with an empty IP returns here and the selection
                // stays where it was.
                if (!strMethod.Equals("1") && !strMethod.Equals("3") && string.IsNullOrEmpty(strIP))
                {
                    return;
                }

                // Images are compared through their Tag strings. If the clicked row already shows
                // g_ImgOn nothing changes; otherwise every data row is switched off and the
                // clicked row switched on.
                if (this.gdSettingList.Rows.Count > this.gdSettingList.Rows.Fixed
                    && SSCommon.TryParseString(this.gdSettingList.GetCellImage(row, 0).Tag) != SSCommon.TryParseString(Commons.SSCommon.g_ImgOn.Tag))
                {
                    for (int iRow = this.gdSettingList.Rows.Fixed; iRow < this.gdSettingList.Rows.Count; iRow++)
                    {   //選択ボタン画像を消去する
                        this.gdSettingList.SetCellImage(iRow, 0, Commons.SSCommon.g_ImgOff);

                        if (iRow == row)
                        {   //選択した行のラジオボタンを[ON]する
                            this.gdSettingList.SetCellImage(iRow, 0, Commons.SSCommon.g_ImgOn);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// フォーカス現在行取得時
        /// </summary>
        private void gdSettingList_SelChange(object sender, EventArgs e)
        {
            // Publishes the current row's node number, from column 1, in SSCommon.g_TerminalNumber
            // and passes it to the parent form's SetDeviceTypeLabel. When the current row is the
            // header, it publishes an empty string instead.
            try
            {
                Parent terminalListForm = (Parent)this.ParentForm;
                // When the screen has no parent form, ParentForm is null and nothing is updated.
                if (terminalListForm == null) return;

                // Rows below Fixed + Frozen are header rows. With one fixed row and no frozen
                // rows, row 1 and above count as data.
                if (this.gdSettingList.Row >= this.gdSettingList.Rows.Fixed + this.gdSettingList.Rows.Frozen)
                {
                    Commons.SSCommon.g_TerminalNumber = Commons.SSCommon.TryParseString(this.gdSettingList.GetData(this.gdSettingList.Row, 1));
                }
                else
                {
                    Commons.SSCommon.g_TerminalNumber = string.Empty;
                }
                terminalListForm.SetDeviceTypeLabel(Commons.SSCommon.g_TerminalNumber);
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        private void rbTerMac_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // MAC mode: enables the MAC box and the other-network option and disables the
                // search grid. Rows whose status (column 8) is not StGridComp are locked, greyed
                // and have their radio cleared.
                if (rbTerMac.Checked)
                {
                    txtMacAddress.Enabled = true;
                    gdTerList.Enabled = false;
                    chkAnotherNet.Enabled = true;
                    for (int i = 1; i < gdTerList.Rows.Count; i++)
                    {
                        if (!SSCommon.TryParseString(gdTerList.GetData(i, 8)).Equals(Commons.SSConstLanguage.LanguageData.StGridComp))
                        {
                            gdTerList.Rows[i].AllowEditing = false;
                            gdTerList.GetCellRange(i, 0).StyleNew.BackColor = Commons.SSConst.m_ColorUnEditable;
                            gdTerList.SetCellImage(i, 0, Commons.SSCommon.g_ImgOff);
                        }
                    }
                }
                else
                {
                    // Network mode: re-enables the grid and works out again which search rows may
                    // be picked.
                    txtMacAddress.Enabled = false;
                    gdTerList.Enabled = true;
                    // When the box was checked, unchecking it here fires
                    // chkAnotherNet_CheckedChanged, which disables and clears the admin ID and
                    // password.
                    chkAnotherNet.Checked = false;
                    chkAnotherNet.Enabled = false;
                    if (gdTerList.Rows.Count > 1)
                    {
                        string strMAC = string.Empty;
                        bool blnchkchange = false;
                        // A row whose MAC in column 7 is in m_aryListMac is already associated, so
                        // it is locked. The first unassociated row receives the radio image. For
                        // example, with rows A (associated), B and C (free), A is locked and B is
                        // selected.
                        for (int i = 1; i < gdTerList.Rows.Count; i++)
                        {
                            strMAC = SSCommon.TryParseString(gdTerList.GetData(i, 7)).ToUpper();
                            C1.Win.C1FlexGrid.CellRange CellRng = gdTerList.GetCellRange(i, 0);
                            if (SSCommon.IsAssociationData(strMAC, m_aryListMac))
                            {
                                gdTerList.Rows[i].AllowEditing = false;
                                CellRng.StyleNew.BackColor = Commons.SSConst.m_ColorUnEditable;
                                gdTerList.SetCellImage(i, 0, Commons.SSCommon.g_ImgOff);
                            }
                            else
                            {
                                gdTerList.Rows[i].AllowEditing = true;
                                CellRng.StyleNew.BackColor = Commons.SSConst.m_ColorEditable;

                                if (!blnchkchange)
                                {
                                    gdTerList.SetCellImage(i, 0, Commons.SSCommon.g_ImgOn);
                                    blnchkchange = true;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Commons.SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        private void chkAnotherNet_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The admin ID and password are used only by the other-network path of
                // AssociationExecThread, which reads them only when this box is checked.
                if (chkAnotherNet.Checked)
                {
                    lblAdminID.Enabled = true;
                    lblAdminPW.Enabled = true;
                    txtAdminID.Enabled = true;
                    txtAdminPW.Enabled = true;
                }
                else
                {
                    lblAdminID.Enabled = false;
                    lblAdminPW.Enabled = false;
                    txtAdminID.Enabled = false;
                    txtAdminPW.Enabled = false;
                    txtAdminID.ResetText();
                    txtAdminPW.ResetText();
                }
            }
            catch (Exception ex)
            {
                Commons.SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// Runs a new association in four stages: input checks, gateway checks against the
        /// database, a confirmation prompt, and AssociationExecThread behind a modal progress
        /// dialog. Afterwards it reports errors, reloads the grids and may warn about firmware.
        /// Every early return still goes through the finally block.
        /// </summary>
        private void btnExec_Click(object sender, EventArgs e)
        {
            // strOldNo keeps SSCommon.g_TerminalNumber as it was before this handler ran. The
            // worker overwrites it when it sends, and the finally block puts it back.
            string strOldNo = string.Empty;
            SQLiteConnection sqlConn = null;
            // Both stay -1 until a selected row is found. terminalListRow also stays -1 in MAC
            // mode when the typed MAC is not in the search list.
            int settingRow = -1;
            int terminalListRow = -1;
            try
            {
                Commons.SSCommon.WriteLog("Response::ListSettingAssociation::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::START " +
                    "TermNumber=[" + Commons.SSCommon.g_TerminalNumber + "]");
                //識別取得
                strOldNo = Commons.SSCommon.g_TerminalNumber;

                string strMac = string.Empty;
                string strIP = string.Empty;
                string strSubIpAdd = string.Empty;

                #region #### 入力ﾁｪｯｸ ####
                // In MAC mode the typed address is upper-cased before any comparison, because the
                // association list and the search list hold MACs in upper case.
                if (this.rbTerMac.Checked)
                {
                    //MACｱﾄﾞﾚｽ入力の場合
                    strMac = this.txtMacAddress.Text.ToUpper();
                    if (string.IsNullOrEmpty(strMac))
                    {   //MACｱﾄﾞﾚｽが未入力の場合
                        Commons.SSCommon.MessageWarning(Commons.MessageCommon.MsgWarAssocNoInputMAC);
                        this.txtMacAddress.Focus();
                        return;
                    }

                    // SSCommon.isMacAddress checks the format of the address. A rejected value
                    // warns and returns focus to the MAC box.
                    if (!Commons.SSCommon.isMacAddress(strMac))
                    {   //MAC ｱﾄﾞﾚｽの入力ﾁｪｯｸ 16進数
                        Commons.SSCommon.MessageWarning(Commons.MessageCommon.MsgWarAssocInputMacErr);
                        this.txtMacAddress.Focus();
                        return;
                    }

                    string strMacWork = string.Empty;
                    // A MAC already present in the association list is refused. The loop starts at
                    // row 1, the first data row.
                    for (int i = 1; i < this.gdAssociationList.Rows.Count; i++)
                    {
                        strMacWork = SSCommon.TryParseString(this.gdAssociationList.GetData(i, COL_RE_MAC)).ToUpper();
                        if (strMac.Equals(strMacWork))
                        {   //MACアドレスが重複してる場合
                            Commons.SSCommon.MessageWarning(Commons.MessageCommon.MsgWarAssocOverlapMAC);
                            this.txtMacAddress.Focus();
                            return;
                        }
                    }

                    //別ネットワークの場合
                    if (chkAnotherNet.Checked)
                    {
                        // For a device on another network, both credentials must be non-empty and
                        // must pass ErrChkCommon.IsStringFormat for the BI_ADMIN_ID and
                        // BI_ADMIN_PASS keys. Either format failure shows the same
                        // MsgWarSystemRestoreErrIDPW warning.
                        string strAdminID = this.txtAdminID.Text;
                        string strAdminPass = this.txtAdminPW.Text;

                        if (string.IsNullOrEmpty(strAdminID))
                        {   //管理者IDが未入力の場合
                            Commons.SSCommon.MessageWarning(Commons.MessageCommon.MsgWarAppSettingNoInputID);
                            this.txtAdminID.Focus();
                            return;
                        }
                        if (string.IsNullOrEmpty(strAdminPass))
                        {   //管理者パスワードが未入力の場合
                            Commons.SSCommon.MessageWarning(Commons.MessageCommon.MsgWarAppSettingNoInputPW);
                            this.txtAdminPW.Focus();
                            return;
                        }

                        //以下、共通入力チェック
                        Commons.ErrChkCommon IpCheck = new Commons.ErrChkCommon();

                        if (!IpCheck.IsStringFormat(
                            "BI_ADMIN_ID", strAdminID, false))
                        {
                            Commons.SSCommon.MessageWarning(Commons.MessageCommon.MsgWarSystemRestoreErrIDPW);
                            this.txtAdminID.Focus();
                            return;

                        }
                        if (!IpCheck.IsStringFormat(
                            "BI_ADMIN_PASS", strAdminPass, false))
                        {
                            Commons.SSCommon.MessageWarning(Commons.MessageCommon.MsgWarSystemRestoreErrIDPW);
                            this.txtAdminPW.Focus();
                            return;
                        }
                    }
                }

                //以下、共通処理
                bool blnCheck = false;
                string strNe_IpADDR = String.Empty;
                string strKindName = String.Empty;
                string strKindNameTerList = String.Empty;
                string strIpAdd = String.Empty;

                // Takes the first setting row whose radio image is g_ImgOn, compared by reference
                // here rather than by Tag. It keeps that row's kind key name, IP and subnet for
                // the checks below.
                for (int i = this.gdSettingList.Rows.Fixed; i < this.gdSettingList.Rows.Count; i++)
                {
                    if (this.gdSettingList.GetCellImage(i, 0) == Commons.SSCommon.g_ImgOn)
                    {
                        blnCheck = true;
                        settingRow = i;
                        string strKind = SSCommon.TryParseString(this.gdSettingList.GetData(i, COL_SETTING_KIND));
                        strNe_IpADDR = SSCommon.TryParseString(this.gdSettingList.GetData(i, COL_SETTING_IP));
                        strIpAdd = SSCommon.TryParseString(this.gdSettingList.GetData(i, COL_SETTING_SUBNET));
                        strKindName = SSCommon.GetKeyName(strKind);

                        break;
                    }
                }

                // Without a selected setting row nothing else is checked.
                if (!blnCheck)
                {	//設定ファイルの選択がない場合
                    Commons.SSCommon.MessageWarning(Commons.MessageCommon.MsgWarAssocNotSelectFile);
                    return;
                }

                // In network mode the search list must have at least one data row and one selected
                // row. The selected device's kind must map to the same key name as the setting
                // row's kind.
                if (this.rbTerNet.Checked)
                {
                    if (this.gdTerList.Rows.Count <= this.gdTerList.Rows.Fixed)
                    {	//端末検索Listが存在しない場合
                        Commons.SSCommon.MessageWarning(Commons.MessageCommon.MsgWarAssocNotSelectTermExec);
                        return;
                    }

                    blnCheck = false;

                    for (int i = this.gdTerList.Rows.Fixed; i < this.gdTerList.Rows.Count; i++)
                    {
                        if (this.gdTerList.GetCellImage(i, 0) == Commons.SSCommon.g_ImgOn)
                        {
                            blnCheck = true;
                            strMac = SSCommon.TryParseString(this.gdTerList.GetData(i, COL_TER_MAC)).ToUpper();
                            strIP = SSCommon.TryParseString(this.gdTerList.GetData(i, COL_TER_IPADD));
                            strSubIpAdd = SSCommon.TryParseString(this.gdTerList.GetData(i, COL_TER_SUBIPADD));
                            strKindNameTerList = SSCommon.GetKeyName(SSCommon.TryParseString(this.gdTerList.GetData(i, COL_TER_KIND)));
                            if (!strKindName.Equals(strKindNameTerList))
                            {
                                Commons.SSCommon.MessageWarning(Commons.MessageCommon.MsgWarAssocDiffKind);
                                return;
                            }

                            // An IX-SOFT device must report the address stored in the setting
                            // file. Under IPv4 both address and subnet are compared as plain
                            // strings. Otherwise both addresses are normalised with ChangeStringv6
                            // and ChangeV6AllZero and compared in lower case, and the subnet is
                            // not compared.
                            if (strKindName.Equals("IX-SOFT"))
                            {
                                if(MainDataList.SystemData.Transmission.Equals("IPv4"))
                                {
                                    if (!strNe_IpADDR.Equals(strIP))
                                    {
                                        Commons.SSCommon.MessageWarning(Commons.MessageCommon.MsgErrIxsoftAddressMismatch);
                                        return;
                                    }

                                    if (!strIpAdd.Equals(strSubIpAdd))
                                    {
                                        Commons.SSCommon.MessageWarning(Commons.MessageCommon.MsgErrIxsoftSubnetMismatch);
                                        return;
                                    }
                                }
                                else
                                {
                                    strNe_IpADDR = Commons.SSCommon.ChangeV6AllZero(Commons.SSCommon.ChangeStringv6(strNe_IpADDR)).ToLower();
                                    strIP = Commons.SSCommon.ChangeV6AllZero(Commons.SSCommon.ChangeStringv6(strIP)).ToLower();
                                    if (!strNe_IpADDR.Equals(strIP))
                                    {
                                        Commons.SSCommon.MessageWarning(Commons.MessageCommon.MsgErrIxsoftAddressMismatch);
                                        return;
                                    }
                                }
                            }

                            // Recorded only after every check has passed, so a failed check leaves
                            // terminalListRow at -1.
                            terminalListRow = i;
                            break;
                        }
                    }

                    // Search rows exist but none carries the radio image, so the user has picked
                    // no device.
                    if (!blnCheck)
                    {
                        Commons.SSCommon.MessageWarning(Commons.MessageCommon.MsgWarAssocNotSelectTermExec);
                        return;
                    }
                }
                #endregion

                // Opened here and handed to the worker through the parameter array. This handler's
                // finally block closes it.
                sqlConn = Sql.SQLCommon.OpenDataBese(true);

                // The selected setting row is found again through SSCommon.getGridRadioRow on the
                // select column. Its node number keys the database reads that follow.
                int iShowRow = SSCommon.getGridRadioRow(this.gdSettingList, COL_SETTING_SELECT);
                string strTerminalNo = SSCommon.TryParseString(this.gdSettingList.GetData(iShowRow, COL_SETTING_NUM));
                string strIpVer = SSCommon.DBDataRead(sqlConn, strTerminalNo, "NE_IP_VERSION");
                string strMethod = SSCommon.DBDataRead(sqlConn, strTerminalNo, "NE_ADDRESS_SET_METHOD");
                // Gateway checks run only for IPv4 terminals (NE_IP_VERSION 1) whose
                // NE_ADDRESS_SET_METHOD is 2. Any failing check shows MsgWarListUpdate, logs the
                // address, mask and gateway, and stops before the confirmation prompt.
                if ("1".Equals(strIpVer) && strMethod.Equals("2"))
                {
                    string strDefaultGateway = SSCommon.DBDataRead(sqlConn, strTerminalNo, "NE_IPV4_DEFAULT_GATEWAY");
                    string strSrcAdd = SSCommon.DBDataRead(sqlConn, strTerminalNo, "NE_IPV4_SRC_ADDR");
                    string strSubnetAdd = SSCommon.DBDataRead(sqlConn, strTerminalNo, "NE_SUBNET_MASK");
                    var ipChk = new Commons.ErrChkCommon();

                    // The stored source address is refused when ErrChkCommon.CheckHostIPv4Addr
                    // returns true for it with the mask. IPAddress.Parse throws FormatException
                    // for an empty or malformed stored value, which ends in this handler's catch
                    // block.
                    if (ipChk.CheckHostIPv4Addr(IPAddress.Parse(strSrcAdd), IPAddress.Parse(strSubnetAdd)))
                    {
                        SSCommon.MessageWarning(Commons.MessageCommon.MsgWarListUpdate);
                        SSCommon.WriteLog("TermNo[" + strTerminalNo + "]: Invalid default-gateway(IPAddress[" + strSrcAdd + "], NetMask[" + strSubnetAdd + "], Gateway[" + strDefaultGateway + "])");
                        return;
                    }

                    // When a gateway is stored, it must also pass CheckHostIPv4Addr, be a
                    // different address from the source, and lie in the same subnet according to
                    // IsInSameSubnet.
                    if (!string.IsNullOrEmpty(strDefaultGateway))
                    {

                        if (ipChk.CheckHostIPv4Addr(IPAddress.Parse(strDefaultGateway), IPAddress.Parse(strSubnetAdd)))
                        {
                            SSCommon.MessageWarning(Commons.MessageCommon.MsgWarListUpdate);
                            SSCommon.WriteLog("TermNo[" + strTerminalNo + "]: Invalid default-gateway(IPAddress[" + strSrcAdd + "], NetMask[" + strSubnetAdd + "], Gateway[" + strDefaultGateway + "])");
                            return;
                        }

                        if (ipChk.IsSameIPv4Address(IPAddress.Parse(strSrcAdd), IPAddress.Parse(strDefaultGateway)))
                        {
                            SSCommon.MessageWarning(Commons.MessageCommon.MsgWarListUpdate);
                            SSCommon.WriteLog("TermNo[" + strTerminalNo + "]: Invalid default-gateway(IPAddress[" + strSrcAdd + "], NetMask[" + strSubnetAdd + "], Gateway[" + strDefaultGateway + "])");
                            return;
                        }

                        if (!ipChk.IsInSameSubnet(IPAddress.Parse(strSrcAdd), IPAddress.Parse(strDefaultGateway), IPAddress.Parse(strSubnetAdd)))
                        {
                            SSCommon.MessageWarning(Commons.MessageCommon.MsgWarListUpdate);
                            SSCommon.WriteLog("TermNo[" + strTerminalNo + "]: Invalid default-gateway(IPAddress[" + strSrcAdd + "], NetMask[" + strSubnetAdd + "], Gateway[" + strDefaultGateway + "])");
                            return;
                        }
                    }
                }

                // Cancelling the confirmation ends the handler with nothing sent or written.
                if (Commons.SSCommon.MessageConfirm(Commons.MessageCommon.MsgConfAssocExec, true)
                         == DialogResult.Cancel)
                {
                    return;
                }

                // In MAC mode with the other-network option on, a typed MAC that also appears in
                // the search list switches the option off through AnotherNetSet(false). That
                // clears the credentials, and the device then goes through the normal network
                // path.
                if (this.rbTerMac.Checked)
                {
                    //MACアドレス入力の場合
                    if (chkAnotherNet.Checked)
                    {
                        //別ネットワークの場合
                        for (int i = 1; i < this.gdTerList.Rows.Count; i++)
                        {
                            if (SSCommon.TryParseString(this.gdTerList.GetData(i, 7)).ToUpper() == strMac)
                            {   //MACアドレスが一致する設定があった場合
                                AnotherNetSet(false);
                                break;
                            }
                        }
                    }

                    // With the other-network option off, the search row with the same MAC supplies
                    // terminalListRow and must have the same kind as the setting. Without a match,
                    // terminalListRow stays -1 and the worker sends empty address fields.
                    if (!chkAnotherNet.Checked && this.gdTerList.Rows.Count > 1)
                    {
                        for (int i = 1; i < gdTerList.Rows.Count; i++)
                        {
                            //MACアドレスで設定ﾌｧｲﾙが存在する
                            if (strMac.Equals(SSCommon.TryParseString(gdTerList.GetData(i, COL_TER_MAC)).ToUpper()))
                            {
                                strKindNameTerList = SSCommon.GetKeyName(SSCommon.TryParseString(gdTerList.GetData(i, 4)));

                                if (!strKindName.Equals(strKindNameTerList))
                                {
                                    Commons.SSCommon.MessageWarning(Commons.MessageCommon.MsgWarAssocDiffKind);
                                    return;
                                }

                                terminalListRow = i;
                                break;
                            }

                        }

                    }
                }

                //次の入力項目はバックグラウンドでの処理。
                Commons.SSCommon.g_MsgForm = Commons.SSCommon.CreateShowDialog(this, Commons.MessageCommon.MsgTrans, Commons.MessageCommon.MsgTransAssociationExec);
                // The layout that AssociationExecThread reads: [0] unused flag, [1] connection,
                // [2] setting row, [3] search row or -1, [4] upper-case MAC.
                object[] parame = {
                    false,
                    sqlConn,
                    settingRow,
                    terminalListRow,
                    strMac
                };
                m_Thread = new System.Threading.Thread(new System.Threading.ParameterizedThreadStart(this.AssociationExecThread));
                m_Thread.Start(parame);

                // Returns once the worker's finally block has ended the dialog; the m_Msg* flags
                // are read after this point.
                Commons.SSCommon.g_MsgForm.ShowDialog();

                // The error is shown before ReloadGridData. After the reload the handler returns,
                // so the firmware check is skipped.
                if (m_MsgErrTransResultAssociation)
                {
                    Commons.SSCommon.MessageError(Commons.MessageCommon.MsgErrTransResultAssociation);
                }

                //一搬関連付け管理Listの再表示
                ReloadGridData();

                if (m_MsgErrTransResultAssociation)
                {
                    return;
                }

                // Post-processing runs only when a search row took part, meaning an index above
                // the header row.
                if (terminalListRow > 0)
                {
                    //初期化
                    string terNo = SSCommon.TryParseString(this.gdSettingList.GetData(settingRow, 1));
                    string termNoTerminalList = SSCommon.TryParseString(this.gdTerList.GetData(terminalListRow, 1));
                    // An empty column 1 in the chosen search row leads to
                    // SSCommon.WriteSettingFileDefault for the setting's node number.
                    if (string.IsNullOrEmpty(termNoTerminalList))
                    {
                        SSCommon.WriteSettingFileDefault(sqlConn, terNo);
                    }

                    // The hidden firmware-version cell of the chosen search row goes to
                    // MethodCommon.FirmVersionCheck together with the kind key and node number. A
                    // false result shows a warning dialog, after the association has already been
                    // written.
                    if (!Commons.MethodCommon.FirmVersionCheck(SSCommon.TryParseString(gdTerList.GetData(terminalListRow, COL_TER_FIRMWAREVERSION)), strKindName, terNo))
                    {
                        using (Dialogs.MessageLinkBoxDialog messageDialog = new Dialogs.MessageLinkBoxDialog())
                        {
                            messageDialog.Show(Commons.MessageCommon.MsgWarAssocUpgradeFirmware, Commons.SSConstLanguage.LanguageData.CmnMessageCaption, System.Drawing.SystemIcons.Warning,
                                Dialogs.MessageBoxDialogButton.OK);
                        }
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                Commons.SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
            finally
            {
                // Restoring g_TerminalNumber is needed because AssociationExecThread sets it to
                // the node being associated.
                Sql.SQLCommon.CloseDataBese(ref sqlConn);
                Commons.SSCommon.g_TerminalNumber = strOldNo;

                if (SSCommon.g_MsgForm != null)
                {
                    SSCommon.g_MsgForm.Dispose();
                    SSCommon.g_MsgForm = null;
                }

                Commons.SSCommon.WriteLog("Response::ListSettingAssociation::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::END");
            }
        }
        /// <summary>
        /// 関連付け再実行ボタンのイベント
        /// </summary>
        private void btnReExec_Click(object sender, EventArgs e)
        {
            // Retries association for the checked rows of the association list.
            // ReAssociationExecThread does the work, then the list is reloaded and one message is
            // shown for each flag the worker set.
            SQLiteConnection sqlConn = null;
            string strOldNo = string.Empty;
            try
            {
                Commons.SSCommon.WriteLog("Response::ListSettingAssociation::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::START " +
                    "TermNumber=[" + Commons.SSCommon.g_TerminalNumber + "]");

                //識別取得
                strOldNo = Commons.SSCommon.g_TerminalNumber;


                #region #### 入力ﾁｪｯｸ ####
                // Counts checked rows. A single checked row whose status is StGridRefrectComp
                // aborts the whole retry, with a warning that names that status.
                int iselChk = 0;
                //チェックボックス列の選択行ﾁｪｯｸ
                for (int i = this.gdAssociationList.Rows.Fixed; i < this.gdAssociationList.Rows.Count; i++)
                {
                    if (this.gdAssociationList.GetCellCheck(i, 0) == C1.Win.C1FlexGrid.CheckEnum.Checked)
                    {
                        if (Commons.SSCommon.TryParseString(this.gdAssociationList.GetData(i, 8)).Equals(Commons.SSConstLanguage.LanguageData.StGridRefrectComp))
                        {
                            Commons.SSCommon.MessageWarning(Commons.MessageCommon.MsgWarAssocRetryFailOnly.Replace("[ReplaceString]", Commons.SSConstLanguage.LanguageData.StGridRefrectComp));
                            return;//端末ファイルに反映完了が存在する場合は、処理を終了
                        }
                        iselChk++;
                    }
                }
                // Without any checked row, the retry does not start.
                if (iselChk <= 0)
                {   //選択行が０の場合
                    Commons.SSCommon.MessageWarning(Commons.MessageCommon.MsgWarAssocNotSelectTermRetry);
                    return;
                }

                sqlConn = Sql.SQLCommon.OpenDataBese(true);

                // The database is opened before this check because _ReExec_IpAddressCheck reads
                // each checked row's addresses from it. On failure the finally block still closes
                // the connection.
                if (!_ReExec_IpAddressCheck(sqlConn))
                {
                    return;
                }
                #endregion


                if (Commons.SSCommon.MessageConfirm(Commons.MessageCommon.MsgConfAssocRetry, true)
                    == DialogResult.OK)
                {
                    Commons.SSCommon.g_MsgForm = Commons.SSCommon.CreateShowDialog(this, Commons.MessageCommon.MsgTrans, Commons.MessageCommon.MsgTransAssociationExec);

                    // ReAssociationExecThread reads only [1], the connection. It takes the rows to
                    // process from the grid's check boxes.
                    object[] parame = {
                    false,
                    sqlConn
                };
                    m_Thread = new System.Threading.Thread(new System.Threading.ParameterizedThreadStart(this.ReAssociationExecThread));
                    m_Thread.Start(parame);

                    Commons.SSCommon.g_MsgForm.ShowDialog();

                    //一搬関連付け管理Listの再表示
                    ReloadGridData();

                    // Unlike btnExec_Click, the flags are shown after ReloadGridData, and several
                    // messages can appear one after another.
                    if (m_MsgErrTransResultAssociation)
                    {
                        Commons.SSCommon.MessageError(Commons.MessageCommon.MsgErrTransResultAssociation);
                    }

                    if (m_MsgErrIxsoftAddressMismatch)
                    {
                        SSCommon.MessageError(Commons.MessageCommon.MsgErrIxsoftAddressMismatch);
                    }

                    if (m_MsgErrIxsoftSubnetMismatch)
                    {
                        SSCommon.MessageError(Commons.MessageCommon.MsgErrIxsoftSubnetMismatch);
                    }

                    if (m_MsgErrAssocFail)
                    {
                        SSCommon.MessageError(Commons.MessageCommon.MsgErrAssocFail);
                    }

                    if (m_MsgWarAssocDiffKind)
                    {
                        SSCommon.MessageWarning(Commons.MessageCommon.MsgWarAssocDiffKind);
                    }
                }
            }
            catch (Exception ex)
            {
                Commons.SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
            finally
            {
                Sql.SQLCommon.CloseDataBese(ref sqlConn);
                Commons.SSCommon.g_TerminalNumber = strOldNo;

                if (SSCommon.g_MsgForm != null)
                {
                    SSCommon.g_MsgForm.Dispose();
                    SSCommon.g_MsgForm = null;
                }

                Commons.SSCommon.WriteLog("Response::ListSettingAssociation::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::END");
            }
        }

        /// <summary>
        /// 再実行のIPアドレスが正しく設定されているかを確認
        /// </summary>
        /// <param name="sqlConn"></param>
        /// <returns></returns>
        private bool _ReExec_IpAddressCheck(SQLiteConnection sqlConn)
        {
            // Applies the gateway rules of btnExec_Click to every checked row with NE_IP_VERSION
            // 1, whatever its address-set method. It stops at the first failure with a log line
            // and a MsgWarListUpdate warning. Rows with other IP versions are not examined; true
            // means no checked row failed.
            var grid = this.gdAssociationList;
            for (int i = grid.Rows.Fixed; i < grid.Rows.Count; i++)
            {
                if (grid.GetCellCheck(i, 0) == C1.Win.C1FlexGrid.CheckEnum.Checked)
                {
                    string terNo = SSCommon.TryParseString(grid.GetData(i, 1));
                    string strDefaultGateway = SSCommon.DBDataRead(sqlConn, terNo, "NE_IPV4_DEFAULT_GATEWAY");
                    string strSrcAdd = SSCommon.DBDataRead(sqlConn, terNo, "NE_IPV4_SRC_ADDR");
                    string strSubnetAdd = SSCommon.DBDataRead(sqlConn, terNo, "NE_SUBNET_MASK");
                    string strIpVer = SSCommon.DBDataRead(sqlConn, terNo, "NE_IP_VERSION");


                    if ("1".Equals(strIpVer))
                    {
                        var ipChk = new Commons.ErrChkCommon();
                        if (ipChk.CheckHostIPv4Addr(IPAddress.Parse(strSrcAdd), IPAddress.Parse(strSubnetAdd)))
                        {
                            SSCommon.WriteLog("TermNo[" + terNo + "]: Invalid default-gateway(IPAddress[" + strSrcAdd + "], NetMask[" + strSubnetAdd + "], Gateway[" + strDefaultGateway + "])");
                            SSCommon.MessageWarning(Commons.MessageCommon.MsgWarListUpdate);
                            return false;
                        }

                        if (!string.IsNullOrEmpty(strDefaultGateway))
                        {
                            if (ipChk.CheckHostIPv4Addr(IPAddress.Parse(strDefaultGateway), IPAddress.Parse(strSubnetAdd)))
                            {
                                SSCommon.WriteLog("TermNo[" + terNo + "]: Invalid default-gateway(IPAddress[" + strSrcAdd + "], NetMask[" + strSubnetAdd + "], Gateway[" + strDefaultGateway + "])");
                                SSCommon.MessageWarning(Commons.MessageCommon.MsgWarListUpdate);
                                return false;
                            }

                            if (ipChk.IsSameIPv4Address(IPAddress.Parse(strSrcAdd), IPAddress.Parse(strDefaultGateway)))
                            {
                                SSCommon.WriteLog("TermNo[" + terNo + "]: Invalid default-gateway(IPAddress[" + strSrcAdd + "], NetMask[" + strSubnetAdd + "], Gateway[" + strDefaultGateway + "])");
                                SSCommon.MessageWarning(Commons.MessageCommon.MsgWarListUpdate);
                                return false;
                            }

                            if (!ipChk.IsInSameSubnet(IPAddress.Parse(strSrcAdd), IPAddress.Parse(strDefaultGateway), IPAddress.Parse(strSubnetAdd)))
                            {
                                SSCommon.WriteLog("TermNo[" + terNo + "]: Invalid default-gateway(IPAddress[" + strSrcAdd + "], NetMask[" + strSubnetAdd + "], Gateway[" + strDefaultGateway + "])");
                                SSCommon.MessageWarning(Commons.MessageCommon.MsgWarListUpdate);
                                return false;
                            }
                        }
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// 関連付け解除のボタンイベント
        /// </summary>
        private void btnRelease_Click(object sender, EventArgs e)
        {
            // Removes the associations of the checked rows after confirmation. The worker clears
            // the MAC in each setting file, deletes the association entry and resets the status
            // shown in the other two lists.
            SQLiteConnection sqlCon8 = null;
            try
            {

                #region #### 入力ﾁｪｯｸ ####
                int iChk = 0;

                //チェックボックス列の選択行ﾁｪｯｸ
                for (int i = this.gdAssociationList.Rows.Fixed; i < this.gdAssociationList.Rows.Count; i++)
                {
                    if (this.gdAssociationList.GetCellCheck(i, 0) == C1.Win.C1FlexGrid.CheckEnum.Checked)
                    {
                        iChk++;
                    }
                }
                // With no checked row, the user is warned and nothing is confirmed or opened.
                if (iChk == 0)
                {   //選択行が未選択(=0)の時
                    Commons.SSCommon.MessageWarning(Commons.MessageCommon.MsgWarAssocNotSelectTermCancel);
                    return;
                }
                #endregion

                if (Commons.SSCommon.MessageConfirm(Commons.MessageCommon.MsgConfAssocCancel, true)
                         == DialogResult.OK)
                {
                    // Opened only after the user confirms, and passed to the worker in slot 0.
                    sqlCon8 = Sql.SQLCommon.OpenDataBese(true);
                    string[] aryMac = null;

                    //次の入力項目はバックグラウンドでの処理。
                    object[] parame = { false };
                    string[] parameter1 = new string[] { "&&&" };
                    string allRows = string.Empty;
                    // Row numbers are collected from the bottom up, so removing one row in the
                    // worker does not shift the rows still to be handled. With rows 2 and 5
                    // checked, the string is "5&&&2&&&", the split gives ["5", "2"], and the array
                    // becomes {connection, "5", "2"}.
                    for (int i = this.gdAssociationList.Rows.Count - 1; i >= this.gdAssociationList.Rows.Fixed; i--)
                    {
                        if (this.gdAssociationList.GetCellCheck(i, 0) == C1.Win.C1FlexGrid.CheckEnum.Checked)
                        {
                            allRows += SSCommon.TryParseString(i) + "&&&";
                        }
                    }
                    aryMac = allRows.Split(parameter1, StringSplitOptions.RemoveEmptyEntries);
                    // Slot 0 takes the connection before the array grows. The row strings are then
                    // copied in after it.
                    parame[0] = sqlCon8;
                    Array.Resize(ref parame, aryMac.Length + 1);
                    Array.Copy(aryMac, 0, parame, 1, aryMac.Length);

                    Commons.SSCommon.g_MsgForm = Commons.SSCommon.CreateShowDialog(this, Commons.MessageCommon.MsgTrans, Commons.MessageCommon.MsgTransAssociationRelease);

                    m_Thread = new System.Threading.Thread(new System.Threading.ParameterizedThreadStart(this.ReleaseAssociationThread));
                    m_Thread.Start(parame);

                    Commons.SSCommon.g_MsgForm.ShowDialog();

                    // Completion is reported only when m_ReleaseAssociationThread is true, which
                    // the worker leaves set only when its last row finished.
                    if (m_ReleaseAssociationThread)
                    {
                        SSCommon.MessageComplete(Commons.MessageCommon.MsgCompAssocCancel);
                    }

                    //一搬関連付け管理Listの再表示
                    ReloadGridData();
                }
            }
            catch (Exception ex)
            {
                Commons.SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
            finally
            {
                Sql.SQLCommon.CloseDataBese(ref sqlCon8);
                if (SSCommon.g_MsgForm != null)
                {
                    SSCommon.g_MsgForm.Dispose();
                    SSCommon.g_MsgForm = null;
                }
            }
        }

        /// <summary>
        /// 端末検索のボタンイベント
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            // Repeats the search that TerminalSearch_Shown starts, with the same static wiring.
            // Results are written into gdTerList through UpdateSearchTerList.
            try
            {
                Commons.SSCommon.WriteLog("Response::ListSettingAssociation::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::START");

                string strTitle = Commons.MessageCommon.MsgExec;
                string strMessage = Commons.MessageCommon.MsgTransTerminalSearch;
                string strNodeNo = string.Empty;

                // Like the Shown handler, the dialog is kept in the global g_MsgForm and disposed
                // in finally.
                Commons.SSCommon.g_MsgForm = Commons.SSCommon.CreateCancelCountDialog(this, strTitle, strMessage, strNodeNo);

                //Threadで端末検索を起動
                Commons.TerminalSearchCommon terminalSearchCommon = new Commons.TerminalSearchCommon();
                Commons.TerminalSearchCommon.gdTerm = this.gdTerList;
                Commons.TerminalSearchCommon.m_dForm = this;
                Commons.TerminalSearchCommon.m_SearchType = SupportTool.Commons.TerminalSearchCommon.SearchType.Assoc;
                Commons.TerminalSearchCommon.UpdateListProc = UpdateSearchTerList;

                object[] parame = { false };

                m_Thread = new System.Threading.Thread(new System.Threading.ParameterizedThreadStart(terminalSearchCommon.TermSearchThread));
                Commons.TerminalSearchCommon.m_Thread = m_Thread;
                m_Thread.Start(parame);

                Commons.SSCommon.g_MsgForm.ShowDialog();

                Commons.SSCommon.WriteLog("Response::ListSettingAssociation::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::END");
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
            finally
            {
                // The cancel flag is cleared on every exit so a cancelled search does not carry
                // over.
                Commons.SSCommon.g_isProcessCancel = false;
                if (Commons.SSCommon.g_MsgForm != null)
                {
                    Commons.SSCommon.g_MsgForm.Dispose();
                    Commons.SSCommon.g_MsgForm = null;
                }
            }
        }

        /// <summary>
        /// 端末検索一覧行クリック
        /// </summary>
        private void gdTerList_Clicked(object sender, EventArgs e)
        {
            try
            {
                // Row is -1 when no row is current.
                int row = this.gdTerList.Row;

                if (row < 0)
                {
                    return;
                }

                if (this.gdTerList.Rows.Count > this.gdTerList.Rows.Fixed)
                {
                    // A device whose MAC is already in m_aryListMac is associated and cannot be
                    // picked.
                    if (SSCommon.IsAssociationData(SSCommon.TryParseString(this.gdTerList.GetData(row, 7)).ToUpper(), m_aryListMac))
                    {
                        return;
                    }

                    // Compared through Tag strings: a row already showing g_ImgOn is left alone;
                    // otherwise only the clicked row ends up on.
                    if (SSCommon.TryParseString(this.gdTerList.GetCellImage(row, 0).Tag) != SSCommon.TryParseString(Commons.SSCommon.g_ImgOn.Tag))
                    {
                        //選択ボタン画像を消去する
                        for (int iRow = this.gdTerList.Rows.Fixed; iRow < this.gdTerList.Rows.Count; iRow++)
                        {
                            this.gdTerList.SetCellImage(iRow, 0, Commons.SSCommon.g_ImgOff);

                            if (iRow == row)
                            {
                                this.gdTerList.SetCellImage(iRow, 0, Commons.SSCommon.g_ImgOn);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        private void gdSettingList_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                var hit = this.gdSettingList.HitTest(e.X, e.Y);

                // Clicks outside any cell return at once.
                if (hit.Column == -1 || hit.Row == -1)
                {
                    return;
                }

                // Only clicks on the header row sort.
                if (hit.Row >= this.gdSettingList.Rows.Fixed)
                {
                    return;
                }

                // No sorting under IPv6, since the hidden sort key is filled only for IPv4
                // addresses.
                if (MainDataList.SystemData.Transmission.Equals("IPv6"))
                {
                    return;
                }

                var button = e.Button;
                if (button == MouseButtons.Left)
                {
                    switch (hit.Column)
                    {
                        case COL_SETTING_IP: // IPの昇順・降順に対応
                            // m_SortFlag is shared with gdAssociationList_MouseClick and starts at
                            // Descending. The first click on either grid sorts ascending, and each
                            // later click flips the direction. The sort uses the hidden numeric
                            // column, while the arrow is drawn on the visible IP column.
                            switch (this.m_SortFlag)
                            {
                                case C1.Win.C1FlexGrid.SortFlags.Ascending:
                                    this.gdSettingList.Sort(C1.Win.C1FlexGrid.SortFlags.Descending, COL_SETTING_SORT);
                                    this.gdSettingList.ShowSortAt(C1.Win.C1FlexGrid.SortFlags.Descending, COL_SETTING_IP);

                                    this.m_SortFlag = C1.Win.C1FlexGrid.SortFlags.Descending;
                                    break;
                                case C1.Win.C1FlexGrid.SortFlags.Descending:
                                    this.gdSettingList.Sort(C1.Win.C1FlexGrid.SortFlags.Ascending, COL_SETTING_SORT);
                                    this.gdSettingList.ShowSortAt(C1.Win.C1FlexGrid.SortFlags.Ascending, COL_SETTING_IP);

                                    this.m_SortFlag = C1.Win.C1FlexGrid.SortFlags.Ascending;
                                    break;
                            }
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        private void gdAssociationList_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                // Same rules as gdSettingList_MouseClick, applied to the association list's IP
                // header and its own hidden sort column. Because the flag is shared, the direction
                // alternates across both grids.
                var hit = this.gdAssociationList.HitTest(e.X, e.Y);

                if (hit.Column == -1 || hit.Row == -1)
                {
                    return;
                }

                if (hit.Row >= this.gdAssociationList.Rows.Fixed)
                {
                    return;
                }

                if (MainDataList.SystemData.Transmission.Equals("IPv6"))
                {
                    return;
                }

                var button = e.Button;
                if (button == MouseButtons.Left)
                {
                    switch (hit.Column)
                    {
                        case COL_RE_IP: // IPの昇順・降順に対応
                            switch (this.m_SortFlag)
                            {
                                case C1.Win.C1FlexGrid.SortFlags.Ascending:
                                    this.gdAssociationList.Sort(C1.Win.C1FlexGrid.SortFlags.Descending, COL_RE_SORT);
                                    this.gdAssociationList.ShowSortAt(C1.Win.C1FlexGrid.SortFlags.Descending, COL_RE_IP);

                                    this.m_SortFlag = C1.Win.C1FlexGrid.SortFlags.Descending;
                                    break;
                                case C1.Win.C1FlexGrid.SortFlags.Descending:
                                    this.gdAssociationList.Sort(C1.Win.C1FlexGrid.SortFlags.Ascending, COL_RE_SORT);
                                    this.gdAssociationList.ShowSortAt(C1.Win.C1FlexGrid.SortFlags.Ascending, COL_RE_IP);

                                    this.m_SortFlag = C1.Win.C1FlexGrid.SortFlags.Ascending;
                                    break;
                            }
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// キー押下時
        /// </summary>
        private void gdTerList_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Delete, Ctrl+V and Shift+Insert leave this handler without doing anything.
                // Ctrl+C is marked handled and copies the selected cells with CellRangeCopy.
                if (e.KeyCode == Keys.Delete || e.KeyData == (Keys.V | Keys.Control) || e.KeyData == (Keys.Insert | Keys.Shift)) { return; }

                //ｺﾋﾟｰ
                if (e.KeyData == (Keys.C | Keys.Control))
                {
                    e.Handled = true;
                    gdTerList.CellRangeCopy();
                    return;
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
        }
        #endregion

        #region #### グリッドの一覧ﾃﾞｰﾀをｸﾘｱ ####
        /// <summary>
        /// 一覧を初期化する
        /// </summary>
        /// <remarks>
        /// </remarks>
        private void ClearGridData()
        {
            // Rebuilds the setting list from TerminalBaseList and the association list from the
            // association file, and refills m_aryListMac. The connection is opened before the try
            // block; finally closes it and ends the update batch on all three grids.
            SQLiteConnection sqlConn = null;
            sqlConn = Sql.SQLCommon.OpenDataBese(true);

            try
            {
                // BeginUpdate suspends repainting of all three grids until the matching EndUpdate
                // calls in finally.
                this.gdSettingList.BeginUpdate();
                this.gdTerList.BeginUpdate();
                this.gdAssociationList.BeginUpdate();
                #region #### 設定ﾌｧｲﾙList ####
                int iRow = -1;
                //事前処理
                TerminalBaseDataList terminalBaseDataList = null;
                string[] strDot = new string[] { "." };
                iRow = this.gdSettingList.Rows.Fixed;
                //事前処理
                this.gdSettingList.Rows.Count = ROWS_SET_COUNT;
                // Rows are cut back to the header, then one row per terminal is added in a single
                // call. iRow starts at the first data row and tracks the row being filled.
                this.gdSettingList.Rows.Add(MainDataList.TerminalBaseList.Count);
                this.gdSettingList.Rows.Fixed = ROWS_SET_FIXED;
                //変数宣言
                string[] sw = null;
                C1.Win.C1FlexGrid.CellRange cell;
                // Setting rows follow the key order of TerminalBaseList.
                string[] strTermNo = MainDataList.TerminalBaseList.Keys.ToArray();
                string strData = string.Empty;
                string strMethod = string.Empty;
                bool blnBackColor = true;
                string strDstAddress;
                //関連付けファイルの読込み
                if (!Commons.SSCommon.IsReadAssociationList(ref m_DicAssFile))
                {
                    Commons.SSCommon.WriteLog("Error::ListSettingAssociation::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::IsReadAssociationList = false");
                }
                // A failed read is only logged. aryTerNo then takes whatever entries m_DicAssFile
                // holds, using the node number at index 0 of each.
                List<string> aryTerNo = new List<string>();
                for (int i = 0; i < m_DicAssFile.Count; i++)
                {
                    aryTerNo.Add(m_DicAssFile[i][0]);
                }

                // IsRunning marks a row already settled as associated or locked, so the default
                // handling at the end of the loop leaves it alone.
                bool IsRunning;

                for (int row = 0; row < strTermNo.Length; row++)
                {
                    IsRunning = false;
                    terminalBaseDataList = MainDataList.TerminalBaseList[strTermNo[row]];

                    this.gdSettingList.SetData(iRow, COL_SETTING_NUM, SSCommon.TBDataListRead(terminalBaseDataList, "BI_NODE_NO"));  //識別
                    this.gdSettingList.SetData(iRow, COL_SETTING_NAME, SSCommon.TBDataListRead(terminalBaseDataList, "BI_DEVICE_NAME"));  //一般名称
                    this.gdSettingList.SetData(iRow, COL_SETTING_LOCATION, SSCommon.TBDataListRead(terminalBaseDataList, "BI_LOCATION")); //場所
                    //typeNameは種別として、コードのみを保持する
                    strData = SSCommon.TBDataListRead(terminalBaseDataList, "BI_DEVICE_TYPE");
                    // Only the compatible type name is shown. The raw BI_DEVICE_TYPE code is read
                    // again where needed.
                    this.gdSettingList.SetData(iRow, COL_SETTING_KIND, Device.GetCompatibleTypeName(strData)); //種別

                    //ﾎｽﾄ名
                    this.gdSettingList.SetData(iRow, COL_SETTING_HOST_NAME, SSCommon.TBDataListRead(terminalBaseDataList, "NE_HOST_NAME")); //ﾎｽﾄ名
                    // NE_IP_VERSION 1 fills the IPv4 address, the subnet from the database and the
                    // sort key. Any other version shows the IPv6 address and StGridNotExec in the
                    // subnet column.
                    if (SSCommon.TBDataListRead(terminalBaseDataList, "NE_IP_VERSION") == "1")
                    {
                        //IPv4ｱﾄﾞﾚｽ
                        this.gdSettingList.SetData(iRow, COL_SETTING_IP, SSCommon.TBDataListRead(terminalBaseDataList, "NE_IPV4_SRC_ADDR")); //IPｱﾄﾞﾚｽ
                        //ｻﾌﾞﾈｯﾄﾏｽｸ
                        this.gdSettingList.SetData(iRow, COL_SETTING_SUBNET, SSCommon.DBDataRead(sqlConn, SSCommon.TBDataListRead(terminalBaseDataList, "BI_NODE_NO"), "NE_SUBNET_MASK")); //ﾈｯﾄﾏｽｸ
                        //sort用DTo列に先行ゼロを付けた数値を格納
                        if (!string.IsNullOrEmpty(SSCommon.TBDataListRead(terminalBaseDataList, "NE_IPV4_SRC_ADDR")))
                        {
                            sw = SSCommon.TBDataListRead(terminalBaseDataList, "NE_IPV4_SRC_ADDR").Split(strDot, StringSplitOptions.None);

                            this.gdSettingList.SetData(iRow, COL_SETTING_SORT, (sw[0].PadLeft(3, '0') + sw[1].PadLeft(3, '0') + sw[2].PadLeft(3, '0') + sw[3].PadLeft(3, '0')));
                        }
                    }
                    else
                    {
                        //IPv6ｱﾄﾞﾚｽ
                        this.gdSettingList.SetData(iRow, COL_SETTING_IP, SSCommon.TBDataListRead(terminalBaseDataList, "NE_IPV6_SRC_ADDR")); //IPｱﾄﾞﾚｽ
                        //対象外
                        this.gdSettingList.SetData(iRow, COL_SETTING_SUBNET, Commons.SSConstLanguage.LanguageData.StGridNotExec); //ﾈｯﾄﾏｽｸ
                    }

                    //関連付け済みの識別NO存在チェック後、選択可・不可設定
                    if (aryTerNo.Contains(SSCommon.TBDataListRead(terminalBaseDataList, "BI_NODE_NO")))
                    {
                        // A terminal already in the association file is locked with its radio
                        // cleared. Its status is StGridComp when BI_ASSOCIATION_KEY is set, and
                        // StGridNotExec otherwise.
                        this.gdSettingList.Rows[iRow].AllowEditing = false;
                        cell = this.gdSettingList.GetCellRange(iRow, 0);
                        cell.StyleNew.BackColor = Commons.SSConst.m_ColorUnEditable;
                        this.gdSettingList.SetCellImage(iRow, 0, Commons.SSCommon.g_ImgOff);
                        if (!string.IsNullOrEmpty(SSCommon.TBDataListRead(terminalBaseDataList, "BI_ASSOCIATION_KEY")))
                        {   //関連付け完了ファイル情報に表示
                            this.gdSettingList.SetData(iRow, COL_SETTING_ASSO, Commons.SSConstLanguage.LanguageData.StGridComp);
                        }
                        else
                        {   //未実施ファイル情報に表示
                            this.gdSettingList.SetData(iRow, COL_SETTING_ASSO, Commons.SSConstLanguage.LanguageData.StGridNotExec);
                        }
                        IsRunning = true;
                        // Once any row has been locked, blnBackColor is false, so no later row
                        // gets the default selection.
                        blnBackColor = false;
                    }
                    //IPｱﾄﾞﾚｽ空白の場合
                    if (string.IsNullOrEmpty(SSCommon.TryParseString(this.gdSettingList.GetData(iRow, COL_SETTING_IP))))
                    {
                        //未実施ファイル情報に表示
                        this.gdSettingList.SetData(iRow, COL_SETTING_ASSO, Commons.SSConstLanguage.LanguageData.StGridNotExec);

                        // This empty-IP check runs after the association check, so for the same
                        // row it can overwrite that status and lock. With method 1 or 3 the row is
                        // made editable again; with any other method it is locked and counted as
                        // settled.
                        strMethod = SSCommon.TBDataListRead(terminalBaseDataList, "NE_ADDRESS_SET_METHOD");
                        if (strMethod.Equals("1") || strMethod.Equals("3"))
                        {
                            //固定IPアドレス
                            //IPアドレスが取得できない場合
                            this.gdSettingList.Rows[iRow].AllowEditing = true;
                            cell = this.gdSettingList.GetCellRange(iRow, 0);
                            cell.StyleNew.BackColor = Commons.SSConst.m_ColorEditable;
                        }
                        else
                        {
                            //自動取得および事前設定に選択不可
                            this.gdSettingList.Rows[iRow].AllowEditing = false;
                            cell = this.gdSettingList.GetCellRange(iRow, 0);
                            cell.StyleNew.BackColor = Commons.SSConst.m_ColorUnEditable;
                            this.gdSettingList.SetCellImage(iRow, 0, Commons.SSCommon.g_ImgOff);
                            IsRunning = true;
                            blnBackColor = false;
                        }
                    }

                    // Rows still unsettled become editable with StGridNotExec. The first of them
                    // gets g_ImgOn, but only while no earlier row has been locked or selected. For
                    // example, if the first terminal is already associated, no row is preselected.
                    if (!IsRunning)
                    {
                        this.gdSettingList.Rows[iRow].AllowEditing = true;
                        this.gdSettingList.SetData(iRow, COL_SETTING_ASSO, Commons.SSConstLanguage.LanguageData.StGridNotExec);
                        cell = this.gdSettingList.GetCellRange(iRow, 0);
                        cell.StyleNew.BackColor = Commons.SSConst.m_ColorEditable;
                        this.gdSettingList.SetCellImage(iRow, 0, Commons.SSCommon.g_ImgOff);
                        if (blnBackColor)
                        {
                            //最初に見つけた行をチェックする
                            this.gdSettingList.SetCellImage(iRow, 0, Commons.SSCommon.g_ImgOn);
                            blnBackColor = false;
                        }
                    }

                    //インクリメント
                    iRow++;
                }
                #endregion

                #region #### 関連付け管理List ####

                // One row is added for each entry whose node number is still in TerminalBaseList.
                // Entries for unknown terminals are logged and skipped, so here m_aryListMac holds
                // only the MACs of rows actually shown.
                iRow = 1;
                this.gdAssociationList.Rows.Count = ROWS_RE_COUNT;
                // 関連付け管理Listの取出し
                //変数の初期化
                m_aryListMac.Clear();
                for (int i = 0; i < m_DicAssFile.Count; i++)
                {
                    List<string> sw2 = m_DicAssFile[i];
                    if (ConfigFiles.MainDataList.TerminalBaseList.ContainsKey(sw2[0]))
                    {
                        terminalBaseDataList = ConfigFiles.MainDataList.TerminalBaseList[sw2[0]];
                        this.gdAssociationList.Rows.Add();
                        //選択項目:常にfalse
                        this.gdAssociationList.SetData(iRow, 0, false);
                        this.gdAssociationList.SetData(iRow, 1, SSCommon.TBDataListRead(terminalBaseDataList, "BI_NODE_NO"));      //識別
                        this.gdAssociationList.SetData(iRow, 2, SSCommon.TBDataListRead(terminalBaseDataList, "BI_DEVICE_NAME"));  //一般名称
                        this.gdAssociationList.SetData(iRow, 3, SSCommon.TBDataListRead(terminalBaseDataList, "BI_LOCATION")); //場所
                        //typeNameは種別として、コードのみを保持する
                        strData = SSCommon.TBDataListRead(terminalBaseDataList, "BI_DEVICE_TYPE");
                        this.gdAssociationList.SetData(iRow, 4, Device.GetCompatibleTypeName(strData)); // 種別

                        if (SSCommon.TBDataListRead(terminalBaseDataList, "NE_IP_VERSION") == "1")
                        {
                            //IPv4ｱﾄﾞﾚｽ
                            this.gdAssociationList.SetData(iRow, 5, SSCommon.TBDataListRead(terminalBaseDataList, "NE_IPV4_SRC_ADDR")); //IPｱﾄﾞﾚｽ
                            //ｻﾌﾞﾈｯﾄﾏｽｸを取得
                            this.gdAssociationList.SetData(iRow, 6, SSCommon.DBDataRead(sqlConn, SSCommon.TBDataListRead(terminalBaseDataList, "BI_NODE_NO"), "NE_SUBNET_MASK")); //ﾈｯﾄﾏｽｸ
                            //sort用DTo列に先行ゼロを付けた数値を格納
                            if (!string.IsNullOrEmpty(SSCommon.TBDataListRead(terminalBaseDataList, "NE_IPV4_SRC_ADDR")))
                            {
                                sw = terminalBaseDataList.TerminalData["NE_IPV4_SRC_ADDR"].Split(strDot, StringSplitOptions.None);

                                this.gdAssociationList.SetData(iRow, 9, (sw[0].PadLeft(3, '0') + sw[1].PadLeft(3, '0') + sw[2].PadLeft(3, '0') + sw[3].PadLeft(3, '0')));
                            }
                        }
                        else
                        {
                            //IPv6ｱﾄﾞﾚｽ
                            this.gdAssociationList.SetData(iRow, 5, SSCommon.TBDataListRead(terminalBaseDataList, "NE_IPV6_SRC_ADDR")); //IPｱﾄﾞﾚｽ
                            //対象外
                            this.gdAssociationList.SetData(iRow, 6, Commons.SSConstLanguage.LanguageData.StGridNotExec); //ﾈｯﾄﾏｽｸ
                        }

                        // The MAC is stored upper-case in both the grid and m_aryListMac, matching
                        // the upper-casing of typed and received addresses.
                        strDstAddress = sw2[1];
                        this.gdAssociationList.SetData(iRow, COL_RE_MAC, strDstAddress.ToUpper());  //MAC address

                        //反映チェックがONの場合
                        if (sw2[2].Equals("1"))
                        {
                            //端末側へ反映済
                            this.gdAssociationList.SetData(iRow, COL_RE_ASSO, Commons.SSConstLanguage.LanguageData.StGridRefrectComp);
                        }
                        else
                        {
                            //未反映
                            this.gdAssociationList.SetData(iRow, COL_RE_ASSO, Commons.SSConstLanguage.LanguageData.StGridNotExec);
                        }

                        //次行
                        iRow++;
                        //配列にmacAddressを追加
                        m_aryListMac.Add(strDstAddress.ToUpper());
                    }
                    else
                    {
                        SSCommon.WriteLog("Error::ListSettingAssociation::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::TERM=[" + sw2[0] + "] Nothing MAC=[" + sw2[1] + "]");
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                Commons.SSCommon.WriteLog("Exception::ListSettingAssociation::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::" + ex.ToString());
                throw;
            }
            finally
            {
                Sql.SQLCommon.CloseDataBese(ref sqlConn);
                this.gdSettingList.EndUpdate();
                this.gdTerList.EndUpdate();
                this.gdAssociationList.EndUpdate();
            }
        }
        #endregion

        #region #### グリッドの一覧ﾃﾞｰﾀを再取得 ####
        /// <summary>
        /// 一覧を初期化する
        /// </summary>
        /// <remarks>
        /// </remarks>
        private void ReloadGridData()
        {
            // Refreshes selection and lock state after an operation without rebuilding the setting
            // list. It clears the radios, reselects the first setting row that can still be
            // associated, locks completed or vanished terminals, rereads the association file, and
            // selects the first unassociated search row. The association grid rows are not rebuilt
            // here; UpdateAssociation and ClearAssList have already updated them.
            try
            {
                this.gdSettingList.BeginUpdate();
                this.gdTerList.BeginUpdate();
                this.gdAssociationList.BeginUpdate();
                #region #### 設定ﾌｧｲﾙList ####
                // Every setting row starts with g_ImgOff; the first loop below turns at most one
                // row on.
                for (int i = 1; i < this.gdSettingList.Rows.Count; i++)
                {
                    C1.Win.C1FlexGrid.CellRange CellRng = this.gdSettingList.GetCellRange(i, 0);
                    CellRng.Image = Commons.SSCommon.g_ImgOff;
                }
                //変数宣言
                string strTermNo = string.Empty;
                TerminalBaseDataList terminalBaseDataList = null;
                string strAssoko = string.Empty;
                string strIP = string.Empty;
                string sw = string.Empty;
                int iRowLists = 0;
                bool blnHitData = false;

                for (int iRow = 1; iRow < this.gdSettingList.Rows.Count; iRow++)
                {
                    strTermNo = SSCommon.TryParseString(this.gdSettingList.GetData(iRow, COL_SETTING_NUM));
                    //サイドバー情報に存在チェック
                    if (ConfigFiles.MainDataList.TerminalBaseList.ContainsKey(strTermNo))
                    {
                        terminalBaseDataList = ConfigFiles.MainDataList.TerminalBaseList[strTermNo];
                        //設定ﾌｧｲﾙ List情報
                        strAssoko = SSCommon.TryParseString(this.gdSettingList.GetData(iRow, COL_SETTING_ASSO));
                        strIP = SSCommon.TryParseString(this.gdSettingList.GetData(iRow, COL_SETTING_IP));

                        // A StGridNotExec row whose node number is already in the association list
                        // is greyed and skipped.
                        if (strAssoko.Equals(Commons.SSConstLanguage.LanguageData.StGridNotExec))
                        {
                            blnHitData = false;
                            //関連付同情報存在チェック
                            for (iRowLists = this.gdAssociationList.Rows.Fixed; iRowLists < this.gdAssociationList.Rows.Count; iRowLists++)
                            {
                                if (SSCommon.TryParseString(this.gdAssociationList.GetData(iRowLists, COL_RE_NUM)) == SSCommon.TBDataListRead(terminalBaseDataList, "BI_NODE_NO"))
                                {
                                    blnHitData = true;
                                    break;
                                }
                            }

                            if (blnHitData)
                            {   //情報が存在する場合
                                this.gdSettingList.GetCellRange(iRow, COL_SETTING_SELECT).StyleNew.BackColor = Commons.SSConst.m_ColorUnEditable;
                                continue;
                            }
                        }

                        // The first StGridNotExec row with an IP address, or with
                        // NE_ADDRESS_SET_METHOD 1 or 3, becomes current and gets g_ImgOn, and the
                        // loop ends there. Rows after it keep their existing colour.
                        sw = SSCommon.TBDataListRead(terminalBaseDataList, "NE_ADDRESS_SET_METHOD");
                        //関連付け未実施の場合の処理
                        if (strAssoko.Equals(Commons.SSConstLanguage.LanguageData.StGridNotExec) && !string.IsNullOrEmpty(strIP))
                        {   //IPｱﾄﾞﾚｽ有の場合
                            this.gdSettingList.Row = iRow;
                            C1.Win.C1FlexGrid.CellRange CellRng = this.gdSettingList.GetCellRange(iRow, COL_SETTING_SELECT);
                            this.gdSettingList.Select(CellRng, false);
                            CellRng.Image = Commons.SSCommon.g_ImgOn;
                            break;
                        }
                        if (strAssoko.Equals(Commons.SSConstLanguage.LanguageData.StGridNotExec) && (sw.Equals("1") || sw.Equals("3")))
                        {
                            this.gdSettingList.Row = iRow;
                            C1.Win.C1FlexGrid.CellRange CellRng = this.gdSettingList.GetCellRange(iRow, COL_SETTING_SELECT);
                            this.gdSettingList.Select(CellRng, false);
                            CellRng.Image = Commons.SSCommon.g_ImgOn;
                            break;
                        }

                        //上記以外は選択不可表示
                        this.gdSettingList.GetCellRange(iRow, COL_SETTING_SELECT).StyleNew.BackColor
                                = Commons.SSConst.m_ColorUnEditable;
                    }
                }
                //関連付け済みの識別NO存在チェック後、選択可・不可設定
                for (int iRow = 1; iRow < this.gdSettingList.Rows.Count; iRow++)
                {
                    // Runs over every row. BI_ASSOCIATION_KEY set means StGridComp and a locked
                    // row; a node number no longer in TerminalBaseList also locks the row.
                    strTermNo = SSCommon.TryParseString(this.gdSettingList.GetData(iRow, 1));
                    //サイドバー情報に存在チェック
                    if (ConfigFiles.MainDataList.TerminalBaseList.ContainsKey(strTermNo))
                    {
                        terminalBaseDataList = ConfigFiles.MainDataList.TerminalBaseList[strTermNo];
                        //関連付け済みの場合
                        if (!string.IsNullOrEmpty(SSCommon.TBDataListRead(terminalBaseDataList, "BI_ASSOCIATION_KEY")))
                        {
                            this.gdSettingList.SetData(iRow, COL_SETTING_ASSO, Commons.SSConstLanguage.LanguageData.StGridComp);
                            this.gdSettingList.Rows[iRow].AllowEditing = false;
                            this.gdSettingList.GetCellRange(iRow, COL_SETTING_SELECT).StyleNew.BackColor = Commons.SSConst.m_ColorUnEditable;
                        }
                    }
                    else
                    {
                        this.gdSettingList.Rows[iRow].AllowEditing = false;
                        this.gdSettingList.GetCellRange(iRow, COL_SETTING_SELECT).StyleNew.BackColor = Commons.SSConst.m_ColorUnEditable;
                    }
                }
                #endregion

                #region #### 関連付け管理List ####
                //データ数だけ領域確保
                m_DicAssFile = new Dictionary<int, List<string>>();

                //事前処理
                //関連付けファイルの読込み
                if (!Commons.SSCommon.IsReadAssociationList(ref m_DicAssFile))
                {
                    Commons.SSCommon.WriteLog("Error::ListSettingAssociation::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::IsReadAssociationList = false");
                }

                //変数の初期化
                m_aryListMac.Clear();
                // Every entry's MAC is added here, including entries for unknown terminals, unlike
                // in ClearGridData.
                for (int i = 0; i < m_DicAssFile.Count; i++)
                {
                    List<string> sw3 = m_DicAssFile[i];
                    m_aryListMac.Add(sw3[1].ToUpper());
                }
                #endregion

                #region #### 端末検索List ####
                //端末検索List
                if (this.gdTerList.Rows.Count > 1)
                {
                    // Every search row starts with g_ImgOff before one row is chosen.
                    for (int iRow = 1; iRow < this.gdTerList.Rows.Count; iRow++)
                    {
                        C1.Win.C1FlexGrid.CellRange CellRng = this.gdTerList.GetCellRange(iRow, 0);
                        CellRng.Image = Commons.SSCommon.g_ImgOff;
                    }

                    strAssoko = string.Empty;

                    // The first search row whose status is StGridNotExec becomes current with
                    // g_ImgOn. Associated or failed rows stay off.
                    for (int iRow = 1; iRow < this.gdTerList.Rows.Count; iRow++)
                    {
                        strAssoko = SSCommon.TryParseString(this.gdTerList.GetData(iRow, COL_TER_ASSO));
                        {
                            if (strAssoko.Equals(Commons.SSConstLanguage.LanguageData.StGridNotExec))
                            {
                                this.gdTerList.Row = iRow;
                                C1.Win.C1FlexGrid.CellRange CellRng = this.gdTerList.GetCellRange(iRow, 0);
                                CellRng.Image = Commons.SSCommon.g_ImgOn;
                                break;
                            }
                        }
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                Commons.SSCommon.WriteLog("Exception::ListSettingAssociation::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::" + ex.ToString());
                throw;
            }
            finally
            {
                this.gdSettingList.EndUpdate();
                this.gdTerList.EndUpdate();
                this.gdAssociationList.EndUpdate();
            }
        }
        #endregion

        #region #### Thread ####

        /// <summary>
        /// Checker thread for the re-search step of ReAssociationExecThread; args[0] is the MAC to
        /// find. It empties gdTerList on the UI thread, then keeps scanning
        /// MainDataList.TerminalSearchRecieve until a reply of type 0101 from that MAC appears.
        /// That reply is written into a new last row through AddRowTerList and UpdateSearchTerList.
        /// NetworkCommon.m_TimeOut also ends the scan.
        /// </summary>
        private void CheckTerminalThread(object args)
        {
            try
            {
                string targetMac = (string)((object[])args)[0];
                string strReqMsgType = string.Empty;
                string strMAC = string.Empty;

                //端末検索List初期化
                this.Invoke(new CLTerList(this.ClearTerList));

                m_blnSearchRes = false;

                SupportTool.Transmissions.NetworkCommon networkCommon = new SupportTool.Transmissions.NetworkCommon();

                do
                {
                    // Entries are looked up by integer key from 0 to Count-1. Each value is a
                    // string array with the message type at [0] and the MAC at [1]. Sleep(1) per
                    // entry spaces out the polling.
                    for (int i = 0; i < ConfigFiles.MainDataList.TerminalSearchRecieve.Count; i++)
                    {
                        System.Threading.Thread.Sleep(1);

                        //受信データに存在するか確認する
                        if (ConfigFiles.MainDataList.TerminalSearchRecieve.ContainsKey(i))
                        {
                            string[] wtemp = (string[])ConfigFiles.MainDataList.TerminalSearchRecieve[i];
                            strReqMsgType = wtemp[0];
                            strMAC = wtemp[1].ToUpper();

                            if (targetMac.Equals(strMAC) && strReqMsgType.Equals("0101"))
                            {
                                //一覧詳細情報登録の前に行を増やす
                                Invoke(new ADDRowTerList(this.AddRowTerList));

                                //端末検索Listに表示
                                UpdateSearchTerList(wtemp);

                                m_blnSearchRes = true;
                                // 9999 ends both this loop and the caller's wait loop; the break
                                // leaves the inner scan.
                                Commons.SSCommon.g_TerminalCount = 9999;
                                break;
                            }
                        }
                    }
                } while (Commons.SSCommon.g_TerminalCount < 9999 && !SupportTool.Transmissions.NetworkCommon.m_TimeOut);
            }
            catch (Exception ex)
            {
                // On any error the search counts as failed, and 9999 is set so the waiting thread
                // stops spinning.
                Commons.SSCommon.WriteLog("Exception::ListSettingAssociation::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::" + ex.ToString());
                m_blnSearchRes = false;
                Commons.SSCommon.g_TerminalCount = 9999;
            }
        }

        /// <summary>
        /// 拡張機能 ネットワーク設定の読取処理
        /// （通信結果判定）
        /// </summary>
        private void CheckNetworkSetThread(object args)
        {
            // Checker thread for the network setting send. Parameters: [0] connection, [1] setting
            // row, [2] search row, [3] node number, [4] MAC, [5] address-set method, [6] the key
            // of the source address field.
            try
            {
                Commons.SSCommon.WriteLog("Debug::" + this.GetType().Name + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::Start");

                object[] tmpParm = (object[])args;
                SQLiteConnection sqlConn = (SQLiteConnection)tmpParm[0];
                int settingRow = (int)tmpParm[1];
                int terminalListRow = (int)tmpParm[2];
                string terminalNo = (string)tmpParm[3];
                string targetMac = (string)tmpParm[4];
                string strMethod = (string)tmpParm[5];
                string strIpKey = (string)tmpParm[6];

                //変数初期化
                string strReqMsgType = string.Empty;
                string strMAC = string.Empty;

                // Starts false for this attempt; only a matching reply, or an exception other than
                // an abort, sets it true.
                m_blnSearchRes = false;
                do
                {
                    for (int i = 0; i < ConfigFiles.MainDataList.TerminalSearchRecieve.Count; i++)
                    {
                        System.Threading.Thread.Sleep(1);

                        //受信データに存在するか確認する
                        if (ConfigFiles.MainDataList.TerminalSearchRecieve.ContainsKey(i))
                        {
                            string[] wtemp = (string[])ConfigFiles.MainDataList.TerminalSearchRecieve[i];
                            strReqMsgType = wtemp[0];
                            strMAC = wtemp[1].ToUpper();

                            Commons.SSCommon.WriteLog("System::ListSettingAssociation::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::TargetMac=[" + targetMac + "] Result Mac::[" + strMAC + "] ReqMsgType=[" + strReqMsgType + "]");
                            // A reply counts only when it is type 0116, comes from the target MAC,
                            // and has 00 at [2]. Fields [3], [4] and [5] are then read as the IP,
                            // subnet mask and gateway the device reports.
                            if (targetMac.Equals(strMAC) && strReqMsgType.Equals("0116") && "00".Equals(wtemp[2]))
                            {
                                string strIpAdd = wtemp[3];
                                string strSubIp = wtemp[4];
                                string strDefGateWay = wtemp[5];

                                m_blnSearchRes = true;
                                // The setting row is marked StGridComp with the reported IP, and
                                // so is the search row when there is one. The association row is
                                // then written as StGridRefrectComp on the UI thread.
                                UpdateSettingList(settingRow, Commons.SSConstLanguage.LanguageData.StGridComp, strIpAdd);
                                if (terminalListRow > 0)
                                {
                                    UpdateTerList(terminalListRow, Commons.SSConstLanguage.LanguageData.StGridComp);
                                }
                                //関連付け管理Listに情報を展開
                                this.Invoke(new updateAsso(this.UpdateAssociation), targetMac, Commons.SSConstLanguage.LanguageData.StGridRefrectComp, settingRow);

                                // The reported addresses are written back to the setting file
                                // under ipKey only for address-set method 1 or 3.
                                if (strMethod.Equals("1") || strMethod.Equals("3"))
                                {
                                    Commons.SSCommon.WriteSettingFileIP(sqlConn, terminalNo, strIpAdd, strSubIp, strDefGateWay, strIpKey);
                                }
                                Commons.SSCommon.g_TerminalCount = 9999;
                                break;
                            }
                        }
                    }
                } while (Commons.SSCommon.g_TerminalCount < 9999 && !SupportTool.Transmissions.NetworkCommon.m_TimeOut);

                // Without a match, all three lists show StGridFailure. The setting row keeps its
                // current IP, read from column 6 (COL_SETTING_IP).
                if (!m_blnSearchRes)
                {
                    string ipAddress = SSCommon.TryParseString(this.gdSettingList.GetData(settingRow, 6));
                    UpdateSettingList(settingRow, Commons.SSConstLanguage.LanguageData.StGridFailure, ipAddress);
                    if (terminalListRow > 0)
                    {
                        UpdateTerList(terminalListRow, Commons.SSConstLanguage.LanguageData.StGridFailure);
                    }
                    //関連付け管理Listに情報を展開
                    this.Invoke(new updateAsso(this.UpdateAssociation), targetMac, Commons.SSConstLanguage.LanguageData.StGridFailure, settingRow);
                }

                Commons.SSCommon.WriteLog("Debug::" + this.GetType().Name + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::End");
            }
            catch (Exception ex)
            {
                Commons.SSCommon.WriteLog("Exception::" + this.GetType().Name + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::" + ex.ToString());
                // An abort from the waiting thread leaves m_blnSearchRes unchanged. Any other
                // exception sets it true, which ends the caller's retry loop as if the send had
                // been confirmed.
                if (!(ex is System.Threading.ThreadAbortException))
                {
                    m_blnSearchRes = true;
                }
                Commons.SSCommon.g_TerminalCount = 9999;
            }
        }
        /// <summary>
        /// 関連付け　処理
        /// </summary>
        /// <param name="args">0:BackGroundMode,1:対象のsqliteコネクタ　,2：　設定ﾌｧｲﾙの行情報,3：　端末検索Listの行情報　,4：対象MacAddress</param>
        private void AssociationExecThread(object args)
        {
            // Worker for btnExec_Click, reading indices 1 to 4 of its argument. After resetting
            // the result flags it takes one of two paths. The other-network path records
            // credentials and the MAC without sending anything. The normal path sends a network
            // setting message up to three times and waits for CheckNetworkSetThread to confirm it.
            int settingRow = -1;
            int terminalListRow = -1;
            string macAddress = string.Empty;

            try
            {
                object[] tmpParm = (object[])args;
                SQLiteConnection sqlConn = (SQLiteConnection)tmpParm[1];
                settingRow = (int)tmpParm[2];
                terminalListRow = (int)tmpParm[3];
                macAddress = (string)tmpParm[4];

                //初期化
                m_MsgErrTransResultAssociation = false;
                m_MsgWarAssocDiffKind = false;
                m_MsgErrIxsoftAddressMismatch = false;
                m_MsgErrIxsoftSubnetMismatch = false;

                // The node number from the setting row keys TerminalBaseList for the rest of the
                // method.
                string terminalNo = SSCommon.TryParseString(this.gdSettingList.GetData(settingRow, COL_SETTING_NUM));

                // While the modal dialog is open, these controls keep the state they had when the
                // button was pressed. The credentials go only into the in-memory TerminalData, and
                // the memo fields are cleared. The lists are marked complete, the association is
                // saved as reflected, and the MAC is written to the setting file.
                if (this.rbTerMac.Checked && this.chkAnotherNet.Checked)
                {
                    m_blnSearchRes = true;
                    string strAdminID = this.txtAdminID.Text;
                    string strAdminPass = this.txtAdminPW.Text;

                    ConfigFiles.MainDataList.TerminalBaseList[terminalNo].TerminalData["BI_ADMIN_ID"] = strAdminID;
                    ConfigFiles.MainDataList.TerminalBaseList[terminalNo].TerminalData["BI_ADMIN_PASS"] = strAdminPass;

                    //memoを初期化する
                    ConfigFiles.MainDataList.TerminalBaseList[terminalNo].TerminalData["BI_COMMUNICATION_MEMO_A"] =
                        string.Empty;
                    ConfigFiles.MainDataList.TerminalBaseList[terminalNo].TerminalData["BI_COMMUNICATION_MEMO_B"] =
                        string.Empty;

                    // 設定ﾌｧｲﾙListを更新
                    string strIpAdd = SSCommon.TryParseString(this.gdSettingList.GetData(settingRow, 6));
                    UpdateSettingList(settingRow, Commons.SSConstLanguage.LanguageData.StGridComp, strIpAdd);

                    //端末検索Listを更新
                    if (terminalListRow > 0)
                    {
                        UpdateTerList(terminalListRow, Commons.SSConstLanguage.LanguageData.StGridComp);
                    }
                    //関連付け管理Listに情報を展開
                    this.Invoke(new updateAsso(this.UpdateAssociation), macAddress, Commons.SSConstLanguage.LanguageData.StGridRefrectComp, settingRow);

                    Commons.SSCommon.WriteSettingFileMac(
                            sqlConn,
                            terminalNo,
                            macAddress
                            );
                    // The finally block still runs after this return and ends the progress dialog.
                    return;
                }
                else
                {
                    //ネットワーク情報更新クラス
                    SupportTool.Transmissions.NetworkCommon networkCommon = new SupportTool.Transmissions.NetworkCommon();

                    SupportTool.ConfigFiles.TerminalDataList configurationData = null;

                    // configurationData is initialised, then filled from the database for this
                    // node. It becomes the payload passed to CreateNetworkSettingMsg.
                    SSCommon.SettingDataInit(ref configurationData);
                    SupportTool.Commons.SSCommon.IsDBDataMinimumRead(sqlConn, terminalNo, ref configurationData, "NE_ADDRESS_SET_METHOD", false, null);


                    string strIP = string.Empty;
                    string strSub = string.Empty;
                    string strDefGateway = string.Empty;
                    // Address fields come from the chosen search row. Without one they stay empty
                    // strings.
                    if (terminalListRow > 0)
                    {
                        strIP = SSCommon.TryParseString(this.gdTerList.GetData(terminalListRow, COL_TER_IPADD));
                        strSub = SSCommon.TryParseString(this.gdTerList.GetData(terminalListRow, COL_TER_SUBIPADD));
                        strDefGateway = SSCommon.TryParseString(this.gdTerList.GetData(terminalListRow, COL_TER_DEFGATEADD));
                    }
                    
                    //データ作成
                    byte[] byteMessage = networkCommon.CreateNetworkSettingMsg(
                            terminalNo,
                            macAddress,
                            strIP,
                            strSub,
                            strDefGateway,
                            Transmissions.TransConst.FirmwareVersion.VER2,
                            configurationData
                            );

                    TerminalBaseDataList terminalBaseData = ConfigFiles.MainDataList.TerminalBaseList[terminalNo];
                    // Sets the global g_TerminalNumber, which btnExec_Click restores afterwards.
                    SSCommon.g_TerminalNumber = SSCommon.TBDataListRead(terminalBaseData, "BI_NODE_NO");

                    System.Threading.Thread threadCheckTerminal = null;
                    //IPアドレスの取得方法
                    string strMethod = SSCommon.TBDataListRead(terminalBaseData, "NE_ADDRESS_SET_METHOD");
                    string ipKey = string.Empty;
                    string strIPver = SSCommon.TDataListRead(configurationData, "NE_IP_VERSION");
                    // NE_IP_VERSION 1 selects the IPv4 source key and 2 the IPv6 key. Any other
                    // value is logged and leaves ipKey empty.
                    if ("1" == strIPver) { ipKey = "NE_IPV4_SRC_ADDR"; }
                    else if ("2" == strIPver) { ipKey = "NE_IPV6_SRC_ADDR"; }
                    else
                    {
                        SSCommon.WriteLog("Error::ListSettingAssociation::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::strIPver = [" + strIPver + "]");
                    }
                    object[] parame = {
                    sqlConn,
                    settingRow,
                    terminalListRow,
                    terminalNo,
                    macAddress,
                    strMethod,
                    ipKey
                };

                    // Up to three attempts. A failed send ends them at once. The third attempt
                    // waits iBroadCastWaitTimeCount3 instead of iBroadCastWaitTime when the method
                    // is 1 or 3. For example, with no reply on the first two attempts and a reply
                    // on the third, m_blnSearchRes is true after the third and the loop exits.
                    for (int i = 0; i < 3; i++)
                    {
                        m_blnSearchRes = false;

                        //受信データを初期化
                        ConfigFiles.MainDataList.TerminalSearchRecieve.Clear();
                        // The received data and g_TerminalCount must be reset before the checker
                        // starts, because both the checker and the wait loop below stop at 9999.
                        Commons.SSCommon.g_TerminalCount = 0;

                        //設定実行用送信
                        if (!networkCommon.IsSendUDPBroadcastSearch(byteMessage, null))
                        {
                            break;
                        }
                        if (i == 2)
                        {
                            if (strMethod.Equals("1") || strMethod.Equals("3"))
                            {
                                networkCommon.ReceiveUDPBroadcastSearch(ConfigFiles.MainDataList.SupportData.iUDPPortNumber, ConfigFiles.MainDataList.SupportData.iBroadCastWaitTimeCount3);
                            }
                            else
                            {
                                networkCommon.ReceiveUDPBroadcastSearch(ConfigFiles.MainDataList.SupportData.iUDPPortNumber, ConfigFiles.MainDataList.SupportData.iBroadCastWaitTime);
                            }
                        }
                        else
                        {
                            networkCommon.ReceiveUDPBroadcastSearch(ConfigFiles.MainDataList.SupportData.iUDPPortNumber, ConfigFiles.MainDataList.SupportData.iBroadCastWaitTime);
                        }

                        //Threadで送信ﾁｪｯｸ
                        threadCheckTerminal = new System.Threading.Thread(new System.Threading.ParameterizedThreadStart(this.CheckNetworkSetThread));

                        // A background thread, so a checker that is still running does not keep
                        // the process alive.
                        threadCheckTerminal.IsBackground = true;
                        threadCheckTerminal.Start(parame);
                        do
                        {
                            System.Threading.Thread.Sleep(1);
                        } while (Commons.SSCommon.g_TerminalCount < 9999 && !SupportTool.Transmissions.NetworkCommon.m_TimeOut);

                        networkCommon.CloseUDPBroadcastSearch();
                        //ｽレッドを停止する
                        if (threadCheckTerminal != null)
                        {
                            // CheckNetworkSetThread sets 9999 only after it has updated the
                            // grids and written the setting file, so on a matching reply only its
                            // return is left for this 100 ms pause before Abort.
                            System.Threading.Thread.Sleep(100);

                            threadCheckTerminal.Abort();
                            threadCheckTerminal = null;
                        }

                        System.Threading.Thread.Sleep(50);

                        //設定完了の場合は再送信しない
                        if (m_blnSearchRes)
                        {
                            break;
                        }
                    }

                    // No confirmed reply after all attempts: the flag is set for btnExec_Click and
                    // the method returns. On this path the MAC is not written to the setting file.
                    if (!m_blnSearchRes)
                    {
                        m_MsgErrTransResultAssociation = true;
                        return; //timeout
                    }

                    //互換機種の場合、種別を更新する
                    if (0 < terminalListRow)
                    {
                        // UpdateSearchTerList keeps the raw kind string from the search reply as
                        // cell user data. If it is a key or value of Device.CompatibleDevice, the
                        // stored device type is replaced with its code from SSCommon.GetKeyNo.
                        string kind = SSCommon.TryParseString(this.gdTerList.GetUserData(terminalListRow, COL_TER_KIND));
                        if (Device.CompatibleDevice.ContainsKey(kind) || Device.CompatibleDevice.ContainsValue(kind))
                        {
                            ConfigFiles.MainDataList.TerminalBaseList[terminalNo].TerminalData["BI_DEVICE_TYPE"] = SSCommon.GetKeyNo(kind);
                        }
                    }
                }
                // Reached only through the network path after a confirmed reply, since the
                // other-network path returns earlier.
                Commons.SSCommon.WriteSettingFileMac(
                        sqlConn,
                        terminalNo,
                        macAddress
                        );
            }
            catch (NullReferenceException nullEx)
            {
                // Both catch blocks mark the rows failed and save a failed association entry. A
                // NullReferenceException is logged and reported as MsgErrAssocFail; any other
                // exception is reported as MsgErrTransResultAssociation without a log line.
                if (settingRow > 0)
                {
                    string ipAddress = SSCommon.TryParseString(this.gdSettingList.GetData(settingRow, 6));
                    UpdateSettingList(settingRow, Commons.SSConstLanguage.LanguageData.StGridFailure, ipAddress);
                }
                if (terminalListRow > 0)
                {
                    UpdateTerList(terminalListRow, Commons.SSConstLanguage.LanguageData.StGridFailure);
                }
                //関連付け管理Listに情報を展開
                this.Invoke(new updateAsso(this.UpdateAssociation), macAddress, Commons.SSConstLanguage.LanguageData.StGridFailure, settingRow);
                SSCommon.WriteLog("NullReferenceException::" + this.GetType().Name + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::" + nullEx.ToString());
                SSCommon.MessageWarning(Commons.MessageCommon.MsgErrAssocFail);
                return; //exception
            }
            catch (Exception)
            {
                if (settingRow > 0)
                {
                    string ipAddress = SSCommon.TryParseString(this.gdSettingList.GetData(settingRow, 6));
                    UpdateSettingList(settingRow, Commons.SSConstLanguage.LanguageData.StGridFailure, ipAddress);
                }
                if (terminalListRow > 0)
                {
                    UpdateTerList(terminalListRow, Commons.SSConstLanguage.LanguageData.StGridFailure);
                }
                //関連付け管理Listに情報を展開
                this.Invoke(new updateAsso(this.UpdateAssociation), macAddress, Commons.SSConstLanguage.LanguageData.StGridFailure, settingRow);
                SSCommon.MessageWarning(Commons.MessageCommon.MsgErrTransResultAssociation);
                return; //exception
            }
            finally
            {
                // Runs on every exit, including the early returns. The end of the worker is always
                // passed to SSCommon.ThreadDialogEnd on the UI thread, together with m_Thread.
                Commons.SSCommon.g_isProcessCancel = false;

                this.Invoke(new Commons.SSCommon.ThreadDialogEndDelegate(Commons.SSCommon.ThreadDialogEnd), m_Thread);
            }
        }

        #endregion

        #region #### 関連付け解除 ####
        /// <summary>
        /// 関連付け解除（settingﾌｧｲﾙ:Macｱﾄﾞﾚｽ空白ｾｯﾄ、関連付け管理ﾌｧｲﾙから削除）
        /// </summary>
        private void ReleaseAssociationThread(object parmRows)
        {
            // parmRows holds the connection at [0], then row numbers as strings from [1] on,
            // highest row first. For each row the worker clears the MAC in the setting file,
            // removes the grid row, resets matching setting and search rows to StGridNotExec, and
            // deletes the association file entry.
            try
            {
                // パラメータで受けた複数行
                int iRow = 0;
                object[] parmRowArr = (object[])parmRows;

                string strStationNo = string.Empty;
                string rowMac = string.Empty;

                SQLiteConnection tmpConn = (SQLiteConnection)parmRowArr[0];
                m_ReleaseAssociationThread = false;
                string strIp = string.Empty;
                // 選択されている行数分回す
                for (int i = 1; i < parmRowArr.Length; i++)
                {
                    // Reset at the start of each row and set at its end. After the loop it is true
                    // only if the last row completed; an exception part-way leaves it false.
                    m_ReleaseAssociationThread = false;
                    iRow = SSCommon.TryParseInt32(parmRowArr[i]);
                    // Node number and MAC are read before ClearAssList removes the row.
                    strStationNo = SSCommon.TryParseString(this.gdAssociationList.GetData(iRow, COL_RE_NUM));
                    rowMac = SSCommon.TryParseString(this.gdAssociationList.GetData(iRow, COL_RE_MAC)).ToUpper();

                    // An empty MAC is written to the setting file for the node before any list is
                    // touched.
                    Commons.SSCommon.WriteSettingFileMac(
                        tmpConn,
                        strStationNo,
                         string.Empty
                        );

                    // 関連付け管理Listを更新
                    this.Invoke(new CLAssList(ClearAssList), iRow);

                    // 設定ﾌｧｲﾙListを更新
                    for (int row = this.gdSettingList.Rows.Fixed; row < this.gdSettingList.Rows.Count; row++)
                    {
                        if (strStationNo.Equals(SSCommon.TryParseString(this.gdSettingList.GetData(row, COL_SETTING_NUM))))
                        {
                            strIp = SSCommon.TryParseString(this.gdSettingList.GetData(row, COL_SETTING_IP));
                            this.Invoke(new UPSettingList(this.UpdateSettingList), row, Commons.SSConstLanguage.LanguageData.StGridNotExec, strIp);
                        }
                    }

                    if (this.gdTerList.Rows.Count > this.gdTerList.Rows.Fixed)
                    {
                        //端末検索Listを更新
                        for (int row = this.gdTerList.Rows.Fixed; row < this.gdTerList.Rows.Count; row++)
                        {
                            if (rowMac.Equals(SSCommon.TryParseString(this.gdTerList.GetData(row, COL_TER_MAC)).ToUpper()))
                            {
                                this.Invoke(new UPTerList(UpdateTerList), row, Commons.SSConstLanguage.LanguageData.StGridNotExec);
                            }
                        }
                    }
                    // The association file entry is deleted after the lists are updated.
                    Commons.SSCommon.DeleteAssociationList(strStationNo);
                    m_ReleaseAssociationThread = true;
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
            finally
            {
                this.Invoke(new Commons.SSCommon.ThreadDialogEndDelegate(Commons.SSCommon.ThreadDialogEnd), m_Thread);
            }
        }
        #endregion

        #region #### 行数設定 ####
        /// <summary>
        /// 設定ﾌｧｲﾙListの情報更新
        /// </summary>
        /// <remarks>
        /// Delegateで使用するメソッド
        /// </remarks>
        private void UpdateSettingList(int row, string status, string strIPAddress)
        {
            // Writes the status and IP into a setting row. StGridComp or StGridFailure greys the
            // select cell; any other status paints it editable. Only the colour changes here, not
            // the row's AllowEditing.
            try
            {
                this.gdSettingList.SetData(row, COL_SETTING_ASSO, status);
                this.gdSettingList.SetData(row, COL_SETTING_IP, strIPAddress);

                C1.Win.C1FlexGrid.CellRange CellRng = this.gdSettingList.GetCellRange(row, 0);

                if (status.Equals(Commons.SSConstLanguage.LanguageData.StGridComp) ||
                    status.Equals(Commons.SSConstLanguage.LanguageData.StGridFailure))
                {   //「正常終了」か「異常終了」の場合
                    CellRng.StyleNew.BackColor = Commons.SSConst.m_ColorUnEditable;
                }
                else
                {   //それ以外
                    CellRng.StyleNew.BackColor = Commons.SSConst.m_ColorEditable;
                }
            }
            catch (Exception)
            {

                throw;
            }
        }
        /// <summary>
        /// 端末検索Listの情報更新
        /// </summary>
        /// <remarks>
        /// Delegateで使用するメソッド
        /// </remarks>
        private void UpdateTerList(int row, string status)
        {
            // Writes the status to column 8 (COL_TER_ASSO) and ignores row 0 or below. A final
            // status locks the row. Any other status locks it only in MAC mode and otherwise
            // reopens it.
            try
            {
                if (row > 0)
                {
                    this.gdTerList.SetData(row, 8, status);

                    C1.Win.C1FlexGrid.CellRange CellRng = this.gdTerList.GetCellRange(row, 0);

                    if (status.Equals(Commons.SSConstLanguage.LanguageData.StGridComp) ||
                        status.Equals(Commons.SSConstLanguage.LanguageData.StGridFailure))
                    {   //「正常終了」か「異常終了」の場合
                        this.gdTerList.Rows[row].AllowEditing = false;
                        CellRng.StyleNew.BackColor = Commons.SSConst.m_ColorUnEditable;
                    }
                    else if (this.rbTerMac.Checked)
                    {
                        this.gdTerList.Rows[row].AllowEditing = false;
                        CellRng.StyleNew.BackColor = Commons.SSConst.m_ColorUnEditable;
                    }
                    else
                    {
                        this.gdTerList.Rows[row].AllowEditing = true;
                        CellRng.StyleNew.BackColor = Commons.SSConst.m_ColorEditable;
                    }
                }
            }
            catch (Exception)
            {

                throw;
            }
        }
        /// <summary>
        /// 関連付け管理Listの情報更新
        /// </summary>
        /// <remarks>
        /// Delegateで使用するメソッド
        /// </remarks>
        private void UpdateAssociation(string strTerListMac, string status, int iSettingRow)
        {
            // Adds or updates the association row for a MAC, copying the node number, name,
            // location, kind, IP and subnet from the given setting row. The pair is then saved to
            // the association file, with flag 1 for StGridRefrectComp and 0 for any other status.
            try
            {
                // -1 means no setting row was found. The call is logged and nothing is written.
                if (iSettingRow == -1)
                {
                    SSCommon.WriteLog("Error::ListSettingAssociation::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::iSettingRow=[" + iSettingRow + "]");
                    return;
                }
                bool blnRqy = false;
                string strData;
                int iStationNoRow = 0;
                // Rows are matched on the MAC column in upper case. Without a match a row is
                // appended, and its index is the old Rows.Count. For example, with the header and
                // two data rows, Rows.Count is 3, so the new row is row 3.
                for (int iRow = this.gdAssociationList.Rows.Fixed; iRow < this.gdAssociationList.Rows.Count; iRow++)
                {
                    strData = SSCommon.TryParseString(this.gdAssociationList.GetData(iRow, COL_RE_MAC));
                    if (strData.Equals(strTerListMac.ToUpper()))
                    {   //関連付け管理リストの行数を取得
                        iStationNoRow = iRow;
                        blnRqy = true;
                        break;
                    }
                }
                if (!blnRqy)
                {
                    iStationNoRow = this.gdAssociationList.Rows.Count;
                    this.gdAssociationList.Rows.Add();
                }
                //選択チェックを外す
                this.gdAssociationList.SetCellCheck(iStationNoRow, 0, C1.Win.C1FlexGrid.CheckEnum.Unchecked);
                // 識別
                string strStationNo = SSCommon.TryParseString(this.gdSettingList.GetData(iSettingRow, COL_SETTING_NUM));
                this.gdAssociationList.SetData(iStationNoRow, COL_RE_NUM, strStationNo);
                //一般名称
                this.gdAssociationList.SetData(iStationNoRow, COL_RE_NAME, this.gdSettingList.GetData(iSettingRow, COL_SETTING_NAME));
                //場所
                this.gdAssociationList.SetData(iStationNoRow, COL_RE_LOCATION, this.gdSettingList.GetData(iSettingRow, COL_SETTING_LOCATION));  //場所
                //種別
                this.gdAssociationList.SetData(iStationNoRow, COL_RE_KIND, this.gdSettingList.GetData(iSettingRow, COL_SETTING_KIND)); // 種別
                //IPｱﾄﾞﾚｽ
                this.gdAssociationList.SetData(iStationNoRow, COL_RE_IP, this.gdSettingList.GetData(iSettingRow, COL_SETTING_IP));
                //ｻﾌﾞﾈｯﾄﾏｽｸ
                this.gdAssociationList.SetData(iStationNoRow, COL_RE_SUBNET, this.gdSettingList.GetData(iSettingRow, COL_SETTING_SUBNET));
                //macAddress
                this.gdAssociationList.SetData(iStationNoRow, COL_RE_MAC, strTerListMac.ToUpper());  //MAC address
                //状態
                this.gdAssociationList.SetData(iStationNoRow, COL_RE_ASSO, status);
                //関連付け管理Listのセルへﾌｫｰｶｽを移動
                C1.Win.C1FlexGrid.CellRange CellRng = this.gdAssociationList.GetCellRange(iStationNoRow, COL_RE_ASSO);
                this.gdAssociationList.Select(CellRng, true);
                //関連付け管理ﾌｧｲﾙに情報を保存
                if (status.Equals(Commons.SSConstLanguage.LanguageData.StGridRefrectComp))
                {
                    // Flag 1 is stored only for StGridRefrectComp; ClearGridData reads that flag
                    // back to show the reflected status.
                    SSCommon.WriteAssociationList(strStationNo, strTerListMac, "1");
                }
                else
                {
                    SSCommon.WriteAssociationList(strStationNo, strTerListMac, "0");
                }
            }
            catch (Exception ex)
            {
                Commons.SSCommon.WriteLog("Exception::ListSettingAssociation::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::" + ex.ToString());
                throw;
            }
        }
        #endregion

        #region #### 以下、再処理機能ための機能 ####
        private void ReAssociationExecThread(object args)
        {
            // Worker for btnReExec_Click. For each checked association row it finds the setting
            // row by node number and the search row by MAC, re-runs the kind and IX-SOFT checks,
            // and searches for the device through CheckTerminalThread. A reply leads to the
            // setting send, with up to three attempts under the lock. A kind mismatch in the
            // existing list, an IX-SOFT mismatch or a failed setting send returns and leaves later
            // rows untouched. A kind change found by the new search, or a failed search, only
            // marks that row.
            Transmissions.NetworkCommon networkCommon = null;
            int settingRow = -1;
            int terminalListRow = -1;
            string macAddress = string.Empty;

            try
            {
                networkCommon = new Transmissions.NetworkCommon();
                SQLiteConnection sqlConn = (SQLiteConnection)((object[])args)[1];

                int row = 0;
                string strTerListAddress = string.Empty;
                string strTerListSubAddress = string.Empty;
                string strTerListKind = string.Empty;
                string strAssAddress = string.Empty;
                string strAssSubAddress = string.Empty;
                string strIp = string.Empty;
                int i = 0;
                string strLani = string.Empty;
                ConfigFiles.TerminalDataList configurationData = null;
                string strMethod = string.Empty;
                string ipKey = string.Empty;
                //変数を初期化
                m_MsgErrTransResultAssociation = false;
                m_MsgErrIxsoftAddressMismatch = false;
                m_MsgErrIxsoftSubnetMismatch = false;
                m_MsgErrAssocFail = false;
                string type = string.Empty;
                string terNo = string.Empty;
                //端末検索ｽﾚｯﾄﾞのﾊﾟﾗﾒｰﾀ
                object[] parame = { false };

                //対象行数ループ
                for (int iSW = this.gdAssociationList.Rows.Fixed; iSW < this.gdAssociationList.Rows.Count; iSW++)
                {
                    if (this.gdAssociationList.GetCellCheck(iSW, 0) == C1.Win.C1FlexGrid.CheckEnum.Checked)
                    {
                        //管理ﾌｧｲﾙから該当情報を取得
                        strLani = SSCommon.TryParseString(this.gdAssociationList.GetData(iSW, COL_RE_NUM));
                        type = SSCommon.GetKeyName(SSCommon.TryParseString(this.gdAssociationList.GetData(iSW, COL_RE_KIND)));
                        strAssAddress = SSCommon.TryParseString(this.gdAssociationList.GetData(iSW, COL_RE_IP));
                        strAssSubAddress = SSCommon.TryParseString(this.gdAssociationList.GetData(iSW, COL_RE_SUBNET));
                        macAddress = SSCommon.TryParseString(this.gdAssociationList.GetData(iSW, COL_RE_MAC)).ToUpper();
                        // parame is the one-element argument for CheckTerminalThread, reused for
                        // each row with that row's MAC.
                        parame[0] = macAddress;
                        //設定ﾌｧｲﾙから該当情報を探す
                        settingRow = -1;
                        for (row = 1; row < this.gdSettingList.Rows.Count; row++)
                        {
                            if (strLani.Equals(SSCommon.TryParseString(this.gdSettingList.GetData(row, COL_SETTING_NUM))))
                            {
                                strIp = SSCommon.TryParseString(this.gdSettingList.GetData(row, COL_SETTING_IP));
                                settingRow = row;
                                break;
                            }
                        }

                        terminalListRow = -1;
                        //端末検索Listに該当情報が存在する
                        if (this.gdTerList.Rows.Count > 1)
                        {
                            for (row = 1; row < this.gdTerList.Rows.Count; row++)
                            {
                                terNo = SSCommon.TryParseString(this.gdTerList.GetData(row, COL_TER_MAC)).ToUpper();
                                if (macAddress.Equals(terNo))
                                {
                                    strTerListKind = SSCommon.GetKeyName(SSCommon.TryParseString(this.gdTerList.GetData(row, COL_TER_KIND)));
                                    strTerListAddress = SSCommon.TryParseString(this.gdTerList.GetData(row, COL_TER_IPADD));
                                    strTerListSubAddress = SSCommon.TryParseString(this.gdTerList.GetData(row, COL_TER_SUBIPADD));
                                    // A kind mismatch against the existing search list warns and
                                    // returns, ending the whole retry.
                                    if (!type.Equals(strTerListKind))
                                    {
                                        SSCommon.MessageWarning(Commons.MessageCommon.MsgWarAssocDiffKind);
                                        return;
                                    }

                                    // The same IX-SOFT comparisons as btnExec_Click. Here a
                                    // mismatch also marks the association row failed and sets the
                                    // matching flag.
                                    if (type.Equals("IX-SOFT"))
                                    {
                                        if (MainDataList.SystemData.Transmission.Equals("IPv4"))
                                        {
                                            if (!strAssAddress.Equals(strTerListAddress))
                                            {
                                                Invoke(new updateAsso(UpdateAssociation), macAddress, Commons.SSConstLanguage.LanguageData.StGridFailure, settingRow);
                                                m_MsgErrIxsoftAddressMismatch = true;
                                                return;
                                            }

                                            if (!strAssSubAddress.Equals(strTerListSubAddress))
                                            {
                                                Invoke(new updateAsso(UpdateAssociation), macAddress, Commons.SSConstLanguage.LanguageData.StGridFailure, settingRow);
                                                m_MsgErrIxsoftSubnetMismatch = true;
                                                return;
                                            }
                                        }
                                        else
                                        {
                                            strAssAddress = Commons.SSCommon.ChangeV6AllZero(Commons.SSCommon.ChangeStringv6(strAssAddress)).ToLower();
                                            strTerListAddress = Commons.SSCommon.ChangeV6AllZero(Commons.SSCommon.ChangeStringv6(strTerListAddress)).ToLower();
                                            if (!strAssAddress.Equals(strTerListAddress))
                                            {
                                                Invoke(new updateAsso(UpdateAssociation), macAddress, Commons.SSConstLanguage.LanguageData.StGridFailure, settingRow);
                                                m_MsgErrIxsoftAddressMismatch = true;
                                                return;
                                            }
                                        }
                                    }
                                    terminalListRow = row;
                                    break;
                                }
                            }
                        }

                        // CheckTerminalThread empties gdTerList and adds back only the row for
                        // this MAC. That is why terminalListRow is looked up again after the
                        // search.
                        byte[] sendMessage = networkCommon.CreateTermSearchMsg();

                        if (networkCommon.IsSendUDPBroadcastSearch(sendMessage, null))
                        {
                            //端末検索の受信用電文保持領域初期化
                            ConfigFiles.MainDataList.TerminalSearchRecieve.Clear();

                            //受診待ち終了フラグ初期化
                            Commons.SSCommon.g_TerminalCount = 0;

                            networkCommon.ReceiveUDPBroadcastSearch(ConfigFiles.MainDataList.SupportData.iUDPPortNumber, ConfigFiles.MainDataList.SupportData.iBroadCastWaitTime);

                            //Threadで送信ﾁｪｯｸ
                            System.Threading.Thread threadCheckTerminal = new System.Threading.Thread(new System.Threading.ParameterizedThreadStart(CheckTerminalThread));
                            threadCheckTerminal.IsBackground = true;
                            threadCheckTerminal.Start(parame);

                            do
                            {
                                System.Threading.Thread.Sleep(1);
                            } while (Commons.SSCommon.g_TerminalCount < 9999 && !SupportTool.Transmissions.NetworkCommon.m_TimeOut);

                            networkCommon.CloseUDPBroadcastSearch();
                            //ｽレッドを停止する
                            if (threadCheckTerminal != null)
                            {
                                threadCheckTerminal.Abort();
                                threadCheckTerminal = null;
                            }

                            System.Threading.Thread.Sleep(50);

                            terminalListRow = -1;
                            //端末検索Listに該当情報が存在する
                            if (this.gdTerList.Rows.Count > 1)
                            {
                                // The loop does not break, so the last row with this MAC wins.
                                for (row = 1; row < this.gdTerList.Rows.Count; row++)
                                {
                                    terNo = SSCommon.TryParseString(this.gdTerList.GetData(row, COL_TER_MAC)).ToUpper();
                                    if (macAddress.Equals(terNo))
                                    {
                                        terminalListRow = row;
                                    }
                                }

                                if (terminalListRow > 0)
                                {
                                    //機器識別コードの変更確認
                                    strTerListKind = SSCommon.GetKeyName(SSCommon.TryParseString(this.gdTerList.GetData(terminalListRow, COL_TER_KIND)));
                                    // The device now reports a different kind key. The row is
                                    // marked StGridImpossible, the warning flag is set, and
                                    // processing moves to the next checked row.
                                    if (!type.Equals(strTerListKind))
                                    {
                                        Invoke(new updateAsso(UpdateAssociation), macAddress, Commons.SSConstLanguage.LanguageData.StGridImpossible, settingRow);
                                        // ワーニング処理フラグON
                                        m_MsgWarAssocDiffKind = true;
                                        // 次行の処理へ
                                        continue;
                                    }
                                }
                            }

                            // No reply to the search: the association row shows
                            // StCommunicationFailure and m_MsgErrAssocFail is set, and processing
                            // goes on with the next row.
                            if (!m_blnSearchRes)
                            {
                                if (settingRow > 0)
                                {
                                    UpdateSettingList(settingRow, Commons.SSConstLanguage.LanguageData.StGridFailure, strIp);
                                }
                                if (terminalListRow > 0)
                                {
                                    UpdateTerList(terminalListRow, Commons.SSConstLanguage.LanguageData.StGridFailure);
                                }
                                SSCommon.WriteLog("Error::ListSettingAssociation::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::" + Commons.MessageCommon.MsgErrAssocFail);
                                //関連付け管理Listに情報を展開
                                this.Invoke(new updateAsso(this.UpdateAssociation), macAddress, Commons.SSConstLanguage.LanguageData.StCommunicationFailure, settingRow);
                                m_MsgErrAssocFail = true;
                            }
                            else
                            {
                                // The message is built as in AssociationExecThread, but the
                                // addresses come from the freshly found search row.
                                SSCommon.SettingDataInit(ref configurationData);
                                Commons.SSCommon.IsDBDataMinimumRead(
                                        sqlConn,
                                        strLani,
                                        ref configurationData,
                                        "NE_ADDRESS_SET_METHOD", false, null);

                                TerminalBaseDataList terminalBaseData = ConfigFiles.MainDataList.TerminalBaseList[strLani];
                                string strTerListIp = string.Empty;
                                string strTerListSub = string.Empty;
                                string strTerListDef = string.Empty;
                                if (terminalListRow > 0)
                                {
                                    strTerListIp = SSCommon.TryParseString(this.gdTerList.GetData(terminalListRow, COL_TER_IPADD));
                                    strTerListSub = SSCommon.TryParseString(this.gdTerList.GetData(terminalListRow, COL_TER_SUBIPADD));
                                    strTerListDef = SSCommon.TryParseString(this.gdTerList.GetData(terminalListRow, COL_TER_DEFGATEADD));                                
                                }

                                //データ作成
                                sendMessage = networkCommon.CreateNetworkSettingMsg(
                                        strLani,           //端末番号
                                        macAddress,         //MACアドレス
                                        strTerListIp,       //IPアドレス
                                        strTerListSub,      //サブネットマスク
                                        strTerListDef,      //デフォルトゲートウェイ
                                        Transmissions.TransConst.FirmwareVersion.VER2,
                                        configurationData   //再展開データ
                                        );

                                // g_TerminalNumber is set to this node before sending;
                                // btnReExec_Click restores it.
                                SSCommon.g_TerminalNumber = strLani;

                                //現在のIPアドレスの取得方法
                                strMethod = SSCommon.TBDataListRead(terminalBaseData, "NE_ADDRESS_SET_METHOD");
                                string strIPver = SSCommon.TDataListRead(configurationData, "NE_IP_VERSION");
                                if ("1" == strIPver) { ipKey = "NE_IPV4_SRC_ADDR"; }
                                else if ("2" == strIPver) { ipKey = "NE_IPV6_SRC_ADDR"; }
                                else
                                {
                                    SSCommon.WriteLog("Error::ListSettingAssociation::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::strIPver = [" + strIPver + "]");
                                }
                                object[] parame1 = {
                            sqlConn,
                            settingRow,
                            terminalListRow,
                            strLani,
                            macAddress ,
                            strMethod,
                            ipKey

                        };                                

                                // The field is static, so this send-and-wait sequence is
                                // serialised across all instances of the screen. The retry rules
                                // are those of AssociationExecThread.
                                lock (m_lockUDBObject)
                                {
                                    for (i = 0; i < 3; i++)
                                    {
                                        m_blnSearchRes = false;

                                        //受信データを初期化
                                        ConfigFiles.MainDataList.TerminalSearchRecieve.Clear();

                                        //受診待ち終了フラグ初期化
                                        Commons.SSCommon.g_TerminalCount = 0;

                                        if (!networkCommon.IsSendUDPBroadcastSearch(sendMessage, null))
                                        {
                                            break;
                                        }
                                        if (i == 2)
                                        {
                                            if (strMethod.Equals("1") || strMethod.Equals("3"))
                                            {
                                                networkCommon.ReceiveUDPBroadcastSearch(ConfigFiles.MainDataList.SupportData.iUDPPortNumber, ConfigFiles.MainDataList.SupportData.iBroadCastWaitTimeCount3);
                                            }
                                            else
                                            {
                                                networkCommon.ReceiveUDPBroadcastSearch(ConfigFiles.MainDataList.SupportData.iUDPPortNumber, ConfigFiles.MainDataList.SupportData.iBroadCastWaitTime);
                                            }
                                        }
                                        else
                                        {
                                            networkCommon.ReceiveUDPBroadcastSearch(ConfigFiles.MainDataList.SupportData.iUDPPortNumber, ConfigFiles.MainDataList.SupportData.iBroadCastWaitTime);
                                        }

                                        //Threadで送信ﾁｪｯｸ
                                        System.Threading.Thread threadCheckTerminal2 = new System.Threading.Thread(new System.Threading.ParameterizedThreadStart(CheckNetworkSetThread));

                                        threadCheckTerminal2.IsBackground = true;
                                        threadCheckTerminal2.Start(parame1);


                                        do
                                        {
                                            System.Threading.Thread.Sleep(1);
                                        } while (Commons.SSCommon.g_TerminalCount < 9999 && !SupportTool.Transmissions.NetworkCommon.m_TimeOut);

                                        networkCommon.CloseUDPBroadcastSearch();

                                        //ｽレッドを停止する
                                        if (threadCheckTerminal2 != null)
                                        {
                                            System.Threading.Thread.Sleep(100);

                                            threadCheckTerminal2.Abort();
                                            threadCheckTerminal2 = null;
                                        }

                                        System.Threading.Thread.Sleep(50);

                                        //設定完了の場合は再送信しない
                                        if (m_blnSearchRes)
                                        {
                                            break;
                                        }
                                    }
                                    // The setting send was not confirmed: the row is marked failed
                                    // and the method returns, so later checked rows are not
                                    // processed.
                                    if (!m_blnSearchRes)
                                    { 
                                        //該当行の更新
                                        if (settingRow > 0)
                                        {
                                            UpdateSettingList(settingRow, Commons.SSConstLanguage.LanguageData.StGridFailure, strTerListIp);
                                        }
                                        if (terminalListRow > 0)
                                        {
                                            UpdateTerList(terminalListRow, Commons.SSConstLanguage.LanguageData.StGridFailure);
                                        }
                                        //関連付け管理Listに情報を展開
                                        this.Invoke(new updateAsso(this.UpdateAssociation), macAddress, Commons.SSConstLanguage.LanguageData.StGridFailure, settingRow);
                                        m_MsgErrTransResultAssociation = true;
                                        return;
                                    }

                                    //互換機種の場合、種別を更新する
                                    if (0 < terminalListRow)
                                    {
                                        string kind = SSCommon.TryParseString(this.gdTerList.GetUserData(terminalListRow, COL_TER_KIND));
                                        if (Device.CompatibleDevice.ContainsKey(kind) || Device.CompatibleDevice.ContainsValue(kind))
                                        {
                                            ConfigFiles.MainDataList.TerminalBaseList[strLani].TerminalData["BI_DEVICE_TYPE"] = SSCommon.GetKeyNo(kind);
                                        }
                                    }

                                    Commons.SSCommon.WriteSettingFileMac(
                                            sqlConn,
                                            strLani,
                                            macAddress
                                            );
                                }
                            }//else
                        }
                        else
                        {
                            // The search broadcast could not be sent. The row is marked failed and
                            // the loop continues.
                            if (settingRow > 0)
                            {
                                UpdateSettingList(settingRow, Commons.SSConstLanguage.LanguageData.StGridFailure, strIp);
                            }
                            if (terminalListRow > 0)
                            {
                                UpdateTerList(terminalListRow, Commons.SSConstLanguage.LanguageData.StGridFailure);
                            }
                            //関連付け管理Listに情報を展開
                            this.Invoke(new updateAsso(this.UpdateAssociation), macAddress, Commons.SSConstLanguage.LanguageData.StGridFailure, settingRow);
                            m_MsgErrAssocFail = true;
                        }
                    }
                }
            }
            catch (NullReferenceException nullEx)
            {
                // Same failure marking as in AssociationExecThread, using whichever row indices
                // were current when the exception occurred.
                SSCommon.WriteLog("NullReferenceException::ListSettingAssociation" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::" + nullEx.ToString());
                if (settingRow > 0)
                {
                    string ipAddress = SSCommon.TryParseString(this.gdSettingList.GetData(settingRow, 6));
                    UpdateSettingList(settingRow, Commons.SSConstLanguage.LanguageData.StGridFailure, ipAddress);
                }
                if (terminalListRow > 0)
                {
                    UpdateTerList(terminalListRow, Commons.SSConstLanguage.LanguageData.StGridFailure);
                }
                //関連付け管理Listに情報を展開
                this.Invoke(new updateAsso(this.UpdateAssociation), macAddress, Commons.SSConstLanguage.LanguageData.StGridFailure, settingRow);
                SSCommon.MessageWarning(Commons.MessageCommon.MsgErrAssocFail);
            }
            catch (Exception ex)
            {
                SSCommon.WriteLog("Exception::ListSettingAssociation" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::" + ex.ToString());
                if (settingRow > 0)
                {
                    string ipAddress = SSCommon.TryParseString(this.gdSettingList.GetData(settingRow, 6));
                    UpdateSettingList(settingRow, Commons.SSConstLanguage.LanguageData.StGridFailure, ipAddress);
                }
                if (terminalListRow > 0)
                {
                    UpdateTerList(terminalListRow, Commons.SSConstLanguage.LanguageData.StGridFailure);
                }
                //関連付け管理Listに情報を展開
                this.Invoke(new updateAsso(this.UpdateAssociation), macAddress, Commons.SSConstLanguage.LanguageData.StGridFailure, settingRow);
                SSCommon.MessageWarning(Commons.MessageCommon.MsgErrTransResultAssociation);
            }
            finally
            {
                Commons.SSCommon.g_isProcessCancel = false;

                this.Invoke(new Commons.SSCommon.ThreadDialogEndDelegate(Commons.SSCommon.ThreadDialogEnd), m_Thread);

                // Runs on every exit, so the UDP receiver is also closed when an exception
                // occurred between starting and closing a receive.
                if (networkCommon != null)
                {
                    networkCommon.CloseUDPBroadcastSearch();
                }
            }
        }
        #endregion

        #region #### 端末検索情報描画関数 ####

        /// <summary>
        /// 端末検索List描画/更新用関数
        /// </summary>
        /// <param name="tstrMsg">表示項目</param>
        private void UpdateSearchTerList(string[] tstrMsg)
        {
            // Fills the last row of gdTerList from a 0101 reply, so the caller must add that row
            // first; other message types are ignored. Fields used are [1] MAC, [3] IP, [4] subnet,
            // [5] kind, [7] host name, [8] gateway, [9] name, [10] location and [11] firmware
            // version. NUL characters are stripped from the text fields.
            try
            {
                if (!tstrMsg[0].Equals("0101"))
                {
                    return;
                }

                //表示用配列作成
                string strReqMacAdd = tstrMsg[1].ToUpper(); //ﾘｸｴｽﾄ ﾒｯｾｰｼﾞ：MACｱﾄﾞﾚｽ

                string strNe_IpADDR = tstrMsg[3];           //ﾘｸｴｽﾄ ﾒｯｾｰｼﾞ：IPｱﾄﾞﾚｽ
                string strNe_subnet = tstrMsg[4];           //ﾘｸｴｽﾄ ﾒｯｾｰｼﾞ：ｻﾌﾞﾈｯﾄﾏｽｸ
                string strKind = tstrMsg[5].Replace("\0", "");               //ﾘｸｴｽﾄ ﾒｯｾｰｼﾞ：機器識別コード
                string strNe_HostName = tstrMsg[7].Replace("\0", "");        //ﾘｸｴｽﾄ ﾒｯｾｰｼﾞ：ﾎｽﾄ名
                string strDefaultGateWayAdd = tstrMsg[8];   //ﾘｸｴｽﾄ ﾒｯｾｰｼﾞ：デフォルトゲートウェイ
                string strDefName = tstrMsg[9].Replace("\0", "");            //ﾘｸｴｽﾄ ﾒｯｾｰｼﾞ：一般名称
                string strLocation = tstrMsg[10].Replace("\0", "");          //ﾘｸｴｽﾄ ﾒｯｾｰｼﾞ：場所
                string strFirmVersion = tstrMsg[11].Replace("\0", "");    //ﾘｸｴｽﾄ ﾒｯｾｰｼﾞ：FWバージョン

                // The row index is Rows.Count - 1, the row that AddRowTerList just appended.
                int iRow = this.gdTerList.Rows.Count - 1;

                this.gdTerList.SetData(iRow, COL_TER_NUM, strDefName); //識別:
                this.gdTerList.SetData(iRow, COL_TER_NAME, strNe_HostName); //一般名称:

                this.gdTerList.SetData(iRow, COL_TER_LOCATION, strLocation); //場所
                // The kind cell is set only when SSCommon.GetKeyNo finds a code for the raw kind.
                // The raw string is kept as user data for the compatible-device check in the
                // association workers.
                string strKindNo = SSCommon.GetKeyNo(strKind);
                if (!string.IsNullOrEmpty(strKindNo))
                {
                    this.gdTerList.SetData(iRow, COL_TER_KIND, Device.GetCompatibleTypeName(strKindNo));  //識別名称
                    this.gdTerList.SetUserData(iRow, COL_TER_KIND, strKind);  //識別名称
                }
                this.gdTerList.SetData(iRow, COL_TER_MAC, strReqMacAdd);  //MAC address
                this.gdTerList.SetCellImage(iRow, COL_TER_SELECT, Commons.SSCommon.g_ImgOff);

                this.gdTerList.SetData(iRow, COL_TER_IPADD, strNe_IpADDR);   //IPｱﾄﾞﾚｽ
                this.gdTerList.SetData(iRow, COL_TER_SUBIPADD, strNe_subnet);  //ｻﾌﾞﾈｯﾄﾏｽｸ
                this.gdTerList.SetData(iRow, COL_TER_DEFGATEADD, strDefaultGateWayAdd);   //ﾃﾞﾌｫﾙﾄｹﾞｰﾄｳｪｲ
                this.gdTerList.SetData(iRow, COL_TER_FIRMWAREVERSION, strFirmVersion);   //FW版数

                C1.Win.C1FlexGrid.CellRange CellRng = this.gdTerList.GetCellRange(iRow, 0);
                // For a MAC already in m_aryListMac, the status comes from the association row
                // with the same MAC. StGridFailure shows as failure and StGridRefrectComp as
                // StGridComp, both locked. Anything else, including no matching row, shows
                // StGridNotExec and stays editable. The select cell is greyed in all three cases.
                if (SSCommon.IsAssociationData(strReqMacAdd, m_aryListMac))
                {
                    string strAssoData = string.Empty;
                    for (int iRow2 = 1; iRow2 < this.gdAssociationList.Rows.Count; iRow2++)
                    {
                        string strMAC = SSCommon.TryParseString(this.gdAssociationList.GetData(iRow2, 7)).ToUpper();
                        if (strReqMacAdd.Equals(strMAC))
                        {
                            strAssoData = SSCommon.TryParseString(this.gdAssociationList.GetData(iRow2, 8));
                            break;
                        }
                    }

                    CellRng.StyleNew.BackColor = Commons.SSConst.m_ColorUnEditable;
                    if (strAssoData.Equals(Commons.SSConstLanguage.LanguageData.StGridFailure))
                    {
                        this.gdTerList.Rows[iRow].AllowEditing = false;
                        this.gdTerList.SetData(iRow, 8, strAssoData);
                    }
                    else if (strAssoData.Equals(Commons.SSConstLanguage.LanguageData.StGridRefrectComp))
                    {
                        this.gdTerList.Rows[iRow].AllowEditing = false;
                        this.gdTerList.SetData(iRow, 8, Commons.SSConstLanguage.LanguageData.StGridComp);
                    }
                    else
                    {
                        this.gdTerList.Rows[iRow].AllowEditing = true;
                        this.gdTerList.SetData(iRow, 8, Commons.SSConstLanguage.LanguageData.StGridNotExec);
                    }
                }
                else
                {
                    CellRng.StyleNew.BackColor = Commons.SSConst.m_ColorEditable;
                    this.gdTerList.Rows[iRow].AllowEditing = true;
                    this.gdTerList.SetData(iRow, 8, Commons.SSConstLanguage.LanguageData.StGridNotExec);
                }

                // Mac直接入力の場合で関連付け完了以外は編集不可(ｸﾞﾚｰ)とする
                if (this.rbTerMac.Checked && !SSCommon.TryParseString(gdTerList.GetData(iRow, 8)).Equals(Commons.SSConstLanguage.LanguageData.StGridComp))
                {
                    // In MAC mode, every row that is not StGridComp is locked and greyed, matching
                    // rbTerMac_CheckedChanged.
                    this.gdTerList.Rows[iRow].AllowEditing = false;
                    CellRng.StyleNew.BackColor = Commons.SSConst.m_ColorUnEditable;
                }
            }
            catch (Exception ex)
            {
                Commons.SSCommon.WriteLog("Exception::ListSettingAssociation::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::" + ex.ToString());
                throw;
            }
        }
        /// <summary>
        /// 端末検索List
        /// </summary>
        /// <remarks>
        /// Delegateで使用するメソッド
        /// </remarks>
        private void AddRowTerList()
        {
            // Called through Invoke from CheckTerminalThread just before UpdateSearchTerList fills
            // the new row.
            try
            {
                this.gdTerList.Rows.Add();
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// 端末検索Listの行数を初期化
        /// </summary>
        /// <remarks>
        /// Delegateで使用するメソッド
        /// </remarks>
        private void ClearTerList()
        {
            try
            {
                this.gdTerList.BeginUpdate();
                // 端末検索Listの行数を初期化
                if (this.gdTerList.Rows.Count >= 1)
                {
                    // Rows are removed from the bottom up, down to row 1, so the header row 0
                    // stays.
                    for (int iRow = this.gdTerList.Rows.Count - 1; iRow >= 1; iRow--)
                    {
                        this.gdTerList.RemoveItem(iRow);
                    }
                }
            }
            catch
            {
                throw;
            }
            finally
            {
                this.gdTerList.EndUpdate();
            }
        }
        /// <summary>
        /// 関連付け管理Listの削除処理
        /// </summary>
        /// <remarks>
        /// Delegateで使用するメソッド
        /// </remarks>
        private void ClearAssList(int Row)
        {
            try
            {
                // 関連付け管理Listの指定行を削除
                this.gdAssociationList.RemoveItem(Row);
            }
            catch
            {
                throw;
            }
        }
        #endregion

        #region #### 別ネットワークのチェックを外す ####
        /// <summary>
        /// 別ネットワークのチェックを外す
        /// </summary>
        /// <param name="blnchk"></param>
        private void AnotherNetSet(bool blnchk)
        {
            // Setting Checked raises chkAnotherNet_CheckedChanged when the value changes, so
            // passing false also disables and clears the credential boxes.
            try
            {
                chkAnotherNet.Checked = blnchk;
            }
            catch (Exception)
            {

                throw;
            }
        }
        #endregion

        #region #### SetScrollPosition #########################################

        /// <summary>
        /// AutoScrollPositionを先頭に設定する
        /// </summary>
        public void SetScrollPosition()
        {
            try
            {
                this.AutoScrollPosition = new Point(0, 0);
                lblTitle.Focus();
            }
            catch (Exception ex)
            {
                Commons.SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
                throw;
            }
        }
        #endregion

        #region Designer
        /// <summary>
        /// 使用中のリソースを解放する
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private System.Windows.Forms.Label lblTitle;
        private Microsoft.VisualBasic.PowerPacks.RectangleShape rctTitle;
        private Microsoft.VisualBasic.PowerPacks.ShapeContainer shapeContainer1;
        private System.Windows.Forms.Label lblSetiingListNote;
        private System.Windows.Forms.GroupBox grbTerList;
        private System.Windows.Forms.RadioButton rbTerNet;
        private System.Windows.Forms.RadioButton rbTerMac;
        private System.Windows.Forms.Panel plSettingList;
        private System.Windows.Forms.Label lblSetiingListTitle;
        private SupportTool.Controls.BaseTextBoxNoEdit txtMacAddress;
        private System.Windows.Forms.Panel plTerList;
        private System.Windows.Forms.Label lblTerListTitle;
        private System.Windows.Forms.Panel plAssociationList;
        private System.Windows.Forms.Label lblAssociationListTitle;
        private System.Windows.Forms.Button btnReExec;
        private System.Windows.Forms.Button btnExec;
        private System.Windows.Forms.Button btnRelease;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.Label lblAssociationListNote;
        private System.Windows.Forms.Label lblDummy;
        private SupportTool.Controls.BaseGrid gdSettingList;
        private SupportTool.Controls.BaseGrid gdTerList;
        private SupportTool.Controls.BaseGrid gdAssociationList;
        private System.Windows.Forms.CheckBox chkAnotherNet;
        private SupportTool.Controls.BaseTextBoxNoEdit txtAdminPW;
        private System.Windows.Forms.Label lblAdminPW;
        private SupportTool.Controls.BaseTextBoxNoEdit txtAdminID;
        private System.Windows.Forms.Label lblAdminID;

        /// <summary>
        /// Delegate types for Control.Invoke, which worker threads use to run grid updates on the
        /// UI thread. Each one matches the signature of one method above.
        /// </summary>
        private delegate void CLTerList();
        private delegate void ADDRowTerList();
        private delegate void CLAssList(Int32 Row);
        private delegate void UPSettingList(int row, string status,string strIPAddress);
        private delegate void UPTerList(int row, string status);
        private delegate void updateAsso(string strTerListMac, string status, int iSettingRow);

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// デザイナー サポートに必要なメソッド
        /// </summary>
        /// <remarks>
        /// </remarks>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Displays.ListSettingAssociation));
            this.lblTitle = new System.Windows.Forms.Label();
            this.rctTitle = new Microsoft.VisualBasic.PowerPacks.RectangleShape();
            this.shapeContainer1 = new Microsoft.VisualBasic.PowerPacks.ShapeContainer();
            this.lblSetiingListNote = new System.Windows.Forms.Label();
            this.grbTerList = new System.Windows.Forms.GroupBox();
            this.txtAdminPW = new SupportTool.Controls.BaseTextBoxNoEdit();
            this.lblAdminPW = new System.Windows.Forms.Label();
            this.txtAdminID = new SupportTool.Controls.BaseTextBoxNoEdit();
            this.lblAdminID = new System.Windows.Forms.Label();
            this.chkAnotherNet = new System.Windows.Forms.CheckBox();
            this.txtMacAddress = new SupportTool.Controls.BaseTextBoxNoEdit();
            this.plTerList = new System.Windows.Forms.Panel();
            this.gdTerList = new SupportTool.Controls.BaseGrid();
            this.lblTerListTitle = new System.Windows.Forms.Label();
            this.rbTerNet = new System.Windows.Forms.RadioButton();
            this.rbTerMac = new System.Windows.Forms.RadioButton();
            this.lblDummy = new System.Windows.Forms.Label();
            this.plSettingList = new System.Windows.Forms.Panel();
            this.lblSetiingListTitle = new System.Windows.Forms.Label();
            this.gdSettingList = new SupportTool.Controls.BaseGrid();
            this.plAssociationList = new System.Windows.Forms.Panel();
            this.lblAssociationListTitle = new System.Windows.Forms.Label();
            this.gdAssociationList = new SupportTool.Controls.BaseGrid();
            this.btnReExec = new System.Windows.Forms.Button();
            this.btnExec = new System.Windows.Forms.Button();
            this.btnRelease = new System.Windows.Forms.Button();
            this.btnSearch = new System.Windows.Forms.Button();
            this.lblAssociationListNote = new System.Windows.Forms.Label();
            this.grbTerList.SuspendLayout();
            this.plTerList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gdTerList)).BeginInit();
            this.plSettingList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gdSettingList)).BeginInit();
            this.plAssociationList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gdAssociationList)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblTitle.Location = new System.Drawing.Point(13, 15);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(920, 43);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.Text = "設定の関連付け";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rctTitle
            // 
            this.rctTitle.BorderColor = System.Drawing.Color.DarkOrange;
            this.rctTitle.BorderWidth = 2;
            this.rctTitle.Location = new System.Drawing.Point(10, 14);
            this.rctTitle.Name = "rctTitle";
            this.rctTitle.Size = new System.Drawing.Size(932, 45);
            // 
            // shapeContainer1
            // 
            this.shapeContainer1.Location = new System.Drawing.Point(0, 0);
            this.shapeContainer1.Margin = new System.Windows.Forms.Padding(0);
            this.shapeContainer1.Name = "shapeContainer1";
            this.shapeContainer1.Shapes.AddRange(new Microsoft.VisualBasic.PowerPacks.Shape[] {
            this.rctTitle});
            this.shapeContainer1.Size = new System.Drawing.Size(1369, 1070);
            this.shapeContainer1.TabIndex = 0;
            this.shapeContainer1.TabStop = false;
            // 
            // lblSetiingListNote
            // 
            this.lblSetiingListNote.AutoSize = true;
            this.lblSetiingListNote.Location = new System.Drawing.Point(12, 77);
            this.lblSetiingListNote.Name = "lblSetiingListNote";
            this.lblSetiingListNote.Size = new System.Drawing.Size(215, 12);
            this.lblSetiingListNote.TabIndex = 2;
            this.lblSetiingListNote.Text = "関連付けをする設定ﾌｧｲﾙを選択してください";
            // 
            // grbTerList
            // 
            this.grbTerList.Controls.Add(this.txtAdminPW);
            this.grbTerList.Controls.Add(this.lblAdminPW);
            this.grbTerList.Controls.Add(this.txtAdminID);
            this.grbTerList.Controls.Add(this.lblAdminID);
            this.grbTerList.Controls.Add(this.chkAnotherNet);
            this.grbTerList.Controls.Add(this.txtMacAddress);
            this.grbTerList.Controls.Add(this.plTerList);
            this.grbTerList.Controls.Add(this.rbTerNet);
            this.grbTerList.Controls.Add(this.rbTerMac);
            this.grbTerList.Location = new System.Drawing.Point(3, 333);
            this.grbTerList.Name = "grbTerList";
            this.grbTerList.Size = new System.Drawing.Size(1024, 376);
            this.grbTerList.TabIndex = 3;
            this.grbTerList.TabStop = false;
            this.grbTerList.Text = "関連付けをする端末を選択してください";
            // 
            // txtAdminPW
            // 
            this.txtAdminPW.InputMask = "";
            this.txtAdminPW.KeyName = "";
            this.txtAdminPW.Location = new System.Drawing.Point(676, 91);
            this.txtAdminPW.Name = "txtAdminPW";
            this.txtAdminPW.Size = new System.Drawing.Size(186, 19);
            this.txtAdminPW.TabIndex = 6;
            // 
            // lblAdminPW
            // 
            this.lblAdminPW.AutoSize = true;
            this.lblAdminPW.BackColor = System.Drawing.Color.Transparent;
            this.lblAdminPW.Enabled = false;
            this.lblAdminPW.Location = new System.Drawing.Point(676, 74);
            this.lblAdminPW.Name = "lblAdminPW";
            this.lblAdminPW.Size = new System.Drawing.Size(84, 12);
            this.lblAdminPW.TabIndex = 5;
            this.lblAdminPW.Text = "管理者ﾊﾟｽﾜｰﾄﾞ";
            // 
            // txtAdminID
            // 
            this.txtAdminID.InputMask = "";
            this.txtAdminID.KeyName = "";
            this.txtAdminID.Location = new System.Drawing.Point(676, 47);
            this.txtAdminID.Name = "txtAdminID";
            this.txtAdminID.Size = new System.Drawing.Size(186, 19);
            this.txtAdminID.TabIndex = 4;
            // 
            // lblAdminID
            // 
            this.lblAdminID.AutoSize = true;
            this.lblAdminID.BackColor = System.Drawing.Color.Transparent;
            this.lblAdminID.Enabled = false;
            this.lblAdminID.Location = new System.Drawing.Point(676, 30);
            this.lblAdminID.Name = "lblAdminID";
            this.lblAdminID.Size = new System.Drawing.Size(52, 12);
            this.lblAdminID.TabIndex = 3;
            this.lblAdminID.Text = "管理者ID";
            // 
            // chkAnotherNet
            // 
            this.chkAnotherNet.AutoSize = true;
            this.chkAnotherNet.BackColor = System.Drawing.Color.Transparent;
            this.chkAnotherNet.Enabled = false;
            this.chkAnotherNet.Location = new System.Drawing.Point(486, 30);
            this.chkAnotherNet.Name = "chkAnotherNet";
            this.chkAnotherNet.Size = new System.Drawing.Size(111, 16);
            this.chkAnotherNet.TabIndex = 2;
            this.chkAnotherNet.Text = "別ﾈｯﾄﾜｰｸの端末";
            this.chkAnotherNet.UseVisualStyleBackColor = false;
            // 
            // txtMacAddress
            // 
            this.txtMacAddress.InputMask = "";
            this.txtMacAddress.KeyName = "";
            this.txtMacAddress.Location = new System.Drawing.Point(284, 30);
            this.txtMacAddress.Name = "txtMacAddress";
            this.txtMacAddress.Size = new System.Drawing.Size(186, 19);
            this.txtMacAddress.TabIndex = 1;
            // 
            // plTerList
            // 
            this.plTerList.Controls.Add(this.gdTerList);
            this.plTerList.Controls.Add(this.lblTerListTitle);
            this.plTerList.Location = new System.Drawing.Point(13, 119);
            this.plTerList.Name = "plTerList";
            this.plTerList.Size = new System.Drawing.Size(987, 233);
            this.plTerList.TabIndex = 8;
            // 
            // gdTerList
            // 
            this.gdTerList.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.gdTerList.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.RestrictCols;
            this.gdTerList.AutoClipboard = true;
            this.gdTerList.ColumnInfo = "5,0,0,0,0,90,Columns:0{Style:\"BackColor:AliceBlue;\";}\t1{Style:\"BackColor:AliceBlue;\";}\t2" +
    "{Style:\"BackColor:AliceBlue;\";}\t3{Style:\"BackColor:AliceBlue;\";}\t4{Style:\"BackColor:Ali" +
    "ceBlue;\";}\t";
            this.gdTerList.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.gdTerList.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcrossThenDown;
            this.gdTerList.Location = new System.Drawing.Point(3, 27);
            this.gdTerList.Name = "gdTerList";
            this.gdTerList.Rows.Count = 2;
            this.gdTerList.Rows.DefaultSize = 18;
            this.gdTerList.Rows.Fixed = 2;
            this.gdTerList.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.gdTerList.ScrollOptions = C1.Win.C1FlexGrid.ScrollFlags.KeyboardMove;
            this.gdTerList.Size = new System.Drawing.Size(900, 203);
            this.gdTerList.StyleInfo = resources.GetString("gdTerList.StyleInfo");
            this.gdTerList.TabIndex = 0;
            // 
            // lblTerListTitle
            // 
            this.lblTerListTitle.BackColor = System.Drawing.Color.AliceBlue;
            this.lblTerListTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTerListTitle.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Bold);
            this.lblTerListTitle.Location = new System.Drawing.Point(3, 4);
            this.lblTerListTitle.Name = "lblTerListTitle";
            this.lblTerListTitle.Size = new System.Drawing.Size(879, 27);
            this.lblTerListTitle.TabIndex = 0;
            this.lblTerListTitle.Text = "端末検索List";
            this.lblTerListTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rbTerNet
            // 
            this.rbTerNet.AutoSize = true;
            this.rbTerNet.BackColor = System.Drawing.Color.Transparent;
            this.rbTerNet.Location = new System.Drawing.Point(13, 90);
            this.rbTerNet.Name = "rbTerNet";
            this.rbTerNet.Size = new System.Drawing.Size(170, 16);
            this.rbTerNet.TabIndex = 7;
            this.rbTerNet.TabStop = true;
            this.rbTerNet.Text = "ﾈｯﾄﾜｰｸ上から端末を検索する";
            this.rbTerNet.UseVisualStyleBackColor = false;
            // 
            // rbTerMac
            // 
            this.rbTerMac.AutoSize = true;
            this.rbTerMac.BackColor = System.Drawing.Color.Transparent;
            this.rbTerMac.Location = new System.Drawing.Point(13, 30);
            this.rbTerMac.Name = "rbTerMac";
            this.rbTerMac.Size = new System.Drawing.Size(155, 16);
            this.rbTerMac.TabIndex = 0;
            this.rbTerMac.TabStop = true;
            this.rbTerMac.Text = "MACｱﾄﾞﾚｽを直接指定する";
            this.rbTerMac.UseVisualStyleBackColor = false;
            // 
            // lblDummy
            // 
            this.lblDummy.Location = new System.Drawing.Point(500, 1040);
            this.lblDummy.Name = "lblDummy";
            this.lblDummy.Size = new System.Drawing.Size(100, 30);
            this.lblDummy.TabIndex = 10;
            // 
            // plSettingList
            // 
            this.plSettingList.Controls.Add(this.lblSetiingListTitle);
            this.plSettingList.Controls.Add(this.gdSettingList);
            this.plSettingList.Location = new System.Drawing.Point(12, 92);
            this.plSettingList.Name = "plSettingList";
            this.plSettingList.Size = new System.Drawing.Size(987, 235);
            this.plSettingList.TabIndex = 0;
            // 
            // lblSetiingListTitle
            // 
            this.lblSetiingListTitle.BackColor = System.Drawing.Color.AliceBlue;
            this.lblSetiingListTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblSetiingListTitle.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Bold);
            this.lblSetiingListTitle.Location = new System.Drawing.Point(3, 1);
            this.lblSetiingListTitle.Name = "lblSetiingListTitle";
            this.lblSetiingListTitle.Size = new System.Drawing.Size(879, 27);
            this.lblSetiingListTitle.TabIndex = 0;
            this.lblSetiingListTitle.Text = "設定ﾌｧｲﾙList";
            this.lblSetiingListTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // gdSettingList
            // 
            this.gdSettingList.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.gdSettingList.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.RestrictCols;
            this.gdSettingList.AutoClipboard = true;
            this.gdSettingList.ColumnInfo = "5,0,0,0,0,90,Columns:0{Style:\"BackColor:AliceBlue;\";}\t1{Style:\"BackColor:AliceBlue;\";}\t2" +
    "{Style:\"BackColor:AliceBlue;\";}\t3{Style:\"BackColor:AliceBlue;\";}\t4{Style:\"BackColor:Ali" +
    "ceBlue;\";}\t";
            this.gdSettingList.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.gdSettingList.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcrossThenDown;
            this.gdSettingList.Location = new System.Drawing.Point(3, 27);
            this.gdSettingList.Name = "gdSettingList";
            this.gdSettingList.Rows.Count = 2;
            this.gdSettingList.Rows.DefaultSize = 18;
            this.gdSettingList.Rows.Fixed = 2;
            this.gdSettingList.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.gdSettingList.ScrollOptions = C1.Win.C1FlexGrid.ScrollFlags.KeyboardMove;
            this.gdSettingList.Size = new System.Drawing.Size(900, 203);
            this.gdSettingList.StyleInfo = resources.GetString("gdSettingList.StyleInfo");
            this.gdSettingList.TabIndex = 1;
            // 
            // plAssociationList
            // 
            this.plAssociationList.Controls.Add(this.lblAssociationListTitle);
            this.plAssociationList.Controls.Add(this.gdAssociationList);
            this.plAssociationList.Location = new System.Drawing.Point(12, 782);
            this.plAssociationList.Name = "plAssociationList";
            this.plAssociationList.Size = new System.Drawing.Size(987, 232);
            this.plAssociationList.TabIndex = 7;
            // 
            // lblAssociationListTitle
            // 
            this.lblAssociationListTitle.BackColor = System.Drawing.Color.AliceBlue;
            this.lblAssociationListTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblAssociationListTitle.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Bold);
            this.lblAssociationListTitle.Location = new System.Drawing.Point(3, 1);
            this.lblAssociationListTitle.Name = "lblAssociationListTitle";
            this.lblAssociationListTitle.Size = new System.Drawing.Size(879, 27);
            this.lblAssociationListTitle.TabIndex = 0;
            this.lblAssociationListTitle.Text = "関連付け管理ﾘｽﾄ";
            this.lblAssociationListTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // gdAssociationList
            // 
            this.gdAssociationList.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.gdAssociationList.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.RestrictCols;
            this.gdAssociationList.AutoClipboard = true;
            this.gdAssociationList.ColumnInfo = "5,0,0,0,0,90,Columns:0{Style:\"BackColor:AliceBlue;\";}\t1{Style:\"BackColor:AliceBlue;\";}\t2" +
    "{Style:\"BackColor:AliceBlue;\";}\t3{Style:\"BackColor:AliceBlue;\";}\t4{Style:\"BackColor:Ali" +
    "ceBlue;\";}\t";
            this.gdAssociationList.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.gdAssociationList.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcrossThenDown;
            this.gdAssociationList.Location = new System.Drawing.Point(3, 27);
            this.gdAssociationList.Name = "gdAssociationList";
            this.gdAssociationList.Rows.Count = 2;
            this.gdAssociationList.Rows.DefaultSize = 18;
            this.gdAssociationList.Rows.Fixed = 2;
            this.gdAssociationList.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.gdAssociationList.ScrollOptions = C1.Win.C1FlexGrid.ScrollFlags.KeyboardMove;
            this.gdAssociationList.Size = new System.Drawing.Size(900, 203);
            this.gdAssociationList.StyleInfo = resources.GetString("gdAssociationList.StyleInfo");
            this.gdAssociationList.TabIndex = 1;
            // 
            // btnReExec
            // 
            this.btnReExec.BackColor = System.Drawing.Color.Transparent;
            this.btnReExec.Location = new System.Drawing.Point(726, 1020);
            this.btnReExec.Name = "btnReExec";
            this.btnReExec.Size = new System.Drawing.Size(154, 40);
            this.btnReExec.TabIndex = 9;
            this.btnReExec.Text = "関連付け再実行";
            this.btnReExec.UseVisualStyleBackColor = false;
            // 
            // btnExec
            // 
            this.btnExec.BackColor = System.Drawing.Color.Transparent;
            this.btnExec.Location = new System.Drawing.Point(14, 712);
            this.btnExec.Name = "btnExec";
            this.btnExec.Size = new System.Drawing.Size(110, 40);
            this.btnExec.TabIndex = 4;
            this.btnExec.Text = "関連付け実行";
            this.btnExec.UseVisualStyleBackColor = false;
            // 
            // btnRelease
            // 
            this.btnRelease.BackColor = System.Drawing.Color.Transparent;
            this.btnRelease.Location = new System.Drawing.Point(14, 1020);
            this.btnRelease.Name = "btnRelease";
            this.btnRelease.Size = new System.Drawing.Size(110, 40);
            this.btnRelease.TabIndex = 8;
            this.btnRelease.Text = "関連付け解除";
            this.btnRelease.UseVisualStyleBackColor = false;
            // 
            // btnSearch
            // 
            this.btnSearch.BackColor = System.Drawing.Color.Transparent;
            this.btnSearch.Location = new System.Drawing.Point(726, 712);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(110, 40);
            this.btnSearch.TabIndex = 5;
            this.btnSearch.Text = "端末検索";
            this.btnSearch.UseVisualStyleBackColor = false;
            // 
            // lblAssociationListNote
            // 
            this.lblAssociationListNote.AutoSize = true;
            this.lblAssociationListNote.Location = new System.Drawing.Point(12, 762);
            this.lblAssociationListNote.Name = "lblAssociationListNote";
            this.lblAssociationListNote.Size = new System.Drawing.Size(166, 12);
            this.lblAssociationListNote.TabIndex = 6;
            this.lblAssociationListNote.Text = "以下のように関連付けをしています";
            // 
            // ListSettingAssociation
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(1386, 920);
            this.Controls.Add(this.lblAssociationListNote);
            this.Controls.Add(this.btnExec);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.plAssociationList);
            this.Controls.Add(this.btnRelease);
            this.Controls.Add(this.btnReExec);
            this.Controls.Add(this.plSettingList);
            this.Controls.Add(this.grbTerList);
            this.Controls.Add(this.lblSetiingListNote);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.lblDummy);
            this.Controls.Add(this.shapeContainer1);
            this.Name = "ListSettingAssociation";
            this.Text = "ListSettingAssociation";
            this.grbTerList.ResumeLayout(false);
            this.grbTerList.PerformLayout();
            this.plTerList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gdTerList)).EndInit();
            this.plSettingList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gdSettingList)).EndInit();
            this.plAssociationList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gdAssociationList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
