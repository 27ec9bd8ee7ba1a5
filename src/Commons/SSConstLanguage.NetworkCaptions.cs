/*
 * Stores and returns named string values, one per public property, whose summaries give the
 * Japanese screen captions for the built-in IP settings (time, network, SIP, video, audio, packet
 * priority, NTP) and for the location, address book, grouping, custom sound and input-setting
 * screens. Every property reads and writes its own m_-prefixed backing field and adds no
 * validation, conversion, trimming or fallback text. Values move only by assignment: whatever was
 * last written through a setter is what the getter hands back. Ranges that appear inside captions,
 * such as (60～3600) or (0～4095), are only text, and nothing here checks any setting against them.
 * The properties share no state with each other, so they can be set and read in any order, and
 * writing one never changes another.
 */
namespace SupportTool.Commons
{
    public partial class SSConstLanguage
    {
        // ビルトインIP.基本設定
        /// <summary>
        /// BiLblTimeSummerTimeAutoAdjustのプロパティ
        /// サマータイム自動調整
        /// </summary>
        public string BiLblTimeSummerTimeAutoAdjust { get { return m_BiLblTimeSummerTimeAutoAdjust; } set { m_BiLblTimeSummerTimeAutoAdjust = value; } }
        /// <summary>
        /// BiLblTimeSummerTimeRdoYesのプロパティ
        /// 自動調整する
        /// </summary>
        public string BiLblTimeSummerTimeRdoYes { get { return m_BiLblTimeSummerTimeRdoYes; } set { m_BiLblTimeSummerTimeRdoYes = value; } }
        /// <summary>
        /// BiLblTimeSummerTimeRdoNoのプロパティ
        /// 自動調整しない
        /// </summary>
        public string BiLblTimeSummerTimeRdoNo { get { return m_BiLblTimeSummerTimeRdoNo; } set { m_BiLblTimeSummerTimeRdoNo = value; } }
        /// <summary>
        /// BiLblTimeDateTimeSettingのプロパティ
        /// 日時設定
        /// </summary>
        public string BiLblTimeDateTimeSetting { get { return m_BiLblTimeDateTimeSetting; } set { m_BiLblTimeDateTimeSetting = value; } }
        /// <summary>
        /// BiLblTimeDateTimeAttentionのプロパティ
        /// ※ネットワークカメラの時刻はビルトインIPの設定に連動して自動的に変更されます。
        /// </summary>
        public string BiLblTimeDateTimeAttention { get { return m_BiLblTimeDateTimeAttention; } set { m_BiLblTimeDateTimeAttention = value; } }
        /// <summary>
        /// BiLblTimeDateTimeのプロパティ
        /// 日時
        /// </summary>
        public string BiLblTimeDateTime { get { return m_BiLblTimeDateTime; } set { m_BiLblTimeDateTime = value; } }
        /// <summary>
        /// BiLblTimeYearのプロパティ
        /// 年
        /// </summary>
        public string BiLblTimeYear { get { return m_BiLblTimeYear; } set { m_BiLblTimeYear = value; } }
        /// <summary>
        /// BiLblTimeMonthのプロパティ
        /// 月
        /// </summary>
        public string BiLblTimeMonth { get { return m_BiLblTimeMonth; } set { m_BiLblTimeMonth = value; } }
        /// <summary>
        /// BiLblTimeDayのプロパティ
        /// 日
        /// </summary>
        public string BiLblTimeDay { get { return m_BiLblTimeDay; } set { m_BiLblTimeDay = value; } }
        /// <summary>
        /// BiLblTimeHourのプロパティ
        /// 時
        /// </summary>
        public string BiLblTimeHour { get { return m_BiLblTimeHour; } set { m_BiLblTimeHour = value; } }
        /// <summary>
        /// BiLblTimeMinuteのプロパティ
        /// 分
        /// </summary>
        public string BiLblTimeMinute { get { return m_BiLblTimeMinute; } set { m_BiLblTimeMinute = value; } }
        /// <summary>
        /// BiLblTimeSecondのプロパティ
        /// 秒
        /// </summary>
        public string BiLblTimeSecond { get { return m_BiLblTimeSecond; } set { m_BiLblTimeSecond = value; } }
        /// <summary>
        /// BiLblTimeBtnGetTimeのプロパティ
        /// 現在の日時の取得
        /// </summary>
        public string BiLblTimeBtnGetTime { get { return m_BiLblTimeBtnGetTime; } set { m_BiLblTimeBtnGetTime = value; } }
        /// <summary>
        /// BiLblTimeBtnReflectTimeのプロパティ
        /// 日時の反映
        /// </summary>
        public string BiLblTimeBtnReflectTime { get { return m_BiLblTimeBtnReflectTime; } set { m_BiLblTimeBtnReflectTime = value; } }
        /// <summary>
        /// BiLblExtSystemSettingのプロパティ
        /// 外線通話機器連動
        /// </summary>
        public string BiLblExtSystemSetting { get { return m_BiLblExtSystemSetting; } set { m_BiLblExtSystemSetting = value; } }
        /// <summary>
        /// BiLblExtSystemSettingRdoEnableのプロパティ
        /// 有効
        /// </summary>
        public string BiLblExtSystemSettingRdoEnable { get { return m_BiLblExtSystemSettingRdoEnable; } set { m_BiLblExtSystemSettingRdoEnable = value; } }
        /// <summary>
        /// BiLblExtSystemSettingRdoDisableのプロパティ
        /// 無効
        /// </summary>
        public string BiLblExtSystemSettingRdoDisable { get { return m_BiLblExtSystemSettingRdoDisable; } set { m_BiLblExtSystemSettingRdoDisable = value; } }
        /// <summary>
        /// BiLblExtSystemSettingNotesのプロパティ
        /// 外線通話機器連動で使用するボタンを設定する場合は、［カスタムボタン］画面と、［ハードウェアボタン］画面も設定する必要があります。
        /// </summary>
        public string BiLblExtSystemSettingNotes { get { return m_BiLblExtSystemSettingNotes; } set { m_BiLblExtSystemSettingNotes = value; } }

