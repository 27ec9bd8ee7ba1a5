/*
 * Fills the SIF, CSR, Recording, Location and Chime panels of the FunctionSetting display from
 * terminal data. Values are read by key and each code is mapped to a text box, radio button, check
 * box, combo entry or grid cell. Each Clear method overwrites its controls from a
 * TerminalDataList, or from a TerminalBaseDataList for CSR. Where a code is not recognised,
 * grouped radio buttons are all unchecked or combos emptied rather than keeping stale values. The
 * two weekly schedule grids are rebuilt in a fixed order: clear content and background, number the
 * No column, then place entries, because the row lookup by sequence number reads that No column.
 * The SIF update methods save the shared SSCommon.g_ControlUpdateValue flag, clear it during the
 * fill and restore it in finally.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SupportTool.Commons;
using SupportTool.ConfigFiles;
using SupportTool.Controls;
using SupportTool.Forms;

namespace SupportTool.Displays
{
	public partial class FunctionSetting : ChildDisplay
	{
		#region SIF
		/// <summary>
		/// データ格納variableから各Controlにデータ表示
		/// </summary>
		/// <param name="datas">NSGet結果データ</param>
		private void ClearTerminalDataSifCommunicationSet(TerminalDataList datas)
		{
			try
			{
				string programType = string.Empty;
				string ipv4 = string.Empty;
				string ipv6 = string.Empty;
				string portNo = string.Empty;
				string ssl = string.Empty;
				string communicationMethod = string.Empty;

				// Each SifTransSettingControls set carries its own KeyName on every control, so
				// one loop body fills every set from that set's keys.
				foreach (SifTransSettingControls sifControls in this.m_SifTransSettingControls)
				{
					programType = SSCommon.TDataListRead(datas, sifControls.m_txtProgramType.KeyName);
					sifControls.m_txtProgramType.Text = programType;

					ipv4 = SSCommon.TDataListRead(datas, sifControls.m_txtIpv4.KeyName);
					sifControls.m_txtIpv4.Text = ipv4;

					ipv6 = SSCommon.TDataListRead(datas, sifControls.m_txtIpv6.KeyName);
					sifControls.m_txtIpv6.Text = ipv6;

					portNo = SSCommon.TDataListRead(datas, sifControls.m_txtPortNo.KeyName);
					sifControls.m_txtPortNo.Text = portNo;

					// The SSL code is normalised with TryParseString and mapped to display text
					// through SslIsOrNot; a code missing from that table blanks the combo instead
					// of showing the raw value.
					ssl = SSCommon.TryParseString(SSCommon.TDataListRead(datas, sifControls.m_cmbSsl.KeyName));
					if (ComboBoxItems.SslIsOrNot.ContainsKey(ssl) == true)
					{
						sifControls.m_cmbSsl.Text = ComboBoxItems.SslIsOrNot[ssl];
					}
					else
					{
						sifControls.m_cmbSsl.Text = string.Empty;
					}

					// Connection method follows the same rule without the TryParseString step: the
					// raw value must be a key of ConnectionMethod, or the combo text is cleared.
					communicationMethod = SSCommon.TDataListRead(datas, sifControls.m_cmbConnectionMethod.KeyName);
					if (ComboBoxItems.ConnectionMethod.ContainsKey(communicationMethod) == true)
					{
						sifControls.m_cmbConnectionMethod.Text = ComboBoxItems.ConnectionMethod[communicationMethod];
					}
					else
					{
						sifControls.m_cmbConnectionMethod.Text = string.Empty;
					}
				}
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// (SIF)通信設定データ更新
		/// </summary>
		/// <param name="datas">中継シーケンスより取得したデータ</param>
		private void UpdateSifCommunicationSet(TerminalDataList datas)
		{
			BaseGrid grid = this.m_SIF.gdSifSendTrigger;
			// The global update flag is saved and set to false while the controls are written, so
			// any code reading it sees false during the fill; the finally block restores the saved
			// value even when the fill throws.
			bool controlUpdateValue = SSCommon.g_ControlUpdateValue;
			SSCommon.g_ControlUpdateValue = false;

			try
			{
				// Suspends grid repainting for the fill; the EndUpdate in finally always pairs
				// with it.
				grid.BeginUpdate();
				//通常送信コントロールクリア機能
				ClearTerminalDataSifCommunicationSet(datas);
			}
			catch (Exception)
			{
				throw;
			}
			finally
			{
				SSCommon.g_ControlUpdateValue = controlUpdateValue;
				grid.EndUpdate();
			}
		}

		/// <summary>
		/// (SIF)周期送信データ更新
		/// </summary>
		/// <param name="datas">中継シーケンスより取得したデータ</param>
		private void UpdateSifPeriodSendInterval(TerminalDataList datas)
		{
			// Same save, clear and restore of g_ControlUpdateValue as UpdateSifCommunicationSet.
			bool controlUpdateValue = SSCommon.g_ControlUpdateValue;
			SSCommon.g_ControlUpdateValue = false;
			try
			{
				string unit = SSCommon.TDataListRead(datas, "FU_SIF_PERIOD_SEND_INTERVAL_UNIT");
				string interval = SSCommon.TDataListRead(datas, "FU_SIF_PERIOD_SEND_INTERVAL");

				// Values above 10000 have 10000 removed before display: a stored 10030 becomes
				// "30". 10000 or less keeps the string as read, including text that does not
				// parse.
				int number = SSCommon.TryParseInt32(interval);
				if (number > 10000)
				{
					interval = SSCommon.TryParseString(number - 10000);
				}

				// Unit "1" stores the interval in the seconds slot and blanks the minutes slot;
				// every other unit, unknown ones included, stores it in the minutes slot. After
				// this, only one slot of m_SifSendInterval holds a value.
				if ("1" == unit)
				{
					this.m_SifSendInterval[SIF_TIMEUNIT_SEC] = interval;
					this.m_SIF.txtSendIntervalTime.Text = this.m_SifSendInterval[SIF_TIMEUNIT_SEC];
					this.m_SifSendInterval[SIF_TIMEUNIT_MIN] = string.Empty;
				}
				else
				{
					this.m_SifSendInterval[SIF_TIMEUNIT_MIN] = interval;
					this.m_SIF.txtSendIntervalTime.Text = this.m_SifSendInterval[SIF_TIMEUNIT_MIN];
					this.m_SifSendInterval[SIF_TIMEUNIT_SEC] = string.Empty;
				}

				// The radio buttons are chosen separately: "1" checks seconds, "2" checks minutes,
				// anything else unchecks both. An unknown unit therefore shows the interval with
				// neither button set.
				if ("1" == unit)
				{
					this.m_SIF.rbSendIntervalUnitSec.Checked = true;
				}
				else if ("2" == unit)
				{
					this.m_SIF.rbSendIntervalUnitMin.Checked = true;
				}
				else
				{
					this.m_SIF.rbSendIntervalUnitSec.Checked = false;
					this.m_SIF.rbSendIntervalUnitMin.Checked = false;
				}
				// Must run after the radio buttons are set, because the label is derived from
				// their Checked state.
				SetSifSendIntervalTimeUnit();
			}
			catch (Exception)
			{
				throw;
			}
			finally
			{
				SSCommon.g_ControlUpdateValue = controlUpdateValue;
			}
		}

		/// <summary>
		/// 時間単位ラベルに“分”または“秒”を表示するかを設定
		/// </summary>
		private void SetSifSendIntervalTimeUnit()
		{
			try
			{
				// Minutes is tested before seconds; with neither checked, the label is emptied.
				if (this.m_SIF.rbSendIntervalUnitMin.Checked == true)
				{
					this.m_SIF.lblSendIntervalUnit.Text = SSConstLanguage.LanguageData.FuLblSifTimeUnitMin;
				}
				else if (this.m_SIF.rbSendIntervalUnitSec.Checked == true)
				{
					this.m_SIF.lblSendIntervalUnit.Text = SSConstLanguage.LanguageData.FuLblSifTimeUnitSec;
				}
				else
				{
					this.m_SIF.lblSendIntervalUnit.Text = string.Empty;
				}
			}
			catch (Exception)
			{
				throw;
			}
		}
		#endregion

		/// <summary>
		/// データ格納variableから各Controlにデータ表示
		/// </summary>
		/// <param name="datasBase">NSGet結果データ(Base)</param>
		private void ClearTerminalDataCsr(TerminalBaseDataList datasBase)
		{
			try
			{
				// Only an exact "IPv4" selects the IPv4 source address; any other Transmission
				// value falls through to the IPv6 key.
				if (MainDataList.SystemData.Transmission.Equals("IPv4"))
				{
					// IPv4
					this.m_CSR.txtCommonName.Text = datasBase.TerminalData["NE_IPV4_SRC_ADDR"];
				}
				else
				{
					// IPv6
					this.m_CSR.txtCommonName.Text = datasBase.TerminalData["NE_IPV6_SRC_ADDR"];
				}
			}
			catch (Exception)
			{
				throw;
			}
		}

		#region Recording
		/// <summary>
		/// データ格納variableから各Controlにデータ表示
		/// </summary>
		/// <param name="datas">NSGet結果データ</param>
		private void ClearTerminalDataRecording(TerminalDataList datas)
		{
			try
			{
				// Devices without an SD card slot skip the whole section, leaving the Recording
				// controls unchanged.
				if (Device.HasSDCardSlot(this.m_DeviceTypeName))
				{
					string strValue = SSCommon.TDataListRead(datas, "FU_REC_MODE");
					// Codes "1", "2" and "3" each check one mode button; any other value, empty
					// included, unchecks all three.
					switch (strValue)
					{
						case "1":
							this.m_Recording.rbRecordingNone.Checked = true;
							break;
						case "2":
							this.m_Recording.rbRecordingNormalMode.Checked = true;
							break;
						case "3":
							this.m_Recording.rbRecordingContinuousMode.Checked = true;
							break;
						default:
							this.m_Recording.rbRecordingNone.Checked = false;
							this.m_Recording.rbRecordingNormalMode.Checked = false;
							this.m_Recording.rbRecordingContinuousMode.Checked = false;
							break;
					}

					strValue = SSCommon.TDataListRead(datas, "FU_REC_SUPERVISION_TRIGGER_CALLRECEIVE");
					// Each trigger check box is checked only when its stored value is exactly "1";
					// "0", empty or other text unchecks it.
					this.m_Recording.chbCallRecv.Checked = ("1" == strValue);

					strValue = SSCommon.TDataListRead(datas, "FU_REC_SUPERVISION_TRIGGER_CALLING");
					this.m_Recording.chbTalkStart.Checked = ("1" == strValue);

					strValue = SSCommon.TDataListRead(datas, "FU_REC_SUPERVISION_TRIGGER_MONITOR");
					this.m_Recording.chbMonitoring.Checked = ("1" == strValue);

					strValue = SSCommon.TDataListRead(datas, "FU_REC_SUPERVISION_TRIGGER_CALLSEND");
					this.m_Recording.chbCallSend.Checked = ("1" == strValue);

					strValue = SSCommon.TDataListRead(datas, "FU_REC_SUPERVISION_TRIGGER_TALKING");
					this.m_Recording.chbTalking.Checked = ("1" == strValue);

					strValue = SSCommon.TDataListRead(datas, "FU_REC_SUPERVISION_TRIGGER_MONITORED");
					this.m_Recording.chbMonitored.Checked = ("1" == strValue);

					strValue = SSCommon.TDataListRead(datas, "FU_REC_SUPERVISION_TRIGGER_SCHED");
					this.m_Recording.chbScheduling.Checked = ("1" == strValue);
                    
					strValue = SSCommon.TDataListRead(datas, "FU_REC_CHANNEL");
					// Paired radio buttons are compared with their own Value properties rather
					// than fixed codes, and no match unchecks both. The same pattern repeats for
					// the overwrite, manual control and add settings below.
					if (this.m_Recording.rbIxTerminal.Value == strValue)
					{
						this.m_Recording.rbIxTerminal.Checked = true;
					}
					else if (this.m_Recording.rbIpCamera.Value == strValue)
					{
						this.m_Recording.rbIpCamera.Checked = true;
					}
					else
					{
						this.m_Recording.rbIxTerminal.Checked = false;
						this.m_Recording.rbIpCamera.Checked = false;
					}

					strValue = SSCommon.TDataListRead(datas, "FU_REC_OVERWRITTEN_FUNC");
					if (this.m_Recording.rbForbid.Value == strValue)
					{
						this.m_Recording.rbForbid.Checked = true;
					}
					else if (this.m_Recording.rbNotForbid.Value == strValue)
					{
						this.m_Recording.rbNotForbid.Checked = true;
					}
					else
					{
						this.m_Recording.rbForbid.Checked = false;
						this.m_Recording.rbNotForbid.Checked = false;
					}

					// Divide and auto-stop times are applied through SelectedValue, so the stored
					// strings select an item only when they equal a value bound to those combos.
					this.m_Recording.cmbDivideTime.SelectedValue = SSCommon.TDataListRead(datas, "FU_REC_DIVIDETIME");

					this.m_Recording.cmbAutoStopTime.SelectedValue = SSCommon.TDataListRead(datas, "FU_REC_AUTOSTOP_TIME");

					strValue = SSCommon.TDataListRead(datas, "FU_REC_MANUAL_CONTROL_FUNC");
					if (this.m_Recording.rbPermit.Value == strValue)
					{
						this.m_Recording.rbPermit.Checked = true;
					}
					else if (this.m_Recording.rbNotPermit.Value == strValue)
					{
						this.m_Recording.rbNotPermit.Checked = true;
					}
					else
					{
						this.m_Recording.rbPermit.Checked = false;
						this.m_Recording.rbNotPermit.Checked = false;
					}

					strValue = SSCommon.TDataListRead(datas, "FU_REC_ADD_FUNC");
					if (this.m_Recording.rbRecord.Value == strValue)
					{
						this.m_Recording.rbRecord.Checked = true;
					}
					else if (this.m_Recording.rbNotRecord.Value == strValue)
					{
						this.m_Recording.rbNotRecord.Checked = true;
					}
					else
					{
						this.m_Recording.rbRecord.Checked = false;
						this.m_Recording.rbNotRecord.Checked = false;
					}

					// The weekly schedule grid is rebuilt last, and only for SD-capable devices.
					ClearTerminalDataRecordingSchedule(datas);
				}
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// データ格納variableから各Controlにデータ表示 (録音週間スケジュール)
		/// </summary>
		/// <param name="datas">NSGet結果データ</param>
		private void ClearTerminalDataRecordingSchedule(TerminalDataList datas)
		{
			int row = -1;
			int firstCellCol = -1;

			// This grid's first two rows are treated as fixed throughout: the clearing, numbering
			// and lookup loops all start at row 2.
			BaseGrid grid = m_Recording.gdWeeklySchedule;

			try
			{
				grid.BeginUpdate();
				// グリッドをクリアする(固定行はそのまま)
				grid.Clear(C1.Win.C1FlexGrid.ClearFlags.Content, 2, 0, grid.Rows.Count - 1, grid.Cols.Count - 1);

				// グリッドの背景色をクリアする
				for (int rowIndex = 2; rowIndex < grid.Rows.Count; rowIndex++)
				{
					// The background reset starts at column 1, leaving the No column at column 0
					// as it is.
					for (int colIndex = 1; colIndex < grid.Cols.Count; colIndex++)
					{
						this.SetGridBackColor(grid, rowIndex, colIndex, true);
					}
				}

				// No欄を登録分だけセットする
				int maxNumberDisplayDigits = SSCommon.GetMaximumNumberOfDisplayDigits(12);
				for (int rowIndex = 2; rowIndex < grid.Rows.Count; rowIndex++)
				{
					grid.SetData(rowIndex, 0, SSCommon.ZeroFillFormat(rowIndex - 2 + 1, maxNumberDisplayDigits));
				}

				Dictionary<int, Dictionary<int, string>> recordingWeeklySched = datas.RecordingWeeklySched;
				// Entries are keyed by day of week, then sequence number. A sequence number with
				// no matching row gets -1 and is skipped.
				foreach (int dayOfWeek in recordingWeeklySched.Keys)
				{
					foreach (int seqNo in recordingWeeklySched[dayOfWeek].Keys)
					{
						row = GetRecordingRowBySeqNo(seqNo);
						firstCellCol = GetRecordingFirstCellColByDay(dayOfWeek);

						if (0 <= row)
						{
							DisplayRecordingWeeklyScheduleOneData(row, firstCellCol, recordingWeeklySched[dayOfWeek][seqNo]);
						}
					}
				}

				// Scrolls back to the first data row and column, and clears the current cell with
				// -1.
				grid.TopRow = 2;
				grid.LeftCol = 1;
				grid.Row = -1;
				grid.Col = -1;
			}
			catch (Exception)
			{
				throw;
			}
			finally
			{
				grid.EndUpdate();
			}
		}

		/// <summary>
		/// 対象の行Gridに週間スケジュールをセットする
		/// </summary>
		/// <param name="row">対象行</param>
		/// <param name="firstCellCol">初めのセルの列</param>
		/// <param name="strData">表示する内容(hh:mm～hh:mm)</param>
		private void DisplayRecordingWeeklyScheduleOneData(int row, int firstCellCol, string strData)
		{
			// strData is split on "～" into start and end times, and each time is split on ":". The
			// four parts go into four adjacent cells: start hour, start minute, end hour, end
			// minute.
			var grid = this.m_Recording.gdWeeklySchedule;
			List<string> timerList = null;

			try
			{
				// "13:15～14:00"を“～”で分割
				List<string> timerStrList = SSCommon.SubStringData(strData);

				// "13:15"を":"で分割し"13"と"15"をGridにセット
				timerList = SSCommon.SubStringData(SSCommon.GetArrayItem(timerStrList, 0), ":");
				// For "13:15～14:00" at firstCellCol 5, cells 5 to 8 receive "13", "15", "14" and
				// "00".
				grid.SetData(row, firstCellCol, SSCommon.GetArrayItem(timerList, 0));
				grid.SetData(row, firstCellCol + 1, SSCommon.GetArrayItem(timerList, 1));

				// "14:00"を":"で分割し"14"と"00"をGridにセット
				timerList = SSCommon.SubStringData(SSCommon.GetArrayItem(timerStrList, 1), ":");
				grid.SetData(row, firstCellCol + 2, SSCommon.GetArrayItem(timerList, 0));
				grid.SetData(row, firstCellCol + 3, SSCommon.GetArrayItem(timerList, 1));
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// 最初のセルの列を返す
		/// </summary>
		/// <param name="dayOfWeek">曜日</param>
		/// <returns>最初のセルの列</returns>
		private int GetRecordingFirstCellColByDay(int dayOfWeek)
		{
			// Each day owns four columns after column 0, matching the four cells written per
			// entry. Day 0 starts at column 1 and day 2 at column 9.
			return (dayOfWeek * 4) + 1;
		}

		/// <summary>
		/// 登録順から対象の行を返す
		/// </summary>
		/// <param name="seqNo">登録順</param>
		/// <returns>対象の行</returns>
		private int GetRecordingRowBySeqNo(int seqNo)
		{
			var grid = this.m_Recording.gdWeeklySchedule;
			int returnRow = -1;
			try
			{
				// Finds the data row whose No cell parses to seqNo. With the numbering set in
				// ClearTerminalDataRecordingSchedule, seqNo 3 maps to row 4. The result stays -1
				// when nothing matches, and callers then skip the entry.
				for (int rowIndex = 2; rowIndex < grid.Rows.Count; rowIndex++)
				{
					if (seqNo == SSCommon.TryParseInt32(grid.GetData(rowIndex, 0)))
					{
						returnRow = rowIndex;
						break;
					}
				}
			}
			catch (Exception)
			{
				throw;
			}

			return returnRow;
		}
		#endregion

		#region Location
		/// <summary>
		/// データ格納variableから各Controlにデータ表示
		/// </summary>
		/// <param name="datas">NSGet結果データ</param>
		private void ClearTerminalDataLocation(TerminalDataList datas)
		{
			try
			{
                // Only new IX doorphone models other than "IXW-MA" are filled; for every other
                // device the Location controls are left unchanged.
                if (Device.IsNewIXDoorphone(this.m_DeviceTypeName) && "IXW-MA" != this.m_DeviceTypeName)
                {
                    List<string> locationMessageList = new List<string>();
                    // The list starts from the device's default sounds and is extended with the
                    // terminal's user sounds; one item array then feeds all five message combos.
                    locationMessageList = SSCommon.CreateDefaultSoundsListVer3(this.m_DeviceTypeName);
                    locationMessageList = SSCommon.CreateSoundsList(datas.UserSounds, locationMessageList);
                    object[] loactionMessageItem = locationMessageList.ToArray();

                    // Items are cleared before AddRange so repeated loads do not duplicate
                    // entries.
                    this.m_Location.cmbMessage.Items.Clear();
                    this.m_Location.cmbMessage01.Items.Clear();
                    this.m_Location.cmbMessage02.Items.Clear();
                    this.m_Location.cmbMessage03.Items.Clear();
                    this.m_Location.cmbMessage04.Items.Clear();

                    this.m_Location.cmbMessage.Items.AddRange(loactionMessageItem);
                    this.m_Location.cmbMessage01.Items.AddRange(loactionMessageItem);
                    this.m_Location.cmbMessage02.Items.AddRange(loactionMessageItem);
                    this.m_Location.cmbMessage03.Items.AddRange(loactionMessageItem);
                    this.m_Location.cmbMessage04.Items.AddRange(loactionMessageItem);

                    //会話
                    string strKey = string.Empty;
                    string strCustomKey = string.Empty;
                    string strSoundName = string.Empty;

                    strKey = "FU_LOCATION_MESSAGE_TALK_NO";
                    strCustomKey = "FU_LOCATION_MESSAGE_TALK_CUSTOM";
                    // The sound name is resolved from both a number key and a custom key, and the
                    // result, possibly empty, is applied through SetCmbSoundName.
                    strSoundName = GetSoundNameNewIxByKey(datas, strKey, strCustomKey);
                    ComboBox cmbKeyNo = this.m_Location.cmbMessage;
                    this.SetCmbSoundName(ref cmbKeyNo, ref strSoundName);

                    //ｷｰ1
                    this.m_Location.txtAuthenticationKey01.Text = SSCommon.TDataListRead(datas, "FU_LOCATION_MESSAGE_KEY_AUTH_1");

                    // Keys 1 to 4 repeat the same steps with numbered keys: the authentication
                    // text goes straight into its text box, then the sound name into its combo.
                    strKey = "FU_LOCATION_MESSAGE_KEY_NO_1";
                    strCustomKey = "FU_LOCATION_MESSAGE_KEY_CUSTOM_1";
                    strSoundName = GetSoundNameNewIxByKey(datas, strKey, strCustomKey);
                    cmbKeyNo = this.m_Location.cmbMessage01;
                    this.SetCmbSoundName(ref cmbKeyNo, ref strSoundName);

                    //ｷｰ2
                    this.m_Location.txtAuthenticationKey02.Text = SSCommon.TDataListRead(datas, "FU_LOCATION_MESSAGE_KEY_AUTH_2");

                    strKey = "FU_LOCATION_MESSAGE_KEY_NO_2";
                    strCustomKey = "FU_LOCATION_MESSAGE_KEY_CUSTOM_2";
                    strSoundName = GetSoundNameNewIxByKey(datas, strKey, strCustomKey);
                    cmbKeyNo = this.m_Location.cmbMessage02;
                    this.SetCmbSoundName(ref cmbKeyNo, ref strSoundName);

                    //ｷｰ3
                    this.m_Location.txtAuthenticationKey03.Text = SSCommon.TDataListRead(datas, "FU_LOCATION_MESSAGE_KEY_AUTH_3");

                    strKey = "FU_LOCATION_MESSAGE_KEY_NO_3";
                    strCustomKey = "FU_LOCATION_MESSAGE_KEY_CUSTOM_3";
                    strSoundName = GetSoundNameNewIxByKey(datas, strKey, strCustomKey);
                    cmbKeyNo = this.m_Location.cmbMessage03;
                    this.SetCmbSoundName(ref cmbKeyNo, ref strSoundName);

                    //ｷｰ4
                    this.m_Location.txtAuthenticationKey04.Text = SSCommon.TDataListRead(datas, "FU_LOCATION_MESSAGE_KEY_AUTH_4");

                    strKey = "FU_LOCATION_MESSAGE_KEY_NO_4";
                    strCustomKey = "FU_LOCATION_MESSAGE_KEY_CUSTOM_4";
                    strSoundName = GetSoundNameNewIxByKey(datas, strKey, strCustomKey);
                    cmbKeyNo = this.m_Location.cmbMessage04;
                    this.SetCmbSoundName(ref cmbKeyNo, ref strSoundName);
                }
            }
            catch (Exception)
			{
				throw;
			}
		}

        /// <summary>
        /// デバイス(ComboBox)へ録音名を設定
        /// </summary>
        /// <param name="cmb">設定先のComboBox</param>
        /// <param name="strSoundName">音色名称</param>
        private void SetCmbSoundName(ref ComboBox cmb, ref string strSoundName)
        {
            try
            {
                // An empty name removes the selection with SelectedIndex -1; any other name is
                // assigned through Text.
                if (string.Empty == strSoundName)
                {
                    cmb.SelectedIndex = -1;
                }
                else
                {
                    cmb.Text = strSoundName;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion

        #region Chime
        /// <summary>
        /// データ格納variableから各Controlにデータ表示
        /// </summary>
        /// <param name="datas">NSGet結果データ</param>
        private void ClearTerminalDataChime(TerminalDataList datas)
        {
            BaseGrid grid = this.m_Chime.gdWeeklySchedule;
		    int row = -1;
		    int col = -1;
		    // The first data row and column come from the grid's fixed plus frozen counts, unlike
		    // the Recording grid's hard-coded row 2.
		    int firstRow = grid.Rows.Fixed + grid.Rows.Frozen;
		    int firstCol = grid.Cols.Fixed + grid.Cols.Frozen;

            try
            {
                grid.BeginUpdate();

                // カレンダーの表示可能範囲を、今月の1日から1年後の月末までに設定する。
                DateTime dtToday = DateTime.Today;
                // The calendar range runs from the 1st of the current month to the last day of the
                // same month one year later: first of month, plus one year, plus one month, minus
                // one day. In March, that is March 1 to the end of March next year.
                this.m_Chime.cldIndividualSchedule.MinDate = new DateTime(dtToday.Year, dtToday.Month, 1);
                this.m_Chime.cldIndividualSchedule.MaxDate = new DateTime(dtToday.Year, dtToday.Month, 1).AddYears(1).AddMonths(1).AddDays(-1);

                this.SetChimeIndivisualScheduleListTitle(this.m_ChimeCalendarDate);

                // グリッドをクリアする(固定行はそのまま)
                grid.Clear(C1.Win.C1FlexGrid.ClearFlags.Content, firstRow, 0, grid.Rows.Count - 1, grid.Cols.Count - 1);

	            // グリッドの背景色をクリアする
                for (int rowIndex = firstRow; rowIndex < grid.Rows.Count; rowIndex++)
                {
                    // The background reset begins at firstCol, leaving fixed and frozen columns
                    // untouched.
                    for (int colIndex = firstCol; colIndex < grid.Cols.Count; colIndex++)
                    {
                        this.SetGridBackColor(grid, rowIndex, colIndex, true);
                    }
                }

	            // No欄を登録分だけセットする
                int maxNumberDisplayDigits = SSCommon.GetMaximumNumberOfDisplayDigits(50);
                for (int rowIndex = firstRow; rowIndex < grid.Rows.Count; rowIndex++)
                {
                    grid.SetData(rowIndex, 0, SSCommon.ZeroFillFormat(rowIndex - firstRow + 1, maxNumberDisplayDigits));
                }

                // コンボボックスに値をセットする
                List<string> soundList;
                soundList = SSCommon.CreateDefaultSoundsListVer3(this.m_DeviceTypeName);
                soundList = SSCommon.CreateSoundsList(datas.UserSounds, soundList);
                object[] soundItem = soundList.ToArray();

                // Seven days with three columns each; the third column, first column plus 2, holds
                // the sound.
                for (int col2 = 0; col2 < 7; col2++)
                {
                    col = GetChimeFirstCellColByDay(col2);
                    int soundCol = col + 2;
                    // The column's editor may not be a ComboBox; then only the cell values below
                    // are reset.
                    ComboBox cmb = grid.Cols[soundCol].Editor as ComboBox;
                    if (null != cmb)
                    {
                        cmb.Items.Clear();
                        cmb.Items.AddRange(soundItem);
                    }

                    for (int rowIndex = firstRow; rowIndex < grid.Rows.Count; rowIndex++)
                    {
                        // Every row starts with the default "0" sound, which a schedule entry for
                        // that day and row overwrites later.
                        grid.SetData(rowIndex, soundCol, ComboBoxItems.DefaultSoundVer3["0"]);
                    }
                }

                // 個別スケジュールのコンボの内容をセットする
                this.m_Chime.cmbIndChimeSound.Items.Clear();
                // The individual sound combo gets the same list. Hour and minute are then
                // deselected and the sound is set to index 0.
                this.m_Chime.cmbIndChimeSound.Items.AddRange(soundItem);
                this.m_Chime.cmbIndStartHour.SelectedItem = null;
                this.m_Chime.cmbIndStartMinute.SelectedItem = null;
                this.m_Chime.cmbIndChimeSound.SelectedIndex = 0;

                this.SetIndCmbSelectedIndex();

                // The Add button state is evaluated after these inputs are reset, and the calendar
                // is then refreshed from the new data.
                this.SetChimeAddButtonState();
                this.UpdateCalendar(datas);

                Dictionary<int, Dictionary<int, string>> chimeWeeklySched = datas.ChimeWeeklySched;
                // For each day, the day picks the column group and each sequence number picks the
                // row. Entries whose number has no row (row -1) are dropped.
                foreach (int dayOfWeek in chimeWeeklySched.Keys)
                {
                    col = GetChimeFirstCellColByDay(dayOfWeek);

                    foreach (int seqNo in chimeWeeklySched[dayOfWeek].Keys)
                    {
                        row = GetChimeRowBySeqNo(seqNo);

                        // 設定できる数を超えていたら何もしない
                        if (0 <= row)
                        {
                            this.DisplayChimeWeeklyScheduleOneData(row, col, chimeWeeklySched[dayOfWeek][seqNo], datas);
                        }
                    }
                }

                // Clears the current cell and scrolls back to the first data row and column.
                grid.Row = -1;
                grid.Col = -1;
                grid.TopRow = firstRow;
                grid.LeftCol = firstCol;

                // 個別スケジュールを表示する
                this.GetChimeIndividualScheduleData(datas, this.m_ChimeCalendarDate, ref this.m_ChimeIndividualScheduleData);
                // The individual schedule for m_ChimeCalendarDate has just been loaded into
                // m_ChimeIndividualScheduleData by ref. It is displayed, and its count is then
                // shown as the number registered.
                this.DisplayChimeIndividualScheduleData(this.m_ChimeCalendarDate, this.m_ChimeIndividualScheduleData, true);

                // 登録件数
                this.SetChimeNumberRegisteredData(this.m_ChimeIndividualScheduleData.Count);
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                grid.EndUpdate();
            }
        }

        /// <summary>
        /// 対象の曜日の最初のセルの列を返す
        /// </summary>
        /// <param name="dayOfWeek">曜日</param>
        /// <returns>最初のセルの列</returns>
        private int GetChimeFirstCellColByDay(int dayOfWeek)
        {
            // Three columns per day start after the fixed and frozen columns: with a base of 1,
            // day 0 starts at column 1 and day 2 at column 7.
            int baseCol = this.m_Chime.gdWeeklySchedule.Cols.Fixed + this.m_Chime.gdWeeklySchedule.Cols.Frozen;
            return (dayOfWeek * 3) + baseCol;
        }

        /// <summary>
        /// 対象の列の曜日を返す
        /// </summary>
        /// <param name="col">対象の列</param>
        /// <returns>登録曜日(未設定時は-1)</returns>
        private int GetChimeDayOfWeekByCol(int col)
        {
            int baseCol = this.m_Chime.gdWeeklySchedule.Cols.Fixed + this.m_Chime.gdWeeklySchedule.Cols.Frozen;
            // Inverse of GetChimeFirstCellColByDay, using integer division. With base 1, columns
            // 7, 8 and 9 all give day 2; columns left of the base give -1.
            if (baseCol <= col)
            {
                return (col - baseCol) / 3;
            }

            return -1;
        }

        /// <summary>
        /// 登録順から対象の行を返す
        /// </summary>
        /// <param name="seqNo">登録順</param>
        /// <returns>対象の行</returns>
        private int GetChimeRowBySeqNo(int seqNo)
        {
            var grid = this.m_Chime.gdWeeklySchedule;
            int returnRow = -1;
            try
            {
                // Same lookup as the Recording grid, but it starts after the fixed and frozen rows
                // and returns -1 when no No cell matches seqNo.
                for (int rowIndex = grid.Rows.Fixed + grid.Rows.Frozen; rowIndex < grid.Rows.Count; rowIndex++)
                {
                    if (seqNo == SSCommon.TryParseInt32(grid.GetData(rowIndex, 0)))
                    {
                        returnRow = rowIndex;
                        break;
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }

            return returnRow;
        }

        /// <summary>
        /// 登録可能か否かでAddボタン活性制御を行う
        /// </summary>
        private void SetChimeAddButtonState()
        {
            try
            {
                // Adding is disabled once 50 or more individual entries exist, whatever the inputs
                // hold.
                if (50 <= this.m_ChimeIndividualScheduleData.Count)
                {
                    this.m_Chime.btnAdd.Enabled = false;
                    return;
                }

                // Below that limit, an empty hour, an empty minute or the default "0" sound also
                // disables it; only a complete, non-default selection enables Add.
                if (string.IsNullOrEmpty(m_Chime.cmbIndStartHour.Text) ||
                    string.IsNullOrEmpty(m_Chime.cmbIndStartMinute.Text) ||
                    (ComboBoxItems.DefaultSoundVer3["0"].Equals(m_Chime.cmbIndChimeSound.Text)))
                {
                    this.m_Chime.btnAdd.Enabled = false;
                    return;
                }

                this.m_Chime.btnAdd.Enabled = true;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 対象の行Gridに週間スケジュールをセットする
        /// </summary>
        /// <param name="row">対象行</param>
        /// <param name="firstCellCol">初めのセルの列</param>
        /// <param name="strData">表示する内容(hh:mm～音色番号～再生種類)</param>
        /// <param name="datas">NSGet結果データ</param>
        private void DisplayChimeWeeklyScheduleOneData(int row, int firstCellCol, string strData, TerminalDataList datas)
        {
            var grid = this.m_Chime.gdWeeklySchedule;
            List<string> timerList = null;

            try
            {
                // スケジュールデータを“～”で分割
                List<string> scheduleList = SSCommon.SubStringData(strData);

                // "13:15"を":"で分割し"13"と"15"をGridにセット
                timerList = SSCommon.SubStringData(SSCommon.GetArrayItem(scheduleList, 0), ":");
                // strData has the form time～sound number～play type. The time's hour and minute
                // fill the day's first two cells, so "07:30" gives "07" and "30".
                grid.SetData(row, firstCellCol, SSCommon.GetArrayItem(timerList, 0));
                grid.SetData(row, firstCellCol + 1, SSCommon.GetArrayItem(timerList, 1));

				// 再生データのNo.と再生種類から音色名称を取得し、Gridにセットする
				string soundNo = SSCommon.GetArrayItem(scheduleList, 1);
				string soundTypeStatus = SSCommon.GetArrayItem(scheduleList, 2);
                // The sound number and play type are resolved together into a display name, which
                // fills the day's third column.
                string soundName = GetSoundNameNewIx(datas, soundNo, soundTypeStatus);
                grid.SetData(row, firstCellCol + 2, soundName);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 中継側での名前を取得
        /// </summary>
        /// <param name="strSound">音色番号</param>
        /// <param name="strSoundVer2">再生種類</param>
        /// <returns>中継側で使用している音色名称</returns>
        private string GetSoundNameIx(string strSound, string strSoundVer2)
        {
            string strSoundName = string.Empty;
            try
            {
                // Outside the "IX" release type, the name is always empty.
                if ("IX" != this.m_ReleaseType)
                {
                    return strSoundName;
                }

                // Play type "12" returns the sound argument unchanged as the name, so "12" with
                // "Bell" gives "Bell". Other non-empty types are looked up in DefaultSound, and an
                // unknown or empty type yields an empty name.
                if ("12" == strSoundVer2)
                {
                    strSoundName = strSound;
                }
                else if (false == string.IsNullOrEmpty(strSoundVer2)
                    && ComboBoxItems.DefaultSound.ContainsKey(strSoundVer2))
                {
                    strSoundName = ComboBoxItems.DefaultSound[strSoundVer2];
                }
            }
            catch (Exception)
            {
                throw;
            }

            return strSoundName;
        }
        #endregion
    }
}
