/*
 * Shared constants for talking to terminals over the transmission protocol: field byte sizes and
 * offsets, four-character hex message-type codes for requests and their responses, result and
 * status codes, settings-key names, and two enums. Each response code is its request code with the
 * second character turned from 0 to 1, for example "000a" becomes "010A". Request codes use
 * lowercase hex letters and response codes uppercase, so any comparison across the two sets
 * depends on letter case. The aliases near the end reuse earlier values, so editing a base
 * constant moves its alias with it. Because these are const, their values are compiled into every
 * caller, and a change needs each user rebuilt.
 */
namespace SupportTool.Transmissions {
  /// <summary>
  /// Every member is a const or a nested enum, so all of them are reached as TransConst.X without
  /// an instance.
  /// </summary>
  public class TransConst {
    /// <summary>
    /// メッセージ区切り文字
    /// </summary>
    public const string MESSAGE_SEPARATOR = "&&&";

    /// <summary>
    /// IPアドレス区切り文字
    /// </summary>
    public const string IP_SEPARETOR = ".";

    /// <summary>
    /// IPv6アドレス区切り文字
    /// </summary>
    public const string IPv6_SEPARETOR = ":";


    #region "端末ネットワーク設定要求(TermSearchReq)のバイトサイズ定義"
    /// <summary>
    /// 端末ネットワーク設定要求(IPv4)の端末番号開始位置位置
    /// </summary>
    public const int TERM_SEARCH_RESP_DEVICE_NO_START_IPV4 = 23;

    /// <summary>
    /// 端末ネットワーク設定要求(IPv6)の端末番号開始位置位置
    /// </summary>
    public const int TERM_SEARCH_RESP_DEVICE_NO_START_IPV6 = 27;
    #endregion

    #region "端末ネットワーク設定応答(TermSearchResp)のバイトサイズ定義"
    /// <summary>
    /// 端末名のバイト数
    /// </summary>
    public const int TERMNAME_BYTESIZE = 73;

    /// <summary>
    /// 端末番号のバイト数
    /// </summary>
    public const int DEVICE_NO_BYTESIZE = 2;

    /// <summary>
    /// ホスト名のバイト数
    /// </summary>
    public const int HOSTNAME_BYTESIZE = 64;

    /// <summary>
    /// IPアドレスのバイト数
    /// </summary>
    public const int IPADRESS_BYTESIZE = 16;

    /// <summary>
    /// MACアドレスのバイト数
    /// </summary>
    public const int MACADDRESS_BYTESIZE = 6;

    /// <summary>
    /// サブネットマスクのバイト数
    /// </summary>
    public const int SUBNETMASK_BYTESIZE = 4;

    /// <summary>
    /// デフォルトゲートウェイのバイト数
    /// </summary>
    public const int GATEWAY_BYTESIZE = 16;

    /// <summary>
    /// IPバージョンのバイト数
    /// </summary>
    public const int IPVERSION_BYTESIZE = 1;
    #endregion

    #region "ネットワーク設定受入通信(NetworkSetReq)のバイトサイズ定義"
    /// <summary>
    /// ポート番号のバイト数
    /// </summary>
    public const int PORT_BYTESIZE = 2;

    /// <summary>
    /// メッセージ種別のバイト数
    /// </summary>
    public const int MESSAGETYPE_BYTESIZE = 2;
    #endregion

    #region ファームウェア更新を行う前に情報を取得するFTPバイトサイズ定義
    /// <summary>
    /// ファイル名のバイト数
    /// </summary>
    public const int FILENAME_BYTESIZE = 64;

    /// <summary>
    /// 着信オプションの画像ファイル名のバイト数
    /// </summary>
    public const int RECEIPT_IMAGE_FILENAME_BYTESIZE = 63;

    /// <summary>
    /// サウンド名のバイト数
    /// </summary>
    public const int SOUNDFILENAME_BYTESIZE = 127;

    /// <summary>
    /// FTP接続伝送の制約IDのバイト数
    /// </summary>
    public const int ID_BYTESIZE = 44;

    /// <summary>
    /// FTP接続伝送の制約Password
    /// </summary>
    public const int PASS_BYTESIZE = 44;

    /// <summary>
    /// メッセージサイズバイト数
    /// </summary>
    public const int MESSAGESIZE_BYTESIZE = 4;

    /// <summary>
    /// FTP接続伝送伝送受信電文基本バイト数
    /// </summary>
    public const int FTP_RECIEVE_BYTESIZE = 52;
    #endregion

    #region "SIF伝送要求(SetReq)のバイトサイズ定義"
    /// <summary>
    /// 端末動作モード
    /// </summary>
    public const int EXEC_MODE = 1;

    /// <summary>
    /// 基本設定情報更新要求
    /// </summary>
    public const int UPDATE_DATA = 1;

    /// <summary>
    /// パラメータ選択
    /// </summary>
    public const int SIF_SET_KIND = 1;

    /// <summary>
    /// サーバ証明書作成要求用パラメータ要求CSRの国コード
    /// </summary>
    public const int CSR_COUNTRY_CODE = 2;

    /// <summary>
    /// サーバ証明書作成要求用パラメータ要求CSRの都道府県
    /// </summary>
    public const int CSR_STATE_OR_PROVINCE_NAME = 128;

    /// <summary>
    /// サーバ証明書作成要求用パラメータ要求CSRの地域
    /// </summary>
    public const int CSR_LOCALITY_NAME = 128;

    /// <summary>
    /// サーバ証明書作成要求用パラメータ要求CSRの会社名
    /// </summary>
    public const int CSR_ORGANIZATION_NAME = 64;

    /// <summary>
    /// サーバ証明書作成要求用パラメータ要求CSRの部署名
    /// </summary>
    public const int CSR_ORGANIZATIONAL_UNIT_NAME = 64;

    /// <summary>
    /// サーバ証明書作成要求用パラメータ要求CSRのコモン名
    /// </summary>
    public const int CSR_COMMON_NAME = 64;

    /// <summary>
    /// サーバ証明書作成要求用パラメータ要求CSRの名前
    /// </summary>
    public const int CSR_NAME = 64;

    /// <summary>
    /// サーバ証明書配布要求用パラメータ要求SIFの種別
    /// </summary>
    public const int CERTIFICATE_SET_KIND = 1;

    /// <summary>
    /// サーバ証明書配布要求用パラメータ要求SIFの名前
    /// </summary>
    public const int CERTIFICATE_NAME = 64;

    /// <summary>
    /// サーバ証明書要求用パラメータ要求SIFのｶﾒﾗﾒｰｶ名
    /// </summary>
    public const int CAMERA_MAKER_NAME = 128;

    /// <summary>
    /// ｻｰﾊﾞ証明書要求用ﾊﾟﾗﾒｰﾀ要求SIFのｶﾒﾗ機種名
    /// </summary>
    public const int CAMERA_MODEL_NUMBER = 128;

    /// <summary>
    /// ｻｰﾊﾞ証明書要求用ﾊﾟﾗﾒｰﾀ要求SIFのﾌﾟﾛﾌｧｲﾙ名
    /// </summary>
    public const int CAMERA_PROFILE_NAME = 65;

    /// <summary>
    /// ｻｰﾊﾞ証明書要求用ﾊﾟﾗﾒｰﾀ要求SIFのﾄﾋﾟｯｸ
    /// </summary>
    public const int CAMERA_EVENT_TOPIC = 256;

    /// <summary>
    /// セキュリティ情報更新要求要求用パラメータ要求SIFの更新種別
    /// </summary>
    public const int SECURITY_SET_PARAM = 1;

