/*
 * Holds the support tool's settings in one mutable object. Each setting has a public string
 * constant, a private backing field, and a get/set property that reads and writes that field.
 * There is no constructor and no logic beyond the accessors, so every value starts from its field
 * initializer: the empty string, zero, false, or one of the few explicit defaults. After that, a
 * value changes only when a setter is called. The constants give other code a fixed text name per
 * setting, while setters store what they receive without checks and getters return the stored
 * field as is.
 */
namespace SupportTool.ConfigFiles
{
    // サポートソフト情報データクラス
    public class SupportSoftData
    {
        // 前面パネルID
        public const string KEY_SS_ADMIN_ID = "ADMIN_ID";
        /// <summary>
        /// Starts as the empty string rather than null, so a fresh instance can be read and
        /// compared without a null check. Only an explicit null passed through AdminId replaces it
        /// with null.
        /// </summary>
        private string m_AdminId = string.Empty;
        // 前面パネルパスワード
        public const string KEY_SS_ADMIN_PASS = "ADMIN_PASS";
        /// <summary>
        /// Held as an ordinary string with no transformation in this class. The setter stores
        /// exactly the text it receives, and the getter returns that same text.
        /// </summary>
        private string m_AdminPass = string.Empty;
        // 前回のセッションのパス
        public const string KEY_SS_LAST_SESSION_PATH = "LAST_SESSION_PATH";
        /// <summary>
        /// Empty until assigned. No file-system check happens here, so an empty or no longer
        /// existing path reaches callers unchanged.
        /// </summary>
        private string m_LastSessionPath = string.Empty;

        // メインディスプレイの幅
        public const string KEY_SS_MAIN_DISPLAY_WIDTH = "MAIN_DISPLAY_WIDTH";
        /// <summary>
        /// Width, height, X and Y are plain ints that default to 0, so a fresh instance describes a
        /// zero-sized area at the origin until real values are set. Nothing in this class clamps
        /// negative or oversized numbers.
        /// </summary>
        private int m_MainDispWidth;

        // メインディスプレイの高さ
        public const string KEY_SS_MAIN_DISPLAY_HEIGHT = "MAIN_DISPLAY_HEIGHT";
        /// <summary>
        /// Stored independently of the width above. No minimum or ratio is enforced, so setting 0
        /// or -1 keeps exactly that value.
        /// </summary>
        private int m_MainDispHeight;

        // メインディスプレイ座標X
        public const string KEY_SS_MAIN_DISPLAY_LOCATION_X = "MAIN_DISPLAY_LOCATION_X";
        /// <summary>
        /// Accepts negative values as well as positive ones. Nothing here limits it to any visible
        /// screen area.
        /// </summary>
        private int m_MainDispX;

        // メインディスプレイ座標Y
        public const string KEY_SS_MAIN_DISPLAY_LOCATION_Y = "MAIN_DISPLAY_LOCATION_Y";
        /// <summary>
        /// Same storage rules as X: any int is kept, and the default is 0.
        /// </summary>
        private int m_MainDispY;

        // メインディスプレイ最大化
        public const string KEY_SS_MAIN_DISPLAY_FULL = "MAIN_DISPLAY_FULL";
        /// <summary>
        /// Defaults to false. It is a separate field from the four size and position values, so
        /// setting it to true leaves the stored width, height, X and Y untouched.
        /// </summary>
        private bool m_MainDisFull;

        // 参照中通話鳴動音ディレクトリ
        public const string KEY_SS_BEF_SOUND_DIRECTORY = "BEF_SOUND_DIRECTORY";
        /// <summary>
        /// The seven Bef...Directory fields share one pattern: an empty-string default, plain
        /// string storage, and no path normalization, trailing-separator handling or existence
        /// check.
        /// </summary>
        private string m_BefSoundDirectory = string.Empty;

        // 参照中ピクチャーファイルディレクトリ
        public const string KEY_SS_BEF_PICTURE_DIRECTORY = "BEF_PICTURE_DIRECTORY";
        /// <summary>
        /// Same pattern as the sound directory above. An empty value is the state of a fresh
        /// instance, not a marker this class gives any special meaning to.
        /// </summary>
        private string m_BefPictureDirectory = string.Empty;

        // 参照中アドレス・状態表示設定ファイルディレクトリ
        public const string KEY_SS_BEF_SIF_DIRECTORY = "BEF_SIF_DIRECTORY";
        /// <summary>
        /// Kept separately from the other directory fields. Changing one of them never changes
        /// another.
        /// </summary>
        private string m_BefSifDirectory = string.Empty;

        // 参照中端末設定ファイルディレクトリ
        public const string KEY_SS_BEF_SETTING_DIRECTORY = "BEF_SETTING_DIRECTORY";
        /// <summary>
        /// Empty by default and stored verbatim; relative and absolute paths are treated alike
        /// here.
        /// </summary>
        private string m_BefSettingDirectory = string.Empty;

        // 参照中セキュリティファイルディレクトリ
        public const string KEY_SS_BEF_SECURITY_DIRECTORY = "BEF_SECURITY_DIRECTORY";
        /// <summary>
        /// Stored verbatim like the other directory fields, with no check that the text is a valid
        /// path.
        /// </summary>
        private string m_BefSecurityDirectory = string.Empty;

        // 参照中ファームファイルディレクトリ
        public const string KEY_SS_BEF_FIRMWARE_DIRECTORY = "BEF_FIRMWARE_DIRECTORY";
        /// <summary>
        /// Same pattern: empty default, verbatim storage.
        /// </summary>
        private string m_BefFirmwareDirectory = string.Empty;

        // 参照中監視設定ファイルディレクトリ
        public const string KEY_SS_BEF_SUPERVISION_DIRECTORY = "BEF_SUPERVISION_DIRECTORY";
        /// <summary>
        /// The last of the seven directory fields. Like the rest, it starts empty and is only
        /// replaced through its property.
        /// </summary>
        private string m_BefSupervisionDirectory = string.Empty;

        // システム管理ID桁数
        public const string KEY_SS_SYSADMIN_ID_MAXLENGTH = "SYSADMIN_ID_MAXLENGTH";
        // システム管理ID桁数
        private int m_iSysadminIdMaxlength;

        // システム管理パスワード桁数
        public const string KEY_SS_SYSADMIN_PASS_MAXLENGTH = "SYSADMIN_PASS_MAXLENGTH";
        // システム管理パスワード桁数
        private int m_iSysadminPassMaxlength;

        // システム名称桁数
        public const string KEY_SS_SYSNAME_MAXLENGTH = "SYSNAME_MAXLENGTH";
        // システム名称桁数
        private int m_iSysnameMaxlength;

        // コメント桁数
        public const string KEY_SS_SYSCOMP_MAXLENGTH = "SYSCOMP_MAXLENGTH";
        // コメント桁数
        private int m_iSyscompMaxlength;

        // ディスプレイ・col1〜5共通領域のコメント最大桁数(WD、HE、Col5設定、コメント詳細)
        public const string KEY_SS_SYSCOMP_COLUMN_MAX_LEN = "SYSCOMP_COLUMN_MAX_LEN";
        /// <summary>
        /// Unlike the length fields above it, the field name carries no i prefix, but the property
        /// that exposes it is iSyscompColumnMaxLen. It starts at 0 until assigned.
        /// </summary>
        private int m_SyscompColumnMaxLen;

        // ディスプレイ・col1〜5共通領域のコメント最大改行数(WD、HE、Col5設定、コメント詳細)
        public const string KEY_SS_SYSCOMP_NEWLINE_MAX = "SYSCOMP_NEWLINE_MAX";
        /// <summary>
        /// Stored independently of the column limit above. Neither field refers to the other, so
        /// keeping the two limits consistent is up to whoever sets them.
        /// </summary>
        private int m_SyscompNewLineMax;

        // システムデータデータ数
        public const string KEY_SS_SYSDATA_MAXLENGTH = "SYSDATA_MAXLENGTH";
        // システムデータデータ数
        private int m_iSysdataMaxlength;

        // コールボタン数
        public const string KEY_SS_SYSCALL_MAXLENGTH = "SYSCALL_MAXLENGTH";
        // コールボタン数
        private int m_iSyscallMaxlength;

        // ブロードキャスト応答待ち時間
        public const string KEY_SS_BROADCAST_WAIT_TIME = "BROADCAST_WAIT_TIME";
        // ブロードキャスト応答待ち時間
        private int m_BroadCastWaitTime;

        // ブロードキャスト応答待ち時間（3回目）
        public const string KEY_SS_BROADCAST_WAIT_TIME_COUNT3 = "BROADCAST_WAIT_TIME_COUNT3";
        // ブロードキャスト応答待ち時間（3回目）
        private int m_BroadCastWaitTimeCount3;

        // ポート番号(UDP1)
        public const string KEY_SS_UDP_PORT_NUMBER = "UDP_PORT_NUMBER";
        // ポート番号(UDP1)
        private int m_UDPPortNumber;

        // ポート番号(TCP_1)
        public const string KEY_SS_TCP_PORT_NUMBER = "TCP_PORT_NUMBER";
        // ポート番号(TCP_1)
        private int m_TCPPortNumber;

        // ポート番号（TCPファイル転送用）
        public const string KEY_SS_TCP_FILE_TRANSFER_PORT_NUMBER = "TCP_FILE_TRANSPORT_PORT_NUMBER";
        // ポート番号（TCPファイル転送用）
        private int m_TCPFileTransferPortNumber;

        // ポート番号(UDP1)ローカル検索用
        public const string KEY_SS_UDP_PORT_NUMBER_LOCAL_SEARCH = "UDP_PORT_NUMBER_LOCAL_SEARCH";
        // ポート番号(UDP1)ローカル検索用
        private int m_LocalSearchUDPPortNumber;

        // IPv6マルチキャストアドレス
        public const string KEY_SS_IPV6_MULTICAST_ADDRESS = "IPV6_MULTICAST_ADDRESS";
        /// <summary>
        /// Held as text and not parsed into an address type. Malformed text is accepted and kept
        /// until something else tries to use it.
        /// </summary>
        private string m_IPv6MulticastAddress = string.Empty;

        // IPv4ブロードキャストアドレス（検索の送信先。未設定は255.255.255.255）
        public const string KEY_SS_UDP_BROADCAST_ADDRESS = "UDP_BROADCAST_ADDRESS";
        private string m_UDPBroadcastAddress = "255.255.255.255";

        // ログ出力設定
        public const string KEY_SS_WRITE_LOG = "WRITE_LOG";
        // ログ出力設定
        private bool m_WriteLog;

