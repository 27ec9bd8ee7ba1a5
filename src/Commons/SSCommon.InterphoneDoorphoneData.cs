/*
 * Builds lists of SQL delete statements and insert entries that link one target terminal's
 * settings table to the other terminals in MainDataList.TerminalBaseList, plus helpers that build
 * sound-name and combo-box item lists. The interphone methods run only when the target is an
 * interphone, and the doorphone methods only when it is not. Each pair has a variant that walks
 * every known terminal and a variant that walks only a given list of added terminal numbers. In
 * every case the target's table comes from DBGetTable, and each peer row's value starts with the
 * peer's own DBGetTable result. Statements are only appended to the caller's lists; nothing here
 * runs them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using SupportTool.ConfigFiles;
using SupportTool.Sql;
using System.Data.SQLite;

namespace SupportTool.Commons
{
    public static partial class SSCommon
    {
        /// <summary>
        /// 宅内インターフォンデータ編集(該当機器)
        /// </summary>
        /// <param name="SqlConn">処理対象DBオブジェクト</param>
        /// <param name="strTermNo">編集対象機器番号</param>
        /// <param name="TBDataList">編集対象機器の機器データリスト</param>
        /// <param name="aryDeleteSQL">Delete文ＳＱＬ格納用リスト</param>
        /// <param name="aryInsertSQL">Insert文ＳＱＬ格納用リスト</param>
        /// <param name="aryAdd">該当宅内インターフォンに追加された端末番号ＩＤリスト</param>
        /// <remarks>
        /// 履歴
        /// Ver:2.0.4.0(2015/02/20) マスターダウンロード機能 作成
        /// </remarks>
        public static void InterphoneDataUpdate(SQLiteConnection SqlConn, string strTermNo,
                                                TerminalBaseDataList TBDataList,
                                                ref List<string> aryDeleteSQL, ref List<string> aryInsertSQL,
                                                List<string> aryAdd)
        {
            // Writes address-book, call-tone and unlock rows into the target's table for the
            // terminals in aryAdd only. It queues deletes of the old rows only when the stored
            // address-book value is empty. Any exception is logged with the method name and
            // rethrown unchanged.
            try
            {
                // strAutoSound and strManualSound stay empty in IX mode, which is safe because
                // only the non-IX branch below reads them.
                string strDeviceType = string.Empty;
                string strAutoSound = string.Empty;
                string strManualSound = string.Empty;
                int intUserLine = 0;
                bool blnIsIdealMode = false;

                // The device-type code read from the target's own data is the key into
                // MainDataList.DeviceTypes, whose KeyName is the model name tested against
                // literals below.
                strDeviceType = TBDataListRead(TBDataList, "BI_DEVICE_TYPE");

                // Non-interphone targets leave both lists untouched.
                if (!Device.IsInterphone(MainDataList.DeviceTypes[strDeviceType].KeyName))
                {
                    return;
                }

                // Release type "IX" selects IX mode: the user limit is fixed at 500 and the sound
                // strings are not built.
                if (ChkReleaseType(TBDataList) == "IX")
                {
                    blnIsIdealMode = true;
                    intUserLine = 500;
                }
                else
                {
                    // After concatenation this is "1&&&&&&1&&&&&&1&&&&&&2&&&&&&2&&&&&&2&&&": six
                    // values 1,1,1,2,2,2 joined by ampersand runs, with a shorter run at the end.
                    strAutoSound = "1&&&&&&";
                    strAutoSound += "1&&&&&&";
                    strAutoSound += "1&&&&&&";
                    strAutoSound += "2&&&&&&";
                    strAutoSound += "2&&&&&&";
                    strAutoSound += "2&&&";

                    // Same layout as strAutoSound, but the last three values are 0 instead of 2,
                    // giving "1&&&&&&1&&&&&&1&&&&&&0&&&&&&0&&&&&&0&&&".
                    strManualSound = "1&&&&&&";
                    strManualSound += "1&&&&&&";
                    strManualSound += "1&&&&&&";
                    strManualSound += "0&&&&&&";
                    strManualSound += "0&&&&&&";
                    strManualSound += "0&&&";

                    // In the non-IX mode, extend mode raises the cap on counted peer terminals
                    // from 500 to 9999.
                    if (IsExtendMode(TBDataList))
                    {
                        intUserLine = 9999;
                    }
                    else
                    {
                        intUserLine = 500;
                    }
                }

                string strUserTable = string.Empty;
                string strDeviceType2 = string.Empty;
                string strUnlockKey = string.Empty;
                // strAddTable is the target's table and appears both in the SELECT below and as
                // the table argument of every insert entry and delete.
                string strAddTable = DBGetTable(SqlConn, strTermNo);
                string aryDeleteLog = string.Empty;
                int intCount = 0;
                // blnDB_CA_CALL_TONE is set only in non-IX mode and gates the CA_RING_TONE_KIND
                // delete. blnDB_CA_RING_TONE_KIND gates the unlock and contact-sound deletes in
                // both modes.
                bool blnDB_CA_CALL_TONE = false;
                bool blnDB_CA_RING_TONE_KIND = false;
                // blnDataIsNil decides whether any delete is queued at all in this update variant.
                bool blnDataIsNil = false;

                TerminalBaseDataList wkTBData = null;

                // Vr2.0.5.1 2015/09/29 匠対応th修正
                if (blnIsIdealMode)
                {
                    // IX mode uses SI_ADDRESS_BOOK; the other mode uses SI_ADDRESS_BOOK_VER3. The
                    // same key name is used for the SELECT, the inserts and the delete.
                    strUserTable = "SI_ADDRESS_BOOK";
                }
                else
                {
                    strUserTable = "SI_ADDRESS_BOOK_VER3";
                }

                // vr2.0.8.0 2016/02/16 クリーン修正
                string strCmd = "SELECT VALUE FROM " + strAddTable + " WHERE KEYNAME='" + strUserTable + "'";
                // Reads the current address-book value for the target so the code can tell whether
                // existing rows should be replaced.
                List<string> aryFetchValue = SQLCommon.ListSingleRead(SqlConn, strCmd);

                // blnDataIsNil becomes true only when exactly one row comes back and its value is
                // null or empty. Zero rows or several rows leave it false, so no deletes are
                // queued and the new entries sit beside whatever is already stored.
                if (1 == aryFetchValue.Count)
                {
                    if (string.IsNullOrEmpty(aryFetchValue[0]))
                    {
                        blnDataIsNil = true;
                    }
                }

                // Walks aryAdd in list order. Every entry must be a key of
                // MainDataList.TerminalBaseList, because it is used as an indexer key below.
                for (int i = 0; i < aryAdd.Count; i++)
                {
                    // The target never links to itself. Its own number is skipped and is not
                    // counted.
                    if (strTermNo != aryAdd[i])
                    {
                        // The cap is checked before handling each peer, so at most intUserLine
                        // peers are counted. For example, with a limit of 500 the loop stops at
                        // the next non-target entry once 500 have been counted.
                        if (intCount >= intUserLine)
                        {
                            break;
                        }

                        wkTBData = MainDataList.TerminalBaseList[aryAdd[i]];

                        strDeviceType2 = MainDataList.DeviceTypes[wkTBData.TerminalData["BI_DEVICE_TYPE"]].KeyName;

                        // The peer's DBGetTable result prefixes every value written for that peer.
                        // This ties each row in the target's table to that peer.
                        aryDeleteLog = DBGetTable(SqlConn, aryAdd[i]);

                        // In IX mode, IXW-MA peers are skipped entirely and not counted. In the
                        // other mode they still get an address-book row and are counted.
                        if (blnIsIdealMode)
                        {
                            if (!("IXW-MA".Equals(strDeviceType2)))
                            {
                                // Address-book row for the peer, with the "&&&" suffix used in IX
                                // mode (the other mode appends "&&&&&&").
                                aryInsertSQL.Add(CreateFileFormatLine(strAddTable, strUserTable, aryDeleteLog + "&&&"));
                                // The call tone is stored twice: once as the sound name
                                // g_SoundNameJPN["1"] and once as the bare number 1 under the
                                // _VER2 key.
                                aryInsertSQL.Add(CreateFileFormatLine(strAddTable, "CA_CALL_TONE", aryDeleteLog + "&&&" + g_SoundNameJPN["1"]));
                                aryInsertSQL.Add(CreateFileFormatLine(strAddTable, "CA_CALL_TONE_VER2", aryDeleteLog + "&&&1"));

                                // IX-SPMIC peers get only the address-book and call-tone rows.
                                // They do not set blnDB_CA_RING_TONE_KIND, so on their own they
                                // trigger no unlock or contact-sound deletes.
                                if (!("IX-SPMIC".Equals(strDeviceType2)))
                                {
                                    // IX-SOFT peers get an unlock row with an empty key after
                                    // "&&&2&&&", and no contact-call-sound rows.
                                    if ("IX-SOFT".Equals(strDeviceType2))
                                    {
                                        aryInsertSQL.Add(CreateFileFormatLine(strAddTable, "FU_IP_UNLOCK_SET", aryDeleteLog + "&&&2&&&"));
                                    }
                                    else
                                    {
                                        // As with the call tone, the contact call sound is written
                                        // as the name g_SoundNameJPN["2"] and as the number 2
                                        // under the _VER2 key.
                                        aryInsertSQL.Add(CreateFileFormatLine(strAddTable, "FU_CONTACT_CALL_SOUND", aryDeleteLog + "&&&" + g_SoundNameJPN["2"]));
                                        aryInsertSQL.Add(CreateFileFormatLine(strAddTable, "FU_CONTACT_CALL_SOUND_VER2", aryDeleteLog + "&&&2"));

                                        // The peer's own release type picks which stored key holds
                                        // its unlock code: "NewIX" peers use
                                        // CU_CONTACT_OUTPUT_1_UNLOCK_KEY, all others use
                                        // FU_UNLOCK_KEY.
                                        if (ChkReleaseType(wkTBData) == "NewIX")
                                        {
                                            strUnlockKey = DBDataRead(SqlConn, aryAdd[i], "CU_CONTACT_OUTPUT_1_UNLOCK_KEY");
                                        }
                                        else
                                        {
                                            strUnlockKey = DBDataRead(SqlConn, aryAdd[i], "FU_UNLOCK_KEY");
                                        }

                                        // In IX mode the unlock code goes through StringCut(4, …)
                                        // before it is written. The non-IX branch writes the value
                                        // as read.
                                        strUnlockKey = StringCut(4, strUnlockKey);
                                        aryInsertSQL.Add(CreateFileFormatLine(strAddTable, "FU_IP_UNLOCK_SET", aryDeleteLog + "&&&2&&&" + strUnlockKey));
                                    }
                                    // Set for every IX-mode peer except IX-SPMIC, including
                                    // IX-SOFT. This makes the contact-sound and unlock rows
                                    // eligible for deletion.
                                    blnDB_CA_RING_TONE_KIND = true;
                                }
                                // Counting happens for every non-IXW-MA peer in IX mode, whatever
                                // its model, so IX-SPMIC peers count toward the limit too.
                                intCount++;
                            }
                        }
                        else
                        {
                            // In non-IX mode every non-target peer, IXW-MA included, gets an
                            // address-book row ending in "&&&&&&".
                            aryInsertSQL.Add(CreateFileFormatLine(strAddTable, strUserTable, aryDeleteLog + "&&&&&&"));

                            // IXW-MA peers get only that address-book row. They are counted but
                            // set neither flag.
                            if ("IXW-MA".Equals(strDeviceType2))
                            {
                                intCount++;
                            }
                            else
                            {
                                // Any other peer means CA_RING_TONE_KIND rows are written, so the
                                // flag that allows deleting the old CA_RING_TONE_KIND rows is set.
                                blnDB_CA_CALL_TONE = true;

                                // IX-SPMIC peers get the manual ring-tone string and no unlock
                                // row.
                                if ("IX-SPMIC".Equals(strDeviceType2))
                                {
                                    aryInsertSQL.Add(CreateFileFormatLine(strAddTable, "CA_RING_TONE_KIND", aryDeleteLog + "&&&" + strManualSound));
                                }
                                else
                                {
                                    if ("IX-SOFT".Equals(strDeviceType2))
                                    {
                                        aryInsertSQL.Add(CreateFileFormatLine(strAddTable, "CA_RING_TONE_KIND", aryDeleteLog + "&&&" + strManualSound));
                                        aryInsertSQL.Add(CreateFileFormatLine(strAddTable, "FU_IP_UNLOCK_SET", aryDeleteLog + "&&&2&&&"));
                                    }
                                    else
                                    {
                                        // Ordinary peers get the auto ring-tone string, which ends
                                        // in 2,2,2 instead of 0,0,0.
                                        aryInsertSQL.Add(CreateFileFormatLine(strAddTable, "CA_RING_TONE_KIND", aryDeleteLog + "&&&" + strAutoSound));

                                        // The unlock code is picked by the peer's release type, as
                                        // in the IX branch, but here it is not passed through
                                        // StringCut.
                                        if (ChkReleaseType(wkTBData) == "NewIX")
                                        {
                                            strUnlockKey = DBDataRead(SqlConn, aryAdd[i], "CU_CONTACT_OUTPUT_1_UNLOCK_KEY");
                                        }
                                        else
                                        {
                                            strUnlockKey = DBDataRead(SqlConn, aryAdd[i], "FU_UNLOCK_KEY");
                                        }

                                        aryInsertSQL.Add(CreateFileFormatLine(strAddTable, "FU_IP_UNLOCK_SET", aryDeleteLog + "&&&2&&&" + strUnlockKey));
                                    }
                                    // Both IX-SOFT and ordinary peers write FU_IP_UNLOCK_SET, so
                                    // the flag allows deleting old unlock rows.
                                    blnDB_CA_RING_TONE_KIND = true;
                                }
                                intCount++;
                            }
                        }
                    }
                }

                // Deletes are queued only if at least one peer was written and the stored
                // address-book value was found empty. The first delete removes the address-book
                // rows under the same key name the inserts use. Example: in non-IX mode, aryAdd =
                // [target, an IX-SPMIC peer, an IXW-MA peer] gives a count of 2,
                // blnDB_CA_CALL_TONE true and blnDB_CA_RING_TONE_KIND false. The queued deletes
                // are then the address book and CA_RING_TONE_KIND, but not FU_IP_UNLOCK_SET.
                if (0 < intCount)
                {
                    // vr2.0.8.0 2016/02/16 クリーン修正
                    if (blnDataIsNil)
                    {
                        // vr2.0.8.0 2016/02/16 クリーン修正
                        aryDeleteSQL.Add("DELETE FROM " + strAddTable + " WHERE KEYNAME='" + strUserTable + "'");
                        // IX mode always clears both call-tone keys because every counted IX-mode
                        // peer wrote both.
                        if (blnIsIdealMode)
                        {
                            aryDeleteSQL.Add("DELETE FROM " + strAddTable + " WHERE KEYNAME='CA_CALL_TONE'");
                            aryDeleteSQL.Add("DELETE FROM " + strAddTable + " WHERE KEYNAME='CA_CALL_TONE_VER2'");
                            if (blnDB_CA_RING_TONE_KIND)
                            {
                                aryDeleteSQL.Add("DELETE FROM " + strAddTable + " WHERE KEYNAME='FU_CONTACT_CALL_SOUND'");
                                aryDeleteSQL.Add("DELETE FROM " + strAddTable + " WHERE KEYNAME='FU_CONTACT_CALL_SOUND_VER2'");
                                aryDeleteSQL.Add("DELETE FROM " + strAddTable + " WHERE KEYNAME='FU_IP_UNLOCK_SET'");
                            }
                        }
                        else
                        {
                            // Non-IX mode has no call-tone keys. CA_RING_TONE_KIND is cleared only
                            // when a peer other than IXW-MA wrote it.
                            if (blnDB_CA_CALL_TONE)
                            {
                                aryDeleteSQL.Add("DELETE FROM " + strAddTable + " WHERE KEYNAME='CA_RING_TONE_KIND'");
                                if (blnDB_CA_RING_TONE_KIND)
                                {
                                    aryDeleteSQL.Add("DELETE FROM " + strAddTable + " WHERE KEYNAME='FU_IP_UNLOCK_SET'");
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The log line carries the method name from reflection and the full exception
                // text. The bare throw keeps the original stack trace for the caller.
                WriteLog("Exception::SSCommon::" + (MethodBase.GetCurrentMethod()).Name + "::" + ex);
                throw;
            }
        }

        /// <summary>
        /// 宅内インターフォンデータ編集(他の機器)
        /// </summary>
        /// <param name="SqlConn">処理対象DBオブジェクト</param>
        /// <param name="strTermNo">編集対象機器番号</param>
        /// <param name="TBDataList">編集対象機器の機器データリスト</param>
        /// <param name="aryDeleteSQL">Delete文ＳＱＬ格納用リスト</param>
        /// <param name="aryInsertSQL">Insert文ＳＱＬ格納用リスト</param>
        /// <remarks>
        /// 履歴
        /// Ver:2.0.4.0(2015/02/20) マスターダウンロード機能 作成
        /// </remarks>
        public static void InterphoneDataAdd(SQLiteConnection SqlConn, string strTermNo,
                                            TerminalBaseDataList TBDataList,
                                            ref List<string> aryDeleteSQL, ref List<string> aryInsertSQL)
        {
            // Same row-building rules as InterphoneDataUpdate, but peers come from every terminal
            // in MainDataList.TerminalBaseList. Deletes are queued whenever at least one peer was
            // written, with no check of the stored value.
            try
            {
                string strDeviceType = string.Empty;
                string strAutoSound = string.Empty;
                string strManualSound = string.Empty;
                int intUserLine = 0;
                bool blnIsIdealMode = false;

                strDeviceType = TBDataListRead(TBDataList, "BI_DEVICE_TYPE");

                if (!Device.IsInterphone(MainDataList.DeviceTypes[strDeviceType].KeyName))
                {
                    return;
                }

                // The mode selection and the 500 or 9999 limit match the update variant exactly,
                // so both produce the same row layout.
                if (ChkReleaseType(TBDataList) == "IX")
                {
                    blnIsIdealMode = true;
                    intUserLine = 500;
                }
                else
                {
                    strAutoSound = "1&&&&&&";
                    strAutoSound += "1&&&&&&";
                    strAutoSound += "1&&&&&&";
                    strAutoSound += "2&&&&&&";
                    strAutoSound += "2&&&&&&";
                    strAutoSound += "2&&&";

                    strManualSound = "1&&&&&&";
                    strManualSound += "1&&&&&&";
                    strManualSound += "1&&&&&&";
                    strManualSound += "0&&&&&&";
                    strManualSound += "0&&&&&&";
                    strManualSound += "0&&&";

                    // Extend mode applies only outside IX mode.
                    if (IsExtendMode(TBDataList))
                    {
                        intUserLine = 9999;
                    }
                    else
                    {
                        intUserLine = 500;
                    }
                }

                string strUserTable = string.Empty;
                string strDeviceType2 = string.Empty;
                string strUnlockKey = string.Empty;
                // The target's table receives all inserts and is the only table named in the
                // deletes.
                string strAddTable = DBGetTable(SqlConn, strTermNo);
                string aryDeleteLog = string.Empty;
                // The keys are copied to an array once, so the loop walks a fixed snapshot in the
                // collection's key order.
                string[] strKeys = MainDataList.TerminalBaseList.Keys.ToArray();
                int intCount = 0;
                bool blnDB_CA_CALL_TONE = false;
                bool blnDB_CA_RING_TONE_KIND = false;

                TerminalBaseDataList wkTBData = null;

                // Vr2.0.5.1 2015/09/29 匠対応th修正
                if (blnIsIdealMode)
                {
                    strUserTable = "SI_ADDRESS_BOOK";
                }
                else
                {
                    strUserTable = "SI_ADDRESS_BOOK_VER3";
                }

                // Because the walk follows key order, which peers fall inside the 500 or 9999
                // limit depends on that order.
                for (int i = 0; i < strKeys.Length; i++)
                {
                    if (strTermNo != strKeys[i])
                    {
                        // The limit check comes before each peer is handled, as in the update
                        // variant. The target's own key is skipped without counting.
                        if (intCount >= intUserLine)
                        {
                            break;
                        }

                        wkTBData = MainDataList.TerminalBaseList[strKeys[i]];

                        strDeviceType2 = MainDataList.DeviceTypes[wkTBData.TerminalData["BI_DEVICE_TYPE"]].KeyName;

                        aryDeleteLog = DBGetTable(SqlConn, strKeys[i]);

                        if (blnIsIdealMode)
                        {
                            // IXW-MA peers produce nothing in IX mode and do not use up the limit.
                            if (!("IXW-MA".Equals(strDeviceType2)))
                            {
                                aryInsertSQL.Add(CreateFileFormatLine(strAddTable, strUserTable, aryDeleteLog + "&&&"));
                                aryInsertSQL.Add(CreateFileFormatLine(strAddTable, "CA_CALL_TONE", aryDeleteLog + "&&&" + g_SoundNameJPN["1"]));
                                aryInsertSQL.Add(CreateFileFormatLine(strAddTable, "CA_CALL_TONE_VER2", aryDeleteLog + "&&&1"));

                                if (!("IX-SPMIC".Equals(strDeviceType2)))
                                {
                                    if ("IX-SOFT".Equals(strDeviceType2))
                                    {
                                        aryInsertSQL.Add(CreateFileFormatLine(strAddTable, "FU_IP_UNLOCK_SET", aryDeleteLog + "&&&2&&&"));
                                    }
                                    else
                                    {
                                        aryInsertSQL.Add(CreateFileFormatLine(strAddTable, "FU_CONTACT_CALL_SOUND", aryDeleteLog + "&&&" + g_SoundNameJPN["2"]));
                                        aryInsertSQL.Add(CreateFileFormatLine(strAddTable, "FU_CONTACT_CALL_SOUND_VER2", aryDeleteLog + "&&&2"));

                                        if (ChkReleaseType(wkTBData) == "NewIX")
                                        {
                                            strUnlockKey = DBDataRead(SqlConn, strKeys[i], "CU_CONTACT_OUTPUT_1_UNLOCK_KEY");
                                        }
                                        else
                                        {
                                            strUnlockKey = DBDataRead(SqlConn, strKeys[i], "FU_UNLOCK_KEY");
                                        }

                                        // The unlock code is cut with StringCut(4, …) only in IX
                                        // mode, matching the update variant.
                                        strUnlockKey = StringCut(4, strUnlockKey);
                                        aryInsertSQL.Add(CreateFileFormatLine(strAddTable, "FU_IP_UNLOCK_SET", aryDeleteLog + "&&&2&&&" + strUnlockKey));
                                    }
                                    blnDB_CA_RING_TONE_KIND = true;
                                }
                                intCount++;
                            }
                        }
                        else
                        {
                            // In non-IX mode the address-book row is written for IXW-MA peers as
                            // well as for all other peers.
                            aryInsertSQL.Add(CreateFileFormatLine(strAddTable, strUserTable, aryDeleteLog + "&&&&&&"));

                            if ("IXW-MA".Equals(strDeviceType2))
                            {
                                intCount++;
                            }
                            else
                            {
                                blnDB_CA_CALL_TONE = true;

                                if ("IX-SPMIC".Equals(strDeviceType2))
                                {
                                    aryInsertSQL.Add(CreateFileFormatLine(strAddTable, "CA_RING_TONE_KIND", aryDeleteLog + "&&&" + strManualSound));
                                }
                                else
                                {
                                    if ("IX-SOFT".Equals(strDeviceType2))
                                    {
                                        aryInsertSQL.Add(CreateFileFormatLine(strAddTable, "CA_RING_TONE_KIND", aryDeleteLog + "&&&" + strManualSound));
                                        aryInsertSQL.Add(CreateFileFormatLine(strAddTable, "FU_IP_UNLOCK_SET", aryDeleteLog + "&&&2&&&"));
                                    }
                                    else
                                    {
                                        aryInsertSQL.Add(CreateFileFormatLine(strAddTable, "CA_RING_TONE_KIND", aryDeleteLog + "&&&" + strAutoSound));

                                        if (ChkReleaseType(wkTBData) == "NewIX")
                                        {
                                            strUnlockKey = DBDataRead(SqlConn, strKeys[i], "CU_CONTACT_OUTPUT_1_UNLOCK_KEY");
                                        }
                                        else
                                        {
                                            strUnlockKey = DBDataRead(SqlConn, strKeys[i], "FU_UNLOCK_KEY");
                                        }

                                        aryInsertSQL.Add(CreateFileFormatLine(strAddTable, "FU_IP_UNLOCK_SET", aryDeleteLog + "&&&2&&&" + strUnlockKey));
                                    }
                                    blnDB_CA_RING_TONE_KIND = true;
                                }
                                intCount++;
                            }
                        }
                    }
                }
                // A target with no eligible peers gets no deletes, so its existing rows stay as
                // they are.
                if (0 < intCount)
                {
                    // Unlike the update variant, this replaces the address-book rows whatever is
                    // currently stored.
                    aryDeleteSQL.Add("DELETE FROM " + strAddTable + " WHERE KEYNAME='" + strUserTable + "'");

                    // The IX-mode and non-IX-mode delete sets mirror the keys each mode wrote,
                    // gated by the same two flags.
                    if (blnIsIdealMode)
                    {
                        aryDeleteSQL.Add("DELETE FROM " + strAddTable + " WHERE KEYNAME='CA_CALL_TONE'");
                        aryDeleteSQL.Add("DELETE FROM " + strAddTable + " WHERE KEYNAME='CA_CALL_TONE_VER2'");

                        if (blnDB_CA_RING_TONE_KIND)
                        {
                            aryDeleteSQL.Add("DELETE FROM " + strAddTable + " WHERE KEYNAME='FU_CONTACT_CALL_SOUND'");
                            aryDeleteSQL.Add("DELETE FROM " + strAddTable + " WHERE KEYNAME='FU_CONTACT_CALL_SOUND_VER2'");
                            aryDeleteSQL.Add("DELETE FROM " + strAddTable + " WHERE KEYNAME='FU_IP_UNLOCK_SET'");
                        }
                    }
                    else
                    {
                        // CA_RING_TONE_KIND and FU_IP_UNLOCK_SET are cleared only if some peer
                        // wrote them.
                        if (blnDB_CA_CALL_TONE)
                        {
                            aryDeleteSQL.Add("DELETE FROM " + strAddTable + " WHERE KEYNAME='CA_RING_TONE_KIND'");
                            if (blnDB_CA_RING_TONE_KIND)
                            {
                                aryDeleteSQL.Add("DELETE FROM " + strAddTable + " WHERE KEYNAME='FU_IP_UNLOCK_SET'");
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                WriteLog("Exception::SSCommon::" + (MethodBase.GetCurrentMethod()).Name + "::" + ex);
                throw;
            }
        }

        /// <summary>
        /// ドアホンデータ編集
        ///  (登録・更新可能台数制限：20件)
        /// </summary>
        /// <param name="SqlConn">処理対象DBオブジェクト</param>
        /// <param name="strTermNo">編集対象機器番号</param>
        /// <param name="TBDataList">編集対象機器の機器データリスト</param>
        /// <param name="aryInsertSQL">Insert文ＳＱＬ格納用リスト</param>
        /// <param name="dicsUnlockKeys">解除コードディレクトリ</param>
        public static void DoorphoneDataEdit(SQLiteConnection SqlConn, string strTermNo, TerminalBaseDataList TBDataList, ref List<string> aryInsertSQL, Dictionary<string, string> dicsUnlockKeys)
        {
            // For a non-interphone target other than IXW-MA, writes one call-destination row per
            // interphone peer, up to 20, taken from every known terminal. IX-RS and IX-RST targets
            // also get unlock-operation rows. If no interphone peer exists, empty-valued rows are
            // written instead. This variant queues no deletes.
            try
            {
                string strDeviceType = string.Empty;
                string strDeviceType2 = string.Empty;
                strDeviceType = TBDataListRead(TBDataList, "BI_DEVICE_TYPE");
                strDeviceType2 = MainDataList.DeviceTypes[strDeviceType].KeyName;

                // Interphones and IXW-MA are handled elsewhere or not at all, so they leave the
                // list untouched.
                if (Device.IsInterphone(strDeviceType2) || "IXW-MA".Equals(strDeviceType2))
                {
                    return;
                }

                string strKey = string.Empty;
                string strDeviceType3 = string.Empty;
                string strUnlockKey = string.Empty;
                string strAddTable = DBGetTable(SqlConn, strTermNo);
                string aryDeleteLog = string.Empty;
                // A snapshot of all terminal numbers; the target's own number is skipped in the
                // loop.
                string[] strKeys = MainDataList.TerminalBaseList.Keys.ToArray();
                int intCount = 0;
                TerminalBaseDataList wkTBData = null;

                // IX terminals store their call destinations under CA_DP_CALL_DST, and others
                // under CA_DP_CONTACT_GROUP01_VER3. The same key is used for the empty fallback
                // row.
                strKey = Device.IsIxTerminal(strDeviceType2) ? "CA_DP_CALL_DST" : "CA_DP_CONTACT_GROUP01_VER3";

                for (int i = 0; i < strKeys.Length; i++)
                {
                    if (strTermNo != strKeys[i])
                    {
                        // At most 20 interphone peers get rows. Non-interphone peers neither
                        // produce rows nor count toward the 20.
                        if (intCount >= 20)
                        {
                            break;
                        }

                        wkTBData = MainDataList.TerminalBaseList[strKeys[i]];

                        strDeviceType3 = MainDataList.DeviceTypes[wkTBData.TerminalData["BI_DEVICE_TYPE"]].KeyName;

                        // Only interphone peers become call destinations.
                        if (Device.IsInterphone(strDeviceType3))
                        {
                            aryDeleteLog = DBGetTable(SqlConn, strKeys[i]);
                            // The peer's DBGetTable result followed by "&&&1&&&" forms the
                            // call-destination value.
                            aryInsertSQL.Add(CreateFileFormatLine(strAddTable, strKey, aryDeleteLog + "&&&1&&&"));

                            // Only IX-RS and IX-RST targets get a DS_UNLOCK_OPERATION_GROUP1 row
                            // for each destination.
                            if (("IX-RS".Equals(strDeviceType2) || "IX-RST".Equals(strDeviceType2)))
                            {
                                // strUnlockKey is not reset between peers. With AutoUnlockSet
                                // false it stays empty for every row; with it true each peer
                                // overwrites it.
                                if (MainDataList.SystemData.AutoUnlockSet)
                                {
                                    // Dictionary indexing throws KeyNotFoundException if a peer's
                                    // number is missing from dicsUnlockKeys, which ends the whole
                                    // call through the rethrow.
                                    strUnlockKey = dicsUnlockKeys[strKeys[i]];
                                }

                                // The unlock row value is the peer's DBGetTable result, then
                                // "&&&2&&&", then the unlock code, which may be empty.
                                aryInsertSQL.Add(CreateFileFormatLine(strAddTable, "DS_UNLOCK_OPERATION_GROUP1", aryDeleteLog + "&&&2&&&" + strUnlockKey));
                            }
                            intCount++;
                        }
                    }
                }

                // With no interphone peers, an entry with an empty value is still written under
                // the destination key, and under the unlock key for IX-RS or IX-RST.
                if (1 > intCount)
                {
                    aryInsertSQL.Add(CreateFileFormatLine(strAddTable, strKey, string.Empty));

                    if (("IX-RS".Equals(strDeviceType2) || "IX-RST".Equals(strDeviceType2)))
                    {
                        // Vr2.0.5.1 2015/09/29 匠対応th修正
                        aryInsertSQL.Add(CreateFileFormatLine(strAddTable, "DS_UNLOCK_OPERATION_GROUP1", string.Empty));
                    }
                }
            }
            catch (Exception)
            {
                // Exceptions pass to the caller unchanged, with no logging.
                throw;
            }
        }

        /// <summary>
        /// ドアホンデータ編集(該当機器) 
        ///  (登録・更新可能台数制限：20件)
        /// </summary>
        /// <param name="SqlConn">処理対象DBオブジェクト</param>
        /// <param name="strTermNo">編集対象機器番号</param>
        /// <param name="TBDataList">編集対象機器の機器データリスト</param>
        /// <param name="aryDeleteSQL">Delete文ＳＱＬ格納用リスト</param>
        /// <param name="aryInsertSQL">Insert文ＳＱＬ格納用リスト</param>
        /// <param name="aryAdd">該当ドアホンに追加された端末番号ＩＤリスト</param>
        public static void DoorphoneDataUpdate(SQLiteConnection SqlConn, string strTermNo,
                                                TerminalBaseDataList TBDataList,
                                                ref List<string> aryDeleteSQL, ref List<string> aryInsertSQL,
                                                List<string> aryAdd)
        {
            // Update counterpart of DoorphoneDataEdit. It walks only aryAdd, builds unlock codes
            // itself instead of taking a dictionary, and queues deletes only when the stored
            // destination value is empty. It writes no fallback rows when nothing is counted.
            try
            {
                string strDeviceType = string.Empty;
                string strDeviceType2 = string.Empty;
                strDeviceType = TBDataListRead(TBDataList, "BI_DEVICE_TYPE");
                strDeviceType2 = MainDataList.DeviceTypes[strDeviceType].KeyName;

                // The same target filter as DoorphoneDataEdit: interphones and IXW-MA return
                // without changes.
                if (Device.IsInterphone(strDeviceType2) || "IXW-MA".Equals(strDeviceType2))
                {
                    return;
                }

                string strKey = string.Empty;
                string strDeviceType3 = string.Empty;
                string strUnlockKey = string.Empty;
                string strAddTable = DBGetTable(SqlConn, strTermNo);
                string aryDeleteLog = string.Empty;
                string[] strKeys = MainDataList.TerminalBaseList.Keys.ToArray();
                int intCount = 0;
                bool blnDataIsNil = false;
                TerminalBaseDataList wkTBData = null;

                strKey = Device.IsIxTerminal(strDeviceType2) ? "CA_DP_CALL_DST" : "CA_DP_CONTACT_GROUP01_VER3";

                // vr2.0.8.0 2016/02/16 クリーン修正
                string strCmd = "SELECT VALUE FROM " + strAddTable + " WHERE KEYNAME='" + strKey + "'";
                // The stored destination value decides, as in InterphoneDataUpdate, whether old
                // rows are replaced.
                List<string> aryFetchValue = SQLCommon.ListSingleRead(SqlConn, strCmd);

                // Only a single row holding a null or empty value allows the deletes below. No row
                // or several rows leave existing data untouched.
                if (1 == aryFetchValue.Count)
                {
                    if (string.IsNullOrEmpty(aryFetchValue[0]))
                    {
                        blnDataIsNil = true;
                    }
                }

                // Every aryAdd entry must be a key of MainDataList.TerminalBaseList. The 20-peer
                // limit applies in list order.
                for (int i = 0; i < aryAdd.Count; i++)
                {
                    if (strTermNo != aryAdd[i])
                    {
                        if (intCount >= 20)
                        {
                            break;
                        }

                        wkTBData = MainDataList.TerminalBaseList[aryAdd[i]];

                        strDeviceType3 = MainDataList.DeviceTypes[wkTBData.TerminalData["BI_DEVICE_TYPE"]].KeyName;

                        // Peers that are not interphones are ignored and not counted.
                        if (Device.IsInterphone(strDeviceType3))
                        {
                            aryDeleteLog = DBGetTable(SqlConn, aryAdd[i]);
                            aryInsertSQL.Add(CreateFileFormatLine(strAddTable, strKey, aryDeleteLog + "&&&1&&&"));

                            if (("IX-RS".Equals(strDeviceType2) || "IX-RST".Equals(strDeviceType2)))
                            {
                                // With AutoUnlockSet false, strUnlockKey keeps its empty initial
                                // value, so every unlock row ends right after "&&&2&&&".
                                if (MainDataList.SystemData.AutoUnlockSet)
                                {
                                    // Peers other than IX-SOFT use their stored
                                    // CU_CONTACT_OUTPUT_1_UNLOCK_KEY. IX-SOFT peers get a freshly
                                    // generated code instead.
                                    if (!"IX-SOFT".Equals(strDeviceType3))
                                    {
                                        strUnlockKey = DBDataRead(SqlConn, aryAdd[i], "CU_CONTACT_OUTPUT_1_UNLOCK_KEY");
                                    }
                                    else
                                    {
                                        // Vr2.0.7.3 Td31138 対応 2015/12/02　Start
                                        int intIpResCnt = GetNumberOfTerms("IX-MV");
                                        // intIpResCnt counts configured IX-MV terminals and
                                        // decides below whether the generated code is cut.
                                        int wkint = 0;
                                        string wkstr = string.Empty;
                                        // The code comes from the platform's cryptographic random
                                        // generator, which is disposed after four draws.
                                        using (RandomNumberGenerator rndWork = RandomNumberGenerator.Create())
                                        {
                                            byte[] rndBytes = new byte[4];
                                            // Four draws are made, each producing one five-digit
                                            // block that is appended to wkstr.
                                            for (int k = 0; k < 4; k++)
                                            {
                                                rndWork.GetBytes(rndBytes);
                                                // Each unsigned 32-bit draw modulo 89999 lies in
                                                // 0..89998, so adding 10000 gives 10000..99998,
                                                // always exactly five digits. Four blocks give a
                                                // 20-digit string, for example "12345" + "67890" +
                                                // "10000" + "99998".
                                                wkint = 10000 + (int)(BitConverter.ToUInt32(rndBytes, 0) % 89999);
                                                wkstr = wkstr + wkint.ToString();
                                            }
                                        }
                                        // When at least one IX-MV terminal exists, the 20-digit
                                        // string goes through StringCut(4, …) before use.
                                        if (intIpResCnt > 0)
                                        {
                                            wkstr = StringCut(4, wkstr);
                                        }
                                        // A new code is generated for each IX-SOFT peer, so two
                                        // IX-SOFT peers get independent codes.
                                        strUnlockKey = wkstr;
                                        // Vr2.0.7.3 2015/12/02　End
                                    }
                                }

                                // Written for IX-RS and IX-RST targets only, in the same value
                                // layout as DoorphoneDataEdit.
                                aryInsertSQL.Add(CreateFileFormatLine(strAddTable, "DS_UNLOCK_OPERATION_GROUP1", aryDeleteLog + "&&&2&&&" + strUnlockKey));
                            }
                            intCount++;
                        }
                    }
                }

                // Deletes need both at least one counted peer and an empty stored destination
                // value.
                if (0 < intCount)
                {
                    // vr2.0.8.0 2016/02/16 クリーン修正
                    if (blnDataIsNil)
                    {
                        // Clears the destination rows under the same key the inserts use, and the
                        // unlock rows too for IX-RS or IX-RST.
                        aryDeleteSQL.Add("DELETE FROM " + strAddTable + " WHERE KEYNAME='" + strKey + "'");
                        if (("IX-RS".Equals(strDeviceType2) || "IX-RST".Equals(strDeviceType2)))
                        {
                            // vr2.0.8.0 2016/02/16 クリーン修正
                            aryDeleteSQL.Add("DELETE FROM " + strAddTable + " WHERE KEYNAME='DS_UNLOCK_OPERATION_GROUP1'");
                        }
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// ドアホンデータ編集 
        ///  (登録・更新可能台数制限：20件)
        /// </summary>
        /// <param name="SqlConn">処理対象DBオブジェクト</param>
        /// <param name="strTermNo">編集対象機器番号</param>
        /// <param name="TBDataList">編集対象機器の機器データリスト</param>
        /// <param name="aryDeleteSQL">Delete文ＳＱＬ格納用リスト</param>
        /// <param name="aryInsertSQL">Insert文ＳＱＬ格納用リスト</param>
        public static void DoorphoneDataAdd(SQLiteConnection SqlConn, string strTermNo,
                                                TerminalBaseDataList TBDataList,
                                                ref List<string> aryDeleteSQL, ref List<string> aryInsertSQL)
        {
            // Full-rebuild counterpart of DoorphoneDataUpdate. It walks every known terminal,
            // generates unlock codes the same way, and queues deletes whenever at least one
            // interphone peer was written.
            try
            {
                string strDeviceType = string.Empty;
                string strDeviceType2 = string.Empty;
                strDeviceType = TBDataListRead(TBDataList, "BI_DEVICE_TYPE");
                strDeviceType2 = MainDataList.DeviceTypes[strDeviceType].KeyName;

                if (Device.IsInterphone(strDeviceType2) || "IXW-MA".Equals(strDeviceType2))
                {
                    return;
                }

                string strKey = string.Empty;
                string strDeviceType3 = string.Empty;
                string strUnlockKey = string.Empty;
                string strAddTable = DBGetTable(SqlConn, strTermNo);
                string aryDeleteLog = string.Empty;
                string[] strKeys = MainDataList.TerminalBaseList.Keys.ToArray();
                int intCount = 0;
                TerminalBaseDataList wkTBData = null;

                strKey = Device.IsIxTerminal(strDeviceType2) ? "CA_DP_CALL_DST" : "CA_DP_CONTACT_GROUP01_VER3";

                // The loop walks the key snapshot in order. The target is skipped, and only
                // interphone peers count toward the 20-row limit.
                for (int i = 0; i < strKeys.Length; i++)
                {
                    if (strTermNo != strKeys[i])
                    {
                        if (intCount >= 20)
                        {
                            break;
                        }

                        wkTBData = MainDataList.TerminalBaseList[strKeys[i]];

                        strDeviceType3 = MainDataList.DeviceTypes[wkTBData.TerminalData["BI_DEVICE_TYPE"]].KeyName;

                        if (Device.IsInterphone(strDeviceType3))
                        {
                            aryDeleteLog = DBGetTable(SqlConn, strKeys[i]);
                            aryInsertSQL.Add(CreateFileFormatLine(strAddTable, strKey, aryDeleteLog + "&&&1&&&"));

                            if (("IX-RS".Equals(strDeviceType2) || "IX-RST".Equals(strDeviceType2)))
                            {
                                if (MainDataList.SystemData.AutoUnlockSet)
                                {
                                    // IX-SOFT peers get a generated code; all other interphone
                                    // peers use their stored CU_CONTACT_OUTPUT_1_UNLOCK_KEY.
                                    if (!"IX-SOFT".Equals(strDeviceType3))
                                    {
                                        strUnlockKey = DBDataRead(SqlConn, strKeys[i], "CU_CONTACT_OUTPUT_1_UNLOCK_KEY");
                                    }
                                    else
                                    {
                                        // Vr2.0.7.3 Td31138 対応 2015/12/02　Start
                                        int intIpResCnt = GetNumberOfTerms("IX-MV");
                                        int wkint = 0;
                                        string wkstr = string.Empty;
                                        using (RandomNumberGenerator rndWork = RandomNumberGenerator.Create())
                                        {
                                            byte[] rndBytes = new byte[4];
                                            for (int k = 0; k < 4; k++)
                                            {
                                                rndWork.GetBytes(rndBytes);
                                                // Same range as in the update variant: each block is
                                                // 10000..99998, and four blocks make 20 digits
                                                // before any StringCut.
                                                wkint = 10000 + (int)(BitConverter.ToUInt32(rndBytes, 0) % 89999);
                                                wkstr = wkstr + wkint.ToString();
                                            }
                                        }
                                        if (intIpResCnt > 0)
                                        {
                                            wkstr = StringCut(4, wkstr);
                                        }
                                        strUnlockKey = wkstr;
                                        // Vr2.0.7.3 2015/12/02　End
                                    }
                                }

                                aryInsertSQL.Add(CreateFileFormatLine(strAddTable, "DS_UNLOCK_OPERATION_GROUP1", aryDeleteLog + "&&&2&&&" + strUnlockKey));
                            }
                            intCount++;
                        }
                    }
                }

                // With no interphone peers nothing is deleted, and no empty fallback rows are
                // written either.
                if (0 < intCount)
                {
                    // Old destination rows are always replaced here, whatever value is currently
                    // stored.
                    aryDeleteSQL.Add("DELETE FROM " + strAddTable + " WHERE KEYNAME='" + strKey + "'");
                    if (("IX-RS".Equals(strDeviceType2) || "IX-RST".Equals(strDeviceType2)))
                    {
                        // vr2.0.8.0 2016/02/16 クリーン修正
                        aryDeleteSQL.Add("DELETE FROM " + strAddTable + " WHERE KEYNAME='DS_UNLOCK_OPERATION_GROUP1'");
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// デバイスタイプ値を取得
        /// </summary>
        /// <param name="tstrName">機種名</param>
        public static string FormatDeviceType(string tstrName)
        {
            // Returns the SettingData of the first device type whose KeyName equals tstrName
            // exactly (case-sensitive), or an empty string if none matches.
            string strRet = string.Empty;

            try
            {
                // A linear scan over the values in the collection's enumeration order. If KeyNames
                // repeat, the first match wins.
                foreach (DeviceTypeData deviceData in MainDataList.DeviceTypes.Values)
                {
                    if (deviceData.KeyName.Equals(tstrName))
                    {
                        strRet = deviceData.SettingData;
                        break;
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
            return strRet;
        }

        /// <summary>
        /// 音声選択コンボボックスコレクション作成
        /// </summary>
        /// <param name="dicUserSound">
        ///    Key : 自動登録音の端末番号
        ///    Value : 音名&&音番&&自動登録音フラグ(,で区切る)
        /// </param> 
        /// <param name="arySound">初期音名リスト</param>
        /// <returns>作成済みの音名リスト</returns>
        public static List<string> CreateSoundsList(Dictionary<int, List<string>> dicUserSound, List<string> arySound)
        {
            // Builds a new list starting with arySound's entries, then adds each user sound name
            // not already present. Neither input is modified.
            List<string> tarySound = new List<string>();
            try
            {
                // デフォルトリストを格納
                tarySound.AddRange(arySound.ToArray());

                // User entries are visited in the dictionary's key order, which sets the order of
                // the added names.
                int[] keys = dicUserSound.Keys.ToArray();
                string strSoundName = string.Empty;

                for (int i = 0; i < keys.Length; i++)
                {
                    // Entries whose item 3, as returned by GetArrayItem, equals "1" are skipped.
                    if (!GetArrayItem(dicUserSound[keys[i]], 3).Equals("1"))
                    {
                        // Item 1 of the entry is taken as the sound name.
                        strSoundName = GetArrayItem(dicUserSound[keys[i]], 1);
                        // Empty names and names already in the list, including default names, are
                        // not added, so each name appears at most once after the defaults.
                        if (!string.IsNullOrEmpty(strSoundName) && !tarySound.Contains(strSoundName))
                        {
                            tarySound.Add(strSoundName);
                        }
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
            // A fresh list is returned, so callers can change it without touching ComboBoxItems.
            return tarySound;
        }

        /// <summary>
        /// 音名リスト作成
        /// </summary>
        public static List<string> CreateDefaultSoundsList()
        {
            List<string> tarySound = null;

            try
            {
                // Copies the values of ComboBoxItems.DefaultSound into a new list, so changing the
                // result leaves the shared collection as it is.
                tarySound = new List<string>();
                tarySound.AddRange(ComboBoxItems.DefaultSound.Values.ToArray());
            }
            catch (Exception)
            {
                throw;
            }
            return tarySound;
        }

        /// <summary>
        /// 音名リスト作成
        /// </summary>
        /// <param name="strKeyName">機種名</param>
        public static List<string> CreateDefaultSoundsListVer3(string strKeyName)
        {
            List<string> tarySound = null;

            try
            {
                tarySound = new List<string>();
                // IX-EA, IX-EAT, IX-DVM and IX-FA share one default set, IX-SPMIC and IX-SOFT each
                // have their own, and every other name, including unknown or null, gets
                // DefaultSoundVer3.
                if ("IX-EA".Equals(strKeyName) || "IX-EAT".Equals(strKeyName) || "IX-DVM".Equals(strKeyName) || "IX-FA".Equals(strKeyName))
                {
                    tarySound.AddRange(ComboBoxItems.DefaultSoundVer3EA_FA.Values.ToArray());
                }
                else if ("IX-SPMIC".Equals(strKeyName))
                {
                    tarySound.AddRange(ComboBoxItems.DefaultSoundVer3SPMIC.Values.ToArray());
                }
                else if ("IX-SOFT".Equals(strKeyName))
                {
                    tarySound.AddRange(ComboBoxItems.DefaultSoundVer3SOFT.Values.ToArray());
                }
                else
                {
                    tarySound.AddRange(ComboBoxItems.DefaultSoundVer3.Values.ToArray());
                }
            }
            catch (Exception)
            {
                throw;
            }
            return tarySound;
        }

        /// <summary>
        /// 外部出力設定使用状態　使用のみ出力
        ///     1:使用あり
        ///     2:入力G-
        ///   非使用は画面に表示しない為
        /// </summary>
        /// <returns></returns>
        public static Dictionary<string, string> CreateUseComboList(string tstrType)
        {
            // Copies every OutputUse entry, then removes items "3" and "4" for interphone types.
            // Removing a missing key has no effect.
            Dictionary<string, string> dicRet = new Dictionary<string, string>();

            try
            {
                foreach (string strKey in ComboBoxItems.OutputUse.Keys)
                {
                    dicRet.Add(strKey, ComboBoxItems.OutputUse[strKey]);
                }
                // tstrType is a device-type code used as the key into MainDataList.DeviceTypes,
                // not a model name. Its KeyName decides the interphone check.
                if (Device.IsInterphone(MainDataList.DeviceTypes[tstrType].KeyName))
                {
                    dicRet.Remove("4");
                    dicRet.Remove("3");
                }
            }
            catch (Exception)
            {
                throw;
            }

            return dicRet;
        }

        /// <summary>
        /// Ver2.0.5.0 2015/08/24 機能拡張対応
        /// 接点入力用コンボボックス初期化
        /// 端末記憶の場合、非使用・軽押し・押しっぱなしまで
        /// 端末記憶以外の場合、非使用・軽押し・押しっぱなし・13台指定登録～20台指定登録
        /// </summary>
        /// <returns>コンボボックスコレクション</returns>
        public static Dictionary<string, string> CreateContactInputUseComboList(string strKeyName)
        {
            Dictionary<string, string> dicRet = new Dictionary<string, string>();

            try
            {
                // Ver2.0.5.1 2015/08/24 匠対応
                if (Device.IsIxTerminal(strKeyName))
                {
                    // IX terminals start from InputUse and others from InputUseVer3. Entries are
                    // then removed by model name.
                    foreach (string strKey in ComboBoxItems.InputUse.Keys)
                    {
                        dicRet.Add(strKey, ComboBoxItems.InputUse[strKey]);
                    }
                }
                else
                {
                    foreach (string strKey in ComboBoxItems.InputUseVer3.Keys)
                    {
                        dicRet.Add(strKey, ComboBoxItems.InputUseVer3[strKey]);
                    }
                }

                // Each case removes items by key from the copied dictionary. Keys absent from the
                // chosen source are simply ignored by Remove.
                switch (strKeyName)
                {
                    // Ver2.0.6.1 2015/11/16 クリーン対応 TD29506対応
                    case "IX-MV7":
                    case "IX-MV7T":
                        // IX-MV7 and IX-MV7T lose only items "8" and "9".
                        dicRet.Remove("8");
                        dicRet.Remove("9");
                        break;
                    case "IX-RS":
                    case "IX-RST":
                    case "IX-SPMIC":
                    case "IX-DV":
                    case "IX-DVT":
                    case "IX-SS":
                    case "IX-EA":
                    case "IX-EAT":
                    case "IX-DVM":      // Ver2.0.7.2 IX-DVM 対応 2015/11/18
                    case "IX-FA":       // Ver2.0.6.1 2015/11/16 クリーン対応 TD29506対応
                    case "IX-SS-2G":
                    case "IX-SS-2GT":
                        // These models keep items "1", "2", "3" and "8", plus any keys outside 1
                        // to 9.
                        dicRet.Remove("4");
                        dicRet.Remove("5");
                        dicRet.Remove("6");
                        dicRet.Remove("7");
                        dicRet.Remove("9");
                        break;
                    case "IXW-MA":
                        // IXW-MA keeps only items "1" and "9" from the 1 to 9 range, plus any
                        // other keys.
                        dicRet.Remove("2");
                        dicRet.Remove("3");
                        dicRet.Remove("4");
                        dicRet.Remove("5");
                        dicRet.Remove("6");
                        dicRet.Remove("7");
                        dicRet.Remove("8");
                        break;
                    // TD29506 2015/11/02
                    case "IX-DA":
                    case "IX-DB":
                    case "IX-DBT":
                    case "IX-BA":
                    case "IX-BB":
                    case "IX-BBT":
                    case "IX-MV":
                        // These models keep the full starting set.
                        break;
                    default:
                        // An unrecognised model name is logged as an error but still gets the
                        // full, unfiltered set.
                        WriteLog("Error::SSCommon::" + (MethodBase.GetCurrentMethod()).Name + "::strKeyName=[" + strKeyName + "] Nothing");
                        break;
                }
            }
            catch (Exception)
            {
                throw;
            }

            // A new dictionary is returned, separate from the ComboBoxItems collections it was
            // copied from.
            return dicRet;
        }
    }
}
