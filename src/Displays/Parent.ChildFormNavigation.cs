/*
 * Routes the main window's navigation and paging requests to the panel and MDI child form that are
 * current. SwitchMainPanel records the chosen MainPanel value in g_SelPanel. It then empties the
 * ShowTerminalPanel container and fills it with a link panel, a list panel or the shared terminal
 * panel. The Col*, DisplayMemory*, DispChange* and LinkMove* methods take the first MDI child,
 * cast it to the form type picked by the menu value or by the given type name, and call that
 * form's own paging, memory or display-switch method. DispChange reloads the shared system
 * configuration grid from the shared selection globals and keeps the previously shown terminal
 * selected. SetDeviceTypeLabel redraws the device type labels for a terminal number.
 */
using C1.Win.C1FlexGrid;
using System;
using System.Data.SQLite;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using SupportTool.Commons;
using SupportTool.Controls;
using SupportTool.Forms;
using static SupportTool.Commons.SSConst;

namespace SupportTool.Displays
{
    /// <summary>
    /// 親Windowsフォーム画面
    /// </summary>
    public partial class Parent : ParentDisplay
    {
        #region コントロール切替
        /// <summary>
        /// パネル切り替え
        /// </summary>
        /// <param name="tsSelPanel">端末画像表示選択メニュー</param>
        public void SwitchMainPanel(MainPanel tsSelPanel)
        {
            // The container content is rebuilt on every call. The selection and the cancel flag
            // are reset first, then the old content is removed, and then the switch decides which
            // panel, if any, goes inside.
            try
            {
                // The new selection is stored before anything else, so the START log line already
                // records the new value.
                g_SelPanel = tsSelPanel;
                SSCommon.WriteLog(string.Concat("Debug::Parent::", MethodBase.GetCurrentMethod().Name, "::START SelPanel=[", g_SelPanel, "]"));
                // A cancel flag left set by earlier processing is cleared at each switch.
                SSCommon.g_isProcessCancel = false;
                // Removing the old content here means every case below starts from an empty
                // container; the System, None and default cases leave it empty.
                this.ShowTerminalPanel.Controls.Clear();
                // Scrolling is turned off for every case and turned back on only for the terminal
                // panel in the NotList case further down.
                this.ShowTerminalPanel.AutoScroll = false;
                // The remembered combo item is cleared on each switch; DispChange sets it again
                // after it has switched the grid for a new item.
                this.m_SelLinkPanelComboPrevItem = string.Empty;
                switch (tsSelPanel)
                {
                    // System hides the container, which stays empty.
                    case MainPanel.System:
                        this.ShowTerminalPanel.Visible = false;
                        break;
                    // These list-type menus get a SelectLinkPanel built for the chosen menu value.
                    case MainPanel.CallGroup:
                    case MainPanel.ListElectricKeySetting:
                    case MainPanel.ListUserSound:
                    case MainPanel.ListCallToneRegist:
                    case MainPanel.ListNwCameraEvent:
                    case MainPanel.ListMonitoring:
                    case MainPanel.ListUnlockSetting:
                    case MainPanel.ListContactInput:
                    case MainPanel.ListContactOutput:
                    case MainPanel.ListDoorphoneContactGroup:
                    case MainPanel.ListCallSend:
                    case MainPanel.ListChimeSetting:
                    case MainPanel.ListToiletNotice:
                    case MainPanel.ListToiletConnected:
                    case MainPanel.ListSIFSetting:
                    case MainPanel.ListScheduleTransfer:
                    case MainPanel.ListRecordingSetting:
                    case MainPanel.ListSpeedDialBtn:
                        this.ShowTerminalPanel.Visible = true;
                        // A new SelectLinkPanel is built on every switch, and the container takes
                        // its height so the panel is not clipped.
                        // The panel left is disposed once the current event is done, as the
                        // switch can come from a click on that very panel.
                        if (this.m_SelLinkPanel != null) this.BeginInvoke(new Action(this.m_SelLinkPanel.Dispose));
                        this.m_SelLinkPanel = new SelectLinkPanel((MainPanel)tsSelPanel);
                        this.m_SelLinkPanel.Show();
                        this.ShowTerminalPanel.Height = this.m_SelLinkPanel.Height;
                        this.ShowTerminalPanel.Controls.Add(this.m_SelLinkPanel);
                        break;
                    // These setting menus get a SelectListPanel instead. It is handled the same
                    // way as the link panel above: the old one is disposed after the current
                    // event, a new one is built for the menu value, and the container takes its
                    // height.
                    case MainPanel.Base:
                    case MainPanel.IdPass:
                    case MainPanel.DnsServer:
                    case MainPanel.Sip:
                    case MainPanel.Video:
                    case MainPanel.Audio:
                    case MainPanel.Packet:
                    case MainPanel.Ntp:
                    case MainPanel.BasicSetting:
                    case MainPanel.PagingSetting:
                    case MainPanel.Paging:
                    case MainPanel.Mail:
                    case MainPanel.Cgi:
                    case MainPanel.LocationMsg:
                    case MainPanel.Screen:
                    case MainPanel.Absence:
                    case MainPanel.Dely:
                    case MainPanel.Permission:
                    case MainPanel.Privacy:
                    case MainPanel.SoundSetting:
                    case MainPanel.CallSetting:
                    case MainPanel.Intercom:
                    case MainPanel.CameraSetting:
                    case MainPanel.MonitorSetting:
                    case MainPanel.Syslog:
                    case MainPanel.DateSetting:
                    case MainPanel.IP:
                    case MainPanel.Multi:
                    case MainPanel.IPTermAddressCreate:
                    case MainPanel.Camera:
                    case MainPanel.RegistCamera:
                    case MainPanel.HTTPS:
                    case MainPanel.IEEE802:
                    case MainPanel.CallBasic:
                    case MainPanel.TofSensor:
                    case MainPanel.ListAllPaging:
                        this.ShowTerminalPanel.Visible = true;
                        if (this.m_SelListPanel != null) this.BeginInvoke(new Action(this.m_SelListPanel.Dispose));
                        this.m_SelListPanel = new SelectListPanel((MainPanel)tsSelPanel);
                        this.m_SelListPanel.Show();
                        this.ShowTerminalPanel.Height = this.m_SelListPanel.Height;
                        this.ShowTerminalPanel.Controls.Add(this.m_SelListPanel);
                        break;
                    // NotList reuses the single m_SelTerPanel rather than building a new one, so
                    // it is only cleared for the current terminal number and never disposed here.
                    case MainPanel.NotList:
                        this.ShowTerminalPanel.Visible = true;
                        this.m_SelTerPanel.ClearTerminalPanel(SSCommon.g_TerminalNumber);  // ページパネルクリア
                        this.m_SelTerPanel.Show();
                        // Unlike the other panels, the container gets a fixed height of 180 and
                        // scrolls rather than growing to fit its content.
                        this.ShowTerminalPanel.Height = 180;
                        this.ShowTerminalPanel.AutoScroll = true;
                        // Only the width is set as the scroll minimum. When the container is
                        // narrower than the terminal panel's minimum width, a horizontal scroll
                        // bar appears; the zero height sets no vertical minimum.
                        this.ShowTerminalPanel.AutoScrollMinSize = new Size(this.m_SelTerPanel.MinimumSize.Width, 0);
                        this.ShowTerminalPanel.Controls.Add(this.m_SelTerPanel);
                        break;
                    // None hides the container, like System.
                    case MainPanel.None:
                        this.ShowTerminalPanel.Visible = false;
                        break;
                    // An unlisted value is only logged; the container stays emptied and keeps
                    // whatever visibility it had before.
                    default:
                        SSCommon.WriteLog(string.Concat("Error::Parent::", MethodBase.GetCurrentMethod().Name, "::tsSelPanel=[", tsSelPanel, "] Nothing"));
                        break;
                }
                SSCommon.WriteLog("Debug::Parent::" + MethodBase.GetCurrentMethod().Name + "::END");
            }
            catch (Exception)
            {
                throw;  // 上位へ例外をスロー
            }

        }
        #endregion

