/*
 * Edits, for each interphone, which other stations may unlock it and with which key number.
 * BuildGrid lays out three frozen identity columns plus one use/key column pair per station in the
 * current column page. It then reads each row station's stored unlock data from SQLite and greys
 * out pairs that station does not hold. AfterEdit records touched rows in m_EditRows. SavePage
 * first validates every key whose use value is 2 in those rows. It then merges the edited cells
 * into freshly read unlock data and writes it back through ReadWriteSettingFile. Paging, OK and
 * Cancel follow the save-before-move pattern, with page offsets kept in SSCommon's shared statics.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using SupportTool.Commons;
using SupportTool.ConfigFiles;
using SupportTool.Displays;
using static SupportTool.Commons.SSConstLanguage;

namespace SupportTool.Dialogs
{
    /// <summary>
    /// 電気錠(解錠)設定ダイアログ
    /// </summary>
    /// <remarks>
    /// Rows are the interphones, and each other station (IX-SPMIC and IXW-MA excepted) has a
    /// pair of columns: unlock use (FU_IP_UNLOCK_SET) and key number. Only pairs the row's
    /// station already holds can be edited. One page at a time (DialogType.ElectricKeySetting).
    /// </remarks>
    public partial class ElectricKeySettingDialog : SupportTool.Forms.DialogDisplay
    {
        /// <summary>列 - 端末番号</summary>
        private const int COL_NUMBER = 0;
        /// <summary>端末情報の列数(番号・名称・機種)</summary>
        private const int COL_FROZEN = 3;

        /// <summary>DB接続</summary>
        private SQLiteConnection m_SqlConn;
        /// <summary>メインフォーム</summary>
        private Parent m_MainForm;
        /// <summary>編集した行</summary>
        private HashSet<int> m_EditRows = new HashSet<int>();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="SqlConn">DB接続</param>
        /// <param name="mainForm">メインフォーム</param>
        public ElectricKeySettingDialog(SQLiteConnection SqlConn, Parent mainForm)
        {
            try
            {
                SSCommon.WriteLog("Debug::ElectricKeySettingDialog::" + MethodBase.GetCurrentMethod().Name + "::START:");
                m_SqlConn = SqlConn;
                m_MainForm = mainForm;
                InitializeComponent();
                // The title text comes from the FU_UNLOCK_SOUND tree menu node. A missing node
                // would throw here and be reported and rethrown by the catch below.
                string strTitle = MainDataList.TreeMenuNodes["FU_UNLOCK_SOUND"].NodeText;
                this.Text = LanguageData.CmnMainCaption + " - [" + strTitle + "]";
                this.Font = new Font(SSCommon.g_DefaultFont, 9);
                this.lblTitle.Font = new Font(SSCommon.g_DefaultFont, 14.25F, FontStyle.Bold);
                this.lblTitle.Text = strTitle;
                this.lblText.Text = LanguageData.DlgGridInputRequired;
                this.lblText.ForeColor = Color.Red;
                this.btnRowPrev.Text = LanguageData.DlgCommonBtnPrevDisp + " (" + LanguageData.DlgCommonLblDispRows + ")";
                this.btnRowNext.Text = LanguageData.DlgCommonBtnNextDisp + " (" + LanguageData.DlgCommonLblDispRows + ")";
                this.btnColPrev.Text = LanguageData.DlgCommonBtnPrevDisp + " (" + LanguageData.DlgCommonLblDispCols + ")";
                this.btnColNext.Text = LanguageData.DlgCommonBtnNextDisp + " (" + LanguageData.DlgCommonLblDispCols + ")";
                this.btnOk.Text = LanguageData.DlgCommonBtnOK;
                this.btnCancel.Text = LanguageData.DlgCommonBtnCancel;
                this.gdBase.Styles[CellStyleEnum.Normal].Font = new Font(SSCommon.g_DefaultFont, 9f);
                this.gdBase.ScrollBars = ScrollBars.Both;

                // Both offsets are reset; the column offset is then replaced just below.
                SSCommon.g_TerminalDispRowsOffset = 0;
                SSCommon.g_TerminalDispColsOffset = 0;
                // 先頭の列がIX-SPMIC・IXW-MAにならないようにする
                string[] keys = MainDataList.TerminalBaseList.Keys.ToArray();
                // Starts the column page at the first station whose type CheckColsDisplayTermType
                // accepts. FindIndex returns -1 when none is accepted, and Math.Max turns that
                // into 0. Example: if keys 0 and 1 are excluded types and key 2 is allowed, the
                // offset becomes 2.
                SSCommon.g_TerminalDispColsOffset = Math.Max(0, Array.FindIndex(keys, k => SSCommon.CheckColsDisplayTermType(SSConst.DialogType.ElectricKeySetting, KindOf(k))));
                this.BuildGrid();

                // BuildGrid paints pairs the row's station does not hold with m_ColorUnEditable,
                // and edits on those cells are cancelled here. Colours are compared by ARGB
                // because Color equality also compares names and would miss an identically
                // coloured cell.
                this.gdBase.ValidateEdit += (s, e) =>
                {
                    // 保持していない組合せは編集不可
                    if (this.gdBase.GetCellRange(e.Row, e.Col).StyleDisplay.BackColor.ToArgb() == SSConst.m_ColorUnEditable.ToArgb())
                    {
                        e.Cancel = true;
                    }
                };
                // Every completed edit marks its row. Only marked rows are validated and written,
                // so untouched rows keep their stored values.
                this.gdBase.AfterEdit += (s, e) => m_EditRows.Add(e.Row);
                // ChangePage saves the marked rows before the callback moves the page; the rebuild
                // then clears the marks.
                this.btnRowPrev.Click += (s, e) => this.ChangePage(() => SSCommon.ChangeRowsVisible(false, SSConst.DialogType.ElectricKeySetting));
                this.btnRowNext.Click += (s, e) => this.ChangePage(() => SSCommon.ChangeRowsVisible(true, SSConst.DialogType.ElectricKeySetting));
                this.btnColPrev.Click += (s, e) => this.ChangePage(() => SSCommon.ChangeColsVisible(false, SSConst.DialogType.ElectricKeySetting));
                this.btnColNext.Click += (s, e) => this.ChangePage(() => SSCommon.ChangeColsVisible(true, SSConst.DialogType.ElectricKeySetting));
                // OK closes only when every marked row passed the key check and was written.
                this.btnOk.Click += (s, e) => { if (this.SavePage()) { this.Close(); } };
                this.btnCancel.Click += (s, e) => this.Close();
                SSCommon.SetControlText(this.Controls, this.Name);
                SSCommon.WriteLog("Debug::ElectricKeySettingDialog::" + MethodBase.GetCurrentMethod().Name + "::END  :");
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
                // Constructor failures are reported and rethrown, so callers never get a partly
                // built dialog.
                throw;
            }
        }

        /// <summary>
        /// 端末の機種名
        /// </summary>
        private static string KindOf(string strNo)
        {
            // Reads the station's BI_DEVICE_TYPE and maps it through DeviceTypes to its KeyName.
            // Both lookups are indexers, so the station number and its type must already exist in
            // those lists.
            return MainDataList.DeviceTypes[SSCommon.TBDataListRead(MainDataList.TerminalBaseList[strNo], "BI_DEVICE_TYPE")].KeyName;
        }

        /// <summary>
        /// 現在の表示位置でグリッドを作成
        /// </summary>
        private void BuildGrid()
        {
            // Painting is suspended during the rebuild, and the finally resumes it even if
            // building throws.
            this.gdBase.BeginUpdate();
            try
            {
                // Marks belong to the grid being replaced; ChangePage has already saved them, and
                // the constructor has none.
                m_EditRows.Clear();
                string[] keys = MainDataList.TerminalBaseList.Keys.ToArray();
                string[] titles = { "BI_NODE_NO", "BI_DEVICE_NAME", "BI_DEVICE_TYPE" };
                // The grid is rebuilt from scratch: one fixed header row, with the three identity
                // columns frozen so they stay visible while the station pairs scroll.
                this.gdBase.Rows.Count = 1;
                this.gdBase.Rows.Fixed = 1;
                this.gdBase.Cols.Fixed = 0;
                this.gdBase.Cols.Count = COL_FROZEN;
                this.gdBase.Cols.Frozen = COL_FROZEN;
                for (int i = 0; i < COL_FROZEN; i++)
                {
                    this.gdBase.SetData(0, i, MainDataList.HeaderCaptions[titles[i]].Code5);
                    this.gdBase.Cols[i].AllowEditing = false;
                    this.gdBase.Cols[i].StyleNew.BackColor = SSConst.m_TitleGridColor;
                }
                // UnlockSet's string keys are parsed to int and placed in a SortedList used as the
                // DataMap of the int-typed use column, so a stored number displays as its item
                // text. A non-numeric key makes int.Parse throw.
                SortedList useMap = new SortedList();
                foreach (string value in ComboBoxItems.UnlockSet.Keys)
                {
                    useMap.Add(int.Parse(value), ComboBoxItems.UnlockSet[value]);
                }

                // 列:相手端末ごとに 解錠有効/鍵番号
                int iColStart = 0;
                int iColEnd = 0;
                // The page bounds for FU_IP_UNLOCK_SET come from the shared column offset. The
                // loop also stops at keys.Length, so a window past the last station adds nothing.
                SSCommon.GetTermDispColsIndex("FU_IP_UNLOCK_SET", ref iColStart, ref iColEnd);
                for (int i = iColStart; i < iColEnd && i < keys.Length; i++)
                {
                    // Excluded types are skipped without widening the window, so a page can hold
                    // fewer pairs than its window size.
                    if (!SSCommon.CheckColsDisplayTermType(SSConst.DialogType.ElectricKeySetting, KindOf(keys[i])))
                    {
                        continue;
                    }
                    string strHead = keys[i] + " / " + SSCommon.TBDataListRead(MainDataList.TerminalBaseList[keys[i]], "BI_DEVICE_NAME");
                    // Pairs are always added use column first, then key column. Every later loop
                    // relies on this: from COL_FROZEN in steps of 2, column j is a use column and
                    // j + 1 is its key.
                    Column use = this.gdBase.Cols.Add();
                    // The target station number is the column name after the prefix; BuildGrid and
                    // SavePage recover it with Substring.
                    use.Name = "FU_IP_UNLOCK_SET_TERM_" + keys[i];
                    use.DataType = typeof(int);
                    use.DataMap = useMap;
                    this.gdBase.SetData(0, use.Index, strHead);
                    Column key = this.gdBase.Cols.Add();
                    key.Name = "FU_IP_UNLOCK_SET_KEY_" + keys[i];
                    this.gdBase.SetData(0, key.Index, strHead + " " + LanguageData.DlgGridUnlockKey);
                }

                // 行:インターホン
                int iRowStart = 0;
                int iRowEnd = 0;
                SSCommon.GetTermDispRowsIndex(ref iRowStart, ref iRowEnd);
                // Rows come from a separate row window over the same station list, with
                // CheckRowsDisplayTermType filtering which types appear as rows.
                for (int i = iRowStart; i < iRowEnd && i < keys.Length; i++)
                {
                    if (!SSCommon.CheckRowsDisplayTermType(SSConst.DialogType.ElectricKeySetting, KindOf(keys[i])))
                    {
                        continue;
                    }
                    TerminalBaseDataList tbData = MainDataList.TerminalBaseList[keys[i]];
                    this.gdBase.Rows.Add();
                    int iRow = this.gdBase.Rows.Count - 1;
                    this.gdBase.SetData(iRow, COL_NUMBER, keys[i]);
                    this.gdBase.SetData(iRow, 1, SSCommon.TBDataListRead(tbData, "BI_DEVICE_NAME"));
                    this.gdBase.SetData(iRow, 2, Device.GetCompatibleTypeName(SSCommon.TBDataListRead(tbData, "BI_DEVICE_TYPE")));
                    Dictionary<string, string> dicUnlock = new Dictionary<string, string>();
                    // dicUnlock is keyed by target station number. A target missing from it means
                    // this row's station holds no unlock pair for that target.
                    SSCommon.DBUnlockDataRead(m_SqlConn, keys[i], ref dicUnlock);
                    for (int j = COL_FROZEN; j < this.gdBase.Cols.Count; j += 2)
                    {
                        string strTarget = this.gdBase.Cols[j].Name.Substring("FU_IP_UNLOCK_SET_TERM_".Length);
                        if (!dicUnlock.ContainsKey(strTarget))
                        {
                            // Both cells get the colour ValidateEdit checks, and the key shows
                            // "-". SavePage skips these columns because the target is absent from
                            // its re-read dictionary.
                            this.gdBase.GetCellRange(iRow, j).StyleNew.BackColor = SSConst.m_ColorUnEditable;
                            this.gdBase.GetCellRange(iRow, j + 1).StyleNew.BackColor = SSConst.m_ColorUnEditable;
                            this.gdBase.SetData(iRow, j + 1, "-");
                            continue;
                        }
                        // Item 0 of the stored value becomes the int use cell and item 1 the key
                        // cell, the same order SavePage writes them in.
                        List<string> values = SSCommon.SubStringData(dicUnlock[strTarget]);
                        this.gdBase.SetData(iRow, j, SSCommon.TryParseInt32(SSCommon.GetArrayItem(values, 0)));
                        this.gdBase.SetData(iRow, j + 1, SSCommon.GetArrayItem(values, 1));
                    }
                }
            }
            finally
            {
                this.gdBase.EndUpdate();
            }
            // The column buttons are checked against the full TerminalBaseList count, including
            // station types the loop skipped.
            SSCommon.CheckColsDispButton(SSConst.DialogType.ElectricKeySetting, this.btnColPrev, this.btnColNext, MainDataList.TerminalBaseList.Count);
        }

        /// <summary>
        /// 表示ページの切替え(現在ページを保存してから)
        /// </summary>
        /// <param name="change">表示位置を変更する処理(false:変更あり)</param>
        private void ChangePage(Func<bool> change)
        {
            try
            {
                // The marked rows are saved before the page moves, and the grid is rebuilt only
                // when the offset actually changed.
                if (this.SavePage() && !change())
                {
                    this.BuildGrid();
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// 編集した行の入力チェックと保存
        /// </summary>
        /// <returns>true:保存済み</returns>
        private bool SavePage()
        {
            // Commits an open editor so its value is in the grid before the marked rows are read.
            this.gdBase.FinishEditing();
            ErrChkCommon cErrChk = new ErrChkCommon();
            // 入力チェック(有効な組合せの鍵番号)
            foreach (int iRow in m_EditRows)
            {
                string strNo = SSCommon.TryParseString(this.gdBase.GetData(iRow, COL_NUMBER));
                // The key format depends on the row station's release type: NewIX stations use the
                // FU_IP_UNLOCK_SET_KEY input style, all others FU_UNLOCK_KEY.
                string strStyle = SSCommon.ChkReleaseType(MainDataList.TerminalBaseList[strNo]) == "NewIX" ? "FU_IP_UNLOCK_SET_KEY" : "FU_UNLOCK_KEY";
                for (int j = COL_FROZEN; j < this.gdBase.Cols.Count; j += 2)
                {
                    string strKey = SSCommon.TryParseString(this.gdBase.GetData(iRow, j + 1));
                    // Only a pair whose use value is "2" has its key checked. The first failure
                    // paints that key cell with the error colour, warns and returns.
                    if (SSCommon.TryParseString(this.gdBase.GetData(iRow, j)) == "2" && !cErrChk.IsInputItem(strStyle, strKey, false))
                    {
                        InputStyleList style = MainDataList.InputStyle[strStyle];
                        this.gdBase.GetCellRange(iRow, j + 1).StyleNew.BackColor = SSConst.m_ColorErr;
                        // The reported minimum is at least 1; for example, a MinLength of 0 is
                        // shown as 1.
                        SSCommon.MessageWarning(MessageCommon.MsgComWarKeyLengthOver.Replace("[strReplace1]", SSCommon.TryParseString(Math.Max(1, style.MinLength)))
                            .Replace("[strReplace2]", SSCommon.TryParseString(style.MaxLength)).Replace("[strReplace3]", LanguageData.DlgGridUnlockKey));
                        return false;
                    }
                }
            }
            // Each row's unlock data is re-read from the database and only targets on this page
            // are overwritten, so targets outside the current column page keep their stored
            // values.
            foreach (int iRow in m_EditRows)
            {
                string strNo = SSCommon.TryParseString(this.gdBase.GetData(iRow, COL_NUMBER));
                TerminalDataList objBufData = new TerminalDataList();
                SSCommon.SettingDataInit(ref objBufData);
                Dictionary<string, string> dicUnlock = new Dictionary<string, string>();
                SSCommon.DBUnlockDataRead(m_SqlConn, strNo, ref dicUnlock);
                for (int j = COL_FROZEN; j < this.gdBase.Cols.Count; j += 2)
                {
                    string strTarget = this.gdBase.Cols[j].Name.Substring("FU_IP_UNLOCK_SET_TERM_".Length);
                    string strUse = SSCommon.TryParseString(this.gdBase.GetData(iRow, j));
                    // Targets the station does not hold, and pairs with no use value, are left as
                    // stored.
                    if (dicUnlock.ContainsKey(strTarget) && !string.IsNullOrEmpty(strUse))
                    {
                        // 無効の場合は鍵番号も削除
                        dicUnlock[strTarget] = strUse + "&&&" + (strUse == "1" ? string.Empty : SSCommon.TryParseString(this.gdBase.GetData(iRow, j + 1)));
                    }
                }
                // objBufData is freshly initialised by SettingDataInit and carries only this
                // merged UnlockSet for the FU_IP_UNLOCK_SET write below.
                objBufData.UnlockSet = dicUnlock;
                SSCommon.ReadWriteSettingFile(m_SqlConn, strNo, objBufData, null, new List<string> { "FU" }, new List<string> { "FU_IP_UNLOCK_SET" }, false);
            }
            // Marks are cleared only after every row is written; a failed check returns earlier
            // and leaves them for the next attempt.
            m_EditRows.Clear();
            return true;
        }
    }
}