        // 端末切替時　対象端末へのデータ送信処理　待ち時間
        public const string KEY_SS_FAILUER_TERMINAL_CHANGE_WAIT_TIME = "FAILUER_TERMINAL_CHANGE_WAIT_TIME";
        // 端末切替時　対象端末へのデータ送信処理　待ち時間
        private int m_FailuerTerminalChangeWaitTime;

        // 端末切替時　対象端末へのデータ送信処理　再送時間
        public const string KEY_SS_FAILUER_TERMINAL_RESEND_TIME = "FAILUER_TERMINAL_RESEND_TIME";
        // 端末切替時　対象端末へのデータ送信処理　再送時間
        private int m_FailuerTerminalResendTime;

        // DHCPからIPアドレス取得が完了するまでの待ち時間
        public const string KEY_SS_GET_DHCP_IP_WAIT_TIME = "GET_DHCP_IP_WAIT_TIME";
        // DHCPからIPアドレス取得が完了するまでの待ち時間
        private int m_GetDhcpIpWaitTime;

        // DHCPからIPアドレス再取得をするまでの待ち時間
        public const string KEY_SS_GET_DHCP_IP_RESEND_TIME = "GET_DHCP_IP_RESEND_TIME";
        // DHCPからIPアドレス再取得をするまでの待ち時間
        private int m_GetDhcpIpResendTime;

        // 再起動完了までの待ち時間
        public const string KEY_SS_GET_WAIT_REBOOT_TIME = "GET_WAIT_REBOOT_TIME";
        // 再起動完了までの待ち時間
        private int m_GetWaitRebootTime;

        // 再起動完了までの待ち時間(IX-DA)
        public const string KEY_SS_GET_WAIT_REBOOT_TIME_DA = "GET_WAIT_REBOOT_TIME_DA";
        // 再起動完了までの待ち時間(IX-DA)
        private int m_GetWaitRebootTimeDA;

        // 再起動完了までの待ち時間(IX-BA)
        public const string KEY_SS_GET_WAIT_REBOOT_TIME_BA = "GET_WAIT_REBOOT_TIME_BA";
        // 再起動完了までの待ち時間(IX-BA)
        private int m_GetWaitRebootTimeBA;

        // 再起動完了までの待ち時間(IX-MV)
        public const string KEY_SS_GET_WAIT_REBOOT_TIME_MV = "GET_WAIT_REBOOT_TIME_MV";
        // 再起動完了までの待ち時間(IX-MV)
        private int m_GetWaitRebootTimeMV;

        // 再起動完了までの待ち時間(IX-MV7)
        public const string KEY_SS_GET_WAIT_REBOOT_TIME_MV7 = "GET_WAIT_REBOOT_TIME_MV7";
        // 再起動完了までの待ち時間(IX-MV7)
        private int m_GetWaitRebootTimeMV7;

        // 再起動完了までの待ち時間(IX-SOFT)
        public const string KEY_SS_GET_WAIT_REBOOT_TIME_SOFT = "GET_WAIT_REBOOT_TIME_SOFT";
        // 再起動完了までの待ち時間(IX-SOFT)
        private int m_GetWaitRebootTimeSOFT;

        // 再起動完了までの待ち時間(IX-RS)
        public const string KEY_SS_GET_WAIT_REBOOT_TIME_RS = "GET_WAIT_REBOOT_TIME_RS";
        // 再起動完了までの待ち時間(IX-RS20,56,59)
        private int m_GetWaitRebootTimeRS;

        // 再起動完了までの待ち時間(IX-W_MA)
        public const string KEY_SS_GET_WAIT_REBOOT_TIME_W_MA = "GET_WAIT_REBOOT_TIME_W_MA";
        // 再起動完了までの待ち時間(IX-W_MA)
        private int m_GetWaitRebootTimeWMA;

        // 再起動完了までの待ち時間(IX-SPMIC)
        public const string KEY_SS_GET_WAIT_REBOOT_TIME_SPMIC = "GET_WAIT_REBOOT_TIME_SPMIC";
        // 再起動完了までの待ち時間(IX-SPMIC)
        private int m_GetWaitRebootTimeSPMIC;

        // 再起動完了までの待ち時間(IX-DV)
        public const string KEY_SS_GET_WAIT_REBOOT_TIME_DV = "GET_WAIT_REBOOT_TIME_DV";
        // 再起動完了までの待ち時間(IX-DV)
        private int m_GetWaitRebootTimeDV;

        // 再起動完了までの待ち時間(IX-SS)
        public const string KEY_SS_GET_WAIT_REBOOT_TIME_SS = "GET_WAIT_REBOOT_TIME_SS";
        // 再起動完了までの待ち時間(IX-SS)
        private int m_GetWaitRebootTimeSS;

        // 再起動完了までの待ち時間(IX-EA)
        public const string KEY_SS_GET_WAIT_REBOOT_TIME_EA = "GET_WAIT_REBOOT_TIME_EA";
        // 再起動完了までの待ち時間(IX-EA)
        private int m_GetWaitRebootTimeEA;

        // 再起動完了までの待ち時間(IX-DVM)
        public const string KEY_SS_GET_WAIT_REBOOT_TIME_DVM = "GET_WAIT_REBOOT_TIME_DVM";
        // 再起動完了までの待ち時間(IX-DVM)
        private int m_GetWaitRebootTimeDVM;

        // 再起動完了までの待ち時間(IX-FA)
        public const string KEY_SS_GET_WAIT_REBOOT_TIME_FA = "GET_WAIT_REBOOT_TIME_FA";
        // 再起動完了までの待ち時間(IX-FA)
        private int m_GetWaitRebootTimeFA;

        // 再起動完了までの待ち時間(IX-SS-2G)
        public const string KEY_SS_GET_WAIT_REBOOT_TIME_SS_2G = "GET_WAIT_REBOOT_TIME_SS_2G";
        // 再起動完了までの待ち時間(IX-SS-2G)
        private int m_GetWaitRebootTimeSS2G;

        // 再起動完了までの待ち時間(IX-DB)
        public const string KEY_SS_GET_WAIT_REBOOT_TIME_DB = "GET_WAIT_REBOOT_TIME_DB";
        // 再起動完了までの待ち時間(IX-DB)
        private int m_GetWaitRebootTimeDB;

        // 再起動完了までの待ち時間(IX-BB)
        public const string KEY_SS_GET_WAIT_REBOOT_TIME_BB = "GET_WAIT_REBOOT_TIME_BB";
        // 再起動完了までの待ち時間(IX-BB)
        private int m_GetWaitRebootTimeBB;

        // 再起動完了までの待ち時間(IX-DBT)
        public const string KEY_SS_GET_WAIT_REBOOT_TIME_DBT = "GET_WAIT_REBOOT_TIME_DBT";
        // 再起動完了までの待ち時間(IX-DBT)
        private int m_GetWaitRebootTimeDBT;

        // 再起動完了までの待ち時間(IX-BBT)
        public const string KEY_SS_GET_WAIT_REBOOT_TIME_BBT = "GET_WAIT_REBOOT_TIME_BBT";
        // 再起動完了までの待ち時間(IX-BBT)
        private int m_GetWaitRebootTimeBBT;

        // 再起動完了までの待ち時間(IX-MV7T)
        public const string KEY_SS_GET_WAIT_REBOOT_TIME_MV7T = "GET_WAIT_REBOOT_TIME_MV7T";
        // 再起動完了までの待ち時間(IX-MV7T)
        private int m_GetWaitRebootTimeMV7T;

        // 再起動完了までの待ち時間(IX-RST)
        public const string KEY_SS_GET_WAIT_REBOOT_TIME_RST = "GET_WAIT_REBOOT_TIME_RST";
        // 再起動完了までの待ち時間(IX-RST)
        private int m_GetWaitRebootTimeRST;

        // 再起動完了までの待ち時間(IX-DVT)
        public const string KEY_SS_GET_WAIT_REBOOT_TIME_DVT = "GET_WAIT_REBOOT_TIME_DVT";
        // 再起動完了までの待ち時間(IX-DVT)
        private int m_GetWaitRebootTimeDVT;

        // 再起動完了までの待ち時間(IX-SS-2GT)
        public const string KEY_SS_GET_WAIT_REBOOT_TIME_SS_2GT = "GET_WAIT_REBOOT_TIME_SS_2GT";
        // 再起動完了までの待ち時間(IX-SS-2GT)
        private int m_GetWaitRebootTimeSS2GT;

        // 再起動完了までの待ち時間(IX-EAT)
        public const string KEY_SS_GET_WAIT_REBOOT_TIME_EAT = "GET_WAIT_REBOOT_TIME_EAT";
        // 再起動完了までの待ち時間(IX-EAT)
        private int m_GetWaitRebootTimeEAT;

        // 再起動後の起動完了までの待ち時間
        public const string KEY_SS_GET_WAIT_INITIALIZATION_TIME = "GET_WAIT_INITIALIZATION_TIME";
        // 再起動後の起動完了までの待ち時間
        private int m_GetWaitInitializationTime;

        // 再起動後のワーニング確認でOK押下までの待ち時間
        public const string KEY_SS_GET_WAIT_WARNINGCONFIRM_TIME = "GET_WAIT_WARNINGCONFIRM_TIME";
        // 再起動後のワーニング確認でOK押下までの待ち時間
        private int m_GetWaitWarningConfirmTime;

        // 再起動後のFTP接続開始までの待ち時間
        public const string KEY_SS_GET_WAIT_FTP_CONNECTION_TIME = "GET_WAIT_FTP_CONNECTION_TIME";
        // 再起動後のFTP接続開始までの待ち時間
        private int m_GetWaitFtpConnectionTime;

        // 再起動後のデータ送信開始までの待ち時間
        public const string KEY_SS_GET_WAIT_TCP_TRANSMISSION_TIME = "GET_WAIT_TCP_TRANSMISSION_TIME";
        // 再起動後のデータ送信開始までの待ち時間
        private int m_GetWaitTcpTransmissionTime;

        // SDカードアップデート時：音声ファイル転送後のダウンロード開始までの待ち時間
        public const string KEY_SS_GET_WAIT_TCP_SOUNDFILE_DL_TIME = "GET_WAIT_TCP_SOUNDFILE_DL_TIME";
        // SDカードアップデート時：音声ファイル転送後のダウンロード開始までの待ち時間
        private int m_GetWaitTcpSoundfileDlTime;

