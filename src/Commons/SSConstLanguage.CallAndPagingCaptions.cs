using System.Windows.Forms;

namespace SupportTool.Commons
{
    /// <summary>
    /// 言語の内容定義
    /// </summary>
    /// <remarks></remarks>
    public partial class SSConstLanguage
    {
        #region "お呼出内容：入力設定共通"

        /// <summary>
        /// お呼出内容：入力設定共通　共通項目：端末でのリアルタイム検知間隔「秒」
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public string CuLblInTermRdoTimeUnitZero { get => m_CuLblInTermRdoTimeUnitZero; set => m_CuLblInTermRdoTimeUnitZero = value; }

        /// <summary>
        /// お呼出内容：入力設定共通　共通項目：検知時間単位「msec」
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public string CuLblInTermRdoTimeUnitMsec { get => m_CuLblInTermRdoTimeUnitMsec; set => m_CuLblInTermRdoTimeUnitMsec = value; }

        /// <summary>
        /// お呼出内容：入力設定共通　共通項目：検知時間単位「sec」
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public string CuLblInTermRdoTimeUnitSec { get => m_CuLblInTermRdoTimeUnitSec; set => m_CuLblInTermRdoTimeUnitSec = value; }

        /// <summary>
        /// お呼出内容：入力設定共通　共通項目：検知時間
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public string CuLblInTermDetectionTime { get => m_CuLblInTermDetectionTime; set => m_CuLblInTermDetectionTime = value; }

        /// <summary>
        /// お呼出内容：入力設定共通　共通項目：検知時間(msec)テキスト入力範囲
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public string CuLblInTermDetectionTimeRangeMsec { get => m_CuLblInTermDetectionTimeRangeMsec; set => m_CuLblInTermDetectionTimeRangeMsec = value; }

        /// <summary>
        /// お呼出内容：入力設定共通　共通項目：検知時間(sec)テキスト入力範囲
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public string CuLblInTermDetectionTimeRangeSec { get => m_CuLblInTermDetectionTimeRangeSec; set => m_CuLblInTermDetectionTimeRangeSec = value; }

        /// <summary>
        /// お呼出内容：入力設定共通　共通項目：検知時間(msec)テキスト入力範囲前に表示するテキスト
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public string CuLblInTermApiLink1 { get => m_CuLblInTermApiLink1; set => m_CuLblInTermApiLink1 = value; }

        /// <summary>
        /// お呼出内容：入力設定共通　共通項目：検知時間(msec)テキスト入力範囲前に表示するテキスト
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public string CuLblInTermApiLink2 { get => m_CuLblInTermApiLink2; set => m_CuLblInTermApiLink2 = value; }

        /// <summary>
        /// お呼出内容：入力設定共通　共通項目：着信コマンド
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public string CuLblInTermCommand { get => m_CuLblInTermCommand; set => m_CuLblInTermCommand = value; }

        /// <summary>
        /// お呼出内容：入力設定共通　共通項目：着信コマンド
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public string CuLblInTermCommandRange { get => m_CuLblInTermCommandRange; set => m_CuLblInTermCommandRange = value; }

        /// <summary>
        /// お呼出内容：入力設定共通：APIPH-DV/APIPH-DVP/IX-BD/IX-PB/IX-PBSを使用した総合接点I/Oによる外部I/O連動を行う場合は、下記の内容以外にアプリケーション側のご対応が必要です。
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public string CuLblIntermDvAttention { get => m_CuLblIntermDvAttention; set => m_CuLblIntermDvAttention = value; }

        /// <summary>
        /// お呼出内容：入力設定共通：APIPH-ASAを使用した総合接点I/Oによる外部I/O連動を行う場合は、下記の内容以外にアプリケーション側のご対応が必要です。
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public string CuLblIntermAsaAttention { get => m_CuLblIntermAsaAttention; set => m_CuLblIntermAsaAttention = value; }
        #endregion

        #region "お呼出内容：出力設定"

        /// <summary>
        /// お呼出内容：出力設定　共通項目：出力設定番号
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public string CuLblOutTermOutputSettingNo { get => m_CuLblOutTermOutputSettingNo; set => m_CuLblOutTermOutputSettingNo = value; }

        /// <summary>
        /// お呼出内容：出力設定　共通項目：端末名
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public string CuLblOutTermTerminalName { get => m_CuLblOutTermTerminalName; set => m_CuLblOutTermTerminalName = value; }

        /// <summary>
        /// お呼出内容：出力設定　共通項目：機能選択
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public string CuLblOutTermSelectFunction { get => m_CuLblOutTermSelectFunction; set => m_CuLblOutTermSelectFunction = value; }

        /// <summary>
        /// お呼出内容：出力設定　共通項目：機能選択：しない
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public string CuLblOutTermRdoFunctionNone { get => m_CuLblOutTermRdoFunctionNone; set => m_CuLblOutTermRdoFunctionNone = value; }

        /// <summary>
        /// お呼出内容：出力設定　共通項目：機能選択：外部連動出力
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public string CuLblOutTermRdoTransOutput { get => m_CuLblOutTermRdoTransOutput; set => m_CuLblOutTermRdoTransOutput = value; }

        /// <summary>
        /// お呼出内容：出力設定　共通項目：機能選択：ページング制御信号出力
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public string CuLblOutTermRdoPagingAmpControl { get => m_CuLblOutTermRdoPagingAmpControl; set => m_CuLblOutTermRdoPagingAmpControl = value; }

        /// <summary>
        /// お呼出内容：出力設定　個別項目　ページング制御：ページング制御
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public string CuLblOutTermPagingAmpControl { get => m_CuLblOutTermPagingAmpControl; set => m_CuLblOutTermPagingAmpControl = value; }

