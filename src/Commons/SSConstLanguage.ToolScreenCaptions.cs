/*
 * Holds display strings for the tool's screens. Each value sits in its own private string field
 * behind a public property that reads and writes it unchanged. Nothing here loads, translates or
 * checks text: values arrive only through the setters, or through other parts of this partial
 * class that touch the fields, and each getter returns whatever was last stored. Until something
 * assigns a value, every field keeps the default null, so code that reads these before they are
 * filled gets null rather than text. The fields are grouped by screen but share no state, so
 * setting one never changes another.
 */
namespace SupportTool.Commons
{
    public partial class SSConstLanguage
    {
        // 部屋呼び出し設定項目
        private string m_DelLblText_1;
        /// <summary>
        /// Like every property in this file, the setter stores the value exactly as given,
        /// including null or empty text. It does no trimming, no check and raises no change
        /// notification, so anything that read the text earlier keeps the value it got then.
        /// </summary>
        public string DelLblText_1
        {
            // The setter overwrites the field outright. A second assignment replaces the first,
            // and no earlier text is kept anywhere. For example, setting "A" and then "B" makes
            // the next read return "B".
            set { m_DelLblText_1 = value; }
            // Returns the stored reference directly. Because .NET strings are immutable, a caller
            // cannot change the held text through the value it gets back; only the setter can
            // replace it.
            get { return m_DelLblText_1; }
        }

        /// <summary>
        /// The backing fields are private, but the class is partial, so other parts of
        /// SSConstLanguage can read or write m_ fields directly and skip the property. Check every
        /// part of the class before renaming a field.
        /// </summary>
        private string m_DelLblBtn_1;
        /// <summary>
        /// Reads and writes go straight to m_DelLblBtn_1 with no lazy loading or fallback. A read
        /// before any assignment returns null, not an empty string, so callers that put it into a
        /// control should expect that case.
        /// </summary>
        public string DelLblBtn_1
        {
            set { m_DelLblBtn_1 = value; }
            get { return m_DelLblBtn_1; }
        }

        private string m_SysExtLblNotes;
        /// <summary>
        /// Stored apart from the DelLbl values just above. Setting either of those leaves this one
        /// untouched, and the reverse also holds.
        /// </summary>
        public string SysExtLblNotes
        {
            set { m_SysExtLblNotes = value; }
            get { return m_SysExtLblNotes; }
        }

        // ロケーション項目設定画面
        private string m_LocLblDisplayTitle;
        /// <summary>
        /// Each screen group here starts with a title value and then body texts. The class does not
        /// tie them together, so a screen that needs both must set and read both, and either can be
        /// null while the other is filled.
        /// </summary>
        public string LocLblDisplayTitle
        {
            set { m_LocLblDisplayTitle = value; }
            get { return m_LocLblDisplayTitle; }
        }

        private string m_LocLblText_1;
        /// <summary>
        /// The numeric suffix only separates slots. LocLblText_1 is not combined with LocLblText_2
        /// or derived from it anywhere in this class.
        /// </summary>
        public string LocLblText_1
        {
            set { m_LocLblText_1 = value; }
            get { return m_LocLblText_1; }
        }

        // ロケーション項目設定画面
        private string m_LocLblGrid_1;
        /// <summary>
        /// A grid caption here is a single string that nothing in this class splits or indexes. A
        /// grid that needs several captions uses one property per caption, as LocLblGrid_1 and
        /// LocLblGrid_2 do.
        /// </summary>
        public string LocLblGrid_1
        {
            set { m_LocLblGrid_1 = value; }
            get { return m_LocLblGrid_1; }
        }

        // ロケーション項目設定画面
        private string m_LocLblGrid_2;
        public string LocLblGrid_2
        {
            set { m_LocLblGrid_2 = value; }
            get { return m_LocLblGrid_2; }
        }


        private string m_LocLblText_2;
        /// <summary>
        /// Independent of LocLblText_1 despite the shared stem. Filling one does not fill the
        /// other, so a screen reading both must be able to handle either being null.
        /// </summary>
        public string LocLblText_2
        {
            set { m_LocLblText_2 = value; }
            get { return m_LocLblText_2; }
        }

        // 時刻設定画面
        private string m_TimeLblDisplayTitle;
        /// <summary>
        /// Begins the time screen's strings. Like the other titles, it holds text only; this class
        /// keeps no clock or time value.
        /// </summary>
        public string TimeLblDisplayTitle
        {
            set { m_TimeLblDisplayTitle = value; }
            get { return m_TimeLblDisplayTitle; }
        }

        private string m_TimeLblText_1;
        /// <summary>
        /// A body text for the time screen, kept in its own field apart from the title above.
        /// </summary>
        public string TimeLblText_1
        {
            set { m_TimeLblText_1 = value; }
            get { return m_TimeLblText_1; }
        }

        private string m_TimeLblYear;
        /// <summary>
        /// Year through second are six separate strings, and this class builds no date format from
        /// them. Any ordering or joining of these unit labels happens in the code that reads them,
        /// so a missing unit shows up there as null.
        /// </summary>
        public string TimeLblYear
        {
            set { m_TimeLblYear = value; }
            get { return m_TimeLblYear; }
        }

        private string m_TimeLblMonth;
        /// <summary>
        /// Month caption, stored and returned unchanged like the other unit labels. Setting it has
        /// no effect on TimeLblYear or TimeLblDays.
        /// </summary>
        public string TimeLblMonth
        {
            set { m_TimeLblMonth = value; }
            get { return m_TimeLblMonth; }
        }

        private string m_TimeLblDays;
        public string TimeLblDays
        {
            set { m_TimeLblDays = value; }
            get { return m_TimeLblDays; }
        }

        private string m_TimeLblHour;
        /// <summary>
        /// Hour caption. Nothing here checks that the hour, minute and second labels are all set
        /// before they are used together.
        /// </summary>
        public string TimeLblHour
        {
            set { m_TimeLblHour = value; }
            get { return m_TimeLblHour; }
        }

        private string m_TimeLblMinute;
        public string TimeLblMinute
        {
            set { m_TimeLblMinute = value; }
            get { return m_TimeLblMinute; }
        }

        private string m_TimeLblSecond;
        /// <summary>
        /// Kept apart from CamAddLblSecond further down. Both are plain fields, so changing one
        /// leaves the other as it was.
        /// </summary>
        public string TimeLblSecond
        {
            set { m_TimeLblSecond = value; }
            get { return m_TimeLblSecond; }
        }

        private string m_TimeBtnGet;
        /// <summary>
        /// Button texts are stored just like label texts. The class does not know which control
        /// shows a string or what pressing that button does.
        /// </summary>
        public string TimeBtnGet
        {
            set { m_TimeBtnGet = value; }
            get { return m_TimeBtnGet; }
        }

        private string m_TimeBtnUpdate;
        /// <summary>
        /// A second button text on the same screen, held in a separate field, so the two buttons'
        /// captions can be set in either order.
        /// </summary>
        public string TimeBtnUpdate
        {
            set { m_TimeBtnUpdate = value; }
            get { return m_TimeBtnUpdate; }
        }


