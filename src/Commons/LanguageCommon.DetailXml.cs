/*
 * Loads the caption text for the detail screens from an XML file in the application's Config
 * folder into the shared SSConstLanguage.LanguageData object. GetDetailXML first checks that the
 * file exists, then reads it node by node with XmlReader. For each DETAIL element it takes the
 * KEYNAME and TEXT attributes and sends the text through one large switch to the matching
 * property. Unknown keys are logged and skipped, and a missing file is logged, shown to the
 * operator and reported as false. A read or parse exception is logged and rethrown, and any
 * captions assigned before the failure stay in place.
 */
using System;
using System.Reflection;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Windows.Forms;


namespace SupportTool.Commons
{
    public static partial class LanguageCommon
    {
        /// <summary>
        /// Returns true once the whole caption file has been read to its end, and false only when
        /// the file does not exist. Any exception raised while reading is logged and rethrown, so a
        /// caller never gets false for a parse error. Code that reads these captions from
        /// SSConstLanguage.LanguageData sees the file's text only after this method has run.
        /// Example: a file with three DETAIL elements, two with known keys and one with an unknown
        /// key, sets two properties, writes one log line and returns true.
        /// </summary>
        private static bool GetDetailXML()
        {
            // ret first holds the File.Exists result and later the overall outcome. It becomes
            // true again only after the whole document has been read.
            bool ret=false;
            // The path is built once and then reused for the existence check, the not-found log
            // entry, the operator message and the reader.
            string filePath = string.Empty;
            int       div=0;

            // Path building, the existence check and all reading sit inside this try, so any
            // exception is logged before it reaches the caller.
            try
            {
                // Application.StartupPath is the executable's folder. The caption file name is
                // appended straight after \Config with no separator added here, so
                // g_FileDetailCaptionList must begin with a backslash for the path to point inside
                // the Config folder.
                filePath = Application.StartupPath + "\\Config" + SSCommon.g_FileDetailCaptionList;
                // File.Exists returns false instead of throwing when the file is missing, when the
                // path is empty or invalid, or when the process cannot access it. All of these
                // cases take the not-found branch below.
                ret = File.Exists(filePath);
                if (ret == false)
                {
                    //ログファイルへの書き込みと操作者へメッセージの表示
                    SSCommon.WriteLog("Error::LanguageCommon::" + MethodBase.GetCurrentMethod().Name + "::FileNotFound=[" + filePath + "]");
                    // The localized not-found message holds a [ReplaceString] placeholder, which
                    // is swapped for the full path so the operator sees exactly which file was
                    // looked for. No caption has been touched at this point, so LanguageData keeps
                    // its previous values.
                    SSCommon.MessageError(MessageCommon.MsgErrFileNotFound.Replace("[ReplaceString]", filePath));
                    // Returning false here skips the reader entirely. The catch block plays no
                    // part because no exception was raised.
                    return false;
                }

                // StreamReader decodes the bytes with g_FileFormatEncoding, and XmlReader then
                // reads the already decoded text. The file must therefore be saved in that
                // encoding, whatever its XML declaration says. XmlReader.Create with default
                // settings prohibits DTDs and requires a single root element, so a DOCTYPE or
                // malformed markup raises an XmlException that goes to the catch. The using blocks
                // dispose both readers even when an exception escapes.
                using (var sr = new StreamReader(filePath, SSCommon.g_FileFormatEncoding))
                using (var r = XmlReader.Create(sr))
                {
                    //データ取込み
                    string strKey = string.Empty;
                    // strKey and strValue are both overwritten for every DETAIL element before the
                    // switch runs, so a value never carries over from a previous element.
                    string strValue = string.Empty;

                    // Read moves forward one node at a time and returns false at the end of the
                    // document. That ends the loop normally and leads to ret = true.
                    while (r.Read())
                    {
                        div +=1;
                        // MoveToContent skips the XML declaration, comments, processing
                        // instructions, the document type and whitespace. It stops on the next
                        // element, end element, text, CDATA or entity reference, so the test below
                        // only ever sees content nodes. It can move the reader forward by several
                        // nodes, and the next Read continues from that position.
                        r.MoveToContent();
                        // Only start tags named DETAIL that carry at least one attribute are
                        // handled. LocalName ignores any namespace prefix, end tags fail the
                        // NodeType test, and a self-closing <DETAIL .../> still counts as an
                        // Element. Elements with other names, such as the root or grouping
                        // elements, are passed over while Read goes down into their children, so
                        // DETAIL elements are found at any depth.
                        if (r.LocalName == "DETAIL" && r.NodeType == XmlNodeType.Element && r.HasAttributes == true)
                        {
                            // When the attribute is absent, MoveToAttribute returns false and
                            // leaves the reader where it was, and that result is not checked. With
                            // no KEYNAME the reader stays on the element, whose Value is an empty
                            // string. strKey then becomes empty and the default branch logs it.
                            r.MoveToAttribute("KEYNAME");
                            strKey = r.Value;
                            // MoveToAttribute looks the name up among all attributes of the
                            // current element, so KEYNAME and TEXT can appear in either order. If
                            // TEXT is absent, the reader stays on KEYNAME and strValue receives
                            // the key string itself.
                            r.MoveToAttribute("TEXT");
                            // Value is the attribute text after XML decoding: entity and character
                            // references such as &amp; or &#10; are expanded. Standard
                            // attribute-value normalization turns literal tabs and line breaks
                            // into spaces, so a caption that needs a line break must write it as a
                            // character reference.
                            strValue = r.Value;
                            // The switch compares strKey by exact, case-sensitive string equality,
                            // so a key in the file must match its case label character for
                            // character, and the order of the cases has no effect. A key that
                            // appears more than once is assigned each time, so the last
                            // occurrence's text wins. Properties whose keys never appear in the
                            // file keep whatever value they held before this call.
                            switch(strKey)
                            {
                            //共通
                                case "DTL_CMN_LBL_NODE_NO":
                                    // Keys starting with DTL_CMN_ fill the captions shared by the
                                    // detail screens. Property names do not always mirror the key:
                                    // NODE_NO lands in DtlCommonLblTermNo and DEVICE_NAME in
                                    // DtlCommonLblTermName, so search by the key string when
                                    // tracing a caption back to its source.
                                    SSConstLanguage.LanguageData.DtlCommonLblTermNo = strValue;
                                    break;
                                case "DTL_CMN_LBL_DEVICE_NAME":
                                    SSConstLanguage.LanguageData.DtlCommonLblTermName = strValue;
                                    break;
                                case "DTL_CMN_LBL_LOCATION":
                                    SSConstLanguage.LanguageData.DtlCommonLblLocation = strValue;
                                    break;
                                case "DTL_CMN_LBL_CHANGE_TERM":
                                    SSConstLanguage.LanguageData.DtlCommonLblChangeTerm = strValue;
                                    break;
                                case "DTL_CMN_LBL_CHANGE_MODEL":
                                    SSConstLanguage.LanguageData.DtlCommonLblChangeModel = strValue;
                                    break;
                                case "DTL_CMN_LBL_CHANGE_NODE_NO":
                                    // This key fills the property DtlCommonLbllChangeTermNo; use
                                    // that exact name when searching for where the caption is
                                    // read.
                                    SSConstLanguage.LanguageData.DtlCommonLbllChangeTermNo = strValue;
                                    break;
                                case "DTL_CMN_BTN_PREV_TERM":
                                    SSConstLanguage.LanguageData.DtlCommonBtnPrevTerm = strValue;
                                    break;
                                case "DTL_CMN_BTN_CHANGE_TERM":
                                    SSConstLanguage.LanguageData.DtlCommonBtnChangeTerm = strValue;
                                    break;
                                case "DTL_CMN_BTN_NEXT_TERM":
                                    SSConstLanguage.LanguageData.DtlCommonBtnNextTerm = strValue;
                                    break;
                                case "DTL_CMN_LBL_COPY_INPUT_ITEM":
                                    SSConstLanguage.LanguageData.DtlCommonLblCopyInputItem = strValue;
                                    break;
                                case "DTL_CMN_RDO_SET_ALL_TERMS":
                                    SSConstLanguage.LanguageData.DtlCommonRdoSetAllTerms = strValue;
                                    break;
                                case "DTL_CMN_RDO_SET_ALL_SAME_TERM_TYPE":
                                    SSConstLanguage.LanguageData.DtlCommonRdoSetAllSameTermType = strValue;
                                    break;
                                case "DTL_CMN_LBL_COPY_ITEM":
                                    SSConstLanguage.LanguageData.DtlCommonLblCopyItem = strValue;
                                    break;
                                case "DTL_CMN_LBL_COPY_ITEM_WITH_MARK":
                                    SSConstLanguage.LanguageData.DtlCommonLblCopyItemWithMark = strValue;
                                    break;
                                case "DTL_CMN_BTN_COPY":
                                    SSConstLanguage.LanguageData.DtlCommonBtnCopy = strValue;
                                    break;
                                case "DTL_CMN_BTN_SEL_TERM":
                                    SSConstLanguage.LanguageData.DtlCommonBtnSelTerm = strValue;
                                    break;
                                case "DTL_CMN_BTN_SEL_GROUP":
                                    SSConstLanguage.LanguageData.DtlCommonBtnSelGroup = strValue;
                                    break;
                                case "DTL_CMN_LBL_HOUR":
                                    SSConstLanguage.LanguageData.DtlCommonLblHour = strValue;
                                    break;
                                case "DTL_CMN_LBL_MINUTE":
                                    SSConstLanguage.LanguageData.DtlCommonLblMinute = strValue;
                                    break;
                                case "DTL_CMN_BTN_REFER":
                                    SSConstLanguage.LanguageData.DtlCommonBtnRefer = strValue;
                                    break;
                                case "DTL_CMN_BTN_UPLOAD":
                                    SSConstLanguage.LanguageData.DtlCommonBtnUpLoad = strValue;
                                    break;
                                case "DTL_CMN_LBL_IPV4":
                                    SSConstLanguage.LanguageData.DtlCommonLblIPv4 = strValue;
                                    break;
                                case "DTL_CMN_LBL_IPV6":
                                    SSConstLanguage.LanguageData.DtlCommonLblIPv6 = strValue;
                                    break;
                                case "DTL_CMN_BTN_DOWNLOAD":
                                    SSConstLanguage.LanguageData.DtlCommonBtnDownLoad = strValue;
                                    break;
                                case "DTL_CMN_RDO_USE_YES":
                                    SSConstLanguage.LanguageData.DtlCommonRdoUseYes = strValue;
                                    break;
                                case "DTL_CMN_RDO_USE_NO":
                                    SSConstLanguage.LanguageData.DtlCommonRdoUseNo = strValue;
                                    break;
                                case "DTL_CMN_LBL_SEC":
                                    SSConstLanguage.LanguageData.DtlCommonLblSec = strValue;
                                    break;
                                case "DTL_CMN_LBL_PNL_NODE_NO":
                                    // The PNL_ keys fill their own properties for node number,
                                    // device name, location and model. They are separate from the
                                    // non-PNL captions above, so changing the text of one label
                                    // does not change the other.
                                    SSConstLanguage.LanguageData.DtlCommonLblPnlTermNo = strValue;
                                    break;
                                case "DTL_CMN_LBL_PNL_DEVICE_NAME":
                                    SSConstLanguage.LanguageData.DtlCommonLblPnlTermName = strValue;
                                    break;
                                case "DTL_CMN_LBL_PNL_LOCATION":
                                    SSConstLanguage.LanguageData.DtlCommonLblPnlLocation = strValue;
                                    break;
                                case "DTL_CMN_LBL_PNL_MODEL":
                                    SSConstLanguage.LanguageData.DtlCommonLblPnlModel = strValue;
                                    break;
                                case "DTL_CMN_LBL_REQUIRED_MARK":
                                    // The three mark keys fill shortened property names in which
                                    // REQUIRED becomes Req. For example, REQUIRED_CANCOPY_MARK
                                    // lands in DtlCommonLblReqCanCopyMark.
                                    SSConstLanguage.LanguageData.DtlCommonLblReqMark = strValue;
                                    break;
                                case "DTL_CMN_LBL_CANCOPY_MARK":
                                    SSConstLanguage.LanguageData.DtlCommonLblCanCopyMark = strValue;
                                    break;
                                case "DTL_CMN_LBL_REQUIRED_CANCOPY_MARK":
                                    SSConstLanguage.LanguageData.DtlCommonLblReqCanCopyMark = strValue;
                                    break;
                                case "DTL_CMN_LBL_CAUTION":
                                    SSConstLanguage.LanguageData.DtlCommonLblCaution = strValue;
                                    break;
                                case "DTL_CMN_TXT_WEEKLY":
                                    SSConstLanguage.LanguageData.DtlCommonTxtWeekly = strValue;
                                    break;
                                case "DTL_CMN_TXT_INDIVIDUAL":
                                    SSConstLanguage.LanguageData.DtlCommonTxtIndividual = strValue;
                                    break;
                                case "DTL_CMN_TXT_TODAY":
                                    SSConstLanguage.LanguageData.DtlCommonTxtToday = strValue;
                                    break;

                                case "DTL_CMN_TXT_INPUTMSG":
                                    // From this key on, the common captions use the property
                                    // prefix DtlCmn instead of DtlCommon, while the key prefix
                                    // stays DTL_CMN_.
                                    SSConstLanguage.LanguageData.DtlCmnTxtInputmsg = strValue;
                                    break;
                                case "DTL_CMN_LBL_CUSTOM_NO":
                                    SSConstLanguage.LanguageData.DtlCmnLblCustomNo = strValue;
                                    break;

                                case "DTL_CMN_LBL_TITLE_MARK":
                                    SSConstLanguage.LanguageData.DtlCmnLblTitleMark = strValue;
                                    break;
                                case "DTL_CMN_RDO_LOCK":
                                    SSConstLanguage.LanguageData.DtlCmnRdoLock = strValue;
                                    break;
                                case "DTL_CMN_RDO_UNLOCK":
                                    SSConstLanguage.LanguageData.DtlCmnRdoUnlock = strValue;
                                    break;

                                case "DTL_CMN_LBL_OWN_RINGING":
                                    SSConstLanguage.LanguageData.DtlCmnLblOwnRinging = strValue;
                                    break;
                                case "DTL_CMN_LBL_SCHEDULE_MAX":
                                    SSConstLanguage.LanguageData.DtlCmnLblScheduleMax = strValue;
                                    break;
                                case "DTL_CMN_LBL_SCHEDULE_ADD":
                                    SSConstLanguage.LanguageData.DtlCmnLblScheduleAdd = strValue;
                                    break;
                                case "DTL_CMN_LBL_LINK":
                                    SSConstLanguage.LanguageData.DtlCmnLblLink = strValue;
                                    break;
                                case "DTL_CMN_LBL_ONLY_ONE_CONTACT_SETTING":
                                    SSConstLanguage.LanguageData.DtlCmnLblOnlyOneContactSetting = strValue;
                                    break;

                            //Validation
                                case "DTL_VALI_01":
                                    // Validation keys DTL_VALI_nn map by number to
                                    // DtlValidation_nn. The suffix is always two digits, so the
                                    // file must write DTL_VALI_05; DTL_VALI_5 has no case and
                                    // would only be logged.
                                    SSConstLanguage.LanguageData .DtlValidation_01=strValue;
                                    break;
                                case "DTL_VALI_02":
                                    SSConstLanguage.LanguageData .DtlValidation_02=strValue;
                                    break;
                                case "DTL_VALI_03":
                                    SSConstLanguage.LanguageData .DtlValidation_03=strValue;
                                    break;
                                case "DTL_VALI_04":
                                    SSConstLanguage.LanguageData .DtlValidation_04=strValue;
                                    break;
                                case "DTL_VALI_05":
                                    SSConstLanguage.LanguageData .DtlValidation_05=strValue;
                                    break;
                                case "DTL_VALI_06":
                                    SSConstLanguage.LanguageData .DtlValidation_06=strValue;
                                    break;
                                case "DTL_VALI_07":
                                    SSConstLanguage.LanguageData .DtlValidation_07=strValue;
                                    break;
                                case "DTL_VALI_08":
                                    SSConstLanguage.LanguageData .DtlValidation_08=strValue;
                                    break;
                                case "DTL_VALI_09":
                                    SSConstLanguage.LanguageData .DtlValidation_09=strValue;
                                    break;
                                case "DTL_VALI_10":
                                    SSConstLanguage.LanguageData .DtlValidation_10=strValue;
                                    break;
                                case "DTL_VALI_11":
                                    SSConstLanguage.LanguageData .DtlValidation_11=strValue;
                                    break;
                                case "DTL_VALI_12":
                                    SSConstLanguage.LanguageData .DtlValidation_12=strValue;
                                    break;
                                case "DTL_VALI_13":
                                    SSConstLanguage.LanguageData .DtlValidation_13=strValue;
                                    break;
                                case "DTL_VALI_14":
                                    SSConstLanguage.LanguageData .DtlValidation_14=strValue;
                                    break;
                                case "DTL_VALI_15":
                                    SSConstLanguage.LanguageData .DtlValidation_15=strValue;
                                    break;
                                case "DTL_VALI_16":
                                    SSConstLanguage.LanguageData .DtlValidation_16=strValue;
                                    break;
                                case "DTL_VALI_17":
                                    SSConstLanguage.LanguageData .DtlValidation_17=strValue;
                                    break;
                                case "DTL_VALI_18":
                                    SSConstLanguage.LanguageData .DtlValidation_18=strValue;
                                    break;
                                case "DTL_VALI_19":
                                    SSConstLanguage.LanguageData .DtlValidation_19=strValue;
                                    break;
                                case "DTL_VALI_20":
                                    SSConstLanguage.LanguageData .DtlValidation_20=strValue;
                                    break;
                                case "DTL_VALI_21":
                                    SSConstLanguage.LanguageData .DtlValidation_21=strValue;
                                    break;
                                case "DTL_VALI_22":
                                    SSConstLanguage.LanguageData .DtlValidation_22=strValue;
                                    break;
                                case "DTL_VALI_23":
                                    SSConstLanguage.LanguageData .DtlValidation_23=strValue;
                                    break;
                                case "DTL_VALI_24":
                                    SSConstLanguage.LanguageData .DtlValidation_24=strValue;
                                    break;
                                // The numbering jumps from 24 to 27 here: keys DTL_VALI_25 and
                                // DTL_VALI_26 have no case, so they reach the default branch and
                                // only produce a log line.
                                case "DTL_VALI_27":
                                    SSConstLanguage.LanguageData .DtlValidation_27=strValue;
                                    break;
                                case "DTL_VALI_28":
                                    SSConstLanguage.LanguageData .DtlValidation_28=strValue;
                                    break;
                                case "DTL_VALI_29":
                                    SSConstLanguage.LanguageData .DtlValidation_29=strValue;
                                    break;
                                case "DTL_VALI_30":
                                    SSConstLanguage.LanguageData .DtlValidation_30=strValue;
                                    break;
                                case "DTL_VALI_31":
                                    SSConstLanguage.LanguageData .DtlValidation_31=strValue;
                                    break;
                                case "DTL_VALI_32":
                                    SSConstLanguage .LanguageData.DtlValidation_32=strValue;
                                    break;
                                case "DTL_VALI_33":
                                    SSConstLanguage.LanguageData .DtlValidation_33=strValue;
                                    break;
                                case "DTL_VALI_34":
                                    SSConstLanguage.LanguageData .DtlValidation_34=strValue;
                                    break;
                                case "DTL_VALI_35":
                                    SSConstLanguage.LanguageData .DtlValidation_35=strValue;
                                    break;
                                case "DTL_VALI_36":
                                    SSConstLanguage .LanguageData.DtlValidation_36=strValue;
                                    break;
                                case "DTL_VALI_37":
                                    SSConstLanguage .LanguageData.DtlValidation_37=strValue;
                                    break;
                                case "DTL_VALI_38":
                                    SSConstLanguage .LanguageData.DtlValidation_38=strValue;
                                    break;
                                case "DTL_VALI_39":
                                    SSConstLanguage .LanguageData.DtlValidation_39=strValue;
                                    break;
                                case "DTL_VALI_40":
                                    SSConstLanguage.LanguageData.DtlValidation_40=strValue;
                                    break;

                                case "DTL_VALI_GROUP_NO":
                                    // The group number and the six font keys fill named properties
                                    // rather than the numbered DtlValidation_ series.
                                    SSConstLanguage.LanguageData.DtlValidationGroupNo = strValue;
                                    break;
                                case "DTL_VALI_FONT_1":
                                    SSConstLanguage.LanguageData.DtlValidationFont1 = strValue;
                                    break;
                                case "DTL_VALI_FONT_2":
                                    SSConstLanguage.LanguageData.DtlValidationFont2 = strValue;
                                    break;
                                case "DTL_VALI_FONT_3":
                                    SSConstLanguage.LanguageData.DtlValidationFont3 = strValue;
                                    break;
                                case "DTL_VALI_FONT_4":
                                    SSConstLanguage.LanguageData.DtlValidationFont4 = strValue;
                                    break;
                                case "DTL_VALI_FONT_5":
                                    SSConstLanguage.LanguageData.DtlValidationFont5 = strValue;
                                    break;
                                case "DTL_VALI_FONT_6":
                                    SSConstLanguage.LanguageData.DtlValidationFont6 = strValue;
                                    break;

                            //基本設定
                                case "BI_LBL_USER_FURIGANA":
                                    // Keys starting with BI_ fill the basic-settings captions: the
                                    // furigana label, the ID and password labels and warnings, the
                                    // time-zone, summer-time and date-time labels, and the
                                    // external-system setting.
                                    SSConstLanguage.LanguageData.BiLblUserFurigana = strValue;
                                    break;
                                case "BI_LBL_IDPASS_NOT_OVERLAP":
                                    SSConstLanguage.LanguageData.BiLblIdpassNotOverlap = strValue;
                                    break;
                                case "BI_LBL_IDPASS_DIFFICULT_TO_GUESS":
                                    SSConstLanguage.LanguageData.BiLblIdpassDifficultToGuess = strValue;
                                    break;
                                case "BI_LBL_IDPASS_ADMIN_ID":
                                    SSConstLanguage.LanguageData.BiLblIdPassAdminId = strValue;
                                    break;
                                case "BI_LBL_IDPASS_ADMINL_PASS":
                                    // The key is spelled ADMINL_PASS while the property is
                                    // BiLblIdPassAdminPass; the file must use the key spelling
                                    // exactly.
                                    SSConstLanguage.LanguageData.BiLblIdPassAdminPass = strValue;
                                    break;
                                case "BI_LBL_IDPASS_GENERAL_ID":
                                    SSConstLanguage.LanguageData.BiLblIdPassGeneralId = strValue;
                                    break;
                                case "BI_LBL_IDPASS_GENERAL_PASS":
                                    SSConstLanguage.LanguageData.BiLblIdPassGeneralPass = strValue;
                                    break;
                                case "BI_LBL_IDPASS_ONVIF_ID":
                                    SSConstLanguage.LanguageData.BiLblIdPassOnvifId = strValue;
                                    break;
                                case "BI_LBL_IDPASS_ONVIF_PASS":
                                    SSConstLanguage.LanguageData.BiLblIdPassOnvifPass = strValue;
                                    break;
                                case "BI_LBL_IDPASS_RTSP_ID":
                                    SSConstLanguage.LanguageData.BiLblIdPassRtspId = strValue;
                                    break;
                                case "BI_LBL_IDPASS_RTSP_PASS":
                                    SSConstLanguage.LanguageData.BiLblIdPassRtspPass = strValue;
                                    break;
                                case "BI_LBL_IDPASS_WRN_ADMIN":
                                    // The four warning keys use WRN in the file and Warning in the
                                    // property names, and their ONVIF and RTSP parts are upper
                                    // case in the property.
                                    SSConstLanguage.LanguageData.BiLblIdPassWarningAdmin = strValue;
                                    break;
                                case "BI_LBL_IDPASS_WRN_USER":
                                    SSConstLanguage.LanguageData.BiLblIdPassWarningUser = strValue;
                                    break;
                                case "BI_LBL_IDPASS_WRN_ONVIF":
                                    SSConstLanguage.LanguageData.BiLblIdPassWarningONVIF = strValue;
                                    break;
                                case "BI_LBL_IDPASS_WRN_RTSP":
                                    SSConstLanguage.LanguageData.BiLblIdPassWarningRTSP = strValue;
                                    break;
                                case "BI_LBL_TIME_TIMEZONE":
                                    // Year, month, day, hour, minute and second below each have
                                    // their own caption instead of sharing one format string.
                                    SSConstLanguage.LanguageData.BiLblTimeTimeZone = strValue;
                                    break;
                                case "BI_LBL_TIME_TIMEZONE_TIME":
                                    SSConstLanguage.LanguageData.BiLblTimeTimeZoneTime = strValue;
                                    break;
                                case "BI_LBL_TIME_SUMMERTIME":
                                    SSConstLanguage.LanguageData.BiLblTimeSummerTime = strValue;
                                    break;
                                case "BI_LBL_TIME_SUMMERTIME_NOTES":
                                    SSConstLanguage.LanguageData.BiLblTimeSummerTimeNotes = strValue;
                                    break;
                                case "BI_LBL_TIME_SUMMERTIME_AUTO_ADJUST":
                                    SSConstLanguage.LanguageData.BiLblTimeSummerTimeAutoAdjust = strValue;
                                    break;
                                case "BI_LBL_TIME_SUMMERTIME_RDO_YES":
                                    SSConstLanguage.LanguageData.BiLblTimeSummerTimeRdoYes = strValue;
                                    break;
                                case "BI_LBL_TIME_SUMMERTIME_RDO_NO":
                                    SSConstLanguage.LanguageData.BiLblTimeSummerTimeRdoNo = strValue;
                                    break;
                                case "BI_LBL_TIME_DATETIME_SETTING":
                                    SSConstLanguage.LanguageData.BiLblTimeDateTimeSetting = strValue;
                                    break;
                                case "BI_LBL_TIME_DATETIME_ATTENTION":
                                    SSConstLanguage.LanguageData.BiLblTimeDateTimeAttention = strValue;
                                    break;
                                case "BI_LBL_TIME_DATETIME":
                                    SSConstLanguage.LanguageData.BiLblTimeDateTime = strValue;
                                    break;
                                case "BI_LBL_TIME_YEAR":
                                    SSConstLanguage.LanguageData.BiLblTimeYear = strValue;
                                    break;
                                case "BI_LBL_TIME_MONTH":
                                    SSConstLanguage.LanguageData.BiLblTimeMonth = strValue;
                                    break;
                                case "BI_LBL_TIME_DAY":
                                    SSConstLanguage.LanguageData.BiLblTimeDay = strValue;
                                    break;
                                case "BI_LBL_TIME_HOUR":
                                    SSConstLanguage.LanguageData.BiLblTimeHour = strValue;
                                    break;
                                case "BI_LBL_TIME_MINUTE":
                                    SSConstLanguage.LanguageData.BiLblTimeMinute = strValue;
                                    break;
                                case "BI_LBL_TIME_SECOND":
                                    SSConstLanguage.LanguageData.BiLblTimeSecond = strValue;
                                    break;
                                case "BI_LBL_TIME_BTN_GET_TIME":
                                    SSConstLanguage.LanguageData.BiLblTimeBtnGetTime = strValue;
                                    break;
                                case "BI_LBL_TIME_BTN_REFLECT_TIME":
                                    SSConstLanguage.LanguageData.BiLblTimeBtnReflectTime = strValue;
                                    break;
                                case "BI_LBL_EXTSYSTEM_SETTING":
                                    // The external-system setting has a heading, enable and
                                    // disable choices and a notes caption, each under its own key.
                                    SSConstLanguage.LanguageData.BiLblExtSystemSetting = strValue;
                                    break;
                                case "BI_LBL_EXTSYSTEM_SETTING_RDO_ENABLE":
                                    SSConstLanguage.LanguageData.BiLblExtSystemSettingRdoEnable = strValue;
                                    break;
                                case "BI_LBL_EXTSYSTEM_SETTING_RDO_DISABLE":
                                    SSConstLanguage.LanguageData.BiLblExtSystemSettingRdoDisable = strValue;
                                    break;
                                case "BI_LBL_EXTSYSTEM_SETTING_NOTES":
                                    SSConstLanguage.LanguageData.BiLblExtSystemSettingNotes = strValue;
                                    break;
                            //ネットワーク
                                case "NE_LBL_HOST_NAME":
                                    // Keys starting with NE_ fill the network captions: host name,
                                    // IP version and addresses, DNS, SIP, multicast, video, voice,
                                    // packet marking, VLAN and NTP labels.
                                    SSConstLanguage.LanguageData.NeLblHostName = strValue;
                                    break;
                                case "NE_LBL_IP_VERSION":
                                    SSConstLanguage.LanguageData.NeLblIpVersion = strValue;
                                    break;
                                case "NE_LBL_IP_ADDRESS_SETTING":
                                    SSConstLanguage.LanguageData.NeLblIpAddressSetting = strValue;
                                    break;
                                case "NE_LBL_IP_RDO_IPV4":
                                    // The IPv4 and IPv6 radio keys fill NeLblIpRdo_IPv4 and
                                    // NeLblIpRdo_IPv6, which are the only network properties here
                                    // that contain an underscore.
                                    SSConstLanguage.LanguageData.NeLblIpRdo_IPv4 = strValue;
                                    break;
                                case "NE_LBL_IP_RDO_IPV6":
                                    SSConstLanguage.LanguageData.NeLblIpRdo_IPv6 = strValue;
                                    break;
                                case "NE_LBL_IP_IP4":
                                    SSConstLanguage.LanguageData.NeLblIpIp4 = strValue;
                                    break;
                                case "NE_LBL_IP_IP4_ADDRESS":
                                    SSConstLanguage.LanguageData.NeLblIpIp4Address = strValue;
                                    break;
                                case "NE_LBL_IP_IP4_SUBNETMASK":
                                    SSConstLanguage.LanguageData.NeLblIpIp4Subnetmask = strValue;
                                    break;
                                case "NE_LBL_IP_IP4_DEFAULT_GATEWAY":
                                    SSConstLanguage.LanguageData.NeLblIpIp4DefaultGateway = strValue;
                                    break;
                                case "NE_LBL_IP_IP6_ADDRESS":
                                    SSConstLanguage.LanguageData.NeLblIpIp6Address = strValue;
                                    break;
                                case "NE_LBL_IP_IP6_DEFAULTGATEWAY":
                                    SSConstLanguage.LanguageData.NeLblIpIp6DefaultGateway = strValue;
                                    break;
                                case "NE_LBL_IP_IP6":
                                    SSConstLanguage.LanguageData.NeLblIpIp6 = strValue;
                                    break;
                                case "NE_LBL_IP_ADDRESS":
                                    SSConstLanguage.LanguageData.NeLblIpAddress = strValue;
                                    break;
                                case "NE_LBL_DNS_PRIMARY_SERVER_SETTING":
                                    SSConstLanguage.LanguageData.NeLblDnsPrimaryServerSetting = strValue;
                                    break;
                                case "NE_LBL_DNS_SECONDARY_SERVER_SETTING":
                                    SSConstLanguage.LanguageData.NeLblDnsSecondaryServerSetting = strValue;
                                    break;
                                case "NE_LBL_SIP_BASE_SETTING":
                                    SSConstLanguage.LanguageData.NeLblSipBaseSetting = strValue;
                                    break;
                                case "NE_LBL_SIP_SIGNALING_PORT":
                                    SSConstLanguage.LanguageData.NeLblSipSignalingPort = strValue;
                                    break;
                                case "NE_LBL_SIP_USER_AGENT_NAME":
                                    SSConstLanguage.LanguageData.NeLblSipUserAgentName = strValue;
                                    break;
                                case "NE_LBL_SIP_USER_AGENT_NAME_RANGE":
                                    SSConstLanguage.LanguageData.NeLblSipUserAgentNameRange = strValue;
                                    break;
                                case "NE_LBL_SIP_SERVER_SETTING":
                                    SSConstLanguage.LanguageData.NeLblSipServerSetting = strValue;
                                    break;
                                case "NE_LBL_SIP_PRIMARY_SERVER":
                                    SSConstLanguage.LanguageData.NeLblSipPrimaryServer = strValue;
                                    break;
                                case "NE_LBL_SIP_SECONDARY_SERVER":
                                    SSConstLanguage.LanguageData.NeLblSipSecondaryServer = strValue;
                                    break;
                                case "NE_LBL_SIP_TERTIARY_SERVER":
                                    SSConstLanguage.LanguageData.NeLblSipTertiaryServer = strValue;
                                    break;
                                case "NE_LBL_SIP_USER_ID":
                                    SSConstLanguage.LanguageData.NeLblSipUserId = strValue;
                                    break;
                                case "NE_LBL_SIP_USER_PASSWORD":
                                    // USER_PASSWORD is stored in the shortened property
                                    // NeLblSipUserPass.
                                    SSConstLanguage.LanguageData.NeLblSipUserPass = strValue;
                                    break;
                                case "NE_LBL_SIP_USER_ID_PASS_RANGE":
                                    SSConstLanguage.LanguageData.NeLblSipUserIdPassRange = strValue;
                                    break;
                                case "NE_LBL_SIP_IPV4_ADDRESS":
                                    SSConstLanguage.LanguageData.NeLblSipIpv4Address = strValue;
                                    break;
                                case "NE_LBL_SIP_IPV6_ADDRESS":
                                    SSConstLanguage.LanguageData.NeLblSipIpv6Address = strValue;
                                    break;
                                case "NE_LBL_SIP_PORT":
                                    SSConstLanguage.LanguageData.NeLblSipPort = strValue;
                                    break;
                                case "NE_LBL_SIP_SERVER_KIND":
                                    SSConstLanguage.LanguageData.NeLblSipServerKind = strValue;
                                    break;
                                case "NE_LBL_SIP_OTHER_SETTING":
                                    SSConstLanguage.LanguageData.NeLblSipOtherSetting = strValue;
                                    break;
                                case "NE_LBL_SIP_REGIST_SEND_INTERVAL":
                                    SSConstLanguage.LanguageData.NeLblSipRegistSendInterval = strValue;
                                    break;
                                case "NE_LBL_SIP_REGIST_SEND_INTERVAL_RANGE":
                                    SSConstLanguage.LanguageData.NeLblSipRegistSendIntervalRange = strValue;
                                    break;
                                case "NE_LBL_SIP_INBOUND_TIMEOUT":
                                    SSConstLanguage.LanguageData.NeLblSipInboundTimeout = strValue;
                                    break;
                                case "NE_LBL_SIP_INBOUND_TIMEOUT_RANGE":
                                    SSConstLanguage.LanguageData.NeLblSipInboundTimeoutRange = strValue;
                                    break;
                                case "NE_LBL_SIP_CALL_HEALTH_CHECK_TIMER":
                                    SSConstLanguage.LanguageData.NeLblSipCallHealthCheckTimer = strValue;
                                    break;
                                case "NE_LBL_SIP_CALL_HEALTH_CHECK_TIME_UNIT":
                                    SSConstLanguage.LanguageData.NeLblSipCallHealthCheckTimeUnit = strValue;
                                    break;
                                case "NE_LBL_SIP_CALL_HEALTH_CHECK_TIMER_RANGE":
                                    SSConstLanguage.LanguageData.NeLblSipCallHealthCheckTimerRange = strValue;
                                    break;
                                case "NE_LBL_MULTI_RANGE_WARNING":
                                    // The multicast captions begin here: a range warning and
                                    // separate labels for paging and calling.
                                    SSConstLanguage.LanguageData.NeLblMultiRangeWarning = strValue;
                                    break;
                                case "NE_LBL_MULTI_PAGING":
                                    SSConstLanguage.LanguageData.NeLblMultiPaging = strValue;
                                    break;
                                case "NE_LBL_MULTI_CALLING":
                                    SSConstLanguage.LanguageData.NeLblMultiCalling = strValue;
                                    break;
                                case "NE_LBL_VIDEO_NOTES":
                                    // The video captions begin here: RTP notes, coding method,
                                    // resolution, display, frame rate, profile, I-picture and bit
                                    // rate.
                                    SSConstLanguage.LanguageData.NeLblVideoNotes = strValue;
                                    break;
                                case "NE_LBL_VIDEO_RTP1_NOTES":
                                    SSConstLanguage.LanguageData.NeLblVideoRtp1Notes = strValue;
                                    break;
                                case "NE_LBL_VIDEO_RTP2_NOTES":
                                    SSConstLanguage.LanguageData.NeLblVideoRtp2Notes = strValue;
                                    break;
                                case "NE_LBL_VIDEO_RTP_ONVIF_NOTES":
                                    SSConstLanguage.LanguageData.NeLblVideoRtpOnvifNotes = strValue;
                                    break;
                                case "NE_LBL_VIDEO_CODING_METHOD":
                                    SSConstLanguage.LanguageData.NeLblVideoCodingMethod = strValue;
                                    break;
                                case "NE_LBL_VIDEO_RESOLUTION":
                                    SSConstLanguage.LanguageData.NeLblVideoResolution = strValue;
                                    break;
                                case "NE_LBL_VIDEO_DISPLAY":
                                    SSConstLanguage.LanguageData.NeLblVideoDisplay = strValue;
                                    break;
                                case "NE_LBL_VIDEO_DISPLAY_RDO_ENABLE":
                                    SSConstLanguage.LanguageData.NeLblVideoDisplayRdoEnable = strValue;
                                    break;
                                case "NE_LBL_VIDEO_DISPLAY_RDO_DISABLE":
                                    SSConstLanguage.LanguageData.NeLblVideoDisplayRdoDisable = strValue;
                                    break;
                                case "NE_LBL_VIDEO_FRAMERATE":
                                    SSConstLanguage.LanguageData.NeLblVideoFrameRate = strValue;
                                    break;
                                case "NE_LBL_VIDEO_PROFILE":
                                    SSConstLanguage.LanguageData.NeLblVideoProfile = strValue;
                                    break;
                                case "NE_LBL_VIDEO_IPICTURE":
                                    SSConstLanguage.LanguageData.NeLblVideoIPicture = strValue;
                                    break;
                                case "NE_LBL_VIDEO_BITRATE":
                                    SSConstLanguage.LanguageData.NeLblVideoBitRate = strValue;
                                    break;
                                case "NE_LBL_VIDEO_PROFILE_WITH_H264":
                                    // The WITH_H264 keys are captions separate from the plain
                                    // profile, I-picture and bit-rate keys above, so both sets
                                    // must be in the file for both groups of labels to be filled.
                                    SSConstLanguage.LanguageData.NeLblVideoProfileWithH264 = strValue;
                                    break;
                                case "NE_LBL_VIDEO_IPICTURE_WITH_H264":
                                    SSConstLanguage.LanguageData.NeLblVideoIPictureWithH264 = strValue;
                                    break;
                                case "NE_LBL_VIDEO_BITRATE_WITH_H264":
                                    SSConstLanguage.LanguageData.NeLblVideoBitRateWithH264 = strValue;
                                    break;

                                case "NE_LBL_VIDEO_IMAGE_QUALITY":
                                    SSConstLanguage.LanguageData.NeLblVideoImageQuality = strValue;
                                    break;
                                case "NE_LBL_VIDEO_RTP_START_PORT":
                                    SSConstLanguage.LanguageData.NeLblVideoRtpStartPort = strValue;
                                    break;
                                case "NE_LBL_VIDEO_RTP_END_PORT":
                                    SSConstLanguage.LanguageData.NeLblVideoRtpEndPort = strValue;
                                    break;
                                case "NE_LBL_VIDEO_DUAL_STREAM":
                                    SSConstLanguage.LanguageData.NeLblVideoDualStream = strValue;
                                    break;
                                case "NE_LBL_VIDEO_PICTURE_DELIVERY_USE":
                                    SSConstLanguage.LanguageData.NeLblVideoPictureDeliveryUse = strValue;
                                    break;
                                case "NE_LBL_VIDEO_PICTURE_DELIVERY_USE_RDO_YES":
                                    SSConstLanguage.LanguageData.NeLblVideoPictureDeliveryUseRdoYes = strValue;
                                    break;
                                case "NE_LBL_VIDEO_PICTURE_DELIVERY_USE_RDO_NO":
                                    SSConstLanguage.LanguageData.NeLblVideoPictureDeliveryUseRdoNo = strValue;
                                    break;
                                case "NE_LBL_VIDEO_SIP_CHANNEL":
                                    SSConstLanguage.LanguageData.NeLblVideoSipChannel = strValue;
                                    break;
                                case "NE_LBL_VIDEO_ONVIF_DELIVERY_CHANNEL":
                                    SSConstLanguage.LanguageData.NeLblVideoOnvifDeliveryChannel = strValue;
                                    break;
                                case "NE_LBL_VIDEO_ONVIF_RECEIVE_CHANNEL":
                                    SSConstLanguage.LanguageData.NeLblVideoOnvifReceiveChannel = strValue;
                                    break;
                                case "NE_LBL_VIDEO_VMS_TYPE":
                                    SSConstLanguage.LanguageData.NeLblVideoVmsType = strValue;
                                    break;
                                case "NE_LBL_VIDEO_DISTORTION_CORRECTION_SETTING":
                                    SSConstLanguage.LanguageData.NeLblVideoDistortionCorrectionSetting = strValue;
                                    break;
                                case "NE_LBL_VIDEO_DISTORTION_CORRECTION":
                                    SSConstLanguage.LanguageData.NeLblVideoDistortionCorrection = strValue;
                                    break;
                                case "NE_LBL_VOICE_RTP1_NOTES":
                                    // The voice RTP note keys appear out of numeric order here (5
                                    // comes before 3 and 4). This has no effect, because the
                                    // switch matches by exact value.
                                    SSConstLanguage.LanguageData.NeLblVoiceRtp1Notes = strValue;
                                    break;
                                case "NE_LBL_VOICE_RTP2_NOTES":
                                    SSConstLanguage.LanguageData.NeLblVoiceRtp2Notes = strValue;
                                    break;
                                case "NE_LBL_VOICE_RTP5_NOTES":
                                    SSConstLanguage.LanguageData.NeLblVoiceRtp5Notes = strValue;
                                    break;
                                case "NE_LBL_VOICE_RTP3_NOTES":
                                    SSConstLanguage.LanguageData.NeLblVoiceRtp3Notes = strValue;
                                    break;
                                case "NE_LBL_VOICE_RTP4_NOTES":
                                    SSConstLanguage.LanguageData.NeLblVoiceRtp4Notes = strValue;
                                    break;
                                case "NE_LBL_VOICE_AUDIO_CODEC":
                                    SSConstLanguage.LanguageData.NeLblVoiceAudioCodec = strValue;
                                    break;
                                case "NE_LBL_VOICE_RDO_ULAW":
                                    SSConstLanguage.LanguageData.NeLblVoiceRdoULaw = strValue;
                                    break;
                                case "NE_LBL_VOICE_RDO_ALAW":
                                    SSConstLanguage.LanguageData.NeLblVoiceRdoALaw = strValue;
                                    break;
                                case "NE_LBL_VOICE_RDO_G722":
                                    SSConstLanguage.LanguageData.NeLblVoiceRdoG722 = strValue;
                                    break;
                                case "NE_LBL_VOICE_RTP_SEND_INTERVAL":
                                    SSConstLanguage.LanguageData.NeLblVoiceRtpSendInterval = strValue;
                                    break;
                                case "NE_LBL_VOICE_RTP_SEND_INTERVAL_NOTES":
                                    SSConstLanguage.LanguageData.NeLblVoiceRtpSendIntervalNotes = strValue;
                                    break;
                                case "NE_LBL_VOICE_RTP_IDEL":
                                    // Both the key and the property use the spelling Idel, so a
                                    // search for Idle will not find them; the RANGE variant
                                    // further down follows the same spelling.
                                    SSConstLanguage.LanguageData.NeLblVoiceRtpIdel = strValue;
                                    break;
                                case "NE_LBL_VOICE_SIP_CHANNEL":
                                    SSConstLanguage.LanguageData.NeLblVoiceSipChannel = strValue;
                                    break;
                                case "NE_LBL_VOICE_ONVIF_DELIVERY_CHANNEL":
                                    SSConstLanguage.LanguageData.NeLblVoiceOnvifDeliveryChannel = strValue;
                                    break;
                                case "NE_LBL_VOICE_ONVIF_RECEIVE_CHANNEL":
                                    SSConstLanguage.LanguageData.NeLblVoiceOnvifReceiveChannel = strValue;
                                    break;
                                case "NE_LBL_VOICE_RTP_START_PORT":
                                    SSConstLanguage.LanguageData.NeLblVoiceRtpStartPort = strValue;
                                    break;
                                case "NE_LBL_VOICE_RTP_END_PORT":
                                    SSConstLanguage.LanguageData.NeLblVoiceRtpEndPort = strValue;
                                    break;
                                case "NE_LBL_VOICE_FLUCTUATION_TITLE":
                                    SSConstLanguage.LanguageData.NeLblVoiceFluctuationTitle = strValue;
                                    break;
                                case "NE_LBL_VOICE_FLUCTUATION_PLAY_START_PACKET":
                                    SSConstLanguage.LanguageData.NeLblVoiceFluctuationPlayStartPacket = strValue;
                                    break;
                                case "NE_LBL_VOICE_FLUCTUATION_MAX_PACKET":
                                    SSConstLanguage.LanguageData.NeLblVoiceFluctuationMaxPacket = strValue;
                                    break;
                                case "NE_LBL_VOICE_RTP_IDEL_RANGE":
                                    SSConstLanguage.LanguageData.NeLblVoiceRtpIdelRange = strValue;
                                    break;
                                case "NE_LBL_VOICE_FLUCTUATION_MAX_PACKET_NOTES":
                                    SSConstLanguage.LanguageData.NeLblVoiceFluctuationMaxPacketNotes = strValue;
                                    break;
                                case "NE_LBL_PACKET_AUDIO_TOS_VALUE":
                                    // The packet-marking captions cover the audio, video and SIP
                                    // TOS values, followed by the VLAN setting, ID and priority.
                                    SSConstLanguage.LanguageData.NeLblPacketAudioTosValue = strValue;
                                    break;
                                case "NE_LBL_PACKET_VIDEO_TOS_VALUE":
                                    // The video TOS key fills NeLblPacketVideoTopValue; search for
                                    // that exact property name when tracing this caption.
                                    SSConstLanguage.LanguageData.NeLblPacketVideoTopValue = strValue;
                                    break;
                                case "NE_LBL_PACKET_SIP_TOS_VALUE":
                                    SSConstLanguage.LanguageData.NeLblPacketSipTosValue = strValue;
                                    break;
                                case "NE_LBL_PACKET_VLAN_SETTING":
                                    SSConstLanguage.LanguageData.NeLblPacketVlanSetting = strValue;
                                    break;
                                case "NE_LBL_PACKET_VLAN_ID":
                                    SSConstLanguage.LanguageData.NeLblPacketVlanId = strValue;
                                    break;
                                case "NE_LBL_PACKET_VLAN_PRIORITY":
                                    SSConstLanguage.LanguageData.NeLblPacketVlanPriority = strValue;
                                    break;
                                case "NE_LBL_PACKET_VLAN":
                                    SSConstLanguage.LanguageData.NeLblPacketVlan = strValue;
                                    break;
                                case "NE_LBL_NTP_SERVER_USE":
                                    // The NTP captions begin here: whether to use a server,
                                    // primary and secondary servers, sync interval, address, port
                                    // and range notes for IPv4 and IPv6.
                                    SSConstLanguage.LanguageData.NeLblNtpServerUse = strValue;
                                    break;
                                case "NE_LBL_NTP_SERVER_USE_RDO_YES":
                                    SSConstLanguage.LanguageData.NeLblNtpServerUseRdoYes = strValue;
                                    break;
                                case "NE_LBL_NTP_SERVER_USE_RDO_NO":
                                    SSConstLanguage.LanguageData.NeLblNtpServerUseRdoNo = strValue;
                                    break;
                                case "NE_LBL_NTP_PRIMARY":
                                    SSConstLanguage.LanguageData.NeLblNtpPrimary = strValue;
                                    break;
                                case "NE_LBL_NTP_SECONDARY":
                                    SSConstLanguage.LanguageData.NeLblNtpSecondary = strValue;
                                    break;
                                case "NE_LBL_NTP_SYNC_INTERVAL":
                                    SSConstLanguage.LanguageData.NeLblNtpSyncInterval = strValue;
                                    break;
                                case "NE_LBL_NTP_SERVER_ADDRESS":
                                    SSConstLanguage.LanguageData.NeLblNtpServerAddress = strValue;
                                    break;
                                case "NE_LBL_NTP_SERVER_IPV4_ADDRESS_RANGE":
                                    SSConstLanguage.LanguageData.NeLblNtpServerIpv4AddressRange = strValue;
                                    break;
                                case "NE_LBL_NTP_SERVER_IPV6_ADDRESS_RANGE":
                                    SSConstLanguage.LanguageData.NeLblNtpServerIpv6AddressRange = strValue;
                                    break;
                                case "NE_LBL_NTP_SERVER_PORT":
                                    SSConstLanguage.LanguageData.NeLblNtpServerPort = strValue;
                                    break;
                                case "NE_LBL_NTP_SYNC_INTERVAL_RANGE":
                                    SSConstLanguage.LanguageData.NeLblNtpSyncIntervalRange = strValue;
                                    break;

                            //システム情報
                                case "SI_LBL_LOCATION_BTN_LOCAION_LIST":
                                    // Keys starting with SI_ fill the system-information captions.
                                    // This first key is spelled LOCAION in the file but fills
                                    // SiLblLocationBtnLocationList.
                                    SSConstLanguage.LanguageData.SiLblLocationBtnLocationList = strValue;
                                    break;
                                case "SI_LBL_ADDBOOK_INTERPHONE_LIST":
                                    SSConstLanguage.LanguageData.SiLblAddBookInterphoneList = strValue;
                                    break;
                                case "SI_LBL_ADDBOOK_NWCAMERA_LIST":
                                    SSConstLanguage.LanguageData.SiLblAddBookNwCameraList = strValue;
                                    break;

                                case "SI_LBL_ADDBOOK_BTN_IP_TERMINAL":
                                    SSConstLanguage.LanguageData.SiLblAddBookBtnIpTerminal = strValue;
                                    break;
                                case "SI_LBL_ADDBOOK_BTN_NWCAMERA":
                                    SSConstLanguage.LanguageData.SiLblAddBookBtnNwCamera = strValue;
                                    break;
                                case "SI_LBL_ADDBOOK_BTN_INTERPHONE_LIST":
                                    SSConstLanguage.LanguageData.SiLblAddBookBtnInterphoneList = strValue;
                                    break;
                                case "SI_LBL_ADDBOOK_BTN_NWCAMERA_LIST":
                                    SSConstLanguage.LanguageData.SiLblAddBookBtnNwCameraList = strValue;
                                    break;
                                case "SI_LBL_GROUP_RANGE_NOTES_1":
                                    // The two group range notes and the group IP note are separate
                                    // captions under their own keys.
                                    SSConstLanguage.LanguageData.SiLblGroupRangeNotes1 = strValue;
                                    break;
                                case "SI_LBL_GROUP_RANGE_NOTES_2":
                                    SSConstLanguage.LanguageData.SiLblGroupRangeNotes2 = strValue;
                                    break;
                                case "SI_LBL_GROUP_IP_NOTES":
                                    SSConstLanguage.LanguageData.SiLblGroupIpNotes = strValue;
                                    break;
                                case "SI_LBL_CUSTOMSOUND_NOTES":
                                    // The custom-sound captions begin here: general, delete and
                                    // volume notes, followed by one label for each sound file.
                                    SSConstLanguage.LanguageData.SiLblCustomSoundNotes = strValue;
                                    break;
                                case "SI_LBL_CUSTOMSOUND_DELETE_NOTES":
                                    SSConstLanguage.LanguageData.SiLblCustomSoundDeleteNotes = strValue;
                                    break;
                                case "SI_LBL_CUSTOMSOUND_VOLUME_NOTES":
                                    SSConstLanguage.LanguageData.SiLblCustomSoundVolumeNotes = strValue;
                                    break;
                                case "SI_LBL_CUSTOMSOUND_DELETE":
                                    SSConstLanguage.LanguageData.SiLblCustomSoundDelete = strValue;
                                    break;
                                case "SI_LBL_CUSTOMSOUND_FILE_NOTES":
                                    SSConstLanguage.LanguageData.SiLblCustomSoundFileNotes = strValue;
                                    break;
                                case "SI_LBL_CUSTOMSOUND_FILE1":
                                    SSConstLanguage.LanguageData.SiLblCustomSoundFile1 = strValue;
                                    break;
                                case "SI_LBL_CUSTOMSOUND_FILE2":
                                    SSConstLanguage.LanguageData.SiLblCustomSoundFile2 = strValue;
                                    break;
                                case "SI_LBL_CUSTOMSOUND_FILE3":
                                    SSConstLanguage.LanguageData.SiLblCustomSoundFile3 = strValue;
                                    break;
                                case "SI_LBL_CUSTOMSOUND_FILE4":
                                    SSConstLanguage.LanguageData.SiLblCustomSoundFile4 = strValue;
                                    break;
                                case "SI_LBL_CUSTOMSOUND_FILE5A":
                                    // File 5 has two captions, 5A and 5B, which sit between files
                                    // 4 and 6.
                                    SSConstLanguage.LanguageData.SiLblCustomSoundFile5A = strValue;
                                    break;
                                case "SI_LBL_CUSTOMSOUND_FILE5B":
                                    SSConstLanguage.LanguageData.SiLblCustomSoundFile5B = strValue;
                                    break;
                                case "SI_LBL_CUSTOMSOUND_FILE6":
                                    SSConstLanguage.LanguageData.SiLblCustomSoundFile6 = strValue;
                                    break;
                                case "SI_LBL_CUSTOMSOUND_FILE7":
                                    SSConstLanguage.LanguageData.SiLblCustomSoundFile7 = strValue;
                                    break;

                            //接点入出力設定　接点入力　状態入力
                                case "CU_LBL_INTERM_INPUT_SETTING_NUMBER":
                                    // Keys starting with CU_LBL_INTERM_ fill the contact-input
                                    // captions under the property prefix CuLblInTerm.
                                    SSConstLanguage.LanguageData.CuLblInTermInputSettingNumber = strValue;
                                    break;
                                case "CU_LBL_INTERM_TERMINAL_NAME":
                                    SSConstLanguage.LanguageData.CuLblInTermTerminalName = strValue;
                                    break;
                                case "CU_LBL_INTERM_SELECT_FUNCTION":
                                    SSConstLanguage.LanguageData.CuLblInTermSelectFunction = strValue;
                                    break;
                                case "CU_LBL_INTERM_RDO_FUNCTION_NONE":
                                    SSConstLanguage.LanguageData.CuLblInTermRdoFunctionNone = strValue;
                                    break;
                                case "CU_LBL_INTERM_RDO_CALLING":
                                    SSConstLanguage.LanguageData.CuLblInTermRdoCalling = strValue;
                                    break;
                                case "CU_LBL_INTERM_RDO_CALL_RESPONSE":
                                    SSConstLanguage.LanguageData.CuLblInTermRdoCallResponse = strValue;
                                    break;
                                case "CU_LBL_INTERM_RDO_PAGING":
                                    SSConstLanguage.LanguageData.CuLblInTermRdoPaging = strValue;
                                    break;
                                case "CU_LBL_INTERM_RDO_MESSAGE_PAGING":
                                    SSConstLanguage.LanguageData.CuLblInTermRdoMessagePaging = strValue;
                                    break;
                                case "CU_LBL_INTERM_RDO_INPUT_PAGING":
                                    SSConstLanguage.LanguageData.CuLblInTermRdoInputPaging = strValue;
                                    break;
                                case "CU_LBL_INTERM_RDO_LCD_BACKLIGHT":
                                    SSConstLanguage.LanguageData.CuLblInTermRdoLcdBackLight = strValue;
                                    break;
                                case "CU_LBL_INTERM_RDO_REVOLVING_LIGHT":
                                    SSConstLanguage.LanguageData.CuLblInTermRdoRevolvingLight = strValue;
                                    break;
                                case "CU_LBL_INTERM_RDO_TOILET_INDICATOR":
                                    SSConstLanguage.LanguageData.CuLblInTermRdoToiletIndicator = strValue;
                                    break;
                                case "CU_LBL_INTERM_RDO_API_LINK":
                                    SSConstLanguage.LanguageData.CuLblInTermRdoApiLink = strValue;
                                    break;
                                case "CU_LBL_INTERM_CALLING_NOTES":
                                    SSConstLanguage.LanguageData.CuLblInTermCallingNotes = strValue;
                                    break;
                                case "CU_LBL_INTERM_PAGING_NOTES1":
                                    SSConstLanguage.LanguageData.CuLblInTermPagingNotes1 = strValue;
                                    break;
                                case "CU_LBL_INTERM_PAGING_NOTES2":
                                    SSConstLanguage.LanguageData.CuLblInTermPagingNotes2 = strValue;
                                    break;
                                case "CU_LBL_INTERM_DETECTION_METHOD":
                                    SSConstLanguage.LanguageData.CuLblInTermDetectionMethod = strValue;
                                    break;
                                case "CU_LBL_INTERM_RDO_MAKE":
                                    SSConstLanguage.LanguageData.CuLblInTermRdoMake = strValue;
                                    break;
                                case "CU_LBL_INTERM_RDO_BREAK":
                                    SSConstLanguage.LanguageData.CuLblInTermRdoBreak = strValue;
                                    break;
                                case "CU_LBL_INTERM_CONFIRM_TIME_UNIT":
                                    SSConstLanguage.LanguageData.CuLblInTermConfirmTimeUnit = strValue;
                                    break;
                                case "CU_LBL_INTERM_RDO_TIME_UNIT_ZERO":
                                    SSConstLanguage.LanguageData.CuLblInTermRdoTimeUnitZero = strValue;
                                    break;
                                case "CU_LBL_INTERM_RDO_TIME_UNIT_MSEC":
                                    // The time-unit choices come as a zero, a millisecond and a
                                    // second caption. Each has a matching range caption below for
                                    // its unit.
                                    SSConstLanguage.LanguageData.CuLblInTermRdoTimeUnitMsec = strValue;
                                    break;
                                case "CU_LBL_INTERM_RDO_TIME_UNIT_SEC":
                                    SSConstLanguage.LanguageData.CuLblInTermRdoTimeUnitSec = strValue;
                                    break;
                                case "CU_LBL_INTERM_DETECTION_TIME":
                                    SSConstLanguage.LanguageData.CuLblInTermDetectionTime = strValue;
                                    break;
                                case "CU_LBL_INTERM_DETECTION_TIME_RANGE_MSEC":
                                    SSConstLanguage.LanguageData.CuLblInTermDetectionTimeRangeMsec = strValue;
                                    break;
                                case "CU_LBL_INTERM_DETECTION_TIME_RANGE_SEC":
                                    SSConstLanguage.LanguageData.CuLblInTermDetectionTimeRangeSec = strValue;
                                    break;
                                case "CU_LBL_INTERM_API_LINK1":
                                    SSConstLanguage.LanguageData.CuLblInTermApiLink1 = strValue;
                                    break;
                                case "CU_LBL_INTERM_API_LINK2":
                                    SSConstLanguage.LanguageData.CuLblInTermApiLink2 = strValue;
                                    break;
                                case "CU_LBL_INTERM_COMMAND":
                                    SSConstLanguage.LanguageData.CuLblInTermCommand = strValue;
                                    break;
                                case "CU_LBL_INTERM_COMMAND_RANGE":
                                    SSConstLanguage.LanguageData.CuLblInTermCommandRange = strValue;
                                    break;

                                case "CU_LBL_INTERM_DV_ATTENTION":
                                    // These two properties use CuLblInterm with a lower-case t,
                                    // unlike the CuLblInTerm properties above. The SSA_ATTENTION
                                    // key on the next case fills CuLblIntermAsaAttention.
                                    SSConstLanguage.LanguageData.CuLblIntermDvAttention = strValue;
                                    break;
                                case "CU_LBL_INTERM_SSA_ATTENTION":
                                    SSConstLanguage.LanguageData.CuLblIntermAsaAttention = strValue;
                                    break;

                            //接点入出力設定　接点出力
                                case "CU_LBL_OUTTERM_OUTPUT_SETTING_NO":
                                    // Keys starting with CU_LBL_OUTTERM_ fill the contact-output
                                    // captions under the property prefix CuLblOutTerm.
                                    SSConstLanguage.LanguageData.CuLblOutTermOutputSettingNo = strValue;
                                    break;
                                case "CU_LBL_OUTTERM_PAGINGAMPCONTROL":
                                    SSConstLanguage.LanguageData.CuLblOutTermPagingAmpControl = strValue;
                                    break;
                                case "CU_LBL_OUTTERM_TERMINAL_NAME":
                                    SSConstLanguage.LanguageData.CuLblOutTermTerminalName = strValue;
                                    break;
                                case "CU_LBL_OUTTERM_SELECT_FUNCTION":
                                    SSConstLanguage.LanguageData.CuLblOutTermSelectFunction = strValue;
                                    break;
                                case "CU_LBL_OUTTERM_RDO_FUNCTION_NONE":
                                    SSConstLanguage.LanguageData.CuLblOutTermRdoFunctionNone = strValue;
                                    break;
                                case "CU_LBL_OUTTERM_RDO_TRANS_OUTPUT":
                                    SSConstLanguage.LanguageData.CuLblOutTermRdoTransOutput = strValue;
                                    break;
                                case "CU_LBL_OUTTERM_RDO_PAGING_AMP_CONTROL":
                                    SSConstLanguage.LanguageData.CuLblOutTermRdoPagingAmpControl = strValue;
                                    break;
                                case "CU_LBL_OUTTERM_RDO_UNLOCK_KEY_LINK":
                                    SSConstLanguage.LanguageData.CuLblOutTermRdoUnlockKeyLink = strValue;
                                    break;
                                case "CU_LBL_OUTTERM_RDO_REVOLVING_LIGHT":
                                    SSConstLanguage.LanguageData.CuLblOutTermRdoRevolvingLight = strValue;
                                    break;
                                case "CU_LBL_OUTTERM_RDO_REVOLVING_LIGHT_NOTES":
                                    SSConstLanguage.LanguageData.CuLblOutTermRdoRevolvingLightNotes = strValue;
                                    break;
                                case "CU_LBL_OUTTERM_RDO_TOILET_INDICATOR_LINK":
                                    SSConstLanguage.LanguageData.CuLblOutTermRdoToiletIndicatorLink = strValue;
                                    break;
                                case "CU_LBL_OUTTERM_RDO_SIF_LINK":
                                    SSConstLanguage.LanguageData.CuLblOutTermRdoSifLink = strValue;
                                    break;
                                case "CU_LBL_OUTTERM_SIFLINK_NOTES1":
                                    SSConstLanguage.LanguageData.CuLblOutTermSifLinkNotes1 = strValue;
                                    break;
                                case "CU_LBL_OUTTERM_SIFLINK_NOTES2":
                                    SSConstLanguage.LanguageData.CuLblOutTermSifLinkNotes2 = strValue;
                                    break;
                                case "CU_LBL_OUTTERM_SIFLINK_NOTES3":
                                    SSConstLanguage.LanguageData.CuLblOutTermSifLinkNotes3 = strValue;
                                    break;
                                case "CU_LBL_OUTTERM_SIF_EVENT_NODE_NO":
                                    SSConstLanguage.LanguageData.CuLblOutTermSifEventNodeNo = strValue;
                                    break;
                                case "CU_LBL_OUTTERM_RDO_CALLING_OUTPUT":
                                    SSConstLanguage.LanguageData.CuLblOutTermRdoCallingOutput = strValue;
                                    break;
                                case "CU_LBL_OUTTERM_TRANS_OUTPUT_TRIGGER":
                                    SSConstLanguage.LanguageData.CuLblOutTermTransOutputTrigger = strValue;
                                    break;
                                case "CU_LBL_OUTTERM_REVOLVING_LIGHT_TRIGGER":
                                    // REVOLVING_LIGHT_TRIGGER is stored in
                                    // CuLblOutTermRevolvingTrigger, without the word Light.
                                    SSConstLanguage.LanguageData.CuLblOutTermRevolvingTrigger = strValue;
                                    break;
                                case "CU_LBL_OUTTERM_CALL_SEND":
                                    SSConstLanguage.LanguageData.CuLblOutTermCallSend = strValue;
                                    break;
                                case "CU_LBL_OUTTERM_CALL_RECEIVE":
                                    SSConstLanguage.LanguageData.CuLblOutTermCallReceive = strValue;
                                    break;
                                case "CU_LBL_OUTTERM_TALK":
                                    SSConstLanguage.LanguageData.CuLblOutTermTalk = strValue;
                                    break;
                                case "CU_LBL_OUTTERM_PAGING_SEND":
                                    SSConstLanguage.LanguageData.CuLblOutTermPagingSend = strValue;
                                    break;
                                case "CU_LBL_OUTTERM_PAGING_RECEIVE":
                                    SSConstLanguage.LanguageData.CuLblOutTermPagingReceive = strValue;
                                    break;
                                case "CU_LBL_OUTTERM_MONITORING_RECEIVE":
                                    SSConstLanguage.LanguageData.CuLblOutTermMonitoringReceive = strValue;
                                    break;
                                case "CU_LBL_OUTTERM_LIGHT_CALL_SEND":
                                    SSConstLanguage.LanguageData.CuLblOutTermLightCallSend = strValue;
                                    break;
                                case "CU_LBL_OUTTERM_LIGHT_TALK":
                                    SSConstLanguage.LanguageData.CuLblOutTermLightTalk = strValue;
                                    break;
                                case "CU_LBL_OUTTERM_NORMAL":
                                    SSConstLanguage.LanguageData.CuLblOutTermNormal = strValue;
                                    break;
                                case "CU_LBL_OUTTERM_PRIORITY":
                                    SSConstLanguage.LanguageData.CuLblOutTermPriority = strValue;
                                    break;
                                case "CU_LBL_OUTTERM_URGENT":
                                    SSConstLanguage.LanguageData.CuLblOutTermUrgent = strValue;
                                    break;
                                case "CU_LBL_OUTTERM_RECOVERY":
                                    SSConstLanguage.LanguageData.CuLblOutTermRecovery = strValue;
                                    break;
                                case "CU_LBL_OUTTERM_RECOVERY_RDO_LOCAL":
                                    SSConstLanguage.LanguageData.CuLblOutTermRecoveryRdoLocal = strValue;
                                    break;
                                case "CU_LBL_OUTTERM_RECOVERY_RDO_CALL":
                                    SSConstLanguage.LanguageData.CuLblOutTermRecoveryRdoCall = strValue;
                                    break;
                                case "CU_LBL_OUTTERM_OPTION_RELAY_LINK":
                                    SSConstLanguage.LanguageData.CuLblOutTermOptionRelayLink = strValue;
                                    break;
                                case "CU_LBL_OUTTERM_OPTION_RELAY_LINK_NOTES":
                                    SSConstLanguage.LanguageData.CuLblOutTermOptionRelayLinkNotes = strValue;
                                    break;
                                case "CU_LBL_OUTTERM_OPTION_RELAY_LINK_RDO_ENABLE":
                                    SSConstLanguage.LanguageData.CuLblOutTermOptionRelayLinkRdoEnable = strValue;
                                    break;
                                case "CU_LBL_OUTTERM_OPTION_RELAY_LINK_RDO_DISABLE":
                                    SSConstLanguage.LanguageData.CuLblOutTermOptionRelayLinkRdoDisable = strValue;
                                    break;
                                case "CU_LBL_OUTTERM_OUTPUT_TIME":
                                    SSConstLanguage.LanguageData.CuLblOutTermOutputTime = strValue;
                                    break;
                                case "CU_LBL_OUTTERM_OUTPUT_TIME_RDO_ZERO":
                                    SSConstLanguage.LanguageData.CuLblOutTermOutputTimeRdoZero = strValue;
                                    break;
                                case "CU_LBL_OUTTERM_OUTPUT_TIME_RDO_MSEC":
                                    SSConstLanguage.LanguageData.CuLblOutTermOutputTimeRdoMsec = strValue;
                                    break;
                                case "CU_LBL_OUTTERM_OUTPUT_TIME_RDO_SEC":
                                    SSConstLanguage.LanguageData.CuLblOutTermOutputTimeRdoSec = strValue;
                                    break;
                                case "CU_LBL_OUTTERM_OUTPUT_TIME_RDO_SEC_VER3":
                                    // The VER3 keys are captions separate from their plain
                                    // counterparts, so both second-unit variants must be in the
                                    // file for both properties to change.
                                    SSConstLanguage.LanguageData.CuLblOutTermOutputTimeRdoSecVer3 = strValue;
                                    break;
                                case "CU_LBL_OUTTERM_OUTPUT_TIME_TEXT":
                                    SSConstLanguage.LanguageData.CuLblOutTermOutputTimeText = strValue;
                                    break;
                                case "CU_LBL_OUTTERM_OUTPUT_TIME_NOTES1":
                                    SSConstLanguage.LanguageData.CuLblOutTermOutputTimeNotes1 = strValue;
                                    break;
                                case "CU_LBL_OUTTERM_OUTPUT_TIME_NOTES2":
                                    SSConstLanguage.LanguageData.CuLblOutTermOutputTimeNotes2 = strValue;
                                    break;
                                case "CU_LBL_OUTTERM_OUTPUT_TIME_NOTES3":
                                    SSConstLanguage.LanguageData.CuLblOutTermOutputTimeNotes3 = strValue;
                                    break;
                                case "CU_LBL_OUTTERM_OUTPUT_TIME_NOTES4":
                                    SSConstLanguage.LanguageData.CuLblOutTermOutputTimeNotes4 = strValue;
                                    break;
                                case "CU_LBL_OUTTERM_AUTHENTICATION_KEY":
                                    SSConstLanguage.LanguageData.CuLblOutTermAuthenticationKey = strValue;
                                    break;
                                case "CU_LBL_OUTTERM_AUTHENTICATION_KEY_TEXT":
                                    SSConstLanguage.LanguageData.CuLblOutTermAuthenticationKeyText = strValue;
                                    break;
                                case "CU_LBL_OUTTERM_AUTHENTICATION_KEY_NOTES1":
                                    SSConstLanguage.LanguageData.CuLblOutTermAuthenticationKeyNotes1 = strValue;
                                    break;
                                case "CU_LBL_OUTTERM_AUTHENTICATION_KEY_NOTES2":
                                    SSConstLanguage.LanguageData.CuLblOutTermAuthenticationKeyNotes2 = strValue;
                                    break;
                                case "CU_LBL_OUTTERM_OUTPUT_TIME_RANGE_MSEC":
                                    // Each output-time unit has its own range caption, and the
                                    // VER3 variant follows as a third, independent one.
                                    SSConstLanguage.LanguageData.CuLblOutTermOutputTimeRangeMsec = strValue;
                                    break;
                                case "CU_LBL_OUTTERM_OUTPUT_TIME_RANGE_SEC":
                                    SSConstLanguage.LanguageData.CuLblOutTermOutputTimeRangeSec = strValue;
                                    break;
                                case "CU_LBL_OUTTERM_OUTPUT_TIME_RANGE_SEC_VER3":
                                    SSConstLanguage.LanguageData.CuLblOutTermOutputTimeRangeSecVer3 = strValue;
                                    break;
                                case "CU_LBL_OUTTERM_SOUND_SETTING":
                                    SSConstLanguage.LanguageData.CuLblOutTermSoundSetting = strValue;
                                    break;
                                case "CU_LBL_OUTTERM_UNLOCK_SOUND":
                                    SSConstLanguage.LanguageData.CuLblOutTermUnlockSound = strValue;
                                    break;
                                case "CU_LBL_OUTTERM_OPTION_LINK_SOUND_START":
                                    SSConstLanguage.LanguageData.CuLblOutTermOptionLinkSoundStart = strValue;
                                    break;
                                case "CU_LBL_OUTTERM_OPTION_LINK_SOUND_END":
                                    SSConstLanguage.LanguageData.CuLblOutTermOptionLinkSoundEnd = strValue;
                                    break;

                                case "CU_LBL_OUTTERM_SCHEDULE_SETTING":
                                    // The output schedule captions cover the weekly and individual
                                    // schedules, start and end times, the add button and the list
                                    // title.
                                    SSConstLanguage.LanguageData.CuLblOutTermScheduleSetting = strValue;
                                    break;
                                case "CU_LBL_OUTTERM_WEEKLY_SCHEDULE":
                                    SSConstLanguage.LanguageData.CuLblOutTermWeeklySchedule = strValue;
                                    break;
                                case "CU_LBL_OUTTERM_INDIVIDUAL_SCHEDULE":
                                    SSConstLanguage.LanguageData.CuLblOutTermIndividualSchedule = strValue;
                                    break;
                                case "CU_LBL_OUTTERM_START_TIME":
                                    SSConstLanguage.LanguageData.CuLblOutTermStartTime = strValue;
                                    break;
                                case "CU_LBL_OUTTERM_END_TIME":
                                    SSConstLanguage.LanguageData.CuLblOutTermEndTime = strValue;
                                    break;
                                case "CU_LBL_OUTTERM_OPTION_RELAY_KEY":
                                    // This property uses CuLblOutterm with a lower-case t, unlike
                                    // its neighbours.
                                    SSConstLanguage.LanguageData.CuLblOuttermOptionRelayKey = strValue;
                                    break;
                                case "CU_LBL_OUTTERM_BTN_ADD":
                                    SSConstLanguage.LanguageData.CuLblOutTermBtnAdd = strValue;
                                    break;
                                case "CU_LBL_OUTTERM_INDIVIDUAL_LIST_TITLE":
                                    SSConstLanguage.LanguageData.CuLblOutTermIndividualListTitle = strValue;
                                    break;

                            //操作Ｉ／Ｆ設定
                                case "CA_LBL_CALL_BUTTON_CHANGE_NOTES":
                                    // Keys starting with CA_ fill the operation-interface
                                    // captions: call button notes, TOF sensor, door group,
                                    // transfer call and incoming call settings.
                                    SSConstLanguage.LanguageData.CaLblCallButtonChangeNotes = strValue;
                                    break;
                                case "CA_LBL_TOF_SENSOR_FUNC":
                                    SSConstLanguage.LanguageData.CaLblTofSensorFunc = strValue;
                                    break;
                                case "CA_LBL_TOF_CALL_DETECT_INTERVAL":
                                    SSConstLanguage.LanguageData.CaLblTofCallDetectInterval = strValue;
                                    break;
                                case "CA_LBL_TOF_CALL_SENSITIVE":
                                    // The sensitivity key fills CaLblTofCalllSensitive, which is
                                    // spelled with three l characters.
                                    SSConstLanguage.LanguageData.CaLblTofCalllSensitive = strValue;
                                    break;

                                case "CA_LBL_DOORGROUP_INPUT_SETTING_NO":
                                    SSConstLanguage.LanguageData.CaLblDoorGroupInputSettingNo = strValue;
                                    break;
                                case "CA_LBL_DOORGROUP_RS_CAUTION":
                                    SSConstLanguage.LanguageData.CaLblDoorGroupRSCaution = strValue;
                                    break;

                                case "CA_CMB_TRANS_CALL_BUTTON":
                                    SSConstLanguage.LanguageData.CaCmbTransCallButton = strValue;
                                    break;
                                case "CA_CMB_TRANS_BODY_OPERATE":
                                    SSConstLanguage.LanguageData.CaCmbTransBodyOperate = strValue;
                                    break;

                                case "CA_LBL_TRANS_INPUT_SETTING_NO":
                                    // The CA_LBL_TRANS_ captions begin here: call mode and its
                                    // three choices, sound, time, count, target, group, priority,
                                    // timer link and schedule.
                                    SSConstLanguage.LanguageData.CaLblTransInputSettingNo = strValue;
                                    break;
                                case "CA_LBL_TRANS_CALL_MODE":
                                    SSConstLanguage.LanguageData.CaLblTransCallMode = strValue;
                                    break;
                                case "CA_LBL_TRANS_CALL_MODE_RDO_NORMAL":
                                    SSConstLanguage.LanguageData.CaLblTransCallModeRdoNormal = strValue;
                                    break;
                                case "CA_LBL_TRANS_CALL_MODE_RDO_TIMER_LINK":
                                    SSConstLanguage.LanguageData.CaLblTransCallModeRdoTimerLink = strValue;
                                    break;
                                case "CA_LBL_TRANS_CALL_MODE_RDO_SCHEDULE_LINK":
                                    SSConstLanguage.LanguageData.CaLblTransCallModeRdoScheduleLink = strValue;
                                    break;
                                case "CA_LBL_TRANS_CALL_SOUND":
                                    SSConstLanguage.LanguageData.CaLblTransCallSound = strValue;
                                    break;
                                case "CA_LBL_TRANS_CALL_TIME":
                                    SSConstLanguage.LanguageData.CaLblTransCallTime = strValue;
                                    break;
                                case "CA_LBL_TRANS_CALL_COUNT":
                                    SSConstLanguage.LanguageData.CaLblTransCallCount = strValue;
                                    break;
                                case "CA_LBL_TRANS_CALL_TARGET":
                                    SSConstLanguage.LanguageData.CaLblTransCallTarget = strValue;
                                    break;
                                case "CA_LBL_TRANS_NORMAL_MODE":
                                    SSConstLanguage.LanguageData.CaLblTransNormalMode = strValue;
                                    break;
                                case "CA_LBL_TRANS_CALL_GROUP_NO":
                                    SSConstLanguage.LanguageData.CaLblTransCallGroupNo = strValue;
                                    break;
                                case "CA_LBL_TRANS_PRIORITY":
                                    SSConstLanguage.LanguageData.CaLblTransPriority = strValue;
                                    break;
                                case "CA_LBL_TRANS_TIMER_LINK":
                                    SSConstLanguage.LanguageData.CaLblTransTimerLink = strValue;
                                    break;
                                case "CA_LBL_TRANS_TIMER_LINK_GROUP_NO":
                                    SSConstLanguage.LanguageData.CaLblTransTimerLinkGroupNo = strValue;
                                    break;
                                case "CA_LBL_TRANS_TIMER_LINK_TIME":
                                    SSConstLanguage.LanguageData.CaLblTransTimerLinkTime = strValue;
                                    break;
                                case "CA_LBL_TRANS_TIMER_LINK_TIME_RANGE":
                                    SSConstLanguage.LanguageData.CaLblTransTimerLinkTimeRange = strValue;
                                    break;
                                case "CA_LBL_TRANS_TIMER_LINK_TIME_RANGE_FOR_JATE":
                                    // The FOR_JATE key is a range caption separate from the plain
                                    // timer-link range above, with its own property.
                                    SSConstLanguage.LanguageData.CaLblTransTimerLinkTimeRangeForJATE = strValue;
                                    break;
                                case "CA_LBL_TRANS_SCHEDULE_SETTING":
                                    SSConstLanguage.LanguageData.CaLblTransScheduleSetting = strValue;
                                    break;
                                case "CA_LBL_TRANS_WEEKLY_SCHEDULE":
                                    SSConstLanguage.LanguageData.CaLblTransWeeklySchedule = strValue;
                                    break;
                                case "CA_LBL_TRANS_INDIVIDUAL_SCHEDULE":
                                    SSConstLanguage.LanguageData.CaLblTransIndividualSchedule = strValue;
                                    break;
                                case "CA_LBL_TRANS_START_TIME":
                                    SSConstLanguage.LanguageData.CaLblTransStartTime = strValue;
                                    break;
                                case "CA_LBL_TRANS_END_TIME":
                                    SSConstLanguage.LanguageData.CaLblTransEndTime = strValue;
                                    break;
                                case "CA_LBL_TRANS_CALL_GROUP":
                                    SSConstLanguage.LanguageData.CaLblTransCallGroup = strValue;
                                    break;
                                case "CA_LBL_TRANS_BTN_ADD":
                                    SSConstLanguage.LanguageData.CaLblTransBtnAdd = strValue;
                                    break;
                                case "CA_LBL_TRANS_INDIVIDUAL_LIST_TITLE":
                                    SSConstLanguage.LanguageData.CaLblTransIndividualListTitle = strValue;
                                    break;
                                case "CA_LBL_TRANS_COMMON_SETTING":
                                    SSConstLanguage.LanguageData.CaLblTransCommonSetting = strValue;
                                    break;
                                case "CA_LBL_TRANS_TALKING_SOUND":
                                    SSConstLanguage.LanguageData.CaLblTransTalkingSound = strValue;
                                    break;
                                case "CA_LBL_TRANS_ERROR_SOUND":
                                    SSConstLanguage.LanguageData.CaLblTransErrorSound = strValue;
                                    break;
                                case "CA_LBL_TRANS_CALL_REOPEN":
                                    SSConstLanguage.LanguageData.CaLblTransCallReopen = strValue;
                                    break;
                                case "CA_LBL_TRANS_CALL_REOPEN_RDO_ENABLE":
                                    SSConstLanguage.LanguageData.CaLblTransCallReopenRdoEnable = strValue;
                                    break;
                                case "CA_LBL_TRANS_CALL_REOPEN_RDO_DISABLE":
                                    SSConstLanguage.LanguageData.CaLblTransCallReopenRdoDisable = strValue;
                                    break;
                                case "CA_LBL_TRANS_CALL_BUTTON":
                                    SSConstLanguage.LanguageData.CaLblTransCallButton = strValue;
                                    break;

                                case "CA_LBL_INCOM_INDIVIDUAL_SETTING":
                                    // The CA_LBL_INCOM_ captions cover the incoming-call settings:
                                    // auto answer, ringing counts, call tones and IP call
                                    // priority.
                                    SSConstLanguage.LanguageData.CaLblIncomIndividualSetting = strValue;
                                    break;
                                case "CA_LBL_INCOM_AUTO_ANSWER":
                                    SSConstLanguage.LanguageData.CaLblIncomAutoAnswer = strValue;
                                    break;
                                case "CA_LBL_INCOM_AUTO_ANSWER_RDO_ON":
                                    SSConstLanguage.LanguageData.CaLblIncomAutoAnswerRdoOn = strValue;
                                    break;
                                case "CA_LBL_INCOM_AUTO_ANSWER_RDO_OFF":
                                    SSConstLanguage.LanguageData.CaLblIncomAutoAnswerRdoOff = strValue;
                                    break;
                                case "CA_LBL_INCOM_RINGING_COUNT_CALLBTN":
                                    SSConstLanguage.LanguageData.CaLblIncomRingingCountCallBtn = strValue;
                                    break;
                                case "CA_LBL_INCOM_RINGING_COUNT_CONTACT_INPUT":
                                    SSConstLanguage.LanguageData.CaLblIncomRingingCountContactInput = strValue;
                                    break;
                                case "CA_LBL_INCOM_CALL_RECEPT_TONE":
                                    SSConstLanguage.LanguageData.CaLblIncomCallReceptTone = strValue;
                                    break;
                                case "CA_LBL_INCOM_RINGING_COUNT":
                                    SSConstLanguage.LanguageData.CaLblIncomRingingCount = strValue;
                                    break;
                                case "CA_LBL_INCOM_CALL_TONE_CALLBTN":
                                    SSConstLanguage.LanguageData.CaLblIncomCallToneCallBtn = strValue;
                                    break;
                                case "CA_LBL_INCOM_CALL_TONE_CONTACT_INPUT":
                                    SSConstLanguage.LanguageData.CaLblIncomCallToneContactInput = strValue;
                                    break;
                                case "CA_LBL_INCOM_NORMAL":
                                    SSConstLanguage.LanguageData.CaLblIncomNormal = strValue;
                                    break;
                                case "CA_LBL_INCOM_CALL_TONE":
                                    SSConstLanguage.LanguageData.CaLblIncomCallTone = strValue;
                                    break;
                                case "CA_LBL_INCOM_IPCALL_PRIORITY":
                                    SSConstLanguage.LanguageData.CaLblIncomIpCallPriority = strValue;
                                    break;

                            //各種呼出し設定
                                case "PA_LBL_BASE_PAGING_SEND_TIME":
                                    // Keys starting with PA_ fill the paging captions: base paging
                                    // send and wait times with their ranges, the urgent call
                                    // function, paging lock and the page-send settings.
                                    SSConstLanguage.LanguageData.PaLblBasePagingSendTime = strValue;
                                    break;
                                case "PA_LBL_BASE_PAGING_SEND_TIME_RANGE":
                                    SSConstLanguage.LanguageData.PaLblBasePagingSendTimeRange = strValue;
                                    break;
                                case "PA_LBL_BASE_PAGING_WAIT_TIME":
                                    SSConstLanguage.LanguageData.PaLblBasePagingWaitTime = strValue;
                                    break;
                                case "PA_LBL_BASE_PAGING_WAIT_TIME_RANGE":
                                    SSConstLanguage.LanguageData.PaLblBasePagingWaitTimeRange = strValue;
                                    break;
                                case "PA_LBL_BASE_URGENT_CALL_FUNC":
                                    SSConstLanguage.LanguageData.PaLblBaseUrgentCallFunc = strValue;
                                    break;
                                case "PA_LBL_BASE_URGENT_CALL_FUNC_RDO_ENABLE":
                                    SSConstLanguage.LanguageData.PaLblBaseUrgentCallFuncRdoEnable = strValue;
                                    break;
                                case "PA_LBL_BASE_URGENT_CALL_FUNC_RDO_DISABLE":
                                    SSConstLanguage.LanguageData.PaLblBaseUrgentCallFuncRdoDisable = strValue;
                                    break;
                                case "PA_LBL_BASE_PAGING_LOCK":
                                    SSConstLanguage.LanguageData.PaLblBasePagingLock = strValue;
                                    break;
                                case "PA_LBL_BASE_PAGING_LOCK_RDO_YES":
                                    SSConstLanguage.LanguageData.PaLblBasePagingLockRdoYes = strValue;
                                    break;
                                case "PA_LBL_BASE_PAGING_LOCK_RDO_NO":
                                    SSConstLanguage.LanguageData.PaLblBasePagingLockRdoNo = strValue;
                                    break;
                                case "PA_LBL_ALLPAGING_NOTES":
                                    SSConstLanguage.LanguageData.PaLblAllPagingNotes = strValue;
                                    break;
                                case "PA_LBL_PAGESEND_ATTENTION_MSG":
                                    // The page-send captions begin here: attention message, input
                                    // setting number, target, priority, file name and ringing
                                    // count.
                                    SSConstLanguage.LanguageData.PaLblPageSendAttentionMsg = strValue;
                                    break;
                                case "PA_LBL_PAGESEND_INPUT_SETTING_NO":
                                    SSConstLanguage.LanguageData.PaLblPageSendInputSettingNo = strValue;
                                    break;
                                case "PA_LBL_PAGESEND_PAGING_TARGET":
                                    SSConstLanguage.LanguageData.PaLblPageSendPagingTarget = strValue;
                                    break;
                                case "PA_LBL_PAGESEND_PAGING_TARGET_RDO_ALL":
                                    SSConstLanguage.LanguageData.PaLblPageSendPagingTargetRdoAll = strValue;
                                    break;
                                case "PA_LBL_PAGESEND_PAGING_TARGET_RDO_GROUP":
                                    SSConstLanguage.LanguageData.PaLblPageSendPagingTargetRdoGroup = strValue;
                                    break;
                                case "PA_LBL_PAGESEND_PRIORITY":
                                    SSConstLanguage.LanguageData.PaLblPageSendPriority = strValue;
                                    break;
                                case "PA_LBL_PAGESEND_PRIORITY_RDO_NORMAL":
                                    SSConstLanguage.LanguageData.PaLblPageSendPriorityRdoNormal = strValue;
                                    break;
                                case "PA_LBL_PAGESEND_PRIORITY_RDO_URGENT":
                                    SSConstLanguage.LanguageData.PaLblPageSendPriorityRdoUrgent = strValue;
                                    break;
                                case "PA_LBL_PAGESEND_FILE_NAME":
                                    SSConstLanguage.LanguageData.PaLblPageSendFileName = strValue;
                                    break;
                                case "PA_LBL_PAGESEND_RINGING_COUNT":
                                    SSConstLanguage.LanguageData.PaLblPageSendRingingCount = strValue;
                                    break;

                            //機能設定
                                case "FU_LBL_ELECTKEY_UNLOCKOPE":
                                    // Keys starting with FU_ fill the largest group, the
                                    // function-settings captions: electric key, paging tone,
                                    // network camera, toilet call, mail, CGI, SIF, recording,
                                    // location messages, chime, certificate request, HTTPS,
                                    // IEEE802, screen mode, reception screen and toilet link.
                                    SSConstLanguage.LanguageData.FuLblElectKeyUnlockOpe = strValue;
                                    break;
                                case "FU_LBL_ELECTKEY_UNLOCKOPE_UNLOCK_KEY":
                                    SSConstLanguage.LanguageData.FuLblElectKeyUnlockOpeUnlockKey = strValue;
                                    break;
                                case "FU_LBL_PAGING_NOTICE_TONE_KIND":
                                    SSConstLanguage.LanguageData.FuLblPagingNoticeToneKind = strValue;
                                    break;
                                case "FU_LBL_NWCAM_PROFILE_SETTING":
                                    SSConstLanguage.LanguageData.FuLblNwCamProfileSetting = strValue;
                                    break;
                                case "FU_LBL_NWCAM_EVENT":
                                    SSConstLanguage.LanguageData.FuLblNwCamEvent = strValue;
                                    break;
                                case "FU_LBL_NWCAM_BTN_EVENT_REGISTRATION":
                                    SSConstLanguage.LanguageData.FuLblNwCamBtnEventRegistration = strValue;
                                    break;
                                case "FU_LBL_NWCAM_ID_RANGE":
                                    SSConstLanguage.LanguageData.FuLblNwCamIDRange = strValue;
                                    break;
                                case "FU_LBL_NWCAM_PASS_RANGE":
                                    SSConstLanguage.LanguageData.FuLblNwCamPassRange = strValue;
                                    break;
                                case "FU_LBL_NWCAM_CALL_NUMBER_RANGE":
                                    SSConstLanguage.LanguageData.FuLblNwCamCallNumberRange = strValue;
                                    break;
                                case "FU_LBL_NWCAM_EVENT_NOTES":
                                    SSConstLanguage.LanguageData.FuLblNwCamEventNotes = strValue;
                                    break;
                                case "FU_LBL_NWCAM_CALL_TERMINAL":
                                    SSConstLanguage.LanguageData.FuLblNwCamCallTerminal = strValue;
                                    break;
                                case "FU_LBL_NWCAM_EVENT_SOUND":
                                    SSConstLanguage.LanguageData.FuLblNwCamEventSound = strValue;
                                    break;
                                case "FU_LBL_NWCAM_EVENT_SOUND_COUNT":
                                    SSConstLanguage.LanguageData.FuLblNwCamEventSoundCount = strValue;
                                    break;
                                case "FU_LBL_NWCAM_TOPIC_DELETE":
                                    SSConstLanguage.LanguageData.FuLblNwCamTopicDelete = strValue;
                                    break;
                                case "FU_LBL_TOILETCALL_SETTING1":
                                    // The toilet-call captions include three setting labels, IPv4
                                    // and IPv6 labels and addresses, delete, restoration, contact
                                    // input and consecutive number.
                                    SSConstLanguage.LanguageData.FuLblToiletCallSetting1 = strValue;
                                    break;
                                case "FU_LBL_TOILETCALL_SETTING2":
                                    SSConstLanguage.LanguageData.FuLblToiletCallSetting2 = strValue;
                                    break;
                                case "FU_LBL_TOILETCALL_SETTING3":
                                    SSConstLanguage.LanguageData.FuLblToiletCallSetting3 = strValue;
                                    break;
                                case "FU_LBL_TOILETCALL_IPV4":
                                    SSConstLanguage.LanguageData.FuLblToiletCallIpv4 = strValue;
                                    break;
                                case "FU_LBL_TOILETCALL_IPV6":
                                    SSConstLanguage.LanguageData.FuLblToiletCallIpv6 = strValue;
                                    break;
                                case "FU_LBL_TOILETCALL_DELETE":
                                    SSConstLanguage.LanguageData.FuLblToiletCallDelete = strValue;
                                    break;
                                case "FU_LBL_TOILETCALL_RESTORATION_SETTING":
                                    SSConstLanguage.LanguageData.FuLblToiletCallRestorationSetting = strValue;
                                    break;
                                case "FU_LBL_TOILETCALL_CONTACT_INPUT":
                                    SSConstLanguage.LanguageData.FuLblToiletCallContactInput = strValue;
                                    break;
                                case "FU_LBL_TOILETCALL_CONSECUTIVE_NO":
                                    SSConstLanguage.LanguageData.FuLblToiletCallConsecutiveNo = strValue;
                                    break;
                                case "FU_LBL_TOILETCALL_IPV4_ADDRESS":
                                    SSConstLanguage.LanguageData.FuLblToiletCallIpv4Address = strValue;
                                    break;
                                case "FU_LBL_TOILETCALL_IPV6_ADDRESS":
                                    SSConstLanguage.LanguageData.FuLblToiletCallIpv6Address = strValue;
                                    break;
                                case "FU_LBL_MAIL_SERVER":
                                    // Mail keys start with FU_LBL_MAIL_ and fill FuLblMail
                                    // properties, except for the cases noted below.
                                    SSConstLanguage.LanguageData.FuLblMailServer = strValue;
                                    break;
                                case "FU_LBL_MAIL_SERVER_NAME":
                                    SSConstLanguage.LanguageData.FuLblMailServerName = strValue;
                                    break;
                                case "FU_LBL_MAIL_SERVER_PORT_NO":
                                    SSConstLanguage.LanguageData.FuLblMailServerPortNo = strValue;
                                    break;
                                case "FU_LBL_MAIL_SMTP_ENCRYPTION":
                                    SSConstLanguage.LanguageData.FuLblMailSmtpEncryption = strValue;
                                    break;
                                case "FU_LBL_MAIL_SMTP_ENCRYPTION_GUIDE":
                                    SSConstLanguage.LanguageData.FuLblMailSmtpEncryptionGuide = strValue;
                                    break;
                                case "FU_LBL_MAIL_RDO_SMTP_ENCRYPTION_NONE":
                                    SSConstLanguage.LanguageData.FuLblMailRdoSmtpEncryptionNone = strValue;
                                    break;
                                case "FU_LBL_MAIL_RDO_SMTP_ENCRYPTION_TLS":
                                    // The TLS and STARTTLS radio keys fill
                                    // FuLblRdoSmtpEncryptionTls and
                                    // FuLblRdoSmtpEncryptionStartTls, whose names leave out Mail.
                                    SSConstLanguage.LanguageData.FuLblRdoSmtpEncryptionTls = strValue;
                                    break;
                                case "FU_LBL_MAIL_RDO_SMTP_ENCRYPTION_STARTTLS":
                                    SSConstLanguage.LanguageData.FuLblRdoSmtpEncryptionStartTls = strValue;
                                    break;
                                case "FU_LBL_MAIL_AUTHEN":
                                    SSConstLanguage.LanguageData.FuLblMailAuthen = strValue;
                                    break;
                                case "FU_LBL_MAIL_SMTP_AUTHEN":
                                    SSConstLanguage.LanguageData.FuLblMailSmtpAuthen = strValue;
                                    break;
                                case "FU_LBL_MAIL_AUTHEN_MODE":
                                    SSConstLanguage.LanguageData.FuLblMailAuthenMode = strValue;
                                    break;
                                case "FU_LBL_MAIL_AUTHEN_ID":
                                    SSConstLanguage.LanguageData.FuLblMailAuthenId = strValue;
                                    break;
                                case "FU_LBL_MAIL_AUTHEN_PASS":
                                    SSConstLanguage.LanguageData.FuLblMailAuthenPass = strValue;
                                    break;
                                case "FU_LBL_MAIL_SUBMITADD":
                                    SSConstLanguage.LanguageData.FuLblMailSubmitAdd = strValue;
                                    break;
                                case "FU_LBL_MAIL_SUBMITADD_1":
                                    // The ten destination-address keys are numbered _1 to _10
                                    // without zero padding. The admin address key follows them.
                                    SSConstLanguage.LanguageData.FuLblMailSubmitAdd1 = strValue;
                                    break;
                                case "FU_LBL_MAIL_SUBMITADD_2":
                                    SSConstLanguage.LanguageData.FuLblMailSubmitAdd2 = strValue;
                                    break;
                                case "FU_LBL_MAIL_SUBMITADD_3":
                                    SSConstLanguage.LanguageData.FuLblMailSubmitAdd3 = strValue;
                                    break;
                                case "FU_LBL_MAIL_SUBMITADD_4":
                                    SSConstLanguage.LanguageData.FuLblMailSubmitAdd4 = strValue;
                                    break;
                                case "FU_LBL_MAIL_SUBMITADD_5":
                                    SSConstLanguage.LanguageData.FuLblMailSubmitAdd5 = strValue;
                                    break;
                                case "FU_LBL_MAIL_SUBMITADD_6":
                                    SSConstLanguage.LanguageData.FuLblMailSubmitAdd6 = strValue;
                                    break;
                                case "FU_LBL_MAIL_SUBMITADD_7":
                                    SSConstLanguage.LanguageData.FuLblMailSubmitAdd7 = strValue;
                                    break;
                                case "FU_LBL_MAIL_SUBMITADD_8":
                                    SSConstLanguage.LanguageData.FuLblMailSubmitAdd8 = strValue;
                                    break;
                                case "FU_LBL_MAIL_SUBMITADD_9":
                                    SSConstLanguage.LanguageData.FuLblMailSubmitAdd9 = strValue;
                                    break;
                                case "FU_LBL_MAIL_SUBMITADD_10":
                                    SSConstLanguage.LanguageData.FuLblMailSubmitAdd10 = strValue;
                                    break;
                                case "FU_LBL_MAIL_SUBMITADD_ADMIN":
                                    SSConstLanguage.LanguageData.FuLblMailSubmitAddAdmin = strValue;
                                    break;
                                case "FU_LBL_MAIL_SUBMITTRIGGER":
                                    SSConstLanguage.LanguageData.FuLblMailSubmitTrigger = strValue;
                                    break;
                                case "FU_LBL_MAIL_SUBMITTRIGGER_TRIGGER":
                                    SSConstLanguage.LanguageData.FuLblMailSubmitTriggerTrigger = strValue;
                                    break;
                                case "FU_LBL_MAIL_SUBMITTRIGGER_ADDRESS":
                                    SSConstLanguage.LanguageData.FuLblMailSubmitTriggerAddress = strValue;
                                    break;
                                case "FU_LBL_MAIL_SUBMITTRIGGER_1":
                                    // The ten send-trigger keys are numbered _1 to _10 without
                                    // zero padding, like the address keys above.
                                    SSConstLanguage.LanguageData.FuLblMailSubmitTrigger1 = strValue;
                                    break;
                                case "FU_LBL_MAIL_SUBMITTRIGGER_2":
                                    SSConstLanguage.LanguageData.FuLblMailSubmitTrigger2 = strValue;
                                    break;
                                case "FU_LBL_MAIL_SUBMITTRIGGER_3":
                                    SSConstLanguage.LanguageData.FuLblMailSubmitTrigger3 = strValue;
                                    break;
                                case "FU_LBL_MAIL_SUBMITTRIGGER_4":
                                    SSConstLanguage.LanguageData.FuLblMailSubmitTrigger4 = strValue;
                                    break;
                                case "FU_LBL_MAIL_SUBMITTRIGGER_5":
                                    SSConstLanguage.LanguageData.FuLblMailSubmitTrigger5 = strValue;
                                    break;
                                case "FU_LBL_MAIL_SUBMITTRIGGER_6":
                                    SSConstLanguage.LanguageData.FuLblMailSubmitTrigger6 = strValue;
                                    break;
                                case "FU_LBL_MAIL_SUBMITTRIGGER_7":
                                    SSConstLanguage.LanguageData.FuLblMailSubmitTrigger7 = strValue;
                                    break;
                                case "FU_LBL_MAIL_SUBMITTRIGGER_8":
                                    SSConstLanguage.LanguageData.FuLblMailSubmitTrigger8 = strValue;
                                    break;
                                case "FU_LBL_MAIL_SUBMITTRIGGER_9":
                                    SSConstLanguage.LanguageData.FuLblMailSubmitTrigger9 = strValue;
                                    break;
                                case "FU_LBL_MAIL_SUBMITTRIGGER_10":
                                    SSConstLanguage.LanguageData.FuLblMailSubmitTrigger10 = strValue;
                                    break;
                                case "FU_LBL_MAIL_SEND_TEST":
                                    SSConstLanguage.LanguageData.FuLblMailSendTest = strValue;
                                    break;
                                case "FU_BTN_MAIL_SEND":
                                    // This key uses FU_BTN instead of FU_LBL and fills
                                    // FuBtnMailSend.
                                    SSConstLanguage.LanguageData.FuBtnMailSend = strValue;
                                    break;
                                case "FU_LBL_MAIL_SEND_COMMENT1":
                                    SSConstLanguage.LanguageData.FuLblMailSendComment1 = strValue;
                                    break;
                                case "FU_LBL_MAIL_SEND_COMMENT_SOFT1":
                                    SSConstLanguage.LanguageData.FuLblMailSendCommentSoft1 = strValue;
                                    break;
                                case "FU_LBL_MAIL_SUBMITTRIGGER_NORMAL_CALL":
                                    // Each send-trigger event has its own caption: calls and their
                                    // receipt for the normal, priority and urgent levels, unlock
                                    // and restore notices, failures, restarts, storage errors and
                                    // supervision states.
                                    SSConstLanguage.LanguageData.FuLblMailSubmitTriggerNormalCall = strValue;
                                    break;
                                case "FU_LBL_MAIL_SUBMITTRIGGER_NORMAL_CALL_RECV":
                                    SSConstLanguage.LanguageData.FuLblMailSubmitTriggerNormalCallRecv = strValue;
                                    break;
                                case "FU_LBL_MAIL_SUBMITTRIGGER_PRIORITY_CALL":
                                    SSConstLanguage.LanguageData.FuLblMailSubmitTriggerPriorityCall = strValue;
                                    break;
                                case "FU_LBL_MAIL_SUBMITTRIGGER_PRIORITY_CALL_RECV":
                                    SSConstLanguage.LanguageData.FuLblMailSubmitTriggerPriorityCallRecv = strValue;
                                    break;
                                case "FU_LBL_MAIL_SUBMITTRIGGER_URGENT_CALL":
                                    SSConstLanguage.LanguageData.FuLblMailSubmitTriggerUrgentCall = strValue;
                                    break;
                                case "FU_LBL_MAIL_SUBMITTRIGGER_URGENT_CALL_RECV":
                                    SSConstLanguage.LanguageData.FuLblMailSubmitTriggerUrgentCallRecv = strValue;
                                    break;
                                case "FU_LBL_MAIL_SUBMITTRIGGER_UNLOCK_STATE_NOTIFY":
                                    SSConstLanguage.LanguageData.FuLblMailSubmitTriggerUnlockStateNotify = strValue;
                                    break;
                                case "FU_LBL_MAIL_SUBMITTRIGGER_RESTORED_NOTIFY_LIGHT":
                                    SSConstLanguage.LanguageData.FuLblMailSubmitTriggerRestoredNotifyLight = strValue;
                                    break;
                                case "FU_LBL_MAIL_SUBMITTRIGGER_RESTORED_NOTIFY_TOILET":
                                    SSConstLanguage.LanguageData.FuLblMailSubmitTriggerRestoredNotifyToilet = strValue;
                                    break;
                                case "FU_LBL_MAIL_SUBMITTRIGGER_CALL_FAIL":
                                    SSConstLanguage.LanguageData.FuLblMailSubmitTriggerCallFail = strValue;
                                    break;
                                case "FU_LBL_MAIL_SUBMITTRIGGER_DATALINK_ERROR":
                                    SSConstLanguage.LanguageData.FuLblMailSubmitTriggerDataLinkError = strValue;
                                    break;
                                case "FU_LBL_MAIL_SUBMITTRIGGER_DEVICE_RESTART":
                                    SSConstLanguage.LanguageData.FuLblMailSubmitTriggerDeviceRestart = strValue;
                                    break;
                                case "FU_LBL_MAIL_SUBMITTRIGGER_APP_RESTART":
                                    SSConstLanguage.LanguageData.FuLblMailSubmitTriggerAppRestart = strValue;
                                    break;
                                case "FU_LBL_MAIL_SUBMITTRIGGER_SD_CARD_ERROR":
                                    SSConstLanguage.LanguageData.FuLblMailSubmitTriggerSdCardError = strValue;
                                    break;
                                case "FU_LBL_MAIL_SUBMITTRIGGER_STORAGE_ERROR":
                                    SSConstLanguage.LanguageData.FuLblMailSubmitTriggerStorageError = strValue;
                                    break;
                                case "FU_LBL_MAIL_SUBMITTRIGGER_REC_FULL":
                                    SSConstLanguage.LanguageData.FuLblMailSubmitTriggerRecFull = strValue;
                                    break;
                                case "FU_LBL_MAIL_SUBMITTRIGGER_LINE_SUPERVISION_NORMAL":
                                    SSConstLanguage.LanguageData.FuLblMailSubmitTriggerLineSupervisionNormal = strValue;
                                    break;
                                case "FU_LBL_MAIL_SUBMITTRIGGER_LINE_SUPERVISION_ABNORMAL":
                                    SSConstLanguage.LanguageData.FuLblMailSubmitTriggerLineSupervisionAbnormal = strValue;
                                    break;
                                case "FU_LBL_MAIL_SUBMITTRIGGER_FAILURE_SUPERVISION_NORMAL":
                                    SSConstLanguage.LanguageData.FuLblMailSubmitTriggerFailureSupervisionNormal = strValue;
                                    break;
                                case "FU_LBL_MAIL_SUBMITTRIGGER_FAILURE_SUPERVISION_ABNORMAL":
                                    SSConstLanguage.LanguageData.FuLblMailSubmitTriggerFailureSupervisionAbnormal = strValue;
                                    break;
                                case "FU_LBL_MAIL_SEND_LOG_SETTING":
                                    SSConstLanguage.LanguageData.FuLblMailSendLogSetting = strValue;
                                    break;
                                case "FU_LBL_MAIL_SUBMITTRIGGER_SEND_LOG":
                                    SSConstLanguage.LanguageData.FuLblMailSubmitTriggerSendLog = strValue;
                                    break;
                                case "FU_LBL_MAIL_SUBMITTRIGGER_SEND_LOG_TIME":
                                    SSConstLanguage.LanguageData.FuLblMailSubmitTriggerSendLogTime = strValue;
                                    break;
                                case "FU_LBL_MAIL_SUBMITTRIGGER_SEND_LOG_INTERVAL":
                                    SSConstLanguage.LanguageData.FuLblMailSubmitTriggerSendLogInterval = strValue;
                                    break;
                                case "FU_LBL_MAIL_SEND_LOG_SUBJECT":
                                    SSConstLanguage.LanguageData.FuLblMailSendLogSubject = strValue;
                                    break;
                                case "FU_LBL_MAIL_SUBMITTRIGGER_CHAR_CODE":
                                    SSConstLanguage.LanguageData.FuLblMailSubmitTriggerCharCode = strValue;
                                    break;
                                case "FU_LBL_MAIL_SUBMITTRIGGER_SUBJECT":
                                    SSConstLanguage.LanguageData.FuLblMailSubmitTriggerSubject = strValue;
                                    break;
                                case "FU_LBL_MAIL_OTHER":
                                    // The key FU_LBL_MAIL_OTHER fills FuLblMailOhter; search for
                                    // that spelling when tracing it.
                                    SSConstLanguage.LanguageData.FuLblMailOhter = strValue;
                                    break;
                                case "FU_LBL_MAIL_OTHER_CHAR_CODE":
                                    SSConstLanguage.LanguageData.FuLblMailOtherCharCode = strValue;
                                    break;
                                case "FU_LBL_MAIL_OTHER_FILE_ATTACH":
                                    SSConstLanguage.LanguageData.FuLblMailOtherFileAttach = strValue;
                                    break;
                                case "FU_LBL_MAIL_OTHER_FILE_ATTACH_YES":
                                    SSConstLanguage.LanguageData.FuLblMailOtherFileAttachYes = strValue;
                                    break;
                                case "FU_LBL_MAIL_OTHER_FILE_ATTACH_NO":
                                    SSConstLanguage.LanguageData.FuLblMailOtherFileAttachNo = strValue;
                                    break;
                                case "FU_LBL_MAIL_OTHER_FILE_ATTACH_ATTENTION":
                                    SSConstLanguage.LanguageData.FuLblMailOtherFileAttachAttention = strValue;
                                    break;
                                case "FU_LBL_MAIL_OTHER_ATTACH_FILE_NAME":
                                    SSConstLanguage.LanguageData.FuLblMailOtherAttachFileName = strValue;
                                    break;
                                case "FU_LBL_MAIL_OTHER_ONLY_DOORPHONE_WITH_CAMERA":
                                    SSConstLanguage.LanguageData.FuLblMailOtherOnlyDoorPhoneWithCamera = strValue;
                                    break;
                                case "FU_LBL_CGI_USE_CGI":
                                    // The CGI captions are a heading plus use and not-use choices.
                                    SSConstLanguage.LanguageData.FuLblCgiUseCgi = strValue;
                                    break;
                                case "FU_LBL_CGI_RDO_USE":
                                    SSConstLanguage.LanguageData.FuLblCgiRdoUse = strValue;
                                    break;
                                case "FU_LBL_CGI_RDO_NOT_USE":
                                    SSConstLanguage.LanguageData.FuLblCgiRdoNotUse = strValue;
                                    break;
                                case "FU_LBL_SIF_USE_SIF":
                                    // The SIF captions begin here: use settings, transfer notes,
                                    // consecutive number, program type, addresses, port, SSL,
                                    // connection method, send trigger and interval, and ini file
                                    // labels.
                                    SSConstLanguage.LanguageData.FuLblSifUseSif = strValue;
                                    break;
                                case "FU_LBL_SIF_USE_SIP_URI_FORMAT":
                                    // The SIP_URI_FORMAT key fills FuLblSifUseSifUriFormat.
                                    SSConstLanguage.LanguageData.FuLblSifUseSifUriFormat = strValue;
                                    break;
                                case "FU_LBL_SIF_RDO_USE":
                                    SSConstLanguage.LanguageData.FuLblSifRdoUse = strValue;
                                    break;
                                case "FU_LBL_SIF_RDO_NOT_USE":
                                    SSConstLanguage.LanguageData.FuLblSifRdoNotUse = strValue;
                                    break;
                                case "FU_LBL_SIF_TRANS_SETTING":
                                    SSConstLanguage.LanguageData.FuLblSifTransSetting = strValue;
                                    break;
                                case "FU_LBL_SIF_TRANS_SETTING_NOTES_1":
                                    SSConstLanguage.LanguageData.FuLblSifTransSettingNotes1 = strValue;
                                    break;
                                case "FU_LBL_SIF_TRANS_SETTING_NOTES_2":
                                    SSConstLanguage.LanguageData.FuLblSifTransSettingNotes2 = strValue;
                                    break;
                                case "FU_LBL_SIF_TRANS_SETTING_NOTES_3":
                                    SSConstLanguage.LanguageData.FuLblSifTransSettingNotes3 = strValue;
                                    break;
                                case "FU_LBL_SIF_TRANS_SETTING_NOTES_4":
                                    SSConstLanguage.LanguageData.FuLblSifTransSettingNotes4 = strValue;
                                    break;
                                case "FU_LBL_SIF_TRANS_SETTING_NOTES_5":
                                    SSConstLanguage.LanguageData.FuLblSifTransSettingNotes5 = strValue;
                                    break;
                                case "FU_LBL_SIF_TRANS_SETTING_NOTES_6":
                                    SSConstLanguage.LanguageData.FuLblSifTransSettingNotes6 = strValue;
                                    break;
                                case "FU_LBL_SIF_TRANS_SETTING_NOTES_7":
                                    SSConstLanguage.LanguageData.FuLblSifTransSettingNotes7 = strValue;
                                    break;
                                case "FU_LBL_SIF_SEND_COMMENT_SOFT_NOTES_8":
                                    // The eighth SIF note uses the key
                                    // FU_LBL_SIF_SEND_COMMENT_SOFT_NOTES_8, not
                                    // TRANS_SETTING_NOTES_8, and fills
                                    // FuLblSifSendCommentSoftNotes8.
                                    SSConstLanguage.LanguageData.FuLblSifSendCommentSoftNotes8 = strValue;
                                    break;
                                case "FU_LBL_SIF_CONSECUTIVE_NO":
                                    SSConstLanguage.LanguageData.FuLblSifConsecutiveNo = strValue;
                                    break;
                                case "FU_LBL_SIF_PROGRAM_TYPE":
                                    SSConstLanguage.LanguageData.FuLblSifProgramType = strValue;
                                    break;
                                case "FU_LBL_SIF_IPV4":
                                    SSConstLanguage.LanguageData.FuLblSifIpv4 = strValue;
                                    break;
                                case "FU_LBL_SIF_IPV4_RANGE":
                                    SSConstLanguage.LanguageData.FuLblSifIpv4Range = strValue;
                                    break;
                                case "FU_LBL_SIF_IPV6":
                                    SSConstLanguage.LanguageData.FuLblSifIpv6 = strValue;
                                    break;
                                case "FU_LBL_SIF_PORT_NO":
                                    SSConstLanguage.LanguageData.FuLblSifPortNo = strValue;
                                    break;
                                case "FU_LBL_SIF_PORT_NO_RANGE":
                                    SSConstLanguage.LanguageData.FuLblSifPortNoRange = strValue;
                                    break;
                                case "FU_LBL_SIF_SSL":
                                    SSConstLanguage.LanguageData.FuLblSifSsl = strValue;
                                    break;
                                case "FU_LBL_SIF_CONNECTION_METHOD":
                                    SSConstLanguage.LanguageData.FuLblSifConnectionMethod = strValue;
                                    break;
                                case "FU_LBL_SIF_SEND_TRIGGER":
                                    SSConstLanguage.LanguageData.FuLblSifSendTrigger = strValue;
                                    break;
                                case "FU_LBL_SIF_SEND_TRIGGER_2":
                                    SSConstLanguage.LanguageData.FuLblSifSendTrigger2 = strValue;
                                    break;
                                case "FU_LBL_SIF_SEND_INTERVAL":
                                    SSConstLanguage.LanguageData.FuLblSifSendInterval = strValue;
                                    break;
                                case "FU_LBL_SIF_RDO_TIME_UNIT_SEC":
                                    SSConstLanguage.LanguageData.FuLblSifRdoTimeUnitSec = strValue;
                                    break;
                                case "FU_LBL_SIF_RDO_TIME_UNIT_MIN":
                                    SSConstLanguage.LanguageData.FuLblSifRdoTimeUnitMin = strValue;
                                    break;
                                case "FU_LBL_SIF_TIME_UNIT_SEC":
                                    // The RDO_TIME_UNIT keys above and these plain TIME_UNIT keys
                                    // are separate captions with separate properties, so each pair
                                    // must be in the file for its own labels to be filled.
                                    SSConstLanguage.LanguageData.FuLblSifTimeUnitSec = strValue;
                                    break;
                                case "FU_LBL_SIF_TIME_UNIT_MIN":
                                    SSConstLanguage.LanguageData.FuLblSifTimeUnitMin = strValue;
                                    break;
                                case "FU_LBL_SIF_INI_FILE_TITLE":
                                    SSConstLanguage.LanguageData.FuLblSifIniFileTitle = strValue;
                                    break;
                                case "FU_LBL_SIF_INI":
                                    SSConstLanguage.LanguageData.FuLblSifIni = strValue;
                                    break;
                                case "FU_LBL_SIF_CONFINI":
                                    SSConstLanguage.LanguageData.FuLblSifConfIni = strValue;
                                    break;
                                case "FU_LBL_SIF_INI_NOTE":
                                    SSConstLanguage.LanguageData.FuLblSifIniNote = strValue;
                                    break;
                                case "FU_LBL_SIF_MEMORY_ERROR":
                                    SSConstLanguage.LanguageData.FuLblSifMemoryError = strValue;
                                    break;
                                case "FU_LBL_REC_MODE":
                                    // The recording captions begin here: mode, supervision
                                    // triggers, channel, overwrite, divide and auto-stop times,
                                    // manual control, additional recording and schedule.
                                    SSConstLanguage.LanguageData.FuLblRecMode = strValue;
                                    break;
                                case "FU_LBL_REC_MODE_RDO_NONE":
                                    SSConstLanguage.LanguageData.FuLblRecModeRdoNone = strValue;
                                    break;
                                case "FU_LBL_REC_MODE_RDO_NORMAL":
                                    SSConstLanguage.LanguageData.FuLblRecModeRdoNormal = strValue;
                                    break;
                                case "FU_LBL_REC_MODE_RDO_CONTINUOUS":
                                    SSConstLanguage.LanguageData.FuLblRecModeRdoContinuous = strValue;
                                    break;
                                case "FU_LBL_REC_SUPERVISION_TRIGGER":
                                    SSConstLanguage.LanguageData.FuLblRecSupervisionTrigger = strValue;
                                    break;
                                case "FU_LBL_REC_SUPERVISION_TRIGGER_CHB_CALL_SEND":
                                    SSConstLanguage.LanguageData.FuLblRecSupervisionTriggerChbCallSend = strValue;
                                    break;
                                case "FU_LBL_REC_SUPERVISION_TRIGGER_CHB_CALL_RECV":
                                    SSConstLanguage.LanguageData.FuLblRecSupervisionTriggerChbCallRecv = strValue;
                                    break;
                                case "FU_LBL_REC_SUPERVISION_TRIGGER_CHB_TALK_START":
                                    SSConstLanguage.LanguageData.FuLblRecSupervisionTriggerChbTalkStart = strValue;
                                    break;
                                case "FU_LBL_REC_SUPERVISION_TRIGGER_CHB_TALKING":
                                    SSConstLanguage.LanguageData.FuLblRecSupervisionTriggerChbTalking = strValue;
                                    break;
                                case "FU_LBL_REC_SUPERVISION_TRIGGER_CHB_MONITORING":
                                    SSConstLanguage.LanguageData.FuLblRecSupervisionTriggerChbMonitoring = strValue;
                                    break;
                                case "FU_LBL_REC_SUPERVISION_TRIGGER_CHB_MONITORED":
                                    SSConstLanguage.LanguageData.FuLblRecSupervisionTriggerChbMonitored = strValue;
                                    break;
                                case "FU_LBL_REC_SUPERVISION_TRIGGER_CHB_SCHEDULING":
                                    SSConstLanguage.LanguageData.FuLblRecSupervisionTriggerChbScheduling = strValue;
                                    break;
                                case "FU_LBL_REC_SUPERVISION_TRIGGER_NOTES":
                                    SSConstLanguage.LanguageData.FuLblRecSupervisionTriggerNotes = strValue;
                                    break;
                                case "FU_LBL_REC_CHANNEL":
                                    SSConstLanguage.LanguageData.FuLblRecChannel = strValue;
                                    break;
                                case "FU_LBL_REC_CHANNEL_RDO_IX":
                                    SSConstLanguage.LanguageData.FuLblRecChannelRdoIx = strValue;
                                    break;
                                case "FU_LBL_REC_CHANNEL_RDO_IP_CAMERA":
                                    SSConstLanguage.LanguageData.FuLblRecChannelRdoIpCamera = strValue;
                                    break;
                                case "FU_LBL_REC_OVERWRITTEN_FUNC":
                                    SSConstLanguage.LanguageData.FuLblRecOverwrittenFunc = strValue;
                                    break;
                                case "FU_LBL_REC_OVERWRITTEN_FUNC_RDO_FORBID":
                                    SSConstLanguage.LanguageData.FuLblRecOverwrittenFuncRdoForbid = strValue;
                                    break;
                                case "FU_LBL_REC_OVERWRITTEN_FUNC_RDO_NOT_FORBID":
                                    SSConstLanguage.LanguageData.FuLblRecOverwrittenFuncRdoNotForbid = strValue;
                                    break;
                                case "FU_LBL_REC_DIVIDETIME":
                                    SSConstLanguage.LanguageData.FuLblRecDivideTime = strValue;
                                    break;
                                case "FU_LBL_REC_AUTOSTOP_TIME":
                                    SSConstLanguage.LanguageData.FuLblRecAutoStopTime = strValue;
                                    break;
                                case "FU_LBL_REC_MANUAL_CONTROL_FUNC":
                                    SSConstLanguage.LanguageData.FuLblRecManualControlFunc = strValue;
                                    break;
                                case "FU_LBL_REC_MANUAL_CONTROL_FUNC_RDO_PERMIT":
                                    SSConstLanguage.LanguageData.FuLblRecManualControlFuncRdoPermit = strValue;
                                    break;
                                case "FU_LBL_REC_MANUAL_CONTROL_FUNC_RDO_NOT_PERMIT":
                                    SSConstLanguage.LanguageData.FuLblRecManualControlFuncRdoNotPermit = strValue;
                                    break;
                                case "FU_LBL_REC_ADD_FUNC":
                                    SSConstLanguage.LanguageData.FuLblRecAddFunc = strValue;
                                    break;
                                case "FU_LBL_REC_ADD_FUNC_RDO_RECORD":
                                    SSConstLanguage.LanguageData.FuLblRecAddFuncRdoRecord = strValue;
                                    break;
                                case "FU_LBL_REC_ADD_FUNC_RDO_NOT_RECORD":
                                    SSConstLanguage.LanguageData.FuLblRecAddFuncRdoNotRecord = strValue;
                                    break;
                                case "FU_LBL_REC_SCHEDULE_SETTING":
                                    SSConstLanguage.LanguageData.FuLblRecScheduleSetting = strValue;
                                    break;
                                case "FU_LBL_REC_WEEKLY_SCHEDULE":
                                    SSConstLanguage.LanguageData.FuLblRecWeeklySchedule = strValue;
                                    break;
                                case "FU_LBL_LOCMES_START_TALK":
                                    // The location-message captions cover talk start, receive key,
                                    // consecutive number, authentication key and message
                                    // selection.
                                    SSConstLanguage.LanguageData.FuLblLocMesStartTalk = strValue;
                                    break;
                                case "FU_LBL_LOCMES_RECEIVE_KEY":
                                    SSConstLanguage.LanguageData.FuLblLocMesReceiveKey = strValue;
                                    break;
                                case "FU_LBL_LOCMES_CONSECUTIVE_NO":
                                    SSConstLanguage.LanguageData.FuLblLocMesConsecutiveNo = strValue;
                                    break;
                                case "FU_LBL_LOCMES_AUTHENTICATION_KEY":
                                    SSConstLanguage.LanguageData.FuLblLocMesAuthenticationKey = strValue;
                                    break;
                                case "FU_LBL_LOCMES_SELECT_MESSAGE":
                                    SSConstLanguage.LanguageData.FuLblLocMesSelectMessage = strValue;
                                    break;
                                case "FU_LBL_CHIME_WEEKLY_SCHEDULE":
                                    // The chime captions cover the weekly and individual
                                    // schedules, start time, sound, the add button and the list
                                    // title.
                                    SSConstLanguage.LanguageData.FuLblChimeWeeklySchedule = strValue;
                                    break;
                                case "FU_LBL_CHIME_INDIVIDUAL_SCHEDULE":
                                    SSConstLanguage.LanguageData.FuLblChimeIndividualSchedule = strValue;
                                    break;
                                case "FU_LBL_CHIME_START_TIME":
                                    SSConstLanguage.LanguageData.FuLblChimeStartTime = strValue;
                                    break;
                                case "FU_LBL_CHIME_SOUND":
                                    SSConstLanguage.LanguageData.FuLblChimeSound = strValue;
                                    break;
                                case "FU_LBL_CHIME_BTN_ADD":
                                    SSConstLanguage.LanguageData.FuLblChimeBtnAdd = strValue;
                                    break;
                                case "FU_LBL_CHIME_INDIVIDUAL_LIST_TITLE":
                                    SSConstLanguage.LanguageData.FuLblChimeIndividualListTitle = strValue;
                                    break;
                                case "FU_LBL_CSR_COUNTRY":
                                    // The certificate request captions hold the subject fields
                                    // from country to common name, the request button and the
                                    // required-field note.
                                    SSConstLanguage.LanguageData.FuLblCsrCountry = strValue;
                                    break;
                                case "FU_LBL_CSR_PREFECTURES":
                                    SSConstLanguage.LanguageData.FuLblCsrPrefectures = strValue;
                                    break;
                                case "FU_LBL_CSR_MUNICIPALITY":
                                    SSConstLanguage.LanguageData.FuLblCsrMunicipality = strValue;
                                    break;
                                case "FU_LBL_CSR_ORGANIZATION":
                                    SSConstLanguage.LanguageData.FuLblCsrOrganization = strValue;
                                    break;
                                case "FU_LBL_CSR_DEPARTMENT":
                                    SSConstLanguage.LanguageData.FuLblCsrDepartment = strValue;
                                    break;
                                case "FU_LBL_CSR_COMMONNAME":
                                    SSConstLanguage.LanguageData.FuLblCsrCommonName = strValue;
                                    break;
                                case "FU_LBL_CSR_BTN_REQUESTFORMATION":
                                    SSConstLanguage.LanguageData.FuLblCsrBtnRequestFormation = strValue;
                                    break;
                                case "FU_LBL_CSR_REQUIRED_NOTES":
                                    SSConstLanguage.LanguageData.FuLblCsrRequiredNotes = strValue;
                                    break;
                                case "FU_LBL_HTTPS_CA_CERTIFICATE":
                                    // The HTTPS captions are the CA certificate, the server
                                    // certificate and a heading.
                                    SSConstLanguage.LanguageData.FuLblHttpsCaCertificate = strValue;
                                    break;
                                case "FU_LBL_HTTPS_SERVER_CERTIFICATE":
                                    SSConstLanguage.LanguageData.FuLblHttpsServerCertificate = strValue;
                                    break;
                                case "FU_LBL_HTTPS":
                                    SSConstLanguage.LanguageData.FuLblHttps = strValue;
                                    break;
                                case "FU_LBL_IEEE802":
                                    // The IEEE802 captions begin here: use setting, attention
                                    // text, EAP method, user name and password, CA and client
                                    // certificates, private key and delete button.
                                    SSConstLanguage.LanguageData.FuLblIeee802 = strValue;
                                    break;
                                case "FU_LBL_IEEE802_SETTING":
                                    SSConstLanguage.LanguageData.FuLblIeee802Setting = strValue;
                                    break;
                                case "FU_LBL_IEEE802_ATTENTION":
                                    SSConstLanguage.LanguageData.FuLblIeee802Attention = strValue;
                                    break;
                                case "FU_LBL_IEEE802_RDO_USE":
                                    SSConstLanguage.LanguageData.FuLblIeee802RdoUse = strValue;
                                    break;
                                case "FU_LBL_IEEE802_RDO_NOT_USE":
                                    SSConstLanguage.LanguageData.FuLblIeee802RdoNotUse = strValue;
                                    break;
                                case "FU_LBL_IEEE802_EAP_SYSTEM":
                                    SSConstLanguage.LanguageData.FuLblIeee802EapSystem = strValue;
                                    break;
                                case "FU_LBL_IEEE802_EAP_SYSTEM_RDO_TLS":
                                    SSConstLanguage.LanguageData.FuLblIeee802EapSystemRdoTls = strValue;
                                    break;
                                case "FU_LBL_IEEE802_EAP_SYSTEM_RDO_PEAP":
                                    SSConstLanguage.LanguageData.FuLblIeee802EapSystemRdoPeap = strValue;
                                    break;
                                case "FU_LBL_IEEE802_EAP_USER_NAME":
                                    SSConstLanguage.LanguageData.FuLblIeee802EapUserName = strValue;
                                    break;
                                case "FU_LBL_IEEE802_EAP_PASSWORD":
                                    SSConstLanguage.LanguageData.FuLblIeee802EapPassword = strValue;
                                    break;
                                case "FU_LBL_IEEE802_CA_AUTHENTICATION":
                                    SSConstLanguage.LanguageData.FuLblIeee802CaAuthentication = strValue;
                                    break;
                                case "FU_LBL_IEEE802_CLIENT_AUTHENTICATION":
                                    SSConstLanguage.LanguageData.FuLblIeee802ClientAuthentication = strValue;
                                    break;
                                case "FU_LBL_IEEE802_CLIENT_PRIVATE_KEY":
                                    SSConstLanguage.LanguageData.FuLblIeee802ClientPrivateKey = strValue;
                                    break;
                                case "FU_LBL_IEEE802_BTN_DELETE":
                                    SSConstLanguage.LanguageData.FuLblIeee802BtnDelete = strValue;
                                    break;

                                case "FU_LBL_SCREEN_MODE":
                                    // The screen-mode captions cover the mode choice and the
                                    // normal-mode top screen choices.
                                    SSConstLanguage.LanguageData.FuLblScreenMode = strValue;
                                    break;
                                case "FU_LBL_SCREEN_MODE_SETTING":
                                    SSConstLanguage.LanguageData.FuLblScreenModeSetting = strValue;
                                    break;
                                case "FU_LBL_SCREEN_MODE_RDO_NORMAL":
                                    SSConstLanguage.LanguageData.FuLblScreenModeRdoNormal = strValue;
                                    break;
                                case "FU_LBL_SCREEN_MODE_RDO_RECEPTION":
                                    SSConstLanguage.LanguageData.FuLblScreenModeRdoReception = strValue;
                                    break;
                                case "FU_LBL_NORMAL_MODE_SETTING":
                                    SSConstLanguage.LanguageData.FuLblNormalModeSetting = strValue;
                                    break;
                                case "FU_LBL_SCREEN_TOP":
                                    SSConstLanguage.LanguageData.FuLblScreenTop = strValue;
                                    break;
                                case "FU_LBL_SCREEN_TOP_RDO_1":
                                    SSConstLanguage.LanguageData.FuLblScreenTopRdo1 = strValue;
                                    break;
                                case "FU_LBL_SCREEN_TOP_RDO_2":
                                    SSConstLanguage.LanguageData.FuLblScreenTopRdo2 = strValue;
                                    break;
                                case "FU_LBL_RECEIPT_MODE_SETTING":
                                    // The reception-screen captions begin here: color, layout,
                                    // company name and greeting text with their font settings,
                                    // images, button functions, guide names and call refusal.
                                    SSConstLanguage.LanguageData.FuLblReceiptModeSetting = strValue;
                                    break;
                                case "FU_LBL_RECEIPT_SCREEN_COLOR":
                                    SSConstLanguage.LanguageData.FuLblReceiptScreenColor = strValue;
                                    break;
                                case "FU_LBL_RECEIPT_SCREEN_COLOR_RDO_WHITE":
                                    SSConstLanguage.LanguageData.FuLblReceiptScreenColorRdoWhite = strValue;
                                    break;
                                case "FU_LBL_RECEIPT_SCREEN_COLOR_RDO_BLACK":
                                    SSConstLanguage.LanguageData.FuLblReceiptScreenColorRdoBlack = strValue;
                                    break;
                                case "FU_LBL_RECEIPT_SCREEN_LAYOUT":
                                    SSConstLanguage.LanguageData.FuLblReceiptScreenLayout = strValue;
                                    break;
                                case "FU_LBL_RECEIPT_SCREEN_LAYOUT_RDO_1":
                                    SSConstLanguage.LanguageData.FuLblReceiptScreenLayoutRdo1 = strValue;
                                    break;
                                case "FU_LBL_RECEIPT_SCREEN_LAYOUT_RDO_2":
                                    SSConstLanguage.LanguageData.FuLblReceiptScreenLayoutRdo2 = strValue;
                                    break;
                                case "FU_LBL_RECEIPT_SCREEN_LAYOUT_RDO_3":
                                    SSConstLanguage.LanguageData.FuLblReceiptScreenLayoutRdo3 = strValue;
                                    break;
                                case "FU_LBL_RECEIPT_COMPANY_NAME_SPACE":
                                    SSConstLanguage.LanguageData.FuLblReceiptCompanyNameSpace = strValue;
                                    break;
                                case "FU_LBL_RECEIPT_COMPANY_INPUT_TEXT":
                                    // The company and greeting input-text keys fill
                                    // FuLblCompanyReceiptInputText and
                                    // FuLblGreetingReceiptInputText, with the word order swapped
                                    // from the key.
                                    SSConstLanguage.LanguageData.FuLblCompanyReceiptInputText = strValue;
                                    break;
                                case "FU_LBL_RECEIPT_NAME_TEXT_RANGE":
                                    SSConstLanguage.LanguageData.FuLblReceiptNameTextRange = strValue;
                                    break;
                                case "FU_LBL_RECEIPT_FONT_SIZE":
                                    SSConstLanguage.LanguageData.FuLblReceiptFontSize = strValue;
                                    break;
                                case "FU_LBL_RECEIPT_FONT_SIZE_RENGE":
                                    // Keys spelled RENGE in the file, here and in the greeting
                                    // font size, fill properties ending in Range.
                                    SSConstLanguage.LanguageData.FuLblReceiptFontSizeRange = strValue;
                                    break;
                                case "FU_LBL_RECEIPT_FONT_WEIGHT":
                                    SSConstLanguage.LanguageData.FuLblReceiptFontWeight = strValue;
                                    break;
                                case "FU_LBL_RECEIPT_FONT_WEIGHT_RDO_NORMAL":
                                    SSConstLanguage.LanguageData.FuLblReceiptFontWeightRdoNormal = strValue;
                                    break;
                                case "FU_LBL_RECEIPT_FONT_WEIGHT_RDO_BOLD":
                                    SSConstLanguage.LanguageData.FuLblReceiptFontWeightRdoBold = strValue;
                                    break;
                                case "FU_LBL_RECEIPT_FONT_COLOR":
                                    SSConstLanguage.LanguageData.FuLblReceiptFontColor = strValue;
                                    break;
                                case "FU_LBL_RECEIPT_FONT_COLOR_RDO_1":
                                    SSConstLanguage.LanguageData.FuLblReceiptFontColorRdo1 = strValue;
                                    break;
                                case "FU_LBL_RECEIPT_FONT_COLOR_RDO_2":
                                    SSConstLanguage.LanguageData.FuLblReceiptFontColorRdo2 = strValue;
                                    break;
                                case "FU_LBL_RECEIPT_GREETING_SPACE":
                                    SSConstLanguage.LanguageData.FuLblReceiptGreetingSpace = strValue;
                                    break;
                                case "FU_LBL_RECEIPT_GREETING_INPUT_TEXT":
                                    SSConstLanguage.LanguageData.FuLblGreetingReceiptInputText = strValue;
                                    break;
                                case "FU_LBL_RECEIPT_GREETING_TEXT_RANGE":
                                    SSConstLanguage.LanguageData.FuLblReceiptGreetingTextRange = strValue;
                                    break;
                                case "FU_LBL_RECEIPT_GREETING_FONT_SIZE_RENGE":
                                    SSConstLanguage.LanguageData.FuLblReceiptGreetingFontSizeRange = strValue;
                                    break;
                                case "FU_LBL_RECEIPT_IMAGE":
                                    SSConstLanguage.LanguageData.FuLblReceiptImage = strValue;
                                    break;
                                case "FU_LBL_RECEIPT_IMAGE_1":
                                    SSConstLanguage.LanguageData.FuLblReceiptImage1 = strValue;
                                    break;
                                case "FU_LBL_RECEIPT_IMAGE_2":
                                    SSConstLanguage.LanguageData.FuLblReceiptImage2 = strValue;
                                    break;
                                case "FU_LBL_RECEIPT_IMAGE_SPACE":
                                    SSConstLanguage.LanguageData.FuLblReceiptImageSpace = strValue;
                                    break;
                                case "FU_LBL_RECEIPT_CHB_DELETE":
                                    SSConstLanguage.LanguageData.FuLblReceiptChbDelete = strValue;
                                    break;
                                case "FU_LBL_RECEIPT_BUTTON_FUNC":
                                    SSConstLanguage.LanguageData.FuLblReceiptButtonFunc = strValue;
                                    break;
                                case "FU_LBL_RECEIPT_BUTTON_FUNC_1":
                                    SSConstLanguage.LanguageData.FuLblReceiptButtonFunc1 = strValue;
                                    break;
                                case "FU_LBL_RECEIPT_BUTTON_FUNC_2":
                                    SSConstLanguage.LanguageData.FuLblReceiptButtonFunc2 = strValue;
                                    break;
                                case "FU_LBL_RECEIPT_BUTTON_FUNC_3":
                                    SSConstLanguage.LanguageData.FuLblReceiptButtonFunc3 = strValue;
                                    break;
                                case "FU_LBL_RECEIPT_BUTTON_FUNC_4":
                                    SSConstLanguage.LanguageData.FuLblReceiptButtonFunc4 = strValue;
                                    break;
                                case "FU_LBL_RECEIPT_GENERAL_GUIDE_NAME":
                                    SSConstLanguage.LanguageData.FuLblReceiptGeneralGuideName = strValue;
                                    break;
                                case "FU_LBL_RECEIPT_NAME_SELECT_NAME":
                                    SSConstLanguage.LanguageData.FuLblReceiptNameSelectName = strValue;
                                    break;
                                case "FU_LBL_RECEIPT_LIST_SELECT_NAME":
                                    SSConstLanguage.LanguageData.FuLblReceiptListSelectName = strValue;
                                    break;
                                case "FU_LBL_RECEIPT_NUMBER_NAME":
                                    SSConstLanguage.LanguageData.FuLblReceiptNumberName = strValue;
                                    break;
                                case "FU_LBL_RECEIPT_GENERAL_GUIDE_GROUP":
                                    SSConstLanguage.LanguageData.FuLblReceiptGeneralGuideGroup = strValue;
                                    break;
                                case "FU_LBL_RECEIPT_BTN_SELECT_GROUP_NO":
                                    SSConstLanguage.LanguageData.FuLblReceiptBtnSelectGroupNo = strValue;
                                    break;
                                case "FU_LBL_RECEIPT_CALL_REFUSE_SETTING":
                                    SSConstLanguage.LanguageData.FuLblReceiptCallRefuseSetting = strValue;
                                    break;
                                case "FU_LBL_RECEIPT_CALL_REFUSE_SETTING_ENABLE":
                                    SSConstLanguage.LanguageData.FuLblReceiptCallRefuseSettingEnable = strValue;
                                    break;
                                case "FU_LBL_RECEIPT_CALL_REFUSE_SETTING_DISABLE":
                                    SSConstLanguage.LanguageData.FuLblReceiptCallRefuseSettingDisable = strValue;
                                    break;
                                case "FU_LBL_RECEIPT_IMAGE_DELETE_NOTES":
                                    SSConstLanguage.LanguageData.FuLblReceiptImageDeleteNotes = strValue;
                                    break;

                                case "FU_LBL_TOILETLINK_TERMINAL":
                                    // The toilet-link captions cover terminal, consecutive number,
                                    // channel, addresses, delete, indicator, contact output
                                    // number, talk-connected function and recovery.
                                    SSConstLanguage.LanguageData.FuLblToiletLinkTerminal = strValue;
                                    break;
                                case "FU_LBL_TOILETLINK_CONSECUTIVE_NO":
                                    SSConstLanguage.LanguageData.FuLblToiletLinkConsecutiveNo = strValue;
                                    break;
                                case "FU_LBL_TOILETLINK_CHANNEL":
                                    SSConstLanguage.LanguageData.FuLblToiletLinkChannel = strValue;
                                    break;
                                case "FU_LBL_TOILETLINK_ADDRESS_IPV4":
                                    SSConstLanguage.LanguageData.FuLblToiletLinkAddressIpv4 = strValue;
                                    break;
                                case "FU_LBL_TOILETLINK_ADDRESS_IPV6":
                                    SSConstLanguage.LanguageData.FuLblToiletLinkAddressIpv6 = strValue;
                                    break;
                                case "FU_LBL_TOILETLINK_DELETE":
                                    SSConstLanguage.LanguageData.FuLblToiletLinkDelete = strValue;
                                    break;
                                case "FU_LBL_TOILETLINK_INDICATOR":
                                    SSConstLanguage.LanguageData.FuLblToiletLinkIndicator = strValue;
                                    break;
                                case "FU_LBL_TOILETLINK_CONTACT_OUT_NO":
                                    SSConstLanguage.LanguageData.FuLblToiletLinkContactOutNo = strValue;
                                    break;
                                case "FU_LBL_TOILETLINK_TALK_CONNECTED_FUNC":
                                    SSConstLanguage.LanguageData.FuLblToiletLinkTalkConnectedFunc = strValue;
                                    break;
                                case "FU_LBL_TOILETLINK_TALK_CONNECTED_FUNC_RDO_YES":
                                    SSConstLanguage.LanguageData.FuLblToiletLinkTalkConnectedFuncRdoYes = strValue;
                                    break;
                                case "FU_LBL_TOILETLINK_TALK_CONNECTED_FUNC_RDO_NO":
                                    SSConstLanguage.LanguageData.FuLblToiletLinkTalkConnectedFuncRdoNo = strValue;
                                    break;
                                case "FU_LBL_TOILETLINK_RECOVERY":
                                    SSConstLanguage.LanguageData.FuLblToiletLinkRecovery = strValue;
                                    break;
                                case "FU_LBL_TOILETLINK_RECOVERY_RDO_LOCAL":
                                    SSConstLanguage.LanguageData.FuLblToiletLinkRecoveryRdoLocal = strValue;
                                    break;
                                case "FU_LBL_TOILETLINK_RECOVERY_RDO_CALL":
                                    SSConstLanguage.LanguageData.FuLblToiletLinkRecoveryRdoCall = strValue;
                                    break;

                            //時間設定
                                case "TS_LBL_ABSENCE_TRANSFER":
                                    // Keys starting with TS_ fill the time-settings captions for
                                    // absence transfer, delay transfer, scheduled transfer and
                                    // lock.
                                    SSConstLanguage.LanguageData.TsLblAbsenceTransfer = strValue;
                                    break;
                                case "TS_LBL_ABSENCE_CONSECUTIVE_NO":
                                    SSConstLanguage.LanguageData.TsLblAbsenceConsecutiveNo = strValue;
                                    break;
                                case "TS_LBL_ABSENCE_TRANS_TERM_NO":
                                    SSConstLanguage.LanguageData.TsLblAbsenceTransTermNo = strValue;
                                    break;
                                case "TS_LBL_ABSENCE_RE_TRANS_TERM_NO":
                                    SSConstLanguage.LanguageData.TsLblAbsenceReTransTermNo = strValue;
                                    break;
                                case "TS_LBL_ABSENCE_TRANSFER_DST":
                                    SSConstLanguage.LanguageData.TsLblAbsenceTransferDst = strValue;
                                    break;
                                case "TS_LBL_DELAY_TRANSFER":
                                    SSConstLanguage.LanguageData.TsLblDelayTransfer = strValue;
                                    break;
                                case "TS_LBL_DELAY_TIME":
                                    SSConstLanguage.LanguageData.TsLblDelayTime = strValue;
                                    break;
                                case "TS_LBL_DELAY_TIME_RANGE":
                                    SSConstLanguage.LanguageData.TsLblDelayTimeRange = strValue;
                                    break;
                                case "TS_LBL_DELAY_TRANSFER_DST_TERM_NO":
                                    SSConstLanguage.LanguageData.TsLblDelayTransferDstTermNo = strValue;
                                    break;
                                case "TS_LBL_DELAY_RE_TRANSFER_DST_TERM_NO":
                                    SSConstLanguage.LanguageData.TsLblDelayReTransferDstTermNo = strValue;
                                    break;
                                case "TS_LBL_DELAY_TRANSFER_DST":
                                    SSConstLanguage.LanguageData.TsLblDelayTransferDst = strValue;
                                    break;

                                case "TS_LBL_DELAY_CONSECUTIVE_NO":
                                    // The delay consecutive number key sits after the other delay
                                    // keys and fills TsLblDelayConsecutiveNo.
                                    SSConstLanguage.LanguageData.TsLblDelayConsecutiveNo = strValue;
                                    break;
                                case "TS_LBL_SCHEDULE_TRANSFER":
                                    SSConstLanguage.LanguageData.TsLblScheduleTransfer = strValue;
                                    break;
                                case "TS_LBL_SCHEDULE_TRANSFER_DST_TERM_NO":
                                    SSConstLanguage.LanguageData.TsLblScheduleTransferDstTermNo = strValue;
                                    break;
                                case "TS_LBL_SCHEDULE_RE_TRANSFER_DST_TERM_NO":
                                    SSConstLanguage.LanguageData.TsLblScheduleReTransferDstTermNo = strValue;
                                    break;
                                case "TS_LBL_SCHEDULE_START_TIME":
                                    SSConstLanguage.LanguageData.TsLblScheduleStartTime = strValue;
                                    break;
                                case "TS_LBL_SCHEDULE_END_TIME":
                                    SSConstLanguage.LanguageData.TsLblScheduleEndTime = strValue;
                                    break;
                                case "TS_LBL_SCHEDULE_WEEK":
                                    SSConstLanguage.LanguageData.TsLblScheduleWeek = strValue;
                                    break;
                                case "TS_LBL_SCHEDULE_INDIVIDUAL":
                                    SSConstLanguage.LanguageData.TsLblScheduleIndividual = strValue;
                                    break;
                                case "TS_LBL_SCHEDULE_INDIVIDUAL_BTN_ADD":
                                    SSConstLanguage.LanguageData.TsLblScheduleIndividualBtnAdd = strValue;
                                    break;
                                case "TS_LBL_SCHEDULE_INDIVIDUAL_LIST_TITLE":
                                    SSConstLanguage.LanguageData.TsLblScheduleIndividualListTitle = strValue;
                                    break;
                                case "TS_LBL_LOCK_LOCK":
                                    SSConstLanguage.LanguageData.TsLblLockLock = strValue;
                                    break;

                            //発信操作ボタン
                                case "DS_LBL_SHORT_BUTTON_NO":
                                    // Keys starting with DS_LBL_SHORT_ fill the outgoing-operation
                                    // button captions: button number and name, function choices,
                                    // priority, group, file, camera, terminal, output time, secure
                                    // communication and option relay.
                                    SSConstLanguage.LanguageData.DsLblShortButtonNo = strValue;
                                    break;
                                case "DS_LBL_SHORT_BUTTON_NAME":
                                    SSConstLanguage.LanguageData.DsLblShortButtonName = strValue;
                                    break;
                                case "DS_LBL_SHORT_SELECT_FUNCTION":
                                    SSConstLanguage.LanguageData.DsLblShortSelectFunction = strValue;
                                    break;
                                case "DS_LBL_SHORT_RDO_FUNCTION_NONE":
                                    SSConstLanguage.LanguageData.DsLblShortRdoFunctionNone = strValue;
                                    break;
                                case "DS_LBL_SHORT_RDO_INDIVIDUAL_CALL":
                                    SSConstLanguage.LanguageData.DsLblShortRdoIndividualCall = strValue;
                                    break;
                                case "DS_LBL_SHORT_RDO_GROUP_CALL":
                                    SSConstLanguage.LanguageData.DsLblShortRdoGroupCall = strValue;
                                    break;
                                case "DS_LBL_SHORT_RDO_GROUP_PAGING":
                                    SSConstLanguage.LanguageData.DsLblShortRdoGroupPaging = strValue;
                                    break;
                                case "DS_LBL_SHORT_RDO_ALL_PAGING":
                                    SSConstLanguage.LanguageData.DsLblShortRdoAllPaging = strValue;
                                    break;
                                case "DS_LBL_SHORT_RDO_MESSAGE_PAGING":
                                    SSConstLanguage.LanguageData.DsLblShortRdoMessagePaging = strValue;
                                    break;
                                case "DS_LBL_SHORT_RDO_ALL_MESSAGE_PAGING":
                                    SSConstLanguage.LanguageData.DsLblShortRdoAllMessagePaging = strValue;
                                    break;
                                case "DS_LBL_SHORT_RDO_MONITORING":
                                    SSConstLanguage.LanguageData.DsLblShortRdoMonitoring = strValue;
                                    break;
                                case "DS_LBL_SHORT_RDO_NW_CAMERA_MONITORING":
                                    SSConstLanguage.LanguageData.DsLblShortRdoNwCameraMonitoring = strValue;
                                    break;
                                case "DS_LBL_SHORT_RDO_SCAN_MONITORING":
                                    SSConstLanguage.LanguageData.DsLblShortRdoScanMonitoring = strValue;
                                    break;
                                case "DS_LBL_SHORT_RDO_OPTION_RELAY":
                                    SSConstLanguage.LanguageData.DsLblShortRdoOptionRelay = strValue;
                                    break;
                                case "DS_LBL_SHORT_PRIORITY":
                                    SSConstLanguage.LanguageData.DsLblShortPriority = strValue;
                                    break;
                                case "DS_LBL_SHORT_GROUP_NO":
                                    SSConstLanguage.LanguageData.DsLblShortGroupNo = strValue;
                                    break;
                                case "DS_LBL_SHORT_FILE_NAME":
                                    SSConstLanguage.LanguageData.DsLblShortFileName = strValue;
                                    break;
                                case "DS_LBL_SHORT_RINGING_COUNT":
                                    SSConstLanguage.LanguageData.DsLblShortRingingCount = strValue;
                                    break;
                                case "DS_LBL_SHORT_NW_CAMERA":
                                    SSConstLanguage.LanguageData.DsLblShortNwCamera = strValue;
                                    break;
                                case "DS_LBL_SHORT_BTN_SEL_NW_CAMERA":
                                    SSConstLanguage.LanguageData.DsLblShortBtnSelNwCamera = strValue;
                                    break;
                                case "DS_LBL_SHORT_NW_CAMERA_RANGE":
                                    SSConstLanguage.LanguageData.DsLblShortNwCameraRange = strValue;
                                    break;
                                case "DS_LBL_SHORT_SELECT_TERM":
                                    SSConstLanguage.LanguageData.DsLblShortSelectTerm = strValue;
                                    break;
                                case "DS_LBL_SHORT_IP_ADDRESS":
                                    SSConstLanguage.LanguageData.DsLblShortIpAddress = strValue;
                                    break;
                                case "DS_LBL_SHORT_OUTPUT_TIME":
                                    // The output-time captions repeat the zero, millisecond and
                                    // second pattern of the contact-output keys, but under
                                    // separate DsLblShort properties.
                                    SSConstLanguage.LanguageData.DsLblShortOutputTime = strValue;
                                    break;
                                case "DS_LBL_SHORT_OUTPUT_TIME_RDO_ZERO":
                                    SSConstLanguage.LanguageData.DsLblShortOutputTimeRdoZero = strValue;
                                    break;
                                case "DS_LBL_SHORT_OUTPUT_TIME_RDO_MSEC":
                                    SSConstLanguage.LanguageData.DsLblShortOutputTimeRdoMsec = strValue;
                                    break;
                                case "DS_LBL_SHORT_OUTPUT_TIME_RDO_SEC":
                                    SSConstLanguage.LanguageData.DsLblShortOutputTimeRdoSec = strValue;
                                    break;
                                case "DS_LBL_SHORT_OUTPUT_TIME_TEXT":
                                    SSConstLanguage.LanguageData.DsLblShortOutputTimeText = strValue;
                                    break;
                                case "DS_LBL_SHORT_OUTPUT_TIME_RANGE_MSEC":
                                    SSConstLanguage.LanguageData.DsLblShortOutputTimeRangeMsec = strValue;
                                    break;
                                case "DS_LBL_SHORT_OUTPUT_TIME_RANGE_SEC":
                                    SSConstLanguage.LanguageData.DsLblShortOutputTimeRangeSec = strValue;
                                    break;
                                case "DS_LBL_SHORT_SECURE_COMMUNICATION":
                                    // Secure communication has a heading and enable and disable
                                    // captions under its own keys.
                                    SSConstLanguage.LanguageData.DsLblShortSecureCommunication = strValue;
                                    break;
                                case "DS_LBL_SHORT_SECURE_COMMUNICATION_RDO_ENABLE":
                                    SSConstLanguage.LanguageData.DsLblShortSecureCommunicationRdoEnable = strValue;
                                    break;
                                case "DS_LBL_SHORT_SECURE_COMMUNICATION_RDO_DISABLE":
                                    SSConstLanguage.LanguageData.DsLblShortSecureCommunicationRdoDisable = strValue;
                                    break;
                                case "DS_LBL_SHORT_OPTION_RELAY_KEY":
                                    SSConstLanguage.LanguageData.DsLblShortOptionRelayKey = strValue;
                                    break;
                                case "DS_LBL_SHORT_LOCK":
                                    SSConstLanguage.LanguageData.DsLblShortLock = strValue;
                                    break;
                                case "DS_LBL_SHORT_OPTION_RELAY_KEY_NOTES":
                                    SSConstLanguage.LanguageData.DsLblShortOptionRelayKeyNotes = strValue;
                                    break;

                            //通話／Ｉ／Ｆ画面設定
                                case "DS_LBL_PRIVACY_SETTING":
                                    // The privacy captions are a heading, yes and no choices and a
                                    // notes line.
                                    SSConstLanguage.LanguageData.DsLblPrivacySetting = strValue;
                                    break;
                                case "DS_LBL_PRIVACY_SETTING_RDO_YES":
                                    SSConstLanguage.LanguageData.DsLblPrivacySettingRdoYes = strValue;
                                    break;
                                case "DS_LBL_PRIVACY_SETTING_RDO_NO":
                                    SSConstLanguage.LanguageData.DsLblPrivacySettingRdoNo = strValue;
                                    break;
                                case "DS_LBL_PRIVACY_SETTING_NOTES":
                                    SSConstLanguage.LanguageData.DsLblPrivacySettingNotes = strValue;
                                    break;

                            //音量調整
                                case "DS_LBL_SOUNDADJUST_VOLUME":
                                    // The volume captions cover handset, hands-free and pin-jack
                                    // send and receive, external input and output, the IP terminal
                                    // ratio, call and paging volume, and the operation tone.
                                    SSConstLanguage.LanguageData.DsLblSoundAdjustVolume = strValue;
                                    break;
                                case "DS_LBL_SOUNDADJUST_VOLUME_HANDSET_SEND":
                                    SSConstLanguage.LanguageData.DsLblSoundAdjustVolumeHandSetSend = strValue;
                                    break;
                                case "DS_LBL_SOUNDADJUST_VOLUME_HANDSET_RECV":
                                    SSConstLanguage.LanguageData.DsLblSoundAdjustVolumeHandSetRecv = strValue;
                                    break;
                                case "DS_LBL_SOUNDADJUST_VOLUME_HANDSFREE_SEND":
                                    SSConstLanguage.LanguageData.DsLblSoundAdjustVolumeHandsFreeSend = strValue;
                                    break;
                                case "DS_LBL_SOUNDADJUST_VOLUME_HANDSFREE_RECV":
                                    SSConstLanguage.LanguageData.DsLblSoundAdjustVolumeHandsFreeRecv = strValue;
                                    break;
                                case "DS_LBL_SOUNDADJUST_VOLUME_PINJACK_SEND":
                                    SSConstLanguage.LanguageData.DsLblSoundAdjustVolumePinJackSend = strValue;
                                    break;
                                case "DS_LBL_SOUNDADJUST_VOLUME_PINJACK_RECV":
                                    SSConstLanguage.LanguageData.DsLblSoundAdjustVolumePinJackRecv = strValue;
                                    break;
                                case "DS_LBL_SOUNDADJUST_VOLUME_SEND":
                                    SSConstLanguage.LanguageData.DsLblSoundAdjustVolumeSend = strValue;
                                    break;
                                case "DS_LBL_SOUNDADJUST_VOLUME_RECV":
                                    SSConstLanguage.LanguageData.DsLblSoundAdjustVolumeRecv = strValue;
                                    break;
                                case "DS_LBL_SOUNDADJUST_VOLUME_RECV_COMM":
                                    SSConstLanguage.LanguageData.DsLblSoundAdjustVolumeRecvComm = strValue;
                                    break;
                                case "DS_LBL_SOUNDADJUST_VOLUME_EXTERNAL_INPUT":
                                    SSConstLanguage.LanguageData.DsLblSoundAdjustVolumeExternalInput = strValue;
                                    break;
                                case "DS_LBL_SOUNDADJUST_VOLUME_EXTERNAL_OUTPUT":
                                    SSConstLanguage.LanguageData.DsLblSoundAdjustVolumeExternalOutput = strValue;
                                    break;
                                case "DS_LBL_SOUNDADJUST_VOLUME_IP_TERMINAL_RATIO":
                                    SSConstLanguage.LanguageData.DsLblSoundAdjustVolumeIpTerminalRatio = strValue;
                                    break;
                                case "DS_LBL_SOUNDADJUST_VOLUME_CALL":
                                    SSConstLanguage.LanguageData.DsLblSoundAdjustVolumeCall = strValue;
                                    break;
                                case "DS_LBL_SOUNDADJUST_VOLUME_CALL_PAGING":
                                    SSConstLanguage.LanguageData.DsLblSoundAdjustVolumeCallPaging = strValue;
                                    break;
                                case "DS_LBL_SOUNDADJUST_VOLUME_OPERATION_TONE":
                                    SSConstLanguage.LanguageData.DsLblSoundAdjustVolumeOperationTone = strValue;
                                    break;
                                case "DS_LBL_SOUNDADJUST_VOLUME_OPERATION_TONE_RDO_YES":
                                    SSConstLanguage.LanguageData.DsLblSoundAdjustVolumeOperationToneRdoYes = strValue;
                                    break;
                                case "DS_LBL_SOUNDADJUST_VOLUME_OPERATION_TONE_RDO_NO":
                                    SSConstLanguage.LanguageData.DsLblSoundAdjustVolumeOperationToneRdoNo = strValue;
                                    break;
                                case "DS_LBL_SOUNDADJUST_TONE_SETTING":
                                    // The tone captions cover timeout, end, receive and paging
                                    // notices, auto receive, reserve, key reception, error,
                                    // pin-jack connection and the audio and ringtone outputs.
                                    SSConstLanguage.LanguageData.DsLblSoundAdjustToneSetting = strValue;
                                    break;
                                case "DS_LBL_SOUNDADJUST_TONE_TIMEOUT":
                                    SSConstLanguage.LanguageData.DsLblSoundAdjustToneTimeout = strValue;
                                    break;
                                case "DS_LBL_SOUNDADJUST_TONE_END_NOTICE":
                                    SSConstLanguage.LanguageData.DsLblSoundAdjustToneEndNotice = strValue;
                                    break;
                                case "DS_LBL_SOUNDADJUST_TONE_RECEIVE_NOTICE":
                                    SSConstLanguage.LanguageData.DsLblSoundAdjustToneReceiveNotice = strValue;
                                    break;
                                case "DS_LBL_SOUNDADJUST_TONE_PAGING_NOTICE":
                                    SSConstLanguage.LanguageData.DsLblSoundAdjustTonePagingNotice = strValue;
                                    break;
                                case "DS_LBL_SOUNDADJUST_TONE_AUTO_RECEIVE":
                                    SSConstLanguage.LanguageData.DsLblSoundAdjustToneAutoReceive = strValue;
                                    break;
                                case "DS_LBL_SOUNDADJUST_TONE_RESERVE":
                                    SSConstLanguage.LanguageData.DsLblSoundAdjustToneReserve = strValue;
                                    break;
                                case "DS_LBL_SOUNDADJUST_TONE_KEY_RECEPTION_1":
                                    SSConstLanguage.LanguageData.DsLblSoundAdjustToneKeyReception1 = strValue;
                                    break;
                                case "DS_LBL_SOUNDADJUST_TONE_ERROR":
                                    SSConstLanguage.LanguageData.DsLblSoundAdjustToneError = strValue;
                                    break;
                                case "DS_LBL_SOUNDADJUST_TONE_PINJACK_CONNECT":
                                    SSConstLanguage.LanguageData.DsLblSoundAdjustTonePinJackConnect = strValue;
                                    break;
                                case "DS_LBL_SOUNDADJUST_TONE_PINJACK_RDO_MIC":
                                    SSConstLanguage.LanguageData.DsLblSoundAdjustTonePinJackRdoMic = strValue;
                                    break;
                                case "DS_LBL_SOUNDADJUST_TONE_PINJACK_RDO_HEADSET":
                                    SSConstLanguage.LanguageData.DsLblSoundAdjustTonePinJackRdoHeadSet = strValue;
                                    break;
                                case "DS_LBL_SOUNDADJUST_TONE_SEND_SOUND_MIC":
                                    SSConstLanguage.LanguageData.DsLblSoundAdjustToneSendSoundMic = strValue;
                                    break;
                                case "DS_LBL_SOUNDADJUST_TONE_AUDIO_OUTPUT":
                                    SSConstLanguage.LanguageData.DsLblSoundAdjustToneAudioOutput = strValue;
                                    break;
                                case "DS_LBL_SOUNDADJUST_TONE_AUDIO_OUTPUT_NOTES":
                                    SSConstLanguage.LanguageData.DsLblSoundAdjustToneAudioOutputNotes = strValue;
                                    break;
                                case "DS_LBL_SOUNDADJUST_TONE_RINGTONE_OUTPUT":
                                    SSConstLanguage.LanguageData.DsLblSoundAdjustToneRingToneOutput = strValue;
                                    break;

                            //呼制御
                                case "DS_LBL_PHONECALL_MAX_CALL_TIME":
                                    // The call-control captions begin here: maximum call time and
                                    // range, start message and press-to-talk.
                                    SSConstLanguage.LanguageData.DsLblPhoneCallMaxCallTime = strValue;
                                    break;
                                case "DS_LBL_PHONECALL_MAX_CALL_TIME_RANGE":
                                    SSConstLanguage.LanguageData.DsLblPhoneCallMaxCallTimeRange = strValue;
                                    break;
                                case "DS_LBL_PHONECALL_START_MESSAGE":
                                    SSConstLanguage.LanguageData.DsLblPhoneCallStartMessage = strValue;
                                    break;
                                case "DS_LBL_PHONECALL_PRESSTALK":
                                    SSConstLanguage.LanguageData.DsLblPhoneCallPressTalk = strValue;
                                    break;
                                case "DS_LBL_PHONECALL_PRESSTALK_RDO_YES":
                                    SSConstLanguage.LanguageData.DsLblPhoneCallPressTalkRdoYes = strValue;
                                    break;
                                case "DS_LBL_PHONECALL_PRESSTALK_RDO_NO":
                                    SSConstLanguage.LanguageData.DsLblPhoneCallPressTalkRdoNo = strValue;
                                    break;
                                case "DS_LBL_MONITOR_MAX_MONITORING_TIME":
                                    // The monitor captions cover maximum monitoring time with two
                                    // range variants, scan monitoring, change interval, refusal,
                                    // notice tone and the receive LED.
                                    SSConstLanguage.LanguageData.DsLblMonitorMaxMonitoringTime = strValue;
                                    break;
                                case "DS_LBL_MONITOR_MAX_MONITORING_TIME_RANGE":
                                    SSConstLanguage.LanguageData.DsLblMonitorMaxMonitoringTimeRange = strValue;
                                    break;
                                case "DS_LBL_MONITOR_MAX_MONITORING_TIME_RANGE_VER3":
                                    SSConstLanguage.LanguageData.DsLblMonitorMaxMonitoringTimeRangeVer3 = strValue;
                                    break;
                                case "DS_LBL_MONITOR_SCAN_MONITORING":
                                    SSConstLanguage.LanguageData.DsLblMonitorScanMonitoring = strValue;
                                    break;
                                case "DS_LBL_MONITOR_CHANGE_INTERVAL":
                                    SSConstLanguage.LanguageData.DsLblMonitorChangeInterval = strValue;
                                    break;
                                case "DS_LBL_MONITOR_REFUSE_SETTING":
                                    SSConstLanguage.LanguageData.DsLblMonitorRefuseSetting = strValue;
                                    break;
                                case "DS_LBL_MONITOR_REFUSE_RDO_YES":
                                    SSConstLanguage.LanguageData.DsLblMonitorRefuseRdoYes = strValue;
                                    break;
                                case "DS_LBL_MONITOR_REFUSE_RDO_NO":
                                    SSConstLanguage.LanguageData.DsLblMonitorRefuseRdoNo = strValue;
                                    break;
                                case "DS_LBL_MONITOR_NOTICE_TONE":
                                    SSConstLanguage.LanguageData.DsLblMonitorNoticeTone = strValue;
                                    break;
                                case "DS_LBL_MONITOR_RECEIVE_LED":
                                    SSConstLanguage.LanguageData.DsLblMonitorReceiveLed = strValue;
                                    break;
                                case "DS_LBL_MONITOR_RDO_LED_SHOW":
                                    SSConstLanguage.LanguageData.DsLblMonitorRdoLedShow = strValue;
                                    break;
                                case "DS_LBL_MONITOR_RDO_NOT_LED_SHOW":
                                    SSConstLanguage.LanguageData.DsLblMonitorRdoNotLedShow = strValue;
                                    break;

                            //インターホン表示設定
                                case "DS_LBL_INTERDISP_BRIGHTNESS_SETTING":
                                    // The intercom display captions cover brightness, the second
                                    // display source, aspect ratio, time display, status LED and
                                    // keypad visibility.
                                    SSConstLanguage.LanguageData.DsLblInterDispBrightnessSetting = strValue;
                                    break;
                                case "DS_LBL_INTERDISP_2DISPLAY":
                                    SSConstLanguage.LanguageData.DsLblInterDisp2Display = strValue;
                                    break;
                                case "DS_LBL_INTERDISP_2DISPLAY_RDO_IX":
                                    SSConstLanguage.LanguageData.DsLblInterDisp2DisplayRdoIx = strValue;
                                    break;
                                case "DS_LBL_INTERDISP_2DISPLAY_RDO_IP_CAMERA":
                                    SSConstLanguage.LanguageData.DsLblInterDisp2DisplayRdoIpCamera = strValue;
                                    break;
                                case "DS_LBL_INTERDISP_ASPECT_RATIO":
                                    SSConstLanguage.LanguageData.DsLblInterDispAspectRatio = strValue;
                                    break;
                                case "DS_LBL_INTERDISP_ASPECT_RATIO_RDO_4_3":
                                    // The 4_3 and 16_9 keys fill DsLblInterDispAspectRatio4to3 and
                                    // DsLblInterDispAspectRatio16to9, whose names leave out Rdo.
                                    SSConstLanguage.LanguageData.DsLblInterDispAspectRatio4to3 = strValue;
                                    break;
                                case "DS_LBL_INTERDISP_ASPECT_RATIO_RDO_16_9":
                                    SSConstLanguage.LanguageData.DsLblInterDispAspectRatio16to9 = strValue;
                                    break;
                                case "DS_LBL_INTERDISP_TIME_DISPLAY":
                                    SSConstLanguage.LanguageData.DsLblInterDispTimeDisplay = strValue;
                                    break;
                                case "DS_LBL_INTERDISP_NORMAL_TIME_STATUS_LED":
                                    SSConstLanguage.LanguageData.DsLblInterDispNormalTimeStatusLed = strValue;
                                    break;
                                case "DS_LBL_INTERDISP_RDO_TURN_ON":
                                    SSConstLanguage.LanguageData.DsLblInterDispRdoTurnOn = strValue;
                                    break;
                                case "DS_LBL_INTERDISP_RDO_TURN_OFF":
                                    SSConstLanguage.LanguageData.DsLblInterDispRdoTurnOff = strValue;
                                    break;
                                case "DS_LBL_INTERDISP_KEYPAD_DISPLAY":
                                    SSConstLanguage.LanguageData.DsLblInterDispKeyPadDisplay = strValue;
                                    break;
                                case "DS_LBL_INTERDISP_KEYPAD_RDO_SHOW":
                                    SSConstLanguage.LanguageData.DsLblInterDispKeyPadRdoShow = strValue;
                                    break;
                                case "DS_LBL_INTERDISP_KEYPAD_RDO_HIDE":
                                    SSConstLanguage.LanguageData.DsLblInterDispKeyPadRdoHide = strValue;
                                    break;

                            //カメラ
                                case "DS_LBL_CAMERA_VIEW":
                                    // The camera captions cover view, backlight and night
                                    // sensitivity, compensation choices, color adjustments with
                                    // their range, and LED control.
                                    SSConstLanguage.LanguageData.DsLblCameraView = strValue;
                                    break;
                                case "DS_LBL_CAMERA_VIEW_BACKLIGHT":
                                    SSConstLanguage.LanguageData.DsLblCameraViewBackLight = strValue;
                                    break;
                                case "DS_LBL_CAMERA_VIEW_NIGHT_SENSITIVITY":
                                    SSConstLanguage.LanguageData.DsLblCameraViewNightSensitivity = strValue;
                                    break;
                                case "DS_LBL_CAMERA_VIEW_COMPENSATION_RDO_YES":
                                    SSConstLanguage.LanguageData.DsLblCameraViewCompensationRdoYes = strValue;
                                    break;
                                case "DS_LBL_CAMERA_VIEW_COMPENSATION_RDO_NO":
                                    SSConstLanguage.LanguageData.DsLblCameraViewCompensationRdoNo = strValue;
                                    break;
                                case "DS_LBL_CAMERA_COLOR":
                                    SSConstLanguage.LanguageData.DsLblCameraColor = strValue;
                                    break;
                                case "DS_LBL_CAMERA_COLOR_BRIGHTNESS":
                                    SSConstLanguage.LanguageData.DsLblCameraColorBrightness = strValue;
                                    break;
                                case "DS_LBL_CAMERA_COLOR_SHARPNESS":
                                    SSConstLanguage.LanguageData.DsLblCameraColorSharpness = strValue;
                                    break;
                                case "DS_LBL_CAMERA_COLOR_HUE":
                                    SSConstLanguage.LanguageData.DsLblCameraColorHue = strValue;
                                    break;
                                case "DS_LBL_CAMERA_COLOR_RANGE":
                                    SSConstLanguage.LanguageData.DsLblCameraColorRange = strValue;
                                    break;
                                case "DS_LBL_CAMERA_LED":
                                    SSConstLanguage.LanguageData.DsLblCameraLed = strValue;
                                    break;
                                case "DS_LBL_CAMERA_LED_CALLING":
                                    SSConstLanguage.LanguageData.DsLblCameraLedCalling = strValue;
                                    break;
                                case "DS_LBL_CAMERA_LED_MONITORED":
                                    SSConstLanguage.LanguageData.DsLblCameraLedMonitored = strValue;
                                    break;
                                case "DS_LBL_CAMERA_LED_CONTROL_RDO_YES":
                                    SSConstLanguage.LanguageData.DsLblCameraLedControlRdoYes = strValue;
                                    break;
                                case "DS_LBL_CAMERA_LED_CONTROL_RDO_NO":
                                    SSConstLanguage.LanguageData.DsLblCameraLedControlRdoNo = strValue;
                                    break;

                            //解施錠
                                case "DS_LBL_UNLOCK_GROUP_NO":
                                    // The unlock captions are the group number, the key, the
                                    // permit setting and its two choices.
                                    SSConstLanguage.LanguageData.DsLblUnlockGroupNo = strValue;
                                    break;
                                case "DS_LBL_UNLOCK_KEY":
                                    SSConstLanguage.LanguageData.DsLblUnlockKey = strValue;
                                    break;
                                case "DS_LBL_UNLOCK_PERMIT_SETTEING":
                                    // The key is spelled PERMIT_SETTEING in the file and fills
                                    // DsLblUnlockPermitSetting.
                                    SSConstLanguage.LanguageData.DsLblUnlockPermitSetting = strValue;
                                    break;
                                case "DS_LBL_UNLOCK_RDO_PERMIT":
                                    SSConstLanguage.LanguageData.DsLblUnlockRdoPermit = strValue;
                                    break;
                                case "DS_LBL_UNLOCK_RDO_NOT_PERMIT":
                                    SSConstLanguage.LanguageData.DsLblUnlockRdoNotPermit = strValue;
                                    break;
                            //監視機能
                                case "DS_LBL_SUPERVISION_LINE_SETTING":
                                    // The supervision captions cover the line and failure
                                    // settings, their start times and two notes.
                                    SSConstLanguage.LanguageData.DsLblSupervisionLineSetting = strValue;
                                    break;
                                case "DS_LBL_SUPERVISION_LINE_START_TIME":
                                    SSConstLanguage.LanguageData.DsLblSupervisionLineStartTime = strValue;
                                    break;
                                case "DS_LBL_SUPERVISION_FAILURE_SETTING":
                                    SSConstLanguage.LanguageData.DsLblSupervisionFailureSetting = strValue;
                                    break;
                                case "DS_LBL_SUPERVISION_FAILURE_START_TIME":
                                    SSConstLanguage.LanguageData.DsLblSupervisionFailureStartTime = strValue;
                                    break;
                                case "DS_LBL_SUPERVISION_SETTING_NOTES":
                                    SSConstLanguage.LanguageData.DsLblSupervisionSettingNotes = strValue;
                                    break;
                                case "DS_LBL_SUPERVISION_START_TIME_NOTES":
                                    SSConstLanguage.LanguageData.DsLblSupervisionStartTimeNotes = strValue;
                                    break;

                            //メンテナンス
                                case "ME_LBL_FW_BTN_UPDATE":
                                    // The maintenance captions cover the firmware update and
                                    // initialize buttons and the syslog address and port labels.
                                    SSConstLanguage.LanguageData.MeLblFwBtnUpdate = strValue;
                                    break;
                                case "ME_LBL_INIT_BTN_INIT":
                                    SSConstLanguage.LanguageData.MeLblInitBtnInit = strValue;
                                    break;
                                case "ME_LBL_INIT_BTN_INIT_UER_SETTING":
                                    // The key is spelled INIT_UER_SETTING and fills
                                    // MeLblInitBtnInitUserSetting.
                                    SSConstLanguage.LanguageData.MeLblInitBtnInitUserSetting = strValue;
                                    break;
                                case "ME_LBL_SYSLOG_IPV4":
                                    SSConstLanguage.LanguageData.MeLblSyslogIpv4 = strValue;
                                    break;
                                case "ME_LBL_SYSLOG_IPV6":
                                    SSConstLanguage.LanguageData.MeLblSyslogIpv6 = strValue;
                                    break;
                                case "ME_LBL_SYSLOG_IPV6_RANGE":
                                    SSConstLanguage.LanguageData.MeLblSyslogIpv6Range = strValue;
                                    break;
                                case "ME_LBL_SYSLOG_PORT":
                                    SSConstLanguage.LanguageData.MeLblSyslogPort = strValue;
                                    break;

                                // Any key without a case, including the empty key from a DETAIL
                                // element that lacks KEYNAME, is logged and skipped. Reading then
                                // continues with the next node, so an unknown key never stops the
                                // load.
                                default:
                                    // The log line gives this method's name and shows the key in
                                    // brackets, so an empty key appears as [].
                                    SSCommon.WriteLog("Error::LanguageCommon::" + MethodBase.GetCurrentMethod().Name + "::strKey=[" + strKey + "] Nothing");

                                    break ;

                            }
                        }
                    }
                }
                // Reached only after Read returns false at the end of the document. True means the
                // file was read to its end, not that every caption property received a value.
                ret = true ;

            }
            catch (Exception ex)
            {
                // Concatenating the exception writes its full ToString text, including the message
                // and stack trace, to the log under this method's name.
                SSCommon.WriteLog("Error::LanguageCommon::" + MethodBase.GetCurrentMethod().Name + "::" + ex);
                // Captions assigned before the failure stay in LanguageData, because nothing here
                // rolls them back.
                ret = false;
                // A throw without an operand rethrows the same exception with its original stack
                // trace, so the caller has to handle it. The return below is never reached on this
                // path.
                throw;
            }
            // Returns true after a full read. The not-found case has already returned false
            // further up.
            return ret;
        }
    }
}