        /// <summary>
        /// お呼出内容：出力設定　共通項目：機能選択：解錠鍵連動
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public string CuLblOutTermRdoUnlockKeyLink { get => m_CuLblOutTermRdoUnlockKeyLink; set => m_CuLblOutTermRdoUnlockKeyLink = value; }

        /// <summary>
        /// お呼出内容：出力設定　共通項目：機能選択：回転式灯連動
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public string CuLblOutTermRdoRevolvingLight { get => m_CuLblOutTermRdoRevolvingLight; set => m_CuLblOutTermRdoRevolvingLight = value; }

        /// <summary>
        /// お呼出内容：出力設定　共通項目：機能選択：回転灯連動メモ
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public string CuLblOutTermRdoRevolvingLightNotes { get => m_CuLblOutTermRdoRevolvingLightNotes; set => m_CuLblOutTermRdoRevolvingLightNotes = value; }

        /// <summary>
        /// お呼出内容：出力設定　共通項目：機能選択：トイレ表示灯連動
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public string CuLblOutTermRdoToiletIndicatorLink { get => m_CuLblOutTermRdoToiletIndicatorLink; set => m_CuLblOutTermRdoToiletIndicatorLink = value; }

        /// <summary>
        /// お呼出内容：出力設定　共通項目：機能選択：ICレコーダー制御信号出力
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public string CuLblOutTermRdoSifLink { get => m_CuLblOutTermRdoSifLink; set => m_CuLblOutTermRdoSifLink = value; }

        /// <summary>
        /// お呼出内容：出力設定　共通項目：機能選択：ICレコーダー制御信号出力1メモ
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public string CuLblOutTermSifLinkNotes1 { get => m_CuLblOutTermSifLinkNotes1; set => m_CuLblOutTermSifLinkNotes1 = value; }

        /// <summary>
        /// お呼出内容：出力設定　共通項目：機能選択：ICレコーダー制御信号出力2メモ
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public string CuLblOutTermSifLinkNotes2 { get => m_CuLblOutTermSifLinkNotes2; set => m_CuLblOutTermSifLinkNotes2 = value; }

        /// <summary>
        /// お呼出内容：出力設定　共通項目：機能選択：ICレコーダー制御信号出力3メモ
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public string CuLblOutTermSifLinkNotes3 { get => m_CuLblOutTermSifLinkNotes3; set => m_CuLblOutTermSifLinkNotes3 = value; }

        /// <summary>
        /// お呼出内容：出力設定　共通項目：機能選択：ICレコーダー制御信号出力イベントノード番号
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public string CuLblOutTermSifEventNodeNo { get => m_CuLblOutTermSifEventNodeNo; set => m_CuLblOutTermSifEventNodeNo = value; }

        /// <summary>
        /// お呼出内容：出力設定　共通項目：機能選択：お呼出出力
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public string CuLblOutTermRdoCallingOutput { get => m_CuLblOutTermRdoCallingOutput; set => m_CuLblOutTermRdoCallingOutput = value; }

        /// <summary>
        /// お呼出内容：出力設定　個別項目：外部連動設定：外部連動出力　外部出力設定番号
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public string CuLblOutTermTransOutputTrigger { get => m_CuLblOutTermTransOutputTrigger; set => m_CuLblOutTermTransOutputTrigger = value; }

        /// <summary>
        /// お呼出内容：出力設定　個別項目：外部連動設定：回転式灯連動　外部出力設定番号
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public string CuLblOutTermRevolvingTrigger { get => m_CuLblOutTermRevolvingTrigger; set => m_CuLblOutTermRevolvingTrigger = value; }

        /// <summary>
        /// お呼出内容：出力設定　個別項目　外部連動設定：発着信発信信号
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public string CuLblOutTermCallSend { get => m_CuLblOutTermCallSend; set => m_CuLblOutTermCallSend = value; }

        /// <summary>
        /// お呼出内容：出力設定　個別項目　外部連動設定：発着信着信信号
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public string CuLblOutTermCallReceive { get => m_CuLblOutTermCallReceive; set => m_CuLblOutTermCallReceive = value; }

        /// <summary>
        /// お呼出内容：出力設定　個別項目　外部連動設定：通話中連動出力
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public string CuLblOutTermTalk { get => m_CuLblOutTermTalk; set => m_CuLblOutTermTalk = value; }

        /// <summary>
        /// お呼出内容：出力設定　個別項目　外部連動設定：発着信発信信号
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public string CuLblOutTermPagingSend { get => m_CuLblOutTermPagingSend; set => m_CuLblOutTermPagingSend = value; }

        /// <summary>
        /// お呼出内容：出力設定　個別項目　外部連動設定：発着信着信信号
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public string CuLblOutTermPagingReceive { get => m_CuLblOutTermPagingReceive; set => m_CuLblOutTermPagingReceive = value; }

        /// <summary>
        /// お呼出内容：出力設定　個別項目　外部連動設定：一斉制御中連動出力
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public string CuLblOutTermMonitoringReceive { get => m_CuLblOutTermMonitoringReceive; set => m_CuLblOutTermMonitoringReceive = value; }

        /// <summary>
        /// お呼出内容：出力設定　個別項目　外部連動設定：発着信発信信号
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public string CuLblOutTermLightCallSend { get => m_CuLblOutTermLightCallSend; set => m_CuLblOutTermLightCallSend = value; }

        /// <summary>
        /// お呼出内容：出力設定　個別項目　外部連動設定：発着信通話中信号
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public string CuLblOutTermLightTalk { get => m_CuLblOutTermLightTalk; set => m_CuLblOutTermLightTalk = value; }

        /// <summary>
        /// お呼出内容：出力設定　個別項目　外部連動設定：一時停止制御連動出力　通常
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public string CuLblOutTermNormal { get => m_CuLblOutTermNormal; set => m_CuLblOutTermNormal = value; }

