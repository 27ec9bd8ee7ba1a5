/*
 * Loads one terminal's settings into a TerminalDataList, either from a SQLite query or from the
 * terminal's schedule text files, and then expands each key/value pair into the list, dictionary
 * and sub-key forms the screens use. DBReadAndKeySetting walks the query rows, turns table-name
 * tokens back into terminal numbers, records each line and key, and passes every pair to
 * IsSettingDataAdd. Each IsScheduleDataRead* method empties one schedule family, reads KEY="VALUE"
 * lines and hands each pair to the matching SchRead* routine. IsSettingDataAdd first stores the
 * raw value and feeds the schedule readers. It then lets AddSettingListData claim multi-row lists
 * and passes everything else to AddSettingSubData, which splits one value into sub-keys. Several
 * expansions fill the first free slot, so the result depends on the order in which rows arrive and
 * on the slots already present in the list.
 */
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using SupportTool.ConfigFiles;
using SupportTool.Sql;

namespace SupportTool.Commons
{
    public static partial class SSCommon
    {
        #region 設定値の読込（DB・スケジュールファイル）
        /// <summary>
        /// SQLで端末テーブルの KEYNAME, VALUE を読み、設定値リストと端末データに格納する。
        /// 基本情報（BI_）は扱わない。値中のテーブル名（Tbl～）は端末番号に戻す
        /// </summary>
        /// <param name="SqlConn">データベース接続</param>
        /// <param name="strTermno">端末番号</param>
        /// <param name="rTDataList">端末データ(Out)</param>
        /// <param name="strSQL">SELECT KEYNAME, VALUE ～ のSQL</param>
        /// <param name="bRestore">リストア区分</param>
        /// <param name="TDataListTemp">control.value比較用リスト（無いキーは格納しない）</param>
        public static void DBReadAndKeySetting(SQLiteConnection SqlConn, string strTermno, ref TerminalDataList rTDataList, string strSQL, bool bRestore, TerminalDataList TDataListTemp)
        {
            // The flag is reset on every call, so after the loop it reports only whether this read
            // dropped a key that TDataListTemp does not know.
            m_SkipSettingKey = false;
            // The device type drives the IX-specific schedule, paging, device-variant and
            // mail-address handling further down. It comes from the loaded terminal base data when
            // the terminal is known, and otherwise from the database row for this terminal.
            string strDevType = MainDataList.TerminalBaseList.ContainsKey(strTermno)
                ? TBDataListRead(MainDataList.TerminalBaseList[strTermno], "BI_DEVICE_TYPE")
                : DBDataRead(SqlConn, strTermno, "BI_DEVICE_TYPE");
            // This is the running index of camera address book entries. It is passed by ref
            // through IsSettingDataAdd, so successive SI_OTHER_PRODUCT_BOOK rows in this read land
            // at 0, 1, 2 and so on.
            int intCount = 0;
            foreach (DBTerminalData data in SQLCommon.ListTerminalDataRead(SqlConn, strSQL))
            {
                string strKey = data.Keyname;
                // Rows with no key name are skipped, and so are basic-information keys.
                if (string.IsNullOrEmpty(strKey) || strKey.StartsWith("BI_"))
                {
                    continue;
                }
                // When a comparison list is supplied, a key missing from its AllSettingList is not
                // stored at all. Instead both g_ControlUpdateValue and m_SkipSettingKey are raised
                // to record that such a key was seen.
                if (TDataListTemp != null && !TDataListTemp.AllSettingList.Contains(strKey))
                {
                    g_ControlUpdateValue = true;
                    m_SkipSettingKey = true;
                    continue;
                }
                // Each "&&&" part that starts with "Tbl" is replaced by the node number
                // DBGetNodeNo returns for it, but only when that result is non-empty. Other parts,
                // and parts that cannot be resolved, are kept unchanged, and the parts are
                // rejoined with "&&&" in their original order.
                string strVal = string.Join("&&&", SubStringData(data.Value ?? string.Empty, "&&&")
                    .Select(s => s.StartsWith("Tbl") && !string.IsNullOrEmpty(DBGetNodeNo(SqlConn, s)) ? DBGetNodeNo(SqlConn, s) : s));
                // A line is added only if the identical key-and-value line is not already in
                // SettingList. Reading the same row twice therefore yields one line, while
                // different values for one key each keep their own line.
                string strLine = CreateFileFormatLine(strKey, strVal);
                if (!rTDataList.SettingList.Contains(strLine))
                {
                    rTDataList.SettingList.Add(strLine);
                }
                // AllSettingList records each key that was read, and records it only once.
                if (!rTDataList.AllSettingList.Contains(strKey))
                {
                    rTDataList.AllSettingList.Add(strKey);
                }
                // 単位は間隔の値から決まる（AddSettingSubData）。保存済みの単位の行で上書きしない
                if ("FU_SIF_PERIOD_SEND_INTERVAL_UNIT" == strKey && !string.IsNullOrEmpty(TDataListRead(rTDataList, "FU_SIF_PERIOD_SEND_INTERVAL"))) continue;
                // Every row that gets this far is also expanded into screen data, with term
                // reading enabled and the shared camera counter passed along.
                IsSettingDataAdd(ref rTDataList, strKey, strVal, strDevType, true, ref intCount, bRestore);
            }
        }

        /// <summary>
        /// 転送スケジュール（SCHED_TRANSFER_DATA.txt、無ければ SCHED_TRANSFER.txt）を読み込む
        /// </summary>
        /// <returns>ファイルが無い時は false</returns>
        public static bool IsScheduleDataReadTrandfer(SQLiteConnection SqlConn, string strTermNo, ref TerminalDataList TDataList)
        {
            // The data-file name is preferred, and the plain name is tried only when the first
            // file does not exist. When neither exists, false is returned and the list is left
            // untouched.
            string strPath = GetScheduleFilePath(strTermNo, "SCHED_TRANSFER_DATA.txt");
            if (!File.Exists(strPath))
            {
                strPath = GetScheduleFilePath(strTermNo, "SCHED_TRANSFER.txt");
            }
            if (!File.Exists(strPath))
            {
                return false;
            }
            // The existing transfer entries are emptied before reading, so the file replaces them
            // rather than merging. The per-day dictionaries themselves stay in place and are only
            // cleared.
            foreach (Dictionary<int, string> dic in TDataList.TransferWeeklySched.Values)
            {
                dic.Clear();
            }
            TDataList.TransferIndividualSched.Clear();
            foreach (KeyValuePair<string, string> kv in ReadScheduleFile(strPath))
            {
                // The connection is passed through with false as the last argument.
                // IsSettingDataAdd calls the same reader with null and true.
                SchReadTrandfer(SqlConn, ref TDataList, kv.Key, kv.Value, false);
            }
            return true;
        }

        /// <summary>
        /// 呼出スケジュール（SCHED_GROUP.txt）を読み込む
        /// </summary>
        /// <returns>ファイルが無い時は false</returns>
        public static bool IsScheduleDataReadCallSend(string strTermNo, ref TerminalDataList TDataList)
        {
            // This one file feeds both the call schedules and the contact-input schedules, so both
            // families are emptied below before reading.
            string strPath = GetScheduleFilePath(strTermNo, "SCHED_GROUP.txt");
            if (!File.Exists(strPath))
            {
                return false;
            }
            foreach (Dictionary<int, string> dic in TDataList.CallWeeklySched.Values)
            {
                dic.Clear();
            }
            TDataList.CallIndividualSched.Clear();
            // Contact-input weekly data is nested one level deeper than call data. Only the
            // innermost dictionaries are cleared, and the outer day structure is kept.
            foreach (Dictionary<int, Dictionary<int, string>> dicDay in TDataList.ContactInputWeeklySched.Values)
            {
                foreach (Dictionary<int, string> dic in dicDay.Values)
                {
                    dic.Clear();
                }
            }
            foreach (Dictionary<string, Dictionary<int, string>> dic in TDataList.ContactInputIndividualSched.Values)
            {
                dic.Clear();
            }
            foreach (KeyValuePair<string, string> kv in ReadScheduleFile(strPath))
            {
                SchReadCallSend(ref TDataList, kv.Key, kv.Value);
            }
            return true;
        }

