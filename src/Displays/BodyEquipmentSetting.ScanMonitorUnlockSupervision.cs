/*
 * Validates, saves and lays out several sections of the equipment settings screen. For the scan
 * monitor grid, it restyles each row by type, checks the entered terminal number or camera address
 * against the loaded terminal, address book and camera lists, and then writes the rows back as
 * "type&&&value" strings. For the unlock key grid, it fills each row and sets which cells are
 * editable from the terminal's device type and contact code. For supervision, it enables the day
 * and time combo boxes from the interval choice, checks the enabled ones, and then saves them.
 * Shared helpers build warning messages, check text and combo input, clear disabled controls, and
 * scroll the page to a chosen section.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;

using SupportTool.ConfigFiles;
using SupportTool.Commons;
using SupportTool.Controls;
using SupportTool.Forms;
using SupportTool.Displays;
using System.Drawing;
using System.Windows.Forms;

namespace SupportTool.Displays
{
    public partial class BodyEquipmentSetting : ChildDisplay
    {
        #region (IX専用)短押し設定作業用の構造体
        /// <summary>
        /// (IX専用)短押し設定の全ページ情報
        /// </summary>
        private struct ShortButtonAllPageDataIx
        {
            /// <summary>
            /// 優先制御 or 非優先制御
            /// </summary>
            public string m_Priority;
        }
        /// <summary>
        /// (IX専用)短押し設定情報
        /// </summary>
        private struct ShortButtonDataIx
        {
            public ShortButtonIndivDataIx m_Indiv;
            public ShortButtonGroupDataIx m_GroupCall;
            public ShortButtonGroupDataIx m_GroupPage;
            public ShortButtonAllPageDataIx m_AllPage;
        }
        /// <summary>
        /// (IX専用)短押し設定の個別の情報
        /// </summary>
        private struct ShortButtonIndivDataIx
        {
            public string m_TermNo;
            public string m_Priority;
        }
        /// <summary>
        /// (IX専用)短押し設定のグループの情報
        /// </summary>
        private struct ShortButtonGroupDataIx
        {
            public string m_GroupNo;
            public string m_Priority;
        }
        /// <summary>
        /// (IX専用)短押し設定時に使用送信に使用するキー名称
        /// </summary>
        private struct ShortButtonKeyNameNewIx
        {
            public string m_ButtonName;
            public string m_ButtonMode;
            public string m_IndivTermNo;
            public string m_IndivPri;
            public string m_GroupGrpNo;
            public string m_GroupPri;
            public string m_GroupPageGrpNo;
            public string m_GroupPagePri;
            public string m_AllPagePri;
            public string m_MesPageGrpNo;
            public string m_MesPageSoundNo;
            public string m_MesPageCustomNo;
            public string m_MesPagePri;
            public string m_MesPageCount;
            public string m_AllMesPageSoundNo;
            public string m_AllMesPageCustomNo;
            public string m_AllMesPagePri;
            public string m_AllMesPageCount;
            public string m_MonitorTermNo;
            public string m_NwCamera;
            public string m_OptRelaySel;
            public string m_OptRelayTime;
            public string m_OptRelaySecure;
            public string m_OptRelayKey;
            public string m_Lock;
        }
        /// <summary>
        /// (IX専用)短押し設定時に使用送信に使用するキー名称
        /// </summary>
        private struct ShortButtonKeyNameIx
        {
            public string m_ButtonMode;
            public string m_GropNo;
            public string m_TermNo;
            public string m_Priority;
        }
        #endregion (IX専用)短押し設定作業用の構造体

        /// <summary>
        /// Disposes the designer component container only on an explicit dispose, and then lets the
        /// base class release the rest of the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblTitle = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.Blue;
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold);
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(600, 41);
            this.lblTitle.TabIndex = 221;
            this.lblTitle.Text = "本体機器設定";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // BodyEquipmentSetting
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(600, 700);
            this.Controls.Add(this.lblTitle);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Name = "BodyEquipmentSetting";
            this.Text = "BodyEquipmentSetting";
            this.ResumeLayout(false);

        }
        #endregion
        /// <summary>
        /// スキャンモニターの列単位のセル状態を制御
        /// </summary>
        /// <param name="row">I:行位置</param>
        /// <param name="strType">I:初期化/1001/1002</param>
        private void SetScanMonitorGridBackColor(int row, string strType)
        {
            // Sets the editable state of data columns 2 to 5 for one row of the scan monitor grid,
            // based on the row's type code. For "1", columns 2 and 3 become editable and columns 4
            // and 5 locked. For "2", it is the reverse. Any other value, including empty, makes
            // all four editable. Column 1, the type cell, is not touched here.
            BaseGrid grid = m_Monitor.ScanMonitoringListGrid;

            try
            {
                switch (strType)
                {
                    case "1":
                        grid.SetCellStyle(row, 2, "StyleEditable");
                        grid.SetCellStyle(row, 3, "StyleEditable");
                        grid.SetCellStyle(row, 4, "StyleUnEditable");
                        grid.SetCellStyle(row, 5, "StyleUnEditable");
                        break;
                    case "2":
                        grid.SetCellStyle(row, 2, "StyleUnEditable");
                        grid.SetCellStyle(row, 3, "StyleUnEditable");
                        grid.SetCellStyle(row, 4, "StyleEditable");
                        grid.SetCellStyle(row, 5, "StyleEditable");
                        break;
                    default:
                        grid.SetCellStyle(row, 2, "StyleEditable");
                        grid.SetCellStyle(row, 3, "StyleEditable");
                        grid.SetCellStyle(row, 4, "StyleEditable");
                        grid.SetCellStyle(row, 5, "StyleEditable");
                        break;
                }

            }
            catch (Exception)
            {

                throw;
            }
        }

        /// <summary>
        /// スキャンモニターの入力チェック
        /// </summary>
        /// <param name="strMsg">O:エラーメッセージ</param>
        /// <returns>true:OK/false:NG</returns>
        private bool CheckScanMonitoringData(ref string strMsg)
        {
            // Walks every data row of the scan monitor grid, marks bad cells with the error style,
            // and returns true only if no row failed. strMsg keeps the first general error.
            // strTBKeyItemValue holds one detail line and carries across rows. Depending on which
            // check fails, it either keeps an earlier detail or replaces it. Because strMsg is
            // only filled when it is empty, a caller that passes a non-empty strMsg gets false
            // back even when every row passes.
            bool bRtn = false;
            bool bUpdateTranck = false;
            bool bMonitorTrancks = false;
            int nCheckCell = 0;
            string strItemValue = string.Empty;


            BaseGrid grid = m_Monitor.ScanMonitoringListGrid;
            string strTypeItem = string.Empty;
            string strTypeValue = string.Empty;
            string strCameraSelect = string.Empty;


            string strCheckIPAddress = string.Empty;
            string strIPErr = string.Empty;
            string strTBKeyItemValue = string.Empty;

            TerminalDataList datas = MainDataList.TerminalList;

            try
            {
                ErrChkCommon objChk = new ErrChkCommon();
                #region セル取得してチェック準備

                #region 行ループ
                // Row 0 is the header row, so data rows start at 1. The same header row is read
                // below to get column 2's caption.
                for (int i = 1; i < grid.Rows.Count; i++)
                {
                    strTypeItem = SSCommon.TryParseString(grid.GetData(i, 1));
                    // Turns the type cell's display text back into its code through the scan
                    // monitoring type dictionary, so the switch below works on codes and not on
                    // localized text.
                    strTypeValue = SSCommon.GetDicsStringKey(ComboBoxItems.ScanMonitoringType, strTypeItem);

                    #region 背景色の初期化
                    // Clears an error style left on the type cell by an earlier check, before this
                    // pass decides again.
                    if (!grid.GetCellStyle(i,1).Equals(grid.Styles["StyleEditable"]))
                    {
                        grid.SetCellStyle(i, 1, "StyleEditable");
                    }
                    #endregion 背景色の初期化

                    #region タイプごとのチェック
                    switch (strTypeValue)
                    {
                        // Type "1" checks column 2 with the terminal-number input rule. Type "2"
                        // checks column 4 with the camera input rule. strCameraSelect picks both
                        // the input rule and the lookup branch further down.
                        case "1":
                            nCheckCell = 2;
                            strCameraSelect = "DS_SCAN_MONITORING_TNO";
                            break;
                        case "2":
                            nCheckCell = 4;
                            strCameraSelect = "DS_SCAN_MONITORING_CAMERA";
                            break;
                        default:
                            // Rows with no recognised type pass only when both value columns are
                            // empty. A value with no type marks the type cell as an error. Both
                            // paths then skip the value checks.
                            if( string.IsNullOrEmpty(SSCommon.TryParseString(grid.GetData(i,2))) 
                                && string.IsNullOrEmpty(SSCommon.TryParseString(grid.GetData(i,4))) 
                            )
                            {
                                continue;
                            }
                            grid.SetCellStyle(i, 1, "StyleError");
                            if (string.IsNullOrEmpty(strMsg))
                            {
                                strMsg = this.GetScanMonitoringErrorMessege(this.m_Monitor.lblScanMonitoring.Text);
                            }
                            continue;

                    }
                    #endregion タイプごとのチェック
                    #endregion セル取得してチェック準備

                    #region チェック

                    strCheckIPAddress = SSCommon.TryParseString(grid.GetData(i, nCheckCell));
                    // Resets the checked cell's style before it is judged again, so a fixed value
                    // loses its old error color.
                    if (!grid.GetCellStyle(i, nCheckCell).Equals(grid.Styles["StyleEditable"]))
                    {
                        grid.SetCellStyle(i, nCheckCell, "StyleEditable");
                    }

                    // An empty value for a typed row is an error, and the else branch at the end
                    // marks it.
                    if (!string.IsNullOrEmpty(strCheckIPAddress))
                    {
                        // Format check first. Its message is used directly as strMsg, unlike the
                        // lookup failures below, which use the general monitoring message plus a
                        // detail line.
                        if( !objChk.IsNotErrInputData(strCameraSelect, strCheckIPAddress, this.m_Monitor.lblScanMonitoring.Text, ref strIPErr, false) )
                        {
                            grid.SetCellStyle(i, nCheckCell, "StyleError");
                            if (string.IsNullOrEmpty(strMsg))
                            {
                                strMsg = strIPErr;
                            }
                        }
                        else
                        {
                            bool bCheck = false;
                            string strContactTerm = string.Empty;
                            string strDevType = string.Empty;
                            switch (strCameraSelect)
                            {
                                case "DS_SCAN_MONITORING_TNO":

                                    // The terminal-number checks run in a fixed order. First, the
                                    // number must exist in the terminal base list and must not be
                                    // this terminal's own number. It must also not be of an
                                    // unsupported device kind, be in the address book, have a
                                    // registered IP address, and must not carry "1" in address
                                    // book item 1. The first failure that breaks out of the case
                                    // leaves bCheck false.
                                    if (MainDataList.TerminalBaseList.ContainsKey(strCheckIPAddress))
                                    {
                                        if (strCheckIPAddress == SSCommon.g_TerminalNumber)
                                        {
                                            bCheck = false;
                                            strTBKeyItemValue = MessageCommon.MsgWarTermOwnTerm;
                                            break;
                                        }

                                        strContactTerm = SSCommon.TBDataListRead(MainDataList.TerminalBaseList[strCheckIPAddress], "BI_DEVICE_TYPE");
                                        // Maps the terminal's stored device-type code to its key
                                        // name, which is then tested against the interphone check
                                        // and one specific device key.
                                        strDevType = MainDataList.DeviceTypes[strContactTerm].KeyName;

                                        // An unsupported device leaves bCheck false but does not
                                        // break, so the address book checks still run. Their
                                        // messages can replace this detail line.
                                        if (Device.IsInterphone(strDevType) || "IXW-MA" == strDevType)
                                        {
                                            if (string.IsNullOrEmpty(strTBKeyItemValue))
                                            {
                                                strTBKeyItemValue = MessageCommon.MsgWarTermNotSupportType;
                                            }
                                        }
                                        else
                                        {
                                            bCheck = true;
                                        }

                                        if (!datas.AddressBook.ContainsKey(strCheckIPAddress))
                                        {
                                            bCheck = false;
                                            // Builds the "not registered" detail from the column 2
                                            // header caption in brackets and the address book
                                            // caption. For example, a caption "T" becomes
                                            // bracket-open + "T" + bracket-close, and that goes
                                            // into [strReplace1].
                                            strItemValue = SSCommon.TryParseString(grid.GetData(0, 2));
                                            strTBKeyItemValue = SSConstLanguage.LanguageData.CmnBracketsOpen + strItemValue + SSConstLanguage.LanguageData.CmnBracketsClose;
                                            strTBKeyItemValue = MessageCommon.MsgComNotRegistered.Replace("[strReplace1]", strTBKeyItemValue);
                                            strTBKeyItemValue = strTBKeyItemValue.Replace("[strReplace2]", MainDataList.HeaderCaptions["SI_ADDRESS_BOOK"].Code2);
                                            break;
                                        }

                                        if (!objChk.IsRegisteredIpAddress(strCheckIPAddress))
                                        {
                                            bCheck = false;
                                            strTBKeyItemValue = MessageCommon.MsgComWarIpAddressUnregist.Replace("[ReplaceString]", strCheckIPAddress);
                                            break;
                                        }

                                        // Item 1 of the address book entry equal to "1" fails the
                                        // row with the list-update warning.
                                        if (datas.AddressBook[strCheckIPAddress][1] == "1")
                                        {
                                            bCheck = false;
                                            strTBKeyItemValue = MessageCommon.MsgWarListUpdate;
                                            break;
                                        }

                                    }
                                    else 
                                    {
                                        // For numbers missing from the terminal base list, an
                                        // earlier detail line is kept. Otherwise it says whether
                                        // the number is only a known IP terminal or does not exist
                                        // at all.
                                        if (!string.IsNullOrEmpty(strTBKeyItemValue)) break;

                                        if (MainDataList.IPTerminalList.ContainsKey(strCheckIPAddress))
                                        {
                                            strTBKeyItemValue = MessageCommon.MsgWarTermNotEntryIP;
                                            break;
                                        }

                                        strTBKeyItemValue = MessageCommon.MsgWarTermNotExistTerm;
                                    }
                                    break;
                                case "DS_SCAN_MONITORING_CAMERA":

                                    // A linear search of the network camera address book compares
                                    // item 0 of each entry with the entered value. It stops at the
                                    // first match.
                                    foreach (int intKey in datas.NwCameraAddressBook.Keys)
                                    {
                                        string ip = SSCommon.GetArrayItem(datas.NwCameraAddressBook[intKey], 0);
                                        if (strCheckIPAddress == ip)
                                        {
                                            bCheck = true;
                                            break;
                                        }
                                    }

                                    if (!bCheck && string.IsNullOrEmpty(strTBKeyItemValue))
                                    {
                                        strTBKeyItemValue = MessageCommon.MsgComWarCameraNotFound;
                                    }
                                    break;
                                default:
                                    break;
                            }


                            // Any lookup failure marks the cell and uses the general monitoring
                            // message. A success records that at least one row is active, which
                            // later requires the change interval to be set.
                            if (!bCheck)
                            {
                                grid.SetCellStyle(i, nCheckCell, "StyleError");
                                if (string.IsNullOrEmpty(strMsg))
                                {
                                    strMsg = this.GetScanMonitoringErrorMessege(this.m_Monitor.lblScanMonitoring.Text);
                                }
                            }
                            else
                            {
                                bMonitorTrancks = true;
                            }

                        }
                    }
                    else
                    {
                        grid.SetCellStyle(i, nCheckCell, "StyleError");
                        if (string.IsNullOrEmpty(strMsg))
                        {
                            strMsg = this.GetScanMonitoringErrorMessege(this.m_Monitor.lblScanMonitoring.Text);
                        }
                    }
                    #endregion チェック

                }
                #endregion 行ループ
                // On failure, the detail line is added on a new line under the first general
                // message, and focus goes to the grid so the colored cells can be seen.
                if (!string.IsNullOrEmpty(strMsg))
                {
                    if (!string.IsNullOrEmpty(strTBKeyItemValue))
                    {
                        strMsg = strMsg + Environment.NewLine + strTBKeyItemValue;
                    }
                    grid.Focus();
                    return bRtn;
                }
                else
                {
                    // The change interval combo box is required only when at least one row passed
                    // all checks. An empty grid or only untyped blank rows skip it.
                    if (bMonitorTrancks)
                    {
                        bUpdateTranck = this.CheckComboBoxData(m_Monitor.cmbChangeInterval, m_Monitor.lblChangeInterval.Text, ref strMsg);
                        if (!bUpdateTranck)
                        {
                            return bRtn;
                        }
                    }
                }
                bRtn = true;
                return bRtn;
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// スキャンモニターのエラーメッセージを組み立て
        /// </summary>
        /// <param name="strMessage">I:監視選択-表示された値</param>
        /// <returns>組み立てたエラーメッセージ</returns>
        private string GetScanMonitoringErrorMessege(string strMessage)
        {
            // Builds the scan monitoring warning from the tree menu node text for the max monitor
            // time key. For node text "M" and label "S", it gives "M" + close bracket +
            // hyphen-open bracket + "S", placed into the [ReplaceString] slot of the update
            // warning. The emptiness test reads the monitoring label itself, while the appended
            // text is the argument. Every caller here passes that same label.
            string strValue = string.Empty;

            try
            {
                strValue = MainDataList.TreeMenuNodes["DS_MAX_MONITOR_TIME"].NodeText;
                if (!string.IsNullOrEmpty(this.m_Monitor.lblScanMonitoring.Text))
                {
                    strValue = strValue + SSConstLanguage.LanguageData.CmnBracketsClose + SSConstLanguage.LanguageData.CmnBracketsHyphenOpen
                    + strMessage;
                }
                strValue = MessageCommon.MsgWarTermUpdate.Replace("[ReplaceString]", strValue);

                return strValue;
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// スキャンモニターの値を設定
        /// </summary>
        /// <param name="datas">TerminalList Data</param>
        private void SaveScanMonitoringData(ref TerminalDataList datas)
        {
            // Rebuilds the scan monitoring list from scratch, so rows removed or emptied on screen
            // drop out of the saved list.
            BaseGrid grid = m_Monitor.ScanMonitoringListGrid;
            string strTypeItem = string.Empty;
            string strTypeValue = string.Empty;
            string strCheckValue = string.Empty;
            string strTnoValue = string.Empty;
            string strCameraValue = string.Empty;
            string str = string.Empty;

            try
            {
                datas.ScanMonitoring.Clear();

                for (int i = 1; i < grid.Rows.Count; i++)
                {
                    strTypeItem = SSCommon.TryParseString(grid.GetData(i, 1));
                    strTypeValue = SSCommon.GetDicsStringKey(ComboBoxItems.ScanMonitoringType, strTypeItem);
                    strTnoValue = SSCommon.TryParseString(grid.GetData(i, 2));
                    strCameraValue = SSCommon.TryParseString(grid.GetData(i, 4));

                    // Code "0" and unknown codes skip the row completely, including the user-data
                    // update below. Type "1" saves column 2 and type "2" saves column 4.
                    switch (strTypeValue)
                    {
                        case "0":
                            continue;
                        case "1":
                            strCheckValue = strTnoValue;
                            break;
                        case "2":
                            strCheckValue = strCameraValue;
                            break;
                        default:
                            continue;
                    }

                    // Only non-empty values are stored, for example type "2" with value "10"
                    // becomes "2&&&10". A typed row with an empty value is not saved, but its user
                    // data is still updated.
                    if (!string.IsNullOrEmpty(strCheckValue))
                    {
                        str = strTypeValue + "&&&" + strCheckValue;
                        datas.ScanMonitoring.Add(str);
                    }

                    // Stores the saved type code and both column values as user data on the row's
                    // cells.
                    grid.SetUserData(i, 1, strTypeValue);
                    grid.SetUserData(i, 2, strTnoValue);
                    grid.SetUserData(i, 4, strCameraValue);
                }

            }
            catch (System.Exception)
            {

                throw;
            }
        }

        /// <summary>
        /// 解錠グループキー番号からキー名を取得
        /// </summary>
        /// <param name="datas">I:設定値</param>
        /// <param name="strGroupNo">I:グループキー番号</param>
        /// <param name="strGroupKeyName">O:取得結果1</param>
        /// <param name="strUnlockKeyName">O:取得結果2</param>
        /// <returns>ture=OK</returns>
        private bool GetUnlockKeyName(TerminalDataList datas,string strGroupNo, ref string strGroupKeyName, ref string strUnlockKeyName)
        {
            // Maps an unlock group number from "1" to "10" to the pair of setting key names for
            // that group and its unlock key. Any other text, including null or "0", returns false
            // and leaves both ref outputs as they came in.
            bool bRtn = true;

            switch (strGroupNo)
            {
                case "1":
                    strGroupKeyName = "DS_UNLOCK_OPERATION_GROUP1";
                    strUnlockKeyName = "DS_UNLOCK_OPERATION_GROUP1_UNLOCK_KEY";
                    break;
                case "2":
                    strGroupKeyName = "DS_UNLOCK_OPERATION_GROUP2";
                    strUnlockKeyName = "DS_UNLOCK_OPERATION_GROUP2_UNLOCK_KEY";
                    break;
                case "3":
                    strGroupKeyName = "DS_UNLOCK_OPERATION_GROUP3";
                    strUnlockKeyName = "DS_UNLOCK_OPERATION_GROUP3_UNLOCK_KEY";
                    break;
                case "4":
                    strGroupKeyName = "DS_UNLOCK_OPERATION_GROUP4";
                    strUnlockKeyName = "DS_UNLOCK_OPERATION_GROUP4_UNLOCK_KEY";
                    break;
                case "5":
                    strGroupKeyName = "DS_UNLOCK_OPERATION_GROUP5";
                    strUnlockKeyName = "DS_UNLOCK_OPERATION_GROUP5_UNLOCK_KEY";
                    break;
                case "6":
                    strGroupKeyName = "DS_UNLOCK_OPERATION_GROUP6";
                    strUnlockKeyName = "DS_UNLOCK_OPERATION_GROUP6_UNLOCK_KEY";
                    break;
                case "7":
                    strGroupKeyName = "DS_UNLOCK_OPERATION_GROUP7";
                    strUnlockKeyName = "DS_UNLOCK_OPERATION_GROUP7_UNLOCK_KEY";
                    break;
                case "8":
                    strGroupKeyName = "DS_UNLOCK_OPERATION_GROUP8";
                    strUnlockKeyName = "DS_UNLOCK_OPERATION_GROUP8_UNLOCK_KEY";
                    break;
                case "9":
                    strGroupKeyName = "DS_UNLOCK_OPERATION_GROUP9";
                    strUnlockKeyName = "DS_UNLOCK_OPERATION_GROUP9_UNLOCK_KEY";
                    break;
                case "10":
                    strGroupKeyName = "DS_UNLOCK_OPERATION_GROUP10";
                    strUnlockKeyName = "DS_UNLOCK_OPERATION_GROUP10_UNLOCK_KEY";
                    break;
                default:
                    bRtn = false;
                    break;
            }

            return bRtn;
        }

        /// <summary>
        /// 解錠キー名称のセル制御
        /// </summary>
        /// <param name="row">I:行位置</param>
        /// <param name="strContactTerm">I:接続</param>
        private void SetUnlockKeyCellState(int row, string strContactTerm)
        {
            try
            {
                // Sets editability of the unlock grid row from the terminal in column 0. Column 1
                // is editable only for terminals found in the terminal base list. Column 2 is
                // editable only if the terminal is known, its device type is not one specific
                // excluded key, and the contact code is "2".
                BaseGrid grid = m_Unlock.UnlockKeyListGrid;

                int nCol = 0; 
                string strTemp = SSCommon.TryParseString(grid.GetData(row, nCol));
                // Column 0 holds text split on " / ". The second part is used as the
                // terminal-base-list key, so SetUnlockKeyData must write column 0 before this
                // runs.
                List<string> strArray = SSCommon.SubStringData(strTemp, " / ");
                bool bEnabled = false;

                strTemp = strArray[1];

                if (MainDataList.TerminalBaseList.ContainsKey(strTemp))
                {
                    grid.SetCellStyle(row, 1, "StyleEditable");

                    string strContactTermResult = SSCommon.TBDataListRead(MainDataList.TerminalBaseList[strTemp], "BI_DEVICE_TYPE");
                    var devType = MainDataList.DeviceTypes[strContactTermResult].KeyName;
                    // Device type comparison goes through the device type key name, not the raw
                    // stored code.
                    if(!("IX-SOFT" == devType))
                    {
                        bEnabled = true;
                    }
                }
                else
                {
                    grid.SetCellStyle(row, 1, "StyleUnEditable");
                }

                nCol = 2;
                if (bEnabled)
                {
                    if ("2" == strContactTerm)
                    {
                        grid.SetCellStyle(row, nCol, "StyleEditable");
                    }
                    else
                    {
                        grid.SetCellStyle(row, nCol, "StyleUnEditable");
                    }
                }
                else
                {
                    // When column 2 cannot apply, its text is also cleared so no stale key name
                    // stays in a locked cell. A known terminal with a contact code other than "2"
                    // is locked but keeps its text.
                    grid.SetCellStyle(row, nCol, "StyleUnEditable");
                    grid.SetData(row, nCol, string.Empty);
                }

                return;

            }
            catch (System.Exception)
            {

                throw;
            }
        }


        /// <summary>
        /// 画面の解錠キー名称のデータ表示処理
        /// </summary>
        /// <param name="row">I:表示行位置</param>
        /// <param name="strTerminalList">I:端末情報</param>
        /// <param name="strUnlockData">I:画面に表示する解錠キ一名</param>
        private void SetUnlockKeyData(int row ,string strTerminalList, string strUnlockData)
        {
            try
            {
                // Fills one unlock grid row from the terminal label and the stored unlock string,
                // then applies cell state.
                C1.Win.C1FlexGrid.C1FlexGridBase grid = m_Unlock.UnlockKeyListGrid;

                // The stored string is split with SubStringData's default separator. Item 0 is the
                // contact code and item 1 the key name. GetArrayItem reads each part by index.
                List<string> lstSpritKey = SSCommon.SubStringData(strUnlockData);

                // 画面用リストの出力
                grid.SetData(row, 0, strTerminalList);

                // Column 1 shows the display text for the contact code from the unlock set
                // dictionary. The raw code, not the display text, is passed on to the cell-state
                // logic.
                string strContactTerm = SSCommon.GetArrayItem(lstSpritKey, 0);
                string strContactTermValue = SSCommon.GetDicsValue(ComboBoxItems.UnlockSet, strContactTerm);
                grid.SetData(row, 1, strContactTermValue);

                string strMoveKeyName = SSCommon.GetArrayItem(lstSpritKey, 1);
                grid.SetData(row, 2, strMoveKeyName);

                // Must run after column 0 is written, because SetUnlockKeyCellState reads the
                // terminal from that cell.
                this.SetUnlockKeyCellState(row, strContactTerm);

                return;
            }
            catch (System.Exception)
            {
                throw;
            }

        }


        /// <summary>
        /// スーパービジョン関連コンボボックスの入力可制御
        /// </summary>
        /// <param name="cmbInterval"></param>
        /// <param name="cmbDay"></param>
        /// <param name="cmbStartH"></param>
        /// <param name="cmbStartM"></param>
        private void DisplaySupervisionDateTime(BaseComboBox cmbInterval, BaseComboBox cmbDay, BaseComboBox cmbStartH, BaseComboBox cmbStartM)
        {
            string strCheckValue = string.Empty;
            try
            {
                // Interval code "6" enables day, hour and minute. Code "5" enables hour and minute
                // only. Any other value, including no selection, disables all three. The interval
                // combo itself is not changed.
                strCheckValue = SSCommon.TryParseString(cmbInterval.SelectedValue);
                switch (strCheckValue)
                {
                    case "6":
                        cmbDay.Enabled = true;
                        cmbStartH.Enabled = true;
                        cmbStartM.Enabled = true;
                        break;
                    case "5":
                        cmbDay.Enabled = false;
                        cmbStartH.Enabled = true;
                        cmbStartM.Enabled = true;
                        break;
                    default:
                        cmbDay.Enabled = false;
                        cmbStartH.Enabled = false;
                        cmbStartM.Enabled = false;
                        break;
                }

            }
            catch 
            {
                throw;
            }
        }


        /// <summary>
        /// スーパービジョン関連コンボボックスの入力チェック
        /// </summary>
        /// <param name="cmbInterval"></param>
        /// <param name="cmbDay"></param>
        /// <param name="cmbStartH"></param>
        /// <param name="cmbStartM"></param>
        /// <param name="lblDay"></param>
        /// <param name="lblTime"></param>
        /// <param name="strMsg"></param>
        /// <returns></returns>
        private bool CheckSupervisionDateTimeData(BaseComboBox cmbInterval, BaseComboBox cmbDay, BaseComboBox cmbStartH, BaseComboBox cmbStartM, Label lblDay, Label lblTime,ref string strMsg)
        {
            // Checks the four supervision combo boxes in order: interval, day, hour, minute. Only
            // enabled ones are checked, and the first empty one sets strMsg, takes focus and
            // returns false. The interval and day use the day label's text in the message, and
            // hour and minute use the time label's text.
            bool bRtn = false;
            try
            {
                // 間隔
                if (cmbInterval.Enabled)
                {
                    if (!this.CheckComboBoxData(cmbInterval, lblDay.Text, ref strMsg))
                    {
                        return bRtn;
                    }
                }

                // 曜日開始
                if (cmbDay.Enabled)
                {
                    if (!this.CheckComboBoxData(cmbDay, lblDay.Text, ref strMsg))
                    {
                        return bRtn;
                    }
                }

                // 時
                if (cmbStartH.Enabled)
                {
                    if (!this.CheckComboBoxData(cmbStartH, lblTime.Text, ref strMsg))
                    {
                        return bRtn;
                    }
                }

                // 分
                if (cmbStartM.Enabled)
                {
                    if (!this.CheckComboBoxData(cmbStartM, lblTime.Text, ref strMsg))
                    {
                        return bRtn;
                    }
                }

                bRtn = true;
                return bRtn;
            }
            catch (System.Exception)
            {
                throw;
            }
        }


        /// <summary>
        /// スーパービジョン関連コンボボックスの値を設定
        /// </summary>
        /// <param name="datas"></param>
        /// <param name="cmbInterval"></param>
        /// <param name="cmbDay"></param>
        /// <param name="cmbStartH"></param>
        /// <param name="cmbStartM"></param>
        private void SaveSupervisionDateTimeData(ref TerminalDataList datas, BaseComboBox cmbInterval, BaseComboBox cmbDay, BaseComboBox cmbStartH, BaseComboBox cmbStartM)
        {
            try
            {
                // Interval and day are saved from SelectedValue, while hour and minute are saved
                // from SelectedItem. Each goes under the combo box's own KeyName. Values are
                // written whether or not the combo is enabled, so disabled combos must be cleared
                // with InvalidIfDisableComboBox first if they should save empty.
                string strIntervalValue = SSCommon.TryParseString(cmbInterval.SelectedValue);
                SSCommon.TDataListWrite(ref datas, cmbInterval.KeyName, strIntervalValue);

                string strDayValue = SSCommon.TryParseString(cmbDay.SelectedValue);
                SSCommon.TDataListWrite(ref datas, cmbDay.KeyName, strDayValue);

                string strHourValue = SSCommon.TryParseString(cmbStartH.SelectedItem);
                SSCommon.TDataListWrite(ref datas, cmbStartH.KeyName, strHourValue);

                string strMinutesValue = SSCommon.TryParseString(cmbStartM.SelectedItem);
                SSCommon.TDataListWrite(ref datas, cmbStartM.KeyName, strMinutesValue);

            }
            catch (System.Exception)
            {

                throw;
            }
        }


        /// <summary>
        /// 着信音Noによる設定音名取得 (着信音・複数人着信音チェック用)
        /// </summary>
        /// <param name="datas">TerminalData</param>
        /// <param name="combobox">表示コンボボックス</param>
        /// <param name="strKeySoundNo">TerminalData更新用キー 着信音Noキー名</param>
        /// <param name="strKeySoundCustom">TerminalData更新用キー カスタム音Noキー名</param>
        private void SetToneComboBoxDataNewIx(TerminalDataList datas, BaseComboBox combobox, string strKeySoundNo, string strKeySoundCustom)
        {
            try
            {
                // Looks up the display name of the sound from the sound-number and custom-number
                // keys and selects it. An empty name sets SelectedIndex to -1, leaving the combo
                // with no selection.
                string strSoundValue = this.GetSoundNameNewIx(datas, strKeySoundNo, strKeySoundCustom);
                if (!string.IsNullOrEmpty(strSoundValue))
                {
                    combobox.SelectedItem = strSoundValue;
                }
                else
                {
                    combobox.SelectedIndex = -1;
                }
            }
            catch
            {
                throw;
            }

        }

        /// <summary>
        /// Builds the same bracketed update warning as GetScanMonitoringErrorMessege, but from the
        /// header caption's Code2 for strKeyName. The sub label is added only when it is non-empty.
        /// Failures such as a missing caption key are logged through MessageError and then
        /// rethrown.
        /// </summary>
        private string CreateErrorMessage(string strKeyName, string strSubLabel)
        {
            string retStr = string.Empty;

            try
            {
                retStr = MainDataList.HeaderCaptions[strKeyName].Code2;
                if (!string.IsNullOrEmpty(strSubLabel))
                {
                    retStr = retStr + SSConstLanguage.LanguageData.CmnBracketsClose + SSConstLanguage.LanguageData.CmnBracketsHyphenOpen + strSubLabel;
                }
                retStr = MessageCommon.MsgWarTermUpdate.Replace("[ReplaceString]", retStr);
            }
            catch(Exception error)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, error);
                throw;
            }

            return retStr;

        }

        /// <summary>
        /// 入力テキストのチェック
        /// </summary>
        /// <param name="textbox">BaseTextBox</param>
        /// <param name="strSubLabel">エラーメッセージに表示する文字列(canだのホーム着信先だの)</param>
        /// <param name="strMsg">エラーメッセージ</param>
        /// <returns>true:チェックOK/false:チェックNG</returns>
        private bool CheckTextBoxData(BaseTextBox textbox, string strSubLabel, bool bEmptyCheck, ref string strMsg)
        {
            // Two checks in order. The input-rule check fills strMsg through ErrChkCommon, and on
            // failure focuses the box and selects all its text. If bEmptyCheck is set, an empty
            // box then gets the relation-item message and focus. Unlike the grid check, strMsg is
            // replaced here, not only filled when empty.
            bool bRtn = false;
            try
            {
                ErrChkCommon objChk = new ErrChkCommon();

                // 入力エラー(旧ソフト「IsNotInputError」相当)
                if (!objChk.IsNotErrInputData(textbox, strSubLabel, ref strMsg, false))
                {
                    textbox.Focus();
                    textbox.SelectAll();
                    return bRtn;
                }

                if (bEmptyCheck)
                {
                    // ブランクチェック(旧ソフトの「rt=nノチュキ」に相当)
                    if (string.IsNullOrEmpty(textbox.Text))
                    {
                        // 相関項目のエラーメッセージを出して抜ける
                        strMsg = MessageCommon.MsgComNotRegisteredRelationItem.Replace("[ReplaceString]", strSubLabel);
                        textbox.Focus();
                        return bRtn;
                    }
                }
                
                bRtn = true;
                return bRtn;
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// コンボボックス用の入力チェック
        /// </summary>
        /// <param name="combobox">BaseCombobox</param>
        /// <param name="strSubLabel">表示用名称</param>
        /// <param name="strMsg">エラーメッセージ</param>
        /// <returns>true:チェックOK/ false:チェックNG</returns>
        private bool CheckComboBoxData(BaseComboBox combobox,string strSubLabel, ref string strMsg)
        {
            // Tests the combo's Text rather than SelectedValue, so any non-empty text passes, even
            // text not in the list. An empty combo gets the relation-item message with strSubLabel
            // and takes focus.
            bool bRtn = false;

            try
            {
                // ブランクチェック(旧ソフトの「rt=nノチュキ」に相当)
                // リストの値以外の場合を想定した設計
                if (string.IsNullOrEmpty(combobox.Text))
                {
                    // 相関項目のエラーメッセージを出して抜ける
                    strMsg = MessageCommon.MsgComNotRegisteredRelationItem.Replace("[ReplaceString]", strSubLabel);
                    combobox.Focus();
                    return bRtn;
                }

                bRtn = true;
                return bRtn;
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// コンボボックスの制御(Disable時に値を入れない用)
        /// </summary>
        /// <param name="combobox">BaseCombobox</param>
        private void InvalidIfDisableComboBox(BaseComboBox combobox)
        {
            // Drops the selection of a disabled combo box, so save code reading SelectedValue or
            // SelectedItem stores an empty value for it.
            try
            {
                if (!combobox.Enabled)
                {
                    combobox.SelectedIndex = -1;
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// ラジオボタンの制御(Disable時に値を入れない用)
        /// </summary>
        /// <param name="radio">BaseRadioButton</param>
        private void InvalidIfDisableRadioButton(BaseRadioButton radio)
        {
            // Unchecks a disabled radio button, so a disabled choice is never read as selected.
            try
            {
                if (!radio.Enabled)
                {
                    radio.Checked = false;
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// テキストボックスの制御(Disable時に値を入れない用)
        /// </summary>
        /// <param name="textbox">BaseTextBox</param>
        private void InvalidIfDisableTextBox(BaseTextBox textbox)
        {
            // Empties a disabled text box, so its old text is not saved or checked.
            try
            {
                if (!textbox.Enabled)
                {
                    textbox.Text = string.Empty;
                }
            }
            catch
            {
                throw;
            }
        }

        #region パブリック関数
        /// <summary>
        /// 機能ボタンメニューから表示先のタイトルまでフォーカスを移動
        /// </summary>
        /// <param name="strKey">SC-H表示要素キー</param>
        public void SetControlFocus(string strKey)
        {
            // Scrolls the page so the section that owns strKey is at the top. Unknown keys are
            // logged and leave the view at the top.
            try
            {

                //ページを更新したときにスクロールバーがそのまま下にあるのでそのままだと後続で非表示にされたときに表示がおかしくなるので左上にしておく
                this.AutoScrollPosition = new Point(0,0);

                switch(strKey)
                {
                    case "DS_SPEEDDIAL_BTN_1_MODE":
                        // Setting AutoScrollPosition to a section's Location.Y scrolls that
                        // section's top into view. Each key is matched to the panel for its
                        // section.
                        this.AutoScrollPosition = new Point(0, this.m_Button.Location.Y);
                        break;
                    case "DS_PRIVACY_SETTING":
                        this.AutoScrollPosition = new Point(0, this.m_Privacy.Location.Y);
                        break;
                    case "DS_SND_SOUND_VOLUME":
                        this.AutoScrollPosition = new Point(0, this.m_Sound.Location.Y);
                        break;
                    case "DS_MAX_CALL_TIME":
                        this.AutoScrollPosition = new Point(0, this.m_Phone.Location.Y);
                        break;
                    case "DS_MAX_MONITOR_TIME":
                        this.AutoScrollPosition = new Point(0, this.m_Monitor.Location.Y);
                        break;
                    case "DS_LCD_BRIGHTNESS":
                        this.AutoScrollPosition = new Point(0, this.m_Interphone.Location.Y);
                        break;
                    case "DS_BACKLIGHT_COMPENSATION":
                        this.AutoScrollPosition = new Point(0, this.m_Camera.Location.Y);
                        break;
                    case "DS_UNLOCK_OPERATION_GROUP1":
                        this.AutoScrollPosition = new Point(0, this.m_Unlock.Location.Y);
                        break;
                    case "DS_AUTO_LINE_SUPERVISION_INTERVAL":
                        this.AutoScrollPosition = new Point(0, this.m_Supervision.Location.Y);
                        break;
                    // "DS" is accepted silently and stays at the top position set above, without
                    // the log entry that unknown keys get.
                    case "DS":
                        break;
                    default:
                        SSCommon.WriteLog("Error::BodyEquipmentSetting::" + MethodBase.GetCurrentMethod().Name + "::strKey=[" + strKey + "] Nothing");
                        break;
                }
            }
            catch (Exception error)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, error);
                throw;
            }

        }

        #endregion

    }

}