        // ビルトインIP.ネットワーク設定
        /// <summary>
        /// NeLblHostNameのプロパティ
        /// ホスト名
        /// </summary>
        public string NeLblHostName { get { return m_NeLblHostName; } set { m_NeLblHostName = value; } }
        /// <summary>
        /// NeLblIpVersionのプロパティ
        /// 使用するIPバージョン
        /// </summary>
        public string NeLblIpVersion { get { return m_NeLblIpVersion; } set { m_NeLblIpVersion = value; } }
        /// <summary>
        /// NeLblIpAddressSettingのプロパティ
        /// IPアドレス設定
        /// </summary>
        public string NeLblIpAddressSetting { get { return m_NeLblIpAddressSetting; } set { m_NeLblIpAddressSetting = value; } }
        /// <summary>
        /// NeLblIpRdo_IPv4のプロパティ
        /// IPv4
        /// </summary>
        public string NeLblIpRdo_IPv4 { get { return m_NeLblIpRdo_IPv4; } set { m_NeLblIpRdo_IPv4 = value; } }
        /// <summary>
        /// NeLblIpRdo_IPv6のプロパティ
        /// IPv6
        /// </summary>
        public string NeLblIpRdo_IPv6 { get { return m_NeLblIpRdo_IPv6; } set { m_NeLblIpRdo_IPv6 = value; } }
        /// <summary>
        /// NeLblIpIp4のプロパティ
        /// IPアドレス（IPv4）
        /// </summary>
        public string NeLblIpIp4 { get { return m_NeLblIpIp4; } set { m_NeLblIpIp4 = value; } }
        /// <summary>
        /// NeLblIpIp4Addressのプロパティ
        /// IPアドレス
        /// </summary>
        public string NeLblIpIp4Address { get { return m_NeLblIpIp4Address; } set { m_NeLblIpIp4Address = value; } }
        /// <summary>
        /// NeLblIpIp4Subnetmaskのプロパティ
        /// サブネットマスク
        /// </summary>
        public string NeLblIpIp4Subnetmask { get { return m_NeLblIpIp4Subnetmask; } set { m_NeLblIpIp4Subnetmask = value; } }
        /// <summary>
        /// NeLblIpIp4DefaultGatewayのプロパティ
        /// デフォルトゲートウェイ
        /// </summary>
        public string NeLblIpIp4DefaultGateway { get { return m_NeLblIpIp4DefaultGateway; } set { m_NeLblIpIp4DefaultGateway = value; } }
        /// <summary>
        /// NeLblIpIp6のプロパティ
        /// IPアドレス（IPv6）
        /// </summary>
        public string NeLblIpIp6 { get { return m_NeLblIpIp6; } set { m_NeLblIpIp6 = value; } }
        /// <summary>
        /// NeLblIpIp6Addressのプロパティ
        /// IPアドレス
        /// </summary>
        public string NeLblIpIp6Address { get { return m_NeLblIpIp6Address; } set { m_NeLblIpIp6Address = value; } }
        /// <summary>
        /// NeLblIpIp6DefaultGatewayのプロパティ
        /// デフォルトゲートウェイ
        /// </summary>
        public string NeLblIpIp6DefaultGateway { get { return m_NeLblIpIp6DefaultGateway; } set { m_NeLblIpIp6DefaultGateway = value; } }
        /// <summary>
        /// NeLblIpAddressのプロパティ
        /// IPアドレスは、
        /// </summary>
        public string NeLblIpAddress { get { return m_NeLblIpAddress; } set { m_NeLblIpAddress = value; } }
        /// <summary>
        /// NeLblDnsPrimaryServerSettingのプロパティ
        /// DNS サーバー設定(プライマリ)
        /// </summary>
        public string NeLblDnsPrimaryServerSetting { get { return m_NeLblDnsPrimaryServerSetting; } set { m_NeLblDnsPrimaryServerSetting = value; } }
        /// <summary>
        /// NeLblDnsSecondaryServerSettingのプロパティ
        /// DNS サーバー設定(セカンダリ)
        /// </summary>
        public string NeLblDnsSecondaryServerSetting { get { return m_NeLblDnsSecondaryServerSetting; } set { m_NeLblDnsSecondaryServerSetting = value; } }
        /// <summary>
        /// NeLblSipBaseSettingのプロパティ
        /// SIP基本設定
        /// </summary>
        public string NeLblSipBaseSetting { get { return m_NeLblSipBaseSetting; } set { m_NeLblSipBaseSetting = value; } }
        /// <summary>
        /// NeLblSipSignalingPortのプロパティ
        /// シグナリング処理用ポート番号
        /// </summary>
        public string NeLblSipSignalingPort { get { return m_NeLblSipSignalingPort; } set { m_NeLblSipSignalingPort = value; } }
        /// <summary>
        /// NeLblSipUserAgentNameのプロパティ
        /// ターミナル名
        /// </summary>
        public string NeLblSipUserAgentName { get { return m_NeLblSipUserAgentName; } set { m_NeLblSipUserAgentName = value; } }
        /// <summary>
        /// NeLblSipUserAgentNameRangeのプロパティ
        /// （0x20～0x7E）
        /// </summary>
        public string NeLblSipUserAgentNameRange { get { return m_NeLblSipUserAgentNameRange; } set { m_NeLblSipUserAgentNameRange = value; } }
        /// <summary>
        /// NeLblSipServerSettingのプロパティ
        /// SIPサーバー設定
        /// </summary>
        public string NeLblSipServerSetting { get { return m_NeLblSipServerSetting; } set { m_NeLblSipServerSetting = value; } }
        /// <summary>
        /// NeLblSipPrimaryServerのプロパティ
        /// サーバー（プライマリ）
        /// </summary>
        public string NeLblSipPrimaryServer { get { return m_NeLblSipPrimaryServer; } set { m_NeLblSipPrimaryServer = value; } }
        /// <summary>
        /// NeLblSipSecondaryServerのプロパティ
        /// サーバー（セカンダリ）
        /// </summary>
        public string NeLblSipSecondaryServer { get { return m_NeLblSipSecondaryServer; } set { m_NeLblSipSecondaryServer = value; } }
        /// <summary>
        /// NeLblSipTertiaryServerのプロパティ
        /// サーバー（ターシャリ）
        /// </summary>
        public string NeLblSipTertiaryServer { get { return m_NeLblSipTertiaryServer; } set { m_NeLblSipTertiaryServer = value; } }
        /// <summary>
        /// NeLblSipUserIdのプロパティ
        /// ユーザーID
        /// </summary>
        public string NeLblSipUserId { get { return m_NeLblSipUserId; } set { m_NeLblSipUserId = value; } }
        /// <summary>
        /// NeLblSipUserPassのプロパティ
        /// パスワード
        /// </summary>
        public string NeLblSipUserPass { get { return m_NeLblSipUserPass; } set { m_NeLblSipUserPass = value; } }
        /// <summary>
        /// NeLblSipUserIdPassRangeのプロパティ
        /// （上位7カラムが“000000000”のものは設定不可）
        /// </summary>
        public string NeLblSipUserIdPassRange { get { return m_NeLblSipUserIdPassRange; } set { m_NeLblSipUserIdPassRange = value; } }
        /// <summary>
        /// NeLblSipIpv4Addressのプロパティ
        /// IPv4アドレス
        /// </summary>
        public string NeLblSipIpv4Address { get { return m_NeLblSipIpv4Address; } set { m_NeLblSipIpv4Address = value; } }
        /// <summary>
        /// NeLblSipIpv6Addressのプロパティ
        /// IPv6アドレス
        /// </summary>
        public string NeLblSipIpv6Address { get { return m_NeLblSipIpv6Address; } set { m_NeLblSipIpv6Address = value; } }
        /// <summary>
        /// NeLblSipPortのプロパティ
        /// ポート番号
        /// </summary>
        public string NeLblSipPort { get { return m_NeLblSipPort; } set { m_NeLblSipPort = value; } }
        /// <summary>
        /// NeLblSipServerKindのプロパティ
        /// サーバー種別
        /// </summary>
        public string NeLblSipServerKind { get { return m_NeLblSipServerKind; } set { m_NeLblSipServerKind = value; } }
        /// <summary>
        /// NeLblSipOtherSettingのプロパティ
        /// その他の設定
        /// </summary>
        public string NeLblSipOtherSetting { get { return m_NeLblSipOtherSetting; } set { m_NeLblSipOtherSetting = value; } }
        /// <summary>
        /// NeLblSipRegistSendIntervalのプロパティ
        /// SIP Register送信間隔
        /// </summary>
        public string NeLblSipRegistSendInterval { get { return m_NeLblSipRegistSendInterval; } set { m_NeLblSipRegistSendInterval = value; } }
        /// <summary>
        /// NeLblSipRegistSendIntervalRangeのプロパティ
        /// （60～3600）
        /// </summary>
        public string NeLblSipRegistSendIntervalRange { get { return m_NeLblSipRegistSendIntervalRange; } set { m_NeLblSipRegistSendIntervalRange = value; } }
        /// <summary>
        /// NeLblSipInboundTimeoutのプロパティ
        /// 被呼出しタイムアウト
        /// </summary>
        public string NeLblSipInboundTimeout { get { return m_NeLblSipInboundTimeout; } set { m_NeLblSipInboundTimeout = value; } }
        /// <summary>
        /// NeLblSipInboundTimeoutRangeのプロパティ
        /// （15～120）
        /// </summary>
        public string NeLblSipInboundTimeoutRange { get { return m_NeLblSipInboundTimeoutRange; } set { m_NeLblSipInboundTimeoutRange = value; } }
        /// <summary>
        /// NeLblSipCallHealthCheckTimerのプロパティ
        /// 健康診断（RFC4028）タイマー
        /// </summary>
        public string NeLblSipCallHealthCheckTimer { get { return m_NeLblSipCallHealthCheckTimer; } set { m_NeLblSipCallHealthCheckTimer = value; } }
        /// <summary>
        /// NeLblSipCallHealthCheckTimeUnitのプロパティ
        /// 秒
        /// </summary>
        public string NeLblSipCallHealthCheckTimeUnit { get { return m_NeLblSipCallHealthCheckTimeUnit; } set { m_NeLblSipCallHealthCheckTimeUnit = value; } }
        /// <summary>
        /// NeLblSipCallHealthCheckTimerRangeのプロパティ
        /// （0～3600）
        /// </summary>
        public string NeLblSipCallHealthCheckTimerRange { get { return m_NeLblSipCallHealthCheckTimerRange; } set { m_NeLblSipCallHealthCheckTimerRange = value; } }