        /// <summary>
        /// お呼出内容：出力設定　個別項目　外部連動設定：一時停止制御連動出力　優先
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public string CuLblOutTermPriority { get => m_CuLblOutTermPriority; set => m_CuLblOutTermPriority = value; }

        /// <summary>
        /// お呼出内容：出力設定　個別項目　外部連動設定：一時停止制御連動出力　緊急
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public string CuLblOutTermUrgent { get => m_CuLblOutTermUrgent; set => m_CuLblOutTermUrgent = value; }

        /// <summary>
        /// お呼出内容：出力設定　個別項目　外部連動設定：一時停止制御連動出力　一時停止解除ボタン押下
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public string CuLblOutTermRecovery { get => m_CuLblOutTermRecovery; set => m_CuLblOutTermRecovery = value; }

        /// <summary>
        /// お呼出内容：出力設定　個別項目　外部連動設定：一時停止制御連動出力　一時停止解除ボタン押下：ローカル履歴
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public string CuLblOutTermRecoveryRdoLocal { get => m_CuLblOutTermRecoveryRdoLocal; set => m_CuLblOutTermRecoveryRdoLocal = value; }

        /// <summary>
        /// お呼出内容：出力設定　個別項目　外部連動設定：一時停止制御連動出力　一時停止解除ボタン押下：お呼出
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public string CuLblOutTermRecoveryRdoCall { get => m_CuLblOutTermRecoveryRdoCall; set => m_CuLblOutTermRecoveryRdoCall = value; }

        /// <summary>
        /// お呼出内容：出力設定　個別項目　外部連動設定：オプションリレー連動
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public string CuLblOutTermOptionRelayLink { get => m_CuLblOutTermOptionRelayLink; set => m_CuLblOutTermOptionRelayLink = value; }

        /// <summary>
        /// お呼出内容：出力設定　個別項目　外部連動設定：オプションリレー連動
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public string CuLblOutTermOptionRelayLinkNotes { get => m_CuLblOutTermOptionRelayLinkNotes; set => m_CuLblOutTermOptionRelayLinkNotes = value; }

        /// <summary>
        /// お呼出内容：出力設定　個別項目　外部連動設定：オプションリレー連動　有効
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public string CuLblOutTermOptionRelayLinkRdoEnable { get => m_CuLblOutTermOptionRelayLinkRdoEnable; set => m_CuLblOutTermOptionRelayLinkRdoEnable = value; }

        /// <summary>
        /// お呼出内容：出力設定　個別項目　外部連動設定：オプションリレー連動　無効
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public string CuLblOutTermOptionRelayLinkRdoDisable { get => m_CuLblOutTermOptionRelayLinkRdoDisable; set => m_CuLblOutTermOptionRelayLinkRdoDisable = value; }

        /// <summary>
        /// お呼出内容：出力設定　個別項目　外部連動設定：外部出力連動時間
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public string CuLblOutTermOutputTime { get => m_CuLblOutTermOutputTime; set => m_CuLblOutTermOutputTime = value; }

        /// <summary>
        /// お呼出内容：出力設定　個別項目　外部連動設定：外部出力連動時間　0秒
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public string CuLblOutTermOutputTimeRdoZero { get => m_CuLblOutTermOutputTimeRdoZero; set => m_CuLblOutTermOutputTimeRdoZero = value; }

        /// <summary>
        /// お呼出内容：出力設定　個別項目　外部連動設定：外部出力連動時間　単位：msec
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public string CuLblOutTermOutputTimeRdoMsec { get => m_CuLblOutTermOutputTimeRdoMsec; set => m_CuLblOutTermOutputTimeRdoMsec = value; }

        /// <summary>
        /// お呼出内容：出力設定　個別項目　外部連動設定：外部出力連動時間　単位：sec
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public string CuLblOutTermOutputTimeRdoSec { get => m_CuLblOutTermOutputTimeRdoSec; set => m_CuLblOutTermOutputTimeRdoSec = value; }

        /// <summary>
        /// お呼出内容：出力設定　個別項目　外部連動設定：外部出力連動時間　単位：sec　Ver3.0以前
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public string CuLblOutTermOutputTimeRdoSecVer3 { get => m_CuLblOutTermOutputTimeRdoSecVer3; set => m_CuLblOutTermOutputTimeRdoSecVer3 = value; }

        /// <summary>
        /// お呼出内容：出力設定　個別項目　外部連動設定：外部出力連動時間　：テキスト部
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public string CuLblOutTermOutputTimeText { get => m_CuLblOutTermOutputTimeText; set => m_CuLblOutTermOutputTimeText = value; }

        /// <summary>
        /// お呼出内容：出力設定　個別項目　外部連動設定：外部出力連動時間　単位：msec時の記入可能範囲
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public string CuLblOutTermOutputTimeRangeMsec { get => m_CuLblOutTermOutputTimeRangeMsec; set => m_CuLblOutTermOutputTimeRangeMsec = value; }

        /// <summary>
        /// お呼出内容：出力設定　個別項目　外部連動設定：外部出力連動時間　単位：sec時の記入可能範囲
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public string CuLblOutTermOutputTimeRangeSec { get => m_CuLblOutTermOutputTimeRangeSec; set => m_CuLblOutTermOutputTimeRangeSec = value; }

        /// <summary>
        /// お呼出内容：出力設定　個別項目　外部連動設定：外部出力連動時間　単位：sec時の記入可能範囲　Ver3.0以前
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public string CuLblOutTermOutputTimeRangeSecVer3 { get => m_CuLblOutTermOutputTimeRangeSecVer3; set => m_CuLblOutTermOutputTimeRangeSecVer3 = value; }

