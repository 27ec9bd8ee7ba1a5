/*
 * Holds the display captions for the settings screens and dialogs as read/write string properties,
 * each a direct pass-through to one m_-prefixed field of the same name. Every getter returns
 * whatever was last assigned, and every setter stores the value as is, with no validation,
 * trimming, null check, formatting or change notification. Properties share no state: each reads
 * and writes only its own field, so assigning one caption never changes another, even where two
 * carry the same note. No call order is imposed here; a caption read before any assignment returns
 * whatever its field held at that point. The groups follow the on-screen sections: sound, call,
 * monitor, display, camera, unlock and line supervision settings, then common dialog buttons, grid
 * column headers, and the login, add and delete dialogs.
 */
using System;

namespace SupportTool.Commons
{
    /// <summary>
    /// 稼働ウィンドウクラス
    /// 表示言語データ(【Dlg:Standard Window】)
    /// </summary>
    public partial class SSConstLanguage
    {
        //------------------------------------
        //-----------------現場調整----------
        //------------------------------------
        //音量調整-通信受信音量
        public string DsLblSoundAdjustVolumeRecvComm
        {
            // Returns the stored caption unchanged. The setter below writes the same field, so the
            // next read gives back exactly what was assigned, including null or an empty string.
            get { return m_DsLblSoundAdjustVolumeRecvComm; }
            set { m_DsLblSoundAdjustVolumeRecvComm = value; }
        }
        //音量調整-外部入力音量
        public string DsLblSoundAdjustVolumeExternalInput
        {
            // Reads and writes only its own field. Setting the external input caption leaves the
            // external output caption on the next property as it was.
            get { return m_DsLblSoundAdjustVolumeExternalInput; }
            set { m_DsLblSoundAdjustVolumeExternalInput = value; }
        }
        //音量調整-外部出力音量
        public string DsLblSoundAdjustVolumeExternalOutput
        {
            get { return m_DsLblSoundAdjustVolumeExternalOutput; }
            set { m_DsLblSoundAdjustVolumeExternalOutput = value; }
        }
        //音量調整-LISTEN-ONLY音量比率
        public string DsLblSoundAdjustVolumeIpTerminalRatio
        {
            // The note above speaks of a listen-only ratio, but the property is named
            // IpTerminalRatio. Both accessors touch only m_DsLblSoundAdjustVolumeIpTerminalRatio,
            // so callers must use the name as it stands.
            get { return m_DsLblSoundAdjustVolumeIpTerminalRatio; }
            set { m_DsLblSoundAdjustVolumeIpTerminalRatio = value; }
        }
        //音量調整-呼出音量
        public string DsLblSoundAdjustVolumeCall
        {
            get { return m_DsLblSoundAdjustVolumeCall; }
            set { m_DsLblSoundAdjustVolumeCall = value; }
        }
        //音量調整-呼出ページング音量
        public string DsLblSoundAdjustVolumeCallPaging
        {
            get { return m_DsLblSoundAdjustVolumeCallPaging; }
            set { m_DsLblSoundAdjustVolumeCallPaging = value; }
        }
        //音量調整-操作確認音量
        public string DsLblSoundAdjustVolumeOperationTone
        {
            // This heading and the YES and NO radio captions that follow each have their own
            // field. Changing the heading text does not relabel the two choices, and each choice
            // must be set on its own.
            get { return m_DsLblSoundAdjustVolumeOperationTone; }
            set { m_DsLblSoundAdjustVolumeOperationTone = value; }
        }
        //音量調整-操作確認音-YES音量
        public string DsLblSoundAdjustVolumeOperationToneRdoYes
        {
            // For example, assigning "Yes" here and then reading
            // DsLblSoundAdjustVolumeOperationToneRdoNo still returns that property's earlier
            // value, because no accessor copies text between the pair.
            get { return m_DsLblSoundAdjustVolumeOperationToneRdoYes; }
            set { m_DsLblSoundAdjustVolumeOperationToneRdoYes = value; }
        }
        //音量調整-操作確認音-NO音量
        public string DsLblSoundAdjustVolumeOperationToneRdoNo
        {
            get { return m_DsLblSoundAdjustVolumeOperationToneRdoNo; }
            set { m_DsLblSoundAdjustVolumeOperationToneRdoNo = value; }
        }



