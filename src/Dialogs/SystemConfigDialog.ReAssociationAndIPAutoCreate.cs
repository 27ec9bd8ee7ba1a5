/*
 * Runs two worker-thread jobs for the system configuration dialog and marshals their grid updates
 * back to the UI thread. The re-association job walks each checked row of gdAssociationList. It
 * matches the row by table name against gdSettingList and by MAC against gdTerList, broadcasts a
 * UDP terminal search, then sends a network-setting message up to three times. Helper threads
 * CheckTerminalThread and CheckNetworkSetThread run alongside while this thread polls the shared
 * counter and timeout flag. Each outcome goes to gdAssociationList through UpdateAssociation,
 * which also appends a connectable flag for the table and MAC. The IP auto-create job collects
 * terminals that have no address and address-set method "2", passes them to
 * SSCommon.CreateIPAddress, and writes their addresses to the database in one transaction.
 */
using SupportTool.Commons;
using SupportTool.ConfigFiles;
using SupportTool.Forms;
using SupportTool.Sql;
using SupportTool.Transmissions;
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Linq;
using System.Threading;
using C1.Win.C1FlexGrid;

namespace SupportTool.Dialogs
{
    public partial class SystemConfigDialog : SizableDialogDisplay
    {
        #region "IP初期化"
        /// <summary>
        /// 端末一覧
        /// </summary>
        /// <param name="strTerListMac">端末一覧のMAC(キー項目)</param>
        /// <param name="status">ステータス</param>
        /// <param name="iSettingRow">一致レコード位置</param>
        private void UpdateAssociation(string strTerListMac, string status, int iSettingRow)
        {
            try
            {
                // Callers pass -1 when no setting-list row matched the table name. In that case
                // the call is only logged, the association grid is left unchanged, and no
                // association flag is written.
                if (iSettingRow == -1)
                {
                    SSCommon.WriteLog("Error::SystemConfigDialog::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::iSettingRow=[" + iSettingRow + "]");
                    return;
                }
                // 既に一覧に同一MACが存在しているかチェック
                bool blnFlg = false;
                string strTablename = string.Empty;
                int iRow = 0;
                // Searches the data rows below the fixed header rows for the MAC in column 7,
                // upper-casing both sides so case differences still match. The first match is
                // overwritten, so through this method each MAC occupies at most one row.
                for (int i = gdAssociationList.Rows.Fixed; i < gdAssociationList.Rows.Count; i++)
                {
                    if (SSCommon.TryParseString(gdAssociationList.GetData(i, 7)).ToUpper().Equals(strTerListMac.ToUpper()))
                    {
                        iRow = i;
                        blnFlg = true;
                        break;
                    }
                }
                // 同一MAC無しは追加
                if (!blnFlg)
                {
                    // The new row's index equals the old row count, which is the position where
                    // Rows.Add appends the row.
                    iRow = gdAssociationList.Rows.Count;
                    gdAssociationList.Rows.Add();
                }
                // チェックボックス
                gdAssociationList.SetCellCheck(iRow, 0, CheckEnum.Unchecked);
                // The table name from setting column 1 is kept in a variable because it is also
                // the key written to the association list below.
                strTablename = SSCommon.TryParseString(gdSettingList.GetData(iSettingRow, 1));
                // 列番号
                gdAssociationList.SetData(iRow, 1, strTablename);
                // 設置場所
                gdAssociationList.SetData(iRow, 2, gdSettingList.GetData(iSettingRow, 2));
                // 管理番号
                gdAssociationList.SetData(iRow, 3, gdSettingList.GetData(iSettingRow, 3));
                // 対象機器
                gdAssociationList.SetData(iRow, 4, gdSettingList.GetData(iSettingRow, 4));
                // 現在のIPアドレス
                gdAssociationList.SetData(iRow, 5, gdSettingList.GetData(iSettingRow, 6));
                // 現在のサブネットマスク
                gdAssociationList.SetData(iRow, 6, gdSettingList.GetData(iSettingRow, 7));
                // MACアドレス
                gdAssociationList.SetData(iRow, 7, strTerListMac.ToUpper());
                // ステータス
                gdAssociationList.SetData(iRow, 8, status);

                // Only the completion status StGridRefrectComp records the terminal as connectable
                // ("1"). Every other status, such as failure or impossible, appends "0" for the
                // same table name and upper-cased MAC.
                if (status.Equals(SSConstLanguage.LanguageData.StGridRefrectComp))
                {
                    // 関連付けリスト追記。(接続可否(0/1)) 1：接続可
                    SSCommon.WriteAssociationList(strTablename, strTerListMac.ToUpper(), "1");
                }
                else
                {
                    // 関連付けリスト追記(接続可否(0/1)) 0：接続不可
                    SSCommon.WriteAssociationList(strTablename, strTerListMac.ToUpper(), "0");
                }

            }
            catch (Exception)
            {
                // The exception is rethrown unchanged. When this runs through Invoke from the
                // worker thread, it surfaces at that Invoke call.
                throw;
            }
        }


