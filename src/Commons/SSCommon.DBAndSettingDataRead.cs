/*
 * Reads one terminal's settings, either from a SQLite table chosen by management number or from a
 * text file of KEY="value" lines. The results go into TerminalDataList or TerminalBaseDataList
 * objects, which hold raw lines in SettingList, bare keys in AllSettingList, and per-key entries
 * filled by the adder helpers. For database reads, a KEYNAME IN ('...') query is built from a
 * constant key list; GetSQLListKey maps a display key to that list. The base read keeps only
 * basic-information keys, while the file read skips those same keys and keeps the rest. All
 * readers share m_SkipSettingKey and g_ControlUpdateValue, which flag keys left out because a
 * comparison list lacked them.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Windows.Forms;
using SupportTool.ConfigFiles;
using System.Data.SQLite;
using SupportTool.Sql;

namespace SupportTool.Commons
{
    public static partial class SSCommon
    {
        #region データベース入力チェック関数
        #region public static bool IsDBDataMinimumRead(SQLiteConnection SqlConn, string strTermno, ref TerminalDataList rTDataList, string strDispKey, bool bRestore = false, TerminalDataList TDataListTemp = null)
        /// <summary>
        /// データベース最小読込関数
        /// 表示キーに対応するキーをデータベースから読み込み、設定値リストに格納する
        /// 1.設定値リスト・記録ファイルクリア
        /// 2.管理番号が設定されているかチェック
        /// 3.取得テーブル名取得
        /// 4.キー検索し、取得出来たかチェック
        /// </summary>
        /// <param name="SqlConn">データベース接続</param>
        /// <param name="strTermno">管理番号</param>
        /// <param name="rTDataList">端末固有設定値構造(Out)</param>
        /// <param name="strDispKey">キー表示</param>
        /// <param name="bRestore">リストア区分</param>
        /// <param name="TDataListTemp">control.value比較用リスト</param>
        /// <returns>正常：true、異常：false</returns>
        public static bool IsDBDataMinimumRead(
                      SQLiteConnection SqlConn,
                      string strTermno,
                      ref TerminalDataList rTDataList,
                      string strDispKey,
                      bool bRestore = false,
                      TerminalDataList TDataListTemp = null
                      )
        {
            // Stays false only on the early exit for a missing management number; every other exit
            // returns true or rethrows.
            bool bResult = false;

            try
            {
                int i;

                // The key list is cleared before the management number is checked, so even a
                // rejected call leaves AllSettingList empty. SettingList is cleared only once the
                // check passes.
                rTDataList.AllSettingList.Clear();

                // A null or empty management number is logged and returns false without touching
                // the database.
                if (string.IsNullOrEmpty(strTermno))
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::strTermno=[" + strTermno + "] Nothing");
                    return bResult;
                }
                // Cleared here so that the early true return below hands back an empty line list.
                rTDataList.SettingList.Clear();

                // These four display keys return true at once without any query, leaving both
                // lists empty. Because of this, GetSQLListKey's mapping of the same four keys to
                // TBListKey is never reached from this method.
                if (strDispKey == "BI_NODE_NO" || strDispKey == "BI_ADMIN_ID" || strDispKey == "BI_TIMEZONE_VER2" || strDispKey == "BI_SYSTEM_EXTEND_MODE")
                {
                    bResult = true;
                    return bResult;
                }

                // The table name comes from DBGetTable for this management number and is
                // concatenated straight into the SQL text.
                string strDBTable = DBGetTable(SqlConn, strTermno);
                // Opens the IN list with "('"; the loop below separates keys with "','" and the
                // closing "')" is appended after it.
                string sqlCommand = "SELECT KEYNAME, VALUE FROM " + strDBTable + " WHERE KEYNAME In ('";

                // Null means the display key has no case in GetSQLListKey.
                ReadOnlyCollection<string> LShowKey = GetSQLListKey(strDispKey);

                // With no key list, the partial query is replaced by an unfiltered SELECT, so
                // every row of the terminal's table is read.
                if (LShowKey == null)
                {
                    sqlCommand = "SELECT KEYNAME, VALUE FROM " + strDBTable;
                }
                else
                {
                    // Keys are inserted as they stand. For example, a list of A and B produces
                    // "... WHERE KEYNAME In ('A','B')".
                    for (i = 0; i < LShowKey.Count; i++)
                    {
                        if (i > 0)
                        {
                            sqlCommand += "','";
                        }
                            sqlCommand += LShowKey[i];
                    }
                    sqlCommand += "')";
                }
                // Passes the list by ref, together with the restore flag and the comparison list,
                // so the shared reader fills rTDataList from the query rows.
                DBReadAndKeySetting(SqlConn, strTermno, ref rTDataList, sqlCommand, bRestore, TDataListTemp);
                // Set to true whenever the shared read returns without throwing; its own outcome
                // is not inspected here.
                bResult = true;
            }
            catch (Exception Exp)
            {
                // Logs the exception with the method name and rethrows it, so callers see failures
                // as exceptions rather than a false result.
                WriteLog("Exception::SSCommon::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::" + Exp);
                throw;
            }

            return bResult;
        }
        #endregion
        #region public static ReadOnlyCollection<string> GetSQLListKey(string strDispKey)
        /// <summary>
        /// キー値パターンリスト取得関数
        /// </summary>
        /// <param name="strDispKey">キー表示</param>
        /// <returns>キー値パターンリスト</returns>
        public static ReadOnlyCollection<string> GetSQLListKey(string strDispKey)
        {
            // Stays null for any display key with no case below, including null, since a switch on
            // a null string matches no case. Callers read null as "no key filter".
            ReadOnlyCollection<string> IShowKeyList = null;

            try
            {
                // Matching is exact and case-sensitive against the full display key string.
                switch (strDispKey)
                {
                    // These four share TBListKey, the same list IsDBBaseDataAllRead uses for its
                    // query.
                    case "BI_NODE_NO":
                    case "BI_ADMIN_ID":
                    case "BI_TIMEZONE_VER2":
                    case "BI_SYSTEM_EXTEND_MODE":
                        IShowKeyList = SQLConst.TBListKey;
                        break;
                    case "NE_ADDRESS_SET_METHOD":
                        IShowKeyList = SQLConst.ListKey_ADDRESS_SET_METHOD;
                        break;
                    case "NE_IPV4_PRIMARY_DNS_ADDR_1":
                        IShowKeyList = SQLConst.ListKey_IPV4_PRIMARY_DNS_ADDR_1;
                        break;
                    case "NE_SIP_SIGNALING_PORT":
                        IShowKeyList = SQLConst.ListKey_SIP_SIGNALING_PORT;
                        break;
                    case "NE_IPV4_PRIMARY_SIP_ADDR":
                        IShowKeyList = SQLConst.ListKey_IPV4_PRIMARY_SIP_ADDR;
                        break;
                    case "NE_MCAST_IPV4_ADDR_1":
                        IShowKeyList = SQLConst.ListKey_MCAST_IPV4_ADDR_1;
                        break;
                    case "NE_VIDEO_1_ENCODER":
                        IShowKeyList = SQLConst.ListKey_VIDEO_1_ENCODER;
                        break;
                    case "NE_AUDIO_ENCODER":
                        IShowKeyList = SQLConst.ListKey_AUDIO_ENCODER;
                        break;
                    case "NE_AUDIO_TOS_VALUE":
                        IShowKeyList = SQLConst.ListKey_AUDIO_TOS_VALUE;
                        break;
                    case "NE_NTP_USE_FLAG":
                        IShowKeyList = SQLConst.ListKey_NTP_USE_FLAG;
                        break;
                    case "SI_ADDRESS_BOOK":
                        IShowKeyList = SQLConst.ListKey_ADDRESS_BOOK;
                        break;
                    case "SI_OTHER_PRODUCT_BOOK":
                        IShowKeyList = SQLConst.ListKey_OTHER_PRODUCT_BOOK;
                        break;
                    case "SI_CALL_GROUP_INFO":
                        IShowKeyList = SQLConst.ListKey_CALL_GROUP_INFO;
                        break;
                    case "SI_USR_SOUND_SET_NO":
                        IShowKeyList = SQLConst.ListKey_USR_SOUND_SET_NO;
                        break;
                    case "CA_CALLBTN_FUNC":
                        IShowKeyList = SQLConst.ListKey_CALLBTN_FUNC;
                        break;
                    case "CA_TOF_SENSOR_FUNC":
                        IShowKeyList = SQLConst.ListKey_TOF_SENSOR_FUNC;
                        break;
                    case "CA_DP_CONTACT_GROUP01_VER3":
                        IShowKeyList = SQLConst.ListKey_DP_CONTACT_GROUP01_VER3;
                        break;
                    case "CA_RING_CONF_TONE":
                        IShowKeyList = SQLConst.ListKey_RING_CONF_TONE;
                        break;
                    case "CA_AUTO_ANSWER":
                        IShowKeyList = SQLConst.ListKey_AUTO_ANSWER;
                        break;
                    case "CU_CONTACT_INPUT_1_NAME":
                        IShowKeyList = SQLConst.ListKey_CONTACT_INPUT_1_NAME;
                        break;
                    case "CU_CONTACT_OUTPUT_1_NAME":
                        IShowKeyList = SQLConst.ListKey_CU_CONTACT_OUTPUT_1_NAME;
                        break;
                    case "PA_PAGING_MAX":
                        IShowKeyList = SQLConst.ListKey_PA_PAGING_MAX;
                        break;
                    case "PA_ALL_PAGING_DST":
                        IShowKeyList = SQLConst.ListKey_PA_ALL_PAGING_DST;
                        break;
                    case "PA_CONTACT_INPUT1_DST_TARGET":
                        IShowKeyList = SQLConst.ListKey_PA_CONTACT_INPUT1_DST_TARGET;
                        break;
                    case "FU_PAGING_MAX":
                        IShowKeyList = SQLConst.ListKey_PAGING_MAX;
                        break;
                    case "FU_UNLOCK_SOUND":
                        IShowKeyList = SQLConst.ListKey_UNLOCK_SOUND;
                        break;
                    case "FU_NW_CAMERA_REPORT_TONE_COUNT":
                        IShowKeyList = SQLConst.ListKey_NW_CAMERA_REPORT_TONE_COUNT;
                        break;
                    case "FU_TOILET_NOTICE_1_NAME":
                        IShowKeyList = SQLConst.ListKey_TOILET_NOTICE_1_NAME;
                        break;
                    case "FU_SMTP_SERVER_NAME":
                        IShowKeyList = SQLConst.ListKey_SMTP_SERVER_NAME;
                        break;
                    case "FU_USE_CGI":
                        IShowKeyList = SQLConst.ListKey_USE_CGI;
                        break;
                    case "FU_USE_SIF":
                        IShowKeyList = SQLConst.ListKey_USE_SIF;
                        break;
                    case "FU_REC_MODE":
                        IShowKeyList = SQLConst.ListKey_REC_MODE;
                        break;
                    case "FU_LOCATION_MESSAGE_TALK_NO":
                        IShowKeyList = SQLConst.ListKey_LOCATION_MESSAGE_TALK_NO;
                        break;
                    case "FU_CHIME_WEEKLY_SCHED_SUN":
                        IShowKeyList = SQLConst.ListKey_CHIME_WEEKLY_SCHED_SUN;
                        break;
                    case "FU_HTTPS_SERVER_CERTIFICATE_NAME":
                        IShowKeyList = SQLConst.ListKey_HTTPS_SERVER_CERTIFICATE_NAME;
                        break;
                    // The case string contains a dot even though the constant's name drops it; the
                    // display key must carry the dot to match.
                    case "FU_SECURITY_IEEE802.1X":
                        IShowKeyList = SQLConst.ListKey_SECURITY_IEEE8021X;
                        break;
                    case "FU_SCREEN_MODE":
                        IShowKeyList = SQLConst.ListKey_SCREEN_MODE;
                        break;
                    case "FU_TOILET_CONNECTED_CHANNEL":
                        IShowKeyList = SQLConst.ListKey_TOILET_CONNECTED;
                        break;
                    case "TS_ABSENCE_TRANSFER":
                        IShowKeyList = SQLConst.ListKey_ABSENCE_TRANSFER;
                        break;
                    case "TS_DELAY_TRANSFER":
                        IShowKeyList = SQLConst.ListKey_DELAY_TRANSFER;
                        break;
                    case "TS_CALL_REPORT_TRANSFER":
                        IShowKeyList = SQLConst.ListKey_CALL_REPORT_TRANSFER;
                        break;
                    case "TS_PERMISSION_LOCK":
                        IShowKeyList = SQLConst.ListKey_PERMISSION_LOCK;
                        break;
                    case "DS_SPEEDDIAL_BTN_1_MODE":
                        IShowKeyList = SQLConst.ListKey_SPEEDDIAL_BTN_1_MODE;
                        break;
                    case "DS_PRIVACY_SETTING":
                        IShowKeyList = SQLConst.ListKey_PRIVACY_SETTING;
                        break;
                    case "DS_SND_SOUND_VOLUME":
                        IShowKeyList = SQLConst.ListKey_SND_SOUND_VOLUME;
                        break;
                    case "DS_MAX_CALL_TIME":
                        IShowKeyList = SQLConst.ListKey_MAX_CALL_TIME;
                        break;
                    case "DS_MAX_MONITOR_TIME":
                        IShowKeyList = SQLConst.ListKey_MAX_MONITOR_TIME;
                        break;
                    case "DS_LCD_BRIGHTNESS":
                        IShowKeyList = SQLConst.ListKey_LCD_BRIGHTNESS;
                        break;
                    case "DS_BACKLIGHT_COMPENSATION":
                        IShowKeyList = SQLConst.ListKey_BACKLIGHT_COMPENSATION;
                        break;
                    case "DS_UNLOCK_OPERATION_GROUP1":
                        IShowKeyList = SQLConst.ListKey_UNLOCK_OPERATION_GROUP1;
                        break;
                    case "DS_AUTO_LINE_SUPERVISION_INTERVAL":
                        IShowKeyList = SQLConst.ListKey_AUTO_LINE_SUPERVISION_INTERVAL;
                        break;
                    case "ME_IPV4_SYSLOG_ADDR":
                        IShowKeyList = SQLConst.ListKey_IPV4_SYSLOG_ADDR;
                        break;
                }
            }
            catch (Exception Exp)
            {
                // Logs and rethrows. The switch itself only assigns references, so this path
                // mainly covers failures while reading the constant lists.
                WriteLog("Exception::SSCommon::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::" + Exp);
                throw;
            }

            // Returns the shared constant collection itself. It is read-only, so callers cannot
            // change it through this reference.
            return IShowKeyList;
        }
        #endregion
        #region public static bool IsDBBaseDataAllRead (SQLiteConnection SqlConn, string strTermno, ref TerminalBaseDataList rTBDataList)
        /// <summary>
        /// DBベースデータ全読込関数
        /// 1.各情報リスト、各格納領域のクリア
        /// 2.管理番号が設定されているかチェック
        /// 3.基本情報テーブルから(SQLからTBList参照)、読み込む
        /// ３－１．基本設定値（記録内容）読込
        /// ３－２．レコード内容なしは次へ
        /// ３－３．基本設定テーブル項目別振分情報読込
        /// ３－３－１．共通端末固有キー処理
        /// ３－３－２．基本端末個別設定テーブル項目読込設定値
        /// 4.取得が出来たかチェック
        /// </summary>
        /// <param name="SqlConn">データベース接続</param>
        /// <param name="strTermno">管理番号</param>
        /// <param name="rTBDataList">端末固有設定値構造(Out)</param>
        /// <param name="TermReadFlg">True：全リストクリア、False：クリアしない</param>
        /// <param name="TBDataListTemp">control.value比較用リスト</param>
        /// <returns>正常：true、異常：false</returns>
        public static bool IsDBBaseDataAllRead(
                               SQLiteConnection SqlConn, string strTermno,
                               ref TerminalBaseDataList rTBDataList,
                               bool TermReadFlg,
                               TerminalBaseDataList TBDataListTemp = null
                               )
        {
            // False only when the management number is missing; otherwise true or an exception.
            bool bResult = false;

            try
            {
                int i;
                int j;
                string strKey = string.Empty;
                string strVal = string.Empty;
                string strLine = string.Empty;
                bool blnFindFlg = false;

                // Reset before any check, so a call that fails early also leaves the skip flag
                // false.
                m_SkipSettingKey = false;

                // A null or empty management number is logged and returns false before any list is
                // cleared.
                if (string.IsNullOrEmpty(strTermno))
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::strTermno=[" + strTermno + "] Nothing");
                    return bResult;
                }

                // When TermReadFlg is false, keys collected by earlier calls stay in
                // AllSettingList; the Contains check below stops them being duplicated.
                if (TermReadFlg)
                {
                    rTBDataList.AllSettingList.Clear();    // クリアする時
                }

                // The line list is always rebuilt from scratch, unlike the key list.
                rTBDataList.SettingList.Clear();

                string strDBTable = DBGetTable(SqlConn, strTermno);
                string sqlCommand = "SELECT KEYNAME, VALUE FROM " + strDBTable + " WHERE KEYNAME In ('";

                // Builds the same IN list as the minimum read, but always from TBListKey. For
                // example, keys X and Y give "In ('X','Y')".
                for (i = 0; i < SQLConst.TBListKey.Count; i++)
                {
                    if (i > 0)
                    {
                        sqlCommand += "','";
                    }

                    sqlCommand += SQLConst.TBListKey[i];
                }

                sqlCommand += "')";

                // Each returned row carries a Keyname and a Value; the loop below walks them in
                // the order returned.
                List<DBTerminalData> DBReadList = SQLCommon.ListTerminalDataRead(SqlConn, sqlCommand);

                for (j = 0; j < DBReadList.Count; j++)
                {
                    strKey = DBReadList[j].Keyname;
                    strVal = DBReadList[j].Value;
                    // The line form matches the settings file format. For example, key BI_LOCATION
                    // with value Hall gives BI_LOCATION="Hall".
                    strLine = strKey + "=\"" + strVal + "\"";

                    // In the switch below, true means the row is either handed to TBDataAdd or
                    // dropped. False sends it to the SettingList/AllSettingList path after the
                    // switch.
                    blnFindFlg = false;

                    switch (strKey)
                    {
                        // The stored database value is replaced by the application's language
                        // setting. "1" becomes 日本語, and any other value is copied as is. The line
                        // is rebuilt so that SettingList holds the replaced value.
                        case "BI_LANGUAGE":
                            if (MainDataList.SupportData.Language == "1")
                            {
                                strVal = "日本語";
                            }
                            else
                            {
                                strVal = MainDataList.SupportData.Language;
                            }
                            strLine = strKey + "=\"" + strVal + "\"";
                            break;
                        case "BI_LANGUAGE_VER2":
                            // Unlike BI_LANGUAGE, the language setting is copied with no mapping.
                            strVal = MainDataList.SupportData.Language;
                            strLine = strKey + "=\"" + strVal + "\"";
                            break;
                        case "BI_SYSTEM_EXTEND_MODE":
                            // The database value is ignored: "1" when IsExistExtendMode returns
                            // true, otherwise "2".
                            if (IsExistExtendMode())
                            {
                                strVal = "1";
                            }
                            else
                            {
                                strVal = "2";
                            }
                            strLine = strKey + "=\"" + strVal + "\"";
                            break;
                        // These network keys go only to TBDataAdd. With the flag set, they never
                        // reach SettingList or AllSettingList.
                        case "NE_IPV4_SRC_ADDR":                             //共通端末固有キー処理        
                        case "NE_IPV6_SRC_ADDR":
                        case "NE_IP_VERSION":
                        case "NE_HOST_NAME":
                        case "NE_ADDRESS_SET_METHOD":
                        case "NE_IPV4_PRIMARY_SIP_ADDR":
                        case "NE_IPV6_PRIMARY_SIP_ADDR":
                            TBDataAdd(ref rTBDataList, strKey, strVal);
                            blnFindFlg = true;
                            break;
                        // 画面情報表示用
                        case "CONS_NUMBER":                                  // 管理番号
                        // These screen-state keys take the same TBDataAdd-only route as the
                        // network keys above.
                        case "CONS_SELECT":                                  // 設定値[Select]
                        case "EDIT_ROW":                                     // 行
                        case "ROW_STATUS":                                   // 状態
                        case "BEFORE_EDIT_NODE":                             // 編集ノード設定値
                        case "SoundDirectory":                               // サウンドストアディレクトリ
                        case "LoadDirectory":                                // 読込ディレクトリ
                            TBDataAdd(ref rTBDataList, strKey, strVal);
                            blnFindFlg = true;
                            break;
                        // 基本設定値リストに追加する項目
                        case "BI_NODE_NO":                                   // ノード番号
                            // Each basic-information case below just breaks, leaving the flag
                            // false so the row reaches the base lists. Listing a key here is what
                            // lets it in.
                            break;
                        case "BI_DEVICE_NAME":                               // 機器名称
                            break;
                        case "BI_DEVICE_PRONUNCIATION_NAME":                 // 機器名称（読み）
                            break;
                        case "BI_LOCATION":                                  // 設置場所
                            break;
                        case "BI_DEVICE_TYPE":                               // 機器種別
                            break;
                        case "BI_ADMIN_ID":                                  // 管理者ＩＤ
                            break;
                        case "BI_ADMIN_PASS":                                // 管理者パスワード
                            break;
                        case "BI_COMMUNICATION_MEMO_A":                      // 通報メモ
                            break;
                        case "BI_COMMUNICATION_MEMO_B":                      // お知らせメモ
                            break;
                        case "BI_USER_ID":                                   // ユーザーＩＤ
                            break;
                        case "BI_USER_PASS":                                 // ユーザーパスワード
                            break;
                        case "BI_ONVIF_ID":                                  // ONVIF ユーザーID
                            break;
                        case "BI_ONVIF_PASS":                                // ONVIF ユーザーパスワード
                            break;
                        case "BI_RTSP_ID":                                   // RTSP ユーザーID
                            break;
                        case "BI_RTSP_PASS":                                 // RTSP ユーザーパスワード
                            break;
                        case "BI_DATETIME":                                  // 日時
                            break;
                        case "BI_NTP_USE_FLAG":                              // NTP利用
                            break;
                        case "BI_TIMEZONE":                                  // タイムゾーン
                            break;
                        case "BI_TIMEZONE_VER2":                             // タイムゾーン
                            break;
                        case "BI_SUMMERTIME_FLAG":                           // サマータイム利用
                        case "BI_SET_FROM_SUPPORTSOFT":                      // サポートソフトから渡された値有無
                        case "BI_ASSOCIATION_KEY":                           // 連携用キー
                            break;
                        default:
                            // Any key not listed above is dropped. Only the listed BI_ keys,
                            // including the language and extend-mode keys rewritten above, reach
                            // the base lists.
                            blnFindFlg = true;
                            break;
                    }
                    // Reached only for keys whose case left the flag false.
                    if (blnFindFlg == false)
                    {
                        // control.valueに存在しないキーは出力しない
                        if (TBDataListTemp != null && !TBDataListTemp.AllSettingList.Contains(strKey))
                        {
                            // When a comparison list is given and lacks the key, nothing is added;
                            // both flags are raised so the caller can tell a key was left out.
                            // With a null comparison list, every such key is kept.
                            g_ControlUpdateValue = true;
                            m_SkipSettingKey = true;
                        }
                        else
                        {
                            // The whole line is compared, so two rows with the same key but
                            // different values would both be kept as separate lines.
                            if (!rTBDataList.SettingList.Contains(strLine)) // 存在しない場合は、
                            {
                                rTBDataList.SettingList.Add(strLine);        // 比較Listに記録内容追加
                            }
                            if (!rTBDataList.AllSettingList.Contains(strKey))  // 存在しない場合は、
                            {
                                rTBDataList.AllSettingList.Add(strKey);        // 比較Listに記録内容追加
                            }
                            // The value passed is the possibly rewritten one, for example 日本語
                            // rather than "1" for BI_LANGUAGE.
                            IsSettingBaseDataAdd(ref rTBDataList, strKey, strVal); // 読込み結果は情報群表示区分のリストに追加
                        }
                    }
                }
                // True even when the query returns no rows.
                bResult = true;
            }
            catch (Exception Exp)
            {
                WriteLog("Exception::SSCommon::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::" + Exp);
                throw;
            }
            return bResult;
        }
        #endregion
        #endregion

        #region 単一機器設定ファイル入力チェック関数
        #region public static bool IsSettingDataRead(string tstrFullPath, ref TerminalDataList rTDataList, ref string[] strReades, bool bTermReadFlg, bool bRestore = false)
        /// <summary>
        /// 端末固有設定情報(一時格納領域)をクリア、全データを読込み、データセットします。
        /// </summary>
        /// <param name="tstrFullPath">ファイルパスフルパス名</param>
        /// <param name="rTDataList">端末固有設定値構造(Out)</param>
        /// <param name="strReades">設定値文字列配列(Out)</param>
        /// <param name="bRestore">True：リストア、False：通常</param>
        /// <param name="bTermReadFlg">True：データ読込許可、False：データ読込禁止</param>
        /// <param name="TDataListTemp">control.value比較用リスト</param>
        /// <returns>正常：true、異常：false</returns>
        public static bool IsSettingDataRead(string tstrFullPath, ref TerminalDataList rTDataList, ref string[] strReades, bool bTermReadFlg, bool bRestore = false, TerminalDataList TDataListTemp = null)
        {
            // Holds whatever IsSettingDataAllRead returns.
            bool bResult = false;    // 戻値用

            try
            {
                // Resets the settings structure before the full read, so values from an earlier
                // terminal cannot carry into this one.
                SettingDataInit(ref rTDataList);     // 設定ファイル設定値クリア
                // bTermReadFlg decides whether the file is read from disk or strReades is used as
                // the caller passed it; see IsSettingDataAllRead.
                bResult = IsSettingDataAllRead(tstrFullPath, ref rTDataList, ref strReades, bTermReadFlg, bRestore, TDataListTemp);
            }
            catch (Exception)
            {
                // Rethrows unchanged; all logging is left to the called reader.
                throw;
            }
            return bResult;
        }
        #endregion
        #region public static bool IsSettingBaseDataRead(string tstrFullPath, ref TerminalBaseDataList rTBDataList, ref string[] strReades, bool TermReadFlg)
        /// <summary>
        /// 基本設定ファイルデータ読込み処理関数
        /// 変数クリア後に管理者が保持する情報を復元しデータ読込みを行う
        /// </summary>
        /// <param name="tstrFullPath">ファイルパスフルパス名</param>
        /// <param name="rTBDataList">端末固有設定値構造(Out)</param>
        /// <param name="TermReadFlg">True：データ読込許可、False：データ読込禁止</param>
        /// <returns>正常：true、異常：false</returns>
        public static bool IsSettingBaseDataRead(string tstrFullPath, ref TerminalBaseDataList rTBDataList, ref string[] strReades, bool TermReadFlg)
        {
            bool bResult = false;  // 戻値用

            try
            {
                // These three entries are read before AllClear, because AllClear would otherwise
                // discard them.
                string strCons = TBDataListRead(rTBDataList, "CONS_NUMBER");
                string strIniDir = TBDataListRead(rTBDataList, "LoadDirectory");
                string strNodeID = TBDataListRead(rTBDataList, "BI_NODE_NO");
                // Wipes every list in the structure; only the three values saved above survive
                // into the new read.
                rTBDataList.AllClear();   //  rTBDataListインスタンスコンストラクタ,変数のリストを初期化

                // 初期設定ファイルで管理者が渡す標準値を保持
                TBDataAdd(ref rTBDataList, "CONS_NUMBER", strCons);
                TBDataAdd(ref rTBDataList, "LoadDirectory", strIniDir);
                // The three saved values are added back in the same order they were read, before
                // the file is parsed.
                TBDataAdd(ref rTBDataList, "BI_NODE_NO", strNodeID);

                // Passes null as the last argument, so no comparison list is supplied for this
                // read.
                bResult = IsSettingBaseDataAllRead(tstrFullPath, ref rTBDataList, ref strReades, TermReadFlg, null);
            }
            catch (Exception)
            {
                throw;
            }
            return bResult;
        }
        #endregion
        #region public static bool IsSettingDataAllRead(string tstrFullPath, ref TerminalDataList rTDataList, ref string[] strReades, bool bTermReadFlg, bool bRestore = false)
        /// <summary>
        /// 出力設定ファイル全データ読込関数
        /// 1.基本情報の名称や読み方をrTDataListに格納
        /// 2.ファイルの開封
        /// 3.指定したファイルから１行ずつ読み込む
        /// 3－１．基本設定値（記録内容）読込
        /// 3－２．レコード内容なしは次へ
        /// 3－３．基本設定ファイル項目別振分情報読込
        /// 3－３－１．共通端末固有キー処理
        /// 3－３－２．基本ファイル個別設定ファイル項目読込設定値
        /// 4.取得が出来たかチェック
        /// </summary>
        /// <param name="tstrFullPath">ファイルパスフルパス名</param>
        /// <param name="rTDataList">端末固有設定値構造(Out)</param>
        /// <param name="strReades">設定値文字列配列(Out)</param>
        /// <param name="bTermReadFlg">True：データ読込許可、False：データ読込禁止</param>
        /// <param name="bRestore">True：リストア、False：通常</param>
        /// <param name="TDataListTemp">control.value比較用リスト</param>
        /// <returns>正常：true、異常：false</returns>
        public static bool IsSettingDataAllRead(
                               string tstrFullPath,
                               ref TerminalDataList rTDataList,
                               ref string[] strReades,
                               bool bTermReadFlg,
                               bool bRestore = false,
                               TerminalDataList TDataListTemp = null
                               )
        {
            // Becomes true when the file exists, then is finally decided by whether
            // BI_SET_FROM_SUPPORTSOFT was seen.
            bool bResult = false;    // 戻値用
            int i;
            string strKey = string.Empty;
            string strVal = string.Empty;
            // Holds the most recent BI_DEVICE_TYPE value. Keys that appear before that line in the
            // file are added with an empty device type, so line order matters.
            string strDevType = string.Empty;
            // Shared across all calls to IsSettingDataAdd in one read through its ref parameter.
            int intCount = 0;
            // Records whether BI_SET_FROM_SUPPORTSOFT appeared; it decides the final result.
            bool blnFlg = false;

            try
            {
                //control.valueにキーは存在しない場合、書き込まない
                m_SkipSettingKey = false;

                // When true, the key list is cleared and the file is read from disk into
                // strReades. When false, the key list is kept and the caller's strReades must
                // already hold the lines.
                if (bTermReadFlg)
                {
                    rTDataList.AllSettingList.Clear();    // クリアする時
                    // ファイルをオープン
                    bResult = File.Exists(tstrFullPath);
                    // A missing file is logged, reported in a message box with the path put in
                    // place of [ReplaceString], and returns false.
                    if (false == bResult)
                    {
                        WriteLog("Error::SSCommon::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::FileNotFound=[" + tstrFullPath + "]");
                        MessageError(MessageCommon.MsgErrFileNotFound.Replace("[ReplaceString]", tstrFullPath));
                        return bResult;
                    }
                    // Replaces the caller's array through the ref parameter, so the caller keeps
                    // the lines for later calls made with the flag false.
                    strReades = File.ReadAllLines(tstrFullPath, g_FileFormatEncoding);      // 指定したファイルを開き、行単位でReadさせる
                }
                // Always cleared, so SettingList reflects only this pass over the lines.
                rTDataList.SettingList.Clear();

                for (i = 0; i < strReades.Length; i++)                                      // ファイルの最終行まで読込
                {
                    // Skips empty lines and lines whose first character is '#'. A line of spaces
                    // is not skipped and goes to the key/value split.
                    if (!string.IsNullOrEmpty(strReades[i]) && !strReades[i].Substring(0, 1).Equals("#"))  // 空行・コメントの場合は、読み直し
                    {
                        SubStringKeyValue(strReades[i], ref strKey, ref strVal);               // keyとvalueを格納
                        // Lines that yield no key are ignored.
                        if (!string.IsNullOrEmpty(strKey))
                        {
                            switch (strKey)
                            {
                                // 基本設定ファイルの管理項目であり、端末固有設定ファイルには記録しません。
                                case "BI_NODE_NO":               // ノード番号
                                    break;
                                case "BI_DEVICE_NAME":           // 機器名称
                                    break;
                                case "BI_DEVICE_PRONUNCIATION_NAME": // 機器名称（読み）
                                    break;
                                case "BI_LOCATION":              // 設置場所
                                    break;
                                case "BI_ADMIN_ID":              // 管理者ＩＤ
                                    break;
                                case "BI_ADMIN_PASS":            // 管理者パスワード
                                    break;
                                case "BI_COMMUNICATION_MEMO_A":  // 通報メモ
                                    break;
                                case "BI_COMMUNICATION_MEMO_B":  // お知らせメモ
                                    break;
                                case "BI_USER_ID":              // ユーザーＩＤ
                                    break;
                                case "BI_USER_PASS":              // ユーザーパスワード
                                    break;
                                case "BI_ONVIF_ID":              // ONVIF ユーザーID
                                    break;
                                case "BI_ONVIF_PASS":              // ONVIF ユーザーパスワード
                                    break;
                                case "BI_RTSP_ID":              // RTSP ユーザーID
                                    break;
                                case "BI_RTSP_PASS":              // RTSP ユーザーパスワード
                                    break;
                                case "BI_LANGUAGE":              // 言語
                                case "BI_LANGUAGE_VER2":         // 言語
                                case "BI_DATETIME":              // 日時
                                case "BI_NTP_USE_FLAG":          // NTP利用
                                case "BI_TIMEZONE":              // タイムゾーン
                                case "BI_TIMEZONE_VER2":         // タイムゾーン
                                case "BI_SUMMERTIME_FLAG":       // サマータイム利用
                                case "BI_SYSTEM_EXTEND_MODE":    // システム拡張モード
                                case "BI_ASSOCIATION_KEY":       // 連携用キー
                                    break;
                                case "BI_SET_FROM_SUPPORTSOFT":  // サポートソフトから渡された値有無
                                    // Any value counts; only the key's presence is checked. A file
                                    // without this key still fills the lists but returns false.
                                    blnFlg = true;
                                    break;
                                // 機器種別読込値を保存
                                case "BI_DEVICE_TYPE":           // 機器種別
                                    // Not recorded as a setting, only kept to pass with every
                                    // later key.
                                    strDevType = strVal;
                                    break;
                                default:
                                    // control.valueに存在しないキーは出力しない
                                    if (TDataListTemp != null && !TDataListTemp.AllSettingList.Contains(strKey))
                                    {
                                        // A key missing from a supplied comparison list is not
                                        // recorded; both flags are raised for the caller instead.
                                        g_ControlUpdateValue = true;
                                        m_SkipSettingKey = true;
                                    }
                                    else
                                    {
                                        // Stores the raw file line exactly as read, including
                                        // spacing, rather than a rebuilt KEY="value" string.
                                        if (!rTDataList.SettingList.Contains(strReades[i])) // 存在しない場合は、
                                        {
                                            rTDataList.SettingList.Add(strReades[i]);        // 比較Listに記録内容追加
                                        }
                                        if (!rTDataList.AllSettingList.Contains(strKey))  // 存在しない場合は、
                                        {
                                            rTDataList.AllSettingList.Add(strKey);        // 比較Listに記録内容追加
                                        }
                                        // Passes the current device type, the read flag, the
                                        // shared counter and the restore flag to the adder.
                                        IsSettingDataAdd(ref rTDataList, strKey, strVal, strDevType, bTermReadFlg, ref intCount, bRestore);  // 読込み結果は情報群表示区分のリストに追加
                                    }
                                    break;
                            }
                        }
                    }
                }

                // For example, a file whose lines all parse but never contain
                // BI_SET_FROM_SUPPORTSOFT leaves the lists filled, logs an error and returns
                // false.
                if (blnFlg == true)
                {
                    bResult = true;
                }
                else
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::strKey=[BI_SET_FROM_SUPPORTSOFT] Nothing");
                    bResult = false;
                }
            }
            catch (Exception Exp)
            {
                // Logs and rethrows, so file or parse failures reach the caller as exceptions; the
                // false return is only for a missing file or missing marker key.
                WriteLog("Exception::SSCommon::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::" + Exp);
                throw;
            }

            return bResult;
        }
        #endregion
        #endregion
    }
}