        //トーン設定
        public string DsLblSoundAdjustToneSetting
        {
            // The tone-setting heading is stored apart from every per-tone caption below it.
            // Assigning a new heading leaves the timeout, end notice, receive notice and other
            // tone captions unchanged.
            get { return m_DsLblSoundAdjustToneSetting; }
            set { m_DsLblSoundAdjustToneSetting = value; }
        }
        //トーン設定-呼出タイムアウト
        public string DsLblSoundAdjustToneTimeout
        {
            get { return m_DsLblSoundAdjustToneTimeout; }
            set { m_DsLblSoundAdjustToneTimeout = value; }
        }
        //トーン設定-終話報知
        public string DsLblSoundAdjustToneEndNotice
        {
            get { return m_DsLblSoundAdjustToneEndNotice; }
            set { m_DsLblSoundAdjustToneEndNotice = value; }
        }
        //トーン設定-着信
        public string DsLblSoundAdjustToneReceiveNotice
        {
            get { return m_DsLblSoundAdjustToneReceiveNotice; }
            set { m_DsLblSoundAdjustToneReceiveNotice = value; }
        }
        //トーン設定-ページング着信
        public string DsLblSoundAdjustTonePagingNotice
        {
            get { return m_DsLblSoundAdjustTonePagingNotice; }
            set { m_DsLblSoundAdjustTonePagingNotice = value; }
        }
        //トーン設定-呼出自動受信
        public string DsLblSoundAdjustToneAutoReceive
        {
            get { return m_DsLblSoundAdjustToneAutoReceive; }
            set { m_DsLblSoundAdjustToneAutoReceive = value; }
        }
        //トーン設定-単音選択-保留
        public string DsLblSoundAdjustToneReserve
        {
            // The note mentions holding, but the name says Reserve. The code reads and writes only
            // m_DsLblSoundAdjustToneReserve.
            get { return m_DsLblSoundAdjustToneReserve; }
            set { m_DsLblSoundAdjustToneReserve = value; }
        }
        //トーン設定-キー受付音1
        public string DsLblSoundAdjustToneKeyReception1
        {
            // Only the caption numbered 1 is kept here. The number is part of the property and
            // field name, and nothing in this property chooses between several key tones.
            get { return m_DsLblSoundAdjustToneKeyReception1; }
            set { m_DsLblSoundAdjustToneKeyReception1 = value; }
        }
        //トーン設定-エラー音
        public string DsLblSoundAdjustToneError
        {
            get { return m_DsLblSoundAdjustToneError; }
            set { m_DsLblSoundAdjustToneError = value; }
        }
        //トーン設定- トーン　
        //      - PINジャック
        //      - 外部入力音 外部出力音
        public string DsLblSoundAdjustTonePinJackConnect
        {
            // One string serves the multi-line heading described in the note above. Because the
            // setter stores the value verbatim, any line breaks must already be inside the
            // assigned text.
            get { return m_DsLblSoundAdjustTonePinJackConnect; }
            set { m_DsLblSoundAdjustTonePinJackConnect = value; }
        }
        //トーン設定-接続機器　- マイク
        public string DsLblSoundAdjustTonePinJackRdoMic
        {
            // The microphone and headset captions are separate properties. Assigning one leaves
            // the other unchanged, so each radio choice must be set on its own.
            get { return m_DsLblSoundAdjustTonePinJackRdoMic; }
            set { m_DsLblSoundAdjustTonePinJackRdoMic = value; }
        }
        //トーン設定-接続機器　- ヘッドセット
        public string DsLblSoundAdjustTonePinJackRdoHeadSet
        {
            get { return m_DsLblSoundAdjustTonePinJackRdoHeadSet; }
            set { m_DsLblSoundAdjustTonePinJackRdoHeadSet = value; }
        }
        //トーン設定-音種　- マイク送出音
        public string DsLblSoundAdjustToneSendSoundMic
        {
            get { return m_DsLblSoundAdjustToneSendSoundMic; }
            set { m_DsLblSoundAdjustToneSendSoundMic = value; }
        }
        //トーン設定-音種　- オーディオ出力音
        public string DsLblSoundAdjustToneAudioOutput
        {
            get { return m_DsLblSoundAdjustToneAudioOutput; }
            set { m_DsLblSoundAdjustToneAudioOutput = value; }
        }
        //トーン設定-オーディオ出力音-国際選択-備考
        public string DsLblSoundAdjustToneAudioOutputNotes
        {
            // Holds the whole notes text in one field, with no length limit and no truncation.
            // What fits on screen is decided by whoever displays it, not by this property.
            get { return m_DsLblSoundAdjustToneAudioOutputNotes; }
            set { m_DsLblSoundAdjustToneAudioOutputNotes = value; }
        }

        //トーン設定-トーン選択-着信
        public string DsLblSoundAdjustToneRingToneOutput
        {
            get { return m_DsLblSoundAdjustToneRingToneOutput; }
            set { m_DsLblSoundAdjustToneRingToneOutput = value; }
        }

        //通話設定
        //通話設定-最大通話時間(IX,AXのみ)
        public string DsLblPhoneCallMaxCallTime
        {
            // The heading for the maximum call time is separate from the range caption on the next
            // property. Setting one does not alter or derive the other.
            get { return m_DsLblPhoneCallMaxCallTime; }
            set { m_DsLblPhoneCallMaxCallTime = value; }
        }
        //通話設定-最大通話時間
        public string DsLblPhoneCallMaxCallTimeRange
        {
            // The range is only text in this field. Nothing here parses or checks a number, so the
            // actual limits on call time are not enforced by this property.
            get { return m_DsLblPhoneCallMaxCallTimeRange; }
            set { m_DsLblPhoneCallMaxCallTimeRange = value; }
        }
        //通話設定-通話開始のご案内
        public string DsLblPhoneCallStartMessage
        {
            get { return m_DsLblPhoneCallStartMessage; }
            set { m_DsLblPhoneCallStartMessage = value; }
        }
        //通話設定-通話ボタン不要の確認
        public string DsLblPhoneCallPressTalk
        {
            // The heading for confirming that no talk button is needed. The YES and NO captions
            // that follow are independent fields, and none of the three reads another.
            get { return m_DsLblPhoneCallPressTalk; }
            set { m_DsLblPhoneCallPressTalk = value; }
        }
        //通話設定-通話ボタン不要の確認　はい
        public string DsLblPhoneCallPressTalkRdoYes
        {
            get { return m_DsLblPhoneCallPressTalkRdoYes; }
            set { m_DsLblPhoneCallPressTalkRdoYes = value; }
        }
        //通話設定-通話ボタン不要の確認　いいえ
        public string DsLblPhoneCallPressTalkRdoNo
        {
            get { return m_DsLblPhoneCallPressTalkRdoNo; }
            set { m_DsLblPhoneCallPressTalkRdoNo = value; }
        }