    /// <summary>
    /// セキュリティ情報更新要求要求用パラメータ要求SIFの更新指定
    /// </summary>
    public const int SECURITY_SET_OPTION = 1;

    /// <summary>
    /// SupportTool version
    /// </summary>
    public const int TOOL_VERSION = 4;
    #endregion

    /// <summary>
    /// 初期化の種類(デフォルトデータ)
    /// </summary>
    public const short INI_Kind_Dafault = 0;

    /// <summary>
    /// 初期化の種類(ユーザーデータ
    /// </summary>
    public const short INI_Kind_User = 1;

    /// <summary>
    /// アップロードファイルの種類(SIF)
    /// </summary>
    public const short UL_SettingFile = 0;

    /// <summary>
    /// アップロードファイルの種類(SD)
    /// </summary>
    public const short UL_SoundFile = 1;

    /// <summary>
    /// アップロードファイルの種類(特殊レイアウト用PNG)
    /// </summary>
    public const short UL_ImageFile = 2;

    /// <summary>
    /// PNG分割種別(分割画像1)
    /// </summary>
    public const short PNG_FileDivision1 = 1;

    /// <summary>
    /// PNG分割種別(分割画像2)
    /// </summary>
    public const short PNG_FileDivision2 = 2;

    /// <summary>
    /// PNG分割種別(スペース)
    /// </summary>
    public const short PNG_FileDivisionSpace = 4;

    #region スケジュール設定パラメータ要求Parameterのバイトサイズ定義
    /// <summary>
    /// スケジュール設定更新要求のパラメータ要求SIFの設定選択
    /// </summary>
    public const int SCHEDULE_SET_KIND = 1;
    #endregion

    #region "SSH公開鍵登録要求(SetSSHPublicKeyReq)のバイトサイズ定義"
    /// <summary>
    /// SSH公開鍵のバイト数
    /// </summary>
    public const int PUB_KEY_BYTESIZE = 600;
    #endregion

    #region "メッセージ種別定義"

    /// <summary>
    /// 端末ネットワーク設定要求のメッセージ種別
    /// </summary>
    public const string MESSAGETYPE_TERMSEARCH = "0001";

    /// <summary>
    /// ネットワーク設定受入通信要求のメッセージ種別
    /// </summary>
    public const string MESSAGETYPE_NETWORKSET = "0002";

    /// <summary>
    /// ファームウェア更新を行う前に情報を取得する要求のメッセージ種別
    /// </summary>
    public const string MESSAGETYPE_FTPGET = "0003";

    /// <summary>
    /// ログ情報取得のメッセージ種別
    /// </summary>
    public const string MESSAGETYPE_LOGGET = "0005";

    /// <summary>
    /// ファームウェア更新ファイル取得の伝送メッセージ種別
    /// </summary>
    public const string MESSAGETYPE_FIRMWARE_UNZIP = "0006";

    /// <summary>
    /// ファームウェア更新解凍確認の伝送メッセージ種別
    /// </summary>
    public const string MESSAGETYPE_FIRMWARE_UNZIP_CONFIRM = "0007";

    /// <summary>
    /// ファームウェアファイルをコピーして上書きをファームウェア格納領域に上書きする要求のメッセージ種別
    /// </summary>
    public const string MESSAGETYPE_FIRMWARE_UPDATE = "0008";

    /// <summary>
    /// ファームウェア更新確認の伝送メッセージ種別
    /// </summary>
    public const string MESSAGETYPE_FIRMWARE_UPDATE_CONFIRM = "0009";

    /// <summary>
    /// SIF伝送要求のメッセージ種別
    /// </summary>
    public const string MESSAGETYPE_SETTING_UPDATE = "000a";

    /// <summary>
    /// SIFダウンロード要求要求のメッセージ種別
    /// </summary>
    public const string MESSAGETYPE_SETTING_DOWNLOAD = "000b";

    /// <summary>
    /// SIFダウンロード要求開始のメッセージ種別
    /// </summary>
    public const string MESSAGETYPE_SETTING_DOWNLOAD_FIX = "000c";

    /// <summary>
    /// 外部ネットワークカメラ取得要求のメッセージ種別
    /// </summary>
    public const string MESSAGETYPE_NETWORKCAMERA_GET = "000d";

    /// <summary>
    /// 警告通知確認要求のメッセージ種別
    /// </summary>
    public const string MESSAGETYPE_WARNING_CONFIRM = "000e";

    /// <summary>
    /// 初期化要求のメッセージ種別
    /// </summary>
    public const string MESSAGETYPE_TERMINAL_INI = "000f";

    /// <summary>
    /// 端末時刻設定要求のメッセージ種別
    /// </summary>
    public const string MESSAGETYPE_SET_TIME = "0010";

    /// <summary>
    /// 内蔵画像ファイル保存要求のメッセージ種別
    /// </summary>
    public const string MESSAGETYPE_GET_CAMERAIMAGE = "0011";

    /// <summary>
    /// 内蔵イベント画像取得要求のメッセージ種別
    /// </summary>
    public const string MESSAGETYPE_GET_CAMERAEVENT = "0012";

    /// <summary>
    /// SIF伝送要求のメッセージ種別
    /// </summary>
    public const string MESSAGETYPE_SIF_UPLOAD = "0013";

    /// <summary>
    /// SIFダウンロード要求要求のメッセージ種別
    /// </summary>
    public const string MESSAGETYPE_SIF_DOWNLOAD = "0014";

    /// <summary>
    /// ネットワーク設定受入通信要求のメッセージ種別
    /// </summary>
    public const string MESSAGETYPE_NETWORKSET_VER2 = "0016";

    /// <summary>
    /// 録音ファイル取得要求のメッセージ種別
    /// </summary>
    public const string MESSAGETYPE_SOUNDFILELIST_DOWNLOAD = "0019";

    /// <summary>
    /// スケジュール設定更新　要求のメッセージ種別
    /// </summary>
    public const string MESSAGETYPE_SCHEDULE_UPDATE = "001a";

    /// <summary>
    /// スケジュール設定ダウンロード　要求のメッセージ種別
    /// </summary>
    public const string MESSAGETYPE_SCHEDULE_DOWNLOAD = "001b";

    /// <summary>
    /// 特殊レイアウト用PNGファイル登録要求のメッセージ種別
    /// </summary>
    public const string MESSAGETYPE_PNG_UPLOAD = "001c";

    /// <summary>
    /// 特殊レイアウト用PNGファイルダウンロード要求のメッセージ種別
    /// </summary>
    public const string MESSAGETYPE_PNG_DOWNLOAD = "001d";

    /// <summary>
    /// セキュリティ情報更新要のメッセージ種別
    /// </summary>
    public const string MESSAGETYPE_SECURITY_UPDATE = "001e";

    /// <summary>
    /// メール送信テスト要求のメッセージ種別
    /// </summary>
    public const string MESSAGETYPE_MAIL_SEND_TEST = "001f";
    /// <summary>
    /// サーバ証明書作成要求のメッセージ種別
    /// </summary>
    public const string MESSAGETYPE_CSR_CREATE = "0020";

    /// <summary>
    /// サーバ証明書配布要求のメッセージ種別
    /// </summary>
    public const string MESSAGETYPE_CERTIFICATE_REGIST = "0021";

    /// <summary>
    /// 内蔵画像ファイル保存要求(詳細)のメッセージ種別
    /// </summary>
    public const string MESSAGETYPE_GET_CAMERAIMAGE_VER2 = "0027";

