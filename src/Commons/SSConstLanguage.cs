/*
 * Declares one class made only of public const string fields, which by their naming serve as text
 * keys grouped under leading prefixes such as CMN_, SEL_, DTL_, BI_, NE_, CU_, CA_, FU_, DS_ and
 * DLG_. Nothing here reads, builds or resolves a key: code elsewhere names a field as
 * SSConstLanguage.FIELD, and the compiler copies that field's literal into the referencing code.
 * In most fields the value repeats the field name without KEY_. However, several names lack that
 * prefix, several values differ from their field name, and four fields near the end hold bracketed
 * tokens instead of keys, so when matching text the value is what counts.
 */
namespace SupportTool.Commons
{
    public partial class SSConstLanguage
    {
        /// <summary>
        /// A const string is a compile-time literal, so an assembly that references a field keeps
        /// the old text until it is rebuilt. Changing a value here without rebuilding those
        /// assemblies leaves the two sides holding different keys. In this first block the value is
        /// the field name with KEY_ removed, for example KEY_CMN_MESSAGE_CAPTION holds
        /// "CMN_MESSAGE_CAPTION".
        /// </summary>
        public const string KEY_CMN_MESSAGE_CAPTION = "CMN_MESSAGE_CAPTION";
        public const string KEY_CMN_MAIN_CAPTION = "CMN_MAIN_CAPTION";

        /// <summary>
        /// The two BTN_ keys share the CMN_ stem with the caption keys above, but each is an
        /// independent literal, and editing one never changes another.
        /// </summary>
        public const string KEY_CMN_BTN_LIST = "CMN_BTN_LIST";
        public const string KEY_CMN_BTN_TERMINAL = "CMN_BTN_TERMINAL";

        /// <summary>
        /// The three CMN_MESSAGE_ values share a stem, and "CMN_MESSAGE_CAPTION" on the first line
        /// uses the same one, so a prefix search on "CMN_MESSAGE_" returns four fields, not three.
        /// </summary>
        public const string KEY_CMN_MESSAGE_CALL_SETTING = "CMN_MESSAGE_CALL_SETTING";
        public const string KEY_CMN_MESSAGE_CSR = "CMN_MESSAGE_CSR";
        public const string KEY_CMN_MESSAGE_TERM_FORMAT = "CMN_MESSAGE_TERM_FORMAT";

        public const string KEY_CMN_ALL_DEVICE = "CMN_ALL_DEVICE";

        /// <summary>
        /// Although it is placed among the CMN_ keys, this value begins with DLG_CMN_, so a search
        /// or sort by value puts it with the dialog keys much further down rather than with its
        /// neighbours.
        /// </summary>
        public const string KEY_DLG_CMN_SELECT_FILE = "DLG_CMN_SELECT_FILE";

        /// <summary>
        /// These fields hold key text, not a separator, bracket or word itself. KEY_CMN_SEPARATOR
        /// holds the literal "CMN_SEPARATOR", so concatenating the field straight into output
        /// inserts those thirteen characters, not a separator.
        /// </summary>
        public const string KEY_CMN_SEPARATOR = "CMN_SEPARATOR";
        public const string KEY_CMN_OR = "CMN_OR";
        public const string KEY_CMN_BRACKETS_OPEN = "CMN_BRACKETS_OPEN";
        public const string KEY_CMN_BRACKETS_CLOSE = "CMN_BRACKETS_CLOSE";
        /// <summary>
        /// BRACKETS_HYPHEN_OPEN has no BRACKETS_HYPHEN_CLOSE beside it in this class, so the only
        /// closing key declared here is KEY_CMN_BRACKETS_CLOSE.
        /// </summary>
        public const string KEY_CMN_BRACKETS_HYPHEN_OPEN = "CMN_BRACKETS_HYPHEN_OPEN";
        public const string KEY_CMN_ZERO_MANUAL = "CMN_ZERO_MANUAL";


        /// <summary>
        /// The SEL_LIST_ keys start here. The trailing numbers in BASE_1 to BASE_4 are plain digits
        /// without zero padding, unlike DTL_VALI_01 further down. Code that builds one of these
        /// from an integer n therefore uses n.ToString(), which gives "SEL_LIST_BASE_3" for 3.
        /// </summary>
        public const string KEY_SEL_LIST_BASE_1 = "SEL_LIST_BASE_1";
        public const string KEY_SEL_LIST_BASE_2 = "SEL_LIST_BASE_2";
        public const string KEY_SEL_LIST_BASE_3 = "SEL_LIST_BASE_3";
        public const string KEY_SEL_LIST_BASE_4 = "SEL_LIST_BASE_4";
        /// <summary>
        /// DATE_SETTING_1, IP_1, CAMERA_1 and MULTI_1 each carry a _1 suffix with no _2 beside
        /// them, apart from REGIST_CAMERA, which has both _1 and _2.
        /// </summary>
        public const string KEY_SEL_LIST_DATE_SETTING_1 = "SEL_LIST_DATE_SETTING_1";
        public const string KEY_SEL_LIST_IP_1 = "SEL_LIST_IP_1";
        public const string KEY_SEL_LIST_CAMERA_1 = "SEL_LIST_CAMERA_1";
        public const string KEY_SEL_LIST_REGIST_CAMERA_1 = "SEL_LIST_REGIST_CAMERA_1";
        public const string KEY_SEL_LIST_REGIST_CAMERA_2 = "SEL_LIST_REGIST_CAMERA_2";
        public const string KEY_SEL_LIST_MULTI_1 = "SEL_LIST_MULTI_1";
        public const string KEY_SEL_LIST_NETWORK_CAMERA_1 = "SEL_LIST_NETWORK_CAMERA_1";
        /// <summary>
        /// NETWORK_CAMERA_NOTES sits beside NETWORK_CAMERA_1. Since "SEL_LIST_NETWORK_CAMERA_"
        /// starts both values, a prefix match on that stem returns the two of them.
        /// </summary>
        public const string KEY_SEL_LIST_NETWORK_CAMERA_NOTES = "SEL_LIST_NETWORK_CAMERA_NOTES";
        public const string KEY_SEL_LIST_PAGING_1 = "SEL_LIST_PAGING_1";
        /// <summary>
        /// The PAGING_ group mixes INTERPHONE, EXCEPT_INTERPHONE and NOTICE.
        /// "SEL_LIST_PAGING_INTERPHONE" is not a substring of "SEL_LIST_PAGING_EXCEPT_INTERPHONE",
        /// so an exact or prefix match on either finds only its own field.
        /// </summary>
        public const string KEY_SEL_LIST_PAGING_INTERPHONE = "SEL_LIST_PAGING_INTERPHONE";
        public const string KEY_SEL_LIST_PAGING_EXCEPT_INTERPHONE = "SEL_LIST_PAGING_EXCEPT_INTERPHONE";
        public const string KEY_SEL_LIST_PAGING_NOTICE = "SEL_LIST_PAGING_NOTICE";
        /// <summary>
        /// The field name repeats SEL_LIST_ twice, but the value holds it once,
        /// "SEL_LIST_SIP_CALL"; the next line has the same shape. A text search for the doubled
        /// form finds these two field names and never their values.
        /// </summary>
        public const string KEY_SEL_LIST_SEL_LIST_SIP_CALL = "SEL_LIST_SIP_CALL";
        public const string KEY_SEL_LIST_SEL_LIST_SIP_RECEPTION = "SEL_LIST_SIP_RECEPTION";
        /// <summary>
        /// The upload, download and create entries end in _BTN rather than holding BTN_ after the
        /// group prefix as in the CMN_ and DTL_ groups. The whole string must match, so the
        /// position of the word matters to any lookup by value.
        /// </summary>
        public const string KEY_SEL_LIST_SIFUPLOAD_BTN = "SEL_LIST_SIFUPLOAD_BTN";
        public const string KEY_SEL_LIST_SIFDOWNLOAD_BTN = "SEL_LIST_SIFDOWNLOAD_BTN";
        public const string KEY_SEL_LIST_FILE_UPLOAD_BTN = "SEL_LIST_FILE_UPLOAD_BTN";
        public const string KEY_SEL_LIST_FILE_UPLOAD_DELETE_BTN = "SEL_LIST_FILE_UPLOAD_DELETE_BTN";
        public const string KEY_SEL_LIST_IPTERMADDRESSCREATE_BTN = "SEL_LIST_IPTERMADDRESSCREATE_BTN";
        /// <summary>
        /// COMMON_2 has no COMMON_1 field here. COMMON_MINUTE shares the "SEL_LIST_COMMON_" stem,
        /// so a prefix search on that stem returns both.
        /// </summary>
        public const string KEY_SEL_LIST_COMMON_2 = "SEL_LIST_COMMON_2";
        public const string KEY_SEL_LIST_COMMON_MINUTE = "SEL_LIST_COMMON_MINUTE";
        public const string KEY_SEL_LIST_CAUTION_UNASSOCIATE = "SEL_LIST_CAUTION_UNASSOCIATE";
        /// <summary>
        /// "SEL_LIST_RCV_SOUND_VOLUME" is a leading substring of the _PAGING value on the next
        /// line, so a StartsWith test on the first also matches the second, while Equals keeps them
        /// apart.
        /// </summary>
        public const string KEY_SEL_LIST_RCV_SOUND_VOLUME = "SEL_LIST_RCV_SOUND_VOLUME";
        public const string KEY_SEL_LIST_RCV_SOUND_VOLUME_PAGING = "SEL_LIST_RCV_SOUND_VOLUME_PAGING";
        /// <summary>
        /// TRANS_SETTING and TRANS_SC_SETTING come in NEWIX and IX forms, and the IX form of the SC
        /// setting splits further into _TERM and _TIME. No plain "SEL_LIST_TRANS_SC_SETTING_IX"
        /// value is declared.
        /// </summary>
        public const string KEY_SEL_LIST_TRANS_SETTING_NEWIX = "SEL_LIST_TRANS_SETTING_NEWIX";
        public const string KEY_SEL_LIST_TRANS_SETTING_IX = "SEL_LIST_TRANS_SETTING_IX";
        public const string KEY_SEL_LIST_TRANS_SC_SETTING_NEWIX = "SEL_LIST_TRANS_SC_SETTING_NEWIX";
        public const string KEY_SEL_LIST_TRANS_SC_SETTING_IX_TERM = "SEL_LIST_TRANS_SC_SETTING_IX_TERM";
        public const string KEY_SEL_LIST_TRANS_SC_SETTING_IX_TIME = "SEL_LIST_TRANS_SC_SETTING_IX_TIME";
        /// <summary>
        /// This is distinct from KEY_DTL_CMN_LBL_ONLY_ONE_CONTACT_SETTING declared later. The two
        /// values share the tail ONLY_ONE_CONTACT_SETTING but differ in prefix, so they are
        /// separate keys.
        /// </summary>
        public const string KEY_SEL_LIST_ONLY_ONE_CONTACT_SETTING = "SEL_LIST_ONLY_ONE_CONTACT_SETTING";
        /// <summary>
        /// IPTERM_ANNOTATION and IPTERM_COUNT share a stem with the IPTERMADDRESSCREATE_BTN value
        /// above only up to "SEL_LIST_IPTERM", because that one continues with ADDRESSCREATE and no
        /// underscore.
        /// </summary>
        public const string KEY_SEL_LIST_IPTERM_ANNOTATION = "SEL_LIST_IPTERM_ANNOTATION";
        public const string KEY_SEL_LIST_IPTERM_COUNT = "SEL_LIST_IPTERM_COUNT";
        public const string KEY_SEL_LIST_VIDEO_ENCODER = "SEL_LIST_VIDEO_ENCODER";

        public const string KEY_SEL_LIST_TERM_ADD = "SEL_LIST_TERM_ADD";

        /// <summary>
        /// The SEL_LINK_ keys start here, separate from SEL_LIST_. The two stems differ only in the
        /// last letters of the second word, so a search on "SEL_LI" returns both groups.
        /// </summary>
        public const string KEY_SEL_LINK_USER_SOUND = "SEL_LINK_USER_SOUND";
        public const string KEY_SEL_LINK_WEEKLY_SCHEDULE = "SEL_LINK_WEEKLY_SCHEDULE";
        /// <summary>
        /// The field name ends in SCHEDULEL with an extra L, while the value is
        /// "SEL_LINK_INDIVIDUAL_SCHEDULE". Code must use the field name as spelled, whereas text
        /// keyed by this field matches the value.
        /// </summary>
        public const string KEY_SEL_LINK_INDIVIDUAL_SCHEDULEL = "SEL_LINK_INDIVIDUAL_SCHEDULE";
        public const string KEY_SEL_LINK_SCHEDULE_SORT = "SEL_LINK_SCHEDULE_SORT";
        public const string KEY_SEL_LINK_MOVEMENT = "SEL_LINK_MOVEMENT";
        /// <summary>
        /// The NW_CAM_NO, EVENT_NO and MONITORING_NO values all end in _NO; TRIGGER_SELECT and
        /// SCHEDULE_SELECT below end in _SELECT. Each is its own literal.
        /// </summary>
        public const string KEY_SEL_LINK_NW_CAM_NO = "SEL_LINK_NW_CAM_NO";
        public const string KEY_SEL_LINK_EVENT_NO = "SEL_LINK_EVENT_NO";
        public const string KEY_SEL_LINK_MONITORING_NO = "SEL_LINK_MONITORING_NO";
        public const string KEY_SEL_LINK_TRIGGER_SELECT = "SEL_LINK_TRIGGER_SELECT";
        public const string KEY_SEL_LINK_SCHEDULE_SELECT = "SEL_LINK_SCHEDULE_SELECT";
        public const string KEY_SEL_LINK_SCHEDULE_CHANGE = "SEL_LINK_SCHEDULE_CHANGE";
        public const string KEY_SEL_LINK_GROUP_CHANGE = "SEL_LINK_GROUP_CHANGE";
        /// <summary>
        /// Three CAUTION keys, for DOOR_PHONE, RS and CONTACT_OUTPUT, each carry a _1 suffix.
        /// CAUTION_CNT further down uses CNT instead of a number and is a separate value.
        /// </summary>
        public const string KEY_SEL_LINK_DOOR_PHONE_CAUTION_1 = "SEL_LINK_DOOR_PHONE_CAUTION_1";
        public const string KEY_SEL_LINK_RS_CAUTION_1 = "SEL_LINK_RS_CAUTION_1";
        public const string KEY_SEL_LINK_CONTACT_OUTPUT_CAUTION_1 = "SEL_LINK_CONTACT_OUTPUT_CAUTION_1";
        /// <summary>
        /// CALL_SEND_TOILET, TOILET_NOTICE and TOILET_NOTICE_SETTING are three values.
        /// "SEL_LINK_TOILET_NOTICE" is a leading substring of the _SETTING value.
        /// </summary>
        public const string KEY_SEL_LINK_CALL_SEND_TOILET = "SEL_LINK_CALL_SEND_TOILET";
        public const string KEY_SEL_LINK_TOILET_NOTICE = "SEL_LINK_TOILET_NOTICE";
        public const string KEY_SEL_LINK_TOILET_NOTICE_SETTING = "SEL_LINK_TOILET_NOTICE_SETTING";
        public const string KEY_SEL_LINK_CAUTION_CNT = "SEL_LINK_CAUTION_CNT";
        /// <summary>
        /// FUNCTION, CHANGE, JUMP and RANGE are single-word SEL_LINK_ keys. RANGE here is unrelated
        /// to the many _RANGE suffixes in other groups, which sit at the end of longer values.
        /// </summary>
        public const string KEY_SEL_LINK_FUNCTION = "SEL_LINK_FUNCTION";
        public const string KEY_SEL_LINK_CHANGE = "SEL_LINK_CHANGE";
        public const string KEY_SEL_LINK_JUMP = "SEL_LINK_JUMP";
        public const string KEY_SEL_LINK_RANGE = "SEL_LINK_RANGE";
        /// <summary>
        /// There are four upload keys. The last adds _MV7 to the schedule key, so
        /// "SEL_LINK_UPLOAD_SCHEDULE" and "SEL_LINK_UPLOAD_SCHEDULE_MV7" are distinct values, the
        /// first being a leading substring of the second.
        /// </summary>
        public const string KEY_SEL_LINK_UPLOAD_SCHEDULE = "SEL_LINK_UPLOAD_SCHEDULE";
        public const string KEY_SEL_LINK_UPLOAD_USER_SOUND = "SEL_LINK_UPLOAD_USER_SOUND";
        public const string KEY_SEL_LINK_UPLOAD_IMAGE = "SEL_LINK_UPLOAD_IMAGE";
        public const string KEY_SEL_LINK_UPLOAD_SCHEDULE_MV7 = "SEL_LINK_UPLOAD_SCHEDULE_MV7";


        /// <summary>
        /// The DTL_CMN_ keys start here. Node number, device name and location each come in a plain
        /// LBL_ form and an LBL_PNL_ form. These are separate values, and only the PNL_ set
        /// includes a MODEL key.
        /// </summary>
        public const string KEY_DTL_CMN_LBL_NODE_NO = "DTL_CMN_LBL_NODE_NO";
        public const string KEY_DTL_CMN_LBL_DEVICE_NAME = "DTL_CMN_LBL_DEVICE_NAME";
        public const string KEY_DTL_CMN_LBL_LOCATION = "DTL_CMN_LBL_LOCATION";
        public const string KEY_DTL_CMN_LBL_PNL_NODE_NO = "DTL_CMN_LBL_PNL_NODE_NO";
        public const string KEY_DTL_CMN_LBL_PNL_DEVICE_NAME = "DTL_CMN_LBL_PNL_DEVICE_NAME";
        public const string KEY_DTL_CMN_LBL_PNL_LOCATION = "DTL_CMN_LBL_PNL_LOCATION";
        public const string KEY_DTL_CMN_LBL_PNL_MODEL = "DTL_CMN_LBL_PNL_MODEL";
        /// <summary>
        /// The CHANGE_ labels and the PREV, CHANGE and NEXT buttons use distinct values even where
        /// the final words match, such as "DTL_CMN_LBL_CHANGE_TERM" and "DTL_CMN_BTN_CHANGE_TERM".
        /// </summary>
        public const string KEY_DTL_CMN_LBL_CHANGE_TERM = "DTL_CMN_LBL_CHANGE_TERM";
        public const string KEY_DTL_CMN_LBL_CHANGE_MODEL = "DTL_CMN_LBL_CHANGE_MODEL";
        public const string KEY_DTL_CMN_LBL_CHANGE_NODE_NO = "DTL_CMN_LBL_CHANGE_NODE_NO";
        public const string KEY_DTL_CMN_BTN_PREV_TERM = "DTL_CMN_BTN_PREV_TERM";
        public const string KEY_DTL_CMN_BTN_CHANGE_TERM = "DTL_CMN_BTN_CHANGE_TERM";
        public const string KEY_DTL_CMN_BTN_NEXT_TERM = "DTL_CMN_BTN_NEXT_TERM";
        /// <summary>
        /// COPY_INPUT_ITEM, COPY_ITEM and COPY_ITEM_WITH_MARK are three separate literals. The
        /// _WITH_MARK value is declared on its own and is not formed by joining COPY_ITEM with one
        /// of the mark keys below.
        /// </summary>
        public const string KEY_DTL_CMN_LBL_COPY_INPUT_ITEM = "DTL_CMN_LBL_COPY_INPUT_ITEM";
        /// <summary>
        /// The two RDO_ values differ only in their tails, ALL_TERMS and ALL_SAME_TERM_TYPE, and
        /// neither is a prefix of the other.
        /// </summary>
        public const string KEY_DTL_CMN_RDO_SET_ALL_TERMS = "DTL_CMN_RDO_SET_ALL_TERMS";
        public const string KEY_DTL_CMN_RDO_SET_ALL_SAME_TERM_TYPE = "DTL_CMN_RDO_SET_ALL_SAME_TERM_TYPE";
        public const string KEY_DTL_CMN_LBL_COPY_ITEM = "DTL_CMN_LBL_COPY_ITEM";
        public const string KEY_DTL_CMN_LBL_COPY_ITEM_WITH_MARK = "DTL_CMN_LBL_COPY_ITEM_WITH_MARK";
        public const string KEY_DTL_CMN_BTN_COPY = "DTL_CMN_BTN_COPY";
        /// <summary>
        /// SEL_TERM and SEL_GROUP are buttons under DTL_CMN_BTN_, separate from the SELTERM_ and
        /// SELGROUP_ screen keys declared much later, which have no underscore after SEL.
        /// </summary>
        public const string KEY_DTL_CMN_BTN_SEL_TERM = "DTL_CMN_BTN_SEL_TERM";
        public const string KEY_DTL_CMN_BTN_SEL_GROUP = "DTL_CMN_BTN_SEL_GROUP";
        /// <summary>
        /// HOUR and MINUTE here, with SEC further down, are the DTL_CMN_ time-unit words. The word
        /// for seconds is abbreviated to SEC, while hour and minute are written in full.
        /// </summary>
        public const string KEY_DTL_CMN_LBL_HOUR = "DTL_CMN_LBL_HOUR";
        public const string KEY_DTL_CMN_LBL_MINUTE = "DTL_CMN_LBL_MINUTE";
        public const string KEY_DTL_CMN_BTN_REFER = "DTL_CMN_BTN_REFER";
        public const string KEY_DTL_CMN_BTN_UPLOAD = "DTL_CMN_BTN_UPLOAD";

        /// <summary>
        /// The IPv4 and IPv6 labels use IPV4 and IPV6 in the value. Other groups write the same
        /// idea as IP4 or IPV4, so a search for one spelling does not find the other.
        /// </summary>
        public const string KEY_DTL_CMN_LBL_IPV4 = "DTL_CMN_LBL_IPV4";
        public const string KEY_DTL_CMN_LBL_IPV6 = "DTL_CMN_LBL_IPV6";
        public const string KEY_DTL_CMN_BTN_DOWNLOAD = "DTL_CMN_BTN_DOWNLOAD";

        /// <summary>
        /// USE_YES and USE_NO form an RDO_ pair. Each side is its own literal, and nothing here
        /// ties the two together beyond the shared stem.
        /// </summary>
        public const string KEY_DTL_CMN_RDO_USE_YES = "DTL_CMN_RDO_USE_YES";
        public const string KEY_DTL_CMN_RDO_USE_NO = "DTL_CMN_RDO_USE_NO";


        public const string KEY_DTL_CMN_LBL_SEC = "DTL_CMN_LBL_SEC";
        /// <summary>
        /// REQUIRED_MARK, CANCOPY_MARK and REQUIRED_CANCOPY_MARK are three independent literals.
        /// The combined key is declared on its own rather than formed by joining the other two.
        /// </summary>
        public const string KEY_DTL_CMN_LBL_REQUIRED_MARK = "DTL_CMN_LBL_REQUIRED_MARK";
        public const string KEY_DTL_CMN_LBL_CANCOPY_MARK = "DTL_CMN_LBL_CANCOPY_MARK";
        public const string KEY_DTL_CMN_LBL_REQUIRED_CANCOPY_MARK = "DTL_CMN_LBL_REQUIRED_CANCOPY_MARK";

        public const string KEY_DTL_CMN_LBL_CAUTION = "DTL_CMN_LBL_CAUTION";

        /// <summary>
        /// WEEKLY, INDIVIDUAL, TODAY and INPUTMSG use a TXT_ segment rather than LBL_, so a filter
        /// on "DTL_CMN_LBL_" leaves them out.
        /// </summary>
        public const string KEY_DTL_CMN_TXT_WEEKLY = "DTL_CMN_TXT_WEEKLY";
        public const string KEY_DTL_CMN_TXT_INDIVIDUAL = "DTL_CMN_TXT_INDIVIDUAL";
        public const string KEY_DTL_CMN_TXT_TODAY = "DTL_CMN_TXT_TODAY";
        public const string KEY_DTL_CMN_TXT_INPUTMSG = "DTL_CMN_TXT_INPUTMSG";

        public const string KEY_DTL_CMN_LBL_CUSTOM_NO = "DTL_CMN_LBL_CUSTOM_NO";

        public const string KEY_DTL_CMN_LBL_TITLE_MARK = "DTL_CMN_LBL_TITLE_MARK";

        /// <summary>
        /// LOCK and UNLOCK form an RDO_ pair. "DTL_CMN_RDO_LOCK" is not a leading substring of
        /// "DTL_CMN_RDO_UNLOCK", so a prefix match on either finds only its own field.
        /// </summary>
        public const string KEY_DTL_CMN_RDO_LOCK = "DTL_CMN_RDO_LOCK";
        public const string KEY_DTL_CMN_RDO_UNLOCK = "DTL_CMN_RDO_UNLOCK";

        public const string KEY_DTL_CMN_LBL_OWN_RINGING = "DTL_CMN_LBL_OWN_RINGING";

        /// <summary>
        /// SCHEDULE_MAX, SCHEDULE_ADD and LINK are separate DTL_CMN_LBL_ values. The first two
        /// share the "DTL_CMN_LBL_SCHEDULE_" stem.
        /// </summary>
        public const string KEY_DTL_CMN_LBL_SCHEDULE_MAX = "DTL_CMN_LBL_SCHEDULE_MAX";
        public const string KEY_DTL_CMN_LBL_SCHEDULE_ADD = "DTL_CMN_LBL_SCHEDULE_ADD";
        public const string KEY_DTL_CMN_LBL_LINK = "DTL_CMN_LBL_LINK";


        public const string KEY_DTL_CMN_LBL_ONLY_ONE_CONTACT_SETTING = "DTL_CMN_LBL_ONLY_ONE_CONTACT_SETTING";

        /// <summary>
        /// The DTL_VALI_ numbers are two-digit and zero-padded, so building one from an integer
        /// needs the "D2" format. 5.ToString("D2") gives "05" and so "DTL_VALI_05", while
        /// 5.ToString() gives "DTL_VALI_5", which no field here holds.
        /// </summary>
        public const string KEY_DTL_VALI_01 = "DTL_VALI_01";
        public const string KEY_DTL_VALI_02 = "DTL_VALI_02";
        public const string KEY_DTL_VALI_03 = "DTL_VALI_03";
        public const string KEY_DTL_VALI_04 = "DTL_VALI_04";
        public const string KEY_DTL_VALI_05 = "DTL_VALI_05";
        public const string KEY_DTL_VALI_06 = "DTL_VALI_06";
        public const string KEY_DTL_VALI_07 = "DTL_VALI_07";
        public const string KEY_DTL_VALI_08 = "DTL_VALI_08";
        public const string KEY_DTL_VALI_09 = "DTL_VALI_09";
        public const string KEY_DTL_VALI_10 = "DTL_VALI_10";
        public const string KEY_DTL_VALI_11 = "DTL_VALI_11";
        public const string KEY_DTL_VALI_12 = "DTL_VALI_12";
        public const string KEY_DTL_VALI_13 = "DTL_VALI_13";
        public const string KEY_DTL_VALI_14 = "DTL_VALI_14";
        public const string KEY_DTL_VALI_15 = "DTL_VALI_15";
        public const string KEY_DTL_VALI_16 = "DTL_VALI_16";
        public const string KEY_DTL_VALI_17 = "DTL_VALI_17";
        public const string KEY_DTL_VALI_18 = "DTL_VALI_18";
        public const string KEY_DTL_VALI_19 = "DTL_VALI_19";
        public const string KEY_DTL_VALI_20 = "DTL_VALI_20";
        public const string KEY_DTL_VALI_21 = "DTL_VALI_21";
        public const string KEY_DTL_VALI_22 = "DTL_VALI_22";
        public const string KEY_DTL_VALI_23 = "DTL_VALI_23";
        public const string KEY_DTL_VALI_24 = "DTL_VALI_24";
        /// <summary>
        /// The sequence runs 01 to 24 and then resumes at 27. No field here holds DTL_VALI_25 or
        /// DTL_VALI_26, so code that walks the numbers from 1 to 40 meets two values with no field
        /// in this class.
        /// </summary>
        public const string KEY_DTL_VALI_27 = "DTL_VALI_27";
        public const string KEY_DTL_VALI_28 = "DTL_VALI_28";
        public const string KEY_DTL_VALI_29 = "DTL_VALI_29";
        public const string KEY_DTL_VALI_30 = "DTL_VALI_30";
        public const string KEY_DTL_VALI_31 = "DTL_VALI_31";
        public const string KEY_DTL_VALI_32 = "DTL_VALI_32";
        public const string KEY_DTL_VALI_33 = "DTL_VALI_33";
        public const string KEY_DTL_VALI_34 = "DTL_VALI_34";
        public const string KEY_DTL_VALI_35 = "DTL_VALI_35";
        public const string KEY_DTL_VALI_36 = "DTL_VALI_36";
        public const string KEY_DTL_VALI_37 = "DTL_VALI_37";
        public const string KEY_DTL_VALI_38 = "DTL_VALI_38";
        public const string KEY_DTL_VALI_39 = "DTL_VALI_39";
        public const string KEY_DTL_VALI_40 = "DTL_VALI_40";

        /// <summary>
        /// GROUP_NO ends in a word rather than a number and lies outside the 01 to 40 run. Even so,
        /// "DTL_VALI_" starts its value too, so a prefix search on that stem includes it along with
        /// the FONT_ keys below.
        /// </summary>
        public const string KEY_DTL_VALI_GROUP_NO = "DTL_VALI_GROUP_NO";

        /// <summary>
        /// The FONT_ numbers are not zero-padded, unlike DTL_VALI_ above. Index 3 gives
        /// "DTL_VALI_FONT_3"; formatting with "D2" would give "DTL_VALI_FONT_03", which matches no
        /// field.
        /// </summary>
        public const string KEY_DTL_VALI_FONT_1 = "DTL_VALI_FONT_1";
        public const string KEY_DTL_VALI_FONT_2 = "DTL_VALI_FONT_2";
        public const string KEY_DTL_VALI_FONT_3 = "DTL_VALI_FONT_3";
        public const string KEY_DTL_VALI_FONT_4 = "DTL_VALI_FONT_4";
        public const string KEY_DTL_VALI_FONT_5 = "DTL_VALI_FONT_5";
        public const string KEY_DTL_VALI_FONT_6 = "DTL_VALI_FONT_6";

