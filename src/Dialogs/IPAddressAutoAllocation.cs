/*
 * Gives each checked station in the grid the next free address, starting from the entered address,
 * then writes the results and closes with OK. The mode is fixed at construction: "IPv4" in the
 * system data means IPv4 with a subnet, and any other value means IPv6. btnExe_Click validates the
 * input, collects the current addresses of the unchecked stations as taken, and assigns addresses
 * one station at a time in grid order, adding each to the taken list. If any station cannot get an
 * address, the handler returns before anything is written.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SupportTool.Commons;
using SupportTool.ConfigFiles;
using SupportTool.Sql;
using static SupportTool.Commons.SSConstLanguage;

namespace SupportTool.Dialogs
{
    /// <summary>
    /// IPアドレス自動付与ダイアログ
    /// </summary>
    /// <remarks>
    /// Gives the selected stations consecutive addresses from the entered start address (IPv4
    /// within the subnet, or IPv6), skipping addresses that other stations already use.
    /// </remarks>
    public partial class IPAddressAutoAllocation : SupportTool.Forms.DialogDisplay
    {
        /// <summary>ウィザードからの呼出し</summary>
        private bool m_WizardFlg;
        /// <summary>IPv4で割当てる</summary>
        private bool m_IPv4;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="blnWizardFlg">ウィザードからの呼出し:true</param>
        public IPAddressAutoAllocation(bool blnWizardFlg)
        {
            try
            {
                SSCommon.WriteLog("Debug::IPAddressAutoAllocation::" + MethodBase.GetCurrentMethod().Name + "::START:");
                // Stored only for the log lines in this class.
                m_WizardFlg = blnWizardFlg;
                // An exact, case-sensitive match; every other value, including an empty one,
                // selects IPv6.
                m_IPv4 = MainDataList.SystemData.Transmission.Equals("IPv4");
                InitializeComponent();
                this.Text = LanguageData.CmnMainCaption + " - [" + LanguageData.DlgTitleAutoIp + "]";
                this.Font = new Font(SSCommon.g_DefaultFont, 9);
                this.lblTitle.Font = new Font(SSCommon.g_DefaultFont, 14.25F, FontStyle.Bold);
                this.lblTitle.Text = LanguageData.IpAutoLblDisplayTitle;
                this.lblText1.Text = LanguageData.IpAutoLblText_1;
                this.lblAddress.Text = m_IPv4 ? LanguageData.IpAutoLblIPv4Address : LanguageData.IpAutoLblIPv6Address;
                this.lblSubnet.Text = LanguageData.IpAutoLblSubNetMask;
                this.lblText2.Text = LanguageData.IpAutoLblText_2;
                this.lblText3.Text = LanguageData.IpAutoLblText_3;
                this.btnExe.Text = LanguageData.IpAutoBtnExec;
                this.btnCancel.Text = LanguageData.DlgCommonBtnCancel;
                // サブネットマスクはIPv4のみ
                this.lblSubnet.Visible = m_IPv4;
                this.txtSubnet.Visible = m_IPv4;
                // Tells IsInputItem in btnExe_Click which item rule to check the text against.
                this.txtAddress.KeyName = m_IPv4 ? "NE_IPV4_SRC_ADDR" : "NE_IPV6_SRC_ADDR";
                this.txtSubnet.KeyName = "NE_SUBNET_MASK";

                // Fills the grid with all terminals, then checks every data row below the fixed
                // header rows, so by default every terminal is renumbered.
                TerminalDelete.FillTerminalGrid(this.gdTerList, null);
                for (int i = this.gdTerList.Rows.Fixed; i < this.gdTerList.Rows.Count; i++)
                {
                    this.gdTerList.SetCellCheck(i, TerminalDelete.COL_SELECT, C1.Win.C1FlexGrid.CheckEnum.Checked);
                }

                this.btnExe.Click += new EventHandler(this.btnExe_Click);
                this.btnCancel.Click += (s, e) => { this.DialogResult = DialogResult.Cancel; this.Close(); };
                SSCommon.SetControlText(this.Controls, this.Name);
                SSCommon.WriteLog("Debug::IPAddressAutoAllocation::" + MethodBase.GetCurrentMethod().Name + "::END  :");
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
                throw;
            }
        }

        /// <summary>
        /// 実行ボタン押下
        /// </summary>
        private void btnExe_Click(object sender, EventArgs e)
        {
            try
            {
                SSCommon.WriteLog("Response::IPAddressAutoAllocation::" + MethodBase.GetCurrentMethod().Name + "::START Wizard=[" + m_WizardFlg + "]");
                ErrChkCommon cErrChk = new ErrChkCommon();
                string strAddress = this.txtAddress.Text.Trim();
                string strSubnet = this.txtSubnet.Text.Trim();
                if (string.IsNullOrEmpty(strAddress))
                {
                    SSCommon.MessageWarning(MessageCommon.MsgWarIPAutoNoInputIP);
                    return;
                }
                if (m_IPv4 && string.IsNullOrEmpty(strSubnet))
                {
                    SSCommon.MessageWarning(MessageCommon.MsgWarIPAutoNoInputSubnet);
                    return;
                }
                int[] ip = null;
                int[] subnet = null;
                if (m_IPv4)
                {
                    // The split count guarantees four octets, which the int arrays and ip[3] below
                    // rely on.
                    if (!SSCommon.Ipv4FormatCheck(strAddress) || strAddress.Split('.').Length != 4 || !cErrChk.IsInputItem(this.txtAddress.KeyName, strAddress, false))
                    {
                        SSCommon.MessageWarning(MessageCommon.MsgWarIPAutoInputIPErr);
                        return;
                    }
                    if (!SSCommon.Ipv4FormatCheck(strSubnet) || strSubnet.Split('.').Length != 4 || !cErrChk.IsInputItem(this.txtSubnet.KeyName, strSubnet, false))
                    {
                        SSCommon.MessageWarning(MessageCommon.MsgWarIPAutoInputSubnetErr);
                        return;
                    }
                    ip = strAddress.Split('.').Select(SSCommon.TryParseInt32).ToArray();
                    subnet = strSubnet.Split('.').Select(SSCommon.TryParseInt32).ToArray();
                    if (!SSCommon.IsMaxIPv4(ip, "IPAddressAutoAllocation"))
                    {
                        SSCommon.MessageWarning(MessageCommon.MsgWarIPAutoInputIPErr);
                        return;
                    }
                }
                else if (!cErrChk.IsInputItem(this.txtAddress.KeyName, strAddress, false))
                {
                    SSCommon.MessageWarning(MessageCommon.MsgWarIPAutoInputIPErr);
                    return;
                }

                // Stops when the result is zero or less. The helper is given both the no-selection
                // warning and the confirmation message.
                if (SSCommon.chkGridSelect(this.gdTerList, TerminalDelete.COL_SELECT, MessageCommon.MsgWarIPAutoNotSelect, MessageCommon.MsgConfIPAuto) <= 0)
                {
                    return;
                }

                // 選択外の端末が使用中のアドレスは割当てない
                string strIPKey = m_IPv4 ? "NE_IPV4_SRC_ADDR" : "NE_IPV6_SRC_ADDR";
                // Both lists follow grid row order, so addresses are handed out in that order.
                List<string> selected = new List<string>();
                List<string> used = new List<string>();
                for (int i = this.gdTerList.Rows.Fixed; i < this.gdTerList.Rows.Count; i++)
                {
                    string strNo = SSCommon.TryParseString(this.gdTerList.GetData(i, TerminalDelete.COL_NUMBER));
                    if (this.gdTerList.GetCellCheck(i, TerminalDelete.COL_SELECT) == C1.Win.C1FlexGrid.CheckEnum.Checked)
                    {
                        selected.Add(strNo);
                    }
                    else
                    {
                        // Unchecked terminals keep their address, so it is looked up by terminal
                        // number and treated as taken.
                        used.Add(SSCommon.TBDataListRead(MainDataList.TerminalBaseList[strNo], strIPKey));
                    }
                }

                Dictionary<string, string> allocation = new Dictionary<string, string>();
                if (m_IPv4)
                {
                    int[] iMax = new int[4];
                    // Fills iMax through ref from the start address and subnet; FindNextIPv4 uses
                    // it as the upper bound.
                    SSCommon.CreateMaxIP(ip, subnet, ref iMax);
                    foreach (string strNo in selected)
                    {
                        while (!SSCommon.IsEnabledNetworkAddress(subnet, ip) || SSCommon.IsOverlapIPv4(string.Join(".", ip), used))
                        {
                            ip[3]++;
                            // False means the range has no free address left; the handler returns,
                            // so no station is written.
                            if (!SSCommon.FindNextIPv4(iMax, ref ip, "IPAddressAutoAllocation"))
                            {
                                SSCommon.MessageWarning(MessageCommon.MsgWarIPAutoNoAllocIpv4);
                                return;
                            }
                        }
                        allocation.Add(strNo, string.Join(".", ip));
                        // Marks the address as taken. ip is not advanced after an assignment, so
                        // without this line every station would get the same address.
                        used.Add(string.Join(".", ip));
                    }
                }
                else
                {
                    // IPv6 has no network check; an address is free when its ChangeV6AllZero
                    // string is not already in the taken list.
                    string[] adds = SSCommon.ChangeStringv6(strAddress);
                    foreach (string strNo in selected)
                    {
                        while (used.Contains(SSCommon.ChangeV6AllZero(adds)))
                        {
                            if (!SSCommon.FindNextIPv6(ref adds))
                            {
                                SSCommon.MessageWarning(MessageCommon.MsgWarIPAutoNoAllocIpv6);
                                return;
                            }
                        }
                        allocation.Add(strNo, SSCommon.ChangeV6AllZero(adds));
                        // Marks the address as taken, for the same reason as in the IPv4 branch.
                        used.Add(SSCommon.ChangeV6AllZero(adds));
                    }
                }

                // The writes start only after every selected station has an address.
                foreach (string strNo in allocation.Keys)
                {
                    // IPv4: an empty gateway is left as it is. IPv6: the gateway is always
                    // written, so the current one is passed ("::" stands for none).
                    string strGateway = string.Empty;
                    if (!m_IPv4)
                    {
                        strGateway = SSCommon.DBDataRead(SQLConst.g_SqlConn, strNo, "NE_IPV6_DEFAULT_GATEWAY");
                        strGateway = string.IsNullOrEmpty(strGateway) ? "::" : strGateway;
                    }
                    // strIPKey picks the IPv4 or IPv6 address item; the subnet is passed only in
                    // IPv4 mode.
                    SSCommon.WriteSettingFileIP(SQLConst.g_SqlConn, strNo, allocation[strNo], m_IPv4 ? strSubnet : string.Empty, strGateway, strIPKey);
                }
                // Reached only when every write succeeded.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                // Shows the error without rethrowing or closing, so the dialog stays open; writes
                // already made are kept.
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
            finally
            {
                // Runs on every exit, including the early returns after warnings.
                SSCommon.WriteLog("Response::IPAddressAutoAllocation::" + MethodBase.GetCurrentMethod().Name + "::END");
            }
        }
    }
}