    /// <summary>
    /// 内蔵イベント画像取得要求(詳細)のメッセージ種別
    /// </summary>
    public const string MESSAGETYPE_GET_CAMERAEVENT_VER2 = "0028";

    /// <summary>
    /// SIF伝送要求(詳細)のメッセージ種別
    /// </summary>
    public const string MESSAGETYPE_SETTING_UPDATE_VER2 = "0031";

    /// <summary>
    /// SIFダウンロード要求要求(詳細)のメッセージ種別
    /// </summary>
    public const string MESSAGETYPE_SETTING_DOWNLOAD_VER2 = "0032";

    /// <summary>
    /// アップデートファイル取得要求 試験SWバージョン対応のメッセージ種別
    /// </summary>
    public const string MESSAGETYPE_FTPGET_VER3 = "0033";

    /// <summary>
    /// SSH公開鍵登録要求のメッセージ種別
    /// </summary>
    public const string MESSAGETYPE_SET_SSH_PUB_KEY = "0050";

    /// <summary>
    /// PubKeyAuthentication無効化要求のメッセージ種別
    /// </summary>
    public const string MESSAGETYPE_DEL_SSH_PUB_KEY = "0051";

    /// <summary>
    /// ﾌｧｰﾑｳｪｱ取得時の端末動作検証用パラメータ要求SIFの通常動作
    /// </summary>
    public const string MESSAGETYPE_EXEC_MODE_NORM = "00";

    /// <summary>
    /// ﾌｧｰﾑｳｪｱ取得時の端末動作検証用パラメータ要求SIFの動作失敗通知
    /// </summary>
    public const string MESSAGETYPE_EXEC_MODE_FAILURE = "01";

    /// <summary>
    /// メール送信テスト時の通話用ＳＤカード未挿入時のとき
    /// </summary>
    public const string MESSAGETYPE_SDCARD_NOREF = "00";

    /// <summary>
    /// メール送信テスト時の通話用ＳＤカード挿入時のとき
    /// </summary>
    public const string MESSAGETYPE_SDCARD_REF = "01";

    /// <summary>
    /// ｻｰﾊﾞ証明書要求用ﾊﾟﾗﾒｰﾀ要求用SIFの証明書種類(SIF)
    /// </summary>
    public const string PARAM_TYPE_SIFINI = "02";

    /// <summary>
    /// ｻｰﾊﾞ証明書要求用ﾊﾟﾗﾒｰﾀ要求用SIFの証明書種類(SIFCONF)
    /// </summary>
    public const string PARAM_TYPE_SIFCONFINI = "01";

    /// <summary>
    /// サーバ証明書要求用パラメータ要求SIFの証明書種類(CAデータ)
    /// </summary>
    public const string PARAM_TYPE_CA_AUTH = "01";

    /// <summary>
    /// サーバ証明書要求用パラメータ要求SIFの証明書種類(クライアント証明書)
    /// </summary>
    public const string PARAM_TYPE_CLIENT_AUTH = "02";

    /// <summary>
    /// サーバ証明書要求用パラメータ要求SIFの証明書種類(プライベート鍵)
    /// </summary>
    public const string PARAM_TYPE_CLIENT_PRI = "04";

    /// <summary>
    /// サーバ証明書要求用パラメータ要求SIFの更新指定(追加、更新)
    /// </summary>
    public const string OPTION_TYPE_UPDATE = "01";

    /// <summary>
    /// サーバ証明書要求用パラメータ要求SIFの更新指定(削除)
    /// </summary>
    public const string OPTION_TYPE_DELETE = "02";

    /// <summary>
    /// 証明書配布要求用パラメータ要求SIFの配布データ種別(CAデータ)
    /// </summary>
    public const short MODIFY_TYPE_CA = 1;

    /// <summary>
    /// 証明書配布要求用パラメータ要求SIFの配布データ種別(クライアント証明書データ)
    /// </summary>
    public const short MODIFY_TYPE_CLI = 2;

    /// <summary>
    /// 証明書配布要求用パラメータ要求SIFの配布データ種別(プライベート鍵データ)
    /// </summary>
    public const short MODIFY_TYPE_KEY = 4;

    /// <summary>
    /// 配布証明書情報要求SIFの証明書種類(サーバ証明書)
    /// </summary>
    public const short CERT_KIND_SRV = 1;

    /// <summary>
    /// 配布証明書情報要求SIFの証明書種類(CAデータ)
    /// </summary>
    public const short CERT_KIND_CA = 2;

    /// <summary>
    /// スケジュール設定更新用パラメータ要求SIFの設定指定(出力端末)
    /// </summary>
    public const short SCHEDULE_SET_OPTION_OUTPUTTERMINAL = 1;

    /// <summary>
    /// スケジュール設定更新用パラメータ要求SIFの設定指定(呼出グループ切替設定)
    /// </summary>
    public const short SCHEDULE_SET_OPTION_CALLGROUPSWITCH = 2;

    /// <summary>
    /// スケジュール設定更新用パラメータ要求SIFの設定指定(録音設定)
    /// </summary>
    public const short SCHEDULE_SET_OPTION_RECORDSETTING = 4;

    /// <summary>
    /// スケジュール設定更新用パラメータ要求SIFの設定指定(チャイム設定)
    /// </summary>
    public const short SCHEDULE_SET_OPTION_CHIME = 8;

    /// <summary>
    /// スケジュール設定更新用パラメータ要求SIFの設定指定(外線転送設定)
    /// </summary>
    public const short SCHEDULE_SET_OPTION_TRANSFER = 16;
    #endregion

    #region レスポンス用メッセージ種別定義

    /// <summary>
    /// 未対応のレスポンス用メッセージ種別
    /// </summary>
    public const string MESSAGETYPE_RESPONSE_UNSUPPORTED = "0000";

    /// <summary>
    /// 端末ネットワーク設定応答のレスポンス用メッセージ種別
    /// </summary>
    public const string MESSAGETYPE_RESPONSE_TERMSEARCH = "0101";

    /// <summary>
    /// ネットワーク設定受入通信応答のレスポンス用メッセージ種別
    /// </summary>
    public const string MESSAGETYPE_RESPONSE_NETWORKSET = "0102";

    /// <summary>
    /// ファームウェア更新を行う前に情報を取得する応答のレスポンス用メッセージ種別
    /// </summary>
    public const string MESSAGETYPE_RESPONSE_FTPGET = "0103";

    /// <summary>
    /// ログ情報取得応答のレスポンス用メッセージ種別
    /// </summary>
    public const string MESSAGETYPE_RESPONSE_AUTHGET = "0104";

    /// <summary>
    /// ログ情報取得応答のレスポンス用メッセージ種別
    /// </summary>
    public const string MESSAGETYPE_RESPONSE_LOGGET = "0105";

    /// <summary>
    /// ファームウェア更新ファイル取得の応答レスポンス用メッセージ種別
    /// </summary>
    public const string MESSAGETYPE_RESPONSE_FIRMWARE_UNZIP = "0106";

    /// <summary>
    /// ファームウェア更新解凍確認の応答レスポンス用メッセージ種別
    /// </summary>
    public const string MESSAGETYPE_RESPONSE_FIRMWARE_UNZIP_CONFIRM = "0107";

    /// <summary>
    /// ファームウェアファイルをコピーして上書きをファームウェア格納領域に上書きする応答のレスポンス用メッセージ種別
    /// </summary>
    public const string MESSAGETYPE_RESPONSE_FIRMWARE_UPDATE = "0108";

    /// <summary>
    /// ファームウェア更新確認の応答レスポンス用メッセージ種別
    /// </summary>
    public const string MESSAGETYPE_RESPONSE_FIRMWARE_UPDATE_CONFIRM = "0109";