        /// <summary>
        /// The BI_ keys start here. Odd spellings in the names, such as ADMINL_PASS two lines down,
        /// are carried into the values as well, so a search by value must use the same spelling.
        /// </summary>
        public const string KEY_BI_LBL_USER_FURIGANA = "BI_LBL_USER_FURIGANA";
        public const string KEY_BI_LBL_IDPASS_NOT_OVERLAP = "BI_LBL_IDPASS_NOT_OVERLAP";
        public const string KEY_BI_LBL_IDPASS_DIFFICULT_TO_GUESS = "BI_LBL_IDPASS_DIFFICULT_TO_GUESS";
        /// <summary>
        /// The ID and PASS keys come in pairs for four names: ADMIN, GENERAL, ONVIF and RTSP. The
        /// admin password reads ADMINL_PASS in both name and value, while the other three pairs
        /// read *_PASS directly.
        /// </summary>
        public const string KEY_BI_LBL_IDPASS_ADMIN_ID = "BI_LBL_IDPASS_ADMIN_ID";
        public const string KEY_BI_LBL_IDPASS_ADMINL_PASS = "BI_LBL_IDPASS_ADMINL_PASS";
        public const string KEY_BI_LBL_IDPASS_GENERAL_ID = "BI_LBL_IDPASS_GENERAL_ID";
        public const string KEY_BI_LBL_IDPASS_GENERAL_PASS = "BI_LBL_IDPASS_GENERAL_PASS";
        public const string KEY_BI_LBL_IDPASS_ONVIF_ID = "BI_LBL_IDPASS_ONVIF_ID";
        public const string KEY_BI_LBL_IDPASS_ONVIF_PASS = "BI_LBL_IDPASS_ONVIF_PASS";
        public const string KEY_BI_LBL_IDPASS_RTSP_ID = "BI_LBL_IDPASS_RTSP_ID";
        public const string KEY_BI_LBL_IDPASS_RTSP_PASS = "BI_LBL_IDPASS_RTSP_PASS";

        /// <summary>
        /// The WRN_ keys name four groups as ADMIN, USER, ONVIF and RTSP. The second uses USER
        /// where the ID and PASS keys above use GENERAL, so the two sets do not line up by swapping
        /// a single word.
        /// </summary>
        public const string KEY_BI_LBL_IDPASS_WRN_ADMIN = "BI_LBL_IDPASS_WRN_ADMIN";
        public const string KEY_BI_LBL_IDPASS_WRN_USER = "BI_LBL_IDPASS_WRN_USER";
        public const string KEY_BI_LBL_IDPASS_WRN_ONVIF = "BI_LBL_IDPASS_WRN_ONVIF";
        public const string KEY_BI_LBL_IDPASS_WRN_RTSP = "BI_LBL_IDPASS_WRN_RTSP";

        /// <summary>
        /// These TIME_ keys sit under BI_LBL_. Their YEAR to SECOND fields are separate from
        /// KEY_TIME_LBL_03 to KEY_TIME_LBL_08 further down, which carry similar words under the
        /// TIME_LBL_ prefix.
        /// </summary>
        public const string KEY_BI_LBL_TIME_TIMEZONE = "BI_LBL_TIME_TIMEZONE";
        public const string KEY_BI_LBL_TIME_TIMEZONE_TIME = "BI_LBL_TIME_TIMEZONE_TIME";
        /// <summary>
        /// "BI_LBL_TIME_SUMMERTIME" is a leading substring of its NOTES, AUTO_ADJUST, RDO_YES and
        /// RDO_NO values, so a StartsWith test on it returns five fields.
        /// </summary>
        public const string KEY_BI_LBL_TIME_SUMMERTIME = "BI_LBL_TIME_SUMMERTIME";
        public const string KEY_BI_LBL_TIME_SUMMERTIME_NOTES = "BI_LBL_TIME_SUMMERTIME_NOTES";
        public const string KEY_BI_LBL_TIME_SUMMERTIME_AUTO_ADJUST = "BI_LBL_TIME_SUMMERTIME_AUTO_ADJUST";
        public const string KEY_BI_LBL_TIME_SUMMERTIME_RDO_YES = "BI_LBL_TIME_SUMMERTIME_RDO_YES";
        public const string KEY_BI_LBL_TIME_SUMMERTIME_RDO_NO = "BI_LBL_TIME_SUMMERTIME_RDO_NO";
        /// <summary>
        /// "BI_LBL_TIME_DATETIME" is a leading substring of DATETIME_SETTING and DATETIME_ATTENTION
        /// on the lines before it. Equals picks out one field, StartsWith picks out three.
        /// </summary>
        public const string KEY_BI_LBL_TIME_DATETIME_SETTING = "BI_LBL_TIME_DATETIME_SETTING";
        public const string KEY_BI_LBL_TIME_DATETIME_ATTENTION = "BI_LBL_TIME_DATETIME_ATTENTION";
        public const string KEY_BI_LBL_TIME_DATETIME = "BI_LBL_TIME_DATETIME";
        public const string KEY_BI_LBL_TIME_YEAR = "BI_LBL_TIME_YEAR";
        public const string KEY_BI_LBL_TIME_MONTH = "BI_LBL_TIME_MONTH";
        public const string KEY_BI_LBL_TIME_DAY = "BI_LBL_TIME_DAY";
        public const string KEY_BI_LBL_TIME_HOUR = "BI_LBL_TIME_HOUR";
        public const string KEY_BI_LBL_TIME_MINUTE = "BI_LBL_TIME_MINUTE";
        public const string KEY_BI_LBL_TIME_SECOND = "BI_LBL_TIME_SECOND";
        /// <summary>
        /// GET_TIME and REFLECT_TIME close the BI_LBL_TIME_ block. KEY_TIME_LBL_09 and
        /// KEY_TIME_LBL_10 below hold different values, "TIME_LBL_BTN_GET" and
        /// "TIME_LBL_BTN_UPDATE".
        /// </summary>
        public const string KEY_BI_LBL_TIME_BTN_GET_TIME = "BI_LBL_TIME_BTN_GET_TIME";
        public const string KEY_BI_LBL_TIME_BTN_REFLECT_TIME = "BI_LBL_TIME_BTN_REFLECT_TIME";

        /// <summary>
        /// EXTSYSTEM_SETTING has an ENABLE/DISABLE pair of RDO_ values and a NOTES value. Other
        /// groups use YES/NO or ON/OFF for their pairs instead, so the wording of a pair cannot be
        /// assumed across groups.
        /// </summary>
        public const string KEY_BI_LBL_EXTSYSTEM_SETTING = "BI_LBL_EXTSYSTEM_SETTING";
        public const string KEY_BI_LBL_EXTSYSTEM_SETTING_RDO_ENABLE = "BI_LBL_EXTSYSTEM_SETTING_RDO_ENABLE";
        public const string KEY_BI_LBL_EXTSYSTEM_SETTING_RDO_DISABLE = "BI_LBL_EXTSYSTEM_SETTING_RDO_DISABLE";
        public const string KEY_BI_LBL_EXTSYSTEM_SETTING_NOTES = "BI_LBL_EXTSYSTEM_SETTING_NOTES";

        /// <summary>
        /// The NE_ keys start here with the host name. The IP, DNS, SIP, video, voice, packet and
        /// NTP sub-stems follow in that order.
        /// </summary>
        public const string KEY_NE_LBL_HOST_NAME = "NE_LBL_HOST_NAME";


        /// <summary>
        /// "NE_LBL_IP_VERSION" and "NE_LBL_IP_ADDRESS_SETTING" share the "NE_LBL_IP_" stem with
        /// every IP4 and IP6 key below.
        /// </summary>
        public const string KEY_NE_LBL_IP_VERSION = "NE_LBL_IP_VERSION";
        public const string KEY_NE_LBL_IP_ADDRESS_SETTING = "NE_LBL_IP_ADDRESS_SETTING";
        /// <summary>
        /// The field name omits IP_, but the value is "NE_LBL_IP_RDO_IPV4", matching the form of
        /// the IPv6 sibling on the next line. Both values share the "NE_LBL_IP_RDO_" stem even
        /// though the field names do not.
        /// </summary>
        public const string KEY_NE_LBL_RDO_IPV4 = "NE_LBL_IP_RDO_IPV4";
        public const string KEY_NE_LBL_IP_RDO_IPV6 = "NE_LBL_IP_RDO_IPV6";
        /// <summary>
        /// The IPv4 keys sit under NE_LBL_IP_IP4_ and include a SUBNETMASK key that the IP6 set
        /// does not have. The gateway is spelled DEFAULT_GATEWAY here and DEFAULTGATEWAY on the IP6
        /// side, so one value cannot be derived from the other by swapping 4 for 6.
        /// </summary>
        public const string KEY_NE_LBL_IP_IP4 = "NE_LBL_IP_IP4";
        public const string KEY_NE_LBL_IP_IP4_ADDRESS = "NE_LBL_IP_IP4_ADDRESS";
        public const string KEY_NE_LBL_IP_IP4_SUBNETMASK = "NE_LBL_IP_IP4_SUBNETMASK";
        public const string KEY_NE_LBL_IP_IP4_DEFAULT_GATEWAY = "NE_LBL_IP_IP4_DEFAULT_GATEWAY";
        public const string KEY_NE_LBL_IP_IP6 = "NE_LBL_IP_IP6";
        public const string KEY_NE_LBL_IP_IP6_ADDRESS = "NE_LBL_IP_IP6_ADDRESS";
        public const string KEY_NE_LBL_IP_IP6_DEFAULTGATEWAY = "NE_LBL_IP_IP6_DEFAULTGATEWAY";


        /// <summary>
        /// NE_LBL_IP_ADDRESS stands apart from the IP4_ADDRESS and IP6_ADDRESS keys above. It is a
        /// different literal despite the shared words and is a leading substring of
        /// "NE_LBL_IP_ADDRESS_SETTING".
        /// </summary>
        public const string KEY_NE_LBL_IP_ADDRESS = "NE_LBL_IP_ADDRESS";

        /// <summary>
        /// The DNS primary and secondary keys both end in _SERVER_SETTING. The SIP server keys
        /// below drop _SETTING and end in _SERVER.
        /// </summary>
        public const string KEY_NE_LBL_DNS_PRIMARY_SERVER_SETTING = "NE_LBL_DNS_PRIMARY_SERVER_SETTING";
        public const string KEY_NE_LBL_DNS_SECONDARY_SERVER_SETTING = "NE_LBL_DNS_SECONDARY_SERVER_SETTING";

        /// <summary>
        /// The SIP keys start here. Several fields have a _RANGE companion, such as USER_AGENT_NAME
        /// and USER_AGENT_NAME_RANGE, and the base value is a leading substring of its partner:
        /// "NE_LBL_SIP_USER_AGENT_NAME" begins "NE_LBL_SIP_USER_AGENT_NAME_RANGE".
        /// </summary>
        public const string KEY_NE_LBL_SIP_BASE_SETTING = "NE_LBL_SIP_BASE_SETTING";
        public const string KEY_NE_LBL_SIP_SIGNALING_PORT = "NE_LBL_SIP_SIGNALING_PORT";
        public const string KEY_NE_LBL_SIP_USER_AGENT_NAME = "NE_LBL_SIP_USER_AGENT_NAME";
        public const string KEY_NE_LBL_SIP_USER_AGENT_NAME_RANGE = "NE_LBL_SIP_USER_AGENT_NAME_RANGE";
        public const string KEY_NE_LBL_SIP_SERVER_SETTING = "NE_LBL_SIP_SERVER_SETTING";
        /// <summary>
        /// PRIMARY, SECONDARY and TERTIARY server keys are named in words, not numbers, so they
        /// cannot be built by appending an index.
        /// </summary>
        public const string KEY_NE_LBL_SIP_PRIMARY_SERVER = "NE_LBL_SIP_PRIMARY_SERVER";
        public const string KEY_NE_LBL_SIP_SECONDARY_SERVER = "NE_LBL_SIP_SECONDARY_SERVER";
        public const string KEY_NE_LBL_SIP_TERTIARY_SERVER = "NE_LBL_SIP_TERTIARY_SERVER";

        public const string KEY_NE_LBL_SIP_USER_ID = "NE_LBL_SIP_USER_ID";
        public const string KEY_NE_LBL_SIP_USER_PASSWORD = "NE_LBL_SIP_USER_PASSWORD";
        /// <summary>
        /// A single _RANGE key serves both the user ID and the password lines above. Elsewhere in
        /// this block each field has its own companion.
        /// </summary>
        public const string KEY_NE_LBL_SIP_USER_ID_PASS_RANGE = "NE_LBL_SIP_USER_ID_PASS_RANGE";


        /// <summary>
        /// These address keys carry IPV4 and IPV6 with a V. The NE_LBL_IP_IP4_ keys above use IP4
        /// without one, so the two sets have different stems and different values.
        /// </summary>
        public const string KEY_NE_LBL_SIP_IPV4_ADDRESS = "NE_LBL_SIP_IPV4_ADDRESS";
        public const string KEY_NE_LBL_SIP_IPV6_ADDRESS = "NE_LBL_SIP_IPV6_ADDRESS";
        public const string KEY_NE_LBL_SIP_PORT = "NE_LBL_SIP_PORT";
        public const string KEY_NE_LBL_SIP_SERVER_KIND = "NE_LBL_SIP_SERVER_KIND";
        public const string KEY_NE_LBL_SIP_OTHER_SETTING = "NE_LBL_SIP_OTHER_SETTING";
        /// <summary>
        /// REGIST_SEND_INTERVAL and INBOUND_TIMEOUT follow the base-plus-_RANGE pattern: each base
        /// value is a leading substring of the _RANGE value after it.
        /// </summary>
        public const string KEY_NE_LBL_SIP_REGIST_SEND_INTERVAL = "NE_LBL_SIP_REGIST_SEND_INTERVAL";
        public const string KEY_NE_LBL_SIP_REGIST_SEND_INTERVAL_RANGE = "NE_LBL_SIP_REGIST_SEND_INTERVAL_RANGE";
        public const string KEY_NE_LBL_SIP_INBOUND_TIMEOUT = "NE_LBL_SIP_INBOUND_TIMEOUT";
        public const string KEY_NE_LBL_SIP_INBOUND_TIMEOUT_RANGE = "NE_LBL_SIP_INBOUND_TIMEOUT_RANGE";
        /// <summary>
        /// The health check entries use TIMER for the label and the range but TIME_UNIT for the
        /// unit key. All three share the stem "NE_LBL_SIP_CALL_HEALTH_CHECK_TIME", so a StartsWith
        /// on that stem returns all three.
        /// </summary>
        public const string KEY_NE_LBL_SIP_CALL_HEALTH_CHECK_TIMER = "NE_LBL_SIP_CALL_HEALTH_CHECK_TIMER";
        public const string KEY_NE_LBL_SIP_CALL_HEALTH_CHECK_TIME_UNIT = "NE_LBL_SIP_CALL_HEALTH_CHECK_TIME_UNIT";
        public const string KEY_NE_LBL_SIP_CALL_HEALTH_CHECK_TIMER_RANGE = "NE_LBL_SIP_CALL_HEALTH_CHECK_TIMER_RANGE";

        /// <summary>
        /// MULTI_RANGE_WARNING, MULTI_PAGING and MULTI_CALLING share the "NE_LBL_MULTI_" stem but
        /// none is a leading substring of another.
        /// </summary>
        public const string KEY_NE_LBL_MULTI_RANGE_WARNING = "NE_LBL_MULTI_RANGE_WARNING";
        public const string KEY_NE_LBL_MULTI_PAGING = "NE_LBL_MULTI_PAGING";
        public const string KEY_NE_LBL_MULTI_CALLING = "NE_LBL_MULTI_CALLING";

        /// <summary>
        /// The video keys start here. The notes keys name RTP1, RTP2 and RTP_ONVIF, while the voice
        /// block below names RTP1 to RTP5, so the two sets do not mirror each other.
        /// </summary>
        public const string KEY_NE_LBL_VIDEO_NOTES = "NE_LBL_VIDEO_NOTES";
        public const string KEY_NE_LBL_VIDEO_RTP1_NOTES = "NE_LBL_VIDEO_RTP1_NOTES";
        public const string KEY_NE_LBL_VIDEO_RTP2_NOTES = "NE_LBL_VIDEO_RTP2_NOTES";
        public const string KEY_NE_LBL_VIDEO_RTP_ONVIF_NOTES = "NE_LBL_VIDEO_RTP_ONVIF_NOTES";
        public const string KEY_NE_LBL_VIDEO_CODING_METHOD = "NE_LBL_VIDEO_CODING_METHOD";
        public const string KEY_NE_LBL_VIDEO_RESOLUTION = "NE_LBL_VIDEO_RESOLUTION";
        public const string KEY_NE_LBL_VIDEO_DISPLAY = "NE_LBL_VIDEO_DISPLAY";
        /// <summary>
        /// DISPLAY has an ENABLE/DISABLE pair. Both values start with "NE_LBL_VIDEO_DISPLAY", which
        /// is itself the value of the line above.
        /// </summary>
        public const string KEY_NE_LBL_VIDEO_DISPLAY_RDO_ENABLE = "NE_LBL_VIDEO_DISPLAY_RDO_ENABLE";
        public const string KEY_NE_LBL_VIDEO_DISPLAY_RDO_DISABLE = "NE_LBL_VIDEO_DISPLAY_RDO_DISABLE";
        public const string KEY_NE_LBL_VIDEO_FRAMERATE = "NE_LBL_VIDEO_FRAMERATE";
        public const string KEY_NE_LBL_VIDEO_PROFILE = "NE_LBL_VIDEO_PROFILE";
        public const string KEY_NE_LBL_VIDEO_IPICTURE = "NE_LBL_VIDEO_IPICTURE";
        public const string KEY_NE_LBL_VIDEO_BITRATE = "NE_LBL_VIDEO_BITRATE";
        /// <summary>
        /// These three repeat PROFILE, IPICTURE and BITRATE with a _WITH_H264 suffix. They are
        /// separate values from the plain forms just above, and each plain form is a leading
        /// substring of its _WITH_H264 partner.
        /// </summary>
        public const string KEY_NE_LBL_VIDEO_PROFILE_WITH_H264 = "NE_LBL_VIDEO_PROFILE_WITH_H264";
        public const string KEY_NE_LBL_VIDEO_IPICTURE_WITH_H264 = "NE_LBL_VIDEO_IPICTURE_WITH_H264";
        public const string KEY_NE_LBL_VIDEO_BITRATE_WITH_H264 = "NE_LBL_VIDEO_BITRATE_WITH_H264";
        public const string KEY_NE_LBL_VIDEO_IMAGE_QUALITY = "NE_LBL_VIDEO_IMAGE_QUALITY";
        /// <summary>
        /// The start and end port keys form a pair. The voice block declares its own pair with
        /// VOICE in place of VIDEO, so changing one pair does not touch the other.
        /// </summary>
        public const string KEY_NE_LBL_VIDEO_RTP_START_PORT = "NE_LBL_VIDEO_RTP_START_PORT";
        public const string KEY_NE_LBL_VIDEO_RTP_END_PORT = "NE_LBL_VIDEO_RTP_END_PORT";
        public const string KEY_NE_LBL_VIDEO_DUAL_STREAM = "NE_LBL_VIDEO_DUAL_STREAM";
        /// <summary>
        /// PICTURE_DELIVERY_USE has a YES/NO pair of RDO_ values. Each value starts with the base
        /// value, so StartsWith on the base matches three fields.
        /// </summary>
        public const string KEY_NE_LBL_VIDEO_PICTURE_DELIVERY_USE = "NE_LBL_VIDEO_PICTURE_DELIVERY_USE";
        public const string KEY_NE_LBL_VIDEO_PICTURE_DELIVERY_USE_RDO_YES = "NE_LBL_VIDEO_PICTURE_DELIVERY_USE_RDO_YES";
        public const string KEY_NE_LBL_VIDEO_PICTURE_DELIVERY_USE_RDO_NO = "NE_LBL_VIDEO_PICTURE_DELIVERY_USE_RDO_NO";
        /// <summary>
        /// The SIP channel and the ONVIF delivery and receive channels mirror the three voice keys
        /// declared at the end of the next block, with VIDEO in place of VOICE.
        /// </summary>
        public const string KEY_NE_LBL_VIDEO_SIP_CHANNEL = "NE_LBL_VIDEO_SIP_CHANNEL";
        public const string KEY_NE_LBL_VIDEO_ONVIF_DELIVERY_CHANNEL = "NE_LBL_VIDEO_ONVIF_DELIVERY_CHANNEL";
        public const string KEY_NE_LBL_VIDEO_ONVIF_RECEIVE_CHANNEL = "NE_LBL_VIDEO_ONVIF_RECEIVE_CHANNEL";
        public const string KEY_NE_LBL_VIDEO_VMS_TYPE = "NE_LBL_VIDEO_VMS_TYPE";
        /// <summary>
        /// DISTORTION_CORRECTION_SETTING and DISTORTION_CORRECTION are distinct values. The shorter
        /// is a leading substring of the longer, so only an exact match tells them apart.
        /// </summary>
        public const string KEY_NE_LBL_VIDEO_DISTORTION_CORRECTION_SETTING = "NE_LBL_VIDEO_DISTORTION_CORRECTION_SETTING";
        public const string KEY_NE_LBL_VIDEO_DISTORTION_CORRECTION = "NE_LBL_VIDEO_DISTORTION_CORRECTION";

        /// <summary>
        /// The RTP notes keys are declared in the order 1, 2, 5, 3, 4. Declaration order has no
        /// effect, because code reaches each field by its name, not by its position.
        /// </summary>
        public const string KEY_NE_LBL_VOICE_RTP1_NOTES = "NE_LBL_VOICE_RTP1_NOTES";
        public const string KEY_NE_LBL_VOICE_RTP2_NOTES = "NE_LBL_VOICE_RTP2_NOTES";
        public const string KEY_NE_LBL_VOICE_RTP5_NOTES = "NE_LBL_VOICE_RTP5_NOTES";
        public const string KEY_NE_LBL_VOICE_RTP3_NOTES = "NE_LBL_VOICE_RTP3_NOTES";
        public const string KEY_NE_LBL_VOICE_RTP4_NOTES = "NE_LBL_VOICE_RTP4_NOTES";
        /// <summary>
        /// The codec label is followed by three RDO_ values, ULAW, ALAW and G722. These are written
        /// without punctuation, so a codec name typed with a hyphen or dot matches none of them.
        /// </summary>
        public const string KEY_NE_LBL_VOICE_AUDIO_CODEC = "NE_LBL_VOICE_AUDIO_CODEC";
        public const string KEY_NE_LBL_VOICE_RDO_ULAW = "NE_LBL_VOICE_RDO_ULAW";
        public const string KEY_NE_LBL_VOICE_RDO_ALAW = "NE_LBL_VOICE_RDO_ALAW";
        public const string KEY_NE_LBL_VOICE_RDO_G722 = "NE_LBL_VOICE_RDO_G722";
        /// <summary>
        /// RTP_SEND_INTERVAL and its NOTES value share a stem, and the base is a leading substring
        /// of the notes value.
        /// </summary>
        public const string KEY_NE_LBL_VOICE_RTP_SEND_INTERVAL = "NE_LBL_VOICE_RTP_SEND_INTERVAL";
        public const string KEY_NE_LBL_VOICE_RTP_SEND_INTERVAL_NOTES = "NE_LBL_VOICE_RTP_SEND_INTERVAL_NOTES";
        /// <summary>
        /// IDEL is spelled the same way in the field name and the value, and again in the _RANGE
        /// key below. A search must use that spelling rather than IDLE.
        /// </summary>
        public const string KEY_NE_LBL_VOICE_RTP_IDEL = "NE_LBL_VOICE_RTP_IDEL";
        public const string KEY_NE_LBL_VOICE_RTP_IDEL_RANGE = "NE_LBL_VOICE_RTP_IDEL_RANGE";
        public const string KEY_NE_LBL_VOICE_SIP_CHANNEL = "NE_LBL_VOICE_SIP_CHANNEL";
        public const string KEY_NE_LBL_VOICE_ONVIF_DELIVERY_CHANNEL = "NE_LBL_VOICE_ONVIF_DELIVERY_CHANNEL";
        public const string KEY_NE_LBL_VOICE_ONVIF_RECEIVE_CHANNEL = "NE_LBL_VOICE_ONVIF_RECEIVE_CHANNEL";
        public const string KEY_NE_LBL_VOICE_RTP_START_PORT = "NE_LBL_VOICE_RTP_START_PORT";
        public const string KEY_NE_LBL_VOICE_RTP_END_PORT = "NE_LBL_VOICE_RTP_END_PORT";
        /// <summary>
        /// FLUCTUATION_TITLE, PLAY_START_PACKET and MAX_PACKET share the
        /// "NE_LBL_VOICE_FLUCTUATION_" stem. Only MAX_PACKET has a NOTES companion.
        /// </summary>
        public const string KEY_NE_LBL_VOICE_FLUCTUATION_TITLE = "NE_LBL_VOICE_FLUCTUATION_TITLE";
        public const string KEY_NE_LBL_VOICE_FLUCTUATION_PLAY_START_PACKET = "NE_LBL_VOICE_FLUCTUATION_PLAY_START_PACKET";
        public const string KEY_NE_LBL_VOICE_FLUCTUATION_MAX_PACKET = "NE_LBL_VOICE_FLUCTUATION_MAX_PACKET";
        public const string KEY_NE_LBL_VOICE_FLUCTUATION_MAX_PACKET_NOTES = "NE_LBL_VOICE_FLUCTUATION_MAX_PACKET_NOTES";

        /// <summary>
        /// The TOS keys cover AUDIO, VIDEO and SIP in that order and each ends in _TOS_VALUE, so
        /// the three differ only in the middle word.
        /// </summary>
        public const string KEY_NE_LBL_PACKET_AUDIO_TOS_VALUE = "NE_LBL_PACKET_AUDIO_TOS_VALUE";
        public const string KEY_NE_LBL_PACKET_VIDEO_TOS_VALUE = "NE_LBL_PACKET_VIDEO_TOS_VALUE";
        public const string KEY_NE_LBL_PACKET_SIP_TOS_VALUE = "NE_LBL_PACKET_SIP_TOS_VALUE";
        /// <summary>
        /// NE_LBL_PACKET_VLAN on the last line of this block is a leading substring of the
        /// VLAN_SETTING, VLAN_ID and VLAN_PRIORITY values declared above it.
        /// </summary>
        public const string KEY_NE_LBL_PACKET_VLAN_SETTING = "NE_LBL_PACKET_VLAN_SETTING";
        public const string KEY_NE_LBL_PACKET_VLAN_ID = "NE_LBL_PACKET_VLAN_ID";
        public const string KEY_NE_LBL_PACKET_VLAN_PRIORITY = "NE_LBL_PACKET_VLAN_PRIORITY";
        public const string KEY_NE_LBL_PACKET_VLAN = "NE_LBL_PACKET_VLAN";

        /// <summary>
        /// NTP_SERVER_USE has a YES/NO pair. PRIMARY and SECONDARY drop the word SERVER that the
        /// DNS and SIP server keys keep.
        /// </summary>
        public const string KEY_NE_LBL_NTP_SERVER_USE = "NE_LBL_NTP_SERVER_USE";
        public const string KEY_NE_LBL_NTP_SERVER_USE_RDO_YES = "NE_LBL_NTP_SERVER_USE_RDO_YES";
        public const string KEY_NE_LBL_NTP_SERVER_USE_RDO_NO = "NE_LBL_NTP_SERVER_USE_RDO_NO";
        public const string KEY_NE_LBL_NTP_PRIMARY = "NE_LBL_NTP_PRIMARY";
        public const string KEY_NE_LBL_NTP_SECONDARY = "NE_LBL_NTP_SECONDARY";
        public const string KEY_NE_LBL_NTP_SYNC_INTERVAL = "NE_LBL_NTP_SYNC_INTERVAL";
        public const string KEY_NE_LBL_NTP_SYNC_INTERVAL_RANGE = "NE_LBL_NTP_SYNC_INTERVAL_RANGE";
        public const string KEY_NE_LBL_NTP_SERVER_ADDRESS = "NE_LBL_NTP_SERVER_ADDRESS";
        /// <summary>
        /// The IPv4 and IPv6 address keys here end in _RANGE, and no plain IPV4_ADDRESS or
        /// IPV6_ADDRESS key sits under NE_LBL_NTP_SERVER_. The plain address label is
        /// NE_LBL_NTP_SERVER_ADDRESS on the line above.
        /// </summary>
        public const string KEY_NE_LBL_NTP_SERVER_IPV4_ADDRESS_RANGE = "NE_LBL_NTP_SERVER_IPV4_ADDRESS_RANGE";
        public const string KEY_NE_LBL_NTP_SERVER_IPV6_ADDRESS_RANGE = "NE_LBL_NTP_SERVER_IPV6_ADDRESS_RANGE";
        public const string KEY_NE_LBL_NTP_SERVER_PORT = "NE_LBL_NTP_SERVER_PORT";

        /// <summary>
        /// The SI_ keys start here. LOCAION, without a T, appears in both the field name and the
        /// value.
        /// </summary>
        public const string KEY_SI_LBL_LOCATION_BTN_LOCAION_LIST = "SI_LBL_LOCATION_BTN_LOCAION_LIST";

        /// <summary>
        /// The LIST labels and the BTN_ keys pair up by subject, INTERPHONE_LIST with
        /// BTN_INTERPHONE_LIST and NWCAMERA_LIST with BTN_NWCAMERA_LIST. BTN_IP_TERMINAL has no
        /// LIST partner. Each is a separate value.
        /// </summary>
        public const string KEY_SI_LBL_ADDBOOK_INTERPHONE_LIST = "SI_LBL_ADDBOOK_INTERPHONE_LIST";
        public const string KEY_SI_LBL_ADDBOOK_NWCAMERA_LIST = "SI_LBL_ADDBOOK_NWCAMERA_LIST";
        public const string KEY_SI_LBL_ADDBOOK_BTN_IP_TERMINAL = "SI_LBL_ADDBOOK_BTN_IP_TERMINAL";
        public const string KEY_SI_LBL_ADDBOOK_BTN_NWCAMERA = "SI_LBL_ADDBOOK_BTN_NWCAMERA";
        public const string KEY_SI_LBL_ADDBOOK_BTN_INTERPHONE_LIST = "SI_LBL_ADDBOOK_BTN_INTERPHONE_LIST";
        public const string KEY_SI_LBL_ADDBOOK_BTN_NWCAMERA_LIST = "SI_LBL_ADDBOOK_BTN_NWCAMERA_LIST";

