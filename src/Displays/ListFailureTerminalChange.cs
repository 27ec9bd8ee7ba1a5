/*
 * Swaps a failed terminal for a replacement in three stages. The user ticks one associated
 * terminal in the upper list as the source and one unassociated, freshly searched terminal in the
 * lower list as the target. The target must be of the same device type. The swap sends the
 * source's network settings to the target MAC over UDP broadcast, then uploads a settings file
 * built with the target MAC and tells the target to apply it. Only when both succeed are the new
 * MAC and the association written. Each grid keeps at most one checked row. Search results arrive
 * through a callback that the search thread invokes.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using SupportTool.Commons;
using SupportTool.Controls;
using SupportTool.ConfigFiles;
using SupportTool.Forms;
using SupportTool.Sql;
using SupportTool.Transmissions;
using static SupportTool.Commons.SSConstLanguage;

namespace SupportTool.Displays
{
    /// <summary>
    /// 故障端末の交換画面
    /// </summary>
    /// <remarks>
    /// 関連付け済みの端末(交換元)と、端末検索で見つかった未関連付けの同機種の端末(交換先)を選び、
    /// 交換先の MAC へ交換元のネットワーク設定を送り、設定ファイルを送って反映させてから、関連付けを交換先へ移す。
    /// </remarks>
    public partial class ListFailureTerminalChange : ChildDisplay
    {
        // 交換元一覧の列
        private const int COL_SET_SELECT = 0;
        /// <summary>
        /// Columns 2 to 5 of the source list are written by literal index: name, location, type and
        /// address.
        /// </summary>
        private const int COL_SET_NUMBER = 1;
        private const int COL_SET_MAC = 6;
        private const int COL_SET_STATUS = 7;
        // 検索結果一覧の列
        private const int COL_TER_SELECT = 0;
        /// <summary>
        /// Column 1 of the search list holds reply field 9. Column 3 shows the address and keeps
        /// the address, mask and gateway in its user data.
        /// </summary>
        private const int COL_TER_KIND = 2;
        private const int COL_TER_MAC = 4;


        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ListFailureTerminalChange()
        {
            try
            {
                InitializeComponent();
                // Runs after InitializeComponent so that every control created there gets the
                // default font. The title then gets a larger bold one.
                foreach (Control ctl in this.Controls)
                {
                    ctl.Font = new Font(SSCommon.g_DefaultFont, 9F);
                }
                lblTitle.Font = new Font(SSCommon.g_DefaultFont, 14.25F, FontStyle.Bold);
                lblTitle.Text = LanguageData.FalChangeLblDisplayTitle;
                lblText1.Text = LanguageData.FalChangeLblText_1;
                lblSettingList.Text = LanguageData.DlgCommonLblTermList;
                lblTerList.Text = LanguageData.FalChangeLblTerSearchList;
                lblSettingList.BackColor = SSConst.m_TitleGridColor;
                lblTerList.BackColor = SSConst.m_TitleGridColor;
                btnReSearch.Text = LanguageData.FalChangeBtnReSearch;
                btnExec.Text = LanguageData.FalChangeBtnExec;
                this.Text = LanguageData.TitleFailTerminal + "] - [" + LanguageData.SysLblSysName + MainDataList.SystemData.SystemName;

                // The number of captions sets the column count, so the source list has eight
                // columns and the search list has five.
                InitializeColumns(gdSettingList, MainDataList.HeaderCaptions["CONS_SELECT"].Code5, MainDataList.HeaderCaptions["BI_NODE_NO"].Code5,
                    MainDataList.HeaderCaptions["BI_DEVICE_NAME"].Code5, MainDataList.HeaderCaptions["BI_LOCATION"].Code5,
                    MainDataList.HeaderCaptions["BI_DEVICE_TYPE"].Code5, LanguageData.DlgGridIpAddress, "MAC", LanguageData.DlgGridStatus);
                InitializeColumns(gdTerList, MainDataList.HeaderCaptions["CONS_SELECT"].Code5, LanguageData.FalChangeLblTerSGrid_1,
                    MainDataList.HeaderCaptions["BI_DEVICE_TYPE"].Code5, LanguageData.DlgGridIpAddress, "MAC");
                // Adds one row per registered terminal. Rows.Count is read before Add, so row is
                // the index of the new row.
                foreach (TerminalBaseDataList tBaseData in MainDataList.TerminalBaseList.Values)
                {
                    int row = gdSettingList.Rows.Count;
                    gdSettingList.Rows.Add();
                    gdSettingList.SetData(row, COL_SET_NUMBER, SSCommon.TBDataListRead(tBaseData, "BI_NODE_NO"));
                    gdSettingList.SetData(row, 2, SSCommon.TBDataListRead(tBaseData, "BI_DEVICE_NAME"));
                    gdSettingList.SetData(row, 3, SSCommon.TBDataListRead(tBaseData, "BI_LOCATION"));
                    gdSettingList.SetData(row, 4, Device.GetCompatibleTypeName(SSCommon.TBDataListRead(tBaseData, "BI_DEVICE_TYPE")));
                    gdSettingList.SetData(row, 5, TerminalListDisplay.GetTerminalAddress(tBaseData));
                    gdSettingList.SetData(row, COL_SET_MAC, SSCommon.TBDataListRead(tBaseData, "BI_ASSOCIATION_KEY"));
                    gdSettingList.SetData(row, COL_SET_STATUS, LanguageData.StGridNotExec);
                    // 関連付けのない端末は交換元にならない
                    if (string.IsNullOrEmpty(SSCommon.TBDataListRead(tBaseData, "BI_ASSOCIATION_KEY")))
                    {
                        // Locking the row stops its checkbox from being ticked, so it can never be
                        // returned by GetCheckedRow.
                        gdSettingList.Rows[row].AllowEditing = false;
                        gdSettingList.GetCellRange(row, COL_SET_SELECT).StyleNew.BackColor = SSConst.m_ColorUnSelect;
                    }
                }

                // Both grids share one handler, which enforces the single-selection rule.
                gdSettingList.CellChecked += new RowColEventHandler(this.grid_CellChecked);
                gdTerList.CellChecked += new RowColEventHandler(this.grid_CellChecked);
                gdSettingList.SelChange += new EventHandler(this.gdSettingList_SelChange);
                // The search runs once, automatically, when the form is first shown.
                this.Shown += new EventHandler(this.btnReSearch_Click);
                SSCommon.SetControlText(this.Controls, this.Name);
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// 一覧の列の初期化(0列目は選択、他は編集不可)
        /// </summary>
        private static void InitializeColumns(BaseGrid grid, params string[] captions)
        {
            // Sets one fixed header row and no fixed or frozen columns. Only column 0 is 40 px
            // wide and editable; the others are 130 px and read-only.
            grid.Rows.Count = 1;
            grid.Rows.Fixed = 1;
            grid.Cols.Count = captions.Length;
            grid.Cols.Fixed = 0;
            grid.Cols.Frozen = 0;
            grid.ScrollBars = ScrollBars.Both;
            grid.Styles[CellStyleEnum.Normal].Font = new Font(SSCommon.g_DefaultFont, 9F);
            for (int col = 0; col < captions.Length; col++)
            {
                grid.SetData(0, col, captions[col]);
                grid.Cols[col].Width = 0 == col ? 40 : 130;
                grid.Cols[col].AllowEditing = (0 == col);
                grid.Cols[col].StyleNew.BackColor = 0 == col ? SSConst.m_ColorEditable : SSConst.m_TitleGridColor;
            }
            // Typing column 0 as bool makes it a checkbox column, which GetCellCheck and
            // SetCellCheck rely on.
            grid.Cols[0].DataType = typeof(bool);
        }

        /// <summary>
        /// チェックした行の番号(なければ -1)
        /// </summary>
        private static int GetCheckedRow(BaseGrid grid)
        {
            // Scans from the first data row and returns the first checked one. With no data rows
            // or no ticks, the result is -1.
            for (int row = grid.Rows.Fixed; row < grid.Rows.Count; row++)
            {
                if (grid.GetCellCheck(row, 0) == CheckEnum.Checked)
                {
                    return row;
                }
            }
            return -1;
        }

        /// <summary>
        /// 各一覧は1行だけ選べる: チェックした行以外のチェックを外します。
        /// </summary>
        private void grid_CellChecked(object sender, RowColEventArgs e)
        {
            BaseGrid grid = (BaseGrid)sender;
            // Unchecking leaves the other rows alone. Only a new tick clears column 0 in every
            // other row.
            if (grid.GetCellCheck(e.Row, e.Col) != CheckEnum.Checked)
            {
                return;
            }
            for (int row = grid.Rows.Fixed; row < grid.Rows.Count; row++)
            {
                if (row != e.Row)
                {
                    grid.SetCellCheck(row, 0, CheckEnum.Unchecked);
                }
            }
        }

        /// <summary>
        /// 選択行の端末を親画面の機種表示に渡します。
        /// </summary>
        private void gdSettingList_SelChange(object sender, EventArgs e)
        {
            try
            {
                // When the cursor is on the header row, an empty number is passed, which clears
                // the parent's type label.
                SSCommon.g_TerminalNumber = gdSettingList.Row >= gdSettingList.Rows.Fixed
                    ? SSCommon.TryParseString(gdSettingList.GetData(gdSettingList.Row, COL_SET_NUMBER)) : string.Empty;
                ((Parent)this.ParentForm).SetDeviceTypeLabel(SSCommon.g_TerminalNumber);
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// 再検索ボタン(表示時にも実行): 端末を検索し、未関連付けの端末を一覧にします。
        /// </summary>
        private void btnReSearch_Click(object sender, EventArgs e)
        {
            try
            {
                // Creates the dialog before the thread starts. ShowDialog blocks this handler
                // until the dialog is closed.
                SSCommon.g_MsgForm = SSCommon.CreateCancelCountDialog(this, MessageCommon.MsgExec, MessageCommon.MsgTransTerminalSearch, string.Empty);
                TerminalSearchCommon terminalSearchCommon = new TerminalSearchCommon();
                // The search is configured through static fields that the thread reads, so they
                // must all be set before Start. UpdateSearchTerList receives each reply.
                TerminalSearchCommon.gdTerm = this.gdTerList;
                TerminalSearchCommon.m_dForm = this;
                TerminalSearchCommon.m_SearchType = TerminalSearchCommon.SearchType.Change;
                TerminalSearchCommon.m_Trans = MainDataList.SystemData.Transmission;
                TerminalSearchCommon.UpdateListProc = UpdateSearchTerList;
                TerminalSearchCommon.m_Thread = new Thread(new ParameterizedThreadStart(terminalSearchCommon.TermSearchThread));
                TerminalSearchCommon.m_Thread.Start(new object[] { false });
                SSCommon.g_MsgForm.ShowDialog();
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
            finally
            {
                // Clears the cancel flag and disposes the dialog, so a later search starts with no
                // leftover state.
                SSCommon.g_isProcessCancel = false;
                if (SSCommon.g_MsgForm != null)
                {
                    SSCommon.g_MsgForm.Dispose();
                    SSCommon.g_MsgForm = null;
                }
            }
        }

        /// <summary>
        /// 検索結果1件の表示(検索処理が追加した最終行へ書く)。関連付け済みの MAC は一覧から外します。
        /// </summary>
        private void UpdateSearchTerList(string[] tstrMsg)
        {
            // Assumes the search thread has already added a row for this reply. The MAC is
            // stripped of NULs and upper-cased so it compares with association keys regardless of
            // case.
            int row = gdTerList.Rows.Count - 1;
            string strMac = tstrMsg[1].Replace("\0", "").ToUpper();
            foreach (TerminalBaseDataList tBaseData in MainDataList.TerminalBaseList.Values)
            {
                if (strMac.Equals(SSCommon.TBDataListRead(tBaseData, "BI_ASSOCIATION_KEY").ToUpper()))
                {
                    // A terminal whose MAC is already an association key is dropped, so it can
                    // never be chosen as a target.
                    gdTerList.RemoveItem(row);
                    return;
                }
            }
            string strKind = tstrMsg[5].Replace("\0", "");
            // Field 9 is optional; a reply with fewer than ten fields leaves column 1 empty.
            gdTerList.SetData(row, 1, 9 < tstrMsg.Length ? tstrMsg[9].Replace("\0", "") : string.Empty);
            gdTerList.SetData(row, COL_TER_KIND, Device.GetCompatibleTypeName(SSCommon.GetKeyNo(strKind)));
            // The raw kind string is kept for btnExec_Click, which compares its key number with
            // the source's device type.
            gdTerList.SetUserData(row, COL_TER_KIND, strKind);
            gdTerList.SetData(row, 3, tstrMsg[3].Replace("\0", ""));
            // 検索で得たアドレス・マスク・ゲートウェイ(DHCP の端末へはこれを送る)
            gdTerList.SetUserData(row, 3, new string[] { tstrMsg[3], tstrMsg[4], tstrMsg[8] });
            gdTerList.SetData(row, COL_TER_MAC, strMac);
        }

        /// <summary>
        /// 交換ボタン
        /// </summary>
        private void btnExec_Click(object sender, EventArgs e)
        {
            SQLiteConnection SqlConn = null;
            try
            {
                // Checks run in a fixed order: source ticked, target ticked, same type, then user
                // confirmation. Any failure returns before the database or network is touched.
                int setRow = GetCheckedRow(gdSettingList);
                int terRow = GetCheckedRow(gdTerList);
                if (setRow < 0)
                {
                    SSCommon.MessageWarning(MessageCommon.MsgWarExchangeNotSelectTerm);
                    return;
                }
                if (terRow < 0)
                {
                    SSCommon.MessageWarning(MessageCommon.MsgWarExchangeNotSelectFindTerm);
                    return;
                }
                string strNo = SSCommon.TryParseString(gdSettingList.GetData(setRow, COL_SET_NUMBER));
                string strMac = SSCommon.TryParseString(gdTerList.GetData(terRow, COL_TER_MAC));
                string strKindNo = SSCommon.GetKeyNo(SSCommon.TryParseString(gdTerList.GetUserData(terRow, COL_TER_KIND)));
                if (strKindNo != SSCommon.TBDataListRead(MainDataList.TerminalBaseList[strNo], "BI_DEVICE_TYPE"))
                {
                    SSCommon.MessageWarning(MessageCommon.MsgWarExchangeDiffKind);
                    return;
                }
                if (DialogResult.Cancel == SSCommon.MessageConfirm(MessageCommon.MsgConfExchange))
                {
                    return;
                }

                // Cleared here and again in finally, so credentials from other operations never
                // reach the target and none remain afterwards.
                SSCommon.g_TcpMsgIdPw.Clear();
                // 交換先は初期の管理者 ID・パスワードで接続する(NetworkCommon.CreateRequestHeader)
                SSCommon.g_WorkFormTitle = TransConst.OperationTypChange;
                SqlConn = SQLCommon.OpenDataBese(true);
                // The lambda captures this copy, so it uses the opened connection whatever
                // CloseDataBese later does to SqlConn.
                SQLiteConnection conn = SqlConn;
                bool blnComplete = false;
                string[] strSearched = (string[])gdTerList.GetUserData(terRow, 3);
                // blnComplete is set only inside the lambda. If Exchange does not return true, it
                // stays false and the row is marked failed.
                TerminalListDisplay.RunWithTransDialog(this, MessageCommon.MsgTransSettingFileUpload, () => blnComplete = Exchange(conn, strNo, strMac, strSearched));

                // The status is written on both paths. On success, the MAC and address columns are
                // refreshed from data Exchange changed, and the target row is removed so it cannot
                // be picked again.
                gdSettingList.SetData(setRow, COL_SET_STATUS, blnComplete ? LanguageData.StGridFin : LanguageData.StGridFailure);
                if (blnComplete)
                {
                    gdSettingList.SetData(setRow, COL_SET_MAC, strMac);
                    gdSettingList.SetData(setRow, 5, TerminalListDisplay.GetTerminalAddress(MainDataList.TerminalBaseList[strNo]));
                    gdTerList.RemoveItem(terRow);
                    SSCommon.MessageComplete(MessageCommon.MsgCompExchange);
                }
                else
                {
                    SSCommon.MessageError(MessageCommon.MsgErrExchangeFail);
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
            finally
            {
                SSCommon.g_WorkFormTitle = string.Empty;
                SSCommon.g_TcpMsgIdPw.Clear();
                SQLCommon.CloseDataBese(ref SqlConn);
            }
        }

        /// <summary>
        /// 交換(別スレッド): ネットワーク設定の送信、設定ファイルの送信と反映、関連付けの付け替え
        /// </summary>
        /// <returns>成功したとき true</returns>
        private static bool Exchange(SQLiteConnection SqlConn, string strNo, string strMac, string[] strSearched)
        {
            // DHCP の端末の応答のアドレスは送るファイルのため先に DB へ書くので、失敗したら元の値に戻す
            TerminalDataList before = null;
            // This snapshot is read from the database before any change and is what the rollback
            // below restores.
            SSCommon.SettingDataInit(ref before);
            SSCommon.IsDBDataAllRead(SqlConn, strNo, ref before, false, null);
            // If the network setting fails, nothing has been written yet, so it returns without
            // rollback.
            if (!SendNetworkSetting(SqlConn, strNo, strMac, strSearched))
            {
                return false;
            }

            // 送る設定ファイルは交換先の MAC で作る(MAC は DB と関連付け一覧へ反映の成功後に書く)
            TerminalBaseDataList tBaseData = MainDataList.TerminalBaseList[strNo];
            string strOldMac = SSCommon.TBDataListRead(tBaseData, "BI_ASSOCIATION_KEY");
            // The key is swapped in memory only so WriteSettingFile builds the file with the
            // target MAC. The rollback puts the old one back.
            tBaseData.TerminalData["BI_ASSOCIATION_KEY"] = strMac;
            SSCommon.WriteSettingFile(SqlConn, strNo, true);
            string strPath = SSCommon.TBDataListRead(tBaseData, "LoadDirectory");
            string strFileName = Path.GetFileName(strPath);
            string strUser = string.Empty, strPw = string.Empty, strHost = string.Empty;
            string strIPAddress = TerminalListDisplay.GetTerminalAddress(tBaseData);
            short sSdcardRes = 0;
            bool isNoPrivateKeyFileError = false;
            // Upload and apply are chained with short-circuit evaluation, so the apply request is
            // sent only after a successful upload. Either failure leads to the rollback.
            if (!new FTPCommon().UploadSettingFileFTPForFailureChange(Path.GetDirectoryName(strPath), ref strFileName, strNo,
                MainDataList.DeviceTypes[SSCommon.TBDataListRead(tBaseData, "BI_DEVICE_TYPE")].KeyName, ref strUser, ref strPw, ref strHost,
                strIPAddress, "IX" != SSCommon.ChkReleaseType(tBaseData), "00",
                MainDataList.SupportData.iSettingfileUlThreadMax, ref sSdcardRes, ref isNoPrivateKeyFileError)
                || !SendSettingUpdate(strNo, strFileName, strIPAddress, tBaseData))
            {
                // Restores the old MAC and both source addresses from the snapshot, then rewrites
                // the BI and NE groups. This undoes the address that SendNetworkSetting may have
                // saved.
                tBaseData.TerminalData["BI_ASSOCIATION_KEY"] = strOldMac;
                tBaseData.TerminalData["NE_IPV4_SRC_ADDR"] = SSCommon.TDataListRead(before, "NE_IPV4_SRC_ADDR");
                tBaseData.TerminalData["NE_IPV6_SRC_ADDR"] = SSCommon.TDataListRead(before, "NE_IPV6_SRC_ADDR");
                SSCommon.ReadWriteSettingFile(SqlConn, strNo, before, tBaseData, new List<string> { "BI", "NE" }, false);
                return false;
            }

            // Reached only after upload and apply both succeed. The database MAC and the
            // association list with flag "1" are written last.
            SSCommon.WriteSettingFileMac(SqlConn, strNo, strMac);
            SSCommon.WriteAssociationList(strNo, strMac, "1");
            return true;
        }

        /// <summary>
        /// 送った設定ファイルの反映を指示します(MethodCommon.FileUploadOneBase の設定データ送信と同じ)。
        /// </summary>
        private static bool SendSettingUpdate(string strNo, string strFileName, string strIPAddress, TerminalBaseDataList tBaseData)
        {
            NetworkCommon networkCommon = new NetworkCommon();
            // The Ver2 format is used only in extended system mode for non-IX releases. It selects
            // the message builder, the expected message type, and code "0131" instead of "010A".
            bool blnVer2 = MainDataList.SystemData.SystemExtendMode && "IX" != SSCommon.ChkReleaseType(tBaseData);
            string[] strResult = null;
            Func<bool> send = () => networkCommon.IsSendRecieveTcpMsgRetry(strIPAddress,
                blnVer2 ? networkCommon.CreateSettingUpdMsgVer2(strNo, strFileName, "0B", "00") : networkCommon.CreateSettingUpdMsg(strNo, strFileName, "0B"),
                blnVer2 ? TransConst.MessageType.SettingUpdateVer2 : TransConst.MessageType.SettingUpdate, blnVer2 ? "0131" : "010A", ref strResult, null);
            // Tries once with the current credentials. On failure, and only if SetAdminIdPw
            // succeeds, it retries once. After either success the terminal's credentials are
            // stored for later messages.
            if (send() || (SSCommon.SetAdminIdPw(tBaseData, strNo, ref strResult) && send()))
            {
                SSCommon.SetTcpMsgIdPw(tBaseData);
                return true;
            }
            return false;
        }

        /// <summary>
        /// 交換先の MAC へ交換元のネットワーク設定を送り(最大3回)、設定完了の応答を待ちます。
        /// DHCP の端末へは検索で得たアドレス(strSearched: アドレス、マスク、ゲートウェイ)を送り、応答のアドレスを保存します(関連付けと同じ)。
        /// </summary>
        private static bool SendNetworkSetting(SQLiteConnection SqlConn, string strNo, string strMac, string[] strSearched)
        {
            TerminalBaseDataList tBaseData = MainDataList.TerminalBaseList[strNo];
            TerminalDataList configurationData = null;
            SSCommon.SettingDataInit(ref configurationData);
            SSCommon.IsDBDataAllRead(SqlConn, strNo, ref configurationData, false, null);
            // NE_IP_VERSION "1" selects the IPv4 key for a saved address; any other value selects
            // the IPv6 key.
            bool blnIPv4 = "1" == SSCommon.TDataListRead(configurationData, "NE_IP_VERSION");
            NetworkCommon networkCommon = new NetworkCommon();
            // The message is built once and reused for every attempt. It carries the searched
            // address, mask and gateway plus the source's configuration.
            byte[] byteMessage = networkCommon.CreateNetworkSettingMsg(strNo, strMac, strSearched[0], strSearched[1], strSearched[2],
                TransConst.FirmwareVersion.VER2, configurationData);
            // At most three attempts. Each one clears earlier replies first, so a stale answer
            // cannot count. A failed broadcast ends the loop and returns false.
            for (int i = 0; i < 3; i++)
            {
                MainDataList.TerminalSearchRecieve.Clear();
                SSCommon.g_TerminalCount = 0;
                if (!networkCommon.IsSendUDPBroadcastSearch(byteMessage, null))
                {
                    break;
                }
                networkCommon.ReceiveUDPBroadcastSearch(MainDataList.SupportData.iUDPPortNumber, MainDataList.SupportData.iBroadCastWaitTime);
                bool blnSet = false;
                string[] reply = null;
                do
                {
                    Thread.Sleep(1);
                    // Polls every millisecond for a "0116" reply from the target MAC with result
                    // "00". It stops at a match or when the receive timeout flag is set.
                    for (int j = 0; j < MainDataList.TerminalSearchRecieve.Count && !blnSet; j++)
                    {
                        object data;
                        reply = MainDataList.TerminalSearchRecieve.TryGetValue(j, out data) ? (string[])data : null;
                        blnSet = reply != null && "0116".Equals(reply[0]) && strMac.Equals(reply[1].ToUpper()) && "00".Equals(reply[2]);
                    }
                } while (!blnSet && !NetworkCommon.m_TimeOut);
                // The socket is closed after every attempt, matched or not, before the next
                // broadcast opens it again.
                networkCommon.CloseUDPBroadcastSearch();
                if (blnSet)
                {
                    string strMethod = SSCommon.TDataListRead(configurationData, "NE_ADDRESS_SET_METHOD");
                    // For address set methods "1" and "3", reply fields 3 to 5 are saved as the
                    // terminal's address. Exchange reads its snapshot beforehand so it can restore
                    // them.
                    if (strMethod.Equals("1") || strMethod.Equals("3"))
                    {
                        SSCommon.WriteSettingFileIP(SqlConn, strNo, reply[3], reply[4], reply[5], blnIPv4 ? "NE_IPV4_SRC_ADDR" : "NE_IPV6_SRC_ADDR");
                    }
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Scroll位置を初期化
        /// </summary>
        public void SetScrollPosition()
        {
            try
            {
                // Scrolls back to the top-left and moves focus to the title, so no input control
                // keeps focus.
                AutoScrollPosition = new Point(0, 0);
                lblTitle.Focus();
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
                throw;
            }
        }
    }
}
