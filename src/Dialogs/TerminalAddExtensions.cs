/*
 * Runs the add-terminal dialog: the user picks a terminal type and a count, btnAdd_Click fills
 * gdTerList with free terminal numbers and default names, the user may edit the rows, and
 * btnExe_Click checks them and saves the new terminals in two worker passes. The first pass,
 * CreateTerminalThread, builds one settings table, file-list entry and in-memory record per row
 * through IsCreateTerminal. The second, SettingFileWriteThread, rewrites address and mutual
 * settings of every terminal and commits the shared SQLite transaction unless the dialog was
 * opened from the wizard. Each pass runs on its own Thread while the UI thread waits in a modal
 * count dialog. State is shared through MainDataList, SQLConst.g_Sqltrans and the per-type
 * last-number counters in MainDataList.SystemData; btnAdd_Click advances those counters, and
 * cancel or a failed run restores them from the snapshot taken at construction. Callers read
 * ClosedMode and AddTermList after the dialog closes.
 */
using System;
using System.Reflection;
using System.Collections.Generic;
using System.Linq;
using System.Data.SQLite;
using System.IO;
using System.Threading;
using System.Security.Cryptography;
using System.Text.RegularExpressions;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using SupportTool.Commons;
using SupportTool.ConfigFiles;
using SupportTool.Sql;
using SupportTool.Forms;
using SupportTool.Controls;
using static SupportTool.Commons.SSConstLanguage;

namespace SupportTool.Dialogs
{
	/// <summary>
	/// 端末追加(機器登録情報が空の場合)ダイアログ
	/// </summary>
	public partial class TerminalAddExtensions : SizableDialogDisplay
	{
		/// <summary>
		/// How the dialog ended, read through ClosedMode. It starts as Kill, and only the OK and
		/// Cancel handlers or a recorded failure change it, so Kill means the form was closed
		/// without either button finishing its work.
		/// </summary>
		public enum CloseMode : int
		{
			OK = 0,
			NG,
			Cancel,
			Kill
		}
		/// <summary>表示行数(端末情報)- 表示する </summary>
		private const int ROWS_TER_COUNT = 1;
		/// <summary>表示行数(端末情報)- Fixed </summary>
		private const int ROWS_TER_FIEXD = 1;
		/// <summary>表示列数(端末情報)- 表示する 日本語版</summary>
		private const int COLS_TER_COUNT = 6;
		/// <summary>表示列数(端末情報)- 表示する 日本語版以外</summary>
		private const int COLS_TER_COUNT_NO_KANA = 5;
		/// <summary>表示列数(端末情報)- Fixed </summary>
		private const int COLS_TER_FIEXD = 0;
		/// <summary>行(列タイトル行)</summary>
		private const int ROW_TER_TITLE = 0;
		/// <summary>列(端末情報)- 端末番号</summary>
		private const int COL_TER_NUMBER = 0;
		/// <summary>列(端末情報)- 端末名称 日本語版</summary>
		private const int COL_TER_NAME = 1;
		/// <summary>列(端末情報)- フリガナ 日本語版</summary>
		private const int COL_TER_PRONUNCIATION_NAME = 2;
		/// <summary>列(端末情報)- 設置場所 日本語版</summary>
		private const int COL_TER_LOCATION = 3;
		/// <summary>列(端末情報)- 端末種別 日本語版</summary>
		private const int COL_TER_KIND = 4;
		/// <summary>列(端末情報)- 設置場所 日本語以外</summary>
		private const int COL_TER_LOCATION_NO_KANA = 2;
		/// <summary>列(端末情報)- 端末種別 日本語以外</summary>
		private const int COL_TER_KIND_NO_KANA = 3;
		/// <summary>グリッド初期幅</summary>
		private const int GRID_WIDTH = 760;

		/// <summary>初期化前ウィンドウサイズ</summary>
		private int m_Height;
		/// <summary>初期化前ウィンドウサイズ</summary>
		private int m_Width;
		/// <summary>リストエリア</summary>
		private int m_GRID_WIDTH;
		/// <summary>スクロールバー分の幅</summary>
		private int m_ScrollBarWidth;
		/// <summary>スクロールバー分の高さ</summary>
		private int m_ScrollBarHeight;
		/// <summary>リストエリアの右下端からウィンドウの右下端までの差</summary>
		private int m_BottomDiff;
		/// <summary>モーダルダイアログを表示するスレッド</summary>
		private Thread m_Thread;

		/// <summary>件数</summary>
		private int m_NumTerms;
		/// <summary>件数</summary>
		private int m_NumAdapters;
		/// <summary>ＭＶ有無フラグ</summary>
		private bool m_MvFlg = false;

		/// <summary>ダイアログの終了状態</summary>
		private CloseMode m_CloseMode = CloseMode.Kill;

		/// <summary>フリガナ列の有無</summary>
		private bool m_EditKana = true;
		/// <summary>
		/// Column indexes of location and kind, which move left by one when InitializeGrid drops
		/// the kana column: 3 and 4 with kana, 2 and 3 without. btnAdd_Click, IsInputDataCheck and
		/// CreateTerminalThread reach those columns through these fields.
		/// </summary>
		private int m_ColLocation = COL_TER_LOCATION;
		private int m_ColKind = COL_TER_KIND;

		/// <summary>Row(入力中状態)</summary>
		private int m_InputRow = 0;
		/// <summary>入力中状態(端末番号)</summary>
		private string m_InputTermNo = string.Empty;

		/// <summary>追加端末情報ＬＩＳＴ</summary>
		private List<string> m_AddTermList = null;

		/// <summary>閉じるフラグ</summary>
		public CloseMode ClosedMode
		{
			get { return m_CloseMode; }
		}
		/// <summary>追加端末情報ＬＩＳＴ</summary>
		public List<string> AddTermList
		{
			// Holds the numbers of rows added so far. btnExe_Click rebuilds it from the grid at OK
			// time, so after an OK close it lists the numbers that were in the grid when OK was
			// pressed.
			get { return m_AddTermList; }
		}

		/// <summary>終了時の最終番号退避用</summary>
		private int m_iLastNoInterphone = MainDataList.SystemData.iLastNoInterphone;
		/// <summary>終了時の最終番号退避用</summary>
		private int m_iLastNoCameraDoorphone = MainDataList.SystemData.iLastNoCameraDoorphone;
		/// <summary>終了時の最終番号退避用</summary>
		private int m_iLastNoDoorphone = MainDataList.SystemData.iLastNoDoorphone;
		/// <summary>終了時の最終番号退避用</summary>
		private int m_iLastNoHandset = MainDataList.SystemData.iLastNoHandset;
		/// <summary>終了時の最終番号退避用</summary>
		private int m_iLastNoAdapter = MainDataList.SystemData.iLastNoAdapter;
		/// <summary>終了時の最終番号退避用</summary>
		private int m_iLastNoAdapterTerm = MainDataList.SystemData.iLastNoAdapterTerm;
		/// <summary>終了時の最終番号退避用</summary>
		private int m_iLastNoPcApplication = MainDataList.SystemData.iLastNoPcApplication;
		/// <summary>ウィザードからの呼出しフラグ</summary>
		private bool m_WizardFlg = false;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="blnWizardFlg">ウィザードからコールされた場合：true</param>
		public TerminalAddExtensions(bool blnWizardFlg)
		{
			//try~catchはInitializeClass()呼出し以前とメソッド毎に記述するように変更
			try
			{
				// Existing adapters and other terminals are counted separately so btnAdd_Click can
				// check both the overall cap and the separate 500-adapter cap. m_NumTerms is every
				// entry in the settings file list minus the adapters.
				m_AddTermList = new List<string>();
				m_NumAdapters = SSCommon.GetNumberOfTerms("IXW-MA");
				m_NumTerms = MainDataList.TerminalFileList.Count - m_NumAdapters;
				m_WizardFlg = blnWizardFlg;

				//IX-MV端末あり情報
				string[] keys = MainDataList.TerminalBaseList.Keys.ToArray<string>();
				// Sets m_MvFlg when any registered terminal's device type key is IX-MV.
				// btnAdd_Click also sets it when IX-MV rows are added, and IsCreateTerminal uses
				// it to shorten generated unlock keys.
				for (int i = 0; i < keys.Length; i++)
				{
					if ("IX-MV" == MainDataList.DeviceTypes[SSCommon.TBDataListRead(MainDataList.TerminalBaseList[keys[i]], "BI_DEVICE_TYPE")].KeyName)
					{
						m_MvFlg = true;
						break;
					}
				}
				// An exception that InitializeClass shows and rethrows ends up in the catch below,
				// which shows it as well; construction then finishes with whatever was set up.
				InitializeClass();
			}
			catch (Exception ex)
			{
				SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
			}
		}
		private void InitializeClass()
		{
			try
			{
				// InitializeComponent must run first because every later step reads or resizes the
				// designer controls. The caption measurement further down uses the font and text
				// set by InitializeFontAndLabelText, so that call must stay ahead of it.
				InitializeComponent();
				InitializeFontAndLabelText();
				InitializeGrid();
				this.AutoScroll = true;
				//リストエリアの左右は常に表示(コンテキストメニュー表示の切換え時に変わるため)
				gdTerList.ScrollBars = ScrollBars.Both;
				//リストエリアのスクロールバーの幅
				m_ScrollBarWidth = gdTerList.Width - gdTerList.DisplayRectangle.Width;
				//リストエリアのスクロールバーの高さ
				m_ScrollBarHeight = gdTerList.Height - gdTerList.DisplayRectangle.Height;
				//リストエリアの右下端からウィンドウの右下端までの差
				m_BottomDiff = this.Bottom - gdTerList.Bottom;

				//リストエリアの幅 = lblTerList or gdTerList 大きい方
				int lblWidth = (int)lblTerList.CreateGraphics().MeasureString(lblTerList.Text, lblTerList.Font).Width + 10;
				// The list width is the wider of two values. The first is the visible columns,
				// each counted with one extra pixel. The second is the caption text width plus 10
				// px plus twice the required-field label. The scroll bar width is then added.
				// Example: visible widths 80, 150, 150, 150 and 100 give 635 with the extra
				// pixels; caption text of 120 px gives 130 + 70 = 200; with a 17 px scroll bar
				// m_GRID_WIDTH is 652.
				int gdWidth = 0;
				for (int i = 0; i < gdTerList.Cols.Count; i++)
				{
					if (gdTerList.Cols[i].Visible)
					{
						gdWidth += (gdTerList.Cols[i].Width + 1);
					}
				}
				m_GRID_WIDTH = Math.Max(gdWidth, lblWidth + lblInputRequired.Width * 2) + m_ScrollBarWidth;

				//ウィンドウのサイズ = 大きい方「追加ボタンを表示する幅」or「リストエリアの左端から右マージン分離れる幅」
				int addBtnWidth = btnAdd.Location.X + btnAdd.Width;
				// The form gets a 40 px margin past whichever ends further right. Continuing the
				// example, the add button ends at 584 + 90 = 674, which beats 652, so the width
				// becomes 714. Otherwise the width is m_GRID_WIDTH + 40 + the grid's left offset.
				if (addBtnWidth > this.m_GRID_WIDTH)
				{
					this.Size = new Size(addBtnWidth + 40, this.Height);
				}
				else
				{
					this.Size = new Size(this.m_GRID_WIDTH + 40 + gdTerList.Location.X, this.Height);
				}

				//ウィンドウが画面内に収まるようにウィンドウの幅を調整する
				Screen scr = Screen.FromControl(this);
				// Shrinks the form so its right edge stays within the screen it is on. The
				// screen's left bound is subtracted because Location.X is measured on the whole
				// desktop.
				if (this.Width > scr.Bounds.Width - (this.Location.X - scr.Bounds.Left))
				{
					this.Width = scr.Bounds.Width - (this.Location.X - scr.Bounds.Left);
				}

				// The title frame, title label, grid and list caption are stretched to the final
				// width, all keeping the same 40 px right margin. The grid gets the height left
				// above m_BottomDiff, and the caption is the grid width minus the scroll bar.
				Rect2.Size = new Size((this.Width - Rect2.Location.X) - 40, Rect2.Size.Height);
				this.lblTitle.Size = new Size((this.Width - this.lblTitle.Location.X) - 40 - 1, this.lblTitle.Size.Height);
				this.gdTerList.SetGridSize((this.Width - gdTerList.Location.X) - 40 - m_ScrollBarWidth, this.Height - gdTerList.Location.Y - m_BottomDiff);
				this.lblTerList.Size = new Size(gdTerList.Width - m_ScrollBarWidth, lblTerList.Height);

				lblInputRequired.BackColor = SSConst.m_TitleGridColor;
				// Places the required-field label inside the right end of the caption, 1 px from
				// its edge and 3 px below its top. gdTerList_AfterResizeColumn moves it again
				// later with a different inset.
				lblInputRequired.Location = new System.Drawing.Point(lblTerList.Location.X + lblTerList.Width - lblInputRequired.Width - 1, lblTerList.Location.Y + 3);
				// OK stays disabled until btnAdd_Click has run to its end at least once.
				this.btnExe.Enabled = false;
				// The menu has to exist before the Opening handler is attached further down. That
				// handler is added to whatever gdTerList.ContextMenuStrip holds at that moment.
				this.InitializeContextMenu();

				//タイトル設定
				if (m_WizardFlg)
				{
					this.Text = LanguageData.CmnMainCaption + " - [" + LanguageData.TAddLblDisplayTitleWizard + @"]";
				}
				else
				{
					this.Text = LanguageData.CmnMainCaption + " - [" + LanguageData.TAddLblDisplayTitle + @"]";
				}

				//2017.09.19 DropDownList設定
				cmbDeviceType.DropDownStyle = ComboBoxStyle.DropDownList;

				// The count box accepts at most the number of characters that
				// SSCommon.GetMaximumNumberOfDisplayDigits reports for 9999, and its mask is
				// digits only. txtNumber_KeyPress enforces the digit rule while the user types.
				int idxs = SSCommon.GetMaximumNumberOfDisplayDigits(9999);		//表示桁数取得
				txtNumber.MaxLength = idxs;
				txtNumber.InputMask = "^[0-9]+$";

				// Every handler is attached here, once per InitializeClass call; running this
				// method a second time would attach each handler twice.
				this.ResizeBegin += new System.EventHandler(this.TerminalAddExtensions_ResizeBegin);
				this.ResizeEnd += new System.EventHandler(this.TerminalAddExtensions_ResizeEnd);

				// OKボタンクリックイベント
				this.btnExe.Click += new System.EventHandler(this.btnExe_Click);

				// キャンセルボタンクリックイベント
				this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);

				// 追加ボタンクリックイベント
				this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);