        /// <summary>
        /// GROUP_RANGE_NOTES_1 and _2 are unpadded, and GROUP_IP_NOTES shares only the
        /// "SI_LBL_GROUP_" stem with them.
        /// </summary>
        public const string KEY_SI_LBL_GROUP_RANGE_NOTES_1 = "SI_LBL_GROUP_RANGE_NOTES_1";
        public const string KEY_SI_LBL_GROUP_RANGE_NOTES_2 = "SI_LBL_GROUP_RANGE_NOTES_2";
        public const string KEY_SI_LBL_GROUP_IP_NOTES = "SI_LBL_GROUP_IP_NOTES";
        /// <summary>
        /// The CUSTOMSOUND_ notes keys cover general, delete, volume and file notes. DELETE_NOTES
        /// and DELETE are separate values, the second being a leading substring of the first.
        /// </summary>
        public const string KEY_SI_LBL_CUSTOMSOUND_NOTES = "SI_LBL_CUSTOMSOUND_NOTES";
        public const string KEY_SI_LBL_CUSTOMSOUND_DELETE_NOTES = "SI_LBL_CUSTOMSOUND_DELETE_NOTES";
        public const string KEY_SI_LBL_CUSTOMSOUND_VOLUME_NOTES = "SI_LBL_CUSTOMSOUND_VOLUME_NOTES";
        public const string KEY_SI_LBL_CUSTOMSOUND_DELETE = "SI_LBL_CUSTOMSOUND_DELETE";
        public const string KEY_SI_LBL_CUSTOMSOUND_FILE_NOTES = "SI_LBL_CUSTOMSOUND_FILE_NOTES";
        /// <summary>
        /// The custom sound files are numbered 1 to 7, but number 5 exists only as FILE5A and
        /// FILE5B. A loop building "SI_LBL_CUSTOMSOUND_FILE" plus n gives
        /// "SI_LBL_CUSTOMSOUND_FILE5" at n = 5, which no field here holds.
        /// </summary>
        public const string KEY_SI_LBL_CUSTOMSOUND_FILE1 = "SI_LBL_CUSTOMSOUND_FILE1";
        public const string KEY_SI_LBL_CUSTOMSOUND_FILE2 = "SI_LBL_CUSTOMSOUND_FILE2";
        public const string KEY_SI_LBL_CUSTOMSOUND_FILE3 = "SI_LBL_CUSTOMSOUND_FILE3";
        public const string KEY_SI_LBL_CUSTOMSOUND_FILE4 = "SI_LBL_CUSTOMSOUND_FILE4";
        public const string KEY_SI_LBL_CUSTOMSOUND_FILE5A = "SI_LBL_CUSTOMSOUND_FILE5A";
        public const string KEY_SI_LBL_CUSTOMSOUND_FILE5B = "SI_LBL_CUSTOMSOUND_FILE5B";
        public const string KEY_SI_LBL_CUSTOMSOUND_FILE6 = "SI_LBL_CUSTOMSOUND_FILE6";
        public const string KEY_SI_LBL_CUSTOMSOUND_FILE7 = "SI_LBL_CUSTOMSOUND_FILE7";

        /// <summary>
        /// The CU_ keys for INTERM start here, and an OUTTERM set starts further down. The RDO_
        /// entries after SELECT_FUNCTION all share the "CU_LBL_INTERM_RDO_" stem.
        /// </summary>
        public const string KEY_CU_LBL_INTERM_INPUT_SETTING_NUMBER = "CU_LBL_INTERM_INPUT_SETTING_NUMBER";
        public const string KEY_CU_LBL_INTERM_TERMINAL_NAME = "CU_LBL_INTERM_TERMINAL_NAME";
        public const string KEY_CU_LBL_INTERM_SELECT_FUNCTION = "CU_LBL_INTERM_SELECT_FUNCTION";
        public const string KEY_CU_LBL_INTERM_RDO_FUNCTION_NONE = "CU_LBL_INTERM_RDO_FUNCTION_NONE";
        public const string KEY_CU_LBL_INTERM_RDO_CALLING = "CU_LBL_INTERM_RDO_CALLING";
        public const string KEY_CU_LBL_INTERM_RDO_CALL_RESPONSE = "CU_LBL_INTERM_RDO_CALL_RESPONSE";
        public const string KEY_CU_LBL_INTERM_RDO_PAGING = "CU_LBL_INTERM_RDO_PAGING";
        public const string KEY_CU_LBL_INTERM_RDO_MESSAGE_PAGING = "CU_LBL_INTERM_RDO_MESSAGE_PAGING";
        public const string KEY_CU_LBL_INTERM_RDO_INPUT_PAGING = "CU_LBL_INTERM_RDO_INPUT_PAGING";
        public const string KEY_CU_LBL_INTERM_RDO_LCD_BACKLIGHT = "CU_LBL_INTERM_RDO_LCD_BACKLIGHT";
        public const string KEY_CU_LBL_INTERM_RDO_REVOLVING_LIGHT = "CU_LBL_INTERM_RDO_REVOLVING_LIGHT";
        public const string KEY_CU_LBL_INTERM_RDO_TOILET_INDICATOR = "CU_LBL_INTERM_RDO_TOILET_INDICATOR";
        public const string KEY_CU_LBL_INTERM_RDO_API_LINK = "CU_LBL_INTERM_RDO_API_LINK";
        /// <summary>
        /// CALLING_NOTES and PAGING_NOTES1 and 2 are unpadded notes keys. The PAGING pair has no
        /// underscore before its digit, unlike the _1 form in the SEL_LIST_ group.
        /// </summary>
        public const string KEY_CU_LBL_INTERM_CALLING_NOTES = "CU_LBL_INTERM_CALLING_NOTES";
        public const string KEY_CU_LBL_INTERM_PAGING_NOTES1 = "CU_LBL_INTERM_PAGING_NOTES1";
        public const string KEY_CU_LBL_INTERM_PAGING_NOTES2 = "CU_LBL_INTERM_PAGING_NOTES2";
        public const string KEY_CU_LBL_INTERM_DETECTION_METHOD = "CU_LBL_INTERM_DETECTION_METHOD";

        /// <summary>
        /// MAKE and BREAK form a pair of RDO_ values. They are followed by three time-unit values,
        /// ZERO, MSEC and SEC, under "CU_LBL_INTERM_RDO_TIME_UNIT_".
        /// </summary>
        public const string KEY_CU_LBL_INTERM_RDO_MAKE = "CU_LBL_INTERM_RDO_MAKE";
        public const string KEY_CU_LBL_INTERM_RDO_BREAK = "CU_LBL_INTERM_RDO_BREAK";
        public const string KEY_CU_LBL_INTERM_CONFIRM_TIME_UNIT = "CU_LBL_INTERM_CONFIRM_TIME_UNIT";
        public const string KEY_CU_LBL_INTERM_RDO_TIME_UNIT_ZERO = "CU_LBL_INTERM_RDO_TIME_UNIT_ZERO";
        public const string KEY_CU_LBL_INTERM_RDO_TIME_UNIT_MSEC = "CU_LBL_INTERM_RDO_TIME_UNIT_MSEC";
        public const string KEY_CU_LBL_INTERM_RDO_TIME_UNIT_SEC = "CU_LBL_INTERM_RDO_TIME_UNIT_SEC";
        /// <summary>
        /// The detection time range has one key per unit, _RANGE_MSEC and _RANGE_SEC. The ZERO unit
        /// above has no range companion.
        /// </summary>
        public const string KEY_CU_LBL_INTERM_DETECTION_TIME = "CU_LBL_INTERM_DETECTION_TIME";
        public const string KEY_CU_LBL_INTERM_DETECTION_TIME_RANGE_MSEC = "CU_LBL_INTERM_DETECTION_TIME_RANGE_MSEC";
        public const string KEY_CU_LBL_INTERM_DETECTION_TIME_RANGE_SEC = "CU_LBL_INTERM_DETECTION_TIME_RANGE_SEC";
        /// <summary>
        /// API_LINK1 and API_LINK2 put the digit directly after the word, so
        /// "CU_LBL_INTERM_API_LINK1" is built as the stem plus "1" with no underscore.
        /// </summary>
        public const string KEY_CU_LBL_INTERM_API_LINK1 = "CU_LBL_INTERM_API_LINK1";
        public const string KEY_CU_LBL_INTERM_API_LINK2 = "CU_LBL_INTERM_API_LINK2";
        /// <summary>
        /// COMMAND and COMMAND_RANGE follow the base-plus-_RANGE pattern.
        /// </summary>
        public const string KEY_CU_LBL_INTERM_COMMAND = "CU_LBL_INTERM_COMMAND";
        public const string KEY_CU_LBL_INTERM_COMMAND_RANGE = "CU_LBL_INTERM_COMMAND_RANGE";
        /// <summary>
        /// The DV and SSA attention keys end in _ATTENTION, unlike the _NOTES suffix used elsewhere
        /// in this group.
        /// </summary>
        public const string KEY_CU_LBL_INTERM_DV_ATTENTION = "CU_LBL_INTERM_DV_ATTENTION";
        public const string KEY_CU_LBL_INTERM_SSA_ATTENTION = "CU_LBL_INTERM_SSA_ATTENTION";

        /// <summary>
        /// The OUTTERM keys start here. The first value ends OUTPUT_SETTING_NO, while the INTERM
        /// counterpart ends INPUT_SETTING_NUMBER, so the two sets differ in more than the IN/OUT
        /// word.
        /// </summary>
        public const string KEY_CU_LBL_OUTTERM_OUTPUT_SETTING_NO = "CU_LBL_OUTTERM_OUTPUT_SETTING_NO";
        public const string KEY_CU_LBL_OUTTERM_TERMINAL_NAME = "CU_LBL_OUTTERM_TERMINAL_NAME";
        public const string KEY_CU_LBL_OUTTERM_SELECT_FUNCTION = "CU_LBL_OUTTERM_SELECT_FUNCTION";
        public const string KEY_CU_LBL_OUTTERM_RDO_FUNCTION_NONE = "CU_LBL_OUTTERM_RDO_FUNCTION_NONE";
        public const string KEY_CU_LBL_OUTTERM_RDO_TRANS_OUTPUT = "CU_LBL_OUTTERM_RDO_TRANS_OUTPUT";
        /// <summary>
        /// RDO_PAGING_AMP_CONTROL and PAGINGAMPCONTROL spell the same words with and without
        /// underscores. They are two distinct values, and a search for one does not find the other.
        /// </summary>
        public const string KEY_CU_LBL_OUTTERM_RDO_PAGING_AMP_CONTROL = "CU_LBL_OUTTERM_RDO_PAGING_AMP_CONTROL";
        public const string KEY_CU_LBL_OUTTERM_PAGINGAMPCONTROL = "CU_LBL_OUTTERM_PAGINGAMPCONTROL";
        public const string KEY_CU_LBL_OUTTERM_RDO_UNLOCK_KEY_LINK = "CU_LBL_OUTTERM_RDO_UNLOCK_KEY_LINK";
        public const string KEY_CU_LBL_OUTTERM_RDO_REVOLVING_LIGHT = "CU_LBL_OUTTERM_RDO_REVOLVING_LIGHT";
        public const string KEY_CU_LBL_OUTTERM_RDO_REVOLVING_LIGHT_NOTES = "CU_LBL_OUTTERM_RDO_REVOLVING_LIGHT_NOTES";
        public const string KEY_CU_LBL_OUTTERM_RDO_TOILET_INDICATOR_LINK = "CU_LBL_OUTTERM_RDO_TOILET_INDICATOR_LINK";
        public const string KEY_CU_LBL_OUTTERM_RDO_SIF_LINK = "CU_LBL_OUTTERM_RDO_SIF_LINK";
        /// <summary>
        /// SIFLINK_NOTES1 to 3 put the digit directly after NOTES, and SIF_EVENT_NODE_NO follows
        /// with the SIF_ stem.
        /// </summary>
        public const string KEY_CU_LBL_OUTTERM_SIFLINK_NOTES1 = "CU_LBL_OUTTERM_SIFLINK_NOTES1";
        public const string KEY_CU_LBL_OUTTERM_SIFLINK_NOTES2 = "CU_LBL_OUTTERM_SIFLINK_NOTES2";
        public const string KEY_CU_LBL_OUTTERM_SIFLINK_NOTES3 = "CU_LBL_OUTTERM_SIFLINK_NOTES3";
        public const string KEY_CU_LBL_OUTTERM_SIF_EVENT_NODE_NO = "CU_LBL_OUTTERM_SIF_EVENT_NODE_NO";

        /// <summary>
        /// The trigger keys cover call send and receive, talk, paging send and receive, monitoring
        /// receive and two LIGHT_ keys, each a separate literal under "CU_LBL_OUTTERM_".
        /// </summary>
        public const string KEY_CU_LBL_OUTTERM_RDO_CALLING_OUTPUT = "CU_LBL_OUTTERM_RDO_CALLING_OUTPUT";
        public const string KEY_CU_LBL_OUTTERM_TRANS_OUTPUT_TRIGGER = "CU_LBL_OUTTERM_TRANS_OUTPUT_TRIGGER";
        public const string KEY_CU_LBL_OUTTERM_REVOLVING_LIGHT_TRIGGER = "CU_LBL_OUTTERM_REVOLVING_LIGHT_TRIGGER";
        public const string KEY_CU_LBL_OUTTERM_CALL_SEND = "CU_LBL_OUTTERM_CALL_SEND";
        public const string KEY_CU_LBL_OUTTERM_CALL_RECEIVE = "CU_LBL_OUTTERM_CALL_RECEIVE";
        public const string KEY_CU_LBL_OUTTERM_TALK = "CU_LBL_OUTTERM_TALK";
        public const string KEY_CU_LBL_OUTTERM_PAGING_SEND = "CU_LBL_OUTTERM_PAGING_SEND";
        public const string KEY_CU_LBL_OUTTERM_PAGING_RECEIVE = "CU_LBL_OUTTERM_PAGING_RECEIVE";
        public const string KEY_CU_LBL_OUTTERM_MONITORING_RECEIVE = "CU_LBL_OUTTERM_MONITORING_RECEIVE";
        public const string KEY_CU_LBL_OUTTERM_LIGHT_CALL_SEND = "CU_LBL_OUTTERM_LIGHT_CALL_SEND";
        public const string KEY_CU_LBL_OUTTERM_LIGHT_TALK = "CU_LBL_OUTTERM_LIGHT_TALK";
        /// <summary>
        /// NORMAL, PRIORITY and URGENT are three separate values. The CA_LBL_INCOM_ and
        /// PA_LBL_PAGESEND_ groups declare their own priority words under other prefixes.
        /// </summary>
        public const string KEY_CU_LBL_OUTTERM_NORMAL = "CU_LBL_OUTTERM_NORMAL";
        public const string KEY_CU_LBL_OUTTERM_PRIORITY = "CU_LBL_OUTTERM_PRIORITY";
        public const string KEY_CU_LBL_OUTTERM_URGENT = "CU_LBL_OUTTERM_URGENT";
        /// <summary>
        /// RECOVERY has an RDO_ pair, LOCAL and CALL. The same two words return under
        /// FU_LBL_TOILETLINK_RECOVERY_RDO_, which is a different stem and so different values.
        /// </summary>
        public const string KEY_CU_LBL_OUTTERM_RECOVERY = "CU_LBL_OUTTERM_RECOVERY";
        public const string KEY_CU_LBL_OUTTERM_RECOVERY_RDO_LOCAL = "CU_LBL_OUTTERM_RECOVERY_RDO_LOCAL";
        public const string KEY_CU_LBL_OUTTERM_RECOVERY_RDO_CALL = "CU_LBL_OUTTERM_RECOVERY_RDO_CALL";

        /// <summary>
        /// OPTION_RELAY_LINK has a NOTES value and an ENABLE/DISABLE pair, and all four start with
        /// "CU_LBL_OUTTERM_OPTION_RELAY_LINK".
        /// </summary>
        public const string KEY_CU_LBL_OUTTERM_OPTION_RELAY_LINK = "CU_LBL_OUTTERM_OPTION_RELAY_LINK";
        public const string KEY_CU_LBL_OUTTERM_OPTION_RELAY_LINK_NOTES = "CU_LBL_OUTTERM_OPTION_RELAY_LINK_NOTES";
        public const string KEY_CU_LBL_OUTTERM_OPTION_RELAY_LINK_RDO_ENABLE = "CU_LBL_OUTTERM_OPTION_RELAY_LINK_RDO_ENABLE";
        public const string KEY_CU_LBL_OUTTERM_OPTION_RELAY_LINK_RDO_DISABLE = "CU_LBL_OUTTERM_OPTION_RELAY_LINK_RDO_DISABLE";
        /// <summary>
        /// The output time units come as ZERO, MSEC, SEC and SEC_VER3, and the range keys as
        /// RANGE_MSEC, RANGE_SEC and RANGE_SEC_VER3. The _VER3 forms are separate values, and
        /// nothing in this class decides whether SEC or SEC_VER3 applies.
        /// </summary>
        public const string KEY_CU_LBL_OUTTERM_OUTPUT_TIME = "CU_LBL_OUTTERM_OUTPUT_TIME";
        public const string KEY_CU_LBL_OUTTERM_OUTPUT_TIME_RDO_ZERO = "CU_LBL_OUTTERM_OUTPUT_TIME_RDO_ZERO";
        public const string KEY_CU_LBL_OUTTERM_OUTPUT_TIME_RDO_MSEC = "CU_LBL_OUTTERM_OUTPUT_TIME_RDO_MSEC";
        public const string KEY_CU_LBL_OUTTERM_OUTPUT_TIME_RDO_SEC = "CU_LBL_OUTTERM_OUTPUT_TIME_RDO_SEC";
        public const string KEY_CU_LBL_OUTTERM_OUTPUT_TIME_RDO_SEC_VER3 = "CU_LBL_OUTTERM_OUTPUT_TIME_RDO_SEC_VER3";
        public const string KEY_CU_LBL_OUTTERM_OUTPUT_TIME_TEXT = "CU_LBL_OUTTERM_OUTPUT_TIME_TEXT";
        public const string KEY_CU_LBL_OUTTERM_OUTPUT_TIME_RANGE_MSEC = "CU_LBL_OUTTERM_OUTPUT_TIME_RANGE_MSEC";
        public const string KEY_CU_LBL_OUTTERM_OUTPUT_TIME_RANGE_SEC = "CU_LBL_OUTTERM_OUTPUT_TIME_RANGE_SEC";
        public const string KEY_CU_LBL_OUTTERM_OUTPUT_TIME_RANGE_SEC_VER3 = "CU_LBL_OUTTERM_OUTPUT_TIME_RANGE_SEC_VER3";
        /// <summary>
        /// The output time notes run NOTES1 to NOTES4 with no underscore before the digit.
        /// </summary>
        public const string KEY_CU_LBL_OUTTERM_OUTPUT_TIME_NOTES1 = "CU_LBL_OUTTERM_OUTPUT_TIME_NOTES1";
        public const string KEY_CU_LBL_OUTTERM_OUTPUT_TIME_NOTES2 = "CU_LBL_OUTTERM_OUTPUT_TIME_NOTES2";
        public const string KEY_CU_LBL_OUTTERM_OUTPUT_TIME_NOTES3 = "CU_LBL_OUTTERM_OUTPUT_TIME_NOTES3";
        public const string KEY_CU_LBL_OUTTERM_OUTPUT_TIME_NOTES4 = "CU_LBL_OUTTERM_OUTPUT_TIME_NOTES4";

        /// <summary>
        /// AUTHENTICATION_KEY has a TEXT value and two notes values. The LOCMES block under FU_
        /// declares its own AUTHENTICATION_KEY with a different stem.
        /// </summary>
        public const string KEY_CU_LBL_OUTTERM_AUTHENTICATION_KEY = "CU_LBL_OUTTERM_AUTHENTICATION_KEY";
        public const string KEY_CU_LBL_OUTTERM_AUTHENTICATION_KEY_TEXT = "CU_LBL_OUTTERM_AUTHENTICATION_KEY_TEXT";
        public const string KEY_CU_LBL_OUTTERM_AUTHENTICATION_KEY_NOTES1 = "CU_LBL_OUTTERM_AUTHENTICATION_KEY_NOTES1";
        public const string KEY_CU_LBL_OUTTERM_AUTHENTICATION_KEY_NOTES2 = "CU_LBL_OUTTERM_AUTHENTICATION_KEY_NOTES2";
        public const string KEY_CU_LBL_OUTTERM_SOUND_SETTING = "CU_LBL_OUTTERM_SOUND_SETTING";
        public const string KEY_CU_LBL_OUTTERM_UNLOCK_SOUND = "CU_LBL_OUTTERM_UNLOCK_SOUND";

        /// <summary>
        /// SOUND_START and SOUND_END sit under OPTION_LINK_, and UNLOCK_SOUND sits directly under
        /// OUTTERM_, so the three sound keys do not share one stem.
        /// </summary>
        public const string KEY_CU_LBL_OUTTERM_OPTION_LINK_SOUND_START = "CU_LBL_OUTTERM_OPTION_LINK_SOUND_START";
        public const string KEY_CU_LBL_OUTTERM_OPTION_LINK_SOUND_END = "CU_LBL_OUTTERM_OPTION_LINK_SOUND_END";
        /// <summary>
        /// These schedule keys follow a shape that recurs under CA_LBL_TRANS_, FU_LBL_CHIME_ and
        /// TS_LBL_SCHEDULE_: weekly, individual, start and end time, an add button and an
        /// individual list title. Each prefix gives separate values, and the TS_ block writes the
        /// words as WEEK and INDIVIDUAL.
        /// </summary>
        public const string KEY_CU_LBL_OUTTERM_SCHEDULE_SETTING = "CU_LBL_OUTTERM_SCHEDULE_SETTING";
        public const string KEY_CU_LBL_OUTTERM_WEEKLY_SCHEDULE = "CU_LBL_OUTTERM_WEEKLY_SCHEDULE";
        public const string KEY_CU_LBL_OUTTERM_INDIVIDUAL_SCHEDULE = "CU_LBL_OUTTERM_INDIVIDUAL_SCHEDULE";
        public const string KEY_CU_LBL_OUTTERM_START_TIME = "CU_LBL_OUTTERM_START_TIME";
        public const string KEY_CU_LBL_OUTTERM_END_TIME = "CU_LBL_OUTTERM_END_TIME";
        public const string KEY_CU_LBL_OUTTERM_OPTION_RELAY_KEY = "CU_LBL_OUTTERM_OPTION_RELAY_KEY";
        public const string KEY_CU_LBL_OUTTERM_BTN_ADD = "CU_LBL_OUTTERM_BTN_ADD";
        public const string KEY_CU_LBL_OUTTERM_INDIVIDUAL_LIST_TITLE = "CU_LBL_OUTTERM_INDIVIDUAL_LIST_TITLE";

        /// <summary>
        /// The CA_ keys start here. The TOF_ keys cover the sensor function, the call detect
        /// interval and the call sensitivity, each without a _RANGE companion.
        /// </summary>
        public const string KEY_CA_LBL_CALL_BUTTON_CHANGE_NOTES = "CA_LBL_CALL_BUTTON_CHANGE_NOTES";
        public const string KEY_CA_LBL_TOF_SENSOR_FUNC = "CA_LBL_TOF_SENSOR_FUNC";
        public const string KEY_CA_LBL_TOF_CALL_DETECT_INTERVAL = "CA_LBL_TOF_CALL_DETECT_INTERVAL";
        public const string KEY_CA_LBL_TOF_CALL_SENSITIVE = "CA_LBL_TOF_CALL_SENSITIVE";

        /// <summary>
        /// DOORGROUP has an INPUT_SETTING_NO key and an RS_CAUTION key. Compare
        /// SEL_LINK_RS_CAUTION_1, which is a separate value with a number.
        /// </summary>
        public const string KEY_CA_LBL_DOORGROUP_INPUT_SETTING_NO = "CA_LBL_DOORGROUP_INPUT_SETTING_NO";
        public const string KEY_CA_LBL_DOORGROUP_RS_CAUTION = "CA_LBL_DOORGROUP_RS_CAUTION";

        /// <summary>
        /// These two values use the CA_CMB_ stem rather than CA_LBL_, so a prefix filter on
        /// "CA_LBL_TRANS_" leaves them out.
        /// </summary>
        public const string KEY_CA_CMB_TRANS_CALL_BUTTON = "CA_CMB_TRANS_CALL_BUTTON";
        public const string KEY_CA_CMB_TRANS_BODY_OPERATE = "CA_CMB_TRANS_BODY_OPERATE";

        /// <summary>
        /// The call mode has three RDO_ values: NORMAL, TIMER_LINK and SCHEDULE_LINK. TIMER_LINK
        /// also heads its own block of keys below, and so does the schedule setting.
        /// </summary>
        public const string KEY_CA_LBL_TRANS_INPUT_SETTING_NO = "CA_LBL_TRANS_INPUT_SETTING_NO";
        public const string KEY_CA_LBL_TRANS_CALL_MODE = "CA_LBL_TRANS_CALL_MODE";
        public const string KEY_CA_LBL_TRANS_CALL_MODE_RDO_NORMAL = "CA_LBL_TRANS_CALL_MODE_RDO_NORMAL";
        public const string KEY_CA_LBL_TRANS_CALL_MODE_RDO_TIMER_LINK = "CA_LBL_TRANS_CALL_MODE_RDO_TIMER_LINK";
        public const string KEY_CA_LBL_TRANS_CALL_MODE_RDO_SCHEDULE_LINK = "CA_LBL_TRANS_CALL_MODE_RDO_SCHEDULE_LINK";
        public const string KEY_CA_LBL_TRANS_CALL_SOUND = "CA_LBL_TRANS_CALL_SOUND";
        public const string KEY_CA_LBL_TRANS_CALL_TIME = "CA_LBL_TRANS_CALL_TIME";
        public const string KEY_CA_LBL_TRANS_CALL_COUNT = "CA_LBL_TRANS_CALL_COUNT";
        public const string KEY_CA_LBL_TRANS_CALL_TARGET = "CA_LBL_TRANS_CALL_TARGET";
        public const string KEY_CA_LBL_TRANS_NORMAL_MODE = "CA_LBL_TRANS_NORMAL_MODE";
        public const string KEY_CA_LBL_TRANS_CALL_GROUP_NO = "CA_LBL_TRANS_CALL_GROUP_NO";
        public const string KEY_CA_LBL_TRANS_PRIORITY = "CA_LBL_TRANS_PRIORITY";
        /// <summary>
        /// TIMER_LINK has GROUP_NO, TIME and TIME_RANGE keys, each starting with
        /// "CA_LBL_TRANS_TIMER_LINK".
        /// </summary>
        public const string KEY_CA_LBL_TRANS_TIMER_LINK = "CA_LBL_TRANS_TIMER_LINK";
        public const string KEY_CA_LBL_TRANS_TIMER_LINK_GROUP_NO = "CA_LBL_TRANS_TIMER_LINK_GROUP_NO";
        public const string KEY_CA_LBL_TRANS_TIMER_LINK_TIME = "CA_LBL_TRANS_TIMER_LINK_TIME";
        /// <summary>
        /// There are two range keys for the timer link time, the second with a _FOR_JATE suffix.
        /// The longer value starts with the shorter, and this class does not say which one applies
        /// when.
        /// </summary>
        public const string KEY_CA_LBL_TRANS_TIMER_LINK_TIME_RANGE = "CA_LBL_TRANS_TIMER_LINK_TIME_RANGE";
        public const string KEY_CA_LBL_TRANS_TIMER_LINK_TIME_RANGE_FOR_JATE = "CA_LBL_TRANS_TIMER_LINK_TIME_RANGE_FOR_JATE";
        public const string KEY_CA_LBL_TRANS_SCHEDULE_SETTING = "CA_LBL_TRANS_SCHEDULE_SETTING";
        public const string KEY_CA_LBL_TRANS_WEEKLY_SCHEDULE = "CA_LBL_TRANS_WEEKLY_SCHEDULE";
        public const string KEY_CA_LBL_TRANS_INDIVIDUAL_SCHEDULE = "CA_LBL_TRANS_INDIVIDUAL_SCHEDULE";
        public const string KEY_CA_LBL_TRANS_START_TIME = "CA_LBL_TRANS_START_TIME";
        public const string KEY_CA_LBL_TRANS_END_TIME = "CA_LBL_TRANS_END_TIME";
        public const string KEY_CA_LBL_TRANS_CALL_GROUP = "CA_LBL_TRANS_CALL_GROUP";
        public const string KEY_CA_LBL_TRANS_BTN_ADD = "CA_LBL_TRANS_BTN_ADD";
        public const string KEY_CA_LBL_TRANS_INDIVIDUAL_LIST_TITLE = "CA_LBL_TRANS_INDIVIDUAL_LIST_TITLE";
        /// <summary>
        /// COMMON_SETTING is followed by the talking and error sounds and by CALL_REOPEN with an
        /// ENABLE/DISABLE pair. CALL_BUTTON closes the block and is distinct from the
        /// CA_CMB_TRANS_CALL_BUTTON value above.
        /// </summary>
        public const string KEY_CA_LBL_TRANS_COMMON_SETTING = "CA_LBL_TRANS_COMMON_SETTING";
        public const string KEY_CA_LBL_TRANS_TALKING_SOUND = "CA_LBL_TRANS_TALKING_SOUND";
        public const string KEY_CA_LBL_TRANS_ERROR_SOUND = "CA_LBL_TRANS_ERROR_SOUND";
        public const string KEY_CA_LBL_TRANS_CALL_REOPEN = "CA_LBL_TRANS_CALL_REOPEN";
        public const string KEY_CA_LBL_TRANS_CALL_REOPEN_RDO_ENABLE = "CA_LBL_TRANS_CALL_REOPEN_RDO_ENABLE";
        public const string KEY_CA_LBL_TRANS_CALL_REOPEN_RDO_DISABLE = "CA_LBL_TRANS_CALL_REOPEN_RDO_DISABLE";
        public const string KEY_CA_LBL_TRANS_CALL_BUTTON = "CA_LBL_TRANS_CALL_BUTTON";