        //モニター設定
        //モニター設定-最大モニター時間
        public string DsLblMonitorMaxMonitoringTime
        {
            // The monitoring-time heading. The two range captions after it are separate strings
            // and do not refer to this one.
            get { return m_DsLblMonitorMaxMonitoringTime; }
            set { m_DsLblMonitorMaxMonitoringTime = value; }
        }
        //モニター設定-最大モニター時間(40秒～180秒)設定範囲を1秒毎でそのまま表示
        public string DsLblMonitorMaxMonitoringTimeRange
        {
            // The 40 to 180 second range in the note is descriptive text held by this string.
            // Nothing here parses or clamps a value, so an entry of 200 seconds is neither
            // rejected nor adjusted by this property.
            get { return m_DsLblMonitorMaxMonitoringTimeRange; }
            set { m_DsLblMonitorMaxMonitoringTimeRange = value; }
        }
        //モニター設定-最大モニター時間(15秒～100秒)設定範囲を1秒毎でそのまま表示
        public string DsLblMonitorMaxMonitoringTimeRangeVer3
        {
            // The Ver3 counterpart holds a second, separate range caption. Neither getter looks at
            // the other, so choosing which range text to show is up to the caller.
            get { return m_DsLblMonitorMaxMonitoringTimeRangeVer3; }
            set { m_DsLblMonitorMaxMonitoringTimeRangeVer3 = value; }
        }
        //モニター設定-巡回モニター確認間隔
        public string DsLblMonitorScanMonitoring
        {
            // This and DsLblMonitorChangeInterval below carry the same note but are distinct
            // properties with distinct fields. Assigning one never updates the other.
            get { return m_DsLblMonitorScanMonitoring; }
            set { m_DsLblMonitorScanMonitoring = value; }
        }
        //モニター設定-巡回モニター確認間隔
        public string DsLblMonitorChangeInterval
        {
            // Holds its own caption apart from DsLblMonitorScanMonitoring above. To show the same
            // text in both places, each property must be assigned.
            get { return m_DsLblMonitorChangeInterval; }
            set { m_DsLblMonitorChangeInterval = value; }
        }
        //モニター設定-モニター拒否設定
        public string DsLblMonitorRefuseSetting
        {
            get { return m_DsLblMonitorRefuseSetting; }
            set { m_DsLblMonitorRefuseSetting = value; }
        }
        //通話設定-モニター拒否設定　はい
        public string DsLblMonitorRefuseRdoYes
        {
            // The note says call settings, but the name places it under Monitor. The accessors use
            // m_DsLblMonitorRefuseRdoYes only.
            get { return m_DsLblMonitorRefuseRdoYes; }
            set { m_DsLblMonitorRefuseRdoYes = value; }
        }
        //通話設定-モニター拒否設定　いいえ
        public string DsLblMonitorRefuseRdoNo
        {
            // The NO counterpart of the refuse pair, stored in its own field. Callers set both
            // choices separately.
            get { return m_DsLblMonitorRefuseRdoNo; }
            set { m_DsLblMonitorRefuseRdoNo = value; }
        }

        //モニター設定-モニター報知音
        public string DsLblMonitorNoticeTone
        {
            get { return m_DsLblMonitorNoticeTone; }
            set { m_DsLblMonitorNoticeTone = value; }
        }
        //モニター設定-受信LED
        public string DsLblMonitorReceiveLed
        {
            get { return m_DsLblMonitorReceiveLed; }
            set { m_DsLblMonitorReceiveLed = value; }
        }
        //モニター設定- 受信LED点灯　するとしない
        public string DsLblMonitorRdoLedShow
        {
            // The first of an on/off pair for the receive LED. The following property holds the
            // off caption in a field of its own.
            get { return m_DsLblMonitorRdoLedShow; }
            set { m_DsLblMonitorRdoLedShow = value; }
        }
        /// <summary>
        /// The off caption of the receive LED pair. It has no note of its own and is read and
        /// written independently of DsLblMonitorRdoLedShow.
        /// </summary>
        public string DsLblMonitorRdoNotLedShow
        {
            get { return m_DsLblMonitorRdoNotLedShow; }
            set { m_DsLblMonitorRdoNotLedShow = value; }
        }



        //コミュニケータ表示設定
        //コミュニケータ表示設定-表示輝度設定
        public string DsLblInterDispBrightnessSetting
        {
            // The communicator display section starts here. Each caption below, from brightness to
            // keypad, is a separate pass-through.
            get { return m_DsLblInterDispBrightnessSetting; }
            set { m_DsLblInterDispBrightnessSetting = value; }
        }
        //コミュニケータ表示設定-途話表示機器選択
        public string DsLblInterDisp2Display
        {
            // The name 2Display is used as it stands. The two radio captions that follow it are
            // separate fields.
            get { return m_DsLblInterDisp2Display; }
            set { m_DsLblInterDisp2Display = value; }
        }
        //コミュニケータ表示設定-対応Ixシリーズ受付ヘッド選択
        public string DsLblInterDisp2DisplayRdoIx
        {
            get { return m_DsLblInterDisp2DisplayRdoIx; }
            set { m_DsLblInterDisp2DisplayRdoIx = value; }
        }
        //コミュニケータ表示設定-IPカメラ機器選択
        public string DsLblInterDisp2DisplayRdoIpCamera
        {
            get { return m_DsLblInterDisp2DisplayRdoIpCamera; }
            set { m_DsLblInterDisp2DisplayRdoIpCamera = value; }
        }
        //コミュニケータ表示設定-画面のアスペクト比選択
        public string DsLblInterDispAspectRatio
        {
            get { return m_DsLblInterDispAspectRatio; }
            set { m_DsLblInterDispAspectRatio = value; }
        }
        //コミュニケータ表示設定-アスペクト比選択 - 4:3
        public string DsLblInterDispAspectRatio4to3
        {
            // The 4:3 in the name only identifies which caption this is. Nothing computes or
            // checks an aspect ratio here.
            get { return m_DsLblInterDispAspectRatio4to3; }
            set { m_DsLblInterDispAspectRatio4to3 = value; }
        }
        //コミュニケータ表示設定-アスペクト比選択 - 16:9
        public string DsLblInterDispAspectRatio16to9
        {
            // The 16:9 choice caption, independent of the 4:3 caption and of the aspect-ratio
            // heading above.
            get { return m_DsLblInterDispAspectRatio16to9; }
            set { m_DsLblInterDispAspectRatio16to9 = value; }
        }
        //コミュニケータ表示設定-時刻表示
        public string DsLblInterDispTimeDisplay
        {
            get { return m_DsLblInterDispTimeDisplay; }
            set { m_DsLblInterDispTimeDisplay = value; }
        }
        //コミュニケータ表示設定-平常時時刻状態LED点灯切替-待受状態LED点灯切替
        public string DsLblInterDispNormalTimeStatusLed
        {
            // One string covers the combined normal-time and standby LED heading described in the
            // note. It is stored without change.
            get { return m_DsLblInterDispNormalTimeStatusLed; }
            set { m_DsLblInterDispNormalTimeStatusLed = value; }
        }
        //コミュニケータ表示設定-時刻表示-点灯するしない
        public string DsLblInterDispRdoTurnOn
        {
            // The turn-on caption of an on/off pair placed under the time display note. The off
            // caption follows in its own field.
            get { return m_DsLblInterDispRdoTurnOn; }
            set { m_DsLblInterDispRdoTurnOn = value; }
        }
        /// <summary>
        /// The turn-off caption, paired with DsLblInterDispRdoTurnOn. It has no note and is set
        /// separately.
        /// </summary>
        public string DsLblInterDispRdoTurnOff
        {
            get { return m_DsLblInterDispRdoTurnOff; }
            set { m_DsLblInterDispRdoTurnOff = value; }
        }
        //コミュニケータ表示設定-キーパッド表示
        public string DsLblInterDispKeyPadDisplay
        {
            get { return m_DsLblInterDispKeyPadDisplay; }
            set { m_DsLblInterDispKeyPadDisplay = value; }
        }
        //コミュニケータ表示設定-キーパッド表示-表示するしない
        public string DsLblInterDispKeyPadRdoShow
        {
            // The show caption for keypad display. The hide caption follows as a separate
            // property.
            get { return m_DsLblInterDispKeyPadRdoShow; }
            set { m_DsLblInterDispKeyPadRdoShow = value; }
        }
        /// <summary>
        /// The hide caption, independent of DsLblInterDispKeyPadRdoShow. Assigning one leaves the
        /// other unchanged.
        /// </summary>
        public string DsLblInterDispKeyPadRdoHide
        {
            get { return m_DsLblInterDispKeyPadRdoHide; }
            set { m_DsLblInterDispKeyPadRdoHide = value; }
        }



