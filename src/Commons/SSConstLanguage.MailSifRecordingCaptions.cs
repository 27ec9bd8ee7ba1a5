//****************************************************************************
// <summary>
//  言語クラス
// </summary>
//****************************************************************************

namespace SupportTool.Commons {
    public partial class SSConstLanguage {

        /// <summary>FuLblNwCamEventSoundCount</summary>
        public string FuLblNwCamEventSoundCount {
            // Stores a long run of strings on SSConstLanguage. Each one sits behind a public
            // read/write property whose getter returns a single m_-prefixed field and whose setter
            // overwrites that same field. No property computes, converts, checks or caches
            // anything, so the value read back is exactly the last value assigned, including null
            // or an empty string. Every property has a field of its own, so setting one never
            // changes another, even where two names differ only by a trailing number or by
            // Ipv4/Ipv6. These members need no call order; a read before any write returns
            // whatever the field holds at that moment.
            get { return m_FuLblNwCamEventSoundCount; }
            // The setter takes any string, including null or an empty one, and replaces the
            // previous value outright. It raises no event, so anything that already read the old
            // value keeps it until it reads the property again.
            set { m_FuLblNwCamEventSoundCount = value; }
        }
        /// <summary>FuLblNwCamTopicDelete</summary>
        public string FuLblNwCamTopicDelete {
            // The getter is a plain field read with no lock. A read racing with a write on another
            // thread gets either the old or the new reference, because a string reference is read
            // or written as a whole.
            get { return m_FuLblNwCamTopicDelete; }
            set { m_FuLblNwCamTopicDelete = value; }
        }

        /// <summary>FuLblToiletCallSetting1</summary>
        public string FuLblToiletCallSetting1 {
            // The three ToiletCallSetting properties numbered 1 to 3 are separate members with
            // separate fields. The number exists only in the name; nothing here groups them into
            // an array, so adding a fourth means adding both a property and its field.
            get { return m_FuLblToiletCallSetting1; }
            set { m_FuLblToiletCallSetting1 = value; }
        }
        /// <summary>FuLblToiletCallSetting2</summary>
        public string FuLblToiletCallSetting2 {
            get { return m_FuLblToiletCallSetting2; }
            set { m_FuLblToiletCallSetting2 = value; }
        }
        /// <summary>FuLblToiletCallSetting3</summary>
        public string FuLblToiletCallSetting3 {
            get { return m_FuLblToiletCallSetting3; }
            set { m_FuLblToiletCallSetting3 = value; }
        }
        /// <summary>FuLblToiletCallIpv4</summary>
        public string FuLblToiletCallIpv4 {
            // FuLblToiletCallIpv4 and FuLblToiletCallIpv4Address, further down, use different
            // fields. Assigning one leaves the other as it was, so code that needs both to match
            // must set both.
            get { return m_FuLblToiletCallIpv4; }
            set { m_FuLblToiletCallIpv4 = value; }
        }
        /// <summary>FuLblToiletCallIpv6</summary>
        public string FuLblToiletCallIpv6 {
            // The same split applies to FuLblToiletCallIpv6 and FuLblToiletCallIpv6Address: two
            // fields that are written and read independently of each other.
            get { return m_FuLblToiletCallIpv6; }
            set { m_FuLblToiletCallIpv6 = value; }
        }
        /// <summary>FuLblToiletCallDelete</summary>
        public string FuLblToiletCallDelete {
            get { return m_FuLblToiletCallDelete; }
            set { m_FuLblToiletCallDelete = value; }
        }
        /// <summary>
        /// 回復状態通知設定
        /// </summary>
        public string FuLblToiletCallRestorationSetting {
            // The getter hands back the stored string unchanged. Any trimming, formatting or
            // fallback text has to be done by whoever reads it.
            get { return m_FuLblToiletCallRestorationSetting; }
            set { m_FuLblToiletCallRestorationSetting = value; }
        }

        /// <summary>
        /// 回復状態通知:接点入力
        /// </summary>
        public string FuLblToiletCallContactInput {
            // This value is independent of FuLblToiletCallRestorationSetting above. Changing one
            // leaves the other's field untouched.
            get { return m_FuLblToiletCallContactInput; }
            set { m_FuLblToiletCallContactInput = value; }
        }

        /// <summary>
        /// 連番番号:(1～999)
        /// </summary>
        public string FuLblToiletCallConsecutiveNo {
            // The range in the summary above is only text. The property stores a string and checks
            // no number, so something like "0" or "1000" is kept and returned as given.
            get { return m_FuLblToiletCallConsecutiveNo; }
            set { m_FuLblToiletCallConsecutiveNo = value; }
        }
        /// <summary>FuLblToiletCallIpv4Address</summary>
        public string FuLblToiletCallIpv4Address {
            get { return m_FuLblToiletCallIpv4Address; }
            set { m_FuLblToiletCallIpv4Address = value; }
        }
        /// <summary>FuLblToiletCallIpv6Address</summary>
        public string FuLblToiletCallIpv6Address {
            get { return m_FuLblToiletCallIpv6Address; }
            set { m_FuLblToiletCallIpv6Address = value; }
        }