        /// <summary>
        /// The INCOM keys start here. AUTO_ANSWER uses an ON/OFF pair, where most pairs elsewhere
        /// use YES/NO or ENABLE/DISABLE.
        /// </summary>
        public const string KEY_CA_LBL_INCOM_INDIVIDUAL_SETTING = "CA_LBL_INCOM_INDIVIDUAL_SETTING";
        public const string KEY_CA_LBL_INCOM_AUTO_ANSWER = "CA_LBL_INCOM_AUTO_ANSWER";
        public const string KEY_CA_LBL_INCOM_AUTO_ANSWER_RDO_ON = "CA_LBL_INCOM_AUTO_ANSWER_RDO_ON";
        public const string KEY_CA_LBL_INCOM_AUTO_ANSWER_RDO_OFF = "CA_LBL_INCOM_AUTO_ANSWER_RDO_OFF";
        /// <summary>
        /// RINGING_COUNT and CALL_TONE each appear three ways: with _CALLBTN, with _CONTACT_INPUT
        /// and bare. The bare form is a leading substring of the other two, so
        /// "CA_LBL_INCOM_CALL_TONE" with StartsWith matches three fields.
        /// </summary>
        public const string KEY_CA_LBL_INCOM_RINGING_COUNT_CALLBTN = "CA_LBL_INCOM_RINGING_COUNT_CALLBTN";
        public const string KEY_CA_LBL_INCOM_RINGING_COUNT_CONTACT_INPUT = "CA_LBL_INCOM_RINGING_COUNT_CONTACT_INPUT";
        public const string KEY_CA_LBL_INCOM_CALL_RECEPT_TONE = "CA_LBL_INCOM_CALL_RECEPT_TONE";
        public const string KEY_CA_LBL_INCOM_RINGING_COUNT = "CA_LBL_INCOM_RINGING_COUNT";
        public const string KEY_CA_LBL_INCOM_CALL_TONE_CALLBTN = "CA_LBL_INCOM_CALL_TONE_CALLBTN";
        public const string KEY_CA_LBL_INCOM_CALL_TONE_CONTACT_INPUT = "CA_LBL_INCOM_CALL_TONE_CONTACT_INPUT";
        public const string KEY_CA_LBL_INCOM_NORMAL = "CA_LBL_INCOM_NORMAL";
        public const string KEY_CA_LBL_INCOM_CALL_TONE = "CA_LBL_INCOM_CALL_TONE";
        /// <summary>
        /// IPCALL_PRIORITY is the one priority key in the INCOM block, and it ends with the word
        /// PRIORITY rather than holding a NORMAL/URGENT pair.
        /// </summary>
        public const string KEY_CA_LBL_INCOM_IPCALL_PRIORITY = "CA_LBL_INCOM_IPCALL_PRIORITY";

        /// <summary>
        /// The PA_ keys start here. Send time and wait time each have a _RANGE companion. The
        /// urgent call function has an ENABLE/DISABLE pair, and the paging lock has a YES/NO pair.
        /// </summary>
        public const string KEY_PA_LBL_BASE_PAGING_SEND_TIME = "PA_LBL_BASE_PAGING_SEND_TIME";
        public const string KEY_PA_LBL_BASE_PAGING_SEND_TIME_RANGE = "PA_LBL_BASE_PAGING_SEND_TIME_RANGE";
        public const string KEY_PA_LBL_BASE_PAGING_WAIT_TIME = "PA_LBL_BASE_PAGING_WAIT_TIME";
        public const string KEY_PA_LBL_BASE_PAGING_WAIT_TIME_RANGE = "PA_LBL_BASE_PAGING_WAIT_TIME_RANGE";
        public const string KEY_PA_LBL_BASE_URGENT_CALL_FUNC = "PA_LBL_BASE_URGENT_CALL_FUNC";
        public const string KEY_PA_LBL_BASE_URGENT_CALL_FUNC_RDO_ENABLE = "PA_LBL_BASE_URGENT_CALL_FUNC_RDO_ENABLE";
        public const string KEY_PA_LBL_BASE_URGENT_CALL_FUNC_RDO_DISABLE = "PA_LBL_BASE_URGENT_CALL_FUNC_RDO_DISABLE";
        public const string KEY_PA_LBL_BASE_PAGING_LOCK = "PA_LBL_BASE_PAGING_LOCK";
        public const string KEY_PA_LBL_BASE_PAGING_LOCK_RDO_YES = "PA_LBL_BASE_PAGING_LOCK_RDO_YES";
        public const string KEY_PA_LBL_BASE_PAGING_LOCK_RDO_NO = "PA_LBL_BASE_PAGING_LOCK_RDO_NO";
        /// <summary>
        /// ALLPAGING_NOTES runs ALL and PAGING together with no underscore, unlike the ALL_PAGING
        /// in DS_LBL_SHORT_RDO_ALL_PAGING.
        /// </summary>
        public const string KEY_PA_LBL_ALLPAGING_NOTES = "PA_LBL_ALLPAGING_NOTES";

        /// <summary>
        /// The PAGESEND keys cover an attention message, the input number, a target with ALL and
        /// GROUP, a priority with NORMAL and URGENT, a file name and a ringing count.
        /// </summary>
        public const string KEY_PA_LBL_PAGESEND_ATTENTION_MSG = "PA_LBL_PAGESEND_ATTENTION_MSG";
        public const string KEY_PA_LBL_PAGESEND_INPUT_SETTING_NO = "PA_LBL_PAGESEND_INPUT_SETTING_NO";
        public const string KEY_PA_LBL_PAGESEND_PAGING_TARGET = "PA_LBL_PAGESEND_PAGING_TARGET";
        public const string KEY_PA_LBL_PAGESEND_PAGING_TARGET_RDO_ALL = "PA_LBL_PAGESEND_PAGING_TARGET_RDO_ALL";
        public const string KEY_PA_LBL_PAGESEND_PAGING_TARGET_RDO_GROUP = "PA_LBL_PAGESEND_PAGING_TARGET_RDO_GROUP";
        public const string KEY_PA_LBL_PAGESEND_PRIORITY = "PA_LBL_PAGESEND_PRIORITY";
        public const string KEY_PA_LBL_PAGESEND_PRIORITY_RDO_NORMAL = "PA_LBL_PAGESEND_PRIORITY_RDO_NORMAL";
        public const string KEY_PA_LBL_PAGESEND_PRIORITY_RDO_URGENT = "PA_LBL_PAGESEND_PRIORITY_RDO_URGENT";
        public const string KEY_PA_LBL_PAGESEND_FILE_NAME = "PA_LBL_PAGESEND_FILE_NAME";
        public const string KEY_PA_LBL_PAGESEND_RINGING_COUNT = "PA_LBL_PAGESEND_RINGING_COUNT";

        /// <summary>
        /// The FU_ keys start here. The ELECTKEY value is a leading substring of its _UNLOCK_KEY
        /// companion.
        /// </summary>
        public const string KEY_FU_LBL_ELECTKEY_UNLOCKOPE = "FU_LBL_ELECTKEY_UNLOCKOPE";
        public const string KEY_FU_LBL_ELECTKEY_UNLOCKOPE_UNLOCK_KEY = "FU_LBL_ELECTKEY_UNLOCKOPE_UNLOCK_KEY";
        public const string KEY_FU_LBL_PAGING_NOTICE_TONE_KIND = "FU_LBL_PAGING_NOTICE_TONE_KIND";
        /// <summary>
        /// The NWCAM_ keys mix labels, a registration button, three _RANGE keys for ID, password
        /// and call number, event notes, a call terminal, event sounds and a topic delete key.
        /// </summary>
        public const string KEY_FU_LBL_NWCAM_PROFILE_SETTING = "FU_LBL_NWCAM_PROFILE_SETTING";
        public const string KEY_FU_LBL_NWCAM_EVENT = "FU_LBL_NWCAM_EVENT";
        public const string KEY_FU_LBL_NWCAM_BTN_EVENT_REGISTRATION = "FU_LBL_NWCAM_BTN_EVENT_REGISTRATION";
        public const string KEY_FU_LBL_NWCAM_ID_RANGE = "FU_LBL_NWCAM_ID_RANGE";
        public const string KEY_FU_LBL_NWCAM_PASS_RANGE = "FU_LBL_NWCAM_PASS_RANGE";
        public const string KEY_FU_LBL_NWCAM_CALL_NUMBER_RANGE = "FU_LBL_NWCAM_CALL_NUMBER_RANGE";
        public const string KEY_FU_LBL_NWCAM_EVENT_NOTES = "FU_LBL_NWCAM_EVENT_NOTES";
        public const string KEY_FU_LBL_NWCAM_CALL_TERMINAL = "FU_LBL_NWCAM_CALL_TERMINAL";
        public const string KEY_FU_LBL_NWCAM_EVENT_SOUND = "FU_LBL_NWCAM_EVENT_SOUND";
        public const string KEY_FU_LBL_NWCAM_EVENT_SOUND_COUNT = "FU_LBL_NWCAM_EVENT_SOUND_COUNT";
        public const string KEY_FU_LBL_NWCAM_TOPIC_DELETE = "FU_LBL_NWCAM_TOPIC_DELETE";
        /// <summary>
        /// TOILETCALL_SETTING1 to 3 put the digit directly after SETTING with no underscore.
        /// </summary>
        public const string KEY_FU_LBL_TOILETCALL_SETTING1 = "FU_LBL_TOILETCALL_SETTING1";
        public const string KEY_FU_LBL_TOILETCALL_SETTING2 = "FU_LBL_TOILETCALL_SETTING2";
        public const string KEY_FU_LBL_TOILETCALL_SETTING3 = "FU_LBL_TOILETCALL_SETTING3";
        /// <summary>
        /// TOILETCALL_IPV4 and TOILETCALL_IPV4_ADDRESS are two values, the first a leading
        /// substring of the second, and the IPV6 pair has the same shape.
        /// </summary>
        public const string KEY_FU_LBL_TOILETCALL_IPV4 = "FU_LBL_TOILETCALL_IPV4";
        public const string KEY_FU_LBL_TOILETCALL_IPV6 = "FU_LBL_TOILETCALL_IPV6";
        public const string KEY_FU_LBL_TOILETCALL_DELETE = "FU_LBL_TOILETCALL_DELETE";
        public const string KEY_FU_LBL_TOILETCALL_RESTORATION_SETTING = "FU_LBL_TOILETCALL_RESTORATION_SETTING";
        public const string KEY_FU_LBL_TOILETCALL_CONTACT_INPUT = "FU_LBL_TOILETCALL_CONTACT_INPUT";
        public const string KEY_FU_LBL_TOILETCALL_CONSECUTIVE_NO = "FU_LBL_TOILETCALL_CONSECUTIVE_NO";
        public const string KEY_FU_LBL_TOILETCALL_IPV4_ADDRESS = "FU_LBL_TOILETCALL_IPV4_ADDRESS";
        public const string KEY_FU_LBL_TOILETCALL_IPV6_ADDRESS = "FU_LBL_TOILETCALL_IPV6_ADDRESS";


        /// <summary>
        /// The mail server keys start here. SMTP_ENCRYPTION has a GUIDE and three RDO_ values,
        /// NONE, TLS and STARTTLS. "…_RDO_SMTP_ENCRYPTION_TLS" is not a leading substring of the
        /// STARTTLS value, because START comes first in that one.
        /// </summary>
        public const string KEY_FU_LBL_MAIL_SERVER = "FU_LBL_MAIL_SERVER";
        public const string KEY_FU_LBL_MAIL_SERVER_NAME = "FU_LBL_MAIL_SERVER_NAME";
        public const string KEY_FU_LBL_MAIL_SERVER_PORT_NO = "FU_LBL_MAIL_SERVER_PORT_NO";
        public const string KEY_FU_LBL_MAIL_SMTP_ENCRYPTION = "FU_LBL_MAIL_SMTP_ENCRYPTION";
        public const string KEY_FU_LBL_MAIL_SMTP_ENCRYPTION_GUIDE = "FU_LBL_MAIL_SMTP_ENCRYPTION_GUIDE";
        public const string KEY_FU_LBL_MAIL_RDO_SMTP_ENCRYPTION_NONE = "FU_LBL_MAIL_RDO_SMTP_ENCRYPTION_NONE";
        public const string KEY_FU_LBL_MAIL_RDO_SMTP_ENCRYPTION_TLS = "FU_LBL_MAIL_RDO_SMTP_ENCRYPTION_TLS";
        public const string KEY_FU_LBL_MAIL_RDO_SMTP_ENCRYPTION_STARTTLS = "FU_LBL_MAIL_RDO_SMTP_ENCRYPTION_STARTTLS";
        /// <summary>
        /// AUTHEN, SMTP_AUTHEN, AUTHEN_MODE, AUTHEN_ID and AUTHEN_PASS are five values.
        /// "FU_LBL_MAIL_AUTHEN" is a leading substring of three of them, but not of SMTP_AUTHEN.
        /// </summary>
        public const string KEY_FU_LBL_MAIL_AUTHEN = "FU_LBL_MAIL_AUTHEN";
        public const string KEY_FU_LBL_MAIL_SMTP_AUTHEN = "FU_LBL_MAIL_SMTP_AUTHEN";
        public const string KEY_FU_LBL_MAIL_AUTHEN_MODE = "FU_LBL_MAIL_AUTHEN_MODE";
        public const string KEY_FU_LBL_MAIL_AUTHEN_ID = "FU_LBL_MAIL_AUTHEN_ID";
        public const string KEY_FU_LBL_MAIL_AUTHEN_PASS = "FU_LBL_MAIL_AUTHEN_PASS";
        public const string KEY_FU_LBL_MAIL_SUBMITADD = "FU_LBL_MAIL_SUBMITADD";
        /// <summary>
        /// The address keys run from _1 to _10 without zero padding, so "FU_LBL_MAIL_SUBMITADD_1"
        /// is a leading substring of "FU_LBL_MAIL_SUBMITADD_10". A StartsWith test on the _1 value
        /// matches both, while Equals matches only one.
        /// </summary>
        public const string KEY_FU_LBL_MAIL_SUBMITADD_1 = "FU_LBL_MAIL_SUBMITADD_1";
        public const string KEY_FU_LBL_MAIL_SUBMITADD_2 = "FU_LBL_MAIL_SUBMITADD_2";
        public const string KEY_FU_LBL_MAIL_SUBMITADD_3 = "FU_LBL_MAIL_SUBMITADD_3";
        public const string KEY_FU_LBL_MAIL_SUBMITADD_4 = "FU_LBL_MAIL_SUBMITADD_4";
        public const string KEY_FU_LBL_MAIL_SUBMITADD_5 = "FU_LBL_MAIL_SUBMITADD_5";
        public const string KEY_FU_LBL_MAIL_SUBMITADD_6 = "FU_LBL_MAIL_SUBMITADD_6";
        public const string KEY_FU_LBL_MAIL_SUBMITADD_7 = "FU_LBL_MAIL_SUBMITADD_7";
        public const string KEY_FU_LBL_MAIL_SUBMITADD_8 = "FU_LBL_MAIL_SUBMITADD_8";
        public const string KEY_FU_LBL_MAIL_SUBMITADD_9 = "FU_LBL_MAIL_SUBMITADD_9";
        public const string KEY_FU_LBL_MAIL_SUBMITADD_10 = "FU_LBL_MAIL_SUBMITADD_10";
        /// <summary>
        /// SUBMITADD_ADMIN follows the numbered addresses and is the only one here ending in a word
        /// instead of a number.
        /// </summary>
        public const string KEY_FU_LBL_MAIL_SUBMITADD_ADMIN = "FU_LBL_MAIL_SUBMITADD_ADMIN";
        /// <summary>
        /// SUBMITTRIGGER and SUBMITTRIGGER_TRIGGER precede a numbered _1 to _10 set. That set has
        /// the same unpadded form and the same _1 and _10 prefix overlap as the address keys above.
        /// </summary>
        public const string KEY_FU_LBL_MAIL_SUBMITTRIGGER = "FU_LBL_MAIL_SUBMITTRIGGER";
        public const string KEY_FU_LBL_MAIL_SUBMITTRIGGER_TRIGGER = "FU_LBL_MAIL_SUBMITTRIGGER_TRIGGER";
        public const string KEY_FU_LBL_MAIL_SUBMITTRIGGER_1 = "FU_LBL_MAIL_SUBMITTRIGGER_1";
        public const string KEY_FU_LBL_MAIL_SUBMITTRIGGER_2 = "FU_LBL_MAIL_SUBMITTRIGGER_2";
        public const string KEY_FU_LBL_MAIL_SUBMITTRIGGER_3 = "FU_LBL_MAIL_SUBMITTRIGGER_3";
        public const string KEY_FU_LBL_MAIL_SUBMITTRIGGER_4 = "FU_LBL_MAIL_SUBMITTRIGGER_4";
        public const string KEY_FU_LBL_MAIL_SUBMITTRIGGER_5 = "FU_LBL_MAIL_SUBMITTRIGGER_5";
        public const string KEY_FU_LBL_MAIL_SUBMITTRIGGER_6 = "FU_LBL_MAIL_SUBMITTRIGGER_6";
        public const string KEY_FU_LBL_MAIL_SUBMITTRIGGER_7 = "FU_LBL_MAIL_SUBMITTRIGGER_7";
        public const string KEY_FU_LBL_MAIL_SUBMITTRIGGER_8 = "FU_LBL_MAIL_SUBMITTRIGGER_8";
        public const string KEY_FU_LBL_MAIL_SUBMITTRIGGER_9 = "FU_LBL_MAIL_SUBMITTRIGGER_9";
        public const string KEY_FU_LBL_MAIL_SUBMITTRIGGER_10 = "FU_LBL_MAIL_SUBMITTRIGGER_10";
        /// <summary>
        /// SEND_TEST is a label, and the button on the next line uses FU_BTN_ instead of FU_LBL_,
        /// so it falls outside a filter on "FU_LBL_".
        /// </summary>
        public const string KEY_FU_LBL_MAIL_SEND_TEST = "FU_LBL_MAIL_SEND_TEST";
        public const string KEY_FU_BTN_MAIL_SEND = "FU_BTN_MAIL_SEND";
        public const string KEY_FU_LBL_MAIL_SEND_COMMENT1 = "FU_LBL_MAIL_SEND_COMMENT1";
        public const string KEY_FU_LBL_MAIL_SEND_COMMENT_SOFT1 = "FU_LBL_MAIL_SEND_COMMENT_SOFT1";
        /// <summary>
        /// The call triggers come in a send form and a _RECV form for NORMAL, PRIORITY and URGENT.
        /// The URGENT pair on the next lines is declared without the KEY_ prefix.
        /// </summary>
        public const string KEY_FU_LBL_MAIL_SUBMITTRIGGER_NORMAL_CALL = "FU_LBL_MAIL_SUBMITTRIGGER_NORMAL_CALL";
        public const string KEY_FU_LBL_MAIL_SUBMITTRIGGER_NORMAL_CALL_RECV = "FU_LBL_MAIL_SUBMITTRIGGER_NORMAL_CALL_RECV";
        public const string KEY_FU_LBL_MAIL_SUBMITTRIGGER_PRIORITY_CALL = "FU_LBL_MAIL_SUBMITTRIGGER_PRIORITY_CALL";
        public const string KEY_FU_LBL_MAIL_SUBMITTRIGGER_PRIORITY_CALL_RECV = "FU_LBL_MAIL_SUBMITTRIGGER_PRIORITY_CALL_RECV";
        /// <summary>
        /// These two field names carry no KEY_ prefix, so each name equals its value. Code refers
        /// to SSConstLanguage.FU_LBL_MAIL_SUBMITTRIGGER_URGENT_CALL, and a search for a
        /// KEY_-prefixed name with the same words finds nothing.
        /// </summary>
        public const string FU_LBL_MAIL_SUBMITTRIGGER_URGENT_CALL = "FU_LBL_MAIL_SUBMITTRIGGER_URGENT_CALL";
        public const string FU_LBL_MAIL_SUBMITTRIGGER_URGENT_CALL_RECV = "FU_LBL_MAIL_SUBMITTRIGGER_URGENT_CALL_RECV";
        public const string KEY_FU_LBL_MAIL_SUBMITTRIGGER_UNLOCK_STATE_NOTIFY = "FU_LBL_MAIL_SUBMITTRIGGER_UNLOCK_STATE_NOTIFY";
        /// <summary>
        /// The RESTORED_NOTIFY keys end in LIGHT and TOILET and share a stem, unlike
        /// UNLOCK_STATE_NOTIFY on the line above, which puts NOTIFY last.
        /// </summary>
        public const string KEY_FU_LBL_MAIL_SUBMITTRIGGER_RESTORED_NOTIFY_LIGHT = "FU_LBL_MAIL_SUBMITTRIGGER_RESTORED_NOTIFY_LIGHT";
        public const string KEY_FU_LBL_MAIL_SUBMITTRIGGER_RESTORED_NOTIFY_TOILET = "FU_LBL_MAIL_SUBMITTRIGGER_RESTORED_NOTIFY_TOILET";
        /// <summary>
        /// The failure triggers here name call, data link, device and application restart, SD card,
        /// storage and recording-full cases. Each is its own literal under
        /// "FU_LBL_MAIL_SUBMITTRIGGER_".
        /// </summary>
        public const string KEY_FU_LBL_MAIL_SUBMITTRIGGER_CALL_FAIL = "FU_LBL_MAIL_SUBMITTRIGGER_CALL_FAIL";
        public const string KEY_FU_LBL_MAIL_SUBMITTRIGGER_DATALINK_ERROR = "FU_LBL_MAIL_SUBMITTRIGGER_DATALINK_ERROR";
        public const string KEY_FU_LBL_MAIL_SUBMITTRIGGER_DEVICE_RESTART = "FU_LBL_MAIL_SUBMITTRIGGER_DEVICE_RESTART";
        public const string KEY_FU_LBL_MAIL_SUBMITTRIGGER_APP_RESTART = "FU_LBL_MAIL_SUBMITTRIGGER_APP_RESTART";
        public const string KEY_FU_LBL_MAIL_SUBMITTRIGGER_SD_CARD_ERROR = "FU_LBL_MAIL_SUBMITTRIGGER_SD_CARD_ERROR";
        public const string KEY_FU_LBL_MAIL_SUBMITTRIGGER_STORAGE_ERROR = "FU_LBL_MAIL_SUBMITTRIGGER_STORAGE_ERROR";
        public const string KEY_FU_LBL_MAIL_SUBMITTRIGGER_REC_FULL = "FU_LBL_MAIL_SUBMITTRIGGER_REC_FULL";
        /// <summary>
        /// LINE_SUPERVISION and FAILURE_SUPERVISION each have NORMAL and ABNORMAL values.
        /// "…_NORMAL" is not a substring of "…_ABNORMAL" at the same position, so a prefix match on
        /// one does not find the other.
        /// </summary>
        public const string KEY_FU_LBL_MAIL_SUBMITTRIGGER_LINE_SUPERVISION_NORMAL = "FU_LBL_MAIL_SUBMITTRIGGER_LINE_SUPERVISION_NORMAL";
        public const string KEY_FU_LBL_MAIL_SUBMITTRIGGER_LINE_SUPERVISION_ABNORMAL = "FU_LBL_MAIL_SUBMITTRIGGER_LINE_SUPERVISION_ABNORMAL";
        public const string KEY_FU_LBL_MAIL_SUBMITTRIGGER_FAILURE_SUPERVISION_NORMAL = "FU_LBL_MAIL_SUBMITTRIGGER_FAILURE_SUPERVISION_NORMAL";
        public const string KEY_FU_LBL_MAIL_SUBMITTRIGGER_FAILURE_SUPERVISION_ABNORMAL = "FU_LBL_MAIL_SUBMITTRIGGER_FAILURE_SUPERVISION_ABNORMAL";
        /// <summary>
        /// SEND_LOG_SETTING and SEND_LOG_SUBJECT sit directly under FU_LBL_MAIL_, while the three
        /// SEND_LOG keys between them sit under SUBMITTRIGGER_, so the send-log keys do not share a
        /// single stem.
        /// </summary>
        public const string KEY_FU_LBL_MAIL_SEND_LOG_SETTING = "FU_LBL_MAIL_SEND_LOG_SETTING";
        public const string KEY_FU_LBL_MAIL_SUBMITTRIGGER_SEND_LOG = "FU_LBL_MAIL_SUBMITTRIGGER_SEND_LOG";
        public const string KEY_FU_LBL_MAIL_SUBMITTRIGGER_SEND_LOG_TIME = "FU_LBL_MAIL_SUBMITTRIGGER_SEND_LOG_TIME";
        public const string KEY_FU_LBL_MAIL_SUBMITTRIGGER_SEND_LOG_INTERVAL = "FU_LBL_MAIL_SUBMITTRIGGER_SEND_LOG_INTERVAL";
        public const string KEY_FU_LBL_MAIL_SEND_LOG_SUBJECT = "FU_LBL_MAIL_SEND_LOG_SUBJECT";

        /// <summary>
        /// SUBMITTRIGGER_CHAR_CODE here and OTHER_CHAR_CODE in the next block are distinct values
        /// with the same final words.
        /// </summary>
        public const string KEY_FU_LBL_MAIL_SUBMITTRIGGER_CHAR_CODE = "FU_LBL_MAIL_SUBMITTRIGGER_CHAR_CODE";
        public const string KEY_FU_LBL_MAIL_SUBMITTRIGGER_SUBJECT = "FU_LBL_MAIL_SUBMITTRIGGER_SUBJECT";
        public const string KEY_FU_LBL_MAIL_SUBMITTRIGGER_ADDRESS = "FU_LBL_MAIL_SUBMITTRIGGER_ADDRESS";

        public const string KEY_FU_LBL_MAIL_OTHER = "FU_LBL_MAIL_OTHER";
        public const string KEY_FU_LBL_MAIL_OTHER_CHAR_CODE = "FU_LBL_MAIL_OTHER_CHAR_CODE";
        /// <summary>
        /// FILE_ATTACH has YES, NO and ATTENTION values, each starting with
        /// "FU_LBL_MAIL_OTHER_FILE_ATTACH".
        /// </summary>
        public const string KEY_FU_LBL_MAIL_OTHER_FILE_ATTACH = "FU_LBL_MAIL_OTHER_FILE_ATTACH";
        public const string KEY_FU_LBL_MAIL_OTHER_FILE_ATTACH_YES = "FU_LBL_MAIL_OTHER_FILE_ATTACH_YES";
        public const string KEY_FU_LBL_MAIL_OTHER_FILE_ATTACH_NO = "FU_LBL_MAIL_OTHER_FILE_ATTACH_NO";
        public const string KEY_FU_LBL_MAIL_OTHER_FILE_ATTACH_ATTENTION = "FU_LBL_MAIL_OTHER_FILE_ATTACH_ATTENTION";
        /// <summary>
        /// This is another field without the KEY_ prefix; its name and its value are both
        /// "FU_LBL_MAIL_OTHER_ATTACH_FILE_NAME". It puts ATTACH before FILE, while its neighbours
        /// read FILE_ATTACH, so it is not matched by their stem.
        /// </summary>
        public const string FU_LBL_MAIL_OTHER_ATTACH_FILE_NAME = "FU_LBL_MAIL_OTHER_ATTACH_FILE_NAME";
        public const string KEY_FU_LBL_MAIL_OTHER_ONLY_DOORPHONE_WITH_CAMERA = "FU_LBL_MAIL_OTHER_ONLY_DOORPHONE_WITH_CAMERA";

        /// <summary>
        /// CGI has a USE/NOT_USE pair. "FU_LBL_CGI_RDO_USE" is not a leading substring of
        /// "FU_LBL_CGI_RDO_NOT_USE", so a prefix match keeps them apart.
        /// </summary>
        public const string KEY_FU_LBL_CGI_USE_CGI = "FU_LBL_CGI_USE_CGI";
        public const string KEY_FU_LBL_CGI_RDO_USE = "FU_LBL_CGI_RDO_USE";
        public const string KEY_FU_LBL_CGI_RDO_NOT_USE = "FU_LBL_CGI_RDO_NOT_USE";

        /// <summary>
        /// USE_SIF and USE_SIP_URI_FORMAT are separate labels. The USE/NOT_USE pair that follows
        /// has the same shape as the CGI pair.
        /// </summary>
        public const string KEY_FU_LBL_SIF_USE_SIF = "FU_LBL_SIF_USE_SIF";
        public const string KEY_FU_LBL_SIF_USE_SIP_URI_FORMAT = "FU_LBL_SIF_USE_SIP_URI_FORMAT";
        public const string KEY_FU_LBL_SIF_RDO_USE = "FU_LBL_SIF_RDO_USE";
        public const string KEY_FU_LBL_SIF_RDO_NOT_USE = "FU_LBL_SIF_RDO_NOT_USE";

        public const string KEY_FU_LBL_SIF_TRANS_SETTING = "FU_LBL_SIF_TRANS_SETTING";
        /// <summary>
        /// The trans setting notes run 1 to 7 under FU_LBL_SIF_TRANS_SETTING_NOTES_. The eighth
        /// note is declared with another stem, FU_LBL_SIF_SEND_COMMENT_SOFT_NOTES_8, so building
        /// the first stem plus 8 gives a value no field holds.
        /// </summary>
        public const string KEY_FU_LBL_SIF_TRANS_SETTING_NOTES_1 = "FU_LBL_SIF_TRANS_SETTING_NOTES_1";
        public const string KEY_FU_LBL_SIF_TRANS_SETTING_NOTES_2 = "FU_LBL_SIF_TRANS_SETTING_NOTES_2";
        public const string KEY_FU_LBL_SIF_TRANS_SETTING_NOTES_3 = "FU_LBL_SIF_TRANS_SETTING_NOTES_3";
        public const string KEY_FU_LBL_SIF_TRANS_SETTING_NOTES_4 = "FU_LBL_SIF_TRANS_SETTING_NOTES_4";
        public const string KEY_FU_LBL_SIF_TRANS_SETTING_NOTES_5 = "FU_LBL_SIF_TRANS_SETTING_NOTES_5";
        public const string KEY_FU_LBL_SIF_TRANS_SETTING_NOTES_6 = "FU_LBL_SIF_TRANS_SETTING_NOTES_6";
        public const string KEY_FU_LBL_SIF_TRANS_SETTING_NOTES_7 = "FU_LBL_SIF_TRANS_SETTING_NOTES_7";
        public const string KEY_FU_LBL_SIF_SEND_COMMENT_SOFT_NOTES_8 = "FU_LBL_SIF_SEND_COMMENT_SOFT_NOTES_8";