        //カメラ設定
        //カメラ設定-カメラの映像
        public string DsLblCameraView
        {
            // The camera section starts with the heading for the camera image. The backlight and
            // night-sensitivity captions that follow are independent strings.
            get { return m_DsLblCameraView; }
            set { m_DsLblCameraView = value; }
        }
        //カメラ設定-逆光補正選択
        public string DsLblCameraViewBackLight
        {
            get { return m_DsLblCameraViewBackLight; }
            set { m_DsLblCameraViewBackLight = value; }
        }
        //カメラ設定-暗所感度選択
        public string DsLblCameraViewNightSensitivity
        {
            get { return m_DsLblCameraViewNightSensitivity; }
            set { m_DsLblCameraViewNightSensitivity = value; }
        }
        //カメラ設定-逆光補正選択 - する
        public string DsLblCameraViewCompensationRdoYes
        {
            // The YES caption of the compensation choice. Going by the name, it belongs to
            // compensation, and it is stored apart from both headings above.
            get { return m_DsLblCameraViewCompensationRdoYes; }
            set { m_DsLblCameraViewCompensationRdoYes = value; }
        }
        //カメラ設定-逆光補正選択 - しない
        public string DsLblCameraViewCompensationRdoNo
        {
            get { return m_DsLblCameraViewCompensationRdoNo; }
            set { m_DsLblCameraViewCompensationRdoNo = value; }
        }



        //カメラ色調整
        //カメラ色調整-カメラ色調整
        public string DsLblCameraColor
        {
            // The colour-adjustment heading and the first sub-item caption are stored under the
            // same name here, with no sub-item suffix.
            get { return m_DsLblCameraColor; }
            set { m_DsLblCameraColor = value; }
        }
        //カメラ色調整-カメラ色調整-明るさ(※)
        public string DsLblCameraColorBrightness
        {
            // The (※) marks in these notes are not added by code. If the on-screen caption needs a
            // marker, it must be part of the assigned string.
            get { return m_DsLblCameraColorBrightness; }
            set { m_DsLblCameraColorBrightness = value; }
        }
        //カメラ色調整-カメラ色調整-シャープネス(※)
        public string DsLblCameraColorSharpness
        {
            get { return m_DsLblCameraColorSharpness; }
            set { m_DsLblCameraColorSharpness = value; }
        }
        //カメラ色調整-カメラ色調整-色相(※)
        public string DsLblCameraColorHue
        {
            get { return m_DsLblCameraColorHue; }
            set { m_DsLblCameraColorHue = value; }
        }
        /// <summary>
        /// The range caption has no note. It sits beside the brightness, sharpness and hue captions
        /// but is read and written on its own.
        /// </summary>
        public string DsLblCameraColorRange
        {
            get { return m_DsLblCameraColorRange; }
            set { m_DsLblCameraColorRange = value; }
        }
        //カメラLED設定
        //カメラLED設定-使用
        public string DsLblCameraLed
        {
            // The camera LED heading. The calling and monitored captions below are separate
            // strings.
            get { return m_DsLblCameraLed; }
            set { m_DsLblCameraLed = value; }
        }
        //カメラ設定-カメラLED設定-呼出時
        public string DsLblCameraLedCalling
        {
            get { return m_DsLblCameraLedCalling; }
            set { m_DsLblCameraLedCalling = value; }
        }
        //カメラ設定-カメラLED設定-モニター時
        public string DsLblCameraLedMonitored
        {
            get { return m_DsLblCameraLedMonitored; }
            set { m_DsLblCameraLedMonitored = value; }
        }
        //カメラ設定-カメラ色調整-カメラ清明化機能の096を使用する
        public string DsLblCameraLedControlRdoYes
        {
            // The names call this pair LedControl while the notes describe a camera function. The
            // accessors use m_DsLblCameraLedControlRdoYes only.
            get { return m_DsLblCameraLedControlRdoYes; }
            set { m_DsLblCameraLedControlRdoYes = value; }
        }
        //カメラ設定-カメラ色調整-カメラ清明化機能のOFFを使用する
        public string DsLblCameraLedControlRdoNo
        {
            // The NO counterpart of the LedControl pair, held in its own field.
            get { return m_DsLblCameraLedControlRdoNo; }
            set { m_DsLblCameraLedControlRdoNo = value; }
        }



