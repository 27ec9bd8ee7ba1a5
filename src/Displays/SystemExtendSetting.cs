/*
 * Lets the user switch the system-wide extended mode on, once only, and saves that choice across
 * every terminal. The constructor shows the current state, locking both buttons when the mode is
 * already on or when an IX-MV terminal is present, and otherwise wires a handler that copies the
 * choice into SSCommon.g_EditFlag. IsSaveSystemExtend then marks each terminal's base data. For
 * interphone terminals it also rebuilds the all-paging destination list from their address book
 * before writing the system settings XML.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Data.SQLite;
using System.Reflection;

using SupportTool.Forms;
using SupportTool.Commons;
using SupportTool.ConfigFiles;
using SupportTool.Sql;

namespace SupportTool.Displays {

    public partial class SystemExtendSetting : ChildDisplay {

        /// <summary>
        /// SSCommon.g_ControlUpdateValue is cleared for the whole setup and set back to true in the
        /// finally block, so it is restored even when an exception is caught and reported here.
        /// </summary>
        public SystemExtendSetting() {
            SSCommon.g_ControlUpdateValue = false;
            try {
                InitializeComponent();
                InitializeFontAndLabelText();

                this.Text = MainDataList.TreeMenuNodes["BI_SYSTEM_EXTEND_MODE"].NodeText + "] - [" +
                    SSConstLanguage.LanguageData.SysLblSysName + MainDataList.SystemData.SystemName;
                // Once the mode exists, On stays checked and both buttons are disabled, so it
                // cannot be turned off. No handlers are attached in this branch, so g_EditFlag is
                // left untouched.
                if(SSCommon.IsExistExtendMode()) {
                    this.rbExtOn.Checked = true;
                    this.rbExtOn.Enabled = false;
                    this.rbExtOff.Enabled = false;
                } else {
                    this.rbExtOff.Checked = true;
                    // The scan stops at the first terminal whose device type key is "IX-MV" and
                    // disables both buttons, which keeps the mode off. It runs only when
                    // IxStationExist is set.
                    if(MainDataList.SystemData.IxStationExist) {
                        string strDevType = string.Empty;
                        string strDevKey = string.Empty;
                        foreach(string strIdKey in MainDataList.TerminalBaseList.Keys) {
                            strDevType = SSCommon.TBDataListRead(MainDataList.TerminalBaseList[strIdKey], "BI_DEVICE_TYPE");
                            strDevKey = MainDataList.DeviceTypes[strDevType].KeyName;
                            if("IX-MV" == strDevKey) {
                                this.rbExtOn.Enabled = false;
                                this.rbExtOff.Enabled = false;
                                break;
                            }
                        }
                    }
                    // Handlers are attached after rbExtOff.Checked is set above, so that
                    // programmatic change does not reach RadioButton_CheckedChanged.
                    this.rbExtOn.CheckedChanged += new EventHandler(RadioButton_CheckedChanged);
                    this.rbExtOff.CheckedChanged += new EventHandler(RadioButton_CheckedChanged);
                }

                SSCommon.SetControlText(this.Controls, this.Name);
            } catch(Exception ex) {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            } finally {
                SSCommon.g_ControlUpdateValue = true;

            }

        }

        #region 初期化
        /// <summary>画面のフォント、Label.Textの初期化</summary>
        /// <returns>なし</returns>
        private void InitializeFontAndLabelText() {
            this. lblSystemExtendNotes.Font = new Font(SSCommon.g_DefaultFont, 9f);
            this.lblSystemExtend.Font = new Font(SSCommon.g_DefaultFont, 9f);
            this.rbExtOn.Font = new Font(SSCommon.g_DefaultFont, 9f);
            this.rbExtOff.Font = new Font(SSCommon.g_DefaultFont, 9f);

            this.lblSystemExtendNotes.Text = SSConstLanguage.LanguageData.SysExtLblNotes;
            this.lblSystemExtend.Text = MainDataList.TreeMenuNodes["BI_SYSTEM_EXTEND_MODE"].NodeText;
            this.rbExtOn.Text = SSConstLanguage.LanguageData.BiLblExtSystemSettingRdoEnable;
            this.rbExtOff.Text = SSConstLanguage.LanguageData.BiLblExtSystemSettingRdoDisable;
        }
        #endregion

        #region コントロールイベント
        /// <summary>
        /// Both buttons share this handler, so one switch fires it twice. Each call reads
        /// rbExtOn.Checked, so g_EditFlag ends equal to it either way.
        /// </summary>
        private void RadioButton_CheckedChanged(object sender, EventArgs e) {
            if(rbExtOn.Checked) {
                SSCommon.g_EditFlag = true;
            } else {
                SSCommon.g_EditFlag = false;
            }
        }
        #endregion

        #region 終了処理
        /// <summary>システム拡張設定の保存確認</summary>
        /// <param name="SqlConn">SQLConnection</param>
        /// <param name="strMsg">エラーメッセージ</param>
        /// <returns>bool</returns>
        public bool IsSaveSystemExtend(SQLiteConnection SqlConn, ref string strMsg) {
            // With Off selected this returns true at once and changes nothing. The file-system
            // check can return false with strMsg set, and it happens before any state is modified.
            bool bReturn = false;
            try {
                if(!rbExtOn.Checked) {
                    bReturn = true;
                    return bReturn;
                }

                if(MainDataList.SupportData.bSystemFileChecking 
                    && !SSCommon.SystemFileChecking(SSCommon.g_LoadSystemDirectry)) {
                    strMsg = MessageCommon.MsgErrFileSystemCheck;
                    bReturn = false;
                    return bReturn;
                }

                MainDataList.SystemData.SystemExtendMode = true;

                TerminalBaseDataList dstTBDataList = null;
                string strDevType = string.Empty;
                string strDstIdKey = string.Empty;
                TerminalDataList dstDataList = null;
                Dictionary<string, List<string>> dstABList = null;

                // Copied from the paging-destination key list and passed unchanged to
                // ReadWriteSettingFile for every interphone terminal.
                List<string> lstModeKey = new List<string>(SQLConst.ListKey_PA_ALL_PAGING_DST);

                foreach(string strIdKey in MainDataList.TerminalBaseList.Keys) {
                    dstTBDataList = MainDataList.TerminalBaseList[strIdKey];
                    // Every terminal gets BI_SYSTEM_EXTEND_MODE set to "1". Only interphone device
                    // types go on to have their full settings and address book read from the
                    // database.
                    SSCommon.TBDataListWrite(ref dstTBDataList, "BI_SYSTEM_EXTEND_MODE", "1");

                    strDevType = dstTBDataList.TerminalData["BI_DEVICE_TYPE"];
                    if(Device.IsInterphone(MainDataList.DeviceTypes[strDevType].KeyName)) {
                        dstDataList = new TerminalDataList();
                        SSCommon.SettingDataInit(ref dstDataList);
                        SSCommon.IsDBDataAllRead(SqlConn, strIdKey, ref dstDataList, false, null);
                        dstABList = new Dictionary<string, List<string>>();
                        SSCommon.DBAddressBookDataRead(SqlConn, strIdKey, ref dstABList);
                        foreach(string strDstKey in dstABList.Keys) {
                            // An address-book key is added to AllPagingSelect only when it is a
                            // known terminal, its second AddressBook field is not "1", and its
                            // device key is not "IXW-MA". For example, an entry with field "0" on
                            // another device type is added, while one with field "1" is skipped.
                            if(MainDataList.TerminalBaseList.ContainsKey(strDstKey) && dstDataList.AddressBook[strDstKey][1] != "1") {
                                strDstIdKey = MainDataList.TerminalBaseList[strDstKey].TerminalData["BI_DEVICE_TYPE"];
                                if(!MainDataList.DeviceTypes[strDstIdKey].KeyName.Equals("IXW-MA")) {
                                    dstDataList.AllPagingSelect.Add(strDstKey);
                                }
                            }
                        }
                        SSCommon.ReadWriteSettingFile(SqlConn, strIdKey, dstDataList, dstTBDataList, null, lstModeKey, false);
                    }
                }
                // The system settings XML is written once, after all terminals have been
                // processed.
                SSCommon.WriteSystemSettingXML(SSCommon.g_LoadSystemDirectry);

                bReturn = true;
                return bReturn;
            } catch(Exception ex) {
                // Unlike the constructor, which only reports errors, this reports and then
                // rethrows, so the caller sees the failure.
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
                throw;
            }
        }
        #endregion
    }

}