        /// <summary>
        /// 機種ラベル更新
        /// </summary>
        /// <param name="tstrNum">現在ターミナル</param>
        public void SetDeviceTypeLabel(string tstrNum)
        {
            // Fills the two title labels and the two value labels for the given terminal number,
            // then lays the four labels out in one row from left to right.
            try
            {
                // Only a terminal known in TerminalBaseList gets labels; for any other number, all
                // four labels are blanked in the else branch.
                if (ConfigFiles.MainDataList.TerminalBaseList.ContainsKey(tstrNum))  // 端末情報有り
                {
                    // 現在表示している端末の機種IDを取得
                    string tstrCompatibleType = ConfigFiles.MainDataList.TerminalBaseList[tstrNum].TerminalData["BI_DEVICE_TYPE"];

                    // If the device type ID has no entry in DeviceTypes, the two value labels keep
                    // whatever text they held before, while the two titles are still set below.
                    if (ConfigFiles.MainDataList.DeviceTypes.ContainsKey(tstrCompatibleType))
                    {
                        // クラス名
                        this.lblUnitTypeName.Text = ConfigFiles.MainDataList.DeviceTypes[tstrCompatibleType].Category;

                        // コンパチ機種名
                        this.lblUnitType.Text = Device.GetCompatibleTypeName(tstrCompatibleType);
                    }

                    // The titles come from the current language data, each with a trailing colon.
                    lblUnitTypeNameTitle.Text = SSConstLanguage.LanguageData.MainTitleUnitTypeName + ":";
                    lblUnitTypeTitle.Text = SSConstLanguage.LanguageData.MainTitleUnitType + ":";
                }
                else
                {
                    lblUnitTypeNameTitle.Text = String.Empty;
                    this.lblUnitTypeName.Text = String.Empty;
                    lblUnitTypeTitle.Text = String.Empty;
                    this.lblUnitType.Text = String.Empty;
                }

                // サイズ調整
                this.lblUnitTypeName.AutoSize = true;
                // With AutoSize on, each value label's width follows its new text, and the
                // positions below are computed from those widths.
                this.lblUnitType.AutoSize = true;
                // クラス名:タイトル
                int place_x = this.lblUnitTypeNameTitle.Location.X;
                int place_y = this.lblUnitTypeNameTitle.Location.Y;
                // Each label is placed at the previous label's X plus that label's width, on the
                // same Y. The order is class title, class name, type title, type name. Example: a
                // class title at X=10 and 60 wide puts the class name at X=70.
                int lable_width = this.lblUnitTypeNameTitle.Size.Width;
                this.lblUnitTypeName.Location = new Point(place_x + lable_width, place_y);
                // 機種名:タイトル
                place_x = this.lblUnitTypeName.Location.X;
                place_y = this.lblUnitTypeName.Location.Y;
                lable_width = this.lblUnitTypeName.Size.Width;
                // The extra 10 pixels separate the class pair from the type pair. Continuing the
                // example, a class name 80 wide puts the type title at 70+80+10=160, and a type
                // title 50 wide then puts the type name at 210. The type title also takes the
                // class name's Y.
                lblUnitTypeTitle.Location = new Point(place_x + lable_width + 10, place_y);

                // 機種名
                place_x = this.lblUnitTypeTitle.Location.X;
                place_y = this.lblUnitTypeTitle.Location.Y;
                lable_width = this.lblUnitTypeTitle.Size.Width;
                this.lblUnitType.Location = new Point(place_x + lable_width, place_y);
            }
            catch (Exception)
            {
                throw;  // 上位へ例外をスロー
            }
        }

