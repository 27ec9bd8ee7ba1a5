/*
 * Shared helpers for the SSCommon partial class: line-ending trimming, copying one keyed value
 * between terminal data lists, parsing a comma-separated sound list, gzip file round trips,
 * building weekly-schedule column keys, per-terminal lookups and checks, and saving HTTPS
 * certificates from a configuration grid. Most terminal checks read the shared
 * MainDataList.TerminalBaseList keyed by terminal number, some also read the SQLite database, and
 * IsSaveCertificate uses the global g_EditFlag. Failure handling differs by method: some log and
 * rethrow, some report through MessageError and return a default, and DeCompressFile logs and
 * returns false.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices.ComTypes;
using System.Security.Principal;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using SupportTool.Controls;
using SupportTool.Sql;
using SupportTool.ConfigFiles;

namespace SupportTool.Commons
{
    public static partial class SSCommon
    {
        #region 共通関数

        /// <summary>
        /// Removes trailing '\n' characters first, then trailing '\r'. So "abc\r\n" becomes "abc",
        /// but "abc\n\r" becomes "abc\n" because the '\n' is not at the end during the first trim.
        /// A null argument throws on TrimEnd, and that exception is logged and rethrown.
        /// </summary>
        public static string RemoveEndLineFeed(string strOrgData)
        {
            string strRemoveData = strOrgData;
            try
            {
                strRemoveData = strRemoveData.TrimEnd('\n');
                strRemoveData = strRemoveData.TrimEnd('\r');
            }
            catch (Exception ex)
            {
                WriteLog("Exception::" + nameof(SSCommon) + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::" + ex);
                throw;
            }
            return strRemoveData;
        }

        /// <summary>
        /// 端末別データ編集
        /// </summary>
        /// <param name="oldTDataList"></param>
        /// <param name="newTDataList"></param>
        /// <param name="strTKey"></param>
        public static void TDataListReplace(ref TerminalDataList oldTDataList, TerminalDataList newTDataList, string strTKey)
        {
            try
            {
                string strWriteData = TDataListRead(newTDataList, strTKey);
                TDataListWrite(ref oldTDataList, strTKey, strWriteData);
            }
            catch { throw; }
        }

        /// <summary>
        /// Same read-then-write copy of one key as TDataListReplace, applied to
        /// TerminalBaseDataList instead.
        /// </summary>
        public static void TBDataListReplace(ref TerminalBaseDataList oldTBDataList, TerminalBaseDataList newTBDataList, string strTKey)
        {
            try
            {
                string strWriteData = TBDataListRead(newTBDataList, strTKey);
                TBDataListWrite(ref oldTBDataList, strTKey, strWriteData);
            }
            catch { throw; }
        }

        //MessageIndex定義.csvの読み込み
        public static bool ReadSoundList(string strFile, ref List<SoundList> retSList)
        {
            int i = 0;
            bool bolRet = false;
            string[] strBuf = null;
            string[] strSize = null;
            try
            {
                // File.ReadLines streams one line at a time instead of loading the whole file.
                foreach (string strData in File.ReadLines(strFile))    //.使用しないと、全てを行分割して配列に入れるので、メモリを無駄に多くつかう
                {
                    strBuf = strData.Split(',');
                    if (strBuf.Length == 3)  //ファイルの形式と一致しているか
                    {
                        // i counts only the accepted lines, so it always points at the entry just
                        // added when the list starts empty.
                        retSList.Add(new SoundList());
                        retSList[i].m_no = TryParseInt32(strBuf[0]);
                        retSList[i].m_fname = strBuf[1];
                        // The size text is split on '.', and any text after a second dot is
                        // ignored.
                        strSize = strBuf[2].Split('.');
                        if (strSize.Length == 1)   //ファイルの形式と一致しているか
                        {
                            retSList[i].m_size = TryParseInt64(strSize[0]);
                        }
                        else
                        {
                            // The fraction is padded to three digits and joined to the integer
                            // part: "12.3" gives "12300", "12.34" gives "12340", "12.345" gives
                            // "12345". Longer fractions are joined unpadded. A value with no dot,
                            // such as "12", stays 12 without scaling.
                            if (strSize[1].Length == 1)
                            {
                                retSList[i].m_size = TryParseInt64(strSize[0] + strSize[1] + "00");
                            }
                            else if (strSize[1].Length == 2)
                            {
                                retSList[i].m_size = TryParseInt64(strSize[0] + strSize[1] + "0");
                            }
                            else
                            {
                                retSList[i].m_size = TryParseInt64(strSize[0] + strSize[1]);
                            }
                        }
                        i += 1;
                    }
                }
                MethodCommon.DeleteFile(strFile);
                bolRet = true;
            }
            catch (Exception)
            {
                throw;
            }
            return bolRet;
        }

        /// <summary>
        /// Returns true only when the file exists and its length, integer-divided by 102 and then
        /// multiplied by 100, equals lFileSize. For example, lengths 10200 through 10301 all give
        /// 10000. Because of the integer division, a range of lengths matches one value.
        /// </summary>
        public static bool IsSameFileExist(string strDir, string strFName, long lFileSize)
        {
            bool bolRet = false;
            try
            {
                FileInfo fileInfo = new FileInfo(strDir + "\\" + strFName);
                if (fileInfo.Exists && ((fileInfo.Length / 102) * 100) == lFileSize)
                {
                    bolRet = true;
                }
            }
            catch (Exception)
            {
                throw;
            }
            return bolRet;
        }

        // 圧縮/解凍ファイル名取得
        public static void GetCompFileName(string localFilePathName, out string CompFilePathName)
        {
            try
            {
                CompFilePathName = localFilePathName + ".gz";
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Drops the last three characters without checking that they are ".gz", e.g. "a.txt.gz"
        /// gives "a.txt". An input shorter than three characters throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public static void GetDeCompFileName(string CompFilePathName, out string localFilePathName)
        {
            try
            {
                localFilePathName = CompFilePathName.Remove((CompFilePathName.Length - ".gz".Length), ".gz".Length);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Gzips the file into the path from GetCompFileName and returns that path through the ref
        /// parameter. Hidden files and files whose extension is exactly ".gz" are not compressed,
        /// and CompFilePathName then keeps the caller's value. The extension test is
        /// case-sensitive, so ".GZ" files are compressed.
        /// </summary>
        public static void CompressFile(string localFilePathName, ref string CompFilePathName)
        {
            try
            {
                FileInfo fileToBeCompressed = new FileInfo(localFilePathName);
                // The source is opened before the hidden and extension checks, so a missing or
                // locked file throws even when it would be skipped.
                using (FileStream originalFileStream = fileToBeCompressed.OpenRead())
                {
                    if (((File.GetAttributes(fileToBeCompressed.FullName) & FileAttributes.Hidden) != FileAttributes.Hidden) & (fileToBeCompressed.Extension != ".gz"))
                    {
                        GetCompFileName(fileToBeCompressed.FullName, out CompFilePathName);
                        // File.Create overwrites any existing .gz file of the same name.
                        using (FileStream compressedFileStream = File.Create(CompFilePathName))
                        {
                            // The GZipStream is disposed before the output FileStream, so the gzip
                            // trailer is written before the file is closed.
                            using (GZipStream compressionStream = new GZipStream(compressedFileStream, CompressionMode.Compress))
                            {
                                originalFileStream.CopyTo(compressionStream);
                            }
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
        /// Decompresses a gzip file into localFilePathName and returns true only when the copy
        /// finishes. It returns false when cancellation was requested, when the file is missing or
        /// empty, or when any exception occurs. Exceptions are logged here, not rethrown.
        /// </summary>
        public static bool DeCompressFile(string UnCompFilePathName, string localFilePathName)
        {
            bool retBool = false;
            try
            {
                // g_isProcessCancel is checked only once, before any file work. Setting it during
                // the copy does not stop that copy.
                if (g_isProcessCancel) { return retBool; }
                FileInfo fileToBeDecompressed = new FileInfo(UnCompFilePathName);
                if (!fileToBeDecompressed.Exists || fileToBeDecompressed.Length <= 0)
                {
                    WriteLog("Error::" + nameof(SSCommon) + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::" + "UnCompFilePathName=[" + UnCompFilePathName + "] " +
                             "Exists=[" + fileToBeDecompressed.Exists.ToString() + "] Length=[" + fileToBeDecompressed.Length + "]");
                    return retBool;
                }
                using (FileStream originalFileStream = fileToBeDecompressed.OpenRead())
                {
                    // The output file is created, overwriting any existing file, before any
                    // compressed data is read.
                    using (FileStream decompressedFileStream = File.Create(localFilePathName))
                    {
                        using (GZipStream decompressionStream = new GZipStream(originalFileStream, CompressionMode.Decompress))
                        {
                            decompressionStream.CopyTo(decompressedFileStream);
                            retBool = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                WriteLog("Exception::" + nameof(SSCommon) + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::" + ex);
            }
            return retBool;
        }

        //予約対象端末リスト作成(曜日対象端末リスト設定画面)
        //  引数：                                  
        //   intWeek          ... int型 .          
        //   ref aryColKey    ... string配列型参照渡.
        public static void MakeScheduleDstNodeList(int intWeek, int intPos, ref List<string> aryColKey)
        {
            try
            {
                // The digit count from argument 12 pads intPos, and the digit count from argument
                // 10 pads the node index.
                int iMaxNodeNoDigit = GetMaximumNumberOfDisplayDigits(12);
                int iMaxNodeNoPosDigit = GetMaximumNumberOfDisplayDigits(10);
                string sPosHead = "_" + ZeroFillFormat(intPos, iMaxNodeNoDigit);
                string strBuf = string.Empty;

                string strCtrlID = string.Empty;
                switch (intWeek)
                {
                    case (int)(DayOfWeek.Sunday):
                        strCtrlID = "TS_WEEKLY_SCHED_TRANSFER_SUN";
                        break;
                    case (int)(DayOfWeek.Monday):
                        strCtrlID = "TS_WEEKLY_SCHED_TRANSFER_MON";
                        break;
                    case (int)(DayOfWeek.Tuesday):
                        strCtrlID = "TS_WEEKLY_SCHED_TRANSFER_TUE";
                        break;
                    case (int)(DayOfWeek.Wednesday):
                        strCtrlID = "TS_WEEKLY_SCHED_TRANSFER_WED";
                        break;
                    case (int)(DayOfWeek.Thursday):
                        strCtrlID = "TS_WEEKLY_SCHED_TRANSFER_THR";
                        break;
                    case (int)(DayOfWeek.Friday):
                        strCtrlID = "TS_WEEKLY_SCHED_TRANSFER_FRI";
                        break;
                    case (int)(DayOfWeek.Saturday):
                        strCtrlID = "TS_WEEKLY_SCHED_TRANSFER_SAT";
                        break;
                    default:
                        return;
                }

                // Each key is the weekday prefix, "_DST_NODE_NO", the padded node index 1 to 10,
                // then "_" and the padded position. For example, with 2-digit and 3-digit padding,
                // Monday, position 5 and node 1 give
                // TS_WEEKLY_SCHED_TRANSFER_MON_DST_NODE_NO01_005.
                for (int iNodeNo = 1; iNodeNo <= 10; iNodeNo++)
                {
                    strBuf = strCtrlID + "_DST_NODE_NO" + ZeroFillFormat(iNodeNo, iMaxNodeNoPosDigit) + sPosHead;
                    aryColKey.Add(strBuf);
                }
            }
            catch (Exception ex)
            {
                MessageError(nameof(SSCommon), System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
                throw;
            }
        }

        /// <summary>
        /// Returns an empty string if the terminal is not in TerminalBaseList or if an exception
        /// occurs; exceptions are reported through MessageError.
        /// </summary>
        public static string GetUnlockKey(SQLiteConnection SqlConn, string strTermNo)
        {
            string strReturn = string.Empty;
            try
            {
                if (MainDataList.TerminalBaseList.ContainsKey(strTermNo))
                {
                    TerminalBaseDataList TBDataList = MainDataList.TerminalBaseList[strTermNo];
                    string strUnlockKey = string.Empty;
                    if (ChkReleaseType(TBDataList) == "NewIX")
                    {
                        // For the "NewIX" release type the key is read from the
                        // CU_CONTACT_OUTPUT_1_UNLOCK_KEY setting of the terminal.
                        strUnlockKey = DBDataRead(SqlConn, strTermNo, "CU_CONTACT_OUTPUT_1_UNLOCK_KEY");
                        if (ChkReleaseType(TBDataList) == "IX")
                        {
                            // IXの場合はキーの先頭4字を除いた文字列をループ用のキーとする
                            strReturn = StringCut(4, strReturn);
                        }
                        else
                        {
                            strReturn = strUnlockKey;
                        }
                    }
                    else
                    {
                        // Every other release type reads FU_UNLOCK_KEY and returns it as is.
                        strUnlockKey = DBDataRead(SqlConn, strTermNo, "FU_UNLOCK_KEY");
                        strReturn = strUnlockKey;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageError(nameof(SSCommon), System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
            return strReturn;
        }

        /// <summary>
        /// 登録可能な同名端末数を取得
        /// </summary>
        /// <param name="strDeviceTypeName"></param>
        /// <returns></returns>
        public static int GetNumberOfTerms(string strDeviceTypeName)
        {
            int count = 0;
            try
            {
                string TermDeviceType = GetKeyNo(strDeviceTypeName);

                foreach (string strKey in MainDataList.TerminalBaseList.Keys)
                {
                    string nowDeviceType = TBDataListRead(MainDataList.TerminalBaseList[strKey], "BI_DEVICE_TYPE");
                    if (nowDeviceType == TermDeviceType)
                    {
                        count++;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageError(nameof(SSCommon), System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
            return count;
        }

        /// <summary>
        /// 端末登録時に呼び出しコード再振り
        /// </summary>
        public static void RefreshConsNumber()
        {
            try
            {
                List<string> keyList = new List<string>();
                int newNumber = 1;

                foreach (string strKey in MainDataList.TerminalBaseList.Keys)
                {
                    if (!keyList.Contains(strKey))
                    {
                        keyList.Add(strKey);
                    }
                }

                if (keyList.Count != 0)
                {
                    // The default string sort compares text, not numbers, so "10" comes before "2"
                    // and gets the lower number.
                    keyList.Sort();

                    for (int i = 0; i < keyList.Count; i++)
                    {
                        if (MainDataList.TerminalBaseList.ContainsKey(keyList[i]))
                        {
                            MainDataList.TerminalBaseList[keyList[i]].TerminalData["CONS_NUMBER"] = TryParseString(newNumber);
                            newNumber++;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageError(nameof(SSCommon), System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// 成功した場合、"0"を返す。 失敗した場合、マイナスの数値を返す。
        /// </summary>
        public static int CheckIDPassConsistency(ErrChkCommon errCommon, string strTermNo)
        {
            int iRet = -2;
            try
            {
                if (!MainDataList.TerminalBaseList.ContainsKey(strTermNo))
                {
                    iRet = -1;
                    return iRet;
                }

                TerminalBaseDataList dlistTBase = MainDataList.TerminalBaseList[strTermNo];
                string strAdminID = TBDataListRead(dlistTBase, "BI_ADMIN_ID");      //管理者ID

                // チェックなしならエラーなし
                if (SSConst.DefaultAdminID.Equals(strAdminID))
                {
                    return iRet;
                }

                // ルール外ならエラーなし
                if (SSConst.NGID.Equals(strAdminID.ToLower()))
                {
                    return iRet;
                }

                string errCode = string.Empty;

                // 入力値正当性チェック
                if (!errCommon.IsNotErrInputData("BI_ADMIN_ID", strAdminID, null, ref errCode, false))
                {
                    return iRet;
                }

                string strAdminPASS = TBDataListRead(dlistTBase, "BI_ADMIN_PASS");  //管理者パスワード

                // 該当しない場合はエラーなし
                if (SSConst.DefaultAdminPASS.Equals(strAdminPASS))
                {
                    return iRet;
                }

                // 入力値正当性チェック
                if (!errCommon.IsNotErrInputData("BI_ADMIN_PASS", strAdminPASS, null, ref errCode, false))
                {
                    return iRet;
                }

                string strUserID = TBDataListRead(dlistTBase, "BI_USER_ID");        //ユーザID

                // チェックなしならエラーなし
                if (SSConst.NGID.Equals(strUserID.ToLower()))
                {
                    return iRet;
                }

                // 管理者とユーザIDが同じならエラーなし
                if (strAdminID.Equals(strUserID))
                {
                    return iRet;
                }

                // 入力値正当性チェック
                if (!errCommon.IsNotErrInputData("BI_USER_ID", strUserID, null, ref errCode, false))
                {
                    return iRet;
                }

                string strUserPass = TBDataListRead(dlistTBase, "BI_USER_PASS");    //ユーザパスワード

                // 片方だけに入力がある場合はエラー
                if (string.IsNullOrEmpty(strUserID) != string.IsNullOrEmpty(strUserPass))
                {
                    return iRet;
                }

                // 入力値正当性チェック
                if (!errCommon.IsNotErrInputData("BI_USER_PASS", strUserPass, null, ref errCode, false))
                {
                    return iRet;
                }

                string strONVIFID = TBDataListRead(dlistTBase, "BI_ONVIF_ID");        //ONVIF ID

                // 入力値正当性チェック
                if (!errCommon.IsNotErrInputData("BI_ONVIF_ID", strONVIFID, null, ref errCode, false))
                {
                    return iRet;
                }

                string strONVIFPass = TBDataListRead(dlistTBase, "BI_ONVIF_PASS");    //ONVIF Pass

                // 片方だけに入力がある場合はエラー
                if (string.IsNullOrEmpty(strONVIFID) != string.IsNullOrEmpty(strONVIFPass))
                {
                    return iRet;
                }

                // 入力値正当性チェック
                if (!errCommon.IsNotErrInputData("BI_ONVIF_PASS", strONVIFPass, null, ref errCode, false))
                {
                    return iRet;
                }

                string strRTSPID = TBDataListRead(dlistTBase, "BI_RTSP_ID");        //RTSP ID

                // 入力値正当性チェック
                if (!errCommon.IsNotErrInputData("BI_RTSP_ID", strRTSPID, null, ref errCode, false))
                {
                    return iRet;
                }

                string strRTSPPass = TBDataListRead(dlistTBase, "BI_RTSP_PASS");    //RTSP Pass

                // 片方だけに入力がある場合はエラー
                if (string.IsNullOrEmpty(strRTSPID) != string.IsNullOrEmpty(strRTSPPass))
                {
                    return iRet;
                }

                // 入力値正当性チェック
                if (!errCommon.IsNotErrInputData("BI_RTSP_PASS", strRTSPPass, null, ref errCode, false))
                {
                    return iRet;
                }

                // ONVIFに入力がある場合、RTSPにも入力があることをチェック
                if (!string.IsNullOrEmpty(strONVIFID) || !string.IsNullOrEmpty(strONVIFPass))
                {
                    if (string.IsNullOrEmpty(strRTSPID) || string.IsNullOrEmpty(strRTSPPass))
                    {
                        return iRet;
                    }
                }

                iRet = 0;
            }
            catch (Exception ex)
            {
                WriteLog("Exception::" + nameof(SSCommon) + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::" + ex);
                throw;
            }
            return iRet;
        }

        /// <summary>
        /// Returns true when the terminal is unknown or when strInputData equals the first item of
        /// any SI_CALL_GROUP_INFO row in the terminal's table. Otherwise it returns false and sets
        /// strMsg with strGroupName placed into the message. If an exception occurs, bolRes stays
        /// true.
        /// </summary>
        public static bool CheckInputGroupData(SQLiteConnection SqlConn, string strTermNo, string strInputData, string strGroupName, ref string strMsg)
        {
            bool bolRes = true;
            try
            {
                if (MainDataList.TerminalBaseList.ContainsKey(strTermNo))
                {
                    string strTable = DBGetTable(SqlConn, strTermNo);

					//グループ通知先情報取得
					string strSQLCmd = "SELECT VALUE FROM " + strTable + " WHERE KEYNAME='SI_CALL_GROUP_INFO'";
					List<string> liGrInfo = SQLCommon.ListSingleRead(SqlConn, strSQLCmd);
					bool isMatch = false;
					for (int i = 0; i < liGrInfo.Count; i++)
					{
						// Each stored row is split by SubStringData, and only its first item is
						// compared, as exact, case-sensitive text.
						if (GetArrayItem(SubStringData(liGrInfo[i]), 0) == strInputData)
						{
							isMatch = true;
							break;
						}
					}
					if (!isMatch)
					{
						bolRes = false;
						strMsg = MessageCommon.MsgComNotRegisteredInputNo.Replace("[ReplaceString]", strGroupName);
					}
				}
            }
            catch (Exception ex)
            {
                MessageError(nameof(SSCommon), System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
            return bolRes;
        }

        /// <summary>
        /// Returns true if the first item of any network camera address book entry of the terminal
        /// equals strInputData. It returns false when there is no match, the book is empty, or an
        /// exception occurs.
        /// </summary>
        public static bool CheckInputNwCameraData(SQLiteConnection SqlConn, string strTermNo, string strInputData)
        {
            bool bolRes = false;
            try
            {
                // ネットワークカメラ用アドレスの名称と一致するかをチェック
                Dictionary<int, List<string>> dicNWCaAddData = new Dictionary<int, List<string>>();
                DBNwCameraAddressBookDataRead(SqlConn, strTermNo, ref dicNWCaAddData);
                foreach (int iCamNo in dicNWCaAddData.Keys)
                {
                    if (GetArrayItem(dicNWCaAddData[iCamNo], 0) == strInputData)
                    {
                        bolRes = true;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageError(nameof(SSCommon), System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }

            return bolRes;
        }

        /// <summary>
        /// グリッドの行位置を端末情報リストで保持している端末番号に合わせる
        /// </summary>
        /// <param name="grid"></param>
        public static void SetRowGridCursor(SupportTool.Controls.BaseGrid grid)
        {
            try
            {
                // Scans the data rows after the fixed rows and selects the first whose column 1
                // matches g_TerminalNumber. With no match, the selection stays unchanged.
                for (int i = grid.Rows.Fixed; i < grid.Rows.Count; i++)
                {
                    if (g_TerminalNumber == TryParseString(grid.GetData(i, 1)))
                    {
                        grid.Select(i, 1, true);
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageError(nameof(SSCommon), System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// Saves certificate changes only if RegistCertificatePreCheck passes; otherwise it returns
        /// false with the message from that check. For each row it copies, keeps or deletes the CA
        /// and server certificate files. It then rewrites the settings file as node number mapped
        /// to [CA name, server name], resets the certificate cell colours and delete flags, and
        /// clears g_EditFlag.
        /// </summary>
        public static bool IsSaveCertificate(SystemConfigGrid grid, ref string rstrMsg)
        {
            bool isSaveState = false;
            try
            {
                // 証明書チェック
                if (RegistCertificatePreCheck(grid, ref rstrMsg))
                {
                    // 証明書のファイル名一覧を取得
                    Dictionary<string, List<string>> certificateDictionary = new Dictionary<string, List<string>>();
                    // The dictionary holds the previously saved names for each node: index 0 is
                    // the CA file and index 1 is the server file.
                    isSaveState = ReadCertificateSettingFile(ref certificateDictionary);

                    // 証明書コピー
                    int iStartRow = grid.Rows.Fixed + grid.Rows.Frozen; // 先頭行
                    string strNodeNo = string.Empty;
                    bool isDel = false;
                    string strOldCertificateName = string.Empty;
                    string strNewFile = string.Empty;
                    string strOldFileName = string.Empty;
                    string strBuf = string.Empty;
                    for (int i = iStartRow; i < grid.Rows.Count; i++)
                    {
                        strNodeNo = TryParseString(grid.GetData(i, "BI_NODE_NO"));

                        List<string> lBuf = new List<string>();

                        // CA
                        isDel = TryParseBoolean(grid.GetData(i, "FU_HTTPS_CA_CERTIFICATE_DELFLG"));
                        strOldCertificateName = TryParseString(grid.GetData(i, "FU_HTTPS_CA_CERTIFICATE_NAME"));
                        strNewFile = TryParseString(grid.GetData(i, "FU_HTTPS_CA_CERTIFICATE_FILE"));

                        // フォルダ パス空白 証明書名あり
                        if (string.IsNullOrEmpty(strNewFile) && !isDel)
                        {
                            if (string.IsNullOrEmpty(strOldCertificateName) == false)
                            {
                                lBuf.Add(strOldCertificateName);
                            }
                        }
                        else
                        {
                            if (isDel == false)
                            {
                                // 設定ファイルに登録済みの場合
                                if (certificateDictionary.Count > 0 && certificateDictionary.ContainsKey(strNodeNo))
                                {
                                    // Before a new CA file is copied, the file recorded at index 0
                                    // for this node is deleted.
                                    strOldFileName = GetArrayItem(certificateDictionary[strNodeNo], 0);
                                    // 旧ファイルが存在すれば削除
                                    if (string.IsNullOrEmpty(strOldFileName) == false)
                                    {
                                        DeleteCertificateFile(strNodeNo, strOldFileName);
                                    }
                                }

                                strBuf = CopyCertificateFile(strNodeNo, strNewFile);
                                lBuf.Add(Path.GetFileName(strBuf));
                                grid.SetData(i, "FU_HTTPS_CA_CERTIFICATE_NAME", Path.GetFileName(strBuf));
                                grid.SetData(i, "FU_HTTPS_CA_CERTIFICATE_FILE", strBuf);
                            }
                            else
                            {
                                // 削除の場合、前のファイルと名前が違っていることを確認
                                if (string.IsNullOrEmpty(strOldCertificateName) == false && TryParseString(grid.GetData(i, "FU_HTTPS_SERVER_CERTIFICATE_NAME")).ToUpper() != strOldCertificateName.ToUpper())
                                {
                                    DeleteCertificateFile(strNodeNo, strOldCertificateName);
                                }
                                grid.SetData(i, "FU_HTTPS_CA_CERTIFICATE_NAME", string.Empty);
                            }
                            grid.SetData(i, "FU_HTTPS_CA_CERTIFICATE_FILE", string.Empty);
                        }

                        // Server
                        isDel = TryParseBoolean(grid.GetData(i, "FU_HTTPS_SERVER_CERTIFICATE_DELFLG"));
                        strOldCertificateName = TryParseString(grid.GetData(i, "FU_HTTPS_SERVER_CERTIFICATE_NAME"));
                        strNewFile = TryParseString(grid.GetData(i, "FU_HTTPS_SERVER_CERTIFICATE_FILE"));

                        // フォルダ パス空白 証明書名あり
                        if (string.IsNullOrEmpty(strNewFile) && !isDel)
                        {
                            if (string.IsNullOrEmpty(strOldCertificateName) == false)
                            {
                                // CAが空ならサーバー証明書の位置を調整
                                if (lBuf.Count == 0)
                                {
                                    lBuf.Add(string.Empty);
                                }
                                lBuf.Add(strOldCertificateName);
                            }
                        }
                        else
                        {
                            if (isDel == false)
                            {
                                // 設定ファイルに登録済みの場合
                                if (certificateDictionary.Count > 0 && certificateDictionary.ContainsKey(strNodeNo))
                                {
                                    // Before a new server file is copied, the file recorded at
                                    // index 1 for this node is deleted.
                                    strOldFileName = GetArrayItem(certificateDictionary[strNodeNo], 1);
                                    // 旧ファイルが存在すれば削除
                                    if (string.IsNullOrEmpty(strOldFileName) == false)
                                    {
                                        DeleteCertificateFile(strNodeNo, strOldFileName);
                                    }
                                }

                                strBuf = CopyCertificateFile(strNodeNo, strNewFile);

                                // CAが空ならサーバー証明書の位置を調整
                                if (lBuf.Count == 0)
                                {
                                    lBuf.Add(string.Empty);
                                }
                                lBuf.Add(Path.GetFileName(strBuf));
                                grid.SetData(i, "FU_HTTPS_SERVER_CERTIFICATE_NAME", Path.GetFileName(strBuf));
                                grid.SetData(i, "FU_HTTPS_SERVER_CERTIFICATE_FILE", strBuf);
                            }
                            else
                            {
                                // 削除の場合、旧ファイルがあったら消す
                                if (string.IsNullOrEmpty(strOldCertificateName) == false)
                                {
                                    DeleteCertificateFile(strNodeNo, strOldCertificateName);
                                }
                                grid.SetData(i, "FU_HTTPS_SERVER_CERTIFICATE_NAME", string.Empty);
                            }
                            grid.SetData(i, "FU_HTTPS_SERVER_CERTIFICATE_FILE", string.Empty);
                        }

                        // The node's old entry is replaced. A node with neither certificate is
                        // left out of the file that is written.
                        if (certificateDictionary.ContainsKey(strNodeNo))
                        {
                            certificateDictionary.Remove(strNodeNo);
                        }

                        if (lBuf.Count != 0)
                        {
                            certificateDictionary.Add(strNodeNo, lBuf);
                        }
                    }

                    // 証明書設定ファイル格納
                    WriteCertificateSettingFile(certificateDictionary);

                    // 証明書グレーアウト処理
                    for (int i = grid.Rows.Fixed; i < grid.Rows.Count; i++)
                    {
                        // CA
                        int iCAStartIndex = grid.Cols["FU_HTTPS_CA_CERTIFICATE_NAME"].Index;
                        int iCAEndIndex = grid.Cols["FU_HTTPS_CA_CERTIFICATE_FILE"].Index;
                        grid.GetCellRange(i, iCAStartIndex, i, iCAEndIndex).StyleNew.BackColor = SSConst.m_TitleGridColor;

                        iCAStartIndex = grid.Cols["FU_HTTPS_CA_CERTIFICATE_BTN"].Index;
                        iCAEndIndex = grid.Cols["FU_HTTPS_CA_CERTIFICATE_DELFLG"].Index;
                        grid.GetCellRange(i, iCAStartIndex, i, iCAEndIndex).StyleNew.BackColor = SSConst.m_ColorEditable;
                        grid.SetData(i, "FU_HTTPS_CA_CERTIFICATE_DELFLG", false);

                        // Server
                        int iSVStartIndex = grid.Cols["FU_HTTPS_SERVER_CERTIFICATE_NAME"].Index;
                        int iSVEndIndex = grid.Cols["FU_HTTPS_SERVER_CERTIFICATE_FILE"].Index;
                        grid.GetCellRange(i, iSVStartIndex, i, iSVEndIndex).StyleNew.BackColor = SSConst.m_TitleGridColor;

                        iSVStartIndex = grid.Cols["FU_HTTPS_SERVER_CERTIFICATE_BTN"].Index;
                        iSVEndIndex = grid.Cols["FU_HTTPS_SERVER_CERTIFICATE_DELFLG"].Index;
                        grid.GetCellRange(i, iSVStartIndex, i, iSVEndIndex).StyleNew.BackColor = SSConst.m_ColorEditable;
                        grid.SetData(i, "FU_HTTPS_SERVER_CERTIFICATE_DELFLG", false);
                    }

                    // Selection moves to the first non-frozen cell, and isSaveState is set true
                    // only after the whole save has run.
                    grid.Select(grid.Rows.Frozen, grid.Cols.Frozen, true);
                    
                    grid.Refresh();
                    isSaveState = true;

                    g_EditFlag = false;
                }
            }
            catch (Exception)
            {
                throw;
            }
            return isSaveState;
        }

        #endregion
    }
}
