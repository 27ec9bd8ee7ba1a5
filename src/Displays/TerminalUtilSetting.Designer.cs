using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SupportTool.Commons;

namespace SupportTool.Displays
{
	public partial class TerminalUtilSetting
	{
		/// <summary>ContactOutputWeeklySched の曜日キー（日曜=0）</summary>
		private enum DAY_OF_WEEK_IDX { SUN, MON, TUE, WED, THU, FRI, SAT }

		// 接点１構成設定KeyName（IX機器）
		private struct InputTermKeyName
		{
			public string m_TerminalName;							// 01CU_CONTACT_INPUT_1_1:接点１構成 端子名
			public string m_Usage;									// 02CU_CONTACT_INPUT_1_2:接点１構成 使用用途
			public string m_DecisionMethod;							// 03CU_CONTACT_INPUT_1_3:接点１構成 判定方式 
			public string m_DecisionTimeUnit;						// 04CU_CONTACT_INPUT_1_4:接点１構成 判定時間単位
			public string m_DecisionTime;							// 05CU_CONTACT_INPUT_1_5:接点１構成 判定時間									
			public string m_Command1;								// 06CU_CONTACT_INPUT_1_6:接点１構成 コマンド１
			public string m_Command2;								// 07CU_CONTACT_INPUT_1_7:接点１構成 コマンド２

			public InputTermKeyName(
				string strTerminalName,								//01.端子名
				string strUsage,									//02.使用用途
				string strDecisionMethod,							//03.判定方式
				string strDecisionTimeUnit,							//04.判定時間単位
				string strDecisionTime,								//05.判定時間
				string strCommand1,									//06.コマンド１
				string strCommand2)									//07.コマンド２
			{
				m_TerminalName = strTerminalName;				// 01CU_CONTACT_INPUT_1_1:接点１構成 端子名
				m_Usage = strUsage;									// 02CU_CONTACT_INPUT_1_2:接点１構成 使用用途
				m_DecisionMethod = strDecisionMethod;				// 03CU_CONTACT_INPUT_1_3:接点１構成 判定方式 
				m_DecisionTimeUnit = strDecisionTimeUnit;			// 04CU_CONTACT_INPUT_1_4:接点１構成 判定時間単位
				m_DecisionTime = strDecisionTime;					// 05CU_CONTACT_INPUT_1_5:接点１構成 判定時間
				m_Command1 = strCommand1;							// 06CU_CONTACT_INPUT_1_6:接点１構成 コマンド１
				m_Command2 = strCommand2;							// 07CU_CONTACT_INPUT_1_7:接点１構成 コマンド２
			}
		}

