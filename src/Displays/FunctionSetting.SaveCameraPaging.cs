/*
 * Copies the function-setting screen's controls into the terminal data list taken from
 * MainDataList.TerminalList. Most values are written as strings under fixed key names through
 * SSCommon.TDataListWrite, and some grids are written as keyed rows in the list's collections.
 * IsSaveTerminalData is the entry point. It fills the electric-lock set and then passes the same
 * list by ref to the camera, paging, toilet call, SIF, recording, location, chime, security,
 * reception and toilet indicator helpers, with its own blocks of mail, CGI, screen mode and toilet
 * link writes in between. When a radio group has nothing checked, or a camera control is disabled,
 * no key is written, so the value already in the list stays.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using SupportTool.Commons;
using SupportTool.ConfigFiles;
using SupportTool.Forms;

namespace SupportTool.Displays
{
	/// <summary>
	/// 機能設定情報表示フォームクラス
	/// </summary>
	public partial class FunctionSetting : ChildDisplay
	{
		#region メソッド

		#region プライベートメソッド

		/// <summary>
		/// 端子情報データ登録処理
		/// </summary>
		/// <returns>既存データ上書きの場合かの判断</returns>
		public bool IsSaveTerminalData()
		{
			bool ret = false;

			try
			{
				// Every helper below receives this same list by ref and adds to it in turn, so the
				// order of the blocks is the order in which keys are written.
				TerminalDataList tdataList = MainDataList.TerminalList;
				string data = string.Empty;

				//エレクトリックロック情報
				tdataList.UnlockSet.Clear();
				string strParentKey = string.Empty;
				string strFirstKey = string.Empty;
				string strResult = string.Empty;
				string strVal = string.Empty;
				// Walks data rows only, starting after the fixed header rows. UnlockSet was
				// cleared just before this loop, so rows removed from the grid leave no entry
				// behind. Rows with an empty column 1 are skipped.
				for (int i = m_Elect.m_Grid.Rows.Fixed; i < m_Elect.m_Grid.Rows.Count; i++)
				{
					data = SSCommon.TryParseString(m_Elect.m_Grid.GetData(i, 1));
					if (!string.IsNullOrEmpty(data))
					{
						strParentKey = SSCommon.TryParseString(m_Elect.m_Grid.GetData(i, 3));
						// Column 1 holds display text. GetDicsStringKey turns it back into the
						// UnlockSet key, and that key decides whether column 2 carries a value.
						strFirstKey = SSCommon.GetDicsStringKey(ComboBoxItems.UnlockSet, data);
						if (strFirstKey.Equals("1"))
						{
							// Key "1" takes no value, so column 2 is also blanked in the grid
							// itself. This keeps the screen and the saved data in step.
							strVal = string.Empty;
							m_Elect.m_Grid.SetData(i, 2, strVal);
						}
						else if (strFirstKey.Equals("2"))
						{
							strVal = SSCommon.TryParseString(m_Elect.m_Grid.GetData(i, 2));
						}

						// The stored form is key, "&&&", value, under the row's column-3 parent
						// key. For example, key "2" with column 2 holding "5" gives "2&&&5", and
						// key "1" gives "1&&&".
						strResult = strFirstKey + "&&&" + strVal;
						tdataList.UnlockSet.Add(strParentKey, strResult);
					}
				}

				//NWカメラ
				this.SaveCameraData(ref tdataList);

				//ページング
				this.SavePagingData(ref tdataList);

				//トイレ呼出情報
				this.SaveToiletCallData(ref tdataList);

				//SMTPサーバ登録
				SSCommon.TDataListWrite(ref tdataList, "FU_SMTP_SERVER_NAME", m_Mail.txtSMTPServer.Text);

				//SMTPポート番号登録
				SSCommon.TDataListWrite(ref tdataList, "FU_SMTP_PORT_NO", m_Mail.txtSMTPPort.Text);

				//SMTP暗号化方式登録
				if (m_Mail.rbSMTPNone.Checked)
				{
					// FU_SMTP_CRYPT_METHOD is coded 1 for none, 2 for TLS and 3 for STARTTLS. If
					// none of the three radios is checked, the key is left as it was.
					SSCommon.TDataListWrite(ref tdataList, "FU_SMTP_CRYPT_METHOD", "1");
				}
				else if (m_Mail.rbTLS.Checked)
				{
					SSCommon.TDataListWrite(ref tdataList, "FU_SMTP_CRYPT_METHOD", "2");
				}
				else if (m_Mail.rbStartTLS.Checked)
				{
					SSCommon.TDataListWrite(ref tdataList, "FU_SMTP_CRYPT_METHOD", "3");
				}

				//SMTP認証登録
				SSCommon.TDataListWrite(ref tdataList, "FU_SMTP_AUTHENTICATION", SSCommon.GetDicsStringKey(ComboBoxItems.OnOrOff, m_Mail.cmbSMTP.Text));

				//SMTP認証方式登録
				SSCommon.TDataListWrite(ref tdataList, "FU_SMTP_AUTH_MODE", SSCommon.GetDicsStringKey(ComboBoxItems.SmtpAuthMode, m_Mail.cmbAuthMode.Text));

				//SMTP送信元ユーザー名登録
				SSCommon.TDataListWrite(ref tdataList, "FU_AUTH_ID", m_Mail.txtId.Text);

				//SMTP送信元パスワード登録
				SSCommon.TDataListWrite(ref tdataList, "FU_AUTH_PASSWORD", m_Mail.txtPassword.Text);

				//トリガ発生時の送信先1登録
				SSCommon.TDataListWrite(ref tdataList, "FU_DST_EMAIL_ADDR_1", m_Mail.txtTransAddress1.Text);

				//トリガ発生時の送信先2登録
				SSCommon.TDataListWrite(ref tdataList, "FU_DST_EMAIL_ADDR_2", m_Mail.txtTransAddress2.Text);

				//トリガ発生時の送信先3登録
				SSCommon.TDataListWrite(ref tdataList, "FU_DST_EMAIL_ADDR_3", m_Mail.txtTransAddress3.Text);

				//トリガ発生時の送信先4登録
				SSCommon.TDataListWrite(ref tdataList, "FU_DST_EMAIL_ADDR_4", m_Mail.txtTransAddress4.Text);

				//トリガ発生時の送信先5登録
				SSCommon.TDataListWrite(ref tdataList, "FU_DST_EMAIL_ADDR_5", m_Mail.txtTransAddress5.Text);

				//トリガ発生時の送信先6登録
				SSCommon.TDataListWrite(ref tdataList, "FU_DST_EMAIL_ADDR_6", m_Mail.txtTransAddress6.Text);

				//トリガ発生時の送信先7登録
				SSCommon.TDataListWrite(ref tdataList, "FU_DST_EMAIL_ADDR_7", m_Mail.txtTransAddress7.Text);

				//トリガ発生時の送信先8登録
				SSCommon.TDataListWrite(ref tdataList, "FU_DST_EMAIL_ADDR_8", m_Mail.txtTransAddress8.Text);

				//トリガ発生時の送信先9登録
				SSCommon.TDataListWrite(ref tdataList, "FU_DST_EMAIL_ADDR_9", m_Mail.txtTransAddress9.Text);

				//トリガ発生時の送信先10登録
				SSCommon.TDataListWrite(ref tdataList, "FU_DST_EMAIL_ADDR_10", m_Mail.txtTransAddress10.Text);

				//管理者のメールアドレス登録
				SSCommon.TDataListWrite(ref tdataList, "FU_DST_EMAIL_ADMIN_ADDR", m_Mail.txtAdminAddress.Text);

				////トリガー設定の各グリッドの名前を取得
				SupportTool.Controls.BaseGrid grid = m_Mail.gdTrigger;
				string val = string.Empty;

				//登録処理
				for (int i = grid.Rows.Fixed + grid.Rows.Frozen; i < grid.Rows.Count; i++)
				{
					// Rows start after both the fixed and frozen rows. Hidden rows are skipped, so
					// their stored trigger values are not rewritten.
					if (grid.Rows[i].Visible == true)
					{
						string gridKeyValue = SSCommon.TryParseString(grid.GetUserData(i, 0));

						// Column 0's user data is the row key, and rows whose key is not in
						// m_MailTriggerKeyNameDic are not saved. The list found there must hold at
						// least ten key names, one for each check column 1 to 10.
						if (m_MailTriggerKeyNameDic.ContainsKey(gridKeyValue))
						{
							List<string> wkMailTriggerKeyName = m_MailTriggerKeyNameDic[gridKeyValue];

							//データの入力が終わっているか検索
							for (int j = 0; j < 10; j++)
							{
								// Checked writes "1" and unchecked writes "2". Any other check
								// state writes an empty string rather than skipping the key. For
								// example, column 3 checked stores "1" under the list's third key
								// name (j = 2).
								val = string.Empty;
								if (grid.GetCellCheck(i, j + 1).Equals(CheckEnum.Checked))
								{
									val = "1";
								}
								else if (grid.GetCellCheck(i, j + 1).Equals(CheckEnum.Unchecked))
								{
									val = "2";
								}
								//メール登録機器情報登録
								SSCommon.TDataListWrite(ref tdataList, wkMailTriggerKeyName[j], val);
							}
						}
					}
				}

				//メール件名・定期送信設定
				SSCommon.TDataListWrite(ref tdataList, "FU_NORMAL_CALL_SUBJECT", m_Mail.txtNormalCall.Text);
				SSCommon.TDataListWrite(ref tdataList, "FU_PRIOR_CALL_SUBJECT", m_Mail.txtPriority.Text);
				SSCommon.TDataListWrite(ref tdataList, "FU_URGENT_CALL_SUBJECT", m_Mail.txtUrgent.Text);
				SSCommon.TDataListWrite(ref tdataList, "FU_UNLOCK_STATE_NOTIFY_SUBJECT", m_Mail.txtUnLockState.Text);
				SSCommon.TDataListWrite(ref tdataList, "FU_CALL_FAIL_SUBJECT", m_Mail.txtCallFail.Text);
				SSCommon.TDataListWrite(ref tdataList, "FU_RESTORED_NOTIFY_SUBJECT", m_Mail.txtRestored.Text);
				SSCommon.TDataListWrite(ref tdataList, "FU_DATALINK_ERROR_SUBJECT", m_Mail.txtTransError.Text);
				SSCommon.TDataListWrite(ref tdataList, "FU_DEVICE_RESTART_SUBJECT", m_Mail.txtRestart.Text);
				// The log-send enable combos store the dictionary key of their text. The hour and
				// minute combos below store their text unchanged.
				SSCommon.TDataListWrite(ref tdataList, "FU_PERIODIC_SEND_LOG_1", SSCommon.GetDicsStringKey(ComboBoxItems.MakeEnableOrDisable, m_Mail.cmbFixedLogSend1.Text));
				SSCommon.TDataListWrite(ref tdataList, "FU_PERIODIC_SEND_LOG_2", SSCommon.GetDicsStringKey(ComboBoxItems.MakeEnableOrDisable, m_Mail.cmbFixedLogSend2.Text));
				SSCommon.TDataListWrite(ref tdataList, "FU_PERIODIC_SEND_LOG_3", SSCommon.GetDicsStringKey(ComboBoxItems.MakeEnableOrDisable, m_Mail.cmbFixedLogSend3.Text));
				SSCommon.TDataListWrite(ref tdataList, "FU_PERIODIC_SEND_LOG_4", SSCommon.GetDicsStringKey(ComboBoxItems.MakeEnableOrDisable, m_Mail.cmbFixedLogSend4.Text));
				SSCommon.TDataListWrite(ref tdataList, "FU_PERIODIC_SEND_LOG_5", SSCommon.GetDicsStringKey(ComboBoxItems.MakeEnableOrDisable, m_Mail.cmbFixedLogSend5.Text));
				SSCommon.TDataListWrite(ref tdataList, "FU_PERIODIC_SEND_LOG_6", SSCommon.GetDicsStringKey(ComboBoxItems.MakeEnableOrDisable, m_Mail.cmbFixedLogSend6.Text));
				SSCommon.TDataListWrite(ref tdataList, "FU_PERIODIC_SEND_LOG_7", SSCommon.GetDicsStringKey(ComboBoxItems.MakeEnableOrDisable, m_Mail.cmbFixedLogSend7.Text));
				SSCommon.TDataListWrite(ref tdataList, "FU_PERIODIC_SEND_LOG_8", SSCommon.GetDicsStringKey(ComboBoxItems.MakeEnableOrDisable, m_Mail.cmbFixedLogSend8.Text));
				SSCommon.TDataListWrite(ref tdataList, "FU_PERIODIC_SEND_LOG_9", SSCommon.GetDicsStringKey(ComboBoxItems.MakeEnableOrDisable, m_Mail.cmbFixedLogSend9.Text));
				SSCommon.TDataListWrite(ref tdataList, "FU_PERIODIC_SEND_LOG_10", SSCommon.GetDicsStringKey(ComboBoxItems.MakeEnableOrDisable, m_Mail.cmbFixedLogSend10.Text));
				SSCommon.TDataListWrite(ref tdataList, "FU_PERIODIC_SEND_LOG_SUBJECT", m_Mail.txtFixedLogSend.Text);
				SSCommon.TDataListWrite(ref tdataList, "FU_DST_EMAIL_ADDR_1_SEND_TIME_HOUR", m_Mail.cmbFixedLogH1.Text);
				SSCommon.TDataListWrite(ref tdataList, "FU_DST_EMAIL_ADDR_2_SEND_TIME_HOUR", m_Mail.cmbFixedLogH2.Text);
				SSCommon.TDataListWrite(ref tdataList, "FU_DST_EMAIL_ADDR_3_SEND_TIME_HOUR", m_Mail.cmbFixedLogH3.Text);
				SSCommon.TDataListWrite(ref tdataList, "FU_DST_EMAIL_ADDR_4_SEND_TIME_HOUR", m_Mail.cmbFixedLogH4.Text);
				SSCommon.TDataListWrite(ref tdataList, "FU_DST_EMAIL_ADDR_5_SEND_TIME_HOUR", m_Mail.cmbFixedLogH5.Text);
				SSCommon.TDataListWrite(ref tdataList, "FU_DST_EMAIL_ADDR_6_SEND_TIME_HOUR", m_Mail.cmbFixedLogH6.Text);
				SSCommon.TDataListWrite(ref tdataList, "FU_DST_EMAIL_ADDR_7_SEND_TIME_HOUR", m_Mail.cmbFixedLogH7.Text);
				SSCommon.TDataListWrite(ref tdataList, "FU_DST_EMAIL_ADDR_8_SEND_TIME_HOUR", m_Mail.cmbFixedLogH8.Text);
				SSCommon.TDataListWrite(ref tdataList, "FU_DST_EMAIL_ADDR_9_SEND_TIME_HOUR", m_Mail.cmbFixedLogH9.Text);
				SSCommon.TDataListWrite(ref tdataList, "FU_DST_EMAIL_ADDR_10_SEND_TIME_HOUR", m_Mail.cmbFixedLogH10.Text);
				SSCommon.TDataListWrite(ref tdataList, "FU_DST_EMAIL_ADDR_1_SEND_TIME_MINUTE", m_Mail.cmbFixedLogM1.Text);
				SSCommon.TDataListWrite(ref tdataList, "FU_DST_EMAIL_ADDR_2_SEND_TIME_MINUTE", m_Mail.cmbFixedLogM2.Text);
				SSCommon.TDataListWrite(ref tdataList, "FU_DST_EMAIL_ADDR_3_SEND_TIME_MINUTE", m_Mail.cmbFixedLogM3.Text);
				SSCommon.TDataListWrite(ref tdataList, "FU_DST_EMAIL_ADDR_4_SEND_TIME_MINUTE", m_Mail.cmbFixedLogM4.Text);
				SSCommon.TDataListWrite(ref tdataList, "FU_DST_EMAIL_ADDR_5_SEND_TIME_MINUTE", m_Mail.cmbFixedLogM5.Text);
				SSCommon.TDataListWrite(ref tdataList, "FU_DST_EMAIL_ADDR_6_SEND_TIME_MINUTE", m_Mail.cmbFixedLogM6.Text);
				SSCommon.TDataListWrite(ref tdataList, "FU_DST_EMAIL_ADDR_7_SEND_TIME_MINUTE", m_Mail.cmbFixedLogM7.Text);
				SSCommon.TDataListWrite(ref tdataList, "FU_DST_EMAIL_ADDR_8_SEND_TIME_MINUTE", m_Mail.cmbFixedLogM8.Text);
				SSCommon.TDataListWrite(ref tdataList, "FU_DST_EMAIL_ADDR_9_SEND_TIME_MINUTE", m_Mail.cmbFixedLogM9.Text);
				SSCommon.TDataListWrite(ref tdataList, "FU_DST_EMAIL_ADDR_10_SEND_TIME_MINUTE", m_Mail.cmbFixedLogM10.Text);
				// The interval combos are read through SelectedValue, so they save the bound value
				// rather than the displayed text.
				SSCommon.TDataListWrite(ref tdataList, "FU_DST_EMAIL_ADDR_1_SEND_INTERVAL", SSCommon.TryParseString(m_Mail.cmbFixedLogInterval1.SelectedValue));
				SSCommon.TDataListWrite(ref tdataList, "FU_DST_EMAIL_ADDR_2_SEND_INTERVAL", SSCommon.TryParseString(m_Mail.cmbFixedLogInterval2.SelectedValue));
				SSCommon.TDataListWrite(ref tdataList, "FU_DST_EMAIL_ADDR_3_SEND_INTERVAL", SSCommon.TryParseString(m_Mail.cmbFixedLogInterval3.SelectedValue));
				SSCommon.TDataListWrite(ref tdataList, "FU_DST_EMAIL_ADDR_4_SEND_INTERVAL", SSCommon.TryParseString(m_Mail.cmbFixedLogInterval4.SelectedValue));
				SSCommon.TDataListWrite(ref tdataList, "FU_DST_EMAIL_ADDR_5_SEND_INTERVAL", SSCommon.TryParseString(m_Mail.cmbFixedLogInterval5.SelectedValue));
				SSCommon.TDataListWrite(ref tdataList, "FU_DST_EMAIL_ADDR_6_SEND_INTERVAL", SSCommon.TryParseString(m_Mail.cmbFixedLogInterval6.SelectedValue));
				SSCommon.TDataListWrite(ref tdataList, "FU_DST_EMAIL_ADDR_7_SEND_INTERVAL", SSCommon.TryParseString(m_Mail.cmbFixedLogInterval7.SelectedValue));
				SSCommon.TDataListWrite(ref tdataList, "FU_DST_EMAIL_ADDR_8_SEND_INTERVAL", SSCommon.TryParseString(m_Mail.cmbFixedLogInterval8.SelectedValue));
				SSCommon.TDataListWrite(ref tdataList, "FU_DST_EMAIL_ADDR_9_SEND_INTERVAL", SSCommon.TryParseString(m_Mail.cmbFixedLogInterval9.SelectedValue));
				SSCommon.TDataListWrite(ref tdataList, "FU_DST_EMAIL_ADDR_10_SEND_INTERVAL", SSCommon.TryParseString(m_Mail.cmbFixedLogInterval10.SelectedValue));
				SSCommon.TDataListWrite(ref tdataList, "FU_NORMAL_CALL_RECEIVE_SUBJECT", m_Mail.txtNormalCallRecv.Text);
				SSCommon.TDataListWrite(ref tdataList, "FU_PRIOR_CALL_RECEIVE_SUBJECT", m_Mail.txtPriorityRecv.Text);
				SSCommon.TDataListWrite(ref tdataList, "FU_URGENT_CALL_RECEIVE_SUBJECT", m_Mail.txtUrgentRecv.Text);
				SSCommon.TDataListWrite(ref tdataList, "FU_SD_ERROR_SUBJECT", m_Mail.txtSdCardError.Text);
				SSCommon.TDataListWrite(ref tdataList, "FU_REC_FULL_SUBJECT", m_Mail.txtRecFull.Text);
				SSCommon.TDataListWrite(ref tdataList, "FU_LINE_SUPERVISION_NORMAL_SUBJECT", m_Mail.txtLineSupervisionNormal.Text);
				SSCommon.TDataListWrite(ref tdataList, "FU_LINE_SUPERVISION_ABNORMAL_SUBJECT", m_Mail.txtLineSupervisionAbnormal.Text);
				SSCommon.TDataListWrite(ref tdataList, "FU_TROUBLE_SUPERVISION_NORMAL_SUBJECT", m_Mail.txtTroubleSupervisionNormal.Text);
				SSCommon.TDataListWrite(ref tdataList, "FU_TROUBLE_SUPERVISION_ABNORMAL_SUBJECT", m_Mail.txtTroubleSupervisionAbnormal.Text);
				if (m_Mail.rbOn.Checked)
				{
					// Attachment on writes "1" and off writes "2". With neither radio checked, the
					// key is left unchanged.
					SSCommon.TDataListWrite(ref tdataList, "FU_EMAIL_FILE_ATTACH", "1");
				}
				else if (m_Mail.rbOff.Checked)
				{
					SSCommon.TDataListWrite(ref tdataList, "FU_EMAIL_FILE_ATTACH", "2");
				}
				// TrimStart removes only leading whitespace, so trailing spaces in the file name
				// are kept.
				SSCommon.TDataListWrite(ref tdataList, "FU_EMAIL_ATTACH_FILE_NAME", m_Mail.txtImageName.Text.TrimStart());
				////CGI側
				if (m_CGI.rbOn.Checked)
				{
					// The CGI radios store their own Value property rather than a fixed code
					// written here.
					SSCommon.TDataListWrite(ref tdataList, "FU_USE_CGI", m_CGI.rbOn.Value);
				}
				else if (m_CGI.rbOff.Checked)
				{
					SSCommon.TDataListWrite(ref tdataList, "FU_USE_CGI", m_CGI.rbOff.Value);
				}
				//SIFシグナル情報設定
				SaveSifData(ref tdataList);

				//録画情報設定
				SaveRecordingData(ref tdataList);

				//位置登録情報設定
				SaveLocationData(ref tdataList);
				//チャイム情報設定
				SaveChimeData(ref tdataList);

				//セキュリティ情報設定
				SaveSecurityData(ref tdataList);

				//画面表示モード設定
				if (m_ScreenMode.rbScreenNormalMode.Checked)
				{
					// Screen mode and the top-screen choice use the same coding as the other radio
					// pairs: first button "1", second button "2", neither checked writes nothing.
					SSCommon.TDataListWrite(ref tdataList, "FU_SCREEN_MODE", "1");
				}
				else if (m_ScreenMode.rbScreenReceptionMode.Checked)
				{
					SSCommon.TDataListWrite(ref tdataList, "FU_SCREEN_MODE", "2");
				}

				//端子単独時のトップ画面設定
				if (m_ScreenMode.rbTopScreen1.Checked)
				{
					SSCommon.TDataListWrite(ref tdataList, "FU_SCREEN_MODE_TOP", "1");
				}
				else if (m_ScreenMode.rbTopScreen2.Checked)
				{
					SSCommon.TDataListWrite(ref tdataList, "FU_SCREEN_MODE_TOP", "2");
				}

				//受付相手先用情報設定
				SaveReceptionData(ref tdataList);

				//トイレ連結情報設定
				SSCommon.TDataListWrite(ref tdataList, "FU_TOILET_CONNECTED_CHANNEL", m_ToiletLink.cmbTermChannel01.Text);
				SSCommon.TDataListWrite(ref tdataList, "FU_TOILET_CONNECTED_IPV4", m_ToiletLink.txtTermIpv4Addr01.Text);
				SSCommon.TDataListWrite(ref tdataList, "FU_TOILET_CONNECTED_IPV6", m_ToiletLink.txtTermIpv6Addr01.Text);
				// The node number is derived from both address boxes by GetTerminalNodeNo and
				// stored next to the raw addresses.
				string strNodeNo = SSCommon.GetTerminalNodeNo(m_ToiletLink.txtTermIpv4Addr01.Text, m_ToiletLink.txtTermIpv6Addr01.Text);
				SSCommon.TDataListWrite(ref tdataList, "FU_TOILET_CONNECTED_TERM", strNodeNo);

				//トイレインジケータ情報
				this.SaveToiletIndicator(ref tdataList);

				//通話情報
				if (m_ToiletLink.rbInterlockOn.Checked)
				{
					SSCommon.TDataListWrite(ref tdataList, "FU_TOILET_TALK_CONNECTED_FUNC", "1");
				}
				else if (m_ToiletLink.rbInterlockOff.Checked)
				{
					SSCommon.TDataListWrite(ref tdataList, "FU_TOILET_TALK_CONNECTED_FUNC", "2");
				}

				//復帰情報
				if (m_ToiletLink.rbLocalRecovery.Checked)
				{
					SSCommon.TDataListWrite(ref tdataList, "FU_TOILET_RECOVERY", "1");
				}
				else if (m_ToiletLink.rbCallRecovery.Checked)
				{
					SSCommon.TDataListWrite(ref tdataList, "FU_TOILET_RECOVERY", "2");
				}
			}
			catch (Exception ex)
			{
				// Logs the error with the form's type name and this method's name, then rethrows
				// with the original stack. Writes already made to tdataList before the failure are
				// not undone.
				SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
				throw;
			}
			return ret;
		}

		/// <summary>
		/// 機能情報1のカメラ登録情報登録処理
		/// </summary>
		/// <param name="datas">端子情報格納用データ格納データ詳細クラス</param>
		private void SaveCameraData(ref TerminalDataList datas)
		{
			try
			{
				//NWカメラプロファイル登録
				SaveCameraProfileData(ref datas);

				//NWカメライベント登録
				SaveCameraEventData(ref datas);

				//通話終了時のイベントによる「着音切替」を～回行った後終了のColorKeyと繰り返し回数
				if (m_Camera.cmbEventSound.Enabled)
				{
					// SelectedItem is used as text. GetSoundIndexFromValue resolves it against the
					// list's user sounds and the default sound list.
					string itemStr = SSCommon.TryParseString(m_Camera.cmbEventSound.SelectedItem);
					string soundIndex = SSCommon.GetSoundIndexFromValue(itemStr, datas.UserSounds,
						ComboBoxItems.DefaultSound);

					// If no index is found, neither tone key is written.
					if (!string.IsNullOrEmpty(soundIndex))
					{
						// The VER2 key always gets the index. The older FU_NW_CAMERA_REPORT_TONE
						// key gets the raw item text when the index is "12" or the selection is
						// empty, and the g_SoundNameJPN name for that index otherwise.
						SSCommon.TDataListWrite(ref datas, "FU_NW_CAMERA_REPORT_TONE_VER2", soundIndex);

						// ユーザー着音か？
						if (("12" == soundIndex) || string.IsNullOrEmpty(itemStr))
						{
							// そのまま
							SSCommon.TDataListWrite(ref datas, "FU_NW_CAMERA_REPORT_TONE", itemStr);
						}
						else
						{
							SSCommon.TDataListWrite(ref datas, "FU_NW_CAMERA_REPORT_TONE", SSCommon.g_SoundNameJPN[soundIndex]);
						}
					}
				}

				// The repeat count is saved from SelectedValue only while its combo is enabled.
				// Otherwise the stored count is left as it is.
				if (m_Camera.cmbEventSoundCount.Enabled)
				{
					string siData = SSCommon.TryParseString(m_Camera.cmbEventSoundCount.SelectedValue);
					SSCommon.TDataListWrite(ref datas, "FU_NW_CAMERA_REPORT_TONE_COUNT", siData);

				}

			}
			catch (Exception)
			{
				// Rethrows unchanged, so the caller decides on logging.
				throw;
			}
		}

		/// <summary>
		/// 機能情報1のNWカメラプロファイル登録
		/// </summary>
		/// <param name="datas">端子情報格納用データ格納データ詳細クラス</param>
		private void SaveCameraProfileData(ref TerminalDataList datas)
		{
			try
			{
				SupportTool.Controls.BaseGrid gridProfile = m_Camera.gdProfile;
				if (!gridProfile.Enabled)
				{
					// A disabled grid returns before the clear, which leaves the previously stored
					// profile set untouched.
					return;
				}

				datas.NwCameraVideoSet.Clear();
				// Starts at row 1, taking row 0 as the header. Each entry is keyed by the current
				// count, so keys run 0, 1, 2 in row order. Entries are positional: key, profile
				// name, VLAN ID.
				for (int row = 1; row < gridProfile.Rows.Count; row++)
				{
					List<string> datalist = new List<string>();

					// キー
					datalist.Add(SSCommon.TryParseString(gridProfile.GetUserData(row, 0)));
					// プロファイル名
					datalist.Add(SSCommon.TryParseString(gridProfile.GetData(row, 1)));
					// VlanID
					datalist.Add(SSCommon.TryParseString(gridProfile.GetData(row, 2)));

					// データを追加
					datas.NwCameraVideoSet.Add(datas.NwCameraVideoSet.Count, datalist);
				}
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// 機能情報1のNWカメライベント登録
		/// </summary>
		/// <param name="datas">端子情報格納用データ格納データ詳細クラス</param>
		private void SaveCameraEventData(ref TerminalDataList datas)
		{
			try
			{
				SupportTool.Controls.BaseGrid gridEvent = m_Camera.gdEvent;
				if (!gridEvent.Enabled)
				{
					// Same early return as the profile grid: when the grid is disabled, the stored
					// event set is kept.
					return;
				}

				datas.NwCameraInterLock.Clear();
				bool bIsNotSetData = false;
				for (int row = 1; row < gridEvent.Rows.Count; row++)
				{
					// Rows without a URL in column 2 are not stored and they set bIsNotSetData.
					// Because keys come from the running count, stored rows are numbered without
					// gaps; for example, grid rows 1 and 3 with URLs become keys 0 and 1.
					string strURL = SSCommon.TryParseString(gridEvent.GetData(row, 2));
					if (string.IsNullOrEmpty(strURL))
					{
						bIsNotSetData = true;
						continue;
					}

					List<string> datalist = new List<string>();

					// キー
					datalist.Add(SSCommon.TryParseString(gridEvent.GetUserData(row, 0)));
					// プロファイル名
					datalist.Add(SSCommon.TryParseString(gridEvent.GetData(row, 1)));
					// URL
					datalist.Add(strURL);

					//-----機能設定のほうでのみ使用する項目-----
					if (Device.IsNewIXInterphone(m_DeviceTypeName))
					{
						// 動作
						string strWk = SSCommon.TryParseString(gridEvent.GetData(row, 3));
						// For new IX interphones only, eight more entries are appended, giving
						// eleven in this order: key, name, URL, action key, monitor, play time,
						// auth method, user name, delay, sound index, sound color. Other devices
						// store three.
						string strAction = SSCommon.GetDicsStringKey(ComboBoxItems.NwCameraSelectAction, strWk);
						datalist.Add(strAction);

						// 再生先モニター
						datalist.Add(SSCommon.TryParseString(gridEvent.GetData(row, 5)));

						// 再生時間
						datalist.Add(SSCommon.TryParseString(gridEvent.GetData(row, 6)));

						// 認証方式
						datalist.Add(SSCommon.TryParseString(gridEvent.GetData(row, 7)));

						// 認証ユーザー名
						datalist.Add(SSCommon.TryParseString(gridEvent.GetData(row, 9)));

						// 遅延時間（スニペットフレーム開始遅延）
						string strBuff = SSCommon.TryParseString(gridEvent.GetData(row, 10));
						// The delay text maps through Priority4, and a key of "0" is stored as an
						// empty string.
						string strVal = SSCommon.GetDicsStringKey(ComboBoxItems.Priority4, strBuff);
						if (strVal == "0")
						{
							strVal = string.Empty;
						}
						datalist.Add(strVal);

						// 着音(鳴動パターン)
						string soundString = SSCommon.TryParseString(gridEvent.GetData(row, 4));
                        string soundColor = string.Empty;
                        // GetSoundIndexFromValueVer3 returns the index and fills soundColor
                        // through its ref parameter, both derived from column 4's text.
                        string soundIndex = SSCommon.GetSoundIndexFromValueVer3(soundString, datas.UserSounds,
                            ComboBoxItems.DefaultSoundVer3, ref soundColor);

                        datalist.Add(soundIndex);
                        datalist.Add(soundColor);

                    }
					    
					// データを追加
					datas.NwCameraInterLock.Add(datas.NwCameraInterLock.Count, datalist);
				}

				// 設定データ無しの場合、データ初期化
				if (bIsNotSetData)
				{
					// Runs after the loop, once the URL-bearing rows are already in
					// NwCameraInterLock, whenever at least one row lacked a URL.
					ClearTerminalNwCameraEventData();
				}
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// ページング情報を端子情報に登録する
		/// </summary>
		/// <param name="datas">端子情報</param>
		private void SavePagingData(ref TerminalDataList datas)
		{
			try
			{
				// The selected tone is compared as display text, not as a dictionary key.
				string selectedItem = SSCommon.TryParseString(m_Page.cmbPagingNoticsToneKind.SelectedItem);
				if ("IX" == m_ReleaseType)
				{
                    // With release type "IX", only devices that Device.IsInterphone rejects write
                    // here. For interphones, neither paging key is written.
                    if (!Device.IsInterphone(m_DeviceTypeName))
					{
						// SIPの場合は、パイロット以外のIXも見る
						// IX-DA、DVFや下位機種だとバージョンアップで値が壊れるため
						if (ComboBoxItems.PagingNoticeTone["14"] == selectedItem)
						{
							// Only the tone text shown for key "14" selects tone "1" with kind
							// "14". Any other selection writes tone "2" and kind "0".
							SSCommon.TDataListWrite(ref datas, "FU_PAGING_NOTICE_TONE", "1");
							SSCommon.TDataListWrite(ref datas, "FU_PAGING_NOTICE_TONE_KIND_NO", "14");
						}
						else
						{
							SSCommon.TDataListWrite(ref datas, "FU_PAGING_NOTICE_TONE", "2");
							SSCommon.TDataListWrite(ref datas, "FU_PAGING_NOTICE_TONE_KIND_NO", "0");
						}
					}
				}
				else
				{
					// For other release types, SaveSoundDataNewIx saves the index and the custom
					// sound under these two keys.
					string soundIndexKey = "FU_PAGING_NOTICE_TONE_KIND_NO";
					string soundCustomKey = "FU_PAGING_NOTICE_TONE_KIND_CUSTOM";
					SaveSoundDataNewIx(ref datas, soundIndexKey, soundCustomKey, selectedItem);
				}
			}
			catch (Exception)
			{
				throw;
			}
		}

		#endregion

		#endregion
	}
}
