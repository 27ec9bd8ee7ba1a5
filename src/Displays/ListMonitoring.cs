/*
 * Shows and edits monitoring settings in a grid with one row per terminal. The columns are the
 * call-time pair, then a sliding window of numbered scan-monitoring entries (five columns per
 * number), then four single setting columns and a hidden trailing column. The constructor builds
 * the grid through InitializeGrid. That sets the window, builds the columns in MakeGridColsTitle
 * and fills the terminal rows in MakeGridRowsData. ColPrev, ColNext and ColDisp move the window,
 * then rebuild the columns before the rows, because the row code looks columns up by the names the
 * column code creates. Edits, pastes and clears pass through gdBase_AfterEdit and the recolouring
 * helpers. They all depend on the window bounds m_Cols_Start_Offset..m_Cols_End_Offset, which stay
 * inside 1..m_MonitorMaxCnt.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Linq;
using System.Windows.Forms;
using SupportTool.Commons;
using SupportTool.ConfigFiles;
using SupportTool.Sql;
using Device = SupportTool.Commons.Device;

namespace SupportTool.Displays
{
    /// <summary>
    /// 「モニタリング」画面
    /// </summary>
    public partial class ListMonitoring : SupportTool.Forms.ChildDisplay
    {
        #region 定数

        // 行数（凍結列 ＋ 固定列 ＋ スクロール列）
        const int ROW_COUNT = 5;
        // 固定列
        const int ROW_FIXED = 5;
        // 凍結列
        const int ROW_FROZEN = 0;

        #endregion

        #region メンバ変数

        /// <summary>
        /// Start of the terminal range shown as rows, filled by SSCommon.GetTermDispRowsIndex.
        /// MakeGridRowsData uses it as an index into the TerminalBaseList key array, with the end
        /// index excluded.
        /// </summary>
        private int m_Rows_Start_Offset;
        /// <summary>
        /// End of the terminal range, excluded. Every index below it must exist in the
        /// TerminalBaseList key array, or the indexing in MakeGridRowsData throws.
        /// </summary>
        private int m_Rows_End_Offset;
        /// <summary>
        /// First monitoring number in the visible column window, 1-based and included.
        /// CheckColsDispButton disables the previous button exactly when this is 1.
        /// </summary>
        private int m_Cols_Start_Offset;
        /// <summary>
        /// Last monitoring number in the visible window, included. It is kept at or below
        /// m_MonitorMaxCnt, and the next button is disabled exactly when it equals that value.
        /// </summary>
        private int m_Cols_End_Offset;
        /// <summary>
        /// Upper bound for monitoring numbers. It is set to 1000 in InitializeGrid and bounds all
        /// window moves and the jump target check in ColDisp.
        /// </summary>
        private int m_MonitorMaxCnt;
        #endregion

        #region コンストラクタ

        /// <summary>
        /// The steps run in order. InitializeComponent creates gdBase. InitializeGrid then builds
        /// the header, columns and rows. InitializeContextMenu has to run before the Opening
        /// handler is attached further down, because it is what assigns gdBase.ContextMenuStrip.
        /// Any exception, including the ones InitializeGrid and InitializeContextMenu rethrow, is
        /// reported by the catch and not passed on, so the form can still open only partly built.
        /// </summary>
        public ListMonitoring(SQLiteConnection SqlConn)
        {
            try
            {
                // Logs start and end with the reflected method name, so the pair of debug lines
                // brackets the whole construction.
                SSCommon.WriteLog("Debug::ListMonitoring::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::START:");

                // コントロール初期化
                InitializeComponent();
                //グリッドを初期化
                InitializeGrid(SqlConn);
                // ContextMenu処理
                InitializeContextMenu();

                //フォントサイズ指定
                gdBase.Styles[0].Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9);

                // スクロールバーを表示する
                gdBase.ScrollBars = ScrollBars.Both;
                // スクロールオプションを設定する
                gdBase.ScrollOptions = C1.Win.C1FlexGrid.ScrollFlags.DelayedScroll;

                // イベント:編集(修正)が完了した
                gdBase.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(gdBase_AfterEdit);
                // イベント:キー押下
                gdBase.KeyDown += new KeyEventHandler(gdBase_KeyDown);
                // イベント:カレントセルが移動した
                gdBase.SelChange += new EventHandler(gdBase_SelChange);
                // イベント:キー押下処理
                gdBase.KeyDownEdit += new C1.Win.C1FlexGrid.KeyEditEventHandler(gdBase_KeyDownEdit);
                // イベント：グリッドクリック
                gdBase.MouseClick += new System.Windows.Forms.MouseEventHandler(gdBase.BaseGrid_MouseClick);
                // イベント:セルの編集内容を検証する
                gdBase.ValidateEdit += new C1.Win.C1FlexGrid.ValidateEditEventHandler(gdBase.BaseGrid_ValidateEdit);
                // イベント生成
                gdBase.ContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(gdBase.BaseGrid_ContextMenuStrip_Opening);
                // イベント：編集開始直前
                gdBase.SetupEditor += new C1.Win.C1FlexGrid.RowColEventHandler(gdBase_SetupEditor);
                // イベント:フォーム表示
                Shown += new System.EventHandler(ListMonitoring_Shown);
                // The window title joins the tree-menu caption for the DS_MAX_MONITOR_TIME node
                // with the localized system label and the system name.
                Text = MainDataList.TreeMenuNodes["DS_MAX_MONITOR_TIME"].NodeText + "] - [" + SSConstLanguage.LanguageData.SysLblSysName + MainDataList.SystemData.SystemName;
                // 未反映表示ラベル
                lblInputRequired.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9);
                // The label's back colour is set to the title-grid colour, so it blends into the
                // header area it is placed over.
                lblInputRequired.BackColor = SSConst.m_TitleGridColor;
                // The localized text has to be assigned before the position is worked out, because
                // the label is AutoSize and its Width only reflects the text once the text is set.
                lblInputRequired.Text = SSConstLanguage.LanguageData.DlgGridInputRequired;
                // Pins the label near the top-right of the grid: 18 pixels plus the label's own
                // width in from the grid's right edge, and 5 pixels below the grid's top. For
                // example, a 496-wide grid and a 35-wide label give X = 496 - 35 - 18 = 443.
                lblInputRequired.Location = new System.Drawing.Point(gdBase.Width - lblInputRequired.Width - 18, gdBase.Location.Y + 5);
                //センタリングを行う
                gdBase.SetColsTextAlign();
                SSCommon.SetControlText(this.Controls, this.Name);
                SSCommon.WriteLog("Debug::ListMonitoring::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::END  :");
            }
            catch (Exception ex)
            {
                // Errors are shown and not rethrown, so the caller still gets a form object after
                // a failed build.
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        #endregion

        #region グリッドへのデータ設定

        /// <summary>
        /// Sets up the five fixed header rows and the initial column window, then the terminal
        /// range and data rows. BeginUpdate and EndUpdate bracket the work so the grid is not
        /// repainted mid-build, and EndUpdate sits in finally so painting resumes even when a step
        /// throws. The catch reports the error and rethrows, and the constructor reports it again.
        /// </summary>
        private void InitializeGrid(SQLiteConnection SqlConn)
        {
            try
            {
                gdBase.BeginUpdate();
                // Spill merging on fixed cells lets header text run into empty neighbouring header
                // cells.
                gdBase.AllowMergingFixed = C1.Win.C1FlexGrid.AllowMergingEnum.Spill;
                // 行数（固定列 ＋ 凍結列 ＋ スクロール列)
                gdBase.Rows.Count = ROW_COUNT;
                // 固定列
                gdBase.Rows.Fixed = ROW_FIXED;
                // 凍結列
                gdBase.Rows.Frozen = ROW_FROZEN;
                // ヘッダ設定
                gdBase.MakeHeader();
                //モニタリング数
                m_MonitorMaxCnt = 1000;
                // Columns 1固定
                m_Cols_Start_Offset = 1;
                // 表示列数（Min(インターバル, モニタリング数)）
                m_Cols_End_Offset = Math.Min(m_MonitorMaxCnt, MainDataList.SupportData.iCols_interval_Monitoring);
                // モニタリング列設定
                MakeGridColsTitle();
                // 端末を表示する行数を設定する
                SSCommon.GetTermDispRowsIndex(ref m_Rows_Start_Offset, ref m_Rows_End_Offset);
                // モニタリンググリッドデータ行設定
                MakeGridRowsData(SqlConn);
            }
            catch (Exception ex)
            {
                // Reported here and then rethrown to the constructor.
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
                throw;
            }
            finally
            {
                gdBase.EndUpdate();
            }
        }
        #endregion

        #region ContextMenuStrip 初期化処理

        /// <summary>
        /// Builds the right-click menu for the grid when no cell is in edit mode. The item handlers
        /// find the entries by position, so Copy must be added first and Paste second.
        /// </summary>
        private void InitializeContextMenu()
        {
            try
            {
                // 右クリック
                ContextMenuStrip contextMenuStrip = new ContextMenuStrip();
                contextMenuStrip.Items.Add(SSConstLanguage.LanguageData.ContextCopy, SSCommon.g_ImgCopy);
                contextMenuStrip.Items.Add(SSConstLanguage.LanguageData.ContextPaste, SSCommon.g_ImgPaste);

                // Index 0 is the Copy entry because it was added first.
                contextMenuStrip.Items[0].Click += delegate(object sender, EventArgs e)
                {
                    //  ”コピー”が選ばれたら
                    gdBase.CellRangeCopy();
                };
                // Paste writes the clipboard over the selection, then replays the edit handling on
                // every pasted cell so the dependent cell colours follow the new values. Last,
                // ChangeColorEdit marks the changed cells.
                contextMenuStrip.Items[1].Click += delegate(object sender, EventArgs e)
                {
                    //  ”貼り付け”が選ばれたら
                    gdBase.CellRangePaste();
                    // Row/Col is the anchor cell and RowSel/ColSel is the far corner. When the
                    // selection was dragged up or left, the anchor is the larger index.
                    int intTop = gdBase.Row;
                    int intLeft = gdBase.Col;
                    int intBtm = gdBase.RowSel;
                    int intRight = gdBase.ColSel;

                    // Swaps the bounds so the loops below always run from the smaller index to the
                    // larger. For example, Row 9 and RowSel 6 become 6..9.
                    if (intTop > intBtm)
                    {
                        int iRet = intTop;
                        intTop = intBtm;
                        intBtm = iRet;
                    }

                    if (intLeft > intRight)
                    {
                        int iRet = intLeft;
                        intLeft = intRight;
                        intRight = iRet;
                    }

                    for (int intRow = intTop; intRow <= intBtm; intRow++)
                    {
                        for (int intCol = intLeft; intCol <= intRight; intCol++)
                        {
                            // Calls the AfterEdit handler directly for each cell. That handler
                            // ignores header columns 0–4 and greyed cells, so those can safely
                            // stay inside the range.
                            gdBase_AfterEdit(gdBase, new C1.Win.C1FlexGrid.RowColEventArgs(intRow, intCol));
                        }
                    }

                    // Runs after every AfterEdit call, so it reads the type values the pasted
                    // cells now hold.
                    ChangeColorEdit(intTop, intBtm, intLeft, intRight);
                };

                //セルにContextMenuStrip を割り当て
                gdBase.ContextMenuStrip = contextMenuStrip;
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
                throw;
            }
        }
        #endregion

        #region リンク処理

        /// <summary>
        /// Scrolls the grid horizontally to a named column. An empty name does nothing. The four
        /// single setting columns are shown by making them the leftmost visible column. For the
        /// scan-monitoring link, the first column of the current window is used, named with the
        /// window start, for example "DS_SCAN_MONITORING_TYPE_21" when the window begins at 21. If
        /// that column is absent, the grid goes to the call-time select column. Any other name
        /// leaves the grid unchanged.
        /// </summary>
        public void LinkMove(SQLiteConnection SqlConn, string strColName)
        {
            Parent frm = (SupportTool.Displays.Parent)this.ParentForm;

            try
            {
                if (string.IsNullOrEmpty(strColName))
                {
                    return;
                }

                // There is no default branch, so names outside the listed cases fall through
                // without moving the grid.
                switch (strColName)
                {
                    // 呼出時間
                    case "DS_MAX_MONITOR_TIME_SELECT":
                    // 拒否設定
                    case "DS_MONITORING_REFUSE_SET":
                    // 着信音色種別
                    case "DS_MONITORING_NOTICE_TONE_KIND_NO":
                    // 受話LED点灯
                    case "DS_MONITORING_RECEIVE_LED":
                        // Cols[name] is the grid's lookup by column name, so the name must match
                        // one MakeGridColsTitle created.
                        gdBase.LeftCol = gdBase.Cols[strColName].Index;
                        return;

                    // モニタリングスキャン設定、IF
                    case "DS_SCAN_MONITORING_TYPE":
                        // 先頭列を位置を取得する
                        string strColsBaseName = strColName + "_" + SSCommon.TryParseString(m_Cols_Start_Offset);
                        // Checked first because the indexer is used right after to read the
                        // column's position.
                        if (gdBase.Cols.Contains(strColsBaseName))
                        {
                            gdBase.LeftCol = gdBase.Cols[strColsBaseName].Index;
                        }
                        else
                        {
                            gdBase.LeftCol = gdBase.Cols["DS_MAX_MONITOR_TIME_SELECT"].Index;
                        }
                        break;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        #endregion

        #region 矢印ボタン移動処理

        /// <summary>
        /// Moves the column window back by one interval and rebuilds the grid. Nothing changes
        /// unless the parent's PrepareChgDsp returns true. The new start is the old start minus the
        /// interval, and the end is the new start plus the interval minus one. For example, with an
        /// interval of 20, 41..60 becomes 21..40. If the start is not past the interval, for
        /// example 15 after a jump, the window resets to 1..min(1000, interval).
        /// </summary>
        public void ColPrev(SQLiteConnection SqlConn)
        {
            Parent frm = (Parent)this.ParentForm;

            try
            {
                gdBase.BeginUpdate();

                // 他のタブを表示時に、変更チェック
                if (frm.PrepareChgDsp(SqlConn))
                {
                    // 処理中メッセージ
                    frm.CreateDispChangeMessage();

                    // The interval is read again on every call, so a changed setting applies from
                    // the next move.
                    int intStartOffset = MainDataList.SupportData.iCols_interval_Monitoring;

                    if (m_Cols_Start_Offset > intStartOffset)
                    {
                        // The end is recomputed from the new start rather than from the old end. A
                        // window clipped short at the top end therefore comes back at full width:
                        // with an interval of 30, 991..1000 becomes 961..990.
                        m_Cols_Start_Offset = m_Cols_Start_Offset - intStartOffset;
                        m_Cols_End_Offset = m_Cols_Start_Offset + intStartOffset - 1;
                    }
                    else
                    {
                        // オフセット値初期化
                        m_Cols_Start_Offset = 1;
                        // Same starting window that InitializeGrid sets up.
                        m_Cols_End_Offset = Math.Min(m_MonitorMaxCnt, intStartOffset);
                    }

                    // The buttons are updated before the rebuild because they depend only on the
                    // new offsets.
                    CheckColsDispButton();
                    // モニタリング列設定
                    MakeGridColsTitle();
                    // モニタリンググリッドデータ行設定
                    MakeGridRowsData(SqlConn);
                    // センタリングを行う
                    gdBase.SetColsTextAlign();
                }
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                // Runs on every path, including when PrepareChgDsp returned false and no
                // processing message was created.
                frm.EndDispChangeMessage();
                gdBase.EndUpdate();
            }
        }

        /// <summary>
        /// Moves the column window forward by one interval. At the top end it only warns. If a full
        /// step would pass m_MonitorMaxCnt, the window is clipped to run from just after the old
        /// end up to the maximum. With an interval of 20, 961..980 becomes 981..1000. With an
        /// interval of 30, 961..990 becomes 991..1000, a window of only 10 numbers.
        /// </summary>
        public void ColNext(SQLiteConnection SqlConn)
        {
            Parent frm = (Parent)this.ParentForm;

            try
            {
                gdBase.BeginUpdate();
                // 他のタブを表示時に、変更チェック
                if (frm.PrepareChgDsp(SqlConn))
                {
                    // 処理中メッセージ
                    frm.CreateDispChangeMessage();
                    // Step width, read fresh from the support settings each time.
                    int intStartOffset = MainDataList.SupportData.iCols_interval_Monitoring;

                    // Already showing the last number. The message is closed before the warning so
                    // the two do not overlap. The finally block still runs after the return.
                    if (m_Cols_End_Offset >= m_MonitorMaxCnt)
                    {
                        //最終を表示している場合は何もしない
                        frm.EndDispChangeMessage();
                        SSCommon.MessageWarning(MessageCommon.MsgComWarColsNotfound);
                        return;
                    }
                    // Example: interval 30 and end 990 give 1020 > 1000, so the next window is
                    // 991..1000 and not 1021..1020.
                    if ((intStartOffset + m_Cols_End_Offset) > m_MonitorMaxCnt)
                    {
                        // 先頭列を格納する
                        m_Cols_Start_Offset = (m_Cols_End_Offset + 1);
                        // 終了列を格納する
                        m_Cols_End_Offset = m_MonitorMaxCnt;
                    }
                    else
                    {
                        // 先頭列を格納する
                        m_Cols_Start_Offset = m_Cols_Start_Offset + intStartOffset;
                        // 終了列を格納する
                        m_Cols_End_Offset = m_Cols_End_Offset + intStartOffset;
                    }

                    // Updates the buttons for the new offsets, so reaching 1000 disables the next
                    // button.
                    CheckColsDispButton();
                    // モニタリング列設定
                    MakeGridColsTitle();
                    // モニタリンググリッドデータ行設定
                    MakeGridRowsData(SqlConn);
                    // センタリングを行う
                    gdBase.SetColsTextAlign();
                }
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                frm.EndDispChangeMessage();
                gdBase.EndUpdate();
            }
        }

        #endregion

        #region モニタリング番号ジャンプ処理

        /// <summary>
        /// Jumps to a monitoring number given as text. Numbers outside 1..m_MonitorMaxCnt give a
        /// warning. A number already inside the window just scrolls to its type column. Otherwise
        /// the window is rebuilt to start at that number, or is shifted so it ends at the maximum.
        /// With an interval of 20, target 980 gives 980..999 and target 990 gives 981..1000. Unlike
        /// ColPrev and ColNext, errors here are reported and not rethrown.
        /// </summary>
        public void ColDisp(SQLiteConnection SqlConn, string strNo)
        {
            Parent frm = (Parent)this.ParentForm;

            try
            {
                gdBase.BeginUpdate();
                // The text is converted with the shared TryParseInt32 helper, and the result goes
                // through the range check below.
                int iTargetNo = SSCommon.TryParseInt32(strNo);

                if (iTargetNo < 1 || m_MonitorMaxCnt < iTargetNo)
                {
                    SSCommon.MessageWarning(MessageCommon.MsgComWarColsNotfound);
                    return;
                }

                // Inside the current window the columns already exist, so no rebuild or change
                // check is needed.
                if ((m_Cols_Start_Offset <= iTargetNo) && (iTargetNo <= m_Cols_End_Offset))
                {
                    // 移動先を選択状態にする
                    gdBase.LeftCol = gdBase.Cols["DS_SCAN_MONITORING_TYPE_" + iTargetNo.ToString()].Index;
                }
                else
                {
                    // 他のタブを表示時に、変更チェック
                    if (frm.PrepareChgDsp(SqlConn))
                    {
                        // 処理中メッセージ
                        frm.CreateDispChangeMessage();
                        // Width of the new window, taken from the same interval setting as ColPrev
                        // and ColNext.
                        int iSpan = MainDataList.SupportData.iCols_interval_Monitoring;

                        // 現在不要列数処理
                        if ((iTargetNo + iSpan) > m_MonitorMaxCnt)
                        {
                            // 先頭列を格納する
                            m_Cols_Start_Offset = (m_MonitorMaxCnt - iSpan + 1);
                            // 終了列を格納する
                            m_Cols_End_Offset = m_MonitorMaxCnt;
                        }
                        else
                        {
                            // 先頭列を格納する
                            m_Cols_Start_Offset = iTargetNo;
                            // 終了列を格納する
                            m_Cols_End_Offset = iTargetNo + iSpan - 1;
                        }

                        // The rebuild runs before the scroll below, because the target column only
                        // exists after MakeGridColsTitle has recreated the window.
                        CheckColsDispButton();
                        // モニタリング列設定
                        MakeGridColsTitle();
                        // モニタリンググリッドデータ行設定
                        MakeGridRowsData(SqlConn);
                        // センタリングを行う
                        gdBase.SetColsTextAlign();

                        // 移動先を選択状態にする
                        gdBase.LeftCol = gdBase.Cols["DS_SCAN_MONITORING_TYPE_" + iTargetNo.ToString()].Index;
                    }
                }
            }
            catch (Exception ex)
            {
                // Shown to the user and not rethrown.
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
            finally
            {
                // Runs for the in-window and warning paths too, even though those never created a
                // processing message.
                frm.EndDispChangeMessage();
                gdBase.EndUpdate();
            }
        }

        #endregion

        #region 制御ボタン状態チェック

        /// <summary>
        /// Sets the parent panel's previous/next column buttons from the window edges. Previous is
        /// off only when the window starts at 1, and next is off only when it ends at
        /// m_MonitorMaxCnt. Because this dereferences the parent form, it works only once the form
        /// sits inside a Parent window. Errors are reported and rethrown.
        /// </summary>
        public void CheckColsDispButton()
        {
            try
            {
                // The cast assumes the hosting form is the Parent display that owns the link panel
                // and its buttons.
                Parent frm = (Parent)this.ParentForm;
                int intStartOffset = MainDataList.SupportData.iCols_interval_Monitoring;

                if (m_Cols_Start_Offset == 1)
                {
                    // ←配置不可
                    frm.m_SelLinkPanel.m_BasePanel.btnButtonColsPrev.Enabled = false;
                }
                else
                {
                    frm.m_SelLinkPanel.m_BasePanel.btnButtonColsPrev.Enabled = true;
                }

                if (m_Cols_End_Offset == m_MonitorMaxCnt)
                {
                    // →配置不可
                    frm.m_SelLinkPanel.m_BasePanel.btnButtonColsNext.Enabled = false;
                }
                else
                {
                    frm.m_SelLinkPanel.m_BasePanel.btnButtonColsNext.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
                throw;
            }
        }
        #endregion

        #region モニタリング画面-設定項目設定

        /// <summary>
        /// モニタリング画面列データ作成
        /// </summary>
        private void MakeGridColsTitle()
        {
            try
            {
                // Resets the column set before any columns are added, so repeated calls do not
                // pile up columns.
                gdBase.Cols.Count = gdBase.Cols.Fixed + gdBase.Cols.Frozen;

                // 呼出時間
                gdBase.MakeListHeaderCode5("DS_MAX_MONITOR_TIME_SELECT");
                // Text column that goes with the call-time dropdown. MakeGridRowsData and
                // gdBase_AfterEdit grey it or colour it to match the dropdown value.
                gdBase.MakeListHeaderCode5("DS_MAX_MONITOR_TIME");
                // Digit width used to zero-pad every monitoring number in row 3, worked out from
                // the fixed maximum so all numbers get the same width.
                int iDigits = SSCommon.GetMaximumNumberOfDisplayDigits(1000);
                string strColName = String.Empty;

                // With a window of 1..20 this adds 100 columns, five per number.
                for (int i = m_Cols_Start_Offset; i <= m_Cols_End_Offset; i++)
                {
                    // モニター設定種別
                    gdBase.MakeListHeaderCode4("DS_SCAN_MONITORING_TYPE", SSCommon.TryParseString(i));
                    strColName = "DS_SCAN_MONITORING_TYPE_" + SSCommon.TryParseString(i);
                    // The helper registers the column under the base name with the number appended
                    // directly. It is renamed here to base + "_" + number, which is the form every
                    // other method looks up.
                    gdBase.Cols["DS_SCAN_MONITORING_TYPE" + SSCommon.TryParseString(i)].Name = strColName;
                    // Header row 3 carries the zero-padded monitoring number, which identifies
                    // each block of five columns.
                    gdBase.SetData(3, strColName, SSCommon.ZeroFillFormat(i, iDigits));

                    // モニター設定番号(ブロック№/ブロック名称)
                    gdBase.MakeListHeaderCode4("DS_SCAN_MONITORING_TNO", SSCommon.TryParseString(i));
                    strColName = "DS_SCAN_MONITORING_TNO_" + SSCommon.TryParseString(i);
                    gdBase.Cols["DS_SCAN_MONITORING_TNO" + SSCommon.TryParseString(i)].Name = strColName;
                    gdBase.SetData(3, strColName, SSCommon.ZeroFillFormat(i, iDigits));

                    // モニター設定番号(ブロック№/ブロック名称)選択ボタン
                    gdBase.MakeListHeaderCode4("DS_SCAN_MONITORING_SELECT", SSCommon.TryParseString(i));
                    strColName = "DS_SCAN_MONITORING_SELECT_" + SSCommon.TryParseString(i);
                    // Button columns are renamed the same way and then locked, because their cells
                    // only hold a selection-button image.
                    gdBase.Cols["DS_SCAN_MONITORING_SELECT" + SSCommon.TryParseString(i)].Name = strColName;
                    gdBase.SetData(3, strColName, SSCommon.ZeroFillFormat(i, iDigits));
                    gdBase.Cols[strColName].AllowEditing = false;

                    // 画面/ドアホン番号
                    gdBase.MakeListHeaderCode4("DS_SCAN_MONITORING_CAMERA", SSCommon.TryParseString(i));
                    strColName = "DS_SCAN_MONITORING_CAMERA_" + SSCommon.TryParseString(i);
                    gdBase.Cols["DS_SCAN_MONITORING_CAMERA" + SSCommon.TryParseString(i)].Name = strColName;
                    gdBase.SetData(3, strColName, SSCommon.ZeroFillFormat(i, iDigits));

                    // 画面番号選択ボタン
                    gdBase.MakeListHeaderCode4("DS_SCAN_MONITORING_CAMERA_LIST", SSCommon.TryParseString(i));
                    strColName = "DS_SCAN_MONITORING_CAMERA_LIST_" + SSCommon.TryParseString(i);
                    gdBase.Cols["DS_SCAN_MONITORING_CAMERA_LIST" + SSCommon.TryParseString(i)].Name = strColName;
                    gdBase.SetData(3, strColName, SSCommon.ZeroFillFormat(i, iDigits));
                    gdBase.Cols[strColName].AllowEditing = false;

                    // ドロップダウンリスト
                    // モニタリング種別
                    gdBase.SetCellDataMap(ComboBoxItems.ScanMonitoringType, "DS_SCAN_MONITORING_TYPE_" + SSCommon.TryParseString(i));
                }

                // モニタリング設定切替間隔（秒)
                gdBase.MakeListHeaderCode5("DS_SCAN_MONITORING_CHG_SINK");
                // 拒否設定
                gdBase.MakeListHeaderCode5("DS_MONITORING_REFUSE_SET");
                // 着信音色種別
                gdBase.MakeListHeaderCode5("DS_MONITORING_NOTICE_TONE_KIND_NO");
                // 受話LED点灯
                gdBase.MakeListHeaderCode5("DS_MONITORING_RECEIVE_LED");

                //ドロップダウンリスト
                // モニタリング設定切替間隔(秒)
                gdBase.SetCellDataMap(ComboBoxItems.MonitoringChangeInterval, "DS_SCAN_MONITORING_CHG_SINK");
                // 拒否設定
                gdBase.SetCellDataMap(ComboBoxItems.MonitoringRefUseSet, "DS_MONITORING_REFUSE_SET");
                // 受話LED点灯
                gdBase.SetCellDataMap(ComboBoxItems.MonitoringLEDDisplay, "DS_MONITORING_RECEIVE_LED");

                // 結合設定
                for (int i = 0; i < gdBase.Rows.Count; i++)
                {
                    // Every row, header rows included, is allowed to merge. With the grid's Custom
                    // merge mode, repeated header captions can combine across the five columns of
                    // each number.
                    gdBase.Rows[i].AllowMerging = true;
                }

                // Row 3 holds the padded numbers, aligned left and centred vertically.
                gdBase.Rows[3].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;
                // A hidden column named EDIT_ROW is always added last, after all visible setting
                // columns.
                gdBase.Cols.Add();
                gdBase.Cols[gdBase.Cols.Count - 1].Name = "EDIT_ROW";
                gdBase.Cols[gdBase.Cols.Count - 1].Visible = false;

            }
            catch (Exception ex)
            {
                // Errors are reported and not rethrown, so a failed build can leave only part of
                // the column set.
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// モニタリンググリッドデータ行設定
        /// </summary>
        /// <param name="SqlConn"></param>
        private void MakeGridRowsData(SQLiteConnection SqlConn)
        {
            try
            {
                gdBase.Rows.Count = ROW_COUNT;
                TerminalDataList TermDataList = null;
                TerminalBaseDataList TermBaseDataList = null;

                string strDevice = string.Empty;
                List<string> strTempData = null;
                bool bRelFlag = false;
                string strCheckView = string.Empty;

                List<string> listTempData = null;

                // Data rows start right after the header rows, at index 5.
                int intRow = gdBase.Rows.Count;

                // The row offsets index this key array, so which terminal a row shows depends on
                // the order of the dictionary's keys.
                string[] TermBaseKeys = MainDataList.TerminalBaseList.Keys.ToArray();

                // 行設定
                // 端末を表示する行数列分のループを行う
                for (int Rows_Offset = m_Rows_Start_Offset; Rows_Offset < m_Rows_End_Offset; Rows_Offset++)
                {
                    // 各端末設定読込
                    TermBaseDataList = MainDataList.TerminalBaseList[TermBaseKeys[Rows_Offset]];

                    // 機種名を取得
                    strDevice = MainDataList.DeviceTypes[TermBaseDataList.TerminalData["BI_DEVICE_TYPE"]].KeyName;

                    // IXW-MA・IXドアホンの場合、処理を行わない
                    if ("IXW-MA" == strDevice || Device.IsIXDoorphone(strDevice))
                    {
                        // Skipped before Rows.Add, so intRow stays on the next free row.
                        continue;
                    }

                    // 端末設定データを初期化
                    SSCommon.SettingDataInit(ref TermDataList);
                    // 対象端末に対する個別情報をDBから取得する
                    //呼出時間のみ取得する（一部端末で他のデータが未登録の為）
                    SSCommon.IsDBDataMinimumRead(SqlConn, TermBaseKeys[Rows_Offset], ref TermDataList, "DS_MAX_MONITOR_TIME", false);

                    // 解除板情報チェックを行う
                    // 戻り値 ： 解除板種別なし，解除板単体，IX端末，GW端末
                    strCheckView = SSCommon.ChkReleaseType(TermBaseDataList);

                    // 行を追加する
                    gdBase.Rows.Add();
                    // Writes the header columns for the new row. That includes BI_NODE_NO, which
                    // gdBase_AfterEdit and gdBase_SelChange later read to find the terminal.
                    gdBase.MakeHeaderData(intRow, TermBaseDataList, SSCommon.TryParseInt32(TermBaseDataList.TerminalData["CONS_NUMBER"]));
                    // ＫＭＵ＝-1の場合もあるので判定
                    if (false == TermDataList.AllSettingList.Contains("DS_MAX_MONITOR_TIME")
                        && false == TermDataList.AllSettingList.Contains("DS_MAX_MONITOR_TIME_VER3"))
                    {
                        // When the terminal has neither call-time key, both call-time cells are
                        // greyed, and AfterEdit will ignore any edit to them.
                        gdBase.GetCellRange(intRow, gdBase.Cols["DS_MAX_MONITOR_TIME_SELECT"].Index).StyleNew.BackColor = SSConst.m_ColorUnEditable;
                        gdBase.GetCellRange(intRow, gdBase.Cols["DS_MAX_MONITOR_TIME"].Index).StyleNew.BackColor = SSConst.m_ColorUnEditable;
                    }
                    else if ("IX" == strCheckView)
                    {
                        // For an "IX" terminal the dropdown is locked at the CallMonitoringTime
                        // entry with key "0", and only the text from DS_MAX_MONITOR_TIME is shown.
                        gdBase.GetCellRange(intRow, gdBase.Cols["DS_MAX_MONITOR_TIME_SELECT"].Index).StyleNew.BackColor = SSConst.m_ColorUnEditable;
                        gdBase.SetData(intRow, "DS_MAX_MONITOR_TIME_SELECT", ComboBoxItems.CallMonitoringTime["0"]);
                        // DS_MAX_MONITOR_TIME のテキスト値を取得して、呼出時間ボックスへセットする
                        gdBase.SetData(intRow, "DS_MAX_MONITOR_TIME", SSCommon.TDataListRead(TermDataList, "DS_MAX_MONITOR_TIME"));
                    }
                    else
                    {
                        // ドロップダウンリスト
                        // 呼出時間
                        gdBase.SetCellDataMap(ComboBoxItems.CallMonitoringTime, intRow, "DS_MAX_MONITOR_TIME_SELECT");
                        // For other terminals the dropdown is loaded from stored data, and the
                        // text comes from the VER3 key.
                        gdBase.SetTermData(intRow, "DS_MAX_MONITOR_TIME_SELECT", TermDataList, strCheckView);
                        //テキスト値取得
                        gdBase.SetData(intRow, "DS_MAX_MONITOR_TIME", SSCommon.TDataListRead(TermDataList, "DS_MAX_MONITOR_TIME_VER3"));

                        // A dropdown value of "-1" greys and clears the text cell.
                        // gdBase_AfterEdit does the same when a user picks "-1".
                        if (SSCommon.TryParseString(gdBase.GetData(intRow, gdBase.Cols["DS_MAX_MONITOR_TIME_SELECT"].Index)) == "-1")
                        {   // DS_MAX_MONITOR_TIMEが取得幅外の場合、無効セルにする
                            gdBase.GetCellRange(intRow, gdBase.Cols["DS_MAX_MONITOR_TIME"].Index).StyleNew.BackColor = SSConst.m_ColorUnEditable;
                            gdBase.SetData(intRow, "DS_MAX_MONITOR_TIME", string.Empty);
                        }
                    }

                    // Terminals that carry no scan-monitoring setting get every window column
                    // greyed in the else branch below.
                    if (true == TermDataList.AllSettingList.Contains("DS_SCAN_MONITORING"))
                    {   // モニター設定種別
                        for (int colsOffset = m_Cols_Start_Offset; colsOffset <= m_Cols_End_Offset; colsOffset++)
                        {
                            // Only numbers that have an entry in the stored list are filled. For
                            // example, with 3 entries and a window of 1..20, numbers 1–3 get
                            // values, and 4–20 stay blank but editable and still get button
                            // images.
                            if (TermDataList.ScanMonitoring.Count >= colsOffset)
                            {
                                // 表示データ分割処理
                                strTempData = SSCommon.SubStringData(SSCommon.GetArrayItem(TermDataList.ScanMonitoring, colsOffset - 1));

                                // モニター設定種別
                                gdBase.SetData(intRow, "DS_SCAN_MONITORING_TYPE_" + colsOffset.ToString(), SSCommon.GetArrayItem(strTempData, 0));

                                // 分類が"1; ブロック""
                                // ブロック番号表示
                                if ("1" == SSCommon.GetArrayItem(strTempData, 0))
                                {
                                    // モニター設定番号
                                    gdBase.SetData(intRow, "DS_SCAN_MONITORING_TNO_" + colsOffset.ToString(), SSCommon.GetArrayItem(strTempData, 1));

                                    // 画面/ドアホン番号の背景を淡灰白色にする
                                    gdBase.GetCellRange(intRow, gdBase.Cols["DS_SCAN_MONITORING_CAMERA_" + colsOffset.ToString()].Index).StyleNew.BackColor = SSConst.m_ColorUnEditable;
                                    // 画面/ドアホン番号選択ボタンの背景を淡灰白色にする
                                    gdBase.GetCellRange(intRow, gdBase.Cols["DS_SCAN_MONITORING_CAMERA_LIST_" + colsOffset.ToString()].Index).StyleNew.BackColor = SSConst.m_ColorUnEditable;
                                }
                                // 分類が"2; INDEXケーブル"
                                // 画面/ドアホン番号表示
                                else if ("2" == SSCommon.GetArrayItem(strTempData, 0))
                                {
                                    // モニター設定番号
                                    gdBase.SetData(intRow, "DS_SCAN_MONITORING_CAMERA_" + colsOffset.ToString(), SSCommon.GetArrayItem(strTempData, 1));

                                    // モニター設定番号の背景を淡灰白色にする
                                    gdBase.GetCellRange(intRow, gdBase.Cols["DS_SCAN_MONITORING_TNO_" + colsOffset.ToString()].Index).StyleNew.BackColor = SSConst.m_ColorUnEditable;
                                    // モニター設定番号選択ボタンの背景を淡灰白色にする
                                    gdBase.GetCellRange(intRow, gdBase.Cols["DS_SCAN_MONITORING_SELECT_" + colsOffset.ToString()].Index).StyleNew.BackColor = SSConst.m_ColorUnEditable;
                                }
                            }
                            // モニタリング設定番号選択ボタン
                            gdBase.Cols["DS_SCAN_MONITORING_SELECT_" + colsOffset.ToString()].StyleNew.ImageAlign = C1.Win.C1FlexGrid.ImageAlignEnum.CenterCenter;
                            // Button images are set for every number in the window, whatever the
                            // type value, and even when the cell is greyed.
                            gdBase.SetCellImage(intRow, gdBase.Cols["DS_SCAN_MONITORING_SELECT_" + colsOffset.ToString()].Index, SSCommon.g_ImgTermSelectButton);

                            // 画面／ドアホン番号選択ボタン
                            gdBase.Cols["DS_SCAN_MONITORING_CAMERA_LIST_" + colsOffset.ToString()].StyleNew.ImageAlign = C1.Win.C1FlexGrid.ImageAlignEnum.CenterCenter;
                            gdBase.SetCellImage(intRow, gdBase.Cols["DS_SCAN_MONITORING_CAMERA_LIST_" + colsOffset.ToString()].Index, SSCommon.g_ImgCamSelectButton);
                        }


                        // モニタリング設定切替間隔
                        gdBase.SetTermData(intRow, "DS_SCAN_MONITORING_CHG_SINK", TermDataList, strCheckView);
                    }
                    else
                    {
                        // モニター設定種別(すべて項目載せないので無効)
                        for (int colsOffset = m_Cols_Start_Offset; colsOffset <= m_Cols_End_Offset; colsOffset++)
                        {
                            // Greys all five columns of each number. This also keeps AfterEdit
                            // from running CheckMonitoringType on this row, because the type cell
                            // is uneditable.
                            gdBase.GetCellRange(intRow, gdBase.Cols["DS_SCAN_MONITORING_TYPE_" + colsOffset.ToString()].Index).StyleNew.BackColor = SSConst.m_ColorUnEditable;
                            // モニター設定番号
                            gdBase.GetCellRange(intRow, gdBase.Cols["DS_SCAN_MONITORING_TNO_" + colsOffset.ToString()].Index).StyleNew.BackColor = SSConst.m_ColorUnEditable;
                            // モニター設定番号選択ボタン
                            gdBase.GetCellRange(intRow, gdBase.Cols["DS_SCAN_MONITORING_SELECT_" + colsOffset.ToString()].Index).StyleNew.BackColor = SSConst.m_ColorUnEditable;
                            // 画面/ドアホン番号
                            gdBase.GetCellRange(intRow, gdBase.Cols["DS_SCAN_MONITORING_CAMERA_" + colsOffset.ToString()].Index).StyleNew.BackColor = SSConst.m_ColorUnEditable;
                            // 画面番号選択ボタン
                            gdBase.GetCellRange(intRow, gdBase.Cols["DS_SCAN_MONITORING_CAMERA_LIST_" + colsOffset.ToString()].Index).StyleNew.BackColor = SSConst.m_ColorUnEditable;
                        }

                        // モニタリング設定切替間隔
                        gdBase.GetCellRange(intRow, gdBase.Cols["DS_SCAN_MONITORING_CHG_SINK"].Index).StyleNew.BackColor = SSConst.m_ColorUnEditable;
                    }

                    // 拒否設定
                    gdBase.SetTermData(intRow, "DS_MONITORING_REFUSE_SET", TermDataList, strCheckView);
                    // 着信音色種別
                    // IX端末かどうかを判断して、つかう着信色選択リストを変更する
                    if ("IX" == strCheckView)
                    {
                        // An "IX" terminal uses the default sound list. Any other terminal uses a
                        // list built for its device name.
                        listTempData = SSCommon.CreateDefaultSoundsList();
                    }
                    else
                    {
                        listTempData = SSCommon.CreateDefaultSoundsListVer3(strDevice);
                    }
                    // The user's own sounds are merged into the base list to make the per-cell
                    // dropdown, which goes on this row only.
                    gdBase.SetCellCmbData(SSCommon.CreateSoundsList(TermDataList.UserSounds, listTempData), intRow, gdBase.Cols["DS_MONITORING_NOTICE_TONE_KIND_NO"].Index);

                    // グリッド編集に反映
                    gdBase.SetTermData(intRow, "DS_MONITORING_NOTICE_TONE_KIND_NO", TermDataList, strCheckView);
                    // This list has no custom column, so the custom sound number is read from its own
                    // key rather than from the column to the right.
                    gdBase.SetData(intRow, "DS_MONITORING_NOTICE_TONE_KIND_NO", SSCommon.GetComboData(TermDataList, "DS_MONITORING_NOTICE_TONE_KIND_NO", "DS_MONITORING_NOTICE_TONE_KIND_CUSTOM", strCheckView, strDevice));
                    // 受話LED点灯
                    gdBase.SetTermData(intRow, "DS_MONITORING_RECEIVE_LED", TermDataList, strCheckView);

                    // Fixed data-row height of 25, taller than the default 18 set in the designer.
                    gdBase.Rows[intRow].Height = 25;
                    // The flag is only set by a row that is visible once filled. So the "not
                    // found" message below also appears when rows were added but all of them are
                    // hidden.
                    if (gdBase.Rows[intRow].Visible)
                    {
                        bRelFlag = true;
                    }
                    // データ行をインクリメント
                    intRow++;
                }

                // The message is held back while SSCommon.g_Opening is true.
                if (!bRelFlag && !SSCommon.g_Opening)
                {
                    SSCommon.MessageComplete(MessageCommon.MsgComWarTerminalNotFound);
                }
            }
            catch (Exception ex)
            {
                // Reported and not rethrown. Rows added before the error stay in the grid.
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// モニタリンググリッド列更新
        /// </summary>
        public void RefreshTerminalRowsDisp(SQLiteConnection SqlConn)
        {
            try
            {
                // Drops every data row and keeps the five header rows, before refilling.
                gdBase.Rows.Count = ROW_COUNT;
                // 端末を表示する行数を設定する
                SSCommon.GetTermDispRowsIndex(ref m_Rows_Start_Offset, ref m_Rows_End_Offset);
                // モニタリンググリッドデータ行設定
                MakeGridRowsData(SqlConn);
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        #endregion

        #region モニタリング画面-全般 処理

        /// <summary>
        /// モニタリング種別チェック処理
        /// </summary>
        /// <param name="intRow"></param>
        /// <param name="intCol"></param>
        private void CheckMonitoringType(int intRow, int intCol)
        {
            try
            {
                string strData = string.Empty;
                C1.Win.C1FlexGrid.CellRange rg;

                    // Column lookups by name throw if the window has changed since the columns
                    // were built, so this expects the current offsets to match the columns.
                    for (int iCount = m_Cols_Start_Offset; iCount <= m_Cols_End_Offset; iCount++)
                    {
                        // モニタリング設定種別
                        if (intCol == gdBase.Cols["DS_SCAN_MONITORING_TYPE_" + iCount.ToString()].Index)
                        {
                            strData = SSCommon.TryParseString(gdBase.GetData(intRow, intCol));
                            // An empty type is handled the same as the explicit "0" value.
                            if (string.IsNullOrEmpty(strData)) { strData = "0"; }
                            switch (strData)
                            {
                                case "0":
                                    // Null
                                    // モニター設定番号
                                    rg = gdBase.GetCellRange(intRow, gdBase.Cols["DS_SCAN_MONITORING_TNO_" + iCount.ToString()].Index);
                                    rg.StyleNew.BackColor = SSConst.m_ColorEditable;
                                    // モニター設定番号選択ボタン
                                    rg = gdBase.GetCellRange(intRow, gdBase.Cols["DS_SCAN_MONITORING_SELECT_" + iCount.ToString()].Index);
                                    rg.StyleNew.BackColor = SSConst.m_ColorEditable;
                                    // 画面/ドアホン番号
                                    rg = gdBase.GetCellRange(intRow, gdBase.Cols["DS_SCAN_MONITORING_CAMERA_" + iCount.ToString()].Index);
                                    rg.StyleNew.BackColor = SSConst.m_ColorEditable;
                                    // 画面番号選択ボタン
                                    rg = gdBase.GetCellRange(intRow, gdBase.Cols["DS_SCAN_MONITORING_CAMERA_LIST_" + iCount.ToString()].Index);
                                    rg.StyleNew.BackColor = SSConst.m_ColorEditable;
                                    break;
                                case "1":
                                    // モニター設定番号
                                    rg = gdBase.GetCellRange(intRow, gdBase.Cols["DS_SCAN_MONITORING_TNO_" + iCount.ToString()].Index);
                                    rg.StyleNew.BackColor = SSConst.m_ColorEditable;
                                    // モニター設定番号選択ボタン
                                    rg = gdBase.GetCellRange(intRow, gdBase.Cols["DS_SCAN_MONITORING_SELECT_" + iCount.ToString()].Index);
                                    rg.StyleNew.BackColor = SSConst.m_ColorEditable;
                                    // 画面/ドアホン番号
                                    rg = gdBase.GetCellRange(intRow, gdBase.Cols["DS_SCAN_MONITORING_CAMERA_" + iCount.ToString()].Index);
                                    rg.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                                    // 画面番号選択ボタン
                                    rg = gdBase.GetCellRange(intRow, gdBase.Cols["DS_SCAN_MONITORING_CAMERA_LIST_" + iCount.ToString()].Index);
                                    rg.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                                    break;
                                case "2":
                                    // モニター設定番号
                                    rg = gdBase.GetCellRange(intRow, gdBase.Cols["DS_SCAN_MONITORING_TNO_" + iCount.ToString()].Index);
                                    rg.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                                    // モニター設定番号選択ボタン
                                    rg = gdBase.GetCellRange(intRow, gdBase.Cols["DS_SCAN_MONITORING_SELECT_" + iCount.ToString()].Index);
                                    rg.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                                    // 画面/ドアホン番号
                                    rg = gdBase.GetCellRange(intRow, gdBase.Cols["DS_SCAN_MONITORING_CAMERA_" + iCount.ToString()].Index);
                                    rg.StyleNew.BackColor = SSConst.m_ColorEditable;
                                    // 画面番号選択ボタン
                                    rg = gdBase.GetCellRange(intRow, gdBase.Cols["DS_SCAN_MONITORING_CAMERA_LIST_" + iCount.ToString()].Index);
                                    rg.StyleNew.BackColor = SSConst.m_ColorEditable;
                                    break;
                            }

                            // Each column belongs to only one monitoring number, so the scan stops
                            // at the first match.
                            return;
                        }
                    }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
        }
        #endregion

        #region 背景色変更処理

        /// <summary>
        /// 背景色変更処理
        /// </summary>
        /// <param name="topRow"></param>
        /// <param name="btmRow"></param>
        /// <param name="topCol"></param>
        /// <param name="btmCol"></param>
        private void ChangeColorEdit(int topRow, int btmRow, int topCol, int btmCol)
        {
            try
            {
                // 対象範囲着色
                C1.Win.C1FlexGrid.CellRange rg;
                string strData = string.Empty;

                for (int row = topRow; row <= btmRow; row++)
                {
                    for (int iCount = m_Cols_Start_Offset; iCount <= m_Cols_End_Offset; iCount++)
                    {
                        // Reset for each monitoring number, so one number's type never carries
                        // over to the next number's cells.
                        strData = string.Empty;
                        for (int col = topCol; col <= btmCol; col++)
                        {
                            // Locked cells keep their grey, even if the paste wrote into them.
                            if (gdBase.GetCellRange(row, col).StyleNew.BackColor == SSConst.m_ColorUnEditable) { continue; }

                            // モニタリング設定種別
                            if (col == gdBase.Cols["DS_SCAN_MONITORING_TYPE_" + iCount.ToString()].Index)
                            {
                                strData = SSCommon.TryParseString(gdBase.GetData(row, col));
                                // An empty type counts as "0" here, so both the number and camera
                                // cells take the editing colour.
                                if (string.IsNullOrEmpty(strData)) { strData = "0"; }
                            }

                            // モニター設定番号
                            if (col == gdBase.Cols["DS_SCAN_MONITORING_TNO_" + iCount.ToString()].Index)
                            {
                                if (string.IsNullOrEmpty(strData))
                                {
                                    // The type column was outside the pasted range or was skipped
                                    // as greyed, so the stored grid value is read instead. An
                                    // empty result stays empty and passes the "2" test.
                                    strData = SSCommon.TryParseString(gdBase.GetData(row, gdBase.Cols["DS_SCAN_MONITORING_TYPE_" + iCount.ToString()].Index));
                                }
                                if (strData != "2")
                                {
                                    rg = gdBase.GetCellRange(row, col);
                                    rg.StyleNew.BackColor = SSConst.m_ColorEditing;
                                }
                            }

                            // 画面/ドアホン番号
                            if (col == gdBase.Cols["DS_SCAN_MONITORING_CAMERA_" + iCount.ToString()].Index)
                            {
                                if (string.IsNullOrEmpty(strData))
                                {
                                    strData = SSCommon.TryParseString(gdBase.GetData(row, gdBase.Cols["DS_SCAN_MONITORING_TYPE_" + iCount.ToString()].Index));
                                }
                                if (strData != "1")
                                {
                                    rg = gdBase.GetCellRange(row, col);
                                    rg.StyleNew.BackColor = SSConst.m_ColorEditing;
                                }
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
        #endregion

        #region イベント処理

        #region モニタリング番号セットアップ処理

        /// <summary>
        /// モニタリング番号セットアップ処理
        /// </summary>
        /// <remarks></remarks>
        public void gdBase_SetupEditor(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            try
            {
                if (gdBase.Editor is System.Windows.Forms.TextBox)
                {
                    // 右クリック
                    ContextMenuStrip contextMenuStrip = new ContextMenuStrip();
                    contextMenuStrip.Items.Add(SSConstLanguage.LanguageData.ContextCopy, SSCommon.g_ImgCopy);
                    contextMenuStrip.Items.Add(SSConstLanguage.LanguageData.ContextPaste, SSCommon.g_ImgPaste);

                    contextMenuStrip.Items[0].Click += delegate(object Sender, EventArgs e2)
                    {
                        //  ”コピー”が選ばれたら
                        gdBase.FinishEditing();
                        gdBase.CellRangeCopy();
                    };
                    contextMenuStrip.Items[1].Click += delegate(object Sender, EventArgs e2)
                    {
                        // ”貼り付け”が選ばれたら
                        gdBase.FinishEditing();
                        gdBase.CellRangePaste();

                        int intRow = gdBase.Row;
                        int intCol = gdBase.Col;
                        int intRowSel = gdBase.RowSel;
                        int intColSel = gdBase.ColSel;

                        int intColSetCount;

                        // The column loop runs from Col up to ColSel, and the row loop from Row up
                        // to RowSel, as they stand.
                        intColSetCount = gdBase.ColSel;

                        for (int intColSet = intCol; intColSet <= intColSetCount; intColSet++)
                        {
                            // Boolean (checkbox) columns are skipped.
                            if ((gdBase.Cols[intColSet].DataType != null) && (gdBase.Cols[intColSet].DataType.Equals(typeof(bool))))
                            {
                                continue;
                            }
                            for (int intRowSet = intRow; intRowSet <= intRowSel; intRowSet++)
                            {
                                gdBase_AfterEdit(sender, new C1.Win.C1FlexGrid.RowColEventArgs(intRowSet, intColSet));
                            }
                        }
                    };

                    // Editorに追加
                    gdBase.Editor.ContextMenuStrip = contextMenuStrip;
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
        }
        #endregion

        #region グリッドキー押下時

        /// <summary>
        /// Handles keys while no cell is being edited. The selection is normalised first. Delete
        /// and Ctrl+X clear every non-greyed cell in the range, skipping header columns 0–4. If the
        /// range holds any of the five dropdown setting columns, the key is marked handled and the
        /// loop stops there, so columns to its left in the range are already cleared. Ctrl+V and
        /// Shift+Insert paste and then replay the edit handling and recolouring. Ctrl+C copies.
        /// </summary>
        private void gdBase_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                int intRow = gdBase.Row;
                int intCol = gdBase.Col;
                int intRowSel = gdBase.RowSel;
                int intColSel = gdBase.ColSel;

                // Swaps reversed bounds, for example Col 12 and ColSel 8 become 8..12, so the
                // loops run upward.
                if (intRow > intRowSel)
                {
                    int iRet = intRow;
                    intRow = intRowSel;
                    intRowSel = iRet;
                }

                if (intCol > intColSel)
                {
                    int iRet = intCol;
                    intCol = intColSel;
                    intColSel = iRet;
                }

                if (e.KeyCode == Keys.Delete || e.KeyData == (Keys.Control | Keys.X))
                    // delete、Ctrl+x
                {
                    for (int col = intCol; col <= intColSel; col++)
                    {
                        // Columns 0–4 are the header columns, the same set gdBase_AfterEdit
                        // ignores.
                        if (col <= 4)
                        {
                            continue;
                        }

                        // 列単位で制御しないと先頭がロックの時に貼りつかない
                        string columnName = gdBase.Cols[col].Name;
                        if (columnName == "DS_MAX_MONITOR_TIME_SELECT"
                           || columnName == "DS_SCAN_MONITORING_CHG_SINK"
                           || columnName == "DS_MONITORING_REFUSE_SET"
                           || columnName == "DS_MONITORING_NOTICE_TONE_KIND_NO"
                           || columnName == "DS_MONITORING_RECEIVE_LED")
                        {
                            // Clearing is stopped at the first dropdown setting column met in the
                            // range. Columns already visited keep their cleared values.
                            e.Handled = true;
                            return;
                        }
                        // セルの数分ループ
                        for (int row = intRow; row <= intRowSel; row++)
                        {
                            // Compares the displayed back colour, which includes the colour set
                            // through StyleNew elsewhere, so greyed cells keep their values.
                            if (gdBase.GetCellRange(row, col).StyleDisplay.BackColor != SSConst.m_ColorUnEditable)
                            {
                                // 修正モードに入る。
                                gdBase.CellEditable(row, col, "");
                            }
                        }
                    }
                }
                else if (e.KeyData == (Keys.Control | Keys.V)
                  || e.KeyData == (Keys.Shift | Keys.Insert))
                // V、Shift+Insert
                {
                    // Marked handled so the grid's own paste does not run as well as the range
                    // paste below.
                    e.Handled = true;
                    // 貼り付け
                    gdBase.CellRangePaste();

                    int intTop = gdBase.Row;
                    int intLeft = gdBase.Col;
                    int intBtm = gdBase.RowSel;
                    int intRight = gdBase.ColSel;

                    if (intTop > intBtm)
                    {
                        int iRet = intTop;
                        intTop = intBtm;
                        intBtm = iRet;
                    }

                    if (intLeft > intRight)
                    {
                        int iRet = intLeft;
                        intLeft = intRight;
                        intRight = iRet;
                    }

                    for (int intColSet = intLeft; intColSet <= intRight; intColSet++)
                    {
                        for (int intRow2 = intTop; intRow2 <= intBtm; intRow2++)
                        {
                            // Columns on the outside, rows on the inside. The order does not
                            // change the result, because each call looks at one cell and its own
                            // monitoring number.
                            gdBase_AfterEdit(sender, new C1.Win.C1FlexGrid.RowColEventArgs(intRow2, intColSet));
                        }
                    }

                    // Runs after every AfterEdit call, so it reads the types as they are after the
                    // paste.
                    ChangeColorEdit(intTop, intBtm, intLeft, intRight);
                }
                else if (e.KeyData == (Keys.Control | Keys.C))
                {
                    e.Handled = true;
                    gdBase.CellRangeCopy();
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
        }
        #endregion
        #region グリッド編集 キー押下処理

        /// <summary>
        /// Handles keys inside an open cell editor. Backspace and Delete return at once and are
        /// left to the editor. Alt+Enter is swallowed so no line break goes into the text. Ctrl+V
        /// or Shift+Insert ends the edit, pastes over the normalised selection, and runs the
        /// AfterEdit handler on each cell, skipping boolean columns.
        /// </summary>
        public void gdBase_KeyDownEdit(object sender, C1.Win.C1FlexGrid.KeyEditEventArgs e)
        {
            try
            {
                // BackSpace,Delete対応
                if (e.KeyCode == Keys.Back || e.KeyCode == Keys.Delete)
                {
                    return;
                }

                // Alt + Enter時改行なし
                if (Keys.Alt == Control.ModifierKeys)
                {
                    if (e.KeyCode == Keys.Enter)
                    {
                        e.Handled = true;
                    }
                }
                if (e.KeyData == (Keys.Control | Keys.V)
                   || e.KeyData == (Keys.Shift | Keys.Insert))
                // V、Shift+Insert
                {
                    e.Handled = true;
                    // Saves the editor's content first, so the range paste does not collide with
                    // an open editor.
                    gdBase.FinishEditing();
                    gdBase.CellRangePaste();

                    int intRow = gdBase.Row;
                    int intCol = gdBase.Col;
                    int intRowSel = gdBase.RowSel;
                    int intColSel = gdBase.ColSel;

                    if (intRow > intRowSel)
                    {
                        int iRet = intRow;
                        intRow = intRowSel;
                        intRowSel = iRet;
                    }

                    if (intCol > intColSel)
                    {
                        int iRet = intCol;
                        intCol = intColSel;
                        intColSel = iRet;
                    }

                    for (int intColSet = intCol; intColSet <= intColSel; intColSet++)
                    {
                        for (int intRowSet = intRow; intRowSet <= intRowSel; intRowSet++)
                        {
                            if ((gdBase.Cols[intColSet].DataType != null) && (gdBase.Cols[intColSet].DataType.Equals(typeof(bool))))
                            {
                                continue;
                            }
                            gdBase_AfterEdit(gdBase, new C1.Win.C1FlexGrid.RowColEventArgs(intRowSet, intColSet));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
        }
        #endregion

        #region グリッド修正後処理

        /// <summary>
        /// Runs after a cell is edited, and is also called directly for every pasted cell. Header
        /// columns and greyed cells are ignored. For the call-time dropdown, "-1" greys the text
        /// cell. "0" compares the text cell with the stored value: DS_MAX_MONITOR_TIME_VER3 for
        /// non-"IX" terminals, DS_MAX_MONITOR_TIME for "IX", with a stored "-1" counted as empty.
        /// The text cell is marked editable if they match and editing if they differ. Every
        /// accepted edit then goes to CheckMonitoringType. Each call opens and closes its own read
        /// connection, so a paste over N cells opens N connections.
        /// </summary>
        private void gdBase_AfterEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            SQLiteConnection SqlConn = null;
            try
            {
                int intRow = e.Row;
                int intCol = e.Col;

                string strData = SSCommon.TryParseString(gdBase.GetData(intRow, intCol));
                TerminalBaseDataList TermBaseDataList = null;
                // 見出し列は対象外
                if (new List<int> { 0, 1, 2, 3, 4 }.Contains(intCol)) { return; }

                // Cells greyed by MakeGridRowsData or by earlier type changes are treated as
                // locked and get no recolouring.
                if (gdBase.GetCellRange(intRow, intCol).StyleNew.BackColor == SSConst.m_ColorUnEditable) { return; }

                // DB接続
                SqlConn = SQLCommon.ROpenDataBese();
                string strNodeNo = SSCommon.TryParseString(gdBase.GetData(intRow, "BI_NODE_NO"));

                // The row's BI_NODE_NO value is the TerminalBaseList key. If it is missing, the
                // indexer throws, and the catch below reports the error.
                TermBaseDataList = MainDataList.TerminalBaseList[strNodeNo];

                // 呼出時間
                if (intCol == gdBase.Cols["DS_MAX_MONITOR_TIME_SELECT"].Index)
                {
                string htmp = string.Empty;
                    switch (strData)
                    {
                            // "無し"を選択したら
                        case "-1":
                                gdBase.GetCellRange(intRow, gdBase.Cols["DS_MAX_MONITOR_TIME"].Index).StyleNew.BackColor = SSConst.m_ColorUnEditable;
                                break;
                            case "0":
                                if ("IX" != SSCommon.ChkReleaseType(TermBaseDataList))
                                {
                                    //＜ 機器設定ファイルの確認 ＞
                                    htmp = SSCommon.DBDataRead(SqlConn, strNodeNo, "DS_MAX_MONITOR_TIME_VER3");
                                    // A stored "-1" counts as "no value", so it matches an empty
                                    // text cell.
                                    if (htmp == "-1")
                                    {
                                            htmp = string.Empty;
                                    }
                                }
                                else
                                {
                                    htmp = SSCommon.DBDataRead(SqlConn, strNodeNo, "DS_MAX_MONITOR_TIME");
                                    if (htmp == "-1")
                                    {
                                            htmp = string.Empty;
                                    }
                                }

                                // 登録済みと同じか
                                string htmp2 = SSCommon.TryParseString(gdBase.GetData(intRow, "DS_MAX_MONITOR_TIME"));
                                // Matching the stored value gives back the normal editable colour.
                                // Any difference marks the cell as edited.
                                if (htmp == htmp2)
                                {
                                    gdBase.GetCellRange(intRow, gdBase.Cols["DS_MAX_MONITOR_TIME"].Index).StyleNew.BackColor = SSConst.m_ColorEditable;
                                }
                                else
                                {
                                    gdBase.GetCellRange(intRow, gdBase.Cols["DS_MAX_MONITOR_TIME"].Index).StyleNew.BackColor = SSConst.m_ColorEditing;
                                }
                                break;
                    }
                }

                // Called for every accepted edit. It only changes colours when intCol is a
                // scan-monitoring type column.
                CheckMonitoringType(intRow, intCol);
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
            finally
            {
                // In finally, so the connection opened above is closed even when a lookup throws.
                SQLCommon.CloseDataBese(ref SqlConn);
            }
        }
        #endregion
        #region カレントセル移動時

        /// <summary>
        /// Keeps the shared SSCommon.g_TerminalNumber in step with the current cell. It holds the
        /// row's BI_NODE_NO on data rows and is empty on the header rows. The parent's device-type
        /// label is then refreshed from it.
        /// </summary>
        private void gdBase_SelChange(object sender, EventArgs e)
        {
            try
            {
                // 端末番号と登録区分を表示
                if (gdBase.Row >= gdBase.Rows.Fixed + gdBase.Rows.Frozen)
                {
                    SSCommon.g_TerminalNumber = SSCommon.TryParseString(gdBase.GetData(gdBase.Row, "BI_NODE_NO"));
                }
                else
                {
                    SSCommon.g_TerminalNumber = string.Empty;
                }

                Parent frm = (SupportTool.Displays.Parent)this.ParentForm;
                frm.SetDeviceTypeLabel(SSCommon.g_TerminalNumber);
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
        }
        #endregion
        #region フォーム表示時

        /// <summary>
        /// On first display this sets the shared terminal number and device label the same way
        /// gdBase_SelChange does, since no selection change has happened yet. It also sets the
        /// previous/next column buttons for the initial window. The constructor and InitializeGrid
        /// do not call CheckColsDispButton, so this is where the buttons are first set.
        /// </summary>
        private void ListMonitoring_Shown(object sender, EventArgs e)
        {
            try
            {
                if (gdBase.Row >= gdBase.Rows.Fixed + gdBase.Rows.Frozen)
                {
                    SSCommon.g_TerminalNumber = SSCommon.TryParseString(gdBase.GetData(gdBase.Row, "BI_NODE_NO"));
                }
                else
                {
                    SSCommon.g_TerminalNumber = string.Empty;
                }

                Parent frm = (SupportTool.Displays.Parent)this.ParentForm;
                frm.SetDeviceTypeLabel(SSCommon.g_TerminalNumber);

                CheckColsDispButton();
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
        }
        #endregion

        #endregion
    }
}
