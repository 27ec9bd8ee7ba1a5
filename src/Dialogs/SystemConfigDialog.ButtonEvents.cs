/*
 * Handles the setup dialog's buttons, grid input and closing. Automatic association groups the
 * settings grid and the terminal grid by product name and checks that each group matches. It runs
 * the matching rows on a worker thread that queues one thread-pool item per pair, while a modal
 * message form blocks the UI thread. Moving on clears the Setting folder on another worker thread,
 * then writes the XML settings. m_CloseMode, set by the Next and Return buttons, decides whether
 * FormClosing asks for confirmation and restores the saved LAN view name.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

using C1.Win.C1FlexGrid;

using SupportTool.Commons;
using SupportTool.ConfigFiles;
using SupportTool.Controls;
using SupportTool.Displays;
using SupportTool.Sql;

namespace SupportTool.Dialogs
{
    /// <summary>
    /// システム作成ダイアログ クラス
    /// </summary>
    public partial class SystemConfigDialog : Forms.SizableDialogDisplay
    {
        /// <summary>
        /// 通常イベント：信号連動（GridのMouseClickイベント）
        /// </summary>
        private void gdAssociationList_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                var iIndex = gdAssociationList.SortColumn;
                HitTestInfo htSortClick = gdAssociationList.HitTest(e.X, e.Y);
                // A click outside any cell gives -1 for row or column, so nothing is sorted.
                if (htSortClick.Column == -1 || htSortClick.Row == -1)
                {
                    return;
                }
                // Only clicks on the fixed header rows sort; clicks on data rows are ignored.
                if (htSortClick.Row >= gdAssociationList.Rows.Fixed)
                {
                    return;
                }
                // Header sorting is turned off entirely when the system transmission is IPv6.
                if (MainDataList.SystemData.Transmission.Equals("IPv6"))
                {
                    return;
                }

                switch (e.Button)
                {
                    case MouseButtons.Left:
                        // ソートする
                        switch (htSortClick.Column)
                        {
                            // Column 5 shows the sort glyph, but the rows are ordered by the
                            // values in column 9, so both indexes must change together. Each click
                            // flips m_SortFlag: from Ascending it sorts Descending and stores
                            // Descending, and the reverse. If m_SortFlag holds any other value,
                            // neither case matches and the click does nothing.
                            case 5:
                                switch (m_SortFlag)
                                {
                                    case SortFlags.Ascending:
                                        gdAssociationList.Sort(SortFlags.Descending, 9);
                                        gdAssociationList.ShowSortAt(SortFlags.Descending, 5);
                                        m_SortFlag = SortFlags.Descending;
                                        break;
                                    case SortFlags.Descending:
                                        gdAssociationList.Sort(SortFlags.Ascending, 9);
                                        gdAssociationList.ShowSortAt(SortFlags.Ascending, 5);
                                        m_SortFlag = SortFlags.Ascending;
                                        break;
                                }
                                break;
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }


        /// <summary>
        /// 通常イベント：端末一覧でキー押下（GridのKeyDownイベント）
        /// </summary>
        private void gdTerList_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Only the Ctrl+C branch has any effect.
                if (e.KeyCode == Keys.Delete)
                {
                }
                else if (e.KeyData == (Keys.V | Keys.Control))
                {
                }
                else if (e.KeyData == (Keys.Insert | Keys.Shift))
                {
                }
                else if (e.KeyData == (Keys.C | Keys.Control))
                {
                    // Marking the key handled stops the grid's own Ctrl+C handling from running as
                    // well as CellRangeCopy.
                    e.Handled = true;
                    gdTerList.CellRangeCopy();
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// 通常イベント：IPアドレス 自動付与
        /// </summary>
        private void btnIPAddressAutoAllocation_Click(object sender, EventArgs e)
        {
            try
            {
                using (IPAddressAutoAllocation IPAddressAutoAllocationDialog = new IPAddressAutoAllocation(true))
                {
                    // The grid is rebuilt only when the allocation dialog returns OK.
                    if (IPAddressAutoAllocationDialog.ShowDialog() == DialogResult.OK)
                    {
                        DispGridData();
                    }
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// 通常イベント：システム詳細設定
        /// </summary>
        private void btnSystemSetting_Click(object sender, EventArgs e)
        {
            try
            {
                using (SystemDetailSettingDialog SystemDetailSettingDialog = new SystemDetailSettingDialog(SQLConst.g_SqlConn, m_MainForm))
                {
                    SystemDetailSettingDialog.ShowDialog();

                    // キャンセル無し
                    if (SystemDetailSettingDialog.ClosedMode == CloseMode.OK)
                    {
                        // ChangeNodeNoList maps each old node number to its new one. Entries are
                        // removed as they are matched, so the remaining count shows how many old
                        // numbers are still unresolved.
                        Dictionary<string, string> ChangeNodeNoList = SystemDetailSettingDialog.ChangeNodeNoList;
                        if (ChangeNodeNoList.Count > 0)
                        {
                            // The keys are copied to an array first, so the loop walks a fixed
                            // snapshot while values in m_TermList are reassigned.
                            string[] list = m_TermList.Keys.ToArray();
                            for (int iTerCnt = 0; iTerCnt < list.Length; iTerCnt++)
                            {
                                // Because the matched old number is removed right away, only the
                                // first m_TermList entry holding a given old number is renamed.
                                if (ChangeNodeNoList.ContainsKey(m_TermList[list[iTerCnt]]))
                                {
                                    string beforeNodeNo = m_TermList[list[iTerCnt]];

                                    // 端末一覧を変更後に置換え
                                    m_TermList[list[iTerCnt]] = ChangeNodeNoList[beforeNodeNo];

                                    // 検索用
                                    ChangeNodeNoList.Remove(beforeNodeNo);
                                }
                                // Stops scanning as soon as every old number has been found.
                                if (ChangeNodeNoList.Count < 1)
                                {
                                    break;
                                }
                            }
                            // Old numbers not found in m_TermList are then looked up in
                            // m_AddTerList. For example, with changes {101→201, 102→202} and
                            // m_TermList values 101 and 103, the first entry becomes 201 and
                            // 102→202 is left over. If m_AddTerList holds 102, it is removed and
                            // 202 is appended at the end, so its position changes.
                            if (ChangeNodeNoList.Count > 0)
                            {
                                foreach (string sNodeNo in ChangeNodeNoList.Keys)
                                {
                                    if (m_AddTerList.Contains(sNodeNo))
                                    {
                                        // 追加端末一覧を変更後に置換え
                                        m_AddTerList.Remove(sNodeNo);
                                        m_AddTerList.Add(ChangeNodeNoList[sNodeNo]);
                                    }
                                }
                            }
                        }
                        DispGridData();
                    }
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// 通常イベント：鍵電開錠
        /// </summary>
        private void btnElectKeySetting_Click(object sender, EventArgs e)
        {
            try
            {
                int iTerIndex = 0;
                // The dialog opens only if CheckDispTerminal finds a terminal for the
                // FU_UNLOCK_SOUND feature; otherwise a warning is shown and nothing else happens.
                // The ref index it fills is not used afterwards.
                if (!SSCommon.CheckDispTerminal(true, 0, "FU_UNLOCK_SOUND", ref iTerIndex))
                {
                    SSCommon.MessageComplete(MessageCommon.MsgComWarTerminalNotFound);
                    return;
                }
                using (ElectricKeySettingDialog ElectKeySettingDialog = new ElectricKeySettingDialog(SQLConst.g_SqlConn, m_MainForm))
                {
                    ElectKeySettingDialog.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// 通常イベント：住所録作成
        /// </summary>
        private void btnAddress_Click(object sender, EventArgs e)
        {
            try
            {
                int iTerIndex = 0;

                // Same gate as the electric-key button, using the SI_ADDRESS_BOOK feature name.
                if (!SSCommon.CheckDispTerminal(true, 0, "SI_ADDRESS_BOOK", ref iTerIndex))
                {
                    SSCommon.MessageComplete(MessageCommon.MsgComWarTerminalNotFound);
                    return;
                }
                using (AddressCreattingDialog AddressDialog = new AddressCreattingDialog(SQLConst.g_SqlConn, m_MainForm))
                {
                    AddressDialog.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// 通常イベント：自動実行
        /// </summary>
        private void btnAutomaticExec_Click(object sender, EventArgs e)
        {
            string sMsg = string.Empty;

            try
            {
                SSCommon.WriteLog("Response::SystemConfigDialog::" + MethodBase.GetCurrentMethod().Name + "::START");
                
                // dicSetRows and dicTerRows map a product name (column 4) to the grid row numbers
                // that still need association. lstOmit collects products that cannot be paired,
                // and lstExec collects those that can.
                Dictionary<string, List<int>> dicSetRows = new Dictionary<string, List<int>>();
                Dictionary<string, List<int>> dicTerRows = new Dictionary<string, List<int>>();
                List<string> lstOmit = new List<string>();
                List<string> lstExec = new List<string>();
                int iRow = 0;
                // 製品
                string sProName = string.Empty;
                List<int> lstTerRow = new List<int>();
                string sComp = string.Empty;
                // Association runs only when the network terminal option is selected and the
                // terminal grid has at least one data row.
                if (!rbTerNet.Checked)
                {
                    SSCommon.MessageWarning(MessageCommon.MsgWarAssocCantMac);
                    return;
                }
                if (gdTerList.Rows.Count <= gdTerList.Rows.Fixed)
                {
                    SSCommon.MessageWarning(MessageCommon.MsgWarAssocNotExistTerm);
                    return;
                }

                // （面情報グリッド）グループ
                for (iRow = 1; iRow < gdSettingList.Rows.Count; iRow++)
                {
                    // リストを初期化
                    if (lstTerRow.Count > 0) { lstTerRow.Clear(); }

                    // 未登録以外
                    sComp = SSCommon.TryParseString(gdSettingList.GetData(iRow, 8));
                    // Rows whose column 8 already shows the completed text are skipped. lstTerRow
                    // is only scratch space: a new product gets a fresh list copied from it,
                    // holding just the current row.
                    if (sComp == SSConstLanguage.LanguageData.StGridComp)
                    {
                        continue;
                    }

                    sProName = SSCommon.TryParseString(gdSettingList.GetData(iRow, 4));
                    if (!dicSetRows.ContainsKey(sProName))
                    {
                        lstTerRow.Add(iRow);
                        dicSetRows.Add(sProName, new List<int>(lstTerRow));
                    }
                    else
                    {
                        dicSetRows[sProName].Add(iRow);
                    }
                }

                // （端末情報グリッド）グループ
                for (iRow = 1; iRow < gdTerList.Rows.Count; iRow++)
                {
                    // リストを初期化
                    if (lstTerRow.Count > 0) { lstTerRow.Clear(); }

                    // 未登録以外
                    sComp = SSCommon.TryParseString(gdTerList.GetData(iRow, 8));
                    // The terminal grid is grouped the same way, so both dictionaries use the same
                    // product keys and keep rows in top-to-bottom order.
                    if (sComp == SSConstLanguage.LanguageData.StGridComp)
                    {
                        continue;
                    }

                    sProName = SSCommon.TryParseString(gdTerList.GetData(iRow, 4));
                    if (!dicTerRows.ContainsKey(sProName))
                    {
                        lstTerRow.Add(iRow);
                        dicTerRows.Add(sProName, new List<int>(lstTerRow));
                    }
                    else
                    {
                        dicTerRows[sProName].Add(iRow);
                    }
                }

                // ボタン押下した時点での件数を比較（面情報グリッド）
                foreach (string terkey in dicSetRows.Keys)
                {
                    // アプリの端末一覧に「面情報」のグループが存在しない場合
                    if (!dicTerRows.ContainsKey(terkey))
                    {
                        // A product is executed only if the terminal grid has a group with the
                        // same name and the same row count. The worker later pairs rows by
                        // position, so the i-th settings row goes with the i-th terminal row. For
                        // example, settings X:[1,2], Y:[3] and terminals X:[1,2], Z:[3] execute X
                        // and omit Y. Z stays in dicTerRows but is never read, because the worker
                        // iterates only the settings keys.
                        lstOmit.Add(terkey);
                        continue;
                    }

                    // 面情報と端末情報の連動対象機種の内容（件数）が一致しているかどうか
                    if (dicSetRows[terkey].Count != dicTerRows[terkey].Count)
                    {
                        lstOmit.Add(terkey);
                        continue;
                    }
                    lstExec.Add(terkey);
                }

                // 件数の一致しない製品
                for (int iDel = 0; iDel < lstOmit.Count; iDel++)
                {
                    // Omitted products are removed from both dictionaries so the worker only sees
                    // groups that pair up.
                    dicSetRows.Remove(lstOmit[iDel]);
                    dicTerRows.Remove(lstOmit[iDel]);
                }

                // Cancelling here returns before the omitted-product warning below is shown.
                if (SSCommon.MessageConfirm(MessageCommon.MsgConfAssocExec, true) == DialogResult.Cancel)
                {
                    return;
                }

                if (lstExec.Count > 0)
                {
                    // The array order (connection, settings groups, terminal groups, IP version
                    // text) must match the casts at the start of AssociationExecAutoThread.
                    object[] args = { SQLConst.g_SqlConn, dicSetRows, dicTerRows, cmbIPVersion.Text };
                    m_Thread = new Thread(AssociationExecAutoThread);
                    m_Thread.Start(args);

                    // コンプ完了後、メッセージ表示
                    SSCommon.g_MsgForm = SSCommon.CreateShowDialog(this, MessageCommon.MsgTrans, MessageCommon.MsgTransAssociationExec);
                    // ShowDialog blocks the UI thread while the worker runs. The worker's finally
                    // invokes ThreadDialogEnd, and the result flags are read only after this call
                    // returns.
                    SSCommon.g_MsgForm.ShowDialog();

                    SSCommon.WriteLog("Response::SystemConfigDialog::" + MethodBase.GetCurrentMethod().Name + "::THREAD END");

                    // 転送結果
                    if (m_MsgErrTransResultAssociation) { SSCommon.MessageError(MessageCommon.MsgErrTransResultAssociation); }

                    if (m_MsgWarAssocDiffKind) { SSCommon.MessageWarning(MessageCommon.MsgWarAssocDiffKind); }

                    if (m_MsgErrIxsoftAddressMismatch) { SSCommon.MessageWarning(MessageCommon.MsgErrIxsoftAddressMismatch); }

                    if (m_MsgErrIxsoftSubnetMismatch) { SSCommon.MessageWarning(MessageCommon.MsgErrIxsoftSubnetMismatch); }

                    ReloadGridData();
                }

                SSCommon.WriteLog("Response::SystemConfigDialog::" + MethodBase.GetCurrentMethod().Name + "::END");

                // 件数の一致しない機種表示
                if (lstOmit.Count > 0)
                {
                    // Omitted names are joined into one string, for example ["A","B"] gives
                    // "[A],\n[B]", which replaces [ReplaceString] in the warning text.
                    sMsg = "[" + lstOmit[0] + "]";
                    for (int iAssocNotCount = 1; iAssocNotCount < lstOmit.Count; iAssocNotCount++)
                    {
                        sMsg = sMsg + ",\n" + "[" + lstOmit[iAssocNotCount] + "]";
                    }
                    sMsg = MessageCommon.MsgWarNotSameCountOfModel.Replace("[ReplaceString]", sMsg);
                    SSCommon.MessageWarning(sMsg);
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
            finally
            {
                // Whatever the outcome, a message form left in g_MsgForm is disposed and the
                // shared reference cleared.
                if (SSCommon.g_MsgForm != null)
                {
                    SSCommon.g_MsgForm.Dispose();
                    SSCommon.g_MsgForm = null;
                }
            }
        }

        /// <summary>
        /// スレッド：信号連動 一括反映
        /// </summary>
        private void AssociationExecAutoThread(object args)
        {
            // Declared outside the try so the finally can always put back the terminal number that
            // was saved before processing.
            string sTerminalNumber = string.Empty;                                        // グローバル変数の端末番号の伝達用

            try
            {
                int workerThreads;
                int portThreads;
                int copyworkerThreads;
                int copyportThreads;

                string sCompIp;                                                               // （面情報グリッド）比較用IPアドレス
                string sCompSubnet;                                                           // （面情報グリッド）比較用サブネット
                string v4ip;                                                                  // （面情報グリッド）連動設定値
                string v6ip;                                                                  // （面情報グリッド）連動設定値
                string subnet;                                                                // （面情報グリッド）連動設定値
                string dicSetk;                                                                // （面情報グリッド）製品名機種
                string dicTerk;                                                                // （端末情報グリッド）製品名機種
                string ttip;                                                                  // ツールチップ格納用

                // Unpacks the argument array built in btnAutomaticExec, in the same order.
                object[] arrObj = (object[])args;
                SQLiteConnection SqlConn = (SQLiteConnection)arrObj[0];
                Dictionary<string, List<int>> lstSetrow = (Dictionary<string, List<int>>)arrObj[1];
                Dictionary<string, List<int>> lstTerrow = (Dictionary<string, List<int>>)arrObj[2];
                string terIPVersion = (string)arrObj[3];

                // The current thread-pool limits are saved so they can be restored after all
                // queued items finish.
                ThreadPool.GetMaxThreads(out workerThreads, out portThreads);
                ThreadPool.GetMinThreads(out copyworkerThreads, out copyportThreads);

                // The mismatch flags are reset at the start so results from an earlier run are not
                // reported again.
                m_MsgWarAssocDiffKind = false;
                m_MsgErrIxsoftAddressMismatch = false;
                m_MsgErrIxsoftSubnetMismatch = false;

                // 各端末の処理を開始する前に端末番号を退避
                sTerminalNumber = SSCommon.g_TerminalNumber;

                AssocInfo AssocInfo = null;                                                   // 連動

                // ********** START スレッド終了待ち **********
                if (SSCommon.ThreadStatus == SSCommon.THREAD_STATUS.RUN)
                {
                    // ★★★ スレッド終了要求 ★★★
                    SSCommon.ThreadStatus = SSCommon.THREAD_STATUS.CLOSE_REQUEST;
                }
                // Any other worker that SSCommon.ThreadStatus marks as running is asked to stop,
                // and this thread polls every 100 ms until the status is STOP before claiming RUN
                // for itself.
                while (SSCommon.ThreadStatus != SSCommon.THREAD_STATUS.STOP)
                {
                    Thread.Sleep(100);
                }
                eThreadCnt = 0;
                // ★★★ 実行開始 ★★★
                SSCommon.ThreadStatus = SSCommon.THREAD_STATUS.RUN;
                // ********** END スレッド終了待ち **********
                if (copyworkerThreads > MainDataList.SupportData.iAssociateThreadMax)
                {
                    // The minimum is lowered first when it is above the configured cap, because
                    // ThreadPool.SetMaxThreads does not accept a worker maximum below the current
                    // minimum.
                    ThreadPool.SetMinThreads(MainDataList.SupportData.iAssociateThreadMax, portThreads);
                }
                ThreadPool.SetMaxThreads(MainDataList.SupportData.iAssociateThreadMax, portThreads);
                // （面情報グリッド）グループ
                foreach (string cmbSetKey in lstSetrow.Keys)
                {
                    for (int iCnt = 0; iCnt < lstSetrow[cmbSetKey].Count; iCnt++)
                    {
                        // For each settings row, columns 6 and 7 hold the address and subnet to
                        // compare, columns 1 to 3 hold the IPv4, IPv6 and subnet values to apply,
                        // and column 4 holds the product name, which GetKeyName reduces to a key.
                        Thread.Sleep(10);
                        // 内容を取得
                        sCompIp = SSCommon.TryParseString(gdSettingList.GetData(lstSetrow[cmbSetKey][iCnt], 6));
                        sCompSubnet = SSCommon.TryParseString(gdSettingList.GetData(lstSetrow[cmbSetKey][iCnt], 7));
                        v4ip = SSCommon.TryParseString(gdSettingList.GetData(lstSetrow[cmbSetKey][iCnt], 1));
                        v6ip = SSCommon.TryParseString(gdSettingList.GetData(lstSetrow[cmbSetKey][iCnt], 2));
                        subnet = SSCommon.TryParseString(gdSettingList.GetData(lstSetrow[cmbSetKey][iCnt], 3));
                        dicSetk = SSCommon.GetKeyName(SSCommon.TryParseString(gdSettingList.GetData(lstSetrow[cmbSetKey][iCnt], 4)));

                        // (IX-SOFT以外)
                        if ("IX-SOFT" != cmbSetKey)
                        {
                            // Outside IX-SOFT, the terminal row at the same position in its group
                            // is used. If its key differs, the diff-kind flag is raised and only
                            // this row is skipped.
                            dicTerk = SSCommon.GetKeyName(SSCommon.TryParseString(gdTerList.GetData(lstTerrow[cmbSetKey][iCnt], 4)));
                            // 製品名機種の組み合わせ
                            if (!dicSetk.Equals(dicTerk))
                            {
                                m_MsgWarAssocDiffKind = true;
                                continue;
                            }
                            ttip = SSCommon.TryParseString(gdTerList.GetData(lstTerrow[cmbSetKey][iCnt], 7)).ToUpper();
                            AssocInfo = new AssocInfo(v4ip, v6ip, subnet, lstTerrow[cmbSetKey][iCnt], lstSetrow[cmbSetKey][iCnt], dicTerk, ttip, terIPVersion, SqlConn);
                        }
                        // (IX-SOFT)
                        else
                        {
                            AssocInfo = null;
                            // For IX-SOFT, the whole terminal group is searched for the first row
                            // with a matching key and a matching address in column 5 (plus a
                            // matching subnet in column 6 for IPv4). A match clears all three
                            // mismatch flags. Without a match, AssocInfo stays null.
                            for (int iIXCnt = 0; iIXCnt < lstTerrow[cmbSetKey].Count; iIXCnt++)
                            {
                                dicTerk = SSCommon.GetKeyName(SSCommon.TryParseString(gdTerList.GetData(lstTerrow[cmbSetKey][iIXCnt], 4)));
                                // 製品名機種の組み合わせ
                                if (!dicSetk.Equals(dicTerk))
                                {
                                    m_MsgWarAssocDiffKind = true;
                                }
                                else
                                {
                                    // IPアドレスが異なるかどうか
                                    if (SSCommon.Ipv4FormatCheck(sCompIp) || SSCommon.Ipv4FormatCheck(SSCommon.TryParseString(gdTerList.GetData(lstTerrow[cmbSetKey][iIXCnt], 5))))
                                    {
                                        // If either side looks like IPv4, the two addresses are
                                        // compared as plain strings.
                                        if (SSCommon.TryParseString(gdTerList.GetData(lstTerrow[cmbSetKey][iIXCnt], 5)) != sCompIp)
                                        {
                                            m_MsgErrIxsoftAddressMismatch = true;
                                            continue;
                                        }
                                    }
                                    else
                                    {
                                        // ":0000"を":0"に
                                        // ":0001"は":0001"のまま
                                        if (SSCommon.ChangeV6AllZero(SSCommon.ChangeStringv6(SSCommon.TryParseString(sCompIp))).ToLower() !=
                                            SSCommon.ChangeV6AllZero(SSCommon.ChangeStringv6(SSCommon.TryParseString(gdTerList.GetData(lstTerrow[cmbSetKey][iIXCnt], 5)))).ToLower())
                                        {
                                            m_MsgErrIxsoftAddressMismatch = true;
                                            continue;
                                        }
                                    }
                                    // サブネットが異なるかどうか
                                    if (terIPVersion.Equals("IPv4"))
                                    {
                                        // The subnet is compared only for IPv4 transmission.
                                        if (SSCommon.TryParseString(gdTerList.GetData(lstTerrow[cmbSetKey][iIXCnt], 6)) != sCompSubnet)
                                        {
                                            m_MsgErrIxsoftSubnetMismatch = true;
                                            continue;
                                        }
                                    }
                                    ttip = SSCommon.TryParseString(gdTerList.GetData(lstTerrow[cmbSetKey][iIXCnt], 7)).ToUpper();
                                    AssocInfo = new AssocInfo(v4ip, v6ip, subnet, lstTerrow[cmbSetKey][iIXCnt], lstSetrow[cmbSetKey][iCnt], dicTerk, ttip, terIPVersion, SqlConn);
                                    m_MsgWarAssocDiffKind = false;
                                    m_MsgErrIxsoftAddressMismatch = false;
                                    m_MsgErrIxsoftSubnetMismatch = false;
                                    break;
                                }
                            }
                        }
                        // 機器以外(AssocInfo == null)
                        if (AssocInfo == null)
                        {
                            // メッセージクリア
                            m_MsgWarAssocDiffKind = false;
                            m_MsgErrIxsoftAddressMismatch = false;
                            m_MsgErrIxsoftSubnetMismatch = false;
                            break;
                        }
                        // The counter is raised before the item is queued, so the wait loop below
                        // already counts it.
                        eThreadCnt++;
                        ThreadPool.QueueUserWorkItem(AssociationExecAutoCallback, AssocInfo);
                    }
                }
                // Polls every 100 ms until eThreadCnt is no longer positive. This thread only
                // raises the count, so something else must lower it for the loop to end. The saved
                // pool limits are then restored.
                while (eThreadCnt > 0)
                {
                    Thread.Sleep(100);
                }
                ThreadPool.SetMaxThreads(workerThreads, portThreads);
                ThreadPool.SetMinThreads(copyworkerThreads, copyportThreads);
                return;
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
                return;
            }
            finally
            {
                // Runs on success and on error: marks the thread status as STOP for the next run,
                // restores the saved terminal number, and calls ThreadDialogEnd on the UI thread
                // through Invoke, which the blocked ShowDialog in btnAutomaticExec depends on.
                SSCommon.ThreadStatus = SSCommon.THREAD_STATUS.STOP;
                SSCommon.g_TerminalNumber = sTerminalNumber;
                Invoke(new SSCommon.ThreadDialogEndDelegate(SSCommon.ThreadDialogEnd), new object[] { m_Thread });
            }
        }

        /// <summary>
        /// 通常イベント：端末削除
        /// </summary>
        private void btnTermDel_Click(object sender, EventArgs e)
        {
            try
            {
                using (TerminalDelete TerminalDeleteDialog = new TerminalDelete(true))
                {
                    TerminalDeleteDialog.ShowDialog();

                    // キャンセル無し
                    if (TerminalDeleteDialog.ClosedMode == CloseMode.OK)
                    {
                        // DelTerList holds the node numbers to delete. Matched numbers are removed
                        // from it, so whatever is left at the end was not found in m_TermList.
                        List<string> lstDeleteTerminal = TerminalDeleteDialog.DelTerList;
                        if (lstDeleteTerminal.Count > 0)
                        {
                            string[] list = m_TermList.Keys.ToArray();
                            for (int iTerCnt = 0; iTerCnt < list.Length; iTerCnt++)
                            {
                                if (lstDeleteTerminal.Contains(m_TermList[list[iTerCnt]]))
                                {
                                    // Remove文、list配列の値を指定後、selfで上記で使用しているm_TermListのKeyを指定して、Valueデータのない場所へ置換え
                                    string strValue = m_TermList[list[iTerCnt]];
                                    // The key is kept and only its value is blanked. For example,
                                    // deleting 101 when m_TermList has {k1:101, k2:103} leaves
                                    // {k1:"", k2:103}.
                                    m_TermList[list[iTerCnt]] = string.Empty;

                                    // 検索用Listから検索する文字列を削除（TerminalList.ContainsKeyの件数を減らすため）
                                    lstDeleteTerminal.Remove(strValue);
                                }
                                // Stops scanning once every requested number has been found.
                                if (lstDeleteTerminal.Count < 1)
                                {
                                    break;
                                }
                            }
                            if (lstDeleteTerminal.Count > 0)
                            {
                                // Numbers not found in m_TermList are removed from m_AddTerList
                                // instead, if present there.
                                for (int iTerCnt = 0; iTerCnt < lstDeleteTerminal.Count; iTerCnt++)
                                {
                                    if (m_AddTerList.Contains(lstDeleteTerminal[iTerCnt]))
                                    {
                                        m_AddTerList.Remove(lstDeleteTerminal[iTerCnt]);
                                    }
                                }
                            }
                        }
                        DispGridData();
                    }
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// 通常イベント：端末追加
        /// </summary>
        private void btnTerAdd_Click(object sender, EventArgs e)
        {
            try
            {
                using (TerminalAddExtensions TerminalAddDialog = new TerminalAddExtensions(true))
                {
                    TerminalAddDialog.ShowDialog();

                    // キャンセル無し
                    if (TerminalAddDialog.ClosedMode == TerminalAddExtensions.CloseMode.OK)
                    {
                        if (TerminalAddDialog.AddTermList.Count > 0)
                        {
                            // Newly chosen terminals are appended to m_AddTerList and the grid is
                            // rebuilt, even if nothing was added.
                            m_AddTerList.AddRange(TerminalAddDialog.AddTermList);
                        }
                        DispGridData();
                        // グリッド情報に再設定

                        if (SSCommon.AllPagingTermCnt() > 500)
                        {
                            SSCommon.MessageWarning(MessageCommon.MsgWarAllPageOverTermselect);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// 通常イベント： 「キャンセル」ボタン
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // Records the elapsed time in g_lElapsedMilliseconds before closing. m_CloseMode
                // is left as it is, so FormClosing asks for confirmation unless it is already OK
                // or Return.
                if (StopWatch.IsRunning)
                {
                    StopWatch.Stop();
                    g_lElapsedMilliseconds = StopWatch.ElapsedMilliseconds;
                }
                Close();
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// 通常イベント：「下へ」ボタン
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            bool isError = false;

            try
            {
                SSCommon.WriteLog("Response::SystemConfigDialog::" + MethodBase.GetCurrentMethod().Name + "::START");
                string sComp = string.Empty;
                bool isUnRegi = false;
                // 面情報に未登録が存在する場合
                for (int iRow = gdSettingList.Rows.Fixed; iRow < gdSettingList.Rows.Count; iRow++)
                {
                    sComp = SSCommon.TryParseString(gdSettingList.GetData(iRow, 8));
                    if (sComp != SSConstLanguage.LanguageData.StGridComp)
                    {
                        isUnRegi = true;
                        break;
                    }
                }

                if (isUnRegi)
                {
                    string sTitle = SSConstLanguage.LanguageData.UpLoadLblDisplayTitle;
                    // 連動処理が完了していないデータがあります xxxxxxは機器のアップロードを行ってください。
                    if (SSCommon.MessageConfirm(MessageCommon.MsgWarAssocNotFinished.Replace("[ReplaceString]", sTitle), true) != DialogResult.OK)
                    {
                        // isError makes the finally block skip resuming layout, closing the
                        // message form and closing the dialog, so the user stays on this screen.
                        isError = true;
                        return;
                    }
                }

                SuspendLayout();

                // コンプ完了後、メッセージ表示
                SSCommon.g_MsgForm = SSCommon.CreateShowDialog(this, MessageCommon.MsgExec, MessageCommon.MsgComDispChange);
                // SaveThread receives an empty argument array. ShowDialog blocks until the
                // thread's finally invokes ThreadDialogEnd, so the XML files below are written
                // only after the Setting folder has been cleared.
                object[] args = { };
                m_Thread = new Thread(SaveThread);
                m_Thread.Start(args);
                SSCommon.g_MsgForm.ShowDialog();
                SSCommon.WriteSystemSettingXML(SSCommon.g_LoadSystemDirectry); // システム情報.xml
                SaveNicSetting(); // LAN情報.xml

                // 経過時間取得終了
                if (StopWatch.IsRunning)
                {
                    StopWatch.Stop();
                    g_lElapsedMilliseconds = StopWatch.ElapsedMilliseconds;
                    SSCommon.WriteLog("Debug::SystemConfigDialog::" + MethodBase.GetCurrentMethod().Name + "::StopWatch.Stop=" + "[" + StopWatch.ElapsedMilliseconds + "]");
                }
                // キャンセル無し
                m_CloseMode = CloseMode.OK;
                return;
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
                return;
            }
            finally
            {
                // This also runs after an exception. In that case m_CloseMode was not set to OK,
                // so the Close below still goes through FormClosing's confirmation.
                if (!isError)
                {
                    ResumeLayout(false);
                    PerformLayout();
                    // The message form is hidden and then closed, with a 100 ms pause after each
                    // step. g_MsgForm is checked again before Close.
                    if (SSCommon.g_MsgForm != null)
                    {
                        SSCommon.g_MsgForm.Hide();
                        Thread.Sleep(100);
                        if (SSCommon.g_MsgForm != null)
                        {
                            SSCommon.g_MsgForm.Close();
                            Thread.Sleep(100);
                        }
                    }
                    SSCommon.WriteLog("Response::SystemConfigDialog::" + MethodBase.GetCurrentMethod().Name + "::END");
                    Close();
                }
            }
        }
        
        /// <summary>
        /// スレッド：一括登録情報保存
        /// </summary>
        private void SaveThread(object args)
        {
            try
            {
                SSCommon.WriteLog("Debug::SystemConfigDialog::" + MethodBase.GetCurrentMethod().Name + "::START");

                // GCCollect runs before the files are deleted.
                SSCommon.GCCollect();

                // バックアップ保存先に残っている以前の情報を削除する
                foreach (string strDelFileName in Directory.GetFiles(SSCommon.g_LoadSystemDirectry + "\\Setting"))
                {
                    // システムバックアップ保存先フォルダ内にあるファイルを削除する
                    MethodCommon.DeleteFile(strDelFileName);
                }
            }
            catch (IOException ex)
            {
                // An IOException is logged and reported with the capacity error message rather
                // than the generic error.
                SSCommon.WriteLog("IOException::SystemConfigDialog::" + MethodBase.GetCurrentMethod().Name + "::" + ex);
                SSCommon.MessageError(MessageCommon.MsgErrCapacity);
                return;
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
                return;
            }
            finally
            {
                // Runs whether or not the deletion succeeded, because btnNext is blocked in
                // ShowDialog until ThreadDialogEnd is invoked on the UI thread.
                Invoke(new SSCommon.ThreadDialogEndDelegate(SSCommon.ThreadDialogEnd), new object[] { m_Thread });
            }
        }

        /// <summary>
        /// 通常イベント： 「戻る」ボタン
        /// </summary>
        private void btnReturn_Click(object sender, EventArgs e)
        {
            try
            {
                // キャンセルボタンの時間取得終了
                if (StopWatch.IsRunning)
                {
                    StopWatch.Stop();
                    g_lElapsedMilliseconds = StopWatch.ElapsedMilliseconds;
                }
                // Return mode makes FormClosing close without asking for confirmation.
                m_CloseMode = CloseMode.Return; // 「戻る」ボタンが押下されたことを指定
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
                return;
            }
            finally
            {
                // Close runs even if an exception was raised above. If m_CloseMode had not yet
                // been set to Return, FormClosing will ask for confirmation.
                Close();
            }
        }

        /// <summary>
        /// 通常イベント：フォーム FormClosingイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SystemConfigDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Only closes that did not come from Next (OK) or Return are confirmed. This
                // covers the Cancel button and the window's close box.
                if (m_CloseMode != CloseMode.OK && m_CloseMode != CloseMode.Return)
                {
                    // xxxxxxの新規設置が完了していません。終了しますか？
                    DialogResult drRepMsd = SSCommon.MessageConfirm(MessageCommon.MsgConfNewSysFinCle.Replace("[ReplaceString]", SSConstLanguage.LanguageData.SystemConfigLblDisplayTitle));
                    if (drRepMsd == DialogResult.OK)
                    {
                        // SSCommon.ReadSupportSoftSettingFile() の代入値と同じのため、ファイルアクセスを抑止
                        // * 一時的なクラス変数に変更前の「LANビュー」を保存、キャンセルボタンと x で閉じた場合のみ元に戻す
                        MainDataList.SupportData.BroadcastNicName = m_nicBeforeText;
                        SSCommon.WriteSupportSoftSettingFile();

                        return;
                    }
                    else if (drRepMsd == DialogResult.Cancel)
                    {
                        // Cancel keeps the dialog open. Any other result lets the close go ahead
                        // without restoring the name.
                        e.Cancel = true;
                    }
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }
    }
}
