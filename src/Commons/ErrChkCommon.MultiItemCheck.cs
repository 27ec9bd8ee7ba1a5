/*
 * Checks one edited cell of a SystemConfigGrid row against the other cells of that row that it
 * depends on, so that a change to one setting is flagged when its partner settings no longer fit
 * with it. IsErrMultiItem takes the row, the key of the edited column and the grid. It reads the
 * related columns of that row by key through GetData and SSCommon.TryParseString, then applies the
 * one rule that the key selects in a single switch. When a rule fires, strMsg is set to a text
 * from MessageCommon and true is returned; otherwise strMsg keeps its value and false is returned.
 * Only the toilet recovery rule writes back to the grid, and it does so by painting a cell.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;
using System.Net;
using System.Net.NetworkInformation;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using SupportTool.Controls;


namespace SupportTool.Commons
{
    /// <summary>
    /// erro check common
    /// </summary>
    public partial class ErrChkCommon
    {
        /// <summary>
        /// exist multi item attribute
        /// </summary>
        /// <param name="iRow"></param>
        /// <param name="strKeyName"></param>
        /// <param name="rGrid"></param>
        /// <param name="strMsg"></param>
        /// <returns></returns>
        private bool IsErrMultiItem(int iRow, string strKeyName, ref SystemConfigGrid rGrid, ref string strMsg)
        {
            // The result stays false unless a rule below fires. Every branch that sets it to true
            // also assigns strMsg, so the caller should read strMsg only when true comes back.
            // Keys not listed in the switch fall to default and return false.
            bool bRet = false;

            // The catch only rethrows with throw;, so any exception from GetData, the Cols lookup
            // or IPAddress.Parse reaches the caller with its original stack trace. No rule here
            // turns an exception into a warning message.
            try
            {
                string strData = string.Empty;


                // These locals are declared once for the whole switch and start empty on each
                // call; each case fills only the ones it needs, so no value carries over between
                // calls.
                string strAccessIDKey = string.Empty;
                string strAccessPasswordKey = string.Empty;
                string strAccessOnvifIDKey = string.Empty;
                string strAccessOnvifPasswordKey = string.Empty;
                string strAccessRtspIDKey = string.Empty;
                string strAccessRtspPasswordKey = string.Empty;
                // strRelayNo is read from the edited column itself for every key, before the
                // switch picks a rule. Only the speed-dial cases use it, passing it as the mode
                // value to SSCommon.IsSpeedDialButton.
                string strRelayNo = SSCommon.TryParseString(rGrid.GetData(iRow, strKeyName));
                string strDispDestNodeNo = string.Empty;
                string strDispDest = string.Empty;
                string strNetMoniDisp = string.Empty;
                string strBomiddleOCA = string.Empty;
                string strBomiddlePRB = string.Empty;
                string strSrcAddr1 = string.Empty;
                string strSrcAddr2 = string.Empty;
                string strSrcAddr3 = string.Empty;
                string strSrcAddr4 = string.Empty;
                string strMask1 = string.Empty;
                string strMask2 = string.Empty;
                string strMask3 = string.Empty;
                string strMask4 = string.Empty;
                string strGate1 = string.Empty;
                string strGate2 = string.Empty;
                string strGate3 = string.Empty;
                string strGate4 = string.Empty;
                string strIpAddress = string.Empty;
                string strMaskAddress = string.Empty;
                string strGateAddress = string.Empty;

                string strAbsenEna = string.Empty;

                string strAbsenDstSub = string.Empty;
                string strReDst = string.Empty;

                string strDelayEna = string.Empty;
                string strDelayDstSub = string.Empty;

                // Shared by the two transfer loops: ritem becomes true as soon as any of the ten
                // numbered destination cells holds a value, and each non-empty value is appended
                // to lsitems.
                bool ritem = false;
                List<string> lsitems = new List<string>();


                // The key of the edited column selects the rule. Keys that belong to one pair or
                // group share a case, so editing either partner runs the same check against the
                // current state of both.
                switch (strKeyName)
                {
                    case "BI_USER_ID":
                    case "BI_USER_PASS":
                        #region [user Id and password]
                        // Both cells are read fresh from the row whichever of the two was edited,
                        // so the rule sees the pair as it now stands after the edit.
                        strAccessIDKey = SSCommon.TryParseString(rGrid.GetData(iRow, "BI_USER_ID"));
                        strAccessPasswordKey = SSCommon.TryParseString(rGrid.GetData(iRow, "BI_USER_PASS"));

                        //check access ID and password
                        if (string.IsNullOrEmpty(strAccessIDKey) != string.IsNullOrEmpty(strAccessPasswordKey))
                        {
                            // Reached only when exactly one of the two is filled, because the two
                            // IsNullOrEmpty results differ only then; both empty or both filled
                            // passes. Example: ID "user1" with an empty password gives false !=
                            // true, and since the ID is present the message names the password
                            // label.
                            if (string.IsNullOrEmpty(strAccessIDKey))
                            {
                                strMsg = MessageCommon.MsgComErrNotEntered.Replace("[ReplaceString]", SSConstLanguage.LanguageData.BiLblIdPassGeneralId);
                            }
                            else
                            {
                                strMsg = MessageCommon.MsgComErrNotEntered.Replace("[ReplaceString]", SSConstLanguage.LanguageData.BiLblIdPassGeneralPass);
                            }

                            bRet = true;
                        }
                        #endregion  [user Id and password]
                        break;
                    case "BI_ONVIF_ID":
                    case "BI_ONVIF_PASS":
                        #region [user Id and password]
                        // The same exactly-one-filled rule as the general pair, applied to the
                        // ONVIF ID and password columns with their own labels in the message.
                        strAccessOnvifIDKey = SSCommon.TryParseString(rGrid.GetData(iRow, "BI_ONVIF_ID"));
                        strAccessOnvifPasswordKey = SSCommon.TryParseString(rGrid.GetData(iRow, "BI_ONVIF_PASS"));

                        //check access ID and password
                        if (string.IsNullOrEmpty(strAccessOnvifIDKey) != string.IsNullOrEmpty(strAccessOnvifPasswordKey))
                        {
                            if (string.IsNullOrEmpty(strAccessOnvifIDKey))
                            {
                                strMsg = MessageCommon.MsgComErrNotEntered.Replace("[ReplaceString]", SSConstLanguage.LanguageData.BiLblIdPassOnvifId);
                            }
                            else
                            {
                                strMsg = MessageCommon.MsgComErrNotEntered.Replace("[ReplaceString]", SSConstLanguage.LanguageData.BiLblIdPassOnvifPass);
                            }

                            bRet = true;
                        }
                        #endregion  [user Id and password]
                        break;

                    case "BI_RTSP_ID":
                    case "BI_RTSP_PASS":
                        #region [user Id and password]
                        // The RTSP rule also looks at the ONVIF pair, read here into the general
                        // ID and password locals. Whether either ONVIF value is present decides
                        // which of the two checks below applies.
                        strAccessIDKey = SSCommon.TryParseString(rGrid.GetData(iRow, "BI_ONVIF_ID"));
                        strAccessPasswordKey = SSCommon.TryParseString(rGrid.GetData(iRow, "BI_ONVIF_PASS"));
                        strAccessRtspIDKey = SSCommon.TryParseString(rGrid.GetData(iRow, "BI_RTSP_ID"));
                        strAccessRtspPasswordKey = SSCommon.TryParseString(rGrid.GetData(iRow, "BI_RTSP_PASS"));

                        //check access ID and password
                        if (!string.IsNullOrEmpty(strAccessIDKey) || !string.IsNullOrEmpty(strAccessPasswordKey))
                        {
                            // With any ONVIF value present, both RTSP fields are required. The ID
                            // is tested first, so when both RTSP fields are empty the message
                            // names only the RTSP ID.
                            if (string.IsNullOrEmpty(strAccessRtspIDKey))
                            {
                                strMsg = MessageCommon.MsgComErrNotEntered.Replace("[ReplaceString]", SSConstLanguage.LanguageData.BiLblIdPassRtspId);
                                bRet = true;
                            }
                            else if (string.IsNullOrEmpty(strAccessRtspPasswordKey))
                            {
                                strMsg = MessageCommon.MsgComErrNotEntered.Replace("[ReplaceString]", SSConstLanguage.LanguageData.BiLblIdPassRtspPass);
                                bRet = true;
                            }
                        }
                        else
                        {
                            // With both ONVIF values empty, the RTSP pair follows the
                            // exactly-one-filled rule instead, so leaving both RTSP fields empty
                            // is accepted.
                            if (string.IsNullOrEmpty(strAccessRtspIDKey) != string.IsNullOrEmpty(strAccessRtspPasswordKey))
                            {
                                if (string.IsNullOrEmpty(strAccessRtspIDKey))
                                {
                                    strMsg = MessageCommon.MsgComErrNotEntered.Replace("[ReplaceString]", SSConstLanguage.LanguageData.BiLblIdPassRtspId);
                                }
                                else
                                {
                                    strMsg = MessageCommon.MsgComErrNotEntered.Replace("[ReplaceString]", SSConstLanguage.LanguageData.BiLblIdPassRtspPass);
                                }

                                bRet = true;
                            }
                        }
                        #endregion  [user Id and password]
                        break;
                    // Editing any octet of the source address or of the default gateway runs this
                    // check. The subnet mask columns have no case of their own in this switch;
                    // they are only read here as a partner.
                    case "NE_IPV4_SRC_ADDR_1":
                    case "NE_IPV4_SRC_ADDR_2":
                    case "NE_IPV4_SRC_ADDR_3":
                    case "NE_IPV4_SRC_ADDR_4":
                    case "NE_IPV4_DEFAULT_GATEWAY_1":
                    case "NE_IPV4_DEFAULT_GATEWAY_2":
                    case "NE_IPV4_DEFAULT_GATEWAY_3":
                    case "NE_IPV4_DEFAULT_GATEWAY_4":
                        #region[ip check ]

                        // get item
                        strSrcAddr1 = SSCommon.TryParseString(rGrid.GetData(iRow, "NE_IPV4_SRC_ADDR_1"));
                        strSrcAddr2 = SSCommon.TryParseString(rGrid.GetData(iRow, "NE_IPV4_SRC_ADDR_2"));
                        strSrcAddr3 = SSCommon.TryParseString(rGrid.GetData(iRow, "NE_IPV4_SRC_ADDR_3"));
                        strSrcAddr4 = SSCommon.TryParseString(rGrid.GetData(iRow, "NE_IPV4_SRC_ADDR_4"));
                        strIpAddress = strSrcAddr1 + "." + strSrcAddr2 + "." + strSrcAddr3 + "." + strSrcAddr4;

                        //check IP
                        if (string.IsNullOrEmpty(strSrcAddr1) || string.IsNullOrEmpty(strSrcAddr2)
                                        || string.IsNullOrEmpty(strSrcAddr3) || string.IsNullOrEmpty(strSrcAddr4))
                        {
                            // Any empty octet ends the check silently. break leaves the switch, so
                            // the mask and gateway are not even read for an incomplete address.
                            break;
                        }

                        // The mask is read only after a complete address has been confirmed, and
                        // it is joined the same way.
                        strMask1 = SSCommon.TryParseString(rGrid.GetData(iRow, "NE_SUBNET_MASK_1"));
                        strMask2 = SSCommon.TryParseString(rGrid.GetData(iRow, "NE_SUBNET_MASK_2"));
                        strMask3 = SSCommon.TryParseString(rGrid.GetData(iRow, "NE_SUBNET_MASK_3"));
                        strMask4 = SSCommon.TryParseString(rGrid.GetData(iRow, "NE_SUBNET_MASK_4"));
                        strMaskAddress = strMask1 + "." + strMask2 + "." + strMask3 + "." + strMask4;

                        if (string.IsNullOrEmpty(strMask1) || string.IsNullOrEmpty(strMask2)
                                        || string.IsNullOrEmpty(strMask3) || string.IsNullOrEmpty(strMask4))
                        {
                            // An incomplete mask likewise ends the check with no warning and false
                            // returned.
                            break;
                        }

                        strGate1 = SSCommon.TryParseString(rGrid.GetData(iRow, "NE_IPV4_DEFAULT_GATEWAY_1"));
                        strGate2 = SSCommon.TryParseString(rGrid.GetData(iRow, "NE_IPV4_DEFAULT_GATEWAY_2"));
                        strGate3 = SSCommon.TryParseString(rGrid.GetData(iRow, "NE_IPV4_DEFAULT_GATEWAY_3"));
                        strGate4 = SSCommon.TryParseString(rGrid.GetData(iRow, "NE_IPV4_DEFAULT_GATEWAY_4"));
                        strGateAddress = strGate1 + "." + strGate2 + "." + strGate3 + "." + strGate4;

                        if (string.IsNullOrEmpty(strGate1) || string.IsNullOrEmpty(strGate2)
                                       || string.IsNullOrEmpty(strGate3) || string.IsNullOrEmpty(strGate4))
                        {
                            // An incomplete gateway ends it too, so only a row with address, mask
                            // and gateway all complete reaches the two comparisons below.
                            break;
                        }

                        //check IP address == Gateway address
                        if (IsSameIPv4Address(IPAddress.Parse(strIpAddress), IPAddress.Parse(strGateAddress)))
                        {
                            // IPAddress.Parse throws FormatException on text it cannot read as an
                            // address, such as an octet cell holding letters; the catch rethrows
                            // it to the caller. This path therefore relies on the octet cells
                            // holding numbers.
                            strMsg = MessageCommon.MsgWarListUpdate;
                            bRet = true;
                        }
                        //Not On subnetmask ?
                        if (!IsInSameSubnet(IPAddress.Parse(strIpAddress), IPAddress.Parse(strGateAddress), IPAddress.Parse(strMaskAddress)))
                        {
                            // Both comparisons run in turn and both use the same warning text. An
                            // address that matches its gateway and also fails the subnet test
                            // still ends with one message; the second assignment repeats the
                            // first.
                            strMsg = MessageCommon.MsgWarListUpdate;
                            bRet = true;
                        }

                        #endregion[ip check ]
                        break;
                    case "NE_IPV4_PRIMARY_SIP_ADDR":
                    case "NE_IPV6_PRIMARY_SIP_ADDR":
                        // The primary SIP rule reads the IPv4 and IPv6 forms of both the primary
                        // and the secondary address. It raises an error only when both primary
                        // forms are empty while at least one secondary form is filled.
                        string strPriSipAddrv4 = SSCommon.TryParseString(rGrid.GetData(iRow, "NE_IPV4_PRIMARY_SIP_ADDR"));
                        string strPriSipAddrv6 = SSCommon.TryParseString(rGrid.GetData(iRow, "NE_IPV6_PRIMARY_SIP_ADDR"));
                        string strSecSipAddrv4 = SSCommon.TryParseString(rGrid.GetData(iRow, "NE_IPV4_SECONDARY_SIP_ADDR"));
                        string strSecSipAddrv6 = SSCommon.TryParseString(rGrid.GetData(iRow, "NE_IPV6_SECONDARY_SIP_ADDR"));

                        if (string.IsNullOrEmpty(strPriSipAddrv4) && string.IsNullOrEmpty(strPriSipAddrv6))
                        {
                            if (!string.IsNullOrEmpty(strSecSipAddrv4) || !string.IsNullOrEmpty(strSecSipAddrv6))
                            {
                                strMsg = MessageCommon.MsgComErrSipPrimaryAddressUnregist;
                                bRet = true;
                            }
                        }
                        break;
                    case "NE_IPV4_SECONDARY_SIP_ADDR":
                    case "NE_IPV6_SECONDARY_SIP_ADDR":
                        // The same rule one level down: once a tertiary address in either form is
                        // set, the secondary address must be present in at least one form.
                        // Example: secondary v4 and v6 both empty with tertiary v4 filled gives
                        // the secondary-unregistered error.
                        string strSecSipAddr = SSCommon.TryParseString(rGrid.GetData(iRow, "NE_IPV4_SECONDARY_SIP_ADDR"));
                        // strSecSipAddrv6 is the local declared in the primary SIP case. A switch
                        // block shares one scope across its sections, so the variable is
                        // reassigned here rather than declared again.
                        strSecSipAddrv6 = SSCommon.TryParseString(rGrid.GetData(iRow, "NE_IPV6_SECONDARY_SIP_ADDR"));
                        string strTerSipAddrv4 = SSCommon.TryParseString(rGrid.GetData(iRow, "NE_IPV4_TERTIARY_SIP_ADDR"));
                        string strTerSipAddrv6 = SSCommon.TryParseString(rGrid.GetData(iRow, "NE_IPV6_TERTIARY_SIP_ADDR"));

                        if (string.IsNullOrEmpty(strSecSipAddr) && string.IsNullOrEmpty(strSecSipAddrv6))
                        {
                            if (!string.IsNullOrEmpty(strTerSipAddrv4) || !string.IsNullOrEmpty(strTerSipAddrv6))
                            {
                                strMsg = MessageCommon.MsgComErrSipSecondaryAddressUnregist;
                                bRet = true;
                            }
                        }
                        break;

                    case "PA_CONTACT_INPUT1_DST_GNO":    // Item Change
                    case "PA_CONTACT_INPUT2_DST_GNO":    // Item Change
                    case "PA_CONTACT_INPUT3_DST_GNO":    // Item Change
                    case "PA_CONTACT_INPUT4_DST_GNO":    // Item Change
                        // For the four contact-input destinations, only an empty value is
                        // examined; a filled destination passes at once.
                        strData = SSCommon.TryParseString(rGrid.GetData(iRow, strKeyName));
                        if (string.IsNullOrEmpty(strData))
                        {
                            // The neighbour is the column directly to the left of the edited one,
                            // found by subtracting one from its column index. This rule therefore
                            // depends on that column order in the grid, not on a key name.
                            string strVer = SSCommon.TryParseString(rGrid.GetData(iRow, rGrid.Cols[strKeyName].Index - 1));
                            // The comparison is on text, so only the exact string "2" raises the
                            // relation warning; any other value, or an empty neighbour, passes.
                            if (strVer == "2")
                            {
                                //Warning : Timing of changing the relationship
                                strMsg = MessageCommon.MsgWarListUpdate_Relation;
                                bRet = true;
                            }
                        }
                        break;
                    case "TS_ABSENCE_TRANSFER_DST_NODE_NO":　　// Item Change
                        // The single-destination absence rule applies only while
                        // TS_ABSENCE_TRANSFER holds exactly "1". In that state an empty
                        // destination node raises the relation warning; any other enable value
                        // skips the check.
                        strAbsenEna = SSCommon.TryParseString(rGrid.GetData(iRow, "TS_ABSENCE_TRANSFER"));
                        if (strAbsenEna.Equals("1"))
                        {
                            // DestinationNode
                            strData = SSCommon.TryParseString(rGrid.GetData(iRow, strKeyName));
                            if (string.IsNullOrEmpty(strData))
                            {
                                // Warning : Timing of changing the relationship
                                strMsg = MessageCommon.MsgWarListUpdate_Relation;
                                bRet = true;
                            }
                        }
                        break;

                    case "TS_ABSENCE_TRANSFER_DST_NODE_NO_VER3_01":　　// Item Change
                    case "TS_ABSENCE_TRANSFER_DST_NODE_NO_VER3_02":　　// Item Change
                    case "TS_ABSENCE_TRANSFER_DST_NODE_NO_VER3_03":　　// Item Change
                    case "TS_ABSENCE_TRANSFER_DST_NODE_NO_VER3_04":　　// Item Change
                    case "TS_ABSENCE_TRANSFER_DST_NODE_NO_VER3_05":　　// Item Change
                    case "TS_ABSENCE_TRANSFER_DST_NODE_NO_VER3_06":　　// Item Change
                    case "TS_ABSENCE_TRANSFER_DST_NODE_NO_VER3_07":　　// Item Change
                    case "TS_ABSENCE_TRANSFER_DST_NODE_NO_VER3_08":　　// Item Change
                    case "TS_ABSENCE_TRANSFER_DST_NODE_NO_VER3_09":　　// Item Change
                    case "TS_ABSENCE_TRANSFER_DST_NODE_NO_VER3_10":　　// Item Change
                    case "TS_ABSENCE_TRANSFER_RE_TRANSFER":　　// Item Change
                        // DestinationNode
                        strData = SSCommon.TryParseString(rGrid.GetData(iRow, strKeyName));
                        // Editing any of the ten numbered destinations or the re-transfer column
                        // runs the same group check. The check reads the whole group, not only the
                        // edited cell.
                        strAbsenEna = SSCommon.TryParseString(rGrid.GetData(iRow, "TS_ABSENCE_TRANSFER"));
                        // Nothing in this group is checked unless absence transfer is enabled with
                        // exactly "1".
                        if (strAbsenEna.Equals("1"))
                        {
                            for (int i = 0; i < 10; i++)
                            {
                                // Each key gets a two-digit suffix from SSCommon.ZeroFillFormat
                                // with width 2, matching the _01 to _10 keys in the case labels. i
                                // = 0 builds the _01 key and i = 9 the _10 key. The loop does not
                                // stop early, so all ten cells are read.
                                strAbsenDstSub = string.Format("TS_ABSENCE_TRANSFER_DST_NODE_NO_VER3_{0}", SSCommon.ZeroFillFormat((i + 1), 2));
                                strDelayDstSub = SSCommon.TryParseString(rGrid.GetData(iRow, strAbsenDstSub));
                                if (!string.IsNullOrEmpty(strDelayDstSub))
                                {
                                    lsitems.Add(strDelayDstSub);
                                    ritem = true;
                                }
                            }

                            // ReTransfer
                            if (!ritem)
                            {
                                // The re-transfer column is only a fallback, read when all ten
                                // destinations are empty; one filled destination is enough to
                                // pass. The warning fires only when the feature is enabled and the
                                // ten destinations and the re-transfer target are all empty.
                                strReDst = SSCommon.TryParseString(rGrid.GetData(iRow, "TS_ABSENCE_TRANSFER_RE_TRANSFER"));
                                if (string.IsNullOrEmpty(strReDst))
                                {
                                    // Warning : Timing of changing the relationship
                                    strMsg = MessageCommon.MsgWarListUpdate_Relation;
                                    bRet = true;
                                }
                            }
                        }
                        break;

                    case "TS_DELAY_TRANSFER_DST_NODE_NO":　　// Item Change
                        // The delay transfer rules mirror the absence rules: the same exact "1"
                        // enable test on TS_DELAY_TRANSFER, then the same empty-destination
                        // warning.
                        strDelayEna = SSCommon.TryParseString(rGrid.GetData(iRow, "TS_DELAY_TRANSFER"));
                        if (strDelayEna.Equals("1"))
                        {
                            // DestinationNode
                            strData = SSCommon.TryParseString(rGrid.GetData(iRow, strKeyName));
                            if (string.IsNullOrEmpty(strData))
                            {
                                // Warning : Timing of changing the relationship
                                strMsg = MessageCommon.MsgWarListUpdate_Relation;
                                bRet = true;
                            }
                        }
                        break;

                    case "TS_DELAY_TRANSFER_DST_NODE_NO_VER3_01":　　// Item Change
                    case "TS_DELAY_TRANSFER_DST_NODE_NO_VER3_02":　　// Item Change
                    case "TS_DELAY_TRANSFER_DST_NODE_NO_VER3_03":　　// Item Change
                    case "TS_DELAY_TRANSFER_DST_NODE_NO_VER3_04":　　// Item Change
                    case "TS_DELAY_TRANSFER_DST_NODE_NO_VER3_05":　　// Item Change
                    case "TS_DELAY_TRANSFER_DST_NODE_NO_VER3_06":　　// Item Change
                    case "TS_DELAY_TRANSFER_DST_NODE_NO_VER3_07":　　// Item Change
                    case "TS_DELAY_TRANSFER_DST_NODE_NO_VER3_08":　　// Item Change
                    case "TS_DELAY_TRANSFER_DST_NODE_NO_VER3_09":　　// Item Change
                    case "TS_DELAY_TRANSFER_DST_NODE_NO_VER3_10":　　// Item Change
                    case "TS_DELAY_TRANSFER_RE_TRANSFER":　　// Item Change
                        // DestinationNode
                        strData = SSCommon.TryParseString(rGrid.GetData(iRow, strKeyName));
                        strDelayEna = SSCommon.TryParseString(rGrid.GetData(iRow, "TS_DELAY_TRANSFER"));
                        if (strDelayEna.Equals("1"))
                        {
                            for (int i = 0; i < 10; i++)
                            {
                                strDelayDstSub = string.Format("TS_DELAY_TRANSFER_DST_NODE_NO_VER3_{0}", SSCommon.ZeroFillFormat((i + 1), 2));
                                // strDelayDstSub first holds the built key and is then overwritten
                                // with that cell's value, so one variable serves for both the key
                                // and the value.
                                strDelayDstSub = SSCommon.TryParseString(rGrid.GetData(iRow, strDelayDstSub));
                                if (!string.IsNullOrEmpty(strDelayDstSub))
                                {
                                    lsitems.Add(strDelayDstSub);
                                    ritem = true;
                                }
                            }

                            // ReTransfer
                            if (!ritem)
                            {
                                // As with absence transfer, the re-transfer target is checked only
                                // when no numbered delay destination is set.
                                strReDst = SSCommon.TryParseString(rGrid.GetData(iRow, "TS_DELAY_TRANSFER_RE_TRANSFER"));
                                if (string.IsNullOrEmpty(strReDst))
                                {
                                    // Warning : Timing of changing the relationship
                                    strMsg = MessageCommon.MsgWarListUpdate_Relation;
                                    bRet = true;
                                }
                            }
                        }
                        break;

                    case "FU_RECEIPT_GENERAL_GUIDE_GROUP":                              // onChanged/Relation check 
                        // check GeneralGroup attribute is no data when a receipt key function is "Answering device"
                        strData = SSCommon.TryParseString(rGrid.GetData(iRow, strKeyName));
                        // An empty general guide group is flagged only when at least one of the
                        // four receipt button functions equals "1". && skips the button reads
                        // entirely when the group is filled, and the || chain stops at the first
                        // match.
                        if (string.IsNullOrEmpty(strData) &&
                            (
                              //"Answering device" is setting,General Broadcast Group is Warning output
                              SSCommon.TryParseString(rGrid.GetData(iRow, "FU_RECEIPT_BUTTON_FUNC1")) == "1"
                                     || SSCommon.TryParseString(rGrid.GetData(iRow, "FU_RECEIPT_BUTTON_FUNC2")) == "1"
                                     || SSCommon.TryParseString(rGrid.GetData(iRow, "FU_RECEIPT_BUTTON_FUNC3")) == "1"
                                     || SSCommon.TryParseString(rGrid.GetData(iRow, "FU_RECEIPT_BUTTON_FUNC4")) == "1")
                            )
                        {
                            //Warning : Timing of changing the relationship
                            strMsg = MessageCommon.MsgWarListUpdate_Relation;
                            bRet = true;
                        }
                        break;
                    case "FU_TOILET_CONNECTED_CHANNEL":       // TOILET Connected Channel VS    Connected Term.
                        // Each toilet pair below is checked from the edited side. The edited cell
                        // goes into strDispDest and its partner into strDispDestNodeNo, and the
                        // warning fires when the edited cell is empty while the partner is filled.
                        // Clearing both cells, or filling the edited one, passes.
                        strDispDest = SSCommon.TryParseString(rGrid.GetData(iRow, "FU_TOILET_CONNECTED_CHANNEL"));
                        strDispDestNodeNo = SSCommon.TryParseString(rGrid.GetData(iRow, "FU_TOILET_CONNECTED_TERM"));
                        if (string.IsNullOrEmpty(strDispDest))
                        {
                            if (!string.IsNullOrEmpty(strDispDestNodeNo))
                            {
                                // Warning : Timing of changing the relationship
                                strMsg = MessageCommon.MsgWarListUpdate_Relation;
                                bRet = true;
                            }
                        }
                        break;
                    case "FU_TOILET_CONNECTED_TERM":          // TOILET Connected Term.   VS     Connected Channel
                        // This is the mirror of the channel case, so clearing either side of the
                        // channel/terminal pair while the other is still set is caught.
                        strDispDest = SSCommon.TryParseString(rGrid.GetData(iRow, "FU_TOILET_CONNECTED_TERM"));
                        strDispDestNodeNo = SSCommon.TryParseString(rGrid.GetData(iRow, "FU_TOILET_CONNECTED_CHANNEL"));
                        if (string.IsNullOrEmpty(strDispDest))
                        {
                            if (!string.IsNullOrEmpty(strDispDestNodeNo))
                            {
                                // Warning : Timing of changing the relationship
                                strMsg = MessageCommon.MsgWarListUpdate_Relation;
                                bRet = true;
                            }
                        }
                        break;
                    case "FU_TOILET_DISPLAY_SET1_OUTPUT_NO_01":    // TOILET DisplaySetting 1 VS    Term.
                        // For display-setting slots 01 to 03, the output number and terminal of
                        // each slot form one pair under the same rule: flagged when the edited
                        // side is empty and its partner is filled.
                        strDispDest = SSCommon.TryParseString(rGrid.GetData(iRow, "FU_TOILET_DISPLAY_SET1_OUTPUT_NO_01"));
                        strDispDestNodeNo = SSCommon.TryParseString(rGrid.GetData(iRow, "FU_TOILET_DISPLAY_SET1_TERM_01"));
                        if (string.IsNullOrEmpty(strDispDest))
                        {
                            if (!string.IsNullOrEmpty(strDispDestNodeNo))
                            {
                                // Warning : Timing of changing the relationship
                                strMsg = MessageCommon.MsgWarListUpdate_Relation;
                                bRet = true;
                            }
                        }
                        break;
                    case "FU_TOILET_DISPLAY_SET1_TERM_01":         // TOILET Display Setting 1 VS    Output No.
                        strDispDest = SSCommon.TryParseString(rGrid.GetData(iRow, "FU_TOILET_DISPLAY_SET1_TERM_01"));
                        // Editing the terminal side of slot 01 checks it against that slot's
                        // output number, so both sides of the pair carry the same rule.
                        strDispDestNodeNo = SSCommon.TryParseString(rGrid.GetData(iRow, "FU_TOILET_DISPLAY_SET1_OUTPUT_NO_01"));
                        if (string.IsNullOrEmpty(strDispDest))
                        {
                            if (!string.IsNullOrEmpty(strDispDestNodeNo))
                            {
                                // Warning : Timing of changing the relationship
                                strMsg = MessageCommon.MsgWarListUpdate_Relation;
                                bRet = true;
                            }
                        }
                        break;
                    case "FU_TOILET_DISPLAY_SET1_OUTPUT_NO_02":    // TOILET DisplaySetting 2 VS    Term.
                        strDispDest = SSCommon.TryParseString(rGrid.GetData(iRow, "FU_TOILET_DISPLAY_SET1_OUTPUT_NO_02"));
                        strDispDestNodeNo = SSCommon.TryParseString(rGrid.GetData(iRow, "FU_TOILET_DISPLAY_SET1_TERM_02"));
                        if (string.IsNullOrEmpty(strDispDest))
                        {
                            if (!string.IsNullOrEmpty(strDispDestNodeNo))
                            {
                                // Warning : Timing of changing the relationship
                                strMsg = MessageCommon.MsgWarListUpdate_Relation;
                                bRet = true;
                            }
                        }
                        break;
                    case "FU_TOILET_DISPLAY_SET1_TERM_02":         // TOILET Display Setting 2 VS    Output No.
                        strDispDest = SSCommon.TryParseString(rGrid.GetData(iRow, "FU_TOILET_DISPLAY_SET1_TERM_02"));
                        // Slot 02 terminal against slot 02 output number; the slot suffix must be
                        // the same in both keys for the pair to match.
                        strDispDestNodeNo = SSCommon.TryParseString(rGrid.GetData(iRow, "FU_TOILET_DISPLAY_SET1_OUTPUT_NO_02"));
                        if (string.IsNullOrEmpty(strDispDest))
                        {
                            if (!string.IsNullOrEmpty(strDispDestNodeNo))
                            {
                                // Warning : Timing of changing the relationship
                                strMsg = MessageCommon.MsgWarListUpdate_Relation;
                                bRet = true;
                            }
                        }
                        break;
                    case "FU_TOILET_DISPLAY_SET1_OUTPUT_NO_03":    // TOILET DisplaySetting 3 VS    Term.
                        strDispDest = SSCommon.TryParseString(rGrid.GetData(iRow, "FU_TOILET_DISPLAY_SET1_OUTPUT_NO_03"));
                        strDispDestNodeNo = SSCommon.TryParseString(rGrid.GetData(iRow, "FU_TOILET_DISPLAY_SET1_TERM_03"));
                        if (string.IsNullOrEmpty(strDispDest))
                        {
                            if (!string.IsNullOrEmpty(strDispDestNodeNo))
                            {
                                // Warning : Timing of changing the relationship
                                strMsg = MessageCommon.MsgWarListUpdate_Relation;
                                bRet = true;
                            }
                        }
                        break;
                    case "FU_TOILET_DISPLAY_SET1_TERM_03":         // TOILET Display Setting 3 VS    Output No.
                        strDispDest = SSCommon.TryParseString(rGrid.GetData(iRow, "FU_TOILET_DISPLAY_SET1_TERM_03"));
                        // Slot 03 terminal against slot 03 output number, completing the mirrored
                        // pairs for the three display slots.
                        strDispDestNodeNo = SSCommon.TryParseString(rGrid.GetData(iRow, "FU_TOILET_DISPLAY_SET1_OUTPUT_NO_03"));
                        if (string.IsNullOrEmpty(strDispDest))
                        {
                            if (!string.IsNullOrEmpty(strDispDestNodeNo))
                            {
                                // Warning : Timing of changing the relationship
                                strMsg = MessageCommon.MsgWarListUpdate_Relation;
                                bRet = true;
                            }
                        }
                        break;

                    case "FU_TOILET_RECOVERY":             // TOILET EMERGENCY RECOVERY  VS  TOILET CONNECTED FUNCTION
                        // This case flags the single combination of recovery value "2" with
                        // connected function "2". It uses MsgWarTermNotDataCombination rather than
                        // the relation warning that most rules here use.
                        strDispDest = SSCommon.TryParseString(rGrid.GetData(iRow, "FU_TOILET_RECOVERY"));
                        strDispDestNodeNo = SSCommon.TryParseString(rGrid.GetData(iRow, "FU_TOILET_TALK_CONNECTED_FUNC"));

                        if (strDispDest.Equals("2") && strDispDestNodeNo.Equals("2"))
                        {
                            // Warning : Timing of changing the relationship
                            strMsg = MessageCommon.MsgWarTermNotDataCombination;
                            // Besides setting the message, this case changes the grid: the
                            // connected-function cell, which is the partner and not the edited
                            // cell, gets SSConst.m_ColorErr as its background through StyleNew.
                            // This method only sets that colour and has no branch that clears it.
                            bRet = true;

                            // Changed the background color to red
                            rGrid.GetCellRange(iRow, rGrid.Cols["FU_TOILET_TALK_CONNECTED_FUNC"].Index).StyleNew.BackColor = SSConst.m_ColorErr;
                        }
                        break;

                    case "DS_SPEEDDIAL_BTN_1_MODE":
                        // For each speed-dial button, the edited mode value (strRelayNo) and that
                        // button's GNO, TNO and PRI cells are passed to SSCommon.IsSpeedDialButton
                        // in the order mode, TNO, GNO, PRI. Its result becomes the return value
                        // directly, and the message is set only when that result is true.
                        strNetMoniDisp = SSCommon.TryParseString(rGrid.GetData(iRow, "DS_SPEEDDIAL_BTN_1_GNO"));
                        strBomiddleOCA = SSCommon.TryParseString(rGrid.GetData(iRow, "DS_SPEEDDIAL_BTN_1_TNO"));
                        strBomiddlePRB = SSCommon.TryParseString(rGrid.GetData(iRow, "DS_SPEEDDIAL_BTN_1_PRI"));
                        bRet = SSCommon.IsSpeedDialButton(strRelayNo, strBomiddleOCA, strNetMoniDisp, strBomiddlePRB);
                        if (bRet)
                        {
                            //Warning : Timing of changing the relationship
                            strMsg = MessageCommon.MsgWarListUpdate_Relation;
                        }
                        break;

                    case "DS_SPEEDDIAL_BTN_2_MODE":
                        // Buttons 2 to 6 repeat the same steps with their own columns. The button
                        // number in the edited key must match the number in the three partner keys
                        // read below it.
                        strNetMoniDisp = SSCommon.TryParseString(rGrid.GetData(iRow, "DS_SPEEDDIAL_BTN_2_GNO"));
                        strBomiddleOCA = SSCommon.TryParseString(rGrid.GetData(iRow, "DS_SPEEDDIAL_BTN_2_TNO"));
                        strBomiddlePRB = SSCommon.TryParseString(rGrid.GetData(iRow, "DS_SPEEDDIAL_BTN_2_PRI"));
                        bRet = SSCommon.IsSpeedDialButton(strRelayNo, strBomiddleOCA, strNetMoniDisp, strBomiddlePRB);
                        if (bRet)
                        {
                            //Warning : Timing of changing the relationship
                            strMsg = MessageCommon.MsgWarListUpdate_Relation;
                        }
                        break;

                    case "DS_SPEEDDIAL_BTN_3_MODE":
                        strNetMoniDisp = SSCommon.TryParseString(rGrid.GetData(iRow, "DS_SPEEDDIAL_BTN_3_GNO"));
                        strBomiddleOCA = SSCommon.TryParseString(rGrid.GetData(iRow, "DS_SPEEDDIAL_BTN_3_TNO"));
                        strBomiddlePRB = SSCommon.TryParseString(rGrid.GetData(iRow, "DS_SPEEDDIAL_BTN_3_PRI"));
                        bRet = SSCommon.IsSpeedDialButton(strRelayNo, strBomiddleOCA, strNetMoniDisp, strBomiddlePRB);
                        if (bRet)
                        {
                            //Warning : Timing of changing the relationship
                            strMsg = MessageCommon.MsgWarListUpdate_Relation;
                        }
                        break;

                    case "DS_SPEEDDIAL_BTN_4_MODE":
                        strNetMoniDisp = SSCommon.TryParseString(rGrid.GetData(iRow, "DS_SPEEDDIAL_BTN_4_GNO"));
                        strBomiddleOCA = SSCommon.TryParseString(rGrid.GetData(iRow, "DS_SPEEDDIAL_BTN_4_TNO"));
                        strBomiddlePRB = SSCommon.TryParseString(rGrid.GetData(iRow, "DS_SPEEDDIAL_BTN_4_PRI"));
                        bRet = SSCommon.IsSpeedDialButton(strRelayNo, strBomiddleOCA, strNetMoniDisp, strBomiddlePRB);
                        if (bRet)
                        {
                            //Warning : Timing of changing the relationship
                            strMsg = MessageCommon.MsgWarListUpdate_Relation;
                        }
                        break;

                    case "DS_SPEEDDIAL_BTN_5_MODE":
                        strNetMoniDisp = SSCommon.TryParseString(rGrid.GetData(iRow, "DS_SPEEDDIAL_BTN_5_GNO"));
                        strBomiddleOCA = SSCommon.TryParseString(rGrid.GetData(iRow, "DS_SPEEDDIAL_BTN_5_TNO"));
                        strBomiddlePRB = SSCommon.TryParseString(rGrid.GetData(iRow, "DS_SPEEDDIAL_BTN_5_PRI"));
                        bRet = SSCommon.IsSpeedDialButton(strRelayNo, strBomiddleOCA, strNetMoniDisp, strBomiddlePRB);
                        if (bRet)
                        {
                            //Warning : Timing of changing the relationship
                            strMsg = MessageCommon.MsgWarListUpdate_Relation;
                        }
                        break;

                    case "DS_SPEEDDIAL_BTN_6_MODE":
                        strNetMoniDisp = SSCommon.TryParseString(rGrid.GetData(iRow, "DS_SPEEDDIAL_BTN_6_GNO"));
                        strBomiddleOCA = SSCommon.TryParseString(rGrid.GetData(iRow, "DS_SPEEDDIAL_BTN_6_TNO"));
                        strBomiddlePRB = SSCommon.TryParseString(rGrid.GetData(iRow, "DS_SPEEDDIAL_BTN_6_PRI"));
                        bRet = SSCommon.IsSpeedDialButton(strRelayNo, strBomiddleOCA, strNetMoniDisp, strBomiddlePRB);
                        if (bRet)
                        {
                            //Warning : Timing of changing the relationship
                            strMsg = MessageCommon.MsgWarListUpdate_Relation;
                        }
                        break;

                    // Any other key has no cross-item rule here, so it returns false and leaves
                    // strMsg as it came in.
                    default:
                        bRet = false;
                        break;
                }
            }
            catch (Exception)
            {
                throw;
            }

            // True means strMsg now holds the text to show. False means no rule fired and strMsg
            // still has whatever value the caller passed in.
            return bRet;
        }
    }
}
