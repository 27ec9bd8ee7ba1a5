/*
 * Validates every input on the network settings screen before the values are accepted. It walks
 * the child panels in a fixed order: host name; IPv4 address, mask and gateway; IPv4 DNS, SIP,
 * multicast and NTP servers; their IPv6 counterparts; SIP accounts and timers; image and sound RTP
 * port ranges; packet buffering, VLAN and TOS values; and NTP ports. IsInputData stops at the
 * first failing field, focuses and selects that control, and leaves the user-facing text in the
 * ref string strMsg. Single-field rules come from ErrChkCommon and SSCommon helpers. Cross-field
 * rules such as host part, subnet membership, server order and port ranges are checked here.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Windows.Forms;

using SupportTool.Forms;
using SupportTool.Commons;
using SupportTool.ConfigFiles;
using SupportTool.PhoneServiceMods;

namespace SupportTool.Displays
{
    public partial class NetworkSetting : ChildDisplay
    {
        /// <summary>
        /// ネットワーク設定画面のチェック処理
        /// </summary>
        public Boolean IsInputData(ref String strMsg)
        {
            // bolRet stays false unless control reaches the single true assignment at the end of
            // the do block. Every failing check leaves through break, so the method returns false
            // with strMsg set and a control focused. On success this method does not clear strMsg,
            // so it holds whatever the caller passed in or the helpers left there.
            Boolean bolRet = false;
            // Any exception thrown inside, for example a FormatException from IPAddress.Parse,
            // goes to the catch at the bottom. There it is logged and rethrown, so callers get an
            // exception rather than a false result.
            try
            {
                // A fresh ErrChkCommon is created on every call. It serves all per-field checks
                // and the IPv4 relationship and RTP port range checks, and nothing from it is kept
                // after the method returns.
                SupportTool.Commons.ErrChkCommon tmpCmn = new SupportTool.Commons.ErrChkCommon();
                // strIpAddress is reused. First it holds the dotted device address built from the
                // four octet boxes, later the dotted primary and then secondary DNS address. The
                // gateway relationship checks read the device address from it, so the DNS blocks,
                // which overwrite it, must stay after the gateway block.
                String strIpAddress = String.Empty;
                // Scratch list for the four octet strings of one address, handed to
                // CheckArrayOctetData. Every user clears it before filling it, so no entries carry
                // over between the DNS and multicast checks.
                List<string> lstOctetText = new List<string>();
                // Holds the Int32 result of CheckRtpPortNumber, which is compared against
                // CheckRtpPortNumberRet members cast to Int32. The starting -1 is always
                // overwritten before any comparison reads it.
                Int32 iRet = -1;
                // bolIsPhone is true only when m_ReleaseType equals the literal compared below. It
                // is passed as the extra IsNotErrInputData argument for SIP and NTP server address
                // boxes only. Every other field uses the three-argument call, so release type can
                // affect just those server fields.
                Boolean bolIsPhone = false;
                if ("IX" == m_ReleaseType)
                {
                    bolIsPhone = true;
                }

                // do { } while (false) runs its body exactly once and acts as a block that can be
                // left early. Each failing check ends in break, which skips all later checks and
                // the final bolRet = true. A new check must go before that assignment, and its
                // failure branch must end in break.
                do
                {
                    // ホスト名(ドメイン名)
                    if (!String.IsNullOrEmpty(this.m_IpAddress.txtHostName.Text))
                    {
                        // The host name is optional and is only validated when the box is not
                        // empty. On failure the helper's own message in strMsg is kept as is, with
                        // no MakeNWErrMessage wrapping, unlike the IPv4 address fields that
                        // follow.
                        if (!tmpCmn.IsNotErrInputData(this.m_IpAddress.txtHostName, this.m_IpAddress.lblHostName.Text, ref strMsg))
                        {
                            // Focus followed by SelectAll puts the caret in the failing box with
                            // its text highlighted, so the user can retype at once. The same pair
                            // closes almost every failure branch in this method.
                            this.m_IpAddress.txtHostName.Focus();
                            this.m_IpAddress.txtHostName.SelectAll();
                            break;
                        }
                    }

                    // IPv4入力項目チェック
                    var ipv4Mode = string.Empty;
                    // ipv4Mode is read from the combo that belongs to the selected radio button:
                    // cmbIpv4 when IPv4 is chosen, otherwise cmbIpv6. TryParseString turns the
                    // SelectedValue object into a string so it can be compared with the literal
                    // "2" in the conditions below.
                    if (this.m_IpAddress.rbIpv4.Checked)
                    {
                        ipv4Mode = SupportTool.Commons.SSCommon.TryParseString(this.m_IpAddress.cmbIpv4.SelectedValue);
                    }
                    else
                    {
                        ipv4Mode = SupportTool.Commons.SSCommon.TryParseString(this.m_IpAddress.cmbIpv6.SelectedValue);
                    }

                    // exceptIpv6 is true when the stored system Transmission setting equals
                    // "IPv4". Then the IPv4 address and mask become required even when the IPv6
                    // radio button is selected. Also, the IPv4 radio button no longer forces the
                    // IPv6 address check further down.
                    bool exceptIpv6 = SupportTool.ConfigFiles.MainDataList.SystemData.Transmission.Equals("IPv4");
                    // The four IPv4 address octets are validated in two cases. Either the address
                    // is required (IPv4 chosen with mode "2", or IPv6 chosen while transmission is
                    // IPv4 only), or any octet box holds text. Example: mode is not "2" and only
                    // txtIpAddress43 holds "10". The block still runs and every box is checked, so
                    // a partly typed address is examined in full.
                    if ((this.m_IpAddress.rbIpv4.Checked && ipv4Mode.Equals("2")) ||
                       (exceptIpv6 && this.m_IpAddress.rbIpv6.Checked) ||
                        !string.IsNullOrEmpty(this.m_IpAddress.txtIpAddress41.Text) ||
                        !string.IsNullOrEmpty(this.m_IpAddress.txtIpAddress42.Text) ||
                        !string.IsNullOrEmpty(this.m_IpAddress.txtIpAddress43.Text) ||
                        !string.IsNullOrEmpty(this.m_IpAddress.txtIpAddress44.Text))
                    {
                        // IPアドレス
                        if (!tmpCmn.IsNotErrInputData(this.m_IpAddress.txtIpAddress41, this.m_IpAddress.lblIpv4.Text, ref strMsg))
                        {
                            // When IsNotErrInputData fails it has already been given strMsg by
                            // ref. MakeNWErrMessage then receives the same ref string with the
                            // NE_ADDRESS_SET_METHOD key, the panel label and the field label. The
                            // text the user sees is whatever MakeNWErrMessage leaves in strMsg.
                            MakeNWErrMessage("NE_ADDRESS_SET_METHOD", this.m_IpAddress.lblIpv4Address.Text, this.m_IpAddress.lblIpv4.Text, ref strMsg);
                            this.m_IpAddress.txtIpAddress41.Focus();
                            this.m_IpAddress.txtIpAddress41.SelectAll();
                            break;
                        }
                        // CheckOctetData is a second, octet-level test on the raw text. It only
                        // runs after IsNotErrInputData accepted the box. A failure reports the
                        // same message and focuses the same box as the first test.
                        if (!SupportTool.Commons.SSCommon.CheckOctetData(this.m_IpAddress.txtIpAddress41.Text))
                        {
                            MakeNWErrMessage("NE_ADDRESS_SET_METHOD", this.m_IpAddress.lblIpv4Address.Text, this.m_IpAddress.lblIpv4.Text, ref strMsg);
                            this.m_IpAddress.txtIpAddress41.Focus();
                            this.m_IpAddress.txtIpAddress41.SelectAll();
                            break;
                        }
                        // The second octet gets the same two-step test. Because the octets are
                        // tested left to right and the first failure breaks, the box that receives
                        // focus is always the leftmost bad one.
                        if (!tmpCmn.IsNotErrInputData(this.m_IpAddress.txtIpAddress42, this.m_IpAddress.lblIpv4.Text, ref strMsg))
                        {
                            MakeNWErrMessage("NE_ADDRESS_SET_METHOD", this.m_IpAddress.lblIpv4Address.Text, this.m_IpAddress.lblIpv4.Text, ref strMsg);
                            this.m_IpAddress.txtIpAddress42.Focus();
                            this.m_IpAddress.txtIpAddress42.SelectAll();
                            break;
                        }
                        if (!SupportTool.Commons.SSCommon.CheckOctetData(this.m_IpAddress.txtIpAddress42.Text))
                        {
                            MakeNWErrMessage("NE_ADDRESS_SET_METHOD", this.m_IpAddress.lblIpv4Address.Text, this.m_IpAddress.lblIpv4.Text, ref strMsg);
                            this.m_IpAddress.txtIpAddress42.Focus();
                            this.m_IpAddress.txtIpAddress42.SelectAll();
                            break;
                        }
                        // The third octet follows the same pattern. Any change to the rule for one
                        // octet has to be repeated for all four boxes, since each has its own copy
                        // of the checks.
                        if (!tmpCmn.IsNotErrInputData(this.m_IpAddress.txtIpAddress43, this.m_IpAddress.lblIpv4.Text, ref strMsg))
                        {
                            MakeNWErrMessage("NE_ADDRESS_SET_METHOD", this.m_IpAddress.lblIpv4Address.Text, this.m_IpAddress.lblIpv4.Text, ref strMsg);
                            this.m_IpAddress.txtIpAddress43.Focus();
                            this.m_IpAddress.txtIpAddress43.SelectAll();
                            break;
                        }
                        if (!SupportTool.Commons.SSCommon.CheckOctetData(this.m_IpAddress.txtIpAddress43.Text))
                        {
                            MakeNWErrMessage("NE_ADDRESS_SET_METHOD", this.m_IpAddress.lblIpv4Address.Text, this.m_IpAddress.lblIpv4.Text, ref strMsg);
                            this.m_IpAddress.txtIpAddress43.Focus();
                            this.m_IpAddress.txtIpAddress43.SelectAll();
                            break;
                        }
                        // The fourth octet is the last single-box test. Only if all eight tests on
                        // the address pass does the code go on to join the octets.
                        if (!tmpCmn.IsNotErrInputData(this.m_IpAddress.txtIpAddress44, this.m_IpAddress.lblIpv4.Text, ref strMsg))
                        {
                            MakeNWErrMessage("NE_ADDRESS_SET_METHOD", this.m_IpAddress.lblIpv4Address.Text, this.m_IpAddress.lblIpv4.Text, ref strMsg);
                            this.m_IpAddress.txtIpAddress44.Focus();
                            this.m_IpAddress.txtIpAddress44.SelectAll();
                            break;
                        }
                        if (!SupportTool.Commons.SSCommon.CheckOctetData(this.m_IpAddress.txtIpAddress44.Text))
                        {
                            MakeNWErrMessage("NE_ADDRESS_SET_METHOD", this.m_IpAddress.lblIpv4Address.Text, this.m_IpAddress.lblIpv4.Text, ref strMsg);
                            this.m_IpAddress.txtIpAddress44.Focus();
                            this.m_IpAddress.txtIpAddress44.SelectAll();
                            break;
                        }
                        strIpAddress = this.m_IpAddress.txtIpAddress41.Text + ".";
                        strIpAddress += this.m_IpAddress.txtIpAddress42.Text + ".";
                        strIpAddress += this.m_IpAddress.txtIpAddress43.Text + ".";
                        strIpAddress += this.m_IpAddress.txtIpAddress44.Text;
                        // The joined address is rejected if it appears in SSConst.aryErrorIPv4.
                        // This is an exact string match, so it only catches text written the same
                        // way as the list entries. Focus goes to the first octet because no single
                        // box is at fault.
                        if (SupportTool.Commons.SSConst.aryErrorIPv4.Contains(strIpAddress))
                        {
                            MakeNWErrMessage("NE_ADDRESS_SET_METHOD", this.m_IpAddress.lblIpv4Address.Text, this.m_IpAddress.lblIpv4.Text, ref strMsg);
                            this.m_IpAddress.txtIpAddress41.Focus();
                            this.m_IpAddress.txtIpAddress41.SelectAll();
                            break;
                        }
                    }
                    // サブネットマスク
                    var strSubnetMask = string.Empty;
                    // The mask block uses the same trigger as the address block, with the mask
                    // boxes in place of the address boxes, so a required address always comes with
                    // a required mask. If the block is skipped, strSubnetMask stays empty, and
                    // that empty value later turns off the gateway relationship checks.
                    if ((this.m_IpAddress.rbIpv4.Checked && ipv4Mode.Equals("2")) ||
                       (exceptIpv6 && this.m_IpAddress.rbIpv6.Checked) ||
                        !string.IsNullOrEmpty(this.m_IpAddress.txtSubMask41.Text) ||
                        !string.IsNullOrEmpty(this.m_IpAddress.txtSubMask42.Text) ||
                        !string.IsNullOrEmpty(this.m_IpAddress.txtSubMask43.Text) ||
                        !string.IsNullOrEmpty(this.m_IpAddress.txtSubMask44.Text))
                    {
                        // Mask octets go through the same IsNotErrInputData then CheckOctetData
                        // pair as the address octets. The messages carry the lblIPv4Sub label, so
                        // the user sees the mask field named instead of the address.
                        if (!tmpCmn.IsNotErrInputData(this.m_IpAddress.txtSubMask41, this.m_IpAddress.lblIPv4Sub.Text, ref strMsg))
                        {
                            MakeNWErrMessage("NE_ADDRESS_SET_METHOD", this.m_IpAddress.lblIpv4Address.Text, this.m_IpAddress.lblIPv4Sub.Text, ref strMsg);
                            this.m_IpAddress.txtSubMask41.Focus();
                            this.m_IpAddress.txtSubMask41.SelectAll();
                            break;
                        }
                        if (!SupportTool.Commons.SSCommon.CheckOctetData(this.m_IpAddress.txtSubMask41.Text))
                        {
                            MakeNWErrMessage("NE_ADDRESS_SET_METHOD", this.m_IpAddress.lblIpv4Address.Text, this.m_IpAddress.lblIPv4Sub.Text, ref strMsg);
                            this.m_IpAddress.txtSubMask41.Focus();
                            this.m_IpAddress.txtSubMask41.SelectAll();
                            break;
                        }
                        // Second mask octet; the order again decides that focus goes to the
                        // leftmost failing mask box.
                        if (!tmpCmn.IsNotErrInputData(this.m_IpAddress.txtSubMask42, this.m_IpAddress.lblIPv4Sub.Text, ref strMsg))
                        {
                            MakeNWErrMessage("NE_ADDRESS_SET_METHOD", this.m_IpAddress.lblIpv4Address.Text, this.m_IpAddress.lblIPv4Sub.Text, ref strMsg);
                            this.m_IpAddress.txtSubMask42.Focus();
                            this.m_IpAddress.txtSubMask42.SelectAll();
                            break;
                        }
                        if (!SupportTool.Commons.SSCommon.CheckOctetData(this.m_IpAddress.txtSubMask42.Text))
                        {
                            MakeNWErrMessage("NE_ADDRESS_SET_METHOD", this.m_IpAddress.lblIpv4Address.Text, this.m_IpAddress.lblIPv4Sub.Text, ref strMsg);
                            this.m_IpAddress.txtSubMask42.Focus();
                            this.m_IpAddress.txtSubMask42.SelectAll();
                            break;
                        }
                        // Third mask octet, same pair of tests and the same message built from the
                        // address-method key and the mask label.
                        if (!tmpCmn.IsNotErrInputData(this.m_IpAddress.txtSubMask43, this.m_IpAddress.lblIPv4Sub.Text, ref strMsg))
                        {
                            MakeNWErrMessage("NE_ADDRESS_SET_METHOD", this.m_IpAddress.lblIpv4Address.Text, this.m_IpAddress.lblIPv4Sub.Text, ref strMsg);
                            this.m_IpAddress.txtSubMask43.Focus();
                            this.m_IpAddress.txtSubMask43.SelectAll();
                            break;
                        }
                        if (!SupportTool.Commons.SSCommon.CheckOctetData(this.m_IpAddress.txtSubMask43.Text))
                        {
                            MakeNWErrMessage("NE_ADDRESS_SET_METHOD", this.m_IpAddress.lblIpv4Address.Text, this.m_IpAddress.lblIPv4Sub.Text, ref strMsg);
                            this.m_IpAddress.txtSubMask43.Focus();
                            this.m_IpAddress.txtSubMask43.SelectAll();
                            break;
                        }
                        // Fourth mask octet. Passing all of these only shows that each part is a
                        // valid octet; whether the four together form a valid mask is decided by
                        // the list lookup below.
                        if (!tmpCmn.IsNotErrInputData(this.m_IpAddress.txtSubMask44, this.m_IpAddress.lblIPv4Sub.Text, ref strMsg))
                        {
                            MakeNWErrMessage("NE_ADDRESS_SET_METHOD", this.m_IpAddress.lblIpv4Address.Text, this.m_IpAddress.lblIPv4Sub.Text, ref strMsg);
                            this.m_IpAddress.txtSubMask44.Focus();
                            this.m_IpAddress.txtSubMask44.SelectAll();
                            break;
                        }
                        if (!SupportTool.Commons.SSCommon.CheckOctetData(this.m_IpAddress.txtSubMask44.Text))
                        {
                            MakeNWErrMessage("NE_ADDRESS_SET_METHOD", this.m_IpAddress.lblIpv4Address.Text, this.m_IpAddress.lblIPv4Sub.Text, ref strMsg);
                            this.m_IpAddress.txtSubMask44.Focus();
                            this.m_IpAddress.txtSubMask44.SelectAll();
                            break;
                        }
                        strSubnetMask = this.m_IpAddress.txtSubMask41.Text + ".";
                        strSubnetMask += this.m_IpAddress.txtSubMask42.Text + ".";
                        strSubnetMask += this.m_IpAddress.txtSubMask43.Text + ".";
                        strSubnetMask += this.m_IpAddress.txtSubMask44.Text;
                        // Unlike aryErrorIPv4, arySubnetMask works as an allow list. The joined
                        // mask must appear in it exactly, or the mask is rejected and focus goes
                        // to its first octet.
                        if (!SupportTool.Commons.SSConst.arySubnetMask.Contains(strSubnetMask))
                        {
                            MakeNWErrMessage("NE_ADDRESS_SET_METHOD", this.m_IpAddress.lblIpv4Address.Text, this.m_IpAddress.lblIPv4Sub.Text, ref strMsg);
                            this.m_IpAddress.txtSubMask41.Focus();
                            this.m_IpAddress.txtSubMask41.SelectAll();
                            break;
                        }
                    }

                    // IPアドレスとサブネットマスクの関連チェック
                    if ((this.m_IpAddress.rbIpv4.Checked && ipv4Mode.Equals("2")) ||
                        (exceptIpv6 && this.m_IpAddress.rbIpv6.Checked))
                    {
                        if (tmpCmn.CheckHostIPv4Addr(IPAddress.Parse(strIpAddress), IPAddress.Parse(strSubnetMask)))
                        {
                            // ホスト部がオール０またはオール１の場合はエラー
                            MakeNWErrMessage("NE_ADDRESS_SET_METHOD", this.m_IpAddress.lblIpv4Address.Text, this.m_IpAddress.lblIpv4.Text, ref strMsg);
                            this.m_IpAddress.txtIpAddress41.Focus();
                            this.m_IpAddress.txtIpAddress41.SelectAll();
                            break;
                        }
                    }

                    // デフォルトゲートウェイ
                    var defWay = string.Empty;
                    // The default gateway is optional and is checked only when any of its four
                    // boxes has text. Inside, an explicit IsNullOrEmpty test on each box makes a
                    // partly filled gateway fail. Example: "192", "168", "", "" fails at
                    // txtDefWay43.
                    if (!string.IsNullOrEmpty(this.m_IpAddress.txtDefWay41.Text) ||
                        !string.IsNullOrEmpty(this.m_IpAddress.txtDefWay42.Text) ||
                        !string.IsNullOrEmpty(this.m_IpAddress.txtDefWay43.Text) ||
                        !string.IsNullOrEmpty(this.m_IpAddress.txtDefWay44.Text))
                    {
                        // The three tests for one octet are joined with ||, so evaluation stops at
                        // the first failure: IsNotErrInputData, then the emptiness test, then
                        // CheckOctetData. Any of them gives the same gateway message and focuses
                        // this box.
                        if (!tmpCmn.IsNotErrInputData(this.m_IpAddress.txtDefWay41, this.m_IpAddress.lblIPv4Def.Text, ref strMsg) ||
                            string.IsNullOrEmpty(this.m_IpAddress.txtDefWay41.Text) ||
                            !SupportTool.Commons.SSCommon.CheckOctetData(this.m_IpAddress.txtDefWay41.Text))
                        {
                            MakeNWErrMessage("NE_ADDRESS_SET_METHOD", this.m_IpAddress.lblIpv4Address.Text, this.m_IpAddress.lblIPv4Def.Text, ref strMsg);
                            this.m_IpAddress.txtDefWay41.Focus();
                            this.m_IpAddress.txtDefWay41.SelectAll();
                            break;
                        }
                        // Second gateway octet, the same three tests. The emptiness test is what
                        // rejects a gap between filled boxes, because the block was entered as
                        // soon as any one box had text.
                        if (!tmpCmn.IsNotErrInputData(this.m_IpAddress.txtDefWay42, this.m_IpAddress.lblIPv4Def.Text, ref strMsg) ||
                               string.IsNullOrEmpty(this.m_IpAddress.txtDefWay42.Text) ||
                               !SupportTool.Commons.SSCommon.CheckOctetData(this.m_IpAddress.txtDefWay42.Text))
                        {
                            MakeNWErrMessage("NE_ADDRESS_SET_METHOD", this.m_IpAddress.lblIpv4Address.Text, this.m_IpAddress.lblIPv4Def.Text, ref strMsg);
                            this.m_IpAddress.txtDefWay42.Focus();
                            this.m_IpAddress.txtDefWay42.SelectAll();
                            break;
                        }
                        // Third gateway octet, checked the same way. Its message is built with the
                        // gateway label lblIPv4Def so the user sees which address is meant.
                        if (!tmpCmn.IsNotErrInputData(this.m_IpAddress.txtDefWay43, this.m_IpAddress.lblIPv4Def.Text, ref strMsg) ||
                               string.IsNullOrEmpty(this.m_IpAddress.txtDefWay43.Text) ||
                               !SupportTool.Commons.SSCommon.CheckOctetData(this.m_IpAddress.txtDefWay43.Text))
                        {
                            MakeNWErrMessage("NE_ADDRESS_SET_METHOD", this.m_IpAddress.lblIpv4Address.Text, this.m_IpAddress.lblIPv4Def.Text, ref strMsg);
                            this.m_IpAddress.txtDefWay43.Focus();
                            this.m_IpAddress.txtDefWay43.SelectAll();
                            break;
                        }
                        // Fourth gateway octet. After it passes, all four boxes are known to be
                        // non-empty, so the join below always gives four dot-separated parts.
                        if (!tmpCmn.IsNotErrInputData(this.m_IpAddress.txtDefWay44, this.m_IpAddress.lblIPv4Def.Text, ref strMsg) ||
                               string.IsNullOrEmpty(this.m_IpAddress.txtDefWay44.Text) ||
                               !SupportTool.Commons.SSCommon.CheckOctetData(this.m_IpAddress.txtDefWay44.Text))
                        {
                            MakeNWErrMessage("NE_ADDRESS_SET_METHOD", this.m_IpAddress.lblIpv4Address.Text, this.m_IpAddress.lblIPv4Def.Text, ref strMsg);
                            this.m_IpAddress.txtDefWay44.Focus();
                            this.m_IpAddress.txtDefWay44.SelectAll();
                            break;
                        }
                        defWay = this.m_IpAddress.txtDefWay41.Text + ".";
                        defWay += this.m_IpAddress.txtDefWay42.Text + ".";
                        defWay += this.m_IpAddress.txtDefWay43.Text + ".";
                        defWay += this.m_IpAddress.txtDefWay44.Text;
                        if (SupportTool.Commons.SSConst.aryErrorIPv4.Contains(defWay))
                        {
                            MakeNWErrMessage("NE_ADDRESS_SET_METHOD", this.m_IpAddress.lblIpv4Address.Text, this.m_IpAddress.lblIPv4Def.Text, ref strMsg);
                            this.m_IpAddress.txtDefWay41.Focus();
                            this.m_IpAddress.txtDefWay41.SelectAll();
                            break;
                        }

                        // The relationship checks need a device address and a mask to compare
                        // against. Both strings are non-empty only when their blocks ran above and
                        // succeeded. With no address and mask typed, a gateway that passes the
                        // octet and list checks is accepted on its own.
                        if (!String.IsNullOrEmpty(strIpAddress) &&
                            !String.IsNullOrEmpty(strSubnetMask))
                        {
                            // デフォルトゲートウェイとサブネットマスクの関連チェック
                            if (tmpCmn.CheckHostIPv4Addr(IPAddress.Parse(defWay), IPAddress.Parse(strSubnetMask)))
                            {
                                // ホスト部がオール０またはオール１の場合はエラー
                                MakeNWErrMessage("NE_ADDRESS_SET_METHOD", this.m_IpAddress.lblIpv4Address.Text, this.m_IpAddress.lblIPv4Def.Text, ref strMsg);
                                this.m_IpAddress.txtDefWay41.Focus();
                                this.m_IpAddress.txtDefWay41.SelectAll();
                                break;
                            }

                            // デフォルトゲートウェイとIPアドレスの関連チェック
                            if (tmpCmn.IsSameIPv4Address(IPAddress.Parse(strIpAddress), IPAddress.Parse(defWay)))
                            {
                                // すべてが一致した場合はエラー
                                MakeNWErrMessage("NE_ADDRESS_SET_METHOD", this.m_IpAddress.lblIpv4Address.Text, this.m_IpAddress.lblIPv4Def.Text, ref strMsg);
                                // Reached when the gateway and the device address are the same
                                // address, for example both 192.168.1.10. The gateway field is
                                // focused because it is the one checked against the address.
                                this.m_IpAddress.txtDefWay41.Focus();
                                this.m_IpAddress.txtDefWay41.SelectAll();
                                break;
                            }
                            // デフォルトゲートウェイとサブネットの関連チェック
                            if (!tmpCmn.IsInSameSubnet(IPAddress.Parse(strIpAddress), IPAddress.Parse(defWay), IPAddress.Parse(strSubnetMask)))
                            {
                                // 同一のサブネットではなかった場合はエラー
                                MakeNWErrMessage("NE_ADDRESS_SET_METHOD", this.m_IpAddress.lblIpv4Address.Text, this.m_IpAddress.lblIPv4Def.Text, ref strMsg);
                                this.m_IpAddress.txtDefWay41.Focus();
                                this.m_IpAddress.txtDefWay41.SelectAll();
                                break;
                            }
                            // ４つが設定されているときのみ入れる
                            strIpAddress = String.Empty;
                        }
                    }
                    
                    // プライマリ
                    if (!String.IsNullOrEmpty(this.m_Dns.txtPrimary41.Text) ||
                        !String.IsNullOrEmpty(this.m_Dns.txtPrimary42.Text) ||
                        !String.IsNullOrEmpty(this.m_Dns.txtPrimary43.Text) ||
                        !String.IsNullOrEmpty(this.m_Dns.txtPrimary44.Text))
                    {
                        // Primary DNS is optional; the block runs if any of its four boxes has
                        // text. Each box first goes through IsNotErrInputData on its own. Unlike
                        // the device address, a failure here keeps the helper's message without
                        // MakeNWErrMessage wrapping.
                        if (!tmpCmn.IsNotErrInputData(this.m_Dns.txtPrimary41, this.m_Dns.lblPrimary.Text, ref strMsg))
                        {
                            this.m_Dns.txtPrimary41.Focus();
                            this.m_Dns.txtPrimary41.SelectAll();
                            break;
                        }
                        // Second primary DNS box, same single helper test. An empty box reaching
                        // this point is not rejected here by any code in this method; the
                        // completeness test a few steps below handles that case.
                        if (!tmpCmn.IsNotErrInputData(this.m_Dns.txtPrimary42, this.m_Dns.lblPrimary.Text, ref strMsg))
                        {
                            this.m_Dns.txtPrimary42.Focus();
                            this.m_Dns.txtPrimary42.SelectAll();
                            break;
                        }
                        if (!tmpCmn.IsNotErrInputData(this.m_Dns.txtPrimary43, this.m_Dns.lblPrimary.Text, ref strMsg))
                        {
                            this.m_Dns.txtPrimary43.Focus();
                            this.m_Dns.txtPrimary43.SelectAll();
                            break;
                        }
                        // Fourth primary DNS box. Only after all four helper tests does the code
                        // check whether every box is filled.
                        if (!tmpCmn.IsNotErrInputData(this.m_Dns.txtPrimary44, this.m_Dns.lblPrimary.Text, ref strMsg))
                        {
                            this.m_Dns.txtPrimary44.Focus();
                            this.m_Dns.txtPrimary44.SelectAll();
                            break;
                        }
                        // A partly filled DNS address is caught here. Example: "10", "0", "", ""
                        // reaches this test and is reported against the whole primary DNS field,
                        // with focus on the first box.
                        if (String.IsNullOrEmpty(this.m_Dns.txtPrimary41.Text) ||
                            String.IsNullOrEmpty(this.m_Dns.txtPrimary42.Text) ||
                            String.IsNullOrEmpty(this.m_Dns.txtPrimary43.Text) ||
                            String.IsNullOrEmpty(this.m_Dns.txtPrimary44.Text))
                        {
                            // The message is assembled from the tree node text under
                            // NE_IPV4_PRIMARY_DNS_ADDR_1, the language's closing bracket and
                            // hyphen-opening-bracket strings, and the field label. The result
                            // replaces [ReplaceString] in the MsgWarTermUpdate template.
                            String strDnsaddr = SupportTool.ConfigFiles.MainDataList.TreeMenuNodes["NE_IPV4_PRIMARY_DNS_ADDR_1"].NodeText;
                            strDnsaddr += SupportTool.Commons.SSConstLanguage.LanguageData.CmnBracketsClose + SupportTool.Commons.SSConstLanguage.LanguageData.CmnBracketsHyphenOpen;
                            strDnsaddr += this.m_Dns.lblPrimary.Text;
                            strMsg = SupportTool.Commons.MessageCommon.MsgWarTermUpdate.Replace("[ReplaceString]", strDnsaddr);
                            this.m_Dns.txtPrimary41.Focus();
                            this.m_Dns.txtPrimary41.SelectAll();
                            break;
                        }
                        // The DNS address is joined into strIpAddress, overwriting the device
                        // address kept there. That is harmless only because the gateway checks
                        // that read it have already run.
                        strIpAddress = this.m_Dns.txtPrimary41.Text + ".";
                        strIpAddress += this.m_Dns.txtPrimary42.Text + ".";
                        strIpAddress += this.m_Dns.txtPrimary43.Text + ".";
                        strIpAddress += this.m_Dns.txtPrimary44.Text;
                        
                        //「0」、「127.0.0.1」、「255.255.255.255」はｴﾗｰ(且、各ｵｸﾃｯﾄ値が#00形式はｴﾗｰ扱い)
                        lstOctetText.Clear();
                        // The four raw octet strings go into lstOctetText so CheckArrayOctetData
                        // can judge them together. A match in aryErrorIPv4 or a failure of that
                        // test rejects the address.
                        lstOctetText.Add(this.m_Dns.txtPrimary41.Text);
                        lstOctetText.Add(this.m_Dns.txtPrimary42.Text);
                        lstOctetText.Add(this.m_Dns.txtPrimary43.Text);
                        lstOctetText.Add(this.m_Dns.txtPrimary44.Text);
                        if (SupportTool.Commons.SSConst.aryErrorIPv4.Contains(strIpAddress) ||
                            !SupportTool.Commons.SSCommon.CheckArrayOctetData(lstOctetText))
                        {
                            // Both rejection reasons on the previous condition share this one
                            // message and focus the first box. The user is not told whether the
                            // list match or the octet format caused it.
                            String strDnsaddr = SupportTool.ConfigFiles.MainDataList.TreeMenuNodes["NE_IPV4_PRIMARY_DNS_ADDR_1"].NodeText;
                            strDnsaddr += SupportTool.Commons.SSConstLanguage.LanguageData.CmnBracketsClose + SupportTool.Commons.SSConstLanguage.LanguageData.CmnBracketsHyphenOpen;
                            strDnsaddr += this.m_Dns.lblPrimary.Text;
                            strMsg = SupportTool.Commons.MessageCommon.MsgWarTermUpdate.Replace("[ReplaceString]", strDnsaddr);
                            this.m_Dns.txtPrimary41.Focus();
                            this.m_Dns.txtPrimary41.SelectAll();
                            break;
                        }
                        
                        // ４つが設定されているときのみ入れる
                        strIpAddress = String.Empty;
                    }
                    // セカンダリ
                    if (!String.IsNullOrEmpty(this.m_Dns.txtSecondary41.Text) ||
                        !String.IsNullOrEmpty(this.m_Dns.txtSecondary42.Text) ||
                        !String.IsNullOrEmpty(this.m_Dns.txtSecondary43.Text) ||
                        !String.IsNullOrEmpty(this.m_Dns.txtSecondary44.Text))
                    {
                        // Secondary DNS repeats the primary rules with its own boxes and the
                        // lblSecondary label. Nothing here requires a primary DNS to be present
                        // when a secondary is entered.
                        if (!tmpCmn.IsNotErrInputData(this.m_Dns.txtSecondary41, this.m_Dns.lblSecondary.Text, ref strMsg))
                        {
                            this.m_Dns.txtSecondary41.Focus();
                            this.m_Dns.txtSecondary41.SelectAll();
                            break;
                        }
                        if (!tmpCmn.IsNotErrInputData(this.m_Dns.txtSecondary42, this.m_Dns.lblSecondary.Text, ref strMsg))
                        {
                            this.m_Dns.txtSecondary42.Focus();
                            this.m_Dns.txtSecondary42.SelectAll();
                            break;
                        }
                        // Third secondary DNS box, checked alone by the helper like the others; a
                        // failure keeps the helper's message and focuses this box.
                        if (!tmpCmn.IsNotErrInputData(this.m_Dns.txtSecondary43, this.m_Dns.lblSecondary.Text, ref strMsg))
                        {
                            this.m_Dns.txtSecondary43.Focus();
                            this.m_Dns.txtSecondary43.SelectAll();
                            break;
                        }
                        if (!tmpCmn.IsNotErrInputData(this.m_Dns.txtSecondary44, this.m_Dns.lblSecondary.Text, ref strMsg))
                        {
                            this.m_Dns.txtSecondary44.Focus();
                            this.m_Dns.txtSecondary44.SelectAll();
                            break;
                        }
                        // As for primary, a secondary DNS with any empty box fails as a whole, and
                        // focus goes to txtSecondary41.
                        if (String.IsNullOrEmpty(this.m_Dns.txtSecondary41.Text) ||
                            String.IsNullOrEmpty(this.m_Dns.txtSecondary42.Text) ||
                            String.IsNullOrEmpty(this.m_Dns.txtSecondary43.Text) ||
                            String.IsNullOrEmpty(this.m_Dns.txtSecondary44.Text))
                        {
                            String strDnsaddr = SupportTool.ConfigFiles.MainDataList.TreeMenuNodes["NE_IPV4_PRIMARY_DNS_ADDR_1"].NodeText;
                            strDnsaddr += SupportTool.Commons.SSConstLanguage.LanguageData.CmnBracketsClose + SupportTool.Commons.SSConstLanguage.LanguageData.CmnBracketsHyphenOpen;
                            strDnsaddr += this.m_Dns.lblSecondary.Text;
                            strMsg = SupportTool.Commons.MessageCommon.MsgWarTermUpdate.Replace("[ReplaceString]", strDnsaddr);
                            this.m_Dns.txtSecondary41.Focus();
                            this.m_Dns.txtSecondary41.SelectAll();
                            break;
                        }
                        // The secondary address overwrites strIpAddress, which at this point held
                        // either the primary DNS text or an emptied value. Nothing after these DNS
                        // blocks reads strIpAddress.
                        strIpAddress = this.m_Dns.txtSecondary41.Text + ".";
                        strIpAddress += this.m_Dns.txtSecondary42.Text + ".";
                        strIpAddress += this.m_Dns.txtSecondary43.Text + ".";
                        strIpAddress += this.m_Dns.txtSecondary44.Text;
                        
                        //「0」、「127.0.0.1」、「255.255.255.255」はｴﾗｰ(且、各ｵｸﾃｯﾄ値が#00形式はｴﾗｰ扱い)
                        lstOctetText.Clear();
                        // lstOctetText is cleared and refilled with the secondary octets, so
                        // nothing from the primary check remains when CheckArrayOctetData runs.
                        lstOctetText.Add(this.m_Dns.txtSecondary41.Text);
                        lstOctetText.Add(this.m_Dns.txtSecondary42.Text);
                        lstOctetText.Add(this.m_Dns.txtSecondary43.Text);
                        lstOctetText.Add(this.m_Dns.txtSecondary44.Text);
                        if (SupportTool.Commons.SSConst.aryErrorIPv4.Contains(strIpAddress) ||
                            !SupportTool.Commons.SSCommon.CheckArrayOctetData(lstOctetText))
                        {
                            String strDnsaddr = SupportTool.ConfigFiles.MainDataList.TreeMenuNodes["NE_IPV4_PRIMARY_DNS_ADDR_1"].NodeText;
                            strDnsaddr += SupportTool.Commons.SSConstLanguage.LanguageData.CmnBracketsClose + SupportTool.Commons.SSConstLanguage.LanguageData.CmnBracketsHyphenOpen;
                            strDnsaddr += this.m_Dns.lblSecondary.Text;
                            strMsg = SupportTool.Commons.MessageCommon.MsgWarTermUpdate.Replace("[ReplaceString]", strDnsaddr);
                            this.m_Dns.txtSecondary41.Focus();
                            this.m_Dns.txtSecondary41.SelectAll();
                            break;
                        }
                        
                        // ４つが設定されているときのみ入れる
                        strIpAddress = String.Empty;
                    }

                    // プライマリSIPサーバ
                    if (!String.IsNullOrEmpty(this.m_Sip.txtPrimIpv4.Text))
                    {
                        // SIP server addresses are single text boxes, checked only when filled and
                        // with bolIsPhone as the extra IsNotErrInputData argument. How the text is
                        // judged is decided inside that helper and may depend on the flag.
                        if (!tmpCmn.IsNotErrInputData(this.m_Sip.txtPrimIpv4, this.m_Sip.lblPrimIpv4.Text, ref strMsg, bolIsPhone))
                        {
                            this.m_Sip.txtPrimIpv4.Focus();
                            this.m_Sip.txtPrimIpv4.SelectAll();
                            break;
                        }
                    }
                    // セカンダリSIPサーバ
                    if (!String.IsNullOrEmpty(this.m_Sip.txtSecondIpv4.Text))
                    {
                        // The secondary SIP IPv4 server gets the same check. Whether a secondary
                        // may be given without a primary is tested separately further down, after
                        // all the format checks.
                        if (!tmpCmn.IsNotErrInputData(this.m_Sip.txtSecondIpv4, this.m_Sip.lblSecondIpv4.Text, ref strMsg, bolIsPhone))
                        {
                            this.m_Sip.txtSecondIpv4.Focus();
                            this.m_Sip.txtSecondIpv4.SelectAll();
                            break;
                        }
                    }
                    // 第３SIPサーバ
                    if (!String.IsNullOrEmpty(this.m_Sip.txtTertiaryIpv4.Text))
                    {
                        // Third SIP IPv4 server, same rule; its place in the server order is also
                        // checked later.
                        if (!tmpCmn.IsNotErrInputData(this.m_Sip.txtTertiaryIpv4, this.m_Sip.lblTertiaryIpv4.Text, ref strMsg, bolIsPhone))
                        {
                            this.m_Sip.txtTertiaryIpv4.Focus();
                            this.m_Sip.txtTertiaryIpv4.SelectAll();
                            break;
                        }
                    }

                    // マルチキャスト設定(IPv4)
                    if (!string.IsNullOrEmpty(this.m_Multi.txtIpv41.Text) ||
                        !string.IsNullOrEmpty(this.m_Multi.txtIpv42.Text) ||
                        !string.IsNullOrEmpty(this.m_Multi.txtIpv43.Text) ||
                        !string.IsNullOrEmpty(this.m_Multi.txtIpv44.Text))
                    {
                        // Multicast IPv4 runs when any octet has text. Every box goes through
                        // IsNotErrInputData first, including empty ones; how an empty box is
                        // judged is up to that helper.
                        if (!tmpCmn.IsNotErrInputData(this.m_Multi.txtIpv41, this.m_Multi.lblMulticast.Text, ref strMsg))
                        {
                            this.m_Multi.txtIpv41.Focus();
                            this.m_Multi.txtIpv41.SelectAll();
                            break;
                        }
                        // Second multicast octet, same helper test with the lblMulticast label; a
                        // failure keeps the helper's message.
                        if (!tmpCmn.IsNotErrInputData(this.m_Multi.txtIpv42, this.m_Multi.lblMulticast.Text, ref strMsg))
                        {
                            this.m_Multi.txtIpv42.Focus();
                            this.m_Multi.txtIpv42.SelectAll();
                            break;
                        }
                        if (!tmpCmn.IsNotErrInputData(this.m_Multi.txtIpv43, this.m_Multi.lblMulticast.Text, ref strMsg))
                        {
                            this.m_Multi.txtIpv43.Focus();
                            this.m_Multi.txtIpv43.SelectAll();
                            break;
                        }
                        // Fourth multicast octet. The combined test that follows handles both
                        // completeness and octet format.
                        if (!tmpCmn.IsNotErrInputData(this.m_Multi.txtIpv44, this.m_Multi.lblMulticast.Text, ref strMsg))
                        {
                            this.m_Multi.txtIpv44.Focus();
                            this.m_Multi.txtIpv44.SelectAll();
                            break;
                        }

                        // ４つが設定されているときかつ、チェック変数に合致していたら
                        lstOctetText.Clear();
                        // The list is filled before the combined test, so one condition can reject
                        // a partly filled address as well as octets that CheckArrayOctetData
                        // refuses.
                        lstOctetText.Add(this.m_Multi.txtIpv41.Text);
                        lstOctetText.Add(this.m_Multi.txtIpv42.Text);
                        lstOctetText.Add(this.m_Multi.txtIpv43.Text);
                        lstOctetText.Add(this.m_Multi.txtIpv44.Text);
                        // Unlike DNS, multicast has no aryErrorIPv4 lookup: only completeness and
                        // CheckArrayOctetData decide. The message uses the NE_MCAST_IPV4_ADDR_1
                        // tree node text.
                        if (String.IsNullOrEmpty(this.m_Multi.txtIpv41.Text) ||
                            String.IsNullOrEmpty(this.m_Multi.txtIpv42.Text) ||
                            String.IsNullOrEmpty(this.m_Multi.txtIpv43.Text) ||
                            String.IsNullOrEmpty(this.m_Multi.txtIpv44.Text) ||
                            !SupportTool.Commons.SSCommon.CheckArrayOctetData(lstOctetText))
                        {
                            String strText = SupportTool.ConfigFiles.MainDataList.TreeMenuNodes["NE_MCAST_IPV4_ADDR_1"].NodeText;
                            strText += SupportTool.Commons.SSConstLanguage.LanguageData.CmnBracketsClose + SupportTool.Commons.SSConstLanguage.LanguageData.CmnBracketsHyphenOpen;
                            strText += this.m_Multi.lblMulticast.Text;
                            strMsg = SupportTool.Commons.MessageCommon.MsgWarTermUpdate.Replace("[ReplaceString]", strText);
                            this.m_Multi.txtIpv41.Focus();
                            this.m_Multi.txtIpv41.SelectAll();
                            break;
                        }
                    }

                    // プライマリNTPサーバ
                    if (!string.IsNullOrEmpty(this.m_Ntp.txtNtpPrimServerIpv4.Text))
                    {
                        // NTP server addresses, like the SIP servers, use the bolIsPhone overload
                        // and are checked only when not empty.
                        if (!tmpCmn.IsNotErrInputData(this.m_Ntp.txtNtpPrimServerIpv4, this.m_Ntp.lblNtpPrimServerAddr.Text, ref strMsg, bolIsPhone))
                        {
                            this.m_Ntp.txtNtpPrimServerIpv4.Focus();
                            this.m_Ntp.txtNtpPrimServerIpv4.SelectAll();
                            break;
                        }
                    }
                    // セカンダリNTPサーバ
                    if (!string.IsNullOrEmpty(this.m_Ntp.txtNtpSecondServerIpv4.Text))
                    {
                        // Secondary NTP IPv4 server. No ordering rule between primary and
                        // secondary NTP servers is checked in this method.
                        if (!tmpCmn.IsNotErrInputData(this.m_Ntp.txtNtpSecondServerIpv4, this.m_Ntp.lblNtpSecondServerAddr.Text, ref strMsg, bolIsPhone))
                        {
                            this.m_Ntp.txtNtpSecondServerIpv4.Focus();
                            this.m_Ntp.txtNtpSecondServerIpv4.SelectAll();
                            break;
                        }
                    }
                    
                    
                    // IPv6アドレス
                    if ((this.m_IpAddress.rbIpv6.Checked && ipv4Mode.Equals("2")) ||
                        !exceptIpv6 && this.m_IpAddress.rbIpv4.Checked ||
                        !string.IsNullOrEmpty(this.m_IpAddress.txtIpAddress6.Text))
                    {
                        // Since && binds tighter than ||, this reads: (IPv6 chosen and mode "2")
                        // or (transmission not IPv4 only and IPv4 chosen) or the box has text.
                        // When rbIpv4 is unchecked, ipv4Mode came from cmbIpv6. The IPv6 address
                        // is one box, so one helper call plus MakeNWErrMessage covers it.
                        if (!tmpCmn.IsNotErrInputData(this.m_IpAddress.txtIpAddress6, this.m_IpAddress.lblIPv6.Text, ref strMsg))
                        {
                            MakeNWErrMessage("NE_ADDRESS_SET_METHOD", this.m_IpAddress.lblIpv6Address.Text, this.m_IpAddress.lblIPv6.Text, ref strMsg);
                            this.m_IpAddress.txtIpAddress6.Focus();
                            this.m_IpAddress.txtIpAddress6.SelectAll();
                            break;
                        }
                    }
                    // デフォルトゲートウェイ
                    if (!string.IsNullOrEmpty(this.m_IpAddress.txtDefWay6.Text))
                    {
                        // The IPv6 gateway is optional and only checked for format through the
                        // helper. There is no host-part, same-address or subnet test for IPv6
                        // here.
                        if (!tmpCmn.IsNotErrInputData(this.m_IpAddress.txtDefWay6, this.m_IpAddress.lblIPv6Def.Text, ref strMsg))
                        {
                            MakeNWErrMessage("NE_ADDRESS_SET_METHOD", this.m_IpAddress.lblIpv6Address.Text, this.m_IpAddress.lblIPv6Def.Text, ref strMsg);
                            this.m_IpAddress.txtDefWay6.Focus();
                            this.m_IpAddress.txtDefWay6.SelectAll();
                            break;
                        }
                    }
                    // プライマリ
                    if (!string.IsNullOrEmpty(this.m_Dns.txtPrimary6.Text))
                    {
                        // IPv6 DNS servers are single boxes, checked only when filled and reported
                        // with the same labels as their IPv4 counterparts.
                        if (!tmpCmn.IsNotErrInputData(this.m_Dns.txtPrimary6, this.m_Dns.lblPrimary.Text, ref strMsg))
                        {
                            this.m_Dns.txtPrimary6.Focus();
                            this.m_Dns.txtPrimary6.SelectAll();
                            break;
                        }
                    }
                    // セカンダリ
                    if (!string.IsNullOrEmpty(this.m_Dns.txtSecondary6.Text))
                    {
                        // Secondary IPv6 DNS, same rule as the primary; it does not depend on a
                        // primary being set.
                        if (!tmpCmn.IsNotErrInputData(this.m_Dns.txtSecondary6, this.m_Dns.lblSecondary.Text, ref strMsg))
                        {
                            this.m_Dns.txtSecondary6.Focus();
                            this.m_Dns.txtSecondary6.SelectAll();
                            break;
                        }
                    }

                    // プライマリSIPサーバ
                    if (!string.IsNullOrEmpty(this.m_Sip.txtPrimIpv6.Text))
                    {
                        // IPv6 SIP servers use the bolIsPhone overload, matching the IPv4 SIP
                        // server boxes.
                        if (!tmpCmn.IsNotErrInputData(this.m_Sip.txtPrimIpv6, this.m_Sip.lblPrimIpv6.Text, ref strMsg, bolIsPhone))
                        {
                            this.m_Sip.txtPrimIpv6.Focus();
                            this.m_Sip.txtPrimIpv6.SelectAll();
                            break;
                        }
                    }
                    // セカンダリSIPサーバ
                    if (!string.IsNullOrEmpty(this.m_Sip.txtSecondIpv6.Text))
                    {
                        // Secondary IPv6 SIP server, format only. The ordering rule covering both
                        // address families follows after the NTP boxes.
                        if (!tmpCmn.IsNotErrInputData(this.m_Sip.txtSecondIpv6, this.m_Sip.lblSecondIpv6.Text, ref strMsg, bolIsPhone))
                        {
                            this.m_Sip.txtSecondIpv6.Focus();
                            this.m_Sip.txtSecondIpv6.SelectAll();
                            break;
                        }
                    }
                    // 第３SIPサーバ
                    if (!string.IsNullOrEmpty(this.m_Sip.txtTertiaryIpv6.Text))
                    {
                        if (!tmpCmn.IsNotErrInputData(this.m_Sip.txtTertiaryIpv6, this.m_Sip.lblTertiaryIpv6.Text, ref strMsg, bolIsPhone))
                        {
                            this.m_Sip.txtTertiaryIpv6.Focus();
                            this.m_Sip.txtTertiaryIpv6.SelectAll();
                            break;
                        }
                    }

                    // マルチキャスト設定(IPv6)
                    if (!string.IsNullOrEmpty(this.m_Multi.txtIpv6.Text))
                    {
                        // Multicast IPv6 is a single box. Only the helper's format check applies;
                        // there is no list or octet test.
                        if (!tmpCmn.IsNotErrInputData(this.m_Multi.txtIpv6, this.m_Multi.lblMulticast.Text, ref strMsg))
                        {
                            this.m_Multi.txtIpv6.Focus();
                            this.m_Multi.txtIpv6.SelectAll();
                            break;
                        }
                    }

                    // プライマリNTPサーバ
                    if (!string.IsNullOrEmpty(this.m_Ntp.txtNtpPrimServerIpv6.Text))
                    {
                        // IPv6 NTP servers, checked with the bolIsPhone overload when filled.
                        if (!tmpCmn.IsNotErrInputData(this.m_Ntp.txtNtpPrimServerIpv6, this.m_Ntp.lblNtpPrimServerAddr.Text, ref strMsg, bolIsPhone))
                        {
                            this.m_Ntp.txtNtpPrimServerIpv6.Focus();
                            this.m_Ntp.txtNtpPrimServerIpv6.SelectAll();
                            break;
                        }
                    }
                    // セカンダリNTPサーバ
                    if (!string.IsNullOrEmpty(this.m_Ntp.txtNtpSecondServerIpv6.Text))
                    {
                        // Secondary IPv6 NTP server, the last address-format check before the SIP
                        // ordering rules.
                        if (!tmpCmn.IsNotErrInputData(this.m_Ntp.txtNtpSecondServerIpv6, this.m_Ntp.lblNtpSecondServerAddr.Text, ref strMsg, bolIsPhone))
                        {
                            this.m_Ntp.txtNtpSecondServerIpv6.Focus();
                            this.m_Ntp.txtNtpSecondServerIpv6.SelectAll();
                            break;
                        }
                    }

                    //SIP
                    
                    //プライマリIPアドレス（IPv4）
                    //プライマリIPアドレス（IPv6）
                    //セカンダリIPアドレス（IPv4）
                    //セカンダリIPアドレス（IPv6）
                    //第３IPアドレス（IPv4）
                    //第３IPアドレス（IPv6）
                    if (!String.IsNullOrEmpty(this.m_Sip.txtSecondIpv4.Text) &&
                        String.IsNullOrEmpty(this.m_Sip.txtPrimIpv4.Text) &&
                        String.IsNullOrEmpty(this.m_Sip.txtPrimIpv6.Text))
                    {
                        // A secondary SIP server in either family needs a primary in at least one
                        // family. Example: txtSecondIpv4 is filled and both primary boxes are
                        // empty, so this message is shown and the secondary IPv4 box is focused.
                        // Filling only txtPrimIpv6 is enough to pass.
                        this.m_Sip.txtSecondIpv4.Focus();
                        this.m_Sip.txtSecondIpv4.SelectAll();
                        strMsg = SupportTool.Commons.MessageCommon.MsgComErrSipPrimaryAddressUnregist;
                        break;
                    }

                    if (!String.IsNullOrEmpty(this.m_Sip.txtSecondIpv6.Text) &&
                        String.IsNullOrEmpty(this.m_Sip.txtPrimIpv4.Text) &&
                        String.IsNullOrEmpty(this.m_Sip.txtPrimIpv6.Text))
                    {
                        // Mirror of the previous rule for an IPv6 secondary server. The same
                        // "primary not registered" message is used for both families.
                        this.m_Sip.txtSecondIpv6.Focus();
                        this.m_Sip.txtSecondIpv6.SelectAll();
                        strMsg = SupportTool.Commons.MessageCommon.MsgComErrSipPrimaryAddressUnregist;
                        break;
                    }

                    if (!String.IsNullOrEmpty(this.m_Sip.txtTertiaryIpv4.Text) &&
                        String.IsNullOrEmpty(this.m_Sip.txtSecondIpv4.Text) &&
                        String.IsNullOrEmpty(this.m_Sip.txtSecondIpv6.Text))
                    {
                        // A tertiary server needs a secondary in either family. Since a secondary
                        // already needed a primary, passing both rules means all three levels are
                        // present. Example: tertiary IPv4 and primary IPv4 filled with both
                        // secondaries empty fails here.
                        this.m_Sip.txtTertiaryIpv4.Focus();
                        this.m_Sip.txtTertiaryIpv4.SelectAll();
                        strMsg = SupportTool.Commons.MessageCommon.MsgComErrSipSecondaryAddressUnregist;
                        break;
                    }

                    if (!String.IsNullOrEmpty(this.m_Sip.txtTertiaryIpv6.Text) &&
                        String.IsNullOrEmpty(this.m_Sip.txtSecondIpv4.Text) &&
                        String.IsNullOrEmpty(this.m_Sip.txtSecondIpv6.Text))
                    {
                        // IPv6 mirror of the tertiary rule, focusing the tertiary IPv6 box on
                        // failure.
                        this.m_Sip.txtTertiaryIpv6.Focus();
                        this.m_Sip.txtTertiaryIpv6.SelectAll();
                        strMsg = SupportTool.Commons.MessageCommon.MsgComErrSipSecondaryAddressUnregist;
                        break;
                    }

                    // SIP(SIPシグナリングポート番号)
                    if (this.m_Sip.txtSIPSigPort.Enabled)
                    {
                        // Port and timer boxes on the SIP panel are gated by Enabled rather than
                        // by emptiness. A disabled box is skipped whatever it holds, while an
                        // enabled empty box is still passed to the helper.
                        if (!tmpCmn.IsNotErrInputData(this.m_Sip.txtSIPSigPort, this.m_Sip.lblSipSigPort.Text, ref strMsg))
                        {
                            this.m_Sip.txtSIPSigPort.Focus();
                            this.m_Sip.txtSIPSigPort.SelectAll();
                            break;
                        }
                    }

                    // ユーザーエージェント名称
                    if (!String.IsNullOrEmpty(this.m_Sip.txtUserAgentName.Text))
                    {
                        // The user agent name is optional text, validated only when filled.
                        if (!tmpCmn.IsNotErrInputData(this.m_Sip.txtUserAgentName, this.m_Sip.lblUserAgentName.Text, ref strMsg))
                        {
                            this.m_Sip.txtUserAgentName.Focus();
                            this.m_Sip.txtUserAgentName.SelectAll();
                            break;
                        }
                    }

                    // プライマリ
                    if (!String.IsNullOrEmpty(this.m_Sip.txtPrimUserId.Text))
                    {
                        // SIP account user IDs and passwords are checked only when filled. Each
                        // server's port is checked whenever its box is enabled.
                        if (!tmpCmn.IsNotErrInputData(this.m_Sip.txtPrimUserId, this.m_Sip.lblPrimUserId.Text, ref strMsg))
                        {
                            this.m_Sip.txtPrimUserId.Focus();
                            this.m_Sip.txtPrimUserId.SelectAll();
                            break;
                        }
                    }

                    if (!String.IsNullOrEmpty(this.m_Sip.txtPrimUserPass.Text))
                    {
                        if (!tmpCmn.IsNotErrInputData(this.m_Sip.txtPrimUserPass, this.m_Sip.lblPrimUserPass.Text, ref strMsg))
                        {
                            this.m_Sip.txtPrimUserPass.Focus();
                            this.m_Sip.txtPrimUserPass.SelectAll();
                            break;
                        }
                    }

                    // Primary SIP port. Being gated by Enabled means the helper decides what an
                    // empty enabled box means.
                    if (this.m_Sip.txtPrimPort.Enabled)
                    {
                        if (!tmpCmn.IsNotErrInputData(this.m_Sip.txtPrimPort, this.m_Sip.lblPrimPort.Text, ref strMsg))
                        {
                            this.m_Sip.txtPrimPort.Focus();
                            this.m_Sip.txtPrimPort.SelectAll();
                            break;
                        }
                    }

                    // セカンダリ
                    if (!String.IsNullOrEmpty(this.m_Sip.txtSecondUserId.Text))
                    {
                        // Secondary account fields follow the primary pattern, with their own
                        // labels in the messages.
                        if (!tmpCmn.IsNotErrInputData(this.m_Sip.txtSecondUserId, this.m_Sip.lblSecondUserId.Text, ref strMsg))
                        {
                            this.m_Sip.txtSecondUserId.Focus();
                            this.m_Sip.txtSecondUserId.SelectAll();
                            break;
                        }
                    }

                    if (!String.IsNullOrEmpty(this.m_Sip.txtSecondUserPass.Text))
                    {
                        if (!tmpCmn.IsNotErrInputData(this.m_Sip.txtSecondUserPass, this.m_Sip.lblSecondUserPass.Text, ref strMsg))
                        {
                            this.m_Sip.txtSecondUserPass.Focus();
                            this.m_Sip.txtSecondUserPass.SelectAll();
                            break;
                        }
                    }

                    // Secondary SIP port, checked only while its box is enabled.
                    if (this.m_Sip.txtSecondPort.Enabled)
                    {
                        if (!tmpCmn.IsNotErrInputData(this.m_Sip.txtSecondPort, this.m_Sip.lblSecondPort.Text, ref strMsg))
                        {
                            this.m_Sip.txtSecondPort.Focus();
                            this.m_Sip.txtSecondPort.SelectAll();
                            break;
                        }
                    }

                    // 第３
                    if (!String.IsNullOrEmpty(this.m_Sip.txtTertiaryUserId.Text))
                    {
                        // Tertiary account fields follow the same pattern as the primary and
                        // secondary ones.
                        if (!tmpCmn.IsNotErrInputData(this.m_Sip.txtTertiaryUserId, this.m_Sip.lblTertiaryUserId.Text, ref strMsg))
                        {
                            this.m_Sip.txtTertiaryUserId.Focus();
                            this.m_Sip.txtTertiaryUserId.SelectAll();
                            break;
                        }
                    }

                    if (!String.IsNullOrEmpty(this.m_Sip.txtTertiaryUserPass.Text))
                    {
                        if (!tmpCmn.IsNotErrInputData(this.m_Sip.txtTertiaryUserPass, this.m_Sip.lblTertiaryUserPass.Text, ref strMsg))
                        {
                            this.m_Sip.txtTertiaryUserPass.Focus();
                            this.m_Sip.txtTertiaryUserPass.SelectAll();
                            break;
                        }
                    }

                    // Tertiary SIP port, gated by its Enabled state like the other two.
                    if (this.m_Sip.txtTertiaryPort.Enabled)
                    {
                        if (!tmpCmn.IsNotErrInputData(this.m_Sip.txtTertiaryPort, this.m_Sip.lblTertiaryPort.Text, ref strMsg))
                        {
                            this.m_Sip.txtTertiaryPort.Focus();
                            this.m_Sip.txtTertiaryPort.SelectAll();
                            break;
                        }
                    }

                    // 登録要求送信間隔
                    if (this.m_Sip.txtRegistSendInterval.Enabled)
                    {
                        // The registration send interval is validated only while its box is
                        // enabled.
                        if (!tmpCmn.IsNotErrInputData(this.m_Sip.txtRegistSendInterval, this.m_Sip.lblRegistSendInterval.Text, ref strMsg))
                        {
                            this.m_Sip.txtRegistSendInterval.Focus();
                            this.m_Sip.txtRegistSendInterval.SelectAll();
                            break;
                        }
                    }

                    // SIPサーバ無応答時初期化
                    if (this.m_Sip.txtInboundTimeout.Enabled)
                    {
                        // The timeout field is validated only while its box is enabled; the range
                        // rule lives in the helper.
                        if (!tmpCmn.IsNotErrInputData(this.m_Sip.txtInboundTimeout, this.m_Sip.lblInboundTimeout.Text, ref strMsg))
                        {
                            this.m_Sip.txtInboundTimeout.Focus();
                            this.m_Sip.txtInboundTimeout.SelectAll();
                            break;
                        }
                    }

                    // 通話中ヘルスチェック
                    if (this.m_Sip.txtSIPSigPort.Enabled)
                    {
                        // The call health-check time is validated only when txtSIPSigPort is
                        // enabled and the combo's converted value is not "-1". TryParseString
                        // converts SelectedValue so the string comparison can be made.
                        if (!SupportTool.Commons.SSCommon.TryParseString(this.m_Sip.cmbCallHealthCheckTimer.SelectedValue).Equals("-1"))
                        {
                            if (!tmpCmn.IsNotErrInputData(this.m_Sip.txtCallHealthCheckTime, this.m_Sip.lblCallHealthCheckTimer.Text, ref strMsg))
                            {
                                this.m_Sip.txtCallHealthCheckTime.Focus();
                                this.m_Sip.txtCallHealthCheckTime.SelectAll();
                                break;
                            }
                        }
                    }

                    // 画像(SIP)
                    // RTP受信機能使用ポート
                    // 開始ポート番号
                    if (this.m_Image.txtSipRtpStartPort.Enabled)
                    {
                        // Image SIP RTP start and end ports are first checked one by one when
                        // enabled. After that they are checked as a pair.
                        if (!tmpCmn.IsNotErrInputData(this.m_Image.txtSipRtpStartPort, this.m_Image.lblSipRtpStartPort.Text, ref strMsg))
                        {
                            this.m_Image.txtSipRtpStartPort.Focus();
                            this.m_Image.txtSipRtpStartPort.SelectAll();
                            break;
                        }
                    }
                    // 終了ポート番号
                    if (this.m_Image.txtSipRtpEndPort.Enabled)
                    {
                        if (!tmpCmn.IsNotErrInputData(this.m_Image.txtSipRtpEndPort, this.m_Image.lblSipRtpEndPort.Text, ref strMsg))
                        {
                            this.m_Image.txtSipRtpEndPort.Focus();
                            this.m_Image.txtSipRtpEndPort.SelectAll();
                            break;
                        }
                    }
                    // 開始ポート番号と終了ポート番号の連続性チェック
                    if (this.m_Image.txtSipRtpStartPort.Enabled && this.m_Image.txtSipRtpEndPort.Enabled)
                    {
                        // CheckRtpPortNumber receives the start and end text plus an SSConst
                        // constant: Num90 for SIP video, Num210 for SIP audio and Num10 for each
                        // ONVIF range. The range is only checked as a pair when both boxes are
                        // enabled.
                        iRet = tmpCmn.CheckRtpPortNumber(this.m_Image.txtSipRtpStartPort.Text, this.m_Image.txtSipRtpEndPort.Text, SupportTool.Commons.SSConst.Num90);
                        switch (iRet)
                        {
                            // Normal sets no message. IllegalPortNumber replaces strMsg outright
                            // with this range's notes text. StartPortError, EndPortError and any
                            // unlisted value share the MakeNWErrMessage text keyed
                            // NE_VIDEO_1_ENCODER.
                            case (Int32)SupportTool.PhoneServiceMods.CheckRtpPortNumberRet.Normal:
                                break;
                            case (Int32)SupportTool.PhoneServiceMods.CheckRtpPortNumberRet.IllegalPortNumber:
                                strMsg = SupportTool.Commons.SSConstLanguage.LanguageData.NeLblVideoRtp1Notes;
                                break;
                            case (Int32)SupportTool.PhoneServiceMods.CheckRtpPortNumberRet.StartPortError:
                            case (Int32)SupportTool.PhoneServiceMods.CheckRtpPortNumberRet.EndPortError:
                            default:
                                MakeNWErrMessage("NE_VIDEO_1_ENCODER", this.m_Image.lblSipChannel.Text, this.m_Image.lblSipRtpEndPort.Text, ref strMsg);
                                break;
                        }
                        // The switch only chooses the message. This separate test ends the check
                        // and focuses the end port box for every non-Normal result, including
                        // StartPortError.
                        if (iRet != (Int32)SupportTool.PhoneServiceMods.CheckRtpPortNumberRet.Normal)
                        {
                            bolRet = false;
                            this.m_Image.txtSipRtpEndPort.Focus();
                            this.m_Image.txtSipRtpEndPort.SelectAll();
                            break;
                        }
                    }
                    // RTP受信機能使用ポート
                    // 開始ポート番号
                    if (this.m_Image.txtOnvifDeliveryRtpStartPort.Enabled)
                    {
                        // ONVIF delivery RTP ports for video, checked one by one when enabled,
                        // then as a pair below.
                        if (!tmpCmn.IsNotErrInputData(this.m_Image.txtOnvifDeliveryRtpStartPort, this.m_Image.lblOnvifDeliveryRtpStartPort.Text, ref strMsg))
                        {
                            this.m_Image.txtOnvifDeliveryRtpStartPort.Focus();
                            this.m_Image.txtOnvifDeliveryRtpStartPort.SelectAll();
                            break;
                        }
                    }
                    // 終了ポート番号
                    if (this.m_Image.txtOnvifDeliveryRtpEndPort.Enabled)
                    {
                        if (!tmpCmn.IsNotErrInputData(this.m_Image.txtOnvifDeliveryRtpEndPort, this.m_Image.lblOnvifDeliveryRtpEndPort.Text, ref strMsg))
                        {
                            this.m_Image.txtOnvifDeliveryRtpEndPort.Focus();
                            this.m_Image.txtOnvifDeliveryRtpEndPort.SelectAll();
                            break;
                        }
                    }
                    // 開始ポート番号と終了ポート番号の連続性チェック
                    if (this.m_Image.txtOnvifDeliveryRtpStartPort.Enabled && this.m_Image.txtOnvifDeliveryRtpEndPort.Enabled)
                    {
                        // The pair check for the ONVIF delivery range passes Num10 and maps
                        // results to messages the same way as the SIP video range.
                        iRet = tmpCmn.CheckRtpPortNumber(this.m_Image.txtOnvifDeliveryRtpStartPort.Text, this.m_Image.txtOnvifDeliveryRtpEndPort.Text, SupportTool.Commons.SSConst.Num10);
                        switch (iRet)
                        {
                            case (Int32)SupportTool.PhoneServiceMods.CheckRtpPortNumberRet.Normal:
                                break;
                            case (Int32)SupportTool.PhoneServiceMods.CheckRtpPortNumberRet.IllegalPortNumber:
                                strMsg = SupportTool.Commons.SSConstLanguage.LanguageData.NeLblVideoRtp2Notes;
                                break;
                            case (Int32)SupportTool.PhoneServiceMods.CheckRtpPortNumberRet.StartPortError:
                            case (Int32)SupportTool.PhoneServiceMods.CheckRtpPortNumberRet.EndPortError:
                            default:
                                MakeNWErrMessage("NE_VIDEO_1_ENCODER", this.m_Image.lblOnvifDeliveryChannel.Text, this.m_Image.lblOnvifDeliveryRtpEndPort.Text, ref strMsg);
                                break;
                        }

                        // Any non-Normal result ends the checks with focus on the delivery end
                        // port box.
                        if (iRet != (Int32)SupportTool.PhoneServiceMods.CheckRtpPortNumberRet.Normal)
                        {
                            bolRet = false;
                            this.m_Image.txtOnvifDeliveryRtpEndPort.Focus();
                            this.m_Image.txtOnvifDeliveryRtpEndPort.SelectAll();
                            break;
                        }
                    }
                    // RTP受受信機能使用ポート(Onvif受信開始ポート)
                    // 開始ポート番号
                    if (this.m_Image.txtOnvifReceiveRtpStartPort.Enabled)
                    {
                        // ONVIF receive RTP ports for video follow the same three-step pattern:
                        // start port, end port, then the pair.
                        if (!tmpCmn.IsNotErrInputData(this.m_Image.txtOnvifReceiveRtpStartPort, this.m_Image.lblOnvifReceiveRtpStartPort.Text, ref strMsg))
                        {
                            this.m_Image.txtOnvifReceiveRtpStartPort.Focus();
                            this.m_Image.txtOnvifReceiveRtpStartPort.SelectAll();
                            break;
                        }
                    }
                    // 終了ポート番号
                    if (this.m_Image.txtOnvifReceiveRtpEndPort.Enabled)
                    {
                        if (!tmpCmn.IsNotErrInputData(this.m_Image.txtOnvifReceiveRtpEndPort, this.m_Image.lblOnvifReceiveRtpEndPort.Text, ref strMsg))
                        {
                            this.m_Image.txtOnvifReceiveRtpEndPort.Focus();
                            this.m_Image.txtOnvifReceiveRtpEndPort.SelectAll();
                            break;
                        }
                    }
                    // 開始ポート番号と終了ポート番号の連続性チェック
                    if (this.m_Image.txtOnvifReceiveRtpStartPort.Enabled && this.m_Image.txtOnvifReceiveRtpEndPort.Enabled)
                    {
                        // The receive range also uses Num10. IllegalPortNumber gives the ONVIF
                        // notes text, and other errors go through MakeNWErrMessage.
                        iRet = tmpCmn.CheckRtpPortNumber(this.m_Image.txtOnvifReceiveRtpStartPort.Text, this.m_Image.txtOnvifReceiveRtpEndPort.Text, SupportTool.Commons.SSConst.Num10);
                        switch (iRet)
                        {
                            case (Int32)SupportTool.PhoneServiceMods.CheckRtpPortNumberRet.Normal:
                                break;
                            case (Int32)SupportTool.PhoneServiceMods.CheckRtpPortNumberRet.IllegalPortNumber:
                                strMsg = SupportTool.Commons.SSConstLanguage.LanguageData.NeLblVideoRtpOnvifNotes;
                                break;
                            case (Int32)SupportTool.PhoneServiceMods.CheckRtpPortNumberRet.StartPortError:
                            case (Int32)SupportTool.PhoneServiceMods.CheckRtpPortNumberRet.EndPortError:
                            default:
                                MakeNWErrMessage("NE_VIDEO_1_ENCODER", this.m_Image.lblOnvifDeliveryChannel.Text, this.m_Image.lblOnvifReceiveRtpEndPort.Text, ref strMsg);
                                break;
                        }

                        // Any non-Normal result ends the checks with focus on the receive end port
                        // box.
                        if (iRet != (Int32)SupportTool.PhoneServiceMods.CheckRtpPortNumberRet.Normal)
                        {
                            this.m_Image.txtOnvifReceiveRtpEndPort.Focus();
                            this.m_Image.txtOnvifReceiveRtpEndPort.SelectAll();
                            break;
                        }
                    }
                    // Iピクチャ送信間隔
                    if (this.m_Image.txtSipIPicture.Enabled)
                    {
                        // The I-picture interval for SIP is validated only while its box is
                        // enabled.
                        if (!tmpCmn.IsNotErrInputData(this.m_Image.txtSipIPicture, this.m_Image.lblSipIPicture.Text, ref strMsg))
                        {
                            this.m_Image.txtSipIPicture.Focus();
                            this.m_Image.txtSipIPicture.SelectAll();
                            break;
                        }
                    }

                    // 画像(Onvif)
                    // Iピクチャ送信間隔
                    if (this.m_Image.txtOnvifIPicture.Enabled)
                    {
                        // The I-picture interval for ONVIF is validated separately, also gated by
                        // Enabled.
                        if (!tmpCmn.IsNotErrInputData(this.m_Image.txtOnvifIPicture, this.m_Image.lblOnvifIPicture.Text, ref strMsg))
                        {
                            this.m_Image.txtOnvifIPicture.Focus();
                            this.m_Image.txtOnvifIPicture.SelectAll();
                            break;
                        }
                    }

                    // 通話(音声)(SIP)
                    // RTP受信機能使用ポート
                    // 開始ポート番号
                    if (this.m_Sound.txtSipRtpStartPort.Enabled)
                    {
                        // Sound SIP RTP ports repeat the image pattern on the m_Sound panel.
                        if (!tmpCmn.IsNotErrInputData(this.m_Sound.txtSipRtpStartPort, this.m_Sound.lblSipRtpStartPort.Text, ref strMsg))
                        {
                            this.m_Sound.txtSipRtpStartPort.Focus();
                            this.m_Sound.txtSipRtpStartPort.SelectAll();
                            break;
                        }
                    }
                    // 終了ポート番号
                    if (this.m_Sound.txtSipRtpEndPort.Enabled)
                    {
                        if (!tmpCmn.IsNotErrInputData(this.m_Sound.txtSipRtpEndPort, this.m_Sound.lblSipRtpEndPort.Text, ref strMsg))
                        {
                            this.m_Sound.txtSipRtpEndPort.Focus();
                            this.m_Sound.txtSipRtpEndPort.SelectAll();
                            break;
                        }
                    }
                    // 開始ポート番号と終了ポート番号の連続性チェック
                    if (this.m_Sound.txtSipRtpStartPort.Enabled && this.m_Sound.txtSipRtpEndPort.Enabled)
                    {
                        // The sound SIP range passes Num210 to CheckRtpPortNumber.
                        // IllegalPortNumber gives the voice notes text.
                        iRet = tmpCmn.CheckRtpPortNumber(this.m_Sound.txtSipRtpStartPort.Text, this.m_Sound.txtSipRtpEndPort.Text, SupportTool.Commons.SSConst.Num210);
                        switch (iRet)
                        {
                            case (Int32)SupportTool.PhoneServiceMods.CheckRtpPortNumberRet.Normal:
                                break;
                            case (Int32)SupportTool.PhoneServiceMods.CheckRtpPortNumberRet.IllegalPortNumber:
                                strMsg = SupportTool.Commons.SSConstLanguage.LanguageData.NeLblVoiceRtp1Notes;
                                break;
                            case (Int32)SupportTool.PhoneServiceMods.CheckRtpPortNumberRet.StartPortError:
                            case (Int32)SupportTool.PhoneServiceMods.CheckRtpPortNumberRet.EndPortError:
                            default:
                                // Audio errors build their message inline instead of through
                                // MakeNWErrMessage: the NE_AUDIO_ENCODER node text, the bracket
                                // pair and the end port label. strMsg serves as scratch for that
                                // phrase, then is overwritten by the template with the phrase
                                // substituted.
                                strMsg = SupportTool.ConfigFiles.MainDataList.TreeMenuNodes["NE_AUDIO_ENCODER"].NodeText;
                                strMsg += SupportTool.Commons.SSConstLanguage.LanguageData.CmnBracketsClose + SupportTool.Commons.SSConstLanguage.LanguageData.CmnBracketsHyphenOpen;
                                strMsg += this.m_Sound.lblSipRtpEndPort.Text;
                                strMsg = SupportTool.Commons.MessageCommon.MsgWarTermUpdate.Replace("[ReplaceString]", strMsg);
                                break;
                        }
                        // Every non-Normal result, including a start port error, focuses the SIP
                        // sound end port box.
                        if (iRet != (Int32)SupportTool.PhoneServiceMods.CheckRtpPortNumberRet.Normal)
                        {
                            bolRet = false;
                            this.m_Sound.txtSipRtpEndPort.Focus();
                            this.m_Sound.txtSipRtpEndPort.SelectAll();
                            break;
                        }
                    }
                    // 通話(音声)(Onvif配信)
                    // RTP受信機能使用ポート
                    // 開始ポート番号
                    if (this.m_Sound.txtOnvifDeliveryRtpStartPort.Enabled)
                    {
                        // ONVIF delivery audio ports, checked one by one when enabled, then as a
                        // pair.
                        if (!tmpCmn.IsNotErrInputData(this.m_Sound.txtOnvifDeliveryRtpStartPort, this.m_Sound.lblOnvifDeliveryRtpStartPort.Text, ref strMsg))
                        {
                            this.m_Sound.txtOnvifDeliveryRtpStartPort.Focus();
                            this.m_Sound.txtOnvifDeliveryRtpStartPort.SelectAll();
                            break;
                        }
                    }
                    // 終了ポート番号
                    if (this.m_Sound.txtOnvifDeliveryRtpEndPort.Enabled)
                    {
                        if (!tmpCmn.IsNotErrInputData(this.m_Sound.txtOnvifDeliveryRtpEndPort, this.m_Sound.lblOnvifDeliveryRtpEndPort.Text, ref strMsg))
                        {
                            this.m_Sound.txtOnvifDeliveryRtpEndPort.Focus();
                            this.m_Sound.txtOnvifDeliveryRtpEndPort.SelectAll();
                            break;
                        }
                    }
                    // 開始ポート番号と終了ポート番号の連続性チェック
                    if (this.m_Sound.txtOnvifDeliveryRtpStartPort.Enabled && this.m_Sound.txtOnvifDeliveryRtpEndPort.Enabled)
                    {
                        // The delivery audio range uses Num10, and its error messages are built
                        // inline with the delivery end port label.
                        iRet = tmpCmn.CheckRtpPortNumber(this.m_Sound.txtOnvifDeliveryRtpStartPort.Text, this.m_Sound.txtOnvifDeliveryRtpEndPort.Text, SupportTool.Commons.SSConst.Num10);
                        switch (iRet)
                        {
                            case (Int32)SupportTool.PhoneServiceMods.CheckRtpPortNumberRet.Normal:
                                break;
                            case (Int32)SupportTool.PhoneServiceMods.CheckRtpPortNumberRet.IllegalPortNumber:
                                strMsg = SupportTool.Commons.SSConstLanguage.LanguageData.NeLblVoiceRtp2Notes;
                                break;
                            case (Int32)SupportTool.PhoneServiceMods.CheckRtpPortNumberRet.StartPortError:
                            case (Int32)SupportTool.PhoneServiceMods.CheckRtpPortNumberRet.EndPortError:
                            default:
                                strMsg = SupportTool.ConfigFiles.MainDataList.TreeMenuNodes["NE_AUDIO_ENCODER"].NodeText;
                                strMsg += SupportTool.Commons.SSConstLanguage.LanguageData.CmnBracketsClose + SupportTool.Commons.SSConstLanguage.LanguageData.CmnBracketsHyphenOpen;
                                strMsg += this.m_Sound.lblOnvifDeliveryRtpEndPort.Text;
                                strMsg = SupportTool.Commons.MessageCommon.MsgWarTermUpdate.Replace("[ReplaceString]", strMsg);
                                break;
                        }

                        if (iRet != (Int32)SupportTool.PhoneServiceMods.CheckRtpPortNumberRet.Normal)
                        {
                            bolRet = false;
                            this.m_Sound.txtOnvifDeliveryRtpEndPort.Focus();
                            this.m_Sound.txtOnvifDeliveryRtpEndPort.SelectAll();
                            break;
                        }
                    }
                    // 通話(音声)(Onvif受信)
                    // RTP受信機能使用ポート
                    // 開始ポート番号
                    if (this.m_Sound.txtOnvifReceiveRtpStartPort.Enabled)
                    {
                        // ONVIF receive audio ports, checked one by one when enabled, then as a
                        // pair.
                        if (!tmpCmn.IsNotErrInputData(this.m_Sound.txtOnvifReceiveRtpStartPort, this.m_Sound.lblOnvifReceiveRtpStartPort.Text, ref strMsg))
                        {
                            this.m_Sound.txtOnvifReceiveRtpStartPort.Focus();
                            this.m_Sound.txtOnvifReceiveRtpStartPort.SelectAll();
                            break;
                        }
                    }
                    // 終了ポート番号
                    if (this.m_Sound.txtOnvifReceiveRtpEndPort.Enabled)
                    {
                        if (!tmpCmn.IsNotErrInputData(this.m_Sound.txtOnvifReceiveRtpEndPort, this.m_Sound.lblOnvifReceiveRtpEndPort.Text, ref strMsg))
                        {
                            this.m_Sound.txtOnvifReceiveRtpEndPort.Focus();
                            this.m_Sound.txtOnvifReceiveRtpEndPort.SelectAll();
                            break;
                        }
                    }
                    // 開始ポート番号と終了ポート番号の連続性チェック
                    if (this.m_Sound.txtOnvifReceiveRtpStartPort.Enabled && this.m_Sound.txtOnvifReceiveRtpEndPort.Enabled)
                    {
                        // The receive audio range uses Num10. IllegalPortNumber maps to its own
                        // notes text.
                        iRet = tmpCmn.CheckRtpPortNumber(this.m_Sound.txtOnvifReceiveRtpStartPort.Text, this.m_Sound.txtOnvifReceiveRtpEndPort.Text, SupportTool.Commons.SSConst.Num10);
                        switch (iRet)
                        {
                            case (Int32)SupportTool.PhoneServiceMods.CheckRtpPortNumberRet.Normal:
                                break;
                            case (Int32)SupportTool.PhoneServiceMods.CheckRtpPortNumberRet.IllegalPortNumber:
                                strMsg = SupportTool.Commons.SSConstLanguage.LanguageData.NeLblVoiceRtp5Notes;
                                break;
                            case (Int32)SupportTool.PhoneServiceMods.CheckRtpPortNumberRet.StartPortError:
                            case (Int32)SupportTool.PhoneServiceMods.CheckRtpPortNumberRet.EndPortError:
                            default:
                                strMsg = SupportTool.ConfigFiles.MainDataList.TreeMenuNodes["NE_AUDIO_ENCODER"].NodeText;
                                strMsg += SupportTool.Commons.SSConstLanguage.LanguageData.CmnBracketsClose + SupportTool.Commons.SSConstLanguage.LanguageData.CmnBracketsHyphenOpen;
                                strMsg += this.m_Sound.lblOnvifReceiveRtpEndPort.Text;
                                strMsg = SupportTool.Commons.MessageCommon.MsgWarTermUpdate.Replace("[ReplaceString]", strMsg);
                                break;
                        }

                        // Any non-Normal result focuses the receive end port box and ends the
                        // checks.
                        if (iRet != (Int32)SupportTool.PhoneServiceMods.CheckRtpPortNumberRet.Normal)
                        {
                            this.m_Sound.txtOnvifReceiveRtpEndPort.Focus();
                            this.m_Sound.txtOnvifReceiveRtpEndPort.SelectAll();
                            break;
                        }
                    }
                    // RTPアイドル送信間隔
                    if (this.m_Sound.txtRtpIdle.Enabled)
                    {
                        // The RTP idle send interval is validated only while its box is enabled.
                        if (!tmpCmn.IsNotErrInputData(this.m_Sound.txtRtpIdle, this.m_Sound.lblRtpIdle.Text, ref strMsg))
                        {
                            this.m_Sound.txtRtpIdle.Focus();
                            this.m_Sound.txtRtpIdle.SelectAll();
                            break;
                        }
                    }

                    // パケット蓄積設定
                    // 最大蓄積パケット数
                    var iMaxPacket = SupportTool.Commons.SSCommon.TryParseInt32(this.m_Sound.cmbMaxPacket.Text);
                    // TryParseInt32 reads both combo texts, and the play-start count may equal but
                    // not exceed the maximum. Example: maximum 20 with start 20 passes, while
                    // maximum 20 with start 25 fails. On failure focus goes to the play-start
                    // combo, with no SelectAll call.
                    if (SupportTool.Commons.SSCommon.TryParseInt32(this.m_Sound.cmbPlayStartPacket.Text) > iMaxPacket)
                    {
                        strMsg = SupportTool.ConfigFiles.MainDataList.TreeMenuNodes["NE_AUDIO_ENCODER"].NodeText;
                        strMsg += SupportTool.Commons.SSConstLanguage.LanguageData.CmnBracketsClose + SupportTool.Commons.SSConstLanguage.LanguageData.CmnBracketsHyphenOpen;
                        strMsg += this.m_Sound.lblMaxPacket.Text;
                        strMsg = SupportTool.Commons.MessageCommon.MsgWarTermUpdate.Replace("[ReplaceString]", strMsg);
                        this.m_Sound.cmbPlayStartPacket.Focus();
                        break;
                    }

                    // VLANパケット
                    if (this.m_Packet.txtVlanId.Enabled)
                    {
                        // The VLAN ID is checked only while its box is enabled.
                        if (!tmpCmn.IsNotErrInputData(this.m_Packet.txtVlanId, this.m_Packet.lblVlanId.Text, ref strMsg))
                        {
                            this.m_Packet.txtVlanId.Focus();
                            this.m_Packet.txtVlanId.SelectAll();
                            break;
                        }
                    }

                    // 音声TOS値
                    if (this.m_Packet.txtAudioTosValue.Enabled)
                    {
                        // The TOS value boxes for audio, video and SIP are each checked only while
                        // enabled, with their own labels in the messages.
                        if (!tmpCmn.IsNotErrInputData(this.m_Packet.txtAudioTosValue, this.m_Packet.lblAudioTosValue.Text, ref strMsg))
                        {
                            this.m_Packet.txtAudioTosValue.Focus();
                            this.m_Packet.txtAudioTosValue.SelectAll();
                            break;
                        }
                    }
                    // 映像TOS値
                    if (this.m_Packet.txtVideoTosValue.Enabled)
                    {
                        // The video TOS value follows the same Enabled gate as the audio one.
                        if (!tmpCmn.IsNotErrInputData(this.m_Packet.txtVideoTosValue, this.m_Packet.lblVideoTosValue.Text, ref strMsg))
                        {
                            this.m_Packet.txtVideoTosValue.Focus();
                            this.m_Packet.txtVideoTosValue.SelectAll();
                            break;
                        }
                    }
                    // SIP TOS値
                    if (this.m_Packet.txtSipTosValue.Enabled)
                    {
                        // The SIP TOS value is the last Enabled-gated packet field.
                        if (!tmpCmn.IsNotErrInputData(this.m_Packet.txtSipTosValue, this.m_Packet.lblSipTosValue.Text, ref strMsg))
                        {
                            this.m_Packet.txtSipTosValue.Focus();
                            this.m_Packet.txtSipTosValue.SelectAll();
                            break;
                        }
                    }

                    // The NTP primary port, sync interval and secondary port are checked whenever
                    // m_DeviceTypeName differs from the literal compared here. There is no
                    // emptiness or Enabled gate, so even an empty box is passed to the helper and
                    // judged by its rules.
                    if (m_DeviceTypeName != "IX-SOFT")
                    {
                        // プライマリNTPポート番号(port)
                        if (!tmpCmn.IsNotErrInputData(this.m_Ntp.txtNtpPrimServerPort, this.m_Ntp.lblNtpPrimServerPort.Text, ref strMsg))
                        {
                            this.m_Ntp.txtNtpPrimServerPort.Focus();
                            this.m_Ntp.txtNtpPrimServerPort.SelectAll();
                            break;
                        }

                        // NTP同期間隔(hours)
                        if (!tmpCmn.IsNotErrInputData(this.m_Ntp.txtSyncInterval, this.m_Ntp.lblSyncInterval.Text, ref strMsg))
                        {
                            this.m_Ntp.txtSyncInterval.Focus();
                            this.m_Ntp.txtSyncInterval.SelectAll();
                            break;
                        }

                        // セカンダリNTPポート番号
                        if (!tmpCmn.IsNotErrInputData(this.m_Ntp.txtNtpSecondServerPort, this.m_Ntp.lblNtpSecondServerPort.Text, ref strMsg))
                        {
                            this.m_Ntp.txtNtpSecondServerPort.Focus();
                            this.m_Ntp.txtNtpSecondServerPort.SelectAll();
                            break;
                        }
                    }

                    // Reached only when no check broke out, and the only place bolRet becomes
                    // true.
                    bolRet = true;
                } while (false);
            }
            catch (Exception ex)
            {
                // MessageError logs the exception with the class name and this method's name.
                // throw; then rethrows it with its original stack trace, so the return below is
                // skipped.
                SupportTool.Commons.SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
                throw;
            }
            // Returns false after any break and true after a full pass. After a false result,
            // strMsg holds the text for the first failure found.
            return (bolRet);
        }
    }
}
