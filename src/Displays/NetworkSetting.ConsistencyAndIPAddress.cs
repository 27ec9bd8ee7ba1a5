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
        /// Returns true when no other terminal already uses the entered IPv4 address, IPv6 address
        /// or host name. On a clash it returns false, sets strMsg to the warning text and moves
        /// focus to the clashing field with its text selected.
        /// </summary>
        public bool IsConsistency(ref string strMsg)
        {
            // Never set to true, so each early "return flag" reports a clash.
            bool flag = false;
            try
            {
                string value = string.Empty;
                string text = string.Empty;
                string text2 = string.Empty;
                string text3 = string.Empty;
                value = string.Empty;
                value += m_IpAddress.txtIpAddress41.Text;
                value = value + "." + m_IpAddress.txtIpAddress42.Text;
                value = value + "." + m_IpAddress.txtIpAddress43.Text;
                value = value + "." + m_IpAddress.txtIpAddress44.Text;
                // With all four octet boxes empty the joined value is "...", so only the dots are
                // left. It is then treated as no address and the IPv4 check is skipped.
                if (string.IsNullOrEmpty(value.Replace(".", "")))
                {
                    value = string.Empty;
                }

                // IPv6 is lower-cased on both sides, so "FE80::1" clashes with "fe80::1". Host
                // names are compared case-sensitively.
                text = m_IpAddress.txtIpAddress6.Text.ToLower();
                text2 = m_IpAddress.txtHostName.Text;
                foreach (string terminalBaseListKey in MainDataList.TerminalBaseList.Keys)
                {
                    // The terminal being edited is skipped, so keeping its own current values is
                    // never reported as a clash.
                    if (terminalBaseListKey == SSCommon.g_TerminalNumber)
                    {
                        continue;
                    }

                    if (!string.IsNullOrEmpty(value))
                    {
                        text3 = SSCommon.TBDataListRead(MainDataList.TerminalBaseList[terminalBaseListKey], "NE_IPV4_SRC_ADDR");
                        if (value == text3)
                        {
                            m_IpAddress.txtIpAddress41.Focus();
                            m_IpAddress.txtIpAddress41.SelectAll();
                            strMsg = MessageCommon.MsgWarOverlapIpAddress;
                            return flag;
                        }
                    }

                    if (!string.IsNullOrEmpty(text))
                    {
                        text3 = SSCommon.TBDataListRead(MainDataList.TerminalBaseList[terminalBaseListKey], "NE_IPV6_SRC_ADDR").ToLower();
                        if (text == text3)
                        {
                            m_IpAddress.txtIpAddress6.Focus();
                            m_IpAddress.txtIpAddress6.SelectAll();
                            strMsg = MessageCommon.MsgWarOverlapIpAddress;
                            return flag;
                        }
                    }

                    // An empty host name is never checked. Because the checks run in the order
                    // IPv4, IPv6, host name, only the first clash found is reported.
                    if (string.IsNullOrEmpty(text2))
                    {
                        continue;
                    }

                    text3 = SSCommon.TBDataListRead(MainDataList.TerminalBaseList[terminalBaseListKey], "NE_HOST_NAME");
                    if (text2 == text3)
                    {
                        m_IpAddress.txtHostName.Focus();
                        m_IpAddress.txtHostName.SelectAll();
                        strMsg = MessageCommon.MsgWarOverlapName.Replace("[ReplaceString]", SSConstLanguage.LanguageData.NeLblHostName);
                        return flag;
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                // The error is logged, then rethrown so the caller still sees the failure.
                SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
                throw;
            }
        }

        /// <summary>
        /// Writes only the values that differ from the stored ones to the terminal lists. A change
        /// of primary SIP address is also passed on to the other terminals' settings.
        /// </summary>
        public void UpdateIPAddress(SQLiteConnection SqlConn)
        {
            try
            {
                TerminalDataList terminalList = MainDataList.TerminalList;
                TerminalBaseDataList terminalBaseDataList = MainDataList.TerminalBaseList[SSCommon.g_TerminalNumber];
                string text = string.Empty;
                string value = string.Empty;
                string text3 = string.Empty;
                string text4 = string.Empty;
                string text5 = string.Empty;
                // The IPv4 address is built only when the first octet box has text. Otherwise it
                // stays empty and is compared against the stored address as "".
                if (!string.IsNullOrEmpty(m_IpAddress.txtIpAddress41.Text))
                {
                    text = m_IpAddress.txtIpAddress41.Text;
                    text = text + "." + m_IpAddress.txtIpAddress42.Text;
                    text = text + "." + m_IpAddress.txtIpAddress43.Text;
                    text = text + "." + m_IpAddress.txtIpAddress44.Text;
                }

                value = m_IpAddress.txtIpAddress6.Text;
                string text6 = m_IpAddress.txtHostName.Text;
                text3 = m_Sip.txtPrimIpv4.Text;
                text4 = m_Sip.txtPrimIpv6.Text;
                text5 = m_IpAddress.txtSubMask41.Text;
                text5 = text5 + "." + m_IpAddress.txtSubMask42.Text;
                text5 = text5 + "." + m_IpAddress.txtSubMask43.Text;
                text5 = text5 + "." + m_IpAddress.txtSubMask44.Text;
                string text7 = SSCommon.TBDataListRead(terminalBaseDataList, "NE_IPV4_SRC_ADDR");
                string text8 = SSCommon.TBDataListRead(terminalBaseDataList, "NE_IPV6_SRC_ADDR");
                string text9 = SSCommon.TBDataListRead(terminalBaseDataList, "NE_HOST_NAME");
                string text10 = SSCommon.TBDataListRead(terminalBaseDataList, "NE_IPV4_PRIMARY_SIP_ADDR");
                string text11 = SSCommon.TBDataListRead(terminalBaseDataList, "NE_IPV6_PRIMARY_SIP_ADDR");
                // The subnet mask is read from the terminal list; the other stored values come
                // from the base list.
                string text12 = SSCommon.TDataListRead(terminalList, "NE_SUBNET_MASK");
                if (text7 != text)
                {
                    SSCommon.TDataListWrite(ref terminalList, "NE_IPV4_SRC_ADDR_1", m_IpAddress.txtIpAddress41.Text);
                    SSCommon.TDataListWrite(ref terminalList, "NE_IPV4_SRC_ADDR_2", m_IpAddress.txtIpAddress42.Text);
                    SSCommon.TDataListWrite(ref terminalList, "NE_IPV4_SRC_ADDR_3", m_IpAddress.txtIpAddress43.Text);
                    SSCommon.TDataListWrite(ref terminalList, "NE_IPV4_SRC_ADDR_4", m_IpAddress.txtIpAddress44.Text);
                    SSCommon.TDataListWrite(ref terminalList, "NE_IPV4_SRC_ADDR", text);
                    SSCommon.TBDataListWrite(ref terminalBaseDataList, "NE_IPV4_SRC_ADDR", text);
                    // This reset runs only when the changed address family is the one selected,
                    // here IPv4. It is the same reset used for IPv6 and for a changed subnet mask.
                    if (m_IpAddress.rbIpv4.Checked)
                    {
                        SSCommon.WriteSettingFileMac(SqlConn, SSCommon.g_TerminalNumber, string.Empty);
                        SSCommon.DeleteAssociationList(SSCommon.g_TerminalNumber);
                    }
                }

                if (text8 != value)
                {
                    SSCommon.TDataListWrite(ref terminalList, "NE_IPV6_SRC_ADDR", m_IpAddress.txtIpAddress6.Text);
                    SSCommon.TBDataListWrite(ref terminalBaseDataList, "NE_IPV6_SRC_ADDR", m_IpAddress.txtIpAddress6.Text);
                    if (m_IpAddress.rbIpv6.Checked)
                    {
                        SSCommon.WriteSettingFileMac(SqlConn, SSCommon.g_TerminalNumber, string.Empty);
                        SSCommon.DeleteAssociationList(SSCommon.g_TerminalNumber);
                    }
                }

                if (text9 != text6)
                {
                    SSCommon.TDataListWrite(ref terminalList, "NE_HOST_NAME", m_IpAddress.txtHostName.Text);
                    SSCommon.TBDataListWrite(ref terminalBaseDataList, "NE_HOST_NAME", m_IpAddress.txtHostName.Text);
                }

                if (text10 != text3 || text11 != text4)
                {
                    Dictionary<string, string> dictionary = new Dictionary<string, string>();
                    Dictionary<string, List<string>> dictionary2 = new Dictionary<string, List<string>>();
                    Dictionary<string, string> dictionary3 = new Dictionary<string, string>();
                    // The keys are copied first, so the loop walks a fixed list of terminal
                    // numbers.
                    string[] array = MainDataList.TerminalBaseList.Keys.ToArray();
                    TerminalBaseDataList terminalBaseDataList2 = null;
                    TerminalDataList termData = null;
                    string text13 = string.Empty;
                    string text14 = string.Empty;
                    List<string> list = null;
                    SSCommon.TDataListWrite(ref terminalList, "NE_IPV4_PRIMARY_SIP_ADDR", m_Sip.txtPrimIpv4.Text);
                    SSCommon.TBDataListWrite(ref terminalBaseDataList, "NE_IPV4_PRIMARY_SIP_ADDR", m_Sip.txtPrimIpv4.Text);
                    SSCommon.TDataListWrite(ref terminalList, "NE_IPV6_PRIMARY_SIP_ADDR", m_Sip.txtPrimIpv6.Text);
                    SSCommon.TBDataListWrite(ref terminalBaseDataList, "NE_IPV6_PRIMARY_SIP_ADDR", m_Sip.txtPrimIpv6.Text);
                    dictionary.Add(SSCommon.g_TerminalNumber, m_Sip.txtPrimIpv4.Text + "&&&" + m_Sip.txtPrimIpv6.Text);
                    for (int i = 0; i < array.Length; i++)
                    {
                        terminalBaseDataList2 = MainDataList.TerminalBaseList[array[i]];
                        text13 = SSCommon.TBDataListRead(terminalBaseDataList2, "BI_DEVICE_TYPE");
                        text14 = MainDataList.DeviceTypes[text13].KeyName;
                        // The same dictionaries are reused for every terminal, so they are emptied
                        // before each read.
                        dictionary2.Clear();
                        dictionary3.Clear();
                        // Terminals whose release type is "IX" are not updated.
                        if (!(SSCommon.ChkReleaseType(terminalBaseDataList2) == "IX"))
                        {
                            if (array[i] == SSCommon.g_TerminalNumber)
                            {
                                // The edited terminal uses the in-memory list, which already holds
                                // the new SIP addresses.
                                termData = terminalList;
                            }
                            else
                            {
                                termData = new TerminalDataList();
                                SSCommon.SettingDataInit(ref termData);
                                // Other terminals load only the primary SIP key. The address book
                                // and ring tone kind are also loaded for new IX interphones, and
                                // their keys are added to the keys to be written.
                                SSCommon.IsDBDataMinimumRead(SqlConn, array[i], ref termData, "NE_IPV4_PRIMARY_SIP_ADDR", false, null);
                                list = new List<string>(SQLConst.ListKey_IPV4_PRIMARY_SIP_ADDR);
                                if (Device.IsNewIXInterphone(text14))
                                {
                                    SSCommon.DBAddressBookDataRead(SqlConn, array[i], ref dictionary2);
                                    termData.AddressBook = dictionary2;
                                    SSCommon.DBRingToneKindDataRead(SqlConn, array[i], ref dictionary3);
                                    termData.RingToneKind = dictionary3;
                                    list.Add("SI_ADDRESS_BOOK_VER3");
                                    list.Add("CA_RING_TONE_KIND");
                                }
                            }

                            // The settings file is written only for other terminals, and only when
                            // ChangeSipPrimaryIPAddress returns true.
                            if (SSCommon.ChangeSipPrimaryIPAddress(SqlConn, array[i], ref termData, dictionary, text14) && !(array[i] == SSCommon.g_TerminalNumber))
                            {
                                SSCommon.ReadWriteSettingFile(SqlConn, array[i], termData, terminalBaseDataList2, (List<string>)null, list, false);
                            }
                        }
                    }
                }

                // A changed subnet mask triggers the reset only when the system transmission is
                // IPv4, IPv4 is selected, and the IPv4 combo value is "2".
                if ("IPv4" == MainDataList.SystemData.Transmission && m_IpAddress.rbIpv4.Checked && "2" == SSCommon.TryParseString(m_IpAddress.cmbIpv4.SelectedValue) && text12 != text5)
                {
                    SSCommon.WriteSettingFileMac(SqlConn, SSCommon.g_TerminalNumber, string.Empty);
                    SSCommon.DeleteAssociationList(SSCommon.g_TerminalNumber);
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
                throw;
            }
        }
    }
}
