/*
 * Builds a new system's database and files on a worker thread from a planned count of each device
 * kind. IsCreateSystemThread walks the plan and calls CreateStation once per station.
 * CreateStation fills a settings set from the kind's template, writes its Tbl<no> table through
 * CreateStationTable, and registers the station in the shared MainDataList lists. Once all
 * stations exist, address, interphone and doorphone data are set across them, the setting-file
 * list and system XML files are written, and the work is committed. Progress goes to the UI with
 * BeginInvoke, and EndForm always runs through Invoke with the success flag.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using SupportTool.Commons;
using SupportTool.ConfigFiles;
using SupportTool.Forms;
using SupportTool.Sql;

namespace SupportTool.Dialogs
{
    public partial class NewSystemCreate : DialogDisplay
    {
        /// <summary>
        /// システム作成スレッド
        /// </summary>
        /// <param name="args">件数, DB接続, DBパス</param>
        /// <remarks>
        /// Builds TermNoList and one Tbl&lt;no&gt; per planned station from the templates, then the
        /// list files and SystemSetting.XML, and commits. EndForm(true) loads the new system.
        /// </remarks>
        private void IsCreateSystemThread(object args)
        {
            // Stays false on cancel or exception, so only a fully completed run reaches
            // EndForm(true).
            bool blnExe = false;
            SQLiteConnection sqlConn = null;
            try
            {
                SSCommon.WriteLog("Debug::NewSystemCreate::" + MethodBase.GetCurrentMethod().Name + "::START");
                object[] objs = (object[])args;
                // args carries the station count and the open connection, in that order; the count
                // only feeds the progress text.
                int intCnt = (int)objs[0];
                sqlConn = (SQLiteConnection)objs[1];
                string strTotal = SSCommon.ZeroFillFormat(intCnt, 4);

                // TermNoList maps each station number to its table name; CreateStationTable
                // inserts into it.
                SQLCommon.InitTable(sqlConn, "CREATE TABLE IF NOT EXISTS TermNoList (TERMNO TEXT NOT NULL, TABLENAME TEXT);",
                    "CREATE INDEX IF NOT EXISTS IdxTermNoList ON TermNoList(TERMNO)", new List<string>());
                // Emptied because CreateStation appends each station's setting file name, and the
                // list is written out later as SettingFileList.txt.
                MainDataList.TerminalFileList.Clear();

                // 機種, 台数(画面の並び順), 名称通番の区分
                // (0:親機 1:カメラ付玄関子機 2:玄関子機 3:子機 4:解読器 5:SPMIC 6:PC)
                var plan = new (string Kind, string Count, int Category)[]
                {
                    ("IX-MV7", SSCommon.g_MV7_Cnt, 0), ("IX-MV", SSCommon.g_MV_Cnt, 0), ("IX-SOFT", SSCommon.g_SOFT_Cnt, 6),
                    ("IXW-MA", SSCommon.g_MA_Cnt, 4), ("IX-DV", SSCommon.g_DV_Cnt, 1), ("IX-DVM", SSCommon.g_DVM_Cnt, 1),
                    ("IX-EA", SSCommon.g_EA_Cnt, 1), ("IX-DA", SSCommon.g_DA_Cnt, 1), ("IX-BA", SSCommon.g_BA_Cnt, 2),
                    ("IX-SS", SSCommon.g_SSA_Cnt, 2), ("IX-SS-2G", SSCommon.g_SS_2G_Cnt, 2), ("IX-FA", SSCommon.g_FA_Cnt, 2),
                    ("IX-SPMIC", SSCommon.g_SPMIC_Cnt, 5), ("IX-RS", SSCommon.g_RS_Cnt, 3), ("IX-DBT", SSCommon.g_DBT_Cnt, 1),
                    ("IX-BBT", SSCommon.g_BBT_Cnt, 2), ("IX-MV7T", SSCommon.g_MV7T_Cnt, 0), ("IX-RST", SSCommon.g_RST_Cnt, 3),
                    ("IX-DVT", SSCommon.g_DVT_Cnt, 1), ("IX-SS-2GT", SSCommon.g_SS_2GT_Cnt, 2), ("IX-EAT", SSCommon.g_EAT_Cnt, 1),
                };
                // 端末番号桁数(端末追加と同じ規則)
                int iDigits = MainDataList.SupportData.iTerminalNumberDigits;
                // iDigits is used when it is at least 3 and at most 5 (32 in extended mode),
                // otherwise 4. For example, iDigits 6 outside extended mode gives 4.
                int iWidth = (3 <= iDigits && iDigits <= (MainDataList.SystemData.SystemExtendMode ? 32 : 5)) ? iDigits : 4;
                // Any planned IX-MV makes every station's unlock key four characters long (see
                // CreateStation).
                bool blnMvFlg = SSCommon.TryParseInt32(SSCommon.g_MV_Cnt) > 0;
                string sLanguage = MainDataList.SupportData.Language;
                // Pronunciation names are written only when the option is on and the language
                // setting is "1", "6" or "7".
                bool blnKana = MainDataList.SupportData.bInitialnameKana && ("1" == sLanguage || "6" == sLanguage || "7" == sLanguage);
                // Honoured only in extended mode; then name suffixes use the overall running
                // number instead of the per-category counter.
                bool blnMaxData = MainDataList.SupportData.bMaxDataCreateFlag && MainDataList.SystemData.SystemExtendMode;
                // There is one counter per Category 0–6 of the plan, so name numbering runs per
                // category, not per kind.
                int[] iCategoryNo = new int[7];
                int iNo = 0;
                // One timestamp serves the whole run, so every station's file name is built from
                // the same time.
                DateTime dtNow = DateTime.Now;

                foreach (var p in plan)
                {
                    // Unparsable or negative counts become 0, and that kind is skipped.
                    int iCount = Math.Max(SSCommon.TryParseInt32(p.Count), 0);
                    if (iCount == 0)
                    {
                        continue;
                    }
                    DeviceTypeData devType = MainDataList.DeviceTypes[SSCommon.GetKeyNo(p.Kind)];
                    // The cancel flag is checked before each station, so cancelling stops after
                    // the current one.
                    for (int i = 0; i < iCount && !SSCommon.g_isProcessCancel; i++)
                    {
                        iNo++;
                        iCategoryNo[p.Category]++;
                        // The number goes through ZeroFillFormat at iWidth while the plain number
                        // fits in iWidth characters; otherwise it stays plain. For example, at
                        // width 3, station 1000 stays "1000".
                        string strNo = SSCommon.TryParseString(iNo).Length <= iWidth ? SSCommon.ZeroFillFormat(iNo, iWidth) : SSCommon.TryParseString(iNo);
                        // For example, two IX-MV7 followed by three IX-MV share category 0, so the
                        // IX-MV names end in 3, 4 and 5.
                        string strSuffix = blnMaxData ? SSCommon.ZeroFillFormat(iNo, 4) : SSCommon.TryParseString(iCategoryNo[p.Category]);
                        // IXW-MA never gets a pronunciation name.
                        string strKana = (blnKana && p.Kind != "IXW-MA") ? devType.InitialNameKana + strSuffix : string.Empty;

                        string strCount = SSCommon.ZeroFillFormat(iNo, 4) + "/" + strTotal;
                        // BeginInvoke posts the progress text to the UI thread without waiting, so
                        // the worker does not block on the form.
                        this.BeginInvoke(new SSCommon.CountDialogDelegate(SSCommon.CountFormChg), new object[] { MessageCommon.MsgComDataMake.Replace("[ReplaceString]", strCount) });

                        CreateStation(sqlConn, strNo, devType.InitialName + strSuffix, strKana, p.Kind, blnMvFlg, dtNow);
                    }
                }
                // A cancelled run returns before any cross-station data, file writing or commit;
                // finally still calls EndForm with false.
                if (SSCommon.g_isProcessCancel)
                {
                    return;
                }

                // 相互設定(端末追加と同じ:IPアドレス・インターホン・ドアホンデータ)
                SSCommon.RefreshConsNumber();
                // The key list now includes every station just created. CreateIPAddress is given
                // all of them and fills ipAddress, and the loop below reads each station's address
                // back from its TerminalBaseList entry.
                List<string> addList = MainDataList.TerminalBaseList.Keys.ToList();
                string[] ipAddress = new string[4];
                SSCommon.CreateIPAddress(addList, ref ipAddress);
                bool bIPv4 = MainDataList.SystemData.Transmission.Equals("IPv4");
                foreach (string strNo in addList)
                {
                    TerminalBaseDataList tbData = MainDataList.TerminalBaseList[strNo];
                    string strTable = MainDataList.TermNoList[strNo];
                    // 割当てたアドレスのみ反映(割当てなしはテンプレートのまま)
                    string strIPKey = bIPv4 ? "NE_IPV4_SRC_ADDR" : "NE_IPV6_SRC_ADDR";
                    // Stations left without an address keep the template value. The subnet mask is
                    // written only for IPv4 and only when ipAddress[0] was filled.
                    if (!string.IsNullOrEmpty(SSCommon.TBDataListRead(tbData, strIPKey)))
                    {
                        ReplaceValue(sqlConn, strTable, strIPKey, SSCommon.TBDataListRead(tbData, strIPKey));
                        if (bIPv4 && !string.IsNullOrEmpty(ipAddress[0]))
                        {
                            ReplaceValue(sqlConn, strTable, "NE_SUBNET_MASK", SSCommon.PlasticIPAddress(ipAddress));
                        }
                    }
                    List<string> deleteList = new List<string>();
                    List<string> insertList = new List<string>();
                    // Both helpers append to the same two lists. All deletes run before all
                    // inserts, so no delete removes a row that was just inserted.
                    SSCommon.InterphoneDataAdd(sqlConn, strNo, tbData, ref deleteList, ref insertList);
                    SSCommon.DoorphoneDataAdd(sqlConn, strNo, tbData, ref deleteList, ref insertList);
                    // Empty lists are skipped rather than run as empty transactions.
                    if (deleteList.Count > 0)
                    {
                        SQLCommon.Transaction(sqlConn, deleteList);
                    }
                    if (insertList.Count > 0)
                    {
                        SQLCommon.Transaction(sqlConn, insertList);
                    }
                }

                // 設定ファイルリスト・システム設定
                SSCommon.WriteTerminalList(new List<string>(MainDataList.TerminalFileList), SSCommon.g_LoadSystemDirectry + "\\CommonData\\SettingFileList.txt");
                // The two XML files are both written under g_LoadSystemDirectry, after the
                // setting-file list.
                SSCommon.WriteSystemSettingXML(SSCommon.g_LoadSystemDirectry);
                SSCommon.WriteCreateSystemSettingXML(SSCommon.g_LoadSystemDirectry);

                // Commit happens only after every table and file above is written; CloseDataBese
                // takes the connection by ref.
                SQLCommon.Commit();
                // The worker's connection is done; EndForm opens its own.
                SQLCommon.CloseDataBese(ref sqlConn);
                blnExe = true;
                SSCommon.WriteLog("Debug::NewSystemCreate::" + MethodBase.GetCurrentMethod().Name + "::END");
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
                // After a failure, an open transaction is disposed instead of committed.
                if (SQLConst.g_Sqltrans != null)
                {
                    SQLCommon.TransDispose();
                }
            }
            finally
            {
                // Runs on every path. Invoke waits for EndForm on the UI thread, passing true only
                // after a completed commit.
                this.Invoke(new EndFormDelegate(EndForm), blnExe);
            }
        }

        /// <summary>
        /// 端末作成(テンプレートからテーブル・端末データを作成)
        /// </summary>
        private void CreateStation(SQLiteConnection sqlConn, string strNo, string strName, string strKana, string strKind, bool blnMvFlg, DateTime dtNow)
        {
            string[] strLines = null;
            TerminalBaseDataList tbData = new TerminalBaseDataList();
            // The kind's template fills tbData and returns its raw lines in strLines; those lines
            // set the keys and row order of the station table.
            SSCommon.IsSettingBaseDataRead(SSCommon.GetTemplateSettingFile(strKind), ref tbData, ref strLines, true);

            // These writes go into tbData, and the line loop below copies any key that tbData
            // holds, so they reach the table too.
            SSCommon.TBDataListWrite(ref tbData, "BI_NODE_NO", strNo);
            SSCommon.TBDataListWrite(ref tbData, "BI_DEVICE_NAME", strName);
            if (!string.IsNullOrEmpty(strKana))
            {
                SSCommon.TBDataListWrite(ref tbData, "BI_DEVICE_PRONUNCIATION_NAME", strKana);
            }
            // Every kind except IX-MV gets the extended-mode flag when IsExistExtendMode is true.
            if ("IX-MV" != strKind && SSCommon.IsExistExtendMode())
            {
                SSCommon.TBDataListWrite(ref tbData, "BI_SYSTEM_EXTEND_MODE", "1");
            }
            //管理者ID・パスワード(初期値と違う場合は初期値を通報メモへ退避)
            if (!SSConst.DefaultAdminID.Equals(MainDataList.SystemData.CreateSystemId))
            {
                // Before the ID is overwritten, the template's admin ID is kept in memo A, but
                // only if that memo is empty.
                if (string.IsNullOrEmpty(SSCommon.TBDataListRead(tbData, "BI_COMMUNICATION_MEMO_A")))
                {
                    SSCommon.TBDataListWrite(ref tbData, "BI_COMMUNICATION_MEMO_A", SSCommon.TBDataListRead(tbData, "BI_ADMIN_ID"));
                }
                SSCommon.TBDataListWrite(ref tbData, "BI_ADMIN_ID", MainDataList.SystemData.CreateSystemId);
            }
            if (!SSConst.DefaultAdminPASS.Equals(MainDataList.SystemData.CreateSystemPassword))
            {
                // The same rule applies to the password, kept in memo B.
                if (string.IsNullOrEmpty(SSCommon.TBDataListRead(tbData, "BI_COMMUNICATION_MEMO_B")))
                {
                    SSCommon.TBDataListWrite(ref tbData, "BI_COMMUNICATION_MEMO_B", SSCommon.TBDataListRead(tbData, "BI_ADMIN_PASS"));
                }
                SSCommon.TBDataListWrite(ref tbData, "BI_ADMIN_PASS", MainDataList.SystemData.CreateSystemPassword);
            }
            // The file name comes from the station number and the shared run timestamp. It is
            // stored in tbData and later added to TerminalFileList.
            string strFileName = SSCommon.CreateSaveFileName(strNo, dtNow);
            SSCommon.TBDataListWrite(ref tbData, "LoadDirectory", SSCommon.g_LoadSystemDirectry + "\\Setting\\" + strFileName);

            // 解錠キー(20桁、IX-MVを含む場合は先頭4桁)
            string strUnlockKey = string.Empty;
            using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
            {
                byte[] buf = new byte[4];
                for (int iKey = 0; iKey < 4; iKey++)
                {
                    rng.GetBytes(buf);
                    // Each draw gives 10000 + (value % 89999), which is 10000–99998 and so always
                    // five digits; four draws give a 20-digit key.
                    strUnlockKey += (10000 + (int)(BitConverter.ToUInt32(buf, 0) % 89999)).ToString();
                }
            }
            if (blnMvFlg)
            {
                // When IX-MV is planned, only the first four digits are kept.
                strUnlockKey = strUnlockKey.Substring(0, 4);
            }

            List<KeyValuePair<string, string>> rows = new List<KeyValuePair<string, string>>();
            string strKey = string.Empty;
            string strValue = string.Empty;
            // A template with no lines gives an empty table. Blank lines, lines starting with "#"
            // and lines without a key are skipped.
            foreach (string strLine in strLines ?? new string[0])
            {
                if (string.IsNullOrEmpty(strLine) || strLine.StartsWith("#"))
                {
                    continue;
                }
                SSCommon.SubStringKeyValue(strLine, ref strKey, ref strValue);
                if (string.IsNullOrEmpty(strKey))
                {
                    continue;
                }
                // Keys present in tbData take its value, so the overrides above win over the line
                // text; the switch handles only keys that tbData lacks.
                if (tbData.TerminalData.ContainsKey(strKey))
                {
                    strValue = SSCommon.TBDataListRead(tbData, strKey);
                }
                else
                {
                    switch (strKey)
                    {
                        case "FU_UNLOCK_KEY":
                        case "CU_CONTACT_OUTPUT_1_UNLOCK_KEY":
                            // Both unlock keys get the same generated value.
                            strValue = strUnlockKey;
                            break;
                        case "CU_CONTACT_OUTPUT_1_USAGE":
                            // Without AutoUnlockSet, the template value stays.
                            strValue = MainDataList.SystemData.AutoUnlockSet ? "1" : strValue;
                            break;
                        case "CU_CONTACT_OUTPUT_1_USAGE_VER3":
                            // IX端末はIXの用途コード(解錠=1)
                            strValue = (MainDataList.SystemData.AutoUnlockSet && "IX-SPMIC" != strKind && "IXW-MA" != strKind) ? (Device.IsIxTerminal(strKind) ? "1" : "4") : strValue;
                            break;
                        case "FU_CONTACT_OUTPUT_1":
                            if (MainDataList.SystemData.AutoUnlockSet)
                            {
                                // The value is split with SubStringData, element 1 is set to "1",
                                // and the parts are rejoined with "&&&".
                                List<string> values = SSCommon.SubStringData(strValue);
                                values[1] = "1";
                                strValue = string.Join("&&&", values);
                            }
                            break;
                        case "TS_CALL_REPORT_TRANSFER":
                            if ("IX-MV" != strKind)
                            {
                                // This continue skips the foreach iteration, so only IX-MV tables
                                // get this key.
                                continue;
                            }
                            break;
                        default:
                            // スケジュールは下のスケジュールデータで作成
                            if (SSConst.aryScheduleKeyName.Contains(strKey))
                            {
                                // Schedule keys are left out here because the WriteScheduleData
                                // calls below write the schedule data.
                                continue;
                            }
                            break;
                    }
                }
                rows.Add(new KeyValuePair<string, string>(strKey, strValue));
            }
            CreateStationTable(sqlConn, strNo, rows);
            // Dictionary.Add throws if the number is already registered.
            MainDataList.TermNoList.Add(strNo, "Tbl" + strNo);
            MainDataList.TableList.Add("Tbl" + strNo, strNo);
            MainDataList.TerminalBaseList.Add(strNo, tbData);
            MainDataList.TerminalFileList.Add(strFileName);

            //スケジュールデータ・端末フォルダ
            SSCommon.WriteScheduleDataContactOutput(strNo, null);
            SSCommon.WriteScheduleDataCallSend(strNo, null);
            SSCommon.WriteScheduleDataRecording(strNo, null);
            SSCommon.WriteScheduleDataChime(strNo, null);
            SSCommon.WriteScheduleDataTransfer(sqlConn, strNo, (TerminalDataList)null);
            SSCommon.CreateNodeFolder(strNo, null);
        }

        /// <summary>
        /// 端末テーブル(Tbl&lt;no&gt;)作成・TermNoList登録・設定値の登録
        /// </summary>
        /// <remarks>Only the database; the in-memory lists are the caller's.</remarks>
        internal static void CreateStationTable(SQLiteConnection sqlConn, string strNo, List<KeyValuePair<string, string>> rows)
        {
            string strTable = "Tbl" + strNo;
            // Table and index names are built from strNo, and only values go through parameters.
            // With IF NOT EXISTS, an existing Tbl<no> is reused and these rows are added to it.
            SQLCommon.InitTable(sqlConn, "CREATE TABLE IF NOT EXISTS " + strTable + " (KEYNAME TEXT NOT NULL,VALUE TEXT);",
                "CREATE INDEX IF NOT EXISTS Idx" + strNo + " ON " + strTable + "(KEYNAME)", new List<string>());
            ExecuteParam(sqlConn, "INSERT INTO TermNoList (TERMNO, TABLENAME) VALUES (@p0, @p1)", strNo, strTable);
            // One command is reused for all rows, with only the parameter values changing, and
            // rows are inserted in list order.
            using (SQLiteCommand cmd = new SQLiteCommand("INSERT INTO " + strTable + " (KEYNAME, VALUE) VALUES (@k, @v)", sqlConn))
            {
                cmd.Parameters.Add("@k", System.Data.DbType.String);
                cmd.Parameters.Add("@v", System.Data.DbType.String);
                foreach (KeyValuePair<string, string> row in rows)
                {
                    cmd.Parameters["@k"].Value = row.Key;
                    cmd.Parameters["@v"].Value = row.Value;
                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// 端末テーブルの1キーを置き換える
        /// </summary>
        private static void ReplaceValue(SQLiteConnection sqlConn, string strTable, string strKey, string strValue)
        {
            // Deleting every row with the key before inserting leaves exactly one row; a null
            // value is stored as an empty string.
            ExecuteParam(sqlConn, "DELETE FROM " + strTable + " WHERE KEYNAME=@p0", strKey);
            ExecuteParam(sqlConn, "INSERT INTO " + strTable + " (KEYNAME, VALUE) VALUES (@p0, @p1)", strKey, strValue ?? string.Empty);
        }

        /// <summary>
        /// パラメータ付きSQL実行(@p0, @p1, ...)
        /// </summary>
        internal static void ExecuteParam(SQLiteConnection sqlConn, string strSQL, params object[] values)
        {
            using (SQLiteCommand cmd = new SQLiteCommand(strSQL, sqlConn))
            {
                for (int i = 0; i < values.Length; i++)
                {
                    // values[i] binds to @p{i}, so the SQL must name its placeholders @p0, @p1… in
                    // the same order as the arguments.
                    cmd.Parameters.AddWithValue("@p" + i, values[i]);
                }
                cmd.ExecuteNonQuery();
            }
        }
    }
}