    /// <summary>
    /// SIF伝送応答のレスポンス用メッセージ種別
    /// </summary>
    public const string MESSAGETYPE_RESPONSE_SETTING_UPDATE = "010A";

    /// <summary>
    /// SIFダウンロード要求応答のレスポンス用メッセージ種別
    /// </summary>
    public const string MESSAGETYPE_RESPONSE_SETTING_DOWNLOAD = "010B";

    /// <summary>
    /// SIFダウンロード要求応答のレスポンス用メッセージ種別
    /// </summary>
    public const string MESSAGETYPE_RESPONSE_SETTING_DOWNLOAD_FIX = "010C";

    /// <summary>
    /// 外部ネットワークカメラ取得応答のレスポンス用メッセージ種別
    /// </summary>
    public const string MESSAGETYPE_RESPONSE_NETWORKCAMERA_GET = "010D";

    /// <summary>
    /// 警告通知確認応答のレスポンス用メッセージ種別
    /// </summary>
    public const string MESSAGETYPE_RESPONSE_WARNING_CONFIRM = "010E";

    /// <summary>
    /// 初期化応答のレスポンス用メッセージ種別
    /// </summary>
    public const string MESSAGETYPE_RESPONSE_TERMINAL_INI = "010F";

    /// <summary>
    /// 端末時刻設定応答のレスポンス用メッセージ種別
    /// </summary>
    public const string MESSAGETYPE_RESPONSE_SET_TIME = "0110";

    /// <summary>
    /// 内蔵画像ファイル保存要求応答のレスポンス用メッセージ種別
    /// </summary>
    public const string MESSAGETYPE_RESPONSE_GET_CAMERAIMAGE = "0111";

    /// <summary>
    /// 内蔵イベント画像取得要求応答のレスポンス用メッセージ種別
    /// </summary>
    public const string MESSAGETYPE_RESPONSE_GET_CAMERAEVENT = "0112";

    /// <summary>
    /// SIF更新応答のレスポンス用メッセージ種別
    /// </summary>
    public const string MESSAGETYPE_RESPONSE_SIF_UPDATE = "0113";

    /// <summary>
    /// SIFダウンロード要求応答のレスポンス用メッセージ種別
    /// </summary>
    public const string MESSAGETYPE_RESPONSE_SIF_DOWNLOAD = "0114";

    /// <summary>
    /// ネットワーク設定受入通信応答のレスポンス用メッセージ種別
    /// </summary>
    public const string MESSAGETYPE_RESPONSE_NETWORKSET_VER2 = "0116";

    /// <summary>
    /// 録音ファイル取得応答のレスポンス用メッセージ種別
    /// </summary>
    public const string MESSAGETYPE_RESPONSE_SOUNDFILELIST_DOWNLOAD = "0119";

    /// <summary>
    /// スケジュール設定更新応答のレスポンス用メッセージ種別
    /// </summary>
    public const string MESSAGETYPE_RESPONSE_SCHEDULE_UPDATE = "011A";

    /// <summary>
    /// スケジュール設定ダウンロード　応答のレスポンス用メッセージ種別
    /// </summary>
    public const string MESSAGETYPE_RESPONSE_SCHEDULE_DOWNLOAD = "011B";

    /// <summary>
    /// 特殊レイアウト用PNGファイル登録応答のレスポンス用メッセージ種別
    /// </summary>
    public const string MESSAGETYPE_RESPONSE_PNG_UPDATE = "011C";

    /// <summary>
    /// 特殊レイアウト用PNGファイルダウンロード応答のレスポンス用メッセージ種別
    /// </summary>
    public const string MESSAGETYPE_RESPONSE_PNG_DOWNLOAD = "011D";

    /// <summary>
    /// セキュリティ情報更新応答のレスポンス用メッセージ種別
    /// </summary>
    public const string MESSAGETYPE_RESPONSE_SECURITY_UPDATE = "011E";

    /// <summary>
    /// メール送信テスト要求応答のレスポンス用メッセージ種別
    /// </summary>
    public const string MESSAGETYPE_RESPONSE_MAIL_SEND_TEST = "011F";
    /// <summary>
    /// サーバ証明書作成応答のレスポンス用メッセージ種別応答のレスポンス用メッセージ種別
    /// </summary>
    public const string MESSAGETYPE_RESPONSE_CSR_CREATE = "0120";

    /// <summary>
    /// サーバ証明書配布応答のレスポンス用メッセージ種別
    /// </summary>
    public const string MESSAGETYPE_RESPONSE_CERTIFICATE_REGIST = "0121";

    /// <summary>
    /// 内蔵画像ファイル保存要求(詳細)のレスポンス用メッセージ種別
    /// </summary>
    public const string MESSAGETYPE_RESPONSE_GET_CAMERAIMAGE_VER2 = "0127";

    /// <summary>
    /// 内蔵イベント画像取得要求(詳細)のレスポンス用メッセージ種別
    /// </summary>
    public const string MESSAGETYPE_RESPONSE_GET_CAMERAEVENT_VER2 = "0128";

    /// <summary>
    /// ファームウェア更新を行う前に情報を取得する応答(詳細)のレスポンス用メッセージ種別
    /// </summary>
    public const string MESSAGETYPE_RESPONSE_FTPGET_VER2 = "0130";

    /// <summary>
    /// SIF伝送応答のレスポンス用メッセージ種別(詳細)
    /// </summary>
    public const string MESSAGETYPE_RESPONSE_SETTING_UPDATE_VER2 = "0131";

    /// <summary>
    /// SIFダウンロード要求応答のレスポンス用メッセージ種別(詳細)
    /// </summary>
    public const string MESSAGETYPE_RESPONSE_SETTING_DOWNLOAD_VER2 = "0132";

    /// <summary>
    /// アップデートファイル取得要求 試験SWバージョン対応応答のレスポンス用メッセージ種別
    /// </summary>
    public const string MESSAGETYPE_RESPONSE_FTPGET_VER3 = "0133";

    /// <summary>
    /// SSH公開鍵登録応答のレスポンス用メッセージ種別
    /// </summary>
    public const string MESSAGETYPE_RESPONSE_SET_SSH_PUB_KEY = "0150";

    /// <summary>
    /// PubKeyAuthentication無効化応答のレスポンス用メッセージ種別
    /// </summary>
    public const string MESSAGETYPE_RESPONSE_DEL_SSH_PUB_KEY = "0151";
    #endregion

    #region 応答結果定義
    /// <summary>
    /// 警告判定結果の成功
    /// </summary>
    public const string EXEC_RESULT_SUCCESS = "0000";

    /// <summary>
    /// 警告判定結果の失敗
    /// </summary>
    public const string EXEC_RESULT_FAILURE = "0001";

    /// <summary>
    /// 端末保護用パスワード等が不一致
    /// </summary>
    public const string EXEC_INEQUALITY_IDPW = "0002";
    #endregion

    #region 更新状態定義

    /// <summary>
    /// 更新状態定義(解凍状態)
    /// </summary>
    public const string UPDATE_STATUS_UNZIPING = "0000";

    /// <summary>
    /// 更新状態定義(解凍完了状態)
    /// </summary>
    public const string UPDATE_STATUS_UNZIPCOMP = "0001";

    /// <summary>
    /// 更新状態定義(更新完了状態)
    /// </summary>
    public const string UPDATE_STATUS_UPDATECOMP = "100";

