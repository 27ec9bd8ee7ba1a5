/*
 * Deletes user sound files that are flagged for deletion in a terminal's sound list, then returns
 * every setting that still refers to one of those sounds to a default. It also moves a terminal's
 * settings file into a new save location before rereading or converting it. UserSoundFileDelete
 * drives the sound work: it deletes the files and collects the deleted sounds, by file path or by
 * number depending on the release type. It then loads a template settings list for the device type
 * and passes it to InitializeUserSoundDataIx or InitializeUserSoundDataNewIx. Those two methods
 * change the caller's TerminalDataList in place through ref parameters, mostly by copying matching
 * keys from the template list, and the number-based one also rewrites chime schedules and writes
 * them out. FileCreateNewMoveOld is independent of the sound path and works on file copies and the
 * terminal base list.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Reflection;
using SupportTool.ConfigFiles;

namespace SupportTool.Commons
{
    public static partial class SSCommon
    {
        /// <summary>
        /// Deletes every user sound whose entry in TDataList.UserSounds has "1" as its fourth item,
        /// removing both the file and the dictionary entry, then resets settings that used it. Each
        /// entry is read as [0] number, [1] file path, [2] file name under the terminal's sound
        /// folder and [3] delete flag; entries with three or fewer items are never deleted. Changes
        /// are made through the ref parameter, so they stay in the caller's list even if a later
        /// step throws.
        /// </summary>
        public static void UserSoundFileDelete(ref TerminalDataList TDataList, string strNum)
        {
            try
            {
                // The method name comes from reflection, so the START and END lines carry the same
                // name and can be paired by strNum.
                WriteLog("Debug::SSCommon::" + MethodBase.GetCurrentMethod().Name + "::START strNum=[" + strNum + "]");


                // サウンドファイル格納場所
                string strSoundDirectory = (TDataListRead(TDataList, "SoundDirectory") + @"\" + strNum);

                // The keys are copied into an array first because entries are removed inside the
                // loop, and removing from a Dictionary while enumerating its Keys collection would
                // throw InvalidOperationException.
                int[] arrIndex = new int[TDataList.UserSounds.Count];
                TDataList.UserSounds.Keys.CopyTo(arrIndex, 0);

                // Only one of these two lists is filled per call: file paths for the "IX" release
                // type, parsed numbers otherwise, matching how each initializer identifies a
                // deleted sound.
                List<string> arrayNeedInitName = new List<string>();
                List<int> arrayNeedInitNumber = new List<int>();
                bool blnNeedInitialize = false;

                // The release type comes from the entry for strNum in the shared MainDataList, so
                // strNum must be a key there or the indexer throws KeyNotFoundException before any
                // file is touched.
                string strSoundVer = ChkReleaseType(MainDataList.TerminalBaseList[strNum]);

                foreach (int index in arrIndex)
                {
                    // oneData is the list held by the dictionary. The Count > 3 test guards the
                    // read of oneData[3], so shorter entries, such as the placeholder added
                    // further down, are skipped.
                    List<string> oneData = TDataList.UserSounds[index];

                    // 削除項目
                    if (oneData.Count > 3 && oneData[3].Equals("1"))
                    {
                        // On "IX" terminals the settings hold a sound's file path string, which
                        // the initializer compares with oneData[1]; other release types hold a
                        // number, so oneData[0] is parsed instead.
                        if ("IX" == strSoundVer)
                        {
                            // FilePath
                            arrayNeedInitName.Add(oneData[1]);
                        }
                        else
                        {
                            // Number
                            arrayNeedInitNumber.Add(TryParseInt32(oneData[0]));
                        }
                        // This flag is the only trigger for loading the template and resetting
                        // settings below, so a call that deletes nothing leaves every setting
                        // outside UserSounds unchanged.
                        blnNeedInitialize = true;

                        // 削除
                        string delFile = strSoundDirectory + @"\" + oneData[2];
                        // Worked path: with SoundDirectory "Snd", strNum "03" and oneData[2]
                        // "bell.wav", the file removed is "Snd\03\bell.wav".
                        MethodCommon.DeleteFile(delFile);
                        WriteLog("Debug::SSCommon::" + MethodBase.GetCurrentMethod().Name + "::delFile=[" + delFile + "]");

                        // Removing the entry here is allowed because the loop walks arrIndex, not
                        // the dictionary itself.
                        TDataList.UserSounds.Remove(index);
                    }
                }

                // 1つも無いとき要素を追加メソッド
                if (0 == TDataList.UserSounds.Count)
                {
                    // When every entry was deleted, a placeholder with key 0 and a single empty
                    // item is added so UserSounds is not left empty. The placeholder has no fourth
                    // item, so a later call will not treat it as deletable. Add cannot collide on
                    // key 0 because the Count check means the dictionary is empty here.
                    TDataList.UserSounds.Add(0, new List<string>());
                    TDataList.UserSounds[0].Add("");
                }

                // The END line is logged before the initialization step, so any failure during
                // initialization appears after it in the log.
                WriteLog("Debug::SSCommon::" + MethodBase.GetCurrentMethod().Name + "::END   strNum=[" + strNum + "]");

                if (blnNeedInitialize)
                {
                    // The template is chosen from the terminal's BI_DEVICE_TYPE value, mapped
                    // through MainDataList.DeviceTypes to a key name. If that key name appears in
                    // Device.CompatibleDevice, the template of the mapped compatible device is
                    // used instead.
                    string templateType = MainDataList.TerminalBaseList[strNum].TerminalData["BI_DEVICE_TYPE"];
                    string deviceType = MainDataList.DeviceTypes[templateType].KeyName;

                    string InitializeSetting = Device.CompatibleDevice.ContainsKey(deviceType) ? GetTemplateSettingFile(Device.CompatibleDevice[deviceType]) : GetTemplateSettingFile(deviceType);

                    // A fresh list receives the template's values. After this it is only read
                    // from, as the source of default values for TDataListReplace.
                    TerminalDataList InitializeTDataList = new TerminalDataList();
                    string[] proviosAreaVers = null;//IX旧データの為、前エリアバージョンはnull;
                    IsSettingDataRead(InitializeSetting, ref InitializeTDataList, ref proviosAreaVers, true, false, null);

                    // 現在の端子情報ごとに削除されたユーザ音源情報をInitialize
                    if ("IX" == strSoundVer)
                    {
                        // Both initializers work on the same TDataList passed by ref, so the
                        // defaults are written straight into the caller's data.
                        InitializeUserSoundDataIx(ref TDataList, InitializeTDataList, arrayNeedInitName);
                    }
                    else
                    {
                        // The number-based path also receives strNum because it may write the
                        // terminal's chime schedules.
                        InitializeUserSoundDataNewIx(ref TDataList, strNum, InitializeTDataList, arrayNeedInitNumber);
                    }
                }
            }
            catch (Exception)
            {
                // Rethrows the original exception unchanged; files already deleted and entries
                // already removed are not restored.
                throw;
            }
        }

        // IX.
        private static void InitializeUserSoundDataIx(ref TerminalDataList TDataList, TerminalDataList InitializeTDataList, List<string> listDelUserSoundName)
        {
            // For each single-valued setting, the stored file name and its VER2 value are read.
            // When VER2 is "12" and the name is one of the deleted file paths, the group of
            // related keys (name, VER2 and the matching VER3 NO/CUSTOM keys) is copied from the
            // template list so the whole group stays consistent. Matching is exact, case-sensitive
            // string equality through List.Contains. The per-key dictionaries CallTone and
            // ContactCallSound are reset to fixed defaults instead of template values.
            try
            {
                string soundVer = string.Empty;
                string soundFileName = string.Empty;

                // 着信音 引数1：共通着信音（部屋別）
                soundFileName = TDataListRead(TDataList, "CA_RING_CONF_TONE");
                soundVer = TDataListRead(TDataList, "CA_RING_CONF_TONE_VER2");
                // Both conditions must hold: a setting whose VER2 is not "12" is left alone even
                // if its name matches a deleted file.
                if ("12" == soundVer && listDelUserSoundName.Contains(soundFileName))
                {
                    // ユーザ音源の場合は初期値にする　一蓮托生
                    TDataListReplace(ref TDataList, InitializeTDataList, "CA_RING_CONF_TONE");
                    // The four keys are replaced together; replacing only the name would leave the
                    // VER2 and VER3 keys still describing the deleted sound.
                    TDataListReplace(ref TDataList, InitializeTDataList, "CA_RING_CONF_TONE_VER2");
                    TDataListReplace(ref TDataList, InitializeTDataList, "CA_RING_CONF_TONE_VER3_NO");
                    TDataListReplace(ref TDataList, InitializeTDataList, "CA_RING_CONF_TONE_VER3_CUSTOM");
                }

                // 着信音 引数2：外線呼び出し音
                soundFileName = TDataListRead(TDataList, "FU_CALL_TONE_KIND");
                soundVer = TDataListRead(TDataList, "FU_CALL_TONE_KIND_VER2");
                if ("12" == soundVer && listDelUserSoundName.Contains(soundFileName))
                {
                    // ユーザ音源の場合は初期値にする　一蓮托生
                    TDataListReplace(ref TDataList, InitializeTDataList, "FU_CALL_TONE_KIND");
                    TDataListReplace(ref TDataList, InitializeTDataList, "FU_CALL_TONE_KIND_VER2");
                    // Here the companion VER3 keys belong to contact input 1 rather than sharing
                    // the FU_CALL_TONE_KIND prefix, so this group spans two prefixes.
                    TDataListReplace(ref TDataList, InitializeTDataList, "CA_CONTACT_INPUT1_CALL_TONE_KIND_NO");
                    TDataListReplace(ref TDataList, InitializeTDataList, "CA_CONTACT_INPUT1_CALL_TONE_KIND_CUSTOM");
                }

                // 話中音
                soundFileName = TDataListRead(TDataList, "CA_CALL_BUSY_TONE");
                soundVer = TDataListRead(TDataList, "CA_CALL_BUSY_TONE_VER2");
                if ("12" == soundVer && listDelUserSoundName.Contains(soundFileName))
                {
                    // ユーザ音源の場合は初期値にする　一蓮托生
                    TDataListReplace(ref TDataList, InitializeTDataList, "CA_CALL_BUSY_TONE");
                    TDataListReplace(ref TDataList, InitializeTDataList, "CA_CALL_BUSY_TONE_VER2");
                    TDataListReplace(ref TDataList, InitializeTDataList, "CA_CALL_BUSY_TONE_VER3_NO");
                    TDataListReplace(ref TDataList, InitializeTDataList, "CA_CALL_BUSY_TONE_VER3_CUSTOM");
                }

                // エラー音
                soundFileName = TDataListRead(TDataList, "CA_CALL_ERR_TONE");
                soundVer = TDataListRead(TDataList, "CA_CALL_ERR_TONE_VER2");
                if ("12" == soundVer && listDelUserSoundName.Contains(soundFileName))
                {
                    // ユーザ音源の場合は初期値にする　一蓮托生
                    TDataListReplace(ref TDataList, InitializeTDataList, "CA_CALL_ERR_TONE");
                    TDataListReplace(ref TDataList, InitializeTDataList, "CA_CALL_ERR_TONE_VER2");
                    TDataListReplace(ref TDataList, InitializeTDataList, "CA_CALL_ERR_TONE_VER3_NO");
                    TDataListReplace(ref TDataList, InitializeTDataList, "CA_CALL_ERR_TONE_VER3_CUSTOM");
                }

                // 常設マルチセル鍵 鍵着信音
                foreach (string strIndex_KeyId in new List<string>(TDataList.CallTone.Keys))
                {
                    // The loop runs over a copied key list so values can be reassigned through the
                    // indexer during the loop. CallTone_Ver2 must contain every key of CallTone,
                    // or its indexer throws KeyNotFoundException.
                    soundFileName = TDataList.CallTone[strIndex_KeyId];
                    soundVer = TDataList.CallTone_Ver2[strIndex_KeyId];
                    if ("12" == soundVer && listDelUserSoundName.Contains(soundFileName))
                    {
                        // The name is set from g_SoundNameJPN["1"] and the version to "1", so name
                        // and version stay paired. The template list is not consulted for these
                        // per-key entries.
                        TDataList.CallTone[strIndex_KeyId] = g_SoundNameJPN["1"];   // 6ベル
                        TDataList.CallTone_Ver2[strIndex_KeyId] = "1";
                    }
                }

                // マルチセル選択サイクル鍵着信音
                foreach (string strIndex_KeyId in new List<string>(TDataList.ContactCallSound.Keys))
                {
                    // Same key copy and paired-dictionary rule as the loop above, using
                    // ContactCallSound and ContactCallSound_Ver2, with "2" as the default.
                    soundFileName = TDataList.ContactCallSound[strIndex_KeyId];
                    soundVer = TDataList.ContactCallSound_Ver2[strIndex_KeyId];
                    if ("12" == soundVer && listDelUserSoundName.Contains(soundFileName))
                    {
                        TDataList.ContactCallSound[strIndex_KeyId] = g_SoundNameJPN["2"]; // シンプル2
                        TDataList.ContactCallSound_Ver2[strIndex_KeyId] = "2";
                    }
                }

                // 解錠鳴音
                soundFileName = TDataListRead(TDataList, "FU_UNLOCK_SOUND");
                soundVer = TDataListRead(TDataList, "FU_UNLOCK_SOUND_VER2");
                if ("12" == soundVer && listDelUserSoundName.Contains(soundFileName))
                {
                    // ユーザ音源の場合は初期値にする　一蓮托生
                    TDataListReplace(ref TDataList, InitializeTDataList, "FU_UNLOCK_SOUND");
                    TDataListReplace(ref TDataList, InitializeTDataList, "FU_UNLOCK_SOUND_VER2");
                    // Only output 1's VER3 keys are reset in this branch.
                    TDataListReplace(ref TDataList, InitializeTDataList, "CU_CONTACT_OUTPUT_1_UNLOCK_SOUND_NO");
                    TDataListReplace(ref TDataList, InitializeTDataList, "CU_CONTACT_OUTPUT_1_UNLOCK_SOUND_CUSTOM");
                }

                // 画像記録機能との連携 録画通知音
                soundFileName = TDataListRead(TDataList, "FU_NW_CAMERA_REPORT_TONE");
                soundVer = TDataListRead(TDataList, "FU_NW_CAMERA_REPORT_TONE_VER2");
                if ("12" == soundVer && listDelUserSoundName.Contains(soundFileName))
                {
                    // ユーザ音源の場合は初期値にする　一蓮托生
                    TDataListReplace(ref TDataList, InitializeTDataList, "FU_NW_CAMERA_REPORT_TONE");
                    // This group has only the name and VER2 keys; no VER3 keys are replaced.
                    TDataListReplace(ref TDataList, InitializeTDataList, "FU_NW_CAMERA_REPORT_TONE_VER2");
                }
            }
            catch (Exception ex)
            {
                // Logs and then rethrows; keys already replaced stay replaced.
                WriteLog("Exception::SSCommon::" + MethodBase.GetCurrentMethod().Name + "::" + ex);
                throw;
            }
        }

        // IXNew.
        private static void InitializeUserSoundDataNewIx(ref TerminalDataList TDataList, string strTermNo, TerminalDataList InitializeTDataList, List<int> listDelUserSoundNo)
        {
            // Resets settings whose VER3 NO value is "12" and whose CUSTOM value, parsed as an
            // integer, is in listDelUserSoundNo. Most settings are NO/CUSTOM key pairs copied from
            // the template. Packed values (RingToneKind, NwCameraInterLock) get fixed defaults.
            // Chime schedule entries that use a deleted sound are removed and renumbered, and the
            // schedules are written once if any changed. strTermNo is used only for that schedule
            // write.
            try
            {
                string soundVer = string.Empty;
                int soundNo = 0;
                string keyVer1 = string.Empty;
                string keyVer2 = string.Empty;
                // blnNeedInitialize is reused, first per RingToneKind entry and later per schedule
                // key, and it is reset at the start of each use.
                bool blnNeedInitialize = false;

                // 共通着信音（部屋別）
                soundVer = TDataListRead(TDataList, "CA_RING_CONF_TONE_VER3_NO");
                // The CUSTOM text goes through TryParseInt32 before the Contains check, so what an
                // empty or non-numeric value matches depends on what TryParseInt32 returns for it.
                soundNo = TryParseInt32(TDataListRead(TDataList, "CA_RING_CONF_TONE_VER3_CUSTOM"));
                if ("12" == soundVer && listDelUserSoundNo.Contains(soundNo))
                {
                    // ユーザ音源の場合は初期値にする　一蓮托生
                    TDataListReplace(ref TDataList, InitializeTDataList, "CA_RING_CONF_TONE_VER3_NO");
                    TDataListReplace(ref TDataList, InitializeTDataList, "CA_RING_CONF_TONE_VER3_CUSTOM");
                }

                // 鍵着信音
                for (int idx = 1; 6 >= idx; idx++)
                {
                    // Keys are formed by String.Replace on every "1" in the template key, which
                    // here has exactly one: idx 3 gives "CA_CONTACT_INPUT3_CALL_TONE_KIND_NO".
                    // Indices run from 1 through 6.
                    keyVer1 = "CA_CONTACT_INPUT1_CALL_TONE_KIND_NO".Replace("1", TryParseString(idx));
                    keyVer2 = "CA_CONTACT_INPUT1_CALL_TONE_KIND_CUSTOM".Replace("1", TryParseString(idx));
                    // The loop stops at the first index whose NO key is missing, so keys are
                    // expected to be contiguous from 1; an index after a gap is never checked.
                    if (!TDataList.TerminalData.ContainsKey(keyVer1))
                    {
                        break;
                    }

                    soundVer = TDataListRead(TDataList, keyVer1);
                    soundNo = TryParseInt32(TDataListRead(TDataList, keyVer2));
                    if ("12" == soundVer && listDelUserSoundNo.Contains(soundNo))
                    {
                        // ユーザ音源の場合は初期値にする　一蓮托生
                        TDataListReplace(ref TDataList, InitializeTDataList, keyVer1);
                        TDataListReplace(ref TDataList, InitializeTDataList, keyVer2);
                    }
                }

                // 通話中音
                soundVer = TDataListRead(TDataList, "CA_CALL_BUSY_TONE_VER3_NO");
                // soundVer and soundNo are overwritten for each setting, so nothing carries over
                // between checks.
                soundNo = TryParseInt32(TDataListRead(TDataList, "CA_CALL_BUSY_TONE_VER3_CUSTOM"));
                if ("12" == soundVer && listDelUserSoundNo.Contains(soundNo))
                {
                    // ユーザ音源の場合は初期値にする　一蓮托生
                    TDataListReplace(ref TDataList, InitializeTDataList, "CA_CALL_BUSY_TONE_VER3_NO");
                    TDataListReplace(ref TDataList, InitializeTDataList, "CA_CALL_BUSY_TONE_VER3_CUSTOM");
                }

                // 自動応答拒否通知音
                soundVer = TDataListRead(TDataList, "CA_CALL_ERR_TONE_VER3_NO");
                soundNo = TryParseInt32(TDataListRead(TDataList, "CA_CALL_ERR_TONE_VER3_CUSTOM"));
                if ("12" == soundVer && listDelUserSoundNo.Contains(soundNo))
                {
                    // ユーザ音源の場合は初期値にする　一蓮托生
                    TDataListReplace(ref TDataList, InitializeTDataList, "CA_CALL_ERR_TONE_VER3_NO");
                    TDataListReplace(ref TDataList, InitializeTDataList, "CA_CALL_ERR_TONE_VER3_CUSTOM");
                }

                // 呼出音設定
                soundVer = TDataListRead(TDataList, "CA_RINGING_TONE_VER3_NO");
                soundNo = TryParseInt32(TDataListRead(TDataList, "CA_RINGING_TONE_VER3_CUSTOM"));
                if ("12" == soundVer && listDelUserSoundNo.Contains(soundNo))
                {
                    // ユーザ音源の場合は初期値にする　一蓮托生
                    TDataListReplace(ref TDataList, InitializeTDataList, "CA_RINGING_TONE_VER3_NO");
                    TDataListReplace(ref TDataList, InitializeTDataList, "CA_RINGING_TONE_VER3_CUSTOM");
                }

                // 種別ごと その他機能 外線着信
                foreach (string strKind in new List<string>(TDataList.RingToneKind.Keys))
                {
                    // Each RingToneKind value is a packed string split into items whose positions
                    // form six (version, number) pairs: 0/1, 2/3, 4/5, 6/7, 8/9 and 10/11.
                    List<string> arraySound = SubStringData(TDataList.RingToneKind[strKind]);
                    blnNeedInitialize = false;

                    // 常設マルチセル鍵/来訪者音声
                    soundVer = GetArrayItem(arraySound, 0);
                    soundNo = TryParseInt32(GetArrayItem(arraySound, 1));
                    if ("12" == soundVer && listDelUserSoundNo.Contains(soundNo))
                    {
                        // ユーザ音源の場合は来訪者音声にする　一蓮托生
                        arraySound[0] = "1";    // 来訪者音声
                        arraySound[1] = "";
                        blnNeedInitialize = true;
                    }

                    // 常設マルチセル鍵/常設マルチセル鍵着信音
                    soundVer = GetArrayItem(arraySound, 2);
                    soundNo = TryParseInt32(GetArrayItem(arraySound, 3));
                    if ("12" == soundVer && listDelUserSoundNo.Contains(soundNo))
                    {
                        // ユーザ音源の場合は初期値(6ベル)にする　一蓮托生
                        arraySound[2] = "1";    // 初期値
                        arraySound[3] = "";
                        blnNeedInitialize = true;
                    }

                    // 常設マルチセル鍵/画像記録機能連携通知音
                    soundVer = GetArrayItem(arraySound, 4);
                    soundNo = TryParseInt32(GetArrayItem(arraySound, 5));
                    if ("12" == soundVer && listDelUserSoundNo.Contains(soundNo))
                    {
                        // ユーザ音源の場合は初期値にする　一蓮托生
                        arraySound[4] = "1";    // 初期値
                        arraySound[5] = "";
                        blnNeedInitialize = true;
                    }

                    // マルチセル選択サイクル鍵/マルチセル選択サイクル鍵着信音
                    soundVer = GetArrayItem(arraySound, 6);
                    soundNo = TryParseInt32(GetArrayItem(arraySound, 7));
                    if ("12" == soundVer && listDelUserSoundNo.Contains(soundNo))
                    {
                        // ユーザ音源の場合は初期値(シンプル2)にする　一蓮托生
                        arraySound[6] = "2";    // 初期値
                        arraySound[7] = "";
                        blnNeedInitialize = true;
                    }

                    // マルチセル選択サイクル鍵/画像記録機能連携通知音
                    soundVer = GetArrayItem(arraySound, 8);
                    soundNo = TryParseInt32(GetArrayItem(arraySound, 9));
                    if ("12" == soundVer && listDelUserSoundNo.Contains(soundNo))
                    {
                        // ユーザ音源の場合は初期値にする　一蓮托生
                        arraySound[8] = "2";    // 初期値
                        arraySound[9] = "";
                        blnNeedInitialize = true;
                    }

                    // 一般/画像記録機能連携通知音
                    soundVer = GetArrayItem(arraySound, 10);
                    soundNo = TryParseInt32(GetArrayItem(arraySound, 11));
                    if ("12" == soundVer && listDelUserSoundNo.Contains(soundNo))
                    {
                        // ユーザ音源の場合は初期値にする　一蓮托生
                        arraySound[10] = "2";   // 初期値
                        arraySound[11] = "";
                        blnNeedInitialize = true;
                    }

                    // 変更ありの場合Dictionaryデータを再設定する
                    if (blnNeedInitialize)
                    {
                        // The value is rebuilt only when some pair changed, by joining items 0
                        // through 11 with "&&&". For example, items "1", "" and "4" at the start
                        // give "1&&&&&&4...". The split list must hold at least twelve items, and
                        // any items beyond index 11 are not written back.
                        var newList = arraySound[0];
                        for(int idx = 1; 11 >= idx; idx++)
                        {
                            newList += "&&&" + arraySound[idx];
                        }
                        // Assigning through the indexer is fine because the loop enumerates the
                        // copied key list, not RingToneKind.
                        TDataList.RingToneKind[strKind] = newList;
                    }
                }

                // カーメレ操作1~2
                for (int idx = 1; 2 >= idx; idx++)
                {
                    // Contact outputs 1 and 2 each carry three sound settings: unlock, start and
                    // end.
                    string strIdx = TryParseString(idx);
                    keyVer1 = "CU_CONTACT_OUTPUT_1_UNLOCK_SOUND_NO".Replace("1", strIdx);
                    keyVer2 = "CU_CONTACT_OUTPUT_1_UNLOCK_SOUND_CUSTOM".Replace("1", strIdx);
                    // Only the presence of the UNLOCK key is checked; the START and END keys for
                    // the same index are read without a check.
                    if (!TDataList.TerminalData.ContainsKey(keyVer1))
                    {
                        break;
                    }

                    soundVer = TDataListRead(TDataList, keyVer1);
                    soundNo = TryParseInt32(TDataListRead(TDataList, keyVer2));
                    if ("12" == soundVer && listDelUserSoundNo.Contains(soundNo))
                    {
                        // ユーザ音源の場合は初期値にする　一蓮托生
                        TDataListReplace(ref TDataList, InitializeTDataList, keyVer1);
                        TDataListReplace(ref TDataList, InitializeTDataList, keyVer2);
                    }

                    // "CU_CONTACT_OUTPUT_1_OPTION_SOUND_START_NO" contains one "1", so idx 2 gives
                    // "CU_CONTACT_OUTPUT_2_OPTION_SOUND_START_NO".
                    keyVer1 = "CU_CONTACT_OUTPUT_1_OPTION_SOUND_START_NO".Replace("1", strIdx);
                    keyVer2 = "CU_CONTACT_OUTPUT_1_OPTION_SOUND_START_CUSTOM".Replace("1", strIdx);
                    soundVer = TDataListRead(TDataList, keyVer1);
                    soundNo = TryParseInt32(TDataListRead(TDataList, keyVer2));
                    if ("12" == soundVer && listDelUserSoundNo.Contains(soundNo))
                    {
                        // ユーザ音源の場合は始動音を鳴らさない　一蓮托生
                        TDataListReplace(ref TDataList, InitializeTDataList, keyVer1);
                        TDataListReplace(ref TDataList, InitializeTDataList, keyVer2);
                    }

                    keyVer1 = "CU_CONTACT_OUTPUT_1_OPTION_SOUND_END_NO".Replace("1", strIdx);
                    keyVer2 = "CU_CONTACT_OUTPUT_1_OPTION_SOUND_END_CUSTOM".Replace("1", strIdx);
                    soundVer = TDataListRead(TDataList, keyVer1);
                    soundNo = TryParseInt32(TDataListRead(TDataList, keyVer2));
                    if ("12" == soundVer && listDelUserSoundNo.Contains(soundNo))
                    {
                        // ユーザ音源は終了音を鳴らさない　一蓮托生
                        TDataListReplace(ref TDataList, InitializeTDataList, keyVer1);
                        TDataListReplace(ref TDataList, InitializeTDataList, keyVer2);
                    }
                }

                // カーメレ接点入力1~4
                for (int idx = 1; 4>= idx; idx++)
                {
                    // Contact inputs 1 to 4, stopping at the first missing NO key, as in the
                    // earlier loops.
                    keyVer1 = "PA_CONTACT_INPUT1_DST_SOUND_NO".Replace("1", TryParseString(idx));
                    keyVer2 = "PA_CONTACT_INPUT1_DST_SOUND_CUSTOM".Replace("1", TryParseString(idx));
                    if (!TDataList.TerminalData.ContainsKey(keyVer1))
                    {
                        break;
                    }
                    soundVer = TDataListRead(TDataList, keyVer1);
                    soundNo = TryParseInt32(TDataListRead(TDataList, keyVer2));
                    if ("12" == soundVer && listDelUserSoundNo.Contains(soundNo))
                    {
                        // ユーザ音源の場合は鳴らさないにする　一蓮托生
                        TDataListReplace(ref TDataList, InitializeTDataList, keyVer1);
                        TDataListReplace(ref TDataList, InitializeTDataList, keyVer2);
                    }
                }

                // ネットワークカメラ連携
                foreach (int strIndex in new List<int>(TDataList.NwCameraInterLock.Keys))
                {
                    // The List<string> is the same object held by the dictionary, so assigning
                    // items 9 and 10 changes NwCameraInterLock directly with no write-back. A
                    // match gets version "3" and an empty number.
                    List<string> arraySound = TDataList.NwCameraInterLock[strIndex];
                    soundVer = GetArrayItem(arraySound, 9);
                    soundNo = TryParseInt32(GetArrayItem(arraySound, 10));
                    if ("12" == soundVer && listDelUserSoundNo.Contains(soundNo))
                    {
                        // ユーザ音源の場合は鳴らないにする　一蓮托生
                        arraySound[9] = "3";    // 鳴らない
                        arraySound[10] = "";
                    }
                }

                // ページング設定/通話通知音
                soundVer = TDataListRead(TDataList, "FU_PAGING_NOTICE_TONE_KIND_NO");
                soundNo = TryParseInt32(TDataListRead(TDataList, "FU_PAGING_NOTICE_TONE_KIND_CUSTOM"));
                if ("12" == soundVer && listDelUserSoundNo.Contains(soundNo))
                {
                    // ユーザ音源の場合は初期値（シンプル２）にする　一蓮托生
                    TDataListReplace(ref TDataList, InitializeTDataList, "FU_PAGING_NOTICE_TONE_KIND_NO");
                    TDataListReplace(ref TDataList, InitializeTDataList, "FU_PAGING_NOTICE_TONE_KIND_CUSTOM");
                }

                // 位置情報確定メッセージ
                soundVer = TDataListRead(TDataList, "FU_LOCATION_MESSAGE_TALK_NO");
                soundNo = TryParseInt32(TDataListRead(TDataList, "FU_LOCATION_MESSAGE_TALK_CUSTOM"));
                if ("12" == soundVer && listDelUserSoundNo.Contains(soundNo))
                {
                    // ユーザ音源の場合は初期値にする　一蓮托生
                    TDataListReplace(ref TDataList, InitializeTDataList, "FU_LOCATION_MESSAGE_TALK_NO");
                    TDataListReplace(ref TDataList, InitializeTDataList, "FU_LOCATION_MESSAGE_TALK_CUSTOM");
                }

                // 位置情報登録鍵1~4
                string strOne = TryParseString(1);
                for (int idx = 1; 4 >= idx; idx++)
                {
                    string keyIdx = TryParseString(idx);
                    keyVer1 = "FU_LOCATION_MESSAGE_KEY_NO_1".Replace(strOne, keyIdx);
                    keyVer2 = "FU_LOCATION_MESSAGE_KEY_CUSTOM_1".Replace(strOne, keyIdx);
                    // The loop ends at the first location key index that has no NO key.
                    if (!TDataList.TerminalData.ContainsKey(keyVer1))
                    {
                        break;
                    }

                    soundVer = TDataListRead(TDataList, keyVer1);
                    soundNo = TryParseInt32(TDataListRead(TDataList, keyVer2));
                    if ("12" == soundVer && listDelUserSoundNo.Contains(soundNo))
                    {
                        // ユーザ音源の場合は初期値にする　一蓮托生
                        TDataListReplace(ref TDataList, InitializeTDataList, keyVer1);
                        TDataListReplace(ref TDataList, InitializeTDataList, keyVer2);
                        // A match on a location key also resets its AUTH key from the template, so
                        // three keys change together here rather than two.
                        string keyJyougenSyogo = "FU_LOCATION_MESSAGE_KEY_AUTH_1".Replace(strOne, keyIdx);
                        TDataListReplace(ref TDataList, InitializeTDataList, keyJyougenSyogo);
                    }
                }

                // チャイム音 スケジュール変更
                List<int> listWeeksIndex = new List<int>(TDataList.ChimeWeeklySched.Keys);
                blnNeedInitialize = false;
                bool blnNeedSchaduleWrite = false;
                foreach (int idxWeek in listWeeksIndex)
                {
                    blnNeedInitialize = false;
                    Dictionary<int, string> arrayWeek = TDataList.ChimeWeeklySched[idxWeek];
                    // Inner keys are copied so entries can be removed during the loop.
                    foreach (int idxTime in new List<int>(arrayWeek.Keys))
                    {
                        List<string> oneData = SubStringData(arrayWeek[idxTime]);
                        soundVer = GetArrayItem(oneData, 1);
                        soundNo = TryParseInt32(GetArrayItem(oneData, 2));
                        // Item 0 of a chime entry is not inspected; only items 1 and 2 decide
                        // removal.
                        if ("12" == soundVer && listDelUserSoundNo.Contains(soundNo))
                        {
                            // ユーザ音源の場合は削除し詰める
                            arrayWeek.Remove(idxTime);
                            blnNeedInitialize = true;

                        }
                    }
                    if (blnNeedInitialize)
                    {
                        // Remaining entries are renumbered from 1 in the order the dictionary
                        // enumerates them. For example, with keys 1, 2 and 3 and key 2 removed,
                        // the two survivors become 1 and 2. An outer key whose entries were all
                        // removed keeps its now empty dictionary.
                        if (0 < arrayWeek.Count)
                        {
                            var newArrayWeek = new Dictionary<int, string>();
                            foreach (var value in arrayWeek.Values)
                            {
                                newArrayWeek.Add(newArrayWeek.Count + 1, value);
                            }
                            TDataList.ChimeWeeklySched[idxWeek] = newArrayWeek;
                        }
                        // Any removal, including one that empties a key, marks the schedules for
                        // writing.
                        blnNeedSchaduleWrite = true;
                    }
                }
                
                // チャイム音 個別スケジュール
                List<string> listYmsIndex = new List<string>(TDataList.ChimeIndividualSched.Keys);
                // Individual chime schedule, keyed by a string. It uses the same removal and
                // renumbering as the weekly schedule, except that a key left with no entries is
                // removed entirely; the outer keys are copied first so that removal is allowed
                // inside the loop.
                foreach (string idxYmd in listYmsIndex)
                {
                    blnNeedInitialize = false;
                    Dictionary<int, string> arrayYmd = TDataList.ChimeIndividualSched[idxYmd];
                    foreach (int idxTime in new List<int>(arrayYmd.Keys))
                    {
                        List<string> oneData = SubStringData(arrayYmd[idxTime]);
                        soundVer = GetArrayItem(oneData, 1);
                        soundNo = TryParseInt32(GetArrayItem(oneData, 2));
                        if ("12" == soundVer && listDelUserSoundNo.Contains(soundNo))
                        {
                            // ユーザ音源の場合は削除し詰める
                            arrayYmd.Remove(idxTime);
                            blnNeedInitialize = true;

                        }
                    }
                    if (blnNeedInitialize)
                    {
                        if (0 < arrayYmd.Count)
                        {
                            var newArrayArrayYmd = new Dictionary<int, string>();
                            foreach (var value in arrayYmd.Values)
                            {
                                newArrayArrayYmd.Add(newArrayArrayYmd.Count + 1, value);
                            }
                            TDataList.ChimeIndividualSched[idxYmd] = newArrayArrayYmd;
                        }
                        else
                        {
                            TDataList.ChimeIndividualSched.Remove(idxYmd);
                        }
                        blnNeedSchaduleWrite = true;
                    }
                }
                if (blnNeedSchaduleWrite)
                {
                    // The schedules are written once, after both weekly and individual schedules
                    // are processed, and only if either changed.
                    WriteScheduleDataChime(strTermNo, TDataList);
                }

                // オンラインスピーカー緊急着信音 配下のメソッドで初期値にしている
                for (int idx = 1; 50 >= idx; idx++)
                {
                    // Speed-dial buttons 1 to 50 are built with string.Format: idx 7 gives
                    // "DS_SPEEDDIAL_BTN_7_MPA_NO". The loop ends at the first button whose MPA NO
                    // key is missing, and the AMPA keys are read without a check.
                    keyVer1 = string.Format("DS_SPEEDDIAL_BTN_{0}_MPA_NO", idx);
                    keyVer2 = string.Format("DS_SPEEDDIAL_BTN_{0}_MPA_CUSTOM", idx);
                    if (!TDataList.TerminalData.ContainsKey(keyVer1))
                    {
                        break;
                    }
                    soundVer = TDataListRead(TDataList, keyVer1);
                    soundNo = TryParseInt32(TDataListRead(TDataList, keyVer2));
                    if ("12" == soundVer && listDelUserSoundNo.Contains(soundNo))
                    {
                        // ユーザ音源の場合は初期値(6ベル)にする　一蓮托生
                        TDataListWrite(ref TDataList, keyVer1, "0");
                        TDataListWrite(ref TDataList, keyVer2, "");
                    }

                    keyVer1 = string.Format("DS_SPEEDDIAL_BTN_{0}_AMPA_NO", idx);
                    keyVer2 = string.Format("DS_SPEEDDIAL_BTN_{0}_AMPA_CUSTOM", idx);
                    soundVer = TDataListRead(TDataList, keyVer1);
                    soundNo = TryParseInt32(TDataListRead(TDataList, keyVer2));
                    if ("12" == soundVer && listDelUserSoundNo.Contains(soundNo))
                    {
                        // ユーザ音源の場合は初期値(6ベル)にする　一蓮托生
                        TDataListWrite(ref TDataList, keyVer1, "0");
                        TDataListWrite(ref TDataList, keyVer2, "");
                    }
                }


                // オンラインスピーカー通報 各種機能
                // タイムアウト通知音
                soundVer = TDataListRead(TDataList, "DS_TIMEOUT_TONE_KIND_NO");
                // The DS_ notification settings below follow the same NO/CUSTOM pattern, and each
                // matching pair is copied from the template.
                soundNo = TryParseInt32(TDataListRead(TDataList, "DS_TIMEOUT_TONE_KIND_CUSTOM"));
                if ("12" == soundVer && listDelUserSoundNo.Contains(soundNo))
                {
                    // ユーザ音源の場合は初期値（なし）にする　一蓮托生
                    TDataListReplace(ref TDataList, InitializeTDataList, "DS_TIMEOUT_TONE_KIND_NO");
                    TDataListReplace(ref TDataList, InitializeTDataList, "DS_TIMEOUT_TONE_KIND_CUSTOM");
                }

                // 緊急緊急通報終了通知音
                soundVer = TDataListRead(TDataList, "DS_END_NOTICE_TONE_KIND_NO");
                soundNo = TryParseInt32(TDataListRead(TDataList, "DS_END_NOTICE_TONE_KIND_CUSTOM"));
                if ("12" == soundVer && listDelUserSoundNo.Contains(soundNo))
                {
                    // ユーザ音源の場合は初期値（シンプル1・3回）にする　一蓮托生
                    TDataListReplace(ref TDataList, InitializeTDataList, "DS_END_NOTICE_TONE_KIND_NO");
                    TDataListReplace(ref TDataList, InitializeTDataList, "DS_END_NOTICE_TONE_KIND_CUSTOM");
                }

                // 緊急通報受信通知音
                soundVer = TDataListRead(TDataList, "DS_RECEIVE_NOTICE_TONE_KIND_NO");
                soundNo = TryParseInt32(TDataListRead(TDataList, "DS_RECEIVE_NOTICE_TONE_KIND_CUSTOM"));
                if ("12" == soundVer && listDelUserSoundNo.Contains(soundNo))
                {
                    // ユーザ音源の場合は初期値（なり４・３回）にする　一蓮托生
                    TDataListReplace(ref TDataList, InitializeTDataList, "DS_RECEIVE_NOTICE_TONE_KIND_NO");
                    TDataListReplace(ref TDataList, InitializeTDataList, "DS_RECEIVE_NOTICE_TONE_KIND_CUSTOM");
                }

                // ページング通知音
                soundVer = TDataListRead(TDataList, "DS_PAGING_NOTICE_TONE_KIND_NO");
                soundNo = TryParseInt32(TDataListRead(TDataList, "DS_PAGING_NOTICE_TONE_KIND_CUSTOM"));
                if ("12" == soundVer && listDelUserSoundNo.Contains(soundNo))
                {
                    // ユーザ音源の場合は初期値（なし・３回）にする　一蓮托生
                    TDataListReplace(ref TDataList, InitializeTDataList, "DS_PAGING_NOTICE_TONE_KIND_NO");
                    TDataListReplace(ref TDataList, InitializeTDataList, "DS_PAGING_NOTICE_TONE_KIND_CUSTOM");
                }
                
                // 自動受付着信音
                soundVer = TDataListRead(TDataList, "DS_AUTO_RECEIVE_TONE_KIND_NO");
                soundNo = TryParseInt32(TDataListRead(TDataList, "DS_AUTO_RECEIVE_TONE_KIND_CUSTOM"));
                if ("12" == soundVer && listDelUserSoundNo.Contains(soundNo))
                {
                    // ユーザ音源の場合は初期値（シンプル2）にする　一蓮托生
                    TDataListReplace(ref TDataList, InitializeTDataList, "DS_AUTO_RECEIVE_TONE_KIND_NO");
                    TDataListReplace(ref TDataList, InitializeTDataList, "DS_AUTO_RECEIVE_TONE_KIND_CUSTOM");
                }
                
                // 呼出し音
                soundVer = TDataListRead(TDataList, "DS_RESERVE_TONE_KIND_NO");
                soundNo = TryParseInt32(TDataListRead(TDataList, "DS_RESERVE_TONE_KIND_CUSTOM"));
                if ("12" == soundVer && listDelUserSoundNo.Contains(soundNo))
                {
                    // ユーザ音源の場合は初期値にする　一蓮托生
                    TDataListReplace(ref TDataList, InitializeTDataList, "DS_RESERVE_TONE_KIND_NO");
                    TDataListReplace(ref TDataList, InitializeTDataList, "DS_RESERVE_TONE_KIND_CUSTOM");
                }
                
                // 双方送受話切替音
                soundVer = TDataListRead(TDataList, "DS_KEY_RECEPTION_TONE1_KIND_NO");
                soundNo = TryParseInt32(TDataListRead(TDataList, "DS_KEY_RECEPTION_TONE1_KIND_CUSTOM"));
                if ("12" == soundVer && listDelUserSoundNo.Contains(soundNo))
                {
                    // ユーザ音源の場合は初期値（なし・３回）にする　一蓮托生
                    TDataListReplace(ref TDataList, InitializeTDataList, "DS_KEY_RECEPTION_TONE1_KIND_NO");
                    TDataListReplace(ref TDataList, InitializeTDataList, "DS_KEY_RECEPTION_TONE1_KIND_CUSTOM");
                }

                // 通報失敗音
                soundVer = TDataListRead(TDataList, "DS_ERROR_TONE_KIND_NO");
                soundNo = TryParseInt32(TDataListRead(TDataList, "DS_ERROR_TONE_KIND_CUSTOM"));
                if ("12" == soundVer && listDelUserSoundNo.Contains(soundNo))
                {
                    // ユーザ音源の場合は初期値（なし・３回）にする　一蓮托生
                    TDataListReplace(ref TDataList, InitializeTDataList, "DS_ERROR_TONE_KIND_NO");
                    TDataListReplace(ref TDataList, InitializeTDataList, "DS_ERROR_TONE_KIND_CUSTOM");
                }

                // 会話開始報知音
                soundVer = TDataListRead(TDataList, "DS_TALK_START_MESSAGE_KIND_NO");
                soundNo = TryParseInt32(TDataListRead(TDataList, "DS_TALK_START_MESSAGE_KIND_CUSTOM"));
                if ("12" == soundVer && listDelUserSoundNo.Contains(soundNo))
                {
                    // ユーザ音源の場合は初期値（なし・３回）にする　一蓮托生
                    TDataListReplace(ref TDataList, InitializeTDataList, "DS_TALK_START_MESSAGE_KIND_NO");
                    TDataListReplace(ref TDataList, InitializeTDataList, "DS_TALK_START_MESSAGE_KIND_CUSTOM");
                }

                // 監視通知音
                soundVer = TDataListRead(TDataList, "DS_MONITORING_NOTICE_TONE_KIND_NO");
                soundNo = TryParseInt32(TDataListRead(TDataList, "DS_MONITORING_NOTICE_TONE_KIND_CUSTOM"));
                if ("12" == soundVer && listDelUserSoundNo.Contains(soundNo))
                {
                    // ユーザ音源の場合は初期値（なし・３回）にする　一蓮托生
                    TDataListReplace(ref TDataList, InitializeTDataList, "DS_MONITORING_NOTICE_TONE_KIND_NO");
                    TDataListReplace(ref TDataList, InitializeTDataList, "DS_MONITORING_NOTICE_TONE_KIND_CUSTOM");
                }
            }
            catch (Exception ex)
            {
                // Logs and then rethrows; settings and schedules already changed or written stay
                // that way.
                WriteLog("Exception::SSCommon::" + MethodBase.GetCurrentMethod().Name + "::" + ex);
                throw;
            }
        }

        /// <summary>
        /// Copies a settings file into the system Setting folder under a name built from strNum and
        /// dateNow, then deletes the terminal's previous load file and points rNewTBDataList's
        /// LoadDirectory at the new path. When filepath is given, it then converts or rereads that
        /// file into the new lists, and it deletes the copy at the end. blnForUser appears only in
        /// the log lines.
        /// </summary>
        public static void FileCreateNewMoveOld(SQLiteConnection SqlConn, string strNum, ref TerminalDataList rNewTDataList,
            ref TerminalBaseDataList rNewTBDataList, Boolean blnForUser, DateTime dateNow, string filepath, Boolean blnConvert = false, Boolean isSettingFileDownload = false)
        {
            try
            {
                string strLoadPath = string.Empty;
                string strSaveFileName = string.Empty;
                string strDir = string.Empty;
                string strSavePath = "";

                WriteLog("Debug::SSCommon::" + MethodBase.GetCurrentMethod().Name + "::START  strNum:blnForUser:dateNow:filepath=[" + strNum + ":" + blnForUser.ToString() + ":" + dateNow + ":" + filepath + "]");

                // 旧保存場所
                strLoadPath = (TBDataListRead(MainDataList.TerminalBaseList[strNum], "LoadDirectory"));

                strSaveFileName = CreateSaveFileName(strNum, dateNow);

                strDir = g_LoadSystemDirectry + "\\Setting";

                // Example: with g_LoadSystemDirectry "Sys" and a save name "N", strSavePath is
                // "Sys\Setting\N".
                strSavePath = strDir + @"\" + strSaveFileName;

                // filepath must not be null, because its Length is read here, before the
                // IsNullOrEmpty check further down. A given filepath takes precedence over the old
                // load file; without one, the old file is copied only if it exists.
                if (filepath.Length > 0)
                {
                    MethodCommon.CopyFile(filepath, strSavePath);
                }
                else
                {
                    if (File.Exists(strLoadPath)) MethodCommon.CopyFile(strLoadPath, strSavePath);
                }

                // The old load file is deleted whether or not a copy was made.
                MethodCommon.DeleteFile(strLoadPath);

                // This is set before any conversion, so the lists passed to ConvertTermData or
                // ReadWriteSettingFile already carry the new path.
                rNewTBDataList.TerminalData["LoadDirectory"] = strSavePath;

                // Only a caller-supplied file leads to conversion or rereading; with an empty
                // filepath the method only moves the old file and then deletes the copy.
                if (string.IsNullOrEmpty(filepath) == false)
                {
                    Boolean blnConvertTermDataFlag = true;
                    // ReadWriteSettingFile is skipped only when blnConvert is true and
                    // ConvertTermData returns true. Because && short-circuits, ConvertTermData is
                    // not called at all when blnConvert is false.
                    if (blnConvert == true && ConvertTermData(SqlConn, ref rNewTBDataList, ref rNewTDataList, isSettingFileDownload))
                    {
                        blnConvertTermDataFlag = false;
                    }
                    if (blnConvertTermDataFlag == true)
                    {
                        // The id list and the two initial lists are passed as null, with false
                        // between them.
                        List<String> strSetAllOriginalIppDeviceID = null;
                        SupportTool.ConfigFiles.TerminalBaseDataList rInitTBDataList = null;
                        TerminalDataList rInitDataList = null;

                        ReadWriteSettingFile(SqlConn, strNum, rNewTDataList, rNewTBDataList, 
                            strSetAllOriginalIppDeviceID, false, 
                            rInitTBDataList, rInitDataList, isSettingFileDownload);
                    }
                }

                // The copy at strSavePath is deleted on every path that reaches here, while
                // rNewTBDataList's LoadDirectory still holds that path.
                MethodCommon.DeleteFile(strSavePath);

                WriteLog("Debug::SSCommon::" + MethodBase.GetCurrentMethod().Name + "::END    strNum:blnForUser:dateNow:filepath=[" + strNum + ":" + blnForUser.ToString() + ":" + dateNow + ":" + filepath + "]");
            }
            catch (Exception)
            {
                // Rethrows unchanged; if the exception comes after the old load file was deleted,
                // that deletion is not undone.
                throw;
            }
        }
    }
}
