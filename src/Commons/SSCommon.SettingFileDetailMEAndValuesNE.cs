/*
 * Builds setting-file lines for a single key, adding each line twice: once as a key/value line to
 * aryWrite and once as a table/key/value line to aryDbList, both formatted by
 * CreateFileFormatLine. The ME path accepts four fixed keys, reads one value for the key from a
 * TerminalDataList, and reports whether the key was handled. The NE path accepts a long fixed list
 * of keys and writes one line pair for each value the caller supplies. Keys outside these lists
 * leave both lists unchanged. Both paths log any exception with the method name and rethrow it.
 */
using System;
using System.Collections.Generic;
using System.Management;
using System.Net.Sockets;
using System.Reflection;
using Renci.SshNet;
using SupportTool.Commons;
using SupportTool.Dialogs;
using System.Windows.Forms;
using SupportTool.ConfigFiles;

namespace SupportTool.Commons
{
    /// <summary>
    /// SupportTool共通
    /// </summary>

    #region SupportToolFileFunction

    public static partial class SSCommon
    {
        /// <summary>
        /// Returns true only when strKey is one of the four ME keys, and in that case each list has
        /// grown by exactly one line; false means nothing was added.
        /// </summary>
        public static bool WriteSettingFileDetailME(string strTable, ref List<string> aryDbList, ref List<string> aryWrite, string strKey, TerminalDataList TDataList)
        {
            bool bMachTable = false;

            try
            {
                string strValue = string.Empty;
                // The comparison is exact and case-sensitive, so "me_syslog_port" or a key with
                // extra spaces does not match.
                if (strKey == "ME_IPV4_SYSLOG_ADDR" ||
                    strKey == "ME_IPV6_SYSLOG_ADDR" ||
                    strKey == "ME_SYSLOG_PORT" ||
                    strKey == "ME_SET_FROM_SUPPORTSOFT")
                {
                    bMachTable = true;
                }

                if (bMachTable)
                { // テーブル名が一致したら
                    // The single value read from TDataList goes into both lines, so the file line
                    // and the database line for this key always carry the same value.
                    strValue = TDataListRead(TDataList, strKey);
                    aryWrite.Add(CreateFileFormatLine(strKey, strValue));
                    // If an exception is thrown between the two Add calls, aryWrite may already
                    // hold a line that aryDbList lacks; the exception still reaches the caller
                    // through the rethrow below.
                    aryDbList.Add(CreateFileFormatLine(strTable, strKey, strValue));
                }
            }
            catch (Exception ex)
            {
                // The bare throw rethrows the original exception with its stack trace intact after
                // logging.
                WriteLog("Exception::SSCommon::" + MethodBase.GetCurrentMethod().Name + "::" + ex);
                throw;
            }

            return bMachTable;
        }