        /// <summary>
        /// 接点出力スケジュール（SCHED_OUTPUT.txt）を読み込む
        /// </summary>
        /// <returns>ファイルが無い時は false</returns>
        public static bool IsScheduleDataReadContactOutput(string strTermNo, ref TerminalDataList TDataList)
        {
            // Returns false and changes nothing when the output schedule file does not exist.
            string strPath = GetScheduleFilePath(strTermNo, "SCHED_OUTPUT.txt");
            if (!File.Exists(strPath))
            {
                return false;
            }
            // Both the weekly and the individual output entries are emptied in place, so after
            // reading only the file's lines remain.
            foreach (Dictionary<int, Dictionary<int, string>> dicDay in TDataList.ContactOutputWeeklySched.Values)
            {
                foreach (Dictionary<int, string> dic in dicDay.Values)
                {
                    dic.Clear();
                }
            }
            foreach (Dictionary<string, Dictionary<int, string>> dic in TDataList.ContactOutputIndividualSched.Values)
            {
                dic.Clear();
            }
            foreach (KeyValuePair<string, string> kv in ReadScheduleFile(strPath))
            {
                // 一覧画面はスケジュール欄の編集可否を AllSettingList で見る（設定ファイル読込と同じく読んだキーを記録）
                if (!TDataList.AllSettingList.Contains(kv.Key))
                {
                    TDataList.AllSettingList.Add(kv.Key);
                }
                // Each pair is then parsed into the output schedule structures that were just
                // emptied.
                SchReadContactOutput(ref TDataList, kv.Key, kv.Value);
            }
            return true;
        }

        /// <summary>
        /// 鳴動スケジュール（SCHED_CHIME.txt）を読み込む
        /// </summary>
        /// <returns>ファイルが無い時は false</returns>
        public static bool IsScheduleDataReadChime(string strTermNo, ref TerminalDataList TDataList)
        {
            // Returns false and leaves the chime data untouched when the file does not exist.
            string strPath = GetScheduleFilePath(strTermNo, "SCHED_CHIME.txt");
            if (!File.Exists(strPath))
            {
                return false;
            }
            // The per-day chime dictionaries are emptied in place, and the individual chime
            // collection is cleared next, so the file fully replaces both.
            foreach (Dictionary<int, string> dic in TDataList.ChimeWeeklySched.Values)
            {
                dic.Clear();
            }
            TDataList.ChimeIndividualSched.Clear();
            foreach (KeyValuePair<string, string> kv in ReadScheduleFile(strPath))
            {
                SchReadChime(ref TDataList, kv.Key, kv.Value);
            }
            return true;
        }

        /// <summary>
        /// 録音スケジュール（SCHED_REC.txt）を読み込む
        /// </summary>
        /// <returns>ファイルが無い時は false</returns>
        public static bool IsScheduleDataReadRecording(string strTermNo, ref TerminalDataList TDataList)
        {
            // Returns false and leaves the recording data untouched when the file does not exist.
            string strPath = GetScheduleFilePath(strTermNo, "SCHED_REC.txt");
            if (!File.Exists(strPath))
            {
                return false;
            }
            // Only the weekly recording entries are cleared here; this method clears no individual
            // recording collection before reading.
            foreach (Dictionary<int, string> dic in TDataList.RecordingWeeklySched.Values)
            {
                dic.Clear();
            }
            foreach (KeyValuePair<string, string> kv in ReadScheduleFile(strPath))
            {
                SchReadRecording(ref TDataList, kv.Key, kv.Value);
            }
            return true;
        }

        /// <summary>
        /// スケジュールファイルのパス（WriteScheduleData* の書込み先）
        /// </summary>
        private static string GetScheduleFilePath(string strTermNo, string strFileName)
        {
            // The path is built by plain string concatenation with backslash separators:
            // g_ProgramDataPath, then SystemData, the system name, Setting, the terminal number
            // and finally the file name.
            return g_ProgramDataPath + @"\SystemData\" + MainDataList.SystemData.SystemName + @"\Setting\" + strTermNo + @"\" + strFileName;
        }

        /// <summary>
        /// KEY="VALUE" 形式の行を読む（空行・#行は除く）
        /// </summary>
        private static List<KeyValuePair<string, string>> ReadScheduleFile(string strPath)
        {
            // Pairs are returned in file order, and duplicate keys are kept as separate pairs.
            // Callers therefore process a later duplicate after the earlier one.
            List<KeyValuePair<string, string>> lstLine = new List<KeyValuePair<string, string>>();
            // The whole file is read at once with g_FileFormatEncoding.
            foreach (string strLine in File.ReadAllLines(strPath, g_FileFormatEncoding))
            {
                // Only a "#" in the first column marks a comment line. A line with leading spaces
                // before "#" is not trimmed and goes on to key/value parsing.
                if (string.IsNullOrEmpty(strLine) || strLine.StartsWith("#"))
                {
                    continue;
                }
                string strKey = string.Empty;
                string strValue = string.Empty;
                SubStringKeyValue(strLine, ref strKey, ref strValue);
                // Lines from which SubStringKeyValue extracts no key are dropped silently.
                if (!string.IsNullOrEmpty(strKey))
                {
                    lstLine.Add(new KeyValuePair<string, string>(strKey, strValue));
                }
            }
            return lstLine;
        }
        #endregion