        #region LinkMove
        /// <summary>
        /// 連設定値を反映する
        /// </summary>
        /// <param name="SqlConn">DB接続設定</param>
        /// <param name="tcForm">呼出し先Form名</param>
        /// <param name="strColName">カラム名</param>
        public void LinkMoveChildForm(SQLiteConnection SqlConn, string tcForm, string strColName)
        {
            // Works only on the first MDI child. Nothing is done unless that child's full type
            // name equals tcForm; then the matching form's LinkMove gets the column name. With no
            // MDI child, indexing MdiChildren[0] throws, and the exception reaches the caller.
            try
            {
                SSCommon.WriteLog("Debug::Parent::" + MethodBase.GetCurrentMethod().Name + "::START tcForm:strColName=[" + tcForm + ":" + strColName + "]");
                Form cForm = this.MdiChildren[0];
                // tcForm must be a namespace-qualified type name, because it is compared with
                // Type.FullName; a bare class name never matches, and only the error log below is
                // written.
                if (cForm.GetType().FullName.Equals(tcForm))
                {
                    // typeof(...).ToString() gives the same namespace-qualified name as FullName
                    // for these forms, so each branch pairs a name test with a cast to that same
                    // type. ListMonitoring is the only form whose LinkMove also receives the
                    // connection.
                    if (cForm.GetType().FullName.Equals(typeof(ListUserSound).ToString()))
                    {
                        ((ListUserSound)cForm).LinkMove(strColName);
                    }
                    else if (cForm.GetType().FullName.Equals(typeof(ListContactOutput).ToString()))
                    {
                        ((ListContactOutput)cForm).LinkMove(strColName);
                    }
                    else if (cForm.GetType().FullName.Equals(typeof(ListDoorphoneContactGroup).ToString()))
                    {
                        ((ListDoorphoneContactGroup)cForm).LinkMove(strColName);
                    }
                    else if (cForm.GetType().FullName.Equals(typeof(ListGroupCreate).ToString()))
                    {
                        ((ListGroupCreate)cForm).LinkMove(strColName);
                    }
                    else if (cForm.GetType().FullName.Equals(typeof(ListCallSend).ToString()))
                    {
                        ((ListCallSend)cForm).LinkMove(strColName);
                    }
                    else if (cForm.GetType().FullName.Equals(typeof(ListCallToneRegist).ToString()))
                    {
                        ((ListCallToneRegist)cForm).LinkMove(strColName);
                    }
                    else if (cForm.GetType().FullName.Equals(typeof(ListNwCameraEvent).ToString()))
                    {
                        ((ListNwCameraEvent)cForm).LinkMove(strColName);
                    }
                    else if (cForm.GetType().FullName.Equals(typeof(ListRecordingSetting).ToString()))
                    {
                        ((ListRecordingSetting)cForm).LinkMove(strColName);
                    }
                    else if (cForm.GetType().FullName.Equals(typeof(ListMonitoring).ToString()))
                    {
                        ((ListMonitoring)cForm).LinkMove(SqlConn, strColName);
                    }
                    else if (cForm.GetType().FullName.Equals(typeof(ListUnlockSetting).ToString()))
                    {
                        ((ListUnlockSetting)cForm).LinkMove(strColName);
                    }
                    else if (cForm.GetType().FullName.Equals(typeof(ListChimeSetting).ToString()))
                    {
                        ((ListChimeSetting)cForm).LinkMove(strColName);
                    }
                    else if (cForm.GetType().FullName.Equals(typeof(ListScheduleTransfer).ToString()))
                    {
                        ((ListScheduleTransfer)cForm).LinkMove(strColName);
                    }
                    else if (cForm.GetType().FullName.Equals(typeof(ListSpeedDialBtn).ToString()))
                    {
                        ((ListSpeedDialBtn)cForm).LinkMove(strColName);
                    }
                    else if (cForm.GetType().FullName.Equals(typeof(ListElectricKeySetting).ToString()))
                    {
                        ((ListElectricKeySetting)cForm).LinkMove(strColName);
                    }
                    else if (cForm.GetType().FullName.Equals(typeof(ListSIFSetting).ToString()))
                    {
                        ((ListSIFSetting)cForm).LinkMove(strColName);
                    }
                    else if (cForm.GetType().FullName.Equals(typeof(ListSetting).ToString()))
                    {
                        ((ListSetting)cForm).LinkMove(strColName);
                    }
                    else
                    {
                        // Reached when the child matches tcForm but is none of the listed forms;
                        // nothing on the form is changed.
                        SSCommon.WriteLog("Error::Parent::" + MethodBase.GetCurrentMethod().Name + "::FullName=[" + cForm.GetType().FullName + "] Nothing");
                    }
                }
                else
                {
                    SSCommon.WriteLog("Error::Parent::" + MethodBase.GetCurrentMethod().Name + "::cForm.GetType().FullName:tcForm=[" + cForm.GetType().FullName + ":" + tcForm + "] tcForm Nothing");
                }
                // The END log names the child that was examined, whether or not a branch ran.
                SSCommon.WriteLog("Debug::Parent::" + MethodBase.GetCurrentMethod().Name + "::END   cForm.GetType().FullName=[" + cForm.GetType().FullName + "]");
            }
            catch (Exception)
            {
                throw;  // 上位へ例外をスロー
            }
        }
        #endregion

