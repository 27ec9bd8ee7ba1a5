/*
 * Sends the date and time chosen in the picker to each selected terminal and, for each terminal
 * that accepts it, saves that time into the terminal's stored base settings. The update button
 * hands a per-terminal callback to ExecSelected from the base list display, then turns its
 * three-way result into a completion message, an error message, or no message at all when it is
 * null.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Reflection;
using SupportTool.Commons;
using SupportTool.ConfigFiles;
using SupportTool.Transmissions;
using static SupportTool.Commons.SSConstLanguage;

namespace SupportTool.Displays
{
    /// <summary>
    /// 日時設定画面
    /// </summary>
    /// <remarks>
    /// 選んだ端末へ指定日時を送り(時刻データ設定)、送れた端末の日時設定(BI_DATETIME)を保存する。
    /// </remarks>
    public partial class DateTimeSetting : TerminalListDisplay
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DateTimeSetting()
        {
            try
            {
                InitializeComponent();
                InitializeList(LanguageData.TimeLblDisplayTitle, LanguageData.TimeLblText_1, LanguageData.TitleDateTimeSetting);
                this.btnGetTime.Text = LanguageData.TimeBtnGet;
                this.btnUpdate.Text = LanguageData.TimeBtnUpdate;
                // The picker starts at the PC's current time, so an immediate update sends roughly
                // the present time.
                this.dtpDateTime.Value = DateTime.Now;
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// PC時刻取得ボタン
        /// </summary>
        private void btnGetTime_Click(object sender, EventArgs e)
        {
            this.dtpDateTime.Value = DateTime.Now;
        }

        /// <summary>
        /// 時刻反映ボタン: 選んだ端末へ日時を送ります。
        /// </summary>
        private void btnUpdate_Click(object sender, EventArgs e)
        {
            try
            {
                SSCommon.WriteLog("Response::DateTimeSetting::" + MethodBase.GetCurrentMethod().Name + "::START");
                // The value is read once, before any sending, so every selected terminal gets the
                // same time even if the picker changes during the run.
                DateTime setTime = this.dtpDateTime.Value;
                bool? result = ExecSelected(MessageCommon.MsgWarSetTimeNoTerm, null, MessageCommon.MsgTransDateReflec,
                    (SqlConn, strNo) => SetTerminalTime(SqlConn, strNo, setTime));
                // Comparing with true and false leaves a null result with no message here.
                if (result == true)
                {
                    SSCommon.MessageComplete(MessageCommon.MsgCompSetTime);
                }
                else if (result == false)
                {
                    SSCommon.MessageError(MessageCommon.MsgErrTransResultTimeTimeReflection);
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// 1台へ日時を送り、送れたらその日時を端末の日時設定として保存します。
        /// </summary>
        /// <returns>成功時は空文字、失敗時はステータス文字列</returns>
        private string SetTerminalTime(SQLiteConnection SqlConn, string strNo, DateTime setTime)
        {
            string[] strResult = null;
            // The settings are written only after this send succeeds, so the saved date never
            // holds a time the terminal did not receive.
            if (!SendTcpRetry(strNo, net => net.CreateSetTimeMsg(strNo, setTime), TransConst.MessageType.SetTime, "0110", ref strResult))
            {
                return LanguageData.StGridFailure;
            }
            TerminalBaseDataList tBaseData = MainDataList.TerminalBaseList[strNo];
            // Every part except the year is padded to two digits; for example, month 3 is stored
            // as "03" while the year is stored unpadded.
            SSCommon.TBDataListWrite(ref tBaseData, "BI_DATETIME_YEAR", setTime.Year.ToString());
            SSCommon.TBDataListWrite(ref tBaseData, "BI_DATETIME_MONTH", setTime.Month.ToString("00"));
            SSCommon.TBDataListWrite(ref tBaseData, "BI_DATETIME_DAY", setTime.Day.ToString("00"));
            SSCommon.TBDataListWrite(ref tBaseData, "BI_DATETIME_HOUR", setTime.Hour.ToString("00"));
            SSCommon.TBDataListWrite(ref tBaseData, "BI_DATETIME_MINUTE", setTime.Minute.ToString("00"));
            SSCommon.TBDataListWrite(ref tBaseData, "BI_DATETIME_SECOND", setTime.Second.ToString("00"));
            // Only the BI_DATETIME group of the BI section is written back, so other settings are
            // left untouched.
            SSCommon.ReadWriteSettingFile(SqlConn, strNo, null, tBaseData, new List<string> { "BI" }, new List<string> { "BI_DATETIME" });
            // An empty string signals success to the caller, while any other text is a failure
            // status.
            return string.Empty;
        }
    }
}
