/*
 * Builds a settings screen, backed by a SQLite connection, that shows speed-dial button data in a
 * grid. The constructor gives each button slot its own set of lookup dictionaries, builds the
 * designer controls, then sets up the grid and context menu. After that it applies fonts and
 * scrolling, wires the grid events and sets the window title and the "input required" label.
 * InitializeGrid sizes the fixed header rows and hands the connection and the current button
 * number to SettingGrid to fill the grid.
 */
using SupportTool.Commons;
using SupportTool.ConfigFiles;
using SupportTool.Controls;
using SupportTool.Dialogs;
using SupportTool.Forms;
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Drawing;
using System.Windows.Forms;

namespace SupportTool.Displays
{
    public partial class ListSpeedDialBtn : ChildDisplay
    {

        #region ElementDefinition
        /// <summary>
        /// ROW_COUNT and ROW_FIXED are both 5, so after InitializeGrid the grid holds only fixed
        /// header rows and no ordinary rows.
        /// </summary>
        private const int ROW_COUNT = 5;
        private const int ROW_FIXED = 5;
        private const int ROW_FROZEN = 0;
        private const int COL_FROZEN = 5;
        private const int BTN_COUNT = 50;

        /// <summary>
        /// Starts at 0, and InitializeGrid passes this value to SettingGrid, so the grid is first
        /// filled for button 0.
        /// </summary>
        private int m_BtnNo = 0;        // TreeMenuに設定されているボタン番号

        private int m_Rows_Start_Offset = 0;
        private int m_Rows_End_Offset = 0;

        /// <summary>
        /// Function kinds are kept as string codes "0" to "10", so any comparison against them is
        /// by text, not by number.
        /// </summary>
        private const string FUNC_NO_USE = "0";
        private const string FUNC_GROUPCALL = "1";
        private const string FUNC_INDIVIDUALCALL = "2";
        private const string FUNC_GROUPPAGING = "3";
        private const string FUNC_ALLPAGING = "4";
        private const string FUNC_MESSAGEPAGING = "5";
        private const string FUNC_ALLMESSAGEPAGING = "6";
        private const string FUNC_MONITORING = "7";
        private const string FUNC_NWCAMERAMONITORING = "8";
        private const string FUNC_SCANMONITORING = "9";
        private const string FUNC_OPTIONRELAY = "10";

        /// <summary>
        /// Each array has one slot per button, BTN_COUNT (50) in all, indexed 0 to 49. The slots
        /// start as null until the constructor loop fills them.
        /// </summary>
        private System.Collections.Generic.Dictionary<string, bool>[] m_1st_gmp_file = new System.Collections.Generic.Dictionary<string, bool>[BTN_COUNT];
        private System.Collections.Generic.Dictionary<string, bool>[] m_1st_amp_file = new System.Collections.Generic.Dictionary<string, bool>[BTN_COUNT];
        private System.Collections.Generic.Dictionary<string, bool>[] m_1st_opt_cnt = new System.Collections.Generic.Dictionary<string, bool>[BTN_COUNT];
        private System.Collections.Generic.Dictionary<string, bool>[] m_1st_opt_unit = new System.Collections.Generic.Dictionary<string, bool>[BTN_COUNT];
        private System.Collections.Generic.Dictionary<string, bool>[] m_1st_opt_time = new System.Collections.Generic.Dictionary<string, bool>[BTN_COUNT];
        private System.Collections.Generic.Dictionary<string, bool>[] m_1st_opt_seq = new System.Collections.Generic.Dictionary<string, bool>[BTN_COUNT];
        private System.Collections.Generic.List<string> m_FuncSelect = new System.Collections.Generic.List<string>();
        private Dictionary<int, List<string>> m_dicDeviceList = new Dictionary<int, List<string>>();
        const string BASE_NO = "1";
        const string OPTIONRELAY_NO_TERM = "0";

        #endregion

