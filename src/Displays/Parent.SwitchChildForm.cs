/*
 * Switches the MDI child form shown inside Parent when a node in SysConfTreeMenu is selected.
 * SwitchChildForm reads the selected node's Name and tree level, then branches on
 * SwitchDisplay.CheckedList. In list mode it reloads SystemConfigGrid data in open children, then
 * either opens a dedicated form for certain keys or re-filters the grid's columns and rows and
 * picks a main panel. Otherwise it opens or reuses the category form chosen by the key's first two
 * characters and focuses the matching control. SwitchShowChildForm is the common path for showing
 * a form, and SetScrollPosition then resets scrolling through m_PersonalForm, so it expects that
 * field to be set first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using System.Drawing;
using System.Diagnostics;

using SupportTool.Forms;
using SupportTool.Displays;
using SupportTool.Controls;
using SupportTool.Commons;
using System.Data.SQLite;
using SupportTool.ConfigFiles;
using static SupportTool.ConfigFiles.MainDataList;

using static SupportTool.Commons.SSConst;
using static SupportTool.Commons.SSConstLanguage;

namespace SupportTool.Displays
{
    public partial class Parent : ParentDisplay
    {
        #region メソッド

        // ==========================================================================
        //【 関 数 名 】：SwitchChildForm()
        //【 処理概要 】：子画面の切換え処理
        //【  引    数 】：
        //【  戻 り 値  】：无
        //【  機能詳細 】：
        // ==========================================================================
        public void SwitchChildForm(SQLiteConnection SqlConn)
        {
            // The outer catch only rethrows; the try exists for the finally block, which sets
            // SSCommon.g_ControlUpdateValue back to true whether the method returns early,
            // finishes, or throws.
            try
            {
                // START is always logged, but the matching END line near the bottom is written
                // only when no exception occurs.
                SSCommon.WriteLog("Debug::Parent::" + MethodBase.GetCurrentMethod().Name + "::START");

                // strCNodeName holds the top-level category text and is stored in m_OldSelectNode
                // at the end of the per-terminal branch; strCode is used only in the closing log
                // line.
                string strCNodeName = string.Empty;
                string strCode = string.Empty;
                // strSelect is filled by reference from grid.SwitchColVisible in the list-mode
                // default branch. Otherwise it stays empty, which skips the title update and sends
                // the panel switch to its default case.
                string strSelect = string.Empty;

                // The node's Name is the setting key that drives every branch below, e.g.
                // "FU_REC_MODE"; its first two characters, here "FU", name the category.
                string strSelectTag = SysConfTreeMenu.SelectedNode.Name;
                int iLv = SysConfTreeMenu.SelectedNode.Level;

                // Publishes the selected key globally and holds g_ControlUpdateValue at false
                // while forms are rebuilt; the finally block sets it back to true.
                SSCommon.g_NodeKey = strSelectTag;
                SSCommon.g_ControlUpdateValue = false;

                // A terminal number is picked when none is set, or when the stored one is no
                // longer a key of TerminalBaseList.
                if ((string.IsNullOrEmpty(SSCommon.g_TerminalNumber) || !MainDataList.TerminalBaseList.ContainsKey(SSCommon.g_TerminalNumber)))
                {
                    string[] resultArray = MainDataList.TerminalBaseList.Keys.ToArray(); // MyDictの中にあるキーの数だけ配列resultArrayに格納する
                    if (resultArray.Length > 0)
                    {
                        // The first key in the dictionary's enumeration order becomes current. If
                        // TerminalBaseList is empty, g_TerminalNumber keeps its old value, which
                        // may be empty.
                        SSCommon.g_TerminalNumber = resultArray[0];
                    }
                }

                //20171031 #12583-Ｓｔａｒｔ
                if (iLv == 0)
                {
                    // Level 0 is a category node, so its own text is the category and strCode
                    // stays empty.
                    strCNodeName = SysConfTreeMenu.SelectedNode.Text;
                }
                else if (iLv == 1) //2階層目
                {
                    // Level 1 is an item, so the category comes from the parent node and the item
                    // text goes to strCode. Deeper levels leave both strings empty.
                    strCNodeName = SysConfTreeMenu.SelectedNode.Parent.Text;
                    strCode = SysConfTreeMenu.SelectedNode.Text;
                }

                // CheckedList selects list mode, where children carry a SystemConfigGrid. The else
                // branch handles the per-terminal category forms.
                if (SwitchDisplay.CheckedList)
                {
                    //コントロール_TerminalSettingで、大分類ツリーが選択された時は処理終了
                    if (iLv == 0)
                    {
                        // A category node has nothing to show in list mode. This early return
                        // still runs the finally block, so g_ControlUpdateValue is restored.
                        return;
                    }

                    // grid is shared by the reload loop and the later default branch. The default
                    // branch reuses whatever grid the reload loop last found unless it finds
                    // another one itself.
                    SystemConfigGrid grid = null;
                    //20171031 #12582-Ｅｎｄ

                    //★G0で共通で入っているデータを全GRIDに適用させ、更新する
                    if (m_OldSelectTag != null)
                    {
                        //20171101 #12655-２-Ｓｔａｒｔ
                        switch (strSelectTag)
                        {
                            // These keys get their own forms in the next loop, so their grid
                            // reload is skipped. The list holds the same 24 keys as the
                            // dedicated-form cases of the switch below.
                            case "BI_SYSTEM_EXTEND_MODE":
                            case "SI_NODE_LOCATION":
                            case "SI_ADDRESS_BOOK":
                            case "SI_CALL_GROUP_INFO":
                            case "SI_USR_SOUND_SET_NO":
                            case "CU_CONTACT_OUTPUT_1_NAME":
                            case "CA_DP_CALL_DST":
                            case "CA_DP_CONTACT_GROUP01_VER3":
                            case "CA_RING_CONF_TONE":
                            case "CA_AUTO_ANSWER":
                            case "PA_ALL_PAGING_DST":
                            case "FU_UNLOCK_SOUND":
                            case "FU_NW_CAMERA_REPORT_TONE_COUNT":
                            case "FU_USE_SIF":
                            case "FU_REC_MODE":
                            case "FU_CSR_COUNTRY":
                            case "FU_CHIME_WEEKLY_SCHED_SUN":
                            case "TS_CALL_REPORT_TRANSFER":
                            case "DS_SPEEDDIAL_BTN_1_MODE":
                            case "DS_UNLOCK_OPERATION_GROUP1":
                            case "DS_MAX_MONITOR_TIME":
                            case "ME_FIRMWARE_UPDATE":
                            case "ME_FORMAT":
                            case "ME_BACKUP":
                                //Grid更新はしない
                                break;
                            default://20171101 #12655-２-Ｅｎｄ
                                // Every child with a control named gdSysConf has its grid reloaded
                                // for the selected node; a child without that control is passed
                                // over.
                                foreach (ChildDisplay dispChild in MdiChildren)
                                {
                                    if (dispChild.Controls["gdSysConf"] != null)
                                    {
                                        // The control found under the name gdSysConf is cast
                                        // directly to SystemConfigGrid.
                                        grid = (SystemConfigGrid)dispChild.Controls["gdSysConf"];
                                        if (grid != null)
                                        {
                                            // Redraw is turned off during the reload and then
                                            // restored to its earlier value, so a grid that
                                            // already had Redraw off stays that way.
                                            bool b = grid.Redraw;

                                            // The reload key comes from the node's Tag, converted
                                            // with SSCommon.TryParseString, not from the Name that
                                            // the switches use.
                                            string strSelectTagLocal = SSCommon.TryParseString(SysConfTreeMenu.SelectedNode.Tag);              //20180322 #15430

                                            SSCommon.WriteLog("Debug::Parent::" + MethodBase.GetCurrentMethod().Name + "::grid.Clear strSelectTag=[" + strSelectTagLocal + "]");
                                            grid.Redraw = false;
                                            SSCommon.WriteLog("Debug::Parent::" + MethodBase.GetCurrentMethod().Name + "::grid.Rows.Count=[" + grid.Rows.Count + "] strSelectTag=[" + strSelectTagLocal + "]");
                                            grid.IsSetGridData(SqlConn, strSelectTagLocal);
                                            grid.Redraw = b;
                                        }
                                    }
                                }//20171101 #12655-２-Ｓｔａｒｔ
                                break;
                                //20171101 #12655-２-Ｅｎｄ
                        }
                    }

                    // 2023/02/08 #75 追加▼
                    m_SelLinkPanelComboPrevIndex = 0;
                    // 2023/02/08 #75 追加▲

                    string _strMsg = string.Empty;  //2017/11/06 #12753

                    //20171102 #12655-３-Ｓｔａｒｔ
                    foreach (ChildDisplay dispChild in MdiChildren)
                    {
                        // Each dedicated case calls SwitchShowChildForm, which closes the MDI
                        // children and shows the new form, then moves to the next element. With no
                        // open children, the loop body never runs and nothing is shown.
                        switch (strSelectTag)
                        {
                            case "BI_SYSTEM_EXTEND_MODE":
                                _strMsg = LanguageData.CmnCsrMsg;
                                // _strMsg is assigned here, but SystemExtendSetting is built
                                // without arguments, and the form is shown with MainPanel.System.
                                SwitchShowChildForm(new SystemExtendSetting(), MainPanel.System);
                                continue;
                            case "SI_NODE_LOCATION":
                                // Forms built without the SQLite connection are paired with
                                // MainPanel.None; the list forms below take SqlConn and get a
                                // panel of their own.
                                SwitchShowChildForm(new LocationRegistration(), MainPanel.None);
                                continue;
                            case "SI_ADDRESS_BOOK":
                                SwitchShowChildForm(new AddressCreateButton(), MainPanel.None);
                                continue;
                            case "SI_CALL_GROUP_INFO":
                                // The pattern for the list cases is that the form receives SqlConn
                                // and a MainPanel member named after the same list.
                                SwitchShowChildForm(new ListGroupCreate(SqlConn), MainPanel.CallGroup);
                                continue;
                            case "SI_USR_SOUND_SET_NO":
                                SwitchShowChildForm(new ListUserSound(SqlConn), MainPanel.ListUserSound);
                                continue;
                            case "CU_CONTACT_OUTPUT_1_NAME":
                                SwitchShowChildForm(new ListContactOutput(SqlConn), MainPanel.ListContactOutput);
                                continue;
                            case "CA_DP_CALL_DST":
                                _strMsg = LanguageData.CmnCallSettingMsg;
                                // The message screen gets the LanguageData text, the node text of
                                // the same key from TreeMenuNodes as its second argument, and
                                // Color.Red. FU_CSR_COUNTRY and ME_FORMAT follow the same pattern.
                                SwitchShowChildForm(new ShowMessage(_strMsg, MainDataList.TreeMenuNodes["CA_DP_CALL_DST"].NodeText, Color.Red), MainPanel.None);
                                continue;
                            case "CA_DP_CONTACT_GROUP01_VER3":
                                SwitchShowChildForm(new ListDoorphoneContactGroup(SqlConn), MainPanel.ListDoorphoneContactGroup);
                                continue;
                            case "CA_AUTO_ANSWER":
                                SwitchShowChildForm(new ListCallToneRegist(SqlConn), MainPanel.ListCallToneRegist);
                                continue;
                            case "PA_ALL_PAGING_DST":
                                SwitchShowChildForm(new ListAllPaging(SqlConn), MainPanel.ListAllPaging);
                                continue;
                            case "FU_UNLOCK_SOUND":
                                SwitchShowChildForm(new ListElectricKeySetting(SqlConn), MainPanel.ListElectricKeySetting);
                                continue;
                            case "FU_NW_CAMERA_REPORT_TONE_COUNT":
                                SwitchShowChildForm(new ListNwCameraEvent(SqlConn), MainPanel.ListNwCameraEvent);
                                continue;
                            case "FU_USE_SIF":
                                SwitchShowChildForm(new ListSIFSetting(SqlConn), MainPanel.ListSIFSetting);
                                continue;
                            case "FU_REC_MODE":
                                SwitchShowChildForm(new ListRecordingSetting(SqlConn), MainPanel.ListRecordingSetting);
                                continue;
                            case "FU_CSR_COUNTRY":
                                _strMsg = LanguageData.CmnCsrMsg;
                                SwitchShowChildForm(new ShowMessage(_strMsg, MainDataList.TreeMenuNodes["FU_CSR_COUNTRY"].NodeText, Color.Red), MainPanel.None);
                                continue;
                            case "ME_FIRMWARE_UPDATE":
                                SwitchShowChildForm(new ListFirmwareVersionUp(), MainPanel.None);
                                continue;
                            case "ME_FORMAT":
                                // ME_FORMAT opens ListInitialize only when
                                // SupportData.bListInitializeUse is set. Otherwise it shows a red
                                // message built from CmnTerminalFormatMsg.
                                if (MainDataList.SupportData.bListInitializeUse)
                                {
                                    SwitchShowChildForm(new ListInitialize(), MainPanel.None);
                                }
                                else
                                {
                                    _strMsg = LanguageData.CmnTerminalFormatMsg;
                                    SwitchShowChildForm(new ShowMessage(_strMsg, MainDataList.TreeMenuNodes["ME_FORMAT"].NodeText, Color.Red), MainPanel.None);
                                }
                                // continue skips the default handling for this child, so neither
                                // the grid filtering nor the panel switch runs for dedicated keys.
                                continue;
                            case "ME_BACKUP":
                                SwitchShowChildForm(new ListSettingFileDownload(), MainPanel.None);
                                continue;
                            case "DS_MAX_MONITOR_TIME":
                                SwitchShowChildForm(new ListMonitoring(SqlConn), MainPanel.ListMonitoring);
                                continue;
                            case "DS_UNLOCK_OPERATION_GROUP1":
                                SwitchShowChildForm(new ListUnlockSetting(SqlConn), MainPanel.ListUnlockSetting);
                                continue;
                            case "FU_CHIME_WEEKLY_SCHED_SUN":
                                SwitchShowChildForm(new ListChimeSetting(SqlConn), MainPanel.ListChimeSetting);
                                continue;
                            case "TS_CALL_REPORT_TRANSFER":
                                SwitchShowChildForm(new ListScheduleTransfer(SqlConn), MainPanel.ListScheduleTransfer);
                                continue;
                            case "DS_SPEEDDIAL_BTN_1_MODE":
                                SwitchShowChildForm(new ListSpeedDialBtn(SqlConn), MainPanel.ListSpeedDialBtn);
                                continue;
                            case "CA_RING_CONF_TONE":
                                SwitchShowChildForm(new ListCallSend(SqlConn), MainPanel.ListCallSend);
                                continue;
                            // Keys without a dedicated form land here. A child that is not a
                            // ListSetting is closed and replaced through SwitchMenu, and a
                            // ListSetting child keeps its grid and gets a main panel chosen below.
                            default:
                                //転送処理は出来ないので、メッセージ出力。一覧表示でなければGrid更新処理を実施
                                bool bNoMsg = false;
                                // The check compares the exact runtime type, so a subclass of
                                // ListSetting would also be closed here.
                                if (dispChild.GetType() != typeof(ListSetting))
                                {
                                    dispChild.Close();
                                    // SwitchMenu is called with the connection and true after the
                                    // old child is closed. The loop below then looks for the grid
                                    // in whatever children exist afterwards.
                                    SwitchMenu(SqlConn, true);
                                    // grid ends up as the last child's gdSysConf found in this
                                    // scan, or keeps its earlier value if no child has one. Each
                                    // pass logs the current grid.
                                    foreach (var chld in MdiChildren)
                                    {
                                        ChildDisplay child = (ChildDisplay)chld;
                                        if (child.Controls["gdSysConf"] != null)
                                        {
                                            grid = (SystemConfigGrid)child.Controls["gdSysConf"];
                                        }
                                        SSCommon.WriteLog("Debug::Parent::" + MethodBase.GetCurrentMethod().Name + "::★★check grid=[" + grid + "]");
                                    }
                                    // bNoMsg marks that the child was replaced, which suppresses
                                    // the panel switch later in this pass.
                                    bNoMsg = true;
                                }
                                //一覧表示であれば処理を実施
                                if ((iLv == 1) && (grid != null))
                                {
                                    // Column and row filtering run between BeginUpdate and
                                    // EndUpdate. The finally block selects the header cell and
                                    // ends the update even if filtering throws, and the catch only
                                    // rethrows.
                                    try
                                    {
                                        grid.BeginUpdate();
                                        // SwitchColVisible shows the columns for the key and
                                        // writes the key used for the window title and the panel
                                        // choice into strSelect.
                                        grid.SwitchColVisible(strSelectTag, ref strSelect, string.Empty);
                                        // c is the two-letter category prefix, e.g. "BI" for
                                        // "BI_NODE_NO"; it is passed to SwitchRowVisible together
                                        // with the full key.
                                        string c = strSelectTag.Substring(0, 2);
                                        // Only BI_NODE_NO calls SwitchRowVisible and
                                        // UserNameRegistEnabled with true and colours the cell at
                                        // row 2 of the BI_NODE_NO column with m_Required. Every
                                        // other key passes false and resets that cell to
                                        // m_ColorDefault, so both branches expect a BI_NODE_NO
                                        // column.
                                        if (strSelectTag.Equals("BI_NODE_NO"))
                                        {
                                            grid.SwitchRowVisible(true, c, strSelectTag);
                                            grid.UserNameRegistEnabled(true);
                                            grid.GetCellRange(2, grid.Cols["BI_NODE_NO"].Index).StyleNew.ForeColor = SSConst.m_Required;
                                        }
                                        else
                                        {
                                            SSCommon.WriteLog("Debug::Parent::" + MethodBase.GetCurrentMethod().Name + "::grid.SwitchRowVisible strCode:strKey=[" + c + ":" + strSelectTag + "]");
                                            grid.SwitchRowVisible(false, c, strSelectTag);
                                            grid.UserNameRegistEnabled(false);
                                            grid.GetCellRange(2, grid.Cols["BI_NODE_NO"].Index).StyleNew.ForeColor = SSConst.m_ColorDefault;
                                        }
                                    }
                                    catch (Exception e)
                                    {
                                        throw;
                                    }
                                    finally
                                    {
                                        // Selects row 0 of the column named by the selected key,
                                        // passing true as the second argument. This runs whether
                                        // or not the filtering above succeeded.
                                        grid.Select(grid.GetCellRange(0, grid.Cols[strSelectTag].Index), true);
                                        grid.EndUpdate();
                                    }
                                }
                                // When strSelect is set, it must be a key of TreeMenuNodes. The
                                // title begins with that node's text and ends with SysLblSysName
                                // followed by the system name.
                                if (!string.IsNullOrEmpty(strSelect))
                                    g_ListForm.Text = MainDataList.TreeMenuNodes[strSelect].NodeText + "] - [" + LanguageData.SysLblSysName + MainDataList.SystemData.SystemName; //#8717対応
                                // The log records the key returned by SwitchColVisible and the
                                // resulting list-form title, even when strSelect is empty and the
                                // title was left unchanged.
                                SSCommon.WriteLog("Debug::Parent::" + MethodBase.GetCurrentMethod().Name + "::      strSelect=[" + strSelect + "] g_ListForm.Text=[" + g_ListForm.Text + "]");
                                //転送処理は出来ないので、メッセージ出力
                                if (!bNoMsg)
                                {
                                    // Runs only when the child was already a ListSetting. The key
                                    // from SwitchColVisible picks the main panel, e.g.
                                    // "NE_NTP_USE_FLAG" selects MainPanel.Ntp, and an empty or
                                    // unlisted key selects MainPanel.None.
                                    switch (strSelect)
                                    {
                                        case "BI_NODE_NO":
                                            SwitchMainPanel(MainPanel.Base);
                                            break;
                                        case "BI_ADMIN_ID":
                                            SwitchMainPanel(MainPanel.IdPass);
                                            new ErrChkCommon();
                                            string SwitchedPage = "BI";
                                            string SelectedTagName = SysConfTreeMenu.SelectedNode.Name;
                                            // The two codes for the selected node come from
                                            // HeaderCaptions, keyed by the node's Name, and index
                                            // grid.SysGridLargeMidList.
                                            string _code1 = MainDataList.HeaderCaptions[SelectedTagName].Code1;
                                            string _code2 = MainDataList.HeaderCaptions[SelectedTagName].Code2;
                                            List<string> _sOneDataListValue1 = grid.SysGridLargeMidList[_code1][_code2];
                                            List<int> oneDataChgRowFlag = new List<int>();
                                            // The cast of dispChild to ListSetting matches the
                                            // branch, since this switch only runs when dispChild's
                                            // exact type is ListSetting. The check receives the
                                            // page code "BI".
                                            grid.IsIdPassChkGridData(SqlConn, (ListSetting)dispChild, SwitchedPage);
                                            break;
                                        case "BI_TIMEZONE_VER2":
                                            SwitchMainPanel(MainPanel.DateSetting);
                                            break;
                                        case "BI_SYSTEM_EXTEND_MODE":
                                            SwitchMainPanel(MainPanel.System);
                                            break;
                                        case "NE_ADDRESS_SET_METHOD":
                                            SwitchMainPanel(MainPanel.IP);
                                            break;
                                        case "SI_USR_SOUND_SET":
                                            SwitchMainPanel(MainPanel.None);
                                            break;
                                        case "FU_UNLOCK_SOUND":
                                            SwitchMainPanel(MainPanel.ListElectricKeySetting);
                                            break;
                                        case "NE_MCAST_IPV4_ADDR_1":
                                            SwitchMainPanel(MainPanel.Multi);
                                            break;
                                        case "FU_HTTPS_SERVER_CERTIFICATE_NAME":
                                            SwitchMainPanel(MainPanel.HTTPS);
                                            break;
                                        case "FU_SECURITY_IEEE802.1X":
                                            SwitchMainPanel(MainPanel.IEEE802);
                                            break;
                                        case "CU_CONTACT_INPUT_1_NAME":
                                            SwitchMainPanel(MainPanel.ListContactInput);
                                            break;
                                        case "FU_TOILET_NOTICE_1_NAME":
                                            SwitchMainPanel(MainPanel.ListToiletNotice);
                                            break;
                                        case "FU_TOILET_CONNECTED_CHANNEL":
                                            SwitchMainPanel(MainPanel.ListToiletConnected);
                                            break;
                                        case "NE_IPV4_PRIMARY_DNS_ADDR_1":
                                            SwitchMainPanel(MainPanel.DnsServer);
                                            break;
                                        case "NE_SIP_SIGNALING_PORT":
                                            SwitchMainPanel(MainPanel.Sip);
                                            break;
                                        case "NE_VIDEO_1_ENCODER":
                                            SwitchMainPanel(MainPanel.Video);
                                            break;
                                        case "NE_AUDIO_ENCODER":
                                            SwitchMainPanel(MainPanel.Audio);
                                            break;
                                        case "NE_AUDIO_TOS_VALUE":
                                            SwitchMainPanel(MainPanel.Packet);
                                            break;
                                        case "NE_NTP_USE_FLAG":
                                            SwitchMainPanel(MainPanel.Ntp);
                                            break;
                                        case "PA_PAGING_MAX":
                                            SwitchMainPanel(MainPanel.BasicSetting);
                                            break;
                                        case "PA_CONTACT_INPUT1_DST_TARGET":
                                            SwitchMainPanel(MainPanel.PagingSetting);
                                            break;
                                        case "FU_PAGING_MAX":
                                            SwitchMainPanel(MainPanel.Paging);
                                            break;
                                        case "CA_CALLBTN_FUNC":
                                            SwitchMainPanel(MainPanel.CallBasic);
                                            break;
                                        case "CA_TOF_SENSOR_FUNC":
                                            SwitchMainPanel(MainPanel.TofSensor);
                                            break;
                                        case "FU_SMTP_SERVER_NAME":
                                            SwitchMainPanel(MainPanel.Mail);
                                            break;
                                        case "FU_USE_CGI":
                                            SwitchMainPanel(MainPanel.Cgi);
                                            break;
                                        case "FU_LOCATION_MESSAGE_TALK_NO":
                                            SwitchMainPanel(MainPanel.LocationMsg);
                                            break;
                                        case "FU_SCREEN_MODE":
                                            SwitchMainPanel(MainPanel.Screen);
                                            break;
                                        case "TS_ABSENCE_TRANSFER":
                                            SwitchMainPanel(MainPanel.Absence);
                                            break;
                                        case "TS_DELAY_TRANSFER":
                                            SwitchMainPanel(MainPanel.Dely);
                                            break;
                                        case "TS_PERMISSION_LOCK":
                                            SwitchMainPanel(MainPanel.Permission);
                                            break;
                                        case "DS_PRIVACY_SETTING":
                                            SwitchMainPanel(MainPanel.Privacy);
                                            break;
                                        case "DS_SND_SOUND_VOLUME":
                                            SwitchMainPanel(MainPanel.SoundSetting);
                                            break;
                                        case "DS_MAX_CALL_TIME":
                                            SwitchMainPanel(MainPanel.CallSetting);
                                            break;
                                        case "DS_LCD_BRIGHTNESS":
                                            SwitchMainPanel(MainPanel.Intercom);
                                            break;
                                        case "DS_BACKLIGHT_COMPENSATION":
                                            SwitchMainPanel(MainPanel.CameraSetting);
                                            break;
                                        case "DS_AUTO_LINE_SUPERVISION_INTERVAL":
                                            SwitchMainPanel(MainPanel.MonitorSetting);
                                            break;
                                        case "ME_IPV4_SYSLOG_ADDR":
                                            SwitchMainPanel(MainPanel.Syslog);
                                            break;
                                        default:
                                            SwitchMainPanel(MainPanel.None);
                                            break;
                                    }
                                }
                                // This break leaves the switch, and the loop then handles the next
                                // child with the same key.
                                break;
                            }//20171101 #12655-３-Ｅｎｄ
                    }
                }
                else
                {
                    // The per-terminal mode uses the two-letter prefix to choose one of ten
                    // category forms, e.g. "NE_NTP_USE_FLAG" gives "NE" and NetworkSetting. A key
                    // shorter than two characters makes Substring throw, and the outer catch
                    // rethrows it.
                    string _strNode = strSelectTag.Substring(0, 2);
                    switch (_strNode)
                    {
                        //基本情報関連
                        case "BI":
                            // The open form is replaced only when its simple type name differs
                            // from the category form's. Moving between keys of the same category
                            // keeps the same instance and only moves the focus.
                            if (m_PersonalForm.GetType().Name != typeof(BaseDataRegistration).Name)
                            {
                                // The old form is disposed, closed and cleared before
                                // SwitchShowChildForm stores the new form in m_PersonalForm. The
                                // cast on the following statement depends on that assignment.
                                m_PersonalForm.Dispose();
                                m_PersonalForm.Close();
                                m_PersonalForm = null;
                                // BaseDataRegistration and NetworkSetting are built without the
                                // key. From SI onward, each category form's constructor also
                                // receives strSelectTag.
                                SwitchShowChildForm(new BaseDataRegistration(), MainPanel.NotList);
                            }
                            ((BaseDataRegistration)m_PersonalForm).SetControlFocus(strSelectTag);
                            break;
                        //ネットワーク設定情報関連
                        case "NE":
                            if (m_PersonalForm.GetType().Name != typeof(NetworkSetting).Name)
                            {
                                m_PersonalForm.Dispose();
                                m_PersonalForm.Close();
                                m_PersonalForm = null;
                                SwitchShowChildForm(new NetworkSetting(), MainPanel.NotList);
                            }
                            ((NetworkSetting)m_PersonalForm).SetControlFocus(strSelectTag);
                            break;
                        //システム設定情報関連
                        case "SI":
                            if (m_PersonalForm.GetType().Name != typeof(SystemDataRegistration).Name)
                            {
                                m_PersonalForm.Dispose();
                                m_PersonalForm.Close();
                                m_PersonalForm = null;
                                // Every category case ends by passing the full key to
                                // SetControlFocus on the form now held in m_PersonalForm, whether
                                // it was reused or newly created.
                                SwitchShowChildForm(new SystemDataRegistration(strSelectTag), MainPanel.NotList);
                            }
                            ((SystemDataRegistration)m_PersonalForm).SetControlFocus(strSelectTag);
                            break;
                        //端末設置情報関連
                        case "CU":
                            if (m_PersonalForm.GetType().Name != typeof(TerminalUtilSetting).Name)
                            {
                                m_PersonalForm.Dispose();
                                m_PersonalForm.Close();
                                m_PersonalForm = null;
                                SwitchShowChildForm(new TerminalUtilSetting(strSelectTag), MainPanel.NotList);
                            }
                            ((TerminalUtilSetting)m_PersonalForm).SetControlFocus(strSelectTag);
                            break;
                        //着信設定情報関連
                        case "CA":
                            if (m_PersonalForm.GetType().Name != typeof(CallSetting).Name)
                            {
                                m_PersonalForm.Dispose();
                                m_PersonalForm.Close();
                                m_PersonalForm = null;
                                SwitchShowChildForm(new CallSetting(strSelectTag), MainPanel.NotList);
                            }
                            ((CallSetting)m_PersonalForm).SetControlFocus(strSelectTag);
                            break;
                        //一斉通話情報関連
                        case "PA":
                            if (m_PersonalForm.GetType().Name != typeof(PagingSetting).Name)
                            {
                                m_PersonalForm.Dispose();
                                m_PersonalForm.Close();
                                m_PersonalForm = null;
                                SwitchShowChildForm(new PagingSetting(strSelectTag), MainPanel.NotList);
                            }
                            ((PagingSetting)m_PersonalForm).SetControlFocus(strSelectTag);
                            break;
                        //機能設定情報関連
                        case "FU":
                            //Gridの表示切替を行うのでFunctionSettingクラスをClose, Disposeしている。再表示後に確認チェックを表示させない為、EditFlagをfalse。
                            //例：上記を行わない場合、着信設定->機能設定で部外者確認チェックが表示される。(チェック外) 機能設定->着信設定の場合(チェック内)
                            if (m_PersonalForm.GetType().Name != typeof(FunctionSetting).Name)
                            {
                                m_PersonalForm.Dispose();
                                m_PersonalForm.Close();
                                m_PersonalForm = null;
                                SwitchShowChildForm(new FunctionSetting(strSelectTag), MainPanel.NotList);
                                // g_EditFlag is cleared only when a new FunctionSetting was
                                // created here, and only after it has been shown.
                                SSCommon.g_EditFlag = false;
                            }
                            ((FunctionSetting)m_PersonalForm).SetControlFocus(strSelectTag);
                            break;
                        //通話時スケジュール転送先情報関連
                        case "TS":
                            if (m_PersonalForm.GetType().Name != typeof(TransferScheduleSetting).Name)
                            {
                                m_PersonalForm.Dispose();
                                m_PersonalForm.Close();
                                m_PersonalForm = null;
                                SwitchShowChildForm(new TransferScheduleSetting(strSelectTag), MainPanel.NotList);
                            }
                            ((TransferScheduleSetting)m_PersonalForm).SetControlFocus(strSelectTag);
                            break;
                        //本体設置設備情報関連
                        case "DS":
                            if (m_PersonalForm.GetType().Name != typeof(BodyEquipmentSetting).Name)
                            {
                                m_PersonalForm.Dispose();
                                m_PersonalForm.Close();
                                m_PersonalForm = null;
                                SwitchShowChildForm(new BodyEquipmentSetting(strSelectTag), MainPanel.NotList);
                            }
                            ((BodyEquipmentSetting)m_PersonalForm).SetControlFocus(strSelectTag);
                            break;
                        //保守情報関連    20200618 #30682
                        case "ME":
                            if (m_PersonalForm.GetType().Name != typeof(MaintenanceSetting).Name)
                            {
                                m_PersonalForm.Dispose();
                                m_PersonalForm.Close();
                                m_PersonalForm = null;
                                SwitchShowChildForm(new MaintenanceSetting(strSelectTag), MainPanel.NotList);
                            }
                            ((MaintenanceSetting)m_PersonalForm).SetControlFocus(strSelectTag);
                            break;
                        default:
                            // An unknown prefix logs an error and leaves the current form and its
                            // focus unchanged.
                            SSCommon.WriteLog("Error::Parent::" + MethodBase.GetCurrentMethod().Name + "::strCode=[" + _strNode + "] Nothing ");
                            break;
                    }
                    // Records the category text: at level 0 it is the node's own text, and at
                    // level 1 it is the parent's text.
                    m_OldSelectNode = strCNodeName;
                }
                // The END line logs strCode and the key together with the recorded category; in
                // list mode m_OldSelectNode keeps its previous value.
                SSCommon.WriteLog("Debug::Parent::" + MethodBase.GetCurrentMethod().Name + "::END   strCNodeName:strCode=[" + strCode + ":" + strSelectTag + "]m_OldSelectNode=[" + m_OldSelectNode + "]");
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                // Runs on every exit, including the level-0 return and any rethrown exception.
                SSCommon.g_ControlUpdateValue = true;
            }
        }

        // ==========================================================================
        //【 関 数 名 】：SwitchShowChildForm()
        //【 処理概要 】：子画面の切換え処理
        //【  引    数 】：
        //【  戻 り 値  】：无
        //【  機能詳細 】：
        // ==========================================================================
        public void SwitchShowChildForm(ChildDisplay tcForm, MainPanel tsSelect)
        {
            // The catch only rethrows, so errors from closing, panel switching or showing reach
            // the caller unchanged.
            try
            {
                // Existing children are closed before the panel switches and the new form is
                // attached, so the old form is gone before tcForm becomes m_PersonalForm.
                SSCommon.WriteLog("Debug::Parent::" + MethodBase.GetCurrentMethod().Name + "::START ");

                string strTitle = string.Empty;

                //開いている子フォームをすべて閉じる
                CloseMdiChildren();

                SwitchMainPanel(tsSelect);

                // NotList, used by the category forms, hides ToplblName and shows the current
                // terminal number through SetDeviceTypeLabel. None and every list panel show
                // ToplblName with an empty device label.
                switch (tsSelect)
                {
                    case MainPanel.None:
                        ToplblName.Visible = true;
                        SetDeviceTypeLabel(string.Empty);
                        break;
                    case MainPanel.NotList:
                        ToplblName.Visible = false;
                        SetDeviceTypeLabel(SSCommon.g_TerminalNumber);
                        break;
                    default:
                        ToplblName.Visible = true;
                        SetDeviceTypeLabel(string.Empty);
                        break;
                }

                //新しい子フォームのインスタンスを生成する
                m_PersonalForm = tcForm;

                //親フォームはこのフォームを指定する
                m_PersonalForm.MdiParent = this;

                // Mono keeps an AutoSize form at its content size even when docked; .NET fills.
                m_PersonalForm.AutoSize = false;
                // MdiParent, AutoSize and Dock are all set before Show, so the form is first
                // displayed as a filled child of this window.
                m_PersonalForm.Dock = DockStyle.Fill; //2017/09/28 #11166
                //フォームを開く
                m_PersonalForm.Show();

                // The scroll reset runs after Show and only for MainPanel.None. In SwitchChildForm
                // this includes LocationRegistration, ListFirmwareVersionUp,
                // ListSettingFileDownload and the ShowMessage screens.
                SSCommon.WriteLog("Debug::Parent::" + MethodBase.GetCurrentMethod().Name + "::END   ");

                //画面切替時にフォントサイズ拡大時に全体表示部分を非表示とする
                if (tsSelect == MainPanel.None)
                    SetScrollPosition(tcForm);      //#12861
            }
            catch (Exception)
            {
                throw;
            }
        }

        #endregion

        //#12861-Ｓｔａｒｔ
        /// <summary>
        /// カーソル位置を先頭に移動
        /// </summary>
        public void SetScrollPosition(ChildDisplay tcForm)
        {
            try
            {
                // A null form does nothing and is not logged.
                if (tcForm == null) return;

                SSCommon.WriteLog("Debug::Parent::" + MethodBase.GetCurrentMethod().Name + "::tcForm Name=[" + tcForm.Name.ToString() + "]");
                //フォントサイズ変更は非表示パネルがほとんどなので、表示されたパネルだけ記載
                switch (tcForm.Name.ToString())
                {
                    // The switch keys on tcForm's Name property, but it casts and calls
                    // m_PersonalForm, so the two must be the same object, as they are when
                    // SwitchShowChildForm calls this method. A Name that is not listed reaches the
                    // default case and nothing is scrolled.
                    case "LocationRegistration":
                        ((LocationRegistration)m_PersonalForm).SetScrollPosition();
                        break;
                    case "ListFirmwareVersionUp":
                        ((ListFirmwareVersionUp)m_PersonalForm).SetScrollPosition();
                        break;
                    case "ListCertificateUpload":
                        ((ListCertificateUpload)m_PersonalForm).SetScrollPosition();
                        break;
                    case "ListSettingFileDownload":
                        ((ListSettingFileDownload)m_PersonalForm).SetScrollPosition();
                        break;
                    case "ListSettingFileUpload":
                        ((ListSettingFileUpload)m_PersonalForm).SetScrollPosition();
                        break;
                    case "TerminalSearch":
                        ((TerminalSearch)m_PersonalForm).SetScrollPosition();
                        break;
                    case "ListSIFFileUpload":
                        ((ListSIFFileUpload)m_PersonalForm).SetScrollPosition();
                        break;
                    case "ListSIFFileDownload":
                        ((ListSIFFileDownload)m_PersonalForm).SetScrollPosition();
                        break;
                    case "ListSettingFileLoad":
                        ((ListSettingFileLoad)m_PersonalForm).SetScrollPosition();
                        break;
                    case "ListFailureTerminalChange":
                        ((ListFailureTerminalChange)m_PersonalForm).SetScrollPosition();
                        break;
                    case "ListSettingAssociation":
                        ((ListSettingAssociation)m_PersonalForm).SetScrollPosition();
                        break;
                    case "SuperVisionFileOutput":
                        ((SuperVisionFileOutput)m_PersonalForm).SetScrollPosition();
                        break;
                    case "DateTimeSetting":
                        ((DateTimeSetting)m_PersonalForm).SetScrollPosition();
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                // Errors are reported through SSCommon.MessageError with the class and method
                // names and are then rethrown to the caller.
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
                throw;
            }
        }
        //#12861-Ｅｎｄ
    }
}
