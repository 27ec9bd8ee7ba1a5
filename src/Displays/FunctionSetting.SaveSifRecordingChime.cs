/*
 * Copies the values entered on several settings tabs of FunctionSetting (notification
 * destinations, SIF sending, recording, location notification, chime and IEEE 802.1X security)
 * into a TerminalDataList passed by reference. Each Save method reads control state and writes
 * string values under setting keys through SSCommon.TDataListWrite. Radio pairs become the checked
 * radio's Value or "1"/"2", and checkboxes become "1"/"2". The recording and chime weekly
 * schedules are rebuilt for day indexes 0 to 6 from grid rows, then each day's entries are sorted
 * as strings and renumbered from 1. Every method rethrows any exception unchanged, so failures
 * reach the caller.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Printing;
using System.Windows.Forms;
using SupportTool.Controls;
using SupportTool.Commons;
using SupportTool.ConfigFiles;

namespace SupportTool.Displays
{
    public partial class FunctionSetting : SupportTool.Forms.ChildDisplay
    {
        #region 通報先設定関連

        /// <summary>
        /// データ更新処理(タブ：通報先設定)
        /// </summary>
        /// <param name="datas">比較用データ一覧</param>
        private void SaveToiletCallData(ref SupportTool.ConfigFiles.TerminalDataList datas)
        {
            try
            {
                // Holds the node number that GetTerminalNodeNo derives from each IPv4/IPv6 pair,
                // and is reused for all three destinations.
                string strValue = string.Empty;

                // IPアドレス
                SSCommon.TDataListWrite(ref datas, "FU_TOILET_NOTICE_1_SET_IPV4", m_Toilet.txtIpv4Address1.Text);
                // Each of the three fixed destinations writes its IPv4 text, then its IPv6 text,
                // then a NAME key whose value depends on both addresses.
                SSCommon.TDataListWrite(ref datas, "FU_TOILET_NOTICE_1_SET_IPV6", m_Toilet.txtIpv6Address1.Text);
                // 番号
                strValue = SSCommon.GetTerminalNodeNo(m_Toilet.txtIpv4Address1.Text, m_Toilet.txtIpv6Address1.Text);
                // The NAME value is derived from both address boxes, so it changes whenever either
                // address changes on the form.
                SSCommon.TDataListWrite(ref datas, "FU_TOILET_NOTICE_1_NAME", strValue);

                // IPアドレス
                SSCommon.TDataListWrite(ref datas, "FU_TOILET_NOTICE_2_SET_IPV4", m_Toilet.txtIpv4Address2.Text);
                SSCommon.TDataListWrite(ref datas, "FU_TOILET_NOTICE_2_SET_IPV6", m_Toilet.txtIpv6Address2.Text);
                // 番号
                strValue = SSCommon.GetTerminalNodeNo(m_Toilet.txtIpv4Address2.Text, m_Toilet.txtIpv6Address2.Text);
                SSCommon.TDataListWrite(ref datas, "FU_TOILET_NOTICE_2_NAME", strValue);

                // IPアドレス
                SSCommon.TDataListWrite(ref datas, "FU_TOILET_NOTICE_3_SET_IPV4", m_Toilet.txtIpv4Address3.Text);
                SSCommon.TDataListWrite(ref datas, "FU_TOILET_NOTICE_3_SET_IPV6", m_Toilet.txtIpv6Address3.Text);
                // 番号
                strValue = SSCommon.GetTerminalNodeNo(m_Toilet.txtIpv4Address3.Text, m_Toilet.txtIpv6Address3.Text);
                SSCommon.TDataListWrite(ref datas, "FU_TOILET_NOTICE_3_NAME", strValue);

                // 通報先インジケータ復旧通知
                SaveToiletIndicatorRestore(ref datas);
            }
            catch (Exception)
            {
                // A bare throw rethrows the original exception with its stack trace intact; the
                // same pattern ends every method here.
                throw;
            }
        }

        /// <summary>
        /// データ更新処理(タブ：通報先設定、通報先インジケータ復旧通知)
        /// </summary>
        /// <param name="datas">比較用データ一覧</param>
        private void SaveToiletIndicatorRestore(ref SupportTool.ConfigFiles.TerminalDataList datas)
        {
            try
            {
                // Each entry in m_ToiletCallNoticeSettingControls is one restore-notice
                // destination, and its text boxes carry their own setting key in KeyName.
                foreach (ToiletCallNoticeSettingControls controls in m_ToiletCallNoticeSettingControls)
                {
                    // IPアドレス
                    SSCommon.TDataListWrite(ref datas, controls.m_txtIpv4.KeyName, controls.m_txtIpv4.Text);
                    SSCommon.TDataListWrite(ref datas, controls.m_txtIpv6.KeyName, controls.m_txtIpv6.Text);
                    // 番号
                    string strValue = SSCommon.GetTerminalNodeNo(controls.m_txtIpv4.Text, controls.m_txtIpv6.Text);
                    // The NAME key is built by replacing every "IPV4" in the IPv4 key, so
                    // "FU_X_IPV4" becomes "FU_X_NAME". If the key has no "IPV4", Replace returns
                    // it unchanged, and the node number would then overwrite the IPv4 value just
                    // written.
                    string strKey = controls.m_txtIpv4.KeyName.Replace("IPV4", "NAME");
                    SSCommon.TDataListWrite(ref datas, strKey, strValue);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        #endregion

        #region SIF送信設定関連

        /// <summary>
        /// データ更新処理(タブ：SIF送信設定)
        /// </summary>
        /// <param name="datas">比較用データ一覧</param>
        private void SaveSifData(ref SupportTool.ConfigFiles.TerminalDataList datas)
        {
            // Grid whose visible data rows hold the send-trigger check boxes.
            SupportTool.Controls.BaseGrid grd = m_SIF.gdSifSendTrigger;

            try
            {
                // SIF送信機能
                if (m_SIF.rbUseSif.Checked)
                {
                    // "1" means the feature is used and "2" means not used. If neither radio is
                    // checked, this method does not write FU_USE_SIF.
                    SSCommon.TDataListWrite(ref datas, "FU_USE_SIF", "1");
                }
                else if (m_SIF.rbNotUseSif.Checked)
                {
                    SSCommon.TDataListWrite(ref datas, "FU_USE_SIF", "2");
                }

                // SIP
                if (m_SIF.rbUseSipUriFormat.Checked)
                {
                    // Same "1"/"2" encoding as FU_USE_SIF. The key is left unwritten when neither
                    // radio is checked.
                    SSCommon.TDataListWrite(ref datas, "FU_USE_SIP_URI", "1");
                }
                else if (m_SIF.rbNotUseSipUriFormat.Checked)
                {
                    SSCommon.TDataListWrite(ref datas, "FU_USE_SIP_URI", "2");
                }

                // 送信先
                foreach (SifTransSettingControls controls in m_SifTransSettingControls)
                {
                    // プログラム種別
                    SSCommon.TDataListWrite(ref datas, controls.m_txtProgramType.KeyName, controls.m_txtProgramType.Text);
                    // IPアドレス
                    SSCommon.TDataListWrite(ref datas, controls.m_txtIpv4.KeyName, controls.m_txtIpv4.Text);
                    // Each destination row writes its program type, IPv4, IPv6 and port text, then
                    // the SSL and connection-method combo SelectedValue converted with
                    // TryParseString, all under the controls' own KeyName.
                    SSCommon.TDataListWrite(ref datas, controls.m_txtIpv6.KeyName, controls.m_txtIpv6.Text);
                    // ポート番号
                    SSCommon.TDataListWrite(ref datas, controls.m_txtPortNo.KeyName, controls.m_txtPortNo.Text);
                    // プロトコル種別
                    SSCommon.TDataListWrite(ref datas, controls.m_cmbSsl.KeyName, SupportTool.Commons.SSCommon.TryParseString(controls.m_cmbSsl.SelectedValue));
                    // 接続方式
                    SSCommon.TDataListWrite(ref datas, controls.m_cmbConnectionMethod.KeyName, SupportTool.Commons.SSCommon.TryParseString(controls.m_cmbConnectionMethod.SelectedValue));
                }

                // 送信トリガ
                for (int row = (grd.Rows.Fixed + grd.Rows.Frozen); row < grd.Rows.Count; row++)
                {
                    // Only visible rows are saved. Hidden trigger rows leave their keys in datas
                    // as they were.
                    if (grd.Rows[row].Visible)
                    {
                        // Column 0 user data holds the row's trigger id, and
                        // m_SifTriggerKeyNameDic maps it to that trigger's setting keys. Rows
                        // whose id is not in the dictionary are skipped.
                        string strKey = SSCommon.TryParseString(grd.GetUserData(row, 0));
                        if (m_SifTriggerKeyNameDic.ContainsKey(strKey))
                        {
                            List<string> lstKeyName = m_SifTriggerKeyNameDic[strKey];
                            // Loop index column reads grid column 1+column and writes
                            // lstKeyName[column]. For example, column 0 reads grid column 1, so
                            // each key list needs at least 16 entries.
                            for(int column=0; column<16; column++)
                            {
                                string strValue = string.Empty;
                                // Checked is stored as "1" and Unchecked as "2". Any other check
                                // state writes an empty string.
                                if( grd.GetCellCheck(row, 1+column).Equals(C1.Win.C1FlexGrid.CheckEnum.Checked))
                                {
                                    strValue = "1";
                                }
                                else if (grd.GetCellCheck(row, 1 + column).Equals(C1.Win.C1FlexGrid.CheckEnum.Unchecked))
                                {
                                    strValue = "2";
                                }
                                SSCommon.TDataListWrite(ref datas, lstKeyName[column], strValue);
                            }
                        }
                    }
                }

                // 定期送信設定
                if (m_SIF.rbSendIntervalUnitSec.Checked)
                {
                    // The unit is written as the checked radio's Value, not as a fixed code.
                    // Nothing is written if neither unit radio is checked.
                    SSCommon.TDataListWrite(ref datas, "FU_SIF_PERIOD_SEND_INTERVAL_UNIT", m_SIF.rbSendIntervalUnitSec.Value);
                }
                else if (m_SIF.rbSendIntervalUnitMin.Checked)
                {
                    SSCommon.TDataListWrite(ref datas, "FU_SIF_PERIOD_SEND_INTERVAL_UNIT", m_SIF.rbSendIntervalUnitMin.Value);
                }
                // The interval text is written whichever unit is selected.
                SSCommon.TDataListWrite(ref datas, m_SIF.txtSendIntervalTime.KeyName, m_SIF.txtSendIntervalTime.Text);
                // After saving, the m_SifSendInterval entry for the unit that is not selected is
                // emptied, so only the selected unit keeps a value there.
                if(m_SIF.rbSendIntervalUnitSec.Checked)
                {
                    m_SifSendInterval[SIF_TIMEUNIT_MIN] = string.Empty;
                }
                else if (m_SIF.rbSendIntervalUnitMin.Checked)
                {
                    m_SifSendInterval[SIF_TIMEUNIT_SEC] = string.Empty;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        #endregion

        #region 録画設定関連

        /// <summary>
        /// データ更新処理(タブ：録画設定)
        /// </summary>
        /// <param name="datas">比較用データ一覧</param>
        private void SaveRecordingData(ref SupportTool.ConfigFiles.TerminalDataList datas)
        {
            try
            {
                // 録画方法
                if (m_Recording.rbRecordingNone.Checked)
                {
                    // The recording mode is the Value of whichever of the three radios is checked,
                    // tested in order. If none is checked, FU_REC_MODE is not written.
                    SSCommon.TDataListWrite(ref datas, "FU_REC_MODE", m_Recording.rbRecordingNone.Value);
                }
                else if (m_Recording.rbRecordingNormalMode.Checked)
                {
                    SSCommon.TDataListWrite(ref datas, "FU_REC_MODE", m_Recording.rbRecordingNormalMode.Value);
                }
                else if (m_Recording.rbRecordingContinuousMode.Checked)
                {
                    SSCommon.TDataListWrite(ref datas, "FU_REC_MODE", m_Recording.rbRecordingContinuousMode.Value);
                }
                // 監視録画トリガ設定
                // 発信操作
                SaveCheckBoxData(ref datas, "FU_REC_SUPERVISION_TRIGGER_CALLSEND", m_Recording.chbCallSend);
                // 呼出操作
                SaveCheckBoxData(ref datas, "FU_REC_SUPERVISION_TRIGGER_CALLRECEIVE", m_Recording.chbCallRecv);
                // 発信表示
                SaveCheckBoxData(ref datas, "FU_REC_SUPERVISION_TRIGGER_CALLING", m_Recording.chbTalkStart);
                // 会話中
                SaveCheckBoxData(ref datas, "FU_REC_SUPERVISION_TRIGGER_TALKING", m_Recording.chbTalking);
                // 監視中
                SaveCheckBoxData(ref datas, "FU_REC_SUPERVISION_TRIGGER_MONITOR", m_Recording.chbMonitoring);
                // 監視される
                SaveCheckBoxData(ref datas, "FU_REC_SUPERVISION_TRIGGER_MONITORED", m_Recording.chbMonitored);
                // スケジュール監視開始
                SaveCheckBoxData(ref datas, "FU_REC_SUPERVISION_TRIGGER_SCHED", m_Recording.chbScheduling);

                // 録画する情報
                if (m_Recording.rbIxTerminal.Checked)
                {
                    // The recorded channel comes from the terminal or camera radio Value. Neither
                    // checked leaves FU_REC_CHANNEL unwritten.
                    SSCommon.TDataListWrite(ref datas, "FU_REC_CHANNEL", m_Recording.rbIxTerminal.Value);
                }
                else if (m_Recording.rbIpCamera.Checked)
                {
                    SSCommon.TDataListWrite(ref datas, "FU_REC_CHANNEL", m_Recording.rbIpCamera.Value);
                }
                // 上書き防止
                if (m_Recording.rbForbid.Checked)
                {
                    // The overwrite-prevention key follows the same checked-radio-Value rule.
                    SSCommon.TDataListWrite(ref datas, "FU_REC_OVERWRITTEN_FUNC", m_Recording.rbForbid.Value);
                }
                else if (m_Recording.rbNotForbid.Checked)
                {
                    SSCommon.TDataListWrite(ref datas, "FU_REC_OVERWRITTEN_FUNC", m_Recording.rbNotForbid.Value);
                }
                // 録画分割時間
                SSCommon.TDataListWrite(ref datas, "FU_REC_DIVIDETIME", SupportTool.Commons.SSCommon.TryParseString(m_Recording.cmbDivideTime.SelectedValue));
                // 録画自動終了時間
                SSCommon.TDataListWrite(ref datas, "FU_REC_AUTOSTOP_TIME", SupportTool.Commons.SSCommon.TryParseString(m_Recording.cmbAutoStopTime.SelectedValue));

                // Writes the manual-control permission from the permit/not-permit radios. Neither
                // checked leaves the key unwritten.
                if (m_Recording.rbPermit.Checked)
                {
                    SSCommon.TDataListWrite(ref datas, "FU_REC_MANUAL_CONTROL_FUNC", m_Recording.rbPermit.Value);
                }
                else if (m_Recording.rbNotPermit.Checked)
                {
                    SSCommon.TDataListWrite(ref datas, "FU_REC_MANUAL_CONTROL_FUNC", m_Recording.rbNotPermit.Value);
                }
                // FU_REC_ADD_FUNC is written from the record/not-record radios. After this, the
                // weekly schedule is rebuilt and the recording per-terminal settings are cleared.
                if (m_Recording.rbRecord.Checked)
                {
                    SSCommon.TDataListWrite(ref datas, "FU_REC_ADD_FUNC", m_Recording.rbRecord.Value);
                }
                else if (m_Recording.rbNotRecord.Checked)
                {
                    SSCommon.TDataListWrite(ref datas, "FU_REC_ADD_FUNC", m_Recording.rbNotRecord.Value);
                }
                // 週間スケジュール設定保存
                SaveRecordingScheduleData(ref datas);

                // 個別設定はクリアしておく。
                ClearTerminalDataRecordingSchedule(datas);
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// チェックボックスの内容を保存する。
        /// </summary>
        /// <param name="datas"></param>
        /// <param name="strKey"></param>
        /// <param name="chkbox"></param>
        private void SaveCheckBoxData(ref SupportTool.ConfigFiles.TerminalDataList datas, string strKey, System.Windows.Forms.CheckBox chkbox)
        {
            try
            {
                // Checked is "1" and unchecked is "2", the same encoding the SIF radios use.
                // Unlike the radios, a checkbox always writes a value.
                string strValue = (chkbox.Checked ? "1" : "2");
                SSCommon.TDataListWrite(ref datas, strKey, strValue);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 週間スケジュール設定データ更新処理(タブ：録画設定)
        /// </summary>
        /// <param name="datas">比較用データ一覧</param>
        private void SaveRecordingScheduleData(ref SupportTool.ConfigFiles.TerminalDataList datas)
        {
            // Weekly schedule grid on the recording tab. Each row carries entries for every day in
            // day-specific column groups.
            SupportTool.Controls.BaseGrid grd = m_Recording.gdWeeklySchedule;
            try
            {
                // A disabled grid leaves datas.RecordingWeeklySched exactly as it was, with no
                // clearing or sorting.
                if (false == grd.Enabled)
                {
                    return;
                }

                // Day indexes 0 to 6 are each emptied or created first. This keeps old entries
                // from surviving and guarantees the later Add calls find the day's dictionary.
                for (int i = 0; i < 7; ++i)
                {
                    // 管理テーブルに該当する曜日を用意しておく。
                    if (datas.RecordingWeeklySched.ContainsKey(i))
                    {
                        datas.RecordingWeeklySched[i].Clear();
                    }
                    else
                    {
                        datas.RecordingWeeklySched.Add(i, new Dictionary<int, string>());
                    }

                    // データをコレクションへ保存する。
                    for (int row = (grd.Rows.Fixed + grd.Rows.Frozen); row < grd.Rows.Count; row++)
                    {
                        // Every grid row is offered for every day. The callee picks that day's
                        // columns and skips rows whose start hour is empty.
                        SaveRecordingWeeklyScheduleOneData(ref datas, row, i);
                    }
                }

                // 保存してからスケジュール順にソートしなおす。
                List<string> list = new List<string>();
                // Indexes by i up to Count, so it assumes the dictionary keys are exactly 0 to
                // Count-1. The loop above provides 0 to 6, and any other key would break that
                // assumption.
                for (int i = 0; i < datas.RecordingWeeklySched.Count; ++i)
                {
                    if (0 < datas.RecordingWeeklySched[i].Count)
                    {
                        list.Clear();
                        foreach (int key in datas.RecordingWeeklySched[i].Keys)
                        {
                            list.Add(datas.RecordingWeeklySched[i][key]);
                        }
                        // Default string sort orders entries by start time only when hours and
                        // minutes have a fixed width. For example, "08:30&&&..." sorts before
                        // "17:00&&&...".
                        list.Sort();

                        // 既存のデータは削除しておく。
                        datas.RecordingWeeklySched[i] = new Dictionary<int, string>();
                        // Renumbers the sorted entries from 1, discarding the grid's serial keys.
                        // For example, {5:"17:00..", 2:"08:30.."} becomes {1:"08:30..",
                        // 2:"17:00.."}.
                        for (int j = 0; j < list.Count; ++j)
                        {
                            // ソートしたならディクショナリーに詰めなおしておく。
                            datas.RecordingWeeklySched[i].Add((j + 1), list[j]);
                        }
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// レコードデータ更新処理(タブ：録画設定)
        /// </summary>
        /// <param name="datas">比較用データ一覧</param>
        /// <param name="row">対象行</param>
        /// <param name="dayOfWeek">対象曜日</param>
        private void SaveRecordingWeeklyScheduleOneData(ref SupportTool.ConfigFiles.TerminalDataList datas, int row, int dayOfWeek)
        {
            // Same grid the caller iterates. The row index refers to its rows.
            SupportTool.Controls.BaseGrid grd = m_Recording.gdWeeklySchedule;

            try
            {
                // 開始UDの列番号を取得
                int firstCol = GetRecordingFirstCellColByDay(dayOfWeek);
                // 開始UDの開始時分を取得
                string strHour = SSCommon.TryParseString(grd.GetData(row, firstCol));

                // 毎日、毎週それぞれの最初のセルは空文字列をいれてあります。
                // その列の区切り線としてのみ使用しているため、ここではデータを保存をしない。
                if( string.IsNullOrEmpty(strHour) )
                {
                    return;
                }

                // 開始UDの開始時分を取得
                string strMinute = SSCommon.TryParseString(grd.GetData(row, firstCol + 1));
                // 終了UDの終了時分を取得
                string strEndHour = SSCommon.TryParseString(grd.GetData(row, firstCol + 2));
                // For the given day, columns firstCol to firstCol+3 hold the start hour, start
                // minute, end hour and end minute, and column 0 holds the serial used as the key.
                // The stored text is "H:M&&&EH:EM", such as "08:30&&&17:00". Dictionary.Add throws
                // if two rows share a serial, and the catch rethrows.
                string strEndMinute = SSCommon.TryParseString(grd.GetData(row, firstCol + 3));
                // 日をキーとしたときの連番を取得
                int rowKey = SSCommon.TryParseInt32(grd.GetData(row, 0));

                // 開始UDの開始時分&終了UDの終了時分
                string strData = strHour + ":" + strMinute + "&&&" + strEndHour + ":" + strEndMinute;
                // コレクションに値を用意しておく。
                datas.RecordingWeeklySched[dayOfWeek].Add(rowKey, strData);
            }
            catch (Exception)
            {
                // Rethrows so a bad row aborts the whole schedule save in the caller.
                throw;
            }
        }

        #endregion

        #region 位置情報通知関連

        /// <summary>
        /// データ更新処理(タブ：位置情報通知)
        /// </summary>
        /// <param name="datas">比較用データ一覧</param>
        private void SaveLocationData(ref SupportTool.ConfigFiles.TerminalDataList datas)
        {
            try
            {
                // When the message combo is disabled, the whole location tab is skipped, including
                // the four authentication keys.
                if (false == m_Location.cmbMessage.Enabled)
                {
                    return;
                }

                // IX側
                string strNumKey = "FU_LOCATION_MESSAGE_TALK_NO";
                // The talk message is stored as a pair of keys, a number key and a custom key.
                string strCustomKey = "FU_LOCATION_MESSAGE_TALK_CUSTOM";
                string strValue = SSCommon.TryParseString(m_Location.cmbMessage.SelectedItem);
                // Hands the selected item's text and both key names to SaveSoundDataNewIx, which
                // writes the selection into datas.
                SaveSoundDataNewIx(ref datas, strNumKey, strCustomKey, strValue);

                // 認証キー01～04
                SaveLocationKeyReceiptOneData(ref datas, m_Location.txtAuthenticationKey01, m_Location.cmbMessage01, "FU_LOCATION_MESSAGE_KEY_NO_1", "FU_LOCATION_MESSAGE_KEY_CUSTOM_1");
                // Keys 2 to 4 repeat the same authentication key and message set, with the setting
                // names numbered to match.
                SaveLocationKeyReceiptOneData(ref datas, m_Location.txtAuthenticationKey02, m_Location.cmbMessage02, "FU_LOCATION_MESSAGE_KEY_NO_2", "FU_LOCATION_MESSAGE_KEY_CUSTOM_2");
                SaveLocationKeyReceiptOneData(ref datas, m_Location.txtAuthenticationKey03, m_Location.cmbMessage03, "FU_LOCATION_MESSAGE_KEY_NO_3", "FU_LOCATION_MESSAGE_KEY_CUSTOM_3");
                SaveLocationKeyReceiptOneData(ref datas, m_Location.txtAuthenticationKey04, m_Location.cmbMessage04, "FU_LOCATION_MESSAGE_KEY_NO_4", "FU_LOCATION_MESSAGE_KEY_CUSTOM_4");
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// データ更新処理内の1セット分データ分を保存する
        /// </summary>
        /// <param name="datas"></param>
        /// <param name="txtKey"></param>
        /// <param name="cmbMessage"></param>
        /// <param name="strKeySoundNo"></param>
        /// <param name="strKeyCustomNo"></param>
        private void SaveLocationKeyReceiptOneData(ref SupportTool.ConfigFiles.TerminalDataList datas,
                                                   SupportTool.Controls.BaseTextBox txtKey,
                                                   SupportTool.Controls.BaseComboBox cmbMessage,
                                                   string strKeySoundNo,
                                                   string strKeyCustomNo)
        {
            try
            {
                // 認証キーの保存。
                string strKeyValue = txtKey.Text;
                // The authentication key text is written as typed under the text box's own
                // KeyName.
                SSCommon.TDataListWrite(ref datas, txtKey.KeyName, strKeyValue);
                // 認証キーボックス番号・任意番号の保存。
                string strSoundValue = SSCommon.TryParseString(cmbMessage.SelectedItem);
                // The message choice for this key goes through the same SaveSoundDataNewIx path as
                // the talk message, using this set's number and custom keys.
                SaveSoundDataNewIx(ref datas, strKeySoundNo, strKeyCustomNo, strSoundValue);
            }
            catch (Exception)
            {
                throw;
            }
        }

        #endregion

        #region チャイム関連

        /// <summary>
        /// データ更新処理(タブ：チャイム)
        /// </summary>
        /// <param name="datas">比較用データ一覧</param>
        private void SaveChimeData(ref SupportTool.ConfigFiles.TerminalDataList datas)
        {
            // Weekly chime grid. It is rebuilt per day in the same way as the recording weekly
            // schedule.
            SupportTool.Controls.BaseGrid grd = m_Chime.gdWeeklySchedule;
            try
            {
                // A disabled grid leaves all chime data untouched, including the individual
                // schedule and the clearing step below.
                if (false == grd.Enabled)
                {
                    return;
                }

                // Prepares an empty dictionary for each day 0 to 6 before rows are added, so
                // earlier chime entries are dropped.
                for (int i = 0; i < 7; ++i)
                {
                    // 管理テーブルに該当する曜日を用意しておく。
                    if (datas.ChimeWeeklySched.ContainsKey(i))
                    {
                        datas.ChimeWeeklySched[i].Clear();
                    }
                    else
                    {
                        datas.ChimeWeeklySched.Add(i, new Dictionary<int, string>());
                    }

                    // データをコレクションへ保存する。
                    for (int row = (grd.Rows.Fixed + grd.Rows.Frozen); row < grd.Rows.Count; row++)
                    {
                        // Each row is offered for each day. Rows with an empty start hour in that
                        // day's columns are skipped by the callee.
                        SaveChimeWeeklyScheduleOneData(ref datas, row, i);
                    }
                }

                // 保存してからスケジュール順にソートしなおす。
                List<string> list = new List<string>();
                // Assumes the day keys are exactly 0 to Count-1, as the loop above creates them.
                for (int i = 0; i < datas.ChimeWeeklySched.Count; ++i)
                {
                    if (0 < datas.ChimeWeeklySched[i].Count)
                    {
                        list.Clear();
                        foreach (int key in datas.ChimeWeeklySched[i].Keys)
                        {
                            list.Add(datas.ChimeWeeklySched[i][key]);
                        }
                        // Sorting "H:M&&&..." strings orders the chimes by start time when times
                        // are zero-padded.
                        list.Sort();

                        // 既存のデータは削除しておく。
                        datas.ChimeWeeklySched[i] = new Dictionary<int, string>();
                        // Renumbers the sorted chimes from 1 into a fresh dictionary, replacing
                        // the grid serials.
                        for (int j = 0; j < list.Count; ++j)
                        {
                            // ソートしたならディクショナリーに詰めなおしておく。
                            datas.ChimeWeeklySched[i].Add((j + 1), list[j]);
                        }
                    }
                }

                // チャイム個別設定
                SaveChimeIndividualScheduleData(ref datas, m_ChimeCalendarDate);

                // 録画・チャイム以外の場合は個別設定はクリア
                ClearTerminalDataChime(datas);
            }
            catch (Exception)
            {
                // Rethrows. An exception here skips the individual schedule save and the clearing
                // that follow the weekly rebuild.
                throw;
            }
        }

        /// <summary>
        /// レコードデータ更新処理(タブ：チャイム)
        /// </summary>
        /// <param name="datas">比較用データ一覧</param>
        /// <param name="row">対象行</param>
        /// <param name="dayOfWeek">対象曜日</param>
        private void SaveChimeWeeklyScheduleOneData(ref SupportTool.ConfigFiles.TerminalDataList datas, int row, int dayOfWeek)
        {
            // Reads from the weekly chime grid. For each day, the columns hold the start hour,
            // start minute and sound selection.
            SupportTool.Controls.BaseGrid grd = m_Chime.gdWeeklySchedule;

            try
            {
                // 開始UDの列番号を取得
                int firstCol = GetChimeFirstCellColByDay(dayOfWeek);
                // 開始UDの開始時分を取得
                string strHour = SSCommon.TryParseString(grd.GetData(row, firstCol));

                // 毎日、毎週それぞれの最初のセルは空文字列をいれてあります。
                // その列の区切り線としてのみ使用しているため、ここではデータを保存をしない。
                if (string.IsNullOrEmpty(strHour))
                {
                    // Skips rows with no start hour for this day, so nothing is added for them.
                    return;
                }

                // 開始UDの開始時分を取得
                string strMinute = SSCommon.TryParseString(grd.GetData(row, firstCol + 1));
                // チャイム放送CHを取得
                string strSoundIndex = SSCommon.TryParseString(grd.GetData(row, firstCol + 2));

                // S_No
                string strValueS_No = string.Empty;
                // チャイム放送CHの「＊：音声ファイル(任意)」選択時は、S_No.「00」にする。フラグ情報0に「1」を設定する
                // フラグ情報 "1"任意選択, "0"任意未選択
                string strFlag = string.Empty;
                // IX-EA、IX-EATの場合、利用可能なチャイムが異なるため情報を変更
                if ("IX-EA" == m_DeviceTypeName || "IX-EAT" == m_DeviceTypeName || "IX-DVM" == m_DeviceTypeName || "IX-FA" == m_DeviceTypeName)
                {
                    // The device type chooses the default sound table. IX-EA, IX-EAT, IX-DVM and
                    // IX-FA share the EA_FA table, IX-SPMIC has its own, and every other type uses
                    // the general table. strFlag is filled through ref.
                    strValueS_No = SSCommon.GetSoundIndexFromValueVer3(strSoundIndex, datas.UserSounds, ComboBoxItems.DefaultSoundVer3EA_FA, ref strFlag);
                }
                else if ("IX-SPMIC" == m_DeviceTypeName)
                {
                    strValueS_No = SSCommon.GetSoundIndexFromValueVer3(strSoundIndex, datas.UserSounds, ComboBoxItems.DefaultSoundVer3SPMIC, ref strFlag);
                }
                else
                {
                    // The stored chime text is "H:M&&&S_No&&&flag", keyed by the column 0 serial.
                    // A duplicate serial makes Dictionary.Add throw.
                    strValueS_No = SSCommon.GetSoundIndexFromValueVer3(strSoundIndex, datas.UserSounds, ComboBoxItems.DefaultSoundVer3, ref strFlag);
                }

                // 日をキーとしたときの連番を取得
                int rowKey = SSCommon.TryParseInt32(grd.GetData(row, 0));
                // 開始UDの開始時分&チャイム放送選択&チャイム音選択
                string strData = strHour + ":" + strMinute + "&&&" + strValueS_No + "&&&" + strFlag;

                // コレクションに値を用意しておく。
                datas.ChimeWeeklySched[dayOfWeek].Add(rowKey, strData);
            }
            catch (Exception)
            {
                // Rethrows so the weekly save fails as a whole.
                throw;
            }
        }
        
        /// <summary>
        /// データ更新処理(チャイム個別スケジュール)
        /// </summary>
        /// <param name="datas">比較用データ一覧</param>
        /// <param name="dt">対象スケジュール日付</param>
        private void SaveChimeIndividualScheduleData(ref SupportTool.ConfigFiles.TerminalDataList datas, DateTime dt)
        {
            // Holds the chimes for a single date, dt. Each row's column 1 user data indexes
            // m_ChimeIndividualScheduleData.
            SupportTool.Controls.BaseGrid grd = m_Chime.gdIndividualSchedule;

            // チャイム情報一覧インデックス
            int chimeDataIndex = 0;
            // チャイムコレクション格納用値
            string chimeValue = string.Empty;

            try
            {
                // A disabled grid leaves the individual schedule for this date untouched.
                if (false == grd.Enabled)
                {
                    return;
                }

                // コレクションに同じ日付のデータが存在ある場合はクリアしておく
                string strDate = SSCommon.GetDateString(dt);
                // The date's entry is removed first and recreated only when at least one row is
                // saved. A date with no valid rows therefore ends up absent rather than empty.
                if (datas.ChimeIndividualSched.ContainsKey(strDate))
                {
                    datas.ChimeIndividualSched.Remove(strDate);
                }

                // データをコレクションへ保存する。
                int no = 1;
                // no starts at 1 and increases only for saved rows, so keys stay contiguous. For
                // example, rows with indexes 3, -1 and 0 produce keys 1 and 2.
                for (int row = (grd.Rows.Fixed + grd.Rows.Frozen); row < grd.Rows.Count; row++)
                {
                    // A negative index means the row has no schedule data behind it, and such rows
                    // are skipped.
                    chimeDataIndex = SSCommon.TryParseInt32(grd.GetUserData(row, 1));
                    if (0 <= chimeDataIndex)
                    {
                        string strSoundIndex = string.Empty;
                        string strFlag = string.Empty;
                        // IX-EA、IXーEATの場合、利用可能なチャイムが異なるため情報を変更
                        if ("IX-EA" == m_DeviceTypeName || "IX-EAT" == m_DeviceTypeName || "IX-DVM" == m_DeviceTypeName || "IX-FA" == m_DeviceTypeName)
                        {
                            // Uses the same device-type table choice as the weekly chime, but
                            // takes the sound from the stored schedule data instead of a grid
                            // cell.
                            strSoundIndex = SSCommon.GetSoundIndexFromValueVer3(m_ChimeIndividualScheduleData[chimeDataIndex].ChimeSound, datas.UserSounds, ComboBoxItems.DefaultSoundVer3EA_FA, ref strFlag);
                        }
                        else if ("IX-SPMIC" == m_DeviceTypeName)
                        {
                            strSoundIndex = SSCommon.GetSoundIndexFromValueVer3(m_ChimeIndividualScheduleData[chimeDataIndex].ChimeSound, datas.UserSounds, ComboBoxItems.DefaultSoundVer3SPMIC, ref strFlag);
                        }
                        else
                        {
                            strSoundIndex = SSCommon.GetSoundIndexFromValueVer3(m_ChimeIndividualScheduleData[chimeDataIndex].ChimeSound, datas.UserSounds, ComboBoxItems.DefaultSoundVer3, ref strFlag);
                        }

                        // The time also comes from m_ChimeIndividualScheduleData, not from the
                        // grid cells. The value has the same "H:M&&&S_No&&&flag" shape as the
                        // weekly entries.
                        chimeValue = m_ChimeIndividualScheduleData[chimeDataIndex].StartTimeH + ":" +
                                      m_ChimeIndividualScheduleData[chimeDataIndex].StartTimeM +
                                      "&&&" +
                                      strSoundIndex +
                                      "&&&" +
                                      strFlag;
                        // Creates the date's dictionary lazily on the first saved row, after the
                        // removal above.
                        if (!datas.ChimeIndividualSched.ContainsKey(strDate))
                        {
                            datas.ChimeIndividualSched.Add(strDate, new Dictionary<int, string>());
                        }
                        datas.ChimeIndividualSched[strDate].Add(no, chimeValue);
                        ++no;
                    }
                }
            }
            catch (Exception)
            {
                // Rethrows. An exception partway through can leave the date holding only the rows
                // added so far.
                throw;
            }
        }

        #endregion

        #region セキュリティ(IEEE-802.1X)関連
        /// <summary>
        /// データ更新処理(タブ：セキュリティ(IEEE-802.1X))
        /// </summary>
        /// <param name="datas">比較用データ一覧</param>
        private void SaveSecurityData(ref SupportTool.ConfigFiles.TerminalDataList datas)
        {
            try
            {
                // The 802.1X use flag is the checked radio's Value. Neither checked leaves the key
                // unwritten.
                if (m_IEEE8021X.rbIeeeUse.Checked)
                {
                    SSCommon.TDataListWrite(ref datas, "FU_SECURITY_IEEE802.1X", m_IEEE8021X.rbIeeeUse.Value);
                }
                else if (m_IEEE8021X.rbIeeeNotUse.Checked)
                {
                    SSCommon.TDataListWrite(ref datas, "FU_SECURITY_IEEE802.1X", m_IEEE8021X.rbIeeeNotUse.Value);
                }
                // The EAP method is TLS or PEAP from the radios, following the same checked-Value
                // rule.
                if (m_IEEE8021X.rbTls.Checked)
                {
                    SSCommon.TDataListWrite(ref datas, "FU_SECURITY_EAP_SYSTEM", m_IEEE8021X.rbTls.Value);
                }
                else if (m_IEEE8021X.rbPeap.Checked)
                {
                    SSCommon.TDataListWrite(ref datas, "FU_SECURITY_EAP_SYSTEM", m_IEEE8021X.rbPeap.Value);
                }
                // The user name and password are written as typed, whichever use and EAP method
                // radios are selected.
                SSCommon.TDataListWrite(ref datas, "FU_SECURITY_EAP_USER_NAME", m_IEEE8021X.txtEapUserName.Text);
                SSCommon.TDataListWrite(ref datas, "FU_SECURITY_EAP_USER_PASS", m_IEEE8021X.txtEapPassword.Text);
            }
            catch ( Exception )
            {
                // Rethrows to the caller unchanged.
                throw;
            }
        }
        #endregion
    }
}