        /// <summary>
        /// NeLblMultiRangeWarningのプロパティ
        /// ※フォルダ追加の範囲と重複しています。フォルダの値が優先されます。
        /// </summary>
        public string NeLblMultiRangeWarning { get { return m_NeLblMultiRangeWarning; } set { m_NeLblMultiRangeWarning = value; } }
        /// <summary>
        /// NeLblMultiPagingのプロパティ
        /// マルチページング用SIPアドレス設定
        /// </summary>
        public string NeLblMultiPaging { get { return m_NeLblMultiPaging; } set { m_NeLblMultiPaging = value; } }
        /// <summary>
        /// NeLblMultiCallingのプロパティ
        /// マルチコール用SIPアドレス設定
        /// </summary>
        public string NeLblMultiCalling { get { return m_NeLblMultiCalling; } set { m_NeLblMultiCalling = value; } }

        // ビルトインIP.映像設定
        /// <summary>
        /// NeLblVideoNotesのプロパティ
        /// ※一部のSIPサーバーではチャンネル１のみ利用できます。
        /// </summary>
        public string NeLblVideoNotes { get { return m_NeLblVideoNotes; } set { m_NeLblVideoNotes = value; } }
        /// <summary>
        /// NeLblVideoRtp1Notesのプロパティ
        /// チャンネル１
        /// </summary>
        public string NeLblVideoRtp1Notes { get { return m_NeLblVideoRtp1Notes; } set { m_NeLblVideoRtp1Notes = value; } }
        /// <summary>
        /// NeLblVideoRtp2Notesのプロパティ
        /// チャンネル２
        /// </summary>
        public string NeLblVideoRtp2Notes { get { return m_NeLblVideoRtp2Notes; } set { m_NeLblVideoRtp2Notes = value; } }
        /// <summary>
        /// NeLblVideoRtpOnvifNotesのプロパティ
        /// ONVIF
        /// </summary>
        public string NeLblVideoRtpOnvifNotes { get { return m_NeLblVideoRtpOnvifNotes; } set { m_NeLblVideoRtpOnvifNotes = value; } }
        /// <summary>
        /// NeLblVideoCodingMethodのプロパティ
        /// 符号化方式
        /// </summary>
        public string NeLblVideoCodingMethod { get { return m_NeLblVideoCodingMethod; } set { m_NeLblVideoCodingMethod = value; } }
        /// <summary>
        /// NeLblVideoResolutionのプロパティ
        /// 解像度
        /// </summary>
        public string NeLblVideoResolution { get { return m_NeLblVideoResolution; } set { m_NeLblVideoResolution = value; } }
        /// <summary>
        /// NeLblVideoDisplayのプロパティ
        /// 画面表示
        /// </summary>
        public string NeLblVideoDisplay { get { return m_NeLblVideoDisplay; } set { m_NeLblVideoDisplay = value; } }
        /// <summary>
        /// NeLblVideoDisplayRdoEnableのプロパティ
        /// 有効
        /// </summary>
        public string NeLblVideoDisplayRdoEnable { get { return m_NeLblVideoDisplayRdoEnable; } set { m_NeLblVideoDisplayRdoEnable = value; } }
        /// <summary>
        /// NeLblVideoDisplayRdoDisableのプロパティ
        /// 無効
        /// </summary>
        public string NeLblVideoDisplayRdoDisable { get { return m_NeLblVideoDisplayRdoDisable; } set { m_NeLblVideoDisplayRdoDisable = value; } }
        /// <summary>
        /// NeLblVideoFrameRateのプロパティ
        /// フレームレート
        /// </summary>
        public string NeLblVideoFrameRate { get { return m_NeLblVideoFrameRate; } set { m_NeLblVideoFrameRate = value; } }
        /// <summary>
        /// NeLblVideoProfileのプロパティ
        /// プロファイル
        /// </summary>
        public string NeLblVideoProfile { get { return m_NeLblVideoProfile; } set { m_NeLblVideoProfile = value; } }
        /// <summary>
        /// NeLblVideoIPictureのプロパティ
        /// Iピクチャ挿入間隔
        /// </summary>
        public string NeLblVideoIPicture { get { return m_NeLblVideoIPicture; } set { m_NeLblVideoIPicture = value; } }
        /// <summary>
        /// NeLblVideoBitRateのプロパティ
        /// ビットレート
        /// </summary>
        public string NeLblVideoBitRate { get { return m_NeLblVideoBitRate; } set { m_NeLblVideoBitRate = value; } }
        /// <summary>
        /// NeLblVideoProfileWithH264のプロパティ
        /// プロファイル
        /// </summary>
        public string NeLblVideoProfileWithH264 { get { return m_NeLblVideoProfileWithH264; } set { m_NeLblVideoProfileWithH264 = value; } }
        /// <summary>
        /// NeLblVideoIPictureWithH264のプロパティ
        /// Iピクチャ挿入間隔
        /// </summary>
        public string NeLblVideoIPictureWithH264 { get { return m_NeLblVideoIPictureWithH264; } set { m_NeLblVideoIPictureWithH264 = value; } }
        /// <summary>
        /// NeLblVideoBitRateWithH264のプロパティ
        /// ビットレート
        /// </summary>
        public string NeLblVideoBitRateWithH264 { get { return m_NeLblVideoBitRateWithH264; } set { m_NeLblVideoBitRateWithH264 = value; } }
        /// <summary>
        /// NeLblVideoImageQualityのプロパティ
        /// 画質
        /// </summary>
        public string NeLblVideoImageQuality { get { return m_NeLblVideoImageQuality; } set { m_NeLblVideoImageQuality = value; } }
        /// <summary>
        /// NeLblVideoRtpStartPortのプロパティ
        /// 送信開始ポート番号(1024～65534)
        /// </summary>
        public string NeLblVideoRtpStartPort { get { return m_NeLblVideoRtpStartPort; } set { m_NeLblVideoRtpStartPort = value; } }
        /// <summary>
        /// NeLblVideoRtpEndPortのプロパティ
        /// 送信終了ポート番号(1027～65534)
        /// </summary>
        public string NeLblVideoRtpEndPort { get { return m_NeLblVideoRtpEndPort; } set { m_NeLblVideoRtpEndPort = value; } }
        /// <summary>
        /// NeLblVideoDualStreamのプロパティ
        /// デュアルストリーム
        /// </summary>
        public string NeLblVideoDualStream { get { return m_NeLblVideoDualStream; } set { m_NeLblVideoDualStream = value; } }
        /// <summary>
        /// NeLblVideoPictureDeliveryUseのプロパティ
        /// 画像配信の使用
        /// </summary>
        public string NeLblVideoPictureDeliveryUse { get { return m_NeLblVideoPictureDeliveryUse; } set { m_NeLblVideoPictureDeliveryUse = value; } }
        /// <summary>
        /// NeLblVideoPictureDeliveryUseRdoYesのプロパティ
        /// 使用する
        /// </summary>
        public string NeLblVideoPictureDeliveryUseRdoYes { get { return m_NeLblVideoPictureDeliveryUseRdoYes; } set { m_NeLblVideoPictureDeliveryUseRdoYes = value; } }
        /// <summary>
        /// NeLblVideoPictureDeliveryUseRdoNoのプロパティ
        /// 使用しない
        /// </summary>
        public string NeLblVideoPictureDeliveryUseRdoNo { get { return m_NeLblVideoPictureDeliveryUseRdoNo; } set { m_NeLblVideoPictureDeliveryUseRdoNo = value; } }
        /// <summary>
        /// NeLblVideoSipChannelのプロパティ
        /// SIP接続する場合に挿入するチャンネル：
        /// </summary>
        public string NeLblVideoSipChannel { get { return m_NeLblVideoSipChannel; } set { m_NeLblVideoSipChannel = value; } }
        /// <summary>
        /// NeLblVideoOnvifDeliveryChannelのプロパティ
        /// ONVIF 配信側通信を有効にする映像配信チャンネル ：
        /// </summary>
        public string NeLblVideoOnvifDeliveryChannel { get { return m_NeLblVideoOnvifDeliveryChannel; } set { m_NeLblVideoOnvifDeliveryChannel = value; } }
        /// <summary>
        /// NeLblVideoOnvifReceiveChannelのプロパティ
        /// ONVIF 受信側通信を有効にする映像受信チャンネル ：
        /// </summary>
        public string NeLblVideoOnvifReceiveChannel { get { return m_NeLblVideoOnvifReceiveChannel; } set { m_NeLblVideoOnvifReceiveChannel = value; } }
        /// <summary>
        /// NeLblVideoVmsTypeのプロパティ
        /// 録画装置
        /// </summary>
        public string NeLblVideoVmsType { get { return m_NeLblVideoVmsType; } set { m_NeLblVideoVmsType = value; } }
        /// <summary>
        /// NeLblVideoDistortionCorrectionSettingのプロパティ
        /// 映像補正
        /// </summary>
        public string NeLblVideoDistortionCorrectionSetting { get { return m_NeLblVideoDistortionCorrectionSetting; } set { m_NeLblVideoDistortionCorrectionSetting = value; } }
        /// <summary>
        /// NeLblVideoDistortionCorrectionのプロパティ
        /// 映像補正機能
        /// </summary>
        public string NeLblVideoDistortionCorrection { get { return m_NeLblVideoDistortionCorrection; } set { m_NeLblVideoDistortionCorrection = value; } }

