/*
 * Runs a UDP broadcast search for terminals on two worker threads and shows each result on the UI
 * thread. TermSearchThread clears the grid, resets the shared receive dictionary and counter,
 * sends the search message and starts reception. It then starts ShowTerminalListThread and polls
 * until the count reaches 9999, a timeout occurs or the user cancels. ShowTerminalListThread walks
 * received entries by key in order and marshals each through m_dForm.Invoke to
 * UpdateSearchTerList, which writes a grid row or passes the fields to UpdateListProc, depending
 * on m_SearchType. All state is static, so every instance shares it.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using SupportTool.ConfigFiles;
using SupportTool.Controls;
using SupportTool.Transmissions;
using System.Windows.Forms;
using System.Reflection;


namespace SupportTool.Commons
{
    public class TerminalSearchCommon
    {
        // 各ブロック最大行数
        private const int ROWS_TER_COUNT = 1;       // 地デジ
        private const int ROWS_TER_FIEXD = 2;       // 固定行

        // 各カラム番号
        private const int COL_STER_NUM      = 0;    // No
        private const int COL_STER_NAME     = 1;    // 端末名称
        private const int COL_STER_LOCATION = 2;    // 設置場所
        private const int COL_STER_KIND     = 3;    // 機種区別
        private const int COL_STER_IPADD    = 4;    // IPアドレス
        private const int COL_STER_MAC      = 5;    // MACアドレス
        private const int COL_STER_FARM     = 6;    // 農家コード
        /// <summary>
        /// Holds the IPv4 address with its dots removed; it is filled only for Search results over
        /// IPv4.
        /// </summary>
        private const int COL_STER_SORT     = 7;    // IPアドレス(ソート用)

        /// <summary>
        /// Display thread started by TermSearchThread; that method's finally block stops it if it
        /// is still referenced and clears the reference.
        /// </summary>
        private static Thread m_ShowListThread = null;
        /// <summary>
        /// Within this class only EndForm touches this field: it marks the thread as background and
        /// drops the reference without stopping it.
        /// </summary>
        public static Thread m_Thread = null;
        /// <summary>
        /// Set true by TermSearchThread before the display thread starts and cleared by that thread
        /// on exit; TermSearchThread polls it to wait for the display to finish.
        /// </summary>
        private static bool m_DspThreadFlg = false;
        /// <summary>
        /// Every grid change and EndForm run through this form's Invoke, so it must be set to a
        /// form with a created handle before a search starts.
        /// </summary>
        public static Form m_dForm = null;
        /// <summary>
        /// Receives the raw field array for the Config, Restore, Change and Assoc modes; if it is
        /// null there, the call throws and the exception is reported by UpdateSearchTerList's
        /// catch.
        /// </summary>
        public static UPSearChTerList UpdateListProc = null;
        /// <summary>
        /// Passed to the broadcast send only for Restore, Config and Change; the other modes pass
        /// null.
        /// </summary>
        public static string m_Trans = string.Empty;
        private delegate void CLSearchTerList();
        private delegate void EndFormDelegate();
        public delegate void UPSearChTerList(string[] tstrMsg);
        /// <summary>
        /// Grid that Search mode fills; ClearSearchTerList keeps its first row.
        /// </summary>
        public static SupportTool.Controls.BaseGrid gdTerm;
        public static SearchType m_SearchType = SearchType.Search;
        public enum SearchType
        {
            /// <summary>端末検索</summary>
            Search = 0,
            /// <summary>本体設定</summary>
            Config = 1,
            /// <summary>復元</summary>
            Restore = 2,
            /// <summary>機種変更</summary>
            Change = 3,
            /// <summary>
            /// Assoc sends with a null transmission like Search, but its results go to
            /// UpdateListProc like the other non-Search modes.
            /// </summary>
            Assoc = 4
        }

        /// <summary>
        /// 端末一覧表示処理スレッド
        /// </summary>
        public void ShowTerminalListThread()
        {
            try
            {
                // i is the next expected dictionary key, and each stored value must be a string[]
                // to match the UPSearChTerList delegate. Invoke blocks until the UI thread has
                // handled the entry, so entries are shown one at a time in key order.
                int i = 0;
                // 端末検索結果受信ループ
                while (i < 9999)
                {
                    // 速度調整用 待ち時間
                    Thread.Sleep(1);

                    // 端末検索結果受信データ確認
                    if (MainDataList.TerminalSearchRecieve.ContainsKey(i))
                    {
                        // 端末検索結果受信
                        object data = MainDataList.TerminalSearchRecieve[i];
                        // 受信端末検索結果アップデート
                        m_dForm.Invoke(new UPSearChTerList(UpdateSearchTerList), new object[] { data });
                    }
                    else if (SSCommon.g_TerminalCount < 9999 &&
                        !NetworkCommon.m_TimeOut)
                    {
                        // Skips i++ so the same key is polled again on the next 1 ms pass, until
                        // it arrives or the search ends.
                        continue;
                    }

                    // After the search ends, a missing key is skipped until i reaches the number
                    // of stored entries. Example: keys 0, 1 and 2 arrive, then a timeout occurs;
                    // entries 0 to 2 are shown, i becomes 3, key 3 is absent and 3 >= Count 3, so
                    // the loop ends.
                    if ((SSCommon.g_TerminalCount >= 9999 ||
                        NetworkCommon.m_TimeOut) && i >= MainDataList.TerminalSearchRecieve.Count)
                    {
                        break;
                    }

                    i++;
                }

                // スレッドフラグ
                m_DspThreadFlg = false;
            }
            catch (Exception ex)
            {
                // The finally block below still clears the flag, so TermSearchThread's wait loop
                // ends even after an error.
                SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
            finally
            {
                // スレッドフラグ
                m_DspThreadFlg = false;
            }
        }

        /// <summary>
        /// 端末検索処理スレッド
        /// </summary>
        /// <param name="objMsg">端末メッセージ</param>
        public void TermSearchThread(object objMsg)
        {
            try
            {
                NetworkCommon NetworkCommon = new NetworkCommon();

                // 検索結果一覧 前回表示結果クリア
                m_dForm.Invoke(new CLSearchTerList(ClearSearchTerList));
                // 端末検索結果受信データ初期化
                MainDataList.TerminalSearchRecieve = new Dictionary<int, object>();
                // カウンタ初期化
                SSCommon.g_TerminalCount = 0;

                // Closes a client that is still held before the new search message is sent.
                if (NetworkCommon.m_UDPClient != null)
                {
                    NetworkCommon.m_UDPClient.Close();
                }

                // 検索要求メッセージ取得
                byte[] sendMsg = NetworkCommon.CreateTermSearchMsg();

                // Only these three modes pass m_Trans to the send; Search and Assoc pass null.
                if (m_SearchType == SearchType.Restore ||
                    m_SearchType == SearchType.Config ||
                    m_SearchType == SearchType.Change)
                {
                    // 端末検索 UDP送信
                    NetworkCommon.IsSendUDPBroadcastSearch(sendMsg, m_Trans);
                }
                else
                {
                    // 端末検索 UDP送信
                    NetworkCommon.IsSendUDPBroadcastSearch(sendMsg, null);
                }

                // 端末検索 UDP受信
                int intPortNumber = MainDataList.SupportData.iUDPPortNumber;
                NetworkCommon.ReceiveUDPBroadcastSearch(intPortNumber, MainDataList.SupportData.iBroadCastWaitTime);

                // 端末検索結果一覧表示スレッド
                m_ShowListThread = new Thread(ShowTerminalListThread);
                // As a background thread it does not keep the process alive when the application
                // exits.
                m_ShowListThread.IsBackground = true;
                // The flag is set before Start, so the wait loop below cannot see false before the
                // thread has begun.
                m_DspThreadFlg = true;            // 端末検索結果同時表示 スレッド+受信ループ抜け防止用
                m_ShowListThread.Start();

                // g_TerminalCount reaching 9999 marks the search as finished for both this loop
                // and ShowTerminalListThread.
                while (SSCommon.g_TerminalCount < 9999)
                {
                    // タイムアウト検出 TRUE:端末検索結果一覧 表示処理スレッドを残し、端末検索処理を終了してOKを押下可能にする
                    if (NetworkCommon.m_TimeOut)
                    {
                        break;
                    }

                    // 速度調整用 待ち時間
                    Thread.Sleep(1);

                    // キャンセル待ち
                    if (SSCommon.g_isProcessCancel)
                    {
                        // Setting the count to 9999 also tells ShowTerminalListThread that the
                        // search is over, so it stops waiting for missing keys.
                        SSCommon.g_TerminalCount = 9999;
                        break;
                    }
                }

                // 端末検索結果一覧 表示処理完了待ち
                while (m_DspThreadFlg)
                {
                    // Blocks until the display thread has shown every received entry and cleared
                    // the flag.
                    Thread.Sleep(1);
                }

                // Reception is closed only after the display has finished.
                NetworkCommon.CloseUDPBroadcastSearch();

                // 終了処理
                return;
            }
            catch (System.NullReferenceException e)
            {
                // A null reference, for example an unset m_dForm or gdTerm, is logged before being
                // reported.
                SSCommon.WriteLog("NullReferenceException::" + "TerminalSearchCommon" + "::" + MethodBase.GetCurrentMethod().Name + "::" + e);
                SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, e);
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
            finally
            {
                // Resetting the cancel flag keeps the next search from ending at once.
                SSCommon.g_isProcessCancel = false;

                if (m_ShowListThread != null)
                {
                    // After a normal return the display thread has already cleared its flag; the
                    // thread is still running here mainly when an exception left the method before
                    // the wait loop finished.
                    m_ShowListThread.Abort();
                    m_ShowListThread = null;
                }

                // 終了処理
                if (SSCommon.g_MsgForm != null)
                {
                    // The end flag is set before EndForm runs on the UI thread to close the
                    // dialog.
                    SSCommon.g_EndFormFlag = true;
                    // EndForm rethrows its exceptions, so one raised there escapes from this
                    // finally block, outside the catch blocks above.
                    m_dForm.Invoke(new EndFormDelegate(EndForm));
                }
            }
        }

        /// <summary>
        /// 受信端末検索結果アップデート
        /// </summary>
        /// <param name="tstrMsg">端末メッセージ</param>
        private void UpdateSearchTerList(string[] tstrMsg)
        {
            // Used only to split an IPv4 address for the sort column.
            string[] delimiter = { "." };
            try
            {
                string strMac = string.Empty;
                string strType = string.Empty;
                string strKind = string.Empty;
                string strDtlKind = string.Empty;
                string strIpAdd = string.Empty;
                string strConKind = string.Empty;
                string strNum = string.Empty;
                string strFarm = string.Empty;
                string strLocation = string.Empty;
                string CompatibleType = string.Empty;

                // Each field is read only when the array is long enough, otherwise it stays empty,
                // and NUL characters are stripped from each field. Indices used: 1 MAC, 3 IP
                // address, 5 type, 7 name column, 9 number, 10 location, 11 farm code, 12
                // old-format type.
                if (tstrMsg.Length > 1)
                {
                    strMac = tstrMsg[1].Replace("\0", "");
                }
                if (tstrMsg.Length > 3)
                {
                    strIpAdd = tstrMsg[3].Replace("\0", "");
                }
                if (tstrMsg.Length > 4)
                {
                    strDtlKind = tstrMsg[4].Replace("\0", "");
                }
                if (tstrMsg.Length > 5)
                {
                    // When DeviceTypes knows the old-format type in element 12, its KeyName
                    // overwrites element 5 of the array itself, so UpdateListProc also receives
                    // the converted type.
                    if (tstrMsg.Length > 12)
                    {
                        // 旧形式で登録された型番から、新形式の型番に合うキー値を取得する
                        string type = tstrMsg[12].Replace("\0", "");
                        if (MainDataList.DeviceTypes.ContainsKey(type))
                        {
                            // 元のキー値は不要になったので、取得できた方で上書く
                            strType = MainDataList.DeviceTypes[type].KeyName;
                            tstrMsg[5] = strType;
                        }
                    }

                    // 旧形式の型番から変換できなかった場合
                    if (string.IsNullOrEmpty(strType))
                    {
                        // 端末の型番をそのまま参照する
                        strType = tstrMsg[5].Replace("\0", "");
                    }
                }
                if (tstrMsg.Length > 7)
                {
                    strConKind = tstrMsg[7].Replace("\0", "");
                }
                if (tstrMsg.Length > 8)
                {
                    strKind = tstrMsg[8].Replace("\0", "");
                }
                if (tstrMsg.Length > 9)
                {
                    strNum = tstrMsg[9].Replace("\0", "");
                }
                if (tstrMsg.Length > 10)
                {
                    strLocation = tstrMsg[10].Replace("\0", "");
                }
                if (tstrMsg.Length > 11)
                {
                    strFarm = tstrMsg[11].Replace("\0", "");
                }

                // キー値を取得
                CompatibleType = SSCommon.GetKeyNo(strType);

                // 互換対応タイプが存在しない機種は表示しない
                if (string.IsNullOrEmpty(CompatibleType))
                {
                    return;
                }

                // The row is appended before the mode check, so it is added in every mode, but
                // only Search fills it.
                gdTerm.Rows.Add();
                int row = gdTerm.Rows.Count - 1;

                // 【端末検索／本体設定／復元／機種変更／対応端末検索】画面
                if (m_SearchType == SearchType.Search)  // 端末検索
                {
                    gdTerm.SetData(row, COL_STER_NUM, strNum);
                    gdTerm.SetData(row, COL_STER_NAME, strConKind);
                    gdTerm.SetData(row, COL_STER_LOCATION, strLocation);
                    gdTerm.SetData(row, COL_STER_KIND, Device.GetCompatibleTypeName(CompatibleType));       // 機種区別
                    gdTerm.SetData(row, COL_STER_IPADD, strIpAdd);

                    if (MainDataList.SystemData.Transmission.Equals("IPv4"))
                    {
                        string[] buf = strIpAdd.Split(delimiter, StringSplitOptions.None);
                        gdTerm.SetData(row, COL_STER_SORT, buf[0]+buf[1]+buf[2] + buf[3]);
                    }

                    gdTerm.SetData(row, COL_STER_MAC, strMac);
                    gdTerm.SetData(row, COL_STER_FARM, strFarm);
                    // Moves the selection to the row just added.
                    gdTerm.Select(row, 0);
                }
                else if (m_SearchType == SearchType.Config)  // 本体設定
                {
                    UpdateListProc(tstrMsg);
                }
                else if (m_SearchType == SearchType.Restore)  // 復元
                {
                    UpdateListProc(tstrMsg);
                }
                else if (m_SearchType == SearchType.Change)  // 機種変更
                {
                    UpdateListProc(tstrMsg);
                }
                else if (m_SearchType == SearchType.Assoc)  // 対応端末検索
                {
                    UpdateListProc(tstrMsg);
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// 検索結果一覧 クリア処理
        /// </summary>
        private void ClearSearchTerList()
        {
            // 先頭行以外を削除
            if (gdTerm.Rows.Count >= 2)
            {
                // Removes rows from the end so that earlier indices stay valid; with 4 rows it
                // removes 3, 2 and then 1.
                for (int i = gdTerm.Rows.Count - 1; i >= 1; i--)
                {
                    gdTerm.RemoveItem(i);
                }
            }
        }

        /// <summary>
        /// メッセージダイアログ終了処理
        /// </summary>
        private void EndForm()
        {
            try
            {
                // Clearing the reference does not stop the thread.
                if (m_Thread != null)
                {
                    // 不要となったスレッドは破棄する
                    m_Thread.IsBackground = true;
                    m_Thread = null;
                }
                if (SSCommon.g_MsgForm != null)
                {
                    SSCommon.g_MsgForm.Close();
                }
            }
            catch (Exception e)
            {
                SSCommon.WriteLog("Exception::" + "TerminalSearchCommon" + "::" + MethodBase.GetCurrentMethod().Name + "::" + e);
                // Rethrown after logging, so the exception reaches the Invoke call in
                // TermSearchThread's finally block.
                throw;
            }
        }


    }
}
