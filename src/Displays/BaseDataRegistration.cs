/*
 * Shows and edits one terminal's basic record (number, name, reading, location, ID/password pairs,
 * time zone and clock, extension mode), read from MainDataList.TerminalBaseList under the key
 * SSCommon.g_TerminalNumber. ClearTerminalData copies that record into four stacked sub-panels and
 * sets which inputs are enabled by device type and language. IsInputData and IsConsistency
 * validate the inputs, and IsSaveTerminalData writes them back; when the number changes it also
 * renames files, folders, database rows and lookup maps. The clock panel can send the chosen time
 * to the device on a worker thread while a modal progress dialog blocks the UI thread. The shared
 * flag SSCommon.g_ControlUpdateValue is cleared while this code fills controls itself and set
 * again afterwards.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SQLite;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using SupportTool.Commons;
using SupportTool.ConfigFiles;
using SupportTool.Controls;
using SupportTool.Forms;
using SupportTool.Sql;
using SupportTool.Transmissions;

namespace SupportTool.Displays
{
    /// <summary>
    /// 基本　情報　登録画面
    /// </summary>
    public class BaseDataRegistration : ChildDisplay
    {
        /// <summary>
        /// 委譲変数
        /// </summary>
        /// <returns></returns>
        private delegate System.DateTime SetDateTimeList();

        #region プライベート変数宣言

        /// <summary>スレッド</summary>
        private Thread m_Thread;

        /// <summary>取引結果</summary>
        private bool m_Complete;

        /// <summary>ユーザ情報</summary>
        private UserNameRegistration m_UserName = new UserNameRegistration();

        /// <summary>ID・パスワード</summary>
        private IDPassWordRegistration m_IdPass = new IDPassWordRegistration();

        /// <summary>時刻設定</summary>
        private SetClock m_Clock = new SetClock();

        /// <summary>拡張モード</summary>
        private SystemExtSetting m_SystemExt = new SystemExtSetting();

        /// <summary>機器種別</summary>
        private string m_DeviceType = string.Empty;

        /// <summary>機器種別名</summary>
        private string m_DeviceTypeName = string.Empty;

        /// <summary>リリースタイプ</summary>
        private string m_ReleaseType = string.Empty;

        /// <summary>場所</summary>
        private string m_Location = string.Empty;

        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BaseDataRegistration()
        {
            // Any exception from the set-up steps is reported through SSCommon.MessageError and
            // swallowed, so construction still completes with whatever was filled so far. The
            // finally block sets g_ControlUpdateValue back to true on every path.
            try
            {
                SSCommon.WriteLog("Debug::BaseDataRegistration::" + MethodBase.GetCurrentMethod().Name + "::START:");

                // InitializeComponent has to run first because it creates lblTitle, whose height
                // the panel layout below reads.
                InitializeComponent();

                // ユーザ情報
                m_UserName.TabIndex = 0;
                // ID・パスワード
                m_IdPass.TabIndex = 1;
                // 時刻設定
                m_Clock.TabIndex = 2;
                // 拡張モード
                m_SystemExt.TabIndex = 3;

                // The four sub-panels join this control's collection before they are positioned.
                // The TabIndex values set just above give user info, ID/password, clock and
                // extension mode the tab order 0 to 3.
                this.Controls.Add(m_UserName);
                this.Controls.Add(m_IdPass);
                this.Controls.Add(m_Clock);
                this.Controls.Add(m_SystemExt);

                // Docking the title to the top keeps it at Y 0, so its height is exactly where the
                // first panel starts.
                lblTitle.Dock = DockStyle.Top;

                // Panels are stacked with no gap: each one's Y is the previous Y plus the previous
                // height, all at X 4. With the designer's 41-pixel title and, say, a 120-pixel
                // user panel, m_UserName sits at Y 41 and m_IdPass at Y 161.
                m_UserName.Location = new Point(4, lblTitle.Height);
                m_IdPass.Location = new Point(4, m_UserName.Location.Y + m_UserName.Height);
                m_Clock.Location = new Point(4, m_IdPass.Location.Y + m_IdPass.Height);
                m_SystemExt.Location = new Point(4, m_Clock.Location.Y + m_Clock.Height);

                // The window text is the tree-menu node text for key "BI", a literal "] - [", the
                // language's system-name label and the system name, joined in that order.
                this.Text = MainDataList.TreeMenuNodes["BI"].NodeText + "] - [" + SSConstLanguage.LanguageData.SysLblSysName + MainDataList.SystemData.SystemName;

                // Each KeyName ties an input to the record field it represents; the load and save
                // methods read and write the same key strings through TBDataListRead and
                // TBDataListWrite, and SetControlFocus switches on several of them.
                m_UserName.txtTerNumber.KeyName = "BI_NODE_NO";
                m_UserName.txtTerName.KeyName = "BI_DEVICE_NAME";
                m_UserName.txtTerNameKana.KeyName = "BI_DEVICE_PRONUNCIATION_NAME";
                m_UserName.cmbLocation.KeyName = "BI_LOCATION";

                m_IdPass.txtAdminId.KeyName = "BI_ADMIN_ID";
                m_IdPass.txtAdminPass.KeyName = "BI_ADMIN_PASS";

                m_IdPass.txtUserId.KeyName = "BI_USER_ID";
                m_IdPass.txtUserPass.KeyName = "BI_USER_PASS";

                m_IdPass.txtOnvifId.KeyName = "BI_ONVIF_ID";
                m_IdPass.txtOnvifPass.KeyName = "BI_ONVIF_PASS";

                m_IdPass.txtRtspId.KeyName = "BI_RTSP_ID";
                m_IdPass.txtRtspPass.KeyName = "BI_RTSP_PASS";

                // The time zone combo is keyed to BI_TIMEZONE_VER2, the field
                // ClearTerminalDataClock reads back, not to BI_TIMEZONE.
                m_Clock.cmbTimeZone.KeyName = "BI_TIMEZONE_VER2";
                m_Clock.cmbYear.KeyName = "BI_DATETIME_YEAR";
                m_Clock.cmbMonth.KeyName = "BI_DATETIME_MONTH";
                m_Clock.cmbDay.KeyName = "BI_DATETIME_DAY";
                m_Clock.cmbHour.KeyName = "BI_DATETIME_HOUR";
                m_Clock.cmbMinute.KeyName = "BI_DATETIME_MINUTE";
                m_Clock.cmbSecond.KeyName = "BI_DATETIME_SECOND";
                // Both summer-time radio buttons share BI_SUMMERTIME_FLAG; InitializeSetClock
                // gives them the Values "1" and "2" that tell them apart.
                m_Clock.rbSummerTimeOn.KeyName = "BI_SUMMERTIME_FLAG";
                m_Clock.rbSummerTimeOff.KeyName = "BI_SUMMERTIME_FLAG";

                // コントロールの変更を制限するフラグをはずす。
                SSCommon.g_ControlUpdateValue = false;

                // 初期化処理
                InitializeSetClock();
                // InitializeSetClock and InitializeSystemExt must run before ClearTerminalData:
                // loading the time zone by SelectedValue needs the combo items in place, and
                // ClearTerminalDataSystemExt compares the stored mode against the radio Values set
                // in InitializeSystemExt.
                InitializeSystemExt();
                ClearTerminalData();

                // Runs after the data load and replaces the designer's fixed Arial title font with
                // SSCommon.g_DefaultFont at 18 point bold, plus the node text for "BI".
                InitializeFontAndLabelText();

                // btnGetTime fills the six clock boxes from the PC clock; btnReflectTime validates
                // them and sends them to the device.
                m_Clock.btnGetTime.Click += new EventHandler(btnGetTime_Click);
                m_Clock.btnReflectTime.Click += new EventHandler(btnReflectTime_Click);

                // All six date-time combos share one Enter/Leave pair, so the shared flag is false
                // while any of them has focus and true again once focus leaves it.
                m_Clock.cmbYear.Enter += new EventHandler(cmbClock_Enter);
                m_Clock.cmbYear.Leave += new EventHandler(cmbClock_Leave);
                m_Clock.cmbMonth.Enter += new EventHandler(cmbClock_Enter);
                m_Clock.cmbMonth.Leave += new EventHandler(cmbClock_Leave);
                m_Clock.cmbDay.Enter += new EventHandler(cmbClock_Enter);
                m_Clock.cmbDay.Leave += new EventHandler(cmbClock_Leave);
                m_Clock.cmbHour.Enter += new EventHandler(cmbClock_Enter);
                m_Clock.cmbHour.Leave += new EventHandler(cmbClock_Leave);
                m_Clock.cmbMinute.Enter += new EventHandler(cmbClock_Enter);
                m_Clock.cmbMinute.Leave += new EventHandler(cmbClock_Leave);
                m_Clock.cmbSecond.Enter += new EventHandler(cmbClock_Enter);
                m_Clock.cmbSecond.Leave += new EventHandler(cmbClock_Leave);

                // Both extension-mode radios refresh the terminal-number range guide when clicked.
                m_SystemExt.rbExtOn.Click += new EventHandler(SystemExt_rb_Click);
                m_SystemExt.rbExtOff.Click += new EventHandler(SystemExt_rb_Click);

                // Validation runs once when the screen is first shown; see
                // BaseDataRegistration_Shown.
                this.Shown += new EventHandler(BaseDataRegistration_Shown);

                // SetControlText receives this control's collection and the Name
                // "BaseDataRegistration" assigned in InitializeComponent.
                SSCommon.SetControlText(Controls, this.Name);

                SSCommon.WriteLog("Debug::BaseDataRegistration::" + MethodBase.GetCurrentMethod().Name + "::END  :");
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
            finally
            {
                // コントロールの変更を制限するフラグをセットする。
                SSCommon.g_ControlUpdateValue = true;
            }
        }

        #region 初期化処理

        /// <summary>
        /// 初期化処理
        /// </summary>
        private void InitializeSetClock()
        {
            // Fills the clock panel's pick lists from ConfigFiles.ComboBoxItems. The time zone
            // combo is set to DropDownList, so only listed zones can be chosen. The month, day,
            // hour, minute and second lists have an empty-string entry removed after loading,
            // while the year list is kept as loaded.
            try
            {
                // タイムゾーンの初期値を設定
                this.m_Clock.cmbTimeZone.DropDownStyle = ComboBoxStyle.DropDownList;
                this.m_Clock.cmbTimeZone.SetItems(ConfigFiles.ComboBoxItems.BaseTimeZoneList);
                this.m_Clock.cmbYear.Items.AddRange(ConfigFiles.ComboBoxItems.YearPeriod.ToArray());
                this.m_Clock.cmbMonth.Items.AddRange(ConfigFiles.ComboBoxItems.MonthPeriod.ToArray());
                // Remove is attempted only when an empty entry is present, and each call removes
                // just the first such entry.
                if (this.m_Clock.cmbMonth.Items.Contains(string.Empty)) { this.m_Clock.cmbMonth.Items.Remove(string.Empty); }
                this.m_Clock.cmbDay.Items.AddRange(ConfigFiles.ComboBoxItems.DayPeriod.ToArray());
                if (this.m_Clock.cmbDay.Items.Contains(string.Empty)) { this.m_Clock.cmbDay.Items.Remove(string.Empty); }
                this.m_Clock.cmbHour.Items.AddRange(ConfigFiles.ComboBoxItems.HourPeriod.ToArray());
                if (this.m_Clock.cmbHour.Items.Contains(string.Empty)) { this.m_Clock.cmbHour.Items.Remove(string.Empty); }
                this.m_Clock.cmbMinute.Items.AddRange(ConfigFiles.ComboBoxItems.MinutePeriod.ToArray());
                if (this.m_Clock.cmbMinute.Items.Contains(string.Empty)) { this.m_Clock.cmbMinute.Items.Remove(string.Empty); }
                this.m_Clock.cmbSecond.Items.AddRange(ConfigFiles.ComboBoxItems.SecondPeriod.ToArray());
                if (this.m_Clock.cmbSecond.Items.Contains(string.Empty)) { this.m_Clock.cmbSecond.Items.Remove(string.Empty); }

                // These Values match the BI_SUMMERTIME_FLAG codes: IsSaveTerminalData writes "1"
                // when On is checked and "2" otherwise, and ClearTerminalDataClock tests the same
                // two strings.
                this.m_Clock.rbSummerTimeOn.Value = "1";
                this.m_Clock.rbSummerTimeOff.Value = "2";
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
                // The error is shown and then rethrown, so the constructor stops its remaining
                // set-up steps and lands in its own catch.
                throw;
            }
        }

        /// <summary>
        /// 初期化処理
        /// </summary>
        private void InitializeSystemExt()
        {
            try
            {
                // Both extension radios share BI_SYSTEM_EXTEND_MODE, with Value "1" on rbExtOn and
                // "2" on rbExtOff. These are the codes IsInputData writes and IsSaveTerminalData
                // compares against strExtendOld.
                this.m_SystemExt.rbExtOn.KeyName = "BI_SYSTEM_EXTEND_MODE";
                this.m_SystemExt.rbExtOff.KeyName = "BI_SYSTEM_EXTEND_MODE";

                this.m_SystemExt.rbExtOn.Value = "1";
                this.m_SystemExt.rbExtOff.Value = "2";
            }
            catch (Exception) { throw; }
        }

        /// <summary>フォントとラベル内の文字を設定する</summary>
        private void InitializeFontAndLabelText()
        {
            try
            {
                // Errors here are reported but not rethrown, so the constructor carries on to
                // attach its handlers.
                this.lblTitle.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 18, FontStyle.Bold);
                this.lblTitle.Text = MainDataList.TreeMenuNodes["BI"].NodeText;
            }
            catch (Exception ex) { SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, ex); }
        }
        #endregion

        #region イベントハンドル

        /// <summary>
        /// 時刻取得ボタンをクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnGetTime_Click(object sender, EventArgs e)
        {
            try
            {
                SSCommon.WriteLog("Response::BaseDataRegistration::" + MethodBase.GetCurrentMethod().Name + "::START");

                // 変更可
                SSCommon.g_ControlUpdateValue = false;

                #region PC時刻代入※年月日時分秒

                // The boxes are set by Text rather than by selecting items. Every part except the
                // year is zero-padded to two digits, so 7 minutes becomes "07", the same format
                // ClearTerminalDataClock writes.
                DateTime getTime = DateTime.Now;

                m_Clock.cmbYear.Text = SSCommon.TryParseString(getTime.Year);
                m_Clock.cmbMonth.Text = getTime.Month.ToString("00");
                m_Clock.cmbDay.Text = getTime.Day.ToString("00");
                m_Clock.cmbHour.Text = getTime.Hour.ToString("00");
                m_Clock.cmbMinute.Text = getTime.Minute.ToString("00");
                m_Clock.cmbSecond.Text = getTime.Second.ToString("00");

                #endregion

            }
            catch (Exception ex)
            {
                // Unlike the other handlers this one rethrows after reporting; the finally block
                // still sets the shared flag back to true and writes the END log line.
                SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, ex); throw;
            }
            finally
            {
                // 変更不可
                SSCommon.g_ControlUpdateValue = true;
                SSCommon.WriteLog("Response::BaseDataRegistration::" + MethodBase.GetCurrentMethod().Name + "::END");
            }
        }

        /// <summary>
        /// 時刻転送ボタンをクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnReflectTime_Click(object sender, EventArgs e)
        {
            // Sends the clock panel's date and time to the selected device. The steps run in
            // order: clear the stored TCP ID/password, check that the six boxes form a valid date,
            // require a BI_ASSOCIATION_KEY on the current terminal, show the progress dialog, and
            // start SetDateTimesThread. The handler then blocks in ShowDialog until that thread
            // ends the dialog, and reports success or failure from m_Complete.
            try
            {
                SSCommon.WriteLog("Response::BaseDataRegistration::" + MethodBase.GetCurrentMethod().Name + "::START");

                // g_TcpMsgIdPw is cleared at both ends of the click, so credentials stored by
                // SetTcpMsgIdPw during a successful send are not kept once the click finishes.
                SSCommon.g_TcpMsgIdPw.Clear();

                #region 年月日時分秒チェック

                // An invalid date gives a warning and returns before any dialog or thread exists;
                // the finally block still clears the credentials.
                if (!IsCheckDate())
                {
                    SSCommon.MessageWarning(MessageCommon.MsgWarSetTimeFormat);
                    return;
                }

                #endregion

                // A terminal whose association key is empty gets a warning and no send.
                if (string.IsNullOrEmpty(SSCommon.TBDataListRead(MainDataList.TerminalBaseList[SSCommon.g_TerminalNumber], "BI_ASSOCIATION_KEY")))
                {
                    SSCommon.MessageWarning(MessageCommon.MsgWarSetTimeNoTerm); return;
                }

                // 転送中画面を表示
                SSCommon.g_MsgForm = SSCommon.CreateShowDialog(this, MessageCommon.MsgTrans, MessageCommon.MsgTransDateReflec);

                // The worker must be started before ShowDialog, which blocks this thread. While
                // the modal loop runs, the worker's Invoke calls to SetDateTime and
                // ThreadDialogEnd can execute on the UI thread.
                m_Thread = new Thread(SetDateTimesThread);
                m_Thread.Start();

                SSCommon.g_MsgForm.ShowDialog();

                SSCommon.WriteLog("Response::BaseDataRegistration::" + MethodBase.GetCurrentMethod().Name + "::END");

                // m_Complete is written by the worker and read here only after ShowDialog returns.
                // The worker resets it to false at its start, so every path that does not finish a
                // send, including a missing terminal record, ends in the error message.
                if (m_Complete)
                {
                    SSCommon.MessageComplete(MessageCommon.MsgCompSetTime);
                }
                else
                {
                    SSCommon.MessageError(MessageCommon.MsgErrTransResultTimeTimeReflection);
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
            finally
            {
                SSCommon.g_TcpMsgIdPw.Clear();
                // The dialog form is disposed and the shared reference set to null whether the
                // send succeeded, failed or threw.
                if (SSCommon.g_MsgForm != null)
                {
                    SSCommon.g_MsgForm.Dispose();
                    SSCommon.g_MsgForm = null;
                }
            }
        }

        /// <summary>
        /// 年・月・日・時・分・秒 コンボボックスにフォーカスが入ったイベント関数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbClock_Enter(object sender, EventArgs e)
        {
            try
            {
                // 変更不可
                SSCommon.g_ControlUpdateValue = false;
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// 年・月・日・時・分・秒 コンボボックスからフォーカスが外れたイベント関数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbClock_Leave(object sender, EventArgs e)
        {
            try
            {
                // 変更可
                SSCommon.g_ControlUpdateValue = true;
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// 拡張モードラジオボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SystemExt_rb_Click(object sender, EventArgs e)
        {
            try
            {
                // The radios' own state is not read here; the guide text depends only on the
                // device type name and SSCommon.IsExistExtendMode().
                this.InputControlTerNumberRange();
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// 表示イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BaseDataRegistration_Shown(object sender, EventArgs e)
        {
            // Runs IsInputData once the screen is visible. On failure it asks the UI thread to end
            // the dialog thread held in SSCommon.g_MsgFormThread, then shows the collected
            // warning; IsInputData has already moved focus to the first bad field. Because
            // IsInputData also writes the extension mode into the record, simply showing the
            // screen can change that field.
            string strMsg = string.Empty;
            if (!IsInputData(ref strMsg))
            {
                this.Invoke(new SSCommon.ThreadDialogEndDelegate(SSCommon.ThreadDialogEnd), SSCommon.g_MsgFormThread);
                SSCommon.MessageWarning(strMsg);
            }
        }

        #endregion

        #region 一般関数

        /// <summary>
        /// 登録処理
        /// </summary>
        /// <param name="SqlConn"></param>
        /// <param name="strExtendOld"></param>
        /// <returns></returns>
        public bool IsSaveTerminalData(SQLiteConnection SqlConn, string strExtendOld)
        {
            // Copies the edited values into the current terminal's record and rewrites related
            // data where needed. strExtendOld is the extension mode code from before editing, and
            // "2" is the code rbExtOff carries. Every exception is reported and rethrown, so a
            // caller receives either true or an exception. At the end ClearTerminalData reloads
            // the controls from the record, which by then sits under the new key if the number
            // changed.
            bool bRet = false;

            try
            {
                TerminalBaseDataList datasBase = MainDataList.TerminalBaseList[SSCommon.g_TerminalNumber];

                // The old number is captured before any write so the rename block further down can
                // compare it with the text box; the number itself is written only inside that
                // block.
                string strTerNumberOld = SSCommon.TBDataListRead(datasBase, "BI_NODE_NO");
                string strTerNumberNew = m_UserName.txtTerNumber.Text;

                // The name is written only when it differs. The reading is written
                // unconditionally, but only for support language codes "1", "7" and "6", the same
                // set for which ClearTermianlDataUserName enables the reading box.
                if (SSCommon.TBDataListRead(datasBase, "BI_DEVICE_NAME") != m_UserName.txtTerName.Text)
                    SSCommon.TBDataListWrite(ref datasBase, "BI_DEVICE_NAME", m_UserName.txtTerName.Text);
                // 端末名称よみ
                if ((SupportTool.ConfigFiles.MainDataList.SupportData.Language.Equals("1"))
                   || (SupportTool.ConfigFiles.MainDataList.SupportData.Language.Equals("7"))
                   || (SupportTool.ConfigFiles.MainDataList.SupportData.Language.Equals("6")))
                {
                    SSCommon.TBDataListWrite(ref datasBase, "BI_DEVICE_PRONUNCIATION_NAME", m_UserName.txtTerNameKana.Text);
                }

                // m_Location follows a changed location, so UpdateLocationData later treats the
                // saved value as unchanged.
                if (SSCommon.TBDataListRead(datasBase, "BI_LOCATION") != m_UserName.cmbLocation.Text)
                {
                    SSCommon.TBDataListWrite(ref datasBase, "BI_LOCATION", m_UserName.cmbLocation.Text);
                    this.m_Location = m_UserName.cmbLocation.Text;
                }

                // 通信情報メモが未設定の場合、以下のとおり反映する。
                // BI_COMMUNICATION_MEMO_A：＜管理者ID>の値を格納する
                // BI_COMMUNICATION_MEMO_B：＜管理者PASS>の値を格納する
                if (string.IsNullOrEmpty(SSCommon.TBDataListRead(datasBase, "BI_COMMUNICATION_MEMO_A")))
                {
                    // The memo fields are filled from the admin ID and password still in the
                    // record, before the new ones are written below. An empty memo therefore
                    // receives the previous credentials, not the edited ones.
                    SSCommon.TBDataListWrite(ref datasBase, "BI_COMMUNICATION_MEMO_A", SSCommon.TBDataListRead(datasBase, "BI_ADMIN_ID"));
                }
                if (string.IsNullOrEmpty(SSCommon.TBDataListRead(datasBase, "BI_COMMUNICATION_MEMO_B")))
                {
                    SSCommon.TBDataListWrite(ref datasBase, "BI_COMMUNICATION_MEMO_B", SSCommon.TBDataListRead(datasBase, "BI_ADMIN_PASS"));
                }

                // All eight ID/password fields are written unconditionally, including the empty
                // strings left in boxes that InputControlIDPassword disabled and cleared for this
                // device type.
                SSCommon.TBDataListWrite(ref datasBase, "BI_ADMIN_ID", m_IdPass.txtAdminId.Text);
                SSCommon.TBDataListWrite(ref datasBase, "BI_ADMIN_PASS", m_IdPass.txtAdminPass.Text);
                SSCommon.TBDataListWrite(ref datasBase, "BI_USER_ID", m_IdPass.txtUserId.Text);
                SSCommon.TBDataListWrite(ref datasBase, "BI_USER_PASS", m_IdPass.txtUserPass.Text);
                SSCommon.TBDataListWrite(ref datasBase, "BI_ONVIF_ID", m_IdPass.txtOnvifId.Text);
                SSCommon.TBDataListWrite(ref datasBase, "BI_ONVIF_PASS", m_IdPass.txtOnvifPass.Text);
                SSCommon.TBDataListWrite(ref datasBase, "BI_RTSP_ID", m_IdPass.txtRtspId.Text);
                SSCommon.TBDataListWrite(ref datasBase, "BI_RTSP_PASS", m_IdPass.txtRtspPass.Text);

                //タイムゾーン
                string strTimezone = SSCommon.TryParseString(this.m_Clock.cmbTimeZone.SelectedValue);
                // BI_TIMEZONE and BI_TIMEZONE_VER2 both receive the selected value. When it is
                // "78", BI_TIMEZONE is overwritten with "UTC+09:00" while BI_TIMEZONE_VER2 keeps
                // "78".
                SSCommon.TBDataListWrite(ref datasBase, "BI_TIMEZONE", strTimezone);
                //タイムゾーンが「78」の場合は UTC+09:00を設定する
                if (strTimezone.Equals("78")) SSCommon.TBDataListWrite(ref datasBase, "BI_TIMEZONE", "UTC+09:00");
                SSCommon.TBDataListWrite(ref datasBase, "BI_TIMEZONE_VER2", strTimezone);
                // When neither radio is checked, as for IX-SOFT or an unknown stored flag, the
                // flag is saved as "2".
                if (this.m_Clock.rbSummerTimeOn.Checked)
                    SSCommon.TBDataListWrite(ref datasBase, "BI_SUMMERTIME_FLAG", "1");
                else
                    SSCommon.TBDataListWrite(ref datasBase, "BI_SUMMERTIME_FLAG", "2");

                // ＜拡張モード＞がＯＦＦ→ＯＮに変更された場合は、全端末を「拡張」とし、
                // 通話端末ごとに設定ファイルを作り直す。
                if (strExtendOld == "2" && this.m_SystemExt.rbExtOn.Checked)
                {
                    // Runs only on a change from off ("2") to on. SystemData is switched first,
                    // and every terminal in the list, not just the current one, is marked "1".
                    // Interphone terminals then have their settings rebuilt, and the system XML is
                    // rewritten once after the loop.
                    MainDataList.SystemData.SystemExtendMode = true;
                    TerminalBaseDataList tmpDatasBase = null;
                    string deviceType = string.Empty;
                    string deviceType2 = string.Empty;
                    TerminalDataList tmpTerdataList = null;
                    Dictionary<string, List<string>> DataDictAddBK = null;
                    // termList_Origin holds the single entry "PA", and termList_DestAll is a copy
                    // of SQLConst.ListKey_PA_ALL_PAGING_DST; both are passed as they are to
                    // ReadWriteSettingFile for each rebuilt terminal.
                    List<string> termList_Origin = new List<string>();
                    termList_Origin.Add("PA");
                    List<string> termList_DestAll = new List<string>(SQLConst.ListKey_PA_ALL_PAGING_DST);
                    foreach (string strTmpterNumber in MainDataList.TerminalBaseList.Keys)
                    {
                        tmpDatasBase = MainDataList.TerminalBaseList[strTmpterNumber];

                        // BI_SYSTEM_EXTEND_MODE ：「1」（拡張）
                        SSCommon.TBDataListWrite(ref tmpDatasBase, "BI_SYSTEM_EXTEND_MODE", "1");

                        // Only terminals whose device KeyName passes Device.IsInterphone get their
                        // settings rebuilt; the rest just receive the mode flag.
                        deviceType = tmpDatasBase.TerminalData["BI_DEVICE_TYPE"];
                        if(Device.IsInterphone(MainDataList.DeviceTypes[deviceType].KeyName))
                        {
                            // For each interphone, the full settings are loaded fresh from the
                            // database into a new TerminalDataList, and its address book is loaded
                            // separately into DataDictAddBK, keyed by terminal number.
                            tmpTerdataList = new TerminalDataList();
                            SSCommon.SettingDataInit(ref tmpTerdataList);
                            SSCommon.IsDBDataAllRead(SqlConn, strTmpterNumber, ref tmpTerdataList);

                            DataDictAddBK = new Dictionary<string, List<string>>();
                            SSCommon.DBAddressBookDataRead(SqlConn, strTmpterNumber, ref DataDictAddBK);

                            // An address-book terminal is added to AllPagingSelect only if it is
                            // still in TerminalBaseList, its AddressBook entry at index 1 is not
                            // "1", and its device KeyName is not "IXW-MA". Example: an address
                            // book holding 200, 201 and 202, where 201 has "1" at index 1 and 202
                            // is an IXW-MA, adds only 200.
                            foreach (string strKey in DataDictAddBK.Keys)
                            {
                                // アドレス帳の端末が端末一覧に存在する場合
                                if (MainDataList.TerminalBaseList.ContainsKey(strKey))
                                {

                                    // アドレス帳の値が「1」の場合、行わない
                                    if (tmpTerdataList.AddressBook[strKey][1] == "1") { continue; }

                                    // 端末がIXW-MA以外の場合
                                    deviceType2 = MainDataList.TerminalBaseList[strKey].TerminalData["BI_DEVICE_TYPE"];
                                    if (!MainDataList.DeviceTypes[deviceType2].KeyName.Equals("IXW-MA"))
                                    {
                                        // 全呼出の選択に端末を追加する
                                        tmpTerdataList.AllPagingSelect.Add(strKey);

                                    }
                                }
                            }
                            // 更新画面の再読込はしていないが、tmpTerdataList の値をTerminalListに反映する必要がある
                            if(strTmpterNumber.Equals(SSCommon.g_TerminalNumber)) { MainDataList.TerminalList = tmpTerdataList; }
                            // ファイル生成開始
                            SSCommon.ReadWriteSettingFile(SqlConn, strTmpterNumber, tmpTerdataList, tmpDatasBase, termList_Origin, termList_DestAll);
                        }
                    }
                    SSCommon.WriteSystemSettingXML(SSCommon.g_LoadSystemDirectry);
                }

                // A changed number moves everything keyed by it. The record is added under the new
                // key before the old key is removed, so lookups by either number work in between,
                // and g_TerminalNumber switches at once so the closing ClearTerminalData reads the
                // new entry. IsConsistency reports an error when the new number is already a key,
                // the case in which this Add would collide.
                if (strTerNumberOld != strTerNumberNew)
                {
                    #region 基本情報セットの端末番号が変われば、内部的にもすべての端末リストに対する名称を変更する

                    MainDataList.TerminalBaseList.Add(strTerNumberNew, datasBase);
                    MainDataList.TerminalBaseList[strTerNumberNew].TerminalData["BI_NODE_NO"] = strTerNumberNew;

                    // 選択した端末リストのインデックスを更新
                    SSCommon.g_TerminalNumber = strTerNumberNew;

                    // 関連付けリストを読込み、古い端末番号を探して更新していく。
                    Dictionary<int, List<string>> dicAssociation = new Dictionary<int, List<string>>();
                    // A failed read of the association list is only logged; the loop then runs
                    // over whatever dicAssociation holds.
                    if (!SSCommon.IsReadAssociationList(ref dicAssociation)) { SSCommon.WriteLog("Error::BaseDataRegistration:" + MethodBase.GetCurrentMethod().Name + "::IsReadAssociationList=[" + bRet + "]"); }
                    int[] keys = dicAssociation.Keys.ToArray();
                    // Only the first association whose element 0 equals the old number is changed.
                    // Its stored entry for the old number is deleted, element 0 becomes the new
                    // number, and elements 0, 1 and 2 are written back as an entry before the loop
                    // stops.
                    for (int i = 0; i < keys.Length; i++)
                    {
                        if (SSCommon.GetArrayItem(dicAssociation[keys[i]], 0) == strTerNumberOld)
                        {
                            // 昔の端末関連付けリストを書き替える。
                            SSCommon.DeleteAssociationList(strTerNumberOld);
                            dicAssociation[keys[i]][0] = strTerNumberNew;
                            string strAssociationDate = SSCommon.GetArrayItem(dicAssociation[keys[i]], 0);
                            string strAdminpass = SSCommon.GetArrayItem(dicAssociation[keys[i]], 1);
                            string strAssociationNo = SSCommon.GetArrayItem(dicAssociation[keys[i]], 2);
                            SSCommon.WriteAssociationList(strAssociationDate, strAdminpass, strAssociationNo);

                            break;
                        }
                    }

                    //保存先の変更
                    string strLoadDirectory = SSCommon.TBDataListRead(datasBase, "LoadDirectory");
                    // The saved file is renamed from the new number and the current time, in the
                    // same folder as the old LoadDirectory path. Any file already at the target is
                    // deleted first so File.Move does not fail on an existing name. If the old
                    // file is missing nothing moves, yet LoadDirectory is still updated to the new
                    // path.
                    string fileName = SSCommon.CreateSaveFileName(strTerNumberNew, DateTime.Now);

                    string newDirectry = Path.GetDirectoryName(strLoadDirectory) + "\\" + fileName;

                    //ファイルが存在する場合は、移動先を削除してから新しい名称にリネームする。
                    if (File.Exists(strLoadDirectory))
                    {
                        MethodCommon.DeleteFile(newDirectry);
                        File.Move(strLoadDirectory, newDirectry);
                    }

                    //リネーム
                    SSCommon.TBDataListWrite(ref datasBase, "LoadDirectory", newDirectry);

                    //設定フォルダの名称を変える
                    string sourceDirectory = SSCommon.g_LoadSystemDirectry + "\\Setting\\" + strTerNumberOld;
                    // The per-terminal Setting folder is renamed only when the old one exists and
                    // the new one does not; otherwise both folders are left as they are.
                    string afterDirectory = SSCommon.g_LoadSystemDirectry + "\\Setting\\" + strTerNumberNew;
                    if (Directory.Exists(sourceDirectory) && !Directory.Exists(afterDirectory))
                    {
                        Directory.Move(sourceDirectory, afterDirectory);
                    }

                    //データが存在するテーブルを取得
                    string nowDataTable = SSCommon.DBGetTable(SqlConn, strTerNumberOld);

                    //TermNoList の端末番号を新しい番号に変える
                    SupportTool.Sql.SQLCommon.Transaction(SqlConn, "DELETE FROM TermNoList WHERE TERMNO='" + EscapeSql(strTerNumberOld) + "'");
                    // The table holding this terminal's data keeps its name; only the TermNoList
                    // row pointing at it is replaced. Values go through EscapeSql first, so a
                    // number such as 12'3 appears in the statement as '12''3'.
                    SupportTool.Sql.SQLCommon.Transaction(SqlConn, "INSERT INTO TermNoList (TERMNO, TABLENAME) VALUES ('" + EscapeSql(strTerNumberNew) + "','" + EscapeSql(nowDataTable) + "')");

                    // 端末番号とテーブルの対応を更新
                    if (MainDataList.TermNoList.ContainsKey(strTerNumberOld))
                    {
                        // Both in-memory maps are brought in line with that row: TermNoList maps
                        // number to table and TableList maps table to number, each updated whether
                        // or not the key already existed.
                        MainDataList.TermNoList.Remove(strTerNumberOld);
                    }
                    if (MainDataList.TermNoList.ContainsKey(strTerNumberNew))
                    {
                        MainDataList.TermNoList[strTerNumberNew] = nowDataTable;
                    }
                    else
                    {
                        MainDataList.TermNoList.Add(strTerNumberNew, nowDataTable);
                    }
                    if (MainDataList.TableList.ContainsKey(nowDataTable))
                    {
                        MainDataList.TableList[nowDataTable] = strTerNumberNew;
                    }
                    else
                    {
                        MainDataList.TableList.Add(nowDataTable, strTerNumberNew);
                    }

                    #region 証明書

                    //証明書設定の更新
                    SSCommon.ChanegeCertificateSetting(strTerNumberOld, strTerNumberNew);

                    #endregion

                    // 不要になったリストを一覧から削除する
                    MainDataList.TerminalBaseList.Remove(strTerNumberOld);

                    // 端末一覧ファイルを書き出し
                    List<string> Terminals = new List<string>();
                    // SettingFileList.txt under CommonData is written and then read back through
                    // IsLoadTerminalFileList, after which RefreshConsNumber updates the terminal
                    // combo.
                    string strSetDirectory = SSCommon.g_LoadSystemDirectry + "\\CommonData\\SettingFileList.txt";
                    SSCommon.WriteTerminalList(Terminals, strSetDirectory);

                    SSCommon.IsLoadTerminalFileList(SSCommon.g_LoadSystemDirectry + "\\CommonData\\SettingFileList.txt");

                    // コンボボックス更新
                    SSCommon.RefreshConsNumber();

                    #endregion
                }

                // 端末情報クリア
                ClearTerminalData();

                // Reached only when no step threw, so the method never returns false; every
                // failure leaves it as an exception.
                bRet = true;
            }
            catch (Exception ex) { SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, ex); throw; }
            return bRet;
        }

        /// <summary>
        /// SQL文字列リテラル用にシングルクォートをエスケープする
        /// </summary>
        /// <param name="value">値</param>
        /// <returns></returns>
        private static string EscapeSql(string value)
        {
            // Doubles every single quote so the value can sit inside a quoted SQL literal; null
            // becomes an empty string. Example: ab'c becomes ab''c.
            return value == null ? string.Empty : value.Replace("'", "''");
        }

        /// <summary>
        /// 基本 情報 登録情報 項目エラーチェック
        /// </summary>
        /// <param name="strMsg">メッセージ</param>
        /// <returns></returns>
        public bool IsInputData(ref string strMsg)
        {
            // Returns true only when every check passes; on failure strMsg holds the message and
            // the first offending control gets focus. The checks on number, name, location and
            // reading stop at the first error. The ID/password checks after them all run,
            // collecting distinct messages into strMsg separated by "\n".
            bool bRet = false;

            try
            {
                TerminalBaseDataList datasBase = MainDataList.TerminalBaseList[SSCommon.g_TerminalNumber];
                ErrChkCommon ErrChkCom = new ErrChkCommon();

                //拡張モード
                if (m_SystemExt.rbExtOn.Checked)
                {
                    // The chosen extension mode is written into the record here, before any check
                    // can fail. With extension on and bSystemFileChecking enabled, a failed
                    // SystemFileChecking ends validation at once with MsgErrFileSystemCheck.
                    SSCommon.TBDataListWrite(ref datasBase, "BI_SYSTEM_EXTEND_MODE", "1");

                    // 設定ファイル
                    if (MainDataList.SupportData.bSystemFileChecking && !SSCommon.SystemFileChecking(SSCommon.g_LoadSystemDirectry))
                    {
                        strMsg = MessageCommon.MsgErrFileSystemCheck;
                        // 処理終了
                        bRet = false;
                        return bRet;
                    }
                }
                else if (m_SystemExt.rbExtOff.Checked)
                {
                    SSCommon.TBDataListWrite(ref datasBase, "BI_SYSTEM_EXTEND_MODE", "2");
                }

                //端末番号

                // 端末番号の必須チェック
                bRet = ErrChkCom.IsNotErrInputData(m_UserName.txtTerNumber, m_UserName.lblTerNumber.Text, ref strMsg, false);
                if (!bRet)
                {
                    this.m_UserName.txtTerNumber.Focus(); return bRet;
                }

                // bRet carried the required-check result; resetting it to false means every later
                // early return reports failure.
                bRet = false;
                // 拡張モードがOFF
                if (m_SystemExt.rbExtOff.Checked)
                {
                    // 端末番号の有効桁数を取得する。
                    int intNodeNoByteCount = ErrChkCom.ByteCount(this.m_UserName.txtTerNumber.Text);
                    // With extension off, the number may count at most 5 by
                    // ErrChkCommon.ByteCount: a count of 6 is rejected and 5 passes. The message
                    // puts the node text, plus the number label in brackets when that label is not
                    // empty, into MsgWarTermUpdate.
                    if (5 < intNodeNoByteCount)
                    {
                        // “［ReplaceString］”は、範囲外です。
                        strMsg = MainDataList.TreeMenuNodes["BI_NODE_NO"].NodeText;
                        if (!string.IsNullOrEmpty(this.m_UserName.lblTerNumber.Text))
                        {
                            strMsg += SSConstLanguage.LanguageData.CmnBracketsClose + SSConstLanguage.LanguageData.CmnBracketsHyphenOpen + this.m_UserName.lblTerNumber.Text;
                        }
                        strMsg = MessageCommon.MsgWarTermUpdate.Replace("[ReplaceString]", strMsg);
                        this.m_UserName.txtTerNumber.Focus(); return bRet;
                    }
                }

                //端末名称

                // 端末名称が空白の場合、端末番号を設定する。
                if (string.IsNullOrEmpty(this.m_UserName.txtTerName.Text))
                {
                    // An empty name is filled with the already-checked terminal number, so the
                    // name's required check sees that number instead of an empty box.
                    this.m_UserName.txtTerName.Text = this.m_UserName.txtTerNumber.Text;
                }

                // 端末名称
                if (!ErrChkCom.IsNotErrInputData(m_UserName.txtTerName, m_UserName.lblTerName.Text, ref strMsg, false))
                {
                    this.m_UserName.txtTerName.Focus(); return bRet;
                }

                //場所

                // 場所の必須チェック
                if (!ErrChkCom.IsNotErrInputData(m_UserName.cmbLocation, m_UserName.lblLocation.Text, ref strMsg))
                {
                    // The location check is called without the fourth argument the other checks
                    // pass as false, so the method's default applies here.
                    this.m_UserName.cmbLocation.Focus(); return bRet;
                }

                //端末名称よみ

                // 端末名称　読みの必須チェック
                if (!ErrChkCom.IsNotErrInputData(m_UserName.txtTerNameKana, m_UserName.lblTerNameKana.Text, ref strMsg, false))
                {
                    this.m_UserName.txtTerNameKana.Focus(); return bRet;
                }

                // From here on, errors accumulate. ctrl keeps the first control that fails and is
                // set only while null, and lstMsgAdd records messages already added so the same
                // text is not repeated. strMsgAdd receives IsNotErrInputData's output, so strMsg
                // changes only through the append steps. Every failing check also sets
                // SSCommon.g_EditFlag to true.
                Control ctrl = null;
                string strMsgAdd = string.Empty;
                List<string> lstMsgAdd = new List<string>();

                //管理者ＩＤ

                // 管理者ＩＤのエラーチェック
                if (SSConst.DefaultAdminID.Equals(this.m_IdPass.txtAdminId.Text))
                {
                    // Comparison with SSConst.DefaultAdminID is case-sensitive, while the NGID
                    // check below lowercases the input first, so NGID matches whatever the case.
                    if (ctrl == null) { ctrl = this.m_IdPass.txtAdminId; }
                    SSCommon.g_EditFlag = true;
                    strMsgAdd = MessageCommon.MsgComErrSameInitial.Replace("[ReplaceString]", SSConstLanguage.LanguageData.BiLblIdPassAdminId);
                    if (string.IsNullOrEmpty(strMsg))
                    {
                        strMsg = strMsgAdd;
                        lstMsgAdd.Add(strMsgAdd);
                    }
                    else if (!lstMsgAdd.Contains(strMsgAdd))
                    {
                        lstMsgAdd.Add(strMsgAdd);
                        strMsg += "\n" + strMsgAdd;
                    }
                }
                // Because of lstMsgAdd, MsgWarIdpassNotUsed appears only once even when both the
                // admin ID and the user ID match NGID.
                if (SSConst.NGID.Equals(this.m_IdPass.txtAdminId.Text.ToLower()))
                {
                    if (ctrl == null) { ctrl = this.m_IdPass.txtAdminId; }
                    SSCommon.g_EditFlag = true;
                    strMsgAdd = MessageCommon.MsgWarIdpassNotUsed;
                    if (string.IsNullOrEmpty(strMsg))
                    {
                        strMsg = strMsgAdd;
                        lstMsgAdd.Add(strMsgAdd);
                    }
                    else if (!lstMsgAdd.Contains(strMsgAdd))
                    {
                        lstMsgAdd.Add(strMsgAdd);
                        strMsg += "\n" + strMsgAdd;
                    }
                }

                // ＩＤ・ＰＡＳＳ 管理者ＩＤの必須チェック
                if (!ErrChkCom.IsNotErrInputData(this.m_IdPass.txtAdminId, this.m_IdPass.lblAdminId.Text, ref strMsgAdd, false))
                {
                    if (ctrl == null) { ctrl = this.m_IdPass.txtAdminId; }

                    SSCommon.g_EditFlag = true;
                    if (string.IsNullOrEmpty(strMsg))
                    {
                        strMsg = strMsgAdd;
                        lstMsgAdd.Add(strMsgAdd);
                    }
                    else if (!lstMsgAdd.Contains(strMsgAdd))
                    {
                        lstMsgAdd.Add(strMsgAdd);
                        strMsg += "\n" + strMsgAdd;
                    }
                }

                //管理者ＰＡＳＳ

                if (SSConst.DefaultAdminPASS.Equals(this.m_IdPass.txtAdminPass.Text))
                {
                    if (ctrl == null) { ctrl = this.m_IdPass.txtAdminPass; }

                    SSCommon.g_EditFlag = true;
                    strMsgAdd = MessageCommon.MsgComErrSameInitial.Replace("[ReplaceString]", SSConstLanguage.LanguageData.BiLblIdPassAdminPass);
                    if (string.IsNullOrEmpty(strMsg))
                    {
                        strMsg = strMsgAdd;
                        lstMsgAdd.Add(strMsgAdd);
                    }
                    else if (!lstMsgAdd.Contains(strMsgAdd))
                    {
                        lstMsgAdd.Add(strMsgAdd);
                        strMsg += "\n" + strMsgAdd;
                    }
                }

                // ＩＤ・ＰＡＳＳ 管理者ＰＡＳＳの必須チェック

                if (!ErrChkCom.IsNotErrInputData(this.m_IdPass.txtAdminPass, this.m_IdPass.lblAdminPass.Text, ref strMsgAdd, false))
                {
                    if (ctrl == null) { ctrl = this.m_IdPass.txtAdminPass; }

                    SSCommon.g_EditFlag = true;
                    if (string.IsNullOrEmpty(strMsg))
                    {
                        strMsg = strMsgAdd;
                        lstMsgAdd.Add(strMsgAdd);
                    }
                    else if (!lstMsgAdd.Contains(strMsgAdd))
                    {
                        lstMsgAdd.Add(strMsgAdd);
                        strMsg += "\n" + strMsgAdd;
                    }
                }

                // 管理者ID・一般IDの重複チェック
                if (this.m_IdPass.txtAdminId.Text.Equals(this.m_IdPass.txtUserId.Text) && !string.IsNullOrEmpty(this.m_IdPass.txtAdminId.Text))
                {
                    // Equal admin and user IDs are flagged only when the admin ID is not empty;
                    // focus goes to the user ID box if nothing earlier failed.
                    if (ctrl == null) { ctrl = this.m_IdPass.txtUserId; }

                    SSCommon.g_EditFlag = true;
                    strMsgAdd = MessageCommon.MsgErrTermDuplicationID;
                    if (string.IsNullOrEmpty(strMsg))
                    {
                        strMsg = strMsgAdd;
                        lstMsgAdd.Add(strMsgAdd);
                    }
                    else if (!lstMsgAdd.Contains(strMsgAdd))
                    {
                        lstMsgAdd.Add(strMsgAdd);
                        strMsg += "\n" + strMsgAdd;
                    }
                }

                //一般ＩＤ

                if (SSConst.NGID.Equals(this.m_IdPass.txtUserId.Text.ToLower()))
                {
                    if (ctrl == null) { ctrl = this.m_IdPass.txtUserId; }

                    SSCommon.g_EditFlag = true;
                    strMsgAdd = MessageCommon.MsgWarIdpassNotUsed;
                    if (string.IsNullOrEmpty(strMsg))
                    {
                        strMsg = strMsgAdd;
                        lstMsgAdd.Add(strMsgAdd);
                    }
                    else if (!lstMsgAdd.Contains(strMsgAdd))
                    {
                        lstMsgAdd.Add(strMsgAdd);
                        strMsg += "\n" + strMsgAdd;
                    }
                }

                // 一般ＩＤ・一般ＰＡＳＳの組み合わせチェック
                if (string.IsNullOrEmpty(this.m_IdPass.txtUserId.Text) != string.IsNullOrEmpty(this.m_IdPass.txtUserPass.Text))
                {
                    // This fires when exactly one of user ID and password is empty and names the
                    // empty one: ID blank with password set reports the ID, and ID set with
                    // password blank reports the password. Both empty or both filled pass here.
                    if (string.IsNullOrEmpty(this.m_IdPass.txtUserId.Text))
                    {
                        // ”＜一般ＩＤ＞が入力されていません。
                        strMsgAdd = MessageCommon.MsgComErrNotEntered.Replace("[ReplaceString]", SSConstLanguage.LanguageData.BiLblIdPassGeneralId);
                        if (ctrl == null) { ctrl = this.m_IdPass.txtUserId; }
                    }
                    else
                    {
                        // ”＜一般ＰＡＳＳ＞が入力されていません。
                        strMsgAdd = MessageCommon.MsgComErrNotEntered.Replace("[ReplaceString]", SSConstLanguage.LanguageData.BiLblIdPassGeneralPass);
                        if (ctrl == null) { ctrl = this.m_IdPass.txtUserPass; }
                    }

                    SSCommon.g_EditFlag = true;
                    if (string.IsNullOrEmpty(strMsg))
                    {
                        strMsg = strMsgAdd;
                        lstMsgAdd.Add(strMsgAdd);
                    }
                    else if (!lstMsgAdd.Contains(strMsgAdd))
                    {
                        lstMsgAdd.Add(strMsgAdd);
                        strMsg += "\n" + strMsgAdd;
                    }
                }

                // ＩＤ・ＰＡＳＳ 一般ＩＤの必須チェック
                if (!ErrChkCom.IsNotErrInputData(this.m_IdPass.txtUserId, this.m_IdPass.lblUserId.Text, ref strMsgAdd, false))
                {
                    if (ctrl == null) { ctrl = this.m_IdPass.txtUserId; }

                    SSCommon.g_EditFlag = true;
                    if (string.IsNullOrEmpty(strMsg))
                    {
                        strMsg = strMsgAdd;
                        lstMsgAdd.Add(strMsgAdd);
                    }
                    else if (!lstMsgAdd.Contains(strMsgAdd))
                    {
                        lstMsgAdd.Add(strMsgAdd);
                        strMsg += "\n" + strMsgAdd;
                    }
                }

                //一般ＰＡＳＳ

                // ＩＤ・ＰＡＳＳ 一般ＰＡＳＳの必須チェック
                if (!ErrChkCom.IsNotErrInputData(this.m_IdPass.txtUserPass, this.m_IdPass.lblUserPass.Text, ref strMsgAdd, false))
                {
                    if (ctrl == null) { ctrl = this.m_IdPass.txtUserPass; }

                    SSCommon.g_EditFlag = true;
                    if (string.IsNullOrEmpty(strMsg))
                    {
                        strMsg = strMsgAdd;
                        lstMsgAdd.Add(strMsgAdd);
                    }
                    else if (!lstMsgAdd.Contains(strMsgAdd))
                    {
                        lstMsgAdd.Add(strMsgAdd);
                        strMsg += "\n" + strMsgAdd;
                    }
                }

                //ＯＮＶＩＦ　ＩＤ

                if (this.m_IdPass.txtOnvifId.Enabled && this.m_IdPass.txtOnvifPass.Enabled)
                {
                    // ONVIF pairing is checked only when both boxes are enabled, which
                    // InputControlIDPassword does for device types with ONVIF; it uses the same
                    // one-empty-one-filled test as the user pair.
                    if (string.IsNullOrEmpty(this.m_IdPass.txtOnvifId.Text) != string.IsNullOrEmpty(this.m_IdPass.txtOnvifPass.Text))
                    {
                        if (string.IsNullOrEmpty(this.m_IdPass.txtOnvifId.Text))
                        {
                            // ”＜ＯＮＶＩＦ　ＩＤ＞が入力されていません。
                            strMsgAdd = MessageCommon.MsgComErrNotEntered.Replace("[ReplaceString]", SSConstLanguage.LanguageData.BiLblIdPassOnvifId);
                            if (ctrl == null) { ctrl = this.m_IdPass.txtOnvifId; }
                        }
                        else
                        {
                            // ”＜ＯＮＶＩＦ　ＰＡＳＳ＞が入力されていません。
                            strMsgAdd = MessageCommon.MsgComErrNotEntered.Replace("[ReplaceString]", SSConstLanguage.LanguageData.BiLblIdPassOnvifPass);
                            if (ctrl == null) { ctrl = this.m_IdPass.txtOnvifPass; }
                        }

                        SSCommon.g_EditFlag = true;
                        if (string.IsNullOrEmpty(strMsg))
                        {
                            strMsg = strMsgAdd;
                            lstMsgAdd.Add(strMsgAdd);
                        }
                        else if (!lstMsgAdd.Contains(strMsgAdd))
                        {
                            lstMsgAdd.Add(strMsgAdd);
                            strMsg += "\n" + strMsgAdd;
                        }
                    }
                }

                // Required checks for the ONVIF ID and password each depend only on that box's own
                // Enabled state.
                if (this.m_IdPass.txtOnvifId.Enabled)
                {
                    // ＩＤ・ＰＡＳＳ ＯＮＶＩＦ　ＩＤの必須チェック
                    if (!ErrChkCom.IsNotErrInputData(this.m_IdPass.txtOnvifId, this.m_IdPass.lblOnvifId.Text, ref strMsgAdd, false))
                    {
                        if (ctrl == null) { ctrl = this.m_IdPass.txtOnvifId; }

                        SSCommon.g_EditFlag = true;
                        if (string.IsNullOrEmpty(strMsg))
                        {
                            strMsg = strMsgAdd;
                            lstMsgAdd.Add(strMsgAdd);
                        }
                        else if (!lstMsgAdd.Contains(strMsgAdd))
                        {
                            lstMsgAdd.Add(strMsgAdd);
                            strMsg += "\n" + strMsgAdd;
                        }
                    }
                }

                //　ＯＮＶＩＦ　ＰＡＳＳ
                if (this.m_IdPass.txtOnvifPass.Enabled)
                {
                    // ＩＤ・ＰＡＳＳ ＯＮＶＩＦ　ＰＡＳＳの必須チェック
                    if (!ErrChkCom.IsNotErrInputData(this.m_IdPass.txtOnvifPass, this.m_IdPass.lblOnvifPass.Text, ref strMsgAdd, false))
                    {
                        if (ctrl == null) { ctrl = this.m_IdPass.txtOnvifPass; }

                        SSCommon.g_EditFlag = true;
                        if (string.IsNullOrEmpty(strMsg))
                        {
                            strMsg = strMsgAdd;
                            lstMsgAdd.Add(strMsgAdd);
                        }
                        else if (!lstMsgAdd.Contains(strMsgAdd))
                        {
                            lstMsgAdd.Add(strMsgAdd);
                            strMsg += "\n" + strMsgAdd;
                        }
                    }
                }

                //ＲＴＳＰ　ＩＤ

                if (this.m_IdPass.txtRtspId.Enabled)
                {
                    // RTSP rules depend on ONVIF. If either ONVIF box has text, both RTSP ID and
                    // password must be filled, and only the first missing one is reported.
                    // Otherwise the RTSP pair must simply be both empty or both filled.
                    if (this.m_IdPass.txtRtspPass.Enabled)
                    {
                        // ＯＮＶＩＦが入力されている場合は、ＲＴＳＰ　ＩＤ・ＰＡＳＳも必須
                        if (!string.IsNullOrEmpty(this.m_IdPass.txtOnvifId.Text) || !string.IsNullOrEmpty(this.m_IdPass.txtOnvifPass.Text))
                        {
                            // Example: ONVIF ID filled with RTSP ID and password both empty gives
                            // only the RTSP ID message, because the password test is an else-if.
                            if (string.IsNullOrEmpty(this.m_IdPass.txtRtspId.Text))
                            {
                                // ”＜ＲＴＳＰ　ＩＤ＞が入力されていません。
                                strMsgAdd = MessageCommon.MsgComErrNotEntered.Replace("[ReplaceString]", SSConstLanguage.LanguageData.BiLblIdPassRtspId);
                                if (ctrl == null) { ctrl = this.m_IdPass.txtRtspId; }

                                SSCommon.g_EditFlag = true;
                                if (string.IsNullOrEmpty(strMsg))
                                {
                                    strMsg = strMsgAdd;
                                    lstMsgAdd.Add(strMsgAdd);
                                }
                                else if (!lstMsgAdd.Contains(strMsgAdd))
                                {
                                    lstMsgAdd.Add(strMsgAdd);
                                    strMsg += "\n" + strMsgAdd;
                                }
                            }
                            else if (string.IsNullOrEmpty(this.m_IdPass.txtRtspPass.Text))
                            {
                                // ”＜ＲＴＳＰ　ＰＡＳＳ＞が入力されていません。
                                strMsgAdd = MessageCommon.MsgComErrNotEntered.Replace("[ReplaceString]", SSConstLanguage.LanguageData.BiLblIdPassRtspPass);
                                if (ctrl == null) { ctrl = this.m_IdPass.txtRtspPass; }

                                SSCommon.g_EditFlag = true;
                                if (string.IsNullOrEmpty(strMsg))
                                {
                                    strMsg = strMsgAdd;
                                    lstMsgAdd.Add(strMsgAdd);
                                }
                                else if (!lstMsgAdd.Contains(strMsgAdd))
                                {
                                    lstMsgAdd.Add(strMsgAdd);
                                    strMsg += "\n" + strMsgAdd;
                                }
                            }
                        }
                        else
                        {
                            if (string.IsNullOrEmpty(this.m_IdPass.txtRtspId.Text) != string.IsNullOrEmpty(this.m_IdPass.txtRtspPass.Text))
                            {
                                if (string.IsNullOrEmpty(this.m_IdPass.txtRtspId.Text))
                                {
                                    // ”＜ＲＴＳＰ　ＩＤ＞が入力されていません。
                                    strMsgAdd = MessageCommon.MsgComErrNotEntered.Replace("[ReplaceString]", SSConstLanguage.LanguageData.BiLblIdPassRtspId);
                                    if (ctrl == null) { ctrl = this.m_IdPass.txtRtspId; }
                                }
                                else
                                {
                                    // ”＜ＲＴＳＰ　ＰＡＳＳ＞が入力されていません。
                                    strMsgAdd = MessageCommon.MsgComErrNotEntered.Replace("[ReplaceString]", SSConstLanguage.LanguageData.BiLblIdPassRtspPass);
                                    if (ctrl == null) { ctrl = this.m_IdPass.txtRtspPass; }
                                }

                                SSCommon.g_EditFlag = true;
                                if (string.IsNullOrEmpty(strMsg))
                                {
                                    strMsg = strMsgAdd;
                                    lstMsgAdd.Add(strMsgAdd);
                                }
                                else if (!lstMsgAdd.Contains(strMsgAdd))
                                {
                                    lstMsgAdd.Add(strMsgAdd);
                                    strMsg += "\n" + strMsgAdd;
                                }
                            }
                        }

                    }

                    // This required check sits inside the RTSP ID Enabled block but outside the
                    // password-enabled test, so it runs whenever the RTSP ID box is enabled.
                    if (!ErrChkCom.IsNotErrInputData(this.m_IdPass.txtRtspId, this.m_IdPass.lblRtspId.Text, ref strMsgAdd, false))
                    {
                        if (ctrl == null) { ctrl = this.m_IdPass.txtRtspId; }

                        SSCommon.g_EditFlag = true;
                        if (string.IsNullOrEmpty(strMsg))
                        {
                            strMsg = strMsgAdd;
                            lstMsgAdd.Add(strMsgAdd);
                        }
                        else if (!lstMsgAdd.Contains(strMsgAdd))
                        {
                            lstMsgAdd.Add(strMsgAdd);
                            strMsg += "\n" + strMsgAdd;
                        }
                    }

                }

                //　ＲＴＳＰ　ＰＡＳＳ
                if (this.m_IdPass.txtRtspPass.Enabled)
                {
                    // ＩＤ・ＰＡＳＳ ＲＴＳＰ　ＰＡＳＳの必須チェック
                    if (!ErrChkCom.IsNotErrInputData(this.m_IdPass.txtRtspPass, this.m_IdPass.lblRtspPass.Text, ref strMsgAdd, false))
                    {
                        if (ctrl == null) { ctrl = this.m_IdPass.txtRtspPass; }

                        SSCommon.g_EditFlag = true;
                        if (string.IsNullOrEmpty(strMsg))
                        {
                            strMsg = strMsgAdd;
                            lstMsgAdd.Add(strMsgAdd);
                        }
                        else if (!lstMsgAdd.Contains(strMsgAdd))
                        {
                            lstMsgAdd.Add(strMsgAdd);
                            strMsg += "\n" + strMsgAdd;
                        }
                    }
                }

                // Any collected error focuses the first failing control and returns false, with
                // the joined messages in strMsg.
                if (ctrl != null)
                {
                    ctrl.Focus(); return bRet;
                }

                bRet = true;
            }
            catch (Exception ex) { SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, ex); throw; }
            return bRet;
        }

        /// <summary>
        ///  一貫性チェック
        /// </summary>
        /// <returns></returns>
        public bool IsConsistency(ref string strMsg)
        {
            // Compares the typed number with other terminals only when it differs from the current
            // key g_TerminalNumber; an unchanged number passes. A number already in
            // TerminalBaseList or IPTerminalList fails, with the node text or the IP-terminal
            // dialog title in [strReplace1] and the number in [strReplace2]. Exceptions are
            // reported and rethrown.
            bool bRet = false;

            try
            {
                #region リスト内に存在しているかどうか

                if (SSCommon.g_TerminalNumber != m_UserName.txtTerNumber.Text)
                {
                    if (MainDataList.TerminalBaseList.ContainsKey(m_UserName.txtTerNumber.Text))
                    {
                        // 既に"[strReplace1]"として"[strReplace2]"が登録されています。
                        strMsg = MessageCommon.MsgWarTerminalNumberReplace.Replace("[strReplace1]", MainDataList.TreeMenuNodes["BI_NODE_NO"].NodeText);
                        strMsg = strMsg.Replace("[strReplace2]", m_UserName.txtTerNumber.Text);
                        return bRet;
                    }
                    else if (MainDataList.IPTerminalList.ContainsKey(m_UserName.txtTerNumber.Text))
                    {
                        // 既に"[strReplace1]"として"[strReplace2]"が登録されています。
                        strMsg = MessageCommon.MsgWarTerminalNumberReplace.Replace("[strReplace1]", SSConstLanguage.LanguageData.DlgTitleIPTermAddress);
                        strMsg = strMsg.Replace("[strReplace2]", m_UserName.txtTerNumber.Text);
                        return bRet;
                    }
                }

                #endregion

                bRet = true;
            }
            catch (Exception ex) { SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, ex); throw; }

            return bRet;
        }

        /// <summary>
        /// 場所の更新
        /// </summary>
        /// <param name="pForm"></param>
        public void UpdateLocationData(Parent pForm)
        {
            try
            {
                // Rebuilds the location list and picks a selection, clearing pForm's
                // selected-terminal panel in between. If the box still shows m_Location, the value
                // last loaded or saved, the stored BI_LOCATION is used. If it shows another value
                // still in the new list, that value stays. Otherwise the blank first item is
                // selected. m_Location then becomes the stored value.
                string strCmbStrage = m_UserName.cmbLocation.Text;
                string strNew = SSCommon.TBDataListRead(MainDataList.TerminalBaseList[SSCommon.g_TerminalNumber], "BI_LOCATION");

                // 場所リストを作り直す
                m_UserName.cmbLocation.Items.Clear();
                m_UserName.cmbLocation.Items.Add(string.Empty);
                // The list starts with one blank entry and holds at most 50 locations for release
                // type "IX", otherwise at most 100, but never more than Locations contains.
                // Example: 120 locations with release "IX" gives 51 items, blank included.
                int len = "IX" == this.m_ReleaseType ? 50 : 100;
                len = Math.Min(len, MainDataList.Locations.Count);
                for (int i = 0; i < len; i++)
                {
                    m_UserName.cmbLocation.Items.Add(MainDataList.Locations[i]);
                }

                // 選択端末パネルの端末情報をクリアする。
                pForm.m_SelTerPanel.ClearTerminalData();

                if (strCmbStrage == m_Location)
                {
                    //変更していない場合、元の値を使う
                    m_UserName.cmbLocation.Text = strNew;
                }
                else if (m_UserName.cmbLocation.Items.Contains(strCmbStrage))
                {
                    m_UserName.cmbLocation.Text = strCmbStrage;
                }
                else
                {
                    //どのプロパティでも見つからなかった場合はなしに
                    m_UserName.cmbLocation.SelectedIndex = 0;
                }

                this.m_Location = strNew;
            }
            catch (Exception ex) { SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, ex); throw; }
        }

        /// <summary>
        /// 年月日時分秒のチェック
        /// </summary>
        /// <returns></returns>
        private bool IsCheckDate()
        {
            // Returns false if any of the six boxes does not parse as an integer. Only when all do
            // is the combined year/month/day hour:minute:second string passed to
            // DateTime.TryParse, which rejects impossible values: month 02 with day 30 passes the
            // integer tests but fails the combined parse. SetDateTime parses the same string the
            // same way.
            bool bRet = true;
            try
            {
                DateTime dt = new DateTime();

                string year = m_Clock.cmbYear.Text;
                int numYear = 0;
                if (!int.TryParse(year, out numYear)) { bRet = false; } // 整数値かどうか

                string month = m_Clock.cmbMonth.Text;
                int numMonth = 0;
                if (!int.TryParse(month, out numMonth)) { bRet = false; } // 整数値かどうか

                string day = m_Clock.cmbDay.Text;
                int numDay = 0;
                if (!int.TryParse(day, out numDay)) { bRet = false; } // 整数値かどうか

                string hour = m_Clock.cmbHour.Text;
                int numHour = 0;
                if (!int.TryParse(hour, out numHour)) { bRet = false; } // 整数値かどうか

                string minute = m_Clock.cmbMinute.Text;
                int numMinute = 0;
                if (!int.TryParse(minute, out numMinute)) { bRet = false; } // 整数値かどうか

                string second = m_Clock.cmbSecond.Text;
                int numSecond = 0;
                if (!int.TryParse(second, out numSecond)) { bRet = false; } // 整数値かどうか

                if (bRet && !DateTime.TryParse(year + "/" + month + "/" + day + " " + hour + ":" + minute + ":" + second, out dt)) { bRet = false; }
            }
            catch
            {
                throw;
            }
            return bRet;
        }

        /// <summary>
        /// 指定された項目の位置までスクロールする
        /// </summary>
        /// <param name="strKey"></param>
        public void SetControlFocus(string strKey)
        {
            // Scrolls so the panel holding the given field comes to the top. Resetting to (0, 0)
            // first makes each panel's Location.Y, read while scrolled to the top, the right
            // offset. Only the four panel-leading keys move the view; "BI" leaves it at the top,
            // and any other key is logged and also leaves it at the top.
            try
            {
                //一旦左上に戻してから位置を合わせる
                this.AutoScrollPosition = new Point(0, 0);

                //左上からのY座標のみを使用する
                switch (strKey)
                {
                    case "BI_NODE_NO":
                        this.AutoScrollPosition = new Point(0, m_UserName.Location.Y);
                        break;
                    case "BI_ADMIN_ID":
                        this.AutoScrollPosition = new Point(0, m_IdPass.Location.Y);
                        break;
                    case "BI_TIMEZONE_VER2":
                        this.AutoScrollPosition = new Point(0, m_Clock.Location.Y);
                        break;
                    case "BI_SYSTEM_EXTEND_MODE":
                        this.AutoScrollPosition = new Point(0, m_SystemExt.Location.Y);
                        break;
                    case "BI":
                        break;
                    default:
                        SSCommon.WriteLog("Error::BaseDataRegistration::" + MethodBase.GetCurrentMethod().Name + "::strKey=[" + strKey + "] Nothing");
                        break;
                }
            }
            catch (Exception ex) { SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, ex); throw; }
        }

        #endregion

        #region 端末情報クリア

        /// <summary>
        /// 端末情報クリア
        /// </summary>
        public void ClearTerminalData()
        {
            // 現在コントロールに値がセットされているかどうかのフラグ
            bool bolUpdate = SSCommon.g_ControlUpdateValue;
            // 変更不可
            SSCommon.g_ControlUpdateValue = false;

            // Reloads every section from the current record. The previous flag value is saved and
            // restored in finally, so a call made while the flag is already false, as from the
            // constructor, leaves it false. Layout is suspended during the refill and resumed with
            // an explicit PerformLayout. Errors are reported and rethrown.
            try
            {
                // レイアウトを一時中断
                this.SuspendLayout();

                // 基本情報セットデータリスト
                TerminalBaseDataList datasBase = MainDataList.TerminalBaseList[SSCommon.g_TerminalNumber];

                // An unknown device type code aborts the whole reload with an exception before any
                // control is touched. m_DeviceTypeName and m_ReleaseType have to be set before the
                // section loaders, which read them.
                this.m_DeviceType = SSCommon.TBDataListRead(datasBase, "BI_DEVICE_TYPE");
                if (!MainDataList.DeviceTypes.ContainsKey(this.m_DeviceType))
                {
                    throw new Exception();
                }

                // 機器種別から区別できる文字データ
                m_DeviceTypeName = MainDataList.DeviceTypes[this.m_DeviceType].KeyName;

                // 端末のリリースタイプ
                this.m_ReleaseType = SSCommon.ChkReleaseType(datasBase);

                #region ①ユーザー情報

                // ユーザ情報セットデータ※端末番号、端末名称、端末名称Kana、場所
                ClearTermianlDataUserName(datasBase);
                // 入力制御 ※端末番号、端末名称、端末名称Kana、場所
                InputControlUserName();

                #endregion

                #region ②ID・PASSWORD

                // ID・パスワードデータ
                ClearTerminalDataIDPassword(datasBase);
                // ID・パスワード　入力制御
                InputControlIDPassword();

                // UpdateWarningMsg runs after the user section because it reads the terminal
                // number just put into the number box.
                UpdateWarningMsg();

                #endregion

                #region ③時刻設定

                // 時刻設定
                ClearTerminalDataClock(datasBase);

                #endregion

                #region ④拡張モード

                // 拡張モードシステム
                ClearTerminalDataSystemExt(datasBase);

                #endregion
            }
            catch (Exception ex) { SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, ex); throw; }
            finally
            {
                // フラグをリセット
                SSCommon.g_ControlUpdateValue = bolUpdate;
                // レイアウト再開
                this.ResumeLayout(false);
                this.PerformLayout();
            }
        }

        /// <summary>
        /// ユーザ情報クリア
        /// </summary>
        /// <param name="datasBase">基本情報データリスト</param>
        private void ClearTermianlDataUserName(TerminalBaseDataList datasBase)
        {
            // Loads number, name, reading and location into the user panel, with the same list
            // limit as UpdateLocationData: 30 locations and a release type other than "IX" give 31
            // items.
            try
            {
                // 場所に設定内容を挿入する
                m_UserName.cmbLocation.Items.Clear();
                m_UserName.cmbLocation.Items.Add(string.Empty);
                int len = "IX" == this.m_ReleaseType ? 50 : 100;
                len = Math.Min(len, MainDataList.Locations.Count);
                string strTmpValue;
                for (int i = 0; i < len; i++)
                {
                    m_UserName.cmbLocation.Items.Add(MainDataList.Locations[i]);
                }

                m_UserName.txtTerNumber.Text = SSCommon.TBDataListRead(datasBase, "BI_NODE_NO");
                m_UserName.txtTerName.Text = SSCommon.TBDataListRead(datasBase, "BI_DEVICE_NAME");

                // The reading is loaded and editable only for language codes "1", "7" and "6"; for
                // any other code it is blanked and disabled.
                if ((SupportTool.ConfigFiles.MainDataList.SupportData.Language.Equals("1"))
                   || (SupportTool.ConfigFiles.MainDataList.SupportData.Language.Equals("7"))
                   || (SupportTool.ConfigFiles.MainDataList.SupportData.Language.Equals("6")))
                {
                    m_UserName.txtTerNameKana.Text = SSCommon.TBDataListRead(datasBase, "BI_DEVICE_PRONUNCIATION_NAME");
                    m_UserName.txtTerNameKana.Enabled = true;             
                }
                else
                {
                    m_UserName.txtTerNameKana.Text = string.Empty;
                    m_UserName.txtTerNameKana.Enabled = false;
                }


                // A stored location missing from the trimmed list, such as the 60th location when
                // release type is "IX" and only 50 are listed, falls back to the blank item and
                // clears m_Location.
                strTmpValue = SSCommon.TBDataListRead(datasBase, "BI_LOCATION");
                if (m_UserName.cmbLocation.Items.Contains(strTmpValue))
                {
                    m_UserName.cmbLocation.Text = strTmpValue;
                    this.m_Location = strTmpValue;
                }
                else
                {
                    if (m_UserName.cmbLocation.Items.Count > 0)
                    {
                        m_UserName.cmbLocation.SelectedIndex = 0;
                    }
                    this.m_Location = string.Empty;
                }

                // 端末番号の入力範囲の案内を更新する。
                this.InputControlTerNumberRange();
            }
            catch { throw; }
        }

        /// <summary>
        /// ユーザ情報の入力について
        /// </summary>
        private void InputControlUserName()
        {
            // The number length limit is 32 when SSCommon.IsExistExtendMode() is true and 5
            // otherwise, matching the limit of 5 that IsInputData enforces with extension off.
            // IXW-MA devices get the reading cleared and the location disabled with no selection
            // (index -1), overriding what ClearTermianlDataUserName loaded.
            try
            {
                // 拡張モードが存在しない場合は５桁まで
                if (!SSCommon.IsExistExtendMode())
                {
                    m_UserName.txtTerNumber.MaxLength = 5;
                }
                else
                {
                    m_UserName.txtTerNumber.MaxLength = 32;
                }
                m_UserName.txtTerNumber.Enabled = true;
                m_UserName.txtTerName.Enabled = true;
                //IXW-MAは場所を管理しない
                if (this.m_DeviceTypeName == "IXW-MA")
                {
                    m_UserName.txtTerNameKana.Enabled = false;
                    m_UserName.txtTerNameKana.Text = string.Empty;
                    m_UserName.cmbLocation.Enabled = false;
                    m_UserName.cmbLocation.SelectedIndex = -1;            
                }
                else
                {

                    if ((SupportTool.ConfigFiles.MainDataList.SupportData.Language.Equals("1")) 
                        || (SupportTool.ConfigFiles.MainDataList.SupportData.Language.Equals("7"))
                        || (SupportTool.ConfigFiles.MainDataList.SupportData.Language.Equals("6")))
                        {
                        m_UserName.txtTerNameKana.Enabled = true;
                    }
                    else
                    {
                        m_UserName.txtTerNameKana.Enabled = false;
                    }

                    m_UserName.cmbLocation.Enabled = true;
                }
            }
            catch { throw; }
        }

        /// <summary>機器種別装置により入力文字数の案内を表示させる。</summary> 
        private void InputControlTerNumberRange()
        {
            // IX-MV devices, and every device when no extension mode exists, get the
            // DtlValidation_02 guide; all others get DtlValidation_23.
            if (this.m_DeviceTypeName == "IX-MV")
            {
                // IX-MVの場合
                m_UserName.lblTerNumberRange.Text = SSConstLanguage.LanguageData.DtlValidation_02;
            }
            else if (!SSCommon.IsExistExtendMode())
            {
                // 拡張モードが存在しない場合
                m_UserName.lblTerNumberRange.Text = SSConstLanguage.LanguageData.DtlValidation_02;
            }
            else
            {
                m_UserName.lblTerNumberRange.Text = SSConstLanguage.LanguageData.DtlValidation_23;
            }
        }

        /// <summary>
        /// 端末情報クリア(IDとパスワードの取得)
        /// </summary>
        /// <param name="datasBase">基本情報データリスト</param>
        private void ClearTerminalDataIDPassword(TerminalBaseDataList datasBase)
        {
            try
            {
                // Values are copied as stored; InputControlIDPassword, run right after by
                // ClearTerminalData, may blank the ONVIF and RTSP boxes again depending on the
                // device.
                this.m_IdPass.txtAdminId.Text = SSCommon.TBDataListRead(datasBase, "BI_ADMIN_ID");
                this.m_IdPass.txtAdminPass.Text = SSCommon.TBDataListRead(datasBase, "BI_ADMIN_PASS");
                               
                this.m_IdPass.txtUserId.Text = SSCommon.TBDataListRead(datasBase, "BI_USER_ID");
                this.m_IdPass.txtUserPass.Text = SSCommon.TBDataListRead(datasBase, "BI_USER_PASS");

                this.m_IdPass.txtOnvifId.Text = SSCommon.TBDataListRead(datasBase, "BI_ONVIF_ID");
                this.m_IdPass.txtOnvifPass.Text = SSCommon.TBDataListRead(datasBase, "BI_ONVIF_PASS");

                this.m_IdPass.txtRtspId.Text = SSCommon.TBDataListRead(datasBase, "BI_RTSP_ID");
                this.m_IdPass.txtRtspPass.Text = SSCommon.TBDataListRead(datasBase, "BI_RTSP_PASS");
            }
            catch { throw; }
        }

        /// <summary>
        /// ＩＤ・ＰＡＳＳの入力制御
        /// </summary>
        private void InputControlIDPassword()
        {
            try
            {
                // The device types fall into three groups. The first list enables the ONVIF and
                // RTSP boxes and shows their marks. The second disables and empties ONVIF but
                // enables RTSP. Every other type disables and empties all four. Example: an IX-FA
                // keeps its RTSP values and loses its ONVIF ones, and IsSaveTerminalData later
                // writes that emptied text back.
                switch (this.m_DeviceTypeName)
                {
                    // onvifあり　rtspあり
                    case "IX-MV7":
                    case "IX-MV7T":

                    case "IX-DV":
                    case "IX-DVT":
                    case "IX-DVM":
                    case "IX-EA":
                    case "IX-EAT":

                    case "IX-DA":
                    case "IX-DB":
                    case "IX-DBT":

                        this.m_IdPass.lblOnvifIdMark.Visible = true;
                        this.m_IdPass.txtOnvifId.Enabled = true;
                        this.m_IdPass.lblOnvifPassMark.Visible = true;
                        this.m_IdPass.txtOnvifPass.Enabled = true;
                        this.m_IdPass.lblRtspIdMark.Visible = true;
                        this.m_IdPass.txtRtspId.Enabled = true;
                        this.m_IdPass.lblRtspPassMark.Visible = true;
                        this.m_IdPass.txtRtspPass.Enabled = true;

                        break;

                    // onvifなし　rtspあり
                    case "IX-RS":
                    case "IX-RST":

                    case "IX-SS":
                    case "IX-FA":


                    case "IX-SS-2G":
                    case "IX-SS-2GT":
                    case "IX-SPMIC":

                    case "IX-BA":
                    case  "IX-BB":
                    case "IX-BBT":

                        this.m_IdPass.lblOnvifIdMark.Visible = false;
                        this.m_IdPass.txtOnvifId.Enabled = false;
                        this.m_IdPass.txtOnvifId.Text = string.Empty;
                        this.m_IdPass.lblOnvifPassMark.Visible = false;
                        this.m_IdPass.txtOnvifPass.Enabled = false;
                        this.m_IdPass.txtOnvifPass.Text = string.Empty;

                        this.m_IdPass.lblRtspIdMark.Visible = true;
                        this.m_IdPass.txtRtspId.Enabled = true;
                        this.m_IdPass.lblRtspPassMark.Visible = true;
                        this.m_IdPass.txtRtspPass.Enabled = true;
                        break;

                    // それ以外　default
                    default:

                        this.m_IdPass.lblOnvifIdMark.Visible = false;
                        this.m_IdPass.txtOnvifId.Enabled = false;
                        this.m_IdPass.txtOnvifId.Text = string.Empty;
                        this.m_IdPass.lblOnvifPassMark.Visible = false;
                        this.m_IdPass.txtOnvifPass.Enabled = false;
                        this.m_IdPass.txtOnvifPass.Text = string.Empty;

                        this.m_IdPass.lblRtspIdMark.Visible = false;
                        this.m_IdPass.txtRtspId.Enabled = false;
                        this.m_IdPass.txtRtspId.Text = string.Empty;
                        this.m_IdPass.lblRtspPassMark.Visible = false;
                        this.m_IdPass.txtRtspPass.Enabled = false;
                        this.m_IdPass.txtRtspPass.Text = string.Empty;

                        break;

                }
            }
            catch { throw; }
        }

        /// <summary>
        /// 時刻設定情報クリア
        /// </summary>
        /// <param name="datasBase">基本情報データリスト</param>
        private void ClearTerminalDataClock(TerminalBaseDataList datasBase)
        {
            // IX-SOFT gets every clock input disabled and emptied, and the flag left unchecked.
            // All other types load the time zone and summer-time flag from the record and show the
            // PC's current time. A flag other than "1" or "2" leaves both radios unchecked.
            try
            {
                // 機器種別が『IX-SOFT』以外は可能
                if (this.m_DeviceTypeName != "IX-SOFT")
                {
                    // 前設定データの取得
                    this.m_Clock.cmbTimeZone.SelectedValue = SSCommon.TBDataListRead(datasBase, "BI_TIMEZONE_VER2");
                    string strTmpValue = SSCommon.TBDataListRead(datasBase, "BI_SUMMERTIME_FLAG");
                    if (strTmpValue == "1") // 有効
                        // サマータイムのチェック boolのセット
                        this.m_Clock.rbSummerTimeOn.Checked = true;
                    else if (strTmpValue == "2") // 無効
                        this.m_Clock.rbSummerTimeOff.Checked = true;
                    else
                    {
                        this.m_Clock.rbSummerTimeOn.Checked = false;
                        this.m_Clock.rbSummerTimeOff.Checked = false;
                    }

                    // 時刻設定の入力可能
                    this.m_Clock.cmbTimeZone.Enabled = true;
                    this.m_Clock.lblTimeMark.Visible = true;
                    // 夏時間
                    this.m_Clock.rbSummerTimeOn.Enabled = true;
                    this.m_Clock.rbSummerTimeOff.Enabled = true;

                    this.m_Clock.lblAutoSummerTimeAdjustMark.Visible = true;
                    this.m_Clock.cmbYear.Enabled = true;
                    this.m_Clock.cmbMonth.Enabled = true;
                    this.m_Clock.cmbDay.Enabled = true;
                    this.m_Clock.cmbHour.Enabled = true;
                    this.m_Clock.cmbMinute.Enabled = true;
                    this.m_Clock.cmbSecond.Enabled = true;
                    this.m_Clock.btnGetTime.Enabled = true;
                    this.m_Clock.btnReflectTime.Enabled = true;

                    // 現在デートタイム
                    DateTime getTime = DateTime.Now;
                    // The date-time boxes always start at the PC time rather than a stored value;
                    // the year goes through TryParseString and the rest are two-digit.
                    this.m_Clock.cmbYear.Text = SSCommon.TryParseString(getTime.Year);
                    this.m_Clock.cmbMonth.Text = getTime.Month.ToString("00");
                    this.m_Clock.cmbDay.Text = getTime.Day.ToString("00");
                    this.m_Clock.cmbHour.Text = getTime.Hour.ToString("00");
                    this.m_Clock.cmbMinute.Text = getTime.Minute.ToString("00");
                    this.m_Clock.cmbSecond.Text = getTime.Second.ToString("00");
                }
                else
                {
                    // タイムゾーンの入力不可
                    this.m_Clock.cmbTimeZone.Enabled = false;
                    // 必須項目でない
                    this.m_Clock.cmbTimeZone.SelectedValue = string.Empty;
                    this.m_Clock.lblTimeMark.Visible = false;
                    // サマータイムの入力不可
                    this.m_Clock.rbSummerTimeOn.Enabled = false;
                    this.m_Clock.rbSummerTimeOff.Enabled = false;

                    // チェックを外す
                    this.m_Clock.rbSummerTimeOn.Checked = false;
                    this.m_Clock.rbSummerTimeOff.Checked = false;
                    this.m_Clock.lblAutoSummerTimeAdjustMark.Visible = false;
                    this.m_Clock.cmbYear.Enabled = false;
                    this.m_Clock.cmbMonth.Enabled = false;
                    this.m_Clock.cmbDay.Enabled = false;
                    this.m_Clock.cmbHour.Enabled = false;
                    this.m_Clock.cmbMinute.Enabled = false;
                    this.m_Clock.cmbSecond.Enabled = false;

                    //時刻表示
                    this.m_Clock.cmbYear.SelectedItem = string.Empty;
                    this.m_Clock.cmbMonth.SelectedText = string.Empty;
                    this.m_Clock.cmbDay.Text = string.Empty;
                    this.m_Clock.cmbHour.SelectedValue = string.Empty;
                    this.m_Clock.cmbMinute.SelectedValue = string.Empty;
                    this.m_Clock.cmbSecond.SelectedValue = string.Empty;

                    // ボタンコントロールの入力不可
                    this.m_Clock.btnGetTime.Enabled = false;
                    this.m_Clock.btnReflectTime.Enabled = false;
                }
            }
            catch { throw; }
        }
       
        /// <summary>
        /// 拡張モードシステム
        /// </summary>
        /// <param name="datasBase">対象データベース</param>
        public void ClearTerminalDataSystemExt(TerminalBaseDataList datasBase)
        {
            // A stored "1" checks On and locks both radios, so extension cannot be switched back
            // off from this screen. A "2" checks Off and lets InputControlSystemExt decide the
            // enabled state; any other value unchecks both before the same call.
            try
            {
                // 前設定データの取得
                string strExt = SSCommon.TBDataListRead(datasBase, "BI_SYSTEM_EXTEND_MODE");

                // 設定内容に従ってラジオボタンを選択する
                if (this.m_SystemExt.rbExtOn.Value == strExt)
                {
                    this.m_SystemExt.rbExtOn.Checked = true;
                    this.m_SystemExt.rbExtOn.Enabled = false;
                    this.m_SystemExt.rbExtOff.Enabled = false;
                }
                else if (this.m_SystemExt.rbExtOff.Value == strExt)
                {
                    this.m_SystemExt.rbExtOff.Checked = true;
                    this.InputControlSystemExt();
                }
                else
                {
                    this.m_SystemExt.rbExtOn.Checked = false;
                    this.m_SystemExt.rbExtOff.Checked = false;
                    this.InputControlSystemExt();
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// 拡張モードシステムまわり
        /// </summary>
        private void InputControlSystemExt()
        {
            // Applies three locks in order. Device types listed by
            // NonDispTerminalList("BI_SYSTEM_EXTEND_MODE") get both radios disabled and unchecked.
            // A checked On disables both. When SystemData.IxStationExist is set and the radios are
            // still enabled, finding an IX-MV among the terminals disables them too.
            try
            {
                   
                // ラジオボタンの活性非活性設定
                if (!SSCommon.NonDispTerminalList("BI_SYSTEM_EXTEND_MODE").Contains(this.m_DeviceTypeName))
                {
                    this.m_SystemExt.rbExtOn.Enabled = true;
                    this.m_SystemExt.rbExtOff.Enabled = true;
                }
                else
                {
                    // ※「BI_DEVICE_TYPE」の機器が指定に有る場合
                    this.m_SystemExt.rbExtOn.Enabled = false;
                    this.m_SystemExt.rbExtOff.Enabled = false;

                    // チェックを外す
                    this.m_SystemExt.rbExtOn.Checked = false;
                    this.m_SystemExt.rbExtOff.Checked = false;
                }

                // 拡張の場合は変更不可とする。
                if (this.m_SystemExt.rbExtOn.Checked)
                {
                    this.m_SystemExt.rbExtOn.Enabled = false;
                    this.m_SystemExt.rbExtOff.Enabled = false;
                }

                //　「IX-MV」が存在する場合は、変更不可とする。
                if (MainDataList.SystemData.IxStationExist && this.m_SystemExt.rbExtOn.Enabled)
                {
                    string strDeviceType = string.Empty;
                    string strDeviceName = string.Empty;
                    // The scan covers every terminal in TerminalBaseList, not only the current
                    // one, and stops at the first IX-MV.
                    foreach (string strTerminalNumber in MainDataList.TerminalBaseList.Keys)
                    {
                        TerminalBaseDataList baseData = MainDataList.TerminalBaseList[strTerminalNumber];
                        strDeviceType = SSCommon.TBDataListRead(baseData, "BI_DEVICE_TYPE");
                        strDeviceName = MainDataList.DeviceTypes[strDeviceType].KeyName;

                        // 「IX-MV」の場合は、変更不可とする。
                        if ("IX-MV" == strDeviceName)
                        {
                            this.m_SystemExt.rbExtOn.Enabled = false;
                            this.m_SystemExt.rbExtOff.Enabled = false;
                            break;
                        }
                    }
                }
            }
            catch { throw; }
        }

        #endregion

        #region 時刻設定Thread

        /// <summary>
        /// 時刻設定処理
        /// </summary>
        private void SetDateTimesThread()
        {
            // Runs on the worker thread started by btnReflectTime_Click. The date is read from the
            // combos through Invoke because the controls belong to the UI thread. m_Complete is
            // set false at the start and true only after a successful send. The finally block
            // always Invokes ThreadDialogEnd with m_Thread, which lets ShowDialog return;
            // exceptions are reported and not rethrown.
            try
            {
                SSCommon.WriteLog("Debug::BaseDataRegistration::" + MethodBase.GetCurrentMethod().Name + "::START:");

                int intExe = 0, intResult = 0;

                m_Complete = false;

                // 送信処理
                NetworkCommon SendData = new NetworkCommon();
                // 時刻取得
                DateTime undSetedTime = (DateTime)this.Invoke(new SetDateTimeList(this.SetDateTime));

                // 接続成功フラグ
                bool bRet = false;

                string strTerNumber = string.Empty, ipSrc = string.Empty;
                TerminalBaseDataList datasBase = null;
                byte[] bMsg = null;
                string[] arrRcvData = null;

                // If the current terminal is no longer in the list, the thread returns with
                // m_Complete still false, and finally still ends the dialog.
                datasBase = MainDataList.TerminalBaseList.ContainsKey(SSCommon.g_TerminalNumber) ? MainDataList.TerminalBaseList[SSCommon.g_TerminalNumber] : null;
                if (datasBase == null) { return; }

                string assKey = SSCommon.TBDataListRead(datasBase, "BI_ASSOCIATION_KEY");

                // The source address comes from NE_IPV4_SRC_ADDR or NE_IPV6_SRC_ADDR according to
                // SystemData.Transmission; any other value leaves ipSrc empty, and the send is
                // made with that.
                if (MainDataList.SystemData.Transmission.Equals("IPv4"))
                {
                    ipSrc = SSCommon.TBDataListRead(datasBase, "NE_IPV4_SRC_ADDR");
                }
                else if (MainDataList.SystemData.Transmission.Equals("IPv6"))
                {
                    ipSrc = SSCommon.TBDataListRead(datasBase, "NE_IPV6_SRC_ADDR");
                }

                strTerNumber = SSCommon.TBDataListRead(datasBase, "BI_NODE_NO");

                // 時刻送信データ
                bMsg = SendData.CreateSetTimeMsg(strTerNumber, undSetedTime);

                // 初回送信
                arrRcvData = null;
                // The first send uses message type SetTime with code "0110". On success the
                // record's ID/password are kept through SetTcpMsgIdPw. On failure SetAdminIdPw
                // receives the reply, and only when it returns true is a second attempt made, so
                // IsSendRecieveTcpMsgRetry is called at most twice here.
                bRet = SendData.IsSendRecieveTcpMsgRetry(ipSrc, bMsg, Transmissions.TransConst.MessageType.SetTime, "0110", ref arrRcvData);
                if (bRet)
                {
                    // 送信成功時は送信したID・PASSを保持する
                    SSCommon.SetTcpMsgIdPw(datasBase);
                }
                else
                {

                	if(datasBase != null &&
                        // 管理者ID・PASSが変更されていたら更新して再送
                        SSCommon.SetAdminIdPw(datasBase ,SSCommon.g_TerminalNumber, ref arrRcvData))
                    {
                        // The message is built again after SetAdminIdPw instead of reusing bMsg; a
                        // successful second attempt does not call SetTcpMsgIdPw.
                        bMsg = SendData.CreateSetTimeMsg(strTerNumber, undSetedTime);
                        bRet = SendData.IsSendRecieveTcpMsgRetry(ipSrc, bMsg, Transmissions.TransConst.MessageType.SetTime, "0110", ref arrRcvData);
                    }
                }
                if (!bRet) { return; }

                m_Complete = true;

                SSCommon.WriteLog("Debug::BaseDataRegistration::" + MethodBase.GetCurrentMethod().Name + "::END  :intExe:intResult=[" + intExe + ":" + intResult + "]");
            }
            catch (Exception ex) { SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, ex); }
            finally { this.Invoke(new SSCommon.ThreadDialogEndDelegate(SSCommon.ThreadDialogEnd), m_Thread); }
        }

        /// <summary>
        /// 時刻設定処理
        /// </summary>
        /// <returns></returns>
        private DateTime SetDateTime()
        {
            // Called on the UI thread through Invoke. Joins the six combo texts as year/month/day
            // hour:minute:second and parses them with DateTime.TryParse. A failed parse returns
            // the default DateTime (DateTime.MinValue), and the exception path logs and returns
            // the same value. btnReflectTime_Click has already checked the same string with
            // IsCheckDate.
            DateTime dateTime = new DateTime();
            try
            {
                string year = m_Clock.cmbYear.Text;
                string month = m_Clock.cmbMonth.Text;
                string day = m_Clock.cmbDay.Text;
                string hour = m_Clock.cmbHour.Text;
                string minute = m_Clock.cmbMinute.Text;
                string second = m_Clock.cmbSecond.Text;

                DateTime.TryParse(year + "/" + month + "/" + day + " " + hour + ":" + minute + ":" + second, out dateTime);
            }
            catch (Exception ex) { SSCommon.WriteLog("Exception::BaseDataRegistration::" + MethodBase.GetCurrentMethod().Name + "::" + ex); }
            return dateTime;
        }

        /// <summary>警告メッセージの表示を更新する</summary>
        public void UpdateWarningMsg()
        {
            // Resets the warning text and all eight marker labels, then asks
            // CheckVisibleWarningMsg about the number in the box. The result is read as bit flags:
            // USER_NOTCHANGE shows lbl21/lbl22, ONVIF_NOTCHANGE lbl31/lbl32 and RTSP_NOTCHANGE
            // lbl41/lbl42, each adding one line. Example: a result with the user and RTSP bits
            // gives two lines joined by Environment.NewLine. lbl11 and lbl12 stay hidden on every
            // path.
            try
            {
                this.m_IdPass.lblWarningMsg.Text = string.Empty;
                this.m_IdPass.lbl11.Visible = false;
                this.m_IdPass.lbl12.Visible = false;
                this.m_IdPass.lbl21.Visible = false;
                this.m_IdPass.lbl22.Visible = false;
                this.m_IdPass.lbl31.Visible = false;
                this.m_IdPass.lbl32.Visible = false;
                this.m_IdPass.lbl41.Visible = false;
                this.m_IdPass.lbl42.Visible = false;
                string strMsg = string.Empty;
                int intRet = SSCommon.CheckVisibleWarningMsg(this.m_UserName.txtTerNumber.Text);
                if (intRet != 0)
                {
                    if ((SSConst.USER_NOTCHANGE & intRet) != 0)
                    {
                        if (!string.IsNullOrEmpty(strMsg)) { strMsg += System.Environment.NewLine; }
                        strMsg += SSConstLanguage.LanguageData.DtlValidation_27 + SSConstLanguage.LanguageData.BiLblIdPassWarningUser;
                        this.m_IdPass.lbl21.Visible = true;
                        this.m_IdPass.lbl22.Visible = true;
                    }
                    if ((SSConst.ONVIF_NOTCHANGE & intRet) != 0)
                    {
                        if (!string.IsNullOrEmpty(strMsg)) { strMsg += System.Environment.NewLine; }
                        strMsg += SSConstLanguage.LanguageData.DtlValidation_28 + SSConstLanguage.LanguageData.BiLblIdPassWarningONVIF;
                        this.m_IdPass.lbl31.Visible = true;
                        this.m_IdPass.lbl32.Visible = true;
                    }
                    if ((SSConst.RTSP_NOTCHANGE & intRet) != 0)
                    {
                        if (!string.IsNullOrEmpty(strMsg)) { strMsg += System.Environment.NewLine; }
                        strMsg += SSConstLanguage.LanguageData.DtlValidation_29 + SSConstLanguage.LanguageData.BiLblIdPassWarningRTSP;
                        this.m_IdPass.lbl41.Visible = true;
                        this.m_IdPass.lbl42.Visible = true;
                    }
                }
                this.m_IdPass.lblWarningMsg.Text = strMsg;
            }
            catch
            {
                throw;
            }
        }
        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container when called with disposing true; the child panels
            // added in the constructor are in Controls and are disposed by the base Control
            // disposal.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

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
            this.lblTitle.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(600, 41);
            this.lblTitle.TabIndex = 220;
            this.lblTitle.Text = "基本情報登録";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // BaseDataRegistration
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.LightYellow;
            this.ClientSize = new System.Drawing.Size(600, 700);
            this.Controls.Add(this.lblTitle);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Name = "BaseDataRegistration";
            this.Text = "Form1";
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Created in InitializeComponent; the constructor docks it and starts the panel stack at
        /// its height, and InitializeFontAndLabelText replaces its font and text.
        /// </summary>
        private System.Windows.Forms.Label lblTitle;

        #endregion
    }

}
