/*
 * Edits the IP terminal list in a grid and, on register, saves it to IPTerminalList.txt and
 * rewrites the settings of every terminal whose address book holds an IP terminal that was renamed
 * or removed. The constructor fills the grid from MainDataList.IPTerminalList and adds one blank
 * row. AfterEdit then keeps adding a blank row until m_MaxCount data rows exist. On OK, CheckInput
 * turns the kept rows into lines and numbers, and the old list is copied before the file is saved
 * and reloaded. Deleted and changed numbers are found by comparing that copy with the reloaded
 * list, and UpdateTerminals rewrites the affected terminals over one SQLite connection.
 * LocationCreate saves location edits at once and renames or clears the location cells in the
 * grid.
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
using SupportTool.Forms;
using SupportTool.Sql;
using static SupportTool.Commons.SSConstLanguage;

namespace SupportTool.Dialogs
{
    /// <summary>
    /// IP端末アドレス帳ダイアログ
    /// </summary>
    /// <remarks>
    /// IP端末(IPTerminalList.txt: 番号、名称、読み、設置場所)を一覧で追加・編集・削除する。
    /// 登録すると、名称などを変えた IP 端末や削除した IP 端末をアドレス帳に持つ端末の設定も書き直す。
    /// 設置場所の登録(LocationCreate)はその場で保存され、UpdateLocation が立つ。
    /// </remarks>
    public partial class IPTermAddressCreate : DialogDisplay
    {
        // 列
        private const int COL_DELETE = 0;
        /// <summary>
        /// These indexes are positions in COL_KEYS. The columns from COL_NO to COL_LOC are also the
        /// field order of each saved line.
        /// </summary>
        private const int COL_NO = 1;
        private const int COL_NAME = 2;
        private const int COL_KANA = 3;
        private const int COL_LOC = 4;
        /// <summary>各列の項目キー(列名、入力検査のキー)</summary>
        private static readonly string[] COL_KEYS = { "CONS_SELECT", "SI_IP_TERMINAL_NO", "SI_IP_TERMINAL_NAME", "SI_IP_TERMINAL_KANA", "SI_IP_TERMINAL_LOC" };

        /// <summary>登録できる IP 端末数(読込み時の上限と同じ)</summary>
        private int m_MaxCount;

        /// <summary>
        /// 設置場所を登録し直したとき true(登録ボタンを押さずに閉じても立ったまま)
        /// </summary>
        public bool UpdateLocation { get; private set; }

        /// <summary>
        /// 初期化
        /// </summary>
        public IPTermAddressCreate()
        {
            try
            {
                InitializeComponent();
                this.Font = new Font(SSCommon.g_DefaultFont, 9);
                this.lblTitle.Font = new Font(SSCommon.g_DefaultFont, 14.25F, FontStyle.Bold);
                this.gdBase.Styles[CellStyleEnum.Normal].Font = new Font(SSCommon.g_DefaultFont, 9F);
                this.Text = LanguageData.CmnMainCaption + " - [" + LanguageData.DlgTitleIPTermAddress + "]";
                this.lblTitle.Text = LanguageData.DisplayTitleIPTermAddress;
                this.btnLocation.Text = LanguageData.SiLblLocationBtnLocationList;
                this.btnOK.Text = LanguageData.DlgCommonBtnRegister;
                this.btnCancel.Text = LanguageData.DlgCommonBtnCancel;
                // The cap counts data rows only and excludes the header row: 9999 in extend mode,
                // otherwise 500.
                m_MaxCount = SSCommon.IsExistExtendMode() ? 9999 : 500;

                // The grid must have its columns before SetLocationEditor sets the editor on the
                // location column.
                InitializeGrid();
                SetLocationEditor();
                this.gdBase.ValidateEdit += new ValidateEditEventHandler(this.gdBase_ValidateEdit);
                this.gdBase.AfterEdit += new RowColEventHandler(this.gdBase_AfterEdit);
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
                // After the error is shown it is rethrown, so the caller never receives a
                // half-built dialog.
                throw;
            }
        }

        /// <summary>
        /// 一覧の初期化: 登録済みの IP 端末と、追加用の空行
        /// </summary>
        private void InitializeGrid()
        {
            // Row 0 is the single fixed header row, so data rows start at index Rows.Fixed, which
            // is 1.
            gdBase.Rows.Count = 1;
            gdBase.Rows.Fixed = 1;
            gdBase.Cols.Count = COL_KEYS.Length;
            gdBase.Cols.Fixed = 0;
            gdBase.Cols.Frozen = 0;
            gdBase.ScrollBars = ScrollBars.Both;
            for (int col = 0; col < COL_KEYS.Length; col++)
            {
                gdBase.Cols[col].Name = COL_KEYS[col];
                gdBase.Cols[col].Width = COL_DELETE == col ? 50 : 150;
                gdBase.Cols[col].StyleNew.BackColor = SSConst.m_ColorEditable;
                // CheckInput later reads these captions back from row 0 to name the column in its
                // input-error message.
                gdBase.SetData(0, col, COL_DELETE == col ? LanguageData.DlgGridDelete : MainDataList.HeaderCaptions[COL_KEYS[col]].Code5);
            }
            // The bool type makes the delete column a checkbox, which CheckInput reads with
            // GetCellCheck.
            gdBase.Cols[COL_DELETE].DataType = typeof(bool);

            foreach (TerminalBaseDataList ipData in MainDataList.IPTerminalList.Values)
            {
                int row = gdBase.Rows.Count;
                gdBase.Rows.Add();
                // The delete column is left unset, so every loaded row starts unticked.
                for (int col = COL_NO; col < COL_KEYS.Length; col++)
                {
                    gdBase.SetData(row, col, SSCommon.TBDataListRead(ipData, COL_KEYS[col]));
                }
            }
            // When the loaded list is already at the cap (for example 500 rows outside extend
            // mode), no blank row is added and nothing more can be entered.
            AddEmptyRow();
        }

        /// <summary>
        /// 上限に達していなければ、追加用の空行を末尾に足します。
        /// </summary>
        private void AddEmptyRow()
        {
            // With 499 data rows, Count is 500 and 500 - 1 = 499 < 500, so a 500th row is added.
            // On the next call 501 - 1 = 500, and nothing is added.
            if (gdBase.Rows.Count - gdBase.Rows.Fixed < m_MaxCount)
            {
                gdBase.Rows.Add();
            }
        }

        /// <summary>
        /// 設置場所列の選択肢(空欄 + 登録済みの場所)
        /// </summary>
        private void SetLocationEditor()
        {
            ComboBox cmbLocation = new ComboBox();
            cmbLocation.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbLocation.Font = new Font(SSCommon.g_DefaultFont, 9F);
            // The empty first item lets a user clear a location.
            cmbLocation.Items.Add(string.Empty);
            cmbLocation.Items.AddRange(MainDataList.Locations.ToArray());
            // Each call replaces the editor with a new combo built from the current
            // MainDataList.Locations, so the choices match the saved location names.
            gdBase.Cols[COL_LOC].Editor = cmbLocation;
        }

        /// <summary>
        /// 設置場所の登録(場所登録ボタン、ヘルプの設置場所へのジャンプ)。
        /// 保存されたら一覧の場所名を付け替え、UpdateLocation を立てます。
        /// </summary>
        public void LocationCreate()
        {
            try
            {
                using (LocationRegistrationDialog dialog = new LocationRegistrationDialog(true))
                {
                    if (DialogResult.OK != dialog.ShowDialog(this))
                    {
                        return;
                    }
                    // The flag is set as soon as locations are saved and is never cleared, so it
                    // stays true even if this dialog is later cancelled.
                    UpdateLocation = true;
                    for (int row = gdBase.Rows.Fixed; row < gdBase.Rows.Count; row++)
                    {
                        string strLocation = SSCommon.TryParseString(gdBase.GetData(row, COL_LOC));
                        if (string.IsNullOrEmpty(strLocation))
                        {
                            continue;
                        }
                        // 名称を変えた場所は新しい名称に、消した場所は空欄に
                        int key = dialog.LocationBefore.FirstOrDefault(pair => pair.Value == strLocation).Key;
                        string strAfter;
                        // The old location id is found by name and looked up among the saved
                        // locations. If that id is gone, the cell is cleared. For example, with
                        // before {3: A} and after {3: B}, A becomes B. If 3 is missing from the
                        // after list, A becomes empty.
                        gdBase.SetData(row, COL_LOC, dialog.LocationAfter.TryGetValue(key, out strAfter) ? strAfter : string.Empty);
                    }
                    // The choices are rebuilt after the renaming so the combo items match the new
                    // names.
                    SetLocationEditor();
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// 場所登録ボタン
        /// </summary>
        private void btnLocation_Click(object sender, EventArgs e)
        {
            LocationCreate();
        }

        /// <summary>
        /// 編集確定時の編集色
        /// </summary>
        private void gdBase_ValidateEdit(object sender, ValidateEditEventArgs e)
        {
            try
            {
                if (COL_DELETE != e.Col)
                {
                    // During ValidateEdit the cell does not yet hold the new value, so the
                    // editor's text is passed instead. The checkbox column is skipped because its
                    // value is not text.
                    gdBase.CellEditable(e.Row, e.Col, gdBase.Editor.Text);
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// 最終行に入力したら、次の追加用の空行を足します。
        /// </summary>
        private void gdBase_AfterEdit(object sender, RowColEventArgs e)
        {
            // Only a non-empty value entered in the last row adds a row, and AddEmptyRow still
            // enforces the cap.
            if (e.Row == gdBase.Rows.Count - 1 && !string.IsNullOrEmpty(SSCommon.TryParseString(gdBase.GetData(e.Row, e.Col))))
            {
                AddEmptyRow();
            }
        }

        /// <summary>
        /// 登録ボタン: 入力を検査し、IP 端末一覧と関係する端末の設定を保存します。
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            SQLiteConnection SqlConn = null;
            try
            {
                List<string> lines = new List<string>();
                List<string> numbers = new List<string>();
                // When CheckInput returns false, it has already highlighted the bad cell and shown
                // the warning.
                if (!CheckInput(lines, numbers))
                {
                    return;
                }
                // 削除・変更された IP 端末(アドレス帳に持つ端末の設定を書き直す)
                Dictionary<string, TerminalBaseDataList> oldList = new Dictionary<string, TerminalBaseDataList>(MainDataList.IPTerminalList);
                // The copy keeps the old entries for comparison after the reload. Any old number
                // that no kept row still uses counts as deleted.
                List<string> deleted = oldList.Keys.Where(key => !numbers.Contains(key)).ToList();
                // Confirmation is asked only when something is deleted. Cancelling here leaves the
                // file untouched.
                if (0 < deleted.Count && DialogResult.Cancel == SSCommon.MessageConfirm(LanguageData.AddLblMsgIPTermDelete))
                {
                    return;
                }

                string strPath = SSCommon.g_LoadSystemDirectry + "\\CommonData\\IPTerminalList.txt";
                // The new lines are written and the file is reloaded, so
                // MainDataList.IPTerminalList holds the new entries compared below.
                Logger.Instance.log_save(strPath, lines);
                SSCommon.IsLoadIPTerminalFileList(strPath);

                // The deleted numbers are included because their holders also need rewriting.
                // Numbers missing from the old list are new and are never counted as changed.
                List<string> changed = new List<string>(deleted);
                foreach (string strNo in numbers)
                {
                    TerminalBaseDataList oldData;
                    // Name, kana and location are compared (keys from COL_NAME onward). The number
                    // is the dictionary key, so it is not compared.
                    if (oldList.TryGetValue(strNo, out oldData) && COL_KEYS.Skip(COL_NAME).Any(key =>
                        SSCommon.TBDataListRead(oldData, key) != SSCommon.TBDataListRead(MainDataList.IPTerminalList[strNo], key)))
                    {
                        changed.Add(strNo);
                    }
                }
                // The connection is opened only after the file is saved. It is opened even when
                // nothing changed, in which case UpdateTerminals returns at once.
                SqlConn = SQLCommon.OpenDataBese(true);
                UpdateTerminals(SqlConn, changed, deleted);

                SSCommon.MessageComplete(MessageCommon.MsgCompUpdate);
                // The dialog closes with OK only after every step succeeds. An exception shows the
                // error and keeps the dialog open.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
            finally
            {
                // This runs on every path, including the early returns, where SqlConn is still
                // null.
                SQLCommon.CloseDataBese(ref SqlConn);
            }
        }

        /// <summary>
        /// 入力検査。正しければ IPTerminalList.txt の行(番号&&&名称&&&読み&&&場所)を作ります。
        /// </summary>
        /// <param name="lines">保存する行</param>
        /// <param name="numbers">保存する IP 端末の番号</param>
        /// <returns>正しいとき true</returns>
        private bool CheckInput(List<string> lines, List<string> numbers)
        {
            ErrChkCommon errChk = new ErrChkCommon();
            // The loop also covers the trailing blank row, which the skip test drops.
            for (int row = gdBase.Rows.Fixed; row < gdBase.Rows.Count; row++)
            {
                string[] values = new string[COL_KEYS.Length];
                for (int col = COL_NO; col < COL_KEYS.Length; col++)
                {
                    // values[0] stays null. Skip(COL_NO) leaves it out of the checks and of the
                    // saved line.
                    values[col] = SSCommon.TryParseString(gdBase.GetData(row, col));
                }
                // Ticked rows are treated as deleted, and rows with all four fields empty are
                // ignored. Neither kind reaches the file.
                if (gdBase.GetCellCheck(row, COL_DELETE) == CheckEnum.Checked || values.Skip(COL_NO).All(string.IsNullOrEmpty))
                {
                    continue;
                }
                for (int col = COL_NO; col < COL_KEYS.Length; col++)
                {
                    // The number must be non-empty, and every field must pass IsInputItem for its
                    // key. The first bad cell stops the whole check.
                    if ((COL_NO == col && string.IsNullOrEmpty(values[col])) || !errChk.IsInputItem(COL_KEYS[col], values[col]))
                    {
                        return InputError(row, col, MessageCommon.MsgComWarInputErr.Replace("[ReplaceString]", SSCommon.TryParseString(gdBase.GetData(0, col))));
                    }
                }
                // 番号は IP 端末どうし・端末と重ならない
                if (numbers.Contains(values[COL_NO]) || MainDataList.TerminalBaseList.ContainsKey(values[COL_NO]))
                {
                    return InputError(row, COL_NO, MessageCommon.MsgWarOverlapTerNumber);
                }
                numbers.Add(values[COL_NO]);
                // For example, number 101 with a name and kana but no location gives
                // "101&&&Name&&&Kana&&&", ending in an empty field.
                lines.Add(string.Join("&&&", values.Skip(COL_NO)));
            }
            // If every row is deleted or blank, this returns true with empty lists, so every old
            // IP terminal counts as deleted.
            return true;
        }

        /// <summary>
        /// 入力エラーのセルを示し、警告します。
        /// </summary>
        private bool InputError(int row, int col, string strMsg)
        {
            // StyleNew gives this cell its own style, so only the bad cell turns red.
            gdBase.GetCellRange(row, col).StyleNew.BackColor = SSConst.m_ColorErr;
            gdBase.Select(row, col);
            SSCommon.MessageWarning(strMsg);
            return false;
        }

        /// <summary>
        /// 変更・削除した IP 端末をアドレス帳に持つ端末の設定を書き直します(削除した IP 端末は登録を外す)。
        /// </summary>
        private static void UpdateTerminals(SQLiteConnection SqlConn, List<string> changed, List<string> deleted)
        {
            // The changed list already includes the deleted numbers, so an empty list means
            // nothing to rewrite and no database read is needed.
            if (0 == changed.Count)
            {
                return;
            }
            // The loop runs over a copy of the keys, so it does not depend on the dictionary
            // staying the same during the writes.
            foreach (string strTermNo in MainDataList.TerminalBaseList.Keys.ToArray())
            {
                Dictionary<string, List<string>> addressBook = new Dictionary<string, List<string>>();
                // Each terminal's address book is read first. Terminals that hold none of the
                // changed numbers are skipped before the costly full read.
                SSCommon.DBAddressBookDataRead(SqlConn, strTermNo, ref addressBook);
                if (!changed.Any(addressBook.ContainsKey))
                {
                    continue;
                }
                TerminalDataList tDataList = null;
                SSCommon.SettingDataInit(ref tDataList);
                SSCommon.IsDBDataAllRead(SqlConn, strTermNo, ref tDataList, false, null);
                // Deleted numbers are removed from the in-memory book and unregistered. Terminals
                // that only hold renamed IP terminals skip this but still have their setting file
                // rewritten below.
                List<string> unregist = deleted.Where(tDataList.AddressBook.ContainsKey).ToList();
                if (0 < unregist.Count)
                {
                    unregist.ForEach(no => tDataList.AddressBook.Remove(no));
                    SSCommon.UnregistTerminal(SqlConn, ref tDataList, strTermNo, unregist);
                }
                SSCommon.ReadWriteSettingFile(SqlConn, strTermNo, tDataList, null, null, false);
            }
        }
    }
}