        #region InitializationProcessing
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="SqlConn">SQLConnection</param>
        public ListSpeedDialBtn(SQLiteConnection SqlConn)
        {
            try
            {
                SSCommon.WriteLog("Debug::ListSpeedDialBtn::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::START:");
                // Fills the button slots before InitializeGrid runs, so the grid setup that
                // follows can read per-button dictionaries without meeting null slots.
                for (int i = 0; i < BTN_COUNT; i++)
                {
                    this.m_1st_gmp_file[i] = new System.Collections.Generic.Dictionary<string, bool>();
                    this.m_1st_amp_file[i] = new System.Collections.Generic.Dictionary<string, bool>();
                    this.m_1st_amp_file[i] = new System.Collections.Generic.Dictionary<string, bool>();
                    this.m_1st_opt_cnt[i] = new System.Collections.Generic.Dictionary<string, bool>();
                    this.m_1st_opt_unit[i] = new System.Collections.Generic.Dictionary<string, bool>();
                    this.m_1st_opt_time[i] = new System.Collections.Generic.Dictionary<string, bool>();
                    this.m_1st_opt_seq[i] = new System.Collections.Generic.Dictionary<string, bool>();
                }

                // gdBase and lblInputRequired are used only after this call.
                InitializeComponent();  // Initializing of designer-support

                // シリアル番号の取得等
                InitializeGrid(SqlConn); // Initialize BaseGrid

                // ContextMenuの作成
                InitializeContextMenu();

                // フォント
                gdBase.Styles[0].Font = new Font(SSCommon.g_DefaultFont, 9f);
                lblInputRequired.Font = new Font(SSCommon.g_DefaultFont, 9f);

                //スクロールバー
                gdBase.ScrollBars = ScrollBars.Both;
                // DelayedScroll makes the grid move its view once the scroll thumb is released,
                // not while it is being dragged.
                gdBase.ScrollOptions = C1.Win.C1FlexGrid.ScrollFlags.DelayedScroll;

                // Event Handler
                this.gdBase.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.gdBase_AfterEdit);   // Select Setting Colums
                this.gdBase.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gdBase_KeyDown);       // EditTextBox Event
                this.gdBase.SelChange += new EventHandler(this.gdBase_SelChange);                           // Grid - Selection Change Event
                this.gdBase.KeyDownEdit += new C1.Win.C1FlexGrid.KeyEditEventHandler(this.gdBase_KeyDownEdit);                                  // grid keydown event
                // Both MouseClick handlers run in the order they are added: the grid's own handler
                // first, then this display's handler.
                this.gdBase.MouseClick += new MouseEventHandler(this.gdBase.BaseGrid_MouseClick);           // Mouse Click (ComboBox Show)
                this.gdBase.MouseClick += new MouseEventHandler(this.gdBase_MouseClick);                    // Grid - Mouse Click Event
                this.gdBase.ValidateEdit += new C1.Win.C1FlexGrid.ValidateEditEventHandler(this.gdBase.BaseGrid_ValidateEdit);                  // Grid - Validation
                // This needs the context menu strip that InitializeContextMenu sets up earlier. If
                // this line ran before it, ContextMenuStrip could be null when subscribing.
                this.gdBase.ContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.gdBase.BaseGrid_ContextMenuStrip_Opening);    // Add Context Menu Strip Setting
                this.gdBase.SetupEditor += new C1.Win.C1FlexGrid.RowColEventHandler(this.gdBase_SetupEditor);
                // The title joins the tree-menu node text for the DS_SPEEDDIAL_BTN_1_MODE key, a
                // "] - [" separator, the localized system-name label and the configured system
                // name.
                this.Text = MainDataList.TreeMenuNodes["DS_SPEEDDIAL_BTN_1_MODE"].NodeText + "] - [" + SSConstLanguage.LanguageData.SysLblSysName + MainDataList.SystemData.SystemName;

                // Initializing of Display Language 
                lblInputRequired.BackColor = SSConst.m_TitleGridColor;
                lblInputRequired.Text = SSConstLanguage.LanguageData.DlgGridInputRequired;
                // Places the label inside the grid's top-right corner. For example, a grid 800
                // wide and a label 120 wide give x = 800 − 120 − 18 = 662, and y is 5 below the
                // grid's top edge.
                lblInputRequired.Location = new Point(gdBase.Width - lblInputRequired.Width - 18, gdBase.Location.Y + 5);
                gdBase.SetColsTextAlign();

                SSCommon.WriteLog("Debug::ListSpeedDialBtn::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::END  :");
            }
            catch (Exception ex)
            {
                // If an earlier step fails, the steps after it are skipped and the error is only
                // shown. No exception leaves the constructor.
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
        }
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Label lblInputRequired;
        public BaseGrid gdBase;
        #endregion

        #region Methods

        /// <summary>
        /// Initialize Grid.
        /// </summary>
        /// <param name="SqlConn"></param>
        private void InitializeGrid(SQLiteConnection SqlConn)
        {
            try
            {
                // Pauses redrawing while rows and headers change. The finally block always calls
                // EndUpdate, so drawing resumes even when setup throws.
                this.gdBase.BeginUpdate();

                // 行・列、行列固定
                gdBase.AllowMergingFixed = C1.Win.C1FlexGrid.AllowMergingEnum.FixedOnly;
                gdBase.Rows.Count = ROW_COUNT;
                gdBase.Rows.Fixed = ROW_FIXED;
                gdBase.Rows.Frozen = ROW_FROZEN;

                // Builds the header rows before SettingGrid fills the grid.
                gdBase.MakeHeader();
                SettingGrid(SqlConn, m_BtnNo);
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
                // Rethrows after showing the message, so a grid failure is also caught and shown
                // by the constructor. The font, event and label steps that follow it in the
                // constructor are then skipped.
                throw;
            }
            finally
            {
                this.gdBase.EndUpdate();
            }
        }

        #endregion
    }
}