        #region 設定値の格納
        //! 値を "&&&" で分けて格納する構成キー（"キー:構成キー,..."、"_"始まりはキー名の後に付ける）
        private static readonly Dictionary<string, string[]> m_SplitSettingKeys = SplitKeyTable(
            "CU_CONTACT_OUTPUT_1_ALARM:_CALLSEND_USUALLY,_CALLSEND_PRIORITY,_CALLSEND_URGENT,_CALLRECEIVE_USUALLY,_CALLRECEIVE_PRIORITY,_CALLRECEIVE_URGENT,_CALLING_USUALLY,_CALLING_PRIORITY,_CALLING_URGENT,_PAGINGSEND_USUALLY,_PAGINGSEND_URGENT,_PAGINGRECEIVE_USUALLY,_PAGINGRECEIVE_URGENT,_MONITORED_USUALLY",
            "CU_CONTACT_OUTPUT_1_FLASHLIGHT:_CALLSEND_USUALLY,_CALLSEND_PRIORITY,_CALLSEND_URGENT,_CALLING_USUALLY,_CALLING_PRIORITY,_CALLING_URGENT",
            "CU_CONTACT_OUTPUT_1_UNLOCK_SOUND:_NO,_CUSTOM", "CU_CONTACT_OUTPUT_1_OPTION_SOUND_START:_NO,_CUSTOM",
            "CU_CONTACT_OUTPUT_1_OPTION_SOUND_END:_NO,_CUSTOM",
            "CU_CONTACT_OUTPUT_2_ALARM:_CALLSEND_USUALLY,_CALLSEND_PRIORITY,_CALLSEND_URGENT,_CALLRECEIVE_USUALLY,_CALLRECEIVE_PRIORITY,_CALLRECEIVE_URGENT,_CALLING_USUALLY,_CALLING_PRIORITY,_CALLING_URGENT,_PAGINGSEND_USUALLY,_PAGINGSEND_URGENT,_PAGINGRECEIVE_USUALLY,_PAGINGRECEIVE_URGENT,_MONITORED_USUALLY",
            "CU_CONTACT_OUTPUT_2_FLASHLIGHT:_CALLSEND_USUALLY,_CALLSEND_PRIORITY,_CALLSEND_URGENT,_CALLING_USUALLY,_CALLING_PRIORITY,_CALLING_URGENT",
            "CU_CONTACT_OUTPUT_2_UNLOCK_SOUND:_NO,_CUSTOM", "CU_CONTACT_OUTPUT_2_OPTION_SOUND_START:_NO,_CUSTOM",
            "CU_CONTACT_OUTPUT_2_OPTION_SOUND_END:_NO,_CUSTOM", "CA_RING_CONF_TONE_VER3:_NO,_CUSTOM",
            "CA_CALL_GROUP:_GRP,_PRI", "CA_CALL_TIMER_CHGTIME:_FOR_JATE",
            "CA_CONTACT_INPUT1_CALL_TONE_KIND:_NO,_CUSTOM", "CA_CONTACT_INPUT1_DST_GRUP:_GRP,_PRI",
            "CA_CONTACT_INPUT1_TIMER_CHGTIME:_FOR_JATE", "CA_CONTACT_INPUT2_CALL_TONE_KIND:_NO,_CUSTOM",
            "CA_CONTACT_INPUT2_DST_GRUP:_GRP,_PRI", "CA_CONTACT_INPUT2_TIMER_CHGTIME:_FOR_JATE",
            "CA_CONTACT_INPUT3_CALL_TONE_KIND:_NO,_CUSTOM", "CA_CONTACT_INPUT3_DST_GRUP:_GRP,_PRI",
            "CA_CONTACT_INPUT3_TIMER_CHGTIME:_FOR_JATE", "CA_CONTACT_INPUT4_CALL_TONE_KIND:_NO,_CUSTOM",
            "CA_CONTACT_INPUT4_DST_GRUP:_GRP,_PRI", "CA_CONTACT_INPUT4_TIMER_CHGTIME:_FOR_JATE",
            "CA_CONTACT_INPUT5_CALL_TONE_KIND:_NO,_CUSTOM", "CA_CONTACT_INPUT5_DST_GRUP:_GRP,_PRI",
            "CA_CONTACT_INPUT5_TIMER_CHGTIME:_FOR_JATE", "CA_CONTACT_INPUT6_CALL_TONE_KIND:_NO,_CUSTOM",
            "CA_CONTACT_INPUT6_DST_GRUP:_GRP,_PRI", "CA_CONTACT_INPUT6_TIMER_CHGTIME:_FOR_JATE",
            "CA_CALL_BUSY_TONE_VER3:_NO,_CUSTOM", "CA_CALL_ERR_TONE_VER3:_NO,_CUSTOM",
            "CA_RINGING_TONE_VER3:_NO,_CUSTOM",
            "PA_CONTACT_INPUT1_DST_GRUP:PA_CONTACT_INPUT1_DST_TARGET,PA_CONTACT_INPUT1_DST_GNO,PA_CONTACT_INPUT1_DST_PRIORITY,PA_CONTACT_INPUT1_DST_SOUND_NO,PA_CONTACT_INPUT1_DST_SOUND_CUSTOM,PA_CONTACT_INPUT1_DST_RINGING_COUNT",
            "PA_CONTACT_INPUT2_DST_GRUP:PA_CONTACT_INPUT2_DST_TARGET,PA_CONTACT_INPUT2_DST_GNO,PA_CONTACT_INPUT2_DST_PRIORITY,PA_CONTACT_INPUT2_DST_SOUND_NO,PA_CONTACT_INPUT2_DST_SOUND_CUSTOM,PA_CONTACT_INPUT2_DST_RINGING_COUNT",
            "PA_CONTACT_INPUT3_DST_GRUP:PA_CONTACT_INPUT3_DST_TARGET,PA_CONTACT_INPUT3_DST_GNO,PA_CONTACT_INPUT3_DST_PRIORITY,PA_CONTACT_INPUT3_DST_SOUND_NO,PA_CONTACT_INPUT3_DST_SOUND_CUSTOM,PA_CONTACT_INPUT3_DST_RINGING_COUNT",
            "PA_CONTACT_INPUT4_DST_GRUP:PA_CONTACT_INPUT4_DST_TARGET,PA_CONTACT_INPUT4_DST_GNO,PA_CONTACT_INPUT4_DST_PRIORITY,PA_CONTACT_INPUT4_DST_SOUND_NO,PA_CONTACT_INPUT4_DST_SOUND_CUSTOM,PA_CONTACT_INPUT4_DST_RINGING_COUNT",
            "FU_CALL_TONE_KIND_VER2:CA_CONTACT_INPUT1_CALL_TONE_KIND_NO",
            "FU_CALL_RING_TIME:CA_CONTACT_INPUT1_CALL_RING_COUNT", "FU_PAGING_MAX:PA_PAGING_MAX",
            "FU_IP_CONTACT_INPUT1_DST_GRUP:_NO,_PRI", "FU_DP_CONTACT_INPUT1_DST_GRUP:_NO,_PRI",
            "FU_PAGING_NOTICE_TONE_KIND:_NO,_CUSTOM",
            "FU_REC_SUPERVISION_TRIGGER:_CALLRECEIVE,_CALLING,_MONITOR,_CALLSEND,_TALKING,_MONITORED,_SCHED",
            "FU_LOCATION_MESSAGE_TALK:_NO,_CUSTOM",
            "FU_RECEIPT_COMPANYNAME_SPACE:_TEXT,_FONT_SIZE,_FONT_WEIGHT,_FONT_COLOR",
            "FU_RECEIPT_GREETING_SPACE:_TEXT,_FONT_SIZE,_FONT_WEIGHT,_FONT_COLOR",
            "FU_RECEIPT_BUTTON_FUNC:FU_RECEIPT_BUTTON_FUNC1,FU_RECEIPT_BUTTON_FUNC2,FU_RECEIPT_BUTTON_FUNC3,FU_RECEIPT_BUTTON_FUNC4",
            "FU_RECEIPT_IMAGE1:FU_RECEIPT_IMAGE1,_DELFLG", "FU_RECEIPT_IMAGE2:FU_RECEIPT_IMAGE2,_DELFLG", "FU_RECEIPT_IMAGE_SPACE:FU_RECEIPT_IMAGE_SPACE,_DELFLG",
            "DS_TIMEOUT_TONE_KIND:_NO,_CUSTOM", "DS_END_NOTICE_TONE_KIND:_NO,_CUSTOM",
            "DS_RECEIVE_NOTICE_TONE_KIND:_NO,_CUSTOM", "DS_PAGING_NOTICE_TONE_KIND:_NO,_CUSTOM",
            "DS_AUTO_RECEIVE_TONE_KIND:_NO,_CUSTOM", "DS_RESERVE_TONE_KIND:_NO,_CUSTOM",
            "DS_KEY_RECEPTION_TONE1_KIND:_NO,_CUSTOM", "DS_ERROR_TONE_KIND:_NO,_CUSTOM",
            "DS_TALK_START_MESSAGE_KIND:_NO,_CUSTOM", "DS_MONITORING_NOTICE_TONE_KIND:_NO,_CUSTOM",
            "DS_AUTO_LINE_SUPERVISION:_INTERVAL,_WEEK,_START_H,_START_M",
            "DS_AUTO_FAULT_SUPERVISION:_INTERVAL,_WEEK,_START_H,_START_M");

        //! 宛先ごとの送信有無と件名を持つメール送信トリガーのキー（_1～_n, _SUBJECT）
        private static readonly string[] m_MailTriggerKeys = {
            "FU_NORMAL_CALL", "FU_NORMAL_CALL_RECEIVE", "FU_PRIOR_CALL", "FU_PRIOR_CALL_RECEIVE", "FU_URGENT_CALL",
            "FU_URGENT_CALL_RECEIVE", "FU_UNLOCK_STATE_NOTIFY", "FU_CALL_FAIL", "FU_RESTORED_NOTIFY", "FU_DATALINK_ERROR",
            "FU_DEVICE_RESTART", "FU_SD_ERROR", "FU_REC_FULL", "FU_LINE_SUPERVISION_NORMAL", "FU_LINE_SUPERVISION_ABNORMAL",
            "FU_TROUBLE_SUPERVISION_NORMAL", "FU_TROUBLE_SUPERVISION_ABNORMAL", "FU_PERIODIC_SEND_LOG" };

        //! "." 区切りで _1～_4 に分けるIPv4アドレスのキー
        private static readonly string[] m_IPv4SettingKeys = {
            "NE_IPV4_SRC_ADDR", "NE_SUBNET_MASK", "NE_IPV4_DEFAULT_GATEWAY",
            "NE_IPV4_PRIMARY_DNS_ADDR", "NE_IPV4_SECONDARY_DNS_ADDR", "NE_MCAST_IPV4_ADDR" };