        /// <summary>
        /// お呼出内容：出力設定　個別項目　外部連動設定：外部出力連動時間　メモ1
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public string CuLblOutTermOutputTimeNotes1 { get => m_CuLblOutTermOutputTimeNotes1; set => m_CuLblOutTermOutputTimeNotes1 = value; }

        /// <summary>
        /// お呼出内容：出力設定　個別項目　外部連動設定：外部出力連動時間　メモ2
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public string CuLblOutTermOutputTimeNotes2 { get => m_CuLblOutTermOutputTimeNotes2; set => m_CuLblOutTermOutputTimeNotes2 = value; }

        /// <summary>
        /// お呼出内容：出力設定　個別項目　外部連動設定：外部出力連動時間　メモ3
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public string CuLblOutTermOutputTimeNotes3 { get => m_CuLblOutTermOutputTimeNotes3; set => m_CuLblOutTermOutputTimeNotes3 = value; }

        /// <summary>
        /// お呼出内容：出力設定　個別項目　外部連動設定：外部出力連動時間　メモ4
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public string CuLblOutTermOutputTimeNotes4 { get => m_CuLblOutTermOutputTimeNotes4; set => m_CuLblOutTermOutputTimeNotes4 = value; }

        /// <summary>
        /// お呼出内容：出力設定　個別項目　外部連動設定：解錠認証期限
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public string CuLblOutTermAuthenticationKey { get => m_CuLblOutTermAuthenticationKey; set => m_CuLblOutTermAuthenticationKey = value; }

        /// <summary>
        /// お呼出内容：出力設定　個別項目　外部連動設定：解錠認証期限：テキスト部
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public string CuLblOutTermAuthenticationKeyText { get => m_CuLblOutTermAuthenticationKeyText; set => m_CuLblOutTermAuthenticationKeyText = value; }

        /// <summary>
        /// お呼出内容：出力設定　個別項目　外部連動設定：解錠認証期限：メモ1
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public string CuLblOutTermAuthenticationKeyNotes1 { get => m_CuLblOutTermAuthenticationKeyNotes1; set => m_CuLblOutTermAuthenticationKeyNotes1 = value; }

        /// <summary>
        /// お呼出内容：出力設定　個別項目　外部連動設定：解錠認証期限：メモ2
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public string CuLblOutTermAuthenticationKeyNotes2 { get => m_CuLblOutTermAuthenticationKeyNotes2; set => m_CuLblOutTermAuthenticationKeyNotes2 = value; }

        /// <summary>
        /// お呼出内容：出力設定　個別項目　サウンド設定
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public string CuLblOutTermSoundSetting { get => m_CuLblOutTermSoundSetting; set => m_CuLblOutTermSoundSetting = value; }

        /// <summary>
        /// お呼出内容：出力設定　個別項目　サウンド設定：解錠時音声メッセージ
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public string CuLblOutTermUnlockSound { get => m_CuLblOutTermUnlockSound; set => m_CuLblOutTermUnlockSound = value; }

        /// <summary>
        /// お呼出内容：出力設定　個別項目　サウンド設定：オプションリレー連動音声[開始]
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public string CuLblOutTermOptionLinkSoundStart { get => m_CuLblOutTermOptionLinkSoundStart; set => m_CuLblOutTermOptionLinkSoundStart = value; }

        /// <summary>
        /// お呼出内容：出力設定　個別項目　サウンド設定：オプションリレー連動音声　[終了]
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public string CuLblOutTermOptionLinkSoundEnd { get => m_CuLblOutTermOptionLinkSoundEnd; set => m_CuLblOutTermOptionLinkSoundEnd = value; }

        /// <summary>
        /// お呼出内容：出力設定　個別項目　実行スケジュール設定
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public string CuLblOutTermScheduleSetting { get => m_CuLblOutTermScheduleSetting; set => m_CuLblOutTermScheduleSetting = value; }

        /// <summary>
        /// お呼出内容：出力設定　個別項目　実行スケジュール設定：指定期間毎
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public string CuLblOutTermWeeklySchedule { get => m_CuLblOutTermWeeklySchedule; set => m_CuLblOutTermWeeklySchedule = value; }

        /// <summary>
        /// お呼出内容：出力設定　個別項目　実行スケジュール設定：全時間帯
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public string CuLblOutTermIndividualSchedule { get => m_CuLblOutTermIndividualSchedule; set => m_CuLblOutTermIndividualSchedule = value; }

        /// <summary>
        /// お呼出内容：出力設定　個別項目　実行スケジュール設定　開始時刻
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public string CuLblOutTermStartTime { get => m_CuLblOutTermStartTime; set => m_CuLblOutTermStartTime = value; }

        /// <summary>
        /// お呼出内容：出力設定　個別項目　実行スケジュール設定　終了時刻
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public string CuLblOutTermEndTime { get => m_CuLblOutTermEndTime; set => m_CuLblOutTermEndTime = value; }

        /// <summary>
        /// お呼出内容：出力設定　共通　オプションリレー連動時間（秒）
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public string CuLblOuttermOptionRelayKey { get => m_CuLblOuttermOptionRelayKey; set => m_CuLblOuttermOptionRelayKey = value; }

        /// <summary>
        /// お呼出内容：出力設定　共通　追加ボタン
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public string CuLblOutTermBtnAdd { get => m_CuLblOutTermBtnAdd; set => m_CuLblOutTermBtnAdd = value; }

        /// <summary>
        /// お呼出内容：出力設定　共通　登録
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public string CuLblOutTermIndividualListTitle { get => m_CuLblOutTermIndividualListTitle; set => m_CuLblOutTermIndividualListTitle = value; }

        #endregion

