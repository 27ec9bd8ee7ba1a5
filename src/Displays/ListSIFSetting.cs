/*
 * Shows and checks one SIF setting group for every terminal in a C1FlexGrid-based grid. Each
 * terminal row has five frozen header columns, then the columns of the group chosen by m_GrpNo:
 * 0–15 selects a communication group, and anything above 15 selects the periodic send interval.
 * The constructor builds the controls and calls InitializeGrid, which fills the columns through
 * MakeGridColsTitle and the terminal rows through MakeGridRowsData from the database. The two
 * DispChange overloads rebuild columns and rows for a new group, or only the rows, once the parent
 * form's PrepareChgDsp agrees. IsConsistency checks the rows flagged in the hidden EDIT_ROW column
 * and colours bad cells.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

using C1.Win.C1FlexGrid;
using SupportTool.Commons;
using SupportTool.ConfigFiles;

namespace SupportTool.Displays {
    /// <summary>
    /// SIF子機能設定[数値グループ01-16] Form
    /// </summary>
    public class ListSIFSetting : Forms.ChildDisplay {
		#region === 定数宣言（private const 定数名） ===

        // Grid
        private const int ROW_FIXED = 5;                    // 固定行数
        /// <summary>
        /// No frozen rows, so terminal rows start right after the five fixed header rows.
        /// gdBase_SelChange counts from Fixed + Frozen and IsConsistency counts from Fixed, and the
        /// two agree only while this stays 0.
        /// </summary>
        private const int ROW_FROZEN = 0;                   // 固定行数
        /// <summary>
        /// MakeGridRowsData cuts the grid back to this count before adding one row per terminal, so
        /// the first terminal row always has index 5.
        /// </summary>
        private const int ROW_COUNT = 5;                    // 総行数(ROW_FIXED+ROW_FROZEN)

        /// <summary>
        /// Group indexes are zero-based: the group labelled 01 is index 0, and column key suffixes
        /// are built from m_GrpNo + 1. Leading zeros are plain decimal in C#, so 08 and 09 are 8
        /// and 9.
        /// </summary>
        private const int GRP_NO_01 = 00;                    // Grp No.(定数グループ01)
        private const int GRP_NO_02 = 01;                    // Grp No.(定数グループ02)
        private const int GRP_NO_03 = 02;                    // Grp No.(定数グループ03)
        private const int GRP_NO_04 = 03;                    // Grp No.(定数グループ04)
        private const int GRP_NO_05 = 04;                    // Grp No.(定数グループ05)
        private const int GRP_NO_06 = 05;                    // Grp No.(定数グループ06)
        private const int GRP_NO_07 = 06;                    // Grp No.(定数グループ07)
        private const int GRP_NO_08 = 07;                    // Grp No.(定数グループ08)
        private const int GRP_NO_09 = 08;                    // Grp No.(定数グループ09)
        private const int GRP_NO_10 = 09;                    // Grp No.(定数グループ10)
        private const int GRP_NO_11 = 10;                    // Grp No.(定数グループ11)
        private const int GRP_NO_12 = 11;                    // Grp No.(定数グループ12)
        private const int GRP_NO_13 = 12;                    // Grp No.(定数グループ13)
        private const int GRP_NO_14 = 13;                    // Grp No.(定数グループ14)
        private const int GRP_NO_15 = 14;                    // Grp No.(定数グループ15)
        /// <summary>
        /// GRP_NO_16 (15) is the last communication group. Any m_GrpNo above it, such as 16,
        /// switches MakeGridColsTitle, MakeGridRowsData and IsConsistency to the periodic send
        /// interval layout.
        /// </summary>
        private const int GRP_NO_16 = 15;                    // Grp No.(定数グループ16)

        /// <summary>
        /// Index of the group on screen. InitializeGrid sets it to 0, and DispChange sets it to the
        /// chosen value before rebuilding. Every per-group column key comes from it; for example, 3
        /// gives the suffix 04.
        /// </summary>
        private int m_GrpNo = 0;                             // Grp No.
        /// <summary>
        /// Together with the end offset, this forms a half-open range [start, end) of indexes into
        /// the keys of MainDataList.TerminalBaseList, which MakeGridRowsData turns into rows. Both
        /// values are filled by SSCommon.GetTermDispRowsIndex. For example, 2 and 5 show the third,
        /// fourth and fifth terminals.
        /// </summary>
        private int m_Rows_Start_Offset = 0;                // 端末数データ行算出用オフセット開始位置
        private int m_Rows_End_Offset = 0;                  // 端末数データ行算出用オフセット終了位置

        // 定数グループ内のプログラム種別チェック用
        private const string PROGRAM_TYPE1  = "0000";
        private const string PROGRAM_TYPE2  = "0001";
        private const string PROGRAM_TYPE3  = "0010";
        private const string PROGRAM_TYPE4  = "0011";
        private const string PROGRAM_TYPE5  = "0100";
        private const string PROGRAM_TYPE6  = "0101";
        private const string PROGRAM_TYPE7  = "0110";
        private const string PROGRAM_TYPE8  = "0111";
        private const string PROGRAM_TYPE9  = "1000";
        private const string PROGRAM_TYPE10 = "1001";
        private const string PROGRAM_TYPE11 = "1010";
        private const string PROGRAM_TYPE12 = "1011";
        private const string PROGRAM_TYPE13 = "1100";
        private const string PROGRAM_TYPE14 = "1101";
        private const string PROGRAM_TYPE15 = "1110";
        private const string PROGRAM_TYPE16 = "1111";
        /// <summary>
        /// Filled once in InitializeGrid with the sixteen PROGRAM_TYPE strings, which cover every
        /// four-character mix of 0 and 1. IsConsistency accepts a program type only when it equals
        /// one of them exactly, so text such as 10 or 00000 fails.
        /// </summary>
        private List<string> m_ProgramTypeList = new List<string>();       // プログラム種別格納用リスト

        // 周期電文送信間隔
        private const int SEC_MIN = 1;
        private const int SEC_MAX = 59;
        /// <summary>
        /// Bounds used by IsConsistency for the interval value, both inclusive: unit 1 (seconds)
        /// allows 1 to 59, and unit 2 (minutes) allows 0 to 1440.
        /// </summary>
        private const int MINITE_MIN = 0;
        private const int MINITE_MAX = 1440;

		#endregion

        #region === コントロール ===
        /// <summary>
        /// Designer container; Dispose releases it when it is set.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblInputRequired;
        /// <summary>
        /// The grid holds the header rows, the terminal rows and the hidden EDIT_ROW column. Its
        /// own handlers cover clicks, validation and the context menu, and this form adds
        /// AfterEdit, KeyDown and SelChange.
        /// </summary>
        public SupportTool.Controls.BaseGrid gdBase;
        #endregion

        /// <summary>
        /// Builds the controls, fills the grid for group index 0, wires the events and sets the
        /// captions. Any exception, including one rethrown by InitializeGrid, is shown through
        /// SSCommon.MessageError rather than thrown, so the caller still gets an instance, possibly
        /// with a partly built grid.
        /// </summary>
        public ListSIFSetting(SQLiteConnection SqlConn) {
            try {                
                SSCommon.WriteLog("Debug::ListSIFSetting::" + MethodInfo.GetCurrentMethod().Name + "::START:");

                #region Setting Init
                // 初期化を行う
                InitializeComponent();

                // 画面に表示するグリッドの初期化
                InitializeGrid(SqlConn);
                // Comes before the event wiring below, which dereferences gdBase.ContextMenuStrip
                // to attach its Opening handler.
                this.gdBase.InitializeContextMenu();

                // フォント
                this.gdBase.Styles[0].Font = new Font(SSCommon.g_DefaultFont, 9);
                this.lblInputRequired.Font = new Font(SSCommon.g_DefaultFont, 9);

                // Replaces the designer's vertical-only scroll bars so the group columns beyond
                // the frozen headers can also be scrolled sideways.
                this.gdBase.ScrollBars = ScrollBars.Both;
                this.gdBase.ScrollOptions = ScrollFlags.DelayedScroll;
                #endregion

                #region === イベント登録 ===
                // AfterEdit - 編集後に数値チェック
                this.gdBase.AfterEdit += new RowColEventHandler(gdBase_AfterEdit);

                // KeyDown - セルの貼り付けイベント
                this.gdBase.KeyDown += new KeyEventHandler(this.BaseGrid_KeyDown);
                // Apart from AfterEdit, KeyDown and SelChange, every handler wired here is a
                // method of gdBase itself; this form supplies only the screen-specific ones.
                this.gdBase.KeyDownEdit += new KeyEditEventHandler(this.gdBase.BaseGrid_KeyDownEdit);
                this.gdBase.SelChange += new EventHandler(this.gdBase_SelChange);
                this.gdBase.MouseClick += new MouseEventHandler(this.gdBase.BaseGrid_MouseClick);
                this.gdBase.ValidateEdit += new ValidateEditEventHandler(this.gdBase.BaseGrid_ValidateEdit);
                this.gdBase.Click += new EventHandler(this.gdBase.BaseGrid_Click);
                this.gdBase.CellChecked += new RowColEventHandler(this.gdBase.BaseGrid_CellChecked);
                this.gdBase.ContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.gdBase.BaseGrid_ContextMenuStrip_Opening);
                this.gdBase.SetupEditor += new RowColEventHandler(this.gdBase.BaseGrid_SetupEditor_Context);
                #endregion
                // The caption joins the FU_USE_SIF tree node text, a system name label and the
                // system name, with the literal ] - [ after the node text.
                this.Text = ConfigFiles.MainDataList.TreeMenuNodes["FU_USE_SIF"].NodeText + @"] - [" + Commons.SSConstLanguage.LanguageData.SysLblSysName + ConfigFiles.MainDataList.SystemData.SystemName;
                this.lblInputRequired.BackColor = SSConst.m_TitleGridColor;
                this.lblInputRequired.Text = Commons.SSConstLanguage.LanguageData.DlgGridInputRequired;
                // Puts the notice near the grid's top-right corner. x is the grid width minus the
                // label width minus 18, and y is 5 below the grid top. A 1029-pixel grid and a
                // 35-pixel label give (976, 5).
                this.lblInputRequired.Location = new Point((gdBase.Width - this.lblInputRequired.Width) - 18, (gdBase.Location.Y + 5));
                gdBase.SetColsTextAlign();

                //-------------------------------------------------
                // 言語情報の適用を行う
                //-------------------------------------------------
                SSCommon.SetControlText(this.Controls, this.Name);

                SSCommon.WriteLog("Debug::ListSIFSetting::" + MethodInfo.GetCurrentMethod().Name + "::END  :");
            } catch (Exception ex) {
                // Errors are shown here instead of being passed on, so a failed setup leaves an
                // open but incomplete screen.
                SSCommon.MessageError(this.GetType().Name, MethodInfo.GetCurrentMethod().Name, ex);
            }
        }

		#region === 初期化処理 ===
		#region --- InitializeGrid ---
		/// <summary>
		/// 画面に表示するグリッドを初期化します
		/// </summary>
		private void InitializeGrid(SQLiteConnection SqlConn) {
			// Order matters here. The header rows and the five frozen columns come first, then
			// MakeGridColsTitle builds the columns for m_GrpNo, then the row range is fetched and
			// MakeGridRowsData fills cells that it finds by column key. Exceptions are logged and
			// rethrown to the constructor, and EndUpdate in finally restores drawing either way.
			try {
                gdBase.BeginUpdate();
                #region Setting Init
				//-------------------------------------------------
				// 設定の初期化を行う
				//-------------------------------------------------
				gdBase.Rows.Count = ROW_COUNT;
                gdBase.Rows.Fixed = ROW_FIXED;
                gdBase.Rows.Frozen = ROW_FROZEN;
                // Five frozen header columns and no fixed ones. MakeGridColsTitle later uses Fixed
                // + Frozen = 5 as the start of the group columns, and gdBase_AfterEdit treats any
                // index above 4 as a data column.
                gdBase.Cols.Count = 5;
                gdBase.Cols.Fixed = 0;
                gdBase.Cols.Frozen = 5;
                //-------------------------------------------------
				// グリッドを構成する
				//-------------------------------------------------
	   			gdBase.MakeHeader();
                // Group index 0 is the first layout shown; MakeGridColsTitle reads this field.
                m_GrpNo = 0;
                MakeGridColsTitle();
                
                //-------------------------------------------------
				// 行情報の初期化を行う
				//-------------------------------------------------
	            SSCommon.GetTermDispRowsIndex(ref m_Rows_Start_Offset, ref m_Rows_End_Offset);
                // Uses the offsets fetched just above; MakeGridRowsData loops over
                // [m_Rows_Start_Offset, m_Rows_End_Offset).
                MakeGridRowsData(SqlConn);
                #endregion

                // The list is filled only here, after the grid is built, and IsConsistency is the
                // one method here that reads it. DispChange neither clears nor refills it, so it
                // keeps its sixteen entries for the life of the form.
                m_ProgramTypeList.Add(PROGRAM_TYPE1);
                m_ProgramTypeList.Add(PROGRAM_TYPE2);
                m_ProgramTypeList.Add(PROGRAM_TYPE3);
                m_ProgramTypeList.Add(PROGRAM_TYPE4);
                m_ProgramTypeList.Add(PROGRAM_TYPE5);
                m_ProgramTypeList.Add(PROGRAM_TYPE6);
                m_ProgramTypeList.Add(PROGRAM_TYPE7);
                m_ProgramTypeList.Add(PROGRAM_TYPE8);
                m_ProgramTypeList.Add(PROGRAM_TYPE9);
                m_ProgramTypeList.Add(PROGRAM_TYPE10);
                m_ProgramTypeList.Add(PROGRAM_TYPE11);
                m_ProgramTypeList.Add(PROGRAM_TYPE12);
                m_ProgramTypeList.Add(PROGRAM_TYPE13);
                m_ProgramTypeList.Add(PROGRAM_TYPE14);
                m_ProgramTypeList.Add(PROGRAM_TYPE15);
                m_ProgramTypeList.Add(PROGRAM_TYPE16);
            } catch (Exception ex) {
               SSCommon.WriteLog("Exception::ListSIFSetting::" + MethodInfo.GetCurrentMethod().Name + "::" + ex);
                throw;
            } finally {
                gdBase.EndUpdate();
            }
		}
        #endregion

        #region --- gdBase_AfterEdit ---
        /// <summary>
        /// Runs after a cell edit is committed, in two steps. First, on boolean columns, a checkbox
        /// in a cell coloured as uneditable is flipped back, which undoes the toggle. Second, any
        /// cell right of the five header columns that is not coloured as uneditable is passed to
        /// gdBase.CellEditable with an empty string, the same call the Delete key makes.
        /// </summary>
        private void gdBase_AfterEdit(object sender, RowColEventArgs e) {
            try {
                var iCol = e.Col;
                var iRow = e.Row;

                if (gdBase.Cols[iCol].DataType != null && gdBase.Cols[iCol].DataType.Equals(typeof(Boolean))) {
                    // Only cells coloured m_ColorUnEditable are reverted, such as the IX-SPMIC
                    // trigger cells marked by MakeGridRowsData. TryParseBoolean reads the value
                    // just set, and its negation is written back.
                    if (gdBase.GetCellRange(iRow, iCol).StyleNew.BackColor == SSConst.m_ColorUnEditable) {
                        bool bulData = SSCommon.TryParseBoolean(gdBase.GetData(iRow, iCol));
                        gdBase.SetData(iRow, iCol, (!bulData));
                    }
                }

                // Index 4 is the last frozen header column, so header cells never reach
                // CellEditable.
                if (iCol > 4) {
                    if (gdBase.GetCellRange(iRow, iCol).StyleDisplay.BackColor != SSConst.m_ColorUnEditable) {
                        gdBase.CellEditable(iRow, iCol, string.Empty);
                    }
                }
            } catch (Exception ex) {
                //エラーハンドリング
                SSCommon.MessageError(this.GetType().Name, MethodInfo.GetCurrentMethod().Name, ex);
            }
        }

        #endregion

        #region --- gdBase_SelChange ---
        /// <summary>
        /// 選択セル変更時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gdBase_SelChange(object sender, EventArgs e) {
            // Puts the node number of the selected terminal row into the shared
            // SSCommon.g_TerminalNumber, or an empty string when the cursor is in a header row.
            // The parent form then refreshes its device type label from it. The cast needs the
            // hosting form to be of type Parent; otherwise the exception goes to MessageError.
            try {
                // Rows at or past Fixed + Frozen (5) are terminal rows that carry a BI_NODE_NO
                // value.
                if (gdBase.Row >= gdBase.Rows.Fixed + gdBase.Rows.Frozen) {
                    SSCommon.g_TerminalNumber = SSCommon.TryParseString(gdBase.GetData(gdBase.Row, "BI_NODE_NO"));
                } else {
                    SSCommon.g_TerminalNumber = string.Empty;
                }
                ((Parent)this.ParentForm).SetDeviceTypeLabel(SSCommon.g_TerminalNumber);
            } catch (Exception ex) {
                //エラーハンドリング
                SSCommon.MessageError(this.GetType().Name, MethodInfo.GetCurrentMethod().Name, ex);
            }
        }
        #endregion

		#region --- BaseGrid_KeyDown ---
		/// <summary>
		/// グリッドのキー押下時のイベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param> 
		private void BaseGrid_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
            // Handles three shortcuts. Delete clears the selected range, Ctrl+V or Shift+Insert
            // pastes, and Ctrl+C copies. Paste and copy set Handled, so the key is not processed
            // further. Delete sets Handled only when it meets a protected column.
            try {
                string strColName = this.gdBase.Cols[this.gdBase.Col].Name;

                if (e.KeyCode == Keys.Delete) {
					int iRow = this.gdBase.Row;
					int iRowSel = this.gdBase.RowSel;
					int iCol = this.gdBase.Col;
					int iColSel = this.gdBase.ColSel;

					// Row and RowSel are the anchor and the far corner of the selection, and they
					// can come in either order. Swapping makes the loops run from top-left to
					// bottom-right. For example, a drag from row 9 up to row 6 gives Row 9 and
					// RowSel 6, which become 6..9.
					if (iRow > iRowSel) {
						int wk = iRow;
						iRow = iRowSel;
						iRowSel = wk;
					}
					if (iCol > iColSel) {
						int wk = iCol;
						iCol = iColSel;
						iColSel = wk;
					}

					for (int i = iRow; i <= iRowSel; i++) {
						for (int j = iCol; j <= iColSel; j++) {

							// SIF制御、SIP URI制御の列は削除不可
							strColName = this.gdBase.Cols[j].Name;
							// The two enable/disable columns may not be cleared. The whole Delete
							// stops at the first such column it meets, and cells visited before it
							// in the scan have already been passed to CellEditable.
							if (strColName == "FU_USE_SIF" || strColName == "FU_USE_SIP_URI") {
								e.Handled = true;
								return;
							}

							// Skips cells coloured as uneditable and title-coloured cells, so
							// header cells and IX-SPMIC trigger cells inside the selection are
							// left as they are.
							if (this.gdBase.GetCellRange(i, j).StyleDisplay.BackColor != SSConst.m_ColorUnEditable && this.gdBase.GetCellRange(i, j).StyleDisplay.BackColor != SSConst.m_TitleGridColor) {
								this.gdBase.CellEditable(i, j, string.Empty);
							}
						}
					}
					return;
				}

				// Keys.V | Keys.Control matches only that exact combination, so Ctrl+Shift+V is
				// not treated as paste.
				if (e.KeyData == (Keys.V | Keys.Control) || e.KeyData == (Keys.Insert | Keys.Shift)) {
					e.Handled = true;
					this.gdBase.CellRangePaste();
					return;
				}

				if (e.KeyData == (Keys.C | Keys.Control)) {
					e.Handled = true;
					this.gdBase.CellRangeCopy();
				}
			} catch (Exception ex) {
				//エラーハンドリング
				SSCommon.MessageError(this.GetType().Name, MethodInfo.GetCurrentMethod().Name, ex);
			}

		}
        #endregion
        #endregion

		#region === Publicメソッド定義 ===

        #region --- LinkMove ---
		/// <summary>
        /// 指定列（未指定時はSIF制御）の先頭に移動させる
		/// </summary>
		public void LinkMove(string strColName) {
            // Scrolls so the named column becomes the leftmost visible one after the frozen
            // headers. A null or empty name falls back to the SIF control column, which every
            // group layout contains.
            if(string.IsNullOrEmpty(strColName)) {
                strColName = "FU_USE_SIF";
            }
            gdBase.LeftCol = gdBase.Cols[strColName].Index;
		}
		#endregion
		#region --- MakeGridColsTitle ---
		/// <summary>
		/// グリッドのカラムタイトルの設定を行います
		/// </summary>
		private void MakeGridColsTitle() {
			// Rebuilds the columns for m_GrpNo. It keeps only the five frozen header columns and
			// adds the two enable/disable columns. For an index above 15 it adds the interval unit
			// and interval columns; otherwise it adds the six communication columns and the
			// visible trigger key columns of that group. The hidden EDIT_ROW column goes last.
			// Errors are shown through MessageError, not thrown.
			try {
                string strTmpCode = string.Empty;
                string strTmpCode2 = string.Empty;
                
                // カラム数算出
                this.gdBase.Cols.Count = this.gdBase.Cols.Fixed + this.gdBase.Cols.Frozen;

                // Gridに表示するカラムを構成する
                strTmpCode = SSCommon.ZeroFillFormat(1, 2);     // 01,02...
                
                // Both enable/disable columns appear in every layout, so the Delete key and
                // LinkMove can look them up by name whatever group is shown.
                gdBase.MakeListHeaderCode3("FU_USE_SIF");       // SIF制御
                gdBase.SetCellDataMap(ComboBoxItems.MakeEnableOrDisable, "FU_USE_SIF");
                gdBase.MakeListHeaderCode3("FU_USE_SIP_URI");   // SIP URI制御
                gdBase.SetCellDataMap(ComboBoxItems.MakeEnableOrDisable, "FU_USE_SIP_URI");
                // Any index above GRP_NO_16 selects the interval layout. MakeGridRowsData and
                // IsConsistency use the same test, so the columns they look up by name exist.
                if(m_GrpNo > GRP_NO_16) { 
                    gdBase.MakeListHeaderCode3("FU_SIF_PERIOD_SEND_INTERVAL_UNIT");  // 周期電文送信時間設定
                    gdBase.SetCellDataMap(ComboBoxItems.SifSendInterval, "FU_SIF_PERIOD_SEND_INTERVAL_UNIT");
                    gdBase.MakeListHeaderCode3("FU_SIF_PERIOD_SEND_INTERVAL");    
                } else {
                    // Keys are written with the suffix 01, which is swapped for the two-digit
                    // group number m_GrpNo + 1. For example, m_GrpNo 11 turns FU_SIF_COMM_PORT_01
                    // into FU_SIF_COMM_PORT_12. string.Replace changes every 01 in the text, so a
                    // template may contain it only as that suffix.
                    strTmpCode2 = "FU_SIF_COMM_PROGRAM_KIND_01".Replace(strTmpCode, SSCommon.ZeroFillFormat(m_GrpNo + 1, 2));
                    gdBase.MakeListHeaderCode3(strTmpCode2);                       // プログラム起動種別
                    strTmpCode2 = "FU_SIF_COMM_IPV4_ADDR_01".Replace(strTmpCode, SSCommon.ZeroFillFormat(m_GrpNo + 1, 2));
                    gdBase.MakeListHeaderCode3(strTmpCode2);                       // SIP UA接続先のIPアドレス(IPv4)
                    strTmpCode2 = "FU_SIF_COMM_IPV6_ADDR_01".Replace(strTmpCode, SSCommon.ZeroFillFormat(m_GrpNo + 1, 2));
                    gdBase.MakeListHeaderCode3(strTmpCode2);                       // SIP UA接続先のIPアドレス(IPv6)
                    strTmpCode2 = "FU_SIF_COMM_PORT_01".Replace(strTmpCode, SSCommon.ZeroFillFormat(m_GrpNo + 1, 2));
                    gdBase.MakeListHeaderCode3(strTmpCode2);                       // SIP UA接続先ポート番号
                    strTmpCode2 = "FU_SIF_COMM_SSL_01".Replace(strTmpCode, SSCommon.ZeroFillFormat(m_GrpNo + 1, 2));
                    gdBase.MakeListHeaderCode3(strTmpCode2);                       // 接続方式(SSL)
                    gdBase.SetCellDataMap(ComboBoxItems.SslIsOrNot, strTmpCode2); 
                    strTmpCode2 = "FU_SIF_COMM_CONNECT_01".Replace(strTmpCode, SSCommon.ZeroFillFormat(m_GrpNo + 1, 2));
                    gdBase.MakeListHeaderCode3(strTmpCode2);                       // 接続方法
                    gdBase.SetCellDataMap(ComboBoxItems.ConnectionMethod, strTmpCode2);
                    // Trigger key columns come from the template list
                    // SSConst.arySIFTriggerKeyName. A key is added only when its HeaderStyles
                    // entry is Visible, and MakeGridRowsData applies the same filter when it fills
                    // them.
                    for(int i = 0; i < SSConst.arySIFTriggerKeyName.Count; i++) {
                        strTmpCode2 = ((string)SSConst.arySIFTriggerKeyName[i]).Replace(strTmpCode, SSCommon.ZeroFillFormat(m_GrpNo + 1, 2));
                        if (MainDataList.HeaderStyles[strTmpCode2].Visible) {
                            gdBase.MakeListHeaderCode3(strTmpCode2);               // トリガーキー
                        }
                    }
                }

                // Merge some cells for better visual
                for (int iLoop = 0; iLoop < this.gdBase.Rows.Count; iLoop++) {
                    // Turns on merging for every row the grid holds at this point. During
                    // InitializeGrid that is only the header rows; during DispChange it also
                    // includes the terminal rows still present.
                    this.gdBase.Rows[iLoop].AllowMerging = true;
                }

                // Row 3 is one of the five header rows, and its captions are set left-aligned.
                this.gdBase.Rows[3].TextAlign = TextAlignEnum.LeftCenter;

                // データ変更チェック用
                this.gdBase.Cols.Add();
                // EDIT_ROW is added last and kept hidden. IsConsistency validates a row only when
                // the value here parses as true.
                this.gdBase.Cols[this.gdBase.Cols.Count - 1].Name = "EDIT_ROW";
                this.gdBase.Cols[this.gdBase.Cols.Count - 1].Visible = false;
			} catch (Exception ex) {
				//エラーハンドリング
				SSCommon.MessageError(this.GetType().Name, MethodInfo.GetCurrentMethod().Name, ex);
			}
		}
		#endregion

		#region --- DispChange ---
		/// <summary>
		/// 表示項目変更処理を行う
		/// </summary>
		public bool DispChange(SQLiteConnection SqlConn, int intChgNo) {
			// Switches the screen to group intChgNo when the parent's PrepareChgDsp agrees. The
			// columns are cut back to the frozen headers, m_GrpNo is set, and then columns and
			// rows are rebuilt. m_GrpNo must be set before MakeGridColsTitle and MakeGridRowsData,
			// because both build keys from it. Exceptions reach the caller, and
			// EndDispChangeMessage and EndUpdate run in both outcomes.
			bool ret = true;
            Parent frmParent = (Parent)this.ParentForm;
			try {
				gdBase.BeginUpdate();
				//-------------------------------------------------
				// 表示項目変更処理観連画面Open処理(ベースフォーム処理)
				//-------------------------------------------------
				if (frmParent.PrepareChgDsp(SqlConn)) {
                    //情報メッセージ
                    frmParent.CreateDispChangeMessage();

                    //-------------------------------------------------
					// 設定の初期化を行う
					//-------------------------------------------------
					gdBase.Cols.Count = gdBase.Cols.Frozen;
                    m_GrpNo = intChgNo;

					//-------------------------------------------------
					// グリッドを構成する
					//-------------------------------------------------
					MakeGridColsTitle();
	
					//-------------------------------------------------
					// 行情報の初期化を行う
					//-------------------------------------------------
                    MakeGridRowsData(SqlConn);
                    gdBase.SetColsTextAlign();

				} else {
                    // When the switch is refused, the group index still shown is written to the
                    // parent's m_SelLinkPanelComboPrevIndex, and false is returned with the grid
                    // untouched.
                    frmParent.m_SelLinkPanelComboPrevIndex = m_GrpNo;
                    ret = false;
                }

            } catch (Exception) {
				throw;
			} finally {

                //情報メッセージ
                frmParent.EndDispChangeMessage();

                gdBase.EndUpdate();
			}
			return ret;
		}
		#endregion

		#region --- MakeGridRowsData ---
		/// <summary>
		/// 行情報を構成します
		/// </summary>
		private void MakeGridRowsData(SQLiteConnection SqlConn) {
			// Reloads one row per terminal in the offset range. It cuts the grid back to the
			// header rows, then for each terminal reads its base data and database settings, adds
			// a row, and fills the header cells and the current layout's cells through
			// gdBase.SetTermData. The columns must already match m_GrpNo, because cells are found
			// by key. Errors go to MessageError, so a failure can leave a partly filled grid.
			try {
				//-------------------------------------------------
				// 行情報の初期化を行う
				//-------------------------------------------------
				gdBase.Rows.Count = ROW_COUNT;
                
				//-------------------------------------------------
				// 定義ファイルを読み込む
				//-------------------------------------------------
                TerminalDataList TermData = new TerminalDataList(); // 端末毎設定データ
                TerminalBaseDataList TerminalBaseData = null;       // 基本設定データ
                string strTerminalKeyName = string.Empty;           // 端末のキー名

                string strTmpCode = string.Empty;                   // カラムコードテンポラリー
                string strTmpCode2 = string.Empty;                  // カラムコードテンポラリー

                string NodeFlg = string.Empty;
                bool bulData = false;

				// The first added row's index equals the header row count, 5, and it rises by one
				// per terminal. Offsets 2 to 5 therefore fill rows 5, 6 and 7.
				int iTerminalCnt = gdBase.Rows.Count;               // 追加行の行番号

                strTmpCode = SSCommon.ZeroFillFormat(1, 2);         // 01,02...

                // 端末数分ループ（画面の行数)
                var siteList = MainDataList.TerminalBaseList.Keys.ToArray();
                // siteList fixes the key order of TerminalBaseList once, and the offsets index
                // into it; the upper offset is exclusive.
                for (int iRowIdx = m_Rows_Start_Offset; iRowIdx < m_Rows_End_Offset; iRowIdx++) {

                    // 基本設定情報を取得する
                    TerminalBaseData = MainDataList.TerminalBaseList[siteList[iRowIdx]];
                    // The device key name is kept for the IX-SPMIC check on the trigger keys
                    // below.
                    strTerminalKeyName = MainDataList.DeviceTypes[TerminalBaseData.TerminalData["BI_DEVICE_TYPE"]].KeyName;

                    // 端末の設定データ取得
                    SSCommon.SettingDataInit(ref TermData);
                    // TermData is one object shared by all iterations, and SettingDataInit is
                    // called on it before each terminal's database read.
                    SSCommon.IsDBDataMinimumRead(SqlConn, siteList[iRowIdx], ref TermData, "FU_USE_SIF");

                    #region 登録タイプ判断
                    // NodeFlg comes from the terminal's base data and is passed to every
                    // SetTermData call for this row.
                    NodeFlg = SSCommon.ChkReleaseType(TerminalBaseData);
                    #endregion

                    // Rowを追加する
                    gdBase.Rows.Add();

                    // ヘッダー部設定
                    gdBase.MakeHeaderData(iTerminalCnt, TerminalBaseData, SSCommon.TryParseInt32(TerminalBaseData.TerminalData["CONS_NUMBER"]));

                    gdBase.SetTermData(iTerminalCnt, "FU_USE_SIF", TermData, NodeFlg);     
                    gdBase.SetTermData(iTerminalCnt, "FU_USE_SIP_URI", TermData, NodeFlg);     
                    if(m_GrpNo > GRP_NO_16) { 
                        gdBase.SetTermData(iTerminalCnt, "FU_SIF_PERIOD_SEND_INTERVAL_UNIT", TermData, NodeFlg);         
                        gdBase.SetTermData(iTerminalCnt, "FU_SIF_PERIOD_SEND_INTERVAL", TermData, NodeFlg);                
                    } else {
                        // プログラム起動種別設定
                        strTmpCode2 = "FU_SIF_COMM_PROGRAM_KIND_01".Replace(strTmpCode, SSCommon.ZeroFillFormat(m_GrpNo + 1, 2));
                        gdBase.SetTermData(iTerminalCnt, strTmpCode2, TermData, NodeFlg);
                        // SIP UA接続先のIPアドレス(IPv4)設定
                        strTmpCode2 = "FU_SIF_COMM_IPV4_ADDR_01".Replace(strTmpCode, SSCommon.ZeroFillFormat(m_GrpNo + 1, 2));
                        gdBase.SetTermData(iTerminalCnt, strTmpCode2, TermData, NodeFlg);
                        // SIP UA接続先のIPアドレス(IPv6)設定
                        strTmpCode2 = "FU_SIF_COMM_IPV6_ADDR_01".Replace(strTmpCode, SSCommon.ZeroFillFormat(m_GrpNo + 1, 2));
                        gdBase.SetTermData(iTerminalCnt, strTmpCode2, TermData, NodeFlg);
                        // SIP UA接続先ポート番号設定
                        strTmpCode2 = "FU_SIF_COMM_PORT_01".Replace(strTmpCode, SSCommon.ZeroFillFormat(m_GrpNo + 1, 2));
                        gdBase.SetTermData(iTerminalCnt, strTmpCode2, TermData, NodeFlg);
                        // 接続方式(SSL)設定
                        strTmpCode2 = "FU_SIF_COMM_SSL_01".Replace(strTmpCode, SSCommon.ZeroFillFormat(m_GrpNo + 1, 2));
                        gdBase.SetTermData(iTerminalCnt, strTmpCode2, TermData, NodeFlg);
                        // 接続方法設定
                        strTmpCode2 = "FU_SIF_COMM_CONNECT_01".Replace(strTmpCode, SSCommon.ZeroFillFormat(m_GrpNo + 1, 2));
                        gdBase.SetTermData(iTerminalCnt, strTmpCode2, TermData, NodeFlg);
                        // トリガーキー
                        for (int i = 0; i < SSConst.arySIFTriggerKeyName.Count; i++) {
                            strTmpCode2 = ((string)SSConst.arySIFTriggerKeyName[i]).Replace(strTmpCode, SSCommon.ZeroFillFormat(m_GrpNo + 1, 2));
                            if (MainDataList.HeaderStyles[strTmpCode2].Visible) {
                                // IX-SPMICの場合は「通話終了送信_xx」「応答操作_xx」が不要のため非活性にする
                                if (((string)SSConst.arySIFTriggerKeyName[i]).Equals("FU_SIF_CALL_RECEIVE_END_01") || ((string)SSConst.arySIFTriggerKeyName[i]).Equals("FU_SIF_REPLY_OPERATION_01")) {
                                    // The template names, still ending in 01, are compared, so
                                    // this check applies in every group. For an IX-SPMIC terminal,
                                    // these two trigger cells get no data and are coloured as
                                    // uneditable. That colour makes gdBase_AfterEdit revert
                                    // checkbox changes and makes the Delete key skip them.
                                    if (strTerminalKeyName.Equals("IX-SPMIC")) {
                                        gdBase.GetCellRange(iTerminalCnt, gdBase.Cols[strTmpCode2].Index).StyleNew.BackColor = SSConst.m_ColorUnEditable;

                                    } else {
                                        // トリガーキー
                                        gdBase.SetTermData(iTerminalCnt, strTmpCode2, TermData, NodeFlg);
                                    }
                                } else {
                                    // トリガーキー
                                    gdBase.SetTermData(iTerminalCnt, strTmpCode2, TermData, NodeFlg);
                                }
                            }
                        }
                    }
                    
                    #region --- 表示行の有無を確認 ---
                    // bulData becomes true once any added row is visible. If none is, for example
                    // because the range is empty, a "terminal not found" notice is shown after the
                    // loop.
                    if (gdBase.Rows[iTerminalCnt].Visible) {
                        bulData = true;
                    }
                    #endregion

					iTerminalCnt++;
				}

                if (!bulData) {
                    //該当端末は見つかりません。
                    SSCommon.MessageComplete(MessageCommon.MsgComWarTerminalNotFound);
                }
			} catch (Exception ex) {
				//エラーハンドリング
				SSCommon.MessageError(this.GetType().Name, MethodInfo.GetCurrentMethod().Name, ex);
			}
		}
		#endregion

        #region --- DispChange2 ---
        /// <summary>
        /// 表示チェンジ時の更新処理
        /// </summary>
        /// <param name="SqlConn"></param>
        public void DispChange(SQLiteConnection SqlConn) {
            // Refreshes only the terminal rows and keeps the current group's columns. Once
            // PrepareChgDsp agrees, the display range is fetched again and MakeGridRowsData
            // reloads. Unlike the two-argument overload, it does not touch m_GrpNo or the columns.
            try {
                Parent frmParent = (Parent)this.ParentForm;

                //-------------------------------------------------
                // 変更通知確認を行う
                //-------------------------------------------------
                if (!frmParent.PrepareChgDsp(SqlConn)) {
                    return;
                }

                //-------------------------------------------------
                // 画面変更処理に伴う処理
                //-------------------------------------------------
                gdBase.BeginUpdate();
                SSCommon.GetTermDispRowsIndex(ref m_Rows_Start_Offset, ref m_Rows_End_Offset);
                MakeGridRowsData(SqlConn);
            } catch (Exception) {
                throw;
            } finally {
                gdBase.EndUpdate();
            }
        }
        #endregion

		#region --- IsConsistency ---
		/// <summary>
		/// 設定画面項目内容の妥当性を調査します。
		/// </summary>
		/// <param name="strMsg">結果メッセージ</param>
        public bool IsConsistency(SQLiteConnection SqlConn, ref string strMsg) {
			// Checks only visible rows whose EDIT_ROW value parses as true, and stops at the first
			// row found invalid. Each problem cell is coloured m_ColorErr. strMsg is set, and the
			// cursor moved to the cell, only while strMsg is still empty, so a message passed in
			// is kept. Rows of IX terminals are not checked. Exceptions go to MessageError, and
			// the current result is returned.
			bool ret = true;		// 結果

			try {
				int intRowsStart = gdBase.Rows.Fixed;			// グリッドデータ行開始位置
				int iRows = gdBase.Rows.Count;					// 行数
				List<int> EditRowIndexList = new List<int>();	// 変更のあった行リスト

				//-------------------------------------------------
				// 変更があった行を取得する
				//-------------------------------------------------
                for(int iDataRow = intRowsStart; iDataRow < iRows; iDataRow++) {
                   // Both conditions are required, so a row hidden by the display setup is never
                   // checked even if it was edited.
                   if (gdBase.Rows[iDataRow].Visible && SSCommon.TryParseBoolean(gdBase.GetData(iDataRow, "EDIT_ROW"))) {
                       EditRowIndexList.Add(iDataRow);
                   }
			    }
                
				//-------------------------------------------------
				// 項目ごと妥当性を調べる
				//-------------------------------------------------

				int iRow = 0;							// 行番号
				string strData01 = string.Empty;		//
				string strData02 = string.Empty;		//
				string strHeaderCode = string.Empty;	// ヘッダーコード

				string strProgramType = string.Empty;
				string strPortNumber = string.Empty;
				string strIpAddressV4 = string.Empty;
				string strIpAddressV6 = string.Empty;
				string strSsl = string.Empty;
				string strConnect = string.Empty;

                // Holds this terminal's stored settings for all groups. It is used to find another
                // group that already uses the same address and port.
                TerminalDataList zyroSettingTermData = null;
    			CellRange cell = null;
                // The system transmission mode. An empty IPv4 or IPv6 address is an error only
                // when this equals IPv4 or IPv6 respectively.
                string strServerAddressSet = MainDataList.SystemData.Transmission;
                int nSecond = 0;

                string COL_TMP_CODE = string.Empty;                 // カラムコードテンポラリー

                COL_TMP_CODE = SSCommon.ZeroFillFormat(1, 2);       // 01,02...

                if (EditRowIndexList.Count > 0) {
					//-------------------------------------------------
					// 変更行を処理する
					//-------------------------------------------------
					for (int jLoop = 0; jLoop < EditRowIndexList.Count; jLoop++) {
						iRow = (int)EditRowIndexList[jLoop];
						string strNodeNo = SSCommon.TryParseString(gdBase.GetData(iRow, "BI_NODE_NO"));
                        string strDeviceType = SSCommon.TBDataListRead(MainDataList.TerminalBaseList[strNodeNo], "BI_DEVICE_TYPE");
	                    string strKeyName = MainDataList.DeviceTypes[strDeviceType].KeyName;

                        if (!Device.IsIxTerminal(strKeyName)) {
                            // Interval layout: both the value and the unit must be filled. Unit 1
                            // (seconds) then needs 1 to 59, and unit 2 (minutes) needs 0 to 1440.
                            // For example, 90 with unit 1 fails and 90 with unit 2 passes. Any
                            // other unit value gets no range check.
                            if (m_GrpNo > GRP_NO_16) { 
                                //-----------------------------------------
                                // 周期電文送信時間設定　未入力時はエラー
                                //-----------------------------------------
                                strData01 = SSCommon.TryParseString(gdBase.GetData(iRow, gdBase.Cols["FU_SIF_PERIOD_SEND_INTERVAL"].Index));
                                strData02 = SSCommon.TryParseString(gdBase.GetData(iRow, gdBase.Cols["FU_SIF_PERIOD_SEND_INTERVAL_UNIT"].Index));
                                // When both fields are empty, the interval cell is the one marked,
                                // because it is tested first. The break ends the scan of all rows,
                                // not just this one.
                                if (string.IsNullOrEmpty(strData01) || string.IsNullOrEmpty(strData02)) {
                                    if (string.IsNullOrEmpty(strData01)) {
                                        cell = gdBase.GetCellRange(iRow, gdBase.Cols["FU_SIF_PERIOD_SEND_INTERVAL"].Index);
                                    } else {
                                        cell = gdBase.GetCellRange(iRow, gdBase.Cols["FU_SIF_PERIOD_SEND_INTERVAL_UNIT"].Index);
                                    }
                                    cell.StyleNew.BackColor = SSConst.m_ColorErr;
                                    if (string.IsNullOrEmpty(strMsg)) {
                                        strMsg = MessageCommon.MsgWarListUpdate;
                                        gdBase.Select(cell, true);     // エラーセルにフォーカス
                                    }
                                    ret = false;
									break;
                                }

                                // 秒：1~59,分：0~1440の範囲チェック
                                nSecond = SSCommon.TryParseInt32(strData01);
                                switch (strData02) {
                                    // 秒選択の場合
                                    case "1":
                                        if (nSecond < SEC_MIN || nSecond > SEC_MAX) {
                                            if (string.IsNullOrEmpty(strMsg)) {
                                                strMsg = MessageCommon.MsgWarListUpdate;
                                            }
                                            ret = false;
                                        }
                                        break;

                                    // 分選択の場合
                                    case "2":
                                        if (nSecond < MINITE_MIN || nSecond > MINITE_MAX) {
                                            if (string.IsNullOrEmpty(strMsg)) {
                                                strMsg = MessageCommon.MsgWarListUpdate;
                                            }
                                            ret = false;
                                        }
                                        break;
                                }

                                // A value out of range marks the interval cell, not the unit cell.
                                if (ret == false) {
                                    cell = gdBase.GetCellRange(iRow, gdBase.Cols["FU_SIF_PERIOD_SEND_INTERVAL"].Index);
                                    cell.StyleNew.BackColor = SSConst.m_ColorErr;
                                    if (string.IsNullOrEmpty(strMsg)) {
                                        gdBase.Select(cell, true);
                                        strMsg = MessageCommon.MsgWarListUpdate;
                                    }
                                    break;
                                }
                                // Moves to the next edited row; the communication checks below do
                                // not apply to the interval layout.
                                continue;
                            }
                            // DBの端末設定値を読み込む
                            SSCommon.SettingDataInit(ref zyroSettingTermData);
                            // Fresh database read for this terminal. Only one group is in the
                            // grid, so the duplicate checks compare the edited group's grid values
                            // with the other groups' stored values.
                            SSCommon.IsDBDataMinimumRead(SqlConn, strNodeNo, ref zyroSettingTermData, "FU_USE_SIF");

                            // Set by either address duplicate check and read later by the port
                            // check, so a clash colours both the address cell and the port cell.
                            bool errOverLap = false;             // 重複エラー回避用
                            #region 一行内の項目間連携妥当性チェック
                            //-----------------------------------------
                            // プログラム起動種別
                            //-----------------------------------------
                            strHeaderCode = "FU_SIF_COMM_PROGRAM_KIND_01".Replace(COL_TMP_CODE, SSCommon.ZeroFillFormat(m_GrpNo + 1, 2));
                            strProgramType = SSCommon.TryParseString(gdBase.GetData(iRow, gdBase.Cols[strHeaderCode].Index));

                            //-----------------------------------------
                            // SIP UA接続先のIPアドレス(IPv4)
                            //-----------------------------------------
                            strHeaderCode = "FU_SIF_COMM_IPV4_ADDR_01".Replace(COL_TMP_CODE, SSCommon.ZeroFillFormat(m_GrpNo + 1, 2));
                            strIpAddressV4 = SSCommon.TryParseString(gdBase.GetData(iRow, gdBase.Cols[strHeaderCode].Index));
                            //-----------------------------------------
                            // SIP UA接続先のIPアドレス(IPv6)
                            //-----------------------------------------
                            strHeaderCode = "FU_SIF_COMM_IPV6_ADDR_01".Replace(COL_TMP_CODE, SSCommon.ZeroFillFormat(m_GrpNo + 1, 2));
                            strIpAddressV6 = SSCommon.TryParseString(gdBase.GetData(iRow, gdBase.Cols[strHeaderCode].Index));
                            //-----------------------------------------
                            // SIP UA接続先ポート番号
                            //-----------------------------------------
                            strHeaderCode = "FU_SIF_COMM_PORT_01".Replace(COL_TMP_CODE, SSCommon.ZeroFillFormat(m_GrpNo + 1, 2));
                            strPortNumber = SSCommon.TryParseString(gdBase.GetData(iRow, gdBase.Cols[strHeaderCode].Index));
                            //-----------------------------------------
                            // 接続方式(SSL)
                            //-----------------------------------------
                            strHeaderCode = "FU_SIF_COMM_SSL_01".Replace(COL_TMP_CODE, SSCommon.ZeroFillFormat(m_GrpNo + 1, 2));
                            strSsl = SSCommon.TryParseString(gdBase.GetData(iRow, gdBase.Cols[strHeaderCode].Index));
                            // -1 in the SSL column and 0 in the connection column both mean
                            // nothing was chosen, so the checks below treat them as empty.
                            if(strSsl == "-1") {
                                strSsl = string.Empty;
                            }

                            //-----------------------------------------
                            // 接続方法
                            //-----------------------------------------
                            strHeaderCode = "FU_SIF_COMM_CONNECT_01".Replace(COL_TMP_CODE, SSCommon.ZeroFillFormat(m_GrpNo + 1, 2));
                            strConnect = SSCommon.TryParseString(gdBase.GetData(iRow, gdBase.Cols[strHeaderCode].Index));
                            if(strConnect == "0") {
                                strConnect = string.Empty;
                            }

                            #endregion
                            #region 項目の関連性を調査する
                            // All-or-nothing rule. If all six fields are empty, the group is
                            // unused and passes. Once any one is filled, program type, port, SSL
                            // and connection become required, and each address is required only
                            // under its own transmission mode.
                            if (!string.IsNullOrEmpty(strProgramType) 
                                || !string.IsNullOrEmpty(strIpAddressV4) 
                                || !string.IsNullOrEmpty(strIpAddressV6) 
                                || !string.IsNullOrEmpty(strPortNumber) 
                                || !string.IsNullOrEmpty(strSsl)
                                || !string.IsNullOrEmpty(strConnect)) {
                            
                                //-----------------------------------------
                                // プログラム起動種別
                                //-----------------------------------------
                                if (string.IsNullOrEmpty(strProgramType)) {
                                    ret = false;
                                    strHeaderCode = "FU_SIF_COMM_PROGRAM_KIND_01".Replace(COL_TMP_CODE, SSCommon.ZeroFillFormat(m_GrpNo + 1, 2));
                                    cell = gdBase.GetCellRange(iRow, gdBase.Cols[strHeaderCode].Index);
                                    cell.StyleNew.BackColor = SSConst.m_ColorErr;
                                    if (string.IsNullOrEmpty(strMsg)) {
                                        strMsg = MessageCommon.MsgWarListUpdate_Relation;
                                        gdBase.Select(cell, true);     // エラーセルにフォーカス
                                    }
                                } else {
                                    // ret is worked out again from the list: reset to false, then
                                    // set true on a match. This depends on ret being true when a
                                    // row's checks begin, which holds because any earlier failure
                                    // has already left the loop.
                                    ret = false;
                                    foreach( var proType in m_ProgramTypeList) {
                                        if (strProgramType == proType) {
                                            ret = true;
                                            break;
                                        }
                                    }
                                    if (!ret) {
                                        // 不正なプログラム種別
                                        strHeaderCode = "FU_SIF_COMM_PROGRAM_KIND_01".Replace(COL_TMP_CODE, SSCommon.ZeroFillFormat(m_GrpNo + 1, 2));
                                        cell = gdBase.GetCellRange(iRow, gdBase.Cols[strHeaderCode].Index);
                                        cell.StyleNew.BackColor = SSConst.m_ColorErr;
                                        if (string.IsNullOrEmpty(strMsg)) {
                                            strMsg = MessageCommon.MsgWarListUpdate;
                                            gdBase.Select(cell, true);     // エラーセルにフォーカス
                                        }
                                    }
                                }

                                //-----------------------------------------
                                // SIP UA接続先のIPアドレス(IPv4) 
                                //-----------------------------------------
                                if (string.IsNullOrEmpty(strIpAddressV4)) {
                                    if ("IPv4" == strServerAddressSet) {
                                        ret = false;
                                        strHeaderCode = "FU_SIF_COMM_IPV4_ADDR_01".Replace(COL_TMP_CODE, SSCommon.ZeroFillFormat(m_GrpNo + 1, 2));
                                        cell = gdBase.GetCellRange(iRow, gdBase.Cols[strHeaderCode].Index);
                                        cell.StyleNew.BackColor = SSConst.m_ColorErr;
                                        if (string.IsNullOrEmpty(strMsg)) {
                                            strMsg = MessageCommon.MsgWarListUpdate_Relation;
                                            gdBase.Select(cell, true);     // エラーセルにフォーカス
                                        }
                                    }
                                } else {
                                    strHeaderCode = "FU_SIF_COMM_IPV4_ADDR_01".Replace(COL_TMP_CODE, SSCommon.ZeroFillFormat(m_GrpNo + 1, 2));
                                    cell = gdBase.GetCellRange(iRow, gdBase.Cols[strHeaderCode].Index);
                                    
                                    // 重複チェック
                                    for (int iIdx = 0; iIdx < 16; iIdx++) {
                                        if (iIdx != m_GrpNo) {
                                            string strIpv4Key = "FU_SIF_COMM_IPV4_ADDR_01".Replace(COL_TMP_CODE, SSCommon.ZeroFillFormat(iIdx + 1, 2));
                                            string strPortKey = "FU_SIF_COMM_PORT_01".Replace(COL_TMP_CODE, SSCommon.ZeroFillFormat(iIdx + 1, 2));
                                            if (strIpAddressV4 == SSCommon.TDataListRead(zyroSettingTermData, strIpv4Key)
                                                && strPortNumber == SSCommon.TDataListRead(zyroSettingTermData, strPortKey)) {
                                                errOverLap = true;
                                                ret = false;
                                                if (string.IsNullOrEmpty(strMsg)) {
                                                    // The message names the current group's port column
                                                    // through its HeaderCaptions Code5 text, placed
                                                    // where [ReplaceString] stands.
                                                    strMsg = MessageCommon.MsgWarSIFCommDuplication.Replace("[ReplaceString]", MainDataList.HeaderCaptions["FU_SIF_COMM_PORT_01".Replace(COL_TMP_CODE, SSCommon.ZeroFillFormat(m_GrpNo + 1, 2))].Code5);
                                                    gdBase.Select(cell, true);     // エラーセルにフォーカス
                                                }
                                                cell.StyleNew.BackColor = SSConst.m_ColorErr;
                                            }
                                        }
                                    }
                                    // With no clash, the cell gets the editing colour, replacing
                                    // any error colour left by an earlier check.
                                    if (!errOverLap) {
                                        cell.StyleNew.BackColor = SSConst.m_ColorEditing;
                                    }
                                }

                                //-----------------------------------------
                                // SIP UA接続先のIPアドレス(IPv6) 
                                //-----------------------------------------
                                if (string.IsNullOrEmpty(strIpAddressV6)) {
                                    if ("IPv6" == strServerAddressSet) {
                                        ret = false;
                                        strHeaderCode = "FU_SIF_COMM_IPV6_ADDR_01".Replace(COL_TMP_CODE, SSCommon.ZeroFillFormat(m_GrpNo + 1, 2));
                                        cell = gdBase.GetCellRange(iRow, gdBase.Cols[strHeaderCode].Index);
                                        cell.StyleNew.BackColor = SSConst.m_ColorErr;
                                        if (string.IsNullOrEmpty(strMsg)) {
                                            strMsg = MessageCommon.MsgWarListUpdate_Relation;
                                            gdBase.Select(cell, true);     // エラーセルにフォーカス
                                        }
                                    }
                                } else {
                                    strHeaderCode = "FU_SIF_COMM_IPV6_ADDR_01".Replace(COL_TMP_CODE, SSCommon.ZeroFillFormat(m_GrpNo + 1, 2));
                                    cell = gdBase.GetCellRange(iRow, gdBase.Cols[strHeaderCode].Index);
                                    
                                    // 重複チェック
                                    for (int iIdx = 0; iIdx < 16; iIdx++) {
                                        if (iIdx != m_GrpNo) {
                                            string strIpv6Key = "FU_SIF_COMM_IPV6_ADDR_01".Replace(COL_TMP_CODE, SSCommon.ZeroFillFormat(iIdx + 1, 2));
                                            string strPortKey = "FU_SIF_COMM_PORT_01".Replace(COL_TMP_CODE, SSCommon.ZeroFillFormat(iIdx + 1, 2));
                                            if (strIpAddressV6 == SSCommon.TDataListRead(zyroSettingTermData, strIpv6Key)
                                                && strPortNumber == SSCommon.TDataListRead(zyroSettingTermData, strPortKey)) {
                                                errOverLap = true;
                                                ret = false;
                                                if (string.IsNullOrEmpty(strMsg)) {
                                                    strMsg = MessageCommon.MsgWarSIFCommDuplication.Replace("[ReplaceString]", MainDataList.HeaderCaptions["FU_SIF_COMM_PORT_01".Replace(COL_TMP_CODE, SSCommon.ZeroFillFormat(m_GrpNo + 1, 2))].Code5);
                                                    gdBase.Select(cell, true);     // エラーセルにフォーカス
                                                }
                                                cell.StyleNew.BackColor = SSConst.m_ColorErr;
                                            }
                                        }
                                    }
                                    if (!errOverLap) {
                                        cell.StyleNew.BackColor = SSConst.m_ColorEditing;
                                    }
                                }

                                //-----------------------------------------
                                // SIP UA接続先ポート番号
                                //-----------------------------------------
                                if (string.IsNullOrEmpty(strPortNumber)) {
                                    ret = false;
                                    strHeaderCode = "FU_SIF_COMM_PORT_01".Replace(COL_TMP_CODE, SSCommon.ZeroFillFormat(m_GrpNo + 1, 2));
                                    cell = gdBase.GetCellRange(iRow, gdBase.Cols[strHeaderCode].Index);
                                    cell.StyleNew.BackColor = SSConst.m_ColorErr;
                                    if (string.IsNullOrEmpty(strMsg)) {
                                        strMsg = MessageCommon.MsgWarListUpdate_Relation;
                                        gdBase.Select(cell, true);     // エラーセルにフォーカス
                                    }
                                } else {
                                    strHeaderCode = "FU_SIF_COMM_PORT_01".Replace(COL_TMP_CODE, SSCommon.ZeroFillFormat(m_GrpNo + 1, 2));
                                    cell = gdBase.GetCellRange(iRow, gdBase.Cols[strHeaderCode].Index);
                                    // A clash found in either address check also fails the port,
                                    // so both halves of the pair turn red.
                                    if (errOverLap) {
                                        ret = false;
                                        cell.StyleNew.BackColor = SSConst.m_ColorErr;
                                    } else {
                                        cell.StyleNew.BackColor = SSConst.m_ColorEditing;
                                    }
                                }

                                //-----------------------------------------
                                // 接続方式(SSL)
                                //-----------------------------------------
                                if (string.IsNullOrEmpty(strSsl)) {
                                    ret = false;
                                    strHeaderCode = "FU_SIF_COMM_SSL_01".Replace(COL_TMP_CODE, SSCommon.ZeroFillFormat(m_GrpNo + 1, 2));
                                    cell = gdBase.GetCellRange(iRow, gdBase.Cols[strHeaderCode].Index);
                                    cell.StyleNew.BackColor = SSConst.m_ColorErr;
                                    if (string.IsNullOrEmpty(strMsg)) {
                                        strMsg = MessageCommon.MsgWarListUpdate_Relation;
                                        gdBase.Select(cell, true);     // エラーセルにフォーカス
                                    }
                                }

                                //-----------------------------------------
                                // 接続方法
                                //-----------------------------------------
                                if (string.IsNullOrEmpty(strConnect)) {
                                    ret = false;
                                    strHeaderCode = "FU_SIF_COMM_CONNECT_01".Replace(COL_TMP_CODE, SSCommon.ZeroFillFormat(m_GrpNo + 1, 2));
                                    cell = gdBase.GetCellRange(iRow, gdBase.Cols[strHeaderCode].Index);
                                    cell.StyleNew.BackColor = SSConst.m_ColorErr;
                                    if (string.IsNullOrEmpty(strMsg)) {
                                        strMsg = MessageCommon.MsgWarListUpdate_Relation;
                                        gdBase.Select(cell, true);     // エラーセルにフォーカス
                                    }
                                }
                            }
                            
                            #endregion
                            #region NG時は処理を中止する
                            // Stops at the first invalid row, so rows after it are not checked and
                            // keep their earlier colours.
                            if (!ret) {
                                // 異常発生で行をアボートする
                                break;
                            }
                            #endregion
                        }
					}
				}
			} catch (Exception ex) {
                //エラーハンドリング
                SSCommon.MessageError(this.GetType().Name, MethodInfo.GetCurrentMethod().Name, ex);
			}

			// True when every checked row passed, and also when no edited rows were found.
			return ret;
		}
		#endregion
		#endregion

        #region === コンポーネント ===
        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true</param>
        protected override void Dispose(bool disposing) {
            // Releases the designer container, then hands over to the base class.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 画面コントロールを構成します
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ListSIFSetting));
            this.gdBase = new SupportTool.Controls.BaseGrid();
            this.lblInputRequired = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.gdBase)).BeginInit();
            this.SuspendLayout();
            // 
            // gdBase
            // 
            this.gdBase.AllowDragging = AllowDraggingEnum.None;
            this.gdBase.AllowMerging = AllowMergingEnum.Custom;
            this.gdBase.AutoClipboard = true;
            this.gdBase.ColumnInfo = "5,0,0,0,0,90,Columns:0{Style:\"BackColor:AliceBlue;\";}\t1{Style:\"BackColor:AliceBlue;\";}\t2{Style:\"BackColor:AliceBlue;\";}\t3{Style:\"BackColor:AliceBlue;\";}\t4{Style:\"BackColor:AliceBlue;\";}\t";
            this.gdBase.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gdBase.KeyActionTab = KeyActionEnum.MoveAcrossOut;
            this.gdBase.Location = new System.Drawing.Point(0, 0);
            this.gdBase.Name = "gdBase";
            this.gdBase.Rows.Count = 5;
            this.gdBase.Rows.DefaultSize = 18;
            this.gdBase.Rows.Fixed = 5;
            this.gdBase.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.gdBase.ScrollOptions = ScrollFlags.DelayedScroll;
            this.gdBase.Size = new System.Drawing.Size(1029, 670);
            this.gdBase.StyleInfo = resources.GetString("gdBase.StyleInfo");
            this.gdBase.TabIndex = 1;
            // 
            // lblInputRequired
            // 
            this.lblInputRequired.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblInputRequired.AutoSize = true;
            this.lblInputRequired.BackColor = System.Drawing.Color.Transparent;
            this.lblInputRequired.ForeColor = System.Drawing.Color.Red;
            this.lblInputRequired.Location = new System.Drawing.Point(381, 9);
            this.lblInputRequired.Name = "lblInputRequired";
            this.lblInputRequired.Size = new System.Drawing.Size(35, 12);
            this.lblInputRequired.TabIndex = 0;
            this.lblInputRequired.Text = "label1";
            // 
            // ListSIFSetting
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Info;
            this.ClientSize = new System.Drawing.Size(1029, 670);
            this.Controls.Add(this.lblInputRequired);
            this.Controls.Add(this.gdBase);
            this.Name = "ListSIFSetting";
            this.Text = "ListSIFSetting";
            ((System.ComponentModel.ISupportInitialize)(this.gdBase)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
	}
}
