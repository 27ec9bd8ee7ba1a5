/*
 * Checks the edited rows of a form's bulk-settings grid before they are saved, colours the cells
 * that fail and picks one warning message for the caller. The grid control named gdBase supplies
 * the column keys and the rows flagged in EDIT_ROW. For each such row, the node's stored settings,
 * address books and user sounds are read through the SQLiteConnection, and each editable cell
 * value is converted with GetComboValue and run through the item checks. Failing cells get the
 * error colour and one of them is selected. Passing cells still in the editing colour are recorded
 * in m_ChangeCellData so their colour can be reset once the whole grid passes. The result is true
 * when no cell failed or the grid is absent, and false otherwise.
 */
using System;
using System.Collections.Generic;

using System.Data.SQLite;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using SupportTool.ConfigFiles;
using SupportTool.Controls;

namespace SupportTool.Commons
{
    /// <summary>
    /// 設定フォームチェック
    /// </summary>
    public partial class ErrChkCommon
    {
        /// <summary>
        /// 一斉設定保存用
        /// 保存前チェック
        /// </summary>
        /// <param name="SqlConn">SQLiteConnection</param>
        /// <param name="form">保存対象フォーム</param>
        /// <param name="rstrMsg">メッセージ</param>
        /// <param name="aryColList">カラム名リスト</param>
        /// <param name="arySaveRows">保存対象行リスト</param>
        /// <returns>T:正常 F:エラー</returns>
        public bool IsSaveTerminalListCheckBase(SQLiteConnection SqlConn, Form form, ref string rstrMsg, ref List<string> aryColList, ref List<int> arySaveRows)
        {
            // Stays false until the end of the try block. The early return after a failed cell
            // hands back this false value, so the caller sees false exactly when at least one
            // checked cell failed.
            bool blnRet = false;
            try
            {
                // blnFocus and crngFocus hold the cell to select once checking ends. Most checks
                // set them only while blnFocus is still false, so the first failing cell in
                // row-then-column order is normally the one selected.
                bool blnFocus = false;
                CellRange crngFocus = new CellRange();
                CellRange crngCell;
                string strValue = string.Empty;
                string strTmp = string.Empty;
                string strKeyName = string.Empty;
                string strReleaseType = string.Empty;
                string strKeyNo = string.Empty;
                bool blnReturn = false;

                // Error flag for the cell being checked. Any failing check sets it, and it is
                // cleared after each eligible cell is coloured, so one cell's failure never
                // colours the next cell.
                bool blnErrColor = false;

                // Terminal numbers that failed IsRegisteredIpAddress, kept without duplicates. If
                // any are collected, their joined list replaces whatever message the cell checks
                // chose.
                List<string> ExceptionList = new List<string>();
                SSCommon.WriteLog("Debug::ErrChkCommon::" + MethodBase.GetCurrentMethod().Name + "::" + "START");

                // Without a gdBase control nothing is checked. A log line is written and the
                // method still returns true.
                if (form.Controls["gdBase"] != null)
                {
                    BaseGrid grdBase = (BaseGrid)form.Controls["gdBase"];
                    int j = 0;
                    int k = 0;
                    int m = 0;

                    ListHeaderStyle lst;

                    //列名リスト取得
                    for (j = grdBase.Cols.Fixed + grdBase.Cols.Frozen; j < grdBase.Cols.Count - 1; j++)
                    {
                        //16.0　追加対象条件 //.Visible追加
                        if (grdBase.Cols[j].Visible || SSCommon.IsNotVisibleCheckForm(form))
                        {
                            // Collects the names of visible columns, or of all columns when
                            // IsNotVisibleCheckForm allows hidden ones. Fixed and frozen columns
                            // and the last column are skipped. Names are appended to the caller's
                            // list, which is not cleared here.
                            aryColList.Add(grdBase.Cols[j].Name);
                        }
                    }

                    //変更行リスト取得
                    for (j = grdBase.Rows.Fixed; j < grdBase.Rows.Count; j++)
                    {
                        // Only visible rows whose EDIT_ROW value parses as true are checked. Their
                        // indexes are appended to arySaveRows and handed back through the ref
                        // parameter.
                        if (grdBase.Rows[j].Visible && SSCommon.TryParseBoolean(grdBase.GetData(j, "EDIT_ROW")))
                        {
                            arySaveRows.Add(j);
                        }
                    }

                    string strNodeNo = string.Empty;
                    TerminalDataList TDlst = null;
                    TerminalBaseDataList TBlst = null;
                    string strDeviceTypeCode;
                    string strDeviceTypeIx;
                    string strDeviceTypeKeyName;

                    // m_ChangeCellData is instance state shared with the end of this method. It is
                    // emptied here, filled with passing cells still in the editing colour, and
                    // read after the loop to restore their colours.
                    m_ChangeCellData.Clear();

                    Dictionary<int, List<string>> dicRegistedCamera = new Dictionary<int, List<string>>();  //カメラリスト
                    SSCommon.IsReadRegistedCamera(ref dicRegistedCamera);

                    Dictionary<string, List<string>> dicAddressBookData = null;
                    Dictionary<int, List<string>> dicNwAddressBookData = null;

                    for (k = 0; k < arySaveRows.Count; k++)
                    {
                        j = arySaveRows[k];

                        // BI_NODE_NO identifies the terminal whose stored data is loaded for this
                        // row. The same value is the key into MainDataList.TerminalBaseList below.
                        strNodeNo = SSCommon.TryParseString(grdBase.GetData(j, "BI_NODE_NO"));

                        // TDlst is rebuilt for every row, so the settings, address books and user
                        // sounds of one node never carry into the checks of the next row.
                        TDlst = new TerminalDataList();
                        SSCommon.SettingDataInit(ref TDlst);
                        SSCommon.IsDBDataMinimumRead(SqlConn, strNodeNo, ref TDlst, SSCommon.g_NextSelectName, false);

                        dicAddressBookData = new Dictionary<string, List<string>>();
                        SSCommon.DBAddressBookDataRead(SqlConn, strNodeNo, ref dicAddressBookData);
                        TDlst.AddressBook = dicAddressBookData;

                        dicNwAddressBookData = new Dictionary<int, List<string>>();
                        SSCommon.DBNwCameraAddressBookDataRead(SqlConn, strNodeNo, ref dicNwAddressBookData);
                        TDlst.NwCameraAddressBook = dicNwAddressBookData;

                        // User sounds are read from the database only when the terminal data has
                        // no SI_USR_SOUND_SET entry. Otherwise UserSounds keeps whatever
                        // SettingDataInit and IsDBDataMinimumRead left there. GetComboValue
                        // receives TDlst.UserSounds for every cell of the row.
                        if (!TDlst.TerminalData.ContainsKey("SI_USR_SOUND_SET"))
                        {
                            Dictionary<int, List<string>> dicUserSoundData = new Dictionary<int, List<string>>();
                            SSCommon.DBUserSoundDataRead(SqlConn, strNodeNo, ref dicUserSoundData);
                            TDlst.UserSounds = dicUserSoundData;
                        }

                        // The release type and the device type drive the key renaming and the
                        // value conversion below. strDeviceTypeIx and strDeviceTypeKeyName come
                        // from the DeviceTypes entry for the row's BI_DEVICE_TYPE code.
                        TBlst = MainDataList.TerminalBaseList[strNodeNo];
                        strReleaseType = SSCommon.ChkReleaseType(TBlst);
                        strDeviceTypeCode = SSCommon.TBDataListRead(TBlst, "BI_DEVICE_TYPE");
                        strDeviceTypeIx = MainDataList.DeviceTypes[strDeviceTypeCode].ItemFlag;
                        strDeviceTypeKeyName = MainDataList.DeviceTypes[strDeviceTypeCode].KeyName;

                        for (m = 0; m < aryColList.Count; m++)
                        {
                            // strKeyName is reloaded from aryColList for every column, so a rename
                            // made by the IX switch affects only the current cell.
                            strKeyName = aryColList[m];
                            strValue = string.Empty;

                            //C1列のチェック状態を取得する
                            if (grdBase.Cols[strKeyName].DataType != null &&
                                grdBase.Cols[strKeyName].DataType.Equals(typeof(bool)))
                            {
                                // Boolean columns are read by check state: Checked becomes "1" and
                                // Unchecked becomes "2". Any other state leaves strValue empty, so
                                // the raw cell data is read below.
                                if (grdBase.GetCellCheck(j, grdBase.Cols[strKeyName].Index).Equals(CheckEnum.Checked))
                                {
                                    strValue = "1";
                                }
                                else if (grdBase.GetCellCheck(j, grdBase.Cols[strKeyName].Index).Equals(CheckEnum.Unchecked))
                                {
                                    strValue = "2";
                                }
                            }

                            //チェック状態を取得出来ない場合
                            if (string.IsNullOrEmpty(strValue))
                            {
                                // Non-boolean columns, and boolean cells in neither check state,
                                // use the cell data converted to a string.
                                strValue = SSCommon.TryParseString(grdBase.GetData(j, strKeyName));
                            }

                            int intCol = grdBase.Cols[strKeyName].Index;
                            if (grdBase.Cols[strKeyName].Visible || SSCommon.IsNotVisibleCheckForm(form))
                            {
                                crngCell = grdBase.GetCellRange(j, intCol);
                                // Only editable cells are validated. Cells painted in the title
                                // colour or the uneditable colour, and cells showing an image, are
                                // skipped entirely: they are neither coloured nor recorded in
                                // m_ChangeCellData.
                                if (!(crngCell.StyleDisplay.BackColor == SSConst.m_TitleGridColor) &&
                                    !(crngCell.StyleDisplay.BackColor == SSConst.m_ColorUnEditable) &&
                                    crngCell.Image == null)
                                {
                                    // For the IX release type some columns are checked under
                                    // another key. For example, with strKeyName
                                    // "CA_CALL_GROUP_PRI", the lookups, conversion and checks
                                    // below use "CA_DP_CALL_PRIORITY". The unlock key column is
                                    // renamed only when Device.IsInterphone accepts the device key
                                    // name; otherwise the inner break leaves the name unchanged.
                                    if ("IX".Equals(strReleaseType))
                                    {
                                        switch (strKeyName)
                                        {
                                            case "CU_CONTACT_OUTPUT_1_USAGE_VER3":
                                                strKeyName = "CU_CONTACT_OUTPUT_1_USAGE";
                                                break;
                                            case "CU_CONTACT_OUTPUT_1_UNLOCK_KEY":
                                                if (!Device.IsInterphone(strDeviceTypeKeyName))
                                                {
                                                    break;
                                                }
                                                strKeyName = "FU_UNLOCK_KEY";
                                                break;
                                            case "CA_CALL_GROUP_PRI":
                                                strKeyName = "CA_DP_CALL_PRIORITY";
                                                break;
                                        }
                                    }
                                    // Keys that have an InputStyle entry go through the general
                                    // chain of checks. Every other key is split by
                                    // ExtractionSameKey and handled in the else branch.
                                    if (MainDataList.InputStyle.ContainsKey(strKeyName))
                                    {
                                        //値変換　キーのみ保持
                                        strKeyNo = string.Empty;
                                        blnReturn = false;

                                        // GetComboValue turns the grid value into the stored value
                                        // for this key, release type and device type. Every check
                                        // in this branch sees the converted value, not the grid
                                        // text.
                                        strValue = SSCommon.GetComboValue(TDlst.UserSounds, strKeyName, strValue, strReleaseType, strDeviceTypeIx, strDeviceTypeKeyName, ref strKeyNo, ref blnReturn);

                                        //項目チェック
                                        if (!IsInputItem(strKeyName, strValue))
                                        {
                                            // The checks in this chain all run, even after an
                                            // earlier one failed. Each one raises blnErrColor and
                                            // records this cell for focus only if no cell is
                                            // focused yet.
                                            blnErrColor = true;
                                            if (!blnFocus)
                                            {
                                                blnFocus = true;
                                                crngFocus = crngCell;
                                            }
                                        }

                                        //コンタクト出力チェック
                                        if (!CheckContactOutput(grdBase, j, strKeyName, strValue, strReleaseType, ref rstrMsg))
                                        {
                                            //すでに表示されているメッセージがあれば、それを優先させる
                                            blnErrColor = true;
                                            // CheckContactOutput receives rstrMsg by reference, so
                                            // any message it sets stays; no message is assigned at
                                            // this point.
                                            if (!blnFocus)
                                            {
                                                blnFocus = true;
                                                crngFocus = crngCell;
                                            }
                                        }

                                        //Ver4.0:最大モニタ時間チェック
                                        if (strKeyName.Equals("DS_MAX_MONITOR_TIME") && string.IsNullOrEmpty(strValue))
                                        {
                                            // An empty DS_MAX_MONITOR_TIME is accepted only when
                                            // the DS_MAX_MONITOR_TIME_SELECT cell of the same row
                                            // holds "-1". Any other selection, including an empty
                                            // one, fails the cell.
                                            strTmp = SSCommon.TryParseString(grdBase.GetData(j, "DS_MAX_MONITOR_TIME_SELECT"));
                                            if (strTmp != "-1")
                                            {
                                                blnErrColor = true;
                                                if (!blnFocus)
                                                {
                                                    blnFocus = true;
                                                    crngFocus = crngCell;
                                                }
                                            }
                                        }

                                        //Ver11.0 スキャンモニタ設定のチェック
                                        if (strKeyName.Equals("DS_SCAN_MONITORING_CHG_SINK"))
                                        {
                                            if (!CheckScanMonitoring(grdBase, j, strValue))
                                            {
                                                // CheckScanMonitoring looks at the same row of
                                                // grdBase. On failure the relation warning replaces
                                                // any message chosen earlier, because this
                                                // assignment does not test for an empty rstrMsg.
                                                rstrMsg = MessageCommon.MsgWarListUpdate_Relation;
                                                blnErrColor = true;
                                                if (!blnFocus)
                                                {
                                                    blnFocus = true;
                                                    crngFocus = crngCell;
                                                }
                                            }
                                        }

                                        //回転灯の最大使用数チェック
                                        //回転灯を最大3つまで設定可能とする
                                        if (!CheckRevolvingLight(TDlst, strKeyName, strValue))
                                        {
                                            // The revolving light message also overwrites rstrMsg
                                            // unconditionally. CheckRevolvingLight is given the
                                            // row's terminal data rather than the grid.
                                            rstrMsg = MessageCommon.MsgWarRevolLightMaxCnt;
                                            blnErrColor = true;
                                            if (!blnFocus)
                                            {
                                                blnFocus = true;
                                                crngFocus = crngCell;
                                            }
                                        }

                                        //親機スピードダイヤルの発報時間チェック
                                        if (!CheckSpeedDialOutputTime(grdBase, j, strKeyName, strValue))
                                        {
                                            //すでに表示されているメッセージがあれば、それを優先させる
                                            blnErrColor = true;
                                            // CheckSpeedDialOutputTime and CheckMVTermNoDigit set
                                            // no message here. If nothing else sets one,
                                            // MsgWarListUpdate is used when the cell is coloured.
                                            if (!blnFocus)
                                            {
                                                blnFocus = true;
                                                crngFocus = crngCell;
                                            }
                                        }

                                        //ボリューム発信のディジット数チェック
                                        if (!CheckMVTermNoDigit(TBlst, strKeyName, strValue))
                                        {
                                            //すでに表示されているメッセージがあれば、それを優先させる
                                            blnErrColor = true;
                                            if (!blnFocus)
                                            {
                                                blnFocus = true;
                                                crngFocus = crngCell;
                                            }
                                        }

                                        //認証キー重複設定
                                        // IX-DVFで認証キーが重複しているか
                                        if (!CheckDuplicationAuthenticationKeys(grdBase, TBlst, TDlst, j, strKeyName, strValue))
                                        {
                                            // 認証キー重複のエラーメッセージは出すのでブロック無し
                                            blnErrColor = true;
                                            if (!blnFocus)
                                            {
                                                blnFocus = true;
                                                crngFocus = crngCell;
                                            }
                                            // The duplicate-key message is used only when no
                                            // message exists yet. Its [ReplaceString] is filled
                                            // with the Code5 caption of the key from
                                            // HeaderCaptions.
                                            if (string.IsNullOrEmpty(rstrMsg))
                                            {
                                                rstrMsg = MessageCommon.MsgWarSettingDuplicate
                                                    .Replace("[ReplaceString]", MainDataList.HeaderCaptions[strKeyName].Code5);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        string strSameKeyNameNotEx = string.Empty;
                                        string strSameKeyNameExKeyNo = string.Empty;
                                        // ExtractionSameKey returns the base key of a numbered
                                        // column and hands its number back through
                                        // strSameKeyNameExKeyNo. Base plus number rebuilds the
                                        // names of sibling columns in the same group, as the scan
                                        // monitoring cases below do. An empty base key skips all
                                        // checks but still reaches the colouring step.
                                        strSameKeyNameNotEx = SSCommon.ExtractionSameKey(strKeyName, ref strSameKeyNameExKeyNo);

                                        //値変換　キーのみ保持
                                        strKeyNo = string.Empty;
                                        blnReturn = false;

                                        // Conversion uses the base key, so all numbered columns of
                                        // one group are converted by the same rules.
                                        strValue = SSCommon.GetComboValue(TDlst.UserSounds, strSameKeyNameNotEx, strValue, strReleaseType, strDeviceTypeIx, strDeviceTypeKeyName, ref strKeyNo, ref blnReturn);

                                        //項目チェック

                                        if (!string.IsNullOrEmpty(strSameKeyNameNotEx))
                                        {
                                            if (!IsInputItem(strSameKeyNameNotEx, strValue))
                                            {
                                                blnErrColor = true;
                                                SSCommon.WriteLog("Error::ErrChkCommon::" + MethodBase.GetCurrentMethod().Name + "::" + "IsInputItem strSameKeyName:strValue=[" + strSameKeyNameNotEx + ":" + strValue + "] false");
                                                if (!blnFocus)
                                                {
                                                    blnFocus = true;
                                                    crngFocus = crngCell;
                                                }
                                            }

                                            // Inside these cases, break leaves the switch. It
                                            // skips the remaining checks for this cell but not the
                                            // error colouring after it.
                                            switch (strSameKeyNameNotEx)
                                            {
                                                case "DS_SCAN_MONITORING_TYPE":
                                                    // The scan monitoring type cell treats "0" as empty.
                                                    // An empty type fails only when the same-numbered
                                                    // TNO or CAMERA cell has a value, so a group with
                                                    // all three cells empty passes.
                                                    strValue = SSCommon.TryParseString(grdBase.GetData(j, "DS_SCAN_MONITORING_TYPE" + strSameKeyNameExKeyNo));
                                                    if ("0" == strValue)
                                                    {
                                                        strValue = string.Empty;
                                                    }
                                                    if (string.IsNullOrEmpty(strValue) &&
                                                        (!string.IsNullOrEmpty(SSCommon.TryParseString(grdBase.GetData(j, "DS_SCAN_MONITORING_TNO" + strSameKeyNameExKeyNo))) ||
                                                         !string.IsNullOrEmpty(SSCommon.TryParseString(grdBase.GetData(j, "DS_SCAN_MONITORING_CAMERA" + strSameKeyNameExKeyNo)))))
                                                    {
                                                        blnErrColor = true;
                                                        if (!blnFocus)
                                                        {
                                                            blnFocus = true;
                                                            crngFocus = crngCell;
                                                        }
                                                    }
                                                    break;
                                                case "DS_SCAN_MONITORING_TNO":
                                                    // The terminal number is validated against the type
                                                    // cell with the same number, again treating "0" as
                                                    // empty. strValue is replaced by the raw grid value
                                                    // here, not the converted one.
                                                    strValue = SSCommon.TryParseString(grdBase.GetData(j, "DS_SCAN_MONITORING_TNO" + strSameKeyNameExKeyNo));
                                                    string strTermNoType = SSCommon.TryParseString(grdBase.GetData(j, "DS_SCAN_MONITORING_TYPE" + strSameKeyNameExKeyNo));

                                                    if ("0" == strTermNoType)
                                                    {
                                                        strTermNoType = string.Empty;
                                                    }

                                                    //何かタイプ指定しているときだけ数値チェックする
                                                    if (!string.IsNullOrEmpty(strValue))
                                                    {
                                                        // With type "1", the number must be a key of
                                                        // TerminalBaseList. When it is not, the message
                                                        // depends on whether the number is listed in
                                                        // IPTerminalList, and the break stops further checks
                                                        // for this cell.
                                                        if (strTermNoType.Equals("1"))
                                                        {
                                                            // 端末台帳に存在する番号出なければエラー 
                                                            if (!MainDataList.TerminalBaseList.ContainsKey(strValue))
                                                            {
                                                                blnErrColor = true;
                                                                if (!blnFocus)
                                                                {
                                                                    blnFocus = true;
                                                                    crngFocus = crngCell;
                                                                }
                                                                if (string.IsNullOrEmpty(rstrMsg))
                                                                {
                                                                    if (MainDataList.IPTerminalList.ContainsKey(strValue))
                                                                    {
                                                                        // #17813対応 : IP端末、存在しない場合のメッセージを新規で作成する
                                                                        rstrMsg = MessageCommon.MsgWarTermNotEntryIP;
                                                                    }
                                                                    else
                                                                    {
                                                                        rstrMsg = MessageCommon.MsgComWarTermNotFound;
                                                                    }
                                                                }
                                                                break;
                                                            }

                                                            // スキャンモニタに親機・デュアル端末を登録したか
                                                            string strScanDeviceKeyName = SSCommon.TBDataListRead(MainDataList.TerminalBaseList[strValue], "BI_DEVICE_TYPE");
                                                            string strScanDeviceNameKeyName = MainDataList.DeviceTypes[strScanDeviceKeyName].KeyName;
                                                            // A number whose device key name is accepted by
                                                            // Device.IsInterphone, or equals "IXW-MA", is
                                                            // rejected. Checking still continues to the address
                                                            // book tests below.
                                                            if (Device.IsInterphone(strScanDeviceNameKeyName) || strScanDeviceNameKeyName == "IXW-MA")
                                                            {
                                                                blnErrColor = true;
                                                                if (!blnFocus)
                                                                {
                                                                    blnFocus = true;
                                                                    crngFocus = crngCell;
                                                                }
                                                                if (string.IsNullOrEmpty(rstrMsg))
                                                                {
                                                                    rstrMsg = MessageCommon.MsgWarTermNotSupportType;
                                                                }
                                                            }

                                                            // アドレス帳の登録済み番号は引き出せるか：登録済み番号かどうか
                                                            if(!IsRegisteredIpAddress(strValue))
                                                            {
                                                                // A number that fails IsRegisteredIpAddress is added
                                                                // to ExceptionList. Unlike the other failures, it
                                                                // moves the focus to this cell even when an earlier
                                                                // cell was already chosen. The collected list later
                                                                // overrides the message.
                                                                if (!ExceptionList.Contains(strValue))
                                                                {
                                                                    ExceptionList.Add(strValue);
                                                                }
                                                                blnErrColor = true;
                                                                blnFocus = true;
                                                                crngFocus = crngCell;
                                                                break;
                                                            }

                                                            // アドレス帳の登録済み番号は引き出せるか：そもそもアドレス帳にあるか
                                                            if (!TDlst.AddressBook.ContainsKey(strValue))
                                                            {
                                                                // The number must also be a key of the row's address
                                                                // book read from the database.
                                                                blnErrColor = true;
                                                                if (!blnFocus)
                                                                {
                                                                    blnFocus = true;
                                                                    crngFocus = crngCell;
                                                                }
                                                                // The message is built in steps. The Code3 and Code5
                                                                // captions of the base key are wrapped in the
                                                                // language bracket strings, that text fills
                                                                // [strReplace1] of MsgComNotRegistered, and the
                                                                // Code2 caption of SI_ADDRESS_BOOK fills
                                                                // [strReplace2].
                                                                if (string.IsNullOrEmpty(rstrMsg))
                                                                {
                                                                    //"局番号"の"未登録"の文言より
                                                                    rstrMsg = SSConstLanguage.LanguageData.CmnBracketsOpen + MainDataList.HeaderCaptions[strSameKeyNameNotEx].Code3 + SSConstLanguage.LanguageData.CmnBracketsClose;
                                                                    rstrMsg = rstrMsg + SSConstLanguage.LanguageData.CmnBracketsHyphenOpen + MainDataList.HeaderCaptions[strSameKeyNameNotEx].Code5 + SSConstLanguage.LanguageData.CmnBracketsClose;
                                                                    //メッセージ[IP端末]
                                                                    rstrMsg = MessageCommon.MsgComNotRegistered.Replace("[strReplace1]", rstrMsg);
                                                                    rstrMsg = rstrMsg.Replace("[strReplace2]", MainDataList.HeaderCaptions["SI_ADDRESS_BOOK"].Code2);
                                                                }
                                                                break;
                                                            }

                                                            // アドレス帳の登録済み番号は引き出せるか：IP非通知を認める設定になっているか
                                                            if (TDlst.AddressBook[strValue][1] == "1")
                                                            {
                                                                // An address book entry whose second element is "1"
                                                                // is rejected with MsgWarTermNotEntryIP.
                                                                blnErrColor = true;
                                                                if (!blnFocus)
                                                                {
                                                                    blnFocus = true;
                                                                    crngFocus = crngCell;
                                                                }
                                                                if (string.IsNullOrEmpty(rstrMsg))
                                                                {
                                                                    rstrMsg = MessageCommon.MsgWarTermNotEntryIP;
                                                                }
                                                            }
                                                        }
                                                    }
                                                    else if (strTermNoType.Equals("1"))
                                                    {
                                                        // An empty number fails only when the type is "1".
                                                        // With any other type, an empty number passes.
                                                        blnErrColor = true;
                                                        if (!blnFocus)
                                                        {
                                                            blnFocus = true;
                                                            crngFocus = crngCell;
                                                        }
                                                    }
                                                    break;
                                                case "DS_SCAN_MONITORING_CAMERA":
                                                    strValue = SSCommon.TryParseString(grdBase.GetData(j, "DS_SCAN_MONITORING_CAMERA" + strSameKeyNameExKeyNo));
                                                    string strCaraType = SSCommon.TryParseString(grdBase.GetData(j, "DS_SCAN_MONITORING_TYPE" + strSameKeyNameExKeyNo));

                                                    if ("0" == strCaraType)
                                                    {
                                                        strCaraType = string.Empty;
                                                    }

                                                    if (!string.IsNullOrEmpty(strValue))
                                                    {
                                                        // With type "2", the camera value must equal the
                                                        // first element of some entry in the node's network
                                                        // camera address book, with both sides compared
                                                        // after SSCommon.TryParseInt32. blnErrFind turns
                                                        // true on a match, and the cell fails when the loop
                                                        // finds none.
                                                        if (strCaraType.Equals("2"))
                                                        {
                                                            bool blnErrFind = false;
                                                            foreach (int key in TDlst.NwCameraAddressBook.Keys)
                                                            {
                                                                if (SSCommon.TryParseInt32(SSCommon.GetArrayItem(TDlst.NwCameraAddressBook[key], 0)) == SSCommon.TryParseInt32(strValue))
                                                                {
                                                                    blnErrFind = true;
                                                                    break;
                                                                }
                                                            }

                                                            if (!blnErrFind)
                                                            {
                                                                blnErrColor = true;
                                                                if (!blnFocus)
                                                                {
                                                                    blnFocus = true;
                                                                    crngFocus = crngCell;
                                                                }
                                                                if (string.IsNullOrEmpty(rstrMsg))
                                                                {
                                                                    rstrMsg = MessageCommon.MsgComWarCameraNotFound;
                                                                }
                                                            }
                                                        }
                                                    }
                                                    else if (strCaraType.Equals("2"))
                                                    {
                                                        // An empty camera cell fails only when the type is
                                                        // "2".
                                                        blnErrColor = true;
                                                        if (!blnFocus)
                                                        {
                                                            blnFocus = true;
                                                            crngFocus = crngCell;
                                                        }
                                                    }
                                                    break;
                                            }
                                        }

                                    }

                                    //エラーの色を決定する
                                    if (blnErrColor)
                                    {
                                        // A failing cell gets the error colour. If no check chose
                                        // a message, MsgWarListUpdate is used, and this cell is
                                        // focused if none was focused yet.
                                        SSCommon.WriteLog("Error::ErrChkCommon::" + MethodBase.GetCurrentMethod().Name + "::" + "blnErrColor=[" + blnErrColor + "] strKeyName=[" + strKeyName + "] rstrMsg=[" + rstrMsg + "]");
                                        crngCell.StyleNew.BackColor = SSConst.m_ColorErr;
                                        if (string.IsNullOrEmpty(rstrMsg))
                                        {
                                            rstrMsg = MessageCommon.MsgWarListUpdate;
                                        }

                                        if (!blnFocus)
                                        {
                                            blnFocus = true;
                                            crngFocus = crngCell;
                                        }
                                    }
                                    else
                                    {
                                        // Passing cells whose pending style is still the editing
                                        // colour are recorded with their row, key name and range.
                                        // The recorded key is the renamed one when the IX switch
                                        // changed it.
                                        if (crngCell.StyleNew.BackColor == SSConst.m_ColorEditing)
                                        {
                                            ChangeCellData wk = new ChangeCellData();
                                            wk.Row = j;
                                            wk.KeyName = strKeyName;
                                            wk.CellData = crngCell;
                                            m_ChangeCellData.Add(wk);
                                        }
                                    }
                                    // Cleared after every eligible cell, so the next cell starts
                                    // without an error.
                                    blnErrColor = false;
                                }
                            }
                        }
                    }

                    // Example: if IsRegisteredIpAddress failed for numbers 101 and 205,
                    // strExceptions becomes "101,205" and fills [ReplaceString]. This message
                    // overrides any message the cell checks set.
                    if (ExceptionList.Count > 0)
                    {
                        string strExceptions = ExceptionList[0];
                        for (int i = 1; i < ExceptionList.Count; i++)
                        {
                            strExceptions += "," + ExceptionList[i];
                        }
                        rstrMsg = MessageCommon.MsgComWarIpAddressUnregist.Replace("[ReplaceString]", strExceptions);
                    }

                    if (blnFocus)
                    {
                        // On any failure, the focus cell is selected and false is returned before
                        // recorded colours are restored, so passing cells keep their editing
                        // colour.
                        grdBase.Select(crngFocus, true);
                        if (string.IsNullOrEmpty(rstrMsg))
                        {
                            SSCommon.WriteLog("Error::ErrChkCommon::" + MethodBase.GetCurrentMethod().Name + ":: No Set Msg");
                        }
                        return blnRet;
                    }

                    // Reached only when every cell passed. A recorded cell gets back the header
                    // style colour for its key, but only while its displayed colour is none of the
                    // title, uneditable or editing colours. Keys without a header style always get
                    // DEFAULT_BACKCOLOR.
                    for (j = 0; j < m_ChangeCellData.Count; j++)
                    {
                        if (MainDataList.HeaderStyles.ContainsKey(m_ChangeCellData[j].KeyName))
                        {
                            lst = MainDataList.HeaderStyles[m_ChangeCellData[j].KeyName];
                            if (m_ChangeCellData[j].CellData.StyleDisplay.BackColor != SSConst.m_TitleGridColor)
                            {
                                if (m_ChangeCellData[j].CellData.StyleDisplay.BackColor != SSConst.m_ColorUnEditable)
                                {
                                    if (m_ChangeCellData[j].CellData.StyleDisplay.BackColor != SSConst.m_ColorEditing)
                                    {
                                        m_ChangeCellData[j].CellData.StyleNew.BackColor = lst.BackColor;
                                    }
                                }
                            }
                        }
                        else
                        {
                            m_ChangeCellData[j].CellData.StyleNew.BackColor = SSConst.DEFAULT_BACKCOLOR;
                        }
                    }
                }
                else
                {
                    SSCommon.WriteLog("Error::ErrChkCommon::" + MethodBase.GetCurrentMethod().Name + "::" + "[" + form.GetType() + "] rlistForm.Controls BaseGrid Nothing");
                }

                strValue = string.Empty;
                strKeyName = string.Empty;
                // Reached when all checked cells passed or when the grid was absent.
                blnRet = true;

                SSCommon.WriteLog("Debug::ErrChkCommon::" + MethodBase.GetCurrentMethod().Name + "::" + "END"); ;
            }
            catch (Exception)
            {
                // Exceptions are rethrown unchanged, so any exception raised while reading or
                // checking reaches the caller instead of producing a result.
                throw;
            }

            return blnRet;
        }
    }
}