        //解錠設定
        //解錠設定-グループＮＯ
        public string DsLblUnlockGroupNo
        {
            // The unlock section starts here. The group number, key number and permit captions are
            // each independent.
            get { return m_DsLblUnlockGroupNo; }
            set { m_DsLblUnlockGroupNo = value; }
        }
        //解錠設定-解錠キー番号
        public string DsLblUnlockKey
        {
            get { return m_DsLblUnlockKey; }
            set { m_DsLblUnlockKey = value; }
        }
        //解錠設定-解錠操作設定
        public string DsLblUnlockPermitSetting
        {
            get { return m_DsLblUnlockPermitSetting; }
            set { m_DsLblUnlockPermitSetting = value; }
        }
        //解錠設定-解錠操作設定　許可
        public string DsLblUnlockRdoPermit
        {
            // The permit caption. The not-permit caption on the next property is a separate field,
            // and neither reads the other.
            get { return m_DsLblUnlockRdoPermit; }
            set { m_DsLblUnlockRdoPermit = value; }
        }
        //解錠設定-解錠操作設定　許可しない
        public string DsLblUnlockRdoNotPermit
        {
            get { return m_DsLblUnlockRdoNotPermit; }
            set { m_DsLblUnlockRdoNotPermit = value; }
        }
        //回線監視設定-回線監視設定
        public string DsLblSupervisionLineSetting
        {
            // Line supervision captions begin here. The setting and start-time headings for normal
            // monitoring and for failure handling are four separate strings.
            get { return m_DsLblSupervisionLineSetting; }
            set { m_DsLblSupervisionLineSetting = value; }
        }
        //回線監視設定-回線通信状態監視開始時刻
        public string DsLblSupervisionLineStartTime
        {
            get { return m_DsLblSupervisionLineStartTime; }
            set { m_DsLblSupervisionLineStartTime = value; }
        }
        //回線監視設定-回線障害設定
        public string DsLblSupervisionFailureSetting
        {
            get { return m_DsLblSupervisionFailureSetting; }
            set { m_DsLblSupervisionFailureSetting = value; }
        }
        //回線監視設定-回線障害時リトライ開始時刻
        public string DsLblSupervisionFailureStartTime
        {
            get { return m_DsLblSupervisionFailureStartTime; }
            set { m_DsLblSupervisionFailureStartTime = value; }
        }



        //注記
        //回線監視設定-回線通信状態監視設定-回線障害設定とは相互連動する場合があります。
        public string DsLblSupervisionSettingNotes
        {
            // The note captions hold whole sentences verbatim. Wrapping or splitting them for
            // display happens outside these accessors.
            get { return m_DsLblSupervisionSettingNotes; }
            set { m_DsLblSupervisionSettingNotes = value; }
        }
        //回線監視設定-回線通信状態監視開始時刻-定期制御設定が有効な場合の
        //　定期制御開始時刻も兼用となります。
        public string DsLblSupervisionStartTimeNotes
        {
            // The second note, stored independently of the first note above.
            get { return m_DsLblSupervisionStartTimeNotes; }
            set { m_DsLblSupervisionStartTimeNotes = value; }
        }



        //---MainEdition---
        //ファームウェアタブ-Updateボタン
        public string MeLblFwBtnUpdate
        {
            // The MainEdition captions use the Me prefix. Like the Ds group, each is a plain
            // pass-through.
            get { return m_MeLblFwBtnUpdate; }
            set { m_MeLblFwBtnUpdate = value; }
        }
        //初期化ボタン
        public string MeLblInitBtnInit
        {
            get { return m_MeLblInitBtnInit; }
            set { m_MeLblInitBtnInit = value; }
        }
        //初期化ボタン-User Settings>
        public string MeLblInitBtnInitUserSetting
        {
            // The user-settings variant of the initialise button caption. It is a separate field
            // from MeLblInitBtnInit.
            get { return m_MeLblInitBtnInitUserSetting; }
            set { m_MeLblInitBtnInitUserSetting = value; }
        }
        //Syslog IPv4
        public string MeLblSyslogIpv4
        {
            get { return m_MeLblSyslogIpv4; }
            set { m_MeLblSyslogIpv4 = value; }
        }
        //Syslog IPv6
        public string MeLblSyslogIpv6
        {
            get { return m_MeLblSyslogIpv6; }
            set { m_MeLblSyslogIpv6 = value; }
        }
        //Syslog IPv6-(1～128)
        public string MeLblSyslogIpv6Range
        {
            // The 1 to 128 range is only caption text. No IPv6 prefix length is parsed or checked
            // by this property.
            get { return m_MeLblSyslogIpv6Range; }
            set { m_MeLblSyslogIpv6Range = value; }
        }
        //Syslog Port
        public string MeLblSyslogPort
        {
            // The port caption only. No port number is stored or validated here.
            get { return m_MeLblSyslogPort; }
            set { m_MeLblSyslogPort = value; }
        }





        //---MainEdition Dialog Common---