        // 施錠キー設定情報画面
        private string m_ELKeyULockLblDisplayTitle;
        /// <summary>
        /// The capital letters in this prefix differ from the KeyElkeyulock members below. C# names
        /// are case-sensitive, so each member must be referred to with the exact spelling it is
        /// declared with.
        /// </summary>
        public string ELKeyULockLblDisplayTitle
        {
            set { m_ELKeyULockLblDisplayTitle = value; }
            get { return m_ELKeyULockLblDisplayTitle; }
        }

        private string m_KeyElkeyulockLblText;
        public string KeyElkeyulockLblText
        {
            set { m_KeyElkeyulockLblText = value; }
            get { return m_KeyElkeyulockLblText; }
        }

        private string m_KeyElkeyulockGridData;
        /// <summary>
        /// Despite the name, this holds one string, like every member in the file. The class keeps
        /// no rows or cells for a grid.
        /// </summary>
        public string KeyElkeyulockGridData
        {
            set { m_KeyElkeyulockGridData = value; }
            get { return m_KeyElkeyulockGridData; }
        }


        // ファイル転送画面
        private string m_FileUploadNoConnect;
        /// <summary>
        /// The texts for the not-connected and connected states are two independent fields. The
        /// class keeps no connection state and never chooses between them, so the caller decides
        /// which one to show.
        /// </summary>
        public string FileUploadNoConnect
        {
            set { m_FileUploadNoConnect = value; }
            get { return m_FileUploadNoConnect; }
        }

        private string m_FileUploadConnect;
        /// <summary>
        /// Counterpart of FileUploadNoConnect. Assigning one has no effect on the other.
        /// </summary>
        public string FileUploadConnect
        {
            set { m_FileUploadConnect = value; }
            get { return m_FileUploadConnect; }
        }

        // IP自動割り当て項目表示

        private string m_IpAutoLblDisplayTitle;
        /// <summary>
        /// Begins the IpAuto strings. Each is a separate slot that starts as null until assigned.
        /// </summary>
        public string IpAutoLblDisplayTitle
        {
            set { m_IpAutoLblDisplayTitle = value; }
            get { return m_IpAutoLblDisplayTitle; }
        }

        private string m_IpAutoLblText_1;
        public string IpAutoLblText_1
        {
            set { m_IpAutoLblText_1 = value; }
            get { return m_IpAutoLblText_1; }
        }

        private string m_IpAutoLblIPv4Address;
        /// <summary>
        /// The IPv4 and IPv6 captions are stored separately. No address value or version flag is
        /// kept here, only the caption text.
        /// </summary>
        public string IpAutoLblIPv4Address
        {
            set { m_IpAutoLblIPv4Address = value; }
            get { return m_IpAutoLblIPv4Address; }
        }

        private string m_IpAutoLblIPv6Address;
        public string IpAutoLblIPv6Address
        {
            set { m_IpAutoLblIPv6Address = value; }
            get { return m_IpAutoLblIPv6Address; }
        }

        private string m_IpAutoLblSubNetMask;
        /// <summary>
        /// A caption only; the class keeps no mask value and does not check any mask format.
        /// </summary>
        public string IpAutoLblSubNetMask
        {
            set { m_IpAutoLblSubNetMask = value; }
            get { return m_IpAutoLblSubNetMask; }
        }

        private string m_IpAutoLblText_2;
        public string IpAutoLblText_2
        {
            set { m_IpAutoLblText_2 = value; }
            get { return m_IpAutoLblText_2; }
        }

        private string m_IpAutoBtnExec;
        /// <summary>
        /// Button text for the IpAuto screen. It holds nothing about what the button runs.
        /// </summary>
        public string IpAutoBtnExec
        {
            set { m_IpAutoBtnExec = value; }
            get { return m_IpAutoBtnExec; }
        }

        private string m_IpAutoLblText_3;
        /// <summary>
        /// The third IpAuto body text is independent of the first two. The numbering does not mean
        /// the texts are shown in sequence by anything in this class.
        /// </summary>
        public string IpAutoLblText_3
        {
            set { m_IpAutoLblText_3 = value; }
            get { return m_IpAutoLblText_3; }
        }

        // IP自動割り当て項目表示

        private string m_MultiAutoLblDisplayTitle;
        /// <summary>
        /// The MultiAuto members match the IpAuto set name for name, but they are separate fields.
        /// Filling the IpAuto strings leaves these null until they are set on their own.
        /// </summary>
        public string MultiAutoLblDisplayTitle
        {
            set { m_MultiAutoLblDisplayTitle = value; }
            get { return m_MultiAutoLblDisplayTitle; }
        }

        private string m_MultiAutoLblText_1;
        public string MultiAutoLblText_1
        {
            set { m_MultiAutoLblText_1 = value; }
            get { return m_MultiAutoLblText_1; }
        }

        private string m_MultiAutoLblIPv4Address;
        /// <summary>
        /// Separate from IpAutoLblIPv4Address even though both are named as IPv4 captions. Each
        /// needs its own assignment.
        /// </summary>
        public string MultiAutoLblIPv4Address
        {
            set { m_MultiAutoLblIPv4Address = value; }
            get { return m_MultiAutoLblIPv4Address; }
        }

        private string m_MultiAutoLblIPv6Address;
        public string MultiAutoLblIPv6Address
        {
            set { m_MultiAutoLblIPv6Address = value; }
            get { return m_MultiAutoLblIPv6Address; }
        }

        private string m_MultiAutoLblText_2;
        public string MultiAutoLblText_2
        {
            set { m_MultiAutoLblText_2 = value; }
            get { return m_MultiAutoLblText_2; }
        }

        private string m_MultiAutoBtnExec;
        /// <summary>
        /// Button text for the MultiAuto screen. It is stored apart from IpAutoBtnExec, so the two
        /// can hold different words.
        /// </summary>
        public string MultiAutoBtnExec
        {
            set { m_MultiAutoBtnExec = value; }
            get { return m_MultiAutoBtnExec; }
        }

        private string m_MultiAutoLblText_3;
        public string MultiAutoLblText_3
        {
            set { m_MultiAutoLblText_3 = value; }
            get { return m_MultiAutoLblText_3; }
        }

        // システム詳細設定画面
        private string m_SystemDetailSettingFormTitle;
        /// <summary>
        /// FormTitle and Title are two slots, and this class fills neither from the other. A window
        /// caption and an in-page heading can therefore differ, or one can stay null.
        /// </summary>
        public string SystemDetailSettingFormTitle
        {
            set { m_SystemDetailSettingFormTitle = value; }
            get { return m_SystemDetailSettingFormTitle; }
        }

        private string m_SystemDetailSettingTitle;
        public string SystemDetailSettingTitle
        {
            set { m_SystemDetailSettingTitle = value; }
            get { return m_SystemDetailSettingTitle; }
        }

