/*
 * Loads fixed application settings from an XML file in the Config folder beside the executable
 * into static fields of SupportData, then returns SupportData.LastSessionPath. Each start element
 * named SYSTEM that has attributes supplies one setting. Its KEYNAME attribute selects a case in
 * one large switch. Its VALUE attribute is stored as text, or parsed as an int, bool or double by
 * the TryParse helpers; most timer keys are also multiplied by 1000 to turn seconds into
 * milliseconds. Elements are applied in document order, so the last duplicate key wins and
 * MAXDATA_CREATE_FLAG can be overridden by later elements. A missing file is logged and yields an
 * empty string; read or parse errors propagate to the caller.
 */
#region Using Directives

using System;
using System.ComponentModel;
using System.IO;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using static SupportTool.ConfigFiles.MainDataList;

#endregion

namespace SupportTool.Commons
{
    /// <summary>
    /// 共通メソッドクラス
    /// </summary>
    public static partial class SSCommon
    {
        /// <summary>
        /// 読取専用設定ファイルの読取処理(ReadOnly)
        /// </summary>
        public static string LoadReadOnlyFile()
        {
            // Starts as the empty string so that the missing-file branch returns "". It receives a
            // real value only after the whole file has been read without error.
            string strLastSessionPath = string.Empty;

            // Nothing is handled inside this try. The catch at the end rethrows, so I/O errors and
            // XML format errors reach the caller unchanged.
            try
            {
                // File名取得
                WriteLog("Debug::SSCommon::" + MethodBase.GetCurrentMethod().Name + "::START " );

                // The path is built from Application.StartupPath, giving <startup
                // folder>\Config\SupportSoftReadOnly.XML. The process working directory plays no
                // part, so moving the executable means the Config folder must move with it.
                string strFileName = Application.StartupPath + "\\" + "Config" +
                                                                     "\\" + "SupportSoftReadOnly.XML";

                // When the file is absent, no SupportData field is touched. Every setting keeps
                // whatever value it held before this call.
                if (!File.Exists(strFileName))
                {
                    // The log line carries the full resolved path. No exception is raised for a
                    // missing file; the caller sees only the empty return value.
                    WriteLog("Error::SSCommon::" + MethodBase.GetCurrentMethod().Name + "::FileNotFound=[" + strFileName + "]");
                    // Returns "" here rather than LastSessionPath, even if SupportData already
                    // holds a session path.
                    return strLastSessionPath;
                }

                // Bytes are decoded with the shared g_FileFormatEncoding. Because the XmlReader is
                // built on a TextReader, an encoding named in the XML declaration does not change
                // decoding. The nested using blocks dispose both readers, and so release the file
                // handle, even when a parse error is thrown partway through the file.
                using (System.IO.StreamReader objStreamReader = new System.IO.StreamReader(strFileName, SSCommon.g_FileFormatEncoding))
                using (System.Xml.XmlReader objXmlReader = System.Xml.XmlReader.Create(objStreamReader))
                {

                    // Declared outside the loop but reassigned for every matching SYSTEM element
                    // before the switch reads them. A previous element's key therefore never
                    // reaches the switch for the next element.
                    String keyName = string.Empty;
                    String keyValue = string.Empty;

                    // xml読込み
                    while (objXmlReader.Read())
                    {
                        // MoveToContent skips whitespace, comments, processing instructions and
                        // the XML declaration, and stays put on content nodes. The test below must
                        // still reject end tags and text, which is why it checks NodeType as well
                        // as the name.
                        objXmlReader.MoveToContent();

                        // システム設定情報
                        if (objXmlReader.LocalName == "SYSTEM" && objXmlReader.NodeType == System.Xml.XmlNodeType.Element && objXmlReader.HasAttributes == true)
                        {
                            // Only start tags whose local name is SYSTEM and that carry at least
                            // one attribute reach here; a namespace prefix is ignored, and
                            // self-closing elements qualify. If KEYNAME is absent, MoveToAttribute
                            // returns false and the reader stays on the element, whose Value is
                            // empty. keyName then becomes "" and falls through to the default
                            // case.
                            objXmlReader.MoveToAttribute("KEYNAME");
                            keyName = objXmlReader.Value;
                            // If VALUE is absent, the reader stays on KEYNAME, so keyValue
                            // receives the key name text itself. The reader is left positioned on
                            // an attribute; the next Read moves on past the element.
                            objXmlReader.MoveToAttribute("VALUE");
                            keyValue = objXmlReader.Value;

                            // Case labels are compared exactly and case-sensitively, so a key
                            // spelled any other way in the file goes to default. Assignments
                            // happen in file order: for a repeated key, the value from the last
                            // element is the one kept.
                            switch (keyName)
                            {
                                case "SYSADMIN_ID_MAXLENGTH":                      // パソコン管理者IDの最大文字数
                                    // Length limits are stored exactly as parsed, with no range
                                    // check. Whatever TryParseInt32 returns for text that does not
                                    // parse becomes the stored limit.
                                    SupportData.iSysadminIdMaxlength = TryParseInt32(keyValue);
                                    break;

                                case "SYSADMIN_PASS_MAXLENGTH":                    // パソコン管理者パスワードの最大文字数
                                    // Plain integer with no unit conversion. It is independent of
                                    // the ID limit above, and neither value constrains the other
                                    // here.
                                    SupportData.iSysadminPassMaxlength = TryParseInt32(keyValue);
                                    break;

                                case "SYSNAME_MAXLENGTH":                        // 施設コードの最大文字数
                                    SupportData.iSysnameMaxlength = TryParseInt32(keyValue);
                                    break;

                                case "SYSCOMP_MAXLENGTH":                        // 施設管理者名の最大文字数
                                    SupportData.iSyscompMaxlength = TryParseInt32(keyValue);
                                    break;

                                case "SYSCOMP_COLUMN_MAX_LEN":                   // 施設エリアコメント欄　1行あたりの文字数
                                    // This per-line width and the line count below are stored
                                    // separately and never combined here. Any total-size
                                    // calculation is left to the code that reads them.
                                    SupportData.iSyscompColumnMaxLen = TryParseInt32(keyValue);
                                    break;

                                case "SYSCOMP_NEWLINE_MAX":                      // 施設エリアコメント欄　行数
                                    SupportData.iSyscompNewLineMax = TryParseInt32(keyValue);
                                    break;

                                case "SYSDATA_MAXLENGTH":                        // 施設基本情報エリアの文字列格納上限
                                    // Stored as parsed; not scaled or clamped.
                                    SupportData.iSysdataMaxlength = TryParseInt32(keyValue);
                                    break;

                                case "SYSCALL_MAXLENGTH":                        // 施設呼出情報エリアの文字列格納上限
                                    SupportData.iSyscallMaxlength = TryParseInt32(keyValue);
                                    break;

                                case "BROADCAST_WAIT_TIME":                     // ブロードキャスト送信時の受信通知完了を待つ時間（秒）
                                    // Seconds become milliseconds here; for example, VALUE="5"
                                    // stores 5000. The scaling applies to whatever TryParseInt32
                                    // returns, so the helper's result for unparsable text is
                                    // multiplied too. Values above 2147483 seconds no longer fit
                                    // in an int once scaled.
                                    SupportData.iBroadCastWaitTime = TryParseInt32(keyValue) * 1000;
                                    break;

                                case "BROADCAST_WAIT_TIME_COUNT3":              // ブロードキャスト送信時の受信通知完了を待つ時間(【カウンタx】機器が含まれる場合)（秒）
                                    // Scaled the same way as BROADCAST_WAIT_TIME but kept in its
                                    // own field. Neither value is derived from the other, so the
                                    // file must supply both.
                                    SupportData.iBroadCastWaitTimeCount3 = TryParseInt32(keyValue) * 1000;
                                    break;

                                case "UDP_PORT_NUMBER":                          // UDP送信ポート番号
                                    // Ports are stored as parsed, without a check against the 0 to
                                    // 65535 range used by sockets.
                                    SupportData.iUDPPortNumber = TryParseInt32(keyValue);
                                    break;

                                case "TCP_PORT_NUMBER":                          // TCP送信ポート番号
                                    SupportData.iTCPPortNumber = TryParseInt32(keyValue);
                                    break;

                                case "TCP_FILE_TRANSPORT_PORT_NUMBER":           // TCPファイル転送ポート番号
                                    // The case label must match the file's spelling TRANSPORT,
                                    // although the field is named Transfer.
                                    SupportData.iTCPFileTransferPortNumber = TryParseInt32(keyValue);
                                    break;

                                case "UDP_PORT_NUMBER_LOCAL_SEARCH":             // ローカル検知用UDPポート番号
                                    // Held separately from UDP_PORT_NUMBER, so the two can be
                                    // configured to different ports.
                                    SupportData.iLocalSearchUDPPortNumber = TryParseInt32(keyValue);
                                    break;

                                case "IPV6_MULTICAST_ADDRESS":                   // IPv6マルチキャストアドレス									
                                    // Address strings are copied verbatim, with no parsing. A
                                    // malformed address is therefore not detected while loading.
                                    SupportData.IPv6MulticastAddress = keyValue;
                                    break;

                                case "UDP_BROADCAST_ADDRESS":                    // IPv4ブロードキャストアドレス
                                    SupportData.UDPBroadcastAddress = keyValue;
                                    break;

                                case "WRITE_LOG":                                // ログファイルへの書込の有無
                                    // Booleans go through TryParseBoolean; which text counts as
                                    // true is decided by that helper, not here.
                                    SupportData.bWriteLog = TryParseBoolean(keyValue);
                                    break;

                                case "FAILUER_TERMINAL_CHANGE_WAIT_TIME":        // 故意故障エリア初期値変更コマンド送信 送達確認タイマー（送信から受信の許容時間）（秒）
                                    // Scaled from seconds to milliseconds; for example, 3 becomes
                                    // 3000. The resend interval in the next case is scaled the
                                    // same way, so both stay in the same unit for comparison.
                                    SupportData.iFailuerTerminalChangeWaitTime = TryParseInt32(keyValue) * 1000;
                                    break;

                                case "FAILUER_TERMINAL_RESEND_TIME":             // 故意故障エリア初期値変更コマンド　送達確認タイマコマンド送信間隔（秒）
                                    SupportData.iFailuerTerminalResendTime = TryParseInt32(keyValue) * 1000;
                                    break;

                                case "GET_DHCP_IP_WAIT_TIME":                    // DHCPのIPアドレス取得コマンド　送受信ブロードキャスト待受時間（秒）
                                    // Both DHCP timers are converted to milliseconds like the
                                    // other wait times.
                                    SupportData.iGetDhcpIpWaitTime = TryParseInt32(keyValue) * 1000;
                                    break;

                                case "GET_DHCP_IP_RESEND_TIME":                  // DHCPのIPアドレス取得コマンド　ブロードキャスト再送信間隔（秒）
                                    SupportData.iGetDhcpIpResendTime = TryParseInt32(keyValue) * 1000;
                                    break;

                                case "GET_WAIT_REBOOT_TIME":                     // 工場出荷前再起動コマンド（IX-DA除く）　再起動実施待受期間（秒）
                                    // Each model-specific reboot key below fills its own field and
                                    // is scaled by 1000 independently. Nothing falls back to this
                                    // generic value, so a model key absent from the file leaves
                                    // its field at its prior value.
                                    SupportData.iGetWaitRebootTime = TryParseInt32(keyValue) * 1000;
                                    break;

                                case "GET_WAIT_REBOOT_TIME_DA":                  // 工場出荷前再起動コマンド（IX-DA）　再起動実施待受期間（秒）
                                    // Same scaling; for example, 120 seconds becomes 120000
                                    // milliseconds.
                                    SupportData.iGetWaitRebootTimeDA = TryParseInt32(keyValue) * 1000;
                                    break;

                                case "GET_WAIT_REBOOT_TIME_BA":					// 工場出荷前再起動コマンド（IX-BA）　再起動実施待受期間（秒）
                                    SupportData.iGetWaitRebootTimeBA = TryParseInt32(keyValue) * 1000;
                                    break;

                                case "GET_WAIT_REBOOT_TIME_MV":					// 工場出荷前再起動コマンド（IX-MV）　再起動実施待受期間（秒）
                                    SupportData.iGetWaitRebootTimeMV = TryParseInt32(keyValue) * 1000;
                                    break;

                                case "GET_WAIT_REBOOT_TIME_MV7":				// 工場出荷前再起動コマンド（IX-MV7）　再起動実施待受期間（秒）
                                    SupportData.iGetWaitRebootTimeMV7 = TryParseInt32(keyValue) * 1000;
                                    break;

                                case "GET_WAIT_REBOOT_TIME_SOFT":				// 工場出荷前再起動コマンド（IX-SOFT）　再起動実施待受期間（秒）
                                    SupportData.iGetWaitRebootTimeSOFT = TryParseInt32(keyValue) * 1000;
                                    break;

                                case "GET_WAIT_REBOOT_TIME_RS":					// 工場出荷前再起動コマンド（IX-RS）　再起動実施待受期間（秒）
                                    SupportData.iGetWaitRebootTimeRS = TryParseInt32(keyValue) * 1000;
                                    break;

                                case "GET_WAIT_REBOOT_TIME_W_MA":				// 工場出荷前再起動コマンド（IXW-MA）　再起動実施待受期間（秒）
                                    SupportData.iGetWaitRebootTimeWMA = TryParseInt32(keyValue) * 1000;
                                    break;

                                case "GET_WAIT_REBOOT_TIME_SPMIC":				// 工場出荷前再起動コマンド（IX-SPMIC）　再起動実施待受期間（秒）
                                    SupportData.iGetWaitRebootTimeSPMIC = TryParseInt32(keyValue) * 1000;
                                    break;

                                case "GET_WAIT_REBOOT_TIME_DV":					// 工場出荷前再起動コマンド（IX-DV）　再起動実施待受期間（秒）
                                    SupportData.iGetWaitRebootTimeDV = TryParseInt32(keyValue) * 1000;
                                    break;

                                case "GET_WAIT_REBOOT_TIME_SS":					// 工場出荷前再起動コマンド（IX-SS）　再起動実施待受期間（秒）
                                    SupportData.iGetWaitRebootTimeSS = TryParseInt32(keyValue) * 1000;
                                    break;

                                case "GET_WAIT_REBOOT_TIME_EA":					// 工場出荷前再起動コマンド（IX-EA）　再起動実施待受期間（秒）
                                    SupportData.iGetWaitRebootTimeEA = TryParseInt32(keyValue) * 1000;
                                    break;

                                case "GET_WAIT_REBOOT_TIME_DVM":				// 工場出荷前再起動コマンド（IX-DVM）　再起動実施待受期間（秒）
                                    SupportData.iGetWaitRebootTimeDVM = TryParseInt32(keyValue) * 1000;
                                    break;

                                case "GET_WAIT_REBOOT_TIME_FA":					// 工場出荷前再起動コマンド（IX-FA）　再起動実施待受期間（秒）
                                    SupportData.iGetWaitRebootTimeFA = TryParseInt32(keyValue) * 1000;
                                    break;

                                case "GET_WAIT_REBOOT_TIME_SS_2G":				// 工場出荷前再起動コマンド（IX-SS 2世代）　再起動実施待受期間（秒）
                                    // Scaled like the other reboot waits. Its field is separate
                                    // from the SS_2GT value further down.
                                    SupportData.iGetWaitRebootTimeSS2G = TryParseInt32(keyValue) * 1000;
                                    break;

                                case "GET_WAIT_REBOOT_TIME_DB":					// 工場出荷前再起動コマンド（IX-DB）　再起動実施待受期間（秒）
                                    SupportData.iGetWaitRebootTimeDB = TryParseInt32(keyValue) * 1000;
                                    break;

                                case "GET_WAIT_REBOOT_TIME_BB":					// 工場出荷前再起動コマンド（IX-BB）　再起動実施待受期間（秒）
                                    SupportData.iGetWaitRebootTimeBB = TryParseInt32(keyValue) * 1000;
                                    break;

                                case "GET_WAIT_REBOOT_TIME_DBT":				// 工場出荷前再起動コマンド（IX-DBT）　再起動実施待受期間（秒）
                                    SupportData.iGetWaitRebootTimeDBT = TryParseInt32(keyValue) * 1000;
                                    break;

                                case "GET_WAIT_REBOOT_TIME_BBT":				// 工場出荷前再起動コマンド（IX-BBT）　再起動実施待受期間（秒）
                                    SupportData.iGetWaitRebootTimeBBT = TryParseInt32(keyValue) * 1000;
                                    break;

                                case "GET_WAIT_REBOOT_TIME_MV7T":				// 工場出荷前再起動コマンド（IX-MV7T）　再起動実施待受期間（秒）
                                    SupportData.iGetWaitRebootTimeMV7T = TryParseInt32(keyValue) * 1000;
                                    break;

                                case "GET_WAIT_REBOOT_TIME_RST":				// 工場出荷前再起動コマンド（IX-RST）　再起動実施待受期間（秒）
                                    SupportData.iGetWaitRebootTimeRST = TryParseInt32(keyValue) * 1000;
                                    break;

                                case "GET_WAIT_REBOOT_TIME_DVT":				// 工場出荷前再起動コマンド（IX-DVT）　再起動実施待受期間（秒）
                                    SupportData.iGetWaitRebootTimeDVT = TryParseInt32(keyValue) * 1000;
                                    break;

                                case "GET_WAIT_REBOOT_TIME_SS_2GT":				// 工場出荷前再起動コマンド（IX-SS 2世代）　再起動実施待受期間（秒）
                                    // Carries the same trailing comment as the SS_2G case but
                                    // writes a different field, so the two values can differ.
                                    SupportData.iGetWaitRebootTimeSS2GT = TryParseInt32(keyValue) * 1000;
                                    break;

                                case "GET_WAIT_REBOOT_TIME_EAT":				// 工場出荷前再起動コマンド（IX-EAT）　再起動実施待受期間（秒）
                                    SupportData.iGetWaitRebootTimeEAT = TryParseInt32(keyValue) * 1000;
                                    break;

                                case "GET_WAIT_INITIALIZATION_TIME":            // 初期化コマンド　再起動実施待受期間（秒）
                                    // Converted to milliseconds like the reboot waits.
                                    SupportData.iGetWaitInitializationTime = TryParseInt32(keyValue) * 1000;
                                    break;

                                case "GET_WAIT_WARNINGCONFIRM_TIME":            // ウォーニング確認コマンド　結果取得待受期間(秒)
                                    // Seconds scaled by 1000.
                                    SupportData.iGetWaitWarningConfirmTime = TryParseInt32(keyValue) * 1000;
                                    break;

                                case "GET_WAIT_FTP_CONNECTION_TIME":            // FTP応答最大待ち時間
                                    // Unlike the neighbouring wait times, this value is stored as
                                    // read, without the ×1000 scaling. It stays in whatever unit
                                    // the file gives.
                                    SupportData.iGetWaitFtpConnectionTime = TryParseInt32(keyValue);
                                    break;

                                case "GET_WAIT_TCP_TRANSMISSION_TIME":          // TCP送信タイムアウト時間
                                    // Scaled by 1000. This value and the sound-file timer below
                                    // are separate fields and are not derived from each other.
                                    SupportData.iGetWaitTcpTransmissionTime = TryParseInt32(keyValue) * 1000;
                                    break;

                                case "GET_WAIT_TCP_SOUNDFILE_DL_TIME":          // TCP(通常音声データ通信)　送達確認タイマ(秒)
                                    SupportData.iGetWaitTcpSoundfileDlTime = TryParseInt32(keyValue) * 1000;
                                    break;

                                case "GET_WAIT_TCP_SETTING_UL_TIME_VER2":       // SFTP処理待ち時間の考慮
                                    // Scaled from seconds to milliseconds like the TCP timers
                                    // above.
                                    SupportData.iGetWaitTcpSettingUlTimeVer2 = TryParseInt32(keyValue) * 1000;
                                    break;

                                case "MSG_CHG_WAIT_TIME":                       // 文字色／背景色設定　コマンド送信電文間待ち時間（秒）
                                    // Scaled by 1000, so the wait between messages is held in
                                    // milliseconds.
                                    SupportData.iMsgChgWaitTime = TryParseInt32(keyValue) * 1000;
                                    break;

                                case "SFTP_KEEP_ALIVE_INTERVAL":                // SFTP接続無通信許容時間(SFTPの無通信維持通信間隔)（秒）
                                    // Parsed as a double and stored unscaled, so fractional
                                    // seconds survive; 2.5 stays 2.5 rather than becoming 2500.
                                    // This is the only double-typed setting in the switch.
                                    SupportData.dSftpKeepAliveInterval = TryParseDouble(keyValue);
                                    break;

                                case "SOCKET_KEEP_ALIVE_TIME":                  // ソケット無通信許容時間（秒）
                                    // Both socket keep-alive values are scaled to milliseconds. A
                                    // file value of 0 stays 0 after scaling.
                                    SupportData.iSocketKeepAliveTime = TryParseInt32(keyValue) * 1000;
                                    break;

                                case "SOCKET_KEEP_ALIVE_INTERVAL":              // ソケットKEEP ALIVE間隔（秒）
                                    SupportData.iSocketKeepAliveInterval = TryParseInt32(keyValue) * 1000;
                                    break;

                                case "IPV4_TERMINAL_INITIAL":                   // IPv4アドレス初期値
                                    // Initial address strings are stored verbatim; no format check
                                    // is made.
                                    SupportData.Ipv4TerminalInitial = keyValue;
                                    break;

                                case "IPV6_TERMINAL_INITIAL":                   // IPv6アドレス初期値
                                    SupportData.Ipv6TerminalInitial = keyValue;
                                    break;

                                case "IPV4_INITIAL_SETTING":                    // IPv4アドレス初期設定
                                    // Address and subnet mask are read as independent strings.
                                    // Nothing here checks that they form a consistent pair.
                                    SupportData.Ipv4InitialSetting = keyValue;
                                    break;

                                case "SUBNET_INITIAL_SETTING":                  // サブネットマスク初期設定
                                    SupportData.SubnetInitialSetting = keyValue;
                                    break;

                                case "IPV6_INITIAL_SETTING":                    // IPv6アドレス初期設定
                                    SupportData.Ipv6InitialSetting = keyValue;
                                    break;

                                case "ASSOCIATE_THREAD_MAX":                    // 紐付情報反映処理スレッド数
                                    // Thread counts are stored as parsed. Zero or negative values
                                    // are not rejected here.
                                    SupportData.iAssociateThreadMax = TryParseInt32(keyValue);
                                    break;

                                case "INITIALIZE_THREAD_MAX":                   // 初期化処理スレッド数
                                    SupportData.iInitializeThreadMax = TryParseInt32(keyValue);
                                    break;

                                case "SETTINGDATE_THREAD_MAX":                  // 日時設定処理スレッド数
                                    SupportData.iSettingdateThreadMax = TryParseInt32(keyValue);
                                    break;

                                case "FIRMWARE_UD_THREAD_MAX":                  // ファームウェアダウンロード処理スレッド数
                                    // Stored as an int with no upper bound applied.
                                    SupportData.iFirmwareUdThreadMax = TryParseInt32(keyValue);
                                    break;

                                case "SETTINGFILE_UL_THREAD_MAX":               // 設定ファイル取得処理スレッド数
                                    SupportData.iSettingfileUlThreadMax = TryParseInt32(keyValue);
                                    break;

                                case "SETTINGFILE_DL_THREAD_MAX":               // 設定ファイル反映処理スレッド数
                                    SupportData.iSettingfileDlThreadMax = TryParseInt32(keyValue);
                                    break;

                                case "SOUNDFILE_UL_THREAD_MAX":                 // 音声ファイル取得処理スレッド数
                                    // Unlike most thread limits, this one is kept as the raw
                                    // string. It is not parsed here, so invalid text is not caught
                                    // at load time.
                                    SupportData.SoundfileUlThreadMax = keyValue;
                                    break;

                                case "SOUNDFILE_DL_THREAD_MAX":                 // 音声ファイル反映処理スレッド数
                                    SupportData.SoundfileDlThreadMax = keyValue;
                                    break;

                                case "SCHFILE_UL_THREAD_MAX":                   // 時間帯データ取得処理スレッド数
                                    SupportData.iSchfileUlThreadMax = TryParseInt32(keyValue);
                                    break;

                                case "SCHFILE_DL_THREAD_MAX":                   // 時間帯データ反映処理スレッド数
                                    // Raw string, like the sound-file limits. Its upload
                                    // counterpart above is parsed to an int instead.
                                    SupportData.SchfileDlThreadMax = keyValue;
                                    break;

                                case "SIFFILE_UL_THREAD_MAX":                   // 発着信設定データ取得処理スレッド数
                                    SupportData.iSiffileUlThreadMax = TryParseInt32(keyValue);
                                    break;

                                case "SIFFILE_DL_THREAD_MAX":                   // 発着信設定データ反映処理スレッド数
                                    SupportData.iSiffileDlThreadMax = TryParseInt32(keyValue);
                                    break;

                                case "PICTUREFILE_UL_THREAD_MAX":               // 監視画像情報取得処理スレッド数
                                    // Stored unparsed; both picture-file limits keep the file's
                                    // text as is.
                                    SupportData.PicturefileUlThreadMax = keyValue;
                                    break;

                                case "PICTUREFILE_DL_THREAD_MAX":               // 監視画像情報反映処理スレッド数
                                    SupportData.PicturefileDlThreadMax = keyValue;
                                    break;

                                case "SECURITYFILE_UL_THREAD_MAX":              // 不審者画像情報取得処理スレッド数
                                    // Parsed to an int like the other upload limits.
                                    SupportData.iSecurityfileUlThreadMax = TryParseInt32(keyValue);
                                    break;

                                case "CAMERA_SEARCH_THREAD_MAX":                // カメラ情報取得処理スレッド数
                                    SupportData.iCameraSearchThreadMax = TryParseInt32(keyValue);
                                    break;

                                case "CAMERA_EVENT_THREAD_MAX":                 // ネットワークカメラ人感センサ起動反映処理スレッド数
                                    SupportData.iCameraEventThreadMax = TryParseInt32(keyValue);
                                    break;

                                case "PING_INTERVAL":							// PINGコマンド送信間隔間隔（ミリ秒）
                                    // Stored without scaling; per its key comment, the file
                                    // already holds milliseconds.
                                    SupportData.iPingInterval = TryParseInt32(keyValue);
                                    break;

                                case "DISPLAY_READ_BUFFER_SIZE":				// ディスプレイデータ取得バッファサイズ（バイト数）
                                    // A byte count stored as parsed; not rounded or bounded.
                                    SupportData.iDisplayReadBufferSize = TryParseInt32(keyValue);
                                    break;

                                case "TERMINAL_DISP_INTERVAL":                  // 機器情報表示　表示更新間隔
                                    // Display and list refresh intervals are stored as read, with
                                    // no unit conversion in this method.
                                    SupportData.iTerminal_Disp_interval = TryParseInt32(keyValue);
                                    break;

                                case "COLS_INTERVAL_ADDRESS_CREATE":            // アドレス一括生成前の、ローカルリスト・ネットワークカメラ一覧のカレント日付部分更新間隔
                                    // Each COLS_INTERVAL key feeds its own field. None shares or
                                    // defaults to another's value.
                                    SupportData.iCols_interval_Address_Create = TryParseInt32(keyValue);
                                    break;

                                case "COLS_INTERVAL_NWCAMERA_REGISTRATION":     // ローカルリストからのネットワークカメラ一括登録前のネットワークカメラ一覧のカレント日付部分更新間隔
                                    SupportData.iCols_interval_NwCamera_Registration = TryParseInt32(keyValue);
                                    break;

                                case "COLS_INTERVAL_ALL_PAGING":                // 各一括設定処理前の、ローカルリスト・アドレス一覧・グループ一覧のカレント日付部分更新間隔
                                    SupportData.iCols_interval_All_Paging = TryParseInt32(keyValue);
                                    break;

                                case "COLS_INTERVAL_CONTACT_GROUP":             // 仮想グループ編集処理前の、アドレス一覧のカレント日付部分更新間隔
                                    SupportData.iCols_interval_Contact_Group = TryParseInt32(keyValue);
                                    break;

                                case "COLS_INTERVAL_TONE_REGIST":               // 各ページで一括音声ファイル登録前の、リストのステータス列更新間隔
                                    SupportData.iCols_interval_Tone_Regist = TryParseInt32(keyValue);
                                    break;

                                case "COLS_INTERVAL_ELECTRICKEY_SETTING":       // 電気錠コール機能の一括チェック操作前の、リストのカレント日付部分更新間隔
                                    SupportData.iCols_interval_Electrickey_Setting = TryParseInt32(keyValue);
                                    break;

                                case "COLS_INTERVAL_MONITORING":                // 監視画面の、リストのカレント日付部分更新間隔
                                    SupportData.iCols_interval_Monitoring = TryParseInt32(keyValue);
                                    break;

                                case "COLS_INTERVAL_NWCAMERA_PROFILE":          // ネットワークカメラプロファイル登録機能の一括チェック操作前のリストのカレント日付部分更新間隔	
                                    SupportData.iCols_interval_NwCamera_Profile = TryParseInt32(keyValue);
                                    break;

                                case "COLS_INTERVAL_NWCAMERA_EVENT":            // ネットワークカメラ人感センサ起動反映設定の一括チェック操作前のリストのカレント日付部分更新間隔	
                                    SupportData.iCols_interval_NwCamera_Event = TryParseInt32(keyValue);
                                    break;

                                case "SQL_PROPERTY_PAGESIZE_WRITE":             // SQLpagesize書き込み時(app.ConnectionStringのPage Sizeプロパティの設定値)
                                    // SQL page and cache sizes are kept as plain ints, with
                                    // separate write and read values. This method does not build a
                                    // connection string from them.
                                    SupportData.iSqlPropertyPagesizeWrite = TryParseInt32(keyValue);
                                    break;

                                case "SQL_PROPERTY_CACHESIZE_WRITE":            // SQLcachesize書き込み時(app.ConnectionStringのMax Cache Sizeプロパティの設定値)
                                    SupportData.iSqlPropertyCacheSizeWrite = TryParseInt32(keyValue);
                                    break;

                                case "SQL_PROPERTY_PAGESIZE_READ":              // SQLpagesize読み込み・アイソレート時(app.ConnectionStringのPage Sizeプロパティの設定値)
                                    SupportData.iSqlPropertyPagesizeRead = TryParseInt32(keyValue);
                                    break;

                                case "SQL_PROPERTY_CACHESIZE_READ":             // SQLcachesize読み込み・アイソレート時(app.ConnectionStringのMax Cache Sizeプロパティの設定値)
                                    SupportData.iSqlPropertyCacheSizeRead = TryParseInt32(keyValue);
                                    break;

                                case "LIST_INITIALIZE_USE":
                                    // Parsed through TryParseBoolean like the other flags.
                                    SupportData.bListInitializeUse = TryParseBoolean(keyValue);
                                    break;

                                case "DEBUG_WRITE_LOG":
                                    // The logging flags are set in file order. Log lines written
                                    // earlier in this call happen before these flags take their
                                    // new values.
                                    SupportData.bDebugWriteLog = TryParseBoolean(keyValue);
                                    break;

                                case "COMMUNICATION_WRITE_LOG":
                                    SupportData.bCommunicationWriteLog = TryParseBoolean(keyValue);
                                    break;

                                case "RESPONSE_WRITE_LOG":
                                    SupportData.bResponseWriteLog = TryParseBoolean(keyValue);
                                    break;

                                case "SYSTEM_FILE_CHECKING":                  // システムファイル改変チェック
                                    // Flag parsed by the common boolean helper.
                                    SupportData.bSystemFileChecking = TryParseBoolean(keyValue);
                                    break;

                                case "ADD_TERM_PER_TIME":			// シリアル設定の新規登録時の台数はデフォルト値	
                                    // Kept as the raw string, not parsed as a count.
                                    SupportData.AddTermPerTime = keyValue;
                                    break;

                                case "TEMPLATEFILE_VERSION_IX_MV7":
                                    // Template version strings are copied verbatim, one field per
                                    // model. Nothing compares or validates them here.
                                    SupportData.TemplateFileVersion_IX_MV7 = keyValue;
                                    break;
                                case "TEMPLATEFILE_VERSION_IX_MV":
                                    SupportData.TemplateFileVersion_IX_MV = keyValue;
                                    break;

                                case "TEMPLATEFILE_VERSION_IX_SOFT":
                                    SupportData.TemplateFileVersion_IX_SOFT = keyValue;
                                    break;

                                case "TEMPLATEFILE_VERSION_IX_DV":
                                    SupportData.TemplateFileVersion_IX_DV = keyValue;
                                    break;

                                case "TEMPLATEFILE_VERSION_IX_DVM":
                                    SupportData.TemplateFileVersion_IX_DVM = keyValue;
                                    break;

                                case "TEMPLATEFILE_VERSION_IX_EA":
                                    SupportData.TemplateFileVersion_IX_EA = keyValue;
                                    break;

                                case "TEMPLATEFILE_VERSION_IX_DA":
                                    SupportData.TemplateFileVersion_IX_DA = keyValue;
                                    break;

                                case "TEMPLATEFILE_VERSION_IX_SS":
                                    SupportData.TemplateFileVersion_IX_SS = keyValue;
                                    break;

                                case "TEMPLATEFILE_VERSION_IX_SS_2G":
                                    SupportData.TemplateFileVersion_IX_SS_2G = keyValue;
                                    break;

                                case "TEMPLATEFILE_VERSION_IX_FA":
                                    SupportData.TemplateFileVersion_IX_FA = keyValue;
                                    break;

                                case "TEMPLATEFILE_VERSION_IX_SPMIC":
                                    SupportData.TemplateFileVersion_IX_SPMIC = keyValue;
                                    break;

                                case "TEMPLATEFILE_VERSION_IX_BA":
                                    SupportData.TemplateFileVersion_IX_BA = keyValue;
                                    break;

                                case "TEMPLATEFILE_VERSION_IX_RS":
                                    SupportData.TemplateFileVersion_IX_RS = keyValue;
                                    break;

                                case "TEMPLATEFILE_VERSION_IXW_MA":
                                    SupportData.TemplateFileVersion_IXW_MA = keyValue;
                                    break;

                                case "TEMPLATEFILE_VERSION_IX_DBT":
                                    SupportData.TemplateFileVersion_IX_DBT = keyValue;
                                    break;

                                case "TEMPLATEFILE_VERSION_IX_BBT":
                                    SupportData.TemplateFileVersion_IX_BBT = keyValue;
                                    break;

                                case "TEMPLATEFILE_VERSION_IX_MV7T":
                                    SupportData.TemplateFileVersion_IX_MV7T = keyValue;
                                    break;

                                case "TEMPLATEFILE_VERSION_IX_RST":
                                    SupportData.TemplateFileVersion_IX_RST = keyValue;
                                    break;

                                case "TEMPLATEFILE_VERSION_IX_DVT":
                                    SupportData.TemplateFileVersion_IX_DVT = keyValue;
                                    break;

                                case "TEMPLATEFILE_VERSION_IX_SS_2GT":
                                    SupportData.TemplateFileVersion_IX_SS_2GT = keyValue;
                                    break;

                                case "TEMPLATEFILE_VERSION_IX_EAT":
                                    // Last of the verbatim template-version strings.
                                    SupportData.TemplateFileVersion_IX_EAT = keyValue;
                                    break;
                                        
                                case "TERMINAL_NUMBER_DIGITS":           
                                    // Also written by MAXDATA_CREATE_FLAG. Whichever of the two
                                    // elements comes later in the file decides the final value.
                                    SupportData.iTerminalNumberDigits = TryParseInt32(keyValue);
                                    break;

                                case "INITIALNAME_KANA_FLAG":
                                    // Can be forced to true by MAXDATA_CREATE_FLAG. File order
                                    // decides which assignment remains.
                                    SupportData.bInitialnameKana = TryParseBoolean(keyValue);
                                    break;

                                case "MAXDATA_CREATE_FLAG":
                                    SupportData.bMaxDataCreateFlag = TryParseBoolean(keyValue);
                                    // When true, this forces bInitialnameKana to true and
                                    // iTerminalNumberDigits to 32, overriding any earlier elements
                                    // for those keys. A later element for either key overwrites
                                    // the forced value again; for example, MAXDATA true followed
                                    // by TERMINAL_NUMBER_DIGITS 8 ends with 8. When false, neither
                                    // field changes.
                                    if (SupportData.bMaxDataCreateFlag == true)
                                    {
                                        SupportData.bInitialnameKana = true;
                                        SupportData.iTerminalNumberDigits = 32;
                                    }
                                    break;

                                case "WAV_HEADER_OUTPUT":
                                    SupportData.bWavHeaderOutput = TryParseBoolean(keyValue);
                                    break;

								case "USE_ARRAIVAL_PRIORITY": // 到達優先プロトコルを使用するかを指定する
									// Boolean parsed through the common helper; the key and field
									// keep the ARRAIVAL spelling, which the file must match.
									SupportData.bUseArraivalPriority = TryParseBoolean(keyValue);
									break;

								case "DATA_VERSION":
                                    // Stored as an int with no comparison against any expected
                                    // version.
                                    SupportData.iDataVersion = TryParseInt32(keyValue);
                                    break;

                                default:
                                    // Unknown keys, including the empty name from a SYSTEM element
                                    // without KEYNAME, are logged with that name and skipped.
                                    // Loading continues with the next element.
                                    WriteLog("Error::SSCommon::" + MethodBase.GetCurrentMethod().Name + "::strKey=[" + keyName + "] Nothing");
                                    break;
                            }
                        }
                    }
                }
                // 前回セッションパスを返却
                strLastSessionPath = SupportData.LastSessionPath;

                // No case in the switch assigns LastSessionPath, so the value returned is whatever
                // SupportData held before this call. This END entry is written only when the whole
                // file was read without an exception.
                WriteLog("Debug::SSCommon::" + MethodBase.GetCurrentMethod().Name + "::END   ");
            }
            catch (Exception)
            {
                // A bare throw keeps the original stack trace. Settings assigned before the
                // failure remain in SupportData, so a malformed file can leave a partial load.
                throw;
            }
            // Reached only after a full read. The missing-file case has already returned, and
            // errors leave through the rethrow.
            return strLastSessionPath;
        }
    }
}