        // 書き込み設定ファイルアップロード時：接続確認後のアップロード開始までの待ち時間
        public const string KEY_SS_GET_WAIT_TCP_SETTING_UL_TIME_VER2 = "GET_WAIT_TCP_SETTING_UL_TIME_VER2";
        // 書き込み設定ファイルアップロード時：接続確認後のアップロード開始までの待ち時間
        private int m_GetWaitTcpSettingUlTimeVer2;

        // メッセージクラス情報変更の待ち時間
        public const string KEY_SS_MSG_CHG_WAIT_TIME = "MSG_CHG_WAIT_TIME";
        // メッセージクラス情報変更の待ち時間
        private int m_MsgChgWaitTime;

        // keepaliveシグナル送信時間間隔
        public const string KEY_SS_SFTP_KEEP_ALIVE_INTERVAL = "SFTP_KEEP_ALIVE_INTERVAL";
        /// <summary>
        /// The only double-typed setting in the class, so fractional values such as 0.5 are kept,
        /// whereas every other interval and wait time here is an int. No unit is fixed by this
        /// class.
        /// </summary>
        private double m_SftpKeepAliveInterval;

        // SOCKET_Keep alive 生存確認開始時間
        public const string KEY_SS_SOCKET_KEEP_ALIVE_TIME = "SOCKET_KEEP_ALIVE_TIME";
        /// <summary>
        /// An int that defaults to 0. Together with the interval below it forms a pair of socket
        /// keep-alive values, but neither is derived from the other.
        /// </summary>
        private int m_SocketKeepAliveTime;

        // SOCKET_Keep alive 生存確認間隔
        public const string KEY_SS_SOCKET_KEEP_ALIVE_INTERVAL = "SOCKET_KEEP_ALIVE_INTERVAL";
        /// <summary>
        /// Set and read on its own. Changing the start time above does not touch this field, and
        /// the reverse holds too.
        /// </summary>
        private int m_SocketKeepAliveInterval;

        // IPv4検索対象アドレス
        public const string KEY_SS_IPV4_TERMINAL_INITIAL = "IPV4_TERMINAL_INITIAL";
        /// <summary>
        /// Stored as plain text with no address parsing. The empty default means a fresh instance
        /// names no address at all.
        /// </summary>
        private string m_Ipv4TerminalInitial = string.Empty;

        // IPv6検索対象アドレス
        public const string KEY_SS_IPV6_TERMINAL_INITIAL = "IPV6_TERMINAL_INITIAL";
        /// <summary>
        /// The IPv6 counterpart of the field above, with the same empty default and no format
        /// check.
        /// </summary>
        private string m_Ipv6TerminalInitial = string.Empty;

        // IPv4初期設定
        public const string KEY_SS_IPV4_INITIAL_SETTING = "IPV4_INITIAL_SETTING";
        /// <summary>
        /// Kept apart from the subnet mask field below. The class never checks that the address and
        /// mask form a consistent pair.
        /// </summary>
        private string m_Ipv4InitialSetting = string.Empty;

        // サブネットマスク初期設定
        public const string KEY_SS_SUBNET_INITIAL_SETTING = "SUBNET_INITIAL_SETTING";
        /// <summary>
        /// Plain text, so a mask written either as dotted notation or some other form is stored
        /// identically here.
        /// </summary>
        private string m_SubnetInitialSetting = string.Empty;

        // IPv6初期設定
        public const string KEY_SS_IPV6_INITIAL_SETTING = "IPV6_INITIAL_SETTING";
        /// <summary>
        /// Empty by default and stored as given, independent of the IPv4 values above.
        /// </summary>
        private string m_Ipv6InitialSetting = string.Empty;

        // 関連付けボタン並列処理最大数
        public const string KEY_SS_ASSOCIATE_THREAD_MAX = "ASSOCIATE_THREAD_MAX";
        // 関連付けボタン並列処理最大数
        private int m_AssociateThreadMax;

        // 初期化ボタン並列処理最大数
        public const string KEY_SS_INITIALIZE_THREAD_MAX = "INITIALIZE_THREAD_MAX";
        // 初期化ボタン並列処理最大数
        private int m_InitializeThreadMax;

        // 時刻設定ボタン並列処理最大数
        public const string KEY_SS_SETTINGDATE_THREAD_MAX = "SETTINGDATE_THREAD_MAX";
        // 時刻設定ボタン並列処理最大数
        private int m_SettingdateThreadMax;

        // ファームアップボタン並列処理最大数
        public const string KEY_SS_FIRMWARE_UD_THREAD_MAX = "FIRMWARE_UD_THREAD_MAX";
        // ファームアップボタン並列処理最大数
        private int m_FirmwareUdThreadMax;


        // 設定ファイルアップロードボタン並列処理最大数
        public const string KEY_SS_SETTINGFILE_UL_THREAD_MAX = "SETTINGFILE_UL_THREAD_MAX";
        // 設定ファイルアップロードボタン並列処理最大数
        private int m_SettingfileUlThreadMax;

        // 設定ファイルダウンロードボタン並列処理最大数
        public const string KEY_SS_SETTINGFILE_DL_THREAD_MAX = "SETTINGFILE_DL_THREAD_MAX";
        // 設定ファイルダウンロードボタン並列処理最大数
        private int m_SettingfileDlThreadMax;

        // 通話鳴動音ファイルアップロードボタン並列処理最大数
        public const string KEY_SS_SOUNDFILE_UL_THREAD_MAX = "SOUNDFILE_UL_THREAD_MAX";
        /// <summary>
        /// Although grouped with the int-typed parallel-processing limits around it, this one is
        /// held as text. A caller that needs a number converts it, and a fresh instance holds the
        /// empty string.
        /// </summary>
        private string m_SoundfileUlThreadMax = string.Empty;

        // 通話鳴動音ファイルダウンロードボタン並列処理最大数
        public const string KEY_SS_SOUNDFILE_DL_THREAD_MAX = "SOUNDFILE_DL_THREAD_MAX";
        /// <summary>
        /// Text-typed like the upload limit above, so number conversion is left to the reader of
        /// the property.
        /// </summary>
        private string m_SoundfileDlThreadMax = string.Empty;

        // アドレス・状態表示設定ファイルアップロードボタン並列処理最大数
        public const string KEY_SS_SCHFILE_UL_THREAD_MAX = "SCHFILE_UL_THREAD_MAX";
        // アドレス・状態表示設定ファイルアップロードボタン並列処理最大数
        private int m_SchfileUlThreadMax;

        // アドレス・状態表示設定ファイルダウンロードボタン並列処理最大数
        public const string KEY_SS_SCHFILE_DL_THREAD_MAX = "SCHFILE_DL_THREAD_MAX";
        /// <summary>
        /// Held as text, while the matching upload limit m_SchfileUlThreadMax is an int. Reading
        /// the pair therefore gives one number and one string.
        /// </summary>
        private string m_SchfileDlThreadMax = string.Empty;

        // sifファイルアップロードボタン並列処理最大数
        public const string KEY_SS_SIFFILE_UL_THREAD_MAX = "SIFFILE_UL_THREAD_MAX";
        // sifファイルアップロードボタン並列処理最大数
        private int m_SiffileUlThreadMax;

        // sifファイルダウンロードボタン並列処理最大数
        public const string KEY_SS_SIFFILE_DL_THREAD_MAX = "SIFFILE_DL_THREAD_MAX";
        // sifファイルダウンロードボタン並列処理最大数
        private int m_SiffileDlThreadMax;

        // ピクチャーファイルアップロードボタン並列処理最大数
        public const string KEY_SS_PICTUREFILE_UL_THREAD_MAX = "PICTUREFILE_UL_THREAD_MAX";
        /// <summary>
        /// Text-typed, like the sound-file limits. A fresh instance holds the empty string.
        /// </summary>
        private string m_PicturefileUlThreadMax = string.Empty;

        // ピクチャーファイルダウンロードボタン並列処理最大数
        public const string KEY_SS_PICTUREFILE_DL_THREAD_MAX = "PICTUREFILE_DL_THREAD_MAX";
        /// <summary>
        /// Same text storage as the picture upload limit above.
        /// </summary>
        private string m_PicturefileDlThreadMax = string.Empty;

        // セキュリティファイルアップロードボタン並列処理最大数
        public const string KEY_SS_SECURITYFILE_UL_THREAD_MAX = "SECURITYFILE_UL_THREAD_MAX";
        // セキュリティファイルアップロードボタン並列処理最大数
        private int m_SecurityfileUlThreadMax;

        // ネットワークカメラ探索並列処理最大数
        public const string KEY_SS_CAMERA_SEARCH_THREAD_MAX = "CAMERA_SEARCH_THREAD_MAX";
        // ネットワークカメラ探索並列処理最大数
        private int m_CameraSearchThreadMax;

        // ネットワークカメライベント取得並列処理最大数（サポートソフト→ネットワークカメラ）
        public const string KEY_SS_CAMERA_EVENT_THREAD_MAX = "CAMERA_EVENT_THREAD_MAX";
        // ネットワークカメライベント取得並列処理最大数
        private int m_CameraEventThreadMax;

        // 言語
        public const string KEY_SS_LANGUAGE = "LANGUAGE";
        // 言語
        private string m_Language = string.Empty;

        // Ping稼働監視の再試行間隔(ミリ秒)
        public const string KEY_PING_INTERVAL = "PING_INTERVAL";
        /// <summary>
        /// The only wait setting whose unit is stated. In milliseconds, a value of 1000 means one
        /// second between retries. A fresh instance holds 0.
        /// </summary>
        private int m_PingInterval;

        // ディスプレイサイズ読込のためのバッファサイズ(バイト数)
        public const string KEY_DISPLAY_READ_BUFFER_SIZE = "DISPLAY_READ_BUFFER_SIZE";
        /// <summary>
        /// A byte count that defaults to 0. The class places no lower or upper bound on it.
        /// </summary>
        private int m_iDisplayReadBufferSize;

        // 端末台帳画面のUpdateカウント処理インターバル(件数)
        public const string KEY_TERMINAL_DISP_INTERVAL = "TERMINAL_DISP_INTERVAL";
        /// <summary>
        /// Counted in items, not time. Like every interval below it, this is a plain int with a
        /// default of 0, so a fresh instance holds 0 until a real value is assigned.
        /// </summary>
        private int m_Terminal_Disp_interval;

        // アドレス生成_グループ展開処理のUpdateカウント処理インターバル(件数)
        public const string KEY_COLS_INTERVAL_ADDRESS_CREATE = "COLS_INTERVAL_ADDRESS_CREATE";
        /// <summary>
        /// The Cols_interval fields below each cover a different process. They share no storage, so
        /// tuning one leaves the others unchanged.
        /// </summary>
        private int m_Cols_interval_Address_Create;

