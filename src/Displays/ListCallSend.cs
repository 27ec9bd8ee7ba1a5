/*
 * Builds a grid-based child display: the constructor creates the designer controls, sets up the
 * grid and its context menu, styles the grid, hooks its edit, selection, key, mouse and editor
 * events, then sets the window title and the input-required label. The dictionary and list fields
 * start empty and are held for the event handlers and grid setup. Any exception during
 * construction is reported through SSCommon.MessageError rather than thrown, so the form can still
 * be returned partly built.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using System.Data.SqlClient;

using SupportTool.Commons;
using SupportTool.ConfigFiles;
using SupportTool.Forms;
using SupportTool.Controls;
using System.Data.SQLite;



namespace SupportTool.Displays
{
	/// <summary>
	/// グリッド表示一般
	/// </summary>
	public partial class ListCallSend : ChildDisplay
	{
		private const int ROWS_COUNT = 5;
		private const int ROWS_FIXED  = 5;
		/// <summary>
		/// Passed to InitializeGrid in the constructor, together with the connection and today's
		/// date.
		/// </summary>
		private const int ROWS_FROZEN = 0;

        private int m_KindCallSend;
        private Dictionary<int, int> m_IndividualSchedule = new Dictionary<int, int>();

        private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label lblInputRequired;
		public SupportTool.Controls.BaseGrid gdBase;

		// GRP ⇔ MID のリスト
		private List<string> m_aryMidList     = new List<string>();
		private Dictionary<int, List<string>> m_dicMidListSchSH = new Dictionary<int, List<string>>();
		private Dictionary<int, List<string>> m_dicMidListSchSM = new Dictionary<int, List<string>>();
		private Dictionary<int, List<string>> m_dicMidListSchEH = new Dictionary<int, List<string>>();
		private Dictionary<int, List<string>> m_dicMidListSchEM = new Dictionary<int, List<string>>();
		private Dictionary<int, List<string>> m_dicMidListSchGroupGRP = new Dictionary<int, List<string>>();
		private Dictionary<int, List<string>> m_dicMidListSchGroupPRI = new Dictionary<int, List<string>>();

        // タイマーチェンジャの設定
        private Dictionary<int, List<string>> m_dicTimerChgGrp = new Dictionary<int, List<string>>();	// タイマーチェンジャグループ
        private Dictionary<int, List<string>> m_dicTimerChgPri = new Dictionary<int, List<string>>();	// タイマーチェンジャ優先順位

        private Dictionary<string, int> m_dicCode3Name = new Dictionary<string, int>();

        private List<int> m_aryEditRows = new List<int>();				// エディットグリッドの行保存テーブル

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ListCallSend(SQLiteConnection SqlConn)
		{
			try
			{
				SSCommon.WriteLog("Debug::ListCallSend::" + MethodInfo.GetCurrentMethod().Name +"::START:");

				// gdBase and lblInputRequired are used only after this call.
				InitializeComponent();

				// The grid is set up with DateTime.Today, so the result depends on the day the
				// display is opened.
				InitializeGrid(SqlConn, ROWS_FROZEN, DateTime.Today);
				
				InitializeContextMenu();

                gdBase.Styles[0].Font			= new Font(SSCommon.g_DefaultFont, 9f);
				gdBase.ScrollBars				= ScrollBars.Both;
				gdBase.ScrollOptions			= C1.Win.C1FlexGrid.ScrollFlags.DelayedScroll;

				// Handlers are attached only after the grid is set up.
				gdBase.AfterEdit				+= new C1.Win.C1FlexGrid.RowColEventHandler(gdBase_AfterEdit);
				gdBase.SelChange				+= new System.EventHandler(gdBase_SelChange);
				gdBase.KeyDown					+= new KeyEventHandler(gdBase_KeyDown);
				gdBase.KeyDownEdit				+= new C1.Win.C1FlexGrid.KeyEditEventHandler(gdBase_KeyDownEdit);
				gdBase.MouseClick				+= new System.Windows.Forms.MouseEventHandler(gdBase.BaseGrid_MouseClick);
				// Both handlers are added to ValidateEdit, and delegates run in the order added,
				// so this form's check runs before the grid's own check.
				gdBase.ValidateEdit				+= new C1.Win.C1FlexGrid.ValidateEditEventHandler(gdBase_ValidateEdit);
				gdBase.ValidateEdit				+= new C1.Win.C1FlexGrid.ValidateEditEventHandler(gdBase.BaseGrid_ValidateEdit);
				// This line runs after InitializeContextMenu, which comes earlier in the
				// constructor.
				gdBase.ContextMenuStrip.Opening	+= new System.ComponentModel.CancelEventHandler(gdBase.BaseGrid_ContextMenuStrip_Opening);
				gdBase.SetupEditor				+= new C1.Win.C1FlexGrid.RowColEventHandler(gdBase_SetupEditor);

				Text										= MainDataList.TreeMenuNodes["CA_RING_CONF_TONE"].NodeText + "] - [" + SSConstLanguage.LanguageData.SysLblSysName + MainDataList.SystemData.SystemName;

				lblInputRequired.Font						= new Font(SSCommon.g_DefaultFont, 9f);
				lblInputRequired.BackColor					= SSConst.m_TitleGridColor;
				lblInputRequired.Text						= SSConstLanguage.LanguageData.DlgGridInputRequired;
				// The label is placed 18 pixels in from the grid's right edge and 5 below its top,
				// e.g. a grid 800 wide with a label 120 wide gives x = 662.
				lblInputRequired.Location					= new Point(this.gdBase.Width - lblInputRequired.Width - 18 , gdBase.Location.Y + 5);

				gdBase.SetColsTextAlign();
				//language
				SSCommon.SetControlText(Controls, Name);
				

				SSCommon.WriteLog("Debug::ListCallSend::" + MethodInfo.GetCurrentMethod().Name +"::END  :");
			}
			catch (Exception Exp)
			{
				// An error is shown and logged here instead of rethrown, so later setup steps are
				// skipped.
				SSCommon.MessageError(this.GetType().Name, MethodInfo.GetCurrentMethod().Name, Exp);
			}
        }
    }
}