        //! 親機(_INTERPHONE)と玄関機(_DOORPHONE)で値を分けて持つキー
        private static readonly string[] m_DeviceSettingKeys = {
            "NE_VIDEO_RTP_START_PORT_1", "NE_VIDEO_RTP_END_PORT_1", "NE_VIDEO_RTP_START_PORT_2", "NE_VIDEO_RTP_END_PORT_2",
            "NE_VIDEO_VMS_TYPE", "NE_AUDIO_RTP_START_PORT_1", "NE_AUDIO_RTP_END_PORT_1", "NE_AUDIO_RTP_START_PORT_2",
            "NE_AUDIO_RTP_END_PORT_2" };

        //! スピードダイヤルボタン（VER3）の項目（21番目は出力時間と単位）
        private static readonly string[] m_SpeedDialItems = {
            "NAME", "MODE", "TNO", "TNO_PRI", "GRP_GNO", "GRP_PRI", "GPA_GNO", "GPA_PRI", "APA_PRI", "MPA_GNO", "MPA_NO",
            "MPA_CUSTOM", "MPA_PRI", "MPA_COUNT", "AMPA_NO", "AMPA_CUSTOM", "AMPA_PRI", "AMPA_COUNT", "MON_TNO", "CAMERA",
            null, "OPT_SECURE", "OPT_KEY", "LOCK" };

        /// <summary>
        /// Each definition is split at its first ':'. The text before it becomes the dictionary
        /// key, and each comma item after it becomes a sub-key. Items that start with "_" are
        /// appended to the key, while other items are used as written. For example,
        /// "CA_CALL_GROUP:_GRP,_PRI" maps to {CA_CALL_GROUP_GRP, CA_CALL_GROUP_PRI}, and
        /// "FU_PAGING_MAX:PA_PAGING_MAX" maps to {PA_PAGING_MAX}. Every definition must contain
        /// ':'. A repeated key keeps its last definition, because the indexer assigns rather than
        /// adds.
        /// </summary>
        private static Dictionary<string, string[]> SplitKeyTable(params string[] aryDef)
        {
            Dictionary<string, string[]> dic = new Dictionary<string, string[]>();
            foreach (string strDef in aryDef)
            {
                string strKey = strDef.Substring(0, strDef.IndexOf(':'));
                dic[strKey] = strDef.Substring(strKey.Length + 1).Split(',').Select(s => s.StartsWith("_") ? strKey + s : s).ToArray();
            }
            return dic;
        }

        /// <summary>
        /// 設定ファイル（またはDB）の1項目を端末データに格納する。
        /// 値はキーのまま格納し、画面で扱う構成キー・一覧（アドレス帳、グループ、スケジュール等）にも展開する
        /// </summary>
        /// <param name="rTDataList">端末データ</param>
        /// <param name="strKey">キー</param>
        /// <param name="strValue">値</param>
        /// <param name="strDevType">機器種別（BI_DEVICE_TYPE の値）</param>
        /// <param name="bTermReadFlg">データ読込許可</param>
        /// <param name="intCount">読込中のカメラアドレス帳の件数（呼出し間で引き継ぐ）</param>
        /// <param name="bRestore">リストア区分</param>
        public static void IsSettingDataAdd(ref TerminalDataList rTDataList, string strKey, string strValue, string strDevType, bool bTermReadFlg, ref int intCount, bool bRestore)
        {
            // A null value is normalised to empty, so the raw store and every expansion below
            // receive a non-null string.
            strValue = strValue ?? string.Empty;
            // The raw value is always stored under its own key before any expansion. Keys handled
            // later as lists or sub-keys therefore still carry their original value in the
            // terminal data.
            TDataAdd(ref rTDataList, strKey, strValue);

            // スケジュール（各処理は担当外のキーを無視する）。値は端末番号なのでDB変換は不要。
            // 曜日ごとの格納先は SettingDataInit（AddMember）で作られる
            if (0 < rTDataList.TransferWeeklySched.Count)
            {
                // The transfer reader below gets no connection and true here, unlike the file
                // read, which passes the connection and false.
                SchReadCallSend(ref rTDataList, strKey, strValue);
                SchReadContactOutput(ref rTDataList, strKey, strValue);
                SchReadRecording(ref rTDataList, strKey, strValue);
                SchReadChime(ref rTDataList, strKey, strValue);
                SchReadTrandfer(null, ref rTDataList, strKey, strValue, true);
                // IX の転送スケジュールは曜日ごとに1件（開始&&&終了）で、書出しと画面は SCHE_TIME を使う
                int intDay = SSConst.aryWeeklyScheBaseName_Transfer.IndexOf(strKey);
                // IndexOf gives the key's weekday position in the transfer base-name list, or -1
                // for any other key. Only a non-empty value on an IX device is also copied into
                // that day's SCHE_TIME entry, which assumes the day index exists in
                // TransferWeeklySched.
                if (0 <= intDay && !string.IsNullOrEmpty(strValue) && Device.IsIxTerminal(DeviceKeyName(strDevType)))
                {
                    rTDataList.TransferWeeklySched[intDay][WEEKLY_TIME.SCHE_TIME] = strValue;
                }
            }

            // 全館呼出先は一覧の書込み（ListAllPaging）と同じく IX 端末は CA_、他は PA_ALL_PAGING_DST から読む（もう一方の行で上書きしない）
            if (strKey.EndsWith("_ALL_PAGING_DST") && strKey.StartsWith("CA_") != Device.IsIxTerminal(DeviceKeyName(strDevType)))
            {
                // The test is true when the key's prefix does not suit the device. A CA_ key on a
                // non-IX device returns here, and so does a PA_ key on an IX device. That row
                // keeps its raw value from TDataAdd above but never reaches AllPagingDst.
                return;
            }
            // List-type keys stop here. Only keys that AddSettingListData does not claim go on to
            // sub-key expansion, so a key is never handled both ways.
            if (AddSettingListData(ref rTDataList, strKey, strValue, ref intCount))
            {
                return;
            }
            AddSettingSubData(ref rTDataList, strKey, strValue, strDevType);
        }

