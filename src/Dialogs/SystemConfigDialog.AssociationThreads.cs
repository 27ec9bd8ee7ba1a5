/*
 * Links a configured device entry to a terminal found by MAC address, and undoes such links. It
 * broadcasts a network-setting message over UDP and waits for a reply whose MAC, message type and
 * result code match. AssociationExecThread hands the reply check to a separate
 * CheckNetworkSetThread and busy-waits. AssociationExecAutoCallback instead polls inline through
 * CheckNetworkSet while holding m_lockUDBObject. Both paths share
 * MainDataList.TerminalSearchRecieve, SSCommon.g_TerminalCount (9999 ends a wait) and
 * NetworkCommon.m_TimeOut, and each try must clear and reset these before sending. On success the
 * MAC is written to the database and the grids are updated; ReleaseAssociationThread clears the
 * MAC and resets grid statuses.
 */
using System;
using System.Data.SQLite;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using SupportTool.Commons;
using SupportTool.ConfigFiles;
using SupportTool.Controls;
using SupportTool.Forms;
using SupportTool.Transmissions;
using static SupportTool.Commons.SSConstLanguage;

namespace SupportTool.Dialogs
{
    public partial class SystemConfigDialog : SizableDialogDisplay
    {
        #region private method
        /// <summary>
        /// Scans the shared receive table until a reply matches or NetworkCommon.m_TimeOut turns
        /// true, and returns true only on a match. The three address values come back through the
        /// ref parameters, and these are written only on a match. Each entry is a string array read
        /// as [message type, MAC, result code, IP address, subnet mask, gateway]. strSetMethod is
        /// not read here.
        /// </summary>
        private bool CheckNetworkSet(string strSetMethod, AssocInfo assoInfo, ref string strReqIPaddress, ref string strReqSubAddress, ref string strReqDefGateWay)
        {
            var bResult = false;
            try
            {
                SSCommon.WriteLog("Debug::" + this.GetType().Name + "::" + MethodBase.GetCurrentMethod().Name + "::DoWhile Start");
                var strReqMsgType = string.Empty;
                var strRes = string.Empty; 
                do
                {
                    // The bound is re-read on every pass, so replies added by the receiver while
                    // scanning are still seen. Keys are checked with ContainsKey, so a gap in the
                    // integer keys is skipped instead of throwing.
                    for (var i = 0; i < MainDataList.TerminalSearchRecieve.Count; i++)
                    {
                        System.Threading.Thread.Sleep(1);
                        if (MainDataList.TerminalSearchRecieve.ContainsKey(i))
                        {
                            var strRcvMsg = (string[])MainDataList.TerminalSearchRecieve[i];
                            strReqMsgType = strRcvMsg[0];
                            // Only the reply MAC is upper-cased, so the match below succeeds only
                            // if m_strTargetMac is already upper-case.
                            strRes = strRcvMsg[1].ToUpper();
                            SSCommon.WriteLog("System::" + this.GetType().Name + "::" + MethodBase.GetCurrentMethod().Name + "::TargetMac=[" + assoInfo.m_strTargetMac + "] Result Mac::[" + strRes + "] ReqMsgType=[" + strReqMsgType + "]");
                            // A reply counts only with type "0116", the target MAC and result
                            // "00". For example, a reply for the right MAC with result "01" is
                            // skipped, and the wait goes on until another reply arrives or the
                            // time-out flag is set.
                            if (assoInfo.m_strTargetMac.Equals(strRes) && strReqMsgType.Equals("0116") && "00".Equals(strRcvMsg[2]))
                            {
                                strReqIPaddress = strRcvMsg[3];
                                strReqSubAddress = strRcvMsg[4];
                                strReqDefGateWay = strRcvMsg[5];
                                bResult = true;
                                // The break leaves only the for loop, and the 9999 sentinel is
                                // what makes the outer do-while stop. Callers reset the count to 0
                                // before each try.
                                SSCommon.g_TerminalCount = 9999;    //強制にwhile文抜け出す
                                break;
                            }
                        }
                    }
                } while ((SSCommon.g_TerminalCount < 9999) && (NetworkCommon.m_TimeOut == false));
                SSCommon.WriteLog("Debug::" + this.GetType().Name + "::" + MethodBase.GetCurrentMethod().Name + "::DoWhile End bResult=[" + bResult.ToString() + "]");
            }
            catch (Exception ex)
            {
                SSCommon.WriteLog("Exception::" + this.GetType().Name + "::" + MethodBase.GetCurrentMethod().Name + "::" + ex.ToString());
                bResult = false;
                // The sentinel is also set on an exception, so any other loop waiting on
                // g_TerminalCount stops too.
                SSCommon.g_TerminalCount = 9999;    //強制にwhile文抜け出す
            }
            return bResult;
        }
        #endregion

