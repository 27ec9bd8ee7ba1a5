/*
 * Chooses the editor for one configuration-grid column by matching the column's key name against a
 * fixed set of setting keys. Most keys pass a prepared ComboBoxItems list, together with the key,
 * to SetCellDataMap. The rest fill a drop-down-list ComboBox with raw values and install it as
 * that column's Editor, found by indexing Cols with the same key. A key that matches no case
 * changes nothing. Any exception is logged through SSCommon.MessageError and then rethrown to the
 * caller. The EN symbol defined on this line is visible only inside this source file.
 */
#define EN
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using SupportTool.Commons;
using SupportTool.ConfigFiles;

namespace SupportTool.Controls
{
    public partial class SystemConfigGrid : C1FlexGrid
    {
        /// <summary>
        /// Sets the column combo box.
        /// </summary>
        /// <param name="tstrKeyName">Name of the TSTR key.</param>
        private void SetColComboBox(string tstrKeyName)
        {
            // The whole dispatch sits in one try block. A failure from a Cols lookup, a list
            // property or SetCellDataMap therefore reaches the single logging handler at the end.
            try
            {
                // A new ComboBox is built on every call, so each column that receives an editor
                // gets its own instance and item list. It is attached to the grid only in the
                // branches that assign Cols[tstrKeyName].Editor.
                ComboBox cboItem = new ComboBox();
                // DropDownList stops the user from typing free text, so this editor only offers
                // entries that were placed in Items.
                cboItem.DropDownStyle = ComboBoxStyle.DropDownList;

                // A C# switch on a string matches ordinally and case-sensitively. Each label must
                // therefore equal the column key character for character, including punctuation
                // such as the dot in FU_SECURITY_IEEE802.1X. Consecutive labels with no statements
                // between them share the next body.
                switch (tstrKeyName)
                {
                    // Data-map branches hand a whole ComboBoxItems collection plus the key to
                    // SetCellDataMap. The Editor branches instead copy the values into cboItem
                    // themselves.
                    case "BI_NTP_USE_FLAG":

                        SetCellDataMap(ComboBoxItems.YesOrNo, tstrKeyName);
                        break;

                    // The time-zone key gets its own BaseTimeZoneList rather than one of the
                    // shared two-choice lists.
                    case "BI_TIMEZONE_VER2":

                        SetCellDataMap(ComboBoxItems.BaseTimeZoneList, tstrKeyName);
                        break;

                    // Uses the same YesOrNo list as BI_NTP_USE_FLAG above.
                    case "BI_SUMMERTIME_FLAG":

                        SetCellDataMap(ComboBoxItems.YesOrNo, tstrKeyName);
                        break;

                    // EnableOrDisable is a different ComboBoxItems member from MakeEnableOrDisable
                    // and UseEnableOrDisable, which other keys use. Swapping them changes which
                    // list a column receives.
                    case "BI_SYSTEM_EXTEND_MODE":

                        SetCellDataMap(ComboBoxItems.EnableOrDisable, tstrKeyName);
                        break;

                    // This NTP flag uses the NtpUse list, not the YesOrNo list given to
                    // BI_NTP_USE_FLAG, so the two flags can offer different choices.
                    case "NE_NTP_USE_FLAG":

                        SetCellDataMap(ComboBoxItems.NtpUse, tstrKeyName);
                        break;

                    case "NE_IP_VERSION":

                        SetCellDataMap(ComboBoxItems.IPAddressVersion, tstrKeyName);
                        break;

                    // This branch fills cboItem directly. ToArray turns OneToTen into an array
                    // that AddRange accepts, and the items are appended in that array's order.
                    case "NE_SIP_INBOUND_DTMF_TIMEOUT":

                        cboItem.Items.AddRange(ComboBoxItems.OneToTen.ToArray());
                        // Assigning Editor replaces whatever editor the column had. From then on
                        // the grid edits cells in that column through this ComboBox.
                        Cols[tstrKeyName].Editor = cboItem;
                        break;

                    // NE_PBX_CONNECT_TYPE is mapped to the SipServerType list.
                    case "NE_PBX_CONNECT_TYPE":

                        SetCellDataMap(ComboBoxItems.SipServerType, tstrKeyName);
                        break;
                    // NE_SIP_HEALTCH_CHECK_TIMER gets the HealthCheckTimer list as a data map, not
                    // as a plain ComboBox editor.
                    case "NE_SIP_HEALTCH_CHECK_TIMER":

                        SetCellDataMap(ComboBoxItems.HealthCheckTimer, tstrKeyName);
                        break;

                    // The three encoder keys share one body and the same VideoEncorder list.
                    case "NE_VIDEO_1_ENCODER":
                    case "NE_VIDEO_2_ENCODER":
                    case "NE_PICTURE_DELIVERY_ONVIF_ENCODER":

                        SetCellDataMap(ComboBoxItems.VideoEncorder, tstrKeyName);
                        break;

                    case "NE_VIDEO_1_DISPLAY":

                        SetCellDataMap(ComboBoxItems.EnableOrDisable, tstrKeyName);
                        break;

                    // Four H264 quality keys share the VideoH264 data map. The matching JPEG
                    // quality keys below use a plain one-to-ten editor instead.
                    case "NE_VIDEO_1_H264_QUALTIY":
                    case "NE_VIDEO_2_H264_QUALTIY":
                    case "NE_PICTURE_DELIVERY_H264_QUALTIY":
                    case "NE_PICTURE_DELIVERY_ONVIF_H264_QUALTIY":

                        SetCellDataMap(ComboBoxItems.VideoH264, tstrKeyName);
                        break;

                    // JPEG quality uses a raw ComboBox of OneToTen values, not a data map. Note
                    // that NE_PICTURE_DELIVERY_JPEG_QUALTIY has no label here, so that key changes
                    // nothing.
                    case "NE_VIDEO_1_JPEG_QUALTIY":
                    case "NE_VIDEO_2_JPEG_QUALTIY":
                    case "NE_PICTURE_DELIVERY_ONVIF_JPEG_QUALTIY":

                        cboItem.Items.AddRange(ComboBoxItems.OneToTen.ToArray());
                        Cols[tstrKeyName].Editor = cboItem;
                        break;
                    // Both picture-delivery use flags take the MakeEnableOrDisable list.
                    case "NE_PICTURE_DELIVERY_USE":
                    case "NE_PICTURE_DELIVERY_ONVIF_USE":

                        SetCellDataMap(ComboBoxItems.MakeEnableOrDisable, tstrKeyName);
                        break;

                    // Only the ONVIF picture-delivery resolution key has a case here; it is mapped
                    // to VideoResolution.
                    case "NE_PICTURE_DELIVERY_ONVIF_RESOLUTION":

                        SetCellDataMap(ComboBoxItems.VideoResolution, tstrKeyName);
                        break;

                    // Both frame-rate keys share the PictureDeliveryFramerate values as editor
                    // items.
                    case "NE_PICTURE_DELIVERY_FRAMERATE":
                    case "NE_PICTURE_DELIVERY_ONVIF_FRAMERATE":

                        cboItem.Items.AddRange(ComboBoxItems.PictureDeliveryFramerate.ToArray());
                        Cols[tstrKeyName].Editor = cboItem;
                        break;

                    // The two bitrate keys use different lists: PictureDeliveryBitrate here, and
                    // VideoBitrateVer3 for the ONVIF key below.
                    case "NE_PICTURE_DELIVERY_BITRATE":

                        cboItem.Items.AddRange(ComboBoxItems.PictureDeliveryBitrate.ToArray());
                        Cols[tstrKeyName].Editor = cboItem;
                        break;

                    case "NE_PICTURE_DELIVERY_ONVIF_BITRATE":

                        cboItem.Items.AddRange(ComboBoxItems.VideoBitrateVer3.ToArray());
                        Cols[tstrKeyName].Editor = cboItem;
                        break;

                    // The door-phone and interphone VMS-type keys share the VideoVmsType list.
                    case "NE_VIDEO_VMS_TYPE_DOORPHONE":
                    case "NE_VIDEO_VMS_TYPE_INTERPHONE":
                        SetCellDataMap(ComboBoxItems.VideoVmsType, tstrKeyName);
                        break;

                    // Dual stream and distortion correction share UseEnableOrDisable, the same
                    // list used for CA_TOF_SENSOR_FUNC and the TS transfer flags.
                    case "NE_VIDEO_DUAL_STREAM":
                    case "NE_VIDEO_DISTORTION_CORRECTION":
                        SetCellDataMap(ComboBoxItems.UseEnableOrDisable, tstrKeyName);
                        break;
                    // RTP send interval and the two packet-count keys that follow each use their
                    // own value list as raw ComboBox items.
                    case "NE_RTP_SEND_INTERVAL":

                        cboItem.Items.AddRange(ComboBoxItems.RtpSendInterval.ToArray());
                        Cols[tstrKeyName].Editor = cboItem;
                        break;
                    case "NE_PLAY_START_ACCUMELATION_PKT":

                        cboItem.Items.AddRange(ComboBoxItems.PrayStartPacket.ToArray());
                        Cols[tstrKeyName].Editor = cboItem;
                        break;
                    case "NE_MAX_ACCUMELATION_PKT":

                        cboItem.Items.AddRange(ComboBoxItems.MaxPacket.ToArray());
                        Cols[tstrKeyName].Editor = cboItem;
                        break;
                    case "NE_VLAN_PRIORITY":

                        // VlanPriority values go into a plain editor, while NE_VLAN_SETTING below
                        // is a data map of EnableOrDisable.
                        cboItem.Items.AddRange(ComboBoxItems.VlanPriority.ToArray());
                        Cols[tstrKeyName].Editor = cboItem;
                        break;
                    case "NE_VLAN_SETTING":
                        SetCellDataMap(ComboBoxItems.EnableOrDisable, tstrKeyName);
                        break;
                    // All six contact-input polarity keys fall into one body with the MakeOrBreak
                    // list.
                    case "CU_CONTACT_INPUT_1_PORARITY":
                    case "CU_CONTACT_INPUT_2_PORARITY":
                    case "CU_CONTACT_INPUT_3_PORARITY":
                    case "CU_CONTACT_INPUT_4_PORARITY":
                    case "CU_CONTACT_INPUT_5_PORARITY":
                    case "CU_CONTACT_INPUT_6_PORARITY":

                        SetCellDataMap(ComboBoxItems.MakeOrBreak, tstrKeyName);
                        break;

                    // The TOF sensor keys each take a different list: UseEnableOrDisable for the
                    // function, then TofCallDetectInterval and TofCallDetectSensitive.
                    case "CA_TOF_SENSOR_FUNC":

                        SetCellDataMap(ComboBoxItems.UseEnableOrDisable, tstrKeyName);
                        break;

                    case "CA_TOF_CALL_DETECT_INTERVAL":

                        SetCellDataMap(ComboBoxItems.TofCallDetectInterval, tstrKeyName);
                        break;

                    case "CA_TOF_CALL_SENSITIVE":

                        SetCellDataMap(ComboBoxItems.TofCallDetectSensitive, tstrKeyName);
                        break;

                    // Call-priority keys in this group use Priority3. The speed-dial priority keys
                    // further down use Priority4.
                    case "CA_DP_CALL_PRIORITY":

                        SetCellDataMap(ComboBoxItems.Priority3, tstrKeyName);
                        break;

                    // CallRingTime is shared by CA_RING_TIME, CA_CONTACT_INPUT1_CALL_RING_TIME and
                    // CA_CONTACT_INPUT1_TIMER_CHGTIME.
                    case "CA_RING_TIME":

                        SetCellDataMap(ComboBoxItems.CallRingTime, tstrKeyName);
                        break;

                    // CallRingCount is shared by CA_RING_COUNT, CA_RINGING_COUNT and
                    // CA_CONTACT_INPUT1_CALL_RING_COUNT. The PA ringing-count keys use
                    // CallRingCountLimit instead.
                    case "CA_RING_COUNT":

                        SetCellDataMap(ComboBoxItems.CallRingCount, tstrKeyName);
                        break;

                    // CA_AUTO_ANSWER uses OffOrOn, which is a different member from the OnOrOff
                    // list used for FU_SMTP_AUTHENTICATION and TS_PERMISSION_LOCK.
                    case "CA_AUTO_ANSWER":

                        SetCellDataMap(ComboBoxItems.OffOrOn, tstrKeyName);
                        break;

                    case "CA_RINGING_COUNT":

                        SetCellDataMap(ComboBoxItems.CallRingCount, tstrKeyName);
                        break;

                    case "CA_CONTACT_INPUT1_MODE":

                        SetCellDataMap(ComboBoxItems.CallMode, tstrKeyName);
                        break;

                    case "CA_CONTACT_INPUT1_CALL_RING_TIME":

                        SetCellDataMap(ComboBoxItems.CallRingTime, tstrKeyName);
                        break;

                    case "CA_CONTACT_INPUT1_CALL_RING_COUNT":

                        SetCellDataMap(ComboBoxItems.CallRingCount, tstrKeyName);
                        break;

                    // Group-number keys get a plain one-to-ten editor, while the matching priority
                    // keys that follow get the Priority3 data map.
                    case "CA_CONTACT_INPUT1_DST_GRUP_GRP":

                        cboItem.Items.AddRange(ComboBoxItems.OneToTen.ToArray());
                        Cols[tstrKeyName].Editor = cboItem;
                        break;

                    case "CA_CONTACT_INPUT1_DST_GRUP_PRI":

                        SetCellDataMap(ComboBoxItems.Priority3, tstrKeyName);
                        break;

                    case "CA_CONTACT_INPUT1_TIMER_CHG_GRP":

                        cboItem.Items.AddRange(ComboBoxItems.OneToTen.ToArray());
                        Cols[tstrKeyName].Editor = cboItem;
                        break;

                    case "CA_CONTACT_INPUT1_TIMER_CHG_PRI":

                        SetCellDataMap(ComboBoxItems.Priority3, tstrKeyName);
                        break;

                    case "CA_CONTACT_INPUT1_TIMER_CHGTIME":

                        SetCellDataMap(ComboBoxItems.CallRingTime, tstrKeyName);
                        break;

                    #region PA

                    // PA_URGENT_CALL_FUNC uses EnableOrDisable, whereas PA_PAGING_LOCK uses
                    // MakeEnableOrDisable.
                    case "PA_URGENT_CALL_FUNC":
                        SetCellDataMap(ComboBoxItems.EnableOrDisable, tstrKeyName);
                        break;

                    case "PA_PAGING_LOCK":
                        SetCellDataMap(ComboBoxItems.MakeEnableOrDisable, tstrKeyName);
                        break;

                    // The four contact-input target keys share the PagingPoint list.
                    case "PA_CONTACT_INPUT1_DST_TARGET":
                    case "PA_CONTACT_INPUT2_DST_TARGET":
                    case "PA_CONTACT_INPUT3_DST_TARGET":
                    case "PA_CONTACT_INPUT4_DST_TARGET":
                        SetCellDataMap(ComboBoxItems.PagingPoint, tstrKeyName);
                        break;

                    case "PA_CONTACT_INPUT1_DST_PRIORITY":
                    case "PA_CONTACT_INPUT2_DST_PRIORITY":
                    case "PA_CONTACT_INPUT3_DST_PRIORITY":
                    case "PA_CONTACT_INPUT4_DST_PRIORITY":
                        // This list comes from calling SSCommon.DeletePriority3ComboList on every
                        // pass, not from a ComboBoxItems member. SetCellDataMap receives whatever
                        // that call returns at the time.
                        SetCellDataMap(SSCommon.DeletePriority3ComboList(), tstrKeyName);
                        break;

                    // The four PA ringing-count keys use CallRingCountLimit, not the CallRingCount
                    // list of the CA keys.
                    case "PA_CONTACT_INPUT1_DST_RINGING_COUNT":
                    case "PA_CONTACT_INPUT2_DST_RINGING_COUNT":
                    case "PA_CONTACT_INPUT3_DST_RINGING_COUNT":
                    case "PA_CONTACT_INPUT4_DST_RINGING_COUNT":
                        SetCellDataMap(ComboBoxItems.CallRingCountLimit, tstrKeyName);
                        break;

                    #endregion

                    #region FU

                    // The output time-select key is mapped to OutputTimeSelect, while the output
                    // time itself below gets its values as raw editor items.
                    case "FU_CONTACT_OUTPUT_1_TIME_SEL":

                        SetCellDataMap(ComboBoxItems.OutputTimeSelect, tstrKeyName);
                        break;

                    case "FU_CONTACT_OUTPUT_1_TIME":

                        cboItem.Items.AddRange(ComboBoxItems.OutputTime.ToArray());
                        Cols[tstrKeyName].Editor = cboItem;
                        break;

                    // FU_CONTACT_OUTPUT_1_USE is mapped to the OutputUse list.
                    case "FU_CONTACT_OUTPUT_1_USE":
                        SetCellDataMap(ComboBoxItems.OutputUse, tstrKeyName);
                        break;
                    // The braces give each of these two cases its own scope. That lets both
                    // declare a local named objList; without the braces the names would clash,
                    // because all cases of a switch share one declaration space.
                    case "FU_DP_CONTACT_INPUT1_DST_GRUP_NO":
                        {
                            // An ArrayList is built inline here instead of taking a ComboBoxItems
                            // member.
                            ArrayList objList = new ArrayList();

                            // The loop runs for intCnt = 1, 2, …, 10, so ten entries are added.
                            // They are boxed Int32 values, not strings, so the ComboBox shows them
                            // through ToString and its selected item is an int.
                            for (int intCnt = 1; intCnt <= 10; intCnt++)
                                objList.Add(intCnt);

                            // ArrayList.ToArray returns an object array, which AddRange takes
                            // directly.
                            cboItem.Items.AddRange(objList.ToArray());
                            Cols[tstrKeyName].Editor = cboItem;
                            break;
                        }
                    // Builds the same 1-to-10 list of integers as the DP group-number case above,
                    // for the IP key.
                    case "FU_IP_CONTACT_INPUT1_DST_GRUP_NO":
                        {
                            ArrayList objList = new ArrayList();

                            for (int intCnt = 1; intCnt <= 10; intCnt++)
                                objList.Add(intCnt);

                            cboItem.Items.AddRange(objList.ToArray());
                            Cols[tstrKeyName].Editor = cboItem;
                            break;
                        }
                    // The DP and IP group-priority keys share the Priority3 data map.
                    case "FU_DP_CONTACT_INPUT1_DST_GRUP_PRI":
                    case "FU_IP_CONTACT_INPUT1_DST_GRUP_PRI":
                        SetCellDataMap(ComboBoxItems.Priority3, tstrKeyName);
                        break;

                    // The tone kind uses the DefaultSound list and the sound time uses
                    // CallSoundTypeCall.
                    case "FU_CALL_TONE_KIND":
                        SetCellDataMap(ComboBoxItems.DefaultSound, tstrKeyName);
                        break;

                    case "FU_CALL_SOUND_TIME":
                        SetCellDataMap(ComboBoxItems.CallSoundTypeCall, tstrKeyName);
                        break;

                    case "FU_DP_GENERIC_AMP_PAGING":
                        SetCellDataMap(ComboBoxItems.DpGenericAmpPaging, tstrKeyName);
                        break;

                    // The SMTP settings use three separate lists: SmtpCryptMethod, OnOrOff for
                    // authentication, and SmtpAuthMode.
                    case "FU_SMTP_CRYPT_METHOD":
                        SetCellDataMap(ComboBoxItems.SmtpCryptMethod, tstrKeyName);
                        break;

                    case "FU_SMTP_AUTHENTICATION":

                        SetCellDataMap(ComboBoxItems.OnOrOff, tstrKeyName);
                        break;

                    case "FU_SMTP_AUTH_MODE":

                        SetCellDataMap(ComboBoxItems.SmtpAuthMode, tstrKeyName);
                        break;

                    // Each _RE key reuses the list of its counterpart without the suffix:
                    // OutputTimeSelect here, and DpGenericAmpPaging below.
                    case "FU_CONTACT_OUTPUT_1_TIME_SEL_RE":

                        SetCellDataMap(ComboBoxItems.OutputTimeSelect, tstrKeyName);
                        break;

                    case "FU_DP_GENERIC_AMP_PAGING_RE":

                        SetCellDataMap(ComboBoxItems.DpGenericAmpPaging, tstrKeyName);
                        break;

                    // FU_RECEIPT_ANSWER_REFUSE_SET is mapped to EnableOrDisable.
                    case "FU_RECEIPT_ANSWER_REFUSE_SET":

                        SetCellDataMap(ComboBoxItems.EnableOrDisable, tstrKeyName);
                        break;

                    //Email file attachment Settings
                    case "FU_EMAIL_FILE_ATTACH":
                    //CGI 
                    case "FU_USE_CGI":
                    // Automatic log transfer
                    case "FU_PERIODIC_SEND_LOG_1":
                    // Together with FU_EMAIL_FILE_ATTACH and FU_USE_CGI, these ten log keys form
                    // twelve labels that share the MakeEnableOrDisable map.
                    case "FU_PERIODIC_SEND_LOG_2":
                    case "FU_PERIODIC_SEND_LOG_3":
                    case "FU_PERIODIC_SEND_LOG_4":
                    case "FU_PERIODIC_SEND_LOG_5":
                    case "FU_PERIODIC_SEND_LOG_6":
                    case "FU_PERIODIC_SEND_LOG_7":
                    case "FU_PERIODIC_SEND_LOG_8":
                    case "FU_PERIODIC_SEND_LOG_9":
                    case "FU_PERIODIC_SEND_LOG_10":
                        SetCellDataMap(ComboBoxItems.MakeEnableOrDisable, tstrKeyName);
                        break;

                    // Each of the ten destination-address interval keys gets the
                    // AddressSendInterval list.
                    case "FU_DST_EMAIL_ADDR_1_SEND_INTERVAL":
                    case "FU_DST_EMAIL_ADDR_2_SEND_INTERVAL":
                    case "FU_DST_EMAIL_ADDR_3_SEND_INTERVAL":
                    case "FU_DST_EMAIL_ADDR_4_SEND_INTERVAL":
                    case "FU_DST_EMAIL_ADDR_5_SEND_INTERVAL":
                    case "FU_DST_EMAIL_ADDR_6_SEND_INTERVAL":
                    case "FU_DST_EMAIL_ADDR_7_SEND_INTERVAL":
                    case "FU_DST_EMAIL_ADDR_8_SEND_INTERVAL":
                    case "FU_DST_EMAIL_ADDR_9_SEND_INTERVAL":
                    case "FU_DST_EMAIL_ADDR_10_SEND_INTERVAL":

                        SetCellDataMap(ComboBoxItems.AddressSendInterval, tstrKeyName);
                        break;

                    // The ten e-mail send-hour keys share one body that builds a plain ComboBox
                    // editor.
                    case "FU_DST_EMAIL_ADDR_1_SEND_TIME_HOUR":
                    case "FU_DST_EMAIL_ADDR_2_SEND_TIME_HOUR":
                    case "FU_DST_EMAIL_ADDR_3_SEND_TIME_HOUR":
                    case "FU_DST_EMAIL_ADDR_4_SEND_TIME_HOUR":
                    case "FU_DST_EMAIL_ADDR_5_SEND_TIME_HOUR":
                    case "FU_DST_EMAIL_ADDR_6_SEND_TIME_HOUR":
                    case "FU_DST_EMAIL_ADDR_7_SEND_TIME_HOUR":
                    case "FU_DST_EMAIL_ADDR_8_SEND_TIME_HOUR":
                    case "FU_DST_EMAIL_ADDR_9_SEND_TIME_HOUR":
                    case "FU_DST_EMAIL_ADDR_10_SEND_TIME_HOUR":

                        cboItem.Items.AddRange(ComboBoxItems.HourPeriod.ToArray());
                        // If HourPeriod holds an empty string, the first copy is removed so no
                        // blank hour can be picked. For example, a list with one leading blank
                        // followed by hour values ends with only the hour values. Remove takes out
                        // one match only, so a second blank would remain.
                        if (cboItem.Items.Contains(string.Empty)) cboItem.Items.Remove(string.Empty);
                        Cols[tstrKeyName].Editor = cboItem;
                        break;

                    // The ten send-minute keys follow the same pattern with MinutePeriod.
                    case "FU_DST_EMAIL_ADDR_1_SEND_TIME_MINUTE":
                    case "FU_DST_EMAIL_ADDR_2_SEND_TIME_MINUTE":
                    case "FU_DST_EMAIL_ADDR_3_SEND_TIME_MINUTE":
                    case "FU_DST_EMAIL_ADDR_4_SEND_TIME_MINUTE":
                    case "FU_DST_EMAIL_ADDR_5_SEND_TIME_MINUTE":
                    case "FU_DST_EMAIL_ADDR_6_SEND_TIME_MINUTE":
                    case "FU_DST_EMAIL_ADDR_7_SEND_TIME_MINUTE":
                    case "FU_DST_EMAIL_ADDR_8_SEND_TIME_MINUTE":
                    case "FU_DST_EMAIL_ADDR_9_SEND_TIME_MINUTE":
                    case "FU_DST_EMAIL_ADDR_10_SEND_TIME_MINUTE":

                        cboItem.Items.AddRange(ComboBoxItems.MinutePeriod.ToArray());
                        // As with the hours, one empty-string entry, if present, is dropped from
                        // the minute choices before the editor is attached.
                        if (cboItem.Items.Contains(string.Empty)) cboItem.Items.Remove(string.Empty);
                        Cols[tstrKeyName].Editor = cboItem;
                        break;
                    // The IEEE 802.1X switch uses UseEnableOrDisable, and the EAP key below uses
                    // EapSystem.
                    case "FU_SECURITY_IEEE802.1X":
                        SetCellDataMap(ComboBoxItems.UseEnableOrDisable, tstrKeyName);
                        break;

                    case "FU_SECURITY_EAP_SYSTEM":
                        SetCellDataMap(ComboBoxItems.EapSystem, tstrKeyName);
                        break;

                    // The screen keys map to ScreenMode, ScreenModeTop, ScreenColor and
                    // ScreenLayout, one list each.
                    case "FU_SCREEN_MODE":

                        SetCellDataMap(ComboBoxItems.ScreenMode, tstrKeyName);
                        break;

                    case "FU_SCREEN_MODE_TOP":

                        SetCellDataMap(ComboBoxItems.ScreenModeTop, tstrKeyName);
                        break;

                    case "FU_RECEIPT_SCREEN_COLOR":

                        SetCellDataMap(ComboBoxItems.ScreenColor, tstrKeyName);
                        break;

                    case "FU_RECEIPT_SCREEN_LAYOUT":

                        SetCellDataMap(ComboBoxItems.ScreenLayout, tstrKeyName);
                        break;

                    // The company-name and greeting spaces share the FontWeight list here and the
                    // FontColor list below.
                    case "FU_RECEIPT_COMPANYNAME_SPACE_FONT_WEIGHT":
                    case "FU_RECEIPT_GREETING_SPACE_FONT_WEIGHT":

                        SetCellDataMap(ComboBoxItems.FontWeight, tstrKeyName);
                        break;

                    case "FU_RECEIPT_COMPANYNAME_SPACE_FONT_COLOR":
                    case "FU_RECEIPT_GREETING_SPACE_FONT_COLOR":

                        SetCellDataMap(ComboBoxItems.FontColor, tstrKeyName);
                        break;

                    // All four receipt button-function keys share the ReceiptButtonFunc list.
                    case "FU_RECEIPT_BUTTON_FUNC1":
                    case "FU_RECEIPT_BUTTON_FUNC2":
                    case "FU_RECEIPT_BUTTON_FUNC3":
                    case "FU_RECEIPT_BUTTON_FUNC4":
                        SetCellDataMap(ComboBoxItems.ReceiptButtonFunc, tstrKeyName);
                        break;

                    // The toilet channel gets its ToiletChannel values as raw editor items.
                    case "FU_TOILET_CONNECTED_CHANNEL":

                        cboItem.Items.AddRange(ComboBoxItems.ToiletChannel.ToArray());
                        Cols[tstrKeyName].Editor = cboItem;
                        break;

                    case "FU_TOILET_DISPLAY_SET1_OUTPUT_NO_01":
                    case "FU_TOILET_DISPLAY_SET1_OUTPUT_NO_02":
                    case "FU_TOILET_DISPLAY_SET1_OUTPUT_NO_03":

                        // OneToTenBlank is added exactly as given, with no empty-string removal
                        // step, unlike the e-mail time keys.
                        cboItem.Items.AddRange(ComboBoxItems.OneToTenBlank.ToArray());
                        Cols[tstrKeyName].Editor = cboItem;
                        break;

                    case "FU_TOILET_TALK_CONNECTED_FUNC":

                        SetCellDataMap(ComboBoxItems.MakeEnableOrDisable, tstrKeyName);
                        break;

                    // FU_TOILET_RECOVERY is mapped to the ToiletRecovery list.
                    case "FU_TOILET_RECOVERY":
                        SetCellDataMap(ComboBoxItems.ToiletRecovery, tstrKeyName);
                        break;

                    #endregion

                    #region TS

                    // The three transfer flags share UseEnableOrDisable, while the permission lock
                    // uses OnOrOff.
                    case "TS_CALL_REPORT_TRANSFER":
                    case "TS_DELAY_TRANSFER":
                    case "TS_ABSENCE_TRANSFER":

                        SetCellDataMap(ComboBoxItems.UseEnableOrDisable, tstrKeyName);
                        break;

                    case "TS_PERMISSION_LOCK":

                        SetCellDataMap(ComboBoxItems.OnOrOff, tstrKeyName);
                        break;

                    #endregion

                    #region DS

                    // Buttons 1 to 6 each have a mode key, which maps to SpeedDialMode, and a lock
                    // key, which maps to LockUnlock.
                    case "DS_SPEEDDIAL_BTN_1_MODE":
                    case "DS_SPEEDDIAL_BTN_2_MODE":
                    case "DS_SPEEDDIAL_BTN_3_MODE":
                    case "DS_SPEEDDIAL_BTN_4_MODE":
                    case "DS_SPEEDDIAL_BTN_5_MODE":
                    case "DS_SPEEDDIAL_BTN_6_MODE":
                        SetCellDataMap(ComboBoxItems.SpeedDialMode, tstrKeyName);
                        break;

                    case "DS_SPEEDDIAL_BTN_1_LOCK":
                    case "DS_SPEEDDIAL_BTN_2_LOCK":
                    case "DS_SPEEDDIAL_BTN_3_LOCK":
                    case "DS_SPEEDDIAL_BTN_4_LOCK":
                    case "DS_SPEEDDIAL_BTN_5_LOCK":
                    case "DS_SPEEDDIAL_BTN_6_LOCK":
                        SetCellDataMap(ComboBoxItems.LockUnlock, tstrKeyName);
                        break;
                    // Thirty-six labels fall through to the single Priority4 call below: PRI,
                    // GRP_PRI, GPA_PRI, APA_PRI, MPA_PRI and AMPA_PRI for buttons 1 to 6. Blank
                    // lines between the labels do not split the group.
                    case "DS_SPEEDDIAL_BTN_1_PRI":
                    case "DS_SPEEDDIAL_BTN_2_PRI":
                    case "DS_SPEEDDIAL_BTN_3_PRI":
                    case "DS_SPEEDDIAL_BTN_4_PRI":
                    case "DS_SPEEDDIAL_BTN_5_PRI":
                    case "DS_SPEEDDIAL_BTN_6_PRI":

                    case "DS_SPEEDDIAL_BTN_1_GRP_PRI":
                    case "DS_SPEEDDIAL_BTN_2_GRP_PRI":
                    case "DS_SPEEDDIAL_BTN_3_GRP_PRI":
                    case "DS_SPEEDDIAL_BTN_4_GRP_PRI":
                    case "DS_SPEEDDIAL_BTN_5_GRP_PRI":
                    case "DS_SPEEDDIAL_BTN_6_GRP_PRI":

                    case "DS_SPEEDDIAL_BTN_1_GPA_PRI":
                    case "DS_SPEEDDIAL_BTN_2_GPA_PRI":
                    case "DS_SPEEDDIAL_BTN_3_GPA_PRI":
                    case "DS_SPEEDDIAL_BTN_4_GPA_PRI":
                    case "DS_SPEEDDIAL_BTN_5_GPA_PRI":
                    case "DS_SPEEDDIAL_BTN_6_GPA_PRI":

                    case "DS_SPEEDDIAL_BTN_1_APA_PRI":
                    case "DS_SPEEDDIAL_BTN_2_APA_PRI":
                    case "DS_SPEEDDIAL_BTN_3_APA_PRI":
                    case "DS_SPEEDDIAL_BTN_4_APA_PRI":
                    case "DS_SPEEDDIAL_BTN_5_APA_PRI":
                    case "DS_SPEEDDIAL_BTN_6_APA_PRI":

                    case "DS_SPEEDDIAL_BTN_1_MPA_PRI":
                    case "DS_SPEEDDIAL_BTN_2_MPA_PRI":
                    case "DS_SPEEDDIAL_BTN_3_MPA_PRI":
                    case "DS_SPEEDDIAL_BTN_4_MPA_PRI":
                    case "DS_SPEEDDIAL_BTN_5_MPA_PRI":
                    case "DS_SPEEDDIAL_BTN_6_MPA_PRI":

                    case "DS_SPEEDDIAL_BTN_1_AMPA_PRI":
                    case "DS_SPEEDDIAL_BTN_2_AMPA_PRI":
                    case "DS_SPEEDDIAL_BTN_3_AMPA_PRI":
                    case "DS_SPEEDDIAL_BTN_4_AMPA_PRI":
                    case "DS_SPEEDDIAL_BTN_5_AMPA_PRI":
                    case "DS_SPEEDDIAL_BTN_6_AMPA_PRI":
                        SetCellDataMap(ComboBoxItems.Priority4, tstrKeyName);
                        break;
                    // The privacy setting uses MakeEnableOrDisable.
                    case "DS_PRIVACY_SETTING":
                        SetCellDataMap(ComboBoxItems.MakeEnableOrDisable, tstrKeyName);
                        break;

                    // Ten send and receive volume keys, for handset, hands-free, pin jack and
                    // external audio, share the SoundVolume editor items.
                    case "DS_SND_SOUND_VOLUME":
                    case "DS_RCV_SOUND_VOLUME":
                    case "DS_HS_SND_SOUND_VOLUME":
                    case "DS_HS_RCV_SOUND_VOLUME":
                    case "DS_HF_SND_SOUND_VOLUME":
                    case "DS_HF_RCV_SOUND_VOLUME":
                    case "DS_PINJACK_SND_SOUND_VOLUME":
                    case "DS_PINJACK_RCV_SOUND_VOLUME":
                    case "DS_EXTERNAL_INPUT_SOUND_VOLUME":
                    case "DS_EXTERNAL_OUTPUT_SOUND_VOLUME":

                        cboItem.Items.AddRange(ComboBoxItems.SoundVolume.ToArray());
                        Cols[tstrKeyName].Editor = cboItem;
                        break;

                    // The call-sound volume and the paging volume below both use CallSoundVolume,
                    // each in its own ComboBox.
                    case "DS_CALL_SOUND_VOLUME":

                        cboItem.Items.AddRange(ComboBoxItems.CallSoundVolume.ToArray());
                        Cols[tstrKeyName].Editor = cboItem;
                        break;

                    case "DS_CALL_SOUND_PAGING_VOLUME":

                        cboItem.Items.AddRange(ComboBoxItems.CallSoundVolume.ToArray());
                        Cols[tstrKeyName].Editor = cboItem;
                        break;

                    // DS_OPERATION_TONE uses MakeEnableOrDisable.
                    case "DS_OPERATION_TONE":
                        SetCellDataMap(ComboBoxItems.MakeEnableOrDisable, tstrKeyName);
                        break;

                    // The pin-jack, microphone and audio-output keys each map to their own list:
                    // PinjackConnect, SndSoundMic and AudioOutputSpec.
                    case "DS_PINJACK_CONNECT_MACHINE":
                        SetCellDataMap(ComboBoxItems.PinjackConnect, tstrKeyName);
                        break;

                    case "DS_SND_SOUND_MIC":
                        SetCellDataMap(ComboBoxItems.SndSoundMic, tstrKeyName);
                        break;

                    case "DS_AUDIO_OUTPUT":
                        SetCellDataMap(ComboBoxItems.AudioOutputSpec, tstrKeyName);
                        break;

                    // LCD brightness reuses the plain OneToTen editor.
                    case "DS_LCD_BRIGHTNESS":

                        cboItem.Items.AddRange(ComboBoxItems.OneToTen.ToArray());
                        Cols[tstrKeyName].Editor = cboItem;
                        break;

                    // The two twin-display keys map to TwinDisplayPrimaryCamera and
                    // TwinDisplayPrimaryAspectRatio.
                    case "DS_2DISPLAY_PRIMARY_CAMERA":
                        SetCellDataMap(ComboBoxItems.TwinDisplayPrimaryCamera, tstrKeyName);
                        break;

                    case "DS_2DISPLAY_PRIMARY_ASPECT_RATIO":
                        SetCellDataMap(ComboBoxItems.TwinDisplayPrimaryAspectRatio, tstrKeyName);
                        break;

                    // The time display, status LED and keypad display keys map to TimeDisplay,
                    // NormalTimeStatusLED and KeyPadDisplay respectively.
                    case "DS_TIME_DISPLAY":
                        SetCellDataMap(ComboBoxItems.TimeDisplay, tstrKeyName);
                        break;

                    case "DS_NORMAL_TIME_STATUS_LED":
                        SetCellDataMap(ComboBoxItems.NormalTimeStatusLED, tstrKeyName);
                        break;

                    case "DS_KEYPAD_DISPLAY":
                        SetCellDataMap(ComboBoxItems.KeyPadDisplay, tstrKeyName);
                        break;

                    case "DS_CONTINUOUS_PRESSTALK":
                        SetCellDataMap(ComboBoxItems.MakeEnableOrDisable, tstrKeyName);
                        break;

                    // Continuous press-talk and these four image and LED flags all share
                    // MakeEnableOrDisable.
                    case "DS_BACKLIGHT_COMPENSATION":
                    case "DS_NIGHT_SENSITIVITY_COMPENSATION":
                    case "DS_WLED_CTRL_CALLING":
                    case "DS_WLED_CTRL_MONITORED":
                        SetCellDataMap(ComboBoxItems.MakeEnableOrDisable, tstrKeyName);
                        break;

                    // The line and fault supervision intervals use different lists:
                    // SupervisionInterval here and SupervisionInterval2 below.
                    case "DS_AUTO_LINE_SUPERVISION_INTERVAL":
                        SetCellDataMap(ComboBoxItems.SupervisionInterval, tstrKeyName);
                        break;

                    case "DS_AUTO_FAULT_SUPERVISION_INTERVAL":
                        SetCellDataMap(ComboBoxItems.SupervisionInterval2, tstrKeyName);
                        break;

                    // Both supervision weekday keys share the DayOfTheWeek list.
                    case "DS_AUTO_LINE_SUPERVISION_WEEK":
                    case "DS_AUTO_FAULT_SUPERVISION_WEEK":
                        SetCellDataMap(ComboBoxItems.DayOfTheWeek, tstrKeyName);
                        break;

                    #endregion

                    #region BaseInformation

                    // Each date part uses its own period list as raw editor items: year, month,
                    // day, hour, minute and second.
                    case "BI_DATETIME_YEAR":
                        cboItem.Items.AddRange(ComboBoxItems.YearPeriod.ToArray());
                        Cols[tstrKeyName].Editor = cboItem;
                        break;

                    case "BI_DATETIME_MONTH":
                        cboItem.Items.AddRange(ComboBoxItems.MonthPeriod.ToArray());
                        Cols[tstrKeyName].Editor = cboItem;
                        break;

                    case "BI_DATETIME_DAY":
                        cboItem.Items.AddRange(ComboBoxItems.DayPeriod.ToArray());
                        Cols[tstrKeyName].Editor = cboItem;
                        break;

                    // BI_DATETIME_HOUR keeps HourPeriod as given, so a blank entry, if the list
                    // holds one, stays selectable. The supervision start hours below remove it.
                    case "BI_DATETIME_HOUR":
                        cboItem.Items.AddRange(ComboBoxItems.HourPeriod.ToArray());
                        Cols[tstrKeyName].Editor = cboItem;
                        break;

                    case "DS_AUTO_LINE_SUPERVISION_START_H":
                    case "DS_AUTO_FAULT_SUPERVISION_START_H":
                        cboItem.Items.AddRange(ComboBoxItems.HourPeriod.ToArray());
                        // Remove is called without a Contains check.
                        // ComboBox.ObjectCollection.Remove does nothing when the item is absent,
                        // so the result matches the guarded form used for the e-mail hours.
                        cboItem.Items.Remove(string.Empty);
                        Cols[tstrKeyName].Editor = cboItem;
                        break;

                    // BI_DATETIME_MINUTE keeps MinutePeriod unchanged, unlike the supervision
                    // start minutes that follow.
                    case "BI_DATETIME_MINUTE":
                        cboItem.Items.AddRange(ComboBoxItems.MinutePeriod.ToArray());
                        Cols[tstrKeyName].Editor = cboItem;
                        break;

                    case "DS_AUTO_LINE_SUPERVISION_START_M":
                    case "DS_AUTO_FAULT_SUPERVISION_START_M":
                        cboItem.Items.AddRange(ComboBoxItems.MinutePeriod.ToArray());
                        // Drops one empty-string entry, if present, so a supervision start minute
                        // cannot be left blank.
                        cboItem.Items.Remove(string.Empty);
                        Cols[tstrKeyName].Editor = cboItem;
                        break;

                    // BI_DATETIME_SECOND uses SecondPeriod, which only this key uses here.
                    case "BI_DATETIME_SECOND":
                        cboItem.Items.AddRange(ComboBoxItems.SecondPeriod.ToArray());
                        Cols[tstrKeyName].Editor = cboItem;
                        break;

                    #endregion

                }

            }
            catch (Exception ex)
            {
                // GetType().Name gives the runtime class name and GetCurrentMethod gives this
                // method's name, so the logged error records where it arose.
                SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
                // A bare throw rethrows the same exception with its original stack trace. The
                // caller still sees the failure after it has been logged.
                throw;
            }
        }

    }
}