        #region 呼出端末増設
        /// <summary>
        /// Text for the 呼出端末増設 section, switched with the display language like the other strings
        /// in this class. The getter and setter only pass the value to and from the backing field
        /// with no check, so null or an empty string is stored and returned unchanged and callers
        /// that show it must handle both. Setting it raises no event, so a control that already
        /// shows the old text keeps it until the property is read again.
        /// </summary>
        public string CaLblCallButtonChangeNotes { get => m_CaLblCallButtonChangeNotes; set => m_CaLblCallButtonChangeNotes = value; }

        #endregion

        #region 入力設定

        /// <summary>
        /// 入力設定：入力設定　共通　ToF検知割込み機能/赤外線検知側面窓の動作設定ラベル
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public string CaLblTofSensorFunc { get => m_CaLblTofSensorFunc; set => m_CaLblTofSensorFunc = value; }

        /// <summary>
        /// 入力設定：入力設定　共通　ToF検知割込み機能/赤外線検知　呼出検知間隔
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public string CaLblTofCallDetectInterval { get => m_CaLblTofCallDetectInterval; set => m_CaLblTofCallDetectInterval = value; }

        /// <summary>
        /// 入力設定：入力設定　共通　ToF検知割込み機能/赤外線検知　呼出感度
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public string CaLblTofCalllSensitive { get => m_CaLblTofCalllSensitive; set => m_CaLblTofCalllSensitive = value; }

        /// <summary>
        /// 入力設定：お呼出／全呼　入力設定番号
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public string CaLblDoorGroupInputSettingNo { get => m_CaLblDoorGroupInputSettingNo; set => m_CaLblDoorGroupInputSettingNo = value; }

        /// <summary>
        /// 入力設定：注釈
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public string CaLblDoorGroupRSCaution { get => m_CaLblDoorGroupRSCaution; set => m_CaLblDoorGroupRSCaution = value; }

        /// <summary>
        /// 入力設定：外部連動トリガ
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public string CaCmbTransCallButton { get => m_CaCmbTransCallButton; set => m_CaCmbTransCallButton = value; }

        /// <summary>
        /// 入力設定：本体ボタン操作
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public string CaCmbTransBodyOperate { get => m_CaCmbTransBodyOperate; set => m_CaCmbTransBodyOperate = value; }

        /// <summary>
        /// 入力設定：外部連動設定　入力設定番号
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public string CaLblTransInputSettingNo { get => m_CaLblTransInputSettingNo; set => m_CaLblTransInputSettingNo = value; }

        /// <summary>
        /// 入力設定：外部連動設定　通話モード
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public string CaLblTransCallMode { get => m_CaLblTransCallMode; set => m_CaLblTransCallMode = value; }

        /// <summary>
        /// 入力設定：外部連動設定　通話モード：ブロック内通常通話
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public string CaLblTransCallModeRdoNormal { get => m_CaLblTransCallModeRdoNormal; set => m_CaLblTransCallModeRdoNormal = value; }

        /// <summary>
        /// 入力設定：外部連動設定　通話モード：指定通話（時限連動）
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public string CaLblTransCallModeRdoTimerLink { get => m_CaLblTransCallModeRdoTimerLink; set => m_CaLblTransCallModeRdoTimerLink = value; }

        /// <summary>
        /// 入力設定：外部連動設定　通話モード：指定通話（スケジュール連動）
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public string CaLblTransCallModeRdoScheduleLink { get => m_CaLblTransCallModeRdoScheduleLink; set => m_CaLblTransCallModeRdoScheduleLink = value; }

        /// <summary>
        /// 入力設定：外部連動設定　発着信音の出力
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public string CaLblTransCallSound { get => m_CaLblTransCallSound; set => m_CaLblTransCallSound = value; }

        /// <summary>
        /// 入力設定：外部連動設定　発着信音の出力　入力検知後最初の呼び出し時間（sec）
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public string CaLblTransCallTime { get => m_CaLblTransCallTime; set => m_CaLblTransCallTime = value; }

        /// <summary>
        /// 入力設定：外部連動設定　発着信音の出力　呼出し回数
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public string CaLblTransCallCount { get => m_CaLblTransCallCount; set => m_CaLblTransCallCount = value; }

        /// <summary>
        /// 入力設定：外部連動設定　呼出先：テキスト部
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public string CaLblTransCallTarget { get => m_CaLblTransCallTarget; set => m_CaLblTransCallTarget = value; }

        /// <summary>
        /// 入力設定：外部連動設定　通話モード：ブロック内通常通話
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public string CaLblTransNormalMode { get => m_CaLblTransNormalMode; set => m_CaLblTransNormalMode = value; }

        /// <summary>
        /// 入力設定：外部連動設定　呼出先
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public string CaLblTransCallGroupNo { get => m_CaLblTransCallGroupNo; set => m_CaLblTransCallGroupNo = value; }

        /// <summary>
        /// 入力設定：外部連動設定　優先機能
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public string CaLblTransPriority { get => m_CaLblTransPriority; set => m_CaLblTransPriority = value; }

        /// <summary>
        /// 入力設定：外部連動設定　通話モード：指定通話（時限連動）
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public string CaLblTransTimerLink { get => m_CaLblTransTimerLink; set => m_CaLblTransTimerLink = value; }

        /// <summary>
        /// 入力設定：外部連動設定　呼出先グループ番号
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public string CaLblTransTimerLinkGroupNo { get => m_CaLblTransTimerLinkGroupNo; set => m_CaLblTransTimerLinkGroupNo = value; }

        /// <summary>
        /// 入力設定：外部連動設定　変化を継続して検知した時間（ToF検知割込み機能/赤外線検知動作が有効の場合が有効な設定）
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public string CaLblTransTimerLinkTime { get => m_CaLblTransTimerLinkTime; set => m_CaLblTransTimerLinkTime = value; }