        //Common:Button;"Log in"
        public string DlgCommonBtnLogin
        {
            // The dialog-wide button captions start here. The same property is meant to be read by
            // whichever dialog shows that button.
            get { return m_DlgCommonBtnLogin; }
            set { m_DlgCommonBtnLogin = value; }
        }
        //Common:Button;"Finish"
        public string DlgCommonBtnFinish
        {
            get { return m_DlgCommonBtnFinish; }
            set { m_DlgCommonBtnFinish = value; }
        }
        //Common:Button;"End"
        public string DlgCommonBtnEnd
        {
            get { return m_DlgCommonBtnEnd; }
            set { m_DlgCommonBtnEnd = value; }
        }
        //Common:Button;"Delete"
        public string DlgCommonBtnDelete
        {
            get { return m_DlgCommonBtnDelete; }
            set { m_DlgCommonBtnDelete = value; }
        }
        //Common:Button;"OK"
        public string DlgCommonBtnOK
        {
            // The OK and Cancel captions are separate fields. Changing one does not change the
            // other.
            get { return m_DlgCommonBtnOK; }
            set { m_DlgCommonBtnOK = value; }
        }
        //Common:Button;"Cancel"
        public string DlgCommonBtnCancel
        {
            get { return m_DlgCommonBtnCancel; }
            set { m_DlgCommonBtnCancel = value; }
        }
        //Common:Button;"Next Page"
        public string DlgCommonBtnNext
        {
            // This property and DlgCommonBtnNextDisp below both carry a Next Page note but use
            // different fields. Each must be assigned for both buttons to show the new text.
            get { return m_DlgCommonBtnNext; }
            set { m_DlgCommonBtnNext = value; }
        }
        //Common:Button;"Bulk Select"
        public string DlgCommonBtnBulkSelect
        {
            get { return m_DlgCommonBtnBulkSelect; }
            set { m_DlgCommonBtnBulkSelect = value; }
        }
        //Common:Button;"Bulk Release"
        public string DlgCommonBtnBulkRelease
        {
            get { return m_DlgCommonBtnBulkRelease; }
            set { m_DlgCommonBtnBulkRelease = value; }
        }
        //Common:Button;"Register(Return)"
        public string DlgCommonBtnRegister
        {
            // The Register caption is distinct from the Return caption on the next property, even
            // though its note mentions Return.
            get { return m_DlgCommonBtnRegister; }
            set { m_DlgCommonBtnRegister = value; }
        }
        //Common:Button;"Return"
        public string DlgCommonBtnReturn
        {
            get { return m_DlgCommonBtnReturn; }
            set { m_DlgCommonBtnReturn = value; }
        }
        //Common:Label;"Term No."
        public string DlgCommonLblTermNo
        {
            get { return m_DlgCommonLblTermNo; }
            set { m_DlgCommonLblTermNo = value; }
        }
        //Common:Button;"Decision"
        public string DlgCommonBtnDecision
        {
            get { return m_DlgCommonBtnDecision; }
            set { m_DlgCommonBtnDecision = value; }
        }
        //Common:Button;"Close"
        public string DlgCommonBtnClose
        {
            get { return m_DlgCommonBtnClose; }
            set { m_DlgCommonBtnClose = value; }
        }
        //Common:Label;"Term List"
        public string DlgCommonLblTermList
        {
            get { return m_DlgCommonLblTermList; }
            set { m_DlgCommonLblTermList = value; }
        }
        //Common:Label;"Loc List"
        public string DlgCommonLblLocList
        {
            get { return m_DlgCommonLblLocList; }
            set { m_DlgCommonLblLocList = value; }
        }
        //Common:Label;"Selected Term Type List"
        public string DlgCommonLblSelTerType
        {
            get { return m_DlgCommonLblSelTerType; }
            set { m_DlgCommonLblSelTerType = value; }
        }

        //条件（第３条件）機能パタン設定
        //条件（第３条件）送信先装置設定
        public string DlgCmnBtnUpdate
        {   //condition of data maintenance update
            // This property uses the shorter DlgCmn prefix, while its neighbours use DlgCommon.
            // Both prefixes exist in this class, so a search for a caption must cover both
            // spellings.
            get { return m_DlgCmnBtnUpdate; }
            set { m_DlgCmnBtnUpdate = value; }
        }
        //表示切替え:Button;"Previous Page"
        public string DlgCommonBtnPrevDisp
        {
            get { return m_DlgCommonBtnPrevDisp; }
            set { m_DlgCommonBtnPrevDisp = value; }
        }
        //表示切替え:Button;"Next Page"
        public string DlgCommonBtnNextDisp
        {
            get { return m_DlgCommonBtnNextDisp; }
            set { m_DlgCommonBtnNextDisp = value; }
        }
        //表示切替え:Button;"Term Disp"
        public string DlgCommonBtnTermDisp
        {
            get { return m_DlgCommonBtnTermDisp; }
            set { m_DlgCommonBtnTermDisp = value; }
        }
        //表示切替え:Label;"Disp Rows"
        public string DlgCommonLblDispRows
        {
            get { return m_DlgCommonLblDispRows; }
            set { m_DlgCommonLblDispRows = value; }
        }
        //表示切替え:Label;"Disp Cols"
        public string DlgCommonLblDispCols
        {
            get { return m_DlgCommonLblDispCols; }
            set { m_DlgCommonLblDispCols = value; }
        }
        //表示切替え:Label;"Disp Cols2"
        public string DlgCommonLblDispCols2
        {
            // Cols2 is a separate column-count caption with its own field, apart from
            // DlgCommonLblDispCols.
            get { return m_DlgCommonLblDispCols2; }
            set { m_DlgCommonLblDispCols2 = value; }
        }
        //表示切替え:Label;"NW Cam"
        public string DlgCommonLblNwCam
        {
            get { return m_DlgCommonLblNwCam; }
            set { m_DlgCommonLblNwCam = value; }
        }
        //表示切替え:Label;"Event"
        public string DlgCommonLblEvent
        {
            get { return m_DlgCommonLblEvent; }
            set { m_DlgCommonLblEvent = value; }
        }
        //Select/Select multi
        //共通:Message:【Common：Message】; ;"Select!"
        public string DlgCmnSelect
        {
            // The message texts begin here. Like the button captions, they are stored and returned
            // without change.
            get { return m_DlgCmnSelect; }
            set { m_DlgCmnSelect = value; }
        }
        //```"You may select only one."
        public string DlgCmnSelectMulti
        {
            get { return m_DlgCmnSelectMulti; }
            set { m_DlgCmnSelectMulti = value; }
        }
        //```"The number of terminal must not exceed {0}." {0}=&H01 data
        public string DlgCmnSelectMaxTerm
        {
            // The getter returns the template unformatted. Any {0} in the stored text stays as it
            // is until the text is formatted where it is used.
            get { return m_DlgCmnSelectMaxTerm; }
            set { m_DlgCmnSelectMaxTerm = value; }
        }

        //Common:Grid
        public string DlgGridStatus
        {
            // The grid column headers start here. Status, IPv4, IPv6 and the multi-address headers
            // are five independent fields.
            get { return m_DlgGridStatus; }
            set { m_DlgGridStatus = value; }
        }
        public string DlgGridIpv4
        {
            get { return m_DlgGridIpv4; }
            set { m_DlgGridIpv4 = value; }
        }
        public string DlgGridIpv6
        {
            get { return m_DlgGridIpv6; }
            set { m_DlgGridIpv6 = value; }
        }
        public string DlgGridMultiIpv4
        {
            get { return m_DlgGridMultiIpv4; }
            set { m_DlgGridMultiIpv4 = value; }
        }
        public string DlgGridMultiIpv6
        {
            get { return m_DlgGridMultiIpv6; }
            set { m_DlgGridMultiIpv6 = value; }
        }

