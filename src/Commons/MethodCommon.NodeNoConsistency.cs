/*
 * Checks that one terminal's data, together with the lines read from its CSV file, agrees with the
 * shared data in MainDataList, and returns false at the first disagreement. The single method runs
 * three stages in order. First, the terminal's location must fit within the location limit.
 * Second, the IP cameras in its address book must fit alongside the cameras already registered.
 * Third, each CSV line, split into a key and value, is checked against the terminal lists and
 * device types. Limits depend on whether SSCommon.ChkReleaseType reports "IX". Each failure is
 * written through SSCommon.WriteLog, and an exception inside the try is reported through
 * SSCommon.MessageError and also yields false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Reflection;
using SupportTool.ConfigFiles;
using Renci.SshNet;
using Device = SupportTool.Commons.Device;

namespace SupportTool.Commons
{
  public partial class MethodCommon
  {
    #region 正常性チェック_端末番号_宛先
        /// <summary>
        /// 正常性チェック_端末番号_宛先
        /// </summary>
        /// <param name="TDataList">端末データリスト</param>
        /// <param name="TBDataList">端末ベースデータリスト</param>
        /// <param name="strReades">CSVファイルの読み込みデータリスト</param>
        /// <returns>true：正常、false：異常</returns>
        private static bool IsConsistencyNodeNo(TerminalDataList TDataList, TerminalBaseDataList TBDataList, string[] strReades)
        {
            // ret stays false until every stage has passed, so each early "return ret" and the
            // catch path report false.
            bool ret = false;
            // These two lookups sit outside the try, so anything they throw is not caught by the
            // catch below and reaches the caller. strTermKeyName is read again in the
            // SI_ADDRESS_BOOK_VER3 case to decide how listed IX models are remapped.
            string strTermSKeyNo = TBDataList.TerminalData["BI_DEVICE_TYPE"];
            string strTermKeyName = MainDataList.DeviceTypes[strTermSKeyNo].KeyName;

            try
            {
                // blnChk is a found flag shared by the location scan and the camera match loop,
                // and it is reset for each CSV line.
                bool blnChk = false;
                string strKey = string.Empty;
                string strValue = string.Empty;
                string IX = string.Empty;
                List<string> lstAddBookReadData = new List<string>();

                // LimitCount is reassigned: it first holds the location limit, then the camera
                // limit. MaxCount counts address-book cameras with no registered match, and
                // ExCameraCnt is how many registered cameras the match loop searches.
                int LimitCount = 0;
                int MaxCount = 0;
                int ExCameraCnt = 0;

                // アドレスブック情報をIPカメラごとのハッシュマップで保持
                Dictionary<int, List<string>> dctCameraInfo = new Dictionary<int, List<string>>();

                // strTermNo is used only to identify this terminal in log messages.
                string strTermNo = SSCommon.TBDataListRead(TBDataList, ConfigDefine.NodeNo);

                // The location limit is 50 when the release type is "IX" and 100 otherwise.
                IX = SSCommon.ChkReleaseType(TBDataList);
                if (IX == "IX")
                {
                    LimitCount = 50;
                }
                else
                {
                    LimitCount = 100;
                }
                // An empty location skips this stage. Otherwise the check runs only when adding
                // one more location would pass the limit, and then the location must already be in
                // the list. Example: with a limit of 50 and 50 locations, 51 > 50, so indexes 0 to
                // 49 are scanned; with 49 locations, 50 > 50 is false and nothing is checked.
                string strLocation = SSCommon.TBDataListRead(TBDataList, ConfigDefine.Location);
                if (!string.IsNullOrEmpty(strLocation))
                {
                    if ((MainDataList.Locations.Count + 1) > LimitCount)
                    {
                        // Only the first LimitCount entries are scanned, so a matching location
                        // stored past that position counts as absent and fails the check.
                        for (int idx = 0; idx < LimitCount; idx++)
                        {
                            if (MainDataList.Locations[idx] == strLocation)
                            {
                                blnChk = true;
                                break;
                            }
                        }
                        if (!blnChk)
                        {
                            SSCommon.WriteLog(WriteLogMessage.MethodCommon_01 + MethodBase.GetCurrentMethod().Name + WriteLogMessage.MethodCommon_02 + strTermNo + WriteLogMessage.MethodCommon_04 + ConfigDefine.Location + WriteLogMessage.MethodCommon_07);
                            ret = false;
                            return ret;
                        }
                    }
                }

                // The camera limit is a fixed 50 for IX; otherwise it is the MaxInput of the
                // SI_ADDRESS_ASSO_IPCAMERA input style.
                if (IX == "IX")
                {
                    LimitCount = 50;
                }
                else
                {
                    LimitCount = MainDataList.InputStyle[ConfigDefine.SI_ADDRESS_ASSO_IPCAMERA].MaxInput;
                }
                MaxCount = 0;
                // The dictionary is cleared and then filled through the ref argument with the
                // registered cameras. Each entry is keyed by an int and holds a list of string
                // fields.
                dctCameraInfo.Clear();
                SSCommon.IsReadRegistedCamera(ref dctCameraInfo);

                // ExCameraCnt is the smaller of the limit and the registered count, so the match
                // loop never indexes intkeyb past its end and ignores registered cameras beyond
                // the limit. Example: with a limit of 50, 30 registered cameras give 30 and 70
                // registered cameras give 50.
                if (LimitCount > dctCameraInfo.Count)
                {
                    ExCameraCnt = dctCameraInfo.Count;
                }
                else
                {
                    ExCameraCnt = LimitCount;
                }
                // Both key arrays follow the dictionaries' enumeration order. Position i in
                // intkeyb decides which registered camera the match loop compares.
                int[] intkeys = TDataList.NwCameraAddressBook.Keys.ToArray();
                int[] intkeyb = dctCameraInfo.Keys.ToArray();

                //CSVにあってベースにないもの有無
                string strTermIP = string.Empty;
                // Each non-empty address-book camera takes its IP from field 5 under IPv4 and from
                // field 6 otherwise. That IP is looked for among the registered cameras: IPv4
                // compares fields 6 and 5 of the registered entry, and IPv6 compares fields 7 and
                // 5. If Transmission is neither value, nothing can match and every non-empty entry
                // counts as new. Empty entries neither match nor count.
                for (int j = 0; j < intkeys.Length; j++)
                {
                    if (TDataList.NwCameraAddressBook[intkeys[j]].Count > 0)
                    {
                        strTermIP = string.Empty;
                        blnChk = false;
                        if (MainDataList.SystemData.Transmission.Equals(ConfigDefine.IPv4))
                        {
                            strTermIP = TDataList.NwCameraAddressBook[intkeys[j]][5];
                        }
                        else
                        {
                            strTermIP = TDataList.NwCameraAddressBook[intkeys[j]][6];
                        }
                        for (int i = 0; i < ExCameraCnt; i++)
                        {
                            if (dctCameraInfo[intkeyb[i]].Count > 0)
                            {
                                if (MainDataList.SystemData.Transmission.Equals(ConfigDefine.IPv4))
                                {
                                    if (strTermIP == dctCameraInfo[intkeyb[i]][6] ||
                                         strTermIP == dctCameraInfo[intkeyb[i]][5])
                                    {
                                        blnChk = true;
                                        break;
                                    }
                                }
                                else if (MainDataList.SystemData.Transmission.Equals(ConfigDefine.IPv6))
                                {
                                    if (strTermIP == dctCameraInfo[intkeyb[i]][7] ||
                                        strTermIP == dctCameraInfo[intkeyb[i]][5])
                                    {
                                        blnChk = true;
                                        break;
                                    }
                                }
                            }
                        }
                        // An address-book camera found among the registered ones adds nothing,
                        // because it already holds a slot.
                        if (blnChk == false) MaxCount++;
                    }
                }
                // IPカメラが満杯をチェック
                if (dctCameraInfo.Count + MaxCount > LimitCount)
                {
                    // Reached when registered cameras plus unmatched address-book cameras exceed
                    // LimitCount. Example: with a limit of 50 and 48 registered, 3 unmatched
                    // cameras give 51 > 50 and fail, while 2 give 50 and pass. The log names
                    // SI_OTHER_PRODUCT_BOOK for IX and SI_OTHER_PRODUCT_BOOK_VER3 otherwise.
                    if (IX == "IX")
                    {
                        SSCommon.WriteLog(WriteLogMessage.MethodCommon_01 + MethodBase.GetCurrentMethod().Name + WriteLogMessage.MethodCommon_02 + strTermNo + WriteLogMessage.MethodCommon_04 + ConfigDefine.SI_OTHER_PRODUCT_BOOK + WriteLogMessage.MethodCommon_08);
                    }
                    else
                    {
                        SSCommon.WriteLog(WriteLogMessage.MethodCommon_01 + MethodBase.GetCurrentMethod().Name + WriteLogMessage.MethodCommon_02 + strTermNo + WriteLogMessage.MethodCommon_04 + ConfigDefine.SI_OTHER_PRODUCT_BOOK_VER3 + WriteLogMessage.MethodCommon_08);
                    }
                    // ret is still false here, so this reports the capacity failure.
                    return ret;
                }


                // These per-line working values are cleared before each switch, so no value from
                // an earlier line carries into the next.
                string strTerm = string.Empty;

                string strSipIP = string.Empty;

                string strTermType = string.Empty;
                string strDeviceType = string.Empty;
                string strTermSType = string.Empty;

                // データの内容をチェック
                for (int i = 0; i < strReades.Length; i++)
                {
                    blnChk = false;
                    // The emptiness test comes first, so Substring(0, 1) always has a character to
                    // read. Lines whose first character is "#" are skipped unchecked.
                    if (!string.IsNullOrEmpty(strReades[i]) && (strReades[i].Substring(0, 1) != "#"))
                    {
                        // strKey and strValue receive the split line; a line that yields an empty
                        // key is passed over.
                        SSCommon.SubStringKeyValue(strReades[i], ref strKey, ref strValue);
                        if (!string.IsNullOrEmpty(strKey))
                        {
                            strTerm = string.Empty;
                            strTermIP = string.Empty;
                            strSipIP = string.Empty;
                            strTermType = string.Empty;
                            strDeviceType = string.Empty;
                            strTermSType = string.Empty;
                            // Only the keys listed in the cases are checked; any other key falls
                            // to default and is accepted.
                            switch (strKey)
                            {
                                // アドレスブック
                                case ConfigDefine.SI_ADDRESS_BOOK:
                                    // Entries with one field or none are skipped unchecked. Field
                                    // 0 is the listed terminal number and field 4 its type.
                                    lstAddBookReadData = SSCommon.SubStringData(strValue);
                                    if (lstAddBookReadData.Count > 1)
                                    {
                                        strTerm = SSCommon.GetArrayItem(lstAddBookReadData, 0);
                                        strTermType = SSCommon.GetArrayItem(lstAddBookReadData, 4);
                                        if (MainDataList.TerminalBaseList.ContainsKey(strTerm))
                                        {
                                            strDeviceType = SSCommon.TBDataListRead(MainDataList.TerminalBaseList[strTerm], ConfigDefine.DeviceType);
                                            // The expected type is StringTwo when the listed
                                            // terminal's device is an interphone and StringOne
                                            // otherwise, and the listed type must equal it
                                            // exactly.
                                            strTermSType = ((Device.IsInterphone(MainDataList.DeviceTypes[strDeviceType].KeyName)) ? ConfigDefine.StringTwo : ConfigDefine.StringOne);
                                            if (strTermType != strTermSType)
                                            {
                                                SSCommon.WriteLog(WriteLogMessage.MethodCommon_01 + MethodBase.GetCurrentMethod().Name + WriteLogMessage.MethodCommon_02 + strTerm + WriteLogMessage.MethodCommon_03 + strKey + WriteLogMessage.MethodCommon_04 + strTermType + WriteLogMessage.MethodCommon_05);
                                                ret = false;
                                                return ret;
                                            }
                                        }
                                        else
                                        {
                                            // For this key, a terminal found only in
                                            // IPTerminalList always fails, whatever its type. A
                                            // terminal in neither list is only logged, and the
                                            // line passes.
                                            if (MainDataList.IPTerminalList.ContainsKey(strTerm))
                                            {
                                                SSCommon.WriteLog(WriteLogMessage.MethodCommon_01 + MethodBase.GetCurrentMethod().Name + WriteLogMessage.MethodCommon_06 + strTerm + WriteLogMessage.MethodCommon_03 + strKey + WriteLogMessage.MethodCommon_04 + strTermType + WriteLogMessage.Error);
                                                return ret;
                                            }
                                            else
                                            {
                                                SSCommon.WriteLog(WriteLogMessage.MethodCommon_01 + MethodBase.GetCurrentMethod().Name + WriteLogMessage.MethodCommon_02 + strTerm + WriteLogMessage.Error_Term_Nothing);
                                            }
                                        }
                                    }
                                    break;
                                case ConfigDefine.SI_ADDRESS_BOOK_VER3:
                                    // The VER3 address book also takes the terminal from field 0
                                    // and the type from field 4. The type is compared with the
                                    // SettingData of the listed terminal's device type, after
                                    // mapping that device to the model whose setting stands for
                                    // it.
                                    lstAddBookReadData = SSCommon.SubStringData(strValue);
                                    if (lstAddBookReadData.Count > 1)
                                    {
                                        strTerm = SSCommon.GetArrayItem(lstAddBookReadData, 0);
                                        strTermType = SSCommon.GetArrayItem(lstAddBookReadData, 4);
                                        if (MainDataList.TerminalBaseList.ContainsKey(strTerm))
                                        {
                                            strDeviceType = SSCommon.TBDataListRead(MainDataList.TerminalBaseList[strTerm], ConfigDefine.DeviceType);
                                            // Mapping order: a CompatibleDevice entry wins first.
                                            // Otherwise, when the terminal being checked is
                                            // IX_SOFT, several listed models map to their base
                                            // model; when it is not, a listed IX_SOFT is checked
                                            // as IX_MV7. strDeviceType always holds a key number,
                                            // produced by SSCommon.GetKeyNo.
                                            if (Device.CompatibleDevice.ContainsKey(MainDataList.DeviceTypes[strDeviceType].KeyName))
                                            {
                                                strDeviceType = SSCommon.GetKeyNo(Device.CompatibleDevice[MainDataList.DeviceTypes[strDeviceType].KeyName]);
                                            }
                                            else
                                            {
                                                if (ConfigDefine.IX_SOFT == strTermKeyName)
                                                {
                                                    // Example: if the terminal being checked is IX_SOFT
                                                    // and the listed device is IX_DBT, the type is
                                                    // compared with IX_DA's SettingData. Models not
                                                    // named here keep their own key.
                                                    switch (MainDataList.DeviceTypes[strDeviceType].KeyName)
                                                    {
                                                        case ConfigDefine.IX_DVM:
                                                        case ConfigDefine.IX_EAT:
                                                            strDeviceType = SSCommon.GetKeyNo(ConfigDefine.IX_EA);
                                                            break;
                                                        case ConfigDefine.IX_DBT:
                                                            strDeviceType = SSCommon.GetKeyNo(ConfigDefine.IX_DA);
                                                            break;
                                                        case ConfigDefine.IX_BBT:
                                                            strDeviceType = SSCommon.GetKeyNo(ConfigDefine.IX_BA);
                                                            break;

                                                        case ConfigDefine.IX_MV7T:
                                                            strDeviceType = SSCommon.GetKeyNo(ConfigDefine.IX_MV7);
                                                            break;
                                                        case ConfigDefine.IX_RST:
                                                            strDeviceType = SSCommon.GetKeyNo(ConfigDefine.IX_RS);
                                                            break;
                                                        case ConfigDefine.IX_DVT:
                                                            strDeviceType = SSCommon.GetKeyNo(ConfigDefine.IX_DV);
                                                            break;
                                                        case ConfigDefine.IX_SS_2GT:
                                                            strDeviceType = SSCommon.GetKeyNo(ConfigDefine.IX_SS_2G);
                                                            break;
                                                        default:
                                                            break;
                                                    }
                                                }
                                                else
                                                {
                                                    // This compares key numbers, not key names, so it
                                                    // relies on strDeviceType still holding the listed
                                                    // device's key number.
                                                    if (SSCommon.GetKeyNo(ConfigDefine.IX_SOFT) == strDeviceType)
                                                    {
                                                        strDeviceType = SSCommon.GetKeyNo(ConfigDefine.IX_MV7);
                                                    }
                                                }
                                            }

                                            // StringThirteen is accepted for any device type in
                                            // addition to the mapped SettingData.
                                            if (strTermType != MainDataList.DeviceTypes[strDeviceType].SettingData
                                                && strTermType != ConfigDefine.StringThirteen)
                                            {
                                                SSCommon.WriteLog(WriteLogMessage.MethodCommon_01 + MethodBase.GetCurrentMethod().Name + WriteLogMessage.MethodCommon_02 + strTerm + WriteLogMessage.MethodCommon_03 + strKey + WriteLogMessage.MethodCommon_04 + strTermType + WriteLogMessage.MethodCommon_05);
                                                return ret;
                                            }
                                        }
                                        else
                                        {
                                            // An IP terminal passes here only when its listed type
                                            // is StringThirteen. Unlike the older SI_ADDRESS_BOOK
                                            // key, it does not fail on presence alone.
                                            if (MainDataList.IPTerminalList.ContainsKey(strTerm))
                                            {
                                                if (strTermType != ConfigDefine.StringThirteen)
                                                {
                                                    SSCommon.WriteLog(WriteLogMessage.MethodCommon_01 + MethodBase.GetCurrentMethod().Name + WriteLogMessage.MethodCommon_06 + strTerm + WriteLogMessage.MethodCommon_03 + strKey + WriteLogMessage.MethodCommon_04 + strTermType + WriteLogMessage.MethodCommon_05);
                                                    return ret;
                                                }
                                            }
                                            else
                                            {
                                                SSCommon.WriteLog(WriteLogMessage.MethodCommon_01 + MethodBase.GetCurrentMethod().Name + WriteLogMessage.MethodCommon_02 + strTerm + WriteLogMessage.Error_Term_Nothing);
                                            }
                                        }
                                    }
                                    break;
                                // ドアホン呼出先情報
                                case ConfigDefine.CA_DP_CALL_DST:
                                // For the call destination and contact groups 01 to 09, a listed
                                // terminal must not be an IX doorphone, an IX_SPMIC or an IXW_MA.
                                // No type field is read for these keys.
                                case ConfigDefine.FU_DP_CONTACT_GROUP01:
                                case ConfigDefine.FU_DP_CONTACT_GROUP02:
                                case ConfigDefine.FU_DP_CONTACT_GROUP03:
                                case ConfigDefine.FU_DP_CONTACT_GROUP04:
                                case ConfigDefine.FU_DP_CONTACT_GROUP05:
                                case ConfigDefine.FU_DP_CONTACT_GROUP06:
                                case ConfigDefine.FU_DP_CONTACT_GROUP07:
                                case ConfigDefine.FU_DP_CONTACT_GROUP08:
                                case ConfigDefine.FU_DP_CONTACT_GROUP09:
                                    lstAddBookReadData = SSCommon.SubStringData(strValue);
                                    if (lstAddBookReadData.Count > 1)
                                    {
                                        strTerm = SSCommon.GetArrayItem(lstAddBookReadData, 0);
                                        if (MainDataList.TerminalBaseList.ContainsKey(strTerm))
                                        {
                                            // strTermSKeyNo is overwritten here, but
                                            // strTermKeyName was already derived from its first
                                            // value and does not change.
                                            strTermSKeyNo = MainDataList.TerminalBaseList[strTerm].TerminalData[ConfigDefine.DeviceType];
                                            strDeviceType = MainDataList.DeviceTypes[strTermSKeyNo].KeyName;
                                            if (Device.IsIXDoorphone(strDeviceType) ||
                                                (strDeviceType == ConfigDefine.IX_SPMIC) ||
                                                (strDeviceType == ConfigDefine.IXW_MA))
                                            {
                                                SSCommon.WriteLog(WriteLogMessage.MethodCommon_01 + MethodBase.GetCurrentMethod().Name + WriteLogMessage.MethodCommon_02 + strTerm + WriteLogMessage.MethodCommon_03 + strKey + WriteLogMessage.MethodCommon_09 + strDeviceType + WriteLogMessage.MethodCommon_05);
                                                return ret;
                                            }
                                        }
                                        else
                                        {
                                            // IPターミナル
                                            if (MainDataList.IPTerminalList.ContainsKey(strTerm))
                                            {
                                                // An IP terminal listed here must use this
                                                // terminal's primary SIP address. Under IPv4, field
                                                // 1 is compared with NE_IPV4_PRIMARY_SIP_ADDR;
                                                // otherwise, field 2 is compared with
                                                // NE_IPV6_PRIMARY_SIP_ADDR. Unlike the camera match,
                                                // any Transmission value other than IPv4 takes the
                                                // IPv6 branch.
                                                if (ConfigDefine.IPv4 == MainDataList.SystemData.Transmission)
                                                {
                                                    strTermIP = SSCommon.GetArrayItem(lstAddBookReadData, 1);
                                                    strSipIP = SSCommon.TBDataListRead(TBDataList, ConfigDefine.NE_IPV4_PRIMARY_SIP_ADDR);
                                                }
                                                else
                                                {
                                                    strTermIP = SSCommon.GetArrayItem(lstAddBookReadData, 2);
                                                    strSipIP = SSCommon.TBDataListRead(TBDataList, ConfigDefine.NE_IPV6_PRIMARY_SIP_ADDR);
                                                }

                                                if (strTermIP != strSipIP)
                                                {
                                                    SSCommon.WriteLog(WriteLogMessage.MethodCommon_01 + MethodBase.GetCurrentMethod().Name + WriteLogMessage.MethodCommon_06 + strTerm + WriteLogMessage.MethodCommon_10 + strTermIP + WriteLogMessage.MethodCommon_11 + strSipIP + WriteLogMessage.MethodCommon_05);
                                                    return ret;
                                                }
                                            }
                                            else
                                            {
                                                // A terminal in neither list is only logged, and the
                                                // line is accepted.
                                                SSCommon.WriteLog(WriteLogMessage.MethodCommon_01 + MethodBase.GetCurrentMethod().Name + WriteLogMessage.MethodCommon_02 + strTerm + WriteLogMessage.Error_Term_Nothing);
                                            }
                                        }
                                    }
                                    break;
                                // For the VER3 contact groups 01 to 10, the type is read from
                                // field 3, not field 4. The remapping here does not depend on the
                                // terminal being checked: a listed IX_SOFT is always checked as
                                // IX_MV7, and only other models consult CompatibleDevice.
                                case ConfigDefine.CA_DP_CONTACT_GROUP01_VER3:
                                case ConfigDefine.CA_DP_CONTACT_GROUP02_VER3:
                                case ConfigDefine.CA_DP_CONTACT_GROUP03_VER3:
                                case ConfigDefine.CA_DP_CONTACT_GROUP04_VER3:
                                case ConfigDefine.CA_DP_CONTACT_GROUP05_VER3:
                                case ConfigDefine.CA_DP_CONTACT_GROUP06_VER3:
                                case ConfigDefine.CA_DP_CONTACT_GROUP07_VER3:
                                case ConfigDefine.CA_DP_CONTACT_GROUP08_VER3:
                                case ConfigDefine.CA_DP_CONTACT_GROUP09_VER3:
                                case ConfigDefine.CA_DP_CONTACT_GROUP10_VER3:
                                    lstAddBookReadData = SSCommon.SubStringData(strValue);
                                    if (lstAddBookReadData.Count > 1)
                                    {
                                        strTerm = SSCommon.GetArrayItem(lstAddBookReadData, 0);
                                        strTermType = SSCommon.GetArrayItem(lstAddBookReadData, 3);
                                        if (MainDataList.TerminalBaseList.ContainsKey(strTerm))
                                        {
                                            strDeviceType = SSCommon.TBDataListRead(MainDataList.TerminalBaseList[strTerm], ConfigDefine.DeviceType);
                                            if (strDeviceType == SSCommon.GetKeyNo(ConfigDefine.IX_SOFT))
                                            {
                                                strDeviceType = SSCommon.GetKeyNo(ConfigDefine.IX_MV7);
                                            }
                                            else if (Device.CompatibleDevice.ContainsKey(MainDataList.DeviceTypes[strDeviceType].KeyName))
                                            {
                                                strDeviceType = SSCommon.GetKeyNo(Device.CompatibleDevice[MainDataList.DeviceTypes[strDeviceType].KeyName]);
                                            }

                                            // As with the VER3 address book, StringThirteen is
                                            // accepted for every device type.
                                            if (strTermType != MainDataList.DeviceTypes[strDeviceType].SettingData
                                                        && strTermType != ConfigDefine.StringThirteen)
                                            {
                                                SSCommon.WriteLog(WriteLogMessage.MethodCommon_01 + MethodBase.GetCurrentMethod().Name + WriteLogMessage.MethodCommon_02 + strTerm + WriteLogMessage.MethodCommon_03 + strKey + WriteLogMessage.MethodCommon_04 + strTermType + WriteLogMessage.MethodCommon_05);
                                                ret = false;
                                                return ret;
                                            }
                                        }
                                        else
                                        {
                                            if (MainDataList.IPTerminalList.ContainsKey(strTerm))
                                            {
                                                // IP terminals in a VER3 contact group must carry
                                                // type StringThirteen.
                                                if (strTermType != ConfigDefine.StringThirteen)
                                                {
                                                    SSCommon.WriteLog(WriteLogMessage.MethodCommon_01 + MethodBase.GetCurrentMethod().Name + WriteLogMessage.MethodCommon_02 + strTerm + WriteLogMessage.MethodCommon_03 + strKey + WriteLogMessage.MethodCommon_04 + strTermType + WriteLogMessage.MethodCommon_05);
                                                    return ret;
                                                }
                                            }
                                            else
                                            {
                                                SSCommon.WriteLog(WriteLogMessage.MethodCommon_01 + MethodBase.GetCurrentMethod().Name + WriteLogMessage.MethodCommon_02 + strTerm + WriteLogMessage.Error_Term_Nothing);
                                                // This break leaves the switch just as the one after
                                                // it does, so an unknown terminal is logged and the
                                                // line is accepted.
                                                break;
                                            }
                                        }
                                    }
                                    break;
                                default:
                                    break;
                            }
                        }
                    }
                }
                // Reached only after the location check, the camera capacity check and every CSV
                // line have passed.
                ret = true;
            }
            catch (Exception ex)
            {
                // This is the last line of the try that can set ret, so ret is still false when an
                // exception lands here and the method reports failure after the error is shown.
                SSCommon.MessageError("MethodCommon", MethodBase.GetCurrentMethod().Name, ex);
            }
            finally
            {
                strTermSKeyNo = string.Empty;
                strTermKeyName = string.Empty;
            }

            return ret;
        }
    #endregion
  }
}
