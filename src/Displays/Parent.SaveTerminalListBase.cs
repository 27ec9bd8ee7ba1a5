/*
 * Writes the edited rows of a terminal list form's grid back into per-terminal setting data, one
 * grid row at a time. A validation pass first supplies the rows and columns to save. For each row,
 * the node number loads that terminal's stored settings into a working TerminalDataList. Each
 * column's cell text is then normalised by form and device type, compared with the stored value,
 * and written into the working list only when it differs or when a form-specific derived key needs
 * it. Rows that changed, or whose form always forces a write, are saved through
 * ReadWriteSettingFile. The grid is frozen with BeginUpdate for the whole run and released in
 * finally, and progress text reaches the count dialog through Invoke on this form.
 */
using C1.Win.C1FlexGrid;
using SupportTool.Commons;
using SupportTool.ConfigFiles;
using SupportTool.Controls;
using SupportTool.Displays;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data.SQLite;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace SupportTool.Displays
{
    public partial class Parent : SupportTool.Forms.ParentDisplay
    {
        /// <summary>
        /// Returns true once every checked row has been processed and the grid cell colours reset.
        /// Returns false when the grid control is absent, when validation reports an error, or when
        /// a scan monitoring type value is not recognised. rstrMsg is filled by the validation
        /// call, and arySaveRows gains one node number per saved row. strWriteNode is overwritten
        /// with the two-character prefix of the selected tree node key and then extended with extra
        /// nodes. Exceptions are logged and rethrown.
        /// </summary>
        private bool IsSaveTerminalListBase(SQLiteConnection SqlConn, Form form, ref string rstrMsg, ref List<string> arySaveRows, ref string strWriteNode)
        {
            // Stays false on every early exit; it is set to true only after the row loop and the
            // colour pass both complete.
            bool functionReturnValue = false;
            // Declared outside try so finally can reach it. It stays null when the grid control is
            // not found, and then EndUpdate is skipped.
            BaseGrid gdBase = default(BaseGrid);
            try
            {
                SSCommon.WriteLog("Debug::Parent::" + MethodBase.GetCurrentMethod().Name + "::START  strWriteNode=[" + strWriteNode + "]");
                bool blnError = false;
                // Validator whose IsSaveTerminalListCheckBase fills aryColList with the grid
                // column keys to save and aryChkRows with the grid row indexes to process.
                ErrChkCommon chkErr = new ErrChkCommon();
                List<int> aryChkRows = new List<int>();
                string strData = string.Empty;
                // strCallWait carries the group value read from a timer-change GRP column until
                // the matching PRI column is handled. Because it is declared outside the row loop,
                // it also carries over from one row to the next.
                string strCallWait = string.Empty;
                string strSelNodeText = string.Empty;
                string strSelNodeKey = string.Empty;
                // 顯示器 
                bool bln_IX_MON = false;
                // 玄関機 
                bool bln_IX_DP = false;

                // The selected tree node's Name is the key used for the caption lookup and for the
                // write-node prefix. SelectedNode must be non-null here, or the resulting
                // NullReferenceException goes to the catch block and is rethrown.
                strSelNodeKey = SysConfTreeMenu.SelectedNode.Name;
                // Keys of two characters or fewer get special handling. Only "BI" is turned into
                // the BI node-number group key; any other short key is logged as an error, and
                // processing continues with it unchanged.
                if (strSelNodeKey.Length <= 2)
                {
                    if (strSelNodeKey == "BI")
                    {
                        strSelNodeKey = SSConst.GROUPKEY_BI_NODE_NO;
                    }
                    else
                    {
                        SSCommon.WriteLog("Error::Parent::" + MethodBase.GetCurrentMethod().Name
                            + "::strSelNodeKey=[" + strSelNodeKey + "]");
                    }
                }
                // HeaderCaptions must contain the key, or the indexer throws KeyNotFoundException,
                // which is logged and rethrown. The Code2 text is used only in log output.
                strSelNodeText = MainDataList.HeaderCaptions[strSelNodeKey].Code2;
                // The write node is the first two characters of the key, so a key "ABCD" gives
                // "AB". A key shorter than two characters makes Substring throw.
                strWriteNode = strSelNodeKey.Substring(0, 2);
                SSCommon.WriteLog("Debug::Parent::" + MethodBase.GetCurrentMethod().Name
                    + "::      strSelNodeText:strSelNodeKey:strWriteNode=[" + strSelNodeText
                    + ":" + strSelNodeKey + ":" + strWriteNode + "]");

                // Filled by validation with the grid column names to process for every row. Its
                // order is the order in which columns are visited, which matters for the
                // timer-change GRP/PRI pairs below.
                List<string> aryColList = new List<string>();

                // The grid is looked up by the control name "gdBase" among the form's child
                // controls. Without it nothing is validated or saved, and the method returns
                // false.
                if (form.Controls["gdBase"] != null)
                {
                    gdBase = (BaseGrid)form.Controls["gdBase"];
                    // Suspends grid repainting while cells are read and recoloured. The matching
                    // EndUpdate is in finally, so it runs on every exit path after this point,
                    // including the early returns.
                    gdBase.BeginUpdate();

                    // エラーがないかチェック
                    blnError = chkErr.IsSaveTerminalListCheckBase(SqlConn, form, ref rstrMsg, ref aryColList
                        , ref aryChkRows);
                    // IsSaveTerminalListCheckBase returns true when the grid passed validation. On
                    // false the method returns false here, with rstrMsg set by the check and
                    // nothing written.
                    if (!blnError)
                    {
                        SSCommon.WriteLog("Debug::Parent::" + MethodBase.GetCurrentMethod().Name + "::      IsSaveTerminalListCheck blnError:rstrMsg=[" + blnError.ToString() + ":" + rstrMsg + "]");
                        return functionReturnValue;
                    }

                    // DB更新
                    int intRows = 0;
                    // Working copy of one terminal's settings. It is reused for every row:
                    // SettingDataInit resets it and the database refills it before that row's
                    // columns are processed.
                    TerminalDataList stTempList = new TerminalDataList();
                    TerminalBaseDataList stTerminalBase = null;
                    string strBiNode = string.Empty;
                    int i = 0;
                    int j = 0;
                    // Filled through ref by GetComboValue. When true, the combo value has already
                    // been written and the rest of that column's steps are skipped.
                    bool blnUpdate = false;
                    string strCol = string.Empty;
                    string strSameKey = string.Empty;
                    string strCol2 = string.Empty;
                    string strCol3 = string.Empty;
                    string strDeviceType = string.Empty;
                    string strDeviceName = string.Empty;
                    // Marks the current row for saving. Some forms set it before any column is
                    // examined, so their rows are written even when no cell differs from the
                    // stored data.
                    bool blnCopyData = false;

                    string strMasterCode = string.Empty;
                    string strReleaseType = string.Empty;
                    // SQL key list for the screen named by g_NextSelectName. It is copied into a
                    // mutable list so the call tone form can add a key. It stays null when
                    // GetSQLListKey returns null, and that null is passed on to
                    // ReadWriteSettingFile.
                    ReadOnlyCollection<string> arySqlKey = SSCommon.GetSQLListKey(SSCommon.g_NextSelectName);
                    List<string> lstSqlKey = null;
                    if (arySqlKey != null)
                    {
                        lstSqlKey = new List<string>(arySqlKey);
                        // The call tone form adds CA_RING_TONE_KIND to the SQL keys, matching the
                        // ring tone kind data it reads for each row.
                        if (form.GetType() == typeof(ListCallToneRegist))
                        {
                            lstSqlKey.Add("CA_RING_TONE_KIND");
                        }
                    }
                    // Per-row collectors, filled while the columns are walked and applied to
                    // stTempList after the column loop. They hold scan monitoring entries and ring
                    // tone values and indexes, keyed by suffix or target node. They are cleared at
                    // the start of each row, and Add throws if the same key arrives twice within
                    // one row.
                    Dictionary<string, string> pDicScanValueRead = new Dictionary<string, string>();
                    Dictionary<string, string> pDicMonCallOutInpVerRead = new Dictionary<string, string>();
                    Dictionary<string, string> pDicMonCallDefVerRead = new Dictionary<string, string>();
                    Dictionary<string, string> pDicMonCallDefVerRead2 = new Dictionary<string, string>();
                    Dictionary<string, string> pDicMonCallDefVerRead3 = new Dictionary<string, string>();
                    Dictionary<string, string> pDicMonCallDefVerRead4 = new Dictionary<string, string>();
                    string strRingIndex = string.Empty;
                    string strRingValue = string.Empty;
                    string strRingData = string.Empty;
                    string strCount = string.Empty;
                    string strCountMsg = string.Empty;
                    i = 0;
                    // One pass per row index that passed validation, in the order validation
                    // produced them. An empty row list skips straight to the write-node and colour
                    // steps.
                    for (i = 0; i <= aryChkRows.Count - 1; i++)
                    {
                        // Progress text: for the first of 12 rows, 1 and 12 are each zero-filled
                        // to four places (0001/0012). That text replaces the [ReplaceString]
                        // marker in the write message.
                        strCount = SSCommon.ZeroFillFormat(i + 1, 4) + "/" + SSCommon.ZeroFillFormat(aryChkRows.Count, 4);
                        strCountMsg = MessageCommon.MsgComDataWrite.Replace("[ReplaceString]", strCount);
                        // Invoke runs CountFormChg with the message on the thread that owns this
                        // form and waits for it to return before the row is processed.
                        this.Invoke(new SSCommon.CountDialogDelegate(SSCommon.CountFormChg), new object[] { strCountMsg });
                        intRows = aryChkRows[i];
                        // blnCopyData and the six collectors are reset per row, so a previous
                        // row's changes neither trigger this row's save nor leak into it.
                        blnCopyData = false;
                        pDicScanValueRead.Clear();
                        pDicMonCallOutInpVerRead.Clear();
                        pDicMonCallDefVerRead.Clear();
                        pDicMonCallDefVerRead2.Clear();
                        pDicMonCallDefVerRead3.Clear();
                        pDicMonCallDefVerRead4.Clear();

                        // The row's BI node number identifies the terminal throughout: it keys the
                        // database reads, the TerminalBaseList lookup and the final save.
                        strBiNode = SSCommon.TryParseString(gdBase.GetData(intRows, SSConst.GROUPKEY_BI_NODE_NO));
                        // SettingDataInit clears the working list before IsDBDataMinimumRead loads
                        // this node's stored values for the current screen. The comparisons below
                        // are therefore against this terminal's data only.
                        SSCommon.SettingDataInit(ref stTempList);
                        SSCommon.IsDBDataMinimumRead(SqlConn, strBiNode, ref stTempList, SSCommon.g_NextSelectName, false, null);
                        // The call tone form also needs the node's address book and ring tone kind
                        // data. Each target's address book entry is checked later: its second
                        // element decides whether that target's input tones are stored as CODE_NO.
                        if (form.GetType() == typeof(ListCallToneRegist))
                        {
                            Dictionary<string, List<string>> dicAddressBook = new Dictionary<string, List<string>>();
                            Dictionary<string, string> dicRingToneKind = new Dictionary<string, string>();
                            SSCommon.DBAddressBookDataRead(SqlConn, strBiNode, ref dicAddressBook);
                            SSCommon.DBRingToneKindDataRead(SqlConn, strBiNode, ref dicRingToneKind);
                            stTempList.AddressBook = dicAddressBook;
                            stTempList.RingToneKind = dicRingToneKind;
                        }
                        // Base data for the node; a node missing from TerminalBaseList throws
                        // KeyNotFoundException. Its release type and device type code choose most
                        // of the per-device branches below.
                        stTerminalBase = MainDataList.TerminalBaseList[strBiNode];
                        strReleaseType = SSCommon.ChkReleaseType(stTerminalBase);
                        strMasterCode = SSCommon.TBDataListRead(stTerminalBase, SSConst.GROUPKEY_BI_DEVICE_TYPE);
                        // DeviceTypes maps the stored device type code to KeyName and ItemFlag.
                        // KeyName is compared against the DEVICE_ constants; ItemFlag is passed to
                        // GetComboValue as the device name.
                        strDeviceType = MainDataList.DeviceTypes[strMasterCode].KeyName;
                        strDeviceName = MainDataList.DeviceTypes[strMasterCode].ItemFlag;

                        // bln_IX_DP is recomputed for each row, but bln_IX_MON is only ever set to
                        // true. Once any row has the IX release type, bln_IX_MON stays true for
                        // the rest of the call and is passed to AddSaveDataNode after the loop.
                        if (strReleaseType == SSConst.DEVICE_RELEASE_IX)
                        {
                            bln_IX_MON = true;
                            bln_IX_DP = true;
                        }
                        else
                        {
                            bln_IX_DP = false;
                        }

                        // These forms always save each row: monitoring, doorphone contact group,
                        // group create, call tone and speed dial. Schedule transfer saves each row
                        // only when its release type is IX.
                        if (form.GetType() == typeof(ListMonitoring))
                        {
                            blnCopyData = true;
                        }
                        else if (form.GetType() == typeof(ListDoorphoneContactGroup))
                        {
                            blnCopyData = true;
                        }
                        else if (form.GetType() == typeof(ListGroupCreate))
                        {
                            blnCopyData = true;
                        }
                        else if (form.GetType() == typeof(ListCallToneRegist))
                        {
                            blnCopyData = true;
                        }
                        else if (form.GetType() == typeof(ListScheduleTransfer))
                        {
                            if (bln_IX_DP)
                            {
                                blnCopyData = true;
                            }
                        }
                        else if (form.GetType() == typeof(ListSpeedDialBtn))
                        {
                            blnCopyData = true;
                        }
                        SSCommon.WriteLog("Debug::Parent::" + MethodBase.GetCurrentMethod().Name
                            + "::strSetNode=[" + SSCommon.TryParseString(gdBase.GetData(intRows, SSConst.GROUPKEY_BI_NODE_NO))
                            + "] aryColList.Count=[" + aryColList.Count + "]");
                        j = 0;
                        // Walks every column key from validation. Each iteration either skips the
                        // column with continue or writes one or more keys into stTempList or the
                        // per-row collectors.
                        for (j = 0; j <= aryColList.Count - 1; j++)
                        {
                            strCol = aryColList[j];
                            // strCol stays the grid column name used to read cells and column
                            // styles. strColTemp is the settings key that is compared and written;
                            // it differs from strCol only through the contact output remapping
                            // below.
                            string strColTemp = string.Empty;
                            // 玄関施解錠操作Verで設定が保存されないキー
                            // 変数名をそのまま保存するとエラーが発生するため新規にキーを変数に置き換える
                            if (form.GetType() == typeof(ListContactOutput) && bln_IX_DP != false)
                            {
                                // Only three contact output 1 columns are remapped, and only for
                                // IX rows on the contact output form. For example, the unlock key
                                // column is compared and stored under the FU unlock key; every
                                // other column keeps its own name.
                                if (strCol.Equals(SSConst.GROUPKEY_CU_CONTACT_OUTPUT_1_UNLOCK_KEY))
                                {
                                    strColTemp = SSConst.GROUPKEY_FU_UNLOCK_KEY;
                                }
                                else if (strCol.Equals(SSConst.GROUPKEY_CU_CONTACT_OUTPUT_1_UNLOCK_SOUND_NO))
                                {
                                    strColTemp = SSConst.GROUPKEY_FU_UNLOCK_SOUND_VER2;
                                }
                                else if (strCol.Equals(SSConst.GROUPKEY_CU_CONTACT_OUTPUT_1_UNLOCK_SOUND_CUSTOM))
                                {
                                    strColTemp = SSConst.GROUPKEY_FU_UNLOCK_SOUND;
                                }
                                else
                                {
                                    strColTemp = strCol;
                                }
                            }
                            else
                            {
                                strColTemp = strCol;
                            }


                            // Hidden columns are processed only for forms that
                            // IsNotVisibleCheckForm accepts. Other forms skip hidden columns
                            // entirely.
                            if (((RowCol)((C1FlexGridBase)gdBase).Cols[strCol]).Visible || SSCommon.IsNotVisibleCheckForm(form))
                            {
                                // Locked cells: the call tone and speed dial forms skip them. The
                                // call send form skips every locked cell on interphone or IX rows,
                                // and otherwise only the twelve contact input group and priority
                                // columns. Every other form saves locked cells like editable ones.
                                if (!gdBase.IsCellEditable(intRows, ((RowCol)((C1FlexGridBase)gdBase).Cols[strCol]).Index))
                                {
                                    if (form.GetType() == typeof(ListCallToneRegist) || form.GetType() == typeof(ListSpeedDialBtn))
                                    {
                                        continue;
                                    }
                                    else if (form.GetType() == typeof(ListCallSend))
                                    {
                                        if (Device.IsInterphone(strDeviceType) || SSConst.DEVICE_RELEASE_IX == strReleaseType)
                                        {
                                            continue;
                                        }
                                        switch (strColTemp)
                                        {
                                            case SSConst.GROUPKEY_CA_CONTACT_INPUT1_GROUP:
                                            case SSConst.GROUPKEY_CA_CONTACT_INPUT1_PRIORITY:
                                            case SSConst.GROUPKEY_CA_CONTACT_INPUT2_GROUP:
                                            case SSConst.GROUPKEY_CA_CONTACT_INPUT2_PRIORITY:
                                            case SSConst.GROUPKEY_CA_CONTACT_INPUT3_GROUP:
                                            case SSConst.GROUPKEY_CA_CONTACT_INPUT3_PRIORITY:
                                            case SSConst.GROUPKEY_CA_CONTACT_INPUT4_GROUP:
                                            case SSConst.GROUPKEY_CA_CONTACT_INPUT4_PRIORITY:
                                            case SSConst.GROUPKEY_CA_CONTACT_INPUT5_GROUP:
                                            case SSConst.GROUPKEY_CA_CONTACT_INPUT5_PRIORITY:
                                            case SSConst.GROUPKEY_CA_CONTACT_INPUT6_GROUP:
                                            case SSConst.GROUPKEY_CA_CONTACT_INPUT6_PRIORITY:
                                                continue;
                                        }
                                    }
                                }
                                // Boolean columns are turned into codes first. Checked gives
                                // CODE_CHECKED and Unchecked usually gives "2". Any other check
                                // state leaves strData empty, so the generic read below applies.
                                strData = string.Empty;
                                if (((RowCol)((C1FlexGridBase)gdBase).Cols[strCol]).DataType != null && ((RowCol)((C1FlexGridBase)gdBase).Cols[strCol]).DataType.Equals(typeof(bool)))
                                {
                                    if (((C1FlexGridBase)gdBase).GetCellCheck(intRows, ((RowCol)((C1FlexGridBase)gdBase).Cols[strCol]).Index).Equals(CheckEnum.Checked))
                                    {
                                        strData = SSConst.CODE_CHECKED;
                                    }
                                    else if (((C1FlexGridBase)gdBase).GetCellCheck(intRows, ((RowCol)((C1FlexGridBase)gdBase).Cols[strCol]).Index).Equals(CheckEnum.Unchecked))
                                    {
                                        // On the contact output form, some unchecked boxes stay
                                        // empty instead of becoming "2". The usually-monitored
                                        // alarm columns become "2" only on devices that
                                        // IsNewIXDoorphone accepts, other than IXW_MA. The paging
                                        // send columns become "2" only on IXMV7 and IXMV7T; all
                                        // other columns get "2".
                                        if (form.GetType() == typeof(ListContactOutput))
                                        {
                                            switch (strCol)
                                            {
                                                case SSConst.GROUPKEY_CU_CONTACT_OUTPUT_1_ALARM_MONITORED_USUALLY:
                                                case SSConst.GROUPKEY_CU_CONTACT_OUTPUT_2_ALARM_MONITORED_USUALLY:
                                                    // 平常時・親機通話中有効かつVer3.5以降の玄関機の時は通常の不確定状態
                                                    if(SSConst.DEVICE_IXW_MA!=strDeviceType && Device.IsNewIXDoorphone(strDeviceType))
                                                    {
                                                        strData = "2";
                                                    }
                                                    else
                                                    {
                                                        strData = string.Empty;
                                                    }
                                                    break;
                                                case SSConst.GROUPKEY_CU_CONTACT_OUTPUT_1_ALARM_PAGINGSEND_USUALLY:
                                                case SSConst.GROUPKEY_CU_CONTACT_OUTPUT_1_ALARM_PAGINGSEND_URGENT:
                                                case SSConst.GROUPKEY_CU_CONTACT_OUTPUT_2_ALARM_PAGINGSEND_USUALLY:
                                                case SSConst.GROUPKEY_CU_CONTACT_OUTPUT_2_ALARM_PAGINGSEND_URGENT:
                                                    if (SSConst.DEVICE_IXMV7 == strDeviceType || SSConst.DEVICE_IXMV7T == strDeviceType)
                                                    {
                                                        strData = "2";
                                                    }
                                                    else
                                                    {
                                                        strData = string.Empty;
                                                    }
                                                    break;
                                                default:
                                                    strData = "2";
                                                    break;
                                            }
                                        }
                                        else
                                        {
                                            strData = "2";
                                        }
                                    }
                                }

                                // Reached for non-boolean columns and for boolean cells left empty
                                // above. The value is read from the grid using form-specific
                                // rules.
                                if (string.IsNullOrEmpty(strData))
                                {
                                    if (form.GetType() == typeof(ListUnlockSetting))
                                    {
                                        // The unlock setting form reads by position rather than by
                                        // column name: the j-th column key maps to grid column
                                        // index j + 5, so the first key (j = 0) reads column 5.
                                        // Saved columns must therefore sit from grid column 5
                                        // onward, in aryColList order.
                                        strData = SSCommon.TryParseString(gdBase.GetData(intRows, j + 5));
                                    }
                                    else if (form.GetType() == typeof(ListContactOutput))
                                    {
                                        // Boolean columns on this form are not read again, so an
                                        // unchecked alarm box left empty above stays empty and is
                                        // compared as empty.
                                        bool isNormalData = true;
                                        if (((RowCol)((C1FlexGridBase)gdBase).Cols[strCol]).DataType != null && ((RowCol)((C1FlexGridBase)gdBase).Cols[strCol]).DataType.Equals(typeof(bool)))
                                        {
                                            isNormalData = false;
                                        }
                                        if (isNormalData)
                                        {
                                            strData = SSCommon.TryParseString(gdBase.GetData(intRows, strCol));
                                            if (strColTemp == SSConst.GROUPKEY_CU_CONTACT_OUTPUT_1_USAGE_VER3)
                                            {
                                                // For IX rows, a contact output 1 usage value of -1
                                                // is treated as empty before comparison and saving.
                                                if (bln_IX_DP && strData == "-1")
                                                {
                                                    strData = string.Empty;
                                                }
                                            }
                                        }
                                    }
                                    else if (form.GetType() == typeof(ListSIFSetting))
                                    {
                                        // Remove drops the last two characters, so keys are
                                        // compared without their two-character suffix; a key
                                        // ending in 01 and one ending in 05 give the same prefix.
                                        // A key shorter than two characters makes Remove throw.
                                        string strColTest = strColTemp.Remove(strColTemp.Length - 2);
                                        // On IXSPMIC rows, every column in the call receive end
                                        // and reply operation families is saved as "2", whatever
                                        // the cell holds.
                                        if (SSConst.DEVICE_IXSPMIC == strDeviceType)
                                        {
                                            if (SSConst.GROUPKEY_FU_SIF_CALL_RECEIVE_END_01.Remove(SSConst.GROUPKEY_FU_SIF_CALL_RECEIVE_END_01.Length - 2) == strColTest ||
                                                SSConst.GROUPKEY_FU_SIF_REPLY_OPERATION_01.Remove(SSConst.GROUPKEY_FU_SIF_REPLY_OPERATION_01.Length - 2) == strColTest)
                                            {
                                                strData = "2";
                                            }
                                            else
                                            {
                                                strData = SSCommon.TryParseString(gdBase.GetData(intRows, strCol));
                                            }
                                        }
                                        else
                                        {
                                            strData = SSCommon.TryParseString(gdBase.GetData(intRows, strCol));
                                        }
                                    }
                                    else
                                    {
                                        strData = SSCommon.TryParseString(gdBase.GetData(intRows, strCol));
                                    }
                                }

                                // Columns edited through a ComboBox editor are translated by
                                // GetComboValue. It receives the user sounds, release type, device
                                // name and device type.
                                CellRange objCellRange = gdBase.GetCellRange(intRows, ((RowCol)((C1FlexGridBase)gdBase).Cols[strCol]).Index);
                                if (objCellRange.StyleNew.Editor != null && objCellRange.StyleNew.Editor.GetType().Equals(typeof(ComboBox)))
                                {
                                    strCol3 = string.Empty;
                                    // Only keys already loaded into the working list take this
                                    // path. When GetComboValue reports blnUpdate, the value is
                                    // written and SetCustomSoundParam gets the strCol3 from that
                                    // same call. The row is then marked for saving and the
                                    // column's remaining steps are skipped.
                                    if (stTempList.TerminalData.ContainsKey(strColTemp))
                                    {
                                        strData = SSCommon.GetComboValue(stTempList.UserSounds, strColTemp, strData, strReleaseType, strDeviceName, strDeviceType, ref strCol3, ref blnUpdate);
                                        if (blnUpdate)
                                        {
                                            SSCommon.TDataListWrite(ref stTempList, strColTemp, strData);
                                            SetCustomSoundParam(form, stTempList, strColTemp, strCol3);
                                            blnCopyData = true;
                                            continue;
                                        }
                                    }
                                }



                                // Unchanged values are skipped. The cell value is compared with
                                // the working list when it holds the key, and otherwise with the
                                // base data. A column reaches the writes below only when neither
                                // holds the key or the values differ.
                                if (stTempList.TerminalData.ContainsKey(strColTemp))
                                {
                                    if (SSCommon.TDataListRead(stTempList, strColTemp) == strData)
                                    {
                                        continue;
                                    }
                                }
                                else if (stTerminalBase.TerminalData.ContainsKey(strColTemp) && SSCommon.TBDataListRead(stTerminalBase, strColTemp) == strData)
                                {
                                    continue;
                                }

                                // Keys absent from the working list are never written under their
                                // own name. ExtractionSameKey splits them into a group key
                                // (strSameKey) and a per-item suffix (strCol2). With no group key,
                                // the fixed alias mapping in the else branch is used instead.
                                if (!stTempList.TerminalData.ContainsKey(strColTemp))
                                {
                                    strSameKey = string.Empty;
                                    strCol2 = string.Empty;
                                    strSameKey = SSCommon.ExtractionSameKey(strColTemp, ref strCol2);
                                    if (!string.IsNullOrEmpty(strSameKey))
                                    {
                                        // The raw cell text replaces any value derived above, so
                                        // boolean, combo and form-specific translations do not
                                        // apply to grouped keys.
                                        strData = SSCommon.TryParseString(gdBase.GetData(intRows, strCol));
                                        // First switch: groups whose value is stored by helper
                                        // methods, or that need a default before the empty check.
                                        switch (strSameKey)
                                        {
                                            case SSConst.GROUPKEY_CA_DP_CONTACT_GROUP01_VER3:
                                            case SSConst.GROUPKEY_CA_DP_CONTACT_GROUP02_VER3:
                                            case SSConst.GROUPKEY_CA_DP_CONTACT_GROUP03_VER3:
                                            case SSConst.GROUPKEY_CA_DP_CONTACT_GROUP04_VER3:
                                            case SSConst.GROUPKEY_CA_DP_CONTACT_GROUP05_VER3:
                                            case SSConst.GROUPKEY_CA_DP_CONTACT_GROUP06_VER3:
                                            case SSConst.GROUPKEY_CA_DP_CONTACT_GROUP07_VER3:
                                            case SSConst.GROUPKEY_CA_DP_CONTACT_GROUP08_VER3:
                                            case SSConst.GROUPKEY_CA_DP_CONTACT_GROUP09_VER3:
                                            case SSConst.GROUPKEY_CA_DP_CONTACT_GROUP10_VER3:
                                                saveDpContactGroup(strSameKey, strCol2, strData, strReleaseType, ref stTempList);
                                                break;
                                            case SSConst.GROUPKEY_DS_SCAN_MONITORING_TYPE:
                                                // An empty scan monitoring type becomes CODE_NO, so
                                                // it passes the empty check below and is still
                                                // recorded with a trailing delimiter.
                                                if (string.IsNullOrEmpty(strData))
                                                {
                                                    strData = SSConst.CODE_NO;
                                                }
                                                break;
                                            // Timer change values come in pairs: the GRP column
                                            // keeps its value in strCallWait, and the later PRI
                                            // column passes both values to the save helper. The
                                            // GRP column must come before its PRI column in
                                            // aryColList, or the PRI save uses a stale or empty
                                            // group value.
                                            case SSConst.GROUPKEY_CA_CALL_TIMER_CHG_GRP:
                                                strCallWait = strData;
                                                break;
                                            case SSConst.GROUPKEY_CA_CALL_TIMER_CHG_PRI:
                                                SaveCallTimerChg(strCol2, strCallWait, strData, ref stTempList);
                                                break;
                                            case SSConst.GROUPKEY_CA_CONTACT_INPUT1_TIMER_CHG_GRP:
                                            case SSConst.GROUPKEY_CA_CONTACT_INPUT2_TIMER_CHG_GRP:
                                            case SSConst.GROUPKEY_CA_CONTACT_INPUT3_TIMER_CHG_GRP:
                                            case SSConst.GROUPKEY_CA_CONTACT_INPUT4_TIMER_CHG_GRP:
                                            case SSConst.GROUPKEY_CA_CONTACT_INPUT5_TIMER_CHG_GRP:
                                            case SSConst.GROUPKEY_CA_CONTACT_INPUT6_TIMER_CHG_GRP:
                                                strCallWait = strData;
                                                break;
                                            case SSConst.GROUPKEY_CA_CONTACT_INPUT1_TIMER_CHG_PRI:
                                                SaveContactInputTimerChgData("1", strCol2, strCallWait, strData, ref stTempList);
                                                break;
                                            case SSConst.GROUPKEY_CA_CONTACT_INPUT2_TIMER_CHG_PRI:
                                                SaveContactInputTimerChgData("2", strCol2, strCallWait, strData, ref stTempList);
                                                break;
                                            case SSConst.GROUPKEY_CA_CONTACT_INPUT3_TIMER_CHG_PRI:
                                                SaveContactInputTimerChgData("3", strCol2, strCallWait, strData, ref stTempList);
                                                break;
                                            case SSConst.GROUPKEY_CA_CONTACT_INPUT4_TIMER_CHG_PRI:
                                                SaveContactInputTimerChgData("4", strCol2, strCallWait, strData, ref stTempList);
                                                break;
                                            case SSConst.GROUPKEY_CA_CONTACT_INPUT5_TIMER_CHG_PRI:
                                                SaveContactInputTimerChgData("5", strCol2, strCallWait, strData, ref stTempList);
                                                break;
                                            case SSConst.GROUPKEY_CA_CONTACT_INPUT6_TIMER_CHG_PRI:
                                                SaveContactInputTimerChgData("6", strCol2, strCallWait, strData, ref stTempList);
                                                break;
                                        }

                                        // An empty value ends this column but still marks the row
                                        // for saving. For the helper-handled groups, the data is
                                        // already in stTempList by this point.
                                        if (string.IsNullOrEmpty(strData))
                                        {
                                            blnCopyData = true;
                                            continue;
                                        }

                                        // Second switch: builds composite values, gathers them in
                                        // the per-row collectors, and lets the post-column steps
                                        // write them.
                                        switch (strSameKey)
                                        {
                                            case SSConst.GROUPKEY_DS_SCAN_MONITORING_TYPE:
                                                // A scan monitoring type is stored together with its
                                                // detail column. Type 1 appends the TNO column and
                                                // type 2 the camera column for the same suffix, and
                                                // CODE_NO appends only the delimiter. Any other
                                                // value is logged and aborts the whole method with
                                                // false; rows saved earlier in this call stay saved.
                                                if (strData.Equals("1"))
                                                {
                                                    strData = strData + SSConst.DATADERIMITA + SSCommon.TryParseString(gdBase.GetData(intRows, SSConst.GROUPKEY_DS_SCAN_MONITORING_TNO + strCol2));
                                                }
                                                else if (strData.Equals("2"))
                                                {
                                                    strData = strData + SSConst.DATADERIMITA + SSCommon.TryParseString(gdBase.GetData(intRows, SSConst.GROUPKEY_DS_SCAN_MONITORING_CAMERA + strCol2));
                                                }
                                                else if (strData.Equals(SSConst.CODE_NO))
                                                {
                                                    strData = strData + SSConst.DATADERIMITA;
                                                }
                                                else
                                                {
                                                    SSCommon.WriteLog("Error::Parent::" + MethodBase.GetCurrentMethod().Name
                                                        + "::TYPE[" + SSConst.GROUPKEY_DS_SCAN_MONITORING_TYPE + strCol2
                                                        + "]=[" + strData + "] NG");
                                                    return functionReturnValue;
                                                }
                                                // Keyed by the suffix. SetScanMonitoringTDataList
                                                // writes these entries after the column loop, on the
                                                // monitoring form only.
                                                pDicScanValueRead.Add(strCol2, strData);
                                                break;
                                            case SSConst.GROUPKEY_CA_RING_TONE_KIND_CALL_USUALLY_NO:
                                                // The suffix with its underscores removed is the
                                                // target node key. It is used in TerminalBaseList,
                                                // IPTerminalList and the address book.
                                                strCol3 = strCol2.Replace("_", string.Empty);
                                                // IX rows store the selected value and its index in
                                                // the default sound list in two collectors. These
                                                // are later written to the two FU call tone kind
                                                // keys.
                                                if (bln_IX_DP)
                                                {
                                                    strRingIndex = SSCommon.GetSoundIndexFromValue(strData, stTempList.UserSounds, ComboBoxItems.DefaultSound);
                                                    pDicMonCallDefVerRead2.Add(strCol3, strData);
                                                    pDicMonCallDefVerRead3.Add(strCol3, strRingIndex);
                                                }
                                                else
                                                {
                                                    // Other rows pick the default sound table by this
                                                    // row's device type. EA, EAT, DVM and FA share one
                                                    // table, SPMIC and SOFT have their own, and every
                                                    // other type uses the generic Ver3 table.
                                                    Dictionary<string, string> dicDefaultIxSound = new Dictionary<string, string>();
                                                    if (SSConst.DEVICE_IXEA == strDeviceType || SSConst.DEVICE_IXEAT == strDeviceType || SSConst.DEVICE_IXDVM == strDeviceType || SSConst.DEVICE_IXFA == strDeviceType)
                                                    {
                                                        dicDefaultIxSound = ComboBoxItems.DefaultSoundVer3EA_FA;
                                                    }
                                                    else if (SSConst.DEVICE_IXSPMIC == strDeviceType)
                                                    {
                                                        dicDefaultIxSound = ComboBoxItems.DefaultSoundVer3SPMIC;
                                                    }
                                                    else if (SSConst.DEVICE_IXSOFT == strDeviceType)
                                                    {
                                                        dicDefaultIxSound = ComboBoxItems.DefaultSoundVer3SOFT;
                                                    }
                                                    else
                                                    {
                                                        dicDefaultIxSound = ComboBoxItems.DefaultSoundVer3;
                                                    }
                                                    // The target's device type name is looked up only
                                                    // when the target node is in TerminalBaseList.
                                                    // Otherwise strTempEnMasterCode stays empty and is
                                                    // passed to HasContact as is.
                                                    TerminalBaseDataList stTempBase = null;
                                                    string strTempEnMasterCode = string.Empty;
                                                    if (MainDataList.TerminalBaseList.ContainsKey(strCol3))
                                                    {
                                                        stTempBase = MainDataList.TerminalBaseList[strCol3];
                                                        strTempEnMasterCode = MainDataList.DeviceTypes[SSCommon.TBDataListRead(stTempBase, SSConst.GROUPKEY_BI_DEVICE_TYPE)].KeyName;
                                                    }
                                                    strRingValue = string.Empty;
                                                    // Builds one string of six index/value pairs in a
                                                    // fixed order: call usually, priority, urgent, then
                                                    // input usually, priority, urgent. All parts are
                                                    // joined by DATADERIMITA, giving twelve fields and
                                                    // eleven delimiters. GetSoundIndexFromValueVer3
                                                    // returns the index and fills strRingValue through
                                                    // ref.
                                                    strRingIndex = SSCommon.GetSoundIndexFromValueVer3(strData, stTempList.UserSounds, dicDefaultIxSound, ref strRingValue);
                                                    strRingData = strRingIndex + SSConst.DATADERIMITA + strRingValue;

                                                    // The priority and urgent cells are read from
                                                    // sibling columns named by their group key plus the
                                                    // same suffix. All six tones for one target are
                                                    // therefore gathered while its call usually column
                                                    // is processed.
                                                    strData = SSCommon.TryParseString(gdBase.GetData(intRows, SSConst.GROUPKEY_CA_RING_TONE_KIND_CALL_PRIORITY_NO + strCol2));
                                                    strRingValue = string.Empty;
                                                    strRingIndex = SSCommon.GetSoundIndexFromValueVer3(strData, stTempList.UserSounds, dicDefaultIxSound, ref strRingValue);
                                                    strRingData = strRingData + SSConst.DATADERIMITA + strRingIndex + SSConst.DATADERIMITA + strRingValue;

                                                    strData = SSCommon.TryParseString(gdBase.GetData(intRows, SSConst.GROUPKEY_CA_RING_TONE_KIND_CALL_URGENT_NO + strCol2));
                                                    strRingValue = string.Empty;
                                                    strRingIndex = SSCommon.GetSoundIndexFromValueVer3(strData, stTempList.UserSounds, dicDefaultIxSound, ref strRingValue);
                                                    strRingData = strRingData + SSConst.DATADERIMITA + strRingIndex + SSConst.DATADERIMITA + strRingValue;

                                                    strData = SSCommon.TryParseString(gdBase.GetData(intRows, SSConst.GROUPKEY_CA_RING_TONE_KIND_INPUT_USUALLY_NO + strCol2));
                                                    strRingValue = string.Empty;
                                                    // An input tone is stored as CODE_NO with an empty
                                                    // value in three cases: the target device type has
                                                    // no contact, the target is in IPTerminalList, or
                                                    // the target's address book entry has CODE_CHECKED
                                                    // as its second element. That entry must then have
                                                    // at least two elements. Otherwise the cell value is
                                                    // converted like the call tones.
                                                    if (!Device.HasContact(strTempEnMasterCode) || MainDataList.IPTerminalList.ContainsKey(strCol3))
                                                    {
                                                        strRingIndex = SSConst.CODE_NO;
                                                    }
                                                    else if (stTempList.AddressBook.ContainsKey(strCol3) && stTempList.AddressBook[strCol3][1] == SSConst.CODE_CHECKED)
                                                    {
                                                        strRingIndex = SSConst.CODE_NO;
                                                    }
                                                    else
                                                    {
                                                        strRingIndex = SSCommon.GetSoundIndexFromValueVer3(strData, stTempList.UserSounds, dicDefaultIxSound, ref strRingValue);
                                                    }
                                                    strRingData = strRingData + SSConst.DATADERIMITA + strRingIndex + SSConst.DATADERIMITA + strRingValue;

                                                    strData = SSCommon.TryParseString(gdBase.GetData(intRows, SSConst.GROUPKEY_CA_RING_TONE_KIND_INPUT_PRIORITY_NO + strCol2));
                                                    strRingValue = string.Empty;
                                                    if (!Device.HasContact(strTempEnMasterCode) || MainDataList.IPTerminalList.ContainsKey(strCol3))
                                                    {
                                                        strRingIndex = SSConst.CODE_NO;
                                                    }
                                                    else if (stTempList.AddressBook.ContainsKey(strCol3) && stTempList.AddressBook[strCol3][1] == SSConst.CODE_CHECKED)
                                                    {
                                                        strRingIndex = SSConst.CODE_NO;
                                                    }
                                                    else
                                                    {
                                                        strRingIndex = SSCommon.GetSoundIndexFromValueVer3(strData, stTempList.UserSounds, dicDefaultIxSound, ref strRingValue);
                                                    }
                                                    strRingData = strRingData + SSConst.DATADERIMITA + strRingIndex + SSConst.DATADERIMITA + strRingValue;

                                                    strData = SSCommon.TryParseString(gdBase.GetData(intRows, SSConst.GROUPKEY_CA_RING_TONE_KIND_INPUT_URGENT_NO + strCol2));
                                                    strRingValue = string.Empty;
                                                    if (!Device.HasContact(strTempEnMasterCode) || MainDataList.IPTerminalList.ContainsKey(strCol3))
                                                    {
                                                        strRingIndex = SSConst.CODE_NO;
                                                    }
                                                    else if (stTempList.AddressBook.ContainsKey(strCol3) && stTempList.AddressBook[strCol3][1] == SSConst.CODE_CHECKED)
                                                    {
                                                        strRingIndex = SSConst.CODE_NO;
                                                    }
                                                    else
                                                    {
                                                        strRingIndex = SSCommon.GetSoundIndexFromValueVer3(strData, stTempList.UserSounds, dicDefaultIxSound, ref strRingValue);
                                                    }
                                                    strRingData = strRingData + SSConst.DATADERIMITA + strRingIndex + SSConst.DATADERIMITA + strRingValue;
                                                    // One entry per target node. It is applied after the
                                                    // column loop, and only when the collector is not
                                                    // empty.
                                                    pDicMonCallDefVerRead.Add(strCol3, strRingData);
                                                }
                                                break;
                                            case SSConst.GROUPKEY_CA_RING_TONE_KIND_INPUT_USUALLY_NO:
                                                // For input tones, only IX rows store anything here:
                                                // the value and its default-list index go to the two
                                                // contact call sound collectors. Non-IX rows already
                                                // captured their input tones in the call usually
                                                // case.
                                                strCol3 = strCol2.Replace("_", string.Empty);
                                                if (bln_IX_DP)
                                                {
                                                    strRingIndex = SSCommon.GetSoundIndexFromValue(strData, stTempList.UserSounds, ComboBoxItems.DefaultSound);
                                                    pDicMonCallDefVerRead4.Add(strCol3, strData);
                                                    pDicMonCallOutInpVerRead.Add(strCol3, strRingIndex);
                                                }
                                                break;
                                        }
                                    }
                                    else
                                    {
                                        // Keys with no group are aliases. Contact input group and
                                        // priority columns go to their DST keys. Speed dial
                                        // GRP/GPA number and TNO/GRP/GPA/APA priority variants of
                                        // buttons 1 to 6 collapse onto one key per button, and max
                                        // monitor time goes to its VER3 key. Any other key is not
                                        // written but still marks the row for saving.
                                        switch (strColTemp)
                                        {
                                            case SSConst.GROUPKEY_CA_CONTACT_INPUT1_GROUP:
                                                SSCommon.TDataListWrite(ref stTempList, SSConst.GROUPKEY_CA_CONTACT_INPUT1_DST_GRUP_GRP, strData);
                                                break;
                                            case SSConst.GROUPKEY_CA_CONTACT_INPUT1_PRIORITY:
                                                SSCommon.TDataListWrite(ref stTempList, SSConst.GROUPKEY_CA_CONTACT_INPUT1_DST_GRUP_PRI, strData);
                                                break;
                                            case SSConst.GROUPKEY_CA_CONTACT_INPUT2_GROUP:
                                                SSCommon.TDataListWrite(ref stTempList, SSConst.GROUPKEY_CA_CONTACT_INPUT2_DST_GRUP_GRP, strData);
                                                break;
                                            case SSConst.GROUPKEY_CA_CONTACT_INPUT2_PRIORITY:
                                                SSCommon.TDataListWrite(ref stTempList, SSConst.GROUPKEY_CA_CONTACT_INPUT2_DST_GRUP_PRI, strData);
                                                break;
                                            case SSConst.GROUPKEY_CA_CONTACT_INPUT3_GROUP:
                                                SSCommon.TDataListWrite(ref stTempList, SSConst.GROUPKEY_CA_CONTACT_INPUT3_DST_GRUP_GRP, strData);
                                                break;
                                            case SSConst.GROUPKEY_CA_CONTACT_INPUT3_PRIORITY:
                                                SSCommon.TDataListWrite(ref stTempList, SSConst.GROUPKEY_CA_CONTACT_INPUT3_DST_GRUP_PRI, strData);
                                                break;
                                            case SSConst.GROUPKEY_CA_CONTACT_INPUT4_GROUP:
                                                SSCommon.TDataListWrite(ref stTempList, SSConst.GROUPKEY_CA_CONTACT_INPUT4_DST_GRUP_GRP, strData);
                                                break;
                                            case SSConst.GROUPKEY_CA_CONTACT_INPUT4_PRIORITY:
                                                SSCommon.TDataListWrite(ref stTempList, SSConst.GROUPKEY_CA_CONTACT_INPUT4_DST_GRUP_PRI, strData);
                                                break;
                                            case SSConst.GROUPKEY_CA_CONTACT_INPUT5_GROUP:
                                                SSCommon.TDataListWrite(ref stTempList, SSConst.GROUPKEY_CA_CONTACT_INPUT5_DST_GRUP_GRP, strData);
                                                break;
                                            case SSConst.GROUPKEY_CA_CONTACT_INPUT5_PRIORITY:
                                                SSCommon.TDataListWrite(ref stTempList, SSConst.GROUPKEY_CA_CONTACT_INPUT5_DST_GRUP_PRI, strData);
                                                break;
                                            case SSConst.GROUPKEY_CA_CONTACT_INPUT6_GROUP:
                                                SSCommon.TDataListWrite(ref stTempList, SSConst.GROUPKEY_CA_CONTACT_INPUT6_DST_GRUP_GRP, strData);
                                                break;
                                            case SSConst.GROUPKEY_CA_CONTACT_INPUT6_PRIORITY:
                                                SSCommon.TDataListWrite(ref stTempList, SSConst.GROUPKEY_CA_CONTACT_INPUT6_DST_GRUP_PRI, strData);
                                                break;
                                            case SSConst.GROUPKEY_DS_SPEEDDIAL_BTN_1_GRP_GNO:
                                            case SSConst.GROUPKEY_DS_SPEEDDIAL_BTN_1_GPA_GNO:
                                                // For button 1, whichever of the GRP or GPA number
                                                // columns differs from the stored data is written to
                                                // the single BTN_1_GNO key. If both differ, the one
                                                // later in aryColList wins.
                                                SSCommon.TDataListWrite(ref stTempList, SSConst.GROUPKEY_DS_SPEEDDIAL_BTN_1_GNO, strData);
                                                break;
                                            case SSConst.GROUPKEY_DS_SPEEDDIAL_BTN_2_GRP_GNO:
                                            case SSConst.GROUPKEY_DS_SPEEDDIAL_BTN_2_GPA_GNO:
                                                SSCommon.TDataListWrite(ref stTempList, SSConst.GROUPKEY_DS_SPEEDDIAL_BTN_2_GNO, strData);
                                                break;
                                            case SSConst.GROUPKEY_DS_SPEEDDIAL_BTN_3_GRP_GNO:
                                            case SSConst.GROUPKEY_DS_SPEEDDIAL_BTN_3_GPA_GNO:
                                                SSCommon.TDataListWrite(ref stTempList, SSConst.GROUPKEY_DS_SPEEDDIAL_BTN_3_GNO, strData);
                                                break;
                                            case SSConst.GROUPKEY_DS_SPEEDDIAL_BTN_4_GRP_GNO:
                                            case SSConst.GROUPKEY_DS_SPEEDDIAL_BTN_4_GPA_GNO:
                                                SSCommon.TDataListWrite(ref stTempList, SSConst.GROUPKEY_DS_SPEEDDIAL_BTN_4_GNO, strData);
                                                break;
                                            case SSConst.GROUPKEY_DS_SPEEDDIAL_BTN_5_GRP_GNO:
                                            case SSConst.GROUPKEY_DS_SPEEDDIAL_BTN_5_GPA_GNO:
                                                SSCommon.TDataListWrite(ref stTempList, SSConst.GROUPKEY_DS_SPEEDDIAL_BTN_5_GNO, strData);
                                                break;
                                            case SSConst.GROUPKEY_DS_SPEEDDIAL_BTN_6_GRP_GNO:
                                            case SSConst.GROUPKEY_DS_SPEEDDIAL_BTN_6_GPA_GNO:
                                                SSCommon.TDataListWrite(ref stTempList, SSConst.GROUPKEY_DS_SPEEDDIAL_BTN_6_GNO, strData);
                                                break;
                                            case SSConst.GROUPKEY_DS_SPEEDDIAL_BTN_1_TNO_PRI:
                                            case SSConst.GROUPKEY_DS_SPEEDDIAL_BTN_1_GRP_PRI:
                                            case SSConst.GROUPKEY_DS_SPEEDDIAL_BTN_1_GPA_PRI:
                                            case SSConst.GROUPKEY_DS_SPEEDDIAL_BTN_1_APA_PRI:
                                                SSCommon.TDataListWrite(ref stTempList, SSConst.GROUPKEY_DS_SPEEDDIAL_BTN_1_PRI, strData);
                                                break;
                                            case SSConst.GROUPKEY_DS_SPEEDDIAL_BTN_2_TNO_PRI:
                                            case SSConst.GROUPKEY_DS_SPEEDDIAL_BTN_2_GRP_PRI:
                                            case SSConst.GROUPKEY_DS_SPEEDDIAL_BTN_2_GPA_PRI:
                                            case SSConst.GROUPKEY_DS_SPEEDDIAL_BTN_2_APA_PRI:
                                                SSCommon.TDataListWrite(ref stTempList, SSConst.GROUPKEY_DS_SPEEDDIAL_BTN_2_PRI, strData);
                                                break;
                                            case SSConst.GROUPKEY_DS_SPEEDDIAL_BTN_3_TNO_PRI:
                                            case SSConst.GROUPKEY_DS_SPEEDDIAL_BTN_3_GRP_PRI:
                                            case SSConst.GROUPKEY_DS_SPEEDDIAL_BTN_3_GPA_PRI:
                                            case SSConst.GROUPKEY_DS_SPEEDDIAL_BTN_3_APA_PRI:
                                                SSCommon.TDataListWrite(ref stTempList, SSConst.GROUPKEY_DS_SPEEDDIAL_BTN_3_PRI, strData);
                                                break;
                                            case SSConst.GROUPKEY_DS_SPEEDDIAL_BTN_4_TNO_PRI:
                                            case SSConst.GROUPKEY_DS_SPEEDDIAL_BTN_4_GRP_PRI:
                                            case SSConst.GROUPKEY_DS_SPEEDDIAL_BTN_4_GPA_PRI:
                                            case SSConst.GROUPKEY_DS_SPEEDDIAL_BTN_4_APA_PRI:
                                                SSCommon.TDataListWrite(ref stTempList, SSConst.GROUPKEY_DS_SPEEDDIAL_BTN_4_PRI, strData);
                                                break;
                                            case SSConst.GROUPKEY_DS_SPEEDDIAL_BTN_5_TNO_PRI:
                                            case SSConst.GROUPKEY_DS_SPEEDDIAL_BTN_5_GRP_PRI:
                                            case SSConst.GROUPKEY_DS_SPEEDDIAL_BTN_5_GPA_PRI:
                                            case SSConst.GROUPKEY_DS_SPEEDDIAL_BTN_5_APA_PRI:
                                                SSCommon.TDataListWrite(ref stTempList, SSConst.GROUPKEY_DS_SPEEDDIAL_BTN_5_PRI, strData);
                                                break;
                                            case SSConst.GROUPKEY_DS_SPEEDDIAL_BTN_6_TNO_PRI:
                                            case SSConst.GROUPKEY_DS_SPEEDDIAL_BTN_6_GRP_PRI:
                                            case SSConst.GROUPKEY_DS_SPEEDDIAL_BTN_6_GPA_PRI:
                                            case SSConst.GROUPKEY_DS_SPEEDDIAL_BTN_6_APA_PRI:
                                                SSCommon.TDataListWrite(ref stTempList, SSConst.GROUPKEY_DS_SPEEDDIAL_BTN_6_PRI, strData);
                                                break;
                                            case SSConst.GROUPKEY_DS_MAX_MONITOR_TIME:
                                                SSCommon.TDataListWrite(ref stTempList, SSConst.GROUPKEY_DS_MAX_MONITOR_TIME_VER3, strData);
                                                break;
                                        }
                                        blnCopyData = true;
                                    }
                                }
                                else
                                {
                                    // Keys present in the working list are written directly, after
                                    // any speed dial device list has been copied.
                                    List<string> speedDialDeviceList = null;
                                    // Device lists are copied only when the loaded data includes
                                    // the button 1 device list key. The list comes from the cell's
                                    // user data; user data that is not a List<string> makes the
                                    // List constructor throw ArgumentNullException.
                                    if (stTempList.AllSettingList.Contains(SSConst.GROUPKEY_DS_SPEEDDIAL_BTN_1_DEVICE_LIST))
                                    {
                                        switch (strColTemp)
                                        {
                                            // Buttons 1 to 8 use explicit indexes into
                                            // SpeedDialDeviceList.
                                            case SSConst.GROUPKEY_DS_SPEEDDIAL_BTN_1_DEVICE_LIST:
                                                speedDialDeviceList = gdBase.GetUserData(intRows, strColTemp) as List<string>;
                                                stTempList.SpeedDialDeviceList[1] = new List<string>(speedDialDeviceList);
                                                break;
                                            case SSConst.GROUPKEY_DS_SPEEDDIAL_BTN_2_DEVICE_LIST:
                                                speedDialDeviceList = gdBase.GetUserData(intRows, strColTemp) as List<string>;
                                                stTempList.SpeedDialDeviceList[2] = new List<string>(speedDialDeviceList);
                                                break;
                                            case SSConst.GROUPKEY_DS_SPEEDDIAL_BTN_3_DEVICE_LIST:
                                                speedDialDeviceList = gdBase.GetUserData(intRows, strColTemp) as List<string>;
                                                stTempList.SpeedDialDeviceList[3] = new List<string>(speedDialDeviceList);
                                                break;
                                            case SSConst.GROUPKEY_DS_SPEEDDIAL_BTN_4_DEVICE_LIST:
                                                speedDialDeviceList = gdBase.GetUserData(intRows, strColTemp) as List<string>;
                                                stTempList.SpeedDialDeviceList[4] = new List<string>(speedDialDeviceList);
                                                break;
                                            case SSConst.GROUPKEY_DS_SPEEDDIAL_BTN_5_DEVICE_LIST:
                                                speedDialDeviceList = gdBase.GetUserData(intRows, strColTemp) as List<string>;
                                                stTempList.SpeedDialDeviceList[5] = new List<string>(speedDialDeviceList);
                                                break;
                                            case SSConst.GROUPKEY_DS_SPEEDDIAL_BTN_6_DEVICE_LIST:
                                                speedDialDeviceList = gdBase.GetUserData(intRows, strColTemp) as List<string>;
                                                stTempList.SpeedDialDeviceList[6] = new List<string>(speedDialDeviceList);
                                                break;
                                            case SSConst.GROUPKEY_DS_SPEEDDIAL_BTN_7_DEVICE_LIST:
                                                speedDialDeviceList = gdBase.GetUserData(intRows, strColTemp) as List<string>;
                                                stTempList.SpeedDialDeviceList[7] = new List<string>(speedDialDeviceList);
                                                break;
                                            case SSConst.GROUPKEY_DS_SPEEDDIAL_BTN_8_DEVICE_LIST:
                                                speedDialDeviceList = gdBase.GetUserData(intRows, strColTemp) as List<string>;
                                                stTempList.SpeedDialDeviceList[8] = new List<string>(speedDialDeviceList);
                                                break;
                                            case SSConst.GROUPKEY_DS_SPEEDDIAL_BTN_9_DEVICE_LIST:
                                            case SSConst.GROUPKEY_DS_SPEEDDIAL_BTN_10_DEVICE_LIST:
                                            case SSConst.GROUPKEY_DS_SPEEDDIAL_BTN_11_DEVICE_LIST:
                                            case SSConst.GROUPKEY_DS_SPEEDDIAL_BTN_12_DEVICE_LIST:
                                            case SSConst.GROUPKEY_DS_SPEEDDIAL_BTN_13_DEVICE_LIST:
                                            case SSConst.GROUPKEY_DS_SPEEDDIAL_BTN_14_DEVICE_LIST:
                                            case SSConst.GROUPKEY_DS_SPEEDDIAL_BTN_15_DEVICE_LIST:
                                            case SSConst.GROUPKEY_DS_SPEEDDIAL_BTN_16_DEVICE_LIST:
                                            case SSConst.GROUPKEY_DS_SPEEDDIAL_BTN_17_DEVICE_LIST:
                                            case SSConst.GROUPKEY_DS_SPEEDDIAL_BTN_18_DEVICE_LIST:
                                            case SSConst.GROUPKEY_DS_SPEEDDIAL_BTN_19_DEVICE_LIST:
                                            case SSConst.GROUPKEY_DS_SPEEDDIAL_BTN_20_DEVICE_LIST:
                                            case SSConst.GROUPKEY_DS_SPEEDDIAL_BTN_21_DEVICE_LIST:
                                            case SSConst.GROUPKEY_DS_SPEEDDIAL_BTN_22_DEVICE_LIST:
                                            case SSConst.GROUPKEY_DS_SPEEDDIAL_BTN_23_DEVICE_LIST:
                                            case SSConst.GROUPKEY_DS_SPEEDDIAL_BTN_24_DEVICE_LIST:
                                            case SSConst.GROUPKEY_DS_SPEEDDIAL_BTN_25_DEVICE_LIST:
                                            case SSConst.GROUPKEY_DS_SPEEDDIAL_BTN_26_DEVICE_LIST:
                                            case SSConst.GROUPKEY_DS_SPEEDDIAL_BTN_27_DEVICE_LIST:
                                            case SSConst.GROUPKEY_DS_SPEEDDIAL_BTN_28_DEVICE_LIST:
                                            case SSConst.GROUPKEY_DS_SPEEDDIAL_BTN_29_DEVICE_LIST:
                                            case SSConst.GROUPKEY_DS_SPEEDDIAL_BTN_30_DEVICE_LIST:
                                            case SSConst.GROUPKEY_DS_SPEEDDIAL_BTN_31_DEVICE_LIST:
                                            case SSConst.GROUPKEY_DS_SPEEDDIAL_BTN_32_DEVICE_LIST:
                                            case SSConst.GROUPKEY_DS_SPEEDDIAL_BTN_33_DEVICE_LIST:
                                            case SSConst.GROUPKEY_DS_SPEEDDIAL_BTN_34_DEVICE_LIST:
                                            case SSConst.GROUPKEY_DS_SPEEDDIAL_BTN_35_DEVICE_LIST:
                                            case SSConst.GROUPKEY_DS_SPEEDDIAL_BTN_36_DEVICE_LIST:
                                            case SSConst.GROUPKEY_DS_SPEEDDIAL_BTN_37_DEVICE_LIST:
                                            case SSConst.GROUPKEY_DS_SPEEDDIAL_BTN_38_DEVICE_LIST:
                                            case SSConst.GROUPKEY_DS_SPEEDDIAL_BTN_39_DEVICE_LIST:
                                            case SSConst.GROUPKEY_DS_SPEEDDIAL_BTN_40_DEVICE_LIST:
                                            case SSConst.GROUPKEY_DS_SPEEDDIAL_BTN_41_DEVICE_LIST:
                                            case SSConst.GROUPKEY_DS_SPEEDDIAL_BTN_42_DEVICE_LIST:
                                            case SSConst.GROUPKEY_DS_SPEEDDIAL_BTN_43_DEVICE_LIST:
                                            case SSConst.GROUPKEY_DS_SPEEDDIAL_BTN_44_DEVICE_LIST:
                                            case SSConst.GROUPKEY_DS_SPEEDDIAL_BTN_45_DEVICE_LIST:
                                            case SSConst.GROUPKEY_DS_SPEEDDIAL_BTN_46_DEVICE_LIST:
                                            case SSConst.GROUPKEY_DS_SPEEDDIAL_BTN_47_DEVICE_LIST:
                                            case SSConst.GROUPKEY_DS_SPEEDDIAL_BTN_48_DEVICE_LIST:
                                            case SSConst.GROUPKEY_DS_SPEEDDIAL_BTN_49_DEVICE_LIST:
                                            case SSConst.GROUPKEY_DS_SPEEDDIAL_BTN_50_DEVICE_LIST:
                                                #region スピードダイアル新機能
                                                // Buttons 9 to 50 take their index from the fourth
                                                // underscore-separated part of the key. The key must
                                                // hold the button number at that position, otherwise
                                                // Split indexing or int.Parse throws.
                                                int BtnNumber = int.Parse(strColTemp.Split(new char[] { '_' })[3]);
                                                speedDialDeviceList = gdBase.GetUserData(intRows, strColTemp) as List<string>;
                                                stTempList.SpeedDialDeviceList[BtnNumber] = new List<string>(speedDialDeviceList);
                                                #endregion
                                                break;
                                        }
                                    }

                                    // CheckSpeedDialMode may replace the value, based on the base
                                    // data and the key, before it is written.
                                    strData = CheckSpeedDialMode(stTerminalBase, strColTemp, strData);

                                    SSCommon.TDataListWrite(ref stTempList, strColTemp, strData);
                                    // On IX rows, contact output 1 time, time selection and usage
                                    // are also mirrored to their FU keys. The call group priority
                                    // is mirrored to the doorphone call priority key.
                                    if (strColTemp == SSConst.GROUPKEY_CU_CONTACT_OUTPUT_1_OUTPUT_TIME && bln_IX_DP != false)
                                    {
                                        SSCommon.TDataListWrite(ref stTempList, SSConst.GROUPKEY_FU_CONTACT_OUTPUT_1_TIME, strData);
                                    }
                                    else if (strColTemp == SSConst.GROUPKEY_CU_CONTACT_OUTPUT_1_OUTPUT_TIME_SEL && bln_IX_DP != false)
                                    {
                                        SSCommon.TDataListWrite(ref stTempList, SSConst.GROUPKEY_FU_CONTACT_OUTPUT_1_TIME_SEL, strData);
                                    }
                                    else if (strColTemp == SSConst.GROUPKEY_CU_CONTACT_OUTPUT_1_USAGE_VER3 && bln_IX_DP != false)
                                    {
                                        SSCommon.TDataListWrite(ref stTempList, SSConst.GROUPKEY_FU_CONTACT_OUTPUT_1_USE, strData);
                                    }
                                    else if (strColTemp == SSConst.GROUPKEY_CA_CALL_GROUP_PRI)
                                    {
                                        if (bln_IX_DP)
                                        {
                                            SSCommon.TDataListWrite(ref stTempList, SSConst.GROUPKEY_CA_DP_CALL_PRIORITY, strData);
                                        }
                                    }
                                    blnCopyData = true;
                                    SSCommon.WriteLog("Debug::Parent::" + MethodBase.GetCurrentMethod().Name
                                        + "::TERM:Key:value=["
                                        + SSCommon.TryParseString(gdBase.GetData(intRows, SSConst.GROUPKEY_BI_NODE_NO))
                                        + ":" + strCol + ":" + strData + "]");
                                }
                            }
                        }

                        #region 玄関接点リレー４動作グループ設定
                        // The post-column steps apply per-form data gathered from the columns or
                        // from the database. They need the full column pass to have finished and
                        // must run before the row is saved.
                        if (form.GetType() == typeof(ListDoorphoneContactGroup))
                        {
                            // Updates the doorphone unlock operation group data in stTempList
                            // using the database connection and this row's device type.
                            SSCommon.UpdateUnlockOprationGroupData(SqlConn, ref stTempList, strDeviceType);
                        }
                        #endregion 玄関接点リレー４動作グループ設定
                        if (form.GetType() == typeof(ListMonitoring))
                        {
                            SetScanMonitoringTDataList(ref stTempList, pDicScanValueRead);
                        }
                        // The six-pair ring tone entries are applied only when at least one was
                        // collected. IX rows always write the four FU sound keys, even when their
                        // collectors are empty.
                        if (form.GetType() == typeof(ListCallToneRegist))
                        {
                            if (pDicMonCallDefVerRead.Count != 0)
                            {
                                SetRingToneKindTDataList(ref stTempList, pDicMonCallDefVerRead);
                            }
                            if (bln_IX_DP)
                            {
                                SetRingToneKindTDataList(ref stTempList, SSConst.GROUPKEY_FU_CALL_TONE_KIND, pDicMonCallDefVerRead2);
                                SetRingToneKindTDataList(ref stTempList, SSConst.GROUPKEY_FU_CALL_TONE_KIND_VER2, pDicMonCallDefVerRead3);
                                SetRingToneKindTDataList(ref stTempList, SSConst.GROUPKEY_FU_CONTACT_CALL_SOUND, pDicMonCallDefVerRead4);
                                SetRingToneKindTDataList(ref stTempList, SSConst.GROUPKEY_FU_CONTACT_CALL_SOUND_VER2, pDicMonCallOutInpVerRead);
                            }
                        }

                        if (form.GetType() == typeof(ListSpeedDialBtn))
                        {
                            // Speed dial clearing: IX terminals clear buttons 1 to 6 one at a time
                            // through their MODE keys, and other terminals use ClearSpeedDialData.
                            if (Device.IsIxTerminal(strDeviceType))
                            {
                                ClearSpeedDialDataIX(ref stTempList, stTerminalBase, SSConst.GROUPKEY_DS_SPEEDDIAL_BTN_1_MODE);
                                ClearSpeedDialDataIX(ref stTempList, stTerminalBase, SSConst.GROUPKEY_DS_SPEEDDIAL_BTN_2_MODE);
                                ClearSpeedDialDataIX(ref stTempList, stTerminalBase, SSConst.GROUPKEY_DS_SPEEDDIAL_BTN_3_MODE);
                                ClearSpeedDialDataIX(ref stTempList, stTerminalBase, SSConst.GROUPKEY_DS_SPEEDDIAL_BTN_4_MODE);
                                ClearSpeedDialDataIX(ref stTempList, stTerminalBase, SSConst.GROUPKEY_DS_SPEEDDIAL_BTN_5_MODE);
                                ClearSpeedDialDataIX(ref stTempList, stTerminalBase, SSConst.GROUPKEY_DS_SPEEDDIAL_BTN_6_MODE);
                            }
                            else
                            {
                                ClearSpeedDialData(ref stTempList, stTerminalBase);
                            }
                        }

                        // A saved row adds its node number to the caller's list and is written
                        // through ReadWriteSettingFile with the working list, the base data and
                        // the SQL key list.
                        if (blnCopyData)
                        {
                            arySaveRows.Add(SSCommon.TryParseString(gdBase.GetData(intRows, SSConst.GROUPKEY_BI_NODE_NO)));
                            SSCommon.ReadWriteSettingFile(SqlConn, strBiNode, stTempList, stTerminalBase, null, lstSqlKey, false);
                        }

                        // The edit flag is cleared for every processed row, whether it was saved
                        // or not.
                        gdBase.SetData(intRows, SSConst.GROUPKEY_EDIT_ROW, false);
                    }
                    // strWriteNode is extended with extra node groups from AddSaveDataNode. With
                    // prefix "BI" and returned nodes a and b, it becomes BI, a and b joined by
                    // DATADERIMITA.
                    List<string> lstAddNode = SSCommon.AddSaveDataNode(strWriteNode, bln_IX_MON);
                    i = 0;
                    for (i = 0; i <= lstAddNode.Count - 1; i++)
                    {
                        strWriteNode = strWriteNode + SSConst.DATADERIMITA + lstAddNode[i];
                    }

                    int intCol = 0;
                    i = 0;
                    // Resets cell colours for every saved column across all visible non-fixed
                    // rows, not only the processed ones. Cells showing the uneditable colour keep
                    // it, and all others get the editable colour.
                    for (i = 0; i <= aryColList.Count - 1; i++)
                    {
                        intCol = ((RowCol)((C1FlexGridBase)gdBase).Cols[aryColList[i]]).Index;
                        // Starting at Rows.Fixed skips the header rows.
                        j = ((RowColCollection)((C1FlexGridBase)gdBase).Rows).Fixed;
                        for (; j <= ((RowColCollection)((C1FlexGridBase)gdBase).Rows).Count - 1; j++)
                        {
                            if (((RowCol)((C1FlexGridBase)gdBase).Rows[j]).Visible)
                            {
                                CellRange objCellRange = ((C1FlexGridBase)gdBase).GetCellRange(j, intCol);
                                if (objCellRange.StyleDisplay.BackColor != SSConst.m_ColorUnEditable)
                                {
                                    objCellRange.StyleNew.BackColor = SSConst.m_ColorEditable;
                                }
                            }
                        }
                    }
                    // Success is reported even when no row was saved, for example when validation
                    // returned no rows.
                    functionReturnValue = true;
                }
                else
                {
                    // Without the grid nothing is validated or saved, and the method returns
                    // false.
                    SSCommon.WriteLog("Error::Parent::" + MethodBase.GetCurrentMethod().Name
                        + "::strSelNodeText=[" + strSelNodeText
                        + "] rlistForm.Controls BaseGrid Nothing");
                }
                SSCommon.WriteLog("Debug::Parent::" + MethodBase.GetCurrentMethod().Name + "::END    rstrMsg:strWriteNode=[" + rstrMsg + ":" + strWriteNode + "]");
            }
            catch (Exception excep)
            {
                // The exception is logged and rethrown unchanged; finally still ends the grid
                // update.
                SSCommon.WriteLog("Exception::Parent::" + MethodBase.GetCurrentMethod().Name
                    + "::" + excep);
                throw;
            }
            finally
            {
                // gdBase is null when the grid control was not found, so EndUpdate runs only when
                // BeginUpdate was called.
                if (gdBase != null)
                {
                    gdBase.EndUpdate();
                }
            }
            // Reached after the missing-grid path (false) or full processing (true). The early
            // returns inside try skip this line but still run finally.
            return functionReturnValue;
        }
    }
}
