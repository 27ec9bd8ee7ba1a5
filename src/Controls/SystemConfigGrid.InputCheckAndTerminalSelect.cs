/*
 * Validates the terminal settings in one grid row and lets the user pick terminals for the current
 * row. The two check methods read a row's cells by column key and return false as soon as a
 * required or malformed field is found. The first check decides which address fields are required
 * from three inputs: the row's IP version, the row's address set method, and the system-wide
 * transmission setting. The second check accepts an IPv4 octet group left fully blank but rejects
 * a group that is only partly filled or otherwise wrong. The selection methods open a modal
 * TerminalSelect dialog on the given SQLite connection, closing any open help window first, and
 * write the chosen devices back into the grid. ChangeRowVisible either selects a visible row or
 * records a terminal number and key offset in shared SSCommon fields and asks the caller to
 * redraw.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using SupportTool.Commons;
using SupportTool.ConfigFiles;
using SupportTool.Controls;
using SupportTool.Dialogs;

namespace SupportTool.Controls
{
    public partial class SystemConfigGrid : C1.Win.C1FlexGrid.C1FlexGrid
    {

        /// <summary>
        /// チェック条件の入力判定
        /// </summary>
        /// <param name="intRow">行番号</param>
        /// <param name="strChkKeyName">チェックキー名</param>
        /// <returns>true=判定あり false=判定なし</returns>
        /// <remarks>[btnConfig.Click(保存),端末選択]使用</remarks>
        public Boolean IsCheckInputStyle(int intRow, string strChkKeyName)
        {
            // The flag starts true, and every case below can only set it to false. The second
            // switch runs after the first without resetting it, so one failed test in either
            // switch decides the result. A key that no case names leaves the method with true.
            Boolean blnFlg = true;

            try
            {
                // Any NE_IP_VERSION value other than "1", including an empty cell, takes the else
                // branch below, so there only the IPv6 keys can fail.
                string strKey = SupportTool.Commons.SSCommon.TryParseString(this[intRow, Cols["NE_IP_VERSION"].Index]);
                // This value only gates the second switch further down. Any value other than "2",
                // an empty cell included, lets that switch run.
                string strKey2 = SupportTool.Commons.SSCommon.TryParseString(this[intRow, Cols["NE_ADDRESS_SET_METHOD"].Index]);// [DeviceEditing(設置編集)] [EnvironmentConfigurationEditing(保守装置編集)] 様々な場面で利用
                // This is true only when the shared system transmission setting is exactly "IPv4",
                // compared as an ordinal, case-sensitive match. It comes from configuration and
                // not from this row, so the same row can pass or fail depending on that setting.
                bool blnTermFlg = SupportTool.ConfigFiles.MainDataList.SystemData.Transmission.Equals("IPv4");// [DeviceEditing(設置編集)] [EnvironmentConfigurationEditing(保守装置編集)] 様々な場面で利用
                
                // IPバージョン=[IPv4]
                if (strKey.Equals("1"))
                {

                    // Each four-octet group shares one case, so passing any of its four keys reads
                    // all four cells and gives the same answer. In this switch a group fails only
                    // when all four octets are empty. A partly filled group passes here, and
                    // IsIPv4AllInputCheck is left to catch it.
                    switch (strChkKeyName)
                    {

                        // 端末 IPv4 装置情報・IPv4アドレス
                        case "NE_IPV4_SRC_ADDR_1":
                        case "NE_IPV4_SRC_ADDR_2":
                        case "NE_IPV4_SRC_ADDR_3":
                        case "NE_IPV4_SRC_ADDR_4":
                            string strIPv4SrcAddr1 = SupportTool.Commons.SSCommon.TryParseString(this[intRow, Cols["NE_IPV4_SRC_ADDR_1"].Index]);
                            string strIPv4SrcAddr2 = SupportTool.Commons.SSCommon.TryParseString(this[intRow, Cols["NE_IPV4_SRC_ADDR_2"].Index]);
                            string strIPv4SrcAddr3 = SupportTool.Commons.SSCommon.TryParseString(this[intRow, Cols["NE_IPV4_SRC_ADDR_3"].Index]);
                            string strIPv4SrcAddr4 = SupportTool.Commons.SSCommon.TryParseString(this[intRow, Cols["NE_IPV4_SRC_ADDR_4"].Index]);
                            // Here a blank IPv4 address fails only when transmission is not IPv4.
                            // With transmission IPv4 this test does nothing, but the second switch
                            // can still fail the group. For example, take version "1",
                            // transmission "IPv4", method "1" and four empty octets: this test is
                            // false, then the later test sees all four empty with strKey "1" and
                            // sets false. Only method "2", which skips that switch, lets such a
                            // row pass.
                            if ((blnTermFlg == false) &&
                              (string.IsNullOrEmpty(strIPv4SrcAddr1) == true) &&
                              (string.IsNullOrEmpty(strIPv4SrcAddr2) == true) &&
                              (string.IsNullOrEmpty(strIPv4SrcAddr3) == true) &&
                              (string.IsNullOrEmpty(strIPv4SrcAddr4) == true))
                            {
                                blnFlg = false;
                            }
                            break;

                        // 端末 IPv4 装置情報・サブネットマスク
                        case "NE_SUBNET_MASK_1":
                        case "NE_SUBNET_MASK_2":
                        case "NE_SUBNET_MASK_3":
                        case "NE_SUBNET_MASK_4":
                            string strSubNetMask1 = SupportTool.Commons.SSCommon.TryParseString(this[intRow, Cols["NE_SUBNET_MASK_1"].Index]);
                            string strSubNetMask2 = SupportTool.Commons.SSCommon.TryParseString(this[intRow, Cols["NE_SUBNET_MASK_2"].Index]);
                            string strSubNetMask3 = SupportTool.Commons.SSCommon.TryParseString(this[intRow, Cols["NE_SUBNET_MASK_3"].Index]);
                            string strSubNetMask4 = SupportTool.Commons.SSCommon.TryParseString(this[intRow, Cols["NE_SUBNET_MASK_4"].Index]);
                            // The subnet mask follows the same two-stage rule as the IPv4 address:
                            // it is gated on transmission here and checked again in the second
                            // switch.
                            if ((blnTermFlg == false) &&
                              (string.IsNullOrEmpty(strSubNetMask1) == true) &&
                              (string.IsNullOrEmpty(strSubNetMask2) == true) &&
                              (string.IsNullOrEmpty(strSubNetMask3) == true) &&
                              (string.IsNullOrEmpty(strSubNetMask4) == true))
                            {
                                blnFlg = false;
                            }
                            break;

                        // 端末 IPv4 装置情報・デフォルトゲートウェイ
                        case "NE_IPV4_DEFAULT_GATEWAY_1":
                        case "NE_IPV4_DEFAULT_GATEWAY_2":
                        case "NE_IPV4_DEFAULT_GATEWAY_3":
                        case "NE_IPV4_DEFAULT_GATEWAY_4":
                            string strGate1 = SupportTool.Commons.SSCommon.TryParseString(this[intRow, Cols["NE_IPV4_DEFAULT_GATEWAY_1"].Index]);
                            string strGate2 = SupportTool.Commons.SSCommon.TryParseString(this[intRow, Cols["NE_IPV4_DEFAULT_GATEWAY_2"].Index]);
                            string strGate3 = SupportTool.Commons.SSCommon.TryParseString(this[intRow, Cols["NE_IPV4_DEFAULT_GATEWAY_3"].Index]);
                            string strGate4 = SupportTool.Commons.SSCommon.TryParseString(this[intRow, Cols["NE_IPV4_DEFAULT_GATEWAY_4"].Index]);
                            // The gateway has no transmission gate. With version "1", four empty
                            // gateway octets always fail, whatever the transmission or the address
                            // set method.
                            if ((string.IsNullOrEmpty(strGate1) == true) &&
                              (string.IsNullOrEmpty(strGate2) == true) &&
                              (string.IsNullOrEmpty(strGate3) == true) &&
                              (string.IsNullOrEmpty(strGate4) == true))
                            {
                                blnFlg = false;
                            }
                            break;

                        // 端末 IPv4 装置情報・優先DNS
                        case "NE_IPV4_PRIMARY_DNS_ADDR_1":
                        case "NE_IPV4_PRIMARY_DNS_ADDR_2":
                        case "NE_IPV4_PRIMARY_DNS_ADDR_3":
                        case "NE_IPV4_PRIMARY_DNS_ADDR_4":
                            string strDns11 = SupportTool.Commons.SSCommon.TryParseString(this[intRow, Cols["NE_IPV4_PRIMARY_DNS_ADDR_1"].Index]);
                            string strDns12 = SupportTool.Commons.SSCommon.TryParseString(this[intRow, Cols["NE_IPV4_PRIMARY_DNS_ADDR_2"].Index]);
                            string strDns13 = SupportTool.Commons.SSCommon.TryParseString(this[intRow, Cols["NE_IPV4_PRIMARY_DNS_ADDR_3"].Index]);
                            string strDns14 = SupportTool.Commons.SSCommon.TryParseString(this[intRow, Cols["NE_IPV4_PRIMARY_DNS_ADDR_4"].Index]);
                            // Like the gateway, the primary DNS group fails on four empty octets
                            // with no dependence on transmission or address set method.
                            if ((string.IsNullOrEmpty(strDns11) == true) &&
                              (string.IsNullOrEmpty(strDns12) == true) &&
                              (string.IsNullOrEmpty(strDns13) == true) &&
                              (string.IsNullOrEmpty(strDns14) == true))
                            {
                                blnFlg = false;
                            }
                            break;

                        // 端末 IPv4 装置情報・代替DNS
                        case "NE_IPV4_SECONDARY_DNS_ADDR_1":
                        case "NE_IPV4_SECONDARY_DNS_ADDR_2":
                        case "NE_IPV4_SECONDARY_DNS_ADDR_3":
                        case "NE_IPV4_SECONDARY_DNS_ADDR_4":
                            string strDns21 = SupportTool.Commons.SSCommon.TryParseString(this[intRow, Cols["NE_IPV4_SECONDARY_DNS_ADDR_1"].Index]);
                            string strDns22 = SupportTool.Commons.SSCommon.TryParseString(this[intRow, Cols["NE_IPV4_SECONDARY_DNS_ADDR_2"].Index]);
                            string strDns23 = SupportTool.Commons.SSCommon.TryParseString(this[intRow, Cols["NE_IPV4_SECONDARY_DNS_ADDR_3"].Index]);
                            string strDns24 = SupportTool.Commons.SSCommon.TryParseString(this[intRow, Cols["NE_IPV4_SECONDARY_DNS_ADDR_4"].Index]);
                            // The secondary DNS follows the same all-empty rule as the primary
                            // DNS.
                            if ((string.IsNullOrEmpty(strDns21) == true) &&
                              (string.IsNullOrEmpty(strDns22) == true) &&
                              (string.IsNullOrEmpty(strDns23) == true) &&
                              (string.IsNullOrEmpty(strDns24) == true))
                            {
                                blnFlg = false;
                            }
                            break;

                        // 端末 IPv4 装置情報・優先NTP
                        case "NE_NTP_PRIMARY_SERVER_IPV4_ADDR":
                            // Each NTP key is a single cell that holds a whole address, so one
                            // empty cell is enough to fail.
                            string strNtp1 = SupportTool.Commons.SSCommon.TryParseString(this[intRow, Cols["NE_NTP_PRIMARY_SERVER_IPV4_ADDR"].Index]);
                            if (string.IsNullOrEmpty(strNtp1) == true)
                            {
                                blnFlg = false;
                            }
                            break;

                        // 端末 IPv4 装置情報・代替NTP
                        case "NE_NTP_SECONDARY_SERVER_IPV4_ADDR":
                            string strNtp2 = SupportTool.Commons.SSCommon.TryParseString(this[intRow, Cols["NE_NTP_SECONDARY_SERVER_IPV4_ADDR"].Index]);
                            if (string.IsNullOrEmpty(strNtp2) == true)
                            {
                                blnFlg = false;
                            }
                            break;

                        // 端末 IPv4 装置情報・通話用マルチキャストアドレスStart
                        case "NE_MCAST_IPV4_ADDR_1":
                        case "NE_MCAST_IPV4_ADDR_2":
                        case "NE_MCAST_IPV4_ADDR_3":
                        case "NE_MCAST_IPV4_ADDR_4":
                            string strMcast1 = SupportTool.Commons.SSCommon.TryParseString(this[intRow, Cols["NE_MCAST_IPV4_ADDR_1"].Index]);
                            string strMcast2 = SupportTool.Commons.SSCommon.TryParseString(this[intRow, Cols["NE_MCAST_IPV4_ADDR_2"].Index]);
                            string strMcast3 = SupportTool.Commons.SSCommon.TryParseString(this[intRow, Cols["NE_MCAST_IPV4_ADDR_3"].Index]);
                            string strMcast4 = SupportTool.Commons.SSCommon.TryParseString(this[intRow, Cols["NE_MCAST_IPV4_ADDR_4"].Index]);
                            // The multicast group also fails only when all four of its octets are
                            // empty.
                            if ((string.IsNullOrEmpty(strMcast1) == true) &&
                              (string.IsNullOrEmpty(strMcast2) == true) &&
                              (string.IsNullOrEmpty(strMcast3) == true) &&
                              (string.IsNullOrEmpty(strMcast4) == true))
                            {
                                blnFlg = false;
                            }
                            break;
                    }
                }
                // IPバージョン=[IPv6]
                else
                {
                    // Every IPv6 field is one cell, so each case tests a single value.
                    switch (strChkKeyName)
                    {
                        // 端末 IPv6 装置情報・IPv6アドレス
                        case "NE_IPV6_SRC_ADDR":
                            string strIPv6SrcAddr = SupportTool.Commons.SSCommon.TryParseString(this[intRow, Cols["NE_IPV6_SRC_ADDR"].Index]);
                            // The IPv6 address fails here only when transmission is IPv4;
                            // otherwise the second switch decides. For example, with version "2",
                            // transmission not IPv4, method "1" and an empty cell, this test is
                            // skipped and the later one fails on strKey "2". With the version cell
                            // empty and transmission not IPv4, neither switch fails the cell.
                            if ((blnTermFlg == true) &&
                              (string.IsNullOrEmpty(strIPv6SrcAddr) == true))
                            {
                                blnFlg = false;
                            }
                            break;

                        // 端末 IPv6 装置情報・デフォルトゲートウェイ
                        case "NE_IPV6_DEFAULT_GATEWAY":
                            // The IPv6 gateway, DNS, NTP and multicast cells below have no gate:
                            // any one of them left empty fails when the version is not "1".
                            string strGate1 = SupportTool.Commons.SSCommon.TryParseString(this[intRow, Cols["NE_IPV6_DEFAULT_GATEWAY"].Index]);
                            if (string.IsNullOrEmpty(strGate1) == true)
                            {
                                blnFlg = false;
                            }
                            break;

                        // 端末 IPv6 装置情報・優先DNS
                        case "NE_IPV6_PRIMARY_DNS_ADDR":
                            string strDns11 = SupportTool.Commons.SSCommon.TryParseString(this[intRow, Cols["NE_IPV6_PRIMARY_DNS_ADDR"].Index]);
                            if (string.IsNullOrEmpty(strDns11) == true)
                            {
                                blnFlg = false;
                            }
                            break;

                        // 端末 IPv6 装置情報・代替DNS
                        case "NE_IPV6_SECONDARY_DNS_ADDR":
                            string strDns21 = SupportTool.Commons.SSCommon.TryParseString(this[intRow, Cols["NE_IPV6_SECONDARY_DNS_ADDR"].Index]);
                            if (string.IsNullOrEmpty(strDns21) == true)
                            {
                                blnFlg = false;
                            }
                            break;

                        // 端末 IPv6 装置情報・優先NTP
                        case "NE_NTP_PRIMARY_SERVER_IPV6_ADDR":
                            string strNtp1 = SupportTool.Commons.SSCommon.TryParseString(this[intRow, Cols["NE_NTP_PRIMARY_SERVER_IPV6_ADDR"].Index]);
                            if (string.IsNullOrEmpty(strNtp1) == true)
                            {
                                blnFlg = false;
                            }
                            break;

                        // 端末 IPv6 装置情報・代替NTP
                        case "NE_NTP_SECONDARY_SERVER_IPV6_ADDR":
                            string strNtp2 = SupportTool.Commons.SSCommon.TryParseString(this[intRow, Cols["NE_NTP_SECONDARY_SERVER_IPV6_ADDR"].Index]);
                            if (string.IsNullOrEmpty(strNtp2) == true)
                            {
                                blnFlg = false;
                            }
                            break;

                        // 端末 IPv6 装置情報・通話用マルチキャストアドレスStart
                        case "NE_MCAST_IPV6_ADDR":
                            string strMcast1 = SupportTool.Commons.SSCommon.TryParseString(this[intRow, Cols["NE_MCAST_IPV6_ADDR"].Index]);
                            if (string.IsNullOrEmpty(strMcast1) == true)
                            {
                                blnFlg = false;
                            }
                            break;
                    }
                }


                // [DeviceEditing(設置編集)] [EnvironmentConfigurationEditing(保守装置編集)] 様々な場面で利用Start
                if (strKey2 != "2")
                {
                    // This switch runs whatever the IP version is, so it can fail IPv4 keys even
                    // when the version is not "1". For example, with version "2", transmission not
                    // "IPv4", method "1" and four empty address octets, the first switch never
                    // looked at IPv4 keys, but here blnTermFlg false meets the condition and the
                    // result becomes false. Only the IPv4 address, the subnet mask and the IPv6
                    // address are covered here.
                    switch (strChkKeyName)
                    {

                        // 端末 IPv4 装置情報・IPv4アドレス
                        case "NE_IPV4_SRC_ADDR_1":
                        case "NE_IPV4_SRC_ADDR_2":
                        case "NE_IPV4_SRC_ADDR_3":
                        case "NE_IPV4_SRC_ADDR_4":
                            string strIPv4SrcAddr1 = SupportTool.Commons.SSCommon.TryParseString(this[intRow, Cols["NE_IPV4_SRC_ADDR_1"].Index]);
                            string strIPv4SrcAddr2 = SupportTool.Commons.SSCommon.TryParseString(this[intRow, Cols["NE_IPV4_SRC_ADDR_2"].Index]);
                            string strIPv4SrcAddr3 = SupportTool.Commons.SSCommon.TryParseString(this[intRow, Cols["NE_IPV4_SRC_ADDR_3"].Index]);
                            string strIPv4SrcAddr4 = SupportTool.Commons.SSCommon.TryParseString(this[intRow, Cols["NE_IPV4_SRC_ADDR_4"].Index]);
                            if ((string.IsNullOrEmpty(strIPv4SrcAddr1) == true) &&
                              (string.IsNullOrEmpty(strIPv4SrcAddr2) == true) &&
                              (string.IsNullOrEmpty(strIPv4SrcAddr3) == true) &&
                              (string.IsNullOrEmpty(strIPv4SrcAddr4) == true) &&
                              (strKey.Equals("1") || blnTermFlg == false))
                            {
                                blnFlg = false;
                            }
                            break;

                        // 端末 IPv4 装置情報・サブネットマスク
                        case "NE_SUBNET_MASK_1":
                        case "NE_SUBNET_MASK_2":
                        case "NE_SUBNET_MASK_3":
                        case "NE_SUBNET_MASK_4":
                            string strSubNetMask1 = SupportTool.Commons.SSCommon.TryParseString(this[intRow, Cols["NE_SUBNET_MASK_1"].Index]);
                            string strSubNetMask2 = SupportTool.Commons.SSCommon.TryParseString(this[intRow, Cols["NE_SUBNET_MASK_2"].Index]);
                            string strSubNetMask3 = SupportTool.Commons.SSCommon.TryParseString(this[intRow, Cols["NE_SUBNET_MASK_3"].Index]);
                            string strSubNetMask4 = SupportTool.Commons.SSCommon.TryParseString(this[intRow, Cols["NE_SUBNET_MASK_4"].Index]);
                            if ((string.IsNullOrEmpty(strSubNetMask1) == true) &&
                              (string.IsNullOrEmpty(strSubNetMask2) == true) &&
                              (string.IsNullOrEmpty(strSubNetMask3) == true) &&
                              (string.IsNullOrEmpty(strSubNetMask4) == true) &&
                              (strKey.Equals("1") || blnTermFlg == false))
                            {
                                blnFlg = false;
                            }
                            break;

                        // 端末 IPv6 装置情報・IPv6アドレス
                        case "NE_IPV6_SRC_ADDR":
                            string strIPv6SrcAddr = SupportTool.Commons.SSCommon.TryParseString(this[intRow, Cols["NE_IPV6_SRC_ADDR"].Index]);
                            // The IPv6 address is required when the row's version is "2" or
                            // transmission is IPv4. So version "1" with transmission "IPv4" and an
                            // empty IPv6 cell also fails, which the first switch could not do,
                            // because its IPv4 branch has no IPv6 case.
                            if ((string.IsNullOrEmpty(strIPv6SrcAddr) == true) &&
                              (strKey.Equals("2") || blnTermFlg == true))
                            {
                                blnFlg = false;
                            }
                            break;

                    }
                }
                // [DeviceEditing(設置編集)] [EnvironmentConfigurationEditing(保守装置編集)] 様々な場面で利用End

            }
            catch (Exception e)
            {
                //例外ログ吐き出し
                SupportTool.Commons.SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, e);
                // The exception is logged and then rethrown unchanged, so callers receive the
                // exception itself and not a result flag.
                throw;
            }

            // 処理結果を戻す
            return blnFlg;
        }



        /// <summary>
        /// チェック条件の入力判定(IPv4全般専用)
        /// </summary>
        /// <param name="intRow">行番号</param>
        /// <param name="strKeyName">チェックキー名</param>
        /// <returns>true=判定あり false=判定なし</returns>
        public Boolean IsIPv4AllInputCheck(int intRow, string strKeyName)
        {
            // Unlike IsCheckInputStyle, an all-blank group passes here. Only a group that is
            // partly filled or has a bad value sets the flag to false, and unlisted keys return
            // true.
            Boolean blnFlg = true;

            try
            {
                // オクテットデータリスト
                List<string> lstOctetData = new List<string>();

                // Only one case runs per call, and the list is created fresh each call, so it
                // holds exactly the four octets of the group being checked. Passing any of a
                // group's four keys checks the whole group.
                switch (strKeyName)
                {
                    // IPv4のデフォルトGW
                    case "NE_IPV4_DEFAULT_GATEWAY_1":
                    case "NE_IPV4_DEFAULT_GATEWAY_2":
                    case "NE_IPV4_DEFAULT_GATEWAY_3":
                    case "NE_IPV4_DEFAULT_GATEWAY_4":

                        string strGate1 = SupportTool.Commons.SSCommon.TryParseString(this[intRow, Cols["NE_IPV4_DEFAULT_GATEWAY_1"].Index]);
                        string strGate2 = SupportTool.Commons.SSCommon.TryParseString(this[intRow, Cols["NE_IPV4_DEFAULT_GATEWAY_2"].Index]);
                        string strGate3 = SupportTool.Commons.SSCommon.TryParseString(this[intRow, Cols["NE_IPV4_DEFAULT_GATEWAY_3"].Index]);
                        string strGate4 = SupportTool.Commons.SSCommon.TryParseString(this[intRow, Cols["NE_IPV4_DEFAULT_GATEWAY_4"].Index]);
                        // The four parts are joined with dots whether or not they are empty, so
                        // "10", "0", "" and "1" give "10.0..1". This string is used only for the
                        // error-list lookup, and that lookup runs only when all four parts are
                        // filled.
                        string strDefaultGateway4 = strGate1 + "." + strGate2 + "." + strGate3 + "." + strGate4;

                        // A group with all four parts empty counts as not set and skips every
                        // test.
                        if (!(string.IsNullOrEmpty(strGate1) == true &&
                              string.IsNullOrEmpty(strGate2) == true &&
                              string.IsNullOrEmpty(strGate3) == true &&
                              string.IsNullOrEmpty(strGate4) == true))
                        {
                            // 空白
                            if (string.IsNullOrEmpty(strGate1) == true ||
                                string.IsNullOrEmpty(strGate2) == true ||
                                string.IsNullOrEmpty(strGate3) == true ||
                                string.IsNullOrEmpty(strGate4) == true)
                            {
                                blnFlg = false;
                            }
                            // 設定誤りIPアドレスと等しいか?
                            else if (SSConst.aryErrorIPv4.Contains(strDefaultGateway4))
                            {
                                blnFlg = false;
                            }

                            // The octet check runs even when one of the tests above has already
                            // failed. It can only set false too, so the order does not change the
                            // result. On a partly filled group it also receives the empty parts.
                            lstOctetData.Add(strGate1);
                            lstOctetData.Add(strGate2);
                            lstOctetData.Add(strGate3);
                            lstOctetData.Add(strGate4);
                            // IPv4アドレスの単独チェックOKの場合
                            if (SSCommon.CheckArrayOctetData(lstOctetData) == false)
                            {
                                blnFlg = false;
                            }
                        }

                        break;

                    // IPv4の優先DNS
                    case "NE_IPV4_PRIMARY_DNS_ADDR_1":
                    case "NE_IPV4_PRIMARY_DNS_ADDR_2":
                    case "NE_IPV4_PRIMARY_DNS_ADDR_3":
                    case "NE_IPV4_PRIMARY_DNS_ADDR_4":

                        string strDns11 = SupportTool.Commons.SSCommon.TryParseString(this[intRow, Cols["NE_IPV4_PRIMARY_DNS_ADDR_1"].Index]);
                        string strDns12 = SupportTool.Commons.SSCommon.TryParseString(this[intRow, Cols["NE_IPV4_PRIMARY_DNS_ADDR_2"].Index]);
                        string strDns13 = SupportTool.Commons.SSCommon.TryParseString(this[intRow, Cols["NE_IPV4_PRIMARY_DNS_ADDR_3"].Index]);
                        string strDns14 = SupportTool.Commons.SSCommon.TryParseString(this[intRow, Cols["NE_IPV4_PRIMARY_DNS_ADDR_4"].Index]);
                        string strPrimaryDnsAddr = strDns11 + "." + strDns12 + "." + strDns13 + "." + strDns14;

                        // The primary DNS group uses the same three steps as the gateway: blank
                        // passes, partial fails, then the error list and the octet check.
                        if (!(string.IsNullOrEmpty(strDns11) == true &&
                              string.IsNullOrEmpty(strDns12) == true &&
                              string.IsNullOrEmpty(strDns13) == true &&
                              string.IsNullOrEmpty(strDns14) == true))
                        {
                            // 空白
                            if (string.IsNullOrEmpty(strDns11) == true ||
                                string.IsNullOrEmpty(strDns12) == true ||
                                string.IsNullOrEmpty(strDns13) == true ||
                                string.IsNullOrEmpty(strDns14) == true)
                            {
                                blnFlg = false;
                            }
                            // 設定誤りIPアドレスと等しいか?
                            else if (SSConst.aryErrorIPv4.Contains(strPrimaryDnsAddr))
                            {
                                blnFlg = false;
                            }

                            lstOctetData.Add(strDns11);
                            lstOctetData.Add(strDns12);
                            lstOctetData.Add(strDns13);
                            lstOctetData.Add(strDns14);
                            // IPv4アドレスの単独チェックOKの場合
                            if (SSCommon.CheckArrayOctetData(lstOctetData) == false)
                            {
                                blnFlg = false;
                            }
                        }

                        break;

                    // IPv4の代替DNS
                    case "NE_IPV4_SECONDARY_DNS_ADDR_1":
                    case "NE_IPV4_SECONDARY_DNS_ADDR_2":
                    case "NE_IPV4_SECONDARY_DNS_ADDR_3":
                    case "NE_IPV4_SECONDARY_DNS_ADDR_4":

                        string strDns21 = SupportTool.Commons.SSCommon.TryParseString(this[intRow, Cols["NE_IPV4_SECONDARY_DNS_ADDR_1"].Index]);
                        string strDns22 = SupportTool.Commons.SSCommon.TryParseString(this[intRow, Cols["NE_IPV4_SECONDARY_DNS_ADDR_2"].Index]);
                        string strDns23 = SupportTool.Commons.SSCommon.TryParseString(this[intRow, Cols["NE_IPV4_SECONDARY_DNS_ADDR_3"].Index]);
                        string strDns24 = SupportTool.Commons.SSCommon.TryParseString(this[intRow, Cols["NE_IPV4_SECONDARY_DNS_ADDR_4"].Index]);
                        string strSecondaryDnsAddr = strDns21 + "." + strDns22 + "." + strDns23 + "." + strDns24;

                        // The secondary DNS group repeats the same three steps as the primary DNS.
                        if (!(string.IsNullOrEmpty(strDns21) == true &&
                              string.IsNullOrEmpty(strDns22) == true &&
                              string.IsNullOrEmpty(strDns23) == true &&
                              string.IsNullOrEmpty(strDns24) == true))
                        {
                            // 空白
                            if (string.IsNullOrEmpty(strDns21) == true ||
                                string.IsNullOrEmpty(strDns22) == true ||
                                string.IsNullOrEmpty(strDns23) == true ||
                                string.IsNullOrEmpty(strDns24) == true)
                            {
                                blnFlg = false;
                            }
                            // 設定誤りIPアドレスと等しいか?
                            else if (SSConst.aryErrorIPv4.Contains(strSecondaryDnsAddr))
                            {
                                blnFlg = false;
                            }

                            lstOctetData.Add(strDns21);
                            lstOctetData.Add(strDns22);
                            lstOctetData.Add(strDns23);
                            lstOctetData.Add(strDns24);
                            // IPv4アドレスの単独チェックOKの場合
                            if (SSCommon.CheckArrayOctetData(lstOctetData) == false)
                            {
                                blnFlg = false;
                            }
                        }

                        break;

                    // 端末 IPv4 装置情報・通話用マルチキャストアドレス
                    case "NE_MCAST_IPV4_ADDR_1":
                    case "NE_MCAST_IPV4_ADDR_2":
                    case "NE_MCAST_IPV4_ADDR_3":
                    case "NE_MCAST_IPV4_ADDR_4":
                        string strMcast4_1 = SupportTool.Commons.SSCommon.TryParseString(this[intRow, Cols["NE_MCAST_IPV4_ADDR_1"].Index]);
                        string strMcast4_2 = SupportTool.Commons.SSCommon.TryParseString(this[intRow, Cols["NE_MCAST_IPV4_ADDR_2"].Index]);
                        string strMcast4_3 = SupportTool.Commons.SSCommon.TryParseString(this[intRow, Cols["NE_MCAST_IPV4_ADDR_3"].Index]);
                        string strMcast4_4 = SupportTool.Commons.SSCommon.TryParseString(this[intRow, Cols["NE_MCAST_IPV4_ADDR_4"].Index]);

                        // The multicast group has no error-list lookup. Only completeness and the
                        // octet check apply.
                        if (!(string.IsNullOrEmpty(strMcast4_1) == true &&
                              string.IsNullOrEmpty(strMcast4_2) == true &&
                              string.IsNullOrEmpty(strMcast4_3) == true &&
                              string.IsNullOrEmpty(strMcast4_4) == true))
                        {
                            if (string.IsNullOrEmpty(strMcast4_1) == true ||
                                string.IsNullOrEmpty(strMcast4_2) == true ||
                                string.IsNullOrEmpty(strMcast4_3) == true ||
                                string.IsNullOrEmpty(strMcast4_4) == true)
                            {
                                blnFlg = false;
                            }
                            lstOctetData.Add(strMcast4_1);
                            lstOctetData.Add(strMcast4_2);
                            lstOctetData.Add(strMcast4_3);
                            lstOctetData.Add(strMcast4_4);
                            // IPv4アドレスの単独チェックOKの場合
                            if (SSCommon.CheckArrayOctetData(lstOctetData) == false)
                            {
                                blnFlg = false;
                            }
                        }

                        break;

                    // Any other key, the single-cell IPv6 and NTP fields included, returns true
                    // unchecked.
                    default:
                        break;
                }
            }
            catch (Exception e)
            {
                //例外ログ吐き出し
                SupportTool.Commons.SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, e);
                // The exception is logged and rethrown, so no flag is returned.
                throw;
            }

            // 処理結果を戻す
            return blnFlg;
        }

        /// <summary>
        /// 端末一覧の端末毎表示制御
        /// </summary>
        /// <param name="strDisplayKey"></param>
        /// <param name="strTermType"></param>
        /// <param name="iRow"></param>
        /// <remarks>
        ///  本メソッドでは、行の Insert 及び Remove は行わず、
        ///  Visible のみ変更します。
        /// </remarks>
        private void DisplayTerminalSetting(string strDisplayKey, string strTermType, int iRow)
        {
            try
            {
                // A null or empty display key returns at once and leaves the row's visibility as
                // it was.
                if (string.IsNullOrEmpty(strDisplayKey))
                {
                    return;
                }

                // This method only ever hides rows. A terminal type listed for the key sets
                // Visible to false, but nothing here sets it back to true, so a row hidden earlier
                // stays hidden until other code shows it.
                Boolean blnDisplayFlg = true;

                // 非表示対象デバイスの場合は、非表示に設定する。
                if (SSCommon.NonDispTerminalList(strDisplayKey).Contains(strTermType))
                {
                    blnDisplayFlg = false;
                }

                // 非表示対象デバイスの場合
                if (!blnDisplayFlg)
                {
                    // 当行を不可視に設定する。
                    Rows[iRow].Visible = false;
                }
            }
            catch (Exception)
            {
                // The exception is rethrown unchanged and, unlike the check methods, nothing is
                // logged here.
                throw;
            }

            return;
        }

        /// <summary>
        /// 端末選択グリッド処理
        /// </summary>
        /// <param name="strKey"></param>
        /// <returns></returns>
        private bool DispTerminalSelect(SQLiteConnection SqlConn, string strKey, TerminalSelectMode mode)
        {
            try
            {
                // The method returns true whenever the dialog closes with OK, even if the chosen
                // device equals the current cell value. Any other dialog result returns false and
                // leaves the cell untouched.
                Boolean blnFlg = false;

                // The using block disposes the dialog once it ends, so SelectDevice has to be read
                // inside it.
                using (TerminalSelect frmSelect = new TerminalSelect(SqlConn, mode))
                {
                    //ヘルプ画面表示
                    if (SupportTool.Commons.SSCommon.frmHelp != null)
                    {
                        // Any open help window is closed before the modal dialog is shown.
                        SupportTool.Commons.SSCommon.frmHelp.Close();
                    }

                    // Row is the grid's current cursor row. The dialog starts with that cell's
                    // value preselected, and the same cell is read again after OK to detect a
                    // change.
                    frmSelect.SelectDevice = SSCommon.TryParseString(GetData(Row, strKey));
                    DialogResult resultStatus = frmSelect.ShowDialog();
                    if (DialogResult.OK == resultStatus)
                    {
                        // When the choice differs, CellEditable is given the new value before
                        // SetData writes it, so the cell's editability is set from the chosen
                        // device while the cell still holds the old one.
                        if (SSCommon.TryParseString(GetData(Row, strKey)) != frmSelect.SelectDevice)
                        {
                            //入力可判定(入力不可->入力可)
                            CellEditable(Row, Cols[strKey].Index, frmSelect.SelectDevice);

                            // 選択した行データを画面に設定
                            SetData(Row, strKey, frmSelect.SelectDevice);
                        }
                        blnFlg = true;
                    }
                }

                return blnFlg;
            }
            catch
            {
                // The exception is rethrown unchanged.
                throw;
            }
        }

        /// <summary>
        /// 端末選択グリッド処理
        /// </summary>
        /// <param name="aryColKey"></param>
        private void DispTerminalSelect(SQLiteConnection SqlConn, List<string> aryColKey, TerminalSelectMode mode)
        {
            try
            {
                // In this overload the columns in aryColKey act as ordered slots that all live on
                // the current row.
                using (TerminalSelect frmSelect = new TerminalSelect(SqlConn, mode))
                {
                    // Non-empty values are collected in column order and blanks are skipped, so
                    // positions close up. With columns A, B and C holding "", "X" and "Y", the
                    // dialog receives the list ["X", "Y"].
                    List<string> aryDefSelect = new List<string>();
                    string strTarget = string.Empty, strSelectDevice = string.Empty;

                    // 選択済みデータを退避
                    for (int i = 0; i < aryColKey.Count; i++)
                    {
                        strTarget = SSCommon.GetArrayItem(aryColKey, i);
                        strSelectDevice = SSCommon.TryParseString(GetData(Row, strTarget));

                        // 選択済みアイテムがあれば退避
                        if (!string.IsNullOrEmpty(strSelectDevice))
                        {
                            aryDefSelect.Add(strSelectDevice);
                        }
                    }

                    //ヘルプ画面表示
                    if (SupportTool.Commons.SSCommon.frmHelp != null)
                    {
                        SupportTool.Commons.SSCommon.frmHelp.Close();
                    }

                    // 選択済みのデータを表示する
                    frmSelect.SelectDevices = aryDefSelect;
                    // This is the number of slots, not the number of current selections: 3 in the
                    // example above, even though only two devices were handed over.
                    frmSelect.NumSelectDevices = aryColKey.Count;

                    // 端末選択画面起動
                    DialogResult resultStatus = frmSelect.ShowDialog();
                    // On OK, every slot is first cleared and recoloured with m_ColorEditable, and
                    // only then refilled. The result is packed to the front: if the dialog returns
                    // ["Y"] for the three columns above, A becomes "Y" and B and C end up empty.
                    // Any result other than OK leaves all the cells and colours as they were.
                    if (DialogResult.OK == resultStatus)
                    {
                        // 設定されているデータを消す
                        for (int i = 0; i < aryColKey.Count; i++)
                        {
                            strTarget = SSCommon.GetArrayItem(aryColKey, i);

                            // 対象をオレンジに戻す
                            GetCellRange(Row, Cols[strTarget].Index).StyleNew.BackColor = SSConst.m_ColorEditable;

                            // 強制的に情報を消す
                            SetData(Row, strTarget, string.Empty);
                        }

                        // 選択されたデータを表示する
                        for (int i = 0; i < aryColKey.Count; i++)
                        {
                            // 選択された分だけ表示できたら、退避
                            if (frmSelect.SelectDevices.Count <= i)
                            {
                                // The loop stops once every returned device has been placed.
                                // Because it is bounded by the number of columns, any devices
                                // beyond aryColKey.Count are ignored.
                                break;
                            }

                            strTarget = SSCommon.GetArrayItem(aryColKey, i);
                            // The slot was just cleared above, so this reads the cleared value,
                            // not the one shown before the dialog opened.
                            strSelectDevice = SSCommon.TryParseString(GetData(Row, strTarget));

                            // 画面に表示されている文言と変更がなければ再表示しない
                            if (!strSelectDevice.Equals(frmSelect.SelectDevices[i]))
                            {
                                //入力可判定(入力不可->入力可)
                                CellEditable(Row, Cols[strTarget].Index, SSCommon.TryParseString(frmSelect.SelectDevices[i]));

                                // 選択した行データを画面に設定
                                SetData(Row, strTarget, frmSelect.SelectDevices[i]);
                            }
                        }
                    }
                }
            }
            catch
            {
                // The exception is rethrown unchanged.
                throw;
            }
        }

        //1行可視状態に設定する
        public Boolean ChangeRowVisible(string strTermNo)
        {
            // 1行可視状態に設定することを検討する。
            Boolean blnRedrawFrag = false;

            // The method returns true only when the caller must redraw starting from the offset
            // stored in SSCommon. False means either the row was selected in place or a warning
            // was shown.
            try
            {
                // The loop starts at Rows.Fixed to skip header rows. Only a visible row whose
                // BI_NODE_NO exactly equals strTermNo counts, and the first match wins. A hidden
                // row with that number falls through to the table lookup below.
                for (int intIndex = Rows.Fixed; intIndex < Rows.Count; intIndex++)
                {
                    // 端末番号が指定された端末番号と
                    // 同じ端末が存在するか?
                    if (strTermNo == (SSCommon.TryParseString(
                        GetData(intIndex, "BI_NODE_NO"))) && Rows[intIndex].Visible)
                    {
                        // 同じ端末があれば、当該行を選択状態へ。
                        SSCommon.g_TerminalNumber = strTermNo;
                        // Select moves the cursor to column 1 of the matched row and, with true,
                        // scrolls it into view. The method then returns false because no redraw is
                        // needed.
                        this.Select(intIndex, 1, true);

                        return blnRedrawFrag;
                    }
                }

                // ターミナル一覧テーブルに、端末番号が
                // 存在するか?
                if (!(SupportTool.ConfigFiles.MainDataList.TerminalBaseList.ContainsKey(strTermNo)))
                {
                    // The number is not in the terminal table: a warning is shown, nothing is
                    // selected and no shared field is changed.
                    SSCommon.MessageWarning(MessageCommon.MsgComWarTermNotFound);
                    return blnRedrawFrag;
                }

                // 端末番号で検索したターミナル一覧テーブルの端末種別を取得
                string strBI_DEVICE_TYPE = SupportTool.ConfigFiles.MainDataList.TerminalBaseList[strTermNo].TerminalData["BI_DEVICE_TYPE"];
                // 端末種別と選択リストの値を比較して
                // 一致していれば、表示する
                if (SSCommon.CheckDisplayTermType(
                    SSCommon.g_NextSelectName,
                    SupportTool.ConfigFiles.MainDataList.DeviceTypes[strBI_DEVICE_TYPE].KeyName))
                {
                    // g_NextSelectName = 次に表示されるデータと一致
                    // KeyName = 検索を行った端末番号の端末種別
                    // と一致した場合

                    // 端末番号(文字列)を1件ずつ配列型に収納する。
                    string[] strTermNoList = SupportTool.ConfigFiles.MainDataList.TerminalBaseList.Keys.ToArray<string>();

                    // 配列数終了するまでループ
                    for (int intIndex = 0; intIndex < strTermNoList.Count<string>(); intIndex++)
                    {
                        // 端末番号と配列型の端末番号が等しいか
                        if (strTermNo == strTermNoList[intIndex])
                        {
                            // This offset is the key's position in TerminalBaseList.Keys order,
                            // not a grid row index. Because the key was confirmed above, the loop
                            // always finds it. This path selects nothing in the grid: it records
                            // the number and offset in the shared SSCommon fields and asks the
                            // caller to redraw the rows from that offset.
                            SSCommon.g_TerminalDispRowsOffset = intIndex;

                            // 当該行を選択状態へ。
                            SSCommon.g_TerminalNumber = strTermNo;
                            // g_TerminalDispRowsOffset and g_TerminalNumber are both set before
                            // true is returned, so a caller that redraws should read them after
                            // this call.
                            blnRedrawFrag = true;

                            // 1件見つければ終了
                            break;
                        }
                    }
                }
                else
                {
                    // This branch is reached when CheckDisplayTermType rejects the terminal's
                    // device type, taken from TerminalBaseList and DeviceTypes, for
                    // g_NextSelectName. A warning is shown and no shared field is changed.
                    SSCommon.MessageWarning(MessageCommon.MsgComWarTermNotPermit);
                }
            }
            catch (Exception e)
            {
                //例外ログ吐き出し
                SupportTool.Commons.SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, e);
                throw;
            }

            // The method also ends here with false after either warning. Exceptions are logged and
            // rethrown above instead of returning.
            return blnRedrawFrag;
        }
    }
}
