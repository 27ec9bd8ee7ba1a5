/*
 * Loads per-terminal settings from a SQLite database into dictionaries, and reads and writes
 * key/value entries in in-memory terminal data lists. Each DB reader picks the table with
 * DBGetTable, selects VALUE rows for one KEYNAME, splits each row with SubStringData, and passes a
 * first field starting with "Tbl" through DBGetNodeNo before storing the row. The add helpers
 * update an existing key or insert a new one, and record each newly inserted key once in
 * AllSettingList. The base-list read helpers turn a value made only of "&&&" delimiters into an
 * empty string. GetTerminalNodeNo and ExtractionSameKey do lookups over the shared
 * ConfigFiles.MainDataList and over fixed key-name families.
 */
namespace SupportTool.Commons
{
    using System;
    using System.Collections.Generic;
    using System.Data.SQLite;
    using System.Management;
    using System.Linq;
    using System.Windows.Forms;
    using C1.Win.C1FlexGrid;
    using Renci.SshNet;

    public static partial class SSCommon
    {
        /// <summary>着信音設定情報取得処理（DB）</summary>
        /// <param name="SqlConn">DBオブジェクト</param>
        /// <param name="strTermNo">端末番号</param>
        /// <param name="dicRingToneKind">取得結果</param>
        public static void DBRingToneKindDataRead(SQLiteConnection SqlConn, string strTermNo, ref Dictionary<string, string> dicRingToneKind)
        {
            // Every catch block in these methods rethrows with a bare throw, so callers get the
            // original exception and stack trace.
            try
            {
                // For release type IX the method returns before any query, leaving dicRingToneKind
                // exactly as passed. The TerminalBaseList indexer throws KeyNotFoundException when
                // strTermNo is not a registered terminal.
                if (ChkReleaseType(ConfigFiles.MainDataList.TerminalBaseList[strTermNo]).Equals(ConfigFiles.TerminalBaseDataList.enumReleaseType.IX.ToString()))
                {
                    //IXの場合、所属するDBに対して着信音設定情報（CA_RING_TONE_KIND）が存在しないため処理を抜ける
                    return;
                }

                string strSQL = string.Empty;
                List<string> aryReadDataList = null;
                List<string> aryParts = null;

                string strNodeTermNo = string.Empty;
                string strData = string.Empty;

                // DBGetTable picks the table for this terminal, and the query returns one VALUE
                // string per matching row.
                string strTableName = DBGetTable(SqlConn, strTermNo);
                strSQL = "SELECT VALUE FROM " + strTableName + " WHERE KEYNAME='CA_RING_TONE_KIND'";
                aryReadDataList = Sql.SQLCommon.ListSingleRead(SqlConn, strSQL);

                // Each row becomes at most one dictionary entry. Rows that split into fewer than
                // two parts are skipped.
                for (int i = 0; i < aryReadDataList.Count; i++)
                {
                    // Part 0 of the split row becomes the dictionary key and the remaining parts
                    // form the stored value.
                    aryParts = SubStringData(aryReadDataList[i]);
                    aryParts = SubStringData(aryReadDataList[i]);
                    if (2 <= aryParts.Count)
                    {
                        strNodeTermNo = GetArrayItem(aryParts, 0);
                        // A key starting with "Tbl" is replaced by what DBGetNodeNo returns for
                        // it, so rows are keyed by that result rather than by the raw text.
                        if (strNodeTermNo.StartsWith("Tbl"))
                        {
                            strNodeTermNo = DBGetNodeNo(SqlConn, strNodeTermNo);
                        }

                        // All parts from index 1 onward are joined back with "&&&". For example,
                        // parts ["5","A","B","C"] give key "5" and value "A&&&B&&&C".
                        strData = GetArrayItem(aryParts, 1);
                        for (int j = 2; j < aryParts.Count; j++)
                        {
                            strData += "&&&" + aryParts[j];
                        }
                        // DicStrAdd ignores an empty key and overwrites an existing one, so a
                        // later row for the same node replaces an earlier one. This method does
                        // not create dicRingToneKind, so it must be non-null once a row qualifies.
                        DicStrAdd(ref dicRingToneKind, strNodeTermNo, strData);
                    }
                }
            }

            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>非常時開錠設定情報取得処理（DB）</summary>
        /// <param name="SqlConn">DBオブジェクト</param>
        /// <param name="strTermNo">端末番号</param>
        /// <param name="dicUnlockSet">取得結果</param>
        public static void DBUnlockDataRead(SQLiteConnection SqlConn, string strTermNo, ref Dictionary<string, string> dicUnlockSet)
        {
            try
            {
                // A null dictionary is replaced with a new one, which reaches the caller through
                // the ref parameter.
                if (dicUnlockSet == null)
                {
                    dicUnlockSet = new Dictionary<string, string>();
                }

                string strSQL = string.Empty;
                string strTableName = DBGetTable(SqlConn, strTermNo);
                strSQL = "SELECT VALUE FROM " + strTableName + " WHERE KEYNAME='FU_IP_UNLOCK_SET'";
                List<string> aryReadDataList = Sql.SQLCommon.ListSingleRead(SqlConn, strSQL);
                List<string> aryParts = null;

                for (int i = 0; i < aryReadDataList.Count; i++)
                {
                    aryParts = SubStringData(aryReadDataList[i]);
                    // Only rows with at least two parts are stored. The value is always parts 1
                    // and 2 joined with "&&&", so ["3","1","0"] gives key "3" and value "1&&&0",
                    // and any further parts are dropped.
                    if (1 < aryParts.Count)
                    {
                        string strNodeTermNo = GetArrayItem(aryParts, 0);
                        if (strNodeTermNo.StartsWith("Tbl"))
                        {
                            strNodeTermNo = DBGetNodeNo(SqlConn, strNodeTermNo);
                        }

                        string strData = GetArrayItem(aryParts, 1) + "&&&" + GetArrayItem(aryParts, 2);
                        DicStrAdd(ref dicUnlockSet, strNodeTermNo, strData);
                    }
                }
            }

            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>多重通話対策設定情報取得処理（DB）</summary>
        /// <param name="SqlConn">DBオブジェクト</param>
        /// <param name="strTermNo">端末番号</param>
        /// <param name="dicInterLock">取得結果</param>
        public static void DBInterLockDataRead(SQLiteConnection SqlConn, string strTermNo, ref Dictionary<int, List<string>> dicInterLock)
        {
            try
            {
                if (dicInterLock == null)
                {
                    dicInterLock = new Dictionary<int, List<string>>();
                }

                bool blIXFlag = false;
                string strInterLockReleaseTypeName = string.Empty;
                // Unlike the ring-tone reader, IX terminals are not skipped here; the release type
                // only decides which KEYNAME is queried.
                if (ChkReleaseType(ConfigFiles.MainDataList.TerminalBaseList[strTermNo]).Equals(ConfigFiles.TerminalBaseDataList.enumReleaseType.IX.ToString()))
                {
                    blIXFlag = true;
                    strInterLockReleaseTypeName = "FU_NW_CAMERA_INTERLOCK";
                }
                else
                {
                    strInterLockReleaseTypeName = "FU_NW_CAMERA_INTERLOCK_VER3";
                }

                string strSQL = string.Empty;
                string strTableName = DBGetTable(SqlConn, strTermNo);

                strSQL = "SELECT VALUE FROM " + strTableName + " WHERE KEYNAME='" + strInterLockReleaseTypeName + "'";
                List<string> aryReadDataList = Sql.SQLCommon.ListSingleRead(SqlConn, strSQL);
                List<string> aryParts = null;

                for (int i = 0; i < aryReadDataList.Count; i++)
                {
                    aryParts = SubStringData(aryReadDataList[i]);
                    // Any non-empty split row is stored whole, as the list that SubStringData
                    // returned.
                    if (0 < aryParts.Count)
                    {
                        // Only non-IX rows have field 6 passed through DBGetNodeNo; it is replaced
                        // in place within the stored list when it starts with "Tbl".
                        if (!blIXFlag)
                        {
                            if (GetArrayItem(aryParts, 6).StartsWith("Tbl"))
                            {
                                aryParts[6] = DBGetNodeNo(SqlConn, GetArrayItem(aryParts, 6));
                            }
                        }
                        // The key is the dictionary's current Count, so rows get keys 0, 1, 2… in
                        // read order. Existing keys must already be 0..Count-1: a passed
                        // dictionary holding only key 1 has Count 1, and Add(1) would throw
                        // ArgumentException.
                        dicInterLock.Add(dicInterLock.Count, aryParts);                    
                    }
                }
            }

            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>DB情報→メンモリデータ情報登録処理</summary>
        /// <param name="rTDataList">メンモリデータ情報</param>
        /// <param name="strTKey">格納するディクショナリのキー文字列</param>
        /// <param name="strText">格納するディクショナリのバリュー文字列</param>
        public static void TDataAdd(ref ConfigFiles.TerminalDataList rTDataList, string strTKey, string strText)
        {
            try
            {
                // An existing key is overwritten in place. Only a new key is appended to
                // AllSettingList, so that list keeps first-insertion order with no duplicates.
                if (rTDataList.TerminalData.ContainsKey(strTKey))
                {
                    rTDataList.TerminalData[strTKey] = strText;
                }
                else
                {
                    rTDataList.TerminalData.Add(strTKey, strText);

                    if (!rTDataList.AllSettingList.Contains(strTKey))
                    {
                        rTDataList.AllSettingList.Add(strTKey);
                    }
                }
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>DB情報→メンモリ基本情報書き込み処理</summary>
        /// <param name="TBDataList">メンモリ基本情報</param>
        /// <param name="strTKey">基本情報のキー文字列</param>
        /// <param name="strText">書き込む基本情報バリュー文字列</param>
        public static bool TBDataListWrite(ref ConfigFiles.TerminalBaseDataList TBDataList, string strTKey, string strText)
        {
            bool blRetFlag = false;

            try
            {
                // Only keys already in TerminalData are written. An unknown key returns false and
                // adds nothing, unlike TBDataAdd.
                if (TBDataList.TerminalData.ContainsKey(strTKey))
                {
                    // A value made only of delimiters, for example "&&&&&&", is stored as an empty
                    // string. strText must be non-null because Replace is called on it.
                    if (string.IsNullOrEmpty(strText.Replace("&&&", string.Empty)))
                    {
                        strText = string.Empty;
                    }
                    TBDataList.TerminalData[strTKey] = strText;
                    blRetFlag = true;
                }
                else
                {
                    blRetFlag = false;
                }
            }
            catch (Exception ex)
            {
                throw;
            }

            return blRetFlag;
        }

        /// <summary>DB情報→メンモリ基本情報取得処理</summary>
        /// <param name="TBDataList">メンモリ基本情報</param>
        /// <param name="strTKey">基本情報のキー文字列</param>
        public static string TBDataListRead(ConfigFiles.TerminalBaseDataList TBDataList, string strTKey)
        {
            string strRet = string.Empty;
            try
            {
                // TryGetValue sets strRet to null on a miss, so the else branch resets it to
                // empty. Callers therefore always receive a non-null string.
                if (TBDataList.TerminalData.TryGetValue(strTKey, out strRet))
                {
                    //--------------
                    //区切り文字のみなら空文字に変換する。
                    //--------------
                    if (string.IsNullOrEmpty(strRet.Replace("&&&", string.Empty)))
                    {
                        strRet = string.Empty;
                    }
                }
                else
                {
                    strRet = string.Empty;
                }
            }

            catch
            {
                throw;
            }
            return strRet;
        }

        /// <summary>DB情報→メンモリ基本情報取得処理</summary>
        /// <param name="TBDataList">メンモリ基本情報</param>
        /// <param name="strTKey">基本情報のキー文字列</param>
        public static bool TBDataListRead(ConfigFiles.TerminalBaseDataList TBDataList, string strTKey, out string strOut)
        {
            bool blRetFlag = false;
            try
            {
                // Same normalisation as the single-value overload, but the return value tells
                // whether the key exists. A key whose value was normalised to empty still returns
                // true, so callers can tell a missing key from a blank one.
                blRetFlag = TBDataList.TerminalData.TryGetValue(strTKey, out strOut);
                if (blRetFlag)
                {
                    //--------------
                    //区切り文字のみなら空文字に変換する。
                    //--------------
                    if (string.IsNullOrEmpty(strOut.Replace("&&&", string.Empty)))
                    {
                        strOut = string.Empty;
                    }
                    blRetFlag = true;
                }
                else
                {
                    // strOut is set to empty on a miss so the out value is never null.
                    strOut = string.Empty;
                    blRetFlag = false;
                }
            }

            catch
            {
                throw;
            }
            return blRetFlag;
        }

        /// <summary>DB情報→メンモリ基本情報登録処理</summary>
        /// <param name="rTBDataList">メンモリ基本情報</param>
        /// <param name="strTKey">格納するディクショナリのキー文字列</param>
        /// <param name="strText">格納するディクショナリのバリュー文字列</param>
        public static void TBDataAdd(ref ConfigFiles.TerminalBaseDataList rTBDataList, string strTKey, string strText)
        {
            try
            {
                // Works like TDataAdd but on the base list. The value is stored as given, with no
                // delimiter normalisation, unlike TBDataListWrite.
                if (rTBDataList.TerminalData.ContainsKey(strTKey))
                {
                    rTBDataList.TerminalData[strTKey] = strText;
                }
                else
                {
                    rTBDataList.TerminalData.Add(strTKey, strText);

                    if (!rTBDataList.AllSettingList.Contains(strTKey))
                    {
                        rTBDataList.AllSettingList.Add(strTKey);
                    }
                }
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>DB情報→Dictionary(String)登録処理</summary>
        /// <param name="rDicList">Dictionary(String)情報</param>
        /// <param name="strTKey">格納するディクショナリのキー文字列</param>
        /// <param name="strText">格納するディクショナリのバリュー文字列</param>
        public static void DicStrAdd(ref Dictionary<string, string> rDicList, string strTKey, string strText)
        {
            try
            {
                // A null or empty key is skipped without error. Otherwise the key is inserted, or
                // overwritten if it already exists.
                if (!string.IsNullOrEmpty(strTKey))
                {
                    if (rDicList.ContainsKey(strTKey))
                    {
                        rDicList[strTKey] = strText;
                    }
                    else
                    {
                        rDicList.Add(strTKey, strText);
                    }
                }
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>DB情報→DictionaryList(String)登録処理</summary>
        /// <param name="rDicList">Dictionary(String)情報</param>
        /// <param name="strTKey">格納するディクショナリのキー文字列</param>
        /// <param name="aryText">格納するディクショナリのバリュー文字列（配列）</param>
        public static void DicStrAryAdd(ref Dictionary<string, List<string>> rDicList, string strTKey, List<string> aryText)
        {
            try
            {
                // The given list itself is stored, not a copy, so later changes to aryText show
                // through the dictionary.
                if (!string.IsNullOrEmpty(strTKey))
                {
                    if (rDicList.ContainsKey(strTKey))
                    {
                        rDicList[strTKey] = aryText;
                    }
                    else
                    {
                        rDicList.Add(strTKey, aryText);
                    }
                }
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>DB情報→DictionaryList登録処理</summary>
        /// <param name="rDicList">Dictionary(Int64)情報</param>
        /// <param name="iTKey">格納するディクショナリのキー</param>
        /// <param name="aryText">格納するディクショナリのバリュー文字列（配列）</param>
        public static void DicIntAryAdd(ref Dictionary<int, List<string>> rDicList, int iTKey, List<string> aryText)
        {
            try
            {
                // Only positive keys are stored, and zero or negative keys are skipped.
                // DBInterLockDataRead does not use this helper, because its keys start at 0.
                if (iTKey > 0)
                {
                    if (rDicList.ContainsKey(iTKey))
                    {
                        rDicList[iTKey] = aryText;
                    }
                    else
                    {
                        rDicList.Add(iTKey, aryText);
                    }
                }
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary> select to display the specified maximum number of digits digits</summary>
        /// <param name="maxValue">maximum value</param>
        /// <returns>the number of display blank</returns>
        public static int GetMaximumNumberOfDisplayDigits(int maxValue)
        {
            try
            {
                // Returns the character length of the decimal text: 10 gives 2 and 999 gives 3. A
                // negative value counts its minus sign, so -5 gives 2.
                return Convert.ToString(maxValue).Length;
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary> Get NodeNo by IPv4 or IPv6 adress</summary>
        /// <param name="strIPv4">IPv4 adress</param>
        /// <param name="strIPv6">IPv6 adress</param>
        /// <returns>Get NodeNo</returns>
        public static string GetTerminalNodeNo(string strIPv4, string strIPv6)
        {
            string strRetTermNo = string.Empty;
            try
            {
                // When the address for the active transmission type is null or empty, the method
                // returns empty at once without logging. Other transmission values skip this
                // check.
                if (ConfigFiles.MainDataList.SystemData.Transmission.Equals(ConfigFiles.SystemDataList.TransmissionType.IPv4.ToString()))
                {
                    if (string.IsNullOrEmpty(strIPv4))
                    {
                        return strRetTermNo;
                    }
                }
                else if (ConfigFiles.MainDataList.SystemData.Transmission.Equals(ConfigFiles.SystemDataList.TransmissionType.IPv6.ToString()))
                {
                    if (string.IsNullOrEmpty(strIPv6))
                    {
                        return strRetTermNo;
                    }
                }

                // Terminals are scanned in the dictionary's key order and the first match wins.
                string[] aryKeyList = ConfigFiles.MainDataList.TerminalBaseList.Keys.ToArray<string>();
                ConfigFiles.TerminalBaseDataList termbaseList = null;

                string strNodeName = string.Empty;
                string strSrcIPAdress = string.Empty;
                for (int i = 0; i < aryKeyList.Length; i++)
                {
                    termbaseList = ConfigFiles.MainDataList.TerminalBaseList[aryKeyList[i]];

                    // ホスト名で一致するかの確認
                    strNodeName = TBDataListRead(termbaseList, "NE_HOST_NAME");
                    // The host name is compared with both inputs whatever the transmission type.
                    // Equals is called on strIPv4 and strIPv6 themselves, so both must be non-null
                    // by this point.
                    if (!string.IsNullOrEmpty(strNodeName))
                    {
                        if ((strIPv4.Equals(strNodeName)) || (strIPv6.Equals(strNodeName)))
                        {
                            strRetTermNo = aryKeyList[i];
                            break;
                        }
                    }

                    // IPアドレスで一致するかの確認
                    if (ConfigFiles.MainDataList.SystemData.Transmission.Equals(ConfigFiles.SystemDataList.TransmissionType.IPv4.ToString()))
                    {
                        strSrcIPAdress = TBDataListRead(termbaseList, "NE_IPV4_SRC_ADDR");
                        if (!strIPv4.Equals(strSrcIPAdress))
                        {
                            continue;
                        }
                        strRetTermNo = aryKeyList[i];
                        break;
                    }
                    else if (ConfigFiles.MainDataList.SystemData.Transmission.Equals(ConfigFiles.SystemDataList.TransmissionType.IPv6.ToString()))
                    {
                        strSrcIPAdress = TBDataListRead(termbaseList, "NE_IPV6_SRC_ADDR");
                        if (strIPv6.Equals(strSrcIPAdress))
                        {
                            strRetTermNo = aryKeyList[i];
                            break;
                        }
                    }
                }

                // 一致する端末が見つからない場合はエラー
                if (string.IsNullOrEmpty(strRetTermNo))
                {
                    WriteLog("Error::SSCommon::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "SystemData=[" + ConfigFiles.MainDataList.SystemData.Transmission + "] strIPv4:strIPv6=[" + strIPv4 + ":" + strIPv6 + "] Nothing");
                }
            }

            catch (Exception ex)
            {
                throw;
            }

            return strRetTermNo;
        }

        /// <summary>
        /// keynameに含まれる同名項目のkeynameタグを探し、先頭のkeynameタグと同名判定を行う（対象：SIF）
        /// </summary>
        /// <param name="strKeyName">検索対象文字列</param>
        /// <param name="strSameKeyName">同名判定対象文字列</param>
        /// <param name="strAddWord">キーを取り除いた付加文字列</param>
        public static string IsSameKeyCheck(string strKeyName, string strSameKeyName, ref string strAddWord)
        {
            string strSameKey = string.Empty;
            try
            {
                // The match must be a strict prefix: a key equal in length to strSameKeyName
                // returns empty. For example, "DS_SCAN_MONITORING_TNO5" against
                // "DS_SCAN_MONITORING_TNO" returns that prefix and sets strAddWord to "5". On no
                // match strAddWord keeps whatever value it had.
                if ((strKeyName.Length > strSameKeyName.Length)
                    && (strKeyName.Substring(0, strSameKeyName.Length).Equals(strSameKeyName)))
                {
                    strSameKey = strSameKeyName;
                    strAddWord = strKeyName.Substring(strSameKeyName.Length, strKeyName.Length - strSameKeyName.Length);
                }
            }
            catch (Exception ex)
            {
                throw;
            }

            return strSameKey;
        }

        /// <summary>
        /// Tests strKeyName against fixed key-name families in a set order and returns the first
        /// prefix that matches, with the rest of the name left in strAddWord. The order matters
        /// because a name can start with more than one candidate, and the first family tested wins.
        /// Returns empty when nothing matches.
        /// </summary>
        public static string ExtractionSameKey(string strKeyName, ref string strAddWord)
        {
            string strSameKey = string.Empty;
            try
            {
                List<string> keyNameList = new List<string>();
                keyNameList.Add("DS_SCAN_MONITORING_TYPE");
                keyNameList.Add("DS_SCAN_MONITORING_TNO");
                keyNameList.Add("DS_SCAN_MONITORING_CAMERA");

                foreach (string strSameKeyName in keyNameList)
                {
                    strSameKey = IsSameKeyCheck(strKeyName, strSameKeyName, ref strAddWord);
                    if (!string.IsNullOrEmpty(strSameKey))
                    {
                        return strSameKey;
                    }
                }

                // The bare family prefix is checked first, and the specific names are tried only
                // when it matches. If no specific name matches, strSameKey is empty and the search
                // moves on to the next family. strAddWord keeps the suffix left by the
                // family-prefix check.
                string strSameKeyName_ContactOutPut = "CU_CONTACT_OUTPUT_";
                string strKeyName_ContactOutPut = string.Empty;

                strSameKey = IsSameKeyCheck(strKeyName, strSameKeyName_ContactOutPut, ref strAddWord);
                int i = 0;
                if (!string.IsNullOrEmpty(strSameKey))
                {
                    // Contact outputs 1 to 10 are tried. For each output, the individual-schedule
                    // name comes before the seven weekly names.
                    for (i = 1; i <= 10; i++ )
                    {
                        strKeyName_ContactOutPut = string.Format("CU_CONTACT_OUTPUT_{0}_INDIVIDUAL_SCHED", i);
                        strSameKey = IsSameKeyCheck(strKeyName, strKeyName_ContactOutPut, ref strAddWord);
                        if (!string.IsNullOrEmpty(strSameKey))
                        {
                            return strSameKey;
                        }

                        for (int j = 0; j < 7; j++ )
                        {
                            // Each weekly template from SSConst is filled with the output number
                            // i, one template for each of indices 0 to 6.
                            strKeyName_ContactOutPut = string.Format(SSConst.aryWeeklyScheduleKeyName_ContactOutPut[j], i);
                            strSameKey = IsSameKeyCheck(strKeyName, strKeyName_ContactOutPut, ref strAddWord);
                            if (!string.IsNullOrEmpty(strSameKey))
                            {
                                return strSameKey;
                            }
                        }
                    }
                }

                string strSameKeyName_DsPriority = "CA_DP_CONTACT_GROUP";
                string strKeyName_DsPriority = string.Empty;

                strSameKey = IsSameKeyCheck(strKeyName, strSameKeyName_DsPriority, ref strAddWord);
                if (!string.IsNullOrEmpty(strSameKey))
                {
                    // i is reused here as a width: GetMaximumNumberOfDisplayDigits(10) is 2. That
                    // width goes to ZeroFillFormat for group numbers 1 to 10.
                    i = GetMaximumNumberOfDisplayDigits(10);
                    for (int k = 0; k < 10; k++)
                    {
                        strKeyName_DsPriority = string.Format("CA_DP_CONTACT_GROUP{0}_VER3", ZeroFillFormat(k + 1, i));
                        strSameKey = IsSameKeyCheck(strKeyName, strKeyName_DsPriority, ref strAddWord);
                        if (!string.IsNullOrEmpty(strSameKey))
                        {
                            // For this family the suffix is cut down further. The first
                            // "/"-separated piece is trimmed, then the text after its first "_" is
                            // kept. For example, "_A / B" becomes "_A" and then "A". If there is
                            // no "_", IndexOf returns -1 and the whole trimmed piece is kept.
                            List<string> dt = SubStringData(strAddWord, "/");
                            strAddWord = dt[0].Trim();
                            strAddWord = strAddWord.Substring(strAddWord.IndexOf("_") + 1);
                            return strSameKey;
                        }
                    }
                }

                string strSameKeyName_Agenda = "CA_CALL_WEEKLY_SCHED";
                string strKeyName_Agenda = string.Empty;

                strSameKey = IsSameKeyCheck(strKeyName, strSameKeyName_Agenda, ref strAddWord);
                if (!string.IsNullOrEmpty(strSameKey))
                {
                    for (int j = 0; j < 7; j++)
                    {
                        // The call-button weekly names are used exactly as stored in SSConst, with
                        // no number filled in.
                        strKeyName_Agenda = SSConst.aryWeeklyScheduleKeyName_CallButton[j];
                        strSameKey = IsSameKeyCheck(strKeyName, strKeyName_Agenda, ref strAddWord);
                        if (!string.IsNullOrEmpty(strSameKey))
                        {
                            return strSameKey;
                        }
                    }
                }

                // The same list is reused for the two call-timer prefixes, which have no numbered
                // variants.
                keyNameList.Clear();
                keyNameList.Add("CA_CALL_TIMER_CHG_GRP");
                keyNameList.Add("CA_CALL_TIMER_CHG_PRI");

                foreach (string strSameKeyName in keyNameList)
                {
                    strSameKey = IsSameKeyCheck(strKeyName, strSameKeyName, ref strAddWord);
                    if (!string.IsNullOrEmpty(strSameKey))
                    {
                        return strSameKey;
                    }
                }

                string strSameKeyName_ContactInput = "CA_CONTACT_INPUT";
                string strKeyName_ContactInput = string.Empty;

                strSameKey = IsSameKeyCheck(strKeyName, strSameKeyName_ContactInput, ref strAddWord);
                if (!string.IsNullOrEmpty(strSameKey))
                {
                    // Contact inputs 1 to 6 are tried. For each input, the group timer, priority
                    // timer and individual schedule are tested before the seven weekly names.
                    for(i = 1; i <= 6; i++)
                    {
                        strKeyName_ContactInput = string.Format("CA_CONTACT_INPUT{0}_TIMER_CHG_GRP", i);
                        strSameKey = IsSameKeyCheck(strKeyName, strKeyName_ContactInput, ref strAddWord);
                        if (!string.IsNullOrEmpty(strSameKey))
                        {
                            return strSameKey;
                        }

                        strKeyName_ContactInput = string.Format("CA_CONTACT_INPUT{0}_TIMER_CHG_PRI", i);
                        strSameKey = IsSameKeyCheck(strKeyName, strKeyName_ContactInput, ref strAddWord);
                        if (!string.IsNullOrEmpty(strSameKey))
                        {
                            return strSameKey;
                        }

                        strKeyName_ContactInput = string.Format("CA_CONTACT_INPUT{0}_INDIVIDUAL_SCHED", i);
                        strSameKey = IsSameKeyCheck(strKeyName, strKeyName_ContactInput, ref strAddWord);
                        if (!string.IsNullOrEmpty(strSameKey))
                        {
                            return strSameKey;
                        }

                        for (int j = 0; j < 7; j++)
                        {
                            strKeyName_ContactInput = string.Format(SSConst.aryWeeklyScheduleKeyName_ContactInput[j], i);
                            strSameKey = IsSameKeyCheck(strKeyName, strKeyName_ContactInput, ref strAddWord);
                            if (!string.IsNullOrEmpty(strSameKey))
                            {
                                return strSameKey;
                            }
                        }
                    }
                }


                string strSameKeyName_RecSchedule = "FU_REC_WEEKLY_SCHED_";
                string strKeyName_RecSchedule = string.Empty;

                strSameKey = IsSameKeyCheck(strKeyName, strSameKeyName_RecSchedule, ref strAddWord);
                if (!string.IsNullOrEmpty(strSameKey))
                {
                    // The recording, chime and transfer families follow the same pattern: a family
                    // prefix check, then seven weekly names taken as stored from SSConst.
                    for(int j = 0; j < 7; j++)
                    {
                        strKeyName_RecSchedule = SSConst.aryWeeklyScheduleKeyName_Rec[j];
                        strSameKey = IsSameKeyCheck(strKeyName, strKeyName_RecSchedule, ref strAddWord);
                        if (!string.IsNullOrEmpty(strSameKey))
                        {
                            return strSameKey;
                        }
                    }
                }

                string strSameKeyName_ChimeSchedule = "FU_CHIME_WEEKLY_SCHED_";
                string strKeyName_ChimeSchedule = string.Empty;

                strSameKey = IsSameKeyCheck(strKeyName, strSameKeyName_ChimeSchedule, ref strAddWord);
                if (!string.IsNullOrEmpty(strSameKey))
                {
                    for (int j = 0; j < 7; j++)
                    {
                        strKeyName_ChimeSchedule = SSConst.aryWeeklyScheduleKeyName_Chime[j];
                        strSameKey = IsSameKeyCheck(strKeyName, strKeyName_ChimeSchedule, ref strAddWord);
                        if (!string.IsNullOrEmpty(strSameKey))
                        {
                            return strSameKey;
                        }
                    }
                }

                // strKeyName_ChimeSchedule is cleared and reused to hold the transfer weekly
                // names.
                strKeyName_ChimeSchedule = string.Empty;

                strSameKey = IsSameKeyCheck(strKeyName, "TS_WEEKLY_SCHED_TRANSFER_", ref strAddWord);
                if (!string.IsNullOrEmpty(strSameKey))
                {
                    for (int j = 0; j < 7; j++)
                    {
                        strKeyName_ChimeSchedule = SSConst.aryWeeklyScheBaseName_Transfer[j];
                        strSameKey = IsSameKeyCheck(strKeyName, strKeyName_ChimeSchedule, ref strAddWord);
                        if (!string.IsNullOrEmpty(strSameKey))
                        {
                            return strSameKey;
                        }
                    }
                }

                //着信音設定情報取込時にキー名称が被る可能性の高いキー名称を先に判別する
                keyNameList.Clear();
                keyNameList.Add("CA_RING_TONE_KIND_CALL_USUALLY_NO");
                keyNameList.Add("CA_RING_TONE_KIND_CALL_PRIORITY_NO");
                keyNameList.Add("CA_RING_TONE_KIND_CALL_URGENT_NO");
                keyNameList.Add("CA_RING_TONE_KIND_INPUT_USUALLY_NO");
                keyNameList.Add("CA_RING_TONE_KIND_INPUT_PRIORITY_NO");
                keyNameList.Add("CA_RING_TONE_KIND_INPUT_URGENT_NO");

                foreach (string strSameKeyName in keyNameList)
                {
                    strSameKey = IsSameKeyCheck(strKeyName, strSameKeyName, ref strAddWord);
                    if (!string.IsNullOrEmpty(strSameKey))
                    {
                        return strSameKey;
                    }
                }

                string strSameKeyName_UnlockOperation = "DS_UNLOCK_OPERATION_GROUP";
                string strKeyName_UnlockOperation = string.Empty;

                strSameKey = IsSameKeyCheck(strKeyName, strSameKeyName_UnlockOperation, ref strAddWord);
                if (!string.IsNullOrEmpty(strSameKey))
                {
                    // Unlock operation groups 0 to 9 are tried. Each group number gets the plain
                    // name and then its "_TNO", "_CONTACT" and "_UNLOCK_KEY" forms.
                    for (int j = 0; j < 10; j++)
                    {
                        strKeyName_UnlockOperation = string.Format("DS_UNLOCK_OPERATION_GROUP{0}", j);
                        strSameKey = IsSameKeyCheck(strKeyName, strKeyName_UnlockOperation, ref strAddWord);
                        if (!string.IsNullOrEmpty(strSameKey))
                        {
                            return strSameKey;
                        }

                        strKeyName_UnlockOperation = string.Format("DS_UNLOCK_OPERATION_GROUP{0}_TNO", j);
                        strSameKey = IsSameKeyCheck(strKeyName, strKeyName_UnlockOperation, ref strAddWord);
                        if (!string.IsNullOrEmpty(strSameKey))
                        {
                            return strSameKey;
                        }

                        strKeyName_UnlockOperation = string.Format("DS_UNLOCK_OPERATION_GROUP{0}_CONTACT", j);
                        strSameKey = IsSameKeyCheck(strKeyName, strKeyName_UnlockOperation, ref strAddWord);
                        if (!string.IsNullOrEmpty(strSameKey))
                        {
                            return strSameKey;
                        }

                        strKeyName_UnlockOperation = string.Format("DS_UNLOCK_OPERATION_GROUP{0}_UNLOCK_KEY", j);
                        strSameKey = IsSameKeyCheck(strKeyName, strKeyName_UnlockOperation, ref strAddWord);
                        if (!string.IsNullOrEmpty(strSameKey))
                        {
                            return strSameKey;
                        }
                    }
                }                

                //SIF登録情報取込時にキー名称が被る可能性の高いキー名称を先に判別する
                foreach (string strSameKeyName in g_SIFSameKeyNameList)
                {
                    strSameKey = IsSameKeyCheck(strKeyName, strSameKeyName, ref strAddWord);
                    if (!string.IsNullOrEmpty(strSameKey))
                    {
                        return strSameKey;
                    }
                }
            }
            catch (Exception ex)
            {
                throw;
            }

            // Reached only when nothing matched, and strSameKey then holds the empty result of the
            // last check.
            return strSameKey;
        }

        /// <summary>
        /// コンボボックスに表示する文字列取得関数
        /// </summary>
        /// <param name="strReleaseType">リリース区分</param>
        /// <param name="strKeyName">キー名称</param>
        /// <returns>リソースに存在しない場合は空</returns>
        public static string GetComboData(ConfigFiles.TerminalDataList TDataList, string strColName, string strSubColName, string strReleaseType, string strKeyName)
        {
            string strRetVal = string.Empty;
            try
            {
                // The main column is always read. The sub column is read only when its name is
                // given, and is empty otherwise. Both values go to GetComboDataDetail with the
                // terminal's UserSounds.
                string strData = TDataListRead(TDataList, strColName);
                string strSubData = string.Empty;
                if (!string.IsNullOrEmpty(strSubColName))
                {
                    strSubData = TDataListRead(TDataList, strSubColName);
                }
                strRetVal = GetComboDataDetail(TDataList.UserSounds, strColName, strData, strSubData, strReleaseType, strKeyName);
            }
            catch (Exception ex)
            {
                throw;
            }
            return strRetVal;
        }

        /// <summary>
        /// コンボボックスに表示する文字列取得関数
        /// </summary>
        /// <returns>リソースに存在しない場合は空</returns>
        public static string GetComboData(ConfigFiles.TerminalBaseDataList TBDataList, string strColName)
        {
            string strRetVal = string.Empty;
            try
            {
                // Returns the TBDataListRead result directly, so a missing key or a value made
                // only of delimiters gives an empty string.
                strRetVal = TBDataListRead(TBDataList, strColName);
            }
            catch (Exception ex)
            {
                throw;
            }
            return strRetVal;
        }
    }
}
