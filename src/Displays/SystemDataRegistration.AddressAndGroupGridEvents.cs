/*
 * Handles edits, keys, clicks and register buttons for the three IP address book lists
 * (interphone, IP terminal, network camera) and the group list grid of SystemDataRegistration.
 * Most handlers compare a cell's old value with the new one and raise the shared
 * SSCommon.g_EditFlag when they differ. While SSCommon.g_ControlUpdateValue is false, several
 * camera-list handlers skip this check, so the code can fill grids without marking them changed.
 * Copy and paste keys go to the grid's own range copy and paste helpers. The two register buttons
 * open a database connection, ask the parent form through IsFinishSave, run a dialog and rebuild
 * lists and the shared profile dictionaries from its result, then close the connection in finally.
 * Each handler catches its own exceptions and reports them through SSCommon.MessageError instead
 * of rethrowing.
 */
using C1.Win.C1FlexGrid;
using SupportTool.Commons;
using SupportTool.ConfigFiles;
using SupportTool.Controls;
using SupportTool.Dialogs;
using SupportTool.Sql;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;

namespace SupportTool.Displays
{
    #region IPアドレス帳
    public partial class SystemDataRegistration : SupportTool.Forms.ChildDisplay
    {
        /// <summary>
        /// IPアドレス帳インターフォン一覧_入力チェック
        /// </summary>
        /// <param name="sender">z送信元</param>
        /// <param name="e">e取得イベント</param>
        private void Address_gdInterphoneList_ValidateEdit(object sender, C1.Win.C1FlexGrid.ValidateEditEventArgs e)
        {
            // strValueA gets the value picked in the editor and strValueB the value the cell held
            // before the edit. Comparing them at the end decides whether the edit counts as a
            // change.
            string strValueA = string.Empty;
            string strValueB = string.Empty;

            try
            {
                BaseGrid grid = (sender as BaseGrid);
                if (grid == null) { return; }

                // ValidateEdit is raised before the edited value is committed, so GetData still
                // returns the old cell value here.
                strValueB = SSCommon.TryParseString(grid.GetData(e.Row, e.Col));
                // Only column 1, the type column (ADDLBL_GRID_COL.TYPE), is checked. An edit in
                // any other column returns without touching the edit flag.
                switch (e.Col)
                {
                    // 端末型番
                    case 1:
                        // コンボボックス形式
                        ComboBox cmbBox = (grid.Editor as ComboBox);
                        // If column 1 is being edited by something other than a ComboBox, the
                        // method leaves the flag as it is.
                        if (cmbBox == null) { return; }

                        // Example: the cell holds "A" and the user picks "B", so the strings
                        // differ and the flag is raised. Picking "A" again leaves the flag
                        // untouched.
                        strValueA = SSCommon.TryParseString(cmbBox.SelectedItem);
                        break;

                    default:
                        return;
                }

                // This line can only raise the flag. Nothing here clears it, so an earlier change
                // stays recorded.
                if (strValueA != strValueB) { SSCommon.g_EditFlag = true; }
            }
            catch (Exception ex)
            {
                // The error is only reported. e.Cancel is never set, so a failing check does not
                // reject the edit.
                SSCommon.MessageError(
                    this.GetType().Name,
                    MethodBase.GetCurrentMethod().Name,
                    ex);
            }
        }

        /// <summary>
        /// IPアドレス帳インターフォン一覧_KeyDown
        /// </summary>
        /// <param name="sender">z送信元</param>
        /// <param name="e">e取得イベント</param>
        private void Address_gdInterphoneList_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                BaseGrid grid = (sender as BaseGrid);
                if (grid == null) { return; }

                // Ctrl+X only copies the range and leaves e.Handled false, so the key still
                // reaches the grid's own processing. No cell is cleared by this handler.
                if (e.KeyData == (Keys.X | Keys.Control))
                {
                    // X
                    grid.CellRangeCopy();
                }
                else if (e.KeyData == (Keys.V | Keys.Control) ||
                    e.KeyData == (Keys.Insert | Keys.Shift))
                {
                    // V, insert
                    e.Handled = true;
                    // Ctrl+V and Shift+Insert both route to the grid's terminal-data paste.
                    // Setting Handled first keeps the grid from also running its default paste.
                    grid.TerminalData_CellRangePaste();
                }
                else if (e.KeyData == (Keys.C | Keys.Control))
                {
                    // C
                    e.Handled = true;
                    // Ctrl+C is marked handled, so only CellRangeCopy runs.
                    grid.CellRangeCopy();
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(
                    this.GetType().Name,
                    MethodBase.GetCurrentMethod().Name,
                    ex);
            }
        }

        /// <summary>
        /// IPアドレス端末帳インターホン一覧_端末入力候補リスト項目変更時 
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">e取得イベント</param>
        private void Address_cmbTerminal_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                ComboBox combo = (sender as ComboBox);
                if (combo == null) { return; }