        #region LinkPrev
        /// <summary>
        /// 連設定値を反映する
        /// </summary>
        /// <param name="SqlConn">DB接続設定</param>
        /// <param name="SelMode">設定メニュー</param>
        public void ColPrevChildForm(SQLiteConnection SqlConn, MainPanel SelMode)
        {
            try
            {
                // Unlike LinkMoveChildForm, the form type is not checked here; the menu value
                // alone picks the cast. The first MDI child must therefore be the form for
                // SelMode, or the cast throws InvalidCastException, which reaches the caller.
                Form cForm = this.MdiChildren[0];
                // Menu values and form classes do not always share a name: CallGroup maps to
                // ListGroupCreate, IPTermAddressCreate to ListAddressCreate, and Camera to
                // ListNetworkCameraAddressCreate.
                switch (SelMode)
                {
                    case MainPanel.ListUserSound:
                        ((ListUserSound)cForm).ColPrev(SqlConn);
                        break;
                    case MainPanel.ListCallToneRegist:
                        ((ListCallToneRegist)cForm).ColPrev(SqlConn);
                        break;
                    case MainPanel.ListAllPaging:
                        ((ListAllPaging)cForm).ColPrev(SqlConn);
                        break;
                    case MainPanel.ListDoorphoneContactGroup:
                        ((ListDoorphoneContactGroup)cForm).ColPrev(SqlConn);
                        break;
                    case MainPanel.CallGroup:
                        ((ListGroupCreate)cForm).ColPrev(SqlConn);
                        break;
                    case MainPanel.ListElectricKeySetting:
                        ((ListElectricKeySetting)cForm).ColPrev(SqlConn);
                        break;
                    case MainPanel.IPTermAddressCreate:
                        ((ListAddressCreate)cForm).ColPrev(SqlConn);
                        break;
                    case MainPanel.Camera:
                        ((ListNetworkCameraAddressCreate)cForm).ColPrev(SqlConn);
                        break;
                    // ListNwCameraEvent pages only its camera side here; its event side is paged
                    // by ColPrev2ChildForm.
                    case MainPanel.ListNwCameraEvent:
                        ((ListNwCameraEvent)cForm).ColNwCameraPrev(SqlConn);
                        break;
                    case MainPanel.ListMonitoring:
                        ((ListMonitoring)cForm).ColPrev(SqlConn);
                        break;
                    // These menus are accepted and leave the form unchanged, the same as the
                    // default case.
                    case MainPanel.RegistCamera:
                        break;
                    case MainPanel.HTTPS:
                        break;
                    case MainPanel.IEEE802:
                        break;
                    case MainPanel.CallBasic:
                        break;
                    case MainPanel.TofSensor:
                        break;
                    case MainPanel.ListContactInput:
                        break;
                    case MainPanel.ListContactOutput:
                        break;
                    case MainPanel.ListCallSend:
                        break;
                    default:
                        break;
                }
            }
            catch (Exception)
            {
                throw;  // 上位へ例外をスロー
            }
        }