        /// <summary>FuLblMailServer</summary>
        public string FuLblMailServer {
            // This is the first of the properties whose names carry the Mail prefix. Like every
            // property here, it reads and writes its own field directly.
            get { return m_FuLblMailServer; }
            set { m_FuLblMailServer = value; }
        }
        /// <summary>FuLblMailServerName</summary>
        public string FuLblMailServerName {
            // FuLblMailServerName and FuLblMailServer above are two distinct stored values.
            // Assigning one does not fill in the other.
            get { return m_FuLblMailServerName; }
            set { m_FuLblMailServerName = value; }
        }
        /// <summary>FuLblMailServerPortNo</summary>
        public string FuLblMailServerPortNo {
            // The value is a string, not a number. A port value assigned here, such as "25", comes
            // back as the same text, with no parsing or range check.
            get { return m_FuLblMailServerPortNo; }
            set { m_FuLblMailServerPortNo = value; }
        }
        /// <summary>FuLblMailSmtpEncryption</summary>
        public string FuLblMailSmtpEncryption {
            get { return m_FuLblMailSmtpEncryption; }
            set { m_FuLblMailSmtpEncryption = value; }
        }
        /// <summary>FuLblMailSmtpEncryptionGuide</summary>
        public string FuLblMailSmtpEncryptionGuide {
            // The Guide value is separate from FuLblMailSmtpEncryption above, so the two can hold
            // unrelated text.
            get { return m_FuLblMailSmtpEncryptionGuide; }
            set { m_FuLblMailSmtpEncryptionGuide = value; }
        }
        /// <summary>FuLblMailRdoSmtpEncryptionNone</summary>
        public string FuLblMailRdoSmtpEncryptionNone {
            // This name contains "Mail" after "FuLbl", while the TLS and STARTTLS counterparts
            // below do not. Code that picks one of the three by building its name must allow for
            // that difference.
            get { return m_FuLblMailRdoSmtpEncryptionNone; }
            set { m_FuLblMailRdoSmtpEncryptionNone = value; }
        }
        /// <summary>FuLblRdoSmtpEncryptionTls</summary>
        public string FuLblRdoSmtpEncryptionTls {
            // The TLS and StartTls properties just below use separate fields. No code here makes
            // selecting or setting one clear the other.
            get { return m_FuLblRdoSmtpEncryptionTls; }
            set { m_FuLblRdoSmtpEncryptionTls = value; }
        }
        /// <summary>FuLblRdoSmtpEncryptionStartTls</summary>
        public string FuLblRdoSmtpEncryptionStartTls {
            get { return m_FuLblRdoSmtpEncryptionStartTls; }
            set { m_FuLblRdoSmtpEncryptionStartTls = value; }
        }
        /// <summary>FuLblMailAuthen</summary>
        public string FuLblMailAuthen {
            // Three properties follow from here: FuLblMailAuthen, FuLblMailSmtpAuthen and
            // FuLblMailAuthenMode. Each has its own field and none depends on another.
            get { return m_FuLblMailAuthen; }
            set { m_FuLblMailAuthen = value; }
        }
        /// <summary>FuLblMailSmtpAuthen</summary>
        public string FuLblMailSmtpAuthen {
            get { return m_FuLblMailSmtpAuthen; }
            set { m_FuLblMailSmtpAuthen = value; }
        }
        /// <summary>FuLblMailAuthenMode</summary>
        public string FuLblMailAuthenMode {
            get { return m_FuLblMailAuthenMode; }
            set { m_FuLblMailAuthenMode = value; }
        }
        /// <summary>FuLblMailAuthenId</summary>
        public string FuLblMailAuthenId {
            get { return m_FuLblMailAuthenId; }
            set { m_FuLblMailAuthenId = value; }
        }
        /// <summary>FuLblMailAuthenPass</summary>
        public string FuLblMailAuthenPass {
            // The getter returns the stored text as is. No masking or encoding happens at this
            // level.
            get { return m_FuLblMailAuthenPass; }
            set { m_FuLblMailAuthenPass = value; }
        }
        /// <summary>FuLblMailSubmitAdd</summary>
        public string FuLblMailSubmitAdd {
            // The unnumbered FuLblMailSubmitAdd is separate from the numbered ones that follow.
            // Reading it never yields the value of FuLblMailSubmitAdd1.
            get { return m_FuLblMailSubmitAdd; }
            set { m_FuLblMailSubmitAdd = value; }
        }
        /// <summary>FuLblMailSubmitAdd1</summary>
        public string FuLblMailSubmitAdd1 {
            // The numbered SubmitAdd properties run from 1 to 10 only. Code that builds a name
            // from an index must stay in that range: an index of 10 reaches FuLblMailSubmitAdd10,
            // but 0 or 11 has no matching property.
            get { return m_FuLblMailSubmitAdd1; }
            set { m_FuLblMailSubmitAdd1 = value; }
        }
        /// <summary>FuLblMailSubmitAdd2</summary>
        public string FuLblMailSubmitAdd2 {
            get { return m_FuLblMailSubmitAdd2; }
            set { m_FuLblMailSubmitAdd2 = value; }
        }
        /// <summary>FuLblMailSubmitAdd3</summary>
        public string FuLblMailSubmitAdd3 {
            get { return m_FuLblMailSubmitAdd3; }
            set { m_FuLblMailSubmitAdd3 = value; }
        }
        /// <summary>FuLblMailSubmitAdd4</summary>
        public string FuLblMailSubmitAdd4 {
            get { return m_FuLblMailSubmitAdd4; }
            set { m_FuLblMailSubmitAdd4 = value; }
        }
        /// <summary>FuLblMailSubmitAdd5</summary>
        public string FuLblMailSubmitAdd5 {
            get { return m_FuLblMailSubmitAdd5; }
            set { m_FuLblMailSubmitAdd5 = value; }
        }
        /// <summary>FuLblMailSubmitAdd6</summary>
        public string FuLblMailSubmitAdd6 {
            get { return m_FuLblMailSubmitAdd6; }
            set { m_FuLblMailSubmitAdd6 = value; }
        }
        /// <summary>FuLblMailSubmitAdd7</summary>
        public string FuLblMailSubmitAdd7 {
            get { return m_FuLblMailSubmitAdd7; }
            set { m_FuLblMailSubmitAdd7 = value; }
        }
        /// <summary>FuLblMailSubmitAdd8</summary>
        public string FuLblMailSubmitAdd8 {
            get { return m_FuLblMailSubmitAdd8; }
            set { m_FuLblMailSubmitAdd8 = value; }
        }
        /// <summary>FuLblMailSubmitAdd9</summary>
        public string FuLblMailSubmitAdd9 {
            get { return m_FuLblMailSubmitAdd9; }
            set { m_FuLblMailSubmitAdd9 = value; }
        }
        /// <summary>FuLblMailSubmitAdd10</summary>
        public string FuLblMailSubmitAdd10 {
            // FuLblMailSubmitAdd10 is the last numbered member of the set. The next property,
            // FuLblMailSubmitAddAdmin, is not part of the numbering.
            get { return m_FuLblMailSubmitAdd10; }
            set { m_FuLblMailSubmitAdd10 = value; }
        }
        /// <summary>FuLblMailSubmitAddAdmin</summary>
        public string FuLblMailSubmitAddAdmin {
            // The Admin variant has a field of its own. Setting it does not change any of the
            // numbered SubmitAdd values.
            get { return m_FuLblMailSubmitAddAdmin; }
            set { m_FuLblMailSubmitAddAdmin = value; }
        }
        /// <summary>FuLblMailSubmitTrigger</summary>
        public string FuLblMailSubmitTrigger {
            // FuLblMailSubmitTrigger and FuLblMailSubmitTriggerTrigger are distinct properties.
            // The doubled word is part of the second name, and each property keeps its own field.
            get { return m_FuLblMailSubmitTrigger; }
            set { m_FuLblMailSubmitTrigger = value; }
        }
        /// <summary>FuLblMailSubmitTriggerTrigger</summary>
        public string FuLblMailSubmitTriggerTrigger {
            get { return m_FuLblMailSubmitTriggerTrigger; }
            set { m_FuLblMailSubmitTriggerTrigger = value; }
        }
        /// <summary>FuLblMailSubmitTrigger1</summary>
        public string FuLblMailSubmitTrigger1 {
            // The numbered SubmitTrigger properties, like the SubmitAdd ones, cover 1 through 10
            // and nothing outside that range.
            get { return m_FuLblMailSubmitTrigger1; }
            set { m_FuLblMailSubmitTrigger1 = value; }
        }
        /// <summary>FuLblMailSubmitTrigger2</summary>
        public string FuLblMailSubmitTrigger2 {
            get { return m_FuLblMailSubmitTrigger2; }
            set { m_FuLblMailSubmitTrigger2 = value; }
        }
        /// <summary>FuLblMailSubmitTrigger3</summary>
        public string FuLblMailSubmitTrigger3 {
            get { return m_FuLblMailSubmitTrigger3; }
            set { m_FuLblMailSubmitTrigger3 = value; }
        }
        /// <summary>FuLblMailSubmitTrigger4</summary>
        public string FuLblMailSubmitTrigger4 {
            get { return m_FuLblMailSubmitTrigger4; }
            set { m_FuLblMailSubmitTrigger4 = value; }
        }
        /// <summary>FuLblMailSubmitTrigger5</summary>
        public string FuLblMailSubmitTrigger5 {
            get { return m_FuLblMailSubmitTrigger5; }
            set { m_FuLblMailSubmitTrigger5 = value; }
        }
        /// <summary>FuLblMailSubmitTrigger6</summary>
        public string FuLblMailSubmitTrigger6 {
            get { return m_FuLblMailSubmitTrigger6; }
            set { m_FuLblMailSubmitTrigger6 = value; }
        }
        /// <summary>FuLblMailSubmitTrigger7</summary>
        public string FuLblMailSubmitTrigger7 {
            get { return m_FuLblMailSubmitTrigger7; }
            set { m_FuLblMailSubmitTrigger7 = value; }
        }
        /// <summary>FuLblMailSubmitTrigger8</summary>
        public string FuLblMailSubmitTrigger8 {
            get { return m_FuLblMailSubmitTrigger8; }
            set { m_FuLblMailSubmitTrigger8 = value; }
        }
        /// <summary>FuLblMailSubmitTrigger9</summary>
        public string FuLblMailSubmitTrigger9 {
            get { return m_FuLblMailSubmitTrigger9; }
            set { m_FuLblMailSubmitTrigger9 = value; }
        }
        /// <summary>FuLblMailSubmitTrigger10</summary>
        public string FuLblMailSubmitTrigger10 {
            // FuLblMailSubmitTrigger10 closes the numbered trigger set. The properties after it
            // use descriptive suffixes rather than numbers.
            get { return m_FuLblMailSubmitTrigger10; }
            set { m_FuLblMailSubmitTrigger10 = value; }
        }
        /// <summary>FuLblMailSendTest</summary>
        public string FuLblMailSendTest {
            get { return m_FuLblMailSendTest; }
            set { m_FuLblMailSendTest = value; }
        }
        /// <summary>FuBtnMailSend</summary>
        public string FuBtnMailSend {
            // This property is named with FuBtn instead of FuLbl. It still behaves like the
            // others: a plain get and set over one field.
            get { return m_FuBtnMailSend; }
            set { m_FuBtnMailSend = value; }
        }
        /// <summary>FuLblMailSendComment1</summary>
        public string FuLblMailSendComment1 {
            get { return m_FuLblMailSendComment1; }
            set { m_FuLblMailSendComment1 = value; }
        }
        /// <summary>FuLblMailSendCommentSoft1</summary>
        public string FuLblMailSendCommentSoft1 {
            // FuLblMailSendCommentSoft1 and FuLblMailSendComment1 above hold separate values.
            // Setting one has no effect on the other.
            get { return m_FuLblMailSendCommentSoft1; }
            set { m_FuLblMailSendCommentSoft1 = value; }
        }
        /// <summary>FuLblMailSubmitTriggerNormalCall</summary>
        public string FuLblMailSubmitTriggerNormalCall {
            // The backing field is m_FuLblMailSubmitTriggeNormalCall, which is spelled differently
            // from the property name. A search or rename must use the field's own spelling, or it
            // will miss this accessor and the setter below.
            get { return m_FuLblMailSubmitTriggeNormalCall; }
            set { m_FuLblMailSubmitTriggeNormalCall = value; }
        }
        /// <summary>FuLblMailSubmitTriggerNormalCallRecv</summary>
        public string FuLblMailSubmitTriggerNormalCallRecv {
            // The same spelling applies here: the field is m_FuLblMailSubmitTriggeNormalCallRecv,
            // not the property name with an m_ prefix.
            get { return m_FuLblMailSubmitTriggeNormalCallRecv; }
            set { m_FuLblMailSubmitTriggeNormalCallRecv = value; }
        }
        /// <summary>FuLblMailSubmitTriggerPriorityCall</summary>
        public string FuLblMailSubmitTriggerPriorityCall {
            // The Priority and Urgent properties come in pairs, a plain one and a Recv one. The
            // Recv property of each pair is a separate value from its plain partner.
            get { return m_FuLblMailSubmitTriggerPriorityCall; }
            set { m_FuLblMailSubmitTriggerPriorityCall = value; }
        }
        /// <summary>FuLblMailSubmitTriggerPriorityCallRecv</summary>
        public string FuLblMailSubmitTriggerPriorityCallRecv {
            get { return m_FuLblMailSubmitTriggerPriorityCallRecv; }
            set { m_FuLblMailSubmitTriggerPriorityCallRecv = value; }
        }
        /// <summary>FuLblMailSubmitTriggerUrgentCall</summary>
        public string FuLblMailSubmitTriggerUrgentCall {
            // The Urgent pair below follows the same layout as the Priority pair above: two
            // fields, written and read independently.
            get { return m_FuLblMailSubmitTriggerUrgentCall; }
            set { m_FuLblMailSubmitTriggerUrgentCall = value; }
        }
        /// <summary>FuLblMailSubmitTriggerUrgentCallRecv</summary>
        public string FuLblMailSubmitTriggerUrgentCallRecv {
            get { return m_FuLblMailSubmitTriggerUrgentCallRecv; }
            set { m_FuLblMailSubmitTriggerUrgentCallRecv = value; }
        }
        /// <summary>FuLblMailSubmitTriggerUnlockStateNotify</summary>
        public string FuLblMailSubmitTriggerUnlockStateNotify {
            // From here on, each SubmitTrigger property carries a descriptive suffix and is
            // unrelated to the numbered SubmitTrigger1 to 10 properties.
            get { return m_FuLblMailSubmitTriggerUnlockStateNotify; }
            set { m_FuLblMailSubmitTriggerUnlockStateNotify = value; }
        }
        /// <summary>FuLblMailSubmitTriggerRestoredNotifyLight</summary>
        public string FuLblMailSubmitTriggerRestoredNotifyLight {
            get { return m_FuLblMailSubmitTriggerRestoredNotifyLight; }
            set { m_FuLblMailSubmitTriggerRestoredNotifyLight = value; }
        }
        /// <summary>FuLblMailSubmitTriggerRestoredNotifyToilet</summary>
        public string FuLblMailSubmitTriggerRestoredNotifyToilet {
            get { return m_FuLblMailSubmitTriggerRestoredNotifyToilet; }
            set { m_FuLblMailSubmitTriggerRestoredNotifyToilet = value; }
        }
        /// <summary>FuLblMailSubmitTriggerCallFail</summary>
        public string FuLblMailSubmitTriggerCallFail {
            // Each suffix-named property from here down to the FailureSupervision pair is a
            // stand-alone field. No code here links their values.
            get { return m_FuLblMailSubmitTriggerCallFail; }
            set { m_FuLblMailSubmitTriggerCallFail = value; }
        }
        /// <summary>FuLblMailSubmitTriggerDataLinkError</summary>
        public string FuLblMailSubmitTriggerDataLinkError {
            get { return m_FuLblMailSubmitTriggerDataLinkError; }
            set { m_FuLblMailSubmitTriggerDataLinkError = value; }
        }
        /// <summary>FuLblMailSubmitTriggerDeviceRestart</summary>
        public string FuLblMailSubmitTriggerDeviceRestart {
            get { return m_FuLblMailSubmitTriggerDeviceRestart; }
            set { m_FuLblMailSubmitTriggerDeviceRestart = value; }
        }
        /// <summary>FuLblMailSubmitTriggerAppRestart</summary>
        public string FuLblMailSubmitTriggerAppRestart {
            get { return m_FuLblMailSubmitTriggerAppRestart; }
            set { m_FuLblMailSubmitTriggerAppRestart = value; }
        }
        /// <summary>FuLblMailSubmitTriggerSdCardError</summary>
        public string FuLblMailSubmitTriggerSdCardError {
            get { return m_FuLblMailSubmitTriggerSdCardError; }
            set { m_FuLblMailSubmitTriggerSdCardError = value; }
        }
        /// <summary>FuLblMailSubmitTriggerStorageError</summary>
        public string FuLblMailSubmitTriggerStorageError {
            get { return m_FuLblMailSubmitTriggerStorageError; }
            set { m_FuLblMailSubmitTriggerStorageError = value; }
        }
        /// <summary>FuLblMailSubmitTriggerRecFull</summary>
        public string FuLblMailSubmitTriggerRecFull {
            get { return m_FuLblMailSubmitTriggerRecFull; }
            set { m_FuLblMailSubmitTriggerRecFull = value; }
        }
        /// <summary>FuLblMailSubmitTriggerLineSupervisionNormal</summary>
        public string FuLblMailSubmitTriggerLineSupervisionNormal {
            // The LineSupervision Normal and Abnormal properties do not share a field. Setting
            // Normal does not change Abnormal, or the other way round.
            get { return m_FuLblMailSubmitTriggerLineSupervisionNormal; }
            set { m_FuLblMailSubmitTriggerLineSupervisionNormal = value; }
        }
        /// <summary>FuLblMailSubmitTriggerLineSupervisionAbnormal</summary>
        public string FuLblMailSubmitTriggerLineSupervisionAbnormal {
            // The backing field is m_FuLblMailSubmitTriggerLineSupervisioAbnormal, which is
            // spelled differently from the property name. Searches and renames must use that field
            // name.
            get { return m_FuLblMailSubmitTriggerLineSupervisioAbnormal; }
            set { m_FuLblMailSubmitTriggerLineSupervisioAbnormal = value; }
        }
        /// <summary>FuLblMailSubmitTriggerFailureSupervisionNormal</summary>
        public string FuLblMailSubmitTriggerFailureSupervisionNormal {
            // The FailureSupervision pair mirrors the LineSupervision pair: two fields, written
            // and read separately.
            get { return m_FuLblMailSubmitTriggerFailureSupervisionNormal; }
            set { m_FuLblMailSubmitTriggerFailureSupervisionNormal = value; }
        }
        /// <summary>FuLblMailSubmitTriggerFailureSupervisionAbnormal</summary>
        public string FuLblMailSubmitTriggerFailureSupervisionAbnormal {
            get { return m_FuLblMailSubmitTriggerFailureSupervisionAbnormal; }
            set { m_FuLblMailSubmitTriggerFailureSupervisionAbnormal = value; }
        }
        /// <summary>FuLblMailSendLogSetting</summary>
        public string FuLblMailSendLogSetting {
            // The send-log properties from here to FuLblMailSendLogSubject are unrelated to the
            // trigger properties above, even though their names share the SubmitTrigger prefix in
            // places.
            get { return m_FuLblMailSendLogSetting; }
            set { m_FuLblMailSendLogSetting = value; }
        }
        /// <summary>FuLblMailSubmitTriggerSendLog</summary>
        public string FuLblMailSubmitTriggerSendLog {
            get { return m_FuLblMailSubmitTriggerSendLog; }
            set { m_FuLblMailSubmitTriggerSendLog = value; }
        }
        /// <summary>FuLblMailSubmitTriggerSendLogTime</summary>
        public string FuLblMailSubmitTriggerSendLogTime {
            // The Time and Interval values are plain strings. Nothing here parses them as a clock
            // time or a duration, so any text assigned is returned as given.
            get { return m_FuLblMailSubmitTriggerSendLogTime; }
            set { m_FuLblMailSubmitTriggerSendLogTime = value; }
        }
        /// <summary>FuLblMailSubmitTriggerSendLogInterval</summary>
        public string FuLblMailSubmitTriggerSendLogInterval {
            get { return m_FuLblMailSubmitTriggerSendLogInterval; }
            set { m_FuLblMailSubmitTriggerSendLogInterval = value; }
        }
        /// <summary>FuLblMailSendLogSubject</summary>
        public string FuLblMailSendLogSubject {
            get { return m_FuLblMailSendLogSubject; }
            set { m_FuLblMailSendLogSubject = value; }
        }
        /// <summary>FuLblMailSubmitTriggerCharCode</summary>
        public string FuLblMailSubmitTriggerCharCode {
            // FuLblMailSubmitTriggerCharCode and FuLblMailOtherCharCode, further down, are
            // separate fields. Setting one leaves the other unchanged.
            get { return m_FuLblMailSubmitTriggerCharCode; }
            set { m_FuLblMailSubmitTriggerCharCode = value; }
        }
        /// <summary>FuLblMailSubmitTriggerSubject</summary>
        public string FuLblMailSubmitTriggerSubject {
            get { return m_FuLblMailSubmitTriggerSubject; }
            set { m_FuLblMailSubmitTriggerSubject = value; }
        }
        /// <summary>FuLblMailSubmitTriggerAddress</summary>
        public string FuLblMailSubmitTriggerAddress {
            get { return m_FuLblMailSubmitTriggerAddress; }
            set { m_FuLblMailSubmitTriggerAddress = value; }
        }
        /// <summary>FuLblMailOhter</summary>
        public string FuLblMailOhter {
            // The property name is FuLblMailOhter, and its field uses the same spelling. Code must
            // refer to it by that exact name; FuLblMailOther does not exist here.
            get { return m_FuLblMailOhter; }
            set { m_FuLblMailOhter = value; }
        }
        /// <summary>FuLblMailOtherCharCode</summary>
        public string FuLblMailOtherCharCode {
            get { return m_FuLblMailOtherCharCode; }
            set { m_FuLblMailOtherCharCode = value; }
        }
        /// <summary>FuLblMailOtherFileAttach</summary>
        public string FuLblMailOtherFileAttach {
            get { return m_FuLblMailOtherFileAttach; }
            set { m_FuLblMailOtherFileAttach = value; }
        }
        /// <summary>FuLblMailOtherFileAttachYes</summary>
        public string FuLblMailOtherFileAttachYes {
            // The Yes and No attach properties are two fields. Nothing here forces them to hold
            // different or complementary text.
            get { return m_FuLblMailOtherFileAttachYes; }
            set { m_FuLblMailOtherFileAttachYes = value; }
        }
        /// <summary>FuLblMailOtherFileAttachNo</summary>
        public string FuLblMailOtherFileAttachNo {
            get { return m_FuLblMailOtherFileAttachNo; }
            set { m_FuLblMailOtherFileAttachNo = value; }
        }
        /// <summary>FuLblMailOtherFileAttachAttention</summary>
        public string FuLblMailOtherFileAttachAttention {
            // The attention text is stored apart from FuLblMailOtherFileAttach and from the Yes
            // and No values, so each can be changed alone.
            get { return m_FuLblMailOtherFileAttachAttention; }
            set { m_FuLblMailOtherFileAttachAttention = value; }
        }
        /// <summary>FuLblMailOtherAttachFileName</summary>
        public string FuLblMailOtherAttachFileName {
            get { return m_FuLblMailOtherAttachFileName; }
            set { m_FuLblMailOtherAttachFileName = value; }
        }
        /// <summary>FuLblMailOtherOnlyDoorPhoneWithCamera</summary>
        public string FuLblMailOtherOnlyDoorPhoneWithCamera {
            get { return m_FuLblMailOtherOnlyDoorPhoneWithCamera; }
            set { m_FuLblMailOtherOnlyDoorPhoneWithCamera = value; }
        }