    /// <summary>
    /// 更新状態定義(更新失敗時)
    /// </summary>
    public const string UPDATE_STATUS_UPDATEFAIL = "65535";

    /// <summary>
    /// 警告通知確認応答の警告ファイル状態(異常なし)
    /// </summary>
    public const string WARNING_CONFIRM_NONE = "00";

    /// <summary>
    /// 警告通知確認応答の警告ファイル状態(異常あり)
    /// </summary>
    public const string WARNING_CONFIRM_FAILURE = "01";
    #endregion

    /// <summary>
    /// ネットワーク設定受入通信の結果(成功)
    /// </summary>
    public const string NETWORKSET_RESULT_SUCCESS = "00";

    #region "端末ネットワーク設定応答"

    /// <summary>
    /// ネットワーク設定受入通信の結果(失敗)
    /// </summary>
    public const string NETWORKSET_RESULT_FAILURE = "01";

    /// <summary>
    /// デフォルトゲートウェイが未設定
    /// </summary>
    public const string NETWORKSET_RESULT_NODEFAULT = "07";

    /// <summary>
    /// IPv4を使う設定
    /// </summary>
    public const string IPVERSION_V4 = "0";

    /// <summary>
    /// IPv6を使う設定
    /// </summary>
    public const string IPVERSION_V6 = "1";

    #region Ver3.9 IPv4/IPv6DHCP対応
    /// <summary>
    /// IPv4(DHCP)を使う設定
    /// </summary>
    public const string IPVERSION_V4_DHCP = "2";

    /// <summary>
    /// IPv6(DHCP)を使う設定
    /// </summary>
    public const string IPVERSION_V6_DHCP = "3";
    #endregion

    /// <summary>
    /// IPv6(ステートレス・マニュアル)を使う設定
    /// </summary>
    public const string IPVERSION_V6_STATELESS = "4";
    #endregion

    #region "SIF伝送応答（SetRep）"
    /// <summary>
    /// ﾌｧｰﾑｳｪｱ取得時の端末動作検証用パラメータﾌｧｲﾙの基本設定情報
    /// </summary>
    public const string UPDATE_TYPE_BASEDATAINFO = "01";

    /// <summary>
    /// ﾌｧｰﾑｳｪｱ取得時の端末動作検証用パラメータﾌｧｲﾙのシステム機能情報
    /// </summary>
    public const string UPDATE_TYPE_SYSTEMINFO = "02";

    /// <summary>
    /// ﾌｧｰﾑｳｪｱ取得時の端末動作検証用パラメータﾌｧｲﾙのネットワーク設定情報
    /// </summary>
    public const string UPDATE_TYPE_NETWORKSETTING = "03";

    /// <summary>
    /// ﾌｧｰﾑｳｪｱ取得時の端末動作検証用パラメータﾌｧｲﾙの着信音情報
    /// </summary>
    public const string UPDATE_TYPE_RINGTONE = "04";

    /// <summary>
    /// ﾌｧｰﾑｳｪｱ取得時の端末動作検証用パラメータﾌｧｲﾙの呼出設定情報
    /// </summary>
    public const string UPDATE_TYPE_CALLSETTING = "05";

    /// <summary>
    /// ﾌｧｰﾑｳｪｱ取得時の端末動作検証用パラメータﾌｧｲﾙの本体設備情報
    /// </summary>
    public const string UPDATE_TYPE_BODYEQUIPMENT = "06";

    /// <summary>
    /// ﾌｧｰﾑｳｪｱ取得時の端末動作検証用パラメータﾌｧｲﾙの機能設定情報
    /// </summary>
    public const string UPDATE_TYPE_FUNCTIONSETTING = "07";

    /// <summary>
    /// ﾌｧｰﾑｳｪｱ取得時の端末動作検証用パラメータﾌｧｲﾙの保守情報
    /// </summary>
    public const string UPDATE_TYPE_MAINTENANCE = "08";

    /// <summary>
    /// ﾌｧｰﾑｳｪｱ取得時の端末動作検証用パラメータﾌｧｲﾙの全項目情報
    /// </summary>
    public const string UPDATE_TYPE_ALLINFO = "0B";
    #endregion
    /// <summary>
    /// プロトコルタイプ　TCP
    /// </summary>
    public const string ProtocolType_TCP = "TCP";

    /// <summary>
    /// プロトコルタイプ　UDP
    /// </summary>
    public const string ProtocolType_UDP = "UDP";

    /// <summary>
    /// SupportTool version
    /// </summary>

    public const string SupportTool_Version = "1.00";

