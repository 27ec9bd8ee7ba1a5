/*
 * A paging settings control: the designer lays out labels and a panel, then the constructor shows
 * the terminal-select button only in extended mode, sets fonts and texts, builds a grid and places
 * it in the panel. The grid has one fixed header row, a name column, a Boolean unicast column and
 * a hidden third column, with captions and widths taken from MainDataList. Errors while building
 * the grid are reported and rethrown, so construction fails; font and text errors are only
 * reported.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SupportTool.Commons;
using SupportTool.ConfigFiles;
using C1.Win.C1FlexGrid;

namespace SupportTool.Controls {
	/// <summary>
	/// [	AllAtOncePaging	]
	///		一斉ペーシング画面の各設定を行うユーザーコントロールクラス
	///	</summary>
	public partial class AllAtOncePaging : UserControl {
		public AllAtOncePaging() {
			try {
				InitializeComponent();
				if( !SSCommon.IsExistExtendMode() ) {
					btnTerminalSelect.Visible = false;
				} else {
					btnTerminalSelect.Visible = true;
				}
				// Fonts and texts are set before InitializeGrid, and the grid is added to plGrid
				// only after InitializeGrid has resized that panel.
				InitializeFontAndLabelText();
				InitializeGrid();
				this.plGrid.Controls.Add( this.m_PagingGrid );
			} catch ( Exception ex ) {
				SSCommon.MessageError( GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex );
				// Rethrowing after the report lets the code creating this control see the failure.
				throw;
			}
		}

		#region 列情報

		/// <summary>
		/// [ 端末リスト ]
		/// </summary>
		public const int COL_LIST	= 0;

		/// <summary>
		/// [ ユニキャスト ]
		/// </summary>
		public const int COL_UNICAST = 1;

		/// <summary>
		///	[ 端末情報リスト ] 
		/// </summary>
		public const int COL_NUM = 2;

		#endregion

		#region 行情報

		/// <summary>
		/// [ ヘッダー行 ]
		/// </summary>
		public const int ROW_TITLE1 = 0;

		#endregion

		#region 列数および行数

		/// <summary>
		///	[ 列数 ]
		/// </summary>
		public const int COL_COUNT = 3;

		/// <summary>
		/// [ 行数 ]
		/// </summary>
		public const int ROW_COUNT = 1;

		#endregion

		#region 固定された行、列の数

		/// <summary>
		/// [ 固定された列数 ]
		/// </summary>
		public const int COL_FIXED = 0;

		/// <summary>
		/// [ 固定された行数 ]
		/// </summary>
		public const int ROW_FIXED = 1;

		/// <summary>
		/// [ フリーズされた列数 ]
		/// </summary>
		public const int COL_FROZEN = 0;

		/// <summary>
		/// [ フリーズされた行数 ]
		/// </summary>
		public const int ROW_FROZEN = 0;

		#endregion

		/// <summary>
		/// Read-only access to the grid instance created with the field below.
		/// </summary>
		public BaseGrid PagingGrid { get { return m_PagingGrid; } }
		private BaseGrid m_PagingGrid = new BaseGrid();		//一斉ページング用グリッド


		/// <summary>
		/// [ グリッドの初期化を行う ]
		///		ヘッダーの文字設定や列幅を設定
		/// </summary>
		private void InitializeGrid() {
			try {
				this.m_PagingGrid.BeginUpdate();

				// With ROW_COUNT 1 and ROW_FIXED 1 the grid starts with only the header row and no
				// terminal rows.
				this.m_PagingGrid.Rows.Count	= ROW_COUNT;
				this.m_PagingGrid.Cols.Count	= COL_COUNT;

				this.m_PagingGrid.Rows.Fixed	= ROW_FIXED;
				this.m_PagingGrid.Cols.Fixed	= COL_FIXED;

				this.m_PagingGrid.Rows.Frozen	= ROW_FROZEN;
				this.m_PagingGrid.Cols.Frozen	= COL_FROZEN;

				//列名情報
				this.m_PagingGrid.Cols[ COL_LIST ].Name = "APG_NAME";
				this.m_PagingGrid.Cols[ COL_UNICAST ].Name = "APG_CAST";
				this.m_PagingGrid.Cols[ COL_LIST ].Width = MainDataList.HeaderStyles[ "APG_NAME" ].Width;
				this.m_PagingGrid.Cols[ COL_UNICAST ].Width = MainDataList.HeaderStyles[ "APG_CAST" ].Width;

				//端末リスト情報
				this.m_PagingGrid.Cols[ COL_NUM ].Visible = false;
				this.m_PagingGrid.Cols[ COL_UNICAST ].DataType = typeof( Boolean );
				this.m_PagingGrid.SetData( 0, COL_UNICAST, false );
				// Marks the unicast column as the user-editable one, unlike the name column below.
				this.m_PagingGrid.Cols[ COL_UNICAST ].StyleNew.BackColor = SSConst.m_ColorEditable;
				//編集不可
				this.m_PagingGrid.Cols[ COL_LIST ].AllowEditing = false;

				//先頭行にヘッダー文字列を挿入
				this.m_PagingGrid.SetData( 0, COL_LIST, MainDataList.HeaderCaptions[ "APG_NAME" ].Code1 );
				this.m_PagingGrid.SetData( 0, COL_UNICAST, MainDataList.HeaderCaptions[ "APG_CAST" ].Code1 );
				// Centres the header caption of the unicast column.
				this.m_PagingGrid.Cols[ COL_UNICAST ].TextAlignFixed = TextAlignEnum.CenterCenter;

				//幅の設定
				int iScrolbarWidth = this.PagingGrid.Width - this.PagingGrid.DisplayRectangle.Width;
				int iGridWidth = MainDataList.HeaderStyles[ "APG_NAME" ].Width + MainDataList.HeaderStyles[ "APG_CAST" ].Width + iScrolbarWidth;
				this.plGrid.Width = iGridWidth;

				// Docking last makes the grid fill the panel just resized; the scrollbar stays
				// visible so the width reserved for it is always used.
				this.m_PagingGrid.Dock		= DockStyle.Fill;
				this.m_PagingGrid.ScrollOptions	= ScrollFlags.AlwaysVisible;
			} catch ( Exception ex ) {
				SSCommon.MessageError( GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex );
				throw;
			} finally {
				// Called in finally so drawing resumes even when setup throws.
				this.m_PagingGrid.EndUpdate();
			}
		}

		/// <summary>
		/// [フォント、文字の初期化処理]
		/// </summary>
		private void InitializeFontAndLabelText() {
			try {
				this.lblAllAtOncePaging.Font = new Font( SSCommon.g_DefaultFont, 14.25f );
				this.lblAllPagingNotes.Font = new Font( SSCommon.g_DefaultFont, 9 );
				this.m_PagingGrid.Styles[0].Font = new Font( SSCommon.g_DefaultFont, 9 );
				this.btnTerminalSelect.Font = new Font( SSCommon.g_DefaultFont, 9 );

				this.lblAllAtOncePaging.Text = SSConstLanguage.LanguageData.DtlCmnLblTitleMark + MainDataList.TreeMenuNodes[ "PA_ALL_PAGING_DST" ].NodeText;
				this.lblAllPagingNotes.Text = SSConstLanguage.LanguageData.PaLblAllPagingNotes;
				this.btnTerminalSelect.Text = SSConstLanguage.LanguageData.DtlCommonBtnSelTerm;

				// Keeps the rule at the title's vertical centre after the font change.
				this.lineShape1.Y1 = this.lblAllAtOncePaging.Location.Y + this.lblAllAtOncePaging.Height / 2;
				this.lineShape1.Y2 = this.lineShape1.Y1;
			} catch ( Exception ex ) {
				// Only reported, not rethrown, so the constructor goes on to build the grid.
				SSCommon.MessageError( GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex );
			}
		}
	}
}
