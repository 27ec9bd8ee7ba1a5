/*
 * Fills in the special cells of one terminal's row in a C1FlexGrid-based settings grid. It picks
 * combo lists for those cells, copies the stored values into them, adds cell buttons, and colours
 * cells as editable or uneditable. A single method branches on the section code in strWriteNode
 * (BI, NE, CU, CA, PA, FU, TS, DS). Inside NE it branches again on the shared
 * SSCommon.g_NextSelectName. Values come from the terminal data list and the base data list, and
 * the work is done by grid helpers such as SetCellDataMap, SetCellCmbData, SetTermData and the
 * Add...Btn methods. Several branches read a cell's current display colour, so their result
 * depends on colours already applied to the row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using C1.Win.C1FlexGrid;
using SupportTool.Commons;

namespace SupportTool.Controls
{
	public partial class SystemConfigGrid : C1FlexGrid
	{
		/// <summary>
		/// Each section check is a separate equality test on strWriteNode, so one call runs at most
		/// one section block, plus the BI block, which is independent. _releaseType and _deviceKey
		/// are computed once up front and steer list choice in every section.
		/// </summary>
		private void SetSpecialItemData(int intSetRow, SupportTool.ConfigFiles.TerminalDataList TDataList, SupportTool.ConfigFiles.TerminalBaseDataList TBDataList, string strTermNo, string strWriteNode)
		{
			// Any exception from the lookups or grid calls below is logged in the catch block and
			// then rethrown unchanged to the caller.
			try
			{
				//KeyNameを取得する
				string _deviceType = TBDataList.TerminalData["BI_DEVICE_TYPE"];

				//機器種別からIXIIかを取得する
				List<string> _soundsList = null;
				// The release type is compared only against the literal "IX" below; any other
				// value takes the non-IX path, which uses the Ver3 lists and the device-specific
				// sound lists. The device key read on the next line is compared against literal
				// keys such as IX-SPMIC and IX-DVM.
				string _releaseType = Commons.SSCommon.ChkReleaseType(TBDataList);
				//デバイスの機器種別を取得する
				string _deviceKey = SupportTool.ConfigFiles.MainDataList.DeviceTypes[_deviceType].KeyName;

				//基本情報設定の場合
				if(strWriteNode == "BI")
				{
					//タイムゾーン
					SetTermData(intSetRow, "BI_TIMEZONE_VER2", TBDataList);
				}

				//ネットワーク設定初期値の場合
				if(strWriteNode == "NE")
				{
					//IPアドレス設定
					if(SupportTool.Commons.SSCommon.g_NextSelectName == "NE_ADDRESS_SET_METHOD"){
						//IPバージョンにより選択内容を設定
						Dictionary<string, string> dicIPSetMethodDefault = new Dictionary<string, string>();
						// Collects the option keys so the chosen IP method table can be copied
						// entry by entry into a dictionary that belongs to this cell.
						string[] arrIPSetMoethodKey = null;
						// Only an IP version of exactly "1" selects the IPv4 method list; any
						// other value, including an empty one, falls through to the IPv6 list.
						if(SupportTool.Commons.SSCommon.TDataListRead(TDataList, "NE_IP_VERSION") == "1")
						{
							// The keys are taken into an array first so the loop below can index
							// them and look up each matching display text.
							arrIPSetMoethodKey = ConfigFiles.ComboBoxItems.IPSetMethodV4.Keys.ToArray();
							for (int i = 0; i < arrIPSetMoethodKey.Length; i++)
							{
								// Adds each IPv4 key with its text to the local dictionary,
								// keeping the order in which the keys are enumerated.
								dicIPSetMethodDefault.Add(arrIPSetMoethodKey[i], ConfigFiles.ComboBoxItems.IPSetMethodV4[arrIPSetMoethodKey[i]]);
							}
						}
						else
						{
							// The IPv6 branch mirrors the IPv4 branch, but builds its dictionary
							// from the IPv6 method table.
							arrIPSetMoethodKey = ConfigFiles.ComboBoxItems.IPSetMethodV6.Keys.ToArray();
							for (int i = 0; i < arrIPSetMoethodKey.Length; i++)
							{
								// Copies each IPv6 key and its text into the same local dictionary
								// used by the IPv4 path.
								dicIPSetMethodDefault.Add(arrIPSetMoethodKey[i], ConfigFiles.ComboBoxItems.IPSetMethodV6[arrIPSetMoethodKey[i]]);
							}
						}
						// The address-method cell gets its list from the IP-specific mapping
						// helper, not from SetCellDataMap.
						SetCellDataMap_IP(dicIPSetMethodDefault, intSetRow, Cols["NE_ADDRESS_SET_METHOD"].Index);
						// The list is attached before SetTermData writes the stored value, so the
						// value lands in a cell that already has its version-matched options.
						SetTermData(intSetRow, "NE_ADDRESS_SET_METHOD", TDataList, _releaseType);
					}

					//映像転送形式(1)の場合
					if(SupportTool.Commons.SSCommon.g_NextSelectName == "NE_VIDEO_1_ENCODER")
					{
						// IX devices use one shared resolution list, frame rate list and bitrate
						// list for both video streams; other devices use Ver3 lists, and stream 1
						// bitrate has its own list.
						if(_releaseType == "IX")
						{
							//映像1解像度
							SetCellDataMap(ConfigFiles.ComboBoxItems.VideoResolution, intSetRow, Cols["NE_VIDEO_1_RESOLUTION"].Index);
							// On IX, stream 2 resolution gets exactly the same list as stream 1.
							SetCellDataMap(ConfigFiles.ComboBoxItems.VideoResolution, intSetRow, Cols["NE_VIDEO_2_RESOLUTION"].Index);
							//映像1フレームレート
							SetCellCmbData(ConfigFiles.ComboBoxItems.VideoFramerate, intSetRow, Cols["NE_VIDEO_1_FRAMERATE"].Index);
							//映像2フレームレート
							SetCellCmbData(ConfigFiles.ComboBoxItems.VideoFramerate, intSetRow, Cols["NE_VIDEO_2_FRAMERATE"].Index);
							//映像1ビットレート
							SetCellCmbData(ConfigFiles.ComboBoxItems.VideoBitrate, intSetRow, Cols["NE_VIDEO_1_BITRATE"].Index);
							//映像2ビットレート
							SetCellCmbData(ConfigFiles.ComboBoxItems.VideoBitrate, intSetRow, Cols["NE_VIDEO_2_BITRATE"].Index);
						}
						else
						{
							//映像1解像度
							SetCellDataMap(ConfigFiles.ComboBoxItems.VideoResolution, intSetRow, Cols["NE_VIDEO_1_RESOLUTION"].Index);
							//映像2解像度
							if("IX-DVM" == _deviceKey)
							{
								// The IX-DVM device key gets its own list for the stream 2
								// resolution.
								SetCellDataMap(ConfigFiles.ComboBoxItems.VideoResolutionMullion, intSetRow, Cols["NE_VIDEO_2_RESOLUTION"].Index);
							}
							else
							{
								// Every other non-IX device uses the Ver3 resolution list for
								// stream 2.
								SetCellDataMap(ConfigFiles.ComboBoxItems.VideoResolutionVer3, intSetRow, Cols["NE_VIDEO_2_RESOLUTION"].Index);
							}
							//映像1フレームレート
							SetCellCmbData(ConfigFiles.ComboBoxItems.VideoFramerateVer3, intSetRow, Cols["NE_VIDEO_1_FRAMERATE"].Index);
							//映像2フレームレート
							SetCellCmbData(ConfigFiles.ComboBoxItems.VideoFramerateVer3, intSetRow, Cols["NE_VIDEO_2_FRAMERATE"].Index);
							//映像1ビットレート
							SetCellCmbData(ConfigFiles.ComboBoxItems.PictureDeliveryBitrate, intSetRow, Cols["NE_VIDEO_1_BITRATE"].Index);
							//映像2ビットレート
							SetCellCmbData(ConfigFiles.ComboBoxItems.VideoBitrateVer3, intSetRow, Cols["NE_VIDEO_2_BITRATE"].Index);
						}

						//映像1解像度
						SetTermData(intSetRow, "NE_VIDEO_1_RESOLUTION", TDataList, _releaseType);
						//映像2解像度
						SetTermData(intSetRow, "NE_VIDEO_2_RESOLUTION", TDataList, _releaseType);
						//映像1フレームレート
						SetTermData(intSetRow, "NE_VIDEO_1_FRAMERATE", TDataList, _releaseType);
						//映像2フレームレート
						SetTermData(intSetRow, "NE_VIDEO_2_FRAMERATE", TDataList, _releaseType);
						//映像1ビットレート
						SetTermData(intSetRow, "NE_VIDEO_1_BITRATE", TDataList, _releaseType);
						//映像2ビットレート
						SetTermData(intSetRow, "NE_VIDEO_2_BITRATE", TDataList, _releaseType);

						//映像転送(1)の場合
						CellRange _cell5 = GetCellRange(intSetRow, Cols["NE_VIDEO_1_ENCODER"].Index);
						// Reads the encoder value already in the row, which this block does not
						// write. When that cell is empty, the four dependent cells keep whatever
						// colours they had.
						if (_cell5.Data != null)
						{
							// An encoder value of "1" makes the H.264 quality, I-picture interval
							// and bitrate cells editable and greys out JPEG quality. Any other
							// non-null value does the reverse.
							if (SupportTool.Commons.SSCommon.TryParseString(_cell5.Data) == "1")
							{
								//映像1 H.264品質
								GetCellRange(intSetRow, Cols["NE_VIDEO_1_H264_QUALTIY"].Index).StyleNew.BackColor = SSConst.m_ColorEditable;
								//映像1 IピクチャI間隔
								GetCellRange(intSetRow, Cols["NE_VIDEO_1_I_PICTURE_INTERVAL"].Index).StyleNew.BackColor = SSConst.m_ColorEditable;
								//映像1 ビットレート
								GetCellRange(intSetRow, Cols["NE_VIDEO_1_BITRATE"].Index).StyleNew.BackColor = SSConst.m_ColorEditable;
								//映像1 JPEG品質
								GetCellRange(intSetRow, Cols["NE_VIDEO_1_JPEG_QUALTIY"].Index).StyleNew.BackColor = SSConst.m_ColorUnEditable;
							}
							else
							{
								//映像1 H.264品質
								GetCellRange(intSetRow, Cols["NE_VIDEO_1_H264_QUALTIY"].Index).StyleNew.BackColor = SSConst.m_ColorUnEditable;
								//映像1 IピクチャI間隔
								GetCellRange(intSetRow, Cols["NE_VIDEO_1_I_PICTURE_INTERVAL"].Index).StyleNew.BackColor = SSConst.m_ColorUnEditable;
								//映像1 ビットレート
								GetCellRange(intSetRow, Cols["NE_VIDEO_1_BITRATE"].Index).StyleNew.BackColor = SSConst.m_ColorUnEditable;
								//映像1 JPEG品質
								GetCellRange(intSetRow, Cols["NE_VIDEO_1_JPEG_QUALTIY"].Index).StyleNew.BackColor = SSConst.m_ColorEditable;
							}
						}

						//映像転送(2)の場合
						CellRange _cell6 = GetCellRange(intSetRow, Cols["NE_VIDEO_2_ENCODER"].Index);
						// Stream 2 follows the same rule as stream 1, driven by its own encoder
						// cell; an empty cell leaves its dependent cells uncoloured here.
						if (_cell6.Data != null)
						{
							// A value of "1" enables the stream 2 H.264 cells and disables JPEG
							// quality; any other value enables only JPEG quality.
							if (SupportTool.Commons.SSCommon.TryParseString(_cell6.Data) == "1")
							{
								//映像2 H.264品質
								GetCellRange(intSetRow, Cols["NE_VIDEO_2_H264_QUALTIY"].Index).StyleNew.BackColor = SSConst.m_ColorEditable;
								//映像2 IピクチャI間隔
								GetCellRange(intSetRow, Cols["NE_VIDEO_2_I_PICTURE_INTERVAL"].Index).StyleNew.BackColor = SSConst.m_ColorEditable;
								//映像2 ビットレート
								GetCellRange(intSetRow, Cols["NE_VIDEO_2_BITRATE"].Index).StyleNew.BackColor = SSConst.m_ColorEditable;
								//映像2 JPEG品質
								GetCellRange(intSetRow, Cols["NE_VIDEO_2_JPEG_QUALTIY"].Index).StyleNew.BackColor = SSConst.m_ColorUnEditable;
							}
							else
							{
								//映像2 H.264品質
								GetCellRange(intSetRow, Cols["NE_VIDEO_2_H264_QUALTIY"].Index).StyleNew.BackColor = SSConst.m_ColorUnEditable;
								//映像2 IピクチャI間隔
								GetCellRange(intSetRow, Cols["NE_VIDEO_2_I_PICTURE_INTERVAL"].Index).StyleNew.BackColor = SSConst.m_ColorUnEditable;
								//映像2 ビットレート
								GetCellRange(intSetRow, Cols["NE_VIDEO_2_BITRATE"].Index).StyleNew.BackColor = SSConst.m_ColorUnEditable;
								//映像2 JPEG品質
								GetCellRange(intSetRow, Cols["NE_VIDEO_2_JPEG_QUALTIY"].Index).StyleNew.BackColor = SSConst.m_ColorEditable;
							}
						}

						//寛容画像配信(映像(2)転送設定で選択)の場合
						CellRange _cell7 = GetCellRange(intSetRow, Cols["NE_PICTURE_DELIVERY_ONVIF_ENCODER"].Index);
						// The ONVIF picture delivery encoder cell controls its own four dependent
						// cells, just as each video stream's encoder does.
						if (_cell7.Data != null)
						{
							// A value of "1" enables the ONVIF H.264 quality, interval and bitrate
							// cells and greys JPEG quality; otherwise only JPEG quality stays
							// editable.
							if (SupportTool.Commons.SSCommon.TryParseString(_cell7.Data) == "1")
							{
								//寛容画像配信 ONVIFH.264品質
								GetCellRange(intSetRow, Cols["NE_PICTURE_DELIVERY_ONVIF_H264_QUALTIY"].Index).StyleNew.BackColor = SSConst.m_ColorEditable;
								//寛容画像配信 IピクチャI間隔
								GetCellRange(intSetRow, Cols["NE_PICTURE_DELIVERY_ONVIF_I_PICTURE_INTERVAL"].Index).StyleNew.BackColor = SSConst.m_ColorEditable;
								//寛容画像配信 ビットレート
								GetCellRange(intSetRow, Cols["NE_PICTURE_DELIVERY_ONVIF_BITRATE"].Index).StyleNew.BackColor = SSConst.m_ColorEditable;
								//寛容画像配信 JPEG品質
								GetCellRange(intSetRow, Cols["NE_PICTURE_DELIVERY_ONVIF_JPEG_QUALTIY"].Index).StyleNew.BackColor = SSConst.m_ColorUnEditable;
							}
							else
							{
								//寛容画像配信 ONVIFH.264品質
								GetCellRange(intSetRow, Cols["NE_PICTURE_DELIVERY_ONVIF_H264_QUALTIY"].Index).StyleNew.BackColor = SSConst.m_ColorUnEditable;
								//寛容画像配信 IピクチャI間隔
								GetCellRange(intSetRow, Cols["NE_PICTURE_DELIVERY_ONVIF_I_PICTURE_INTERVAL"].Index).StyleNew.BackColor = SSConst.m_ColorUnEditable;
								//寛容画像配信 ビットレート
								GetCellRange(intSetRow, Cols["NE_PICTURE_DELIVERY_ONVIF_BITRATE"].Index).StyleNew.BackColor = SSConst.m_ColorUnEditable;
								//寛容画像配信 JPEG品質
								GetCellRange(intSetRow, Cols["NE_PICTURE_DELIVERY_ONVIF_JPEG_QUALTIY"].Index).StyleNew.BackColor = SSConst.m_ColorEditable;
							}
						}
					}

					//音声通話符号方式(1)の場合
					if(SupportTool.Commons.SSCommon.g_NextSelectName == "NE_AUDIO_ENCODER")
					{
						// IX devices take the IX-specific audio encoder list; every other release
						// type takes the general list.
						if(_releaseType == "IX")
						{
							// Attaches the IX list before the stored encoder value is written
							// below.
							SetCellDataMap(ConfigFiles.ComboBoxItems.AudioEncoderIX, intSetRow, Cols["NE_AUDIO_ENCODER"].Index);
						}
						else
						{
							// Non-IX devices take the general audio encoder list.
							SetCellDataMap(ConfigFiles.ComboBoxItems.AudioEncoder, intSetRow, Cols["NE_AUDIO_ENCODER"].Index);
						}

						//音声通話符号方式
						SetTermData(intSetRow, "NE_AUDIO_ENCODER", TDataList, _releaseType);
					}

					//ケーブルエンドポイント接続(1)の場合
					if(SupportTool.Commons.SSCommon.g_NextSelectName == "NE_SIP_SIGNALING_PORT")
					{
						//SIPヘルスチェックタイマーの判定
						CellRange _cell = GetCellRange(intSetRow, Cols["NE_SIP_HEALTCH_CHECK_TIMER"].Index);
						// The timer cell acts as a selector and the _TEXT cell holds the timer
						// value; the selector's display colour decides whether the value cell can
						// be enabled.
						CellRange _cell2 = GetCellRange(intSetRow, Cols["NE_SIP_HEALTCH_CHECK_TIMER_TEXT"].Index);
						// When the selector cell is already shown as uneditable, the else branch
						// greys the value cell as well.
						if(_cell.StyleDisplay.BackColor != SSConst.m_ColorUnEditable)
						{
							// This check uses AllSettingList membership, while other sections test
							// TerminalData.ContainsKey, so a key listed as a setting but never
							// stored still passes.
							if(TDataList.AllSettingList.Contains("NE_SIP_HEALTCH_CHECK_TIMER"))
							{
								// A stored value of "-1" means the selector holds "-1" and the
								// text cell stays locked.
								if(SupportTool.Commons.SSCommon.TDataListRead(TDataList, "NE_SIP_HEALTCH_CHECK_TIMER") == "-1")
								{
									// Writes the "-1" selector value; the text cell keeps whatever
									// content it had.
									SetData(intSetRow, "NE_SIP_HEALTCH_CHECK_TIMER", "-1");
									// The value cell is greyed because no timer value applies when
									// the selector is "-1".
									_cell2.StyleNew.BackColor = SSConst.m_ColorUnEditable;
								}
								else
								{
									// Any stored value other than "-1" sets the selector to "0";
									// for example, a stored "30" gives selector "0".
									SetData(intSetRow, "NE_SIP_HEALTCH_CHECK_TIMER", "0");
									// The displayed timer text comes from the separate _TEXT key,
									// not from the selector key.
									SetData(intSetRow, "NE_SIP_HEALTCH_CHECK_TIMER_TEXT", SupportTool.Commons.SSCommon.TDataListRead(TDataList, "NE_SIP_HEALTCH_CHECK_TIMER_TEXT"));
									// The text cell is made editable only in this "0" case.
									_cell2.StyleNew.BackColor = SSConst.m_ColorEditable;
								}

							}
							else
							{
								// The setting is not available for this terminal, so the text cell
								// is locked and the selector is left untouched.
								_cell2.StyleNew.BackColor = SSConst.m_ColorUnEditable;
							}
						}
						else
						{
							// Locks the value cell to match the selector cell, which was already
							// uneditable.
							_cell2.StyleNew.BackColor = SSConst.m_ColorUnEditable;
						}
					}

				}
				//外部接点設定初期値の場合
				if(strWriteNode == "CU")
				{
					//外部接点(1）
					if(TDataList.AllSettingList.Contains("CU_CONTACT_INPUT_1_DECISION_TIME_UNIT"))
					{
						//外部接点(1）－
						SetCellDataMap(ConfigFiles.ComboBoxItems.InputTimeSelect, intSetRow, Cols["CU_CONTACT_INPUT_1_DECISION_TIME_UNIT"].Index);
						// Writes the stored decision time unit for input 1 after its combo list
						// has been attached.
						SetTermData(intSetRow, "CU_CONTACT_INPUT_1_DECISION_TIME_UNIT", TDataList, _releaseType);
						// Only input 1 is greyed on IX; inputs 2 to 6 stay editable whatever the
						// release type.
						if(_releaseType == "IX")
						{
							// The value is still loaded before the cell is greyed, so IX users see
							// the stored unit but cannot change it.
							GetCellRange(intSetRow, Cols["CU_CONTACT_INPUT_1_DECISION_TIME_UNIT"].Index).StyleNew.BackColor = SSConst.m_ColorUnEditable;
						}

					}
					//外部接点(2)の場合
					if(TDataList.AllSettingList.Contains("CU_CONTACT_INPUT_2_DECISION_TIME_UNIT"))
					{
						// Input 2 follows the input 1 pattern but without the IX greying; it is
						// skipped when the key is absent from the setting list.
						SetCellDataMap(ConfigFiles.ComboBoxItems.InputTimeSelect, intSetRow, Cols["CU_CONTACT_INPUT_2_DECISION_TIME_UNIT"].Index);
						// Loads the stored unit for input 2 into the cell.
						SetTermData(intSetRow, "CU_CONTACT_INPUT_2_DECISION_TIME_UNIT", TDataList, _releaseType);
					}
					//外部接点(3）
					if(TDataList.AllSettingList.Contains("CU_CONTACT_INPUT_3_DECISION_TIME_UNIT"))
					{
						// Input 3 gets the same decision time list only when its key is a known
						// setting.
						SetCellDataMap(ConfigFiles.ComboBoxItems.InputTimeSelect, intSetRow, Cols["CU_CONTACT_INPUT_3_DECISION_TIME_UNIT"].Index);
						// Loads the stored unit for input 3 into the cell.
						SetTermData(intSetRow, "CU_CONTACT_INPUT_3_DECISION_TIME_UNIT", TDataList, _releaseType);
					}
					//外部接点(4）
					if(TDataList.AllSettingList.Contains("CU_CONTACT_INPUT_4_DECISION_TIME_UNIT"))
					{
						// Input 4 gets the same list and load, guarded by setting-list membership.
						SetCellDataMap(ConfigFiles.ComboBoxItems.InputTimeSelect, intSetRow, Cols["CU_CONTACT_INPUT_4_DECISION_TIME_UNIT"].Index);
						// Loads the stored unit for input 4 into the cell.
						SetTermData(intSetRow, "CU_CONTACT_INPUT_4_DECISION_TIME_UNIT", TDataList, _releaseType);
					}
					//外部接点(5）
					if(TDataList.AllSettingList.Contains("CU_CONTACT_INPUT_5_DECISION_TIME_UNIT"))
					{
						// Input 5 gets the same list and load, guarded by setting-list membership.
						SetCellDataMap(ConfigFiles.ComboBoxItems.InputTimeSelect, intSetRow, Cols["CU_CONTACT_INPUT_5_DECISION_TIME_UNIT"].Index);
						// Loads the stored unit for input 5 into the cell.
						SetTermData(intSetRow, "CU_CONTACT_INPUT_5_DECISION_TIME_UNIT", TDataList, _releaseType);
					}
					//外部接点(6）
					if(TDataList.AllSettingList.Contains("CU_CONTACT_INPUT_6_DECISION_TIME_UNIT"))
					{
						// Input 6 gets the same list and load, guarded by setting-list membership.
						SetCellDataMap(ConfigFiles.ComboBoxItems.InputTimeSelect, intSetRow, Cols["CU_CONTACT_INPUT_6_DECISION_TIME_UNIT"].Index);
						// Loads the stored unit for input 6 into the cell.
						SetTermData(intSetRow, "CU_CONTACT_INPUT_6_DECISION_TIME_UNIT", TDataList, _releaseType);
					}

					//外部接点－用途(1)の場合
					if(TDataList.AllSettingList.Contains("CU_CONTACT_INPUT_1_USAGE_VER3"))
					{
						//外部接点－用途
						SetCellDataMap(SupportTool.Commons.SSCommon.CreateContactInputUseComboList(_deviceKey), intSetRow, Cols["CU_CONTACT_INPUT_1_USAGE_VER3"].Index);
						// Loads the stored usage for input 1; the check that follows depends on
						// this value already being in the cell.
						SetTermData(intSetRow, "CU_CONTACT_INPUT_1_USAGE_VER3", TDataList, _releaseType);
						// Only input 1 gets a fallback value. If the loaded usage is null or
						// empty, the cell receives the first key of a freshly built usage list for
						// this device.
						if(string.IsNullOrEmpty(Commons.SSCommon.TryParseString(this.GetData(intSetRow, "CU_CONTACT_INPUT_1_USAGE_VER3"))))
						{
							// Builds the usage list a second time and takes its first key; LINQ
							// First throws on an empty list, and the catch block logs that and
							// rethrows.
							this.SetData(intSetRow, "CU_CONTACT_INPUT_1_USAGE_VER3", SupportTool.Commons.SSCommon.CreateContactInputUseComboList(_deviceKey).First().Key);
						}
					}
					//外部接点－用途(2)の場合
					if(TDataList.AllSettingList.Contains("CU_CONTACT_INPUT_2_USAGE_VER3"))
					{
						//外部接点－用途
						SetCellDataMap(SupportTool.Commons.SSCommon.CreateContactInputUseComboList(_deviceKey), intSetRow, Cols["CU_CONTACT_INPUT_2_USAGE_VER3"].Index);
						// Inputs 2 to 6 load their stored usage with no fallback, so an empty
						// stored value stays empty.
						SetTermData(intSetRow, "CU_CONTACT_INPUT_2_USAGE_VER3", TDataList, _releaseType);
					}
					//外部接点－用途(3)の場合
					if(TDataList.AllSettingList.Contains("CU_CONTACT_INPUT_3_USAGE_VER3"))
					{
						//外部接点－用途
						SetCellDataMap(SupportTool.Commons.SSCommon.CreateContactInputUseComboList(_deviceKey), intSetRow, Cols["CU_CONTACT_INPUT_3_USAGE_VER3"].Index);
						// Loads the stored usage for input 3, with no fallback for an empty value.
						SetTermData(intSetRow, "CU_CONTACT_INPUT_3_USAGE_VER3", TDataList, _releaseType);
					}
					// Inputs 4 to 6 repeat the same pattern; each builds its own usage list
					// instance for its cell.
					if(TDataList.AllSettingList.Contains("CU_CONTACT_INPUT_4_USAGE_VER3"))
					{
						//外部接点－用途
						SetCellDataMap(SupportTool.Commons.SSCommon.CreateContactInputUseComboList(_deviceKey), intSetRow, Cols["CU_CONTACT_INPUT_4_USAGE_VER3"].Index);
						// Loads the stored usage for input 4, with no fallback for an empty value.
						SetTermData(intSetRow, "CU_CONTACT_INPUT_4_USAGE_VER3", TDataList, _releaseType);
					}
					// Input 5 gets a usage list only when its key is a known setting.
					if(TDataList.AllSettingList.Contains("CU_CONTACT_INPUT_5_USAGE_VER3"))
					{
						//外部接点－用途
						SetCellDataMap(SupportTool.Commons.SSCommon.CreateContactInputUseComboList(_deviceKey), intSetRow, Cols["CU_CONTACT_INPUT_5_USAGE_VER3"].Index);
						// Loads the stored usage for input 5, with no fallback for an empty value.
						SetTermData(intSetRow, "CU_CONTACT_INPUT_5_USAGE_VER3", TDataList, _releaseType);
					}
					// Input 6 gets a usage list only when its key is a known setting.
					if(TDataList.AllSettingList.Contains("CU_CONTACT_INPUT_6_USAGE_VER3"))
					{
						//外部接点－用途
						SetCellDataMap(SupportTool.Commons.SSCommon.CreateContactInputUseComboList(_deviceKey), intSetRow, Cols["CU_CONTACT_INPUT_6_USAGE_VER3"].Index);
						// Loads the stored usage for input 6, with no fallback for an empty value.
						SetTermData(intSetRow, "CU_CONTACT_INPUT_6_USAGE_VER3", TDataList, _releaseType);
					}
				}

				//呼出初期値の場合
				if(strWriteNode == "CA")
				{

					//呼出ボタン機能
					if("IX-SPMIC" == _deviceKey)
					{
						//マイク版は選択できない
						Dictionary<string, string> dicCallButtonFunc = new Dictionary<string, string>();
						// For IX-SPMIC the list has a single entry, key "1" with its text from the
						// full list, so only that function can be chosen.
						dicCallButtonFunc.Add("1", SupportTool.ConfigFiles.ComboBoxItems.CallButtonFunc["1"]);
						// Attaches the one-entry list to the call button function cell.
						SetCellDataMap(dicCallButtonFunc, intSetRow, Cols["CA_CALLBTN_FUNC"].Index);
					}
					else
					{
						// All other devices get the full call button function list.
						SetCellDataMap(SupportTool.ConfigFiles.ComboBoxItems.CallButtonFunc, intSetRow, Cols["CA_CALLBTN_FUNC"].Index);
					}
					// The stored value is written after either list is attached; a stored key
					// missing from the one-entry SPMIC list still goes to the cell as is.
					SetTermData(intSetRow, "CA_CALLBTN_FUNC", TDataList, _releaseType);

					//呼出接続メロディ時間の判定
					CellRange _cell = GetCellRange(intSetRow, Cols["CA_RING_TIME"].Index);
					// The ring time cell is a selector, and its _TEXT cell holds the ring
					// duration.
					CellRange _cell2 = GetCellRange(intSetRow, Cols["CA_RING_TIME_TEXT"].Index);
					// An already uneditable selector locks the text cell through the else branch.
					if(_cell.StyleDisplay.BackColor != SSConst.m_ColorUnEditable)
					{
						// Here the presence check is on TerminalData, unlike the AllSettingList
						// check used for the SIP timer.
						if(TDataList.TerminalData.ContainsKey("CA_RING_TIME"))
						{
							// A stored "-1" selects the "-1" option and clears and locks the text.
							if(SupportTool.Commons.SSCommon.TDataListRead(TDataList, "CA_RING_TIME") == "-1")
							{
								// Locks the text cell because no duration applies in the "-1"
								// case.
								_cell2.StyleNew.BackColor = SSConst.m_ColorUnEditable;
								// Writes "-1" into the selector cell.
								this.SetData(intSetRow, "CA_RING_TIME", "-1");
								// Clears the duration text because it has no meaning in the "-1"
								// case.
								this.SetData(intSetRow, "CA_RING_TIME_TEXT", String.Empty);
							}
							else
							{
								// Any other value unlocks the text cell so the duration can be
								// edited.
								_cell2.StyleNew.BackColor = SSConst.m_ColorEditable;
								// Sets the selector to "0" for any stored value other than "-1".
								this.SetData(intSetRow, "CA_RING_TIME", "0");
								// Unlike the SIP and DS cases, the text is the CA_RING_TIME value
								// itself, so a stored "15" gives selector "0" and text "15".
								this.SetData(intSetRow, "CA_RING_TIME_TEXT", SupportTool.Commons.SSCommon.TDataListRead(TDataList, "CA_RING_TIME"));
							}

						}
						else
						{
							// A missing key greys both the selector and the text cell, even though
							// the selector started out editable.
							_cell.StyleNew.BackColor = SSConst.m_ColorUnEditable;
							// Locks the text cell together with the selector.
							_cell2.StyleNew.BackColor = SSConst.m_ColorUnEditable;
						}
					}
					else
					{
						// Locks the text cell to match the selector, which was already uneditable.
						_cell2.StyleNew.BackColor = SSConst.m_ColorUnEditable;
					}

					//設定できる音声リスト作成
					if(_releaseType == "IX")
					{
						//standardセットのみ
						_soundsList = SupportTool.Commons.SSCommon.CreateDefaultSoundsList();
					}
					else
					{
						//デバイスのversionに対応する音声番号取得
						_soundsList = SupportTool.Commons.SSCommon.CreateDefaultSoundsListVer3(_deviceKey);
					}

					//呼出接続メロディ
					SetCellCmbData(SupportTool.Commons.SSCommon.CreateSoundsList(TDataList.UserSounds, _soundsList), intSetRow, Cols["CA_RING_CONF_TONE_VER3_NO"].Index);
					// Each sound cell gets its own list from CreateSoundsList, which combines the
					// terminal's user sounds with the default list chosen above; the stored value
					// follows.
					SetTermData(intSetRow, "CA_RING_CONF_TONE_VER3_NO", TDataList, _releaseType);
					//呼出中メロディ
					SetCellCmbData(SupportTool.Commons.SSCommon.CreateSoundsList(TDataList.UserSounds, _soundsList), intSetRow, Cols["CA_CALL_BUSY_TONE_VER3_NO"].Index);
					// The busy tone cell gets a newly built sound list and then its stored value.
					SetTermData(intSetRow, "CA_CALL_BUSY_TONE_VER3_NO", TDataList, _releaseType);
					//呼出エラーメロディ
					SetCellCmbData(SupportTool.Commons.SSCommon.CreateSoundsList(TDataList.UserSounds, _soundsList), intSetRow, Cols["CA_CALL_ERR_TONE_VER3_NO"].Index);
					// The error tone cell gets a newly built sound list and then its stored value.
					SetTermData(intSetRow, "CA_CALL_ERR_TONE_VER3_NO", TDataList, _releaseType);
					//保留中メロディ
					SetCellCmbData(SupportTool.Commons.SSCommon.CreateSoundsList(TDataList.UserSounds, _soundsList), intSetRow, Cols["CA_HOLD_TONE"].Index);
					// The hold tone uses the same combined sound list as the other CA tones.
					SetTermData(intSetRow, "CA_HOLD_TONE", TDataList, _releaseType);

					// The default sound list is emptied only after every CA sound cell has been
					// given its items.
					_soundsList.Clear();
					// Drops the reference so each section that needs sounds builds its own default
					// list.
					_soundsList = null;
				}

				//受付/入別初期値の場合
				if(strWriteNode == "PA")
				{
					//Set Group Button
					AddGrpSelBtn(intSetRow, "PA_CONTACT_INPUT1_DST_GNO_BTN");
					// Reads the group-number cell's own style (StyleNew) rather than StyleDisplay,
					// which is used elsewhere in this method; the button is added first and then
					// greyed if the group cell is locked.
					if(GetCellRange(intSetRow, Cols["PA_CONTACT_INPUT1_DST_GNO"].Index).StyleNew.BackColor == SSConst.m_ColorUnEditable) //入力禁止の場合
					{
						// Greys the group button cell to match the locked group-number cell.
						GetCellRange(intSetRow, Cols["PA_CONTACT_INPUT1_DST_GNO_BTN"].Index).StyleNew.BackColor = SSConst.m_ColorUnEditable;
					}

					//Set Group Button
					AddGrpSelBtn(intSetRow, "PA_CONTACT_INPUT2_DST_GNO_BTN");
					// Contact input 2 uses the same rule as input 1: a locked group-number cell
					// also locks its button.
					if(GetCellRange(intSetRow, Cols["PA_CONTACT_INPUT2_DST_GNO"].Index).StyleNew.BackColor == SSConst.m_ColorUnEditable) //入力禁止の場合
					{
						// Greys the input 2 group button cell.
						GetCellRange(intSetRow, Cols["PA_CONTACT_INPUT2_DST_GNO_BTN"].Index).StyleNew.BackColor = SSConst.m_ColorUnEditable;
					}

					//Set Group Button
					AddGrpSelBtn(intSetRow, "PA_CONTACT_INPUT3_DST_GNO_BTN");
					// Contact input 3 follows the same lock rule.
					if(GetCellRange(intSetRow, Cols["PA_CONTACT_INPUT3_DST_GNO"].Index).StyleNew.BackColor == SSConst.m_ColorUnEditable) //入力禁止の場合
					{
						// Greys the input 3 group button cell.
						GetCellRange(intSetRow, Cols["PA_CONTACT_INPUT3_DST_GNO_BTN"].Index).StyleNew.BackColor = SSConst.m_ColorUnEditable;
					}

					//Set Group Button
					AddGrpSelBtn(intSetRow, "PA_CONTACT_INPUT4_DST_GNO_BTN");
					// Contact input 4 follows the same lock rule.
					if(GetCellRange(intSetRow, Cols["PA_CONTACT_INPUT4_DST_GNO"].Index).StyleNew.BackColor == SSConst.m_ColorUnEditable) //入力禁止の場合
					{
						// Greys the input 4 group button cell.
						GetCellRange(intSetRow, Cols["PA_CONTACT_INPUT4_DST_GNO_BTN"].Index).StyleNew.BackColor = SSConst.m_ColorUnEditable;
					}

					//設定できる音声リスト作成
					if(_releaseType == "IX")
					{
						//standardセットのみ
						_soundsList = SupportTool.Commons.SSCommon.CreateDefaultSoundsList();
					}
					else
					{
						//デバイスのversionに対応する音声番号取得
						_soundsList = SupportTool.Commons.SSCommon.CreateDefaultSoundsListVer3(_deviceKey);
					}

					//接点入力1「音声を選択する場合
					SetCellCmbData(SupportTool.Commons.SSCommon.CreateSoundsList(TDataList.UserSounds, _soundsList), intSetRow, Cols["PA_CONTACT_INPUT1_DST_SOUND_NO"].Index);
					// The sound list is always attached, but the stored sound is loaded only when
					// the matching CU input usage is exactly "5"; any other usage blanks the cell.
					if("5" == SupportTool.Commons.SSCommon.TDataListRead(TDataList, "CU_CONTACT_INPUT_1_USAGE_VER3")) //外部接点(1)用途が受付/入場用接点入力の場合
					{
						// Loads the stored destination sound for input 1.
						SetTermData(intSetRow, "PA_CONTACT_INPUT1_DST_SOUND_NO", TDataList, _releaseType);
					}
					else
					{
						//非表示
						this.SetData(intSetRow, "PA_CONTACT_INPUT1_DST_SOUND_NO", String.Empty);
					}
					//接点入力2の場合
					SetCellCmbData(SupportTool.Commons.SSCommon.CreateSoundsList(TDataList.UserSounds, _soundsList), intSetRow, Cols["PA_CONTACT_INPUT2_DST_SOUND_NO"].Index);
					// Input 2 ties its sound value to the usage of CU input 2 in the same way.
					if("5" == SupportTool.Commons.SSCommon.TDataListRead(TDataList, "CU_CONTACT_INPUT_2_USAGE_VER3")) //外部接点(2)用途が受付/入場用接点入力の場合
					{
						// Loads the stored destination sound for input 2.
						SetTermData(intSetRow, "PA_CONTACT_INPUT2_DST_SOUND_NO", TDataList, _releaseType);
					}
					else
					{
						//非表示
						this.SetData(intSetRow, "PA_CONTACT_INPUT2_DST_SOUND_NO", String.Empty);
					}
					//接点入力3
					SetCellCmbData(SupportTool.Commons.SSCommon.CreateSoundsList(TDataList.UserSounds, _soundsList), intSetRow, Cols["PA_CONTACT_INPUT3_DST_SOUND_NO"].Index);
					// Input 3 ties its sound value to the usage of CU input 3 in the same way.
					if("5" == SupportTool.Commons.SSCommon.TDataListRead(TDataList, "CU_CONTACT_INPUT_3_USAGE_VER3")) //外部接点(3)用途が受付/入場用接点入力の場合
					{
						// Loads the stored destination sound for input 3.
						SetTermData(intSetRow, "PA_CONTACT_INPUT3_DST_SOUND_NO", TDataList, _releaseType);
					}
					else
					{
						//非表示
						this.SetData(intSetRow, "PA_CONTACT_INPUT3_DST_SOUND_NO", String.Empty);
					}
					//接点入力4の場合
					SetCellCmbData(SupportTool.Commons.SSCommon.CreateSoundsList(TDataList.UserSounds, _soundsList), intSetRow, Cols["PA_CONTACT_INPUT4_DST_SOUND_NO"].Index);
					// Input 4 ties its sound value to the usage of CU input 4 in the same way.
					if("5" == SupportTool.Commons.SSCommon.TDataListRead(TDataList, "CU_CONTACT_INPUT_4_USAGE_VER3")) //外部接点(4)用途が受付/入場用接点入力の場合
					{
						// Loads the stored destination sound for input 4.
						SetTermData(intSetRow, "PA_CONTACT_INPUT4_DST_SOUND_NO", TDataList, _releaseType);
					}
					else
					{
						//非表示
						this.SetData(intSetRow, "PA_CONTACT_INPUT4_DST_SOUND_NO", String.Empty);
					}

				}

				//装置動作初期値の場合
				if(strWriteNode == "FU")
				{
					//接点出力の動作時間
					CellRange _cell = GetCellRange(intSetRow, Cols["FU_CONTACT_OUTPUT_1"].Index);
					// The output cell's display colour decides whether the selector (_TIME_SEL)
					// and the duration (_TIME) are filled in.
					CellRange _cell2 = GetCellRange(intSetRow, Cols["FU_CONTACT_OUTPUT_1_TIME"].Index);
					// If the output cell is already uneditable, the else branch greys it again
					// along with the duration cell.
					if(_cell.StyleDisplay.BackColor != SSConst.m_ColorUnEditable)
					{
						// The stored _TIME_SEL value is a raw number, which is mapped to a
						// selector option and a display value below.
						if(TDataList.TerminalData.ContainsKey("FU_CONTACT_OUTPUT_1_TIME_SEL"))
						{
							// Parsed to an integer so it can be sorted into three ranges: 0 or
							// less, 1 to 2000, and above 2000.
							int _outputContact = SupportTool.Commons.SSCommon.TryParseInt32(SupportTool.Commons.SSCommon.TDataListRead(TDataList, "FU_CONTACT_OUTPUT_1_TIME_SEL"));

							//無限
							if(_outputContact <= 0)
							{
								// A value of 0 or less selects option "0" and leaves the duration
								// cell locked and unchanged.
								this.SetData(intSetRow, "FU_CONTACT_OUTPUT_1_TIME_SEL", "0");
								// Greys the duration cell in the "0" case.
								_cell2.StyleNew.BackColor = SSConst.m_ColorUnEditable;
							}
							else if(_outputContact <= 2000)
							{
								// Values from 1 to 2000 select option "1"; for example, 1500 gives
								// selector "1" and duration "1500".
								this.SetData(intSetRow, "FU_CONTACT_OUTPUT_1_TIME_SEL", "1");
								// Shows the raw value unchanged as the duration.
								this.SetData(intSetRow, "FU_CONTACT_OUTPUT_1_TIME", _outputContact.ToString());
								// The duration cell is editable only for option "1".
								_cell2.StyleNew.BackColor = SSConst.m_ColorEditable;
							}
							else
							{
								// Values above 2000 are divided by 1000 with integer division; for
								// example, 2500 gives "2" and 3999 gives "3".
								string _value = (_outputContact / 1000).ToString();
								// Values above 2000 select option "2".
								this.SetData(intSetRow, "FU_CONTACT_OUTPUT_1_TIME_SEL", "2");
								// Shows the whole number of thousands as the duration.
								this.SetData(intSetRow, "FU_CONTACT_OUTPUT_1_TIME", _value);
								// In the option "2" case the converted duration is shown but
								// locked.
								_cell2.StyleNew.BackColor = SSConst.m_ColorUnEditable;
							}
						}
						else
						{
							// When the key is absent, the selector defaults to "0".
							this.SetData(intSetRow, "FU_CONTACT_OUTPUT_1_TIME_SEL", "0");
							// Locks the duration cell when the key is absent.
							_cell2.StyleNew.BackColor = SSConst.m_ColorUnEditable;
						}
					}
					else
					{
						// Greys the output cell again along with the duration cell.
						_cell.StyleNew.BackColor = SSConst.m_ColorUnEditable;
						// Locks the duration cell to match the output cell.
						_cell2.StyleNew.BackColor = SSConst.m_ColorUnEditable;
					}

					//接続中呼出音声報知の動作時間
					CellRange _cellCallSoundTime = GetCellRange(intSetRow, Cols["FU_CALL_SOUND_TIME"].Index);
					// The call sound time cell is a selector, and its _TEXT cell holds the seconds
					// value.
					CellRange _textCallSoundTime = GetCellRange(intSetRow, Cols["FU_CALL_SOUND_TIME_TEXT"].Index);
					// An uneditable selector locks both cells through the else branch.
					if(_cellCallSoundTime.StyleDisplay.BackColor != SSConst.m_ColorUnEditable)
					{
						// The stored number decides the selector: 0 means option 0, a positive
						// number means option 1.
						if(TDataList.TerminalData.ContainsKey("FU_CALL_SOUND_TIME"))
						{
							// The parsed integer is used only for the range test; the text written
							// later is the original stored string.
							int _time = Commons.SSCommon.TryParseInt32(Commons.SSCommon.TDataListRead(TDataList, "FU_CALL_SOUND_TIME"));

							//無限
							if(_time == 0)
							{
								// This branch writes integer 0 and 1 into the selector, while the
								// other branches in this method write strings.
								this.SetData(intSetRow, "FU_CALL_SOUND_TIME", 0);
								// Clears the text because option 0 carries no duration.
								this.SetData(intSetRow, "FU_CALL_SOUND_TIME_TEXT", string.Empty);
								// Locks the text cell in the option 0 case.
								_textCallSoundTime.StyleNew.BackColor = SSConst.m_ColorUnEditable;
							}
							else if(_time > 0)
							{
								// Any positive value selects option 1; for example, a stored "20"
								// gives selector 1 and text "20".
								this.SetData(intSetRow, "FU_CALL_SOUND_TIME", 1);
								// Copies the stored string unchanged into the text cell.
								this.SetData(intSetRow, "FU_CALL_SOUND_TIME_TEXT", SupportTool.Commons.SSCommon.TDataListRead(TDataList, "FU_CALL_SOUND_TIME"));
								// The text cell is editable only when option 1 is selected.
								_textCallSoundTime.StyleNew.BackColor = SSConst.m_ColorEditable;
							}
							else
							{
								// A negative value writes nothing and only locks the text cell.
								_textCallSoundTime.StyleNew.BackColor = SSConst.m_ColorUnEditable;
							}
						}
						else
						{
							// A missing key locks the text cell and leaves the selector untouched.
							_textCallSoundTime.StyleNew.BackColor = SSConst.m_ColorUnEditable;
						}
					}
					else
					{
						// Locks the selector again to match its already uneditable display colour.
						_cellCallSoundTime.StyleNew.BackColor = SSConst.m_ColorUnEditable;
						// Locks the text cell together with the selector.
						_textCallSoundTime.StyleNew.BackColor = SSConst.m_ColorUnEditable;
					}

					//用途別出力(1)の選択を装置との接続判断に用いるか
					//接点出力の動作時間
					CellRange _cell1Re = GetCellRange(intSetRow, Cols["FU_CONTACT_OUTPUT_1_TIME_SEL_RE"].Index);
					// The _RE cells mirror the contact output time, reading the same
					// FU_CONTACT_OUTPUT_1_TIME_SEL key. Unlike the block above, they do not check
					// any display colour first.
					CellRange _cell2Re = GetCellRange(intSetRow, Cols["FU_CONTACT_OUTPUT_1_TIME_RE"].Index);

					//ドロップダウンリストボックス
					SetCellDataMap(SupportTool.Commons.SSCommon.CreateUseComboList(_deviceType), intSetRow, Cols["FU_CONTACT_OUTPUT_1_USE_RE"].Index);
					// The use list is built from the raw device type, not the key name used by
					// most other lists here.
					SetTermData(intSetRow, "FU_CONTACT_OUTPUT_1_USE_RE", TDataList, _releaseType);

					// Uses the same three ranges as above, but the editable state is reversed for
					// the middle and upper ranges.
					if(TDataList.TerminalData.ContainsKey("FU_CONTACT_OUTPUT_1_TIME_SEL"))
					{
						// Parses the shared stored value again for the _RE cells.
						int _outputContactRe = SupportTool.Commons.SSCommon.TryParseInt32(SupportTool.Commons.SSCommon.TDataListRead(TDataList, "FU_CONTACT_OUTPUT_1_TIME_SEL"));

						//無限
						if(_outputContactRe <= 0)
						{
							// A value of 0 or less selects option "0" with the duration locked.
							this.SetData(intSetRow, "FU_CONTACT_OUTPUT_1_TIME_SEL_RE", "0");
							// Locks the _RE duration cell in the option "0" case.
							_cell2Re.StyleNew.BackColor = SSConst.m_ColorUnEditable;
						}
						else if(_outputContactRe <= 2000)
						{
							// Values from 1 to 2000 select option "1", but here the duration is
							// neither written nor editable.
							this.SetData(intSetRow, "FU_CONTACT_OUTPUT_1_TIME_SEL_RE", "1");
							// Locks the _RE duration cell in the option "1" case.
							_cell2Re.StyleNew.BackColor = SSConst.m_ColorUnEditable;
						}
						else
						{
							// Above 2000 the value is converted to thousands by integer division;
							// for example, 3000 gives selector "2" and duration "3".
							string _value = (_outputContactRe / 1000).ToString();
							// Values above 2000 select option "2".
							this.SetData(intSetRow, "FU_CONTACT_OUTPUT_1_TIME_SEL_RE", "2");
							// Shows the whole number of thousands as the duration.
							this.SetData(intSetRow, "FU_CONTACT_OUTPUT_1_TIME_RE", _value);
							// Only option "2" makes the _RE duration cell editable.
							_cell2Re.StyleNew.BackColor = SSConst.m_ColorEditable;
						}
					}
					else
					{
						// A missing key writes integer 0 here, where the matching branch above
						// writes the string "0".
						this.SetData(intSetRow, "FU_CONTACT_OUTPUT_1_TIME_SEL_RE", 0);
						// Locks the _RE duration cell when the key is absent.
						_cell2Re.StyleNew.BackColor = SSConst.m_ColorUnEditable;
					}

					//本体マイク版の場合
					if("IXW-MA" == _deviceKey)
					{
						//トイレ状態通報-目的地ボタンの取得
						AddTerSelBtn(intSetRow, "FU_TOILET_NOTICE_1_SELECT");
						// IXW-MA devices get a terminal select button on each of the three notice
						// cells.
						AddTerSelBtn(intSetRow, "FU_TOILET_NOTICE_2_SELECT");
						// Adds the button for the third notice cell.
						AddTerSelBtn(intSetRow, "FU_TOILET_NOTICE_3_SELECT");

						//トイレ状態通報-接点入力1-4
						string _no = string.Empty;
						// Ten passes, each adding one button for each of the four contact inputs,
						// so this loop adds 40 buttons in all.
						for(int cnt=0; cnt<10; cnt++)
						{
							// The suffix is built from cnt+1, so the slot numbers run from 1 to
							// 10, formatted by ZeroFillFormat with width 2.
							_no = SupportTool.Commons.SSCommon.ZeroFillFormat(cnt+1, 2);
							// The column name is the input 1 prefix plus the formatted slot
							// number.
							AddTerSelBtn(intSetRow, "FU_TOILET_CONTACT_INPUT1_SELECT_" + _no);
							// The column name is the input 2 prefix plus the same slot number.
							AddTerSelBtn(intSetRow, "FU_TOILET_CONTACT_INPUT2_SELECT_" + _no);
							// The column name is the input 3 prefix plus the same slot number.
							AddTerSelBtn(intSetRow, "FU_TOILET_CONTACT_INPUT3_SELECT_" + _no);
							// The column name is the input 4 prefix plus the same slot number.
							AddTerSelBtn(intSetRow, "FU_TOILET_CONTACT_INPUT4_SELECT_" + _no);
						}
					}
					//IXマイク
					if("IX-SPMIC" == _deviceKey)
					{
						// IX-SPMIC devices get terminal select buttons on the connected-terminal
						// cell and on three display-set cells.
						AddTerSelBtn(intSetRow, "FU_TOILET_CONNECTED_TERM_SEL");
						// Adds the button for display set 1, slot 1.
						AddTerSelBtn(intSetRow, "FU_TOILET_DISPLAY_SET1_TERM_SEL_01");
						// Adds the button for display set 1, slot 2.
						AddTerSelBtn(intSetRow, "FU_TOILET_DISPLAY_SET1_TERM_SEL_02");
						// Adds the button for display set 1, slot 3.
						AddTerSelBtn(intSetRow, "FU_TOILET_DISPLAY_SET1_TERM_SEL_03");
					}

					//メール送信ボタン
					if(_releaseType == "IX")
					{
						//IXシリーズはボタンで非表示
						GetCellRange(intSetRow, Cols["FU_EMAIL_SEND_TEST"].Index).StyleNew.BackColor = SSConst.m_ColorUnEditable;
					}
					else
					{
						// Non-IX devices get the mail test button; on IX the same cell is only
						// greyed and gets no button.
						AddMailTestBtn(intSetRow, "FU_EMAIL_SEND_TEST");
					}

					//CA証明書のチェック
					AddReferBtn(intSetRow, "FU_HTTPS_CA_CERTIFICATE_BTN");

					//サーバー証明書のチェック
					AddReferBtn(intSetRow, "FU_HTTPS_SERVER_CERTIFICATE_BTN");

					//文言挿入ボタン登録
					AddEnterBtn(intSetRow, "FU_RECEIPT_GREETING_SPACE_TEXT_BTN");

					//参照ボタン登録
					AddReferBtn(intSetRow, "FU_RECEIPT_IMAGE1_BTN");
					// Adds a refer button for the second receipt image cell.
					AddReferBtn(intSetRow, "FU_RECEIPT_IMAGE2_BTN");
					// Adds a refer button for the receipt image space cell.
					AddReferBtn(intSetRow, "FU_RECEIPT_IMAGE_SPACE_BTN");

					//一斉呼出呼先グループ設定ボタン
					AddGrpSelBtn(intSetRow, "FU_RECEIPT_GENERAL_GUIDE_GROUP_BTN");

					//上段アドレス入力の場合
					CellRange _cell3 = GetCellRange(intSetRow, Cols["FU_SCREEN_MODE"].Index);
					// The top-area cell and the block of receipt columns are coloured according to
					// the stored screen mode.
					CellRange _cell4 = GetCellRange(intSetRow, Cols["FU_SCREEN_MODE_TOP"].Index);
					// The block is a range of column indexes taken from the grid's current column
					// order; it starts at the screen colour column.
					int _topStartLoopIndex = Cols["FU_RECEIPT_SCREEN_COLOR"].Index;
					// The range includes the answer-refuse column at its end; if the column order
					// changes, a different set of cells is coloured.
					int _topEndLoopIndex = Cols["FU_RECEIPT_ANSWER_REFUSE_SET"].Index;
					// When the screen mode cell is already uneditable, the else branch locks the
					// top cell and the whole block.
					if(SSConst.m_ColorUnEditable != _cell3.StyleDisplay.BackColor)
					{
						// A missing screen mode key locks the mode cell itself as well.
						if(TDataList.TerminalData.ContainsKey("FU_SCREEN_MODE"))
						{
							// Reads the TerminalData dictionary directly instead of going through
							// TDataListRead.
							string _value = TDataList.TerminalData["FU_SCREEN_MODE"];
							// The mode picks which of the top cell and the receipt block can be
							// edited.
							switch (_value)
							{
								//上段編集可能
								case "1":
									// Mode "1" unlocks only the top-area cell.
									_cell4.StyleNew.BackColor = SSConst.m_ColorEditable;
									// In mode "1" the whole receipt block is locked.
									for (int i = _topStartLoopIndex; i <= _topEndLoopIndex; i++)
									{
										// Greys each receipt column from start to end, inclusive.
										GetCellRange(intSetRow, i).StyleNew.BackColor = SSConst.m_ColorUnEditable;
									}
									// Ends mode "1".
									break;
								//上段に表示可能
								case "2":
									// Mode "2" locks the top-area cell and opens the receipt
									// block.
									_cell4.StyleNew.BackColor = SSConst.m_ColorUnEditable;
									// Walks the block so each column can be handled by its name.
									for (int i = _topStartLoopIndex; i <= _topEndLoopIndex; i++)
									{
										// The column name decides whether a cell takes the
										// editable colour or the title colour.
										string _title = Cols[i].Name;
										// The two image columns and the image space column are
										// given the title colour instead of the editable colour.
										if("FU_RECEIPT_IMAGE1" == _title || "FU_RECEIPT_IMAGE2" == _title || "FU_RECEIPT_IMAGE_SPACE" == _title)
										{
											// Applies the title colour to those three image
											// columns.
											GetCellRange(intSetRow, i).StyleNew.BackColor = SSConst.m_TitleGridColor;
										}
										else
										{
											// All other columns in the block become editable.
											GetCellRange(intSetRow, i).StyleNew.BackColor = SSConst.m_ColorEditable;
										}
									}
									// Ends mode "2".
									break;
								//表示しない
								default:
									// Any other mode value, including an empty one, locks the top
									// cell and the whole block.
									_cell4.StyleNew.BackColor = SSConst.m_ColorUnEditable;
									// Walks the whole block to lock it.
									for (int i = _topStartLoopIndex; i <= _topEndLoopIndex; i++)
									{
										// Greys each receipt column in the default case.
										GetCellRange(intSetRow, i).StyleNew.BackColor = SSConst.m_ColorUnEditable;
									}
									// Ends the default case.
									break;
							}
						}
						else
						{
							// Locks the mode cell because no screen mode is stored.
							_cell3.StyleNew.BackColor = SSConst.m_ColorUnEditable;
							// Locks the top-area cell when no mode is stored.
							_cell4.StyleNew.BackColor = SSConst.m_ColorUnEditable;
							// Walks the whole block to lock it.
							for (int i = _topStartLoopIndex; i <= _topEndLoopIndex; i++)
							{
								// Greys each receipt column when no mode is stored.
								GetCellRange(intSetRow, i).StyleNew.BackColor = SSConst.m_ColorUnEditable;
							}
						}
					}
					else
					{
						// Locks the top-area cell to match the uneditable mode cell.
						_cell4.StyleNew.BackColor = SSConst.m_ColorUnEditable;
						// Walks the whole block to lock it.
						for (int i = _topStartLoopIndex; i <= _topEndLoopIndex; i++)
						{
							// Greys each receipt column to match the uneditable mode cell.
							GetCellRange(intSetRow, i).StyleNew.BackColor = SSConst.m_ColorUnEditable;
						}
					}

					//設定できる音声リスト作成
					if(_releaseType == "IX")
					{
						//standardセットのみ
						_soundsList = SupportTool.Commons.SSCommon.CreateDefaultSoundsList();
					}
					else
					{
						//デバイスのversionに対応する音声番号取得
						_soundsList = SupportTool.Commons.SSCommon.CreateDefaultSoundsListVer3(_deviceKey);
					}

					//NW接続監視時間音声
					SetCellCmbData(SupportTool.Commons.SSCommon.CreateSoundsList(TDataList.UserSounds, _soundsList), intSetRow, Cols["FU_NW_CAMERA_INTERLOCK_VER3_TONE_NO"].Index);
					// Each FU sound cell gets its own combined list of user and default sounds,
					// followed by its stored value.
					SetTermData(intSetRow, "FU_NW_CAMERA_INTERLOCK_VER3_TONE_NO", TDataList, _releaseType);
					//通話開始メッセージ
					SetCellCmbData(SupportTool.Commons.SSCommon.CreateSoundsList(TDataList.UserSounds, _soundsList), intSetRow, Cols["FU_LOCATION_MESSAGE_TALK_NO"].Index);
					// The talk start message cell gets the same combined sound list and then its
					// stored value.
					SetTermData(intSetRow, "FU_LOCATION_MESSAGE_TALK_NO", TDataList, _releaseType);
					//応答キー1メッセージ
					SetCellCmbData(SupportTool.Commons.SSCommon.CreateSoundsList(TDataList.UserSounds, _soundsList), intSetRow, Cols["FU_LOCATION_MESSAGE_KEY_NO_1"].Index);
					// Response key 1 gets the same combined sound list and then its stored value.
					SetTermData(intSetRow, "FU_LOCATION_MESSAGE_KEY_NO_1", TDataList, _releaseType);
					//応答キー2メッセージ
					SetCellCmbData(SupportTool.Commons.SSCommon.CreateSoundsList(TDataList.UserSounds, _soundsList), intSetRow, Cols["FU_LOCATION_MESSAGE_KEY_NO_2"].Index);
					// Response key 2 gets the same combined sound list and then its stored value.
					SetTermData(intSetRow, "FU_LOCATION_MESSAGE_KEY_NO_2", TDataList, _releaseType);
					//応答キー3メッセージ
					SetCellCmbData(SupportTool.Commons.SSCommon.CreateSoundsList(TDataList.UserSounds, _soundsList), intSetRow, Cols["FU_LOCATION_MESSAGE_KEY_NO_3"].Index);
					// Response key 3 gets the same combined sound list and then its stored value.
					SetTermData(intSetRow, "FU_LOCATION_MESSAGE_KEY_NO_3", TDataList, _releaseType);
					//応答キー4メッセージ
					SetCellCmbData(SupportTool.Commons.SSCommon.CreateSoundsList(TDataList.UserSounds, _soundsList), intSetRow, Cols["FU_LOCATION_MESSAGE_KEY_NO_4"].Index);
					// Response key 4 gets the same combined sound list and then its stored value.
					SetTermData(intSetRow, "FU_LOCATION_MESSAGE_KEY_NO_4", TDataList, _releaseType);
					//受話器オン/オフ通知
					if ("IX" == _releaseType)
					{
						//IXの場合は特殊運用のため1つのみ
						SetCellCmbData(ConfigFiles.ComboBoxItems.PagingNoticeTone.Values.ToList(), intSetRow, Cols["FU_PAGING_NOTICE_TONE_KIND_NO"].Index);
					}
					else
					{
						// Non-IX devices build the paging notice list from user and default sounds
						// instead of the fixed PagingNoticeTone values.
						SetCellCmbData(SupportTool.Commons.SSCommon.CreateSoundsList(TDataList.UserSounds, _soundsList), intSetRow, Cols["FU_PAGING_NOTICE_TONE_KIND_NO"].Index);
					}
					// The stored paging tone is loaded against whichever list was chosen above.
					SetTermData(intSetRow, "FU_PAGING_NOTICE_TONE_KIND_NO", TDataList, _releaseType);

					//クリア
					_soundsList.Clear();
					// Drops the reference after the default list has been emptied.
					_soundsList = null;
				}

				//転送初期値
				if(strWriteNode == "TS" && SupportTool.Commons.Device.IsInterphone(_deviceKey))
				{
					//呼出リトライボタン取得（不在転送先）
					AddTerSelBtn(intSetRow, "TS_ABSENCE_TRANSFER_DST_NODE_NO_BTN");
					//IXIIの場合のみ
					if(SupportTool.Commons.Device.IsNewIXInterphone(_deviceKey))
					{
						//待機画面表示を取得（不在転送呼出リトライ呼出有無）
						AddTerSelBtn(intSetRow, "TS_ABSENCE_TRANSFER_RE_TRANSFER_BTN");
					}
					//呼出リトライボタン取得（応答なし転送先）
					AddTerSelBtn(intSetRow, "TS_DELAY_TRANSFER_DST_NODE_NO_BTN");
					//IXIIの場合のみ
					if(SupportTool.Commons.Device.IsNewIXInterphone(_deviceKey))
					{
						//待機画面表示を取得（応答なし転送呼出リトライ呼出有無）
						AddTerSelBtn(intSetRow, "TS_DELAY_TRANSFER_RE_TRANSFER_BTN");
					}
				}

				//電話番号登録・応答設定初期値の場合
				if(strWriteNode == "DS")
				{
					//最長通話時間の判定
					CellRange _cell = GetCellRange(intSetRow, Cols["DS_MAX_CALL_TIME"].Index);
					CellRange _cell2 = GetCellRange(intSetRow, Cols["DS_MAX_CALL_TIME_TEXT"].Index);
					if(_cell.StyleDisplay.BackColor != SSConst.m_ColorUnEditable)
					{
						if(TDataList.TerminalData.ContainsKey("DS_MAX_CALL_TIME"))
						{
							//ミニハウスは選択を変更できない（選択と時間は保存値を表示する）
							if(_deviceKey == "IX-MV")
							{
								_cell.StyleNew.BackColor = SSConst.m_ColorUnEditable;
							}
							SetCellDataMap(SupportTool.ConfigFiles.ComboBoxItems.MaxCallTime, intSetRow, Cols["DS_MAX_CALL_TIME"].Index);

							if(SupportTool.Commons.SSCommon.TDataListRead(TDataList, "DS_MAX_CALL_TIME") == "-1")
							{
								_cell2.StyleNew.BackColor = SSConst.m_ColorUnEditable;
								this.SetData(intSetRow, "DS_MAX_CALL_TIME", "-1");
								this.SetData(intSetRow, "DS_MAX_CALL_TIME_TEXT", String.Empty);
							}
							else
							{
								_cell2.StyleNew.BackColor = SSConst.m_ColorEditable;
								this.SetData(intSetRow, "DS_MAX_CALL_TIME", "0");
								this.SetData(intSetRow, "DS_MAX_CALL_TIME_TEXT", SupportTool.Commons.SSCommon.TDataListRead(TDataList, "DS_MAX_CALL_TIME_TEXT"));
							}
						}
						else
						{
							_cell.StyleNew.BackColor = SSConst.m_ColorUnEditable;
						}
					}
					else
					{
						_cell.StyleNew.BackColor = SSConst.m_ColorUnEditable;
					}

					//速度ダイヤルボタン1(グループ)
					AddGrpSelBtn(intSetRow, "DS_SPEEDDIAL_BTN_1_GNO_BTN");
					//速度ダイヤルボタン1(端末)
					AddTerSelBtn(intSetRow, "DS_SPEEDDIAL_BTN_1_TNO_BTN");

					//速度ダイヤルボタン2(グループ)
					AddGrpSelBtn(intSetRow, "DS_SPEEDDIAL_BTN_2_GNO_BTN");
					//速度ダイヤルボタン2(端末)
					AddTerSelBtn(intSetRow, "DS_SPEEDDIAL_BTN_2_TNO_BTN");

					//速度ダイヤルボタン3(グループ)
					AddGrpSelBtn(intSetRow, "DS_SPEEDDIAL_BTN_3_GNO_BTN");
					//速度ダイヤルボタン3(端末)
					AddTerSelBtn(intSetRow, "DS_SPEEDDIAL_BTN_3_TNO_BTN");

					//速度ダイヤルボタン4(グループ)
					AddGrpSelBtn(intSetRow, "DS_SPEEDDIAL_BTN_4_GNO_BTN");
					//速度ダイヤルボタン4(端末)
					AddTerSelBtn(intSetRow, "DS_SPEEDDIAL_BTN_4_TNO_BTN");

					//速度ダイヤルボタン5(グループ)
					AddGrpSelBtn(intSetRow, "DS_SPEEDDIAL_BTN_5_GNO_BTN");
					//速度ダイヤルボタン5(端末)
					AddTerSelBtn(intSetRow, "DS_SPEEDDIAL_BTN_5_TNO_BTN");

					//速度ダイヤルボタン6(グループ)
					AddGrpSelBtn(intSetRow, "DS_SPEEDDIAL_BTN_6_GNO_BTN");
					//速度ダイヤルボタン6(端末)
					AddTerSelBtn(intSetRow, "DS_SPEEDDIAL_BTN_6_TNO_BTN");

					//対応比
					Dictionary<string, string> _ratioDic = new Dictionary<string, string>(SupportTool.ConfigFiles.ComboBoxItems.IpTerminalRatio);
					//ミニハウスの場合1,2を設定・更新から取り除く
					if("IX-MV7T" == _deviceKey)
					{
						// For IX-MV7T, options "1" and "2" are removed from the local copy, so the
						// shared IpTerminalRatio table is unchanged; removing a missing key does
						// nothing.
						_ratioDic.Remove("1");
						// Removes option "2" from the local copy.
						_ratioDic.Remove("2");
					}
					// Attaches the possibly reduced ratio list to the cell.
					SetCellDataMap(_ratioDic, intSetRow, Cols["DS_IP_TERMINAL_RATIO"].Index);
					// The stored ratio is loaded after the list is attached.
					SetTermData(intSetRow, "DS_IP_TERMINAL_RATIO", TDataList, _releaseType);
					_ratioDic.Clear();

					//設定できる音声リスト作成
					if(_releaseType == "IX")
					{
						//standardセットのみ
						_soundsList = SupportTool.Commons.SSCommon.CreateDefaultSoundsList();
					}
					else
					{
						//デバイスのversionに対応する音声番号取得
						_soundsList = SupportTool.Commons.SSCommon.CreateDefaultSoundsListVer3(_deviceKey);
					}

					//通話開始メッセージ
					SetCellCmbData(SupportTool.Commons.SSCommon.CreateSoundsList(TDataList.UserSounds, _soundsList), intSetRow, Cols["DS_TALK_START_MESSAGE_KIND_NO"].Index);
					// Each DS sound cell gets a combined user and default sound list, then its
					// stored value.
					SetTermData(intSetRow, "DS_TALK_START_MESSAGE_KIND_NO", TDataList, _releaseType);
					//応答なしメッセージ
					SetCellCmbData(SupportTool.Commons.SSCommon.CreateSoundsList(TDataList.UserSounds, _soundsList), intSetRow, Cols["DS_TIMEOUT_TONE_KIND_NO"].Index);
					// The timeout tone cell gets the same combined sound list and then its stored
					// value.
					SetTermData(intSetRow, "DS_TIMEOUT_TONE_KIND_NO", TDataList, _releaseType);
					//呼出停止メッセージ種別番号
					SetCellCmbData(SupportTool.Commons.SSCommon.CreateSoundsList(TDataList.UserSounds, _soundsList), intSetRow, Cols["DS_END_NOTICE_TONE_KIND_NO"].Index);
					// The end notice tone cell gets the same combined sound list and then its
					// stored value.
					SetTermData(intSetRow, "DS_END_NOTICE_TONE_KIND_NO", TDataList, _releaseType);
					//着信通知音番号
					SetCellCmbData(SupportTool.Commons.SSCommon.CreateSoundsList(TDataList.UserSounds, _soundsList), intSetRow, Cols["DS_RECEIVE_NOTICE_TONE_KIND_NO"].Index);
					// The receive notice tone cell gets the same combined sound list and then its
					// stored value.
					SetTermData(intSetRow, "DS_RECEIVE_NOTICE_TONE_KIND_NO", TDataList, _releaseType);
					//自動応答時メッセージ番号
					SetCellCmbData(SupportTool.Commons.SSCommon.CreateSoundsList(TDataList.UserSounds, _soundsList), intSetRow, Cols["DS_AUTO_RECEIVE_TONE_KIND_NO"].Index);
					// The auto-receive tone cell gets the same combined sound list and then its
					// stored value.
					SetTermData(intSetRow, "DS_AUTO_RECEIVE_TONE_KIND_NO", TDataList, _releaseType);
					//取次予約時メッセージ番号
					SetCellCmbData(SupportTool.Commons.SSCommon.CreateSoundsList(TDataList.UserSounds, _soundsList), intSetRow, Cols["DS_RESERVE_TONE_KIND_NO"].Index);
					// The reservation tone cell gets the same combined sound list and then its
					// stored value.
					SetTermData(intSetRow, "DS_RESERVE_TONE_KIND_NO", TDataList, _releaseType);
					//キー受付通知音番号
					SetCellCmbData(SupportTool.Commons.SSCommon.CreateSoundsList(TDataList.UserSounds, _soundsList), intSetRow, Cols["DS_KEY_RECEPTION_TONE1_KIND_NO"].Index);
					// The key reception tone cell gets the same combined sound list and then its
					// stored value.
					SetTermData(intSetRow, "DS_KEY_RECEPTION_TONE1_KIND_NO", TDataList, _releaseType);
					//ダイヤル禁止発呼制限メッセージ種別番号
					SetCellCmbData(SupportTool.Commons.SSCommon.CreateSoundsList(TDataList.UserSounds, _soundsList), intSetRow, Cols["DS_ERROR_TONE_KIND_NO"].Index);
					// The error tone cell gets the same combined sound list and then its stored
					// value.
					SetTermData(intSetRow, "DS_ERROR_TONE_KIND_NO", TDataList, _releaseType);
					//受話器オン/オフ通知
					if ("IX" == _releaseType)
					{
						//IXの場合は特殊運用のため1つのみ
						SetCellCmbData(ConfigFiles.ComboBoxItems.PagingNoticeTone.Values.ToList(), intSetRow, Cols["DS_PAGING_NOTICE_TONE_KIND_NO"].Index);
					}
					else
					{
						// Non-IX devices use the combined sound list for the paging notice tone.
						SetCellCmbData(SupportTool.Commons.SSCommon.CreateSoundsList(TDataList.UserSounds, _soundsList), intSetRow, Cols["DS_PAGING_NOTICE_TONE_KIND_NO"].Index);
					}
					// Loads the stored paging notice tone against whichever list was chosen above.
					SetTermData(intSetRow, "DS_PAGING_NOTICE_TONE_KIND_NO", TDataList, _releaseType);

					//RS/RST/SPMICはDP用汎用アンプ呼出に装置操作側スピーカーが存在する
					if ("IX-RS" == _deviceKey || "IX-RST" == _deviceKey || "IX-SPMIC" == _deviceKey)
					{
						// The IX-RS, IX-RST and IX-SPMIC device keys take the RS/SPMIC output
						// list.
						SetCellDataMap(SupportTool.ConfigFiles.ComboBoxItems.DpGenericAmpPaging_RS_SPMIC, intSetRow, Cols["DS_RCV_SOUND_OUTPUT"].Index);
						// Loads the stored output choice into the cell.
						SetTermData(intSetRow, "DS_RCV_SOUND_OUTPUT", TDataList, _releaseType);
					}
					else
					{
						// Every other device takes the general output list.
						SetCellDataMap(SupportTool.ConfigFiles.ComboBoxItems.DpGenericAmpPaging, intSetRow, Cols["DS_RCV_SOUND_OUTPUT"].Index);
						// Loads the stored output choice into the cell.
						SetTermData(intSetRow, "DS_RCV_SOUND_OUTPUT", TDataList, _releaseType);
						// An IX station keeps its ring tone output in CU_AUDIO_OUTPUT, which the save
						// writes from this cell.
						if ("IX" == _releaseType)
						{
							// Runs after SetTermData and overwrites the value it just wrote; if
							// the order were reversed, the DS value would win.
							SetData(intSetRow, "DS_RCV_SOUND_OUTPUT", SupportTool.Commons.SSCommon.TDataListRead(TDataList, "CU_AUDIO_OUTPUT"));
						}
					}

					// Empties the DS default sound list once all its sound cells are filled.
					_soundsList.Clear();
					// Drops the reference after the list has been emptied.
					_soundsList = null;
				}

			}
			catch(Exception ex)
			{
				// The log line records the method name, found through reflection, together with
				// the full exception text.
				Commons.SSCommon.WriteLog("Exception::SystemConfigGrid::" +  System.Reflection.MethodBase.GetCurrentMethod().Name + "::" + ex);
				// The bare throw rethrows the same exception with its original stack trace.
				throw;
			}

		}
	}
}