        /// <summary>
        /// 連設定値を反映する(イベント用)
        /// </summary>
        /// <param name="SqlConn">DB接続設定</param>
        /// <param name="SelMode">設定メニュー</param>
        public void ColPrev2ChildForm(SQLiteConnection SqlConn, MainPanel SelMode)
        {
            try
            {
                // Only ListNwCameraEvent has a second, event-side paging; every other menu value
                // is ignored.
                Form cForm = this.MdiChildren[0];
                switch (SelMode)
                {
                    case MainPanel.ListNwCameraEvent:
                        ((ListNwCameraEvent)cForm).ColEventPrev(SqlConn);
                        break;
                    default:
                        break;
                }
            }
            catch (Exception)
            {
                throw;  // 上位へ例外をスロー
            }
        }
        #endregion

        #region LinkNext
        /// <summary>
        /// 連設定値を反映する
        /// </summary>
        /// <param name="SqlConn">DB接続設定</param>
        /// <param name="SelMode">設定メニュー</param>
        public void ColNextChildForm(SQLiteConnection SqlConn, MainPanel SelMode)
        {
            try
            {
                // Mirrors ColPrevChildForm case for case, calling the forms' ColNext methods with
                // the same menu-to-form mapping and the same rule that the first child must match
                // SelMode.
                Form cForm = this.MdiChildren[0];
                switch (SelMode)
                {
                    case MainPanel.ListUserSound:
                        ((ListUserSound)cForm).ColNext(SqlConn);
                        break;
                    case MainPanel.ListCallToneRegist:
                        ((ListCallToneRegist)cForm).ColNext(SqlConn);
                        break;
                    case MainPanel.ListAllPaging:
                        ((ListAllPaging)cForm).ColNext(SqlConn);
                        break;
                    case MainPanel.ListDoorphoneContactGroup:
                        ((ListDoorphoneContactGroup)cForm).ColNext(SqlConn);
                        break;
                    case MainPanel.CallGroup:
                        ((ListGroupCreate)cForm).ColNext(SqlConn);
                        break;
                    case MainPanel.ListElectricKeySetting:
                        ((ListElectricKeySetting)cForm).ColNext(SqlConn);
                        break;
                    case MainPanel.IPTermAddressCreate:
                        ((ListAddressCreate)cForm).ColNext(SqlConn);
                        break;
                    case MainPanel.Camera:
                        ((ListNetworkCameraAddressCreate)cForm).ColNext(SqlConn);
                        break;
                    // Camera side only; the event side moves forward through ColNext2ChildForm.
                    case MainPanel.ListNwCameraEvent:
                        ((ListNwCameraEvent)cForm).ColNwCameraNext(SqlConn);
                        break;
                    case MainPanel.ListMonitoring:
                        ((ListMonitoring)cForm).ColNext(SqlConn);
                        break;
                    // These menus do nothing, as in ColPrevChildForm.
                    case MainPanel.RegistCamera:
                        break;
                    case MainPanel.HTTPS:
                        break;
                    case MainPanel.IEEE802:
                        break;
                    case MainPanel.CallBasic:
                        break;
                    case MainPanel.TofSensor:
                        break;
                    case MainPanel.ListContactInput:
                        break;
                    case MainPanel.ListContactOutput:
                        break;
                    case MainPanel.ListCallSend:
                        break;
                    default:
                        break;
                }
            }
            catch (Exception)
            {
                throw;  // 上位へ例外をスロー
            }
        }

        /// <summary>
        /// 連設定値を反映する(イベント用)
        /// </summary>
        /// <param name="SqlConn">DB接続設定</param>
        /// <param name="SelMode">設定メニュー</param>
        public void ColNext2ChildForm(SQLiteConnection SqlConn, MainPanel SelMode)
        {
            try
            {
                // Event-side counterpart of the camera paging in ColNextChildForm, handled only
                // for ListNwCameraEvent.
                Form cForm = this.MdiChildren[0];
                switch (SelMode)
                {
                    case MainPanel.ListNwCameraEvent:
                        ((ListNwCameraEvent)cForm).ColEventNext(SqlConn);
                        break;
                    default:
                        break;
                }
            }
            catch (Exception)
            {
                throw;  // 上位へ例外をスロー
            }
        }
        #endregion

