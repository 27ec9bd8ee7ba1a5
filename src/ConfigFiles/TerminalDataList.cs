/*
 * Holds one terminal's settings in memory as public collections grouped by feature. These cover
 * key/value basics, address books, call groups, sounds, contact input and output timers, call,
 * recording, chime and transfer schedules, speed dial and unlock groups. Schedules are nested: an
 * outer int key (a contact number or a day), then either a day key 0 to 6 or a string key for an
 * individual day, then an innermost int-to-string map. AllClear empties the collections it lists,
 * inner levels first, and AddMember pre-creates the fixed outer and day keys so they can be
 * indexed without a ContainsKey check. Because AddMember uses Dictionary.Add, the call order is
 * AllClear then AddMember; calling AddMember twice with no AllClear between throws on the first
 * duplicate key.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace SupportTool.ConfigFiles
{
    /// <summary>
    ///  設定ファイルのデータを格納 2017 IX対応
    /// </summary>
    public class TerminalDataList
    {
        #region 定義
        /////基本情報 IX基本のIndividualConfig.iniに設定対応
        public Dictionary<string, string> TerminalData = new Dictionary<string, string>();
        /////アドレス帳　IndividualAddressList.iniに相当 //2017IX
        public Dictionary<string, List<string>> AddressBook = new Dictionary<string, List<string>>();
        /////ネットワークカメラ宛先登録　NwCameraIniに相当 //2017IX
        public Dictionary<int, List<string>> NwCameraAddressBook = new Dictionary<int, List<string>>();
        /////通話グループ
        public Dictionary<int, List<string>> CallGroupMain = new Dictionary<int, List<string>>();//キーは000から015
        /// <summary>
        /// String keys such as "001" are compared as text, so looking up "1" would not find the
        /// same entry, unlike the int keys of CallGroupMain.
        /// </summary>
        public Dictionary<string, List<string>> CallGroupU = new Dictionary<string, List<string>>();//キーは001から016
        /// <summary>
        /// Same key form as CallGroupU. Neither map is seeded by AddMember, so entries exist only
        /// after something adds them.
        /// </summary>
        public Dictionary<string, List<string>> CallGroupM = new Dictionary<string, List<string>>();//キーは001から016
        /// <summary>
        /// Flat string-to-string map; AllClear empties it along with the other call-group maps.
        /// </summary>
        public Dictionary<string, string> CallGroupMode = new Dictionary<string, string>();//キーは001から016 //2017IXは999追加（全部呼び出し時の扱いが変わる
        /////ユーザーサウンドに相当　IndividualSounds.iniとPresetSounds.ini //2017IX
        public Dictionary<int, List<string>> UserSounds = new Dictionary<int, List<string>>();//キーは0がユーザー 1がプリセット
        /////時限動作
        //接点出力 //外部機器に変更
        public Dictionary<int, Dictionary<int, Dictionary<int, string>>> ContactOutputWeeklySched = new Dictionary<int, Dictionary<int, Dictionary<int, string>>>();//10 021〜070
        /// <summary>
        /// Outer keys 1 to 10 are created by AddMember. The string-keyed level below starts empty,
        /// and each of its entries holds an int-to-string map.
        /// </summary>
        public Dictionary<int, Dictionary<string, Dictionary<int, string>>> ContactOutputIndividualSched = new Dictionary<int, Dictionary<string, Dictionary<int, string>>>();//10 021〜070
        /////通話音//2017IX変更
        ///SettingIni.iniに相当
        public Dictionary<string, string> CallTone = new Dictionary<string, string>();//通話音量は通話設定と別 ////////////////////////////////////////////////////////////////////CallSound.iniに変更
        /// <summary>
        /// A separate map from CallTone; AllClear empties both, but writing a value to one does not
        /// change the other.
        /// </summary>
        public Dictionary<string, string> CallTone_Ver2 = new Dictionary<string, string>();//通話音量は通話設定と別 ////////////////////////////////////////////////////////////////////CallSound.iniに変更
        public Dictionary<string, string> ContactCallSound = new Dictionary<string, string>();//入力接点 入力時着信音とドア解除音 撮影音
        public Dictionary<string, string> ContactCallSound_Ver2 = new Dictionary<string, string>();//入力接点 入力時着信音とドア解除音 撮影音
        public Dictionary<string, string> RingToneKind = new Dictionary<string, string>();//入力接点 着信音選択何番目（何色）
        /// <summary>
        /// A plain list, so an entry's meaning comes from its position. Nothing in this class
        /// limits its length.
        /// </summary>
        public List<string> AllPagingDst = new List<string>();//4件 全部呼び出し 親子3件　          //2017IX2592 //TermListに移行
        public List<string> AllPagingSelect = new List<string>();//3件 選択して呼び出す 親機子機Autodialに設定               //2017IX2592 //TermListに移行
        public Dictionary<string, string> UnlockSet = new Dictionary<string, string>();//4件解除時間等"UnlockSet"
        public Dictionary<string, List<string>> ContactCallDoor = new Dictionary<string, List<string>>();//入力接点 解除優先順位 　////////////////////////////////////////////////////////////////////UnlockPriSetに変更
        /////ダイアルペアリング
        public Dictionary<string, List<string>> DpContactGroup1 = new Dictionary<string, List<string>>();//9513 ////////////////////////////////////////////////////////////////////DP_CallGrpU.ini
        public Dictionary<string, List<string>> DpContactGroup2 = new Dictionary<string, List<string>>();//9514
        public Dictionary<string, List<string>> DpContactGroup3 = new Dictionary<string, List<string>>();//9515
        public Dictionary<string, List<string>> DpContactGroup4 = new Dictionary<string, List<string>>();//9516
        public Dictionary<string, List<string>> DpContactGroup5 = new Dictionary<string, List<string>>();//9517
        public Dictionary<string, List<string>> DpContactGroup6 = new Dictionary<string, List<string>>();//9518
        public Dictionary<string, List<string>> DpContactGroup7 = new Dictionary<string, List<string>>();//9519
        public Dictionary<string, List<string>> DpContactGroup8 = new Dictionary<string, List<string>>();//9520
        public Dictionary<string, List<string>> DpContactGroup9 = new Dictionary<string, List<string>>();//9521
        public Dictionary<string, List<string>> DpContactGroup10 = new Dictionary<string, List<string>>();//9522
        //呼出管理（旧AddressListより移設）
        public List<string> CallTimerChg = new List<string>();//9483
        /// <summary>
        /// AddMember creates day keys 0 to 6, each with an empty int-to-string map.
        /// </summary>
        public Dictionary<int, Dictionary<int, string>> CallWeeklySched = new Dictionary<int, Dictionary<int, string>>();//9484
        /// <summary>
        /// Not seeded by AddMember. Individual-day entries exist only once added, and AllClear
        /// removes them entirely.
        /// </summary>
        public Dictionary<string, Dictionary<int, string>> CallIndividualSched = new Dictionary<string, Dictionary<int, string>>();//9484
        /////時限動作
        //接点入力（PacどおりA下位に入力）////////////////////////////////////////////////////////////////////ExContactに変更（名称変更のみ、全体の値が変わるわけではない）
        public Dictionary<int, List<string>> ContactInputTimerChg = new Dictionary<int, List<string>>();//10002〜7
        /// <summary>
        /// AddMember creates outer keys 1 to 6 and, under each, day keys 0 to 6, giving 42 empty
        /// innermost maps.
        /// </summary>
        public Dictionary<int, Dictionary<int, Dictionary<int, string>>> ContactInputWeeklySched = new Dictionary<int, Dictionary<int, Dictionary<int, string>>>();                                                   // 曜日キーの3階層目Dictionary
        /// <summary>
        /// Outer keys 1 to 6 come from AddMember; the string-keyed level below them starts empty.
        /// </summary>
        public Dictionary<int, Dictionary<string, Dictionary<int, string>>> ContactInputIndividualSched = new Dictionary<int, Dictionary<string, Dictionary<int, string>>>();                                          // 個別日のキーの3階層目Dictionary
        /////ネットワークカメラ ////////////////////////////////////////////////////////////////////NwCameraIniに移行
        public Dictionary<int, List<string>> NwCameraVideoSet = new Dictionary<int, List<string>>();//3
        /// <summary>
        /// Neither camera map is seeded by AddMember. AllClear clears them only at the top level,
        /// so a list taken from one beforehand keeps its items.
        /// </summary>
        public Dictionary<int, List<string>> NwCameraInterLock = new Dictionary<int, List<string>>();//2
        /////録画管理
        public Dictionary<int, Dictionary<int, string>> RecordingWeeklySched = new Dictionary<int, Dictionary<int, string>>();//31001
        /////仮着信
        public Dictionary<int, Dictionary<int, string>> ChimeWeeklySched = new Dictionary<int, Dictionary<int, string>>();//33001
        /// <summary>
        /// Not seeded, and keyed by strings, unlike ChimeWeeklySched.
        /// </summary>
        public Dictionary<string, Dictionary<int, string>> ChimeIndividualSched = new Dictionary<string, Dictionary<int, string>>();//33001
        /////転送
        public Dictionary<int, Dictionary<int, string>> TransferWeeklySched = new Dictionary<int, Dictionary<int, string>>();
        /// <summary>
        /// Filled only when entries are added; AllClear empties each inner map before dropping it.
        /// </summary>
        public Dictionary<string, Dictionary<int, string>> TransferIndividualSched = new Dictionary<string, Dictionary<int, string>>();
        /////クイックダイアルリスト
        public Dictionary<int, List<string>> SpeedDialDeviceList = new Dictionary<int, List<string>>();//internal101
        /////スキャン監視
        public List<string> ScanMonitoring = new List<string>();//internal102
        /////解除操作設定
        public Dictionary<string, string> UnlockOperationGroup1 = new Dictionary<string, string>();//internal103
        /// <summary>
        /// UnlockOperationGroup1 to UnlockOperationGroup10 are separate flat maps, each cleared on
        /// its own line in AllClear.
        /// </summary>
        public Dictionary<string, string> UnlockOperationGroup2 = new Dictionary<string, string>();//internal104
        public Dictionary<string, string> UnlockOperationGroup3 = new Dictionary<string, string>();//internal105
        public Dictionary<string, string> UnlockOperationGroup4 = new Dictionary<string, string>();//internal106
        public Dictionary<string, string> UnlockOperationGroup5 = new Dictionary<string, string>();//internal107
        public Dictionary<string, string> UnlockOperationGroup6 = new Dictionary<string, string>();//internal108
        public Dictionary<string, string> UnlockOperationGroup7 = new Dictionary<string, string>();//internal109
        public Dictionary<string, string> UnlockOperationGroup8 = new Dictionary<string, string>();//internal110
        public Dictionary<string, string> UnlockOperationGroup9 = new Dictionary<string, string>();//internal111
        public Dictionary<string, string> UnlockOperationGroup10 = new Dictionary<string, string>();//internal112
        /////通話履歴設定
        public List<string> SettingList = new List<string>();//provision
        //全設定送信用
        public List<string> AllSettingList = new List<string>();
        #endregion

        #region 機能

        /// <summary>
        /// データクリアー
        /// </summary>
        public void AllClear()
        {
            // Resets every collection listed below to empty. Nested collections are emptied from
            // the inside out, so an inner map or list still referenced elsewhere is left empty,
            // not just detached. The fixed keys that AddMember created are removed too, so
            // AddMember has to run again before indexing a key such as
            // ContactOutputWeeklySched[1], which would otherwise throw KeyNotFoundException.
            try
            {
                // These counters and key buffers are reused by every loop below. iKeyArray2 holds
                // inner day keys in the three-level maps but outer keys in the two-level int-keyed
                // maps.
                Int32 iCnt = 0;
                Int32 iCnt2 = 0;
                Int32[] iKeyArray = null;
                Int32[] iKeyArray2 = null;
                string[] strKeyArray = null;

                TerminalData.Clear();
                AddressBook.Clear();
                NwCameraAddressBook.Clear();
                CallGroupMain.Clear();
                CallGroupU.Clear();
                CallGroupM.Clear();
                CallGroupMode.Clear();
                UserSounds.Clear();
                // The Count check is only a shortcut; the top-level Clear after the block runs
                // either way.
                if (ContactOutputWeeklySched.Count > 0)
                {
                    iKeyArray = ContactOutputWeeklySched.Keys.ToArray();
                    for (iCnt = 0; iCnt < iKeyArray.Length; iCnt++)
                    {
                        // Three levels: contact number, then day key, then the innermost map,
                        // which is cleared first.
                        if (ContactOutputWeeklySched[iKeyArray[iCnt]].Count > 0)
                        {
                            iKeyArray2 = ContactOutputWeeklySched[iKeyArray[iCnt]].Keys.ToArray();
                            for (iCnt2 = 0; iCnt2 < iKeyArray2.Length; iCnt2++)
                            {
                                ContactOutputWeeklySched[iKeyArray[iCnt]][iKeyArray2[iCnt2]].Clear();
                            }
                        }
                        // Once its innermost maps are empty, the per-contact day map itself is
                        // cleared.
                        ContactOutputWeeklySched[iKeyArray[iCnt]].Clear();
                    }
                }
                // Removes the contact keys 1 to 10 that AddMember added.
                ContactOutputWeeklySched.Clear();
                if (ContactOutputIndividualSched.Count > 0)
                {
                    iKeyArray = ContactOutputIndividualSched.Keys.ToArray();
                    for (iCnt = 0; iCnt < iKeyArray.Length; iCnt++)
                    {
                        if (ContactOutputIndividualSched[iKeyArray[iCnt]].Count > 0)
                        {
                            // This middle level is string-keyed, so strKeyArray holds the keys
                            // instead of iKeyArray2.
                            strKeyArray = ContactOutputIndividualSched[iKeyArray[iCnt]].Keys.ToArray();
                            for (iCnt2 = 0; iCnt2 < strKeyArray.Length; iCnt2++)
                            {
                                ContactOutputIndividualSched[iKeyArray[iCnt]][strKeyArray[iCnt2]].Clear();
                            }
                        }
                        ContactOutputIndividualSched[iKeyArray[iCnt]].Clear();
                    }
                }
                ContactOutputIndividualSched.Clear();
                CallTone.Clear();
                CallTone_Ver2.Clear();
                AllPagingDst.Clear();
                AllPagingSelect.Clear();
                UnlockSet.Clear();
                ContactCallSound.Clear();
                ContactCallSound_Ver2.Clear();
                ContactCallDoor.Clear();
                DpContactGroup1.Clear();
                DpContactGroup2.Clear();
                DpContactGroup3.Clear();
                DpContactGroup4.Clear();
                DpContactGroup5.Clear();
                DpContactGroup6.Clear();
                DpContactGroup7.Clear();
                DpContactGroup8.Clear();
                DpContactGroup9.Clear();
                DpContactGroup10.Clear();
                CallTimerChg.Clear();
                if (CallWeeklySched.Count > 0)
                {
                    // Two-level map: iKeyArray2 holds the outer day keys here, and each day's map
                    // is emptied before the outer map is cleared.
                    iKeyArray2 = CallWeeklySched.Keys.ToArray();
                    for (iCnt = 0; iCnt < iKeyArray2.Length; iCnt++)
                    {
                        CallWeeklySched[iKeyArray2[iCnt]].Clear();
                    }
                }
                CallWeeklySched.Clear();
                if (CallIndividualSched.Count > 0)
                {
                    // Individual-day keys are strings, so strKeyArray is used for this single loop
                    // level.
                    strKeyArray = CallIndividualSched.Keys.ToArray();
                    for (iCnt = 0; iCnt < strKeyArray.Length; iCnt++)
                    {
                        CallIndividualSched[strKeyArray[iCnt]].Clear();
                    }
                }
                CallIndividualSched.Clear();
                if (ContactInputTimerChg.Count > 0)
                {
                    iKeyArray = ContactInputTimerChg.Keys.ToArray();
                    for (iCnt = 0; iCnt < iKeyArray.Length; iCnt++)
                    {
                        // Each contact's list is emptied, then the map drops its keys 1 to 6.
                        ContactInputTimerChg[iKeyArray[iCnt]].Clear();
                    }
                }
                ContactInputTimerChg.Clear();
                if (ContactInputWeeklySched.Count > 0)
                {
                    iKeyArray = ContactInputWeeklySched.Keys.ToArray();
                    for (iCnt = 0; iCnt < iKeyArray.Length; iCnt++)
                    {
                        if (ContactInputWeeklySched[iKeyArray[iCnt]].Count > 0)
                        {
                            iKeyArray2 = ContactInputWeeklySched[iKeyArray[iCnt]].Keys.ToArray();
                            for (iCnt2 = 0; iCnt2 < iKeyArray2.Length; iCnt2++)
                            {
                                // Same three-level pattern as the contact-output weekly map, over
                                // contacts 1 to 6.
                                ContactInputWeeklySched[iKeyArray[iCnt]][iKeyArray2[iCnt2]].Clear();
                            }
                        }
                        ContactInputWeeklySched[iKeyArray[iCnt]].Clear();
                    }
                }
                ContactInputWeeklySched.Clear();
                if (ContactInputIndividualSched.Count > 0)
                {
                    iKeyArray = ContactInputIndividualSched.Keys.ToArray();
                    for (iCnt = 0; iCnt < iKeyArray.Length; iCnt++)
                    {
                        if (ContactInputIndividualSched[iKeyArray[iCnt]].Count > 0)
                        {
                            strKeyArray = ContactInputIndividualSched[iKeyArray[iCnt]].Keys.ToArray();
                            for (iCnt2 = 0; iCnt2 < strKeyArray.Length; iCnt2++)
                            {
                                ContactInputIndividualSched[iKeyArray[iCnt]][strKeyArray[iCnt2]].Clear();
                            }
                        }
                        ContactInputIndividualSched[iKeyArray[iCnt]].Clear();
                    }
                }
                ContactInputIndividualSched.Clear();
                RingToneKind.Clear();
                NwCameraVideoSet.Clear();
                NwCameraInterLock.Clear();
                // Recording, chime and transfer schedules follow the two-level pattern: empty each
                // inner map, then clear the outer one.
                if (RecordingWeeklySched.Count > 0)
                {
                    iKeyArray2 = RecordingWeeklySched.Keys.ToArray();
                    for (iCnt = 0; iCnt < iKeyArray2.Length; iCnt++)
                    {
                        RecordingWeeklySched[iKeyArray2[iCnt]].Clear();
                    }
                }
                RecordingWeeklySched.Clear();
                if (ChimeWeeklySched.Count > 0)
                {
                    iKeyArray2 = ChimeWeeklySched.Keys.ToArray();
                    for (iCnt = 0; iCnt < iKeyArray2.Length; iCnt++)
                    {
                        ChimeWeeklySched[iKeyArray2[iCnt]].Clear();
                    }
                }
                ChimeWeeklySched.Clear();
                if (ChimeIndividualSched.Count > 0)
                {
                    strKeyArray = ChimeIndividualSched.Keys.ToArray();
                    for (iCnt = 0; iCnt < strKeyArray.Length; iCnt++)
                    {
                        ChimeIndividualSched[strKeyArray[iCnt]].Clear();
                    }
                }
                ChimeIndividualSched.Clear();
                if (TransferWeeklySched.Count > 0)
                {
                    iKeyArray2 = TransferWeeklySched.Keys.ToArray();
                    for (iCnt = 0; iCnt < iKeyArray2.Length; iCnt++)
                    {
                        TransferWeeklySched[iKeyArray2[iCnt]].Clear();
                    }
                }
                TransferWeeklySched.Clear();
                if (TransferIndividualSched.Count > 0)
                {
                    strKeyArray = TransferIndividualSched.Keys.ToArray();
                    for (iCnt = 0; iCnt < strKeyArray.Length; iCnt++)
                    {
                        TransferIndividualSched[strKeyArray[iCnt]].Clear();
                    }
                }
                TransferIndividualSched.Clear();
                if (SpeedDialDeviceList.Count > 0)
                {
                    iKeyArray = SpeedDialDeviceList.Keys.ToArray();
                    for (iCnt = 0; iCnt < iKeyArray.Length; iCnt++)
                    {
                        // Each speed-dial list is emptied before keys 1 to 50 are removed.
                        SpeedDialDeviceList[iKeyArray[iCnt]].Clear();
                    }
                }
                SpeedDialDeviceList.Clear();
                ScanMonitoring.Clear();
                UnlockOperationGroup1.Clear();
                UnlockOperationGroup2.Clear();
                UnlockOperationGroup3.Clear();
                UnlockOperationGroup4.Clear();
                UnlockOperationGroup5.Clear();
                UnlockOperationGroup6.Clear();
                UnlockOperationGroup7.Clear();
                UnlockOperationGroup8.Clear();
                UnlockOperationGroup9.Clear();
                UnlockOperationGroup10.Clear();
            }
            catch (Exception ex)
            {
                // Rethrows the same exception with its original stack trace; nothing is handled or
                // logged here.
                throw;
            }
        }

        /// <summary>
        /// ディクショナリに値をセット
        /// </summary>
        public void AddMember()
        {
            // Creates the fixed keys of the indexed collections, each with an empty value. It
            // relies on those maps being empty: Dictionary.Add throws ArgumentException on a key
            // that is already present. Nothing is undone on failure, so keys added before the
            // throw stay in place. String-keyed and flat collections are not touched.
            try
            {
                int iCnt = 0;
                int iCnt2 = 0;

                //各項目のDictionaryプロパティにキーを追加する
                //接点出力
                for (iCnt = 1; iCnt <= 10; iCnt++)
                {
                    // Contacts 1 to 10, each with day keys 0 to 6, giving 10 × 7 = 70 empty
                    // innermost maps.
                    ContactOutputWeeklySched.Add(iCnt, new Dictionary<int, Dictionary<int, string>>());
                    for (iCnt2 = 0; iCnt2 < 7; iCnt2++)
                    {
                        ContactOutputWeeklySched[iCnt].Add(iCnt2, new Dictionary<int, string>());
                    }
                }
                for (iCnt = 1; iCnt <= 10; iCnt++)
                {
                    // Only the contact level is created; no individual-day keys are added here.
                    ContactOutputIndividualSched.Add(iCnt, new Dictionary<string, Dictionary<int, string>>());
                }
                
                //呼出管理
                for (iCnt = 0; iCnt < 7; iCnt++)
                {
                    // Seven day keys, 0 to 6, the same range used for the recording, chime and
                    // transfer weekly maps below.
                    CallWeeklySched.Add(iCnt, new Dictionary<int, string>());
                }
                //接点入力
                for (iCnt = 1; iCnt <= 6; iCnt++)
                {
                    // Contact inputs use keys 1 to 6, not the 1 to 10 used for contact outputs.
                    ContactInputTimerChg.Add(iCnt, new List<string>());
                }
                for (iCnt = 1; iCnt <= 6; iCnt++)
                {
                    // 6 × 7 = 42 empty innermost maps.
                    ContactInputWeeklySched.Add(iCnt, new Dictionary<int, Dictionary<int, string>>());
                    for (iCnt2 = 0; iCnt2 < 7; iCnt2++)
                    {
                        ContactInputWeeklySched[iCnt].Add(iCnt2, new Dictionary<int, string>());
                    }
                }
                for (iCnt = 1; iCnt <= 6; iCnt++)
                {
                    ContactInputIndividualSched.Add(iCnt, new Dictionary<string, Dictionary<int, string>>());
                }
                //録画管理
                for (iCnt = 0; iCnt < 7; iCnt++)
                {
                    RecordingWeeklySched.Add(iCnt, new Dictionary<int, string>());
                }
                //仮着信
                for (iCnt = 0; iCnt < 7; iCnt++)
                {
                    ChimeWeeklySched.Add(iCnt, new Dictionary<int, string>());
                }
                //転送
                for (iCnt = 0; iCnt < 7; iCnt++)
                {
                    TransferWeeklySched.Add(iCnt, new Dictionary<int, string>());
                }
                //クイックダイアルリスト
                for (iCnt = 1; iCnt <= 50; iCnt++)
                {
                    // Fifty entries keyed 1 to 50, starting at 1 rather than at 0 like the day
                    // keys.
                    SpeedDialDeviceList.Add(iCnt, new List<string>());
                }
            }
            catch (Exception ex)
            {
                // Rethrown unchanged; any keys added before the failure remain.
                throw;
            }
        }
        #endregion
    }
}