        #region AssociationExec
        /// <summary>
        /// Runs the manual association on a worker thread. args is an object array, and only
        /// indices 1 to 5 are read: connection, transport string, setting row, terminal row and
        /// target MAC. A row value of -1 means none, and only positive rows are touched. The
        /// finally block always clears the cancel flag and ends the dialog thread on the UI thread,
        /// even after an early return.
        /// </summary>
        private void AssociationExecThread(object args)
        {
            var intSettingSelectRow = -1;
            var intTerSelectRow = -1;
            string strTargetMac = string.Empty;

            try
            {
                object[] objArrayParm = (object[])args;
                SQLiteConnection conn = (SQLiteConnection)objArrayParm[1];
                string strTrans = (string)objArrayParm[2];
                intSettingSelectRow = (int)objArrayParm[3];
                intTerSelectRow = (int)objArrayParm[4];
                strTargetMac = (string)objArrayParm[5];
                // Reset at the start; it is set to true only when all tries get no reply.
                m_MsgErrTransResultAssociation = false;
                string strIP_ADDR_SET = string.Empty;

                string strDevice = SSCommon.TryParseString(gdSettingList.GetData(intSettingSelectRow, 1));
                // With the MAC radio button and the other-network box both checked, no network
                // exchange takes place. The admin ID and password from the text boxes are stored
                // in the device's base data, both memo fields are cleared, the rows are marked
                // complete and the MAC is saved.
                if (rbTerMac.Checked && chkAnotherNet.Checked)
                {
                    m_blnSearchRes = true;
                    string infoID = txtAdminID.Text;
                    string infoPW = txtAdminPW.Text;
                    MainDataList.TerminalBaseList[strDevice].TerminalData["BI_ADMIN_ID"] = infoID;
                    MainDataList.TerminalBaseList[strDevice].TerminalData["BI_ADMIN_PASS"] = infoPW;
                    MainDataList.TerminalBaseList[strDevice].TerminalData["BI_COMMUNICATION_MEMO_A"] = string.Empty;
                    MainDataList.TerminalBaseList[strDevice].TerminalData["BI_COMMUNICATION_MEMO_B"] = string.Empty;

                    string strOtherNo = SSCommon.TryParseString(gdSettingList.GetData(intSettingSelectRow, 6));
                    UpdateSettingList(intSettingSelectRow, LanguageData.StGridComp, strOtherNo);
                    if (intTerSelectRow > 0)
                    {
                        UpdateTerList(intTerSelectRow, LanguageData.StGridComp);
                    }
                    // Invoke runs UpdateAssociation on the UI thread, because this method runs on
                    // a worker thread.
                    this.Invoke(new updateAsso(UpdateAssociation), strTargetMac, LanguageData.StGridRefrectComp, intSettingSelectRow);
                    SSCommon.WriteSettingFileMac(conn, strDevice, strTargetMac);
                    return;
                }
                var objNetworkCommon = new NetworkCommon();
                TerminalDataList objDataList = null;
                // Fills objDataList from the database for strDevice. The address-set method and IP
                // version are read from it below.
                SSCommon.SettingDataInit(ref objDataList);
                SSCommon.IsDBDataMinimumRead(conn, strDevice, ref objDataList, "NE_ADDRESS_SET_METHOD", false);
                string strIPAddressSet = string.Empty;
                string strSubnetMask = string.Empty;
                string strDefaultGateway = string.Empty;
                // The address, mask and gateway come from terminal grid columns 5, 6 and 9. With
                // no terminal row they stay empty and are sent that way.
                if (intTerSelectRow > 0)
                {
                    strIPAddressSet = SSCommon.TryParseString(gdTerList.GetData(intTerSelectRow, 5));
                    strSubnetMask = SSCommon.TryParseString(gdTerList.GetData(intTerSelectRow, 6));
                    strDefaultGateway = SSCommon.TryParseString(gdTerList.GetData(intTerSelectRow, 9));
                }
                byte[] bytSendData = objNetworkCommon.CreateNetworkSettingMsg(strDevice, strTargetMac, strIPAddressSet, strSubnetMask, strDefaultGateway, TransConst.FirmwareVersion.VER2, objDataList);
                // Stored in the shared SSCommon.g_TerminalNumber before any send.
                SSCommon.g_TerminalNumber = SSCommon.TBDataListRead(MainDataList.TerminalBaseList[strDevice], "BI_NODE_NO");

                Thread thread = null;
                strIP_ADDR_SET = SSCommon.TDataListRead(objDataList, "NE_ADDRESS_SET_METHOD");
                string strIPv4v6SrcAddrFlg = string.Empty;
                string strIPver = SSCommon.TDataListRead(objDataList, "NE_IP_VERSION");
                // NE_IP_VERSION "1" selects the IPv4 source-address key and "2" selects the IPv6
                // key. Any other value leaves the key empty, and only a log line records it.
                if ("1" == strIPver)
                {
                    strIPv4v6SrcAddrFlg = "NE_IPV4_SRC_ADDR";
                }
                else if ("2" == strIPver)
                {
                    strIPv4v6SrcAddrFlg = "NE_IPV6_SRC_ADDR";
                }
                else
                {
                    SSCommon.WriteLog("Error::ListSettingAssociation::" + MethodBase.GetCurrentMethod().Name + "::strIPver = [" + strIPver + "]");
                }
                // Parameter array passed to CheckNetworkSetThread on each try, so its element
                // order must match what that method reads.
                object[] objAssociationParam = { conn, intSettingSelectRow, intTerSelectRow, strDevice, strTargetMac, strIP_ADDR_SET, strIPv4v6SrcAddrFlg };
                int nCnt = 0;
                // Up to three tries, with nCnt at 0, 1 and 2. Each try resets the result flag, the
                // receive table and the count before sending. Without this, stale replies or the
                // 9999 left from the last try would end the wait at once.
                do
                {
                    m_blnSearchRes = false;
                    MainDataList.TerminalSearchRecieve.Clear();
                    SSCommon.g_TerminalCount = 0;
                    //送信スレッドは起動せず、送信する
                    if (!objNetworkCommon.IsSendUDPBroadcastSearch(bytSendData, strTrans))
                    {
                        // A failed send ends the retries with m_blnSearchRes still false, so the
                        // error flag is set below.
                        break;
                    }
                    // The time-out flag is cleared after the send but before receiving starts, so
                    // a time-out from the last try cannot end this wait early.
                    NetworkCommon.m_TimeOut = false;
                    // On the third try, address-set methods "1" and "3" pass
                    // iBroadCastWaitTimeCount3 as the wait value. Every other case passes
                    // iBroadCastWaitTime.
                    if (nCnt == 2)
                    {
                        if (strIP_ADDR_SET.Equals("1") || strIP_ADDR_SET.Equals("3"))
                        {
                            objNetworkCommon.ReceiveUDPBroadcastSearch(MainDataList.SupportData.iUDPPortNumber, MainDataList.SupportData.iBroadCastWaitTimeCount3);
                        }
                        else
                        {
                            objNetworkCommon.ReceiveUDPBroadcastSearch(MainDataList.SupportData.iUDPPortNumber, MainDataList.SupportData.iBroadCastWaitTime);
                        }
                    }
                    else
                    {
                        objNetworkCommon.ReceiveUDPBroadcastSearch(MainDataList.SupportData.iUDPPortNumber, MainDataList.SupportData.iBroadCastWaitTime);
                    }
                    //受信スレッドを生成
                    thread = new Thread(new ParameterizedThreadStart(CheckNetworkSetThread));
                    // A background thread, so it does not keep the process alive if the dialog
                    // closes.
                    thread.IsBackground = true;
                    thread.Start(objAssociationParam);
                    // Polls every millisecond until the receive thread sets the 9999 sentinel or
                    // the time-out flag is set.
                    do
                    {
                        System.Threading.Thread.Sleep(1);
                    }
                    while ((SSCommon.g_TerminalCount < 9999) && (NetworkCommon.m_TimeOut == false));
                    // The UDP socket is closed first, then the receive thread gets 100 ms before
                    // Thread.Abort stops it. A short pause follows before the result is checked.
                    objNetworkCommon.CloseUDPBroadcastSearch();
                    if (thread != null)
                    {
                        //最低0.1秒間スレッドを待ってあげる
                        System.Threading.Thread.Sleep(100);
                        thread.Abort();
                        thread = null;
                    }
                    System.Threading.Thread.Sleep(50);

                    // m_blnSearchRes is reset at the top of each try, and this method never sets
                    // it to true, so a true value here comes from the receive thread.
                    if (m_blnSearchRes)
                    {
                        break;
                    }
                }
                while (++nCnt < 3);

                // No reply after all tries: only the error flag is set, and no grid status changes
                // on this path.
                if (m_blnSearchRes == false)
                {
                    m_MsgErrTransResultAssociation = true;
                    return;
                }
                // The device type in the terminal grid's column 4 user data is saved as a key
                // number only if CompatibleDevice holds it as a key or as a value.
                if (0 < intTerSelectRow)
                {
                    string deviceType = SSCommon.TryParseString(gdTerList.GetUserData(intTerSelectRow, 4));
                    if (SupportTool.Commons.Device.CompatibleDevice.ContainsKey(deviceType)
                        || SupportTool.Commons.Device.CompatibleDevice.ContainsValue(deviceType))
                    {
                        MainDataList.TerminalBaseList[strDevice].TerminalData["BI_DEVICE_TYPE"] = SSCommon.GetKeyNo(deviceType);
                    }
                }

                // Either branch leaves the stopwatch running from zero and records the kind name
                // taken from setting grid column 4.
                string strOtherDevice = SSCommon.GetKeyName(SSCommon.TryParseString(gdSettingList.GetData(intSettingSelectRow, 4)));
                if (!StopWatch.IsRunning)
                {
                    StopWatch.Start();
                    StopWatch.Restart();
                    this.g_strLastKind = strOtherDevice;
                }
                else
                {
                    StopWatch.Restart();
                    this.g_strLastKind = strOtherDevice;
                }

                SSCommon.WriteSettingFileMac(conn, strDevice, strTargetMac);
                return;
            }
            catch (System.NullReferenceException ex)
            {
                // The rows are still -1 if the exception happened before they were read from args,
                // and the guards skip them in that case.
                if (intSettingSelectRow > 0)
                {
                    string strOtherNo = SSCommon.TryParseString(gdSettingList.GetData(intSettingSelectRow, 6));
                    UpdateSettingList(intSettingSelectRow, LanguageData.StGridFailure, strOtherNo);
                }
                if (intTerSelectRow > 0)
                {
                    UpdateTerList(intTerSelectRow, LanguageData.StGridFailure);
                }
                // Unlike the grid updates above, this UI call runs even if the rows were never
                // read.
                this.Invoke(new updateAsso(UpdateAssociation), strTargetMac, LanguageData.StGridFailure, intSettingSelectRow);
                SSCommon.WriteLog("NullReferenceException::" + this.GetType().Name + "::" + MethodBase.GetCurrentMethod().Name + "::" +ex);
                SSCommon.MessageError(MessageCommon.MsgErrAssocFail);
            }
            catch (Exception ex)
            {
                if (intSettingSelectRow > 0)
                {
                    string strOtherNo = SSCommon.TryParseString(gdSettingList.GetData(intSettingSelectRow, 6));
                    UpdateSettingList(intSettingSelectRow, LanguageData.StGridFailure, strOtherNo);
                }
                if (intTerSelectRow > 0)
                {
                    UpdateTerList(intTerSelectRow, LanguageData.StGridFailure);
                }
                this.Invoke(new updateAsso(UpdateAssociation), strTargetMac, LanguageData.StGridFailure, intSettingSelectRow);
                SSCommon.MessageWarning(MessageCommon.MsgErrTransResultAssociation);
                SSCommon.WriteLog("Exception::" + this.GetType().Name + "::" + MethodBase.GetCurrentMethod().Name + "::Association" + ex);
            }
            finally
            {
                SSCommon.g_isProcessCancel = false;
                // Ends the dialog thread on the UI thread by passing m_Thread to ThreadDialogEnd.
                // This runs on success, on early return and after any caught exception.
                this.Invoke(new SSCommon.ThreadDialogEndDelegate(SSCommon.ThreadDialogEnd), new object[] { m_Thread });
            }
        }
        #endregion

