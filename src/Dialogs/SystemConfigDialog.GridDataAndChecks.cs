using System.Collections.Generic;
using System;
using System.Data.SQLite;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using SupportTool.Commons;
using SupportTool.ConfigFiles;
using SupportTool.Controls;
using SupportTool.Forms;
using SupportTool.Sql;
using SupportTool.Transmissions;

namespace SupportTool.Dialogs
{
    public partial class SystemConfigDialog : SizableDialogDisplay
    {
        /// <summary>
        /// Changing the IP version clears the terminal search list down to its header row.
        /// </summary>
        private void cmbIPVersion_Change(object sender, EventArgs e)
        {
            try
            {
                bool flag = gdTerList.Rows.Count >= 1;
                if (flag)
                {
                    // Rows are removed from the end so lower indices stay valid. With 4 rows it
                    // removes 3, 2 and 1 and keeps row 0.
                    for (int i = gdTerList.Rows.Count - 1; i >= 1; i += -1)
                    {
                        gdTerList.RemoveItem(i);
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are shown through MessageError and not rethrown.
                SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// Rebuilds the settings grid from MainDataList.TerminalBaseList and the association grid
        /// from the association file, and refills m_aryListMac. gdTerList is only suspended and
        /// resumed here.
        /// </summary>
        private void DispGridData()
        {
            try
            {
                gdSettingList.BeginUpdate();
                gdTerList.BeginUpdate();
                gdAssociationList.BeginUpdate();
                // num is the next data row to fill. It is taken from Rows.Fixed before the grid is
                // cut back to the single header row, and it advances once per terminal, in step
                // with Rows.Add.
                int num = gdSettingList.Rows.Fixed;
                gdSettingList.Rows.Count = 1;
                gdSettingList.Rows.Fixed = 1;
                string[] array = new string[] { "." };
                string[] array2 = checked(MainDataList.TerminalBaseList.Keys.ToArray<string>());
                string text2 = string.Empty;
                bool flag = true;
                // A failed read is only logged, and the rest runs with whatever m_DicAssFile then
                // holds.
                bool flag2 = !SSCommon.IsReadAssociationList(ref m_DicAssFile);
                if (flag2)
                {
                    SSCommon.WriteLog("Error::SystemConfigDialog::" + MethodBase.GetCurrentMethod().Name + "::IsReadAssociationList = false");
                }

                List<string> list = new List<string>();

                // m_DicAssFile is read by index 0 to Count-1, so its keys must run from 0 with no
                // gaps; a gap throws KeyNotFoundException, which is logged and rethrown below.
                // Each entry holds the node number at [0], the MAC at [1] and "1" at [2] when
                // reflected.
                int i = 0;
                int num2 = checked(m_DicAssFile.Count - 1);

                while (i <= num2)
                {
                    list.Add(m_DicAssFile[i][0]);
                    i += 1;
                }

                i = 0;
                int num4 = checked(array2.Length - 1);

                CellRange cellRange2;

                while (i <= num4)
                {
                    bool flag3 = false;
                    TerminalBaseDataList terminalBaseDataList = MainDataList.TerminalBaseList[array2[i]];
                    gdSettingList.Rows.Add();
                    // Columns: 1 node, 2 name, 3 location, 4 type, 5 host, 6 address, 7 subnet
                    // mask, 8 status, 9 address with the dots removed. Column 0 carries only the
                    // marker image and the colour.
                    gdSettingList.SetData(num, 1, SSCommon.TBDataListRead(terminalBaseDataList, "BI_NODE_NO"));
                    gdSettingList.SetData(num, 2, SSCommon.TBDataListRead(terminalBaseDataList, "BI_DEVICE_NAME"));
                    gdSettingList.SetData(num, 3, SSCommon.TBDataListRead(terminalBaseDataList, "BI_LOCATION"));

                    string compatibleTypeName = Device.GetCompatibleTypeName(SSCommon.TBDataListRead(terminalBaseDataList, "BI_DEVICE_TYPE"));

                    gdSettingList.SetData(num, 4, compatibleTypeName);
                    gdSettingList.SetData(num, 5, SSCommon.TBDataListRead(terminalBaseDataList, "NE_HOST_NAME"));
                    // Only "1" selects the IPv4 fields. Any other value, including empty, takes
                    // the IPv6 branch.
                    bool flag4 = SSCommon.TBDataListRead(terminalBaseDataList, "NE_IP_VERSION") == "1";
                    if (flag4)
                    {
                        gdSettingList.SetData(num, 6, SSCommon.TBDataListRead(terminalBaseDataList, "NE_IPV4_SRC_ADDR"));
                        // The subnet mask is read from the database by node number, not from the
                        // terminal data.
                        gdSettingList.SetData(num, 7, SSCommon.DBDataRead(SQLConst.g_SqlConn, SSCommon.TBDataListRead(terminalBaseDataList, "BI_NODE_NO"), "NE_SUBNET_MASK"));
                        flag4 = !string.IsNullOrEmpty(SSCommon.TBDataListRead(terminalBaseDataList, "NE_IPV4_SRC_ADDR"));
                        if (flag4)
                        {
                            string[] array3 = SSCommon.TBDataListRead(terminalBaseDataList, "NE_IPV4_SRC_ADDR").Split(array, StringSplitOptions.None);
                            gdSettingList.SetData(num, 9, array3[0] + array3[1] + array3[2] + array3[3]);
                        }
                    }
                    else
                    {
                        gdSettingList.SetData(num, 6, SSCommon.TBDataListRead(terminalBaseDataList, "NE_IPV6_SRC_ADDR"));
                        gdSettingList.SetData(num, 7, SSConstLanguage.LanguageData.StGridNotExec);
                    }

                    bool flag5;

                    // Nodes listed in the association file are locked and given the Off marker.
                    // Their status shows complete only if an association key is stored.
                    if (list.Contains(SSCommon.TBDataListRead(terminalBaseDataList, "BI_NODE_NO")))
                    {
                        gdSettingList.Rows[num].AllowEditing = false;
                        cellRange2 = gdSettingList.GetCellRange(num, 0);
                        cellRange2.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                        gdSettingList.SetCellImage(num, 0, SSCommon.g_ImgOff);

                        if (!string.IsNullOrEmpty(SSCommon.TBDataListRead(terminalBaseDataList, "BI_ASSOCIATION_KEY")))
                        {
                            gdSettingList.SetData(num, 8, SSConstLanguage.LanguageData.StGridComp);
                        }
                        else
                        {
                            gdSettingList.SetData(num, 8, SSConstLanguage.LanguageData.StGridNotExec);
                        }

                        flag3 = true;
                        flag = false;
                    }
                    // This runs after the association check. For a row with an empty address it
                    // overwrites the status, and when the set method is "1" or "3" it makes the
                    // row editable again.
                    flag5 = string.IsNullOrEmpty(SSCommon.TryParseString(gdSettingList.GetData(num, 6)));

                    if (flag5)
                    {
                        gdSettingList.SetData(num, 8, SSConstLanguage.LanguageData.StGridNotExec);
                        text2 = SSCommon.TBDataListRead(terminalBaseDataList, "NE_ADDRESS_SET_METHOD");
                        // Methods "1" and "3" leave flag3 unset, so the row also passes through
                        // the editable block below.
                        bool flag6 = text2.Equals("1") || text2.Equals("3");
                        if (flag6)
                        {
                            gdSettingList.Rows[num].AllowEditing = true;
                            cellRange2 = gdSettingList.GetCellRange(num, 0);
                            cellRange2.StyleNew.BackColor = SSConst.m_ColorEditable;
                        }
                        else
                        {
                            gdSettingList.Rows[num].AllowEditing = false;
                            cellRange2 = gdSettingList.GetCellRange(num, 0);
                            cellRange2.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                            gdSettingList.SetCellImage(num, 0, SSCommon.g_ImgOff);
                            flag3 = true;
                            flag = false;
                        }
                    }

                    // flag is cleared by any locked row. Once a locked row is seen, no later row
                    // gets the On marker in this loop; only the first editable row reached before
                    // that gets it.
                    if (!flag3)
                    {
                        gdSettingList.Rows[num].AllowEditing = true;
                        gdSettingList.SetData(num, 8, SSConstLanguage.LanguageData.StGridNotExec);
                        cellRange2 = gdSettingList.GetCellRange(num, 0);
                        cellRange2.StyleNew.BackColor = SSConst.m_ColorEditable;
                        gdSettingList.SetCellImage(num, 0, SSCommon.g_ImgOff);
                        if (flag)
                        {
                            gdSettingList.SetCellImage(num, 0, SSCommon.g_ImgOn);
                            flag = false;
                        }
                    }

                    checked { num += 1; }
                    checked { i += 1; }
                }

                bool flag2b = false;
                int k2;

                k2 = 1;

                // Fallback pass: the first row still without an image gets the On marker and the
                // rest get Off. Rows that already have an image keep it.
                while (k2 < gdSettingList.Rows.Count)
                {
                    cellRange2 = gdSettingList.GetCellRange(k2, 0);
                    if (cellRange2.Image == null)
                    {
                        if (!flag2b)
                        {
                            cellRange2.Image = SSCommon.g_ImgOn;
                            flag2b = true;
                        }
                        else
                        {
                            cellRange2.Image = SSCommon.g_ImgOff;
                        }
                    }
                    checked { k2 += 1; }
                }

                // m_aryListMac gets one MAC for each association row added, in the same order, so
                // association grid row n matches m_aryListMac[n - 1]. File entries whose node is
                // not in TerminalBaseList are logged and skipped in both.
                num = 1;
                gdAssociationList.Rows.Count = 1;
                m_aryListMac.Clear();
                i = 0;
                num4 = checked(m_DicAssFile.Count - 1);

                while (i <= num4)
                {
                    List<string> list2 = m_DicAssFile[i];
                    bool flag7 = MainDataList.TerminalBaseList.ContainsKey(list2[0]);
                    if (flag7)
                    {
                        TerminalBaseDataList terminalBaseDataList = MainDataList.TerminalBaseList[list2[0]];
                        gdAssociationList.Rows.Add();
                        gdAssociationList.SetData(num, 0, false);
                        gdAssociationList.SetData(num, 1, SSCommon.TBDataListRead(terminalBaseDataList, "BI_NODE_NO"));
                        gdAssociationList.SetData(num, 2, SSCommon.TBDataListRead(terminalBaseDataList, "BI_DEVICE_NAME"));
                        gdAssociationList.SetData(num, 3, SSCommon.TBDataListRead(terminalBaseDataList, "BI_LOCATION"));

                        string compatibleTypeName = Device.GetCompatibleTypeName(SSCommon.TBDataListRead(terminalBaseDataList, "BI_DEVICE_TYPE"));

                        gdAssociationList.SetData(num, 4, compatibleTypeName);
                        bool flag8 = SSCommon.TBDataListRead(terminalBaseDataList, "NE_IP_VERSION") == "1";
                        if (flag8)
                        {
                            gdAssociationList.SetData(num, 5, SSCommon.TBDataListRead(terminalBaseDataList, "NE_IPV4_SRC_ADDR"));
                            gdAssociationList.SetData(num, 6, SSCommon.DBDataRead(SQLConst.g_SqlConn, SSCommon.TBDataListRead(terminalBaseDataList, "BI_NODE_NO"), "NE_SUBNET_MASK"));
                            flag8 = !string.IsNullOrEmpty(SSCommon.TBDataListRead(terminalBaseDataList, "NE_IPV4_SRC_ADDR"));
                            if (flag8)
                            {
                                string[] array4 = terminalBaseDataList.TerminalData["NE_IPV4_SRC_ADDR"].Split(array, StringSplitOptions.None);
                                gdAssociationList.SetData(num, 9, array4[0] + array4[1] + array4[2] + array4[3]);
                            }
                        }
                        else
                        {
                            gdAssociationList.SetData(num, 5, SSCommon.TBDataListRead(terminalBaseDataList, "NE_IPV6_SRC_ADDR"));
                            gdAssociationList.SetData(num, 6, SSConstLanguage.LanguageData.StGridNotExec);
                        }
                        // MACs are stored uppercased, matching the uppercased MACs compared in the
                        // reply threads.
                        gdAssociationList.SetData(num, 7, list2[1].ToUpper());
                        bool flag9 = list2[2].Equals("1");
                        if (flag9)
                        {
                            gdAssociationList.SetData(num, 8, SSConstLanguage.LanguageData.StGridRefrectComp);
                        }
                        else
                        {
                            gdAssociationList.SetData(num, 8, SSConstLanguage.LanguageData.StGridNotExec);
                        }
                        checked { num += 1; }
                        m_aryListMac.Add(list2[1].ToUpper());
                    }
                    else
                    {
                        SSCommon.WriteLog("Error::SystemConfigDialog::" + MethodBase.GetCurrentMethod().Name + "::TERM=[" + list2[0] + "] Nothing MAC=[" + list2[1] + "]");
                    }
                    checked { i += 1; }
                }
                btnReturn.Visible = m_bolNew;
            }
            catch (Exception ex)
            {
                SSCommon.WriteLog("Exception::SystemConfigDialog::" + MethodBase.GetCurrentMethod().Name + "::" + ex.ToString());
                // The exception is rethrown after logging. The finally block still ends the
                // updates, so none of the three grids stays suspended.
                throw;
            }
            finally
            {
                gdSettingList.EndUpdate();
                gdTerList.EndUpdate();
                gdAssociationList.EndUpdate();
            }
        }

        /// <summary>
        /// Resets all markers, then puts the On marker on the first waiting settings row that can
        /// be acted on, and does the same for gdTerList. Statuses are compared as the displayed
        /// language text.
        /// </summary>
        private void ReloadGridData()
        {
            try
            {
                gdSettingList.BeginUpdate();
                gdTerList.BeginUpdate();
                gdAssociationList.BeginUpdate();
                bool flag = false;
                CellRange cellRange;
                int i = 1;
                int num = checked(gdSettingList.Rows.Count - 1);
                while (i <= num)
                {
                    // Clearing every marker first leaves at most one On marker after the search
                    // below.
                    cellRange = gdSettingList.GetCellRange(i, 0);
                    cellRange.Image = SSCommon.g_ImgOff;
                    checked { i += 1; }
                }
                string text = string.Empty;
                TerminalBaseDataList terminalBaseDataList = null;
                string status = string.Empty;
                string ipAddress = string.Empty;
                string terStatus = string.Empty;
                string text2 = string.Empty;
                int j = 0;
                bool flag2 = false;
                int k = 1;
                int num2 = checked(gdSettingList.Rows.Count - 1);

                while (k <= num2)
                {
                    text = SSCommon.TryParseString(gdSettingList.GetData(k, 1));
                    bool flag3 = MainDataList.TerminalBaseList.ContainsKey(text);
                    if (flag3)
                    {
                        terminalBaseDataList = MainDataList.TerminalBaseList[text];
                        status = SSCommon.TryParseString(gdSettingList.GetData(k, 8));
                        ipAddress = SSCommon.TryParseString(gdSettingList.GetData(k, 6));
                        string text4 = SSCommon.TryParseString(gdSettingList.GetData(k, 1));

                        // A waiting row whose node is already in the association grid is greyed
                        // and skipped.
                        bool flag4 = status.Equals(SSConstLanguage.LanguageData.StGridNotExec);
                        bool flag5;
                        if (flag4)
                        {
                            flag2 = false;
                            j = gdAssociationList.Rows.Fixed;
                            while (j < gdAssociationList.Rows.Count)
                            {
                                string nodeNo = SSCommon.TryParseString(gdAssociationList.GetData(j, 1));
                                flag5 = nodeNo == SSCommon.TBDataListRead(terminalBaseDataList, "BI_NODE_NO");
                                if (flag5)
                                {
                                    flag2 = true;
                                    break;
                                }
                                checked { j += 1; }
                            }

                            flag5 = flag2;
                            if (flag5)
                            {
                                gdSettingList.GetCellRange(k, 0).StyleNew.BackColor = SSConst.m_ColorUnEditable;
                                checked { k += 1; }
                                continue;
                            }
                        }

                        text2 = SSCommon.TBDataListRead(terminalBaseDataList, "NE_ADDRESS_SET_METHOD");
                        // The search stops at the first waiting row that has an address or whose
                        // set method is "1" or "3". Rows after it keep their previous colour in
                        // this pass.
                        flag5 = (status.Equals(SSConstLanguage.LanguageData.StGridNotExec) && !string.IsNullOrEmpty(ipAddress));
                        if (flag5)
                        {
                            gdSettingList.Row = k;
                            cellRange = gdSettingList.GetCellRange(k, 0);
                            gdSettingList.Select(cellRange, false);
                            cellRange.Image = SSCommon.g_ImgOn;
                            break;
                        }
                        flag5 = status.Equals(SSConstLanguage.LanguageData.StGridNotExec);
                        if (flag5)
                        {
                            flag5 = (text2.Equals("1") || text2.Equals("3"));
                            if (flag5)
                            {
                                gdSettingList.Row = k;
                                cellRange = gdSettingList.GetCellRange(k, 0);
                                gdSettingList.Select(cellRange, false);
                                cellRange.Image = SSCommon.g_ImgOn;
                                break;
                            }
                        }
                        // Rows that are not waiting, or that are waiting with no address and a set
                        // method other than "1" or "3", are greyed.
                        gdSettingList.GetCellRange(k, 0).StyleNew.BackColor = SSConst.m_ColorUnEditable;
                    }
                    checked { k += 1; }
                }
                // Second pass: rows with an association key are locked and marked complete, and
                // rows whose node number is not in TerminalBaseList are locked.
                k = 1;
                num2 = checked(gdSettingList.Rows.Count - 1);
                while (k <= num2)
                {
                    text = SSCommon.TryParseString(gdSettingList.GetData(k, 1));
                    bool flag3 = MainDataList.TerminalBaseList.ContainsKey(text);
                    if (flag3)
                    {
                        terminalBaseDataList = MainDataList.TerminalBaseList[text];
                        bool flag6 = !string.IsNullOrEmpty(SSCommon.TBDataListRead(terminalBaseDataList, "BI_ASSOCIATION_KEY"));
                        if (flag6)
                        {
                            gdSettingList.SetData(k, 8, SSConstLanguage.LanguageData.StGridComp);
                            gdSettingList.Rows[k].AllowEditing = false;
                            gdSettingList.GetCellRange(k, 0).StyleNew.BackColor = SSConst.m_ColorUnEditable;
                        }
                    }
                    else
                    {
                        gdSettingList.Rows[k].AllowEditing = false;
                        gdSettingList.GetCellRange(k, 0).StyleNew.BackColor = SSConst.m_ColorUnEditable;
                    }
                    checked { k += 1; }
                }
                // Starts from a new dictionary rather than the previous entries; a failed read is
                // only logged.
                m_DicAssFile = new Dictionary<int, List<string>>();
                flag = SSCommon.IsReadAssociationList(ref m_DicAssFile);
                if (!flag)
                {
                    SSCommon.WriteLog("Error::SystemConfigDialog::" + MethodBase.GetCurrentMethod().Name + "::IsReadAssociationList=[" + flag.ToString() + "]");
                }
                // Here m_aryListMac follows the file order and, as in DispGridData, skips entries
                // whose node is not in TerminalBaseList.
                m_aryListMac.Clear();
                j = 0;
                num = checked(m_DicAssFile.Count - 1);
                while (j <= num)
                {
                    List<string> list = m_DicAssFile[j];
                    if (MainDataList.TerminalBaseList.ContainsKey(list[0]))
                    {
                        m_aryListMac.Add(list[1].ToUpper());
                    }
                    checked { j += 1; }
                }
                // Runs only when gdTerList has a data row besides the header. The first
                // not-executed row gets the On marker and becomes the current row.
                if (gdTerList.Rows.Count > 1)
                {
                    k = 1;
                    num2 = checked(gdTerList.Rows.Count - 1);

                    while (k <= num2)
                    {
                        cellRange = gdTerList.GetCellRange(k, 0);
                        cellRange.Image = SSCommon.g_ImgOff;
                        checked { k += 1; }
                    }
                    terStatus = string.Empty;
                    k = 1;
                    num2 = checked(gdTerList.Rows.Count - 1);
                    while (k <= num2)
                    {
                        terStatus = SSCommon.TryParseString(gdTerList.GetData(k, 8));

                        bool flag3 = terStatus.Equals(SSConstLanguage.LanguageData.StGridNotExec);
                        if (flag3)
                        {
                            gdTerList.Row = k;
                            cellRange = gdTerList.GetCellRange(k, 0);
                            cellRange.Image = SSCommon.g_ImgOn;
                            break;
                        }
                        checked { k += 1; }
                    }
                }
            }
            catch (Exception ex)
            {
                SSCommon.WriteLog("Exception::SystemConfigDialog::" + MethodBase.GetCurrentMethod().Name + "::" + ex.ToString());
                throw;
            }
            finally
            {
                gdSettingList.EndUpdate();
                gdTerList.EndUpdate();
                gdAssociationList.EndUpdate();
            }
        }

        private void CheckTerminalThread(object args)
        {
            try
            {
                string targetMac = (string)((object[])args)[0];
                string text = string.Empty;
                string text2 = string.Empty;

                // This runs on a worker thread, so grid changes are sent to the UI thread through
                // Invoke.
                Invoke(new CLTerList(ClearTerList));

                // Cleared before polling so that a result left by an earlier search is not read as
                // this one's.
                m_blnSearchRes = false;
                NetworkCommon networkCommon = new NetworkCommon();
                // Each pass rescans the reply table from key 0, so replies already checked are
                // examined again. Waiting goes on until a match sets g_TerminalCount to 9999 or
                // NetworkCommon.m_TimeOut turns true.
                do
                {
                    int num = 0;
                    // Count is read on every iteration, so replies added during the scan are
                    // included. Each key is checked with ContainsKey rather than assuming every
                    // index below Count is present.
                    while (num < MainDataList.TerminalSearchRecieve.Count)
                    {
                        // Sleeps 1 ms for each entry examined, yielding the CPU between lookups on
                        // this worker thread.
                        Thread.Sleep(1);
                        bool flag = MainDataList.TerminalSearchRecieve.ContainsKey(num);
                        if (flag)
                        {
                            string[] array = (string[])MainDataList.TerminalSearchRecieve[num];
                            text = array[0];
                            text2 = array[1].ToUpper();

                            // Received MACs are uppercased before this test and Equals is
                            // case-sensitive, so targetMac must already be uppercase to match. The
                            // reply type must be "0101".
                            bool flag2 = targetMac.Equals(text2) && text.Equals("0101");
                            if (flag2)
                            {
                                Invoke(new ADDRowTerList(AddRowTerList));

                                UpdateSearchTerList(array);

                                m_blnSearchRes = true;
                                // Setting g_TerminalCount to 9999 is what ends the outer do/while;
                                // break only leaves the inner scan. CheckNetworkSetThread waits on
                                // the same static counter.
                                SSCommon.g_TerminalCount = 9999;
                                break;
                            }
                        }
                        checked { num++; }
                    }
                }
                while (SSCommon.g_TerminalCount < 9999 && !NetworkCommon.m_TimeOut);
            }
            catch (Exception ex)
            {
                SSCommon.WriteLog("Exception::SystemConfigDialog::" + MethodBase.GetCurrentMethod().Name + "::" + ex.ToString());
                m_blnSearchRes = false;
                SSCommon.g_TerminalCount = 9999;
            }
        }

        private void CheckNetworkSetThread(object args)
        {
            try
            {
                SSCommon.WriteLog("Debug::SystemConfigDialog::" + MethodBase.GetCurrentMethod().Name + "::DoWhile Start");
                // args layout: [0] connection for the settings file, [1] settings grid row, [2]
                // terminal grid row (0 or less means none), [3] terminal code, [4] target MAC, [5]
                // address set method, [6] previous IP.
                object[] array = (object[])args;
                SQLiteConnection sqlite3Conn = (SQLiteConnection)array[0];
                int dispRow = (int)array[1];
                int termRow = (int)array[2];
                string termCode = (string)array[3];
                string text = (string)array[4];
                string text2 = (string)array[5];
                string oldIp = (string)array[6];
                string text3 = string.Empty;
                string text4 = string.Empty;
                m_blnSearchRes = false;
                do
                {
                    int num = 0;

                    while (num < MainDataList.TerminalSearchRecieve.Count)
                    {
                        Thread.Sleep(1);

                        bool flag = MainDataList.TerminalSearchRecieve.ContainsKey(num);
                        if (flag)
                        {
                            string[] array2 = (string[])MainDataList.TerminalSearchRecieve[num];
                            text3 = array2[0];
                            text4 = array2[1].ToUpper();
                            SSCommon.WriteLog("System::SystemConfigDialog::" + MethodBase.GetCurrentMethod().Name + "::TargetMac=[" + text + "] Result Mac::[" + text4 + "] ReqMsgType=[" + text3 + "]");
                            // A reply is accepted only for the target MAC, with reply type "0116"
                            // and result field "00". Any other reply to that MAC is ignored and
                            // waiting continues.
                            bool flag2 = text.Equals(text4) && text3.Equals("0116") && "00".Equals(array2[2]);
                            if (flag2)
                            {
                                // Reply fields 3 to 5 hold the address, subnet mask and default
                                // gateway the device applied.
                                string text5 = array2[3];
                                string subnetMask = array2[4];
                                string defGwAddress = array2[5];
                                m_blnSearchRes = true;
                                UpdateSettingList(dispRow, SSConstLanguage.LanguageData.StGridComp, text5);
                                flag2 = (termRow > 0);
                                if (flag2)
                                {
                                    UpdateTerList(termRow, SSConstLanguage.LanguageData.StGridComp);
                                }
                                Invoke(new updateAsso(UpdateAssociation), new object[]
                                {
                                    text,
                                    SSConstLanguage.LanguageData.StGridRefrectComp,
                                    dispRow
                                });
                                // The settings file is rewritten only when the address set method
                                // is "1" or "3". For other methods the grids are updated but
                                // nothing is written.
                                bool flag3 = !text2.Equals("1") && !text2.Equals("3");
                                if (flag3)
                                {
                                    SSCommon.g_TerminalCount = 9999;
                                    break;
                                }

                                SSCommon.WriteSettingFileIP(sqlite3Conn, termCode, text5, subnetMask, defGwAddress, oldIp);
                                SSCommon.g_TerminalCount = 9999;
                                break;
                            }
                        }
                        checked { num++; }
                    }
                }
                while (SSCommon.g_TerminalCount < 9999 && !NetworkCommon.m_TimeOut);
                // This is reached on timeout with no accepted reply. The row keeps the address
                // already shown in column 6 and is marked failed in the settings grid, the
                // association grid, and the terminal grid when termRow is above 0.
                if (!m_blnSearchRes)
                {
                    string text6 = SSCommon.TryParseString(gdSettingList.GetData(dispRow, 6));
                    UpdateSettingList(dispRow, SSConstLanguage.LanguageData.StGridFailure, text6);
                    if (termRow > 0)
                    {
                        UpdateTerList(termRow, SSConstLanguage.LanguageData.StGridFailure);
                    }
                    Invoke(new updateAsso(UpdateAssociation), new object[]
                    {
                        text,
                        SSConstLanguage.LanguageData.StGridFailure,
                        dispRow
                    });
                }
                SSCommon.WriteLog("Debug::SystemConfigDialog::" + MethodBase.GetCurrentMethod().Name + "::DoWhile End");
            }
            catch (Exception ex)
            {
                SSCommon.WriteLog("Exception::SystemConfigDialog::" + MethodBase.GetCurrentMethod().Name + "::" + ex.ToString());
                // Forces the counter to 9999 so any loop waiting on it ends. The failure branch
                // above does not run when an exception is caught; an abort after the wait is no success.
                if (!(ex is ThreadAbortException))
                {
                    m_blnSearchRes = true;
                }
                SSCommon.g_TerminalCount = 9999;
            }
        }
    }
}