        private string m_SystemDetailSettingSelectMsg;
        /// <summary>
        /// Message text only. The selection it refers to is not tracked here.
        /// </summary>
        public string SystemDetailSettingSelectMsg
        {
            set { m_SystemDetailSettingSelectMsg = value; }
            get { return m_SystemDetailSettingSelectMsg; }
        }

        private string m_SystemDetailSettingMsgNumeric;
        /// <summary>
        /// Holds message text. The numeric and duplicate checks these names refer to are not done
        /// by this class, and nothing here decides when the messages are shown.
        /// </summary>
        public string SystemDetailSettingMsgNumeric
        {
            set { m_SystemDetailSettingMsgNumeric = value; }
            get { return m_SystemDetailSettingMsgNumeric; }
        }

        private string m_SystemDetailSettingMsgDuplicate;
        /// <summary>
        /// Like SystemDetailSettingMsgNumeric, it stores and returns text without any condition
        /// attached.
        /// </summary>
        public string SystemDetailSettingMsgDuplicate
        {
            set { m_SystemDetailSettingMsgDuplicate = value; }
            get { return m_SystemDetailSettingMsgDuplicate; }
        }


        // 住居者・室内子機登録／削除

        private string m_AddLblDisplayTitle;
        /// <summary>
        /// Starts the Add group. Each Add member is an independent field.
        /// </summary>
        public string AddLblDisplayTitle
        {
            set { m_AddLblDisplayTitle = value; }
            get { return m_AddLblDisplayTitle; }
        }

        private string m_AddLblGridTitle;
        public string AddLblGridTitle
        {
            set { m_AddLblGridTitle = value; }
            get { return m_AddLblGridTitle; }
        }

        private string m_AddLblGrid_2;
        /// <summary>
        /// Numbered grid captions here have no matching _1 member in this group. Each property
        /// stands alone, so callers must use the exact names declared.
        /// </summary>
        public string AddLblGrid_2
        {
            set { m_AddLblGrid_2 = value; }
            get { return m_AddLblGrid_2; }
        }

        private string m_AddLblGridRelatingCamera;
        /// <summary>
        /// A grid caption kept in its own field, apart from the other Add grid captions.
        /// </summary>
        public string AddLblGridRelatingCamera
        {
            set { m_AddLblGridRelatingCamera = value; }
            get { return m_AddLblGridRelatingCamera; }
        }

        private string m_DisplayTitleIPTermAddress;
        /// <summary>
        /// This member does not use the Add prefix of its neighbours but works the same way.
        /// Callers reach it only by this exact name.
        /// </summary>
        public string DisplayTitleIPTermAddress
        {
            set { m_DisplayTitleIPTermAddress = value; }
            get { return m_DisplayTitleIPTermAddress; }
        }

        private string m_AddLblMsgIPTermDelete;
        /// <summary>
        /// Message text only. The deletion it refers to is not performed by this class.
        /// </summary>
        public string AddLblMsgIPTermDelete
        {
            set { m_AddLblMsgIPTermDelete = value; }
            get { return m_AddLblMsgIPTermDelete; }
        }

        // カメラ登録/吸い上げ項目

        private string m_CamListLblGridPTZOperation;
        /// <summary>
        /// The camera-list grid captions are stored apart from the CamAdd strings below, so setting
        /// one group leaves the other untouched.
        /// </summary>
        public string CamListLblGridPTZOperation
        {
            set { m_CamListLblGridPTZOperation = value; }
            get { return m_CamListLblGridPTZOperation; }
        }

        private string m_CamListLblGridSoundMonitor;
        /// <summary>
        /// A second camera-list grid caption, independent of CamListLblGridPTZOperation.
        /// </summary>
        public string CamListLblGridSoundMonitor
        {
            set { m_CamListLblGridSoundMonitor = value; }
            get { return m_CamListLblGridSoundMonitor; }
        }

        private string m_CamAddLblDisplayTitle;
        /// <summary>
        /// Begins the CamAdd strings, each stored and returned unchanged.
        /// </summary>
        public string CamAddLblDisplayTitle
        {
            set { m_CamAddLblDisplayTitle = value; }
            get { return m_CamAddLblDisplayTitle; }
        }

        private string m_CamAddLblText_1;
        public string CamAddLblText_1
        {
            set { m_CamAddLblText_1 = value; }
            get { return m_CamAddLblText_1; }
        }

        private string m_CamAddRdoText_1;
        /// <summary>
        /// CamAddRdoText_1 and CamAddRdoText_2 hold two option texts. Which option is selected is
        /// not stored anywhere in this class.
        /// </summary>
        public string CamAddRdoText_1
        {
            set { m_CamAddRdoText_1 = value; }
            get { return m_CamAddRdoText_1; }
        }

        private string m_CamAddLblIPAddress;
        /// <summary>
        /// Caption text only. No address is held or validated here.
        /// </summary>
        public string CamAddLblIPAddress
        {
            set { m_CamAddLblIPAddress = value; }
            get { return m_CamAddLblIPAddress; }
        }

        private string m_CamAddLblID;
        public string CamAddLblID
        {
            set { m_CamAddLblID = value; }
            get { return m_CamAddLblID; }
        }

        private string m_CamAddLblPassword;
        /// <summary>
        /// Returns label text as plain text, as every member does. The class stores no credential
        /// of its own, only whatever string is assigned.
        /// </summary>
        public string CamAddLblPassword
        {
            set { m_CamAddLblPassword = value; }
            get { return m_CamAddLblPassword; }
        }

        private string m_CamAddRdoText_2;
        public string CamAddRdoText_2
        {
            set { m_CamAddRdoText_2 = value; }
            get { return m_CamAddRdoText_2; }
        }

        private string m_CamAddBtnSearchStart;
        /// <summary>
        /// Button text; the class holds no search state or result.
        /// </summary>
        public string CamAddBtnSearchStart
        {
            set { m_CamAddBtnSearchStart = value; }
            get { return m_CamAddBtnSearchStart; }
        }

        private string m_CamAddLblSearchTime;
        /// <summary>
        /// The search-time caption and its unit label are separate fields. No time value is kept
        /// here, so no number is placed between them by this class.
        /// </summary>
        public string CamAddLblSearchTime
        {
            set { m_CamAddLblSearchTime = value; }
            get { return m_CamAddLblSearchTime; }
        }

        private string m_CamAddLblSecond;
        public string CamAddLblSecond
        {
            set { m_CamAddLblSecond = value; }
            get { return m_CamAddLblSecond; }
        }

        private string m_CamAddLblText_2;
        /// <summary>
        /// The second body text of the camera screen, separate from CamAddLblText_1.
        /// </summary>
        public string CamAddLblText_2
        {
            set { m_CamAddLblText_2 = value; }
            get { return m_CamAddLblText_2; }
        }

        private string m_CamAddBtnGet;
        /// <summary>
        /// Kept apart from TimeBtnGet and CamEventBtnGet. Each button's text comes from its own
        /// field.
        /// </summary>
        public string CamAddBtnGet
        {
            set { m_CamAddBtnGet = value; }
            get { return m_CamAddBtnGet; }
        }