        /// <summary>
        /// The network camera number and name headers. They are separate from the camera name
        /// furigana header further down.
        /// </summary>
        public string DlgGridNwCamNo
        {
            get { return m_DlgGridNwCamNo; }
            set { m_DlgGridNwCamNo = value; }
        }
        public string DlgGridNwCamName
        {
            get { return m_DlgGridNwCamName; }
            set { m_DlgGridNwCamName = value; }
        }
        //共通画面:【Common:Grid】["No."]
        public string DlgGridNo
        {
            // Only the column header text for No. is held here. No row numbers are produced by
            // this property.
            get { return m_DlgGridNo; }
            set { m_DlgGridNo = value; }
        }

        //表示切替え:【Common:Grid】
        public string DlgGridEventInfo
        {
            get { return m_DlgGridEventInfo; }
            set { m_DlgGridEventInfo = value; }
        }
        //カメラ関連:【Common:Grid】
        public string DlgGridMaker
        {
            // The camera-related grid headers follow, from maker to ID. Each is a plain caption
            // with its own field.
            get { return m_DlgGridMaker; }
            set { m_DlgGridMaker = value; }
        }
        public string DlgGridModelNo
        {
            get { return m_DlgGridModelNo; }
            set { m_DlgGridModelNo = value; }
        }
        public string DlgGridIpAddress
        {
            get { return m_DlgGridIpAddress; }
            set { m_DlgGridIpAddress = value; }
        }
        /// <summary>
        /// This holds the column header caption, not a password value. The setter stores whatever
        /// header text it is given.
        /// </summary>
        public string DlgGridPassword
        {
            get { return m_DlgGridPassword; }
            set { m_DlgGridPassword = value; }
        }
        public string DlgGridVideoDeliInfo
        {
            get { return m_DlgGridVideoDeliInfo; }
            set { m_DlgGridVideoDeliInfo = value; }
        }
        public string DlgGridId
        {
            get { return m_DlgGridId; }
            set { m_DlgGridId = value; }
        }

        //一覧画面:【Common:Grid】
        public string DlgGridNwCamNameFurigana
        {
            // The furigana header for camera names, kept apart from DlgGridFurigana used under the
            // common grid.
            get { return m_DlgGridNwCamNameFurigana; }
            set { m_DlgGridNwCamNameFurigana = value; }
        }
        //一覧画面:【Common:Grid】
        public string DlgGridMaxAdd
        {
            get { return m_DlgGridMaxAdd; }
            set { m_DlgGridMaxAdd = value; }
        }
        //一覧画面:【Common:Grid】
        public string DlgGridFwWare
        {
            get { return m_DlgGridFwWare; }
            set { m_DlgGridFwWare = value; }
        }

        //共通:【Common:Grid】
        // FF FF: Association All
        // 00 FF: IX "Association"
        // 01 FF: Sub left end
        // 02 FF: Sub middle
        // 03 FF: Sub right end
        // 00 xx: Sub "Association"
        public string DlgGridAssociation
        {
            // Only the column caption is stored here. The association codes listed in the note
            // above are not read, written or checked by this property.
            get { return m_DlgGridAssociation; }
            set { m_DlgGridAssociation = value; }
        }
        //共通:【Common:Grid】
        public string DlgGridGroupNo
        {
            get { return m_DlgGridGroupNo; }
            set { m_DlgGridGroupNo = value; }
        }
        //共通:【Common:Grid】
        public string DlgGridGroupName
        {
            get { return m_DlgGridGroupName; }
            set { m_DlgGridGroupName = value; }
        }
        //共通:【Common:Grid】
        public string DlgGridFurigana
        {
            // The general furigana header, independent of DlgGridNwCamNameFurigana above.
            get { return m_DlgGridFurigana; }
            set { m_DlgGridFurigana = value; }
        }
        //共通:【Common:Grid】
        public string DlgGridTotal
        {
            get { return m_DlgGridTotal; }
            set { m_DlgGridTotal = value; }
        }

        //追加則データメンテナンスの呼出グループ設定
        public string DlgGridCallGroupTitle
        {   //call group config of data maintenance
            // The call group title caption. It is a separate field even though it sits among the
            // grid headers.
            get { return m_DlgGridCallGroupTitle; }
            set { m_DlgGridCallGroupTitle = value; }
        }
        //条件（第３条件）機能パタン設定
        //機能パタンNo:【Common:Grid】["No."]
        public string DlgGridUnlockKey
        {
            // The note refers to a No. column, but the property is named UnlockKey. The accessors
            // use m_DlgGridUnlockKey only.
            get { return m_DlgGridUnlockKey; }
            set { m_DlgGridUnlockKey = value; }
        }
        //条件（第３条件）機能パタン設定
        //認証:【Common:Grid】
        public string DlgGridUnlockAuthentication
        {
            get { return m_DlgGridUnlockAuthentication; }
            set { m_DlgGridUnlockAuthentication = value; }
        }

