/*
 * Restores a single node's user settings to its model's template and saves them. It starts from
 * the node's stored data and base list and parses the template file chosen through the device type
 * and compatibility maps. Keys are then overwritten section by section: camera, sound, contact
 * outputs, call, paging, mail, recording, message talk, chime, reception screen, transfer, speed
 * dial buttons and display/sound. Schedules are cleared and written as the sections reach them,
 * and sound and initialization files are deleted along the way. The result is then placed in
 * MainDataList.TerminalList before ReadWriteSettingFile stores it with the base list.
 */
using C1.Win.C1FlexGrid;
using SupportTool.Commons;
using SupportTool.ConfigFiles;
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Reflection;
using System.Windows.Forms;

namespace SupportTool.Commons
{
    public static partial class SSCommon
    {
        #region 各機器設定内容を初期化する
        /// <summary>
        /// 各機器設定内容を初期化する
        /// </summary>
        /// <param name="strNodeNo"></param>
        public static bool InitializeUserData(SQLiteConnection SqlConn, string strNodeNo)
        {
            // Resets one node's user settings to the template for its model and saves them. The
            // result is true or false from the template data read. Any exception is logged and
            // rethrown. Work happens in stages: sound files are deleted and the call, recording,
            // chime and transfer schedules are written before the final save. A failure part way
            // through therefore leaves the earlier stages done.
            bool functionReturnValue = false;

            // Every lookup below is inside this try. An unknown node number, an unmapped device
            // type or a template list shorter than the device's list therefore surfaces in the
            // catch at the end, not at the caller's point of use.
            try
            {

                // Starts null and is handed by ref to SettingDataInit and then IsDBDataAllRead.
                // Every later step dereferences it without a check, so those two calls must leave
                // it non-null.
                ConfigFiles.TerminalDataList TmpTerminalData = null;
                // Set below from the node's entry in MainDataList.TerminalBaseList. strNodeNo must
                // already be registered there, or the method fails before any file is read.
                ConfigFiles.TerminalBaseDataList TmpTerminalBaseList = null;
                // Empty list that the template parse fills. It is the source for every
                // TDataListReplace call and every element copy in the timer-change loops, so the
                // template must provide the keys and list lengths those steps read.
                ConfigFiles.TerminalDataList TmpTerData = new ConfigFiles.TerminalDataList();
                // Receives the template's base information. Only the twelve BI_ keys passed to
                // TBDataListReplace below are taken from it.
                ConfigFiles.TerminalBaseDataList TmpTerminalBaseData = new ConfigFiles.TerminalBaseDataList();
                // One index shared by every counted loop in the method. Each loop sets it in its
                // own initializer, so no loop relies on the value an earlier loop left behind.
                int i = 0;
                // Holds the BI_DEVICE_TYPE code from the node's base info. It is used only as the
                // key into MainDataList.DeviceTypes, so the code must exist there.
                string strFormatVer = string.Empty;
                // Starts as the KeyName of the device type and may be swapped for the mapped name
                // from Device.CompatibleDevice. Its final value decides which template file is
                // parsed.
                string strDeviceName = string.Empty;
                // Path returned by GetTemplateSettingFile for the final device name. The same path
                // feeds both template reads.
                string strTargetFilename = string.Empty;
                // Passed by ref to both template reads and not read anywhere else in this method.
                string[] strOtherLine = null;
                // Tone-kind set for devices that pass the HasContact check. It is built once here
                // and stored as the value for each such device in RingToneKind.
                string strSkyIpEnableVersion = string.Empty;
                // Tone-kind set for IP terminals and for devices that fail the HasContact check.
                string strSkyIpDisableToneSet = string.Empty;
                // Holds a lock flag read from the working data. It is used first for
                // TS_PERMISSION_LOCK and then for each speed dial button's LOCK key.
                string strTemp = string.Empty;
                // Built key names for the numbered transfer destinations and the speed dial LOCK
                // checks.
                string strId = string.Empty;
                // Reassigned inside the ring-tone loop to the base list of each other device keyed
                // in RingToneKind, not this node. It is used only to read that device's
                // BI_DEVICE_TYPE.
                ConfigFiles.TerminalBaseDataList objTerminalBaseList = null;     // 機器ベースリスト
                // Inner index over the seven weekly schedule lists of each contact input.
                int nNum;
                // This node's base list receives the base-info replacements below and is passed to
                // the final save.
                TmpTerminalBaseList = MainDataList.TerminalBaseList[strNodeNo];

                // SettingDataInit must run before IsDBDataAllRead, which fills TmpTerminalData by
                // ref from the node's stored settings. The reset starts from those stored values,
                // so anything not replaced below keeps its current value.
                SettingDataInit(ref TmpTerminalData);

                // 表示用機器リスト
                IsDBDataAllRead(SqlConn, strNodeNo, ref TmpTerminalData);

                //機器情報.機種
                strFormatVer = TmpTerminalBaseList.TerminalData["BI_DEVICE_TYPE"];
                // The device type code from the base info is mapped to a model name, and that name
                // picks the template file.
                strDeviceName = MainDataList.DeviceTypes[strFormatVer].KeyName;

                // Models listed in Device.CompatibleDevice use another model's template, and the
                // mapped name selects the file.
                if (Device.CompatibleDevice.ContainsKey(strDeviceName))
                {
                    // Only one mapping step is taken. Suppose model A maps to B and B maps to C. A
                    // node of model A then reads B's template, and the B-to-C entry is not applied
                    // to it.
                    strDeviceName = Device.CompatibleDevice[strDeviceName];
                }

                // The name passed here is the one after compatibility mapping, so two models that
                // map to the same name share one template file.
                strTargetFilename = GetTemplateSettingFile(strDeviceName);
                // Both reads parse the same template file into the fresh lists created above.
                // Those lists are used only as the source of default values.
                functionReturnValue = IsSettingBaseDataRead(strTargetFilename, ref TmpTerminalBaseData, ref strOtherLine, true);
                // This overwrites the result of the base-data read on the line above, so the
                // method returns only this value. Neither result stops the replacements below,
                // which run even when a read returns false. strOtherLine is passed to both reads,
                // so it holds whatever this second read leaves.
                functionReturnValue = IsSettingDataRead(strTargetFilename, ref TmpTerData, ref strOtherLine, true);
                //// 機器基本情報
                TBDataListReplace(ref TmpTerminalBaseList, TmpTerminalBaseData, "BI_USER_ID");
                // User, ONVIF and RTSP IDs and passwords all come from the template. Whatever the
                // node held before is overwritten in the base list that is saved at the end.
                TBDataListReplace(ref TmpTerminalBaseList, TmpTerminalBaseData, "BI_USER_PASS");
                TBDataListReplace(ref TmpTerminalBaseList, TmpTerminalBaseData, "BI_ONVIF_ID");
                TBDataListReplace(ref TmpTerminalBaseList, TmpTerminalBaseData, "BI_ONVIF_PASS");
                TBDataListReplace(ref TmpTerminalBaseList, TmpTerminalBaseData, "BI_RTSP_ID");
                TBDataListReplace(ref TmpTerminalBaseList, TmpTerminalBaseData, "BI_RTSP_PASS");
                // The plain and _VER2 language keys are both replaced, and the same goes for the
                // two time zone keys below. Neither variant keeps its stored value.
                TBDataListReplace(ref TmpTerminalBaseList, TmpTerminalBaseData, "BI_LANGUAGE");
                TBDataListReplace(ref TmpTerminalBaseList, TmpTerminalBaseData, "BI_LANGUAGE_VER2");
                // The date/time, time zone and summer time flag are taken from the template
                // together with the language.
                TBDataListReplace(ref TmpTerminalBaseList, TmpTerminalBaseData, "BI_DATETIME");
                TBDataListReplace(ref TmpTerminalBaseList, TmpTerminalBaseData, "BI_TIMEZONE");
                TBDataListReplace(ref TmpTerminalBaseList, TmpTerminalBaseData, "BI_TIMEZONE_VER2");
                TBDataListReplace(ref TmpTerminalBaseList, TmpTerminalBaseData, "BI_SUMMERTIME_FLAG");

                //// カメラ
                TDataListReplace(ref TmpTerminalData, TmpTerData, "NE_VIDEO_1_RESOLUTION");
                // The camera keys cover the first stream, the second stream, picture delivery and
                // ONVIF delivery. Each literal, including spellings such as QUALTIY, is the exact
                // key passed in, so renaming one here without matching the stored data changes
                // which entry is touched.
                TDataListReplace(ref TmpTerminalData, TmpTerData, "NE_VIDEO_1_DISPLAY");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "NE_VIDEO_1_FRAMERATE");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "NE_VIDEO_1_H264_QUALTIY");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "NE_VIDEO_1_I_PICTURE_INTERVAL");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "NE_VIDEO_1_BITRATE");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "NE_VIDEO_DUAL_STREAM");
                // NE_VIDEO_2_ENCODER is only in the second-stream group. No matching encoder key
                // is replaced for the first stream.
                TDataListReplace(ref TmpTerminalData, TmpTerData, "NE_VIDEO_2_ENCODER");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "NE_VIDEO_2_RESOLUTION");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "NE_VIDEO_2_FRAMERATE");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "NE_VIDEO_2_H264_QUALTIY");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "NE_VIDEO_2_I_PICTURE_INTERVAL");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "NE_VIDEO_2_BITRATE");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "NE_VIDEO_2_JPEG_QUALTIY");
                // Picture delivery settings follow the same pattern as the streams: use flag,
                // frame rate, H264 quality, I-picture interval and bitrate.
                TDataListReplace(ref TmpTerminalData, TmpTerData, "NE_PICTURE_DELIVERY_USE");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "NE_PICTURE_DELIVERY_FRAMERATE");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "NE_PICTURE_DELIVERY_H264_QUALTIY");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "NE_PICTURE_DELIVERY_I_PICTURE_INTERVAL");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "NE_PICTURE_DELIVERY_BITRATE");
                // The ONVIF delivery group is the only one here with its own use flag, encoder,
                // resolution and JPEG quality all replaced together.
                TDataListReplace(ref TmpTerminalData, TmpTerData, "NE_PICTURE_DELIVERY_ONVIF_USE");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "NE_PICTURE_DELIVERY_ONVIF_ENCODER");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "NE_PICTURE_DELIVERY_ONVIF_RESOLUTION");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "NE_PICTURE_DELIVERY_ONVIF_FRAMERATE");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "NE_PICTURE_DELIVERY_ONVIF_H264_QUALTIY");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "NE_PICTURE_DELIVERY_ONVIF_I_PICTURE_INTERVAL");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "NE_PICTURE_DELIVERY_ONVIF_BITRATE");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "NE_PICTURE_DELIVERY_ONVIF_JPEG_QUALTIY");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "NE_VIDEO_DISTORTION_CORRECTION");
                // NE_NTP_USE_FLAG sits in the camera section but is reset like any other key here.
                TDataListReplace(ref TmpTerminalData, TmpTerData, "NE_NTP_USE_FLAG");

                //// サウンド
                TDataListReplace(ref TmpTerminalData, TmpTerData, "SI_USR_SOUND_SET");
                // Only element 3 of each value is written and the dictionary itself is untouched,
                // so enumerating Keys directly is allowed. Every user sound entry gets "1" before
                // UserSoundFileDelete receives the data.
                foreach (var key in TmpTerminalData.UserSounds.Keys)
                {
                    // Each value in UserSounds must hold at least four elements, since index 3 is
                    // written for every key.
                    TmpTerminalData.UserSounds[key][3] = "1";
                }

                // The node's custom sound files are deleted here, before the final save. The
                // deletion stays even if a later step throws.
                UserSoundFileDelete(ref TmpTerminalData, strNodeNo);

                //// 外部端子
                TDataListReplace(ref TmpTerminalData, TmpTerData, "CU_CONTACT_OUTPUT_1_UNLOCK_KEY");
                // Contact outputs 1 and 2 each reset an unlock key, an unlock sound and option
                // sounds for start and end. Each sound comes with its _NO and _CUSTOM companions.
                TDataListReplace(ref TmpTerminalData, TmpTerData, "CU_CONTACT_OUTPUT_1_UNLOCK_SOUND");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "CU_CONTACT_OUTPUT_1_UNLOCK_SOUND_NO");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "CU_CONTACT_OUTPUT_1_UNLOCK_SOUND_CUSTOM");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "CU_CONTACT_OUTPUT_1_OPTION_SOUND_START");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "CU_CONTACT_OUTPUT_1_OPTION_SOUND_START_NO");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "CU_CONTACT_OUTPUT_1_OPTION_SOUND_START_CUSTOM");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "CU_CONTACT_OUTPUT_1_OPTION_SOUND_END");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "CU_CONTACT_OUTPUT_1_OPTION_SOUND_END_NO");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "CU_CONTACT_OUTPUT_1_OPTION_SOUND_END_CUSTOM");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "CU_CONTACT_OUTPUT_2_UNLOCK_KEY");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "CU_CONTACT_OUTPUT_2_UNLOCK_SOUND");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "CU_CONTACT_OUTPUT_2_UNLOCK_SOUND_NO");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "CU_CONTACT_OUTPUT_2_UNLOCK_SOUND_CUSTOM");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "CU_CONTACT_OUTPUT_2_OPTION_SOUND_START");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "CU_CONTACT_OUTPUT_2_OPTION_SOUND_START_NO");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "CU_CONTACT_OUTPUT_2_OPTION_SOUND_START_CUSTOM");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "CU_CONTACT_OUTPUT_2_OPTION_SOUND_END");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "CU_CONTACT_OUTPUT_2_OPTION_SOUND_END_NO");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "CU_CONTACT_OUTPUT_2_OPTION_SOUND_END_CUSTOM");
                // One option relay key is shared, not split per output.
                TDataListReplace(ref TmpTerminalData, TmpTerData, "CU_OPTIONRELAY_KEY");

                //// 呼出
                TDataListReplace(ref TmpTerminalData, TmpTerData, "CA_CALL_MODE");
                // The ring confirmation tone is reset as a triple: the tone setting, its _NO entry
                // and its _CUSTOM entry. The busy, error and ringing tones further down follow the
                // same pattern.
                TDataListReplace(ref TmpTerminalData, TmpTerData, "CA_RING_CONF_TONE_VER3");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "CA_RING_CONF_TONE_VER3_NO");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "CA_RING_CONF_TONE_VER3_CUSTOM");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "CA_RING_TIME");
                // Ring time is kept as the plain value, a _TEXT value and a _TEXT_FOR_JATE value.
                // All three are replaced so none keeps an older stored value.
                TDataListReplace(ref TmpTerminalData, TmpTerData, "CA_RING_TIME_TEXT");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "CA_RING_TIME_TEXT_FOR_JATE");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "CA_RING_COUNT");
                // The call group is reset with its _GRP and _PRI sub-keys.
                TDataListReplace(ref TmpTerminalData, TmpTerData, "CA_CALL_GROUP");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "CA_CALL_GROUP_GRP");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "CA_CALL_GROUP_PRI");
                // The flag key is replaced first. The CallTimerChg list it goes with is then
                // copied element by element in the loop below.
                TDataListReplace(ref TmpTerminalData, TmpTerData, "CA_CALL_TIMER_CHG");


                // The list is copied element by element over the device's own count. The template
                // list must hold at least as many entries, or the indexer fails. Template entries
                // beyond that count are ignored.
                for (i = 0; i < TmpTerminalData.CallTimerChg.Count; i++)
                {
                    // Each slot of the device's list is overwritten in place from the template's
                    // slot at the same index. With a device count of 3 and a template count of 5,
                    // indices 0 to 2 are copied. With a template count of 2, the read at index 2
                    // throws.
                    TmpTerminalData.CallTimerChg[i] = TmpTerData.CallTimerChg[i];
                }

                // The change-time keys for the call timer come after the list copy. The same order
                // of flag, list, then change time repeats for every contact input.
                TDataListReplace(ref TmpTerminalData, TmpTerData, "CA_CALL_TIMER_CHGTIME");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "CA_CALL_TIMER_CHGTIME_FOR_JATE");
                // Contact input 1 starts a block of fourteen keys: mode, tone kind with _NO and
                // _CUSTOM, three ring time forms, ring count, destination group with _GRP and
                // _PRI, and the timer change flag. Inputs 2 to 6 repeat it with their own number.
                TDataListReplace(ref TmpTerminalData, TmpTerData, "CA_CONTACT_INPUT1_MODE");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "CA_CONTACT_INPUT1_CALL_TONE_KIND");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "CA_CONTACT_INPUT1_CALL_TONE_KIND_NO");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "CA_CONTACT_INPUT1_CALL_TONE_KIND_CUSTOM");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "CA_CONTACT_INPUT1_CALL_RING_TIME");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "CA_CONTACT_INPUT1_CALL_RING_TIME_TEXT");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "CA_CONTACT_INPUT1_CALL_RING_TIME_TEXT_FOR_JATE");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "CA_CONTACT_INPUT1_CALL_RING_COUNT");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "CA_CONTACT_INPUT1_DST_GRUP");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "CA_CONTACT_INPUT1_DST_GRUP_GRP");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "CA_CONTACT_INPUT1_DST_GRUP_PRI");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "CA_CONTACT_INPUT1_TIMER_CHG");


                // ContactInputTimerChg is keyed by input number 1 to 6, matching CA_CONTACT_INPUT1
                // to CA_CONTACT_INPUT6. The same copy rule as the call-timer loop applies.
                for (i = 0; i < TmpTerminalData.ContactInputTimerChg[1].Count; i++)
                {
                    // Both the device data and the template must hold an entry for input 1 in
                    // ContactInputTimerChg. The template's list must also be at least as long as
                    // the device's.
                    TmpTerminalData.ContactInputTimerChg[1][i] = TmpTerData.ContactInputTimerChg[1][i];
                }

                TDataListReplace(ref TmpTerminalData, TmpTerData, "CA_CONTACT_INPUT1_TIMER_CHGTIME");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "CA_CONTACT_INPUT1_TIMER_CHGTIME_FOR_JATE");
                // The block for contact input 2 starts here. Its keys differ from input 1 only in
                // the number.
                TDataListReplace(ref TmpTerminalData, TmpTerData, "CA_CONTACT_INPUT2_MODE");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "CA_CONTACT_INPUT2_CALL_TONE_KIND");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "CA_CONTACT_INPUT2_CALL_TONE_KIND_NO");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "CA_CONTACT_INPUT2_CALL_TONE_KIND_CUSTOM");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "CA_CONTACT_INPUT2_CALL_RING_TIME");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "CA_CONTACT_INPUT2_CALL_RING_TIME_TEXT");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "CA_CONTACT_INPUT2_CALL_RING_TIME_TEXT_FOR_JATE");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "CA_CONTACT_INPUT2_CALL_RING_COUNT");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "CA_CONTACT_INPUT2_DST_GRUP");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "CA_CONTACT_INPUT2_DST_GRUP_GRP");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "CA_CONTACT_INPUT2_DST_GRUP_PRI");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "CA_CONTACT_INPUT2_TIMER_CHG");


                // If the device's list for input 2 is empty, the body never runs and nothing is
                // read from the template for it.
                for (i = 0; i < TmpTerminalData.ContactInputTimerChg[2].Count; i++)
                {
                    TmpTerminalData.ContactInputTimerChg[2][i] = TmpTerData.ContactInputTimerChg[2][i];
                }

                TDataListReplace(ref TmpTerminalData, TmpTerData, "CA_CONTACT_INPUT2_TIMER_CHGTIME");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "CA_CONTACT_INPUT2_TIMER_CHGTIME_FOR_JATE");
                // The block for contact input 3 starts here.
                TDataListReplace(ref TmpTerminalData, TmpTerData, "CA_CONTACT_INPUT3_MODE");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "CA_CONTACT_INPUT3_CALL_TONE_KIND");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "CA_CONTACT_INPUT3_CALL_TONE_KIND_NO");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "CA_CONTACT_INPUT3_CALL_TONE_KIND_CUSTOM");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "CA_CONTACT_INPUT3_CALL_RING_TIME");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "CA_CONTACT_INPUT3_CALL_RING_TIME_TEXT");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "CA_CONTACT_INPUT3_CALL_RING_TIME_TEXT_FOR_JATE");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "CA_CONTACT_INPUT3_CALL_RING_COUNT");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "CA_CONTACT_INPUT3_DST_GRUP");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "CA_CONTACT_INPUT3_DST_GRUP_GRP");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "CA_CONTACT_INPUT3_DST_GRUP_PRI");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "CA_CONTACT_INPUT3_TIMER_CHG");


                // Input 3 uses the same copy rule. A missing key 3 in either dictionary ends the
                // reset in the catch.
                for (i = 0; i < TmpTerminalData.ContactInputTimerChg[3].Count; i++)
                {
                    TmpTerminalData.ContactInputTimerChg[3][i] = TmpTerData.ContactInputTimerChg[3][i];
                }

                TDataListReplace(ref TmpTerminalData, TmpTerData, "CA_CONTACT_INPUT3_TIMER_CHGTIME");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "CA_CONTACT_INPUT3_TIMER_CHGTIME_FOR_JATE");
                // The block for contact input 4 starts here.
                TDataListReplace(ref TmpTerminalData, TmpTerData, "CA_CONTACT_INPUT4_MODE");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "CA_CONTACT_INPUT4_CALL_TONE_KIND");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "CA_CONTACT_INPUT4_CALL_TONE_KIND_NO");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "CA_CONTACT_INPUT4_CALL_TONE_KIND_CUSTOM");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "CA_CONTACT_INPUT4_CALL_RING_TIME");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "CA_CONTACT_INPUT4_CALL_RING_TIME_TEXT");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "CA_CONTACT_INPUT4_CALL_RING_TIME_TEXT_FOR_JATE");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "CA_CONTACT_INPUT4_CALL_RING_COUNT");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "CA_CONTACT_INPUT4_DST_GRUP");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "CA_CONTACT_INPUT4_DST_GRUP_GRP");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "CA_CONTACT_INPUT4_DST_GRUP_PRI");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "CA_CONTACT_INPUT4_TIMER_CHG");


                // Input 4's timer-change list is copied the same way.
                for (i = 0; i < TmpTerminalData.ContactInputTimerChg[4].Count; i++)
                {
                    TmpTerminalData.ContactInputTimerChg[4][i] = TmpTerData.ContactInputTimerChg[4][i];
                }

                TDataListReplace(ref TmpTerminalData, TmpTerData, "CA_CONTACT_INPUT4_TIMER_CHGTIME");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "CA_CONTACT_INPUT4_TIMER_CHGTIME_FOR_JATE");
                // The block for contact input 5 starts here.
                TDataListReplace(ref TmpTerminalData, TmpTerData, "CA_CONTACT_INPUT5_MODE");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "CA_CONTACT_INPUT5_CALL_TONE_KIND");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "CA_CONTACT_INPUT5_CALL_TONE_KIND_NO");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "CA_CONTACT_INPUT5_CALL_TONE_KIND_CUSTOM");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "CA_CONTACT_INPUT5_CALL_RING_TIME");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "CA_CONTACT_INPUT5_CALL_RING_TIME_TEXT");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "CA_CONTACT_INPUT5_CALL_RING_TIME_TEXT_FOR_JATE");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "CA_CONTACT_INPUT5_CALL_RING_COUNT");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "CA_CONTACT_INPUT5_DST_GRUP");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "CA_CONTACT_INPUT5_DST_GRUP_GRP");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "CA_CONTACT_INPUT5_DST_GRUP_PRI");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "CA_CONTACT_INPUT5_TIMER_CHG");


                // Input 5's timer-change list is copied the same way.
                for (i = 0; i < TmpTerminalData.ContactInputTimerChg[5].Count; i++)
                {
                    TmpTerminalData.ContactInputTimerChg[5][i] = TmpTerData.ContactInputTimerChg[5][i];
                }

                TDataListReplace(ref TmpTerminalData, TmpTerData, "CA_CONTACT_INPUT5_TIMER_CHGTIME");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "CA_CONTACT_INPUT5_TIMER_CHGTIME_FOR_JATE");
                // The block for contact input 6 starts here. It is the last one, matching the six
                // inputs cleared in the schedule loop further down.
                TDataListReplace(ref TmpTerminalData, TmpTerData, "CA_CONTACT_INPUT6_MODE");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "CA_CONTACT_INPUT6_CALL_TONE_KIND");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "CA_CONTACT_INPUT6_CALL_TONE_KIND_NO");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "CA_CONTACT_INPUT6_CALL_TONE_KIND_CUSTOM");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "CA_CONTACT_INPUT6_CALL_RING_TIME");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "CA_CONTACT_INPUT6_CALL_RING_TIME_TEXT");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "CA_CONTACT_INPUT6_CALL_RING_TIME_TEXT_FOR_JATE");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "CA_CONTACT_INPUT6_CALL_RING_COUNT");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "CA_CONTACT_INPUT6_DST_GRUP");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "CA_CONTACT_INPUT6_DST_GRUP_GRP");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "CA_CONTACT_INPUT6_DST_GRUP_PRI");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "CA_CONTACT_INPUT6_TIMER_CHG");

                // Input 6 is the last timer-change copy. Inputs beyond 6 are not touched here.
                for (i = 0; i < TmpTerminalData.ContactInputTimerChg[6].Count; i++)
                {
                    TmpTerminalData.ContactInputTimerChg[6][i] = TmpTerData.ContactInputTimerChg[6][i];
                }

                // After the change-time keys for input 6, the call section resumes with tone and
                // answer settings that are not tied to an input.
                TDataListReplace(ref TmpTerminalData, TmpTerData, "CA_CONTACT_INPUT6_TIMER_CHGTIME");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "CA_CONTACT_INPUT6_TIMER_CHGTIME_FOR_JATE");
                // The busy and error tones are each reset as a triple of setting, _NO and _CUSTOM.
                TDataListReplace(ref TmpTerminalData, TmpTerData, "CA_CALL_BUSY_TONE_VER3");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "CA_CALL_BUSY_TONE_VER3_NO");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "CA_CALL_BUSY_TONE_VER3_CUSTOM");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "CA_CALL_ERR_TONE_VER3");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "CA_CALL_ERR_TONE_VER3_NO");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "CA_CALL_ERR_TONE_VER3_CUSTOM");
                // The respond function, auto answer and the two ringing counts for call button and
                // contact input are taken from the template.
                TDataListReplace(ref TmpTerminalData, TmpTerData, "CA_CALL_RESPEN_FUNC");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "CA_AUTO_ANSWER");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "CA_RINGING_COUNT_CALLBTN");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "CA_RINGING_COUNT_CONTACT_INPUT");
                // The plain CA_RING_TONE_KIND key is replaced here. The per-device RingToneKind
                // dictionary is rebuilt separately below from the two fixed strings, not from the
                // template.
                TDataListReplace(ref TmpTerminalData, TmpTerData, "CA_RING_TONE_KIND");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "CA_RINGING_TONE_VER3");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "CA_RINGING_TONE_VER3_NO");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "CA_RINGING_TONE_VER3_CUSTOM");
                // The two strings have the same six fields with the same separators and differ
                // only in the last three fields. The enable set has "2" there and the disable set
                // has "0". For example, the enable set ends "2&&&&&&2&&&" and the disable set ends
                // "0&&&&&&0&&&".
                strSkyIpEnableVersion = "1&&&&&&";
                // After the six appends the enable string reads
                // "1&&&&&&1&&&&&&1&&&&&&2&&&&&&2&&&&&&2&&&". Each part adds one character and six
                // ampersands, except the last, which adds three.
                strSkyIpEnableVersion += "1&&&&&&";
                strSkyIpEnableVersion += "1&&&&&&";
                strSkyIpEnableVersion += "2&&&&&&";
                strSkyIpEnableVersion += "2&&&&&&";
                strSkyIpEnableVersion += "2&&&";
                // The disable string is built the same way and reads
                // "1&&&&&&1&&&&&&1&&&&&&0&&&&&&0&&&&&&0&&&". Only the last three single-character
                // fields differ from the enable string.
                strSkyIpDisableToneSet = "1&&&&&&";
                strSkyIpDisableToneSet += "1&&&&&&";
                strSkyIpDisableToneSet += "1&&&&&&";
                strSkyIpDisableToneSet += "0&&&&&&";
                strSkyIpDisableToneSet += "0&&&&&&";
                strSkyIpDisableToneSet += "0&&&";

                // The keys are copied because the loop removes and re-adds each entry, which would
                // throw if Keys were enumerated live. Remove must come before Add, since Add
                // throws ArgumentException for a key that is still present. Only devices that
                // already have an entry are rewritten, and no new device gains one.
                foreach (string key in new List<string>(TmpTerminalData.RingToneKind.Keys))
                {
                    //登録してある機器情報を全消去をする。
                    TmpTerminalData.RingToneKind.Remove(key);

                    //IP端末の場合
                    if (MainDataList.IPTerminalList.ContainsKey(key))
                    {
                        // A key found in IPTerminalList takes the disable set straight away. Its
                        // device type is never looked up.
                        TmpTerminalData.RingToneKind.Add(key, strSkyIpDisableToneSet);
                    }
                    else
                    {
                        // Every non-IP key must exist in TerminalBaseList, and its BI_DEVICE_TYPE
                        // must exist in DeviceTypes. Otherwise the lookup fails and the whole
                        // reset ends in the catch below.
                        objTerminalBaseList = MainDataList.TerminalBaseList[key];

                        //表示可能かチェック　SkyでDisableの場合はSkyを除く
                        if (!Device.HasContact(MainDataList.DeviceTypes[TBDataListRead(objTerminalBaseList, "BI_DEVICE_TYPE")].KeyName))
                        {
                            // The device type name is taken from the other device's base list, and
                            // if Device.HasContact rejects it the disable set is stored.
                            TmpTerminalData.RingToneKind.Add(key, strSkyIpDisableToneSet);
                        }
                        //対応可能
                        else
                        {
                            // Only devices whose type passes Device.HasContact receive the enable
                            // set.
                            TmpTerminalData.RingToneKind.Add(key, strSkyIpEnableVersion);
                        }
                    }
                }

                // The ringing count and IP call priority are replaced after RingToneKind is
                // rebuilt. They are plain keys and are not affected by that loop.
                TDataListReplace(ref TmpTerminalData, TmpTerData, "CA_RINGING_COUNT");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "CA_IPCALL_PRIORITY");

                // There are seven weekly lists, indexed 0 to 6. Clearing must come before
                // WriteScheduleDataCallSend so that the emptied schedules are what gets written.
                for (i = 0; i < 7; i++)
                {
                    // CallWeeklySched must hold entries for indices 0 to 6. A missing index throws
                    // and ends the reset.
                    TmpTerminalData.CallWeeklySched[i].Clear();                //登録してある機器情報を全消去をする。
                }

                // The individual call schedule is emptied as well, not taken from the template.
                TmpTerminalData.CallIndividualSched.Clear();
                // Contact inputs 1 to 6 each hold seven weekly lists and one individual list, and
                // all of them are emptied.
                for (i = 1; i <= 6; i++)
                {
                    // Each contact input goes through the same seven weekly indices as the call
                    // schedule.
                    for (nNum = 0; nNum < 7; nNum++)
                    {
                        // ContactInputWeeklySched is keyed by input number 1 to 6 first, then by
                        // weekly index 0 to 6.
                        TmpTerminalData.ContactInputWeeklySched[i][nNum].Clear();
                    }

                    // The individual schedule for each input is cleared with its weekly lists, so
                    // nothing from the stored schedules reaches WriteScheduleDataCallSend.
                    TmpTerminalData.ContactInputIndividualSched[i].Clear();
                }

                // The call schedules are written here, ahead of the final save at the end.
                WriteScheduleDataCallSend(strNodeNo, TmpTerminalData);

                //// 通報
                TDataListReplace(ref TmpTerminalData, TmpTerData, "PA_PAGING_MAX");
                // The paging section covers the paging maximum and wait time, then destination
                // group, target, group number, priority, sound number, custom sound and ringing
                // count for contact inputs 1 to 4 only. Inputs 5 and 6 have no paging keys here.
                TDataListReplace(ref TmpTerminalData, TmpTerData, "PA_PAGING_WAIT_TIME");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "PA_CONTACT_INPUT1_DST_GRUP");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "PA_CONTACT_INPUT1_DST_TARGET");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "PA_CONTACT_INPUT1_DST_GNO");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "PA_CONTACT_INPUT1_DST_PRIORITY");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "PA_CONTACT_INPUT1_DST_SOUND_NO");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "PA_CONTACT_INPUT1_DST_SOUND_CUSTOM");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "PA_CONTACT_INPUT1_DST_RINGING_COUNT");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "PA_CONTACT_INPUT2_DST_GRUP");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "PA_CONTACT_INPUT2_DST_TARGET");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "PA_CONTACT_INPUT2_DST_GNO");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "PA_CONTACT_INPUT2_DST_PRIORITY");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "PA_CONTACT_INPUT2_DST_SOUND_NO");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "PA_CONTACT_INPUT2_DST_SOUND_CUSTOM");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "PA_CONTACT_INPUT2_DST_RINGING_COUNT");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "PA_CONTACT_INPUT3_DST_GRUP");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "PA_CONTACT_INPUT3_DST_TARGET");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "PA_CONTACT_INPUT3_DST_GNO");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "PA_CONTACT_INPUT3_DST_PRIORITY");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "PA_CONTACT_INPUT3_DST_SOUND_NO");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "PA_CONTACT_INPUT3_DST_SOUND_CUSTOM");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "PA_CONTACT_INPUT3_DST_RINGING_COUNT");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "PA_CONTACT_INPUT4_DST_GRUP");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "PA_CONTACT_INPUT4_DST_TARGET");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "PA_CONTACT_INPUT4_DST_GNO");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "PA_CONTACT_INPUT4_DST_PRIORITY");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "PA_CONTACT_INPUT4_DST_SOUND_NO");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "PA_CONTACT_INPUT4_DST_SOUND_CUSTOM");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "PA_CONTACT_INPUT4_DST_RINGING_COUNT");

                // The keys are copied into a new list first because on .NET Framework, assigning
                // through the Dictionary indexer invalidates a live enumeration of Keys, even for
                // a key that already exists. The next MoveNext would then throw
                // InvalidOperationException. Every existing entry is set to "2&&&", and no entry
                // is added or removed.
                foreach (string key in new List<string>(TmpTerminalData.UnlockSet.Keys))
                {
                    // Every stored unlock entry ends up with the same fixed value, whatever it
                    // held before and whatever the template contains.
                    TmpTerminalData.UnlockSet[key] = "2&&&";
                }

                // Keys is enumerated directly here because the loop only writes into elements of
                // each value and never assigns through the dictionary, so the enumeration stays
                // valid. Every entry gets element 9 set to "3" and element 10 emptied, so each
                // value must hold at least 11 elements.
                foreach (int key in TmpTerminalData.NwCameraInterLock.Keys)
                {
                    // The lookup uses the key currently being enumerated, so it always finds an
                    // entry.
                    var value = TmpTerminalData.NwCameraInterLock[key];
                    value[9] = "3";
                    value[10] = "";
                }

                // 電子メール設定
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_NW_CAMERA_REPORT_TONE_COUNT");
                // This group resets the camera report tone count, the paging notice tone with its
                // _NO and _CUSTOM keys, and the ten destination mail address keys numbered 1 to
                // 10.
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_PAGING_NOTICE_TONE");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_PAGING_NOTICE_TONE_KIND_NO");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_PAGING_NOTICE_TONE_KIND_CUSTOM");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_DST_EMAIL_ADDR_1");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_DST_EMAIL_ADDR_2");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_DST_EMAIL_ADDR_3");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_DST_EMAIL_ADDR_4");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_DST_EMAIL_ADDR_5");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_DST_EMAIL_ADDR_6");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_DST_EMAIL_ADDR_7");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_DST_EMAIL_ADDR_8");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_DST_EMAIL_ADDR_9");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_DST_EMAIL_ADDR_10");

                // 電子メール送信設定
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_NORMAL_CALL");
                // Mail sending is reset per event. Each event has a main key, ten per-address keys
                // numbered 1 to 10 and a _SUBJECT key. Normal, priority and urgent calls also
                // carry a _RECEIVE set with the same shape.
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_NORMAL_CALL_1");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_NORMAL_CALL_2");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_NORMAL_CALL_3");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_NORMAL_CALL_4");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_NORMAL_CALL_5");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_NORMAL_CALL_6");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_NORMAL_CALL_7");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_NORMAL_CALL_8");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_NORMAL_CALL_9");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_NORMAL_CALL_10");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_NORMAL_CALL_SUBJECT");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_NORMAL_CALL_RECEIVE");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_NORMAL_CALL_RECEIVE_1");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_NORMAL_CALL_RECEIVE_2");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_NORMAL_CALL_RECEIVE_3");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_NORMAL_CALL_RECEIVE_4");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_NORMAL_CALL_RECEIVE_5");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_NORMAL_CALL_RECEIVE_6");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_NORMAL_CALL_RECEIVE_7");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_NORMAL_CALL_RECEIVE_8");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_NORMAL_CALL_RECEIVE_9");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_NORMAL_CALL_RECEIVE_10");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_NORMAL_CALL_RECEIVE_SUBJECT");
                // The priority call group follows the same twelve-key shape as normal call, with
                // its own _RECEIVE set after it.
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_PRIOR_CALL");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_PRIOR_CALL_1");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_PRIOR_CALL_2");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_PRIOR_CALL_3");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_PRIOR_CALL_4");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_PRIOR_CALL_5");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_PRIOR_CALL_6");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_PRIOR_CALL_7");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_PRIOR_CALL_8");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_PRIOR_CALL_9");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_PRIOR_CALL_10");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_PRIOR_CALL_SUBJECT");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_PRIOR_CALL_RECEIVE");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_PRIOR_CALL_RECEIVE_1");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_PRIOR_CALL_RECEIVE_2");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_PRIOR_CALL_RECEIVE_3");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_PRIOR_CALL_RECEIVE_4");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_PRIOR_CALL_RECEIVE_5");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_PRIOR_CALL_RECEIVE_6");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_PRIOR_CALL_RECEIVE_7");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_PRIOR_CALL_RECEIVE_8");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_PRIOR_CALL_RECEIVE_9");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_PRIOR_CALL_RECEIVE_10");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_PRIOR_CALL_RECEIVE_SUBJECT");
                // The urgent call group has the same shape, and its _RECEIVE set closes the three
                // call kinds.
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_URGENT_CALL");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_URGENT_CALL_1");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_URGENT_CALL_2");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_URGENT_CALL_3");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_URGENT_CALL_4");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_URGENT_CALL_5");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_URGENT_CALL_6");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_URGENT_CALL_7");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_URGENT_CALL_8");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_URGENT_CALL_9");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_URGENT_CALL_10");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_URGENT_CALL_SUBJECT");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_URGENT_CALL_RECEIVE");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_URGENT_CALL_RECEIVE_1");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_URGENT_CALL_RECEIVE_2");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_URGENT_CALL_RECEIVE_3");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_URGENT_CALL_RECEIVE_4");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_URGENT_CALL_RECEIVE_5");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_URGENT_CALL_RECEIVE_6");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_URGENT_CALL_RECEIVE_7");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_URGENT_CALL_RECEIVE_8");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_URGENT_CALL_RECEIVE_9");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_URGENT_CALL_RECEIVE_10");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_URGENT_CALL_RECEIVE_SUBJECT");
                // From here each event has a single twelve-key set with no _RECEIVE variant:
                // unlock state, restored, call failure, data link error, device restart, SD error,
                // recording full, line and trouble supervision in both normal and abnormal states,
                // and periodic log sending.
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_UNLOCK_STATE_NOTIFY");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_UNLOCK_STATE_NOTIFY_1");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_UNLOCK_STATE_NOTIFY_2");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_UNLOCK_STATE_NOTIFY_3");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_UNLOCK_STATE_NOTIFY_4");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_UNLOCK_STATE_NOTIFY_5");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_UNLOCK_STATE_NOTIFY_6");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_UNLOCK_STATE_NOTIFY_7");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_UNLOCK_STATE_NOTIFY_8");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_UNLOCK_STATE_NOTIFY_9");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_UNLOCK_STATE_NOTIFY_10");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_UNLOCK_STATE_NOTIFY_SUBJECT");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_RESTORED_NOTIFY");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_RESTORED_NOTIFY_1");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_RESTORED_NOTIFY_2");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_RESTORED_NOTIFY_3");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_RESTORED_NOTIFY_4");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_RESTORED_NOTIFY_5");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_RESTORED_NOTIFY_6");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_RESTORED_NOTIFY_7");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_RESTORED_NOTIFY_8");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_RESTORED_NOTIFY_9");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_RESTORED_NOTIFY_10");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_RESTORED_NOTIFY_SUBJECT");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_CALL_FAIL");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_CALL_FAIL_1");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_CALL_FAIL_2");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_CALL_FAIL_3");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_CALL_FAIL_4");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_CALL_FAIL_5");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_CALL_FAIL_6");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_CALL_FAIL_7");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_CALL_FAIL_8");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_CALL_FAIL_9");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_CALL_FAIL_10");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_CALL_FAIL_SUBJECT");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_DATALINK_ERROR");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_DATALINK_ERROR_1");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_DATALINK_ERROR_2");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_DATALINK_ERROR_3");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_DATALINK_ERROR_4");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_DATALINK_ERROR_5");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_DATALINK_ERROR_6");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_DATALINK_ERROR_7");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_DATALINK_ERROR_8");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_DATALINK_ERROR_9");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_DATALINK_ERROR_10");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_DATALINK_ERROR_SUBJECT");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_DEVICE_RESTART");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_DEVICE_RESTART_1");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_DEVICE_RESTART_2");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_DEVICE_RESTART_3");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_DEVICE_RESTART_4");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_DEVICE_RESTART_5");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_DEVICE_RESTART_6");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_DEVICE_RESTART_7");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_DEVICE_RESTART_8");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_DEVICE_RESTART_9");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_DEVICE_RESTART_10");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_DEVICE_RESTART_SUBJECT");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_SD_ERROR");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_SD_ERROR_1");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_SD_ERROR_2");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_SD_ERROR_3");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_SD_ERROR_4");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_SD_ERROR_5");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_SD_ERROR_6");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_SD_ERROR_7");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_SD_ERROR_8");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_SD_ERROR_9");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_SD_ERROR_10");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_SD_ERROR_SUBJECT");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_REC_FULL");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_REC_FULL_1");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_REC_FULL_2");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_REC_FULL_3");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_REC_FULL_4");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_REC_FULL_5");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_REC_FULL_6");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_REC_FULL_7");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_REC_FULL_8");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_REC_FULL_9");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_REC_FULL_10");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_REC_FULL_SUBJECT");
                // Line supervision and trouble supervision each have separate NORMAL and ABNORMAL
                // sets, so four groups are reset here.
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_LINE_SUPERVISION_NORMAL");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_LINE_SUPERVISION_NORMAL_1");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_LINE_SUPERVISION_NORMAL_2");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_LINE_SUPERVISION_NORMAL_3");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_LINE_SUPERVISION_NORMAL_4");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_LINE_SUPERVISION_NORMAL_5");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_LINE_SUPERVISION_NORMAL_6");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_LINE_SUPERVISION_NORMAL_7");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_LINE_SUPERVISION_NORMAL_8");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_LINE_SUPERVISION_NORMAL_9");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_LINE_SUPERVISION_NORMAL_10");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_LINE_SUPERVISION_NORMAL_SUBJECT");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_LINE_SUPERVISION_ABNORMAL");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_LINE_SUPERVISION_ABNORMAL_1");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_LINE_SUPERVISION_ABNORMAL_2");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_LINE_SUPERVISION_ABNORMAL_3");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_LINE_SUPERVISION_ABNORMAL_4");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_LINE_SUPERVISION_ABNORMAL_5");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_LINE_SUPERVISION_ABNORMAL_6");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_LINE_SUPERVISION_ABNORMAL_7");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_LINE_SUPERVISION_ABNORMAL_8");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_LINE_SUPERVISION_ABNORMAL_9");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_LINE_SUPERVISION_ABNORMAL_10");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_LINE_SUPERVISION_ABNORMAL_SUBJECT");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_TROUBLE_SUPERVISION_NORMAL");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_TROUBLE_SUPERVISION_NORMAL_1");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_TROUBLE_SUPERVISION_NORMAL_2");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_TROUBLE_SUPERVISION_NORMAL_3");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_TROUBLE_SUPERVISION_NORMAL_4");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_TROUBLE_SUPERVISION_NORMAL_5");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_TROUBLE_SUPERVISION_NORMAL_6");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_TROUBLE_SUPERVISION_NORMAL_7");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_TROUBLE_SUPERVISION_NORMAL_8");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_TROUBLE_SUPERVISION_NORMAL_9");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_TROUBLE_SUPERVISION_NORMAL_10");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_TROUBLE_SUPERVISION_NORMAL_SUBJECT");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_TROUBLE_SUPERVISION_ABNORMAL");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_TROUBLE_SUPERVISION_ABNORMAL_1");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_TROUBLE_SUPERVISION_ABNORMAL_2");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_TROUBLE_SUPERVISION_ABNORMAL_3");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_TROUBLE_SUPERVISION_ABNORMAL_4");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_TROUBLE_SUPERVISION_ABNORMAL_5");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_TROUBLE_SUPERVISION_ABNORMAL_6");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_TROUBLE_SUPERVISION_ABNORMAL_7");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_TROUBLE_SUPERVISION_ABNORMAL_8");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_TROUBLE_SUPERVISION_ABNORMAL_9");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_TROUBLE_SUPERVISION_ABNORMAL_10");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_TROUBLE_SUPERVISION_ABNORMAL_SUBJECT");
                // The periodic log group is the last event set. The per-address timing keys follow
                // it.
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_PERIODIC_SEND_LOG");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_PERIODIC_SEND_LOG_1");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_PERIODIC_SEND_LOG_2");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_PERIODIC_SEND_LOG_3");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_PERIODIC_SEND_LOG_4");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_PERIODIC_SEND_LOG_5");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_PERIODIC_SEND_LOG_6");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_PERIODIC_SEND_LOG_7");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_PERIODIC_SEND_LOG_8");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_PERIODIC_SEND_LOG_9");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_PERIODIC_SEND_LOG_10");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_PERIODIC_SEND_LOG_SUBJECT");
                // Each of the ten addresses has four timing keys: send time, its hour and minute
                // parts, and send interval. All four are replaced so the parts cannot disagree
                // with a stored combined value.
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_DST_EMAIL_ADDR_1_SEND_TIME");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_DST_EMAIL_ADDR_1_SEND_TIME_HOUR");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_DST_EMAIL_ADDR_1_SEND_TIME_MINUTE");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_DST_EMAIL_ADDR_1_SEND_INTERVAL");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_DST_EMAIL_ADDR_2_SEND_TIME");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_DST_EMAIL_ADDR_2_SEND_TIME_HOUR");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_DST_EMAIL_ADDR_2_SEND_TIME_MINUTE");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_DST_EMAIL_ADDR_2_SEND_INTERVAL");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_DST_EMAIL_ADDR_3_SEND_TIME");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_DST_EMAIL_ADDR_3_SEND_TIME_HOUR");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_DST_EMAIL_ADDR_3_SEND_TIME_MINUTE");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_DST_EMAIL_ADDR_3_SEND_INTERVAL");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_DST_EMAIL_ADDR_4_SEND_TIME");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_DST_EMAIL_ADDR_4_SEND_TIME_HOUR");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_DST_EMAIL_ADDR_4_SEND_TIME_MINUTE");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_DST_EMAIL_ADDR_4_SEND_INTERVAL");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_DST_EMAIL_ADDR_5_SEND_TIME");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_DST_EMAIL_ADDR_5_SEND_TIME_HOUR");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_DST_EMAIL_ADDR_5_SEND_TIME_MINUTE");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_DST_EMAIL_ADDR_5_SEND_INTERVAL");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_DST_EMAIL_ADDR_6_SEND_TIME");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_DST_EMAIL_ADDR_6_SEND_TIME_HOUR");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_DST_EMAIL_ADDR_6_SEND_TIME_MINUTE");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_DST_EMAIL_ADDR_6_SEND_INTERVAL");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_DST_EMAIL_ADDR_7_SEND_TIME");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_DST_EMAIL_ADDR_7_SEND_TIME_HOUR");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_DST_EMAIL_ADDR_7_SEND_TIME_MINUTE");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_DST_EMAIL_ADDR_7_SEND_INTERVAL");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_DST_EMAIL_ADDR_8_SEND_TIME");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_DST_EMAIL_ADDR_8_SEND_TIME_HOUR");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_DST_EMAIL_ADDR_8_SEND_TIME_MINUTE");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_DST_EMAIL_ADDR_8_SEND_INTERVAL");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_DST_EMAIL_ADDR_9_SEND_TIME");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_DST_EMAIL_ADDR_9_SEND_TIME_HOUR");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_DST_EMAIL_ADDR_9_SEND_TIME_MINUTE");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_DST_EMAIL_ADDR_9_SEND_INTERVAL");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_DST_EMAIL_ADDR_10_SEND_TIME");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_DST_EMAIL_ADDR_10_SEND_TIME_HOUR");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_DST_EMAIL_ADDR_10_SEND_TIME_MINUTE");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_DST_EMAIL_ADDR_10_SEND_INTERVAL");
                // The attachment flag and attachment file name are the last mail keys reset.
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_EMAIL_FILE_ATTACH");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_EMAIL_ATTACH_FILE_NAME");

                // 録音設定
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_REC_MODE");
                // Recording mode, its supervision triggers, channel, overwrite, divide time,
                // auto-stop time, manual control and add function come from the template.
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_REC_SUPERVISION_TRIGGER_CALLRECEIVE");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_REC_SUPERVISION_TRIGGER_CALLING");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_REC_SUPERVISION_TRIGGER_MONITOR");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_REC_SUPERVISION_TRIGGER_CALLSEND");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_REC_SUPERVISION_TRIGGER_TALKING");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_REC_SUPERVISION_TRIGGER_MONITORED");
                // The schedule trigger key comes from the template, but the weekly recording
                // schedule is emptied below whatever this trigger is set to.
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_REC_SUPERVISION_TRIGGER_SCHED");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_REC_CHANNEL");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_REC_OVERWRITTEN_FUNC");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_REC_DIVIDETIME");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_REC_AUTOSTOP_TIME");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_REC_MANUAL_CONTROL_FUNC");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_REC_ADD_FUNC");

                // Only the weekly recording lists are cleared. No individual recording list is
                // touched here.
                for (i = 0; i < 7; i++)
                {
                    // RecordingWeeklySched must hold indices 0 to 6, like the other weekly lists.
                    TmpTerminalData.RecordingWeeklySched[i].Clear();
                    // Defaultだけしかない為、全削除する

                }
                // The recording schedule is written immediately, like the call schedules.
                WriteScheduleDataRecording(strNodeNo, TmpTerminalData);


                //'ﾒｯｾｰｼﾞ通話
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_LOCATION_MESSAGE_TALK_NO");
                // Message talk resets the talk number and custom value, then four key slots, each
                // with an authorization, a number and a custom value.
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_LOCATION_MESSAGE_TALK_CUSTOM");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_LOCATION_MESSAGE_KEY_AUTH_1");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_LOCATION_MESSAGE_KEY_NO_1");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_LOCATION_MESSAGE_KEY_CUSTOM_1");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_LOCATION_MESSAGE_KEY_AUTH_2");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_LOCATION_MESSAGE_KEY_NO_2");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_LOCATION_MESSAGE_KEY_CUSTOM_2");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_LOCATION_MESSAGE_KEY_AUTH_3");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_LOCATION_MESSAGE_KEY_NO_3");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_LOCATION_MESSAGE_KEY_CUSTOM_3");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_LOCATION_MESSAGE_KEY_AUTH_4");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_LOCATION_MESSAGE_KEY_NO_4");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_LOCATION_MESSAGE_KEY_CUSTOM_4");

                // チャイム
                for (i = 0; i < 7; i++)
                {
                    // The chime weekly lists use the same seven indices as the call and recording
                    // lists.
                    TmpTerminalData.ChimeWeeklySched[i].Clear();
                    // Defaultだけしかない為、全削除する

                }
                // Both the weekly and the individual chime lists are emptied before the chime
                // schedule is written.
                TmpTerminalData.ChimeIndividualSched.Clear();
                // The chime schedule is written here, before the final save.
                WriteScheduleDataChime(strNodeNo, TmpTerminalData);

                // 通報画面
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_SCREEN_MODE_TOP");
                // '' レセプション画面情報
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_RECEIPT_SCREEN_COLOR");
                // The reception screen group covers color, layout, company name and greeting text
                // with font size, weight and color. After it come two images and an image space,
                // each paired with a _DELFLG key, and then four button functions.
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_RECEIPT_SCREEN_LAYOUT");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_RECEIPT_COMPANYNAME_SPACE_TEXT");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_RECEIPT_COMPANYNAME_SPACE_FONT_SIZE");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_RECEIPT_COMPANYNAME_SPACE_FONT_WEIGHT");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_RECEIPT_COMPANYNAME_SPACE_FONT_COLOR");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_RECEIPT_GREETING_SPACE_TEXT");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_RECEIPT_GREETING_SPACE_FONT_SIZE");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_RECEIPT_GREETING_SPACE_FONT_WEIGHT");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_RECEIPT_GREETING_SPACE_FONT_COLOR");
                // Each image key is reset together with its _DELFLG partner, so an image value and
                // its delete flag always come from the same template.
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_RECEIPT_IMAGE1");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_RECEIPT_IMAGE1_DELFLG");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_RECEIPT_IMAGE2");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_RECEIPT_IMAGE2_DELFLG");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_RECEIPT_IMAGE_SPACE");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_RECEIPT_IMAGE_SPACE_DELFLG");
                // The four reception button functions are replaced as a group.
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_RECEIPT_BUTTON_FUNC1");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_RECEIPT_BUTTON_FUNC2");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_RECEIPT_BUTTON_FUNC3");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_RECEIPT_BUTTON_FUNC4");


                // The guide, name select, list select and number display names are reset after the
                // button functions.
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_RECEIPT_GENERAL_GUIDE_NAME");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_RECEIPT_NAME_SELECT_NAME");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_RECEIPT_LIST_SELECT_NAME");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_RECEIPT_NUMBER_NAME");

                // The guide group and the answer refuse setting close the reception screen keys.
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_RECEIPT_GENERAL_GUIDE_GROUP");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "FU_RECEIPT_ANSWER_REFUSE_SET");
                // 転送設定
                strTemp = TDataListRead(TmpTerminalData, "TS_PERMISSION_LOCK");
                // Transfer settings, destinations and transfer schedules are reset only when
                // TS_PERMISSION_LOCK reads "2". Any other value leaves all of them as stored,
                // including the transfer schedule.
                if (strTemp == "2")
                {
                    // Absence transfer, its re-transfer flag and its ten destinations are replaced
                    // only inside this branch.
                    TDataListReplace(ref TmpTerminalData, TmpTerData, "TS_ABSENCE_TRANSFER");
                    TDataListReplace(ref TmpTerminalData, TmpTerData, "TS_ABSENCE_TRANSFER_RE_TRANSFER");
                    // Each transfer kind has ten destination keys, numbered 1 to 10 and formatted
                    // through ZeroFillFormat(i, 2). The speed dial keys below use the plain number
                    // instead.
                    for (i = 1; i <= 10; i++)
                    {
                        // For i from 1 to 10 the key is the fixed prefix followed by whatever
                        // ZeroFillFormat returns for i with width 2. The stored keys must use that
                        // same form, or no destination is matched.
                        strId = string.Format("TS_ABSENCE_TRANSFER_DST_NODE_NO_VER3_{0}", ZeroFillFormat(i, 2));

                        TDataListReplace(ref TmpTerminalData, TmpTerData, strId);
                    }

                    // Delay transfer resets its flag, delay time and re-transfer flag before its
                    // ten destinations.
                    TDataListReplace(ref TmpTerminalData, TmpTerData, "TS_DELAY_TRANSFER");
                    TDataListReplace(ref TmpTerminalData, TmpTerData, "TS_DELAY_TIME");
                    TDataListReplace(ref TmpTerminalData, TmpTerData, "TS_DELAY_TRANSFER_RE_TRANSFER");
                    for (i = 1; i <= 10; i++)
                    {
                        // This uses the same numbered key form as the absence destinations, with
                        // the delay prefix.
                        strId = string.Format("TS_DELAY_TRANSFER_DST_NODE_NO_VER3_{0}", ZeroFillFormat(i, 2));

                        TDataListReplace(ref TmpTerminalData, TmpTerData, strId);
                    }


                    // Call report transfer has no numbered destinations here.
                    TDataListReplace(ref TmpTerminalData, TmpTerData, "TS_CALL_REPORT_TRANSFER");

                    // The transfer weekly lists are cleared only when the lock branch runs. A node
                    // with any other lock value keeps its stored transfer schedule, and it is not
                    // rewritten.
                    for (i = 0; i < 7; i++)
                    {
                        TmpTerminalData.TransferWeeklySched[i].Clear();
                    }
                    // The individual transfer schedule is cleared along with the weekly lists, so
                    // WriteScheduleDataTransfer receives only empty schedules.
                    TmpTerminalData.TransferIndividualSched.Clear();
                    // This is the only schedule writer here that takes the connection, and it runs
                    // only inside the lock branch.
                    WriteScheduleDataTransfer(SqlConn, strNodeNo, TmpTerminalData);
                }

                // 押釦設定
                for (i = 1; i <= 50; i++)
                {
                    // The button number is inserted as is, with no zero fill. Button 7 is checked
                    // as "DS_SPEEDDIAL_BTN_7_LOCK". At most 50 buttons are scanned.
                    strId = string.Format("DS_SPEEDDIAL_BTN_{0}_LOCK", i);
                    // The scan stops at the first missing LOCK key. If keys exist for buttons 1 to
                    // 12, the loop ends at 13. A button defined after a gap in the numbering is
                    // never reached.
                    if (TmpTerminalData.TerminalData.ContainsKey(strId) == false)
                    {
                        // 定義がなければスピードダイヤルボタンは終了
                        break;
                    }
                    // The lock flag is read from the node's stored data, not from the template, so
                    // the stored value decides whether the button is reset.
                    strTemp = TDataListRead(TmpTerminalData, strId);
                    // Only buttons whose LOCK value is "2" are reset. Other buttons keep their
                    // name, mode and destinations as stored.
                    if ("2" == strTemp)
                    {
                        // Name, mode and the destination keys for each call kind are taken from
                        // the template, in the same order for every reset button.
                        TDataListReplace(ref TmpTerminalData, TmpTerData, string.Format("DS_SPEEDDIAL_BTN_{0}_NAME", i));
                        TDataListReplace(ref TmpTerminalData, TmpTerData, string.Format("DS_SPEEDDIAL_BTN_{0}_MODE", i));
                        TDataListReplace(ref TmpTerminalData, TmpTerData, string.Format("DS_SPEEDDIAL_BTN_{0}_TNO", i));
                        TDataListReplace(ref TmpTerminalData, TmpTerData, string.Format("DS_SPEEDDIAL_BTN_{0}_TNO_PRI", i));
                        TDataListReplace(ref TmpTerminalData, TmpTerData, string.Format("DS_SPEEDDIAL_BTN_{0}_GRP_GNO", i));
                        TDataListReplace(ref TmpTerminalData, TmpTerData, string.Format("DS_SPEEDDIAL_BTN_{0}_GRP_PRI", i));
                        TDataListReplace(ref TmpTerminalData, TmpTerData, string.Format("DS_SPEEDDIAL_BTN_{0}_GPA_GNO", i));
                        TDataListReplace(ref TmpTerminalData, TmpTerData, string.Format("DS_SPEEDDIAL_BTN_{0}_GPA_PRI", i));
                        TDataListReplace(ref TmpTerminalData, TmpTerData, string.Format("DS_SPEEDDIAL_BTN_{0}_APA_PRI", i));
                        TDataListReplace(ref TmpTerminalData, TmpTerData, string.Format("DS_SPEEDDIAL_BTN_{0}_MPA_GNO", i));
                        TDataListReplace(ref TmpTerminalData, TmpTerData, string.Format("DS_SPEEDDIAL_BTN_{0}_MPA_NO", i));
                        TDataListReplace(ref TmpTerminalData, TmpTerData, string.Format("DS_SPEEDDIAL_BTN_{0}_MPA_CUSTOM", i));
                        TDataListReplace(ref TmpTerminalData, TmpTerData, string.Format("DS_SPEEDDIAL_BTN_{0}_MPA_PRI", i));
                        TDataListReplace(ref TmpTerminalData, TmpTerData, string.Format("DS_SPEEDDIAL_BTN_{0}_MPA_COUNT", i));
                        TDataListReplace(ref TmpTerminalData, TmpTerData, string.Format("DS_SPEEDDIAL_BTN_{0}_AMPA_NO", i));
                        TDataListReplace(ref TmpTerminalData, TmpTerData, string.Format("DS_SPEEDDIAL_BTN_{0}_AMPA_CUSTOM", i));
                        TDataListReplace(ref TmpTerminalData, TmpTerData, string.Format("DS_SPEEDDIAL_BTN_{0}_AMPA_PRI", i));
                        TDataListReplace(ref TmpTerminalData, TmpTerData, string.Format("DS_SPEEDDIAL_BTN_{0}_AMPA_COUNT", i));
                        // The monitor target and camera keys are reset before the device list is
                        // cleared.
                        TDataListReplace(ref TmpTerminalData, TmpTerData, string.Format("DS_SPEEDDIAL_BTN_{0}_MON_TNO", i));
                        TDataListReplace(ref TmpTerminalData, TmpTerData, string.Format("DS_SPEEDDIAL_BTN_{0}_CAMERA", i));
                        // SpeedDialDeviceList is keyed by the same 1-based button number and must
                        // have an entry for every button reset here. Its list is emptied outright,
                        // not copied from the template.
                        TmpTerminalData.SpeedDialDeviceList[i].Clear();
                        // The option selection, time, secure and key entries finish the button
                        // reset.
                        TDataListReplace(ref TmpTerminalData, TmpTerData, string.Format("DS_SPEEDDIAL_BTN_{0}_OPT_SEL", i));
                        TDataListReplace(ref TmpTerminalData, TmpTerData, string.Format("DS_SPEEDDIAL_BTN_{0}_OPT_TIME", i));
                        TDataListReplace(ref TmpTerminalData, TmpTerData, string.Format("DS_SPEEDDIAL_BTN_{0}_OPT_SECURE", i));
                        TDataListReplace(ref TmpTerminalData, TmpTerData, string.Format("DS_SPEEDDIAL_BTN_{0}_OPT_KEY", i));
                    }
                }

                // 表示/音設定
                TDataListReplace(ref TmpTerminalData, TmpTerData, "DS_PRIVACY_SETTING");
                // Handset, hands-free, pin jack, general and external input/output volumes are
                // reset in send and receive pairs, followed by the IP terminal ratio and the call
                // and paging volumes.
                TDataListReplace(ref TmpTerminalData, TmpTerData, "DS_HS_SND_SOUND_VOLUME");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "DS_HS_RCV_SOUND_VOLUME");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "DS_HF_SND_SOUND_VOLUME");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "DS_HF_RCV_SOUND_VOLUME");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "DS_PINJACK_SND_SOUND_VOLUME");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "DS_PINJACK_RCV_SOUND_VOLUME");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "DS_SND_SOUND_VOLUME");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "DS_RCV_SOUND_VOLUME");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "DS_EXTERNAL_INPUT_SOUND_VOLUME");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "DS_EXTERNAL_OUTPUT_SOUND_VOLUME");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "DS_IP_TERMINAL_RATIO");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "DS_CALL_SOUND_VOLUME");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "DS_CALL_SOUND_PAGING_VOLUME");
                // The operation tone comes first, then eight tone kinds each as a _NO and _CUSTOM
                // pair: timeout, end notice, receive notice, paging notice, auto receive, reserve,
                // key reception and error.
                TDataListReplace(ref TmpTerminalData, TmpTerData, "DS_OPERATION_TONE");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "DS_TIMEOUT_TONE_KIND_NO");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "DS_TIMEOUT_TONE_KIND_CUSTOM");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "DS_END_NOTICE_TONE_KIND_NO");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "DS_END_NOTICE_TONE_KIND_CUSTOM");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "DS_RECEIVE_NOTICE_TONE_KIND_NO");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "DS_RECEIVE_NOTICE_TONE_KIND_CUSTOM");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "DS_PAGING_NOTICE_TONE_KIND_NO");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "DS_PAGING_NOTICE_TONE_KIND_CUSTOM");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "DS_AUTO_RECEIVE_TONE_KIND_NO");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "DS_AUTO_RECEIVE_TONE_KIND_CUSTOM");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "DS_RESERVE_TONE_KIND_NO");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "DS_RESERVE_TONE_KIND_CUSTOM");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "DS_KEY_RECEPTION_TONE1_KIND_NO");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "DS_KEY_RECEPTION_TONE1_KIND_CUSTOM");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "DS_ERROR_TONE_KIND_NO");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "DS_ERROR_TONE_KIND_CUSTOM");
                // The maximum call time is kept as a value and a _TEXT form, and both are
                // replaced.
                TDataListReplace(ref TmpTerminalData, TmpTerData, "DS_MAX_CALL_TIME");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "DS_MAX_CALL_TIME_TEXT");
                // The talk start message, continuous press-talk and monitor time settings follow
                // the tone pairs.
                TDataListReplace(ref TmpTerminalData, TmpTerData, "DS_TALK_START_MESSAGE_KIND_NO");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "DS_TALK_START_MESSAGE_KIND_CUSTOM");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "DS_CONTINUOUS_PRESSTALK");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "DS_MAX_MONITOR_TIME_SELECT");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "DS_MAX_MONITOR_TIME_VER3");
                // The scan-monitoring list is emptied outright rather than copied from the
                // template.
                TmpTerminalData.ScanMonitoring.Clear();
                // The scan monitoring sink key comes from the template even though the scan list
                // itself was just emptied.
                TDataListReplace(ref TmpTerminalData, TmpTerData, "DS_SCAN_MONITORING_CHG_SINK");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "DS_MONITORING_NOTICE_TONE_KIND_NO");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "DS_MONITORING_NOTICE_TONE_KIND_CUSTOM");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "DS_MONITORING_RECEIVE_LED");
                // LCD brightness, the two-display primary camera and aspect ratio, and the normal
                // status LED are reset here.
                TDataListReplace(ref TmpTerminalData, TmpTerData, "DS_LCD_BRIGHTNESS");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "DS_2DISPLAY_PRIMARY_CAMERA");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "DS_2DISPLAY_PRIMARY_ASPECT_RATIO");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "DS_NORMAL_TIME_STATUS_LED");

                // The keypad display, backlight and night sensitivity compensation, and the LED
                // controls for calling and monitored states are the last display keys.
                TDataListReplace(ref TmpTerminalData, TmpTerData, "DS_KEYPAD_DISPLAY");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "DS_BACKLIGHT_COMPENSATION");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "DS_NIGHT_SENSITIVITY_COMPENSATION");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "DS_WLED_CTRL_CALLING");
                TDataListReplace(ref TmpTerminalData, TmpTerData, "DS_WLED_CTRL_MONITORED");

                //'解除操作グループ設定
                for (i = 1; i <= 10; i++)
                {
                    // Group numbers 1 to 10 are passed as their decimal strings, "1" to "10".
                    Dictionary<string, string> objUnlockOpe = null;
                    // The writes in the inner loop reach the saved data only if the returned
                    // dictionary is the one held inside TmpTerminalData. Nothing in this loop
                    // stores it back. A null result would throw when its Keys are read.
                    objUnlockOpe = GetUnlockOperationGroup(TmpTerminalData, i.ToString());

                    //'2はデフォルト値
                    foreach (string key in new List<string>(objUnlockOpe.Keys))
                    {
                        // The keys are copied into a list before the indexer writes, for the same
                        // enumeration reason as the UnlockSet loop. Each group entry ends up with
                        // the same fixed value as UnlockSet.
                        objUnlockOpe[key] = "2&&&";
                    }
                }
                // This runs before the shared list is replaced and the file is saved. The deletion
                // is not undone if the save fails.
                UserInitilizeFileDelete(strNodeNo);
                // The shared list is replaced before the save. If ReadWriteSettingFile throws,
                // MainDataList.TerminalList already holds the reset data.
                MainDataList.TerminalList = TmpTerminalData;


                // The save writes both the device data and the base list with the template values
                // applied.
                ReadWriteSettingFile(SqlConn, strNodeNo, TmpTerminalData, TmpTerminalBaseList);
            }
            catch (Exception ex)
            {
                // The error is logged with the class and method name and then rethrown with its
                // original stack trace. An exception therefore never turns into a false return.
                MessageError(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
                throw;
            }

            // This value comes only from IsSettingDataRead.
            return functionReturnValue;
        }
        #endregion
    }
}
