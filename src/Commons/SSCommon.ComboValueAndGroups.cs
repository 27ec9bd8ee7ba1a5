/*
 * Converts combo box text back to stored values, recognising sound-number columns by name and
 * choosing the default sound list by release type and device kind. The group lookups map a group
 * number from 1 to 10 onto the matching door-phone call and unlock-operation dictionaries of the
 * terminal data. UpdateUnlockOprationGroupData then keeps those two sets in step for IX-RS/IX-RST
 * devices. CreateIPAddress reads every terminal's base data and treats the addresses of terminals
 * outside the target list as taken. It then hands consecutive free IPv4 or IPv6 addresses to the
 * targets and writes each one back through SetTerminalIPAddress.
 */
using System.Collections.Generic;
using System.Data.SQLite;
using System.Linq;
using SupportTool.ConfigFiles;
using SupportTool.Sql;

namespace SupportTool.Commons
{
    public static partial class SSCommon
    {
        #region コンボボックス値
        /// <summary>
        /// コンボボックスの表示文字列を保存値に変換する（GetComboDataDetail の逆変換）
        /// </summary>
        /// <param name="dicUserSound">ユーザー音</param>
        /// <param name="strColName">列（キー）名</param>
        /// <param name="strText">表示文字列</param>
        /// <param name="strReleaseType">リリース区分（"IX"/"NewIX"）</param>
        /// <param name="strItemFlag">機器の項目フラグ</param>
        /// <param name="strDeviceKeyName">機器種別名</param>
        /// <param name="rstrCustomNo">ユーザー音の番号（ユーザー音以外は空）</param>
        /// <param name="rblnSound">音の列の時 true</param>
        /// <returns>保存値</returns>
        public static string GetComboValue(Dictionary<int, List<string>> dicUserSound, string strColName, string strText, string strReleaseType,
                                           string strItemFlag, string strDeviceKeyName, ref string rstrCustomNo, ref bool rblnSound)
        {
            // Both outputs are reset first, so a non-sound or empty value never carries over a
            // custom number or sound flag from a previous call.
            rstrCustomNo = string.Empty;
            rblnSound = IsSoundColumn(strColName);
            // 音以外の列は表示値をそのまま保存値とする
            if (!rblnSound || string.IsNullOrEmpty(strText))
            {
                return strText;
            }
            // The custom number is filled only by this lookup, which searches the sound list
            // picked for the column, release type and device.
            return GetSoundIndexFromValueVer3(strText, dicUserSound, GetSoundItems(strColName, strReleaseType, strDeviceKeyName), ref rstrCustomNo);
        }

        /// <summary>
        /// 音番号（*_NO）の列か（GetComboDataDetail が音名に変換する列）
        /// </summary>
        private static bool IsSoundColumn(string strColName)
        {
            // The checks run in order, so SI_ and _LBL_ columns are never sound columns even when
            // they end in _NO.
            if (string.IsNullOrEmpty(strColName) || strColName.StartsWith("SI_") || strColName.Contains("_LBL_"))
            {
                return false;
            }
            // This needs its own check because such names continue past _NO:
            // FU_LOCATION_MESSAGE_KEY_NO_1 does not end with _NO.
            if (strColName.StartsWith("FU_LOCATION_MESSAGE_KEY_NO_"))
            {
                return true;
            }
            // For example, FU_PAGING_NOTICE_TONE_KIND_NO ends with _NO and contains TONE, so it
            // counts as a sound column.
            return strColName.EndsWith("_NO")
                && new[] { "SOUND", "TONE", "MPA_NO", "LOCATION_MESSAGE_TALK", "MESSAGE_KIND" }.Any(strColName.Contains);
        }

        /// <summary>
        /// 列とリリース区分・機器種別に応じた既定音の一覧
        /// </summary>
        private static Dictionary<string, string> GetSoundItems(string strColName, string strReleaseType, string strDeviceKeyName)
        {
            // Only the exact release type "IX" gets column-specific lists; any other value,
            // including "NewIX", is chosen by device type below.
            if ("IX" == strReleaseType)
            {
                if ("CU_CONTACT_OUTPUT_1_UNLOCK_SOUND_NO" == strColName || "CU_CONTACT_OUTPUT_2_UNLOCK_SOUND_NO" == strColName)
                {
                    return ComboBoxItems.UnlockSound["0"];
                }
                if ("FU_PAGING_NOTICE_TONE_KIND_NO" == strColName || "DS_PAGING_NOTICE_TONE_KIND_NO" == strColName)
                {
                    return ComboBoxItems.PagingNoticeTone;
                }
                return ComboBoxItems.DefaultSound;
            }
            // EA, EAT, DVM and FA share one list, and unknown device types fall back to the
            // general Ver3 list.
            switch (strDeviceKeyName)
            {
                case Device.VALUE_MACHINE_TYPE_EA:
                case Device.VALUE_MACHINE_TYPE_EAT:
                case Device.VALUE_MACHINE_TYPE_DVM:
                case Device.VALUE_MACHINE_TYPE_FA:
                    return ComboBoxItems.DefaultSoundVer3EA_FA;
                case Device.VALUE_MACHINE_TYPE_SPMIC:
                    return ComboBoxItems.DefaultSoundVer3SPMIC;
                case Device.VALUE_MACHINE_TYPE_SOFT:
                    return ComboBoxItems.DefaultSoundVer3SOFT;
                default:
                    return ComboBoxItems.DefaultSoundVer3;
            }
        }
        #endregion

