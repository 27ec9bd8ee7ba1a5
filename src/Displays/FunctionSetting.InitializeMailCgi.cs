/*
 * Sets up the mail and CGI setting controls on the function-setting screen. Each input control
 * gets the setting key it belongs to, and the combo boxes are filled with their choices from
 * ComboBoxItems. The trigger grid gets a caption row for each entry of m_MailTriggerKeyNameList
 * and checkbox columns. A map from each trigger key to ten numbered sub-keys is also built.
 * InitializeMail reads m_MailTriggerKeyNameList and adds to m_MailTriggerKeyNameDic, so that list
 * must be filled before it runs. Because the combo items are appended and the map entries are
 * added, each initializer is meant to run once per screen.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using C1.Win.C1FlexGrid;
using SupportTool.ConfigFiles;
using SupportTool.Controls;
using SupportTool.Forms;

namespace SupportTool.Displays
{
    /// <summary>
    /// 機能設定を扱うクラスです。
    /// </summary>
    public partial class FunctionSetting : ChildDisplay
    {
        #region Internal methods

        /// <summary>
        /// メール設定。
        /// </summary>
        private void InitializeMail()
        {
            // Kept in a local so the same grid can be passed to BeginUpdate and, in the finally
            // block, to EndUpdate.
            var grid = this.m_Mail.gdTrigger;

            try
            {
                // Suspends grid repainting while columns and rows are set up; the matching
                // EndUpdate sits in finally so painting resumes even when a step below throws.
                grid.BeginUpdate();

                // SMTPサーバーアドレス/ポート
                this.m_Mail.txtSMTPServer.KeyName = "FU_SMTP_SERVER_NAME";
                // Each KeyName string below must match, character for character, the setting key
                // used wherever the control's value is loaded or saved; a mistyped name links the
                // control to a different or unknown key.
                this.m_Mail.txtSMTPPort.KeyName = "FU_SMTP_PORT_NO";
                // 暗号化
                this.m_Mail.rbSMTPNone.KeyName = "FU_SMTP_CRYPT_METHOD";
                // All three encryption radio buttons share one key, so they are alternative values
                // of a single setting rather than three separate settings; unlike the CGI radios,
                // no Value is assigned to them here.
                this.m_Mail.rbTLS.KeyName = "FU_SMTP_CRYPT_METHOD";
                this.m_Mail.rbStartTLS.KeyName = "FU_SMTP_CRYPT_METHOD";
                // SMTP認証
                this.m_Mail.cmbSMTP.KeyName = "FU_SMTP_AUTHENTICATION";
                // 認証方式
                this.m_Mail.cmbAuthMode.KeyName = "FU_SMTP_AUTH_MODE";
                // 認証ID/パスワード
                this.m_Mail.txtId.KeyName = "FU_AUTH_ID";
                // The password box is bound the same way as the other text boxes; nothing here
                // treats it differently.
                this.m_Mail.txtPassword.KeyName = "FU_AUTH_PASSWORD";
                // 送信先1〜10
                this.m_Mail.txtTransAddress1.KeyName = "FU_DST_EMAIL_ADDR_1";
                // The number in each control name matches the number in its key, and that number
                // also identifies the destination slot in the send-time and interval keys below.
                // For example, txtTransAddress3 and cmbFixedLogH3 both refer to
                // FU_DST_EMAIL_ADDR_3.
                this.m_Mail.txtTransAddress2.KeyName = "FU_DST_EMAIL_ADDR_2";
                this.m_Mail.txtTransAddress3.KeyName = "FU_DST_EMAIL_ADDR_3";
                this.m_Mail.txtTransAddress4.KeyName = "FU_DST_EMAIL_ADDR_4";
                this.m_Mail.txtTransAddress5.KeyName = "FU_DST_EMAIL_ADDR_5";
                this.m_Mail.txtTransAddress6.KeyName = "FU_DST_EMAIL_ADDR_6";
                this.m_Mail.txtTransAddress7.KeyName = "FU_DST_EMAIL_ADDR_7";
                this.m_Mail.txtTransAddress8.KeyName = "FU_DST_EMAIL_ADDR_8";
                this.m_Mail.txtTransAddress9.KeyName = "FU_DST_EMAIL_ADDR_9";
                this.m_Mail.txtTransAddress10.KeyName = "FU_DST_EMAIL_ADDR_10";
                // 送信管理者
                this.m_Mail.txtAdminAddress.KeyName = "FU_DST_EMAIL_ADMIN_ADDR";
                // 通常呼出件名
                this.m_Mail.txtNormalCall.KeyName = "FU_NORMAL_CALL_SUBJECT";
                // 通常呼受話件名
                this.m_Mail.txtNormalCallRecv.KeyName = "FU_NORMAL_CALL_RECEIVE_SUBJECT";
                // 優先呼出件名
                this.m_Mail.txtPriority.KeyName = "FU_PRIOR_CALL_SUBJECT";
                // 優先呼受話件名
                this.m_Mail.txtPriorityRecv.KeyName = "FU_PRIOR_CALL_RECEIVE_SUBJECT";
                // 緊急呼出件名
                this.m_Mail.txtUrgent.KeyName = "FU_URGENT_CALL_SUBJECT";
                // 緊急呼受話件名
                this.m_Mail.txtUrgentRecv.KeyName = "FU_URGENT_CALL_RECEIVE_SUBJECT";
                // 解錠状態通知件名
                this.m_Mail.txtUnLockState.KeyName = "FU_UNLOCK_STATE_NOTIFY_SUBJECT";
                // 接続エラー通知件名
                this.m_Mail.txtCallFail.KeyName = "FU_CALL_FAIL_SUBJECT";
                // 復旧通知件名
                this.m_Mail.txtRestored.KeyName = "FU_RESTORED_NOTIFY_SUBJECT";
                // データリンクエラー通知件名
                this.m_Mail.txtTransError.KeyName = "FU_DATALINK_ERROR_SUBJECT";
                // 装置再起動通知件名
                this.m_Mail.txtRestart.KeyName = "FU_DEVICE_RESTART_SUBJECT";
                // 録画ファル格納満杯通知件名
                this.m_Mail.txtRecFull.KeyName = "FU_REC_FULL_SUBJECT";                
                // SD異常通知件名
                this.m_Mail.txtSdCardError.KeyName = "FU_SD_ERROR_SUBJECT";
                // 回線監視正常通知件名
                this.m_Mail.txtLineSupervisionNormal.KeyName = "FU_LINE_SUPERVISION_NORMAL_SUBJECT";
                // 回線監視異常通知件名
                this.m_Mail.txtLineSupervisionAbnormal.KeyName = "FU_LINE_SUPERVISION_ABNORMAL_SUBJECT";
                // 機器トラブル監視正常通知件名
                this.m_Mail.txtTroubleSupervisionNormal.KeyName = "FU_TROUBLE_SUPERVISION_NORMAL_SUBJECT";
                // 機器トラブル監視異常通知件名
                this.m_Mail.txtTroubleSupervisionAbnormal.KeyName = "FU_TROUBLE_SUPERVISION_ABNORMAL_SUBJECT";
                // 定期ログ送信 1〜10
                this.m_Mail.cmbFixedLogSend1.KeyName = "FU_PERIODIC_SEND_LOG_1";
                // There is one periodic-log switch per destination slot, numbered 1 to 10 to match
                // the address boxes.
                this.m_Mail.cmbFixedLogSend2.KeyName = "FU_PERIODIC_SEND_LOG_2";
                this.m_Mail.cmbFixedLogSend3.KeyName = "FU_PERIODIC_SEND_LOG_3";
                this.m_Mail.cmbFixedLogSend4.KeyName = "FU_PERIODIC_SEND_LOG_4";
                this.m_Mail.cmbFixedLogSend5.KeyName = "FU_PERIODIC_SEND_LOG_5";
                this.m_Mail.cmbFixedLogSend6.KeyName = "FU_PERIODIC_SEND_LOG_6";
                this.m_Mail.cmbFixedLogSend7.KeyName = "FU_PERIODIC_SEND_LOG_7";
                this.m_Mail.cmbFixedLogSend8.KeyName = "FU_PERIODIC_SEND_LOG_8";
                this.m_Mail.cmbFixedLogSend9.KeyName = "FU_PERIODIC_SEND_LOG_9";
                this.m_Mail.cmbFixedLogSend10.KeyName = "FU_PERIODIC_SEND_LOG_10";
                // 定期ログ送信件名
                this.m_Mail.txtFixedLogSend.KeyName = "FU_PERIODIC_SEND_LOG_SUBJECT";
                // 送信時刻＜時＞1〜10
                this.m_Mail.cmbFixedLogH1.KeyName = "FU_DST_EMAIL_ADDR_1_SEND_TIME_HOUR";
                // Hour combos are paired with destination slots by the number in the key:
                // cmbFixedLogHn uses FU_DST_EMAIL_ADDR_n_SEND_TIME_HOUR.
                this.m_Mail.cmbFixedLogH2.KeyName = "FU_DST_EMAIL_ADDR_2_SEND_TIME_HOUR";
                this.m_Mail.cmbFixedLogH3.KeyName = "FU_DST_EMAIL_ADDR_3_SEND_TIME_HOUR";
                this.m_Mail.cmbFixedLogH4.KeyName = "FU_DST_EMAIL_ADDR_4_SEND_TIME_HOUR";
                this.m_Mail.cmbFixedLogH5.KeyName = "FU_DST_EMAIL_ADDR_5_SEND_TIME_HOUR";
                this.m_Mail.cmbFixedLogH6.KeyName = "FU_DST_EMAIL_ADDR_6_SEND_TIME_HOUR";
                this.m_Mail.cmbFixedLogH7.KeyName = "FU_DST_EMAIL_ADDR_7_SEND_TIME_HOUR";
                this.m_Mail.cmbFixedLogH8.KeyName = "FU_DST_EMAIL_ADDR_8_SEND_TIME_HOUR";
                this.m_Mail.cmbFixedLogH9.KeyName = "FU_DST_EMAIL_ADDR_9_SEND_TIME_HOUR";
                this.m_Mail.cmbFixedLogH10.KeyName = "FU_DST_EMAIL_ADDR_10_SEND_TIME_HOUR";
                // 送信時刻＜分＞1〜10
                this.m_Mail.cmbFixedLogM1.KeyName = "FU_DST_EMAIL_ADDR_1_SEND_TIME_MINUTE";
                // Minute combos follow the same slot numbering as the hour combos, so slot n's
                // send time is read from cmbFixedLogHn together with cmbFixedLogMn.
                this.m_Mail.cmbFixedLogM2.KeyName = "FU_DST_EMAIL_ADDR_2_SEND_TIME_MINUTE";
                this.m_Mail.cmbFixedLogM3.KeyName = "FU_DST_EMAIL_ADDR_3_SEND_TIME_MINUTE";
                this.m_Mail.cmbFixedLogM4.KeyName = "FU_DST_EMAIL_ADDR_4_SEND_TIME_MINUTE";
                this.m_Mail.cmbFixedLogM5.KeyName = "FU_DST_EMAIL_ADDR_5_SEND_TIME_MINUTE";
                this.m_Mail.cmbFixedLogM6.KeyName = "FU_DST_EMAIL_ADDR_6_SEND_TIME_MINUTE";
                this.m_Mail.cmbFixedLogM7.KeyName = "FU_DST_EMAIL_ADDR_7_SEND_TIME_MINUTE";
                this.m_Mail.cmbFixedLogM8.KeyName = "FU_DST_EMAIL_ADDR_8_SEND_TIME_MINUTE";
                this.m_Mail.cmbFixedLogM9.KeyName = "FU_DST_EMAIL_ADDR_9_SEND_TIME_MINUTE";
                this.m_Mail.cmbFixedLogM10.KeyName = "FU_DST_EMAIL_ADDR_10_SEND_TIME_MINUTE";
                // 送信間隔＜日＞1〜10
                this.m_Mail.cmbFixedLogInterval1.KeyName = "FU_DST_EMAIL_ADDR_1_SEND_INTERVAL";
                // Interval combos complete each slot's schedule, which is made of an hour, a
                // minute and an interval, all keyed by the same slot number.
                this.m_Mail.cmbFixedLogInterval2.KeyName = "FU_DST_EMAIL_ADDR_2_SEND_INTERVAL";
                this.m_Mail.cmbFixedLogInterval3.KeyName = "FU_DST_EMAIL_ADDR_3_SEND_INTERVAL";
                this.m_Mail.cmbFixedLogInterval4.KeyName = "FU_DST_EMAIL_ADDR_4_SEND_INTERVAL";
                this.m_Mail.cmbFixedLogInterval5.KeyName = "FU_DST_EMAIL_ADDR_5_SEND_INTERVAL";
                this.m_Mail.cmbFixedLogInterval6.KeyName = "FU_DST_EMAIL_ADDR_6_SEND_INTERVAL";
                this.m_Mail.cmbFixedLogInterval7.KeyName = "FU_DST_EMAIL_ADDR_7_SEND_INTERVAL";
                this.m_Mail.cmbFixedLogInterval8.KeyName = "FU_DST_EMAIL_ADDR_8_SEND_INTERVAL";
                this.m_Mail.cmbFixedLogInterval9.KeyName = "FU_DST_EMAIL_ADDR_9_SEND_INTERVAL";
                this.m_Mail.cmbFixedLogInterval10.KeyName = "FU_DST_EMAIL_ADDR_10_SEND_INTERVAL";
                // 画像ファイル添付
                this.m_Mail.rbOn.KeyName = "FU_EMAIL_FILE_ATTACH";
                // The attach-file on/off radios share one key like the encryption radios, and no
                // Value is assigned to them here.
                this.m_Mail.rbOff.KeyName = "FU_EMAIL_FILE_ATTACH";
                // 画像ファイル名
                this.m_Mail.txtImageName.KeyName = "FU_EMAIL_ATTACH_FILE_NAME";

                // 項目部品
                this.m_Mail.cmbSMTP.Items.AddRange(ComboBoxItems.OnOrOff.Values.ToArray());
                // Only the Values of these ComboBoxItems collections go into the lists, so the
                // combo boxes show those values and not the collections' keys.
                this.m_Mail.cmbAuthMode.Items.AddRange(ComboBoxItems.SmtpAuthMode.Values.ToArray());
                // Each of the ten log-send combos gets its own array built from the same
                // enable/disable values, so they all offer the same choices.
                this.m_Mail.cmbFixedLogSend1.Items.AddRange(ComboBoxItems.MakeEnableOrDisable.Values.ToArray());
                this.m_Mail.cmbFixedLogSend2.Items.AddRange(ComboBoxItems.MakeEnableOrDisable.Values.ToArray());
                this.m_Mail.cmbFixedLogSend3.Items.AddRange(ComboBoxItems.MakeEnableOrDisable.Values.ToArray());
                this.m_Mail.cmbFixedLogSend4.Items.AddRange(ComboBoxItems.MakeEnableOrDisable.Values.ToArray());
                this.m_Mail.cmbFixedLogSend5.Items.AddRange(ComboBoxItems.MakeEnableOrDisable.Values.ToArray());
                this.m_Mail.cmbFixedLogSend6.Items.AddRange(ComboBoxItems.MakeEnableOrDisable.Values.ToArray());
                this.m_Mail.cmbFixedLogSend7.Items.AddRange(ComboBoxItems.MakeEnableOrDisable.Values.ToArray());
                this.m_Mail.cmbFixedLogSend8.Items.AddRange(ComboBoxItems.MakeEnableOrDisable.Values.ToArray());
                this.m_Mail.cmbFixedLogSend9.Items.AddRange(ComboBoxItems.MakeEnableOrDisable.Values.ToArray());
                this.m_Mail.cmbFixedLogSend10.Items.AddRange(ComboBoxItems.MakeEnableOrDisable.Values.ToArray());
                // The hour list is added as a whole, and then a blank entry is taken out if one
                // exists, so no send-time combo can offer an empty hour. If the list held a blank
                // plus the real hours, only the real hours remain.
                this.m_Mail.cmbFixedLogH1.Items.AddRange(ComboBoxItems.HourPeriod.ToArray());
                // Remove runs only after Contains finds a blank entry; when the list has no blank,
                // the items are left exactly as added.
                if (this.m_Mail.cmbFixedLogH1.Items.Contains(string.Empty))
                {
                    this.m_Mail.cmbFixedLogH1.Items.Remove(string.Empty);
                }
                this.m_Mail.cmbFixedLogH2.Items.AddRange(ComboBoxItems.HourPeriod.ToArray());
                if (this.m_Mail.cmbFixedLogH2.Items.Contains(string.Empty))
                {
                    this.m_Mail.cmbFixedLogH2.Items.Remove(string.Empty);
                }
                this.m_Mail.cmbFixedLogH3.Items.AddRange(ComboBoxItems.HourPeriod.ToArray());
                if (this.m_Mail.cmbFixedLogH3.Items.Contains(string.Empty))
                {
                    this.m_Mail.cmbFixedLogH3.Items.Remove(string.Empty);
                }
                this.m_Mail.cmbFixedLogH4.Items.AddRange(ComboBoxItems.HourPeriod.ToArray());
                if (this.m_Mail.cmbFixedLogH4.Items.Contains(string.Empty))
                {
                    this.m_Mail.cmbFixedLogH4.Items.Remove(string.Empty);
                }
                this.m_Mail.cmbFixedLogH5.Items.AddRange(ComboBoxItems.HourPeriod.ToArray());
                if (this.m_Mail.cmbFixedLogH5.Items.Contains(string.Empty))
                {
                    this.m_Mail.cmbFixedLogH5.Items.Remove(string.Empty);
                }
                this.m_Mail.cmbFixedLogH6.Items.AddRange(ComboBoxItems.HourPeriod.ToArray());
                if (this.m_Mail.cmbFixedLogH6.Items.Contains(string.Empty))
                {
                    this.m_Mail.cmbFixedLogH6.Items.Remove(string.Empty);
                }
                this.m_Mail.cmbFixedLogH7.Items.AddRange(ComboBoxItems.HourPeriod.ToArray());
                if (this.m_Mail.cmbFixedLogH7.Items.Contains(string.Empty))
                {
                    this.m_Mail.cmbFixedLogH7.Items.Remove(string.Empty);
                }
                this.m_Mail.cmbFixedLogH8.Items.AddRange(ComboBoxItems.HourPeriod.ToArray());
                if (this.m_Mail.cmbFixedLogH8.Items.Contains(string.Empty))
                {
                    this.m_Mail.cmbFixedLogH8.Items.Remove(string.Empty);
                }
                this.m_Mail.cmbFixedLogH9.Items.AddRange(ComboBoxItems.HourPeriod.ToArray());
                if (this.m_Mail.cmbFixedLogH9.Items.Contains(string.Empty))
                {
                    this.m_Mail.cmbFixedLogH9.Items.Remove(string.Empty);
                }
                this.m_Mail.cmbFixedLogH10.Items.AddRange(ComboBoxItems.HourPeriod.ToArray());
                if (this.m_Mail.cmbFixedLogH10.Items.Contains(string.Empty))
                {
                    this.m_Mail.cmbFixedLogH10.Items.Remove(string.Empty);
                }
                // The minute combos repeat the hour pattern with MinutePeriod: the whole list is
                // added, then any blank entry is removed.
                this.m_Mail.cmbFixedLogM1.Items.AddRange(ComboBoxItems.MinutePeriod.ToArray());
                if (this.m_Mail.cmbFixedLogM1.Items.Contains(string.Empty))
                {
                    this.m_Mail.cmbFixedLogM1.Items.Remove(string.Empty);
                }
                this.m_Mail.cmbFixedLogM2.Items.AddRange(ComboBoxItems.MinutePeriod.ToArray());
                if (this.m_Mail.cmbFixedLogM2.Items.Contains(string.Empty))
                {
                    this.m_Mail.cmbFixedLogM2.Items.Remove(string.Empty);
                }
                this.m_Mail.cmbFixedLogM3.Items.AddRange(ComboBoxItems.MinutePeriod.ToArray());
                if (this.m_Mail.cmbFixedLogM3.Items.Contains(string.Empty))
                {
                    this.m_Mail.cmbFixedLogM3.Items.Remove(string.Empty);
                }
                this.m_Mail.cmbFixedLogM4.Items.AddRange(ComboBoxItems.MinutePeriod.ToArray());
                if (this.m_Mail.cmbFixedLogM4.Items.Contains(string.Empty))
                {
                    this.m_Mail.cmbFixedLogM4.Items.Remove(string.Empty);
                }
                this.m_Mail.cmbFixedLogM5.Items.AddRange(ComboBoxItems.MinutePeriod.ToArray());
                if (this.m_Mail.cmbFixedLogM5.Items.Contains(string.Empty))
                {
                    this.m_Mail.cmbFixedLogM5.Items.Remove(string.Empty);
                }
                this.m_Mail.cmbFixedLogM6.Items.AddRange(ComboBoxItems.MinutePeriod.ToArray());
                if (this.m_Mail.cmbFixedLogM6.Items.Contains(string.Empty))
                {
                    this.m_Mail.cmbFixedLogM6.Items.Remove(string.Empty);
                }
                this.m_Mail.cmbFixedLogM7.Items.AddRange(ComboBoxItems.MinutePeriod.ToArray());
                if (this.m_Mail.cmbFixedLogM7.Items.Contains(string.Empty))
                {
                    this.m_Mail.cmbFixedLogM7.Items.Remove(string.Empty);
                }
                this.m_Mail.cmbFixedLogM8.Items.AddRange(ComboBoxItems.MinutePeriod.ToArray());
                if (this.m_Mail.cmbFixedLogM8.Items.Contains(string.Empty))
                {
                    this.m_Mail.cmbFixedLogM8.Items.Remove(string.Empty);
                }
                this.m_Mail.cmbFixedLogM9.Items.AddRange(ComboBoxItems.MinutePeriod.ToArray());
                if (this.m_Mail.cmbFixedLogM9.Items.Contains(string.Empty))
                {
                    this.m_Mail.cmbFixedLogM9.Items.Remove(string.Empty);
                }
                this.m_Mail.cmbFixedLogM10.Items.AddRange(ComboBoxItems.MinutePeriod.ToArray());
                if (this.m_Mail.cmbFixedLogM10.Items.Contains(string.Empty))
                {
                    this.m_Mail.cmbFixedLogM10.Items.Remove(string.Empty);
                }

                // The interval combos are filled through SetItems with the AddressSendInterval
                // collection itself, not through Items.AddRange. The blank-removal step used for
                // hours and minutes is not applied to them.
                this.m_Mail.cmbFixedLogInterval1.SetItems(ComboBoxItems.AddressSendInterval);
                this.m_Mail.cmbFixedLogInterval2.SetItems(ComboBoxItems.AddressSendInterval);
                this.m_Mail.cmbFixedLogInterval3.SetItems(ComboBoxItems.AddressSendInterval);
                this.m_Mail.cmbFixedLogInterval4.SetItems(ComboBoxItems.AddressSendInterval);
                this.m_Mail.cmbFixedLogInterval5.SetItems(ComboBoxItems.AddressSendInterval);
                this.m_Mail.cmbFixedLogInterval6.SetItems(ComboBoxItems.AddressSendInterval);
                this.m_Mail.cmbFixedLogInterval7.SetItems(ComboBoxItems.AddressSendInterval);
                this.m_Mail.cmbFixedLogInterval8.SetItems(ComboBoxItems.AddressSendInterval);
                this.m_Mail.cmbFixedLogInterval9.SetItems(ComboBoxItems.AddressSendInterval);
                this.m_Mail.cmbFixedLogInterval10.SetItems(ComboBoxItems.AddressSendInterval);

                // Starts at 1 to leave column 0 alone, since it holds the trigger captions written
                // below. Every later column becomes a bool column with a centered checkbox image.
                for (int i = 1; i < grid.Cols.Count; i++)
                {
                    grid.Cols[i].DataType = typeof(bool);
                    grid.Cols[i].ImageAlign = ImageAlignEnum.CenterCenter;
                }

                // The first writable row comes after the header and frozen rows; with 1 fixed row
                // and 0 frozen rows, captions start at row 1.
                int index = this.m_Mail.gdTrigger.Rows.Fixed + this.m_Mail.gdTrigger.Rows.Frozen;

                // Writes one caption row per trigger key, in list order. No rows are added here,
                // so the grid must already have enough rows for every entry.
                foreach (var value in this.m_MailTriggerKeyNameList)
                {
                    // The visible caption for the trigger comes from its Code5 entry in
                    // MainDataList.HeaderCaptions, looked up by the trigger key.
                    grid.SetData(index, 0, ConfigFiles.MainDataList.HeaderCaptions[value].Code5);
                    // Stores the key itself in the cell's user data, so later code can map a grid
                    // row back to its setting key without parsing the caption.
                    grid.SetUserData(index, 0, value);
                 
                    index++;
                }

                string keyname;
                // keyname is declared outside the loops and reassigned on each pass; the empty
                // starting value is always overwritten before it is used.
                keyname = string.Empty;

                // Builds ten sub-keys for every trigger key, the same count as the ten destination
                // slots set up above. A trigger key "K" maps to "K_1" through "K_10".
                foreach (var home in m_MailTriggerKeyNameList)
                {
                    // num counts from 1 while i counts from 0, so the suffixes are 1-based like
                    // the address and send-time keys.
                    int num = 1;
                    List<string> keyList = new List<string>();
                    // The loop count of 10 fixes how many sub-keys each trigger gets; changing the
                    // number of slots means changing this bound too.
                    for (int i = 0; i < 10; i++)
                    {
                        keyname = home + "_" + num;
                        keyList.Add(keyname);
                        num++;
                    }
                    // Each trigger key is added as a new entry, so the result assumes
                    // m_MailTriggerKeyNameList holds each key once and that this method has not
                    // already filled the map.
                    m_MailTriggerKeyNameDic.Add(home, keyList);
                }
            }
            catch (Exception)
            {
                // A bare throw rethrows the original exception with its stack trace; the finally
                // block still calls EndUpdate before the exception leaves the method.
                throw;
            }
            finally
            {
                // Runs on both normal and failing exits, so the grid never stays stuck in update
                // mode.
                grid.EndUpdate();
            }
        }

        /// <summary>
        /// CGI設定の初期化を行います。
        /// </summary>
        private void InitializeCgi()
        {
            // Binds the CGI on/off radio pair; nothing else is set up for the CGI page here.
            try
            {
                // CGI使用
                this.m_CGI.rbOn.KeyName = "FU_USE_CGI";
                // Both radios use the same key, so they form one setting with two possible values.
                this.m_CGI.rbOff.KeyName = "FU_USE_CGI";
                // The value carried by each radio is set here: rbOn holds "1" and rbOff holds "2".
                // These are the strings that identify which radio belongs to the stored setting
                // value.
                this.m_CGI.rbOn.Value = "1";
                this.m_CGI.rbOff.Value = "2";
            }
            catch (Exception)
            {
                // Rethrows unchanged, the same as in InitializeMail; there is no cleanup step
                // here.
                throw;
            }
        }
        #endregion Internal methods
    }
}
