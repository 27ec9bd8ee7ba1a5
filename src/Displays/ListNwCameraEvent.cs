using System;
using System.Collections.Generic;
using System.Drawing; //Ver11.16追加
using System.Linq;
using System.Windows.Forms;
using System.Data.SQLite;

using SupportTool.Commons;
using SupportTool.ConfigFiles;
using SupportTool.Forms;
using C1.Win.C1FlexGrid;
using SupportTool.Dialogs;
using SupportTool.Sql;

namespace SupportTool.Displays
{
    /// <summary>
    /// IXネットワークカメラ 連携先イベント登録表示画面
    /// </summary>
    public class ListNwCameraEvent : ChildDisplay
    {
        /// <summary>列数</summary>
        private const int COLS_COUNT = 5;
        /// <summary>列固定数</summary>
        private const int COLS_FIXED = 0;
        /// <summary>列固定数</summary>
        private const int COLS_FROZEN = 5;
        /// <summary>行数</summary>
        private const int ROWS_COUNT = 5;
        /// <summary>行固定数</summary>
        private const int ROWS_FIXED = 5;
        /// <summary>行固定数</summary>
        private const int ROWS_FROZEN = 0;

        /// <summary>入力チェック</summary>
        private ErrChkCommon m_ErrChk = new ErrChkCommon();

        /// <summary>IXネットワークカメラ数</summary>
        private int m_NwCameraCnt = 0;
        /// <summary>IXネットワークカメライベント数</summary>
        private int m_NwCamEvents = 0;
        /// <summary>表示対象IXネットワークカメラリスト</summary>
        private Dictionary<int, List<string>> m_dicCameraList;

        /// <summary>グリッド(IXネットワークカメラ)列2項目ずつ</summary>
        private const int COLS_PER_PROFILE = 2;

        /// <summary>
        /// IXネットワークカメラアドレス帳 項目位置：カメラ名
        /// </summary>
        private const int PROFILE_INDEX_CAMERA_NAME = 0;

        /// <summary>
        /// IXネットワークカメラアドレス帳 項目位置：プロフィール
        /// </summary>
        private const int PROFILE_INDEX_PROFILE = 1;

        /// <summary>グリッド(IXネットワークカメラ)表示開始位置 行</summary>
        private int m_RowStartOffset = 0;
        /// <summary>グリッド(端末)表示開始位置 行</summary>
        private int m_RowEndOffset = 0;

        /// <summary>グリッド(IXネットワークカメラ)表示開始位置 IXネットワークカメラ</summary>
        private int m_StartCameraIndex = 0;
        /// <summary>グリッド(IXネットワークカメラ)表示終了位置 IXネットワークカメラ</summary>
        private int m_EndCameraIndex = 0;

        /// <summary>グリッド(端末)表示開始位置 IXネットワークカメラ</summary>
        private int m_StartEventIndex = 0;
        /// <summary>グリッド(端末)表示終了位置 IXネットワークカメラ</summary>
        private int m_EndEventIndex = 0;

        /// <summary>
        /// Designer component container; Dispose releases it only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Red label that InitializeComponent anchors top-right; the constructor sets its text from
        /// language data and places it just inside the grid's top-right corner.
        /// </summary>
        private System.Windows.Forms.Label lblInputRequired;
        /// <summary>
        /// The single grid that holds every header, terminal row, camera column and event column of
        /// this display.
        /// </summary>
        public SupportTool.Controls.BaseGrid gdBase;

        /// <summary>
        /// 初期処理
        /// </summary>
        /// <param name="SqlConn">オープンしているSqlConnection</param>
        public ListNwCameraEvent(SQLiteConnection SqlConn)
        {
            // Any exception during construction is reported through MessageError and swallowed, so
            // the form can still open with a partly built grid.
            try
            {
                SSCommon.WriteLog("Debug::ListNwCameraEvent::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::START:");

                // The dictionary has to exist before IsReadRegistedCamera fills it by ref, because
                // later code reads Count and Keys.ElementAt from it without checking for null.
                m_dicCameraList = new Dictionary<int, List<string>>();

                // When the camera list cannot be read, the count drops to zero and an error is
                // logged. UpdateGrid later recomputes m_NwCameraCnt from the page window in either
                // case.
                if (SSCommon.IsReadRegistedCamera(ref m_dicCameraList))
                {
                    m_NwCameraCnt = m_dicCameraList.Count;
                }
                else
                {
                    m_NwCameraCnt = 0;
                    SSCommon.WriteLog("Error::ListNwCameraEvent::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::SSCommon.IsReadRegistedCamera = false");
                }

                // Must run before InitializeGrid because gdBase and lblInputRequired are created
                // here.
                InitializeComponent();

                // Builds the header rows, the terminal rows, and the first page of camera and
                // event columns.
                this.InitializeGrid(SqlConn);

                // Must come before the Opening handler below, because that line subscribes to
                // gdBase.ContextMenuStrip, which InitializeContextMenu assigns.
                this.InitializeContextMenu();

                // Both fonts use the shared default font family at 9 points, so the grid and the
                // label match.
                this.gdBase.Styles[0].Font = new Font(SSCommon.g_DefaultFont, 9);
                this.lblInputRequired.Font = new Font(SSCommon.g_DefaultFont, 9);

                //グリッドの設定
                this.gdBase.ScrollBars = System.Windows.Forms.ScrollBars.Both;
                // With DelayedScroll the grid repaints after the scroll thumb is released rather
                // than while it moves, which keeps wide camera/event pages responsive.
                this.gdBase.ScrollOptions = ScrollFlags.DelayedScroll;
                this.gdBase.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gdBase_KeyDown);
                this.gdBase.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.gdBase_KeyPress);
                // Cell validation is handled by the grid's own handler rather than by this form.
                this.gdBase.ValidateEdit += new C1.Win.C1FlexGrid.ValidateEditEventHandler(this.gdBase.BaseGrid_ValidateEdit);
                this.gdBase.MouseClick += new MouseEventHandler(this.gdBase_MouseClick);
                this.gdBase.SelChange += new EventHandler(this.gdBase_SelChange);
                this.gdBase.KeyDownEdit += new KeyEditEventHandler(gdBase_KeyDownEdit);    //Ver11.0.2.3 ペースト対応追加
                // AfterEdit recolours an event's dependent cells when its action cell changes; the
                // paste handlers call it directly as well.
                this.gdBase.AfterEdit += new RowColEventHandler(gdBase_AfterEdit);
                // ValueChangedが効かないのでAfterEditを追加

                this.gdBase.OwnerDrawCell += new C1.Win.C1FlexGrid.OwnerDrawCellEventHandler(this.gdBase.BaseGrid_OwnerDrawCell);
                // OwnerDraw is needed for BaseGrid_OwnerDrawCell above to take effect and paint
                // the cell backgrounds.
                this.gdBase.DrawMode = DrawModeEnum.OwnerDraw;  // Ver11.1.0.3 背景色設定を正常にするために修正（Ownerdrawcell）
                this.gdBase.ContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.gdBase.BaseGrid_ContextMenuStrip_Opening);
                this.gdBase.SetupEditor += new RowColEventHandler(this.gdBase_SetupEditor); //Ver11.0.6追加 右クリックメニュー対応

                // The terminal label and the paging-button states are set on Shown, because they
                // use ParentForm.
                this.Shown += new EventHandler(this.ListNwCameraEvent_Shown);

                // The window title is the ring-count menu node text, followed by the system-name
                // label and the system name.
                this.Text = MainDataList.TreeMenuNodes["FU_NW_CAMERA_REPORT_TONE_COUNT"].NodeText + "] - [" + SSConstLanguage.LanguageData.SysLblSysName + MainDataList.SystemData.SystemName;    //Ver11.0.0.3 IXネットワークカメラを追加 //Ver11.16:修正 タイトルADD

                this.lblInputRequired.BackColor = SSConst.m_TitleGridColor;
                this.lblInputRequired.Text = SSConstLanguage.LanguageData.DlgGridInputRequired;
                // Places the label 18 pixels in from the grid's right edge and 5 pixels below its
                // top. For example, a 300-pixel grid with a 35-pixel label puts it at x = 247.
                this.lblInputRequired.Location = new System.Drawing.Point(this.gdBase.Width - this.lblInputRequired.Width - 18, this.gdBase.Location.Y + 5);


                // Default alignment is applied first; the loop below then overrides it for
                // call-number columns.
                this.gdBase.SetColsTextAlign();
                for (int i = 0; i < this.gdBase.Cols.Count; i++)
                {
                    // IndexOf matches every numbered copy of the call-number column, such as the
                    // ones ending in _1 or _12, so each event's call number is right-aligned.
                    if (this.gdBase.Cols[i].Name.IndexOf("FU_NW_CAMERA_INTERLOCK_VER3_CALL_NUMBER") >= 0)
                    {
                        this.gdBase.Cols[i].TextAlign = TextAlignEnum.RightCenter;
                    }
                }

                // Applies language-specific text to the child controls, looked up by this form's
                // name.
                SSCommon.SetControlText(Controls, this.Name);