        /// <summary>
        /// Unlike the ME variant this returns nothing, so a caller cannot tell from the result
        /// whether strKey was recognised; it can only see whether the lists grew.
        /// </summary>
        public static void WriteSettingFileDetailNE(string strTable, ref List<string> aryDbList, ref List<string> aryWrite, string strKey, List<string> aryValue)
        {
            try
            {
                bool bMachTable = false;
                bool bValueExist = false;

                // Every listed case falls through to the same assignment. Keys are matched
                // character for character, so an incoming key must be spelled exactly as written
                // here (for example the QUALTIY and ACCUMELATION forms) to be written out.
                switch (strKey)
                {
                    case "NE_HOST_NAME":
                    case "NE_IP_VERSION":
                    case "NE_ADDRESS_SET_METHOD":
                    case "NE_IPV4_SRC_ADDR":
                    case "NE_SUBNET_MASK":
                    case "NE_IPV6_SRC_ADDR":
                    case "NE_IPV4_DEFAULT_GATEWAY":
                    case "NE_IPV6_DEFAULT_GATEWAY":
                    case "NE_IPV4_PRIMARY_DNS_ADDR":
                    case "NE_IPV6_PRIMARY_DNS_ADDR":
                    case "NE_IPV4_SECONDARY_DNS_ADDR":
                    case "NE_IPV6_SECONDARY_DNS_ADDR":
                    case "NE_SIP_SIGNALING_PORT":
                    case "NE_SIP_USERAGENT_NAME":
                    case "NE_PRIMARY_SIP_USER_ID":
                    case "NE_PRIMARY_SIP_PASS":
                    case "NE_IPV4_PRIMARY_SIP_ADDR":
                    case "NE_IPV6_PRIMARY_SIP_ADDR":
                    case "NE_PRIMARY_SIP_PORT":
                    case "NE_SECONDARY_SIP_USER_ID":
                    case "NE_SECONDARY_SIP_PASS":
                    case "NE_IPV4_SECONDARY_SIP_ADDR":
                    case "NE_IPV6_SECONDARY_SIP_ADDR":
                    case "NE_SECONDARY_SIP_PORT":
                    case "NE_TERTIARY_SIP_USER_ID":
                    case "NE_TERTIARY_SIP_PASS":
                    case "NE_IPV4_TERTIARY_SIP_ADDR":
                    case "NE_IPV6_TERTIARY_SIP_ADDR":
                    case "NE_TERTIARY_SIP_PORT":
                    case "NE_PBX_CONNECT_TYPE":
                    case "NE_SIP_REGIST_SEND_INTERVAL":
                    case "NE_SIP_INBOUND_DTMF_TIMEOUT":
                    case "NE_SIP_HEALTCH_CHECK_TIMER":
                    case "NE_MCAST_IPV4_ADDR":
                    case "NE_MCAST_IPV6_ADDR":
                    case "NE_VIDEO_1_ENCODER":
                    case "NE_VIDEO_1_RESOLUTION":
                    case "NE_VIDEO_1_DISPLAY":
                    case "NE_VIDEO_1_FRAMERATE":
                    case "NE_VIDEO_1_H264_QUALTIY":
                    case "NE_VIDEO_1_I_PICTURE_INTERVAL":
                    case "NE_VIDEO_1_BITRATE":
                    case "NE_VIDEO_1_JPEG_QUALTIY":
                    case "NE_VIDEO_RTP_START_PORT_1":
                    case "NE_VIDEO_RTP_END_PORT_1":
                    case "NE_VIDEO_DUAL_STREAM":
                    case "NE_VIDEO_2_ENCODER":
                    case "NE_VIDEO_2_RESOLUTION":
                    case "NE_VIDEO_2_FRAMERATE":
                    case "NE_VIDEO_2_H264_QUALTIY":
                    case "NE_VIDEO_2_I_PICTURE_INTERVAL":
                    case "NE_VIDEO_2_BITRATE":
                    case "NE_VIDEO_2_JPEG_QUALTIY":
                    case "NE_VIDEO_RTP_START_PORT_2":
                    case "NE_VIDEO_RTP_END_PORT_2":
                    case "NE_VIDEO_RTP_START_PORT_ONVIF":
                    case "NE_VIDEO_RTP_END_PORT_ONVIF":
                    case "NE_PICTURE_DELIVERY_USE":
                    case "NE_PICTURE_DELIVERY_FRAMERATE":
                    case "NE_PICTURE_DELIVERY_H264_QUALTIY":
                    case "NE_PICTURE_DELIVERY_I_PICTURE_INTERVAL":
                    case "NE_PICTURE_DELIVERY_BITRATE":
                    case "NE_PICTURE_DELIVERY_ONVIF_USE":
                    case "NE_PICTURE_DELIVERY_ONVIF_ENCODER":
                    case "NE_PICTURE_DELIVERY_ONVIF_RESOLUTION":
                    case "NE_PICTURE_DELIVERY_ONVIF_FRAMERATE":
                    case "NE_PICTURE_DELIVERY_ONVIF_H264_QUALTIY":
                    case "NE_PICTURE_DELIVERY_ONVIF_I_PICTURE_INTERVAL":
                    case "NE_PICTURE_DELIVERY_ONVIF_BITRATE":
                    case "NE_PICTURE_DELIVERY_ONVIF_JPEG_QUALTIY":
                    case "NE_VIDEO_VMS_TYPE":
                    case "NE_VIDEO_DISTORTION_CORRECTION":
                    case "NE_AUDIO_ENCODER":
                    case "NE_RTP_SEND_INTERVAL":
                    case "NE_RTP_IDLE_NOTICE_TIMER":
                    case "NE_AUDIO_RTP_START_PORT_1":
                    case "NE_AUDIO_RTP_END_PORT_1":
                    case "NE_AUDIO_RTP_START_PORT_2":
                    case "NE_AUDIO_RTP_END_PORT_2":
                    case "NE_AUDIO_RTP_START_PORT_ONVIF":
                    case "NE_AUDIO_RTP_END_PORT_ONVIF":
                    case "NE_PLAY_START_ACCUMELATION_PKT":
                    case "NE_MAX_ACCUMELATION_PKT":
                    case "NE_AUDIO_TOS_VALUE":
                    case "NE_VIDEO_TOS_VALUE":
                    case "NE_SIP_TOS_VALUE":
                    case "NE_VLAN_SETTING":
                    case "NE_VLAN_ID":
                    case "NE_VLAN_PRIORITY":
                    case "NE_NTP_USE_FLAG":
                    case "NE_NTP_SYNC_INTERVAL":
                    case "NE_NTP_PRIMARY_SERVER_IPV4_ADDR":
                    case "NE_NTP_PRIMARY_SERVER_IPV6_ADDR":
                    case "NE_NTP_PRIMARY_PORT":
                    case "NE_NTP_SECONDARY_SERVER_IPV4_ADDR":
                    case "NE_NTP_SECONDARY_SERVER_IPV6_ADDR":
                    case "NE_NTP_SECONDARY_PORT":
                    case "NE_SET_FROM_SUPPORTSOFT":
                        bMachTable = true;
                        break;
                    default:
                        break;
                }

                if (bMachTable)
                { // テーブル名が一致したら
                    // Each value produces its own line pair, in list order. For example, with
                    // strKey "NE_VLAN_ID" and aryValue ["10", "20"], aryWrite gains the lines for
                    // (NE_VLAN_ID, 10) and (NE_VLAN_ID, 20), and aryDbList gains (strTable,
                    // NE_VLAN_ID, 10) and (strTable, NE_VLAN_ID, 20). A null aryValue throws at
                    // Count and ends up in the catch below.
                    for (int i = 0; i < aryValue.Count; i++)
                    { // 値が存在したら
                        aryWrite.Add(CreateFileFormatLine(strKey, aryValue[i]));
                        aryDbList.Add(CreateFileFormatLine(strTable, strKey, aryValue[i]));
                        bValueExist = true;
                    }
                    // bValueExist is set only inside the loop, so it is false exactly when
                    // aryValue is empty, and both halves of the condition test the same thing. An
                    // empty list still writes one pair with an empty value, so a matched key
                    // always appears at least once in each list.
                    if (aryValue.Count == 0 || !bValueExist)
                    { // 値が存在しなければ
                        aryWrite.Add(CreateFileFormatLine(strKey, string.Empty));
                        aryDbList.Add(CreateFileFormatLine(strTable, strKey, string.Empty));
                    }
                }
            }
            catch (Exception ex)
            {
                // Logged the same way as the ME variant and rethrown, so the caller decides how to
                // recover from lists that may be partly filled.
                WriteLog("Exception::SSCommon::" + MethodBase.GetCurrentMethod().Name + "::" + ex);
                throw;
            }
        }
    }
    #endregion
}
