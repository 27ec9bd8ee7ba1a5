/*
 * Validation checks and IPv4 helpers for terminal setting values taken from a grid. The checks
 * cover three cases: a length cap on speed-dial terminal-number items for one device type, a
 * duplicate test between the two contact-output unlock keys, and a first-octet range test on an
 * IPv4 string. The IPAddress helpers compare addresses, derive a network address by masking, and
 * test whether the host bits of an address all have the same value. GetNetworkAddress supplies
 * both sides of IsInSameSubnet. Any exception in the checks is rethrown unchanged to the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using C1.Win.C1FlexGrid;
using SupportTool.ConfigFiles;
using SupportTool.Controls;

namespace SupportTool.Commons {
    /// <summary>
    /// 送信データのチェックコントローラクラス
    /// </summary>
    public partial class ErrChkCommon {
        #region 定数宣言
        #endregion

        #region クラス定義
        /// <summary>
        /// 変更されたセルの位置、及び値を格納するデータクラス
        /// </summary>
        public class ChangeCellData {
            /// <summary>
            /// セルのRow
            /// </summary>
            public int Row { get; set; }
            /// <summary>
            /// 項目キー値
            /// </summary>
            public string KeyName { get; set; }
            /// <summary>
            /// 値が存在するセルデータ
            /// </summary>
            public CellRange CellData { get; set; }
        }
        #endregion

        #region メンバ変数
        /// <summary>
        /// 比較用に変更されたセルの位置、及び値を格納するリストクラス
        /// </summary>
        private List<ChangeCellData> m_ChangeCellData = new List<ChangeCellData>();
        #endregion

        #region メソッド
        #region メソッド(private)

        /// <summary>
        /// IX-MVの場合入力桁数が5桁を超えていたらエラー
        /// </summary>
        /// <param name="TBDataList">対象の装置機種別共通設定情報クラス</param>
        /// <param name="strKeyName">項目名</param>
        /// <param name="strValue">値</param>
        /// <returns>確認結果</returns>
        private bool CheckMVTermNoDigit(TerminalBaseDataList TBDataList, string strKeyName, string strValue) {
            // ret starts as true, so any key outside the speed-dial list passes. A device type
            // other than IX-MV also passes.
            bool ret = true;
            try {
                // The fifty keys DS_SPEEDDIAL_BTN_1_TNO through DS_SPEEDDIAL_BTN_50_TNO all fall
                // through to one shared block.
                switch (strKeyName) {
                    case "DS_SPEEDDIAL_BTN_1_TNO":
                    case "DS_SPEEDDIAL_BTN_2_TNO":
                    case "DS_SPEEDDIAL_BTN_3_TNO":
                    case "DS_SPEEDDIAL_BTN_4_TNO":
                    case "DS_SPEEDDIAL_BTN_5_TNO":
                    case "DS_SPEEDDIAL_BTN_6_TNO":
                    case "DS_SPEEDDIAL_BTN_7_TNO":
                    case "DS_SPEEDDIAL_BTN_8_TNO":
                    case "DS_SPEEDDIAL_BTN_9_TNO":
                    case "DS_SPEEDDIAL_BTN_10_TNO":
                    case "DS_SPEEDDIAL_BTN_11_TNO":
                    case "DS_SPEEDDIAL_BTN_12_TNO":
                    case "DS_SPEEDDIAL_BTN_13_TNO":
                    case "DS_SPEEDDIAL_BTN_14_TNO":
                    case "DS_SPEEDDIAL_BTN_15_TNO":
                    case "DS_SPEEDDIAL_BTN_16_TNO":
                    case "DS_SPEEDDIAL_BTN_17_TNO":
                    case "DS_SPEEDDIAL_BTN_18_TNO":
                    case "DS_SPEEDDIAL_BTN_19_TNO":
                    case "DS_SPEEDDIAL_BTN_20_TNO":
                    case "DS_SPEEDDIAL_BTN_21_TNO":
                    case "DS_SPEEDDIAL_BTN_22_TNO":
                    case "DS_SPEEDDIAL_BTN_23_TNO":
                    case "DS_SPEEDDIAL_BTN_24_TNO":
                    case "DS_SPEEDDIAL_BTN_25_TNO":
                    case "DS_SPEEDDIAL_BTN_26_TNO":
                    case "DS_SPEEDDIAL_BTN_27_TNO":
                    case "DS_SPEEDDIAL_BTN_28_TNO":
                    case "DS_SPEEDDIAL_BTN_29_TNO":
                    case "DS_SPEEDDIAL_BTN_30_TNO":
                    case "DS_SPEEDDIAL_BTN_31_TNO":
                    case "DS_SPEEDDIAL_BTN_32_TNO":
                    case "DS_SPEEDDIAL_BTN_33_TNO":
                    case "DS_SPEEDDIAL_BTN_34_TNO":
                    case "DS_SPEEDDIAL_BTN_35_TNO":
                    case "DS_SPEEDDIAL_BTN_36_TNO":
                    case "DS_SPEEDDIAL_BTN_37_TNO":
                    case "DS_SPEEDDIAL_BTN_38_TNO":
                    case "DS_SPEEDDIAL_BTN_39_TNO":
                    case "DS_SPEEDDIAL_BTN_40_TNO":
                    case "DS_SPEEDDIAL_BTN_41_TNO":
                    case "DS_SPEEDDIAL_BTN_42_TNO":
                    case "DS_SPEEDDIAL_BTN_43_TNO":
                    case "DS_SPEEDDIAL_BTN_44_TNO":
                    case "DS_SPEEDDIAL_BTN_45_TNO":
                    case "DS_SPEEDDIAL_BTN_46_TNO":
                    case "DS_SPEEDDIAL_BTN_47_TNO":
                    case "DS_SPEEDDIAL_BTN_48_TNO":
                    case "DS_SPEEDDIAL_BTN_49_TNO":
                    case "DS_SPEEDDIAL_BTN_50_TNO":
                        {
                            // The terminal's BI_DEVICE_TYPE entry is mapped through
                            // MainDataList.DeviceTypes to a KeyName, and only the KeyName "IX-MV"
                            // is restricted.
                            string strDeviceName = TBDataList.TerminalData["BI_DEVICE_TYPE"];
                            if (MainDataList.DeviceTypes[strDeviceName].KeyName.Equals("IX-MV")) {
                                // Length counts characters, so "12345" passes and "123456" fails.
                                // An empty value passes, but strValue must not be null here.
                                if (strValue.Length > 5) {
                                    ret = false;
                                }
                            }
                            break;
                        }
                    default:
                        break;
                }
            }
            catch (Exception) {
                // A bare throw rethrows the exception with its original stack trace; no cleanup
                // happens here.
                throw;
            }
            return ret;
        }

        /// <summary>
        /// 二重解錠キーと認証キーが重複しないようにチェックする
        /// </summary>
        /// <param name="grid">IPアドレステーブルのデータを保證しているグリッドオブジェクト</param>
        /// <param name="TBDataList">対象の装置機種別共通設定情報クラス</param>
        /// <param name="TDataList">対象の端末メモリ情報クラス</param>
        /// <param name="intRow">対象のRow番号</param>
        /// <param name="strKeyName">対象項目名</param>
        /// <param name="strValue">対象値</param>
        /// <returns>結果</returns>
        /// <remarks>
        /// 二重解錠キー1を入力したさいに二重解錠キー2+認証キー1が重複していないかをチェックする。
        /// 二重解錠キー2を入力したさいに二重解錠キー1+認証キー1が重複していないかをチェックする。
        /// </remarks>
        private bool CheckDuplicationAuthenticationKeys(
            BaseGrid grid, 
            TerminalBaseDataList TBDataList,
            TerminalDataList TDataList,
            int intRow,
            string strKeyName,
            string strValue) {

            // ret stays true for other keys, for releases other than "NewIX", and whenever either
            // output's usage is not "4".
            bool ret = true;
            try {
                if (strKeyName == "CU_CONTACT_OUTPUT_1_UNLOCK_KEY" || 
                    strKeyName == "CU_CONTACT_OUTPUT_2_UNLOCK_KEY") {
                    if (SSCommon.ChkReleaseType(TBDataList) == "NewIX") {
                        var strRefKeyName = string.Empty;
                        var strTempValue = string.Empty;
                        var strModeA = string.Empty;
                        var strModeB = string.Empty;


                        // The usage of the output being edited is read from the grid row, so it is
                        // the value being entered. The other output's usage and key come from the
                        // stored TDataList, so the edit is compared against the other output's
                        // saved state.
                        if (strKeyName == "CU_CONTACT_OUTPUT_1_UNLOCK_KEY") {
                            strRefKeyName = "CU_CONTACT_OUTPUT_2_UNLOCK_KEY";
                            strModeA = SSCommon.TryParseString(grid.GetData(intRow, "CU_CONTACT_OUTPUT_1_USAGE_VER3"));
                            strModeB = SSCommon.TDataListRead(TDataList, "CU_CONTACT_OUTPUT_2_USAGE_VER3");
                        }
                        else {
                            strRefKeyName = "CU_CONTACT_OUTPUT_1_UNLOCK_KEY";
                            strModeA = SSCommon.TDataListRead(TDataList, "CU_CONTACT_OUTPUT_1_USAGE_VER3");
                            strModeB = SSCommon.TryParseString(grid.GetData(intRow, "CU_CONTACT_OUTPUT_2_USAGE_VER3"));
                        }
                        // The duplicate rule applies only when both outputs have usage "4".
                        if ("4" == strModeA && "4" == strModeB) {
                            strTempValue = SSCommon.TDataListRead(TDataList, strRefKeyName);
                            // Example: both usages are "4", output 1's key is being set to "1234",
                            // and output 2's stored key is "1234", so the result is false. An
                            // empty value never conflicts, so two blank keys pass.
                            if (strValue == strTempValue && strValue != "") {
                                ret = false;
                            }
                        }
                    }
                }
            }
            catch (Exception) {
                throw;
            }
            return ret;
        }

        /// <summary>
        /// IPv4アドレスの先頭オクテットのチェック
        /// </summary>
        /// <param name="tstrKeyName">項目名</param>
        /// <param name="tstrValue">値</param>
        /// <returns>チェック結果</returns>
        public bool CheckIPv4AddrOctCheck(string tstrKeyName, string tstrValue) {
            // ret starts as false, and only the fully passing path sets it to true.
            bool ret = false;
            try {
                List<string> lstOctet = null;
                // IsSubStringIPv4 splits the text into the octet list. That list must pass
                // CheckArrayOctetData, and the whole string must pass IsTryParseIPv4, before the
                // octet is examined.
                SSCommon.IsSubStringIPv4(tstrValue, out lstOctet);
                if (SSCommon.CheckArrayOctetData(lstOctet) && SSCommon.IsTryParseIPv4(tstrValue)) {
                    int iOctet = SSCommon.TryParseInt32(SSCommon.GetArrayItem(lstOctet, 0));
                    lstOctet = null;
                    if (iOctet > 0 && iOctet < ErrChkConst.MAX_RANGE_IPV4 && SSConst.aryErrorIPv4.Contains(tstrValue) == false) {
                        ret = true;
                    }
                    else {
                        // This log line is written both for an out-of-range octet and for a value
                        // found in aryErrorIPv4.
                        SSCommon.WriteLog("Error::ErrChkCommon::" + MethodBase.GetCurrentMethod().Name + "::" +
                            "tstrKeyName:tstrValue=[" + tstrKeyName + ":" + tstrValue + "] " +
                            "iOctet=[" + iOctet + "] MAX_RANGE_IPV4[" + ErrChkConst.MAX_RANGE_IPV4 + "] Over");
                        return ret;
                    }
                }
                else {
                    // Reached when the octet list or the IPv4 parse check fails; the method
                    // returns false after logging.
                    SSCommon.WriteLog("Error::ErrChkCommon::" + MethodBase.GetCurrentMethod().Name + "::" +
                        "tstrKeyName:tstrValue=[" + tstrKeyName + ":" + tstrValue + "] " +
                        "Invalid IPv4 address format");
                    return ret;
                }
            }
            catch (Exception) {
                throw;
            }
            return ret;
        }

        /// <summary>
        /// 第1引数のネットワークアドレスを取得する
        /// </summary>
        /// <param name="address">IPアドレス</param>
        /// <param name="subnetMask">サブネットマスク</param>
        /// <returns>ネットワークアドレス</returns>
        private IPAddress GetNetworkAddress(IPAddress address, IPAddress subnetMask) {
            byte[] ipAdressBytes = address.GetAddressBytes();
            byte[] subnetMaskBytes = subnetMask.GetAddressBytes();

            // An IPv4 address has 4 bytes and an IPv6 one has 16, so mixing the two families
            // throws here.
            if (ipAdressBytes.Length != subnetMaskBytes.Length) {
                throw new ArgumentException("Lengths of IP address and subnet mask do not match.");
            }

            byte[] broadcastAddress = new byte[ipAdressBytes.Length];
            for (int i = 0; i < broadcastAddress.Length; i++) {
                broadcastAddress[i] = (byte)(ipAdressBytes[i] & (subnetMaskBytes[i]));
            }
            return new IPAddress(broadcastAddress);
        }

        /// <summary>
        /// 第1引数が指定したサブネットのアドレスとなるかのチェック
        /// </summary>
        /// <param name="address1">対象のアドレス</param>
        /// <param name="address2">サブネットのアドレス</param>
        /// <param name="subnetMask">サブネットマスク</param>
        /// <returns>同一サブネットかの結果</returns>
        public bool IsInSameSubnet(IPAddress address1, IPAddress address2, IPAddress subnetMask) {
            IPAddress network1 = GetNetworkAddress(address1, subnetMask);
            IPAddress network2 = GetNetworkAddress(address2, subnetMask);
            return network1.Equals(network2);
        }
        /// <summary>
        /// Ipv4アドレスの確認
        /// </summary>
        /// <param name="address1">確認するアドレス</param>
        /// <param name="address2">比較するアドレス</param>
        /// <returns>確認結果</returns>
        public bool IsSameIPv4Address(IPAddress address1, IPAddress address2) {
            // IPAddress.Equals compares address values, so two separately parsed instances of the
            // same address are equal.
            return address1.Equals(address2);
        }

        /// <summary>
        /// Ipv4アドレスの有効アドレスの確認
        /// </summary>
        /// <param name="ipAddress">IPアドレス</param>
        /// <param name="subnetMask">サブネットマスク</param>
        /// <returns>確認結果</returns>
        public bool CheckHostIPv4Addr(IPAddress ipAddress, IPAddress subnetMask) {
            //IPアドレスをbyte型配列に変換
            byte[] ipAdressBytes = ipAddress.GetAddressBytes();
            // The loop below indexes subnetMaskBytes by the address length, so the mask needs at
            // least as many bytes as the address.
            byte[] subnetMaskBytes = subnetMask.GetAddressBytes();
            StringBuilder substitutedIPAdress = new StringBuilder();
            StringBuilder unsubstitutedIPAdress = new StringBuilder();

            //IPアドレスをビット列化
            for (int i = 0; i < ipAdressBytes.Length; i++) {
                // Each byte becomes 8 binary digits; for example, 5 becomes "00000101", so an IPv4
                // address yields a 32-character string.
                substitutedIPAdress.Append(Convert.ToString(ipAdressBytes[i], 2).PadLeft(8, '0'));
                unsubstitutedIPAdress.Append(Convert.ToString(subnetMaskBytes[i], 2).PadLeft(8, '0'));
            }

            //サブネットが/31の場合特殊チェック
            StringBuilder CheckIPAdress = SSConst.arySubnetMask[31].Equals(subnetMask.ToString()) ? substitutedIPAdress : new StringBuilder();

            // When the mask equals the entry at index 31 of SSConst.arySubnetMask, the collector
            // already holds all address bits. The host bits are then appended after them, so the
            // equality test covers both. For any other mask the collector holds only the host
            // bits.
            char[] substitudIPAdressBit = substitutedIPAdress.ToString().ToCharArray();
            char[] unsubstitutedIPAdressBit = unsubstitutedIPAdress.ToString().ToCharArray();

            //ホスト部の該当ビットを抽出
            for (int i = 0; i < substitudIPAdressBit.Length; i++) {
                if (unsubstitutedIPAdressBit[i].Equals('0')) {
                    CheckIPAdress.Append(substitudIPAdressBit[i]);
                }
            }
            char[] OctetIPAdressBit = CheckIPAdress.ToString().ToCharArray();

            //全ビットが同値かどうか
            for (int i = 0; i < CheckIPAdress.Length - 1; i++) {
                if (OctetIPAdressBit[i].Equals(OctetIPAdressBit[i + 1]) == false) {
                    return false;
                }
            }
            return true;
        }

        #endregion
        #endregion
    }
}
