using System;
using System.Windows.Forms;

namespace SupportTool.Commons
    {
    /// <summary>
    /// コンストラクタ（言語ファイル）
    /// </summary>
    public partial class SSConstLanguage
        {
        /// <summary>
        /// メッセージ表示ダイアログキャプション
        /// </summary>
        public String CmnMessageCaption { get { return m_CmnMessageCaption; } set { m_CmnMessageCaption = value; } }

        /// <summary>
        ///メイン画面キャプション
        /// </summary>
        public String CmnMainCaption { get { return m_CmnMainCaption; } set { m_CmnMainCaption = value; } }

        /// <summary>
        /// リストボタン
        /// </summary>
        public String CmnBtnList { get { return m_CmnBtnList; } set { m_CmnBtnList = value; } }

        /// <summary>
        /// ターミナルボタン
        /// </summary>
        public String CmnBtnTerminal { get { return m_CmnBtnTerminal; } set { m_CmnBtnTerminal = value; } }

        /// <summary>
        /// 呼出設定
        /// </summary>
        public String CmnCallSettingMsg { get { return m_CmnCallSettingMsg; } set { m_CmnCallSettingMsg = value; } }

        /// <summary>
        /// CSRフォーマット
        /// </summary>
        public String CmnCsrMsg { get { return m_CmnCsrMsg; } set { m_CmnCsrMsg = value; } }

        /// <summary>
        /// 機器情報フォーマット
        /// </summary>
        public String CmnTerminalFormatMsg { get { return m_CmnTerminalFormatMsg; } set { m_CmnTerminalFormatMsg = value; } }

        /// <summary>
        /// 一括POPUP
        /// </summary>
        public String CmnAllDevice { get { return m_CmnAllDevice; } set { m_CmnAllDevice = value; } }

        /// <summary>
        /// 読み込みファイル選択
        /// </summary>
        public String DlgCmnSelectFile { get { return m_DlgCmnSelectFile; } set { m_DlgCmnSelectFile = value; } }

        /// <summary>
        /// 区切り線
        /// </summary>
        public String CmnSeparator { get { return m_CmnSeparator; } set { m_CmnSeparator = value; } }

        /// <summary>
        /// または
        /// </summary>
        public String CmnOr { get { return m_CmnOr; } set { m_CmnOr = value; } }

        /// <summary>
        /// 全角開きカッコ
        /// </summary>
        public String CmnBracketsOpen { get { return m_CmnBracketsOpen; } set { m_CmnBracketsOpen = value; } }

        /// <summary>
        /// 全角閉じカッコ
        /// </summary>
        public String CmnBracketsClose { get { return m_CmnBracketsClose; } set { m_CmnBracketsClose = value; } }

        /// <summary>
        /// 全角開きカッコ付きハイフン
        /// </summary>
        public String CmnBracketsHyphenOpen { get { return m_CmnBracketsHyphenOpen; } set { m_CmnBracketsHyphenOpen = value; } }

        /// <summary>
        /// ０（軌道番号） 
        /// </summary>
        public static String CmnZeroManual { get { return m_CmnZeroManual; } set { m_CmnZeroManual = value; } }

        /// <summary>
        /// リスト
        /// </summary>
        public String SelListBase_1 { get { return m_SelListBase_1; } set { m_SelListBase_1 = value; } }

        /// <summary>
        /// 機種グループ
        /// </summary>
        public String SelListBase_2 { get { return m_SelListBase_2; } set { m_SelListBase_2 = value; } }

        /// <summary>
        /// 機器状態管理
        /// </summary>
        public String SelListBase_3 { get { return m_SelListBase_3; } set { m_SelListBase_3 = value; } }

        /// <summary>
        /// コピーボタン
        /// </summary>
        public String SelListBase_4 { get { return m_SelListBase_4; } set { m_SelListBase_4 = value; } }

        /// <summary>
        /// 日時設定
        /// </summary>
        public String SelListDateSetting_1 { get { return m_SelListDateSetting_1; } set { m_SelListDateSetting_1 = value; } }

        /// <summary>
        /// IP一括
        /// </summary>
        public String SelListIP_1 { get { return m_SelListIP_1; } set { m_SelListIP_1 = value; } }

        /// <summary>
        /// カメラ画像
        /// </summary>
        public String SelListCamera_1 { get { return m_SelListCamera_1; } set { m_SelListCamera_1 = value; } }

        /// <summary>
        /// カメラ登録依存
        /// </summary>
        public String SelListRegistCamera_1 { get { return m_SelListRegistCamera_1; } set { m_SelListRegistCamera_1 = value; } }

        /// <summary>
        /// カメラ登録依存(連続起動)
        /// </summary>
        public String SelListRegistCamera_2 { get { return m_SelListRegistCamera_2; } set { m_SelListRegistCamera_2 = value; } }

        /// <summary>
        /// 共通設定
        /// </summary>
        public String SelListMulti_1 { get { return m_SelListMulti_1; } set { m_SelListMulti_1 = value; } }

        /// <summary>
        /// ネットワークカメラ共通(アイテム)
        /// </summary>
        public String SelListNetworkCamera_1 { get { return m_SelListNetworkCamera_1; } set { m_SelListNetworkCamera_1 = value; } }

        /// <summary>
        /// ネットワークカメラ共通(備考)
        /// </summary>
        public String SelListNetworkCameraNotes { get { return m_SelListNetworkCameraNotes; } set { m_SelListNetworkCameraNotes = value; } }

        /// <summary>
        ///放送グループ
        /// </summary>
        public String SelListPaging_1 { get { return m_SelListPaging_1; } set { m_SelListPaging_1 = value; } }

        /// <summary>
        /// インターホン
        /// </summary>
        public String SelListPagingInterphone { get { return m_SelListPagingInterphone; } set { m_SelListPagingInterphone = value; } }

        /// <summary>
        ///インターホン以外
        /// </summary>
        public String SelListPagingExceptInterphone { get { return m_SelListPagingExceptInterphone; } set { m_SelListPagingExceptInterphone = value; } }

        /// <summary>
        ///インターフォン以外
        /// </summary>
        public String SelListPagingNotice { get { return m_SelListPagingNotice; } set { m_SelListPagingNotice = value; } }

        /// <summary>
        /// 呼出先
        /// </summary>
        public String SelListSipCall { get { return m_SelListSipCall; } set { m_SelListSipCall = value; } }

        /// <summary>
        /// 受付先
        /// </summary>
        public String SelListSipReception { get { return m_SelListSipReception; } set { m_SelListSipReception = value; } }

        /// <summary>
        /// SIFファイルアップロードボタン
        /// </summary>
        public String SelListSIFUploadBtn { get { return m_SelListSIFUploadBtn; } set { m_SelListSIFUploadBtn = value; } }

        /// <summary>
        /// SIFファイルダウンロードボタン
        /// </summary>
        public String SelListSIFDownloadBtn { get { return m_SelListSIFDownloadBtn; } set { m_SelListSIFDownloadBtn = value; } }

        /// <summary>
        /// ファイル転送
        /// </summary>
        public String SelListFileUploadBtn { get { return m_SelListFileUploadBtn; } set { m_SelListFileUploadBtn = value; } }

        /// <summary>
        /// ファイル削除ボタン
        /// </summary>
        public String SelListFileUploadDeleteBtn { get { return m_SelListFileUploadDeleteBtn; } set { m_SelListFileUploadDeleteBtn = value; } }

        /// <summary>
        /// IP-TERM IP拡張
        /// </summary>
        public String SelListIpTermAddressCreateBtn { get { return m_SelListIpTermAddressCreateBtn; } set { m_SelListIpTermAddressCreateBtn = value; } }

        /// <summary>
        ///その他
        /// </summary>
        public String SelListCommon_2 { get { return m_SelListCommon_2; } set { m_SelListCommon_2 = value; } }

        /// <summary>
        /// 分
        /// </summary>
        public String SelListCommonMinute { get { return m_SelListCommonMinute; } set { m_SelListCommonMinute = value; } }

        /// <summary>
        ///未関連付け時呼出確認
        /// </summary>
        public String SelListCautionUnassociate { get { return m_SelListCautionUnassociate; } set { m_SelListCautionUnassociate = value; } }

        /// <summary>
        ///着信音量
        /// </summary>
        public String SelListRcvSoundVolume { get { return m_SelListRcvSoundVolume; } set { m_SelListRcvSoundVolume = value; } }

        /// <summary>
        ///着信音量
        /// </summary>
        public String SelListRcvSoundVolumePaging { get { return m_SelListRcvSoundVolumePaging; } set { m_SelListRcvSoundVolumePaging = value; } }

        /// <summary>
        ///振分ルール
        /// </summary>
        public String SelListTransSettingNewIX { get { return m_SelListTransSettingNewIX; } set { m_SelListTransSettingNewIX = value; } }

        /// <summary>
        ///不在
        /// </summary>
        public String SelListTransSettingIX { get { return m_SelListTransSettingIX; } set { m_SelListTransSettingIX = value; } }

        /// <summary>
        ///ターミナルコール設定
        /// </summary>
        public String SelListTransScSettingNewIX { get { return m_SelListTransScSettingNewIX; } set { m_SelListTransScSettingNewIX = value; } }

        /// <summary>
        ///ターミナル
        /// </summary>
        public String SelListTransScSettingIXTerm { get { return m_SelListTransScSettingIXTerm; } set { m_SelListTransScSettingIXTerm = value; } }

        /// <summary>
        ///時間
        /// </summary>
        public String SelListTransScSettingIXTime { get { return m_SelListTransScSettingIXTime; } set { m_SelListTransScSettingIXTime = value; } }

        /// <summary>
        ///専用連絡先
        /// </summary>
        public String SelListOnlyOneContactSetting { get { return m_SelListOnlyOneContactSetting; } set { m_SelListOnlyOneContactSetting = value; } }

        /// <summary>
        ///備考（必要に応じて記載してください）
        /// </summary>
        public String SelListIPTermAnnotation { get { return m_SelListIPTermAnnotation; } set { m_SelListIPTermAnnotation = value; } }

        /// <summary>
        ///台数
        /// </summary>
        public String SelListIPTermCount { get { return m_SelListIPTermCount; } set { m_SelListIPTermCount = value; } }

        /// <summary>
        ///ビデオエンコーダ
        /// </summary>
        public String SelListVideoEncoder { get { return m_SelListVideoEncoder; } set { m_SelListVideoEncoder = value; } }

        /// <summary>
        ///親機フリーズ
        /// </summary>
        public String SelListTermAdd { get { return m_SelListTermAdd; } set { m_SelListTermAdd = value; } }

        /// <summary>
        ///選択したユーザ応答音リンク
        /// </summary>
        public String SelLinkUserSound { get { return m_SelLinkUserSound; } set { m_SelLinkUserSound = value; } }

        /// <summary>
        ///選択した週間スケジュールリンク
        /// </summary>
        public String SelLinkWeeklySchedule { get { return m_SelLinkWeeklySchedule; } set { m_SelLinkWeeklySchedule = value; } }

        /// <summary>
        ///選択した個別スケジュールリンク
        /// </summary>
        public String SelLinkIndividualSchedule { get { return m_SelLinkIndividualSchedule; } set { m_SelLinkIndividualSchedule = value; } }

        /// <summary>
        ///No順へリンク
        /// </summary>
        public String SelLinkScheduleSort { get { return m_SelLinkScheduleSort; } set { m_SelLinkScheduleSort = value; } }

        /// <summary>
        ///検知時条件リンク
        /// </summary>
        public String SelLinkMovement { get { return m_SelLinkMovement; } set { m_SelLinkMovement = value; } }

        /// <summary>
        ///登録カメラリンク
        /// </summary>
        public String SelLinkNwCamNo { get { return m_SelLinkNwCamNo; } set { m_SelLinkNwCamNo = value; } }

        /// <summary>
        ///選択したイベント
        /// </summary>
        public String SelLinkEventNo { get { return m_SelLinkEventNo; } set { m_SelLinkEventNo = value; } }

        /// <summary>
        /// 選択したモニタリング動作リンク
        /// </summary>
        public String SelLinkMonitoringNo { get { return m_SelLinkMonitoringNo; } set { m_SelLinkMonitoringNo = value; } }

        /// <summary>
        ///トリガ選択リンク
        /// </summary>
        public String SelLinkTriggerSelect { get { return m_SelLinkTriggerSelect; } set { m_SelLinkTriggerSelect = value; } }

        /// <summary>
        ///スケジュール選択(ネットワークカメラ)
        /// </summary>
        public String SelLinkScheduleSelect { get { return m_SelLinkScheduleSelect; } set { m_SelLinkScheduleSelect = value; } }

        /// <summary>
        ///開始時刻変更
        /// </summary>
        public String SelLinkSchedulechange { get { return m_SelLinkSchedulechange; } set { m_SelLinkSchedulechange = value; } }

        /// <summary>
        ///グループ番号変更
        /// </summary>
        public String SelLinkGroupchange { get { return m_SelLinkGroupchange; } set { m_SelLinkGroupchange = value; } }

        /// <summary>
        ///無応答時呼出先連携注意
        /// </summary>
        public String SelLinkDoorPhoneCaution_1 { get { return m_SelLinkDoorPhoneCaution_1; } set { m_SelLinkDoorPhoneCaution_1 = value; } }

        /// <summary>
        ///誤呼出止め連携注意
        /// </summary>
        public String SelLinkRSCaution_1 { get { return m_SelLinkRSCaution_1; } set { m_SelLinkRSCaution_1 = value; } }

        /// <summary>
        ///接点連携注意
        /// </summary>
        public String SelLinkContactOutputCaution_1 { get { return m_SelLinkContactOutputCaution_1; } set { m_SelLinkContactOutputCaution_1 = value; } }

        /// <summary>
        ///呼出送信連携注意
        /// </summary>
        public String SelLinkCallSendToilet { get { return m_SelLinkCallSendToilet; } set { m_SelLinkCallSendToilet = value; } }

        /// <summary>
        ///呼出注意連携注意
        /// </summary>
        public String SelLinkToiletNotice { get { return m_SelLinkToiletNotice; } set { m_SelLinkToiletNotice = value; } }

        /// <summary>
        ///連携注意
        /// </summary>
        public String SelLinkToiletNoticeSetting { get { return m_SelLinkToiletNoticeSetting; } set { m_SelLinkToiletNoticeSetting = value; } }

        /// <summary>
        ///付加機能連携注意
        /// </summary>
        public String SelLinkCautionCnt { get { return m_SelLinkCautionCnt; } set { m_SelLinkCautionCnt = value; } }

        /// <summary>
        ///機能
        /// </summary>
        public String SelLinkFunction { get { return m_SelLinkFunction; } set { m_SelLinkFunction = value; } }

        /// <summary>
        ///切替接続先
        /// </summary>
        public String SelLinkChange { get { return m_SelLinkChange; } set { m_SelLinkChange = value; } }

        /// <summary>
        ///ジャンプ開始番号
        /// </summary>
        public String SelLinkJump { get { return m_SelLinkJump; } set { m_SelLinkJump = value; } }

        /// <summary>
        ///範囲
        /// </summary>
        public String SelLinkRange { get { return m_SelLinkRange; } set { m_SelLinkRange = value; } }

        /// <summary>
        ///スケジュールアップロード
        /// </summary>
        public String SelLinkUploadSchedule { get { return m_SelLinkUploadSchedule; } set { m_SelLinkUploadSchedule = value; } }

        /// <summary>
        ///ユーザサウンドアップロード
        /// </summary>
        public String SelLinkUploadUserSound { get { return m_SelLinkUploadUserSound; } set { m_SelLinkUploadUserSound = value; } }

        /// <summary>
        ///画像アップロード
        /// </summary>
        public String SelLinkUploadImage { get { return m_SelLinkUploadImage; } set { m_SelLinkUploadImage = value; } }

        /// <summary>
        /// スケジュールアップロード
        /// </summary>
        public String SelLinkUploadScheduleMv7 { get { return m_SelLinkUploadScheduleMv7; } set { m_SelLinkUploadScheduleMv7 = value; } }

        /// <summary>
        ///通し番号
        /// </summary>
        public String DtlCommonLblTermNo { get { return m_DtlCommonLblTermNo; } set { m_DtlCommonLblTermNo = value; } }

        /// <summary>
        ///機器名称
        /// </summary>
        public String DtlCommonLblTermName { get { return m_DtlCommonLblTermName; } set { m_DtlCommonLblTermName = value; } }

        /// <summary>
        /// 機器設置場所
        /// </summary>
        public String DtlCommonLblLocation { get { return m_DtlCommonLblLocation; } set { m_DtlCommonLblLocation = value; } }

        /// <summary>
        ///設定対象機器
        /// </summary>
        public String DtlCommonLblPnlTermNo { get { return m_DtlCommonLblPnlTermNo; } set { m_DtlCommonLblPnlTermNo = value; } }

        /// <summary>
        /// 機器名称
        /// </summary>
        public String DtlCommonLblPnlTermName { get { return m_DtlCommonLblPnlTermName; } set { m_DtlCommonLblPnlTermName = value; } }

        /// <summary>
        /// 設置場所
        /// </summary>
        public String DtlCommonLblPnlLocation { get { return m_DtlCommonLblPnlLocation; } set { m_DtlCommonLblPnlLocation = value; } }

        /// <summary>
        /// 機種名
        /// </summary>
        public String DtlCommonLblPnlModel { get { return m_DtlCommonLblPnlModel; } set { m_DtlCommonLblPnlModel = value; } }

        /// <summary>
        ///登録情報リスト表示機器変更
        /// </summary>
        public String DtlCommonLblChangeTerm { get { return m_DtlCommonLblChangeTerm; } set { m_DtlCommonLblChangeTerm = value; } }

        /// <summary>
        /// 機種変更
        /// </summary>
        public String DtlCommonLblChangeModel { get { return m_DtlCommonLblChangeModel; } set { m_DtlCommonLblChangeModel = value; } }

        /// <summary>
        ///軌道番号を指定して変更
        /// </summary>
        public String DtlCommonLbllChangeTermNo { get { return m_DtlCommonLbllChangeTermNo; } set { m_DtlCommonLbllChangeTermNo = value; } }

        /// <summary>
        ///前の機器
        /// </summary>
        public String DtlCommonBtnPrevTerm { get { return m_DtlCommonBtnPrevTerm; } set { m_DtlCommonBtnPrevTerm = value; } }

        /// <summary>
        ///変更
        /// </summary>
        public String DtlCommonBtnChangeTerm { get { return m_DtlCommonBtnChangeTerm; } set { m_DtlCommonBtnChangeTerm = value; } }

        /// <summary>
        ///次の機器
        /// </summary>
        public String DtlCommonBtnNextTerm { get { return m_DtlCommonBtnNextTerm; } set { m_DtlCommonBtnNextTerm = value; } }

        /// <summary>
        ///コピー項目
        /// </summary>
        public String DtlCommonLblCopyInputItem { get { return m_DtlCommonLblCopyInputItem; } set { m_DtlCommonLblCopyInputItem = value; } }

        /// <summary>
        /// 全機器
        /// </summary>
        public String DtlCommonRdoSetAllTerms { get { return m_DtlCommonRdoSetAllTerms; } set { m_DtlCommonRdoSetAllTerms = value; } }

        /// <summary>
        /// 機器タイプ別
        /// </summary>
        public String DtlCommonRdoSetAllSameTermType { get { return m_DtlCommonRdoSetAllSameTermType; } set { m_DtlCommonRdoSetAllSameTermType = value; } }

        /// <summary>
        /// コピー
        /// </summary>
        public String DtlCommonLblCopyItem { get { return m_DtlCommonLblCopyItem; } set { m_DtlCommonLblCopyItem = value; } }

        /// <summary>
        /// コピー項目(共通項目)
        /// </summary>
        public String DtlCommonLblCopyItemWithMark { get { return m_DtlCommonLblCopyItemWithMark; } set { m_DtlCommonLblCopyItemWithMark = value; } }

        /// <summary>
        ///コピー
        /// </summary>
        public String DtlCommonBtnCopy { get { return m_DtlCommonBtnCopy; } set { m_DtlCommonBtnCopy = value; } }

        /// <summary>
        ///軌道番号を選択
        /// </summary>
        public String DtlCommonBtnSelTerm { get { return m_DtlCommonBtnSelTerm; } set { m_DtlCommonBtnSelTerm = value; } }

        /// <summary>
        ///機器番号を選択
        /// </summary>
        public String DtlCommonBtnSelGroup { get { return m_DtlCommonBtnSelGroup; } set { m_DtlCommonBtnSelGroup = value; } }

        /// <summary>
        ///時
        /// </summary>
        public String DtlCommonLblHour { get { return m_DtlCommonLblHour; } set { m_DtlCommonLblHour = value; } }

        /// <summary>
        ///分
        /// </summary>
        public String DtlCommonLblMinute { get { return m_DtlCommonLblMinute; } set { m_DtlCommonLblMinute = value; } }

        /// <summary>
        ///参照
        /// </summary>
        public String DtlCommonBtnRefer { get { return m_DtlCommonBtnRefer; } set { m_DtlCommonBtnRefer = value; } }

        /// <summary>
        ///データ設定
        /// </summary>
        public String DtlCommonBtnUpLoad { get { return m_DtlCommonBtnUpLoad; } set { m_DtlCommonBtnUpLoad = value; } }

        /// <summary>
        /// IPv4
        /// </summary>
        public String DtlCommonLblIPv4 { get { return m_DtlCommonLblIPv4; } set { m_DtlCommonLblIPv4 = value; } }

        /// <summary>
        /// IPv6
        /// </summary>
        public String DtlCommonLblIPv6 { get { return m_DtlCommonLblIPv6; } set { m_DtlCommonLblIPv6 = value; } }

        /// <summary>
        ///データ入手
        /// </summary>
        public String DtlCommonBtnDownLoad { get { return m_DtlCommonBtnDownLoad; } set { m_DtlCommonBtnDownLoad = value; } }

        /// <summary>
        ///使用する
        /// </summary>
        public String DtlCommonRdoUseYes { get { return m_DtlCommonRdoUseYes; } set { m_DtlCommonRdoUseYes = value; } }

        /// <summary>
        ///使用しない
        /// </summary>
        public String DtlCommonRdoUseNo { get { return m_DtlCommonRdoUseNo; } set { m_DtlCommonRdoUseNo = value; } }

        /// <summary>
        ///秒
        /// </summary>
        public String DtlCommonLblSec { get { return m_DtlCommonLblSec; } set { m_DtlCommonLblSec = value; } }

        /// <summary>
        ///※項目は必須です
        /// </summary>
        public String DtlCommonLblReqMark { get { return m_DtlCommonLblReqMark; } set { m_DtlCommonLblReqMark = value; } }

        /// <summary>
        ///項目はコピーすることが可能です
        /// </summary>
        public String DtlCommonLblCanCopyMark { get { return m_DtlCommonLblCanCopyMark; } set { m_DtlCommonLblCanCopyMark = value; } }

        /// <summary>
        ///項目は必須（コピー対象項目）
        /// </summary>
        public String DtlCommonLblReqCanCopyMark { get { return m_DtlCommonLblReqCanCopyMark; } set { m_DtlCommonLblReqCanCopyMark = value; } }

        /// <summary>
        ///注意
        /// </summary>
        public String DtlCommonLblCaution { get { return m_DtlCommonLblCaution; } set { m_DtlCommonLblCaution = value; } }

        /// <summary>
        ///#項目は週間スケジュールと連動します
        /// </summary>
        public String DtlCommonTxtWeekly { get { return m_DtlCommonTxtWeekly; } set { m_DtlCommonTxtWeekly = value; } }

        /// <summary>
        ///#項目は個別スケジュールと連動します
        /// </summary>
        public String DtlCommonTxtIndividual { get { return m_DtlCommonTxtIndividual; } set { m_DtlCommonTxtIndividual = value; } }

        /// <summary>
        ///#項目はスケジュールと連動します
        /// </summary>
        public String DtlCommonTxtToday { get { return m_DtlCommonTxtToday; } set { m_DtlCommonTxtToday = value; } }

        /// <summary>
        ///入力が必要です
        /// </summary>
        public String DtlCmnTxtInputmsg { get { return m_DtlCmnTxtInputmsg; } set { m_DtlCmnTxtInputmsg = value; } }

        /// <summary>
        ///グループコード
        /// </summary>
        public String DtlCmnLblCustomNo { get { return m_DtlCmnLblCustomNo; } set { m_DtlCmnLblCustomNo = value; } }

        /// <summary>
        ///名称
        /// </summary>
        public String DtlCmnLblTitleMark { get { return m_DtlCmnLblTitleMark; } set { m_DtlCmnLblTitleMark = value; } }

        /// <summary>
        ///固定
        /// </summary>
        public String DtlCmnRdoLock { get { return m_DtlCmnRdoLock; } set { m_DtlCmnRdoLock = value; } }

        /// <summary>
        ///スライド
        /// </summary>
        public String DtlCmnRdoUnlock { get { return m_DtlCmnRdoUnlock; } set { m_DtlCmnRdoUnlock = value; } }

        /// <summary>
        /// 待受音
        /// </summary>
        public String DtlCmnLblOwnRinging { get { return m_DtlCmnLblOwnRinging; } set { m_DtlCmnLblOwnRinging = value; } }

        /// <summary>
        ///20項目　※1
        /// </summary>
        public String DtlCmnLblScheduleMax { get { return m_DtlCmnLblScheduleMax; } set { m_DtlCmnLblScheduleMax = value; } }

        /// <summary>
        ///15項目　※1
        /// </summary>
        public String DtlCmnLblScheduleAdd { get { return m_DtlCmnLblScheduleAdd; } set { m_DtlCmnLblScheduleAdd = value; } }

        /// <summary>
        ///リンク
        /// </summary>
        public String DtlCmnLblLink { get { return m_DtlCmnLblLink; } set { m_DtlCmnLblLink = value; } }

        /// <summary>
        ///専用連絡先設定
        /// </summary>
        public String DtlCmnLblOnlyOneContactSetting { get { return m_DtlCmnLblOnlyOneContactSetting; } set { m_DtlCmnLblOnlyOneContactSetting = value; } }

        /// <summary>
        ///正しいIPアドレスを入力してください
        /// </summary>
        public String DtlValidation_01 { get { return m_DtlValidation_01; } set { m_DtlValidation_01 = value; } }

        /// <summary>
        ///正しいサブネットマスクを入力してください
        /// </summary>
        public String DtlValidation_02 { get { return m_DtlValidation_02; } set { m_DtlValidation_02 = value; } }

        /// <summary>
        ///正しいゲートウェイを入力してください
        /// </summary>
        public String DtlValidation_03 { get { return m_DtlValidation_03; } set { m_DtlValidation_03 = value; } }

        /// <summary>
        ///異なるビット列でMSBから途切れることなく同じ値が並んでいます
        /// </summary>
        public String DtlValidation_04 { get { return m_DtlValidation_04; } set { m_DtlValidation_04 = value; } }

        /// <summary>
        ///同じグループ内のIPアドレス中のネットワーク部が一致していることを確認してください（マルチキャスト同一グループ内共通）
        /// </summary>
        public String DtlValidation_05 { get { return m_DtlValidation_05; } set { m_DtlValidation_05 = value; } }

        /// <summary>
        ///正しいポート番号を入力してください（5500～65535）
        /// </summary>
        public String DtlValidation_06 { get { return m_DtlValidation_06; } set { m_DtlValidation_06 = value; } }

        /// <summary>
        ///正しいタイムアウトを入力してください（１～999）（範囲）
        /// </summary>
        public String DtlValidation_07 { get { return m_DtlValidation_07; } set { m_DtlValidation_07 = value; } }

        /// <summary>
        ///正しい数値を入力してください（３０～６４４９）（範囲）
        /// </summary>
        public String DtlValidation_08 { get { return m_DtlValidation_08; } set { m_DtlValidation_08 = value; } }

        /// <summary>
        ///正しい数値を入力してください（１～３６００）（範囲）
        /// </summary>
        public String DtlValidation_09 { get { return m_DtlValidation_09; } set { m_DtlValidation_09 = value; } }

        /// <summary>
        ///正しいプライマリーホストを入力してください
        /// </summary>
        public String DtlValidation_10 { get { return m_DtlValidation_10; } set { m_DtlValidation_10 = value; } }

        /// <summary>
        ///正しい機器名称を入力してください
        /// </summary>
        public String DtlValidation_11 { get { return m_DtlValidation_11; } set { m_DtlValidation_11 = value; } }

        /// <summary>
        ///正しいMACアドレスを入力してください
        /// </summary>
        public String DtlValidation_12 { get { return m_DtlValidation_12; } set { m_DtlValidation_12 = value; } }

        /// <summary>
        ///正しい設置場所を入力してください
        /// </summary>
        public String DtlValidation_13 { get { return m_DtlValidation_13; } set { m_DtlValidation_13 = value; } }

        /// <summary>
        ///正しいプライマリーポートを入力してください
        /// </summary>
        public String DtlValidation_14 { get { return m_DtlValidation_14; } set { m_DtlValidation_14 = value; } }

        /// <summary>
        ///正しい名称を入力してください
        /// </summary>
        public String DtlValidation_15 { get { return m_DtlValidation_15; } set { m_DtlValidation_15 = value; } }

        /// <summary>
        ///正しい世帯番号を入力してください
        /// </summary>
        public String DtlValidation_16 { get { return m_DtlValidation_16; } set { m_DtlValidation_16 = value; } }

        /// <summary>
        ///正しいセカンダリーホストを入力してください
        /// </summary>
        public String DtlValidation_17 { get { return m_DtlValidation_17; } set { m_DtlValidation_17 = value; } }

        /// <summary>
        ///正しい機種グループを入力してください（IPｰTERM以外）
        /// </summary>
        public String DtlValidation_18 { get { return m_DtlValidation_18; } set { m_DtlValidation_18 = value; } }

        /// <summary>
        ///正しいセカンダリーポートを入力してください
        /// </summary>
        public String DtlValidation_19 { get { return m_DtlValidation_19; } set { m_DtlValidation_19 = value; } }

        /// <summary>
        ///正しい呼出表示を入力してください
        /// </summary>
        public String DtlValidation_20 { get { return m_DtlValidation_20; } set { m_DtlValidation_20 = value; } }

        /// <summary>
        ///正しい機種グループを入力してください（IPｰTERMのみ）
        /// </summary>
        public String DtlValidation_21 { get { return m_DtlValidation_21; } set { m_DtlValidation_21 = value; } }

        /// <summary>
        ///正しい応答を入力してください
        /// </summary>
        public String DtlValidation_22 { get { return m_DtlValidation_22; } set { m_DtlValidation_22 = value; } }

        /// <summary>
        ///正しい機種グループを入力してください（IPｰTERM以外）
        /// </summary>
        public String DtlValidation_23 { get { return m_DtlValidation_23; } set { m_DtlValidation_23 = value; } }

        /// <summary>
        ///列部屋/部屋を入力してください
        /// </summary>
        public String DtlValidation_24 { get { return m_DtlValidation_24; } set { m_DtlValidation_24 = value; } }

        /// <summary>
        ///正しいポートNoを入力してください（０～３２３６５）
        /// </summary>
        public String DtlValidation_27 { get { return m_DtlValidation_27; } set { m_DtlValidation_27 = value; } }

        /// <summary>
        ///正しい放送時間を入力してください（０～１５００）
        /// </summary>
        public String DtlValidation_28 { get { return m_DtlValidation_28; } set { m_DtlValidation_28 = value; } }

        /// <summary>
        ///正しい時変更を入力してください（０～２３）
        /// </summary>
        public String DtlValidation_29 { get { return m_DtlValidation_29; } set { m_DtlValidation_29 = value; } }

        /// <summary>
        ///正しい分変更を入力してください（０～５９）
        /// </summary>
        public String DtlValidation_30 { get { return m_DtlValidation_30; } set { m_DtlValidation_30 = value; } }

        /// <summary>
        ///正しいWDC静止時間を入力してください（０～３６０）
        /// </summary>
        public String DtlValidation_31 { get { return m_DtlValidation_31; } set { m_DtlValidation_31 = value; } }

        /// <summary>
        ///正しい最大放送時間を入力してください（０～６０）
        /// </summary>
        public String DtlValidation_32 { get { return m_DtlValidation_32; } set { m_DtlValidation_32 = value; } }

        /// <summary>
        ///正しい通話時間を入力してください（０～１５００）
        /// </summary>
        public String DtlValidation_33 { get { return m_DtlValidation_33; } set { m_DtlValidation_33 = value; } }

        /// <summary>
        ///正しいタイマ時間を入力してください（０～１２０）
        /// </summary>
        public String DtlValidation_34 { get { return m_DtlValidation_34; } set { m_DtlValidation_34 = value; } }

        /// <summary>
        ///正しい通報時間を入力してください（０～６００）
        /// </summary>
        public String DtlValidation_35 { get { return m_DtlValidation_35; } set { m_DtlValidation_35 = value; } }

        /// <summary>
        ///正しい誤呼止め時間を入力してください（０～６００）
        /// </summary>
        public String DtlValidation_36 { get { return m_DtlValidation_36; } set { m_DtlValidation_36 = value; } }

        /// <summary>
        ///正しい警戒数値を入力してください（０～２５５）
        /// </summary>
        public String DtlValidation_37 { get { return m_DtlValidation_37; } set { m_DtlValidation_37 = value; } }

        /// <summary>
        ///正しい時間を入力してください（１～３６０）
        /// </summary>
        public String DtlValidation_38 { get { return m_DtlValidation_38; } set { m_DtlValidation_38 = value; } }
        ///正しいタイムアウトを入力してください
        public String DtlValidation_39 { get { return m_DtlValidation_39; } set { m_DtlValidation_39 = value; } }
        ///正しいアカウントを入力してください（半角英数記号のみ入力可能）
        public String DtlValidation_40 { get { return m_DtlValidation_40; } set { m_DtlValidation_40 = value; } }

        ///設定対象機器
        public String DtlValidationGroupNo { get { return m_DtlValidationGroupNo; } set { m_DtlValidationGroupNo = value; } }
        ///日時設定
        public String DtlValidationFont1 { get { return m_DtlValidationFont1; } set { m_DtlValidationFont1 = value; } }
        ///IP設定
        public String DtlValidationFont2 { get { return m_DtlValidationFont2; } set { m_DtlValidationFont2 = value; } }
        ///ネットワークカメラ
        public String DtlValidationFont3 { get { return m_DtlValidationFont3; } set { m_DtlValidationFont3 = value; } }
        ///ネットワークカメラ登録
        public String DtlValidationFont4 { get { return m_DtlValidationFont4; } set { m_DtlValidationFont4 = value; } }
        ///SIP
        public String DtlValidationFont5 { get { return m_DtlValidationFont5; } set { m_DtlValidationFont5 = value; } }
        ///DC-LINE|D-LINE　共通
        public String DtlValidationFont6 { get { return m_DtlValidationFont6; } set { m_DtlValidationFont6 = value; } }

        ///かな  基本情報
        public String BiLblUserFurigana { get { return m_BiLblUserFurigana; } set { m_BiLblUserFurigana = value; } }
        ///ユーザIDとパスワードは同じ文字列を使用しません
        public String BiLblIdpassNotOverlap { get { return m_BiLblIdpassNotOverlap; } set { m_BiLblIdpassNotOverlap = value; } }
        ///推測しやすいユーザIDやパスワードを使用せず、定期的に変更をお願いします
        public String BiLblIdpassDifficultToGuess { get { return m_BiLblIdpassDifficultToGuess; } set { m_BiLblIdpassDifficultToGuess = value; } }
        ///管理者　ID（6桁以上）
        public String BiLblIdPassAdminId { get { return m_BiLblIdPassAdminId; } set { m_BiLblIdPassAdminId = value; } }
        ///管理者　パスワード（8桁以上）
        public String BiLblIdPassAdminPass { get { return m_BiLblIdPassAdminPass; } set { m_BiLblIdPassAdminPass = value; } }
        ///一般ユーザ　ID（6桁以上）
        public String BiLblIdPassGeneralId { get { return m_BiLblIdPassGeneralId; } set { m_BiLblIdPassGeneralId = value; } }
        ///一般ユーザ　パスワード（8桁以上）
        public String BiLblIdPassGeneralPass { get { return m_BiLblIdPassGeneralPass; } set { m_BiLblIdPassGeneralPass = value; } }
        ///ONVIF ユーザID
        public String BiLblIdPassOnvifId { get { return m_BiLblIdPassOnvifId; } set { m_BiLblIdPassOnvifId = value; } }
        ///ONVIF ユーザパスワード
        public String BiLblIdPassOnvifPass { get { return m_BiLblIdPassOnvifPass; } set { m_BiLblIdPassOnvifPass = value; } }
        ///RTSP　ユーザＩＤ
        public String BiLblIdPassRtspId { get { return m_BiLblIdPassRtspId; } set { m_BiLblIdPassRtspId = value; } }
        ///RTSP　ユーザパスワード
        public String BiLblIdPassRtspPass { get { return m_BiLblIdPassRtspPass; } set { m_BiLblIdPassRtspPass = value; } }
        ///管理者IDを６桁以上で設定してください
        public String BiLblIdPassWarningAdmin { get { return m_BiLblIdPassWarningAdmin; } set { m_BiLblIdPassWarningAdmin = value; } }
        ///一般ユーザIDを６桁以上で設定してください
        public String BiLblIdPassWarningUser { get { return m_BiLblIdPassWarningUser; } set { m_BiLblIdPassWarningUser = value; } }
        ///ONVIF ユーザIDを６桁以上で設定してください
        public String BiLblIdPassWarningONVIF { get { return m_BiLblIdPassWarningONVIF; } set { m_BiLblIdPassWarningONVIF = value; } }
        ///RTSP　ユーザIDを６桁以上で設定してください
        public String BiLblIdPassWarningRTSP { get { return m_BiLblIdPassWarningRTSP; } set { m_BiLblIdPassWarningRTSP = value; } }
        ///タイムゾーン
        public String BiLblTimeTimeZone { get { return m_BiLblTimeTimeZone; } set { m_BiLblTimeTimeZone = value; } }
        ///（協定世界時との時差表示 時:分）
        public String BiLblTimeTimeZoneTime { get { return m_BiLblTimeTimeZoneTime; } set { m_BiLblTimeTimeZoneTime = value; } }
        ///サマータイム
        public String BiLblTimeSummerTime { get { return m_BiLblTimeSummerTime; } set { m_BiLblTimeSummerTime = value; } }
        ///（※カメラ内部タイマーをご使用いただけます）
        public String BiLblTimeSummerTimeNotes { get { return m_BiLblTimeSummerTimeNotes; } set { m_BiLblTimeSummerTimeNotes = value; } }
        }
    }
