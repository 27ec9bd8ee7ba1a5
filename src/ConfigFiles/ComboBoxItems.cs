/*
 * Holds every combo box choice list as a public static collection that the whole program shares,
 * created empty by field initializers the first time the type is used. Three shapes are used:
 * string-to-string dictionaries, ordered lists of strings or objects, and one dictionary of
 * dictionaries. AllClear finds all public static fields by reflection and empties each collection
 * in place, so a reload calls it first and then refills the same objects. Because nothing is
 * replaced, any screen or caller that stored one of these references keeps seeing the current
 * contents. Between AllClear and the refill every collection is empty, so reading one in that
 * window yields no choices.
 */
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace SupportTool.ConfigFiles
{
    /// <summary>
    /// Combo box items. SSCommon.ComboBoxItemsFileLoad fills them from the ComboItems file (the
    /// ITEMS KEYNAME named beside each one) and builds the number lists that have no key.
    /// </summary>
    public static class ComboBoxItems
    {
        /// <summary>
        /// Each dictionary is created once by its initializer and is never reassigned in this
        /// class. AllClear only empties it, so the object a caller holds stays the same one the
        /// next load fills.
        /// </summary>
        public static Dictionary<string, string> AddressSendInterval = new Dictionary<string, string>(); //!< CMB_EMAIL_SEND_INTERVAL
        public static Dictionary<string, string> ApiType = new Dictionary<string, string>(); //!< CMB_API_TYPE
        public static Dictionary<string, string> AudioEncoder = new Dictionary<string, string>(); //!< CMB_AUDIO_ENCODER
        public static Dictionary<string, string> AudioEncoderIX = new Dictionary<string, string>(); //!< CMB_AUDIO_ENCODER_IX
        public static Dictionary<string, string> AudioOutputSpec = new Dictionary<string, string>(); //!< CMB_AUDIO_OUTPUT_SPEC
        public static Dictionary<string, string> BaseTimeZoneList = new Dictionary<string, string>(); //!< CMB_TIMEZONE
        public static Dictionary<string, string> CallButtonFunc = new Dictionary<string, string>(); //!< CMB_CALL_BUTTON_FUNC
        public static Dictionary<string, string> CallMode = new Dictionary<string, string>(); //!< CMB_CALL_MODE
        public static Dictionary<string, string> CallMonitoringTime = new Dictionary<string, string>(); //!< CMB_MONITORING_TIME
        /// <summary>
        /// CallRingCount, CallRingCountEmpty and CallRingCountLimit have no key noted beside them,
        /// but AllClear still empties them. Whatever fills them must therefore run again after
        /// every clear, or they stay empty.
        /// </summary>
        public static Dictionary<string, string> CallRingCount = new Dictionary<string, string>();
        public static Dictionary<string, string> CallRingCountEmpty = new Dictionary<string, string>();
        public static Dictionary<string, string> CallRingCountLimit = new Dictionary<string, string>();
        public static Dictionary<string, string> CallRingTime = new Dictionary<string, string>(); //!< CMB_CALL_RING_TIME
        public static Dictionary<string, string> CallRingTimeForJATE = new Dictionary<string, string>(); //!< CMB_CALL_RING_TIME_FOR_JATE
        public static Dictionary<string, string> CallSendButtonFunc = new Dictionary<string, string>(); //!< CMB_CALLSEND_BUTTON_FUNC
        public static Dictionary<string, string> CallSoundTypeCall = new Dictionary<string, string>(); //!< CMB_CALL_SOUNDTYPE_CALL
        public static Dictionary<string, string> ConnectionMethod = new Dictionary<string, string>(); //!< CMB_CONNECTION_METHOD
        public static Dictionary<string, string> ContactInputNumber = new Dictionary<string, string>(); //!< CMB_CONTACT_INPUT_NUMBER
        public static Dictionary<string, string> ContactOutputNumber = new Dictionary<string, string>(); //!< CMB_CONTACT_OUTPUT_NUMBER
        public static Dictionary<string, string> DayOfTheWeek = new Dictionary<string, string>(); //!< CMB_DAY_OF_THE_WEEK
        public static Dictionary<string, string> DayOfTheWeek2 = new Dictionary<string, string>(); //!< CMB_DAY_OF_THE_WEEK2
        public static Dictionary<string, string> DefaultSound = new Dictionary<string, string>(); //!< CMB_DEFAULT_SOUND
        public static Dictionary<string, string> DefaultSoundVer3 = new Dictionary<string, string>(); //!< CMB_DEFAULT_SOUND_VER3
        public static Dictionary<string, string> DefaultSoundVer3EA_FA = new Dictionary<string, string>(); //!< CMB_DEFAULT_SOUND_VER3_EA_FA
        public static Dictionary<string, string> DefaultSoundVer3SOFT = new Dictionary<string, string>(); //!< CMB_DEFAULT_SOUND_VER3_SOFT
        public static Dictionary<string, string> DefaultSoundVer3SPMIC = new Dictionary<string, string>(); //!< CMB_DEFAULT_SOUND_VER3_SPMIC
        /// <summary>
        /// DeviceTypes also has no key beside it and is emptied by AllClear with the rest, so it
        /// needs the same refill after each clear.
        /// </summary>
        public static Dictionary<string, string> DeviceTypes = new Dictionary<string, string>();
        public static Dictionary<string, string> DpGenericAmpPaging = new Dictionary<string, string>(); //!< CMB_GENERIC_AMP_PAGING
        public static Dictionary<string, string> DpGenericAmpPaging_RS_SPMIC = new Dictionary<string, string>(); //!< CMB_GENERIC_AMP_PAGING_RS_SPMIC
        public static Dictionary<string, string> EapSystem = new Dictionary<string, string>(); //!< CMB_SECURITY_EAP_SYSTEM
        public static Dictionary<string, string> EnableOrDisable = new Dictionary<string, string>(); //!< CMB_ENABLE_DISABLE
        public static Dictionary<string, string> FontColor = new Dictionary<string, string>(); //!< CMB_RECEIPT_SPACE_FONT_COLOR
        public static Dictionary<string, string> FontSize = new Dictionary<string, string>(); //!< CMB_RECEIPT_SPACE_FONT_SIZE
        public static Dictionary<string, string> FontWeight = new Dictionary<string, string>(); //!< CMB_RECEIPT_SPACE_FONT_WEIGHT
        public static Dictionary<string, string> GroupNumber = new Dictionary<string, string>(); //!< CMB_GROUP_NUMBER
        public static Dictionary<string, string> HealthCheckTimer = new Dictionary<string, string>(); //!< CMB_SIP_HEALTH_CHECK
        public static Dictionary<string, string> IPAddressVersion = new Dictionary<string, string>(); //!< CMB_IP_ADDRESS_VERSION
        public static Dictionary<string, string> IPSetMethodV4 = new Dictionary<string, string>(); //!< CMB_IP_SET_METHOD_V4
        public static Dictionary<string, string> IPSetMethodV6 = new Dictionary<string, string>(); //!< CMB_IP_SET_METHOD_V6
        public static Dictionary<string, string> InputTimeSelect = new Dictionary<string, string>(); //!< CMB_INPUT_TIME_SELECT
        public static Dictionary<string, string> InputUse = new Dictionary<string, string>(); //!< CMB_INPUT_USE
        public static Dictionary<string, string> InputUseVer3 = new Dictionary<string, string>(); //!< CMB_INPUT_USE_VER3
        public static Dictionary<string, string> IpTerminalRatio = new Dictionary<string, string>(); //!< CMB_IP_TERMINAL_RATIO
        public static Dictionary<string, string> KeyPadDisplay = new Dictionary<string, string>(); //!< CMB_KEYPAD_DISPLAY
        public static Dictionary<string, string> LockUnlock = new Dictionary<string, string>(); //!< CMB_LOCK_UNLOCK
        public static Dictionary<string, string> MakeEnableOrDisable = new Dictionary<string, string>(); //!< CMB_MAKE_ENABLE_DISABLE
        public static Dictionary<string, string> MakeOrBreak = new Dictionary<string, string>(); //!< CMB_MAKE_BREAK
        public static Dictionary<string, string> MaxCallTime = new Dictionary<string, string>(); //!< CMB_MAX_CALL_TIME
        public static Dictionary<string, string> MonitoringChangeInterval = new Dictionary<string, string>(); //!< CMB_MONITORING_CHG_INTERVAL
        public static Dictionary<string, string> MonitoringLEDDisplay = new Dictionary<string, string>(); //!< CMB_MONITORING_LED_DISPLAY
        public static Dictionary<string, string> MonitoringRefUseSet = new Dictionary<string, string>(); //!< CMB_MONITORING_REFUSESET
        public static Dictionary<string, string> NormalTimeStatusLED = new Dictionary<string, string>(); //!< CMB_NORMAL_STATUS_LED
        public static Dictionary<string, string> NtpUse = new Dictionary<string, string>(); //!< CMB_NTP_USE
        public static Dictionary<string, string> NwCameraSelectAction = new Dictionary<string, string>(); //!< CMB_NW_CAMERA_SELECT_ACTION
        /// <summary>
        /// OffOrOn and OnOrOff are separate dictionaries, each tied to its own key. Code must use
        /// the one whose key matches the screen, because their entries are loaded independently and
        /// need not match.
        /// </summary>
        public static Dictionary<string, string> OffOrOn = new Dictionary<string, string>(); //!< CMB_OFF_ON
        public static Dictionary<string, string> OnOrOff = new Dictionary<string, string>(); //!< CMB_ON_OFF
        public static Dictionary<string, string> OptionRelayTimeSelect = new Dictionary<string, string>(); //!< CMB_OPTIONRELAY_TIME_SELECT
        public static Dictionary<string, string> OutputTimeSelect = new Dictionary<string, string>(); //!< CMB_OUTPUT_TIME_SELECT
        public static Dictionary<string, string> OutputTimeSelectVer3 = new Dictionary<string, string>(); //!< CMB_OUTPUT_TIME_SELECT_VER3
        public static Dictionary<string, string> OutputUse = new Dictionary<string, string>(); //!< CMB_OUTPUT_USE
        public static Dictionary<string, string> OutputUseVer3 = new Dictionary<string, string>(); //!< CMB_OUTPUT_USE_VER3
        public static Dictionary<string, string> PagingNoticeTone = new Dictionary<string, string>(); //!< CMB_PAGING_NOTICE_TONE
        public static Dictionary<string, string> PagingPoint = new Dictionary<string, string>(); //!< CMB_PAGING_POINT
        public static Dictionary<string, string> PinjackConnect = new Dictionary<string, string>(); //!< CMB_PINJACK_CONNECT
        public static Dictionary<string, string> Priority2 = new Dictionary<string, string>(); //!< CMB_PRIORITY2
        public static Dictionary<string, string> Priority3 = new Dictionary<string, string>(); //!< CMB_PRIORITY3
        public static Dictionary<string, string> Priority4 = new Dictionary<string, string>(); //!< CMB_PRIORITY4
        public static Dictionary<string, string> RecAutoStopTime = new Dictionary<string, string>(); //!< CMB_REC_AUTOSTOP_TIME
        public static Dictionary<string, string> RecChannel = new Dictionary<string, string>(); //!< CMB_REC_CHANNEL
        public static Dictionary<string, string> RecFileDivideTime = new Dictionary<string, string>(); //!< CMB_REC_FILE_DIVIDETIME
        public static Dictionary<string, string> RecLeave = new Dictionary<string, string>(); //!< CMB_REC_LEAVE
        public static Dictionary<string, string> RecMode = new Dictionary<string, string>(); //!< CMB_REC_MODE
        public static Dictionary<string, string> RecOverWrite = new Dictionary<string, string>(); //!< CMB_REC_OVERWRITE
        public static Dictionary<string, string> RecUse = new Dictionary<string, string>(); //!< CMB_REC_USE
        public static Dictionary<string, string> ReceiptButtonFunc = new Dictionary<string, string>(); //!< CMB_RECEIPT_BUTTON_FUNC
        public static Dictionary<string, string> SIFGroupNo = new Dictionary<string, string>(); //!< CMB_SIF_GROUP_NO
        public static Dictionary<string, string> ScanMonitoringType = new Dictionary<string, string>(); //!< CMB_SCAN_MONITORING_TYPE
        public static Dictionary<string, string> ScreenColor = new Dictionary<string, string>(); //!< CMB_RECEIPT_SCREEN_COLOR
        public static Dictionary<string, string> ScreenLayout = new Dictionary<string, string>(); //!< CMB_RECEIPT_SCREEN_LAYOUT
        public static Dictionary<string, string> ScreenMode = new Dictionary<string, string>(); //!< CMB_SCREEN_MODE
        public static Dictionary<string, string> ScreenModeTop = new Dictionary<string, string>(); //!< CMB_SCREEN_MODE_TOP
        public static Dictionary<string, string> ShortButtonNo = new Dictionary<string, string>(); //!< CMB_SHORT_BUTTON_NO
        public static Dictionary<string, string> SifSendInterval = new Dictionary<string, string>(); //!< CMB_SIF_SEND_INTERVAL
        public static Dictionary<string, string> SipServerType = new Dictionary<string, string>(); //!< CMB_SIP_SERVER_TYPE
        public static Dictionary<string, string> SmtpAuthMode = new Dictionary<string, string>(); //!< CMB_SMTP_AUTH_MODE
        public static Dictionary<string, string> SmtpCryptMethod = new Dictionary<string, string>(); //!< CMB_SMTP_CRYPT_METHOD
        public static Dictionary<string, string> SndSoundMic = new Dictionary<string, string>(); //!< CMB_SND_SOUND_MIC
        public static Dictionary<string, string> SpeedDialMode = new Dictionary<string, string>(); //!< CMB_SPEEDDIAL_MODE
        public static Dictionary<string, string> SslIsOrNot = new Dictionary<string, string>(); //!< CMB_SSL_IS_OR_NOT
        public static Dictionary<string, string> SupervisionInterval = new Dictionary<string, string>(); //!< CMB_SUPERVISION_INTERVAL
        public static Dictionary<string, string> SupervisionInterval2 = new Dictionary<string, string>(); //!< CMB_SUPERVISION_INTERVAL2
        public static Dictionary<string, string> TimeDisplay = new Dictionary<string, string>(); //!< CMB_TIME_DISPLAY
        public static Dictionary<string, string> TofCallDetectInterval = new Dictionary<string, string>(); //!< CMB_TOF_CALL_DETECT_INTERVAL
        public static Dictionary<string, string> TofCallDetectSensitive = new Dictionary<string, string>(); //!< CMB_TOF_CALL_DETECT_SENSITIVE
        public static Dictionary<string, string> ToiletCoonect = new Dictionary<string, string>(); //!< CMB_TOILET_CONNECT
        public static Dictionary<string, string> ToiletRecovery = new Dictionary<string, string>(); //!< CMB_TOILET_RECOVERY
        public static Dictionary<string, string> TwinDisplayPrimaryAspectRatio = new Dictionary<string, string>(); //!< CMB_2DISPLAY_PRIMARY_ASPECT_RATIO
        public static Dictionary<string, string> TwinDisplayPrimaryCamera = new Dictionary<string, string>(); //!< CMB_2DISPLAY_PRIMARY_CAMERA
        public static Dictionary<string, string> UnlockLeave = new Dictionary<string, string>(); //!< CMB_UNLOCK_LEAVE
        public static Dictionary<string, string> UnlockSet = new Dictionary<string, string>(); //!< CMB_UNLOCK_SET
        public static Dictionary<string, string> UseEnableOrDisable = new Dictionary<string, string>(); //!< CMB_USE_ENABLE_DISABLE
        public static Dictionary<string, string> VideoEncorder = new Dictionary<string, string>(); //!< CMB_VIDEO_ENCORDER
        public static Dictionary<string, string> VideoH264 = new Dictionary<string, string>(); //!< CMB_VIDEO_H264
        public static Dictionary<string, string> VideoResolution = new Dictionary<string, string>(); //!< CMB_VIDEO_RESOLUTION
        public static Dictionary<string, string> VideoResolutionMullion = new Dictionary<string, string>(); //!< CMB_VIDEO_RESOLUTION_MULLION
        public static Dictionary<string, string> VideoResolutionVer3 = new Dictionary<string, string>(); //!< CMB_VIDEO_RESOLUTION_VER3
        public static Dictionary<string, string> VideoVmsType = new Dictionary<string, string>(); //!< CMB_VIDEO_VMS_TYPE
        public static Dictionary<string, string> YesOrNo = new Dictionary<string, string>(); //!< CMB_YES_NO
        /// <summary>
        /// UnlockSound maps a string to a whole inner dictionary. AllClear clears only this outer
        /// dictionary, so the inner ones are detached but not emptied, and any caller still holding
        /// an inner dictionary keeps its old entries.
        /// </summary>
        public static Dictionary<string, Dictionary<string, string>> UnlockSound = new Dictionary<string, Dictionary<string, string>>();
        /// <summary>
        /// From here the fields are List collections, which keep items in the order they were
        /// added. An item's index therefore reflects load order, and AllClear reaches these lists
        /// through the non-generic IList interface.
        /// </summary>
        public static List<string> DayPeriod = new List<string>();
        public static List<string> DoorphoneGroupNo = new List<string>();
        public static List<string> DoorphoneGroupNoVer3 = new List<string>();
        public static List<string> HourPeriod = new List<string>();
        public static List<string> InterphoneGroupNo = new List<string>();
        public static List<string> InterphoneGroupNoVer3 = new List<string>();
        public static List<string> MinutePeriod = new List<string>();
        public static List<string> MonthPeriod = new List<string>();
        /// <summary>
        /// OutputTime is one of the few List&lt;string&gt; fields that has a key beside it; the
        /// other List&lt;string&gt; fields in this group have none.
        /// </summary>
        public static List<string> OutputTime = new List<string>(); //!< CMB_OUTPUT_TIME
        public static List<string> PictureDeliveryBitrate = new List<string>(); //!< CMB_PICTURE_DELIVERY_BITRATE
        public static List<string> PictureDeliveryFramerate = new List<string>(); //!< CMB_PICTURE_DELIVERY_FRAMERATE
        public static List<string> RtpSendInterval = new List<string>(); //!< CMB_RTP_SEND_INTERVAL
        public static List<string> SecondPeriod = new List<string>();
        public static List<string> VideoBitrate = new List<string>(); //!< CMB_VIDEO_BITRATE
        public static List<string> VideoBitrateVer3 = new List<string>(); //!< CMB_VIDEO_BITRATE_VER3
        public static List<string> VideoFramerate = new List<string>(); //!< CMB_VIDEO_FRAMERATE
        public static List<string> VideoFramerateVer3 = new List<string>(); //!< CMB_VIDEO_FRAMERATE_VER3
        /// <summary>
        /// The List&lt;object&gt; fields accept values of any type, so readers must not assume
        /// strings. For example, a boxed int 5 and the string "5" are different items to Contains
        /// and IndexOf, because comparison uses each item's own Equals.
        /// </summary>
        public static List<object> CallSoundVolume = new List<object>();
        public static List<object> MaxPacket = new List<object>();
        public static List<object> OneToTen = new List<object>();
        /// <summary>
        /// OneToTenBlank has a key beside it while OneToTen does not, so the two are separate lists
        /// that may hold different items.
        /// </summary>
        public static List<object> OneToTenBlank = new List<object>(); //!< CMB_ONE_TO_TEN_BLANK
        public static List<object> PrayStartPacket = new List<object>();
        public static List<object> SoundVolume = new List<object>();
        public static List<object> ToiletChannel = new List<object>(); //!< CMB_TOILET_CHANNEL
        public static List<object> VlanPriority = new List<object>();
        /// <summary>
        /// YearPeriod is a List&lt;object&gt; while the Day, Hour, Minute, Month and Second period
        /// lists are List&lt;string&gt;. Code that reads year items must convert them rather than
        /// treat them as strings.
        /// </summary>
        public static List<object> YearPeriod = new List<object>();

        /// <summary>
        /// Empties every list and dictionary before the file is read again.
        /// </summary>
        public static void AllClear()
        {
            // Reflection visits every public static field, so a collection field added later is
            // cleared without editing this method. Non-public fields and instance fields are never
            // visited.
            foreach (FieldInfo field in typeof(ComboBoxItems).GetFields(BindingFlags.Public | BindingFlags.Static))
            {
                // Static fields are read with a null target. Each field's current value is read,
                // so a field reassigned elsewhere has its new object cleared, and a null value
                // fails both type tests below and is skipped.
                object items = field.GetValue(null);
                // Dictionary<TKey,TValue> implements the non-generic IDictionary, so every
                // dictionary field matches here, including UnlockSound. Only the outer level of
                // UnlockSound is cleared.
                if (items is IDictionary dictionary)
                {
                    // Clearing in place keeps the same dictionary object, so references stored
                    // elsewhere see it empty and then refilled, rather than pointing at a
                    // discarded copy.
                    dictionary.Clear();
                }
                else if (items is IList list)
                {
                    // List<string> and List<object> both implement IList, so both shapes land
                    // here; a field of any other collection type, such as a HashSet, matches
                    // neither test and is left untouched. An array field would also match IList,
                    // but an array's IList.Clear throws NotSupportedException, so these fields
                    // must stay resizable lists. Without this step, a list that a reload only
                    // appends to would hold the earlier items followed by the new ones; for
                    // example, 10 items would become 20.
                    list.Clear();
                }
            }
        }
    }
}