        // NWカメラ登録_監視画面展開処理のUpdateカウント処理インターバル(件数)
        public const string KEY_COLS_INTERVAL_NWCAMERA_REGISTRATION = "COLS_INTERVAL_NWCAMERA_REGISTRATION";
        /// <summary>
        /// Item-count interval with a default of 0, set independently of the other Cols_interval
        /// fields.
        /// </summary>
        private int m_Cols_interval_NwCamera_Registration;

        // 全館放送設定_端末グループ全館放送展開処理のUpdateカウント処理インターバル(件数)
        public const string KEY_COLS_INTERVAL_ALL_PAGING = "COLS_INTERVAL_ALL_PAGING";
        /// <summary>
        /// Same shape as the neighbouring intervals: an int, 0 by default, and stored without range
        /// checks.
        /// </summary>
        private int m_Cols_interval_All_Paging;

        // アドレス帳作成_連絡先グループ設定処理のUpdateカウント処理インターバル(件数)
        public const string KEY_COLS_INTERVAL_CONTACT_GROUP = "COLS_INTERVAL_CONTACT_GROUP";
        /// <summary>
        /// Independent item-count interval. Negative values are stored as given.
        /// </summary>
        private int m_Cols_interval_Contact_Group;

        // 通話鳴動音登録_アドレス帳反映処理のUpdateカウント処理インターバル(件数)
        public const string KEY_COLS_INTERVAL_TONE_REGIST = "COLS_INTERVAL_TONE_REGIST";
        /// <summary>
        /// Item-count interval. A fresh instance holds 0.
        /// </summary>
        private int m_Cols_interval_Tone_Regist;

        // 電気錠リレー設定_端末リレー設定反映処理のUpdateカウント処理インターバル(件数)
        public const string KEY_COLS_INTERVAL_ELECTRICKEY_SETTING = "COLS_INTERVAL_ELECTRICKEY_SETTING";
        /// <summary>
        /// Item-count interval, stored independently of the others.
        /// </summary>
        private int m_Cols_interval_Electrickey_Setting;

        // 監視設定_グループ展開処理のUpdateカウント処理インターバル(件数)
        public const string KEY_COLS_INTERVAL_MONITORING = "COLS_INTERVAL_MONITORING";
        /// <summary>
        /// Item-count interval with a default of 0.
        /// </summary>
        private int m_Cols_interval_Monitoring;

        // NWカメラ_プロファイル個人設定取得処理のUpdateカウント処理インターバル(件数)
        public const string KEY_COLS_INTERVAL_NWCAMERA_PROFILE = "COLS_INTERVAL_NWCAMERA_PROFILE";
        /// <summary>
        /// One of two camera-profile intervals. This one and the event interval below are separate
        /// fields.
        /// </summary>
        private int m_Cols_interval_NwCamera_Profile;

        // NWカメラ_プロファイルイベント設定取得処理のUpdateカウント処理インターバル(件数)
        public const string KEY_COLS_INTERVAL_NWCAMERA_EVENT = "COLS_INTERVAL_NWCAMERA_EVENT";
        /// <summary>
        /// The last Cols_interval field, following the same int-with-0-default pattern.
        /// </summary>
        private int m_Cols_interval_NwCamera_Event;

        // SQLiteプロパティ設定(PageSize書き込み用)
        public const string KEY_SQL_PROPERTY_PAGESIZE_WRITE = "SQL_PROPERTY_PAGESIZE_WRITE";
        /// <summary>
        /// Defaults to 4096. SQLite accepts only a power of two from 512 to 65536 as a page size,
        /// and this class does not check that, so a value such as 3000 would be stored unchanged.
        /// </summary>
        private int m_iSqlPropertyPagesizeWrite = 4096;

        // SQLiteプロパティ設定(CacheSize書き込み用)
        public const string KEY_SQL_PROPERTY_CACHESIZE_WRITE = "SQL_PROPERTY_CACHESIZE_WRITE";
        /// <summary>
        /// Negative by default. If passed to SQLite's cache_size, a negative number means a size in
        /// KiB rather than a page count, so -2000 means about 2000 × 1024 = 2,048,000 bytes
        /// whatever the page size. A positive 2000 would instead mean 2000 pages, which is 2000 ×
        /// 4096 = 8,192,000 bytes with the page size above.
        /// </summary>
        private int m_iSqlPropertyCacheSizeWrite = -2000;

        // SQLiteプロパティ設定(PageSize読み込み用)
        public const string KEY_SQL_PROPERTY_PAGESIZE_READ = "SQL_PROPERTY_PAGESIZE_READ";
        /// <summary>
        /// The read-side page size is a separate field from the write-side one. Both start at 4096
        /// but can be set to different values.
        /// </summary>
        private int m_iSqlPropertyPagesizeRead = 4096;

        // SQLiteプロパティ設定(CacheSize読み込み用)
        public const string KEY_SQL_PROPERTY_CACHESIZE_READ = "SQL_PROPERTY_CACHESIZE_READ";
        /// <summary>
        /// Starts equal to the write-side cache value of -2000. The two are never synchronized by
        /// this class.
        /// </summary>
        private int m_iSqlPropertyCacheSizeRead = -2000;

        // 初期化一覧画面表示
        public const string KEY_LIST_INITIALIZE_USE = "LIST_INITIALIZE_USE";
        /// <summary>
        /// Defaults to false, like every bool field except m_SystemFileChecking.
        /// </summary>
        private bool m_ListInitializeUse;

        // デバッグログを出力する
        public const string KEY_DEBUG_WRITE_LOG = "DEBUG_WRITE_LOG";
        /// <summary>
        /// False on a fresh instance, and independent of m_WriteLog and the other log flags.
        /// </summary>
        private bool m_DebugWriteLog;

        // 通信ログを出力する
        public const string KEY_COMMUNICATION_WRITE_LOG = "COMMUNICATION_WRITE_LOG";
        /// <summary>
        /// A separate flag from the general and debug log switches, so enabling one does not enable
        /// this one.
        /// </summary>
        private bool m_CommunicationWriteLog;

        // マルチレスポンスのログを出力する
        public const string KEY_RESPONSE_WRITE_LOG = "RESPONSE_WRITE_LOG";
        /// <summary>
        /// Defaults to false and is set only through bResponseWriteLog.
        /// </summary>
        private bool m_bResponseWriteLog;

        // システムファイル整合性チェックの実施
        public const string KEY_SYSTEM_FILE_CHECKING = "SYSTEM_FILE_CHECKING";
        /// <summary>
        /// The only bool with a true default, so the check is on for a fresh instance until
        /// something explicitly sets bSystemFileChecking to false.
        /// </summary>
        private bool m_SystemFileChecking = true;

        // 時間帯別ダイヤル設定の時刻間隔
        public const string KEY_ADD_TERM_PER_TIME = "ADD_TERM_PER_TIME";
        /// <summary>
        /// Held as text, not as a number or time span. The empty default carries no interval value.
        /// </summary>
        private string m_AddTermPerTime = string.Empty;

        // テンプレートファイルのバージョン
        public const string KEY_TEMPLATEFILE_VERSION_IX_MV7 = "TEMPLATEFILE_VERSION_IX_MV7";
        /// <summary>
        /// The TemplateFileVersion fields each hold one version string per model suffix. All start
        /// empty, and none is compared or parsed here.
        /// </summary>
        private string m_TemplateFileVersion_IX_MV7 = string.Empty;

        // テンプレートファイルのバージョン
        public const string KEY_TEMPLATEFILE_VERSION_IX_MV = "TEMPLATEFILE_VERSION_IX_MV";
        /// <summary>
        /// Empty by default and independent of the MV7 version above, even though the names share a
        /// prefix.
        /// </summary>
        private string m_TemplateFileVersion_IX_MV = string.Empty;

        // テンプレートファイルのバージョン
        public const string KEY_TEMPLATEFILE_VERSION_IX_SOFT = "TEMPLATEFILE_VERSION_IX_SOFT";
        /// <summary>
        /// Version text stored verbatim.
        /// </summary>
        private string m_TemplateFileVersion_IX_SOFT = string.Empty;

        // テンプレートファイルのバージョン
        public const string KEY_TEMPLATEFILE_VERSION_IX_DV = "TEMPLATEFILE_VERSION_IX_DV";
        /// <summary>
        /// Version text stored verbatim. A fresh instance holds the empty string.
        /// </summary>
        private string m_TemplateFileVersion_IX_DV = string.Empty;

        // テンプレートファイルのバージョン
        public const string KEY_TEMPLATEFILE_VERSION_IX_DVM = "TEMPLATEFILE_VERSION_IX_DVM";
        /// <summary>
        /// Separate from the DV version above, even though the names share a prefix.
        /// </summary>
        private string m_TemplateFileVersion_IX_DVM = string.Empty;

        // テンプレートファイルのバージョン
        public const string KEY_TEMPLATEFILE_VERSION_IX_EA = "TEMPLATEFILE_VERSION_IX_EA";
        /// <summary>
        /// Version text, empty by default.
        /// </summary>
        private string m_TemplateFileVersion_IX_EA = string.Empty;

        // テンプレートファイルのバージョン
        public const string KEY_TEMPLATEFILE_VERSION_IX_DA = "TEMPLATEFILE_VERSION_IX_DA";
        /// <summary>
        /// Version text, empty by default.
        /// </summary>
        private string m_TemplateFileVersion_IX_DA = string.Empty;

        // テンプレートファイルのバージョン
        public const string KEY_TEMPLATEFILE_VERSION_IX_SS = "TEMPLATEFILE_VERSION_IX_SS";
        /// <summary>
        /// The SS and SS_2G versions below are distinct fields.
        /// </summary>
        private string m_TemplateFileVersion_IX_SS = string.Empty;

        // テンプレートファイルのバージョン
        public const string KEY_TEMPLATEFILE_VERSION_IX_SS_2G = "TEMPLATEFILE_VERSION_IX_SS_2G";
        /// <summary>
        /// Independent of the plain SS version.
        /// </summary>
        private string m_TemplateFileVersion_IX_SS_2G = string.Empty;

        // テンプレートファイルのバージョン
        public const string KEY_TEMPLATEFILE_VERSION_IX_FA = "TEMPLATEFILE_VERSION_IX_FA";
        /// <summary>
        /// Version text stored verbatim.
        /// </summary>
        private string m_TemplateFileVersion_IX_FA = string.Empty;