        /// <summary>
        /// Among the SIF fields, IPV4 and PORT_NO have _RANGE companions, while IPV6, SSL and the
        /// connection method have none.
        /// </summary>
        public const string KEY_FU_LBL_SIF_CONSECUTIVE_NO = "FU_LBL_SIF_CONSECUTIVE_NO";
        public const string KEY_FU_LBL_SIF_PROGRAM_TYPE = "FU_LBL_SIF_PROGRAM_TYPE";
        public const string KEY_FU_LBL_SIF_IPV4 = "FU_LBL_SIF_IPV4";
        public const string KEY_FU_LBL_SIF_IPV4_RANGE = "FU_LBL_SIF_IPV4_RANGE";
        public const string KEY_FU_LBL_SIF_IPV6 = "FU_LBL_SIF_IPV6";
        public const string KEY_FU_LBL_SIF_PORT_NO = "FU_LBL_SIF_PORT_NO";
        public const string KEY_FU_LBL_SIF_PORT_NO_RANGE = "FU_LBL_SIF_PORT_NO_RANGE";
        public const string KEY_FU_LBL_SIF_SSL = "FU_LBL_SIF_SSL";
        public const string KEY_FU_LBL_SIF_CONNECTION_METHOD = "FU_LBL_SIF_CONNECTION_METHOD";
        /// <summary>
        /// SEND_TRIGGER and SEND_TRIGGER_2 differ only by the suffix, and no SEND_TRIGGER_1 is
        /// declared. The first is a leading substring of the second.
        /// </summary>
        public const string KEY_FU_LBL_SIF_SEND_TRIGGER = "FU_LBL_SIF_SEND_TRIGGER";
        public const string KEY_FU_LBL_SIF_SEND_TRIGGER_2 = "FU_LBL_SIF_SEND_TRIGGER_2";
        public const string KEY_FU_LBL_SIF_SEND_INTERVAL = "FU_LBL_SIF_SEND_INTERVAL";
        /// <summary>
        /// RDO_TIME_UNIT_SEC and _MIN and the plain TIME_UNIT_SEC and _MIN are four separate
        /// values. No RDO_ form is produced by inserting RDO_ at run time.
        /// </summary>
        public const string KEY_FU_LBL_SIF_RDO_TIME_UNIT_SEC = "FU_LBL_SIF_RDO_TIME_UNIT_SEC";
        public const string KEY_FU_LBL_SIF_RDO_TIME_UNIT_MIN = "FU_LBL_SIF_RDO_TIME_UNIT_MIN";
        public const string KEY_FU_LBL_SIF_TIME_UNIT_SEC = "FU_LBL_SIF_TIME_UNIT_SEC";
        public const string KEY_FU_LBL_SIF_TIME_UNIT_MIN = "FU_LBL_SIF_TIME_UNIT_MIN";
        /// <summary>
        /// INI_FILE_TITLE, INI, CONFINI and INI_NOTE are four values. "FU_LBL_SIF_INI" is a leading
        /// substring of INI_FILE_TITLE and INI_NOTE but not of CONFINI.
        /// </summary>
        public const string KEY_FU_LBL_SIF_INI_FILE_TITLE = "FU_LBL_SIF_INI_FILE_TITLE";
        public const string KEY_FU_LBL_SIF_INI = "FU_LBL_SIF_INI";
        public const string KEY_FU_LBL_SIF_CONFINI = "FU_LBL_SIF_CONFINI";
        public const string KEY_FU_LBL_SIF_INI_NOTE = "FU_LBL_SIF_INI_NOTE";

        public const string KEY_FU_LBL_SIF_MEMORY_ERROR = "FU_LBL_SIF_MEMORY_ERROR";

        /// <summary>
        /// REC_MODE has three RDO_ values: NONE, NORMAL and CONTINUOUS.
        /// </summary>
        public const string KEY_FU_LBL_REC_MODE = "FU_LBL_REC_MODE";
        public const string KEY_FU_LBL_REC_MODE_RDO_NONE = "FU_LBL_REC_MODE_RDO_NONE";
        public const string KEY_FU_LBL_REC_MODE_RDO_NORMAL = "FU_LBL_REC_MODE_RDO_NORMAL";
        public const string KEY_FU_LBL_REC_MODE_RDO_CONTINUOUS = "FU_LBL_REC_MODE_RDO_CONTINUOUS";
        /// <summary>
        /// The supervision trigger uses CHB_ values for call send and receive, talk start, talking,
        /// monitoring, monitored and scheduling, followed by a NOTES value.
        /// </summary>
        public const string KEY_FU_LBL_REC_SUPERVISION_TRIGGER = "FU_LBL_REC_SUPERVISION_TRIGGER";
        public const string KEY_FU_LBL_REC_SUPERVISION_TRIGGER_CHB_CALL_SEND = "FU_LBL_REC_SUPERVISION_TRIGGER_CHB_CALL_SEND";
        public const string KEY_FU_LBL_REC_SUPERVISION_TRIGGER_CHB_CALL_RECV = "FU_LBL_REC_SUPERVISION_TRIGGER_CHB_CALL_RECV";
        public const string KEY_FU_LBL_REC_SUPERVISION_TRIGGER_CHB_TALK_START = "FU_LBL_REC_SUPERVISION_TRIGGER_CHB_TALK_START";
        public const string KEY_FU_LBL_REC_SUPERVISION_TRIGGER_CHB_TALKING = "FU_LBL_REC_SUPERVISION_TRIGGER_CHB_TALKING";
        public const string KEY_FU_LBL_REC_SUPERVISION_TRIGGER_CHB_MONITORING = "FU_LBL_REC_SUPERVISION_TRIGGER_CHB_MONITORING";
        public const string KEY_FU_LBL_REC_SUPERVISION_TRIGGER_CHB_MONITORED = "FU_LBL_REC_SUPERVISION_TRIGGER_CHB_MONITORED";
        public const string KEY_FU_LBL_REC_SUPERVISION_TRIGGER_CHB_SCHEDULING = "FU_LBL_REC_SUPERVISION_TRIGGER_CHB_SCHEDULING";
        public const string KEY_FU_LBL_REC_SUPERVISION_TRIGGER_NOTES = "FU_LBL_REC_SUPERVISION_TRIGGER_NOTES";
        /// <summary>
        /// The recording channel has IX and IP_CAMERA values. The DS_LBL_INTERDISP_2DISPLAY_ pair
        /// declares the same two words under its own stem.
        /// </summary>
        public const string KEY_FU_LBL_REC_CHANNEL = "FU_LBL_REC_CHANNEL";
        public const string KEY_FU_LBL_REC_CHANNEL_RDO_IX = "FU_LBL_REC_CHANNEL_RDO_IX";
        public const string KEY_FU_LBL_REC_CHANNEL_RDO_IP_CAMERA = "FU_LBL_REC_CHANNEL_RDO_IP_CAMERA";
        /// <summary>
        /// The overwritten-function label keeps KEY_, but its two RDO_ values on the next lines
        /// drop it. FU_LBL_REC_OVERWRITTEN_FUNC_RDO_FORBID and …_NOT_FORBID serve as both field
        /// name and value.
        /// </summary>
        public const string KEY_FU_LBL_REC_OVERWRITTEN_FUNC = "FU_LBL_REC_OVERWRITTEN_FUNC";
        public const string FU_LBL_REC_OVERWRITTEN_FUNC_RDO_FORBID = "FU_LBL_REC_OVERWRITTEN_FUNC_RDO_FORBID";
        public const string FU_LBL_REC_OVERWRITTEN_FUNC_RDO_NOT_FORBID = "FU_LBL_REC_OVERWRITTEN_FUNC_RDO_NOT_FORBID";
        /// <summary>
        /// DIVIDETIME and AUTOSTOP_TIME are written differently, one joined and one with an
        /// underscore, and neither has a _RANGE companion here.
        /// </summary>
        public const string KEY_FU_LBL_REC_DIVIDETIME = "FU_LBL_REC_DIVIDETIME";
        public const string KEY_FU_LBL_REC_AUTOSTOP_TIME = "FU_LBL_REC_AUTOSTOP_TIME";
        /// <summary>
        /// MANUAL_CONTROL_FUNC has a PERMIT/NOT_PERMIT pair, and ADD_FUNC has a RECORD/NOT_RECORD
        /// pair. Each pair keeps its base value as a leading substring.
        /// </summary>
        public const string KEY_FU_LBL_REC_MANUAL_CONTROL_FUNC = "FU_LBL_REC_MANUAL_CONTROL_FUNC";
        public const string KEY_FU_LBL_REC_MANUAL_CONTROL_FUNC_RDO_PERMIT = "FU_LBL_REC_MANUAL_CONTROL_FUNC_RDO_PERMIT";
        public const string KEY_FU_LBL_REC_MANUAL_CONTROL_FUNC_RDO_NOT_PERMIT = "FU_LBL_REC_MANUAL_CONTROL_FUNC_RDO_NOT_PERMIT";
        public const string KEY_FU_LBL_REC_ADD_FUNC = "FU_LBL_REC_ADD_FUNC";
        public const string KEY_FU_LBL_REC_ADD_FUNC_RDO_RECORD = "FU_LBL_REC_ADD_FUNC_RDO_RECORD";
        public const string KEY_FU_LBL_REC_ADD_FUNC_RDO_NOT_RECORD = "FU_LBL_REC_ADD_FUNC_RDO_NOT_RECORD";
        /// <summary>
        /// The REC schedule block declares only a weekly key, with no individual one as the other
        /// schedule blocks have.
        /// </summary>
        public const string KEY_FU_LBL_REC_SCHEDULE_SETTING = "FU_LBL_REC_SCHEDULE_SETTING";
        public const string KEY_FU_LBL_REC_WEEKLY_SCHEDULE = "FU_LBL_REC_WEEKLY_SCHEDULE";

        /// <summary>
        /// The LOCMES keys cover start talk, receive key, consecutive number, authentication key
        /// and message selection, each under "FU_LBL_LOCMES_".
        /// </summary>
        public const string KEY_FU_LBL_LOCMES_START_TALK = "FU_LBL_LOCMES_START_TALK";
        public const string KEY_FU_LBL_LOCMES_RECEIVE_KEY = "FU_LBL_LOCMES_RECEIVE_KEY";
        public const string KEY_FU_LBL_LOCMES_CONSECUTIVE_NO = "FU_LBL_LOCMES_CONSECUTIVE_NO";
        public const string KEY_FU_LBL_LOCMES_AUTHENTICATION_KEY = "FU_LBL_LOCMES_AUTHENTICATION_KEY";
        public const string KEY_FU_LBL_LOCMES_SELECT_MESSAGE = "FU_LBL_LOCMES_SELECT_MESSAGE";

        /// <summary>
        /// The CHIME schedule keys have SOUND where other schedule blocks have an END_TIME.
        /// </summary>
        public const string KEY_FU_LBL_CHIME_WEEKLY_SCHEDULE = "FU_LBL_CHIME_WEEKLY_SCHEDULE";
        public const string KEY_FU_LBL_CHIME_INDIVIDUAL_SCHEDULE = "FU_LBL_CHIME_INDIVIDUAL_SCHEDULE";
        public const string KEY_FU_LBL_CHIME_START_TIME = "FU_LBL_CHIME_START_TIME";
        public const string KEY_FU_LBL_CHIME_SOUND = "FU_LBL_CHIME_SOUND";
        public const string KEY_FU_LBL_CHIME_BTN_ADD = "FU_LBL_CHIME_BTN_ADD";
        public const string KEY_FU_LBL_CHIME_INDIVIDUAL_LIST_TITLE = "FU_LBL_CHIME_INDIVIDUAL_LIST_TITLE";

        /// <summary>
        /// The CSR keys list six subject fields, a request-formation button and a REQUIRED_NOTES
        /// value, each its own literal under "FU_LBL_CSR_".
        /// </summary>
        public const string KEY_FU_LBL_CSR_COUNTRY = "FU_LBL_CSR_COUNTRY";
        public const string KEY_FU_LBL_CSR_PREFECTURES = "FU_LBL_CSR_PREFECTURES";
        public const string KEY_FU_LBL_CSR_MUNICIPALITY = "FU_LBL_CSR_MUNICIPALITY";
        public const string KEY_FU_LBL_CSR_ORGANIZATION = "FU_LBL_CSR_ORGANIZATION";
        public const string KEY_FU_LBL_CSR_DEPARTMENT = "FU_LBL_CSR_DEPARTMENT";
        public const string KEY_FU_LBL_CSR_COMMONNAME = "FU_LBL_CSR_COMMONNAME";
        public const string KEY_FU_LBL_CSR_BTN_REQUESTFORMATION = "FU_LBL_CSR_BTN_REQUESTFORMATION";
        public const string KEY_FU_LBL_CSR_REQUIRED_NOTES = "FU_LBL_CSR_REQUIRED_NOTES";

        /// <summary>
        /// The two HTTPS certificate labels and FU_LBL_HTTPS share the "FU_LBL_HTTPS" stem, which
        /// is a leading substring of both certificate values.
        /// </summary>
        public const string KEY_FU_LBL_HTTPS_SERVER_CERTIFICATE = "FU_LBL_HTTPS_SERVER_CERTIFICATE";
        public const string KEY_FU_LBL_HTTPS_CA_CERTIFICATE = "FU_LBL_HTTPS_CA_CERTIFICATE";

        public const string KEY_FU_LBL_HTTPS = "FU_LBL_HTTPS";
        /// <summary>
        /// IEEE802 has ATTENTION, a USE/NOT_USE pair and an EAP system with TLS and PEAP, then user
        /// name, password, CA and client authentication, private key, delete and setting. All start
        /// with "FU_LBL_IEEE802_".
        /// </summary>
        public const string KEY_FU_LBL_IEEE802 = "FU_LBL_IEEE802";
        public const string KEY_FU_LBL_IEEE802_ATTENTION = "FU_LBL_IEEE802_ATTENTION";
        public const string KEY_FU_LBL_IEEE802_RDO_USE = "FU_LBL_IEEE802_RDO_USE";
        public const string KEY_FU_LBL_IEEE802_RDO_NOT_USE = "FU_LBL_IEEE802_RDO_NOT_USE";
        public const string KEY_FU_LBL_IEEE802_EAP_SYSTEM = "FU_LBL_IEEE802_EAP_SYSTEM";
        public const string KEY_FU_LBL_IEEE802_EAP_SYSTEM_RDO_TLS = "FU_LBL_IEEE802_EAP_SYSTEM_RDO_TLS";
        public const string KEY_FU_LBL_IEEE802_EAP_SYSTEM_RDO_PEAP = "FU_LBL_IEEE802_EAP_SYSTEM_RDO_PEAP";
        public const string KEY_FU_LBL_IEEE802_EAP_USER_NAME = "FU_LBL_IEEE802_EAP_USER_NAME";
        public const string KEY_FU_LBL_IEEE802_EAP_PASSWORD = "FU_LBL_IEEE802_EAP_PASSWORD";
        public const string KEY_FU_LBL_IEEE802_CA_AUTHENTICATION = "FU_LBL_IEEE802_CA_AUTHENTICATION";
        public const string KEY_FU_LBL_IEEE802_CLIENT_AUTHENTICATION = "FU_LBL_IEEE802_CLIENT_AUTHENTICATION";
        public const string KEY_FU_LBL_IEEE802_CLIENT_PRIVATE_KEY = "FU_LBL_IEEE802_CLIENT_PRIVATE_KEY";

        public const string KEY_FU_LBL_IEEE802_BTN_DELETE = "FU_LBL_IEEE802_BTN_DELETE";
        public const string KEY_FU_LBL_IEEE802_SETTING = "FU_LBL_IEEE802_SETTING";

        /// <summary>
        /// SCREEN_MODE and SCREEN_MODE_SETTING are two values, the first a leading substring of the
        /// second. The RDO_ pair is NORMAL and RECEPTION.
        /// </summary>
        public const string KEY_FU_LBL_SCREEN_MODE = "FU_LBL_SCREEN_MODE";
        public const string KEY_FU_LBL_SCREEN_MODE_SETTING = "FU_LBL_SCREEN_MODE_SETTING";
        public const string KEY_FU_LBL_SCREEN_MODE_RDO_NORMAL = "FU_LBL_SCREEN_MODE_RDO_NORMAL";
        public const string KEY_FU_LBL_SCREEN_MODE_RDO_RECEPTION = "FU_LBL_SCREEN_MODE_RDO_RECEPTION";
        public const string KEY_FU_LBL_NORMAL_MODE_SETTING = "FU_LBL_NORMAL_MODE_SETTING";
        /// <summary>
        /// SCREEN_TOP, like the receipt layout and font colour keys below, uses numbered RDO_
        /// values such as RDO_1 and RDO_2 rather than words.
        /// </summary>
        public const string KEY_FU_LBL_SCREEN_TOP = "FU_LBL_SCREEN_TOP";
        public const string KEY_FU_LBL_SCREEN_TOP_RDO_1 = "FU_LBL_SCREEN_TOP_RDO_1";
        public const string KEY_FU_LBL_SCREEN_TOP_RDO_2 = "FU_LBL_SCREEN_TOP_RDO_2";
        /// <summary>
        /// The RECEIPT keys start here. Screen colour has WHITE and BLACK values, and screen layout
        /// has RDO_1 to RDO_3.
        /// </summary>
        public const string KEY_FU_LBL_RECEIPT_MODE_SETTING = "FU_LBL_RECEIPT_MODE_SETTING";
        public const string KEY_FU_LBL_RECEIPT_SCREEN_COLOR = "FU_LBL_RECEIPT_SCREEN_COLOR";
        public const string KEY_FU_LBL_RECEIPT_SCREEN_COLOR_RDO_WHITE = "FU_LBL_RECEIPT_SCREEN_COLOR_RDO_WHITE";
        public const string KEY_FU_LBL_RECEIPT_SCREEN_COLOR_RDO_BLACK = "FU_LBL_RECEIPT_SCREEN_COLOR_RDO_BLACK";
        public const string KEY_FU_LBL_RECEIPT_SCREEN_LAYOUT = "FU_LBL_RECEIPT_SCREEN_LAYOUT";
        public const string KEY_FU_LBL_RECEIPT_SCREEN_LAYOUT_RDO_1 = "FU_LBL_RECEIPT_SCREEN_LAYOUT_RDO_1";
        public const string KEY_FU_LBL_RECEIPT_SCREEN_LAYOUT_RDO_2 = "FU_LBL_RECEIPT_SCREEN_LAYOUT_RDO_2";
        public const string KEY_FU_LBL_RECEIPT_SCREEN_LAYOUT_RDO_3 = "FU_LBL_RECEIPT_SCREEN_LAYOUT_RDO_3";
        /// <summary>
        /// The company name keys are SPACE, INPUT_TEXT, NAME_TEXT_RANGE, FONT_SIZE and
        /// FONT_SIZE_RANGE. The last field name ends in RANGE, but its value ends in RENGE,
        /// "FU_LBL_RECEIPT_FONT_SIZE_RENGE", so text keyed by it must use the value's spelling.
        /// </summary>
        public const string KEY_FU_LBL_RECEIPT_COMPANY_NAME_SPACE = "FU_LBL_RECEIPT_COMPANY_NAME_SPACE";
        public const string KEY_FU_LBL_RECEIPT_COMPANY_INPUT_TEXT = "FU_LBL_RECEIPT_COMPANY_INPUT_TEXT";
        public const string KEY_FU_LBL_RECEIPT_NAME_TEXT_RANGE = "FU_LBL_RECEIPT_NAME_TEXT_RANGE";
        public const string KEY_FU_LBL_RECEIPT_FONT_SIZE = "FU_LBL_RECEIPT_FONT_SIZE";
        public const string KEY_FU_LBL_RECEIPT_FONT_SIZE_RANGE = "FU_LBL_RECEIPT_FONT_SIZE_RENGE";
        /// <summary>
        /// FONT_WEIGHT has NORMAL and BOLD values, and FONT_COLOR has RDO_1 and RDO_2.
        /// </summary>
        public const string KEY_FU_LBL_RECEIPT_FONT_WEIGHT = "FU_LBL_RECEIPT_FONT_WEIGHT";
        public const string KEY_FU_LBL_RECEIPT_FONT_WEIGHT_RDO_NORMAL = "FU_LBL_RECEIPT_FONT_WEIGHT_RDO_NORMAL";
        public const string KEY_FU_LBL_RECEIPT_FONT_WEIGHT_RDO_BOLD = "FU_LBL_RECEIPT_FONT_WEIGHT_RDO_BOLD";
        public const string KEY_FU_LBL_RECEIPT_FONT_COLOR = "FU_LBL_RECEIPT_FONT_COLOR";
        public const string KEY_FU_LBL_RECEIPT_FONT_COLOR_RDO_1 = "FU_LBL_RECEIPT_FONT_COLOR_RDO_1";
        public const string KEY_FU_LBL_RECEIPT_FONT_COLOR_RDO_2 = "FU_LBL_RECEIPT_FONT_COLOR_RDO_2";
        /// <summary>
        /// The greeting keys follow the same SPACE, INPUT_TEXT and TEXT_RANGE shape as the company
        /// name keys above.
        /// </summary>
        public const string KEY_FU_LBL_RECEIPT_GREETING_SPACE = "FU_LBL_RECEIPT_GREETING_SPACE";
        public const string KEY_FU_LBL_RECEIPT_GREETING_INPUT_TEXT = "FU_LBL_RECEIPT_GREETING_INPUT_TEXT";
        public const string KEY_FU_LBL_RECEIPT_GREETING_TEXT_RANGE = "FU_LBL_RECEIPT_GREETING_TEXT_RANGE";
        /// <summary>
        /// As with the font size range above, the field name says RANGE and the value says RENGE.
        /// </summary>
        public const string KEY_FU_LBL_RECEIPT_GREETING_FONT_SIZE_RANGE = "FU_LBL_RECEIPT_GREETING_FONT_SIZE_RENGE";
        /// <summary>
        /// The RECEIPT_IMAGE value is a leading substring of IMAGE_1, IMAGE_2 and IMAGE_SPACE.
        /// CHB_DELETE follows as a separate value.
        /// </summary>
        public const string KEY_FU_LBL_RECEIPT_IMAGE = "FU_LBL_RECEIPT_IMAGE";
        public const string KEY_FU_LBL_RECEIPT_IMAGE_1 = "FU_LBL_RECEIPT_IMAGE_1";
        public const string KEY_FU_LBL_RECEIPT_IMAGE_2 = "FU_LBL_RECEIPT_IMAGE_2";
        public const string KEY_FU_LBL_RECEIPT_IMAGE_SPACE = "FU_LBL_RECEIPT_IMAGE_SPACE";
        public const string KEY_FU_LBL_RECEIPT_CHB_DELETE = "FU_LBL_RECEIPT_CHB_DELETE";
        /// <summary>
        /// BUTTON_FUNC_1 to _4 are unpadded, and BUTTON_FUNC is a leading substring of all four.
        /// </summary>
        public const string KEY_FU_LBL_RECEIPT_BUTTON_FUNC = "FU_LBL_RECEIPT_BUTTON_FUNC";
        public const string KEY_FU_LBL_RECEIPT_BUTTON_FUNC_1 = "FU_LBL_RECEIPT_BUTTON_FUNC_1";
        public const string KEY_FU_LBL_RECEIPT_BUTTON_FUNC_2 = "FU_LBL_RECEIPT_BUTTON_FUNC_2";
        public const string KEY_FU_LBL_RECEIPT_BUTTON_FUNC_3 = "FU_LBL_RECEIPT_BUTTON_FUNC_3";
        public const string KEY_FU_LBL_RECEIPT_BUTTON_FUNC_4 = "FU_LBL_RECEIPT_BUTTON_FUNC_4";
        /// <summary>
        /// GENERAL_GUIDE_NAME, NAME_SELECT_NAME, LIST_SELECT_NAME and NUMBER_NAME all end in NAME,
        /// and GENERAL_GUIDE_GROUP with its group-number button follows.
        /// </summary>
        public const string KEY_FU_LBL_RECEIPT_GENERAL_GUIDE_NAME = "FU_LBL_RECEIPT_GENERAL_GUIDE_NAME";
        public const string KEY_FU_LBL_RECEIPT_NAME_SELECT_NAME = "FU_LBL_RECEIPT_NAME_SELECT_NAME";
        public const string KEY_FU_LBL_RECEIPT_LIST_SELECT_NAME = "FU_LBL_RECEIPT_LIST_SELECT_NAME";
        public const string KEY_FU_LBL_RECEIPT_NUMBER_NAME = "FU_LBL_RECEIPT_NUMBER_NAME";
        public const string KEY_FU_LBL_RECEIPT_GENERAL_GUIDE_GROUP = "FU_LBL_RECEIPT_GENERAL_GUIDE_GROUP";
        public const string KEY_FU_LBL_RECEIPT_BTN_SELECT_GROUP_NO = "FU_LBL_RECEIPT_BTN_SELECT_GROUP_NO";
        /// <summary>
        /// CALL_REFUSE_SETTING has ENABLE and DISABLE values with no RDO_ segment, unlike most
        /// pairs in this class.
        /// </summary>
        public const string KEY_FU_LBL_RECEIPT_CALL_REFUSE_SETTING = "FU_LBL_RECEIPT_CALL_REFUSE_SETTING";
        public const string KEY_FU_LBL_RECEIPT_CALL_REFUSE_SETTING_ENABLE = "FU_LBL_RECEIPT_CALL_REFUSE_SETTING_ENABLE";
        public const string KEY_FU_LBL_RECEIPT_CALL_REFUSE_SETTING_DISABLE = "FU_LBL_RECEIPT_CALL_REFUSE_SETTING_DISABLE";
        public const string KEY_FU_LBL_RECEIPT_IMAGE_DELETE_NOTES = "FU_LBL_RECEIPT_IMAGE_DELETE_NOTES";

        /// <summary>
        /// The TOILETLINK keys cover terminal, consecutive number, channel, IPv4 and IPv6 address,
        /// delete, indicator and contact output number.
        /// </summary>
        public const string KEY_FU_LBL_TOILETLINK_TERMINAL = "FU_LBL_TOILETLINK_TERMINAL";
        public const string KEY_FU_LBL_TOILETLINK_CONSECUTIVE_NO = "FU_LBL_TOILETLINK_CONSECUTIVE_NO";
        public const string KEY_FU_LBL_TOILETLINK_CHANNEL = "FU_LBL_TOILETLINK_CHANNEL";
        public const string KEY_FU_LBL_TOILETLINK_ADDRESS_IPV4 = "FU_LBL_TOILETLINK_ADDRESS_IPV4";
        public const string KEY_FU_LBL_TOILETLINK_ADDRESS_IPV6 = "FU_LBL_TOILETLINK_ADDRESS_IPV6";
        public const string KEY_FU_LBL_TOILETLINK_DELETE = "FU_LBL_TOILETLINK_DELETE";
        public const string KEY_FU_LBL_TOILETLINK_INDICATOR = "FU_LBL_TOILETLINK_INDICATOR";
        public const string KEY_FU_LBL_TOILETLINK_CONTACT_OUT_NO = "FU_LBL_TOILETLINK_CONTACT_OUT_NO";
        /// <summary>
        /// TALK_CONNECTED_FUNC has a YES/NO pair, and RECOVERY has a LOCAL/CALL pair with the same
        /// words as the OUTTERM recovery keys, under a different stem.
        /// </summary>
        public const string KEY_FU_LBL_TOILETLINK_TALK_CONNECTED_FUNC = "FU_LBL_TOILETLINK_TALK_CONNECTED_FUNC";
        public const string KEY_FU_LBL_TOILETLINK_TALK_CONNECTED_FUNC_RDO_YES = "FU_LBL_TOILETLINK_TALK_CONNECTED_FUNC_RDO_YES";
        public const string KEY_FU_LBL_TOILETLINK_TALK_CONNECTED_FUNC_RDO_NO = "FU_LBL_TOILETLINK_TALK_CONNECTED_FUNC_RDO_NO";
        public const string KEY_FU_LBL_TOILETLINK_RECOVERY = "FU_LBL_TOILETLINK_RECOVERY";
        public const string KEY_FU_LBL_TOILETLINK_RECOVERY_RDO_LOCAL = "FU_LBL_TOILETLINK_RECOVERY_RDO_LOCAL";
        public const string KEY_FU_LBL_TOILETLINK_RECOVERY_RDO_CALL = "FU_LBL_TOILETLINK_RECOVERY_RDO_CALL";

        /// <summary>
        /// The TS_ keys start here. The absence block abbreviates TRANS in its term-number keys,
        /// while the delay and schedule blocks write TRANSFER, so one stem cannot be derived from
        /// another.
        /// </summary>
        public const string KEY_TS_LBL_ABSENCE_TRANSFER = "TS_LBL_ABSENCE_TRANSFER";
        public const string KEY_TS_LBL_ABSENCE_CONSECUTIVE_NO = "TS_LBL_ABSENCE_CONSECUTIVE_NO";
        public const string KEY_TS_LBL_ABSENCE_TRANS_TERM_NO = "TS_LBL_ABSENCE_TRANS_TERM_NO";
        public const string KEY_TS_LBL_ABSENCE_RE_TRANS_TERM_NO = "TS_LBL_ABSENCE_RE_TRANS_TERM_NO";
        public const string KEY_TS_LBL_ABSENCE_TRANSFER_DST = "TS_LBL_ABSENCE_TRANSFER_DST";
        /// <summary>
        /// The delay transfer keys include DELAY_TIME with a _RANGE companion. Destination and
        /// re-destination term numbers are separate values.
        /// </summary>
        public const string KEY_TS_LBL_DELAY_TRANSFER = "TS_LBL_DELAY_TRANSFER";
        public const string KEY_TS_LBL_DELAY_TIME = "TS_LBL_DELAY_TIME";
        public const string KEY_TS_LBL_DELAY_TIME_RANGE = "TS_LBL_DELAY_TIME_RANGE";
        public const string KEY_TS_LBL_DELAY_TRANSFER_DST_TERM_NO = "TS_LBL_DELAY_TRANSFER_DST_TERM_NO";
        public const string KEY_TS_LBL_DELAY_RE_TRANSFER_DST_TERM_NO = "TS_LBL_DELAY_RE_TRANSFER_DST_TERM_NO";
        public const string KEY_TS_LBL_DELAY_TRANSFER_DST = "TS_LBL_DELAY_TRANSFER_DST";
        public const string KEY_TS_LBL_DELAY_CONSECUTIVE_NO = "TS_LBL_DELAY_CONSECUTIVE_NO";
        /// <summary>
        /// The schedule transfer keys write WEEK and INDIVIDUAL rather than WEEKLY_SCHEDULE and
        /// INDIVIDUAL_SCHEDULE. The add button and list title both extend
        /// "TS_LBL_SCHEDULE_INDIVIDUAL".
        /// </summary>
        public const string KEY_TS_LBL_SCHEDULE_TRANSFER = "TS_LBL_SCHEDULE_TRANSFER";
        public const string KEY_TS_LBL_SCHEDULE_TRANSFER_DST_TERM_NO = "TS_LBL_SCHEDULE_TRANSFER_DST_TERM_NO";
        public const string KEY_TS_LBL_SCHEDULE_RE_TRANSFER_DST_TERM_NO = "TS_LBL_SCHEDULE_RE_TRANSFER_DST_TERM_NO";
        public const string KEY_TS_LBL_SCHEDULE_START_TIME = "TS_LBL_SCHEDULE_START_TIME";
        public const string KEY_TS_LBL_SCHEDULE_END_TIME = "TS_LBL_SCHEDULE_END_TIME";
        public const string KEY_TS_LBL_SCHEDULE_WEEK = "TS_LBL_SCHEDULE_WEEK";
        public const string KEY_TS_LBL_SCHEDULE_INDIVIDUAL = "TS_LBL_SCHEDULE_INDIVIDUAL";
        public const string KEY_TS_LBL_SCHEDULE_INDIVIDUAL_BTN_ADD = "TS_LBL_SCHEDULE_INDIVIDUAL_BTN_ADD";
        public const string KEY_TS_LBL_SCHEDULE_INDIVIDUAL_LIST_TITLE = "TS_LBL_SCHEDULE_INDIVIDUAL_LIST_TITLE";
        /// <summary>
        /// LOCK_LOCK repeats the word in both name and value.
        /// </summary>
        public const string KEY_TS_LBL_LOCK_LOCK = "TS_LBL_LOCK_LOCK";

