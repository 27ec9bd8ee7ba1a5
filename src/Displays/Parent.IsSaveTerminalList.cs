/*
 * Saves the rows edited in the detail list grid of the selected tree node back into the terminal
 * settings, the SQLite database, files on disk and the in-memory lists in MainDataList.
 * IsSaveTerminalList first resolves the grid columns for the node and lets ErrChkCommon validate
 * the rows and collect their indexes. It then takes one of two paths: renaming and copying basic
 * fields when SSCommon.g_NodeKey is the node-number key, or applying each changed cell column by
 * column for any other key. Each row's values go into a TerminalDataList read from the database
 * and a TerminalBaseDataList from MainDataList, ReadWriteSettingFile persists them, and cell
 * colours are reset.
 */
using C1.Win.C1FlexGrid;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SupportTool.Commons;
using SupportTool.ConfigFiles;
using SupportTool.Controls;
using SupportTool.Sql;

namespace SupportTool.Displays
{
    public partial class Parent : SupportTool.Forms.ParentDisplay
    {
        /// <summary>
        /// 詳細一覧データ保存処理（）
        /// </summary>
        private bool IsSaveTerminalList(SQLiteConnection SqlConn, ListSetting listForm, ref string rstrMsg, ref string strWriteNode, ref bool blnChgIPAddr, ref Dictionary<string, string> dicsSIP)
        {
            // Result of the save. It stays false when validation fails, when the grid control is
            // missing, or when nothing changed and no edit is pending, and becomes true only after
            // a full pass or when a pending edit flag is consumed. The ref parameters carry more
            // results: rstrMsg can receive a message, strWriteNode gets the two-letter prefix of
            // the node, blnChgIPAddr is only ever set to true here, and dicsSIP collects SIP
            // address pairs across rows.
            bool blnRet = false;
            // Holds the validation result; a false value from IsSaveTerminalListCheck ends the
            // save before anything is written.
            Boolean blnError;
            ErrChkCommon cErrChk = new ErrChkCommon();
            // Grid row indexes to save, filled by IsSaveTerminalListCheck through its ref
            // argument; both save paths walk only these rows, in this order.
            List<int> iDataRow = new List<int>();
            // Per-row settings read from the database for the row's node; a new object is created
            // for every row, so no values carry over from one row to the next.
            TerminalDataList dtTerminalData = null;
            String strNodeTag;
            String strNodeText;
            // Settings object for the row's node taken from MainDataList.TerminalBaseList; basic
            // fields such as host name, addresses and node number are written here, the remaining
            // per-node fields into dtTerminalData.
            TerminalBaseDataList dtSettingBaseData = null;

            String strValue;
            // Start empty; in the per-column path they are set from the base data for each row and
            // rebuilt only when an address column changed.
            String ip4Addr = String.Empty;
            String ip6Addr = String.Empty;
            String strHostName;
            String strNodeNo;
            String strBaseNodeNo;
            string strKeyName = string.Empty;
            String list;
            String strToneName = String.Empty;
            String strIPv4;
            String strIPv6;
            String selToneName;
            String strDelFlag;
            // Set by SSCommon.GetComboValue through its ref argument; true means the combo text
            // was converted to a stored value.
            Boolean blnSuccess = false;
            // Menu keys handed to ReadWriteSettingFile in the node-number path; the list is new
            // here, so after the check below it holds only "BI".
            List<string> strTermMenuKey = new List<string>();
            String strBeforeNodeNo;
            // Node numbers that reached the save step. In the node-number path each processed row
            // adds its old number; in the other path only rows with a change add their number, and
            // an empty list there means nothing was saved.
            List<String> strKeys = new List<string>();
            // Maps each old node number to its new one for rows whose number was edited; used
            // after the row loop to drop old keys, move certificate settings and rewrite
            // association entries.
            Dictionary<string, string> dicsChgNodeNo = new Dictionary<string, string>();

            try
            {
                // Logs the incoming strWriteNode; that value is replaced a few lines below.
                SSCommon.WriteLog("Debug::Parent::" + MethodBase.GetCurrentMethod().Name + "::START  strWriteNode=[" + strWriteNode + "]");

                // Name of the selected tree node, used as the key into HeaderCaptions; with no
                // selected node, SelectedNode is null and the access throws, which the catch logs
                // and rethrows.
                String strNodeLabelText = SysConfTreeMenu.SelectedNode.Name;
                // Names of two characters or fewer are short forms. Only "BI" has a long form
                // here, so "BI" becomes "BI_NODE_NO"; any other short name is logged and used as
                // it stands.
                if (2 >= strNodeLabelText.Length)
                {
                    if ("BI" == strNodeLabelText)
                    {
                        strNodeLabelText = "BI_NODE_NO";
                    }
                    else
                    {
                        SSCommon.WriteLog("Error::Parent::" + MethodBase.GetCurrentMethod().Name + "::strSelNodeKey=[" + strNodeLabelText + "]");
                    }
                }
                // Code1 and Code2 of the caption select the large and middle group in
                // SysGridLargeMidList that lists the grid columns of this node.
                strNodeText = MainDataList.HeaderCaptions[strNodeLabelText].Code1;
                strNodeTag = MainDataList.HeaderCaptions[strNodeLabelText].Code2;

                // The first two characters, for example "BI" from "BI_NODE_NO", go back to the
                // caller through strWriteNode and are passed to validation; a name shorter than
                // two characters makes Substring throw.
                strWriteNode = strNodeLabelText.Substring(0, 2);

                // The detail list must hold a grid control named gdSysConf; without it nothing is
                // saved, an error is logged and the method returns false.
                if (null != listForm.Controls["gdSysConf"])
                {

                    SystemConfigGrid gdSysConf = (SystemConfigGrid)(listForm.Controls["gdSysConf"]);

                    // Ordered column keys for this node's view; every column loop below walks
                    // these keys rather than all columns of the grid.
                    List<string> lstGritColumnList = gdSysConf.SysGridLargeMidList[strNodeText][strNodeTag];

                    // Validates the listed columns of the edited rows and fills iDataRow with the
                    // rows to save; rstrMsg is passed by ref so the check can report a message.
                    blnError = cErrChk.IsSaveTerminalListCheck(SqlConn, listForm, strWriteNode, ref rstrMsg, lstGritColumnList, ref iDataRow);

                    if (!blnError)
                    {
                        SSCommon.WriteLog("Error::Parent::" + MethodBase.GetCurrentMethod().Name + "::      IsSaveTerminalListCheck blnError:rstrMsg=[" + blnError.ToString() + ":" + rstrMsg + "]");
                        // Returns false before any data, file or database row is touched.
                        return blnRet;
                    }
                    //詳細一覧の内容をDBに保存する。
                    if ("BI_NODE_NO" == SSCommon.g_NodeKey)
                    {
                        // Fixed key list from SQLConst, passed to ReadWriteSettingFile for every
                        // row in this path.
                        List<string> SetSqlKeys = new List<string>(SQLConst.TBListKey);
                        if (!strTermMenuKey.Contains("BI"))
                        {
                            strTermMenuKey.Add("BI");
                        }
                        // Rows are handled one at a time in validation order. A renamed node is
                        // added under its new number in TerminalBaseList inside the loop, while
                        // old numbers are removed only after the loop.
                        for (int i = 0; i < iDataRow.Count; i++)
                        {
                            // Progress text for the count dialog: the position and the total are
                            // each passed to ZeroFillFormat with 4 as the width argument and
                            // joined by a slash, so the 3rd of 15 rows is built from 3 and 15.
                            String strNum = SSCommon.ZeroFillFormat(i + 1, 4) + "/" + SSCommon.ZeroFillFormat(iDataRow.Count, 4); ;
                            String strMSg = MessageCommon.MsgComDataWrite.Replace("[ReplaceString]", strNum);
                            // Control.Invoke runs CountFormChg on the thread that owns this form,
                            // so the dialog is updated on its UI thread whichever thread runs the
                            // save.
                            Invoke(new SSCommon.CountDialogDelegate(SSCommon.CountFormChg), new object[] { strMSg });

                            int iRow = iDataRow[i];
                            // BEFORE_EDIT_NODE holds the number the row had when loaded and
                            // BI_NODE_NO the number now in the grid; the old number is the key for
                            // every lookup of existing data in this path.
                            strBeforeNodeNo = SSCommon.TryParseString(gdSysConf.GetData(iRow, "BEFORE_EDIT_NODE"));
                            strNodeNo = SSCommon.TryParseString(gdSysConf.GetData(iRow, "BI_NODE_NO"));
                            strKeys.Add(strBeforeNodeNo);
                            // A row whose old number has no entry in TerminalBaseList stops the
                            // whole save with an ArgumentException, which the catch logs and
                            // rethrows; rows saved earlier in the loop keep their changes.
                            if (MainDataList.TerminalBaseList.ContainsKey(strBeforeNodeNo))
                            {
                                dtSettingBaseData = MainDataList.TerminalBaseList[strBeforeNodeNo];
                            }
                            else
                            {
                                SSCommon.WriteLog("Error::Parent::" + MethodBase.GetCurrentMethod().Name + "::SSConst.KEY_DATA_NODE_NO=[" + strBeforeNodeNo + "] Nothing  Program Error");
                                throw new ArgumentException("Program Error", "original");
                            }
                            // SettingDataInit prepares the new object and IsDBDataMinimumRead
                            // fills it from the database for the old number, so the later save
                            // starts from the stored values of that node.
                            dtTerminalData = new TerminalDataList();
                            SSCommon.SettingDataInit(ref dtTerminalData);
                            SSCommon.IsDBDataMinimumRead(SqlConn, strBeforeNodeNo, ref dtTerminalData, "BI_NODE_NO", false, null);
                            // Only three descriptive columns are copied in this path: blnChkKey is
                            // true for every other key, and those keys are skipped. A listed key
                            // is written only when the base data holds it and the grid value
                            // differs from the stored one.
                            for (int iCol = 0; iCol < lstGritColumnList.Count; iCol++)
                            {
                                strKeyName = lstGritColumnList[iCol];
                                Boolean blnChkKey = false;
                                if (!("BI_DEVICE_NAME" == strKeyName || "BI_DEVICE_PRONUNCIATION_NAME" == strKeyName || "BI_LOCATION" == strKeyName))
                                {
                                    blnChkKey = true;
                                }
                                if (!blnChkKey)
                                {
                                    if (dtSettingBaseData.TerminalData.ContainsKey(strKeyName))
                                    {
                                        strValue = SSCommon.TryParseString(gdSysConf.GetData(iRow, strKeyName));
                                        if (strValue != SSCommon.TBDataListRead(dtSettingBaseData, strKeyName))
                                        {
                                            SSCommon.TBDataListWrite(ref dtSettingBaseData, strKeyName, strValue);
                                        }
                                    }
                                }
                            }

                            // Node number edited: the base data is registered under the new
                            // number, its settings file is moved to a name built from the new
                            // number and the current time, its certificate folder is renamed, and
                            // both the TermNoList table and the in-memory maps are switched to the
                            // new number.
                            if (strBeforeNodeNo != strNodeNo)
                            {
                                SSCommon.g_ChangeNodeNoFlag = true;
                                dicsChgNodeNo.Add(strBeforeNodeNo, strNodeNo);
                                // Dictionary.Add throws if the new number is already a key, which
                                // aborts the save through the catch; the old key stays in the list
                                // until the removal loop after all rows.
                                MainDataList.TerminalBaseList.Add(strNodeNo, dtSettingBaseData);
                                SSCommon.TBDataListWrite(ref dtSettingBaseData, "BI_NODE_NO", strNodeNo);
                                // LoadDirectory holds the full path of the node's loaded settings
                                // file; the renamed file stays in the same directory, only its
                                // file name changes.
                                String strLoadNodeFileName = SSCommon.TBDataListRead(dtSettingBaseData, "LoadDirectory");
                                String strSaveNodeFileName = SSCommon.CreateSaveFileName(strNodeNo, System.DateTime.Now);
                                String strNewNodePath = Path.GetDirectoryName(strLoadNodeFileName) + "\\" + strSaveNodeFileName;

                                // Any file already at the new path is deleted first, since
                                // File.Move fails when its destination exists. When the old file
                                // is absent no move happens, but LoadDirectory still points to the
                                // new path.
                                if (File.Exists(strLoadNodeFileName))
                                {
                                    MethodCommon.DeleteFile(strNewNodePath);
                                    File.Move(strLoadNodeFileName, strNewNodePath);
                                }
                                SSCommon.TBDataListWrite(ref dtSettingBaseData, "LoadDirectory", strNewNodePath);
                                // Certificate folders sit under Setting in the system directory,
                                // one per node number; the folder is moved only when the old one
                                // exists and the new name is free, so an existing folder under the
                                // new number is left as it is.
                                String strLoadCerTificationName = SSCommon.g_LoadSystemDirectry + "\\Setting\\" + strBeforeNodeNo;
                                String strSaveCerTificationName = SSCommon.g_LoadSystemDirectry + "\\Setting\\" + strNodeNo;
                                if (Directory.Exists(strLoadCerTificationName) && !Directory.Exists(strSaveCerTificationName))
                                {
                                    Directory.Move(strLoadCerTificationName, strSaveCerTificationName);
                                }

                                // The node keeps its database table: only the TermNoList row that
                                // maps number to table is replaced, deleting the old number and
                                // inserting the new one with the same table name. The numbers are
                                // bound as parameters, not spliced into the SQL text.
                                String strTableName = SSCommon.DBGetTable(SqlConn, strBeforeNodeNo);

                                using (SQLiteCommand sqlCmd = new SQLiteCommand("DELETE FROM TermNoList WHERE TERMNO=@TermNo", SqlConn))
                                {
                                    sqlCmd.Parameters.AddWithValue("@TermNo", strBeforeNodeNo);
                                    sqlCmd.ExecuteNonQuery();
                                }
                                using (SQLiteCommand sqlCmd = new SQLiteCommand("INSERT INTO TermNoList (TERMNO, TABLENAME) VALUES (@TermNo, @TableName)", SqlConn))
                                {
                                    sqlCmd.Parameters.AddWithValue("@TermNo", strNodeNo);
                                    sqlCmd.Parameters.AddWithValue("@TableName", strTableName);
                                    sqlCmd.ExecuteNonQuery();
                                }

                                // The two in-memory maps mirror TermNoList in both directions,
                                // number to table and table to number, and are updated here to
                                // match the rows just written.
                                if (MainDataList.TermNoList.ContainsKey(strBeforeNodeNo))
                                {
                                    MainDataList.TermNoList.Remove(strBeforeNodeNo);
                                }
                                if (MainDataList.TermNoList.ContainsKey(strNodeNo))
                                {
                                    MainDataList.TermNoList[strNodeNo] = strTableName;
                                }
                                else
                                {
                                    MainDataList.TermNoList.Add(strNodeNo, strTableName);
                                }
                                if (MainDataList.TableList.ContainsKey(strTableName))
                                {
                                    MainDataList.TableList[strTableName] = strNodeNo;
                                }
                                else
                                {
                                    MainDataList.TableList.Add(strTableName, strNodeNo);
                                }
                            }
                            // Saved for every row in this path, renamed or not, under the current
                            // number with the single "BI" menu key and the fixed SQL key list.
                            SSCommon.ReadWriteSettingFile(SqlConn, strNodeNo, dtTerminalData, dtSettingBaseData, strTermMenuKey, SetSqlKeys, false);
                        }
                        // Old numbers are dropped from TerminalBaseList only after every row is
                        // saved, so each row's lookup by its old number inside the loop still
                        // finds its entry.
                        foreach (string strKey in dicsChgNodeNo.Keys)
                        {
                            MainDataList.TerminalBaseList.Remove(strKey);
                        }
                        // ChanegeCertificateSetting is called once per renamed node, with the old
                        // number as first argument and the new number as second.
                        if (0 < dicsChgNodeNo.Count)
                        {
                            string[] skeys = dicsChgNodeNo.Keys.ToArray();
                            for (int i = 0; i < dicsChgNodeNo.Count; i++)
                            {
                                SSCommon.ChanegeCertificateSetting(skeys[i], dicsChgNodeNo[skeys[i]]);
                            }
                        }
                        // The flag was set in the row loop when a number changed. The association
                        // list is then read, and each entry whose first item is an old node number
                        // is deleted and written again with that item replaced by the new number.
                        if(SSCommon.g_ChangeNodeNoFlag)
                        {
                            Dictionary<Int32, List<string>> dicsAssociationData = new Dictionary<int, List<string>>();
                            // A failed read is only logged; the loop below then walks whatever the
                            // dictionary holds.
                            if (!SSCommon.IsReadAssociationList(ref dicsAssociationData,false))
                            {
                                SSCommon.WriteLog("Error::Parent:" + MethodBase.GetCurrentMethod().Name + "::IsReadAssociationList=[" + blnRet.ToString() + "]");
                            }
                            Int32[] iskeys = dicsAssociationData.Keys.ToArray();
                            for (int i = 0; i < iskeys.Length; i++)
                            {
                                strHostName = SSCommon.GetArrayItem(dicsAssociationData[iskeys[i]],0);
                                if (dicsChgNodeNo.ContainsKey(strHostName))
                                {
                                    SSCommon.DeleteAssociationList(strHostName);
                                    // Replaces the first item in place before the three items are
                                    // read back for WriteAssociationList; for example with 12
                                    // mapped to 25 in dicsChgNodeNo, an entry starting with 12 is
                                    // deleted and written again starting with 25.
                                    dicsAssociationData[iskeys[i]][0] = dicsChgNodeNo[strHostName];
                                    String w_ip = SSCommon.GetArrayItem(dicsAssociationData[iskeys[i]], 0);
                                    String w_hostname = SSCommon.GetArrayItem(dicsAssociationData[iskeys[i]], 1);
                                    String w_mac = SSCommon.GetArrayItem(dicsAssociationData[iskeys[i]], 2);

                                    SSCommon.WriteAssociationList(w_ip, w_hostname, w_mac);
                                }
                            }
                        }
                        // The terminal list file under CommonData is written with a new empty key
                        // list and then loaded again from the same path. RefreshConsNumber runs
                        // only after a rename, and the global flag is cleared so the next save
                        // starts unset.
                        List<String> SettingKeys = new List<String>();
                        String strSettingFileList = SSCommon.g_LoadSystemDirectry + "\\CommonData\\SettingFileList.txt";
                        SSCommon.WriteTerminalList(SettingKeys, strSettingFileList);
                        SSCommon.IsLoadTerminalFileList(SSCommon.g_LoadSystemDirectry + "\\CommonData\\SettingFileList.txt");
                        if (SSCommon.g_ChangeNodeNoFlag)
                        {
                            SSCommon.RefreshConsNumber();
                            SSCommon.g_ChangeNodeNoFlag = false;
                        }

                        // Each saved row gets ROW_STATUS "Edit" and EDIT_ROW false, then its
                        // listed cells are recoloured: editable unless already shown as
                        // uneditable, and uneditable when the key is in no setting list.
                        for (int i = 0; i < iDataRow.Count; i++)
                        {
                            int iRow = iDataRow[i];
                            gdSysConf.SetData(iRow, "ROW_STATUS", "Edit");
                            gdSysConf.SetData(iRow, "EDIT_ROW", false);
                            for (int iCol = 0; iCol < lstGritColumnList.Count; iCol++)
                            {
                                CellRange cBackRange = gdSysConf.GetCellRange(iRow, gdSysConf.Cols[lstGritColumnList[iCol]].Index);
                                if (cBackRange.StyleDisplay.BackColor != SSConst.m_ColorUnEditable)
                                {
                                    cBackRange.StyleNew.BackColor = SSConst.m_ColorEditable;
                                }
                                // With per-row data present, a key stays editable if either the
                                // per-row or the base setting list contains it; otherwise only the
                                // base list decides.
                                if (null != dtTerminalData)
                                {
                                    if (!dtTerminalData.AllSettingList.Contains(lstGritColumnList[iCol])
                                        && !dtSettingBaseData.AllSettingList.Contains(lstGritColumnList[iCol]))
                                    {
                                        cBackRange.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                                    }
                                }
                                else
                                {
                                    if (!dtSettingBaseData.AllSettingList.Contains(lstGritColumnList[iCol]))
                                    {
                                        cBackRange.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        //修正対象データを取得
                        ReadOnlyCollection<string> roSetSqlKeys = SSCommon.GetSQLListKey(SSCommon.g_NextSelectName);
                        // The key list for ReadWriteSettingFile depends on the screen named in
                        // g_NextSelectName; when GetSQLListKey returns null, null is passed on.
                        List<string> SetSqlKeys = null;
                        if (roSetSqlKeys != null)
                        {
                            SetSqlKeys = new List<string>(roSetSqlKeys);
                        }

                        // Per-row save for every other node key: each visible listed column is
                        // compared with the stored data and only changed values are written; a row
                        // is saved only when at least one column counted as a change.
                        for (int i = 0; i < iDataRow.Count; i++)
                        {
                            String strNum = SSCommon.ZeroFillFormat(i + 1, 4) + "/" + SSCommon.ZeroFillFormat(iDataRow.Count, 4);
                            // Same progress counter as the node-number path, but with the
                            // data-make message.
                            String strMSg = MessageCommon.MsgComDataMake.Replace("[ReplaceString]", strNum);
                            Invoke(new SSCommon.CountDialogDelegate(SSCommon.CountFormChg), new object[] { strMSg });

                            int iRow = iDataRow[i];

                            Boolean blnChange = false;
                            // The current number is tried first and BEFORE_EDIT_NODE second, so a
                            // row is found whether or not its number was already switched; if
                            // neither is in TerminalBaseList the save stops with an
                            // ArgumentException.
                            strBaseNodeNo = SSCommon.TryParseString(gdSysConf.GetData(iRow, "BI_NODE_NO"));
                            if (MainDataList.TerminalBaseList.ContainsKey(strBaseNodeNo))
                            {
                                dtSettingBaseData = MainDataList.TerminalBaseList[strBaseNodeNo];
                            }
                            else
                            {
                                //strBaseNodeNoが置き換わっていなかったときのリトライ
                                strBaseNodeNo = SSCommon.TryParseString(gdSysConf.GetData(iRow, "BEFORE_EDIT_NODE"));
                                if (MainDataList.TerminalBaseList.ContainsKey(strBaseNodeNo))
                                {
                                    dtSettingBaseData = MainDataList.TerminalBaseList[strBaseNodeNo];
                                }
                                else
                                {
                                    SSCommon.WriteLog("Error::Parent::" + MethodBase.GetCurrentMethod().Name + "::SSConst.KEY_DATA_NODE_NO=[" + strBaseNodeNo + "] Nothing  Program Error");
                                    throw new ArgumentException("Program Error", "original");
                                }
                            }
                            dtTerminalData = new TerminalDataList();
                            SSCommon.SettingDataInit(ref dtTerminalData);
                            // Reads the stored per-node values for the screen named in
                            // g_NextSelectName; keys not written below keep what the database
                            // holds when the row is saved.
                            SSCommon.IsDBDataMinimumRead(SqlConn, strBaseNodeNo, ref dtTerminalData, SSCommon.g_NextSelectName, false, null);
                            // The indexer throws if the base data lacks either address key; these
                            // two values stand until an address column of this row is applied.
                            ip4Addr = dtSettingBaseData.TerminalData["NE_IPV4_SRC_ADDR"];
                            ip6Addr = dtSettingBaseData.TerminalData["NE_IPV6_SRC_ADDR"];

                            // Host name from the base data; several cases below reuse this
                            // variable for the host names of other terminals.
                            strHostName = SSCommon.TBDataListRead(dtSettingBaseData, "NE_HOST_NAME");
                            strNodeNo = SSCommon.TryParseString(gdSysConf.GetData(iRow, "BI_NODE_NO"));
                            for (int iCol = 0; iCol < lstGritColumnList.Count; iCol++)
                            {
                                strKeyName = lstGritColumnList[iCol];
                                // Hidden columns are never saved, even when listed for the node.
                                if (gdSysConf.Cols[strKeyName].Visible)
                                {
                                    CellRange cBackRange = gdSysConf.GetCellRange(iRow, gdSysConf.Cols[strKeyName].Index);
                                    // Contact-input destination columns shown in the uneditable
                                    // colour are skipped; the continue moves to the next column.
                                    // The GNO columns of the same inputs have their own rule
                                    // further down.
                                    if (cBackRange.StyleDisplay.BackColor == SSConst.m_ColorUnEditable)
                                    {
                                        switch (strKeyName)
                                        {
                                            case "PA_CONTACT_INPUT1_DST_TARGET":
                                            case "PA_CONTACT_INPUT1_DST_PRIORITY":
                                            case "PA_CONTACT_INPUT1_DST_SOUND_NO":
                                            case "PA_CONTACT_INPUT1_DST_RINGING_COUNT":

                                            case "PA_CONTACT_INPUT2_DST_TARGET":
                                            case "PA_CONTACT_INPUT2_DST_PRIORITY":
                                            case "PA_CONTACT_INPUT2_DST_SOUND_NO":
                                            case "PA_CONTACT_INPUT2_DST_RINGING_COUNT":

                                            case "PA_CONTACT_INPUT3_DST_TARGET":
                                            case "PA_CONTACT_INPUT3_DST_PRIORITY":
                                            case "PA_CONTACT_INPUT3_DST_SOUND_NO":
                                            case "PA_CONTACT_INPUT3_DST_RINGING_COUNT":

                                            case "PA_CONTACT_INPUT4_DST_TARGET":
                                            case "PA_CONTACT_INPUT4_DST_PRIORITY":
                                            case "PA_CONTACT_INPUT4_DST_SOUND_NO":
                                            case "PA_CONTACT_INPUT4_DST_RINGING_COUNT":
                                            continue;
                                        }
                                    }
                                    strValue = String.Empty;
                                    // Checkbox columns become "1" when checked and "2" otherwise;
                                    // every other column takes the cell value as a string. A
                                    // checkbox cell therefore never yields an empty value.
                                    if (gdSysConf.Cols[strKeyName].DataType != null && gdSysConf.Cols[strKeyName].DataType.Equals(typeof(Boolean)))
                                    {
                                        if (gdSysConf.GetCellCheck(iRow, gdSysConf.Cols[strKeyName].Index).Equals(CheckEnum.Checked))
                                        {
                                            strValue = "1";
                                        }
                                        else
                                        {
                                            strValue = "2";
                                        }
                                    }
                                    if (String.IsNullOrEmpty(strValue))
                                    {
                                        strValue = SSCommon.TryParseString(gdSysConf.GetData(iRow, strKeyName));
                                    }
                                    // Combo-box cells store a converted value: GetComboValue maps
                                    // the shown text using the node's user sounds, release type
                                    // and device type, and returns companion text through list. On
                                    // success the value goes to the key and list to the key of the
                                    // column just right of the combo; the row counts as changed
                                    // even if the value is unchanged, and the column is done.
                                    CellRange cRangeCmb = gdSysConf.GetCellRange(iRow, gdSysConf.Cols[strKeyName].Index);
                                    if (cRangeCmb.StyleNew.Editor != null && cRangeCmb.StyleNew.Editor.GetType().Equals(typeof(ComboBox)))
                                    {
                                        list = String.Empty;
                                        if (null != dtTerminalData)
                                        {
                                            if (dtTerminalData.TerminalData.ContainsKey(strKeyName))
                                            {
                                                strToneName = SSCommon.ChkReleaseType(dtSettingBaseData);

                                                // The device type stored in the base data picks the
                                                // item flag and key name that GetComboValue needs; a
                                                // device type missing from DeviceTypes makes the
                                                // lookup fail.
                                                String deviceIndex = SSCommon.TBDataListRead(dtSettingBaseData, "BI_DEVICE_TYPE");
                                                String IxType = MainDataList.DeviceTypes[deviceIndex].ItemFlag;
                                                String typeKey = MainDataList.DeviceTypes[deviceIndex].KeyName;
                                                strValue = SSCommon.GetComboValue(dtTerminalData.UserSounds, strKeyName, strValue, strToneName, IxType, typeKey, ref list, ref blnSuccess);

                                                if (blnSuccess)
                                                {
                                                    SSCommon.TDataListWrite(ref dtTerminalData, strKeyName, strValue);
                                                    SSCommon.TDataListWrite(ref dtTerminalData, gdSysConf.Cols[gdSysConf.Cols[strKeyName].Index + 1].Name, list);
                                                    blnChange = true;
                                                    continue;
                                                }
                                            }
                                        }
                                    }
                                    // Change test: a key held by the base data is compared there,
                                    // otherwise the per-row data is compared. An equal value skips
                                    // the column; a key held by neither always counts as a change.
                                    if (dtSettingBaseData.TerminalData.ContainsKey(strKeyName))
                                    {
                                        if (dtSettingBaseData.TerminalData[strKeyName] == strValue)
                                        {
                                            continue;
                                        }
                                    }
                                    else
                                    {
                                        if (null != dtTerminalData && dtTerminalData.TerminalData.ContainsKey(strKeyName) && dtTerminalData.TerminalData[strKeyName] == strValue)
                                        {
                                            continue;
                                        }
                                    }
                                    // From here the column counts as a change, so the row is saved
                                    // even when the case below writes nothing.
                                    blnChange = true;
                                    switch (strKeyName)
                                    {
                                        // Before the admin ID is replaced, the old ID is copied to
                                        // BI_COMMUNICATION_MEMO_A, but only when that memo is
                                        // empty and the value really differs, so an existing memo
                                        // is never overwritten. The password case uses
                                        // BI_COMMUNICATION_MEMO_B the same way.
                                        case "BI_ADMIN_ID":
                                            if ((String.IsNullOrEmpty(dtSettingBaseData.TerminalData["BI_COMMUNICATION_MEMO_A"]))
                                                && (strValue != dtSettingBaseData.TerminalData["BI_ADMIN_ID"]))
                                            {
                                                dtSettingBaseData.TerminalData["BI_COMMUNICATION_MEMO_A"] = dtSettingBaseData.TerminalData["BI_ADMIN_ID"];
                                            }
                                            // Written after the memo copy, so the memo receives
                                            // the previous ID, not the new one.
                                            SSCommon.TBDataListWrite(ref dtSettingBaseData, "BI_ADMIN_ID", strValue);
                                            break;
                                        case "BI_ADMIN_PASS":
                                            if ((String.IsNullOrEmpty(dtSettingBaseData.TerminalData["BI_COMMUNICATION_MEMO_B"]))
                                                && (strValue != dtSettingBaseData.TerminalData["BI_ADMIN_PASS"]))
                                            {
                                                dtSettingBaseData.TerminalData["BI_COMMUNICATION_MEMO_B"] = dtSettingBaseData.TerminalData["BI_ADMIN_PASS"];
                                            }
                                            SSCommon.TBDataListWrite(ref dtSettingBaseData, "BI_ADMIN_PASS", strValue);
                                            break;
                                        case "BI_SYSTEM_EXTEND_MODE":
                                            SSCommon.TBDataListWrite(ref dtSettingBaseData, "BI_SYSTEM_EXTEND_MODE", strValue);
                                            break;
                                        case "NE_IPV4_SRC_ADDR_1":
                                        case "NE_IPV4_SRC_ADDR_2":
                                        case "NE_IPV4_SRC_ADDR_3":
                                        case "NE_IPV4_SRC_ADDR_4":
                                            ip4Addr = SSCommon.TryParseString(gdSysConf.GetData(iRow, "NE_IPV4_SRC_ADDR_1")) + ".";
                                            ip4Addr = ip4Addr + SSCommon.TryParseString(gdSysConf.GetData(iRow, "NE_IPV4_SRC_ADDR_2")) + ".";
                                            ip4Addr = ip4Addr + SSCommon.TryParseString(gdSysConf.GetData(iRow, "NE_IPV4_SRC_ADDR_3")) + ".";
                                            ip4Addr = ip4Addr + SSCommon.TryParseString(gdSysConf.GetData(iRow, "NE_IPV4_SRC_ADDR_4"));
                                            if (ip4Addr.Replace(".", "").Equals(""))
                                            {
                                                ip4Addr = String.Empty;
                                            }
                                            // The octets and the joined address go to the per-row
                                            // data; only the joined address goes to the base data.
                                            SSCommon.TDataListWrite(ref dtTerminalData, "NE_IPV4_SRC_ADDR_1", SSCommon.TryParseString(gdSysConf.GetData(iRow, "NE_IPV4_SRC_ADDR_1")));
                                            SSCommon.TDataListWrite(ref dtTerminalData, "NE_IPV4_SRC_ADDR_2", SSCommon.TryParseString(gdSysConf.GetData(iRow, "NE_IPV4_SRC_ADDR_2")));
                                            SSCommon.TDataListWrite(ref dtTerminalData, "NE_IPV4_SRC_ADDR_3", SSCommon.TryParseString(gdSysConf.GetData(iRow, "NE_IPV4_SRC_ADDR_3")));
                                            SSCommon.TDataListWrite(ref dtTerminalData, "NE_IPV4_SRC_ADDR_4", SSCommon.TryParseString(gdSysConf.GetData(iRow, "NE_IPV4_SRC_ADDR_4")));
                                            SSCommon.TDataListWrite(ref dtTerminalData, "NE_IPV4_SRC_ADDR", ip4Addr);
                                            SSCommon.TBDataListWrite(ref dtSettingBaseData, "NE_IPV4_SRC_ADDR", ip4Addr);

                                            // When NE_IP_VERSION is "1", the MAC entry in the
                                            // settings file is cleared and the association entry
                                            // of the node is deleted; blnChgIPAddr tells the
                                            // caller that an address changed.
                                            if ((SSCommon.TryParseString(gdSysConf.GetData(iRow, "NE_IP_VERSION"))).Equals("1"))
                                            {
                                                SSCommon.WriteSettingFileMac(SqlConn, strNodeNo, String.Empty);
                                                SSCommon.DeleteAssociationList(strNodeNo);

                                            }
                                            blnChgIPAddr = true;
                                            break;
                                        // IPv6 is a single cell; the same clearing happens when
                                        // NE_IP_VERSION is "2".
                                        case "NE_IPV6_SRC_ADDR":
                                            ip6Addr = SSCommon.TryParseString(gdSysConf.GetData(iRow, "NE_IPV6_SRC_ADDR"));
                                            SSCommon.TDataListWrite(ref dtTerminalData, "NE_IPV6_SRC_ADDR", ip6Addr);
                                            SSCommon.TBDataListWrite(ref dtSettingBaseData, "NE_IPV6_SRC_ADDR", ip6Addr);
                                            if ((SSCommon.TryParseString(gdSysConf.GetData(iRow, "NE_IP_VERSION"))).Equals("2"))
                                            {
                                                SSCommon.WriteSettingFileMac(SqlConn, strNodeNo, String.Empty);
                                                SSCommon.DeleteAssociationList(strNodeNo);
                                            }
                                            blnChgIPAddr = true;
                                            break;
                                        // A change of IP version or address set method always
                                        // clears the MAC entry and the association entry, then
                                        // stores the value in both data sets.
                                        case "NE_IP_VERSION":
                                        case "NE_ADDRESS_SET_METHOD":
                                            SSCommon.WriteSettingFileMac(SqlConn, strNodeNo, String.Empty);
                                            SSCommon.DeleteAssociationList(strNodeNo);
                                            SSCommon.TBDataListWrite(ref dtSettingBaseData, strKeyName, SSCommon.TryParseString(gdSysConf.GetData(iRow, strKeyName)));
                                            SSCommon.TDataListWrite(ref dtTerminalData, strKeyName, SSCommon.TryParseString(gdSysConf.GetData(iRow, strKeyName)));
                                            blnChgIPAddr = true;
                                            break;
                                        // A new host name is stored in both data sets and reported
                                        // through blnChgIPAddr, without clearing the MAC entry.
                                        case "NE_HOST_NAME":
                                            strHostName = SSCommon.TryParseString(gdSysConf.GetData(iRow, "NE_HOST_NAME"));
                                            SSCommon.TDataListWrite(ref dtTerminalData, "NE_HOST_NAME", strHostName);
                                            SSCommon.TBDataListWrite(ref dtSettingBaseData, "NE_HOST_NAME", strHostName);
                                            blnChgIPAddr = true;
                                            break;
                                        // Subnet mask octets go only to the per-row data. The MAC
                                        // and association entries are cleared only when the system
                                        // transmission is "IPv4", NE_IP_VERSION is "1" and
                                        // NE_ADDRESS_SET_METHOD is "2".
                                        case "NE_SUBNET_MASK_1":
                                        case "NE_SUBNET_MASK_2":
                                        case "NE_SUBNET_MASK_3":
                                        case "NE_SUBNET_MASK_4":
                                            if (("IPv4").Equals(MainDataList.SystemData.Transmission)
                                              && ("1").Equals(SSCommon.TryParseString(gdSysConf.GetData(iRow, "NE_IP_VERSION")))
                                              && ("2").Equals(SSCommon.TryParseString(gdSysConf.GetData(iRow, "NE_ADDRESS_SET_METHOD"))))
                                            {
                                                SSCommon.WriteSettingFileMac(SqlConn, strNodeNo, String.Empty);
                                                SSCommon.DeleteAssociationList(strNodeNo);
                                            }
                                            SSCommon.TDataListWrite(ref dtTerminalData, strKeyName, SSCommon.TryParseString(gdSysConf.GetData(iRow, strKeyName)));
                                            break;
                                        // The column just left of each GNO column decides: a value
                                        // of "1" stores an empty group number, an uneditable GNO
                                        // cell is left unwritten, otherwise the cell value is
                                        // stored. Both continue statements move on to the next
                                        // column of the loop.
                                        case "PA_CONTACT_INPUT1_DST_GNO":
                                        case "PA_CONTACT_INPUT2_DST_GNO":
                                        case "PA_CONTACT_INPUT3_DST_GNO":
                                        case "PA_CONTACT_INPUT4_DST_GNO":
                                            if (SSCommon.TryParseString(gdSysConf.GetData(iRow, gdSysConf.Cols[strKeyName].Index - 1)).Equals("1"))
                                            {
                                                SSCommon.TDataListWrite(ref dtTerminalData, strKeyName, String.Empty);
                                                continue;
                                            }
                                            else
                                            {
                                                if (cBackRange.StyleDisplay.BackColor == SSConst.m_ColorUnEditable)
                                                {
                                                    continue;
                                                }
                                            }
                                            SSCommon.TDataListWrite(ref dtTerminalData, strKeyName, SSCommon.TryParseString(gdSysConf.GetData(iRow, strKeyName)));
                                            break;
                                        // The cell names another terminal by node number. Target
                                        // keys come from the column key, so
                                        // "FU_TOILET_NOTICE_1_NAME" gives
                                        // "FU_TOILET_NOTICE_1_SET_IPV4" and "..._SET_IPV6". If
                                        // that terminal exists and its device type has the key
                                        // name tested below, both targets get its host name, or
                                        // its IPv4 and IPv6 addresses when the host name is empty;
                                        // otherwise both are cleared.
                                        case "FU_TOILET_NOTICE_1_NAME":
                                        case "FU_TOILET_NOTICE_2_NAME":
                                        case "FU_TOILET_NOTICE_3_NAME":
                                            strValue = SSCommon.TryParseString(gdSysConf.GetData(iRow, strKeyName));
                                            strIPv4 = strKeyName.Replace("NAME", "SET_IPV4");
                                            strIPv6 = strKeyName.Replace("NAME", "SET_IPV6");
                                            SSCommon.TDataListWrite(ref dtTerminalData, strKeyName, strValue);
                                            // An empty cell or a number not in TerminalBaseList
                                            // clears both target keys.
                                            if (!String.IsNullOrEmpty(strValue) && MainDataList.TerminalBaseList.ContainsKey(strValue))
                                            {
                                                TerminalBaseDataList dtTermData = MainDataList.TerminalBaseList[strValue];
                                                if (MainDataList.DeviceTypes[dtTermData.TerminalData["BI_DEVICE_TYPE"]].KeyName.Equals("IX-SPMIC"))
                                                {
                                                    strHostName = SSCommon.TBDataListRead(dtTermData, "NE_HOST_NAME");
                                                    if (!String.IsNullOrEmpty(strHostName))
                                                    {
                                                        SSCommon.TDataListWrite(ref dtTerminalData, strIPv4, strHostName);
                                                        SSCommon.TDataListWrite(ref dtTerminalData, strIPv6, strHostName);
                                                    }
                                                    else
                                                    {
                                                        SSCommon.TDataListWrite(ref dtTerminalData, strIPv4, dtTermData.TerminalData["NE_IPV4_SRC_ADDR"]);
                                                        SSCommon.TDataListWrite(ref dtTerminalData, strIPv6, dtTermData.TerminalData["NE_IPV6_SRC_ADDR"]);
                                                    }
                                                }
                                                else
                                                {
                                                    SSCommon.TDataListWrite(ref dtTerminalData, strIPv4, String.Empty);
                                                    SSCommon.TDataListWrite(ref dtTerminalData, strIPv6, String.Empty);
                                                }
                                            }
                                            else
                                            {
                                                SSCommon.TDataListWrite(ref dtTerminalData, strIPv4, String.Empty);
                                                SSCommon.TDataListWrite(ref dtTerminalData, strIPv6, String.Empty);
                                            }
                                            break;
                                        // Same lookup as the notice names, with targets made by
                                        // replacing NAME with IPV4 and IPV6, so
                                        // "FU_TOILET_CONTACT_INPUT1_SET_NAME_01" gives
                                        // "FU_TOILET_CONTACT_INPUT1_SET_IPV4_01".
                                        case "FU_TOILET_CONTACT_INPUT1_SET_NAME_01":
                                        case "FU_TOILET_CONTACT_INPUT1_SET_NAME_02":
                                        case "FU_TOILET_CONTACT_INPUT1_SET_NAME_03":
                                        case "FU_TOILET_CONTACT_INPUT1_SET_NAME_04":
                                        case "FU_TOILET_CONTACT_INPUT1_SET_NAME_05":
                                        case "FU_TOILET_CONTACT_INPUT1_SET_NAME_06":
                                        case "FU_TOILET_CONTACT_INPUT1_SET_NAME_07":
                                        case "FU_TOILET_CONTACT_INPUT1_SET_NAME_08":
                                        case "FU_TOILET_CONTACT_INPUT1_SET_NAME_09":
                                        case "FU_TOILET_CONTACT_INPUT1_SET_NAME_10":
                                        case "FU_TOILET_CONTACT_INPUT2_SET_NAME_01":
                                        case "FU_TOILET_CONTACT_INPUT2_SET_NAME_02":
                                        case "FU_TOILET_CONTACT_INPUT2_SET_NAME_03":
                                        case "FU_TOILET_CONTACT_INPUT2_SET_NAME_04":
                                        case "FU_TOILET_CONTACT_INPUT2_SET_NAME_05":
                                        case "FU_TOILET_CONTACT_INPUT2_SET_NAME_06":
                                        case "FU_TOILET_CONTACT_INPUT2_SET_NAME_07":
                                        case "FU_TOILET_CONTACT_INPUT2_SET_NAME_08":
                                        case "FU_TOILET_CONTACT_INPUT2_SET_NAME_09":
                                        case "FU_TOILET_CONTACT_INPUT2_SET_NAME_10":
                                        case "FU_TOILET_CONTACT_INPUT3_SET_NAME_01":
                                        case "FU_TOILET_CONTACT_INPUT3_SET_NAME_02":
                                        case "FU_TOILET_CONTACT_INPUT3_SET_NAME_03":
                                        case "FU_TOILET_CONTACT_INPUT3_SET_NAME_04":
                                        case "FU_TOILET_CONTACT_INPUT3_SET_NAME_05":
                                        case "FU_TOILET_CONTACT_INPUT3_SET_NAME_06":
                                        case "FU_TOILET_CONTACT_INPUT3_SET_NAME_07":
                                        case "FU_TOILET_CONTACT_INPUT3_SET_NAME_08":
                                        case "FU_TOILET_CONTACT_INPUT3_SET_NAME_09":
                                        case "FU_TOILET_CONTACT_INPUT3_SET_NAME_10":
                                        case "FU_TOILET_CONTACT_INPUT4_SET_NAME_01":
                                        case "FU_TOILET_CONTACT_INPUT4_SET_NAME_02":
                                        case "FU_TOILET_CONTACT_INPUT4_SET_NAME_03":
                                        case "FU_TOILET_CONTACT_INPUT4_SET_NAME_04":
                                        case "FU_TOILET_CONTACT_INPUT4_SET_NAME_05":
                                        case "FU_TOILET_CONTACT_INPUT4_SET_NAME_06":
                                        case "FU_TOILET_CONTACT_INPUT4_SET_NAME_07":
                                        case "FU_TOILET_CONTACT_INPUT4_SET_NAME_08":
                                        case "FU_TOILET_CONTACT_INPUT4_SET_NAME_09":
                                        case "FU_TOILET_CONTACT_INPUT4_SET_NAME_10":
                                            strValue = SSCommon.TryParseString(gdSysConf.GetData(iRow, strKeyName));
                                            strIPv4 = strKeyName.Replace("NAME", "IPV4");
                                            strIPv6 = strKeyName.Replace("NAME", "IPV6");
                                            SSCommon.TDataListWrite(ref dtTerminalData, strKeyName, strValue);
                                            // Writes the row, key, value and both derived target
                                            // keys to the log before the lookup.
                                            SSCommon.WriteLog("Error::Parent::" + MethodBase.GetCurrentMethod().Name + "::iRow:strKeyName:strValue:strIPv4:.strIPv6=[" + iRow + ":" + strKeyName + ":" + strValue + ":" + strIPv4 + ":" + strIPv6 + "]");
                                            if (!String.IsNullOrEmpty(strValue) && MainDataList.TerminalBaseList.ContainsKey(strValue))
                                            {
                                                TerminalBaseDataList dtTermData = MainDataList.TerminalBaseList[strValue];
                                                if (MainDataList.DeviceTypes[dtTermData.TerminalData["BI_DEVICE_TYPE"]].KeyName.Equals("IX-SPMIC"))
                                                {
                                                    strHostName = SSCommon.TBDataListRead(dtTermData, "NE_HOST_NAME");
                                                    if (!String.IsNullOrEmpty(strHostName))
                                                    {
                                                        SSCommon.TDataListWrite(ref dtTerminalData, strIPv4, strHostName);
                                                        SSCommon.TDataListWrite(ref dtTerminalData, strIPv6, strHostName);
                                                    }
                                                    else
                                                    {
                                                        SSCommon.TDataListWrite(ref dtTerminalData, strIPv4, dtTermData.TerminalData["NE_IPV4_SRC_ADDR"]);
                                                        SSCommon.TDataListWrite(ref dtTerminalData, strIPv6, dtTermData.TerminalData["NE_IPV6_SRC_ADDR"]);
                                                    }
                                                }
                                                else
                                                {
                                                    SSCommon.TDataListWrite(ref dtTerminalData, strIPv4, String.Empty);
                                                    SSCommon.TDataListWrite(ref dtTerminalData, strIPv6, String.Empty);
                                                }
                                            }
                                            else
                                            {
                                                SSCommon.TDataListWrite(ref dtTerminalData, strIPv4, String.Empty);
                                                SSCommon.TDataListWrite(ref dtTerminalData, strIPv6, String.Empty);
                                            }
                                            break;
                                        // These notification columns are copied as they are into
                                        // the per-row data only; the base data is not touched.
                                        case "FU_NORMAL_CALL_1":
                                        case "FU_NORMAL_CALL_2":
                                        case "FU_NORMAL_CALL_3":
                                        case "FU_NORMAL_CALL_4":
                                        case "FU_NORMAL_CALL_5":
                                        case "FU_NORMAL_CALL_6":
                                        case "FU_NORMAL_CALL_7":
                                        case "FU_NORMAL_CALL_8":
                                        case "FU_NORMAL_CALL_9":
                                        case "FU_NORMAL_CALL_10":
                                        case "FU_NORMAL_CALL_RECEIVE_1":
                                        case "FU_NORMAL_CALL_RECEIVE_2":
                                        case "FU_NORMAL_CALL_RECEIVE_3":
                                        case "FU_NORMAL_CALL_RECEIVE_4":
                                        case "FU_NORMAL_CALL_RECEIVE_5":
                                        case "FU_NORMAL_CALL_RECEIVE_6":
                                        case "FU_NORMAL_CALL_RECEIVE_7":
                                        case "FU_NORMAL_CALL_RECEIVE_8":
                                        case "FU_NORMAL_CALL_RECEIVE_9":
                                        case "FU_NORMAL_CALL_RECEIVE_10":
                                        case "FU_PRIOR_CALL_1":
                                        case "FU_PRIOR_CALL_2":
                                        case "FU_PRIOR_CALL_3":
                                        case "FU_PRIOR_CALL_4":
                                        case "FU_PRIOR_CALL_5":
                                        case "FU_PRIOR_CALL_6":
                                        case "FU_PRIOR_CALL_7":
                                        case "FU_PRIOR_CALL_8":
                                        case "FU_PRIOR_CALL_9":
                                        case "FU_PRIOR_CALL_10":
                                        case "FU_PRIOR_CALL_RECEIVE_1":
                                        case "FU_PRIOR_CALL_RECEIVE_2":
                                        case "FU_PRIOR_CALL_RECEIVE_3":
                                        case "FU_PRIOR_CALL_RECEIVE_4":
                                        case "FU_PRIOR_CALL_RECEIVE_5":
                                        case "FU_PRIOR_CALL_RECEIVE_6":
                                        case "FU_PRIOR_CALL_RECEIVE_7":
                                        case "FU_PRIOR_CALL_RECEIVE_8":
                                        case "FU_PRIOR_CALL_RECEIVE_9":
                                        case "FU_PRIOR_CALL_RECEIVE_10":
                                        case "FU_URGENT_CALL_1":
                                        case "FU_URGENT_CALL_2":
                                        case "FU_URGENT_CALL_3":
                                        case "FU_URGENT_CALL_4":
                                        case "FU_URGENT_CALL_5":
                                        case "FU_URGENT_CALL_6":
                                        case "FU_URGENT_CALL_7":
                                        case "FU_URGENT_CALL_8":
                                        case "FU_URGENT_CALL_9":
                                        case "FU_URGENT_CALL_10":
                                        case "FU_URGENT_CALL_RECEIVE_1":
                                        case "FU_URGENT_CALL_RECEIVE_2":
                                        case "FU_URGENT_CALL_RECEIVE_3":
                                        case "FU_URGENT_CALL_RECEIVE_4":
                                        case "FU_URGENT_CALL_RECEIVE_5":
                                        case "FU_URGENT_CALL_RECEIVE_6":
                                        case "FU_URGENT_CALL_RECEIVE_7":
                                        case "FU_URGENT_CALL_RECEIVE_8":
                                        case "FU_URGENT_CALL_RECEIVE_9":
                                        case "FU_URGENT_CALL_RECEIVE_10":
                                        case "FU_UNLOCK_STATE_NOTIFY_1":
                                        case "FU_UNLOCK_STATE_NOTIFY_2":
                                        case "FU_UNLOCK_STATE_NOTIFY_3":
                                        case "FU_UNLOCK_STATE_NOTIFY_4":
                                        case "FU_UNLOCK_STATE_NOTIFY_5":
                                        case "FU_UNLOCK_STATE_NOTIFY_6":
                                        case "FU_UNLOCK_STATE_NOTIFY_7":
                                        case "FU_UNLOCK_STATE_NOTIFY_8":
                                        case "FU_UNLOCK_STATE_NOTIFY_9":
                                        case "FU_UNLOCK_STATE_NOTIFY_10":
                                        case "FU_RESTORED_NOTIFY_1":
                                        case "FU_RESTORED_NOTIFY_2":
                                        case "FU_RESTORED_NOTIFY_3":
                                        case "FU_RESTORED_NOTIFY_4":
                                        case "FU_RESTORED_NOTIFY_5":
                                        case "FU_RESTORED_NOTIFY_6":
                                        case "FU_RESTORED_NOTIFY_7":
                                        case "FU_RESTORED_NOTIFY_8":
                                        case "FU_RESTORED_NOTIFY_9":
                                        case "FU_RESTORED_NOTIFY_10":
                                        case "FU_CALL_FAIL_1":
                                        case "FU_CALL_FAIL_2":
                                        case "FU_CALL_FAIL_3":
                                        case "FU_CALL_FAIL_4":
                                        case "FU_CALL_FAIL_5":
                                        case "FU_CALL_FAIL_6":
                                        case "FU_CALL_FAIL_7":
                                        case "FU_CALL_FAIL_8":
                                        case "FU_CALL_FAIL_9":
                                        case "FU_CALL_FAIL_10":
                                        case "FU_DATALINK_ERROR_1":
                                        case "FU_DATALINK_ERROR_2":
                                        case "FU_DATALINK_ERROR_3":
                                        case "FU_DATALINK_ERROR_4":
                                        case "FU_DATALINK_ERROR_5":
                                        case "FU_DATALINK_ERROR_6":
                                        case "FU_DATALINK_ERROR_7":
                                        case "FU_DATALINK_ERROR_8":
                                        case "FU_DATALINK_ERROR_9":
                                        case "FU_DATALINK_ERROR_10":
                                        case "FU_DEVICE_RESTART_1":
                                        case "FU_DEVICE_RESTART_2":
                                        case "FU_DEVICE_RESTART_3":
                                        case "FU_DEVICE_RESTART_4":
                                        case "FU_DEVICE_RESTART_5":
                                        case "FU_DEVICE_RESTART_6":
                                        case "FU_DEVICE_RESTART_7":
                                        case "FU_DEVICE_RESTART_8":
                                        case "FU_DEVICE_RESTART_9":
                                        case "FU_DEVICE_RESTART_10":
                                        case "FU_SD_ERROR_1":
                                        case "FU_SD_ERROR_2":
                                        case "FU_SD_ERROR_3":
                                        case "FU_SD_ERROR_4":
                                        case "FU_SD_ERROR_5":
                                        case "FU_SD_ERROR_6":
                                        case "FU_SD_ERROR_7":
                                        case "FU_SD_ERROR_8":
                                        case "FU_SD_ERROR_9":
                                        case "FU_SD_ERROR_10":
                                        case "FU_REC_FULL_1":
                                        case "FU_REC_FULL_2":
                                        case "FU_REC_FULL_3":
                                        case "FU_REC_FULL_4":
                                        case "FU_REC_FULL_5":
                                        case "FU_REC_FULL_6":
                                        case "FU_REC_FULL_7":
                                        case "FU_REC_FULL_8":
                                        case "FU_REC_FULL_9":
                                        case "FU_REC_FULL_10":
                                        case "FU_LINE_SUPERVISION_NORMAL_1":
                                        case "FU_LINE_SUPERVISION_NORMAL_2":
                                        case "FU_LINE_SUPERVISION_NORMAL_3":
                                        case "FU_LINE_SUPERVISION_NORMAL_4":
                                        case "FU_LINE_SUPERVISION_NORMAL_5":
                                        case "FU_LINE_SUPERVISION_NORMAL_6":
                                        case "FU_LINE_SUPERVISION_NORMAL_7":
                                        case "FU_LINE_SUPERVISION_NORMAL_8":
                                        case "FU_LINE_SUPERVISION_NORMAL_9":
                                        case "FU_LINE_SUPERVISION_NORMAL_10":
                                        case "FU_LINE_SUPERVISION_ABNORMAL_1":
                                        case "FU_LINE_SUPERVISION_ABNORMAL_2":
                                        case "FU_LINE_SUPERVISION_ABNORMAL_3":
                                        case "FU_LINE_SUPERVISION_ABNORMAL_4":
                                        case "FU_LINE_SUPERVISION_ABNORMAL_5":
                                        case "FU_LINE_SUPERVISION_ABNORMAL_6":
                                        case "FU_LINE_SUPERVISION_ABNORMAL_7":
                                        case "FU_LINE_SUPERVISION_ABNORMAL_8":
                                        case "FU_LINE_SUPERVISION_ABNORMAL_9":
                                        case "FU_LINE_SUPERVISION_ABNORMAL_10":
                                        case "FU_TROUBLE_SUPERVISION_NORMAL_1":
                                        case "FU_TROUBLE_SUPERVISION_NORMAL_2":
                                        case "FU_TROUBLE_SUPERVISION_NORMAL_3":
                                        case "FU_TROUBLE_SUPERVISION_NORMAL_4":
                                        case "FU_TROUBLE_SUPERVISION_NORMAL_5":
                                        case "FU_TROUBLE_SUPERVISION_NORMAL_6":
                                        case "FU_TROUBLE_SUPERVISION_NORMAL_7":
                                        case "FU_TROUBLE_SUPERVISION_NORMAL_8":
                                        case "FU_TROUBLE_SUPERVISION_NORMAL_9":
                                        case "FU_TROUBLE_SUPERVISION_NORMAL_10":
                                        case "FU_TROUBLE_SUPERVISION_ABNORMAL_1":
                                        case "FU_TROUBLE_SUPERVISION_ABNORMAL_2":
                                        case "FU_TROUBLE_SUPERVISION_ABNORMAL_3":
                                        case "FU_TROUBLE_SUPERVISION_ABNORMAL_4":
                                        case "FU_TROUBLE_SUPERVISION_ABNORMAL_5":
                                        case "FU_TROUBLE_SUPERVISION_ABNORMAL_6":
                                        case "FU_TROUBLE_SUPERVISION_ABNORMAL_7":
                                        case "FU_TROUBLE_SUPERVISION_ABNORMAL_8":
                                        case "FU_TROUBLE_SUPERVISION_ABNORMAL_9":
                                        case "FU_TROUBLE_SUPERVISION_ABNORMAL_10":
                                            SSCommon.TDataListWrite(ref dtTerminalData, strKeyName, strValue);
                                            break;
                                        // Image columns carry a delete flag: with an image value
                                        // the flag is "1" when its DELFLG checkbox is checked and
                                        // "2" otherwise, and with no image the flag is stored
                                        // empty. The image and its flag are written together.
                                        case "FU_RECEIPT_IMAGE1":
                                            strDelFlag = String.Empty;
                                            if (!String.IsNullOrEmpty(strValue))
                                            {
                                                if (CheckEnum.Checked == gdSysConf.GetCellCheck(iRow, gdSysConf.Cols["FU_RECEIPT_IMAGE1_DELFLG"].Index))
                                                {
                                                    strDelFlag = "1";
                                                }
                                                else
                                                {
                                                    strDelFlag = "2";
                                                }
                                            }
                                            SSCommon.TDataListWrite(ref dtTerminalData, strKeyName, strValue);
                                            SSCommon.TDataListWrite(ref dtTerminalData, "FU_RECEIPT_IMAGE1_DELFLG", strDelFlag);
                                            break;
                                        // The flag column alone: an empty image cell stores "2",
                                        // otherwise the checkbox value already turned into "1" or
                                        // "2". When both the image and its flag changed, whichever
                                        // column comes later in the list writes the flag last.
                                        case "FU_RECEIPT_IMAGE1_DELFLG":
                                            strDelFlag = SSCommon.TryParseString(gdSysConf.GetData(iRow, "FU_RECEIPT_IMAGE1"));
                                            if (String.IsNullOrEmpty(strDelFlag))
                                            {
                                                SSCommon.TDataListWrite(ref dtTerminalData, strKeyName, "2");
                                            }
                                            else
                                            {
                                                SSCommon.TDataListWrite(ref dtTerminalData, strKeyName, strValue);
                                            }
                                            break;
                                        // Second image, same rule as the first, using
                                        // FU_RECEIPT_IMAGE2_DELFLG.
                                        case "FU_RECEIPT_IMAGE2":
                                            strDelFlag = String.Empty;
                                            if (!String.IsNullOrEmpty(strValue))
                                            {
                                                if (CheckEnum.Checked == gdSysConf.GetCellCheck(iRow, gdSysConf.Cols["FU_RECEIPT_IMAGE2_DELFLG"].Index))
                                                {
                                                    strDelFlag = "1";
                                                }
                                                else
                                                {
                                                    strDelFlag = "2";
                                                }
                                            }
                                            SSCommon.TDataListWrite(ref dtTerminalData, strKeyName, strValue);
                                            SSCommon.TDataListWrite(ref dtTerminalData, "FU_RECEIPT_IMAGE2_DELFLG", strDelFlag);
                                            break;
                                        // Same flag rule as for the first image, keyed on the
                                        // FU_RECEIPT_IMAGE2 cell.
                                        case "FU_RECEIPT_IMAGE2_DELFLG":
                                            strDelFlag = SSCommon.TryParseString(gdSysConf.GetData(iRow, "FU_RECEIPT_IMAGE2"));
                                            if (String.IsNullOrEmpty(strDelFlag))
                                            {
                                                SSCommon.TDataListWrite(ref dtTerminalData, strKeyName, "2");
                                            }
                                            else
                                            {
                                                SSCommon.TDataListWrite(ref dtTerminalData, strKeyName, strValue);
                                            }
                                            break;
                                        // Space image, same rule, using
                                        // FU_RECEIPT_IMAGE_SPACE_DELFLG.
                                        case "FU_RECEIPT_IMAGE_SPACE":
                                            strDelFlag = String.Empty;
                                            if (!String.IsNullOrEmpty(strValue))
                                            {
                                                if (CheckEnum.Checked == gdSysConf.GetCellCheck(iRow, gdSysConf.Cols["FU_RECEIPT_IMAGE_SPACE_DELFLG"].Index))
                                                {
                                                    strDelFlag = "1";
                                                }
                                                else
                                                {
                                                    strDelFlag = "2";
                                                }
                                            }
                                            SSCommon.TDataListWrite(ref dtTerminalData, strKeyName, strValue);
                                            SSCommon.TDataListWrite(ref dtTerminalData, "FU_RECEIPT_IMAGE_SPACE_DELFLG", strDelFlag);
                                            break;
                                        // Same flag rule, keyed on the FU_RECEIPT_IMAGE_SPACE
                                        // cell.
                                        case "FU_RECEIPT_IMAGE_SPACE_DELFLG":
                                            strDelFlag = SSCommon.TryParseString(gdSysConf.GetData(iRow, "FU_RECEIPT_IMAGE_SPACE"));
                                            if (String.IsNullOrEmpty(strDelFlag))
                                            {
                                                SSCommon.TDataListWrite(ref dtTerminalData, strKeyName, "2");
                                            }
                                            else
                                            {
                                                SSCommon.TDataListWrite(ref dtTerminalData, strKeyName, strValue);
                                            }
                                            break;
                                        // The connected terminal is looked up like the toilet
                                        // names, but the targets are fixed keys and a different
                                        // device key name is tested; host name first, then the two
                                        // addresses, else both cleared.
                                        case "FU_TOILET_CONNECTED_TERM":
                                            strValue = SSCommon.TryParseString(gdSysConf.GetData(iRow, strKeyName));
                                            SSCommon.TDataListWrite(ref dtTerminalData, strKeyName, strValue);
                                            if (!String.IsNullOrEmpty(strValue) && MainDataList.TerminalBaseList.ContainsKey(strValue))
                                            {
                                                TerminalBaseDataList dtTermData = MainDataList.TerminalBaseList[strValue];
                                                String deviceType = MainDataList.DeviceTypes[dtTermData.TerminalData["BI_DEVICE_TYPE"]].KeyName;
                                                if ("IXW-MA".Equals(deviceType))
                                                {
                                                    strHostName = SSCommon.TBDataListRead(dtTermData, "NE_HOST_NAME");
                                                    if (!String.IsNullOrEmpty(strHostName))
                                                    {
                                                        SSCommon.TDataListWrite(ref dtTerminalData, "FU_TOILET_CONNECTED_IPV4", strHostName);
                                                        SSCommon.TDataListWrite(ref dtTerminalData, "FU_TOILET_CONNECTED_IPV6", strHostName);
                                                    }
                                                    else
                                                    {
                                                        SSCommon.TDataListWrite(ref dtTerminalData, "FU_TOILET_CONNECTED_IPV4", SSCommon.TBDataListRead(dtTermData, "NE_IPV4_SRC_ADDR"));
                                                        SSCommon.TDataListWrite(ref dtTerminalData, "FU_TOILET_CONNECTED_IPV6", SSCommon.TBDataListRead(dtTermData, "NE_IPV6_SRC_ADDR"));
                                                    }
                                                }
                                                else
                                                {
                                                    SSCommon.TDataListWrite(ref dtTerminalData, "FU_TOILET_CONNECTED_IPV4", String.Empty);
                                                    SSCommon.TDataListWrite(ref dtTerminalData, "FU_TOILET_CONNECTED_IPV6", String.Empty);
                                                }
                                            }
                                            else
                                            {
                                                SSCommon.TDataListWrite(ref dtTerminalData, "FU_TOILET_CONNECTED_IPV4", String.Empty);
                                                SSCommon.TDataListWrite(ref dtTerminalData, "FU_TOILET_CONNECTED_IPV6", String.Empty);
                                            }
                                            break;
                                        // Display terminals use the same lookup with TERM replaced
                                        // by IPV4 and IPV6, so "FU_TOILET_DISPLAY_SET1_TERM_02"
                                        // gives "FU_TOILET_DISPLAY_SET1_IPV4_02"; here the device
                                        // type is read through TBDataListRead.
                                        case "FU_TOILET_DISPLAY_SET1_TERM_01":
                                        case "FU_TOILET_DISPLAY_SET1_TERM_02":
                                        case "FU_TOILET_DISPLAY_SET1_TERM_03":
                                            strValue = SSCommon.TryParseString(gdSysConf.GetData(iRow, strKeyName));
                                            strIPv4 = strKeyName.Replace("TERM", "IPV4");
                                            strIPv6 = strKeyName.Replace("TERM", "IPV6");
                                            SSCommon.TDataListWrite(ref dtTerminalData, strKeyName, strValue);
                                            SSCommon.WriteLog("Error::Parent::" + MethodBase.GetCurrentMethod().Name + "::iRow:strKeyName:strValue:strIPv4:.strIPv6=[" + iRow + ":" + strKeyName + ":" + strValue + ":" + strIPv4 + ":" + strIPv6 + "]");
                                            if (!String.IsNullOrEmpty(strValue) && MainDataList.TerminalBaseList.ContainsKey(strValue))
                                            {
                                                TerminalBaseDataList dtTermData = MainDataList.TerminalBaseList[strValue];
                                                String strDeviceType = SSCommon.TBDataListRead(dtTermData, "BI_DEVICE_TYPE");
                                                String deviceType = MainDataList.DeviceTypes[strDeviceType].KeyName;
                                                if ("IXW-MA".Equals(deviceType))
                                                {
                                                    strHostName = SSCommon.TBDataListRead(dtTermData, "NE_HOST_NAME");
                                                    if (!String.IsNullOrEmpty(strHostName))
                                                    {
                                                        SSCommon.TDataListWrite(ref dtTerminalData, strIPv4, strHostName);
                                                        SSCommon.TDataListWrite(ref dtTerminalData, strIPv6, strHostName);
                                                    }
                                                    else
                                                    {
                                                        SSCommon.TDataListWrite(ref dtTerminalData, strIPv4, SSCommon.TBDataListRead(dtTermData, "NE_IPV4_SRC_ADDR"));
                                                        SSCommon.TDataListWrite(ref dtTerminalData, strIPv6, SSCommon.TBDataListRead(dtTermData, "NE_IPV6_SRC_ADDR"));
                                                    }
                                                }
                                                else
                                                {
                                                    SSCommon.TDataListWrite(ref dtTerminalData, strIPv4, String.Empty);
                                                    SSCommon.TDataListWrite(ref dtTerminalData, strIPv6, String.Empty);
                                                }
                                            }
                                            else
                                            {
                                                SSCommon.TDataListWrite(ref dtTerminalData, strIPv4, String.Empty);
                                                SSCommon.TDataListWrite(ref dtTerminalData, strIPv6, String.Empty);
                                            }
                                            break;
                                        case "NE_IPV4_PRIMARY_SIP_ADDR":
                                            strValue = SSCommon.TryParseString(gdSysConf.GetData(iRow, strKeyName));
                                            SSCommon.TBDataListWrite(ref dtSettingBaseData, strKeyName, strValue);
                                            SSCommon.TDataListWrite(ref dtTerminalData, strKeyName, strValue);
                                            if (!dicsSIP.ContainsKey(strBaseNodeNo))
                                            {
                                                dicsSIP.Add(strBaseNodeNo, strValue + "&&&" + SSCommon.TryParseString(gdSysConf.GetData(iRow, "NE_IPV6_PRIMARY_SIP_ADDR")));
                                            }
                                            break;
                                        // Same recording as the IPv4 case, with the IPv4 part read
                                        // from its grid cell and this value as the IPv6 part.
                                        case "NE_IPV6_PRIMARY_SIP_ADDR":
                                            strValue = SSCommon.TryParseString(gdSysConf.GetData(iRow, strKeyName));
                                            SSCommon.TBDataListWrite(ref dtSettingBaseData, strKeyName, strValue);
                                            SSCommon.TDataListWrite(ref dtTerminalData, strKeyName, strValue);
                                            if (!dicsSIP.ContainsKey(strBaseNodeNo))
                                            {
                                                dicsSIP.Add(strBaseNodeNo, SSCommon.TryParseString(gdSysConf.GetData(iRow, "NE_IPV4_PRIMARY_SIP_ADDR")) + "&&&" + strValue);
                                            }
                                            break;
                                        // Any other changed key is written as the grid value
                                        // string to the base data and to the per-row data.
                                        default:
                                            SSCommon.TBDataListWrite(ref dtSettingBaseData, strKeyName, SSCommon.TryParseString(gdSysConf.GetData(iRow, strKeyName)));
                                            if (null != dtTerminalData)
                                            {
                                                SSCommon.TDataListWrite(ref dtTerminalData, strKeyName, SSCommon.TryParseString(gdSysConf.GetData(iRow, strKeyName)));
                                            }
                                            break;
                                    }
                                }
                            }
                            // Second pass over every listed column, changed or not, fills derived
                            // keys. Its writes never set blnChange, so they reach the settings
                            // file only when the first pass found a change in the row.
                            for (int iCol = 0; iCol < lstGritColumnList.Count; iCol++)
                            {
                                strKeyName = lstGritColumnList[iCol];
                                // For language values "1", "7" and "6" the pronunciation is taken
                                // from the grid; for any other language the stored value is kept.
                                // BI_TIMEZONE takes its value from the BI_TIMEZONE_VER2 cell.
                                if (strKeyName.Equals("BI_DEVICE_PRONUNCIATION_NAME"))
                                {
                                    if ("1".Equals(MainDataList.SupportData.Language)
                                        || "7".Equals(MainDataList.SupportData.Language)
                                        || "6".Equals(MainDataList.SupportData.Language))
                                    {
                                        strValue = SSCommon.TryParseString(gdSysConf.GetData(iRow, "BI_DEVICE_PRONUNCIATION_NAME"));
                                    }
                                    else
                                    {
                                        strValue = SSCommon.TBDataListRead(dtSettingBaseData, "BI_DEVICE_PRONUNCIATION_NAME");
                                    }
                                }
                                else if (strKeyName.Equals("BI_TIMEZONE"))
                                {
                                    strValue = SSCommon.TryParseString(gdSysConf.GetData(iRow, "BI_TIMEZONE_VER2"));
                                }
                                else
                                {
                                    strValue = SSCommon.TryParseString(gdSysConf.GetData(iRow, strKeyName));
                                }
                                // Keys absent from the base data but present in the per-row data
                                // get their copy rules here; keys in neither are grid-only columns
                                // whose values are moved to real keys further down.
                                if (!dtSettingBaseData.TerminalData.ContainsKey(strKeyName))
                                {
                                    if (null != dtTerminalData)
                                    {
                                        if (dtTerminalData.TerminalData.ContainsKey(strKeyName))
                                        {
                                            switch (strKeyName)
                                            {
                                                // Tone keys: GetSoundIndexFromValue returns an index
                                                // for the stored value from the user and default
                                                // sounds, and no index leaves the key untouched. The
                                                // index is written first and then replaced: by the
                                                // grid value when the index is "12" or the grid
                                                // value is empty, otherwise by the name
                                                // g_SoundNameJPN holds for that index.
                                                case "CA_RING_CONF_TONE":
                                                case "CA_CALL_BUSY_TONE":
                                                case "CA_CALL_ERR_TONE":
                                                case "FU_NW_CAMERA_REPORT_TONE":
                                                    selToneName = SSCommon.GetSoundIndexFromValue(strKeyName, dtTerminalData.UserSounds, ComboBoxItems.DefaultSound);
                                                    if (String.IsNullOrEmpty(selToneName))
                                                    {
                                                        continue;
                                                    }
                                                    SSCommon.TDataListWrite(ref dtTerminalData, strKeyName, selToneName);
                                                    if (selToneName.Equals("12") || String.IsNullOrEmpty(strValue))
                                                    {
                                                        SSCommon.TDataListWrite(ref dtTerminalData, strKeyName, strValue);
                                                    }
                                                    else
                                                    {
                                                        SSCommon.TDataListWrite(ref dtTerminalData, strKeyName, SSCommon.g_SoundNameJPN[selToneName]);
                                                    }
                                                    break;
                                                // Copies the stored paging maximum to FU_PAGING_MAX.
                                                case "PA_PAGING_MAX":
                                                    SSCommon.TDataListWrite(ref dtTerminalData, "FU_PAGING_MAX", SSCommon.TDataListRead(dtTerminalData, strKeyName));
                                                    break;
                                                // DS_RCV_SOUND_OUTPUT is copied to CU_AUDIO_OUTPUT,
                                                // and that fresh value then to
                                                // FU_DP_GENERIC_AMP_PAGING, so all three hold the
                                                // same value afterwards.
                                                case "DS_RCV_SOUND_OUTPUT":
                                                    SSCommon.TDataListWrite(ref dtTerminalData, "CU_AUDIO_OUTPUT", SSCommon.TDataListRead(dtTerminalData, strKeyName));
                                                    SSCommon.TDataListWrite(ref dtTerminalData, "FU_DP_GENERIC_AMP_PAGING", SSCommon.TDataListRead(dtTerminalData, "CU_AUDIO_OUTPUT"));
                                                    break;
                                                // Copies FU_DP_GENERIC_AMP_PAGING to
                                                // CU_AUDIO_OUTPUT.
                                                case "FU_DP_GENERIC_AMP_PAGING":
                                                    SSCommon.TDataListWrite(ref dtTerminalData, "CU_AUDIO_OUTPUT", SSCommon.TDataListRead(dtTerminalData, strKeyName));
                                                    break;
                                                default:
                                                    break;
                                            }
                                        }
                                        else
                                        {
                                            switch (strKeyName)
                                            {
                                                // The selector cell, held in strBeforeNodeNo here,
                                                // picks the output time: "0" stores the selector
                                                // itself, "1" the time cell as it is, "2" the time
                                                // cell with "000" appended, so 5 becomes "5000",
                                                // while an empty time cell stays empty. Any other
                                                // selector leaves strValue as the selector cell's
                                                // value. The result goes to both the FU and CU keys.
                                                case "FU_CONTACT_OUTPUT_1_TIME_SEL_RE":
                                                    strBeforeNodeNo = SSCommon.TryParseString(gdSysConf.GetData(iRow, "FU_CONTACT_OUTPUT_1_TIME_SEL_RE"));
                                                    switch (strBeforeNodeNo)
                                                    {
                                                        case "0":
                                                            strValue = SSCommon.TryParseString(gdSysConf.GetData(iRow, "FU_CONTACT_OUTPUT_1_TIME_SEL_RE"));
                                                            break;
                                                        case "1":
                                                            strValue = SSCommon.TryParseString(gdSysConf.GetData(iRow, "FU_CONTACT_OUTPUT_1_TIME_RE"));
                                                            break;
                                                        case "2":
                                                            strValue = SSCommon.TryParseString(gdSysConf.GetData(iRow, "FU_CONTACT_OUTPUT_1_TIME_RE"));
                                                            if (!String.IsNullOrEmpty(strValue))
                                                            {
                                                                strValue += "000";
                                                            }
                                                            break;
                                                    }
                                                    SSCommon.TDataListWrite(ref dtTerminalData, "FU_CONTACT_OUTPUT_1_TIME_SEL", strValue);
                                                    SSCommon.TDataListWrite(ref dtTerminalData, "CU_CONTACT_OUTPUT_1_OUTPUT_TIME", strValue);
                                                    break;
                                                // An empty usage or "-1" is stored as an empty
                                                // string in both usage keys.
                                                case "FU_CONTACT_OUTPUT_1_USE_RE":
                                                    strValue = SSCommon.TryParseString(gdSysConf.GetData(iRow, "FU_CONTACT_OUTPUT_1_USE_RE"));
                                                    if (String.IsNullOrEmpty(strValue) || strValue.Equals("-1"))
                                                    {
                                                        strValue = String.Empty;
                                                    }
                                                    SSCommon.TDataListWrite(ref dtTerminalData, "FU_CONTACT_OUTPUT_1_USE", strValue);
                                                    SSCommon.TDataListWrite(ref dtTerminalData, "CU_CONTACT_OUTPUT_1_USAGE", strValue);
                                                    break;
                                                // The grid-only name column fills
                                                // FU_CONTACT_OUTPUT_1_NAME.
                                                case "FU_CONTACT_OUTPUT_1_NAME_RE":
                                                    SSCommon.TDataListWrite(ref dtTerminalData, "FU_CONTACT_OUTPUT_1_NAME", strValue);
                                                    break;
                                                // The grid-only amp paging column fills both
                                                // FU_DP_GENERIC_AMP_PAGING and CU_AUDIO_OUTPUT with
                                                // the same value.
                                                case "FU_DP_GENERIC_AMP_PAGING_RE":
                                                    SSCommon.TDataListWrite(ref dtTerminalData, "FU_DP_GENERIC_AMP_PAGING", strValue);
                                                    SSCommon.TDataListWrite(ref dtTerminalData, "CU_AUDIO_OUTPUT", strValue);
                                                    break;
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // Keys held by the base data: the NTP flag is mirrored to
                                    // BI_NTP_USE_FLAG only when the base data supports that key;
                                    // the continue skips the column otherwise.
                                    switch (strKeyName)
                                    {
                                        case "NE_NTP_USE_FLAG":
                                            {
                                                if (!dtSettingBaseData.AllSettingList.Contains("BI_NTP_USE_FLAG"))
                                                {
                                                    continue;
                                                }
                                                SSCommon.TBDataListWrite(ref dtSettingBaseData, "BI_NTP_USE_FLAG", strValue);
                                                break;
                                            }



                                        // strValue came from the BI_TIMEZONE_VER2 cell; the value
                                        // "78" is stored as the fixed string "UTC+09:00", any
                                        // other value as it is.
                                        case "BI_TIMEZONE":
                                            {
                                                if (strValue.Equals("78"))
                                                {
                                                    SSCommon.TBDataListWrite(ref dtSettingBaseData, strKeyName, "UTC+09:00");
                                                }
                                                else
                                                {
                                                    SSCommon.TBDataListWrite(ref dtSettingBaseData, strKeyName, strValue);
                                                }
                                                break;
                                            }
                                        // The newer timezone key keeps the cell value without
                                        // conversion.
                                        case "BI_TIMEZONE_VER2":
                                            {
                                                SSCommon.TBDataListWrite(ref dtSettingBaseData, "BI_TIMEZONE_VER2", strValue);
                                                break;
                                            }
                                        default:
                                            break;
                                    }
                                }
                            }
                            
                            // Only changed rows are saved and counted in strKeys;
                            // ReadWriteSettingFile gets no menu keys in this path, and SetSqlKeys
                            // may be null.
                            if (blnChange)
                            {
                                strKeys.Add(strNodeNo);
                                SSCommon.ReadWriteSettingFile(SqlConn, strNodeNo, dtTerminalData, dtSettingBaseData, null, SetSqlKeys, false);
                            }
                            // Every processed row, saved or not, gets ROW_STATUS "Edit", EDIT_ROW
                            // false and new cell colours.
                            gdSysConf.SetData(iRow, "ROW_STATUS", "Edit");
                            gdSysConf.SetData(iRow, "EDIT_ROW", false);
                            for (int iCol = 0; iCol < lstGritColumnList.Count; iCol++)
                            {
                                // HTTPS certificate columns keep their current colours.
                                switch (lstGritColumnList[iCol])
                                {
                                    case "FU_HTTPS_SERVER_CERTIFICATE_NAME":
                                    case "FU_HTTPS_SERVER_CERTIFICATE_FILE":
                                    case "FU_HTTPS_SERVER_CERTIFICATE_BTN":
                                    case "FU_HTTPS_SERVER_CERTIFICATE_DELFLG":
                                    case "FU_HTTPS_CA_CERTIFICATE_NAME":
                                    case "FU_HTTPS_CA_CERTIFICATE_FILE":
                                    case "FU_HTTPS_CA_CERTIFICATE_BTN":
                                    case "FU_HTTPS_CA_CERTIFICATE_DELFLG":
                                        continue;
                                    default:
                                        break;
                                }
                                CellRange cColRange = gdSysConf.GetCellRange(iRow, gdSysConf.Cols[lstGritColumnList[iCol]].Index);
                                // Cells in the uneditable or title colour keep it, others become
                                // editable; then any key found in no setting list is forced to the
                                // uneditable colour.
                                if (cColRange.StyleDisplay.BackColor != SSConst.m_ColorUnEditable
                                    && cColRange.StyleDisplay.BackColor != SSConst.m_TitleGridColor)
                                {
                                    cColRange.StyleNew.BackColor = SSConst.m_ColorEditable;
                                }
                                if (null != dtTerminalData)
                                {
                                    if (!dtTerminalData.AllSettingList.Contains(lstGritColumnList[iCol])
                                        && !dtSettingBaseData.AllSettingList.Contains(lstGritColumnList[iCol]))
                                    {
                                        cColRange.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                                    }
                                }
                                else
                                {
                                    if (!dtSettingBaseData.AllSettingList.Contains(lstGritColumnList[iCol]))
                                    {
                                        cColRange.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                                    }
                                }
                            }
                        }
                        // Nothing saved and no address change: if no edit was pending, the caller
                        // gets the no-save message and false; otherwise the pending flag is
                        // cleared and true returned. Either way every visible data row of the
                        // listed columns is recoloured, not only the edited rows, before the early
                        // return.
                        if (0 >= strKeys.Count && !blnChgIPAddr)
                        {
                            if (!SSCommon.g_EditFlag)
                            {
                                rstrMsg = MessageCommon.MsgEditNoSave;
                                blnRet = false;
                            }
                            else
                            {
                                SSCommon.g_EditFlag = false;
                                blnRet = true;
                            }
                            // Rebuilds the column list from the same caption key used at the start
                            // of the method.
                            strNodeText = MainDataList.HeaderCaptions[strNodeLabelText].Code1;
                            strNodeTag = MainDataList.HeaderCaptions[strNodeLabelText].Code2;
                            lstGritColumnList = gdSysConf.SysGridLargeMidList[strNodeText][strNodeTag];
                            CellRange w_Range;
                            int iCol = 0;
                            for (int i = 0; i < lstGritColumnList.Count; i++)
                            {
                                iCol = gdSysConf.Cols[lstGritColumnList[i]].Index;
                                // Starting at Rows.Fixed skips the header rows; hidden rows keep
                                // their colours.
                                for (int iRow = gdSysConf.Rows.Fixed; iRow < gdSysConf.Rows.Count; iRow++)
                                {
                                    if (gdSysConf.Rows[iRow].Visible)
                                    {
                                        w_Range = (CellRange)gdSysConf.GetCellRange(iRow, iCol);
                                        if (w_Range.StyleDisplay.BackColor != SSConst.m_ColorUnEditable)
                                        {
                                            w_Range.StyleNew.BackColor = SSConst.m_ColorEditable;
                                        }
                                    }
                                }
                            }
                            return blnRet;
                        }
                    }
                    // Reached after either path finishes its rows; the node-number path always
                    // ends here with true.
                    blnRet = true;
                }
                else
                {
                    // Missing grid: the save is only logged and blnRet stays false.
                    SSCommon.WriteLog("Error::Parent::" + MethodBase.GetCurrentMethod().Name + "::strSelNodeText=[" + strNodeTag + "] rlistForm.Controls SystemConfigGrid Nothing");
                }
                
                SSCommon.WriteLog("Debug::Parent::" + MethodBase.GetCurrentMethod().Name + "::END    :rstrMsg:strWriteNode=[:" + rstrMsg + ":" + strWriteNode + "]");

            }
            catch (Exception ex)
            {
                // Every exception is logged with its details and rethrown, so the caller sees it;
                // files, database rows and in-memory lists changed before the failure are not
                // restored here.
                SSCommon.WriteLog("Exception::Parent::" + MethodBase.GetCurrentMethod().Name + "::" + ex);
                throw;
            }
            // Also reached when the grid is missing; validation failure and the empty save return
            // earlier.
            return blnRet;
        }
    }
}