        // ビルトインIP.音声設定
        /// <summary>
        /// NeLblVoiceRtp1Notesのプロパティ
        /// チャンネル１
        /// </summary>
        public string NeLblVoiceRtp1Notes { get { return m_NeLblVoiceRtp1Notes; } set { m_NeLblVoiceRtp1Notes = value; } }
        /// <summary>
        /// NeLblVoiceRtp2Notesのプロパティ
        /// チャンネル２
        /// </summary>
        public string NeLblVoiceRtp2Notes { get { return m_NeLblVoiceRtp2Notes; } set { m_NeLblVoiceRtp2Notes = value; } }
        /// <summary>
        /// NeLblVoiceRtp5Notesのプロパティ
        /// チャンネル５
        /// </summary>
        public string NeLblVoiceRtp5Notes { get { return m_NeLblVoiceRtp5Notes; } set { m_NeLblVoiceRtp5Notes = value; } }
        /// <summary>
        /// NeLblVoiceRtp3Notesのプロパティ
        /// チャンネル３
        /// </summary>
        public string NeLblVoiceRtp3Notes { get { return m_NeLblVoiceRtp3Notes; } set { m_NeLblVoiceRtp3Notes = value; } }
        /// <summary>
        /// NeLblVoiceRtp4Notesのプロパティ
        /// チャンネル４
        /// </summary>
        public string NeLblVoiceRtp4Notes { get { return m_NeLblVoiceRtp4Notes; } set { m_NeLblVoiceRtp4Notes = value; } }
        /// <summary>
        /// NeLblVoiceAudioCodecのプロパティ
        /// 音声コーデック
        /// </summary>
        public string NeLblVoiceAudioCodec { get { return m_NeLblVoiceAudioCodec; } set { m_NeLblVoiceAudioCodec = value; } }
        /// <summary>
        /// NeLblVoiceRdoULawのプロパティ
        /// μ-Law
        /// </summary>
        public string NeLblVoiceRdoULaw { get { return m_NeLblVoiceRdoULaw; } set { m_NeLblVoiceRdoULaw = value; } }
        /// <summary>
        /// NeLblVoiceRdoALawのプロパティ
        /// A-Law
        /// </summary>
        public string NeLblVoiceRdoALaw { get { return m_NeLblVoiceRdoALaw; } set { m_NeLblVoiceRdoALaw = value; } }
        /// <summary>
        /// NeLblVoiceRdoG722のプロパティ
        /// G.722
        /// </summary>
        public string NeLblVoiceRdoG722 { get { return m_NeLblVoiceRdoG722; } set { m_NeLblVoiceRdoG722 = value; } }
        /// <summary>
        /// NeLblVoiceRtpSendIntervalのプロパティ
        /// RTP送信間隔
        /// </summary>
        public string NeLblVoiceRtpSendInterval { get { return m_NeLblVoiceRtpSendInterval; } set { m_NeLblVoiceRtpSendInterval = value; } }
        /// <summary>
        /// NeLblVoiceRtpSendIntervalNotesのプロパティ
        /// 送信するRTPパケットのペイロードサイズを指定します。
        /// </summary>
        public string NeLblVoiceRtpSendIntervalNotes { get { return m_NeLblVoiceRtpSendIntervalNotes; } set { m_NeLblVoiceRtpSendIntervalNotes = value; } }
        /// <summary>
        /// NeLblVoiceRtpIdelのプロパティ
        /// RTP パケット回線アイドル検出タイマー
        /// </summary>
        public string NeLblVoiceRtpIdel { get { return m_NeLblVoiceRtpIdel; } set { m_NeLblVoiceRtpIdel = value; } }
        /// <summary>
        /// NeLblVoiceRtpIdelRangeのプロパティ
        /// （1～30）
        /// </summary>
        public string NeLblVoiceRtpIdelRange { get { return m_NeLblVoiceRtpIdelRange; } set { m_NeLblVoiceRtpIdelRange = value; } }
        /// <summary>
        /// NeLblVoiceSipChannelのプロパティ
        /// SIP接続する場合に挿入するチャンネル：
        /// </summary>
        public string NeLblVoiceSipChannel { get { return m_NeLblVoiceSipChannel; } set { m_NeLblVoiceSipChannel = value; } }
        /// <summary>
        /// NeLblVoiceOnvifDeliveryChannelのプロパティ
        /// ONVIF 配信側通信を有効にする音声チャンネル ：
        /// </summary>
        public string NeLblVoiceOnvifDeliveryChannel { get { return m_NeLblVoiceOnvifDeliveryChannel; } set { m_NeLblVoiceOnvifDeliveryChannel = value; } }
        /// <summary>
        /// NeLblVoiceOnvifReceiveChannelのプロパティ
        /// ONVIF 受信側通信を有効にする音声受信チャンネル ：
        /// </summary>
        public string NeLblVoiceOnvifReceiveChannel { get { return m_NeLblVoiceOnvifReceiveChannel; } set { m_NeLblVoiceOnvifReceiveChannel = value; } }
        /// <summary>
        /// NeLblVoiceRtpStartPortのプロパティ
        /// 送信開始ポート番号(1024～65534)
        /// </summary>
        public string NeLblVoiceRtpStartPort { get { return m_NeLblVoiceRtpStartPort; } set { m_NeLblVoiceRtpStartPort = value; } }
        /// <summary>
        /// NeLblVoiceRtpEndPortのプロパティ
        /// 送信終了ポート番号(1027～65534)
        /// </summary>
        public string NeLblVoiceRtpEndPort { get { return m_NeLblVoiceRtpEndPort; } set { m_NeLblVoiceRtpEndPort = value; } }
        /// <summary>
        /// NeLblVoiceFluctuationTitleのプロパティ
        /// 音声受信時の揺らぎ吸収機能
        /// </summary>
        public string NeLblVoiceFluctuationTitle { get { return m_NeLblVoiceFluctuationTitle; } set { m_NeLblVoiceFluctuationTitle = value; } }
        /// <summary>
        /// NeLblVoiceFluctuationPlayStartPacketのプロパティ
        /// 再生開始P数
        /// </summary>
        public string NeLblVoiceFluctuationPlayStartPacket { get { return m_NeLblVoiceFluctuationPlayStartPacket; } set { m_NeLblVoiceFluctuationPlayStartPacket = value; } }
        /// <summary>
        /// NeLblVoiceFluctuationMaxPacketのプロパティ
        /// 最大バッファP数
        /// </summary>
        public string NeLblVoiceFluctuationMaxPacket { get { return m_NeLblVoiceFluctuationMaxPacket; } set { m_NeLblVoiceFluctuationMaxPacket = value; } }
        /// <summary>
        /// NeLblVoiceFluctuationMaxPacketNotesのプロパティ
        /// ※再生開始P数+9以上の値を指定してください。
        /// </summary>
        public string NeLblVoiceFluctuationMaxPacketNotes { get { return m_NeLblVoiceFluctuationMaxPacketNotes; } set { m_NeLblVoiceFluctuationMaxPacketNotes = value; } }

