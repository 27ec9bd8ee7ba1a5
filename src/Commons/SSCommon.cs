/*
 * Turns one terminal's settings into text lines for its settings file and into SQL that rewrites
 * the terminal's key/value table, and also holds shared UI images, global flags and a locked
 * thread status. The public WriteSettingFile*, WriteSettingFileIP/Mac/Default and
 * ReadWriteSettingFile methods gather a TerminalDataList and a TerminalBaseDataList from their
 * arguments, from MainDataList.TerminalBaseList or from the database through IsDBDataAllRead, and
 * then call MakeWriteData. MakeWriteData walks a device template line by line, asks
 * CheckSettingFileKey which node owns each key, and passes matched keys to the per-node
 * WriteSettingFileDetail* helpers, which append file lines and INSERT statements; it then adds one
 * DELETE per changed key. Callers run the DELETE batch before the INSERT batch and, when asked,
 * save the lines through Logger.Instance.log_save. MainDataList, g_TerminalNumber and the
 * m_lockMakeWriteData lock are shared across these calls.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using SupportTool.ConfigFiles;
using SupportTool.Sql;

namespace SupportTool.Commons
{
    public static partial class SSCommon
    {
        /// <summary>
        /// The product is 1,073,741,824, which is 2 to the 30th and still fits an int; typing it as
        /// long keeps comparisons against large byte counts in 64-bit arithmetic.
        /// </summary>
        private const long m_lmaxGarbage = 1024 * 1024 * 1024;  // max garbage size, 1GB

        #region グローバル変数
        /// <summary>ON画像</summary>
        public static System.Drawing.Image g_ImgOn = null;
        /// <summary>OFF画像</summary>
        public static System.Drawing.Image g_ImgOff = null;
        /// <summary>コピー画像</summary>
        public static System.Drawing.Image g_ImgCopy = null;
        /// <summary>WBチェックビットを"1"に変更画像</summary>
        public static System.Drawing.Image g_ImgPaste = null;
        /// <summary>端末選取画像</summary>
        public static System.Drawing.Image g_ImgTermSelectButton = null;
        /// <summary>グループ選択画像</summary>
        public static System.Drawing.Image g_ImgGroupSelectButton = null;
        /// <summary>削除画像</summary>
        public static System.Drawing.Image g_ImgDeleteButton = null;
        /// <summary>参照画像</summary>
        public static System.Drawing.Image g_ImgReferButton = null;
        /// <summary>カメラ選択画像</summary>
        public static System.Drawing.Image g_ImgCamSelectButton = null;
        /// <summary>OK画像</summary>
        public static System.Drawing.Image g_ImgEnterButton = null;
        /// <summary>送信テスト画像</summary>
        public static System.Drawing.Image g_ImgMailSendTestButton = null;
        /// <summary>新規作成</summary>
        public static System.Drawing.Image g_ImgNewSys = null;
        /// <summary>システム選択</summary>
        public static System.Drawing.Image g_ImgSysSelect = null;
        /// <summary>システム削除</summary>
        public static System.Drawing.Image g_ImgSysDelete = null;
        /// <summary>保存</summary>
        public static System.Drawing.Image g_ImgSave = null;
        /// <summary>DL</summary>
        public static System.Drawing.Image g_ImgDownload = null;
        /// <summary>UP</summary>
        public static System.Drawing.Image g_ImgUpload = null;
        /// <summary>証明書　TERMINAL ONLY</summary>
        public static System.Drawing.Image g_ImgCertificate = null;
        /// <summary>ファイル読込</summary>
        public static System.Drawing.Image g_ImgFileRead = null;
        /// <summary>システムデータ出力</summary>
        public static System.Drawing.Image g_ImgSystemOutput = null;
        /// <summary>ファイル変換出力</summary>
        public static System.Drawing.Image g_ImgFileOutput = null;
        /// <summary>リスト設定</summary>
        public static System.Drawing.Image g_ImgListSet = null;
        /// <summary>端末設定</summary>
        public static System.Drawing.Image g_ImgTermSet = null;
        /// <summary>アドレス</summary>
        public static System.Drawing.Image g_ImgAddress = null;
        /// <summary>相手端末IP番号一覧</summary>
        public static System.Drawing.Image g_ImgIPTerm = null;
        /// <summary>ネットワークアドレス</summary>
        public static System.Drawing.Image g_ImgNWAddress = null;
        /// <summary>ネットワーク連動カメラ</summary>
        public static System.Drawing.Image g_ImgNWCamEvent = null;
        /// <summary>グループ</summary>
        public static System.Drawing.Image g_ImgGroup = null;
        /// <summary>呼出グループ情報</summary>
        public static System.Drawing.Image g_ImgCallGroup = null;
        /// <summary>位置情報登録</summary>
        public static System.Drawing.Image g_ImgLocReg = null;
        /// <summary>日付・時刻</summary>
        public static System.Drawing.Image g_ImgDateTime = null;
        /// <summary>アプリケーション設定</summary>
        public static System.Drawing.Image g_ImgAppSet = null;
        /// <summary>端末サーチ</summary>
        public static System.Drawing.Image g_ImgTermSearch = null;
        /// <summary>紐づけ管理</summary>
        public static System.Drawing.Image g_ImgAssociation = null;
        /// <summary>端末切り替え</summary>
        public static System.Drawing.Image g_ImgTermChange = null;
        /// <summary>
        /// Like every image field above, these three start as null, so any reader that runs before
        /// they are assigned gets null.
        /// </summary>
        public static System.Drawing.Image g_ImgRestore = null;
        public static System.Drawing.Image g_ImgSystemConfig = null;
        public static System.Drawing.Image g_ImgFWVerUp = null;

        /// <summary>バージョン情報</summary>
        public static System.Drawing.Image g_ImgVersion = null;
        #endregion

        #region グローバルプロパティ
        /// <summary>
        /// Plain read/write wrapper over m_EditFlag with no locking, unlike ThreadStatus below; the
        /// same holds for the other g_ properties in this region.
        /// </summary>
        public static bool g_EditFlag
        {
            get { return m_EditFlag; }
            set { m_EditFlag = value; }
        }

        public static bool g_ChangeNodeNoFlag
        {
            get { return m_ChangeNodeNoFlag; }
            set { m_ChangeNodeNoFlag = value; }
        }

        public static bool g_ControlUpdateValue
        {
            get { return m_ControlUpdateValue; }
            set { m_ControlUpdateValue = value; }
        }

        /// <summary>
        /// Read-only from outside: callers can see m_SkipSettingKey but can only change it through
        /// code inside SSCommon.
        /// </summary>
        public static bool g_SkipSettingKey
        {
            get { return m_SkipSettingKey; }
        }

        /// <summary>
        /// The getter hands out the dictionary itself, so callers that add or remove entries change
        /// the shared map; the setter swaps in a whole new map.
        /// </summary>
        public static Dictionary<string, string[]> g_TcpMsgIdPw
        {
            get { return m_TcpMsgIdPw; }
            set { m_TcpMsgIdPw = value; }
        }

        public static string g_WorkFormTitle
        {
            get { return m_WorkFormTitle; }
            set { m_WorkFormTitle = value; }
        }
        #endregion

        /// <summary>
        /// Every get and set takes m_lockThreadStatusObject, so a thread reading the status sees a
        /// complete write from another thread; a get followed by a set is still two separate locks,
        /// not one atomic step.
        /// </summary>
        public static THREAD_STATUS ThreadStatus
        {
            get
            {
                lock (m_lockThreadStatusObject)
                {
                    return m_iThreadStatus;
                }
            }
            set
            {
                lock (m_lockThreadStatusObject)
                {
                    m_iThreadStatus = value;
                }
            }
        }

        #region 端末データファイル読み書き
        /// <summary>
        /// 端末データファイルを書き出す
        /// </summary>
        /// <param name="SqlConn">SqlConnection</param>
        /// <param name="strTermNo">端末番号</param>
        public static void WriteSettingFile(SQLiteConnection SqlConn, string strTermNo, bool blnUploadFlg = false)
        {
            // Rebuilds the file lines for a terminal straight from its database table and, only
            // when blnUploadFlg is true, saves them to the LoadDirectory path; no table rows are
            // changed here.
            try
            {
                // The indexer throws KeyNotFoundException when strTermNo is not in
                // TerminalBaseList; the catch below logs it with the terminal number and rethrows.
                TerminalBaseDataList TBDataList = MainDataList.TerminalBaseList[strTermNo];

                // DBGetTable resolves the name of the table that holds this terminal's
                // KEYNAME/VALUE rows; the name is concatenated into the SELECT as it stands.
                string strTableName = DBGetTable(SqlConn, strTermNo);
                // The LoadDirectory entry of the base data holds the full settings-file path, not
                // just a folder, since it is passed straight to log_save.
                string strFilePath = TBDataListRead(TBDataList, "LoadDirectory");

                // 端末番号の端末データを取得する
                string strSQL = "SELECT KEYNAME, VALUE FROM " + strTableName;
                Dictionary<string, List<string>> dcTerdata;
                // Every KEYNAME/VALUE row of the terminal's table is read in one query and passed
                // to MakeWriteData as the source of values.
                dcTerdata = SQLCommon.TableDataRead(SqlConn, strSQL);

                // ファイル書込用データ作成、端末データ更新用ＳＱＬ作成
                List<string> ListToBeWritten = new List<string>();
                List<string> ListDeleteSQL = new List<string>();
                List<string> ListInsertSQL = new List<string>();
                // The trailing true is the output flag, so every key with a known two-letter node
                // prefix is taken as a match (see CheckSettingFileKey).
                MakeWriteData(SqlConn, strTermNo, dcTerdata, ref ListToBeWritten, ref ListDeleteSQL, ref ListInsertSQL, null, true);

                // The DELETE and INSERT lists are only scratch output in this overload: they are
                // cleared without being run, so the table is left as it was.
                dcTerdata.Clear();
                ListDeleteSQL.Clear();
                ListInsertSQL.Clear();
                
                // Without the flag, the method only rebuilds the lines in memory; a failure while
                // building them still surfaces as an exception.
                if (blnUploadFlg)
                {
                    SSCommon.WriteLog("Debug::SSCommon::" + MethodBase.GetCurrentMethod().Name
                        + "::strDataPath=[" + strFilePath + "]");
                    // Writes the lines straight to the LoadDirectory path, with no temporary work
                    // file.
                    Logger.Instance.log_save(strFilePath, ListToBeWritten);
                }
            }
            catch (Exception ex)
            {
                // A bare throw keeps the original stack trace after the terminal number has been
                // logged.
                SSCommon.WriteLog("Exception::SSCommon::" + MethodBase.GetCurrentMethod().Name 
                    + "::TerNum=[" + strTermNo + "]::" + ex);
                throw;
            }
        }

        /// <summary>
        /// 端末データファイルを書き出す
        /// </summary>
        /// <param name="SqlConn">SqlConnection</param>
        /// <param name="strTerNum">端末番号</param>
        /// <param name="wkTDataList">書き込み内容として反映するTerminalDataList</param>
        /// <param name="wkTBDataList">書き込み内容として反映するTerminalBaseDataList</param>
        /// <param name="strReades">端末データファイル格納用string配列</param>
        /// <param name="blnOutputFlg">読み込んだファイルを上書き(false)か別名保存(true)</param>
        public static bool WriteSettingFile(SQLiteConnection SqlConn, string strTerNum, TerminalDataList wkTDataList, TerminalBaseDataList wkTBDataList, string[] strReades, bool blnOutputFlg)
        {
            // Returns true once the table update has run; every failure is rethrown from the
            // catch, so a caller sees either true or an exception, never false.
            bool bReturn = false;

            try
            {
                // An alias, not a copy: when a list is passed in, the TDataAdd calls below change
                // the caller's object too.
                TerminalDataList wkTDataListTemp = wkTDataList;

                // 引数wkTDataListがnullの時は、空のタブを表示する
                if (wkTDataList == null)
                {
                    // With no list given, a fresh one is filled with defaults by SettingDataInit
                    // and then overlaid with every stored value from the database.
                    wkTDataListTemp = new TerminalDataList();
                    SettingDataInit(ref wkTDataListTemp);
                    IsDBDataAllRead(SqlConn, strTerNum, ref wkTDataListTemp);
                }

                TerminalBaseDataList TBDataList = wkTBDataList;

                // 引数wkTBDataListがnullの時は、格納中のTerminalBaseDataListを表示する
                if (wkTBDataList == null)
                {
                    TBDataList = MainDataList.TerminalBaseList[strTerNum];
                }

                // BIセクションから独説明　セキュリティ強化対応1.2.20版
                TDataAdd(ref wkTDataListTemp, "NE_IPV4_SRC_ADDR", TBDataListRead(TBDataList, "NE_IPV4_SRC_ADDR"));
                // Together with the call just above, copies the network identity values from the
                // base data into the terminal data, so the NE lines built below carry the
                // base-data values.
                TDataAdd(ref wkTDataListTemp, "NE_IPV6_SRC_ADDR", TBDataListRead(TBDataList, "NE_IPV6_SRC_ADDR"));
                TDataAdd(ref wkTDataListTemp, "NE_IP_VERSION", TBDataListRead(TBDataList, "NE_IP_VERSION"));
                TDataAdd(ref wkTDataListTemp, "NE_HOST_NAME", TBDataListRead(TBDataList, "NE_HOST_NAME"));
                TDataAdd(ref wkTDataListTemp, "NE_ADDRESS_SET_METHOD", TBDataListRead(TBDataList, "NE_ADDRESS_SET_METHOD"));

                // ファイル書込用データ作成、端末データ更新用ＳＱＬ作成
                List<string> ListToBeWritten = new List<string>();
                List<string> ListDeleteSQL = new List<string>();
                List<string> ListInsertSQL = new List<string>();
                // The caller's template lines in strReades are used instead of reading the
                // template file, and the null node list means every node in KEY_NODE_ALL is
                // written.
                MakeWriteData(SqlConn, strTerNum, TBDataList, wkTDataListTemp, strReades, null, null, null, ref ListToBeWritten, ref ListDeleteSQL, ref ListInsertSQL, null, blnOutputFlg);

                // With the flag set, the lines go straight onto the LoadDirectory path; the
                // ReadWriteSettingFile overloads instead write a work file first and copy it over.
                if (blnOutputFlg)
                {
                    string strFilePath = TBDataListRead(TBDataList, "LoadDirectory");
                    Logger.Instance.log_save(strFilePath, ListToBeWritten);
                }

                // 端末データテーブル更新
                if (ListDeleteSQL.Count > 0)
                {
                    // Deletes run before inserts: each changed key's old row is removed first, so
                    // the freshly inserted row is the only one left; in the reverse order the
                    // DELETE would also remove the new row.
                    SQLCommon.Transaction(SqlConn, ListDeleteSQL);
                }
                if (ListInsertSQL.Count > 0)
                {
                    SQLCommon.Transaction(SqlConn, ListInsertSQL);
                }

                // Set before the renumbering step below, so an exception there still escapes as an
                // exception rather than as false.
                bReturn = true;

                // The null checks always pass at this point; clearing just drops the collected
                // lines and statements before the renumbering step.
                if (ListToBeWritten != null)
                {
                    ListToBeWritten.Clear();
                    ListToBeWritten = null;
                }
                if (ListDeleteSQL != null)
                {
                    ListDeleteSQL.Clear();
                    ListDeleteSQL = null;
                }
                if (ListInsertSQL != null)
                {
                    ListInsertSQL.Clear();
                    ListInsertSQL = null;
                }

                // 端末番号に変更がある場合
                string strNewTermNo = TBDataListRead(TBDataList, "BI_NODE_NO");
                // BI_NODE_NO in the base data may have been edited. Example: strTerNum "5" and
                // BI_NODE_NO "7" drops the table of terminal 5, removes key "5" and adds the base
                // data under "7".
                if (strTerNum != strNewTermNo)
                {
                    if (MainDataList.TerminalBaseList.ContainsKey(strTerNum))
                    {
                        // The old table name is looked up before the dictionary entry is removed,
                        // and the DROP runs as its own transaction.
                        string strTableName = DBGetTable(SqlConn, strTerNum);
                        List<string> aryDeleteSQL = new List<string>(1);
                        aryDeleteSQL.Add("DROP TABLE " + strTableName);
                        SQLCommon.Transaction(SqlConn, aryDeleteSQL);

                        // When the old number is not in the dictionary, the drop is skipped but
                        // the base data is still added under the new number.
                        MainDataList.TerminalBaseList.Remove(strTerNum);
                    }

                    // Dictionary.Add throws ArgumentException if the new number is already a key,
                    // which the catch logs and rethrows after the old table has already been
                    // dropped.
                    MainDataList.TerminalBaseList.Add(strNewTermNo, TBDataList);

                    // メインで持っている表示中データを更新
                    MainDataList.TerminalList = wkTDataListTemp;

                    // The shared current terminal number and the displayed TerminalList move to
                    // the new number only on this branch; when the number is unchanged, neither is
                    // touched.
                    g_TerminalNumber = strNewTermNo;
                }
            }
            catch (Exception ex)
            {
                SSCommon.WriteLog("Exception::SSCommon::" + MethodBase.GetCurrentMethod().Name
                    + "::TerNum=[" + strTerNum + "]::" + ex);
                throw;
            }

            return bReturn;
        }

        /// <summary>
        /// 端末データファイルを書き出す（デフォルト設定）
        /// </summary>
        /// <param name="SqlConn">SqlConnection</param>
        /// <param name="strTerNum">端末番号</param>
        public static void WriteSettingFileDefault(SQLiteConnection SqlConn, string strTerNum)
        {
            // Resets the administrator ID and password to their defaults and stores only those two
            // keys, plus the completion flag, in the terminal's table; no file is written because
            // the output flag is false.
            try
            {
                // 管理者ID、パスワードを初期値に設定する
                MainDataList.TerminalBaseList[strTerNum].TerminalData["BI_COMMUNICATION_MEMO_A"] = SSConst.DefaultAdminID;
                // Both writes change the shared stored base data in place, so the reset is visible
                // to every reader of MainDataList at once, even if the table update below fails.
                MainDataList.TerminalBaseList[strTerNum].TerminalData["BI_COMMUNICATION_MEMO_B"] = SSConst.DefaultAdminPASS;

                TerminalBaseDataList TBDataList = MainDataList.TerminalBaseList[strTerNum];

                // Left empty on purpose: because it is not null, ReadWriteSettingFile skips its
                // database read, and only BI keys, which come from TBDataList, are selected by
                // updateKeys.
                TerminalDataList wkTDataList = new TerminalDataList();

                // 更新するキー
                List<string> updateKeys = new List<string>();
                updateKeys.Add("BI_COMMUNICATION_MEMO_A");
                updateKeys.Add("BI_COMMUNICATION_MEMO_B");
                
                // The null node list selects every node, but updateKeys makes MakeWriteData drop
                // every matched key other than the two memo keys.
                ReadWriteSettingFile(SqlConn, strTerNum, wkTDataList, TBDataList, null, updateKeys, false);
            }
            catch (Exception)
            {
                // Rethrows without logging; ReadWriteSettingFile has already logged the exception.
                throw;
            }
        }

        /// <summary>
        /// 端末データファイルを書き出す(Mac)
        /// </summary>
        /// <param name="SqlConn">SqlConnection</param>
        /// <param name="strTerNum">端末番号</param>
        /// <param name="strMacAdd">変更するMACアドレス</param>
        public static void WriteSettingFileMac(SQLiteConnection SqlConn, string strTerNum, string strMacAdd)
        {
            try
            {
                SSCommon.WriteLog("Debug::SSCommon::" + MethodBase.GetCurrentMethod().Name
                    + "::strTerNum=[" + strTerNum + "] strMacAdd=[" + strMacAdd + "]");

                // The new value goes into the shared stored base data first; the call below reads
                // that same object because it passes null for the base data.
                MainDataList.TerminalBaseList[strTerNum].TerminalData["BI_ASSOCIATION_KEY"] = strMacAdd;

                // ファイル書込
                List<string> writeNodes = new List<string>();
                writeNodes.Add("BI");
                // With six arguments ending in a bool, this resolves to the first
                // ReadWriteSettingFile overload: terminal data is reloaded from the database, only
                // BI keys are matched, and only the table is updated.
                ReadWriteSettingFile(SqlConn, strTerNum, null, null, writeNodes, false);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 端末データファイルを書き出す(IP)
        /// </summary>
        /// <param name="SqlConn">SqlConnection</param>
        /// <param name="strTerNum">端末番号</param>
        /// <param name="strIPAdd">IPアドレス</param>
        /// <param name="strSubNet">サブネットマスク</param>
        /// <param name="strDefGateWay">デフォルトゲートウェイ</param>
        /// <param name="strIPKey">IPアドレスのキー(デフォルトは[NE_IPV4_SRC_ADDR]</param>
        public static bool WriteSettingFileIP(SQLiteConnection SqlConn, string strTerNum, string strIPAdd, string strSubNet, string strDefGateWay, string strIPKey)
        {
            bool bRet = false;
            try
            {
                // The stored object itself, so the TBDataAdd below changes MainDataList's entry
                // directly rather than a copy.
                TerminalBaseDataList TBDataList = MainDataList.TerminalBaseList[strTerNum];

                TerminalDataList wkTDataList = new TerminalDataList();
                // The terminal data starts from defaults and is overlaid with the database values,
                // so keys not touched below are written back with their stored values.
                SettingDataInit(ref wkTDataList);
                IsDBDataAllRead(SqlConn, strTerNum, ref wkTDataList);

                // IPアドレス変更
                TBDataAdd(ref TBDataList, strIPKey, strIPAdd);
                TDataAdd(ref wkTDataList, strIPKey, strIPAdd);

                // Only the exact string "1" takes the IPv4 path; any other value, including an
                // empty one, takes the IPv6 path.
                if (TDataListRead(wkTDataList, "NE_IP_VERSION").Equals("1"))
                {
                    List<string> wkSaAry = null;
                    // On success, items 0 to 3 of the split list go into the _1 to _4 keys; on
                    // failure, those four keys keep their database values and only an error is
                    // logged.
                    bRet = IsSubStringIPv4(strIPAdd, out wkSaAry);
                    if (bRet)
                    {
                        TDataAdd(ref wkTDataList, "NE_IPV4_SRC_ADDR_1", GetArrayItem(wkSaAry, 0));
                        TDataAdd(ref wkTDataList, "NE_IPV4_SRC_ADDR_2", GetArrayItem(wkSaAry, 1));
                        TDataAdd(ref wkTDataList, "NE_IPV4_SRC_ADDR_3", GetArrayItem(wkSaAry, 2));
                        TDataAdd(ref wkTDataList, "NE_IPV4_SRC_ADDR_4", GetArrayItem(wkSaAry, 3));
                    }
                    else
                    {
                        SSCommon.WriteLog("Error::SSCommon::" + MethodBase.GetCurrentMethod().Name
                            + "::strIPKey:strIPAdd=[" + strIPKey + ":" + strIPAdd + "]");
                    }



                    // bRet ends up as the result of the last IsSubStringIPv4 call made: the
                    // address, then the subnet if given, then the gateway if given.
                    wkSaAry = null;
                    // サブネットマスクが指定されているときのみサブネットマスクを変更する。
                    if (!string.IsNullOrEmpty(strSubNet))
                    {
                        wkSaAry = null;
                        // An empty or null subnet leaves every NE_SUBNET_MASK key at its database
                        // value; a subnet that fails to split is only logged.
                        bRet = IsSubStringIPv4(strSubNet, out wkSaAry);
                        if (bRet)
                        {
                            TDataAdd(ref wkTDataList, "NE_SUBNET_MASK", strSubNet);
                            TDataAdd(ref wkTDataList, "NE_SUBNET_MASK_1", GetArrayItem(wkSaAry, 0));
                            TDataAdd(ref wkTDataList, "NE_SUBNET_MASK_2", GetArrayItem(wkSaAry, 1));
                            TDataAdd(ref wkTDataList, "NE_SUBNET_MASK_3", GetArrayItem(wkSaAry, 2));
                            TDataAdd(ref wkTDataList, "NE_SUBNET_MASK_4", GetArrayItem(wkSaAry, 3));
                        }
                        else
                        {
                            SSCommon.WriteLog("Error::SSCommon::" + MethodBase.GetCurrentMethod().Name
                                + "::strIPKey:strSubNet=[" + strIPKey + ":" + strSubNet + "]");

                        }
                        wkSaAry = null;
                    }

                    // デフォルトゲートウェイが指定されているときのみデフォルトゲートウェイを変更する。
                    if (!string.IsNullOrEmpty(strDefGateWay))
                    {
                        wkSaAry = null;
                        // Unlike the subnet, the gateway keys are written below even when
                        // splitting fails; the failure is only logged.
                        bRet = IsSubStringIPv4(strDefGateWay, out wkSaAry);

                        if (!bRet)
                        {
                            SSCommon.WriteLog("Error::SSCommon::" + MethodBase.GetCurrentMethod().Name
                                + "::strIPKey:strDefGateWay=[" + strIPKey + ":" + strDefGateWay + "]");
                        }

                        bool blnAllZero = true;
                        for (int i = 0; i < wkSaAry.Count; i++)
                        {
                            if (!GetArrayItem(wkSaAry, i).Equals("0"))
                            {
                                blnAllZero = false;
                                break;
                            }
                        }
                        // For an all-zero gateway the whole value and all four items become empty
                        // strings, so the default gateway goes out blank instead of as zeros.
                        if (blnAllZero)
                        {
                            //デフォルト送信の場合はnullで送信する
                            strDefGateWay = string.Empty;

                            for (int i = 0; i < wkSaAry.Count; i++)
                            {
                                wkSaAry[i] = string.Empty;
                            }
                        }

                        // The five gateway keys are written together, so the whole value and its
                        // four items stay consistent with each other.
                        TDataAdd(ref wkTDataList, "NE_IPV4_DEFAULT_GATEWAY", strDefGateWay);
                        TDataAdd(ref wkTDataList, "NE_IPV4_DEFAULT_GATEWAY_1", GetArrayItem(wkSaAry, 0));
                        TDataAdd(ref wkTDataList, "NE_IPV4_DEFAULT_GATEWAY_2", GetArrayItem(wkSaAry, 1));
                        TDataAdd(ref wkTDataList, "NE_IPV4_DEFAULT_GATEWAY_3", GetArrayItem(wkSaAry, 2));
                        TDataAdd(ref wkTDataList, "NE_IPV4_DEFAULT_GATEWAY_4", GetArrayItem(wkSaAry, 3));
                        wkSaAry = null;
                    }


                }
                else
                {
                    // Every group ChangeStringv6 returns must equal "0000" for the gateway to
                    // count as unset; if it returns no groups at all, blnAllZero stays true and
                    // the gateway is blanked.
                    bool blnAllZero = true;
                    foreach (string strZero in ChangeStringv6(strDefGateWay))
                    {
                        if (!strZero.Equals("0000"))
                        {
                            blnAllZero = false;
                            break;
                        }
                    }

                    if (blnAllZero)
                    {
                        //デフォルト送信の場合はnullで送信する
                        strDefGateWay = "";
                    }

                    // In this branch bRet is never assigned, so the method returns false here even
                    // after the write completes.
                    TDataAdd(ref wkTDataList, "NE_IPV6_DEFAULT_GATEWAY", strDefGateWay);
                }

                // ファイル書込
                List<string> writeKeys = new List<string>();
                // BI is included because TBDataList received the new address; with the output flag
                // false, only the table is updated.
                writeKeys.Add("BI");
                writeKeys.Add("NE");
                ReadWriteSettingFile(SqlConn, strTerNum, wkTDataList, TBDataList, writeKeys, false);
            }
            catch (Exception)
            {
                // Rethrows without logging; the ReadWriteSettingFile call has its own logging.
                throw;
            }

            return bRet;
        }

        /// <summary>
        /// TerminalDataList、TerminalBaseDataListを端末データファイルへ書き出す
        /// </summary>
        /// <param name="SqlConn">SqlConnection</param>
        /// <param name="strTerNum">端末番号</param>
        /// <param name="wkTDataList">書き込み内容として反映するTerminalDataList</param>
        /// <param name="wkTBDataList">書き込み内容として反映するTerminalBaseDataList</param>
        /// <param name="strWriteNode">書き込む設定ノード群</param>
        /// <param name="blnOutputFlg">読み込んだファイルを上書き(false)か別名保存(true)</param>
        public static void ReadWriteSettingFile(SQLiteConnection SqlConn, string strTerNum, TerminalDataList wkTDataList, TerminalBaseDataList wkTBDataList,
            List<string> strWriteNode = null, bool blnOutputFlg = false, TerminalBaseDataList TBDataListTemp = null, TerminalDataList TDataListTemp = null, bool isSettingFileDownload = false)
        {
            try
            {
                // A null base list falls back to the stored entry, which throws
                // KeyNotFoundException for an unknown terminal number.
                TerminalBaseDataList TBDataList = wkTBDataList;

                // 引数wkTBDataListがnullの時は、格納中のTerminalBaseDataListを表示する
                if (wkTBDataList == null)
                {
                    TBDataList = MainDataList.TerminalBaseList[strTerNum];
                }

                // A list passed in is used as it is, so the flag changes below also land in the
                // caller's object.
                TerminalDataList wkTDataListTemp = wkTDataList;

                // 引数wkTDataListがnullの時は、格納中のTerminalDataListを表示する
                if (wkTDataList == null)
                {
                    SettingDataInit(ref wkTDataListTemp);
                    IsDBDataAllRead(SqlConn, strTerNum, ref wkTDataListTemp, blnOutputFlg);
                }

                // Both flag updates run before MakeWriteData, so every INSERT it builds carries
                // the updated flag values.
                SetFromSupportSoftAllFlag(ref wkTDataListTemp);

                //その他設定BIのSetFromSupportSoftを固定で1にする
                SetFromSupportSoftBIFlag(ref TBDataList);

                // ファイルパスの取得
                string strDataPath = TBDataListRead(TBDataList, "LoadDirectory");

                // ファイル書込用データ作成、端末データ更新用ＳＱＬ作成
                List<string> ListToBeWritten = new List<string>();
                List<string> ListDeleteSQL = new List<string>();
                List<string> ListInsertSQL = new List<string>();
                // Non-null TBDataListTemp or TDataListTemp limit the output to the keys they
                // contain; isSettingFileDownload is only passed on to the SI helper.
                MakeWriteData(SqlConn, strTerNum, TBDataList, wkTDataListTemp, null, strWriteNode, TBDataListTemp, TDataListTemp, ref ListToBeWritten, ref ListDeleteSQL, ref ListInsertSQL, null, blnOutputFlg, isSettingFileDownload);

                // 端末データテーブル更新
                if (ListDeleteSQL.Count > 0)
                {
                    // DELETE before INSERT for the same reason as in WriteSettingFile: the reverse
                    // order would also remove the new rows.
                    SQLCommon.Transaction(SqlConn, ListDeleteSQL);
                }
                if (ListInsertSQL.Count > 0)
                {
                    SQLCommon.Transaction(SqlConn, ListInsertSQL);
                }

                // Only with the output flag set is the settings file written; otherwise only the
                // table is updated.
                if (blnOutputFlg)
                {
                    // ファイルパスの取得
                    strDataPath = TBDataListRead(TBDataList, "LoadDirectory");

                    // Every "txt" in the full path is replaced, including any in a folder name.
                    // Example: C:\data\n1.txt becomes C:\data\n1.work as the temporary work file.
                    string strFilePath = strDataPath.Replace("txt", "work");
                    Logger.Instance.log_save(strFilePath, ListToBeWritten);

                    // The original file is deleted only after the work file has been written, so a
                    // failure in log_save leaves it unchanged; the work file is then copied into
                    // place and removed.
                    MethodCommon.DeleteFile(strDataPath);

                    MethodCommon.CopyFile(strFilePath, strDataPath);

                    MethodCommon.DeleteFile(strFilePath);
                }

                if (ListToBeWritten != null)
                {
                    ListToBeWritten.Clear();
                    ListToBeWritten = null;
                }
                if (ListDeleteSQL != null)
                {
                    ListDeleteSQL.Clear();
                    ListDeleteSQL = null;
                }
                if (ListInsertSQL != null)
                {
                    ListInsertSQL.Clear();
                    ListInsertSQL = null;
                }
            }
            catch (Exception ex)
            {
                SSCommon.WriteLog("Exception::SSCommon::" + MethodBase.GetCurrentMethod().Name
                    + "::" + ex);
                throw;
            }
        }

        /// <summary>
        /// TerminalDataList、TerminalBaseDataListを端末データファイルへ書き出す
        /// </summary>
        /// <param name="SqlConn">SqlConnection</param>
        /// <param name="strTerNum">端末番号</param>
        /// <param name="wkTDataList">書き込み内容として反映するTerminalDataList</param>
        /// <param name="wkTBDataList">書き込み内容として反映するTerminalBaseDataList</param>
        /// <param name="strWriteNode">書き込む設定ノード群</param>
        /// <param name="aryUpdateKey">更新するキー</param>
        /// <param name="blnOutputFlg">読み込んだファイルを上書き(false)か別名保存(true)</param>
        public static void ReadWriteSettingFile(SQLiteConnection SqlConn, string strTerNum, TerminalDataList wkTDataList, TerminalBaseDataList wkTBDataList,
            List<string> strWriteNode, List<string> aryUpdateKey, bool blnOutputFlg = false)
        {
            // Same flow as the overload above, but with aryUpdateKey limiting which matched keys
            // are written, and with no subset filter lists and no download flag.
            try
            {
                TerminalBaseDataList TBDataList = wkTBDataList;

                // 引数wkTBDataListがnullの時は、格納中のTerminalBaseDataListを表示する
                if (wkTBDataList == null)
                {
                    TBDataList = MainDataList.TerminalBaseList[strTerNum];
                }

                TerminalDataList wkTDataListTemp = wkTDataList;

                // 引数wkTDataListがnullの時は、格納中のTerminalDataListを表示する
                if (wkTDataList == null)
                {
                    // A null terminal list is rebuilt from defaults and then overlaid with the
                    // database values, as in the overload above.
                    SettingDataInit(ref wkTDataListTemp);
                    IsDBDataAllRead(SqlConn, strTerNum, ref wkTDataListTemp, blnOutputFlg);
                }

                SetFromSupportSoftAllFlag(ref wkTDataListTemp);

                //その他設定BIのSetFromSupportSoftを固定で1にする
                SetFromSupportSoftBIFlag(ref TBDataList);

                // ファイル書込用データ作成、端末データ更新用ＳＱＬ作成
                List<string> ListToBeWritten = new List<string>();
                List<string> ListDeleteSQL = new List<string>();
                List<string> ListInsertSQL = new List<string>();
                // Passing aryUpdateKey makes MakeWriteData drop every matched key that is not in
                // that list, from both the lines and the SQL.
                MakeWriteData(SqlConn, strTerNum, TBDataList, wkTDataListTemp, null, strWriteNode, null, null, ref ListToBeWritten, ref ListDeleteSQL, ref ListInsertSQL, aryUpdateKey, blnOutputFlg);

                // 端末データテーブル更新
                if (ListDeleteSQL.Count > 0)
                {
                    SQLCommon.Transaction(SqlConn, ListDeleteSQL);
                }
                if (ListInsertSQL.Count > 0)
                {
                    SQLCommon.Transaction(SqlConn, ListInsertSQL);
                }

                // The file path is read only in this branch and goes through the same work-file,
                // delete, copy and delete sequence as the overload above.
                if (blnOutputFlg)
                {
                    // ファイルパスの取得
                    string strDataPath = TBDataListRead(TBDataList, "LoadDirectory");

                    // Every "txt" in the path becomes "work", as in the other overload.
                    string strFilePath = strDataPath.Replace("txt", "work");
                    Logger.Instance.log_save(strFilePath, ListToBeWritten);

                    MethodCommon.DeleteFile(strDataPath);

                    MethodCommon.CopyFile(strFilePath, strDataPath);

                    MethodCommon.DeleteFile(strFilePath);
                }

                if (ListToBeWritten != null)
                {
                    ListToBeWritten.Clear();
                    ListToBeWritten = null;
                }
                if (ListDeleteSQL != null)
                {
                    ListDeleteSQL.Clear();
                    ListDeleteSQL = null;
                }
                if (ListInsertSQL != null)
                {
                    ListInsertSQL.Clear();
                    ListInsertSQL = null;
                }
            }
            catch (Exception ex)
            {
                SSCommon.WriteLog("Exception::SSCommon::" + MethodBase.GetCurrentMethod().Name
                    + "::" + ex);
                throw;
            }
        }
        #endregion
        
        #region 端末データファイル書き出し用行データ判定作成
        /// <summary>
        /// 端末データファイル書き出し用行データを判定・作成
        /// </summary>
        /// <param name="strChkNode">判定情報に設定されたノード番号</param>
        /// <param name="blnOutputFlg">ファイル出力orDL</param>
        /// <param name="strKey">判定するキー</param>
        /// <param name="strKeyNode">キーリストから発見したノード</param>
        public static bool CheckSettingFileKey(string strChkNode, bool blnOutputFlg, string strKey, ref string strKeyNode)
        {
            // Returns whether strKey belongs to an output node and sets strKeyNode only on
            // success; on failure, strKeyNode keeps whatever value the caller passed in.
            bool bFound = false;

            try
            {
                // With the output flag set, node lists are not needed: a match on the two-letter
                // prefix is enough.
                int i = 0;

                //ファイル出力ならば、出力ファイル用の全キーを対象とする
                if (blnOutputFlg)
                {
                    // Any key whose first two characters equal an entry of KEY_NODE_ALL matches
                    // whatever strChkNode is. Example: "NE_HOST_NAME" returns true with strKeyNode
                    // "NE".
                    for (i = 0; i < SSConst.KEY_NODE_ALL.Count; i++)
                    {
                        // Substring(0, 2) throws ArgumentOutOfRangeException for a key shorter
                        // than two characters; the catch logs it and rethrows.
                        if (strKey.Substring(0, 2) == SSConst.KEY_NODE_ALL[i])
                        {
                            bFound = true;
                            strKeyNode = SSConst.KEY_NODE_ALL[i];
                            return bFound;
                        }
                    }
                }

                // 出力するノードが"BI"の場合
                if (strChkNode == "BI")
                {
                    // キーをチェック
                    for (i = 0; i < SSConst.KEY_DATA_BI.Count; i++)
                    {
                        // Without the output flag, the whole key must exactly equal an entry in
                        // the list for the node named by strChkNode; strChkNode equals at most one
                        // of the node names, so at most one of these blocks runs.
                        if (strKey == SSConst.KEY_DATA_BI[i])
                        {
                            bFound = true;
                            strKeyNode = "BI";
                            return bFound;
                        }
                    }
                }

                // 出力するノードが"NE"の場合
                if (strChkNode == "NE")
                {
                    for (i = 0; i < SSConst.KEY_DATA_NE.Count; i++)
                    {
                        if (strKey == SSConst.KEY_DATA_NE[i])
                        {
                            bFound = true;
                            strKeyNode = "NE";
                            return bFound;
                        }
                    }
                }

                // 出力するノードが"SI"の場合
                if (strChkNode == "SI")
                {
                    for (i = 0; i < SSConst.KEY_DATA_SI.Count; i++)
                    {
                        if (strKey == SSConst.KEY_DATA_SI[i])
                        {
                            bFound = true;
                            strKeyNode = "SI";
                            return bFound;
                        }
                    }
                }

                // 出力するノードが"CU"の場合
                if (strChkNode == "CU")
                {
                    for (i = 0; i < SSConst.KEY_DATA_CU.Count; i++)
                    {
                        if (strKey == SSConst.KEY_DATA_CU[i])
                        {
                            bFound = true;
                            strKeyNode = "CU";
                            return bFound;
                        }
                    }
                }

                // 出力するノードが"CA"の場合
                if (strChkNode == "CA")
                {
                    for (i = 0; i < SSConst.KEY_DATA_CA.Count; i++)
                    {
                        if (strKey == SSConst.KEY_DATA_CA[i])
                        {
                            bFound = true;
                            strKeyNode = "CA";
                            return bFound;
                        }
                    }
                }

                // 出力するノードが"FU"の場合
                if (strChkNode == "FU")
                {
                    for (i = 0; i < SSConst.KEY_DATA_FU.Count; i++)
                    {
                        if (strKey == SSConst.KEY_DATA_FU[i])
                        {
                            bFound = true;
                            strKeyNode = "FU";
                            return bFound;
                        }
                    }
                }

                // 出力するノードが"PA"の場合
                if (strChkNode == "PA")
                {
                    for (i = 0; i < SSConst.KEY_DATA_PA.Count; i++)
                    {
                        if (strKey == SSConst.KEY_DATA_PA[i])
                        {
                            bFound = true;
                            strKeyNode = "PA";
                            return bFound;
                        }
                    }
                }

                // 出力するノードが"TS"の場合
                if (strChkNode == "TS")
                {
                    for (i = 0; i < SSConst.KEY_DATA_TS.Count; i++)
                    {
                        if (strKey == SSConst.KEY_DATA_TS[i])
                        {
                            bFound = true;
                            strKeyNode = "TS";
                            return bFound;
                        }
                    }
                }

                // 出力するノードが"DS"の場合
                if (strChkNode == "DS")
                {
                    for (i = 0; i < SSConst.KEY_DATA_DS.Count; i++)
                    {
                        if (strKey == SSConst.KEY_DATA_DS[i])
                        {
                            bFound = true;
                            strKeyNode = "DS";
                            return bFound;
                        }
                    }
                }

                // 出力するノードが"ME"の場合
                if (strChkNode == "ME")
                {
                    for (i = 0; i < SSConst.KEY_DATA_ME.Count; i++)
                    {
                        if (strKey == SSConst.KEY_DATA_ME[i])
                        {
                            bFound = true;
                            strKeyNode = "ME";
                            return bFound;
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                SSCommon.WriteLog("Exception::SSCommon::" + MethodBase.GetCurrentMethod().Name
                    + "::" + ex);
                throw;
            }

            // Reached only when nothing matched, including when strChkNode is not one of the nine
            // node names.
            return bFound;
        }

        /// <summary>
        /// ファイル書込用データ作成
        /// </summary>
        /// <param name="SqlConn">SqlConnection</param>
        /// <param name="strTerNum">端末番号</param>
        /// <param name="TBDataList">TerminalBaseData用DataList</param>
        /// <param name="TDataList">TerminalData用DataList</param>
        /// <param name="strReades">テンプレートの行データ(nullの場合はテンプレートファイルから読込)</param>
        /// <param name="strWriteNode">書き込むノードリスト</param>
        /// <param name="TBDataListTemp">書込用TerminalBaseData用DataList</param>
        /// <param name="TDataListTemp">書込用TerminalData用DataList</param>
        /// <param name="aryWriteData">書込用データリスト</param>
        /// <param name="ListDeleteSQL">書き込みSQL：DELETE</param>
        /// <param name="ListInsertSQL">書き込みSQL：INSERT</param>
        /// <param name="aryUpdateKey">更新するキー</param>
        /// <param name="blnOutputFlg">ファイル出力orDL</param>
        public static void MakeWriteData(SQLiteConnection SqlConn, string strTerNum, TerminalBaseDataList TBDataList, TerminalDataList TDataList,
            string[] strReades, List<string> strWriteNode, TerminalBaseDataList TBDataListTemp, TerminalDataList TDataListTemp,
            ref List<string> aryWriteData, ref List<string> ListDeleteSQL, ref List<string> ListInsertSQL, List<string> aryUpdateKey, bool blnOutputFlg, bool isSettingFileDownload = false)
        {
            // Takes template lines and writes each matched key's current value through the
            // per-node helpers, and copies every unmatched non-comment line through unchanged.
            // Changed keys also get DELETE statements, which callers must run before the INSERTs
            // that the helpers add.
            try
            {
                //フラグ用
                bool[] bFisrst8 = new bool[8];
                bool[] bFisrst21 = new bool[21];
                bool[] bFisrst23 = new bool[23];
                bool[] bFisrst2 = new bool[2];
                bool[] bFisrst63 = new bool[63];
                // Collects each key written once; it becomes the DELETE list after the loop.
                List<string> changeKeys = new List<string>();

                // A null node list is replaced with every node in KEY_NODE_ALL; an empty list
                // passed by the caller is filled in place, so the caller's list changes too.
                bool blnReadWrite = false;
                if (strWriteNode == null)
                {
                    strWriteNode = new List<string>();
                    blnReadWrite = true;
                }
                else
                {
                    if (strWriteNode.Count == 0)
                    {
                        blnReadWrite = true;
                    }
                }
                if (blnReadWrite)
                {
                    for (int cnt = 0; cnt < SSConst.KEY_NODE_ALL.Count; cnt++)
                    {
                        strWriteNode.Add(SSConst.KEY_NODE_ALL[cnt]);
                    }
                }
                
                string strKey = string.Empty;
                string strVal = string.Empty;
                string strKeyNode = string.Empty;
                bool bFound = false;
                int i = 0;

                // 埋込部品種別の文字列をタグ名に変換
                string strDeviceType = TBDataListRead(TBDataList, "BI_DEVICE_TYPE");
                // The device type from the base data picks the template; DeviceTypes throws
                // KeyNotFoundException for a type it does not hold.
                string strTagName = MainDataList.DeviceTypes[strDeviceType].KeyName;

                // 互換機種の場合は対応テンプレートを設定
                if (Device.CompatibleDevice.ContainsKey(strTagName))
                {
                    // A compatible device maps to another device's template in a single lookup,
                    // with no chaining.
                    strTagName = Device.CompatibleDevice[strTagName];
                }

                // The template file is read under m_lockMakeWriteData, so concurrent calls read
                // templates one at a time; caller-supplied lines skip the read.
                lock (m_lockMakeWriteData)
                {
                    // File.ReadAllLines uses g_FileFormatEncoding, so templates must be stored in
                    // that encoding.
                    if (strReades == null)
                    {
                        string fileName = GetTemplateSettingFile(strTagName);
                        strReades = File.ReadAllLines(fileName, g_FileFormatEncoding);
                    }
                }
                
                // strSQL holds the table name from DBGetTable and is used as the target of every
                // INSERT and DELETE built here.
                string strSQL = DBGetTable(SqlConn, strTerNum);

                // 設定完了フラグを設定
                aryWriteData.Add(CreateFileFormatLine("BI_SET_FROM_SUPPORTSOFT", "1"));
                // The completion flag is always the first output line with value "1", even when
                // aryUpdateKey is given; listing it here makes its old row get deleted too.
                changeKeys.Add("BI_SET_FROM_SUPPORTSOFT");

                // The three-argument CreateFileFormatLine builds the statement for the table named
                // by strSQL, which goes into the insert list.
                ListInsertSQL.Add(CreateFileFormatLine(strSQL, "BI_SET_FROM_SUPPORTSOFT", "1"));

                // The image file names are gathered once per call and passed only to the FU
                // helper.
                Dictionary<string, string> files = GetReceiptImageFileNames(TDataList);

                for (int cnt = 0; cnt < strReades.Length; cnt++)
                {
                    // Blank lines are dropped from the output and never reach Substring(0, 1),
                    // which would throw on an empty string.
                    if (strReades[cnt] == string.Empty)
                    {
                        continue;
                    }

                    // 行データがコメントの場合は出力しない
                    if (!strReades[cnt].Substring(0, 1).Equals("#"))
                    {
                        // The key and value are written into reused variables; on a non-matching
                        // line strKeyNode still holds the node from the last match.
                        SubStringKeyValue(strReades[cnt], ref strKey, ref strVal);

                        bFound = false;

                        // data_check
                        for (i = 0; i < strWriteNode.Count; i++)
                        {
                            // The first node in strWriteNode that accepts the key wins, and the
                            // loop stops there.
                            bFound = CheckSettingFileKey(strWriteNode[i], blnOutputFlg, strKey, ref strKeyNode);

                            // ヒット成功
                            if (bFound)
                            {
                                break;
                            }
                        }

                        // The template's own completion-flag line is skipped whether or not it
                        // matched, because it was already written first with value "1".
                        if (strKey == "BI_SET_FROM_SUPPORTSOFT")
                        {
                            continue;
                        }

                        // This filter uses strKeyNode even when bFound is false, so an unmatched
                        // line can be dropped based on the node of an earlier key.
                        if (strKeyNode == "BI")
                        {
                            if (TBDataListTemp != null && !TBDataListTemp.TerminalData.ContainsKey(strKey))
                            {
                                continue;
                            }
                        }
                        else
                        {
                            if (TDataListTemp != null && !TDataListTemp.TerminalData.ContainsKey(strKey))
                            {
                                continue;
                            }
                        }

                        // A matched key is rebuilt by its node's helper from the current data; the
                        // template's value for it is not written.
                        if (bFound)
                        {
                            // A key outside aryUpdateKey is dropped from both the lines and the
                            // SQL, not copied from the template.
                            if (aryUpdateKey != null && !aryUpdateKey.Contains(strKey))
                            {
                                continue;
                            }
                            // The Contains check stops a key that appears twice in the template
                            // from getting two DELETE statements.
                            if (!changeKeys.Contains(strKey))
                            {
                                changeKeys.Add(strKey);
                            }

                            // Each helper appends the file line and INSERT for strKey; some also
                            // take the connection or terminal number and the flag arrays.
                            switch (strKeyNode)
                            {
                                case "BI":
                                    //BIのデータを取り込み
                                    WriteSettingFileDetailBI(strSQL, ref ListInsertSQL, ref aryWriteData, strKey, TBDataList);
                                    break;
                                case "NE":
                                    //NEのデータを取り込み
                                    WriteSettingFileDetailNE(strSQL, ref ListInsertSQL, ref aryWriteData, strKey, TDataList, TBDataList);
                                    break;
                                case "SI":
                                    //SIのデータを取り込み
                                    WriteSettingFileDetailSI(SqlConn, strTerNum, strSQL, ref ListInsertSQL, ref aryWriteData, strKey, TDataList, TBDataList, bFisrst8, isSettingFileDownload);
                                    break;
                                case "CU":
                                    //CUのデータを取り込み
                                    WriteSettingFileDetailCU(SqlConn, strSQL, ref ListInsertSQL, ref aryWriteData, strKey, TDataList);
                                    break;
                                case "CA":
                                    //CAのデータを取り込み
                                    WriteSettingFileDetailCA(SqlConn, strTerNum, strSQL, ref ListInsertSQL, ref aryWriteData, strKey, TDataList, bFisrst21);
                                    break;
                                case "FU":
                                    //FUのデータを取り込み
                                    WriteSettingFileDetailFU(SqlConn, strTerNum, strSQL, ref ListInsertSQL, ref aryWriteData, strKey, TDataList, TBDataList, bFisrst23, files);
                                    break;
                                case "PA":
                                    //PAのデータを取り込み
                                    WriteSettingFileDetailPA(SqlConn, strSQL, ref ListInsertSQL, ref aryWriteData, strKey, TDataList);
                                    break;
                                case "TS":
                                    //TSのデータを取り込み
                                    WriteSettingFileDetailTS(SqlConn, strSQL, ref ListInsertSQL, ref aryWriteData, strKey, TDataList, TBDataList, bFisrst2);
                                    break;
                                case "DS":
                                    //DSのデータを取り込み
                                    WriteSettingFileDetailDS(SqlConn, strSQL, ref ListInsertSQL, ref aryWriteData, strKey, TDataList, bFisrst63);
                                    break;
                                case "ME":
                                    //MEのデータを取り込み
                                    WriteSettingFileDetailME(strSQL, ref ListInsertSQL, ref aryWriteData, strKey, TDataList);
                                    break;
                                default:
                                    SSCommon.WriteLog("Error::SSCommon::" + MethodBase.GetCurrentMethod().Name
                                        + "::strKeyNode=[" + strKeyNode + "] Nothing");
                                    break;
                            }
                        }
                        else
                        {
                            // Unmatched lines keep their template text. Example: with only BI
                            // selected and the output flag false, an NE line keeps its template
                            // default in the lines.
                            if (aryWriteData != null)
                            {
                                aryWriteData.Add(strReades[cnt]);
                            }
                        }
                    }
                }


                // 端末データテーブル更新（DELETE文）を作成
                for (i = 0; i < changeKeys.Count; i++)
                {
                    // Single quotes in a key are doubled for the SQL literal; for example, a key
                    // O'K becomes 'O''K'. The table name is inserted as it stands.
                    ListDeleteSQL.Add("DELETE FROM " + strSQL + " WHERE KEYNAME='" + changeKeys[i].Replace("'", "''") + "'");
                }

            }
            catch (Exception ex)
            {
                SSCommon.WriteLog("Exception::SSCommon::" + MethodBase.GetCurrentMethod().Name
                    + "::" + ex);
                throw;
            }
        }

        /// <summary>
        /// TerminalDataListから相手端末の着信画像名を取得し、ディクショナリに入れて返す。
        /// キーは画像ファイル名
        /// </summary>
        /// <param name="TDataList">TerminalDataList</param>
        /// <return>リターンディクショナリ</return>
        private static Dictionary<string, string> GetReceiptImageFileNames(TerminalDataList TDataList)
        {
            // The values are always empty strings, so the dictionary works as a set of distinct
            // file names.
            Dictionary<string, string> ret = new Dictionary<string, string>();

            List<string> imageFileDataKeys = new List<string>();
            imageFileDataKeys.Add("FU_RECEIPT_IMAGE1");
            imageFileDataKeys.Add("FU_RECEIPT_IMAGE2");
            imageFileDataKeys.Add("FU_RECEIPT_IMAGE_SPACE");

            // Reads the three receipt-image keys, takes item 0 of each split value, and strips any
            // folder part. Example: C:\img\a.jpg becomes a.jpg.
            foreach (string key in imageFileDataKeys)
            {
                // ファイル名部分のみ取得
                string fileName = Path.GetFileName(GetArrayItem(SubStringData(TDataListRead(TDataList, key)), 0));
                // Keys with an empty or missing file name add nothing.
                if (string.IsNullOrEmpty(fileName))
                {
                    continue;
                }
                // When two keys give the same name, it is kept once, so Add cannot throw on a
                // duplicate.
                if (ret.ContainsKey(fileName))
                {
                    continue;
                }
                ret.Add(fileName, string.Empty);
            }

            // Can be empty when none of the three keys holds a file name.
            return ret;
        }
        #endregion
    }
}
