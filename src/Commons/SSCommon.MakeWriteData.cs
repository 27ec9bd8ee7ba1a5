/*
 * Builds a terminal's setting-file lines and the SQL that replaces its stored settings, clears a
 * terminal's in-memory setting list, and reloads that list from the terminal's database table.
 * MakeWriteData walks the device's template setting file line by line, picks a handler by key node
 * for each key, and fills the caller's write, delete and insert lists. DeleteSettingFile removes
 * one file under the system's Setting folder. SettingDataInit and IsDBDataAllRead prepare a
 * TerminalDataList, and the latter refills it through DBReadAndKeySetting.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using SupportTool.Sql;
using System.Data.SQLite;
using SupportTool.ConfigFiles;

/**
* @file SSCommon.cs
* @brief Setting Save System用データベース ファイル操作ライブラリクラスファイル
*/

namespace SupportTool.Commons
{
    /**
     * @class SSCommon.cs
     * @brief Setting Save System用共通クラス
     * @brief 以下の処理を提供。
     * @brief ・データベースの操作
     */
    public static partial class SSCommon
    {
        /// <summary>
        /// 設定データ作成の共通処理
        /// </summary>
        /// <param name="SqlConn">SQLiteConect object</param>
        /// <param name="strTermNo">設定対象の端末のbi_terminal_no</param>
        /// <param name="dicsTableData">指定の端末のsettingテーブルのデータ</param>
        /// <param name="aryWriteData">書き込みデータを格納する配列</param>
        /// <param name="ListDeleteSQL">削除SQLを格納する配列</param>
        /// <param name="ListInsertSQL">挿入SQLを格納する配列</param>
        /// <param name="aryUpdateKey">設定項目のキー名の配列</param>
        /// <param name="blnOutputFlg">aryWriteData出力フラグ</param>
        /// <remarks>bivファイル書き込み、更新機能で使用される</remarks>
        public static void MakeWriteData(SQLiteConnection SqlConn, string strTermNo, Dictionary<string, List<string>> dicsTableData, ref List<string> aryWriteData, ref List<string> ListDeleteSQL,
            ref List<string> ListInsertSQL, List<string> aryUpdateKey, bool blnOutputFlg)
        {
            try
            {
                // The terminal number picks this terminal's base data, whose BI_DEVICE_TYPE entry
                // is then used as a key into MainDataList.DeviceTypes.
                TerminalBaseDataList rTBDataList = MainDataList.TerminalBaseList[strTermNo];
                string strBuffer = TBDataListRead(rTBDataList, "BI_DEVICE_TYPE");
                string strDeviceType = MainDataList.DeviceTypes[strBuffer].KeyName;
                // Table that holds this terminal's KEYNAME/VALUE rows; every DELETE and SELECT
                // below targets it.
                string strPHPTable = DBGetTable(SqlConn, strTermNo);
                string[] arySettingAll = null;
                string strKeyName = string.Empty;
                string strKeyValue = string.Empty;
                string strKeyNode = string.Empty;
                string sqlSelectTxt = string.Empty;
                // Flag arrays live for the whole call and go by ref to the CA and FU handlers, so
                // those handlers can keep state from one template line to the next.
                bool[] rArrDataDoned = new bool[7];
                bool[] rFUDataDoned = new bool[1];
                List<string> aryDeletePHPSQL = new List<string>();
                List<string> ArrData = new List<string>();

                // A device type listed as compatible is replaced by its mapped type, so the mapped
                // type's template file is the one read.
                if (Device.CompatibleDevice.ContainsKey(strDeviceType))
                {
                    strDeviceType = Device.CompatibleDevice[strDeviceType];
                }

                // The template is read while holding m_lockMakeWriteData, so concurrent calls read
                // it one at a time.
                lock (m_lockMakeWriteData)
                {
                    if (arySettingAll == null)
                    {
                        arySettingAll = File.ReadAllLines(GetTemplateSettingFile(strDeviceType), g_FileFormatEncoding);
                    }
                }

                // Each template line is handled on its own; ArrData is reset so no values carry
                // over from the previous key.
                for (int lineLoop = 0; lineLoop < arySettingAll.Length; lineLoop++)
                {
                    ArrData = new List<string>();
                    // The empty check runs first, so Substring(0, 1) is only reached on a line
                    // with at least one character; lines starting with '#' are skipped.
                    if (!(string.IsNullOrEmpty(arySettingAll[lineLoop]))
                        && !(arySettingAll[lineLoop].Substring(0, 1).Equals("#")))
                    {
                        SubStringKeyValue(arySettingAll[lineLoop], ref strKeyName, ref strKeyValue);
                        // A null aryUpdateKey means every key in the template is processed;
                        // otherwise only keys in that list are.
                        if ((!(string.IsNullOrEmpty(strKeyName))) && (aryUpdateKey == null || aryUpdateKey.Contains(strKeyName)))
                        {
                            //strKeynode 判定
                            for (int Loop = 0; Loop < SSConst.KEY_NODE_ALL.Count; Loop++)
                            {
                                // The first node in KEY_NODE_ALL for which CheckSettingFileKey
                                // returns true sets strKeyNode and stops the search.
                                if (CheckSettingFileKey(SSConst.KEY_NODE_ALL[Loop], blnOutputFlg, strKeyName, ref strKeyNode))
                                {
                                    break;
                                }
                            }

                            //ArrData取得
                            if (dicsTableData == null)
                            {
                                // With no preloaded table data, the values for this key are read
                                // from the database; single quotes are doubled for the SQL
                                // literal, so a key a'b becomes 'a''b'.
                                sqlSelectTxt = "SELECT VALUE FROM " + strPHPTable + " WHERE KEYNAME='" + strKeyName.Replace("'", "''") + "'";
                                ArrData = SQLCommon.ListSingleRead(SqlConn, sqlSelectTxt);
                            }
                            else if (dicsTableData.ContainsKey(strKeyName))
                            {
                                // Preloaded data takes precedence over the database; a key missing
                                // from it gets an empty value list.
                                ArrData = dicsTableData[strKeyName];
                            }
                            else
                            {
                                ArrData = new List<string>();
                            }

                            // Only one DELETE per key name is added, even when the same key
                            // appears on several template lines.
                            if (!(aryDeletePHPSQL.Contains(strKeyName)))
                            {
                                aryDeletePHPSQL.Add(strKeyName);
                                ListDeleteSQL.Add("DELETE FROM " + strPHPTable + " WHERE KEYNAME='" + strKeyName.Replace("'", "''") + "'");
                            }

                            // The key node chooses the handler; each handler appends to
                            // ListInsertSQL and aryWriteData, and BI takes its values from the
                            // terminal base data instead of ArrData.
                            switch (strKeyNode)
                            {
                                case "BI":
                                    WriteSettingFileDetailBI(strPHPTable, ref ListInsertSQL, ref aryWriteData, strKeyName, rTBDataList);
                                    break;
                                case "NE":
                                    WriteSettingFileDetailNE(strPHPTable, ref ListInsertSQL, ref aryWriteData, strKeyName, ArrData);
                                    break;
                                case "SI":
                                    WriteSettingFileDetailSI(SqlConn, strPHPTable, ref ListInsertSQL, ref aryWriteData, strKeyName, ArrData, rTBDataList);
                                    break;
                                case "CU":
                                    WriteSettingFileDetailCU(SqlConn, strPHPTable, ref ListInsertSQL, ref aryWriteData, strKeyName, ArrData);
                                    break;
                                case "CA":
                                    // CA and FU also receive the terminal number and their flag
                                    // array by ref.
                                    WriteSettingFileDetailCA(SqlConn, strTermNo, strPHPTable, ref ListInsertSQL, ref aryWriteData, strKeyName, ArrData, ref rArrDataDoned);
                                    break;
                                case "FU":
                                    WriteSettingFileDetailFU(SqlConn, strTermNo, strPHPTable, ref ListInsertSQL, ref aryWriteData, strKeyName, ArrData, ref rFUDataDoned);
                                    break;
                                case "PA":
                                    WriteSettingFileDetailPA(SqlConn, strPHPTable, ref ListInsertSQL, ref aryWriteData, strKeyName, ArrData);
                                    break;
                                case "TS":
                                    WriteSettingFileDetailTS(SqlConn, strTermNo, strPHPTable, ref ListInsertSQL, ref aryWriteData, strKeyName, ArrData);
                                    break;
                                case "DS":
                                    WriteSettingFileDetailDS(SqlConn, strPHPTable, ref ListInsertSQL, ref aryWriteData, strKeyName, ArrData);
                                    break;
                                case "ME":
                                    WriteSettingFileDetailME(strPHPTable, ref ListInsertSQL, ref aryWriteData, strKeyName, ArrData);
                                    break;
                                // An unrecognised node is only logged; the key still has its
                                // DELETE queued but gets no insert or write line.
                                default:
                                    WriteLog("Error::SSCommon::" + MethodBase.GetCurrentMethod().Name + "::strKeyNode=[" + strKeyNode + "] Nothing");
                                    break;
                            }
                        }
                    }
                }

            }
            catch (Exception e)
            {
                // The exception is logged with the method name and rethrown, so lists filled
                // before the failure reach the caller only partly built.
                WriteLog("Exception::SSCommon::" + MethodBase.GetCurrentMethod().Name + "::" + e.ToString());
                throw;
            }
        }

