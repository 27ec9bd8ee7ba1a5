/*
 * Turns one SI setting key into lines for the terminal's setting file (aryWrite) and matching
 * lines for the database list (aryDbList). The data comes from the terminal's own data (TDataList,
 * TBDataList) and the shared MainDataList. Each grouped key writes all of its entries, or one
 * empty line when it has none, and then sets its slot in blnSameKeyflg. A later call with the same
 * flag array skips that group and returns false. Fields inside a value are joined with "&&&", and
 * the DB index line often holds different content from the file line.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Management;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Windows.Forms;
using SupportTool;
using SupportTool.Commons;
using SupportTool.ConfigFiles;

namespace SupportTool.Commons
{
	public static partial class SSCommon
	{
		/// <summary>
		/// Returns true only when lines were added, and false when strKey matches no branch or its
		/// group flag is already set. blnSameKeyflg must hold at least eight entries, slots 0 to 7,
		/// one per grouped key; the ref lists are appended to in place.
		/// </summary>
		public static bool WriteSettingFileDetailSI(SQLiteConnection SqlConn, string termNo, string strTable, ref List<string> aryDbList, ref List<string> aryWrite, string strKey, TerminalDataList TDataList, TerminalBaseDataList TBDataList, bool[] blnSameKeyflg, bool isSettingFileDownload)
		{
			// Starts false, so an unknown key or an already written group returns false without
			// touching the lists.
			bool WriteSettingFileDetailSI = default(bool);
			try
			{
				string strValue = string.Empty;
				string strIndex = string.Empty;
				int[] intKeys = null;
				string[] strKeys = null;
				List<string> aryTmp = null;
				string strDeviceType = string.Empty;
				int x = 0;
				int y = 0;
				if (strKey == "SI_NODE_LOCATION")
				{
					if (!(blnSameKeyflg[0]))
					{
						if (MainDataList.Locations.Count > 0)
						{
							// The location limit is 50 when ChkReleaseType returns "IX" and 100
							// otherwise, then capped by the list size. For example, 70 locations
							// give 50 lines on IX and 70 lines on any other type.
							int count = (ChkReleaseType(TBDataList) == "IX") ? 50 : 100;
							count = Math.Min(count, MainDataList.Locations.Count);
							for (x = 0; x <= count - 1; x++)
							{
								strValue = MainDataList.Locations[x];
								IsNullOrEmptyChk(ref strValue);
								aryWrite.Add(CreateFileFormatLine(strKey, strValue));
							}
						}
						else
						{
							aryWrite.Add(CreateFileFormatLine(strKey, string.Empty));
						}

						// Only one DB line with an empty index is added for the whole location
						// group, however many file lines were written.
						aryDbList.Add(CreateFileFormatLine(strTable, strKey, string.Empty));
						WriteSettingFileDetailSI = true;
						blnSameKeyflg[0] = true;
					}
				}
				else if (strKey == "SI_ADDRESS_BOOK" || strKey == "SI_ADDRESS_BOOK_VER3")
				{
					if (!(blnSameKeyflg[1]))
					{
						// Set only when an address book entry actually produces a line, so entries
						// that are all skipped still end with the empty fallback lines.
						bool blnEntryWritten = false;
						if (TDataList.AddressBook.Count > 0)
						{
							// The device type of the terminal being written; each entry's own type
							// (tTypeq) is compared against it below.
							string tType = MainDataList.DeviceTypes[SSCommon.TBDataListRead(TBDataList, "BI_DEVICE_TYPE")].KeyName;
							string tTypeq = string.Empty;
							TerminalBaseDataList ltbdata;
							strKeys = TDataList.AddressBook.Keys.ToArray();
							for (x = 0; x <= (strKeys.Length - 1); x++)
							{
								strValue = strKeys[x];
								if (MainDataList.TerminalBaseList.ContainsKey(strKeys[x]))
								{
									strIndex = DBGetTable(SqlConn, strKeys[x]);
									ltbdata = MainDataList.TerminalBaseList[strKeys[x]];
									tTypeq = MainDataList.DeviceTypes[SSCommon.TBDataListRead(ltbdata, "BI_DEVICE_TYPE")].KeyName;
									// Each terminal entry's value is built as: key, device name,
									// pronunciation name and location, then a type code, then two
									// address fields.
									strValue = strValue + "&&&" + SSCommon.TBDataListRead(ltbdata, "BI_DEVICE_NAME");
									strValue = strValue + "&&&" + SSCommon.TBDataListRead(ltbdata, "BI_DEVICE_PRONUNCIATION_NAME");
									strValue = strValue + "&&&" + SSCommon.TBDataListRead(ltbdata, "BI_LOCATION");
									strDeviceType = UpdateAdressTerminalNo(tTypeq, tType);
									if (strKey.Equals("SI_ADDRESS_BOOK"))
									{
										strValue += "&&&";
										// The plain SI_ADDRESS_BOOK format uses code 2 for
										// interphone types and 1 for all others.
										strValue += Device.IsInterphone(tTypeq) ? "2" : "1";
									}
									else
									{
										strValue += "&&&";
										// The VER3 format uses code 13 when the entry's second
										// item is "1". Otherwise it uses the SettingData of the
										// type returned by UpdateAdressTerminalNo.
										strValue += "1" == TDataList.AddressBook[strKeys[x]][1] ? "13" : MainDataList.DeviceTypes[strDeviceType].SettingData;
									}
									// An entry whose second item is "1" carries the target
									// terminal's primary SIP addresses; any other value carries
									// host or source addresses.
									if (TDataList.AddressBook[strKeys[x]][1] == "1")
									{
										strValue = strValue + "&&&" + SSCommon.TBDataListRead(ltbdata, "NE_IPV4_PRIMARY_SIP_ADDR");
										strValue = strValue + "&&&" + SSCommon.TBDataListRead(ltbdata, "NE_IPV6_PRIMARY_SIP_ADDR");
									}
									else
									{
										var hostName = SSCommon.TBDataListRead(ltbdata, "NE_HOST_NAME");
										// Ver3の場合はホスト名を出力する
										if (strKey == "SI_ADDRESS_BOOK_VER3" && !string.IsNullOrEmpty(hostName))
										{
											strValue = strValue + "&&&" + hostName;
											// The host name fills both address slots, where the
											// non-host case puts IPv4 first and IPv6 second.
											strValue = strValue + "&&&" + hostName;
										}
										else
										{
											strValue = strValue + "&&&" + SSCommon.TBDataListRead(ltbdata, "NE_IPV4_SRC_ADDR");
											strValue = strValue + "&&&" + SSCommon.TBDataListRead(ltbdata, "NE_IPV6_SRC_ADDR");
										}
									}
								}
								else if (MainDataList.IPTerminalList.ContainsKey(strKeys[x]))
								{
									// IP terminals have no DBGetTable lookup; the key itself
									// becomes the index.
									strIndex = strKeys[x];
									ltbdata = MainDataList.IPTerminalList[strKeys[x]];
									strValue = strValue + "&&&" + SSCommon.TBDataListRead(ltbdata, "SI_IP_TERMINAL_NAME");
									strValue = strValue + "&&&" + SSCommon.TBDataListRead(ltbdata, "SI_IP_TERMINAL_KANA");
									strValue = strValue + "&&&" + SSCommon.TBDataListRead(ltbdata, "SI_IP_TERMINAL_LOC");
									// IP terminals always get type code 13. Their SIP address
									// fields are read from TBDataList, the terminal being written,
									// and not from the IP terminal's own record.
									strValue += "&&&13";
									strValue = strValue + "&&&" + SSCommon.TBDataListRead(TBDataList, "NE_IPV4_PRIMARY_SIP_ADDR");
									strValue = strValue + "&&&" + SSCommon.TBDataListRead(TBDataList, "NE_IPV6_PRIMARY_SIP_ADDR");
								}
								else
								{
									// A key found in neither terminal list is logged and skipped.
									// If every key is skipped, blnEntryWritten stays false and the single
									// empty line below is written.
									WriteLog(("Error::SSCommon::" + MethodBase.GetCurrentMethod().Name + "::strKeys[" + x + "]=[" + strKeys[x] + "] Nothing Continue"));
									continue;
								}
								if (strKey == "SI_ADDRESS_BOOK_VER3")
								{
									// 詳細種別の設定データを取得
									strValue = strValue + "&&&" + TDataList.AddressBook[strKeys[x]][0];
									// VER3 appends the entry's first item to the value, and
									// appends both the first and second items to the DB index. The
									// older format only gets an empty trailing field in the index.
									strIndex = strIndex + "&&&" + TDataList.AddressBook[strKeys[x]][0] +  "&&&" + TDataList.AddressBook[strKeys[x]][1];
								}
								else
								{
									strIndex += "&&&";
								}
								IsNullOrEmptyChk(ref strValue);
								aryWrite.Add(CreateFileFormatLine(strKey, strValue));
								aryDbList.Add(CreateFileFormatLine(strTable, strKey, strIndex));
								blnEntryWritten = true;
							}
						}
						if (!blnEntryWritten)
						{
							aryWrite.Add(CreateFileFormatLine(strKey, string.Empty));
							aryDbList.Add(CreateFileFormatLine(strTable, strKey, string.Empty));
						}

						WriteSettingFileDetailSI = true;
						blnSameKeyflg[1] = true;
					}
				}
				else if (strKey == "SI_OTHER_PRODUCT_BOOK" || strKey == "SI_OTHER_PRODUCT_BOOK_VER3")
				{
					if (!blnSameKeyflg[2])
					{
						if (TDataList.NwCameraAddressBook.Count > 0)
						{
							// Holds the zero-fill width for the first field. The VER3 format
							// derives it from 500 and the older format from 50.
							int iMaxTextLenPlusOne = 0;
							//最大桁数の取得
							if (strKey == "SI_OTHER_PRODUCT_BOOK_VER3")
							{
								iMaxTextLenPlusOne = SSCommon.GetMaximumNumberOfDisplayDigits(500);
							}
							else
							{
								iMaxTextLenPlusOne = SSCommon.GetMaximumNumberOfDisplayDigits(50);
							}
							intKeys = TDataList.NwCameraAddressBook.Keys.ToArray();
							for (x = 0; x <= (intKeys.Length - 1); x++)
							{
								if (TDataList.NwCameraAddressBook.ContainsKey(intKeys[x]))
								{
									// The first item is parsed as an integer and zero-filled to
									// that width; items 1 to 6 follow unchanged.
									strValue = SSCommon.ZeroFillFormat(TryParseInt32(SSCommon.GetArrayItem(TDataList.NwCameraAddressBook[intKeys[x]], 0)), iMaxTextLenPlusOne);
									strValue = strValue + "&&&" + SSCommon.GetArrayItem(TDataList.NwCameraAddressBook[intKeys[x]], 1);
									strValue = strValue + "&&&" + SSCommon.GetArrayItem(TDataList.NwCameraAddressBook[intKeys[x]], 2);
									strValue = strValue + "&&&" + SSCommon.GetArrayItem(TDataList.NwCameraAddressBook[intKeys[x]], 3);
									strValue = strValue + "&&&" + SSCommon.GetArrayItem(TDataList.NwCameraAddressBook[intKeys[x]], 4);
									strValue = strValue + "&&&" + SSCommon.GetArrayItem(TDataList.NwCameraAddressBook[intKeys[x]], 5);
									strValue = strValue + "&&&" + SSCommon.GetArrayItem(TDataList.NwCameraAddressBook[intKeys[x]], 6);
									// カメラ記号を追加
									if (strKey == "SI_OTHER_PRODUCT_BOOK_VER3")
									{
										// Only VER3 carries items 7 and 8, so the older format has
										// seven fields and VER3 has nine.
										strValue = strValue + "&&&" + SSCommon.GetArrayItem(TDataList.NwCameraAddressBook[intKeys[x]], 7);
										strValue = strValue + "&&&" + SSCommon.GetArrayItem(TDataList.NwCameraAddressBook[intKeys[x]], 8);
									}
									SSCommon.IsNullOrEmptyChk(ref strValue);
									aryWrite.Add(CreateFileFormatLine(strKey, strValue));
									// For camera entries the DB line repeats the file value and
									// has no separate index.
									aryDbList.Add(CreateFileFormatLine(strTable, strKey, strValue));
								}
							}
						}
						else
						{
							aryWrite.Add(CreateFileFormatLine(strKey, string.Empty));
							aryDbList.Add(CreateFileFormatLine(strTable, strKey, string.Empty));
						}
						WriteSettingFileDetailSI = true;
						blnSameKeyflg[2] = true;
					}
				}
				else if (strKey == "SI_CALL_GROUP_INFO")
				{
					if (!(blnSameKeyflg[3]))
					{
						if (TDataList.CallGroupMain.Count > 0)
						{
							intKeys = TDataList.CallGroupMain.Keys.ToArray();
							for (x = 0; x <= (intKeys.Length - 1); x++)
							{
								if (TDataList.CallGroupMain.ContainsKey(intKeys[x]))
								{
									// Each call group entry writes exactly items 0 to 2 of its
									// array, and the DB line repeats the same value.
									strValue = GetArrayItem(TDataList.CallGroupMain[intKeys[x]], 0);
									strValue = strValue + "&&&" + GetArrayItem(TDataList.CallGroupMain[intKeys[x]], 1);
									strValue = strValue + "&&&" + GetArrayItem(TDataList.CallGroupMain[intKeys[x]], 2);
									IsNullOrEmptyChk(ref strValue);
									aryWrite.Add(CreateFileFormatLine(strKey, strValue));
									aryDbList.Add(CreateFileFormatLine(strTable, strKey, strValue));
								}
							}
						}
						else
						{
							aryWrite.Add(CreateFileFormatLine(strKey, string.Empty));
							aryDbList.Add(CreateFileFormatLine(strTable, strKey, string.Empty));
						}
						WriteSettingFileDetailSI = true;
						blnSameKeyflg[3] = true;
					}
				}
				else if (strKey == "SI_UNI_SET_CALL_GROUP_ORG")
				{
					if (!(blnSameKeyflg[4]))
					{
						strKeys = TDataList.CallGroupU.Keys.ToArray();
						if (TDataList.CallGroupU.Keys.Count > 0)
						{
							for (x = 0; x <= (TDataList.CallGroupU.Keys.Count - 1); x++)
							{
								aryTmp = TDataList.CallGroupU[strKeys[x]];
								strValue = strKeys[x];
								// The file value starts with the group key, while the DB index
								// starts with the DBGetTable result for that key. Both then
								// receive every item of the group's list in the same order.
								strIndex = DBGetTable(SqlConn, strKeys[x]);
								for (y = 0; y <= (TDataList.CallGroupU[strKeys[x]].Count - 1); y++)
								{
									strValue = strValue + "&&&" + GetArrayItem(aryTmp, y);
									strIndex = strIndex + "&&&" + GetArrayItem(aryTmp, y);
								}
								IsNullOrEmptyChk(ref strValue);
								aryWrite.Add(CreateFileFormatLine(strKey, strValue));
								aryDbList.Add(CreateFileFormatLine(strTable, strKey, strIndex));
							}
						}
						else
						{
							aryWrite.Add(CreateFileFormatLine(strKey, string.Empty));
							aryDbList.Add(CreateFileFormatLine(strTable, strKey, string.Empty));
						}
						WriteSettingFileDetailSI = true;
						blnSameKeyflg[4] = true;
					}
				}
				else if (strKey == "SI_MULTI_CALL_GROUP_ORG")
				{
					if (!(blnSameKeyflg[5]))
					{
						if (TDataList.CallGroupM.Keys.Count > 0)
						{
							strKeys = TDataList.CallGroupM.Keys.ToArray();
							for (x = 0; x <= (TDataList.CallGroupM.Keys.Count - 1); x++)
							{
								aryTmp = TDataList.CallGroupM[strKeys[x]];
								strValue = strKeys[x];
								// Same layout as the unicast groups: the key or its DBGetTable
								// result first, followed by each member item.
								strIndex = DBGetTable(SqlConn, strKeys[x]);
								for (y = 0; y <= (TDataList.CallGroupM[strKeys[x]].Count - 1); y++)
								{
									strValue = strValue + "&&&" + GetArrayItem(aryTmp, y);
									strIndex = strIndex + "&&&" + GetArrayItem(aryTmp, y);
								}
								IsNullOrEmptyChk(ref strValue);
								aryWrite.Add(CreateFileFormatLine(strKey, strValue));
								aryDbList.Add(CreateFileFormatLine(strTable, strKey, strIndex));
							}
						}
						else
						{
							aryWrite.Add(CreateFileFormatLine(strKey, string.Empty));
							aryDbList.Add(CreateFileFormatLine(strTable, strKey, string.Empty));
						}
						WriteSettingFileDetailSI = true;
						blnSameKeyflg[5] = true;
					}
				}
				else if (strKey == "SI_CALL_GROUP_COM_MODE")
				{
					if (!blnSameKeyflg[6])
					{
						if (TDataList.CallGroupMode.Count > 0)
						{
							strKeys = TDataList.CallGroupMode.Keys.ToArray();
							for (x = 0; x <= (TDataList.CallGroupMode.Keys.Count - 1); x++)
							{
								// The file line keeps the mode string as stored. Only the DB index
								// is rebuilt from the pieces returned by SubStringData.
								strValue = strKeys[x] + "&&&" + TDataList.CallGroupMode[strKeys[x]];
								strIndex = strKeys[x];
								aryTmp = SSCommon.SubStringData(TDataList.CallGroupMode[strKeys[x]]);
								if (aryTmp.Count > 0)
								{
									for (y = 0; y <= (aryTmp.Count - 1); y++)
									{
										if (MainDataList.TerminalBaseList.ContainsKey(aryTmp[y]))
										{
											// Pieces that name a terminal in TerminalBaseList are
											// replaced in the index by their DBGetTable result;
											// other pieces are copied as they are.
											strIndex = strIndex + "&&&" + DBGetTable(SqlConn, aryTmp[y]);
										}
										else
										{
											strIndex = strIndex + "&&&" + aryTmp[y];
										}
									}
								}
								else
								{
									// With no pieces, the index still gets one empty trailing
									// field after the key.
									strIndex += "&&&";
								}
								IsNullOrEmptyChk(ref strValue);
								aryWrite.Add(CreateFileFormatLine(strKey, strValue));
								aryDbList.Add(CreateFileFormatLine(strTable, strKey, strIndex));
							}
						}
						else
						{
							aryWrite.Add(CreateFileFormatLine(strKey, string.Empty));
							aryDbList.Add(CreateFileFormatLine(strTable, strKey, string.Empty));
						}
						WriteSettingFileDetailSI = true;
						blnSameKeyflg[6] = true;
					}
				}
				else if (strKey == "SI_USR_SOUND_SET")
				{
					if (!(blnSameKeyflg[7]))
					{
						if (TDataList.UserSounds.Count > 0)
						{
							intKeys = TDataList.UserSounds.Keys.ToArray();
							// Downloaded settings resolve sound files under the temp folder, and
							// others under the Setting folder. Both are under g_LoadSystemDirectry
							// and then the terminal number.
							var SystemDirectryPath = isSettingFileDownload ? Path.Combine(g_LoadSystemDirectry + @"\temp", termNo) : Path.Combine(g_LoadSystemDirectry + @"\Setting", termNo);
							// 登録されているユーザー呼出音一覧(WAVファイル)の既存ファイル名を保持(重複チェック用)
							Dictionary<string, string> LoadFileNameList = TDataList.UserSounds.ToDictionary(k => GetArrayItem(k.Value, 2), v => string.Empty);
							for (x = 0; x <= (intKeys.Length - 1); x++)
							{
								if (TDataList.UserSounds.ContainsKey(intKeys[x]))
								{
									string WriteName;
									// Names containing any character in the pattern, or longer
									// than the input style's maximum for SI_USR_SOUND_SET_NAME,
									// are checked and may be given a new name in WriteName.
									if (FileNameContainProhibitedCharacters.RenameProhibitCharacterFileName(Path.Combine(SystemDirectryPath, GetArrayItem(TDataList.UserSounds[intKeys[x]], 2)), "[\"&()*,/:;?\\[\\]^`{|}~<=>\\\\']", LoadFileNameList, FileNameContainProhibitedCharacters.FileNameCheckType.Length, MainDataList.InputStyle["SI_USR_SOUND_SET_NAME"].MaxLength, out WriteName))
									{
										// After a rename, the entry in TDataList is updated in
										// place: item 1 becomes the bare name and item 2 the full
										// new file name. The caller's data therefore keeps the new
										// name after this call.
										TDataList.UserSounds[intKeys[x]][1] = Path.GetFileNameWithoutExtension(WriteName);
										TDataList.UserSounds[intKeys[x]][2] = WriteName;
									}
									strValue = GetArrayItem(TDataList.UserSounds[intKeys[x]], 0);
									strValue = strValue + "&&&" + GetArrayItem(TDataList.UserSounds[intKeys[x]], 1);
									strValue = strValue + "&&&" + GetArrayItem(TDataList.UserSounds[intKeys[x]], 2);
									strValue = strValue + "&&&" + GetArrayItem(TDataList.UserSounds[intKeys[x]], 3);
									IsNullOrEmptyChk(ref strValue);
									aryWrite.Add(CreateFileFormatLine(strKey, strValue));
									aryDbList.Add(CreateFileFormatLine(strTable, strKey, strValue));
								}
							}
						}
						else
						{
							aryWrite.Add(CreateFileFormatLine(strKey, string.Empty));
							aryDbList.Add(CreateFileFormatLine(strTable, strKey, string.Empty));
						}
						WriteSettingFileDetailSI = true;
						blnSameKeyflg[7] = true;
					}
				}
				else if (strKey == "SI_SET_FROM_SUPPORTSOFT")
				{
					// This key has no flag slot, so every call writes it again and returns true.
					strValue = TDataListRead(TDataList, strKey);
					aryWrite.Add(CreateFileFormatLine(strKey, strValue));
					aryDbList.Add(CreateFileFormatLine(strTable, strKey, strValue));
					WriteSettingFileDetailSI = true;
				}
			}

			catch (Exception ex)
			{
				WriteLog(("Exception::SSCommon::" + MethodBase.GetCurrentMethod().Name + "::" + ex));
				// The exception is rethrown after logging. Lines already added to aryWrite and
				// aryDbList before the failure stay in the lists.
				throw;
			}


			return WriteSettingFileDetailSI;
		}
	}
}