        /// <summary>
        /// 一覧（複数行）で持つ項目を格納する
        /// </summary>
        /// <returns>一覧の項目の時 true</returns>
        private static bool AddSettingListData(ref TerminalDataList rTDataList, string strKey, string strValue, ref int intCount)
        {
            List<string> parts = SubStringData(strValue);
            // Groups 1 to 5 follow the five alternatives in order, and at most one of them
            // succeeds. The match is computed for every key but is used only after the switch has
            // declined the key.
            Match match = Regex.Match(strKey, @"^(?:CA_DP_CONTACT_GROUP(\d\d)_VER3|FU_DP_CONTACT_GROUP(\d\d)|DS_UNLOCK_OPERATION_GROUP(\d+)|CA_CONTACT_INPUT(\d)_TIMER_CHG|DS_SPEEDDIAL_BTN_(\d+)_DEVICE_LIST)$");
            switch (strKey)
            {
                case "SI_ADDRESS_BOOK":
                case "SI_ADDRESS_BOOK_VER3":
                    // The non-VER3 book passes true, which stores two empty values per terminal.
                    // The VER3 book has its values parsed from the row.
                    AddNodeListData(rTDataList.AddressBook, parts, "SI_ADDRESS_BOOK" == strKey);
                    return true;
                case "CA_DP_CALL_DST":
                    AddNodeListData(rTDataList.ContactCallDoor, parts, false);
                    return true;
                case "SI_OTHER_PRODUCT_BOOK":
                case "SI_OTHER_PRODUCT_BOOK_VER3":
                    if (0 < parts.Count)
                    {
                        // Each camera row is stored at the caller's counter, and the counter is
                        // then advanced. Rows with no parts do not consume an index, and the
                        // indexer overwrites any entry already at that index.
                        rTDataList.NwCameraAddressBook[intCount++] = parts;
                    }
                    return true;
                case "FU_NW_CAMERA_INTERLOCK":
                case "FU_NW_CAMERA_INTERLOCK_VER3":
                    // Each row is appended using the dictionary's current count as its key.
                    AddIndexListData(rTDataList.NwCameraInterLock, parts);
                    return true;
                case "FU_NW_CAMERA_VIDEO_SET":
                    AddIndexListData(rTDataList.NwCameraVideoSet, parts);
                    return true;
                case "SI_CALL_GROUP_INFO":
                    AddIndexListData(rTDataList.CallGroupMain, parts);
                    return true;
                case "SI_UNI_SET_CALL_GROUP_ORG":
                case "SI_MULTI_CALL_GROUP_ORG":
                    // A group row needs a group key plus at least one member. The remaining parts
                    // become the member list added under that key.
                    if (1 < parts.Count)
                    {
                        Dictionary<string, List<string>> dicGroup = "SI_UNI_SET_CALL_GROUP_ORG" == strKey ? rTDataList.CallGroupU : rTDataList.CallGroupM;
                        DicStrAryAdd(ref dicGroup, parts[0], parts.Skip(1).ToList());
                    }
                    return true;
                case "SI_USR_SOUND_SET":
                    if (0 < parts.Count)
                    {
                        // User sounds are keyed by the integer parsed from the first part, and the
                        // full parts list is stored, including that first part.
                        DicIntAryAdd(ref rTDataList.UserSounds, TryParseInt32(GetArrayItem(parts, 0)), parts);
                    }
                    return true;
                case "SI_CALL_GROUP_COM_MODE":
                case "CA_RING_TONE_KIND":
                case "FU_IP_UNLOCK_SET":
                case "CA_CALL_TONE":
                case "CA_CALL_TONE_VER2":
                case "FU_CONTACT_CALL_SOUND":
                case "FU_CONTACT_CALL_SOUND_VER2":
                    // The first part is the key, and the remaining parts are rejoined with "&&&"
                    // as its value. For example, "3&&&a&&&b" stores "3" → "a&&&b". The target
                    // dictionary is chosen by SelectKeyValueList.
                    if (1 < parts.Count)
                    {
                        Dictionary<string, string> dicKeyValue = SelectKeyValueList(rTDataList, strKey);
                        DicStrAdd(ref dicKeyValue, parts[0], string.Join("&&&", parts.Skip(1)));
                    }
                    return true;
                case "CA_CALL_TIMER_CHG":
                    // The whole value is appended as one line without splitting.
                    // DS_SCAN_MONITORING below is handled the same way.
                    AddLineData(rTDataList.CallTimerChg, strValue);
                    return true;
                case "DS_SCAN_MONITORING":
                    AddLineData(rTDataList.ScanMonitoring, strValue);
                    return true;
                case "CA_ALL_PAGING_DST":
                case "PA_ALL_PAGING_DST":
                    // SetListData replaces the list rather than appending to it, so the last
                    // paging row read wins. CA_ and PA_ rows share AllPagingDst, which is why
                    // IsSettingDataAdd drops the one that does not suit the device.
                    SetListData(rTDataList.AllPagingDst, parts);
                    return true;
                case "PA_ALL_PAGING_SELECT":
                    SetListData(rTDataList.AllPagingSelect, parts);
                    return true;
            }
            // Keys that are neither in the switch nor matched by the pattern return false, so the
            // caller continues with AddSettingSubData.
            if (!match.Success)
            {
                return false;
            }
            if (match.Groups[1].Success || match.Groups[2].Success)
            {
                // Both the VER3 and the FU forms carry a two-digit group number and fill the same
                // DP contact group, looked up with an empty third argument.
                string strNo = match.Groups[1].Success ? match.Groups[1].Value : match.Groups[2].Value;
                AddNodeListData(GetDpContactGroup(rTDataList, strNo, string.Empty), parts, false);
            }
            else if (match.Groups[3].Success)
            {
                Dictionary<string, string> dicUnlock = GetUnlockOperationGroup(rTDataList, match.Groups[3].Value);
                // A row is stored only when the group lookup returns a dictionary, the first part
                // is non-empty and at least one more part follows. A later row with the same first
                // part overwrites the earlier one.
                if (dicUnlock != null && 1 < parts.Count && !string.IsNullOrEmpty(parts[0]))
                {
                    dicUnlock[parts[0]] = string.Join("&&&", parts.Skip(1));
                }
            }
            else if (match.Groups[4].Success)
            {
                // Timer-change lines for contact input n go into the list keyed by n, which
                // GetListValue creates empty on first use.
                AddLineData(GetListValue(rTDataList.ContactInputTimerChg, TryParseInt32(match.Groups[4].Value)), strValue);
            }
            else
            {
                // Only group 5 can remain at this point, so it holds the speed-dial button number
                // whose device list receives the line.
                AddLineData(GetListValue(rTDataList.SpeedDialDeviceList, TryParseInt32(match.Groups[5].Value)), strValue);
            }
            return true;
        }

        /// <summary>
        /// Each of the seven keys in the matching case block maps to its own dictionary. Any other
        /// key falls through to ContactCallSound_Ver2, so callers must pass only those seven keys.
        /// </summary>
        private static Dictionary<string, string> SelectKeyValueList(TerminalDataList TDataList, string strKey)
        {
            switch (strKey)
            {
                case "SI_CALL_GROUP_COM_MODE": return TDataList.CallGroupMode;
                case "CA_RING_TONE_KIND": return TDataList.RingToneKind;
                case "FU_IP_UNLOCK_SET": return TDataList.UnlockSet;
                case "CA_CALL_TONE": return TDataList.CallTone;
                case "CA_CALL_TONE_VER2": return TDataList.CallTone_Ver2;
                case "FU_CONTACT_CALL_SOUND": return TDataList.ContactCallSound;
                default: return TDataList.ContactCallSound_Ver2;
            }
        }

        /// <summary>
        /// 端末番号ごとの一覧。DBの行は 端末&&&値0&&&値1、設定ファイルの行は 端末&&&端末情報…&&&種別&&&値0
        /// （種別 13 は IP端末/SIP、値1 の "1" で表す）
        /// </summary>
        private static void AddNodeListData(Dictionary<string, List<string>> dic, List<string> parts, bool blnIX)
        {
            // A null target dictionary, a row with fewer than two parts, or an empty terminal
            // number leaves the dictionary unchanged.
            if (dic == null || parts.Count < 2 || string.IsNullOrEmpty(parts[0]))
            {
                return;
            }
            List<string> values;
            if (blnIX)
            {
                // This path ignores the row's values and stores two empty strings for the
                // terminal.
                values = new List<string> { string.Empty, string.Empty };
            }
            else if (3 == parts.Count)
            {
                // A row of exactly three parts is taken as the database shape, and parts 1 and 2
                // are used directly.
                values = new List<string> { parts[1], parts[2] };
            }
            else
            {
                // Any other row is taken as the file shape. The last part becomes value 0. Value 1
                // is "1" only when the second-to-last part is "13" and the terminal number is a
                // known terminal, and "0" otherwise. For example, "101&&&x&&&13&&&5" for a known
                // terminal 101 stores {"5","1"}.
                bool blnSip = "13" == parts[parts.Count - 2] && MainDataList.TerminalBaseList.ContainsKey(parts[0]);
                values = new List<string> { parts[parts.Count - 1], blnSip ? "1" : "0" };
            }
            DicStrAryAdd(ref dic, parts[0], values);
        }

        /// <summary>
        /// Keys run 0, 1, 2 and so on in arrival order while entries are added only this way.
        /// Dictionary.Add throws if an entry with the key Count already exists, and rows with no
        /// parts are skipped.
        /// </summary>
        private static void AddIndexListData(Dictionary<int, List<string>> dic, List<string> parts)
        {
            if (0 < parts.Count)
            {
                dic.Add(dic.Count, parts);
            }
        }

        private static void AddLineData(List<string> lst, string strValue)
        {
            // Null lists and empty values are ignored, so blank rows leave no empty line behind.
            if (lst != null && !string.IsNullOrEmpty(strValue))
            {
                lst.Add(strValue);
            }
        }

        /// <summary>機器種別（BI_DEVICE_TYPE の値）の機種名。未登録なら null</summary>
        private static string DeviceKeyName(string strDevType)
        {
            // A null device type is looked up as empty, so null never reaches the indexer.
            // Unregistered types yield null.
            return MainDataList.DeviceTypes.ContainsKey(strDevType ?? string.Empty) ? MainDataList.DeviceTypes[strDevType].KeyName : null;
        }