        /// <summary>
        /// 指定した設定ファイルを削除する
        /// </summary>
        /// <param name="strDeleteFile">削除対象 設定ファイル名</param>
        public static void DeleteSettingFile(string strDeleteFile)
        {
            // strDeleteFile is appended straight after "Setting" with no separator, so it must
            // begin with a backslash; for example "\a.biv" gives ...\Setting\a.biv.
            try
            {
                string strDir;

                /** @brief フルパスを生成 */
                strDir = g_ProgramDataPath + @"\SystemData\" + MainDataList.SystemData.SystemName + @"\Setting" + strDeleteFile;

                /** @brief ファイル削除 */
                MethodCommon.DeleteFile(strDir);
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// TerminalDataListを初期化する
        /// </summary>
        /// <param name="rTDataList">TerminalDataList</param>
        public static void SettingDataInit(ref TerminalDataList rTDataList)
        {
            try
            {
                // basic初期化
                if (rTDataList == null)
                {
                    // A null list is replaced by a new one, and the caller sees it through the ref
                    // parameter.
                    rTDataList = new TerminalDataList();
                }

                // Clearing before AddMember means the list is rebuilt from scratch on every call.
                rTDataList.AllClear();
                rTDataList.AddMember();
                // SoundDirectory is always added, pointing at the Setting folder under
                // g_LoadSystemDirectry.
                TDataAdd(ref rTDataList, "SoundDirectory", g_LoadSystemDirectry + @"\Setting");
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// DB読込
        /// </summary>
        /// <param name="SqlConn">SQLiteConect</param>
        /// <param name="strTermno">bi_term_no</param>
        /// <param name="rTDataList">ref TerminalDataList</param>
        /// <param name="bRestore">bool</param>
        /// <param name="TDataListTemp">TerminalDataList</param>
        /// <returns>bool</returns>
        public static bool IsDBDataAllRead(SQLiteConnection SqlConn, string strTermno, ref TerminalDataList rTDataList, bool bRestore = false, TerminalDataList TDataListTemp = null)
        {
            bool retval = false;

            try
            {
                // 設定情報格納用クラス初期化
                rTDataList.AllSettingList.Clear();

                // AllSettingList is already cleared before this check, so an empty terminal number
                // leaves it empty and returns false with SettingList untouched.
                if (String.IsNullOrEmpty(strTermno))
                {
                    WriteLog("Error::SSCommon::" + MethodBase.GetCurrentMethod().Name + "::strTermno=[" + strTermno + "] Nothing");
                    return retval;
                }

                rTDataList.SettingList.Clear();

                // 対象テーブル取得
                string strSQLTable = DBGetTable(SqlConn, strTermno);

                // SQLiteからKEYNAME、VALUEの値を元に設定ファイル作成を行う
                // KEYNAME、VALUEのデータが返される
                String strSelect = "SELECT KEYNAME, VALUE FROM " + strSQLTable;

                // Every KEYNAME/VALUE row of the terminal's table is passed to
                // DBReadAndKeySetting, along with bRestore and the optional TDataListTemp.
                DBReadAndKeySetting(SqlConn, strTermno, ref rTDataList, strSelect, bRestore, TDataListTemp);

                retval = true;
            }
            catch (Exception e)
            {
                WriteLog("Exception::SSCommon::" + MethodBase.GetCurrentMethod().Name + "::" + e.ToString());
                throw;
            }

            // Errors are rethrown, not turned into false, so false means only that the terminal
            // number was empty.
            return retval;
        }

    }
}