        /// <summary>
        /// The DS_ keys start here. The SHORT_ function choices are a run of RDO_ values, each its
        /// own literal under "DS_LBL_SHORT_RDO_".
        /// </summary>
        public const string KEY_DS_LBL_SHORT_BUTTON_NO = "DS_LBL_SHORT_BUTTON_NO";
        public const string KEY_DS_LBL_SHORT_BUTTON_NAME = "DS_LBL_SHORT_BUTTON_NAME";
        public const string KEY_DS_LBL_SHORT_SELECT_FUNCTION = "DS_LBL_SHORT_SELECT_FUNCTION";
        public const string KEY_DS_LBL_SHORT_RDO_FUNCTION_NONE = "DS_LBL_SHORT_RDO_FUNCTION_NONE";
        public const string KEY_DS_LBL_SHORT_RDO_INDIVIDUAL_CALL = "DS_LBL_SHORT_RDO_INDIVIDUAL_CALL";
        public const string KEY_DS_LBL_SHORT_RDO_GROUP_CALL = "DS_LBL_SHORT_RDO_GROUP_CALL";
        public const string KEY_DS_LBL_SHORT_RDO_GROUP_PAGING = "DS_LBL_SHORT_RDO_GROUP_PAGING";
        /// <summary>
        /// ALL_PAGING, MESSAGE_PAGING and ALL_MESSAGE_PAGING are three values.
        /// "DS_LBL_SHORT_RDO_ALL_PAGING" is not a leading substring of "…_ALL_MESSAGE_PAGING".
        /// </summary>
        public const string KEY_DS_LBL_SHORT_RDO_ALL_PAGING = "DS_LBL_SHORT_RDO_ALL_PAGING";
        public const string KEY_DS_LBL_SHORT_RDO_MESSAGE_PAGING = "DS_LBL_SHORT_RDO_MESSAGE_PAGING";
        public const string KEY_DS_LBL_SHORT_RDO_ALL_MESSAGE_PAGING = "DS_LBL_SHORT_RDO_ALL_MESSAGE_PAGING";
        public const string KEY_DS_LBL_SHORT_RDO_MONITORING = "DS_LBL_SHORT_RDO_MONITORING";
        public const string KEY_DS_LBL_SHORT_RDO_NW_CAMERA_MONITORING = "DS_LBL_SHORT_RDO_NW_CAMERA_MONITORING";
        public const string KEY_DS_LBL_SHORT_RDO_SCAN_MONITORING = "DS_LBL_SHORT_RDO_SCAN_MONITORING";
        public const string KEY_DS_LBL_SHORT_RDO_OPTION_RELAY = "DS_LBL_SHORT_RDO_OPTION_RELAY";
        public const string KEY_DS_LBL_SHORT_PRIORITY = "DS_LBL_SHORT_PRIORITY";
        public const string KEY_DS_LBL_SHORT_GROUP_NO = "DS_LBL_SHORT_GROUP_NO";
        public const string KEY_DS_LBL_SHORT_FILE_NAME = "DS_LBL_SHORT_FILE_NAME";
        public const string KEY_DS_LBL_SHORT_RINGING_COUNT = "DS_LBL_SHORT_RINGING_COUNT";
        /// <summary>
        /// NW_CAMERA, BTN_SEL_NW_CAMERA and NW_CAMERA_RANGE are three values, and only the first
        /// and last share the "DS_LBL_SHORT_NW_CAMERA" stem.
        /// </summary>
        public const string KEY_DS_LBL_SHORT_NW_CAMERA = "DS_LBL_SHORT_NW_CAMERA";
        public const string KEY_DS_LBL_SHORT_BTN_SEL_NW_CAMERA = "DS_LBL_SHORT_BTN_SEL_NW_CAMERA";
        public const string KEY_DS_LBL_SHORT_NW_CAMERA_RANGE = "DS_LBL_SHORT_NW_CAMERA_RANGE";
        public const string KEY_DS_LBL_SHORT_SELECT_TERM = "DS_LBL_SHORT_SELECT_TERM";
        public const string KEY_DS_LBL_SHORT_IP_ADDRESS = "DS_LBL_SHORT_IP_ADDRESS";
        /// <summary>
        /// The output time uses ZERO, MSEC and SEC with MSEC and SEC range keys. This block
        /// declares no _VER3 forms, unlike the CU_LBL_OUTTERM_ output time keys.
        /// </summary>
        public const string KEY_DS_LBL_SHORT_OUTPUT_TIME = "DS_LBL_SHORT_OUTPUT_TIME";
        public const string KEY_DS_LBL_SHORT_OUTPUT_TIME_RDO_ZERO = "DS_LBL_SHORT_OUTPUT_TIME_RDO_ZERO";
        public const string KEY_DS_LBL_SHORT_OUTPUT_TIME_RDO_MSEC = "DS_LBL_SHORT_OUTPUT_TIME_RDO_MSEC";
        public const string KEY_DS_LBL_SHORT_OUTPUT_TIME_RDO_SEC = "DS_LBL_SHORT_OUTPUT_TIME_RDO_SEC";
        public const string KEY_DS_LBL_SHORT_OUTPUT_TIME_TEXT = "DS_LBL_SHORT_OUTPUT_TIME_TEXT";
        public const string KEY_DS_LBL_SHORT_OUTPUT_TIME_RANGE_MSEC = "DS_LBL_SHORT_OUTPUT_TIME_RANGE_MSEC";
        public const string KEY_DS_LBL_SHORT_OUTPUT_TIME_RANGE_SEC = "DS_LBL_SHORT_OUTPUT_TIME_RANGE_SEC";
        /// <summary>
        /// SECURE_COMMUNICATION has an ENABLE/DISABLE pair, and both values start with the base
        /// value.
        /// </summary>
        public const string KEY_DS_LBL_SHORT_SECURE_COMMUNICATION = "DS_LBL_SHORT_SECURE_COMMUNICATION";
        public const string KEY_DS_LBL_SHORT_SECURE_COMMUNICATION_RDO_ENABLE = "DS_LBL_SHORT_SECURE_COMMUNICATION_RDO_ENABLE";
        public const string KEY_DS_LBL_SHORT_SECURE_COMMUNICATION_RDO_DISABLE = "DS_LBL_SHORT_SECURE_COMMUNICATION_RDO_DISABLE";
        /// <summary>
        /// OPTION_RELAY_KEY, LOCK and OPTION_RELAY_KEY_NOTES are declared in that order, so the
        /// notes key is not adjacent to its base. The base is still a leading substring of the
        /// notes value.
        /// </summary>
        public const string KEY_DS_LBL_SHORT_OPTION_RELAY_KEY = "DS_LBL_SHORT_OPTION_RELAY_KEY";
        public const string KEY_DS_LBL_SHORT_LOCK = "DS_LBL_SHORT_LOCK";
        public const string KEY_DS_LBL_SHORT_OPTION_RELAY_KEY_NOTES = "DS_LBL_SHORT_OPTION_RELAY_KEY_NOTES";
        /// <summary>
        /// PRIVACY_SETTING has a YES/NO pair and a NOTES value, all starting with
        /// "DS_LBL_PRIVACY_SETTING".
        /// </summary>
        public const string KEY_DS_LBL_PRIVACY_SETTING = "DS_LBL_PRIVACY_SETTING";
        public const string KEY_DS_LBL_PRIVACY_SETTING_RDO_YES = "DS_LBL_PRIVACY_SETTING_RDO_YES";
        public const string KEY_DS_LBL_PRIVACY_SETTING_RDO_NO = "DS_LBL_PRIVACY_SETTING_RDO_NO";
        public const string KEY_DS_LBL_PRIVACY_SETTING_NOTES = "DS_LBL_PRIVACY_SETTING_NOTES";
        /// <summary>
        /// The volume keys cover HANDSET, HANDSFREE and PINJACK, each with SEND and RECV. They are
        /// followed by plain SEND, RECV and RECV_COMM, so "DS_LBL_SOUNDADJUST_VOLUME_RECV" is a
        /// leading substring of the _COMM value.
        /// </summary>
        public const string KEY_DS_LBL_SOUNDADJUST_VOLUME = "DS_LBL_SOUNDADJUST_VOLUME";
        public const string KEY_DS_LBL_SOUNDADJUST_VOLUME_HANDSET_SEND = "DS_LBL_SOUNDADJUST_VOLUME_HANDSET_SEND";
        public const string KEY_DS_LBL_SOUNDADJUST_VOLUME_HANDSET_RECV = "DS_LBL_SOUNDADJUST_VOLUME_HANDSET_RECV";
        public const string KEY_DS_LBL_SOUNDADJUST_VOLUME_HANDSFREE_SEND = "DS_LBL_SOUNDADJUST_VOLUME_HANDSFREE_SEND";
        public const string KEY_DS_LBL_SOUNDADJUST_VOLUME_HANDSFREE_RECV = "DS_LBL_SOUNDADJUST_VOLUME_HANDSFREE_RECV";
        public const string KEY_DS_LBL_SOUNDADJUST_VOLUME_PINJACK_SEND = "DS_LBL_SOUNDADJUST_VOLUME_PINJACK_SEND";
        public const string KEY_DS_LBL_SOUNDADJUST_VOLUME_PINJACK_RECV = "DS_LBL_SOUNDADJUST_VOLUME_PINJACK_RECV";
        public const string KEY_DS_LBL_SOUNDADJUST_VOLUME_SEND = "DS_LBL_SOUNDADJUST_VOLUME_SEND";
        public const string KEY_DS_LBL_SOUNDADJUST_VOLUME_RECV = "DS_LBL_SOUNDADJUST_VOLUME_RECV";
        public const string KEY_DS_LBL_SOUNDADJUST_VOLUME_RECV_COMM = "DS_LBL_SOUNDADJUST_VOLUME_RECV_COMM";
        /// <summary>
        /// External input and output, the IP terminal ratio, call and call-paging volumes, and the
        /// operation tone with a YES/NO pair complete the volume keys.
        /// </summary>
        public const string KEY_DS_LBL_SOUNDADJUST_VOLUME_EXTERNAL_INPUT = "DS_LBL_SOUNDADJUST_VOLUME_EXTERNAL_INPUT";
        public const string KEY_DS_LBL_SOUNDADJUST_VOLUME_EXTERNAL_OUTPUT = "DS_LBL_SOUNDADJUST_VOLUME_EXTERNAL_OUTPUT";
        public const string KEY_DS_LBL_SOUNDADJUST_VOLUME_IP_TERMINAL_RATIO = "DS_LBL_SOUNDADJUST_VOLUME_IP_TERMINAL_RATIO";
        public const string KEY_DS_LBL_SOUNDADJUST_VOLUME_CALL = "DS_LBL_SOUNDADJUST_VOLUME_CALL";
        public const string KEY_DS_LBL_SOUNDADJUST_VOLUME_CALL_PAGING = "DS_LBL_SOUNDADJUST_VOLUME_CALL_PAGING";
        public const string KEY_DS_LBL_SOUNDADJUST_VOLUME_OPERATION_TONE = "DS_LBL_SOUNDADJUST_VOLUME_OPERATION_TONE";
        public const string KEY_DS_LBL_SOUNDADJUST_VOLUME_OPERATION_TONE_RDO_YES = "DS_LBL_SOUNDADJUST_VOLUME_OPERATION_TONE_RDO_YES";
        public const string KEY_DS_LBL_SOUNDADJUST_VOLUME_OPERATION_TONE_RDO_NO = "DS_LBL_SOUNDADJUST_VOLUME_OPERATION_TONE_RDO_NO";
        /// <summary>
        /// TONE_SETTING heads the tone keys. KEY_RECEPTION_1 on a later line is the only tone key
        /// with a number, and no _2 sits beside it.
        /// </summary>
        public const string KEY_DS_LBL_SOUNDADJUST_TONE_SETTING = "DS_LBL_SOUNDADJUST_TONE_SETTING";
        public const string KEY_DS_LBL_SOUNDADJUST_TONE_TIMEOUT = "DS_LBL_SOUNDADJUST_TONE_TIMEOUT";
        public const string KEY_DS_LBL_SOUNDADJUST_TONE_END_NOTICE = "DS_LBL_SOUNDADJUST_TONE_END_NOTICE";
        public const string KEY_DS_LBL_SOUNDADJUST_TONE_RECEIVE_NOTICE = "DS_LBL_SOUNDADJUST_TONE_RECEIVE_NOTICE";
        public const string KEY_DS_LBL_SOUNDADJUST_TONE_PAGING_NOTICE = "DS_LBL_SOUNDADJUST_TONE_PAGING_NOTICE";
        public const string KEY_DS_LBL_SOUNDADJUST_TONE_AUTO_RECEIVE = "DS_LBL_SOUNDADJUST_TONE_AUTO_RECEIVE";
        public const string KEY_DS_LBL_SOUNDADJUST_TONE_RESERVE = "DS_LBL_SOUNDADJUST_TONE_RESERVE";
        public const string KEY_DS_LBL_SOUNDADJUST_TONE_KEY_RECEPTION_1 = "DS_LBL_SOUNDADJUST_TONE_KEY_RECEPTION_1";
        public const string KEY_DS_LBL_SOUNDADJUST_TONE_ERROR = "DS_LBL_SOUNDADJUST_TONE_ERROR";
        /// <summary>
        /// PINJACK_CONNECT has MIC and HEADSET values. SEND_SOUND_MIC is a separate value that
        /// shares only the MIC word with them.
        /// </summary>
        public const string KEY_DS_LBL_SOUNDADJUST_TONE_PINJACK_CONNECT = "DS_LBL_SOUNDADJUST_TONE_PINJACK_CONNECT";
        public const string KEY_DS_LBL_SOUNDADJUST_TONE_PINJACK_RDO_MIC = "DS_LBL_SOUNDADJUST_TONE_PINJACK_RDO_MIC";
        public const string KEY_DS_LBL_SOUNDADJUST_TONE_PINJACK_RDO_HEADSET = "DS_LBL_SOUNDADJUST_TONE_PINJACK_RDO_HEADSET";
        public const string KEY_DS_LBL_SOUNDADJUST_TONE_SEND_SOUND_MIC = "DS_LBL_SOUNDADJUST_TONE_SEND_SOUND_MIC";
        /// <summary>
        /// AUDIO_OUTPUT is a leading substring of AUDIO_OUTPUT_NOTES. RINGTONE_OUTPUT is separate.
        /// </summary>
        public const string KEY_DS_LBL_SOUNDADJUST_TONE_AUDIO_OUTPUT = "DS_LBL_SOUNDADJUST_TONE_AUDIO_OUTPUT";
        public const string KEY_DS_LBL_SOUNDADJUST_TONE_AUDIO_OUTPUT_NOTES = "DS_LBL_SOUNDADJUST_TONE_AUDIO_OUTPUT_NOTES";
        public const string KEY_DS_LBL_SOUNDADJUST_TONE_RINGTONE_OUTPUT = "DS_LBL_SOUNDADJUST_TONE_RINGTONE_OUTPUT";
        /// <summary>
        /// The PHONECALL keys have a max call time with a _RANGE companion, a start message and a
        /// PRESSTALK YES/NO pair.
        /// </summary>
        public const string KEY_DS_LBL_PHONECALL_MAX_CALL_TIME = "DS_LBL_PHONECALL_MAX_CALL_TIME";
        public const string KEY_DS_LBL_PHONECALL_MAX_CALL_TIME_RANGE = "DS_LBL_PHONECALL_MAX_CALL_TIME_RANGE";
        public const string KEY_DS_LBL_PHONECALL_START_MESSAGE = "DS_LBL_PHONECALL_START_MESSAGE";
        public const string KEY_DS_LBL_PHONECALL_PRESSTALK = "DS_LBL_PHONECALL_PRESSTALK";
        public const string KEY_DS_LBL_PHONECALL_PRESSTALK_RDO_YES = "DS_LBL_PHONECALL_PRESSTALK_RDO_YES";
        public const string KEY_DS_LBL_PHONECALL_PRESSTALK_RDO_NO = "DS_LBL_PHONECALL_PRESSTALK_RDO_NO";
        /// <summary>
        /// The max monitoring time has two range keys, RANGE and RANGE_VER3. The first is a leading
        /// substring of the second, and this class does not say which one applies.
        /// </summary>
        public const string KEY_DS_LBL_MONITOR_MAX_MONITORING_TIME = "DS_LBL_MONITOR_MAX_MONITORING_TIME";
        public const string KEY_DS_LBL_MONITOR_MAX_MONITORING_TIME_RANGE = "DS_LBL_MONITOR_MAX_MONITORING_TIME_RANGE";
        public const string KEY_DS_LBL_MONITOR_MAX_MONITORING_TIME_RANGE_VER3 = "DS_LBL_MONITOR_MAX_MONITORING_TIME_RANGE_VER3";
        /// <summary>
        /// Scan monitoring, change interval, a refuse YES/NO pair, a notice tone and an LED
        /// SHOW/NOT_LED_SHOW pair follow. NOT_LED_SHOW places NOT before LED, so it does not extend
        /// the SHOW value.
        /// </summary>
        public const string KEY_DS_LBL_MONITOR_SCAN_MONITORING = "DS_LBL_MONITOR_SCAN_MONITORING";
        public const string KEY_DS_LBL_MONITOR_CHANGE_INTERVAL = "DS_LBL_MONITOR_CHANGE_INTERVAL";
        public const string KEY_DS_LBL_MONITOR_REFUSE_SETTING = "DS_LBL_MONITOR_REFUSE_SETTING";
        public const string KEY_DS_LBL_MONITOR_REFUSE_RDO_YES = "DS_LBL_MONITOR_REFUSE_RDO_YES";
        public const string KEY_DS_LBL_MONITOR_REFUSE_RDO_NO = "DS_LBL_MONITOR_REFUSE_RDO_NO";
        public const string KEY_DS_LBL_MONITOR_NOTICE_TONE = "DS_LBL_MONITOR_NOTICE_TONE";
        public const string KEY_DS_LBL_MONITOR_RECEIVE_LED = "DS_LBL_MONITOR_RECEIVE_LED";
        public const string KEY_DS_LBL_MONITOR_RDO_LED_SHOW = "DS_LBL_MONITOR_RDO_LED_SHOW";
        public const string KEY_DS_LBL_MONITOR_RDO_NOT_LED_SHOW = "DS_LBL_MONITOR_RDO_NOT_LED_SHOW";
        /// <summary>
        /// The INTERDISP keys cover brightness, a 2DISPLAY IX/IP_CAMERA pair, aspect ratio, time
        /// display, status LED with TURN_ON/TURN_OFF, and a keypad SHOW/HIDE pair.
        /// </summary>
        public const string KEY_DS_LBL_INTERDISP_BRIGHTNESS_SETTING = "DS_LBL_INTERDISP_BRIGHTNESS_SETTING";
        public const string KEY_DS_LBL_INTERDISP_2DISPLAY = "DS_LBL_INTERDISP_2DISPLAY";
        public const string KEY_DS_LBL_INTERDISP_2DISPLAY_RDO_IX = "DS_LBL_INTERDISP_2DISPLAY_RDO_IX";
        public const string KEY_DS_LBL_INTERDISP_2DISPLAY_RDO_IP_CAMERA = "DS_LBL_INTERDISP_2DISPLAY_RDO_IP_CAMERA";
        public const string KEY_DS_LBL_INTERDISP_ASPECT_RATIO = "DS_LBL_INTERDISP_ASPECT_RATIO";
        /// <summary>
        /// The aspect ratio values embed the ratio with underscores,
        /// "DS_LBL_INTERDISP_ASPECT_RATIO_RDO_4_3" and "…_16_9". A ratio written as 4:3 or 16:9
        /// matches neither value.
        /// </summary>
        public const string KEY_DS_LBL_INTERDISP_ASPECT_RATIO_RDO_4_3 = "DS_LBL_INTERDISP_ASPECT_RATIO_RDO_4_3";
        public const string KEY_DS_LBL_INTERDISP_ASPECT_RATIO_RDO_16_9 = "DS_LBL_INTERDISP_ASPECT_RATIO_RDO_16_9";
        public const string KEY_DS_LBL_INTERDISP_TIME_DISPLAY = "DS_LBL_INTERDISP_TIME_DISPLAY";
        public const string KEY_DS_LBL_INTERDISP_NORMAL_TIME_STATUS_LED = "DS_LBL_INTERDISP_NORMAL_TIME_STATUS_LED";
        public const string KEY_DS_LBL_INTERDISP_RDO_TURN_ON = "DS_LBL_INTERDISP_RDO_TURN_ON";
        public const string KEY_DS_LBL_INTERDISP_RDO_TURN_OFF = "DS_LBL_INTERDISP_RDO_TURN_OFF";
        public const string KEY_DS_LBL_INTERDISP_KEYPAD_DISPLAY = "DS_LBL_INTERDISP_KEYPAD_DISPLAY";
        public const string KEY_DS_LBL_INTERDISP_KEYPAD_RDO_SHOW = "DS_LBL_INTERDISP_KEYPAD_RDO_SHOW";
        public const string KEY_DS_LBL_INTERDISP_KEYPAD_RDO_HIDE = "DS_LBL_INTERDISP_KEYPAD_RDO_HIDE";
        /// <summary>
        /// The CAMERA_VIEW keys cover backlight and night sensitivity and a shared COMPENSATION
        /// YES/NO pair.
        /// </summary>
        public const string KEY_DS_LBL_CAMERA_VIEW = "DS_LBL_CAMERA_VIEW";
        public const string KEY_DS_LBL_CAMERA_VIEW_BACKLIGHT = "DS_LBL_CAMERA_VIEW_BACKLIGHT";
        public const string KEY_DS_LBL_CAMERA_VIEW_NIGHT_SENSITIVITY = "DS_LBL_CAMERA_VIEW_NIGHT_SENSITIVITY";
        public const string KEY_DS_LBL_CAMERA_VIEW_COMPENSATION_RDO_YES = "DS_LBL_CAMERA_VIEW_COMPENSATION_RDO_YES";
        public const string KEY_DS_LBL_CAMERA_VIEW_COMPENSATION_RDO_NO = "DS_LBL_CAMERA_VIEW_COMPENSATION_RDO_NO";
        public const string KEY_DS_LBL_CAMERA_COLOR = "DS_LBL_CAMERA_COLOR";
        /// <summary>
        /// This field has no KEY_ prefix and is named DS_LBL_CAMERA_COLOR_BRIGHTNESS, while the
        /// SHARPNESS and HUE keys beside it keep KEY_. Code must reference each field by its own
        /// declared name.
        /// </summary>
        public const string DS_LBL_CAMERA_COLOR_BRIGHTNESS = "DS_LBL_CAMERA_COLOR_BRIGHTNESS";
        public const string KEY_DS_LBL_CAMERA_COLOR_SHARPNESS = "DS_LBL_CAMERA_COLOR_SHARPNESS";
        public const string KEY_DS_LBL_CAMERA_COLOR_HUE = "DS_LBL_CAMERA_COLOR_HUE";
        /// <summary>
        /// A single COLOR_RANGE key follows the three colour fields rather than one range per
        /// field.
        /// </summary>
        public const string KEY_DS_LBL_CAMERA_COLOR_RANGE = "DS_LBL_CAMERA_COLOR_RANGE";
        /// <summary>
        /// The CAMERA_LED keys cover calling and monitored states and a CONTROL YES/NO pair.
        /// </summary>
        public const string KEY_DS_LBL_CAMERA_LED = "DS_LBL_CAMERA_LED";
        public const string KEY_DS_LBL_CAMERA_LED_CALLING = "DS_LBL_CAMERA_LED_CALLING";
        public const string KEY_DS_LBL_CAMERA_LED_MONITORED = "DS_LBL_CAMERA_LED_MONITORED";
        public const string KEY_DS_LBL_CAMERA_LED_CONTROL_RDO_YES = "DS_LBL_CAMERA_LED_CONTROL_RDO_YES";
        public const string KEY_DS_LBL_CAMERA_LED_CONTROL_RDO_NO = "DS_LBL_CAMERA_LED_CONTROL_RDO_NO";
        /// <summary>
        /// The UNLOCK keys cover group number, key and a permit setting with PERMIT/NOT_PERMIT.
        /// SETTEING is spelled the same way in both the field name and the value.
        /// </summary>
        public const string KEY_DS_LBL_UNLOCK_GROUP_NO = "DS_LBL_UNLOCK_GROUP_NO";
        public const string KEY_DS_LBL_UNLOCK_KEY = "DS_LBL_UNLOCK_KEY";
        public const string KEY_DS_LBL_UNLOCK_PERMIT_SETTEING = "DS_LBL_UNLOCK_PERMIT_SETTEING";
        public const string KEY_DS_LBL_UNLOCK_RDO_PERMIT = "DS_LBL_UNLOCK_RDO_PERMIT";
        public const string KEY_DS_LBL_UNLOCK_RDO_NOT_PERMIT = "DS_LBL_UNLOCK_RDO_NOT_PERMIT";
        /// <summary>
        /// The LINE and FAILURE supervision keys each have SETTING and START_TIME values, followed
        /// by two shared NOTES values.
        /// </summary>
        public const string KEY_DS_LBL_SUPERVISION_LINE_SETTING = "DS_LBL_SUPERVISION_LINE_SETTING";
        public const string KEY_DS_LBL_SUPERVISION_LINE_START_TIME = "DS_LBL_SUPERVISION_LINE_START_TIME";
        public const string KEY_DS_LBL_SUPERVISION_FAILURE_SETTING = "DS_LBL_SUPERVISION_FAILURE_SETTING";
        public const string KEY_DS_LBL_SUPERVISION_FAILURE_START_TIME = "DS_LBL_SUPERVISION_FAILURE_START_TIME";
        public const string KEY_DS_LBL_SUPERVISION_SETTING_NOTES = "DS_LBL_SUPERVISION_SETTING_NOTES";
        public const string KEY_DS_LBL_SUPERVISION_START_TIME_NOTES = "DS_LBL_SUPERVISION_START_TIME_NOTES";

        /// <summary>
        /// The ME_ keys start here. UER, in INIT_UER_SETTING, is spelled the same way in the field
        /// name and the value, and "ME_LBL_INIT_BTN_INIT" is a leading substring of that value.
        /// </summary>
        public const string KEY_ME_LBL_FW_BTN_UPDATE = "ME_LBL_FW_BTN_UPDATE";
        public const string KEY_ME_LBL_INIT_BTN_INIT = "ME_LBL_INIT_BTN_INIT";
        public const string KEY_ME_LBL_INIT_BTN_INIT_UER_SETTING = "ME_LBL_INIT_BTN_INIT_UER_SETTING";

        /// <summary>
        /// The SYSLOG keys cover IPV4, IPV6 and a port. Only IPV6 has a _RANGE companion here.
        /// </summary>
        public const string KEY_ME_LBL_SYSLOG_IPV4 = "ME_LBL_SYSLOG_IPV4";
        public const string KEY_ME_LBL_SYSLOG_IPV6 = "ME_LBL_SYSLOG_IPV6";
        public const string KEY_ME_LBL_SYSLOG_IPV6_RANGE = "ME_LBL_SYSLOG_IPV6_RANGE";
        public const string KEY_ME_LBL_SYSLOG_PORT = "ME_LBL_SYSLOG_PORT";

        /// <summary>
        /// The DLG_CMN_ button keys start here. DLG_CMN_BTN_FINISH and DLG_CMN_BTN_END are separate
        /// values, as are DLG_CMN_BTN_RETURN and the CANCEL and CLOSE buttons.
        /// </summary>
        public const string KEY_DLG_CMN_BTN_LOGIN = "DLG_CMN_BTN_LOGIN";
        public const string KEY_DLG_CMN_BTN_FINISH = "DLG_CMN_BTN_FINISH";
        public const string KEY_DLG_CMN_BTN_END = "DLG_CMN_BTN_END";
        public const string KEY_DLG_CMN_BTN_DELETE = "DLG_CMN_BTN_DELETE";
        public const string KEY_DLG_CMN_BTN_OK = "DLG_CMN_BTN_OK";
        public const string KEY_DLG_CMN_BTN_CANCEL = "DLG_CMN_BTN_CANCEL";
        /// <summary>
        /// The field is KEY_DLG_CMN_NEXT, without BTN_, but the value is "DLG_CMN_BTN_NEXT", in
        /// line with its button neighbours.
        /// </summary>
        public const string KEY_DLG_CMN_NEXT = "DLG_CMN_BTN_NEXT";
        /// <summary>
        /// BULK_SELECT and BULK_RELEASE form a pair, each its own literal.
        /// </summary>
        public const string KEY_DLG_CMN_BTN_BULK_SELECT = "DLG_CMN_BTN_BULK_SELECT";
        public const string KEY_DLG_CMN_BTN_BULK_RELEASE = "DLG_CMN_BTN_BULK_RELEASE";
        public const string KEY_DLG_CMN_BTN_REGISTER = "DLG_CMN_BTN_REGISTER";
        public const string KEY_DLG_CMN_BTN_RETURN = "DLG_CMN_BTN_RETURN";

        /// <summary>
        /// The TERM_NO, TERMLIST, LOCLIST and SELTER_TYPE labels use LBL_, while DECISION and CLOSE
        /// use BTN_. SELTER is written as it stands in both name and value.
        /// </summary>
        public const string KEY_DLG_CMN_LBL_TERM_NO = "DLG_CMN_LBL_TERM_NO";
        public const string KEY_DLG_CMN_BTN_DECISION = "DLG_CMN_BTN_DECISION";
        public const string KEY_DLG_CMN_BTN_CLOSE = "DLG_CMN_BTN_CLOSE";
        public const string KEY_DLG_CMN_LBL_TERMLIST = "DLG_CMN_LBL_TERMLIST";
        public const string KEY_DLG_CMN_LBL_LOCLIST = "DLG_CMN_LBL_LOCLIST";
        public const string KEY_DLG_CMN_LBL_SELTER_TYPE = "DLG_CMN_LBL_SELTER_TYPE";