        // テンプレートファイルのバージョン
        public const string KEY_TEMPLATEFILE_VERSION_IX_SPMIC = "TEMPLATEFILE_VERSION_IX_SPMIC";
        /// <summary>
        /// Version text stored verbatim.
        /// </summary>
        private string m_TemplateFileVersion_IX_SPMIC = string.Empty;

        // テンプレートファイルのバージョン
        public const string KEY_TEMPLATEFILE_VERSION_IX_BA = "TEMPLATEFILE_VERSION_IX_BA";
        /// <summary>
        /// Version text, empty by default.
        /// </summary>
        private string m_TemplateFileVersion_IX_BA = string.Empty;

        // テンプレートファイルのバージョン
        public const string KEY_TEMPLATEFILE_VERSION_IX_RS = "TEMPLATEFILE_VERSION_IX_RS";
        /// <summary>
        /// Version text, empty by default.
        /// </summary>
        private string m_TemplateFileVersion_IX_RS = string.Empty;

        // テンプレートファイルのバージョン
        public const string KEY_TEMPLATEFILE_VERSION_IXW_MA = "TEMPLATEFILE_VERSION_IXW_MA";
        /// <summary>
        /// The constant and property spell this one IXW_MA, without the underscore after IX that
        /// the other template keys use. Code that looks it up by text must use that exact spelling.
        /// </summary>
        private string m_TemplateFileVersion_IXW_MA = string.Empty;

        // テンプレートファイルのバージョン
        public const string KEY_TEMPLATEFILE_VERSION_IX_DBT = "TEMPLATEFILE_VERSION_IX_DBT";
        /// <summary>
        /// The T-suffixed template versions from here on are separate from their unsuffixed
        /// counterparts, such as IX_DB-style names. Setting one does not set the other.
        /// </summary>
        private string m_TemplateFileVersion_IX_DBT = string.Empty;

        // テンプレートファイルのバージョン
        public const string KEY_TEMPLATEFILE_VERSION_IX_BBT = "TEMPLATEFILE_VERSION_IX_BBT";
        /// <summary>
        /// Version text stored verbatim.
        /// </summary>
        private string m_TemplateFileVersion_IX_BBT = string.Empty;

        // テンプレートファイルのバージョン
        public const string KEY_TEMPLATEFILE_VERSION_IX_MV7T = "TEMPLATEFILE_VERSION_IX_MV7T";
        /// <summary>
        /// Independent of the MV7 version field at the top of this group.
        /// </summary>
        private string m_TemplateFileVersion_IX_MV7T = string.Empty;

        // テンプレートファイルのバージョン
        public const string KEY_TEMPLATEFILE_VERSION_IX_RST = "TEMPLATEFILE_VERSION_IX_RST";
        /// <summary>
        /// Independent of the RS version field.
        /// </summary>
        private string m_TemplateFileVersion_IX_RST = string.Empty;

        // テンプレートファイルのバージョン
        public const string KEY_TEMPLATEFILE_VERSION_IX_DVT = "TEMPLATEFILE_VERSION_IX_DVT";
        /// <summary>
        /// Independent of the DV version field.
        /// </summary>
        private string m_TemplateFileVersion_IX_DVT = string.Empty;

        // テンプレートファイルのバージョン
        public const string KEY_TEMPLATEFILE_VERSION_IX_SS_2GT = "TEMPLATEFILE_VERSION_IX_SS_2GT";
        /// <summary>
        /// Independent of both the SS and SS_2G version fields.
        /// </summary>
        private string m_TemplateFileVersion_IX_SS_2GT = string.Empty;

        // テンプレートファイルのバージョン
        public const string KEY_TEMPLATEFILE_VERSION_IX_EAT = "TEMPLATEFILE_VERSION_IX_EAT";
        /// <summary>
        /// The last template version field. Like the rest, it starts empty.
        /// </summary>
        private string m_TemplateFileVersion_IX_EAT = string.Empty;

        // 端末台帳端末№桁数（未設定時のデフォルト桁数設定）
        public const string KEY_TERMINAL_NUMBER_DIGITS = "TERMINAL_NUMBER_DIGITS";
        /// <summary>
        /// One of the few non-zero defaults: 4 applies until a setter replaces it. The setter does
        /// not reject 0 or negative digit counts.
        /// </summary>
        private int m_iTerminalNumberDigits = 4;

        // フリガナ表示フラグ
        public const string KEY_INITIALNAME_KANA_FLAG = "INITIALNAME_KANA_FLAG";
        /// <summary>
        /// Defaults to false.
        /// </summary>
        private bool m_InitialnameKana;

        // 最大桁対応フラグ
        public const string KEY_MAXDATA_CREATE_FLAG = "MAXDATA_CREATE_FLAG";
        /// <summary>
        /// Defaults to false and is stored independently of the digit count above.
        /// </summary>
        private bool m_MaxDataCreateFlag;

        // WAVファイルヘッダー出力判定
        public const string KEY_WAV_HEADER_OUTPUT = "WAV_HEADER_OUTPUT";
        /// <summary>
        /// Defaults to false.
        /// </summary>
        private bool m_bWavHeaderOutput;

        // 場所情報・端末型式情報を業務アドレス帳に使用する
        public const string KEY_USE_ARRAIVAL_PRIORITY = "USE_ARRAIVAL_PRIORITY";
        /// <summary>
        /// Defaults to false. The field and constant keep the spelling Arraival, and the key text
        /// USE_ARRAIVAL_PRIORITY must be matched exactly.
        /// </summary>
        private bool m_bUseArraivalPriority;

        // データバージョン
        public const string KEY_DATA_VERSION = "DATA_VERSION";
        /// <summary>
        /// An int that defaults to 0, so a fresh instance reports data version 0 until a value is
        /// assigned.
        /// </summary>
        private int m_iDataVersion;

        // ブロードキャスト送信NICのインターフェース名
        public const string KEY_SS_BROADCAST_NIC = "BROADCAST_NIC";
        /// <summary>
        /// Held as text, with no check against the network interfaces actually present. The empty
        /// default names no interface.
        /// </summary>
        private string m_strBroadcastNicName = string.Empty;

        // 前面パネルID
        public string AdminId
        {
            // Every property in this class has this shape: the getter returns the backing field,
            // and the setter overwrites it with no validation or change notification. Later
            // accessors are commented only where something differs or a rule matters.
            get { return this.m_AdminId; }
            // Assigning null stores null, replacing the empty-string default, so later readers of
            // AdminId would then get null back.
            set { this.m_AdminId = value; }
        }

        // 前面パネルパスワード
        public string AdminPass
        {
            get { return this.m_AdminPass; }
            // Returns the stored text unchanged. The class never masks or hashes it.
            set { this.m_AdminPass = value; }
        }

        // 前回のセッションのパス
        public string LastSessionPath
        {
            // Returns the empty string until a path has been assigned.
            get { return this.m_LastSessionPath; }
            set { this.m_LastSessionPath = value; }
        }

        // メインディスプレイの幅
        public int iMainDispWidth
        {
            // 0 until assigned.
            get { return this.m_MainDispWidth; }
            set { this.m_MainDispWidth = value; }
        }

        // メインディスプレイの高さ
        public int iMainDispHeight
        {
            // 0 until assigned.
            get { return this.m_MainDispHeight; }
            set { this.m_MainDispHeight = value; }
        }

        // メインディスプレイ座標X
        public int iMainDispX
        {
            // Any int, including negatives, is returned as stored.
            get { return this.m_MainDispX; }
            set { this.m_MainDispX = value; }
        }

        // メインディスプレイ座標Y
        public int iMainDispY
        {
            get { return this.m_MainDispY; }
            set { this.m_MainDispY = value; }
        }

        // メインディスプレイ最大化
        public bool bMainDispFull
        {
            // The property is named bMainDispFull but reads m_MainDisFull.
            get { return this.m_MainDisFull; }
            set { this.m_MainDisFull = value; }
        }

        // 参照中音声ディレクトリ
        public string BefSoundDirectory
        {
            // Returns the empty string on a fresh instance.
            get { return this.m_BefSoundDirectory; }
            set { this.m_BefSoundDirectory = value; }
        }

        // 参照中ピクチャーファイルディレクトリ
        public string BefPictureDirectory
        {
            get { return this.m_BefPictureDirectory; }
            set { this.m_BefPictureDirectory = value; }
        }

        // 参照中アドレス・状態表示設定ファイルディレクトリ
        public string BefSifDirectory
        {
            get { return this.m_BefSifDirectory; }
            set { this.m_BefSifDirectory = value; }
        }

        // 参照中端末設定ファイルディレクトリ
        public string BefSettingDirectory
        {
            get { return this.m_BefSettingDirectory; }
            set { this.m_BefSettingDirectory = value; }
        }

        // 参照中セキュリティファイルディレクトリ
        public string BefSecurityDirectory
        {
            get { return this.m_BefSecurityDirectory; }
            set { this.m_BefSecurityDirectory = value; }
        }

        // 参照中ファームファイルディレクトリ
        public string BefFirmwareDirectory
        {
            get { return this.m_BefFirmwareDirectory; }
            set { this.m_BefFirmwareDirectory = value; }
        }

        // 参照中監視設定ファイルディレクトリ
        public string BefSupervisionDirectory
        {
            get { return this.m_BefSupervisionDirectory; }
            set { this.m_BefSupervisionDirectory = value; }
        }

        // システム管理ID桁数
        public int iSysadminIdMaxlength
        {
            // The four length limits read ints that default to 0, so a fresh instance reports a
            // limit of 0 until a value is assigned.
            get { return this.m_iSysadminIdMaxlength; }
            set { this.m_iSysadminIdMaxlength = value; }
        }

        // システム管理パスワード桁数
        public int iSysadminPassMaxlength
        {
            get { return this.m_iSysadminPassMaxlength; }
            set { this.m_iSysadminPassMaxlength = value; }
        }

        // システム名称桁数
        public int iSysnameMaxlength
        {
            get { return this.m_iSysnameMaxlength; }
            set { this.m_iSysnameMaxlength = value; }
        }

        // コメント桁数
        public int iSyscompMaxlength
        {
            get { return this.m_iSyscompMaxlength; }
            set { this.m_iSyscompMaxlength = value; }
        }

        // コメント最大桁数
        public int iSyscompColumnMaxLen
        {
            // Reads m_SyscompColumnMaxLen, the field without the i prefix.
            get { return this.m_SyscompColumnMaxLen; }
            set { this.m_SyscompColumnMaxLen = value; }
        }

