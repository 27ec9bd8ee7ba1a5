/*
 * Fills and refreshes three C1FlexGrid grids of the system configuration dialog from
 * MainDataList.TerminalBaseList and the association list that SSCommon.IsReadAssociationList loads
 * into m_DicAssFile, and runs two worker-thread polls over terminal search replies. DispGridData
 * builds gdSettingList and gdAssociationList from scratch and rebuilds m_aryListMac.
 * ReloadGridData keeps the existing rows and recomputes images, colors, editability and the
 * On-marked row after statuses change. The thread methods scan MainDataList.TerminalSearchRecieve
 * for a reply that matches a MAC and a message type, then write results back into the grids. They
 * stop when SSCommon.g_TerminalCount reaches 9999 or NetworkCommon.m_TimeOut is set. m_DicAssFile,
 * m_aryListMac, m_blnSearchRes and the shared counter are shared by these methods.
 */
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
        /// Clears every data row of gdTerList and keeps only row 0, the header.
        /// </summary>
        private void cmbIPVersion_Change(object sender, EventArgs e)
        {
            try
            {
                if (gdTerList.Rows.Count >= 1)
                {
                    // Rows are removed from the bottom up, so each index still names the same row
                    // when its turn comes. With 4 rows, rows 3, 2 and 1 are removed and row 0
                    // stays. When only the header is left, the loop does not run.
                    for (int i = gdTerList.Rows.Count - 1; i >= 1; i += -1)
                    {
                        gdTerList.RemoveItem(i);
                    }
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// Rebuilds the settings grid with one row per terminal and the association grid with one
        /// row per association entry whose node is known. It decides each settings row's
        /// editability, color and On/Off image and rebuilds m_aryListMac. Exceptions are logged and
        /// rethrown.
        /// </summary>
        private void DispGridData()
        {
            try
            {
                // The three BeginUpdate calls are paired with the EndUpdate calls in finally, so
                // the grids resume drawing even when an exception escapes.
                gdSettingList.BeginUpdate();
                gdTerList.BeginUpdate();
                gdAssociationList.BeginUpdate();
                // row is the next data row to fill. It is taken from Rows.Fixed before the grid is
                // cut back to the single header row, and it advances once per terminal, in step
                // with Rows.Add.
                int row = gdSettingList.Rows.Fixed;
                gdSettingList.Rows.Count = 1;
                gdSettingList.Rows.Fixed = 1;
                // Separator used to split IPv4 addresses into their dotted parts for column 9.
                string[] separator = new string[] { "." };
                string[] terminalNumbers = checked(MainDataList.TerminalBaseList.Keys.ToArray<string>());
                string addressSetMethod = string.Empty;
                bool giveOnMarker = true;
                // Loads the association entries into m_DicAssFile by ref. A failed read is only
                // logged, and the method goes on with whatever the dictionary then holds.
                if (!SSCommon.IsReadAssociationList(ref m_DicAssFile))
                {
                    SSCommon.WriteLog("Error::SystemConfigDialog::" + MethodBase.GetCurrentMethod().Name + "::IsReadAssociationList = false");
                }

                // Node numbers taken from field 0 of each association entry. A terminal whose node
                // is in this list is shown locked in the settings grid.
                List<string> assocNodeNos = new List<string>();

                int i = 0;
                // The dictionary is read by the int keys 0 to Count-1, so its keys are expected to
                // run contiguously from 0. With 0 entries, lastAssoc is -1 and the loop is
                // skipped.
                int lastAssoc = checked(m_DicAssFile.Count - 1);

                while (i <= lastAssoc)
                {
                    assocNodeNos.Add(m_DicAssFile[i][0]);
                    i += 1;
                }

                i = 0;
                int last = checked(terminalNumbers.Length - 1);

                CellRange cellRange;

                // Terminals are visited in TerminalBaseList key order, and the settings rows
                // follow that order.
                while (i <= last)
                {
                    bool locked = false;
                    TerminalBaseDataList terminalBaseDataList = MainDataList.TerminalBaseList[terminalNumbers[i]];
                    gdSettingList.Rows.Add();
                    gdSettingList.SetData(row, 1, SSCommon.TBDataListRead(terminalBaseDataList, "BI_NODE_NO"));
                    gdSettingList.SetData(row, 2, SSCommon.TBDataListRead(terminalBaseDataList, "BI_DEVICE_NAME"));
                    gdSettingList.SetData(row, 3, SSCommon.TBDataListRead(terminalBaseDataList, "BI_LOCATION"));

                    // Column 4 shows the name returned by Device.GetCompatibleTypeName, not the
                    // raw BI_DEVICE_TYPE value.
                    string compatibleTypeName = Device.GetCompatibleTypeName(SSCommon.TBDataListRead(terminalBaseDataList, "BI_DEVICE_TYPE"));

                    gdSettingList.SetData(row, 4, compatibleTypeName);
                    gdSettingList.SetData(row, 5, SSCommon.TBDataListRead(terminalBaseDataList, "NE_HOST_NAME"));
                    // NE_IP_VERSION "1" selects the IPv4 fields and the subnet mask read from the
                    // database. Any other value shows the IPv6 address, and column 7 gets the
                    // StGridNotExec text.
                    if (SSCommon.TBDataListRead(terminalBaseDataList, "NE_IP_VERSION") == "1")
                    {
                        gdSettingList.SetData(row, 6, SSCommon.TBDataListRead(terminalBaseDataList, "NE_IPV4_SRC_ADDR"));
                        gdSettingList.SetData(row, 7, SSCommon.DBDataRead(SQLConst.g_SqlConn, SSCommon.TBDataListRead(terminalBaseDataList, "BI_NODE_NO"), "NE_SUBNET_MASK"));
                        if (!string.IsNullOrEmpty(SSCommon.TBDataListRead(terminalBaseDataList, "NE_IPV4_SRC_ADDR")))
                        {
                            string[] octets = SSCommon.TBDataListRead(terminalBaseDataList, "NE_IPV4_SRC_ADDR").Split(separator, StringSplitOptions.None);
                            gdSettingList.SetData(row, 9, octets[0] + octets[1] + octets[2] + octets[3]);
                        }
                    }
                    else
                    {
                        gdSettingList.SetData(row, 6, SSCommon.TBDataListRead(terminalBaseDataList, "NE_IPV6_SRC_ADDR"));
                        gdSettingList.SetData(row, 7, SSConstLanguage.LanguageData.StGridNotExec);
                    }

                    // Associated terminals are locked with the uneditable color and the Off image.
                    // Column 8 reads StGridComp when BI_ASSOCIATION_KEY is set and StGridNotExec
                    // otherwise.
                    if (assocNodeNos.Contains(SSCommon.TBDataListRead(terminalBaseDataList, "BI_NODE_NO")))
                    {
                        gdSettingList.Rows[row].AllowEditing = false;
                        cellRange = gdSettingList.GetCellRange(row, 0);
                        cellRange.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                        gdSettingList.SetCellImage(row, 0, SSCommon.g_ImgOff);

                        if (!string.IsNullOrEmpty(SSCommon.TBDataListRead(terminalBaseDataList, "BI_ASSOCIATION_KEY")))
                        {
                            gdSettingList.SetData(row, 8, SSConstLanguage.LanguageData.StGridComp);
                        }
                        else
                        {
                            gdSettingList.SetData(row, 8, SSConstLanguage.LanguageData.StGridNotExec);
                        }

                        locked = true;
                        giveOnMarker = false;
                    }
                    // An empty address in column 6 forces status StGridNotExec. This holds even
                    // for an associated row that was just marked StGridComp.
                    if (string.IsNullOrEmpty(SSCommon.TryParseString(gdSettingList.GetData(row, 6))))
                    {
                        gdSettingList.SetData(row, 8, SSConstLanguage.LanguageData.StGridNotExec);
                        addressSetMethod = SSCommon.TBDataListRead(terminalBaseDataList, "NE_ADDRESS_SET_METHOD");
                        // Methods "1" and "3" leave locked unset, so the row also passes through
                        // the editable block below.
                        if (addressSetMethod.Equals("1") || addressSetMethod.Equals("3"))
                        {
                            gdSettingList.Rows[row].AllowEditing = true;
                            cellRange = gdSettingList.GetCellRange(row, 0);
                            cellRange.StyleNew.BackColor = SSConst.m_ColorEditable;
                        }
                        else
                        {
                            // Any other address-set method locks the row and clears giveOnMarker,
                            // the same as an associated terminal.
                            gdSettingList.Rows[row].AllowEditing = false;
                            cellRange = gdSettingList.GetCellRange(row, 0);
                            cellRange.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                            gdSettingList.SetCellImage(row, 0, SSCommon.g_ImgOff);
                            locked = true;
                            giveOnMarker = false;
                        }
                    }

                    // giveOnMarker is cleared by any locked row. Once a locked row is seen, no later row
                    // gets the On marker in this loop; only the first editable row reached before
                    // that gets it.
                    if (!locked)
                    {
                        // An editable row always gets status StGridNotExec and the Off image
                        // first. The On image then replaces Off only on the row that takes the
                        // marker.
                        gdSettingList.Rows[row].AllowEditing = true;
                        gdSettingList.SetData(row, 8, SSConstLanguage.LanguageData.StGridNotExec);
                        cellRange = gdSettingList.GetCellRange(row, 0);
                        cellRange.StyleNew.BackColor = SSConst.m_ColorEditable;
                        gdSettingList.SetCellImage(row, 0, SSCommon.g_ImgOff);
                        if (giveOnMarker)
                        {
                            gdSettingList.SetCellImage(row, 0, SSCommon.g_ImgOn);
                            giveOnMarker = false;
                        }
                    }

                    // row and i advance together, so row stays equal to Rows.Fixed plus the
                    // terminal index.
                    checked { row += 1; }
                    checked { i += 1; }
                }

                // Second pass: the first row whose column-0 image is empty gets On and later empty
                // ones get Off. Rows that already have an image keep it.
                bool onMarkerGiven = false;
                int k2;

                k2 = 1;

                while (k2 < gdSettingList.Rows.Count)
                {
                    cellRange = gdSettingList.GetCellRange(k2, 0);
                    if (cellRange.Image == null)
                    {
                        if (!onMarkerGiven)
                        {
                            cellRange.Image = SSCommon.g_ImgOn;
                            onMarkerGiven = true;
                        }
                        else
                        {
                            cellRange.Image = SSCommon.g_ImgOff;
                        }
                    }
                    checked { k2 += 1; }
                }

                // Rebuilds the association grid below its single header row, starting at data row
                // 1.
                row = 1;
                gdAssociationList.Rows.Count = 1;
                // m_aryListMac gets an entry only when a grid row is added, so list index n
                // matches association grid row n+1.
                m_aryListMac.Clear();
                i = 0;
                last = checked(m_DicAssFile.Count - 1);

                while (i <= last)
                {
                    List<string> assocEntry = m_DicAssFile[i];
                    // An entry whose node is not in TerminalBaseList gets no row and no MAC. It is
                    // only logged with its node and MAC.
                    if (MainDataList.TerminalBaseList.ContainsKey(assocEntry[0]))
                    {
                        TerminalBaseDataList terminalBaseDataList = MainDataList.TerminalBaseList[assocEntry[0]];
                        gdAssociationList.Rows.Add();
                        // Column 0 starts as false for every added row.
                        gdAssociationList.SetData(row, 0, false);
                        gdAssociationList.SetData(row, 1, SSCommon.TBDataListRead(terminalBaseDataList, "BI_NODE_NO"));
                        gdAssociationList.SetData(row, 2, SSCommon.TBDataListRead(terminalBaseDataList, "BI_DEVICE_NAME"));
                        gdAssociationList.SetData(row, 3, SSCommon.TBDataListRead(terminalBaseDataList, "BI_LOCATION"));

                        string compatibleTypeName = Device.GetCompatibleTypeName(SSCommon.TBDataListRead(terminalBaseDataList, "BI_DEVICE_TYPE"));

                        gdAssociationList.SetData(row, 4, compatibleTypeName);
                        if (SSCommon.TBDataListRead(terminalBaseDataList, "NE_IP_VERSION") == "1")
                        {
                            gdAssociationList.SetData(row, 5, SSCommon.TBDataListRead(terminalBaseDataList, "NE_IPV4_SRC_ADDR"));
                            gdAssociationList.SetData(row, 6, SSCommon.DBDataRead(SQLConst.g_SqlConn, SSCommon.TBDataListRead(terminalBaseDataList, "BI_NODE_NO"), "NE_SUBNET_MASK"));
                            if (!string.IsNullOrEmpty(SSCommon.TBDataListRead(terminalBaseDataList, "NE_IPV4_SRC_ADDR")))
                            {
                                string[] octets = terminalBaseDataList.TerminalData["NE_IPV4_SRC_ADDR"].Split(separator, StringSplitOptions.None);
                                gdAssociationList.SetData(row, 9, octets[0] + octets[1] + octets[2] + octets[3]);
                            }
                        }
                        else
                        {
                            gdAssociationList.SetData(row, 5, SSCommon.TBDataListRead(terminalBaseDataList, "NE_IPV6_SRC_ADDR"));
                            gdAssociationList.SetData(row, 6, SSConstLanguage.LanguageData.StGridNotExec);
                        }
                        // The MAC is upper-cased here and in m_aryListMac. The search threads also
                        // upper-case reply MACs before comparing.
                        gdAssociationList.SetData(row, 7, assocEntry[1].ToUpper());
                        // Field 2 of an entry equal to "1" shows StGridRefrectComp. Any other
                        // value shows StGridNotExec.
                        if (assocEntry[2].Equals("1"))
                        {
                            gdAssociationList.SetData(row, 8, SSConstLanguage.LanguageData.StGridRefrectComp);
                        }
                        else
                        {
                            gdAssociationList.SetData(row, 8, SSConstLanguage.LanguageData.StGridNotExec);
                        }
                        checked { row += 1; }
                        m_aryListMac.Add(assocEntry[1].ToUpper());
                    }
                    else
                    {
                        SSCommon.WriteLog("Error::SystemConfigDialog::" + MethodBase.GetCurrentMethod().Name + "::TERM=[" + assocEntry[0] + "] Nothing MAC=[" + assocEntry[1] + "]");
                    }
                    checked { i += 1; }
                }
                // The return button is shown only when m_bolNew is true.
                btnReturn.Visible = m_bolNew;
            }
            catch (Exception ex)
            {
                // The error is logged with the full exception text and rethrown to the caller. The
                // finally block still ends the grid updates.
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

        /// <summary>
        /// Refreshes markers and editability on the existing settings rows without rebuilding them,
        /// reloads the association file into m_DicAssFile, rebuilds m_aryListMac, and moves the
        /// gdTerList On marker. Exceptions are logged and rethrown.
        /// </summary>
        private void ReloadGridData()
        {
            try
            {
                gdSettingList.BeginUpdate();
                gdTerList.BeginUpdate();
                gdAssociationList.BeginUpdate();
                bool readOk = false;
                CellRange cellRange;
                int i = 1;
                int last = checked(gdSettingList.Rows.Count - 1);
                // Every settings row first gets the Off image, so at most one row can end up with
                // On after the scan below.
                while (i <= last)
                {
                    cellRange = gdSettingList.GetCellRange(i, 0);
                    cellRange.Image = SSCommon.g_ImgOff;
                    checked { i += 1; }
                }
                string settingNodeNo = string.Empty;
                TerminalBaseDataList terminalBaseDataList = null;
                string status = string.Empty;
                string ipAddress = string.Empty;
                string terStatus = string.Empty;
                string addressSetMethod = string.Empty;
                int j = 0;
                bool inAssociation = false;
                int k = 1;
                int lastRow = checked(gdSettingList.Rows.Count - 1);

                // Scans the settings rows in order and stops at the first row that takes the On
                // marker. Rows after it keep their current color. Rows whose node is no longer in
                // TerminalBaseList are passed over here.
                while (k <= lastRow)
                {
                    settingNodeNo = SSCommon.TryParseString(gdSettingList.GetData(k, 1));
                    if (MainDataList.TerminalBaseList.ContainsKey(settingNodeNo))
                    {
                        terminalBaseDataList = MainDataList.TerminalBaseList[settingNodeNo];
                        status = SSCommon.TryParseString(gdSettingList.GetData(k, 8));
                        ipAddress = SSCommon.TryParseString(gdSettingList.GetData(k, 6));

                        // A StGridNotExec row whose node appears in gdAssociationList column 1
                        // gets the uneditable color and is skipped. It never takes the marker.
                        if (status.Equals(SSConstLanguage.LanguageData.StGridNotExec))
                        {
                            inAssociation = false;
                            j = gdAssociationList.Rows.Fixed;
                            while (j < gdAssociationList.Rows.Count)
                            {
                                string nodeNo = SSCommon.TryParseString(gdAssociationList.GetData(j, 1));
                                if (nodeNo == SSCommon.TBDataListRead(terminalBaseDataList, "BI_NODE_NO"))
                                {
                                    inAssociation = true;
                                    break;
                                }
                                checked { j += 1; }
                            }

                            if (inAssociation)
                            {
                                gdSettingList.GetCellRange(k, 0).StyleNew.BackColor = SSConst.m_ColorUnEditable;
                                checked { k += 1; }
                                continue;
                            }
                        }

                        addressSetMethod = SSCommon.TBDataListRead(terminalBaseDataList, "NE_ADDRESS_SET_METHOD");
                        // First choice: a StGridNotExec row that already shows an address becomes
                        // the current row, is selected and gets On.
                        if (status.Equals(SSConstLanguage.LanguageData.StGridNotExec) && !string.IsNullOrEmpty(ipAddress))
                        {
                            gdSettingList.Row = k;
                            cellRange = gdSettingList.GetCellRange(k, 0);
                            gdSettingList.Select(cellRange, false);
                            cellRange.Image = SSCommon.g_ImgOn;
                            break;
                        }
                        // Second choice: a StGridNotExec row with no address still takes the
                        // marker when its address-set method is "1" or "3".
                        if (status.Equals(SSConstLanguage.LanguageData.StGridNotExec))
                        {
                            if (addressSetMethod.Equals("1") || addressSetMethod.Equals("3"))
                            {
                                gdSettingList.Row = k;
                                cellRange = gdSettingList.GetCellRange(k, 0);
                                gdSettingList.Select(cellRange, false);
                                cellRange.Image = SSCommon.g_ImgOn;
                                break;
                            }
                        }
                        // Rows that do not take the marker get the uneditable color, but their
                        // AllowEditing is left as it was.
                        gdSettingList.GetCellRange(k, 0).StyleNew.BackColor = SSConst.m_ColorUnEditable;
                    }
                    checked { k += 1; }
                }
                k = 1;
                lastRow = checked(gdSettingList.Rows.Count - 1);
                // Second pass over all rows. A row whose terminal now has a BI_ASSOCIATION_KEY
                // becomes StGridComp and is locked. A row whose node is missing from
                // TerminalBaseList is locked.
                while (k <= lastRow)
                {
                    settingNodeNo = SSCommon.TryParseString(gdSettingList.GetData(k, 1));
                    if (MainDataList.TerminalBaseList.ContainsKey(settingNodeNo))
                    {
                        terminalBaseDataList = MainDataList.TerminalBaseList[settingNodeNo];
                        if (!string.IsNullOrEmpty(SSCommon.TBDataListRead(terminalBaseDataList, "BI_ASSOCIATION_KEY")))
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
                // A fresh dictionary is created before the read, so entries from the earlier read
                // do not carry over.
                m_DicAssFile = new Dictionary<int, List<string>>();
                readOk = SSCommon.IsReadAssociationList(ref m_DicAssFile);
                if (!readOk)
                {
                    SSCommon.WriteLog("Error::SystemConfigDialog::" + MethodBase.GetCurrentMethod().Name + "::IsReadAssociationList=[" + readOk.ToString() + "]");
                }
                // Here m_aryListMac follows the file order and, as in DispGridData, skips entries
                // whose node is not in TerminalBaseList.
                m_aryListMac.Clear();
                // Only the list is rebuilt here; the gdAssociationList rows are left as they are.
                j = 0;
                last = checked(m_DicAssFile.Count - 1);
                while (j <= last)
                {
                    List<string> assocEntry = m_DicAssFile[j];
                    if (MainDataList.TerminalBaseList.ContainsKey(assocEntry[0]))
                    {
                        m_aryListMac.Add(assocEntry[1].ToUpper());
                    }
                    checked { j += 1; }
                }
                // With at least one data row in gdTerList, all images are reset to Off. The first
                // row whose column 8 reads StGridNotExec becomes current and gets On.
                if (gdTerList.Rows.Count > 1)
                {
                    k = 1;
                    lastRow = checked(gdTerList.Rows.Count - 1);

                    while (k <= lastRow)
                    {
                        cellRange = gdTerList.GetCellRange(k, 0);
                        cellRange.Image = SSCommon.g_ImgOff;
                        checked { k += 1; }
                    }
                    terStatus = string.Empty;
                    k = 1;
                    lastRow = checked(gdTerList.Rows.Count - 1);
                    while (k <= lastRow)
                    {
                        terStatus = SSCommon.TryParseString(gdTerList.GetData(k, 8));

                        if (terStatus.Equals(SSConstLanguage.LanguageData.StGridNotExec))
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

        /// <summary>
        /// Worker-thread poll for a search reply from one MAC, passed as element 0 of an object
        /// array. On a match it adds and fills a gdTerList row and sets m_blnSearchRes. The outer
        /// loop ends when SSCommon.g_TerminalCount reaches 9999 or NetworkCommon.m_TimeOut is set,
        /// so other code that raises the counter or sets the timeout also ends it.
        /// </summary>
        private void CheckTerminalThread(object args)
        {
            try
            {
                string targetMac = (string)((object[])args)[0];
                string reqMsgType = string.Empty;
                string resultMac = string.Empty;

                // Runs ClearTerList on the UI thread before the scan starts. It is a blocking
                // call, so the scan starts only after the clear is done.
                Invoke(new CLTerList(ClearTerList));

                m_blnSearchRes = false;
                NetworkCommon networkCommon = new NetworkCommon();
                do
                {
                    int key = 0;
                    // Each pass rescans keys 0 to Count-1, sleeping 1 ms per key. Missing keys are
                    // skipped, and Count is read again on every step, so replies added during the
                    // scan are included.
                    while (key < MainDataList.TerminalSearchRecieve.Count)
                    {
                        Thread.Sleep(1);
                        if (MainDataList.TerminalSearchRecieve.ContainsKey(key))
                        {
                            string[] replyFields = (string[])MainDataList.TerminalSearchRecieve[key];
                            reqMsgType = replyFields[0];
                            resultMac = replyFields[1].ToUpper();

                            // The reply MAC is upper-cased but targetMac is compared as given, so
                            // the match needs targetMac in upper case. Only message type "0101"
                            // counts.
                            if (targetMac.Equals(resultMac) && reqMsgType.Equals("0101"))
                            {
                                Invoke(new ADDRowTerList(AddRowTerList));

                                UpdateSearchTerList(replyFields);

                                m_blnSearchRes = true;
                                // Setting the shared counter to 9999 ends the outer do-while; the
                                // break ends the key scan.
                                SSCommon.g_TerminalCount = 9999;
                                break;
                            }
                        }
                        checked { key++; }
                    }
                }
                while (SSCommon.g_TerminalCount < 9999 && !NetworkCommon.m_TimeOut);
            }
            catch (Exception ex)
            {
                SSCommon.WriteLog("Exception::SystemConfigDialog::" + MethodBase.GetCurrentMethod().Name + "::" + ex.ToString());
                // After an exception the result is false and the counter is set to 9999, so any
                // loop waiting on it stops.
                m_blnSearchRes = false;
                SSCommon.g_TerminalCount = 9999;
            }
        }

        /// <summary>
        /// Worker-thread poll for the reply to a network setting sent to one terminal. args holds,
        /// in order: the SQLite connection, the settings row, the terminal-list row, the terminal
        /// code, the target MAC, the address-set method and the old IP. On success or timeout it
        /// writes StGridComp or StGridFailure to the settings, terminal-list and association rows.
        /// </summary>
        private void CheckNetworkSetThread(object args)
        {
            try
            {
                SSCommon.WriteLog("Debug::SystemConfigDialog::" + MethodBase.GetCurrentMethod().Name + "::DoWhile Start");
                object[] argValues = (object[])args;
                SQLiteConnection sqlite3Conn = (SQLiteConnection)argValues[0];
                int dispRow = (int)argValues[1];
                int termRow = (int)argValues[2];
                string termCode = (string)argValues[3];
                string targetMac = (string)argValues[4];
                string addressSetMethod = (string)argValues[5];
                string oldIp = (string)argValues[6];
                string reqMsgType = string.Empty;
                string resultMac = string.Empty;
                m_blnSearchRes = false;
                do
                {
                    int key = 0;

                    while (key < MainDataList.TerminalSearchRecieve.Count)
                    {
                        Thread.Sleep(1);

                        if (MainDataList.TerminalSearchRecieve.ContainsKey(key))
                        {
                            string[] replyFields = (string[])MainDataList.TerminalSearchRecieve[key];
                            reqMsgType = replyFields[0];
                            resultMac = replyFields[1].ToUpper();
                            SSCommon.WriteLog("System::SystemConfigDialog::" + MethodBase.GetCurrentMethod().Name + "::TargetMac=[" + targetMac + "] Result Mac::[" + resultMac + "] ReqMsgType=[" + reqMsgType + "]");
                            // A reply counts only with message type "0116", a matching upper-case
                            // MAC and field 2 equal to "00". Fields 3, 4 and 5 are then read as
                            // the IP, subnet mask and default gateway.
                            if (targetMac.Equals(resultMac) && reqMsgType.Equals("0116") && "00".Equals(replyFields[2]))
                            {
                                string ipAddress = replyFields[3];
                                string subnetMask = replyFields[4];
                                string defGwAddress = replyFields[5];
                                m_blnSearchRes = true;
                                UpdateSettingList(dispRow, SSConstLanguage.LanguageData.StGridComp, ipAddress);
                                // A termRow of 0 or less means no terminal-list row is updated.
                                if (termRow > 0)
                                {
                                    UpdateTerList(termRow, SSConstLanguage.LanguageData.StGridComp);
                                }
                                // UpdateAssociation runs on the UI thread through Invoke with the
                                // MAC, the StGridRefrectComp status and the settings row.
                                Invoke(new updateAsso(UpdateAssociation), new object[]
                                {
                                    targetMac,
                                    SSConstLanguage.LanguageData.StGridRefrectComp,
                                    dispRow
                                });
                                // For methods other than "1" and "3", the wait ends without
                                // writing the setting file. For "1" or "3", WriteSettingFileIP
                                // gets the new IP, mask and gateway along with the old IP.
                                if (!addressSetMethod.Equals("1") && !addressSetMethod.Equals("3"))
                                {
                                    SSCommon.g_TerminalCount = 9999;
                                    break;
                                }

                                SSCommon.WriteSettingFileIP(sqlite3Conn, termCode, ipAddress, subnetMask, defGwAddress, oldIp);
                                SSCommon.g_TerminalCount = 9999;
                                break;
                            }
                        }
                        checked { key++; }
                    }
                }
                while (SSCommon.g_TerminalCount < 9999 && !NetworkCommon.m_TimeOut);
                // No matching reply before the loop ended (timeout or counter raised elsewhere):
                // the settings row keeps the IP it already shows and gets StGridFailure, and so do
                // the terminal-list and association rows.
                if (!m_blnSearchRes)
                {
                    string shownIp = SSCommon.TryParseString(gdSettingList.GetData(dispRow, 6));
                    UpdateSettingList(dispRow, SSConstLanguage.LanguageData.StGridFailure, shownIp);
                    if (termRow > 0)
                    {
                        UpdateTerList(termRow, SSConstLanguage.LanguageData.StGridFailure);
                    }
                    Invoke(new updateAsso(UpdateAssociation), new object[]
                    {
                        targetMac,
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