		// 接点２構成設定KeyName
		private struct OutputTermKeyName
		{
			public string m_TerminalName;							// 01CU_CONTACT_OUTPUT_1_1:接点２構成 端子名名
																	//----子機呼出(通常)用情報
			public string m_Usage;									// 02CU_CONTACT_OUTPUT_1_2:接点２構成 使用用途
																	//----時間を排出しない
			public string m_AlarmCallSendUsually;					// 03CU_CONTACT_OUTPUT_1_3:接点２構成 警報呼出N送信出力
			public string m_AlarmCallSendPriority;					// 04CU_CONTACT_OUTPUT_1_4:接点２構成 警報呼出H送信出力
			public string m_AlarmCallSendUrgent;					// 05CU_CONTACT_OUTPUT_1_5:接点２構成 警報呼出U送信出力
			public string m_AlarmCallReceiveUsually;				// 06CU_CONTACT_OUTPUT_1_6:接点２構成 警報呼出N受信出力
			public string m_AlarmCallReceivePriority;				// 07CU_CONTACT_OUTPUT_1_7:接点２構成 警報呼出H受信出力
			public string m_AlarmCallReceiveUrgent;					// 08CU_CONTACT_OUTPUT_1_8:接点２構成 警報呼出U受信出力
			public string m_AlarmCallingUsually;					// 09CU_CONTACT_OUTPUT_1_9:接点２構成 警報呼出N出力
			public string m_AlarmCallingPriority;					// 10CU_CONTACT_OUTPUT_1_10:接点２構成 警報呼出H出力
			public string m_AlarmCallingUrgent;						// 11CU_CONTACT_OUTPUT_1_11:接点２構成 警報呼出U出力
			public string m_AlarmPagingSendUsually;					// 12CU_CONTACT_OUTPUT_1_12:接点２構成 警報一斉N送信出力
			public string m_AlarmPagingSendUrgent;					// 13CU_CONTACT_OUTPUT_1_13:接点２構成 警報一斉U送信出力
			public string m_AlarmPagingReceiveUsually;				// 14CU_CONTACT_OUTPUT_1_14:接点２構成 警報一斉N受信出力
			public string m_AlarmPagingReceiveUrgent;				// 15CU_CONTACT_OUTPUT_1_15:接点２構成 警報一斉U受信出力
			public string m_AlarmMonitoredUsually;					// 16CU_CONTACT_OUTPUT_1_16:接点２構成 モニタ中N
			public string m_FlashLightCallSendUsually;				// 17CU_CONTACT_OUTPUT_1_17:接点２構成 フラッシュ呼出N送信出力
			public string m_FlashLightCallSendPriority;				// 18CU_CONTACT_OUTPUT_1_18:接点２構成 フラッシュ呼出H送信出力
			public string m_FlashLightCallSendUrgent;				// 19CU_CONTACT_OUTPUT_1_19:接点２構成 フラッシュ呼出U送信出力
			public string m_FlashLightCallingUsually;				// 20CU_CONTACT_OUTPUT_1_20:接点２構成 フラッシュ呼出N出力
			public string m_FlashLightCallingPriority;				// 21CU_CONTACT_OUTPUT_1_21:接点２構成 フラッシュ呼出H出力
			public string m_FlashLightCallingUrgent;				// 22CU_CONTACT_OUTPUT_1_22:接点２構成 フラッシュ呼出U出力
			public string m_FlashLightRecovery;						// 23CU_CONTACT_OUTPUT_1_23:接点２構成 フラッシュ呼出回復
			public string m_SifEventNodeNo;                         // 24CU_CONTACT_OUTPUT_1_24:接点２構成 SIFイベント発信通知番号
			public string m_OptionRelay;							// 25CU_CONTACT_OUTPUT_1_25:接点２構成 リレー動作の反転有無
			public string m_OutputTime;							    // 26CU_CONTACT_OUTPUT_1_26:接点２構成 出力時間
			public string m_OutputTimeRadio;						// 27CU_CONTACT_OUTPUT_1_27:接点２構成 出力時間方式
			public string m_UnlockKey;							    // 28CU_CONTACT_OUTPUT_1_28:接点２構成 解錠キー情報
			public string m_UnlockSound;						    // 29CU_CONTACT_OUTPUT_1_29:接点２構成 共通鍵解錠時の音声
			public string m_UnlockSoundNo;						    // 30CU_CONTACT_OUTPUT_1_30:接点２構成 共通鍵解錠時の音声番号
			public string m_UnlockSoundCustom;						// 31CU_CONTACT_OUTPUT_1_31:接点２構成 共通鍵解錠時の解錠音声ファイル名
																	//----屋内監視操作構成
			public string m_OptionSoundStart;						// 32CU_CONTACT_OUTPUT_1_32:接点２構成 監視開始時の音声
			public string m_OptionSoundStartNo;						// 33CU_CONTACT_OUTPUT_1_33:接点２構成 監視開始時の音声番号
			public string m_OptionSoundStartCustom;					// 34CU_CONTACT_OUTPUT_1_34:接点２構成 監視開始時の音声ファイル名
			public string m_OptionSoundEnd;							// 35CU_CONTACT_OUTPUT_1_35:接点２構成 監視終了時の音声
			public string m_OptionSoundEndtNo;						// 36CU_CONTACT_OUTPUT_1_36:接点２構成 監視終了時の音声番号
			public string m_OptionSoundEndCustom;					// 37CU_CONTACT_OUTPUT_1_37:接点２構成 監視終了時の音声ファイル名