        // ビルトインIP.パケット優先制御
        /// <summary>
        /// NeLblPacketAudioTosValueのプロパティ
        /// 音声TOS値
        /// </summary>
        public string NeLblPacketAudioTosValue { get { return m_NeLblPacketAudioTosValue; } set { m_NeLblPacketAudioTosValue = value; } }
        /// <summary>
        /// NeLblPacketVideoTopValueのプロパティ
        /// 映像TOS値
        /// </summary>
        public string NeLblPacketVideoTopValue { get { return m_NeLblPacketVideoTopValue; } set { m_NeLblPacketVideoTopValue = value; } }
        /// <summary>
        /// NeLblPacketSipTosValueのプロパティ
        /// SIPTOS値
        /// </summary>
        public string NeLblPacketSipTosValue { get { return m_NeLblPacketSipTosValue; } set { m_NeLblPacketSipTosValue = value; } }
        /// <summary>
        /// NeLblPacketVlanSettingのプロパティ
        /// VLAN設定
        /// </summary>
        public string NeLblPacketVlanSetting { get { return m_NeLblPacketVlanSetting; } set { m_NeLblPacketVlanSetting = value; } }
        /// <summary>
        /// NeLblPacketVlanIdのプロパティ
        /// VLAN ID
        /// </summary>
        public string NeLblPacketVlanId { get { return m_NeLblPacketVlanId; } set { m_NeLblPacketVlanId = value; } }
        /// <summary>
        /// NeLblPacketVlanPriorityのプロパティ
        /// VLAN優先度
        /// </summary>
        public string NeLblPacketVlanPriority { get { return m_NeLblPacketVlanPriority; } set { m_NeLblPacketVlanPriority = value; } }
        /// <summary>
        /// NeLblPacketVlanのプロパティ
        /// （0～4095）
        /// </summary>
        public string NeLblPacketVlan { get { return m_NeLblPacketVlan; } set { m_NeLblPacketVlan = value; } }