        #region DispChange
        /// <summary>
        /// 表示を切り替える(共通)
        /// </summary>
        /// <param name="SqlConn">DB接続設定</param>
        /// <param name="SelMode">設定メニュー</param>
        /// <param name="intChgNo">切り替え連設定番号</param>
        /// <param name="blnDispForm">ダイアログ表示するか</param>
        public bool DispChangeChildForm(SQLiteConnection SqlConn, MainPanel SelMode, int intChgNo, bool blnDispForm)
        {
            // Starts as true, so a menu without a case reports success without touching the form.
            bool rtn = true;
            try
            {
                // The child is cast by menu value, as in the paging methods, and the result is
                // whatever that form's DispChange returns.
                Form cForm = this.MdiChildren[0];
                switch (SelMode)
                {
                    case MainPanel.ListUnlockSetting:
                        rtn = ((ListUnlockSetting)cForm).DispChange(SqlConn, intChgNo);
                        break;
                    // ListContactOutput, ListCallSend and ListSpeedDialBtn also receive
                    // blnDispForm; the other forms get only the connection and the change number.
                    case MainPanel.ListContactOutput:
                        rtn = ((ListContactOutput)cForm).DispChange(SqlConn, intChgNo, blnDispForm);
                        break;
                    case MainPanel.ListCallSend:
                        rtn = ((ListCallSend)cForm).DispChange(SqlConn, intChgNo, blnDispForm);
                        break;
                    case MainPanel.ListDoorphoneContactGroup:
                        rtn = ((ListDoorphoneContactGroup)cForm).DispChange(SqlConn, intChgNo);
                        break;
                    case MainPanel.CallGroup:
                        rtn = ((ListGroupCreate)cForm).DispChange(SqlConn, intChgNo);
                        break;
                    case MainPanel.ListSIFSetting:
                        rtn = ((ListSIFSetting)cForm).DispChange(SqlConn, intChgNo);
                        break;
                    case MainPanel.ListSpeedDialBtn:
                        rtn = ((ListSpeedDialBtn)cForm).DispChange(SqlConn, intChgNo, blnDispForm);
                        break;
                    default:
                        break;
                }
            }
            catch (Exception)
            {
                throw;  // 上位へ例外をスロー
            }
            return rtn;
        }

        /// <summary>
        /// 表示を切り替える(共通)
        /// </summary>
        /// <param name="SqlConn">DB接続設定</param>
        /// <param name="SelMode">設定メニュー</param>
        /// <param name="strChgItem">切り替え項目値</param>
        /// <param name="blnDispForm">ダイアログ表示するか</param>
        public bool DispChangeChildForm(SQLiteConnection SqlConn, MainPanel SelMode, string strChgItem, bool blnDispForm)
        {
            // Starts as true, so every menu other than the three handled below reports success
            // without doing any work.
            bool rtn = true;
            try
            {
                Form cForm = this.MdiChildren[0];
                // Here the menu value only decides whether Parent's own DispChange runs with the
                // item value. ListContactInput, ListToiletNotice and PagingSetting all take that
                // path, which works on the system configuration grid rather than on a form method.
                switch (SelMode)
                {
                    case MainPanel.ListContactInput:
                        rtn = this.DispChange(SqlConn, strChgItem, blnDispForm);
                        break;
                    case MainPanel.ListToiletNotice:
                        rtn = this.DispChange(SqlConn, strChgItem, blnDispForm);
                        break;
                    case MainPanel.PagingSetting:
                        rtn = this.DispChange(SqlConn, strChgItem, blnDispForm);
                        break;
                    default:
                        break;
                }
            }
            catch (Exception)
            {
                throw;  // 上位へ例外をスロー
            }
            return rtn;
        }
        #endregion

        #region DisplayMemory
        /// <summary>
        /// メモリボタン押下時のデータ取得
        /// </summary>
        /// <param name="SqlConn">DB接続設定</param>
        /// <param name="SelMode">設定メニュー</param>
        /// <param name="strNo">メモリ番号</param>
        public void DisplayMemoryChildForm(SQLiteConnection SqlConn, MainPanel SelMode, string strNo)
        {
            try
            {
                // Uses the same menu-to-form mapping and cast rule as ColPrevChildForm, and hands
                // the memory number to the form's display method.
                Form cForm = this.MdiChildren[0];
                switch (SelMode)
                {
                    // ListUserSound is the only form given the memory number as an integer,
                    // converted by SSCommon.TryParseInt32; the others receive the string as it
                    // came in.
                    case MainPanel.ListUserSound:
                        ((ListUserSound)cForm).ColDisp(SqlConn, SSCommon.TryParseInt32(strNo));
                        break;
                    case MainPanel.ListCallToneRegist:
                        ((ListCallToneRegist)cForm).ColDisp(SqlConn, strNo);
                        break;
                    case MainPanel.ListAllPaging:
                        ((ListAllPaging)cForm).ColDisp(SqlConn, strNo);
                        break;
                    case MainPanel.ListDoorphoneContactGroup:
                        ((ListDoorphoneContactGroup)cForm).ColDisp(SqlConn, strNo);
                        break;
                    case MainPanel.CallGroup:
                        ((ListGroupCreate)cForm).ColDisp(SqlConn, strNo);
                        break;
                    case MainPanel.ListElectricKeySetting:
                        ((ListElectricKeySetting)cForm).ColDisp(SqlConn, strNo);
                        break;
                    case MainPanel.IPTermAddressCreate:
                        ((ListAddressCreate)cForm).ColDisp(SqlConn, strNo);
                        break;
                    case MainPanel.Camera:
                        ((ListNetworkCameraAddressCreate)cForm).ColDisp(SqlConn, strNo);
                        break;
                    // Camera side only; the event side is shown through DisplayMemory2ChildForm.
                    case MainPanel.ListNwCameraEvent:
                        ((ListNwCameraEvent)cForm).ColNwCameraDisp(SqlConn, strNo);
                        break;
                    case MainPanel.ListMonitoring:
                        ((ListMonitoring)cForm).ColDisp(SqlConn, strNo);
                        break;
                    case MainPanel.RegistCamera:
                        break;
                    case MainPanel.HTTPS:
                        break;
                    case MainPanel.IEEE802:
                        break;
                    case MainPanel.CallBasic:
                        break;
                    case MainPanel.TofSensor:
                        break;
                    case MainPanel.ListContactInput:
                        break;
                    case MainPanel.ListContactOutput:
                        break;
                    case MainPanel.ListCallSend:
                        break;
                    default:
                        break;
                }
            }
            catch (Exception)
            {
                throw;  // 上位へ例外をスロー
            }
        }

