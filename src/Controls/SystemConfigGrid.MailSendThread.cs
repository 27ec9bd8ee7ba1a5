/*
 * Runs a management-server connection test mail send for the terminal number held in
 * SSCommon.g_TerminalNumber, and supplies a row comparer for the system configuration grid.
 * MailSendThread looks up the terminal's base data, runs an association check that yields the IP
 * address, and builds and sends a test message. If the send fails, it sends once more after
 * SetAdminIdPw succeeds. The outcome goes into the shared fields blnMailSendThreadResults and
 * strMailSendThreadMsg, and the dialog is closed in the finally block on every path. The comparer
 * reads cell values from the rows' grid and orders rows mainly by their BI_NODE_NO value.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using SupportTool.Commons;
using SupportTool.ConfigFiles;
using SupportTool.Transmissions;

namespace SupportTool.Controls
{
    public partial class SystemConfigGrid : C1FlexGrid
    {
        #region MailSendThread
        /// <summary>
        /// 管理サーバー接続テスト送信処理
        /// </summary>
        /// <remarks>
        /// 引数： なし<br />
        /// 戻り値：なし<br />
        /// 　管理サーバー接続テスト送信処理
        /// </remarks>
        private void MailSendThread()
        {
            // Both outputs are reset first, so every early return leaves the result false and the
            // message empty.
            strMailSendThreadMsg = string.Empty;
            blnMailSendThreadResults = false;
            try
            {
                NetworkCommon clsNetworkCommon = new NetworkCommon();
                sendMsg = null;
                strResult = null;
                strIPadd = string.Empty;

                // 端末基本データ一覧から指定端末番号のデータを読込む
                TerminalBaseDataList terminalData = MainDataList.TerminalBaseList.ContainsKey(SSCommon.g_TerminalNumber)
                                                  ? MainDataList.TerminalBaseList[SSCommon.g_TerminalNumber]
                                                  : null;
                // An unknown terminal number ends here with a false result; the finally block
                // still closes the dialog.
                if (terminalData == null)
                {
                    return;
                }

                // 端末との接続チェック
                blnMailSendThreadResults = MethodCommon.blnAssociationCheck(SSCommon.g_TerminalNumber, ref strIPadd);
                // blnAssociationCheck fills strIPadd through its ref argument, and that address is
                // reused for both sends below.
                if (!blnMailSendThreadResults)
                {
                    // 上記で取得した判定結果がFalseの場合は、以降の処理を行わずに終了する
                    return;
                }

                // 管理サーバー接続テストメール送信電文の作成
                sendMsg = clsNetworkCommon.CreateMailSendTest(SSCommon.g_TerminalNumber);

                // 管理サーバー接続テストメール送信電文の送信を行う
                blnMailSendThreadResults = clsNetworkCommon.IsSendRecieveTcpMsgRetry(
                    strIPadd, sendMsg,
                    TransConst.MessageType.MailSendTest,
                    "011F",
                    ref strResult, null);
                // After a successful send, the terminal's ID and password are passed to
                // SetTcpMsgIdPw for later TCP messages.
                if (blnMailSendThreadResults)
                {
                    // TCP認証用管理サーバーIDとパスワードを映す
                    SSCommon.SetTcpMsgIdPw(terminalData);
                }
                else
                {
                    // レスポンスが受信できない場合はIDパスワードが異なるケースを判定
                    if (terminalData != null && SSCommon.SetAdminIdPw(
                                terminalData, SSCommon.g_TerminalNumber, ref strResult))
                    {
                        // IPアドレスは取り直さずに、管理サーバー接続テストメール送信電文を再作成し、再送信
                        sendMsg = clsNetworkCommon.CreateMailSendTest(SSCommon.g_TerminalNumber);
                        // The resend happens only when SetAdminIdPw returns true, and it goes to
                        // the same address without a new association check.
                        blnMailSendThreadResults = clsNetworkCommon.IsSendRecieveTcpMsgRetry(
                            strIPadd, sendMsg,
                            TransConst.MessageType.MailSendTest,
                            "011F",
                            ref strResult, null);
                    }

                    if (!blnMailSendThreadResults)
                    {
                        // On final failure, the message is taken from element 1 of the response
                        // array.
                        strMailSendThreadMsg = strResult[1];
                        return ;
                    }

                }    

                // A send can succeed at the transport level and still count as failed: a code of
                // "0001" in element 1 turns the result to false.
                strMailSendThreadMsg = strResult[1];

                if (strMailSendThreadMsg.Equals("0001"))
                {
                    blnMailSendThreadResults = false;
                }
            }
            catch (Exception ex)
            {
                // An exception is reported through MessageError, and blnMailSendThreadResults
                // keeps whatever value it had at that point.
                SSCommon.MessageError(GetType().Name, MethodInfo.GetCurrentMethod().Name, ex);
            }
            finally
            {
                // Mail送信ダイアログ非表示
                Invoke(new SSCommon.ThreadDialogEndDelegate(SSCommon.ThreadDialogEnd), SSCommon.g_MsgFormThread);
            }
        }
        #endregion

    }

    /// <summary>
    /// ｼｽﾃﾑ構成一覧GridView並び順制御処理
    /// </summary>
    /// <remarks>
    /// ﾍｯﾀﾞｰ指定列のソート処理
    /// </remarks>
    internal class SystemGrid_OriginalSortCompare : IComparer
    {

        /// <summary>
        /// Index of the sort key column, set through Col before the grid sorts; it is write-only.
        /// </summary>
        private int col;

        public int Col
        {
            set { 
                this.col = value;
            }
        }

        public int Compare(object x, object y)
        {
            var check_res = 0;

            try
            {
                string stringValue1, stringValue2, strBiNodeNo1, strBiNodeNo2;

                var X = (Row)x;
                var Y = (Row)y;
                var grid = X.Grid as SystemConfigGrid;
                // Rows that do not belong to a SystemConfigGrid compare as equal.
                if (grid == null) return check_res;

                var sortFlag = grid.Cols[col].Sort;
                // The column's stored flag is flipped, so a column currently marked Ascending is
                // compared as Descending and the result is negated at the end.
                sortFlag = sortFlag == SortFlags.Ascending ? SortFlags.Descending : SortFlags.Ascending;

                //　ソートキーの列名称取得
                var strColName = grid.Cols[col].Name;

                if ("CONS_NUMBER" == strColName)
                {
                    // 端末番号列のソート
                    stringValue1 = SSCommon.TryParseString(grid.GetData(X.Index, col));
                    stringValue2 = SSCommon.TryParseString(grid.GetData(Y.Index, col));
                    // This is string comparison, not numeric, so "10" sorts before "9".
                    check_res = stringValue1.CompareTo(stringValue2);
                }
                else
                {
                    strBiNodeNo1 = SSCommon.TryParseString(grid.GetData(X.Index, "BI_NODE_NO"));
                    strBiNodeNo2 = SSCommon.TryParseString(grid.GetData(Y.Index, "BI_NODE_NO"));
                    if (string.IsNullOrEmpty(strBiNodeNo1))
                    {
                        if (string.IsNullOrEmpty(strBiNodeNo2))
                        {
                            stringValue1 = SSCommon.TryParseString(grid.GetData(X.Index, "CONS_NUMBER"));
                            stringValue2 = SSCommon.TryParseString(grid.GetData(Y.Index, "CONS_NUMBER"));
                            // When both rows lack a node number, they are ordered by terminal
                            // number, and this return skips the descending reversal.
                            return stringValue1.CompareTo(stringValue2);
                        }
                    }

                    // A row without a node number goes after one that has a node number in either
                    // sort direction, because these returns also skip the reversal.
                    if (string.IsNullOrEmpty(strBiNodeNo1))
                        return 1;

                    if (string.IsNullOrEmpty(strBiNodeNo2))
                        return -1;

                    // 選択列
                    bool CheckBoxFlag1, CheckBoxFlag2;
                    switch (strColName)
                    {
                        case "CONS_SELECT":
                            var blnValue1 = grid.GetCellCheck(X.Index, col);
                            var blnValue2 = grid.GetCellCheck(Y.Index, col);
                            // Checked and TSUnchecked both count as selected. Since false orders
                            // before true, unselected rows come first before any reversal.
                            CheckBoxFlag1 = blnValue1 == CheckEnum.Checked || blnValue1 == CheckEnum.TSUnchecked;
                            CheckBoxFlag2 = blnValue2 == CheckEnum.Checked || blnValue2 == CheckEnum.TSUnchecked;
                            check_res = CheckBoxFlag1.CompareTo(CheckBoxFlag2);
                            break;
                        case "BI_NODE_NO":
                            check_res = strBiNodeNo1.CompareTo(strBiNodeNo2);
                            break;
                        case "BI_DEVICE_TYPE":
                            // 装置形式（コード→装置形式略称値に変換して比較）
                            stringValue1 = MainDataList.DeviceTypes[SSCommon.TryParseString(grid.GetData(X.Index, col))].KeyName;
                            stringValue2 = MainDataList.DeviceTypes[SSCommon.TryParseString(grid.GetData(Y.Index, col))].KeyName;
                            check_res = stringValue1.CompareTo(stringValue2);
                            break;
                        default:
                            stringValue1 = SSCommon.TryParseString(grid.GetData(X.Index, col));
                            stringValue2 = SSCommon.TryParseString(grid.GetData(Y.Index, col));
                            check_res = stringValue1.CompareTo(stringValue2);
                            break;
                    }

                    // 同値の場合はノード番号同士を比較
                    if (check_res == 0 && strColName != "BI_NODE_NO")
                        check_res = strBiNodeNo1.CompareTo(strBiNodeNo2);
                }

                if (sortFlag == SortFlags.Descending) check_res *= -1;
            }
            catch (Exception ex)
            {
                SSCommon.WriteLog("Exception::SystemGrid::" + MethodInfo.GetCurrentMethod().Name + ex);
                // The exception is logged and then rethrown to the grid's sort call.
                throw;
            }

            return check_res;
        }

    }
    
}
