/*
 * Fills the call settings screen's panels from terminal setting data and turns its input controls
 * on or off by device type. Door-station call targets are written into the door group grid, one
 * row per target, at the column indexes of FlexGridDoorCallSetting_Column. A row's terminal number
 * is looked up first in MainDataList.TerminalBaseList and then in MainDataList.IPTerminalList, and
 * each filled row ends with SetCommunicationMethodStyle choosing the style of its project cell.
 * Two fields steer most of the logic: m_ReleaseType ("NewIX" or SSConst.REL_TYPE_IX) selects
 * setting keys and default sound lists, and m_DeviceTypeName decides which controls are enabled.
 * Exceptions go back to the caller, in several methods after being reported through
 * SSCommon.MessageError.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using SupportTool.Commons;
using SupportTool.ConfigFiles;
using SupportTool.Controls;
using SupportTool.Forms;

namespace SupportTool.Displays
{
    /// <summary>
    /// 通話設定画面
    /// </summary>
    public partial class CallSetting : ChildDisplay
    {
        /// <summary>呼出先グループ一覧の列</summary>
        private enum FlexGridDoorCallSetting_Column
        {
            /// <summary>
            /// Priority is column 1 and the terminal name is column 3; column 2 has no member here.
            /// The members after TerminalName take 4, 5, 6 and 7 by implicit increment, so
            /// inserting or reordering a member shifts every later column index used by the grid
            /// code below.
            /// </summary>
            DoorGroupSetting_Priority_Value = 1,
            DoorGroupSetting_TerminalName_Value = 3,
            DoorGroupSetting_IpAddress_Value,
            DoorGroupSetting_DeviceType_Value,
            DoorGroupSetting_Project_Value,
            DoorGroupSetting_IpAdd_Value,
        }

        /// <summary>
                /// 着信音の画面情報を画面上にクリアする
                /// </summary>
                /// <param name="datas">端末情報データクラス</param>
        private void ClearCallArrivalSound(TerminalDataList datas)
        {
            // Loads the call-arrival panel from datas rather than emptying it. Labels and column
            // visibility come first, then the sound list, then each setting by key. The sound
            // combo must hold its items before a saved sound can be selected in it. Any exception
            // is reported through SSCommon.MessageError and rethrown.
            try
            {
                string strNameNormal = string.Empty;
                bool bVisible = true;

                int width = m_CallAri.ScrollBarWidth;

                // Only the "NewIX" release shows columns 2 and 3 of both sound grids and uses the
                // normal-incoming label in header cell (0, 1). SSConst.REL_TYPE_IX and any other
                // release hide those columns and use the call-tone label.
                if ("NewIX" == this.m_ReleaseType)
                {
                    bVisible = true;
                    strNameNormal = SSConstLanguage.LanguageData.CaLblIncomNormal;
                }
                else
                {
                    bVisible = false;
                    strNameNormal = SSConstLanguage.LanguageData.CaLblIncomCallTone;
                }

                this.m_CallAri.ButtonSoundListGrid.SetData(0, 1, strNameNormal);
                this.m_CallAri.ContactSoundListGrid.SetData(0, 1, strNameNormal);
                this.m_CallAri.ButtonSoundListGrid.Cols[2].Visible = bVisible;
                this.m_CallAri.ButtonSoundListGrid.Cols[3].Visible = bVisible;
                this.m_CallAri.ContactSoundListGrid.Cols[2].Visible = bVisible;
                this.m_CallAri.ContactSoundListGrid.Cols[3].Visible = bVisible;

                // The default sounds depend on the release. SSConst.REL_TYPE_IX takes the values
                // of ComboBoxItems.DefaultSound, "NewIX" builds a list for m_DeviceTypeName, and
                // any other release starts from an empty list.
                List<string> sounds = new List<string>();
                switch (this.m_ReleaseType)
                {
                    case SSConst.REL_TYPE_IX:
                        sounds.AddRange(ComboBoxItems.DefaultSound.Values.ToArray());
                        break;
                    case "NewIX":
                        sounds = SSCommon.CreateDefaultSoundsListVer3(this.m_DeviceTypeName);
                        break;
                }

                // User sounds from datas are merged into the defaults. The merged list feeds both
                // the combo box and InitializeCallAriGrid, so the grid and the combo offer the
                // same names.
                sounds = SSCommon.CreateSoundsList(datas.UserSounds, sounds);
                // The old items are removed before the new ones are added, so repeated loads do
                // not stack entries.
                m_CallAri.cmbCallArrivalSound.Items.Clear();
                this.m_CallAri.cmbCallArrivalSound.Items.AddRange(sounds.ToArray());
                //着信音設定グリッド部品情報の初期化
                InitializeCallAriGrid(datas, sounds);

                //通話着信音自動応答
                string strValue = SSCommon.TDataListRead(datas, SSConst.KEY_CA_AUTO_ANSWER);
                // "1" checks On and "0" checks Off. Any other value, empty included, leaves both
                // radio buttons as they were.
                if ("1" == strValue)
                {
                    this.m_CallAri.rbOn.Checked = true;
                }
                else if ("0" == strValue)
                {
                    this.m_CallAri.rbOff.Checked = true;
                }
                // 呼出ボタン呼出連動回数
                strValue = SSCommon.TDataListRead(datas, SSConst.KEY_CA_RINGING_COUNT_CALLBTN);
                // An empty value clears the selection to index -1 instead of leaving the previous
                // selection on screen. The same pattern repeats for each combo below.
                if (!string.IsNullOrEmpty(strValue))
                {
                    this.m_CallAri.cmbRingingCountCallBtn.SelectedValue = strValue;
                }
                else
                {
                    this.m_CallAri.cmbRingingCountCallBtn.SelectedIndex = -1;
                }
                // 外部入力連動回数
                strValue = SSCommon.TDataListRead(datas, SSConst.KEY_CA_RINGING_COUNT_CONTACT_INPUT);
                if (!string.IsNullOrEmpty(strValue))
                {
                    this.m_CallAri.cmbRingingCountContactInput.SelectedValue = strValue;
                }
                else
                {
                    this.m_CallAri.cmbRingingCountContactInput.SelectedIndex = -1;
                }
                //着信音
                string strSoundName = GetSoundName(datas, SSConst.KEY_CA_RINGING_TONE_VER3_NO, SSConst.KEY_CA_RINGING_TONE_VER3_CUSTOM);
                // GetSoundName resolves the sound from a number key and a custom key. The result
                // is matched against the items added to the combo above.
                if (!string.IsNullOrEmpty(strSoundName))
                {
                    this.m_CallAri.cmbCallArrivalSound.SelectedItem = strSoundName;
                }
                else
                {
                    this.m_CallAri.cmbCallArrivalSound.SelectedIndex = -1;
                }
                //着信音鳴動時間
                strValue = SSCommon.TDataListRead(datas, SSConst.KEY_CA_RINGING_COUNT);
                if (!string.IsNullOrEmpty(strValue))
                {
                    this.m_CallAri.cmbRingingCount.SelectedValue = strValue;
                }
                else
                {
                    this.m_CallAri.cmbRingingCount.SelectedIndex = -1;
                }

                //着信種別設定
                switch (this.m_ReleaseType)
                {
                    case SSConst.REL_TYPE_IX:
                        DisplayCallToneKindDataIx(datas);
                        break;

                    case "NewIX":
                        DisplayCallToneKindDataNewIx(datas);
                        break;
                }

                //割込み着信優先度
                string callArraivalPriotiry = SSCommon.TDataListRead(datas, SSConst.KEY_CA_IPCALL_PRIORITY);
                // Same empty-to-index -1 rule as the ringing-count combos above.
                if (!string.IsNullOrEmpty(callArraivalPriotiry))
                {
                    this.m_CallAri.cmbArraivalPriority.SelectedValue = callArraivalPriotiry;
                }
                else
                {
                    this.m_CallAri.cmbArraivalPriority.SelectedIndex = -1;
                }
            }
            catch (Exception ex)
            {
                // Reports the failure with the class and method name, then rethrows so the caller
                // also receives the exception.
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
                throw;
            }
        }

        /// <summary>
                /// 玄関子機呼出先設定 端末情報セット
                /// </summary>
                /// <param name="strTermNo">端末番号</param>
                /// <param name="row">行</param>
        private void SetDoorGroupTerminalData(string strTermNo, int row)
        {
            // The grid reference is taken outside the try so that the finally block can call
            // EndUpdate on it.
            BaseGrid dataGrid = this.m_DoorGroup.DoorGroupListGrid;
            // Writes one door group row for the terminal number chosen in that row. The cases are
            // tested in order. An empty number clears the row. A number in TerminalBaseList that
            // is not SSCommon.g_TerminalNumber and has a registrable type is shown as a unit. A
            // number in IPTerminalList is shown as an IP terminal. Anything else clears the name,
            // address, type and project cells and returns. Only the two found cases reach the
            // common tail after the if chain.
            try
            {
                TerminalBaseDataList InfoList = null;
                string strDeviceType = string.Empty;
                string strSettingData = string.Empty;
                string strProject = string.Empty;
                bool bIpTerm = false;
                string strDeviceTypeName = string.Empty;

                // BeginUpdate suspends redraw. The finally block pairs it with EndUpdate on every
                // path, early returns included, so the grid is not left suspended.
                dataGrid.BeginUpdate();

                if (string.IsNullOrEmpty(strTermNo))
                {
                    //"指定なし"が選択された
                    DeleteDoorGroupGridData(row);
                    // DeleteDoorGroupGridData has already emptied the row. The return skips the
                    // common tail, but EndUpdate still runs in finally.
                    return;
                }
                else if ((MainDataList.TerminalBaseList.ContainsKey(strTermNo))
                    && (strTermNo != SSCommon.g_TerminalNumber)
                    && (CanRegisterDeviceTypeInDoorGroup(strTermNo)))
                {
                    //設定可能な室外器
                    InfoList = MainDataList.TerminalBaseList[strTermNo];
                    bIpTerm = false;
                    // CanRegisterDeviceTypeInDoorGroup returned true only after finding this type
                    // code in MainDataList.DeviceTypes, so the DeviceTypes lookups on the next
                    // lines find their entry.
                    strDeviceType = SSCommon.TBDataListRead(InfoList, SSConst.KEY_BI_DEVICE_TYPE);
                    strSettingData = MainDataList.DeviceTypes[strDeviceType].SettingData;
                    // Both found cases use "U". The tail writes it to the project column as both
                    // display content and user data.
                    strProject = "U";
                    strDeviceTypeName = MainDataList.DeviceTypes[strDeviceType].KeyName;
                    // Column 1 is the priority column. A found terminal makes it editable again.
                    this.m_DoorGroup.DoorGroupListGrid.SetCellStyle(row, 1, SSConst.GRID_CELL_EDITABLE);

                    DisplayDoorCallSettingTermData(InfoList, row);
                }
                else if (MainDataList.IPTerminalList.ContainsKey(strTermNo))
                {
                    //IP端末
                    InfoList = MainDataList.IPTerminalList[strTermNo];
                    bIpTerm = true;
                    // IP terminals get setting data "13", the same code GetDeviteTypeData assigns
                    // to them. strDeviceTypeName stays empty, and SetCommunicationMethodStyle does
                    // not read it when bIpTerm is true.
                    strSettingData = "13";
                    strProject = "U";
                    this.m_DoorGroup.DoorGroupListGrid.SetCellStyle(row, 1, SSConst.GRID_CELL_EDITABLE);

                    DisplayDoorCallSettingIpTermData(InfoList, row);
                }
                else
                {
                    // Unlike DeleteDoorGroupGridData, this branch keeps the priority cell's
                    // content and style and makes column 7 editable rather than uneditable.
                    this.m_DoorGroup.DoorGroupListGrid.Clear(ClearFlags.Content, row, (int)FlexGridDoorCallSetting_Column.DoorGroupSetting_TerminalName_Value);
                    this.m_DoorGroup.DoorGroupListGrid.Clear(ClearFlags.Content, row, (int)FlexGridDoorCallSetting_Column.DoorGroupSetting_IpAddress_Value);
                    this.m_DoorGroup.DoorGroupListGrid.Clear(ClearFlags.Content | ClearFlags.UserData, row, (int)FlexGridDoorCallSetting_Column.DoorGroupSetting_DeviceType_Value);
                    this.m_DoorGroup.DoorGroupListGrid.Clear(ClearFlags.Content | ClearFlags.UserData, row, (int)FlexGridDoorCallSetting_Column.DoorGroupSetting_Project_Value);
                    // The project cell loses both its content and its method style, so no
                    // communication method is offered for an unknown number.
                    this.m_DoorGroup.DoorGroupListGrid.SetCellStyle(row, (int)FlexGridDoorCallSetting_Column.DoorGroupSetting_Project_Value, SSConst.GRID_CELL_STYLE_NONE);
                    this.m_DoorGroup.DoorGroupListGrid.SetCellStyle(row, (int)FlexGridDoorCallSetting_Column.DoorGroupSetting_IpAdd_Value, SSConst.GRID_CELL_EDITABLE);
                    return;
                }
                // The setting data is kept as user data of the type column, separate from any text
                // displayed there.
                this.m_DoorGroup.DoorGroupListGrid.SetUserData(row, (int)FlexGridDoorCallSetting_Column.DoorGroupSetting_DeviceType_Value, strSettingData);

                // The project cell's style is chosen from the terminal kind and type name before
                // the "U" value is written into that same cell.
                SetCommunicationMethodStyle(row, bIpTerm, strDeviceTypeName);

                this.m_DoorGroup.DoorGroupListGrid.SetData(row, (int)FlexGridDoorCallSetting_Column.DoorGroupSetting_Project_Value, strProject);
                this.m_DoorGroup.DoorGroupListGrid.SetUserData(row, (int)FlexGridDoorCallSetting_Column.DoorGroupSetting_Project_Value, strProject);
            }
            catch (Exception ex)
            {
                // Failures are reported and rethrown. EndUpdate still runs afterwards in the
                // finally block.
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
                throw;
            }
            finally
            {
                dataGrid.EndUpdate();
            }
        }
        /// <summary>
                /// 呼出先設定の指定がされていない場合のグリッド表示
                /// </summary>
                /// <param name="row">行番号</param>
        private void DeleteDoorGroupGridData(int row)
        {
            try
            {
                // Empties the row for the no-selection case. The content of the priority, name and
                // address cells is cleared, and both content and user data of the type and project
                // cells are cleared. The styles are then reset to an editable priority, no style
                // for the project, and uneditable column 7.
                BaseGrid dataGrid = this.m_DoorGroup.DoorGroupListGrid;
                dataGrid.Clear(ClearFlags.Content, row, (int)FlexGridDoorCallSetting_Column.DoorGroupSetting_Priority_Value);
                dataGrid.Clear(ClearFlags.Content, row, (int)FlexGridDoorCallSetting_Column.DoorGroupSetting_TerminalName_Value);
                dataGrid.Clear(ClearFlags.Content, row, (int)FlexGridDoorCallSetting_Column.DoorGroupSetting_IpAddress_Value);
                dataGrid.Clear(ClearFlags.Content | ClearFlags.UserData, row, (int)FlexGridDoorCallSetting_Column.DoorGroupSetting_DeviceType_Value);
                dataGrid.Clear(ClearFlags.Content | ClearFlags.UserData, row, (int)FlexGridDoorCallSetting_Column.DoorGroupSetting_Project_Value);
                dataGrid.SetCellStyle(row, (int)FlexGridDoorCallSetting_Column.DoorGroupSetting_Priority_Value, SSConst.GRID_CELL_EDITABLE);
                dataGrid.SetCellStyle(row, (int)FlexGridDoorCallSetting_Column.DoorGroupSetting_Project_Value, SSConst.GRID_CELL_STYLE_NONE);
                dataGrid.SetCellStyle(row, (int)FlexGridDoorCallSetting_Column.DoorGroupSetting_IpAdd_Value, SSConst.GRID_CELL_UNEDITABLE);
                // The priority cell's displayed back colour is checked after restyling. If it
                // still shows SSConst.m_ColorErr, the error style is set again, so an error
                // marking on that cell is kept through the reset.
                if (dataGrid.GetCellRange(row, (int)FlexGridDoorCallSetting_Column.DoorGroupSetting_Priority_Value).StyleDisplay.BackColor == SSConst.m_ColorErr)
                {
                    dataGrid.SetCellStyle(row, (int)FlexGridDoorCallSetting_Column.DoorGroupSetting_Priority_Value, SSConst.GRID_CELL_ERROR);
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
                throw;
            }
        }
        /// <summary>
                /// 通信方法に依存するスタイルを設定する
                /// </summary>
                /// <param name="row">グリッドの行</param>
                /// <param name="bIpTerm">IP端末かどうか true：IP端末 false：IP端末ではない</param>
                /// <param name="strDeviceTypeName">端末タイプ</param>
        private void SetCommunicationMethodStyle(int row, bool bIpTerm, string strDeviceTypeName)
        {
            try
            {
                // Picks a style name for the project cell. IP terminals always get "UnicastOnly".
                // For a unit, bMultiAdd is true only when Device.HasCamera_Doorphone holds for
                // m_DeviceTypeName and Device.IsInterphone holds for the target type name.
                string strCommunicationMethod = "UnicastOnly";

                bool bMultiAdd = false;
                if (!bIpTerm)
                {
                    // マルチキャスト加盟チェック
                    if (Device.HasCamera_Doorphone(this.m_DeviceTypeName) && Device.IsInterphone(strDeviceTypeName))
                    {
                        bMultiAdd = true;
                    }

                    // DEV_TYPE_NAME_IX_MV, DEV_TYPE_NAME_IX_SPMIC and DEV_TYPE_NAME_IXW_MA targets
                    // get "MulticastAdd" with bMultiAdd and otherwise keep "UnicastOnly". Any
                    // other unit gets "UnicastMulticastSip" or "UnicastSip". Example: an IX_MV
                    // target with bMultiAdd false stays "UnicastOnly", while another unit type
                    // with bMultiAdd false gets "UnicastSip".
                    if (SSConst.DEV_TYPE_NAME_IX_MV == strDeviceTypeName
                        || SSConst.DEV_TYPE_NAME_IX_SPMIC == strDeviceTypeName
                        || SSConst.DEV_TYPE_NAME_IXW_MA == strDeviceTypeName)
                    {
                        if (bMultiAdd == true)
                        {
                            strCommunicationMethod = "MulticastAdd";
                        }
                    }
                    else
                    {
                        if (bMultiAdd == true)
                        {
                            strCommunicationMethod = "UnicastMulticastSip";
                        }
                        else
                        {
                            strCommunicationMethod = "UnicastSip";
                        }
                    }
                }

                this.m_DoorGroup.DoorGroupListGrid.SetCellStyle(row, (int)FlexGridDoorCallSetting_Column.DoorGroupSetting_Project_Value, strCommunicationMethod);
                // Column 7 is made editable for every row this method styles, whichever method
                // style was chosen.
                this.m_DoorGroup.DoorGroupListGrid.SetCellStyle(row, (int)FlexGridDoorCallSetting_Column.DoorGroupSetting_IpAdd_Value, SSConst.GRID_CELL_EDITABLE);
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
                /// 呼出先に端末として登録できる装置タイプ名かどうか
                /// </summary>
                /// <param name="strTermNo">チェックする端末番号</param>
                /// <returns>true：登録できる false：登録できない</returns>
        private bool CanRegisterDeviceTypeInDoorGroup(string strTermNo)
        {
            // Returns false for a number not in TerminalBaseList or whose device type code has no
            // entry in MainDataList.DeviceTypes. A true result therefore guarantees that both
            // lookups succeed for this number.
            bool bRet = false;

            try
            {
                if (!MainDataList.TerminalBaseList.ContainsKey(strTermNo))
                {
                    return bRet;
                }
                string deviceType = SSCommon.TBDataListRead(MainDataList.TerminalBaseList[strTermNo], SSConst.KEY_BI_DEVICE_TYPE);
                if (!MainDataList.DeviceTypes.ContainsKey(deviceType))
                {
                    //Not Exists
                    return bRet;
                }
                string deviceTypeName = MainDataList.DeviceTypes[deviceType].KeyName;
                // The listed type names are always accepted. Any other type is accepted only when
                // Device.IsIXDoorphone is true for it and m_DeviceTypeName is DEV_TYPE_NAME_IX_RS
                // or DEV_TYPE_NAME_IX_RST. Example: an IX doorphone type not in the list is
                // rejected while m_DeviceTypeName is DEV_TYPE_NAME_IX_MV.
                switch (deviceTypeName)
                {
                    case SSConst.DEV_TYPE_NAME_IX_MV7:
                    case SSConst.DEV_TYPE_NAME_IX_MV7T:
                    case SSConst.DEV_TYPE_NAME_IX_SOFT:
                    case SSConst.DEV_TYPE_NAME_IX_MV:
                    case SSConst.DEV_TYPE_NAME_IX_RS:
                    case SSConst.DEV_TYPE_NAME_IX_RST:
                    case SSConst.DEV_TYPE_NAME_IX_DV:
                    case SSConst.DEV_TYPE_NAME_IX_DVT:
                    case SSConst.DEV_TYPE_NAME_IX_SS:
                    case SSConst.DEV_TYPE_NAME_IX_EA:
                    case SSConst.DEV_TYPE_NAME_IX_EAT:
                    case SSConst.DEV_TYPE_NAME_IX_DVM:
                    case SSConst.DEV_TYPE_NAME_IX_FA:
                    case SSConst.DEV_TYPE_NAME_IX_SS_2G:
                    case SSConst.DEV_TYPE_NAME_IX_SS_2GT:
                        bRet = true;
                        break;
                    default:
                        bRet = false;
                        if (Device.IsIXDoorphone(deviceTypeName))
                        {
                            if ((SSConst.DEV_TYPE_NAME_IX_RS == this.m_DeviceTypeName) || (SSConst.DEV_TYPE_NAME_IX_RST == this.m_DeviceTypeName))
                            {
                                // 呼出元がIX-RS/IX-RSTの場合は登録可能とする
                                bRet = true;
                            }
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                // Reported and rethrown like the other grid helpers, so no default false is
                // returned on an error.
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
                throw;
            }

            return bRet;
        }

        /// <summary>
                /// リリース情報に対応した呼出先登録ボタンのＩＤを取得
                /// </summary>
                /// <param name="strGroupNo">グループ番号</param>
                /// <returns>リリースに対応した呼出先登録ボタンのＩＤ</returns>
        private string GetDoorGroupTermNoKeyName(string strGroupNo)
        {
            // Maps a group number (SSConst.GROUP_NO_1 to GROUP_NO_10) to the setting key name for
            // that group under the current release. An unknown group number, or a release other
            // than SSConst.REL_TYPE_IX and "NewIX", yields an empty string.
            string strItemName = string.Empty;

            try
            {
                if (SSConst.REL_TYPE_IX == m_ReleaseType)
                {
                    switch (strGroupNo)
                    {
                        // For SSConst.REL_TYPE_IX, groups 1 to 9 use the
                        // KEY_FU_DP_CONTACT_GROUPnn_NO keys, but group 10 uses
                        // KEY_CA_DP_CALL_DST_NO. That group does not follow the numbering pattern
                        // of the others.
                        case SSConst.GROUP_NO_1:
                            strItemName = SSConst.KEY_FU_DP_CONTACT_GROUP01_NO;
                            break;
                        case SSConst.GROUP_NO_2:
                            strItemName = SSConst.KEY_FU_DP_CONTACT_GROUP02_NO;
                            break;
                        case SSConst.GROUP_NO_3:
                            strItemName = SSConst.KEY_FU_DP_CONTACT_GROUP03_NO;
                            break;
                        case SSConst.GROUP_NO_4:
                            strItemName = SSConst.KEY_FU_DP_CONTACT_GROUP04_NO;
                            break;
                        case SSConst.GROUP_NO_5:
                            strItemName = SSConst.KEY_FU_DP_CONTACT_GROUP05_NO;
                            break;
                        case SSConst.GROUP_NO_6:
                            strItemName = SSConst.KEY_FU_DP_CONTACT_GROUP06_NO;
                            break;
                        case SSConst.GROUP_NO_7:
                            strItemName = SSConst.KEY_FU_DP_CONTACT_GROUP07_NO;
                            break;
                        case SSConst.GROUP_NO_8:
                            strItemName = SSConst.KEY_FU_DP_CONTACT_GROUP08_NO;
                            break;
                        case SSConst.GROUP_NO_9:
                            strItemName = SSConst.KEY_FU_DP_CONTACT_GROUP09_NO;
                            break;
                        case SSConst.GROUP_NO_10:
                            strItemName = SSConst.KEY_CA_DP_CALL_DST_NO;
                            break;
                        default:
                            strItemName = string.Empty;
                            break;
                    }
                }
                else if ("NewIX" == m_ReleaseType)
                {
                    switch (strGroupNo)
                    {
                        // Under "NewIX", all ten groups use the KEY_CA_DP_CONTACT_GROUPnn_VER3_NO
                        // keys in order.
                        case SSConst.GROUP_NO_1:
                            strItemName = SSConst.KEY_CA_DP_CONTACT_GROUP01_VER3_NO;
                            break;
                        case SSConst.GROUP_NO_2:
                            strItemName = SSConst.KEY_CA_DP_CONTACT_GROUP02_VER3_NO;
                            break;
                        case SSConst.GROUP_NO_3:
                            strItemName = SSConst.KEY_CA_DP_CONTACT_GROUP03_VER3_NO;
                            break;
                        case SSConst.GROUP_NO_4:
                            strItemName = SSConst.KEY_CA_DP_CONTACT_GROUP04_VER3_NO;
                            break;
                        case SSConst.GROUP_NO_5:
                            strItemName = SSConst.KEY_CA_DP_CONTACT_GROUP05_VER3_NO;
                            break;
                        case SSConst.GROUP_NO_6:
                            strItemName = SSConst.KEY_CA_DP_CONTACT_GROUP06_VER3_NO;
                            break;
                        case SSConst.GROUP_NO_7:
                            strItemName = SSConst.KEY_CA_DP_CONTACT_GROUP07_VER3_NO;
                            break;
                        case SSConst.GROUP_NO_8:
                            strItemName = SSConst.KEY_CA_DP_CONTACT_GROUP08_VER3_NO;
                            break;
                        case SSConst.GROUP_NO_9:
                            strItemName = SSConst.KEY_CA_DP_CONTACT_GROUP09_VER3_NO;
                            break;
                        case SSConst.GROUP_NO_10:
                            strItemName = SSConst.KEY_CA_DP_CONTACT_GROUP10_VER3_NO;
                            break;
                        default:
                            strItemName = string.Empty;
                            break;
                    }
                }
                else
                {
                    strItemName = string.Empty;
                }
            }
            catch (Exception)
            {
                throw;
            }
            return strItemName;
        }

        /// <summary>
                /// 呼出先呼出設定グループデータクリア
                /// </summary>
                /// <param name="datas">端末情報</param>
                /// <param name="strGroupNo">グループ番号</param>
        private void ClearDoorGroupData(TerminalDataList datas, string strGroupNo)
        {
            try
            {
                // Rebuilds the door group grid for one group from datas. Every data row is emptied
                // and restyled, then the entries returned by SSCommon.GetDpContactGroup are
                // written from row 1 downward, one per key in the dictionary's enumeration order.
                // A null result returns before the grid is touched, so the old rows stay shown.
                Dictionary<string, List<string>> displayData = null;

                displayData = SSCommon.GetDpContactGroup(datas, strGroupNo, m_DeviceTypeName);
                if (displayData == null)
                {
                    return;
                }

                BaseGrid dataGrid = this.m_DoorGroup.DoorGroupListGrid;

                // Row 0 is never cleared here, and clearing runs only when at least one further
                // row exists. Rows 1 to Count - 1 are cleared as ranges: priority content, content
                // of columns 3 to 4, and content plus user data of columns 5 to 6. Column 7 is
                // only restyled, not cleared.
                if (1 < dataGrid.Rows.Count)
                {
                    int strRowStart = 1;
                    int strRowEnd = this.m_DoorGroup.DoorGroupListGrid.Rows.Count - 1;
                    dataGrid.Clear(ClearFlags.Content, strRowStart, (int)FlexGridDoorCallSetting_Column.DoorGroupSetting_Priority_Value, strRowEnd, (int)FlexGridDoorCallSetting_Column.DoorGroupSetting_Priority_Value);
                    dataGrid.Clear(ClearFlags.Content, strRowStart, (int)FlexGridDoorCallSetting_Column.DoorGroupSetting_TerminalName_Value, strRowEnd, (int)FlexGridDoorCallSetting_Column.DoorGroupSetting_IpAddress_Value);
                    dataGrid.Clear(ClearFlags.Content | ClearFlags.UserData, strRowStart, (int)FlexGridDoorCallSetting_Column.DoorGroupSetting_DeviceType_Value, strRowEnd, (int)FlexGridDoorCallSetting_Column.DoorGroupSetting_Project_Value);
                    for (int row = strRowStart; row <= strRowEnd; row++)
                    {
                        dataGrid.SetCellStyle(row, (int)FlexGridDoorCallSetting_Column.DoorGroupSetting_Priority_Value, SSConst.GRID_CELL_EDITABLE);
                        dataGrid.SetCellStyle(row, (int)FlexGridDoorCallSetting_Column.DoorGroupSetting_Project_Value, SSConst.GRID_CELL_STYLE_NONE);
                        dataGrid.SetCellStyle(row, (int)FlexGridDoorCallSetting_Column.DoorGroupSetting_IpAdd_Value, SSConst.GRID_CELL_UNEDITABLE);
                    }
                }
                
                // nRow starts at the first data row and advances once per key, so the grid needs a
                // data row for every entry returned.
                int nRow = 1;
                string strTermName = string.Empty;
                string strIpAddress = string.Empty;
                string strDeviceType = string.Empty;
                string strDeviceTypeName = string.Empty;
                bool bIpTerm = false;

                // Each key is written into the priority column. Name and address are reset per
                // key, so a key found only in IPTerminalList shows empty name and address cells.
                foreach (string strKey in displayData.Keys)
                {
                    strTermName = string.Empty;
                    strIpAddress = string.Empty;

                    dataGrid.SetData(nRow, (int)FlexGridDoorCallSetting_Column.DoorGroupSetting_Priority_Value, strKey);
                    if (MainDataList.TerminalBaseList.ContainsKey(strKey))
                    {
                        TerminalBaseDataList tmpData = MainDataList.TerminalBaseList[strKey];
                        strIpAddress = SSCommon.TBDataListRead(tmpData, SSConst.KEY_NE_HOST_NAME);
                        // When the host name is set, it goes into both the name and the address
                        // column. Otherwise the name column shows the IPv4 source address and the
                        // address column the IPv6 source address.
                        if (!string.IsNullOrEmpty(strIpAddress))
                        {
                            strTermName = strIpAddress;
                        }
                        else
                        {
                            strTermName = SSCommon.TBDataListRead(tmpData, SSConst.KEY_NE_IPV4_SRC_ADDR);
                            strIpAddress = SSCommon.TBDataListRead(tmpData, SSConst.KEY_NE_IPV6_SRC_ADDR);
                        }
                    }
                    dataGrid.SetData(nRow, (int)FlexGridDoorCallSetting_Column.DoorGroupSetting_TerminalName_Value, strTermName);
                    dataGrid.SetData(nRow, (int)FlexGridDoorCallSetting_Column.DoorGroupSetting_IpAddress_Value, strIpAddress);

                    strDeviceType = string.Empty;
                    strDeviceTypeName = string.Empty;
                    bIpTerm = false;

                    // GetDeviteTypeData resets and fills the three outputs. The type column then
                    // shows Device.GetCompatibleTypeName of the type code for a unit, and
                    // otherwise the name, which is the IP terminal label or empty.
                    GetDeviteTypeData(strKey, ref strDeviceType, ref strDeviceTypeName, ref bIpTerm);

                    if (MainDataList.TerminalBaseList.ContainsKey(strKey))
                    {
                        dataGrid.SetData(nRow, (int)FlexGridDoorCallSetting_Column.DoorGroupSetting_DeviceType_Value, Device.GetCompatibleTypeName(strDeviceType));
                    }
                    else
                    {
                        dataGrid.SetData(nRow, (int)FlexGridDoorCallSetting_Column.DoorGroupSetting_DeviceType_Value, strDeviceTypeName);
                    }

                    // Styles the project cell exactly as SetDoorGroupTerminalData does for a newly
                    // chosen terminal.
                    SetCommunicationMethodStyle(nRow, bIpTerm, strDeviceTypeName);

                    // Element 0 of the entry is a method code translated through
                    // m_ConvertCommMethod. When element 1 is "1", the translation of code "3"
                    // replaces it, so each entry needs at least two elements. Example: an entry of
                    // "0" and "1" displays m_ConvertCommMethod["3"].
                    string strValue = displayData[strKey][0];

                    string strConvCommMehtod = m_ConvertCommMethod[strValue];
                    if (displayData[strKey][1] == "1")
                    {
                        strConvCommMehtod = m_ConvertCommMethod["3"];
                    }

                    // The translated text is stored as both display content and user data of the
                    // project column, the same pair of writes SetDoorGroupTerminalData uses for
                    // "U".
                    dataGrid.SetData(nRow, (int)FlexGridDoorCallSetting_Column.DoorGroupSetting_Project_Value, strConvCommMehtod);
                    dataGrid.SetUserData(nRow, (int)FlexGridDoorCallSetting_Column.DoorGroupSetting_Project_Value, strConvCommMehtod);

                    nRow++;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
                /// 端末番号から装置タイプコードと装置タイプ名、IP端末の場合は判定を行いbIpTerm=trueにし、装置タイプ名には「IP端末」を設定する
                /// </summary>
                /// <param name="strDeviceNo">端末番号</param>
                /// <param name="strDeviceType">装置タイプコード（参照）</param>
                /// <param name="strDeviceTypeName">装置タイプ名（参照）</param>
                /// <param name="bIpTerm">IP端末フラグ（参照）</param>
        private void GetDeviteTypeData(string strDeviceNo, ref string strDeviceType, ref string strDeviceTypeName, ref bool bIpTerm)
        {
            try
            {
                // All three outputs are reset first, so a number in neither list ends with false
                // and two empty strings. TerminalBaseList is checked before IPTerminalList, so a
                // number in both is treated as a unit.
                bIpTerm = false;

                strDeviceType = string.Empty;
                strDeviceTypeName = string.Empty;

                if (MainDataList.TerminalBaseList.ContainsKey(strDeviceNo))
                {
                    TerminalBaseDataList tmpData = MainDataList.TerminalBaseList[strDeviceNo];
                    bIpTerm = false;

                    strDeviceType = SSCommon.TBDataListRead(tmpData, SSConst.KEY_BI_DEVICE_TYPE);
                    // A unit whose type code is missing from MainDataList.DeviceTypes keeps the
                    // code but gets an empty name.
                    if (MainDataList.DeviceTypes.ContainsKey(strDeviceType))
                    {
                        strDeviceTypeName = MainDataList.DeviceTypes[strDeviceType].KeyName;
                    }
                }
                else if (MainDataList.IPTerminalList.ContainsKey(strDeviceNo))
                {
                    bIpTerm = true;
                    // IP terminals get code "13" and the localized IP terminal label as their
                    // name.
                    strDeviceType = "13";
                    strDeviceTypeName = SSConstLanguage.LanguageData.DlgGridIpTermType;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
                /// 通話動作音の入力状態番号からコンボボックスのIndexを取得する
                /// </summary>
                /// <param name="strInputNo">入力状態番号</param>
                /// <returns>
                /// コンボボックスのIndex
                /// なければ－１
                /// </returns>
        private int GetCallConfInputNumberIndex(string strInputNo)
        {
            int num = SSCommon.TryParseInt32(strInputNo);
            // Starts as Invalid, which is what is returned for any input or release without a
            // match. The result is this enum value cast to int.
            CallConfInputNumber confInputNumber = CallConfInputNumber.Invalid;

            try
            {
                switch (m_ReleaseType)
                {
                    // Under SSConst.REL_TYPE_IX, only "0" and "1" are mapped. For "1" the
                    // interphone check comes first, so an interphone gets Number1_Interphone
                    // whatever Device.IsJate says. Only non-interphones split on IsJate.
                    case SSConst.REL_TYPE_IX:
                        if ("0" == strInputNo)
                        {
                            if (Device.IsJate(m_DeviceTypeName))
                            {
                                confInputNumber = CallConfInputNumber.NumberButton_For_JATE;
                            }
                            else
                            {
                                confInputNumber = CallConfInputNumber.NumberButton;
                            }
                        }
                        else if ("1" == strInputNo)
                        {
                            if (Device.IsInterphone(m_DeviceTypeName))
                            {
                                confInputNumber = CallConfInputNumber.Number1_Interphone;
                            }
                            else
                            {
                                if (Device.IsJate(m_DeviceTypeName))
                                {
                                    confInputNumber = CallConfInputNumber.Number1_Doorphone_For_JATE;
                                }
                                else
                                {
                                    confInputNumber = CallConfInputNumber.Number1_Doorphone;
                                }
                            }
                        }
                        break;
                    case "NewIX":
                        // Under "NewIX", "0" to "6" each map to a _Ver3 member, or to its
                        // _For_JATE variant when Device.IsJate is true for m_DeviceTypeName.
                        // Example: "3" with IsJate false gives Number3_Ver3, and "7" stays
                        // Invalid.
                        switch (strInputNo)
                        {
                            case "0":
                                if (Device.IsJate(m_DeviceTypeName))
                                {
                                    confInputNumber = CallConfInputNumber.NumberButton_Ver3_For_JATE;
                                }
                                else
                                {
                                    confInputNumber = CallConfInputNumber.NumberButton_Ver3;
                                }
                                break;
                            case "1":
                                if (Device.IsJate(m_DeviceTypeName))
                                {
                                    confInputNumber = CallConfInputNumber.Number1_Ver3_For_JATE;
                                }
                                else
                                {
                                    confInputNumber = CallConfInputNumber.Number1_Ver3;
                                }
                                break;
                            case "2":
                                if (Device.IsJate(m_DeviceTypeName))
                                {
                                    confInputNumber = CallConfInputNumber.Number2_Ver3_For_JATE;
                                }
                                else
                                {
                                    confInputNumber = CallConfInputNumber.Number2_Ver3;
                                }
                                break;
                            case "3":
                                if (Device.IsJate(m_DeviceTypeName))
                                {
                                    confInputNumber = CallConfInputNumber.Number3_Ver3_For_JATE;
                                }
                                else
                                {
                                    confInputNumber = CallConfInputNumber.Number3_Ver3;
                                }
                                break;
                            case "4":
                                if (Device.IsJate(m_DeviceTypeName))
                                {
                                    confInputNumber = CallConfInputNumber.Number4_Ver3_For_JATE;
                                }
                                else
                                {
                                    confInputNumber = CallConfInputNumber.Number4_Ver3;
                                }
                                break;
                            case "5":
                                if (Device.IsJate(m_DeviceTypeName))
                                {
                                    confInputNumber = CallConfInputNumber.Number5_Ver3_For_JATE;
                                }
                                else
                                {
                                    confInputNumber = CallConfInputNumber.Number5_Ver3;
                                }
                                break;
                            case "6":
                                if (Device.IsJate(m_DeviceTypeName))
                                {
                                    confInputNumber = CallConfInputNumber.Number6_Ver3_For_JATE;
                                }
                                else
                                {
                                    confInputNumber = CallConfInputNumber.Number6_Ver3;
                                }
                                break;
                        }
                        break;
                }
            }
            catch (Exception)
            {
                throw;
            }
            return (int)confInputNumber;
        }
        /// <summary>
        /// 通話基本操作動作音を各装置タイプによって操作可不可を切り替え
        /// </summary>
        private void InputControlCallBasic()
        {
            try
            {
                // The call button combo is enabled only for a type where Device.IsNewIXDoorphone
                // is true, other than DEV_TYPE_NAME_IXW_MA and DEV_TYPE_NAME_IX_SPMIC.
                // DEV_TYPE_NAME_IX_SPMIC disables the combo but keeps its selection. Every other
                // disabled type also clears the selection to -1.
                if (Device.IsNewIXDoorphone(m_DeviceTypeName)
                    && SSConst.DEV_TYPE_NAME_IXW_MA != m_DeviceTypeName)
                {
                    if (SSConst.DEV_TYPE_NAME_IX_SPMIC == m_DeviceTypeName)
                    {
                        m_CallBasic.cmbCallButtonChange.Enabled = false;
                    }
                    else
                    {
                        m_CallBasic.cmbCallButtonChange.Enabled = true;
                    }
                }
                else
                {
                    m_CallBasic.cmbCallButtonChange.Enabled = false;
                    m_CallBasic.cmbCallButtonChange.SelectedIndex = -1;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 人感センサの操作可不可を切り替え
        /// </summary>
        private void InputControlTofSesor()
        {
            try
            {
                // Only DEV_TYPE_NAME_IX_DVM enables the sensor panel. Any other type disables it,
                // unchecks both radio buttons and clears both combos, so the disabled panel shows
                // no earlier values.
                switch (this.m_DeviceTypeName)
                {
                    case SSConst.DEV_TYPE_NAME_IX_DVM:
                        m_TofSensor.plTofSetting.Enabled = true;
                        break;
                    default:
                        m_TofSensor.plTofSetting.Enabled = false;
                        m_TofSensor.rbTofSensorFuncUse.Checked = false;
                        m_TofSensor.rbTofSensorFuncNotUse.Checked = false;
                        m_TofSensor.cmbTofCallDetectInterval.SelectedIndex = -1;
                        m_TofSensor.cmbTofCallSensitive.SelectedIndex = -1;
                        break;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 玄関子機　呼出先設定の操作可不可を切り替え
        /// </summary>
        private void InputControlDoorGroupSetting()
        {
            try
            {
                // インターホンを選択時
                if (Device.IsInterphone(this.m_DeviceTypeName) || SSConst.DEV_TYPE_NAME_IXW_MA == this.m_DeviceTypeName)
                {
                    m_DoorGroup.cmbInputNumber.Enabled = false;
                    m_DoorGroup.cmbInputNumber.SelectedIndex = -1;
                    m_DoorGroup.btnIpTermRegist.Enabled = false;
                    m_DoorGroup.DoorGroupListGrid.Enabled = false;

                }
                else
                {
                    m_DoorGroup.cmbInputNumber.Enabled = true;
                    m_DoorGroup.btnIpTermRegist.Enabled = true;
                    m_DoorGroup.DoorGroupListGrid.Enabled = true;
                }

            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 通話動作音を画面の各入力方法によって操作可不可を切り替え
        /// </summary>
        private void InputControlCallConf()
        {
            try
            {
                // Call mode controls are set before the common settings.
                InputControlCallConfCallMode();
                InputControlCallConfCommonSetting();
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 通話動作音の走査方法を画面の各入力方法によって操作可不可を切り替え
        /// </summary>
        private void InputControlCallConfCallMode()
        {
            try
            {
                // The checks run in order, so a type that is both an interphone and an IX terminal
                // takes the interphone branch. The third branch takes every remaining type except
                // DEV_TYPE_NAME_IXW_MA, which falls to the last. The flags passed to
                // EnableControlInPanel differ by branch: false/false, true/false, and false/true.
                if (Device.IsInterphone(m_DeviceTypeName))
                {
                    //インターホン系
                    EnableControlInPanel(m_CallConf.plCallMethod, false, false);
                }
                else if (Device.IsIxTerminal(m_DeviceTypeName))
                {
                    //IX端末系
                    EnableControlInPanelRadioButton(m_CallConf.plCallMethod);
                }
                else if (SSConst.DEV_TYPE_NAME_IXW_MA != m_DeviceTypeName)
                {
                    //玄関子機系
                    EnableControlInPanel(m_CallConf.plCallMethod, true, false);
                }
                else
                {
                    //IXW-MA
                    EnableControlInPanel(m_CallConf.plCallMethod, false, true);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 通話動作音を画面の各入力方法によって操作可不可を切り替え
        /// </summary>
        private void InputControlCallConfSound()
        {
            try
            {
                // DEV_TYPE_NAME_IX_MV and DEV_TYPE_NAME_IXW_MA disable the sound combo, clear its
                // selection and hide its mark. All other types enable the combo and show the mark,
                // leaving the selection unchanged.
                switch (m_DeviceTypeName)
                {
                    case SSConst.DEV_TYPE_NAME_IX_MV:
                    case SSConst.DEV_TYPE_NAME_IXW_MA:
                        m_CallConf.cmbCallConfSound.Enabled = false;
                        m_CallConf.cmbCallConfSound.SelectedIndex = -1;
                        m_CallConf.lblCallConfSoundMark.Visible = false;
                        break;
                    default:
                        m_CallConf.cmbCallConfSound.Enabled = true;
                        m_CallConf.lblCallConfSoundMark.Visible = true;
                        break;
                }

                // The timer time mark follows rbTimerMode regardless of device type. It reflects
                // the radio button's state at the time this method runs.
                if (m_CallConf.rbTimerMode.Checked)
                {
                    m_CallConf.lblTimerTimeMark.Visible = true;
                }
                else
                {
                    m_CallConf.lblTimerTimeMark.Visible = false;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