        /// <summary>
        /// The display buttons are followed by ROWS, COLS and COLS2. "DLG_CMN_LBL_DISP_COLS" is a
        /// leading substring of the COLS2 value.
        /// </summary>
        public const string KEY_DLG_CMN_BTN_UPDATE = "DLG_CMN_BTN_UPDATE";
        public const string KEY_DLG_CMN_BTN_PREV_DISP = "DLG_CMN_BTN_PREV_DISP";
        public const string KEY_DLG_CMN_BTN_NEXT_DISP = "DLG_CMN_BTN_NEXT_DISP";
        public const string KEY_DLG_CMN_BTN_TERM_DISP = "DLG_CMN_BTN_TERM_DISP";
        public const string KEY_DLG_CMN_LBL_DISP_ROWS = "DLG_CMN_LBL_DISP_ROWS";
        public const string KEY_DLG_CMN_LBL_DISP_COLS = "DLG_CMN_LBL_DISP_COLS";
        public const string KEY_DLG_CMN_LBL_DISP_COLS2 = "DLG_CMN_LBL_DISP_COLS2";

        public const string KEY_DLG_CMN_LBL_NW_CAM = "DLG_CMN_LBL_NW_CAM";
        public const string KEY_DLG_CMN_LBL_EVENT = "DLG_CMN_LBL_EVENT";

        /// <summary>
        /// SELECT, SELECT_MULTI and SELECT_MAX_TERM lack a LBL_ or BTN_ segment. "DLG_CMN_SELECT"
        /// is a leading substring of the other two, and also of KEY_DLG_CMN_SELECT_FILE near the
        /// top.
        /// </summary>
        public const string KEY_DLG_CMN_SELECT = "DLG_CMN_SELECT";
        public const string KEY_DLG_CMN_SELECT_MULTI = "DLG_CMN_SELECT_MULTI";
        public const string KEY_DLG_CMN_SELECT_MAX_TERM = "DLG_CMN_SELECT_MAX_TERM";

        /// <summary>
        /// The DLG_GRID_ column keys start here. MULTI_IPV4 and MULTI_IPV6 are separate from plain
        /// IPV4 and IPV6.
        /// </summary>
        public const string KEY_DLG_GRID_STATUS = "DLG_GRID_STATUS";
        public const string KEY_DLG_GRID_IPV4 = "DLG_GRID_IPV4";
        public const string KEY_DLG_GRID_IPV6 = "DLG_GRID_IPV6";
        public const string KEY_DLG_GRID_MULTI_IPV4 = "DLG_GRID_MULTI_IPV4";
        public const string KEY_DLG_GRID_MULTI_IPV6 = "DLG_GRID_MULTI_IPV6";
        public const string KEY_DLG_GRID_NW_CAM_NO = "DLG_GRID_NW_CAM_NO";

        /// <summary>
        /// The camera name, number, event info, maker, model number and IP address columns are each
        /// separate values. IP_ADDRESS differs from the IPV4 and IPV6 column keys above.
        /// </summary>
        public const string KEY_DLG_GRID_NW_CAM_NAME = "DLG_GRID_NW_CAM_NAME";
        public const string KEY_DLG_GRID_NO = "DLG_GRID_NO";
        public const string KEY_DLG_GRID_EVENT_INFO = "DLG_GRID_EVENT_INFO";
        public const string KEY_DLG_GRID_MAKER = "DLG_GRID_MAKER";
        public const string KEY_DLG_GRID_MODEL_NO = "DLG_GRID_MODEL_NO";
        public const string KEY_DLG_GRID_IP_ADDRESS = "DLG_GRID_IP_ADDRESS";

        /// <summary>
        /// The password, delivery info, ID, furigana, max-add, FW_WARE, association, group, total,
        /// call group title and unlock keys continue the grid columns under "DLG_GRID_".
        /// </summary>
        public const string KEY_DLG_GRID_PASSWORD = "DLG_GRID_PASSWORD";
        public const string KEY_DLG_GRID_VIDEO_DELI_INFO = "DLG_GRID_VIDEO_DELI_INFO";
        public const string KEY_DLG_GRID_ID = "DLG_GRID_ID";
        public const string KEY_DLG_GRID_NW_CAM_NAME_FURIGANA = "DLG_GRID_NW_CAM_NAME_FURIGANA";
        public const string KEY_DLG_GRID_MAX_ADD = "DLG_GRID_MAX_ADD";
        public const string KEY_DLG_GRID_FW_WARE = "DLG_GRID_FW_WARE";
        public const string KEY_DLG_GRID_ASSOCIATION = "DLG_GRID_ASSOCIATION";
        public const string KEY_DLG_GRID_GROUP_NO = "DLG_GRID_GROUP_NO";
        public const string KEY_DLG_GRID_GROUP_NAME = "DLG_GRID_GROUP_NAME";
        public const string KEY_DLG_GRID_FURIGANA = "DLG_GRID_FURIGANA";
        public const string KEY_DLG_GRID_TOTAL = "DLG_GRID_TOTAL";
        public const string KEY_DLG_GRID_CALL_GROUP_TITLE = "DLG_GRID_CALL_GROUP_TITLE";
        public const string KEY_DLG_GRID_UNLOCK_KEY = "DLG_GRID_UNLOCK_KEY";
        public const string KEY_DLG_GRID_UNLOCK_AUTHENTICATION = "DLG_GRID_UNLOCK_AUTHENTICATION";

        public const string KEY_DLG_GRID_TYPE = "DLG_GRID_TYPE";
        /// <summary>
        /// The weekday keys are declared Sunday through Saturday, the same order as
        /// System.DayOfWeek, but nothing in this class maps a day value to a key.
        /// </summary>
        public const string KEY_DLG_GRID_SUNDAY = "DLG_GRID_SUNDAY";
        public const string KEY_DLG_GRID_MONDAY = "DLG_GRID_MONDAY";
        public const string KEY_DLG_GRID_TUESDAY = "DLG_GRID_TUESDAY";
        public const string KEY_DLG_GRID_WEDNESDAY = "DLG_GRID_WEDNESDAY";
        public const string KEY_DLG_GRID_THURSDAY = "DLG_GRID_THURSDAY";
        public const string KEY_DLG_GRID_FRIDAY = "DLG_GRID_FRIDAY";
        public const string KEY_DLG_GRID_SATURDAY = "DLG_GRID_SATURDAY";
        /// <summary>
        /// START_TIME, END_TIME and DELETE follow the weekdays. These time keys are separate from
        /// the many *_START_TIME keys under other prefixes.
        /// </summary>
        public const string KEY_DLG_GRID_START_TIME = "DLG_GRID_START_TIME";
        public const string KEY_DLG_GRID_END_TIME = "DLG_GRID_END_TIME";
        public const string KEY_DLG_GRID_DELETE = "DLG_GRID_DELETE";

        /// <summary>
        /// TRANS_DST_TERM, RE_TRANS_DST_TERM and PRIORITY are grid keys. RE_ comes before TRANS, so
        /// the first value is not a leading substring of the second.
        /// </summary>
        public const string KEY_DLG_GRID_TRANS_DST_TERM = "DLG_GRID_TRANS_DST_TERM";
        public const string KEY_DLG_GRID_RE_TRANS_DST_TERM = "DLG_GRID_RE_TRANS_DST_TERM";
        public const string KEY_DLG_GRID_PRIORITY = "DLG_GRID_PRIORITY";

        public const string KEY_DLG_GRID_CHIME_SOUND = "DLG_GRID_CHIME_SOUND";

        /// <summary>
        /// IP_TERM_TYPE and INPUT_REQUIRED close the grid keys.
        /// </summary>
        public const string KEY_DLG_GRID_IP_TERM_TYPE = "DLG_GRID_IP_TERM_TYPE";
        public const string KEY_DLG_GRID_INPUT_REQUIRED = "DLG_GRID_INPUT_REQUIRED";

        /// <summary>
        /// This and several later blocks use numbered field names whose values carry words instead
        /// of numbers. KEY_LOGIN_LBL_01 holds "LOGIN_LBL_DISPLAY_TITLE", and the number in the
        /// field name appears nowhere in the value.
        /// </summary>
        public const string KEY_LOGIN_LBL_01 = "LOGIN_LBL_DISPLAY_TITLE";
        public const string KEY_LOGIN_LBL_02 = "LOGIN_LBL_ID";
        public const string KEY_LOGIN_LBL_03 = "LOGIN_LBL_PASSWORD";

        /// <summary>
        /// The field numbers here do not follow the order of the values: _02 holds TEXT_1, _05
        /// holds TEXT_2, _06 holds TEXT_3, _03 holds LIST_TITLE and _04 holds BTN_1. The number
        /// says nothing about which text a field carries.
        /// </summary>
        public const string KEY_TADD_LBL_01 = "TADD_LBL_DISPLAY_TITLE";
        public const string KEY_TADD_LBL_DISPLAY_TITLE_WIZARD = "TADD_LBL_DISPLAY_TITLE_WIZARD";
        public const string KEY_TADD_LBL_02 = "TADD_LBL_TEXT_1";
        public const string KEY_TADD_LBL_05 = "TADD_LBL_TEXT_2";
        public const string KEY_TADD_LBL_03 = "TADD_LBL_LIST_TITLE";
        public const string KEY_TADD_LBL_04 = "TADD_LBL_BTN_1";
        public const string KEY_TADD_LBL_06 = "TADD_LBL_TEXT_3";

        /// <summary>
        /// The DEL block mixes numbered names with one descriptive name, DISPLAY_TITLE_WIZARD,
        /// whose value matches its name.
        /// </summary>
        public const string KEY_DEL_LBL_01 = "DEL_LBL_DISPLAY_TITLE";
        public const string KEY_DEL_LBL_DISPLAY_TITLE_WIZARD = "DEL_LBL_DISPLAY_TITLE_WIZARD";
        public const string KEY_DEL_LBL_02 = "DEL_LBL_TEXT_1";
        public const string KEY_DEL_LBL_03 = "DEL_LBL_BTN_1";

        public const string KEY_SYS_EXT_LBL_NOTES = "SYS_EXT_LBL_NOTES";

        /// <summary>
        /// The LOC fields _01 to _05 hold DISPLAY_TITLE, TEXT_1, GRID_1, GRID_2 and TEXT_2, so _05
        /// carries TEXT_2 rather than a third text or grid.
        /// </summary>
        public const string KEY_LOC_LBL_01 = "LOC_LBL_DISPLAY_TITLE";
        public const string KEY_LOC_LBL_02 = "LOC_LBL_TEXT_1";
        public const string KEY_LOC_LBL_03 = "LOC_LBL_GRID_1";
        public const string KEY_LOC_LBL_04 = "LOC_LBL_GRID_2";
        public const string KEY_LOC_LBL_05 = "LOC_LBL_TEXT_2";

        /// <summary>
        /// The TIME_LBL_ values hold YEAR, MONTH, DAYS in the plural, HOUR, MINUTE and SECOND. DAYS
        /// differs from the DAY used in BI_LBL_TIME_DAY above.
        /// </summary>
        public const string KEY_TIME_LBL_01 = "TIME_LBL_DISPLAY_TITLE";
        public const string KEY_TIME_LBL_02 = "TIME_LBL_TEXT_1";
        public const string KEY_TIME_LBL_03 = "TIME_LBL_YEAR";
        public const string KEY_TIME_LBL_04 = "TIME_LBL_MONTH";
        public const string KEY_TIME_LBL_05 = "TIME_LBL_DAYS";
        public const string KEY_TIME_LBL_06 = "TIME_LBL_HOUR";
        public const string KEY_TIME_LBL_07 = "TIME_LBL_MINUTE";
        public const string KEY_TIME_LBL_08 = "TIME_LBL_SECOND";
        /// <summary>
        /// BTN_GET and BTN_UPDATE end the TIME_LBL_ set and place BTN_ in the middle of the value,
        /// after TIME_LBL_.
        /// </summary>
        public const string KEY_TIME_LBL_09 = "TIME_LBL_BTN_GET";
        public const string KEY_TIME_LBL_10 = "TIME_LBL_BTN_UPDATE";

        /// <summary>
        /// The field name ends TITLE1, but the value stops at DISPLAY_TITLE with no digit.
        /// </summary>
        public const string KEY_ELKEYULOCK_LBL_DISPLAY_TITLE1 = "ELKEYULOCK_LBL_DISPLAY_TITLE";
        public const string KEY_ELKEYULOCK_LBL_TEXT = "ELKEYULOCK_LBL_TEXT";
        public const string KEY_ELKEYULOCK_GRID_DATA = "ELKEYULOCK_GRID_DATA";
       
        /// <summary>
        /// NOCONNECT and CONNECT are separate values. "FILEUPLOAD_CONNECT" is not a substring of
        /// "FILEUPLOAD_NOCONNECT", so a contains test on either finds only its own field.
        /// </summary>
        public const string KEY_FILEUPLOAD_NOCONNECT = "FILEUPLOAD_NOCONNECT";
        public const string KEY_FILEUPLOAD_CONNECT = "FILEUPLOAD_CONNECT";

        /// <summary>
        /// The IPAUTO fields run _01 to _08. _05 holds "IPAUTO_LBL_SUB_NET_MASK", with underscores
        /// between SUB, NET and MASK, unlike the NE_LBL_IP_IP4_SUBNETMASK value.
        /// </summary>
        public const string KEY_IPAUTO_LBL_01 = "IPAUTO_LBL_DISPLAY_TITLE";
        public const string KEY_IPAUTO_LBL_02 = "IPAUTO_LBL_TEXT_1";
        public const string KEY_IPAUTO_LBL_03 = "IPAUTO_LBL_IP4_ADDRESS";
        public const string KEY_IPAUTO_LBL_04 = "IPAUTO_LBL_IP6_ADDRESS";
        public const string KEY_IPAUTO_LBL_05 = "IPAUTO_LBL_SUB_NET_MASK";
        public const string KEY_IPAUTO_LBL_06 = "IPAUTO_LBL_TEXT_2";
        public const string KEY_IPAUTO_LBL_07 = "IPAUTO_LBL_BTN_EXEC";
        public const string KEY_IPAUTO_LBL_08 = "IPAUTO_LBL_TEXT_3";
        
        /// <summary>
        /// The MULTIAUTO numbering goes 01 to 04, then 06 to 08. IPAUTO_05, the subnet mask key,
        /// has no MULTIAUTO counterpart here.
        /// </summary>
        public const string KEY_MULTIAUTO_LBL_01 = "MULTIAUTO_LBL_DISPLAY_TITLE";
        public const string KEY_MULTIAUTO_LBL_02 = "MULTIAUTO_LBL_TEXT_1";
        public const string KEY_MULTIAUTO_LBL_03 = "MULTIAUTO_LBL_IP4_ADDRESS";
        public const string KEY_MULTIAUTO_LBL_04 = "MULTIAUTO_LBL_IP6_ADDRESS";
        public const string KEY_MULTIAUTO_LBL_06 = "MULTIAUTO_LBL_TEXT_2";
        public const string KEY_MULTIAUTO_LBL_07 = "MULTIAUTO_LBL_BTN_EXEC";
        public const string KEY_MULTIAUTO_LBL_08 = "MULTIAUTO_LBL_TEXT_3";

        /// <summary>
        /// SYSTEM_DETAIL_SETTING has two display-title keys, one with FORM_ in it, and the two are
        /// separate values.
        /// </summary>
        public const string KEY_SYSTEM_DETAIL_SETTING_LBL_DISPLAY_FORM_TITLE = "SYSTEM_DETAIL_SETTING_LBL_DISPLAY_FORM_TITLE";
        public const string KEY_SYSTEM_DETAIL_SETTING_LBL_DISPLAY_TITLE = "SYSTEM_DETAIL_SETTING_LBL_DISPLAY_TITLE";
        /// <summary>
        /// The field name lacks LBL_, but the value has it: "SYSTEM_DETAIL_SETTING_LBL_SELECT_MSG".
        /// The two MSG_ keys below keep name and value aligned.
        /// </summary>
        public const string KEY_SYSTEM_DETAIL_SETTING_SELECT_MSG = "SYSTEM_DETAIL_SETTING_LBL_SELECT_MSG";
        public const string KEY_SYSTEM_DETAIL_SETTING_MSG_NUMERIC = "SYSTEM_DETAIL_SETTING_MSG_NUMERIC";
        public const string KEY_SYSTEM_DETAIL_SETTING_MSG_DUPLICATE = "SYSTEM_DETAIL_SETTING_MSG_DUPLICATE";

        /// <summary>
        /// KEY_ADD_LBL_02 holds "ADD_LBL_GRID_2", and no ADD_ field holds a _1 or _01 form.
        /// GRID_TITLE and GRID_RELATING_CAMERA share the "ADD_LBL_GRID_" stem with it.
        /// </summary>
        public const string KEY_ADD_LBL_DISPLAY_TITLE = "ADD_LBL_DISPLAY_TITLE";
        public const string KEY_ADD_LBL_GRID_TITLE = "ADD_LBL_GRID_TITLE";
        public const string KEY_ADD_LBL_02 = "ADD_LBL_GRID_2";
        public const string KEY_ADD_LBL_GRID_RELATING_CAMERA = "ADD_LBL_GRID_RELATING_CAMERA";
        public const string KEY_ADD_LBL_DISPLAY_TITLE_IPTERM = "ADD_LBL_DISPLAY_TITLE_IPTERM";

        /// <summary>
        /// MSG_IPTERM_DELETE sits under ADD_LBL_ even though its words describe deletion.
        /// </summary>
        public const string KEY_ADD_LBL_MSG_IPTERM_DELETE = "ADD_LBL_MSG_IPTERM_DELETE";
        
        /// <summary>
        /// The CAMLIST keys hold two grid column values, PTZ_OPERATION and SOUND_MONITOR.
        /// </summary>
        public const string KEY_CAMLIST_LBL_GRID_PTZ_OPERATION = "CAMLIST_LBL_GRID_PTZ_OPERATION";
        public const string KEY_CAMLIST_LBL_GRID_SOUND_MONITOR = "CAMLIST_LBL_GRID_SOUND_MONITOR";

        /// <summary>
        /// The CAMADD fields run _01 to _14 with descriptive values, two RDO_TEXT_ values among
        /// them.
        /// </summary>
        public const string KEY_CAMADD_LBL_01 = "CAMADD_LBL_DISPLAY_TITLE";
        public const string KEY_CAMADD_LBL_02 = "CAMADD_LBL_TEXT_1";
        public const string KEY_CAMADD_LBL_03 = "CAMADD_LBL_RDO_TEXT_1";
        public const string KEY_CAMADD_LBL_04 = "CAMADD_LBL_IP_ADDRESS";
        public const string KEY_CAMADD_LBL_05 = "CAMADD_LBL_ID";
        public const string KEY_CAMADD_LBL_06 = "CAMADD_LBL_PASSWORD";
        public const string KEY_CAMADD_LBL_07 = "CAMADD_LBL_RDO_TEXT_2";
        public const string KEY_CAMADD_LBL_08 = "CAMADD_LBL_SEARCH_START";
        public const string KEY_CAMADD_LBL_09 = "CAMADD_LBL_SEARCH_TIME";
        public const string KEY_CAMADD_LBL_10 = "CAMADD_LBL_SECOND";
        public const string KEY_CAMADD_LBL_11 = "CAMADD_LBL_TEXT_2";
        public const string KEY_CAMADD_LBL_12 = "CAMADD_LBL_BTN_GET";
        public const string KEY_CAMADD_LBL_13 = "CAMADD_LBL_NWCAMSEARCHLIST";
        public const string KEY_CAMADD_LBL_14 = "CAMADD_LBL_VIDEOLIST";

        /// <summary>
        /// LOCGROUP keys use descriptive field names that match their values.
        /// </summary>
        public const string KEY_LOCGROUP_LBL_DISPLAY_TITLE = "LOCGROUP_LBL_DISPLAY_TITLE";
        public const string KEY_LOCGROUP_LBL_TEXT_1 = "LOCGROUP_LBL_TEXT_1";
        public const string KEY_LOCGROUP_LBL_GRID_1 = "LOCGROUP_LBL_GRID_1";

        /// <summary>
        /// The USERSOUND keys cover title, file, index and terminal selection, a number range and
        /// an index number.
        /// </summary>
        public const string KEY_USERSOUND_LBL_DISPLAY_TITLE = "USERSOUND_LBL_DISPLAY_TITLE";
        public const string KEY_USERSOUND_LBL_SELECT_FILE = "USERSOUND_LBL_SELECT_FILE";
        public const string KEY_USERSOUND_LBL_SELECT_INDEX = "USERSOUND_LBL_SELECT_INDEX";
        public const string KEY_USERSOUND_LBL_SELECT_TERM = "USERSOUND_LBL_SELECT_TERM";
        public const string KEY_USERSOUND_LBL_NUMBER_RANGE = "USERSOUND_LBL_NUMBER_RANGE";
        public const string KEY_USERSOUND_LBL_INDEX_NUMBER = "USERSOUND_LBL_INDEX_NUMBER";

        /// <summary>
        /// This is the only field here with the KEY_CALL_ prefix, and its number 13 does not appear
        /// in its value, "CALL_LBL_NUMBER".
        /// </summary>
        public const string KEY_CALL_LBL_13 = "CALL_LBL_NUMBER";

        /// <summary>
        /// SELTERM has a single-selection title and a _MULTI variant. The first is a leading
        /// substring of the second.
        /// </summary>
        public const string KEY_SELTERM_LBL_DISPLAY_TITLE = "SELTERM_LBL_DISPLAY_TITLE";
        public const string KEY_SELTERM_LBL_DISPLAY_TITLE_MULTI = "SELTERM_LBL_DISPLAY_TITLE_MULTI";

        /// <summary>
        /// In the CAMEVENT block, _08 is declared before _06 and _07 and holds TERMLIST. The
        /// numbers follow neither the declaration order nor the order of the values.
        /// </summary>
        public const string KEY_CAMEVENT_LBL_01 = "CAMEVENT_LBL_DISPLAY_TITLE";
        public const string KEY_CAMEVENT_LBL_02 = "CAMEVENT_LBL_TEXT_1";
        public const string KEY_CAMEVENT_LBL_03 = "CAMEVENT_LBL_TEXT_2";
        public const string KEY_CAMEVENT_LBL_04 = "CAMEVENT_LBL_TEXT_3";
        public const string KEY_CAMEVENT_LBL_05 = "CAMEVENT_LBL_BTN_GET";
        public const string KEY_CAMEVENT_LBL_08 = "CAMEVENT_LBL_TERMLIST";
        public const string KEY_CAMEVENT_LBL_06 = "CAMEVENT_LBL_NWCAMLIST";
        /// <summary>
        /// EVENLIST is spelled without a T in the value, which a search must match as written.
        /// </summary>
        public const string KEY_CAMEVENT_LBL_07 = "CAMEVENT_LBL_EVENLIST";

        /// <summary>
        /// The FW block mixes numbered fields with FIRM_VERSION_NOTES and two DEVICE_ keys ending
        /// DA and BA.
        /// </summary>
        public const string KEY_FW_LBL_01 = "FW_LBL_DISPLAY_TITLE";
        public const string KEY_FW_LBL_02 = "FW_LBL_TEXT_1";
        public const string KEY_FW_LBL_03 = "FW_LBL_REFER";
        public const string KEY_FW_LBL_04 = "FW_LBL_TEXT_2";
        public const string KEY_FW_LBL_FIRM_VERSION_NOTES = "FW_LBL_FIRM_VERSION_NOTES";
        public const string KEY_FW_LBL_DEVICE_DA = "FW_LBL_DEVICE_DA";
        public const string KEY_FW_LBL_DEVICE_BA = "FW_LBL_DEVICE_BA";

        /// <summary>
        /// The DL block starts with numbered fields. _04 holds "DL_LBL_BTN_1" and _05 holds
        /// "DL_LBL_TEXT_3", so the field numbers and the value numbers diverge.
        /// </summary>
        public const string KEY_DL_LBL_01 = "DL_LBL_DISPLAY_TITLE";
        public const string KEY_DL_LBL_02 = "DL_LBL_TEXT_1";
        public const string KEY_DL_LBL_03 = "DL_LBL_TEXT_2";
        /// <summary>
        /// KEY_DL_LBL_SIF holds "DL_LBL_TEXT_SIF", with TEXT_ in the value only. The UL_ block
        /// below has the same shape for KEY_UL_LBL_SIF.
        /// </summary>
        public const string KEY_DL_LBL_SIF = "DL_LBL_TEXT_SIF";
        public const string KEY_DL_LBL_SELECT_FILE = "DL_LBL_SELECT_FILE";
        public const string KEY_DL_LBL_04 = "DL_LBL_BTN_1";
        public const string KEY_DL_LBL_BTNSETTING = "DL_LBL_BTNSETTING";
        /// <summary>
        /// These three field names are in mixed case, BtnSound, BtnImage and BtnSchedule, but their
        /// values are upper case, such as "DL_LBL_BTNSOUND". An ordinal string comparison is
        /// case-sensitive, so only the upper-case form equals the value. The UL_ counterparts use
        /// upper case in both name and value.
        /// </summary>
        public const string KEY_DL_LBL_BtnSound = "DL_LBL_BTNSOUND";
        public const string KEY_DL_LBL_BtnImage = "DL_LBL_BTNIMAGE";
        public const string KEY_DL_LBL_BtnSchedule = "DL_LBL_BTNSCHEDULE";
        /// <summary>
        /// DISPLAY_TITLE_SIF is the only extra title in the DL block. The UL block declares SIF,
        /// SCH and CERTIFICATE titles.
        /// </summary>
        public const string KEY_DL_LBL_DISPLAY_TITLE_SIF = "DL_LBL_DISPLAY_TITLE_SIF";
        public const string KEY_DL_LBL_05 = "DL_LBL_TEXT_3";

        /// <summary>
        /// The SECURITY keys cover certificate select and upload and the HTTPS and IEEE802
        /// certificates, each under "SECURITY_".
        /// </summary>
        public const string KEY_SECURITY_CERTIFICATE_SELECT = "SECURITY_CERTIFICATE_SELECT";
        public const string KEY_SECURITY_UPLOAD_CERTIFICATE = "SECURITY_UPLOAD_CERTIFICATE";
        public const string KEY_SECURITY_HTTPS_CERTIFICATE = "SECURITY_HTTPS_CERTIFICATE";
        public const string KEY_SECURITY_IEEE802_CERTIFICATE = "SECURITY_IEEE802_CERTIFICATE";

        /// <summary>
        /// SETTING_COM_BTN_REFER and DTL_CMN_BTN_REFER are separate values that end in the same
        /// words.
        /// </summary>
        public const string KEY_SETTING_COM_BTN_REFER = "SETTING_COM_BTN_REFER";

        /// <summary>
        /// SELGROUP fields _01 to _03 hold DISPLAY_TITLE, TEXT_1 and GROUPLIST.
        /// </summary>
        public const string KEY_SELGROUP_LBL_01 = "SELGROUP_LBL_DISPLAY_TITLE";
        public const string KEY_SELGROUP_LBL_02 = "SELGROUP_LBL_TEXT_1";
        public const string KEY_SELGROUP_LBL_03 = "SELGROUP_LBL_GROUPLIST";

        public const string KEY_SELTRIGGER_LBL_DISPLAY_TITLE = "SELTRIGGER_LBL_DISPLAY_TITLE";
        /// <summary>
        /// The field name says TEXT_01, but the value says TEXT_1. The same holds for the
        /// SELSCHEDULE TEXT_01 and TEXT_02 fields below.
        /// </summary>
        public const string KEY_SELTRIGGER_LBL_TEXT_01 = "SELTRIGGER_LBL_TEXT_1";
        public const string KEY_SELTRIGGER_LBL_LIST = "SELTRIGGER_LBL_LIST";

        public const string KEY_SELSCHEDULE_LBL_DISPLAY_TITLE = "SELSCHEDULE_LBL_DISPLAY_TITLE";
        public const string KEY_SELSCHEDULE_LBL_TEXT_01 = "SELSCHEDULE_LBL_TEXT_1";
        public const string KEY_SELSCHEDULE_LBL_LIST = "SELSCHEDULE_LBL_LIST";
        public const string KEY_SELSCHEDULE_LBL_TEXT_02 = "SELSCHEDULE_LBL_TEXT_2";

        /// <summary>
        /// The GREETING_SPACE title and text follow the same shape, with TEXT_01 in the name and
        /// TEXT_1 in the value.
        /// </summary>
        public const string KEY_GREETING_SPACE_LBL_DISPLAY_TITLE = "GREETING_SPACE_LBL_DISPLAY_TITLE";
        public const string KEY_GREETING_SPACE_LBL_TEXT_01 = "GREETING_SPACE_LBL_TEXT_1";

        /// <summary>
        /// The NEWCREATE numbering skips 04 and runs 01, 02, 03, then 05 to 11. The values for 06
        /// and 07 are an RDO_YES/RDO_NO pair.
        /// </summary>
        public const string KEY_NEWCREATE_LBL_01 = "NEWCREATE_LBL_DISPLAY_TITLE";
        public const string KEY_NEWCREATE_LBL_02 = "NEWCREATE_LBL_TEXT_1";
        public const string KEY_NEWCREATE_LBL_03 = "NEWCREATE_LBL_TEXT_2";
        public const string KEY_NEWCREATE_LBL_05 = "NEWCREATE_LBL_TEXT_3";
        public const string KEY_NEWCREATE_LBL_06 = "NEWCREATE_LBL_RDO_YES";
        public const string KEY_NEWCREATE_LBL_07 = "NEWCREATE_LBL_RDO_NO";
        public const string KEY_NEWCREATE_LBL_08 = "NEWCREATE_LBL_MASTER_STATIONS";
        public const string KEY_NEWCREATE_LBL_09 = "NEWCREATE_LBL_VIDEO_STATIONS";
        public const string KEY_NEWCREATE_LBL_10 = "NEWCREATE_LBL_AUDIO_STATIONS";
        public const string KEY_NEWCREATE_LBL_11 = "NEWCREATE_LBL_OTHERS";
        /// <summary>
        /// WIZARD_USE, SYSTEMID and SYSTEMPASSWORD are labels, and RESTORE and FILEREAD are BTN_
        /// values under the same NEWCREATE_ stem.
        /// </summary>
        public const string KEY_NEWCREATE_LBL_WIZARD_USE = "NEWCREATE_LBL_WIZARD_USE";

        public const string KEY_NEWCREATE_LBL_SYSTEMID = "NEWCREATE_LBL_SYSTEMID";
        public const string KEY_NEWCREATE_LBL_SYSTEMPASSWORD = "NEWCREATE_LBL_SYSTEMPASSWORD";
        public const string KEY_NEWCREATE_BTN_RESTORE = "NEWCREATE_BTN_RESTORE";
        public const string KEY_NEWCREATE_BTN_FILEREAD = "NEWCREATE_BTN_FILEREAD";