                SSCommon.WriteLog("Debug::ListNwCameraEvent::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::END  :");
            }
            catch (Exception ex)
            {
                // The error is shown to the user and not rethrown, so a failing constructor still
                // returns an instance.
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// グリッドの初期化
        /// </summary>
        /// <param name="SqlConn">オープンしているSqlConnection</param>
        private void InitializeGrid(SQLiteConnection SqlConn)
        {
            // BeginUpdate is paired with the EndUpdate in finally, so painting resumes even if
            // building the grid throws.
            try
            {
                this.gdBase.BeginUpdate();

                // 固定セルの結合を設定
                this.gdBase.AllowMergingFixed = AllowMergingEnum.FixedOnly;
                // Five rows, all fixed, leave only the header. Data rows are appended later by
                // MakeGridRowsData starting at index 5.
                this.gdBase.Rows.Count = ROWS_COUNT;
                this.gdBase.Rows.Fixed = ROWS_FIXED;
                this.gdBase.Rows.Frozen = ROWS_FROZEN;

                //ヘッダ部を作成
                this.gdBase.MakeHeader();

                //表示する端末の開始・終了行を取得する
                SSCommon.GetTermDispRowsIndex(ref m_RowStartOffset, ref m_RowEndOffset);

                //表示する端末の行を作成する
                this.MakeGridRowsData(SqlConn);

                // The finally block still runs EndUpdate after this return.
                return;
            }
            catch (Exception ex)
            {
                // The error is shown and then rethrown; the constructor's own catch then shows it
                // a second time.
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
                throw;
            }
            finally
            {
                this.gdBase.EndUpdate();
            }
        }

        /// <summary>
        /// グリッドのコンテキストメニューの初期化
        /// </summary>
        private void InitializeContextMenu()
        {
            // Items are added Copy first and Paste second; the handlers below rely on these
            // positions, index 0 for Copy and index 1 for Paste.
            try
            {
                ContextMenuStrip contextMenu = new ContextMenuStrip();
                contextMenu.Items.Add(SSConstLanguage.LanguageData.ContextCopy, SSCommon.g_ImgCopy); // Copy
                contextMenu.Items.Add(SSConstLanguage.LanguageData.ContextPaste, SSCommon.g_ImgPaste);  // Paste

                // Copy
                contextMenu.Items[0].Click += delegate (object _sender, EventArgs _e)
               {
                   this.gdBase.CellRangeCopy();
                   return;
               };

                // Paste
                contextMenu.Items[1].Click += delegate (object _sender, EventArgs _e)
               {
                   // The paste lands first. The selection corners are then ordered, because Row
                   // can be below RowSel when the user drags upward; for example Row 7 with RowSel
                   // 4 becomes the range 4 to 7.
                   this.gdBase.CellRangePaste();

                   int row = this.gdBase.Row;
                   int col = this.gdBase.Col;

                   int rs = this.gdBase.RowSel;
                   int cs = this.gdBase.ColSel;

                   if (row > rs)
                   {
                       int ii = row;
                       row = rs;
                       rs = ii;
                   }

                   if (col > cs)
                   {
                       int ii = col;
                       col = cs;
                       cs = ii;
                   }

                   for (int j = row; j <= rs; j++)
                   {
                       for (int i = col; i <= cs; i++)
                       {
                           // Boolean columns are skipped. Every other pasted cell goes through
                           // gdBase_AfterEdit, so pasting into an action column recolours that
                           // event's dependent cells as typing would.
                           if (this.gdBase.Cols[i].DataType == null || !this.gdBase.Cols[i].DataType.Equals(typeof(System.Boolean)))
                           {
                               gdBase_AfterEdit(gdBase, new RowColEventArgs(j, i));
                           }
                       }
                   }

                   return;
               };

                // Replacing the grid's menu here is what the constructor's Opening subscription
                // attaches to.
                this.gdBase.ContextMenuStrip = contextMenu;
            }
            catch (Exception)
            {
                // Exceptions propagate to the constructor, which reports them.
                throw;
            }
        }

        /// <summary>
        /// グリッド(行)の再作成
        /// </summary>
        /// <param name="SqlConn">オープンしているSqlConnection</param>
        private void MakeGridRowsData(SQLiteConnection SqlConn)
        {
            // Exceptions are reported here and rethrown to InitializeGrid or
            // RefreshTerminalRowsDisp.
            try
            {
                //行はデフォールト数
                this.gdBase.Rows.Count = ROWS_COUNT;

                // The event count is cleared before rebuilding; UpdateGrid recalculates it from
                // the new window.
                m_NwCamEvents = 0;

                // Rows starts at the fixed-row count (5) and is both the index of the next row to
                // add and, after the loop, the total row count.
                int Rows = this.gdBase.Rows.Count;

                TerminalBaseDataList TBDataList = null;
                string DevCode = string.Empty;
                // The terminal keys are taken as an array, so m_RowStartOffset and m_RowEndOffset
                // index terminals by position in TerminalBaseList. For example, offsets 0 and 100
                // examine the first 100 terminals.
                string[] TermKeys = MainDataList.TerminalBaseList.Keys.ToArray();

                for (int Cnt = m_RowStartOffset; Cnt < m_RowEndOffset; Cnt++)
                {
                    //端末リストの'BI_DEVICE_TYPE'を読む
                    TBDataList = MainDataList.TerminalBaseList[TermKeys[Cnt]];
                    // The terminal's device-type code is later used to look up DeviceTypes, whose
                    // KeyName decides whether the terminal gets a row.
                    DevCode = SSCommon.TBDataListRead(TBDataList, "BI_DEVICE_TYPE");

                    //室内機は表示する
                    if (Device.IsInterphone(MainDataList.DeviceTypes[DevCode].KeyName))
                    {
                        // Only interphone devices get a row, so the number of data rows can be
                        // smaller than the offset range.
                        this.gdBase.Rows.Add();
                        // 行ヘッダ作成
                        this.gdBase.MakeHeaderData(Rows, TBDataList, SSCommon.TryParseInt32(TBDataList.TerminalData["CONS_NUMBER"]));
                        // Rows advances after MakeHeaderData fills the new row, so the next
                        // terminal lands on the following index.
                        Rows++;
                    }
                }

                //Ver11.7 ファイルから外部取込み押下時のみ判定を行う SSCommon.g_Openingを追加
                if (Rows == (this.gdBase.Rows.Fixed + this.gdBase.Rows.Frozen) && !SSCommon.g_Opening)
                {
                    // Only a message is shown; the method continues and builds the columns on the
                    // empty grid.
                    SSCommon.MessageComplete(MessageCommon.MsgComWarTerminalNotFound);
                }

                // Columns and cell values depend on the rows that now exist, so UpdateGrid must
                // come after the row loop.
                this.UpdateGrid(SqlConn);
            }
            catch (Exception ex)
            {
                // Reported here and rethrown so that the caller's finally can end the grid update.
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
                throw;
            }
        }

        /// <summary>
        /// グリッド再作成
        /// </summary>
        /// <param name="SqlConn">オープンしているSqlConnection</param>
        /// <param name="strTermNo">端末GPID[17桁] 画面で編集した端末 DBから情報を取得しない 端末変換ボタンで使用 通常はnull 比較の必要ないときもnull</param>
        /// <param name="dicEventList">イベント情報[端末変換時設定] key:イベントNo value: 1:端末GPID 2:送信先名 3:トピック 4:ユーザーID 5:ユーザーパスワード 6:通知IPアドレス 7:通報先番号 8:優先順位 暗号化対象外</param>
        public void UpdateGrid(SQLiteConnection SqlConn, string strTermNo = null, Dictionary<int, List<string>> dicEventList = null)
        {
            // The parameters strTermNo and dicEventList are only passed when a terminal is
            // converted. All other callers pass neither, and the event page then starts at the
            // shared offset.
            try
            {
                // Debug start marker; the matching end marker is written just before the return.
                SSCommon.WriteLog("Debug::ListNwCameraEvent::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::START:");
                this.gdBase.BeginUpdate();

                // Reset before the window is recomputed, so a failure partway through leaves the
                // event count at zero.
                m_NwCamEvents = 0;

                // The conversion branch runs only when the event list is non-empty and a terminal
                // number is given.
                if (dicEventList != null && 0 < dicEventList.Count && !string.IsNullOrEmpty(strTermNo))
                {
                    //データベースから
                    if (MainDataList.TerminalBaseList.ContainsKey(strTermNo))
                    {
                        // A fresh dictionary receives the stored events of the converted terminal,
                        // by ref.
                        Dictionary<int, List<string>> dicNwCameraInterLock = new Dictionary<int, List<string>>();

                        SSCommon.DBInterLockDataRead(SqlConn, strTermNo, ref dicNwCameraInterLock);

                        int cnt = 0;
                        // Keys are read by position, from 0 to Count-1, and an event counts only
                        // when its item 0 is non-empty. For example, stored keys 0, 1 and 2 with
                        // item 0 of "A", "" and "B" give a count of 2.
                        for (int idx = 0; idx < dicNwCameraInterLock.Count; idx++)
                        {
                            if (!string.IsNullOrEmpty(SSCommon.GetArrayItem(dicNwCameraInterLock[idx], 0)))
                            {
                                cnt = cnt + 1;
                            }
                        }

                        //変換対象の端末のイベント登録数
                        SSCommon.g_TerminalDispCols2Offset = cnt;
                    }
                }


                // Page sizes come from support data: the number of cameras per page and the number
                // of events per page.
                int intProfileCounts = MainDataList.SupportData.iCols_interval_NwCamera_Profile;
                int intEventCounts = MainDataList.SupportData.iCols_interval_NwCamera_Event;


                // Without registered cameras, both the camera window and the event window collapse
                // to zero. Then no camera or event columns are built.
                if (0 < m_dicCameraList.Count)
                {
                    m_StartCameraIndex = SSCommon.g_TerminalDispColsOffset;
                    // The camera window end is capped at the list size. With offset 20, page size
                    // 10 and 25 cameras, the window is cameras 20 to 24 (end 25).
                    m_EndCameraIndex = Math.Min(m_StartCameraIndex + intProfileCounts, m_dicCameraList.Count);

                    m_StartEventIndex = SSCommon.g_TerminalDispCols2Offset;
                    // The event window end is capped at 50 events. With offset 45 and page size
                    // 10, the window is events 45 to 49 (end 50).
                    m_EndEventIndex = Math.Min(m_StartEventIndex + intEventCounts, 50);
                }
                else
                {
                    m_StartCameraIndex = 0;
                    m_EndCameraIndex = 0;

                    m_StartEventIndex = 0;
                    m_EndEventIndex = 0;
                }


                // These counts are window widths, not totals. LinkMove, the save code and the
                // paging buttons use them as the number of columns on the current page.
                m_NwCameraCnt = m_EndCameraIndex - m_StartCameraIndex;
                m_NwCamEvents = m_EndEventIndex - m_StartEventIndex;


                //列数を初期化する
                this.gdBase.Cols.Count = COLS_COUNT;
                // Setting Cols.Count back to 5 drops the previous page's camera and event columns
                // before the title method re-adds them.
                this.GridCameraEventTitle();


                //EDIT_ROW表示しない
                this.gdBase.Cols.Add();
                // The hidden EDIT_ROW column is added after all title columns. SetTerminalData and
                // IsSaveNwCameraEvent read it by name to find rows that need saving.
                this.gdBase.Cols[this.gdBase.Cols.Count - 1].Name = "EDIT_ROW";
                // The column stays hidden, so IsInputErr skips it and the user cannot see it.
                this.gdBase.Cols[this.gdBase.Cols.Count - 1].Visible = false;

                // データ部を作成
                this.SetTerminalData(SqlConn, strTermNo, dicEventList);

                //ヘッダ以外は結合出来るようにする
                this.gdBase.AllowMerging = AllowMergingEnum.FixedOnly;

                // Merging is allowed only on columns to the right of the five frozen terminal
                // columns.
                for (int j = (this.gdBase.Cols.Fixed + this.gdBase.Cols.Frozen); j < this.gdBase.Cols.Count; j++)
                {
                    this.gdBase.Cols[j].AllowMerging = true;
                }

                // Row merging is enabled on every row, headers included, so identical adjacent
                // header captions can merge vertically.
                for (int j = 0; j < this.gdBase.Rows.Count; j++)
                {
                    // 縦の結合する
                    this.gdBase.Rows[j].AllowMerging = true;
                }

                SSCommon.WriteLog("Debug::ListNwCameraEvent::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::END  :");

                // The finally block still ends the grid update after this return.
                return;
            }
            catch (Exception)
            {
                // Exceptions go to the caller without extra reporting; the finally still runs.
                throw;
            }
            finally
            {
                // Pairs with the BeginUpdate at the start of this method.
                this.gdBase.EndUpdate();
            }
        }

        /// <summary>
        /// 指定したラベルが表示される位置にスクロールする。
        /// </summary>
        /// <param name="strColName">スクロールして表示するカラム名</param>
        public void LinkMove(string strColName)
        {
            // Scrolls the grid horizontally by setting LeftCol. Some names in the switch are page
            // positions rather than column names, such as first or last camera, or first or last
            // event.
            try
            {
                if (string.IsNullOrEmpty(strColName))
                {
                    // A null or empty request falls back to the first camera column.
                    strColName = "FU_NW_CAMERA_VIDEO_SET_NAME";
                }

                int intPosition = 0;
                string strTgtName = string.Empty;

                switch (strColName)
                {
                    case "FU_NW_CAMERA_VIDEO_SET_NAME":
                    case "FU_NW_CAMERA_VIDEO_SET_TOP":
                        // With no camera columns on the page there is nothing to scroll to, so
                        // LeftCol is left unchanged.
                        if (0 >= m_NwCameraCnt)
                        {
                            break;
                        }

                        // The first camera column sits right after the fixed and frozen columns,
                        // index 5 with this layout.
                        intPosition = this.gdBase.Cols.Fixed + this.gdBase.Cols.Frozen;
                        this.gdBase.LeftCol = intPosition;
                        break;

                    case "FU_NW_CAMERA_VIDEO_SET_LAST":
                        if (0 >= m_NwCameraCnt)
                        {
                            break;
                        }

                        // Each camera takes two columns. The last camera's name column is 5 + 2 ×
                        // (count − 1); for 10 cameras on the page that is column 23.
                        intPosition = this.gdBase.Cols.Fixed + this.gdBase.Cols.Frozen + (COLS_PER_PROFILE * (m_NwCameraCnt - 1));
                        this.gdBase.LeftCol = intPosition;
                        break;


                    case "FU_NW_CAMERA_INTERLOCK_NAME":
                    case "FU_NW_CAMERA_INTERLOCK_TOP":
                        // With no event columns in the window, the request is ignored.
                        if (0 >= m_NwCamEvents)
                        {
                            break;
                        }

                        // Event columns are numbered from 1, so the first event of the window is
                        // m_StartEventIndex + 1. With a start index of 3, LeftCol moves to the
                        // name column ending in _4.
                        strTgtName = "FU_NW_CAMERA_INTERLOCK_VER3_NAME_" + SSCommon.TryParseString(m_StartEventIndex + 1);
                        this.gdBase.LeftCol = this.gdBase.Cols[strTgtName].Index;
                        break;

                    case "FU_NW_CAMERA_INTERLOCK_LAST":
                        if (0 >= m_NwCamEvents)
                        {
                            break;
                        }

                        // The end index is exclusive but event numbers start at 1, so
                        // m_EndEventIndex itself is the last event's number. For example, an end
                        // of 13 scrolls to the name column ending in _13.
                        strTgtName = "FU_NW_CAMERA_INTERLOCK_VER3_NAME_" + SSCommon.TryParseString(m_EndEventIndex);
                        this.gdBase.LeftCol = this.gdBase.Cols[strTgtName].Index;
                        break;

                    default:
                        // Any other value is treated as an actual column name. If the grid has no
                        // such column, a not-found warning is shown instead.
                        if (this.gdBase.Cols.Contains(strColName))
                        {
                            this.gdBase.LeftCol = this.gdBase.Cols[strColName].Index;
                            break;
                        }
                        SSCommon.MessageWarning(MessageCommon.MsgComWarColsNotfound);
                        break;
                }


                return;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// カメラとイベントのヘッダ情報を作成する
        /// </summary>
        private void GridCameraEventTitle()
        {
            // Adds the camera and event header columns for the current windows, then the two
            // report-tone columns. UpdateGrid calls this after cutting the grid back to the five
            // frozen columns, so every call starts from the same base.
            try
            {
                string strName = string.Empty;
                string strNumber = string.Empty;

                int intTitleMaxLen = SSCommon.GetMaximumNumberOfDisplayDigits(500);
                int intProfileNo = 0;

                //カメラプロフィール
                int intMerCol1 = this.gdBase.Cols.Fixed + this.gdBase.Cols.Frozen;

                // Uses the dictionary's enumeration order. ElementAt(i) takes the i-th key, so the
                // window indexes cameras by position, not by key value.
                for (int i = m_StartCameraIndex; i < m_EndCameraIndex; i++)
                {
                    int dicKey = m_dicCameraList.Keys.ElementAt(i);
                    // Item PROFILE_INDEX_CAMERA_NAME is used both as header text and, parsed as an
                    // integer, as the column number. For example, an item of 7 gives the suffix
                    // _7.
                    strName = SSCommon.GetArrayItem(m_dicCameraList[dicKey], PROFILE_INDEX_CAMERA_NAME);
                    intProfileNo = SSCommon.TryParseInt32(strName);
                    // Column names are the base name, "_", and the number. The lookups below
                    // depend on MakeListHeaderCode43 creating columns named that way.
                    strNumber = "_" + SSCommon.TryParseString(intProfileNo);                    //Ver11.0.0.2 カメラ識別用変数のためIX-IXCALLで登録された同番号で重ならないように "_" を付ける

                    //カメラ名
                    this.gdBase.MakeListHeaderCode43("FU_NW_CAMERA_VIDEO_SET_NAME", intProfileNo);
                    // Header row 3 holds the camera text plus a trailing space.
                    // IsSaveNwCameraEvent reads the camera number back from this row and trims it
                    // before parsing.
                    this.gdBase.SetData(3, this.gdBase.Cols["FU_NW_CAMERA_VIDEO_SET_NAME" + strNumber].Index, strName + " ");

                    //プロフィール
                    this.gdBase.MakeListHeaderCode43("FU_NW_CAMERA_VIDEO_SET_PROFILE", intProfileNo);
                    // The profile column's row-3 header repeats the camera text, so both columns
                    // of a camera pair show the same caption.
                    this.gdBase.SetData(3, this.gdBase.Cols["FU_NW_CAMERA_VIDEO_SET_PROFILE" + strNumber].Index, strName + " ");   //Ver11.0.0.2 グリッドヘッダのプロフィール名にカメラ名を表示
                }


                //連携先イベント
                for (int i = 0; i < m_EndEventIndex; i++)
                {
                    intMerCol1 = this.gdBase.Cols.Count;

                    // Event groups are created for events 1 through m_EndEventIndex, not only for
                    // the window that starts at m_StartEventIndex. Columns _1 to _13 therefore
                    // exist whenever the end is 13, which LinkMove and ColEventDisp rely on.
                    int intEventNo = i + 1;

                    // Creation order fixes column order within an event group: name, topic,
                    // action, tone, ID, password, call terminal, select button, call number,
                    // priority. SetBackColorByAction greys the range from ID to priority by index
                    // and depends on this order.
                    this.gdBase.MakeListHeaderCode43("FU_NW_CAMERA_INTERLOCK_VER3_NAME", intEventNo);
                    this.gdBase.MakeListHeaderCode43("FU_NW_CAMERA_INTERLOCK_VER3_TOPIC", intEventNo);

                    this.gdBase.MakeListHeaderCode43("FU_NW_CAMERA_INTERLOCK_VER3_ACTION", intEventNo);
                    // The action column becomes a combo from ComboBoxItems.NwCameraSelectAction.
                    // IsInputErr and SetBackColorByAction compare its stored value with "2".
                    this.gdBase.SetCellDataMap(ComboBoxItems.NwCameraSelectAction, "FU_NW_CAMERA_INTERLOCK_VER3_ACTION_" + SSCommon.TryParseString(intEventNo));

                    this.gdBase.MakeListHeaderCode43("FU_NW_CAMERA_INTERLOCK_VER3_TONE_NO", intEventNo);
                    this.gdBase.MakeListHeaderCode43("FU_NW_CAMERA_INTERLOCK_VER3_ID", intEventNo);
                    this.gdBase.MakeListHeaderCode43("FU_NW_CAMERA_INTERLOCK_VER3_PASSWORD", intEventNo);
                    this.gdBase.MakeListHeaderCode43("FU_NW_CAMERA_INTERLOCK_VER3_CALL_TERMINAL", intEventNo);
                    this.gdBase.MakeListHeaderCode43("FU_NW_CAMERA_INTERLOCK_VER3_TM_SELECT", intEventNo);    //Ver11.16 端末選択ボタン追加
                    // The select-button column cannot be edited as text. gdBase_MouseClick handles
                    // a click on it by opening the terminal selection dialog.
                    this.gdBase.Cols["FU_NW_CAMERA_INTERLOCK_VER3_TM_SELECT_" + SSCommon.TryParseString(intEventNo)].AllowEditing = false;

                    this.gdBase.MakeListHeaderCode43("FU_NW_CAMERA_INTERLOCK_VER3_CALL_NUMBER", intEventNo);
                    this.gdBase.MakeListHeaderCode43("FU_NW_CAMERA_INTERLOCK_VER3_PRIORITY", intEventNo);
                    // The priority combo uses ComboBoxItems.Priority4. A saved value of "0" is
                    // stored as empty, and IsInputErr rejects "0".
                    this.gdBase.SetCellDataMap(ComboBoxItems.Priority4, "FU_NW_CAMERA_INTERLOCK_VER3_PRIORITY_" + SSCommon.TryParseString(intEventNo));
                }


                // The two report-tone columns have no number suffix; there is one of each per row,
                // placed after all event groups.
                this.gdBase.MakeListHeaderCode5("FU_NW_CAMERA_REPORT_TONE_VER2", null);       //Ver11.0.0.3 IXネットワークカメラから移動
                this.gdBase.MakeListHeaderCode5("FU_NW_CAMERA_REPORT_TONE_COUNT", null);
                // The ring-count combo's items come from ComboBoxItems.CallRingCount.
                this.gdBase.SetCellDataMap(ComboBoxItems.CallRingCount, "FU_NW_CAMERA_REPORT_TONE_COUNT");


                intMerCol1++;

                // Row merging is enabled again here, because the newly added columns came after
                // the earlier row settings.
                for (int i = 0; i < this.gdBase.Rows.Count; i++)
                {
                    this.gdBase.Rows[i].AllowMerging = true;
                }

                // Row 3 carries the camera captions; left alignment keeps the caption text at the
                // start of each cell.
                this.gdBase.Rows[3].TextAlign = TextAlignEnum.LeftCenter;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// IX用の通報音を返却する
        /// </summary>
        /// <param name="strSound"></param>
        /// <param name="strSoundVer2"></param>
        /// <returns></returns>
        private string GetSoundNameIx(string strSound, string strSoundVer2)
        {
            // Returns an empty string when the code is empty or not found in
            // ComboBoxItems.DefaultSound.
            string strReturn = string.Empty;
            try
            {
                // For code "12" the stored sound name is returned as is. For example, ("MySound",
                // "12") returns "MySound", while a code found in DefaultSound returns that table's
                // name and ignores strSound.
                if ("12" == strSoundVer2)
                {
                    //ユーザ定義の場合
                    strReturn = strSound;
                }
                else
                {
                    //IX用変換テーブルから読み込む
                    if (!string.IsNullOrEmpty(strSoundVer2))
                    {
                        if (ComboBoxItems.DefaultSound.ContainsKey(strSoundVer2))
                        {
                            strReturn = ComboBoxItems.DefaultSound[strSoundVer2];
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Exceptions propagate unchanged to SetOneTerminalData.
                throw;
            }
            // The result is written to the report-tone cell of an IX-MV row.
            return strReturn;
        }

        /// <summary>端末データの作成</summary>
        /// <param name="SqlConn"></param>
        /// <param name="strTermNo">端末GPID[17桁] 画面で編集した端末 DBから情報を取得しない 端末変換ボタンで使用 通常はnull 比較の必要ないときもnull</param>
        /// <param name="dicEventList">イベント情報[端末変換時設定] key:イベントNo value: 1:端末GPID 2:送信先名 3:トピック 4:ユーザーID 5:ユーザーパスワード 6:通知IPアドレス 7:通報先番号 8:優先順位 暗号化対象外</param>
        private void SetTerminalData(SQLiteConnection SqlConn, string strTermNo, Dictionary<int, List<string>> dicEventList)
        {
            // Fills every data row from the database and overlays the converted terminal's events
            // when it is given. Exceptions propagate to UpdateGrid.
            try
            {
                string strTerminalNumber = string.Empty;
                // One TerminalDataList is reused for all rows; SettingDataInit resets it by ref
                // before each read.
                TerminalDataList TDataList = new TerminalDataList();
                TerminalBaseDataList TBDataList = null;
                bool IsCnvTerm = false;

                // Data rows start after the five fixed header rows.
                for (int i = this.gdBase.Rows.Fixed + this.gdBase.Rows.Frozen; i < this.gdBase.Rows.Count; i++)
                {
                    //'BI_NODE_NO'を読む
                    strTerminalNumber = SSCommon.TryParseString(this.gdBase.GetData(i, 1));

                    IsCnvTerm = false;
                    SSCommon.SettingDataInit(ref TDataList);
                    // The minimal read asks for the ring-count key among others;
                    // SetOneTerminalData checks for that key before showing it.
                    SSCommon.IsDBDataMinimumRead(SqlConn, strTerminalNumber, ref TDataList,"FU_NW_CAMERA_REPORT_TONE_COUNT",false);   //Ver11.0.0.3 IXネットワークカメラから移動

                    //端末基礎情報を取得
                    TBDataList = MainDataList.TerminalBaseList[strTerminalNumber];

                    //端末変換時、設定されたイベント登録表を設定
                    if (!string.IsNullOrEmpty(strTermNo) && strTerminalNumber == strTermNo && dicEventList != null && 0 < dicEventList.Count)
                    {
                        // The supplied events are appended after whatever the read already placed
                        // there, with keys continuing from the current count. With two existing
                        // entries (0 and 1), three supplied events get keys 2, 3 and 4.
                        foreach (int intKey in dicEventList.Keys)
                        {
                            TDataList.NwCameraInterLock.Add(TDataList.NwCameraInterLock.Count, dicEventList[intKey]);
                        }

                        // Marks this row so that it is flagged for saving after it is drawn.
                        IsCnvTerm = true;
                    }

                    //行の端末データの作成
                    this.SetOneTerminalData(i, TBDataList, TDataList);

                    //端末変換した行は編集状態にする
                    if (IsCnvTerm)
                    {
                        // Setting EDIT_ROW puts the converted row into IsSaveNwCameraEvent's
                        // validation and save loops; g_EditFlag tells the rest of the program
                        // there are unsaved edits.
                        this.gdBase.SetData(i, "EDIT_ROW", true);
                        //行列異動管理
                        SSCommon.g_EditFlag = true;
                    }
                }
            }
            catch (Exception) { throw; }
        }

        /// <summary>
        /// 一行分の端末データ
        /// </summary>
        /// <param name="row">現在設定を行ってる行番号</param>
        /// <param name="TBDataList">DBから取得した端末のベースデータ</param>
        /// <param name="TDataList">DBから取得した端末データ</param>
        private void SetOneTerminalData(int row, TerminalBaseDataList TBDataList, TerminalDataList TDataList)
        {
            // Fills one row and colours each cell: editable or uneditable, plus the editing colour
            // where SetBackColorByAction sees a difference from stored data. The shared uneditable
            // colour set here later makes validation, Delete and clicks skip the cell.
            try
            {
                //引数は取得したDBまたは端末変化時に編集を行っている可能性がある端末データ

                int intIdxCol = 0;

                string strDevCode = string.Empty;
                string strKeyData = string.Empty;

                int[] intArrayKey;
                List<string> lstValue = null;

                string strData = string.Empty;
                string strData2 = string.Empty;
                string strData3 = string.Empty;
                List<string> lstData = new List<string>();
                string strData4 = string.Empty;
                List<string> lstData4 = new List<string>();

                string strVoiceName = string.Empty;
                string strProfile = string.Empty;

                string strBackKeyData = string.Empty;
                string strDefaultValue = string.Empty;

                string strTopic = string.Empty;
                string strAction = string.Empty;
                string strToneNoVer3 = string.Empty;
                string strTerminal = string.Empty;
                string strID = string.Empty;
                string strPass = string.Empty;
                string strCallTerminal = string.Empty;
                string strCallNumber = string.Empty;
                string strPriority = string.Empty;

                int intEventNo = 0;
                string strEventNo = string.Empty; //Ver11.0.2.3 ペースト対応のため修正

                strDevCode = SSCommon.TBDataListRead(TBDataList, "BI_DEVICE_TYPE");   //端末の機種コード
                // KeyName is the device model string; the code compares it with "IX-MV" and passes
                // it to the IsNewIXInterphone check and to the ver3 sound list.
                strKeyData = MainDataList.DeviceTypes[strDevCode].KeyName;            //機種
                strBackKeyData = string.Empty;
                strDefaultValue = string.Empty;

                // The release type is passed to SetTermData and GetComboDataDetail here, and
                // IsSaveNwCameraEvent uses it to cap camera numbers at 50 for "IX".
                string strDevReleaseType = SSCommon.ChkReleaseType(TBDataList);

                // Only IX-MV rows get an editable report-tone combo, listing user sounds merged
                // with the default sound list.
                if ("IX-MV" == strKeyData)
                {
                    //通報音
                    this.gdBase.SetCellCmbData(SSCommon.CreateSoundsList(TDataList.UserSounds, SSCommon.CreateDefaultSoundsList()), row, this.gdBase.Cols["FU_NW_CAMERA_REPORT_TONE_VER2"].Index);

                    strData = SSCommon.TDataListRead(TDataList, "FU_NW_CAMERA_REPORT_TONE");
                    string strVer2 = SSCommon.TDataListRead(TDataList, "FU_NW_CAMERA_REPORT_TONE_VER2");
                    // The cell shows the stored name or the table name, chosen by GetSoundNameIx
                    // from the stored tone and its ver2 code.
                    string SoundIX = GetSoundNameIx(strData, strVer2);
                    this.gdBase.SetData(row, "FU_NW_CAMERA_REPORT_TONE_VER2", SoundIX);
                }
                else
                {
                    // For other models the report-tone cell is greyed, so it is skipped by
                    // validation and by the Delete key and is not written on save.
                    this.gdBase.GetCellRange(row, this.gdBase.Cols["FU_NW_CAMERA_REPORT_TONE_VER2"].Index).StyleNew.BackColor = SSConst.m_ColorUnEditable;
                }

                // The ring count is shown only if the minimal read returned that key; otherwise
                // the cell keeps its default look.
                if (TDataList.TerminalData.ContainsKey("FU_NW_CAMERA_REPORT_TONE_COUNT")) //Ver11.0.0.3 IXネットワークカメラから移動
                {
                    //鳴動回数
                    this.gdBase.SetTermData(row, "FU_NW_CAMERA_REPORT_TONE_COUNT", TDataList, strDevReleaseType);
                }

                //カメラ情報
                intArrayKey = TDataList.NwCameraVideoSet.Keys.ToArray();

                int intStartCol = this.gdBase.Cols.Fixed + this.gdBase.Cols.Frozen;
                int intEndCol = this.gdBase.Cols.Count;
                //プロフィール情報の初期化
                for (int i = m_StartCameraIndex; i < m_EndCameraIndex; i++)
                {
                    int dicKey = m_dicCameraList.Keys.ElementAt(i);
                    // Despite its name, intEventNo holds a camera number here, taken from item 0
                    // of the registered-camera entry.
                    intEventNo = SSCommon.TryParseInt32(SSCommon.GetArrayItem(m_dicCameraList[dicKey], 0));
                    strEventNo = "_" + SSCommon.TryParseString(intEventNo);                 //カメラ識別用変数のためVer11.0.0.3 "_" を付ける

                    this.gdBase.GetCellRange(row, this.gdBase.Cols["FU_NW_CAMERA_VIDEO_SET_NAME" + strEventNo].Index).StyleNew.BackColor = SSConst.m_ColorUnEditable;
                    this.gdBase.GetCellRange(row, this.gdBase.Cols["FU_NW_CAMERA_VIDEO_SET_PROFILE" + strEventNo].Index).StyleNew.BackColor = SSConst.m_ColorUnEditable;
                }

                //機種で選択できるプロフィール情報を取得
                Dictionary<int, List<string>> dicProfile = SSCommon.ReadInternalProfileList(strDevCode);

                foreach (int key in TDataList.NwCameraVideoSet.Keys)
                {
                    //カメラ番号
                    intEventNo = SSCommon.TryParseInt32(SSCommon.GetArrayItem(TDataList.NwCameraVideoSet[key], 0));
                    strEventNo = "_" + SSCommon.TryParseString(intEventNo);       //カメラ識別用変数のためIX-IXCALLで登録された同番号で重ならないように "_" を付ける

                    // Only cameras on the current page have columns; entries outside the window
                    // are skipped here and preserved by the merge in IsSaveNwCameraEvent.
                    if (this.gdBase.Cols.Contains("FU_NW_CAMERA_VIDEO_SET_NAME" + strEventNo))
                    {
                        if (dicProfile.ContainsKey(intEventNo))
                        {
                            //カメラ名
                            strVoiceName = SSCommon.GetArrayItem(TDataList.NwCameraVideoSet[key], 1);
                            // The camera name comes from item 1 of the terminal's entry. Its cell
                            // stays grey, so it is display-only and the save reads it back
                            // unchanged.
                            this.gdBase.SetData(row, "FU_NW_CAMERA_VIDEO_SET_NAME" + strEventNo, strVoiceName);

                            //プロフィール
                            lstData = dicProfile[intEventNo];
                            // The profile combo lists only the profiles allowed for this camera
                            // number, and it is the one editable cell of the pair.
                            this.gdBase.SetCellCmbData(lstData, row, this.gdBase.Cols["FU_NW_CAMERA_VIDEO_SET_PROFILE" + strEventNo].Index);
                            this.gdBase.GetCellRange(row, this.gdBase.Cols["FU_NW_CAMERA_VIDEO_SET_PROFILE" + strEventNo].Index).StyleNew.BackColor = SSConst.m_ColorEditable;
                            strProfile = SSCommon.GetArrayItem(TDataList.NwCameraVideoSet[key], 2);

                            this.gdBase.SetData(row, "FU_NW_CAMERA_VIDEO_SET_PROFILE" + strEventNo, strProfile);
                        }
                        else
                        {
                            // A camera the device does not support keeps both cells greyed, and
                            // its stored values are not shown.
                            this.gdBase.GetCellRange(row, this.gdBase.Cols["FU_NW_CAMERA_VIDEO_SET_NAME" + strEventNo].Index).StyleNew.BackColor = SSConst.m_ColorUnEditable;
                            this.gdBase.GetCellRange(row, this.gdBase.Cols["FU_NW_CAMERA_VIDEO_SET_PROFILE" + strEventNo].Index).StyleNew.BackColor = SSConst.m_ColorUnEditable;
                        }
                    }
                }

                //イベント情報の初期化
                intArrayKey = TDataList.NwCameraInterLock.Keys.ToArray();   //0～49
                intEndCol = this.gdBase.Cols.Count;

                // Runs over events 1 to m_EndEventIndex, the same range of columns
                // GridCameraEventTitle created.
                for (intIdxCol = 0; intIdxCol < m_EndEventIndex; intIdxCol++)
                {
                    strEventNo = "_" + SSCommon.TryParseString(intIdxCol + 1);

                    // Event positions past the terminal's stored events get greyed input cells and
                    // no values.
                    if (intIdxCol < intArrayKey.Length)
                    {
                        //イベント名
                        strData = SSCommon.GetArrayItem(TDataList.NwCameraInterLock[intArrayKey[intIdxCol]], 0);
                        // A stored event with an empty item 0 counts as unused, so all of its
                        // input cells are greyed.
                        if (string.IsNullOrEmpty(strData))
                        {
                            this.gdBase.GetCellRange(row, this.gdBase.Cols["FU_NW_CAMERA_INTERLOCK_VER3_TOPIC" + strEventNo].Index).StyleNew.BackColor = SSConst.m_ColorUnEditable;
                            this.gdBase.GetCellRange(row, this.gdBase.Cols["FU_NW_CAMERA_INTERLOCK_VER3_ACTION" + strEventNo].Index).StyleNew.BackColor = SSConst.m_ColorUnEditable;
                            this.gdBase.GetCellRange(row, this.gdBase.Cols["FU_NW_CAMERA_INTERLOCK_VER3_TONE_NO" + strEventNo].Index).StyleNew.BackColor = SSConst.m_ColorUnEditable;
                            this.gdBase.GetCellRange(row, this.gdBase.Cols["FU_NW_CAMERA_INTERLOCK_VER3_ID" + strEventNo].Index).StyleNew.BackColor = SSConst.m_ColorUnEditable;
                            this.gdBase.GetCellRange(row, this.gdBase.Cols["FU_NW_CAMERA_INTERLOCK_VER3_PASSWORD" + strEventNo].Index).StyleNew.BackColor = SSConst.m_ColorUnEditable;
                            this.gdBase.GetCellRange(row, this.gdBase.Cols["FU_NW_CAMERA_INTERLOCK_VER3_CALL_TERMINAL" + strEventNo].Index).StyleNew.BackColor = SSConst.m_ColorUnEditable;
                            this.gdBase.GetCellRange(row, this.gdBase.Cols["FU_NW_CAMERA_INTERLOCK_VER3_TM_SELECT" + strEventNo].Index).StyleNew.BackColor = SSConst.m_ColorUnEditable;
                            this.gdBase.GetCellRange(row, this.gdBase.Cols["FU_NW_CAMERA_INTERLOCK_VER3_CALL_NUMBER" + strEventNo].Index).StyleNew.BackColor = SSConst.m_ColorUnEditable;
                            this.gdBase.GetCellRange(row, this.gdBase.Cols["FU_NW_CAMERA_INTERLOCK_VER3_PRIORITY" + strEventNo].Index).StyleNew.BackColor = SSConst.m_ColorUnEditable;
                        }
                        else
                        {
                            strData2 = SSCommon.GetArrayItem(TDataList.NwCameraInterLock[intArrayKey[intIdxCol]], 1);
                            // The name cell shows item 0, a space, then item 1. For example, items
                            // "Ev1" and "Door" display as "Ev1 Door", and IsSaveNwCameraEvent
                            // splits at the first space to recover them.
                            strAction = strData + " " + strData2;
                            this.gdBase.SetData(row, "FU_NW_CAMERA_INTERLOCK_VER3_NAME" + strEventNo, strAction);

                            strData3 = SSCommon.GetArrayItem(TDataList.NwCameraInterLock[intArrayKey[intIdxCol]], 2);

                            //行に保存された、トピックがコンボボックス以外の選択值だった場合に表示できるようにするためのコード
                            List<string> type = new List<string>();
                            type.Add(string.Empty);
                            if (!string.IsNullOrEmpty(strData3))
                            {
                                // The topic combo holds an empty entry plus the stored topic, so a
                                // stored topic that is not in any predefined list can still be
                                // displayed and kept.
                                type.Add(strData3);
                            }

                            this.gdBase.SetCellCmbData(type, row, this.gdBase.Cols["FU_NW_CAMERA_INTERLOCK_VER3_TOPIC" + strEventNo].Index);
                            this.gdBase.SetData(row, "FU_NW_CAMERA_INTERLOCK_VER3_TOPIC" + strEventNo, strData3);

                            //Ver3用設定項目
                            if (Device.IsNewIXInterphone(strKeyData))
                            {
                                //動作
                                strData4 = SSCommon.GetArrayItem(TDataList.NwCameraInterLock[intArrayKey[intIdxCol]], 3);
                                this.gdBase.SetData(row, "FU_NW_CAMERA_INTERLOCK_VER3_ACTION" + strEventNo, strData4);

                                //鳴動音
                                this.gdBase.SetCellCmbData(SSCommon.CreateSoundsList(TDataList.UserSounds, SSCommon.CreateDefaultSoundsListVer3(strKeyData)), row, this.gdBase.Cols["FU_NW_CAMERA_INTERLOCK_VER3_TONE_NO" + strEventNo].Index);

                                string strData4Data = SSCommon.GetArrayItem(TDataList.NwCameraInterLock[intArrayKey[intIdxCol]], 9);
                                string strData4Ver2Data = SSCommon.GetArrayItem(TDataList.NwCameraInterLock[intArrayKey[intIdxCol]], 10);

                                // The tone cell's display text is built from items 9 and 10
                                // together with the user sounds and the release type.
                                string strSoundValue = SSCommon.GetComboDataDetail(TDataList.UserSounds, "FU_NW_CAMERA_INTERLOCK_VER3_TONE_NO", strData4Data, strData4Ver2Data, strDevReleaseType);

                                this.gdBase.SetData(row, "FU_NW_CAMERA_INTERLOCK_VER3_TONE_NO" + strEventNo, strSoundValue);

                                //IDパスワード
                                strData4 = SSCommon.GetArrayItem(TDataList.NwCameraInterLock[intArrayKey[intIdxCol]], 4);
                                this.gdBase.SetData(row, "FU_NW_CAMERA_INTERLOCK_VER3_ID" + strEventNo, strData4);

                                strData4 = SSCommon.GetArrayItem(TDataList.NwCameraInterLock[intArrayKey[intIdxCol]], 5);
                                this.gdBase.SetData(row, "FU_NW_CAMERA_INTERLOCK_VER3_PASSWORD" + strEventNo, strData4);

                                //室内機
                                strData4 = SSCommon.GetArrayItem(TDataList.NwCameraInterLock[intArrayKey[intIdxCol]], 6);
                                this.gdBase.SetData(row, "FU_NW_CAMERA_INTERLOCK_VER3_CALL_TERMINAL" + strEventNo, strData4);
                                // Adds the select button next to the call-terminal cell; the
                                // button is clicked through gdBase_MouseClick.
                                this.gdBase.AddTerSelBtn(row, "FU_NW_CAMERA_INTERLOCK_VER3_TM_SELECT" + strEventNo);

                                //外設番号
                                strData4 = SSCommon.GetArrayItem(TDataList.NwCameraInterLock[intArrayKey[intIdxCol]], 7);
                                this.gdBase.SetData(row, "FU_NW_CAMERA_INTERLOCK_VER3_CALL_NUMBER" + strEventNo, strData4);

                                strData4 = SSCommon.GetArrayItem(TDataList.NwCameraInterLock[intArrayKey[intIdxCol]], 8);
                                this.gdBase.SetData(row, "FU_NW_CAMERA_INTERLOCK_VER3_PRIORITY" + strEventNo, strData4);

                                //選択された動作により、入力可不可が切り替わる項目へのグレー表示を行う
                                SetBackColorByAction(row, SSCommon.TryParseString(intIdxCol + 1), TDataList);
                            }
                            else
                            {
                                // For other models only the topic stays editable; the ver3 fields
                                // are greyed so they are never validated or deleted.
                                this.gdBase.GetCellRange(row, this.gdBase.Cols["FU_NW_CAMERA_INTERLOCK_VER3_ACTION" + strEventNo].Index).StyleNew.BackColor = SSConst.m_ColorUnEditable;
                                this.gdBase.GetCellRange(row, this.gdBase.Cols["FU_NW_CAMERA_INTERLOCK_VER3_TONE_NO" + strEventNo].Index).StyleNew.BackColor = SSConst.m_ColorUnEditable;
                                this.gdBase.GetCellRange(row, this.gdBase.Cols["FU_NW_CAMERA_INTERLOCK_VER3_ID" + strEventNo].Index).StyleNew.BackColor = SSConst.m_ColorUnEditable;
                                this.gdBase.GetCellRange(row, this.gdBase.Cols["FU_NW_CAMERA_INTERLOCK_VER3_PASSWORD" + strEventNo].Index).StyleNew.BackColor = SSConst.m_ColorUnEditable;
                                this.gdBase.GetCellRange(row, this.gdBase.Cols["FU_NW_CAMERA_INTERLOCK_VER3_CALL_TERMINAL" + strEventNo].Index).StyleNew.BackColor = SSConst.m_ColorUnEditable;
                                this.gdBase.GetCellRange(row, this.gdBase.Cols["FU_NW_CAMERA_INTERLOCK_VER3_TM_SELECT" + strEventNo].Index).StyleNew.BackColor = SSConst.m_ColorUnEditable;
                                this.gdBase.GetCellRange(row, this.gdBase.Cols["FU_NW_CAMERA_INTERLOCK_VER3_CALL_NUMBER" + strEventNo].Index).StyleNew.BackColor = SSConst.m_ColorUnEditable;
                                this.gdBase.GetCellRange(row, this.gdBase.Cols["FU_NW_CAMERA_INTERLOCK_VER3_PRIORITY" + strEventNo].Index).StyleNew.BackColor = SSConst.m_ColorUnEditable;
                            }
                        }
                    }
                    else
                    {
                        // Event positions with no stored event have every input cell greyed, so
                        // users cannot start a new event in them.
                        this.gdBase.GetCellRange(row, this.gdBase.Cols["FU_NW_CAMERA_INTERLOCK_VER3_TOPIC" + strEventNo].Index).StyleNew.BackColor = SSConst.m_ColorUnEditable;
                        this.gdBase.GetCellRange(row, this.gdBase.Cols["FU_NW_CAMERA_INTERLOCK_VER3_ACTION" + strEventNo].Index).StyleNew.BackColor = SSConst.m_ColorUnEditable;
                        this.gdBase.GetCellRange(row, this.gdBase.Cols["FU_NW_CAMERA_INTERLOCK_VER3_TONE_NO" + strEventNo].Index).StyleNew.BackColor = SSConst.m_ColorUnEditable;
                        this.gdBase.GetCellRange(row, this.gdBase.Cols["FU_NW_CAMERA_INTERLOCK_VER3_ID" + strEventNo].Index).StyleNew.BackColor = SSConst.m_ColorUnEditable;
                        this.gdBase.GetCellRange(row, this.gdBase.Cols["FU_NW_CAMERA_INTERLOCK_VER3_PASSWORD" + strEventNo].Index).StyleNew.BackColor = SSConst.m_ColorUnEditable;
                        this.gdBase.GetCellRange(row, this.gdBase.Cols["FU_NW_CAMERA_INTERLOCK_VER3_CALL_TERMINAL" + strEventNo].Index).StyleNew.BackColor = SSConst.m_ColorUnEditable;
                        this.gdBase.GetCellRange(row, this.gdBase.Cols["FU_NW_CAMERA_INTERLOCK_VER3_TM_SELECT" + strEventNo].Index).StyleNew.BackColor = SSConst.m_ColorUnEditable;
                        this.gdBase.GetCellRange(row, this.gdBase.Cols["FU_NW_CAMERA_INTERLOCK_VER3_CALL_NUMBER" + strEventNo].Index).StyleNew.BackColor = SSConst.m_ColorUnEditable;
                        this.gdBase.GetCellRange(row, this.gdBase.Cols["FU_NW_CAMERA_INTERLOCK_VER3_PRIORITY" + strEventNo].Index).StyleNew.BackColor = SSConst.m_ColorUnEditable;
                    }

                    // The name cell is greyed for every event, stored or not, so it is never
                    // edited directly.
                    this.gdBase.GetCellRange(row, this.gdBase.Cols["FU_NW_CAMERA_INTERLOCK_VER3_NAME" + strEventNo].Index).StyleNew.BackColor = SSConst.m_ColorUnEditable;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }


        /// <summary>
        /// グリッドのデータを端末データに保存
        /// </summary>
        /// <param name="SqlConn"></param>
        /// <param name="strMsg"></param>
        /// <returns></returns>
        public bool IsSaveNwCameraEvent(SQLiteConnection SqlConn, ref string strMsg) //Ver11.0.0.3 戸別グリッドを元に作成
        {
            // Returns false only when validation fails. Exceptions are reported and rethrown
            // instead of producing a return value.
            bool IsRet = true;

            try
            {
                // Data rows begin at index 5, after the fixed and frozen rows.
                int intStartRow = this.gdBase.Rows.Fixed + this.gdBase.Rows.Frozen;

                int intStartColFixed = this.gdBase.Cols.Fixed + this.gdBase.Cols.Frozen;
                int intEndRow = this.gdBase.Rows.Count;

                string strTerminalNumber = string.Empty;
                TerminalDataList TDataList = new TerminalDataList();
                TerminalBaseDataList TBDataList = null;

                int intConsValue = 0;
                List<string> lstKeyComboData = null;
                List<string> lstValueComboData = null;

                string strDevCode = string.Empty;
                string strKeyData = string.Empty;
                string strDevReleaseType = string.Empty;
                string strValue = string.Empty;
                string strValue2 = string.Empty;
                string strValue3 = string.Empty;
                string strValue4 = string.Empty;
                string strData = string.Empty;
                string strData2 = string.Empty;
                int intEventNo = 0;
                string strEventNo = string.Empty;

                Dictionary<string, List<string>> dicAddressBook = null;
                // A copy of the ring-count key list is passed to ReadWriteSettingFile together
                // with the "FU" header level.
                List<string> saveColumnList = new List<string>(SQLConst.ListKey_NW_CAMERA_REPORT_TONE_COUNT);

                List<string> strHeaderLevel = new List<string> { "FU" };
                
                int intColMerge = this.gdBase.Cols.Fixed + this.gdBase.Cols.Frozen;

                //表示しているカメラ番号の範囲を取得
                strValue = SSCommon.TryParseString(this.gdBase.GetData(3, intColMerge));
                int iCameraEventFrom = SSCommon.TryParseInt32(strValue.Trim());

                // The last camera's number comes from row 3 of column 5 + 2 × (count − 1). With
                // cameras 11 to 20 on the page, iCameraEventFrom is 11 and iCameraEventTo is 20.
                strValue = SSCommon.TryParseString(this.gdBase.GetData(3, intColMerge + ((m_NwCameraCnt - 1) * COLS_PER_PROFILE)));
                int iCameraEventTo = SSCommon.TryParseInt32(strValue.Trim());

                //入力値チェック
                for (int i = intStartRow; i < intEndRow; i++)
                {
                    // Only rows whose hidden EDIT_ROW cell parses as true are validated and saved.
                    if (SSCommon.TryParseBoolean(this.gdBase.GetData(i, "EDIT_ROW")))
                    {
                        //'BI_NODE_NO'を読む
                        strTerminalNumber = SSCommon.TryParseString(this.gdBase.GetData(i, 1));

                        //現在の行の端末データと端末基礎情報を取得
                        SSCommon.SettingDataInit(ref TDataList);
                        SSCommon.IsDBDataMinimumRead(SqlConn, strTerminalNumber, ref TDataList,"FU_NW_CAMERA_REPORT_TONE_COUNT",false);   //Ver11.0.0.3 IXネットワークカメラから移動

                        dicAddressBook = new Dictionary<string, List<string>>();
                        // IsInputErr checks the call-terminal cell against this terminal's address
                        // book, so the book is loaded into TDataList before the check.
                        SSCommon.DBAddressBookDataRead(SqlConn, strTerminalNumber, ref dicAddressBook);
                        TDataList.AddressBook = dicAddressBook;

                        TBDataList = MainDataList.TerminalBaseList[strTerminalNumber];

                        //入力チェック
                        if (!this.IsInputErr(i, intStartColFixed, TDataList, ref strMsg))
                        {
                            IsRet = false;
                        }
                    }
                }

                dicAddressBook = null;

                // If any row failed, nothing is written and the grid keeps its error colours.
                if (!IsRet)
                {
                    return IsRet;
                }

                //ここから保存
                for (int i = intStartRow; i < intEndRow; i++)
                {
                    if (SSCommon.TryParseBoolean(this.gdBase.GetData(i, "EDIT_ROW")))
                    {
                        //進捗表示
                        string DisplayCount = SSCommon.ZeroFillFormat(i - intStartRow + 1, 4) + "/" + SSCommon.ZeroFillFormat((this.gdBase.Rows.Count - intStartRow), 4);
                        string DisplayMsg = MessageCommon.MsgComDataWrite.Replace("[ReplaceString]", DisplayCount);
                        // Invoke runs CountFormChg on this control's thread, whichever thread is
                        // doing the save.
                        this.Invoke(new SSCommon.CountDialogDelegate(SSCommon.CountFormChg), new object[] { DisplayMsg });

                        //'BI_NODE_NO'を読む
                        strTerminalNumber = SSCommon.TryParseString(this.gdBase.GetData(i, 1));

                        //現在の行の端末データと端末基礎情報を取得
                        SSCommon.SettingDataInit(ref TDataList);
                        // Each row is reloaded from the database, so values that are not shown
                        // keep their stored state and only grid values are overlaid.
                        SSCommon.IsDBDataMinimumRead(SqlConn, strTerminalNumber, ref TDataList,"FU_NW_CAMERA_REPORT_TONE_COUNT",false);   //Ver11.0.0.3 IXネットワークカメラから移動

                        TBDataList = MainDataList.TerminalBaseList[strTerminalNumber];

                        strDevCode = SSCommon.TBDataListRead(TBDataList, "BI_DEVICE_TYPE");   //端末の機種コード
                        strKeyData = MainDataList.DeviceTypes[strDevCode].KeyName;            //機種
                        strDevReleaseType = SSCommon.ChkReleaseType(TBDataList);
                        int intMaxDispLength = 0;

                        // Only IX-MV rows write the report tone; for other models those keys keep
                        // the values just read.
                        if ("IX-MV" == strKeyData)
                        {
                            //通報音のIX用はここで保存
                            strValue = SSCommon.TryParseString(this.gdBase.GetData(i, "FU_NW_CAMERA_REPORT_TONE_VER2"));
                            //ComboBoxItems.DefaultSoundで定義されていた場合はその2桁数値
                            string IX_ToneNoVer3 = SSCommon.GetSoundIndexFromValue(strValue, TDataList.UserSounds, ComboBoxItems.DefaultSound);
                            if (!string.IsNullOrEmpty(IX_ToneNoVer3))
                            {
                                //IX専用
                                SSCommon.TDataListWrite(ref TDataList, "FU_NW_CAMERA_REPORT_TONE_VER2", IX_ToneNoVer3);

                                //12の場合はそのまま、それ以外は音源名に変換する
                                if (IX_ToneNoVer3 == "12" || string.IsNullOrEmpty(strValue))
                                {
                                    SSCommon.TDataListWrite(ref TDataList, "FU_NW_CAMERA_REPORT_TONE", strValue);
                                }
                                else
                                {
                                    SSCommon.TDataListWrite(ref TDataList, "FU_NW_CAMERA_REPORT_TONE", SSCommon.g_SoundNameJPN[IX_ToneNoVer3]);
                                }
                            }

                            // The zero-fill width for camera numbers is taken from the IX-MV
                            // capacity of 50 here and from 500 for other models.
                            intMaxDispLength = SSCommon.GetMaximumNumberOfDisplayDigits(50);
                        }
                        else
                        {
                            intMaxDispLength = SSCommon.GetMaximumNumberOfDisplayDigits(500);
                        }

                        //鳴動回数 //Ver11.0.0.3 IXネットワークカメラから移動
                        strValue = SSCommon.TryParseString(this.gdBase.GetData(i, "FU_NW_CAMERA_REPORT_TONE_COUNT"));
                        SSCommon.TDataListWrite(ref TDataList, "FU_NW_CAMERA_REPORT_TONE_COUNT", strValue);

                        //表示していないカメラのプロフィール情報はDBから取得した情報を採用し、表示している項目にマージする
                        Dictionary<int, List<string>> iNwCameraVideoSet = TDataList.NwCameraVideoSet;
                        // The stored camera list is rebuilt in three parts: stored cameras before
                        // the page, the page's grid values, then stored cameras after the page.
                        TDataList.NwCameraVideoSet = new Dictionary<int, List<string>>();

                        // Stored entries are copied in key order until one numbered at or above
                        // the page's first camera is reached. With stored cameras 3, 8, 12 and 25
                        // and a page of 10 to 20, entries 3 and 8 are kept and the loop stops at
                        // 12.
                        foreach (int key in iNwCameraVideoSet.Keys.ToList())
                        {
                            intEventNo = SSCommon.TryParseInt32(SSCommon.GetArrayItem(iNwCameraVideoSet[key], 0));
                            if (intEventNo >= iCameraEventFrom)
                            {
                              break;
                            }

                            TDataList.NwCameraVideoSet.Add(TDataList.NwCameraVideoSet.Count, iNwCameraVideoSet[key]);
                            // Copied entries are removed from the old dictionary, so the later
                            // merge considers only what is left.
                            iNwCameraVideoSet.Remove(key);
                        }

                        //カメラ設定
                        for (int j = 0; j < m_NwCameraCnt; j++)
                        {
                            // Camera j on the page starts at column 5 + 2j; the name is in that
                            // column and the profile in the next.
                            intColMerge = intStartColFixed + (j * COLS_PER_PROFILE);

                            //カメラ番号
                            strValue = SSCommon.TryParseString(this.gdBase.GetData(3, intColMerge));
                            intConsValue = SSCommon.TryParseInt32(strValue.Trim());

                            //IXの場合は50より上は登録できない
                            if ("IX" == strDevReleaseType && 50 < intConsValue)
                            {
                                break;
                            }

                            //カメラ名称
                            strValue3 = SSCommon.TryParseString(this.gdBase.GetData(i, intColMerge));
                            // A camera with an empty name cell is not written, which removes it
                            // from the terminal's list. The name cell is grey, so it is non-empty
                            // only for cameras the load step filled in.
                            if (!string.IsNullOrEmpty(strValue3))
                            {
                                lstValueComboData = new List<string>();

                                //カメラ番号
                                lstValueComboData.Add(SSCommon.ZeroFillFormat(intConsValue, intMaxDispLength));

                                //カメラ名称
                                lstValueComboData.Add(strValue3);

                                //プロフィール
                                strValue3 = SSCommon.TryParseString(this.gdBase.GetData(i, intColMerge + 1));
                                lstValueComboData.Add(strValue3);

                                TDataList.NwCameraVideoSet.Add(TDataList.NwCameraVideoSet.Count, lstValueComboData);
                            }
                        }

                        //プロフィール情報のマージ
                        foreach (int key in iNwCameraVideoSet.Keys)
                        {
                            intEventNo = SSCommon.TryParseInt32(SSCommon.GetArrayItem(iNwCameraVideoSet[key], 0));
                            if (iCameraEventTo < intEventNo)
                            {
                                TDataList.NwCameraVideoSet.Add(TDataList.NwCameraVideoSet.Count, iNwCameraVideoSet[key]);
                            }
                        }

                        //イベント情報を初期化
                        TDataList.NwCameraInterLock = new Dictionary<int, List<string>>();

                        //各イベント設定
                        for (int j = 0; j < m_EndEventIndex; j++)
                        {
                            strEventNo = "_" + SSCommon.TryParseString(j + 1);

                            strValue4 = SSCommon.TryParseString(this.gdBase.GetData(i, "FU_NW_CAMERA_INTERLOCK_VER3_TOPIC" + strEventNo));
                            // An event is saved only when its topic is filled.
                            if (!string.IsNullOrEmpty(strValue4))
                            {
                                //送信先名
                                strValue3 = SSCommon.TryParseString(this.gdBase.GetData(i, "FU_NW_CAMERA_INTERLOCK_VER3_NAME" + strEventNo));

                                // Splits the name cell at its first space. For "Ev1 Door", IndexOf
                                // gives 3, so item 0 is "Ev1" and item 1 starts at 4 and is
                                // "Door".
                                intConsValue = strValue3.IndexOf(" ") + 1;

                                strValue = strValue3.Substring(0, strValue3.IndexOf(" "));
                                strData2 = strValue3.Substring(intConsValue, strValue3.Length - intConsValue);

                                //イベント名
                                lstValueComboData = new List<string>();
                                lstValueComboData.Add(strValue);
                                //入力送信先名
                                lstValueComboData.Add(strData2);
                                //トピック
                                lstValueComboData.Add(strValue4);

                                // The extra items are added in the positions SetOneTerminalData
                                // reads them from: 3 action, 4 ID, 5 password, 6 call terminal, 7
                                // call number, 8 priority, 9 tone index, 10 header-level code.
                                if (Device.IsNewIXInterphone(strKeyData))
                                {
                                    //動作
                                    strValue = SSCommon.TryParseString(this.gdBase.GetData(i, "FU_NW_CAMERA_INTERLOCK_VER3_ACTION" + strEventNo));
                                    
                                    string strHeaderLevelCode = string.Empty;
                                
                                    //トーン取得
                                    string strToneValue = SSCommon.TryParseString(this.gdBase.GetData(i, "FU_NW_CAMERA_INTERLOCK_VER3_TONE_NO" + strEventNo));
                                    // Gives the tone index from the display text and fills
                                    // strHeaderLevelCode by ref; both are stored at the end of the
                                    // list.
                                    string strToneNoValue = SSCommon.GetSoundIndexFromValueVer3(strToneValue, TDataList.UserSounds, ComboBoxItems.DefaultSoundVer3, ref strHeaderLevelCode);

                                    //ID[32]
                                    strData = SSCommon.TryParseString(this.gdBase.GetData(i, "FU_NW_CAMERA_INTERLOCK_VER3_ID" + strEventNo));

                                    //PASS[32]
                                    strValue2 = SSCommon.TryParseString(this.gdBase.GetData(i, "FU_NW_CAMERA_INTERLOCK_VER3_PASSWORD" + strEventNo));

                                    //接続端末
                                    string strConTermNoValue = SSCommon.TryParseString(this.gdBase.GetData(i, "FU_NW_CAMERA_INTERLOCK_VER3_CALL_TERMINAL" + strEventNo));

                                    //外部設置番号
                                    string strExtTel = SSCommon.TryParseString(this.gdBase.GetData(i, "FU_NW_CAMERA_INTERLOCK_VER3_CALL_NUMBER" + strEventNo));

                                    //優先順位
                                    string strPriorityValue = SSCommon.TryParseString(this.gdBase.GetData(i, "FU_NW_CAMERA_INTERLOCK_VER3_PRIORITY" + strEventNo));

                                    // A priority of "0" is stored as empty.
                                    if (strPriorityValue == "0")
                                    {
                                        strPriorityValue = string.Empty;
                                    }

                                    lstValueComboData.Add(strValue);
                                    lstValueComboData.Add(strData);
                                    lstValueComboData.Add(strValue2);
                                    lstValueComboData.Add(strConTermNoValue);
                                    lstValueComboData.Add(strExtTel);
                                    lstValueComboData.Add(strPriorityValue);
                                    lstValueComboData.Add(strToneNoValue);
                                    lstValueComboData.Add(strHeaderLevelCode);
                                }

                                TDataList.NwCameraInterLock.Add(TDataList.NwCameraInterLock.Count, lstValueComboData);
                            }
                            else
                            {
                                // When an event's topic is empty, its topic cell's colour decides
                                // what happens next. An editable-coloured cell is just skipped and
                                // the loop goes on.
                                C1.Win.C1FlexGrid.CellRange cr = this.gdBase.GetCellRange(i, this.gdBase.Cols["FU_NW_CAMERA_INTERLOCK_VER3_TOPIC" + strEventNo].Index);

                                //もともとの入力不可のところは抜ける
                                if (SSConst.m_ColorUnEditable == cr.StyleDisplay.BackColor)
                                {
                                    // A greyed topic cell ends the event loop, so no later event
                                    // columns of this row are read or saved.
                                    break;
                                }
                            }
                        }
                        //端末ファイルへの書き込み
                        SSCommon.ReadWriteSettingFile(SqlConn, strTerminalNumber, TDataList, TBDataList, strHeaderLevel, saveColumnList, false);
                    }
                }

                //編集行終了色設定
                for (int i = (this.gdBase.Rows.Fixed); i < this.gdBase.Rows.Count; i++)
                {
                    // Every non-grey cell to the right of the frozen columns gets the editable
                    // colour again, which clears leftover editing and error colours from all data
                    // rows.
                    for (int j = (this.gdBase.Cols.Frozen); j < this.gdBase.Cols.Count; j++)
                    {
                        C1.Win.C1FlexGrid.CellRange cr = this.gdBase.GetCellRange(i, j);

                        if (!cr.StyleDisplay.BackColor.Equals(SSConst.m_ColorUnEditable))
                        {
                            cr.StyleNew.BackColor = SSConst.m_ColorEditable;
                        }
                    }
                }


                //保存後、DBの最新情報で再表示する
                string oldTerminalNumber = SSCommon.g_TerminalNumber;
                // The grid is rebuilt from the database so it shows what was saved.
                // g_TerminalNumber is saved and restored around the rebuild because
                // gdBase_SelChange rewrites it when the selection changes.
                UpdateGrid(SqlConn);
                SSCommon.g_TerminalNumber = oldTerminalNumber;

                //戻り値セット
                IsRet = true;
            }
            catch (Exception ex)
            {
                // Reported and rethrown to the caller.
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
                throw;
            }

            return IsRet;
        }

        /// <summary>
        /// グリッド入力値チェック
        /// </summary>
        /// <param name="row"></param>
        /// <param name="intStartCol"></param>
        /// <param name="TDataList"></param>
        /// <param name="strMsg"></param>
        /// <returns></returns>
        private bool IsInputErr(int row, int intStartCol, TerminalDataList TDataList, ref string strMsg)
        {
            // Returns true when the row has no error, false when any cell fails or an exception
            // occurs. strMsg carries the message from the last check that set one.
            bool IsRet = false;
            try
            {
                ErrChkCommon objErrChk = new ErrChkCommon();

                string strColName = string.Empty;
                string strValue = string.Empty;
                string strValue5 = string.Empty;

                int intColCnt = this.gdBase.Cols.Count;
                bool IsErrHit = false;
                string strComValue = string.Empty;
                // If an error is found, the first failing cell replaces this default selection.
                C1.Win.C1FlexGrid.CellRange cr_Select = this.gdBase.GetCellRange(row, intStartCol);

                bool IsErrHitEdit = false;

                bool IsEmpty = false;   //入力なしは無視する
                bool IsFirstCell = false;    //イベント名が空欄の場合
                string strAction = string.Empty;    //動作

                // Starts with the general update warning; the call-terminal checks overwrite it
                // with a more specific message.
                strMsg = MessageCommon.MsgWarListUpdate;

                for (int i = intStartCol; i < intColCnt; i++)
                {
                    //非表示の場合は見ない
                    if (!this.gdBase.Cols[i].Visible)
                    {
                        continue;
                    }

                    C1.Win.C1FlexGrid.CellRange cr2 = this.gdBase.GetCellRange(row, i);
                    
                    //ハッチングの場合は除外　入力不可
                    if (cr2.StyleDisplay.BackColor == SSConst.m_ColorUnEditable)
                    {
                        continue;
                    }

                    strColName = this.gdBase.Cols[i].Name;
                    strValue = SSCommon.TryParseString(this.gdBase.GetData(row, i));

                    //文字列空白チェック
                    if (string.IsNullOrEmpty(strValue))
                    {
                        IsEmpty = true;
                    }
                    else
                    {
                        IsEmpty = false;
                    }

                    switch (strColName)
                    {
                        // The report tone is validated as its index, using the same conversion the
                        // save step applies.
                        case "FU_NW_CAMERA_REPORT_TONE_VER2":

                            strValue = SSCommon.GetSoundIndexFromValue(strValue, TDataList.UserSounds, ComboBoxItems.DefaultSound);

                            //必ず入力のため、空欄チェックはしない
                            if (!objErrChk.IsInputItem(strColName, strValue, false))
                            {
                                cr2.StyleNew.BackColor = SSConst.m_ColorErr;
                                IsErrHit = true;
                            }
                            break;

                        case "FU_NW_CAMERA_REPORT_TONE_COUNT":
                            //鳴動回数チェック
                            if (!objErrChk.IsInputItem(strColName, strValue, false)) //Ver11.14.0.2 0回もありえるコンボに変更 入力不要でも、入力可能とする
                            {
                                cr2.StyleNew.BackColor = SSConst.m_ColorErr;
                                IsErrHit = true;
                            }
                            break;

                        default:
                            
                            // Other columns are re-read by name; suffixed names go through the
                            // Contains chain below.
                            strValue = SSCommon.TryParseString(this.gdBase.GetData(row, strColName));
                            break;
                    }

                    //プロフィール
                    if (strColName.Contains("FU_NW_CAMERA_VIDEO_SET_PROFILE"))
                    {
                        // Numbered column names are reduced to their base name for the checks and
                        // the log message.
                        strColName = "FU_NW_CAMERA_VIDEO_SET_PROFILE";
                    }
                    else if (strColName.Contains("FU_NW_CAMERA_INTERLOCK_VER3_TOPIC"))
                    {
                        strColName = "FU_NW_CAMERA_INTERLOCK_VER3_TOPIC";
                        // Columns arrive in group order: name, then topic, then the rest. Each
                        // event's topic therefore resets IsFirstCell for the columns that follow
                        // it, and an empty topic turns off their checks.
                        IsFirstCell = IsEmpty;   //トピックが空欄ならこのイベントの以降の項目はチェックしない
                    }
                    else if (strColName.Contains("FU_NW_CAMERA_INTERLOCK_VER3_ACTION"))
                    {
                        strColName = "FU_NW_CAMERA_INTERLOCK_VER3_ACTION";
                        // The action value is remembered for the ID, password, call-terminal,
                        // call-number and priority checks of the same event.
                        strAction = strValue;

                        //トピックが入力されている場合
                        if (!IsFirstCell)
                        {
                            // With a topic filled, the action must not be empty.
                            if (IsEmpty)
                            {
                                cr2.StyleNew.BackColor = SSConst.m_ColorErr;
                                IsErrHit = true;
                            }
                        }
                    }
                    else if (strColName.Contains("FU_NW_CAMERA_INTERLOCK_VER3_TONE_NO"))
                    {
                        strColName = "FU_NW_CAMERA_INTERLOCK_VER3_TONE_NO";
                        // The tone is converted to its index here. With a topic filled, an empty
                        // tone cell is an error.
                        strValue = SSCommon.GetSoundIndexFromValueVer3(strValue, TDataList.UserSounds, ComboBoxItems.DefaultSoundVer3, ref strComValue);

                        //トピックが入力されている場合
                        if (!IsFirstCell)
                        {
                            if (IsEmpty)
                            {
                                cr2.StyleNew.BackColor = SSConst.m_ColorErr;
                                IsErrHit = true;
                            }
                        }
                    }
                    else if (strColName.Contains("FU_NW_CAMERA_INTERLOCK_VER3_ID"))
                    {
                        // ID, password, call number and priority are checked only when the topic
                        // is filled and the action is "2". Otherwise the column is skipped
                        // entirely, along with the first-error selection step.
                        if (IsFirstCell || (!strAction.Equals("2")))
                        {
                            continue;
                        }

                        strColName = "FU_NW_CAMERA_INTERLOCK_VER3_ID";

                        if (strAction.Equals("2"))
                        {
                            //空白の場合
                            if (IsEmpty)
                            {
                                cr2.StyleNew.BackColor = SSConst.m_ColorErr;
                                IsErrHit = true;
                            }
                        }
                    }
                    else if (strColName.Contains("FU_NW_CAMERA_INTERLOCK_VER3_PASSWORD"))
                    {
                        if (IsFirstCell || (!strAction.Equals("2")))
                        {
                            continue;
                        }

                        strColName = "FU_NW_CAMERA_INTERLOCK_VER3_PASSWORD";

                        if (strAction.Equals("2"))
                        {
                            //空白の場合
                            if (IsEmpty)
                            {
                                cr2.StyleNew.BackColor = SSConst.m_ColorErr;
                                IsErrHit = true;
                            }
                        }
                    }
                    else if (strColName.Contains("FU_NW_CAMERA_INTERLOCK_VER3_CALL_TERMINAL"))
                    {
                        //接続端末
                        if (IsFirstCell || (!strAction.Equals("2")))
                        {
                            // The call terminal follows the same skip rule as the ID before any
                            // lookup is made.
                            continue;
                        }

                        strColName = "FU_NW_CAMERA_INTERLOCK_VER3_CALL_TERMINAL";

                        //未選択の場合
                        if (strAction.Equals("2") && IsEmpty)
                        {
                            cr2.StyleNew.BackColor = SSConst.m_ColorErr;
                            IsErrHit = true;
                        }
                        else if (!string.IsNullOrEmpty(strValue))
                        {
                            //リストに存在しない
                            if (!(MainDataList.TerminalBaseList.ContainsKey(strValue) || MainDataList.IPTerminalList.ContainsKey(strValue)))
                            {
                                strMsg = MessageCommon.MsgComWarTermNotFound;
                                cr2.StyleNew.BackColor = SSConst.m_ColorErr;
                                IsErrHit = true;
                            }
                            else if (strValue == SSCommon.TryParseString(this.gdBase.GetData(row, "BI_NODE_NO")))
                            {
                                strMsg = MessageCommon.MsgWarTermOwnTerm;
                                cr2.StyleNew.BackColor = SSConst.m_ColorErr;
                                IsErrHit = true;
                            }
                            else
                            {
                                if (MainDataList.TerminalBaseList.ContainsKey(strValue))
                                {
                                    //IXW-MAが選択されていた場合
                                    string sDevice = SSCommon.TBDataListRead(MainDataList.TerminalBaseList[strValue], "BI_DEVICE_TYPE");   //端末の機種コード
                                    string sBaseDevice = MainDataList.DeviceTypes[sDevice].KeyName;
                                    // A terminal whose device KeyName is IXW-MA is rejected as an
                                    // unsupported type.
                                    if ("IXW-MA" == sBaseDevice)
                                    {
                                        strMsg = MessageCommon.MsgWarTermNotSupportType;
                                        cr2.StyleNew.BackColor = SSConst.m_ColorErr;
                                        IsErrHit = true;
                                    }
                                    //アドレス帳に登録されている場合
                                    else if (TDataList.AddressBook.ContainsKey(strValue))
                                    {
                                        // An address-book entry whose item 1 is "1", or a terminal
                                        // also present in IPTerminalList, is rejected with the
                                        // not-entry-IP message. Otherwise its number is kept in
                                        // strValue5.
                                        if (TDataList.AddressBook[strValue][1] == "1")
                                        {
                                            strMsg = MessageCommon.MsgWarTermNotEntryIP;
                                            cr2.StyleNew.BackColor = SSConst.m_ColorErr;
                                            IsErrHit = true;
                                        }
                                        else if (MainDataList.IPTerminalList.ContainsKey(strValue))
                                        {
                                            strMsg = MessageCommon.MsgWarTermNotEntryIP;
                                            cr2.StyleNew.BackColor = SSConst.m_ColorErr;
                                            IsErrHit = true;
                                        }
                                        else
                                        {
                                            // GPIDを残す
                                            strValue5 = strValue;
                                        }
                                    }
                                    else
                                    {
                                        // A terminal missing from this terminal's address book
                                        // gets a not-registered message built from the column's
                                        // header captions and the address-book caption.
                                        strMsg = SSConstLanguage.LanguageData.CmnBracketsOpen + MainDataList.HeaderCaptions["FU_NW_CAMERA_INTERLOCK_VER3_CALL_TERMINAL"].Code3 + SSConstLanguage.LanguageData.CmnBracketsClose;
                                        strMsg += SSConstLanguage.LanguageData.CmnBracketsHyphenOpen + MainDataList.HeaderCaptions["FU_NW_CAMERA_INTERLOCK_VER3_CALL_TERMINAL"].Code5 + SSConstLanguage.LanguageData.CmnBracketsClose;
                                        strMsg = MessageCommon.MsgComNotRegistered.Replace("[strReplace1]", strMsg);
                                        strMsg = strMsg.Replace("[strReplace2]", MainDataList.HeaderCaptions["SI_ADDRESS_BOOK"].Code2);
                                        cr2.StyleNew.BackColor = SSConst.m_ColorErr;
                                        IsErrHit = true;
                                    }

                                }
                                else if (MainDataList.IPTerminalList.ContainsKey(strValue))
                                {
                                    // A value found only in IPTerminalList is rejected with the
                                    // not-entry-IP message.
                                    strMsg = MessageCommon.MsgWarTermNotEntryIP;
                                    cr2.StyleNew.BackColor = SSConst.m_ColorErr;
                                    IsErrHit = true;
                                }
                                else
                                {
                                    // GPIDを残す
                                    strValue5 = strValue;
                                }
                            }
                        }
                    }
                    else if (strColName.Contains("FU_NW_CAMERA_INTERLOCK_VER3_CALL_NUMBER"))
                    {
                        if (IsFirstCell || (!strAction.Equals("2")))
                        {
                            continue;
                        }

                        strColName = "FU_NW_CAMERA_INTERLOCK_VER3_CALL_NUMBER";

                        if (strAction.Equals("2"))
                        {
                            //値が取得できない場合 または接続端末と同じ値の場合はエラー
                            if (IsEmpty || (strValue5 == strValue))
                            {
                                cr2.StyleNew.BackColor = SSConst.m_ColorErr;
                                IsErrHit = true;
                            }
                            else
                            {
                                if (!objErrChk.IsInputItem(strColName, strValue, false))
                                {
                                    cr2.StyleNew.BackColor = SSConst.m_ColorErr;
                                    IsErrHit = true;
                                }
                            }

                        }
                    }
                    else if (strColName.Contains("FU_NW_CAMERA_INTERLOCK_VER3_PRIORITY"))
                    {
                        if (IsFirstCell || (!strAction.Equals("2")))
                        {
                            continue;
                        }

                        strColName = "FU_NW_CAMERA_INTERLOCK_VER3_PRIORITY";

                        if (strAction.Equals("2"))
                        {
                            //優先順位が未選択の場合
                            if (strValue.Equals("0") || IsEmpty )
                            {
                                cr2.StyleNew.BackColor = SSConst.m_ColorErr;
                                IsErrHit = true;
                            }
                        }
                    }
                    else if (!strColName.Equals("FU_NW_CAMERA_REPORT_TONE_VER2") && !strColName.Equals("FU_NW_CAMERA_REPORT_TONE_COUNT"))
                    {
                        //使ってない列(このメソッドでチェック対象外とする)
                        SSCommon.WriteLog("Debug::ListNwCameraEvent::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::strColName:strValue=[" + strColName + ":" + strValue + "] NoCheck");
                    }

                    //最初に選択するセルを設定
                    if (!IsErrHitEdit)
                    {
                        // IsErrHit stays true once set, so the first cell checked after the first
                        // error is recorded, and only once because IsErrHitEdit is set with it.
                        if (IsErrHit)
                        {
                            cr_Select = cr2;
                            IsErrHitEdit = true;
                        }
                    }
                }

                //正常ならTrue
                if (!IsErrHit)
                {
                    IsRet = true;
                }
                else
                {
                    // Selects the failing cell, with scrolling enabled, so the user sees the first
                    // problem.
                    this.gdBase.Select(cr_Select, true);
                }

            }
            catch (Exception ex)
            {
                // An exception is shown and the method returns false, so the save treats the row
                // as invalid.
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
            return IsRet;
        }

        /// <summary>
        /// 端末行の再表示
        /// </summary>
        /// <param name="SqlConn">オープンしているSqlConnection</param>
        public void RefreshTerminalRowsDisp(SQLiteConnection SqlConn)
        {
            // Rebuilds rows for the current terminal range, then columns through MakeGridRowsData.
            // Errors are shown and not rethrown.
            try
            {
                // Paired with the EndUpdate in finally; MakeGridRowsData's UpdateGrid runs inside
                // this update.
                this.gdBase.BeginUpdate();

                //表示する端末の開始・終了行を取得する
                SSCommon.GetTermDispRowsIndex(ref m_RowStartOffset, ref m_RowEndOffset);

                //表示する端末の行を作成する
                this.MakeGridRowsData(SqlConn);

                return;
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
                return;
            }
            finally
            {
                this.gdBase.EndUpdate();
            }
        }

        /// <summary>
        /// 選択された動作により、入力可不可が切り替わる項目へのグレー表示を行う
        /// </summary>
        /// <param name="row">現在設定を行ってる行番号</param>
        /// <param name="strEventNo">入力可不可が切り替わるイベント番号 ex 1ならFU_NW_CAMERA_INTERLOCK_VER3_ACTION_1</param>
        /// <param name="TDataList">端末データ</param>
        private void SetBackColorByAction(int row, string strEventNo, TerminalDataList TDataList = null)
        {
            // A connection is opened only when no TerminalDataList is passed; finally closes it.
            SQLiteConnection SqlConn = null;
            try
            {
                //動作を取得
                string strAction = SSCommon.TryParseString(this.gdBase.GetData(row, "FU_NW_CAMERA_INTERLOCK_VER3_ACTION_" + strEventNo));

                //相手局接続通報の場合
                if ("2" == strAction)
                {
                    //行から端末GPIDを取得する
                    string strConDataCD = SSCommon.TryParseString(this.gdBase.GetData(row, "BI_NODE_NO"));

                    //端末データが存在しない場合
                    if (!(MainDataList.TerminalBaseList.ContainsKey(strConDataCD)))
                    {
                        return;
                    }


                    Dictionary<int, List<string>> dicInterLockInfo = new Dictionary<int, List<string>>();

                    //画面表示切り替え
                    if (TDataList == null)
                    {
                        //インターロック情報取得
                        SqlConn = SQLCommon.ROpenDataBese();

                        SSCommon.DBInterLockDataRead(SqlConn, strConDataCD, ref dicInterLockInfo);
                    }
                    else
                    {
                        //端末データから読み込む
                        dicInterLockInfo = TDataList.NwCameraInterLock;
                    }


                    //イベント番号からキーを求める
                    int intArrayKey = SSCommon.TryParseInt32(strEventNo) - 1;

                    //登録情報を取得できたとき
                    List<string> lstConTermInfo = null;
                    if (dicInterLockInfo.ContainsKey(intArrayKey))
                    {
                        lstConTermInfo = dicInterLockInfo[intArrayKey];
                    }
                    else
                    {
                        // With no stored event, 11 empty strings cover every index read below, so
                        // any non-empty cell shows as changed.
                        lstConTermInfo = new List<string>();
                        //登録がない場合は空欄と比較する
                        for (int i = 0; i < 11; i++)
                        {
                            lstConTermInfo.Add(string.Empty);
                        }
                    }

                    //ID
                    SetBackColorByValue(row, "FU_NW_CAMERA_INTERLOCK_VER3_ID_" + strEventNo, lstConTermInfo[4]);
                    //PASS
                    SetBackColorByValue(row, "FU_NW_CAMERA_INTERLOCK_VER3_PASSWORD_" + strEventNo, lstConTermInfo[5]);

                    //接続端末
                    SetBackColorByValue(row, "FU_NW_CAMERA_INTERLOCK_VER3_CALL_TERMINAL_" + strEventNo, lstConTermInfo[6]);

                    //Ver11.16追加 端末選択ボタンは常に入力可能
                    this.gdBase.GetCellRange(row, this.gdBase.Cols["FU_NW_CAMERA_INTERLOCK_VER3_TM_SELECT_" + strEventNo].Index).StyleNew.BackColor = SSConst.m_ColorEditable;

                    //接続外設通報番号
                    SetBackColorByValue(row, "FU_NW_CAMERA_INTERLOCK_VER3_CALL_NUMBER_" + strEventNo, lstConTermInfo[7]);

                    //優先順位
                    SetBackColorByValue(row, "FU_NW_CAMERA_INTERLOCK_VER3_PRIORITY_" + strEventNo, lstConTermInfo[8]);
                }
                else
                {
                    // The range from ID to priority includes the select button and depends on the
                    // column order built in GridCameraEventTitle; the tone column is outside it.
                    int intStart = this.gdBase.Cols["FU_NW_CAMERA_INTERLOCK_VER3_ID_" + strEventNo].Index;
                    int intEnd = this.gdBase.Cols["FU_NW_CAMERA_INTERLOCK_VER3_PRIORITY_" + strEventNo].Index;
                    for (int i = intStart; i <= intEnd; i++)
                    {
                        this.gdBase.GetCellRange(row, i).StyleNew.BackColor = SSConst.m_ColorUnEditable;
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are shown and swallowed, so a failure leaves the colours as they were;
                // finally still closes any connection.
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
            finally
            {
                //DBを閉じる
                if (SqlConn != null)
                {
                    // Closes only the connection this method opened; a caller's connection is
                    // never touched here.
                    SQLCommon.CloseDataBese(ref SqlConn);
                }
            }
        }

        /// <summary>
        /// 指定の列から読んだ値に基づき、背景色を編集中にする
        /// </summary>
        /// <param name="row"></param>
        /// <param name="strColName"></param>
        /// <param name="strTermValue"></param>
        private void SetBackColorByValue(int row, string strColName, string strTermValue)
        {
            try
            {
                // Compares the cell's current text with the stored value.
                string strValue = SSCommon.TryParseString(this.gdBase.GetData(row, strColName));
                C1.Win.C1FlexGrid.CellRange cr = this.gdBase.GetCellRange(row, this.gdBase.Cols[strColName].Index);
                if (strValue == strTermValue)
                {
                    // A cell matching the stored value gets the editable colour; one that differs
                    // gets the editing colour, marking it as changed.
                    cr.StyleNew.BackColor = SSConst.m_ColorEditable;
                }
                else
                {
                    cr.StyleNew.BackColor = SSConst.m_ColorEditing;
                }
            }
            catch (Exception ex)
            {
                // Logged and rethrown to SetBackColorByAction, which shows it.
                SSCommon.WriteLog("Exception::" + this.GetType().Name + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::" + ex);
                throw;
            }
        }

        /// <summary>
        /// 左ボタン-前へ
        /// </summary>
        /// <param name="SqlConn">オープンしているSqlConnection</param>
        public void ColNwCameraPrev(SQLiteConnection SqlConn)
        {
            // IsDoing and IsUpdate record which steps started, so finally ends only those.
            Parent Parent = null;
            bool IsDoing = false;
            bool IsUpdate = false;

            try
            {
                // The host form must be of type Parent; a different host makes this cast throw,
                // and the error is reported below.
                Parent = (Parent)this.ParentForm;

                int intCols_interval = MainDataList.SupportData.iCols_interval_NwCamera_Profile;
                string strTerminalNumber = SSCommon.g_TerminalNumber;

                //列数を切り替えるときの表示処理を開始してStart判定を行っておく
                this.gdBase.BeginUpdate();

                IsUpdate = true;
                // When PrepareChgDsp returns false, neither the offset nor the grid changes.
                if (Parent.PrepareChgDsp(SqlConn))
                {
                    IsDoing = true;

                    // Moves back one camera page, floored at 0. For example, offset 5 with page
                    // size 10 becomes 0.
                    SSCommon.g_TerminalDispColsOffset = Math.Max(SSCommon.g_TerminalDispColsOffset - intCols_interval, 0);

                    Parent.CreateDispChangeMessage();

                    //表示用の更新を行う(列を切り替える)
                    UpdateGrid(SqlConn);

                    // The update is ended before the cursor is set, and IsUpdate is cleared so
                    // finally does not end it twice.
                    this.gdBase.EndUpdate();
                    IsUpdate = false;

                    //端末の形が必ず一緒と限らないのでカーソル行の再設定を行う
                    this.SetRowGridCursor(Parent);
                }

                return;
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
                return;
            }
            finally
            {
                // The display-change message is ended only if it was created.
                if (IsDoing)
                {
                    Parent.EndDispChangeMessage();
                }

                if (IsUpdate)
                {
                    // Runs only if the try block did not reach its own EndUpdate.
                    this.gdBase.EndUpdate();
                }
            }
        }

        /// <summary>
        /// 右ボタン-次へ
        /// </summary>
        /// <param name="SqlConn">オープンしているSqlConnection</param>
        public void ColNwCameraNext(SQLiteConnection SqlConn)
        {
            // Same flag pattern as ColNwCameraPrev.
            Parent Parent = null;
            bool IsDoing = false;
            bool IsUpdate = false;

            try
            {
                Parent = (Parent)this.ParentForm;

                int intCols_interval = MainDataList.SupportData.iCols_interval_NwCamera_Profile;
                string strTerminalNumber = SSCommon.g_TerminalNumber;

                //列数を切り替えるときの表示処理を開始してStart判定を行っておく
                this.gdBase.BeginUpdate();

                IsUpdate = true;
                // When PrepareChgDsp returns false, the offset stays where it is.
                if (Parent.PrepareChgDsp(SqlConn))
                {
                    IsDoing = true;

                    // Moves one camera page forward with no upper bound here. UpdateGrid caps the
                    // window end, and CheckColsNwCameraDispButton disables Next once start + page
                    // size reaches the camera count; with 25 cameras and page size 10, a start of
                    // 20 disables it.
                    SSCommon.g_TerminalDispColsOffset += intCols_interval;

                    Parent.CreateDispChangeMessage();

                    //表示用の更新を行う(列を切り替える)
                    UpdateGrid(SqlConn);

                    // Ends the update before moving the cursor and clears the flag for finally.
                    this.gdBase.EndUpdate();
                    IsUpdate = false;

                    //端末の形が必ず一緒と限らないのでカーソル行の再設定を行う
                    this.SetRowGridCursor(Parent);
                }

                return;
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
                return;
            }
            finally
            {
                // Balances CreateDispChangeMessage only when it ran.
                if (IsDoing)
                {
                    Parent.EndDispChangeMessage();
                }

                if (IsUpdate)
                {
                    // Runs only when an exception or a false PrepareChgDsp left the update open.
                    this.gdBase.EndUpdate();
                }
            }
        }

        /// <summary>
        /// 列番号欄を指定したときの列位置に飛ばす処理
        /// </summary>
        /// <param name="SqlConn">オープンしているSqlConnection</param>
        /// <param name="strCameraNo">列数設定欄</param>
        public void ColNwCameraDisp(SQLiteConnection SqlConn, string strCameraNo)
        {
            // Same flag pattern as the other paging methods.
            Parent Parent = null;
            bool IsDoing = false;
            bool IsUpdate = false;

            try
            {
                int Number = SSCommon.TryParseInt32(strCameraNo);

                // Only camera numbers 1 to 500 are accepted; anything else, including text that
                // does not parse, shows the not-found warning.
                if (1 > Number || 500 < Number)
                {
                    SSCommon.MessageWarning(MessageCommon.MsgComWarColsNotfound);
                    return;
                }

                //カメラ番号から表示開始位置を取得する
                int iOffset = SSCommon.SearchNwCameraAddressBookByNo(m_dicCameraList, strCameraNo);

                if (0 <= iOffset)
                {
                    Parent = (Parent)this.ParentForm;

                    //元の位置を保存しておく
                    string strTerminalNumber = SSCommon.g_TerminalNumber;

                    //ここからデータ表示開始
                    this.gdBase.BeginUpdate();
                    IsUpdate = true;

                    if (Parent.PrepareChgDsp(SqlConn))
                    {
                        IsDoing = true;

                        // The requested camera becomes the first camera column on the page.
                        SSCommon.g_TerminalDispColsOffset = iOffset;

                        Parent.CreateDispChangeMessage();

                        //表示用の更新を行う(列を切り替える)
                        UpdateGrid(SqlConn);

                        //カレントセルを設定
                        this.gdBase.LeftCol = this.gdBase.Cols.Fixed + this.gdBase.Cols.Frozen;
                        // Restores the terminal that was selected before the rebuild.
                        SSCommon.g_TerminalNumber = strTerminalNumber;

                        this.gdBase.EndUpdate();

                        // Cleared so finally does not end the update again.
                        IsUpdate = false;

                        //端末の形が必ず一緒と限らないのでカーソル行の再設定を行う
                        this.SetRowGridCursor(Parent);
                    }
                }
                else
                {
                    // An unknown camera number shows the same warning as an out-of-range one.
                    SSCommon.MessageWarning(MessageCommon.MsgComWarColsNotfound);
                }

                return;
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
                return;
            }
            finally
            {
                if (IsDoing)
                {
                    Parent.EndDispChangeMessage();
                }

                if (IsUpdate)
                {
                    this.gdBase.EndUpdate();
                }
            }
        }

        /// <summary>
        /// Enables or disables the camera paging controls on the parent form. Prev is off at the
        /// first page, Next is off once a page would reach the camera count, and the number box and
        /// jump button need at least one camera.
        /// </summary>
        public void CheckColsNwCameraDispButton()
        {
            try
            {
                Parent pForm = (Parent)this.ParentForm;

                int intCols_interval = MainDataList.SupportData.iCols_interval_NwCamera_Profile;

                // Prev is disabled only at the first camera page.
                if (m_StartCameraIndex == 0)
                {
                    pForm.m_SelLinkPanel.m_BasePanel.btnButtonColsPrev.Enabled = false;
                }
                else
                {
                    pForm.m_SelLinkPanel.m_BasePanel.btnButtonColsPrev.Enabled = true;
                }

                // Next is disabled when the current start plus one page reaches or passes the
                // number of cameras.
                if ((m_StartCameraIndex + intCols_interval) >= m_dicCameraList.Count)
                {
                    pForm.m_SelLinkPanel.m_BasePanel.btnButtonColsNext.Enabled = false;
                }
                else
                {
                    pForm.m_SelLinkPanel.m_BasePanel.btnButtonColsNext.Enabled = true;
                }

                // The number box and the jump button are enabled only when cameras exist.
                if (0 < m_dicCameraList.Count)
                {
                    pForm.m_SelLinkPanel.m_BasePanel.txtBoxTermColsNo.Enabled = true;
                    pForm.m_SelLinkPanel.m_BasePanel.btnButtonColsDisp.Enabled = true;
                }
                else
                {
                    pForm.m_SelLinkPanel.m_BasePanel.txtBoxTermColsNo.Enabled = false;
                    pForm.m_SelLinkPanel.m_BasePanel.btnButtonColsDisp.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                // Shown and rethrown to the caller, which reports it a second time.
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
                throw;
            }
        }


        /// <summary>
        /// イベント列表示 左ボタン-前へ
        /// </summary>
        /// <param name="SqlConn">オープンしているSqlConnection</param>
        public void ColEventPrev(SQLiteConnection SqlConn)
        {
            // Same flag pattern as the camera paging methods, applied to the event window.
            Parent Parent = null;
            bool IsDoing = false;
            bool IsUpdate = false;

            try
            {
                Parent = (Parent)this.ParentForm;

                int intCols_interval = MainDataList.SupportData.iCols_interval_NwCamera_Event;
                string strTerminalNumber = SSCommon.g_TerminalNumber;

                //列数を切り替えるときの表示処理を開始してStart判定を行っておく
                this.gdBase.BeginUpdate();

                IsUpdate = true;
                // When PrepareChgDsp returns false, the event offset stays unchanged.
                if (Parent.PrepareChgDsp(SqlConn))
                {
                    IsDoing = true;

                    // Moves back one event page, floored at 0.
                    SSCommon.g_TerminalDispCols2Offset = Math.Max(SSCommon.g_TerminalDispCols2Offset - intCols_interval, 0);

                    Parent.CreateDispChangeMessage();

                    //表示用の更新を行う(列を切り替える)
                    UpdateGrid(SqlConn);

                    // Ended here; IsUpdate is cleared so finally skips it.
                    this.gdBase.EndUpdate();
                    IsUpdate = false;

                    //端末の形が必ず一緒と限らないのでカーソル行の再設定を行う
                    this.SetRowGridCursor(Parent);
                }

                return;
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
                return;
            }
            finally
            {
                if (IsDoing)
                {
                    // Ends the message only when it was created.
                    Parent.EndDispChangeMessage();
                }

                if (IsUpdate)
                {
                    // Closes the update only when the try block did not.
                    this.gdBase.EndUpdate();
                }
            }
        }


        /// <summary>
        /// イベント列表示 右ボタン-次へ
        /// </summary>
        /// <param name="SqlConn">オープンしているSqlConnection</param>
        public void ColEventNext(SQLiteConnection SqlConn)
        {
            // Same flag pattern as ColEventPrev.
            Parent Parent = null;
            bool IsDoing = false;
            bool IsUpdate = false;

            try
            {
                Parent = (Parent)this.ParentForm;

                int intCols_interval = MainDataList.SupportData.iCols_interval_NwCamera_Event;
                string strTerminalNumber = SSCommon.g_TerminalNumber;

                //列数を切り替えるときの表示処理を開始してStart判定を行っておく
                this.gdBase.BeginUpdate();

                IsUpdate = true;
                // When PrepareChgDsp returns false, the event offset stays unchanged.
                if (Parent.PrepareChgDsp(SqlConn))
                {
                    IsDoing = true;

                    // Moves one event page forward. UpdateGrid caps the end at 50, and
                    // CheckColsEventDispButton disables Next once start + page size reaches 50.
                    SSCommon.g_TerminalDispCols2Offset += intCols_interval;

                    Parent.CreateDispChangeMessage();

                    //表示用の更新を行う(列を切り替える)
                    UpdateGrid(SqlConn);

                    // Ended here so the cursor can be set on a painted grid.
                    this.gdBase.EndUpdate();
                    IsUpdate = false;

                    //端末の形が必ず一緒と限らないのでカーソル行の再設定を行う
                    this.SetRowGridCursor(Parent);
                }

                return;
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
                return;
            }
            finally
            {
                if (IsDoing)
                {
                    // Balances CreateDispChangeMessage only when it ran.
                    Parent.EndDispChangeMessage();
                }

                if (IsUpdate)
                {
                    // Runs only if the try block left the update open.
                    this.gdBase.EndUpdate();
                }
            }
        }

        /// <summary>
        /// イベント番号欄を指定したときの列位置に飛ばす処理
        /// </summary>
        /// <param name="SqlConn">オープンしているSqlConnection</param>
        /// <param name="strEventNo">列数設定欄</param>
        public void ColEventDisp(SQLiteConnection SqlConn, string strEventNo)
        {
            // Same flag pattern as the other paging methods.
            Parent Parent = null;
            bool IsDoing = false;
            bool IsUpdate = false;

            try
            {
                int Number = SSCommon.TryParseInt32(strEventNo);

                // Only event numbers 1 to 50 are accepted.
                if (1 > Number || 50 < Number)
                {
                    SSCommon.MessageWarning(MessageCommon.MsgComWarColsNotfound);
                    return;
                }

                Parent = (Parent)this.ParentForm;

                //位置を移動した際に、元に戻されないように保存しておく
                string strTerminalNumber = SSCommon.g_TerminalNumber;


                //ここからデータ表示開始
                this.gdBase.BeginUpdate();

                IsUpdate = true;
                if (Parent.PrepareChgDsp(SqlConn))
                {
                    IsDoing = true;

                    // Event number N becomes page start N − 1; for example, event 12 starts the
                    // window at index 11.
                    SSCommon.g_TerminalDispCols2Offset = Number - 1;

                    Parent.CreateDispChangeMessage();

                    //表示用の更新を行う(列を切り替える)
                    UpdateGrid(SqlConn);

                    //カレントセルを設定　//Ver11.16 修正 移動先の番号による先頭位置移動を一旦実装する
                    string columnName = "FU_NW_CAMERA_INTERLOCK_VER3_NAME" + "_" + SSCommon.TryParseString(Number);
                    // The name column for the requested number exists because UpdateGrid builds
                    // event columns 1 through the window end, which is at least N.
                    this.gdBase.LeftCol = this.gdBase.Cols[columnName].Index;
                    // Restores the terminal that was selected before the rebuild.
                    SSCommon.g_TerminalNumber = strTerminalNumber;

                    this.gdBase.EndUpdate();

                    IsUpdate = false;

                    //端末の形が必ず一緒と限らないのでカーソル行の再設定を行う
                    this.SetRowGridCursor(Parent);
                }

                return;
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
                return;
            }
            finally
            {
                if (IsDoing)
                {
                    // Balances CreateDispChangeMessage only when it ran.
                    Parent.EndDispChangeMessage();
                }

                if (IsUpdate)
                {
                    // Runs only if the try block left the update open.
                    this.gdBase.EndUpdate();
                }
            }
        }

        /// <summary>
        /// イベント列表示ボタン有効/無効の分岐
        /// </summary>
        public void CheckColsEventDispButton()
        {
            try
            {
                Parent pForm = (Parent)this.ParentForm;

                int intCols_interval = MainDataList.SupportData.iCols_interval_NwCamera_Event;

                // When the event paging group is hidden, the buttons are left as they are.
                if (!pForm.m_SelLinkPanel.m_BasePanel.gpDispCols2.Visible)
                {
                    return;
                }

                // Prev is disabled only at the first event page.
                if (m_StartEventIndex == 0)
                {
                    pForm.m_SelLinkPanel.m_BasePanel.btnButtonColsPrev2.Enabled = false;
                }
                else
                {
                    pForm.m_SelLinkPanel.m_BasePanel.btnButtonColsPrev2.Enabled = true;
                }

                if (0 < m_dicCameraList.Count)
                {
                    // Next is disabled once the start plus one page reaches the fixed limit of 50
                    // events.
                    if ((m_StartEventIndex + intCols_interval) >= 50)
                    {
                        pForm.m_SelLinkPanel.m_BasePanel.btnButtonColsNext2.Enabled = false;
                    }
                    else
                    {
                        pForm.m_SelLinkPanel.m_BasePanel.btnButtonColsNext2.Enabled = true;
                    }

                    pForm.m_SelLinkPanel.m_BasePanel.txtBoxTermColsNo2.Enabled = true;
                    pForm.m_SelLinkPanel.m_BasePanel.btnButtonColsDisp2.Enabled = true;
                }
                else
                {
                    // With no cameras, UpdateGrid builds no event window, so Next, the number box
                    // and the jump button are all disabled.
                    pForm.m_SelLinkPanel.m_BasePanel.btnButtonColsNext2.Enabled = false;
                    pForm.m_SelLinkPanel.m_BasePanel.txtBoxTermColsNo2.Enabled = false;
                    pForm.m_SelLinkPanel.m_BasePanel.btnButtonColsDisp2.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
                // Shown and rethrown to the caller.
                throw;
            }
        }

        /// <summary>
        /// 保持した端末GPIDをもとにカーソルを移動して画面左上の機種表示を変更する処理
        /// </summary>
        /// <param name="pForm"></param>
        public void SetRowGridCursor(Parent pForm)
        {
            try
            {
                //行から端末GPIDを取得
                for (int i = this.gdBase.Rows.Fixed; i < this.gdBase.Rows.Count; i++)
                {
                    //編集中端末GPIDと同一の行を探し当てる
                    if (SSCommon.g_TerminalNumber == SSCommon.TryParseString(this.gdBase.GetData(i, 1)))
                    {
                        //行の強制変更
                        this.gdBase.Select(i, 1, true);
                        // Stops at the first row whose column 1 matches g_TerminalNumber and
                        // updates the device label; when no row matches, the selection is left
                        // unchanged.
                        pForm.SetDeviceTypeLabel(SSCommon.g_TerminalNumber);
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are shown and swallowed, since this runs after the grid has been rebuilt.
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// 編集時の右クリックメニュー実行
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        public void gdBase_SetupEditor(object sender, RowColEventArgs e)
        {
            try
            {
                // Only text-box editors get the copy/paste menu; combo editors keep their default
                // behaviour.
                if (this.gdBase.Editor is System.Windows.Forms.TextBox)
                {
                    ContextMenuStrip contextMenu = new ContextMenuStrip();
                    contextMenu.Items.Add(SSConstLanguage.LanguageData.ContextCopy, SSCommon.g_ImgCopy);
                    contextMenu.Items.Add(SSConstLanguage.LanguageData.ContextPaste, SSCommon.g_ImgPaste);
                    contextMenu.Items[0].Click += delegate (object _sender, EventArgs _e)
                    {
                        // Finishing the edit first commits the editor's text, so copy and paste
                        // work on the grid's values.
                        this.gdBase.FinishEditing();
                        this.gdBase.CellRangeCopy();
                        return;
                    };
                    contextMenu.Items[1].Click += delegate (object _sender, EventArgs _e)
                    {
                        this.gdBase.FinishEditing();
                        // After pasting, each non-boolean cell in the selection goes through
                        // gdBase_AfterEdit to refresh the action-dependent colours.
                        this.gdBase.CellRangePaste();

                        int row = this.gdBase.Row;
                        int col = this.gdBase.Col;

                        int rs = this.gdBase.RowSel;
                        int cs = this.gdBase.ColSel;

                        for (int i = col; i <= cs; i++)
                        {
                            for (int j = row; j <= rs; j++)
                            {
                                if (this.gdBase.Cols[i].DataType == null || !this.gdBase.Cols[i].DataType.Equals(typeof(System.Boolean)))
                                {
                                    gdBase_AfterEdit(sender, new RowColEventArgs(j, i));
                                }
                            }
                        }

                        return;
                    };
                    // The menu is attached to the editor control, not to the grid, so it appears
                    // while a cell is being edited.
                    this.gdBase.Editor.ContextMenuStrip = contextMenu;
                }
            }
            catch (Exception ex)
            {
                // Errors are shown and swallowed so that editing can go on.
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// グリッド選択時に、選択した行の端末情報を表示する
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void gdBase_SelChange(object sender, EventArgs e)
        {
            try
            {
                //ヘッダー以外
                if (this.gdBase.Row >= (this.gdBase.Rows.Fixed + this.gdBase.Rows.Frozen))
                {
                    // The number is read from the BI_NODE_NO column; SetRowGridCursor and the save
                    // restore code depend on this global.
                    SSCommon.g_TerminalNumber = SSCommon.TryParseString(this.gdBase.GetData(this.gdBase.Row, "BI_NODE_NO"));
                }
                else
                {
                    SSCommon.g_TerminalNumber = string.Empty;
                }

                ((Parent)this.ParentForm).SetDeviceTypeLabel(SSCommon.g_TerminalNumber);
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// キー操作時の処理
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void gdBase_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Selection corners are ordered first, because Row and Col can be below or right
                // of RowSel and ColSel after a backward drag.
                int row = this.gdBase.Row;
                int col = this.gdBase.Col;

                int rs = this.gdBase.RowSel;
                int cs = this.gdBase.ColSel;

                if (row > rs)
                {
                    int ii = row;
                    row = rs;
                    rs = ii;
                }

                if (col > cs)
                {
                    int ii = col;
                    col = cs;
                    cs = ii;
                }

                string strKeyData = string.Empty;
                strKeyData = SSCommon.TryParseString(this.gdBase.GetData(row, col));

                //キー操作確認
                if (e.KeyCode == System.Windows.Forms.Keys.Delete)
                {
                    for (int i = col; i <= cs; i++)
                    {
                        // The five frozen terminal columns are never cleared.
                        if (i >= COLS_FIXED + COLS_FROZEN)
                        {
                            string colname = this.gdBase.Cols[i].Name;
                            // On a report-tone or ring-count column the key is marked handled and
                            // the column loop stops. Columns already passed stay cleared; the rest
                            // of the selection is left as it is.
                            if (colname == "FU_NW_CAMERA_REPORT_TONE_VER2" || colname == "FU_NW_CAMERA_REPORT_TONE_COUNT")
                            {
                                e.Handled = true;
                                break; //Deleteキーにてemptyを入力しないように対応
                            }
                            //プロフィールは空白禁止
                            if (this.gdBase.Cols[i].Name.Contains("FU_NW_CAMERA_VIDEO_SET_PROFILE"))
                            {
                                e.Handled = true;
                                break; //Deleteキーにてemptyを入力しないように対応
                            }

                            for (int j = row; j <= rs; j++)
                            {
                                // Only cells that are not greyed are blanked, through
                                // CellEditable, so uneditable cells keep their values.
                                if (this.gdBase.GetCellRange(j, i).StyleDisplay.BackColor != SSConst.m_ColorUnEditable)
                                {
                                    this.gdBase.CellEditable(j, i, "");
                                }
                            }
                        }

                    }
                }
                //Ctrl+V、Shift+Insertで貼り付け
                else if (e.KeyData == (Keys.Control | Keys.V) || e.KeyData == (Keys.Shift | Keys.Insert))
                {
                    //これがないと前までの情報も変更される
                    e.Handled = true;
                    this.gdBase.CellRangePaste();

                    //貼り付けた値によって背景色が変わるので
                    int intRow = this.gdBase.Row;
                    int intCol = this.gdBase.Col;

                    int intRowSel = this.gdBase.RowSel;
                    int intColSel = this.gdBase.ColSel;

                    if (intRow > intRowSel)
                    {
                        int ii = intRow;
                        intRow = intRowSel;
                        intRowSel = ii;
                    }

                    if (intCol > intColSel)
                    {
                        int ii = intCol;
                        intCol = intColSel;
                        intColSel = ii;
                    }

                    // Each pasted non-boolean cell goes through gdBase_AfterEdit so that action
                    // changes recolour their event's fields.
                    for (int i = intCol; i <= intColSel; i++)
                    {
                        for (int j = intRow; j <= intRowSel; j++)
                        {
                            if (this.gdBase.Cols[i].DataType == null || !this.gdBase.Cols[i].DataType.Equals(typeof(System.Boolean)))
                            {
                                gdBase_AfterEdit(gdBase, new RowColEventArgs(j, i));
                            }
                        }
                    }
                }
                else if (e.KeyData == (Keys.Control | Keys.C))
                {
                    // Marking the key handled keeps the grid's default Ctrl+C processing from also
                    // running.
                    e.Handled = true;   //これがないと一つセルを飛ばす
                    this.gdBase.CellRangeCopy();
                }
            }
            catch (Exception ex)
            {
                // Errors are shown and swallowed so that keyboard input keeps working.
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// 編集キー操作時の処理
        /// Ver11.0.2.3 ペースト対応のため追加
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        public void gdBase_KeyDownEdit(object sender, KeyEditEventArgs e)
        {
            try
            {
                // Backspace and Delete return at once and are left to the editor.
                if (e.KeyCode == Keys.Back || e.KeyCode == Keys.Delete)
                {
                    return;
                }

                // Alt+Enter is handled so the editor stays in edit mode.
                if (Control.ModifierKeys == Keys.Alt && e.KeyCode == Keys.Return)
                {
                    e.Handled = true; //Editモードが解除されないように
                }

                //編集状態の場合 Ctrl+V、Shift+Insertで貼り付け
                if (e.KeyData == (Keys.Control | Keys.V) || e.KeyData == (Keys.Shift | Keys.Insert))
                {
                    e.Handled = true;
                    // Ends editing before pasting, so the paste goes into grid cells rather than
                    // into the editor's text box.
                    this.gdBase.FinishEditing();
                    this.gdBase.CellRangePaste();

                    //貼り付けた値によって背景色が変わるので
                    int intRow = this.gdBase.Row;
                    int intCol = this.gdBase.Col;

                    int intRowSel = this.gdBase.RowSel;
                    int intColSel = this.gdBase.ColSel;

                    // Same ordering of the selection corners and AfterEdit replay as the
                    // non-editing paste in gdBase_KeyDown.
                    if (intRow > intRowSel)
                    {
                        int ii = intRow;
                        intRow = intRowSel;
                        intRowSel = ii;
                    }

                    if (intCol > intColSel)
                    {
                        int ii = intCol;
                        intCol = intColSel;
                        intColSel = ii;
                    }

                    for (int i = intCol; i <= intColSel; i++)
                    {
                        for (int j = intRow; j <= intRowSel; j++)
                        {
                            if (this.gdBase.Cols[i].DataType == null || !this.gdBase.Cols[i].DataType.Equals(typeof(System.Boolean)))
                            {
                                gdBase_AfterEdit(gdBase, new RowColEventArgs(j, i));
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are shown and swallowed so that editing can go on.
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// キー操作時の処理(入力可制限)
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void gdBase_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                //フォーカスのあるプロパティ名を取得
                string strFukusuTail = this.gdBase.Cols[this.gdBase.Col].Name;
                string strName = string.Empty;

                if (strFukusuTail.Contains("FU_NW_CAMERA_INTERLOCK_VER3_CALL_NUMBER"))
                {
                    strName = "FU_NW_CAMERA_INTERLOCK_VER3_CALL_NUMBER";
                }
                else if (strFukusuTail.Contains("FU_NW_CAMERA_INTERLOCK_VER3_CALL_TERMINAL")) //Ver11.16 GPIDの一部変換対応
                {
                    strName = "FU_NW_CAMERA_INTERLOCK_VER3_CALL_TERMINAL";
                }

                if (!string.IsNullOrEmpty(strName))
                {
                    //存在しないキーのときは戻る
                    if (!MainDataList.InputStyle.ContainsKey(strName))
                    {
                        return;
                    }

                    //BS以外で入力できない文字は受け付けない
                    if (e.KeyChar != 8 && !m_ErrChk.IsPreesKeyFormat(strName, e.KeyChar))
                    {
                        e.Handled = true;
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are shown and swallowed so that typing is not interrupted.
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// グリッドマウスクリック
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        public void gdBase_MouseClick(object sender, MouseEventArgs e)
        {
            // The connection is opened only when a click passes every check below; finally closes
            // it.
            SQLiteConnection SqlConn = null;
            try
            {
                // HitTest maps the click point to a cell; a row or column of −1 means the click
                // missed the cells.
                C1.Win.C1FlexGrid.HitTestInfo htInfo = this.gdBase.HitTest(e.X, e.Y);

                //対象のセルが取得できないので、抜ける
                if (htInfo.Column == -1 || htInfo.Row == -1)
                {
                    SSCommon.WriteLog("Debug::ListNwCameraEvent::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::END   ::htInfo.Column:htInfo.Row=[" + htInfo.Column + ":" + htInfo.Row + "] -1");
                    return;
                }
                else if (htInfo.Row < this.gdBase.Rows.Fixed)
                {
                    SSCommon.WriteLog("Debug::ListNwCameraEvent::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::END   ::htInfo.Column:htInfo.Row=[" + htInfo.Row + ":" + this.gdBase.Rows.Fixed + "]");
                    return;
                }
                //列名がなければ抜ける
                if (string.IsNullOrEmpty(this.gdBase.Cols[htInfo.Column].Name))
                {
                    SSCommon.WriteLog("Debug::ListNwCameraEvent::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::END   ::this.Cols[htInfo.Column].Name[" + this.gdBase.Cols[htInfo.Column].Name + "] Key Nothing");
                    return;
                }

                //設置場所の列は飛ばす
                if (this.gdBase.Cols[htInfo.Column].Name.Equals("BI_LOCATION"))
                {
                    SSCommon.WriteLog("Debug::ListNwCameraEvent::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::END   ::this.Cols[htInfo.Column].Name[" + this.gdBase.Cols[htInfo.Column].Name + "] Term Nothing");
                    return;
                }

                int iSubLength = 0;
                string strKeyName = string.Empty;
                string strNumber = string.Empty;

                // The base name returned here is later compared with the select-button name, so
                // button clicks can pass the uneditable check.
                string strToGetKeys = SSCommon.IsSameKeyCheck(this.gdBase.Cols[htInfo.Column].Name, "FU_NW_CAMERA_INTERLOCK_VER3_TM_SELECT", ref strNumber);

                // A click on a greyed cell returns at once, whether the colour is in the cell's
                // own style or its effective style. A greyed select button, for an action other
                // than "2", does nothing.
                if (this.gdBase.GetCellRange(htInfo.Row, htInfo.Column).StyleNew.BackColor == SSConst.m_ColorUnEditable)
                {
                    SSCommon.WriteLog("Debug::ListNwCameraEvent::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::END   ::this.Cols[htInfo.Column].Name[" + this.gdBase.Cols[htInfo.Column].Name + "] StyleNew m_ColorUnEditable");
                    return;
                }
                else if (this.gdBase.GetCellRange(htInfo.Row, htInfo.Column).StyleDisplay.BackColor == SSConst.m_ColorUnEditable)
                {
                    SSCommon.WriteLog("Debug::ListNwCameraEvent::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::END   ::this.Cols[htInfo.Column].Name[" + this.gdBase.Cols[htInfo.Column].Name + "] StyleNew m_ColorUnEditable");
                    return;
                }

                //端末GPIDの列があるかチェック
                bool IsFindNodeKey = false;
                // Looks for the BI_NODE_NO column by name before reading the terminal number.
                for (int j = 0; j < this.gdBase.Cols.Count; j++)
                {
                    if (this.gdBase.Cols[j].Name.Equals("BI_NODE_NO"))
                    {
                        IsFindNodeKey = true;
                        break;
                    }
                }

                string strNode = string.Empty;

                if (IsFindNodeKey)
                {
                    // Reads the terminal from the current row, gdBase.Row, not from the clicked
                    // row.
                    strNode = SSCommon.TryParseString(this.gdBase.GetData(this.gdBase.Row, "BI_NODE_NO"));
                }
                else
                {
                    SSCommon.WriteLog("Error::ListNwCameraEvent::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::KEY_DATA_NODE_NO=[" + "BI_NODE_NO" + "] Nothing");
                }


                // The click is ignored when no terminal number is found.
                if (string.IsNullOrEmpty(strNode))
                {
                    SSCommon.WriteLog("Debug::ListNwCameraEvent::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::END   ::strNode Empty");
                    return;
                }

                // The click is ignored when the terminal is no longer in TerminalBaseList.
                if (!(MainDataList.TerminalBaseList.ContainsKey(strNode)))
                {
                    SSCommon.WriteLog("Debug::ListNwCameraEvent::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::END   ::strNode TerminalList Empty");
                    return;
                }

                C1.Win.C1FlexGrid.CellRange cr = this.gdBase.GetCellRange(this.gdBase.Row, this.gdBase.Col);

                //入力禁止の場合は処理しない Ver11.16 ボタンのみ常に可能
                if (cr.StyleDisplay.BackColor == SSConst.m_ColorUnEditable && !strToGetKeys.Equals("FU_NW_CAMERA_INTERLOCK_VER3_TM_SELECT"))
                {
                    SSCommon.WriteLog("Debug::ListNwCameraEvent::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::END   ::this.Row=[" + this.gdBase.Row + "] this.Cols[" + this.gdBase.Col + "].Name[" + this.gdBase.Cols[htInfo.Column].Name + "] BackColor m_ColorUnEditable");
                    return;
                }

                if (MainDataList.HeaderStyles.ContainsKey(this.gdBase.Cols[htInfo.Column].Name))
                {
                    // Columns with a header style go on only if that style's control is "BUTTON";
                    // columns without a header style carry on.
                    if (MainDataList.HeaderStyles[this.gdBase.Cols[htInfo.Column].Name].SetControl != "BUTTON") //Ver11.0.0.2 ボタンの場合は処理するように対応
                    {
                        return;
                    }
                }

                //DBを開く
                SqlConn = SQLCommon.ROpenDataBese();

                // Only the left button acts; other buttons are logged.
                switch (e.Button)
                {
                    case System.Windows.Forms.MouseButtons.Left:
                        //端末選択ボタン押下
                        if (strToGetKeys.Equals("FU_NW_CAMERA_INTERLOCK_VER3_TM_SELECT"))
                        {
                            // The number suffix is the text after the select-button base name. For
                            // example, a name ending "_TM_SELECT_4" gives "_4", which points at
                            // the call-terminal column ending in _4.
                            iSubLength = this.gdBase.Cols[htInfo.Column].Name.Length - "FU_NW_CAMERA_INTERLOCK_VER3_TM_SELECT".Length;
                            strKeyName = this.gdBase.Cols[htInfo.Column].Name.Substring("FU_NW_CAMERA_INTERLOCK_VER3_TM_SELECT".Length, iSubLength);

                            string tgtColName = "FU_NW_CAMERA_INTERLOCK_VER3_CALL_TERMINAL" + strKeyName;
                            TerminalSelectMode tsMode = (TerminalSelectMode)578813919;

                            using (TerminalSelect dlg = new TerminalSelect(SqlConn, tsMode))
                            {
                                // The dialog opens with the cell's current terminal preselected.
                                dlg.SelectDevice = SSCommon.TryParseString(this.gdBase.GetData(this.gdBase.Row, tgtColName));

                                DialogResult dr = dlg.ShowDialog();

                                if (DialogResult.OK == dr)
                                {
                                    // The cell is updated only when the user confirms a different
                                    // terminal; CellEditable runs before SetData.
                                    if (!SSCommon.TryParseString(this.gdBase.GetData(this.gdBase.Row, tgtColName)).Equals(dlg.SelectDevice))
                                    {
                                        this.gdBase.CellEditable(this.gdBase.Row, this.gdBase.Cols[tgtColName].Index, dlg.SelectDevice);
                                        this.gdBase.SetData(this.gdBase.Row, tgtColName, dlg.SelectDevice);
                                    }
                                }
                            }
                        }
                        break;

                    default:
                        SSCommon.WriteLog("Debug::ListNwCameraEvent::" + System.Reflection.MethodBase.GetCurrentMethod().Name + ":MouseButtons=[" + e.Button + "]:Name=[" + this.gdBase.Cols[htInfo.Column].Name + "]");
                        break;
                }
            }
            catch (Exception ex)
            {
                // Logged and rethrown out of the event handler; finally still closes the
                // connection.
                SSCommon.WriteLog("Exception::ListNwCameraEvent::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::" + ex);
                throw;
            }
            finally
            {
                //DBを閉じる
                if (SqlConn != null)
                {
                    // Closes the connection this handler opened.
                    SQLCommon.CloseDataBese(ref SqlConn);
                }
            }
        }

        /// <summary>
        /// イベント登録情報グリッドがEdit後の終了したタイミングで発生
        /// 動作項目を変更した場合は背景色を切り替える
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void gdBase_AfterEdit(object sender, RowColEventArgs e)
        {
            try
            {
                // Also called directly by the paste handlers with the coordinates of each pasted
                // cell.
                int row = e.Row;
                int col = e.Col;

                //Ver11.16 修正 イベント登録の動作項目を触った場合は背景色が切り替わる
                if (col >= COLS_FIXED + COLS_FROZEN)
                {
                    int iColSearch = this.gdBase.Cols[col].Name.IndexOf("FU_NW_CAMERA_INTERLOCK_VER3_ACTION");

                    // IndexOf returning 0 means the column name starts with the action base name,
                    // so only action columns trigger recolouring.
                    if (iColSearch == 0)
                    {
                        //列名からイベント番号を取得する
                        string strColName = this.gdBase.Cols[col].Name;

                        // The event number is the text after the last underscore; a name ending in
                        // "_ACTION_7" gives "7".
                        string strKey = strColName.Substring(strColName.LastIndexOf("_") + 1);

                        //背景色切り替え
                        SetBackColorByAction(row, strKey);
                    }
                }
            }
            catch (Exception ex)
            {
                // Logged and rethrown to whatever raised the edit or called this handler.
                SSCommon.WriteLog("Exception::ListNwCameraEvent::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::" + ex);
                throw;
            }
        }

        /// <summary>
        /// Runs once the form is shown and ParentForm is available. It sets the shared terminal
        /// from the current row, updates the device label and sets both groups of paging buttons.
        /// </summary>
        private void ListNwCameraEvent_Shown(object sender, EventArgs e)
        {
            try
            {
                // Rows below the header give the terminal number; otherwise it is cleared.
                if (this.gdBase.Row >= (this.gdBase.Rows.Fixed + this.gdBase.Rows.Frozen))
                {
                    SSCommon.g_TerminalNumber = SSCommon.TryParseString(this.gdBase.GetData(this.gdBase.Row, "BI_NODE_NO"));
                }
                else
                {
                    SSCommon.g_TerminalNumber = string.Empty;
                }

                ((Parent)this.ParentForm).SetDeviceTypeLabel(SSCommon.g_TerminalNumber);

                //ボタンの有効/無効を設定
                CheckColsNwCameraDispButton();
                // Event-paging buttons are set after the camera buttons, and the method does
                // nothing when their group is hidden.
                CheckColsEventDispButton();
            }
            catch (Exception ex)
            {
                // Errors are shown and swallowed so that showing the form goes ahead.
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            // The container is disposed only during explicit disposal and when it is not null.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base class still disposes in every case.
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ListNwCameraEvent));
            this.gdBase = new SupportTool.Controls.BaseGrid();
            this.lblInputRequired = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.gdBase)).BeginInit();
            this.SuspendLayout();
            // 
            // gdBase
            // 
            this.gdBase.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.gdBase.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Custom;
            this.gdBase.AutoClipboard = true;
            this.gdBase.ColumnInfo = "5,0,0,0,0,90,Columns:0{Style:\"BackColor:AliceBlue;\";}\t1{Style:\"BackColor:AliceBlue;\";}\t2{Style:\"BackColor:AliceBlue;\";}\t3{Style:\"BackColor:AliceBlue;\";}\t4{Style:\"BackColor:AliceBlue;\";}\t";
            this.gdBase.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gdBase.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcrossOut;
            this.gdBase.Location = new System.Drawing.Point(0, 0);
            this.gdBase.Name = "gdBase";
            this.gdBase.Rows.Count = 5;
            this.gdBase.Rows.DefaultSize = 18;
            this.gdBase.Rows.Fixed = 5;
            this.gdBase.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.gdBase.ScrollOptions = C1.Win.C1FlexGrid.ScrollFlags.DelayedScroll;
            this.gdBase.Size = new System.Drawing.Size(300, 300);
            this.gdBase.StyleInfo = resources.GetString("gdBase.StyleInfo");
            this.gdBase.TabIndex = 1;
            // 
            // lblInputRequired
            // 
            this.lblInputRequired.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblInputRequired.AutoSize = true;
            this.lblInputRequired.BackColor = System.Drawing.Color.Transparent;
            this.lblInputRequired.ForeColor = System.Drawing.Color.Red;
            this.lblInputRequired.Location = new System.Drawing.Point(237, 9);
            this.lblInputRequired.Name = "lblInputRequired";
            this.lblInputRequired.Size = new System.Drawing.Size(35, 12);
            this.lblInputRequired.TabIndex = 0;
            this.lblInputRequired.Text = "label1";
            // 
            // ListNwCameraEvent
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(300, 300);
            this.Controls.Add(this.lblInputRequired);
            this.Controls.Add(this.gdBase);
            this.Name = "ListNwCameraEvent";
            this.Text = "ListNwCameraEvent";
            ((System.ComponentModel.ISupportInitialize)(this.gdBase)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
