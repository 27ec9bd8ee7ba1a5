/*
 * Fills the call-setting calendar control from terminal data and handles related form state for
 * the CallSetting display. UpdateCalendar clears the calendar's individual-date and weekday lists,
 * then refills them either from the call schedules or, for a numbered input screen, from that
 * number's contact-input schedules. SetIndCmbSelectedIndex makes sure every individual-schedule
 * combo box has a selection before input proceeds. The nested types group related setting strings,
 * pairs of combo boxes and schedule times into single values.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SupportTool.Commons;
using SupportTool.ConfigFiles;
using SupportTool.Controls;
using SupportTool.Forms;

namespace SupportTool.Displays {
    public partial class CallSetting : ChildDisplay {

        #region enum

        #region 呼出通話設定の入力画面を表すFlg
        /// <summary>
        /// 呼出通話設定の入力画面を表すFlg
        /// </summary>
        private enum CallConfInputNumber {
            /// <summary>該当なし</summary>
            Invalid = -1,
            /// <summary>ボタンVer.2.X</summary>
            NumberButton = 0,
            /// <summary>親機1 集合玄関機VER.2.X</summary>
            Number1_Interphone,
            /// <summary>親機1 住戸玄関機Ver.2.02Ver.2.01Ver.2.00</summary>
            Number1_Doorphone,
            /// <summary>Ver.3.2.XXVer.3.1.XXVer.3.0.XXVer.3.0.YY</summary>
            NumberButton_Ver3,
            /// <summary>親機1</summary>
            Number1_Ver3,
            /// <summary>親機2</summary>
            Number2_Ver3,
            /// <summary>親機3</summary>
            Number3_Ver3,
            /// <summary>親機4</summary>
            Number4_Ver3,
            /// <summary>親機5</summary>
            Number5_Ver3,
            /// <summary>親機6</summary>
            Number6_Ver3,
            /// <summary>(JATE用)ボタンVer.2.X</summary>
            NumberButton_For_JATE,
            /// <summary>(JATE用)親機1 住戸玄関機Ver.2.02Ver.2.01Ver.2.00</summary>
            Number1_Doorphone_For_JATE,
            /// <summary>(JATE用)Ver.3.2.XXVer.3.1.XXVer.3.0.XXVer.3.0.YY</summary>
            NumberButton_Ver3_For_JATE,
            /// <summary>(JATE用)親機1</summary>
            Number1_Ver3_For_JATE,
            /// <summary>(JATE用)親機2</summary>
            Number2_Ver3_For_JATE,
            /// <summary>(JATE用)親機3</summary>
            Number3_Ver3_For_JATE,
            /// <summary>(JATE用)親機4</summary>
            Number4_Ver3_For_JATE,
            /// <summary>(JATE用)親機5</summary>
            Number5_Ver3_For_JATE,
            /// <summary>(JATE用)親機6</summary>
            Number6_Ver3_For_JATE
        }
        #endregion
        #endregion

        #region 構造体

        /// <summary>
        /// Bundles thirteen strings, one per call-setting item, so a whole set can be passed or
        /// stored as one value; the constructor fills them in the same order as its parameters.
        /// </summary>
        private struct CallConfKeyName {
            public string m_CallMethod;
            public string m_CallTone;
            public string m_CallToneNo;
            /// <summary>
            /// カスタム着信音鳴動時間
            /// </summary>
            public string m_CallToneCustom;
            public string m_RingTime;
            /// <summary>
            /// 鳴動時間 テキスト
            /// </summary>
            public string m_RingTimeText;
            public string m_RingCount;
            public string m_CallGroup;
            public string m_CallPriority;
            public string m_GroupGrpNo;
            public string m_GroupPriority;
            public string m_TimerChangeTime;
            /// <summary>Web12-127 CallSetting通話設定_通話設定2</summary>
            public string m_CmbRingTime;

            /// <summary>
            /// コンストラクタ
            /// </summary>
            /// <param name="strCallMethod"></param>
            /// <param name="strCallTone"></param>
            /// <param name="strCallToneNo"></param>
            /// <param name="strCallToneCustom"></param>
            /// <param name="strRingTime"></param>
            /// <param name="strRingTimeText"></param>
            /// <param name="strRingCount"></param>
            /// <param name="strCallGroup"></param>
            /// <param name="strCallPriority"></param>
            /// <param name="strGroupGrpNo"></param>
            /// <param name="strGroupPriority"></param>
            /// <param name="strCTimerChangeTime"></param>
			/// <param name="strcmbRingTime"></param>
            public CallConfKeyName(string strCallMethod,
                                    string strCallTone,
                                    string strCallToneNo,
                                    string strCallToneCustom,
                                    string strRingTime,
                                    string strRingTimeText,
                                    string strRingCount,
                                    string strCallGroup,
                                    string strCallPriority,
                                    string strGroupGrpNo,
                                    string strGroupPriority,
                                    string strCTimerChangeTime,
                                    string strcmbRingTime) {

                // A struct constructor must assign every field before it returns, so each of the
                // thirteen fields is set here even when its argument is null.
                m_CallMethod = strCallMethod;
                m_CallTone = strCallTone;
                m_CallToneNo = strCallToneNo;
                m_CallToneCustom = strCallToneCustom;
                m_RingTime = strRingTime;
                m_RingTimeText = strRingTimeText;
                m_RingCount = strRingCount;
                m_CallGroup = strCallGroup;
                m_CallPriority = strCallPriority;
                m_GroupGrpNo = strGroupGrpNo;
                m_GroupPriority = strGroupPriority;
                m_TimerChangeTime = strCTimerChangeTime;
				m_CmbRingTime = strcmbRingTime;

            }
        }


        /// <summary>
        /// タイマー切替コントロール用データ構造体
        /// </summary>
        private struct TimerChgControlData {
            /// <summary>
            /// Group-number combo of one timer-switch pair; it travels together with the priority
            /// combo below it.
            /// </summary>
            public BaseComboBox m_cmbGroupNo;
            public BaseComboBox m_cmbPriority;
        }
        #endregion

        #region 呼出通話設定のカレンダー更新
        /// <summary>
        /// 呼出通話設定のカレンダー更新
        /// </summary>
        /// <param name="datas"></param>
        public void UpdateCalendar(TerminalDataList datas) {
            try {
                #region カレンダー選択内容更新

                // Both lists are emptied before any lookup, so an early return below leaves the
                // calendar showing no dates and no weekdays rather than stale ones.
                m_CallConf.cldIndividualSchedule.m_IndiList.Clear( );
                m_CallConf.cldIndividualSchedule.m_WeekList.Clear( );

                Dictionary<int, Dictionary<int, string>> dic_Week;
                Dictionary<string, Dictionary<int, string>> dic_Individual;

                // The input number "0" selects the call schedules; any other value is parsed and
                // used as the key into the contact-input schedule tables.
                if (m_CallConfInputNo == "0") {
                    dic_Week = datas.CallWeeklySched;
                    dic_Individual = datas.CallIndividualSched;
                }
                else {
                    var num = SSCommon.TryParseInt32( m_CallConfInputNo );
                    // If either table has no entry for this number, the method stops with both
                    // calendar lists left empty.
                    if (!datas.ContactInputWeeklySched.ContainsKey( num )) return;
                    dic_Week = datas.ContactInputWeeklySched[num];
                    if (!datas.ContactInputIndividualSched.ContainsKey( num )) return;
                    dic_Individual = datas.ContactInputIndividualSched[num];
                }

                // Each individual-schedule key is read as year/month/day, and only its first three
                // pieces are used; a key with fewer pieces throws when indexing buf.
                foreach (var me in dic_Individual.Keys) {
                    List<string> buf = SSCommon.SubStringData( me, "/" );
                    var year = SSCommon.TryParseInt32( buf[0] );
                    var month = SSCommon.TryParseInt32( buf[1] );
                    var day = SSCommon.TryParseInt32( buf[2] );

                    // The DateTime constructor throws for an impossible date such as month 13 or
                    // February 30, and that exception reaches the catch below.
                    DateTime indi = new DateTime( year, month, day );
                    m_CallConf.cldIndividualSchedule.m_IndiList.Add( indi );
                }

                // The outer key is a weekday number 0 to 6, mapped to Sunday through Saturday,
                // which is the same numbering DayOfWeek uses; keys outside that range add nothing.
                foreach (var me in dic_Week.Keys) {
                    // The weekday is added once per inner entry, so a day with three entries, for
                    // example key 1 holding three items, puts Monday into m_WeekList three times.
                    foreach (var me2 in dic_Week[me].Keys) {
                        switch (me) {
                            case 0:
                                m_CallConf.cldIndividualSchedule.m_WeekList.Add( DayOfWeek.Sunday );
                                break;

                            case 1:
                                m_CallConf.cldIndividualSchedule.m_WeekList.Add( DayOfWeek.Monday );
                                break;

                            case 2:
                                m_CallConf.cldIndividualSchedule.m_WeekList.Add( DayOfWeek.Tuesday );
                                break;

                            case 3:
                                m_CallConf.cldIndividualSchedule.m_WeekList.Add( DayOfWeek.Wednesday );
                                break;

                            case 4:
                                m_CallConf.cldIndividualSchedule.m_WeekList.Add( DayOfWeek.Thursday );
                                break;

                            case 5:
                                m_CallConf.cldIndividualSchedule.m_WeekList.Add( DayOfWeek.Friday );
                                break;

                            case 6:
                                m_CallConf.cldIndividualSchedule.m_WeekList.Add( DayOfWeek.Saturday );
                                break;
                        }
                    }
                }
                #endregion
            }
            catch (Exception) {
                // Rethrows the original exception unchanged, keeping its stack trace for the
                // caller.
                throw;
            }
        }
        #endregion

        #region 個別カレンダー情報設定入力時 時間コンボボックスのデフォルトSelectedIndex
        /// <summary>
        /// 個別カレンダー情報設定入力時 時間コンボボックスのデフォルトSelectedIndex
        /// </summary>
        private void SetIndCmbSelectedIndex() {
            // A SelectedIndex of -1 means nothing is selected; each such combo is set to its first
            // item, and other combos keep their current choice.
            try {
                if (m_CallConf.cmbIndStartHour.SelectedIndex == -1) {
                    // Setting index 0 throws if the combo has no items, which sends control to the
                    // catch below.
                    m_CallConf.cmbIndStartHour.SelectedIndex = 0;
                }

                if (m_CallConf.cmbIndStartMinute.SelectedIndex == -1) {
                    m_CallConf.cmbIndStartMinute.SelectedIndex = 0;
                }

                if (m_CallConf.cmbIndEndHour.SelectedIndex == -1) {
                    m_CallConf.cmbIndEndHour.SelectedIndex = 0;
                }

                if (m_CallConf.cmbIndEndMinute.SelectedIndex == -1) {
                    m_CallConf.cmbIndEndMinute.SelectedIndex = 0;
                }

                if (m_CallConf.cmbIndCallGroup.SelectedIndex == -1) {
                    m_CallConf.cmbIndCallGroup.SelectedIndex = 0;
                }

                if (m_CallConf.cmbIndPriority.SelectedIndex == -1) {
                    m_CallConf.cmbIndPriority.SelectedIndex = 0;
                }
            }
            catch (Exception ex) {
                // The error is reported with this class's name and the current method's name, then
                // rethrown so the caller still sees the failure.
                SSCommon.MessageError( this.GetType( ).Name, System.Reflection.MethodBase.GetCurrentMethod( ).Name, ex );
                throw;
            }


        }
        #endregion

#region 後始末
        /// <summary>
        /// 後始末
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing) {
            // Managed components are released only during an explicit dispose, not from a
            // finalizer, and only when the container was created.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            // The base class is always given the chance to release its own resources, whichever
            // path was taken above.
            base.Dispose(disposing);
        }
        #endregion

        #region Windows フォーム デザイナで生成されたコード
        /// <summary>
        /// デザイナ サポートに必要なメソッド。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            this.lblTitle = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.Blue;
            this.lblTitle.Font = new System.Drawing.Font("MS UI Gothic", 18F, System.Drawing.FontStyle.Bold);
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(0, 330);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(600, 41);
            this.lblTitle.TabIndex = 221;
            this.lblTitle.Text = "呼出通話設定";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // CallSetting
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(600, 700);
            this.Controls.Add(this.lblTitle);
            this.Name = "CallSetting";
            this.ResumeLayout(false);

        }
        #endregion

        #region ScheduleData class
        /// <summary>
        /// ScheduleDataクラス
        /// </summary>
        private class ScheduleData {
            #region Property

            /// <summary>
            /// Hours and minutes are kept as text, in separate properties for start and end, rather
            /// than as numbers or times.
            /// </summary>
            public string StartTimeH { get; set; }
            public string StartTimeM { get; set; }
            public string EndTimeH { get; set; }
            public string EndTimeM { get; set; }
            /// <summary>
            /// Group and priority are also kept as text, alongside the time range of one schedule
            /// entry.
            /// </summary>
            public string Group { get; set; }
            public string Priority { get; set; }
            #endregion
        }
        #endregion
    }
}
