/*
 * Shows, in one C1FlexGrid, the unlock setting each interphone terminal holds toward other
 * terminals, and saves edits through SSCommon helpers. Rows are interphone terminals read from
 * SQLite. Each shown target terminal adds a use column and a key column after five frozen header
 * columns. ColPrev, ColNext, ColDisp and LinkMove move the visible range, either through the
 * shared SSCommon.g_TerminalDispColsOffset or through LeftCol, and any rebuild makes columns
 * before rows. Edit, paste and delete handlers recolour key cells as editable, greyed or changed.
 * IsSaveUnlock runs IsInputErr before it writes the FU_IP_UNLOCK_SET file for each edited row.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using SupportTool.Forms;
using SupportTool.Commons;
using System.Data.SQLite;
using SupportTool.ConfigFiles;
using SupportTool.Sql;

namespace SupportTool.Displays
{
    /// <summary>
    /// Child display whose grid layout is set by the constants below: five fixed title rows, no
    /// frozen rows, and five frozen header columns to the left of the terminal column pairs that
    /// MakeGridColsTitle appends.
    /// </summary>
    public class ListElectricKeySetting : ChildDisplay
    {
        private string m_SelectNode = string.Empty;
        #region "定数定義"
        #region "行"
        /// <summary>
        /// Indexes 0 to 4 of the five title rows, matching ROW_FIXED; data rows begin right after
        /// the last of them, at row 5.
        /// </summary>
        private const int ROW_TITLE_1 = 0;
        private const int ROW_TITLE_2 = 1;
        private const int ROW_TITLE_3 = 2;
        private const int ROW_TITLE_4 = 3;
        private const int ROW_TITLE_5 = 4;
        #endregion
        #endregion


        /// <summary>
        /// 前方表示行オフセット
        /// </summary>
        private int m_Rows_Start_Offset;

        /// <summary>
        /// 後方表示行オフセット
        /// </summary>
        private int m_Rows_End_Offset;

        /// <summary>
        /// 前方表示列オフセット
        /// </summary>
        private int m_Cols_Start_Offset;

        /// <summary>
        /// 後方表示列オフセット
        /// </summary>
        private int m_Cols_End_Offset;

        /// <summary>
        /// 行数総数取得
        /// </summary>
        private const int ROW_COUNT = 5;

        /// <summary>
        /// 行固定項目数定義
        /// </summary>
        private const int ROW_FIXED = 5;

        /// <summary>
        /// 行凍結項目数定義
        /// </summary>
        private const int ROW_FROZEN = 0;

        /// <summary>
        /// 列数総数取得
        /// </summary>
        private const int COL_COUNT = 5;

        /// <summary>
        /// 列固定項目数定義
        /// </summary>
        private const int COL_FIXED = 0;

        /// <summary>
        /// 列凍結項目数定義
        /// </summary>
        private const int COL_FROZEN = 5;

        // クラス宣言用インスタンス
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Required-input notice laid over the top right of the grid; the constructor sets its
        /// font, colour, text and position.
        /// </summary>
        private Label lblInputRequired;

        /// <summary>
        /// Grid holding the whole display. Every method here reads and writes its rows, columns,
        /// cell data and cell styles. Terminal column names end in a terminal number after the last
        /// underscore, and the code parses that number back out of the name.
        /// </summary>
        public Controls.BaseGrid gdBase;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ListElectricKeySetting(SQLiteConnection SqlConn)
        {
            // Any failure during setup is reported through SSCommon.MessageError and not rethrown,
            // so the control can still be created with a partly built grid.
            try
            {
                // START and END entries bracket the constructor in the debug log; the END entry is
                // not written when a setup step throws.
                SSCommon.WriteLog("Debug::" + this.GetType().Name + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::START:");
                // Designer setup must run first because it creates gdBase and lblInputRequired,
                // which every later step uses.
                this.InitializeComponent();

                //初期化処理
                this.InitializeGrid(SqlConn);
                // The grid's context menu is created here, before the Opening subscription further
                // down, which would otherwise reach through a null ContextMenuStrip.
                this.InitializeContextMenu();

                this.gdBase.Styles[0].Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9);
                // Both scroll bars replace the designer's vertical-only setting because the
                // terminal column pairs can run wider than the view.
                this.gdBase.ScrollBars = ScrollBars.Both;
                this.gdBase.ScrollOptions = ScrollFlags.DelayedScroll;

                //イベント作成
                this.gdBase.AfterEdit += new RowColEventHandler(gdBase_AfterEdit);

                this.gdBase.KeyDown += new KeyEventHandler(gdBase_KeyDown);
                // Two ValidateEdit handlers are attached, this display's here and the BaseGrid one
                // below; a multicast event calls them in the order they were added.
                this.gdBase.ValidateEdit += new ValidateEditEventHandler(gdBase_ValidateEdit);
                this.gdBase.DrawMode = DrawModeEnum.OwnerDraw;
                this.gdBase.SelChange += new System.EventHandler(gdBase_SelChange);
                this.gdBase.KeyDownEdit += new C1.Win.C1FlexGrid.KeyEditEventHandler(gdBase_KeyDownEdit);
                // Mouse click, the second ValidateEdit handler and the context menu Opening event
                // are handled by methods on the grid itself, not by this display.
                this.gdBase.MouseClick += new System.Windows.Forms.MouseEventHandler(this.gdBase.BaseGrid_MouseClick);

                this.gdBase.ValidateEdit += new ValidateEditEventHandler(this.gdBase.BaseGrid_ValidateEdit);
                this.gdBase.ContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.gdBase.BaseGrid_ContextMenuStrip_Opening);
                // SetupEditor gives the in-cell text editor its own copy and paste menu each time
                // an editor is prepared.
                this.gdBase.SetupEditor += new RowColEventHandler(gdBase_SetupEditor);

                // Window title joins the menu node text for FU_UNLOCK_SOUND with the localized
                // system label and the system name from the shared data.
                this.Text = MainDataList.TreeMenuNodes["FU_UNLOCK_SOUND"].NodeText + "] - [" + SSConstLanguage.LanguageData.SysLblSysName + MainDataList.SystemData.SystemName;

                //////////////////////////////////////
                //  input required
                this.lblInputRequired.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9);
                this.lblInputRequired.BackColor = SSConst.m_TitleGridColor;
                this.lblInputRequired.Text = SSConstLanguage.LanguageData.DlgGridInputRequired;
                // Places the label against the grid's right edge. For example, with a 300 pixel
                // wide grid and a 35 pixel label, X is 300 - 35 - 18 = 247, and Y sits 5 pixels
                // below the grid's top.
                this.lblInputRequired.Location = new System.Drawing.Point(this.gdBase.Width - this.lblInputRequired.Width - 18, this.gdBase.Location.Y + 5);
                this.gdBase.SetColsTextAlign();
                // Key columns are right-aligned after SetColsTextAlign has set the general
                // alignment, so this loop's setting is the one kept. The match uses IndexOf, so
                // every FU_IP_UNLOCK_SET_KEY_ column qualifies.
                for (int intCnt = 0; intCnt < this.gdBase.Cols.Count; intCnt++)
                {
                    if (this.gdBase.Cols[intCnt].Name.IndexOf("FU_IP_UNLOCK_SET_KEY") >= 0)
                    {
                        this.gdBase.Cols[intCnt].TextAlign = TextAlignEnum.RightCenter;
                    }
                }
                // Applies localized text to the child controls, keyed by this display's name.
                SSCommon.SetControlText(this.Controls, this.Name);              
                // The Load handler runs once the display is loaded into its parent form and
                // updates that form's column navigation buttons.
                this.Load += new System.EventHandler(this.ListElectricKeySetting_Load);
                SSCommon.WriteLog("Debug::" + this.GetType().Name + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::END  :");
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name,ex);
            }
        }

        /* *********************************************************************/
        /*  機    能  グリッド初期化処理                                         */
        /*  引    数  SQLiteConnection SqlConn … DB接続                          */
        /*  戻 り 値  なし                                                       */
        /*  備    考                                                             */
        /* *********************************************************************/
        private void InitializeGrid(SQLiteConnection SqlConn)
        {
            try
            {
                // BeginUpdate stops repainting while rows and columns are rebuilt; EndUpdate in
                // the finally block resumes it even when a step throws.
                this.gdBase.BeginUpdate();
                int intColsStart = 0;

                // Only fixed cells may merge, so title cells with equal text can join while data
                // cells stay separate.
                this.gdBase.AllowMergingFixed = AllowMergingEnum.FixedOnly;

                //初期設定
                this.gdBase.Rows.Count = ROW_COUNT;
                // Five fixed rows hold the titles. The five leading columns are frozen, not fixed,
                // so they stay in view while scrolling sideways but still hold per-row data.
                this.gdBase.Rows.Fixed = ROW_FIXED;
                this.gdBase.Rows.Frozen = ROW_FROZEN;
                this.gdBase.Cols.Count = COL_COUNT;
                this.gdBase.Cols.Fixed = COL_FIXED;
                this.gdBase.Cols.Frozen = COL_FROZEN;

                //列タイトル設置
                this.gdBase.MakeHeader();

                //行・列数変数
                var intRowCnt = this.gdBase.Rows.Count;
                var intColCnt = this.gdBase.Rows.Count;

                // Column widths come from MainDataList.HeaderStyles, keyed by column name, for
                // whatever columns exist past the five frozen ones at this point.
                intColsStart = this.gdBase.Cols.Fixed + this.gdBase.Cols.Frozen;
                for (int intCnt = (this.gdBase.Cols.Fixed + this.gdBase.Cols.Frozen); intCnt < this.gdBase.Cols.Count; intCnt++)
                {
                    this.gdBase.Cols[intCnt].AllowMerging = true;
                    String strColsName = this.gdBase.Cols[intCnt].Name;
                    this.gdBase.Cols[intCnt].Width = MainDataList.HeaderStyles[strColsName].Width;
                }

                //端末毎　・端末×２
                int intTermMax = MainDataList.SupportData.iCols_interval_Electrickey_Setting;

                //最初の端末がIX-SPMICで表示されることを防止
                string[] arrNo = MainDataList.TerminalBaseList.Keys.ToArray();
                string strTypeKey = string.Empty;
                string strTypeValue = string.Empty;
                // Moves the shared column offset to the first terminal in TerminalBaseList key
                // order whose device type is neither IX-SPMIC nor IXW-MA, so the first column pair
                // never belongs to one of those. If every terminal is of those types, the offset
                // keeps its previous value.
                for (int i = 0; i < arrNo.Length; i++)
                {
                    strTypeValue = MainDataList.TerminalBaseList[arrNo[i]].TerminalData["BI_DEVICE_TYPE"];
                    strTypeKey = MainDataList.DeviceTypes[strTypeValue].KeyName;
                    if (!strTypeKey.Equals("IX-SPMIC") && !strTypeKey.Equals("IXW-MA"))
                    {
                        SSCommon.g_TerminalDispColsOffset = i;
                        break;
                    }
                }
                // The range of terminals to show as columns is fetched after the offset is set,
                // and the column titles are then built from that range.
                SSCommon.GetTermDispColsIndex("FU_IP_UNLOCK_SET", ref this.m_Cols_Start_Offset, ref this.m_Cols_End_Offset);
                this.MakeGridColsTitle();

                //行数設定
                SSCommon.GetTermDispRowsIndex(ref this.m_Rows_Start_Offset, ref this.m_Rows_End_Offset);

                //列数データ
                this.MakeGridRowsData(SqlConn);
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
                // The error is logged and then passed on to the constructor's catch.
                throw;
            }
            finally
            {
                this.gdBase.EndUpdate();
            }
        }

        /// <summary>
        /// 引数の列に移動する
        /// </summary>
        /// <param name="strColName"></param>
        public void LinkMove(string strColName)
        {
            try
            {
                //端末配列を取得
                String[] arrNo = MainDataList.TerminalBaseList.Keys.ToArray();
                // Accepts three kinds of input: an empty name, one of two jump keywords, or a
                // terminal number typed as digits. Empty input and the keywords resolve to the
                // column named after the first or last terminal's BI_NODE_NO.
                if (string.IsNullOrEmpty(strColName))
                {
                    //未入力時は先頭端末
                    TerminalBaseDataList objBaseData = MainDataList.TerminalBaseList[arrNo[0]];
                    strColName = "FU_IP_UNLOCK_SET_TERM_" + objBaseData.TerminalData["BI_NODE_NO"];
                    this.MoveLeftCol(strColName);
                    return;
                }
                else
                {
                    if (strColName == "MOVE_SIF_ELECTRICKEY_TOP")
                    {
                        //先頭端末
                        TerminalBaseDataList objBaseData = MainDataList.TerminalBaseList[arrNo[0]];
                        strColName = "FU_IP_UNLOCK_SET_TERM_" + objBaseData.TerminalData["BI_NODE_NO"];
                        this.MoveLeftCol(strColName);
                        return;
                    }
                    else if (strColName == "MOVE_SIF_ELECTRICKEY_LAST")
                    {
                        //最終端末
                        TerminalBaseDataList objBaseData = MainDataList.TerminalBaseList[arrNo[arrNo.Length - 1]];
                        strColName = "FU_IP_UNLOCK_SET_TERM_" + objBaseData.TerminalData["BI_NODE_NO"];
                        this.MoveLeftCol(strColName);
                        return;
                    }
                }
                int intNum;
                // Numeric input is range-checked against the first and last terminals' numbers.
                // For example, with terminals 001 to 120, entering 130 or 0 shows the not-found
                // warning without moving.
                if (int.TryParse(strColName, out intNum))
                {
                    int intPre;
                    int intLast;
                    TerminalBaseDataList objBaseData = MainDataList.TerminalBaseList[arrNo[0]];
                    // A BI_NODE_NO that doesn't parse leaves the bound at 0.
                    int.TryParse(objBaseData.TerminalData["BI_NODE_NO"], out intPre);

                    objBaseData = MainDataList.TerminalBaseList[arrNo[arrNo.Length - 1]];
                    int.TryParse(objBaseData.TerminalData["BI_NODE_NO"], out intLast);
                    if (intNum < intPre || intNum > intLast)
                    {
                        //列番号が存在しない
                        SSCommon.MessageWarning(MessageCommon.MsgComWarColsNotfound);
                        return;
                    }

                    // The number is rebuilt into a column name with a three-place ZeroFillFormat.
                    // MoveLeftCol warns when no column of that name is built, for instance for a
                    // terminal outside the shown range.
                    strColName = "FU_IP_UNLOCK_SET_TERM_" + SSCommon.ZeroFillFormat(intNum,3);
                    this.MoveLeftCol(strColName);
                }
                else
                {
                    //列番号が存在しない
                    SSCommon.MessageWarning(MessageCommon.MsgComWarColsNotfound);
                }
            }
            catch (Exception)
            {
                // Errors go to the caller unchanged, including the IndexOutOfRangeException that
                // arrNo[0] raises on an empty terminal list.
                throw;
            }
        }

        /// <summary>
        /// 指定名の列を左端に表示する。列が無い場合は警告を表示する
        /// </summary>
        private void MoveLeftCol(string strColName)
        {
            if (!this.gdBase.Cols.Contains(strColName))
            {
                //列番号が存在しない
                SSCommon.MessageWarning(MessageCommon.MsgComWarColsNotfound);
                return;
            }
            // Setting LeftCol scrolls so this column is the first non-frozen one in view, while
            // the five frozen header columns stay at the left.
            this.gdBase.LeftCol = this.gdBase.Cols[strColName].Index;
        }

        /// <summary>
        /// インターホン鍵設定保存
        /// </summary>
        /// <returns></returns>
        public bool IsSaveUnlock(SQLiteConnection SqlConn, ref string strMsg)
        {
            // Returns false with strMsg set when validation fails, and true after every edited row
            // is written; exceptions are logged and rethrown.
            bool bolRtn = false;
            try
            {
                String strSelectNode = string.Empty;

                /////////////////////////////////
                //  入力チェック
                int intRStartRow = this.gdBase.Rows.Fixed + this.gdBase.Rows.Frozen;
                int intRStartCol = this.gdBase.Cols.Fixed + this.gdBase.Cols.Frozen;
                int intCount = this.gdBase.Rows.Count;

                // IsInputErr returns true only when every cell passes; nothing is written unless
                // all rows are valid.
                if (!this.IsInputErr(intRStartRow, intRStartCol, ref strMsg))
                {
                    //エラーの為終了
                    return bolRtn;
                }

                //////////////////////////////////
                //  入力されたデータの端末ＣＮＴ毎に処理を実施
                TerminalDataList objBufData = new TerminalDataList();  //受話器設定
                string strUnlockKey = string.Empty;
                string strUnlockSet = string.Empty;
                string strData = string.Empty;
                string strTerminalNo = string.Empty;
                Dictionary<string,string> dicWork = null;
                List<string> lstDirectory = new List<string>();
                // The directory and file lists passed to ReadWriteSettingFile name the FU
                // directory and the FU_IP_UNLOCK_SET file.
                lstDirectory.Add("FU");
                List<string> lstFile = new List<string>();
                lstFile.Add("FU_IP_UNLOCK_SET");
                string strNowCount = string.Empty;
                string strMsg2 = string.Empty;

                // Only visible rows whose hidden EDIT_ROW cell reads as true are written; all
                // other rows keep their stored settings.
                for (intRStartRow = (this.gdBase.Rows.Fixed + this.gdBase.Rows.Frozen); intRStartRow < this.gdBase.Rows.Count; intRStartRow++)
                {
                    //表示行判定
                    if (this.gdBase.Rows[intRStartRow].Visible == false)
                    {
                        //該当行は編集されていない為処理を行わず
                        continue;
                    }
                    else if (SSCommon.TryParseBoolean(this.gdBase.GetData(intRStartRow, "EDIT_ROW")) == false)
                    {
                        //編集行でない為処理を実施しない
                        continue;
                    }

                    //処理中カウント更新****************************************
                    strNowCount = SSCommon.ZeroFillFormat(intRStartRow - intRStartCol + 1, 4) + "/" + SSCommon.ZeroFillFormat(intCount - intRStartCol, 4);
                    strMsg2 = MessageCommon.MsgComDataWrite.Replace("[ReplaceString]", strNowCount);
                    // The progress text replaces [ReplaceString] in the message. Invoke runs
                    // CountFormChg on the thread that owns this control, so the count dialog is
                    // updated from that thread.
                    this.Invoke(new SSCommon.CountDialogDelegate(SSCommon.CountFormChg), strMsg2);
                    //**********************************************************


                    strTerminalNo = SSCommon.TryParseString(this.gdBase.GetData(intRStartRow, 1));  //端末番号取得

                    // The buffer is reset and then filled with the terminal's stored unlock
                    // entries, so targets not shown or not set in the grid keep their stored
                    // values.
                    SSCommon.SettingDataInit(ref objBufData);

                    ////////////////////////////////////////////////////
                    //  設定データ読取
                    dicWork = new Dictionary<string, string>();
                    SSCommon.DBUnlockDataRead(SqlConn, strTerminalNo, ref dicWork);
                    objBufData.UnlockSet = dicWork;

                    // 該当端末情報を取得
                    TerminalBaseDataList objBaseData = MainDataList.TerminalBaseList[strTerminalNo];

                    //宛先先設定値取得　・　入力チェック
                    intRStartCol = COL_FIXED + COL_FROZEN;
                    // Walks the terminal column pairs. intRTmp is the use column and intRTmp + 1
                    // its key column, and the extra increment at the end of each visible pass
                    // skips the key column.
                    for (int intRTmp = intRStartCol; intRTmp < this.gdBase.Cols.Count; intRTmp++)
                    {
                        // 表示列なら処理を実施
                        if (this.gdBase.Cols[intRTmp].Visible == true)
                        {
                            // The target terminal number is the part of the use column's name
                            // after its last underscore, for example 012 from
                            // FU_IP_UNLOCK_SET_TERM_012.
                            strUnlockSet = this.gdBase.Cols[intRTmp].Name.Substring(this.gdBase.Cols[intRTmp].Name.LastIndexOf("_") + 1);
                            strData = SSCommon.TryParseString(this.gdBase.GetData(intRStartRow, intRTmp));
                            strUnlockKey = SSCommon.TryParseString(this.gdBase.GetData(intRStartRow, intRTmp + 1));

                            // An empty or "-" use cell leaves the stored entry for that target
                            // untouched.
                            if (!strData.Equals("-") && !string.IsNullOrEmpty(strData))
                            {
                                // 無効の場合は、鍵番号も削除
                                if (strData.Equals("1"))
                                {
                                    // Use value 1 clears the key both on screen and in the entry,
                                    // so use 1 with key 1234 is stored as "1&&&".
                                    strUnlockKey = string.Empty;
                                    this.gdBase.SetData(intRStartRow, intRTmp + 1, strUnlockKey);
                                }

                                // Removing before adding replaces an existing entry; Add alone
                                // would throw for a target already read from the database. For use
                                // 2 and key 1234 the stored value becomes "2&&&1234".
                                objBufData.UnlockSet.Remove(strUnlockSet);
                                strData = strData + "&&&" + strUnlockKey;
                                objBufData.UnlockSet.Add(strUnlockSet, strData);
                            }

                            intRTmp++;
                        }
                    }
                    // Restores the start column so the next row's pass starts from the first pair.
                    intRStartCol = this.gdBase.Cols.Fixed + this.gdBase.Cols.Frozen;

                    ////////////////////////////////////////////////////
                    //  設定ファイル作成
                    SSCommon.ReadWriteSettingFile(SqlConn, strTerminalNo, objBufData, null, lstDirectory, lstFile, false);  //バックアップフォルダが無い時はここ。
                }

                //エラー色情報を元に戻す
                for (int intRTmp = this.gdBase.Rows.Fixed; intRTmp < this.gdBase.Rows.Count; intRTmp++)
                {
                    // After saving, every cell from row 5 down and column 5 across that isn't
                    // greyed is reset to the editable colour, which clears error and changed
                    // marks.
                    for (int intCTmp = this.gdBase.Cols.Frozen; intCTmp < this.gdBase.Cols.Count; intCTmp++)
                    {
                        CellRange cr = this.gdBase.GetCellRange(intRTmp, intCTmp);
                        if (!cr.StyleDisplay.BackColor.Equals(SSConst.m_ColorUnEditable))
                        {
                            cr.StyleNew.BackColor = SSConst.m_ColorEditable;
                        }
                    }
                }

                bolRtn = true;
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
                throw;
            }
            return bolRtn;
        }

        /* *********************************************************************/
        /*  機    能  表示データチェック処理　鍵の入力チェック                   */
        /*  引    数  Integer intStartRow … 開始行番号                          */
        /*                Integer intStartCol … 開始列番号                       */
        /*                String  strMsg      … エラーメッセージ                 */
        /*  戻 り 値  Boolean       … 正常/不正常 (正常=True,不正常=False)       */
        /*  備    考  エラーの場合はエラーメッセージを設定する。                 */
        /* *********************************************************************/
        private bool IsInputErr(int intStartRow, int intStartCol, ref string strMsg)
        {
            // Checks every data row, visible or not, and marks bad cells with the error colour; it
            // returns true only when no cell was marked.
            bool bolRtn = false;
            try
            {
                ErrChkCommon objCheck = new ErrChkCommon();
                bool bolErrAdd = false;
                /////////////////////////////////
                //  入力データのエラーチェック
                string strKey1 = string.Empty;
                string strKey2 = string.Empty;
                string strTermNo = string.Empty;
                string strType = string.Empty;
                string strKey = string.Empty;
                for (int intRStartRow = intStartRow; intRStartRow < this.gdBase.Rows.Count; intRStartRow++)
                {
                    // The row's BI_NODE_NO selects the terminal. ChkReleaseType returning NewIX
                    // picks the FU_IP_UNLOCK_SET_KEY input style, and any other result picks
                    // FU_UNLOCK_KEY, so the key length rules depend on the row terminal.
                    strTermNo = SSCommon.TryParseString(this.gdBase.GetData(intRStartRow, "BI_NODE_NO"));
                    strType = SSCommon.ChkReleaseType(MainDataList.TerminalBaseList[strTermNo]);
                    if (strType.Equals("NewIX"))
                    {
                        strKey = "FU_IP_UNLOCK_SET_KEY";
                    }
                    else
                    {
                        strKey = "FU_UNLOCK_KEY";
                    }
                    for (int intRStartCol = intStartCol; intRStartCol < this.gdBase.Cols.Count; intRStartCol++)
                    {
                        // Same pair walk as the save loop: each visible use column is checked
                        // together with its key column, and the increment at the end skips the
                        // key.
                        if (this.gdBase.Cols[intRStartCol].Visible == true)
                        {
                            string strTmp = this.gdBase.Cols[intRStartCol].Name.Substring(this.gdBase.Cols[intRStartCol].Name.LastIndexOf("_") + 1);

                            strKey1 = SSCommon.TryParseString(this.gdBase.GetData(intRStartRow, intRStartCol));
                            strKey2 = SSCommon.TryParseString(this.gdBase.GetData(intRStartRow, intRStartCol + 1));
                            // A key is checked only when the use value is 2 and the column's
                            // terminal number is a known terminal.
                            if ((strKey1.Equals("2")) && (MainDataList.TerminalBaseList.ContainsKey(strTmp)))
                            {
                                //エラーチェック
                                //  inputbox入力条件取得(txtUnlockKey)
                                //二桁から四桁に変更となったため固定値から取得に変更
                                if (objCheck.IsInputItem(strKey, strKey2, false) == false)
                                {
                                    InputStyleList tmpData = MainDataList.InputStyle[strKey];
                                    this.gdBase.GetCellRange(intRStartRow, intRStartCol + 1).StyleNew.BackColor = SSConst.m_ColorErr;
                                    bolErrAdd = true;
                                    // The message shows the style's length range with the minimum
                                    // raised to at least 1, so MinLength 0 and MaxLength 4 read as
                                    // 1 to 4. A later failing cell overwrites the message of an
                                    // earlier one.
                                    strMsg = MessageCommon.MsgComWarKeyLengthOver.Replace("[strReplace1]", SSCommon.TryParseString(Math.Max(1, tmpData.MinLength)));                                   
                                    strMsg = strMsg.Replace("[strReplace2]", SSCommon.TryParseString(tmpData.MaxLength));
                                    strMsg = strMsg.Replace("[strReplace3]", SSConstLanguage.LanguageData.DlgGridUnlockKey);
                                }
                            }
                            //どちらかが未入力の場合は
                            else if (string.IsNullOrEmpty(strKey1))
                            {
                                // An empty use cell counts as an error unless the cell is greyed;
                                // colours are compared by ARGB value.
                                CellRange cr = this.gdBase.GetCellRange(intRStartRow, intRStartCol);
                                if (cr.StyleDisplay.BackColor.ToArgb() != SSConst.m_ColorUnEditable.ToArgb())
                                {
                                    cr.StyleNew.BackColor = SSConst.m_ColorErr;
                                    bolErrAdd = true;
                                }
                            }

                            intRStartCol++;     //鍵番号ロック
                        }
                    }
                }

                //////////////////////////////////
                //  正常/エラーを判定
                if (bolErrAdd == false)
                {
                    bolRtn = true;
                }
                else
                {
                    // When only empty-use errors occurred and strMsg arrived empty, the general
                    // update warning is returned instead of a length message.
                    if (string.IsNullOrEmpty(strMsg))
                    {
                        strMsg = MessageCommon.MsgWarListUpdate;}
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
                throw;
            }
            return bolRtn;
        }

        /* *********************************************************************/
        /*  機    能  表示列の列タイトルを作成                                   */
        /*  引    数  なし                                                       */
        /*  戻 り 値  なし                                                       */
        /*  備    考                                                             */
        /* *********************************************************************/
        public void MakeGridColsTitle()
        {
            try
            {
                // ListBox用
                SortedList sl = new SortedList();
                // sl maps every UnlockSet key, parsed as an int, to its text, while sl2 holds only
                // key 1. A non-numeric key makes int.Parse throw, which ends the build in the
                // catch.
                SortedList sl2 = new SortedList();
                foreach (string value in ComboBoxItems.UnlockSet.Keys)
                {
                    sl.Add(int.Parse(value), ComboBoxItems.UnlockSet[value]);
                }
                sl2.Add(SSCommon.TryParseInt32("1"),ComboBoxItems.UnlockSet["1"]);
                

                // Positions run in TerminalBaseList key order, from m_Cols_Start_Offset up to but
                // not including m_Cols_End_Offset. Each included terminal adds a use column and a
                // key column at the right edge.
                string[] arrNo = MainDataList.TerminalBaseList.Keys.ToArray();
                // The width used to zero-fill the running number in each title comes from
                // GetMaximumNumberOfDisplayDigits(9999).
                int intTermStr = SSCommon.GetMaximumNumberOfDisplayDigits(9999);
                TerminalBaseDataList objBaseData = null;
                string strTerminalNo = string.Empty;    //端末番号
                string strDeviceName = string.Empty;    //端末名称
                string strLocation = string.Empty;      //設置場所
                string strCompType = string.Empty;      //互換性タイプ

                //端末毎
                for (int intRTmp = m_Cols_Start_Offset; intRTmp < m_Cols_End_Offset; intRTmp++)
                {
                    // Indexes past the last terminal skip the lookup, and the title and names then
                    // use the values these fields already hold.
                    if (intRTmp < arrNo.Length)
                    {
                        objBaseData = MainDataList.TerminalBaseList[arrNo[intRTmp]];

                        string strDeviceTypeKey = MainDataList.DeviceTypes[SSCommon.TBDataListRead(objBaseData, "BI_DEVICE_TYPE")].KeyName;
                        // IXW-MA and IX-SPMIC terminals get no columns, so fewer pairs can be
                        // shown than the range width.
                        if (strDeviceTypeKey.Equals("IXW-MA") || strDeviceTypeKey.Equals("IX-SPMIC"))
                        {
                            continue;
                        }
                        strTerminalNo = SSCommon.TBDataListRead(objBaseData, "BI_NODE_NO");
                        strDeviceName = SSCommon.TBDataListRead(objBaseData, "BI_DEVICE_NAME");
                        strLocation = SSCommon.TBDataListRead(objBaseData, "BI_LOCATION");

                        strCompType = Device.GetCompatibleTypeName(SSCommon.TBDataListRead(objBaseData, "BI_DEVICE_TYPE"));
                    }

                    // 通番 / 端末番号 / 端末名称 / 設置場所 / 互換性タイプ
                    string strTitle1 = string.Empty;

                    //端末毎        
                    strTitle1 += SSCommon.ZeroFillFormat(intRTmp + 1, intTermStr) + " / ";
                    // The title reads running number, terminal number, name, location and
                    // compatible type, separated by slashes; the running number is the list index
                    // plus 1, zero-filled.
                    strTitle1 += strTerminalNo + " / ";
                    strTitle1 += strDeviceName + " / ";
                    strTitle1 += strLocation + " / ";
                    strTitle1 += strCompType;

                    // MakeListHeaderCode4 appends the use column, which is then renamed with the
                    // terminal number so later code can recover the number. Its type is int so
                    // that cell values match the integer keys of the combo map.
                    this.gdBase.MakeListHeaderCode4("FU_IP_UNLOCK_SET_TERM", strTitle1);
                    this.gdBase.Cols[this.gdBase.Cols.Count - 1].Name = "FU_IP_UNLOCK_SET_TERM_" + strTerminalNo;
                    this.gdBase.Cols[this.gdBase.Cols.Count - 1].DataType = typeof(System.Int32);
                    // Only a known terminal gets the full choice map; otherwise the column offers
                    // the single entry 1.
                    if (MainDataList.TerminalBaseList.ContainsKey(strTerminalNo))
                    {
                        this.gdBase.Cols[this.gdBase.Cols.Count - 1].DataMap = sl;
                    }
                    else
                    {
                        this.gdBase.Cols[this.gdBase.Cols.Count - 1].DataMap = sl2;
                    }
                    this.gdBase.MakeListHeaderCode4("FU_IP_UNLOCK_SET_KEY", strTitle1);
                    this.gdBase.Cols[this.gdBase.Cols.Count - 1].Name = "FU_IP_UNLOCK_SET_KEY_" + strTerminalNo;
                }
                // One hidden EDIT_ROW column after all pairs flags which rows IsSaveUnlock writes.
                // RefreshTerminalColsDisp cuts columns back to the frozen five, so this column is
                // added again on each rebuild.
                this.gdBase.Cols.Add();
                this.gdBase.Cols[this.gdBase.Cols.Count-1].Name = "EDIT_ROW";
                this.gdBase.Cols[this.gdBase.Cols.Count-1].Visible = false;
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /* *********************************************************************/
        /*  機    能  行データを作成                                           */
        /*  引    数  なし                                                       */
        /*  戻 り 値  なし                                                       */
        /*  備    考                                                             */
        /* *********************************************************************/
        public void MakeGridRowsData(SQLiteConnection SqlConn)
        {
            try
            {
                // ヘッダの行数取得
                int intRowSet = this.gdBase.Rows.Count;
                // Data rows are appended after the current last row, which is row 5 after
                // InitializeGrid or RefreshTerminalRowsDisp; intRowSet holds the index of the row
                // being filled.
                int intRTmp = this.gdBase.Cols.Fixed + this.gdBase.Cols.Frozen;
                int intRtmp2 = this.gdBase.Rows.Fixed;
                int intRFrozen = this.gdBase.Rows.Frozen;

                string[] arrNo = MainDataList.TerminalBaseList.Keys.ToArray();
                string strData = string.Empty;
                string strData2 = string.Empty;
                TerminalBaseDataList objBaseData = null;
                string strTmp = string.Empty;
                string strUnlockUse = string.Empty;
                string strTypeValue = string.Empty;
                string strTypeKey     = string.Empty;
                int intColIndex = 0;

                bool bolTmp = false;
                // Only terminals in the row range that Device.IsInterphone accepts get a row, so
                // grid rows and list positions can differ; intRowSet advances only when a row is
                // added.
                for (int i = m_Rows_Start_Offset; i < m_Rows_End_Offset; i++)
                {
                    objBaseData = MainDataList.TerminalBaseList[arrNo[i]];
                    strTypeValue = objBaseData.TerminalData["BI_DEVICE_TYPE"];
                    strTypeKey = MainDataList.DeviceTypes[strTypeValue].KeyName;
                    if (Device.IsInterphone(strTypeKey))
                    {
                        this.gdBase.Rows.Add();

                        Dictionary<string, string> dicBaseData = new Dictionary<string, string>();
                        // The terminal's stored unlock entries, keyed by target terminal number,
                        // decide what each column pair shows.
                        SSCommon.DBUnlockDataRead(SqlConn, arrNo[i], ref dicBaseData);

                        // MakeHeaderData fills the frozen header columns of the new row from the
                        // terminal data and its CONS_NUMBER.
                        this.gdBase.MakeHeaderData(intRowSet, objBaseData, SSCommon.TryParseInt32(objBaseData.TerminalData["CONS_NUMBER"]));

                        // Same pair walk as elsewhere: j is a use column, j + 1 its key column.
                        for (int j = intRTmp; j < this.gdBase.Cols.Count; j++)
                        {
                            if (this.gdBase.Cols[j].Visible == true)
                            {
                                // 値取得       
                                strTmp = this.gdBase.Cols[j].Name;
                                strData = strTmp.Substring(strTmp.LastIndexOf("_") + 1);

                                // A target with no stored entry gets both cells greyed and a "-"
                                // in the key cell.
                                if (dicBaseData.ContainsKey(strData) == false)
                                {
                                    // 無効端末 宛先無効にする,宛先有効は使用不可
                                    CellRange cr = this.gdBase.GetCellRange(intRowSet, j);
                                    cr.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                                    CellRange cr2 = this.gdBase.GetCellRange(intRowSet, j + 1);
                                    cr2.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                                    this.gdBase.SetData(intRowSet, j + 1, "-");
                                }
                                else if (dicBaseData.ContainsKey(strData) && MainDataList.TerminalBaseList.ContainsKey(strData))
                                {
                                    // The stored value is split by SubStringData; item 0 goes to
                                    // the use cell and item 1 to the key cell.
                                    List<string> lstDataInfo = SSCommon.SubStringData(dicBaseData[strData]);
                                    strUnlockUse = SSCommon.GetArrayItem(lstDataInfo, 0);
                                    strData2 = SSCommon.GetArrayItem(lstDataInfo, 1);
                                    // 有効/無効 の値
                                    this.gdBase.SetData(intRowSet, j, strUnlockUse);
                                    // 鍵番号
                                    this.gdBase.SetData(intRowSet, j + 1, strData2);
                                    // When the row's own terminal is IX-SOFT, this pair's use cell
                                    // is greyed; it is found by name and is the same cell as
                                    // column j.
                                    if (strTypeKey == "IX-SOFT")
                                    {
                                        intColIndex = this.gdBase.Cols["FU_IP_UNLOCK_SET_TERM_" + strData].Index;
                                        CellRange crTmp3 = this.gdBase.GetCellRange(intRowSet, intColIndex);
                                        crTmp3.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                                    }


                                    //無効時鍵番号非活性
                                    if (strUnlockUse.Equals("1"))
                                    {
                                        // Use value 1 greys the key cell, the same state AfterEdit
                                        // sets whenever the use value is not 2.
                                        intColIndex = this.gdBase.Cols["FU_IP_UNLOCK_SET_KEY_" + strData].Index;
                                        CellRange crKey = this.gdBase.GetCellRange(intRowSet, intColIndex);
                                        crKey.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                                    }

                                    string strKeyType1 = string.Empty;
                                    string strKeyType2 = string.Empty;
                                    // When the target terminal is IX-SOFT, its key cell is greyed
                                    // too, whatever the use value.
                                    if (MainDataList.TerminalBaseList.ContainsKey(strData))
                                    {
                                        strKeyType1 = SSCommon.TBDataListRead(MainDataList.TerminalBaseList[strData], "BI_DEVICE_TYPE");
                                        strKeyType2 = MainDataList.DeviceTypes[strKeyType1].KeyName;
                                    }
                                    if (strKeyType2 == "IX-SOFT")
                                    {
                                        CellRange crTmp2 = this.gdBase.GetCellRange(intRowSet, j + 1);
                                        crTmp2.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                                    }
                                }

                                // Skips the key column that was just filled, so the loop lands on
                                // the next use column.
                                j++;   //鍵番号を取得したいから
                            }
                        }

                        // Data rows are 25 pixels high, against the designer default of 18.
                        this.gdBase.Rows[intRowSet].Height = 25;

                        //表示行フラグ
                        if (this.gdBase.Rows[intRowSet].Visible == true)
                        {
                            bolTmp = true;
                        }

                        intRowSet++;     //for文のカウントと、グリッド数を合わせるために
                    }
                }

                // If no visible row was added, a not-found message is shown, except while
                // SSCommon.g_Opening is true.
                if (bolTmp == false)
                {
                    if (SSCommon.g_Opening == false)
                    {
                        SSCommon.MessageComplete(MessageCommon.MsgComWarTerminalNotFound);
                    }
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /* *********************************************************************/
        /*  機    能  表示行縦列移動                                           */
        /*  引    数  なし                                                       */
        /*  戻 り 値  なし                                                       */
        /*  備    考                                                             */
        /* *********************************************************************/
        public void RefreshTerminalRowsDisp(SQLiteConnection SqlConn)
        {
            try
            {
                // Cutting Rows.Count to ROW_FIXED removes every data row and keeps the five title
                // rows. The row range is then fetched again and the rows are rebuilt against the
                // current columns.
                this.gdBase.BeginUpdate();
                // 今回表示分
                this.gdBase.Rows.Count = ROW_FIXED;

                // 表示する行オフセットの設定
                SSCommon.GetTermDispRowsIndex(ref m_Rows_Start_Offset, ref m_Rows_End_Offset);
                this.MakeGridRowsData(SqlConn);
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
            finally
            {
                this.gdBase.EndUpdate();
            }
        }

        /* *********************************************************************/
        /*  機    能  表示列縦行移動                                           */
        /*  引    数  なし                                                       */
        /*  戻 り 値  なし                                                       */
        /*  備    考                                                             */
        /* *********************************************************************/
        public void RefreshTerminalColsDisp(SQLiteConnection SqlConn)
        {
            try
            {
                this.gdBase.BeginUpdate();
                // The column range is fetched again, then Cols.Count is cut to the five frozen
                // columns, which drops every pair and EDIT_ROW before the titles are rebuilt.
                SSCommon.GetTermDispColsIndex("FU_IP_UNLOCK_SET", ref m_Cols_Start_Offset, ref m_Cols_End_Offset);
                // Rows are rebuilt after this because their cells belonged to the dropped columns.
                this.gdBase.Cols.Count = this.gdBase.Cols.Frozen;
                this.MakeGridColsTitle();
                this.RefreshTerminalRowsDisp(SqlConn);
                // フォームのボタン制御
                ((Parent)this.ParentForm).CheckColsDispButton(SSConst.MainPanel.ListElectricKeySetting);
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
            finally
            {
                this.gdBase.EndUpdate();
            }
        }

        /* *********************************************************************/
        /*  機    能  1台分前に得進む                                          */
        /*  引    数  なし                                                       */
        /*  戻 り 値  なし                                                       */
        /*  備    考                                                             */
        /* *********************************************************************/
        public void ColPrev(SQLiteConnection SqlConn)
        {
            // The finally block calls EndDispChangeMessage on every exit path, including the early
            // returns.
            Parent frmParent = (Parent)this.ParentForm;
            try
            {
                // Nothing moves unless PrepareChgDsp returns true.
                if (frmParent.PrepareChgDsp(SqlConn) == true)
                {
                    // 表示列数分スクロール
                    int intTermMax = MainDataList.SupportData.iCols_interval_Electrickey_Setting;

                    String[] arrNo = MainDataList.TerminalBaseList.Keys.ToArray();
                    string strTypeKey = string.Empty;
                    string strTypeValue = string.Empty;
                    bool bolTmp = false;
                    // Searches backwards, starting just left of the current offset, for the
                    // nearest terminal that is neither IX-SPMIC nor IXW-MA, and makes it the last
                    // of a page of intTermMax terminals.
                    for (int i = SSCommon.g_TerminalDispColsOffset - 1; i >= 0; i--)
                    {
                        strTypeValue = MainDataList.TerminalBaseList[arrNo[i]].TerminalData["BI_DEVICE_TYPE"];
                        strTypeKey = MainDataList.DeviceTypes[strTypeValue].KeyName;
                        if (!strTypeKey.Equals("IX-SPMIC") && !strTypeKey.Equals("IXW-MA"))
                        {
                            // Example: with offset 20, page size 10 and index 19 suitable, the new
                            // offset is 19 - 10 + 1 = 10. If the suitable terminal is at 5, then 5
                            // - 10 is negative and the offset is set to 0.
                            if (i - intTermMax < 0)
                            {
                                SSCommon.g_TerminalDispColsOffset = 0;
                            }
                            else
                            {
                                SSCommon.g_TerminalDispColsOffset = i - intTermMax + 1;
                            }
                            bolTmp = true;
                            break;
                        }
                    }

                    // When there is no suitable terminal to the left, including when the offset is
                    // already 0, a warning is shown and nothing is rebuilt.
                    if (bolTmp == false)
                    {
                        SSCommon.MessageWarning(MessageCommon.MsgComWarPrevNotFound);
                        return;
                    }

                    frmParent.CreateDispChangeMessage();
                    this.RefreshTerminalColsDisp(SqlConn);
                    SSCommon.SetRowGridCursor(this.gdBase);
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
            finally
            {
                frmParent.EndDispChangeMessage();
            }
        }

        /* *********************************************************************/
        /*  機    能  1台分次に進む                                            */
        /*  引    数  なし                                                       */
        /*  戻 り 値  なし                                                       */
        /*  備    考                                                             */
        /* *********************************************************************/
        public void ColNext(SQLiteConnection SqlConn)
        {
            Parent frmParent = (Parent)this.ParentForm;
            try
            {
                if (frmParent.PrepareChgDsp(SqlConn) == true)
                {
                    // 端末情報を取得
                    String[] arrNo = MainDataList.TerminalBaseList.Keys.ToArray();

                    // 表示列数分スクロール
                    int intTermMax = MainDataList.SupportData.iCols_interval_Electrickey_Setting;
                    // Stops when the next page would start at or past the end. With 35 terminals,
                    // offset 30 and page size 10, 40 >= 35 gives the warning.
                    if (SSCommon.g_TerminalDispColsOffset + intTermMax >= arrNo.Length)
                    {
                        SSCommon.MessageWarning(MessageCommon.MsgComWarNextNotFound);
                        return;
                    }

                    string strTypeKey = string.Empty;
                    string strTypeValue = string.Empty;
                    bool bolTmp = false;
                    // The new offset is the first suitable terminal at or after offset plus page
                    // size; for offset 10 and page size 10 the search starts at index 20.
                    for (int i = SSCommon.g_TerminalDispColsOffset + intTermMax; i < arrNo.Length; i++)
                    {
                        strTypeValue = MainDataList.TerminalBaseList[arrNo[i]].TerminalData["BI_DEVICE_TYPE"];
                        strTypeKey = MainDataList.DeviceTypes[strTypeValue].KeyName;
                        if (!strTypeKey.Equals("IX-SPMIC") && !strTypeKey.Equals("IXW-MA"))
                        {
                            SSCommon.g_TerminalDispColsOffset = i;
                            bolTmp = true;
                            break;
                        }
                    }
                    if (bolTmp == false)
                    {
                        SSCommon.MessageWarning(MessageCommon.MsgComWarNextNotFound);
                        return;
                    }

                    frmParent.CreateDispChangeMessage();

                    this.RefreshTerminalColsDisp(SqlConn);
                    SSCommon.SetRowGridCursor(this.gdBase);
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
            finally
            {
                frmParent.EndDispChangeMessage();
            }
        }

        /* *********************************************************************/
        /*  機    能  指定した端末を表示させる                                   */
        /*  引    数  なし                                                       */
        /*  戻 り 値  なし                                                       */
        /*  備    考                                                             */
        /* *********************************************************************/
        public void ColDisp(SQLiteConnection SqlConn, String termColsNo)
        {
            Parent frmParent = (Parent)this.ParentForm;
            try
            {
                // Infoのアドレスと端末番号は違う。その為、一致しているかチェック
                Int32 intDataRow = this.gdBase.Cols.Fixed + this.gdBase.Cols.Frozen;
                string strTermNoTmp = string.Empty;
                TerminalBaseDataList objBaseData = null;
                // First checks the pairs already built, stepping two columns at a time from column
                // 5 so that only use columns are compared. A match only scrolls, with no rebuild
                // and no PrepareChgDsp.
                for (int intRTmp = intDataRow; intRTmp < this.gdBase.Cols.Count; intRTmp++, intRTmp++)
                {
                    strTermNoTmp = this.gdBase.Cols[intRTmp].Name.Substring(this.gdBase.Cols[intRTmp].Name.LastIndexOf("_") + 1);
                    if (termColsNo == strTermNoTmp)
                    {
                        this.gdBase.LeftCol = this.gdBase.Cols[intRTmp].Index;
                        return;
                    }
                }

                // Unknown numbers, numbers found only in IPTerminalList, and IXW-MA or IX-SPMIC
                // terminals each get their own warning.
                objBaseData = null;

                // 端末番号が存在しない場合
                if (!MainDataList.TerminalBaseList.ContainsKey(termColsNo) && !MainDataList.IPTerminalList.ContainsKey(termColsNo))
                {
                    SSCommon.MessageWarning(MessageCommon.MsgComWarTermNotFound);
                }
                else
                {
                    // 対換器の場合
                    if (MainDataList.IPTerminalList.ContainsKey(termColsNo))
                    {
                        // IPTerminalList is checked before TerminalBaseList, so a number present
                        // in both lists is treated as an IP terminal.
                        SSCommon.MessageWarning(MessageCommon.MsgWarTermNotEntryIP);
                        return;
                    }
                    else if (MainDataList.TerminalBaseList.ContainsKey(termColsNo))
                    {
                        objBaseData = MainDataList.TerminalBaseList[termColsNo];
                        string strKeyName = MainDataList.DeviceTypes[objBaseData.TerminalData["BI_DEVICE_TYPE"]].KeyName; ;
                        if (strKeyName == "IXW-MA" || strKeyName == "IX-SPMIC")
                        {
                            SSCommon.MessageWarning(MessageCommon.MsgWarTermNotSupportType);
                            return;
                        }
                    }

                    if (frmParent.PrepareChgDsp(SqlConn) == true)
                    {
                        bool bolTmp = false;

                        String[] arrNo = MainDataList.TerminalBaseList.Keys.ToArray();

                        // The shared offset is set to the terminal's position in TerminalBaseList
                        // key order before the rebuild; a number not among the keys leaves the
                        // display as it is.
                        for (int i = 0; i < arrNo.Length; i++)
                        {
                            if (termColsNo == arrNo[i])
                            {
                                //  一致する端末番号の場合はすべての処理を抜ける。
                                SSCommon.g_TerminalDispColsOffset = i;
                                bolTmp = true;
                                break;
                            }
                        }

                        // 一致するものがあった場合のみ実行
                        if (bolTmp == true)
                        {
                            frmParent.CreateDispChangeMessage();

                            this.RefreshTerminalColsDisp(SqlConn);

                            SSCommon.SetRowGridCursor(this.gdBase);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
            finally
            {
                frmParent.EndDispChangeMessage();
            }
        }

        private void ListElectricKeySetting_Load(object sender, EventArgs e)
        {
            // Runs after the display is loaded so the parent form exists for the cast.
            try
            {
                // フォームのボタン制御
                ((Parent)this.ParentForm).CheckColsDispButton(SSConst.MainPanel.ListElectricKeySetting);
            }
            catch(Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        public  void gdBase_SetupEditor(object sender, RowColEventArgs e)
        {
            try
            {
                // Only text editors get this menu, and a new menu is built each time an editor is
                // set up.
                if (this.gdBase.Editor is System.Windows.Forms.TextBox)
                {
                    // System.Windows.Forms.ContextMenuStripはどこで作っても良い
                    ContextMenuStrip contextMenuStrip = new ContextMenuStrip();
                    contextMenuStrip.Items.Add(SSConstLanguage.LanguageData.ContextCopy, SSCommon.g_ImgCopy);
                    contextMenuStrip.Items.Add(SSConstLanguage.LanguageData.ContextPaste, SSCommon.g_ImgPaste);

                    // イベントを追加
                    contextMenuStrip.Items[0].Click += delegate (object sdr, EventArgs eve)
                    {
                        //編集終了
                        this.gdBase.FinishEditing();

                        // Editing ends before the copy so the typed text is already in the cell
                        // being copied.
                        this.gdBase.CellRangeCopy();
                    };
                    contextMenuStrip.Items[1].Click += delegate (object sdr, EventArgs eve)
                    {
                        //編集終了
                        this.gdBase.FinishEditing();

                        // Editing likewise ends before the paste, so the pasted range overwrites
                        // committed values.
                        this.gdBase.CellRangePaste();
                        int intRStart = this.gdBase.Row;
                        int intCStart = this.gdBase.Col;
                        int intREnd = this.gdBase.RowSel;
                        int intCEnd = this.gdBase.ColSel;

                        // Row and RowSel, or Col and ColSel, are reversed when a selection is
                        // dragged up or left; swapping them gives top-left to bottom-right bounds.
                        if (intRStart > intREnd)
                        {
                            int tmp = intRStart;
                            intRStart = intREnd;
                            intREnd = tmp;
                        }
                        if (intCStart > intCEnd)
                        {
                            int tmp = intCStart;
                            intCStart = intCEnd;
                            intCEnd = tmp;
                        }

                        for (int intCnt = intCStart; intCnt <= intCEnd; intCnt++)
                        {
                            for (int intRCnt = intRStart; intRCnt <= intREnd; intRCnt++)
                            {
                                // Boolean columns are skipped. Every other pasted cell is passed
                                // to gdBase_AfterEdit so that key cell colours follow the pasted
                                // use values.
                                if (this.gdBase.Cols[intCnt].DataType != null && this.gdBase.Cols[intCnt].DataType.Equals(typeof(System.Boolean)))
                                {
                                    //内容設定なし
                                }
                                else
                                {
                                    gdBase_AfterEdit(sender, new RowColEventArgs(intRCnt, intCnt));
                                }
                            }
                        }

                    };
                    // ContextMenuStripを入力ボックス(編集コントロール)のプロパティに設定
                    this.gdBase.Editor.ContextMenuStrip = contextMenuStrip;
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        private void gdBase_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // The selection corners are normalised first, as in the paste paths, so the Delete
                // loop can run from low to high indexes.
                int intRow = this.gdBase.Row;
                int intCol = this.gdBase.Col;
                int intRowSel = this.gdBase.RowSel;
                int intColSel = this.gdBase.ColSel;

                // バック・デリートのオーバーライド
                if (intRow > intRowSel)
                {
                    int tmp = intRow;
                    intRow = intRowSel;
                    intRowSel = tmp;
                }
                if (intCol > intColSel)
                {
                    int tmp = intCol;
                    intCol = intColSel;
                    intColSel = tmp;
                }

                // バック・デリートの処理　データ取得して鍵番号列なら入力を無効にする
                string strData = SSCommon.TryParseString(this.gdBase.GetData(intRow, intCol));

                // Delete clears key cells across the selection instead of letting the grid clear
                // them.
                if (e.KeyCode == Keys.Delete)
                {
                    for (int j = intCol; j <= intColSel; j++)
                    {
                        //列チェックを入れる為
                        if ((uint)j <= (uint)(COL_FROZEN - 1))
                        {
                            // Header columns 0 to 4 fall here: the unsigned cast folds j >= 0 and
                            // j <= 4 into one test, and the key is left to the grid's default
                            // handling.
                            e.Handled = false;
                        }
                        else
                        {
                            // A selection that reaches any use column cancels the rest of the
                            // delete; key columns to its left in the selection have already been
                            // cleared.
                            if (this.gdBase.Cols[j].Name.Contains("FU_IP_UNLOCK_SET_TERM"))
                            {
                                e.Handled = true;
                                return;
                            }

                            for (int i = intRow; i <= intRowSel; i++)
                            {
                                // Greyed key cells are left alone; all others are cleared through
                                // the grid's CellEditable.
                                if (this.gdBase.GetCellRange(i, j).StyleDisplay.BackColor != SSConst.m_ColorUnEditable)
                                {
                                    gdBase.CellEditable(i, j, "");
                                }
                            }
                        }
                    }
                }
                else if (e.KeyData == (Keys.V | Keys.Control) ||
                    e.KeyData == (Keys.Insert | Keys.Shift))
                {
                    // Paste is handled here instead of by the grid. Each cell of the pasted range
                    // is then passed to AfterEdit, Boolean columns included.
                    e.Handled = true;
                    this.gdBase.CellRangePaste();
                    int intRStart = this.gdBase.Row;
                    int intCStart = this.gdBase.Col;
                    int intREnd = this.gdBase.RowSel;
                    int intCEnd = this.gdBase.ColSel;

                    if (intRStart > intREnd)
                    {
                        int tmp = intRStart;
                        intRStart = intREnd;
                        intREnd = tmp;
                    }
                    if (intCStart > intCEnd)
                    {
                        int tmp = intCStart;
                        intCStart = intCEnd;
                        intCEnd = tmp;
                    }

                    for (int intCnt = intCStart; intCnt <= intCEnd; intCnt++)
                    {
                        for (int intRCnt = intRStart; intRCnt <= intREnd; intRCnt++)
                        {
                            gdBase_AfterEdit(sender, new RowColEventArgs(intRCnt, intCnt));
                        }
                    }
                }
                else if (e.KeyData == (Keys.C | Keys.Control))
                {
                    // Copy is likewise taken over by the grid's own CellRangeCopy.
                    e.Handled = true;
                    this.gdBase.CellRangeCopy();
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// 編集行の場合は、エディットモードにて、キー押下がされた(入力が発生)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void gdBase_KeyDownEdit(object sender, C1.Win.C1FlexGrid.KeyEditEventArgs e)
        {
            try
            {
                // Backspace and Delete inside the editor are left to the editor, unlike the range
                // clear in gdBase_KeyDown.
                if (e.KeyCode == Keys.Back || e.KeyCode == Keys.Delete)
                {
                    //バック、デリートの場合は無効
                    return;
                }

                // Alt+Enter is marked handled so the grid doesn't act on it.
                if ((Control.ModifierKeys == Keys.Alt) && (e.KeyCode == Keys.Return))
                {
                    //alt + entreの場合は更新しない
                    e.Handled = true;
                }

                if (e.KeyData == (Keys.V | Keys.Control) ||
                    e.KeyData == (Keys.Insert | Keys.Shift))
                {
                    //編集終了
                    e.Handled = true;
                    // Paste from inside the editor first commits the edit. It then runs the same
                    // range paste and AfterEdit pass as the editor's context menu, skipping
                    // Boolean columns.
                    this.gdBase.FinishEditing();

                    this.gdBase.CellRangePaste();
                    int intRStart = this.gdBase.Row;
                    int intCStart = this.gdBase.Col;
                    int intREnd = this.gdBase.RowSel;
                    int intCEnd = this.gdBase.ColSel;

                    if (intRStart > intREnd)
                    {
                        int tmp = intRStart;
                        intRStart = intREnd;
                        intREnd = tmp;
                    }
                    if (intCStart > intCEnd)
                    {
                        int tmp = intCStart;
                        intCStart = intCEnd;
                        intCEnd = tmp;
                    }

                    for (int intCnt = intCStart; intCnt <= intCEnd; intCnt++)
                    {
                        for (int intRCnt = intRStart; intRCnt <= intREnd; intRCnt++)
                        {
                            if (this.gdBase.Cols[intCnt].DataType != null && this.gdBase.Cols[intCnt].DataType.Equals(typeof(System.Boolean)))
                            {
                                //内容設定なし
                            }
                            else
                            {
                                gdBase_AfterEdit(this.gdBase, new RowColEventArgs(intRCnt, intCnt));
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

        /// <summary>
        /// セル編集後
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gdBase_AfterEdit(object sender, RowColEventArgs e)
        {
            try
            {
                int intRow = e.Row;
                int intCol = e.Col;
                string strColName = string.Empty;

                //列チェックを入れる為
                if ((uint)intCol <= (uint)(COL_FROZEN - 1))
                {
                    //何もせず処理抜け
                }
                else
                {
                    // Only use columns are checked; header and key columns are ignored.
                    if (this.gdBase.Cols[intCol].Name.IndexOf("FU_IP_UNLOCK_SET_TERM") >= 0)
                    {
                        strColName = this.gdBase.Cols[intCol].Name.Substring(this.gdBase.Cols[intCol].Name.LastIndexOf("_") + 1);
                        string strTmp = SSCommon.TryParseString(this.gdBase.GetData(intRow, intCol));
                        CellRange crTmp = this.gdBase.GetCellRange(intRow, intCol + 1);
                        // Use value 2 toward a known terminal makes the key cell editable or marks
                        // it changed; any other value greys it.
                        if (strTmp.Equals("2") && MainDataList.TerminalBaseList.ContainsKey(strColName))
                        {
                            string strRowNo = SSCommon.TryParseString(this.gdBase.GetData(intRow, "BI_NODE_NO"));
                            string strTableName = string.Empty;
                            string strColNo = this.gdBase.Cols[intCol].Name;
                            string strWorkColNo = strColNo.Substring(strColNo.LastIndexOf("_") + 1);

                            string strType = string.Empty;
                            string strKeyNameType = string.Empty;
                            if (MainDataList.TerminalBaseList.ContainsKey(strWorkColNo))
                            {
                                strType = SSCommon.TBDataListRead(MainDataList.TerminalBaseList[strWorkColNo], "BI_DEVICE_TYPE");
                                strKeyNameType = MainDataList.DeviceTypes[strType].KeyName;
                            }
                            // IX-SOFT targets keep the key cell colour set when the row was built.
                            if(strKeyNameType=="IX-SOFT" )
                            {
                                return;
                            }

                            SQLiteConnection SqlConn = SQLCommon.ROpenDataBese();
                            strTableName = SSCommon.DBGetTable(SqlConn, strRowNo);
                            // Reads the stored value for this target from the table that
                            // DBGetTable returns for the row's terminal. The LIKE pattern is the
                            // target number followed by &&&, for example 012&&&% for column
                            // FU_IP_UNLOCK_SET_TERM_012.
                            string strSql = "SELECT VALUE FROM " + strTableName + " WHERE KEYNAME='FU_IP_UNLOCK_SET' AND VALUE LIKE @Value";
                            string strTmp2 = string.Empty;
                            using (SQLiteCommand objCmd = new SQLiteCommand(strSql, SqlConn))
                            {
                                objCmd.Parameters.AddWithValue("@Value", strWorkColNo + "&&&%");
                                // ExecuteScalar yields null when no row matches, and
                                // Convert.ToString turns that into an empty string.
                                strTmp2 = Convert.ToString(objCmd.ExecuteScalar());
                            }
                            // The connection used for this lookup was opened from
                            // SQLCommon.ROpenDataBese just above and is closed once the value is
                            // read.
                            SQLCommon.CloseDataBese(ref SqlConn);

                            List<string> lsTmp = SSCommon.SubStringData(strTmp2);
                            // Item 2 of the split stored value is taken as the saved key and
                            // compared with the key cell.
                            string strKey = SSCommon.GetArrayItem(lsTmp, 2);
                            string strKeyNew = SSCommon.TryParseString(this.gdBase.GetData(intRow, intCol + 1));

                            //元の値と違う場合
                            if (strKey != strKeyNew)
                            {
                                // A key that differs from the stored one is shown in the editing
                                // colour, and an equal one in the editable colour.
                                crTmp.StyleNew.BackColor = SSConst.m_ColorEditing;
                            }
                            else
                            {
                                crTmp.StyleNew.BackColor = SSConst.m_ColorEditable;
                            }

                        }
                        else
                        {
                            // Any use value other than 2, or a target that isn't a known terminal,
                            // greys the key cell.
                            crTmp.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }

        }

        ///////////////////////////////////////////////////
        //  入力Check
        private void gdBase_ValidateEdit(object sender, C1.Win.C1FlexGrid.ValidateEditEventArgs e)
        {
            try
            {
                string strData = this.gdBase.Editor.Text;
                ErrChkCommon objCheck = new ErrChkCommon();

                int intColSel = e.Col;

                // For non-header columns, passes the editor's text to the grid's CellEditable
                // while the edit is being validated.
                if ((uint)intColSel > (uint)(COL_FROZEN - 1))
                {
                    this.gdBase.CellEditable(e.Row, e.Col, this.gdBase.Editor.Text);
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        ///////////////////////////////////////////////////
        //  アップデート
        private void gdBase_SelChange(object sender, EventArgs e)
        {
            try
            {
                // Data rows with a node number update the shared SSCommon.g_TerminalNumber. On a
                // title row, or on a row without a number, the previous number is kept and still
                // sent to the parent's device type label.
                if (this.gdBase.Row >= this.gdBase.Rows.Fixed + this.gdBase.Rows.Frozen &&
                    !string.IsNullOrEmpty(SSCommon.TryParseString(this.gdBase.GetData(this.gdBase.Row, "BI_NODE_NO"))))
                {
                    SSCommon.g_TerminalNumber = SSCommon.TryParseString(this.gdBase.GetData(this.gdBase.Row, "BI_NODE_NO"));
                }

                //SelChange用フォームチェンジ
                ((Parent)this.ParentForm).SetDeviceTypeLabel(SSCommon.g_TerminalNumber);

            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        private void InitializeContextMenu()
        {
            try
            {
                // System.Windows.Forms.ContextMenuStripはどこで作っても良い
                ContextMenuStrip contextMenuStrip = new ContextMenuStrip();
                contextMenuStrip.Items.Add(SSConstLanguage.LanguageData.ContextCopy, SSCommon.g_ImgCopy);
                contextMenuStrip.Items.Add(SSConstLanguage.LanguageData.ContextPaste, SSCommon.g_ImgPaste);

                // イベントを追加
                contextMenuStrip.Items[0].Click += delegate (object sender, EventArgs e) { this.gdBase.CellRangeCopy(); };
                // Unlike the other paste paths, this one walks rows in the outer loop and columns
                // in the inner loop, and it doesn't skip Boolean columns.
                contextMenuStrip.Items[1].Click += delegate (object sender, EventArgs e)
                {
                    this.gdBase.CellRangePaste();
                    int intRStart = this.gdBase.Row;
                    int intCStart = this.gdBase.Col;
                    int intREnd = this.gdBase.RowSel;
                    int intCEnd = this.gdBase.ColSel;

                    if (intRStart > intREnd)
                    {
                        int tmp = intRStart;
                        intRStart = intREnd;
                        intREnd = tmp;
                    }
                    if (intCStart > intCEnd)
                    {
                        int tmp = intCStart;
                        intCStart = intCEnd;
                        intCEnd = tmp;
                    }

                    for (int intRCnt = intRStart; intRCnt <= intREnd; intRCnt++)
                    {
                        for (int intCnt = intCStart; intCnt <= intCEnd; intCnt++)
                        {
                            this.gdBase_AfterEdit(this.gdBase, new RowColEventArgs(intRCnt, intCnt));
                        }
                    }
                };
                // ContextMenuStripをフォームのプロパティに設定
                this.gdBase.ContextMenuStrip = contextMenuStrip;
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
                // Rethrown so the constructor's catch reports the failure.
                throw;
            }
        }
        protected override void Dispose(bool disposing)
        {
            // Releases designer components only during an explicit dispose, then lets the base
            // class finish.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
	        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ListElectricKeySetting));
            this.gdBase = new Controls.BaseGrid();
            this.lblInputRequired = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.gdBase)).BeginInit();
            this.SuspendLayout();
            // 
            // gdBase
            // 
            this.gdBase.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.gdBase.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Custom;
            this.gdBase.AutoClipboard = true;
            this.gdBase.ColumnInfo = "5,0,0,0,0,90,Columns:0{Style:\"BackColor:AliceBlue;\";}\t1{Style:\"BackColor:AliceBlu" +
    "e;\";}\t2{Style:\"BackColor:AliceBlue;\";}\t3{Style:\"BackColor:AliceBlue;\";}\t4{Style:" +
    "\"BackColor:AliceBlue;\";}\t";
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
            this.lblInputRequired.Location = new System.Drawing.Point(229, 9);
            this.lblInputRequired.Name = "lblInputRequired";
            this.lblInputRequired.Size = new System.Drawing.Size(35, 12);
            this.lblInputRequired.TabIndex = 0;
            this.lblInputRequired.Text = "label1";
            // 
            // ListElectricKeySetting
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(300, 300);
            this.Controls.Add(this.lblInputRequired);
            this.Controls.Add(this.gdBase);
            this.Name = "ListElectricKeySetting";
            this.Text = "ListElectricKeySetting";
            ((System.ComponentModel.ISupportInitialize)(this.gdBase)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