        // ビルトインIP.NTPサーバー
        /// <summary>
        /// NeLblNtpServerUseのプロパティ
        /// NTPサーバー使用
        /// </summary>
        public string NeLblNtpServerUse { get { return m_NeLblNtpServerUse; } set { m_NeLblNtpServerUse = value; } }
        /// <summary>
        /// NeLblNtpServerUseRdoYesのプロパティ
        /// 有効
        /// </summary>
        public string NeLblNtpServerUseRdoYes { get { return m_NeLblNtpServerUseRdoYes; } set { m_NeLblNtpServerUseRdoYes = value; } }
        /// <summary>
        /// NeLblNtpServerUseRdoNoのプロパティ
        /// 無効
        /// </summary>
        public string NeLblNtpServerUseRdoNo { get { return m_NeLblNtpServerUseRdoNo; } set { m_NeLblNtpServerUseRdoNo = value; } }
        /// <summary>
        /// NeLblNtpPrimaryのプロパティ
        /// NTPサーバー（プライマリ)
        /// </summary>
        public string NeLblNtpPrimary { get { return m_NeLblNtpPrimary; } set { m_NeLblNtpPrimary = value; } }
        /// <summary>
        /// NeLblNtpSecondaryのプロパティ
        /// NTPサーバー（セカンダリ）
        /// </summary>
        public string NeLblNtpSecondary { get { return m_NeLblNtpSecondary; } set { m_NeLblNtpSecondary = value; } }
        /// <summary>
        /// NeLblNtpSyncIntervalのプロパティ
        /// 時刻同期間隔
        /// </summary>
        public string NeLblNtpSyncInterval { get { return m_NeLblNtpSyncInterval; } set { m_NeLblNtpSyncInterval = value; } }
        /// <summary>
        /// NeLblNtpSyncIntervalRangeのプロパティ
        /// （1～99）
        /// </summary>
        public string NeLblNtpSyncIntervalRange { get { return m_NeLblNtpSyncIntervalRange; } set { m_NeLblNtpSyncIntervalRange = value; } }
        /// <summary>
        /// NeLblNtpServerAddressのプロパティ
        /// サーバーアドレス
        /// </summary>
        public string NeLblNtpServerAddress { get { return m_NeLblNtpServerAddress; } set { m_NeLblNtpServerAddress = value; } }
        /// <summary>
        /// NeLblNtpServerIpv4AddressRangeのプロパティ
        /// （IPv4）
        /// </summary>
        public string NeLblNtpServerIpv4AddressRange { get { return m_NeLblNtpServerIpv4AddressRange; } set { m_NeLblNtpServerIpv4AddressRange = value; } }
        /// <summary>
        /// NeLblNtpServerIpv6AddressRangeのプロパティ
        /// （IPv6）
        /// </summary>
        public string NeLblNtpServerIpv6AddressRange { get { return m_NeLblNtpServerIpv6AddressRange; } set { m_NeLblNtpServerIpv6AddressRange = value; } }
        /// <summary>
        /// NeLblNtpServerPortのプロパティ
        /// ポート番号
        /// </summary>
        public string NeLblNtpServerPort { get { return m_NeLblNtpServerPort; } set { m_NeLblNtpServerPort = value; } }

        // 在室位置管理ソフト
        /// <summary>
        /// SiLblLocationBtnLocationListのプロパティ
        /// 在室位置一覧
        /// </summary>
        public string SiLblLocationBtnLocationList { get { return m_SiLblLocationBtnLocationList; } set { m_SiLblLocationBtnLocationList = value; } }

        // 住戸アドレス帳
        /// <summary>
        /// SiLblAddBookInterphoneListのプロパティ
        /// ルームステーション一覧
        /// </summary>
        public string SiLblAddBookInterphoneList
        {
            // The getter returns the current field value directly, with no null check and no
            // default caption. Because .NET strings are immutable, a caller holding the returned
            // reference cannot change the stored caption through it. Only the setter below can
            // replace it.
            get { return m_SiLblAddBookInterphoneList; }
            // The setter overwrites the field unconditionally. If null or an empty string is
            // assigned, the next get returns exactly that. Assigning "A" and then "B" leaves "B",
            // because the last write wins.
            set { m_SiLblAddBookInterphoneList = value; }
        }
        /// <summary>
        /// SiLblAddBookNwCameraList is separate from SiLblAddBookBtnNwCameraList further down, and
        /// each reads and writes its own field. A new caption assigned to one is therefore never
        /// seen through the other.
        /// </summary>
        public string SiLblAddBookNwCameraList
        {
            // This is a plain read of the backing field. Nothing here derives the value from the
            // interphone-list caption above, although both sit under the same address-book
            // heading.
            get { return m_SiLblAddBookNwCameraList; }
            // The value is stored exactly as given, with no length limit or trimming, so reading
            // it back yields the identical string reference that was assigned.
            set { m_SiLblAddBookNwCameraList = value; }
        }
        /// <summary>
        /// SiLblAddBookBtnIpTerminal has no summary. Like its neighbours, it is a pass-through
        /// string property whose value depends only on what was last assigned to it.
        /// </summary>
        public string SiLblAddBookBtnIpTerminal
        {
            // The getter has no side effects. Reading it any number of times, before or after
            // other properties, gives the same result until the setter runs again.
            get { return m_SiLblAddBookBtnIpTerminal; }
            // An assignment here affects only this property. The other Btn-prefixed captions, such
            // as SiLblAddBookBtnNwCamera, keep whatever values they already hold.
            set { m_SiLblAddBookBtnIpTerminal = value; }
        }
        /// <summary>
        /// SiLblAddBookBtnNwCamera, SiLblAddBookNwCameraList and SiLblAddBookBtnNwCameraList are
        /// three independent fields despite their similar names. A caption written to one of them
        /// never appears in the other two.
        /// </summary>
        public string SiLblAddBookBtnNwCamera
        {
            // The getter returns the field untouched. It does not fall back to the camera-list
            // captions when this one has not been assigned.
            get { return m_SiLblAddBookBtnNwCamera; }
            // The setter stores the value without comparing it to the previous one. Assigning the
            // same string twice is harmless and leaves the field unchanged in effect.
            set { m_SiLblAddBookBtnNwCamera = value; }
        }