        /// <summary>FuLblCgiUseCgi</summary>
        public string FuLblCgiUseCgi {
            // The CGI properties start here. Like the Rdo pairs elsewhere, the use and not-use
            // values below are independent fields.
            get { return m_FuLblCgiUseCgi; }
            set { m_FuLblCgiUseCgi = value; }
        }
        /// <summary>FuLblCgiRdoUse</summary>
        public string FuLblCgiRdoUse {
            get { return m_FuLblCgiRdoUse; }
            set { m_FuLblCgiRdoUse = value; }
        }
        /// <summary>FuLblCgiRdoNotUse</summary>
        public string FuLblCgiRdoNotUse {
            get { return m_FuLblCgiRdoNotUse; }
            set { m_FuLblCgiRdoNotUse = value; }
        }
        /// <summary>FuLblSifUseSif</summary>
        public string FuLblSifUseSif {
            // The SIF properties start here and run through FuLblSifMemoryError. Each is a plain
            // stored string.
            get { return m_FuLblSifUseSif; }
            set { m_FuLblSifUseSif = value; }
        }
        /// <summary>FuLblSifUseSifUriFormat</summary>
        public string FuLblSifUseSifUriFormat {
            // The value is returned as stored. Nothing here treats it as a URI or validates it as
            // one.
            get { return m_FuLblSifUseSifUriFormat; }
            set { m_FuLblSifUseSifUriFormat = value; }
        }
        /// <summary>FuLblSifRdoUse</summary>
        public string FuLblSifRdoUse {
            get { return m_FuLblSifRdoUse; }
            set { m_FuLblSifRdoUse = value; }
        }
        /// <summary>FuLblSifRdoNotUse</summary>
        public string FuLblSifRdoNotUse {
            get { return m_FuLblSifRdoNotUse; }
            set { m_FuLblSifRdoNotUse = value; }
        }
        /// <summary>FuLblSifTransSetting</summary>
        public string FuLblSifTransSetting {
            get { return m_FuLblSifTransSetting; }
            set { m_FuLblSifTransSetting = value; }
        }
        /// <summary>FuLblSifTransSettingNotes1</summary>
        public string FuLblSifTransSettingNotes1 {
            // The TransSettingNotes properties are numbered 1 to 7 only. Code that builds
            // "FuLblSifTransSettingNotes" plus a number finds nothing at 8, because the eighth
            // note uses a different name.
            get { return m_FuLblSifTransSettingNotes1; }
            set { m_FuLblSifTransSettingNotes1 = value; }
        }
        /// <summary>FuLblSifTransSettingNotes2</summary>
        public string FuLblSifTransSettingNotes2 {
            get { return m_FuLblSifTransSettingNotes2; }
            set { m_FuLblSifTransSettingNotes2 = value; }
        }
        /// <summary>FuLblSifTransSettingNotes3</summary>
        public string FuLblSifTransSettingNotes3 {
            get { return m_FuLblSifTransSettingNotes3; }
            set { m_FuLblSifTransSettingNotes3 = value; }
        }
        /// <summary>FuLblSifTransSettingNotes4</summary>
        public string FuLblSifTransSettingNotes4 {
            get { return m_FuLblSifTransSettingNotes4; }
            set { m_FuLblSifTransSettingNotes4 = value; }
        }
        /// <summary>FuLblSifTransSettingNotes5</summary>
        public string FuLblSifTransSettingNotes5 {
            get { return m_FuLblSifTransSettingNotes5; }
            set { m_FuLblSifTransSettingNotes5 = value; }
        }
        /// <summary>FuLblSifTransSettingNotes6</summary>
        public string FuLblSifTransSettingNotes6 {
            get { return m_FuLblSifTransSettingNotes6; }
            set { m_FuLblSifTransSettingNotes6 = value; }
        }
        /// <summary>FuLblSifTransSettingNotes7</summary>
        public string FuLblSifTransSettingNotes7 {
            get { return m_FuLblSifTransSettingNotes7; }
            set { m_FuLblSifTransSettingNotes7 = value; }
        }
        /// <summary>FuLblSifSendCommentSoftNotes8</summary>
        public string FuLblSifSendCommentSoftNotes8 {
            // This eighth note is named FuLblSifSendCommentSoftNotes8, not
            // FuLblSifTransSettingNotes8. Any code that walks notes 1 to 8 by name must handle
            // this one separately.
            get { return m_FuLblSifSendCommentSoftNotes8; }
            set { m_FuLblSifSendCommentSoftNotes8 = value; }
        }
        /// <summary>FuLblSifConsecutiveNo</summary>
        public string FuLblSifConsecutiveNo {
            get { return m_FuLblSifConsecutiveNo; }
            set { m_FuLblSifConsecutiveNo = value; }
        }
        /// <summary>FuLblSifProgramType</summary>
        public string FuLblSifProgramType {
            get { return m_FuLblSifProgramType; }
            set { m_FuLblSifProgramType = value; }
        }
        /// <summary>FuLblSifIpv4</summary>
        public string FuLblSifIpv4 {
            get { return m_FuLblSifIpv4; }
            set { m_FuLblSifIpv4 = value; }
        }
        /// <summary>FuLblSifIpv4Range</summary>
        public string FuLblSifIpv4Range {
            // The Range value is separate from FuLblSifIpv4 above. It is stored text only, so this
            // code enforces no address range.
            get { return m_FuLblSifIpv4Range; }
            set { m_FuLblSifIpv4Range = value; }
        }
        /// <summary>FuLblSifIpv6</summary>
        public string FuLblSifIpv6 {
            get { return m_FuLblSifIpv6; }
            set { m_FuLblSifIpv6 = value; }
        }
        /// <summary>FuLblSifPortNo</summary>
        public string FuLblSifPortNo {
            get { return m_FuLblSifPortNo; }
            set { m_FuLblSifPortNo = value; }
        }
        /// <summary>FuLblSifPortNoRange</summary>
        public string FuLblSifPortNoRange {
            // The same holds for ports: FuLblSifPortNoRange is stored apart from FuLblSifPortNo,
            // and nothing here checks a number against it.
            get { return m_FuLblSifPortNoRange; }
            set { m_FuLblSifPortNoRange = value; }
        }
        /// <summary>FuLblSifSsl</summary>
        public string FuLblSifSsl {
            get { return m_FuLblSifSsl; }
            set { m_FuLblSifSsl = value; }
        }
        /// <summary>FuLblSifConnectionMethod</summary>
        public string FuLblSifConnectionMethod {
            get { return m_FuLblSifConnectionMethod; }
            set { m_FuLblSifConnectionMethod = value; }
        }
        /// <summary>FuLblSifSendTrigger</summary>
        public string FuLblSifSendTrigger {
            get { return m_FuLblSifSendTrigger; }
            set { m_FuLblSifSendTrigger = value; }
        }
        /// <summary>FuLblSifSendTrigger2</summary>
        public string FuLblSifSendTrigger2 {
            // FuLblSifSendTrigger2 has no numbered siblings besides the unnumbered
            // FuLblSifSendTrigger above. The two values are independent.
            get { return m_FuLblSifSendTrigger2; }
            set { m_FuLblSifSendTrigger2 = value; }
        }
        /// <summary>FuLblSifSendInterval</summary>
        public string FuLblSifSendInterval {
            get { return m_FuLblSifSendInterval; }
            set { m_FuLblSifSendInterval = value; }
        }
        /// <summary>FuLblSifRdoTimeUnitSec</summary>
        public string FuLblSifRdoTimeUnitSec {
            // There are four time-unit properties: the Rdo Sec and Min here, and the plain Sec and
            // Min below. Each has its own field, so changing the Rdo text does not change the
            // plain text.
            get { return m_FuLblSifRdoTimeUnitSec; }
            set { m_FuLblSifRdoTimeUnitSec = value; }
        }
        /// <summary>FuLblSifRdoTimeUnitMin</summary>
        public string FuLblSifRdoTimeUnitMin {
            get { return m_FuLblSifRdoTimeUnitMin; }
            set { m_FuLblSifRdoTimeUnitMin = value; }
        }
        /// <summary>FuLblSifTimeUnitSec</summary>
        public string FuLblSifTimeUnitSec {
            // The plain unit properties below are separate from the Rdo ones above and must be set
            // on their own.
            get { return m_FuLblSifTimeUnitSec; }
            set { m_FuLblSifTimeUnitSec = value; }
        }
        /// <summary>FuLblSifTimeUnitMin</summary>
        public string FuLblSifTimeUnitMin {
            get { return m_FuLblSifTimeUnitMin; }
            set { m_FuLblSifTimeUnitMin = value; }
        }
        /// <summary>FuLblSifIniFileTitle</summary>
        public string FuLblSifIniFileTitle {
            get { return m_FuLblSifIniFileTitle; }
            set { m_FuLblSifIniFileTitle = value; }
        }
        /// <summary>FuLblSifIni</summary>
        public string FuLblSifIni {
            // FuLblSifIni, FuLblSifConfIni and FuLblSifIniFileTitle are three distinct stored
            // values with no link between them.
            get { return m_FuLblSifIni; }
            set { m_FuLblSifIni = value; }
        }
        /// <summary>FuLblSifConfIni</summary>
        public string FuLblSifConfIni {
            get { return m_FuLblSifConfIni; }
            set { m_FuLblSifConfIni = value; }
        }
        /// <summary>FuLblSifIniNote</summary>
        public string FuLblSifIniNote {
            get { return m_FuLblSifIniNote; }
            set { m_FuLblSifIniNote = value; }
        }
        /// <summary>FuLblSifMemoryError</summary>
        public string FuLblSifMemoryError {
            // FuLblSifMemoryError is the last SIF property. Its getter returns the stored text
            // unchanged, like every other property here.
            get { return m_FuLblSifMemoryError; }
            set { m_FuLblSifMemoryError = value; }
        }

