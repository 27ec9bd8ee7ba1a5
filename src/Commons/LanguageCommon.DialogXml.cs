/*
 * Loads dialog captions at run time into the static SSConstLanguage.LanguageData object. It builds
 * a path under the Config folder beside the executable, checks that the file exists, and streams
 * the file through an XmlReader layered over a StreamReader. Each DIALOG element with attributes
 * yields a KEYNAME and a TEXT string, and one flat switch copies the text into the property that
 * the key selects. The only shared state is that static object and the SSCommon settings
 * g_FileDialogCaptionList and g_FileFormatEncoding, which are read on every call, so both must
 * hold their final values before GetDialogXML runs. Properties change one element at a time as the
 * reader advances through the file.
 */
using System;
using System.IO;
using System.Xml;
using System.Reflection;

namespace SupportTool.Commons
{
    /// <summary>
    /// Fills the caption properties of SSConstLanguage.LanguageData from the dialog caption file.
    /// This class keeps no state of its own. Every load writes straight into those properties, so
    /// loading again overwrites whatever an earlier load set, key by key.
    /// </summary>
    public static partial class LanguageCommon
    {
        #region [Dialog]

        /// <summary>
        /// Reads every DIALOG element of the caption file and copies its TEXT attribute into the
        /// LanguageData property chosen by its KEYNAME attribute. Returns false when the file is
        /// not found, after logging it and telling the user. Returns true once the whole file has
        /// been read. Any exception while opening or parsing goes to the caller. Captions assigned
        /// before the failing element keep their new values, so a load can be left half done. Being
        /// private, it can be reached only from inside this class.
        /// </summary>
        static bool GetDialogXML()
        {
            // ret passes through three stages in turn. It starts false, then holds the File.Exists
            // result that the not-found branch returns, and is set true only after the whole file
            // has been read. When editing a later line, check which stage ret is in at that point.
            bool ret = false;
            // filePath is declared outside the try, but the first statement of the try always
            // assigns it before any use, so this empty starting value never reaches the log or the
            // message box.
            string filePath = string.Empty;
            // If g_FileDialogCaptionList is null or empty, string concatenation treats it as empty
            // and the path becomes StartupPath\Config, which names a folder. File.Exists returns
            // false for a folder, so that case ends in the not-found branch, and the folder path
            // appears in the log line and the message.
            try
            {
                // "\\Config" has no trailing separator, so g_FileDialogCaptionList must start with
                // its own backslash. For example, a value of "\\a.xml" gives
                // StartupPath\Config\a.xml. A value of "a.xml" gives StartupPath\Configa.xml
                // instead. The folder is tied to the executable's folder, not to the current
                // directory.
                filePath = System.Windows.Forms.Application.StartupPath + "\\Config" + SSCommon.g_FileDialogCaptionList;
                // File.Exists also returns false when the path is invalid or the caller lacks
                // permission to see the file, so all of those are reported below as "not found".
                // If the file disappears between this check and the open below, the exception
                // comes from the StreamReader instead and reaches the caller without this message.
                ret = System.IO.File.Exists(filePath);
                // ret != true is the same test as !ret. When the file exists, control falls
                // through to the readers below. There a null g_FileFormatEncoding makes the
                // StreamReader constructor throw ArgumentNullException, and the catch passes it to
                // the caller without writing a log line.
                if (ret != true)
                {
                    // The log line reads Error::LanguageCommon::GetDialogXML::FileNotFound=[<full
                    // path>], so the exact path that was tried is kept for support.
                    SSCommon.WriteLog("Error::LanguageCommon::"
                                                + MethodBase.GetCurrentMethod().Name +
                                                "::FileNotFound=[" + filePath + "]");
                    // The message text carries a "[ReplaceString]" marker that is swapped for the
                    // path. Replace swaps every occurrence of the marker. If the marker is absent,
                    // the message is shown unchanged and without the path.
                    SSCommon.MessageError(MessageCommon.MsgErrFileNotFound.Replace("[ReplaceString]", filePath));
                    // Returns before any caption is touched, so every LanguageData property keeps
                    // whatever value it held before this call.
                    return ret;
                }

                // In this constructor the StreamReader honours a byte order mark. A file that
                // starts with a UTF-8, UTF-16 or UTF-32 mark is decoded by that mark, and
                // g_FileFormatEncoding is used only when no mark is present. Because XmlReader
                // gets already decoded characters, an encoding named in the file's XML declaration
                // does not change the decoding. XmlReader.Create over a TextReader leaves that
                // reader open by default, which is why the outer using is what closes the file.
                // Both usings dispose even when parsing throws, inner reader first. With default
                // XmlReaderSettings a DOCTYPE in the file raises XmlException.
                using (StreamReader reader = new StreamReader(filePath, SSCommon.g_FileFormatEncoding))
                using (XmlReader xr = XmlReader.Create(reader))
                {
                    // Both are overwritten for every matching element. A value from one DIALOG
                    // element never carries over to the next, except through the attribute cases
                    // noted below.
                    string strKey = string.Empty;
                    // strText starts empty, but every matching element assigns it before the
                    // switch reads it, so this starting value never reaches a property.
                    string strText = string.Empty;
                    // Read returns false only at the end of the document. Malformed XML, such as
                    // an unclosed tag or a bad entity, throws XmlException partway through, after
                    // some captions have already been set.
                    while (xr.Read())
                    {
                        // Skips whitespace, comments and processing instructions. The element test
                        // below would reject those nodes anyway, so this only saves passes. It
                        // also brings the reader back to the element if it was left on an
                        // attribute.
                        xr.MoveToContent();
                        // Any element named DIALOG counts, at any depth and under any parent. The
                        // root element's name is never checked. LocalName ignores a namespace
                        // prefix, and the match is case-sensitive, so "Dialog" is skipped. End
                        // tags are EndElement nodes and are skipped. A self-closing <DIALOG .../>
                        // is an Element and is handled. A DIALOG without attributes is skipped
                        // without any log entry.
                        if (xr.LocalName == "DIALOG" &&
                            xr.NodeType == XmlNodeType.Element &&
                            xr.HasAttributes)
                        {
                            // The bool result is ignored. Without a KEYNAME attribute the reader
                            // stays on the element node, and Value then reads the element's own
                            // value, which matches no case and is logged below as an unknown key.
                            // Attributes are looked up by name, so their order in the file does
                            // not matter.
                            xr.MoveToAttribute("KEYNAME");
                            // Value reports whatever node the reader is on, so the key has to be
                            // copied here, before the next MoveToAttribute moves the reader to
                            // TEXT. If the key were read after that move, strKey would get the
                            // caption. For <DIALOG KEYNAME="HELP_TITLE" TEXT="Help"/>, strKey
                            // becomes HELP_TITLE, strText becomes Help, and HelpTitle is set to
                            // Help. Character references are decoded before the comparison, so
                            // KEYNAME="HELP&#95;TITLE" also matches HELP_TITLE.
                            strKey = xr.Value;
                            // If TEXT is absent but KEYNAME is present, the reader stays on
                            // KEYNAME, and the next line copies the key string itself as the
                            // caption.
                            xr.MoveToAttribute("TEXT");
                            // XmlReader hands over the attribute value after standard XML
                            // attribute normalisation. Entities such as &amp; and &lt; are
                            // decoded. Literal line breaks and tabs inside the quotes become
                            // single spaces, so a caption needs &#10; (or &#xA;) to keep a line
                            // break. TEXT="" yields an empty caption, not a skipped one.
                            strText = xr.Value;

                            // Keys are compared ordinally and are case-sensitive. Case order has
                            // no effect, and the compiler rejects a key listed twice, so groups
                            // can be moved freely. If the file holds the same KEYNAME twice, the
                            // later element wins. A key absent from the file leaves its property
                            // at its prior value. A new caption needs both a case here and a
                            // property in LanguageData, or its key is only logged. Key spellings
                            // and property names do not follow one fixed pattern, so find a
                            // property by reading its case, never by deriving it from the key.
                            switch (strKey)
                            {
                                //●設定
                                //共通
                                case "SEL_LIST_BASE_1":
                                    // Every case overwrites its property unconditionally. No case
                                    // checks for an empty or already set value.
                                    SSConstLanguage.LanguageData.SelListBase_1 = strText;
                                    // C# does not let one case section fall into the next, so
                                    // every section here ends in break. Deleting a break does not
                                    // compile. To make two keys fill one property, stack both case
                                    // labels above a single assignment.
                                    break;
                                // The numbered SEL_LIST_BASE keys map one to one onto numbered
                                // properties. Dropping one from the file leaves only that property
                                // unchanged.
                                case "SEL_LIST_BASE_2":
                                    SSConstLanguage.LanguageData.SelListBase_2 = strText;
                                    break;
                                // The switch compares the whole key. An element with
                                // KEYNAME="SEL_LIST_BASE_30" matches no numbered case and goes to
                                // default, where it is logged. It never fills SelListBase_3.
                                case "SEL_LIST_BASE_3":
                                    SSConstLanguage.LanguageData.SelListBase_3 = strText;
                                    break;
                                // Spaces inside the TEXT value are kept. TEXT=" Base " gives
                                // SelListBase_4 a leading and a trailing space, because nothing
                                // trims the string between reading the attribute and assigning it.
                                case "SEL_LIST_BASE_4":
                                    SSConstLanguage.LanguageData.SelListBase_4 = strText;
                                    break;
                                // Only the _1 form of this key is matched. An element keyed
                                // SEL_LIST_DATE_SETTING_2 is logged by default and sets nothing.
                                case "SEL_LIST_DATE_SETTING_1":
                                    SSConstLanguage.LanguageData.SelListDateSetting_1 = strText;
                                    break;
                                // The key's IP stays in capitals in the property, which gives
                                // SelListIP_1 rather than SelListIp_1. Renaming the property means
                                // editing this assignment. Renaming the key means editing this
                                // label and the KEYNAME in the caption file together.
                                case "SEL_LIST_IP_1":
                                    SSConstLanguage.LanguageData.SelListIP_1 = strText;
                                    break;
                                // SEL_LIST_CAMERA_1, SEL_LIST_REGIST_CAMERA_1 and
                                // SEL_LIST_NETWORK_CAMERA_1 are three keys with three properties.
                                // A file that sets only one of them leaves the other two at their
                                // prior values.
                                case "SEL_LIST_CAMERA_1":
                                    SSConstLanguage.LanguageData.SelListCamera_1 = strText;
                                    break;
                                // The number in these keys is never parsed. A third REGIST_CAMERA
                                // caption would need its own case label and its own
                                // SelListRegistCamera_3 property.
                                case "SEL_LIST_REGIST_CAMERA_1":
                                    SSConstLanguage.LanguageData.SelListRegistCamera_1 = strText;
                                    break;
                                case "SEL_LIST_REGIST_CAMERA_2":
                                    SSConstLanguage.LanguageData.SelListRegistCamera_2 = strText;
                                    break;
                                // Text between the DIALOG tags is ignored. <DIALOG
                                // KEYNAME="SEL_LIST_MULTI_1" TEXT="a">b</DIALOG> sets
                                // SelListMulti_1 to a, because the inner b is a text node and the
                                // element test skips it.
                                case "SEL_LIST_MULTI_1":
                                    SSConstLanguage.LanguageData.SelListMulti_1 = strText;
                                    break;
                                case "SEL_LIST_NETWORK_CAMERA_1":
                                    SSConstLanguage.LanguageData.SelListNetworkCamera_1 = strText;
                                    break;
                                // The NOTES key maps to a property without the number suffix its
                                // neighbours use.
                                case "SEL_LIST_NETWORK_CAMERA_NOTES":
                                    SSConstLanguage.LanguageData.SelListNetworkCameraNotes = strText;
                                    break;
                                // The four PAGING keys differ only after the word PAGING. Each is
                                // matched in full, so an element keyed SEL_LIST_PAGING_NOTICE
                                // fills neither SelListPaging_1 nor an INTERPHONE property.
                                case "SEL_LIST_PAGING_1":
                                    SSConstLanguage.LanguageData.SelListPaging_1 = strText;
                                    break;
                                case "SEL_LIST_PAGING_INTERPHONE":
                                    SSConstLanguage.LanguageData.SelListPagingInterphone = strText;
                                    break;
                                // The EXCEPT key ends with the whole INTERPHONE key, but the
                                // switch tests for equality, not for a suffix or a substring, so
                                // each element reaches only its own case.
                                case "SEL_LIST_PAGING_EXCEPT_INTERPHONE":
                                    SSConstLanguage.LanguageData.SelListPagingExceptInterphone = strText;
                                    break;
                                case "SEL_LIST_PAGING_NOTICE":
                                    SSConstLanguage.LanguageData.SelListPagingNotice = strText;
                                    break;
                                // Element order in the file matters only when a key repeats. If
                                // SEL_LIST_SIP_RECEPTION comes before SEL_LIST_SIP_CALL, both
                                // properties still end up with their own text.
                                case "SEL_LIST_SIP_CALL":
                                    SSConstLanguage.LanguageData.SelListSipCall = strText;
                                    break;
                                case "SEL_LIST_SIP_RECEPTION":
                                    SSConstLanguage.LanguageData.SelListSipReception = strText;
                                    break;
                                // The button keys here end in _BTN while their properties end in
                                // Btn, and the key's SIFUPLOAD becomes SIFUpload in the property.
                                case "SEL_LIST_SIFUPLOAD_BTN":
                                    SSConstLanguage.LanguageData.SelListSIFUploadBtn = strText;
                                    break;
                                // SIFDOWNLOAD becomes SIFDownload in the property, with SIF kept
                                // in capitals, the same as the upload key above it.
                                case "SEL_LIST_SIFDOWNLOAD_BTN":
                                    SSConstLanguage.LanguageData.SelListSIFDownloadBtn = strText;
                                    break;
                                // SEL_LIST_FILE_UPLOAD_BTN and SEL_LIST_FILE_UPLOAD_DELETE_BTN
                                // share a prefix but fill separate properties. Setting the upload
                                // caption does not touch the delete one.
                                case "SEL_LIST_FILE_UPLOAD_BTN":
                                    SSConstLanguage.LanguageData.SelListFileUploadBtn = strText;
                                    break;
                                case "SEL_LIST_FILE_UPLOAD_DELETE_BTN":
                                    SSConstLanguage.LanguageData.SelListFileUploadDeleteBtn = strText;
                                    break;
                                // The key's IPTERMADDRESSCREATE is split into IpTermAddressCreate
                                // in the property name.
                                case "SEL_LIST_IPTERMADDRESSCREATE_BTN":
                                    SSConstLanguage.LanguageData.SelListIpTermAddressCreateBtn = strText;
                                    break;
                                // Only the _2 form of SEL_LIST_COMMON is handled. An element keyed
                                // SEL_LIST_COMMON_1 reaches default and is logged as unknown.
                                case "SEL_LIST_COMMON_2":
                                    SSConstLanguage.LanguageData.SelListCommon_2 = strText;
                                    break;
                                // MINUTE is a word suffix, not a number, so the property is
                                // SelListCommonMinute with no underscore before the last part.
                                case "SEL_LIST_COMMON_MINUTE":
                                    SSConstLanguage.LanguageData.SelListCommonMinute = strText;
                                    break;


                                // For <DIALOG KEYNAME="SEL_LIST_CAUTION_UNASSOCIATE" TEXT="x"/>,
                                // SelListCautionUnassociate becomes x, and no other property
                                // changes for that element.
                                case "SEL_LIST_CAUTION_UNASSOCIATE":
                                    SSConstLanguage.LanguageData.SelListCautionUnassociate = strText;
                                    break;
                                // SEL_LIST_RCV_SOUND_VOLUME and its _PAGING variant are matched in
                                // full. A file with only the plain key leaves
                                // SelListRcvSoundVolumePaging at its prior value.
                                case "SEL_LIST_RCV_SOUND_VOLUME":
                                    SSConstLanguage.LanguageData.SelListRcvSoundVolume = strText;
                                    break;
                                case "SEL_LIST_RCV_SOUND_VOLUME_PAGING":
                                    SSConstLanguage.LanguageData.SelListRcvSoundVolumePaging = strText;
                                    break;
                                // NEWIX and IX in these keys become NewIX and IX in the
                                // properties. The two forms are separate captions, each needing
                                // its own element in the file.
                                case "SEL_LIST_TRANS_SETTING_NEWIX":
                                    SSConstLanguage.LanguageData.SelListTransSettingNewIX = strText;
                                    break;
                                case "SEL_LIST_TRANS_SETTING_IX":
                                    SSConstLanguage.LanguageData.SelListTransSettingIX = strText;
                                    break;
                                case "SEL_LIST_TRANS_SC_SETTING_NEWIX":
                                    SSConstLanguage.LanguageData.SelListTransScSettingNewIX = strText;
                                    break;
                                // No plain SEL_LIST_TRANS_SC_SETTING_IX key exists. The IX form
                                // appears only as _IX_TERM and _IX_TIME, which become IXTerm and
                                // IXTime, so an element without one of those suffixes goes to
                                // default.
                                case "SEL_LIST_TRANS_SC_SETTING_IX_TERM":
                                    SSConstLanguage.LanguageData.SelListTransScSettingIXTerm = strText;
                                    break;
                                case "SEL_LIST_TRANS_SC_SETTING_IX_TIME":
                                    SSConstLanguage.LanguageData.SelListTransScSettingIXTime = strText;
                                    break;
                                // The key's words map one to one onto
                                // SelListOnlyOneContactSetting. Use it as a plain example when
                                // checking how other keys map.
                                case "SEL_LIST_ONLY_ONE_CONTACT_SETTING":
                                    SSConstLanguage.LanguageData.SelListOnlyOneContactSetting = strText;
                                    break;
                                // Here IPTERM becomes IPTerm, with IP in capitals, while
                                // SEL_LIST_IPTERMADDRESSCREATE_BTN above fills a property spelled
                                // with IpTerm. Neighbouring properties do not share one form of
                                // IPTERM.
                                case "SEL_LIST_IPTERM_ANNOTATION":
                                    SSConstLanguage.LanguageData.SelListIPTermAnnotation = strText;
                                    break;
                                case "SEL_LIST_IPTERM_COUNT":
                                    SSConstLanguage.LanguageData.SelListIPTermCount = strText;
                                    break;
                                // An empty KEYNAME or one with a different case, such as
                                // sel_list_video_encoder, skips this case and is logged by
                                // default.
                                case "SEL_LIST_VIDEO_ENCODER":
                                    SSConstLanguage.LanguageData.SelListVideoEncoder = strText;
                                    break;
                                 // A leading space on this line is layout only and has no effect
                                 // on matching.
                                 case "SEL_LIST_TERM_ADD":
                                    SSConstLanguage.LanguageData.SelListTermAdd = strText;
                                    break;


                                //プルダウン
                                case "SEL_LINK_USER_SOUND":
                                    SSConstLanguage.LanguageData.SelLinkUserSound = strText;
                                    break;
                                // SEL_LINK_WEEKLY_SCHEDULE and SEL_LINK_INDIVIDUAL_SCHEDULE end in
                                // the same word but are different keys, and neither fills
                                // SelLinkScheduleSort or SelLinkScheduleSelect.
                                case "SEL_LINK_WEEKLY_SCHEDULE":
                                    SSConstLanguage.LanguageData.SelLinkWeeklySchedule = strText;
                                    break;
                                case "SEL_LINK_INDIVIDUAL_SCHEDULE":
                                    SSConstLanguage.LanguageData.SelLinkIndividualSchedule = strText;
                                    break;
                                case "SEL_LINK_SCHEDULE_SORT":
                                    SSConstLanguage.LanguageData.SelLinkScheduleSort = strText;
                                    break;
                                // A duplicate in the file, such as two SEL_LINK_MOVEMENT elements
                                // with TEXT="A" then TEXT="B", leaves SelLinkMovement as B,
                                // because each element is processed as the reader reaches it.
                                case "SEL_LINK_MOVEMENT":
                                    SSConstLanguage.LanguageData.SelLinkMovement = strText;
                                    break;
                                // SEL_LINK_NW_CAM_NO and DLG_GRID_NW_CAM_NO share the tail
                                // NW_CAM_NO but fill SelLinkNwCamNo and DlgGridNwCamNo separately.
                                // The file needs both elements to set both.
                                case "SEL_LINK_NW_CAM_NO":
                                    SSConstLanguage.LanguageData.SelLinkNwCamNo = strText;
                                    break;
                                // This DLG_CMN_ key sits among the SEL_LINK keys. Its position
                                // changes nothing because switch order is irrelevant. Its property
                                // takes the longer DlgCommon prefix.
                                case "DLG_CMN_LBL_NW_CAM":
                                    SSConstLanguage.LanguageData.DlgCommonLblNwCam = strText;
                                    break;
                                // SEL_LINK_EVENT_NO and DLG_CMN_LBL_EVENT below are separate
                                // captions, even though both cases sit in the same group.
                                case "SEL_LINK_EVENT_NO":
                                    SSConstLanguage.LanguageData.SelLinkEventNo = strText;
                                    break;
                                // This DLG_CMN_ key sits here for the same reason as
                                // DLG_CMN_LBL_NW_CAM and behaves the same wherever it is placed.
                                case "DLG_CMN_LBL_EVENT":
                                    SSConstLanguage.LanguageData.DlgCommonLblEvent = strText;
                                    break;
                                case "SEL_LINK_MONITORING_NO":
                                    SSConstLanguage.LanguageData.SelLinkMonitoringNo = strText;
                                    break;
                                // SEL_LINK_TRIGGER_SELECT and DLG_TITLE_TRIGGER_SELECT are
                                // separate keys, so a file that renames one caption leaves the
                                // other unchanged.
                                case "SEL_LINK_TRIGGER_SELECT":
                                    SSConstLanguage.LanguageData.SelLinkTriggerSelect = strText;
                                    break;
                                case "SEL_LINK_SCHEDULE_SELECT":
                                    SSConstLanguage.LanguageData.SelLinkScheduleSelect = strText;
                                    break;
                                // The property ends in Schedulechange, with a lower-case c, while
                                // the key ends in SCHEDULE_CHANGE. Search by the exact spelling.
                                case "SEL_LINK_SCHEDULE_CHANGE":
                                    SSConstLanguage.LanguageData.SelLinkSchedulechange = strText;
                                    break;
                                // The same lower-case pattern applies here: the property is
                                // SelLinkGroupchange.
                                case "SEL_LINK_GROUP_CHANGE":
                                    SSConstLanguage.LanguageData.SelLinkGroupchange = strText;
                                    break;
                                // The _1 suffix is part of the key and the property. An element
                                // keyed SEL_LINK_DOOR_PHONE_CAUTION, without _1, is logged by
                                // default.
                                case "SEL_LINK_DOOR_PHONE_CAUTION_1":
                                    SSConstLanguage.LanguageData.SelLinkDoorPhoneCaution_1 = strText;
                                    break;
                                // The key's RS stays in capitals in SelLinkRSCaution_1, unlike
                                // words such as CAUTION that become Pascal case.
                                case "SEL_LINK_RS_CAUTION_1":
                                    SSConstLanguage.LanguageData.SelLinkRSCaution_1 = strText;
                                    break;
                                case "SEL_LINK_CONTACT_OUTPUT_CAUTION_1":
                                    SSConstLanguage.LanguageData.SelLinkContactOutputCaution_1 = strText;
                                    break;
                                case "SEL_LINK_CALL_SEND_TOILET":
                                    SSConstLanguage.LanguageData.SelLinkCallSendToilet = strText;
                                    break;
                                // SEL_LINK_TOILET_NOTICE and SEL_LINK_TOILET_NOTICE_SETTING are
                                // matched in full. An element with the shorter key never fills
                                // SelLinkToiletNoticeSetting.
                                case "SEL_LINK_TOILET_NOTICE":
                                    SSConstLanguage.LanguageData.SelLinkToiletNotice = strText;
                                    break;
                                case "SEL_LINK_TOILET_NOTICE_SETTING":
                                    SSConstLanguage.LanguageData.SelLinkToiletNoticeSetting = strText;
                                    break;
                                // The key's CNT stays as Cnt in SelLinkCautionCnt and is not
                                // spelled out.
                                case "SEL_LINK_CAUTION_CNT":
                                    SSConstLanguage.LanguageData.SelLinkCautionCnt = strText;
                                    break;
                                case "SEL_LINK_FUNCTION":
                                    SSConstLanguage.LanguageData.SelLinkFunction = strText;
                                    break;
                                // The single-word SEL_LINK keys here and below map straight onto
                                // SelLink plus the word in Pascal case, for example
                                // SEL_LINK_CHANGE onto SelLinkChange.
                                case "SEL_LINK_CHANGE":
                                    SSConstLanguage.LanguageData.SelLinkChange = strText;
                                    break;
                                case "SEL_LINK_JUMP":
                                    SSConstLanguage.LanguageData.SelLinkJump = strText;
                                    break;
                                case "SEL_LINK_RANGE":
                                    SSConstLanguage.LanguageData.SelLinkRange = strText;
                                    break;

                                //案内
                                case "SEL_LINK_UPLOAD_SCHEDULE":
                                    SSConstLanguage.LanguageData.SelLinkUploadSchedule = strText;
                                    break;
                                case "SEL_LINK_UPLOAD_USER_SOUND":
                                    SSConstLanguage.LanguageData.SelLinkUploadUserSound = strText;
                                    break;
                                // SEL_LINK_UPLOAD_IMAGE fills SelLinkUploadImage only. The picture
                                // file dialog title comes from DLG_TITLE_PICTURE_FILE_SELECT, a
                                // different key.
                                case "SEL_LINK_UPLOAD_IMAGE":
                                    SSConstLanguage.LanguageData.SelLinkUploadImage = strText;
                                    break;
                                // The key's MV7 becomes Mv7 in the property name.
                                case "SEL_LINK_UPLOAD_SCHEDULE_MV7":
                                    SSConstLanguage.LanguageData.SelLinkUploadScheduleMv7 = strText;
                                    break;

                                //●ダイアログ
                                //共通
                                case "DLG_CMN_BTN_LOGIN":
                                    // The DLG_CMN_BTN_ keys fill DlgCommon... properties. Later
                                    // DLG_CMN_ keys in this group fill DlgCmn... properties
                                    // instead, so both prefixes exist side by side in
                                    // LanguageData.
                                    SSConstLanguage.LanguageData.DlgCommonBtnLogin = strText;
                                    break;
                                // DLG_CMN_BTN_FINISH, DLG_CMN_BTN_END and DLG_CMN_BTN_CLOSE are
                                // three keys with three properties. A file that sets only FINISH
                                // leaves DlgCommonBtnEnd and DlgCommonBtnClose as they were.
                                case "DLG_CMN_BTN_FINISH":
                                    SSConstLanguage.LanguageData.DlgCommonBtnFinish = strText;
                                    break;
                                case "DLG_CMN_BTN_END":
                                    SSConstLanguage.LanguageData.DlgCommonBtnEnd = strText;
                                    break;
                                // DLG_CMN_BTN_DELETE fills DlgCommonBtnDelete, while
                                // DLG_GRID_DELETE fills DlgGridDelete, so the two delete captions
                                // are set independently.
                                case "DLG_CMN_BTN_DELETE":
                                    SSConstLanguage.LanguageData.DlgCommonBtnDelete = strText;
                                    break;
                                // The key's OK stays in capitals in DlgCommonBtnOK. SYS_BTN_OK
                                // fills SysBtnOK by the same rule.
                                case "DLG_CMN_BTN_OK":
                                    SSConstLanguage.LanguageData.DlgCommonBtnOK = strText;
                                    break;
                                case "DLG_CMN_BTN_CANCEL":
                                    SSConstLanguage.LanguageData.DlgCommonBtnCancel = strText;
                                    break;
                                // Equality matching keeps DLG_CMN_BTN_NEXT apart from
                                // DLG_CMN_BTN_NEXT_DISP. An element with the longer key never sets
                                // DlgCommonBtnNext.
                                case "DLG_CMN_BTN_NEXT":
                                    SSConstLanguage.LanguageData.DlgCommonBtnNext = strText;
                                    break;
                                // BULK_SELECT and BULK_RELEASE become BulkSelect and BulkRelease,
                                // with each underscore-separated word capitalised.
                                case "DLG_CMN_BTN_BULK_SELECT":
                                    SSConstLanguage.LanguageData.DlgCommonBtnBulkSelect = strText;
                                    break;
                                case "DLG_CMN_BTN_BULK_RELEASE":
                                    SSConstLanguage.LanguageData.DlgCommonBtnBulkRelease = strText;
                                    break;
                                case "DLG_CMN_BTN_REGISTER":
                                    SSConstLanguage.LanguageData.DlgCommonBtnRegister = strText;
                                    break;
                                case "DLG_CMN_BTN_RETURN":
                                    SSConstLanguage.LanguageData.DlgCommonBtnReturn = strText;
                                    break;
                                // This LBL key sits among BTN keys but still takes the DlgCommon
                                // prefix, giving DlgCommonLblTermNo.
                                case "DLG_CMN_LBL_TERM_NO":
                                    SSConstLanguage.LanguageData.DlgCommonLblTermNo = strText;
                                    break;
                                case "DLG_CMN_BTN_DECISION":
                                    SSConstLanguage.LanguageData.DlgCommonBtnDecision = strText;
                                    break;
                                case "DLG_CMN_BTN_CLOSE":
                                    SSConstLanguage.LanguageData.DlgCommonBtnClose = strText;
                                    break;
                                // DLG_CMN_LBL_TERMLIST fills DlgCommonLblTermList.
                                // CAMEVENT_LBL_TERMLIST fills CamEventLblTermList, so each term
                                // list caption needs its own element.
                                case "DLG_CMN_LBL_TERMLIST":
                                    SSConstLanguage.LanguageData.DlgCommonLblTermList = strText;
                                    break;
                                case "DLG_CMN_LBL_LOCLIST":
                                    SSConstLanguage.LanguageData.DlgCommonLblLocList = strText;
                                    break;
                                // SELTER_TYPE becomes SelTerType, with an inner capital T that the
                                // key's underscores do not show.
                                case "DLG_CMN_LBL_SELTER_TYPE":
                                    SSConstLanguage.LanguageData.DlgCommonLblSelTerType = strText;
                                    break;
                                case "DLG_CMN_BTN_PREV_DISP":
                                    SSConstLanguage.LanguageData.DlgCommonBtnPrevDisp = strText;
                                    break;
                                case "DLG_CMN_BTN_NEXT_DISP":
                                    SSConstLanguage.LanguageData.DlgCommonBtnNextDisp = strText;
                                    break;
                                case "DLG_CMN_BTN_TERM_DISP":
                                    SSConstLanguage.LanguageData.DlgCommonBtnTermDisp = strText;
                                    break;
                                // DLG_CMN_LBL_DISP_COLS2 has no underscore before the 2, matching
                                // the property DlgCommonLblDispCols2. An element keyed
                                // DLG_CMN_LBL_DISP_COLS_2 reaches default.
                                case "DLG_CMN_LBL_DISP_ROWS":
                                    SSConstLanguage.LanguageData.DlgCommonLblDispRows = strText;
                                    break;
                                case "DLG_CMN_LBL_DISP_COLS":
                                    SSConstLanguage.LanguageData.DlgCommonLblDispCols = strText;
                                    break;
                                case "DLG_CMN_LBL_DISP_COLS2":
                                    SSConstLanguage.LanguageData.DlgCommonLblDispCols2 = strText;
                                    break;
                                // From here on in this group the properties use the DlgCmn prefix,
                                // not DlgCommon.
                                case "DLG_CMN_SELECT":
                                    SSConstLanguage.LanguageData.DlgCmnSelect = strText;
                                    break;
                                case "DLG_CMN_SELECT_MULTI":
                                    SSConstLanguage.LanguageData.DlgCmnSelectMulti = strText;
                                    break;
                                // SELECT_MAX_TERM becomes SelectMaxTerm under the DlgCmn prefix.
                                // It is separate from DLG_CMN_SELECT and DLG_CMN_SELECT_MULTI, and
                                // each of the three is matched in full.
                                case "DLG_CMN_SELECT_MAX_TERM":
                                    SSConstLanguage.LanguageData.DlgCmnSelectMaxTerm = strText;
                                    break;
                                // DLG_CMN_TITLE_FILE_SELECT fills DlgCmnTitleFileSelect, not a
                                // DlgTitle property, even though its key contains TITLE.
                                // DLG_TITLE_FILE_LOAD_SELECT is a separate key.
                                case "DLG_CMN_TITLE_FILE_SELECT":
                                    SSConstLanguage.LanguageData.DlgCmnTitleFileSelect = strText;
                                    break;
                                // Although this is a BTN key like DLG_CMN_BTN_OK, it fills a
                                // DlgCmn property. The key's BTN part does not decide which prefix
                                // the property gets.
                                case "DLG_CMN_BTN_UPDATE":
                                    SSConstLanguage.LanguageData.DlgCmnBtnUpdate = strText;
                                    break;

                                //グリッド
                                //共通
                                case "DLG_GRID_STATUS":
                                    SSConstLanguage.LanguageData.DlgGridStatus = strText;
                                    break;
                                // IPV4 becomes Ipv4 here, while IPAUTO_LBL_IP4_ADDRESS fills
                                // IpAutoLblIPv4Address. The same address family is written
                                // differently in different properties, so copy names from the
                                // assignment lines.
                                case "DLG_GRID_IPV4":
                                    SSConstLanguage.LanguageData.DlgGridIpv4 = strText;
                                    break;
                                case "DLG_GRID_IPV6":
                                    SSConstLanguage.LanguageData.DlgGridIpv6 = strText;
                                    break;
                                case "DLG_GRID_MULTI_IPV4":
                                    SSConstLanguage.LanguageData.DlgGridMultiIpv4 = strText;
                                    break;
                                case "DLG_GRID_MULTI_IPV6":
                                    SSConstLanguage.LanguageData.DlgGridMultiIpv6 = strText;
                                    break;
                                case "DLG_GRID_NW_CAM_NO":
                                    SSConstLanguage.LanguageData.DlgGridNwCamNo = strText;
                                    break;
                                case "DLG_GRID_NW_CAM_NAME":
                                    SSConstLanguage.LanguageData.DlgGridNwCamName = strText;
                                    break;
                                // DLG_GRID_NO, DLG_GRID_NW_CAM_NO and DLG_GRID_GROUP_NO are
                                // matched in full. An element keyed DLG_GRID_NO sets only
                                // DlgGridNo.
                                case "DLG_GRID_NO":
                                    SSConstLanguage.LanguageData.DlgGridNo = strText;
                                    break;
                                case "DLG_GRID_EVENT_INFO":
                                    SSConstLanguage.LanguageData.DlgGridEventInfo = strText;
                                    break;
                                case "DLG_GRID_MAKER":
                                    SSConstLanguage.LanguageData.DlgGridMaker = strText;
                                    break;
                                case "DLG_GRID_MODEL_NO":
                                    SSConstLanguage.LanguageData.DlgGridModelNo = strText;
                                    break;
                                // DLG_GRID_IP_ADDRESS fills DlgGridIpAddress, while
                                // CAMADD_LBL_IP_ADDRESS fills CamAddLblIPAddress. Both derive from
                                // IP_ADDRESS but are written differently.
                                case "DLG_GRID_IP_ADDRESS":
                                    SSConstLanguage.LanguageData.DlgGridIpAddress = strText;
                                    break;
                                // LOGIN_LBL_PASSWORD, CAMADD_LBL_PASSWORD,
                                // RESTORE_LBL_GRID_PASSWORD and this key fill four separate
                                // properties. Changing one password caption in the file leaves the
                                // other three as they were.
                                case "DLG_GRID_PASSWORD":
                                    SSConstLanguage.LanguageData.DlgGridPassword = strText;
                                    break;
                                case "DLG_GRID_VIDEO_DELI_INFO":
                                    SSConstLanguage.LanguageData.DlgGridVideoDeliInfo = strText;
                                    break;
                                // ID becomes Id here and in LoginLblId, but ID in CamAddLblID.
                                // Read the assignment to see which form a property uses.
                                case "DLG_GRID_ID":
                                    SSConstLanguage.LanguageData.DlgGridId = strText;
                                    break;
                                // DLG_GRID_NW_CAM_NAME_FURIGANA and DLG_GRID_FURIGANA are separate
                                // keys. Neither is a prefix match for the other.
                                case "DLG_GRID_NW_CAM_NAME_FURIGANA":
                                    SSConstLanguage.LanguageData.DlgGridNwCamNameFurigana = strText;
                                    break;
                                // This key ends in MAX_ADD with no LBL or BTN part and maps to
                                // DlgGridMaxAdd.
                                case "DLG_GRID_MAX_ADD":
                                    SSConstLanguage.LanguageData.DlgGridMaxAdd = strText;
                                    break;

                                // FW_WARE becomes FwWare. The FW_ keys further down fill FwVerUp
                                // properties instead, so FW alone does not predict the property
                                // prefix.
                                case "DLG_GRID_FW_WARE":
                                    SSConstLanguage.LanguageData.DlgGridFwWare = strText;
                                    break;
                                case "DLG_GRID_ASSOCIATION":
                                    SSConstLanguage.LanguageData.DlgGridAssociation = strText;
                                    break;
                                case "DLG_GRID_GROUP_NO":
                                    SSConstLanguage.LanguageData.DlgGridGroupNo = strText;
                                    break;
                                case "DLG_GRID_GROUP_NAME":
                                    SSConstLanguage.LanguageData.DlgGridGroupName = strText;
                                    break;
                                case "DLG_GRID_FURIGANA":
                                    SSConstLanguage.LanguageData.DlgGridFurigana = strText;
                                    break;
                                case "DLG_GRID_TOTAL":
                                    SSConstLanguage.LanguageData.DlgGridTotal = strText;
                                    break;
                                // CALL_GROUP_TITLE is a grid key, so it fills
                                // DlgGridCallGroupTitle, not a DlgTitle property.
                                case "DLG_GRID_CALL_GROUP_TITLE":
                                    SSConstLanguage.LanguageData.DlgGridCallGroupTitle = strText;
                                    break;
                                // UNLOCK_KEY and UNLOCK_AUTHENTICATION share a first word but fill
                                // separate properties. A file with only one of them leaves the
                                // other unchanged.
                                case "DLG_GRID_UNLOCK_KEY":
                                    SSConstLanguage.LanguageData.DlgGridUnlockKey = strText;
                                    break;
                                case "DLG_GRID_UNLOCK_AUTHENTICATION":
                                    SSConstLanguage.LanguageData.DlgGridUnlockAuthentication = strText;
                                    break;
                                // DLG_GRID_TYPE and DLG_GRID_IP_TERM_TYPE are matched in full, so
                                // DlgGridType is filled only by the shorter key.
                                case "DLG_GRID_TYPE":
                                    SSConstLanguage.LanguageData.DlgGridType = strText;
                                    break;
                                // The seven weekday keys each fill their own property. A file
                                // missing DLG_GRID_WEDNESDAY leaves only DlgGridWednesday
                                // unchanged, and the other six still load.
                                case "DLG_GRID_SUNDAY":
                                    SSConstLanguage.LanguageData.DlgGridSunday = strText;
                                    break;
                                case "DLG_GRID_MONDAY":
                                    SSConstLanguage.LanguageData.DlgGridMonday = strText;
                                    break;
                                case "DLG_GRID_TUESDAY":
                                    SSConstLanguage.LanguageData.DlgGridTuesday = strText;
                                    break;
                                case "DLG_GRID_WEDNESDAY":
                                    SSConstLanguage.LanguageData.DlgGridWednesday = strText;
                                    break;
                                case "DLG_GRID_THURSDAY":
                                    SSConstLanguage.LanguageData.DlgGridThursday = strText;
                                    break;
                                case "DLG_GRID_FRIDAY":
                                    SSConstLanguage.LanguageData.DlgGridFriday = strText;
                                    break;
                                case "DLG_GRID_SATURDAY":
                                    SSConstLanguage.LanguageData.DlgGridSaturday = strText;
                                    break;
                                // START_TIME and END_TIME become StartTime and EndTime.
                                // TIME_LBL_HOUR and the other TIME_LBL keys fill TimeLbl
                                // properties and do not affect these.
                                case "DLG_GRID_START_TIME":
                                    SSConstLanguage.LanguageData.DlgGridStartTime = strText;
                                    break;
                                case "DLG_GRID_END_TIME":
                                    SSConstLanguage.LanguageData.DlgGridEndTime = strText;
                                    break;
                                case "DLG_GRID_DELETE":
                                    SSConstLanguage.LanguageData.DlgGridDelete = strText;
                                    break;
                                // DLG_GRID_RE_TRANS_DST_TERM contains DLG_GRID_TRANS_DST_TERM's
                                // words after RE_, but equality matching keeps the two captions
                                // apart.
                                case "DLG_GRID_TRANS_DST_TERM":
                                    SSConstLanguage.LanguageData.DlgGridTransDstTerm = strText;
                                    break;
                                case "DLG_GRID_RE_TRANS_DST_TERM":
                                    SSConstLanguage.LanguageData.DlgGridReTransDstTerm = strText;
                                    break;
                                case "DLG_GRID_PRIORITY":
                                    SSConstLanguage.LanguageData.DlgGridPriority = strText;
                                    break;
                                case "DLG_GRID_CHIME_SOUND":
                                    SSConstLanguage.LanguageData.DlgGridChimeSound = strText;
                                    break;
                                case "DLG_GRID_IP_TERM_TYPE":
                                    SSConstLanguage.LanguageData.DlgGridIpTermType = strText;
                                    break;
                                // The key maps word for word onto DlgGridInputRequired. An empty
                                // TEXT here gives an empty caption rather than keeping the prior
                                // value.
                                case "DLG_GRID_INPUT_REQUIRED":
                                    SSConstLanguage.LanguageData.DlgGridInputRequired = strText;
                                    break;

                                //タイトル
                                //共通
                                case "DLG_TITLE_NEW_SYSTEM":
                                    SSConstLanguage.LanguageData.DlgTitleNewSystem = strText;
                                    break;
                                case "DLG_TITLE_VER_INFO":
                                    // The property names in this title group are shortened and do
                                    // not echo the keys. VER_INFO maps to DlgTitleVersion.
                                    SSConstLanguage.LanguageData.DlgTitleVersion = strText;
                                    break;
                                case "DLG_TITLE_AUTO_IP_ADD":
                                    // AUTO_IP_ADD maps to DlgTitleAutoIp.
                                    SSConstLanguage.LanguageData.DlgTitleAutoIp = strText;
                                    break;
                                case "DLG_TITLE_MULTI_AUTO_IP_ADD":
                                    // MULTI_AUTO_IP_ADD maps to DlgTitleAutoMulti.
                                    SSConstLanguage.LanguageData.DlgTitleAutoMulti = strText;
                                    break;
                                case "DLG_TITLE_NW_CAM_EVENT":
                                    // NW_CAM_EVENT maps to DlgTitleCameraEvent.
                                    SSConstLanguage.LanguageData.DlgTitleCameraEvent = strText;
                                    break;
                                case "DLG_TITLE_NW_CAM_SEARCH_REGIST":
                                    // NW_CAM_SEARCH_REGIST maps to DlgTitleCameraSearch.
                                    SSConstLanguage.LanguageData.DlgTitleCameraSearch = strText;
                                    break;
                                // DLG_TITLE_LOGIN and LOGIN_LBL_DISPLAY_TITLE fill DlgTitleLogin
                                // and LoginLblDisplayTitle, so a file needs both elements for both
                                // properties to change.
                                case "DLG_TITLE_LOGIN":
                                    SSConstLanguage.LanguageData.DlgTitleLogin = strText;
                                    break;
                                case "DLG_TITLE_SSS_SETTING":
                                    // DLG_TITLE_SSS_SETTING maps to DlgTitleSupportSoftSetting.
                                    // Keep the key as written when editing the file.
                                    SSConstLanguage.LanguageData.DlgTitleSupportSoftSetting = strText;
                                    break;
                                // The step keys run STEP2, STEP3, STEP4 and STEP1_2. An element
                                // keyed DLG_TITLE_WIZARD_STEP1 is not among them and is logged by
                                // default.
                                case "DLG_TITLE_WIZARD_STEP2":
                                    SSConstLanguage.LanguageData.DlgTitleWizardStep2 = strText;
                                    break;
                                case "DLG_TITLE_WIZARD_STEP3":
                                    SSConstLanguage.LanguageData.DlgTitleWizardStep3 = strText;
                                    break;
                                case "DLG_TITLE_WIZARD_STEP4":
                                    SSConstLanguage.LanguageData.DlgTitleWizardStep4 = strText;
                                    break;
                                case "DLG_TITLE_WIZARD_STEP1_2":
                                    SSConstLanguage.LanguageData.DlgTitleWizardStep1_2 = strText;
                                    break;
                                // DLG_TITLE_WIZARD matches only that exact key, so the STEP keys
                                // above never fill DlgTitleWizard.
                                case "DLG_TITLE_WIZARD":
                                    SSConstLanguage.LanguageData.DlgTitleWizard = strText;
                                    break;

                                // These keys carry no DLG_ prefix, and the property drops the
                                // LBL_DISPLAY part of the key.
                                case "SYSTEM_DETAIL_SETTING_LBL_DISPLAY_FORM_TITLE":
                                    SSConstLanguage.LanguageData.SystemDetailSettingFormTitle = strText;
                                    break;
                                // The FORM_TITLE and plain TITLE keys fill
                                // SystemDetailSettingFormTitle and SystemDetailSettingTitle. One
                                // element sets one of them, not both.
                                case "SYSTEM_DETAIL_SETTING_LBL_DISPLAY_TITLE":
                                    SSConstLanguage.LanguageData.SystemDetailSettingTitle = strText;
                                    break;
                                case "SYSTEM_DETAIL_SETTING_LBL_SELECT_MSG":
                                    SSConstLanguage.LanguageData.SystemDetailSettingSelectMsg = strText;
                                    break;
                                // Unlike the LBL keys above, the MSG keys keep their Msg part,
                                // giving SystemDetailSettingMsgNumeric and
                                // SystemDetailSettingMsgDuplicate.
                                case "SYSTEM_DETAIL_SETTING_MSG_NUMERIC":
                                    SSConstLanguage.LanguageData.SystemDetailSettingMsgNumeric = strText;
                                    break;
                                case "SYSTEM_DETAIL_SETTING_MSG_DUPLICATE":
                                    SSConstLanguage.LanguageData.SystemDetailSettingMsgDuplicate = strText;
                                    break;

                                // DLG_TITLE_SYS_SELECT and SELSYSTEM_LBL_DISPLAY_TITLE fill
                                // different properties. The same holds for DLG_TITLE_SYS_DELETE
                                // and DELSYSTEM_LBL_DISPLAY_TITLE below.
                                case "DLG_TITLE_SYS_SELECT":
                                    SSConstLanguage.LanguageData.DlgTitleSysSelect = strText;
                                    break;
                                case "DLG_TITLE_SYS_DELETE":
                                    SSConstLanguage.LanguageData.DlgTitleSysDelete = strText;
                                    break;
                                // LOCATION_GROUP_CREATE maps to DlgTitleLocationGroup, without the
                                // CREATE part.
                                case "DLG_TITLE_LOCATION_GROUP_CREATE":
                                    SSConstLanguage.LanguageData.DlgTitleLocationGroup = strText;
                                    break;
                                // DLG_TITLE_USER_SOUND fills DlgTitleUserSound, and
                                // USERSOUND_LBL_DISPLAY_TITLE fills UserSoundLblDisplayTitle. The
                                // file needs an element for each.
                                case "DLG_TITLE_USER_SOUND":
                                    SSConstLanguage.LanguageData.DlgTitleUserSound = strText;
                                    break;
                                case "DLG_TITLE_GROUP_SELECT":
                                    SSConstLanguage.LanguageData.DlgTitleGroupSelect = strText;
                                    break;
                                case "DLG_TITLE_TRIGGER_SELECT":
                                    SSConstLanguage.LanguageData.DlgTitleTriggerSelect = strText;
                                    break;
                                case "DLG_TITLE_SCHEDULE_SELECT":
                                    SSConstLanguage.LanguageData.DlgTitleScheduleSelect = strText;
                                    break;
                                // FW_WAREFILE_SELECT maps to DlgTitleFwSelect.
                                case "DLG_TITLE_FW_WAREFILE_SELECT":
                                    SSConstLanguage.LanguageData.DlgTitleFwSelect = strText;
                                    break;
                                // SIF_FILE_SELECT loses FILE and becomes DlgTitleSifSelect, with
                                // Sif in mixed case, while SEL_LIST_SIFUPLOAD_BTN keeps SIF in
                                // capitals.
                                case "DLG_TITLE_SIF_FILE_SELECT":
                                    SSConstLanguage.LanguageData.DlgTitleSifSelect = strText;
                                    break;
                                // SOUND_FILE_SELECT also drops FILE, giving DlgTitleSoundSelect.
                                // DLG_TITLE_FILE_LOAD_SELECT below keeps FileLoad, so the dropped
                                // word is not a rule for every key.
                                case "DLG_TITLE_SOUND_FILE_SELECT":
                                    SSConstLanguage.LanguageData.DlgTitleSoundSelect = strText;
                                    break;
                                // DLG_TITLE_IPTERM_ADDRESS fills DlgTitleIPTermAddress, while
                                // ADD_LBL_DISPLAY_TITLE_IPTERM fills DisplayTitleIPTermAddress.
                                // These are two properties, each with its own key.
                                case "DLG_TITLE_IPTERM_ADDRESS":
                                    SSConstLanguage.LanguageData.DlgTitleIPTermAddress = strText;
                                    break;

                                case "DLG_TITLE_FILE_LOAD_SELECT":
                                    SSConstLanguage.LanguageData.DlgTitleFileLoadSelect = strText;
                                    break;
                                case "DLG_TITLE_SAVE_AS_FILE":
                                    SSConstLanguage.LanguageData.DlgTitleSaveAsFile = strText;
                                    break;
                                // NW_CAM becomes NWCamera here, in capitals and with CAM spelled
                                // out, while DLG_GRID_NW_CAM_NO keeps NwCam. Take the property
                                // name from this line.
                                case "DLG_TITLE_NW_CAM_SELECT":
                                    SSConstLanguage.LanguageData.DlgTitleNWCameraSelect = strText;
                                    break;
                                // DLG_TITLE_SS_FILE_OUTPUT fills DlgTitleSSFileOutput.
                                // SSFILEOUTPUT_LBL_DISPLAY_TITLE fills
                                // SSFileOutputLblDisplayTitle, a separate property.
                                case "DLG_TITLE_SS_FILE_OUTPUT":
                                    SSConstLanguage.LanguageData.DlgTitleSSFileOutput = strText;
                                    break;
                                // PICTURE_FILE_SELECT becomes DlgTitlePictureSelect, dropping FILE
                                // like the SIF and SOUND title keys.
                                case "DLG_TITLE_PICTURE_FILE_SELECT":
                                    SSConstLanguage.LanguageData.DlgTitlePictureSelect = strText;
                                    break;
                                case "DLG_TITLE_HTTPS_SERVER_CERTIFICATE_FILE_SELECT":
                                    // These two keys keep the DLG_ prefix, but their properties
                                    // start at Title with no Dlg part.
                                    SSConstLanguage.LanguageData.TitleHttpsServerCertificateFileSelect = strText;
                                    break;
                                // HTTPS and CA become Https and Ca here, while
                                // SECURITY_HTTPS_CERTIFICATE fills SecurityHTTPSCertificate in
                                // capitals.
                                case "DLG_TITLE_HTTPS_CA_CERTIFICATE_FILE_SELECT":
                                    SSConstLanguage.LanguageData.TitleHttpsCaCertificateFileSelect = strText;
                                    break;

                                // The LOGIN_LBL keys keep the Lbl part, for example LOGIN_LBL_ID
                                // to LoginLblId.
                                case "LOGIN_LBL_DISPLAY_TITLE":
                                    SSConstLanguage.LanguageData.LoginLblDisplayTitle = strText;
                                    break;
                                case "LOGIN_LBL_ID":
                                    SSConstLanguage.LanguageData.LoginLblId = strText;
                                    break;
                                case "LOGIN_LBL_PASSWORD":
                                    SSConstLanguage.LanguageData.LoginLblPassword = strText;
                                    break;


                                // TADD becomes TAdd with a capital A, so searching for TaddLbl
                                // finds nothing.
                                case "TADD_LBL_DISPLAY_TITLE":
                                    SSConstLanguage.LanguageData.TAddLblDisplayTitle = strText;
                                    break;
                                // The _WIZARD key fills a separate property from the plain title.
                                // A file that defines only one of them leaves the other unchanged.
                                case "TADD_LBL_DISPLAY_TITLE_WIZARD":
                                    SSConstLanguage.LanguageData.TAddLblDisplayTitleWizard = strText;
                                    break;
                                case "TADD_LBL_TEXT_1":
                                    SSConstLanguage.LanguageData.TAddLblText_1 = strText;
                                    break;
                                case "TADD_LBL_LIST_TITLE":
                                    // LIST_TITLE maps to TAddLblList, without Title.
                                    SSConstLanguage.LanguageData.TAddLblList = strText;
                                    break;
                                // TADD_LBL_BTN_1 keeps Lbl in TAddLblBtn_1, while
                                // IPAUTO_LBL_BTN_EXEC drops it in IpAutoBtnExec. Whether Lbl
                                // survives depends on the key.
                                case "TADD_LBL_BTN_1":
                                    SSConstLanguage.LanguageData.TAddLblBtn_1 = strText;
                                    break;
                                // TADD has TEXT_1 and TEXT_2 as text properties, while TEXT_3
                                // fills a property of another name, so only the first two follow
                                // the numbered pattern.
                                case "TADD_LBL_TEXT_2":
                                    SSConstLanguage.LanguageData.TAddLblText_2 = strText;
                                    break;
                                case "TADD_LBL_TEXT_3":
                                    // TADD_LBL_TEXT_3 fills TAddLblQty, not a TAddLblText_3
                                    // property. Renaming either side alone breaks the link between
                                    // file and screen.
                                    SSConstLanguage.LanguageData.TAddLblQty = strText;
                                    break;



                                // DEL_LBL_DISPLAY_TITLE and DELSYSTEM_LBL_DISPLAY_TITLE are
                                // matched in full and fill DelLblDisplayTitle and
                                // DelSystemLblDisplayTitle separately.
                                case "DEL_LBL_DISPLAY_TITLE":
                                    SSConstLanguage.LanguageData.DelLblDisplayTitle = strText;
                                    break;
                                case "DEL_LBL_DISPLAY_TITLE_WIZARD":
                                    SSConstLanguage.LanguageData.DelLblDisplayTitleWizard = strText;
                                    break;
                                case "DEL_LBL_TEXT_1":
                                    SSConstLanguage.LanguageData.DelLblText_1 = strText;
                                    break;
                                // DEL_LBL_BTN_1 keeps Lbl, giving DelLblBtn_1, like
                                // TADD_LBL_BTN_1.
                                case "DEL_LBL_BTN_1":
                                    SSConstLanguage.LanguageData.DelLblBtn_1 = strText;
                                    break;



                                // SYS_EXT_LBL_NOTES is the only SYS_EXT key. A SYS_LBL key never
                                // fills SysExtLblNotes, because matching is on the full key.
                                case "SYS_EXT_LBL_NOTES":
                                    SSConstLanguage.LanguageData.SysExtLblNotes = strText;
                                    break;



                                // LOC_LBL keys fill LocLbl properties, and LOCGROUP_LBL keys fill
                                // LocGroupLbl properties. A LOC_ key never touches a LocGroup
                                // property, because no prefix matching takes place.
                                case "LOC_LBL_DISPLAY_TITLE":
                                    SSConstLanguage.LanguageData.LocLblDisplayTitle = strText;
                                    break;
                                case "LOC_LBL_TEXT_1":
                                    SSConstLanguage.LanguageData.LocLblText_1 = strText;
                                    break;
                                // LOC_LBL_GRID_1 and LOC_LBL_GRID_2 each need an element.
                                // LOCGROUP_LBL_GRID_1 fills LocGroupLblGrid_1, not LocLblGrid_1.
                                case "LOC_LBL_GRID_1":
                                    SSConstLanguage.LanguageData.LocLblGrid_1 = strText;
                                    break;
                                case "LOC_LBL_GRID_2":
                                    SSConstLanguage.LanguageData.LocLblGrid_2 = strText;
                                    break;
                                case "LOC_LBL_TEXT_2":
                                    SSConstLanguage.LanguageData.LocLblText_2 = strText;
                                    break;



                                case "TIME_LBL_DISPLAY_TITLE":
                                    SSConstLanguage.LanguageData.TimeLblDisplayTitle = strText;
                                    break;
                                case "TIME_LBL_TEXT_1":
                                    SSConstLanguage.LanguageData.TimeLblText_1 = strText;
                                    break;
                                // The date and time word keys fill TimeLbl properties one by one.
                                // A file missing TIME_LBL_YEAR leaves only TimeLblYear unchanged.
                                case "TIME_LBL_YEAR":
                                    SSConstLanguage.LanguageData.TimeLblYear = strText;
                                    break;
                                case "TIME_LBL_MONTH":
                                    SSConstLanguage.LanguageData.TimeLblMonth = strText;
                                    break;
                                // The key is TIME_LBL_DAYS, with S, matching TimeLblDays. An
                                // element keyed TIME_LBL_DAY is logged by default.
                                case "TIME_LBL_DAYS":
                                    SSConstLanguage.LanguageData.TimeLblDays = strText;
                                    break;
                                case "TIME_LBL_HOUR":
                                    SSConstLanguage.LanguageData.TimeLblHour = strText;
                                    break;
                                case "TIME_LBL_MINUTE":
                                    SSConstLanguage.LanguageData.TimeLblMinute = strText;
                                    break;
                                // TIME_LBL_SECOND and CAMADD_LBL_SECOND fill TimeLblSecond and
                                // CamAddLblSecond, so each one needs its own element.
                                case "TIME_LBL_SECOND":
                                    SSConstLanguage.LanguageData.TimeLblSecond = strText;
                                    break;
                                // TIME_LBL_BTN_GET fills TimeBtnGet without Lbl, the same mapping
                                // as CAMADD_LBL_BTN_GET to CamAddBtnGet and CAMEVENT_LBL_BTN_GET
                                // to CamEventBtnGet.
                                case "TIME_LBL_BTN_GET":
                                    SSConstLanguage.LanguageData.TimeBtnGet = strText;
                                    break;
                                case "TIME_LBL_BTN_UPDATE":
                                    SSConstLanguage.LanguageData.TimeBtnUpdate = strText;
                                    break;



                                // ELKEYULOCK becomes ELKeyULock in this title property. The next
                                // two keys take a different spelling, so copy each property name
                                // from its own assignment.
                                case "ELKEYULOCK_LBL_DISPLAY_TITLE":
                                    SSConstLanguage.LanguageData.ELKeyULockLblDisplayTitle = strText;
                                    break;
                                case "ELKEYULOCK_LBL_TEXT":
                                    // Both ELKEYULOCK keys here fill properties that start with
                                    // KeyElkeyulock, unlike the title just above, which uses
                                    // ELKeyULock.
                                    SSConstLanguage.LanguageData.KeyElkeyulockLblText = strText;
                                    break;
                                case "ELKEYULOCK_GRID_DATA":
                                    SSConstLanguage.LanguageData.KeyElkeyulockGridData = strText;
                                    break;

                                // FILEUPLOAD_CONNECT is the tail of FILEUPLOAD_NOCONNECT, but
                                // equality matching keeps them apart. For example, TEXT="off" on
                                // the NOCONNECT element sets only FileUploadNoConnect.
                                case "FILEUPLOAD_NOCONNECT":
                                    SSConstLanguage.LanguageData.FileUploadNoConnect = strText;
                                    break;
                                case "FILEUPLOAD_CONNECT":
                                    SSConstLanguage.LanguageData.FileUploadConnect = strText;
                                    break;


                                // IPAUTO_LBL_DISPLAY_TITLE fills IpAutoLblDisplayTitle, while
                                // DLG_TITLE_AUTO_IP_ADD fills DlgTitleAutoIp. The two titles are
                                // set independently.
                                case "IPAUTO_LBL_DISPLAY_TITLE":
                                    SSConstLanguage.LanguageData.IpAutoLblDisplayTitle = strText;
                                    break;
                                case "IPAUTO_LBL_TEXT_1":
                                    SSConstLanguage.LanguageData.IpAutoLblText_1 = strText;
                                    break;
                                // IP4 in the key becomes IPv4 in IpAutoLblIPv4Address. The added v
                                // exists only in the property, so the file must still say IP4.
                                case "IPAUTO_LBL_IP4_ADDRESS":
                                    SSConstLanguage.LanguageData.IpAutoLblIPv4Address = strText;
                                    break;
                                case "IPAUTO_LBL_IP6_ADDRESS":
                                    SSConstLanguage.LanguageData.IpAutoLblIPv6Address = strText;
                                    break;
                                // SUB_NET_MASK becomes SubNetMask, three words, matching the key's
                                // underscores.
                                case "IPAUTO_LBL_SUB_NET_MASK":
                                    SSConstLanguage.LanguageData.IpAutoLblSubNetMask = strText;
                                    break;
                                case "IPAUTO_LBL_TEXT_2":
                                    SSConstLanguage.LanguageData.IpAutoLblText_2 = strText;
                                    break;
                                case "IPAUTO_LBL_BTN_EXEC":
                                    // IPAUTO_LBL_BTN_EXEC fills IpAutoBtnExec. The LBL part of
                                    // these button keys never appears in their properties.
                                    SSConstLanguage.LanguageData.IpAutoBtnExec = strText;
                                    break;
                                case "IPAUTO_LBL_TEXT_3":
                                    SSConstLanguage.LanguageData.IpAutoLblText_3 = strText;
                                    break;

                                // The MULTIAUTO keys parallel the IPAUTO keys one for one, but
                                // each fills its own MultiAuto property. Setting an IPAUTO caption
                                // leaves its MULTIAUTO twin unchanged.
                                case "MULTIAUTO_LBL_DISPLAY_TITLE":
                                    SSConstLanguage.LanguageData.MultiAutoLblDisplayTitle = strText;
                                    break;
                                case "MULTIAUTO_LBL_TEXT_1":
                                    SSConstLanguage.LanguageData.MultiAutoLblText_1 = strText;
                                    break;
                                case "MULTIAUTO_LBL_IP4_ADDRESS":
                                    SSConstLanguage.LanguageData.MultiAutoLblIPv4Address = strText;
                                    break;
                                case "MULTIAUTO_LBL_IP6_ADDRESS":
                                    SSConstLanguage.LanguageData.MultiAutoLblIPv6Address = strText;
                                    break;
                                case "MULTIAUTO_LBL_TEXT_2":
                                    SSConstLanguage.LanguageData.MultiAutoLblText_2 = strText;
                                    break;
                                // MULTIAUTO_LBL_BTN_EXEC fills MultiAutoBtnExec and drops Lbl,
                                // just as the IPAUTO execute key does.
                                case "MULTIAUTO_LBL_BTN_EXEC":
                                    SSConstLanguage.LanguageData.MultiAutoBtnExec = strText;
                                    break;
                                case "MULTIAUTO_LBL_TEXT_3":
                                    SSConstLanguage.LanguageData.MultiAutoLblText_3 = strText;
                                    break;


                                // ADD_LBL_DISPLAY_TITLE is the tail of TADD_LBL_DISPLAY_TITLE, but
                                // equality matching sends each element only to its own case.
                                case "ADD_LBL_DISPLAY_TITLE":
                                    SSConstLanguage.LanguageData.AddLblDisplayTitle = strText;
                                    break;
                                // No ADD_LBL_GRID_1 key is handled. ADD_LBL_GRID_TITLE and
                                // ADD_LBL_GRID_2 are the grid keys here, and an element keyed
                                // ADD_LBL_GRID_1 is logged by default.
                                case "ADD_LBL_GRID_TITLE":
                                    SSConstLanguage.LanguageData.AddLblGridTitle = strText;
                                    break;
                                case "ADD_LBL_GRID_2":
                                    SSConstLanguage.LanguageData.AddLblGrid_2 = strText;
                                    break;
                                case "ADD_LBL_GRID_RELATING_CAMERA":
                                    SSConstLanguage.LanguageData.AddLblGridRelatingCamera = strText;
                                    break;
                                case "ADD_LBL_DISPLAY_TITLE_IPTERM":
                                    // This key, despite its ADD_LBL prefix, fills
                                    // DisplayTitleIPTermAddress with no Add prefix.
                                    SSConstLanguage.LanguageData.DisplayTitleIPTermAddress = strText;
                                    break;
                                // ADD_LBL_MSG_IPTERM_DELETE keeps the Add prefix in
                                // AddLblMsgIPTermDelete, unlike ADD_LBL_DISPLAY_TITLE_IPTERM just
                                // above.
                                case "ADD_LBL_MSG_IPTERM_DELETE":
                                    SSConstLanguage.LanguageData.AddLblMsgIPTermDelete = strText;
                                    break;


                                // The key's PTZ stays in capitals in CamListLblGridPTZOperation.
                                // The CAMLIST group has only these two keys and no title key.
                                case "CAMLIST_LBL_GRID_PTZ_OPERATION":
                                    SSConstLanguage.LanguageData.CamListLblGridPTZOperation = strText;
                                    break;
                                case "CAMLIST_LBL_GRID_SOUND_MONITOR":
                                    SSConstLanguage.LanguageData.CamListLblGridSoundMonitor = strText;
                                    break;

                                case "CAMADD_LBL_DISPLAY_TITLE":
                                    SSConstLanguage.LanguageData.CamAddLblDisplayTitle = strText;
                                    break;
                                case "CAMADD_LBL_TEXT_1":
                                    SSConstLanguage.LanguageData.CamAddLblText_1 = strText;
                                    break;
                                case "CAMADD_LBL_RDO_TEXT_1":
                                    // RDO keys fill Rdo properties without the Lbl part, for
                                    // example CamAddRdoText_1.
                                    SSConstLanguage.LanguageData.CamAddRdoText_1 = strText;
                                    break;
                                // CAMADD_LBL_IP_ADDRESS fills CamAddLblIPAddress with IP in
                                // capitals, and CAMADD_LBL_ID fills CamAddLblID.
                                case "CAMADD_LBL_IP_ADDRESS":
                                    SSConstLanguage.LanguageData.CamAddLblIPAddress = strText;
                                    break;
                                case "CAMADD_LBL_ID":
                                    SSConstLanguage.LanguageData.CamAddLblID = strText;
                                    break;
                                case "CAMADD_LBL_PASSWORD":
                                    SSConstLanguage.LanguageData.CamAddLblPassword = strText;
                                    break;
                                // CAMADD_LBL_RDO_TEXT_2 fills CamAddRdoText_2, the same Rdo
                                // mapping as its _1 partner. The two keys share no property.
                                case "CAMADD_LBL_RDO_TEXT_2":
                                    SSConstLanguage.LanguageData.CamAddRdoText_2 = strText;
                                    break;
                                case "CAMADD_LBL_SEARCH_START":
                                    // SEARCH_START, a LBL key, fills CamAddBtnSearchStart.
                                    SSConstLanguage.LanguageData.CamAddBtnSearchStart = strText;
                                    break;
                                // CAMADD_LBL_SEARCH_TIME keeps Lbl, while CAMADD_LBL_SEARCH_START
                                // above becomes a Btn property, so neighbouring SEARCH keys map
                                // differently.
                                case "CAMADD_LBL_SEARCH_TIME":
                                    SSConstLanguage.LanguageData.CamAddLblSearchTime = strText;
                                    break;
                                case "CAMADD_LBL_SECOND":
                                    SSConstLanguage.LanguageData.CamAddLblSecond = strText;
                                    break;
                                case "CAMADD_LBL_TEXT_2":
                                    SSConstLanguage.LanguageData.CamAddLblText_2 = strText;
                                    break;
                                case "CAMADD_LBL_BTN_GET":
                                    SSConstLanguage.LanguageData.CamAddBtnGet = strText;
                                    break;
                                // NWCAMSEARCHLIST has no underscores, yet the property splits it
                                // into NwCamSearchList. The file must keep the unbroken key.
                                case "CAMADD_LBL_NWCAMSEARCHLIST":
                                    SSConstLanguage.LanguageData.CamAddLblNwCamSearchList = strText;
                                    break;
                                // CAMADD_LBL_VIDEOLIST becomes CamAddLblVideoList. Like the list
                                // key above, the key has no inner underscores.
                                case "CAMADD_LBL_VIDEOLIST":
                                    SSConstLanguage.LanguageData.CamAddLblVideoList = strText;
                                    break;


                                // LOCGROUP becomes LocGroup. Only the title, TEXT_1 and GRID_1
                                // keys exist for this group, and any other LOCGROUP key reaches
                                // default.
                                case "LOCGROUP_LBL_DISPLAY_TITLE":
                                    SSConstLanguage.LanguageData.LocGroupLblDisplayTitle = strText;
                                    break;
                                case "LOCGROUP_LBL_TEXT_1":
                                    SSConstLanguage.LanguageData.LocGroupLblText_1 = strText;
                                    break;
                                case "LOCGROUP_LBL_GRID_1":
                                    SSConstLanguage.LanguageData.LocGroupLblGrid_1 = strText;
                                    break;



                                case "USERSOUND_LBL_DISPLAY_TITLE":
                                    SSConstLanguage.LanguageData.UserSoundLblDisplayTitle = strText;
                                    break;
                                case "USERSOUND_LBL_SELECT_FILE":
                                    SSConstLanguage.LanguageData.UserSoundLblSelectFile = strText;
                                    break;
                                // USERSOUND_LBL_SELECT_INDEX and USERSOUND_LBL_INDEX_NUMBER use
                                // the same words in a different order and fill different
                                // properties. Matching needs the exact word order.
                                case "USERSOUND_LBL_SELECT_INDEX":
                                    SSConstLanguage.LanguageData.UserSoundLblSelectIndex = strText;
                                    break;
                                case "USERSOUND_LBL_SELECT_TERM":
                                    SSConstLanguage.LanguageData.UserSoundLblSelectTerm = strText;
                                    break;
                                // USERSOUND_LBL_NUMBER_RANGE fills UserSoundLblNumberRange.
                                // CALL_LBL_NUMBER, a few lines below, fills a property outside
                                // this group.
                                case "USERSOUND_LBL_NUMBER_RANGE":
                                    SSConstLanguage.LanguageData.UserSoundLblNumberRange = strText;
                                    break;
                                case "USERSOUND_LBL_INDEX_NUMBER":
                                    SSConstLanguage.LanguageData.UserSoundLblIndexNumber = strText;
                                    break;
                                case "CALL_LBL_NUMBER":
                                    // CALL_LBL_NUMBER sits in the user sound group but fills the
                                    // separate CallLblNumber property.
                                    SSConstLanguage.LanguageData.CallLblNumber = strText;
                                    break;


                                // SELTERM_LBL_DISPLAY_TITLE and its _MULTI form fill
                                // SelTermLblDisplayTitle and SelTermLblDisplayTitleMulti. A file
                                // with only the plain key leaves the MULTI one unchanged.
                                case "SELTERM_LBL_DISPLAY_TITLE":
                                    SSConstLanguage.LanguageData.SelTermLblDisplayTitle = strText;
                                    break;
                                case "SELTERM_LBL_DISPLAY_TITLE_MULTI":
                                    SSConstLanguage.LanguageData.SelTermLblDisplayTitleMulti = strText;
                                    break;


                                // CAMEVENT_LBL_DISPLAY_TITLE and DLG_TITLE_NW_CAM_EVENT fill
                                // CamEventLblDisplayTitle and DlgTitleCameraEvent, so each
                                // property needs its own element.
                                case "CAMEVENT_LBL_DISPLAY_TITLE":
                                    SSConstLanguage.LanguageData.CamEventLblDisplayTitle = strText;
                                    break;
                                case "CAMEVENT_LBL_TEXT_1":
                                    SSConstLanguage.LanguageData.CamEventLblText_1 = strText;
                                    break;
                                case "CAMEVENT_LBL_TEXT_2":
                                    SSConstLanguage.LanguageData.CamEventLblText_2 = strText;
                                    break;
                                case "CAMEVENT_LBL_TEXT_3":
                                    SSConstLanguage.LanguageData.CamEventLblText_3 = strText;
                                    break;
                                case "CAMEVENT_LBL_BTN_GET":
                                    SSConstLanguage.LanguageData.CamEventBtnGet = strText;
                                    break;
                                // NWCAMLIST becomes NwCamList, the same split as in
                                // CamAddLblNwCamSearchList.
                                case "CAMEVENT_LBL_NWCAMLIST":
                                    SSConstLanguage.LanguageData.CamEventLblNwCamList = strText;
                                    break;
                                // The key is written EVENLIST, while the property is
                                // CamEventLblEventList. An element keyed CAMEVENT_LBL_EVENTLIST is
                                // logged by default.
                                case "CAMEVENT_LBL_EVENLIST":
                                    SSConstLanguage.LanguageData.CamEventLblEventList = strText;
                                    break;
                                case "CAMEVENT_LBL_TERMLIST":
                                    SSConstLanguage.LanguageData.CamEventLblTermList = strText;
                                    break;


                                case "FW_LBL_DISPLAY_TITLE":
                                    // FW_ keys fill FwVerUp... properties. FW_LBL_REFER fills
                                    // FwVerUpBtnRefer.
                                    SSConstLanguage.LanguageData.FwVerUpLblDisplayTitle = strText;
                                    break;
                                // FW_LBL_TEXT_1 fills FwVerUpLblText_1. The file keeps the short
                                // FW_ prefix, and the property uses FwVerUp.
                                case "FW_LBL_TEXT_1":
                                    SSConstLanguage.LanguageData.FwVerUpLblText_1 = strText;
                                    break;
                                case "FW_LBL_REFER":
                                    SSConstLanguage.LanguageData.FwVerUpBtnRefer = strText;
                                    break;
                                case "FW_LBL_TEXT_2":
                                    SSConstLanguage.LanguageData.FwVerUpLblText_2 = strText;
                                    break;
                                // FIRM_VERSION_NOTES becomes FirmVersionNotes under the FwVerUpLbl
                                // prefix.
                                case "FW_LBL_FIRM_VERSION_NOTES":
                                    SSConstLanguage.LanguageData.FwVerUpLblFirmVersionNotes = strText;
                                    break;
                                // The key's DA stays in capitals in FwVerUpLblDeviceDA, and BA
                                // does the same in the next case.
                                case "FW_LBL_DEVICE_DA":
                                    SSConstLanguage.LanguageData.FwVerUpLblDeviceDA = strText;
                                    break;
                                case "FW_LBL_DEVICE_BA":
                                    SSConstLanguage.LanguageData.FwVerUpLblDeviceBA = strText;
                                    break;



                                case "DL_LBL_DISPLAY_TITLE":
                                    // DL_ keys fill DownLoad... properties.
                                    SSConstLanguage.LanguageData.DownLoadLblDisplayTitle = strText;
                                    break;

                                // DL_LBL_DISPLAY_TITLE_SIF fills a property ending in Sif, while
                                // DL_LBL_TEXT_SIF fills one ending in _SIF. Check each assignment
                                // for the exact suffix.
                                case "DL_LBL_DISPLAY_TITLE_SIF":
                                    SSConstLanguage.LanguageData.DownLoadLblDisplayTitleSif = strText;
                                    break;

                                case "DL_LBL_TEXT_1":
                                    SSConstLanguage.LanguageData.DownLoadLblText_1 = strText;
                                    break;
                                case "DL_LBL_TEXT_2":
                                    SSConstLanguage.LanguageData.DownLoadLblText_2 = strText;
                                    break;

                                // DL_LBL_TEXT_SIF becomes DownLoadLblText_SIF, keeping SIF in
                                // capitals after an underscore, unlike the Sif title just above.
                                case "DL_LBL_TEXT_SIF":
                                    SSConstLanguage.LanguageData.DownLoadLblText_SIF = strText;
                                    break;

                                case "DL_LBL_SELECT_FILE":
                                    SSConstLanguage.LanguageData.DownLoadLblSelectFile = strText;
                                    break;
                                // DL_LBL_BTN_1 keeps Lbl, giving DownLoadLblBtn_1, the same as
                                // TADD_LBL_BTN_1 and DEL_LBL_BTN_1.
                                case "DL_LBL_BTN_1":
                                    SSConstLanguage.LanguageData.DownLoadLblBtn_1 = strText;
                                    break;
                                case "DL_LBL_BTNSETTING":
                                    // BTNSETTING maps to DownLoadLblSettingBtn, but the
                                    // neighbouring BTNSOUND and BTNIMAGE keep Lbl before their Btn
                                    // suffix too. Read each case for the exact name.
                                    SSConstLanguage.LanguageData.DownLoadLblSettingBtn = strText;
                                    break;
                                // DL_LBL_BTNSOUND fills DownLoadLblSoundBtn with Lbl kept, while
                                // UL_LBL_BTNSOUND fills UpLoadSoundBtn without it. The download
                                // and upload forms differ.
                                case "DL_LBL_BTNSOUND":
                                    SSConstLanguage.LanguageData.DownLoadLblSoundBtn = strText;
                                    break;
                                case "DL_LBL_BTNIMAGE":
                                    SSConstLanguage.LanguageData.DownLoadLblImageBtn = strText;
                                    break;
                                case "DL_LBL_BTNSCHEDULE":
                                    // DL_LBL_BTNSCHEDULE fills DownLoadSchduleBtn. Search by that
                                    // exact spelling.
                                    SSConstLanguage.LanguageData.DownLoadSchduleBtn = strText;
                                    break;
                                // The DL_LBL_TEXT keys stop at TEXT_3, while UL_LBL_TEXT_4 exists
                                // only for upload. An element keyed DL_LBL_TEXT_4 reaches default.
                                case "DL_LBL_TEXT_3":
                                    SSConstLanguage.LanguageData.DownLoadLblText_3 = strText;
                                    break;



                                // SECURITY_CERTIFICATE_SELECT fills SecurityCertificateSelect,
                                // separate from the HTTPS and IEEE802 captions below.
                                case "SECURITY_CERTIFICATE_SELECT":
                                    SSConstLanguage.LanguageData.SecurityCertificateSelect = strText;
                                    break;
                                case "SECURITY_UPLOAD_CERTIFICATE":
                                    SSConstLanguage.LanguageData.SecurityUploadCertificate = strText;
                                    break;
                                // HTTPS stays in capitals in SecurityHTTPSCertificate, and IEEE802
                                // stays unchanged in the next property.
                                case "SECURITY_HTTPS_CERTIFICATE":
                                    SSConstLanguage.LanguageData.SecurityHTTPSCertificate = strText;
                                    break;
                                case "SECURITY_IEEE802_CERTIFICATE":
                                    SSConstLanguage.LanguageData.SecurityIEEE802Certificate = strText;
                                    break;
                                // This DLG_CMN_ key sits in the certificate group, and its
                                // position has no effect.
                                case "DLG_CMN_SELECT_FILE":
                                    SSConstLanguage.LanguageData.DlgCmnSelectFile = strText;
                                    break;

                                // SETTING_COM_BTN_REFER, FW_LBL_REFER, FILEREAD_LBL_BTN_REFER and
                                // SSFILEOUTPUT_LBL_BTN_REFER fill four separate refer properties.
                                // The file needs one element for each.
                                case "SETTING_COM_BTN_REFER":
                                    SSConstLanguage.LanguageData.SettingComBtnRefer = strText;
                                    break;



                                case "SELGROUP_LBL_DISPLAY_TITLE":
                                    // The first two SELGROUP keys fill properties spelled
                                    // SelGorup..., while SELGROUP_LBL_GROUPLIST fills
                                    // SelGroupLblGroupList. Search by the exact spelling.
                                    SSConstLanguage.LanguageData.SelGorupLblDisplayTitle = strText;
                                    break;
                                case "SELGROUP_LBL_TEXT_1":
                                    SSConstLanguage.LanguageData.SelGorupLblText_1 = strText;
                                    break;
                                // GROUPLIST becomes GroupList in SelGroupLblGroupList, with the
                                // inner word split that the key does not show.
                                case "SELGROUP_LBL_GROUPLIST":
                                    SSConstLanguage.LanguageData.SelGroupLblGroupList = strText;
                                    break;



                                // SELTRIGGER keys fill SelTrigger properties. SELTRIGGER_LBL_LIST
                                // becomes SelTriggerLblList and keeps Lbl.
                                case "SELTRIGGER_LBL_DISPLAY_TITLE":
                                    SSConstLanguage.LanguageData.SelTriggerLblDisplayTitle = strText;
                                    break;
                                case "SELTRIGGER_LBL_TEXT_1":
                                    SSConstLanguage.LanguageData.SelTriggerLblText_1 = strText;
                                    break;
                                case "SELTRIGGER_LBL_LIST":
                                    SSConstLanguage.LanguageData.SelTriggerLblList = strText;
                                    break;



                                // SELSCHEDULE_LBL_LIST fills SelScheduleLblList. Only the
                                // SELSCHEDULE group has a TEXT_2 among the three SEL groups here.
                                case "SELSCHEDULE_LBL_DISPLAY_TITLE":
                                    SSConstLanguage.LanguageData.SelScheduleLblDisplayTitle = strText;
                                    break;
                                case "SELSCHEDULE_LBL_TEXT_1":
                                    SSConstLanguage.LanguageData.SelScheduleLblText_1 = strText;
                                    break;
                                case "SELSCHEDULE_LBL_LIST":
                                    SSConstLanguage.LanguageData.SelScheduleLblList = strText;
                                    break;
                                case "SELSCHEDULE_LBL_TEXT_2":
                                    SSConstLanguage.LanguageData.SelScheduleLblText_2 = strText;
                                    break;



                                // GREETING_SPACE becomes GreetingSpace, two words, and only the
                                // title and TEXT_1 keys exist for it.
                                case "GREETING_SPACE_LBL_DISPLAY_TITLE":
                                    SSConstLanguage.LanguageData.GreetingSpaceLblDisplayTitle = strText;
                                    break;
                                case "GREETING_SPACE_LBL_TEXT_1":
                                    SSConstLanguage.LanguageData.GreetingSpaceLblText_1 = strText;
                                    break;



                                case "NEWCREATE_LBL_DISPLAY_TITLE":
                                    SSConstLanguage.LanguageData.NewCreateLblDisplayTitle = strText;
                                    break;
                                case "NEWCREATE_LBL_TEXT_1":
                                    SSConstLanguage.LanguageData.NewCreateLblText_1 = strText;
                                    break;
                                case "NEWCREATE_LBL_TEXT_2":
                                    SSConstLanguage.LanguageData.NewCreateLblText_2 = strText;
                                    break;
                                case "NEWCREATE_LBL_TEXT_3":
                                    SSConstLanguage.LanguageData.NewCreateLblText_3 = strText;
                                    break;
                                // NEWCREATE_LBL_RDO_YES and NEWCREATE_LBL_RDO_NO fill
                                // NewCreateRdoYes and NewCreateRdoNo, without Lbl. They are
                                // separate from MSGBOX_LBL_BTN_YES and MSGBOX_LBL_BTN_NO.
                                case "NEWCREATE_LBL_RDO_YES":
                                    SSConstLanguage.LanguageData.NewCreateRdoYes = strText;
                                    break;
                                case "NEWCREATE_LBL_RDO_NO":
                                    SSConstLanguage.LanguageData.NewCreateRdoNo = strText;
                                    break;
                                // The station keys drop Lbl, giving NewCreateMasterStations. The
                                // VIDEO, AUDIO, OTHERS and WIZARD_USE keys below follow the same
                                // form.
                                case "NEWCREATE_LBL_MASTER_STATIONS":
                                    SSConstLanguage.LanguageData.NewCreateMasterStations = strText;
                                    break;
                                case "NEWCREATE_LBL_VIDEO_STATIONS":
                                    SSConstLanguage.LanguageData.NewCreateVideoStations = strText;
                                    break;
                                case "NEWCREATE_LBL_AUDIO_STATIONS":
                                    SSConstLanguage.LanguageData.NewCreateAudioStations = strText;
                                    break;
                                case "NEWCREATE_LBL_OTHERS":
                                    SSConstLanguage.LanguageData.NewCreateOthers = strText;
                                    break;
                                case "NEWCREATE_LBL_WIZARD_USE":
                                    SSConstLanguage.LanguageData.NewCreateWizardUse = strText;
                                    break;
                                // SYSTEMID becomes Systemid with a lower-case id, while
                                // SYSTEMPASSWORD becomes SystemPassword with a capital P. Copy
                                // each name from its own line.
                                case "NEWCREATE_LBL_SYSTEMID":
                                    SSConstLanguage.LanguageData.NewCreateSystemid = strText;
                                    break;
                                case "NEWCREATE_LBL_SYSTEMPASSWORD":
                                    SSConstLanguage.LanguageData.NewCreateSystemPassword = strText;
                                    break;
                                // NEWCREATE_BTN_RESTORE has no LBL part and fills
                                // NewCreateBtnRestore. It is separate from
                                // RESTORE_LBL_BTN_RESTORE, which fills RestoreBtnRestore.
                                case "NEWCREATE_BTN_RESTORE":
                                    SSConstLanguage.LanguageData.NewCreateBtnRestore = strText;
                                    break;
                                case "NEWCREATE_BTN_FILEREAD":
                                    SSConstLanguage.LanguageData.NewCreateBtnFileRead = strText;
                                    break;



                                // SYSTEM_CONFIG_INPUT_LBL_DISPLAY_TITLE,
                                // SYSTEM_CONFIG_LBL_DISPLAY_TITLE and
                                // SYSTEM_CONFIG_OUTPUT_LBL_DISPLAY_TITLE are three keys with three
                                // properties. Each is matched in full.
                                case "SYSTEM_CONFIG_INPUT_LBL_DISPLAY_TITLE":
                                    SSConstLanguage.LanguageData.SystemConfigInputLblDisplayTitle = strText;
                                    break;
                                case "SYSTEM_CONFIG_INPUT_BTN_INPUT":
                                    SSConstLanguage.LanguageData.SystemConfigInputBtnInput = strText;
                                    break;
                                // SYSTEM_CONFIG_INPUT_SELECT_MSG keeps Msg at the end, giving
                                // SystemConfigInputSelectMsg.
                                case "SYSTEM_CONFIG_INPUT_SELECT_MSG":
                                    SSConstLanguage.LanguageData.SystemConfigInputSelectMsg = strText;
                                    break;
                                case "SYSTEM_CONFIG_INPUT_EXPLAIN1":
                                    SSConstLanguage.LanguageData.SystemConfigInputExplain1 = strText;
                                    break;
                                case "SYSTEM_CONFIG_INPUT_EXPLAIN2":
                                    SSConstLanguage.LanguageData.SystemConfigInputExplain2 = strText;
                                    break;
                                case "SYSTEM_CONFIG_INPUT_EXPLAIN2NG":
                                    // NG variants fill their own properties, so
                                    // SYSTEM_CONFIG_INPUT_EXPLAIN2 and EXPLAIN2NG are independent
                                    // captions.
                                    SSConstLanguage.LanguageData.SystemConfigInputExplain2ng = strText;
                                    break;
                                case "SYSTEM_CONFIG_INPUT_EXPLAIN3":
                                    SSConstLanguage.LanguageData.SystemConfigInputExplain3 = strText;
                                    break;
                                // The unnumbered EXPLAIN3NG key is separate from NG2 to NG5. An
                                // element keyed SYSTEM_CONFIG_INPUT_EXPLAIN3NG1 matches none of
                                // them and is logged by default.
                                case "SYSTEM_CONFIG_INPUT_EXPLAIN3NG":
                                    SSConstLanguage.LanguageData.SystemConfigInputExplain3ng = strText;
                                    break;
                                case "SYSTEM_CONFIG_INPUT_EXPLAIN3NG2":
                                    SSConstLanguage.LanguageData.SystemConfigInputExplain3ng2 = strText;
                                    break;
                                case "SYSTEM_CONFIG_INPUT_EXPLAIN3NG3":
                                    SSConstLanguage.LanguageData.SystemConfigInputExplain3ng3 = strText;
                                    break;
                                case "SYSTEM_CONFIG_INPUT_EXPLAIN3NG4":
                                    SSConstLanguage.LanguageData.SystemConfigInputExplain3ng4 = strText;
                                    break;
                                case "SYSTEM_CONFIG_INPUT_EXPLAIN3NG5":
                                    SSConstLanguage.LanguageData.SystemConfigInputExplain3ng5 = strText;
                                    break;

                                // INI_VER becomes IniVer, with both words in Pascal case.
                                case "SYSTEM_CONFIG_INPUT_INI_VER":
                                    SSConstLanguage.LanguageData.SystemConfigInputIniVer = strText;
                                    break;
                                // CHB_LABEL becomes ChbLabel. The key's LABEL is a full word here,
                                // not the LBL part used elsewhere.
                                case "SYSTEM_CONFIG_INPUT_CHB_LABEL":
                                    SSConstLanguage.LanguageData.SystemConfigInputChbLabel = strText;
                                    break;

                                case "SYSTEM_CONFIG_LBL_DISPLAY_TITLE":
                                    SSConstLanguage.LanguageData.SystemConfigLblDisplayTitle = strText;
                                    break;
                                // SYSTEM_CONFIG_LBL_GROUP1 has no underscore before the 1, and
                                // neither does GROUP2 below.
                                case "SYSTEM_CONFIG_LBL_GROUP1":
                                    SSConstLanguage.LanguageData.SystemConfigLblGroup1 = strText;
                                    break;
                                // ADDRESSBOOK becomes Addressbook with a lower-case b, while
                                // ELCKEY in the next key becomes ElcKey with a capital K.
                                case "SYSTEM_CONFIG_BTN_ADDRESSBOOK":
                                    SSConstLanguage.LanguageData.SystemConfigBtnAddressbook = strText;
                                    break;
                                case "SYSTEM_CONFIG_BTN_ELCKEY":
                                    SSConstLanguage.LanguageData.SystemConfigBtnElcKey = strText;
                                    break;
                                case "SYSTEM_CONFIG_BTN_SYSTEM":
                                    SSConstLanguage.LanguageData.SystemConfigBtnSystem = strText;
                                    break;
                                // SYSTEM_CONFIG_BTN_IPAUTO fills SystemConfigBtnIpAuto. It does
                                // not fill any IpAuto property, because matching uses the whole
                                // key.
                                case "SYSTEM_CONFIG_BTN_IPAUTO":
                                    SSConstLanguage.LanguageData.SystemConfigBtnIpAuto = strText;
                                    break;
                                case "SYSTEM_CONFIG_LBL_GROUP2":
                                    SSConstLanguage.LanguageData.SystemConfigLblGroup2 = strText;
                                    break;
                                // SYSTEM_CONFIG_BTN_TERM_ADD and SEL_LIST_TERM_ADD fill
                                // SystemConfigBtnTermAdd and SelListTermAdd, so each property
                                // needs its own element.
                                case "SYSTEM_CONFIG_BTN_TERM_ADD":
                                    SSConstLanguage.LanguageData.SystemConfigBtnTermAdd = strText;
                                    break;
                                case "SYSTEM_CONFIG_BTN_TERM_DEL":
                                    SSConstLanguage.LanguageData.SystemConfigBtnTermDel = strText;
                                    break;

                                // SYSTEM_CONFIG_LBL_IP_VERSION becomes SystemConfigLblIpVersion,
                                // with Ip in mixed case.
                                case "SYSTEM_CONFIG_LBL_IP_VERSION":
                                    SSConstLanguage.LanguageData.SystemConfigLblIpVersion = strText;
                                    break;

                                // The OUTPUT title and select message take the SystemConfigOutput
                                // spelling. The EXPLAIN keys that follow take another spelling.
                                case "SYSTEM_CONFIG_OUTPUT_LBL_DISPLAY_TITLE":
                                    SSConstLanguage.LanguageData.SystemConfigOutputLblDisplayTitle = strText;
                                    break;
                                case "SYSTEM_CONFIG_OUTPUT_SELECT_MSG":
                                    SSConstLanguage.LanguageData.SystemConfigOutputSelectMsg = strText;
                                    break;
                                case "SYSTEM_CONFIG_OUTPUT_EXPLAIN1":
                                    // The SYSTEM_CONFIG_OUTPUT_EXPLAIN and BTN_OUTPUT keys fill
                                    // properties spelled SytemConfigOutput..., while the title and
                                    // select message above use SystemConfigOutput. Search by the
                                    // exact spelling.
                                    SSConstLanguage.LanguageData.SytemConfigOutputExplain1 = strText;
                                    break;
                                // The _WIZARD explain keys are separate captions. A file with only
                                // SYSTEM_CONFIG_OUTPUT_EXPLAIN1 leaves
                                // SytemConfigOutputExplain1Wizard unchanged.
                                case "SYSTEM_CONFIG_OUTPUT_EXPLAIN1_WIZARD":
                                    SSConstLanguage.LanguageData.SytemConfigOutputExplain1Wizard = strText;
                                    break;
                                case "SYSTEM_CONFIG_OUTPUT_EXPLAIN2":
                                    SSConstLanguage.LanguageData.SytemConfigOutputExplain2 = strText;
                                    break;
                                case "SYSTEM_CONFIG_OUTPUT_EXPLAIN3":
                                    SSConstLanguage.LanguageData.SytemConfigOutputExplain3 = strText;
                                    break;
                                case "SYSTEM_CONFIG_OUTPUT_EXPLAIN3_WIZARD":
                                    SSConstLanguage.LanguageData.SytemConfigOutputExplain3Wizard = strText;
                                    break;
                                // SYSTEM_CONFIG_OUTPUT_LBL_BTN_OUTPUT drops Lbl and fills
                                // SytemConfigOutputBtnOutput.
                                case "SYSTEM_CONFIG_OUTPUT_LBL_BTN_OUTPUT":
                                    SSConstLanguage.LanguageData.SytemConfigOutputBtnOutput = strText;
                                    break;


                                // SELSYSTEM keys fill SelSystem properties. Only the title and
                                // TEXT_1 are handled.
                                case "SELSYSTEM_LBL_DISPLAY_TITLE":
                                    SSConstLanguage.LanguageData.SelSystemLblDisplayTitle = strText;
                                    break;
                                case "SELSYSTEM_LBL_TEXT_1":
                                    SSConstLanguage.LanguageData.SelSystemLblText_1 = strText;
                                    break;




                                // DELSYSTEM keys fill DelSystem properties and do not touch the
                                // DelLbl properties of the DEL_ group.
                                case "DELSYSTEM_LBL_DISPLAY_TITLE":
                                    SSConstLanguage.LanguageData.DelSystemLblDisplayTitle = strText;
                                    break;
                                case "DELSYSTEM_LBL_TEXT_1":
                                    SSConstLanguage.LanguageData.DelSystemLblText_1 = strText;
                                    break;



                                case "UL_LBL_DISPLAY_TITLE":
                                    // UL_ keys fill UpLoad... properties. Some drop the Lbl part,
                                    // such as UpLoadBtnStart and UpLoadSoundBtn, and others keep
                                    // it, such as UpLoadLblSettingBtn.
                                    SSConstLanguage.LanguageData.UpLoadLblDisplayTitle = strText;
                                    break;

                                // UL has four title keys, the plain one and the _SIF, _SCH and
                                // _CERTIFICATE variants, each filling its own
                                // UpLoadLblDisplayTitle property.
                                case "UL_LBL_DISPLAY_TITLE_SIF":
                                    SSConstLanguage.LanguageData.UpLoadLblDisplayTitleSif = strText;
                                    break;

                                case "UL_LBL_DISPLAY_TITLE_SCH":
                                    SSConstLanguage.LanguageData.UpLoadLblDisplayTitleSch = strText;
                                    break;

                                case "UL_LBL_DISPLAY_TITLE_CERTIFICATE":
                                    SSConstLanguage.LanguageData.UpLoadLblDisplayTitleCertificate = strText;
                                    break;

                                case "UL_LBL_TEXT_1":
                                    SSConstLanguage.LanguageData.UpLoadLblText_1 = strText;
                                    break;
                                case "UL_LBL_BTN_START":
                                    SSConstLanguage.LanguageData.UpLoadBtnStart = strText;
                                    break;

                                // UL_LBL_TEXT_SIF becomes UpLoadLblText_SIF, matching the download
                                // form DownLoadLblText_SIF.
                                case "UL_LBL_TEXT_SIF":
                                    SSConstLanguage.LanguageData.UpLoadLblText_SIF = strText;
                                    break;

                                // UL_LBL_BTNSETTING keeps Lbl in UpLoadLblSettingBtn, while
                                // UL_LBL_BTNSOUND and UL_LBL_BTNIMAGE below drop it.
                                case "UL_LBL_BTNSETTING":
                                    SSConstLanguage.LanguageData.UpLoadLblSettingBtn = strText;
                                    break;
                                case "UL_LBL_BTNSOUND":
                                    SSConstLanguage.LanguageData.UpLoadSoundBtn = strText;
                                    break;
                                // UL_LBL_BTNIMAGE fills UpLoadImageBtn, while DL_LBL_BTNIMAGE
                                // fills DownLoadLblImageBtn. The Lbl part differs between upload
                                // and download.
                                case "UL_LBL_BTNIMAGE":
                                    SSConstLanguage.LanguageData.UpLoadImageBtn = strText;
                                    break;

                                case "UL_LBL_BTNSCHEDULE":
                                    // UL_LBL_BTNSCHEDULE fills UpLoadSchduleBtn, spelled the same
                                    // as its download counterpart.
                                    SSConstLanguage.LanguageData.UpLoadSchduleBtn = strText;
                                    break;

                                case "UL_LBL_TEXT_2":
                                    SSConstLanguage.LanguageData.UpLoadLblText_2 = strText;
                                    break;
                                // UL_LBL_SELECT_FILE and DL_LBL_SELECT_FILE fill
                                // UpLoadLblSelectFile and DownLoadLblSelectFile.
                                // DLG_CMN_SELECT_FILE is a third, separate caption.
                                case "UL_LBL_SELECT_FILE":
                                    SSConstLanguage.LanguageData.UpLoadLblSelectFile = strText;
                                    break;


                                case "UL_LBL_TEXT_3":
                                    SSConstLanguage.LanguageData.UpLoadLblText_3 = strText;
                                    break;


                                // UL_LBL_TEXT_4 exists only on the upload side. There is no
                                // DownLoadLblText_4 case.
                                case "UL_LBL_TEXT_4":
                                    SSConstLanguage.LanguageData.UpLoadLblText_4 = strText;
                                    break;
                                // BTN_DAYTIMESET becomes DayTimeSetBtn, with Btn moved to the end
                                // and the joined word split into three.
                                case "UL_LBL_BTN_DAYTIMESET":
                                    SSConstLanguage.LanguageData.UpLoadDayTimeSetBtn = strText;
                                    break;



                                // FILEREAD becomes FileRead. This group's BTN keys drop Lbl,
                                // giving FileReadBtnRefer and FileReadBtnStart.
                                case "FILEREAD_LBL_DISPLAY_TITLE":
                                    SSConstLanguage.LanguageData.FileReadLblDisplayTitle = strText;
                                    break;
                                case "FILEREAD_LBL_TEXT_1":
                                    SSConstLanguage.LanguageData.FileReadLblText_1 = strText;
                                    break;
                                case "FILEREAD_LBL_BTN_REFER":
                                    SSConstLanguage.LanguageData.FileReadBtnRefer = strText;
                                    break;
                                case "FILEREAD_LBL_TEXT_2":
                                    SSConstLanguage.LanguageData.FileReadLblText_2 = strText;
                                    break;
                                case "FILEREAD_LBL_BTN_START":
                                    SSConstLanguage.LanguageData.FileReadBtnStart = strText;
                                    break;


                                // SSFILEOUTPUT becomes SSFileOutput, with SS kept in capitals.
                                case "SSFILEOUTPUT_LBL_DISPLAY_TITLE":
                                    SSConstLanguage.LanguageData.SSFileOutputLblDisplayTitle = strText;
                                    break;
                                case "SSFILEOUTPUT_LBL_TEXT_1":
                                    SSConstLanguage.LanguageData.SSFileOutputLblText_1 = strText;
                                    break;
                                case "SSFILEOUTPUT_LBL_BTN_REFER":
                                    SSConstLanguage.LanguageData.SSFileOutputBtnRefer = strText;
                                    break;
                                case "SSFILEOUTPUT_LBL_BTN_OUTPUT":
                                    SSConstLanguage.LanguageData.SSFileOutputBtnOutput = strText;
                                    break;



                                case "SYS_LBL_DISPLAY_TEXT":
                                    // SYS_LBL_DISPLAY_TEXT fills SysLblDisplayTitle. The key ends
                                    // in TEXT, not TITLE.
                                    SSConstLanguage.LanguageData.SysLblDisplayTitle = strText;
                                    break;
                                // SYS_LBL_TEXT_1 to SYS_LBL_TEXT_4 are spread over several
                                // blank-line groups, but each is an ordinary case, and spacing has
                                // no effect.
                                case "SYS_LBL_TEXT_1":
                                    SSConstLanguage.LanguageData.SysLblText_1 = strText;
                                    break;

                                case "SYS_LBL_TEXT_2":
                                    SSConstLanguage.LanguageData.SysLblText_2 = strText;
                                    break;
                                case "SYS_LBL_ADMIN_ID":
                                    SSConstLanguage.LanguageData.SysLblAdminId = strText;
                                    break;
                                // ADMIN_PASS becomes AdminPass, and SYS_LBL_ADMIN_ID becomes
                                // SysLblAdminId.
                                case "SYS_LBL_ADMIN_PASS":
                                    SSConstLanguage.LanguageData.SysLblAdminPass = strText;
                                    break;
                                // BROADCAST_NIC becomes BroadcastNic, with NIC in mixed case.
                                case "SYS_LBL_BROADCAST_NIC":
                                    SSConstLanguage.LanguageData.SysLblBroadcastNic = strText;
                                    break;



                                case "SYS_LBL_TEXT_3":
                                    SSConstLanguage.LanguageData.SysLblText_3 = strText;
                                    break;
                                case "SYS_LBL_SYS_NAME":
                                    SSConstLanguage.LanguageData.SysLblSysName = strText;
                                    break;
                                // SYS_LBL_COMMUNICATION and RESTORE_LBL_COMMUNICATION fill
                                // SysLblCommunication and RestoreLblCommunication separately.
                                case "SYS_LBL_COMMUNICATION":
                                    SSConstLanguage.LanguageData.SysLblCommunication = strText;
                                    break;



                                case "SYS_LBL_TEXT_4":
                                    SSConstLanguage.LanguageData.SysLblText_4 = strText;
                                    break;
                                case "SYS_LBL_COMP":
                                    SSConstLanguage.LanguageData.SysLblComp = strText;
                                    break;
                                case "SYS_LBL_DATA":
                                    SSConstLanguage.LanguageData.SysLblData = strText;
                                    break;
                                // SYS_LBL_CALL fills SysLblCall and is separate from
                                // CALL_LBL_NUMBER, which fills CallLblNumber.
                                case "SYS_LBL_CALL":
                                    SSConstLanguage.LanguageData.SysLblCall = strText;
                                    break;



                                case "SYS_BTN_OK":
                                    // SYS_BTN_OK is a caption of its own, separate from
                                    // DLG_CMN_BTN_OK. The file needs both elements for both
                                    // buttons to be set.
                                    SSConstLanguage.LanguageData.SysBtnOK = strText;
                                    break;

                                case "SYS_LBL_COMMENT":
                                    SSConstLanguage.LanguageData.SysLblComment = strText;
                                    break;


                                case "SEARCH_LBL_DISPLAY_TITLE":
                                    SSConstLanguage.LanguageData.SearchLblDisplayTitle = strText;
                                    break;
                                case "SEARCH_LBL_TEXT_1":
                                    SSConstLanguage.LanguageData.SearchLblText_1 = strText;
                                    break;
                                // SEARCH_LBL_BTN_START, UL_LBL_BTN_START and
                                // FILEREAD_LBL_BTN_START each fill their own start-button
                                // property, all without Lbl.
                                case "SEARCH_LBL_BTN_START":
                                    SSConstLanguage.LanguageData.SearchBtnStart = strText;
                                    break;
                                case "SEARCH_LOCAL_IXSOFT_LBL_TEXT":
                                    // The key's IXSOFT becomes Ixsoft in the property name.
                                    SSConstLanguage.LanguageData.SearchLocalIxsoftLblText = strText;
                                    break;



                                case "ASSOC_LBL_DISPLAY_TITLE":
                                    SSConstLanguage.LanguageData.AssocLblDisplayTitle = strText;
                                    break;
                                case "ASSOC_LBL_TEXT_1":
                                    SSConstLanguage.LanguageData.AssocLblText_1 = strText;
                                    break;
                                case "ASSOC_LBL_TEXT_2":
                                    SSConstLanguage.LanguageData.AssocLblText_2 = strText;
                                    break;
                                // ASSOC_LBL_RDO_TEXT_1 becomes AssocRdoText_1, the same Rdo
                                // mapping as the CAMADD radio keys.
                                case "ASSOC_LBL_RDO_TEXT_1":
                                    SSConstLanguage.LanguageData.AssocRdoText_1 = strText;
                                    break;
                                case "ASSOC_LBL_RDO_TEXT_2":
                                    SSConstLanguage.LanguageData.AssocRdoText_2 = strText;
                                    break;
                                case "ASSOC_LBL_BTN_EXEC":
                                    SSConstLanguage.LanguageData.AssocBtnExec = strText;
                                    break;
                                case "ASSOC_LBL_BTN_TERM_SEARCH":
                                    SSConstLanguage.LanguageData.AssocBtnTermSearch = strText;
                                    break;
                                case "ASSOC_LBL_TEXT_3":
                                    SSConstLanguage.LanguageData.AssocLblText_3 = strText;
                                    break;
                                // ASSOC_LBL_BTN_RELEASE and ASSOC_LBL_BTN_RERUN become
                                // AssocBtnRelease and AssocBtnRerun. Rerun stays one word because
                                // the key has no underscore inside it.
                                case "ASSOC_LBL_BTN_RELEASE":
                                    SSConstLanguage.LanguageData.AssocBtnRelease = strText;
                                    break;
                                case "ASSOC_LBL_BTN_RERUN":
                                    SSConstLanguage.LanguageData.AssocBtnRerun = strText;
                                    break;
                                case "ASSOC_LBL_LBL_SETTINGFILELIST":
                                    // The doubled LBL_LBL in these keys is part of the key text
                                    // and must appear that way in the file. The properties carry a
                                    // single Lbl.
                                    SSConstLanguage.LanguageData.AssocLblSettingFileList = strText;
                                    break;
                                // TERSEARCHLIST becomes TerSearchList. FALCHANGE_LBL_TERSEARCHLIST
                                // below uses a single LBL and fills a FalChange property.
                                case "ASSOC_LBL_LBL_TERSEARCHLIST":
                                    SSConstLanguage.LanguageData.AssocLblTerSearchList = strText;
                                    break;
                                case "ASSOC_LBL_LBL_ASSOCLIST":
                                    SSConstLanguage.LanguageData.AssocLblAssocList = strText;
                                    break;
                                case "ASSOC_LBL_BTN_AUTOMATICEXEC":
                                    SSConstLanguage.LanguageData.AssocBtnAutomaticExec = strText;
                                    break;
                                // ASSOC_LBL_CHK_ANOTHER_NET drops Lbl and keeps Chk, giving
                                // AssocChkAnotherNet.
                                case "ASSOC_LBL_CHK_ANOTHER_NET":
                                    SSConstLanguage.LanguageData.AssocChkAnotherNet = strText;
                                    break;


                                // FALCHANGE becomes FalChange. The BTN keys in this group drop
                                // Lbl, for example FALCHANGE_LBL_BTN_EXEC to FalChangeBtnExec.
                                case "FALCHANGE_LBL_DISPLAY_TITLE":
                                    SSConstLanguage.LanguageData.FalChangeLblDisplayTitle = strText;
                                    break;
                                case "FALCHANGE_LBL_TEXT_1":
                                    SSConstLanguage.LanguageData.FalChangeLblText_1 = strText;
                                    break;
                                case "FALCHANGE_LBL_TEXT_2":
                                    SSConstLanguage.LanguageData.FalChangeLblText_2 = strText;
                                    break;
                                // RE_SEARCH becomes ReSearch, two words because of the underscore.
                                case "FALCHANGE_LBL_BTN_RE_SEARCH":
                                    SSConstLanguage.LanguageData.FalChangeBtnReSearch = strText;
                                    break;
                                case "FALCHANGE_LBL_BTN_EXEC":
                                    SSConstLanguage.LanguageData.FalChangeBtnExec = strText;
                                    break;
                                case "FALCHANGE_LBL_TERSEARCHLIST":
                                    SSConstLanguage.LanguageData.FalChangeLblTerSearchList = strText;
                                    break;
                                case "FALCHANGE_LBL_TERS_GRID_1":
                                    // TERS_GRID_1 maps to FalChangeLblTerSGrid_1, with a capital
                                    // S.
                                    SSConstLanguage.LanguageData.FalChangeLblTerSGrid_1 = strText;
                                    break;



                                // VER_LBL_DISPLAY_TITLE fills VerLblDisplayTitle, while
                                // DLG_TITLE_VER_INFO fills DlgTitleVersion, so the two are set
                                // separately.
                                case "VER_LBL_DISPLAY_TITLE":
                                    SSConstLanguage.LanguageData.VerLblDisplayTitle = strText;
                                    break;
                                case "VER_LBL_VERSION":
                                    SSConstLanguage.LanguageData.VerLblVersion = strText;
                                    break;
                                case "VER_LBL_TEXT_1":
                                    SSConstLanguage.LanguageData.VerLblText_1 = strText;
                                    break;
                                case "VER_LBL_COPY":
                                    SSConstLanguage.LanguageData.VerLblCopy = strText;
                                    break;
                                // ALLRIGHTS becomes AllRights, with an inner capital the key does
                                // not show.
                                case "VER_LBL_ALLRIGHTS":
                                    SSConstLanguage.LanguageData.VerLblAllRights = strText;
                                    break;



                                case "RESTORE_LBL_DISPLAY_TITLE":
                                    SSConstLanguage.LanguageData.RestoreLblDisplayTitle = strText;
                                    break;
                                case "RESTORE_LBL_TEXT_1":
                                    SSConstLanguage.LanguageData.RestoreLblText_1 = strText;
                                    break;
                                // RESTORE_LBL_COMMUNICATION fills RestoreLblCommunication and is
                                // independent of SYS_LBL_COMMUNICATION.
                                case "RESTORE_LBL_COMMUNICATION":
                                    SSConstLanguage.LanguageData.RestoreLblCommunication = strText;
                                    break;
                                case "RESTORE_LBL_TEXT_2":
                                    SSConstLanguage.LanguageData.RestoreLblText_2 = strText;
                                    break;
                                case "RESTORE_LBL_BTN_SEARCH":
                                    SSConstLanguage.LanguageData.RestoreBtnSearch = strText;
                                    break;
                                case "RESTORE_LBL_NOTES":
                                    SSConstLanguage.LanguageData.RestoreLblNotes = strText;
                                    break;
                                // RESTORE_LBL_BTN_RESTORE fills RestoreBtnRestore, without Lbl.
                                // NEWCREATE_BTN_RESTORE is a separate caption.
                                case "RESTORE_LBL_BTN_RESTORE":
                                    SSConstLanguage.LanguageData.RestoreBtnRestore = strText;
                                    break;
                                case "RESTORE_LBL_GRID_ID":
                                    // RESTORE_LBL_GRID_ID and GRID_PASSWORD fill RestoreGridId and
                                    // RestoreGridPassword, without the Lbl part.
                                    SSConstLanguage.LanguageData.RestoreGridId = strText;
                                    break;
                                case "RESTORE_LBL_GRID_PASSWORD":
                                    SSConstLanguage.LanguageData.RestoreGridPassword = strText;
                                    break;



                                // SELCAMERA keys fill SelCamera properties and are separate from
                                // DLG_TITLE_NW_CAM_SELECT.
                                case "SELCAMERA_LBL_DISPLAY_TITLE":
                                    SSConstLanguage.LanguageData.SelCameraLblDisplayTitle = strText;
                                    break;
                                case "SELCAMERA_LBL_TEXT_1":
                                    SSConstLanguage.LanguageData.SelCameraLblText_1 = strText;
                                    break;



                                case "MSGBOX_LBL_BTN_YES":
                                    // The message box Yes and No captions come from this file like
                                    // every other caption. If the elements are absent, they keep
                                    // their prior values.
                                    SSConstLanguage.LanguageData.MsgBoxLblBtnYes = strText;
                                    break;
                                // MSGBOX_LBL_BTN_NO keeps Lbl and Btn, giving MsgBoxLblBtnNo,
                                // unlike most LBL_BTN keys, which drop Lbl.
                                case "MSGBOX_LBL_BTN_NO":
                                    SSConstLanguage.LanguageData.MsgBoxLblBtnNo = strText;
                                    break;


                                // INITIALIZE_LBL_TEXT_1 is the only INITIALIZE key. Any other
                                // INITIALIZE key reaches default.
                                case "INITIALIZE_LBL_TEXT_1":
                                    SSConstLanguage.LanguageData.InitializeLblText_1 = strText;
                                    break;


                                // HELP_ keys have no LBL part, and their properties take the same
                                // words in Pascal case.
                                case "HELP_TITLE":
                                    SSConstLanguage.LanguageData.HelpTitle = strText;
                                    break;
                                // With no TEXT attribute, <DIALOG KEYNAME="HELP_MOVE"/> sets
                                // HelpMove to the string HELP_MOVE, because the reader stays on
                                // KEYNAME.
                                case "HELP_MOVE":
                                    SSConstLanguage.LanguageData.HelpMove = strText;
                                    break;
                                case "HELP_DESC":
                                    SSConstLanguage.LanguageData.HelpDesc = strText;
                                    break;
                                case "HELP_VALUE":
                                    SSConstLanguage.LanguageData.HelpValue = strText;
                                    break;
                                // HELP_INIT is matched in full. HELP_INITIAL or help_init would go
                                // to default and be logged.
                                case "HELP_INIT":
                                    SSConstLanguage.LanguageData.HelpInit = strText;
                                    break;
                                case "HELP_REMARK":
                                    SSConstLanguage.LanguageData.HelpRemark = strText;
                                    break;

                                // default handles every key that no case names, wherever it sits
                                // in the switch. A DIALOG element with TEXT but no KEYNAME reaches
                                // it with an empty strKey and logs strKey=[] Nothing.
                                default:
                                    // An unknown key is logged and loading goes on with the next
                                    // element. Nothing is shown to the user. A key that differs
                                    // only in letter case from a known one, or that has a stray
                                    // space, ends up here. The line reads
                                    // Error::LanguageCommon::GetDialogXML::strKey=[ABC] Nothing
                                    // for a key of ABC.
                                    SSCommon.WriteLog("Error::LanguageCommon::"
                                            + MethodBase.GetCurrentMethod().Name +
                                            "::strKey=[" + strKey + "]"
                                            + " Nothing");
                                    // C# requires the default section to end in a jump statement
                                    // too. Execution then resumes in the while loop with the next
                                    // Read.
                                    break;
                            }
                        }
                    }
                }

                // Reached only after Read has consumed the whole file. This says nothing about how
                // many keys matched: a well-formed file with no DIALOG elements still returns true
                // with every caption unchanged.
                ret = true;
            }
            catch (Exception)
            {
                ret = false;
                // A bare throw keeps the original stack trace. Unlike the missing-file and
                // unknown-key cases, nothing is logged or shown here, so the caller decides how a
                // parse or read failure is reported.
                throw;
            }

            // The missing-file case has already returned false above, and an exception never
            // reaches this line, so the only value returned here is true.
            return ret;
        }

        #endregion {Dialog}
    }
}