			public OutputTermKeyName(
				string strTermName,										//01.端子名
				string strUsage,										//02.使用用途
				string strAlarmCallSendUsually,							//03.警報呼出N送信出力
				string strAlarmCallSendPriority,						//04.警報呼出H送信出力
				string strAlarmCallSendUrgent,							//05.警報呼出U送信出力
				string strAlarmCallReceiveUsually,						//06.警報呼出N受信出力
				string strAlarmCallReceivePriority,						//07.警報呼出H受信出力
				string strAlarmCallReceiveUrgent,						//08.警報呼出U受信出力
				string strAlarmCallingUsually,							//09.警報呼出N出力
				string strAlarmCallingPriority,							//10.警報呼出H出力
				string strAlarmCallingUrgent,							//11.警報呼出U出力
				string strAlarmPagingSendUsually,						//12.警報一斉N送信出力
				string strAlarmPagingSendUrgent,						//13.警報一斉U送信出力
				string strAlarmPagingReceiveUsually,					//14.警報一斉N受信出力
				string strAlarmPagingReceiveUrgent,						//15.警報一斉U受信出力
				string strAlarmMonitoredUsually,						//16.モニタ中N
				string strFlashLightCallSendUsually,					//17.フラッシュ呼出N送信出力
				string strFlashLightCallSendPriority,					//18.フラッシュ呼出H送信出力
				string strFlashLightCallSendUrgent,						//19.フラッシュ呼出U送信出力
				string strFlashLightCallingUsually,						//20.フラッシュ呼出N出力
				string strFlashLightCallingPriority,					//21.フラッシュ呼出H出力
				string strFlashLightCallingUrgent,						//22.フラッシュ呼出U出力
				string strFlashLightRecovery,							//23.フラッシュ呼出回復
				string strSifEventNodeNo,                               //24.SIFイベント発信通知番号
				string strOptionRelay,									//25.リレー動作の反転有無
				string strOutputTime,									//26.出力時間
				string strOutputTimeRadio,								//27.出力時間方式
				string strUnlockKey,									//28.解錠キー情報
				string strUnlockSound,									//29.共通鍵解錠時の音声
				string strUnlockSoundNo,								//30.共通鍵解錠時の音声番号
				string strUnlockSoundCustom,							//31.共通鍵解錠時の解錠音声ファイル名
				string strOptionSoundStart,								//32.監視開始時の音声
				string strOptionSoundStartNo,							//33.監視開始時の音声番号
				string strOptionSoundStartCustom,						//34.監視開始時の音声ファイル名
				string strOptionSoundEnd,								//35.監視終了時の音声
				string strOptionSoundEndNo,								//36.監視終了時の音声番号
				string strOptionSoundEndCustom							//37.監視終了時の音声ファイル名

			)
			{
				m_TerminalName = strTermName;							// 01CU_CONTACT_OUTPUT_1_1:接点２構成 端子名名
																		//----子機呼出(通常)用情報
				m_Usage = strUsage;										// 02CU_CONTACT_OUTPUT_1_2:接点２構成 使用用途
																		//----時間を排出しない
				m_AlarmCallSendUsually = strAlarmCallSendUsually;		// 03CU_CONTACT_OUTPUT_1_3:接点２構成 警報呼出N送信出力
				m_AlarmCallSendPriority = strAlarmCallSendPriority;		// 04CU_CONTACT_OUTPUT_1_4:接点２構成 警報呼出H送信出力
				m_AlarmCallSendUrgent = strAlarmCallSendUrgent;			// 05CU_CONTACT_OUTPUT_1_5:接点２構成 警報呼出U送信出力
				m_AlarmCallReceiveUsually = strAlarmCallReceiveUsually;// 06CU_CONTACT_OUTPUT_1_6:接点２構成 警報呼出N受信出力
				m_AlarmCallReceivePriority = strAlarmCallReceivePriority;// 07CU_CONTACT_OUTPUT_1_7:接点２構成 警報呼出H受信出力
				m_AlarmCallReceiveUrgent = strAlarmCallReceiveUrgent;	// 08CU_CONTACT_OUTPUT_1_8:接点２構成 警報呼出U受信出力
				m_AlarmCallingUsually = strAlarmCallingUsually;			// 09CU_CONTACT_OUTPUT_1_9:接点２構成 警報呼出N出力
				m_AlarmCallingPriority = strAlarmCallingPriority;		// 10CU_CONTACT_OUTPUT_1_10:接点２構成 警報呼出H出力
				m_AlarmCallingUrgent = strAlarmCallingUrgent;			// 11CU_CONTACT_OUTPUT_1_11:接点２構成 警報呼出U出力
				m_AlarmPagingSendUsually = strAlarmPagingSendUsually;	// 12CU_CONTACT_OUTPUT_1_12:接点２構成 警報一斉N送信出力
				m_AlarmPagingSendUrgent = strAlarmPagingSendUrgent;		// 13CU_CONTACT_OUTPUT_1_13:接点２構成 警報一斉U送信出力
				m_AlarmPagingReceiveUsually = strAlarmPagingReceiveUsually;// 14CU_CONTACT_OUTPUT_1_14:接点２構成 警報一斉N受信出力
				m_AlarmPagingReceiveUrgent = strAlarmPagingReceiveUrgent;// 15CU_CONTACT_OUTPUT_1_15:接点２構成 警報一斉U受信出力
				m_AlarmMonitoredUsually = strAlarmMonitoredUsually;		// 16CU_CONTACT_OUTPUT_1_16:接点２構成 モニタ中N
				m_FlashLightCallSendUsually = strFlashLightCallSendUsually;// 17CU_CONTACT_OUTPUT_1_17:接点２構成 フラッシュ呼出N送信出力
				m_FlashLightCallSendPriority = strFlashLightCallSendPriority;// 18CU_CONTACT_OUTPUT_1_18:接点２構成 フラッシュ呼出H送信出力
				m_FlashLightCallSendUrgent = strFlashLightCallSendUrgent;// 19CU_CONTACT_OUTPUT_1_19:接点２構成 フラッシュ呼出U送信出力
				m_FlashLightCallingUsually = strFlashLightCallingUsually;// 20CU_CONTACT_OUTPUT_1_20:接点２構成 フラッシュ呼出N出力
				m_FlashLightCallingPriority = strFlashLightCallingPriority;// 21CU_CONTACT_OUTPUT_1_21:接点２構成 フラッシュ呼出H出力
				m_FlashLightCallingUrgent = strFlashLightCallingUrgent;	// 22CU_CONTACT_OUTPUT_1_22:接点２構成 フラッシュ呼出U出力
				m_FlashLightRecovery = strFlashLightRecovery;			// 23CU_CONTACT_OUTPUT_1_23:接点２構成 フラッシュ呼出回復
				m_SifEventNodeNo = strSifEventNodeNo;					// 24CU_CONTACT_OUTPUT_1_24:接点２構成 SIFイベント発信通知番号
				m_OptionRelay = strOptionRelay;							// 25CU_CONTACT_OUTPUT_1_25:接点２構成 リレー動作の反転有無
				m_OutputTime = strOutputTime;							// 26CU_CONTACT_OUTPUT_1_26:接点２構成 出力時間
				m_OutputTimeRadio = strOutputTimeRadio;					// 27CU_CONTACT_OUTPUT_1_27:接点２構成 出力時間方式
				m_UnlockKey = strUnlockKey;								// 28CU_CONTACT_OUTPUT_1_28:接点２構成 解錠キー情報
				m_UnlockSound = strUnlockSound;							// 29CU_CONTACT_OUTPUT_1_29:接点２構成 共通鍵解錠時の音声
				m_UnlockSoundNo = strUnlockSoundNo;						// 30CU_CONTACT_OUTPUT_1_30:接点２構成 共通鍵解錠時の音声番号
				m_UnlockSoundCustom = strUnlockSoundCustom;				// 31CU_CONTACT_OUTPUT_1_31:接点２構成 共通鍵解錠時の解錠音声ファイル名
																		//----屋内監視操作構成
				m_OptionSoundStart = strOptionSoundStart;				// 32CU_CONTACT_OUTPUT_1_32:接点２構成 監視開始時の音声
				m_OptionSoundStartNo = strOptionSoundStartNo;			// 33CU_CONTACT_OUTPUT_1_33:接点２構成 監視開始時の音声番号
				m_OptionSoundStartCustom = strOptionSoundStartCustom;	// 34CU_CONTACT_OUTPUT_1_34:接点２構成 監視開始時の音声ファイル名
				m_OptionSoundEnd = strOptionSoundEnd;					// 35CU_CONTACT_OUTPUT_1_35:接点２構成 監視終了時の音声
				m_OptionSoundEndtNo = strOptionSoundEndNo;				// 36CU_CONTACT_OUTPUT_1_36:接点２構成 監視終了時の音声番号
				m_OptionSoundEndCustom = strOptionSoundEndCustom;		// 37CU_CONTACT_OUTPUT_1_37:接点２構成 監視終了時の音声ファイル名
			}
		}