    #region 要求電文の作成・応答の解析で使う定義
    /// <summary>
    /// 要求コマンド（MESSAGETYPE_* と同じ値）
    /// </summary>
    public const string COMMAND_MSGTYPE_SEARCH = MESSAGETYPE_TERMSEARCH;
    /// <summary>
    /// Resolves to "0002"; the version-two network-setting request on the next line is a separate
    /// code, "0016", answered by "0116" rather than "0102".
    /// </summary>
    public const string COMMAND_MSGTYPE_NETWORK_SET = MESSAGETYPE_NETWORKSET;
    public const string COMMAND_MSGTYPE_NETWORK_SET_VER2 = MESSAGETYPE_NETWORKSET_VER2;
    /// <summary>
    /// Resolves to "0003"; the Ver3 variant below is "0033", and the response constants also define
    /// "0130" for a Ver2 reply that has no request alias here.
    /// </summary>
    public const string COMMAND_MSGTYPE_FTP_GET = MESSAGETYPE_FTPGET;
    /// <summary>
    /// The four firmware aliases from here are consecutive codes "0006" to "0009", and their
    /// responses run "0106" to "0109".
    /// </summary>
    public const string COMMAND_MSGTYPE_FW_UNZIP = MESSAGETYPE_FIRMWARE_UNZIP;
    public const string COMMAND_MSGTYPE_FW_UNZIP_CONFIRM = MESSAGETYPE_FIRMWARE_UNZIP_CONFIRM;
    public const string COMMAND_MSGTYPE_FW_UPDATE = MESSAGETYPE_FIRMWARE_UPDATE;
    public const string COMMAND_MSGTYPE_FW_UPDATE_CONFIRM = MESSAGETYPE_FIRMWARE_UPDATE_CONFIRM;
    /// <summary>
    /// Resolves to "000a" with a lowercase letter; its response "010A" is uppercase, so string
    /// matching that ignores case is needed if the two are compared by computation.
    /// </summary>
    public const string COMMAND_MSGTYPE_SETTING_UPDATE = MESSAGETYPE_SETTING_UPDATE;
    /// <summary>
    /// "000b"; the fixed-download variant on the next line is "000c", whose expected reply is
    /// aliased further down as COMMAND_MSGTYPE_SETTING_DL_FIX_Response.
    /// </summary>
    public const string COMMAND_MSGTYPE_SETTING_DL = MESSAGETYPE_SETTING_DOWNLOAD;
    public const string COMMAND_MSGTYPE_SETTING_DL_FIX = MESSAGETYPE_SETTING_DOWNLOAD_FIX;
    public const string COMMAND_MSGTYPE_NET_CAMERA_GET = MESSAGETYPE_NETWORKCAMERA_GET;
    public const string COMMAND_MSGTYPE_WARNINGCONFIRM = MESSAGETYPE_WARNING_CONFIRM;
    /// <summary>
    /// Resolves to "000f"; the initialization kind sent with it is one of INI_Kind_Dafault (0) or
    /// INI_Kind_User (1).
    /// </summary>
    public const string COMMAND_MSGTYPE_TERMINAL_INI = MESSAGETYPE_TERMINAL_INI;
    /// <summary>
    /// "0010"; the date and time fields it carries are sized by the MESSAGESIZE_SECOND through
    /// MESSAGESIZE_SUMMERTIME constants below.
    /// </summary>
    public const string COMMAND_MSGTYPE_SET_TIME = MESSAGETYPE_SET_TIME;
    /// <summary>
    /// "0011" and, on the next line, "0012"; the detailed Ver2 forms further down are "0027" and
    /// "0028".
    /// </summary>
    public const string COMMAND_MSGTYPE_GET_CAMERA_IMAGE = MESSAGETYPE_GET_CAMERAIMAGE;
    public const string COMMAND_MSGTYPE_GET_CAMERA_EVENT = MESSAGETYPE_GET_CAMERAEVENT;
    /// <summary>
    /// Upload is "0013" and download "0014", while the MessageType enum numbers them the other way
    /// round, with SIFDownLoad 19 and SIFUpLoad 20.
    /// </summary>
    public const string COMMAND_MSGTYPE_SIFUPLOAD = MESSAGETYPE_SIF_UPLOAD;
    public const string COMMAND_MSGTYPE_SIFDLOAD = MESSAGETYPE_SIF_DOWNLOAD;
    /// <summary>
    /// Resolves to "0019", answered by "0119".
    /// </summary>
    public const string COMMAND_MSGTYPE_SOUND_LIST_GET = MESSAGETYPE_SOUNDFILELIST_DOWNLOAD;
    /// <summary>
    /// Schedule update "001a" and download "001b"; the update's options are the
    /// SCHEDULE_SET_OPTION_* bit values 1, 2, 4, 8 and 16, so two options together are 1 + 4 = 5.
    /// </summary>
    public const string COMMAND_MSGTYPE_SCHEDULE_UPDATE = MESSAGETYPE_SCHEDULE_UPDATE;
    public const string COMMAND_MSGTYPE_SCHEDULE_DOWNLOAD = MESSAGETYPE_SCHEDULE_DOWNLOAD;
    /// <summary>
    /// Named UPDATE but bound to MESSAGETYPE_PNG_UPLOAD, "001c"; the PNG division kinds 1, 2 and 4
    /// go with it.
    /// </summary>
    public const string COMMAND_MSGTYPE_PNG_UPDATE = MESSAGETYPE_PNG_UPLOAD;
    public const string COMMAND_MSGTYPE_PNG_DOWNLOAD = MESSAGETYPE_PNG_DOWNLOAD;
    /// <summary>
    /// "001e"; its parameter fields are the one-byte SECURITY_SET_PARAM and SECURITY_SET_OPTION
    /// sizes.
    /// </summary>
    public const string COMMAND_MSGTYPE_SECURITYUPDATE = MESSAGETYPE_SECURITY_UPDATE;
    /// <summary>
    /// "001f"; the SD-card flag sent with it is "00" or "01" from MESSAGETYPE_SDCARD_NOREF and
    /// MESSAGETYPE_SDCARD_REF.
    /// </summary>
    public const string COMMAND_MSGTYPE_MAILTEST = MESSAGETYPE_MAIL_SEND_TEST;
    /// <summary>
    /// "0020"; the request fields are sized by the CSR_* constants, for example a 2-byte country
    /// code and 128-byte state and locality names.
    /// </summary>
    public const string COMMAND_MSGTYPE_CSRMAKE = MESSAGETYPE_CSR_CREATE;
    /// <summary>
    /// "0021"; what is distributed is chosen by MODIFY_TYPE_CA (1), MODIFY_TYPE_CLI (2) or
    /// MODIFY_TYPE_KEY (4), and its reply is aliased below as "0121".
    /// </summary>
    public const string COMMAND_MSGTYPE_REGISTER = MESSAGETYPE_CERTIFICATE_REGIST;
    public const string COMMAND_MSGTYPE_GET_CAMERA_IMAGE_Ver2 = MESSAGETYPE_GET_CAMERAIMAGE_VER2;
    public const string COMMAND_MSGTYPE_GET_CAMERA_EVENT_Ver2 = MESSAGETYPE_GET_CAMERAEVENT_VER2;
    /// <summary>
    /// Detailed setting update "0031" and download "0032", answered by "0131" and "0132".
    /// </summary>
    public const string COMMAND_MSGTYPE_SETTING_UPDATEVer2 = MESSAGETYPE_SETTING_UPDATE_VER2;
    public const string COMMAND_MSGTYPE_SETTING_DLVer2 = MESSAGETYPE_SETTING_DOWNLOAD_VER2;
    public const string COMMAND_MSGTYPE_FTP_GETVer3 = MESSAGETYPE_FTPGET_VER3;
    /// <summary>
    /// "0050"; the key field is PUB_KEY_BYTESIZE, 600 bytes, and the matching reply alias below is
    /// "0150".
    /// </summary>
    public const string COMMAND_MSGTYPE_SET_PUBKEY = MESSAGETYPE_SET_SSH_PUB_KEY;
    /// <summary>
    /// "0051", answered by "0151".
    /// </summary>
    public const string COMMAND_MSGTYPE_DEL_PUBKEY = MESSAGETYPE_DEL_SSH_PUB_KEY;
    /// <summary>
    /// 期待する応答コマンド（MESSAGETYPE_RESPONSE_* と同じ値）
    /// </summary>
    public const string COMMAND_MSGTYPE_SIFUPLOAD_Response = MESSAGETYPE_RESPONSE_SIF_UPDATE;
    /// <summary>
    /// Each *_Response alias is its request alias with the second digit turned to 1, for example
    /// SIF download "0014" expects "0114".
    /// </summary>
    public const string COMMAND_MSGTYPE_SIFDLOAD_Response = MESSAGETYPE_RESPONSE_SIF_DOWNLOAD;
    /// <summary>
    /// Expects "010C" with an uppercase letter, while the request sent was "000c".
    /// </summary>
    public const string COMMAND_MSGTYPE_SETTING_DL_FIX_Response = MESSAGETYPE_RESPONSE_SETTING_DOWNLOAD_FIX;
    public const string COMMAND_MSGTYPE_CERTIFICATEREG_Response = MESSAGETYPE_RESPONSE_CERTIFICATE_REGIST;
    /// <summary>
    /// Expects "011E", the reply to the "001e" security update.
    /// </summary>
    public const string COMMAND_MSGTYPE_SECURITYUPDATE_Response = MESSAGETYPE_RESPONSE_SECURITY_UPDATE;
    public const string COMMAND_MSGTYPE_SET_PUBKEY_Response = MESSAGETYPE_RESPONSE_SET_SSH_PUB_KEY;
    public const string COMMAND_MSGTYPE_DEL_PUBKEY_Response = MESSAGETYPE_RESPONSE_DEL_SSH_PUB_KEY;