        #region AssociationExecAuto
        /// <summary>
        /// Association for one AssocInfo, run as a callback. It returns at once if a close has been
        /// requested. All UDP work and the reads of shared receive state happen under
        /// m_lockUDBObject, so only one callback at a time uses TerminalSearchRecieve,
        /// g_TerminalCount and the socket. The finally block counts down eThreadCnt, stopping at
        /// zero.
        /// </summary>
        private void AssociationExecAutoCallback(object assocPram)
        {
            AssocInfo assoInfo = (AssocInfo)assocPram;
            try
            {
                if (SSCommon.ThreadStatus == SSCommon.THREAD_STATUS.CLOSE_REQUEST)
                {
                    return;
                }
                var objNetworkCommon = new NetworkCommon();
                string strIPAddressSet = string.Empty;
                string strSubnetMask = string.Empty;
                string strDefaultGateway = string.Empty;
                TerminalDataList objDataList = null;
                TerminalBaseDataList objTerBaseDataList = null;
                var strLastAssociationMac = string.Empty;
                var strResIPaddress = string.Empty;
                var strResSubAddress = string.Empty;
                var strResDefGateWay = string.Empty;
                bool bSearchRes = false;
                m_MsgErrTransResultAssociation = false;
                string strDevice = assoInfo.m_StrDevice;
                if (assoInfo.m_IntTerSelectRow > 0)
                {
                    strIPAddressSet = SSCommon.TryParseString(gdTerList.GetData(assoInfo.m_IntTerSelectRow, 5));
                    strSubnetMask = SSCommon.TryParseString(gdTerList.GetData(assoInfo.m_IntTerSelectRow, 6));
                    strDefaultGateway = SSCommon.TryParseString(gdTerList.GetData(assoInfo.m_IntTerSelectRow, 9));
                }
                SQLiteConnection conn = assoInfo.m_SqlConn;
                // The device type code in the terminal base data selects the kind name. That name
                // is passed to GetWaitTime and later recorded as g_strLastKind.
                objTerBaseDataList = MainDataList.TerminalBaseList[strDevice];
                string strDeviceCode = objTerBaseDataList.TerminalData["BI_DEVICE_TYPE"];
                string strkindName = MainDataList.DeviceTypes[strDeviceCode].KeyName;
                SSCommon.GetWaitTime(strkindName);
                SSCommon.SettingDataInit(ref objDataList);
                SSCommon.IsDBDataMinimumRead(conn, strDevice, ref objDataList, "NE_ADDRESS_SET_METHOD", false);
                byte[] bytSendData = objNetworkCommon.CreateNetworkSettingMsg(strDevice, assoInfo.m_strTargetMac, strIPAddressSet, strSubnetMask, strDefaultGateway, TransConst.FirmwareVersion.VER2, objDataList);
                SSCommon.g_TerminalNumber = SSCommon.TBDataListRead(objTerBaseDataList, "BI_NODE_NO");

                // Unlike the manual path, the address-set method here comes from the terminal base
                // data, not from objDataList. It picks both the third-try wait value and whether
                // the replied addresses are saved.
                string strWaitTime = SSCommon.TBDataListRead(objTerBaseDataList, "NE_ADDRESS_SET_METHOD");
                lock (m_lockUDBObject)
                { 
                    // Same three-try pattern as the manual path, but the reply check runs inline
                    // in CheckNetworkSet on this thread. The shared state is reset before each
                    // send.
                    for (int nCnt = 0; nCnt < 3; nCnt++)
                    {
                        bSearchRes = false;
                        MainDataList.TerminalSearchRecieve.Clear();
                        SSCommon.g_TerminalCount = 0;
                        //送信スレッドは起動せず、送信する
                        if (!objNetworkCommon.IsSendUDPBroadcastSearch(bytSendData, assoInfo.m_strTrans))
                        {
                            break;
                        }
                        if (nCnt == 2)
                        {
                            if (strWaitTime.Equals("1") || strWaitTime.Equals("3"))
                            {
                                objNetworkCommon.ReceiveUDPBroadcastSearch(MainDataList.SupportData.iUDPPortNumber, MainDataList.SupportData.iBroadCastWaitTimeCount3);
                            }
                            else
                            {
                                objNetworkCommon.ReceiveUDPBroadcastSearch(MainDataList.SupportData.iUDPPortNumber, MainDataList.SupportData.iBroadCastWaitTime);
                            }
                        }
                        else
                        {
                            objNetworkCommon.ReceiveUDPBroadcastSearch(MainDataList.SupportData.iUDPPortNumber, MainDataList.SupportData.iBroadCastWaitTime);
                        }

                        // Blocks until a matching reply arrives or the time-out flag is set. On a
                        // match it fills the three address strings.
                        bSearchRes = CheckNetworkSet(strWaitTime, assoInfo, ref strResIPaddress, ref strResSubAddress, ref strResDefGateWay);
                        strLastAssociationMac = strLastAssociationMac.ToUpper();
                        objNetworkCommon.CloseUDPBroadcastSearch();

                        if (bSearchRes)
                        {
                            break;
                        }
                    }

                    if (bSearchRes)
                    {
                        // For methods "1" and "3" the replied address, mask and gateway are saved,
                        // under the IPv4 key when m_strTrans is "IPv4" and under the IPv6 key
                        // otherwise. For other methods nothing is saved, and the grid is given the
                        // address and mask already in setting columns 6 and 7.
                        if (strWaitTime.Equals("1") || strWaitTime.Equals("3"))
                        {
                            if ("IPv4" == assoInfo.m_strTrans)
                            {
                                SSCommon.WriteSettingFileIP(assoInfo.m_SqlConn, assoInfo.m_StrDevice, strResIPaddress, strResSubAddress, strResDefGateWay, "NE_IPV4_SRC_ADDR");
                            }
                            else
                            {
                                SSCommon.WriteSettingFileIP(assoInfo.m_SqlConn, assoInfo.m_StrDevice, strResIPaddress, strResSubAddress, strResDefGateWay, "NE_IPV6_SRC_ADDR");
                            }

                        }
                        else
                        {
                            strResIPaddress = SSCommon.TryParseString(gdSettingList.GetData(assoInfo.m_IntSettingSelectRow, 6));
                            strResSubAddress = SSCommon.TryParseString(gdSettingList.GetData(assoInfo.m_IntSettingSelectRow, 7));
                        }
                        // Same device-type rule as the manual path: the type is saved as a key
                        // number only when CompatibleDevice knows it.
                        if (0 < assoInfo.m_IntTerSelectRow)
                        {
                            string deviceType = SSCommon.TryParseString(gdTerList.GetUserData(assoInfo.m_IntTerSelectRow, 4));
                            if (SupportTool.Commons.Device.CompatibleDevice.ContainsKey(deviceType)
                                || SupportTool.Commons.Device.CompatibleDevice.ContainsValue(deviceType))
                            {
                                MainDataList.TerminalBaseList[strDevice].TerminalData["BI_DEVICE_TYPE"] = SSCommon.GetKeyNo(deviceType);
                            }
                        }

                        //DBマスタの更新　サポートツールで割り当てたMacアドレスをサーバアドレスに設定
                        SSCommon.WriteSettingFileMac(assoInfo.m_SqlConn, assoInfo.m_StrDevice, assoInfo.m_strTargetMac);

                        // The setting row is marked complete and keeps its column 6 address, while
                        // UpdateAssociationAuto gets the address and mask worked out above.
                        if (assoInfo.m_IntSettingSelectRow > 0)
                        {
                            UpdateSettingList(assoInfo.m_IntSettingSelectRow, LanguageData.StGridComp, SSCommon.TryParseString(gdSettingList.GetData(assoInfo.m_IntSettingSelectRow, 6)));
                        }
                        if (assoInfo.m_IntTerSelectRow > 0)
                        {
                            UpdateTerList(assoInfo.m_IntTerSelectRow, LanguageData.StGridComp);
                        }
                        this.Invoke(new updateAssoAuto(UpdateAssociationAuto), assoInfo, LanguageData.StGridRefrectComp, strResIPaddress, strResSubAddress);
                        if (!StopWatch.IsRunning)
                        {
                            StopWatch.Start();
                            StopWatch.Restart();
                            this.g_strLastKind = strkindName;
                        }
                        else
                        {
                            StopWatch.Restart();
                            this.g_strLastKind = strkindName;
                        }
                    }
                    else
                    {
                        // On failure, the address and mask already in setting columns 6 and 7 are
                        // passed back, so the association view keeps its old values. With no
                        // setting row they are sent as empty strings.
                        string strPreIpAddress = string.Empty;
                        string strPreSubNetMask = string.Empty;
                        if (assoInfo.m_IntSettingSelectRow > 0)
                        {
                            strPreIpAddress = SSCommon.TryParseString(gdSettingList.GetData(assoInfo.m_IntSettingSelectRow, 6));
                            strPreSubNetMask = SSCommon.TryParseString(gdSettingList.GetData(assoInfo.m_IntSettingSelectRow, 7));
                            UpdateSettingList(assoInfo.m_IntSettingSelectRow, LanguageData.StGridFailure, SSCommon.TryParseString(gdSettingList.GetData(assoInfo.m_IntSettingSelectRow, 6)));
                        }
                        if (assoInfo.m_IntTerSelectRow > 0)
                        {
                            UpdateTerList(assoInfo.m_IntTerSelectRow, LanguageData.StGridFailure);
                        }
                        this.Invoke(new updateAssoAuto(UpdateAssociationAuto), assoInfo, LanguageData.StGridFailure, strPreIpAddress, strPreSubNetMask);
                        // The caller can read this flag to tell that no matching reply came in any
                        // of the three tries.
                        m_MsgErrTransResultAssociation = true;
                    }
                }
                return;
            }
            catch (System.NullReferenceException ex)
            {
                // Here the setting row is used without a positive check, and the terminal row is
                // skipped only when it equals -1.
                string strIpAddress = SSCommon.TryParseString(gdSettingList.GetData(assoInfo.m_IntSettingSelectRow, 6));
                string strSubNetMask = SSCommon.TryParseString(gdSettingList.GetData(assoInfo.m_IntSettingSelectRow, 7));
                UpdateSettingList(assoInfo.m_IntSettingSelectRow, LanguageData.StGridFailure, SSCommon.TryParseString(gdSettingList.GetData(assoInfo.m_IntSettingSelectRow, 6)));

                if (assoInfo.m_IntTerSelectRow != -1) 
                {
                    UpdateTerList(assoInfo.m_IntTerSelectRow, LanguageData.StGridFailure);
                }
                this.Invoke(new updateAssoAuto(UpdateAssociationAuto), assoInfo, LanguageData.StGridFailure, strIpAddress, strSubNetMask);
                SSCommon.WriteLog("NullReferenceException::" + this.GetType().Name + "::" + MethodBase.GetCurrentMethod().Name + "::" + ex);
                SSCommon.MessageError(MessageCommon.MsgErrAssocFail);
            }
            catch (Exception ex)
            {
                string strIpAddress = SSCommon.TryParseString(gdSettingList.GetData(assoInfo.m_IntSettingSelectRow, 6));
                string strSubNetMask = SSCommon.TryParseString(gdSettingList.GetData(assoInfo.m_IntSettingSelectRow, 7));
                UpdateSettingList(assoInfo.m_IntSettingSelectRow, LanguageData.StGridFailure, strIpAddress);

                if (assoInfo.m_IntTerSelectRow != -1)
                {
                    UpdateTerList(assoInfo.m_IntTerSelectRow, LanguageData.StGridFailure);
                }

                this.Invoke(new updateAssoAuto(UpdateAssociationAuto), assoInfo, LanguageData.StGridFailure, strIpAddress, strSubNetMask);

                SSCommon.MessageError(MessageCommon.MsgErrTransResultAssociation);
                SSCommon.WriteLog("Exception::" + this.GetType().Name + "::" + MethodBase.GetCurrentMethod().Name + "::" + "Association" + ex);
            }
            finally
            {
                SSCommon.g_isProcessCancel = false;
                // Counts down once per finished callback, including the early return on a close
                // request, and never goes below zero.
                if (eThreadCnt > 0)
                {
                    eThreadCnt--;
                }
            }
            return;
        }
        #endregion