		/// <summary>
		/// 接点１構成（入力設定番号）
		/// </summary>
		private enum InputTermNumber : int
		{
			Number1_IX,		//IX機器
			Number1_Ver3,	//Ver3機器
			Number2_Ver3,	//Ver3機器
			Number3_Ver3,	//Ver3機器
			Number4_Ver3,	//Ver3機器
			Number5_Ver3,	//Ver3機器
			Number6_Ver3,	//Ver3機器
		}
		/// <summary>
		/// 接点２構成（出力設定番号）
		/// </summary>
		private enum OutputTermNumber : int
		{
			Number1_IX,   //IX機器
			Number1_Ver3, //Ver3機器
			Number2_Ver3, //Ver3機器
			Number3_Ver3, //Ver3機器
			Number4_Ver3, //Ver3機器
			Number5_Ver3, //Ver3機器
			Number6_Ver3, //Ver3機器
			Number7_Ver3, //Ver3機器
			Number8_Ver3, //Ver3機器
			Number9_Ver3, //Ver3機器
			Number10_Ver3,//Ver3機器
			Number1_IX_2, //IX機器「Number2」
		}
		private class ScheduleData
		{
			public string StartTimeH { get; set; }
			public string StartTimeM { get; set; }
			public string EndTimeH { get; set; }
			public string EndTimeM { get; set; }
		}