        /// <summary>
        /// メモリボタン押下時のデータ取得(イベント用)
        /// </summary>
        /// <param name="SqlConn">DB接続設定</param>
        /// <param name="SelMode">設定メニュー</param>
        /// <param name="strNo">メモリ番号</param>
        public void DisplayMemory2ChildForm(SQLiteConnection SqlConn, MainPanel SelMode, string strNo)
        {
            try
            {
                // Only ListNwCameraEvent reads an event-side memory number; all other menus are
                // ignored.
                Form cForm = this.MdiChildren[0];
                switch (SelMode)
                {
                    case MainPanel.ListNwCameraEvent:
                        ((ListNwCameraEvent)cForm).ColEventDisp(SqlConn, strNo);
                        break;
                    default:
                        break;
                }
            }
            catch (Exception)
            {
                throw;  // 上位へ例外をスロー
            }
        }
        #endregion

        #region LinkMove　スケジュール用
        /// <summary>
        /// 連設定値を反映する(スケジュール用)
        /// </summary>
        /// <param name="SqlConn">DB接続設定</param>
        /// <param name="tcForm">呼出し先Form名</param>
        /// <param name="dtDate">日付</param>
        /// <param name="strCmbValue">メニュー</param>
        public bool LinkMoveChildForm_CSch(SQLiteConnection SqlConn, string tcForm, DateTime dtDate, string strCmbValue)
        {
            // Stays true when tcForm does not match or the form has no schedule branch, so only a
            // refused PrepareChgDsp makes this method return false.
            bool rtn = true;
            try
            {
                SSCommon.WriteLog("Debug::Parent::" + MethodBase.GetCurrentMethod().Name + "::START tcForm:dtDate:strCmbValue=[" + tcForm + ":" + dtDate + ":" + strCmbValue + "]");
                // As in LinkMoveChildForm, the first MDI child must have the full type name tcForm
                // before anything is done.
                Form cForm = this.MdiChildren[0];
                if (cForm.GetType().FullName.Equals(tcForm))
                {
                    if (cForm.GetType().FullName.Equals(typeof(ListContactOutput).ToString()))
                    {
                        // PrepareChgDsp runs first in every branch, and the schedule moves to
                        // dtDate only when it succeeds; its result becomes this method's result.
                        rtn = this.PrepareChgDsp(SqlConn);
                        if (rtn)
                        {
                            ((ListContactOutput)cForm).NextSchedule(SqlConn, dtDate);
                        }
                    }
                    else if (cForm.GetType().FullName.Equals(typeof(ListCallSend).ToString()))
                    {
                        // ListCallSend is the only form that also receives the combo value
                        // strCmbValue.
                        rtn = this.PrepareChgDsp(SqlConn);
                        if (rtn)
                        {
                            ((ListCallSend)cForm).NextSchedule(SqlConn, dtDate, strCmbValue);
                        }
                    }
                    else if (cForm.GetType().FullName.Equals(typeof(ListChimeSetting).ToString()))
                    {
                        // ListChimeSetting and ListScheduleTransfer both receive a fixed true as
                        // their third argument.
                        rtn = this.PrepareChgDsp(SqlConn);
                        if (rtn)
                        {
                            ((ListChimeSetting)cForm).NextSchedule(SqlConn, dtDate, true);
                        }
                    }
                    else if (cForm.GetType().FullName.Equals(typeof(ListScheduleTransfer).ToString()))
                    {
                        rtn = this.PrepareChgDsp(SqlConn);
                        if (rtn)
                        {
                            ((ListScheduleTransfer)cForm).NextSchedule(SqlConn, dtDate, true);
                        }
                    }
                    else
                    {
                        // The name matches but the form has no schedule handling, so the call is
                        // only logged and true is returned.
                        SSCommon.WriteLog("Error::Parent::" + MethodBase.GetCurrentMethod().Name + "::FullName=[" + cForm.GetType().FullName + "] Nothing");
                    }
                }
                else
                {
                    SSCommon.WriteLog("Error::Parent::" + MethodBase.GetCurrentMethod().Name + "::cForm.GetType().FullName:tcForm=[" + cForm.GetType().FullName + ":" + tcForm + "] tcForm Nothing");
                }
                SSCommon.WriteLog("Debug::Parent::" + MethodBase.GetCurrentMethod().Name + "::END   cForm.GetType().FullName=[" + cForm.GetType().FullName + "]");
            }
            catch (Exception)
            {
                throw;  // 上位へ例外をスロー
            }
            return rtn;
        }
        #endregion