        // 宛先登録
        /// <summary>
        /// SiLblAddBookBtnInterphoneListのプロパティ
        /// ルームステーション一覧
        /// </summary>
        public string SiLblAddBookBtnInterphoneList
        {
            // This is the Btn variant of the interphone-list caption, declared under the
            // destination-registration heading. Its summary gives the same caption text as
            // SiLblAddBookInterphoneList, yet the two keep separate fields. Setting one to a new
            // string leaves the other as it was.
            get { return m_SiLblAddBookBtnInterphoneList; }
            // Only this field changes on assignment. To show the same new text on both
            // interphone-list captions, both properties must be assigned.
            set { m_SiLblAddBookBtnInterphoneList = value; }
        }
        /// <summary>
        /// SiLblAddBookBtnNwCameraListのプロパティ
        /// ネットワークカメラ一覧
        /// </summary>
        public string SiLblAddBookBtnNwCameraList
        {
            // The getter returns the stored network-camera-list caption as is. Any null or empty
            // value assigned earlier comes back unchanged.
            get { return m_SiLblAddBookBtnNwCameraList; }
            // The setter replaces the field outright. There is no event or notification, so
            // anything that has already read the old caption keeps its own copy of the reference.
            set { m_SiLblAddBookBtnNwCameraList = value; }
        }

        // のグループ分け
        /// <summary>
        /// SiLblGroupRangeNotes1のプロパティ
        /// グループ分けのフォルダの番号）は、機器内の他の機能と重複する場合は設定出来ません。
        /// </summary>
        public string SiLblGroupRangeNotes1 { get { return m_SiLblGroupRangeNotes1; } set { m_SiLblGroupRangeNotes1 = value; } }
        /// <summary>
        /// SiLblGroupRangeNotes2のプロパティ
        /// フォルダ同士が範囲が重複する場合は、[フォルダ選択]番号が小さい方が設定されます。
        /// </summary>
        public string SiLblGroupRangeNotes2 { get { return m_SiLblGroupRangeNotes2; } set { m_SiLblGroupRangeNotes2 = value; } }

        // 自局IPアドレス設定
        /// <summary>
        /// SiLblGroupIpNotesのプロパティ
        /// 自局（サーバー、自動起動部会の局）のIPアドレスを設定してください。
        /// </summary>
        public string SiLblGroupIpNotes { get { return m_SiLblGroupIpNotes; } set { m_SiLblGroupIpNotes = value; } }

        // カスタム音声ファイル
        public string SiLblCustomSoundNotes { get { return m_SiLblCustomSoundNotes; } set { m_SiLblCustomSoundNotes = value; } }
        /// <summary>
        /// SiLblCustomSoundDeleteNotes, like the other custom sound members from here on, has no
        /// summary. Each is still a one-field pass-through property with no check on the string it
        /// receives.
        /// </summary>
        public string SiLblCustomSoundDeleteNotes { get { return m_SiLblCustomSoundDeleteNotes; } set { m_SiLblCustomSoundDeleteNotes = value; } }
        /// <summary>
        /// This holds only the text of the volume notes. No volume number or range is stored or
        /// enforced by this property.
        /// </summary>
        public string SiLblCustomSoundVolumeNotes { get { return m_SiLblCustomSoundVolumeNotes; } set { m_SiLblCustomSoundVolumeNotes = value; } }
        /// <summary>
        /// The delete caption is separate from the delete-notes caption two lines up. They are
        /// different fields, so they can hold different text and must be assigned separately.
        /// </summary>
        public string SiLblCustomSoundDelete { get { return m_SiLblCustomSoundDelete; } set { m_SiLblCustomSoundDelete = value; } }
        /// <summary>
        /// The file-notes caption stands apart from the numbered file captions that follow. Nothing
        /// here combines it with them or prefixes it to them.
        /// </summary>
        public string SiLblCustomSoundFileNotes { get { return m_SiLblCustomSoundFileNotes; } set { m_SiLblCustomSoundFileNotes = value; } }
        /// <summary>
        /// The numbered file captions run 1, 2, 3, 4, 5A, 5B, 6, 7, eight properties in all. Each
        /// is its own field rather than an array element, so a caller has to address them by name
        /// and cannot loop over them by index.
        /// </summary>
        public string SiLblCustomSoundFile1 { get { return m_SiLblCustomSoundFile1; } set { m_SiLblCustomSoundFile1 = value; } }
        /// <summary>
        /// This is the caption for file two. It is stored and returned independently of file one,
        /// so assigning file one never fills in file two.
        /// </summary>
        public string SiLblCustomSoundFile2 { get { return m_SiLblCustomSoundFile2; } set { m_SiLblCustomSoundFile2 = value; } }
        /// <summary>
        /// This is the caption for file three, a plain field read and write with no link to its
        /// neighbours.
        /// </summary>
        public string SiLblCustomSoundFile3 { get { return m_SiLblCustomSoundFile3; } set { m_SiLblCustomSoundFile3 = value; } }
        /// <summary>
        /// This is the caption for file four. It is the last number before the sequence splits at
        /// five.
        /// </summary>
        public string SiLblCustomSoundFile4 { get { return m_SiLblCustomSoundFile4; } set { m_SiLblCustomSoundFile4 = value; } }
        /// <summary>
        /// Number five is split into 5A and 5B, two independent properties, and there is no
        /// SiLblCustomSoundFile5 member. Mapping the file number five to a caption therefore means
        /// choosing either 5A or 5B.
        /// </summary>
        public string SiLblCustomSoundFile5A { get { return m_SiLblCustomSoundFile5A; } set { m_SiLblCustomSoundFile5A = value; } }
        /// <summary>
        /// The 5B caption keeps a value apart from 5A. Setting 5A to some text leaves 5B holding
        /// whatever it held before.
        /// </summary>
        public string SiLblCustomSoundFile5B { get { return m_SiLblCustomSoundFile5B; } set { m_SiLblCustomSoundFile5B = value; } }
        /// <summary>
        /// This is the caption for file six. The numbering resumes after the 5A and 5B pair, so six
        /// is the seventh file caption in declaration order.
        /// </summary>
        public string SiLblCustomSoundFile6 { get { return m_SiLblCustomSoundFile6; } set { m_SiLblCustomSoundFile6 = value; } }
        /// <summary>
        /// This is the caption for file seven, the last of the eight numbered file captions, and it
        /// is read and written like the others with no validation.
        /// </summary>
        public string SiLblCustomSoundFile7 { get { return m_SiLblCustomSoundFile7; } set { m_SiLblCustomSoundFile7 = value; } }