		private void SetNumberRegisteredData(int numData)
		{
			try
			{
				string strMsg = MessageCommon.MsgComRegisteredSchedule.Replace("[strReplace1]", SSCommon.TryParseString(numData));
				strMsg = strMsg.Replace("[strReplace2]", SSCommon.TryParseString(12));
				m_Output.lblNumberOfEntries.Text = strMsg;
			}
			catch (Exception)
			{
				throw;
			}
		}

		private void SetIndivisualScheduleListTitle(DateTime dt)
		{
			try
			{
				// 選択日 + 文言修正 cu_output_calendar_individual_list_title 16/4/19
				m_Output.lblIndividualListTitle.Text = SSCommon.GetDateDayString(dt) + " " + SSConstLanguage.LanguageData.CuLblOutTermIndividualListTitle;
			}
			catch (Exception)
			{
				throw;
			}
		}

		private void SetAddButtonState()
		{
			try
			{
				if (12 <= m_IndividualScheduleData.Count)
				{
					m_Output.btnAdd.Enabled = false;
					return;
				}

				//空欄でない  
				string startHour = SSCommon.TryParseString(m_Output.cmbIndStartHour.SelectedItem);
				string startMinute = SSCommon.TryParseString(m_Output.cmbIndStartMinute.SelectedItem);
				string endHour = SSCommon.TryParseString(m_Output.cmbIndEndHour.SelectedItem);
				string endMinute = SSCommon.TryParseString(m_Output.cmbIndEndMinute.SelectedItem);
				// 背景色戻し
				m_Output.lblIndStartHM.BackColor = SSConst.m_ColorEditable;
				m_Output.lblIndStartHour.BackColor = SSConst.m_ColorEditable;
				m_Output.lblIndStartMinute.BackColor = SSConst.m_ColorEditable;
				m_Output.lblIndEndHM.BackColor = SSConst.m_ColorEditable;
				m_Output.lblIndEndHour.BackColor = SSConst.m_ColorEditable;
				m_Output.lblIndEndMinute.BackColor = SSConst.m_ColorEditable;

				if (!string.IsNullOrEmpty(startHour) && !string.IsNullOrEmpty(startMinute) &&
					!string.IsNullOrEmpty(endHour) && !string.IsNullOrEmpty(endMinute))
				{
					m_Output.btnAdd.Enabled = true;
				}
				else
				{
					m_Output.btnAdd.Enabled = false;
				}
			}
			catch (Exception)
			{
				throw;
			}
		}