        #region 各パネル画面の画面切替リンク処理
        /// <summary>
        /// 各パネル画面の画面切替リンク処理
        /// </summary>
        /// <param name="SqlConn">SQLiteConnection</param>
        /// <param name="strChgItem">切替項目値</param>
        /// <param name="blnDispForm">ダイアログ表示するか</param>
        /// <returns>処理結果</returns>
        public bool DispChange(
            SQLiteConnection SqlConn, string strChgItem, bool blnDispForm)
        {
            // The result is false only when PrepareChgDsp refuses the change; exceptions go to the
            // caller instead.
            bool result = true;
            // The grid is found by the name gdSysConf on g_ListForm and cast to SystemConfigGrid
            // before the try block; the finally block below ends its update mode.
            SystemConfigGrid gdSysConfg = (SystemConfigGrid)g_ListForm.Controls["gdSysConf"];
            try
            {
                // Receives an error number from SwitchColVisible through its ref parameter.
                string nErrNum = string.Empty;
                

                // Nothing on the grid changes unless PrepareChgDsp succeeds. The finally block
                // still runs in that case and closes the message and the grid update.
                if (this.PrepareChgDsp(SqlConn))
                {
                    // ダイアログ表示
                    if (blnDispForm)
                    {
                        // The message opened here is closed by EndDispChangeMessage in finally,
                        // which is called whether or not the message was opened.
                        this.CreateDispChangeMessage();
                    }

                    // The current terminal number is captured before the grid is reloaded and
                    // written back after the grid calls. Whatever those calls do to the shared
                    // value, the label and the row search below use the terminal that was shown
                    // before the change.
                    string strPrevTerminalNumber = SSCommon.g_TerminalNumber;

                    // 各パネル画面の切替処理
                    gdSysConfg.IsSetGridData(SqlConn, SSCommon.g_NextSelectTag);
                    // カラム表示切替
                    gdSysConfg.SwitchColVisible(SSCommon.g_NodeKey, ref nErrNum, strChgItem);

                    // The item value is remembered as the previous combo item only after the grid
                    // has been reloaded and its columns switched; SwitchMainPanel clears it again
                    // on the next panel switch.
                    this.m_SelLinkPanelComboPrevItem = strChgItem;
                    // 行表示切替
                    gdSysConfg.SwitchRowVisible(false, SSCommon.g_NextSelectTag, SSCommon.g_NextSelectName);
                    // ユーザー名欄表示切替
                    gdSysConfg.UserNameRegistEnabled(false);

                    string strData = string.Empty;
                    // Puts back the terminal captured above before the device labels are redrawn
                    // for it.
                    SSCommon.g_TerminalNumber = strPrevTerminalNumber;
                    this.SetDeviceTypeLabel(SSCommon.g_TerminalNumber);
                    // Scans only the data rows after the fixed header rows, comparing column 1 as
                    // a string with the terminal number. The first match is selected and the scan
                    // stops; if no row matches, this loop selects nothing.
                    for (int i = gdSysConfg.Rows.Fixed; i < gdSysConfg.Rows.Count; i++)
                    {
                        strData = SSCommon.TryParseString(gdSysConfg.GetData(i, 1));
                        if (SSCommon.g_TerminalNumber == strData)
                        {
                            // EndUpdate comes before Select so the grid redraws, and the true
                            // argument brings the chosen cell into view.
                            gdSysConfg.EndUpdate();
                            gdSysConfg.Select(i, 1, true);
                            break;
                        }
                    }
                }
                else
                {
                    result = false;
                }
            }
            catch (Exception)
            {
                throw;  // 上位へ例外をスロー
            }
            finally
            {
                // Runs after a success, a refused change or an exception, so the change message
                // and the grid's update mode are always ended.
                this.EndDispChangeMessage();
                gdSysConfg.EndUpdate();
            }

            return result;
        }
        #endregion
    }
}
