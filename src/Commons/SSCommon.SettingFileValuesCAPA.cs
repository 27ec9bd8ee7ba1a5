/*
 * Builds the setting-file lines (aryWrite) and the matching database rows (aryDbList) for one CA
 * or PA setting key per call. The method switches on strKey. Plain keys are copied verbatim, one
 * line per input value. Destination-style keys split each value into comma-separated fields,
 * resolve terminal references both ways through DBGetNodeNo and DBGetTable, and join the parts
 * with "&&&". The caller owns both lists and they only grow. A case that yields no entries still
 * writes its key once with an empty value, but unlisted keys and repeated timer-change keys add
 * nothing. Any exception is logged with the method name and rethrown.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Reflection;
using SupportTool.ConfigFiles;

namespace SupportTool.Commons
{
    public static partial class SSCommon
    {
        /// <summary>
        /// 設定ファイル作成処理（CA）
        /// </summary>
        /// <param name="SqlConn">SQLite接続情報</param>
        /// <param name="strTermNo">端末No</param>
        /// <param name="strTable">テーブル名</param>
        /// <param name="aryDbList">データベースリスト</param>
        /// <param name="aryWrite">出力データ</param>
        /// <param name="strKey">検索キー</param>
        /// <param name="aryValue">入力値</param>
        /// <param name="blnSameKeyflg">同一キーフラグ</param>
        public static void WriteSettingFileDetailCA(
            SQLiteConnection SqlConn, string strTermNo, string strTable, ref List<string> aryDbList,
            ref List<string> aryWrite, string strKey, List<string> aryValue, ref bool[] blnSameKeyflg
            )
        {
            // Lookups and list indexing all run inside this try, so any exception is logged once
            // by the catch and then rethrown. Lines already added to aryWrite or aryDbList stay
            // there.
            try
            {
                // Only the pass-through cases set this. When it stays false the method returns
                // right after the switch, so every other case must add its own lines before
                // breaking.
                bool blnSaveNow = false;
                // Current field. It starts as the raw input value, and for a "Tbl" reference it is
                // replaced by the node number DBGetNodeNo returns.
                string sData = string.Empty;
                // Value for the database row, which keeps the table form of a terminal reference
                // rather than the number.
                string dbData = string.Empty;
                // Value for the setting-file line, built from the number plus the remaining
                // fields. It starts empty on every call, and the paging-list cases rely on that to
                // decide when a separator is needed.
                string sCompData = string.Empty;
                // Becomes true once any entry is added. If it is still false at the end of a case,
                // the key is written once with an empty value so it still appears in both outputs.
                bool bolDataChk = false;
                // Device-type key name, used only by the contact-group cases to pick the
                // DeviceTypes entry whose SettingData is appended.
                string strTermName = string.Empty;
                string strDeviceName = string.Empty;
                List<string> lstData = null;
                TerminalBaseDataList objTermData = null;

                // Each case writes its own lines and breaks. Only the cases that set blnSaveNow go
                // on to the shared copy loop after the switch.
                switch (strKey)
                {
                    // Keys copied verbatim: each entry of aryValue becomes one file line and one
                    // database row, with no parsing or lookups.
                    case "CA_CALLBTN_FUNC":
                    case "CA_TOF_SENSOR_FUNC":
                    case "CA_TOF_CALL_DETECT_INTERVAL":
                    case "CA_TOF_CALL_SENSITIVE":
                    case "CA_DP_CALL_PRIORITY":
                    case "CA_CALL_MODE":
                    case "CA_RING_CONF_TONE":
                    case "CA_RING_CONF_TONE_VER2":
                    case "CA_RING_CONF_TONE_VER3":
                    case "CA_RING_TIME":
                    case "CA_RING_COUNT":
                    case "CA_CALL_GROUP":
                    case "CA_CALL_TIMER_CHGTIME":
                    case "CA_CONTACT_INPUT1_MODE":
                    case "CA_CONTACT_INPUT1_CALL_TONE_KIND":
                    case "CA_CONTACT_INPUT1_CALL_RING_TIME":
                    case "CA_CONTACT_INPUT1_CALL_RING_COUNT":
                    case "CA_CONTACT_INPUT1_DST_GRUP":
                    case "CA_CONTACT_INPUT1_TIMER_CHGTIME":
                    case "CA_CONTACT_INPUT2_MODE":
                    case "CA_CONTACT_INPUT2_CALL_TONE_KIND":
                    case "CA_CONTACT_INPUT2_CALL_RING_TIME":
                    case "CA_CONTACT_INPUT2_CALL_RING_COUNT":
                    case "CA_CONTACT_INPUT2_DST_GRUP":
                    case "CA_CONTACT_INPUT2_TIMER_CHGTIME":
                    case "CA_CONTACT_INPUT3_MODE":
                    case "CA_CONTACT_INPUT3_CALL_TONE_KIND":
                    case "CA_CONTACT_INPUT3_CALL_RING_TIME":
                    case "CA_CONTACT_INPUT3_CALL_RING_COUNT":
                    case "CA_CONTACT_INPUT3_DST_GRUP":
                    case "CA_CONTACT_INPUT3_TIMER_CHGTIME":
                    case "CA_CONTACT_INPUT4_MODE":
                    case "CA_CONTACT_INPUT4_CALL_TONE_KIND":
                    case "CA_CONTACT_INPUT4_CALL_RING_TIME":
                    case "CA_CONTACT_INPUT4_CALL_RING_COUNT":
                    case "CA_CONTACT_INPUT4_DST_GRUP":
                    case "CA_CONTACT_INPUT4_TIMER_CHGTIME":
                    case "CA_CONTACT_INPUT5_MODE":
                    case "CA_CONTACT_INPUT5_CALL_TONE_KIND":
                    case "CA_CONTACT_INPUT5_CALL_RING_TIME":
                    case "CA_CONTACT_INPUT5_CALL_RING_COUNT":
                    case "CA_CONTACT_INPUT5_DST_GRUP":
                    case "CA_CONTACT_INPUT5_TIMER_CHGTIME":
                    case "CA_CONTACT_INPUT6_MODE":
                    case "CA_CONTACT_INPUT6_CALL_TONE_KIND":
                    case "CA_CONTACT_INPUT6_CALL_RING_TIME":
                    case "CA_CONTACT_INPUT6_CALL_RING_COUNT":
                    case "CA_CONTACT_INPUT6_DST_GRUP":
                    case "CA_CONTACT_INPUT6_TIMER_CHGTIME":
                    case "CA_CALL_BUSY_TONE":
                    case "CA_CALL_BUSY_TONE_VER2":
                    case "CA_CALL_BUSY_TONE_VER3":
                    case "CA_CALL_ERR_TONE":
                    case "CA_CALL_ERR_TONE_VER2":
                    case "CA_CALL_ERR_TONE_VER3":
                    case "CA_CALL_RESPEN_FUNC":
                    case "CA_AUTO_ANSWER":
                    //2024.06.06 コンタクト入力1～6ダイレクトコール リングフォール追加
                    case "CA_RINGING_TONE_VER3":
                    //2024.06.06 コンタクト入力1～6ダイレクトコール リングフォール追加
                    case "CA_RINGING_COUNT_CALLBTN":
                    case "CA_RINGING_COUNT_CONTACT_INPUT":
                    case "CA_RINGING_COUNT":
                        // 2024/06/26 保守ツール連携用対応 iPhone連携(端末種別13)  SIP-CTI連携 ST
                    case "CA_IPCALL_PRIORITY":
                    case "CA_SET_FROM_SUPPORTSOFT":
                        // 2024/06/26 保守ツール連携用対応 iPhone連携(端末種別13)  SIP-CTI連携 ED
                        blnSaveNow = true;
                        break;

                    // Each value is a comma-separated record. Field 0 is the destination (a "Tbl"
                    // reference, a terminal number or another number), field 1 is the call flag
                    // and field 2 selects priority calling when it equals "1". Once field 0 is
                    // non-empty, the code reads lstData[1] and lstData[2], so the record needs at
                    // least three fields.
                    case "CA_DP_CALL_DST":    // 通報先マスタ数
                        #region CA_DP_CALL_DST
                        for (int i = 0; i < aryValue.Count; i++)
                        {
                            // SubStringData splits the record into fields. An empty result or an
                            // empty first field skips the value silently, without a log entry.
                            lstData = SubStringData(aryValue[i]);
                            if (0 < lstData.Count)
                            {
                                sData = lstData[0];
                                if (!string.IsNullOrEmpty(sData))
                                {
                                    // A "Tbl" reference goes into the database row unchanged,
                                    // while sData becomes the node number from DBGetNodeNo. The
                                    // lookups below therefore use that number.
                                    if (sData.StartsWith("Tbl"))
                                    {
                                        dbData = sData;
                                        sData = DBGetNodeNo(SqlConn, sData);
                                    }
                                    else if (MainDataList.TerminalBaseList.ContainsKey(sData))
                                    {
                                        // A known terminal number stays unchanged for the file,
                                        // while the database row stores what DBGetTable returns
                                        // for it. Both input forms thus end up as a number in the
                                        // file and as the table form in the database.
                                        dbData = DBGetTable(SqlConn, sData);
                                    }
                                    else
                                    {
                                        /* Noは対象外 */
                                        dbData = sData;
                                    }

                                    // The resolved number must be a key of TerminalBaseList or
                                    // IPTerminalList; otherwise the value is logged and skipped.
                                    sCompData = sData;
                                    if (MainDataList.TerminalBaseList.ContainsKey(sData))
                                    {
                                        objTermData = MainDataList.TerminalBaseList[sData];

                                        // Priority calling reads the destination's primary SIP
                                        // addresses, otherwise its source addresses. An empty
                                        // address still keeps its "&&&" slot, so the field
                                        // positions stay the same.
                                        if (lstData[2] == "1")
                                        { /* 優先呼出するか */
                                            sCompData = sCompData + "&&&" + TBDataListRead(objTermData, "NE_IPV4_PRIMARY_SIP_ADDR");
                                            sCompData = sCompData + "&&&" + TBDataListRead(objTermData, "NE_IPV6_PRIMARY_SIP_ADDR");
                                        }
                                        else
                                        { /* しないなら送信元IPアドレス */
                                            sCompData = sCompData + "&&&" + TBDataListRead(objTermData, "NE_IPV4_SRC_ADDR");
                                            sCompData = sCompData + "&&&" + TBDataListRead(objTermData, "NE_IPV6_SRC_ADDR");
                                        }
                                    }
                                    else if (MainDataList.IPTerminalList.ContainsKey(sData))
                                    {
                                        // For an IPTerminalList destination, the SIP addresses are
                                        // read from the terminal being written (strTermNo), not
                                        // from the destination. That number must therefore be
                                        // present in TerminalBaseList.
                                        objTermData = MainDataList.TerminalBaseList[strTermNo]; /* 該当端末の全データリスト取得*/
                                        sCompData = sCompData + "&&&" + TBDataListRead(objTermData, "NE_IPV4_PRIMARY_SIP_ADDR");
                                        sCompData = sCompData + "&&&" + TBDataListRead(objTermData, "NE_IPV6_PRIMARY_SIP_ADDR");
                                    }
                                    else
                                    {
                                        // An unresolved destination is logged with its index and
                                        // value and then skipped, without setting bolDataChk.
                                        WriteLog("Error::SSCommon::" + MethodBase.GetCurrentMethod().Name + "::aryValue[" + i + "]=[" + sData + "] Nothing Continue");
                                        continue;
                                    }
                                    /* 呼び出すか */
                                    sCompData = sCompData + "&&&" + lstData[1];
                                    // Example: record "101,1,0" with 101 a known terminal gives
                                    // the file value "101&&&<IPv4 source>&&&<IPv6 source>&&&1" and
                                    // the database value "<DBGetTable result>&&&1&&&0". The file
                                    // keeps only the call flag, the database keeps both flags.
                                    dbData = dbData + "&&&" + lstData[1] + "&&&" + lstData[2];

                                    // Both strings go through IsNullOrEmptyChk by reference before
                                    // the lines are built, as in every case that builds composite
                                    // values.
                                    IsNullOrEmptyChk(ref sCompData);
                                    IsNullOrEmptyChk(ref dbData);

                                    // Each resolved destination adds its own pair of lines, so
                                    // several destinations give several lines with the same key,
                                    // in input order.
                                    aryWrite.Add(CreateFileFormatLine(strKey, sCompData));
                                    aryDbList.Add(CreateFileFormatLine(strTable, strKey, dbData));

                                    bolDataChk = true;
                                }
                            }
                        }

                        // When no destination was usable, the key is written once with an empty
                        // value.
                        if (!bolDataChk)
                        {
                            aryWrite.Add(CreateFileFormatLine(strKey, string.Empty));
                            aryDbList.Add(CreateFileFormatLine(strTable, strKey, string.Empty));
                        }
                        #endregion
                        break;

                    // 2024.08.29 保守ツール連携用対応 ファクトリー情報、トップページ追加対応の為変更 ST
                    // 2024.06.06 呼出グループ数 コンタクト入力１～６ダイレクトコール 同報先追加機能対応 ST
                    case "CA_DP_CONTACT_GROUP01_VER3":    // ***コンタクト優先チェック方法***
                    // Contact groups 01 to 10 parse and resolve records exactly like
                    // CA_DP_CALL_DST and build the database value the same way. Only the file
                    // value differs, by a device-type dependent tail.
                    case "CA_DP_CONTACT_GROUP02_VER3":
                    case "CA_DP_CONTACT_GROUP03_VER3":
                    case "CA_DP_CONTACT_GROUP04_VER3":
                    case "CA_DP_CONTACT_GROUP05_VER3":
                    case "CA_DP_CONTACT_GROUP06_VER3":
                    case "CA_DP_CONTACT_GROUP07_VER3":
                    case "CA_DP_CONTACT_GROUP08_VER3":
                    case "CA_DP_CONTACT_GROUP09_VER3":
                    case "CA_DP_CONTACT_GROUP10_VER3":
                        #region CA_DP_CONTACT_GROUP01_VER3

                        for (int i = 0; i < aryValue.Count; i++)
                        {
                            lstData = SubStringData(aryValue[i]);
                            if (0 < lstData.Count)
                            {
                                sData = lstData[0];
                                if (!string.IsNullOrEmpty(sData))
                                {
                                    if (sData.StartsWith("Tbl"))
                                    {
                                        dbData = sData;
                                        sData = DBGetNodeNo(SqlConn, sData);
                                    }
                                    else if (MainDataList.TerminalBaseList.ContainsKey(sData))
                                    {
                                        dbData = DBGetTable(SqlConn, sData);
                                    }
                                    else
                                    {
                                        /* Noは対象外 */
                                        dbData = sData;
                                    }

                                    sCompData = sData;
                                    if (MainDataList.TerminalBaseList.ContainsKey(sData))
                                    {
                                        objTermData = MainDataList.TerminalBaseList[sData];

                                        // The destination's BI_DEVICE_TYPE entry selects a
                                        // DeviceTypes entry, and its KeyName is kept for the
                                        // non-priority branch. This lookup runs for every terminal
                                        // destination, so the terminal needs that entry and its
                                        // type must be registered in DeviceTypes.
                                        strTermName=MainDataList.DeviceTypes[MainDataList.TerminalBaseList[sData].TerminalData["BI_DEVICE_TYPE"]].KeyName;
                                        if (lstData[2] == "1")
                                        { /* 優先呼出するか */

                                            sCompData = sCompData + "&&&" + TBDataListRead(objTermData, "NE_IPV4_PRIMARY_SIP_ADDR");
                                            sCompData = sCompData + "&&&" + TBDataListRead(objTermData, "NE_IPV6_PRIMARY_SIP_ADDR");
                                            // Priority destinations end with the constant field 13
                                            // after the two SIP addresses, and no SettingData is
                                            // appended.
                                            sCompData += "&&&13";
                                        }
                                        else
                                        { /* しないなら送信元IPアドレス */

                                            // Without priority, a configured host name fills both
                                            // address slots. With no host name, the IPv4 and IPv6
                                            // source addresses are used instead.
                                            strDeviceName = TBDataListRead(objTermData, "NE_HOST_NAME");

                                            if (string.IsNullOrEmpty(strDeviceName))
                                            {

                                                sCompData = sCompData + "&&&" + TBDataListRead(objTermData, "NE_IPV4_SRC_ADDR");
                                                sCompData = sCompData + "&&&" + TBDataListRead(objTermData, "NE_IPV6_SRC_ADDR");
                                            }
                                            else
                                            {
                                                sCompData = sCompData + "&&&" + strDeviceName;
                                                sCompData = sCompData + "&&&" + strDeviceName;
                                            }
                                            // 2024.10.17 不具合修正 機種マスタ数の参照先を修正 ST
                                            strTermName = UpdateContactTerminalNo(strTermName);
                                            // The key name is mapped through
                                            // UpdateContactTerminalNo, and the SettingData of the
                                            // resulting DeviceTypes entry becomes the last field
                                            // before the call flag. Example: non-priority record
                                            // "205,1,0" with host name H gives
                                            // "205&&&H&&&H&&&<SettingData>&&&1".
                                            sCompData = sCompData + "&&&" + MainDataList.DeviceTypes[strTermName].SettingData;
                                            // 2024.10.17 不具合修正 機種マスタ数の参照先を修正 ED

                                        }
                                    }
                                    else if (MainDataList.IPTerminalList.ContainsKey(sData))
                                    {

                                        // As in CA_DP_CALL_DST, an IPTerminalList destination
                                        // takes the SIP addresses of strTermNo. It is followed by
                                        // the same constant 13 as priority entries.
                                        objTermData = MainDataList.TerminalBaseList[strTermNo]; /* 該当端末の全データリスト取得*/
                                        sCompData = sCompData + "&&&" + TBDataListRead(objTermData, "NE_IPV4_PRIMARY_SIP_ADDR");
                                        sCompData = sCompData + "&&&" + TBDataListRead(objTermData, "NE_IPV6_PRIMARY_SIP_ADDR");
                                        sCompData += "&&&13";
                                    }
                                    else
                                    {
                                        // Logged and skipped as in CA_DP_CALL_DST. A record
                                        // skipped this way does not count toward bolDataChk.
                                        WriteLog("Error::SSCommon::" + MethodBase.GetCurrentMethod().Name + "::aryValue[" + i + "]=[" + sData + "] Nothing Continue");
                                        continue;
                                    }
                                    /* 呼び出すか */
                                    sCompData = sCompData + "&&&" + lstData[1];
                                    dbData = dbData + "&&&" + lstData[1] + "&&&" + lstData[2];

                                    IsNullOrEmptyChk(ref sCompData);
                                    IsNullOrEmptyChk(ref dbData);

                                    aryWrite.Add(CreateFileFormatLine(strKey, sCompData));
                                    aryDbList.Add(CreateFileFormatLine(strTable, strKey, dbData));

                                    bolDataChk = true;
                                }
                            }
                        }

                        if (!bolDataChk)
                        {
                            aryWrite.Add(CreateFileFormatLine(strKey, string.Empty));
                            aryDbList.Add(CreateFileFormatLine(strTable, strKey, string.Empty));
                        }
                        #endregion
                        break;
                    // 2024.06.06 呼出グループ数 コンタクト入力１～６ダイレクトコール 同報先追加機能対応 ED
                    // 2024.08.29 保守ツール連携用対応 ファクトリー情報、トップページ追加対応の為変更 ED

                    // 2024.08.26 保守ツール連携用対応 呼出状態継続時間２の為、７項目＋２で対応等の為、追加・変更 ST
                    case "CA_CALL_TIMER_CHG":/* 呼出状態継続時間２ */
                    // The seven timer-change keys are written at most once per run. Each maps to a
                    // slot from 0 to 6 in blnSameKeyflg, an array the caller owns and keeps across
                    // calls, so it needs at least seven elements.
                    case "CA_CONTACT_INPUT1_TIMER_CHG":/* 呼出状態継続時間２（コンタクト入力１） */
                    case "CA_CONTACT_INPUT2_TIMER_CHG":/* 呼出状態継続時間２（コンタクト入力２） */
                    case "CA_CONTACT_INPUT3_TIMER_CHG":/* 呼出状態継続時間２（コンタクト入力３） */
                    case "CA_CONTACT_INPUT4_TIMER_CHG":/* 呼出状態継続時間２（コンタクト入力４） */
                    case "CA_CONTACT_INPUT5_TIMER_CHG":/* 呼出状態継続時間２（コンタクト入力５） */
                    case "CA_CONTACT_INPUT6_TIMER_CHG":/* 呼出状態継続時間２（コンタクト入力６） */

                    #region CA_CALL_TIMER_CHG~CA_CONTACT_INPUT6_TIMER_CHG

                    // Slot index. The inner switch is entered only for these seven keys, so its
                    // default branch is never taken and 0 is the slot of CA_CALL_TIMER_CHG alone.
                    int iData = 0; 
                    switch (strKey)
                    {
                        case "CA_CALL_TIMER_CHG":/* 呼出状態継続時間２ */
                            iData = 0;
                            break;
                        case "CA_CONTACT_INPUT1_TIMER_CHG":/* 呼出状態継続時間２（コンタクト入力１） */
                            iData = 1;
                            break;

                        case "CA_CONTACT_INPUT2_TIMER_CHG":/* 呼出状態継続時間２（コンタクト入力２） */
                            iData = 2;
                            break;

                        case "CA_CONTACT_INPUT3_TIMER_CHG":/* 呼出状態継続時間２（コンタクト入力３） */
                            iData = 3;
                            break;

                        case "CA_CONTACT_INPUT4_TIMER_CHG":/* 呼出状態継続時間２（コンタクト入力４） */
                            iData = 4;
                            break;

                        case "CA_CONTACT_INPUT5_TIMER_CHG":/* 呼出状態継続時間２（コンタクト入力５） */
                            iData = 5;
                            break;

                        case "CA_CONTACT_INPUT6_TIMER_CHG":/* 呼出状態継続時間２（コンタクト入力６） */
                            iData = 6;
                            break;
                        default: break;
                    }
                    // 2024.08.29 保守ツール連携用対応 2回目以降は出力禁止なのに登録があったので修正　ED
                    if (blnSameKeyflg[iData])
                    {
                        // 2回目以降は出力禁止
                        break;
                    }

                    // 2024.08.29 保守ツール連携用対応 登録者数＋１に変更　ST
                    for (int i = 0; i < (aryValue.Count); i++)
                    {
                        // This loop runs only when the key's slot was still false. Values are
                        // written verbatim, one line per entry, like the pass-through keys.
                        aryWrite.Add(CreateFileFormatLine(strKey, aryValue[i]));
                        aryDbList.Add(CreateFileFormatLine(strTable, strKey, aryValue[i]));
                        bolDataChk = true;
                    }
                    // 2024.08.29 保守ツール連携用対応 登録者数＋１に変更　ED

                    if (!bolDataChk)
                    {
                        // An empty input still writes the key once with an empty value, but only
                        // on this first pass.
                        aryWrite.Add(CreateFileFormatLine(strKey, string.Empty));
                        aryDbList.Add(CreateFileFormatLine(strTable, strKey, string.Empty));
                    }

                    // Marking the slot after writing makes any later call with the same key leave
                    // both lists untouched, placeholder included.
                    blnSameKeyflg[iData] = true;

                    #endregion
                    // Breaking leaves blnSaveNow false, so the shared copy loop after the switch
                    // does not add these values a second time.
                    break;

                    // 2024.08.29 保守ツール連携用対応 データ情報取得先が間違っていたので修正　ST
                    // 2024.08.26 保守ツール連携用対応 リング音設定の為 ST
                    case "CA_RING_TONE_KIND":/* リング音種類 */
                        // Ring tone records are resolved like destinations but keep every
                        // remaining field, in order, after the number. An unknown number is not
                        // rejected here, only copied.
                        for (int i = 0; i < (aryValue.Count); i++)
                        {
                            // 受け取りデータを｢,｣区切りで配列にする
                            lstData = SubStringData(aryValue[i]);
                            // 取得したデータに登録がある場合
                            if (0 < lstData.Count)
                            {
                                sData = lstData[0];

                                if (!string.IsNullOrEmpty(sData))
                            {
                                // Same resolution as the destination cases: the database keeps the
                                // "Tbl" reference or the DBGetTable form, while the file gets the
                                // number.
                                if (sData.StartsWith("Tbl"))
                                {
                                    dbData = sData;
                                    sData = DBGetNodeNo(SqlConn, sData);
                                }
                                else if (MainDataList.TerminalBaseList.ContainsKey(sData))
                                {
                                    dbData = DBGetTable(SqlConn, sData);
                                }
                                else
                                {
                                    /* No */
                                    dbData = sData;
                                }

                                // Noの出力
                                sCompData = sData;
                                // 残りの項目を連結
                                for (int j = 1; j < lstData.Count; j++)
                                {
                                    // Example: "Tbl7,2,3" gives the file value "<node
                                    // number>&&&2&&&3" and the database value "Tbl7&&&2&&&3". A
                                    // one-field record is written with the number alone.
                                    sCompData = sCompData + "&&&" + lstData[j];
                                    dbData = dbData + "&&&" + lstData[j];
                                }

                                IsNullOrEmptyChk(ref sCompData);
                                IsNullOrEmptyChk(ref dbData);

                                // One line pair per record with a non-empty first field.
                                aryWrite.Add(CreateFileFormatLine(strKey, sCompData));
                                aryDbList.Add(CreateFileFormatLine(strTable, strKey, dbData));

                                bolDataChk = true;
                            }
                        }
                        }

                        if (!bolDataChk)
                        {
                            aryWrite.Add(CreateFileFormatLine(strKey, string.Empty));
                            aryDbList.Add(CreateFileFormatLine(strTable, strKey, string.Empty));
                        }
                       
                        break;
                    // 2024.08.29 保守ツール連携用対応 データ情報取得先が間違っていたので修正　ED

                    case "CA_CALL_TONE":/* 呼出RFトーン種別 */
                    // Call tone records keep only field 1 after the resolved number, so any later
                    // fields are dropped. The record therefore needs at least two fields.
                    case "CA_CALL_TONE_VER2":/* 呼出RFトーン種別 */
                        #region CA_CALL_TONE
                        for (int i = 0; i < (aryValue.Count); i++)
                        {
                            lstData = SubStringData(aryValue[i]);
                            if (0 < lstData.Count)
                            {
                                sData = lstData[0];
                                if (!string.IsNullOrEmpty(sData))
                                {
                                    if (sData.StartsWith("Tbl"))
                                    {
                                        dbData = sData;
                                        sData = DBGetNodeNo(SqlConn, sData);
                                    }
                                    else if (MainDataList.TerminalBaseList.ContainsKey(sData))
                                    {
                                        dbData = DBGetTable(SqlConn, sData);
                                    }
                                    else
                                    {
                                        /* No */
                                        dbData = sData;
                                    }

                                    sCompData = sData;
                                    // No terminal-list check is made here, so any number is
                                    // written together with its tone field.
                                    sCompData = sCompData + "&&&" + lstData[1];
                                    // The database value keeps the table form of the reference
                                    // with the same tone field.
                                    dbData = dbData + "&&&" + lstData[1];

                                    IsNullOrEmptyChk(ref sCompData);
                                    IsNullOrEmptyChk(ref dbData);

                                    aryWrite.Add(CreateFileFormatLine(strKey, sCompData));
                                    aryDbList.Add(CreateFileFormatLine(strTable, strKey, dbData));

                                    bolDataChk = true;
                                }
                            }
                        }
                        // When no record had a non-empty first field, the key is written once with
                        // an empty value.
                        if (!bolDataChk)
                        {
                            aryWrite.Add(CreateFileFormatLine(strKey, string.Empty));
                            aryDbList.Add(CreateFileFormatLine(strTable, strKey, string.Empty));
                        }
                        #endregion
                        break;

                    case "CA_ALL_PAGING_DST":/* 全館呼出先IPアドレス */
                        #region CA_ALL_PAGING_DST
                        // Only the first input value is read. Its comma-separated fields are
                        // resolved one by one and joined into a single line. aryValue must hold at
                        // least one element; otherwise the List indexer throws, and the catch logs
                        // and rethrows.
                        lstData = SubStringData(aryValue[0]);
                        if (0 < lstData.Count)
                        {
                            for (int i = 0; i < lstData.Count; i++)
                            {
                                sData = lstData[i];
                                if (!string.IsNullOrEmpty(sData))
                                {
                                    // sCompData starts empty for this call, so the separator goes
                                    // only before the second and later non-empty fields. Empty
                                    // fields are skipped without leaving a slot.
                                    if (!string.IsNullOrEmpty(sCompData))
                                    {
                                        sCompData = sCompData + "&&&";
                                        dbData = dbData + "&&&";
                                    }
                                    // The database keeps the "Tbl" reference or the DBGetTable
                                    // form, while the file gets the number, as in the other cases.
                                    if (sData.StartsWith("Tbl"))
                                    {
                                        dbData = dbData + sData;
                                        sData = DBGetNodeNo(SqlConn, sData);
                                    }
                                    else if (MainDataList.TerminalBaseList.ContainsKey(sData))
                                    {
                                        dbData = dbData + DBGetTable(SqlConn, sData);
                                    }
                                    else
                                    {
                                        /* Noは対象外*/
                                        dbData = dbData + sData;
                                    }
                                    // Example: fields "Tbl3", "", "12", with 12 a known terminal,
                                    // give the file value "<node of Tbl3>&&&12" and the database
                                    // value "Tbl3&&&<DBGetTable of 12>".
                                    sCompData = sCompData + sData;
                                }
                            }
                            IsNullOrEmptyChk(ref sCompData);
                            IsNullOrEmptyChk(ref dbData);

                            // A line pair is written whenever the split gives any fields, even if
                            // every field was empty. The placeholder below covers only a split
                            // with no fields.
                            aryWrite.Add(CreateFileFormatLine(strKey, sCompData));
                            aryDbList.Add(CreateFileFormatLine(strTable, strKey, dbData));

                            bolDataChk = true;
                        }
                        if (!bolDataChk)
                        {
                            aryWrite.Add(CreateFileFormatLine(strKey, string.Empty));
                            aryDbList.Add(CreateFileFormatLine(strTable, strKey, string.Empty));
                        }
                        #endregion
                        break;

                    // 2024.06.06 呼出グループ数 コンタクト入力１～６ダイレクトコール 同報先追加機能対応 ST
                    default:
                        // Unlisted keys add nothing. Since blnSaveNow stays false, the method
                        // returns without touching the lists.
                        break;
                        // 2024.06.06 呼出グループ数 コンタクト入力１～６ダイレクトコール 同報先追加機能対応 ED
                }


                //保存必要はここに入れる
                if (!blnSaveNow)
                {
                    // Every specialised case ends here after writing its own lines.
                    return;
                }


                // Pass-through keys: one line pair per value, in input order.
                for (int i = 0; i < aryValue.Count; i++)
                {
                    aryWrite.Add(CreateFileFormatLine(strKey, aryValue[i]));
                    aryDbList.Add(CreateFileFormatLine(strTable, strKey, aryValue[i]));
                    bolDataChk = true;
                }
                // With no values, the key is still written once with an empty value.
                if (!bolDataChk)
                {
                    aryWrite.Add(CreateFileFormatLine(strKey, string.Empty));
                    aryDbList.Add(CreateFileFormatLine(strTable, strKey, string.Empty));
                }
            }
            catch (System.Exception objErrConn)
            {
                // The message names SSCommon and this method and includes the full exception text.
                // The bare throw keeps the original stack trace for the caller.
                WriteLog("Exception::SSCommon::" + MethodBase.GetCurrentMethod().Name + "::" + objErrConn);
                throw;
            }
        }

        /// <summary>
        /// 設定ファイル作成処理（PA）
        /// </summary>
        /// <param name="SqlConn">SQLite接続情報</param>
        /// <param name="strTable">テーブル名</param>
        /// <param name="aryDbList">データベースリスト</param>
        /// <param name="aryWrite">出力データ</param>
        /// <param name="strKey">検索キー</param>
        /// <param name="aryValue">入力値</param>
        public static void WriteSettingFileDetailPA(
                    SQLiteConnection SqlConn, string strTable, ref List<string> aryDbList,
                    ref List<string> aryWrite, string strKey, List<string> aryValue
                    )
        {
            // Follows the CA method's structure without terminal-specific data: pass-through keys
            // plus two paging-list keys that join several resolved references into one line.
            // Exceptions are logged and rethrown in the same way.
            try
            {
                // Set only for the pass-through keys. All other keys return right after the
                // switch.
                bool blnSaveNow = false;
                string sData = string.Empty;
                string dbData = string.Empty;
                string sCompData = string.Empty;
                bool bolDataChk = false;
                List<string> lstData = null;

                switch (strKey)
                {
                    // These keys are copied verbatim by the loop after the switch, one line pair
                    // per input value.
                    case "PA_PAGING_MAX":
                    case "PA_PAGING_WAIT_TIME":
                    case "PA_URGENT_CALL_FUNC":
                    case "PA_PAGING_LOCK":
                    case "PA_CONTACT_INPUT1_DST_GRUP":
                    case "PA_CONTACT_INPUT2_DST_GRUP":
                    case "PA_CONTACT_INPUT3_DST_GRUP":
                    case "PA_CONTACT_INPUT4_DST_GRUP":
                    // 2024/06/26 保守ツール連携用対応 iPhone連携(端末種別13)  SIP-CTI連携 ST
                    case "PA_SET_FROM_SUPPORTSOFT":
                        // 2024/06/26 保守ツール連携用対応 iPhone連携(端末種別13)  SIP-CTI連携 ED
                        blnSaveNow = true;
                        break;

                    // Built like CA_ALL_PAGING_DST: the fields of the first input value are
                    // resolved and joined with "&&&" into one file line and one database row.
                    // aryValue must therefore not be empty.
                    case "PA_ALL_PAGING_DST":/* 全館呼出先IPアドレス */
                        #region PA_ALL_PAGING_DST
                        lstData = SubStringData(aryValue[0]);
                        if (0 < lstData.Count)
                        {
                            for (int i = 0; i < lstData.Count; i++)
                            {
                                sData = lstData[i];
                                if (!string.IsNullOrEmpty(sData))
                                {
                                    // The separator check relies on sCompData starting empty for
                                    // this call. Empty fields leave no slot.
                                    if (!string.IsNullOrEmpty(sCompData))
                                    {
                                        sCompData = sCompData + "&&&";
                                        dbData = dbData + "&&&";
                                    }
                                    // A "Tbl" reference stays in the database value while the file
                                    // gets its node number. A known terminal number stays in the
                                    // file while the database gets the DBGetTable form.
                                    if (sData.StartsWith("Tbl"))
                                    {
                                        dbData = dbData + sData;
                                        sData = DBGetNodeNo(SqlConn, sData);
                                    }
                                    else if (MainDataList.TerminalBaseList.ContainsKey(sData))
                                    {
                                        dbData = dbData + DBGetTable(SqlConn, sData);
                                    }
                                    else
                                    {
                                        /* Noは対象外*/
                                        dbData =dbData+sData;
                                    }
                                    sCompData = sCompData + sData;
                                }
                            }
                            // Both joined strings go through IsNullOrEmptyChk by reference before
                            // the single line pair is built.
                            IsNullOrEmptyChk(ref sCompData);
                            IsNullOrEmptyChk(ref dbData);

                            aryWrite.Add(CreateFileFormatLine(strKey, sCompData));
                            aryDbList.Add(CreateFileFormatLine(strTable, strKey, dbData));

                            bolDataChk = true;
                        }
                        if (!bolDataChk)
                        {
                            aryWrite.Add(CreateFileFormatLine(strKey, string.Empty));
                            aryDbList.Add(CreateFileFormatLine(strTable, strKey, string.Empty));
                        }
                        #endregion
                        break;

                    // 2024.06.06 全館連携対象キー設定機能対応 ST
                    case "PA_ALL_PAGING_SELECT":/* 全館連携対象キー設定 */
                        #region PA_ALL_PAGING_SELECT
                        // Resolved and joined exactly like PA_ALL_PAGING_DST. Only whether the
                        // file line is written differs.
                        lstData = SubStringData(aryValue[0]);
                        if (0 < lstData.Count)
                        {
                            for (int i = 0; i < lstData.Count; i++)
                            {
                                sData = lstData[i];
                                if (!string.IsNullOrEmpty(sData))
                                {
                                    if (!string.IsNullOrEmpty(sCompData))
                                    {
                                        sCompData = sCompData + "&&&";
                                        dbData = dbData + "&&&";
                                    }
                                    if (sData.StartsWith("Tbl"))
                                    {
                                        dbData = dbData + sData;
                                        sData = DBGetNodeNo(SqlConn, sData);
                                    }
                                    else if (MainDataList.TerminalBaseList.ContainsKey(sData))
                                    {
                                        dbData = dbData + DBGetTable(SqlConn, sData);
                                    }
                                    else
                                    {
                                        /* Noは対象外*/
                                        dbData = dbData + sData;
                                    }
                                    sCompData = sCompData + sData;
                                }
                            }
                            IsNullOrEmptyChk(ref sCompData);
                            IsNullOrEmptyChk(ref dbData);
                            // The file line is written only when IsExistExtendMode returns true,
                            // while the database row is always added. The database thus keeps the
                            // value even when the file omits the key.
                            if (IsExistExtendMode())
                            {
                                aryWrite.Add(CreateFileFormatLine(strKey, sCompData));
                            }
                            aryDbList.Add(CreateFileFormatLine(strTable, strKey, dbData));

                            bolDataChk = true;
                        }
                        if (!bolDataChk)
                        {
                            // The empty placeholder follows the same rule: a file line only in
                            // extended mode, a database row always.
                            if (IsExistExtendMode())
                            {
                                aryWrite.Add(CreateFileFormatLine(strKey, string.Empty));
                            }
                            aryDbList.Add(CreateFileFormatLine(strTable, strKey, string.Empty));
                        }
                        #endregion
                        break;
                    // 2024.06.06 全館連携対象キー設定機能対応 ED

                    default:
                        // Unlisted PA keys add nothing.
                        break;
                }

                //保存必要はここに入れる
                if (!blnSaveNow)
                {
                    return;
                }


                // Pass-through keys: each value becomes one file line and one database row, in
                // input order.
                for (int i = 0; i < aryValue.Count; i++)
                {
                    aryWrite.Add(CreateFileFormatLine(strKey, aryValue[i]));
                    aryDbList.Add(CreateFileFormatLine(strTable, strKey, aryValue[i]));
                    bolDataChk = true;
                }
                // With no values, the key is still written once with an empty value.
                if (!bolDataChk)
                {
                    aryWrite.Add(CreateFileFormatLine(strKey, string.Empty));
                    aryDbList.Add(CreateFileFormatLine(strTable, strKey, string.Empty));
                }
            }
            catch (System.Exception objErrConn)
            {
                // Logged with the method name and rethrown unchanged, leaving any lines already
                // added in place.
                WriteLog("Exception::SSCommon::" + MethodBase.GetCurrentMethod().Name + "::" + objErrConn);
                throw;
            }
        }
    }
}