        private string m_CamAddLblNwCamSearchList;
        /// <summary>
        /// List captions are single strings; the lists themselves are not held here.
        /// </summary>
        public string CamAddLblNwCamSearchList
        {
            set { m_CamAddLblNwCamSearchList = value; }
            get { return m_CamAddLblNwCamSearchList; }
        }

        private string m_CamAddLblVideoList;
        public string CamAddLblVideoList
        {
            set { m_CamAddLblVideoList = value; }
            get { return m_CamAddLblVideoList; }
        }

        // self/N_LocGroupイベント設定

        private string m_LocGroupLblDisplayTitle;
        /// <summary>
        /// Begins the LocGroup strings, each an independent field that starts as null.
        /// </summary>
        public string LocGroupLblDisplayTitle
        {
            set { m_LocGroupLblDisplayTitle = value; }
            get { return m_LocGroupLblDisplayTitle; }
        }

        private string m_LocGroupLblText_1;
        public string LocGroupLblText_1
        {
            set { m_LocGroupLblText_1 = value; }
            get { return m_LocGroupLblText_1; }
        }

        private string m_LocGroupLblGrid_1;
        /// <summary>
        /// A grid caption for the LocGroup screen, separate from LocLblGrid_1 on the location
        /// screen.
        /// </summary>
        public string LocGroupLblGrid_1
        {
            set { m_LocGroupLblGrid_1 = value; }
            get { return m_LocGroupLblGrid_1; }
        }

        // ユーザサウンド登録/削除設定

        private string m_UserSoundLblDisplayTitle;
        /// <summary>
        /// Begins the UserSound strings, each stored and returned as set.
        /// </summary>
        public string UserSoundLblDisplayTitle
        {
            set { m_UserSoundLblDisplayTitle = value; }
            get { return m_UserSoundLblDisplayTitle; }
        }

        private string m_UserSoundLblSelectFile;
        /// <summary>
        /// The file, index and terminal captions are three separate fields, so they can be filled
        /// in any order.
        /// </summary>
        public string UserSoundLblSelectFile
        {
            set { m_UserSoundLblSelectFile = value; }
            get { return m_UserSoundLblSelectFile; }
        }

        private string m_UserSoundLblSelectIndex;
        public string UserSoundLblSelectIndex
        {
            set { m_UserSoundLblSelectIndex = value; }
            get { return m_UserSoundLblSelectIndex; }
        }

        private string m_UserSoundLblSelectTerm;
        public string UserSoundLblSelectTerm
        {
            set { m_UserSoundLblSelectTerm = value; }
            get { return m_UserSoundLblSelectTerm; }
        }


        private string m_UserSoundLblNumberRange;
        /// <summary>
        /// Caption for a number range. This class enforces no numeric range and holds no index
        /// value.
        /// </summary>
        public string UserSoundLblNumberRange
        {
            set { m_UserSoundLblNumberRange = value; }
            get { return m_UserSoundLblNumberRange; }
        }

        private string m_UserSoundLblIndexNumber;
        /// <summary>
        /// Caption text only, apart from UserSoundLblNumberRange.
        /// </summary>
        public string UserSoundLblIndexNumber
        {
            set { m_UserSoundLblIndexNumber = value; }
            get { return m_UserSoundLblIndexNumber; }
        }

        private string m_CallLblNumber;
        /// <summary>
        /// Declared under the UserSound heading but shares no state with those members; it is read
        /// and written on its own.
        /// </summary>
        public string CallLblNumber
        {
            set { m_CallLblNumber = value; }
            get { return m_CallLblNumber; }
        }

        private string m_SelTermLblDisplayTitle;
        /// <summary>
        /// The single and Multi titles are separate fields. The class does not know which selection
        /// mode is active, so the caller picks the title to show.
        /// </summary>
        public string SelTermLblDisplayTitle
        {
            set { m_SelTermLblDisplayTitle = value; }
            get { return m_SelTermLblDisplayTitle; }
        }

        private string m_SelTermLblDisplayTitleMulti;
        /// <summary>
        /// Counterpart of SelTermLblDisplayTitle; assigning one leaves the other unchanged.
        /// </summary>
        public string SelTermLblDisplayTitleMulti
        {
            set { m_SelTermLblDisplayTitleMulti = value; }
            get { return m_SelTermLblDisplayTitleMulti; }
        }

        private string m_CamEventLblDisplayTitle;
        /// <summary>
        /// Begins the CamEvent strings. They are independent of the CamAdd fields even where the
        /// wording of the names matches.
        /// </summary>
        public string CamEventLblDisplayTitle
        {
            set { m_CamEventLblDisplayTitle = value; }
            get { return m_CamEventLblDisplayTitle; }
        }

        private string m_CamEventLblText_1;
        public string CamEventLblText_1
        {
            set { m_CamEventLblText_1 = value; }
            get { return m_CamEventLblText_1; }
        }

        private string m_CamEventLblText_2;
        public string CamEventLblText_2
        {
            set { m_CamEventLblText_2 = value; }
            get { return m_CamEventLblText_2; }
        }

        private string m_CamEventLblText_3;
        /// <summary>
        /// The third numbered body text is not derived from the first two.
        /// </summary>
        public string CamEventLblText_3
        {
            set { m_CamEventLblText_3 = value; }
            get { return m_CamEventLblText_3; }
        }

        private string m_CamEventBtnGet;
        public string CamEventBtnGet
        {
            set { m_CamEventBtnGet = value; }
            get { return m_CamEventBtnGet; }
        }

        private string m_CamEventLblTermList;
        /// <summary>
        /// The terminal, camera and event list captions are three separate strings. The lists
        /// themselves are not held here.
        /// </summary>
        public string CamEventLblTermList
        {
            set { m_CamEventLblTermList = value; }
            get { return m_CamEventLblTermList; }
        }

        private string m_CamEventLblNwCamList;
        public string CamEventLblNwCamList
        {
            set { m_CamEventLblNwCamList = value; }
            get { return m_CamEventLblNwCamList; }
        }

        private string m_CamEventLblEventList;
        public string CamEventLblEventList
        {
            set { m_CamEventLblEventList = value; }
            get { return m_CamEventLblEventList; }
        }


        // モジュール更新
        private string m_FwVerUpLblDisplayTitle;
        /// <summary>
        /// Begins the FwVerUp strings.
        /// </summary>
        public string FwVerUpLblDisplayTitle
        {
            set { m_FwVerUpLblDisplayTitle = value; }
            get { return m_FwVerUpLblDisplayTitle; }
        }

        private string m_FwVerUpLblText_1;
        public string FwVerUpLblText_1
        {
            set { m_FwVerUpLblText_1 = value; }
            get { return m_FwVerUpLblText_1; }
        }

        private string m_FwVerUpBtnRefer;
        /// <summary>
        /// Separate from SettingComBtnRefer further down, even though both are named as Refer
        /// buttons.
        /// </summary>
        public string FwVerUpBtnRefer
        {
            set { m_FwVerUpBtnRefer = value; }
            get { return m_FwVerUpBtnRefer; }
        }