        /// <summary>
        /// 入力設定：外部連動設定　変化を継続して検知した時間　入力範囲
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public string CaLblTransTimerLinkTimeRange { get => m_CaLblTransTimerLinkTimeRange; set => m_CaLblTransTimerLinkTimeRange = value; }

        /// <summary>
        /// 入力設定：外部連動設定　変化を継続して検知した時間　入力範囲
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public string CaLblTransTimerLinkTimeRangeForJATE { get => m_CaLblTransTimerLinkTimeRangeForJATE; set => m_CaLblTransTimerLinkTimeRangeForJATE = value; }

        /// <summary>
        /// 入力設定：外部連動設定　実行スケジュール設定
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public string CaLblTransScheduleSetting { get => m_CaLblTransScheduleSetting; set => m_CaLblTransScheduleSetting = value; }

        /// <summary>
        /// 入力設定：外部連動設定　実行スケジュール設定：指定期間毎
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public string CaLblTransWeeklySchedule { get => m_CaLblTransWeeklySchedule; set => m_CaLblTransWeeklySchedule = value; }

        /// <summary>
        /// 入力設定：外部連動設定　実行スケジュール設定：全時間帯
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public string CaLblTransIndividualSchedule { get => m_CaLblTransIndividualSchedule; set => m_CaLblTransIndividualSchedule = value; }

        /// <summary>
        /// 入力設定：外部連動設定　実行スケジュール設定　開始時刻
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public string CaLblTransStartTime { get => m_CaLblTransStartTime; set => m_CaLblTransStartTime = value; }

        /// <summary>
        /// 入力設定：外部連動設定　実行スケジュール設定　終了時刻
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public string CaLblTransEndTime { get => m_CaLblTransEndTime; set => m_CaLblTransEndTime = value; }

        /// <summary>
        /// 入力設定：外部連動設定　呼出先グループ設定
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public string CaLblTransCallGroup { get => m_CaLblTransCallGroup; set => m_CaLblTransCallGroup = value; }

        /// <summary>
        /// 入力設定：外部連動設定　追加ボタン
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public string CaLblTransBtnAdd { get => m_CaLblTransBtnAdd; set => m_CaLblTransBtnAdd = value; }

        /// <summary>
        /// 入力設定：外部連動設定　登録
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public string CaLblTransIndividualListTitle { get => m_CaLblTransIndividualListTitle; set => m_CaLblTransIndividualListTitle = value; }

        /// <summary>
        /// 入力設定：共通設定
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public string CaLblTransCommonSetting { get => m_CaLblTransCommonSetting; set => m_CaLblTransCommonSetting = value; }

        /// <summary>
        /// 入力設定：共通設定　訪問者が操作した時の音声メッセージ
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public string CaLblTransTalkingSound { get => m_CaLblTransTalkingSound; set => m_CaLblTransTalkingSound = value; }

        /// <summary>
        /// 入力設定：共通設定　エラー発生時の音声メッセージ
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public string CaLblTransErrorSound { get => m_CaLblTransErrorSound; set => m_CaLblTransErrorSound = value; }

        /// <summary>
        /// 入力設定：共通設定　お呼出再呼出機能
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public string CaLblTransCallReopen { get => m_CaLblTransCallReopen; set => m_CaLblTransCallReopen = value; }

        /// <summary>
        /// 入力設定：共通設定　お呼出再呼出機能：有効
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public string CaLblTransCallReopenRdoEnable { get => m_CaLblTransCallReopenRdoEnable; set => m_CaLblTransCallReopenRdoEnable = value; }

        /// <summary>
        /// 入力設定：共通設定　お呼出再呼出機能：無効
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public string CaLblTransCallReopenRdoDisable { get => m_CaLblTransCallReopenRdoDisable; set => m_CaLblTransCallReopenRdoDisable = value; }

        /// <summary>
        /// 入力設定：共通設定の呼出ボタン
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public string CaLblTransCallButton { get => m_CaLblTransCallButton; set => m_CaLblTransCallButton = value; }
        #endregion