                // グループ番号コンボボックスの選択項目を取得
                string strSelect;
                // The selection is read as a string and passed on unchanged, without being
                // compared with the cell's current value.
                strSelect = SSCommon.TryParseString(combo.SelectedItem);

                // The row comes from the interphone list's current cell, not from the combo. The
                // combo must therefore be changed while the wanted row is current.
                C1FlexGridBase gdBase = m_Address.gdInterphoneList;
                int row = gdBase.Row;
                int col = gdBase.Col;

                // 端末帳行の端末IDを取得
                string strTerminalId;
                // Column 2 of the current row supplies the terminal ID passed to
                // SetGroupAddressBookRegisterdInfo together with the selected item.
                strTerminalId = SSCommon.TryParseString(gdBase.GetData(row, 2));

                // グループ番号・グループ名をグループ名変更グリッドから取得し、
                // 端末帳行に反映する
                // グループ名変更グリッドの行から、選択項目のグループ番号を検索し、
                // 一致した場合は端末帳の行のグループ名を変更する（一致しない場合は変更しない）
                SetGroupAddressBookRegisterdInfo(strTerminalId, strSelect);
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(
                    this.GetType().Name,
                    MethodBase.GetCurrentMethod().Name,
                    ex);
            }
        }

        /// <summary>
        /// IPアドレス端末帳IP対応端末_端末入力候補リスト項目変更時
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">e取得イベント</param>
        private void Address_cmbIpTerminal_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                ComboBox combo = (sender as ComboBox);
                if (combo == null) { return; }

                // グループ番号コンボボックスの選択項目を取得
                string strSelect;
                strSelect = SSCommon.TryParseString(combo.SelectedItem);

                // Same flow as the interphone combo handler, but it reads the current row of the
                // IP terminal list. Its column 2 again supplies the terminal ID.
                C1FlexGridBase gdBase = m_Address.gdIpTerminalList;
                int row = gdBase.Row;
                int col = gdBase.Col;

                // 端末帳行の端末IDを取得
                string strTerminalId;
                strTerminalId = SSCommon.TryParseString(gdBase.GetData(row, 2));

                // グループ番号・グループ名をグループ名変更グリッドから取得し、端末帳行に反映する
                // グループ名変更グリッドの行から、選択項目のグループ番号を検索し、
                // 一致した場合は端末帳の行のグループ名を変更する（一致しない場合は変更しない）
                SetGroupAddressBookRegisterdInfo(strTerminalId, strSelect);
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(
                    this.GetType().Name,
                    MethodBase.GetCurrentMethod().Name,
                    ex);
            }
        }

        /// <summary>
        /// IPアドレス端末帳IP対応端末_KeyDown
        /// </summary>
        /// <param name="sender">z送信元</param>
        /// <param name="e">e取得イベント</param>
        private void Address_gdIpTerminalList_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                BaseGrid grid = (sender as BaseGrid);
                if (grid == null) { return; }

                // Key handling matches the interphone list: Ctrl+X copies without marking the key
                // handled, and Ctrl+V, Shift+Insert and Ctrl+C are handled here.
                if (e.KeyData == (Keys.X | Keys.Control))
                {
                    // X
                    grid.CellRangeCopy();
                }
                else if (e.KeyData == (Keys.V | Keys.Control) ||
                    e.KeyData == (Keys.Insert | Keys.Shift))
                {
                    // V, insert
                    e.Handled = true;
                    grid.TerminalData_CellRangePaste();
                }
                else if (e.KeyData == (Keys.C | Keys.Control))
                {
                    // C
                    e.Handled = true;
                    grid.CellRangeCopy();
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(
                    this.GetType().Name,
                    MethodBase.GetCurrentMethod().Name,
                    ex);
            }
        }

        /// <summary>
        /// IPアドレス端末帳IP対応端末端末登録ボタン押下時
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">e取得イベント</param>
        private void Address_btnIpTermRegist_Click(object sender, EventArgs e)
        {
            // The connection is declared outside try so that finally can close whatever was
            // opened, whichever path the method leaves by.
            SQLiteConnection sqlCon = null;

            try
            {
                Parent parent = (Parent)this.MdiParent;
                sqlCon = SQLCommon.OpenDataBese(true);

                // The parent form's IsFinishSave receives the open connection. A Cancel result
                // stops the whole action; any other result goes on to the dialog.
                DialogResult dr = parent.IsFinishSave(sqlCon);
                if (dr != DialogResult.Cancel)
                {
                    // IPアドレス帳クリア
                    SSCommon.g_ControlUpdateValue = false;

                    // g_ControlUpdateValue is set to false just before this, so the camera list's
                    // CellChanged and ValidateEdit handlers return early while the list is
                    // refilled from the current terminal list. This method does not set the flag
                    // back to true.
                    ClearAddressNwCameraListData(MainDataList.TerminalList);

                    using (IPTermAddressCreate dialog = new IPTermAddressCreate())
                    {
                        // The terminal list is re-read only when the dialog returns OK. The
                        // location check further down runs after any result.
                        DialogResult dr2 = dialog.ShowDialog();
                        if (DialogResult.OK == dr2)
                        {
                            // A fresh list is initialised by SettingDataInit and filled by
                            // IsDBDataAllRead through the same connection. It then replaces the
                            // shared terminal list.
                            SupportTool.ConfigFiles.TerminalDataList TempTerminalList = new SupportTool.ConfigFiles.TerminalDataList();
                            SSCommon.SettingDataInit(ref TempTerminalList);

                            // 端末一覧を再取得
                            SSCommon.IsDBDataAllRead(
                                sqlCon,
                                SSCommon.g_TerminalNumber,
                                ref TempTerminalList,
                                false,
                                null);
                            // MainDataList.TerminalList is replaced before
                            // CheckIpTerminalDataDifference runs, and stays replaced whatever the
                            // check returns.
                            MainDataList.TerminalList = TempTerminalList;

                            // 端末一覧の内容に変更があった場合
                            if (CheckIpTerminalDataDifference())
                            {
                                // The IP terminal list and the group data are rebuilt from the new
                                // list only when the difference check returns true. Otherwise they
                                // keep their rows.
                                ClearAddressIpTerminalListData(TempTerminalList, false);
                                ClearGroupData(TempTerminalList);
                            }
                        }

                        // 端末表示拠点が変更されている場合
                        if (dialog.UpdateLocation)
                        {
                            // 全ての内容をクリアする
                            SupportTool.ConfigFiles.TerminalDataList TempTerminalList = new SupportTool.ConfigFiles.TerminalDataList();
                            // When the dialog reports a changed location, the selected-terminal
                            // panel is cleared. The IP terminal, group and interphone lists are
                            // then rebuilt from a new TerminalDataList that has not been passed
                            // through SettingDataInit or filled from the database.
                            parent.m_SelTerPanel.ClearTerminalData();

                            ClearAddressIpTerminalListData(TempTerminalList, false);

                            ClearGroupData(TempTerminalList);

                            ClearAddressInterphoneListData(TempTerminalList);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(
                    this.GetType().Name,
                    MethodBase.GetCurrentMethod().Name,
                    ex);
            }
            finally
            {
                // The connection is closed on every path, including Cancel and exceptions.
                SQLCommon.CloseDataBese(ref sqlCon);
            }
        }

        /// <summary>
        /// IPアドレス端末帳ネットワークカメラ登録ボタン押下時
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">e取得イベント</param>
        private void Address_btnNwCameraRegist_Click(object sender, EventArgs e)
        {
            SQLiteConnection sqlCon = null;

            try
            {
                // The grid reference is taken before the list is refilled. The row loop below
                // reads the refilled contents through it.
                BaseGrid grid = m_Address.gdNwCameraList;

                sqlCon = SQLCommon.OpenDataBese(true);

                Parent parent = (Parent)this.MdiParent;
                // Same save prompt as the IP terminal button. Only Cancel stops the action.
                DialogResult dr = parent.IsFinishSave(sqlCon);
                if (DialogResult.Cancel != dr)
                {
                    // NetWork_Camera_IP一覧を再表示
                    ClearAddressNwCameraListData(MainDataList.TerminalList);

                    // The transmission setting picks the address column. "IPv4" reads column 6
                    // (IPV4_ADDRESS); any other value, including an empty one, reads column 7
                    // (IPV6_ADDRESS).
                    string transmission = MainDataList.SystemData.Transmission;

                    // 端末形式を検索用辞書から作成
                    using (NetworkCameraSearchRegistration dialog = new NetworkCameraSearchRegistration())
                    {
                        string strId = string.Empty;
                        string strTerminalAddress = string.Empty;
                        // Each column-3 value is offered to IsDuplicateChk on existsTerIdList.
                        // Only when that call returns true is the value also offered on
                        // existsTerIdList_Source, so the two lists are built in step.
                        List<string> existsTerIdList = new List<string>();
                        List<string> existsTerIdList_Source = new List<string>();
                        string strTmpListTerminalIdval = string.Empty;
                        // This dictionary maps each row's address, or its host name as a fallback,
                        // to its terminal ID. It is the input for both profile readers.
                        Dictionary<string, int> tempTerminalIdDic = new Dictionary<string, int>();
                        int tempPatId = 0;
                        IPAddress internalIpAddress = null;

                        // The loop starts at the first row below the fixed and frozen rows, so
                        // header rows are never read as cameras.
                        for (int nRow = (grid.Rows.Fixed + grid.Rows.Frozen); nRow < grid.Rows.Count; ++nRow)
                        {
                            // 端末ID取得
                            strId = SSCommon.TryParseString(grid.GetData(nRow, 2));

                            // IPアドレス取得
                            if ("IPv4" == transmission)
                            {
                                strTerminalAddress = SSCommon.TryParseString(grid.GetData(nRow, 6));
                            }
                            else
                            {
                                strTerminalAddress = SSCommon.TryParseString(grid.GetData(nRow, 7));
                            }

                            // IPアドレスの妥当性をチェック
                            if (!IPAddress.TryParse(strTerminalAddress, out internalIpAddress))
                            {
                                // An address that IPAddress.TryParse rejects is replaced by column
                                // 5 (HOST_NAME). Example: in IPv4 mode with column 6 empty, the
                                // row's host name becomes the dictionary key.
                                strTerminalAddress = SSCommon.TryParseString(grid.GetData(nRow, 5));
                            }

                            // IPアドレスが存在しない場合
                            if (!tempTerminalIdDic.ContainsKey(strTerminalAddress))
                            {
                                // 端末IDを辞書に格納
                                tempPatId = SSCommon.TryParseInt32(strId);
                                // On a duplicate key the first row wins, and later rows with the
                                // same address or host name are skipped. The ID is parsed with
                                // TryParseInt32 from column 2.
                                tempTerminalIdDic.Add(strTerminalAddress, tempPatId);
                            }

                            // 既存IPカメラ端末IDリスト処理
                            strTmpListTerminalIdval = SSCommon.TryParseString(grid.GetData(nRow, 3));
                            // Column 3 of each existing row seeds both ID lists before the dialog
                            // runs.
                            if (SSCommon.IsDuplicateChk(strTmpListTerminalIdval, ref existsTerIdList)) { SSCommon.IsDuplicateChk(strTmpListTerminalIdval, ref existsTerIdList_Source); }
                        }

                        // IPプロファイル格納用辞書の作成
                        // （返却値：キー　クラス名、値　機能リスト
                        Dictionary<string, List<string>> profileList
                            = SSCommon.ReadIPProfileList(tempTerminalIdDic);
                        // Both profile dictionaries are built from the address-to-ID map and
                        // handed to the dialog before ShowDialog. InternalProfileList is read back
                        // from the dialog after OK.
                        dialog.ProfileList = profileList;
                        // （返却値：キー　機能名、
                        //            値　Dictionary
                        //　　　　    └キー　クラス名
                        //            　  └値　プロファイルリスト）
                        Dictionary<string, Dictionary<string, List<string>>> tmpInProfileList
                            = SSCommon.ReadIPInternalProfileList(tempTerminalIdDic);
                        dialog.InternalProfileList = tmpInProfileList;

                        // IPアドレス指定ネットワークカメラ登録ダイアログを表示
                        DialogResult ret = dialog.ShowDialog();
                        // Only OK changes the grid and the profile fields. Any other result clears
                        // the edit flag instead.
                        if (DialogResult.OK == ret)
                        {
                            // 編集変更フラグに変更有りを設定
                            SSCommon.g_EditFlag = true;

                            // This first pass puts item 0 of every new camera into the ID lists
                            // before any row is added. AddNwCameraListDataOneRow therefore sees
                            // the complete list, including cameras added in the same batch.
                            foreach (ArrayList addCamera in dialog.AddCameraList.Values)
                            {
                                strTmpListTerminalIdval = SSCommon.GetArrayItem(addCamera, 0);
                                if (SSCommon.IsDuplicateChk(strTmpListTerminalIdval, ref existsTerIdList))
                                {
                                    SSCommon.IsDuplicateChk(strTmpListTerminalIdval, ref existsTerIdList_Source);
                                }
                            }

                            // ネットワークカメラ登録IPアドレス毎にグリッドに展開
                            foreach (ArrayList addCamera in dialog.AddCameraList.Values)
                            {
                                // Each entry of AddCameraList becomes one grid row. The rows are
                                // sorted with SortNwCameraCompare right after this loop.
                                AddNwCameraListDataOneRow(addCamera, dialog.InternalProfileList, existsTerIdList_Source);
                            }

                            // IPアドレスの昇順にソートする
                            grid.Sort(new SortNwCameraCompare());

                            // No項目を再付与
                            int nNo = 1;
                            // The zero-fill width for the No column is derived from 500 when
                            // m_ReleaseType is "NewIX" and from 50 otherwise.
                            int mnNoDigit = SSCommon.GetMaximumNumberOfDisplayDigits(
                                "NewIX" == m_ReleaseType
                                    ? 500
                                    : 50);
                            // The rows are renumbered after the sort, so the No column reads 1, 2,
                            // 3 in sorted order with the width computed above.
                            for (int nRow = (grid.Rows.Fixed + grid.Rows.Frozen); nRow < grid.Rows.Count; ++nRow)
                            {
                                // No
                                grid.SetData(nRow, 0, SSCommon.ZeroFillFormat(nNo, mnNoDigit));
                                nNo++;
                            }
                            // 内線プロファイルリストを最新の状態に更新
                            m_InternalProfileList.Clear();
                            // This initial dictionary is replaced on the first pass of the loop.
                            Dictionary<string, List<string>> tempInlist = new Dictionary<string, List<string>>();
                            foreach (string s in dialog.InternalProfileList.Keys)
                            {
                                // tempInlist refers to the dialog's own inner dictionary, not a
                                // copy. The Clear further down therefore empties that entry of
                                // dialog.InternalProfileList as well.
                                tempInlist = dialog.InternalProfileList[s];

                                // m_ProfileList is used as scratch for each key. It is cleared,
                                // then filled only with interphone device classes that appear in
                                // the dialog's entry, then copied into m_InternalProfileList.
                                m_ProfileList.Clear();
                                foreach (string className in MainDataList.DeviceTypes.Keys)
                                {
                                    // The class name is looked up in MainDataList.DeviceTypes, and
                                    // its KeyName decides whether the class is an interphone.
                                    // Classes that are not interphones are dropped from the stored
                                    // entry.
                                    if (Device.IsInterphone(
                                        MainDataList.DeviceTypes[className].KeyName))
                                    {
                                        if (tempInlist.ContainsKey(className))
                                        {
                                            // Each list is copied, so clearing tempInlist
                                            // afterwards does not empty the stored lists.
                                            m_ProfileList.Add(className, new List<string>(tempInlist[className]));
                                        }
                                    }
                                }

                                tempInlist.Clear();
                                // The outer dictionary is copied, so clearing m_ProfileList on the
                                // next pass, or before its final rebuild, leaves this stored entry
                                // intact.
                                m_InternalProfileList.Add(s, new Dictionary<string, List<string>>(m_ProfileList));
                            }

                            // プロファイルリストを最新の状態に更新
                            m_ProfileList.Clear();
                            // m_ProfileList ends as a copy of the dialog's ProfileList, replacing
                            // the scratch contents left by the loop above.
                            foreach (string key in dialog.ProfileList.Keys)
                            {
                                m_ProfileList.Add(key, new List<string>(dialog.ProfileList[key]));
                            }
                        }
                        else
                        {
                            // Any non-OK result sets g_EditFlag to false, including a flag raised
                            // by earlier edits.
                            SSCommon.g_EditFlag = false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(
                    this.GetType().Name,
                    MethodBase.GetCurrentMethod().Name,
                    ex);
            }
            finally
            {
                // The connection is closed whatever happened in the dialog.
                SQLCommon.CloseDataBese(ref sqlCon);
            }
        }

        /// <summary>
        /// IPアドレス端末帳ネットワークカメラ録画タイマ選択項目変更時
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">e取得イベント</param>
        private void Address_NwCameraListCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                ComboBox combo = sender as ComboBox;
                if (combo == null) { return; }

                // グループ番号コンボボックスの選択項目を取得
                string strSelect = SSCommon.TryParseString(combo.SelectedItem);

                // Row and column come from the camera list's current cell. The selection is
                // written back to that cell at the end.
                C1FlexGridBase gdBase = m_Address.gdNwCameraList;
                int row = gdBase.Row;
                int col = gdBase.Col;

                // 端末帳行の端末IDを取得
                if (1 == col
                    && 2 <= row)
                {
                    // 1列目の場合
                    string strTerminalId = SSCommon.TryParseString(gdBase.GetData(row, col));
                    // In column 1 of rows 2 and below, the selection is compared with the cell's
                    // value. Any difference raises the flag, whatever g_ControlUpdateValue holds.
                    if (strSelect != strTerminalId)
                    {
                        // 選択項目が異なった場合のみ、編集変更フラグに変更有りを設定
                        SSCommon.g_EditFlag = true;
                    }
                }
                else
                {
                    // Other columns compare with the cell's user data instead, and only while
                    // g_ControlUpdateValue is true, so values set by code while it is false do not
                    // count as edits. Example: user data "ON" and a pick of "OFF" raises the flag.
                    if (SSCommon.g_ControlUpdateValue && strSelect
                        != SSCommon.TryParseString(gdBase.GetUserData(row, col)))
                    {
                        // 編集変更フラグに変更有りを設定
                        SSCommon.g_EditFlag = true;
                    }
                }

                // The selection is written to the current cell in every case, whether or not the
                // flag changed.
                gdBase.SetData(row, col, strSelect);
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(
                    this.GetType().Name,
                    MethodBase.GetCurrentMethod().Name,
                    ex);
            }
        }

        /// <summary>
        /// IPアドレス端末帳ネットワークカメラ_KeyDown
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">e取得イベント</param>
        private void Address_gdNwCameraList_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                BaseGrid grid = (sender as BaseGrid);
                if (grid == null) { return; }

                // 推奨通信クライアント数の列の場合
                if (10 == grid.Col
                || 11 == grid.Col)
                {
                    // 該当項目は削除・設定切り取り操作無効
                    if (e.KeyData == Keys.Delete || e.KeyData == (Keys.X | Keys.Control))
                    {
                        // In columns 10 and 11 (caption keys ADNW_PICTURE and ADNW_AUDIO), Delete
                        // and Ctrl+X are swallowed. The method returns before the edit flag is
                        // touched.
                        e.Handled = true;
                        return;
                    }
                }

                // Paste and copy keys behave as on the other lists. Ctrl+X outside columns 10 and
                // 11 does not copy here; it only raises the flag below and passes on to the grid.
                if (e.KeyData == (Keys.V | Keys.Control) ||
                    e.KeyData == (Keys.Insert | Keys.Shift))
                {
                    // ctrl-v,shiftボタン + insert
                    e.Handled = true;
                    grid.TerminalData_CellRangePaste();
                }
                else if (e.KeyData == (Keys.C | Keys.Control))
                {
                    // ctrl-c
                    e.Handled = true;
                    grid.CellRangeCopy();
                }

                // Delete and Ctrl+X raise the flag without checking whether the affected cells
                // held any data.
                if (e.KeyData == Keys.Delete || e.KeyData == (Keys.X | Keys.Control))
                {
                    // 編集変更フラグに変更有りを設定
                    SSCommon.g_EditFlag = true;
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(
                    this.GetType().Name,
                    MethodBase.GetCurrentMethod().Name,
                    ex);
            }
        }

        /// <summary>
        /// IPアドレス端末帳ネットワークカメラデータ_Clickイベント
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">e取得イベント</param>
        private void Address_gdNwCameraList_Click(object sender, EventArgs e)
        {
            try
            {
                BaseGrid grid = (sender as BaseGrid);
                if (grid == null) { return; }

                int nRow = grid.MouseRow;
                int nCol = grid.MouseCol;
                // MouseRow and MouseCol are negative when the click is not over a cell, so clicks
                // on empty grid space are ignored. A click on column 12 (caption key ADNW_DEL) in
                // row 2 or below removes that row at once, with no prompt.
                if (nRow < 0 || nCol < 0) { return; }

                // 削除項目列がクリックされた場合
                if (12 == nCol && 2 <= nRow)
                {
                    // 行を削除する
                    grid.Rows.Remove(nRow);

                    // 編集変更フラグに変更有りを設定
                    SSCommon.g_EditFlag = true;
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(
                    this.GetType().Name,
                    MethodBase.GetCurrentMethod().Name,
                    ex);
            }
        }

        /// <summary>
        /// IPアドレス端末帳ネットワークカメラ_グリッドのデータ変更後
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">e取得イベント</param>
        private void Address_gdNwCameraList_CellChanged(object sender, RowColEventArgs e)
        {
            // This check sits before try. While code is filling the grid, cell changes are not
            // compared at all.
            if (SSCommon.g_ControlUpdateValue == false)
            { return; }

            try
            {
                BaseGrid grid = (sender as BaseGrid);
                if (grid == null) { return; }

                int nRow = e.Row;
                int nCol = e.Col;

                // The cell is compared with its user data only while the flag is still down. Once
                // it is up, later changes skip the comparison.
                string strCellData = SSCommon.TryParseString(grid.GetData(nRow, nCol));
                if (!SSCommon.g_EditFlag)
                {
                    if (SSCommon.TryParseString(grid.GetUserData(nRow, nCol)) != strCellData)
                    {
                        SSCommon.g_EditFlag = true;
                    }
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(
                    this.GetType().Name,
                    MethodBase.GetCurrentMethod().Name,
                    ex);
            }
        }

        /// <summary>
        /// IPアドレス端末帳ネットワークカメラ_ソートイベント前処理
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">e取得イベント</param>
        private void Address_gdNwCameraList_BeforeSort(object sender, SortColEventArgs e)
        {
            try
            {
                // Sorting on column 12, the delete column, is cancelled.
                if (e.Col == 12)
                {
                    e.Cancel = true;
                    return;
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(
                    this.GetType().Name,
                    MethodBase.GetCurrentMethod().Name,
                    ex);
            }
        }

        /// <summary>
        /// IPアドレス端末帳ネットワークカメラ_端末ID入力チェック
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">e取得イベント</param>
        private void Address_gdNwCameraList_ValidateEdit(object sender, ValidateEditEventArgs e)
        {
            try
            {
                // Edits made while g_ControlUpdateValue is false are never checked.
                if (SSCommon.g_ControlUpdateValue == false)
                { return; }

                // テキストボックス形式
                BaseGrid grid = (sender as BaseGrid);
                if (grid == null) { return; }

                // Only text-box editors are checked here. Combo edits on this list are handled by
                // the SelectedIndexChanged handler.
                TextBox textBox = (grid.Editor as TextBox);
                if (textBox == null) { return; }

                string strValueA;
                string strValueB;

                // 入力した値を取得
                strValueB = textBox.Text;

                // セルの値を取得
                strValueA = SSCommon.TryParseString(grid.GetData(e.Row, e.Col));
                // Here strValueA is the cell's old value and strValueB the typed text, the reverse
                // of the interphone check. Any difference raises the flag.
                if (strValueA != strValueB)
                {
                    // 編集変更フラグに変更有りを設定
                    SSCommon.g_EditFlag = true;
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(
                    this.GetType().Name,
                    MethodBase.GetCurrentMethod().Name,
                    ex);
            }
        }
    }
    #endregion

    #region IPアドレス帳 グループ名変更
    public partial class SystemDataRegistration
    {
        /// <summary>
        /// グループ名変更グループ一覧グリッド_コンボボックス表示設定イベント
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">e取得イベント</param>
        public void Group_GroupListGrid_SetupEditor(object sender, RowColEventArgs e)
        {
            // grid is taken outside try because the menu delegates below capture it and use it
            // after this method has returned.
            BaseGrid grid = (sender as BaseGrid);
            try
            {
                if (grid == null) { return; }

                // エディタがテキストボックスの場合
                if (grid.Editor is TextBox)
                {
                    // エディタ用のコンテキストメニューを作る
                    ContextMenuStrip editContextMenu = new ContextMenuStrip();
                    // A new menu is built each time a text-box editor is set up. Items[0] is copy
                    // and Items[1] is paste, following the order they are added.
                    editContextMenu.Items.Add(SSConstLanguage.LanguageData.ContextCopy, SSCommon.g_ImgCopy);
                    editContextMenu.Items.Add(SSConstLanguage.LanguageData.ContextPaste, SSCommon.g_ImgPaste);

                    // メニューアイテムにイベントを設定
                    editContextMenu.Items[0].Click += delegate (object _sender, EventArgs _e)
                    {
                        // コピー項目クリック時
                        GroupCellRangeCopy();
                    };
                    // FinishEditing commits the cell being typed in before GroupCellRangePaste
                    // runs, so the paste does not compete with an open edit.
                    editContextMenu.Items[1].Click += delegate (object _sender, EventArgs _e)
                    {
                        // 貼り付け項目選択時
                        grid.FinishEditing();
                        GroupCellRangePaste();

                        // 選択範囲の取得
                        CellRange cr = grid.Selection;
                        // When m_DeviceTypeName is not a NewIX interphone, only the totals are
                        // updated, for each selected column from 5 on. The rest of the handler is
                        // skipped.
                        if (Device.IsNewIXInterphone(m_DeviceTypeName) == false)
                        {
                            for (int nCol = cr.c1; nCol <= cr.c2; nCol++)
                            {
                                if (5 <= nCol)
                                {
                                    // 集計項目を更新
                                    SetGroupDataTotal(nCol);
                                }
                            }

                            return;
                        }

                        // For NewIX, the selection corners are swapped so that start is not after
                        // end. The start row is then clamped to the first data row and the start
                        // column to 5.
                        int nSelRow = grid.Row;
                        int nSelCol = grid.Col;
                        int nSelRowEnd = grid.RowSel;
                        int nSelColEnd = grid.ColSel;
                        if (nSelRow > nSelRowEnd)
                        {
                            int temp = nSelRow;
                            nSelRow = nSelRowEnd;
                            nSelRowEnd = temp;
                        }
                        if (nSelCol > nSelColEnd)
                        {
                            int temp = nSelCol;
                            nSelCol = nSelColEnd;
                            nSelColEnd = temp;
                        }
                        nSelRow = Math.Max(nSelRow, grid.Rows.Fixed + grid.Rows.Frozen);
                        nSelCol = Math.Max(nSelCol, 5);

                        string strCellData = string.Empty;
                        string strCellDataKeyName = string.Empty;
                        string strClassName = string.Empty;
                        string strSelCellClassName = string.Empty;
                        bool flagEditable = false;
                        bool flagNewAdd = false;
                        // Each row's BI_NODE_NO value is looked up. A row found in
                        // TerminalBaseList is skipped unless its device type is a NewIX
                        // interphone. A row found in neither TerminalBaseList nor IPTerminalList
                        // is skipped too.
                        for (int nRow = nSelRow; nRow <= nSelRowEnd; nRow++)
                        {
                            strCellData = SSCommon.TryParseString(grid.GetData(nRow, "BI_NODE_NO"));
                            if (MainDataList.TerminalBaseList.ContainsKey(strCellData))
                            {
                                strSelCellClassName = SSCommon.TBDataListRead(
                                    MainDataList.TerminalBaseList[strCellData],
                                    "BI_DEVICE_TYPE");
                                if (Device.IsNewIXInterphone(
                                    MainDataList.DeviceTypes[strSelCellClassName].KeyName) == false)
                                {
                                    continue;
                                }
                            }
                            else if (MainDataList.IPTerminalList.ContainsKey(strCellData) == false)
                            {
                                continue;
                            }
                            // From column 5 on, columns are handled in pairs. A column at an even
                            // offset from 5 (5, 7, 9 …) opens a pair and the next column closes
                            // it. Example: column 7 gives (7 - 5) % 2 = 0, so 7 and 8 form a pair.
                            for (int nCell = nSelCol; nCell <= nSelColEnd; nCell++)
                            {
                                if ((nCell - 5) % 2 == 0)
                                {
                                    if (grid.GetCellRange(nRow, nCell).StyleDisplay.BackColor != SSConst.m_ColorUnEditable)
                                    {
                                        // An empty first cell clears its partner and greys it as
                                        // uneditable. If that first cell is the last selected
                                        // column, flagNewAdd widens the totals range by one.
                                        // Example: selection 5 to 7 with column 7 empty clears
                                        // column 8, and totals run 5 to 8.
                                        if (string.IsNullOrEmpty(SSCommon.TryParseString(grid.GetData(nRow, nCell)).Trim()))
                                        {
                                            grid.SetData(nRow, nCell + 1, string.Empty);
                                            grid.GetCellRange(nRow, nCell + 1).StyleNew.BackColor = SSConst.m_ColorUnEditable;
                                            if (nCell == nSelColEnd)
                                            {
                                                flagNewAdd = true;
                                            }
                                        }
                                        else
                                        {
                                            // A non-empty first cell with a grey partner makes the
                                            // partner editable and records that with flagEditable.
                                            if (grid.GetCellRange(nRow, nCell + 1).StyleDisplay.BackColor == SSConst.m_ColorUnEditable)
                                            {
                                                grid.GetCellRange(nRow, nCell + 1).StyleNew.BackColor = SSConst.m_ColorEditable;
                                                flagEditable = true;
                                            }
                                        }
                                    }
                                    // The partner has already been handled, so it is skipped. The
                                    // loop's own increment then moves on to the next pair.
                                    nCell++;
                                }
                                else if ((grid.GetCellRange(nRow, nCell).StyleDisplay.BackColor == SSConst.m_ColorUnEditable)
                                    && string.IsNullOrEmpty(SSCommon.TryParseString(grid.GetData(nRow, nCell - 1)).Trim()) == false)
                                {
                                    grid.GetCellRange(nRow, nCell).StyleNew.BackColor = SSConst.m_ColorEditable;
                                    flagEditable = true;
                                }
                            }
                        }
                        // After any cell has been unlocked, the paste runs a second time and the
                        // selection is read again.
                        if (flagEditable)
                        {
                            GroupCellRangePaste();
                            cr = grid.Selection;
                        }
                        // Row 8 is the first row below the 4 fixed and 4 frozen rows set after a
                        // sort. Totals are updated only when the selection starts there or lower,
                        // over columns 5 and up, widened by one when flagNewAdd is set.
                        if (8 <= cr.r1)
                        {
                            int nMax = cr.c2;
                            if (flagNewAdd)
                            {
                                nMax++;
                            }
                            for (int nCol = cr.c1; nCol <= nMax; nCol++)
                            {
                                if (5 <= nCol)
                                {
                                    // 集計項目を更新
                                    SetGroupDataTotal(nCol);
                                }
                            }
                        }
                    };
                    // The menu is attached to the editor control, so it appears when the text box
                    // is right-clicked.
                    grid.Editor.ContextMenuStrip = editContextMenu;
                }
            }
            catch (Exception ex)
            {
                // This catch covers only the menu setup. The copy and paste delegates run later,
                // outside this try.
                SSCommon.MessageError(
                    this.GetType().Name,
                    MethodBase.GetCurrentMethod().Name,
                    ex);
            }
        }

        /// <summary>
        /// グループ名変更グループ一覧_ソートイベント前
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">e取得イベント</param>
        private void Group_GroupListGrid_BeforeSort(object sender, SortColEventArgs e)
        {
            try
            {
                BaseGrid grid = (sender as BaseGrid);
                if (grid == null) { return; }
                // Sort works only on non-fixed rows. Making all 8 header rows fixed during the
                // sort keeps the 4 frozen title rows in place.
                grid.Rows.Fixed = 8;  // タイトル行の固定行数を調整
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(
                    this.GetType().Name,
                    MethodBase.GetCurrentMethod().Name,
                    ex);
            }
        }

        /// <summary>
        /// グループ名変更グループ一覧_ソートイベント後
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">e取得イベント</param>
        private void Group_GroupListGrid_AfterSort(object sender, SortColEventArgs e)
        {
            try
            {
                BaseGrid grid = (sender as BaseGrid);
                if (grid == null) { return; }
                // The usual layout of 4 fixed rows followed by 4 frozen rows is restored, so the
                // first data row is again row 8.
                grid.Rows.Fixed = 4;    // 固定行数を調整
                grid.Rows.Frozen = 4;    // 固定行数を調整
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(
                    this.GetType().Name,
                    MethodBase.GetCurrentMethod().Name,
                    ex);
            }
        }
    }
    #endregion
}