        private static void SetListData(List<string> lst, List<string> parts)
        {
            // The list is replaced, not appended to, and empty parts are dropped.
            lst.Clear();
            lst.AddRange(parts.Where(s => !string.IsNullOrEmpty(s)));
        }

        private static List<string> GetListValue(Dictionary<int, List<string>> dic, int intKey)
        {
            // A missing key gets a new empty list that is stored in the dictionary, so lines later
            // added to the returned list persist.
            if (!dic.ContainsKey(intKey))
            {
                dic.Add(intKey, new List<string>());
            }
            return dic[intKey];
        }

        /// <summary>
        /// 1項目の値を画面で扱う構成キーに展開する（書出し処理 WriteSettingFileDetail* の逆）
        /// </summary>
        private static void AddSettingSubData(ref TerminalDataList rTDataList, string strKey, string strValue, string strDevType)
        {
            List<string> parts = SubStringData(strValue);
            Match match;
            if (m_SplitSettingKeys.ContainsKey(strKey))
            {
                // Sub-key i receives part i. GetArrayItem supplies the value for indexes past the
                // end of the row, so every sub-key of the table entry is written even when the
                // value is short.
                string[] subKeys = m_SplitSettingKeys[strKey];
                for (int i = 0; i < subKeys.Length; i++)
                {
                    TDataAdd(ref rTDataList, subKeys[i], GetArrayItem(parts, i));
                }
            }
            else if (m_IPv4SettingKeys.Contains(strKey))
            {
                string[] octets = strValue.Split('.');
                for (int i = 0; i < 4; i++)
                {
                    TDataAdd(ref rTDataList, strKey + "_" + (i + 1), 4 == octets.Length ? octets[i] : string.Empty);
                }
            }
            else if (m_DeviceSettingKeys.Contains(strKey))
            {
                // The value is written to only one of the two variants, chosen by device. The
                // other variant keeps whatever it already held.
                bool blnInterphone = Device.IsInterphone(DeviceKeyName(strDevType));
                TDataAdd(ref rTDataList, strKey + (blnInterphone ? "_INTERPHONE" : "_DOORPHONE"), strValue);
            }
            else if ("CA_RING_TIME" == strKey || Regex.IsMatch(strKey, @"^CA_CONTACT_INPUT\d_CALL_RING_TIME$"))
            {
                // The key itself becomes the select key, so it receives "-1" or "0" after already
                // holding the raw value. The number moves to the _TEXT and _TEXT_FOR_JATE keys.
                AddSelectLimitData(ref rTDataList, strKey, strValue, strKey + "_TEXT", strKey + "_TEXT_FOR_JATE");
            }
            else if ("FU_CALL_SOUND_TIME" == strKey)
            {
                // The generic sound time is written into contact input 1's ring-time select and
                // text keys, not under its own name.
                AddSelectLimitData(ref rTDataList, "CA_CONTACT_INPUT1_CALL_RING_TIME", strValue,
                    "CA_CONTACT_INPUT1_CALL_RING_TIME_TEXT", "CA_CONTACT_INPUT1_CALL_RING_TIME_TEXT_FOR_JATE");
            }
            else if (m_MailTriggerKeys.Contains(strKey))
            {
                // 宛先は IX-SOFT が10件、ほかは3件で、最後が件名
                bool blnSoft = SSConst.DEV_TYPE_NAME_IX_SOFT == DeviceKeyName(strDevType);
                int intAddr = blnSoft ? 10 : 3;
                // Parts 0 to n-1 go to _1.._n in order, and part n is the subject. With three
                // addresses, for example, part 3 becomes _SUBJECT.
                for (int i = 0; i < intAddr; i++)
                {
                    TDataAdd(ref rTDataList, strKey + "_" + (i + 1), GetArrayItem(parts, i));
                }
                TDataAdd(ref rTDataList, strKey + "_SUBJECT", GetArrayItem(parts, intAddr));
            }
            else if (StructCommon.FU_SIF_COMMUNICATION_SET == strKey)
            {
                // 通信先番号&&&起動種別&&&IPv4&&&IPv6&&&ポート&&&SSL&&&接続方法（通信先ごとに1行、行の無い通信先は空）
                string[] items = { "PROGRAM_KIND", "IPV4_ADDR", "IPV6_ADDR", "PORT", "SSL", "CONNECT" };
                // Sixteen destinations are expanded, numbered _01 to _16. The row's first part
                // chooses which destination receives parts 1 to 6 in the order of items. Other
                // destinations are given empty values only if their keys are not present yet, so
                // values already read for them survive.
                for (int j = 0; j < 16; j++)
                {
                    // The two-character number is compared as a string with the row's first part,
                    // so the row must carry the same format to match, for example "05".
                    string strNo = ZeroFillFormat(j + 1, 2);
                    for (int i = 0; i < items.Length; i++)
                    {
                        string strSubKey = "FU_SIF_COMM_" + items[i] + "_" + strNo;
                        if (strNo == GetArrayItem(parts, 0))
                        {
                            TDataAdd(ref rTDataList, strSubKey, GetArrayItem(parts, i + 1));
                        }
                        else if (!rTDataList.TerminalData.ContainsKey(strSubKey))
                        {
                            TDataAdd(ref rTDataList, strSubKey, string.Empty);
                        }
                    }
                }
            }
            else if (SSConst.arySIFTriggerKeyName.Contains(strKey + "_01"))
            {
                // 通信先1～16の送信有無
                for (int i = 0; i < 16; i++)
                {
                    // Keys whose "_01" form is in the SIF trigger list expand into 16 flags, with
                    // part i written to the two-digit suffix i+1.
                    TDataAdd(ref rTDataList, strKey + "_" + ZeroFillFormat(i + 1, 2), GetArrayItem(parts, i));
                }
            }
            else if (Regex.IsMatch(strKey, @"^FU_DST_EMAIL_ADDR_\d+_SEND_TIME$"))
            {
                // 時:分（書出しは ":" で結合する）
                string[] hm = strValue.Split(':');
                // The value is split at ':'. The hour is the first piece, which is the whole value
                // when there is no ':', and the minute is the second piece. For example, "9:30"
                // gives "9" and "30".
                TDataAdd(ref rTDataList, strKey + "_HOUR", hm[0]);
                TDataAdd(ref rTDataList, strKey + "_MINUTE", GetArrayItem(hm.ToList(), 1));
            }
            else if ("TS_ABSENCE_TRANSFER_DST_NODE_NO_VER3" == strKey || "TS_DELAY_TRANSFER_DST_NODE_NO_VER3" == strKey)
            {
                // 転送先は1行に1件で、画面は _01～_10 の枠で扱う（書出し WriteSettingFileDetailTS は
                // 空でない枠を順に1行ずつ書き、全て空なら空の1行を書く）。空の行は枠を空で用意する
                string[] slotKeys = Enumerable.Range(1, 10).Select(i => strKey + "_" + ZeroFillFormat(i, 2)).ToArray();
                // The ref parameter is copied into a local because C# lambdas cannot capture ref
                // parameters. Both names refer to the same list object.
                TerminalDataList TDataList = rTDataList;
                // The free slot is picked before the missing slots are created, as the first slot
                // whose current value reads as empty. For example, if _01 and _02 hold A and B,
                // the slot chosen is _03.
                string strSlotKey = slotKeys.FirstOrDefault(s => string.IsNullOrEmpty(TDataListRead(TDataList, s)));
                foreach (string strEmptyKey in slotKeys.Where(s => !TDataList.TerminalData.ContainsKey(s)).ToList())
                {
                    TDataAdd(ref rTDataList, strEmptyKey, string.Empty);
                }
                // The value is placed only when it is non-empty, a free slot exists and no slot
                // already holds the same value. Duplicates and an eleventh destination are
                // therefore dropped.
                if (!string.IsNullOrEmpty(strValue) && strSlotKey != null && !slotKeys.Any(s => TDataListRead(TDataList, s) == strValue))
                {
                    TDataAdd(ref rTDataList, strSlotKey, strValue);
                }
            }
            else if ("FU_SIF_PERIOD_SEND_INTERVAL" == strKey && TryParseInt32(strValue) > 10000)
            {
                // 秒単位は 10000 を足して書き出される（WriteSettingFileDetailFU）。SetSifConfData と同じく単位と値に戻す
                TDataAdd(ref rTDataList, "FU_SIF_PERIOD_SEND_INTERVAL_UNIT", "1");
                // Values above 10000 carry the seconds marker. For example, "10030" becomes unit
                // "1" with value "30". A value of exactly 10000 is not greater, so it falls to the
                // next branch.
                TDataAdd(ref rTDataList, strKey, TryParseString(TryParseInt32(strValue) - 10000));
            }
            else if ("FU_SIF_PERIOD_SEND_INTERVAL" == strKey && !string.IsNullOrEmpty(strValue))
            {
                // Any other non-empty interval keeps its raw value with unit "2". An empty value
                // writes no unit, which is why DBReadAndKeySetting lets a stored unit row through
                // only when no interval has been read.
                TDataAdd(ref rTDataList, "FU_SIF_PERIOD_SEND_INTERVAL_UNIT", "2");
            }
            else if ("NE_SIP_HEALTCH_CHECK_TIMER" == strKey || "DS_MAX_CALL_TIME" == strKey)
            {
                // These two keys use only a _TEXT key alongside the select code written over the
                // key itself.
                AddSelectLimitData(ref rTDataList, strKey, strValue, strKey + "_TEXT");
            }
            else if ("DS_MAX_MONITOR_TIME" == strKey || "DS_MAX_MONITOR_TIME_VER3" == strKey)
            {
                // Only the select key is derived here. The raw value stays under its own key from
                // the start of IsSettingDataAdd.
                TDataAdd(ref rTDataList, "DS_MAX_MONITOR_TIME_SELECT", "-1" == strValue ? "-1" : "0");
            }
            else if (Regex.IsMatch(strKey, @"^CU_CONTACT_INPUT_\d+_DECISION_TIME$"))
            {
                // 判定時間は単位と画面表示値（秒単位は秒、書出し WriteBoundaryData がミリ秒に戻す）に分ける
                string strUnit = GetBoundaryUnit(strValue);
                TDataAdd(ref rTDataList, strKey + "_UNIT", strUnit);
                // When GetBoundaryUnit returns "2", the milliseconds are integer-divided by 1000,
                // so "3000" becomes "3" and any remainder is dropped. Any other unit keeps the raw
                // value.
                TDataAdd(ref rTDataList, strKey, "2" == strUnit ? TryParseString(TryParseInt32(strValue) / 1000) : strValue);
            }
            else if (Regex.IsMatch(strKey, @"^CU_CONTACT_OUTPUT_\d+_OUTPUT_TIME$"))
            {
                // Output times are split by AddBoundaryData, with the _SEL key holding the unit.
                AddBoundaryData(ref rTDataList, strKey, strKey + "_SEL", strValue);
            }
            else if ("FU_CONTACT_OUTPUT_1" == strKey)
            {
                // Part 0 is the time in milliseconds, part 1 the use flag and part 2 the name,
                // each read by position.
                AddBoundaryData(ref rTDataList, "FU_CONTACT_OUTPUT_1_TIME", "FU_CONTACT_OUTPUT_1_TIME_SEL", GetArrayItem(parts, 0));
                TDataAdd(ref rTDataList, "FU_CONTACT_OUTPUT_1_USE", GetArrayItem(parts, 1));
                TDataAdd(ref rTDataList, "FU_CONTACT_OUTPUT_1_NAME", GetArrayItem(parts, 2));
            }
            else if ("FU_TOILET_CONNECTED" == strKey)
            {
                // DBの行は チャンネル&&&端末、設定ファイルの行は チャンネル&&&端末のアドレス（GetPickedNodeNo）
                TDataAdd(ref rTDataList, "FU_TOILET_CONNECTED_CHANNEL", GetArrayItem(parts, 0));
                // The terminal is resolved only when a second part exists, and the remaining parts
                // are rejoined so that an address written as two parts stays whole. Without a
                // second part the TERM, IPV4 and IPV6 keys are not written.
                if (1 < parts.Count)
                {
                    AddPickedNode(ref rTDataList, GetPickedNodeNo(string.Join("&&&", parts.Skip(1))), "FU_TOILET_CONNECTED_TERM", "FU_TOILET_CONNECTED_IPV4", "FU_TOILET_CONNECTED_IPV6");
                }
            }
            else if ("FU_TOILET_DISPLAY_SET1" == strKey)
            {
                // 空でない枠が1行ずつ 出力番号&&&端末（設定ファイルは 出力番号&&&端末のアドレス）で書かれる
                // （WriteSettingFileDetailFU）ので、空いた枠に順に入れる。画面の保存（SaveToiletIndicator）は
                // 枠 _01～_03 の出力番号・端末・IPv4・IPv6 に書くので、無い枠は空で用意する
                TerminalDataList TDataList = rTDataList;
                // The slot is the first of 01 to 03 whose output number and terminal are both
                // empty. It is chosen before blank slots are created, so the blanks made below do
                // not change the choice.
                string[] aryNo = { "01", "02", "03" };
                string strNo = aryNo.FirstOrDefault(s => string.IsNullOrEmpty(TDataListRead(TDataList, "FU_TOILET_DISPLAY_SET1_OUTPUT_NO_" + s))
                    && string.IsNullOrEmpty(TDataListRead(TDataList, "FU_TOILET_DISPLAY_SET1_TERM_" + s)));
                foreach (string strSubKey in aryNo.SelectMany(s => new[] { "_OUTPUT_NO_", "_TERM_", "_IPV4_", "_IPV6_" }.Select(k => strKey + k + s)).Where(s => !TDataList.TerminalData.ContainsKey(s)).ToList())
                {
                    TDataAdd(ref rTDataList, strSubKey, string.Empty);
                }
                // An empty value only creates the blank slots. A fourth non-empty row finds no
                // slot and is dropped.
                if (strNo != null && 0 < strValue.Length)
                {
                    TDataAdd(ref rTDataList, "FU_TOILET_DISPLAY_SET1_OUTPUT_NO_" + strNo, GetArrayItem(parts, 0));
                    if (1 < parts.Count)
                    {
                        AddPickedNode(ref rTDataList, GetPickedNodeNo(string.Join("&&&", parts.Skip(1))), "FU_TOILET_DISPLAY_SET1_TERM_" + strNo,
                            "FU_TOILET_DISPLAY_SET1_IPV4_" + strNo, "FU_TOILET_DISPLAY_SET1_IPV6_" + strNo);
                    }
                }
            }
            else if (Regex.IsMatch(strKey, @"^FU_TOILET_CONTACT_INPUT\d_SET$"))
            {
                // 空でない枠がDBに1行ずつ 端末 で書かれる（WriteSettingFileDetailFU）ので、枠 _01～_10 の端末・IPv4・IPv6 を
                // 用意し、空いた最初の枠に入れる。IPv4・IPv6 は保存時（IsSaveTerminalList）と同じく端末のホスト名かIPアドレス
                string strNo = null;
                // The loop counts down from 10 to 1, so the last assignment leaves the lowest
                // empty slot. With 01 and 02 filled, for example, the result is "03". Missing name
                // and address keys are created for every slot as the loop goes.
                for (int i = 10; i >= 1; i--)
                {
                    string strSlot = ZeroFillFormat(i, 2);
                    if (string.IsNullOrEmpty(TDataListRead(rTDataList, strKey + "_NAME_" + strSlot) + TDataListRead(rTDataList, strKey + "_IPV4_" + strSlot)
                        + TDataListRead(rTDataList, strKey + "_IPV6_" + strSlot)))
                    {
                        strNo = strSlot;
                    }
                    foreach (string strItem in new[] { "_NAME_", "_IPV4_", "_IPV6_" })
                    {
                        if (!rTDataList.TerminalData.ContainsKey(strKey + strItem + strSlot))
                        {
                            TDataAdd(ref rTDataList, strKey + strItem + strSlot, string.Empty);
                        }
                    }
                }
                // DBの行は端末番号、設定ファイルの行は端末のアドレス（GetPickedNodeNo）
                string strNodeNo = GetPickedNodeNo(strValue);
                // A value that resolves to no terminal, or a read with all ten slots taken, leaves
                // the slots blank.
                if (strNo != null && strNodeNo != null)
                {
                    AddPickedNode(ref rTDataList, strNodeNo, strKey + "_NAME_" + strNo, strKey + "_IPV4_" + strNo, strKey + "_IPV6_" + strNo);
                }
            }
            else if ((match = Regex.Match(strKey, @"^FU_TOILET_NOTICE_(\d)_SET$")).Success)
            {
                // DBの行は端末番号、設定ファイルの行は端末のアドレス（GetPickedNodeNo）。画面と保存（IsSaveTerminalList）は
                // FU_TOILET_NOTICE_n_NAME と _SET_IPV4・_SET_IPV6 で扱うので、選んでいなくても空で用意する
                AddPickedNode(ref rTDataList, GetPickedNodeNo(strValue), "FU_TOILET_NOTICE_" + match.Groups[1].Value + "_NAME", strKey + "_IPV4", strKey + "_IPV6");
            }
            else if (StructCommon.FU_LOCATION_MESSAGE == strKey)
            {
                // キー1～4が1行ずつ 認証キー&&&番号&&&任意番号 で書かれる（WriteSettingFileDetailFU）ので、まだ読んでいない枠に順に入れる
                TerminalDataList TDataList = rTDataList;
                // A slot counts as taken once its CUSTOM key exists, even if that key holds an
                // empty value. A fifth row finds no slot and is dropped.
                string strNo = new[] { "1", "2", "3", "4" }.FirstOrDefault(s => !TDataList.TerminalData.ContainsKey("FU_LOCATION_MESSAGE_KEY_CUSTOM_" + s));
                if (strNo != null)
                {
                    TDataAdd(ref rTDataList, "FU_LOCATION_MESSAGE_KEY_AUTH_" + strNo, GetArrayItem(parts, 0));
                    TDataAdd(ref rTDataList, "FU_LOCATION_MESSAGE_KEY_NO_" + strNo, GetArrayItem(parts, 1));
                    TDataAdd(ref rTDataList, "FU_LOCATION_MESSAGE_KEY_CUSTOM_" + strNo, GetArrayItem(parts, 2));
                }
            }
            else if ((match = Regex.Match(strKey, @"^DS_SPEEDDIAL_BTN_(\d+)_VER3$")).Success)
            {
                string strPrefix = "DS_SPEEDDIAL_BTN_" + match.Groups[1].Value + "_";
                // Items map to parts by position. The null entry at index 20 marks the output
                // time, which is split into OPT_TIME and OPT_SEL instead of being stored under a
                // single name.
                for (int i = 0; i < m_SpeedDialItems.Length; i++)
                {
                    if (m_SpeedDialItems[i] == null)
                    {
                        AddBoundaryData(ref rTDataList, strPrefix + "OPT_TIME", strPrefix + "OPT_SEL", GetArrayItem(parts, i));
                    }
                    else
                    {
                        TDataAdd(ref rTDataList, strPrefix + m_SpeedDialItems[i], GetArrayItem(parts, i));
                    }
                }
            }
            else if ((match = Regex.Match(strKey, @"^DS_SPEEDDIAL_BTN_(\d+)$")).Success)
            {
                // Buttons without VER3 carry four parts, stored as MODE, GNO, TNO and PRI under
                // the full key. Device-list keys for buttons never reach this point, because
                // AddSettingListData claims them.
                string[] items = { "MODE", "GNO", "TNO", "PRI" };
                for (int i = 0; i < items.Length; i++)
                {
                    TDataAdd(ref rTDataList, strKey + "_" + items[i], GetArrayItem(parts, i));
                }
            }
        }