        private string m_FwVerUpLblText_2;
        public string FwVerUpLblText_2
        {
            set { m_FwVerUpLblText_2 = value; }
            get { return m_FwVerUpLblText_2; }
        }

        private string m_FwVerUpLblFirmVersionNotes;
        /// <summary>
        /// A single string of notes text, returned unchanged with no version value held here.
        /// </summary>
        public string FwVerUpLblFirmVersionNotes
        {
            set { m_FwVerUpLblFirmVersionNotes = value; }
            get { return m_FwVerUpLblFirmVersionNotes; }
        }

        private string m_FwVerUpLblDeviceDA;
        /// <summary>
        /// The DA and BA device captions are two independent fields. Nothing here chooses between
        /// them by device type.
        /// </summary>
        public string FwVerUpLblDeviceDA
        {
            set { m_FwVerUpLblDeviceDA = value; }
            get { return m_FwVerUpLblDeviceDA; }
        }

        private string m_FwVerUpLblDeviceBA;
        public string FwVerUpLblDeviceBA
        {
            set { m_FwVerUpLblDeviceBA = value; }
            get { return m_FwVerUpLblDeviceBA; }
        }



        // ファイル一括転送項目部品
        private string m_DownLoadLblDisplayTitle;
        /// <summary>
        /// Begins the DownLoad strings. In this group the properties are written without blank
        /// lines between them, but they behave exactly like the others.
        /// </summary>
        public string DownLoadLblDisplayTitle
        {
            set { m_DownLoadLblDisplayTitle = value; }
            get { return m_DownLoadLblDisplayTitle; }
        }
        private string m_DownLoadLblText_1;
        public string DownLoadLblText_1
        {
            set { m_DownLoadLblText_1 = value; }
            get { return m_DownLoadLblText_1; }
        }
        private string m_DownLoadLblText_2;
        public string DownLoadLblText_2
        {
            set { m_DownLoadLblText_2 = value; }
            get { return m_DownLoadLblText_2; }
        }
        private string m_DownLoadLblText_SIF;
        /// <summary>
        /// This property name keeps the _SIF underscore, while DownLoadLblDisplayTitleSif below
        /// drops it. Callers must match each exact name.
        /// </summary>
        public string DownLoadLblText_SIF
        {
            set { m_DownLoadLblText_SIF = value; }
            get { return m_DownLoadLblText_SIF; }
        }
        private string m_DownLoadLblSelectFile;
        public string DownLoadLblSelectFile
        {
            set { m_DownLoadLblSelectFile = value; }
            get { return m_DownLoadLblSelectFile; }
        }
        private string m_DownLoadLblBtn_1;
        /// <summary>
        /// Button caption, held apart from the Setting, Sound, Image and Schdule button texts that
        /// follow.
        /// </summary>
        public string DownLoadLblBtn_1
        {
            set { m_DownLoadLblBtn_1 = value; }
            get { return m_DownLoadLblBtn_1; }
        }
        private string m_DownLoadLblSettingBtn;
        public string DownLoadLblSettingBtn
        {
            set { m_DownLoadLblSettingBtn = value; }
            get { return m_DownLoadLblSettingBtn; }
        }
        private string m_DownLoadLblSoundBtn;
        public string DownLoadLblSoundBtn
        {
            set { m_DownLoadLblSoundBtn = value; }
            get { return m_DownLoadLblSoundBtn; }
        }
        private string m_DownLoadLblImageBtn;
        public string DownLoadLblImageBtn
        {
            set { m_DownLoadLblImageBtn = value; }
            get { return m_DownLoadLblImageBtn; }
        }
        private string m_DownLoadLblSchduleBtn;
        /// <summary>
        /// The public name DownLoadSchduleBtn differs from its backing field
        /// m_DownLoadLblSchduleBtn. Code in the class that uses the field and outside code that
        /// uses the property reach the same value.
        /// </summary>
        public string DownLoadSchduleBtn
        {
            set { m_DownLoadLblSchduleBtn = value; }
            get { return m_DownLoadLblSchduleBtn; }
        }
        private string m_DownLoadLblDisplayTitle_SIF;
        /// <summary>
        /// Property DownLoadLblDisplayTitleSif is backed by m_DownLoadLblDisplayTitle_SIF. A search
        /// by one name will not find the other.
        /// </summary>
        public string DownLoadLblDisplayTitleSif
        {
            set { m_DownLoadLblDisplayTitle_SIF = value; }
            get { return m_DownLoadLblDisplayTitle_SIF; }
        }

        private string m_DownLoadLblText_3;
        /// <summary>
        /// A third DownLoad body text, independent of the first two and of DownLoadLblText_SIF.
        /// </summary>
        public string DownLoadLblText_3
        {
            set { m_DownLoadLblText_3 = value; }
            get { return m_DownLoadLblText_3; }
        }

        //証明書更新タブ項目
        #region 

        private string m_SecurityCertificateSelect;
        /// <summary>
        /// The unnamed #region only folds this block in the editor; it changes nothing at run time.
        /// </summary>
        public string SecurityCertificateSelect
        {
            set { m_SecurityCertificateSelect = value; }
            get { return m_SecurityCertificateSelect; }
        }
        private string m_SecurityUploadCertificate;
        public string SecurityUploadCertificate
        {
            set { m_SecurityUploadCertificate = value; }
            get { return m_SecurityUploadCertificate; }
        }
        private string m_SecurityHTTPSCertificate;
        /// <summary>
        /// The HTTPS and IEEE802 certificate captions are separate strings. No certificate data is
        /// held here.
        /// </summary>
        public string SecurityHTTPSCertificate
        {
            set { m_SecurityHTTPSCertificate = value; }
            get { return m_SecurityHTTPSCertificate; }
        }
        private string m_SecurityIEEE802Certificate;
        public string SecurityIEEE802Certificate
        {
            set { m_SecurityIEEE802Certificate = value; }
            get { return m_SecurityIEEE802Certificate; }
        }
        #endregion


        // IEEE 802.1X認証/自動録画設定
        private string m_SettingComBtnRefer;
        /// <summary>
        /// Button text, stored apart from the other Refer button texts in this file.
        /// </summary>
        public string SettingComBtnRefer
        {
            set { m_SettingComBtnRefer = value; }
            get { return m_SettingComBtnRefer; }
        }

