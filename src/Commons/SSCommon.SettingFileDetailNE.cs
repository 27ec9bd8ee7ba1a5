/*
 * Decides, for one settings key of a terminal's NE section, whether that key is written out, and
 * for some keys first builds its value from other entries in the terminal data. Keys in the first
 * group are used as they are already stored. IPv4 address keys are joined from four octet entries.
 * The server monitoring interval key is filled through WriteSelectLimitData. RTP port and VMS type
 * keys copy either an interphone or a doorphone variant, chosen by the device type in the base
 * data. For any accepted key, the final value is read back from the terminal data and added as one
 * formatted line to the file list and one to the DB list; unknown keys add nothing and return
 * false.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace SupportTool.Commons
{
    public static partial class SSCommon
    {
        /****************************************************************************/
        /// <summary>
        /// 端末各種情報ファイル明細設定
        /// </summary>
        /// <param name="strTable">テーブル名</param>
        /// <param name="aryDbList">登録格納用</param>
        /// <param name="aryWrite">ファイル格納用</param>
        /// <param name="strKey">明細</param>
        /// <param name="TDataList">端末情報</param>
        /// <param name="TBDataList">端末基本情報</param>
        /// <returns>出力対象の場合true</returns>
        /****************************************************************************/
        public static bool WriteSettingFileDetailNE(string strTable, ref List<string> aryDbList, ref List<string> aryWrite, string strKey, ConfigFiles.TerminalDataList TDataList, ConfigFiles.TerminalBaseDataList TBDataList)
        {
            // Starts false, so a key that matches no case adds no lines and makes the method
            // return false; each accepted case sets it to true.
            Boolean bRet = false;
            try
            {
                // Holds the value built by a case before it is stored back into TDataList. It
                // starts empty, which is what WriteSelectLimitData receives by ref for the
                // monitoring interval key.
                string strValue = string.Empty;
                // Holds the value read back from TDataList after the switch; this is the text that
                // goes into both output lines.
                string strText = string.Empty;

                // The key is matched by exact, case-sensitive string equality, so a key spelled
                // differently in case falls through to no case and is skipped.
                switch (strKey)
                {
                    #region 通常処理
                    // The keys in this group need no conversion. They only mark the key for
                    // output, and the line written later uses whatever TDataList already holds
                    // under the same key name.
                    case "NE_HOST_NAME":					    //ﾎｽﾄ名
                    case "NE_IP_VERSION":				        //IPバージョン
                    case "NE_ADDRESS_SET_METHOD":				//アドレス設定方式
                    case "NE_IPV6_SRC_ADDR":					//IPv6アドレス (本機)
                    case "NE_IPV6_DEFAULT_GATEWAY":				//デフォルトゲートウエイのIPアドレス
                    case "NE_IPV6_PRIMARY_DNS_ADDR":				//プライマリーDNSサーバのIPアドレス
                    case "NE_IPV6_SECONDARY_DNS_ADDR":			//セカンダリーDNSサーバのIPアドレス
                    case "NE_SIP_SIGNALING_PORT":				//ｼｸﾞﾅﾘﾝｸﾞﾎﾟｰﾄ
                    case "NE_SIP_USERAGENT_NAME":				//SIP Userエージェント名
                    case "NE_PRIMARY_SIP_USER_ID":				//第１SIPユーザ ID
                    case "NE_PRIMARY_SIP_PASS":					//第１SIPパスワード
                    case "NE_IPV4_PRIMARY_SIP_ADDR":				//第１プライマリSIPサーバのアドレス(IPv4)
                    case "NE_IPV6_PRIMARY_SIP_ADDR":				//第１プライマリSIPサーバのアドレス(IPv6)
                    case "NE_PRIMARY_SIP_PORT":					//第１プライマリSIPサーバのポート番号
                    case "NE_SECONDARY_SIP_USER_ID":				//第２SIPユーザ ID
                    case "NE_SECONDARY_SIP_PASS":				//第２SIPパスワード
                    case "NE_IPV4_SECONDARY_SIP_ADDR":			//第２プライマリSIPサーバのアドレス(IPv4)
                    case "NE_IPV6_SECONDARY_SIP_ADDR":			//第２プライマリSIPサーバのアドレス(IPv6)
                    case "NE_SECONDARY_SIP_PORT":				//第２プライマリSIPサーバのポート番号
                    case "NE_TERTIARY_SIP_USER_ID":				//第３SIPユーザ ID
                    case "NE_TERTIARY_SIP_PASS":					//第３SIPパスワード
                    case "NE_IPV4_TERTIARY_SIP_ADDR":			//第３プライマリSIPサーバのアドレス(IPv4)
                    case "NE_IPV6_TERTIARY_SIP_ADDR":			//第３プライマリSIPサーバのアドレス(IPv6)
                    case "NE_TERTIARY_SIP_PORT":					//第３プライマリSIPサーバのポート番号
                    case "NE_PBX_CONNECT_TYPE":				    //PBX接続形態
                    case "NE_SIP_REGIST_SEND_INTERVAL":			//ｻｰﾊﾞ登録間隔
                    case "NE_SIP_INBOUND_DTMF_TIMEOUT":			//SIP Inbound DTMFタイムアウト
                    case "NE_MCAST_IPV6_ADDR":					//マルチキャスト通信（IPv6)
                    case "NE_VIDEO_1_ENCODER":					//ビデオストリーム1．ｴﾝｺｰﾀﾞ
                    case "NE_VIDEO_1_RESOLUTION":				//ビデオストリーム1．解像度
                    case "NE_VIDEO_1_DISPLAY":					//ビデオストリーム1．配信
                    case "NE_VIDEO_1_FRAMERATE":				//ビデオストリーム1．ﾌﾚｰﾑﾚｰﾄ
                    case "NE_VIDEO_1_H264_QUALTIY":				//ビデオストリーム1．H264品質
                    case "NE_VIDEO_1_I_PICTURE_INTERVAL":		//ビデオストリーム1．Ｉﾋﾟｸﾁｬｰ間隔
                    case "NE_VIDEO_1_BITRATE":					//ビデオストリーム1．ﾋﾞｯﾄﾚｰﾄ
                    case "NE_VIDEO_1_JPEG_QUALTIY":				//ビデオストリーム1．JPEG品質
                    case "NE_VIDEO_DUAL_STREAM":				//ビデオストリーム1,2の使い分け
                    case "NE_VIDEO_2_ENCODER":					//ビデオストリーム2．ｴﾝｺｰﾀﾞ
                    case "NE_VIDEO_2_RESOLUTION":				//ビデオストリーム2．解像度
                    case "NE_VIDEO_2_FRAMERATE":					//ビデオストリーム2．ﾌﾚｰﾑﾚｰﾄ
                    case "NE_VIDEO_2_H264_QUALTIY":				//ビデオストリーム2．H264品質
                    case "NE_VIDEO_2_I_PICTURE_INTERVAL":		//ビデオストリーム2．Ｉﾋﾟｸﾁｬｰ間隔
                    case "NE_VIDEO_2_BITRATE":					//ビデオストリーム2．ﾋﾞｯﾄﾚｰﾄ
                    case "NE_VIDEO_2_JPEG_QUALTIY":				//ビデオストリーム2．JPEG品質
                    case "NE_VIDEO_RTP_START_PORT_ONVIF":				//ビデオRTPパケットポート(送信開始)(ONVIFで送信するビデオ映像用)
                    case "NE_VIDEO_RTP_END_PORT_ONVIF":					//ビデオRTPパケットポート(送信終了)(ONVIFで送信するビデオ映像用)
                    case "NE_PICTURE_DELIVERY_USE":					//SIP通話中の静止画像配信
                    case "NE_PICTURE_DELIVERY_FRAMERATE":					//SIP通話中の静止画像配信．フレームレート
                    case "NE_PICTURE_DELIVERY_H264_QUALTIY":					//SIP通話中の静止画像配信．H264品質
                    case "NE_PICTURE_DELIVERY_I_PICTURE_INTERVAL":					//SIP通話中の静止画像配信．Ｉピクチャー間隔
                    case "NE_PICTURE_DELIVERY_BITRATE":					//SIP通話中の静止画像配信．ビットレート
                    case "NE_PICTURE_DELIVERY_ONVIF_USE":					//状態連携中の静止画像配信
                    case "NE_PICTURE_DELIVERY_ONVIF_ENCODER":					//状態連携中の静止画像配信．エンコーダー
                    case "NE_PICTURE_DELIVERY_ONVIF_RESOLUTION":					//状態連携中の静止画像配信．解像度
                    case "NE_PICTURE_DELIVERY_ONVIF_FRAMERATE":					//状態連携中の静止画像配信．フレームレート
                    case "NE_PICTURE_DELIVERY_ONVIF_H264_QUALTIY":					//状態連携中の静止画像配信．H264品質
                    case "NE_PICTURE_DELIVERY_ONVIF_I_PICTURE_INTERVAL":					//状態連携中の静止画像配信．Ｉピクチャー間隔
                    case "NE_PICTURE_DELIVERY_ONVIF_BITRATE":					//状態連携中の静止画像配信．ビットレート
                    case "NE_PICTURE_DELIVERY_ONVIF_JPEG_QUALTIY":					//状態連携中の静止画像配信．JPEG品質
                    case "NE_VIDEO_DISTORTION_CORRECTION":	//ビデオストリーム歪曲補正設定
                    case "NE_AUDIO_ENCODER":					//音声符号化形式
                    case "NE_RTP_SEND_INTERVAL":				//RTPパケット送信間隔
                    case "NE_RTP_IDLE_NOTICE_TIMER":			//RTP無通信監視タイマー
                    case "NE_AUDIO_RTP_START_PORT_ONVIF":				//音声RTPパケットポート(送信開始)(ONVIFで送信する音声用)
                    case "NE_AUDIO_RTP_END_PORT_ONVIF":					//音声RTPパケットポート(送信終了)(ONVIFで送信する音声用)
                    case "NE_PLAY_START_ACCUMELATION_PKT":		//RTP Play開始受信パケット蓄積数
                    case "NE_MAX_ACCUMELATION_PKT":				//RTP受信パケット最大蓄積数
                    case "NE_AUDIO_TOS_VALUE":					//ToS値(音声)
                    case "NE_VIDEO_TOS_VALUE":					//ToS値(ビデオ)
                    case "NE_SIP_TOS_VALUE":					//ToS値(SIP)
                    case "NE_VLAN_SETTING":						//VLAN設定の使用欄有無
                    case "NE_VLAN_ID":							//VLAN ID
                    case "NE_VLAN_PRIORITY":					//VLANプライオリティ
                    case "NE_NTP_USE_FLAG":						//NTP機能使用
                    case "NE_NTP_PRIMARY_SERVER_IPV4_ADDR":		//プライマリーNTPサーバのIPアドレス(IPv4)
                    case "NE_NTP_PRIMARY_SERVER_IPV6_ADDR":		//プライマリーNTPサーバのIPアドレス(IPv6)
                    case "NE_NTP_PRIMARY_PORT":					//プライマリーNTPサーバのポート番号
                    case "NE_NTP_SECONDARY_SERVER_IPV4_ADDR":	//セカンダリーNTPサーバのIPアドレス(IPv4)
                    case "NE_NTP_SECONDARY_SERVER_IPV6_ADDR":	//セカンダリーNTPサーバのIPアドレス(IPv6)
                    case "NE_NTP_SECONDARY_PORT":				//セカンダリーNTPサーバのポート番号
                    case "NE_NTP_SYNC_INTERVAL":				//時刻合わせ間隔
                    case "NE_SET_FROM_SUPPORTSOFT":				//SupportToolで変更可能か
                        // No value is built or stored here; the read after the switch picks up the
                        // existing entry.
                        bRet = true;
                        break;
                    #endregion

                    case "NE_IPV4_SRC_ADDR":					//IPv4アドレス (本機)
                        strValue = TDataListRead(TDataList, "NE_IPV4_SRC_ADDR_1");
                        strValue = strValue + "." + TDataListRead(TDataList, "NE_IPV4_SRC_ADDR_2");
                        strValue = strValue + "." + TDataListRead(TDataList, "NE_IPV4_SRC_ADDR_3");
                        strValue = strValue + "." + TDataListRead(TDataList, "NE_IPV4_SRC_ADDR_4");
                        // When all four parts are empty, the joined text is "...", and stripping
                        // the dots leaves nothing, so an empty value is stored instead of bare
                        // dots. If only some parts are filled, the text keeps its empty parts, for
                        // example "192...".
                        if (string.IsNullOrEmpty(strValue.Replace(".", "")))
                            strValue = string.Empty;
                        // The joined value is stored under the combined key. The read after the
                        // switch depends on this write, since the combined key itself is never
                        // filled from the four parts anywhere else in this method.
                        TDataListWrite(ref TDataList, strKey, strValue);
                        bRet = true;
                        break;
                    // The subnet mask is built the same way from the _1 to _4 entries, and
                    // all-empty parts also give an empty value.
                    case "NE_SUBNET_MASK":						//IPサブネットマスク
                        strValue = TDataListRead(TDataList, "NE_SUBNET_MASK_1");
                        strValue = strValue + "." + TDataListRead(TDataList, "NE_SUBNET_MASK_2");
                        strValue = strValue + "." + TDataListRead(TDataList, "NE_SUBNET_MASK_3");
                        strValue = strValue + "." + TDataListRead(TDataList, "NE_SUBNET_MASK_4");
                        if (string.IsNullOrEmpty(strValue.Replace(".", "")))
                            strValue = string.Empty;
                        TDataListWrite(ref TDataList, strKey, strValue);
                        bRet = true;
                        break;
                    // The IPv4 default gateway is joined from its four parts with the same
                    // empty-value rule.
                    case "NE_IPV4_DEFAULT_GATEWAY":				//デフォルトゲートウエイのIPアドレス
                        strValue = TDataListRead(TDataList, "NE_IPV4_DEFAULT_GATEWAY_1");
                        strValue = strValue + "." + TDataListRead(TDataList, "NE_IPV4_DEFAULT_GATEWAY_2");
                        strValue = strValue + "." + TDataListRead(TDataList, "NE_IPV4_DEFAULT_GATEWAY_3");
                        strValue = strValue + "." + TDataListRead(TDataList, "NE_IPV4_DEFAULT_GATEWAY_4");
                        if (string.IsNullOrEmpty(strValue.Replace(".", "")))
                            strValue = string.Empty;
                        TDataListWrite(ref TDataList, strKey, strValue);
                        bRet = true;
                        break;
                    // The primary DNS address is joined from its four parts; four empty parts
                    // store an empty string rather than "...".
                    case "NE_IPV4_PRIMARY_DNS_ADDR":			//プライマリーDNSサーバのIPアドレス
                        strValue = TDataListRead(TDataList, "NE_IPV4_PRIMARY_DNS_ADDR_1");
                        strValue = strValue + "." + TDataListRead(TDataList, "NE_IPV4_PRIMARY_DNS_ADDR_2");
                        strValue = strValue + "." + TDataListRead(TDataList, "NE_IPV4_PRIMARY_DNS_ADDR_3");
                        strValue = strValue + "." + TDataListRead(TDataList, "NE_IPV4_PRIMARY_DNS_ADDR_4");
                        if (string.IsNullOrEmpty(strValue.Replace(".", "")))
                            strValue = string.Empty;
                        TDataListWrite(ref TDataList, strKey, strValue);
                        bRet = true;
                        break;
                    // The secondary DNS address is joined from its four parts with the same rule.
                    case "NE_IPV4_SECONDARY_DNS_ADDR":			//セカンダリーDNSサーバのIPアドレス
                        strValue = TDataListRead(TDataList, "NE_IPV4_SECONDARY_DNS_ADDR_1");
                        strValue = strValue + "." + TDataListRead(TDataList, "NE_IPV4_SECONDARY_DNS_ADDR_2");
                        strValue = strValue + "." + TDataListRead(TDataList, "NE_IPV4_SECONDARY_DNS_ADDR_3");
                        strValue = strValue + "." + TDataListRead(TDataList, "NE_IPV4_SECONDARY_DNS_ADDR_4");
                        if (string.IsNullOrEmpty(strValue.Replace(".", "")))
                            strValue = string.Empty;
                        TDataListWrite(ref TDataList, strKey, strValue);
                        bRet = true;
                        break;
                    // The IPv4 multicast address is joined from its four parts with the same rule.
                    case "NE_MCAST_IPV4_ADDR":					//マルチキャスト通信（IPv4）
                        strValue = TDataListRead(TDataList, "NE_MCAST_IPV4_ADDR_1");
                        strValue = strValue + "." + TDataListRead(TDataList, "NE_MCAST_IPV4_ADDR_2");
                        strValue = strValue + "." + TDataListRead(TDataList, "NE_MCAST_IPV4_ADDR_3");
                        strValue = strValue + "." + TDataListRead(TDataList, "NE_MCAST_IPV4_ADDR_4");
                        if (string.IsNullOrEmpty(strValue.Replace(".", "")))
                            strValue = string.Empty;
                        TDataListWrite(ref TDataList, strKey, strValue);
                        bRet = true;
                        break;
                    case "NE_SIP_HEALTCH_CHECK_TIMER":				//ｻｰﾊﾞ監視間隔

                        // The value comes from WriteSelectLimitData, which receives the key and
                        // its _TEXT companion key and writes its result into strValue by ref. That
                        // result is then stored under this key.
                        WriteSelectLimitData(TDataList, strKey, "NE_SIP_HEALTCH_CHECK_TIMER_TEXT", ref strValue);
                        TDataListWrite(ref TDataList, strKey, strValue);
                        bRet = true;
                        break;
                    case "NE_VIDEO_RTP_START_PORT_1":				//ビデオRTPパケットポート(送信開始)
                        // The device type code is read from the base data's BI_DEVICE_TYPE entry
                        // and used to index MainDataList.DeviceTypes. That entry's KeyName decides
                        // the variant: if Device.IsInterphone is true, the _INTERPHONE entry is
                        // copied into this key, otherwise the _DOORPHONE entry. Any exception from
                        // these lookups goes to the catch block, where it is logged and rethrown.
                        if (Device.IsInterphone(ConfigFiles.MainDataList.DeviceTypes[TBDataList.TerminalData["BI_DEVICE_TYPE"]].KeyName))
                            TDataListWrite(ref TDataList, strKey, TDataListRead(TDataList, "NE_VIDEO_RTP_START_PORT_1_INTERPHONE"));
                        else
                            TDataListWrite(ref TDataList, strKey, TDataListRead(TDataList, "NE_VIDEO_RTP_START_PORT_1_DOORPHONE"));
                        // Whichever variant was copied, the key is accepted, so its new value is
                        // written out below.
                        bRet = true;
                        break;
                    case "NE_VIDEO_RTP_END_PORT_1":					//ビデオRTPパケットポート(送信終了)
                        // Same interphone-or-doorphone choice for the end of the stream 1 video
                        // RTP port range.
                        if (Device.IsInterphone(ConfigFiles.MainDataList.DeviceTypes[TBDataList.TerminalData["BI_DEVICE_TYPE"]].KeyName))
                            TDataListWrite(ref TDataList, strKey, TDataListRead(TDataList, "NE_VIDEO_RTP_END_PORT_1_INTERPHONE"));
                        else
                            TDataListWrite(ref TDataList, strKey, TDataListRead(TDataList, "NE_VIDEO_RTP_END_PORT_1_DOORPHONE"));
                        bRet = true;
                        break;
                    case "NE_VIDEO_RTP_START_PORT_2":				//ビデオRTPパケットポート(送信開始)(ストリーム2)
                        // Same choice for the start port of the stream 2 video RTP range.
                        if (Device.IsInterphone(ConfigFiles.MainDataList.DeviceTypes[TBDataList.TerminalData["BI_DEVICE_TYPE"]].KeyName))
                            TDataListWrite(ref TDataList, strKey, TDataListRead(TDataList, "NE_VIDEO_RTP_START_PORT_2_INTERPHONE"));
                        else
                            TDataListWrite(ref TDataList, strKey, TDataListRead(TDataList, "NE_VIDEO_RTP_START_PORT_2_DOORPHONE"));
                        bRet = true;
                        break;
                    case "NE_VIDEO_RTP_END_PORT_2":					//ビデオRTPパケットポート(送信終了)(ストリーム2)
                        // Same choice for the end port of the stream 2 video RTP range.
                        if (Device.IsInterphone(ConfigFiles.MainDataList.DeviceTypes[TBDataList.TerminalData["BI_DEVICE_TYPE"]].KeyName))
                            TDataListWrite(ref TDataList, strKey, TDataListRead(TDataList, "NE_VIDEO_RTP_END_PORT_2_INTERPHONE"));
                        else
                            TDataListWrite(ref TDataList, strKey, TDataListRead(TDataList, "NE_VIDEO_RTP_END_PORT_2_DOORPHONE"));
                        bRet = true;
                        break;
                    case "NE_VIDEO_VMS_TYPE":						//連携するVMSの種類
                        // The VMS type uses the same device-type lookup, copying the interphone or
                        // doorphone variant into this key.
                        if (Device.IsInterphone(ConfigFiles.MainDataList.DeviceTypes[TBDataList.TerminalData["BI_DEVICE_TYPE"]].KeyName))
                            TDataListWrite(ref TDataList, strKey, TDataListRead(TDataList, "NE_VIDEO_VMS_TYPE_INTERPHONE"));
                        else
                            TDataListWrite(ref TDataList, strKey, TDataListRead(TDataList, "NE_VIDEO_VMS_TYPE_DOORPHONE"));
                        bRet = true;
                        break;
                    case "NE_AUDIO_RTP_START_PORT_1":				//音声RTPパケットポート(送信開始)
                        // Same choice for the start of the stream 1 audio RTP port range.
                        if (Device.IsInterphone(ConfigFiles.MainDataList.DeviceTypes[TBDataList.TerminalData["BI_DEVICE_TYPE"]].KeyName))
                            TDataListWrite(ref TDataList, strKey, TDataListRead(TDataList, "NE_AUDIO_RTP_START_PORT_1_INTERPHONE"));
                        else
                            TDataListWrite(ref TDataList, strKey, TDataListRead(TDataList, "NE_AUDIO_RTP_START_PORT_1_DOORPHONE"));
                        bRet = true;
                        break;
                    case "NE_AUDIO_RTP_END_PORT_1":					//音声RTPパケットポート(送信終了)
                        // Same choice for the end of the stream 1 audio RTP port range.
                        if (Device.IsInterphone(ConfigFiles.MainDataList.DeviceTypes[TBDataList.TerminalData["BI_DEVICE_TYPE"]].KeyName))
                            TDataListWrite(ref TDataList, strKey, TDataListRead(TDataList, "NE_AUDIO_RTP_END_PORT_1_INTERPHONE"));
                        else
                            TDataListWrite(ref TDataList, strKey, TDataListRead(TDataList, "NE_AUDIO_RTP_END_PORT_1_DOORPHONE"));
                        bRet = true;
                        break;
                    case "NE_AUDIO_RTP_START_PORT_2":				//音声RTPパケットポート(送信開始)(ストリーム2)
                        // Same choice for the start of the stream 2 audio RTP port range.
                        if (Device.IsInterphone(ConfigFiles.MainDataList.DeviceTypes[TBDataList.TerminalData["BI_DEVICE_TYPE"]].KeyName))
                            TDataListWrite(ref TDataList, strKey, TDataListRead(TDataList, "NE_AUDIO_RTP_START_PORT_2_INTERPHONE"));
                        else
                            TDataListWrite(ref TDataList, strKey, TDataListRead(TDataList, "NE_AUDIO_RTP_START_PORT_2_DOORPHONE"));
                        bRet = true;
                        break;
                    case "NE_AUDIO_RTP_END_PORT_2":					//音声RTPパケットポート(送信終了)(ストリーム2)
                        // Same choice for the end of the stream 2 audio RTP port range.
                        if (Device.IsInterphone(ConfigFiles.MainDataList.DeviceTypes[TBDataList.TerminalData["BI_DEVICE_TYPE"]].KeyName))
                            TDataListWrite(ref TDataList, strKey, TDataListRead(TDataList, "NE_AUDIO_RTP_END_PORT_2_INTERPHONE"));
                        else
                            TDataListWrite(ref TDataList, strKey, TDataListRead(TDataList, "NE_AUDIO_RTP_END_PORT_2_DOORPHONE"));
                        bRet = true;
                        break;
                }

                // Only accepted keys produce output. Each accepted call appends exactly one line
                // to each list, so the file list and the DB list grow together, one entry per key.
                if (bRet)
                {
                    // The value is read after the switch, so a value built and stored by a case is
                    // what gets written, not the raw parts it came from.
                    strText = TDataListRead(TDataList, strKey);
                    // The file line is built from the key and value alone. The lists are passed by
                    // ref but are only appended to here, never replaced.
                    aryWrite.Add(SSCommon.CreateFileFormatLine(strKey, strText));
                    // The DB line uses the same key and value and also carries the table name, so
                    // the registration data can be traced back to its table.
                    aryDbList.Add(SSCommon.CreateFileFormatLine(strTable, strKey, strText));
                }

            }
            catch (Exception ex)
            {
                // The log entry combines the class name, the current method's name obtained
                // through reflection, and the full exception text.
                WriteLog("Exception::SSCommon::" + MethodBase.GetCurrentMethod().Name + "::" + ex);
                // A bare throw rethrows the same exception with its stack trace, so the caller
                // still sees the failure after it has been logged.
                throw;
            }
            // True means the key was recognised and one line was added to each list; false means
            // the key is not one this method writes.
            return bRet;
        }
    }
}