        #region グループ
        /// <summary>
        /// ドアホン呼出グループ（1～10）の辞書を返す。IX の 10 はドアホン呼出先
        /// </summary>
        /// <returns>該当なしは null</returns>
        public static Dictionary<string, List<string>> GetDpContactGroup(TerminalDataList TDataList, string strGroupNo, string strDeviceKeyName)
        {
            // The number is parsed from text, so "3" selects group 3; any parsed value outside 1
            // to 10 returns null.
            switch (TryParseInt32(strGroupNo))
            {
                case 1: return TDataList.DpContactGroup1;
                case 2: return TDataList.DpContactGroup2;
                case 3: return TDataList.DpContactGroup3;
                case 4: return TDataList.DpContactGroup4;
                case 5: return TDataList.DpContactGroup5;
                case 6: return TDataList.DpContactGroup6;
                case 7: return TDataList.DpContactGroup7;
                case 8: return TDataList.DpContactGroup8;
                case 9: return TDataList.DpContactGroup9;
                // For an IX terminal, slot 10 is the door-phone call destination list rather than
                // a tenth call group.
                case 10: return Device.IsIxTerminal(strDeviceKeyName) ? TDataList.ContactCallDoor : TDataList.DpContactGroup10;
                default: return null;
            }
        }

        /// <summary>
        /// 解錠操作グループ（1～10）の辞書を返す（キー:端末番号 値:解錠設定&amp;&amp;&amp;時間）
        /// </summary>
        /// <returns>該当なしは null</returns>
        public static Dictionary<string, string> GetUnlockOperationGroup(TerminalDataList TDataList, string strGroupNo)
        {
            // Uses the same numbering as GetDpContactGroup, so slot i of both methods refers to
            // the same group.
            switch (TryParseInt32(strGroupNo))
            {
                case 1: return TDataList.UnlockOperationGroup1;
                case 2: return TDataList.UnlockOperationGroup2;
                case 3: return TDataList.UnlockOperationGroup3;
                case 4: return TDataList.UnlockOperationGroup4;
                case 5: return TDataList.UnlockOperationGroup5;
                case 6: return TDataList.UnlockOperationGroup6;
                case 7: return TDataList.UnlockOperationGroup7;
                case 8: return TDataList.UnlockOperationGroup8;
                case 9: return TDataList.UnlockOperationGroup9;
                case 10: return TDataList.UnlockOperationGroup10;
                default: return null;
            }
        }

        /// <summary>
        /// IX-RS/IX-RST の解錠操作グループをドアホン呼出グループの登録端末に合わせる。
        /// 外れた端末は削除し、加わった端末は既定値（"2&amp;&amp;&amp;"）で追加する
        /// </summary>
        public static void UpdateUnlockOprationGroupData(SQLiteConnection SqlConn, ref TerminalDataList TDataList, string strDeviceKeyName)
        {
            // Other device types return at once, leaving their unlock groups untouched.
            if (Device.VALUE_MACHINE_TYPE_RS != strDeviceKeyName && Device.VALUE_MACHINE_TYPE_RST != strDeviceKeyName)
            {
                return;
            }
            // The returned dictionaries belong to TDataList, so the removals and additions below
            // change the terminal data in place.
            for (int i = 1; i <= 10; i++)
            {
                Dictionary<string, List<string>> dicGroup = GetDpContactGroup(TDataList, TryParseString(i), strDeviceKeyName);
                Dictionary<string, string> dicUnlock = GetUnlockOperationGroup(TDataList, TryParseString(i));
                // The keys are copied with ToList because removing from a dictionary while
                // enumerating its own keys would throw.
                foreach (string strNo in dicUnlock.Keys.Where(k => !dicGroup.ContainsKey(k)).ToList())
                {
                    dicUnlock.Remove(strNo);
                }
                // 解錠操作は登録端末（テーブルを持つ端末）だけが対象
                foreach (string strNo in dicGroup.Keys.Where(k => !dicUnlock.ContainsKey(k) && !string.IsNullOrEmpty(DBGetTable(SqlConn, k))))
                {
                    dicUnlock.Add(strNo, "2&&&");
                }
            }
        }
        #endregion