        private string m_SelGorupLblDisplayTitle;
        /// <summary>
        /// The prefix of SelGorupLbl... is spelled differently from SelGroupLblGroupList below.
        /// Each is its own member, and callers must use the exact spelling.
        /// </summary>
        public string SelGorupLblDisplayTitle
        {
            set { m_SelGorupLblDisplayTitle = value; }
            get { return m_SelGorupLblDisplayTitle; }
        }
        private string m_SelGorupLblText_1;
        public string SelGorupLblText_1
        {
            set { m_SelGorupLblText_1 = value; }
            get { return m_SelGorupLblText_1; }
        }
        private string m_SelGroupLblGroupList;
        /// <summary>
        /// Caption for the group list. It shares no field with the SelGorup members above.
        /// </summary>
        public string SelGroupLblGroupList
        {
            set { m_SelGroupLblGroupList = value; }
            get { return m_SelGroupLblGroupList; }
        }
        // 接続自己診断
        private string m_SelTriggerLblDisplayTitle;
        /// <summary>
        /// Begins the SelTrigger strings, each stored and returned as assigned.
        /// </summary>
        public string SelTriggerLblDisplayTitle
        {
            set { m_SelTriggerLblDisplayTitle = value; }
            get { return m_SelTriggerLblDisplayTitle; }
        }
        private string m_SelTriggerLblText_1;
        public string SelTriggerLblText_1
        {
            set { m_SelTriggerLblText_1 = value; }
            get { return m_SelTriggerLblText_1; }
        }
        private string m_SelTriggerLblList;
        /// <summary>
        /// List caption only; no trigger entries are kept in this class.
        /// </summary>
        public string SelTriggerLblList
        {
            set { m_SelTriggerLblList = value; }
            get { return m_SelTriggerLblList; }
        }

        // スケジュール通報・スケジュール機能
        private string m_SelScheduleLblDisplayTitle;
        /// <summary>
        /// Begins the SelSchedule strings, which are independent of the SelTrigger ones above.
        /// </summary>
        public string SelScheduleLblDisplayTitle
        {
            set { m_SelScheduleLblDisplayTitle = value; }
            get { return m_SelScheduleLblDisplayTitle; }
        }
        private string m_SelScheduleLblText_1;
        public string SelScheduleLblText_1
        {
            set { m_SelScheduleLblText_1 = value; }
            get { return m_SelScheduleLblText_1; }
        }
        private string m_SelScheduleLblList;
        public string SelScheduleLblList
        {
            set { m_SelScheduleLblList = value; }
            get { return m_SelScheduleLblList; }
        }
        private string m_SelScheduleLblText_2;
        /// <summary>
        /// The second body text here is a separate slot from SelScheduleLblText_1.
        /// </summary>
        public string SelScheduleLblText_2
        {
            set { m_SelScheduleLblText_2 = value; }
            get { return m_SelScheduleLblText_2; }
        }

        // 挨拶文セット設定
        private string m_GreetingSpaceLblDisplayTitle;
        /// <summary>
        /// Title and body text for the greeting screen are two fields, each null until set.
        /// </summary>
        public string GreetingSpaceLblDisplayTitle
        {
            set { m_GreetingSpaceLblDisplayTitle = value; }
            get { return m_GreetingSpaceLblDisplayTitle; }
        }
        private string m_GreetingSpaceLblText_1;
        public string GreetingSpaceLblText_1
        {
            set { m_GreetingSpaceLblText_1 = value; }
            get { return m_GreetingSpaceLblText_1; }
        }

        //新規作成画面
        private string m_NewCreateLblDisplayTitle;
        /// <summary>
        /// Begins the NewCreate strings, each read and written on its own.
        /// </summary>
        public string NewCreateLblDisplayTitle
        {
            set { m_NewCreateLblDisplayTitle = value; }
            get { return m_NewCreateLblDisplayTitle; }
        }
        private string m_NewCreateLblText_1;
        public string NewCreateLblText_1
        {
            set { m_NewCreateLblText_1 = value; }
            get { return m_NewCreateLblText_1; }
        }
        private string m_NewCreateLblText_2;
        public string NewCreateLblText_2
        {
            set { m_NewCreateLblText_2 = value; }
            get { return m_NewCreateLblText_2; }
        }
        private string m_NewCreateLblText_3;
        public string NewCreateLblText_3
        {
            set { m_NewCreateLblText_3 = value; }
            get { return m_NewCreateLblText_3; }
        }
        private string m_NewCreateRdoYes;
        /// <summary>
        /// The Yes and No option texts are stored apart. Which option is chosen is not kept here.
        /// </summary>
        public string NewCreateRdoYes
        {
            set { m_NewCreateRdoYes = value; }
            get { return m_NewCreateRdoYes; }
        }
        private string m_NewCreateRdoNo;
        public string NewCreateRdoNo
        {
            set { m_NewCreateRdoNo = value; }
            get { return m_NewCreateRdoNo; }
        }
        private string m_NewCreateMasterStations;
        /// <summary>
        /// The master, video, audio and other station captions are four separate strings. This
        /// class holds no station counts.
        /// </summary>
        public string NewCreateMasterStations
        {
            set { m_NewCreateMasterStations = value; }
            get { return m_NewCreateMasterStations; }
        }
        private string m_NewCreateVideoStations;
        public string NewCreateVideoStations
        {
            set { m_NewCreateVideoStations = value; }
            get { return m_NewCreateVideoStations; }
        }
        private string m_NewCreateAudioStations;
        public string NewCreateAudioStations
        {
            set { m_NewCreateAudioStations = value; }
            get { return m_NewCreateAudioStations; }
        }
        private string m_NewCreateOthers;
        public string NewCreateOthers
        {
            set { m_NewCreateOthers = value; }
            get { return m_NewCreateOthers; }
        }
        private string m_NewCreateWizardUse;
        /// <summary>
        /// Caption text only; no wizard state lives here.
        /// </summary>
        public string NewCreateWizardUse
        {
            set { m_NewCreateWizardUse = value; }
            get { return m_NewCreateWizardUse; }
        }
        private string m_NewCreateSystemid;
        public string NewCreateSystemid
        {
            set { m_NewCreateSystemid = value; }
            get { return m_NewCreateSystemid; }
        }
        private string m_NewCreateSystemPassword;
        /// <summary>
        /// Holds caption text like every other member. The getter returns it unmasked, and the
        /// class stores no entered value.
        /// </summary>
        public string NewCreateSystemPassword
        {
            set { m_NewCreateSystemPassword = value; }
            get { return m_NewCreateSystemPassword; }
        }
        private string m_NewCreateBtnRestore;
        /// <summary>
        /// The restore and file-read button texts are independent fields.
        /// </summary>
        public string NewCreateBtnRestore
        {
            set { m_NewCreateBtnRestore = value; }
            get { return m_NewCreateBtnRestore; }
        }
        private string m_NewCreateBtnFileRead;
        public string NewCreateBtnFileRead
        {
            set { m_NewCreateBtnFileRead = value; }
            get { return m_NewCreateBtnFileRead; }
        }