        #region 着信設定
        /// <summary>
        /// 着信設定　個別設定
        /// </summary>
        /// <value></value>
        public string CaLblIncomIndividualSetting { get => m_CaLblIncomIndividualSetting; set => m_CaLblIncomIndividualSetting = value; }
        /// <summary>
        /// 着信設定　自動応答
        /// </summary>
        /// <value></value>
        public string CaLblIncomAutoAnswer { get => m_CaLblIncomAutoAnswer; set => m_CaLblIncomAutoAnswer = value; }
        /// <summary>
        /// 着信設定　自動応答：オン
        /// </summary>
        /// <value></value>
        public string CaLblIncomAutoAnswerRdoOn { get => m_CaLblIncomAutoAnswerRdoOn; set => m_CaLblIncomAutoAnswerRdoOn = value; }
        /// <summary>
        /// 着信設定　自動応答：オフ
        /// </summary>
        /// <value></value>
        public string CaLblIncomAutoAnswerRdoOff { get => m_CaLblIncomAutoAnswerRdoOff; set => m_CaLblIncomAutoAnswerRdoOff = value; }
        /// <summary>
        /// 着信設定　呼出先に呼び出し信号を出力するまでにかかる時間
        /// </summary>
        /// <value></value>
        public string CaLblIncomRingingCountCallBtn { get => m_CaLblIncomRingingCountCallBtn; set => m_CaLblIncomRingingCountCallBtn = value; }
        /// <summary>
        /// 着信設定　接点入力回路に信号を出力するまでにかかる時間
        /// </summary>
        /// <value></value>
        public string CaLblIncomRingingCountContactInput { get => m_CaLblIncomRingingCountContactInput; set => m_CaLblIncomRingingCountContactInput = value; }
        /// <summary>
        /// 着信設定　通話開始になる条件
        /// </summary>
        /// <value></value>
        public string CaLblIncomCallReceptTone { get => m_CaLblIncomCallReceptTone; set => m_CaLblIncomCallReceptTone = value; }
        /// <summary>
        /// 着信設定　通話開始になる条件　呼出回数
        /// </summary>
        /// <value></value>
        public string CaLblIncomRingingCount { get => m_CaLblIncomRingingCount; set => m_CaLblIncomRingingCount = value; }
        /// <summary>
        /// 着信設定　通話開始になる条件　呼出先
        /// </summary>
        /// <value></value>
        public string CaLblIncomCallToneCallBtn { get => m_CaLblIncomCallToneCallBtn; set => m_CaLblIncomCallToneCallBtn = value; }
        /// <summary>
        /// 着信設定　通話開始になる条件　接点入力回路
        /// </summary>
        /// <value></value>
        public string CaLblIncomCallToneContactInput { get => m_CaLblIncomCallToneContactInput; set => m_CaLblIncomCallToneContactInput = value; }
        /// <summary>
        /// 着信設定　通話開始になる条件　"通常"
        /// </summary>
        public string CaLblIncomNormal { get => m_CaLblIncomNormal; set => m_CaLblIncomNormal = value; }
        /// <summary>
        /// 着信設定　通話開始になる条件　着信音から通話開始になるまでの時間
        /// </summary>
        public string CaLblIncomCallTone { get => m_CaLblIncomCallTone; set => m_CaLblIncomCallTone = value; }
        /// <summary>
        /// 着信設定　IP電話着信優先機能設定
        /// </summary>
        public string CaLblIncomIpCallPriority { get => m_CaLblIncomIpCallPriority; set => m_CaLblIncomIpCallPriority = value; }
        #endregion

        #region 一斉設定
        /// <summary>
        /// 一斉設定：一斉設定　一斉放送 放送送出監視時間
        /// </summary>
        /// <value></value>
        public string PaLblBasePagingSendTime { get => m_PaLblBasePagingSendTime; set => m_PaLblBasePagingSendTime = value; }

        /// <summary>
        /// 一斉設定：一斉設定　一斉放送 放送送出監視時間テキスト入力範囲
        /// </summary>
        /// <value></value>
        public string PaLblBasePagingSendTimeRange { get => m_PaLblBasePagingSendTimeRange; set => m_PaLblBasePagingSendTimeRange = value; }
        /// <summary>
        /// 一斉設定：一斉設定　一斉放送 放送送出監視時間ラベル
        /// </summary>
        /// <value></value>
        public string PaLblBasePagingWaitTime { get => m_PaLblBasePagingWaitTime; set => m_PaLblBasePagingWaitTime = value; }

        /// <summary>
        /// 一斉設定：一斉設定　一斉放送 放送送出監視時間テキスト入力範囲
        /// </summary>
        /// <value></value>
        public string PaLblBasePagingWaitTimeRange { get => m_PaLblBasePagingWaitTimeRange; set => m_PaLblBasePagingWaitTimeRange = value; }

        /// <summary>
        /// 一斉設定：一斉設定　緊急呼出機能ラベル
        /// </summary>
        /// <value></value>
        public string PaLblBaseUrgentCallFunc { get => m_PaLblBaseUrgentCallFunc; set => m_PaLblBaseUrgentCallFunc = value; }
        /// <summary>
        /// 一斉設定　緊急呼出機能：有効
        /// </summary>
        public string PaLblBaseUrgentCallFuncRdoEnable { get => m_PaLblBaseUrgentCallFuncRdoEnable; set => m_PaLblBaseUrgentCallFuncRdoEnable = value; }

        /// <summary>
        /// 一斉設定　緊急呼出機能：無効
        /// </summary>
        public string PaLblBaseUrgentCallFuncRdoDisable { get => m_PaLblBaseUrgentCallFuncRdoDisable; set => m_PaLblBaseUrgentCallFuncRdoDisable = value; }

        /// <summary>
        /// 一斉設定　一斉放送ロック
        /// </summary>
        public string PaLblBasePagingLock { get => m_PaLblBasePagingLock; set => m_PaLblBasePagingLock = value; }

        /// <summary>
        /// 一斉設定　一斉放送ロック　する
        /// </summary>
        public string PaLblBasePagingLockRdoYes { get => m_PaLblBasePagingLockRdoYes; set => m_PaLblBasePagingLockRdoYes = value; }

        /// <summary>
        /// 一斉設定　一斉放送ロック　しない
        /// </summary>
        public string PaLblBasePagingLockRdoNo { get => m_PaLblBasePagingLockRdoNo; set => m_PaLblBasePagingLockRdoNo = value; }

        /// <summary>
        /// 一斉設定：一斉設定　個別一斉放送設定　入力設定番号　注釈
        /// </summary>
        /// <value></value>
        public string PaLblAllPagingNotes { get => m_PaLblAllPagingNotes; set => m_PaLblAllPagingNotes = value; }

        /// <summary>
        /// 一斉設定：一斉設定　アプリ信号検知時の注意メッセージ
        /// </summary>
        /// <value></value>
        public string PaLblPageSendAttentionMsg { get => m_PaLblPageSendAttentionMsg; set => m_PaLblPageSendAttentionMsg = value; }

        /// <summary>
        /// 一斉設定　個別一斉放送設定　入力設定番号
        /// </summary>
        /// <returns></returns>
        public string PaLblPageSendInputSettingNo { get => m_PaLblPageSendInputSettingNo; set => m_PaLblPageSendInputSettingNo = value; }