        //条件（第３条件）機能パタン設定
        //送信先端末Type:【Common:Grid】
        public string DlgGridType
        {
            get { return m_DlgGridType; }
            set { m_DlgGridType = value; }
        }
        //条件（第３条件）送信先装置設定
        //条件:【Common:Grid】"Sunday"
        public string DlgGridSunday
        {
            // The seven day headers are individual properties, not an array. Code that walks
            // Sunday through Saturday must name each property in turn.
            get { return m_DlgGridSunday; }
            set { m_DlgGridSunday = value; }
        }
        //条件（第３条件）送信先装置設定
        //条件:【Common:Grid】"Monday"
        public string DlgGridMonday
        {
            get { return m_DlgGridMonday; }
            set { m_DlgGridMonday = value; }
        }
        //条件（第３条件）送信先装置設定
        //条件:【Common:Grid】"Tuesday"
        public string DlgGridTuesday
        {
            get { return m_DlgGridTuesday; }
            set { m_DlgGridTuesday = value; }
        }
        //条件（第３条件）送信先装置設定
        //条件:【Common:Grid】"Wednesday"
        public string DlgGridWednesday
        {
            get { return m_DlgGridWednesday; }
            set { m_DlgGridWednesday = value; }
        }
        //条件（第３条件）送信先装置設定
        //条件:【Common:Grid】"Thursday"
        public string DlgGridThursday
        {
            get { return m_DlgGridThursday; }
            set { m_DlgGridThursday = value; }
        }
        //条件（第３条件）送信先装置設定
        //条件:【Common:Grid】"Friday"
        public string DlgGridFriday
        {
            get { return m_DlgGridFriday; }
            set { m_DlgGridFriday = value; }
        }
        //条件（第３条件）送信先装置設定
        //条件:【Common:Grid】"Saturday"
        public string DlgGridSaturday
        {
            get { return m_DlgGridSaturday; }
            set { m_DlgGridSaturday = value; }
        }
        //条件（第３条件）送信先装置設定
        //条件:【Common:Grid】"Start"
        public string DlgGridStartTime
        {
            // The start and end time headers are separate fields. Changing the start caption
            // leaves the end caption as it was.
            get { return m_DlgGridStartTime; }
            set { m_DlgGridStartTime = value; }
        }
        //条件（第３条件）送信先装置設定
        //条件:【Common:Grid】"End"
        public string DlgGridEndTime
        {
            get { return m_DlgGridEndTime; }
            set { m_DlgGridEndTime = value; }
        }
        //追加則データメンテナンスの削除ボタン
        public string DlgGridDelete
        {   //delete of data maintenance
            // This grid delete caption is distinct from DlgCommonBtnDelete. Updating one delete
            // text does not change the other.
            get { return m_DlgGridDelete; }
            set { m_DlgGridDelete = value; }
        }
        //条件（第３条件）送信先装置設定
        //送信先端末:【Common:Grid】
        public string DlgGridTransDstTerm
        {
            get { return m_DlgGridTransDstTerm; }
            set { m_DlgGridTransDstTerm = value; }
        }
        //条件（第３条件）送信先装置設定
        //再送先端末:【Common:Grid】
        public string DlgGridReTransDstTerm
        {
            // The retransmission destination header, stored apart from the transmission
            // destination header just above.
            get { return m_DlgGridReTransDstTerm; }
            set { m_DlgGridReTransDstTerm = value; }
        }


        //条件（第３条件）送信先装置設定
        //'優先:【Common:Grid】
        public string DlgGridPriority
        {
            get { return m_DlgGridPriority; }
            set { m_DlgGridPriority = value; }
        }
        //条件（第３条件）送信先装置設定
        //呼出音:【Common:Grid】
        public string DlgGridChimeSound
        {
            get { return m_DlgGridChimeSound; }
            set { m_DlgGridChimeSound = value; }
        }
        //条件（第３条件）送信先装置設定
        //IX端末タイプ:【Common:Grid】
        public string DlgGridIpTermType
        {
            // The terminal type header here is separate from DlgGridType, so the two columns can
            // carry different text.
            get { return m_DlgGridIpTermType; }
            set { m_DlgGridIpTermType = value; }
        }
        //条件（第３条件）送信先装置設定
        //入力項目:【Common:Grid】
        public string DlgGridInputRequired
        {
            get { return m_DlgGridInputRequired; }
            set { m_DlgGridInputRequired = value; }
        }





        //Login(0116)
        public string LoginLblDisplayTitle
        {
            // The login dialog captions start here. The title, ID and password labels are three
            // independent strings.
            get { return m_LoginLblDisplayTitle; }
            set { m_LoginLblDisplayTitle = value; }
        }
        //ID
        public string LoginLblId
        {
            get { return m_LoginLblId; }
            set { m_LoginLblId = value; }
        }
        //Password
        public string LoginLblPassword
        {
            // The label caption for the password field only. No credential passes through this
            // property.
            get { return m_LoginLblPassword; }
            set { m_LoginLblPassword = value; }
        }




        //TAdd(0131)
        public string TAddLblDisplayTitle
        {
            // The add dialog title and its wizard title are separate fields. Each dialog step
            // reads its own caption.
            get { return m_TAddLblDisplayTitle; }
            set { m_TAddLblDisplayTitle = value; }
        }
        //TAdd(0135)
        //Additional Parameter
        public string TAddLblDisplayTitleWizard
        {
            get { return m_TAddLblDisplayTitleWizard; }
            set { m_TAddLblDisplayTitleWizard = value; }
        }
        //TAdd(0135)
        public string TAddLblText_1
        {
            // The numbered text captions _1 and _2 and the list caption are three unrelated
            // fields. The numbers only distinguish the names.
            get { return m_TAddLblText_1; }
            set { m_TAddLblText_1 = value; }
        }
        public string TAddLblText_2
        {
            get { return m_TAddLblText_2; }
            set { m_TAddLblText_2 = value; }
        }
        public string TAddLblList
        {
            get { return m_TAddLblList; }
            set { m_TAddLblList = value; }
        }
        //TAdd(0135)
        //"Duplicate", initial mode
        public string TAddLblBtn_1
        {
            // The button caption noted as the initial mode. It is stored as is, and the quantity
            // caption that follows is independent.
            get { return m_TAddLblBtn_1; }
            set { m_TAddLblBtn_1 = value; }
        }
        public string TAddLblQty
        {
            get { return m_TAddLblQty; }
            set { m_TAddLblQty = value; }
        }




        //Del(0141)
        public string DelLblDisplayTitle
        {
            // The delete dialog title, kept apart from its wizard title on the next property.
            get { return m_DelLblDisplayTitle; }
            set { m_DelLblDisplayTitle = value; }
        }
        //Del(0145)
        //Delete Additional Parameter (DEL)
        public string DelLblDisplayTitleWizard
        {
            // The getter returns the wizard title unchanged. The blank line before the setter does
            // not change how the pair works.
            get { return m_DelLblDisplayTitleWizard; }

            set { m_DelLblDisplayTitleWizard = value; }
        }

    }
}
