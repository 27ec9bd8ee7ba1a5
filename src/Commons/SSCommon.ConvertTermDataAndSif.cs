/*
 * Reconciles a terminal's settings stored in SQLite with the key-set template file for its device
 * type. Template keys missing from the stored data are added with template values, and one
 * overload also removes stored keys the template lacks; when anything changes, the result is
 * written back through ReadWriteSettingFile. Both paths depend on shared state in MainDataList
 * (terminal entries, device types, compatible-device mapping) and on the g_SkipSettingKey flag.
 * ReadSifIniFile produces the numbered, six-field dictionary that SetSifIniData consumes, and
 * SetSifConfData maps one interval value into a unit and a value. The remaining helpers check PNG
 * files, delete per-node wav/png files, copy a template XML once, pick reboot wait times, truncate
 * strings, default the navigation selection and set paging button states.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Reflection;
using System.IO;
using System.Text.RegularExpressions;
using SupportTool.ConfigFiles;
using SupportTool.Sql;
using Renci.SshNet;
using System.Drawing.Imaging;
using System.Drawing;
using System.Security.Permissions;
using System.Security;
using System.Data.SQLite;
using SupportTool.Forms;

namespace SupportTool.Commons
{
    /// <summary>
    /// 省略あり共通クラス
    /// </summary>
    public static partial class SSCommon
    {
        /// <summary>UserSounds 1件の項目位置</summary>
        private static class CommonDefine
        {
            /// <summary>
            /// Index of the file name inside one UserSounds entry; ConvertTermData reads it with
            /// GetArrayItem to test sound file names for special characters.
            /// </summary>
            internal enum USER_SOUND_VAL { FileName = 2 }
        }

        #region 表示データ作成

        /// <summary>
        /// ターミナル情報ファイルの設定値へ変換(*.SQLite)
        /// ※画面生成データ構築フェーズ
        /// </summary>
        /// <param name="SqlConn">SQLite接続ハンドラ</param>
        /// <param name="strTermNo">対象の端末番号</param>
        /// <returns>NULL対象の有無</returns>
        public static bool ConvertTermData(SQLiteConnection SqlConn, string strTermNo)
        {
            bool bReturn = false;
            // bFileWrite is what the method returns on success, so callers learn whether the
            // stored settings were rewritten; bReturn only records whether the database reads
            // succeeded.
            bool bFileWrite = false;
            try
            {
                TerminalBaseDataList rSettingBaseData = new TerminalBaseDataList(); //DBから読込んだ設定ファイルデータ
                TerminalDataList rSettingData = new TerminalDataList(); //DBから読込んだ設定ファイルデータ
                TerminalBaseDataList SettingBaseData = new TerminalBaseDataList(); // 設定ファイルデータ
                TerminalDataList SettingData = new TerminalDataList();   //ターミナル情報ファイルの設定値
                TerminalBaseDataList rTBData = null;
                string strDevType = string.Empty;
                string strKeyDevType = string.Empty;
                string strTableName = string.Empty;
                string tmpData = string.Empty;
                string strDec = string.Empty;
                string[] DBSettingData = null;
                List<string> NullSettingList = new List<string>();
                Dictionary<string, List<string>> dicSplitData = new Dictionary<string, List<string>>();
                bool bDbWrite = false;

                // An unknown terminal number is logged and returns false before anything is read
                // or written.
                if (MainDataList.TerminalBaseList.ContainsKey(strTermNo))
                {
                    rTBData = MainDataList.TerminalBaseList[strTermNo];
                }
                else
                {
                    WriteLog("Error::SSCommon::" + MethodBase.GetCurrentMethod().Name + "::strTermNo=[" + strTermNo + "] Nothing");
                    return bReturn;
                }

                // The table name is resolved up front, but it is used only for the full-table
                // DELETE when an initialization request sets bDbWrite.
                strTableName = DBGetTable(SqlConn, strTermNo);

                //機器属性用の設定ファイルの取得
                strDevType = TBDataListRead(rTBData, "BI_DEVICE_TYPE");
                //機種情報のKeyName取得
                strKeyDevType = MainDataList.DeviceTypes[strDevType].KeyName;
                //比較先の機種情報があるか判定
                if (Device.CompatibleDevice.ContainsKey(strKeyDevType))
                {
                    // A device key with a compatible-device entry is replaced by that entry, so
                    // the template, and the IX-SOFT check further down, follow the mapped key
                    // rather than the terminal's own type.
                    strKeyDevType = Device.CompatibleDevice[strKeyDevType];
                }

                // Both template reads below use this one file, so the base and term data are
                // compared against the same device template.
                string TemplateSetingFile = GetTemplateSettingFile(strKeyDevType); //キーセット設定ファイル

                // キーセット設定ファイルの基本設定情報読込
                IsSettingBaseDataRead(TemplateSetingFile, ref SettingBaseData, ref DBSettingData, true);

                // キーセット設定ファイルの設定情報読込
                IsSettingDataRead(TemplateSetingFile, ref SettingData, ref DBSettingData, true, false, null);


                //DBから基本設定情報を取得
                bReturn = IsDBBaseDataAllRead(SqlConn, strTermNo, ref rSettingBaseData, false, SettingBaseData);
                // If the base data cannot be read from the database, the method returns false
                // here, before any in-memory entry is changed and before anything is written.
                if (bReturn == false)
                {
                    return bReturn;
                }

                //端末情報から機器情報を取得
                TBDataAdd(ref rSettingBaseData, "CONS_NUMBER", TBDataListRead(rTBData, "CONS_NUMBER"));

                // CONS_NUMBER and LoadDirectory are copied from the in-memory terminal entry
                // rather than the database, so they survive when the entry is replaced by
                // rSettingBaseData just below.
                TBDataAdd(ref rSettingBaseData, "LoadDirectory", TBDataListRead(rTBData, "LoadDirectory"));

                //キーセット設定ファイル初期化要求？⇒
                if (g_SkipSettingKey == true)
                {
                    //基本情報を登録し直す
                    MainDataList.TerminalBaseList.Remove(strTermNo);

                    //入力情報を登録
                    MainDataList.TerminalBaseList.Add(strTermNo, rSettingBaseData);

                    // After the replacement, rTBData and rSettingBaseData are the same object; the
                    // ReferenceEquals checks below rely on this to avoid adding each key and line
                    // twice to one list.
                    rTBData = MainDataList.TerminalBaseList[strTermNo];

                    // An initialization request forces both a full table wipe and a rewrite, even
                    // if no key turns out to be missing.
                    bDbWrite = true;
                    bFileWrite = true;
                }



                // DB上の設定初期値と表示項目を比較して、不足設定を登録
                dicSplitData.Clear();
                // Each template key absent from the database data is added with its template
                // value, both to the working copy and to the MainDataList entry, so the screen
                // data and the data to be written stay in step.
                foreach (var strSettingKey in SettingBaseData.AllSettingList)
                {
                    //設定情報に無い場合は追加
                    if (!rSettingBaseData.AllSettingList.Contains(strSettingKey))
                    {
                        //データを取得
                        tmpData = TBDataListRead(SettingBaseData, strSettingKey);

                        // SIP対応の場合
                        if ("BI_SYSTEM_EXTEND_MODE".Equals(strSettingKey) && IsExistExtendMode())
                        {
                            // With extend mode present, a newly added BI_SYSTEM_EXTEND_MODE gets
                            // "1" instead of the template value; an existing stored value is left
                            // alone.
                            tmpData = "1";
                        }

                        WriteLog("Debug::SSCommon::" + MethodBase.GetCurrentMethod().Name + "::ADD BASEDATA::Key=[" + strSettingKey + "], Value=[" + tmpData + "], strTermNo=[" + strTermNo + "]");
                        //基本設定情報を登録
                        TBDataAdd(ref rSettingBaseData, strSettingKey, tmpData);
                        //基本設定情報を登録
                        if (!ReferenceEquals(rTBData, rSettingBaseData))
                        {
                            TBDataAdd(ref rTBData, strSettingKey, tmpData);
                        }

                        // The grouping of template lines is built once, on the first missing key,
                        // and is then reused for every later missing key in this loop.
                        if (dicSplitData.Count <= 0)
                        {
                            foreach (var strLineData in SettingBaseData.SettingList)
                            {
                                // Lines are grouped under the first piece SubStringData returns
                                // for "=", so a template line "KEY=value" falls under KEY, and
                                // several lines with one key share one group.
                                strDec = SubStringData(strLineData, "=")[0];
                                if (dicSplitData.ContainsKey(strDec))
                                {
                                    dicSplitData[strDec].Add(strLineData);
                                }
                                else
                                {
                                    List<string> tmpList = new List<string>();
                                    tmpList.Add(strLineData);
                                    dicSplitData.Add(strDec, tmpList);
                                }
                            }
                        }

                        // A missing key that has template lines gets all of that key's raw lines
                        // appended to SettingList; a key with no such lines gets only its value
                        // added.
                        if (dicSplitData.ContainsKey(strSettingKey))
                        {
                            rSettingBaseData.SettingList.AddRange(dicSplitData[strSettingKey]);
                            if (!ReferenceEquals(rTBData, rSettingBaseData))
                            {
                                rTBData.SettingList.AddRange(dicSplitData[strSettingKey]);
                            }
                        }


                        // Any added key forces a rewrite, so the stored data catches up with the
                        // template.
                        bFileWrite = true;
                    }
                }

                // 設定データを初期化
                SettingDataInit(ref rSettingData);


                //DBから機器情報を取得
                bReturn = IsDBDataAllRead(SqlConn, strTermNo, ref rSettingData, false, SettingData);
                // A failed term-data read returns false, but base keys already added to the
                // MainDataList entry above stay in memory; nothing has been written at this point.
                if (bReturn == false)
                {
                    return bReturn;
                }

                //キーセット設定ファイル初期化要求？⇒
                if (g_SkipSettingKey == true)
                {
                    bDbWrite = true;
                    bFileWrite = true;
                }

                // The groups are cleared here so that lines from the base template are not reused
                // when grouping the term template.
                dicSplitData.Clear();
                foreach (var strSettingKey in SettingData.AllSettingList)
                {
                    //設定情報に無い場合は追加
                    if (!rSettingData.AllSettingList.Contains(strSettingKey))
                    {
                        //データを取得
                        tmpData = TDataListRead(SettingData, strSettingKey);
                        WriteLog("Debug::SSCommon::" + MethodBase.GetCurrentMethod().Name + "::strTermNo=[" + strTermNo + "], ADD TERMDATA::Key=[" + strSettingKey + "], Value=[" + tmpData + "]");


                        //設定情報を登録
                        TDataAdd(ref rSettingData, strSettingKey, tmpData);
                        // Same lazy grouping as for the base data, now built from the term
                        // template's lines; unlike base keys, term keys are added only to
                        // rSettingData, not to any MainDataList entry.
                        if (dicSplitData.Count <= 0)
                        {
                            foreach (var strLineData in SettingData.SettingList)
                            {
                                strDec = SubStringData(strLineData, "=")[0];
                                if (dicSplitData.ContainsKey(strDec))
                                {
                                    dicSplitData[strDec].Add(strLineData);
                                }
                                else
                                {
                                    List<string> tmpList = new List<string>();
                                    tmpList.Add(strLineData);
                                    dicSplitData.Add(strDec, tmpList);
                                }
                            }
                        }

                        if (dicSplitData.ContainsKey(strSettingKey))
                        {
                            rSettingData.SettingList.AddRange(dicSplitData[strSettingKey]);
                        }
                        bFileWrite = true;
                    }
                }

                // ソフトフォンの通話接続方法が有効でない場合は、有効に更新する
                if ("IX-SOFT" == strKeyDevType && "1" != TDataListRead(rSettingData, "NE_PBX_CONNECT_TYPE"))
                {
                    // For the IX-SOFT key, NE_PBX_CONNECT_TYPE is forced to "1" whenever it holds
                    // anything else, including empty, and the change forces a rewrite.
                    TDataListWrite(ref rSettingData, "NE_PBX_CONNECT_TYPE", "1");
                    bFileWrite = true;
                }

                //キーセット設定ファイル初期化要求⇒
                if (bFileWrite == false)
                {
                    // Only checked when nothing else has forced a rewrite: a user sound whose file
                    // name field contains any of the listed symbols, for example "a&b.wav", also
                    // forces one.
                    if (rSettingData.UserSounds.Values.Any(x => Regex.IsMatch(GetArrayItem(x, (int)CommonDefine.USER_SOUND_VAL.FileName), "[\"&()*,/:;?\\[\\]^`{|}~<=>\\\\']")))
                    {
                        bFileWrite = true;
                    }
                }

                // The invalid-path-character test sits on the left of the ||, so such a value
                // forces a rewrite without reaching Path.GetFileNameWithoutExtension, which on
                // .NET Framework can throw for those characters.
                if (bFileWrite == false)
                {
                    // The file name without directory or extension is tested for the same
                    // characters. Characters that a path cannot hold also force a rewrite.
                    if (new List<string>() { "FU_RECEIPT_IMAGE1", "FU_RECEIPT_IMAGE2", "FU_RECEIPT_IMAGE_SPACE" }.Exists(x => TDataListRead(rSettingData, x).IndexOfAny(Path.GetInvalidPathChars()) >= 0 || Regex.IsMatch(Path.GetFileNameWithoutExtension(TDataListRead(rSettingData, x)), "[\"&()*,/:;?\\[\\]^`{|}~<=>\\\\']")))
                    {
                        bFileWrite = true;
                    }
                }

                if (bFileWrite == true)
                {
                    // On an initialization request the whole table is emptied first, so only the
                    // rows ReadWriteSettingFile writes next remain.
                    if (bDbWrite == true)
                    {
                        List<string> SqlCommandList = new List<string>();
                        SqlCommandList.Add("DELETE FROM " + strTableName);
                        SQLCommon.Transaction(SqlConn, SqlCommandList);
                    }
                    //DB登録
                    ReadWriteSettingFile(SqlConn, strTermNo, rSettingData, rSettingBaseData);
                }
            }
            catch (Exception ex)
            {
                WriteLog("Exception::SSCommon::" + MethodBase.GetCurrentMethod().Name + "::" + ex);
                throw;
            }
            // Success returns whether the stored settings were rewritten; exceptions are logged
            // and rethrown instead of returned.
            return bFileWrite;
        }

        /// <summary>
        /// ターミナル情報ファイルの設定値へ変換(*.SQLite)
        /// ※設定折衝フェーズ
        /// ※DB情報と異なるキー設定ファイルへ移行フェーズ
        /// </summary>
        /// <param name="SqlConn">SQLite接続ハンドラ</param>
        /// <param name="rTBDataList">基本データ</param>
        /// <param name="rTDataList">キー設定データ</param>
        /// <returns>NULL対象の有無</returns>
        public static bool ConvertTermData(SQLiteConnection SqlConn, ref TerminalBaseDataList rTBDataList, ref TerminalDataList rTDataList, bool isSettingFileDownload)
        {
            // bReturn becomes true when any key is removed or added, or when the connect type is
            // forced; it is both the return value and the condition for deleting rows and writing
            // back.
            bool bReturn = false;

            try
            {
                TerminalBaseDataList SettingBaseData = new TerminalBaseDataList(); // 設定ファイルデータ
                TerminalDataList SettingData = new TerminalDataList();   //ターミナル情報ファイルの設定値
                string strNodeNo = string.Empty;
                string strDevType = string.Empty;
                string strKeyDevType = string.Empty;
                string strTableName = string.Empty;
                string tmpData = string.Empty;
                string strDec = string.Empty;
                string[] DBSettingData = null;
                List<string> NullSettingList = new List<string>();
                List<string> DBDeleteList = new List<string>();
                Dictionary<string, List<string>> dicSplitData = new Dictionary<string, List<string>>();

                // This overload takes the terminal number from BI_NODE_NO in the caller's data,
                // not from a parameter, and uses it for the table lookup, the log lines and the
                // write-back.
                strNodeNo = TBDataListRead(rTBDataList, "BI_NODE_NO");
                strDevType = TBDataListRead(rTBDataList, "BI_DEVICE_TYPE");
                strKeyDevType = MainDataList.DeviceTypes[strDevType].KeyName;

                //比較先の機種情報があるか判定
                if (Device.CompatibleDevice.ContainsKey(strKeyDevType))
                {
                    strKeyDevType = Device.CompatibleDevice[strKeyDevType];
                }

                string TemplateSetingFile = GetTemplateSettingFile(strKeyDevType); //キーセット設定ファイル
                // The caller's lists are edited in place through ref, so after the call they
                // already match the template, whether or not the write-back runs.
                strTableName = DBGetTable(SqlConn, strNodeNo);

                //設定データを初期化
                SettingDataInit(ref SettingData);

                // キーセット設定ファイルの基本設定情報読込
                IsSettingBaseDataAllRead(TemplateSetingFile, ref SettingBaseData, ref DBSettingData, true, null);
                // キーセット設定ファイルの設定情報読込
                IsSettingDataAllRead(TemplateSetingFile, ref SettingData, ref DBSettingData, true, false, null);


                // キーセット設定ファイルと、設定データを比較して不要なデータを削除する
                dicSplitData.Clear();
                // Iterates over a copy because the loop removes entries from AllSettingList
                // itself; enumerating the live list while removing would throw.
                foreach (string strSettingKey in rTBDataList.AllSettingList.ToList<string>())
                {
                    //設定ファイルに無い場合は削除
                    if (!SettingBaseData.AllSettingList.Contains(strSettingKey))
                    {
                        WriteLog("Debug::SSCommon::" + MethodBase.GetCurrentMethod().Name + "::DEL BASEDATA::Key=[" + strSettingKey + "], strTermNo=[" + strNodeNo + "]");
                        //基本設定情報を削除
                        rTBDataList.TerminalData.Remove(strSettingKey);
                        rTBDataList.AllSettingList.Remove(strSettingKey);

                        if (dicSplitData.Count <= 0)
                        {
                            // Here the groups come from the caller's own SettingList, because the
                            // lines to remove are the stored ones, not the template's.
                            foreach (var strLineData in rTBDataList.SettingList.ToList<string>())
                            {
                                strDec = SubStringData(strLineData, "=")[0];
                                if (dicSplitData.ContainsKey(strDec))
                                {
                                    dicSplitData[strDec].Add(strLineData);
                                }
                                else
                                {
                                    List<string> tmpList = new List<string>();
                                    tmpList.Add(strLineData);
                                    dicSplitData.Add(strDec, tmpList);
                                }
                            }
                        }
                        // Each stored line grouped under the removed key is taken out of
                        // SettingList, so that no line of a deleted key is written back.
                        if (dicSplitData.ContainsKey(strSettingKey))
                        {
                            foreach (var item in dicSplitData[strSettingKey])
                            {
                                rTBDataList.SettingList.Remove(item);
                            }
                        }
                        // Removed keys are queued so that only their rows are deleted from the
                        // table later, unlike the full-table DELETE in the other overload.
                        DBDeleteList.Add(strSettingKey);

                        bReturn = true;
                    }
                }

                // DB上の設定初期値と表示項目を比較して、不足設定を登録
                dicSplitData.Clear();
                // Added after the removals and with the groups cleared, so template keys not in
                // the caller's base data get the template value and the template's raw lines.
                foreach (var strSettingKey in SettingBaseData.AllSettingList)
                {
                    //設定情報に無い場合は追加
                    if (!rTBDataList.AllSettingList.Contains(strSettingKey))
                    {
                        //データを取得
                        tmpData = TBDataListRead(SettingBaseData, strSettingKey);
                        WriteLog("Debug::SSCommon::" + MethodBase.GetCurrentMethod().Name + "::ADD BASEDATA2::Key=[" + strSettingKey + "], Value=[" + tmpData + "], strTermNo=[" + strNodeNo + "]");

                        //基本設定情報を登録
                        TBDataAdd(ref rTBDataList, strSettingKey, tmpData);

                        if (dicSplitData.Count <= 0)
                        {
                            // The base-data grouping is rebuilt from the template lines because
                            // the dictionary was cleared after the removal pass.
                            foreach (var strLineData in SettingBaseData.SettingList)
                            {
                                strDec = SubStringData(strLineData, "=")[0];
                                if (dicSplitData.ContainsKey(strDec))
                                {
                                    dicSplitData[strDec].Add(strLineData);
                                }
                                else
                                {
                                    List<string> tmpList = new List<string>();
                                    tmpList.Add(strLineData);
                                    dicSplitData.Add(strDec, tmpList);
                                }
                            }
                        }

                        if (dicSplitData.ContainsKey(strSettingKey))
                        {
                            rTBDataList.SettingList.AddRange(dicSplitData[strSettingKey]);
                        }

                        bReturn = true;
                    }
                }



                // キーセット設定ファイルと、設定データを比較して不要なデータを削除する
                dicSplitData.Clear();
                // The same removal pass for the term data, again iterating a copy since
                // AllSettingList shrinks inside the loop.
                foreach (string strSettingKey in rTDataList.AllSettingList.ToList<string>())
                {
                    //設定ファイルに無い場合は削除
                    if (!SettingData.AllSettingList.Contains(strSettingKey))
                    {
                        WriteLog("Debug::SSCommon::" + MethodBase.GetCurrentMethod().Name + "::DEL TERMDATA::Key=[" + strSettingKey + "], strTermNo=[" + strNodeNo + "]");
                        // Term keys absent from the template are dropped from the caller's
                        // TerminalData and AllSettingList and queued for a row DELETE, just like
                        // base keys.
                        rTDataList.TerminalData.Remove(strSettingKey);
                        rTDataList.AllSettingList.Remove(strSettingKey);

                        if (dicSplitData.Count <= 0)
                        {
                            foreach (var strLineData in rTDataList.SettingList.ToList<string>())
                            {
                                strDec = SubStringData(strLineData, "=")[0];
                                if (dicSplitData.ContainsKey(strDec))
                                {
                                    dicSplitData[strDec].Add(strLineData);
                                }
                                else
                                {
                                    List<string> tmpList = new List<string>();
                                    tmpList.Add(strLineData);
                                    dicSplitData.Add(strDec, tmpList);
                                }
                            }
                        }
                        if (dicSplitData.ContainsKey(strSettingKey))
                        {
                            foreach (var item in dicSplitData[strSettingKey])
                            {
                                rTDataList.SettingList.Remove(item);
                            }
                        }
                        DBDeleteList.Add(strSettingKey);

                        bReturn = true;
                    }
                }

                // DB上の設定初期値と表示項目を比較して、不足設定を登録
                dicSplitData.Clear();
                // Template term keys missing from the caller's data are added with template values
                // and raw lines, mirroring the base-data pass.
                foreach (var strSettingKey in SettingData.AllSettingList)
                {
                    //設定情報に無い場合は追加
                    if (!rTDataList.AllSettingList.Contains(strSettingKey))
                    {
                        //データを取得
                        tmpData = TDataListRead(SettingData, strSettingKey);
                        WriteLog("Debug::SSCommon::" + MethodBase.GetCurrentMethod().Name + "::ADD TERMDATA2::Key=[" + strSettingKey + "], Value=[" + tmpData + "], strTermNo=[" + strNodeNo + "]");
                        //設定情報を登録
                        TDataAdd(ref rTDataList, strSettingKey, tmpData);
                        if (dicSplitData.Count <= 0)
                        {
                            foreach (var strLineData in SettingData.SettingList)
                            {
                                strDec = SubStringData(strLineData, "=")[0];
                                if (dicSplitData.ContainsKey(strDec))
                                {
                                    dicSplitData[strDec].Add(strLineData);
                                }
                                else
                                {
                                    List<string> tmpList = new List<string>();
                                    tmpList.Add(strLineData);
                                    dicSplitData.Add(strDec, tmpList);
                                }
                            }
                        }

                        if (dicSplitData.ContainsKey(strSettingKey))
                        {
                            rTDataList.SettingList.AddRange(dicSplitData[strSettingKey]);
                        }
                        bReturn = true;
                    }
                }


                // ソフトフォンの通話接続方法が有効でない場合は、有効に更新する
                if ("IX-SOFT" == strKeyDevType && "1" != TDataListRead(rTDataList, "NE_PBX_CONNECT_TYPE"))
                {
                    // The same IX-SOFT rule as in the other overload; forcing the value counts as
                    // a change and triggers the write-back.
                    TDataListWrite(ref rTDataList, "NE_PBX_CONNECT_TYPE", "1");
                    bReturn = true;
                }

                //キーセット設定ファイル初期化要求⇒
                if (bReturn == true)
                {
                    // Deletions run in one transaction before the write, and only when a removal
                    // queued at least one key.
                    if (DBDeleteList.Count > 0)
                    {
                        List<string> SqlCommandList = new List<string>();
                        foreach (var item in DBDeleteList)
                        {
                            // Single quotes are doubled inside the SQL literal, so a key O'X is
                            // matched as 'O''X'.
                            SqlCommandList.Add("DELETE FROM " + strTableName + " WHERE KEYNAME='" + item.Replace("'", "''") + "'");
                        }
                        SQLCommon.Transaction(SqlConn, SqlCommandList);
                    }
                    // The write-back passes isSettingFileDownload through to ReadWriteSettingFile
                    // along with the fixed extra arguments.
                    ReadWriteSettingFile(SqlConn, strNodeNo, rTDataList, rTBDataList, null, false, null, null, isSettingFileDownload);
                }
            }
            catch (Exception ex)
            {
                WriteLog("Exception::SSCommon::" + MethodBase.GetCurrentMethod().Name + "::" + ex);
                throw;
            }
            // True means the caller's lists were changed and written back; false means they
            // already matched the template and nothing was written.
            return bReturn;
        }

        /// <summary>
        /// sif.iniファイルを読み込む
        /// </summary>
        /// <param name="strFilePath">ファイルパス</param>
        /// <param name="dicSifIniData">ファイルから読込んだデータ</param>
        /// <returns>true:変換 false:未変換</returns>
        public static bool ReadSifIniFile(string strFilePath, out Dictionary<string, List<string>> dicSifIniData)
        {
            // Any failure path returns false with dicSifIniData left null; it is set only after
            // every line has passed the checks.
            bool bReturn = false;
            dicSifIniData = null;
            try
            {
                // ファイルが存在しない場合はExit
                if (!File.Exists(strFilePath))
                {
                    WriteLog("Error::SSCommon::" + MethodBase.GetCurrentMethod().Name + "::FileNotFound=[" + strFilePath + "]");
                    // A missing file is logged and returns false without throwing.
                    return bReturn;
                }

                //ファイルからデータを取得
                string[] strData = File.ReadAllLines(strFilePath);

                //16件を超える場合は破棄
                if (16 < strData.Length)
                {
                    // More than 16 lines is rejected outright; 16 is also the number of slots
                    // SetSifIniData fills.
                    return bReturn;
                }

                string strDec = string.Empty;
                int iUnit = 0;
                Dictionary<string, List<string>> dicTmp = new Dictionary<string, List<string>>();

                for (int iLineCnt = 0; iLineCnt < strData.Length; iLineCnt++)
                {
                    // データを分割する
                    strDec = ZeroFillFormat(iLineCnt + 1, 2);
                    // Each line is keyed by its one-based line number run through ZeroFillFormat
                    // with width 2, the same keys SetSifIniData looks up for slots 1 to 16.
                    dicTmp.Add(strDec, SubStringData(strData[iLineCnt], ","));

                    //データ数が異常な場合は破棄
                    iUnit = dicTmp[strDec].Count();
                    // A line whose comma split has 0 items is accepted, and any other count except
                    // 6 rejects the whole file; for example, a line with 5 fields makes the method
                    // return false.
                    if (iUnit != 0 && 6 != iUnit)
                    {
                        return bReturn;
                    }
                }

                // Reached only when every line passed, including for an empty file, which yields
                // an empty dictionary and true.
                bReturn = true;
                //設定にデータをセットする
                dicSifIniData = dicTmp;

            }
            catch (Exception ex)
            {
                WriteLog("Exception::SSCommon::" + MethodBase.GetCurrentMethod().Name + "::" + ex);
                throw;
            }
            return bReturn;
        }

        /// <summary>
        /// sif.confファイルを読み込む
        /// </summary>
        /// <param name="strFilePath">ファイルパス</param>
        /// <param name="dicSifConfIniData">ファイルから読込んだデータ</param>
        /// <returns>true:変換 false:未変換</returns>
        public static bool ReadSifConfIniFile(string strFilePath, out Dictionary<string, string> dicSifConfIniData)
        {
            // Returns false with a null dictionary only when the file is missing; every file that
            // can be read returns true.
            bool bReturn = false;
            dicSifConfIniData = null;
            try
            {
                // ファイルが存在しない場合はExit
                if (!File.Exists(strFilePath))
                {
                    WriteLog("Error::SSCommon::" + MethodBase.GetCurrentMethod().Name + "::FileNotFound=[" + strFilePath + "]");
                    return bReturn;
                }


                //ファイルからデータを取得
                string[] strData = File.ReadAllLines(strFilePath);

                Dictionary<string, string> dicTmp = new Dictionary<string, string>();

                for (int iLineCnt = 0; iLineCnt < strData.Length; iLineCnt++)
                {
                    // Blank and whitespace-only lines are skipped before splitting.
                    if (!string.IsNullOrWhiteSpace(strData[iLineCnt]))
                    {
                        List<string> dicSplitData = SubStringData(strData[iLineCnt], "=");

                        // Only lines that split into exactly two pieces on "=" are kept; any other
                        // line is ignored without a log entry.
                        if (2 == dicSplitData.Count)
                        {
                            // Key and value are trimmed, so " KEY = 30 " is stored as KEY and 30;
                            // a repeated key makes Dictionary.Add throw, and that exception is
                            // logged and rethrown.
                            dicTmp.Add(dicSplitData[0].Trim(), dicSplitData[1].Trim());
                        }
                    }
                }

                // True even when no line was usable, in which case the dictionary is empty.
                bReturn = true;

                //設定にデータをセットする
                dicSifConfIniData = dicTmp;

            }
            catch (Exception ex)
            {
                WriteLog("Exception::SSCommon::" + MethodBase.GetCurrentMethod().Name + "::" + ex);
                throw;
            }
            return bReturn;
        }


        /// <summary>
        /// SIPアドレスファイルより取得した値をキーセット設定ファイルへ登録する
        /// </summary>
        /// <param name="strTermNo">対象の端末番号</param>
        /// <param name="TDataList">DBから読込んだ設定ファイルデータ</param>
        /// <param name="dicSifIniData">設定する値</param>
        /// <returns>true:更新 false:未更新</returns>
        public static bool SetSifIniData(SQLiteConnection SqlConn, string strTermNo, ref TerminalDataList TDataList, Dictionary<string, List<string>> dicSifIniData)
        {
            // Returns false for a terminal not in MainDataList or whose release type is "IX";
            // otherwise every one of the 16 slots is written and the method returns true.
            bool bReturn = false;

            try
            {
                string dec = string.Empty;
                string strProgramKind_K = string.Empty;
                string strIPv4Addr_K = string.Empty;
                string strIPv6Addr_K = string.Empty;
                string strPort_K = string.Empty;
                string strSSL_K = string.Empty;
                string strConnect_K = string.Empty;
                string address = ZeroFillFormat(1, 2);
                string strKey = string.Empty;

                // ChkReleaseType decides the type from the MainDataList entry, so the caller's
                // TDataList plays no part in this check.
                if (MainDataList.TerminalBaseList.ContainsKey(strTermNo))
                {
                    //機種情報のKeyName取得
                    string strKeyDevType = ChkReleaseType(MainDataList.TerminalBaseList[strTermNo]);

                    // IX（旧タイプ）の場合は対象外
                    if ("IX" == strKeyDevType)
                    {
                        return bReturn;
                    }
                }
                else
                {
                    return bReturn;
                }

                // All 16 slots are processed every time; dicSifIniData must not be null, because
                // ContainsKey on null throws, and that exception is logged and rethrown.
                for (int listCnt = 0; listCnt < 16; listCnt++)
                {
                    // Slot keys come from the slot-1 names by replacing the ZeroFillFormat(1, 2)
                    // text with this slot's text, so if the second gives "03" the key becomes, for
                    // example, FU_SIF_COMM_PORT_03.
                    dec = ZeroFillFormat(listCnt + 1, 2);
                    // A slot present with exactly six fields takes values in file order: program
                    // kind, IPv4, IPv6, port, SSL, connect.
                    if (dicSifIniData.ContainsKey(dec) && 6 == dicSifIniData[dec].Count)
                    {
                        List<string> dicFixIniData = dicSifIniData[dec];
                        strProgramKind_K = GetArrayItem(dicFixIniData, 0);
                        strIPv4Addr_K = GetArrayItem(dicFixIniData, 1);
                        strIPv6Addr_K = GetArrayItem(dicFixIniData, 2);
                        strPort_K = GetArrayItem(dicFixIniData, 3);
                        strSSL_K = GetArrayItem(dicFixIniData, 4);
                        strConnect_K = GetArrayItem(dicFixIniData, 5);
                        // The stored connect value is one more than the file's, so a file value 0
                        // is written as "1".
                        strConnect_K = TryParseString(TryParseInt32(strConnect_K) + 1);
                    }
                    else
                    {
                        // Missing or malformed slots are written as empty strings, so any older
                        // values in those slots are cleared.
                        strProgramKind_K = string.Empty;
                        strIPv4Addr_K = string.Empty;
                        strIPv6Addr_K = string.Empty;
                        strPort_K = string.Empty;
                        strSSL_K = string.Empty;
                        strConnect_K = string.Empty;
                    }

                    //データ取得文字列を編集
                    strKey = "FU_SIF_COMM_PROGRAM_KIND_01".Replace(address, dec);
                    //SIPアドレスファイルの表示内容を設定ファイルに反映
                    TDataListWrite(ref TDataList, strKey, strProgramKind_K);
                    strKey = "FU_SIF_COMM_IPV4_ADDR_01".Replace(address, dec);
                    //SIPアドレスファイルの表示内容を設定ファイルに反映
                    TDataListWrite(ref TDataList, strKey, strIPv4Addr_K);
                    strKey = "FU_SIF_COMM_IPV6_ADDR_01".Replace(address, dec);
                    //SIPアドレスファイルの表示内容を設定ファイルに反映
                    TDataListWrite(ref TDataList, strKey, strIPv6Addr_K);
                    strKey = "FU_SIF_COMM_PORT_01".Replace(address, dec);
                    //SIPアドレスファイルの表示内容を設定ファイルに反映
                    TDataListWrite(ref TDataList, strKey, strPort_K);
                    strKey = "FU_SIF_COMM_SSL_01".Replace(address, dec);
                    //SIPアドレスファイルの表示内容を設定ファイルに反映
                    TDataListWrite(ref TDataList, strKey, strSSL_K);
                    strKey = "FU_SIF_COMM_CONNECT_01".Replace(address, dec);
                    //SIPアドレスファイルの表示内容を設定ファイルに反映
                    TDataListWrite(ref TDataList, strKey, strConnect_K);

                    //キーセット設定ファイルを更新する
                    List<string> sipList = new List<string>();
                    sipList.Add("FU");
                    // Written on each pass with the "FU" section list, so the settings are saved
                    // once per slot, 16 times in a full run.
                    ReadWriteSettingFile(SqlConn, strTermNo, TDataList, MainDataList.TerminalBaseList[strTermNo], sipList);

                    // Set inside the loop, which always runs, so any call that gets this far
                    // returns true.
                    bReturn = true;
                }


            }
            catch (Exception ex)
            {
                WriteLog("Exception::SSCommon::" + MethodBase.GetCurrentMethod().Name + "::" + ex);
                throw;
            }
            return bReturn;
        }

        /// <summary>
        /// SIPアドレスファイルより取得した値をキーセット設定ファイルへ登録する
        /// </summary>
        /// <param name="strTermNo">対象の端末番号</param>
        /// <param name="TDataList">DBから読込んだ設定ファイルデータ</param>
        /// <param name="strSifPeriodSendInterval">設定する値</param>
        /// <returns>true:更新 false:未更新</returns>
        public static bool SetSifConfData(SQLiteConnection SqlConn, string strTermNo, ref TerminalDataList TDataList, string strSifPeriodSendInterval)
        {
            // Returns false without changing anything when the data has no
            // FU_SIF_PERIOD_SEND_INTERVAL key.
            bool bReturn = false;
            try
            {
                //UIキーが無い場合は破棄
                if (!TDataList.TerminalData.ContainsKey("FU_SIF_PERIOD_SEND_INTERVAL"))
                {
                    return bReturn;
                }


                // Values above 10000 are split into unit "1" and the value minus 10000, for
                // example 10030 becomes unit 1 with interval "30"; anything else is stored with
                // unit "2".
                int iConnect_K = TryParseInt32(strSifPeriodSendInterval);
                if (iConnect_K > 10000)
                {
                    TDataListWrite(ref TDataList, "FU_SIF_PERIOD_SEND_INTERVAL_UNIT", 1.ToString());
                    TDataListWrite(ref TDataList, "FU_SIF_PERIOD_SEND_INTERVAL", TryParseString(iConnect_K - 10000));
                }
                else
                {
                    // In the unit-2 branch the original string is stored as given, not the parsed
                    // number, and an empty or null input is stored as "0".
                    if (string.IsNullOrEmpty(strSifPeriodSendInterval))
                    {
                        //NULLの場合は０を設定
                        strSifPeriodSendInterval = "0";
                    }
                    TDataListWrite(ref TDataList, "FU_SIF_PERIOD_SEND_INTERVAL_UNIT", 2.ToString());
                    TDataListWrite(ref TDataList, "FU_SIF_PERIOD_SEND_INTERVAL", strSifPeriodSendInterval);
                }

                //キーセット設定ファイルを更新する
                List<string> sipList = new List<string>();
                sipList.Add("FU");
                // Unlike SetSifIniData, there is no check that strTermNo exists in
                // TerminalBaseList before this lookup.
                ReadWriteSettingFile(SqlConn, strTermNo, TDataList, MainDataList.TerminalBaseList[strTermNo], sipList);
                bReturn = true;
            }
            catch (Exception ex)
            {
                WriteLog("Exception::SSCommon::" + MethodBase.GetCurrentMethod().Name + "::" + ex);
                throw;
            }

            return bReturn;
        }



        /// <summary>
        /// PNGファイルのチェック
        /// </summary>
        /// <param name="strPNGFile">対象PNGファイル</param>
        /// <param name="iWidth">変数：PNG画像の幅</param>
        /// <param name="iHeight">変数：PNG画像の高さ</param>
        /// <returns>False：PNG以外 True：PNG画像</returns>
        public static bool ChkPNGFile(string strPNGFile, ref int iWidth, ref int iHeight)
        {
            // Width and height are written only for a real PNG; otherwise the caller's values stay
            // as they were.
            bool bReturn = false;

            try
            {

                // 拡張子がPNG
                if (Path.GetExtension(strPNGFile).ToLower().Equals(".png"))
                {
                    // The extension test ignores case, and backslashes are turned into the
                    // platform separator before the file is opened.
                    using (Bitmap bitmap = new Bitmap(strPNGFile.Replace('\\', System.IO.Path.DirectorySeparatorChar)))
                    {
                        // PNG画像じゃない場合はエラー
                        if (!bitmap.RawFormat.Equals(System.Drawing.Imaging.ImageFormat.Png))
                        {
                            bReturn = false;
                        }
                        else
                        {
                            // The content must also decode as PNG, so a JPEG renamed to .png
                            // returns false here.
                            iWidth = bitmap.Width;
                            iHeight = bitmap.Height;

                            bReturn = true;
                        }
                    }
                }
                else
                {
                    bReturn = false;
                }
            }
            catch (ArgumentException)
            {
                // An ArgumentException, which the Bitmap constructor raises for a file it cannot
                // read as an image, returns false without logging; other exceptions are logged and
                // rethrown.
                bReturn = false;
            }
            catch (Exception ex)
            {
                WriteLog("Exception::SSCommon::" + MethodBase.GetCurrentMethod().Name + "::" + ex);
                throw;
            }
            return bReturn;
        }

        /// <summary>ユーザー情報のＰＢ音／ＷＡＶファイル／PNGファイルを削除
        /// 
        /// </summary>
        /// <param name="strNodeNo"></param>
        public static void UserInitilizeFileDelete(string strNodeNo)
        {
            // Files are removed from g_LoadSystemDirectry\Setting\<node>; a missing folder, or one
            // with no wav or png entries, returns at once.
            try
            {
                // ユーザー情報のＰＢ音／送話自動録音停止アナウンス／ＷＡＶファイル削除は以下のフォルダ配下の「*.wav」「*.png」を削除する
                string fullPath = g_LoadSystemDirectry + @"\Setting" + @"\" + strNodeNo;
                //フォルダが存在しない、または対象ファイルが無い
                if (!Directory.Exists(fullPath) ||
                    (Directory.GetFileSystemEntries(fullPath, "*.wav").Length == 0 && Directory.GetFileSystemEntries(fullPath, "*.png").Length == 0))
                {
                    return;
                }


                // All .wav files go first, then all .png files; on Windows a three-letter pattern
                // such as "*.wav" also matches longer extensions that begin with those letters.
                foreach (string file in Directory.GetFiles(fullPath, "*.wav"))
                {
                    MethodCommon.DeleteFile(file);
                }

                foreach (string file in Directory.GetFiles(fullPath, "*.png"))
                {
                    MethodCommon.DeleteFile(file);
                }
            }
            catch (Exception ex)
            {
                WriteLog("Exception::SSCommon::" + MethodBase.GetCurrentMethod().Name + "::" + ex);
                throw;
            }
            return;

        }

        /// <summary>
        /// XMLテンプレートファイルを"APPDATA_ROAMING_PATH"＋"ファイル名"へコピーする
        /// </summary>
        /// <param name="strFileName">XMLファイル名のみ</param>
        /// <returns>true:実施 false:未実施</returns>
        private static bool XMLFileCopy(string strFileName)
        {
            // strFileName is appended directly after "\Config", so it must start with a path
            // separator, for example "\Name.xml".
            bool bReturn = false;

            try
            {
                //比較先ファイル作成
                string compareFile = Path.GetDirectoryName(Application.ExecutablePath) + @"\Config" + strFileName;

                // 比較先ファイルが存在しない場合は破棄
                if (!File.Exists(compareFile))
                {
                    // A missing source file returns false and creates no folder.
                    return bReturn;
                }

                //コピー先ファイル作成
                string copyFile = g_ProgramDataPath + @"\Config" + strFileName;

                // ターミナル情報ファイルの設定のひな形ファイル保存先ディレクトリがない場合は作成
                HiddenCreateFolder(g_ProgramDataPath + @"\Config");

                //コピー先ファイルが存在する場合は破棄
                if (File.Exists(copyFile))
                {
                    // An existing copy is never overwritten and counts as success.
                    bReturn = true;
                    return bReturn;
                }

                //比較先のファイルを開く
                string[] strData = null;

                // The source is read with g_FileFormatEncoding, and the lines are then passed to
                // Logger.Instance.log_save together with the destination path.
                strData = File.ReadAllLines(compareFile, g_FileFormatEncoding);

                Logger.Instance.log_save(copyFile, strData);

                // 出力後終了
                bReturn = true;

            }
            catch (Exception)
            {
                // Exceptions are rethrown without the logging that the other helpers do.
                throw;
            }

            return bReturn;
        }

        /// <summary>
        /// フォルダ作成
        /// </summary>
        /// <param name="strDirectoryPath">対象のフォルダパス</param>
        public static void NormalCreateFolder(string strDirectoryPath)
        {
            try
            {
                // 指定したフォルダ名と同一のすでにないことを確認(上書きしてしまうため)
                if (!Directory.Exists(strDirectoryPath))
                {
                    // CreateDirectory also creates any missing parent folders; failures are logged
                    // and rethrown.
                    Directory.CreateDirectory(strDirectoryPath);
                }
            }
            catch (Exception ex)
            {
                WriteLog("Exception::SSCommon::" + MethodBase.GetCurrentMethod().Name + "::" + ex);
                throw;
            }
        }

        /// <summary>端末情報設定＞再起動待ち秒数
        /// <para>端末種別毎に再起動待ち秒数を決定する</para>
        /// <paramref name="strKind">ＩＸ端末マスター．機種情報</paramref>
        /// </summary>
        /// <returns>設定初期化　再起動待ち秒数</returns>
        public static int GetWaitTime(string strKind)
        {
            // Matching is exact and case-sensitive; each known device key returns its own
            // SupportData value.
            int iWaitTime = 0;

            try
            {
                // 端末種別毎に再起動待ち秒数を決定する
                switch (strKind)
                {
                    // デジ標準
                    case "IX-DA":
                        iWaitTime = MainDataList.SupportData.iGetWaitRebootTimeDA;
                        break;
                    // アナ標準
                    case "IX-BA":
                        iWaitTime = MainDataList.SupportData.iGetWaitRebootTimeBA;
                        break;
                    // MV
                    case "IX-MV":
                        iWaitTime = MainDataList.SupportData.iGetWaitRebootTimeMV;
                        break;
                    // MV7
                    case "IX-MV7":
                        iWaitTime = MainDataList.SupportData.iGetWaitRebootTimeMV7;
                        break;
                    // ソフトフォン
                    case "IX-SOFT":
                        iWaitTime = MainDataList.SupportData.iGetWaitRebootTimeSOFT;
                        break;
                    // RS
                    case "IX-RS":
                        iWaitTime = MainDataList.SupportData.iGetWaitRebootTimeRS;
                        break;
                    // MA
                    case "IXW-MA":
                        iWaitTime = MainDataList.SupportData.iGetWaitRebootTimeWMA;
                        break;
                    // SPMIC
                    case "IX-SPMIC":
                        iWaitTime = MainDataList.SupportData.iGetWaitRebootTimeSPMIC;
                        break;
                    // DV
                    case "IX-DV":
                        iWaitTime = MainDataList.SupportData.iGetWaitRebootTimeDV;
                        break;
                    // SS
                    case "IX-SS":
                        iWaitTime = MainDataList.SupportData.iGetWaitRebootTimeSS;
                        break;
                    // EA
                    case "IX-EA":
                        iWaitTime = MainDataList.SupportData.iGetWaitRebootTimeEA;
                        break;
                    // DVM
                    case "IX-DVM":
                        iWaitTime = MainDataList.SupportData.iGetWaitRebootTimeDVM;
                        break;
                    // FA
                    case "IX-FA":
                        iWaitTime = MainDataList.SupportData.iGetWaitRebootTimeFA;
                        break;
                    // SS-2G
                    case "IX-SS-2G":
                        iWaitTime = MainDataList.SupportData.iGetWaitRebootTimeSS2G;
                        break;
                    // DB
                    case "IX-DB":
                        iWaitTime = MainDataList.SupportData.iGetWaitRebootTimeDB;
                        break;
                    // BB
                    case "IX-BB":
                        iWaitTime = MainDataList.SupportData.iGetWaitRebootTimeBB;
                        break;
                    // DBT
                    case "IX-DBT":
                        iWaitTime = MainDataList.SupportData.iGetWaitRebootTimeDBT;
                        break;
                    // BBT
                    case "IX-BBT":
                        iWaitTime = MainDataList.SupportData.iGetWaitRebootTimeBBT;
                        break;
                    // MV7T
                    case "IX-MV7T":
                        iWaitTime = MainDataList.SupportData.iGetWaitRebootTimeMV7T;
                        break;
                    // RST
                    case "IX-RST":
                        iWaitTime = MainDataList.SupportData.iGetWaitRebootTimeRST;
                        break;
                    // DVT
                    case "IX-DVT":
                        iWaitTime = MainDataList.SupportData.iGetWaitRebootTimeDVT;
                        break;
                    // SS-2GT
                    case "IX-SS-2GT":
                        iWaitTime = MainDataList.SupportData.iGetWaitRebootTimeSS2GT;
                        break;
                    // EAT
                    case "IX-EAT":
                        iWaitTime = MainDataList.SupportData.iGetWaitRebootTimeEAT;
                        break;
                    // デフォルト
                    default:
                        // Any other key, including null, falls back to the general reboot wait and
                        // logs an error carrying that value.
                        iWaitTime = MainDataList.SupportData.iGetWaitRebootTime;
                        WriteLog("Error::SSCommon::" + MethodBase.GetCurrentMethod().Name + "::strKind=[" + strKind + "] Noting Default=[" + iWaitTime + "]");
                        break;
                }

            }
            catch (Exception ex)
            {
                WriteLog("Exception::SSCommon::" + MethodBase.GetCurrentMethod().Name + "::" + ex);
                throw;
            }

            return iWaitTime;
        }


        /// <summary>
        /// 文字を文字数でカットして返却する
        /// </summary>
        /// <param name="iMaxlength">文字数</param>
        /// <param name="strValue">対象文字</param>
        /// <returns>カット後の文字</returns>
        public static string StringCut(int iMaxlength, string strValue)
        {
            // The input is returned unchanged when the limit is 0 or less, when it is null or
            // empty, or when it already fits.
            string strResult = strValue;

            try
            {
                // 最大長さが設定されていない場合は、処理しない。
                if (iMaxlength <= 0)
                {
                    return strResult;
                }
                if (string.IsNullOrEmpty(strValue))
                {
                    return strResult;
                }

                // 最大長より、文字長が長い場合
                if (iMaxlength < strValue.Length)
                {
                    // Keeps the first iMaxlength UTF-16 characters, so ("abcdef", 4) gives "abcd".
                    strResult = strValue.Substring(0, iMaxlength);
                }
            }
            catch (Exception ex)
            {
                // Unlike the other helpers, exceptions are logged and swallowed, and the original
                // string is returned.
                WriteLog("Exception::SSCommon::" + MethodBase.GetCurrentMethod().Name + "::" + ex);
            }
            return strResult;
        }


        // 端末情報設定＞遷移先節点情報(メインから引き継がなかった場合に実行)
        public static void SetDefaultNode()
        {
            // The tag is defaulted first so the next check sees "BI"; a non-BI tag with an empty
            // name is left as it is.
            try
            {
                // 項目が未設定の場合
                if (string.IsNullOrEmpty(g_NextSelectTag))
                {
                    // 端末情報を初期表示設定にする。
                    g_NextSelectTag = "BI";
                }
                // 項目が未設定の場合（端末情報）
                if (g_NextSelectTag == "BI" && string.IsNullOrEmpty(g_NextSelectName))
                {
                    // [端末番号]を初期表示に設定する。
                    g_NextSelectName = "BI_NODE_NO";
                }
            }
            catch
            {
                throw;
            }
        }

        // ターミナルリストの表示範囲チェック(ターミナルリスト専用)
        public static void CheckRowsDispButton(Button btnPrev, Button btnNext, int iMax)
        {
            try
            {
                // Previous is disabled only at offset 0, and Next is disabled once offset plus
                // interval reaches iMax; with interval 20 and iMax 45, offset 20 keeps Next on (40
                // < 45) and offset 40 turns it off (60 >= 45).
                int iDispInterval = MainDataList.SupportData.iTerminal_Disp_interval;

                //１行目の場合
                if (g_TerminalDispRowsOffset == 0)
                {
                    //前へボタンを無効にする
                    btnPrev.Enabled = false;
                }
                else
                {
                    //前へボタンを有効にする
                    btnPrev.Enabled = true;
                }

                //表示範囲の端数+表示件数が終了件数を超える場合
                if ((g_TerminalDispRowsOffset + iDispInterval) >= iMax)
                {
                    //次へボタンを無効にする
                    btnNext.Enabled = false;
                }
                else
                {
                    //次へボタンを有効にする
                    btnNext.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                MessageError(MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name, ex);
                throw;
            }
        }

        #endregion
    }
}