        // コメント改行数
        public int iSyscompNewLineMax
        {
            // Returns the line-break limit, independent of the column limit.
            get { return this.m_SyscompNewLineMax; }
            set { this.m_SyscompNewLineMax = value; }
        }

        // システムデータデータ数
        public int iSysdataMaxlength
        {
            get { return this.m_iSysdataMaxlength; }
            set { this.m_iSysdataMaxlength = value; }
        }

        // コールボタン数
        public int iSyscallMaxlength
        {
            get { return this.m_iSyscallMaxlength; }
            set { this.m_iSyscallMaxlength = value; }
        }

        // ブロードキャスト応答待ち時間
        public int iBroadCastWaitTime
        {
            // Returns 0 on a fresh instance.
            get { return this.m_BroadCastWaitTime; }
            set { this.m_BroadCastWaitTime = value; }
        }

        // ブロードキャスト応答待ち時間（3回目）
        public int iBroadCastWaitTimeCount3
        {
            // Separate from iBroadCastWaitTime. Both default to 0, and neither is derived from the
            // other.
            get { return this.m_BroadCastWaitTimeCount3; }
            set { this.m_BroadCastWaitTimeCount3 = value; }
        }

        // ポート番号(UDP1)
        public int iUDPPortNumber
        {
            // An int holds any value, but a UDP or TCP port must be in the range 0 to 65535.
            // Nothing here enforces that, and a fresh instance holds 0.
            get { return this.m_UDPPortNumber; }
            set { this.m_UDPPortNumber = value; }
        }

        // ポート番号(TCP_1)
        public int iTCPPortNumber
        {
            // Same range rule as the UDP port: any int is stored, and values outside 0 to 65535
            // are not rejected here.
            get { return this.m_TCPPortNumber; }
            set { this.m_TCPPortNumber = value; }
        }

        // ポート番号（TCPファイル転送用）
        public int iTCPFileTransferPortNumber
        {
            // Code that names this setting through KEY_SS_TCP_FILE_TRANSFER_PORT_NUMBER gets the
            // text TCP_FILE_TRANSPORT_PORT_NUMBER, so stored data must use that spelling.
            get { return this.m_TCPFileTransferPortNumber; }
            set { this.m_TCPFileTransferPortNumber = value; }
        }

        // ポート番号(UDP1)ローカル検索用
        public int iLocalSearchUDPPortNumber
        {
            // Kept in its own field, separate from the main UDP port. Setting one leaves the other
            // unchanged.
            get { return this.m_LocalSearchUDPPortNumber; }
            set { this.m_LocalSearchUDPPortNumber = value; }
        }

        // IPv6マルチキャストアドレス
        public string IPv6MulticastAddress
        {
            // Returns the stored text, empty by default.
            get { return this.m_IPv6MulticastAddress; }
            set { this.m_IPv6MulticastAddress = value; }
        }

        // IPv4ブロードキャストアドレス
        public string UDPBroadcastAddress
        {
            get { return this.m_UDPBroadcastAddress; }
            // Stores any text, including the empty string. Once stored, the broadcast default is
            // not restored.
            set { this.m_UDPBroadcastAddress = value; }
        }

        // ログ出力
        public bool bWriteLog
        {
            get { return this.m_WriteLog; }
            set { this.m_WriteLog = value; }
        }

        // 端末切り替え時　対象端末へのデータ送信処理　待ち時間
        public int iFailuerTerminalChangeWaitTime
        {
            // Returns 0 on a fresh instance.
            get { return this.m_FailuerTerminalChangeWaitTime; }
            set { this.m_FailuerTerminalChangeWaitTime = value; }
        }

        // 端末切り替え時　対象端末へのデータ送信処理　再送時間
        public int iFailuerTerminalResendTime
        {
            // Returns the resend time, kept separately from the change wait time above.
            get { return this.m_FailuerTerminalResendTime; }
            set { this.m_FailuerTerminalResendTime = value; }
        }

        // DHCPからIPアドレス取得が完了するまでの待ち時間
        public int iGetDhcpIpWaitTime
        {
            // The DHCP wait time and resend time are separate fields, both 0 by default.
            get { return this.m_GetDhcpIpWaitTime; }
            set { this.m_GetDhcpIpWaitTime = value; }
        }

        // DHCPからIPアドレス再取得をするまでの待ち時間
        public int iGetDhcpIpResendTime
        {
            get { return this.m_GetDhcpIpResendTime; }
            set { this.m_GetDhcpIpResendTime = value; }
        }

        // 再起動完了までの待ち時間
        public int iGetWaitRebootTime
        {
            // Setting this general reboot wait does not change any per-model value below. Each has
            // its own field, and none falls back to this one in this class.
            get { return this.m_GetWaitRebootTime; }
            set { this.m_GetWaitRebootTime = value; }
        }

        // 再起動完了までの待ち時間(IX-DA)
        public int iGetWaitRebootTimeDA
        {
            // A per-model reboot wait that starts at 0, independent of the general value.
            get { return this.m_GetWaitRebootTimeDA; }
            set { this.m_GetWaitRebootTimeDA = value; }
        }

        // 再起動完了までの待ち時間(IX-BA)
        public int iGetWaitRebootTimeBA
        {
            get { return this.m_GetWaitRebootTimeBA; }
            set { this.m_GetWaitRebootTimeBA = value; }
        }

        // 再起動完了までの待ち時間(IX-MV)
        public int iGetWaitRebootTimeMV
        {
            get { return this.m_GetWaitRebootTimeMV; }
            set { this.m_GetWaitRebootTimeMV = value; }
        }

        // 再起動完了までの待ち時間(IX-MV7)
        public int iGetWaitRebootTimeMV7
        {
            get { return this.m_GetWaitRebootTimeMV7; }
            set { this.m_GetWaitRebootTimeMV7 = value; }
        }

        // 再起動完了までの待ち時間(IX-SOFT)
        public int iGetWaitRebootTimeSOFT
        {
            get { return this.m_GetWaitRebootTimeSOFT; }
            set { this.m_GetWaitRebootTimeSOFT = value; }
        }

        // 再起動完了までの待ち時間(IX-RS)
        public int iGetWaitRebootTimeRS
        {
            // Reads m_GetWaitRebootTimeRS. The same field backs the single RS key.
            get { return this.m_GetWaitRebootTimeRS; }
            set { this.m_GetWaitRebootTimeRS = value; }
        }

        // 再起動完了までの待ち時間(IX-W_MA)
        public int iGetWaitRebootTimeWMA
        {
            // The property suffix is WMA, the key suffix is W_MA, and both refer to the same
            // field.
            get { return this.m_GetWaitRebootTimeWMA; }
            set { this.m_GetWaitRebootTimeWMA = value; }
        }

        // 再起動完了までの待ち時間(IX-SPMIC)
        public int iGetWaitRebootTimeSPMIC
        {
            get { return this.m_GetWaitRebootTimeSPMIC; }
            set { this.m_GetWaitRebootTimeSPMIC = value; }
        }

        // 再起動完了までの待ち時間(IX-DV)
        public int iGetWaitRebootTimeDV
        {
            get { return this.m_GetWaitRebootTimeDV; }
            set { this.m_GetWaitRebootTimeDV = value; }
        }

        // 再起動完了までの待ち時間(IX-SS)
        public int iGetWaitRebootTimeSS
        {
            get { return this.m_GetWaitRebootTimeSS; }
            set { this.m_GetWaitRebootTimeSS = value; }
        }

        // 再起動完了までの待ち時間(IX-EA)
        public int iGetWaitRebootTimeEA
        {
            get { return this.m_GetWaitRebootTimeEA; }
            set { this.m_GetWaitRebootTimeEA = value; }
        }

        // 再起動完了までの待ち時間(IX-DVM)
        public int iGetWaitRebootTimeDVM
        {
            get { return this.m_GetWaitRebootTimeDVM; }
            set { this.m_GetWaitRebootTimeDVM = value; }
        }

        // 再起動完了までの待ち時間(IX-FA)
        public int iGetWaitRebootTimeFA
        {
            get { return this.m_GetWaitRebootTimeFA; }
            set { this.m_GetWaitRebootTimeFA = value; }
        }

        // 再起動完了までの待ち時間(IX-SS-2G)
        public int iGetWaitRebootTimeSS2G
        {
            // SS2G is its own field, separate from the plain SS wait time.
            get { return this.m_GetWaitRebootTimeSS2G; }
            set { this.m_GetWaitRebootTimeSS2G = value; }
        }

        // 再起動完了までの待ち時間(IX-DB)
        public int iGetWaitRebootTimeDB
        {
            get { return this.m_GetWaitRebootTimeDB; }
            set { this.m_GetWaitRebootTimeDB = value; }
        }

        // 再起動完了までの待ち時間(IX-BB)
        public int iGetWaitRebootTimeBB
        {
            get { return this.m_GetWaitRebootTimeBB; }
            set { this.m_GetWaitRebootTimeBB = value; }
        }

        // 再起動完了までの待ち時間(IX-DBT)
        public int iGetWaitRebootTimeDBT
        {
            // The T-suffixed reboot waits from here on are separate fields from their unsuffixed
            // counterparts.
            get { return this.m_GetWaitRebootTimeDBT; }
            set { this.m_GetWaitRebootTimeDBT = value; }
        }

        // 再起動完了までの待ち時間(IX-BBT)
        public int iGetWaitRebootTimeBBT
        {
            get { return this.m_GetWaitRebootTimeBBT; }
            set { this.m_GetWaitRebootTimeBBT = value; }
        }

        // 再起動完了までの待ち時間(IX-MV7T)
        public int iGetWaitRebootTimeMV7T
        {
            get { return this.m_GetWaitRebootTimeMV7T; }
            set { this.m_GetWaitRebootTimeMV7T = value; }
        }

        // 再起動完了までの待ち時間(IX-RST)
        public int iGetWaitRebootTimeRST
        {
            get { return this.m_GetWaitRebootTimeRST; }
            set { this.m_GetWaitRebootTimeRST = value; }
        }

        // 再起動完了までの待ち時間(IX-DVT)
        public int iGetWaitRebootTimeDVT
        {
            get { return this.m_GetWaitRebootTimeDVT; }
            set { this.m_GetWaitRebootTimeDVT = value; }
        }

        // 再起動完了までの待ち時間(IX-SS-2GT)
        public int iGetWaitRebootTimeSS2GT
        {
            // SS2GT is distinct from both SS and SS2G.
            get { return this.m_GetWaitRebootTimeSS2GT; }
            set { this.m_GetWaitRebootTimeSS2GT = value; }
        }