		private void SetOutputTermWeeklyScheduleBackColor(int row, int firstCellCol, bool bNotErr)
		{
			SupportTool.Controls.BaseGrid grd = m_Output.gdWeeklySchedule;
			int endCellCol = firstCellCol + 4 - 1;
			try
			{
				for (int col = firstCellCol; col <= endCellCol; col++)
				{
					C1.Win.C1FlexGrid.CellRange range = grd.GetCellRange(row, col);
					if (bNotErr)
					{
						if (!range.StyleDisplay.BackColor.Equals(SSConst.m_ColorEditable))
						{
							range.StyleNew.BackColor = SSConst.m_ColorEditable;
						}
					}
					else
					{
						if (!range.StyleDisplay.BackColor.Equals(SSConst.m_ColorErr))
						{
							range.StyleNew.BackColor = SSConst.m_ColorErr;
						}
					}
				}
			}
			catch (Exception)
			{
				throw;
			}
		}

		private int GetFirstCellColByDay(int dayOfWeek)
		{
			return (dayOfWeek * 4) + 1;
		}

		private int GetDayOfWeekByCol(int col)
		{
			return (int)((col - 1) / 4);
		}

		private int GetRowBySeqNo(int seqNo)
		{
			SupportTool.Controls.BaseGrid grd = m_Output.gdWeeklySchedule;
			int findRow = -1;
			try
			{
				for (int row = 2; row < grd.Rows.Count; row++)  // FixedRow,FixedCol除く
				{
					if (SSCommon.TryParseInt32(grd.GetData(row, 0)) == seqNo)
					{
						findRow = row;
						break;
					}
				}
			}
			catch (Exception)
			{
				throw;
			}

			return findRow;
		}