        //一括取込
        private string m_SystemConfigInputLblDisplayTitle;
        /// <summary>
        /// Begins the SystemConfigInput strings.
        /// </summary>
        public string SystemConfigInputLblDisplayTitle
        {
            set { m_SystemConfigInputLblDisplayTitle = value; }
            get { return m_SystemConfigInputLblDisplayTitle; }
        }
        private string m_SystemConfigInputBtnInput;
        public string SystemConfigInputBtnInput
        {
            set { m_SystemConfigInputBtnInput = value; }
            get { return m_SystemConfigInputBtnInput; }
        }
        private string m_SystemConfigInputSelectMsg;
        public string SystemConfigInputSelectMsg
        {
            set { m_SystemConfigInputSelectMsg = value; }
            get { return m_SystemConfigInputSelectMsg; }
        }
        private string m_SytsemConfigInputExplain1;
        /// <summary>
        /// Property SystemConfigInputExplain1 is backed by m_SytsemConfigInputExplain1, whose
        /// spelling differs. Code in other parts of the class that uses the field must use the
        /// field's spelling.
        /// </summary>
        public string SystemConfigInputExplain1
        {
            set { m_SytsemConfigInputExplain1 = value; }
            get { return m_SytsemConfigInputExplain1; }
        }
        private string m_SystemConfigInputExplain2;
        public string SystemConfigInputExplain2
        {
            set { m_SystemConfigInputExplain2 = value; }
            get { return m_SystemConfigInputExplain2; }
        }
        private string m_SystemConfigInputExplain2ng;
        /// <summary>
        /// Explain2 and Explain2ng are two texts, and nothing here selects one by outcome; the
        /// caller decides which to show.
        /// </summary>
        public string SystemConfigInputExplain2ng
        {
            set { m_SystemConfigInputExplain2ng = value; }
            get { return m_SystemConfigInputExplain2ng; }
        }
        private string m_SystemConfigInputExplain3;
        public string SystemConfigInputExplain3
        {
            set { m_SystemConfigInputExplain3 = value; }
            get { return m_SystemConfigInputExplain3; }
        }
        private string m_SystemConfigInputExplain3ng;
        /// <summary>
        /// Explain3 and its ng variants through ng5 are six separate strings. This class holds no
        /// result to choose among them, so a caller that picks one, for example ng3, reads just
        /// that field.
        /// </summary>
        public string SystemConfigInputExplain3ng
        {
            set { m_SystemConfigInputExplain3ng = value; }
            get { return m_SystemConfigInputExplain3ng; }
        }
        private string m_SystemConfigInputExplain3ng2;
        public string SystemConfigInputExplain3ng2
        {
            set { m_SystemConfigInputExplain3ng2 = value; }
            get { return m_SystemConfigInputExplain3ng2; }
        }
        private string m_SystemConfigInputExplain3ng3;
        public string SystemConfigInputExplain3ng3
        {
            set { m_SystemConfigInputExplain3ng3 = value; }
            get { return m_SystemConfigInputExplain3ng3; }
        }
        private string m_SystemConfigInputExplain3ng4;
        public string SystemConfigInputExplain3ng4
        {
            set { m_SystemConfigInputExplain3ng4 = value; }
            get { return m_SystemConfigInputExplain3ng4; }
        }
        private string m_SystemConfigInputExplain3ng5;
        public string SystemConfigInputExplain3ng5
        {
            set { m_SystemConfigInputExplain3ng5 = value; }
            get { return m_SystemConfigInputExplain3ng5; }
        }
        private string m_SystemConfigInputIniVer;
        /// <summary>
        /// Caption text only; no version value is read or compared here.
        /// </summary>
        public string SystemConfigInputIniVer
        {
            set { m_SystemConfigInputIniVer = value; }
            get { return m_SystemConfigInputIniVer; }
        }
        private string m_SystemConfigInputChbLabel;
        /// <summary>
        /// Caption for a check box; the checked state is not stored in this class.
        /// </summary>
        public string SystemConfigInputChbLabel
        {
            set { m_SystemConfigInputChbLabel = value; }
            get { return m_SystemConfigInputChbLabel; }
        }


        //ガイダンス作成
        private string m_SystemConfigLblDisplayTitle;
        /// <summary>
        /// Begins the SystemConfig strings, independent of the SystemConfigInput ones above.
        /// </summary>
        public string SystemConfigLblDisplayTitle
        {
            set { m_SystemConfigLblDisplayTitle = value; }
            get { return m_SystemConfigLblDisplayTitle; }
        }
        private string m_SystemConfigLblGroup1;
        public string SystemConfigLblGroup1
        {
            set { m_SystemConfigLblGroup1 = value; }
            get { return m_SystemConfigLblGroup1; }
        }
        private string m_SystemConfigBtnAddressbook;
        /// <summary>
        /// The four button texts that follow the group caption are separate fields, settable in any
        /// order.
        /// </summary>
        public string SystemConfigBtnAddressbook
        {
            set { m_SystemConfigBtnAddressbook = value; }
            get { return m_SystemConfigBtnAddressbook; }
        }
        private string m_SystemConfigBtnElcKey;
        public string SystemConfigBtnElcKey
        {
            set { m_SystemConfigBtnElcKey = value; }
            get { return m_SystemConfigBtnElcKey; }
        }
        private string m_SystemConfigBtnSystem;
        public string SystemConfigBtnSystem
        {
            set { m_SystemConfigBtnSystem = value; }
            get { return m_SystemConfigBtnSystem; }
        }
        private string m_SystemConfigBtnIpAuto;
        public string SystemConfigBtnIpAuto
        {
            set { m_SystemConfigBtnIpAuto = value; }
            get { return m_SystemConfigBtnIpAuto; }
        }
        private string m_SystemConfigLblGroup2;
        /// <summary>
        /// The second group caption is independent of SystemConfigLblGroup1.
        /// </summary>
        public string SystemConfigLblGroup2
        {
            set { m_SystemConfigLblGroup2 = value; }
            get { return m_SystemConfigLblGroup2; }
        }
        private string m_SystemConfigBtnTermAdd;
        public string SystemConfigBtnTermAdd
        {
            set { m_SystemConfigBtnTermAdd = value; }
            get { return m_SystemConfigBtnTermAdd; }
        }
        private string m_SystemConfigBtnTermDel;
        public string SystemConfigBtnTermDel
        {
            set { m_SystemConfigBtnTermDel = value; }
            get { return m_SystemConfigBtnTermDel; }
        }
        private string m_SystemConfigLblIpVersion;
        /// <summary>
        /// Caption only; no IP version setting is held here.
        /// </summary>
        public string SystemConfigLblIpVersion
        {
            set { m_SystemConfigLblIpVersion = value; }
            get { return m_SystemConfigLblIpVersion; }
        }