        /// <summary>FuLblRecMode</summary>
        public string FuLblRecMode {
            // The recording properties run from here through FuLblRecWeeklySchedule. The three
            // RecMode values below are separate fields, and nothing here lets only one of them be
            // non-empty.
            get { return m_FuLblRecMode; }
            set { m_FuLblRecMode = value; }
        }
        /// <summary>FuLblRecModeRdoNone</summary>
        public string FuLblRecModeRdoNone {
            get { return m_FuLblRecModeRdoNone; }
            set { m_FuLblRecModeRdoNone = value; }
        }
        /// <summary>FuLblRecModeRdoNormal</summary>
        public string FuLblRecModeRdoNormal {
            get { return m_FuLblRecModeRdoNormal; }
            set { m_FuLblRecModeRdoNormal = value; }
        }
        /// <summary>FuLblRecModeRdoContinuous</summary>
        public string FuLblRecModeRdoContinuous {
            get { return m_FuLblRecModeRdoContinuous; }
            set { m_FuLblRecModeRdoContinuous = value; }
        }
        /// <summary>FuLblRecSupervisionTrigger</summary>
        public string FuLblRecSupervisionTrigger {
            get { return m_FuLblRecSupervisionTrigger; }
            set { m_FuLblRecSupervisionTrigger = value; }
        }
        /// <summary>FuLblRecSupervisionTriggerChbCallSend</summary>
        public string FuLblRecSupervisionTriggerChbCallSend {
            // The Chb trigger properties below, CallSend through Scheduling, are seven independent
            // fields. Setting one never touches another.
            get { return m_FuLblRecSupervisionTriggerChbCallSend; }
            set { m_FuLblRecSupervisionTriggerChbCallSend = value; }
        }
        /// <summary>FuLblRecSupervisionTriggerChbCallRecv</summary>
        public string FuLblRecSupervisionTriggerChbCallRecv {
            get { return m_FuLblRecSupervisionTriggerChbCallRecv; }
            set { m_FuLblRecSupervisionTriggerChbCallRecv = value; }
        }
        /// <summary>FuLblRecSupervisionTriggerChbTalkStart</summary>
        public string FuLblRecSupervisionTriggerChbTalkStart {
            get { return m_FuLblRecSupervisionTriggerChbTalkStart; }
            set { m_FuLblRecSupervisionTriggerChbTalkStart = value; }
        }
        /// <summary>FuLblRecSupervisionTriggerChbTalking</summary>
        public string FuLblRecSupervisionTriggerChbTalking {
            get { return m_FuLblRecSupervisionTriggerChbTalking; }
            set { m_FuLblRecSupervisionTriggerChbTalking = value; }
        }
        /// <summary>FuLblRecSupervisionTriggerChbMonitoring</summary>
        public string FuLblRecSupervisionTriggerChbMonitoring {
            get { return m_FuLblRecSupervisionTriggerChbMonitoring; }
            set { m_FuLblRecSupervisionTriggerChbMonitoring = value; }
        }
        /// <summary>FuLblRecSupervisionTriggerChbMonitored</summary>
        public string FuLblRecSupervisionTriggerChbMonitored {
            get { return m_FuLblRecSupervisionTriggerChbMonitored; }
            set { m_FuLblRecSupervisionTriggerChbMonitored = value; }
        }
        /// <summary>FuLblRecSupervisionTriggerChbScheduling</summary>
        public string FuLblRecSupervisionTriggerChbScheduling {
            get { return m_FuLblRecSupervisionTriggerChbScheduling; }
            set { m_FuLblRecSupervisionTriggerChbScheduling = value; }
        }
        /// <summary>FuLblRecSupervisionTriggerNotes</summary>
        public string FuLblRecSupervisionTriggerNotes {
            // The Notes value for the supervision triggers is stored apart from the seven Chb
            // values above it.
            get { return m_FuLblRecSupervisionTriggerNotes; }
            set { m_FuLblRecSupervisionTriggerNotes = value; }
        }
        /// <summary>FuLblRecChannel</summary>
        public string FuLblRecChannel {
            get { return m_FuLblRecChannel; }
            set { m_FuLblRecChannel = value; }
        }
        /// <summary>FuLblRecChannelRdoIx</summary>
        public string FuLblRecChannelRdoIx {
            // The name FuLblRecChannelRdoIx is used as it stands. Its field is
            // m_FuLblRecChannelRdoIx, separate from the IpCamera option below.
            get { return m_FuLblRecChannelRdoIx; }
            set { m_FuLblRecChannelRdoIx = value; }
        }
        /// <summary>FuLblRecChannelRdoIpCamera</summary>
        public string FuLblRecChannelRdoIpCamera {
            get { return m_FuLblRecChannelRdoIpCamera; }
            set { m_FuLblRecChannelRdoIpCamera = value; }
        }
        /// <summary>FuLblRecOverwrittenFunc</summary>
        public string FuLblRecOverwrittenFunc {
            get { return m_FuLblRecOverwrittenFunc; }
            set { m_FuLblRecOverwrittenFunc = value; }
        }
        /// <summary>FuLblRecOverwrittenFuncRdoForbid</summary>
        public string FuLblRecOverwrittenFuncRdoForbid {
            // The Forbid and NotForbid values are two fields. Nothing here keeps them in step or
            // prevents both from holding the same text.
            get { return m_FuLblRecOverwrittenFuncRdoForbid; }
            set { m_FuLblRecOverwrittenFuncRdoForbid = value; }
        }
        /// <summary>FuLblRecOverwrittenFuncRdoNotForbid</summary>
        public string FuLblRecOverwrittenFuncRdoNotForbid {
            get { return m_FuLblRecOverwrittenFuncRdoNotForbid; }
            set { m_FuLblRecOverwrittenFuncRdoNotForbid = value; }
        }
        /// <summary>FuLblRecDivideTime</summary>
        public string FuLblRecDivideTime {
            get { return m_FuLblRecDivideTime; }
            set { m_FuLblRecDivideTime = value; }
        }
        /// <summary>FuLblRecAutoStopTime</summary>
        public string FuLblRecAutoStopTime {
            // FuLblRecAutoStopTime and FuLblRecDivideTime above are plain strings. No time parsing
            // or unit conversion happens in these accessors.
            get { return m_FuLblRecAutoStopTime; }
            set { m_FuLblRecAutoStopTime = value; }
        }
        /// <summary>FuLblRecManualControlFunc</summary>
        public string FuLblRecManualControlFunc {
            get { return m_FuLblRecManualControlFunc; }
            set { m_FuLblRecManualControlFunc = value; }
        }
        /// <summary>FuLblRecManualControlFuncRdoPermit</summary>
        public string FuLblRecManualControlFuncRdoPermit {
            // The Permit and NotPermit pair follows the same pattern as the overwrite pair above:
            // two independent fields.
            get { return m_FuLblRecManualControlFuncRdoPermit; }
            set { m_FuLblRecManualControlFuncRdoPermit = value; }
        }
        /// <summary>FuLblRecManualControlFuncRdoNotPermit</summary>
        public string FuLblRecManualControlFuncRdoNotPermit {
            get { return m_FuLblRecManualControlFuncRdoNotPermit; }
            set { m_FuLblRecManualControlFuncRdoNotPermit = value; }
        }
        /// <summary>FuLblRecAddFunc</summary>
        public string FuLblRecAddFunc {
            get { return m_FuLblRecAddFunc; }
            set { m_FuLblRecAddFunc = value; }
        }
        /// <summary>FuLblRecAddFuncRdoRecord</summary>
        public string FuLblRecAddFuncRdoRecord {
            // The Record and NotRecord options for FuLblRecAddFunc are stored separately, and
            // setting one leaves the other unchanged.
            get { return m_FuLblRecAddFuncRdoRecord; }
            set { m_FuLblRecAddFuncRdoRecord = value; }
        }
        /// <summary>FuLblRecAddFuncRdoNotRecord</summary>
        public string FuLblRecAddFuncRdoNotRecord {
            get { return m_FuLblRecAddFuncRdoNotRecord; }
            set { m_FuLblRecAddFuncRdoNotRecord = value; }
        }
        /// <summary>FuLblRecScheduleSetting</summary>
        public string FuLblRecScheduleSetting {
            get { return m_FuLblRecScheduleSetting; }
            set { m_FuLblRecScheduleSetting = value; }
        }
        /// <summary>FuLblRecWeeklySchedule</summary>
        public string FuLblRecWeeklySchedule {
            // FuLblRecWeeklySchedule and FuLblChimeWeeklySchedule, at the end, are different
            // fields. The shared "WeeklySchedule" part of the names links nothing.
            get { return m_FuLblRecWeeklySchedule; }
            set { m_FuLblRecWeeklySchedule = value; }
        }

