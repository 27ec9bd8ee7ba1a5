/*
 * Writes a terminal's schedule settings into per-terminal text files under the program data
 * folder, and also provides small date, key-splitting, extend-mode and display-range helpers.
 * WriteScheduleData picks one writer from the settings node name. Each writer looks up the
 * terminal in MainDataList.TerminalBaseList and stops early for the IX release type, for an
 * unknown device type, or for device types that hide the item. Otherwise it deletes and rebuilds
 * its target file from a list of CreateFileFormatLine lines, saved once through
 * Logger.Instance.log_save. The transfer writers also map entries through the SQLite connection:
 * DBGetTable when writing, and DBGetNodeNo for "Tbl" entries when the void overload rewrites the
 * file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Management;
using System.Windows.Forms;
using SupportTool.ConfigFiles;
using System.Net.NetworkInformation;
using System.Security.Cryptography;

namespace SupportTool.Commons
{
    /// <summary>
    /// SupportTool共通クラス
    /// </summary>
    public static partial class SSCommon
    {
        /// <summary>スケジュールファイル行の区切り</summary>
        private static class FileFormat
        {
            /// <summary>
            /// Joins the fields inside one value, such as the slot key text and the slot data.
            /// SeparateKeyValue and SeparateDateKeyValue use its length, three characters, to cut
            /// those fields off again.
            /// </summary>
            public const string KEY_SEPARATER = "&&&";
        }

        /// <summary>スケジュールを持つ設定ノード</summary>
        private static class NodeNames
        {
            /// <summary>
            /// Node names that WriteScheduleData switches on. Any other name reaches its default
            /// branch, which returns true and writes no file.
            /// </summary>
            public const string CU = "CU", CA = "CA", FU = "FU", TS = "TS";
        }

        /// <summary>リリース種別</summary>
        private static class Releases
        {
            /// <summary>
            /// Compared with the result of ChkReleaseType. Every writer that gets a match returns
            /// at once, without deleting or writing anything.
            /// </summary>
            public const string IX = "IX";
        }

        /// <summary>機器基本情報のキー</summary>
        private static class TBKey
        {
            /// <summary>
            /// Keys read from the terminal's base data. The device type selects per-model limits,
            /// and the extend-mode value is compared with "1" in IsExtendMode.
            /// </summary>
            public const string BI_DEVICE_TYPE = "BI_DEVICE_TYPE", BI_SYSTEM_EXTEND_MODE = "BI_SYSTEM_EXTEND_MODE";
        }

        /// <summary>スケジュールキーの曜日部分</summary>
        private static class Week
        {
            /// <summary>
            /// Three-letter day tokens, including THR as written, that GetWeekIndex maps to 0 for
            /// SUN through 6 for SAT.
            /// </summary>
            public const string SUN = "SUN", MON = "MON", TUE = "TUE", WED = "WED", THR = "THR", FRI = "FRI", SAT = "SAT";
        }

        /// <summary>
        ///  最新（Ver.3）のスケジュール設定をSCHED_～.txtファイルに書き込む
        /// </summary>
        public static bool WriteScheduleData(System.Data.SQLite.SQLiteConnection SqlConn, string strTermNo, string strNodeName, TerminalDataList TDataList)
        {
            // Starts false and takes the selected writer's result. Only a writer that cannot find
            // the device type returns false.
            bool result = false;
            try
            {
                // 最新（Ver.3）のスケジュール設定を各項目別に設定する
                switch (strNodeName)
                {
                    // 第１放音接点スケジュール
                    case NodeNames.CU:
                        // Contact output schedules go to SCHED_OUTPUT.txt, one block per output of
                        // the terminal's model.
                        result = WriteScheduleDataContactOutput(strTermNo, TDataList);
                        break;
                    // 発信
                    case NodeNames.CA:
                        // Call schedules and contact input schedules share a single file,
                        // SCHED_GROUP.txt.
                        result = WriteScheduleDataCallSend(strTermNo, TDataList);
                        break;
                    // 録音
                    case NodeNames.FU:
                        // The FU node writes two files, recording and then chime. The chime file
                        // is written only when recording returned true, so a false from recording
                        // is what the caller receives.
                        result = WriteScheduleDataRecording(strTermNo, TDataList);
                        if (!result)
                        {
                            break;
                        }
                        // Runs only after the recording file succeeded. Its own result then
                        // becomes the overall result.
                        result = WriteScheduleDataChime(strTermNo, TDataList);
                        break;
                    // 転送
                    case NodeNames.TS:
                        // The TS node uses the overload that takes the SQLite connection, so
                        // transfer fields from the third one on are mapped through DBGetTable. The
                        // interphone overload is not reached from this switch.
                        result = WriteScheduleDataTransfer(SqlConn, strTermNo, TDataList);
                        break;
                    // 通常はここに入らない
                    default:
                        // An unrecognised node counts as success, and no file is created or
                        // deleted.
                        result = true;
                        break;
                }
            }
            catch (Exception)
            {
                // Rethrows unchanged, so exceptions from a writer or from the terminal lookup
                // reach the caller with their original stack.
                throw;
            }
            return result;
        }

        /// <summary>
        /// 第一放音接点のスケジュール設定を書き込む
        /// </summary>
        public static bool WriteScheduleDataContactOutput(string strTermNo, TerminalDataList TDataList)
        {
            // False is returned only when the device type is unknown. Every other early exit sets
            // true first.
            bool result = false;
            try
            {
                // Looks up the terminal's base data by terminal number. Every check below reads
                // the release type and device type from this entry.
                TerminalBaseDataList TBaseData = MainDataList.TerminalBaseList[strTermNo];
                // コードタイプがIXの場合は処理を抜ける
                if (ChkReleaseType(TBaseData) == Releases.IX)
                {
                    result = true;
                    // An IX release returns success without touching the folder, so any existing
                    // SCHED_OUTPUT.txt stays as it was.
                    return result; //  結果＝真： 処理を抜ける
                }

                // 端末タイプ取得
                string strDeviceTypeValue = TBDataListRead(TBaseData, TBKey.BI_DEVICE_TYPE);
                // The stored device-type value must be a key in DeviceTypes, or the method returns
                // false and no file is written.
                if (!MainDataList.DeviceTypes.ContainsKey(strDeviceTypeValue))
                {
                    return result;
                }
                // KeyName is the model key that the hidden-item list and the switch below compare
                // against, not the raw stored value.
                string strDeviceTypeKeyName = MainDataList.DeviceTypes[strDeviceTypeValue].KeyName;
                //if ( 第１放音接点非対応端末（「IX-SS-M」「IX-IS」「IX-IST」など）の場合）
                if (NonDispTerminalList(ItemKeyNames.CU_CONTACT_OUTPUT_1_NAME).Contains(strDeviceTypeKeyName))
                {
                    //処理を終了する
                    result = true;
                    // Models that hide the first contact output item return success with no file.
                    return result;// 結果＝真： 処理を抜ける
                }

                // 端末タイプが「MV7」または「MV7-T」「IX-DV」「IX-DVT」「IX-SS」の場合、放音接点を2設定、
                // 端末タイプが　「IX-RS」「IX-RST」「IX-EA」「IX-EAT」「IX-DVM」「IX-FA」「IX-SS-2G」「IX-SS-2GT」の場合、放音接点を1設定、
                // 端末タイプが「IXW-MA」の場合10設定とする。
                int iClearCount = 0;
                // Sets how many contact outputs get a block. Each block is at least seven day
                // lines plus one individual line, so a two-output model writes at least 16 lines
                // and a ten-output model at least 80.
                switch (strDeviceTypeKeyName)
                {
                    case "IX-MV7":
                    case "IX-MV7T":
                    case "IX-DV":
                    case "IX-DVT":
                    case "IX-SS":
                        iClearCount = 2;
                        break;
                    case "IX-RS":
                    case "IX-RST":
                    case "IX-EA":
                    case "IX-EAT":
                    case "IX-DVM":
                    case "IX-FA":
                    case "IX-SS-2G":
                    case "IX-SS-2GT":
                        iClearCount = 1;
                        break;
                    case "IXW-MA":
                        iClearCount = 10;
                        break;
                    default:
                        iClearCount = 0;
                        break;
                }
                // A model missing from the switch gets 0 and returns success without a file. A new
                // model needs a case here to get one.
                if (0 >= iClearCount)
                {
                    //# 入っちゃいけないところには入らない
                    //処理を終了する
                    result = true;
                    return result;// 結果＝真： 処理を抜ける
                }

                // セキュリティ局情報格納フォルダ作成（Update先）
                string strBaseDirPath = g_ProgramDataPath + @"\SystemData\" + MainDataList.SystemData.SystemName + @"\Setting\" + strTermNo;

                //// セキュリティ局情報格納フォルダが無ければ作成
                NormalCreateFolder(strBaseDirPath);

                // 格納ファイルパス
                string strFilePath = strBaseDirPath + @"\SCHED_OUTPUT.txt";

                //既存ファイルの削除
                MethodCommon.DeleteFile(strFilePath);

                // Lines are collected in memory and saved in one call at the end. The old file is
                // already deleted, so an exception before saving leaves the terminal with no
                // SCHED_OUTPUT.txt.
                List<string> aryFileLines = new List<string>();
                string strKeyName = string.Empty;
                string strValue = string.Empty;
                int j = 0;
                // Records whether the current key produced at least one data line. It decides
                // whether an empty placeholder line is needed.
                bool isJogai = false;

                //1から放音接点数までループ,週間スケジュールのデータ出力
                for (int i = 1; i <= iClearCount; i++)
                {
                    //発報スケジュール
                    for (j = 0; j < 7; j++)
                    {
                        //キー値の作成
                        strKeyName = string.Format(SSConst.aryWeeklyScheduleKeyName_ContactOutPut[j], i);
                        // Reset for each day, so a day without slots still gets its own
                        // placeholder line.
                        isJogai = false;
                        //発報スケジュールのデータ格納
                        if (TDataList != null
                            && TDataList.ContactOutputWeeklySched.ContainsKey(i)
                            && TDataList.ContactOutputWeeklySched[i].ContainsKey(j)
                            && 0 < TDataList.ContactOutputWeeklySched[i][j].Count)
                        {
                            // Each slot stored for output i on day j becomes its own line under
                            // the same key, so three slots give three lines with the same key
                            // name.
                            foreach (int k in TDataList.ContactOutputWeeklySched[i][j].Keys)
                            {
                                // The value has two fields: the text TryParseString gives for the
                                // slot key, the separator, then the stored slot data.
                                strValue = TryParseString(k) + FileFormat.KEY_SEPARATER + TDataList.ContactOutputWeeklySched[i][j][k];
                                aryFileLines.Add(CreateFileFormatLine(strKeyName, strValue));
                                isJogai = true;
                            }
                        }
                        if (!isJogai)
                        {
                            // A null TDataList, a missing output or day, or an empty day all end
                            // here. The result is the key with an empty value, so each day key of
                            // each output appears at least once.
                            aryFileLines.Add(CreateFileFormatLine(strKeyName, string.Empty));
                        }
                    }
                    // Built inline with the output number, so output 2 gives
                    // CU_CONTACT_OUTPUT_2_INDIVIDUAL_SCHED. It is written after that output's
                    // seven day lines.
                    strKeyName = string.Format("CU_CONTACT_OUTPUT_{0}_INDIVIDUAL_SCHED", i);
                    isJogai = false;
                    //発報スケジュールのデータ格納(ユーザーダイヤル)
                    if (TDataList != null
                        && TDataList.ContactOutputIndividualSched.ContainsKey(i)
                        && 0 < TDataList.ContactOutputIndividualSched[i].Count)
                    {
                        // Walks users first and then each user's slot keys, writing one line per
                        // user and slot pair.
                        foreach (string UserNo in TDataList.ContactOutputIndividualSched[i].Keys)
                        {
                            foreach (int key in TDataList.ContactOutputIndividualSched[i][UserNo].Keys)
                            {
                                // Three fields joined by the separator: user number, slot key text
                                // and slot data.
                                strValue = UserNo + FileFormat.KEY_SEPARATER + TryParseString(key) + FileFormat.KEY_SEPARATER + TDataList.ContactOutputIndividualSched[i][UserNo][key];
                                aryFileLines.Add(CreateFileFormatLine(strKeyName, strValue));
                                isJogai = true;
                            }
                        }
                    }
                    if (!isJogai)
                    {
                        // Outputs with no individual entries still get one empty individual line,
                        // which keeps the block shape fixed.
                        aryFileLines.Add(CreateFileFormatLine(strKeyName, string.Empty));
                    }
                }

                // 稼働情報出力
                Logger.Instance.log_save(strFilePath, aryFileLines.ToArray());   // 情報保存
                // Success is set only after the save call returns without throwing.
                result = true;// 結果＝成功
            }
            catch (Exception) // プログラム固有のエラー: 例外をスローする
            {
                throw;
            }
            return result;// 結果
        }

        /// <summary>
        /// 発信スケジュール設定を書き込む
        /// </summary>
        public static bool WriteScheduleDataCallSend(string strTermNo, TerminalDataList TDataList)
        {
            // As in the other writers, only an unknown device type returns false.
            bool result = false;
            try
            {
                // Looks up the terminal's base data. Release type and device type are both read
                // from it.
                TerminalBaseDataList TBaseData = MainDataList.TerminalBaseList[strTermNo];
                // コードタイプがIXの場合は処理を抜ける
                if (ChkReleaseType(TBaseData) == Releases.IX)
                {
                    result = true;
                    // An IX release skips the terminal, and any existing SCHED_GROUP.txt is left
                    // untouched.
                    return result; //結果＝真： 処理を抜ける
                }

                // 端末タイプ取得
                string strDeviceTypeValue = TBDataListRead(TBaseData, TBKey.BI_DEVICE_TYPE);
                if (!MainDataList.DeviceTypes.ContainsKey(strDeviceTypeValue))
                {
                    // An unknown device type returns false, which WriteScheduleData passes on to
                    // its caller.
                    return result;
                }
                string strDeviceTypeKeyName = MainDataList.DeviceTypes[strDeviceTypeValue].KeyName;
                //if ( 発信親機非対応端末（「IXW-EA」「IXW-EAT」「IX-IS」「IX-IST」など）の場合）
                if (NonDispTerminalList(ItemKeyNames.CA_RING_CONF_TONE).Contains(strDeviceTypeKeyName))
                {
                    //結果＝真：処理を抜ける
                    result = true;
                    // Models that NonDispTerminalList lists for ItemKeyNames.CA_RING_CONF_TONE
                    // skip the whole file, call section included.
                    return result; // 結果＝真： 処理を抜ける
                }
                int iClearCount = 0;
                // The count here is the number of contact inputs. Six inputs give at least 8 call
                // lines plus 6 × 8 input lines, 56 in all; one input gives at least 16.
                switch (strDeviceTypeKeyName)
                {
                    case "IX-DV":
                    case "IX-DVT":
                    case "IX-SS":
                        iClearCount = 6;
                        break;
                    case "IX-RS":
                    case "IX-RST":
                    case "IX-EA":
                    case "IX-EAT":
                    case "IX-DVM":
                    case "IX-FA":
                    case "IX-SPMIC":
                    case "IX-SS-2G":
                    case "IX-SS-2GT":
                        iClearCount = 1;
                        break;
                    default:
                        iClearCount = 0;
                        break;
                }
                // The call section does not use the input count, yet a model outside the switch
                // still gets no file at all.
                if (0 >= iClearCount)
                {
                    //# 入っちゃいけないところには入らない
                    //処理を終了する
                    result = true;
                    return result;// 結果＝真： 処理を抜ける
                }

                // セキュリティ局情報格納フォルダ作成（Update先）
                string strBaseDirPath = g_ProgramDataPath + @"\SystemData\" + MainDataList.SystemData.SystemName + @"\Setting\" + strTermNo;

                //// セキュリティ局情報格納フォルダが無ければ作成
                NormalCreateFolder(strBaseDirPath);

                // 格納ファイルパス
                string strFilePath = strBaseDirPath + @"\SCHED_GROUP.txt";

                //既存ファイルの削除
                MethodCommon.DeleteFile(strFilePath);

                // Line order in the file: seven call day groups, one call individual group, then a
                // block for each contact input.
                List<string> aryFileLines = new List<string>();
                string strKeyName = string.Empty;
                string strValue = string.Empty;
                int j = 0;
                bool isJogai = false;

                //発報スケジュール
                for (j = 0; j < 7; j++)
                {
                    //キー値の作成
                    strKeyName = SSConst.aryWeeklyScheduleKeyName_CallButton[j];
                    //データの作成
                    isJogai = false;
                    //発報スケジュールのデータ格納
                    if (TDataList != null
                        && TDataList.CallWeeklySched.ContainsKey(j)
                        && 0 < TDataList.CallWeeklySched[j].Count)
                    {
                        // Call schedules are indexed by day only, unlike the per-input schedules
                        // below, which are indexed by input and then day.
                        foreach (int k in TDataList.CallWeeklySched[j].Keys)
                        {
                            // The value is the slot key text joined by the separator to the stored
                            // slot data.
                            strValue = TryParseString(k) + FileFormat.KEY_SEPARATER + TDataList.CallWeeklySched[j][k];
                            aryFileLines.Add(CreateFileFormatLine(strKeyName, strValue));
                            isJogai = true;
                        }
                    }
                    if (!isJogai)
                    {
                        // A day without call slots, or a null TDataList, still writes its key with
                        // an empty value.
                        aryFileLines.Add(CreateFileFormatLine(strKeyName, string.Empty));
                    }
                }

                // There is a single call individual key. It is written once, before any input
                // block.
                strKeyName = "CA_CALL_INDIVIDUAL_SCHED";
                isJogai = false;
                //発報スケジュールのデータ格納(ユーザーダイヤル)
                if (TDataList != null
                    && 0 < TDataList.CallIndividualSched.Count)
                {
                    // One line is written per user and slot key pair, each with the user number as
                    // the first field.
                    foreach (string UserNo in TDataList.CallIndividualSched.Keys)
                    {
                        foreach (int key in TDataList.CallIndividualSched[UserNo].Keys)
                        {
                            strValue = UserNo + FileFormat.KEY_SEPARATER + TryParseString(key) + FileFormat.KEY_SEPARATER + TDataList.CallIndividualSched[UserNo][key];
                            aryFileLines.Add(CreateFileFormatLine(strKeyName, strValue));
                            isJogai = true;
                        }
                    }
                }
                // With no individual call entries, one empty line keeps the key present.
                if (!isJogai)
                {
                    aryFileLines.Add(CreateFileFormatLine(strKeyName, string.Empty));
                }

                //1からＩＤ部の外部接続端子数までループ,週間スケジュールのデータ出力
                for (int i = 1; i <= iClearCount; i++)
                {
                    //発報スケジュール
                    for (j = 0; j < 7; j++)
                    {
                        //キー値の作成
                        strKeyName = string.Format(SSConst.aryWeeklyScheduleKeyName_ContactInput[j], i);
                        // Reset for each day of each input, so each of the seven keys gets at
                        // least one line.
                        isJogai = false;
                        //発報スケジュールのデータ格納
                        if (TDataList != null
                            && TDataList.ContactInputWeeklySched.ContainsKey(i)
                            && TDataList.ContactInputWeeklySched[i].ContainsKey(j)
                            && 0 < TDataList.ContactInputWeeklySched[i][j].Count)
                        {
                            // Each slot for input i on day j gives one line under that day's
                            // formatted key.
                            foreach (int k in TDataList.ContactInputWeeklySched[i][j].Keys)
                            {
                                // Same two-field layout as the call day lines: slot key text,
                                // separator, slot data.
                                strValue = TryParseString(k) + FileFormat.KEY_SEPARATER + TDataList.ContactInputWeeklySched[i][j][k];
                                aryFileLines.Add(CreateFileFormatLine(strKeyName, strValue));
                                isJogai = true;
                            }
                        }
                        // A missing input, a missing day or an empty day gives an empty
                        // placeholder for this key.
                        if (!isJogai)
                        {
                            aryFileLines.Add(CreateFileFormatLine(strKeyName, string.Empty));
                        }
                    }
                    // There is no underscore between INPUT and the number, so input 3 gives
                    // CA_CONTACT_INPUT3_INDIVIDUAL_SCHED. That differs from the contact output
                    // key, and changing it changes the keys in the file.
                    strKeyName = string.Format("CA_CONTACT_INPUT{0}_INDIVIDUAL_SCHED", i);
                    isJogai = false;
                    //発報スケジュールのデータ格納(ユーザーダイヤル)
                    if (TDataList != null
                        && TDataList.ContactInputIndividualSched.ContainsKey(i)
                        && 0 < TDataList.ContactInputIndividualSched[i].Count)
                    {
                        // Users for this input only; other inputs' individual entries are written
                        // in their own blocks.
                        foreach (string UserNo in TDataList.ContactInputIndividualSched[i].Keys)
                        {
                            foreach (int key in TDataList.ContactInputIndividualSched[i][UserNo].Keys)
                            {
                                // Three fields: user number, slot key text and slot data.
                                strValue = UserNo + FileFormat.KEY_SEPARATER + TryParseString(key) + FileFormat.KEY_SEPARATER + TDataList.ContactInputIndividualSched[i][UserNo][key];
                                aryFileLines.Add(CreateFileFormatLine(strKeyName, strValue));
                                isJogai = true;
                            }
                        }
                    }
                    if (!isJogai)
                    {
                        // An input with no individual entries gets one empty individual line.
                        aryFileLines.Add(CreateFileFormatLine(strKeyName, string.Empty));
                    }
                }

                // 稼働情報出力
                Logger.Instance.log_save(strFilePath, aryFileLines.ToArray());   // 情報保存
                // Success is set only after the save returns.
                result = true;// 結果＝成功
            }
            catch (Exception) // プログラム固有のエラー: 例外をスローする
            {
                throw;
            }
            return result;// 結果
        }

        /// <summary>
        /// 録音スケジュール設定を書き込む
        /// </summary>
        public static bool WriteScheduleDataRecording(string strTermNo, TerminalDataList TDataList)
        {
            // False only for an unknown device type; every other early exit returns true.
            bool result = false;
            try
            {
                // Looks up the terminal's base data, which holds the release type and device type.
                TerminalBaseDataList TBaseData = MainDataList.TerminalBaseList[strTermNo];
                // コードタイプがIXの場合は処理を抜ける
                if (ChkReleaseType(TBaseData) == Releases.IX)
                {
                    result = true;
                    // An IX release leaves any existing SCHED_REC.txt untouched.
                    return result; //結果＝真： 処理を抜ける
                }

                // 端末タイプ取得
                string strDeviceTypeValue = TBDataListRead(TBaseData, TBKey.BI_DEVICE_TYPE);
                if (!MainDataList.DeviceTypes.ContainsKey(strDeviceTypeValue))
                {
                    // An unknown device type returns false, which also stops WriteScheduleData
                    // from writing the chime file.
                    return result;
                }
                //if ( 録音非対応端末（「IXW-PS」「IXW-PST」「IXW-TA」「IXW-TAT」「IXW-EA」「IXW-EAT」「IX-ID 」「IX-SS-M」「IX-SS-MT」「IX-IS」「IX-IST」「IXG-1GL」「IXG-1GLT」「IXG-1GM」「IXG-1GMT」「IXG-1ML」「IXG-1MLT」「IXG-1MM」「IXG-1MMT」「TX-HU-M」「TX-HUT-M」「TX-PS-M」「IXW-PSZ」「IXW-PSZT」など）の場合）
                if (NonDispTerminalList(ItemKeyNames.FU_REC_MODE).Contains(MainDataList.DeviceTypes[strDeviceTypeValue].KeyName) || Device.IsInterphone(MainDataList.DeviceTypes[strDeviceTypeValue].KeyName))
                {
                    //処理を終了する
                    result = true;
                    // Both models hidden for ItemKeyNames.FU_REC_MODE and models for which
                    // Device.IsInterphone is true end here with success and no file.
                    return result;// 結果＝真： 処理を抜ける
                }

                // セキュリティ局情報格納フォルダ作成（Update先）
                string strBaseDirPath = g_ProgramDataPath + @"\SystemData\" + MainDataList.SystemData.SystemName + @"\Setting\" + strTermNo;

                //// セキュリティ局情報格納フォルダが無ければ作成
                NormalCreateFolder(strBaseDirPath);

                // 格納ファイルパス
                string strFilePath = strBaseDirPath + @"\SCHED_REC.txt";

                //既存ファイルの削除
                MethodCommon.DeleteFile(strFilePath);

                // Recording has no per-output loop and no individual section. The file is exactly
                // seven day groups, so at least seven lines.
                List<string> aryFileLines = new List<string>();
                string strKeyName = string.Empty;
                string strValue = string.Empty;
                int j = 0;
                bool isJogai = false;
                //録音スケジュール
                for (j = 0; j < 7; j++)
                {
                    //キー値の作成
                    strKeyName = SSConst.aryWeeklyScheduleKeyName_Rec[j];
                    //データの作成
                    isJogai = false;
                    //録音スケジュールのデータ格納
                    if (TDataList != null
                        && TDataList.RecordingWeeklySched.ContainsKey(j)
                        && 0 < TDataList.RecordingWeeklySched[j].Count)
                    {
                        // One line per stored slot for the day, each under the same day key.
                        foreach (int k in TDataList.RecordingWeeklySched[j].Keys)
                        {
                            // The value is the slot key text, the separator, then the slot data.
                            strValue = TryParseString(k) + FileFormat.KEY_SEPARATER + TDataList.RecordingWeeklySched[j][k];
                            aryFileLines.Add(CreateFileFormatLine(strKeyName, strValue));
                            isJogai = true;
                        }
                    }
                    if (!isJogai)
                    {
                        // An empty or missing day, or a null TDataList, writes the day key with an
                        // empty value.
                        aryFileLines.Add(CreateFileFormatLine(strKeyName, string.Empty));
                    }
                }

                // 稼働情報出力
                Logger.Instance.log_save(strFilePath, aryFileLines.ToArray());   // 情報保存
                // Success is set only after SCHED_REC.txt has been saved.
                result = true;// 結果＝成功
            }
            catch (Exception) // プログラム固有のエラー: 例外をスローする
            {
                throw;
            }
            return result;// 結果
        }

        /// <summary>
        /// Writes the chime schedule to SCHED_CHIME.txt: seven day groups and then one individual
        /// group. It follows the same skip rules and line format as the recording writer.
        /// </summary>
        public static bool WriteScheduleDataChime(string strTermNo, TerminalDataList TDataList)
        {
            // False only when the device type is unknown.
            bool result = false;
            try
            {
                // Looks up the terminal's base data by terminal number.
                TerminalBaseDataList TBaseData = MainDataList.TerminalBaseList[strTermNo];
                // コードタイプがIXの場合は処理を抜ける
                if (ChkReleaseType(TBaseData) == Releases.IX)
                {
                    result = true;
                    // An IX release leaves the chime file untouched and reports success.
                    return result; //結果＝真： 処理を抜ける
                }

                // 端末タイプ取得
                string strDeviceTypeValue = TBDataListRead(TBaseData, TBKey.BI_DEVICE_TYPE);
                if (!MainDataList.DeviceTypes.ContainsKey(strDeviceTypeValue))
                {
                    // An unknown device type returns false.
                    return result;
                }
                // The model key checked against the hidden-item list below.
                string strDeviceTypeKeyName = MainDataList.DeviceTypes[strDeviceTypeValue].KeyName;
                //if ( チャイム非対応端末（「IXW-PS」「IXW-PST」「IXW-TA」「IXW-TAT」「IXW-EA」「IXW-EAT」「IX-ID 」「IX-SS-M」「IX-SS-MT」「IX-IS」「IX-IST」「IXG-1GL」「IXG-1GLT」「IXG-1GM」「IXG-1GMT」「IXG-1ML」「IXG-1MLT」「IXG-1MM」「IXG-1MMT」「TX-HU-M」「TX-HUT-M」「TX-PS-M」「IXW-PSZ」「IXW-PSZT」など）の場合）
                if (NonDispTerminalList(ItemKeyNames.FU_CHIME_WEEKLY_SCHED_SUN).Contains(strDeviceTypeKeyName))
                {
                    //処理を終了する
                    result = true;
                    // The hidden list for the Sunday chime item decides for the whole chime file.
                    return result;// 結果＝真： 処理を抜ける
                }

                // セキュリティ局情報格納フォルダ作成（Update先）
                string strBaseDirPath = g_ProgramDataPath + @"\SystemData\" + MainDataList.SystemData.SystemName + @"\Setting\" + strTermNo;

                //// セキュリティ局情報格納フォルダが無ければ作成
                NormalCreateFolder(strBaseDirPath);

                // 格納ファイルパス
                string strFilePath = strBaseDirPath + @"\SCHED_CHIME.txt";

                //既存ファイルの削除
                MethodCommon.DeleteFile(strFilePath);

                // File shape: seven chime day groups followed by the FU_CHIME_INDIVIDUAL_SCHED
                // group, so at least eight lines.
                List<string> aryFileLines = new List<string>();
                string strKeyName = string.Empty;
                string strValue = string.Empty;
                int j = 0;
                bool isJogai = false;
                //チャイムスケジュール
                for (j = 0; j < 7; j++)
                {
                    //キー値の作成
                    strKeyName = SSConst.aryWeeklyScheduleKeyName_Chime[j];
                    //データの作成
                    isJogai = false;
                    //チャイムスケジュールのデータ格納
                    if (TDataList != null
                        && TDataList.ChimeWeeklySched.ContainsKey(j)
                        && 0 < TDataList.ChimeWeeklySched[j].Count)
                    {
                        // One line per stored chime slot for the day.
                        foreach (int k in TDataList.ChimeWeeklySched[j].Keys)
                        {
                            // Two fields: slot key text and slot data.
                            strValue = TryParseString(k) + FileFormat.KEY_SEPARATER + TDataList.ChimeWeeklySched[j][k];
                            aryFileLines.Add(CreateFileFormatLine(strKeyName, strValue));
                            isJogai = true;
                        }
                    }
                    if (!isJogai)
                    {
                        // A day with no chime slots still appears once, with an empty value.
                        aryFileLines.Add(CreateFileFormatLine(strKeyName, string.Empty));
                    }
                }

                // A single individual key covers all users. It is written after the seven days.
                strKeyName = "FU_CHIME_INDIVIDUAL_SCHED";
                isJogai = false;
                //チャイムスケジュールのデータ格納(ユーザーダイヤル)
                if (TDataList != null
                    && 0 < TDataList.ChimeIndividualSched.Count)
                {
                    // One line per user and slot key pair.
                    foreach (string UserNo in TDataList.ChimeIndividualSched.Keys)
                    {
                        foreach (int key in TDataList.ChimeIndividualSched[UserNo].Keys)
                        {
                            // Three fields: user number, slot key text and slot data.
                            strValue = UserNo + FileFormat.KEY_SEPARATER + TryParseString(key) + FileFormat.KEY_SEPARATER + TDataList.ChimeIndividualSched[UserNo][key];
                            aryFileLines.Add(CreateFileFormatLine(strKeyName, strValue));
                            isJogai = true;
                        }
                    }
                }
                if (!isJogai)
                {
                    // No individual chime entries gives one empty individual line.
                    aryFileLines.Add(CreateFileFormatLine(strKeyName, string.Empty));
                }

                // 稼働情報出力
                Logger.Instance.log_save(strFilePath, aryFileLines.ToArray());   // 情報保存
                // Success is set only after the save completes.
                result = true;// 結果＝成功
            }
            catch (Exception) // プログラム固有のエラー: 例外をスローする
            {
                throw;
            }
            return result;// 結果
        }

        /// <summary>
        /// 転送スケジュール設定を書き込む（Logic）
        /// </summary>
        public static bool WriteScheduleDataTransfer(System.Data.SQLite.SQLiteConnection SqlConn, string strTermNo, TerminalDataList TDataList)
        {
            // False only for an unknown device type.
            bool result = false;
            try
            {
                // Looks up the terminal's base data, which holds the release type and device type.
                TerminalBaseDataList TBaseData = MainDataList.TerminalBaseList[strTermNo];
                // コードタイプがIXの場合は処理を抜ける
                if (ChkReleaseType(TBaseData) == Releases.IX)
                {
                    result = true;
                    // An IX release leaves SCHED_TRANSFER_DATA.txt untouched.
                    return result; //結果＝真： 処理を抜ける
                }

                // 端末タイプ取得
                string strDeviceTypeValue = TBDataListRead(TBaseData, TBKey.BI_DEVICE_TYPE);
                if (!MainDataList.DeviceTypes.ContainsKey(strDeviceTypeValue))
                {
                    // An unknown device type returns false to WriteScheduleData.
                    return result;
                }
                //if ( 転送非対応端末（「IX-IS」「IX-IST」「IXG-1GL」「IXG-1GLT」「IXG-1GM」「IXG-1GMT」「IXG-1ML」「IXG-1MLT」「IXG-1MM」「IXG-1MMT」）の場合）
                if (NonDispTerminalList(ItemKeyNames.TS_CALL_REPORT_TRANSFER).Contains(MainDataList.DeviceTypes[strDeviceTypeValue].KeyName))
                {
                    //処理を終了する
                    result = true;
                    // Models hidden for ItemKeyNames.TS_CALL_REPORT_TRANSFER return success with
                    // no file. The void overload uses the same list, so it also skips them.
                    return result;// 結果＝真： 処理を抜ける
                }

                // セキュリティ局情報格納フォルダ作成（Update先）
                string strBaseDirPath = g_ProgramDataPath + @"\SystemData\" + MainDataList.SystemData.SystemName + @"\Setting\" + strTermNo;

                // セキュリティ局情報格納フォルダが無ければ作成
                NormalCreateFolder(strBaseDirPath);

                // 格納ファイルパス
                string strFilePath = strBaseDirPath + @"\SCHED_TRANSFER_DATA.txt";

                //既存ファイルの削除
                MethodCommon.DeleteFile(strFilePath);

                // This writer targets SCHED_TRANSFER_DATA.txt, which the void overload reads first
                // when it rebuilds SCHED_TRANSFER.txt.
                List<string> aryFileLines = new List<string>();
                string strKeyName = string.Empty;
                string strValue = string.Empty;
                int j = 0;
                bool isJogai = false;
                // strTmp holds the current field and strTmpbak holds the DBGetTable result, so the
                // original field can be kept when the lookup gives nothing.
                string strTmp = string.Empty;
                string strTmpbak = string.Empty;
                List<string> aryentry = new List<string>();

                //スケジュール返報(CallReport)の出力
                strKeyName = ItemKeyNames.TS_CALL_REPORT_TRANSFER;
                // The call report line is always the first line, whether or not terminal data
                // exists.
                if (TDataList == null)
                {
                    aryFileLines.Add(CreateFileFormatLine(strKeyName, "2"));//スケジュール返報（Call report）が disable の場合に、data file に 2 をセット
                }
                else
                {
                    // Reads the call report value for this terminal from its terminal data.
                    strValue = TDataListRead(TDataList, strKeyName);
                    aryFileLines.Add(CreateFileFormatLine(strKeyName, strValue));
                }

                //転送スケジュール
                for (j = 0; j < 7; j++)
                {
                    //キー値の作成
                    strKeyName = SSConst.aryWeeklyScheduleKeyName_Transfer[j];
                    //データの作成
                    isJogai = false;
                    //転送スケジュールのデータ格納
                    if (TDataList != null
                        && TDataList.TransferWeeklySched.ContainsKey(j)
                        && 0 < TDataList.TransferWeeklySched[j].Count)
                    {
                        // One line per stored transfer slot for the day.
                        foreach (int k in TDataList.TransferWeeklySched[j].Keys)
                        {
                            strValue = TryParseString(k) + FileFormat.KEY_SEPARATER;
                            // Splits the stored slot data into its fields so that each field from
                            // the third one on can be mapped on its own.
                            aryentry = SubStringData(TDataList.TransferWeeklySched[j][k]);
                            // The first two fields are copied unchanged, after the slot key and
                            // separator.
                            strValue += GetArrayItem(aryentry, 0);
                            strValue += FileFormat.KEY_SEPARATER + GetArrayItem(aryentry, 1);
                            // Fields from index 2 on are each passed to DBGetTable. With five
                            // fields, the first two are copied and the last three are looked up
                            // one by one.
                            for (int i = 2; i < aryentry.Count; i++)
                            {
                                strTmp = GetArrayItem(aryentry, i);
                                if (!string.IsNullOrEmpty(strTmp))
                                {
                                    // Lookup uses the connection passed in through
                                    // WriteScheduleData, and it happens only for non-empty fields.
                                    strTmpbak = DBGetTable(SqlConn, strTmp);
                                    if (!string.IsNullOrEmpty(strTmpbak))
                                    {
                                        // A non-empty lookup result replaces the field; an empty
                                        // result keeps the stored text.
                                        strTmp = strTmpbak;
                                    }
                                }
                                // Empty fields still get a separator, so field positions stay the
                                // same in the written line.
                                strValue += FileFormat.KEY_SEPARATER + strTmp;
                            }
                            aryFileLines.Add(CreateFileFormatLine(strKeyName, strValue));
                            isJogai = true;
                        }
                    }
                    if (!isJogai)
                    {
                        // A day without transfer slots, or a null TDataList, writes the day key
                        // with an empty value.
                        aryFileLines.Add(CreateFileFormatLine(strKeyName, string.Empty));
                    }
                }

                // A single individual transfer key is written after the seven days.
                strKeyName = "TS_INDIVIDUAL_SCHED_TRANSFER";
                isJogai = false;
                //転送スケジュールのデータ格納(ユーザーダイヤル)
                if (TDataList != null
                    && 0 < TDataList.TransferIndividualSched.Count)
                {
                    foreach (string UserNo in TDataList.TransferIndividualSched.Keys)
                    {
                        foreach (int key in TDataList.TransferIndividualSched[UserNo].Keys)
                        {
                            // The prefix is the user number and slot key text, each followed by
                            // the separator. The slot data's fields are then appended with the
                            // same mapping as the day lines.
                            strValue = UserNo + FileFormat.KEY_SEPARATER + TryParseString(key) + FileFormat.KEY_SEPARATER;
                            aryentry = SubStringData(TDataList.TransferIndividualSched[UserNo][key]);
                            // The first two fields are copied unchanged.
                            strValue += GetArrayItem(aryentry, 0);
                            strValue += FileFormat.KEY_SEPARATER + GetArrayItem(aryentry, 1);
                            // Fields from index 2 on go through DBGetTable, and a non-empty result
                            // replaces the field.
                            for (int i = 2; i < aryentry.Count; i++)
                            {
                                strTmp = GetArrayItem(aryentry, i);
                                if (!string.IsNullOrEmpty(strTmp))
                                {
                                    strTmpbak = DBGetTable(SqlConn, strTmp);
                                    if (!string.IsNullOrEmpty(strTmpbak))
                                    {
                                        strTmp = strTmpbak;
                                    }
                                }
                                // Each field is appended with a separator, empty ones included,
                                // which keeps positions fixed.
                                strValue += FileFormat.KEY_SEPARATER + strTmp;
                            }
                            aryFileLines.Add(CreateFileFormatLine(strKeyName, strValue));
                            isJogai = true;
                        }
                    }
                }
                if (!isJogai)
                {
                    // No individual transfer entries gives one empty individual line.
                    aryFileLines.Add(CreateFileFormatLine(strKeyName, string.Empty));
                }

                // 稼働情報出力
                Logger.Instance.log_save(strFilePath, aryFileLines.ToArray());   // 情報保存
                // Success is set only after SCHED_TRANSFER_DATA.txt has been saved.
                result = true;// 結果＝成功
            }
            catch (Exception) // プログラム固有のエラー: 例外をスローする
            {
                throw;
            }
            return result;// 結果
        }

        /// <summary>
        /// 転送スケジュール設定を書き込む（InterPhone）
        /// </summary>
        public static bool WriteScheduleDataTransfer(string strTermNo, TerminalDataList TDataList)
        {
            // False only for an unknown device type.
            bool result = false;
            try
            {
                // Looks up the terminal's base data by terminal number.
                TerminalBaseDataList TBaseData = MainDataList.TerminalBaseList[strTermNo];
                // コードタイプがIXの場合は処理を抜ける
                if (ChkReleaseType(TBaseData) == Releases.IX)
                {
                    result = true;
                    // An IX release leaves SCHED_TRANSFER.txt untouched.
                    return result; //結果＝真： 処理を抜ける
                }

                // 端末タイプ取得
                string strDeviceTypeValue = TBDataListRead(TBaseData, TBKey.BI_DEVICE_TYPE);
                if (!MainDataList.DeviceTypes.ContainsKey(strDeviceTypeValue))
                {
                    // An unknown device type returns false.
                    return result;
                }
                //if ( 転送対応端末以外（「IX-IS」「IX-IST」「IXG-1L」「IXG-1L-T」「IXG-1M」「IXG-1M-T」など）の場合）
                if (!Device.IsNewIXInterphone(MainDataList.DeviceTypes[strDeviceTypeValue].KeyName))
                {
                    //処理を終了する
                    result = true;
                    // This overload writes only for models where Device.IsNewIXInterphone is true;
                    // all others return success without a file.
                    return result;// 結果＝真：
                }

                // セキュリティ局情報格納フォルダ作成（Update先）
                string strBaseDirPath = g_ProgramDataPath + @"\SystemData\" + MainDataList.SystemData.SystemName + @"\Setting\" + strTermNo;

                //// セキュリティ局情報格納フォルダが無ければ作成
                NormalCreateFolder(strBaseDirPath);

                // 格納ファイルパス
                string strFilePath = strBaseDirPath + @"\SCHED_TRANSFER.txt";

                //既存ファイルの削除
                MethodCommon.DeleteFile(strFilePath);

                // Unlike the Logic overload, this one has no null checks: TDataList is read
                // directly below, so it must not be null. Values are written as stored, with no
                // database mapping.
                List<string> aryFileLines = new List<string>();
                string strKeyName = string.Empty;
                string strValue = string.Empty;
                int j = 0;

                //スケジュール返報(CallReport)
                strKeyName = ItemKeyNames.TS_CALL_REPORT_TRANSFER;
                //スケジュール返報(CallReport)のデータ格納
                strValue = TDataListRead(TDataList, strKeyName);
                // The call report line comes first, as in the Logic overload.
                aryFileLines.Add(CreateFileFormatLine(strKeyName, strValue));

                //転送スケジュール
                for (j = 0; j < 7; j++)
                {
                    //キー値の作成
                    strKeyName = SSConst.aryWeeklyScheduleKeyName_Transfer[j];
                    //転送スケジュールのデータ格納
                    if (TDataList.TransferWeeklySched.ContainsKey(j))
                    {
                        // A day key that is present with no slots and a day key that is missing
                        // both produce one empty-valued line.
                        if (0 < TDataList.TransferWeeklySched[j].Count)
                        {
                            foreach (int k in TDataList.TransferWeeklySched[j].Keys)
                            {
                                // Two fields: slot key text and the stored slot data, unchanged.
                                strValue = TryParseString(k) + FileFormat.KEY_SEPARATER + TDataList.TransferWeeklySched[j][k];
                                aryFileLines.Add(CreateFileFormatLine(strKeyName, strValue));
                            }
                        }
                        else
                        {
                            aryFileLines.Add(CreateFileFormatLine(strKeyName, string.Empty));
                        }
                    }
                    else
                    {
                        aryFileLines.Add(CreateFileFormatLine(strKeyName, string.Empty));
                    }

                }

                strKeyName = "TS_INDIVIDUAL_SCHED_TRANSFER";
                // Used only for the individual section. The day loop above handles empty days
                // through its own else branches.
                bool isJogai = false;
                //転送スケジュールのデータ格納(ユーザーダイヤル)
                if (0 < TDataList.TransferIndividualSched.Count)
                {
                    foreach (string UserNo in TDataList.TransferIndividualSched.Keys)
                    {
                        foreach (int key in TDataList.TransferIndividualSched[UserNo].Keys)
                        {
                            // Three fields: user number, slot key text and the stored data, with
                            // no lookup.
                            strValue = UserNo + FileFormat.KEY_SEPARATER + TryParseString(key) + FileFormat.KEY_SEPARATER + TDataList.TransferIndividualSched[UserNo][key];
                            aryFileLines.Add(CreateFileFormatLine(strKeyName, strValue));
                            isJogai = true;
                        }
                    }
                }
                if (!isJogai)
                {
                    // No individual transfer entries gives one empty individual line.
                    aryFileLines.Add(CreateFileFormatLine(strKeyName, string.Empty));
                }

                // 稼働情報出力
                Logger.Instance.log_save(strFilePath, aryFileLines.ToArray());   // 情報保存
                // Success is set only after the save.
                result = true;// 結果＝成功
            }
            catch (Exception) // プログラム固有のエラー: 例外をスローする
            {
                throw;
            }
            return result;// 結果
        }

        /// <summary>
        /// 転送スケジュール設定ファイルのテーブル名をノード番号に置き換えて書き込む
        /// </summary>
        public static void WriteScheduleDataTransfer(System.Data.SQLite.SQLiteConnection SqlConn, string strTermNo)
        {
            // Rewrites SCHED_TRANSFER.txt from an existing transfer file, turning "Tbl" entries
            // into node numbers. It returns without effect for the same skip cases as the writers.
            try
            {
                // Looks up the terminal's base data, which holds the release type and device type.
                TerminalBaseDataList TBaseData = MainDataList.TerminalBaseList[strTermNo];
                // コードタイプがIXの場合は処理を抜ける
                if (ChkReleaseType(TBaseData) == Releases.IX)
                {
                    // An IX release returns without reading or writing any file.
                    return; // 処理を抜ける
                }

                // 端末タイプ取得
                string strDeviceTypeValue = TBDataListRead(TBaseData, TBKey.BI_DEVICE_TYPE);
                if (!MainDataList.DeviceTypes.ContainsKey(strDeviceTypeValue))
                {
                    // An unknown device type returns silently, because this overload has no result
                    // value.
                    return;
                }
                // The model key checked against the hidden list for the call report item.
                string strDeviceTypeKeyName = MainDataList.DeviceTypes[strDeviceTypeValue].KeyName;
                //if ( 転送非対応端末（「IX-IS」「IX-IST」「IXG-1L」「IXG-1L-T」「IXG-1M」「IXG-1M-T」など）の場合）
                if (NonDispTerminalList(ItemKeyNames.TS_CALL_REPORT_TRANSFER).Contains(strDeviceTypeKeyName))
                {
                    //処理を終了する
                    return;// 処理を抜ける
                }

                // セキュリティ局情報格納フォルダ作成（Update先）
                string strBaseDirPath = g_ProgramDataPath + @"\SystemData\" + MainDataList.SystemData.SystemName + @"\Setting\" + strTermNo;

                // セキュリティ局情報格納フォルダが無ければ作成
                NormalCreateFolder(strBaseDirPath);

                // 格納ファイルパス
                string strFilePath = strBaseDirPath + @"\SCHED_TRANSFER_DATA.txt";

                //ファイルチェック
                if (!File.Exists(strFilePath))
                {
                    // SCHED_TRANSFER_DATA.txt is preferred as the source. When it is missing, the
                    // existing SCHED_TRANSFER.txt is read instead.
                    strFilePath = strBaseDirPath + @"\SCHED_TRANSFER.txt";
                }
                //ファイルが存在しない場合は処理を抜ける
                if (!File.Exists(strFilePath))
                {
                    // When neither file exists, nothing is deleted or written.
                    return;
                }

                // スケジュール返報(CallReport)スケジュールの書き込み（ここでは読み込むだけ）
                string[] aryCallRepDataLines;
                // The whole source is read into memory before SCHED_TRANSFER.txt is deleted. This
                // is required when the source is that same file, since deleting it first would
                // lose the data.
                aryCallRepDataLines = File.ReadAllLines(strFilePath, g_FileFormatEncoding);

                // 格納ファイルパス
                strFilePath = strBaseDirPath + @"\SCHED_TRANSFER.txt";

                //既存ファイルの削除
                MethodCommon.DeleteFile(strFilePath);
                // SCHED_TRANSFER.txt is rebuilt from here; SCHED_TRANSFER_DATA.txt is never
                // deleted by this method.
                string strKeyName = string.Empty;
                string strValue = string.Empty;
                List<string> aryFileLines = new List<string>();
                List<string> aryentry = new List<string>();
                // Processes the source lines in order, so the output keeps the source's key order.
                for (int j = 0; j < aryCallRepDataLines.Length; j++)
                {
                    // Skips empty lines and lines starting with "#". The empty check comes first
                    // because Substring(0, 1) on an empty string throws.
                    if (!string.IsNullOrEmpty(aryCallRepDataLines[j]) && !aryCallRepDataLines[j].Substring(0, 1).Equals("#"))
                    {
                        // Splits the line into key and value through the ref arguments. A line
                        // that yields no key is dropped.
                        SubStringKeyValue(aryCallRepDataLines[j], ref strKeyName, ref strValue);
                        if (!string.IsNullOrEmpty(strKeyName))
                        {
                            // Only the call report key, the seven VER3 weekly keys and the
                            // individual key are carried over. Lines with any other key are left
                            // out of the rewritten file.
                            switch (strKeyName)
                            {
                                case ItemKeyNames.TS_CALL_REPORT_TRANSFER:
                                    // The call report value is copied as is.
                                    aryFileLines.Add(CreateFileFormatLine(strKeyName, strValue));
                                    break;
                                case ItemKeyNames.TS_WEEKLY_SCHED_TRANSFER_SUN_VER3:
                                case ItemKeyNames.TS_WEEKLY_SCHED_TRANSFER_MON_VER3:
                                case ItemKeyNames.TS_WEEKLY_SCHED_TRANSFER_TUE_VER3:
                                case ItemKeyNames.TS_WEEKLY_SCHED_TRANSFER_WED_VER3:
                                case ItemKeyNames.TS_WEEKLY_SCHED_TRANSFER_THR_VER3:
                                case ItemKeyNames.TS_WEEKLY_SCHED_TRANSFER_FRI_VER3:
                                case ItemKeyNames.TS_WEEKLY_SCHED_TRANSFER_SAT_VER3:
                                case ItemKeyNames.TS_INDIVIDUAL_SCHED_TRANSFER:
                                    // The value is split into fields and rebuilt from scratch.
                                    aryentry = SubStringData(strValue);
                                    strValue = string.Empty;
                                    for (int i = 0; i < aryentry.Count; i++)
                                    {
                                        // A separator is added only once strValue is non-empty, so
                                        // leading empty fields are dropped: the fields "", "5"
                                        // become "5", not "&&&5".
                                        if (!string.IsNullOrEmpty(strValue)) { strValue += FileFormat.KEY_SEPARATER; }
                                        // Entries starting with "Tbl" are replaced by the result
                                        // of DBGetNodeNo; all other entries are copied unchanged.
                                        if (aryentry[i].StartsWith("Tbl")) { strValue += DBGetNodeNo(SqlConn, aryentry[i]); }
                                        else { strValue += aryentry[i]; }
                                    }
                                    aryFileLines.Add(CreateFileFormatLine(strKeyName, strValue));
                                    break;
                                default:
                                    break;
                            }
                        }
                    }
                }
                // Saves the filtered and mapped lines to SCHED_TRANSFER.txt.
                Logger.Instance.log_save(strFilePath, aryFileLines.ToArray());  // 情報保存
            }
            catch (Exception) // プログラム固有のエラー: 例外をスローする
            {
                throw;
            }
        }

        /// <summary>
        /// 日付を「年/月/日」形式で取得
        /// </summary>
        public static string GetDateString(DateTime dt)
        {
            try
            {
                // In a .NET custom format, "/" is the culture's date separator and not a literal
                // slash, so a culture that uses "." prints dots.
                string strFromLong = "yyyy/MM/dd"; // 年/月/日
                // Uses the current culture, unlike the helpers below, which pass g_CultureInfo.
                return dt.ToString(strFromLong);
            }
            catch (Exception) // プログラム固有のエラー: 例外をスローする
            {
                throw;
            }
        }

        /// <summary>
        /// 日付を「年/月/日(曜日)」形式で取得
        /// </summary>
        public static string GetDateDayString(DateTime dt)
        {
            string rtn = string.Empty;
            try
            {
                // Takes the date part only and formats it with g_DateDayFormat and g_CultureInfo,
                // so the shape and the day name come from those shared settings.
                rtn = dt.Date.ToString(g_DateDayFormat, g_CultureInfo);
            }
            catch (Exception ex) // プログラム固有のエラー: 例外をスローする
            {
                // Logs the method name and the exception before rethrowing; GetDateString rethrows
                // without logging.
                WriteLog("Exception::SSCommon::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::" + ex);
                throw;
            }
            return rtn;
        }

        /// <summary>
        /// 日付を「月/日(曜日)」形式で取得
        /// </summary>
        public static string GetMonthDayString(DateTime dt)
        {
            string rtn = string.Empty;
            try
            {
                // Same as GetDateDayString but with g_MonthDayFormat, so the result has no year.
                rtn = dt.Date.ToString(g_MonthDayFormat, g_CultureInfo);
            }
            catch (Exception ex) // プログラム固有のエラー: 例外をスローする
            {
                // Logs before rethrowing, so a bad format or culture is recorded.
                WriteLog("Exception::SSCommon::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::" + ex);
                throw;
            }
            return rtn;
        }

        /// <summary>
        /// キー区切り文字
        /// "&&&"が含まれたデータをキー値とデータに分けて返す
        /// データがない場合はIntは0型，Stringは空文字
        /// </summary>
        /// <param name="strData">連結データ</param>
        /// <param name="intKey">キー</param>
        /// <param name="strValue">データ</param>
        private static void SeparateKeyValue(string strData, ref int intKey, ref string strValue)
        {
            try
            {
                // Takes the first field as the key text. For "12&&&abc" that is "12".
                string strTmp = GetArrayItem(SubStringData(strData), 0);
                // Converts the key text with TryParseInt32; the summary gives 0 when there is no
                // data.
                intKey = TryParseInt32(strTmp);
                // The cut covers the key text plus one separator: for "12&&&abc" that is 2 + 3 =
                // 5, which leaves "abc".
                int iCutLength = strTmp.Length + FileFormat.KEY_SEPARATER.Length;
                // Only the prefix is removed, so later separators stay in the value: "12&&&a&&&b"
                // gives "a&&&b". If the first field is the whole string, the cut is longer than
                // the string and Remove throws.
                strValue = strData.Remove(0, iCutLength);
            }
            catch (Exception) // プログラム固有のエラー: 例外をスローする
            {
                throw;
            }
        }

        /// <summary>
        /// 「"日付"&&&"ｷｰﾊﾞﾘｭｰ"&&&"値"」形式のデータを"日付","ｷｰ","値"に分割して返す
        /// </summary>
        /// <param name="strData">"日付"+"&&&"+"ｷｰ"+"&&&"+"値"形式の連結データ</param>
        /// <param name="strDate">日付データ</param>
        /// <param name="intKey">キーデータ</param>
        /// <param name="strValue">データ</param>
        private static void SeparateDateKeyValue(string strData, ref string strDate, ref int intKey, ref string strValue)
        {
            try
            {
                // Splits into fields; only the first two are used, and the value is cut from the
                // original string.
                List<string> aryData = SubStringData(strData);
                strDate = GetArrayItem(aryData, 0);
                string strTmp = GetArrayItem(aryData, 1);
                intKey = TryParseInt32(strTmp);
                // Example: "D&&&3&&&v&&&w" cuts 1 + 1 + 6 = 8 characters, so intKey comes from "3"
                // and strValue is "v&&&w".
                int iCutLength = strDate.Length + strTmp.Length + FileFormat.KEY_SEPARATER.Length * 2;
                // Data with fewer than two separators can make the cut exceed the length, and
                // Remove then throws.
                strValue = strData.Remove(0, iCutLength);
            }
            catch (Exception) // プログラム固有のエラー: 例外をスローする
            {
                throw;
            }
        }

        /// <summary>
        /// 文字列の右端を比較する
        /// </summary>
        public static bool RightSameCheck(string strBase, string strChk)
        {
            bool rtn = false;

            try
            {
                // The length check comes first so the Substring start is never negative. "ABCDEF"
                // with "DEF" compares Substring(3, 3) and returns true, and an empty strChk always
                // matches.
                if (strBase.Length >= strChk.Length && strBase.Substring(strBase.Length - strChk.Length, strChk.Length).Equals(strChk)) rtn = true;
            }
            catch (Exception) // プログラム固有のエラー: 例外をスローする
            {
                throw;
            }
            return rtn;
        }

        /// <summary>
        /// 週間 0 - 6
        /// </summary>
        public static int GetWeekIndex(string strKeyname, string strKeynameBefore)
        {
            // Stays -1 when the three characters match no day token.
            int rtn = -1;

            try
            {
                // Reads the three characters right after the prefix: key "PRE_MON_X" with prefix
                // "PRE_" reads "MON" and returns 1. A key shorter than the prefix plus three
                // throws.
                switch (strKeyname.Substring(strKeynameBefore.Length, 3))
                {
                    case Week.SUN: rtn = 0; break;
                    case Week.MON: rtn = 1; break;
                    case Week.TUE: rtn = 2; break;
                    case Week.WED: rtn = 3; break;
                    case Week.THR: rtn = 4; break;
                    case Week.FRI: rtn = 5; break;
                    case Week.SAT: rtn = 6; break;
                }
            }
            catch (Exception) // プログラム固有のエラー: 例外をスローする
            {
                throw;
            }
            return rtn;
        }

        /// <summary>
        /// Returns the system-wide extend-mode flag from SystemData, unlike IsExtendMode, which
        /// checks one terminal.
        /// </summary>
        public static bool IsExistExtendMode()
        {
            // Defaults to false; it is replaced by the SystemData flag when the read succeeds.
            bool rtn = false;
            try
            {
                // 拡張モード再生が可能か
                rtn = MainDataList.SystemData.SystemExtendMode;
            }
            catch (Exception) // プログラム固有のエラー: 例外をスローする
            {
                throw;
            }

            return rtn;
        }

        /// <summary>
        /// Looks up the terminal by number and delegates to the TerminalBaseDataList overload.
        /// </summary>
        public static bool IsExtendMode(string strTermNo)
        {
            bool rtn = false;
            try
            {
                // The lookup must find strTermNo in TerminalBaseList for a result to be returned.
                rtn = IsExtendMode(MainDataList.TerminalBaseList[strTermNo]);
            }
            catch (Exception) // プログラム固有のエラー: 例外をスローする
            {
                throw;
            }

            return rtn;
        }

        /// <summary>
        /// 指定の端末が拡張モード再生可能か返す
        /// </summary>
        /// <param name="TBDataList">端末データ</param>
        public static bool IsExtendMode(TerminalBaseDataList TBDataList)
        {
            // True only when BI_SYSTEM_EXTEND_MODE exists and equals exactly "1". A missing key,
            // "0" or " 1" all give false.
            bool rtn = false;
            try
            {
                // 拡張モード再生が可能か
                if (TBDataList.TerminalData.ContainsKey(TBKey.BI_SYSTEM_EXTEND_MODE)
                 && TBDataList.TerminalData[TBKey.BI_SYSTEM_EXTEND_MODE] == "1")
                    rtn = true;
            }
            catch (Exception) // プログラム固有のエラー: 例外をスローする
            {
                throw;
            }

            return rtn;
        }

        /// <summary>
        /// トリガ項目のいずれかが表示状態か返す
        /// </summary>
        public static bool IsTriggerDisp()
        {
            // True when at least one trigger title-bar style is visible.
            bool rtn = false;
            try
            {
                string strKeyName = string.Empty;
                // Checks every trigger key without stopping early, so each composed key must exist
                // in HeaderStyles even after a visible one is found.
                for (int i = 0; i < SSConst.aryEMailTriggerKeyName.Count; i++)
                {
                    // タイトルバー用トリガキーを作成する
                    strKeyName = SSConst.aryEMailTriggerKeyName[i] + SSConst.aryEMailTriggerKeyNameEnds[(int)SSConst.enumParameter.enptKeyNameEdit];

                    // The key is the trigger base name plus the suffix at the enptKeyNameEdit
                    // index of aryEMailTriggerKeyNameEnds.
                    if (MainDataList.HeaderStyles[strKeyName].Visible)
                    {
                        rtn = true;
                    }
                }
            }
            catch (Exception) // プログラム固有のエラー: 例外をスローする
            {
                throw;
            }

            return rtn;
        }

        /// <summary>
        /// 指定した端末数分をインデックス化して返す
        /// </summary>
        /// <param name="startOffset"></param>
        /// <param name="endOffset"></param>
        public static void GetTermDispRowsIndex(ref int startOffset, ref int endOffset)
        {
            // Example: offset 20, interval 10 and 25 terminals give start 20 and end 30, which is
            // clamped to 25. An offset of 30 or more skips the clamp, so offset 30 gives 30 to 40.
            try
            {
                // 始点オフセットを保存
                startOffset = g_TerminalDispRowsOffset;
                // 端末Noを元に処理境界値を求める
                endOffset = g_TerminalDispRowsOffset + MainDataList.SupportData.iTerminal_Disp_interval;

                // 終点ｵﾌｾｯﾄが表示される端末数よりも多い場合で、かつ、始点オフセットが表示される端末数よりも小さい場合
                if (MainDataList.TerminalBaseList.Count < endOffset && startOffset < MainDataList.TerminalBaseList.Count)
                {
                    // 終点ｵﾌｾｯﾄを表示される端末数分にする
                    endOffset = MainDataList.TerminalBaseList.Count;
                }
            }
            catch (Exception) // プログラム固有のエラー: 例外をスローする
            {
                // Rethrows, leaving startOffset and endOffset with whatever values were already
                // assigned.
                throw;
            }
        }

    }
}