        /// <summary>
        /// 選んだ端末の値を端末番号に戻す。DBの行は端末番号、設定ファイルの行は書出し（WriteSettingFileDetailFU）と同じ
        /// 端末のアドレス（ホスト名があれば ホスト名&&&ホスト名、無ければ IPv4&&&IPv6）で、画面の保存と同じ GetTerminalNodeNo で戻す
        /// </summary>
        /// <returns>該当する端末が無い時（値が空の時を含む）は null</returns>
        private static string GetPickedNodeNo(string strValue)
        {
            // A value that is already a known terminal number, as in the database form, is
            // returned unchanged.
            if (MainDataList.TerminalBaseList.ContainsKey(strValue))
            {
                return strValue;
            }
            List<string> addr = SubStringData(strValue);
            // Otherwise the first two address parts are resolved with GetTerminalNodeNo, and an
            // empty result is turned into null.
            string strNodeNo = GetTerminalNodeNo(GetArrayItem(addr, 0), GetArrayItem(addr, 1));
            return string.IsNullOrEmpty(strNodeNo) ? null : strNodeNo;
        }

        /// <summary>
        /// 選んだ端末を端末キーに、IPv4・IPv6 キーには保存時（IsSaveTerminalList）と同じく端末のホスト名かIPアドレスを入れる
        /// （端末が null の時は全て空）
        /// </summary>
        private static void AddPickedNode(ref TerminalDataList rTDataList, string strNodeNo, string strNodeKey, string strIPv4Key, string strIPv6Key)
        {
            // A non-null terminal number must be a key of TerminalBaseList, because the indexer
            // throws for unknown keys. GetPickedNodeNo returns only such keys or null.
            TerminalBaseDataList TBData = strNodeNo != null ? MainDataList.TerminalBaseList[strNodeNo] : null;
            string strHostName = TBData != null ? TBDataListRead(TBData, "NE_HOST_NAME") : string.Empty;
            TDataAdd(ref rTDataList, strNodeKey, strNodeNo ?? string.Empty);
            // A host name, when the terminal has one, is written to both address keys. Without
            // one, the IPv4 and IPv6 source addresses fill their own keys. A null terminal writes
            // all three keys empty.
            TDataAdd(ref rTDataList, strIPv4Key, TBData == null ? string.Empty : string.IsNullOrEmpty(strHostName) ? TBDataListRead(TBData, "NE_IPV4_SRC_ADDR") : strHostName);
            TDataAdd(ref rTDataList, strIPv6Key, TBData == null ? string.Empty : string.IsNullOrEmpty(strHostName) ? TBDataListRead(TBData, "NE_IPV6_SRC_ADDR") : strHostName);
        }