        /// <summary>FuLblLocMesStartTalk</summary>
        public string FuLblLocMesStartTalk {
            // The LocMes properties start here. All five are plain stored strings, independent of
            // the other ConsecutiveNo properties in the class.
            get { return m_FuLblLocMesStartTalk; }
            set { m_FuLblLocMesStartTalk = value; }
        }
        /// <summary>FuLblLocMesReceiveKey</summary>
        public string FuLblLocMesReceiveKey {
            get { return m_FuLblLocMesReceiveKey; }
            set { m_FuLblLocMesReceiveKey = value; }
        }
        /// <summary>FuLblLocMesConsecutiveNo</summary>
        public string FuLblLocMesConsecutiveNo {
            // FuLblLocMesConsecutiveNo is distinct from FuLblToiletCallConsecutiveNo and
            // FuLblSifConsecutiveNo. Each of the three has its own field.
            get { return m_FuLblLocMesConsecutiveNo; }
            set { m_FuLblLocMesConsecutiveNo = value; }
        }
        /// <summary>FuLblLocMesAuthenticationKey</summary>
        public string FuLblLocMesAuthenticationKey {
            // The getter returns the stored string unchanged. No hashing or masking happens in
            // this accessor.
            get { return m_FuLblLocMesAuthenticationKey; }
            set { m_FuLblLocMesAuthenticationKey = value; }
        }
        /// <summary>FuLblLocMesSelectMessage</summary>
        public string FuLblLocMesSelectMessage {
            get { return m_FuLblLocMesSelectMessage; }
            set { m_FuLblLocMesSelectMessage = value; }
        }

        /// <summary>FuLblChimeWeeklySchedule</summary>
        public string FuLblChimeWeeklySchedule {
            // FuLblChimeWeeklySchedule is the last property here. It behaves like every other
            // member: the setter replaces one field and the getter returns it unchanged.
            get { return m_FuLblChimeWeeklySchedule; }
            set { m_FuLblChimeWeeklySchedule = value; }
        }
    }
}