        //一括出力
        private string m_SystemConfigOutputLblDisplayTitle;
        /// <summary>
        /// Begins the output strings. Unlike SystemConfigInputExplain1, these Sytem members use the
        /// same spelling in field and property.
        /// </summary>
        public string SystemConfigOutputLblDisplayTitle
        {
            set { m_SystemConfigOutputLblDisplayTitle = value; }
            get { return m_SystemConfigOutputLblDisplayTitle; }
        }
        private string m_SystemConfigOutputSelectMsg;
        public string SystemConfigOutputSelectMsg
        {
            set { m_SystemConfigOutputSelectMsg = value; }
            get { return m_SystemConfigOutputSelectMsg; }
        }
        private string m_SytemConfigOutputExplain1;
        public string SytemConfigOutputExplain1
        {
            set { m_SytemConfigOutputExplain1 = value; }
            get { return m_SytemConfigOutputExplain1; }
        }
        private string m_SytemConfigOutputExplain1Wizard;
        /// <summary>
        /// Explain1 and Explain1Wizard are alternatives held side by side. The class does not know
        /// whether a wizard is in use, so the caller picks one.
        /// </summary>
        public string SytemConfigOutputExplain1Wizard
        {
            set { m_SytemConfigOutputExplain1Wizard = value; }
            get { return m_SytemConfigOutputExplain1Wizard; }
        }
        private string m_SytemConfigOutputExplain2;
        public string SytemConfigOutputExplain2
        {
            set { m_SytemConfigOutputExplain2 = value; }
            get { return m_SytemConfigOutputExplain2; }
        }
        private string m_SytemConfigOutputExplain3;
        public string SytemConfigOutputExplain3
        {
            set { m_SytemConfigOutputExplain3 = value; }
            get { return m_SytemConfigOutputExplain3; }
        }
        private string m_SytemConfigOutputExplain3Wizard;
        /// <summary>
        /// Explain3Wizard pairs with Explain3 in the same way, as two independent strings.
        /// </summary>
        public string SytemConfigOutputExplain3Wizard
        {
            set { m_SytemConfigOutputExplain3Wizard = value; }
            get { return m_SytemConfigOutputExplain3Wizard; }
        }
        private string m_SytemConfigOutputBtnOutput;
        /// <summary>
        /// Button text for the output screen, separate from SystemConfigInputBtnInput.
        /// </summary>
        public string SytemConfigOutputBtnOutput
        {
            set { m_SytemConfigOutputBtnOutput = value; }
            get { return m_SytemConfigOutputBtnOutput; }
        }


        // システム選択
        private string m_SelSystemLblDisplayTitle;
        /// <summary>
        /// The SelSystem and DelSystem strings below each have their own title and text fields.
        /// </summary>
        public string SelSystemLblDisplayTitle
        {
            set { m_SelSystemLblDisplayTitle = value; }
            get { return m_SelSystemLblDisplayTitle; }
        }

        private string m_SelSystemLblText_1;
        public string SelSystemLblText_1
        {
            set { m_SelSystemLblText_1 = value; }
            get { return m_SelSystemLblText_1; }
        }

        // システム削除
        private string m_DelSystemLblDisplayTitle;
        /// <summary>
        /// Separate from SelSystemLblDisplayTitle; the two titles can be set to different words or
        /// left null independently.
        /// </summary>
        public string DelSystemLblDisplayTitle
        {
            set { m_DelSystemLblDisplayTitle = value; }
            get { return m_DelSystemLblDisplayTitle; }
        }

        private string m_DelSystemLblText_1;
        public string DelSystemLblText_1
        {
            set { m_DelSystemLblText_1 = value; }
            get { return m_DelSystemLblText_1; }
        }


        // システム情報アップロード画面　項目設定＞ファイルアップロード画面部品
        private string m_UpLoadLblDisplayTitle;
        /// <summary>
        /// Begins the UpLoad strings. Several properties here drop the Lbl part that their backing
        /// fields keep.
        /// </summary>
        public string UpLoadLblDisplayTitle
        {
            set { m_UpLoadLblDisplayTitle = value; }
            get { return m_UpLoadLblDisplayTitle; }
        }
        private string m_UpLoadLblText_1;
        public string UpLoadLblText_1
        {
            set { m_UpLoadLblText_1 = value; }
            get { return m_UpLoadLblText_1; }
        }
        private string m_UpLoadBtnStart;
        public string UpLoadBtnStart
        {
            set { m_UpLoadBtnStart = value; }
            get { return m_UpLoadBtnStart; }
        }
        private string m_UpLoadLblText_SIF;
        /// <summary>
        /// Text for the SIF case, separate from UpLoadLblDisplayTitleSif below.
        /// </summary>
        public string UpLoadLblText_SIF
        {
            set { m_UpLoadLblText_SIF = value; }
            get { return m_UpLoadLblText_SIF; }
        }
        private string m_UpLoadLblSettingBtn;
        public string UpLoadLblSettingBtn
        {
            set { m_UpLoadLblSettingBtn = value; }
            get { return m_UpLoadLblSettingBtn; }
        }
        private string m_UpLoadLblSoundBtn;
        /// <summary>
        /// Property UpLoadSoundBtn is backed by m_UpLoadLblSoundBtn. UpLoadImageBtn and
        /// UpLoadSchduleBtn below follow the same pattern, so the field name alone will not find
        /// the property.
        /// </summary>
        public string UpLoadSoundBtn
        {
            set { m_UpLoadLblSoundBtn = value; }
            get { return m_UpLoadLblSoundBtn; }
        }
        private string m_UpLoadLblImageBtn;
        public string UpLoadImageBtn
        {
            set { m_UpLoadLblImageBtn = value; }
            get { return m_UpLoadLblImageBtn; }
        }
        private string m_UpLoadLblSchduleBtn;
        public string UpLoadSchduleBtn
        {
            set { m_UpLoadLblSchduleBtn = value; }
            get { return m_UpLoadLblSchduleBtn; }
        }
        private string m_UpLoadLblDisplayTitleSif;
        /// <summary>
        /// The Sif, Sch and Certificate titles are three independent fields. Nothing here picks one
        /// by upload kind; the caller reads the one it needs.
        /// </summary>
        public string UpLoadLblDisplayTitleSif
        {
            set { m_UpLoadLblDisplayTitleSif = value; }
            get { return m_UpLoadLblDisplayTitleSif; }
        }
        private string m_UpLoadLblDisplayTitleSch;
        public string UpLoadLblDisplayTitleSch
        {
            set { m_UpLoadLblDisplayTitleSch = value; }
            get { return m_UpLoadLblDisplayTitleSch; }
        }

        private string m_UpLoadLblDisplayTitleCertificate;
        public string UpLoadLblDisplayTitleCertificate
        {
            set { m_UpLoadLblDisplayTitleCertificate = value; }
            get { return m_UpLoadLblDisplayTitleCertificate; }
        }

        private string m_UpLoadLblText_2;
        public string UpLoadLblText_2
        {
            set { m_UpLoadLblText_2 = value; }
            get { return m_UpLoadLblText_2; }
        }

        private string m_UpLoadLblSelectFile;
        public string UpLoadLblSelectFile
        {
            set { m_UpLoadLblSelectFile = value; }
            get { return m_UpLoadLblSelectFile; }
        }

        private string m_UpLoadLblText_3;
        /// <summary>
        /// The last UpLoad body text, independent of UpLoadLblText_1 and UpLoadLblText_2, and null
        /// until assigned like every field in the class.
        /// </summary>
        public string UpLoadLblText_3
        {
            set { m_UpLoadLblText_3 = value; }
            get { return m_UpLoadLblText_3; }
        }

    }
}