				// AfterResizeColumnイベント (グリッドの列の幅が変わるタイミングで処理)
				this.gdTerList.AfterResizeColumn += new C1.Win.C1FlexGrid.RowColEventHandler(this.gdTerList_AfterResizeColumn);

				// KeyPressイベント
				this.txtNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNumber_KeyPress);

				// LostFocusイベント
				this.txtNumber.LostFocus += new System.EventHandler(this.txtNumber_LostFocus);

				// KeyDownイベント => OnKeyDown
				this.gdTerList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gdBase_KeyDown);

				// KeyDonwEditイベント => CellEditable
				this.gdTerList.KeyDownEdit += new KeyEditEventHandler(this.gdTerList.BaseGrid_KeyDownEdit);

				// MouseClickイベント => CellSelect
				this.gdTerList.MouseClick += new System.Windows.Forms.MouseEventHandler(this.gdTerList.BaseGrid_MouseClick);

				// ValidateEditイベント => 重複チェック
				this.gdTerList.ValidateEdit += new ValidateEditEventHandler(this.gdTerList_ValidateEdit);

				// BeforeSortイベント => グリッドソート
				this.gdTerList.BeforeSort += new SortColEventHandler(this.gdTerList.BaseGrid_BeforeSort);

				// コンテキストメニューイベント => 表示制御
				this.gdTerList.ContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.gdTerList.BaseGrid_ContextMenuStrip_Opening);

				// セットアップエディターイベント => エディターの設定
				this.gdTerList.SetupEditor += new RowColEventHandler(this.gdTerList.BaseGrid_SetupEditor_Context);

				//テキスト設定
				SSCommon.SetControlText(this.Controls, this.Name);

				//グリッド文字設定
				gdTerList.SetColsTextAlign();		//テキスト配置

			}
			catch (Exception ex)
			{
				// Shows the error and rethrows, so a failed layout or wiring step skips everything
				// after it in this method.
				SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
				throw;
			}
		}
		/// <summary>
		/// グリッド初期化
		/// </summary>
		private void InitializeGrid()
		{
			try
			{
				//グリッド行情報
				gdTerList.Rows.Count = ROWS_TER_COUNT;			//表示行数 - 端末情報
				// The grid starts with the title row only; btnAdd_Click appends data rows below
				// it.
				gdTerList.Rows.Fixed = ROWS_TER_FIEXD;			//Fix設定 - 端末情報

				//グリッド列情報
				gdTerList.Cols.Fixed = COLS_TER_FIEXD;			//Fix設定 - 端末情報

				string sLanguage = MainDataList.SupportData.Language;		 //起動言語

				// Language codes 1, 6 and 7 get the six-column layout with a kana column, and
				// every other code gets five columns. Either way, the visible columns are number,
				// name, kana when present, location and kind, followed by one extra column that is
				// hidden below.
				if ("1" == sLanguage || "7" == sLanguage || "6" == sLanguage)
				{
					m_EditKana = true;
					m_ColLocation = COL_TER_LOCATION;
					m_ColKind = COL_TER_KIND;

					//表示列数 - 端末情報
					gdTerList.Cols.Count = COLS_TER_COUNT;
					gdTerList.Cols[COL_TER_NUMBER].Name = "BI_NODE_NO";							//端末番号
					gdTerList.Cols[COL_TER_NAME].Name = "BI_DEVICE_NAME";						//端末名称 日本語版限定
					gdTerList.Cols[COL_TER_PRONUNCIATION_NAME].Name = "BI_DEVICE_PRONUNCIATION_NAME";		//フリガナ 日本語版限定
					gdTerList.Cols[m_ColLocation].Name = "BI_LOCATION";								//設置場所
					gdTerList.Cols[m_ColKind].Name = "BI_DEVICE_TYPE";								//端末種別

					gdTerList.SetData(ROW_TER_TITLE, COL_TER_NUMBER, MainDataList.HeaderCaptions["BI_NODE_NO"].Code5);							//端末番号
					gdTerList.SetData(ROW_TER_TITLE, COL_TER_NAME, MainDataList.HeaderCaptions["BI_DEVICE_NAME"].Code5);						//端末名称 日本語版限定
					gdTerList.SetData(ROW_TER_TITLE, COL_TER_PRONUNCIATION_NAME, MainDataList.HeaderCaptions["BI_DEVICE_PRONUNCIATION_NAME"].Code5);	//フリガナ 日本語版限定
					gdTerList.SetData(ROW_TER_TITLE, m_ColLocation, MainDataList.HeaderCaptions["BI_LOCATION"].Code5);							//設置場所
					gdTerList.SetData(ROW_TER_TITLE, m_ColKind, MainDataList.HeaderCaptions["BI_DEVICE_TYPE"].Code5);							//端末種別

					gdTerList.Cols[COL_TER_NUMBER].Width = MainDataList.HeaderStyles["BI_NODE_NO"].Width;							//端末番号
					gdTerList.Cols[COL_TER_NAME].Width = MainDataList.HeaderStyles["BI_DEVICE_NAME"].Width;							//端末名称 日本語版限定
					gdTerList.Cols[COL_TER_PRONUNCIATION_NAME].Width = MainDataList.HeaderStyles["BI_DEVICE_PRONUNCIATION_NAME"].Width;				//フリガナ 日本語版限定
					gdTerList.Cols[m_ColLocation].Width = MainDataList.HeaderStyles["BI_LOCATION"].Width;								//設置場所
					gdTerList.Cols[m_ColKind].Width = MainDataList.HeaderStyles["BI_DEVICE_TYPE"].Width;								//端末種別

					gdTerList.Cols[COL_TER_NUMBER].StyleNew.BackColor = SSConst.m_ColorEditable;				//端末番号
					gdTerList.Cols[COL_TER_NAME].StyleNew.BackColor = SSConst.m_ColorEditable;					//端末名称
					gdTerList.Cols[COL_TER_PRONUNCIATION_NAME].StyleNew.BackColor = SSConst.m_ColorEditable;		//フリガナ
					gdTerList.Cols[m_ColLocation].StyleNew.BackColor = SSConst.m_ColorEditable;					//設置場所
					// The kind column uses the title color and cannot be edited. gdBase_KeyDown
					// relies on that color to leave such cells alone when Delete is pressed.
					gdTerList.Cols[m_ColKind].StyleNew.BackColor = SSConst.m_TitleGridColor;					//端末種別
					gdTerList.Rows[ROW_TER_TITLE].StyleNew.BackColor = SSConst.m_TitleGridColor;				//タイトル行

					gdTerList.Cols[COL_TER_NUMBER].AllowEditing = true;							//端末番号
					gdTerList.Cols[COL_TER_NAME].AllowEditing = true;							//端末名称
					gdTerList.Cols[COL_TER_PRONUNCIATION_NAME].AllowEditing = true;				//フリガナ
					gdTerList.Cols[m_ColLocation].AllowEditing = true;							//設置場所
					gdTerList.Cols[m_ColKind].AllowEditing = false;								//端末種別
				}
				else
				{
					m_EditKana = false;
					m_ColLocation = COL_TER_LOCATION_NO_KANA;
					m_ColKind = COL_TER_KIND_NO_KANA;

					//表示列数 - 端末情報
					gdTerList.Cols.Count = COLS_TER_COUNT_NO_KANA;
					gdTerList.Cols[COL_TER_NUMBER].Name = "BI_NODE_NO";							//端末番号
					gdTerList.Cols[COL_TER_NAME].Name = "BI_DEVICE_NAME";						//端末名称
					gdTerList.Cols[m_ColLocation].Name = "BI_LOCATION";								//設置場所
					gdTerList.Cols[m_ColKind].Name = "BI_DEVICE_TYPE";								//端末種別

					gdTerList.SetData(ROW_TER_TITLE, COL_TER_NUMBER, MainDataList.HeaderCaptions["BI_NODE_NO"].Code5);							//端末番号
					gdTerList.SetData(ROW_TER_TITLE, COL_TER_NAME, MainDataList.HeaderCaptions["BI_DEVICE_NAME"].Code5);						//端末名称
					gdTerList.SetData(ROW_TER_TITLE, m_ColLocation, MainDataList.HeaderCaptions["BI_LOCATION"].Code5);							//設置場所
					gdTerList.SetData(ROW_TER_TITLE, m_ColKind, MainDataList.HeaderCaptions["BI_DEVICE_TYPE"].Code5);							//端末種別

					gdTerList.Cols[COL_TER_NUMBER].Width = MainDataList.HeaderStyles["BI_NODE_NO"].Width;							//端末番号
					gdTerList.Cols[COL_TER_NAME].Width = MainDataList.HeaderStyles["BI_DEVICE_NAME"].Width;							//端末名称
					gdTerList.Cols[m_ColLocation].Width = MainDataList.HeaderStyles["BI_LOCATION"].Width;								//設置場所
					gdTerList.Cols[m_ColKind].Width = MainDataList.HeaderStyles["BI_DEVICE_TYPE"].Width;								//端末種別

					gdTerList.Cols[COL_TER_NUMBER].StyleNew.BackColor = SSConst.m_ColorEditable;				//端末番号
					gdTerList.Cols[COL_TER_NAME].StyleNew.BackColor = SSConst.m_ColorEditable;					//端末名称
					gdTerList.Cols[m_ColLocation].StyleNew.BackColor = SSConst.m_ColorEditable;					//設置場所
					gdTerList.Cols[m_ColKind].StyleNew.BackColor = SSConst.m_TitleGridColor;					//端末種別
					gdTerList.Rows[ROW_TER_TITLE].StyleNew.BackColor = SSConst.m_TitleGridColor;				//タイトル行

					gdTerList.Cols[COL_TER_NUMBER].AllowEditing = true;							//端末番号
					gdTerList.Cols[COL_TER_NAME].AllowEditing = true;							//端末名称
					gdTerList.Cols[m_ColLocation].AllowEditing = true;							//設置場所
					gdTerList.Cols[m_ColKind].AllowEditing = false;								//端末種別
				}

				//コンテキストメニュー用
				gdTerList.Cols[gdTerList.Cols.Count - 1].Name = "EDIT_ROW";						//ダミー列追加
				// In both layouts the column after kind is the last one; it is named EDIT_ROW and
				// hidden, which leaves the designed columns as they are.
				gdTerList.Cols[gdTerList.Cols.Count - 1].Visible = false;

				lblTerList.BackColor = SSConst.m_TitleGridColor;

				//端末種別
				foreach (string deviceType in MainDataList.DeviceTypes.Keys)
				{
					string strKeyName = MainDataList.DeviceTypes[deviceType].KeyName;
					// The type list leaves out IX-MV while SSCommon.IsExistExtendMode() is true,
					// and leaves out any key name found in Device.CompatibleDevice. Each item is
					// the display name from Device.GetCompatibleTypeName, which btnAdd_Click turns
					// back into a key name with SSCommon.GetKeyName.
					if (!(SSCommon.IsExistExtendMode() && "IX-MV" == strKeyName)
						&& !Device.CompatibleDevice.ContainsKey(strKeyName))
					{	//SYSTEM拡張モードONのIX-MV及び互換性のある端末以外を端末種別に追加
						cmbDeviceType.Items.Add(Device.GetCompatibleTypeName(deviceType));
					}
				}

			}
			catch (Exception ex)
			{
				// A failure here is only reported; InitializeClass carries on with whatever part
				// of the grid was set up.
				SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
			}
		}
		/// <summary>
		/// フォント及びLabelの文字初期化
		/// </summary>
		private void InitializeFontAndLabelText()
		{
			try
			{
				// Replaces the designer fonts with the application's default font family at 14.25,
				// 11.25 and 9 points, including the grid's base style.
				lblTitle.Font = new Font(SSCommon.g_DefaultFont, 14.25f, FontStyle.Bold);
				lblAdd.Font = new Font(SSCommon.g_DefaultFont, 9f);
				lblTerList.Font = new Font(SSCommon.g_DefaultFont, 11.25f, FontStyle.Bold);
				lblAdd2.Font = new Font(SSCommon.g_DefaultFont, 9f);
				lblKindSelect.Font = new Font(SSCommon.g_DefaultFont, 9f);
				lblNumber.Font = new Font(SSCommon.g_DefaultFont, 9f);
				btnAdd.Font = new Font(SSCommon.g_DefaultFont, 9f);
				btnExe.Font = new Font(SSCommon.g_DefaultFont, 9f);
				btnCancel.Font = new Font(SSCommon.g_DefaultFont, 9f);
				lblInputRequired.Font = new Font(SSCommon.g_DefaultFont, 9f);
				gdTerList.Styles[0].Font = new Font(SSCommon.g_DefaultFont, 9f);      //指定しなければSystem標準が読込まれる

				lblTitle.Text = LanguageData.TAddLblDisplayTitle;
				lblAdd.Text = LanguageData.TAddLblText_1;
				// The limit hint substitutes MainDataList.SupportData.AddTermPerTime for
				// [ReplaceString]; btnAdd_Click checks requests against the same setting.
				lblAdd2.Text = LanguageData.TAddLblText_2.Replace("[ReplaceString]", MainDataList.SupportData.AddTermPerTime);
				lblTerList.Text = LanguageData.TAddLblList;
				lblKindSelect.Text = LanguageData.DlgCommonLblSelTerType;
				lblNumber.Text = LanguageData.TAddLblQty;
				btnAdd.Text = LanguageData.TAddLblBtn_1;
				btnExe.Text = LanguageData.DlgCommonBtnOK;
				btnCancel.Text = LanguageData.DlgCommonBtnCancel;
				lblInputRequired.Text = LanguageData.DlgGridInputRequired;
			}
			catch (Exception ex)
			{
				SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
			}
		}
		/// <summary>
		/// 追加ボタン実行イベント
		/// </summary>
		/// <param name="sender">追加ボタン</param>
		/// <param name="e">イベントハンドラー</param>
		private void btnAdd_Click(object sender, EventArgs e)
		{
			// bContinue becomes true just before BeginUpdate, so the finally calls EndUpdate
			// exactly when BeginUpdate ran. Every validation return leaves it false.
			bool bContinue = false;
			try
			{
				SSCommon.WriteLog("Response::TerminalAddExtensions::" + MethodBase.GetCurrentMethod().Name + "::START");

				int iAddNum = 0;
				int iInitialNo = 1;
				int iNumberListCountLimit = 0;
				List<string> sAry_TerList = new List<string>();
				List<string> sAry_NoList = new List<string>();
				string sInitial = string.Empty;
				// With no type selected the string is empty, and the method stops with a warning
				// before any counter changes.
				string sAddKind = SSCommon.TryParseString(cmbDeviceType.SelectedItem);
				if (string.IsNullOrEmpty(sAddKind))
				{
					SSCommon.MessageWarning(MessageCommon.MsgAddKindNotSelect);
					return;
				}

				iAddNum = SSCommon.TryParseInt32(this.txtNumber.Text);
				// The rows already listed plus the new ones are checked against the per-add limit,
				// and a request below 1 is refused. Example: with 3 rows listed, a limit of 50 and
				// 48 typed, the total of 51 exceeds 50 and the warning appears.
				int iTotalNum = iAddNum + gdTerList.Rows.Count - gdTerList.Rows.Fixed;
				if ((1 > iAddNum) || (SSCommon.TryParseInt32(MainDataList.SupportData.AddTermPerTime) < iTotalNum))
				{
					SSCommon.MessageWarning(MessageCommon.MsgAddInvalidTerminalCnt);
					return;
				}

				// The overall cap is 9999 terminals with extended mode on and 500 with it off. The
				// check covers everything registered, everything already added in this dialog and
				// the new request, because m_NumTerms and m_NumAdapters grow with each accepted
				// add.
				if (SSCommon.IsExistExtendMode())
				{	// SYSTEM拡張モードON
					iNumberListCountLimit = 9999;
				}
				else
				{	// SYSTEM拡張モードOFF
					iNumberListCountLimit = 500;
				}

				if (iNumberListCountLimit < iAddNum + m_NumTerms + m_NumAdapters)
				{	// 追加上限
					SSCommon.MessageWarning(MessageCommon.MsgErrNewSysCnt.Replace("[ReplaceString]", SSCommon.TryParseString(iNumberListCountLimit)));
					return;
				}

				//端末数の取得
				string strKeyName = SSCommon.GetKeyName(sAddKind);
				if (strKeyName.Equals("IXW-MA"))
				{	// 解読器
					// Adapters have their own fixed ceiling of 500 on top of the overall cap.
					if (500 < m_NumAdapters + iAddNum)
					{	// 追加上限(500以下固定)
						SSCommon.MessageWarning(MessageCommon.MsgErrNewSysTermmaxCnt.Replace("[strReplace1]", sAddKind).Replace("[strReplace2]", SSCommon.TryParseString(500)));
						return;
					}
					// The running counts are raised here, before any free numbers are searched
					// for.
					m_NumAdapters += iAddNum;
				}
				else
				{	// 解読器以外
					m_NumTerms += iAddNum;
				}

				//登録端末
				//同端末以外は５桁以内に設定する。
				//SYSTEM拡張モードの場合は32桁までの入力を許可する　2020.07.15
				string sID = string.Empty;
				string sConnentID = string.Empty;
				int sYouKeisen = 0;
				int sererMax = 0;
				// Number width: the configured digit count is used when it lies from 3 up to 32
				// with extended mode, or from 3 up to 5 without, except that IX-MV is held to 5;
				// outside that range 4 is used. Example: 6 digits with extended mode gives 6 for
				// most types and 5 for IX-MV, and 6 digits without extended mode falls back to 4.
				// Unlike the caps above, this reads SystemData.SystemExtendMode directly.
				if (MainDataList.SystemData.SystemExtendMode)
				{
					sYouKeisen = 32;
				}
				else
				{
					sYouKeisen = 5;
				}
				if (3 <= MainDataList.SupportData.iTerminalNumberDigits && sYouKeisen >= MainDataList.SupportData.iTerminalNumberDigits)
				{
					if (strKeyName == "IX-MV")
					{
						if (5 <= MainDataList.SupportData.iTerminalNumberDigits)
						{
							sererMax = 5;
						}
						else
						{
							sererMax = MainDataList.SupportData.iTerminalNumberDigits;
						}
					}
					else
					{
						sererMax = MainDataList.SupportData.iTerminalNumberDigits;
					}
				}
				else
				{
					sererMax = 4;
				}
				// Searches upward from one past the count of registered and already-added
				// terminals. Each candidate is zero-filled to the width and kept only if no
				// registered terminal, IP terminal or earlier added row uses it. Example: 10
				// registered, none added, width 4: the search starts at 11 and gives 0011, 0012
				// and so on, skipping taken numbers. It stops at the requested count or after
				// 99999, so fewer numbers than requested can come back, and only those rows are
				// added.
				for (int i = (MainDataList.TerminalBaseList.Count + m_AddTermList.Count + 1); i <= 99999; i++)
				{
					if (sAry_NoList.Count >= iAddNum)
					{
						break;
					}

					// A candidate longer than the width is used unpadded. sConnentID, the
					// four-digit form used for names in max-data mode, is updated only in the
					// padded branch.
					if (SSCommon.TryParseString(i).Length <= sererMax)
					{
						sID = SSCommon.ZeroFillFormat(i, sererMax);
						sConnentID = SSCommon.ZeroFillFormat(i, 4);
					}
					else
						sID = i.ToString();

					if ((!MainDataList.TerminalBaseList.ContainsKey(sID))
						&& (!MainDataList.IPTerminalList.ContainsKey(sID))
						&& (!m_AddTermList.Contains(sID)))
					{
						sAry_NoList.Add(sID);
						sAry_TerList.Add(sConnentID);
					}
				}

				//IDの取得
				int iNewID = 0;
				// Each type takes its name numbers from one of the per-category counters in
				// MainDataList.SystemData. The current value is the last number used, and the
				// counter advances by the requested count. Types not listed here leave iNewID at
				// 0.
				switch (strKeyName)
				{
					case "IX-MV":
						iNewID = MainDataList.SystemData.iLastNoInterphone;
						MainDataList.SystemData.iLastNoInterphone += iAddNum;
						// Adding IX-MV rows turns m_MvFlg on for the whole OK run, so unlock keys
						// are shortened for every terminal created in that run, not only the IX-MV
						// ones.
						m_MvFlg = true;
						break;
					case "IX-MV7":
					case "IX-MV7T":
						iNewID = MainDataList.SystemData.iLastNoInterphone;
						MainDataList.SystemData.iLastNoInterphone += iAddNum;
						break;
					case "IX-SOFT":
						iNewID = MainDataList.SystemData.iLastNoPcApplication;
						MainDataList.SystemData.iLastNoPcApplication += iAddNum;
						break;
					case "IX-DA":
					case "IX-DB":
					case "IX-DBT":
						iNewID = MainDataList.SystemData.iLastNoCameraDoorphone;
						MainDataList.SystemData.iLastNoCameraDoorphone += iAddNum;
						break;
					case "IX-DV":
					case "IX-DVT":
					case "IX-EA":
					case "IX-EAT":
					case "IX-DVM":
						iNewID = MainDataList.SystemData.iLastNoCameraDoorphone;
						MainDataList.SystemData.iLastNoCameraDoorphone += iAddNum;
						break;
					case "IX-BA":
					case "IX-BB":
					case "IX-BBT":
						iNewID = MainDataList.SystemData.iLastNoDoorphone;
						MainDataList.SystemData.iLastNoDoorphone += iAddNum;
						break;
					case "IX-SS":
					case "IX-FA":
					case "IX-SS-2G":
					case "IX-SS-2GT":
						iNewID = MainDataList.SystemData.iLastNoDoorphone;
						MainDataList.SystemData.iLastNoDoorphone += iAddNum;
						break;
					case "IX-RS":
					case "IX-RST":
						iNewID = MainDataList.SystemData.iLastNoHandset;
						MainDataList.SystemData.iLastNoHandset += iAddNum;
						break;
					case "IXW-MA":
						iNewID = MainDataList.SystemData.iLastNoAdapter;
						MainDataList.SystemData.iLastNoAdapter += iAddNum;
						break;
					case "IX-SPMIC":
						iNewID = MainDataList.SystemData.iLastNoAdapterTerm;
						MainDataList.SystemData.iLastNoAdapterTerm += iAddNum;
						break;
				}

				// Names start after the counter's old value. Example: iLastNoDoorphone is 4 and
				// three IX-BA are added: iNewID is 4, the counter becomes 7, and the names end in
				// 5, 6 and 7. When iNewID is 0, the names start at 1.
				if (iNewID >= iInitialNo)
				{
					iInitialNo = iNewID + 1;
				}

				//共通情報を取得
				string sNodeKind = SSCommon.GetKeyNo(strKeyName);
				sInitial = MainDataList.DeviceTypes[sNodeKind].InitialName;
				string sDeviceInAbb = MainDataList.DeviceTypes[sNodeKind].InitialNameKana;

				bContinue = true;
				this.gdTerList.BeginUpdate();

				//ドロップダウンリストを生成
				ComboBox onCmb = new ComboBox();
				// One combo box is shared as the location editor by every row this click adds. Its
				// first item is empty so that a location can stay blank.
				onCmb.DropDownStyle = ComboBoxStyle.DropDownList;											//手動では入力不可とする
				onCmb.Items.Add(string.Empty);                                                  //設置場所が未入力の場合許可のため

				// IX terminals get at most the first 50 locations, and other types get the whole
				// list. The loop removes items from the end: with 73 locations it removes indexes
				// 72 down to 50 and leaves 50.
				if (0 < MainDataList.Locations.Count && Device.IsIxTerminal(strKeyName))
				{	// IX端末は先頭50件まで
					List<string> sAry_Locations = new List<string>();
					sAry_Locations.AddRange(MainDataList.Locations.ToArray());
					if (50 < sAry_Locations.Count)
					{
						for (int i = sAry_Locations.Count; 50 < i; --i)
						{	// 先頭50件まで
							sAry_Locations.RemoveAt(i - 1);
						}
					}
					onCmb.Items.AddRange(sAry_Locations.ToArray());
				}
				else
				{	// NEW IX端末
					onCmb.Items.AddRange(MainDataList.Locations.ToArray());
				}

				//データ表示
				string sLanguage = MainDataList.SupportData.Language;		 //起動言語
				// The old row count is the index where the first new row lands, so setting TopRow
				// to it after the loop scrolls the new rows into view.
				int iOldTopRow = gdTerList.Rows.Count;
				for (int i = 0; i < sAry_NoList.Count; i++)
				{
					this.gdTerList.Rows.Add();
					// Each new number goes into m_AddTermList at once, so the next click's
					// free-number search skips it.
					m_AddTermList.Add(sAry_NoList[i]);

					gdTerList.SetData(gdTerList.Rows.Count - 1, COL_TER_NUMBER, sAry_NoList[i]);

					// With the max-data flag and extended mode both on, the name is the prefix
					// plus the four-digit form of the number. Otherwise it is the prefix plus the
					// counter-based number, such as 5, 6 and 7 in the example above.
					if (MainDataList.SupportData.bMaxDataCreateFlag && MainDataList.SystemData.SystemExtendMode)
					{	// SYSTEM拡張モードかつ最大データ作成フラグが有効の場合、端末番号を名称に使用する
						gdTerList.SetData(gdTerList.Rows.Count - 1, COL_TER_NAME, sInitial + sAry_TerList[i]);
					}
					else
					{
						gdTerList.SetData(gdTerList.Rows.Count - 1, COL_TER_NAME, sInitial + SSCommon.TryParseString(iInitialNo + i));
					}

					// Kana is filled in only when that option is on, the language has a kana
					// column and the type is not an adapter; in every other case the kana cell
					// stays empty.
					if (MainDataList.SupportData.bInitialnameKana)
					{
						if (("1" == sLanguage || "6" == sLanguage) || "7" == sLanguage)
						{
							if (!strKeyName.Equals("IXW-MA"))
							{	// 解読器以外
								if (MainDataList.SupportData.bMaxDataCreateFlag && MainDataList.SystemData.SystemExtendMode)
								{	// SYSTEM拡張モードかつ最大データ作成フラグが有効の場合、端末番号をフリガナに使用する
									gdTerList.SetData(gdTerList.Rows.Count - 1, COL_TER_PRONUNCIATION_NAME, sDeviceInAbb + sAry_TerList[i]);
								}
								else
								{
									gdTerList.SetData(gdTerList.Rows.Count - 1, COL_TER_PRONUNCIATION_NAME, sDeviceInAbb + (SSCommon.TryParseString(iInitialNo + i)));
								}
							}
						}
					}
					// Adapter rows get the not-editable color from the kana column up to the
					// column before kind, and they get no location editor. That range is kana and
					// location in the kana layout, and only location without it.
					if (strKeyName.Equals("IXW-MA"))
					{	// 解読器
						//解読器の設定情報に設置場所の項目がない為選択不可能とする
						gdTerList.GetCellRange(gdTerList.Rows.Count - 1, COL_TER_PRONUNCIATION_NAME, gdTerList.Rows.Count - 1, (m_ColKind - 1)).StyleNew.BackColor = SSConst.m_ColorUnEditable;
					}
					else
					{																// 解読器以外
						gdTerList.GetCellRange(gdTerList.Rows.Count - 1, m_ColLocation).StyleNew.Editor = onCmb;
					}
					// The kind cell holds the display name; CreateTerminalThread turns it back
					// into a key name.
					gdTerList.SetData(gdTerList.Rows.Count - 1, m_ColKind, sAddKind);
				}
				gdTerList.TopRow = iOldTopRow;

				this.btnExe.Enabled = true;

			}
			catch (Exception ex)
			{
				SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
			}
			finally
			{
				if (bContinue)
				{
					this.gdTerList.EndUpdate();
				}
				SSCommon.WriteLog("Response::TerminalAddExtensions::" + MethodBase.GetCurrentMethod().Name + "::END");
			}
		}
		/// <summary>
		/// ｷｬﾝｾﾙボタン実行イベント
		/// </summary>
		/// <param name="sender">ｷｬﾝｾﾙﾎﾞﾀﾝ</param>
		/// <param name="e">イベントハンドラー</param>
		private void btnCancel_Click(object sender, EventArgs e)
		{
			try
			{
				// Puts every per-type counter back to its value when the dialog was built, which
				// undoes the advances made by each btnAdd_Click. The added rows exist only in the
				// grid and m_AddTermList, so closing discards them.
				MainDataList.SystemData.iLastNoInterphone = m_iLastNoInterphone;
				MainDataList.SystemData.iLastNoCameraDoorphone = m_iLastNoCameraDoorphone;
				MainDataList.SystemData.iLastNoDoorphone = m_iLastNoDoorphone;
				MainDataList.SystemData.iLastNoHandset = m_iLastNoHandset;
				MainDataList.SystemData.iLastNoAdapter = m_iLastNoAdapter;
				MainDataList.SystemData.iLastNoAdapterTerm = m_iLastNoAdapterTerm;
				MainDataList.SystemData.iLastNoPcApplication = m_iLastNoPcApplication;

				m_CloseMode = CloseMode.Cancel;
				Close();
			}
			catch (Exception ex)
			{
				SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
			}
		}
		/// <summary>
		/// OKボタン実行イベント
		/// </summary>
		/// <param name="sender">OKボタン</param>
		/// <param name="e">イベントハンドラー</param>
		private void btnExe_Click(object sender, EventArgs e)
		{
			try
			{
				SSCommon.WriteLog("Response::TerminalAddExtensions::" + MethodBase.GetCurrentMethod().Name + "::START");

				// With no rows added, the save is skipped and the dialog closes as OK.
				int iSize = m_AddTermList.Count;

				if (iSize > 0)
				{
					// 入力データ整合性チェック
					if (!IsInputDataCheck())
					{
						// On failed validation the method returns early. The finally still runs,
						// but because the mode is not NG it neither restores counters nor closes
						// the form, so the user can correct the marked cells. A transaction that
						// was already pending is still rolled back there outside the wizard.
						return;
					}
					// m_AddTermList is rebuilt from the grid because numbers may have been edited
					// since they were generated. A blank name is replaced by the terminal number
					// first.
					m_AddTermList.Clear();

					// 端末追加
					string strNo = string.Empty;
					string strName = string.Empty;

					for (int i = this.gdTerList.Rows.Fixed; i < this.gdTerList.Rows.Count; i++)
					{
						strNo = SSCommon.TryParseString(this.gdTerList.GetData(i, COL_TER_NUMBER));
						//端末名称が未入力の場合は端末番号を設定
						if (string.IsNullOrEmpty(SSCommon.TryParseString(this.gdTerList.GetData(i, COL_TER_NAME))))
						{
							this.gdTerList.SetData(i, COL_TER_NAME, strNo);
						}
						m_AddTermList.Add(strNo);
					}

					try
					{
						// First pass: the count dialog is created, a shared transaction is opened
						// if none is pending, and CreateTerminalThread receives the row count, the
						// connection and the wizard flag. ShowDialog keeps the UI thread here
						// while the worker runs.
						this.SuspendLayout();
						string strWait = MessageCommon.MsgExec;
						string strMsg = MessageCommon.MsgSaving;
						string strCount = SSCommon.ZeroFillFormat(0, 4) + "/" + SSCommon.ZeroFillFormat(iSize, 4);
						string strCountMsg = MessageCommon.MsgComDataWrite.Replace("[ReplaceString]", strCount);
						SSCommon.g_MsgForm = SSCommon.CreateCountDialog(this, strWait, strMsg, strCountMsg);

						//bblgalwayson start
						if (SQLConst.g_Sqltrans == null)
						{
							SQLConst.g_Sqltrans = SQLCommon.BeginTransaction(SQLConst.g_SqlConn);
						}
						//bblgalwayson end

						object[] arrstr = { iSize, SQLConst.g_SqlConn, m_WizardFlg };
						this.m_Thread = new Thread(this.CreateTerminalThread);
						this.m_Thread.Start(arrstr);

						SSCommon.g_MsgForm.ShowDialog();
					}
					catch (Exception)
					{
						throw;
					}
					finally
					{
						this.ResumeLayout(false);
					}

					try
					{
						// The second pass runs even when the first one set m_CloseMode to NG.
						// SettingFileWriteThread receives the total terminal count, which now
						// includes the new terminals, for its progress text.
						this.SuspendLayout();
						string strWait = MessageCommon.MsgExec;
						string strMsg = MessageCommon.MsgSaving;
						string strCount = SSCommon.ZeroFillFormat(0, 4) + "/" + SSCommon.ZeroFillFormat(iSize, 4);
						string strCountMsg = MessageCommon.MsgComDataWrite.Replace("[ReplaceString]", strCount);
						SSCommon.g_MsgForm = SSCommon.CreateCountDialog(this, strWait, strMsg, strCountMsg);

						object[] args = new object[2];
						args[0] = MainDataList.TerminalBaseList.Count;
						args[1] = SQLConst.g_SqlConn;

						this.m_Thread = new Thread(this.SettingFileWriteThread);
						this.m_Thread.Start(args);

						SSCommon.g_MsgForm.ShowDialog();
					}
					catch (Exception)
					{
						throw;
					}
					finally
					{
						this.ResumeLayout(false);
					}

				}
				// A failure already recorded by a worker keeps the mode at NG; otherwise the run
				// counts as OK.
				if (m_CloseMode != CloseMode.NG)
				{
					m_CloseMode = CloseMode.OK;
				}
			}
			catch (Exception ex)
			{
				// Exceptions on the UI thread, including any thrown during validation or by
				// starting a pass, also end the run as NG.
				m_CloseMode = CloseMode.NG;
				SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
			}
			finally
			{
				// After a failed run the counters go back to their snapshot, and the system
				// settings XML is written again with those values.
				if (m_CloseMode == CloseMode.NG)
				{
					try
					{
						MainDataList.SystemData.iLastNoInterphone = m_iLastNoInterphone;
						MainDataList.SystemData.iLastNoCameraDoorphone = m_iLastNoCameraDoorphone;
						MainDataList.SystemData.iLastNoDoorphone = m_iLastNoDoorphone;
						MainDataList.SystemData.iLastNoHandset = m_iLastNoHandset;
						MainDataList.SystemData.iLastNoAdapter = m_iLastNoAdapter;
						MainDataList.SystemData.iLastNoAdapterTerm = m_iLastNoAdapterTerm;
						MainDataList.SystemData.iLastNoPcApplication = m_iLastNoPcApplication;
						SSCommon.WriteSystemSettingXML(SSCommon.g_LoadSystemDirectry);
					}
					catch (Exception ex)
					{
						SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
					}
				}
				// A transaction still held in SQLConst.g_Sqltrans is rolled back here unless the
				// dialog came from the wizard. On its success path outside the wizard,
				// SettingFileWriteThread calls SQLCommon.Commit before control returns here.
				if (SQLConst.g_Sqltrans != null && !m_WizardFlg)
				{
					SQLCommon.Rollback(SQLConst.g_SqlConn);
				}
				SSCommon.WriteLog("Response::TerminalAddExtensions::" + MethodBase.GetCurrentMethod().Name + "::END");
				// Only OK and NG close the form here; after a validation failure the form stays
				// open and the mode is unchanged.
				if (CloseMode.OK == m_CloseMode || m_CloseMode == CloseMode.NG)
				{
					Close();
				}
			}
		}
		/// <summary>
		/// リサイズ開始イベント
		/// </summary>
		/// <param name="sender">対象</param>
		/// <param name="e">イベントハンドラー</param>
		private void TerminalAddExtensions_ResizeBegin(object sender, EventArgs e)
		{
			try
			{
				// Layout stays suspended for the whole drag and is resumed in the finally of
				// TerminalAddExtensions_ResizeEnd. The recorded size lets that handler skip
				// recalculation when the window was only moved.
				this.SuspendLayout();
				m_Height = this.Height;
				m_Width = this.Width;
			}
			catch (Exception ex)
			{
				SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
			}
		}
		/// <summary>
		/// Recalculates the list width as InitializeClass does, raises the form to a minimum width
		/// and height, keeps it on screen, and stretches the title frame, title, grid and caption
		/// again. Example for the height floor: grid top 170, m_BottomDiff 68, OK button 40 and
		/// scroll bar 17 give 170 + 68 + 40 + 17 + 100 = 395.
		/// </summary>
		private void TerminalAddExtensions_ResizeEnd(object sender, EventArgs e)
		{
			try
			{
				//サイズ変更することにより再描画が発生しShapeが微妙なズレが生じるので再描画
				if (m_Width != this.Width || m_Height != this.Height)
				{
					//リストエリアの幅 = lblTerList or gdTerList 大きい方
					int lblwidth = (int)lblTerList.CreateGraphics().MeasureString(lblTerList.Text, lblTerList.Font).Width + 10;
					int gdwidth = 0;
					for (int i = 0; i < this.gdTerList.Cols.Count; i++)
					{
						if (gdTerList.Cols[i].Visible)
						{
							gdwidth += (gdTerList.Cols[i].Width + 1);
						}
					}
					m_GRID_WIDTH = Math.Max(gdwidth, lblwidth + lblInputRequired.Width * 2) + m_ScrollBarWidth;

					//ウィンドウのサイズ = 大きい方「追加ボタンを表示する幅」or「リストエリアの左端から右マージン分離れる幅」
					if (m_GRID_WIDTH + gdTerList.Location.X > btnAdd.Location.X + btnAdd.Width)
					{
						// This comparison includes the grid's left offset. The form is only ever
						// widened to the larger of the two widths, never narrowed.
						if (this.Width < m_GRID_WIDTH + 40 + gdTerList.Location.X)
						{	//リストエリアの左端から右マージン分離れる幅
							this.Width = m_GRID_WIDTH + 40 + gdTerList.Location.X;
						}
					}
					else
					{
						if (this.Width < btnAdd.Location.X + btnAdd.Width + 40)
						{	//追加ボタンを表示する幅
							this.Width = btnAdd.Location.X + btnAdd.Width + 40;     //「追加」ボタンを表示する横幅
						}
					}
					//ウィンドウが画面内に収まるようにウィンドウの幅・高さを調整する
					Screen scr = Screen.FromControl(this);
					if (this.Width > (scr.Bounds.Width - (this.Location.X - scr.Bounds.Left)))
					{
						this.Width = scr.Bounds.Width - (this.Location.X - scr.Bounds.Left);
					}
					// A window lower than the floor is raised to it and then capped at the space
					// between its top and the bottom of the screen.
					if (this.Height < gdTerList.Location.Y + m_BottomDiff + btnExe.Height + m_ScrollBarHeight + 100)
					{
						this.Height = gdTerList.Location.Y + m_BottomDiff + btnExe.Height + m_ScrollBarHeight + 100;
						if (this.Height > (scr.Bounds.Height - (this.Location.Y - scr.Bounds.Top)))
						{
							this.Height = scr.Bounds.Height - (this.Location.Y - scr.Bounds.Top);
						}
					}

					Rect2.Size = new Size((this.Width - Rect2.Location.X) - 40, Rect2.Size.Height);
					this.lblTitle.Size = new Size((this.Width - this.lblTitle.Location.X) - 40 - 1, this.lblTitle.Size.Height);
					this.gdTerList.SetGridSize((this.Width - gdTerList.Location.X) - 40 - m_ScrollBarWidth, this.Height - gdTerList.Location.Y - m_BottomDiff);
					this.lblTerList.Size = new Size(gdTerList.Width - m_ScrollBarWidth, lblTerList.Height);
				}
			}
			catch (Exception ex)
			{
				SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
			}
			finally
			{
				// Runs whether or not the size changed, which pairs it with the SuspendLayout in
				// TerminalAddExtensions_ResizeBegin.
				this.ResumeLayout();

				Rect2.Refresh();
				this.Invalidate();
				this.PerformLayout();
			}
		}

		/// <summary>
		/// KeyPressイベント
		/// </summary>
		/// <param name="sender">端末台数テキストボックス</param>
		/// <param name="e">イベント引数</param>
		private void txtNumber_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			try
			{
				//入力許可チェック
				string chkStr = e.KeyChar.ToString();

				// Every typed character other than backspace and the ASCII digits 0 to 9 is marked
				// handled, which drops it.
				if (e.KeyChar != 0x08 && !System.Text.RegularExpressions.Regex.IsMatch(chkStr, "^[0-9]+$"))
				{
					e.Handled = true;
				}
			}
			catch (Exception ex)
			{
				SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
			}
		}

		/// <summary>
		///	LostFocusイベント
		/// </summary>
		/// <param name="sender">端末台数テキストボックス</param>
		/// <param name="e">イベント引数</param>
		private void txtNumber_LostFocus(object sender, System.EventArgs e)
		{
			try
			{
				// Only a TextBox sender is handled; anything else returns with no change.
				TextBox txtCtrl = sender as TextBox;
				if (txtCtrl == null)
				{
					return;
				}

				// Leading zeros are removed by parsing the text and writing it back: 007 becomes
				// 7. A lone 0 is left alone because the check needs at least two characters.
				string strInput = txtCtrl.Text;
				//先頭が0の場合
				if (2 <= strInput.Length && '0' == strInput[0])
				{
					//0文字目にある0を削除
					txtCtrl.Text = SSCommon.TryParseString(SSCommon.TryParseInt32(strInput));
				}
			}
			catch (Exception ex)
			{
				SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
			}
		}
		/// <summary>
		/// AfterResizeColumnイベント (グリッドの列の幅が変わるタイミングで処理)
		/// フォーム高さが足りなくても横スクロールに付き、右端を切り捨てないように
		/// グリッドの横幅+3の幅にlblTerList幅を合わせます
		/// </summary>
		/// <param name="sender">対象</param>
		/// <param name="e">イベントハンドラー</param>
		private void gdTerList_AfterResizeColumn(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
		{
			try
			{
				// Unlike the width rule in InitializeClass, this sums the width of every column,
				// including the hidden one, with no extra pixel per column, and then adds 3.
				int gridWidth = 0;
				for (int i = 0; i < gdTerList.Cols.Count; i++)
				{
					gridWidth += gdTerList.Cols[i].Width;
				}
				lblTerList.Size = new Size(gridWidth + 3, this.lblTerList.Size.Height);

				// 入力必須ラベルが見切れないように位置を調整
				lblInputRequired.BackColor = SSConst.m_TitleGridColor;
				lblInputRequired.Text = LanguageData.DlgGridInputRequired;
				// Here the required-field label sits 18 px in from the caption's right end,
				// compared with 1 px in InitializeClass.
				lblInputRequired.Location = new System.Drawing.Point(lblTerList.Location.X + lblTerList.Width - lblInputRequired.Width - 18, lblTerList.Location.Y + 3);
			}
			catch (Exception ex)
			{
				SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
			}
		}

		/// <summary>
		/// 編集確定時の処理(端末番号の重複チェック)
		/// </summary>
		/// <param name="sender">対象</param>
		/// <param name="e">イベントハンドラー</param>
		private void gdTerList_ValidateEdit(object sender, ValidateEditEventArgs e)
		{
			try
			{
				int iCol = e.Col;
				int iRow = e.Row;
				string sColName = gdTerList.Cols[iCol].Name;
				string sInput = string.Empty;
				// The editor text is the value about to be committed, and it is passed to
				// CellEditable before the duplicate check reads the other rows.
				sInput = gdTerList.Editor.Text;
				//エディター制御
				gdTerList.CellEditable(iRow, iCol, sInput);

				//重複チェック
				if (sColName == "BI_NODE_NO" && (sInput != m_InputTermNo || m_InputRow != iRow))
				{
					// m_InputTermNo and m_InputRow remember the last number checked, so confirming
					// the same number in the same row again does not repeat the warning. An edit
					// in any other column clears this memory.
					m_InputTermNo = sInput;
					m_InputRow = iRow;
					this.DuplicationCheck(iRow, sInput);
				}
				else
				{
					m_InputTermNo = string.Empty;
					m_InputRow = 0;
				}
			}
			catch (Exception ex)
			{
				SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
			}
		}
		/// <summary>
		/// KeyDownイベント
		/// </summary>
		/// <param name="sender">対象</param>
		/// <param name="e">イベントハンドラー</param>
		private void gdBase_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				int iMinRow = gdTerList.Row;
				int iMinCol = gdTerList.Col;
				int iMaxRow = gdTerList.RowSel;
				int iMaxCol = gdTerList.ColSel;

				// Row 0 is the title row, so a selection that starts or ends there, or an empty
				// selection with negative indexes, is ignored.
				if (iMinRow <= 0 || iMinCol < 0 || iMaxRow <= 0 || iMaxCol < 0)
				{
					return;
				}

				//逆さに選択したら対応出来ないので、作成しなおす
				if (iMinRow > iMaxRow)
				{
					int buf = iMinRow;
					iMinRow = iMaxRow;
					iMaxRow = buf;
				}
				if (iMinCol > iMaxCol)
				{
					int buf = iMinCol;
					iMinCol = iMaxCol;
					iMaxCol = buf;
				}
				string strData = SSCommon.TryParseString(gdTerList.GetData(iMinRow, iMinCol));
				//空白処理
				if (e.KeyCode == Keys.Delete)
				{
					// Delete clears every cell of the selection except those in the kind column
					// and those whose displayed color is the title color.
					int iColKind = COL_TER_KIND;
					if (!m_EditKana)
					{
						iColKind = COL_TER_KIND_NO_KANA;
					}

					for (int iCol = iMinCol; iCol <= iMaxCol; iCol++)
					{
						if (iCol != iColKind)
						{
							for (int iRow = iMinRow; iRow <= iMaxRow; iRow++)
							{
								//タイトル色のセルは編集不可データ
								if (gdTerList.GetCellRange(iRow, iCol).StyleDisplay.BackColor != SSConst.m_TitleGridColor)
								{
									gdTerList.CellEditable(iRow, iCol, string.Empty);
								}
							}
						}
					}
					return;
				}

				//ペースト(Ctrl+V / Shift+Insert)
				if (e.KeyData == (Keys.Control | Keys.V) || e.KeyData == (Keys.Shift | Keys.Insert))
				{
					// Ctrl+V and Shift+Insert are handled here instead of by the base grid, and
					// the paste is followed by the paste-mode duplicate check on the selected
					// rows. Every other key goes to BaseGrid_KeyDown.
					e.Handled = true;
					gdTerList.CellRangePaste();
					this.DuplicationCheck(true);
					return;
				}

				//グリッド関係を処理
				gdTerList.BaseGrid_KeyDown(sender, e);
			}
			catch (Exception ex)
			{
				SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
			}
		}

		/// <summary>
		/// 暗号論的乱数で指定範囲の整数を取得
		/// </summary>
		/// <param name="rng">乱数生成器</param>
		/// <param name="minValue">最小値(含む)</param>
		/// <param name="maxValue">最大値(含まない)</param>
		/// <returns>乱数</returns>
		private static int GetSecureRandomNumber(RandomNumberGenerator rng, int minValue, int maxValue)
		{
			// Rejection sampling: limit is the largest multiple of range that does not exceed
			// uint.MaxValue, and raw values at or above it are drawn again, so each remainder
			// modulo range is equally likely. maxValue must be greater than minValue; a range of 0
			// makes the modulo throw DivideByZeroException. Example: 10000 and 99999 give range
			// 89999 and results from 10000 to 99998.
			uint range = (uint)(maxValue - minValue);
			uint limit = uint.MaxValue - (uint.MaxValue % range);
			byte[] buf = new byte[4];
			uint value;
			do
			{
				rng.GetBytes(buf);
				value = BitConverter.ToUInt32(buf, 0);
			}
			while (value >= limit);
			return (int)(minValue + (value % range));
		}

		/// <summary>
		/// 端末作成
		/// </summary>
		/// <param name="SqlConn">DB接続</param>
		/// <param name="strNo">端末番号</param>
		/// <param name="strName">端末名称</param>
		/// <param name="strKana">フリガナ</param>
		/// <param name="strLocation">設置場所</param>
		/// <param name="strKind">端末種別</param>
		/// <param name="blnMvFlg">IX-MV有無</param>
		/// <param name="blnWizardFlg">ウィザードからの呼出し</param>
		/// <returns>テンプレート読込結果</returns>
		private bool IsCreateTerminal(SQLiteConnection SqlConn, string strNo, string strName, string strKana, string strLocation, string strKind, bool blnMvFlg, bool blnWizardFlg)
		{
			// bResult only records whether the template was read. Later trouble is reported
			// through m_CloseMode, SSCommon.g_isProcessCancel and messages.
			bool bResult = false;
			try
			{
				string strDirectory = SSCommon.g_LoadSystemDirectry;
				DateTime dtNow = DateTime.Now;
				string strFileName = string.Empty;
				string strSavePath = string.Empty;
				string[] strLines = null;
				List<string> fileNames = new List<string>();
				// Table names already listed in TermNoList are read first so this terminal gets a
				// table name no other terminal uses.
				List<string> tableNames = SQLCommon.ListSingleRead(SqlConn, "SELECT TABLENAME FROM TermNoList");

				//テンプレート読込
				string strTemplate = SSCommon.GetTemplateSettingFile(strKind);
				// The file name is built from the number and the current time, and the path points
				// into the Setting folder of the loaded system. That path is stored under
				// LoadDirectory further down.
				strFileName = SSCommon.CreateSaveFileName(strNo, dtNow);
				strSavePath = strDirectory + "\\Setting\\" + strFileName;
				TerminalBaseDataList tbData = new TerminalBaseDataList();
				tbData.TerminalData.Clear();
				// tbData receives the template's values and strLines its raw lines. The fields set
				// next override the template inside tbData, and the line loop below uses tbData's
				// value for any key it holds.
				bResult = SSCommon.IsSettingBaseDataRead(strTemplate, ref tbData, ref strLines, true);

				SSCommon.TBDataListWrite(ref tbData, "BI_NODE_NO", strNo);
				SSCommon.TBDataListWrite(ref tbData, "BI_DEVICE_NAME", strName);
				// An empty kana or location keeps the template's value.
				if (!string.IsNullOrEmpty(strKana))
				{
					SSCommon.TBDataListWrite(ref tbData, "BI_DEVICE_PRONUNCIATION_NAME", strKana);
				}
				if (!string.IsNullOrEmpty(strLocation))
				{
					SSCommon.TBDataListWrite(ref tbData, "BI_LOCATION", strLocation);
				}

				if (Device.IsIxTerminal(strKind))
				{
					MainDataList.SystemData.IxStationExist = true;
				}
				else
				{
					MainDataList.SystemData.NewIxStationExist = true;
				}

				if ("IX-MV" != strKind && SSCommon.IsExistExtendMode())
				{	// SYSTEM拡張モード
					SSCommon.TBDataListWrite(ref tbData, "BI_SYSTEM_EXTEND_MODE", "1");
				}

				//管理者ID・パスワード
				if (!SSConst.DefaultAdminID.Equals(MainDataList.SystemData.CreateSystemId))
				{
					// When the system ID differs from the default, the template's admin ID is
					// first copied into memo A, unless memo A already has a value, and is then
					// replaced. The password follows the same steps with memo B.
					if (string.IsNullOrEmpty(SSCommon.TBDataListRead(tbData, "BI_COMMUNICATION_MEMO_A")))
					{
						SSCommon.TBDataListWrite(ref tbData, "BI_COMMUNICATION_MEMO_A", SSCommon.TBDataListRead(tbData, "BI_ADMIN_ID"));
					}
					SSCommon.TBDataListWrite(ref tbData, "BI_ADMIN_ID", MainDataList.SystemData.CreateSystemId);
				}
				if (!SSConst.DefaultAdminPASS.Equals(MainDataList.SystemData.CreateSystemPassword))
				{
					if (string.IsNullOrEmpty(SSCommon.TBDataListRead(tbData, "BI_COMMUNICATION_MEMO_B")))
					{
						SSCommon.TBDataListWrite(ref tbData, "BI_COMMUNICATION_MEMO_B", SSCommon.TBDataListRead(tbData, "BI_ADMIN_PASS"));
					}
					SSCommon.TBDataListWrite(ref tbData, "BI_ADMIN_PASS", MainDataList.SystemData.CreateSystemPassword);
				}
				SSCommon.TBDataListWrite(ref tbData, "LoadDirectory", strSavePath);

				//テーブル名の決定
				List<string> indexList = new List<string>();
				// If Tbl plus the number is taken, the number is counted upward and zero-filled
				// back to the original width until a free name turns up. Example: number 0012 with
				// Tbl0012 and Tbl0013 taken: 13 becomes 0013, which is taken, then 14 becomes
				// 0014, which is used.
				string strTableNo = strNo;
				if (tableNames.Contains("Tbl" + strTableNo))
				{
					int iTableNo = SSCommon.TryParseInt32(strTableNo);
					while (tableNames.Contains("Tbl" + strTableNo))
					{
						iTableNo++;
						strTableNo = SSCommon.TryParseString(iTableNo);
						if (strTableNo.Length < strNo.Length)
						{
							strTableNo = SSCommon.ZeroFillFormat(iTableNo, strNo.Length);
						}
					}
				}
				string strCreateTable = "CREATE TABLE IF NOT EXISTS Tbl" + strTableNo + " (KEYNAME TEXT NOT NULL,VALUE TEXT);";
				string strCreateIndex = "CREATE INDEX IF NOT EXISTS Idx" + strTableNo + " ON Tbl" + strTableNo + "(KEYNAME)";
				SQLCommon.InitTable(SqlConn, strCreateTable, strCreateIndex, indexList);
				// Single quotes are doubled because the values are joined into the SQL text. The
				// mapping is then added to both in-memory lookups, number to table and table to
				// number.
				SQLCommon.Transaction(SqlConn, "INSERT INTO TermNoList (TERMNO, TABLENAME) VALUES ('" + strNo.Replace("'", "''") + "','Tbl" + strTableNo.Replace("'", "''") + "')");
				MainDataList.TermNoList.Add(strNo, "Tbl" + strTableNo);
				MainDataList.TableList.Add("Tbl" + strTableNo, strNo);

				//設定データ作成
				int iRandom = 0;
				string strKey = string.Empty;
				string strValue = string.Empty;
				string strTable = "Tbl" + strTableNo;
				string strUnlockKey = string.Empty;
				List<string> insertList = new List<string>();
				RandomNumberGenerator rng = RandomNumberGenerator.Create();
				// The template lines decide which keys reach the table. Blank lines and lines
				// starting with # are skipped, keys held in tbData take tbData's value, and a few
				// keys get generated or adjusted values.
				for (int i = 0; i < strLines.Length; i++)
				{
					if (string.IsNullOrEmpty(strLines[i]) || strLines[i].Substring(0, 1).Equals("#"))
					{
						continue;
					}
					SSCommon.SubStringKeyValue(strLines[i], ref strKey, ref strValue);
					if (string.IsNullOrEmpty(strKey))
					{
						continue;
					}
					if (tbData.TerminalData.ContainsKey(strKey))
					{
						insertList.Add(SSCommon.CreateFileFormatLine(strTable, strKey, SSCommon.TBDataListRead(tbData, strKey)));
						continue;
					}

					switch (strKey)
					{
						case "FU_UNLOCK_KEY":
						case "CU_CONTACT_OUTPUT_1_UNLOCK_KEY":
							//解錠キー生成
							strUnlockKey = string.Empty;
							// Unlock key: four draws from 10000 to 99998 are joined into a
							// 20-digit string, which is cut to its first 4 digits when blnMvFlg is
							// true.
							for (int iKey = 0; iKey < 4; iKey++)
							{
								iRandom = GetSecureRandomNumber(rng, 10000, 99999);
								strUnlockKey += iRandom.ToString();
							}
							if (blnMvFlg)
							{
								strUnlockKey = strUnlockKey.Substring(0, 4);
							}
							insertList.Add(SSCommon.CreateFileFormatLine(strTable, strKey, strUnlockKey));
							break;
						case "CU_CONTACT_OUTPUT_1_USAGE":
							if (MainDataList.SystemData.AutoUnlockSet)
							{
								insertList.Add(SSCommon.CreateFileFormatLine(strTable, strKey, "1"));
							}
							else
							{
								insertList.Add(SSCommon.CreateFileFormatLine(strTable, strKey, strValue));
							}
							break;
						// With auto unlock on, this key becomes 1 for IX terminals and 4 for other
						// types; IX-SPMIC and adapters keep the template value.
						case "CU_CONTACT_OUTPUT_1_USAGE_VER3":
							if (MainDataList.SystemData.AutoUnlockSet && "IX-SPMIC" != strKind && "IXW-MA" != strKind)
							{
								insertList.Add(SSCommon.CreateFileFormatLine(strTable, strKey, Device.IsIxTerminal(strKind) ? "1" : "4"));
							}
							else
							{
								insertList.Add(SSCommon.CreateFileFormatLine(strTable, strKey, strValue));
							}
							break;
						case "FU_CONTACT_OUTPUT_1":
							if (MainDataList.SystemData.AutoUnlockSet)
							{
								// The template value is a list separated by &&&. With auto unlock
								// on, its second element is set to 1 and the list is joined again,
								// so the value must have at least two elements.
								List<string> values = SSCommon.SubStringData(strValue);
								values[1] = "1";
								strValue = string.Empty;
								foreach (string value in values)
								{
									if (!string.IsNullOrEmpty(strValue))
									{
										strValue += "&&&";
									}
									strValue += value;
								}
							}
							insertList.Add(SSCommon.CreateFileFormatLine(strTable, strKey, strValue));
							break;
						// This key is written only for IX-MV and is dropped for every other type.
						case "TS_CALL_REPORT_TRANSFER":
							if ("IX-MV" == strKind)
							{
								insertList.Add(SSCommon.CreateFileFormatLine(strTable, strKey, strValue));
							}
							break;
						default:
							// Keys listed in SSConst.aryScheduleKeyName are never copied from the
							// template. Outside the wizard, the schedule writers below are called
							// for the new number.
							if (!SSConst.aryScheduleKeyName.Contains(strKey))
							{
								insertList.Add(SSCommon.CreateFileFormatLine(strTable, strKey, strValue));
							}
							break;
					}
				}
				if (rng != null)
				{
					rng.Dispose();
				}

				// The record is registered in memory before the inserts; further down the same
				// object is removed and added again.
				MainDataList.TerminalBaseList.Add(strNo, tbData);
				// All collected lines go into the table in a single SQLCommon.Transaction call.
				if (insertList.Count > 0)
				{
					SQLCommon.Transaction(SqlConn, insertList);
				}

				//スケジュールデータ
				if (!blnWizardFlg)
				{
					SSCommon.WriteScheduleDataContactOutput(strNo, null);
					SSCommon.WriteScheduleDataCallSend(strNo, null);
					SSCommon.WriteScheduleDataRecording(strNo, null);
					SSCommon.WriteScheduleDataChime(strNo, null);
					SSCommon.WriteScheduleDataTransfer(SqlConn, strNo, (TerminalDataList)null);
				}

				//設定ファイルリスト更新
				for (int i = 0; i < MainDataList.TerminalFileList.Count; i++)
				{
					// The list file is rebuilt from the bare file names of every known settings
					// file plus the new one, and written to CommonData\SettingFileList.txt. The
					// new bare name is also appended to MainDataList.TerminalFileList.
					fileNames.Add(Path.GetFileName(MainDataList.TerminalFileList[i]));
				}
				fileNames.Add(strFileName);
				MainDataList.TerminalFileList.Add(strFileName);
				string strListPath = strDirectory + "\\CommonData\\SettingFileList.txt";
				SSCommon.WriteTerminalList(fileNames, strListPath);

				MainDataList.TerminalBaseList.Remove(strNo);
				MainDataList.TerminalBaseList.Add(strNo, tbData);

				if (!blnWizardFlg)
				{
					SSCommon.CreateNodeFolder(strNo, null);
				}

				// A cancel request becomes an IOException only after all the work above is done,
				// so it ends in the I/O handler below. This method never clears the flag, so every
				// later call in the same loop also finishes there.
				if (SSCommon.g_isProcessCancel)
				{
					throw new IOException();
				}
				if (strLines != null)
				{
					strLines = null;
				}
			}
			catch (OutOfMemoryException ex)
			{
				// An out-of-memory failure, as any other but an I/O one, marks the dialog NG here.
				// btnExe_Click then restores the number counters and closes.
				m_CloseMode = CloseMode.NG;
				SSCommon.WriteLog("OutOfMemoryException::TerminalAddExtensions::" + MethodBase.GetCurrentMethod().Name + "::" + ex);
				SSCommon.MessageWarning(MessageCommon.MsgWarSystemIsBusy);
				SSCommon.g_isProcessCancel = true;
			}
			catch (IOException ex)
			{
				// Shows the capacity message and raises SSCommon.g_isProcessCancel for the rows
				// still to come.
				SSCommon.WriteLog("IOException::TerminalAddExtensions::" + MethodBase.GetCurrentMethod().Name + "::" + ex);
				SSCommon.MessageError(MessageCommon.MsgErrCapacity);
				SSCommon.g_isProcessCancel = true;
			}
			catch (Exception ex)
			{
				m_CloseMode = CloseMode.NG;
				SSCommon.MessageError("TerminalAddExtensions", MethodBase.GetCurrentMethod().Name, ex);
			}
			return bResult;
		}

		/// <summary>
		/// 端末番号重複チェック(セル編集時)
		/// </summary>
		/// <param name="iRow">編集行</param>
		/// <param name="strInputNo">入力端末番号</param>
		public void DuplicationCheck(int iRow, string strInputNo)
		{
			string strNo = string.Empty;
			string strMsg = string.Empty;
			CellRange cr;
			List<string> noList = new List<string>();

			//登録済み端末との重複
			if (MainDataList.TerminalBaseList.Keys.Contains(strInputNo))
			{
				// A number that is already registered marks and selects the edited cell and builds
				// a message naming the number. The list check below sets a message only if none
				// was built here. IP terminals are not consulted here; DuplicationCheck(false)
				// covers them at OK time.
				cr = gdTerList.GetCellRange(iRow, COL_TER_NUMBER);
				cr.StyleNew.BackColor = SSConst.m_ColorErr;
				gdTerList.Select(iRow, COL_TER_NUMBER, true);
				strMsg = MessageCommon.MsgWarTerminalNumberReplace.Replace("[strReplace1]", MainDataList.TreeMenuNodes["BI_NODE_NO"].NodeText);
				strMsg = strMsg.Replace("[strReplace2]", strInputNo);
			}

			//リスト内の重複
			for (int i = gdTerList.Rows.Fixed; i < gdTerList.Rows.Count; i++)
			{
				if (i == iRow)
				{
					continue;
				}
				strNo = SSCommon.TryParseString(gdTerList.GetData(i, COL_TER_NUMBER));
				// noList collects the numbers of every row except the edited one, for the recount
				// in the next loop.
				noList.Add(strNo);
				if (strNo == strInputNo)
				{
					cr = gdTerList.GetCellRange(i, COL_TER_NUMBER);
					cr.StyleNew.BackColor = SSConst.m_ColorErr;
					if (string.IsNullOrEmpty(strMsg))
					{
						gdTerList.Select(i, COL_TER_NUMBER, true);
						strMsg = LanguageData.SystemDetailSettingMsgDuplicate;
					}
				}
			}

			//他の行のエラー色を更新
			for (int i = gdTerList.Rows.Fixed; i < gdTerList.Rows.Count; i++)
			{
				if (i == iRow)
				{
					continue;
				}
				strNo = SSCommon.TryParseString(gdTerList.GetData(i, COL_TER_NUMBER));
				// Rows that are registered or equal to the new input keep the color set above. For
				// the others, a number found once among the other rows loses a leftover error
				// color, and one found more than once gets the error color. Example: rows 0011,
				// 0012 and 0012 with the first row edited to 0013: each 0012 appears twice in
				// noList, so both stay marked.
				if (MainDataList.TerminalBaseList.Keys.Contains(strNo) || strNo == strInputNo)
				{
					continue;
				}
				int iCount = noList.Count(no => no == strNo);
				if (iCount == 1)
				{
					cr = gdTerList.GetCellRange(i, COL_TER_NUMBER);
					if (cr.StyleNew.BackColor == SSConst.m_ColorErr)
					{
						cr.StyleNew.BackColor = Color.White;
					}
				}
				else if (iCount > 1)
				{
					cr = gdTerList.GetCellRange(i, COL_TER_NUMBER);
					if (cr.StyleNew.BackColor != SSConst.m_ColorErr)
					{
						cr.StyleNew.BackColor = SSConst.m_ColorErr;
					}
				}
			}

			// Only shows a warning: the value stays in the grid, and IsInputDataCheck runs the
			// checks again before anything is saved.
			if (!string.IsNullOrEmpty(strMsg))
			{
				SSCommon.MessageWarning(strMsg);
			}
		}

		/// <summary>
		/// 端末番号重複チェック(ペースト時・全件)
		/// </summary>
		/// <param name="bPaste">ペースト時：true</param>
		/// <returns>重複なし：true</returns>
		public bool DuplicationCheck(bool bPaste)
		{
			string strNo = string.Empty;
			string strCompare = string.Empty;
			string strMsg = string.Empty;
			CellRange cr;
			bool bExist = false;
			List<string> outsideList = new List<string>();
			List<string> pasteList = new List<string>();

			if (bPaste)
			{
				// In paste mode the selected rows are treated as the pasted block, whichever
				// direction the selection was made in.
				int iTopRow = Math.Min(gdTerList.Row, gdTerList.RowSel);
				int iBottomRow = Math.Max(gdTerList.Row, gdTerList.RowSel);

				//貼り付け範囲と登録済み端末との重複
				for (int i = gdTerList.Rows.Fixed; i < gdTerList.Rows.Count; i++)
				{
					strNo = SSCommon.TryParseString(gdTerList.GetData(i, COL_TER_NUMBER));
					// Rows outside the block are only collected here. Rows inside it are checked
					// against registered terminals: they are marked when found, and an old error
					// color is cleared when not.
					if (i < iTopRow || iBottomRow < i)
					{
						outsideList.Add(strNo);
						continue;
					}
					bExist = false;
					pasteList.Add(strNo);
					if (MainDataList.TerminalBaseList.Keys.Contains(strNo))
					{
						cr = gdTerList.GetCellRange(i, COL_TER_NUMBER);
						cr.StyleNew.BackColor = SSConst.m_ColorErr;
						if (string.IsNullOrEmpty(strMsg))
						{
							gdTerList.Select(i, COL_TER_NUMBER, true);
							strMsg = MessageCommon.MsgWarTerminalNumberReplace.Replace("[strReplace1]", MainDataList.TreeMenuNodes["BI_NODE_NO"].NodeText);
							strMsg = strMsg.Replace("[strReplace2]", strNo);
						}
						bExist = true;
					}
					if (!bExist)
					{
						cr = gdTerList.GetCellRange(i, COL_TER_NUMBER);
						if (cr.StyleNew.BackColor == SSConst.m_ColorErr)
						{
							cr.StyleNew.BackColor = Color.White;
						}
					}
				}

				//貼り付け範囲外と貼り付け範囲との重複
				for (int i = gdTerList.Rows.Fixed; i < gdTerList.Rows.Count; i++)
				{
					// Outside rows whose number also appears inside the block are marked. The
					// message is the generic duplicate text unless a registered-number message was
					// set first.
					if (iTopRow > i || i > iBottomRow)
					{
						strNo = SSCommon.TryParseString(gdTerList.GetData(i, COL_TER_NUMBER));
						if (pasteList.Contains(strNo))
						{
							cr = gdTerList.GetCellRange(i, COL_TER_NUMBER);
							cr.StyleNew.BackColor = SSConst.m_ColorErr;
							if (string.IsNullOrEmpty(strMsg))
							{
								gdTerList.Select(i, COL_TER_NUMBER, true);
								strMsg = LanguageData.SystemDetailSettingMsgDuplicate;
							}
						}
					}
				}

				//貼り付け範囲外同士の重複
				for (int i = gdTerList.Rows.Fixed; i < gdTerList.Rows.Count; i++)
				{
					if (iTopRow > i || i > iBottomRow)
					{
						strNo = SSCommon.TryParseString(gdTerList.GetData(i, COL_TER_NUMBER));
						// The remaining outside rows are counted among themselves: a stale error
						// color is cleared on unique numbers, and repeated numbers are marked.
						if (!MainDataList.TerminalBaseList.Keys.Contains(strNo) && !pasteList.Contains(strNo))
						{
							int iCount = outsideList.Count(no => no == strNo);
							if (iCount == 1)
							{
								cr = gdTerList.GetCellRange(i, COL_TER_NUMBER);
								if (cr.StyleNew.BackColor == SSConst.m_ColorErr)
								{
									cr.StyleNew.BackColor = Color.White;
								}
							}
							else if (iCount > 1)
							{
								cr = gdTerList.GetCellRange(i, COL_TER_NUMBER);
								if (cr.StyleNew.BackColor != SSConst.m_ColorErr)
								{
									cr.StyleNew.BackColor = SSConst.m_ColorErr;
								}
							}
						}
					}
				}

				// Returns false after the warning when anything was found; the pasted values stay
				// in the grid.
				if (!string.IsNullOrEmpty(strMsg))
				{
					SSCommon.MessageWarning(strMsg);
					return false;
				}
			}
			else
			{
				//リスト内の重複
				for (int i = gdTerList.Rows.Fixed; i < gdTerList.Rows.Count; i++)
				{
					// Full check used at OK: each row is compared with every later row. A later
					// row with the same number is marked, and a later row with a different number
					// has any earlier error color removed.
					strNo = SSCommon.TryParseString(gdTerList.GetData(i, COL_TER_NUMBER));
					for (int j = i; j < gdTerList.Rows.Count; j++)
					{
						if (i == j)
						{
							continue;
						}
						strCompare = SSCommon.TryParseString(gdTerList.GetData(j, COL_TER_NUMBER));
						cr = gdTerList.GetCellRange(j, COL_TER_NUMBER);
						if (strNo == strCompare)
						{
							cr.StyleNew.BackColor = SSConst.m_ColorErr;
							if (string.IsNullOrEmpty(strMsg))
							{
								gdTerList.Select(j, COL_TER_NUMBER, true);
								strMsg = LanguageData.SystemDetailSettingMsgDuplicate;
							}
						}
						else if (cr.StyleNew.BackColor == SSConst.m_ColorErr)
						{
							cr.StyleNew.BackColor = Color.White;
						}
					}
				}
				// Returns at list duplicates before the comparison with registered terminals, so a
				// single call reports at most one of the two kinds.
				if (!string.IsNullOrEmpty(strMsg))
				{
					SSCommon.MessageWarning(strMsg);
					return false;
				}

				//登録済み端末・IP端末との重複
				for (int i = gdTerList.Rows.Fixed; i < gdTerList.Rows.Count; i++)
				{
					// Each row is then compared with registered terminals and, if not found there,
					// with IP terminals; the message names the list that holds the number.
					bExist = false;
					strNo = SSCommon.TryParseString(gdTerList.GetData(i, COL_TER_NUMBER));
					if (MainDataList.TerminalBaseList.Keys.Contains(strNo))
					{
						cr = gdTerList.GetCellRange(i, COL_TER_NUMBER);
						cr.StyleNew.BackColor = SSConst.m_ColorErr;
						if (string.IsNullOrEmpty(strMsg))
						{
							gdTerList.Select(i, COL_TER_NUMBER, true);
							strMsg = MessageCommon.MsgWarTerminalNumberReplace.Replace("[strReplace1]", MainDataList.TreeMenuNodes["BI_NODE_NO"].NodeText);
							strMsg = strMsg.Replace("[strReplace2]", strNo);
						}
						bExist = true;
					}
					else if (MainDataList.IPTerminalList.ContainsKey(strNo))
					{
						cr = gdTerList.GetCellRange(i, COL_TER_NUMBER);
						cr.StyleNew.BackColor = SSConst.m_ColorErr;
						if (string.IsNullOrEmpty(strMsg))
						{
							gdTerList.Select(i, COL_TER_NUMBER, true);
							strMsg = MessageCommon.MsgWarTerminalNumberReplace.Replace("[strReplace1]", LanguageData.DlgTitleIPTermAddress);
							strMsg = strMsg.Replace("[strReplace2]", strNo);
						}
						bExist = true;
					}
					if (!bExist)
					{
						cr = gdTerList.GetCellRange(i, COL_TER_NUMBER);
						if (cr.StyleNew.BackColor == SSConst.m_ColorErr)
						{
							cr.StyleNew.BackColor = Color.White;
						}
					}
				}
				if (!string.IsNullOrEmpty(strMsg))
				{
					SSCommon.MessageWarning(strMsg);
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// 入力データ整合性チェック
		/// </summary>
		/// <returns>正常：true</returns>
		public bool IsInputDataCheck()
		{
			bool bResult = true;
			int iCheckCols = 0;
			string strValue = string.Empty;
			string strKind = string.Empty;
			string strMsg = string.Empty;
			ErrChkCommon errChk = new ErrChkCommon();

			for (int iRow = gdTerList.Rows.Fixed; iRow < gdTerList.Rows.Count; iRow++)
			{
				if (string.IsNullOrEmpty(SSCommon.TryParseString(gdTerList.GetData(iRow, COL_TER_NUMBER))))
				{	//端末番号未入力
					// A row without a number gets the error color and is skipped, so none of its
					// other cells are checked.
					if (string.IsNullOrEmpty(strMsg))
					{
						strMsg = MessageCommon.MsgWarListUpdate;
					}
					gdTerList.SetErrColor(iRow, COL_TER_NUMBER);
					bResult = false;
					continue;
				}

				// Columns from the number up to, but not including, location are checked: number,
				// name and kana in the kana layout, and number and name without it. Location and
				// kind never go to the item checker.
				if (m_EditKana)
				{
					iCheckCols = COL_TER_LOCATION;
				}
				else
				{
					iCheckCols = COL_TER_LOCATION_NO_KANA;
				}
				strKind = SSCommon.TryParseString(gdTerList.GetData(iRow, m_ColKind));
				for (int iCol = 0; iCol < iCheckCols; iCol++)
				{
					strValue = SSCommon.TryParseString(gdTerList.GetData(iRow, iCol));
					// Empty cells pass here; a cell with a value must pass
					// ErrChkCommon.IsInputItem for its column name.
					if (string.IsNullOrEmpty(strValue))
					{
						continue;
					}
					if (!errChk.IsInputItem(gdTerList.Cols[iCol].Name, strValue, false))
					{
						if (string.IsNullOrEmpty(strMsg))
						{
							strMsg = MessageCommon.MsgWarListUpdate;
						}
						gdTerList.SetErrColor(iRow, iCol);
						bResult = false;
					}
					// IX-MV rows need a number of 3 to 5 digits, whatever width is configured.
					// This message replaces any earlier one, so it is the one shown when several
					// errors occur.
					if (iCol == COL_TER_NUMBER && strKind == "IX-MV")
					{	//IX-MVの端末番号は3～5桁
						if (strValue.Length > 5 || strValue.Length < 3)
						{
							strMsg = MessageCommon.MsgComWarKeyLengthOver.Replace("[strReplace1]", SSCommon.TryParseString(3));
							strMsg = strMsg.Replace("[strReplace2]", SSCommon.TryParseString(5));
							strMsg = strMsg.Replace("[strReplace3]", LanguageData.DtlCommonLblTermNo);
							gdTerList.SetErrColor(iRow, iCol);
							bResult = false;
						}
					}
				}
			}

			if (!bResult)
			{
				if (!string.IsNullOrEmpty(strMsg))
				{
					SSCommon.MessageWarning(strMsg);
				}
			}
			else
			{
				// The duplicate check runs only after every row passes the item checks, and its
				// result becomes the return value.
				bResult = DuplicationCheck(false);
			}
			return bResult;
		}

		/// <summary>
		/// 端末作成スレッド
		/// </summary>
		/// <param name="args">件数, DB接続, ウィザードフラグ</param>
		private void CreateTerminalThread(object args)
		{
			// Runs on the worker thread started by btnExe_Click while the UI thread waits in the
			// count dialog. It reads the grid row by row, posts progress to the dialog with
			// BeginInvoke and creates one terminal per row.
			try
			{
				SSCommon.WriteLog("Debug::TerminalAddExtensions::" + MethodBase.GetCurrentMethod().Name + "::START");
				object[] arrArgs = (object[])args;
				int iSize = (int)arrArgs[0];
				SQLiteConnection sqlConn = (SQLiteConnection)arrArgs[1];
				bool blnWizardFlg = (bool)arrArgs[2];
				string strTotal = SSCommon.ZeroFillFormat(iSize, 4);
				SSCommon.GCCollect();

				string strCount = string.Empty;
				string strCountMsg = string.Empty;
				for (int i = gdTerList.Rows.Fixed; i < gdTerList.Rows.Count; i++)
				{
					string strNo = SSCommon.TryParseString(gdTerList.GetData(i, COL_TER_NUMBER));
					string strName = SSCommon.TryParseString(gdTerList.GetData(i, COL_TER_NAME));
					string strKana = string.Empty;
					string strLocation = SSCommon.TryParseString(gdTerList.GetData(i, m_ColLocation));
					if (m_EditKana)
					{
						strKana = SSCommon.TryParseString(gdTerList.GetData(i, COL_TER_PRONUNCIATION_NAME));
					}
					// The kind cell holds the display name, so it is turned back into the key name
					// that IsCreateTerminal and the template lookup use.
					string strKind = SSCommon.GetKeyName(SSCommon.TryParseString(gdTerList.GetData(i, m_ColKind)));

					// Progress shows the row's 1-based position and the total, both zero-filled to
					// four digits, for example 0003/0010.
					strCount = SSCommon.ZeroFillFormat(i - gdTerList.Rows.Fixed + 1, 4) + "/" + strTotal;
					strCountMsg = MessageCommon.MsgComDataMake.Replace("[ReplaceString]", strCount);
					this.BeginInvoke(new SSCommon.CountDialogDelegate(SSCommon.CountFormChg), new object[] { strCountMsg });

					// m_MvFlg is the same for every row: true when any IX-MV exists or was added.
					// Failures show up through the m_CloseMode and cancel flag that
					// IsCreateTerminal sets.
					IsCreateTerminal(sqlConn, strNo, strName, strKana, strLocation, strKind, m_MvFlg, blnWizardFlg);
				}

				SSCommon.GCCollect();
				// After all rows are done, the system settings are written and the system data and
				// settings file list are reloaded from disk.
				SSCommon.WriteSystemSettingXML(SSCommon.g_LoadSystemDirectry);
				SSCommon.IsLoadFileSystemData();
				SSCommon.IsLoadTerminalFileList(SSCommon.g_LoadSystemDirectry + "\\CommonData\\SettingFileList.txt");
				SSCommon.WriteLog("Debug::TerminalAddExtensions::" + MethodBase.GetCurrentMethod().Name + "::END");
			}
			catch (Exception ex)
			{
				// An exception caught here is shown but does not set m_CloseMode to NG.
				SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
			}
			finally
			{
				// On success and failure alike, hands m_Thread to SSCommon.ThreadDialogEnd on the
				// UI thread through the blocking Invoke; meanwhile btnExe_Click is waiting in
				// ShowDialog.
				this.Invoke(new SSCommon.ThreadDialogEndDelegate(SSCommon.ThreadDialogEnd), new object[] { m_Thread });
			}
		}

		/// <summary>
		/// 設定データ書込スレッド(IPアドレス・相互設定の更新)
		/// </summary>
		/// <param name="args">件数, DB接続</param>
		private void SettingFileWriteThread(object args)
		{
			try
			{
				object[] arrArgs = (object[])args;
				int iSize = (int)arrArgs[0];
				SQLiteConnection sqlConn = (SQLiteConnection)arrArgs[1];
				string strTotal = SSCommon.ZeroFillFormat(iSize, 4);
				SSCommon.GCCollect();

				string strCount = string.Empty;
				string strCountMsg = string.Empty;
				TerminalBaseDataList tbData = null;
				string[] ipAddress = new string[4];
				string strTable = string.Empty;
				// The key list is copied once, so the loop covers every terminal, old and new,
				// registered when the pass starts.
				string[] keys = MainDataList.TerminalBaseList.Keys.ToArray<string>();
				List<string> deleteList = new List<string>();
				List<string> insertList = new List<string>();

				// SSCommon.CreateIPAddress fills the four-element ipAddress from the added
				// numbers, and that array becomes the subnet mask written for each new terminal in
				// IPv4 mode.
				SSCommon.RefreshConsNumber();
				SSCommon.CreateIPAddress(m_AddTermList, ref ipAddress);

				bool bIPv4 = false;
				// Only a Transmission value of exactly IPv4 takes the IPv4 branch; any other value
				// takes the IPv6 branch.
				if (MainDataList.SystemData.Transmission.Equals("IPv4"))
				{
					bIPv4 = true;
				}

				for (int i = 0; i < keys.Length; i++)
				{
					// Progress here counts from 0000, so the last step shows one less than the
					// total.
					strCount = SSCommon.ZeroFillFormat(i, 4) + "/" + strTotal;
					strCountMsg = MessageCommon.MsgComDataWrite.Replace("[ReplaceString]", strCount);
					this.BeginInvoke(new SSCommon.CountDialogDelegate(SSCommon.CountFormChg), new object[] { strCountMsg });

					tbData = MainDataList.TerminalBaseList[keys[i]];
					strTable = SSCommon.DBGetTable(sqlConn, keys[i]);
					deleteList.Clear();
					insertList.Clear();

					// New terminals get their source address, plus the subnet mask in IPv4 mode,
					// rewritten from tbData and ipAddress, and then interphone and doorphone data
					// added. Existing terminals get the same two kinds of data updated against the
					// list of added numbers.
					if (m_AddTermList.Contains(keys[i]))
					{	// 追加端末
						if (bIPv4)
						{
							deleteList.Add("DELETE FROM " + strTable + " WHERE KEYNAME='NE_IPV4_SRC_ADDR'");
							deleteList.Add("DELETE FROM " + strTable + " WHERE KEYNAME='NE_SUBNET_MASK'");
							insertList.Add(SSCommon.CreateFileFormatLine(strTable, "NE_IPV4_SRC_ADDR", SSCommon.TBDataListRead(tbData, "NE_IPV4_SRC_ADDR")));
							insertList.Add(SSCommon.CreateFileFormatLine(strTable, "NE_SUBNET_MASK", SSCommon.PlasticIPAddress(ipAddress)));
						}
						else
						{
							deleteList.Add("DELETE FROM " + strTable + " WHERE KEYNAME='NE_IPV6_SRC_ADDR'");
							insertList.Add(SSCommon.CreateFileFormatLine(strTable, "NE_IPV6_SRC_ADDR", SSCommon.TBDataListRead(tbData, "NE_IPV6_SRC_ADDR")));
						}
						SSCommon.InterphoneDataAdd(sqlConn, keys[i], tbData, ref deleteList, ref insertList);
						SSCommon.DoorphoneDataAdd(sqlConn, keys[i], tbData, ref deleteList, ref insertList);
					}
					else
					{	// 既存端末
						SSCommon.InterphoneDataUpdate(sqlConn, keys[i], tbData, ref deleteList, ref insertList, m_AddTermList);
						SSCommon.DoorphoneDataUpdate(sqlConn, keys[i], tbData, ref deleteList, ref insertList, m_AddTermList);
					}

					// Deletes run before inserts, so a key that is deleted and inserted again for
					// this terminal keeps only the new value. Each list goes through one
					// SQLCommon.Transaction call.
					if (deleteList.Count > 0)
					{
						SQLCommon.Transaction(sqlConn, deleteList);
					}
					if (insertList.Count > 0)
					{
						SQLCommon.Transaction(sqlConn, insertList);
					}
				}

				// Outside the wizard, the shared transaction is committed here once every terminal
				// has been written. In the wizard this method commits nothing.
				if (!m_WizardFlg)
				{
					SQLCommon.Commit();
				}
			}
			catch (Exception ex)
			{
				// A failure sets NG, so btnExe_Click restores the counters and, outside the
				// wizard, rolls back the pending transaction.
				m_CloseMode = CloseMode.NG;
				SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
			}
			finally
			{
				// The same hand-back to the UI thread as in CreateTerminalThread, on every path.
				this.Invoke(new SSCommon.ThreadDialogEndDelegate(SSCommon.ThreadDialogEnd), new object[] { m_Thread });
			}
		}

		/// <summary>
		/// コンテキストメニュー初期化
		/// </summary>
		public void InitializeContextMenu()
		{
			// Builds a two-item menu with copy at index 0 and paste at index 1; the handlers below
			// are attached by those indexes.
			ContextMenuStrip menu = new ContextMenuStrip();
			menu.Items.Add(LanguageData.ContextCopy, SSCommon.g_ImgCopy);
			menu.Items.Add(LanguageData.ContextPaste, SSCommon.g_ImgPaste);
			menu.Items[0].Click += (s, ev) =>
			{
				gdTerList.CellRangeCopy();
			};
			// Pasting from the menu runs the same paste-mode duplicate check as Ctrl+V in
			// gdBase_KeyDown.
			menu.Items[1].Click += (s, ev) =>
			{
				gdTerList.CellRangePaste();
				DuplicationCheck(true);
			};
			// Replaces the grid's menu. InitializeClass attaches the Opening handler afterwards,
			// so it goes to this menu.
			gdTerList.ContextMenuStrip = menu;
		}
	}
}
