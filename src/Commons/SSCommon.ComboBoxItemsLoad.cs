/*
 * Loads the option lists held in ConfigFiles.ComboBoxItems from an XML file in the Config folder
 * under the startup path, after clearing that store. Each ITEMS element is routed by its KEYNAME
 * attribute to one target when its VALUES attribute is reached. A target receives INDEX/VALUES
 * pairs, VALUES alone, or a whole-number range built from a LIMIT="MAX" element and a LIMIT="MIN"
 * element through one bound pair that every range key shares. Each CMB_DEVICE_TYPE entry also
 * reads a second XML file of DEVICE elements and adds their SETTINGDATA/TYPENAME pairs, leaving
 * out any whose KEYNAME is found in Device.CompatibleDevice. After both files are read, fixed
 * lists of two-digit month, day, time and group numbers, each starting with a blank entry, are
 * built in code. The method returns false if either file is missing, returns true after a full
 * run, and rethrows any exception.
 */
using Renci.SshNet;
using System;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Management;
using System.Xml;
using System.Diagnostics;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Data.SQLite;
using C1.Win.C1FlexGrid;

namespace SupportTool.Commons
{
    public static partial class SSCommon
    {
        #region 汎用的な関数

        /// <summary>
        /// コンボアイテムデータ読み込み
        /// </summary>
        /// <returns></returns>
        public static bool ComboBoxItemsFileLoad()
        {
            // Stays false when the combo file is missing and is returned as false from the
            // device-type branch when that file is missing. It is true whenever the whole method
            // runs to the end.
            bool bReturn = false;

            // Everything from the START log to the fixed lists runs inside this try. An exception
            // thrown by File, FileStream, XmlTextReader or any Add call therefore leaves the
            // method through the catch below, not through the return value.
            try
            {
                // GetCurrentMethod().Name yields this method's own name. The END line written
                // after the fixed lists pairs with this one, so a START with no matching END in
                // the log marks a load that returned early or threw.
                WriteLog("Debug::SSCommon::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::START ");

                // The file name is added straight after "\\Config" with no separator in between,
                // so g_FileComboItems has to begin with its own backslash for the path to point
                // inside the Config folder.
                string filePath = System.Windows.Forms.Application.StartupPath + "\\Config" + g_FileComboItems;
                // File.Exists also returns false when the path is invalid or cannot be accessed,
                // so all of those cases are logged as FileNotFound.
                bReturn = File.Exists(filePath);
                // A missing combo file is reported by a false return before any list has been
                // cleared or filled.
                if (!bReturn)
                {
                    // The full path goes into the log, so a wrong startup folder or file name
                    // value shows up there directly.
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::FileNotFound=[" + filePath + "]");
                    // This return happens before AllClear runs, so whatever an earlier load put
                    // into ConfigFiles.ComboBoxItems is left untouched.
                    return bReturn;
                }

                // This constructor overload uses FileShare.Read, so other processes can read the
                // file while it is open but cannot write to it.
                using (FileStream fs = new FileStream(filePath, FileMode.Open, FileAccess.Read))
                {
                    // The reader sits inside the stream's using block, so on every exit path the
                    // reader is disposed first and the stream after it.
                    using (System.Xml.XmlTextReader reader = new System.Xml.XmlTextReader(fs))
                    {
                        // With no resolver, the reader does not fetch external resources that the
                        // file refers to, such as an external DTD.
                        reader.XmlResolver = null;
                        // The lists are cleared once, after the file is known to exist and before
                        // any entry is read. Every case below only appends, so a second load
                        // relies on this clear to avoid keeping or duplicating earlier items.
                        ConfigFiles.ComboBoxItems.AllClear();

                        #region クラス作成
                        // strKeyName, strKey and strLimit hold the KEYNAME, INDEX and LIMIT
                        // attributes of the ITEMS element being read. The VALUES attribute is
                        // never stored here and is taken straight from the reader when it is
                        // reached.
                        string strKeyName = string.Empty;
                        string strKey     = string.Empty;
                        string strLimit   = string.Empty;
                        string strValue   = string.Empty;
                        // These two are declared outside the read loop on purpose. One range is
                        // spread over two ITEMS elements, one with LIMIT="MAX" and one with
                        // LIMIT="MIN", so the first bound has to survive until the second element
                        // arrives. Both start at -1, meaning "not yet seen". Every range key
                        // shares this one pair, so the MAX and MIN elements of one key must follow
                        // each other with no other range key between them.
                        int iStart = -1;
                        int iEnd = -1;

                        // Each pass handles one node. Read returns false at the end of the
                        // document, and a document that is not well-formed makes Read throw an
                        // XmlException, which the catch rethrows. The element test below checks
                        // LocalName but not Depth, so an ITEMS element at any nesting level and
                        // with any prefix is processed.
                        while (reader.Read())
                        {
                            // The per-element values are reset for every node. An attribute that
                            // is missing from an element therefore reads as empty and is never
                            // taken from the previous element. iStart and iEnd are deliberately
                            // not reset here.
                            strKeyName  = string.Empty;
                            strKey      = string.Empty;
                            strLimit    = string.Empty;
                            strValue    = string.Empty;

                            // This skips whitespace, comments and the XML declaration so that
                            // LocalName and NodeType below describe real content.
                            reader.MoveToContent();

                            // Only ITEMS elements that have attributes are processed. Every other
                            // element, including the root, passes through without effect.
                            if (reader.LocalName == "ITEMS" && reader.NodeType == System.Xml.XmlNodeType.Element && reader.HasAttributes == true)
                            {
                                // Attributes are visited in the order they appear in the file.
                                // KEYNAME, INDEX and LIMIT are only collected here. The work
                                // happens when VALUES is reached, so VALUES must come after the
                                // other three. If VALUES comes first, the switch runs with an
                                // empty KEYNAME and falls into the default branch.
                                for (int attributeIndex = 0; attributeIndex < reader.AttributeCount; attributeIndex++)
                                {
                                    // After this move, reader.Name and reader.Value refer to the
                                    // attribute, not the element. The next Read continues with the
                                    // node after the element.
                                    reader.MoveToAttribute(attributeIndex);
                                    // Attribute names are matched with ordinal, case-sensitive
                                    // equality, so "keyname" or "Keyname" is ignored. Attributes
                                    // that follow VALUES are still stored but have no effect,
                                    // because the next node resets them before they are used.
                                    if ("KEYNAME" == reader.Name)
                                    {
                                        // KEYNAME is kept exactly as written. It has to match one
                                        // case label character for character, or the entry falls
                                        // into the default branch when VALUES is reached.
                                        strKeyName = reader.Value;
                                    }
                                    else if ("INDEX" == reader.Name)
                                    {
                                        // INDEX stays a string and is never parsed. Later tests
                                        // such as "0" == strKey are plain string comparisons, so
                                        // an INDEX written as "00" or " 0" does not count as "0".
                                        strKey = reader.Value;
                                    }
                                    else if ("LIMIT" == reader.Name)
                                    {
                                        // LIMIT only matters to the range keys. A value other than
                                        // exactly "MAX" or "MIN", such as "max", is not empty but
                                        // sets neither bound.
                                        strLimit = reader.Value;
                                    }
                                    else if ("VALUES" == reader.Name)
                                    {
                                        // strKeyName picks the target list. strKey comes from
                                        // INDEX and strLimit from LIMIT, and each of these is
                                        // empty if the element did not set it before VALUES.
                                        switch (strKeyName)
                                        {
                                            // The device file is replayed after each
                                            // CMB_DEVICE_TYPE entry. Take two such entries in the
                                            // combo file and a device file with three DEVICE
                                            // elements that each reach SETTINGDATA: DeviceTypes
                                            // receives 2 + 2 × 3 = 8 Add calls.
                                            case "CMB_DEVICE_TYPE":
                                                {
                                                    #region クラス判定
                                                    // strTypeName lives for one CMB_DEVICE_TYPE entry,
                                                    // not for one DEVICE element. A DEVICE element that
                                                    // has SETTINGDATA but no TYPENAME of its own is
                                                    // added with the type name of the DEVICE read before
                                                    // it.
                                                    string strTypeName = string.Empty;

                                                    // The entry from the combo file goes in first, keyed
                                                    // by its INDEX. The device file entries follow in
                                                    // the same DeviceTypes list, but keyed by
                                                    // SETTINGDATA and holding the TYPENAME as their
                                                    // text.
                                                    ConfigFiles.ComboBoxItems.DeviceTypes.Add(strKey, reader.Value);

                                                    // The whole device-type file is opened and read once
                                                    // for each CMB_DEVICE_TYPE entry in the combo file.
                                                    // The combo file stays open meanwhile.
                                                    string filePathDeviceType = System.Windows.Forms.Application.StartupPath + "\\Config" + g_FileDeviceType;
                                                    // The device-type path is built and checked again
                                                    // for each CMB_DEVICE_TYPE entry. A file that
                                                    // disappears between two entries therefore ends the
                                                    // load at the second one.
                                                    bool bExists = File.Exists(filePathDeviceType);
                                                    if (!bExists)
                                                    {
                                                        // This line carries the device-type path, which
                                                        // tells this failure apart from a missing combo file
                                                        // in the log.
                                                        WriteLog("Error::SSCommon::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::FileNotFound=[" + filePathDeviceType + "]");
                                                        // Returning here leaves the load half done. Entries
                                                        // added so far stay in ComboBoxItems, the rest of
                                                        // the combo file is not read, and the month, day,
                                                        // time and group number lists below are not built.
                                                        // Both readers and streams are still disposed by
                                                        // their using blocks.
                                                        return bExists;
                                                    }

                                                    // This second stream and reader are separate from
                                                    // the outer ones. Reading the device file therefore
                                                    // does not move the outer reader off its VALUES
                                                    // attribute.
                                                    using (FileStream fsDeviceType = new FileStream(filePathDeviceType, FileMode.Open, FileAccess.Read))
                                                    {
                                                        // The reader and stream are disposed before control
                                                        // goes back to the outer attribute loop, so no
                                                        // device-file handle outlives one CMB_DEVICE_TYPE
                                                        // entry.
                                                        using (System.Xml.XmlTextReader readerDeviceType = new System.Xml.XmlTextReader(fsDeviceType))
                                                        {
                                                            // Same resolver setting as the combo file, for the
                                                            // same reason.
                                                            readerDeviceType.XmlResolver = null;
                                                            // This loop reads to the end of the device file
                                                            // unless an exception is thrown. It does not stop
                                                            // early after a match.
                                                            while (readerDeviceType.Read())
                                                            {
                                                                // Only DEVICE elements with attributes count. There
                                                                // is no MoveToContent here because the NodeType
                                                                // check already skips whitespace and other nodes.
                                                                if (readerDeviceType.LocalName == "DEVICE" && readerDeviceType.NodeType == System.Xml.XmlNodeType.Element && readerDeviceType.HasAttributes == true)
                                                                {
                                                                    // Each SETTINGDATA that is reached adds one entry. A
                                                                    // DEVICE element with no SETTINGDATA adds nothing,
                                                                    // but its TYPENAME can still carry over to the next
                                                                    // element.
                                                                    for (int index = 0; index < readerDeviceType.AttributeCount; index++)
                                                                    {
                                                                        readerDeviceType.MoveToAttribute(index);
                                                                        // A DEVICE whose KEYNAME is a key in
                                                                        // Device.CompatibleDevice is left out of the list.
                                                                        // For that to work, KEYNAME has to come before
                                                                        // TYPENAME and SETTINGDATA in the element, because
                                                                        // attributes read before the break have already
                                                                        // taken effect.
                                                                        if ("KEYNAME" == readerDeviceType.Name && true == Device.CompatibleDevice.ContainsKey(readerDeviceType.Value))
                                                                        {
                                                                            // This only leaves the attribute loop of the current
                                                                            // DEVICE element. Reading continues with the next
                                                                            // element of the file.
                                                                            break;
                                                                        }
                                                                        else if ("TYPENAME" == readerDeviceType.Name)
                                                                        {
                                                                            // A later TYPENAME overwrites the earlier one, so
                                                                            // each SETTINGDATA pairs with the latest TYPENAME
                                                                            // read before it.
                                                                            strTypeName = readerDeviceType.Value;
                                                                        }
                                                                        else if ("SETTINGDATA" == readerDeviceType.Name)
                                                                        {
                                                                            // This uses the TYPENAME read so far, so TYPENAME
                                                                            // must come before SETTINGDATA within a DEVICE
                                                                            // element.
                                                                            ConfigFiles.ComboBoxItems.DeviceTypes.Add(readerDeviceType.Value, strTypeName);
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                    #endregion
                                                }
                                                // This leaves the switch. The outer attribute loop
                                                // then goes on with any attribute after VALUES, and
                                                // the outer reader continues with the next node of
                                                // the combo file.
                                                break;
                                            // Time zones go to BaseTimeZoneList, whose name does
                                            // not follow the key. An element without INDEX adds an
                                            // empty string as its key.
                                            case "CMB_TIMEZONE":
                                                ConfigFiles.ComboBoxItems.BaseTimeZoneList.Add(strKey, reader.Value);
                                                break;
                                            case "CMB_YEARPERIOD":
                                                #region
                                                // For a range, the element with LIMIT="MAX" stores
                                                // its VALUES in iStart and the one with LIMIT="MIN"
                                                // stores its in iEnd. The two can come in either
                                                // order. An element without LIMIT changes neither
                                                // bound.
                                                if (string.Empty != strLimit)
                                                {
                                                    if (strLimit == "MAX")
                                                    {
                                                        iStart = TryParseInt32(reader.Value);
                                                    }
                                                    else if (strLimit == "MIN")
                                                    {
                                                        iEnd = TryParseInt32(reader.Value);
                                                    }
                                                }
                                                // The range is built only once both bounds are zero
                                                // or more, so a negative bound never completes it.
                                                // For example, MIN 1 and MAX 10 add the ten numbers
                                                // 1 to 10 in ascending order. If MIN is larger than
                                                // MAX, nothing is added, but the bounds are still
                                                // reset.
                                                if (iStart > -1 && iEnd > -1)
                                                {
                                                    // Both ends are included: the loop runs from MIN
                                                    // (iEnd) up to MAX (iStart).
                                                    for (int i = iEnd; i <= iStart; i++)
                                                    {
                                                        // YearPeriod receives int values. The month and day
                                                        // lists built at the end receive two-digit strings
                                                        // instead.
                                                        ConfigFiles.ComboBoxItems.YearPeriod.Add(i);
                                                    }
                                                    // The bounds go back to "not yet seen" so that the
                                                    // next range key cannot finish on its first element
                                                    // using a bound left over from this one.
                                                    iStart = -1;
                                                    iEnd = -1;
                                                    // Like the break after the region, this leaves the
                                                    // switch. It does not leave the attribute loop.
                                                    break;
                                                }
                                                #endregion
                                                // This break is reached when the element has stored
                                                // only one bound, or none. The range then waits for
                                                // its partner element.
                                                break;
                                            // Yes/no choices keep the INDEX string as the key and
                                            // the VALUES text beside it, the same pattern as the
                                            // other two-argument cases in this switch.
                                            case "CMB_YES_NO":
                                                ConfigFiles.ComboBoxItems.YesOrNo.Add(strKey, reader.Value);
                                                break;
                                            // IP version, IPv4 method and IPv6 method come from
                                            // three separate keys, so an entry for one never
                                            // appears in the others.
                                            case "CMB_IP_ADDRESS_VERSION":
                                                ConfigFiles.ComboBoxItems.IPAddressVersion.Add(strKey, reader.Value);
                                                break;
                                            case "CMB_IP_SET_METHOD_V4":
                                                ConfigFiles.ComboBoxItems.IPSetMethodV4.Add(strKey, reader.Value);
                                                break;
                                            case "CMB_IP_SET_METHOD_V6":
                                                ConfigFiles.ComboBoxItems.IPSetMethodV6.Add(strKey, reader.Value);
                                                break;
                                            case "CMB_SIP_SERVER_TYPE":
                                                ConfigFiles.ComboBoxItems.SipServerType.Add(strKey, reader.Value);
                                                break;
                                            // CMB_SIP_HEALTH_CHECK fills HealthCheckTimer, a
                                            // target whose name does not follow the key.
                                            case "CMB_SIP_HEALTH_CHECK":
                                                ConfigFiles.ComboBoxItems.HealthCheckTimer.Add(strKey, reader.Value);
                                                break;
                                            // The case label must match KEYNAME character for
                                            // character, so only entries whose KEYNAME is exactly
                                            // CMB_VIDEO_ENCORDER reach VideoEncorder.
                                            case "CMB_VIDEO_ENCORDER":
                                                ConfigFiles.ComboBoxItems.VideoEncorder.Add(strKey, reader.Value);
                                                break;
                                            // The plain, VER3 and MULLION resolutions come from
                                            // three keys and go into three targets. Case labels
                                            // compare whole strings, so CMB_VIDEO_RESOLUTION never
                                            // catches VER3 or MULLION entries.
                                            case "CMB_VIDEO_RESOLUTION":
                                                ConfigFiles.ComboBoxItems.VideoResolution.Add(strKey, reader.Value);
                                                break;
                                            case "CMB_VIDEO_RESOLUTION_VER3":
                                                ConfigFiles.ComboBoxItems.VideoResolutionVer3.Add(strKey, reader.Value);
                                                break;
                                            case "CMB_VIDEO_RESOLUTION_MULLION":
                                                ConfigFiles.ComboBoxItems.VideoResolutionMullion.Add(strKey, reader.Value);
                                                break;
                                            case "CMB_VIDEO_H264":
                                                ConfigFiles.ComboBoxItems.VideoH264.Add(strKey, reader.Value);
                                                break;
                                            case "CMB_VIDEO_FRAMERATE":
                                                // Frame rate, bitrate, RTP interval and output time
                                                // lists take only the VALUES text. INDEX is ignored,
                                                // and file order becomes list order.
                                                ConfigFiles.ComboBoxItems.VideoFramerate.Add(reader.Value);
                                                break;
                                            case "CMB_VIDEO_FRAMERATE_VER3":
                                                ConfigFiles.ComboBoxItems.VideoFramerateVer3.Add(reader.Value);
                                                break;
                                            case "CMB_VIDEO_BITRATE":
                                                ConfigFiles.ComboBoxItems.VideoBitrate.Add(reader.Value);
                                                break;
                                            case "CMB_VIDEO_BITRATE_VER3":
                                                ConfigFiles.ComboBoxItems.VideoBitrateVer3.Add(reader.Value);
                                                break;
                                            // Picture delivery frame rate and bitrate are also
                                            // value-only. They are kept apart from the video frame
                                            // rate and bitrate targets above.
                                            case "CMB_PICTURE_DELIVERY_FRAMERATE":
                                                ConfigFiles.ComboBoxItems.PictureDeliveryFramerate.Add(reader.Value);
                                                break;
                                            case "CMB_PICTURE_DELIVERY_BITRATE":
                                                ConfigFiles.ComboBoxItems.PictureDeliveryBitrate.Add(reader.Value);
                                                break;
                                            case "CMB_VIDEO_VMS_TYPE":
                                                ConfigFiles.ComboBoxItems.VideoVmsType.Add(strKey, reader.Value);
                                                break;
                                            // Make, use and plain enable/disable choices each have
                                            // their own target: this key, the next one, and
                                            // CMB_ENABLE_DISABLE further down. One file entry
                                            // fills only one of them.
                                            case "CMB_MAKE_ENABLE_DISABLE":
                                                ConfigFiles.ComboBoxItems.MakeEnableOrDisable.Add(strKey, reader.Value);
                                                break;
                                            case "CMB_USE_ENABLE_DISABLE":
                                                ConfigFiles.ComboBoxItems.UseEnableOrDisable.Add(strKey, reader.Value);
                                                break;
                                            // The IX and plain audio encoder keys are matched
                                            // separately. CMB_AUDIO_ENCODER does not catch
                                            // CMB_AUDIO_ENCODER_IX entries, because case labels
                                            // compare whole strings.
                                            case "CMB_AUDIO_ENCODER_IX":
                                                ConfigFiles.ComboBoxItems.AudioEncoderIX.Add(strKey, reader.Value);
                                                break;
                                            case "CMB_AUDIO_ENCODER":
                                                ConfigFiles.ComboBoxItems.AudioEncoder.Add(strKey, reader.Value);
                                                break;
                                            case "CMB_RTP_SEND_INTERVAL":
                                                ConfigFiles.ComboBoxItems.RtpSendInterval.Add(reader.Value);
                                                break;
                                            case "CMB_NTP_USE":
                                                ConfigFiles.ComboBoxItems.NtpUse.Add(strKey, reader.Value);
                                                break;
                                            case "CMB_PLAY_START_PKT":
                                                #region
                                                // This uses the same MAX/MIN pairing and reset as
                                                // CMB_YEARPERIOD, filling PrayStartPacket with whole
                                                // numbers from MIN to MAX.
                                                if (string.Empty != strLimit)
                                                {
                                                    if (strLimit == "MAX")
                                                    {
                                                        iStart = TryParseInt32(reader.Value);
                                                    }
                                                    else if (strLimit == "MIN")
                                                    {
                                                        iEnd = TryParseInt32(reader.Value);
                                                    }
                                                }
                                                if (iStart > -1 && iEnd > -1)
                                                {
                                                    for (int i = iEnd; i <= iStart; i++)
                                                    {
                                                        ConfigFiles.ComboBoxItems.PrayStartPacket.Add(i);
                                                    }
                                                    iStart = -1;
                                                    iEnd = -1;
                                                    break;
                                                }
                                                #endregion
                                                break;
                                            case "CMB_MAX_PKT":
                                                #region
                                                // Same MAX/MIN range handling, filling MaxPacket.
                                                if (string.Empty != strLimit)
                                                {
                                                    if (strLimit == "MAX")
                                                    {
                                                        iStart = TryParseInt32(reader.Value);
                                                    }
                                                    else if (strLimit == "MIN")
                                                    {
                                                        iEnd = TryParseInt32(reader.Value);
                                                    }
                                                }
                                                if (iStart > -1 && iEnd > -1)
                                                {
                                                    // For example, MIN 0 and MAX 2 add 0, 1 and 2 to
                                                    // MaxPacket, three items.
                                                    for (int i = iEnd; i <= iStart; i++)
                                                    {
                                                        ConfigFiles.ComboBoxItems.MaxPacket.Add(i);
                                                    }
                                                    iStart = -1;
                                                    iEnd = -1;
                                                    break;
                                                }
                                                #endregion
                                                break;
                                            // CMB_ENABLE_DISABLE fills EnableOrDisable. That
                                            // target is distinct from the make and use variants
                                            // above and from the off/on and on/off keys.
                                            case "CMB_ENABLE_DISABLE":
                                                ConfigFiles.ComboBoxItems.EnableOrDisable.Add(strKey, reader.Value);
                                                break;
                                            case "CMB_VLAN_PRIORITY":
                                                #region
                                                // Same MAX/MIN range handling, filling VlanPriority.
                                                if (string.Empty != strLimit)
                                                {
                                                    if (strLimit == "MAX")
                                                    {
                                                        iStart = TryParseInt32(reader.Value);
                                                    }
                                                    else if (strLimit == "MIN")
                                                    {
                                                        iEnd = TryParseInt32(reader.Value);
                                                    }
                                                }
                                                if (iStart > -1 && iEnd > -1)
                                                {
                                                    // For example, MIN 0 and MAX 7 make this loop add
                                                    // eight values, 0 through 7.
                                                    for (int i = iEnd; i <= iStart; i++)
                                                    {
                                                        ConfigFiles.ComboBoxItems.VlanPriority.Add(i);
                                                    }
                                                    iStart = -1;
                                                    iEnd = -1;
                                                    break;
                                                }
                                                #endregion
                                                break;
                                            // Contact input and output numbers come from the file
                                            // as INDEX/VALUES string pairs, not from a MIN/MAX
                                            // range.
                                            case "CMB_CONTACT_INPUT_NUMBER":
                                                ConfigFiles.ComboBoxItems.ContactInputNumber.Add(strKey, reader.Value);
                                                break;
                                            case "CMB_CONTACT_OUTPUT_NUMBER":
                                                ConfigFiles.ComboBoxItems.ContactOutputNumber.Add(strKey, reader.Value);
                                                break;
                                            case "CMB_API_TYPE":
                                                ConfigFiles.ComboBoxItems.ApiType.Add(strKey, reader.Value);
                                                break;
                                            case "CMB_MAKE_BREAK":
                                                ConfigFiles.ComboBoxItems.MakeOrBreak.Add(strKey, reader.Value);
                                                break;
                                            // The plain and VER3 input-use lists, like the other
                                            // VER3 pairs in this switch, are filled only from
                                            // their own keys.
                                            case "CMB_INPUT_USE":
                                                ConfigFiles.ComboBoxItems.InputUse.Add(strKey, reader.Value);
                                                break;
                                            case "CMB_INPUT_USE_VER3":
                                                ConfigFiles.ComboBoxItems.InputUseVer3.Add(strKey, reader.Value);
                                                break;
                                            // CMB_PRIORITY2, CMB_PRIORITY3 and CMB_PRIORITY4
                                            // (further down) each fill their own target.
                                            case "CMB_PRIORITY2":
                                                ConfigFiles.ComboBoxItems.Priority2.Add(strKey, reader.Value);
                                                break;
                                            case "CMB_PRIORITY3":
                                                ConfigFiles.ComboBoxItems.Priority3.Add(strKey, reader.Value);
                                                break;
                                            // Five separate default-sound keys follow, and each
                                            // fills only its own target. The suffixes VER3,
                                            // VER3_EA_FA, VER3_SPMIC and VER3_SOFT have to match
                                            // exactly.
                                            case "CMB_DEFAULT_SOUND":
                                                ConfigFiles.ComboBoxItems.DefaultSound.Add(strKey, reader.Value);
                                                break;
                                            case "CMB_DEFAULT_SOUND_VER3":
                                                ConfigFiles.ComboBoxItems.DefaultSoundVer3.Add(strKey, reader.Value);
                                                break;
                                            case "CMB_DEFAULT_SOUND_VER3_EA_FA":
                                                ConfigFiles.ComboBoxItems.DefaultSoundVer3EA_FA.Add(strKey, reader.Value);
                                                break;
                                            case "CMB_DEFAULT_SOUND_VER3_SPMIC":
                                                ConfigFiles.ComboBoxItems.DefaultSoundVer3SPMIC.Add(strKey, reader.Value);
                                                break;
                                            case "CMB_DEFAULT_SOUND_VER3_SOFT":
                                                ConfigFiles.ComboBoxItems.DefaultSoundVer3SOFT.Add(strKey, reader.Value);
                                                break;
                                            case "CMB_PAGING_NOTICE_TONE":
                                                ConfigFiles.ComboBoxItems.PagingNoticeTone.Add(strKey, reader.Value);
                                                break;
                                            // The ring time key and the FOR_JATE ring time key are
                                            // separate and fill separate targets.
                                            case "CMB_CALL_RING_TIME":
                                                ConfigFiles.ComboBoxItems.CallRingTime.Add(strKey, reader.Value);
                                                break;
                                            case "CMB_CALL_RING_TIME_FOR_JATE":
                                                ConfigFiles.ComboBoxItems.CallRingTimeForJATE.Add(strKey, reader.Value);
                                                break;
                                            case "CMB_CALL_RING_COUNT":
                                                #region
                                                // Same MAX/MIN pairing as the other ranges, but
                                                // CallRingCount also takes fixed entries.
                                                if (string.Empty != strLimit)
                                                {
                                                    if (strLimit == "MAX")
                                                    {
                                                        iStart = TryParseInt32(reader.Value);
                                                    }
                                                    else if (strLimit == "MIN")
                                                    {
                                                        iEnd = TryParseInt32(reader.Value);
                                                    }
                                                }
                                                // Any element with an INDEX is also added as a fixed
                                                // entry (INDEX as key, VALUES as text). Fixed
                                                // entries and the number range end up in the order
                                                // their elements appear in the file.
                                                if (string.Empty != strKey)
                                                {
                                                    // Take an element with INDEX "x", LIMIT "MAX" and
                                                    // VALUES "10". It adds the pair ("x", "10") here,
                                                    // and the lines above have already passed "10"
                                                    // through TryParseInt32 into iStart. The same
                                                    // element is therefore both a fixed entry and a
                                                    // bound.
                                                    ConfigFiles.ComboBoxItems.CallRingCount.Add(strKey, reader.Value);
                                                }
                                                if (iStart > -1 && iEnd > -1)
                                                {
                                                    for (int i = iEnd; i <= iStart; i++)
                                                    {
                                                        // Range items get the same string for key and text,
                                                        // both built from the number by TryParseString. For
                                                        // example, MIN 1 and MAX 3 give three pairs for 1, 2
                                                        // and 3.
                                                        ConfigFiles.ComboBoxItems.CallRingCount.Add(TryParseString(i), TryParseString(i));
                                                    }
                                                    iStart = -1;
                                                    iEnd = -1;
                                                    break;
                                                }
                                                #endregion
                                                break;


                                            case "CMB_CALL_RING_COUNT_LIMIT":
                                                #region
                                                // Same range pairing, with number strings as both
                                                // key and text, and no fixed entries.
                                                if (string.Empty != strLimit)
                                                {
                                                    if (strLimit == "MAX")
                                                    {
                                                        iStart = TryParseInt32(reader.Value);
                                                    }
                                                    else if (strLimit == "MIN")
                                                    {
                                                        iEnd = TryParseInt32(reader.Value);
                                                    }
                                                }
                                                if (iStart > -1 && iEnd > -1)
                                                {
                                                    for (int i = iEnd; i <= iStart; i++)
                                                    {
                                                        // For example, MIN 1 and MAX 5 add five pairs, from
                                                        // TryParseString(1) to TryParseString(5).
                                                        ConfigFiles.ComboBoxItems.CallRingCountLimit.Add(TryParseString(i), TryParseString(i));
                                                    }
                                                    iStart = -1;
                                                    iEnd = -1;
                                                    break;
                                                }
                                                #endregion
                                                break;

                                            // This uses the same MAX/MIN pairing as
                                            // CMB_CALL_RING_COUNT_LIMIT, with number strings as
                                            // both key and text, but the target also gets a blank
                                            // entry.
                                            case "CMB_CALL_RING_COUNT_EMPTY":
                                                #region
                                                if (string.Empty != strLimit)
                                                {
                                                    if (strLimit == "MAX")
                                                    {
                                                        iStart = TryParseInt32(reader.Value);
                                                    }
                                                    else if (strLimit == "MIN")
                                                    {
                                                        iEnd = TryParseInt32(reader.Value);
                                                    }
                                                }
                                                // The blank entry (empty key, empty text) is added
                                                // just before the numbers, so the list starts with
                                                // an empty choice. It is added once per completed
                                                // range.
                                                if (iStart > -1 && iEnd > -1)
                                                {
                                                    // For example, MIN 1 and MAX 3 give
                                                    // CallRingCountEmpty four Add calls: the blank pair
                                                    // first, then the pairs for 1, 2 and 3.
                                                    ConfigFiles.ComboBoxItems.CallRingCountEmpty.Add(string.Empty, string.Empty);
                                                    for (int i = iEnd; i <= iStart; i++)
                                                    {
                                                        ConfigFiles.ComboBoxItems.CallRingCountEmpty.Add(TryParseString(i), TryParseString(i));
                                                    }
                                                    iStart = -1;
                                                    iEnd = -1;
                                                    break;
                                                }
                                                #endregion
                                                break;

                                            // CMB_OFF_ON and CMB_ON_OFF (further down) are
                                            // separate keys that fill separate targets, OffOrOn
                                            // and OnOrOff.
                                            case "CMB_OFF_ON":
                                                ConfigFiles.ComboBoxItems.OffOrOn.Add(strKey, reader.Value);
                                                break;
                                            // Unlock set and unlock leave entries are plain
                                            // INDEX/VALUES pairs. CMB_UNLOCK_SOUND, just below,
                                            // splits its entries into two sets instead.
                                            case "CMB_UNLOCK_SET":
                                                ConfigFiles.ComboBoxItems.UnlockSet.Add(strKey, reader.Value);
                                                break;
                                            case "CMB_UNLOCK_LEAVE":
                                                ConfigFiles.ComboBoxItems.UnlockLeave.Add(strKey, reader.Value);
                                                break;
                                            case "CMB_UNLOCK_SOUND":
                                                #region
                                                // UnlockSound holds two sets, under "0" and "1". Set
                                                // "0" gets every CMB_UNLOCK_SOUND entry. Set "1"
                                                // gets only the entry with INDEX "0". Both new
                                                // dictionaries are created on every entry but are
                                                // only stored when their set does not exist yet.
                                                Dictionary<string, string> dicValueType1 = new Dictionary<string, string>();
                                                // For example, take entries with INDEX "0", "1" and
                                                // "2" in that order. Set "1" ends up holding only
                                                // the "0" pair, and set "0" holds all three pairs.
                                                Dictionary<string, string> dicValueType0 = new Dictionary<string, string>();
                                                // An INDEX "0" entry goes into set "1" here and then
                                                // also into set "0" below.
                                                if ("0" == strKey)
                                                {
                                                    // The first INDEX "0" entry creates set "1". Any
                                                    // later INDEX "0" entry is added to the set that
                                                    // already exists.
                                                    if (true == ConfigFiles.ComboBoxItems.UnlockSound.ContainsKey("1"))
                                                    {
                                                        ConfigFiles.ComboBoxItems.UnlockSound["1"].Add(strKey, reader.Value);
                                                    }
                                                    else
                                                    {
                                                        dicValueType1.Add(strKey, reader.Value);
                                                        ConfigFiles.ComboBoxItems.UnlockSound.Add("1", dicValueType1);
                                                    }
                                                }

                                                // Set "0" is created by whichever CMB_UNLOCK_SOUND
                                                // entry comes first, whatever its INDEX.
                                                if (true == ConfigFiles.ComboBoxItems.UnlockSound.ContainsKey("0"))
                                                {
                                                    // Adding a second entry with the same INDEX to a set
                                                    // throws ArgumentException, which the catch below
                                                    // passes on to the caller.
                                                    ConfigFiles.ComboBoxItems.UnlockSound["0"].Add(strKey, reader.Value);
                                                }
                                                else
                                                {
                                                    dicValueType0.Add(strKey, reader.Value);
                                                    ConfigFiles.ComboBoxItems.UnlockSound.Add("0", dicValueType0);
                                                }
                                                #endregion
                                                break;
                                            // The input, output, output VER3 and option-relay time
                                            // selections are four keys with four targets, and all
                                            // four take INDEX/VALUES pairs.
                                            case "CMB_INPUT_TIME_SELECT":
                                                ConfigFiles.ComboBoxItems.InputTimeSelect.Add(strKey, reader.Value);
                                                break;
                                            case "CMB_OUTPUT_TIME_SELECT":
                                                ConfigFiles.ComboBoxItems.OutputTimeSelect.Add(strKey, reader.Value);
                                                break;
                                            case "CMB_OUTPUT_TIME_SELECT_VER3":
                                                ConfigFiles.ComboBoxItems.OutputTimeSelectVer3.Add(strKey, reader.Value);
                                                break;
                                            case "CMB_OPTIONRELAY_TIME_SELECT":
                                                ConfigFiles.ComboBoxItems.OptionRelayTimeSelect.Add(strKey, reader.Value);
                                                break;
                                            // CMB_OUTPUT_TIME works differently from the
                                            // time-select keys above: OutputTime receives VALUES
                                            // alone.
                                            case "CMB_OUTPUT_TIME":
                                                ConfigFiles.ComboBoxItems.OutputTime.Add(reader.Value);
                                                break;
                                            case "CMB_OUTPUT_USE":
                                                ConfigFiles.ComboBoxItems.OutputUse.Add(strKey, reader.Value);
                                                break;
                                            case "CMB_OUTPUT_USE_VER3":
                                                ConfigFiles.ComboBoxItems.OutputUseVer3.Add(strKey, reader.Value);
                                                break;
                                            // The plain and RS_SPMIC generic amp paging keys fill
                                            // DpGenericAmpPaging and DpGenericAmpPaging_RS_SPMIC
                                            // respectively.
                                            case "CMB_GENERIC_AMP_PAGING":
                                                ConfigFiles.ComboBoxItems.DpGenericAmpPaging.Add(strKey, reader.Value);
                                                break;
                                            case "CMB_GENERIC_AMP_PAGING_RS_SPMIC":
                                                ConfigFiles.ComboBoxItems.DpGenericAmpPaging_RS_SPMIC.Add(strKey, reader.Value);
                                                break;
                                            // SMTP encryption method and authentication mode are
                                            // separate keys. CMB_ON_OFF sits between them, but the
                                            // order of cases in a switch has no effect on
                                            // matching.
                                            case "CMB_SMTP_CRYPT_METHOD":
                                                ConfigFiles.ComboBoxItems.SmtpCryptMethod.Add(strKey, reader.Value);
                                                break;
                                            case "CMB_ON_OFF":
                                                ConfigFiles.ComboBoxItems.OnOrOff.Add(strKey, reader.Value);
                                                break;
                                            case "CMB_SMTP_AUTH_MODE":
                                                ConfigFiles.ComboBoxItems.SmtpAuthMode.Add(strKey, reader.Value);
                                                break;
                                            // CMB_EMAIL_SEND_INTERVAL fills AddressSendInterval, a
                                            // target whose name does not follow the key.
                                            case "CMB_EMAIL_SEND_INTERVAL":
                                                ConfigFiles.ComboBoxItems.AddressSendInterval.Add(strKey, reader.Value);
                                                break;
                                            case "CMB_SPEEDDIAL_MODE":
                                                ConfigFiles.ComboBoxItems.SpeedDialMode.Add(strKey, reader.Value);
                                                break;
                                            case "CMB_LOCK_UNLOCK":
                                                ConfigFiles.ComboBoxItems.LockUnlock.Add(strKey, reader.Value);
                                                break;
                                            case "CMB_PRIORITY4":
                                                ConfigFiles.ComboBoxItems.Priority4.Add(strKey, reader.Value);
                                                break;
                                            case "CMB_SOUND_VOLUME":
                                                #region
                                                // Same MAX/MIN range handling, filling SoundVolume.
                                                if (string.Empty != strLimit)
                                                {
                                                    if (strLimit == "MAX")
                                                    {
                                                        iStart = TryParseInt32(reader.Value);
                                                    }
                                                    else if (strLimit == "MIN")
                                                    {
                                                        iEnd = TryParseInt32(reader.Value);
                                                    }
                                                }
                                                if (iStart > -1 && iEnd > -1)
                                                {
                                                    for (int i = iEnd; i <= iStart; i++)
                                                    {
                                                        // For example, MIN 0 and MAX 10 give SoundVolume
                                                        // eleven int values.
                                                        ConfigFiles.ComboBoxItems.SoundVolume.Add(i);
                                                    }
                                                    iStart = -1;
                                                    iEnd = -1;
                                                    break;
                                                }
                                                #endregion
                                                break;
                                            case "CMB_CALL_SOUND_VOLUME":
                                                #region
                                                // Same MAX/MIN range handling, filling
                                                // CallSoundVolume.
                                                if (string.Empty != strLimit)
                                                {
                                                    if (strLimit == "MAX")
                                                    {
                                                        iStart = TryParseInt32(reader.Value);
                                                    }
                                                    else if (strLimit == "MIN")
                                                    {
                                                        iEnd = TryParseInt32(reader.Value);
                                                    }
                                                }
                                                if (iStart > -1 && iEnd > -1)
                                                {
                                                    for (int i = iEnd; i <= iStart; i++)
                                                    {
                                                        ConfigFiles.ComboBoxItems.CallSoundVolume.Add(i);
                                                    }
                                                    iStart = -1;
                                                    iEnd = -1;
                                                    break;
                                                }
                                                #endregion
                                                break;
                                            case "CMB_ONE_TO_TEN":
                                                #region
                                                // Same MAX/MIN range handling, filling OneToTen. The
                                                // values come from the file, not from the key name.
                                                if (string.Empty != strLimit)
                                                {
                                                    if (strLimit == "MAX")
                                                    {
                                                        iStart = TryParseInt32(reader.Value);
                                                    }
                                                    else if (strLimit == "MIN")
                                                    {
                                                        iEnd = TryParseInt32(reader.Value);
                                                    }
                                                }
                                                if (iStart > -1 && iEnd > -1)
                                                {
                                                    for (int i = iEnd; i <= iStart; i++)
                                                    {
                                                        ConfigFiles.ComboBoxItems.OneToTen.Add(i);
                                                    }
                                                    iStart = -1;
                                                    iEnd = -1;
                                                    break;
                                                }
                                                #endregion
                                                break;
                                            case "CMB_ONE_TO_TEN_BLANK":
                                                #region
                                                // The element with INDEX "0" adds its VALUES text as
                                                // a single item. If it comes before the MAX and MIN
                                                // elements, it sits ahead of the numbers, which are
                                                // added as int values.
                                                if ("0" == strKey)
                                                {
                                                    // An INDEX "0" element that also carries LIMIT does
                                                    // both things: it adds its text here and stores its
                                                    // VALUES as a bound below.
                                                    ConfigFiles.ComboBoxItems.OneToTenBlank.Add(reader.Value);
                                                }
                                                if (string.Empty != strLimit)
                                                {
                                                    if (strLimit == "MAX")
                                                    {
                                                        iStart = TryParseInt32(reader.Value);
                                                    }
                                                    else if (strLimit == "MIN")
                                                    {
                                                        iEnd = TryParseInt32(reader.Value);
                                                    }
                                                }
                                                if (iStart > -1 && iEnd > -1)
                                                {
                                                    for (int i = iEnd; i <= iStart; i++)
                                                    {
                                                        // For example, an INDEX "0" element followed by MIN
                                                        // 1 and MAX 10 leaves OneToTenBlank with eleven
                                                        // items: that element's VALUES text, then the ints 1
                                                        // to 10.
                                                        ConfigFiles.ComboBoxItems.OneToTenBlank.Add(i);
                                                    }
                                                    iStart = -1;
                                                    iEnd = -1;
                                                    break;
                                                }
                                                #endregion
                                                break;
                                            // The 2DISPLAY keys fill TwinDisplayPrimaryCamera and
                                            // TwinDisplayPrimaryAspectRatio, targets whose names
                                            // do not follow the keys.
                                            case "CMB_2DISPLAY_PRIMARY_CAMERA":
                                                ConfigFiles.ComboBoxItems.TwinDisplayPrimaryCamera.Add(strKey, reader.Value);
                                                break;
                                            case "CMB_2DISPLAY_PRIMARY_ASPECT_RATIO":
                                                ConfigFiles.ComboBoxItems.TwinDisplayPrimaryAspectRatio.Add(strKey, reader.Value);
                                                break;

                                            case "CMB_TIME_DISPLAY":
                                                ConfigFiles.ComboBoxItems.TimeDisplay.Add(strKey, reader.Value);
                                                break;
                                            // CMB_NORMAL_STATUS_LED fills NormalTimeStatusLED, a
                                            // target whose name does not follow the key.
                                            case "CMB_NORMAL_STATUS_LED":
                                                ConfigFiles.ComboBoxItems.NormalTimeStatusLED.Add(strKey, reader.Value);
                                                break;

                                            case "CMB_KEYPAD_DISPLAY":
                                                ConfigFiles.ComboBoxItems.KeyPadDisplay.Add(strKey, reader.Value);
                                                break;
                                            case "CMB_MAX_CALL_TIME":
                                                ConfigFiles.ComboBoxItems.MaxCallTime.Add(strKey, reader.Value);
                                                break;
                                            case "CMB_CALL_SOUNDTYPE_CALL":
                                                ConfigFiles.ComboBoxItems.CallSoundTypeCall.Add(strKey, reader.Value);
                                                break;
                                            // GroupNumber comes from the file. DoorphoneGroupNo
                                            // and InterphoneGroupNo are generated in code after
                                            // the files have been read.
                                            case "CMB_GROUP_NUMBER":
                                                ConfigFiles.ComboBoxItems.GroupNumber.Add(strKey, reader.Value);
                                                break;
                                            case "CMB_CALL_MODE":
                                                ConfigFiles.ComboBoxItems.CallMode.Add(strKey, reader.Value);
                                                break;
                                            // The two supervision interval keys fill separate
                                            // targets, and so do the two day-of-the-week keys
                                            // below.
                                            case "CMB_SUPERVISION_INTERVAL":
                                                ConfigFiles.ComboBoxItems.SupervisionInterval.Add(strKey, reader.Value);
                                                break;
                                            case "CMB_SUPERVISION_INTERVAL2":
                                                ConfigFiles.ComboBoxItems.SupervisionInterval2.Add(strKey, reader.Value);
                                                break;

                                            case "CMB_DAY_OF_THE_WEEK":
                                                ConfigFiles.ComboBoxItems.DayOfTheWeek.Add(strKey, reader.Value);
                                                break;
                                            case "CMB_DAY_OF_THE_WEEK2":
                                                ConfigFiles.ComboBoxItems.DayOfTheWeek2.Add(strKey, reader.Value);
                                                break;
                                            case "CMB_SSL_IS_OR_NOT":
                                                ConfigFiles.ComboBoxItems.SslIsOrNot.Add(strKey, reader.Value);
                                                break;
                                            case "CMB_CONNECTION_METHOD":
                                                ConfigFiles.ComboBoxItems.ConnectionMethod.Add(strKey, reader.Value);
                                                break;
                                            // CMB_SIF_SEND_INTERVAL fills SifSendInterval.
                                            // CMB_SIF_GROUP_NO, near the end, fills SIFGroupNo.
                                            case "CMB_SIF_SEND_INTERVAL":
                                                ConfigFiles.ComboBoxItems.SifSendInterval.Add(strKey, reader.Value);
                                                break;
                                            case "CMB_NW_CAMERA_SELECT_ACTION":
                                                ConfigFiles.ComboBoxItems.NwCameraSelectAction.Add(strKey, reader.Value);
                                                break;
                                            // The recording keys from here down to CMB_REC_USE
                                            // each fill their own target with INDEX/VALUES pairs.
                                            case "CMB_REC_FILE_DIVIDETIME":
                                                ConfigFiles.ComboBoxItems.RecFileDivideTime.Add(strKey, reader.Value);
                                                break;
                                            case "CMB_REC_AUTOSTOP_TIME":
                                                ConfigFiles.ComboBoxItems.RecAutoStopTime.Add(strKey, reader.Value);
                                                break;
                                            case "CMB_REC_MODE":
                                                ConfigFiles.ComboBoxItems.RecMode.Add(strKey, reader.Value);
                                                break;
                                            case "CMB_REC_CHANNEL":
                                                ConfigFiles.ComboBoxItems.RecChannel.Add(strKey, reader.Value);
                                                break;
                                            case "CMB_REC_OVERWRITE":
                                                ConfigFiles.ComboBoxItems.RecOverWrite.Add(strKey, reader.Value);
                                                break;
                                            case "CMB_REC_LEAVE":
                                                ConfigFiles.ComboBoxItems.RecLeave.Add(strKey, reader.Value);
                                                break;
                                            case "CMB_REC_USE":
                                                ConfigFiles.ComboBoxItems.RecUse.Add(strKey, reader.Value);
                                                break;
                                            case "CMB_TOILET_CHANNEL":
                                                #region
                                                // Same pattern as CMB_ONE_TO_TEN_BLANK: the INDEX
                                                // "0" text first, then the MIN to MAX numbers as int
                                                // values.
                                                if ("0" == strKey)
                                                {
                                                    ConfigFiles.ComboBoxItems.ToiletChannel.Add(reader.Value);
                                                }
                                                if (string.Empty != strLimit)
                                                {
                                                    if (strLimit == "MAX")
                                                    {
                                                        iStart = TryParseInt32(reader.Value);
                                                    }
                                                    else if (strLimit == "MIN")
                                                    {
                                                        iEnd = TryParseInt32(reader.Value);
                                                    }
                                                }
                                                if (iStart > -1 && iEnd > -1)
                                                {
                                                    for (int i = iEnd; i <= iStart; i++)
                                                    {
                                                        // ToiletChannel mixes a string item from the INDEX
                                                        // "0" element with int items from the range, in the
                                                        // order their elements appear in the file.
                                                        ConfigFiles.ComboBoxItems.ToiletChannel.Add(i);
                                                    }
                                                    iStart = -1;
                                                    iEnd = -1;
                                                    break;
                                                }
                                                #endregion
                                                break;
                                            case "CMB_SECURITY_EAP_SYSTEM":
                                                ConfigFiles.ComboBoxItems.EapSystem.Add(strKey, reader.Value);
                                                break;
                                            // CMB_SCREEN_MODE and CMB_SCREEN_MODE_TOP are matched
                                            // as whole strings, so each fills only its own target.
                                            case "CMB_SCREEN_MODE":
                                                ConfigFiles.ComboBoxItems.ScreenMode.Add(strKey, reader.Value);
                                                break;
                                            case "CMB_SCREEN_MODE_TOP":
                                                ConfigFiles.ComboBoxItems.ScreenModeTop.Add(strKey, reader.Value);
                                                break;
                                            // The five CMB_RECEIPT_ keys from here fill
                                            // ScreenColor, ScreenLayout, FontSize, FontWeight and
                                            // FontColor. CMB_RECEIPT_BUTTON_FUNC, after them,
                                            // fills ReceiptButtonFunc.
                                            case "CMB_RECEIPT_SCREEN_COLOR":
                                                ConfigFiles.ComboBoxItems.ScreenColor.Add(strKey, reader.Value);
                                                break;
                                            case "CMB_RECEIPT_SCREEN_LAYOUT":
                                                ConfigFiles.ComboBoxItems.ScreenLayout.Add(strKey, reader.Value);
                                                break;
                                            case "CMB_RECEIPT_SPACE_FONT_SIZE":
                                                ConfigFiles.ComboBoxItems.FontSize.Add(strKey, reader.Value);
                                                break;
                                            case "CMB_RECEIPT_SPACE_FONT_WEIGHT":
                                                ConfigFiles.ComboBoxItems.FontWeight.Add(strKey, reader.Value);
                                                break;
                                            case "CMB_RECEIPT_SPACE_FONT_COLOR":
                                                ConfigFiles.ComboBoxItems.FontColor.Add(strKey, reader.Value);
                                                break;
                                            case "CMB_RECEIPT_BUTTON_FUNC":
                                                ConfigFiles.ComboBoxItems.ReceiptButtonFunc.Add(strKey, reader.Value);
                                                break;
                                            // The two TOF call-detection keys fill
                                            // TofCallDetectInterval and TofCallDetectSensitive.
                                            case "CMB_TOF_CALL_DETECT_INTERVAL":
                                                ConfigFiles.ComboBoxItems.TofCallDetectInterval.Add(strKey, reader.Value);
                                                break;
                                            case "CMB_TOF_CALL_DETECT_SENSITIVE":
                                                ConfigFiles.ComboBoxItems.TofCallDetectSensitive.Add(strKey, reader.Value);
                                                break;
                                            // The call-send button and call button functions are
                                            // separate keys. CMB_CALL_BUTTON_FUNC does not catch
                                            // CMB_CALLSEND_BUTTON_FUNC entries.
                                            case "CMB_CALLSEND_BUTTON_FUNC":
                                                ConfigFiles.ComboBoxItems.CallSendButtonFunc.Add(strKey, reader.Value);
                                                break;
                                            case "CMB_CALL_BUTTON_FUNC":
                                                ConfigFiles.ComboBoxItems.CallButtonFunc.Add(strKey, reader.Value);
                                                break;
                                            case "CMB_SHORT_BUTTON_NO":
                                                ConfigFiles.ComboBoxItems.ShortButtonNo.Add(strKey, reader.Value);
                                                break;
                                            // The three monitoring keys here fill
                                            // MonitoringChangeInterval, MonitoringRefUseSet and
                                            // MonitoringLEDDisplay. CMB_MONITORING_TIME, further
                                            // down, fills CallMonitoringTime.
                                            case "CMB_MONITORING_CHG_INTERVAL":
                                                ConfigFiles.ComboBoxItems.MonitoringChangeInterval.Add(strKey, reader.Value);
                                                break;
                                            case "CMB_MONITORING_REFUSESET":
                                                ConfigFiles.ComboBoxItems.MonitoringRefUseSet.Add(strKey, reader.Value);
                                                break;
                                            case "CMB_MONITORING_LED_DISPLAY":
                                                ConfigFiles.ComboBoxItems.MonitoringLEDDisplay.Add(strKey, reader.Value);
                                                break;
                                            // CMB_TOILET_CONNECT and CMB_TOILET_RECOVERY fill
                                            // ToiletCoonect and ToiletRecovery with INDEX/VALUES
                                            // pairs, unlike the range-built ToiletChannel.
                                            case "CMB_TOILET_CONNECT":
                                                ConfigFiles.ComboBoxItems.ToiletCoonect.Add(strKey, reader.Value);
                                                break;
                                            case "CMB_TOILET_RECOVERY":
                                                ConfigFiles.ComboBoxItems.ToiletRecovery.Add(strKey, reader.Value);
                                                break;
                                            case "CMB_PAGING_POINT":
                                                ConfigFiles.ComboBoxItems.PagingPoint.Add(strKey, reader.Value);
                                                break;
                                            case "CMB_IP_TERMINAL_RATIO":
                                                ConfigFiles.ComboBoxItems.IpTerminalRatio.Add(strKey, reader.Value);
                                                break;
                                            case "CMB_AUDIO_OUTPUT_SPEC":
                                                ConfigFiles.ComboBoxItems.AudioOutputSpec.Add(strKey, reader.Value);
                                                break;
                                            case "CMB_PINJACK_CONNECT":
                                                ConfigFiles.ComboBoxItems.PinjackConnect.Add(strKey, reader.Value);
                                                break;
                                            case "CMB_SND_SOUND_MIC":
                                                ConfigFiles.ComboBoxItems.SndSoundMic.Add(strKey, reader.Value);
                                                break;
                                            case "CMB_MONITORING_TIME":
                                                ConfigFiles.ComboBoxItems.CallMonitoringTime.Add(strKey, reader.Value);
                                                break;
                                            case "CMB_SIF_GROUP_NO":
                                                ConfigFiles.ComboBoxItems.SIFGroupNo.Add(strKey, reader.Value);
                                                break;
                                            // This is the last named key. Any KEYNAME not matched
                                            // by a label above goes to the default branch.
                                            case "CMB_SCAN_MONITORING_TYPE":
                                                ConfigFiles.ComboBoxItems.ScanMonitoringType.Add(strKey, reader.Value);
                                                break;
                                            default:
                                                // Unknown KEYNAME values are logged and skipped
                                                // without stopping the load. An ITEMS element whose
                                                // VALUES comes before its KEYNAME also ends up here.
                                                WriteLog("Error::SSCommon::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::strKeyName=[" + strKeyName + "] Nothing");
                                                // This leaves only the switch. The attribute loop
                                                // and the read loop carry on, so one unknown key
                                                // costs one log line and nothing else.
                                                break;
                                        }
                                    }
                                }
                            }
                        }
                        #endregion
                    }
                }

                // The lists below do not depend on the files. Each one starts with a blank entry
                // so nothing has to be selected. Numbers are two-digit strings from
                // ToString("00"), so month gives "", then "01" to "12", which is 13 items.
                ConfigFiles.ComboBoxItems.MonthPeriod.Add(string.Empty);
                for (int i = 1; i <= 12; i++)
                {
                    // ToString("00") pads to at least two digits, so 3 becomes "03" while 12 stays
                    // "12".
                    ConfigFiles.ComboBoxItems.MonthPeriod.Add(i.ToString("00"));
                }

                ConfigFiles.ComboBoxItems.DayPeriod.Add(string.Empty);
                // Days always run from "01" to "31" whatever the month, which makes 32 items with
                // the blank.
                for (int i = 1; i <= 31; i++)
                {
                    ConfigFiles.ComboBoxItems.DayPeriod.Add(i.ToString("00"));
                }

                ConfigFiles.ComboBoxItems.HourPeriod.Add(string.Empty);
                // Hours count from zero: "00" to "23", plus the blank, makes 25 items.
                for (int i = 0; i < 24; i++)
                {
                    // Starting at 0 and stopping below 24 gives "00" first and "23" last.
                    ConfigFiles.ComboBoxItems.HourPeriod.Add(i.ToString("00"));
                }

                ConfigFiles.ComboBoxItems.MinutePeriod.Add(string.Empty);
                // "00" to "59" plus the blank makes 61 items. Seconds below use the same range.
                for (int i = 0; i < 60; i++)
                {
                    ConfigFiles.ComboBoxItems.MinutePeriod.Add(i.ToString("00"));
                }

                ConfigFiles.ComboBoxItems.SecondPeriod.Add(string.Empty);
                for (int i = 0; i < 60; i++)
                {
                    ConfigFiles.ComboBoxItems.SecondPeriod.Add(i.ToString("00"));
                }

                // With the blank, DoorphoneGroupNo holds 10 items.
                ConfigFiles.ComboBoxItems.DoorphoneGroupNo.Add(string.Empty);
                // "01" to "09". The Ver3 list below goes one further, to "10".
                for (int i = 1; i <= 9; i++)
                {
                    ConfigFiles.ComboBoxItems.DoorphoneGroupNo.Add(i.ToString("00"));
                }

                // With the blank, DoorphoneGroupNoVer3 holds 11 items, ending at "10".
                ConfigFiles.ComboBoxItems.DoorphoneGroupNoVer3.Add(string.Empty);
                for (int i = 1; i <= 10; i++)
                {
                    ConfigFiles.ComboBoxItems.DoorphoneGroupNoVer3.Add(i.ToString("00"));
                }

                ConfigFiles.ComboBoxItems.InterphoneGroupNo.Add(string.Empty);
                // "01" to "50". The Ver3 list below goes to "99", the largest number "00" still
                // writes in two digits; 100 would come out as "100".
                for (int i = 1; i <= 50; i++)
                {
                    // With the blank, InterphoneGroupNo holds 51 items.
                    ConfigFiles.ComboBoxItems.InterphoneGroupNo.Add(i.ToString("00"));
                }

                // With the blank, InterphoneGroupNoVer3 holds 100 items: "" and then "01" to "99".
                ConfigFiles.ComboBoxItems.InterphoneGroupNoVer3.Add(string.Empty);
                for (int i = 1; i <= 99; i++)
                {
                    ConfigFiles.ComboBoxItems.InterphoneGroupNoVer3.Add(i.ToString("00"));
                }

                // Written only when the whole load completes. An early return or an exception
                // skips it.
                WriteLog("Debug::SSCommon::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::END   ");
            }
            catch (System.Exception)
            {
                // A bare throw passes the exception on with its stack trace. A malformed file, a
                // duplicate key or a missing file part way through therefore reaches the caller
                // instead of turning into a false return, and the lists are left partly filled.
                throw;
            }

            // This can only be true here, because every failure path has either returned false
            // earlier or thrown.
            return bReturn;
        }
        #endregion
    }
}