        #region 関連付解除
        /// <summary>
        /// Releases associations on a worker thread. ary[0] is the connection, and each later
        /// element is a row in the association grid. For example, {conn, 3, 5} handles row 3 and
        /// then row 5. For each row, the stored MAC for its port number is cleared, the row is
        /// cleared, and matching setting and terminal rows are reset to not-executed.
        /// </summary>
        private void ReleaseAssociationThread(object parmRows)
        {
            try
            {
                int intRow = 0;

                object[] ary = (object[])parmRows;
                string strPortNo = string.Empty;
                string strMac = string.Empty;
                SQLiteConnection conn = (SQLiteConnection)ary[0];
                // Set to false before each row and true after the row finishes. After the loop it
                // is true only if the last row completed, and an exception leaves it false.
                m_ReleaseAssociationThread = false;
                string strStatus = string.Empty;
                for (var i = 1; i < ary.Length; i++)
                {
                    m_ReleaseAssociationThread = false;
                    intRow = SSCommon.TryParseInt32(ary[i]);
                    strPortNo = SSCommon.TryParseString(gdAssociationList.GetData(intRow, 1));
                    // The MAC is upper-cased here and again on each terminal grid value, so the
                    // comparison below ignores case.
                    strMac = SSCommon.TryParseString(gdAssociationList.GetData(intRow, 7)).ToUpper();

                    // Writing an empty MAC removes the stored association for this port number in
                    // the database.
                    SSCommon.WriteSettingFileMac(conn, strPortNo, string.Empty);
                    this.Invoke(new CLAssList(ClearAssList), intRow);

                    //設置一覧を更新する
                    for (var j = gdSettingList.Rows.Fixed; j < gdSettingList.Rows.Count; j++)
                    {
                        // Every setting row with the same port number is reset, and its column 6
                        // value is passed back unchanged.
                        if (strPortNo.Equals(SSCommon.TryParseString(gdSettingList.GetData(j, 1))))
                        {
                            strStatus = SSCommon.TryParseString(gdSettingList.GetData(j, 6));
                            this.Invoke(new UPSettingList(UpdateSettingList), j, LanguageData.StGridNotExec, strStatus);
                        }
                    }

                    // Skips the scan when the terminal grid holds only fixed rows.
                    if (gdTerList.Rows.Count > gdTerList.Rows.Fixed)
                    {
                        for (var j = gdTerList.Rows.Fixed; j < gdTerList.Rows.Count; j++)
                        {
                            if (strMac.Equals(SSCommon.TryParseString(gdTerList.GetData(j, 7)).ToUpper()))
                            {
                                this.Invoke(new UPTerList(UpdateTerList), j, LanguageData.StGridNotExec);
                            }

                        }

                    }
                    // Removed from the association list only after the database and grid updates,
                    // so an exception above leaves the entry in place.
                    SSCommon.DeleteAssociationList(strPortNo);
                    m_ReleaseAssociationThread = true;
                }
                return;
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);

            }
            finally
            {
                //処理後スレッドを終了させる
                this.Invoke(new SSCommon.ThreadDialogEndDelegate(SSCommon.ThreadDialogEnd), new object[] { m_Thread });
            }
        }
        #endregion