    /// <summary>
    /// 電文項目のバイト数（ヘッダー94バイト: コマンド2 + ID44 + パスワード44 + 予約 + 本文サイズ）
    /// </summary>
    //! ヘッダー
    public const int MESSAGESIZE_COMMAND = MESSAGETYPE_BYTESIZE;
    /// <summary>
    /// Bound to ID_BYTESIZE, 44. PASS_BYTESIZE is also 44, but it is not linked here, so resizing
    /// ID_BYTESIZE alone changes this field.
    /// </summary>
    public const int MESSAGESIZE_SIZE_44 = ID_BYTESIZE;
    /// <summary>
    /// A literal 3 that is not tied to any other constant.
    /// </summary>
    public const int MESSAGESIZE_SIZE_3 = 3;
    public const int MESSAGESIZE_RESERVE = 2;
    /// <summary>
    /// One-byte and two-byte forms of the body-size field. Both MESSAGESTEP_BODY_MSGSIZE steps are
    /// 2, because the step counts hex characters per byte, not per field.
    /// </summary>
    public const int MESSAGESIZE_BODY_MSGSIZE = 1;
    public const int MESSAGESIZE_BODY_MSGSIZE_TWOBYTE = 2;
    //! ネットワーク設定
    public const int MESSAGESIZE_LOCALNUM = MACADDRESS_BYTESIZE;
    public const int MESSAGESIZE_MODE = 1;
    /// <summary>
    /// Terminal IP and subnet both take IPADRESS_BYTESIZE, 16 bytes, which is the length of an IPv6
    /// address. A mask therefore uses 16 bytes here, not SUBNETMASK_BYTESIZE's 4.
    /// </summary>
    public const int MESSAGESIZE_TERMINALIP = IPADRESS_BYTESIZE;
    public const int MESSAGESIZE_SUBNET = IPADRESS_BYTESIZE;
    /// <summary>
    /// GATEWAY_BYTESIZE is a separate constant that also equals 16, so it must be changed on its
    /// own if the address width changes.
    /// </summary>
    public const int MESSAGESIZE_GATEWAY = GATEWAY_BYTESIZE;
    /// <summary>
    /// Two bytes from PORT_BYTESIZE, enough for ports 0 to 65535.
    /// </summary>
    public const int MESSAGESIZE_SRCPORT = PORT_BYTESIZE;
    //! ファイル・設定
    public const int MESSAGESIZE_TYPEFILE = 1;
    public const int MESSAGESIZE_RECORD_MODE = 1;
    /// <summary>
    /// Bound to FILENAME_BYTESIZE, 64, like MESSAGESIZE_FW_FILENAME, so the two always resize
    /// together.
    /// </summary>
    public const int MESSAGESIZE_FILENAME = FILENAME_BYTESIZE;
    /// <summary>
    /// A literal 128, independent of FILENAME_BYTESIZE.
    /// </summary>
    public const int MESSAGESIZE_FILENAME2 = 128;
    /// <summary>
    /// 63 bytes from RECEIPT_IMAGE_FILENAME_BYTESIZE, one byte shorter than the general file-name
    /// field.
    /// </summary>
    public const int MESSAGESIZE_FILENAME_SPECIFICATION = RECEIPT_IMAGE_FILENAME_BYTESIZE;
    public const int MESSAGESIZE_FW_FILENAME = FILENAME_BYTESIZE;
    /// <summary>
    /// A literal 4, separate from MESSAGESIZE_UNIT_VERSION below, although the two are currently
    /// equal.
    /// </summary>
    public const int MESSAGESIZE_VERSION = 4;
    /// <summary>
    /// Takes its value, 4, from TOOL_VERSION, so editing TOOL_VERSION also changes this field size.
    /// </summary>
    public const int MESSAGESIZE_UNIT_VERSION = TOOL_VERSION;
    /// <summary>
    /// Takes its value, 2, from CSR_COUNTRY_CODE, so a change to the country-code size moves this
    /// field too.
    /// </summary>
    public const int MESSAGESIZE_KeySaizu = CSR_COUNTRY_CODE;
    /// <summary>
    /// 64 bytes from HOSTNAME_BYTESIZE.
    /// </summary>
    public const int MESSAGESIZE_TMG_MODECHANGEIP = HOSTNAME_BYTESIZE;
    //! 時刻設定（各項目は4バイトに前詰めされる）
    public const int MESSAGESIZE_SECOND = 1;
    public const int MESSAGESIZE_MINUTE = 1;
    public const int MESSAGESIZE_HOUR = 1;
    public const int MESSAGESIZE_DAY = 1;
    public const int MESSAGESIZE_MONTH = 1;
    /// <summary>
    /// One byte limits the year value to 0 through 255, so a four-digit year cannot be sent as is.
    /// </summary>
    public const int MESSAGESIZE_YEAR = 1;
    public const int MESSAGESIZE_DAYS = 1;
    public const int MESSAGESIZE_DATE = 1;
    /// <summary>
    /// The two-byte date item takes 2 × 2 = 4 hex characters, at the same 2-character step as the
    /// one-byte items.
    /// </summary>
    public const int MESSAGESIZE_DATE2 = 2;
    public const int MESSAGESIZE_SUMMERTIME = 1;
    /// <summary>
    /// 16進文字列を読む間隔（2桁で1バイト。MACアドレスは StrChangeMAC の「:」区切りなので3）
    /// </summary>
    public const int MESSAGESTEP_COMMAND = 2;
    /// <summary>
    /// Two hex characters per byte; a command of MESSAGETYPE_BYTESIZE (2 bytes) is therefore 4
    /// characters, like "000a".
    /// </summary>
    public const int MESSAGESTEP_BODY_MSGSIZE = 2;
    public const int MESSAGESTEP_BODY_MSGSIZE_TWOBYTE = 2;
    /// <summary>
    /// The colon after each pair makes the step 3. Six bytes then span 6 × 3 − 1 = 17 characters,
    /// because the last pair has no trailing colon.
    /// </summary>
    public const int MESSAGESTEP_LOCALNUM = 3;
    public const int MESSAGESTEP_MODE = 2;
    public const int MESSAGESTEP_SRCPORT = 2;
    public const int MESSAGESTEP_TYPEFILE = 2;
    public const int MESSAGESTEP_RECORD_MODE = 2;
    public const int MESSAGESTEP_SECOND = 2;
    public const int MESSAGESTEP_MINUTE = 2;
    public const int MESSAGESTEP_HOUR = 2;
    public const int MESSAGESTEP_DAY = 2;
    public const int MESSAGESTEP_MONTH = 2;
    public const int MESSAGESTEP_YEAR = 2;
    public const int MESSAGESTEP_DAYS = 2;
    public const int MESSAGESTEP_DATE = 2;
    public const int MESSAGESTEP_DATE2 = 2;
    public const int MESSAGESTEP_SUMMERTIME = 2;

    //! ネットワーク設定要求のIP設定方法フラグ（端末検索応答と同じ値: 0 IPv4自動, 1 IPv6自動, 2 IPv4手動, 3 IPv6手動, 4 IPv6 DHCP）
    public const string AddressSetMethodSearch = "00";
    /// <summary>
    /// These flags are two-character strings, unlike the one-character NE_ADDRESS_SET_METHOD values
    /// below, so "02" here and "2" there are not equal as strings.
    /// </summary>
    public const string AddressSetMethodIPv6Search = "01";
    public const string AddressSetMethodManual = "02";
    public const string AddressSetMethodIPv6Manual = "03";
    public const string AddressSetMethodIPv6DHCPv6 = "04";
    //! NE_ADDRESS_SET_METHOD の値（"2" 固定アドレスは計画したアドレスを送る側、"1" DHCP/ステートレスと "3" DHCPv6 は端末が得たアドレスのまま）
    public const string AddressSetMethodManual_Text = "2";
    public const string AddressSetMethodStateful_Text = "3";
    public const string AddressSetMethodIPv6AutomaticManual_Text = "4";
    //! NE_IP_VERSION の値（IPv4）
    public const string IPVersion_V4 = "1";

    //! FW展開・更新要求のモード
    public const string MODE_MODE_SOFT = "00";
    /// <summary>
    /// Paired with MODE_MODE_SOFT, "00"; both are two-character hex values.
    /// </summary>
    public const string MODE_MODE_DEVICE = "01";