        /// <summary>
        /// The SYSTEM_CONFIG_INPUT keys start here with a title, an input button and a select
        /// message, followed by EXPLAIN values.
        /// </summary>
        public const string KEY_SYSTEM_CONFIG_INPUT_LBL_DISPLAY_TITLE = "SYSTEM_CONFIG_INPUT_LBL_DISPLAY_TITLE";
        public const string KEY_SYSTEM_CONFIG_INPUT_BTN_INPUT = "SYSTEM_CONFIG_INPUT_BTN_INPUT";
        public const string KEY_SYSTEM_CONFIG_INPUT_SELECT_MSG = "SYSTEM_CONFIG_INPUT_SELECT_MSG";
        public const string KEY_SYSTEM_CONFIG_INPUT_EXPLAIN1 = "SYSTEM_CONFIG_INPUT_EXPLAIN1";
        public const string KEY_SYSTEM_CONFIG_INPUT_EXPLAIN2 = "SYSTEM_CONFIG_INPUT_EXPLAIN2";
        /// <summary>
        /// The NG keys run EXPLAIN3NG, then EXPLAIN3NG2 to EXPLAIN3NG5. The first has no digit, so
        /// building "SYSTEM_CONFIG_INPUT_EXPLAIN3NG" plus 1 gives a value no field holds.
        /// EXPLAIN2NG, two lines up, has only the undigited form.
        /// </summary>
        public const string KEY_SYSTEM_CONFIG_INPUT_EXPLAIN2NG = "SYSTEM_CONFIG_INPUT_EXPLAIN2NG";
        public const string KEY_SYSTEM_CONFIG_INPUT_EXPLAIN3 = "SYSTEM_CONFIG_INPUT_EXPLAIN3";
        public const string KEY_SYSTEM_CONFIG_INPUT_EXPLAIN3NG = "SYSTEM_CONFIG_INPUT_EXPLAIN3NG";
        public const string KEY_SYSTEM_CONFIG_INPUT_EXPLAIN3NG2 = "SYSTEM_CONFIG_INPUT_EXPLAIN3NG2";
        public const string KEY_SYSTEM_CONFIG_INPUT_EXPLAIN3NG3 = "SYSTEM_CONFIG_INPUT_EXPLAIN3NG3";
        public const string KEY_SYSTEM_CONFIG_INPUT_EXPLAIN3NG4 = "SYSTEM_CONFIG_INPUT_EXPLAIN3NG4";
        public const string KEY_SYSTEM_CONFIG_INPUT_EXPLAIN3NG5 = "SYSTEM_CONFIG_INPUT_EXPLAIN3NG5";
        /// <summary>
        /// INI_VER and CHB_LABEL close the input block.
        /// </summary>
        public const string KEY_SYSTEM_CONFIG_INPUT_INI_VER = "SYSTEM_CONFIG_INPUT_INI_VER";
        public const string KEY_SYSTEM_CONFIG_INPUT_CHB_LABEL = "SYSTEM_CONFIG_INPUT_CHB_LABEL";

        /// <summary>
        /// The SYSTEM_CONFIG keys mix GROUP labels with BTN_ values. "SYSTEM_CONFIG_" is also the
        /// leading text of every SYSTEM_CONFIG_INPUT_ and SYSTEM_CONFIG_OUTPUT_ value, so a prefix
        /// filter on it returns all three blocks.
        /// </summary>
        public const string KEY_SYSTEM_CONFIG_LBL_DISPLAY_TITLE = "SYSTEM_CONFIG_LBL_DISPLAY_TITLE";
        public const string KEY_SYSTEM_CONFIG_LBL_GROUP1 = "SYSTEM_CONFIG_LBL_GROUP1";
        public const string KEY_SYSTEM_CONFIG_BTN_ADDRESSBOOK = "SYSTEM_CONFIG_BTN_ADDRESSBOOK";
        public const string KEY_SYSTEM_CONFIG_BTN_ELCKEY = "SYSTEM_CONFIG_BTN_ELCKEY";
        public const string KEY_SYSTEM_CONFIG_BTN_SYSTEM = "SYSTEM_CONFIG_BTN_SYSTEM";
        public const string KEY_SYSTEM_CONFIG_BTN_IPAUTO = "SYSTEM_CONFIG_BTN_IPAUTO";
        public const string KEY_SYSTEM_CONFIG_LBL_GROUP2 = "SYSTEM_CONFIG_LBL_GROUP2";
        public const string KEY_SYSTEM_CONFIG_BTN_TERM_ADD = "SYSTEM_CONFIG_BTN_TERM_ADD";
        public const string KEY_SYSTEM_CONFIG_BTN_TERM_DEL = "SYSTEM_CONFIG_BTN_TERM_DEL";
        public const string KEY_SYSTEM_CONFIG_LBL_IP_VERSION = "SYSTEM_CONFIG_LBL_IP_VERSION";

        /// <summary>
        /// The output block has _WIZARD variants of EXPLAIN1 and EXPLAIN3 but not of EXPLAIN2. Each
        /// plain value is a leading substring of its _WIZARD partner.
        /// </summary>
        public const string KEY_SYSTEM_CONFIG_OUTPUT_LBL_DISPLAY_TITLE = "SYSTEM_CONFIG_OUTPUT_LBL_DISPLAY_TITLE";
        public const string KEY_SYSTEM_CONFIG_OUTPUT_SELECT_MSG = "SYSTEM_CONFIG_OUTPUT_SELECT_MSG";
        public const string KEY_SYSTEM_CONFIG_OUTPUT_EXPLAIN1 = "SYSTEM_CONFIG_OUTPUT_EXPLAIN1";
        public const string KEY_SYSTEM_CONFIG_OUTPUT_EXPLAIN1_WIZARD = "SYSTEM_CONFIG_OUTPUT_EXPLAIN1_WIZARD";
        public const string KEY_SYSTEM_CONFIG_OUTPUT_EXPLAIN2 = "SYSTEM_CONFIG_OUTPUT_EXPLAIN2";
        public const string KEY_SYSTEM_CONFIG_OUTPUT_EXPLAIN3 = "SYSTEM_CONFIG_OUTPUT_EXPLAIN3";
        public const string KEY_SYSTEM_CONFIG_OUTPUT_EXPLAIN3_WIZARD = "SYSTEM_CONFIG_OUTPUT_EXPLAIN3_WIZARD";
        public const string KEY_SYSTEM_CONFIG_OUTPUT_LBL_BTN_OUTPUT = "SYSTEM_CONFIG_OUTPUT_LBL_BTN_OUTPUT";

        /// <summary>
        /// SELSYSTEM uses numbered names, while DELSYSTEM on the following lines uses descriptive
        /// names, even though both pairs hold a title and a text.
        /// </summary>
        public const string KEY_SELSYSTEM_LBL_01 = "SELSYSTEM_LBL_DISPLAY_TITLE";
        public const string KEY_SELSYSTEM_LBL_02 = "SELSYSTEM_LBL_TEXT_1";

        public const string KEY_DELSYSTEM_LBL_DISPLAY_TITLE = "DELSYSTEM_LBL_DISPLAY_TITLE";
        public const string KEY_DELSYSTEM_LBL_TEXT_1 = "DELSYSTEM_LBL_TEXT_1";

        /// <summary>
        /// The UL block mixes numbered and descriptive fields. Like DL, its _03 holds a BTN_ value,
        /// "UL_LBL_BTN_START".
        /// </summary>
        public const string KEY_UL_LBL_01 = "UL_LBL_DISPLAY_TITLE";
        public const string KEY_UL_LBL_02 = "UL_LBL_TEXT_1";
        public const string KEY_UL_LBL_03 = "UL_LBL_BTN_START";
        public const string KEY_UL_LBL_SIF = "UL_LBL_TEXT_SIF";
        public const string KEY_UL_LBL_BTNSETTING = "UL_LBL_BTNSETTING";
        public const string KEY_UL_LBL_BTNSOUND = "UL_LBL_BTNSOUND";
        public const string KEY_UL_LBL_BTNIMAGE = "UL_LBL_BTNIMAGE";
        public const string KEY_UL_LBL_BTNSCHEDULE = "UL_LBL_BTNSCHEDULE";
        /// <summary>
        /// The UL block declares three extra titles, SIF, SCH and CERTIFICATE, each a separate
        /// value extending "UL_LBL_DISPLAY_TITLE".
        /// </summary>
        public const string KEY_UL_LBL_DISPLAY_TITLE_SIF = "UL_LBL_DISPLAY_TITLE_SIF";
        public const string KEY_UL_LBL_DISPLAY_TITLE_SCH = "UL_LBL_DISPLAY_TITLE_SCH";
        public const string KEY_UL_LBL_DISPLAY_TITLE_CERTIFICATE = "UL_LBL_DISPLAY_TITLE_CERTIFICATE";
        public const string KEY_UL_LBL_04 = "UL_LBL_TEXT_2";
        public const string KEY_UL_LBL_SELECT_FILE = "UL_LBL_SELECT_FILE";
        public const string KEY_UL_LBL_05 = "UL_LBL_TEXT_3";
        public const string KEY_UL_LBL_06 = "UL_LBL_TEXT_4";
        /// <summary>
        /// BTN_DAYTIMESET runs DAY, TIME and SET together with no underscores.
        /// </summary>
        public const string KEY_UL_LBL_BTN_DAYTIMESET = "UL_LBL_BTN_DAYTIMESET";

        /// <summary>
        /// The FILEREAD fields _01 to _05 alternate texts and buttons: _03 holds BTN_REFER and _05
        /// holds BTN_START.
        /// </summary>
        public const string KEY_FILEREAD_LBL_01 = "FILEREAD_LBL_DISPLAY_TITLE";
        public const string KEY_FILEREAD_LBL_02 = "FILEREAD_LBL_TEXT_1";
        public const string KEY_FILEREAD_LBL_03 = "FILEREAD_LBL_BTN_REFER";
        public const string KEY_FILEREAD_LBL_04 = "FILEREAD_LBL_TEXT_2";
        public const string KEY_FILEREAD_LBL_05 = "FILEREAD_LBL_BTN_START";

        /// <summary>
        /// The SSFILEOUTPUT keys use descriptive names for the title, a text and the refer and
        /// output buttons.
        /// </summary>
        public const string KEY_SSFILEOUTPUT_LBL_DISPLAY_TITLE = "SSFILEOUTPUT_LBL_DISPLAY_TITLE";
        public const string KEY_SSFILEOUTPUT_LBL_TEXT_1 = "SSFILEOUTPUT_LBL_TEXT_1";
        public const string KEY_SSFILEOUTPUT_LBL_BTN_REFER = "SSFILEOUTPUT_LBL_BTN_REFER";
        public const string KEY_SSFILEOUTPUT_LBL_BTN_OUTPUT = "SSFILEOUTPUT_LBL_BTN_OUTPUT";

        /// <summary>
        /// The SYS block's first value is "SYS_LBL_DISPLAY_TEXT", unlike the DISPLAY_TITLE values
        /// in the neighbouring blocks.
        /// </summary>
        public const string KEY_SYS_LBL_DISPLAY_TEXT = "SYS_LBL_DISPLAY_TEXT";
        public const string KEY_SYS_LBL_TEXT_1 = "SYS_LBL_TEXT_1";
        public const string KEY_SYS_LBL_TEXT_2 = "SYS_LBL_TEXT_2";
        public const string KEY_SYS_LBL_ADMIN_ID = "SYS_LBL_ADMIN_ID";
        public const string KEY_SYS_LBL_ADMIN_PASS = "SYS_LBL_ADMIN_PASS";
        public const string KEY_SYS_LBL_BROADCAST_NIC = "SYS_LBL_BROADCAST_NIC";
        public const string KEY_SYS_LBL_TEXT_3 = "SYS_LBL_TEXT_3";
        public const string KEY_SYS_LBL_SYS_NAME = "SYS_LBL_SYS_NAME";
        public const string KEY_SYS_LBL_COMMUNICATION = "SYS_LBL_COMMUNICATION";
        public const string KEY_SYS_LBL_TEXT_4 = "SYS_LBL_TEXT_4";
        public const string KEY_SYS_LBL_COMP = "SYS_LBL_COMP";
        public const string KEY_SYS_LBL_DATA = "SYS_LBL_DATA";
        public const string KEY_SYS_LBL_CALL = "SYS_LBL_CALL";
        /// <summary>
        /// SYS_BTN_OK is separate from DLG_CMN_BTN_OK and from the MSGBOX yes and no keys, so
        /// changing one does not change the others.
        /// </summary>
        public const string KEY_SYS_BTN_OK = "SYS_BTN_OK";
        public const string KEY_SYS_LBL_COMMENT = "SYS_LBL_COMMENT";

        /// <summary>
        /// SEARCH _04 holds "SEARCH_LOCAL_IXSOFT_LBL_TEXT", whose stem starts SEARCH_LOCAL_ rather
        /// than SEARCH_LBL_, so a filter on the SEARCH_LBL_ prefix leaves it out.
        /// </summary>
        public const string KEY_SEARCH_LBL_01 = "SEARCH_LBL_DISPLAY_TITLE";
        public const string KEY_SEARCH_LBL_02 = "SEARCH_LBL_TEXT_1";
        public const string KEY_SEARCH_LBL_03 = "SEARCH_LBL_BTN_START";
        public const string KEY_SEARCH_LBL_04 = "SEARCH_LOCAL_IXSOFT_LBL_TEXT";

        /// <summary>
        /// The ASSOC fields run _01 to _15 with descriptive values, two of them RDO_TEXT_ values
        /// and several BTN_ values.
        /// </summary>
        public const string KEY_ASSOC_LBL_01 = "ASSOC_LBL_DISPLAY_TITLE";
        public const string KEY_ASSOC_LBL_02 = "ASSOC_LBL_TEXT_1";
        public const string KEY_ASSOC_LBL_03 = "ASSOC_LBL_TEXT_2";
        public const string KEY_ASSOC_LBL_04 = "ASSOC_LBL_RDO_TEXT_1";
        public const string KEY_ASSOC_LBL_05 = "ASSOC_LBL_RDO_TEXT_2";
        public const string KEY_ASSOC_LBL_06 = "ASSOC_LBL_BTN_EXEC";
        public const string KEY_ASSOC_LBL_07 = "ASSOC_LBL_BTN_TERM_SEARCH";
        public const string KEY_ASSOC_LBL_08 = "ASSOC_LBL_TEXT_3";
        public const string KEY_ASSOC_LBL_09 = "ASSOC_LBL_BTN_RELEASE";
        public const string KEY_ASSOC_LBL_10 = "ASSOC_LBL_BTN_RERUN";
        /// <summary>
        /// The values for _11 to _13 repeat LBL, as in "ASSOC_LBL_LBL_SETTINGFILELIST". The
        /// repetition is part of the value and must be matched as written.
        /// </summary>
        public const string KEY_ASSOC_LBL_11 = "ASSOC_LBL_LBL_SETTINGFILELIST";
        public const string KEY_ASSOC_LBL_12 = "ASSOC_LBL_LBL_TERSEARCHLIST";
        public const string KEY_ASSOC_LBL_13 = "ASSOC_LBL_LBL_ASSOCLIST";
        public const string KEY_ASSOC_LBL_14 = "ASSOC_LBL_BTN_AUTOMATICEXEC";
        /// <summary>
        /// _15 holds a CHK_ value, a segment seen only here among these keys, distinct from the
        /// CHB_ segment used in the FU_ and FU_LBL_RECEIPT_ keys.
        /// </summary>
        public const string KEY_ASSOC_LBL_15 = "ASSOC_LBL_CHK_ANOTHER_NET";

        /// <summary>
        /// In the FALCHANGE block, _06 and _07 are declared before _04 and _05, and their values do
        /// not follow the field numbers.
        /// </summary>
        public const string KEY_FALCHANGE_LBL_01 = "FALCHANGE_LBL_DISPLAY_TITLE";
        public const string KEY_FALCHANGE_LBL_02 = "FALCHANGE_LBL_TEXT_1";
        public const string KEY_FALCHANGE_LBL_03 = "FALCHANGE_LBL_TEXT_2";
        public const string KEY_FALCHANGE_LBL_06 = "FALCHANGE_LBL_TERSEARCHLIST";
        public const string KEY_FALCHANGE_LBL_07 = "FALCHANGE_LBL_TERS_GRID_1";
        public const string KEY_FALCHANGE_LBL_04 = "FALCHANGE_LBL_BTN_RE_SEARCH";
        public const string KEY_FALCHANGE_LBL_05 = "FALCHANGE_LBL_BTN_EXEC";

        /// <summary>
        /// The VER numbering skips 02. ALLRIGHTS is a descriptive field whose value matches its
        /// name.
        /// </summary>
        public const string KEY_VER_LBL_01 = "VER_LBL_DISPLAY_TITLE";
        public const string KEY_VER_LBL_03 = "VER_LBL_VERSION";
        public const string KEY_VER_LBL_04 = "VER_LBL_TEXT_1";
        public const string KEY_VER_LBL_05 = "VER_LBL_COPY";
        public const string KEY_VER_LBL_ALLRIGHTS = "VER_LBL_ALLRIGHTS";
        
        /// <summary>
        /// RESTORE_LBL_NOTES is declared between _05 and _06, and _07 and _08 hold GRID_ID and
        /// GRID_PASSWORD.
        /// </summary>
        public const string KEY_RESTORE_LBL_01 = "RESTORE_LBL_DISPLAY_TITLE";
        public const string KEY_RESTORE_LBL_02 = "RESTORE_LBL_TEXT_1";
        public const string KEY_RESTORE_LBL_03 = "RESTORE_LBL_COMMUNICATION";
        public const string KEY_RESTORE_LBL_04 = "RESTORE_LBL_TEXT_2";
        public const string KEY_RESTORE_LBL_05 = "RESTORE_LBL_BTN_SEARCH";
        public const string KEY_RESTORE_LBL_NOTES = "RESTORE_LBL_NOTES";
        public const string KEY_RESTORE_LBL_06 = "RESTORE_LBL_BTN_RESTORE";
        public const string KEY_RESTORE_LBL_07 = "RESTORE_LBL_GRID_ID";
        public const string KEY_RESTORE_LBL_08 = "RESTORE_LBL_GRID_PASSWORD";

        /// <summary>
        /// The SELCAMERA title and text use descriptive names that match their values.
        /// </summary>
        public const string KEY_SELCAMERA_LBL_DISPLAY_TITLE = "SELCAMERA_LBL_DISPLAY_TITLE";
        public const string KEY_SELCAMERA_LBL_TEXT_1 = "SELCAMERA_LBL_TEXT_1";

        /// <summary>
        /// MSGBOX has a BTN_YES and BTN_NO pair. These are not the RDO_YES/RDO_NO values used by
        /// settings keys.
        /// </summary>
        public const string KEY_MSGBOX_LBL_BTN_YES = "MSGBOX_LBL_BTN_YES";
        public const string KEY_MSGBOX_LBL_BTN_NO = "MSGBOX_LBL_BTN_NO";

        public const string KEY_INITIALIZE_LBL_01 = "INITIALIZE_LBL_TEXT_1";

        /// <summary>
        /// The HELP keys cover title, move, description, value, initial value and remark, each a
        /// single word after HELP_.
        /// </summary>
        public const string KEY_HELP_TITLE = "HELP_TITLE";
        public const string KEY_HELP_MOVE = "HELP_MOVE";
        public const string KEY_HELP_DESC = "HELP_DESC";
        public const string KEY_HELP_VALUE = "HELP_VALUE";
        public const string KEY_HELP_INIT = "HELP_INIT";
        public const string KEY_HELP_REMARK = "HELP_REMARK";

        /// <summary>
        /// The DLG_TITLE_ keys start here. Each is a separate value, and none is built from the
        /// screen-title keys declared above.
        /// </summary>
        public const string KEY_DLG_TITLE_NEW_SYSTEM = "DLG_TITLE_NEW_SYSTEM";
        public const string KEY_DLG_TITLE_VER_INFO = "DLG_TITLE_VER_INFO";
        public const string KEY_DLG_TITLE_AUTO_IP_ADD = "DLG_TITLE_AUTO_IP_ADD";
        public const string KEY_DLG_TITLE_MULTI_AUTO_IP_ADD = "DLG_TITLE_MULTI_AUTO_IP_ADD";
        public const string KEY_DLG_TITLE_NW_CAM_EVENT = "DLG_TITLE_NW_CAM_EVENT";
        public const string KEY_DLG_TITLE_NW_CAM_SEARCH_REGIST = "DLG_TITLE_NW_CAM_SEARCH_REGIST";
        public const string KEY_DLG_TITLE_LOGIN = "DLG_TITLE_LOGIN";
        public const string KEY_DLG_TITLE_SSS_SETTING = "DLG_TITLE_SSS_SETTING";

        /// <summary>
        /// The wizard step titles are STEP2, STEP3, STEP4 and STEP1_2, with no STEP1, plus a bare
        /// DLG_TITLE_WIZARD that is a leading substring of all four.
        /// </summary>
        public const string KEY_DLG_TITLE_WIZARD_STEP2 = "DLG_TITLE_WIZARD_STEP2";
        public const string KEY_DLG_TITLE_WIZARD_STEP3 = "DLG_TITLE_WIZARD_STEP3";
        public const string KEY_DLG_TITLE_WIZARD_STEP4 = "DLG_TITLE_WIZARD_STEP4";
        public const string KEY_DLG_TITLE_WIZARD_STEP1_2 = "DLG_TITLE_WIZARD_STEP1_2";
        public const string KEY_DLG_TITLE_WIZARD = "DLG_TITLE_WIZARD";
        
        public const string KEY_DLG_TITLE_SYS_SELECT = "DLG_TITLE_SYS_SELECT";
        public const string KEY_DLG_TITLE_SYS_DELETE = "DLG_TITLE_SYS_DELETE";

        public const string KEY_DLG_TITLE_LOCATION_GROUP_CREATE = "DLG_TITLE_LOCATION_GROUP_CREATE";
        public const string KEY_DLG_TITLE_USER_SOUND = "DLG_TITLE_USER_SOUND";
        public const string KEY_DLG_TITLE_GROUP_SELECT = "DLG_TITLE_GROUP_SELECT";
        public const string KEY_DLG_TITLE_TRIGGER_SELECT = "DLG_TITLE_TRIGGER_SELECT";
        public const string KEY_DLG_TITLE_SCHEDULE_SELECT = "DLG_TITLE_SCHEDULE_SELECT";

        /// <summary>
        /// The file-select titles follow, most ending in _FILE_SELECT. SAVE_AS_FILE and
        /// SS_FILE_OUTPUT end differently.
        /// </summary>
        public const string KEY_DLG_TITLE_FW_WAREFILE_SELECT = "DLG_TITLE_FW_WAREFILE_SELECT";
        public const string KEY_DLG_TITLE_SIF_FILE_SELECT = "DLG_TITLE_SIF_FILE_SELECT";
        public const string KEY_DLG_TITLE_SOUND_FILE_SELECT = "DLG_TITLE_SOUND_FILE_SELECT";
        /// <summary>
        /// This field is declared among the DLG_TITLE_ keys, but its name and value use
        /// DLG_CMN_TITLE_, so a search on the DLG_TITLE_ prefix misses it.
        /// </summary>
        public const string KEY_DLG_CMN_TITLE_FILE_SELECT = "DLG_CMN_TITLE_FILE_SELECT";
        public const string KEY_DLG_TITLE_IPTERM_ADDRESS = "DLG_TITLE_IPTERM_ADDRESS";
        public const string KEY_DLG_TITLE_PICTURE_FILE_SELECT = "DLG_TITLE_PICTURE_FILE_SELECT";
        public const string KEY_DLG_TITLE_FILE_LOAD_SELECT = "DLG_TITLE_FILE_LOAD_SELECT";
        public const string KEY_DLG_TITLE_SAVE_AS_FILE = "DLG_TITLE_SAVE_AS_FILE";
        public const string KEY_DLG_TITLE_NW_CAM_SELECT = "DLG_TITLE_NW_CAM_SELECT";
        public const string KEY_DLG_TITLE_SS_FILE_OUTPUT = "DLG_TITLE_SS_FILE_OUTPUT";

        /// <summary>
        /// The two HTTPS certificate title keys end in _FILE_SELECT, like the other file-select
        /// titles above.
        /// </summary>
        public const string KEY_DLG_TITLE_HTTPS_SERVER_CERTIFICATE_FILE_SELECT = "DLG_TITLE_HTTPS_SERVER_CERTIFICATE_FILE_SELECT";
        public const string KEY_DLG_TITLE_HTTPS_CA_CERTIFICATE_FILE_SELECT = "DLG_TITLE_HTTPS_CA_CERTIFICATE_FILE_SELECT";


        /// <summary>
        /// The MAIN_TITLE field numbers run 03, 04, 05, 14, 17, 18, 19 and 20 with gaps, and the
        /// values carry descriptive words. _04 holds "MAIN_TITLE_RESISTED_NW_CAM", spelled
        /// RESISTED.
        /// </summary>
        public const string KEY_MAIN_TITLE_03 = "MAIN_TITLE_DATE_TIME_SETTING";
        public const string KEY_MAIN_TITLE_04 = "MAIN_TITLE_RESISTED_NW_CAM";
        public const string KEY_MAIN_TITLE_05 = "MAIN_TITLE_TERM_SEARCH";
        public const string KEY_MAIN_TITLE_14 = "MAIN_TITLE_ERR_TERM_CHANGE";
        public const string KEY_MAIN_TITLE_17 = "MAIN_TITLE_FAIL_TERM";
        public const string KEY_MAIN_TITLE_18 = "MAIN_TITLE_DOWNLOAD";
        public const string KEY_MAIN_TITLE_19 = "MAIN_TITLE_UPLOAD";
        public const string KEY_MAIN_TITLE_20 = "MAIN_TITLE_LOAD";
        /// <summary>
        /// UNIT_TYPE_NAME, HELP_DISPLAY_NAME, UNIT_TYPE and the SIF download and upload titles are
        /// descriptive. "MAIN_TITLE_UNIT_TYPE" is a leading substring of the _NAME value.
        /// </summary>
        public const string KEY_MAIN_TITLE_UNIT_TYPE_NAME = "MAIN_TITLE_UNIT_TYPE_NAME";
        public const string KEY_MAIN_TITLE_HELP_DISPLAY_NAME = "MAIN_TITLE_HELP_DISPLAY_NAME";
        public const string KEY_MAIN_TITLE_UNIT_TYPE = "MAIN_TITLE_UNIT_TYPE";
        public const string KEY_MAIN_TITLE_SIFDOWNLOAD = "MAIN_TITLE_SIFDOWNLOAD";
        public const string KEY_MAIN_TITLE_SIFUPLOAD = "MAIN_TITLE_SIFUPLOAD";

        /// <summary>
        /// The CONTEXT fields _01 and _02 hold COPY and PASTE.
        /// </summary>
        public const string KEY_CONTEXT_01 = "CONTEXT_COPY";
        public const string KEY_CONTEXT_02 = "CONTEXT_PASTE";

        /// <summary>
        /// The FILTER keys name ALL, INI, WAV, TXT and PNG file selections, each ending in
        /// _FILE_SELECT.
        /// </summary>
        public const string KEY_FILTER_ALL_FILE_SELECT = "FILTER_ALL_FILE_SELECT";
        public const string KEY_FILTER_INI_FILE_SELECT = "FILTER_INI_FILE_SELECT";
        public const string KEY_FILTER_WAV_FILE_SELECT = "FILTER_WAV_FILE_SELECT";
        public const string KEY_FILTER_TXT_FILE_SELECT = "FILTER_TXT_FILE_SELECT";
        public const string KEY_FILTER_PNG_FILE_SELECT = "FILTER_PNG_FILE_SELECT";


        /// <summary>
        /// These four fields are not keys. Their names use a g_ prefix, and their values are
        /// bracketed words such as "[ReplaceString]". No key value in this class starts with a
        /// square bracket, so none of these equals a key value.
        /// </summary>
        public const string g_ReplaceString = "[ReplaceString]";
        /// <summary>
        /// The numbered tokens run 1 to 3 with no padding and no token 0. "[strReplace1]" differs
        /// from "[ReplaceString]" in both case and wording, so a case-sensitive match on one never
        /// finds the other.
        /// </summary>
        public const string g_strReplace1 = "[strReplace1]";
        public const string g_strReplace2 = "[strReplace2]";
        public const string g_strReplace3 = "[strReplace3]";

        /// <summary>
        /// The ST_GRID_ status keys cover not executed, complete, executing, finished, failure,
        /// reflect complete, impossible, not selected and no SD card.
        /// </summary>
        public const string KEY_ST_GRID_NOT_EXEC = "ST_GRID_NOT_EXEC";
        public const string KEY_ST_GRID_COMP = "ST_GRID_COMP";
        public const string KEY_ST_GRID_EXEC = "ST_GRID_EXEC";
        public const string KEY_ST_GRID_FIN = "ST_GRID_FIN";
        public const string KEY_ST_GRID_FAILURE = "ST_GRID_FAILURE";
        /// <summary>
        /// The field ends REFRECT_COM, but the value ends REFRECT_COMP with a P. Both use the
        /// REFRECT spelling.
        /// </summary>
        public const string KEY_ST_GRID_REFRECT_COM = "ST_GRID_REFRECT_COMP";
        public const string KEY_ST_GRID_IMPOSSIBLE = "ST_GRID_IMPOSSIBLE";
        public const string KEY_ST_GRID_NOTSELECT = "ST_GRID_NOTSELECT";
        public const string KEY_ST_GRID_NO_SDCARD = "ST_GRID_NO_SDCARD";

        /// <summary>
        /// ST_WATCH_OK and ST_WATCH_NG form a pair. Neither value is a leading substring of the
        /// other.
        /// </summary>
        public const string KEY_ST_WATCH_OK = "ST_WATCH_OK";
        public const string KEY_ST_WATCH_NG = "ST_WATCH_NG";

        /// <summary>
        /// EXEC_RESULT_FAILURE stands alone, separate from the ST_GRID_FAILURE value above.
        /// </summary>
        public const string KEY_ST_EXEC_RESULT_FAILURE = "ST_EXEC_RESULT_FAILURE";

        /// <summary>
        /// CERTIFICATION_FAILURE, COMMUNICATION_FAILURE, CHANGE_REQUIRED and CERTIFICATE_ERROR are
        /// four values. CERTIFICATION and CERTIFICATE differ in spelling, so a search for one word
        /// does not find the other.
        /// </summary>
        public const string KEY_ST_CERTIFICATION_FAILURE = "ST_CERTIFICATION_FAILURE";
        public const string KEY_ST_COMMUNICATION_FAILURE = "ST_COMMUNICATION_FAILURE";
        public const string KEY_ST_CHANGE_REQUIRED = "ST_CHANGE_REQUIRED";
        public const string KEY_ST_CERTIFICATE_ERROR = "ST_CERTIFICATE_ERROR";
    }
}