        /// <summary>
        /// 端末一覧
        /// </summary>
        /// <param name="assoInfo"></param>
        /// <param name="status">ステータス</param>
        /// <param name="strIPAdd"></param>
        /// <param name="strSubnet"></param>
        private void UpdateAssociationAuto(AssocInfo assoInfo, string status, string strIPAdd, string strSubnet)
        {
            try
            {
                // 既に一覧に同一MACが存在しているかチェック
                bool blnFlg = false;
                int iRow = 0;
                // Unlike UpdateAssociation, only the grid value is upper-cased here.
                // assoInfo.m_strTargetMac is compared as given, so a row is reused only if that
                // MAC is already upper-case.
                for (int i = gdAssociationList.Rows.Fixed; i < gdAssociationList.Rows.Count; i++)
                {
                    if (SSCommon.TryParseString(gdAssociationList.GetData(i, 7)).ToUpper().Equals(assoInfo.m_strTargetMac))
                    {
                        iRow = i;
                        blnFlg = true;
                        break;
                    }
                }
                // 同一MAC無しは追加
                if (!blnFlg)
                {
                    iRow = gdAssociationList.Rows.Count;
                    gdAssociationList.Rows.Add();
                }
                // チェックボックス
                gdAssociationList.SetCellCheck(iRow, 0, CheckEnum.Unchecked);
                // 列番号
                gdAssociationList.SetData(iRow, 1, assoInfo.m_StrDevice);
                // 設置場所
                gdAssociationList.SetData(iRow, 2, assoInfo.m_StrDevName);
                // 管理番号
                gdAssociationList.SetData(iRow, 3, assoInfo.m_StrLocation);
                // 対象機器
                if (!string.IsNullOrEmpty(SSCommon.GetKeyNo(assoInfo.m_strTargetKind)))
                {
                    // The device type column is filled only when the kind maps to a key number.
                    // Otherwise a reused row keeps its earlier value and a new row leaves the cell
                    // blank.
                    gdAssociationList.SetData(iRow, 4, Device.GetCompatibleTypeName(SSCommon.GetKeyNo(assoInfo.m_strTargetKind)));
                }
                // 現在のIPアドレス
                gdAssociationList.SetData(iRow, 5, strIPAdd);
                // 現在のサブネットマスク
                gdAssociationList.SetData(iRow, 6, strSubnet);
                // MACアドレス
                gdAssociationList.SetData(iRow, 7, assoInfo.m_strTargetMac);
                // ステータス
                gdAssociationList.SetData(iRow, 8, status);

                // Uses the same flag rule as UpdateAssociation, but keyed by assoInfo.m_StrDevice
                // instead of a setting-list cell.
                if (status.Equals(SSConstLanguage.LanguageData.StGridRefrectComp))
                {
                    // 関連付けリスト追記。(接続可否(0/1)) 1：接続可
                    SSCommon.WriteAssociationList(assoInfo.m_StrDevice, assoInfo.m_strTargetMac, "1");
                }
                else
                {
                    // 関連付けリスト追記(接続可否(0/1)) 0：接続不可
                    SSCommon.WriteAssociationList(assoInfo.m_StrDevice, assoInfo.m_strTargetMac, "0");
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 自動IP再設定スレッド
        /// </summary>
        /// <param name="args"></param>
        private void ReAssociationExecThread(object args)
        {
            // Declared outside the try so the finally block can close the UDP socket whichever way
            // the method exits.
            NetworkCommon networkCommon = null;
            // These indexes and the MAC live outside the try so both catch blocks can mark the row
            // that was being processed. A value of -1 means no matching grid row.
            int iSetRow = -1;
            int iTerRow = -1;
            string strTerListMac = string.Empty;

            try
            {
                networkCommon = new NetworkCommon();
                // args is an object array: index 1 holds the open SQLite connection and index 2
                // the transmission mode, which is compared with "IPv4" for the subnet check. Index
                // 0 is not read here.
                object[] Args = (object[])args;
                SQLiteConnection cnn = (SQLiteConnection)Args[1];
                string strMode = (string)Args[2];
                string strKind = string.Empty;
                string strTerKind = string.Empty;
                string strTerIPAddv4 = string.Empty;
                string strIPAddv4 = string.Empty;
                string strTerSubnet = string.Empty;
                string strSubnet = string.Empty;
                string strStat = string.Empty;
                string strTBLName;
                string strType = string.Empty;
                TerminalDataList rcvDataList = null;
                string strIPver = string.Empty;
                string strSetIP = string.Empty;
                string strIPKey = string.Empty;
                string strSearchMac = string.Empty;
                byte[] buff;
                // Both error flags are cleared once per run. Inside the loop they are only ever
                // set, so a single failed row leaves its flag set for the whole run.
                m_MsgErrTransResultAssociation = false;
                m_MsgErrAssocFail = false;

                // A single-element argument array is reused for every CheckTerminalThread start;
                // element 0 is overwritten with the current row's MAC.
                object[] objArgs = new object[1];

                // Only checked rows are processed, in grid order. Any return inside this loop ends
                // the whole run and leaves the remaining checked rows untouched.
                for (int iRow = gdAssociationList.Rows.Fixed; iRow < gdAssociationList.Rows.Count; iRow++)
                {

                    if (gdAssociationList.GetCellCheck(iRow, 0) == CheckEnum.Checked)
                    {
                        // 列番号
                        strTBLName = SSCommon.TryParseString(gdAssociationList.GetData(iRow, 1));
                        // 対象機器
                        strKind = SSCommon.GetKeyName(SSCommon.TryParseString(gdAssociationList.GetData(iRow, 4)));
                        // 現在のIPアドレス
                        strIPAddv4 = SSCommon.TryParseString(gdAssociationList.GetData(iRow, 5));
                        // 現在のサブネットマスク
                        strSubnet = SSCommon.TryParseString(gdAssociationList.GetData(iRow, 6));
                        // MACアドレス
                        strTerListMac = SSCommon.TryParseString(gdAssociationList.GetData(iRow, 7)).ToUpper();
                        objArgs[0] = strTerListMac;

                        //***********************************************
                        //① 設定一覧と比較して列番号を元にIPアドレスを取得
                        //***********************************************
                        iSetRow = -1;
                        // Step 1 takes the first setting-list row with the same table name,
                        // starting at row 1 to skip the header. Column 6 of that row is kept in
                        // strStat and passed back to UpdateSettingList if the row later fails.
                        for (int i = 1; i < gdSettingList.Rows.Count; i++)
                        {
                            // 列番号
                            if (strTBLName.Equals(SSCommon.TryParseString(gdSettingList.GetData(i, 1))))
                            {
                                // ステータス
                                strStat = SSCommon.TryParseString(gdSettingList.GetData(i, 6));
                                iSetRow = i;
                                break;
                            }
                        }
                        //**********************************
                        //② 端末一覧と比較してMACアドレスを取得
                        //**********************************
                        iTerRow = -1;
                        // Step 2 runs before any network traffic. A kind mismatch, or an IX-SOFT
                        // address or subnet mismatch, stops the entire run with a warning instead
                        // of skipping just this row.
                        if (gdTerList.Rows.Count > 1)
                        {
                            for (int i = 1; i < gdTerList.Rows.Count; i++)
                            {
                                // MACアドレス
                                if (strTerListMac.Equals(SSCommon.TryParseString(gdTerList.GetData(i, 7)).ToUpper()))
                                {
                                    // 対象機器
                                    strTerKind = SSCommon.GetKeyName(SSCommon.TryParseString(gdTerList.GetData(i, 4)));
                                    // 現在のIPアドレス
                                    strTerIPAddv4 = SSCommon.TryParseString(gdTerList.GetData(i, 5));
                                    // 現在のサブネットマスク
                                    strTerSubnet = SSCommon.TryParseString(gdTerList.GetData(i, 6));

                                    if (!strKind.Equals(strTerKind))
                                    {
                                        // 対象機器が一致しない
                                        SSCommon.MessageWarning(MessageCommon.MsgWarAssocDiffKind);
                                        return;
                                    }
                                    else if (strKind.Equals("IX-SOFT"))
                                    {
                                        // Ipv4の形式でなければ、省略形を展開したものを暫定IPアドレスとして使う
                                        if (!SSCommon.Ipv4FormatCheck(strIPAddv4))
                                        {
                                            // IX-SOFT addresses that are not IPv4 are expanded
                                            // from IPv6 shorthand and lower-cased on both sides,
                                            // so two spellings of the same address compare equal.
                                            strIPAddv4 = (SSCommon.ChangeV6AllZero(SSCommon.ChangeStringv6(strIPAddv4))).ToLower();
                                        }
                                        if (!SSCommon.Ipv4FormatCheck(strTerIPAddv4))
                                        {
                                            strTerIPAddv4 = (SSCommon.ChangeV6AllZero(SSCommon.ChangeStringv6(strTerIPAddv4))).ToLower();
                                        }

                                        if (!strIPAddv4.Equals(strTerIPAddv4))
                                        {
                                            //登録しているIXSOFTのIPアドレスと端末一覧のIPアドレスと合致しない
                                            SSCommon.MessageWarning(MessageCommon.MsgErrIxsoftAddressMismatch);
                                            return;
                                        }
                                        else if (strMode.Equals("IPv4") && !strSubnet.Equals(strTerSubnet))
                                        {
                                            // 登録しているIXSOFTのサブネットマスクと端末一覧のサブネットマスクと合致しない
                                            SSCommon.MessageWarning(MessageCommon.MsgErrIxsoftSubnetMismatch);
                                            return;
                                        }
                                    }
                                    // iTerRow is set only after all checks pass. The subnet and
                                    // address strings read above keep their values into later rows
                                    // that find no matching MAC.
                                    iTerRow = i;
                                    break;
                                }
                            }
                        }

                        //************************************
                        //③ 自動通信でMACアドレスから端末検索
                        //************************************
                        buff = networkCommon.CreateTermSearchMsg();
                        // If the search broadcast cannot be sent, the row is marked failed in each
                        // grid that had a match and the loop moves on to the next checked row. The
                        // test index > 0 excludes both -1 and the header row.
                        if (networkCommon.IsSendUDPBroadcastSearch(buff, strMode) == false)
                        {
                            if (iSetRow > 0)
                            {
                                // ステータス
                                UpdateSettingList(iSetRow, SSConstLanguage.LanguageData.StGridFailure, strStat);
                            }
                            if (iTerRow > 0)
                            {
                                // ステータス
                                UpdateTerList(iTerRow, SSConstLanguage.LanguageData.StGridFailure);
                            }
                            // UpdateAssociation changes controls, so it is marshalled to the UI
                            // thread with Invoke, which blocks until it finishes.
                            Invoke(new updateAsso(UpdateAssociation), new object[] { strTerListMac, SSConstLanguage.LanguageData.StGridFailure, iSetRow });
                            m_MsgErrAssocFail = true;
                        }
                        else
                        {
                            // Shared receive state is reset before listening. The wait loop below
                            // reads the terminal counter and the timeout flag, so stale values
                            // would end it at once.
                            MainDataList.TerminalSearchRecieve.Clear();
                            SSCommon.g_TerminalCount = 0;
                            NetworkCommon.m_TimeOut = false;
                            // Listening starts on the configured UDP port with the normal
                            // broadcast wait time, before the helper thread is started.
                            networkCommon.ReceiveUDPBroadcastSearch(MainDataList.SupportData.iUDPPortNumber, MainDataList.SupportData.iBroadCastWaitTime);

                            // 端末数取得のスレッドを開始
                            Thread threadTmp = new Thread(new ParameterizedThreadStart(CheckTerminalThread));
                            // Runs as a background thread so it cannot keep the process alive. It
                            // receives the MAC through objArgs.
                            threadTmp.IsBackground = true;
                            threadTmp.Start(objArgs);

                            // アプリが落ちないように、受信側が終了するまで待つ。
                            do
                            {
                                // Polls every millisecond until g_TerminalCount reaches 9999 or
                                // NetworkCommon.m_TimeOut becomes true.
                                Thread.Sleep(1);
                            } while (SSCommon.g_TerminalCount < 9999 && NetworkCommon.m_TimeOut == false);

                            // UDPソケットを閉じる
                            networkCommon.CloseUDPBroadcastSearch();

                            // 終了していない場合は強制終了する。
                            if (threadTmp != null)
                            {
                                // The helper is aborted whether or not it has finished. The null
                                // check always passes here because the thread was just created.
                                threadTmp.Abort();
                                threadTmp = null;
                            }

                            //接続可否確認のタイミングがたまに悪いタイミングで来るので、少し待つ
                            Thread.Sleep(50);
                            // After the search, the terminal list is scanned again. With no break,
                            // the last row holding the MAC wins.
                            iTerRow = -1;
                            if (gdTerList.Rows.Count > 1)
                            {
                                for (int i = 1; i < gdTerList.Rows.Count; i++)
                                {
                                    strSearchMac = SSCommon.TryParseString(gdTerList.GetData(i, 7)).ToUpper();
                                    // MACアドレス
                                    if (strTerListMac.Equals(strSearchMac))
                                    {
                                        iTerRow = i;
                                    }
                                }
                                if (iTerRow > 0)
                                {
                                    // 対象機器
                                    strTerKind = SSCommon.GetKeyName(SSCommon.TryParseString(gdTerList.GetData(iTerRow, 4)));
                                    if (!strKind.Equals(strTerKind))
                                    {
                                        // A kind change found after the search marks only this row
                                        // impossible and continues with the next row. This differs
                                        // from the pre-search mismatch, which ends the run.
                                        Invoke(new updateAsso(UpdateAssociation), new object[] { strTerListMac, SSConstLanguage.LanguageData.StGridImpossible, iSetRow });
                                        m_MsgWarAssocDiffKind = true;
                                        continue;
                                    }

                                }
                            }
                            // m_blnSearchRes is not reset before this first search within this
                            // method; it is cleared only inside the retry loop below.
                            if (!m_blnSearchRes)
                            {
                                if (iSetRow > 0)
                                {
                                    // ステータス
                                    UpdateSettingList(iSetRow, SSConstLanguage.LanguageData.StGridFailure, strStat);
                                }
                                if (iTerRow > 0)
                                {
                                    // ステータス
                                    UpdateTerList(iTerRow, SSConstLanguage.LanguageData.StGridFailure);
                                }
                                // This path records StCommunicationFailure rather than
                                // StGridFailure, so the association flag written is "0".
                                Invoke(new updateAsso(UpdateAssociation), new object[] { strTerListMac, SSConstLanguage.LanguageData.StCommunicationFailure, iSetRow });
                                m_MsgErrAssocFail = true;
                            }
                            else
                            {
                                //データベースの端末情報を読み込んでTerminalDataListに格納
                                SSCommon.SettingDataInit(ref rcvDataList);
                                // rcvDataList is initialized and then filled from the database for
                                // this table. It feeds both the setting message and the
                                // NE_IP_VERSION lookup below.
                                SSCommon.IsDBDataMinimumRead(cnn, strTBLName, ref rcvDataList, "NE_ADDRESS_SET_METHOD");
                                // The address, subnet and status that get sent come from the
                                // terminal list as refreshed by the search. If no row matched,
                                // strSetIP and strStat keep their earlier values (strSetIP starts
                                // empty), and strSubnet keeps the association grid's value.
                                if (iTerRow > 0)
                                {
                                    strSetIP = SSCommon.TryParseString(gdTerList.GetData(iTerRow, 5));
                                    strSubnet = SSCommon.TryParseString(gdTerList.GetData(iTerRow, 6));
                                    strStat = SSCommon.TryParseString(gdTerList.GetData(iTerRow, 9));
                                }

                                // Builds the network-setting message for firmware VER2. This
                                // buffer replaces the search message and is re-sent unchanged on
                                // every retry.
                                buff = networkCommon.CreateNetworkSettingMsg(strTBLName,
                                        strTerListMac,
                                        strSetIP,
                                        strSubnet,
                                        strStat,
                                        TransConst.FirmwareVersion.VER2,
                                        rcvDataList);

                                // g_TerminalNumber is a shared global that is set before reading
                                // the base list. strType holds the address-set method, which
                                // lengthens the last retry's wait when it is "1" or "3".
                                SSCommon.g_TerminalNumber = strTBLName;
                                strType = SSCommon.TBDataListRead(MainDataList.TerminalBaseList[SSCommon.g_TerminalNumber], "NE_ADDRESS_SET_METHOD");

                                strIPver = SSCommon.TDataListRead(rcvDataList, "NE_IP_VERSION");
                                // NE_IP_VERSION "1" selects the IPv4 source-address key and "2"
                                // the IPv6 one. Any other value is only logged, and strIPKey keeps
                                // its previous value, which is empty on the first row.
                                if ("1".Equals(strIPver))
                                {
                                    strIPKey = "NE_IPV4_SRC_ADDR";
                                }
                                else if ("2".Equals(strIPver))
                                {
                                    strIPKey = "NE_IPV6_SRC_ADDR";
                                }
                                else
                                {
                                    SSCommon.WriteLog("Error::ListSettingAssociation::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::strIPver = [" + strIPver + "]");
                                }

                                // Argument array for CheckNetworkSetThread. The slots are
                                // positional (connection, setting row, terminal row, table, MAC,
                                // address-set method, IP key), so the receiving thread must read
                                // them in this order.
                                object[] Cons = new object[7];
                                Cons[0] = cnn;
                                Cons[1] = iSetRow;
                                Cons[2] = iTerRow;
                                Cons[3] = strTBLName;
                                Cons[4] = strTerListMac;
                                Cons[5] = strType;
                                Cons[6] = strIPKey;

                                // The lock serializes this send-and-receive sequence against any
                                // other code that locks m_lockUDBObject.
                                lock (m_lockUDBObject)
                                {
                                    // Makes up to three attempts, each resetting the success flag
                                    // and the shared receive state. A failed send stops retrying
                                    // at once and leaves m_blnSearchRes false, so the failure path
                                    // below runs.
                                    for (int retryCount = 0; retryCount < 3; retryCount++)
                                    {
                                        m_blnSearchRes = false;
                                        MainDataList.TerminalSearchRecieve.Clear();
                                        SSCommon.g_TerminalCount = 0;

                                        if (!networkCommon.IsSendUDPBroadcastSearch(buff, strMode))
                                        {
                                            break;
                                        }

                                        // Example: on attempt three (retryCount 2) with
                                        // address-set method "1" or "3", the receive wait is
                                        // iBroadCastWaitTimeCount3. Attempts one and two, and
                                        // every attempt for other methods, use iBroadCastWaitTime.
                                        if (retryCount == 2 && (strType.Equals("1") || strType.Equals("3")))
                                        {
                                            networkCommon.ReceiveUDPBroadcastSearch(MainDataList.SupportData.iUDPPortNumber, MainDataList.SupportData.iBroadCastWaitTimeCount3);
                                        }
                                        else
                                        {
                                            networkCommon.ReceiveUDPBroadcastSearch(MainDataList.SupportData.iUDPPortNumber, MainDataList.SupportData.iBroadCastWaitTime);
                                        }

                                        // Waits on the same counter and timeout flag as the search
                                        // step, but the reply is handled by CheckNetworkSetThread.
                                        threadTmp = new Thread(new ParameterizedThreadStart(CheckNetworkSetThread));
                                        threadTmp.IsBackground = true;
                                        threadTmp.Start(Cons);

                                        // アプリが落ちないように、受信側が終了するまで待つ。
                                        do
                                        {
                                            Thread.Sleep(1);
                                        } while (SSCommon.g_TerminalCount < 9999 && NetworkCommon.m_TimeOut == false);

                                        // UDPソケットを閉じる
                                        networkCommon.CloseUDPBroadcastSearch();

                                        // 終了していない場合は強制終了する。
                                        if (threadTmp != null)
                                        {
                                            // The helper gets 100 ms extra before it is aborted,
                                            // and another 50 ms pass before the success flag is
                                            // read.
                                            Thread.Sleep(100);
                                            threadTmp.Abort();
                                            threadTmp = null;
                                        }

                                        //接続可否確認のタイミングがたまに悪いタイミングで来るので、少し待つ
                                        Thread.Sleep(50);

                                        if (m_blnSearchRes)
                                        {
                                            break;
                                        }
                                    }

                                    // Once every attempt has failed, the whole run ends. The row
                                    // is marked failed, m_MsgErrTransResultAssociation is set, and
                                    // later checked rows are not processed.
                                    if (!m_blnSearchRes)
                                    {
                                        SSCommon.WriteLog("Debug::SystemConfigDialog::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::Receive NetworkSetting::Failure");

                                        // On this path the setting list receives strSetIP as its
                                        // third argument, whereas the other failure paths pass a
                                        // stored status value.
                                        if (iSetRow > 0)
                                        {
                                            // ステータス
                                            UpdateSettingList(iSetRow, SSConstLanguage.LanguageData.StGridFailure, strSetIP);
                                        }

                                        if (iTerRow > 0)
                                        {
                                            // ステータス
                                            UpdateTerList(iTerRow, SSConstLanguage.LanguageData.StGridFailure);
                                        }
                                        Invoke(new updateAsso(UpdateAssociation), new object[] { strTerListMac, SSConstLanguage.LanguageData.StCommunicationFailure, iSetRow });
                                        m_MsgErrTransResultAssociation = true;
                                        return;
                                    }

                                    if (0 < iTerRow)
                                    {
                                        // The device kind comes from the terminal grid's user data
                                        // rather than its display text. It is stored as
                                        // BI_DEVICE_TYPE only if Device.CompatibleDevice holds it
                                        // as a key or as a value.
                                        string kind = SSCommon.TryParseString(gdTerList.GetUserData(iTerRow, 4));
                                        if (Device.CompatibleDevice.ContainsKey(kind) || Device.CompatibleDevice.ContainsValue(kind))
                                        {
                                            MainDataList.TerminalBaseList[strTBLName].TerminalData["BI_DEVICE_TYPE"] = SSCommon.GetKeyNo(kind);
                                        }
                                    }

                                    // Both branches end with a freshly zeroed, running stopwatch.
                                    // g_strLastKind records the kind of the terminal just
                                    // configured.
                                    if (!StopWatch.IsRunning)
                                    {
                                        StopWatch.Start();
                                        StopWatch.Restart();
                                        g_strLastKind = strKind;
                                    }
                                    else
                                    {
                                        StopWatch.Restart();
                                        g_strLastKind = strKind;
                                    }

                                    // The MAC is written to the settings file for this table only
                                    // after a successful network-setting reply.
                                    SSCommon.WriteSettingFileMac(cnn, strTBLName, strTerListMac);

                                }
                            }
                        }
                    }
                }
            }
            catch (NullReferenceException expt)
            {
                // A NullReferenceException is reported as an error dialog and any other exception
                // as a warning. Both mark the in-progress row through iSetRow, iTerRow and
                // strTerListMac.
                SSCommon.WriteLog("NullReferenceException::SystemConfigDialog::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::" + expt);
                if (iSetRow > 0)
                {
                    // ステータス
                    string strStatus = SSCommon.TryParseString(gdSettingList.GetData(iSetRow, 6));
                    // The setting-list status is re-read from column 6, so UpdateSettingList gets
                    // the grid's current value rather than strStat.
                    UpdateSettingList(iSetRow, SSConstLanguage.LanguageData.StGridFailure, strStatus);
                }

                if (iTerRow > 0)
                {
                    // ステータス
                    SSCommon.TryParseString(gdTerList.GetData(iTerRow, 7));
                    UpdateTerList(iTerRow, SSConstLanguage.LanguageData.StGridFailure);
                }
                Invoke(new updateAsso(UpdateAssociation), new object[] { strTerListMac, SSConstLanguage.LanguageData.StGridFailure, iSetRow });

                SSCommon.MessageError(MessageCommon.MsgErrAssocFail);
            }
            catch (Exception expt)
            {
                SSCommon.WriteLog("Exception::SystemConfigDialog::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::" + expt);
                if (iSetRow > 0)
                {
                    // ステータス
                    string strStatus = SSCommon.TryParseString(gdSettingList.GetData(iSetRow, 6));
                    UpdateSettingList(iSetRow, SSConstLanguage.LanguageData.StGridFailure, strStatus);
                }

                if (iTerRow > 0)
                {
                    // ステータス
                    SSCommon.TryParseString(gdTerList.GetData(iTerRow, 7));
                    UpdateTerList(iTerRow, SSConstLanguage.LanguageData.StGridFailure);
                }
                Invoke(new updateAsso(UpdateAssociation), new object[] { strTerListMac, SSConstLanguage.LanguageData.StGridFailure, iSetRow });
                SSCommon.MessageWarning(MessageCommon.MsgErrTransResultAssociation);
            }
            finally
            {
                // Runs on every exit, including the early returns. It clears the cancel flag, ends
                // the progress dialog for m_Thread on the UI thread, and calls
                // CloseUDPBroadcastSearch again.
                SSCommon.g_isProcessCancel = false;
                this.Invoke(new SSCommon.ThreadDialogEndDelegate(SSCommon.ThreadDialogEnd), new object[] { m_Thread });

                if (networkCommon != null)
                {
                    networkCommon.CloseUDPBroadcastSearch();
                }
            }
        }
        #endregion

        #region "IPアドレス自動作成"

        /// <summary>
        /// IPアドレス自動作成スレッド
        /// </summary>
        private void IPAddressAutoCreateThread(object args)
        {
            try
            {
                // args[0] is the SQLite connection. The terminal keys are copied to an array so
                // both passes below see the same order.
                SQLiteConnection cnn = (SQLiteConnection)((object[])args)[0];
                string[] terminalNumbers = MainDataList.TerminalBaseList.Keys.ToArray();

                // IPアドレスを変更する端末のリスト
                List<string> chgTerminalNumbers = new List<string>();

                string[] numbers = new string[4];
                TerminalBaseDataList dataList = null;
                string strIP = string.Empty;
                string strType = string.Empty;

                // First pass: a terminal qualifies only when its source address for the system
                // transmission mode is empty and its address-set method is "2". Any mode other
                // than "IPv4" uses the IPv6 address key.
                for (int i = 0; i < terminalNumbers.Length; i++)
                {
                    dataList = MainDataList.TerminalBaseList[terminalNumbers[i]];
                    // 変更前のIPアドレスの取得
                    strIP = string.Empty;
                    strType = SSCommon.TBDataListRead(dataList, "NE_ADDRESS_SET_METHOD");

                    if (MainDataList.SystemData.Transmission.Equals("IPv4"))
                    {
                        strIP = SSCommon.TBDataListRead(dataList, "NE_IPV4_SRC_ADDR");
                    }
                    else
                    {
                        strIP = SSCommon.TBDataListRead(dataList, "NE_IPV6_SRC_ADDR");
                    }

                    if (string.IsNullOrEmpty(strIP))
                    {
                        if (strType.Equals("2"))
                        {
                            chgTerminalNumbers.Add(terminalNumbers[i]);
                        }
                    }
                }

                // CreateIPAddress receives the qualifying terminals and gets numbers by ref.
                // PlasticIPAddress then turns numbers into the string written as NE_SUBNET_MASK
                // for IPv4.
                SSCommon.CreateIPAddress(chgTerminalNumbers, ref numbers);
                strIP = string.Empty;
                string SubnetSrc = SSCommon.PlasticIPAddress(numbers);
                List<string> strSQLCommand = new List<string>();
                string strTerminalNumber = string.Empty;
                string strCount = string.Empty;
                // netAddr is the total terminal count, zero-filled to width 4, and is used only in
                // the progress text.
                string netAddr = SSCommon.ZeroFillFormat(terminalNumbers.Length, 4);
                for (Int32 i = 0; i < terminalNumbers.Length; i++)
                {
                    // Progress counts every terminal, not just the changed ones. The text goes out
                    // through BeginInvoke, so this loop does not wait for the dialog to update.
                    strCount = SSCommon.ZeroFillFormat(i + 1, 4) + "/" + netAddr;
                    strTerminalNumber = MessageCommon.MsgComDataWrite.Replace("[ReplaceString]", strCount);
                    BeginInvoke(new SSCommon.CountDialogDelegate(SSCommon.CountFormChg), new object[] { strTerminalNumber });

                    // SQL is queued only for qualifying terminals. The address is re-read from
                    // TerminalBaseList, so the queued value is whatever the list holds after
                    // CreateIPAddress. IPv4 also queues the shared subnet mask; IPv6 queues only
                    // the address.
                    if (chgTerminalNumbers.Contains(terminalNumbers[i]))
                    {
                        dataList = MainDataList.TerminalBaseList[terminalNumbers[i]];
                        string tableName = SSCommon.DBGetTable(cnn, terminalNumbers[i]);
                        if (MainDataList.SystemData.Transmission.Equals("IPv4"))
                        {
                            strIP = SSCommon.TBDataListRead(dataList, "NE_IPV4_SRC_ADDR");
                            SSCommon.TDBListWrite(tableName, "NE_IPV4_SRC_ADDR", strIP, ref strSQLCommand);
                            SSCommon.TDBListWrite(tableName, "NE_SUBNET_MASK", SubnetSrc, ref strSQLCommand);
                        }
                        else
                        {
                            strIP = SSCommon.TBDataListRead(dataList, "NE_IPV6_SRC_ADDR");
                            SSCommon.TDBListWrite(tableName, "NE_IPV6_SRC_ADDR", strIP, ref strSQLCommand);
                        }
                    }
                }

                // All queued statements run in one Transaction call after the loop. If no terminal
                // qualified, the call still receives an empty list.
                SQLCommon.Transaction(cnn, strSQLCommand);
            }
            catch (Exception expt)
            {
                // Errors are only logged here; no message is shown to the user.
                SSCommon.WriteLog("Exception::SystemConfigDialog::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::" + expt);
            }
            finally
            {
                // Always ends the progress dialog tied to m_CreatingDataThread on the UI thread,
                // even after an exception.
                this.Invoke(new SSCommon.ThreadDialogEndDelegate(SSCommon.ThreadDialogEnd), new object[] { m_CreatingDataThread });
            }
        }

        #endregion
    }
}