        // 再起動完了までの待ち時間(IX-EAT)
        public int iGetWaitRebootTimeEAT
        {
            get { return this.m_GetWaitRebootTimeEAT; }
            set { this.m_GetWaitRebootTimeEAT = value; }
        }

        // 再起動後の起動完了までの待ち時間
        public int iGetWaitInitializationTime
        {
            // The waits after a reboot are separate fields, all 0 by default.
            get { return this.m_GetWaitInitializationTime; }
            set { this.m_GetWaitInitializationTime = value; }
        }

        // 再起動後のワーニング確認でOK押下までの待ち時間
        public int iGetWaitWarningConfirmTime
        {
            get { return this.m_GetWaitWarningConfirmTime; }
            set { this.m_GetWaitWarningConfirmTime = value; }
        }

        // 再起動後のFTP接続開始までの待ち時間
        public int iGetWaitFtpConnectionTime
        {
            get { return this.m_GetWaitFtpConnectionTime; }
            set { this.m_GetWaitFtpConnectionTime = value; }
        }

        // 再起動後のデータ送信開始までの待ち時間
        public int iGetWaitTcpTransmissionTime
        {
            get { return this.m_GetWaitTcpTransmissionTime; }
            set { this.m_GetWaitTcpTransmissionTime = value; }
        }

        // SDカードアップデート時：音声ファイル転送後のダウンロード開始までの待ち時間
        public int iGetWaitTcpSoundfileDlTime
        {
            get { return this.m_GetWaitTcpSoundfileDlTime; }
            set { this.m_GetWaitTcpSoundfileDlTime = value; }
        }

        // 書き込み設定ファイルアップロード時：接続確認後のアップロード開始までの待ち時間
        public int iGetWaitTcpSettingUlTimeVer2
        {
            // Returns 0 until assigned.
            get { return this.m_GetWaitTcpSettingUlTimeVer2; }
            set { this.m_GetWaitTcpSettingUlTimeVer2 = value; }
        }

        // メッセージクラス情報変更の待ち時間
        public int iMsgChgWaitTime
        {
            // Returns 0 until assigned.
            get { return this.m_MsgChgWaitTime; }
            set { this.m_MsgChgWaitTime = value; }
        }

        // keepaliveシグナル送信時間間隔
        public double dSftpKeepAliveInterval
        {
            // Returns the double unchanged, so a value such as 2.5 is not rounded.
            get { return this.m_SftpKeepAliveInterval; }
            set { this.m_SftpKeepAliveInterval = value; }
        }

        // SOCKET_Keep alive 生存確認開始時間
        public int iSocketKeepAliveTime
        {
            // An int that is 0 on a fresh instance.
            get { return this.m_SocketKeepAliveTime; }
            set { this.m_SocketKeepAliveTime = value; }
        }

        // SOCKET_Keep alive 生存確認間隔
        public int iSocketKeepAliveInterval
        {
            get { return this.m_SocketKeepAliveInterval; }
            set { this.m_SocketKeepAliveInterval = value; }
        }

        // IPv4検索対象アドレス
        public string Ipv4TerminalInitial
        {
            get { return this.m_Ipv4TerminalInitial; }
            set { this.m_Ipv4TerminalInitial = value; }
        }

        // IPv6検索対象アドレス
        public string Ipv6TerminalInitial
        {
            get { return this.m_Ipv6TerminalInitial; }
            set { this.m_Ipv6TerminalInitial = value; }
        }

        // IPv4初期設定
        public string Ipv4InitialSetting
        {
            get { return this.m_Ipv4InitialSetting; }
            set { this.m_Ipv4InitialSetting = value; }
        }

        // サブネットマスク初期設定
        public string SubnetInitialSetting
        {
            get { return this.m_SubnetInitialSetting; }
            set { this.m_SubnetInitialSetting = value; }
        }

        // IPv6初期設定
        public string Ipv6InitialSetting
        {
            get { return this.m_Ipv6InitialSetting; }
            set { this.m_Ipv6InitialSetting = value; }
        }

        // 関連付け並列処理最大数
        public int iAssociateThreadMax
        {
            // The thread-limit properties in this group return ints defaulting to 0. Nothing here
            // enforces a minimum of 1.
            get { return this.m_AssociateThreadMax; }
            set { this.m_AssociateThreadMax = value; }
        }

        // 初期化並列処理最大数
        public int iInitializeThreadMax
        {
            get { return this.m_InitializeThreadMax; }
            set { this.m_InitializeThreadMax = value; }
        }

        // 時刻設定並列処理最大数
        public int iSettingdateThreadMax
        {
            get { return this.m_SettingdateThreadMax; }
            set { this.m_SettingdateThreadMax = value; }
        }

        // ファームアップ並列処理最大数
        public int iFirmwareUdThreadMax
        {
            get { return this.m_FirmwareUdThreadMax; }
            set { this.m_FirmwareUdThreadMax = value; }
        }

        // 設定ファイルアップロード並列処理最大数
        public int iSettingfileUlThreadMax
        {
            get { return this.m_SettingfileUlThreadMax; }
            set { this.m_SettingfileUlThreadMax = value; }
        }

        // 設定ファイルダウンロード並列処理最大数
        public int iSettingfileDlThreadMax
        {
            get { return this.m_SettingfileDlThreadMax; }
            set { this.m_SettingfileDlThreadMax = value; }
        }

        // 音声ファイルアップロード並列処理最大数
        public string SoundfileUlThreadMax
        {
            // Returns text, not a number. A caller needing a count converts it.
            get { return this.m_SoundfileUlThreadMax; }
            set { this.m_SoundfileUlThreadMax = value; }
        }

        // 音声ファイルダウンロード並列処理最大数
        public string SoundfileDlThreadMax
        {
            // Also text, like the upload counterpart.
            get { return this.m_SoundfileDlThreadMax; }
            set { this.m_SoundfileDlThreadMax = value; }
        }

        // アドレス・状態表示設定ファイルアップロード並列処理最大数
        public int iSchfileUlThreadMax
        {
            // Returns an int, while the download counterpart SchfileDlThreadMax returns a string.
            get { return this.m_SchfileUlThreadMax; }
            set { this.m_SchfileUlThreadMax = value; }
        }

        // アドレス・状態表示設定ファイルダウンロード並列処理最大数
        public string SchfileDlThreadMax
        {
            // Returns text, empty by default.
            get { return this.m_SchfileDlThreadMax; }
            set { this.m_SchfileDlThreadMax = value; }
        }

        // sif設定ファイルアップロード並列処理最大数
        public int iSiffileUlThreadMax
        {
            get { return this.m_SiffileUlThreadMax; }
            set { this.m_SiffileUlThreadMax = value; }
        }

        // sif設定ファイルダウンロード並列処理最大数
        public int iSiffileDlThreadMax
        {
            get { return this.m_SiffileDlThreadMax; }
            set { this.m_SiffileDlThreadMax = value; }
        }

        // ピクチャーファイルアップロード並列処理最大数
        public string PicturefileUlThreadMax
        {
            // Returns text, empty by default.
            get { return this.m_PicturefileUlThreadMax; }
            set { this.m_PicturefileUlThreadMax = value; }
        }

        // ピクチャーファイルダウンロード並列処理最大数
        public string PicturefileDlThreadMax
        {
            // Returns text, empty by default.
            get { return this.m_PicturefileDlThreadMax; }
            set { this.m_PicturefileDlThreadMax = value; }
        }

        // セキュリティファイルアップロード並列処理最大数
        public int iSecurityfileUlThreadMax
        {
            get { return this.m_SecurityfileUlThreadMax; }
            set { this.m_SecurityfileUlThreadMax = value; }
        }

        // ネットワークカメラ探索並列処理最大数
        public int iCameraSearchThreadMax
        {
            get { return this.m_CameraSearchThreadMax; }
            set { this.m_CameraSearchThreadMax = value; }
        }

        // ネットワークカメライベント取得並列処理最大数（サポートソフト→ネットワークカメラ）
        public int iCameraEventThreadMax
        {
            get { return this.m_CameraEventThreadMax; }
            set { this.m_CameraEventThreadMax = value; }
        }

        // 言語
        public string Language
        {
            // Returns the empty string until a language value is set. No list of allowed values
            // exists here.
            get { return this.m_Language; }
            set { this.m_Language = value; }
        }

        // Ping稼働監視の再試行間隔(ミリ秒)
        public int iPingInterval
        {
            // Milliseconds. For example, 500 means half a second between attempts.
            get { return this.m_PingInterval; }
            set { this.m_PingInterval = value; }
        }

        // ディスプレイサイズ読込のためのバッファサイズ(バイト数)
        public int iDisplayReadBufferSize
        {
            // Returns 0 until assigned.
            get { return this.m_iDisplayReadBufferSize; }
            set { this.m_iDisplayReadBufferSize = value; }
        }

        // 端末台帳画面のUpdateカウント処理インターバル(件数)
        public int iTerminal_Disp_interval
        {
            // Returns the item-count interval, 0 by default.
            get { return this.m_Terminal_Disp_interval; }
            set { this.m_Terminal_Disp_interval = value; }
        }

        // アドレス生成_グループ展開処理のUpdateカウント処理インターバル(件数)
        public int iCols_interval_Address_Create
        {
            get { return this.m_Cols_interval_Address_Create; }
            set { this.m_Cols_interval_Address_Create = value; }
        }

        // NWカメラ登録_監視画面展開処理のUpdateカウント処理インターバル(件数)
        public int iCols_interval_NwCamera_Registration
        {
            get { return this.m_Cols_interval_NwCamera_Registration; }
            set { this.m_Cols_interval_NwCamera_Registration = value; }
        }

        // 全館放送設定_端末グループ全館放送展開処理のUpdateカウント処理インターバル(件数)
        public int iCols_interval_All_Paging
        {
            get { return this.m_Cols_interval_All_Paging; }
            set { this.m_Cols_interval_All_Paging = value; }
        }

        // アドレス帳作成_連絡先グループ設定処理のUpdateカウント処理インターバル(件数)
        public int iCols_interval_Contact_Group
        {
            get { return this.m_Cols_interval_Contact_Group; }
            set { this.m_Cols_interval_Contact_Group = value; }
        }

        // 通話鳴動音登録_アドレス帳反映処理のUpdateカウント処理インターバル(件数)
        public int iCols_interval_Tone_Regist
        {
            get { return this.m_Cols_interval_Tone_Regist; }
            set { this.m_Cols_interval_Tone_Regist = value; }
        }

