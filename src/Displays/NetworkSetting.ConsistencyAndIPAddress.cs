/*
 * Adds two steps to the network settings screen: checking the entered IPv4 address, IPv6 address
 * and host name against the other terminals in MainDataList.TerminalBaseList, and saving the
 * entered values for the terminal being edited (SSCommon.g_TerminalNumber). IsConsistency only
 * reads the m_IpAddress controls and the base lists; on a clash it focuses the offending box and
 * returns a warning through strMsg. UpdateIPAddress compares each entered value with the stored
 * one and writes only what changed, into both MainDataList.TerminalList and this terminal's
 * TerminalBaseList entry. A changed primary SIP address is passed on to the non-IX terminals
 * through ChangeSipPrimaryIPAddress, and settings files are rewritten for the others. Both methods
 * report errors through MessageError and rethrow them.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Linq;
using System.Reflection;
using SupportTool.Commons;
using SupportTool.ConfigFiles;
using SupportTool.Controls;
using SupportTool.Forms;
using SupportTool.Sql;

namespace SupportTool.Displays
{
    public partial class NetworkSetting : ChildDisplay
    {
        /// <summary>
        /// Returns true when no other terminal has the same IPv4 address, IPv6 address or host
        /// name. Otherwise it returns false and leaves the matching box focused and selected, with
        /// strMsg set. For each terminal the checks run IPv4, then IPv6, then host name, so the
        /// first clash found decides the message. strMsg is not changed on success.
        /// </summary>
        public bool IsConsistency(ref string strMsg)
        {
            // Never set to true, so each early "return isConsistent" reports a clash.
            bool isConsistent = false;
            try
            {
                string ipv4Address = string.Empty;
                string ipv6Address = string.Empty;
                string hostName = string.Empty;
                string storedValue = string.Empty;
                ipv4Address = string.Empty;
                ipv4Address += m_IpAddress.txtIpAddress41.Text;
                ipv4Address = ipv4Address + "." + m_IpAddress.txtIpAddress42.Text;
                ipv4Address = ipv4Address + "." + m_IpAddress.txtIpAddress43.Text;
                ipv4Address = ipv4Address + "." + m_IpAddress.txtIpAddress44.Text;
                // Removing the dots turns "..." into an empty string, so a fully blank address
                // skips the IPv4 check. A partly filled one such as "10..." stays non-empty and is
                // compared as it is.
                if (string.IsNullOrEmpty(ipv4Address.Replace(".", "")))
                {
                    ipv4Address = string.Empty;
                }

                // IPv6 addresses are compared without regard to case because both sides are
                // lowercased (see the read below). IPv4 addresses and host names are compared
                // exactly, so host names that differ only in case do not count as duplicates.
                ipv6Address = m_IpAddress.txtIpAddress6.Text.ToLower();
                hostName = m_IpAddress.txtHostName.Text;
                foreach (string terminalBaseListKey in MainDataList.TerminalBaseList.Keys)
                {
                    // The terminal being edited is skipped so that its own stored values never
                    // count as a clash.
                    if (terminalBaseListKey == SSCommon.g_TerminalNumber)
                    {
                        continue;
                    }

                    if (!string.IsNullOrEmpty(ipv4Address))
                    {
                        storedValue = SSCommon.TBDataListRead(MainDataList.TerminalBaseList[terminalBaseListKey], "NE_IPV4_SRC_ADDR");
                        if (ipv4Address == storedValue)
                        {
                            m_IpAddress.txtIpAddress41.Focus();
                            m_IpAddress.txtIpAddress41.SelectAll();
                            strMsg = MessageCommon.MsgWarOverlapIpAddress;
                            return isConsistent;
                        }
                    }

                    if (!string.IsNullOrEmpty(ipv6Address))
                    {
                        storedValue = SSCommon.TBDataListRead(MainDataList.TerminalBaseList[terminalBaseListKey], "NE_IPV6_SRC_ADDR").ToLower();
                        if (ipv6Address == storedValue)
                        {
                            m_IpAddress.txtIpAddress6.Focus();
                            m_IpAddress.txtIpAddress6.SelectAll();
                            strMsg = MessageCommon.MsgWarOverlapIpAddress;
                            return isConsistent;
                        }
                    }

                    // This continue only skips the host-name check for the current terminal; the
                    // address checks above have already run.
                    if (string.IsNullOrEmpty(hostName))
                    {
                        continue;
                    }

                    storedValue = SSCommon.TBDataListRead(MainDataList.TerminalBaseList[terminalBaseListKey], "NE_HOST_NAME");
                    if (hostName == storedValue)
                    {
                        m_IpAddress.txtHostName.Focus();
                        m_IpAddress.txtHostName.SelectAll();
                        // The shared overlap message has its [ReplaceString] placeholder filled
                        // with the localized host-name label.
                        strMsg = MessageCommon.MsgWarOverlapName.Replace("[ReplaceString]", SSConstLanguage.LanguageData.NeLblHostName);
                        return isConsistent;
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                // The class and method name are logged with the exception, and the exception is
                // rethrown so the caller still sees the failure.
                SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
                throw;
            }
        }

        /// <summary>
        /// Saves the screen's IP address, host name and primary SIP values for g_TerminalNumber.
        /// Each value is written only where it differs from the stored one, and some changes
        /// trigger further updates. terminalList and terminalBaseDataList are passed by ref to the
        /// write helpers. SqlConn is passed on to every database and settings-file call.
        /// </summary>
        public void UpdateIPAddress(SQLiteConnection SqlConn)
        {
            try
            {
                TerminalDataList terminalList = MainDataList.TerminalList;
                TerminalBaseDataList terminalBaseDataList = MainDataList.TerminalBaseList[SSCommon.g_TerminalNumber];
                string ipv4Address = string.Empty;
                string ipv6Address = string.Empty;
                string primarySipIpv4 = string.Empty;
                string primarySipIpv6 = string.Empty;
                string subnetMask = string.Empty;
                // Unlike IsConsistency, the IPv4 string is built only when the first octet box is
                // filled. If it is empty, the address stays empty and is compared as an empty
                // value.
                if (!string.IsNullOrEmpty(m_IpAddress.txtIpAddress41.Text))
                {
                    ipv4Address = m_IpAddress.txtIpAddress41.Text;
                    ipv4Address = ipv4Address + "." + m_IpAddress.txtIpAddress42.Text;
                    ipv4Address = ipv4Address + "." + m_IpAddress.txtIpAddress43.Text;
                    ipv4Address = ipv4Address + "." + m_IpAddress.txtIpAddress44.Text;
                }

                ipv6Address = m_IpAddress.txtIpAddress6.Text;
                string hostName = m_IpAddress.txtHostName.Text;
                primarySipIpv4 = m_Sip.txtPrimIpv4.Text;
                primarySipIpv6 = m_Sip.txtPrimIpv6.Text;
                // The subnet mask is always joined, even when blank ("..."). It is compared with
                // the value read from TerminalList, not from the base list.
                subnetMask = m_IpAddress.txtSubMask41.Text;
                subnetMask = subnetMask + "." + m_IpAddress.txtSubMask42.Text;
                subnetMask = subnetMask + "." + m_IpAddress.txtSubMask43.Text;
                subnetMask = subnetMask + "." + m_IpAddress.txtSubMask44.Text;
                string storedIpv4Address = SSCommon.TBDataListRead(terminalBaseDataList, "NE_IPV4_SRC_ADDR");
                string storedIpv6Address = SSCommon.TBDataListRead(terminalBaseDataList, "NE_IPV6_SRC_ADDR");
                string storedHostName = SSCommon.TBDataListRead(terminalBaseDataList, "NE_HOST_NAME");
                string storedPrimarySipIpv4 = SSCommon.TBDataListRead(terminalBaseDataList, "NE_IPV4_PRIMARY_SIP_ADDR");
                string storedPrimarySipIpv6 = SSCommon.TBDataListRead(terminalBaseDataList, "NE_IPV6_PRIMARY_SIP_ADDR");
                string storedSubnetMask = SSCommon.TDataListRead(terminalList, "NE_SUBNET_MASK");
                // A changed IPv4 address writes the four octets and the joined address to
                // TerminalList, and the joined address to the base list. When IPv4 mode is
                // selected, WriteSettingFileMac is called with an empty value and
                // DeleteAssociationList runs for this terminal. The IPv6 branch below does the
                // same when IPv6 mode is selected.
                if (storedIpv4Address != ipv4Address)
                {
                    SSCommon.TDataListWrite(ref terminalList, "NE_IPV4_SRC_ADDR_1", m_IpAddress.txtIpAddress41.Text);
                    SSCommon.TDataListWrite(ref terminalList, "NE_IPV4_SRC_ADDR_2", m_IpAddress.txtIpAddress42.Text);
                    SSCommon.TDataListWrite(ref terminalList, "NE_IPV4_SRC_ADDR_3", m_IpAddress.txtIpAddress43.Text);
                    SSCommon.TDataListWrite(ref terminalList, "NE_IPV4_SRC_ADDR_4", m_IpAddress.txtIpAddress44.Text);
                    SSCommon.TDataListWrite(ref terminalList, "NE_IPV4_SRC_ADDR", ipv4Address);
                    SSCommon.TBDataListWrite(ref terminalBaseDataList, "NE_IPV4_SRC_ADDR", ipv4Address);
                    if (m_IpAddress.rbIpv4.Checked)
                    {
                        SSCommon.WriteSettingFileMac(SqlConn, SSCommon.g_TerminalNumber, string.Empty);
                        SSCommon.DeleteAssociationList(SSCommon.g_TerminalNumber);
                    }
                }

                // This comparison is case-sensitive, unlike the one in IsConsistency, so a change
                // of letter case alone counts as a change and is saved.
                if (storedIpv6Address != ipv6Address)
                {
                    SSCommon.TDataListWrite(ref terminalList, "NE_IPV6_SRC_ADDR", m_IpAddress.txtIpAddress6.Text);
                    SSCommon.TBDataListWrite(ref terminalBaseDataList, "NE_IPV6_SRC_ADDR", m_IpAddress.txtIpAddress6.Text);
                    if (m_IpAddress.rbIpv6.Checked)
                    {
                        SSCommon.WriteSettingFileMac(SqlConn, SSCommon.g_TerminalNumber, string.Empty);
                        SSCommon.DeleteAssociationList(SSCommon.g_TerminalNumber);
                    }
                }

                if (storedHostName != hostName)
                {
                    SSCommon.TDataListWrite(ref terminalList, "NE_HOST_NAME", m_IpAddress.txtHostName.Text);
                    SSCommon.TBDataListWrite(ref terminalBaseDataList, "NE_HOST_NAME", m_IpAddress.txtHostName.Text);
                }

                // If either primary SIP address changed, both are saved, and then every terminal
                // is visited so its SIP data can follow the new address.
                if (storedPrimarySipIpv4 != primarySipIpv4 || storedPrimarySipIpv6 != primarySipIpv6)
                {
                    Dictionary<string, string> sipAddresses = new Dictionary<string, string>();
                    Dictionary<string, List<string>> addressBook = new Dictionary<string, List<string>>();
                    Dictionary<string, string> ringToneKind = new Dictionary<string, string>();
                    string[] terminalNumbers = MainDataList.TerminalBaseList.Keys.ToArray();
                    TerminalBaseDataList targetBaseDataList = null;
                    TerminalDataList termData = null;
                    string deviceType = string.Empty;
                    string deviceTypeName = string.Empty;
                    List<string> updateKeys = null;
                    SSCommon.TDataListWrite(ref terminalList, "NE_IPV4_PRIMARY_SIP_ADDR", m_Sip.txtPrimIpv4.Text);
                    SSCommon.TBDataListWrite(ref terminalBaseDataList, "NE_IPV4_PRIMARY_SIP_ADDR", m_Sip.txtPrimIpv4.Text);
                    SSCommon.TDataListWrite(ref terminalList, "NE_IPV6_PRIMARY_SIP_ADDR", m_Sip.txtPrimIpv6.Text);
                    SSCommon.TBDataListWrite(ref terminalBaseDataList, "NE_IPV6_PRIMARY_SIP_ADDR", m_Sip.txtPrimIpv6.Text);
                    sipAddresses.Add(SSCommon.g_TerminalNumber, m_Sip.txtPrimIpv4.Text + "&&&" + m_Sip.txtPrimIpv6.Text);
                    for (int i = 0; i < terminalNumbers.Length; i++)
                    {
                        targetBaseDataList = MainDataList.TerminalBaseList[terminalNumbers[i]];
                        deviceType = SSCommon.TBDataListRead(targetBaseDataList, "BI_DEVICE_TYPE");
                        deviceTypeName = MainDataList.DeviceTypes[deviceType].KeyName;
                        // The two dictionaries are reused and cleared on each pass so that entries
                        // from the previous terminal do not carry over.
                        addressBook.Clear();
                        ringToneKind.Clear();
                        // Terminals whose release type is "IX" are skipped entirely.
                        if (!(SSCommon.ChkReleaseType(targetBaseDataList) == "IX"))
                        {
                            if (terminalNumbers[i] == SSCommon.g_TerminalNumber)
                            {
                                // The current terminal uses the in-memory list being edited, so
                                // the SIP change lands there directly. Other terminals get a fresh
                                // list, initialised and then filled from the database through
                                // IsDBDataMinimumRead, starting from the primary SIP key.
                                termData = terminalList;
                            }
                            else
                            {
                                termData = new TerminalDataList();
                                SSCommon.SettingDataInit(ref termData);
                                SSCommon.IsDBDataMinimumRead(SqlConn, terminalNumbers[i], ref termData, "NE_IPV4_PRIMARY_SIP_ADDR", false, null);
                                // updateKeys limits which settings are rewritten for that
                                // terminal. For devices that IsNewIXInterphone accepts, the
                                // address book and ring tone kind are also loaded and their keys
                                // are added.
                                updateKeys = new List<string>(SQLConst.ListKey_IPV4_PRIMARY_SIP_ADDR);
                                if (Device.IsNewIXInterphone(deviceTypeName))
                                {
                                    SSCommon.DBAddressBookDataRead(SqlConn, terminalNumbers[i], ref addressBook);
                                    termData.AddressBook = addressBook;
                                    SSCommon.DBRingToneKindDataRead(SqlConn, terminalNumbers[i], ref ringToneKind);
                                    termData.RingToneKind = ringToneKind;
                                    updateKeys.Add("SI_ADDRESS_BOOK_VER3");
                                    updateKeys.Add("CA_RING_TONE_KIND");
                                }
                            }

                            // The settings file is rewritten only for other terminals, and only
                            // when ChangeSipPrimaryIPAddress returns true. The current terminal's
                            // changes stay in terminalList.
                            if (SSCommon.ChangeSipPrimaryIPAddress(SqlConn, terminalNumbers[i], ref termData, sipAddresses, deviceTypeName) && !(terminalNumbers[i] == SSCommon.g_TerminalNumber))
                            {
                                SSCommon.ReadWriteSettingFile(SqlConn, terminalNumbers[i], termData, targetBaseDataList, null, updateKeys, false);
                            }
                        }
                    }
                }

                // Resets the MAC setting and the association list only when the system
                // transmission is "IPv4", IPv4 mode is selected, cmbIpv4's value is "2" and the
                // subnet mask has changed.
                if ("IPv4" == MainDataList.SystemData.Transmission && m_IpAddress.rbIpv4.Checked && "2" == SSCommon.TryParseString(m_IpAddress.cmbIpv4.SelectedValue) && storedSubnetMask != subnetMask)
                {
                    SSCommon.WriteSettingFileMac(SqlConn, SSCommon.g_TerminalNumber, string.Empty);
                    SSCommon.DeleteAssociationList(SSCommon.g_TerminalNumber);
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and rethrown here too.
                SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
                throw;
            }
        }
    }
}