		private void DisableContactOutSchedule()
		{
			try
			{
				m_Output.cldIndividualSchedule.m_WeekList.Clear();
				m_Output.cldIndividualSchedule.m_IndiList.Clear();
				m_Output.cldIndividualSchedule.Invalidate();
				m_Output.gdWeeklySchedule.Enabled = false;
				m_Output.cldIndividualSchedule.Enabled = false;
				m_Output.lblNumberOfEntries.Visible = false;
				m_Output.lblIndividualListTitle.Visible = false;
				m_Output.gdIndividualSchedule.Enabled = false;
				m_Output.cmbIndStartHour.Enabled = false;
				m_Output.cmbIndStartMinute.Enabled = false;
				m_Output.cmbIndEndHour.Enabled = false;
				m_Output.cmbIndEndMinute.Enabled = false;
				m_Output.cmbIndStartHour.SelectedIndex = -1;
				m_Output.cmbIndStartMinute.SelectedIndex = -1;
				m_Output.cmbIndEndHour.SelectedIndex = -1;
				m_Output.cmbIndEndMinute.SelectedIndex = -1;
				m_Output.btnAdd.Enabled = false;
				// 背景色変更 16/4/19
				m_Output.lblIndStartHM.BackColor = SSConst.m_ColorUnEditable;
				m_Output.lblIndStartHour.BackColor = SSConst.m_ColorUnEditable;
				m_Output.lblIndStartMinute.BackColor = SSConst.m_ColorUnEditable;
				m_Output.lblIndEndHM.BackColor = SSConst.m_ColorUnEditable;
				m_Output.lblIndEndHour.BackColor = SSConst.m_ColorUnEditable;
				m_Output.lblIndEndMinute.BackColor = SSConst.m_ColorUnEditable;

				// 入力値をクリア
				m_Output.gdWeeklySchedule.Clear(C1.Win.C1FlexGrid.ClearFlags.Content, 2, 1, m_Output.gdWeeklySchedule.Rows.Count - 1, m_Output.gdWeeklySchedule.Cols.Count - 1);
				m_Output.gdIndividualSchedule.Clear(C1.Win.C1FlexGrid.ClearFlags.Content | C1.Win.C1FlexGrid.ClearFlags.UserData, 1, 1, m_Output.gdIndividualSchedule.Rows.Count - 1, m_Output.gdIndividualSchedule.Cols.Count - 1);

				for (int row = 2; row < m_Output.gdWeeklySchedule.Rows.Count; row++)
				{
					m_Output.gdWeeklySchedule.Rows[row].Visible = false;
				}
				for (int row = 1; row < m_Output.gdIndividualSchedule.Rows.Count; row++)
				{
					m_Output.gdIndividualSchedule.Rows[row].Visible = false;
				}
				// 背景色戻しのためフォーカスを戻す
				m_Output.gdWeeklySchedule.Select(2, 1, true);
				m_Output.gdIndividualSchedule.Select(1, 1, true);

				// フォーカスを外す
				m_Output.gdWeeklySchedule.Row = -1;
				m_Output.gdWeeklySchedule.Col = -1;
				m_Output.gdIndividualSchedule.Row = -1;
				m_Output.gdIndividualSchedule.Col = -1;

			}
			catch (Exception)
			{
				throw;
			}
		}

		public void SetControlFocus(string strKey)
		{
			try
			{
				this.AutoScrollPosition = new System.Drawing.Point(0,0);
				switch (strKey)
				{
					case "CU_CONTACT_INPUT_1_NAME":
						this.AutoScrollPosition = new System.Drawing.Point(0,m_Input.Location.Y);
						break;
					case "CU_CONTACT_OUTPUT_1_NAME":
						this.AutoScrollPosition = new System.Drawing.Point(0,m_Output.Location.Y);
						break;
					case "CU":
						break;
					default:
						SSCommon.WriteLog("Error::TerminalUtilSetting::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::strKey=[" + strKey + "] Nothing");
						break;
				}
			}
			catch (Exception ex)
			{
				SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
				throw;
			}
		}