        // 入力設定
        /// <summary>
        /// CuLblInTermInputSettingNumberのプロパティ
        /// 入力番号設定
        /// </summary>
        public string CuLblInTermInputSettingNumber { get { return m_CuLblInTermInputSettingNumber; } set { m_CuLblInTermInputSettingNumber = value; } }
        /// <summary>
        /// CuLblInTermTerminalNameのプロパティ
        /// 名称
        /// </summary>
        public string CuLblInTermTerminalName { get { return m_CuLblInTermTerminalName; } set { m_CuLblInTermTerminalName = value; } }
        /// <summary>
        /// CuLblInTermSelectFunctionのプロパティ
        /// 機能選択
        /// </summary>
        public string CuLblInTermSelectFunction { get { return m_CuLblInTermSelectFunction; } set { m_CuLblInTermSelectFunction = value; } }
        /// <summary>
        /// CuLblInTermRdoFunctionNoneのプロパティ
        /// なし
        /// </summary>
        public string CuLblInTermRdoFunctionNone { get { return m_CuLblInTermRdoFunctionNone; } set { m_CuLblInTermRdoFunctionNone = value; } }
        /// <summary>
        /// CuLblInTermRdoCallingのプロパティ
        /// 呼出し入力
        /// </summary>
        public string CuLblInTermRdoCalling { get { return m_CuLblInTermRdoCalling; } set { m_CuLblInTermRdoCalling = value; } }
        /// <summary>
        /// CuLblInTermRdoCallResponseのプロパティ
        /// 呼出応答
        /// </summary>
        public string CuLblInTermRdoCallResponse { get { return m_CuLblInTermRdoCallResponse; } set { m_CuLblInTermRdoCallResponse = value; } }
        /// <summary>
        /// CuLblInTermRdoPagingのプロパティ
        /// ページング入力
        /// </summary>
        public string CuLblInTermRdoPaging { get { return m_CuLblInTermRdoPaging; } set { m_CuLblInTermRdoPaging = value; } }
        /// <summary>
        /// CuLblInTermRdoMessagePagingのプロパティ
        /// メッセージページング入力
        /// </summary>
        public string CuLblInTermRdoMessagePaging { get { return m_CuLblInTermRdoMessagePaging; } set { m_CuLblInTermRdoMessagePaging = value; } }
        /// <summary>
        /// CuLblInTermRdoInputPagingのプロパティ
        /// 入力ページング時
        /// </summary>
        public string CuLblInTermRdoInputPaging { get { return m_CuLblInTermRdoInputPaging; } set { m_CuLblInTermRdoInputPaging = value; } }
        /// <summary>
        /// CuLblInTermRdoLcdBackLightのプロパティ
        /// LCD・バックライト点灯
        /// </summary>
        public string CuLblInTermRdoLcdBackLight { get { return m_CuLblInTermRdoLcdBackLight; } set { m_CuLblInTermRdoLcdBackLight = value; } }
        /// <summary>
        /// CuLblInTermRdoRevolvingLightのプロパティ
        /// 回転灯点灯
        /// </summary>
        public string CuLblInTermRdoRevolvingLight { get { return m_CuLblInTermRdoRevolvingLight; } set { m_CuLblInTermRdoRevolvingLight = value; } }
        /// <summary>
        /// CuLblInTermRdoToiletIndicatorのプロパティ
        /// トイレ表示灯点灯
        /// </summary>
        public string CuLblInTermRdoToiletIndicator { get { return m_CuLblInTermRdoToiletIndicator; } set { m_CuLblInTermRdoToiletIndicator = value; } }
        /// <summary>
        /// CuLblInTermRdoApiLinkのプロパティ
        /// API連動
        /// </summary>
        public string CuLblInTermRdoApiLink { get { return m_CuLblInTermRdoApiLink; } set { m_CuLblInTermRdoApiLink = value; } }
        /// <summary>
        /// CuLblInTermCallingNotesのプロパティ
        /// 詳細設定は「入力機能選択」でボタンを押すと画面が表示されます。
        /// </summary>
        public string CuLblInTermCallingNotes { get { return m_CuLblInTermCallingNotes; } set { m_CuLblInTermCallingNotes = value; } }
        /// <summary>
        /// CuLblInTermPagingNotes1のプロパティ
        /// 詳細設定は「入力機能選択」でボタンを押すと画面が表示されます。
        /// </summary>
        public string CuLblInTermPagingNotes1 { get { return m_CuLblInTermPagingNotes1; } set { m_CuLblInTermPagingNotes1 = value; } }
        /// <summary>
        /// CuLblInTermPagingNotes2のプロパティ
        /// 詳細設定は「入力機能選択」でボタンを押すと画面が表示されます。
        /// </summary>
        public string CuLblInTermPagingNotes2 { get { return m_CuLblInTermPagingNotes2; } set { m_CuLblInTermPagingNotes2 = value; } }
        /// <summary>
        /// CuLblInTermDetectionMethodのプロパティ
        /// 検出方法
        /// </summary>
        public string CuLblInTermDetectionMethod { get { return m_CuLblInTermDetectionMethod; } set { m_CuLblInTermDetectionMethod = value; } }
        /// <summary>
        /// CuLblInTermRdoMakeのプロパティ
        /// メイク優先
        /// </summary>
        public string CuLblInTermRdoMake { get { return m_CuLblInTermRdoMake; } set { m_CuLblInTermRdoMake = value; } }
        /// <summary>
        /// CuLblInTermRdoBreakのプロパティ
        /// ブレイク優先
        /// </summary>
        public string CuLblInTermRdoBreak { get { return m_CuLblInTermRdoBreak; } set { m_CuLblInTermRdoBreak = value; } }
        /// <summary>
        /// CuLblInTermConfirmTimeUnitのプロパティ
        /// ms
        /// </summary>
        public string CuLblInTermConfirmTimeUnit { get { return m_CuLblInTermConfirmTimeUnit; } set { m_CuLblInTermConfirmTimeUnit = value; } }
    }
}