        /// <summary>
        /// 無制限（"-1"）か入力値かの値を、選択キーと入力キーに分けて格納する
        /// </summary>
        private static void AddSelectLimitData(ref TerminalDataList rTDataList, string strSelectKey, string strValue, params string[] aryTextKey)
        {
            // Only the exact string "-1" means no limit, which writes select "-1" and empty text
            // keys. Anything else writes select "0" and copies the value, so "30" gives "0" and
            // "30", and an empty value gives "0" with empty text.
            bool blnNoLimit = "-1" == strValue;
            TDataAdd(ref rTDataList, strSelectKey, blnNoLimit ? "-1" : "0");
            foreach (string strTextKey in aryTextKey)
            {
                TDataAdd(ref rTDataList, strTextKey, blnNoLimit ? string.Empty : strValue);
            }
        }

        /// <summary>
        /// ミリ秒の出力時間を単位と画面表示値（秒単位は秒）に分けて格納する
        /// </summary>
        private static void AddBoundaryData(ref TerminalDataList rTDataList, string strTimeKey, string strUnitKey, string strMsec)
        {
            // An empty time writes an empty unit and an empty time, and GetBoundaryUnit is not
            // called.
            string strUnit = string.IsNullOrEmpty(strMsec) ? string.Empty : GetBoundaryUnit(strMsec);
            TDataAdd(ref rTDataList, strUnitKey, strUnit);
            // Unit "2" shows the time in seconds by integer division, so "5000" becomes "5". Other
            // units keep the milliseconds as given.
            TDataAdd(ref rTDataList, strTimeKey, "2" == strUnit ? TryParseString(TryParseInt32(strMsec) / 1000) : strMsec);
        }
        #endregion
    }
}
