/*
 * Validates cells in a grid row and answers lookups on whether a terminal already has an IP
 * address. Most checks take the name of the column being edited and switch on it, so a name
 * outside a check's group falls through to its passing result: true for the Check methods, false
 * for the isErr methods. Related values come from other cells of the same row or from terminal
 * data in MainDataList, and failures are reported through the return value plus, in some methods,
 * a ref message string. Every method rethrows any exception unchanged, so parse failures reach the
 * caller.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using SupportTool.ConfigFiles;
using SupportTool.Controls;
using C1.Win.C1FlexGrid;
using System.Net;


namespace SupportTool.Commons
{
    public partial class ErrChkCommon
    {
        #region Subroutine

        /// <summary>
        /// IPアドレスの検査
        /// </summary>
        /// <param name="iRow"></param>
        /// <param name="strKeyName"></param>
        /// <param name="rGrid"></param>
        /// <param name="strMsg"></param>
        /// <returns></returns>
        private bool isErrIpAddressItem(int iRow, string strKeyName, ref SystemConfigGrid rGrid, ref string strMsg)
        {

            // Returns true, with a warning message, only when all four address octets and all four
            // mask octets are filled and CheckHostIPv4Addr returns true for the joined address and
            // mask. Any other edited column, or any blank octet, gives false without further
            // checks.
            try
            {
                string strIpAddress_1 = string.Empty;
                string strIpAddress_2 = string.Empty;
                string strIpAddress_3 = string.Empty;
                string strIpAddress_4 = string.Empty;
                string strIpAddress = string.Empty;
                string strSubnetMask_1 = string.Empty;
                string strSubnetMask_2 = string.Empty;
                string strSubnetMask_3 = string.Empty;
                string strSubnetMask_4 = string.Empty;
                string strSubnetMask = string.Empty;

                // All eight address and mask columns run the same whole-row test. Both groups are
                // always re-read from the row rather than taken from the edited value.
                switch(strKeyName)
                {
                    case "NE_IPV4_SRC_ADDR_1":
                    case "NE_IPV4_SRC_ADDR_2":
                    case "NE_IPV4_SRC_ADDR_3":
                    case "NE_IPV4_SRC_ADDR_4":
                    case "NE_SUBNET_MASK_1":
                    case "NE_SUBNET_MASK_2":
                    case "NE_SUBNET_MASK_3":
                    case "NE_SUBNET_MASK_4":

                        strIpAddress_1 = SSCommon.TryParseString(rGrid.GetData(iRow, "NE_IPV4_SRC_ADDR_1"));
                        strIpAddress_2 = SSCommon.TryParseString(rGrid.GetData(iRow, "NE_IPV4_SRC_ADDR_2"));
                        strIpAddress_3 = SSCommon.TryParseString(rGrid.GetData(iRow, "NE_IPV4_SRC_ADDR_3"));
                        strIpAddress_4 = SSCommon.TryParseString(rGrid.GetData(iRow, "NE_IPV4_SRC_ADDR_4"));
                        strIpAddress = strIpAddress_1 + "." + strIpAddress_2 + "." + strIpAddress_3 + "." + strIpAddress_4;

                        if (!string.IsNullOrEmpty(strIpAddress_1) && !string.IsNullOrEmpty(strIpAddress_2)
                            && !string.IsNullOrEmpty(strIpAddress_3) && !string.IsNullOrEmpty(strIpAddress_4))
                        {

                            strSubnetMask_1 = SSCommon.TryParseString(rGrid.GetData(iRow, "NE_SUBNET_MASK_1"));
                            strSubnetMask_2 = SSCommon.TryParseString(rGrid.GetData(iRow, "NE_SUBNET_MASK_2"));
                            strSubnetMask_3 = SSCommon.TryParseString(rGrid.GetData(iRow, "NE_SUBNET_MASK_3"));
                            strSubnetMask_4 = SSCommon.TryParseString(rGrid.GetData(iRow, "NE_SUBNET_MASK_4"));
                            strSubnetMask = strSubnetMask_1 + "." + strSubnetMask_2 + "." + strSubnetMask_3 + "." + strSubnetMask_4;

                            if (!string.IsNullOrEmpty(strSubnetMask_1) && !string.IsNullOrEmpty(strSubnetMask_2)
                                && !string.IsNullOrEmpty(strSubnetMask_3) && !string.IsNullOrEmpty(strSubnetMask_4))
                            {

                                // IPAddress.Parse throws FormatException for text it cannot parse,
                                // such as an octet of "abc". The catch below rethrows it, so such
                                // input ends in an exception rather than a false result.
                                if (CheckHostIPv4Addr(IPAddress.Parse(strIpAddress), IPAddress.Parse(strSubnetMask)))
                                {

                                    // The message is overwritten unconditionally here, unlike
                                    // CheckContactOutput, which keeps an existing message.
                                    strMsg = MessageCommon.MsgWarListUpdate;
                                    return true;
                                }

                            }

                        }

                        break;

                }

            }
            catch (Exception)
            {
                throw;
            }


            // Reached when the key is not one of the eight columns, when any octet is blank, or
            // when CheckHostIPv4Addr returns false.
            return false;
        }

        /// <summary>
        /// デフォルトゲートウェイの検査
        /// </summary>
        /// <param name="iRow"></param>
        /// <param name="strKeyName"></param>
        /// <param name="rGrid"></param>
        /// <param name="strMsg"></param>
        /// <returns></returns>
        private bool isErrDefaultGatewayItem(int iRow, string strKeyName, ref SystemConfigGrid rGrid, ref string strMsg)
        {

            // Same test as isErrIpAddressItem, but the default gateway octets take the place of
            // the source address and are paired with the same subnet mask columns. Here the mask
            // is read and tested for blanks first, so a row with an incomplete mask never reads
            // the gateway cells.
            try
            {
                string strIpAddress_1 = string.Empty;
                string strIpAddress_2 = string.Empty;
                string strIpAddress_3 = string.Empty;
                string strIpAddress_4 = string.Empty;
                string strIpAddress = string.Empty;
                string strSubnetMask_1 = string.Empty;
                string strSubnetMask_2 = string.Empty;
                string strSubnetMask_3 = string.Empty;
                string strSubnetMask_4 = string.Empty;
                string strSubnetMask = string.Empty;

                switch(strKeyName)
                {
                    case "NE_IPV4_DEFAULT_GATEWAY_1":
                    case "NE_IPV4_DEFAULT_GATEWAY_2":
                    case "NE_IPV4_DEFAULT_GATEWAY_3":
                    case "NE_IPV4_DEFAULT_GATEWAY_4":
                    case "NE_SUBNET_MASK_1":
                    case "NE_SUBNET_MASK_2":
                    case "NE_SUBNET_MASK_3":
                    case "NE_SUBNET_MASK_4":

                        strSubnetMask_1 = SSCommon.TryParseString(rGrid.GetData(iRow, "NE_SUBNET_MASK_1"));
                        strSubnetMask_2 = SSCommon.TryParseString(rGrid.GetData(iRow, "NE_SUBNET_MASK_2"));
                        strSubnetMask_3 = SSCommon.TryParseString(rGrid.GetData(iRow, "NE_SUBNET_MASK_3"));
                        strSubnetMask_4 = SSCommon.TryParseString(rGrid.GetData(iRow, "NE_SUBNET_MASK_4"));
                        strSubnetMask = strSubnetMask_1 + "." + strSubnetMask_2 + "." + strSubnetMask_3 + "." + strSubnetMask_4;

                        if (!string.IsNullOrEmpty(strSubnetMask_1) && !string.IsNullOrEmpty(strSubnetMask_2)
                            && !string.IsNullOrEmpty(strSubnetMask_3) && !string.IsNullOrEmpty(strSubnetMask_4))
                        {

                            strIpAddress_1 = SSCommon.TryParseString(rGrid.GetData(iRow, "NE_IPV4_DEFAULT_GATEWAY_1"));
                            strIpAddress_2 = SSCommon.TryParseString(rGrid.GetData(iRow, "NE_IPV4_DEFAULT_GATEWAY_2"));
                            strIpAddress_3 = SSCommon.TryParseString(rGrid.GetData(iRow, "NE_IPV4_DEFAULT_GATEWAY_3"));
                            strIpAddress_4 = SSCommon.TryParseString(rGrid.GetData(iRow, "NE_IPV4_DEFAULT_GATEWAY_4"));
                            strIpAddress = strIpAddress_1 + "." + strIpAddress_2 + "." + strIpAddress_3 + "." + strIpAddress_4;

                            if (!string.IsNullOrEmpty(strIpAddress_1) && !string.IsNullOrEmpty(strIpAddress_2)
                                && !string.IsNullOrEmpty(strIpAddress_3) && !string.IsNullOrEmpty(strIpAddress_4))
                            {

                                // The gateway is passed as the host address. A true result gives
                                // the row the same warning message used for the source address.
                                if (CheckHostIPv4Addr(IPAddress.Parse(strIpAddress), IPAddress.Parse(strSubnetMask)))
                                {

                                    strMsg = MessageCommon.MsgWarListUpdate;
                                    return true;
                                }

                            }

                        }

                        break;

                }

            }
            catch (Exception)
            {
                throw;
            }

            return false;
        }

        /// <summary>
        /// 削除行確認
        /// </summary>
        /// <param name="intRow"></param>
        /// <param name="aryItems"></param>
        /// <param name="grid"></param>
        /// <returns></returns>
        private bool IsDeleteRow(int intRow, List<string> aryItems, SystemConfigGrid grid)
        {
            // result is never changed. The method returns false only on the path that falls
            // through the loop and marks the row, and every early exit returns true.
            bool result = false;

            try
            {
                // Once cleared, isDeleteFlag is tested at the end of the same iteration and causes
                // an immediate return, so it never needs resetting.
                bool isDeleteFlag = true;
                string strItemKey = string.Empty;
                string strData = string.Empty;

                // Walks the keys in order. The first key outside the five BI_ keys listed below,
                // or the first of those keys whose cell is non-empty, ends the check with true.
                // Example: ["BI_NODE_NO","BI_LOCATION"] with both cells blank falls through and
                // marks the row. ["BI_NODE_NO","NE_HOST_NAME"] returns true at the second key
                // whatever that cell holds.
                for (int iCnt = 0; iCnt < aryItems.Count; iCnt++)
                {
                    strItemKey = aryItems[iCnt];
                    strData = string.Empty;

                    if ((strItemKey == "BI_NODE_NO"
                        || strItemKey == "BI_DEVICE_NAME"
                        || strItemKey == "BI_DEVICE_PRONUNCIATION_NAME"
                        || strItemKey == "BI_LOCATION"
                        || strItemKey == "BI_DEVICE_TYPE"))
                    {
                        if (!string.IsNullOrEmpty(SSCommon.TryParseString(grid.GetData(intRow, strItemKey))))
                        {
                            isDeleteFlag = false;
                        }

                    }
                    else
                    {
                        // Any key not in the list counts as content, so the row is kept even if
                        // that key's cell is blank.
                        isDeleteFlag = false;
                    }

                    if (!isDeleteFlag)
                    {
                        return true;
                    }
                }

                //削除フラグON
                grid.SetData(intRow, "EDIT_ROW", false);
                // Reached only when every key is one of the five BI_ keys and all their cells are
                // blank, including when aryItems is empty. The row gets EDIT_ROW false and
                // ROW_STATUS "Add", and the method returns false.
                grid.SetData(intRow, "ROW_STATUS", "Add");
            }
            catch (Exception)
            {

                throw;
            }

            return result;
        }

        /// <summary>
        /// 登録済IPアドレスのチェック
        /// </summary>
        /// <param name="strTermNo">端末No</param>
        /// <returns>登録済：True / 未登録：False</returns>
        public bool IsRegisteredIpAddress(string strTermNo)
        {
            // bRet starts false and becomes true in two cases. One is a terminal absent from
            // TerminalBaseList but present in IPTerminalList. The other is a base-data terminal
            // that passes the address rules below.
            bool bRet = false;  //GUIPANEL：False / IX端末：False / 登録済IPなし or 該当端末なし

            try
            {
                // Terminals missing from TerminalBaseList are looked up in IPTerminalList only.
                // Membership there alone counts as registered, and absence from both lists gives
                // false.
                if (!MainDataList.TerminalBaseList.ContainsKey(strTermNo))
                {
                    if (MainDataList.IPTerminalList.ContainsKey(strTermNo))
                    {
                        bRet = true;    //GUIPANEL：True
                        return bRet;
                    }

                    return bRet;
                }

                TerminalBaseDataList DataList = MainDataList.TerminalBaseList[strTermNo];

                // The system-wide Transmission setting picks which address field is read; the
                // terminal's own NE_IP_VERSION only feeds the flag rule.
                string strTransmission = MainDataList.SystemData.Transmission;    //IPv4/IPv6
                string strIpAddress = string.Empty;
                string strIpMode = SSCommon.TBDataListRead(DataList, "NE_IP_VERSION");
                string strIpAssign = SSCommon.TBDataListRead(DataList, "NE_ADDRESS_SET_METHOD");
                string strNEHostName = SSCommon.TBDataListRead(DataList, "NE_HOST_NAME");

                // While IpRegisteredFlg stays true, an empty address yields false. The conditions
                // below clear it, and then the terminal counts as registered even with no stored
                // address.
                bool IpRegisteredFlg = true;

                switch (strTransmission)
                {
                    case "IPv4":

                        strIpAddress = SSCommon.TBDataListRead(DataList, "NE_IPV4_SRC_ADDR");
                        // && binds tighter than ||, so this reads as (mode "1" and assignment
                        // method other than "2") or a host name is set. Example: mode "1", method
                        // "1", no host name clears the flag, while mode "2", method "1", no host
                        // name keeps it.
                        if (strIpMode == "1" && strIpAssign != "2" || !string.IsNullOrEmpty(strNEHostName)) { IpRegisteredFlg = false; }

                        break;

                    case "IPv6":

                        strIpAddress = SSCommon.TBDataListRead(DataList, "NE_IPV6_SRC_ADDR");
                        // Same rule for IPv6 with mode "2": mode "2" with method "3" clears the
                        // flag. A non-empty host name clears it under either transmission.
                        if (strIpMode == "2" && strIpAssign != "2" || !string.IsNullOrEmpty(strNEHostName)) { IpRegisteredFlg = false; }

                        break;

                    default:

                        // An unknown Transmission value is only logged. strIpAddress stays empty
                        // and the flag stays true, so the method returns false.
                        SSCommon.WriteLog("Error::" + "ErrChkCommon" + "::" + MethodInfo.GetCurrentMethod().Name
                        + "::" + "strTransmission=[" + strTransmission + "]" + " " + "Nothing");
                        break;

                }

                // Outcome: a non-empty address gives true. An empty address gives false only while
                // IpRegisteredFlg is still true, and true otherwise.
                if (string.IsNullOrEmpty(strIpAddress))
                {
                    if (IpRegisteredFlg == true)
                    {
                        //存在しない
                        return bRet;
                    }
                }

                //既に存在する
                bRet = true;

            }
            catch (Exception)
            {
                throw;
            }

            return bRet;
        }

        /// <summary>
        /// PRE登録済IPアドレスのチェック
        /// </summary>
        /// <param name="strTermNo">端末No</param>
        /// <returns>GUIPANEL：True / IX端末：True / 登録済IPなし or 該当端末なし</returns>
        public bool IsPreRegisteredIpAddress(string strTermNo)
        {
            // Same terminal lookup as IsRegisteredIpAddress, without the IP mode, assignment
            // method and host name rules. A base-data terminal counts as registered only when its
            // address field for the current Transmission is non-empty.
            bool bRet = false;  //GUIPANEL：False / IX端末：False / 登録済IPなし or 該当端末なし

            try
            {
                if (!MainDataList.TerminalBaseList.ContainsKey(strTermNo))
                {
                    if (MainDataList.IPTerminalList.ContainsKey(strTermNo))
                    {
                        bRet = true;    //GUIPANEL：True
                        return bRet;
                    }

                    return bRet;
                }

                TerminalBaseDataList DataList = MainDataList.TerminalBaseList[strTermNo];

                string strTransmission = MainDataList.SystemData.Transmission;    //IPv4/IPv6
                string strIpAddress = string.Empty;

                switch (strTransmission)
                {
                    case "IPv4":
                        strIpAddress = SSCommon.TBDataListRead(DataList, "NE_IPV4_SRC_ADDR");

                        break;

                    case "IPv6":
                        strIpAddress = SSCommon.TBDataListRead(DataList, "NE_IPV6_SRC_ADDR");

                        break;

                    default:

                        // An unknown transmission leaves strIpAddress empty, so the result is
                        // false after logging.
                        SSCommon.WriteLog("Error::" + "ErrChkCommon" + "::" + MethodInfo.GetCurrentMethod().Name
                        + "::" + "strTransmission=[" + strTransmission + "]" + " " + "Nothing");
                        break;

                }

                if (string.IsNullOrEmpty(strIpAddress))
                {
                    //存在しない
                    return bRet;
                }

                //既に存在する
                bRet = true;

            }
            catch (Exception)
            {
                throw;
            }

            return bRet;
        }

        /// <summary>
        /// スピードダイヤル出力時間チェック
        /// </summary>
        /// <param name="grid">共通グリッド</param>
        /// <param name="intRow">行番号</param>
        /// <param name="strKeyName">キー名称</param>
        /// <param name="strValue">値</param>
        /// <returns>True：正常</returns>
        private bool CheckSpeedDialOutputTime(BaseGrid grid, int intRow, string strKeyName, string strValue)
        {
            // bResult starts true and is only ever cleared, so several failed tests in one call
            // still just give false. Keys other than the fifty speed-dial time keys return true at
            // once.
            bool bResult = true;

            try
            {
                // Each button's time is judged against its own _OPT_SEL cell in the same row,
                // which chooses the allowed range.
                string strSelectMode = string.Empty;

                switch (strKeyName)
                {
                    case "DS_SPEEDDIAL_BTN_1_OPT_TIME"://スピードダイヤル1
                        strSelectMode = SSCommon.TryParseString(grid.GetData(intRow, "DS_SPEEDDIAL_BTN_1_OPT_SEL"));
                        break;
                    case "DS_SPEEDDIAL_BTN_2_OPT_TIME"://スピードダイヤル2
                        strSelectMode = SSCommon.TryParseString(grid.GetData(intRow, "DS_SPEEDDIAL_BTN_2_OPT_SEL"));
                        break;
                    case "DS_SPEEDDIAL_BTN_3_OPT_TIME"://スピードダイヤル3
                        strSelectMode = SSCommon.TryParseString(grid.GetData(intRow, "DS_SPEEDDIAL_BTN_3_OPT_SEL"));
                        break;
                    case "DS_SPEEDDIAL_BTN_4_OPT_TIME"://スピードダイヤル4
                        strSelectMode = SSCommon.TryParseString(grid.GetData(intRow, "DS_SPEEDDIAL_BTN_4_OPT_SEL"));
                        break;
                    case "DS_SPEEDDIAL_BTN_5_OPT_TIME"://スピードダイヤル5
                        strSelectMode = SSCommon.TryParseString(grid.GetData(intRow, "DS_SPEEDDIAL_BTN_5_OPT_SEL"));
                        break;
                    case "DS_SPEEDDIAL_BTN_6_OPT_TIME"://スピードダイヤル6
                        strSelectMode = SSCommon.TryParseString(grid.GetData(intRow, "DS_SPEEDDIAL_BTN_6_OPT_SEL"));
                        break;
                    case "DS_SPEEDDIAL_BTN_7_OPT_TIME"://スピードダイヤル7
                        strSelectMode = SSCommon.TryParseString(grid.GetData(intRow, "DS_SPEEDDIAL_BTN_7_OPT_SEL"));
                        break;
                    case "DS_SPEEDDIAL_BTN_8_OPT_TIME"://スピードダイヤル8
                        strSelectMode = SSCommon.TryParseString(grid.GetData(intRow, "DS_SPEEDDIAL_BTN_8_OPT_SEL"));
                        break;
                    //iPad用
                    case "DS_SPEEDDIAL_BTN_9_OPT_TIME":
                    case "DS_SPEEDDIAL_BTN_10_OPT_TIME":
                    case "DS_SPEEDDIAL_BTN_11_OPT_TIME":
                    case "DS_SPEEDDIAL_BTN_12_OPT_TIME":
                    case "DS_SPEEDDIAL_BTN_13_OPT_TIME":
                    case "DS_SPEEDDIAL_BTN_14_OPT_TIME":
                    case "DS_SPEEDDIAL_BTN_15_OPT_TIME":
                    case "DS_SPEEDDIAL_BTN_16_OPT_TIME":
                    case "DS_SPEEDDIAL_BTN_17_OPT_TIME":
                    case "DS_SPEEDDIAL_BTN_18_OPT_TIME":
                    case "DS_SPEEDDIAL_BTN_19_OPT_TIME":
                    case "DS_SPEEDDIAL_BTN_20_OPT_TIME":
                    case "DS_SPEEDDIAL_BTN_21_OPT_TIME":
                    case "DS_SPEEDDIAL_BTN_22_OPT_TIME":
                    case "DS_SPEEDDIAL_BTN_23_OPT_TIME":
                    case "DS_SPEEDDIAL_BTN_24_OPT_TIME":
                    case "DS_SPEEDDIAL_BTN_25_OPT_TIME":
                    case "DS_SPEEDDIAL_BTN_26_OPT_TIME":
                    case "DS_SPEEDDIAL_BTN_27_OPT_TIME":
                    case "DS_SPEEDDIAL_BTN_28_OPT_TIME":
                    case "DS_SPEEDDIAL_BTN_29_OPT_TIME":
                    case "DS_SPEEDDIAL_BTN_30_OPT_TIME":
                    case "DS_SPEEDDIAL_BTN_31_OPT_TIME":
                    case "DS_SPEEDDIAL_BTN_32_OPT_TIME":
                    case "DS_SPEEDDIAL_BTN_33_OPT_TIME":
                    case "DS_SPEEDDIAL_BTN_34_OPT_TIME":
                    case "DS_SPEEDDIAL_BTN_35_OPT_TIME":
                    case "DS_SPEEDDIAL_BTN_36_OPT_TIME":
                    case "DS_SPEEDDIAL_BTN_37_OPT_TIME":
                    case "DS_SPEEDDIAL_BTN_38_OPT_TIME":
                    case "DS_SPEEDDIAL_BTN_39_OPT_TIME":
                    case "DS_SPEEDDIAL_BTN_40_OPT_TIME":
                    case "DS_SPEEDDIAL_BTN_41_OPT_TIME":
                    case "DS_SPEEDDIAL_BTN_42_OPT_TIME":
                    case "DS_SPEEDDIAL_BTN_43_OPT_TIME":
                    case "DS_SPEEDDIAL_BTN_44_OPT_TIME":
                    case "DS_SPEEDDIAL_BTN_45_OPT_TIME":
                    case "DS_SPEEDDIAL_BTN_46_OPT_TIME":
                    case "DS_SPEEDDIAL_BTN_47_OPT_TIME":
                    case "DS_SPEEDDIAL_BTN_48_OPT_TIME":
                    case "DS_SPEEDDIAL_BTN_49_OPT_TIME":
                    case "DS_SPEEDDIAL_BTN_50_OPT_TIME":
                        // Splitting on '_' puts the button number at index 3.
                        // "DS_SPEEDDIAL_BTN_12_OPT_TIME" splits into DS, SPEEDDIAL, BTN, 12, OPT,
                        // TIME, giving the select key "DS_SPEEDDIAL_BTN_12_OPT_SEL", the same
                        // pattern the explicit cases use for buttons 1 to 8.
                        string[] _splitStr = strKeyName.Split('_');
                        string strSPD_SEL = "DS_SPEEDDIAL_BTN_" + _splitStr[3] + "_OPT_SEL";
                        strSelectMode = SSCommon.TryParseString(grid.GetData(intRow, strSPD_SEL));
                        break;
                    default:
                        return bResult;
                }

                int iValue = 0;

                switch (strSelectMode)
                {
                    //0.2～2秒
                    case "1":
                        //param入力されていない場合もある
                        iValue = SSCommon.TryParseInt32(strValue);
                        // Mode "1" needs a value from 200 to 2000 that is also a multiple of 200.
                        // 600 passes, 700 fails the step test, and 2200 fails the range test
                        // although it is a multiple.
                        if (iValue < 200 || 2000 < iValue)
                        {
                            bResult = false;
                        }

                        if (!(iValue % 200 == 0))
                        {
                            bResult = false;
                        }
                        break;
                    //3～600秒
                    case "2":
                        //param入力されていない場合もある
                        if (SSCommon.TryParseInt32(strValue) < 3 || 600 < SSCommon.TryParseInt32(strValue))
                        {
                            // Mode "2" checks only the range 3 to 600 with no step, so 4 and 599
                            // both pass.
                            bResult = false;
                        }
                        break;
                    // Any other select value, including a blank cell, is logged and leaves the
                    // time accepted.
                    default:
                        //switch文として発生の無いExceptionログなので発生しない
                        SSCommon.WriteLog("Error::" + "ErrChkCommon" + "::" + MethodInfo.GetCurrentMethod().Name
                        + "::" + "strSelectMode=[" + strSelectMode + "]" + " " + "Nothing");
                        break;
                }

            }
            catch (Exception)
            {

                throw;
            }

            return bResult;
        }

        /// <summary>
        /// 共通出力リレー回転灯重複チェック
        /// </summary>
        /// <param name="strKeyName">キー名称</param>
        /// <param name="strValue">値</param>
        /// <returns>True：正常</returns>
        private bool CheckRevolvingLight(TerminalDataList TDataList, string strKeyName, string strValue)
        {
            // Applies only to the ten CU_CONTACT_OUTPUT_n_USAGE_VER3 keys and only when the new
            // value is "5". Any other key or value returns true.
            bool bResult = true;

            try
            {
                switch (strKeyName)
                {
                    case "CU_CONTACT_OUTPUT_1_USAGE_VER3"://共通出力リレー1
                    case "CU_CONTACT_OUTPUT_2_USAGE_VER3"://共通出力リレー2
                    case "CU_CONTACT_OUTPUT_3_USAGE_VER3"://共通出力リレー3
                    case "CU_CONTACT_OUTPUT_4_USAGE_VER3"://共通出力リレー4
                    case "CU_CONTACT_OUTPUT_5_USAGE_VER3"://共通出力リレー5
                    case "CU_CONTACT_OUTPUT_6_USAGE_VER3"://共通出力リレー6
                    case "CU_CONTACT_OUTPUT_7_USAGE_VER3"://共通出力リレー7
                    case "CU_CONTACT_OUTPUT_8_USAGE_VER3"://共通出力リレー8
                    case "CU_CONTACT_OUTPUT_9_USAGE_VER3"://共通出力リレー9
                    case "CU_CONTACT_OUTPUT_10_USAGE_VER3"://共通出力リレー10

                        if (strValue.Equals("5"))//共通出力リレーで5:回転灯を選択した場合
                        {
                            int iCorridorLight = 0;
                            string strKeyData = string.Empty;

                            string strKeyValue = string.Empty;

                            // Counts the relays that would hold "5" after the edit. The edited
                            // relay counts once from its new value, and its stored value is
                            // skipped so it is not counted twice. Each other relay counts when its
                            // stored value is "5". Example: setting relay 3 to "5" while relay 7
                            // holds "5" gives 2, so the result is false.
                            for (int i=0; i < 10; i++)
                            {
                                strKeyData = string.Format("CU_CONTACT_OUTPUT_{0}_USAGE_VER3", i+1);

                                if (strKeyData.Equals(strKeyName))
                                {
                                    iCorridorLight++;
                                }
                                else if(TDataList.TerminalData.ContainsKey(strKeyData) && SSCommon.TDataListRead(TDataList, strKeyData).Equals("5"))
                                {
                                    iCorridorLight++;
                                }
                            }

                            // A count of 1 means only the edited relay uses the value, which is
                            // allowed.
                            if (iCorridorLight > 1)
                            {
                                bResult = false;
                            }
                        }
                        break;
                }

            }
            catch (Exception)
            {
                throw;
            }

            return bResult;
        }

        /// <summary>
        /// スキャン監視チェック
        /// </summary>
        /// <param name="grid">共通グリッド</param>
        /// <param name="intRow">行番号</param>
        /// <param name="strValue">値</param>
        /// <returns>True：正常</returns>
        private bool CheckScanMonitoring(BaseGrid grid, int intRow, string strValue)
        {
            // Requires strValue to be non-empty when any scan-monitoring type, terminal number or
            // camera cell in the row has a value. If none do, an empty value is accepted.
            bool bResult = true;

            try
            {
                bool isMonitoringExist = false;

                string strGridKeyName = string.Empty;
                string chkKeyName = string.Empty;
                string strTmpKeyName = string.Empty;
                string strDATA = string.Empty;

                //「DS_MAX_MONITOR_TIME」の次カラム
                int iStartCol = grid.Cols["DS_MAX_MONITOR_TIME"].Index + 1;

                //「DS_SCAN_MONITORING_CHG_SINK」のカラム(終端、含まない)
                int iEndCol = grid.Cols["DS_SCAN_MONITORING_CHG_SINK"].Index;

                // Scan columns are found by position between two named columns, both excluded, so
                // a column outside that block is never examined. If the end column is at or before
                // the start, the loop does nothing and the check passes.
                for (int iCnt = iStartCol; iCnt < iEndCol; iCnt++)
                {
                    //グリッドのキー項目名取得
                    strGridKeyName = grid.Cols[iCnt].Name;
                    // ExtractionSameKey maps each grid column name to the key compared in the
                    // switch below. strTmpKeyName is passed by ref and reused across iterations.
                    chkKeyName = SSCommon.ExtractionSameKey(strGridKeyName, ref strTmpKeyName);
                    strDATA = string.Empty;

                    switch (chkKeyName)
                    {
                        case "DS_SCAN_MONITORING_TYPE":
                        case "DS_SCAN_MONITORING_TNO":
                        case "DS_SCAN_MONITORING_CAMERA":
                            if (!string.IsNullOrEmpty(SSCommon.TryParseString(grid.GetData(intRow, strGridKeyName))))
                            {
                                isMonitoringExist = true;
                                // This break leaves only the switch, so the loop keeps scanning
                                // the remaining columns. The flag stays true once set.
                                break;
                            }
                        break;
                    }

                }

                if (isMonitoringExist)
                {
                    //空白の場合
                    if (string.IsNullOrEmpty(strValue))
                    {
                        bResult = false;
                    }
                }

            }
            catch (Exception)
            {

                throw;

            }

            return bResult;

        }

        /// <summary>
        /// CU_CONTACT_OUTPUTチェック
        /// </summary>
        /// <param name="grid">共通グリッド</param>
        /// <param name="intRow">行番号</param>
        /// <param name="strKeyName">キー名称</param>
        /// <param name="strValue">値</param>
        /// <param name="strReleaseType">リリース区分</param>
        /// <param name="strMsg">メッセージ</param>
        /// <returns>True：正常</returns>
        private bool CheckContactOutput(BaseGrid grid, int intRow, string strKeyName, string strValue
                                        , string strReleaseType, ref string strMsg)
        {
            // bResult is only ever cleared. The two key groups are independent checks, and keys
            // outside them return true.
            bool bResult = true;

            try
            {
                switch (strKeyName)
                {
                    case "CU_CONTACT_OUTPUT_1_SIF_EVENT_NODE_NO"://接点出力1　SIFイベント通知先
                    case "CU_CONTACT_OUTPUT_2_SIF_EVENT_NODE_NO"://接点出力2　SIFイベント通知先
                    case "CU_CONTACT_OUTPUT_3_SIF_EVENT_NODE_NO"://接点出力3　SIFイベント通知先
                    case "CU_CONTACT_OUTPUT_4_SIF_EVENT_NODE_NO"://接点出力4　SIFイベント通知先
                    case "CU_CONTACT_OUTPUT_5_SIF_EVENT_NODE_NO"://接点出力5　SIFイベント通知先
                    case "CU_CONTACT_OUTPUT_6_SIF_EVENT_NODE_NO"://接点出力6　SIFイベント通知先
                    case "CU_CONTACT_OUTPUT_7_SIF_EVENT_NODE_NO"://接点出力7　SIFイベント通知先
                    case "CU_CONTACT_OUTPUT_8_SIF_EVENT_NODE_NO"://接点出力8　SIFイベント通知先
                    case "CU_CONTACT_OUTPUT_9_SIF_EVENT_NODE_NO"://接点出力9　SIFイベント通知先
                    case "CU_CONTACT_OUTPUT_10_SIF_EVENT_NODE_NO"://接点出力10　SIFイベント通知先

                        // An empty notification target is allowed. Otherwise the target must be a
                        // terminal in TerminalBaseList whose device type is not the one excluded
                        // below.
                        if (!string.IsNullOrEmpty(strValue)) //値がある場合にチェック
                        {
                            if (MainDataList.TerminalBaseList.ContainsKey(strValue))//存在チェック
                            {
                                // The target's BI_DEVICE_TYPE value is the key into
                                // MainDataList.DeviceTypes, and that entry's KeyName is what gets
                                // compared.
                                string strDeviceTypeKey = MainDataList.TerminalBaseList[strValue].TerminalData["BI_DEVICE_TYPE"];

                                //IX-SPMIC
                                if (MainDataList.DeviceTypes[strDeviceTypeKey].KeyName == "IX-SPMIC")
                                {
                                    bResult = false;

                                    // Each failure sets its message only while strMsg is still
                                    // empty, so a message already set by an earlier check is kept.
                                    if (string.IsNullOrEmpty(strMsg))
                                    {
                                        strMsg = MessageCommon.MsgWarTermNotSupportType;
                                    }
                                }
                            }
                            else if (MainDataList.IPTerminalList.ContainsKey(strValue))
                            {
                                // A target found only in IPTerminalList fails with its own
                                // message, distinct from a target that is in neither list.
                                bResult = false;

                                if (string.IsNullOrEmpty(strMsg))
                                {
                                    strMsg = MessageCommon.MsgWarTermNotEntryIP;
                                }
                            }
                            else
                            {
                                bResult = false;

                                if (string.IsNullOrEmpty(strMsg))
                                {
                                    strMsg = MessageCommon.MsgWarTermNotExistTerm;
                                }
                            }
                        }
                        break;

                    case "CU_CONTACT_OUTPUT_1_OUTPUT_TIME":
                    case "CU_CONTACT_OUTPUT_2_OUTPUT_TIME":
                    case "CU_CONTACT_OUTPUT_3_OUTPUT_TIME":
                    case "CU_CONTACT_OUTPUT_4_OUTPUT_TIME":
                    case "CU_CONTACT_OUTPUT_5_OUTPUT_TIME":
                    case "CU_CONTACT_OUTPUT_6_OUTPUT_TIME":
                    case "CU_CONTACT_OUTPUT_7_OUTPUT_TIME":
                    case "CU_CONTACT_OUTPUT_8_OUTPUT_TIME":
                    case "CU_CONTACT_OUTPUT_9_OUTPUT_TIME":
                    case "CU_CONTACT_OUTPUT_10_OUTPUT_TIME":

                        //param入力されていない場合もある
                        int iValue = SSCommon.TryParseInt32(strValue);
                        // The select cell is the edited key plus "_SEL", so
                        // "CU_CONTACT_OUTPUT_4_OUTPUT_TIME" reads
                        // "CU_CONTACT_OUTPUT_4_OUTPUT_TIME_SEL". Modes other than "1" or "2" leave
                        // the value unchecked.
                        string strSelectMode = SSCommon.TryParseString(grid.GetData(intRow, strKeyName + "_SEL"));

                        // Mode "1" follows the same rule as the speed-dial times: 200 to 2000 in
                        // steps of 200.
                        if (strSelectMode.Equals("1"))
                        {
                            //0.2～2秒
                            if (iValue < 200 || iValue > 2000)
                            {
                                bResult = false;
                            }

                            if (!(iValue % 200 == 0))
                            {
                                bResult = false;
                            }
                        }
                        else if(strSelectMode.Equals("2"))
                        {
                            //3～600秒
                            if ("IX" == strReleaseType)
                            {
                                // The value is scaled by 1000 and compared in those units. For
                                // release type "IX" the bound is 3000 to 300000, that is 3 to 300,
                                // so 450 gives 450000 and fails while 300 passes.
                                int iTemp = iValue * 1000;
                                if (iTemp < 3000 || iTemp > 300000)
                                {
                                    bResult = false;
                                }
                            }
                            else
                            {
                                // Other release types allow up to 600000, that is 3 to 600, so 450
                                // passes here.
                                int iTemp = iValue * 1000;
                                if (iTemp < 3000 || iTemp > 600000)
                                {
                                    bResult = false;
                                }
                            }
                        }

                        break;

                }

            }
            catch (Exception)
            {
                throw;
            }

            return bResult;
        }

        #endregion Subroutine
    }
}
