/*
 * Verifies that a fixed list of caption, list, style and template files is present, and returns
 * true only when every probe passes. IsExistsConfigFiles derives a Config folder and a Template
 * folder from the running executable's directory. It probes one literal file name at a time in a
 * fixed order with File.Exists, and at the first miss it hands an error line naming that path to
 * WriteLog and returns false. A few settings and style files are looked up under g_ProgramDataPath
 * or Application.StartupPath instead, and when one is absent, XMLFileCopy's bool result decides
 * whether the check continues. The method keeps no state of its own, so the value
 * g_ProgramDataPath holds at call time decides where those files are sought.
 */
using System;
using System.Data.SQLite;
using System.IO;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Xml.Serialization;
using System.Management;
using System.Security.Principal;
using System.Security.Cryptography;
using System.Diagnostics;
using Renci.SshNet;
using Renci.SshNet.Common;


namespace SupportTool.Commons
{
    public static partial class SSCommon
    {
        /// <summary>
        /// 機能：ConfigHelp定義ファイル有無確認処理。
        /// </summary>
        public static bool IsExistsConfigFiles()
        {
            // Result flag that starts false. Each probe overwrites it with the latest File.Exists
            // or XMLFileCopy result, and every early return hands back that false value. The
            // method can only return true by passing all probes and reaching the explicit
            // assignment after the END log.
            bool ret = false;
            // Any exception raised inside this block, whether from a path call, WriteLog or
            // XMLFileCopy, leaves through the catch below unchanged. Callers therefore see two
            // outcomes: false for a file that failed its probe, and an exception for anything
            // else.
            try
            {
                // GetCurrentMethod().Name yields this method's own name, so the text reads
                // Debug::SSCommon::IsExistsConfigFiles::START followed by a space. The same
                // reflection call is repeated inside every log line below rather than stored once.
                WriteLog("Debug::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::START ");

                // ExecutablePath is the full path of the running program file, and
                // GetDirectoryName drops the file part. For a program at X:\Apps\Tool\Run.exe this
                // gives X:\Apps\Tool, with no trailing separator, which suits the concatenations
                // below because each adds its own leading backslash.
                string strConfigPath = System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);
                // Folder holding most of the XML probes: X:\Apps\Tool\Config in the example above.
                // Names are joined by plain string concatenation, not Path.Combine, so the pieces
                // must supply exactly one backslash between them.
                string strConfigSub = strConfigPath + "\\Config";
                // Sibling folder for the .txt templates and the system setting XML,
                // X:\Apps\Tool\Template in the example. It is only read once the template section
                // starts, after all Config probes have passed.
                string strTemplatePath = strConfigPath + "\\Template";

                //Combo
                ret = System.IO.File.Exists(strConfigSub + "\\ComboItems_JPN.XML");
                // First group: ComboItems in seven suffixes, probed in the order JPN, ENG, FRE,
                // SPA, DUT, ZHT, ZHC. Every later seven-suffix group keeps that order, so the
                // suffix named in a failure log is the first missing one in that sequence, not
                // necessarily the only one.
                if (!ret)
                {
                    // Worked message for the example folder:
                    // Error::SSCommon::IsExistsConfigFiles::FileNotFound=[X:\Apps\Tool\Config\ComboItems_JPN.XML].
                    // The bracketed path is rebuilt from separate literals rather than from the
                    // probed string, so renaming a file means editing both the probe and its
                    // message together.
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strConfigSub + "\\ComboItems_JPN.XML]");
                    // Returning here skips every remaining probe and the END log, so one call
                    // reports at most one absent file. Restoring that file and calling again may
                    // expose the next gap further down the list.
                    return ret;
                }
                // Reached only when the JPN file was found. ret was true and is now replaced by
                // this probe's result; it never accumulates and always reflects the most recent
                // check.
                ret = System.IO.File.Exists(strConfigSub + "\\ComboItems_ENG.XML");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strConfigSub + "\\ComboItems_ENG.XML]");
                    return ret;
                }
                // File.Exists reports false, without throwing, for an absent file, a directory of
                // that name, or a path the process cannot read. All of those cases land in this
                // FileNotFound branch and are logged the same way.
                ret = System.IO.File.Exists(strConfigSub + "\\ComboItems_FRE.XML");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strConfigSub + "\\ComboItems_FRE.XML]");
                    return ret;
                }
                // With JPN, ENG and FRE present and SPA absent, this is the fourth probe of the
                // call and the first to fail. The method logs the SPA path and returns before DUT,
                // ZHT or ZHC are looked at.
                ret = System.IO.File.Exists(strConfigSub + "\\ComboItems_SPA.XML");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strConfigSub + "\\ComboItems_SPA.XML]");
                    return ret;
                }
                // Only presence is tested; no file is opened, read or parsed here. An empty or
                // malformed DUT file passes this check exactly as a complete one would.
                ret = System.IO.File.Exists(strConfigSub + "\\ComboItems_DUT.XML");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strConfigSub + "\\ComboItems_DUT.XML]");
                    return ret;
                }
                // ZHT and ZHC are two separate literal names. The presence of one does nothing for
                // the other, and both must exist for control to move past this group.
                ret = System.IO.File.Exists(strConfigSub + "\\ComboItems_ZHT.XML");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strConfigSub + "\\ComboItems_ZHT.XML]");
                    return ret;
                }
                // Last Combo probe. Once it succeeds, seven Config files have been confirmed and
                // control falls through to the DeviceTypeList group with ret still true.
                ret = System.IO.File.Exists(strConfigSub + "\\ComboItems_ZHC.XML");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strConfigSub + "\\ComboItems_ZHC.XML]");
                    return ret;
                }

                //DeviceTypeList
                ret = System.IO.File.Exists(strConfigSub + "\\DeviceTypeList_JPN.XML");
                // DeviceTypeList group, with the same folder and suffix order as Combo. It is only
                // reached after all seven ComboItems files were found, so its JPN probe is the
                // eighth File.Exists call of a run that gets this far.
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strConfigSub + "\\DeviceTypeList_JPN.XML]");
                    return ret;
                }
                ret = System.IO.File.Exists(strConfigSub + "\\DeviceTypeList_ENG.XML");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strConfigSub + "\\DeviceTypeList_ENG.XML]");
                    return ret;
                }
                // A failure here logs DeviceTypeList_FRE.XML. No XMLFileCopy call has happened yet
                // at this point, so an early return up to here has done nothing beyond probing and
                // logging.
                ret = System.IO.File.Exists(strConfigSub + "\\DeviceTypeList_FRE.XML");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strConfigSub + "\\DeviceTypeList_FRE.XML]");
                    return ret;
                }
                ret = System.IO.File.Exists(strConfigSub + "\\DeviceTypeList_SPA.XML");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strConfigSub + "\\DeviceTypeList_SPA.XML]");
                    return ret;
                }
                // If only the DUT file of this group is absent, ComboItems passes fully, four
                // DeviceTypeList probes succeed, and the call ends on the twelfth probe with this
                // DUT path in the log.
                ret = System.IO.File.Exists(strConfigSub + "\\DeviceTypeList_DUT.XML");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strConfigSub + "\\DeviceTypeList_DUT.XML]");
                    return ret;
                }
                ret = System.IO.File.Exists(strConfigSub + "\\DeviceTypeList_ZHT.XML");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strConfigSub + "\\DeviceTypeList_ZHT.XML]");
                    return ret;
                }
                // ZHC probe, check fourteen; success here closes the DeviceTypeList group.
                ret = System.IO.File.Exists(strConfigSub + "\\DeviceTypeList_ZHC.XML");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strConfigSub + "\\DeviceTypeList_ZHC.XML]");
                    return ret;
                }

                //InputItemStyle
                ret = System.IO.File.Exists(strConfigSub + "\\InputItemStyle.XML");
                // InputItemStyle.XML carries no suffix, so a single probe covers it. It becomes
                // check fifteen, sitting between the DeviceTypeList and ListHelpCaption groups,
                // and a miss is logged without any language tag in the name.
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strConfigSub + "\\InputItemStyle.XML]");
                    return ret;
                }

                //ListHelpCaption
                ret = System.IO.File.Exists(strConfigSub + "\\ListHelpCaption_JPN.XML");
                // ListHelpCaption group, probes sixteen to twenty-two in a run that gets this far.
                // It is again looked up under strConfigSub with the seven suffixes in the usual
                // order.
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strConfigSub + "\\ListHelpCaption_JPN.XML]");
                    return ret;
                }
                ret = System.IO.File.Exists(strConfigSub + "\\ListHelpCaption_ENG.XML");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strConfigSub + "\\ListHelpCaption_ENG.XML]");
                    return ret;
                }
                ret = System.IO.File.Exists(strConfigSub + "\\ListHelpCaption_FRE.XML");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strConfigSub + "\\ListHelpCaption_FRE.XML]");
                    return ret;
                }
                // SPA file of ListHelpCaption, check nineteen. The result describes the folder at
                // the moment of this probe only; a file removed after it passes is not noticed by
                // this method.
                ret = System.IO.File.Exists(strConfigSub + "\\ListHelpCaption_SPA.XML");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strConfigSub + "\\ListHelpCaption_SPA.XML]");
                    return ret;
                }
                ret = System.IO.File.Exists(strConfigSub + "\\ListHelpCaption_DUT.XML");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strConfigSub + "\\ListHelpCaption_DUT.XML]");
                    return ret;
                }
                ret = System.IO.File.Exists(strConfigSub + "\\ListHelpCaption_ZHT.XML");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strConfigSub + "\\ListHelpCaption_ZHT.XML]");
                    return ret;
                }
                // ZHC closes ListHelpCaption at check twenty-two. Control goes straight on to
                // ListHeaderCaption with ret true.
                ret = System.IO.File.Exists(strConfigSub + "\\ListHelpCaption_ZHC.XML");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strConfigSub + "\\ListHelpCaption_ZHC.XML]");
                    return ret;
                }

                //ListHeaderCaption
                ret = System.IO.File.Exists(strConfigSub + "\\ListHeaderCaption_JPN.XML");
                // ListHeaderCaption is looked up in the executable's Config folder. It is a
                // different file family from ListHeaderStyle below, which is looked up under
                // another base path and can be covered by XMLFileCopy.
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strConfigSub + "\\ListHeaderCaption_JPN.XML]");
                    return ret;
                }
                ret = System.IO.File.Exists(strConfigSub + "\\ListHeaderCaption_ENG.XML");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strConfigSub + "\\ListHeaderCaption_ENG.XML]");
                    return ret;
                }
                ret = System.IO.File.Exists(strConfigSub + "\\ListHeaderCaption_FRE.XML");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strConfigSub + "\\ListHeaderCaption_FRE.XML]");
                    return ret;
                }
                // With the six earlier ListHeaderCaption-style probes passing, this SPA file is
                // check twenty-six; a miss here stops the call before any XMLFileCopy call in the
                // next group is made.
                ret = System.IO.File.Exists(strConfigSub + "\\ListHeaderCaption_SPA.XML");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strConfigSub + "\\ListHeaderCaption_SPA.XML]");
                    return ret;
                }
                ret = System.IO.File.Exists(strConfigSub + "\\ListHeaderCaption_DUT.XML");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strConfigSub + "\\ListHeaderCaption_DUT.XML]");
                    return ret;
                }
                ret = System.IO.File.Exists(strConfigSub + "\\ListHeaderCaption_ZHT.XML");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strConfigSub + "\\ListHeaderCaption_ZHT.XML]");
                    return ret;
                }
                // After this ZHC probe succeeds, twenty-nine files have been confirmed, and every
                // probe so far has been a plain existence test with no fallback.
                ret = System.IO.File.Exists(strConfigSub + "\\ListHeaderCaption_ZHC.XML");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strConfigSub + "\\ListHeaderCaption_ZHC.XML]");
                    return ret;
                }

                //ListHeaderStyle
                ret = System.IO.File.Exists(g_ProgramDataPath + "\\Config\\ListHeaderStyle_JPN.XML");
                // ListHeaderStyle files are probed under g_ProgramDataPath plus \Config rather
                // than under strConfigSub. When a file is absent, the method does not fail at
                // once: it calls XMLFileCopy with the bare file name and lets that call's bool
                // decide whether to continue.
                if (!ret)
                {
                    // The argument starts with a backslash and carries only the file name, with no
                    // folder. ret takes the returned bool, and true lets control move on to the
                    // ENG probe without testing File.Exists again for JPN.
                    ret = XMLFileCopy("\\ListHeaderStyle_JPN.XML");
                    // Only a false from XMLFileCopy reaches the log and return. A missing file for
                    // which XMLFileCopy returned true leaves no trace in this method's own log
                    // output.
                    if (!ret)
                    {
                        // Written only when both the lookup and XMLFileCopy gave false, using the
                        // same FileNotFound wording as the plain probes.
                        WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strConfigSub + "\\ListHeaderStyle_JPN.XML]");
                        return ret;
                    }
                }
                // Each suffix is handled independently. With JPN present and ENG absent,
                // XMLFileCopy runs once, for ListHeaderStyle_ENG.XML only, and the JPN name is
                // never passed to it.
                ret = System.IO.File.Exists(g_ProgramDataPath + "\\Config\\ListHeaderStyle_ENG.XML");
                if (!ret)
                {
                    ret = XMLFileCopy("\\ListHeaderStyle_ENG.XML");
                    if (!ret)
                    {
                        WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strConfigSub + "\\ListHeaderStyle_ENG.XML]");
                        return ret;
                    }
                }
                ret = System.IO.File.Exists(g_ProgramDataPath + "\\Config\\ListHeaderStyle_FRE.XML");
                if (!ret)
                {
                    // FRE fallback, check thirty-two. When File.Exists is true, this XMLFileCopy
                    // call is skipped entirely, so an existing file is never handed to it.
                    ret = XMLFileCopy("\\ListHeaderStyle_FRE.XML");
                    if (!ret)
                    {
                        WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strConfigSub + "\\ListHeaderStyle_FRE.XML]");
                        return ret;
                    }
                }
                ret = System.IO.File.Exists(g_ProgramDataPath + "\\Config\\ListHeaderStyle_SPA.XML");
                if (!ret)
                {
                    ret = XMLFileCopy("\\ListHeaderStyle_SPA.XML");
                    if (!ret)
                    {
                        WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strConfigSub + "\\ListHeaderStyle_SPA.XML]");
                        return ret;
                    }
                }
                // With all seven files present under g_ProgramDataPath, this group costs seven
                // File.Exists calls and no XMLFileCopy calls; each absent file adds exactly one
                // XMLFileCopy call.
                ret = System.IO.File.Exists(g_ProgramDataPath + "\\Config\\ListHeaderStyle_DUT.XML");
                if (!ret)
                {
                    ret = XMLFileCopy("\\ListHeaderStyle_DUT.XML");
                    if (!ret)
                    {
                        WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strConfigSub + "\\ListHeaderStyle_DUT.XML]");
                        return ret;
                    }
                }
                ret = System.IO.File.Exists(g_ProgramDataPath + "\\Config\\ListHeaderStyle_ZHT.XML");
                if (!ret)
                {
                    ret = XMLFileCopy("\\ListHeaderStyle_ZHT.XML");
                    if (!ret)
                    {
                        WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strConfigSub + "\\ListHeaderStyle_ZHT.XML]");
                        return ret;
                    }
                }
                // ZHC, check thirty-six. If all seven were absent and XMLFileCopy returned true
                // each time, it was called seven times in suffix order and the method carries on
                // with ret true.
                ret = System.IO.File.Exists(g_ProgramDataPath + "\\Config\\ListHeaderStyle_ZHC.XML");
                if (!ret)
                {
                    ret = XMLFileCopy("\\ListHeaderStyle_ZHC.XML");
                    if (!ret)
                    {
                        WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strConfigSub + "\\ListHeaderStyle_ZHC.XML]");
                        return ret;
                    }
                }

                //MenuBarCaption
                ret = System.IO.File.Exists(strConfigSub + "\\MenuBarCaption_JPN.XML");
                // Back to plain probes under strConfigSub. MenuBarCaption has no fallback, so a
                // missing file here ends the call even if XMLFileCopy just returned true for
                // ListHeaderStyle files.
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strConfigSub + "\\MenuBarCaption_JPN.XML]");
                    return ret;
                }
                ret = System.IO.File.Exists(strConfigSub + "\\MenuBarCaption_ENG.XML");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strConfigSub + "\\MenuBarCaption_ENG.XML]");
                    return ret;
                }
                ret = System.IO.File.Exists(strConfigSub + "\\MenuBarCaption_FRE.XML");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strConfigSub + "\\MenuBarCaption_FRE.XML]");
                    return ret;
                }
                // SPA file of MenuBarCaption, check forty; failing here means all thirty-nine
                // earlier probes or fallbacks succeeded.
                ret = System.IO.File.Exists(strConfigSub + "\\MenuBarCaption_SPA.XML");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strConfigSub + "\\MenuBarCaption_SPA.XML]");
                    return ret;
                }
                ret = System.IO.File.Exists(strConfigSub + "\\MenuBarCaption_DUT.XML");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strConfigSub + "\\MenuBarCaption_DUT.XML]");
                    return ret;
                }
                ret = System.IO.File.Exists(strConfigSub + "\\MenuBarCaption_ZHT.XML");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strConfigSub + "\\MenuBarCaption_ZHT.XML]");
                    return ret;
                }
                // ZHC closes MenuBarCaption at check forty-three, the last seven-suffix group
                // before the two single settings files.
                ret = System.IO.File.Exists(strConfigSub + "\\MenuBarCaption_ZHC.XML");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strConfigSub + "\\MenuBarCaption_ZHC.XML]");
                    return ret;
                }

                //SupportSoftSetting
                ret = System.IO.File.Exists(g_ProgramDataPath + "\\Config\\SupportSoftSetting.XML");
                // SupportSoftSetting.XML, a single file without suffix, follows the
                // ListHeaderStyle pattern. It is looked up under g_ProgramDataPath plus \Config,
                // handed to XMLFileCopy when absent, and causes a false return only if that call
                // also returns false.
                if (!ret)
                {
                    // Whatever XMLFileCopy returns becomes ret; true here means the method goes on
                    // to SupportSoftReadOnly without checking this file again.
                    ret = XMLFileCopy("\\SupportSoftSetting.XML");
                    if (!ret)
                    {
                        WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strConfigSub + "\\SupportSoftSetting.XML]");
                        return ret;
                    }
                }

                //SupportSoftReadOnly
                ret = System.IO.File.Exists(System.Windows.Forms.Application.StartupPath + "\\Config\\SupportSoftReadOnly.XML");
                // SupportSoftReadOnly.XML is looked up under Application.StartupPath plus \Config.
                // StartupPath is the folder holding the running executable, so this normally names
                // the same file as strConfigSub plus \SupportSoftReadOnly.XML, though it is built
                // from a different property. Only this file pairs an executable-side probe with
                // the XMLFileCopy fallback.
                if (!ret)
                {
                    // XMLFileCopy receives the same kind of bare file name as in the other
                    // fallbacks. Nothing in its argument tells it which base folder was probed.
                    ret = XMLFileCopy("\\SupportSoftReadOnly.XML");
                    if (!ret)
                    {
                        WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strConfigSub + "\\SupportSoftReadOnly.XML]");
                        return ret;
                    }
                }

                //**************************************************TreeMenuCaption
                ret = System.IO.File.Exists(strConfigSub + "\\TreeMenuCaption_JPN.XML");
                // TreeMenuCaption group, with no fallback. In a run that gets this far, its JPN
                // probe is check forty-six, following the two single settings files.
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strConfigSub + "\\TreeMenuCaption_JPN.XML]");
                    return ret;
                }
                ret = System.IO.File.Exists(strConfigSub + "\\TreeMenuCaption_ENG.XML");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strConfigSub + "\\TreeMenuCaption_ENG.XML]");
                    return ret;
                }
                ret = System.IO.File.Exists(strConfigSub + "\\TreeMenuCaption_FRE.XML");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strConfigSub + "\\TreeMenuCaption_FRE.XML]");
                    return ret;
                }
                // If the SPA file here is missing while everything before it passed, the call ends
                // on check forty-nine and logs TreeMenuCaption_SPA.XML.
                ret = System.IO.File.Exists(strConfigSub + "\\TreeMenuCaption_SPA.XML");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strConfigSub + "\\TreeMenuCaption_SPA.XML]");
                    return ret;
                }
                ret = System.IO.File.Exists(strConfigSub + "\\TreeMenuCaption_DUT.XML");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strConfigSub + "\\TreeMenuCaption_DUT.XML]");
                    return ret;
                }
                ret = System.IO.File.Exists(strConfigSub + "\\TreeMenuCaption_ZHT.XML");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strConfigSub + "\\TreeMenuCaption_ZHT.XML]");
                    return ret;
                }
                // ZHC closes TreeMenuCaption at check fifty-two.
                ret = System.IO.File.Exists(strConfigSub + "\\TreeMenuCaption_ZHC.XML");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strConfigSub + "\\TreeMenuCaption_ZHC.XML]");
                    return ret;
                }

                //DetailMemberCaption
                ret = System.IO.File.Exists(strConfigSub + "\\DetailMemberCaption_JPN.XML");
                // DetailMemberCaption group, checks fifty-three to fifty-nine, using the same
                // folder and order as the other caption groups.
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strConfigSub + "\\DetailMemberCaption_JPN.XML]");
                    return ret;
                }
                ret = System.IO.File.Exists(strConfigSub + "\\DetailMemberCaption_ENG.XML");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strConfigSub + "\\DetailMemberCaption_ENG.XML]");
                    return ret;
                }
                ret = System.IO.File.Exists(strConfigSub + "\\DetailMemberCaption_FRE.XML");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strConfigSub + "\\DetailMemberCaption_FRE.XML]");
                    return ret;
                }
                // A missing SPA file here ends the call on check fifty-six; DUT, ZHT and ZHC of
                // this group are then not examined at all.
                ret = System.IO.File.Exists(strConfigSub + "\\DetailMemberCaption_SPA.XML");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strConfigSub + "\\DetailMemberCaption_SPA.XML]");
                    return ret;
                }
                ret = System.IO.File.Exists(strConfigSub + "\\DetailMemberCaption_DUT.XML");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strConfigSub + "\\DetailMemberCaption_DUT.XML]");
                    return ret;
                }
                ret = System.IO.File.Exists(strConfigSub + "\\DetailMemberCaption_ZHT.XML");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strConfigSub + "\\DetailMemberCaption_ZHT.XML]");
                    return ret;
                }
                // ZHC, check fifty-nine. Success hands control to the ConfigMemberCaption group.
                ret = System.IO.File.Exists(strConfigSub + "\\DetailMemberCaption_ZHC.XML");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strConfigSub + "\\DetailMemberCaption_ZHC.XML]");
                    return ret;
                }

                //Config
                ret = System.IO.File.Exists(strConfigSub + "\\ConfigMemberCaption_JPN.XML");
                // The probed names are ConfigMemberCaption_<suffix>.XML, checks sixty to
                // sixty-six. Like every caption group here, a single absent suffix is enough to
                // fail the whole call.
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strConfigSub + "\\ConfigMemberCaption_JPN.XML]");
                    return ret;
                }
                ret = System.IO.File.Exists(strConfigSub + "\\ConfigMemberCaption_ENG.XML");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strConfigSub + "\\ConfigMemberCaption_ENG.XML]");
                    return ret;
                }
                ret = System.IO.File.Exists(strConfigSub + "\\ConfigMemberCaption_FRE.XML");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strConfigSub + "\\ConfigMemberCaption_FRE.XML]");
                    return ret;
                }
                ret = System.IO.File.Exists(strConfigSub + "\\ConfigMemberCaption_SPA.XML");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strConfigSub + "\\ConfigMemberCaption_SPA.XML]");
                    return ret;
                }
                // DUT file, check sixty-four.
                ret = System.IO.File.Exists(strConfigSub + "\\ConfigMemberCaption_DUT.XML");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strConfigSub + "\\ConfigMemberCaption_DUT.XML]");
                    return ret;
                }
                ret = System.IO.File.Exists(strConfigSub + "\\ConfigMemberCaption_ZHT.XML");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strConfigSub + "\\ConfigMemberCaption_ZHT.XML]");
                    return ret;
                }
                ret = System.IO.File.Exists(strConfigSub + "\\ConfigMemberCaption_ZHC.XML");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strConfigSub + "\\ConfigMemberCaption_ZHC.XML]");
                    return ret;
                }

                //DialogMemberCaption
                ret = System.IO.File.Exists(strConfigSub + "\\DialogMemberCaption_JPN.XML");
                // DialogMemberCaption closes the Config-side section. Once its ZHC file is found,
                // seventy-three XML files in total have been confirmed or covered by XMLFileCopy.
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strConfigSub + "\\DialogMemberCaption_JPN.XML]");
                    return ret;
                }
                ret = System.IO.File.Exists(strConfigSub + "\\DialogMemberCaption_ENG.XML");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strConfigSub + "\\DialogMemberCaption_ENG.XML]");
                    return ret;
                }
                ret = System.IO.File.Exists(strConfigSub + "\\DialogMemberCaption_FRE.XML");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strConfigSub + "\\DialogMemberCaption_FRE.XML]");
                    return ret;
                }
                ret = System.IO.File.Exists(strConfigSub + "\\DialogMemberCaption_SPA.XML");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strConfigSub + "\\DialogMemberCaption_SPA.XML]");
                    return ret;
                }
                // DUT file of DialogMemberCaption, check seventy-one; a miss here means only ZHT
                // and ZHC of this group, and the whole template section, remain unchecked.
                ret = System.IO.File.Exists(strConfigSub + "\\DialogMemberCaption_DUT.XML");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strConfigSub + "\\DialogMemberCaption_DUT.XML]");
                    return ret;
                }
                ret = System.IO.File.Exists(strConfigSub + "\\DialogMemberCaption_ZHT.XML");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strConfigSub + "\\DialogMemberCaption_ZHT.XML]");
                    return ret;
                }
                ret = System.IO.File.Exists(strConfigSub + "\\DialogMemberCaption_ZHC.XML");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strConfigSub + "\\DialogMemberCaption_ZHC.XML]");
                    return ret;
                }

                //テンプレート定義
                ret = System.IO.File.Exists(strTemplatePath + "\\TemplateSettingFile_IXDA_JPN.txt");
                if (!ret)
                {
                    // Template failures build the logged path from strTemplatePath, giving for
                    // example
                    // FileNotFound=[X:\Apps\Tool\Template\TemplateSettingFile_IXDA_JPN.txt] with
                    // the example folder.
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strTemplatePath + "\\TemplateSettingFile_IXDA_JPN.txt]");
                    return ret;
                }
                ret = System.IO.File.Exists(strTemplatePath + "\\TemplateSettingFile_IXDA_ENG.txt");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strTemplatePath + "\\TemplateSettingFile_IXDA_ENG.txt]");
                    return ret;
                }
                // As with the XML files, presence is all that counts; a zero-length template file
                // satisfies this probe.
                ret = System.IO.File.Exists(strTemplatePath + "\\TemplateSettingFile_IXDA_FRE.txt");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strTemplatePath + "\\TemplateSettingFile_IXDA_FRE.txt]");
                    return ret;
                }
                ret = System.IO.File.Exists(strTemplatePath + "\\TemplateSettingFile_IXDA_SPA.txt");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strTemplatePath + "\\TemplateSettingFile_IXDA_SPA.txt]");
                    return ret;
                }
                ret = System.IO.File.Exists(strTemplatePath + "\\TemplateSettingFile_IXDA_DUT.txt");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strTemplatePath + "\\TemplateSettingFile_IXDA_DUT.txt]");
                    return ret;
                }
                ret = System.IO.File.Exists(strTemplatePath + "\\TemplateSettingFile_IXDA_ZHT.txt");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strTemplatePath + "\\TemplateSettingFile_IXDA_ZHT.txt]");
                    return ret;
                }
                // IXDA ends at check eighty. No template family has a fallback, so every one of
                // the following probes either passes or ends the call.
                ret = System.IO.File.Exists(strTemplatePath + "\\TemplateSettingFile_IXDA_ZHC.txt");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strTemplatePath + "\\TemplateSettingFile_IXDA_ZHC.txt]");
                    return ret;
                }

                // IXBA family, checks eighty-one to eighty-seven. Each probe names one literal
                // file, so an IXDA file never satisfies an IXBA probe even for the same suffix.
                ret = System.IO.File.Exists(strTemplatePath + "\\TemplateSettingFile_IXBA_JPN.txt");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strTemplatePath + "\\TemplateSettingFile_IXBA_JPN.txt]");
                    return ret;
                }
                ret = System.IO.File.Exists(strTemplatePath + "\\TemplateSettingFile_IXBA_ENG.txt");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strTemplatePath + "\\TemplateSettingFile_IXBA_ENG.txt]");
                    return ret;
                }
                ret = System.IO.File.Exists(strTemplatePath + "\\TemplateSettingFile_IXBA_FRE.txt");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strTemplatePath + "\\TemplateSettingFile_IXBA_FRE.txt]");
                    return ret;
                }
                // IXBA SPA, check eighty-four.
                ret = System.IO.File.Exists(strTemplatePath + "\\TemplateSettingFile_IXBA_SPA.txt");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strTemplatePath + "\\TemplateSettingFile_IXBA_SPA.txt]");
                    return ret;
                }
                ret = System.IO.File.Exists(strTemplatePath + "\\TemplateSettingFile_IXBA_DUT.txt");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strTemplatePath + "\\TemplateSettingFile_IXBA_DUT.txt]");
                    return ret;
                }
                ret = System.IO.File.Exists(strTemplatePath + "\\TemplateSettingFile_IXBA_ZHT.txt");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strTemplatePath + "\\TemplateSettingFile_IXBA_ZHT.txt]");
                    return ret;
                }
                ret = System.IO.File.Exists(strTemplatePath + "\\TemplateSettingFile_IXBA_ZHC.txt");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strTemplatePath + "\\TemplateSettingFile_IXBA_ZHC.txt]");
                    return ret;
                }

                // IXMV family, checks eighty-eight to ninety-four.
                ret = System.IO.File.Exists(strTemplatePath + "\\TemplateSettingFile_IXMV_JPN.txt");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strTemplatePath + "\\TemplateSettingFile_IXMV_JPN.txt]");
                    return ret;
                }
                ret = System.IO.File.Exists(strTemplatePath + "\\TemplateSettingFile_IXMV_ENG.txt");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strTemplatePath + "\\TemplateSettingFile_IXMV_ENG.txt]");
                    return ret;
                }
                ret = System.IO.File.Exists(strTemplatePath + "\\TemplateSettingFile_IXMV_FRE.txt");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strTemplatePath + "\\TemplateSettingFile_IXMV_FRE.txt]");
                    return ret;
                }
                ret = System.IO.File.Exists(strTemplatePath + "\\TemplateSettingFile_IXMV_SPA.txt");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strTemplatePath + "\\TemplateSettingFile_IXMV_SPA.txt]");
                    return ret;
                }
                // IXMV DUT, check ninety-two; failing here means the IXDA and IXBA families were
                // both complete.
                ret = System.IO.File.Exists(strTemplatePath + "\\TemplateSettingFile_IXMV_DUT.txt");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strTemplatePath + "\\TemplateSettingFile_IXMV_DUT.txt]");
                    return ret;
                }
                ret = System.IO.File.Exists(strTemplatePath + "\\TemplateSettingFile_IXMV_ZHT.txt");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strTemplatePath + "\\TemplateSettingFile_IXMV_ZHT.txt]");
                    return ret;
                }
                ret = System.IO.File.Exists(strTemplatePath + "\\TemplateSettingFile_IXMV_ZHC.txt");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strTemplatePath + "\\TemplateSettingFile_IXMV_ZHC.txt]");
                    return ret;
                }

                // NewIXMV7 family, checks ninety-five to one hundred one. The NewIXMV7T family
                // further down is probed separately, so both sets of seven files must be present.
                ret = System.IO.File.Exists(strTemplatePath + "\\TemplateSettingFile_NewIXMV7_JPN.txt");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strTemplatePath + "\\TemplateSettingFile_NewIXMV7_JPN.txt]");
                    return ret;
                }
                ret = System.IO.File.Exists(strTemplatePath + "\\TemplateSettingFile_NewIXMV7_ENG.txt");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strTemplatePath + "\\TemplateSettingFile_NewIXMV7_ENG.txt]");
                    return ret;
                }
                ret = System.IO.File.Exists(strTemplatePath + "\\TemplateSettingFile_NewIXMV7_FRE.txt");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strTemplatePath + "\\TemplateSettingFile_NewIXMV7_FRE.txt]");
                    return ret;
                }
                ret = System.IO.File.Exists(strTemplatePath + "\\TemplateSettingFile_NewIXMV7_SPA.txt");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strTemplatePath + "\\TemplateSettingFile_NewIXMV7_SPA.txt]");
                    return ret;
                }
                ret = System.IO.File.Exists(strTemplatePath + "\\TemplateSettingFile_NewIXMV7_DUT.txt");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strTemplatePath + "\\TemplateSettingFile_NewIXMV7_DUT.txt]");
                    return ret;
                }
                ret = System.IO.File.Exists(strTemplatePath + "\\TemplateSettingFile_NewIXMV7_ZHT.txt");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strTemplatePath + "\\TemplateSettingFile_NewIXMV7_ZHT.txt]");
                    return ret;
                }
                ret = System.IO.File.Exists(strTemplatePath + "\\TemplateSettingFile_NewIXMV7_ZHC.txt");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strTemplatePath + "\\TemplateSettingFile_NewIXMV7_ZHC.txt]");
                    return ret;
                }

                // NewIXSOFT family, checks one hundred two to one hundred eight. A miss here means
                // every IXDA, IXBA, IXMV and NewIXMV7 template was already found.
                ret = System.IO.File.Exists(strTemplatePath + "\\TemplateSettingFile_NewIXSOFT_JPN.txt");
                if (!ret)
                {
                    WriteLog("Error:::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strTemplatePath + "\\TemplateSettingFile_NewIXSOFT_JPN.txt]");
                    return ret;
                }
                ret = System.IO.File.Exists(strTemplatePath + "\\TemplateSettingFile_NewIXSOFT_ENG.txt");
                if (!ret)
                {
                    WriteLog("Error:::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strTemplatePath + "\\TemplateSettingFile_NewIXSOFT_ENG.txt]");
                    return ret;
                }
                ret = System.IO.File.Exists(strTemplatePath + "\\TemplateSettingFile_NewIXSOFT_FRE.txt");
                if (!ret)
                {
                    WriteLog("Error:::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strTemplatePath + "\\TemplateSettingFile_NewIXSOFT_FRE.txt]");
                    return ret;
                }
                ret = System.IO.File.Exists(strTemplatePath + "\\TemplateSettingFile_NewIXSOFT_SPA.txt");
                // NewIXSOFT SPA, check one hundred five.
                if (!ret)
                {
                    WriteLog("Error:::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strTemplatePath + "\\TemplateSettingFile_NewIXSOFT_SPA.txt]");
                    return ret;
                }
                ret = System.IO.File.Exists(strTemplatePath + "\\TemplateSettingFile_NewIXSOFT_DUT.txt");
                if (!ret)
                {
                    WriteLog("Error:::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strTemplatePath + "\\TemplateSettingFile_NewIXSOFT_DUT.txt]");
                    return ret;
                }
                ret = System.IO.File.Exists(strTemplatePath + "\\TemplateSettingFile_NewIXSOFT_ZHT.txt");
                if (!ret)
                {
                    WriteLog("Error:::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strTemplatePath + "\\TemplateSettingFile_NewIXSOFT_ZHT.txt]");
                    return ret;
                }
                ret = System.IO.File.Exists(strTemplatePath + "\\TemplateSettingFile_NewIXSOFT_ZHC.txt");
                if (!ret)
                {
                    WriteLog("Error:::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strTemplatePath + "\\TemplateSettingFile_NewIXSOFT_ZHC.txt]");
                    return ret;
                }

                // NewIXRS family, checks one hundred nine to one hundred fifteen; it is separate
                // from the NewIXRST family probed later.
                ret = System.IO.File.Exists(strTemplatePath + "\\TemplateSettingFile_NewIXRS_JPN.txt");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strTemplatePath + "\\TemplateSettingFile_NewIXRS_JPN.txt]");
                    return ret;
                }
                ret = System.IO.File.Exists(strTemplatePath + "\\TemplateSettingFile_NewIXRS_ENG.txt");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strTemplatePath + "\\TemplateSettingFile_NewIXRS_ENG.txt]");
                    return ret;
                }
                ret = System.IO.File.Exists(strTemplatePath + "\\TemplateSettingFile_NewIXRS_FRE.txt");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strTemplatePath + "\\TemplateSettingFile_NewIXRS_FRE.txt]");
                    return ret;
                }
                ret = System.IO.File.Exists(strTemplatePath + "\\TemplateSettingFile_NewIXRS_SPA.txt");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strTemplatePath + "\\TemplateSettingFile_NewIXRS_SPA.txt]");
                    return ret;
                }
                // NewIXRS DUT, check one hundred thirteen.
                ret = System.IO.File.Exists(strTemplatePath + "\\TemplateSettingFile_NewIXRS_DUT.txt");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strTemplatePath + "\\TemplateSettingFile_NewIXRS_DUT.txt]");
                    return ret;
                }
                ret = System.IO.File.Exists(strTemplatePath + "\\TemplateSettingFile_NewIXRS_ZHT.txt");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strTemplatePath + "\\TemplateSettingFile_NewIXRS_ZHT.txt]");
                    return ret;
                }
                ret = System.IO.File.Exists(strTemplatePath + "\\TemplateSettingFile_NewIXRS_ZHC.txt");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strTemplatePath + "\\TemplateSettingFile_NewIXRS_ZHC.txt]");
                    return ret;
                }

                // NewIXWMA family, checks one hundred sixteen to one hundred twenty-two.
                ret = System.IO.File.Exists(strTemplatePath + "\\TemplateSettingFile_NewIXWMA_JPN.txt");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strTemplatePath + "\\TemplateSettingFile_NewIXWMA_JPN.txt]");
                    return ret;
                }
                ret = System.IO.File.Exists(strTemplatePath + "\\TemplateSettingFile_NewIXWMA_ENG.txt");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strTemplatePath + "\\TemplateSettingFile_NewIXWMA_ENG.txt]");
                    return ret;
                }
                ret = System.IO.File.Exists(strTemplatePath + "\\TemplateSettingFile_NewIXWMA_FRE.txt");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strTemplatePath + "\\TemplateSettingFile_NewIXWMA_FRE.txt]");
                    return ret;
                }
                ret = System.IO.File.Exists(strTemplatePath + "\\TemplateSettingFile_NewIXWMA_SPA.txt");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strTemplatePath + "\\TemplateSettingFile_NewIXWMA_SPA.txt]");
                    return ret;
                }
                // NewIXWMA DUT, check one hundred twenty.
                ret = System.IO.File.Exists(strTemplatePath + "\\TemplateSettingFile_NewIXWMA_DUT.txt");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strTemplatePath + "\\TemplateSettingFile_NewIXWMA_DUT.txt]");
                    return ret;
                }
                ret = System.IO.File.Exists(strTemplatePath + "\\TemplateSettingFile_NewIXWMA_ZHT.txt");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strTemplatePath + "\\TemplateSettingFile_NewIXWMA_ZHT.txt]");
                    return ret;
                }
                ret = System.IO.File.Exists(strTemplatePath + "\\TemplateSettingFile_NewIXWMA_ZHC.txt");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strTemplatePath + "\\TemplateSettingFile_NewIXWMA_ZHC.txt]");
                    return ret;
                }

                // NewIXSPMIC family, checks one hundred twenty-three to one hundred twenty-nine.
                ret = System.IO.File.Exists(strTemplatePath + "\\TemplateSettingFile_NewIXSPMIC_JPN.txt");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strTemplatePath + "\\TemplateSettingFile_NewIXSPMIC_JPN.txt]");
                    return ret;
                }
                ret = System.IO.File.Exists(strTemplatePath + "\\TemplateSettingFile_NewIXSPMIC_ENG.txt");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strTemplatePath + "\\TemplateSettingFile_NewIXSPMIC_ENG.txt]");
                    return ret;
                }
                ret = System.IO.File.Exists(strTemplatePath + "\\TemplateSettingFile_NewIXSPMIC_FRE.txt");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strTemplatePath + "\\TemplateSettingFile_NewIXSPMIC_FRE.txt]");
                    return ret;
                }
                ret = System.IO.File.Exists(strTemplatePath + "\\TemplateSettingFile_NewIXSPMIC_SPA.txt");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strTemplatePath + "\\TemplateSettingFile_NewIXSPMIC_SPA.txt]");
                    return ret;
                }
                // NewIXSPMIC DUT, check one hundred twenty-seven.
                ret = System.IO.File.Exists(strTemplatePath + "\\TemplateSettingFile_NewIXSPMIC_DUT.txt");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strTemplatePath + "\\TemplateSettingFile_NewIXSPMIC_DUT.txt]");
                    return ret;
                }
                ret = System.IO.File.Exists(strTemplatePath + "\\TemplateSettingFile_NewIXSPMIC_ZHT.txt");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strTemplatePath + "\\TemplateSettingFile_NewIXSPMIC_ZHT.txt]");
                    return ret;
                }
                ret = System.IO.File.Exists(strTemplatePath + "\\TemplateSettingFile_NewIXSPMIC_ZHC.txt");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strTemplatePath + "\\TemplateSettingFile_NewIXSPMIC_ZHC.txt]");
                    return ret;
                }

                // NewIXDV family, checks one hundred thirty to one hundred thirty-six. The
                // NewIXDVM and NewIXDVT names are different literals and are probed in their own
                // groups.
                ret = System.IO.File.Exists(strTemplatePath + "\\TemplateSettingFile_NewIXDV_JPN.txt");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strTemplatePath + "\\TemplateSettingFile_NewIXDV_JPN.txt]");
                    return ret;
                }
                ret = System.IO.File.Exists(strTemplatePath + "\\TemplateSettingFile_NewIXDV_ENG.txt");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strTemplatePath + "\\TemplateSettingFile_NewIXDV_ENG.txt]");
                    return ret;
                }
                ret = System.IO.File.Exists(strTemplatePath + "\\TemplateSettingFile_NewIXDV_FRE.txt");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strTemplatePath + "\\TemplateSettingFile_NewIXDV_FRE.txt]");
                    return ret;
                }
                ret = System.IO.File.Exists(strTemplatePath + "\\TemplateSettingFile_NewIXDV_SPA.txt");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strTemplatePath + "\\TemplateSettingFile_NewIXDV_SPA.txt]");
                    return ret;
                }
                // NewIXDV DUT, check one hundred thirty-four.
                ret = System.IO.File.Exists(strTemplatePath + "\\TemplateSettingFile_NewIXDV_DUT.txt");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strTemplatePath + "\\TemplateSettingFile_NewIXDV_DUT.txt]");
                    return ret;
                }
                ret = System.IO.File.Exists(strTemplatePath + "\\TemplateSettingFile_NewIXDV_ZHT.txt");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strTemplatePath + "\\TemplateSettingFile_NewIXDV_ZHT.txt]");
                    return ret;
                }
                ret = System.IO.File.Exists(strTemplatePath + "\\TemplateSettingFile_NewIXDV_ZHC.txt");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strTemplatePath + "\\TemplateSettingFile_NewIXDV_ZHC.txt]");
                    return ret;
                }

                // NewIXSS family, checks one hundred thirty-seven to one hundred forty-three;
                // NewIXSS2G and NewIXSS2GT are separate families further on.
                ret = System.IO.File.Exists(strTemplatePath + "\\TemplateSettingFile_NewIXSS_JPN.txt");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strTemplatePath + "\\TemplateSettingFile_NewIXSS_JPN.txt]");
                    return ret;
                }
                ret = System.IO.File.Exists(strTemplatePath + "\\TemplateSettingFile_NewIXSS_ENG.txt");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strTemplatePath + "\\TemplateSettingFile_NewIXSS_ENG.txt]");
                    return ret;
                }
                ret = System.IO.File.Exists(strTemplatePath + "\\TemplateSettingFile_NewIXSS_FRE.txt");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strTemplatePath + "\\TemplateSettingFile_NewIXSS_FRE.txt]");
                    return ret;
                }
                ret = System.IO.File.Exists(strTemplatePath + "\\TemplateSettingFile_NewIXSS_SPA.txt");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strTemplatePath + "\\TemplateSettingFile_NewIXSS_SPA.txt]");
                    return ret;
                }
                // NewIXSS DUT, check one hundred forty-one.
                ret = System.IO.File.Exists(strTemplatePath + "\\TemplateSettingFile_NewIXSS_DUT.txt");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strTemplatePath + "\\TemplateSettingFile_NewIXSS_DUT.txt]");
                    return ret;
                }
                ret = System.IO.File.Exists(strTemplatePath + "\\TemplateSettingFile_NewIXSS_ZHT.txt");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strTemplatePath + "\\TemplateSettingFile_NewIXSS_ZHT.txt]");
                    return ret;
                }
                ret = System.IO.File.Exists(strTemplatePath + "\\TemplateSettingFile_NewIXSS_ZHC.txt");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strTemplatePath + "\\TemplateSettingFile_NewIXSS_ZHC.txt]");
                    return ret;
                }

                // NewIXEA family, checks one hundred forty-four to one hundred fifty; NewIXEAT is
                // probed as its own family near the end.
                ret = System.IO.File.Exists(strTemplatePath + "\\TemplateSettingFile_NewIXEA_JPN.txt");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strTemplatePath + "\\TemplateSettingFile_NewIXEA_JPN.txt]");
                    return ret;
                }
                ret = System.IO.File.Exists(strTemplatePath + "\\TemplateSettingFile_NewIXEA_ENG.txt");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strTemplatePath + "\\TemplateSettingFile_NewIXEA_ENG.txt]");
                    return ret;
                }
                ret = System.IO.File.Exists(strTemplatePath + "\\TemplateSettingFile_NewIXEA_FRE.txt");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strTemplatePath + "\\TemplateSettingFile_NewIXEA_FRE.txt]");
                    return ret;
                }
                ret = System.IO.File.Exists(strTemplatePath + "\\TemplateSettingFile_NewIXEA_SPA.txt");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strTemplatePath + "\\TemplateSettingFile_NewIXEA_SPA.txt]");
                    return ret;
                }
                // NewIXEA DUT, check one hundred forty-eight.
                ret = System.IO.File.Exists(strTemplatePath + "\\TemplateSettingFile_NewIXEA_DUT.txt");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strTemplatePath + "\\TemplateSettingFile_NewIXEA_DUT.txt]");
                    return ret;
                }
                ret = System.IO.File.Exists(strTemplatePath + "\\TemplateSettingFile_NewIXEA_ZHT.txt");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strTemplatePath + "\\TemplateSettingFile_NewIXEA_ZHT.txt]");
                    return ret;
                }
                ret = System.IO.File.Exists(strTemplatePath + "\\TemplateSettingFile_NewIXEA_ZHC.txt");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strTemplatePath + "\\TemplateSettingFile_NewIXEA_ZHC.txt]");
                    return ret;
                }

                // NewIXDVM family, checks one hundred fifty-one to one hundred fifty-seven.
                ret = System.IO.File.Exists(strTemplatePath + "\\TemplateSettingFile_NewIXDVM_JPN.txt");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strTemplatePath + "\\TemplateSettingFile_NewIXDVM_JPN.txt]");
                    return ret;
                }
                // If this family's ENG file is missing while all else before it passed, the call
                // ends after one hundred fifty-two probes, with NewIXDVM_ENG.txt in the log.
                ret = System.IO.File.Exists(strTemplatePath + "\\TemplateSettingFile_NewIXDVM_ENG.txt");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strTemplatePath + "\\TemplateSettingFile_NewIXDVM_ENG.txt]");
                    return ret;
                }
                ret = System.IO.File.Exists(strTemplatePath + "\\TemplateSettingFile_NewIXDVM_FRE.txt");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strTemplatePath + "\\TemplateSettingFile_NewIXDVM_FRE.txt]");
                    return ret;
                }
                ret = System.IO.File.Exists(strTemplatePath + "\\TemplateSettingFile_NewIXDVM_SPA.txt");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strTemplatePath + "\\TemplateSettingFile_NewIXDVM_SPA.txt]");
                    return ret;
                }
                ret = System.IO.File.Exists(strTemplatePath + "\\TemplateSettingFile_NewIXDVM_DUT.txt");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strTemplatePath + "\\TemplateSettingFile_NewIXDVM_DUT.txt]");
                    return ret;
                }
                ret = System.IO.File.Exists(strTemplatePath + "\\TemplateSettingFile_NewIXDVM_ZHT.txt");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strTemplatePath + "\\TemplateSettingFile_NewIXDVM_ZHT.txt]");
                    return ret;
                }
                ret = System.IO.File.Exists(strTemplatePath + "\\TemplateSettingFile_NewIXDVM_ZHC.txt");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strTemplatePath + "\\TemplateSettingFile_NewIXDVM_ZHC.txt]");
                    return ret;
                }

                // NewIXFA family, checks one hundred fifty-eight to one hundred sixty-four.
                ret = System.IO.File.Exists(strTemplatePath + "\\TemplateSettingFile_NewIXFA_JPN.txt");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strTemplatePath + "\\TemplateSettingFile_NewIXFA_JPN.txt]");
                    return ret;
                }
                ret = System.IO.File.Exists(strTemplatePath + "\\TemplateSettingFile_NewIXFA_ENG.txt");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strTemplatePath + "\\TemplateSettingFile_NewIXFA_ENG.txt]");
                    return ret;
                }
                ret = System.IO.File.Exists(strTemplatePath + "\\TemplateSettingFile_NewIXFA_FRE.txt");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strTemplatePath + "\\TemplateSettingFile_NewIXFA_FRE.txt]");
                    return ret;
                }
                ret = System.IO.File.Exists(strTemplatePath + "\\TemplateSettingFile_NewIXFA_SPA.txt");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strTemplatePath + "\\TemplateSettingFile_NewIXFA_SPA.txt]");
                    return ret;
                }
                // NewIXFA DUT, check one hundred sixty-two.
                ret = System.IO.File.Exists(strTemplatePath + "\\TemplateSettingFile_NewIXFA_DUT.txt");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strTemplatePath + "\\TemplateSettingFile_NewIXFA_DUT.txt]");
                    return ret;
                }
                ret = System.IO.File.Exists(strTemplatePath + "\\TemplateSettingFile_NewIXFA_ZHT.txt");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strTemplatePath + "\\TemplateSettingFile_NewIXFA_ZHT.txt]");
                    return ret;
                }
                ret = System.IO.File.Exists(strTemplatePath + "\\TemplateSettingFile_NewIXFA_ZHC.txt");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strTemplatePath + "\\TemplateSettingFile_NewIXFA_ZHC.txt]");
                    return ret;
                }

                // NewIXSS2G family, checks one hundred sixty-five to one hundred seventy-one.
                ret = System.IO.File.Exists(strTemplatePath + "\\TemplateSettingFile_NewIXSS2G_JPN.txt");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strTemplatePath + "\\TemplateSettingFile_NewIXSS2G_JPN.txt]");
                    return ret;
                }
                ret = System.IO.File.Exists(strTemplatePath + "\\TemplateSettingFile_NewIXSS2G_ENG.txt");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strTemplatePath + "\\TemplateSettingFile_NewIXSS2G_ENG.txt]");
                    return ret;
                }
                ret = System.IO.File.Exists(strTemplatePath + "\\TemplateSettingFile_NewIXSS2G_FRE.txt");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strTemplatePath + "\\TemplateSettingFile_NewIXSS2G_FRE.txt]");
                    return ret;
                }
                ret = System.IO.File.Exists(strTemplatePath + "\\TemplateSettingFile_NewIXSS2G_SPA.txt");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strTemplatePath + "\\TemplateSettingFile_NewIXSS2G_SPA.txt]");
                    return ret;
                }
                // NewIXSS2G DUT, check one hundred sixty-nine.
                ret = System.IO.File.Exists(strTemplatePath + "\\TemplateSettingFile_NewIXSS2G_DUT.txt");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strTemplatePath + "\\TemplateSettingFile_NewIXSS2G_DUT.txt]");
                    return ret;
                }
                ret = System.IO.File.Exists(strTemplatePath + "\\TemplateSettingFile_NewIXSS2G_ZHT.txt");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strTemplatePath + "\\TemplateSettingFile_NewIXSS2G_ZHT.txt]");
                    return ret;
                }
                ret = System.IO.File.Exists(strTemplatePath + "\\TemplateSettingFile_NewIXSS2G_ZHC.txt");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strTemplatePath + "\\TemplateSettingFile_NewIXSS2G_ZHC.txt]");
                    return ret;
                }

                // IXDBT family, checks one hundred seventy-two to one hundred seventy-eight. The
                // name carries no New prefix, and the probe matches only this exact literal.
                ret = System.IO.File.Exists(strTemplatePath + "\\TemplateSettingFile_IXDBT_JPN.txt");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strTemplatePath + "\\TemplateSettingFile_IXDBT_JPN.txt]");
                    return ret;
                }
                ret = System.IO.File.Exists(strTemplatePath + "\\TemplateSettingFile_IXDBT_ENG.txt");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strTemplatePath + "\\TemplateSettingFile_IXDBT_ENG.txt]");
                    return ret;
                }
                ret = System.IO.File.Exists(strTemplatePath + "\\TemplateSettingFile_IXDBT_FRE.txt");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strTemplatePath + "\\TemplateSettingFile_IXDBT_FRE.txt]");
                    return ret;
                }
                ret = System.IO.File.Exists(strTemplatePath + "\\TemplateSettingFile_IXDBT_SPA.txt");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strTemplatePath + "\\TemplateSettingFile_IXDBT_SPA.txt]");
                    return ret;
                }
                // IXDBT DUT, check one hundred seventy-six.
                ret = System.IO.File.Exists(strTemplatePath + "\\TemplateSettingFile_IXDBT_DUT.txt");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strTemplatePath + "\\TemplateSettingFile_IXDBT_DUT.txt]");
                    return ret;
                }
                ret = System.IO.File.Exists(strTemplatePath + "\\TemplateSettingFile_IXDBT_ZHT.txt");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strTemplatePath + "\\TemplateSettingFile_IXDBT_ZHT.txt]");
                    return ret;
                }
                ret = System.IO.File.Exists(strTemplatePath + "\\TemplateSettingFile_IXDBT_ZHC.txt");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strTemplatePath + "\\TemplateSettingFile_IXDBT_ZHC.txt]");
                    return ret;
                }

                // IXBBT family, checks one hundred seventy-nine to one hundred eighty-five.
                ret = System.IO.File.Exists(strTemplatePath + "\\TemplateSettingFile_IXBBT_JPN.txt");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strTemplatePath + "\\TemplateSettingFile_IXBBT_JPN.txt]");
                    return ret;
                }
                ret = System.IO.File.Exists(strTemplatePath + "\\TemplateSettingFile_IXBBT_ENG.txt");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strTemplatePath + "\\TemplateSettingFile_IXBBT_ENG.txt]");
                    return ret;
                }
                ret = System.IO.File.Exists(strTemplatePath + "\\TemplateSettingFile_IXBBT_FRE.txt");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strTemplatePath + "\\TemplateSettingFile_IXBBT_FRE.txt]");
                    return ret;
                }
                ret = System.IO.File.Exists(strTemplatePath + "\\TemplateSettingFile_IXBBT_SPA.txt");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strTemplatePath + "\\TemplateSettingFile_IXBBT_SPA.txt]");
                    return ret;
                }
                // IXBBT DUT, check one hundred eighty-three.
                ret = System.IO.File.Exists(strTemplatePath + "\\TemplateSettingFile_IXBBT_DUT.txt");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strTemplatePath + "\\TemplateSettingFile_IXBBT_DUT.txt]");
                    return ret;
                }
                ret = System.IO.File.Exists(strTemplatePath + "\\TemplateSettingFile_IXBBT_ZHT.txt");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strTemplatePath + "\\TemplateSettingFile_IXBBT_ZHT.txt]");
                    return ret;
                }
                ret = System.IO.File.Exists(strTemplatePath + "\\TemplateSettingFile_IXBBT_ZHC.txt");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strTemplatePath + "\\TemplateSettingFile_IXBBT_ZHC.txt]");
                    return ret;
                }

                // NewIXMV7T family, checks one hundred eighty-six to one hundred ninety-two; a
                // complete NewIXMV7 set found earlier does not stand in for any of these.
                ret = System.IO.File.Exists(strTemplatePath + "\\TemplateSettingFile_NewIXMV7T_JPN.txt");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strTemplatePath + "\\TemplateSettingFile_NewIXMV7T_JPN.txt]");
                    return ret;
                }
                ret = System.IO.File.Exists(strTemplatePath + "\\TemplateSettingFile_NewIXMV7T_ENG.txt");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strTemplatePath + "\\TemplateSettingFile_NewIXMV7T_ENG.txt]");
                    return ret;
                }
                ret = System.IO.File.Exists(strTemplatePath + "\\TemplateSettingFile_NewIXMV7T_FRE.txt");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strTemplatePath + "\\TemplateSettingFile_NewIXMV7T_FRE.txt]");
                    return ret;
                }
                ret = System.IO.File.Exists(strTemplatePath + "\\TemplateSettingFile_NewIXMV7T_SPA.txt");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strTemplatePath + "\\TemplateSettingFile_NewIXMV7T_SPA.txt]");
                    return ret;
                }
                // NewIXMV7T DUT, check one hundred ninety.
                ret = System.IO.File.Exists(strTemplatePath + "\\TemplateSettingFile_NewIXMV7T_DUT.txt");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strTemplatePath + "\\TemplateSettingFile_NewIXMV7T_DUT.txt]");
                    return ret;
                }
                ret = System.IO.File.Exists(strTemplatePath + "\\TemplateSettingFile_NewIXMV7T_ZHT.txt");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strTemplatePath + "\\TemplateSettingFile_NewIXMV7T_ZHT.txt]");
                    return ret;
                }
                ret = System.IO.File.Exists(strTemplatePath + "\\TemplateSettingFile_NewIXMV7T_ZHC.txt");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strTemplatePath + "\\TemplateSettingFile_NewIXMV7T_ZHC.txt]");
                    return ret;
                }

                // NewIXRST family, checks one hundred ninety-three to one hundred ninety-nine.
                ret = System.IO.File.Exists(strTemplatePath + "\\TemplateSettingFile_NewIXRST_JPN.txt");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strTemplatePath + "\\TemplateSettingFile_NewIXRST_JPN.txt]");
                    return ret;
                }
                ret = System.IO.File.Exists(strTemplatePath + "\\TemplateSettingFile_NewIXRST_ENG.txt");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strTemplatePath + "\\TemplateSettingFile_NewIXRST_ENG.txt]");
                    return ret;
                }
                ret = System.IO.File.Exists(strTemplatePath + "\\TemplateSettingFile_NewIXRST_FRE.txt");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strTemplatePath + "\\TemplateSettingFile_NewIXRST_FRE.txt]");
                    return ret;
                }
                ret = System.IO.File.Exists(strTemplatePath + "\\TemplateSettingFile_NewIXRST_SPA.txt");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strTemplatePath + "\\TemplateSettingFile_NewIXRST_SPA.txt]");
                    return ret;
                }
                // NewIXRST DUT, check one hundred ninety-seven.
                ret = System.IO.File.Exists(strTemplatePath + "\\TemplateSettingFile_NewIXRST_DUT.txt");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strTemplatePath + "\\TemplateSettingFile_NewIXRST_DUT.txt]");
                    return ret;
                }
                ret = System.IO.File.Exists(strTemplatePath + "\\TemplateSettingFile_NewIXRST_ZHT.txt");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strTemplatePath + "\\TemplateSettingFile_NewIXRST_ZHT.txt]");
                    return ret;
                }
                ret = System.IO.File.Exists(strTemplatePath + "\\TemplateSettingFile_NewIXRST_ZHC.txt");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strTemplatePath + "\\TemplateSettingFile_NewIXRST_ZHC.txt]");
                    return ret;
                }

                // NewIXDVT family, checks two hundred to two hundred six.
                ret = System.IO.File.Exists(strTemplatePath + "\\TemplateSettingFile_NewIXDVT_JPN.txt");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strTemplatePath + "\\TemplateSettingFile_NewIXDVT_JPN.txt]");
                    return ret;
                }
                ret = System.IO.File.Exists(strTemplatePath + "\\TemplateSettingFile_NewIXDVT_ENG.txt");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strTemplatePath + "\\TemplateSettingFile_NewIXDVT_ENG.txt]");
                    return ret;
                }
                ret = System.IO.File.Exists(strTemplatePath + "\\TemplateSettingFile_NewIXDVT_FRE.txt");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strTemplatePath + "\\TemplateSettingFile_NewIXDVT_FRE.txt]");
                    return ret;
                }
                ret = System.IO.File.Exists(strTemplatePath + "\\TemplateSettingFile_NewIXDVT_SPA.txt");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strTemplatePath + "\\TemplateSettingFile_NewIXDVT_SPA.txt]");
                    return ret;
                }
                // NewIXDVT DUT, check two hundred four.
                ret = System.IO.File.Exists(strTemplatePath + "\\TemplateSettingFile_NewIXDVT_DUT.txt");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strTemplatePath + "\\TemplateSettingFile_NewIXDVT_DUT.txt]");
                    return ret;
                }
                ret = System.IO.File.Exists(strTemplatePath + "\\TemplateSettingFile_NewIXDVT_ZHT.txt");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strTemplatePath + "\\TemplateSettingFile_NewIXDVT_ZHT.txt]");
                    return ret;
                }
                ret = System.IO.File.Exists(strTemplatePath + "\\TemplateSettingFile_NewIXDVT_ZHC.txt");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strTemplatePath + "\\TemplateSettingFile_NewIXDVT_ZHC.txt]");
                    return ret;
                }

                // NewIXSS2GT family, checks two hundred seven to two hundred thirteen.
                ret = System.IO.File.Exists(strTemplatePath + "\\TemplateSettingFile_NewIXSS2GT_JPN.txt");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strTemplatePath + "\\TemplateSettingFile_NewIXSS2GT_JPN.txt]");
                    return ret;
                }
                ret = System.IO.File.Exists(strTemplatePath + "\\TemplateSettingFile_NewIXSS2GT_ENG.txt");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strTemplatePath + "\\TemplateSettingFile_NewIXSS2GT_ENG.txt]");
                    return ret;
                }
                ret = System.IO.File.Exists(strTemplatePath + "\\TemplateSettingFile_NewIXSS2GT_FRE.txt");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strTemplatePath + "\\TemplateSettingFile_NewIXSS2GT_FRE.txt]");
                    return ret;
                }
                ret = System.IO.File.Exists(strTemplatePath + "\\TemplateSettingFile_NewIXSS2GT_SPA.txt");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strTemplatePath + "\\TemplateSettingFile_NewIXSS2GT_SPA.txt]");
                    return ret;
                }
                // NewIXSS2GT DUT, check two hundred eleven.
                ret = System.IO.File.Exists(strTemplatePath + "\\TemplateSettingFile_NewIXSS2GT_DUT.txt");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strTemplatePath + "\\TemplateSettingFile_NewIXSS2GT_DUT.txt]");
                    return ret;
                }
                ret = System.IO.File.Exists(strTemplatePath + "\\TemplateSettingFile_NewIXSS2GT_ZHT.txt");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strTemplatePath + "\\TemplateSettingFile_NewIXSS2GT_ZHT.txt]");
                    return ret;
                }
                ret = System.IO.File.Exists(strTemplatePath + "\\TemplateSettingFile_NewIXSS2GT_ZHC.txt");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strTemplatePath + "\\TemplateSettingFile_NewIXSS2GT_ZHC.txt]");
                    return ret;
                }

                // NewIXEAT family, checks two hundred fourteen to two hundred twenty, the last of
                // the twenty-one template families.
                ret = System.IO.File.Exists(strTemplatePath + "\\TemplateSettingFile_NewIXEAT_JPN.txt");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strTemplatePath + "\\TemplateSettingFile_NewIXEAT_JPN.txt]");
                    return ret;
                }
                ret = System.IO.File.Exists(strTemplatePath + "\\TemplateSettingFile_NewIXEAT_ENG.txt");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strTemplatePath + "\\TemplateSettingFile_NewIXEAT_ENG.txt]");
                    return ret;
                }
                ret = System.IO.File.Exists(strTemplatePath + "\\TemplateSettingFile_NewIXEAT_FRE.txt");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strTemplatePath + "\\TemplateSettingFile_NewIXEAT_FRE.txt]");
                    return ret;
                }
                ret = System.IO.File.Exists(strTemplatePath + "\\TemplateSettingFile_NewIXEAT_SPA.txt");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strTemplatePath + "\\TemplateSettingFile_NewIXEAT_SPA.txt]");
                    return ret;
                }
                ret = System.IO.File.Exists(strTemplatePath + "\\TemplateSettingFile_NewIXEAT_DUT.txt");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strTemplatePath + "\\TemplateSettingFile_NewIXEAT_DUT.txt]");
                    return ret;
                }
                ret = System.IO.File.Exists(strTemplatePath + "\\TemplateSettingFile_NewIXEAT_ZHT.txt");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strTemplatePath + "\\TemplateSettingFile_NewIXEAT_ZHT.txt]");
                    return ret;
                }
                // ZHC of NewIXEAT, check two hundred twenty. Success here means every seven-suffix
                // group in both folders is complete.
                ret = System.IO.File.Exists(strTemplatePath + "\\TemplateSettingFile_NewIXEAT_ZHC.txt");
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strTemplatePath + "\\TemplateSettingFile_NewIXEAT_ZHC.txt]");
                    return ret;
                }

                //システム設定
                ret = System.IO.File.Exists(strTemplatePath + "\\TemplateSystemSetting.XML");
                // TemplateSystemSetting.XML is the two hundred twenty-first and final probe. It
                // has an XML extension but lives in the Template folder, carries no suffix and has
                // no fallback.
                if (!ret)
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::FileNotFound=[" + strTemplatePath + "\\TemplateSystemSetting.XML]");
                    return ret;
                }

                // Logged only on full success; by now a passing run has made exactly two hundred
                // twenty-one File.Exists calls, plus one XMLFileCopy call for each absent file in
                // the fallback groups.
                WriteLog("Debug::SSCommon::" + System.Reflection.MethodInfo.GetCurrentMethod().Name + "::END   ");

                // Reaching this point means every probe left ret true; the assignment makes the
                // success value explicit before leaving the try block.
                ret = true;
            }
            catch (Exception)
            {
                // A bare throw rethrows the caught exception with its original stack trace.
                // Nothing is logged on this path, so the log shows a START line with neither an
                // END nor a FileNotFound line after it.
                throw;
            }

            // Returns true only after the full sequence; every false result left earlier through
            // one of the early returns.
            return ret;
        }
    }
}
