/*
 * Builds and runs the tool's main MDI window: a tree menu of setting categories on the left, a
 * header with device labels and an update control, and docked child forms in the client area. The
 * constructor lays out the designer controls, then InitializeForm wires the tree and form events,
 * loads the configuration files and opens a ListSetting grid as the first child. InitializeList
 * reloads a system through SystemLoad and resets the grid, the tree selection and the current
 * terminal. The two SwitchMenu overloads close the current children and open either a list form or
 * a per-category settings form, chosen by a two-letter node key. Programmatic tree selections are
 * wrapped by setting m_NodeClickCancel to true and then back to false. State is shared through
 * SSCommon statics such as g_NextSelectTag, g_NextSelectName, g_TerminalNumber and g_EditFlag.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using SupportTool.Commons;
using SupportTool.ConfigFiles;
using SupportTool.Controls;
using SupportTool.Forms;
using SupportTool.Sql;
using static SupportTool.Commons.SSConstLanguage;

namespace SupportTool.Displays
{
    /// <summary>
    /// 親画面クラス
    /// </summary>
    /// <remarks>
    /// 親画面クラス
    /// </remarks>
    public partial class Parent : ParentDisplay
    {
        #region プロパティ


        /// <summary>
        /// 子画面
        /// </summary>
        /// <remarks>
        /// 子画面
        /// </remarks>
        public ChildDisplay g_ListForm;

        /// <summary>
        /// リンクパネル
        /// </summary>
        /// <remarks>
        /// リンクパネル
        /// </remarks>
        public SelectLinkPanel m_SelLinkPanel;

        /// <summary>
        /// 端末一覧パネル
        /// </summary>
        /// <remarks>
        /// 端末一覧パネル
        /// </remarks>
        public SelectTerPanel m_SelTerPanel;

        /// <summary>
        /// 各登録パネル画面
        /// </summary>
        /// <remarks>
        /// 各登録パネル画面
        /// </remarks>
        public SelectListPanel m_SelListPanel;

        /// <summary>
        /// 個別設定画面
        /// </summary>
        /// <remarks>
        /// 個別設定画面
        /// </remarks>
        private SupportTool.Forms.ChildDisplay m_PersonalForm;

        /// <summary>
        /// 閉じる方法
        /// </summary>
        /// <remarks>
        /// 閉じる方法
        /// </remarks>
        private CloseMode m_CloseMode;

        /// <summary>
        /// SelectNode前フラグ
        /// </summary>
        /// <remarks>
        /// SelectNode前フラグ
        /// </remarks>
        private bool m_NodeSelectCancel = false;

        /// <summary>
        /// SelectNode後フラグ
        /// </summary>
        /// <remarks>
        /// SelectNode後フラグ
        /// </remarks>
        private bool m_NodeSelectMove = false;

        /// <summary>
        /// SelectNode後フラグ
        /// </summary>
        /// <remarks>
        /// SelectNode後フラグ
        /// </remarks>
        public bool NodeSelectFormChange
        {
            // Exposes m_NodeSelectMove; the node-specified SwitchMenu overload sets it to true
            // after reopening a named child form and before it reselects the tree node.
            get { return m_NodeSelectMove; }
            set { m_NodeSelectMove = value; }
        }

        /// <summary>
        /// 現在のSelectedNode
        /// </summary>
        /// <remarks>
        /// 現在のSelectedNode
        /// </remarks>
        private string m_OldSelectNode = String.Empty;

        /// <summary>
        /// 現在のSelectedTagValue
        /// </summary>
        /// <remarks>
        /// 現在のSelectedTagValue
        /// </remarks>
        private string m_OldSelectTag = String.Empty;

        /// <summary>
        /// 個別設定画面
        /// </summary>
        /// <remarks>
        /// 個別設定画面
        /// </remarks>
        public SupportTool.Forms.ChildDisplay PersonalForm
        {
            // Holds the per-category settings form last created by SwitchMenu; showing the list
            // form does not reset it to null.
            get { return m_PersonalForm; }
            // Setting this from outside changes the type name the node-specified SwitchMenu
            // overload reads, and so which form it reopens.
            set { m_PersonalForm = value; }
        }

        /// <summary>
        /// ノードクリックフラグ
        /// </summary>
        /// <remarks>
        /// ノードクリックフラグ
        /// </remarks>
        private bool m_NodeClickCancel = true;

        /// <summary>
        /// LinkPanel: 前回選択コンボボックスインデックス
        /// </summary>
        /// <remarks>
        /// LinkPanel: 前回選択コンボボックスインデックス
        /// </remarks>
        public int m_SelLinkPanelComboPrevIndex = -1;

        /// <summary>
        /// LinkPanel: 前回選択コンボボックス
        /// </summary>
        /// <remarks>
        /// LinkPanel: 前回選択コンボボックス
        /// </remarks>
        public string m_SelLinkPanelComboPrevItem = String.Empty;

        /// <summary>
        /// 選択中のメインパネル
        /// </summary>
        /// <remarks>
        /// 選択中のメインパネル
        /// </remarks>
        private SSConst.MainPanel g_SelPanel;

        /// <summary>
        /// プログレスバー
        /// </summary>
        /// <remarks>
        /// プログレスバー
        /// </remarks>
        private Thread m_Thread = null;

        /// <summary>
        /// 開始位置
        /// </summary>
        /// <remarks>
        /// 開始位置
        /// </remarks>
        public int m_StartPosition = 0;

        /// <summary>
        /// 終了位置
        /// </summary>
        /// <remarks>
        /// 終了位置
        /// </remarks>
        public int m_EndPosition = 0;

        /// <summary>
        /// 順序設定ボタン押下時の右側に空けるスペース
        /// </summary>
        /// <remarks>
        /// 順序設定ボタン押下時の右側に空けるスペース
        /// </remarks>
        private int m_RightSpase = 20;

        #endregion

        #region コンストラクタ


        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <remarks>
        /// コンストラクタ
        /// </remarks>
        public Parent()
        {
            // Any setup error is reported through MessageError with this class and method name and
            // then rethrown, so the constructor does not complete and no half-built window is
            // returned.
            try
            {
                SSCommon.WriteLog("Debug::Parent::" + MethodBase.GetCurrentMethod().Name + "::START:");

                // InitializeComponent must run first because InitializeForm works on the designer
                // controls such as SysConfTreeMenu and SwitchDisplay. SetControlText then receives
                // the finished control collection and this form's Name.
                InitializeComponent();
                InitializeForm();
                SSCommon.SetControlText(Controls, Name);

                SSCommon.WriteLog("Debug::Parent::" + MethodBase.GetCurrentMethod().Name + "::END  :");
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
                throw;
            }
        }

        #endregion

        #region メソッド


        /// <summary>
        /// 初期化処理
        /// </summary>
        /// <remarks>
        /// 初期化処理
        /// </remarks>
        private void InitializeForm()
        {
            try
            {
                SSCommon.WriteLog("Debug::Parent::" + MethodBase.GetCurrentMethod().Name + "::START:");

                //イベント追加
                this.SwitchDisplay.CheckedChanged += new EventHandler(this.SwitchDisplay_CheckedChanged);
                // The tree selection handlers are attached before this method selects the first
                // node further down, so that startup selection already goes through BeforeSelect
                // and AfterSelect.
                this.SysConfTreeMenu.BeforeSelect += new TreeViewCancelEventHandler(this.SysConfTreeMenu_BeforeSelect);
                this.SysConfTreeMenu.AfterSelect += new TreeViewEventHandler(this.SysConfTreeMenu_AfterSelect);
                this.SysConfTreeMenu.NodeMouseClick += new TreeNodeMouseClickEventHandler(this.SysConfTreeMenu_NodeMouseClick);
                this.FormClosing += new FormClosingEventHandler(this.Parent_FormClosing);
                this.FormClosed += new FormClosedEventHandler(this.Parent_FormClosed);
                this.Shown += new EventHandler(this.Parent_Shown);
                this.ResizeEnd += new System.EventHandler(this.Parent_ResizeEnd);

                // The window is a top-level MDI container, so each settings screen can be added as
                // a docked child through MdiParent.
                this.TopLevel = true;
                this.IsMdiContainer = true;

                // When a load step fails, setup shows the same missing-configuration message and
                // goes on to the next step rather than stopping.
                if (!CreateMenu())
                {
                    SSCommon.MessageError(MessageCommon.MsgErrNotConfigFiles);
                }
                // With HideSelection true, the selected node loses its highlight whenever the tree
                // loses focus.
                this.SysConfTreeMenu.HideSelection = true;

                //各CSVファイル読込
                if (!InputItemStyleFileLoad())
                {
                    SSCommon.MessageError(MessageCommon.MsgErrNotConfigFiles);
                }

                //機種定義ファイルを読み込む
                if (!SSCommon.DeviceTypeSettingFileLoad())
                {
                    SSCommon.MessageError(MessageCommon.MsgErrNotConfigFiles);
                }

                //入力補助ファイル語読込
                if (!SSCommon.ComboBoxItemsFileLoad())
                {
                    SSCommon.MessageError(MessageCommon.MsgErrNotConfigFiles);
                }
                //入力補助ファイル語読込(日本語)
                if (!SSCommon.ComboBoxItemsFileLoadJPN())
                {
                    SSCommon.MessageError(MessageCommon.MsgErrNotConfigFiles);
                }
                
                //init tree menu
                if (!CreateTreeView(ref this.SysConfTreeMenu))
                {
                    SSCommon.MessageError(MessageCommon.MsgErrNotConfigFiles);
                }
                // Starts the switch control out of the terminal view and turns off the form's
                // vertical scrolling.
                this.SwitchDisplay.ShowTerminal = false;
                this.VScroll = false;

                this.Text = LanguageData.CmnMessageCaption;

                // The first child is the list grid. It is docked to fill the MDI client but is
                // shown only at the end of this method, after the main panel has been switched to
                // Base.
                this.g_ListForm = new ListSetting();
                this.g_ListForm.MdiParent = this;
                this.g_ListForm.Dock = System.Windows.Forms.DockStyle.Fill;

                //初期描画処理
                //ヘッダ背景
                this.TopPicture.Image = Image.FromFile((SSCommon.g_ApplicationPath + SSCommon.g_ImageSupportSoftHeader).Replace('\\', System.IO.Path.DirectorySeparatorChar));
                this.TopPicture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
                //ヘッダ背景(右半分)
                this.TopPictureR.Image = Image.FromFile((SSCommon.g_ApplicationPath + "\\Images\\SupportSoftHeader_BackImage.png").Replace('\\', System.IO.Path.DirectorySeparatorChar));
                this.TopPictureR.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
                //反映ボタン
                this.btnUpdate.Image = Image.FromFile((SSCommon.g_ApplicationPath + SSCommon.g_ImageUpdateButton).Replace('\\', System.IO.Path.DirectorySeparatorChar));
                this.btnUpdate.ImageAlign = ContentAlignment.MiddleCenter;
                this.btnUpdate.Margin = new System.Windows.Forms.Padding(0);
                // The update button starts hidden. The label below gets the same image and
                // forwards its Click to btnUpdate_Click.
                this.btnUpdate.Visible = false;
                //反映ラベル
                this.lblUpdateButton.BorderStyle = BorderStyle.None;
                this.lblUpdateButton.Text = String.Empty;
                this.lblUpdateButton.Image = Image.FromFile((SSCommon.g_ApplicationPath + SSCommon.g_ImageUpdateButton).Replace('\\', System.IO.Path.DirectorySeparatorChar));
                this.lblUpdateButton.Click += new EventHandler(this.btnUpdate_Click);

                // The header labels, the tree and the menu strip all use the configured default
                // font at 9 points. The unit-type labels start empty and are filled later through
                // SetDeviceTypeLabel.
                this.lblUnitTypeNameTitle.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                this.lblUnitTypeName.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                this.lblUnitTypeTitle.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                this.lblUnitType.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                this.SysConfTreeMenu.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                this.msMenu.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                this.lblUnitTypeNameTitle.Text = String.Empty;
                this.lblUnitTypeName.Text = String.Empty;
                this.lblUnitTypeTitle.Text = String.Empty;
                this.lblUnitType.Text = String.Empty;

                this.ToplblName.Text = LanguageData.MainTitleHelpDisplayName;
                this.ToplblName.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
                // Right-aligns the help label with m_RightSpase pixels of margin and keeps its Y
                // position. For a form width of 1000 and a label width of 150, X becomes 1000 -
                // 150 - 20 = 830.
                this.ToplblName.Location = new Point(this.Width - this.ToplblName.Width - m_RightSpase, this.ToplblName.Location.Y);

                //ノードを選択状態にする
                if (this.SysConfTreeMenu.Nodes.Count > 0)
                {
                    // Selects the first child of the first root node. If that root has no
                    // children, FirstNode is null and the tree selection is cleared instead.
                    this.SysConfTreeMenu.SelectedNode = this.SysConfTreeMenu.Nodes[0].FirstNode;
                    this.SysConfTreeMenu.Select();
                }

                // The terminal panel is created here and shown together with the list form once
                // the main panel has been set to Base.
                this.m_SelTerPanel = new SupportTool.Controls.SelectTerPanel();

                SwitchMainPanel(SSConst.MainPanel.Base);

                g_ListForm.Show();
                m_SelTerPanel.Show();

                SSCommon.WriteLog("Debug::Parent::" + MethodBase.GetCurrentMethod().Name + "::END  :");
            }
            catch (Exception)
            {
                // Exceptions are rethrown unchanged, and the constructor's handler reports them.
                throw;
            }
        }

        /// <summary>
        /// データリスト一覧初期化処理
        /// </summary>
        /// <remarks>
        /// 初期化処理時にデータリスト一覧を再描画する
        /// </remarks>
        public void InitializeList(System.Data.SQLite.SQLiteConnection SqlConn, string tstrSysPath, bool blnNewSystem = false)
        {
            try
            {
                // Logs the new-system flag together with both the passed connection and the shared
                // SQLConst.g_SqlConn, so the two can be compared in the log.
                SSCommon.WriteLog("Debug::Parent::" + MethodBase.GetCurrentMethod().Name + "::START blnNewSystem=[" + blnNewSystem.ToString() + "] SqlConn:SQLConst.g_SqlConn=[" + SqlConn + ":" + SQLConst.g_SqlConn + "]");

                //メッセージ表示スレッド作成・開始
                SSCommon.CreateMessageThread(new object[] { this, MessageCommon.MsgExec, MessageCommon.MsgExecSelectSystemLoad });

                // From here a loading message runs on its own thread. The finally block ends it
                // through Invoke whether the reload succeeds or throws.
                SystemConfigGrid SysCongGrid = null;
                bool blnFlag = false;

                //グリッドが開いている時は、グリッドを初期化してから終了する
                foreach (ChildDisplay ChildForms in MdiChildren)
                {
                    // Each open child that holds a gdSysConf grid has its rows cut back to five,
                    // and the grid is passed on to SystemLoad. If several children hold one, the
                    // last one found is used. blnFlag records that a grid was already open.
                    if (ChildForms.Controls["gdSysConf"] != null)
                    {
                        SysCongGrid = (SystemConfigGrid)ChildForms.Controls["gdSysConf"];
                        SysCongGrid.Rows.Count = 5;
                        blnFlag = true;
                    }
                }

                // NodeSelectBase runs while m_NodeClickCancel is set, which marks its selection
                // change as coming from code. The flag is cleared again before the system is
                // loaded.
                m_NodeClickCancel = true;
                NodeSelectBase();

                // Makes the basic-information node, tag BI, the next selection target for the list
                // display that follows.
                SSCommon.g_NextSelectName = "BI_NODE_NO";
                SSCommon.g_NextSelectTag = "BI";

                m_NodeClickCancel = false;

                // Only the steps up to the device label depend on SystemLoad succeeding. On
                // failure, the tree selection, the switch to list mode and SwitchChildForm below
                // still run.
                if (SystemLoad(SqlConn, ref SysCongGrid, tstrSysPath, blnNewSystem))
                {
                    SSCommon.InitializeDispParam();
                    // When no grid was open, the list form is rebuilt through SwitchMenu in list
                    // mode. When a grid was open, it has already been handed to SystemLoad and is
                    // kept.
                    if (!blnFlag)
                    {
                        //初期描画はメソッドで呼ぶ(グリッドが開いていない場合)
                        SwitchMenu(SqlConn, true);
                    }

                    //現在選択端末を設定する
                    if (MainDataList.TerminalBaseList.Count > 0)
                    {
                        // The current terminal becomes the first key of TerminalBaseList in its
                        // enumeration order, or an empty string when the system has no terminals.
                        SSCommon.g_TerminalNumber = MainDataList.TerminalBaseList.Keys.ElementAt(0);
                    }
                    else
                    {
                        SSCommon.g_TerminalNumber = String.Empty;
                    }

                    // Here SetDeviceTypeLabel gets an empty terminal number, whereas SwitchMenu
                    // passes g_TerminalNumber.
                    SetDeviceTypeLabel(String.Empty);
                }

                //ノードを選択状態にする
                if (this.SysConfTreeMenu.Nodes.Count > 0)
                {
                    // Reselects the first category node after the reload, the same way
                    // InitializeForm does at startup.
                    this.SysConfTreeMenu.SelectedNode = this.SysConfTreeMenu.Nodes[0].FirstNode;
                    this.SysConfTreeMenu.Select();
                }

                //左のメニューを一覧に切り替える
                SwitchDisplay.CodeExec = false;
                // CodeExec is false only for the ShowSystemList(true) call and is set back to true
                // right after, so these three lines must stay together.
                SwitchDisplay.ShowSystemList(true);
                SwitchDisplay.CodeExec = true;

                //画面再読み込み
                SwitchChildForm(SqlConn);

                SSCommon.WriteLog("Debug::Parent::" + MethodBase.GetCurrentMethod().Name + "::END  :blnNewSystem=[" + blnNewSystem.ToString() + "]");
            }
            catch (OutOfMemoryException)
            {
                // MSDN通りに呼び元にOutOfMemoryExceptionをスローする
                throw;
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                //ローディングのモーダルを消す
                this.Invoke(new SSCommon.ThreadDialogEndDelegate(SSCommon.ThreadDialogEnd), SSCommon.g_MsgFormThread);
            }
        }

        #region メニュー切り替え処理


        /// <summary>
        /// メニュー切り替え処理
        /// </summary>
        /// <param name="SqlConn">SQLConnection</param>
        /// <param name="showMenu">一覧画面の設定フラグ</param>
        /// <remarks>
        /// メニュー切り替え処理
        /// </remarks>
        private void SwitchMenu(System.Data.SQLite.SQLiteConnection SqlConn, bool showMenu)
        {
            try
            {
                SSCommon.WriteLog("Debug::Parent::" + MethodBase.GetCurrentMethod().Name + "::START");

                // Every MDI child is closed first, so each call starts from an empty client area
                // before opening the list form or a settings form.
                CloseMdiChildren();
                //変化した場合の処理
                if (showMenu)
                {
                    this.ToplblName.Visible = true;
                    // Reads the selected node's name, depth and tag. SelectedNode must not be null
                    // here, because both branches dereference it.
                    string tstrName = this.SysConfTreeMenu.SelectedNode.Name;
                    int intLevel = this.SysConfTreeMenu.SelectedNode.Level;
                    string strTag = SSCommon.TryParseString(this.SysConfTreeMenu.SelectedNode.Tag);
                    m_NodeClickCancel = true;
                    string strSelect = string.Empty;
                    // For a root node (level 0), the selection moves down to its first child: the
                    // tag stays the root's, while the name and the remembered text come from that
                    // child. For a deeper node, the remembered text is its parent's text.
                    if (intLevel == 0)
                    {
                        tstrName = this.SysConfTreeMenu.SelectedNode.FirstNode.Name;
                        this.SysConfTreeMenu.Select();
                        this.SysConfTreeMenu.SelectedNode = this.SysConfTreeMenu.SelectedNode.FirstNode;
                        strSelect = this.SysConfTreeMenu.SelectedNode.Text;
                    }
                    else
                    {
                        strSelect = this.SysConfTreeMenu.SelectedNode.Parent.Text;
                    }
                    // m_NodeClickCancel is true only while the selection is changed in code and is
                    // cleared right after.
                    m_NodeClickCancel = false;

                    if (String.IsNullOrEmpty(strTag))
                    {
                        // With no tag, the category is taken from the first two characters of the
                        // node name; for example "BI_NODE_NO" gives "BI". The name therefore needs
                        // at least two characters.
                        strTag = tstrName.Substring(0, 2);
                    }
                    SSCommon.g_NextSelectTag = strTag;
                    SSCommon.g_NextSelectName = tstrName;

                    //変化前が一覧モードの場合
                    g_ListForm = new ListSetting();
                    // A new list form replaces the old one once g_NextSelectTag and
                    // g_NextSelectName are set. It is docked and shown before SwitchChildForm
                    // runs.
                    g_ListForm.MdiParent = this;
                    g_ListForm.Dock = System.Windows.Forms.DockStyle.Fill;
                    g_ListForm.Show();

                    SwitchChildForm(SqlConn);
                    this.SysConfTreeMenu.Focus();
                    m_OldSelectNode = strSelect;
                    m_OldSelectTag = SSCommon.TryParseString(this.SysConfTreeMenu.SelectedNode.Tag);
                }
                else
                {
                    // Settings mode: the node's name becomes g_NodeKey. Its tag, or the first two
                    // letters of the name when the tag is empty, picks the settings form.
                    string strSelecteNode = this.SysConfTreeMenu.SelectedNode.Name;
                    int Level = this.SysConfTreeMenu.SelectedNode.Level;
                    string strTag = SSCommon.TryParseString(this.SysConfTreeMenu.SelectedNode.Tag);
                    if (String.IsNullOrEmpty(strTag))
                    {
                        strTag = strSelecteNode.Substring(0, 2);
                    }
                    SSCommon.g_NodeKey = strSelecteNode;

                    // The help label is hidden and the main panel switched to NotList before the
                    // settings form is created.
                    this.ToplblName.Visible = false;
                    //変化前が一覧モード以外(個別設定モード)の場合
                    SwitchMainPanel(SSConst.MainPanel.NotList);

                    // Each case creates the form, makes it an MDI child, docks and shows it, and
                    // only then calls SetControlFocus with the node name. BaseDataRegistration and
                    // NetworkSetting take no node name in their constructors. A tag outside these
                    // ten creates nothing, and m_PersonalForm keeps its previous value.
                    switch (strTag)
                    {
                        case "BI":
                            m_PersonalForm = new BaseDataRegistration();
                            BaseDataRegistration objBaseData = (BaseDataRegistration)m_PersonalForm;
                            m_PersonalForm.MdiParent = this;
                            m_PersonalForm.Dock = System.Windows.Forms.DockStyle.Fill;
                            m_PersonalForm.Show();
                            objBaseData.SetControlFocus(strSelecteNode);
                            break;
                        case "NE":
                            m_PersonalForm = new NetworkSetting();
                            NetworkSetting objNetwork = (NetworkSetting)m_PersonalForm;
                            m_PersonalForm.MdiParent = this;
                            m_PersonalForm.Dock = System.Windows.Forms.DockStyle.Fill;
                            m_PersonalForm.Show();
                            objNetwork.SetControlFocus(strSelecteNode);
                            break;
                        case "SI":
                            m_PersonalForm = new SystemDataRegistration(strSelecteNode);
                            SystemDataRegistration objSystem = (SystemDataRegistration)m_PersonalForm;
                            m_PersonalForm.MdiParent = this;
                            m_PersonalForm.Dock = System.Windows.Forms.DockStyle.Fill;
                            m_PersonalForm.Show();
                            objSystem.SetControlFocus(strSelecteNode);
                            break;
                        case "CU":
                            m_PersonalForm = new TerminalUtilSetting(strSelecteNode);
                            TerminalUtilSetting objTermUtil = (TerminalUtilSetting)m_PersonalForm;
                            m_PersonalForm.MdiParent = this;
                            m_PersonalForm.Dock = System.Windows.Forms.DockStyle.Fill;
                            m_PersonalForm.Show();
                            objTermUtil.SetControlFocus(strSelecteNode);
                            break;
                        case "CA":
                            m_PersonalForm = new CallSetting(strSelecteNode);
                            CallSetting objCall = (CallSetting)m_PersonalForm;
                            m_PersonalForm.MdiParent = this;
                            m_PersonalForm.Dock = System.Windows.Forms.DockStyle.Fill;
                            m_PersonalForm.Show();
                            objCall.SetControlFocus(strSelecteNode);
                            break;
                        case "PA":
                            m_PersonalForm = new PagingSetting(strSelecteNode);
                            PagingSetting objPaging = (PagingSetting)m_PersonalForm;
                            m_PersonalForm.MdiParent = this;
                            m_PersonalForm.Dock = System.Windows.Forms.DockStyle.Fill;
                            m_PersonalForm.Show();
                            objPaging.SetControlFocus(strSelecteNode);
                            break;
                        case "FU":
                            m_PersonalForm = new FunctionSetting(strSelecteNode);
                            FunctionSetting objFunction = (FunctionSetting)m_PersonalForm;
                            m_PersonalForm.MdiParent = this;
                            m_PersonalForm.Dock = System.Windows.Forms.DockStyle.Fill;
                            m_PersonalForm.Show();
                            objFunction.SetControlFocus(strSelecteNode);
                            break;
                        case "TS":
                            m_PersonalForm = new TransferScheduleSetting(strSelecteNode);
                            TransferScheduleSetting objTransfer = (TransferScheduleSetting)m_PersonalForm;
                            m_PersonalForm.MdiParent = this;
                            m_PersonalForm.Dock = System.Windows.Forms.DockStyle.Fill;
                            m_PersonalForm.Show();
                            objTransfer.SetControlFocus(strSelecteNode);
                            break;
                        case "DS":
                            m_PersonalForm = new BodyEquipmentSetting(strSelecteNode);
                            BodyEquipmentSetting objBody = (BodyEquipmentSetting)m_PersonalForm;
                            m_PersonalForm.MdiParent = this;
                            m_PersonalForm.Dock = System.Windows.Forms.DockStyle.Fill;
                            m_PersonalForm.Show();
                            objBody.SetControlFocus(strSelecteNode);
                            break;
                        case "ME":
                            m_PersonalForm = new MaintenanceSetting(strSelecteNode);
                            MaintenanceSetting objMe = (MaintenanceSetting)m_PersonalForm;
                            m_PersonalForm.MdiParent = this;
                            m_PersonalForm.Dock = System.Windows.Forms.DockStyle.Fill;
                            m_PersonalForm.Show();
                            objMe.SetControlFocus(strSelecteNode);
                            break;
                    }
                    // With m_NodeClickCancel set, the current node is looked up again by index and
                    // reassigned. strSelect takes the node's own text at level 0 and its parent's
                    // text otherwise.
                    m_NodeClickCancel = true;
                    string strSelect = string.Empty;
                    if (Level == 0)
                    {
                        this.SysConfTreeMenu.Select();
                        this.SysConfTreeMenu.SelectedNode = this.SysConfTreeMenu.Nodes[this.SysConfTreeMenu.SelectedNode.Index];
                        strSelect = this.SysConfTreeMenu.SelectedNode.Text;
                    }
                    else
                    {
                        this.SysConfTreeMenu.Select();
                        this.SysConfTreeMenu.SelectedNode = this.SysConfTreeMenu.Nodes[this.SysConfTreeMenu.SelectedNode.Parent.Index].Nodes[this.SysConfTreeMenu.SelectedNode.Index];
                        strSelect = this.SysConfTreeMenu.SelectedNode.Parent.Text;
                    }
                    m_NodeClickCancel = false;
                    this.SysConfTreeMenu.Focus();
                    m_OldSelectNode = strSelect;
                    m_OldSelectTag = SSCommon.TryParseString(this.SysConfTreeMenu.SelectedNode.Tag);
                }
                // Both branches end by setting the device label for the current terminal and
                // clearing g_EditFlag, so the newly opened screen starts with the edit flag off.
                SetDeviceTypeLabel(SSCommon.g_TerminalNumber);
                SSCommon.g_EditFlag = false;
                SSCommon.WriteLog("Debug::Parent::" + MethodBase.GetCurrentMethod().Name + "::END   ");
            }
            catch (Exception ex)
            {
                // Errors are reported with this class and method name and then rethrown to the
                // caller.
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
                throw;
            }
        }

        #endregion

        #region メニュー切り替え処理(ノード指定)


        /// <summary>
        /// メニュー切り替え処理(ノード指定)
        /// </summary>
        /// <param name="SqlConn">SQLConnection</param>
        /// <param name="showMenu">一覧画面の設定フラグ</param>
        /// <param name="strKey">ノードキー</param>
        /// <param name="intLevel">ノード階層</param>
        /// <param name="ParentNode">親ノードインデックス</param>
        /// <param name="ChildNode">子ノードインデックス</param>
        /// <remarks>
        /// 現在の画面に応じて子画面を開き直し、指定ノードを選択する
        /// </remarks>
        private void SwitchMenu(System.Data.SQLite.SQLiteConnection SqlConn, bool showMenu, string strKey, int intLevel, int ParentNode, int ChildNode)
        {
            try
            {
                // Unlike the other overload, this one receives the node to select as ParentNode
                // and ChildNode indexes into the tree. It can also reopen the non-list form
                // currently shown instead of a settings form.
                SSCommon.WriteLog("Debug::Parent::" + MethodBase.GetCurrentMethod().Name + "::START  strKey=[" + strKey + "]");

                // strTargetFormTitle gets the full type name of m_PersonalForm only when the first
                // MDI child has no gdSysConf grid and a settings form exists. MdiChildren must
                // hold at least one form, or the index throws. Otherwise the name stays empty and
                // the default branch of the switch runs.
                string strTargetFormTitle = string.Empty;

                // m_NodeClickCancel stays set for the whole method except where the list branch
                // clears it, and the finally block clears it on every exit.
                m_NodeClickCancel = true;

                // g_ControlUpdateValue is reset before any child is closed or opened.
                SSCommon.g_ControlUpdateValue = false;
                //閉じる前に現在の画面のタイトルを取得
                if ((SystemConfigGrid)MdiChildren[0].Controls["gdSysConf"] == null &&
                    m_PersonalForm != null)
                {
                    strTargetFormTitle = m_PersonalForm.GetType().ToString();
                }

                //対象画面以外の場合は子画面を閉じる
                if (!strTargetFormTitle.Equals("SupportTool.Displays.TerminalSearch") &&
                    !strTargetFormTitle.Equals("SupportTool.Displays.ListSettingAssociation") &&
                    !strTargetFormTitle.Equals("SupportTool.Displays.ListFailureTerminalChange"))
                {
                    // Children are closed unless the remembered type is TerminalSearch,
                    // ListSettingAssociation or ListFailureTerminalChange. For those three, the
                    // existing children stay open while the switch below shows a new instance of
                    // the same form.
                    CloseMdiChildren();
                }

                //全一覧表示切替
                this.m_SelTerPanel = new SelectTerPanel();
                // The terminal panel, caption, help label position and header images are set up
                // again on every call, the same way InitializeForm does it.
                this.Text = LanguageData.CmnMessageCaption;

                SetDeviceTypeLabel(SSCommon.g_TerminalNumber);
                this.ToplblName.Text = LanguageData.MainTitleHelpDisplayName;
                this.ToplblName.Location = new System.Drawing.Point(this.Width - this.ToplblName.Width - m_RightSpase, this.ToplblName.Location.Y);

                // The help label is visible only in list mode, that is when showMenu is true.
                if (showMenu)
                {
                    this.ToplblName.Visible = true;
                }
                else
                {
                    this.ToplblName.Visible = false;
                }
                //ヘッダ背景
                this.TopPicture.Image = Image.FromFile((SSCommon.g_ApplicationPath + SSCommon.g_ImageSupportSoftHeader).Replace('\\', System.IO.Path.DirectorySeparatorChar));

                //反映ボタン
                this.btnUpdate.Image = System.Drawing.Image.FromFile((SSCommon.g_ApplicationPath + SSCommon.g_ImageUpdateButton).Replace('\\', System.IO.Path.DirectorySeparatorChar));
                //反映ラベル
                this.lblUpdateButton.Image = System.Drawing.Image.FromFile((SSCommon.g_ApplicationPath + SSCommon.g_ImageUpdateButton).Replace('\\', System.IO.Path.DirectorySeparatorChar));

                //イメージボタンのフォント設定
                SwitchDisplay.rbList.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 11.25f, FontStyle.Bold);
                // Both switch buttons use the default font at 11.25 points bold and take their
                // captions from LanguageData.
                SwitchDisplay.rbTerminal.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 11.25f, FontStyle.Bold);
                SwitchDisplay.rbList.Text = LanguageData.CmnBtnList;
                SwitchDisplay.rbTerminal.Text = LanguageData.CmnBtnTerminal;

                // blnExecuted stays true only when one of the named forms is reopened. The default
                // branch clears it, so the final reselection step is skipped.
                bool blnExecuted = true;
                // Matches the full type name of the remembered form. Each known list or tool
                // screen is recreated as a new instance and shown through SwitchShowChildForm with
                // the main panel value given next to it; three of them also take the SQLite
                // connection.
                switch (strTargetFormTitle)
                {
                    case "SupportTool.Displays.ListSettingFileDownload":
                        SwitchShowChildForm(new ListSettingFileDownload(), SSConst.MainPanel.None);
                        break;
                    case "SupportTool.Displays.ListSettingFileUpload":
                        SwitchShowChildForm(new ListSettingFileUpload(), SSConst.MainPanel.None);
                        break;
                    case "SupportTool.Displays.ListSettingFileLoad":
                        SwitchShowChildForm(new ListSettingFileLoad(), SSConst.MainPanel.None);
                        break;
                    case "SupportTool.Displays.ListAddressCreate":
                        SwitchShowChildForm(new ListAddressCreate(SqlConn), SSConst.MainPanel.IPTermAddressCreate);
                        break;
                    case "SupportTool.Displays.ListNetworkCameraAddressCreate":
                        SwitchShowChildForm(new ListNetworkCameraAddressCreate(SqlConn), SSConst.MainPanel.Camera);
                        break;
                    case "SupportTool.Displays.ListRegisteredNetworkCamera":
                        SwitchShowChildForm(new ListRegisteredNetworkCamera(), SSConst.MainPanel.RegistCamera);
                        break;
                    case "SupportTool.Displays.ListGroupCreate":
                        SwitchShowChildForm(new ListGroupCreate(SqlConn), SSConst.MainPanel.CallGroup);
                        break;
                    case "SupportTool.Displays.ListDoorphoneContactGroup":
                        SwitchShowChildForm(new ListDoorphoneContactGroup(SqlConn), SSConst.MainPanel.ListDoorphoneContactGroup);
                        break;
                    case "SupportTool.Displays.TerminalSearch":
                        SwitchShowChildForm(new TerminalSearch(), SSConst.MainPanel.None);
                        break;
                    case "SupportTool.Displays.ListSettingAssociation":
                        SwitchShowChildForm(new ListSettingAssociation(), SSConst.MainPanel.None);
                        break;
                    case "SupportTool.Displays.ListFailureTerminalChange":
                        SwitchShowChildForm(new ListFailureTerminalChange(), SSConst.MainPanel.None);
                        break;
                    case "SupportTool.Displays.ListFirmwareVersionUp":
                        SwitchShowChildForm(new ListFirmwareVersionUp(), SSConst.MainPanel.None);
                        break;
                    case "SupportTool.Displays.DateTimeSetting":
                        SwitchShowChildForm(new DateTimeSetting(), SSConst.MainPanel.None);
                        break;
                    case "SupportTool.Displays.ListCertificateUpload":
                        // The certificate screen is always reopened in upload-only mode.
                        CertificateSelectMode mode = CertificateSelectMode.CertificateUploadOnly;
                        SwitchShowChildForm(new ListCertificateUpload(mode), SSConst.MainPanel.None);
                        break;
                    case "SupportTool.Displays.SuperVisionFileOutput":
                        SwitchShowChildForm(new SuperVisionFileOutput(), SSConst.MainPanel.None);
                        break;
                    case "SupportTool.Displays.LocationRegistration":
                        SwitchShowChildForm(new LocationRegistration(), SSConst.MainPanel.None);
                        break;
                    default:
                        blnExecuted = false;
                        // Logs the unmatched type name and key before falling back to the list or
                        // settings display.
                        SSCommon.WriteLog("Debug::Parent::" + MethodBase.GetCurrentMethod().Name + ":         :      strTargetFormTitle=[" + strTargetFormTitle + "]strKey=[" + strKey + "]");

                        //変化した場合の処理
                        if (showMenu)
                        {
                            //変化前が一覧モードの場合
                            SwitchMainPanel(g_SelPanel);
                            // Restores the main panel stored in g_SelPanel and builds a new list
                            // form. The grid is filled for the BI category before the form is
                            // shown. Then the child at ParentNode and ChildNode is selected with
                            // m_NodeClickCancel already cleared, so this selection is not marked
                            // as coming from code.
                            this.g_ListForm = new ListSetting();
                            g_ListForm.MdiParent = this;
                            g_ListForm.Dock = System.Windows.Forms.DockStyle.Fill;
                            // The grid is looked up by its control name gdSysConf and must exist
                            // on a ListSetting form, otherwise the next call fails on null.
                            SystemConfigGrid SysCongGrid = (SystemConfigGrid)this.g_ListForm.Controls["gdSysConf"];

                            //ツリーで一覧を開く
                            SysCongGrid.IsSetGridData(SqlConn, "BI");
                            this.g_ListForm.Show();
                            m_NodeClickCancel = false;
                            SSCommon.g_EditFlag = false;
                            this.SysConfTreeMenu.Select();
                            this.SysConfTreeMenu.SelectedNode = SysConfTreeMenu.Nodes[ParentNode].Nodes[ChildNode];
                            this.SysConfTreeMenu.Focus();
                        }
                        else
                        {
                            string strSelect = string.Empty;
                            //変化前が一覧モード以外(個別設定モード)の場合
                            SwitchMainPanel(SSConst.MainPanel.NotList);

                            // The category comes from the first two characters of strKey; for
                            // example, a key starting with "CA" opens CallSetting. Here
                            // SetControlFocus runs before the form is docked and shown, which is
                            // the reverse of the order in the other overload.
                            switch (strKey.Substring(0, 2))
                            {
                                case "BI":
                                    m_PersonalForm = new BaseDataRegistration();
                                    ((BaseDataRegistration)m_PersonalForm).SetControlFocus(strKey);
                                    break;
                                case "NE":
                                    m_PersonalForm = new NetworkSetting();
                                    ((NetworkSetting)m_PersonalForm).SetControlFocus(strKey);
                                    break;
                                case "SI":
                                    m_PersonalForm = new SystemDataRegistration(strKey);
                                    ((SystemDataRegistration)m_PersonalForm).SetControlFocus(strKey);
                                    break;
                                case "CU":
                                    m_PersonalForm = new TerminalUtilSetting(strKey);
                                    ((TerminalUtilSetting)m_PersonalForm).SetControlFocus(strKey);
                                    break;
                                case "CA":
                                    m_PersonalForm = new CallSetting(strKey);
                                    ((CallSetting)m_PersonalForm).SetControlFocus(strKey);
                                    break;
                                case "PA":
                                    m_PersonalForm = new PagingSetting(strKey);
                                    ((PagingSetting)m_PersonalForm).SetControlFocus(strKey);
                                    break;
                                case "FU":
                                    m_PersonalForm = new FunctionSetting(strKey);
                                    ((FunctionSetting)m_PersonalForm).SetControlFocus(strKey);
                                    break;
                                case "TS":
                                    m_PersonalForm = new TransferScheduleSetting(strKey);
                                    ((TransferScheduleSetting)m_PersonalForm).SetControlFocus(strKey);
                                    break;
                                case "DS":
                                    m_PersonalForm = new BodyEquipmentSetting(strKey);
                                    ((BodyEquipmentSetting)m_PersonalForm).SetControlFocus(strKey);
                                    break;
                                case "ME":
                                    m_PersonalForm = new MaintenanceSetting(strKey);
                                    ((MaintenanceSetting)m_PersonalForm).SetControlFocus(strKey);
                                    break;
                            }
                            // Docking and showing are shared by all ten categories and happen
                            // after the switch.
                            m_PersonalForm.MdiParent = this;
                            m_PersonalForm.Dock = System.Windows.Forms.DockStyle.Fill;
                            m_PersonalForm.Show();
                            // At level 0, the root node at ParentNode is selected and its own text
                            // is remembered. Otherwise the child at ChildNode is selected and its
                            // parent's text is remembered.
                            if (intLevel == 0)
                            {
                                this.SysConfTreeMenu.Select();
                                this.SysConfTreeMenu.SelectedNode = SysConfTreeMenu.Nodes[ParentNode];
                                strSelect = this.SysConfTreeMenu.SelectedNode.Text;
                            }
                            else
                            {
                                this.SysConfTreeMenu.Select();
                                this.SysConfTreeMenu.SelectedNode = SysConfTreeMenu.Nodes[ParentNode].Nodes[ChildNode];
                                strSelect = this.SysConfTreeMenu.SelectedNode.Parent.Text;
                            }
                            this.SysConfTreeMenu.Focus();
                            m_OldSelectNode = strSelect;
                            m_OldSelectTag = SSCommon.TryParseString(this.SysConfTreeMenu.SelectedNode.Tag);
                        }
                        break;
                }

                if (blnExecuted)
                {
                    // After a named form has been reopened, NodeSelectFormChange becomes true, the
                    // child at ParentNode and ChildNode is selected, and focus goes to the menu
                    // strip rather than the tree. ParentNode and ChildNode must be valid child
                    // indexes here, even when intLevel is 0.
                    m_NodeSelectMove = true;
                    this.SysConfTreeMenu.Select();
                    this.SysConfTreeMenu.SelectedNode = SysConfTreeMenu.Nodes[ParentNode].Nodes[ChildNode];
                    this.msMenu.Focus();
                }

                SSCommon.WriteLog("Debug::Parent::" + MethodBase.GetCurrentMethod().Name + "::END   strTargetFormTitle=[" + strTargetFormTitle + "]");
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
                throw;
            }
            finally
            {
                // Clears the click-cancel flag on every exit, including when an exception is
                // rethrown.
                m_NodeClickCancel = false;
            }
        }
        #endregion




        #endregion
        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel TopPanel;
        private System.Windows.Forms.Panel ShowTreePanel;
        /// <summary>
        /// SysConfTreeMenu is public, so other classes can read or change the tree selection
        /// directly. Its selection events are wired in InitializeForm.
        /// </summary>
        public System.Windows.Forms.TreeView SysConfTreeMenu;
        /// <summary>
        /// SwitchDisplay holds the list and terminal buttons. Its CheckedChanged handler is
        /// attached in InitializeForm, and InitializeList drives it through ShowSystemList.
        /// </summary>
        private SupportTool.Controls.SwicthButton SwitchDisplay;
        private System.Windows.Forms.Panel ShowTerminalPanel;
        private System.Windows.Forms.PictureBox TopPicture;
        /// <summary>
        /// btnUpdate stays hidden after InitializeForm. lblUpdateButton shows the same image and
        /// forwards its clicks to btnUpdate_Click.
        /// </summary>
        private SupportTool.Controls.UpdateButton btnUpdate;
        private System.Windows.Forms.PictureBox TopPictureR;
        /// <summary>
        /// The four unit-type labels start empty and are filled through SetDeviceTypeLabel.
        /// </summary>
        private System.Windows.Forms.Label lblUnitTypeName;
        private System.Windows.Forms.Label lblUnitTypeNameTitle;
        private System.Windows.Forms.Label lblUnitType;
        private System.Windows.Forms.Label lblUnitTypeTitle;
        private System.Windows.Forms.MenuStrip msMenu;
        private System.Windows.Forms.Label lblUpdateButton;
        /// <summary>
        /// ToplblName is right-aligned against the form edge using m_RightSpase and is hidden while
        /// a settings form is shown.
        /// </summary>
        private System.Windows.Forms.Label ToplblName;
        #endregion
    }
}