		public void UpdateCalendar(SupportTool.ConfigFiles.TerminalDataList datas)
		{
			try
			{
				int outputTermSettingNo = SSCommon.TryParseInt32(m_OutputTermSettingNo);
				// DataListをクリア
				m_Output.cldIndividualSchedule.m_IndiList.Clear();
				m_Output.cldIndividualSchedule.m_WeekList.Clear();

				// 個別スケジュールの日付毎にDaySchedulingIndの日付を取得しカレンダーに日付を登録
				foreach (string key in datas.ContactOutputIndividualSched[outputTermSettingNo].Keys)
				{
					List<string> listTemp = SSCommon.SubStringData(key, "/");
					int year = SSCommon.TryParseInt32(listTemp[0]);
					int month = SSCommon.TryParseInt32(listTemp[1]);
					int day = SSCommon.TryParseInt32(listTemp[2]);
					DateTime dt = new DateTime(year, month, day);
					m_Output.cldIndividualSchedule.m_IndiList.Add(dt);
				}

				// カレンダーに曜日を登録
				Dictionary<int, Dictionary<int, string>> weeklySchedules = datas.ContactOutputWeeklySched[outputTermSettingNo];
				foreach(int day in weeklySchedules.Keys)
				{
					foreach (int seqNo in weeklySchedules[day].Keys)
					{
						switch((DAY_OF_WEEK_IDX)day){
							case DAY_OF_WEEK_IDX.SUN: 
								m_Output.cldIndividualSchedule.m_WeekList.Add(DayOfWeek.Sunday);
								break;
							case DAY_OF_WEEK_IDX.MON:
								m_Output.cldIndividualSchedule.m_WeekList.Add(DayOfWeek.Monday);
								break;
							case DAY_OF_WEEK_IDX.TUE:
								m_Output.cldIndividualSchedule.m_WeekList.Add(DayOfWeek.Tuesday);
								break;
							case DAY_OF_WEEK_IDX.WED:
								m_Output.cldIndividualSchedule.m_WeekList.Add(DayOfWeek.Wednesday);
								break;
							case DAY_OF_WEEK_IDX.THU:
								m_Output.cldIndividualSchedule.m_WeekList.Add(DayOfWeek.Thursday);
								break;
							case DAY_OF_WEEK_IDX.FRI:
								m_Output.cldIndividualSchedule.m_WeekList.Add(DayOfWeek.Friday);
								break;
							case DAY_OF_WEEK_IDX.SAT:
								m_Output.cldIndividualSchedule.m_WeekList.Add(DayOfWeek.Saturday);
								break;
						}
					}
				}
			}
			catch (Exception)
			{
				throw;
			}
		}

		private void SetIndCmbSelectedIndex()
		{
			try
			{
				//登録された時刻の場合は、初期値を0に、逆は-1
				if (m_Output.cmbIndStartHour.SelectedIndex == -1)
				{
					// 時の初期値を00に
					m_Output.cmbIndStartHour.SelectedIndex = 0;
				}
				if (m_Output.cmbIndStartMinute.SelectedIndex == -1)
				{
					// 分の初期値を00に
					m_Output.cmbIndStartMinute.SelectedIndex = 0;
				}
				if (m_Output.cmbIndEndHour.SelectedIndex == -1)
				{
					// 時の初期値を00に
					m_Output.cmbIndEndHour.SelectedIndex = 0;
				}
				if (m_Output.cmbIndEndMinute.SelectedIndex == -1)
				{
					// 分の初期値を00に
					m_Output.cmbIndEndMinute.SelectedIndex = 0;
				}
			}
			catch (Exception ex)
			{
				SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
				throw;
			}
		}

		public bool CheckConditionZeroManual()
		{
			bool bRet = false;
			try
			{
				//リリース機種確認
				if ((m_ReleaseType == "IX")
					&& SupportTool.ConfigFiles.MainDataList.SystemData.NewIxStationExist
					&& m_Output.rbOutputTimeZero.Checked)
				{
					bRet = true;
				}
			}
			catch (Exception)
			{
				throw;
			}

			return bRet;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows フォーム デザイナで生成されたコード

		// デザイナで生成した
		private void InitializeComponent()
		{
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
		   this.lblTitle.Text = "接点端子利用設定";
		   this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		   // 
		   // TerminalUtilSetting
		   // 
		   this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
		   this.ClientSize = new System.Drawing.Size(600, 700);
		   this.Controls.Add(this.lblTitle);
		   this.Name = "TerminalUtilSetting";
		   this.Text = "TerminalUtilSetting";
		   this.ResumeLayout(false);
		}

		#endregion
	}
}