    //! 応答結果
    public const string ExecResultSuccess = EXEC_RESULT_SUCCESS;
    /// <summary>
    /// These aliases share "0000", "0001" and "0002" with the message-type and update-status codes,
    /// so a result must be read from its own field.
    /// </summary>
    public const string ExecResultFailure = EXEC_RESULT_FAILURE;
    public const string ExecResultIDPW = EXEC_INEQUALITY_IDPW;

    //! 受信電文を文字列化するときの項目区切り
    public const string DELIMITER_LOGMGT_INFO = MESSAGE_SEPARATOR;

    //! 変更ツール動作中の作業画面名（SSCommon.g_WorkFormTitle）
    public const string OperationTypChange = "TOOL_CHANGE";

    //! 端末情報のキー
    public const string Item_DeviceName = "BI_DEVICE_NAME";
    /// <summary>
    /// Keys prefixed BI_ name basic-information items, and the NE_ keys below name network items.
    /// </summary>
    public const string Item_DeviceType = "BI_DEVICE_TYPE";
    public const string Item_AssociationKey = "BI_ASSOCIATION_KEY";
    public const string Item_AdminID = "BI_ADMIN_ID";
    public const string Item_AdminPass = "BI_ADMIN_PASS";
    public const string Item_CommunicationMemoA = "BI_COMMUNICATION_MEMO_A";
    public const string Item_CommunicationMemoB = "BI_COMMUNICATION_MEMO_B";
    /// <summary>
    /// The IPv4 value for this key is IPVersion_V4, "1", which differs from IPVERSION_V4, "0", used
    /// in the search-response section, although the two names differ only in letter case.
    /// </summary>
    public const string Item_Network_IP_Version = "NE_IP_VERSION";
    /// <summary>
    /// Its value is one of the *_Text constants, "2", "3" or "4", not the two-character
    /// AddressSetMethod flags.
    /// </summary>
    public const string Item_IPAddressSetMethod = "NE_ADDRESS_SET_METHOD";
    /// <summary>
    /// IPv4 and IPv6 source addresses are kept under separate keys, chosen by the NE_IP_VERSION
    /// value.
    /// </summary>
    public const string Item_IPv4_SrcAdd = "NE_IPV4_SRC_ADDR";
    public const string Item_IPv6_SrcAdd = "NE_IPV6_SRC_ADDR";
    /// <summary>
    /// A single subnet-mask key serves both address families.
    /// </summary>
    public const string Item_SubNetMask = "NE_SUBNET_MASK";
    /// <summary>
    /// The only gateway key here is the IPv4 one.
    /// </summary>
    public const string Item_DefaultGateway = "NE_IPV4_DEFAULT_GATEWAY";

    //! 機器種別名（端末検索応答の機器名と比較する）
    public const string DeviceType_IX_DA = SupportTool.Commons.Device.VALUE_MACHINE_TYPE_DA;
    /// <summary>
    /// Each device-type name is copied from SupportTool.Commons.Device, so the value compared with
    /// a search reply is defined there.
    /// </summary>
    public const string DeviceType_IX_BA = SupportTool.Commons.Device.VALUE_MACHINE_TYPE_BA;
    public const string DeviceType_IX_MV7 = SupportTool.Commons.Device.VALUE_MACHINE_TYPE_MV7;
    public const string DeviceType_IX_SOFT = SupportTool.Commons.Device.VALUE_MACHINE_TYPE_SOFT;
    public const string DeviceType_IX_RS = SupportTool.Commons.Device.VALUE_MACHINE_TYPE_RS;
    public const string DeviceType_IX_DV = SupportTool.Commons.Device.VALUE_MACHINE_TYPE_DV;
    public const string DeviceType_IX_EA = SupportTool.Commons.Device.VALUE_MACHINE_TYPE_EA;
    public const string DeviceType_IX_SS_2G = SupportTool.Commons.Device.VALUE_MACHINE_TYPE_SS_2G;
    #endregion

    #region "本体Firmware Version"
    /// <summary>
    /// 本体Firmware Version
    /// </summary>
    public enum FirmwareVersion {
      /// <summary>
      /// Declared without a type, so the underlying type is int.
      /// </summary>
      VER1 = 1,
      VER2 = 2,
      /// <summary>
      /// Zero is the default for any enum, so an unset FirmwareVersion reads as other.
      /// </summary>
      other = 0
    }

    /// <summary>
    /// Kept as a const int with the value 10, independent of the enum above it.
    /// </summary>
    public const int iSshNet_MaxSessions = 10;
    #endregion
    #region メッセージ種別 用enum
    /// <summary>
    /// メッセージ種別
    /// </summary>
    public enum MessageType {
      /// <summary>
      /// Members are numbered densely from 0 to 42 and are not the wire codes, so TermSearch is 0
      /// while its request code is "0001".
      /// </summary>
      TermSearch = 0,
      TermSearch_NewIX = 1,
      /// <summary>
      /// From NetworkSet through GetCameraEvent, each member with a request code equals that code
      /// read as hex, for example SettingUpdate 10 = 0x000a and GetCameraEvent 18 = 0x0012. The
      /// match stops at SIFDownLoad, 19 against "0014", so never cast one into the other.
      /// </summary>
      NetworkSet = 2,
      FtpGet = 3,
      /// <summary>
      /// AuthGet has only a response code, "0104", and no request constant.
      /// </summary>
      AuthGet = 4,
      LogGet = 5,
      FirmwareUnzip = 6,
      FirmwareUnzipConfirm = 7,
      FirmwareUpdate = 8,
      FirmwareUpdateConfirm = 9,
      SettingUpdate = 10,
      SettingDownload = 11,
      SettingDownloadFix = 12,
      NetworkCameraGet = 13,
      WarningConfirm = 14,
      Initialize = 15,
      SetTime = 16,
      GetCameraImage = 17,
      GetCameraEvent = 18,
      /// <summary>
      /// Download is 19 and upload 20, the reverse of their codes "0014" and "0013".
      /// </summary>
      SIFDownLoad = 19,
      SIFUpLoad = 20,
      /// <summary>
      /// ReturnNormal, FailureTerminalChange, FailureTerminalChangeVer2 and OnlyHeader have no
      /// message-type constant in this class.
      /// </summary>
      ReturnNormal = 21,
      /// <summary>
      /// 22 equals 0x16, the value of its code "0016".
      /// </summary>
      NetworkSetVer2 = 22,
      FailureTerminalChange = 23,
      FailureTerminalChangeVer2 = 24,
      OnlyHeader = 25,
      /// <summary>
      /// 26 here, against the code "0019", which is 25 in hex.
      /// </summary>
      SoundFileListDownload = 26,
      ScheduleUpdate = 27,
      ScheduleDownload = 28,
      PngUpload = 29,
      PngDownload = 30,
      SecurityUpdate = 31,
      MailSendTest = 32,
      CsrCreate = 33,
      CertificateUpLoad = 34,
      GetCameraImageVer2 = 35,
      GetCameraEventVer2 = 36,
      /// <summary>
      /// The only matching constant is the response code "0130"; no request code is defined for it.
      /// </summary>
      FtpGetVer2 = 37,
      SettingUpdateVer2 = 38,
      SettingDownloadVer2 = 39,
      /// <summary>
      /// 40 here, while its request code "0033" is 51 in hex.
      /// </summary>
      FtpGetVer3 = 40,
      /// <summary>
      /// 41 and 42 here, against the request codes "0050" and "0051".
      /// </summary>
      SetPubKey = 41,
      DelPubKey = 42
    }
    #endregion
  }
}