        /// <summary>設置一覧を更新する</summary>
        private void UpdateSettingList(int row, string status, string strIPAddress)
        {
            try
            {
                // Column 8 holds the status and column 6 the address. Only column 0 of the row is
                // coloured: the non-editable colour for complete or failure, and the editable
                // colour for any other status. Worker threads call this both directly and through
                // Invoke.
                gdSettingList.SetData(row, 8, status);
                gdSettingList.SetData(row, 6, strIPAddress);
                CellRange cell = gdSettingList.GetCellRange(row, 0);
                if (status.Equals(LanguageData.StGridComp) || status.Equals(LanguageData.StGridFailure))
                {
                    cell.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                }
                else
                {
                    cell.StyleNew.BackColor = SSConst.m_ColorEditable;
                }
            }
            catch (Exception)
            {
                // Rethrows to the caller, so the thread methods above can mark the row as failed.
                throw;
            }
        }

        private void UpdateTerList(int row, string status)
        {
            try
            {
                // Rows of 0 or less, including -1 for none, are ignored.
                if (0 < row)
                {
                    gdTerList.SetData(row, 8, status);
                    CellRange cell = gdTerList.GetCellRange(row, 0);
                    // Complete or failure locks the row. When the MAC radio button is checked, any
                    // other status also locks it. Otherwise the row becomes editable again, which
                    // is what happens when an association is released.
                    if (status.Equals(LanguageData.StGridComp)
                        || status.Equals(LanguageData.StGridFailure))
                    {
                        gdTerList.Rows[row].AllowEditing = false;
                        cell.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                    }
                    else if (rbTerMac.Checked)
                    {
                        gdTerList.Rows[row].AllowEditing = false;
                        cell.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                    }
                    else
                    {
                        gdTerList.Rows[row].AllowEditing = true;
                        cell.StyleNew.BackColor = SSConst.m_ColorEditable;
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