        #region IPアドレス割当
        /// <summary>
        /// 指定端末に、他の端末と重ならない連続したIPアドレスを割り当てる（基本データに設定）。
        /// 開始アドレスとサブネットマスクは指定端末の先頭（未設定なら他端末）の値を使う
        /// </summary>
        /// <param name="lstTermNo">割当てる端末番号</param>
        /// <param name="rstrSubnet">サブネットマスク（4オクテット、IPv4の時だけ設定）</param>
        public static void CreateIPAddress(List<string> lstTermNo, ref string[] rstrSubnet)
        {
            // Transmission decides which base-data key is read and written and which allocation
            // branch runs.
            bool blnIPv4 = MainDataList.SystemData.Transmission.Equals("IPv4");
            string strIPKey = blnIPv4 ? "NE_IPV4_SRC_ADDR" : "NE_IPV6_SRC_ADDR";
            List<string> lstUsed = new List<string>();
            string strStart = string.Empty;
            // アドレスを持つ端末が無い時、サブネットマスクは指定端末の先頭の値を使う
            string strBaseNo = lstTermNo.FirstOrDefault() ?? string.Empty;
            foreach (string strNo in MainDataList.TerminalBaseList.Keys)
            {
                string strIP = TBDataListRead(MainDataList.TerminalBaseList[strNo], strIPKey);
                if (string.IsNullOrEmpty(strIP))
                {
                    continue;
                }
                if (!lstTermNo.Contains(strNo))
                {
                    lstUsed.Add(strIP);
                }
                if (string.IsNullOrEmpty(strStart) || (lstTermNo.Contains(strNo) && !lstTermNo.Contains(strBaseNo)))
                {
                    strStart = strIP;
                    strBaseNo = strNo;
                }
            }
            // IPv4 only needs a base terminal to read the subnet from, while IPv6 needs a start
            // address.
            if (string.IsNullOrEmpty(blnIPv4 ? strBaseNo : strStart))
            {
                return;
            }

            if (blnIPv4)
            {
                string strSubnet = DBDataRead(SQLConst.g_SqlConn, strBaseNo, "NE_SUBNET_MASK");
                List<string> lstSubnet;
                List<string> lstStart;
                if (!IsSubStringIPv4(strSubnet, out lstSubnet))
                {
                    return;
                }
                // The subnet is handed back before the start address is checked, so the caller
                // gets it even when no terminal has an IPv4 address to start from.
                rstrSubnet = lstSubnet.ToArray();
                if (!IsSubStringIPv4(strStart, out lstStart))
                {
                    return;
                }
                int[] subnet = lstSubnet.Select(TryParseInt32).ToArray();
                int[] ip = lstStart.Select(TryParseInt32).ToArray();
                int[] iMax = new int[4];
                // iMax is built from the start address and the subnet and is passed to
                // FindNextIPv4 on every step of the search.
                CreateMaxIP(ip, subnet, ref iMax);
                // Target numbers without base data are skipped and use up no address.
                foreach (string strNo in lstTermNo.Where(MainDataList.TerminalBaseList.ContainsKey))
                {
                    // The address is not advanced after an assignment; because
                    // SetTerminalIPAddress adds it to lstUsed, the overlap check pushes the next
                    // target on. Example: start .20 with .21 taken gives the first target .20 and
                    // the second .22.
                    while (!IsEnabledNetworkAddress(subnet, ip) || IsOverlapIPv4(string.Join(".", ip), lstUsed))
                    {
                        ip[3]++;
                        // A false result ends the whole allocation, so the remaining targets keep
                        // their old addresses.
                        if (!FindNextIPv4(iMax, ref ip, "IPAddressAutoAllocation"))
                        {
                            return;
                        }
                    }
                    SetTerminalIPAddress(strNo, strIPKey, string.Join(".", ip), lstUsed);
                }
            }
            else
            {
                string[] adds = ChangeStringv6(strStart);
                foreach (string strNo in lstTermNo.Where(MainDataList.TerminalBaseList.ContainsKey))
                {
                    // Unlike IPv4, there is no network-address check here; only exact matches of
                    // the formatted address in lstUsed are skipped.
                    while (lstUsed.Contains(ChangeV6AllZero(adds)))
                    {
                        if (!FindNextIPv6(ref adds))
                        {
                            return;
                        }
                    }
                    SetTerminalIPAddress(strNo, strIPKey, ChangeV6AllZero(adds), lstUsed);
                }
            }
        }

        /// <summary>
        /// Writes the address into the terminal's base data under the chosen key and records it as
        /// used, which stops the callers from giving the same address twice.
        /// </summary>
        private static void SetTerminalIPAddress(string strNo, string strIPKey, string strIP, List<string> lstUsed)
        {
            TerminalBaseDataList tbData = MainDataList.TerminalBaseList[strNo];
            TBDataAdd(ref tbData, strIPKey, strIP);
            lstUsed.Add(strIP);
        }
        #endregion
    }
}