        // 電気錠リレー設定_端末リレー設定反映処理のUpdateカウント処理インターバル(件数)
        public int iCols_interval_Electrickey_Setting
        {
            get { return this.m_Cols_interval_Electrickey_Setting; }
            set { this.m_Cols_interval_Electrickey_Setting = value; }
        }

        // 監視設定_グループ展開処理のUpdateカウント処理インターバル(件数)
        public int iCols_interval_Monitoring
        {
            get { return this.m_Cols_interval_Monitoring; }
            set { this.m_Cols_interval_Monitoring = value; }
        }

        // NWカメラ_プロファイル個人設定取得処理のUpdateカウント処理インターバル(件数)
        public int iCols_interval_NwCamera_Profile
        {
            get { return this.m_Cols_interval_NwCamera_Profile; }
            set { this.m_Cols_interval_NwCamera_Profile = value; }
        }

        // NWカメラ_プロファイルイベント設定取得処理のUpdateカウント処理インターバル(件数)
        public int iCols_interval_NwCamera_Event
        {
            get { return this.m_Cols_interval_NwCamera_Event; }
            set { this.m_Cols_interval_NwCamera_Event = value; }
        }

        // SQLiteプロパティ設定(PageSize書き込み用)
        public int iSqlPropertyPagesizeWrite
        {
            // Returns 4096 unless a setter has replaced it.
            get { return this.m_iSqlPropertyPagesizeWrite; }
            // Stores any int, including values SQLite would not accept as a page size.
            set { this.m_iSqlPropertyPagesizeWrite = value; }
        }

        // SQLiteプロパティ設定(CacheSize書き込み用)
        public int iSqlPropertyCacheSizeWrite
        {
            // Returns -2000 by default, a negative number that SQLite reads as KiB.
            get { return this.m_iSqlPropertyCacheSizeWrite; }
            set { this.m_iSqlPropertyCacheSizeWrite = value; }
        }

        // SQLiteプロパティ設定(PageSize読み込み用)
        public int iSqlPropertyPagesizeRead
        {
            // Read-side page size, starting at 4096.
            get { return this.m_iSqlPropertyPagesizeRead; }
            set { this.m_iSqlPropertyPagesizeRead = value; }
        }

        // SQLiteプロパティ設定(CacheSize読み込み用)
        public int iSqlPropertyCacheSizeRead
        {
            // Read-side cache size, starting at -2000.
            get { return this.m_iSqlPropertyCacheSizeRead; }
            set { this.m_iSqlPropertyCacheSizeRead = value; }
        }

        // 初期化一覧画面表示
        public bool bListInitializeUse
        {
            get { return this.m_ListInitializeUse; }
            set { this.m_ListInitializeUse = value; }
        }

        // デバッグログを出力する
        public bool bDebugWriteLog
        {
            get { return this.m_DebugWriteLog; }
            set { this.m_DebugWriteLog = value; }
        }

        // 通信ログを出力する
        public bool bCommunicationWriteLog
        {
            get { return this.m_CommunicationWriteLog; }
            set { this.m_CommunicationWriteLog = value; }
        }

        // マルチレスポンスのログを出力する
        public bool bResponseWriteLog
        {
            get { return this.m_bResponseWriteLog; }
            set { this.m_bResponseWriteLog = value; }
        }

        // システムファイル整合性チェックの実施
        public bool bSystemFileChecking
        {
            // Returns true on a fresh instance.
            get { return this.m_SystemFileChecking; }
            // Setting false turns the flag off. No other field changes with it.
            set { this.m_SystemFileChecking = value; }
        }

        // 時間帯別ダイヤル設定の時刻間隔
        public string AddTermPerTime
        {
            // Returns the stored text, empty by default.
            get { return this.m_AddTermPerTime; }
            set { this.m_AddTermPerTime = value; }
        }

        // テンプレートファイルのバージョン
        public string TemplateFileVersion_IX_MV7
        {
            get { return this.m_TemplateFileVersion_IX_MV7; }
            set { this.m_TemplateFileVersion_IX_MV7 = value; }
        }

        // テンプレートファイルのバージョン
        public string TemplateFileVersion_IX_MV
        {
            get { return this.m_TemplateFileVersion_IX_MV; }
            set { this.m_TemplateFileVersion_IX_MV = value; }
        }

        // テンプレートファイルのバージョン
        public string TemplateFileVersion_IX_SOFT
        {
            get { return this.m_TemplateFileVersion_IX_SOFT; }
            set { this.m_TemplateFileVersion_IX_SOFT = value; }
        }

        // テンプレートファイルのバージョン
        public string TemplateFileVersion_IX_DV
        {
            get { return this.m_TemplateFileVersion_IX_DV; }
            set { this.m_TemplateFileVersion_IX_DV = value; }
        }

        // テンプレートファイルのバージョン
        public string TemplateFileVersion_IX_DVM
        {
            get { return this.m_TemplateFileVersion_IX_DVM; }
            set { this.m_TemplateFileVersion_IX_DVM = value; }
        }

        // テンプレートファイルのバージョン
        public string TemplateFileVersion_IX_EA
        {
            get { return this.m_TemplateFileVersion_IX_EA; }
            set { this.m_TemplateFileVersion_IX_EA = value; }
        }

        // テンプレートファイルのバージョン
        public string TemplateFileVersion_IX_DA
        {
            get { return this.m_TemplateFileVersion_IX_DA; }
            set { this.m_TemplateFileVersion_IX_DA = value; }
        }

        // テンプレートファイルのバージョン
        public string TemplateFileVersion_IX_SS
        {
            get { return this.m_TemplateFileVersion_IX_SS; }
            set { this.m_TemplateFileVersion_IX_SS = value; }
        }

        // テンプレートファイルのバージョン
        public string TemplateFileVersion_IX_SS_2G
        {
            get { return this.m_TemplateFileVersion_IX_SS_2G; }
            set { this.m_TemplateFileVersion_IX_SS_2G = value; }
        }

        // テンプレートファイルのバージョン
        public string TemplateFileVersion_IX_FA
        {
            get { return this.m_TemplateFileVersion_IX_FA; }
            set { this.m_TemplateFileVersion_IX_FA = value; }
        }

        // テンプレートファイルのバージョン
        public string TemplateFileVersion_IX_SPMIC
        {
            get { return this.m_TemplateFileVersion_IX_SPMIC; }
            set { this.m_TemplateFileVersion_IX_SPMIC = value; }
        }

        // テンプレートファイルのバージョン
        public string TemplateFileVersion_IX_BA
        {
            get { return this.m_TemplateFileVersion_IX_BA; }
            set { this.m_TemplateFileVersion_IX_BA = value; }
        }

        // テンプレートファイルのバージョン
        public string TemplateFileVersion_IX_RS
        {
            get { return this.m_TemplateFileVersion_IX_RS; }
            set { this.m_TemplateFileVersion_IX_RS = value; }
        }

        // テンプレートファイルのバージョン
        public string TemplateFileVersion_IXW_MA
        {
            // The property name keeps the IXW_MA spelling of its field and key.
            get { return this.m_TemplateFileVersion_IXW_MA; }
            set { this.m_TemplateFileVersion_IXW_MA = value; }
        }

        // テンプレートファイルのバージョン
        public string TemplateFileVersion_IX_DBT
        {
            get { return this.m_TemplateFileVersion_IX_DBT; }
            set { this.m_TemplateFileVersion_IX_DBT = value; }
        }

        // テンプレートファイルのバージョン
        public string TemplateFileVersion_IX_BBT
        {
            get { return this.m_TemplateFileVersion_IX_BBT; }
            set { this.m_TemplateFileVersion_IX_BBT = value; }
        }

        // テンプレートファイルのバージョン
        public string TemplateFileVersion_IX_MV7T
        {
            get { return this.m_TemplateFileVersion_IX_MV7T; }
            set { this.m_TemplateFileVersion_IX_MV7T = value; }
        }

        // テンプレートファイルのバージョン
        public string TemplateFileVersion_IX_RST
        {
            get { return this.m_TemplateFileVersion_IX_RST; }
            set { this.m_TemplateFileVersion_IX_RST = value; }
        }

        // テンプレートファイルのバージョン
        public string TemplateFileVersion_IX_DVT
        {
            get { return this.m_TemplateFileVersion_IX_DVT; }
            set { this.m_TemplateFileVersion_IX_DVT = value; }
        }

        // テンプレートファイルのバージョン
        public string TemplateFileVersion_IX_SS_2GT
        {
            get { return this.m_TemplateFileVersion_IX_SS_2GT; }
            set { this.m_TemplateFileVersion_IX_SS_2GT = value; }
        }

        // テンプレートファイルのバージョン
        public string TemplateFileVersion_IX_EAT
        {
            get { return this.m_TemplateFileVersion_IX_EAT; }
            set { this.m_TemplateFileVersion_IX_EAT = value; }
        }

        // 端末台帳端末№桁数（未設定時のデフォルト桁数設定）
        public int iTerminalNumberDigits
        {
            // Returns 4 until changed.
            get { return this.m_iTerminalNumberDigits; }
            set { this.m_iTerminalNumberDigits = value; }
        }

        // フリガナ表示フラグ
        public bool bInitialnameKana
        {
            get { return this.m_InitialnameKana; }
            set { this.m_InitialnameKana = value; }
        }

        // 最大桁対応フラグ
        public bool bMaxDataCreateFlag
        {
            get { return this.m_MaxDataCreateFlag; }
            set { this.m_MaxDataCreateFlag = value; }
        }

        // WAVファイルヘッダー出力判定
        public bool bWavHeaderOutput
        {
            get { return this.m_bWavHeaderOutput; }
            set { this.m_bWavHeaderOutput = value; }
        }

        // 場所情報・端末型式情報を業務アドレス帳に使用する
        public bool bUseArraivalPriority
        {
            // Written in expanded block form, but behaves like the single-line accessors: it
            // returns the field directly.
            get
            {
                return this.m_bUseArraivalPriority;
            }
            // Overwrites the flag with whatever bool is given.
            set
            {
                this.m_bUseArraivalPriority = value;
            }
        }

        // DataVersion
        public int iDataVersion
        {
            // Returns 0 on a fresh instance.
            get { return this.m_iDataVersion; }
            set { this.m_iDataVersion = value; }
        }

        // ブロードキャスト送信NICのインターフェース名
        public string BroadcastNicName
        {
            // Returns the empty string until an interface name is assigned.
            get { return this.m_strBroadcastNicName; }
            // Any text is kept, including names of interfaces that do not exist.
            set { this.m_strBroadcastNicName = value; }
        }

    }
}