        /// <summary>
        /// 一斉設定　個別一斉放送設定　一斉放送設定：放送先
        /// </summary>
        public string PaLblPageSendPagingTarget { get => m_PaLblPageSendPagingTarget; set => m_PaLblPageSendPagingTarget = value; }

        /// <summary>
        /// 一斉設定　個別一斉放送設定　一斉放送設定：放送先：全館
        /// </summary>
        public string PaLblPageSendPagingTargetRdoAll { get => m_PaLblPageSendPagingTargetRdoAll; set => m_PaLblPageSendPagingTargetRdoAll = value; }

        /// <summary>
        /// 一斉設定　個別一斉放送設定　一斉放送設定：放送先：グループ
        /// </summary>
        public string PaLblPageSendPagingTargetRdoGroup { get => m_PaLblPageSendPagingTargetRdoGroup; set => m_PaLblPageSendPagingTargetRdoGroup = value; }

        /// <summary>
        /// 一斉設定　個別一斉放送設定　一斉放送設定：緊急フラグ
        /// </summary>
        public string PaLblPageSendPriority { get => m_PaLblPageSendPriority; set => m_PaLblPageSendPriority = value; }

        /// <summary>
        /// 一斉設定　個別一斉放送設定　一斉放送設定：緊急フラグ：通常
        /// </summary>
        public string PaLblPageSendPriorityRdoNormal { get => m_PaLblPageSendPriorityRdoNormal; set => m_PaLblPageSendPriorityRdoNormal = value; }

        /// <summary>
        /// 一斉設定　個別一斉放送設定　一斉放送設定：緊急フラグ：緊急
        /// </summary>
        public string PaLblPageSendPriorityRdoUrgent { get => m_PaLblPageSendPriorityRdoUrgent; set => m_PaLblPageSendPriorityRdoUrgent = value; }

        /// <summary>
        /// 一斉設定　個別一斉放送設定　一斉放送設定：呼出順
        /// </summary>
        /// <returns></returns>
        public string PaLblPageSendRingingCount { get => m_PaLblPageSendRingingCount; set => m_PaLblPageSendRingingCount = value; }

        /// <summary>
        /// 一斉設定　個別一斉放送設定　一斉放送設定：音声ファイル名
        /// </summary>
        public string PaLblPageSendFileName { get => m_PaLblPageSendFileName; set => m_PaLblPageSendFileName = value; }

        #endregion

        #region "モニタリング、ファイリング、ＩＣレコーダー編集アプリ選択"

        /// <summary>
        /// 文字列定義：一時停止操作：電気錠解錠操作
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public string FuLblElectKeyUnlockOpe { get => m_FuLblElectKeyUnlockOpe; set => m_FuLblElectKeyUnlockOpe = value; }

        /// <summary>
        /// 文字列定義：一時停止操作：電気錠解錠操作：解錠鍵
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public string FuLblElectKeyUnlockOpeUnlockKey { get => m_FuLblElectKeyUnlockOpeUnlockKey; set => m_FuLblElectKeyUnlockOpeUnlockKey = value; }

        /// <summary>
        /// 文字列定義：文字列定義：ページング開始音
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public string FuLblPagingNoticeToneKind { get => m_FuLblPagingNoticeToneKind; set => m_FuLblPagingNoticeToneKind = value; }

        /// <summary>
        /// 文字列定義：ネットワークカメラ連動最適化：ネットワークカメラ登録
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public string FuLblNwCamProfileSetting { get => m_FuLblNwCamProfileSetting; set => m_FuLblNwCamProfileSetting = value; }

        /// <summary>
        /// 文字列定義：ネットワークカメラ連動最適化：ネットワークカメラ登録：イベント設定
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public string FuLblNwCamEvent { get => m_FuLblNwCamEvent; set => m_FuLblNwCamEvent = value; }

        /// <summary>
        /// 文字列定義：ネットワークカメラ連動最適化：ネットワークカメラ登録：設定入力ボタン：イベント登録
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public string FuLblNwCamBtnEventRegistration { get => m_FuLblNwCamBtnEventRegistration; set => m_FuLblNwCamBtnEventRegistration = value; }

        /// <summary>
        /// 文字列定義：ネットワークカメラ連動最適化：ネットワークカメラ登録：ID入力可能範囲
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public string FuLblNwCamIDRange { get => m_FuLblNwCamIDRange; set => m_FuLblNwCamIDRange = value; }

        /// <summary>
        /// 文字列定義：ネットワークカメラ連動最適化：ネットワークカメラ登録：PASS入力可能範囲
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public string FuLblNwCamPassRange { get => m_FuLblNwCamPassRange; set => m_FuLblNwCamPassRange = value; }

        /// <summary>
        /// 文字列定義：ネットワークカメラ連動最適化：ネットワークカメラ登録：呼出先番号入力可能範囲
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public string FuLblNwCamCallNumberRange { get => m_FuLblNwCamCallNumberRange; set => m_FuLblNwCamCallNumberRange = value; }

        /// <summary>
        /// 文字列定義：ネットワークカメラ連動最適化：ネットワークカメラ登録：イベント設定注釈
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public string FuLblNwCamEventNotes { get => m_FuLblNwCamEventNotes; set => m_FuLblNwCamEventNotes = value; }

        /// <summary>
        /// 文字列定義：ネットワークカメラ連動最適化：ネットワークカメラ登録：呼出先端末
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public string FuLblNwCamCallTerminal { get => m_FuLblNwCamCallTerminal; set => m_FuLblNwCamCallTerminal = value; }

        /// <summary>
        /// 文字列定義：ネットワークカメラ連動最適化：ネットワークカメラ登録：イベント音設定
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public string FuLblNwCamEventSound { get => m_FuLblNwCamEventSound; set => m_FuLblNwCamEventSound = value; }

        #endregion

    }
}
