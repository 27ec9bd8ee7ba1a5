/*
 * Handles one terminal at a time in two directions. ImageFileUploadOneBase collects up to three
 * receipt image slots from the terminal's settings and uploads their files by FTP. It then sends
 * the terminal one TCP message per slot and deletes local PNG files that are marked for removal or
 * that no slot names. FileDownloadOneBase imports a settings file that has already been placed at
 * a temp path. Through IsConsistency it reads the file twice: first into scratch lists for
 * validation, then into the caller's lists. It then saves the file and updates the shared lists in
 * MainDataList together with the text files under CommonData, the sound files and the camera
 * lists. IsConsistency must succeed before anything is saved or the temp file is deleted.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Linq;
using System.Windows.Forms;
using System.Reflection;
using System.Management;

namespace SupportTool.Commons
{
    /// <summary>
    /// 共通メソッドクラスです。
    /// </summary>
    public partial class MethodCommon
    {
        // --------------------------------------------------------------
        /// <summary>画像ファイルの配信処理を、一台分行います。</summary>
        /// <param name="TDataList"> 端末情報(参照渡し) </param>
        /// <param name="strNumber"> 端末番号 </param>
        /// <param name="strUser"> ユーザー名 </param>
        /// <param name="strPw"> パスワード </param>
        /// <param name="strHost"> ホスト名 </param>
        /// <param name="strIPadd"> IPアドレス </param>
        /// <param name="iThreadMax"> スレッド最大数 </param>
        /// <param name="isNoPrivateKeyFileError">秘密鍵ファイルの存在有無が格納されます(参照渡し)</param>
        /// <returns> 処理の結果 ( true:成功 / false:失敗 ) </returns>
        /// <remarks></remarks>
        // --------------------------------------------------------------
        public static bool ImageFileUploadOneBase(ref SupportTool.ConfigFiles.TerminalDataList TDataList, string strNumber, string strUser, string strPw, string strHost, string strIPadd, int iThreadMax, ref bool isNoPrivateKeyFileError)
        {
            // Stays false on every early return. It becomes true only after the upload, the
            // messages and the cleanup have all finished.
            bool blnResult = false;
            try
            {
                var objFTPCmn = new SupportTool.Transmissions.FTPCommon();
                var objNWCmn = new SupportTool.Transmissions.NetworkCommon();
                FileData strData;
                var strName = string.Empty;
                var strDelFlg = string.Empty;
                // Each terminal's images live in Setting\<terminal number>. The upload, the
                // existence checks and the cleanup below all use that folder.
                var strSettingDir = SSCommon.g_LoadSystemDirectry + "\\Setting";
                ConfigFiles.TerminalBaseDataList TBDataList = null;
                // Slot keys 1, 2 and 4 stand for the first image, the second image and the space
                // image. Each key is passed to CreatePngUpdateMsg as the slot identifier.
                var arrData = new Dictionary<short, FileData>();

                // The setting value becomes a list whose first item is the file name and whose
                // optional second item is the division flag. An empty name means the slot is
                // unused and is skipped.
                List<string> strImgFiles = SSCommon.SubStringData(SSCommon.TDataListRead(TDataList, "FU_RECEIPT_IMAGE1"));
                strName = SSCommon.GetArrayItem(strImgFiles, 0);
                if (!string.IsNullOrEmpty(strName))
                {
                    // For example, a value that yields two items takes its flag from the second
                    // item. A value that yields one item takes its flag from the separate _DELFLG
                    // key.
                    if (1 < strImgFiles.Count())
                    {
                        strDelFlg = SSCommon.GetArrayItem(strImgFiles, 1);
                    }
                    else
                    {
                        strDelFlg = SSCommon.TDataListRead(TDataList, "FU_RECEIPT_IMAGE1_DELFLG");
                    }

                    // A slot with division "2" needs its file to exist locally. If it is missing,
                    // the whole method ends with false before any upload, even if other slots were
                    // valid.
                    if (strDelFlg.Equals("2") && !File.Exists(strSettingDir + "\\" + strNumber + "\\" + strName))
                    {
                        SSCommon.WriteLog("Error::MethodCommon::" + MethodBase.GetCurrentMethod().Name + "::strNumber=[" + strNumber + "] FU_RECEIPT_IMAGE1 File=[" + strSettingDir + "\\" + strNumber + "\\" + strName + "] File Nothing");
                        return blnResult;
                    }

                    // The setting key name is kept with the slot so that a division "1" slot can
                    // have its setting cleared after deletion.
                    strData = new FileData(strName, strDelFlg, "FU_RECEIPT_IMAGE1");
                    arrData.Add(1, strData);
                }

                // The second image slot follows the same rules as the first.
                strImgFiles = SSCommon.SubStringData(SSCommon.TDataListRead(TDataList, "FU_RECEIPT_IMAGE2"));
                strName = SSCommon.GetArrayItem(strImgFiles, 0);
                if (!string.IsNullOrEmpty(strName))
                {
                    if (1 < strImgFiles.Count())
                    {
                        strDelFlg = SSCommon.GetArrayItem(strImgFiles, 1);
                    }
                    else
                    {
                        strDelFlg = SSCommon.TDataListRead(TDataList, "FU_RECEIPT_IMAGE2_DELFLG");
                    }

                    // As with the first slot, a missing division "2" file stops everything with
                    // false.
                    if (strDelFlg.Equals("2") && !File.Exists(strSettingDir + "\\" + strNumber + "\\" + strName))
                    {
                        SSCommon.WriteLog("Error::MethodCommon::" + MethodBase.GetCurrentMethod().Name + "::strNumber=[" + strNumber + "] FU_RECEIPT_IMAGE2 File=[" + strSettingDir + "\\" + strNumber + "\\" + strName + "] File Nothing");
                        return blnResult;
                    }

                    strData = new FileData(strName, strDelFlg, "FU_RECEIPT_IMAGE2");
                    arrData.Add(2, strData);
                }

                // The space image slot follows the same rules and is stored under key 4.
                strImgFiles = SSCommon.SubStringData(SSCommon.TDataListRead(TDataList, "FU_RECEIPT_IMAGE_SPACE"));
                strName = SSCommon.GetArrayItem(strImgFiles, 0);
                if (!string.IsNullOrEmpty(strName))
                {
                    if (1 < strImgFiles.Count())
                    {
                        strDelFlg = SSCommon.GetArrayItem(strImgFiles, 1);
                    }
                    else
                    {
                        strDelFlg = SSCommon.TDataListRead(TDataList, "FU_RECEIPT_IMAGE_SPACE_DELFLG");
                    }

                    // A missing division "2" file for this slot also ends the method before any
                    // transfer.
                    if (strDelFlg.Equals("2") && !File.Exists(strSettingDir + "\\" + strNumber + "\\" + strName))
                    {
                        SSCommon.WriteLog("Error::MethodCommon::" + MethodBase.GetCurrentMethod().Name + "::strNumber=[" + strNumber + "] FU_RECEIPT_IMAGE_SPACE File=[" + strSettingDir + "\\" + strNumber + "\\" + strName + "] File Nothing");
                        return blnResult;
                    }

                    strData = new FileData(strName, strDelFlg, "FU_RECEIPT_IMAGE_SPACE");
                    arrData.Add(4, strData);
                }

                // With no named slots, the FTP and TCP steps are skipped. The cleanup below then
                // deletes every PNG in the terminal folder, because no slot matches any file.
                if (0 < arrData.Count())
                {
                    var strList = new List<string>();
                    foreach (var key in arrData.Keys)
                    {
                        // Division "1" files are left out of the upload, because they are only to
                        // be deleted. Their slot still gets a TCP message below.
                        if (arrData[key].strDivision != "1") strList.Add(arrData[key].strFileName); // File.Delete対象以外
                    }

                    var list = strList.ToArray();

                    // A failed FTP upload ends the method with false before any message is sent or
                    // any file is deleted. The private key flag is passed through to the caller.
                    blnResult = objFTPCmn.UploadFilesFTP(strSettingDir + "\\" + strNumber, list, strNumber, strUser, strPw, strHost, false, iThreadMax, ref isNoPrivateKeyFileError, SupportTool.Transmissions.IXFileTransfer.FileKind.None);
                    if (blnResult == false) return blnResult;

                    // Taken once before the loop. It is null when the terminal number is not
                    // registered.
                    TBDataList = (SupportTool.ConfigFiles.MainDataList.TerminalBaseList.ContainsKey(strNumber)) ? SupportTool.ConfigFiles.MainDataList.TerminalBaseList[strNumber] : null;

                    foreach (var key in arrData.Keys)
                    {
                        // One message per slot is sent, carrying the slot key, the division and
                        // the file name.
                        var indata = objNWCmn.CreatePngUpdateMsg(strNumber, key, arrData[key].strDivision, arrData[key].strFileName);
                        string[] strErr = null;
                        blnResult = objNWCmn.IsSendRecieveTcpMsgRetry(strIPadd, indata, Transmissions.TransConst.MessageType.PngUpload, "011C", ref strErr, null);
                        // Checked after every send, so a terminal missing from TerminalBaseList at
                        // that point ends the method with false whatever the send returned.
                        if (!SupportTool.ConfigFiles.MainDataList.TerminalBaseList.ContainsKey(strNumber))
                        {
                            SSCommon.WriteLog("Error::MethodCommon::" + MethodBase.GetCurrentMethod().Name + "::strNumber=[" + strNumber + "] Nothing");
                            blnResult = false;
                            return blnResult;
                        }

                        if (blnResult)
                        {
                            // After a successful send, the base data is handed to SetTcpMsgIdPw.
                            SSCommon.SetTcpMsgIdPw(TBDataList);
                        }
                        else
                        {
                            // On failure, the message is rebuilt and sent once more, but only if
                            // admin ID/password settings can be applied to the base data.
                            if (TBDataList != null && SSCommon.SetAdminIdPw(TBDataList, strNumber, ref strErr))
                            {
                                indata = objNWCmn.CreatePngUpdateMsg(strNumber, key, arrData[key].strDivision, arrData[key].strFileName);
                                blnResult = objNWCmn.IsSendRecieveTcpMsgRetry(strIPadd, indata, Transmissions.TransConst.MessageType.PngUpload, "011C", ref strErr, null);
                            }

                            // A second failure, or a failure that cannot be retried, returns
                            // false. Later slots are then left unsent and no local files are
                            // deleted.
                            if (blnResult == false) return blnResult;
                        }
                    }
                }
                // Reached after a successful transfer, or directly when no slot was named.
                if (arrData != null)
                {
                    foreach (var key in arrData.Keys)
                    {
                        // Division "1" files are deleted from the terminal folder. Their setting
                        // key is emptied in TDataList, and the caller sees the change because
                        // TDataList is passed by reference.
                        if ("1" == arrData[key].strDivision)
                        {
                            DeleteFile(strSettingDir + "\\" + strNumber + "\\" + arrData[key].strFileName);
                            SSCommon.TDataListWrite(ref TDataList, arrData[key].strKeyName, string.Empty);
                        }
                    }

                    bool blnExist = false; // ループ内で初期化
                    var strFind = string.Empty;
                    // Directory.GetFiles throws if the terminal folder does not exist, and the
                    // catch below rethrows it. Any PNG not named by a slot is deleted.
                    foreach (string strFile in Directory.GetFiles(strSettingDir + "\\" + strNumber, "*.png"))
                    {
                        // Reset for each file, so a match on an earlier file does not protect a
                        // later one.
                        blnExist = false;
                        foreach (var key in arrData.Keys)
                        {
                            // UploadFileでDIVが2、または、削除区分が2ではないファイルを
                            // 強制削除対象として、読み込んだファイルリストを繰り返し
                            strFind = strSettingDir + "\\" + strNumber + "\\" + arrData[key].strFileName;
                            // The file names are matched, case-sensitively, so a name that
                            // differs only in letter case counts as unused and is deleted. The
                            // folder is the same by construction, but its separators need not be.
                            if (Path.GetFileName(strFile) == Path.GetFileName(strFind))
                            {
                                blnExist = true;
                                break;
                            }
                        }

                        // Deleted only when no slot in arrData named this file.
                        if (!blnExist)
                        {
                            DeleteFile(strFile);
                        }
                    }
                }

                // Reached only when every step above completed without an early return.
                blnResult = true;
            }
            catch (Exception)
            {
                // Exceptions go back to the caller unchanged. Unlike FileDownloadOneBase, this
                // method shows no message.
                throw;
            }

            return blnResult;
        }

        // --------------------------------------------------------------
        /// <summary>端末の設定ファイルダウンロードを、一台分行います。</summary>
        /// <param name="SqlConn">SQLiteコネクションのオブジェクト</param>
        /// <param name="TBDataList">端末の基本情報</param>
        /// <param name="strNumber"> 端末番号 </param>
        /// <param name="strtempPath"> TMP格納ファイルパス </param>
        /// <param name="blnSysExtErr"> true:「特設モードに対応していない」版数のファイルを取り込んだと判断 </param>
        /// <param name="isSettingFileDownload">設定ファイルダウンロードの場合はtrue、端末の設定ファイルダウンロードはfalse</param>
        /// <returns> 処理の結果 ( true:成功 / false:失敗 ) </returns>
        /// <remarks></remarks>
        // --------------------------------------------------------------
        public static bool FileDownloadOneBase(SQLiteConnection SqlConn, ref ConfigFiles.TerminalBaseDataList TBDataList, string strNumber, string strtempPath, List<ConfigFiles.SoundList> arrSList, ref bool blnSysExtErr, bool isSettingFileDownload = false)
        {
            // False unless every step down to the camera lists finishes. An exception is reported
            // through MessageError and leaves the result false.
            var blnResult = false;
            try
            {
                SSCommon.WriteLog("Debug::MethodCommon::" + MethodBase.GetCurrentMethod().Name + "::START strNumber=[" + strNumber + "]");

                // Read before IsConsistency refills TBDataList from the downloaded file. These are
                // the addresses held before the download, and an IX-SOFT device gets them back
                // below.
                var strIPVer = SSCommon.TBDataListRead(TBDataList, "NE_IP_VERSION");
                var strIPV4 = SSCommon.TBDataListRead(TBDataList, "NE_IPV4_SRC_ADDR");
                var strIPV6 = SSCommon.TBDataListRead(TBDataList, "NE_IPV6_SRC_ADDR");

                // A fresh, initialised list that IsConsistency fills from the downloaded file.
                var TDataList = new SupportTool.ConfigFiles.TerminalDataList();
                SSCommon.SettingDataInit(ref TDataList);

                // A false result returns before anything is saved. The temp file is not deleted in
                // that case.
                blnResult = IsConsistency(SqlConn, ref TDataList, ref TBDataList, strtempPath, ref blnSysExtErr);
                if (blnResult == false) return blnResult;

                // IsConsistency writes the earlier LoadDirectory back, so these hold the
                // previously saved file path and its name. The file list below uses them to find
                // the old entry.
                string strPath = TBDataList.TerminalData["LoadDirectory"];
                string strFileName = Path.GetFileName(TBDataList.TerminalData["LoadDirectory"]);
                // The version 2 values are checked as the file holds them, before FileCreateNewMoveOld
                // fills its absent keys from the template.
                var blnVer2 = SSCommon.HasVer2KeyValue(TDataList, TBDataList, ConfigFiles.MainDataList.DeviceTypes[SSCommon.TBDataListRead(TBDataList, "BI_DEVICE_TYPE")].KeyName);
                
                // A retrieve gives the station's own ID and password: the login memos the upload
                // wrote into its file are cleared, as after the upload.
                if (isSettingFileDownload) SSCommon.AdminIDPWDelete(strNumber);
                // Saves the imported settings. LoadDirectory is read again after this call, so the
                // file list below picks up the name it ends up holding.
                SSCommon.FileCreateNewMoveOld(SqlConn, strNumber, ref TDataList, ref TBDataList, true, DateTime.Now, strtempPath, true, isSettingFileDownload);

                // The temp file is removed only after the save has been done.
                DeleteFile(strtempPath);

                // When the imported terminal is the one the tool is working on, and a current list
                // is loaded, the shared list is replaced by the new one.
                if (strNumber == SSCommon.g_TerminalNumber && SupportTool.ConfigFiles.MainDataList.TerminalList != null)
                {
                    SupportTool.ConfigFiles.MainDataList.TerminalList = TDataList;
                }

                // For the IX release type, the setting file version is replaced using blnVer2,
                // which was computed before the save.
                if (SSCommon.ChkReleaseType(TBDataList) == "IX")
                {
                    SupportTool.Commons.SSCommon.ReplaceSettingFileVerstion(ref TDataList, ref TBDataList, SSConst.UpdateInvoke.FileDownload, blnVer2);
                }

                var strDBFileList = new List<string>();
                var terminalFileList = SupportTool.ConfigFiles.MainDataList.TerminalFileList;
                // Entries that equal the old full path or the old name are replaced by the new
                // file name. Every entry is reduced to a file name for SettingFileList.txt. For
                // example, an entry "...\Setting\A.txt" becomes "B.txt" when the new file is
                // B.txt.
                for (var idx = 0; idx < terminalFileList.Count; idx++)
                {
                    if (terminalFileList[idx].Equals(strPath) || terminalFileList[idx].Equals(strFileName))
                    {
                        terminalFileList[idx] = Path.GetFileName(TBDataList.TerminalData["LoadDirectory"]);
                    }
                    strDBFileList.Add(Path.GetFileName(terminalFileList[idx]));
                }

                var strFileNameList = SSCommon.g_LoadSystemDirectry + "\\CommonData\\SettingFileList.txt";
                SSCommon.WriteTerminalList(strDBFileList, strFileNameList);

                // The source is the terminal's Setting folder and the destination is its temp
                // folder, both named by BI_NODE_NO from the imported data.
                string strSrcPath = SSCommon.g_LoadSystemDirectry + "\\Setting\\" + TBDataList.TerminalData["BI_NODE_NO"];
                string strDstPath = SSCommon.g_LoadSystemDirectry + "\\temp\\" + TBDataList.TerminalData["BI_NODE_NO"];

                // WAV files in the Setting folder that are not in the sound list are deleted. When
                // the list is empty, no WAV file is deleted.
                if (arrSList.Count > 0)
                {
                    foreach (string strFile in Directory.GetFiles(strSrcPath, "*.wav"))
                    {
                        var i = 0;
                        var strFName = Path.GetFileName(strFile);
                        for (i = 0; i < arrSList.Count; i++)
                        {
                            //強制削除対象ではないファイルを強制削除の対象から外す
                            if (arrSList[i].m_fname == strFName) break;
                        }

                        // i equals the count only when the loop ran to the end without a break,
                        // that is, when no sound entry had this file name.
                        if (i == arrSList.Count)
                        {
                            SSCommon.WriteLog("Debug::MethodCommon::" + MethodBase.GetCurrentMethod().Name + "::strNumber=[" + strNumber + "]:[" + strFile + "] is not in the sound file list, so delete it.");
                            DeleteFile(strFile);
                        }
                    }
                }

                // Sound3File 転送
                // 1台1回だけ実施する
                var sound3FileName = string.Empty;
                var sound3DstFile = string.Empty;
                // Each user sound entry with more than three items gives a file name in its third
                // item. If that file is present in the temp folder, it replaces the one in the
                // Setting folder.
                foreach (int key in TDataList.UserSounds.Keys)
                {
                    if (TDataList.UserSounds[key].Count > 3)
                    {
                        sound3FileName = SSCommon.TryParseString(TDataList.UserSounds[key][2]);
                        if (Directory.Exists(strDstPath))
                        {
                            // The name is used as a search pattern, and only the first match is
                            // moved.
                            var strFileSys = Directory.GetFileSystemEntries(strDstPath, sound3FileName);
                            if (strFileSys.Length > 0 && File.Exists(strFileSys[0]))
                            {
                                sound3DstFile = Path.Combine(strSrcPath, sound3FileName);
                                // The existing file is deleted first because File.Move throws when
                                // the destination already exists.
                                DeleteFile(sound3DstFile);
                                File.Move(strFileSys[0], sound3DstFile);
                            }
                        }
                    }
                }

                var strDeviceVal = SSCommon.TBDataListRead(TBDataList, "BI_DEVICE_TYPE");
                // A device type missing from DeviceTypes throws here, and the catch turns the
                // result into false.
                var devType = SupportTool.ConfigFiles.MainDataList.DeviceTypes[strDeviceVal].KeyName;
                if (devType == "IX-SOFT")
                {
                    // A version of "1" restores the earlier IPv6 source address. Any other value
                    // restores the earlier IPv4 address and its four parts.
                    if (strIPVer.Equals("1"))
                    {
                        SSCommon.TDataAdd(ref TDataList, "NE_IPV6_SRC_ADDR", strIPV6);
                    }
                    else
                    {
                        // IPv4
                        SSCommon.TDataAdd(ref TDataList, "NE_IPV4_SRC_ADDR", strIPV4);
                        List<string> arrStr = null;
                        SSCommon.IsSubStringIPv4(strIPV4, out arrStr);
                        SSCommon.TDataAdd(ref TDataList, "NE_IPV4_SRC_ADDR_1", SSCommon.GetArrayItem(arrStr, 0));
                        SSCommon.TDataAdd(ref TDataList, "NE_IPV4_SRC_ADDR_2", SSCommon.GetArrayItem(arrStr, 1));
                        SSCommon.TDataAdd(ref TDataList, "NE_IPV4_SRC_ADDR_3", SSCommon.GetArrayItem(arrStr, 2));
                        SSCommon.TDataAdd(ref TDataList, "NE_IPV4_SRC_ADDR_4", SSCommon.GetArrayItem(arrStr, 3));
                        arrStr = null;
                    }

                    var strKeyNames = new List<String>();
                    // Only the NE section is rewritten, to carry the restored address.
                    strKeyNames.Add("NE");
                    SSCommon.ReadWriteSettingFile(SqlConn, strNumber, TDataList, TBDataList, strKeyNames, false, (ConfigFiles.TerminalBaseDataList)null, (ConfigFiles.TerminalDataList)null, false);
                }

                // Set only when a new location is actually added. That covers a non-empty
                // location, not already listed, while the list holds fewer than 100 entries.
                var blnLocationAvailable = false;
                var strLocation = SSCommon.TBDataListRead(TBDataList, "BI_LOCATION");

                // LocationListになければ追加
                if (!string.IsNullOrEmpty(strLocation)
                        && !ConfigFiles.MainDataList.Locations.Contains(strLocation)
                        && ConfigFiles.MainDataList.Locations.Count < 100)
                {
                    ConfigFiles.MainDataList.Locations.Add(SSCommon.TBDataListRead(TBDataList, "BI_LOCATION"));
                    blnLocationAvailable = true;
                }

                if (blnLocationAvailable)
                {
                    var strKeyNames = new List<String>();
                    strKeyNames.Add("SI");
                    var strPathNames = SSCommon.g_LoadSystemDirectry + "\\CommonData\\LocationList.txt";
                    // Only a newly added location rewrites LocationList.txt.
                    SSCommon.WriteLocationList(SupportTool.ConfigFiles.MainDataList.Locations, strPathNames);
                    if (Device.IsInterphone(devType))
                    {
                        // For an interphone, TDataList is reset and reloaded from the database
                        // before the SI section is rewritten. The camera steps below then work on
                        // that reloaded copy.
                        SSCommon.SettingDataInit(ref TDataList);
                        SSCommon.IsDBDataAllRead(SqlConn, strNumber, ref TDataList, false, null);
                        string strNodeNo = TBDataList.TerminalData["BI_NODE_NO"];
                        SSCommon.ReadWriteSettingFile(SqlConn, strNodeNo, TDataList, TBDataList, strKeyNames, false, (ConfigFiles.TerminalBaseDataList)null, (ConfigFiles.TerminalDataList)null, false);
                    }
                }

                // ネットワークカメラ画像取得設定
                if (Device.IsInterphone(devType))
                {
                    // The width used to zero-pad camera numbers. For example, a width of 3 turns
                    // camera 7 into "007".
                    var iLen = SSCommon.GetMaximumNumberOfDisplayDigits(500);
                    var strTemp = string.Empty;
                    var iCameraNo = 0;
                    var strCameraNo = string.Empty;
                    var commonAddressList = new List<int>();
                    var cdata = new List<string>();
                    var cdatas = new Dictionary<int, List<string>>();
                    // Fills cdatas with the registered camera list. Its first item per entry is
                    // the camera number.
                    SSCommon.IsReadRegistedCamera(ref cdatas);

                    // 表示設定からカメラ情報の取得
                    // 端末表示設定-カメラ映像制御情報保存
                    var srcData = SSCommon.ReadInternalProfileList(strDeviceVal);

                    // 端末表示設定-URI情報取得
                    var profList = SSCommon.ReadProfileList();

                    // 登録カメラ一覧よりのカメラアドレス帳
                    // カメラ番号のみをリストに格納する
                    foreach (var key in cdatas.Keys)
                    {
                        // Only entries with at least one item contribute a camera number to the
                        // comparison list.
                        if (cdatas[key].Count > 0)
                        {
                            commonAddressList.Add(SSCommon.TryParseInt32(cdatas[key][0])); // カメラ番号
                        }
                    }

                    List<string> cdata1 = null; // ループ内で初期化
                    bool blnExist = false; // ループ内で初期化
                    foreach (var key in TDataList.NwCameraAddressBook.Keys)
                    {
                        if (TDataList.NwCameraAddressBook[key].Count > 0)
                        {
                            iCameraNo = SSCommon.TryParseInt32(TDataList.NwCameraAddressBook[key][0]);

                            // Address book cameras that are not registered yet are appended.
                            // Registered ones are left as they are.
                            if (!commonAddressList.Contains(iCameraNo))
                            {
                                strCameraNo = SSCommon.ZeroFillFormat(iCameraNo, iLen);
                                // The new key is the current entry count. The converted entry's
                                // first item is replaced with the zero-padded camera number.
                                var key3 = cdatas.Count;
                                cdata1 = SSCommon.ChgNwCameraAddressBook(TDataList.NwCameraAddressBook[key]);
                                cdatas.Add(key3, cdata1);
                                cdatas[key3][0] = strCameraNo;
                                blnExist = true;
                            }
                        }
                    }

                    if (blnExist)
                    {
                        // The registered camera file is rewritten only if something was added. A
                        // write failure is logged and the download still continues.
                        bool blnCameraResult = SSCommon.WriteRegistedCamera(cdatas);
                        if (!blnCameraResult) SSCommon.WriteLog("Error::MethodCommon::" + MethodBase.GetCurrentMethod().Name + "::strNumber=[" + strNumber + "]:WriteRegistedCamera blnCameraResult false continue");
                    }

                    blnExist = false; // ループ内で初期化
                    foreach (var key in TDataList.NwCameraVideoSet.Keys)
                    {
                        // cdata is cleared per entry and copied before storing, so no stored list
                        // shares it.
                        cdata.Clear(); // ループ内で初期化
                        if (TDataList.NwCameraVideoSet[key].Count > 0)
                        {
                            iCameraNo = SSCommon.TryParseInt32(TDataList.NwCameraVideoSet[key][0]);

                            // The value at index 2 is added under its camera number. A new camera
                            // gets a new list, and a value already present under that camera is
                            // not added again.
                            if (!srcData.ContainsKey(iCameraNo))
                            {
                                cdata.Add(TDataList.NwCameraVideoSet[key][2]);
                                srcData.Add(iCameraNo, new List<string>(cdata));
                                blnExist = true;
                            }
                            else
                            {
                                if (!srcData[iCameraNo].Contains(TDataList.NwCameraVideoSet[key][2]))
                                {
                                    srcData[iCameraNo].Add(TDataList.NwCameraVideoSet[key][2]);
                                    blnExist = true;
                                }
                            }
                        }
                    }

                    // Written only when something was added. Each line is "number&&&value", for
                    // example "012&&&x" for camera 12 at width 3. Empty values are skipped.
                    if (blnExist)
                    {
                        var arrCameraText = new List<string>();
                        foreach (var key in srcData.Keys)
                        {
                            for (var i = 0; i < srcData[key].Count; i++)
                            {
                                if (!string.IsNullOrEmpty(srcData[key][i]))
                                {
                                    strCameraNo = SSCommon.ZeroFillFormat(key, iLen);
                                    strTemp = strCameraNo + "&&&" + srcData[key][i];
                                    arrCameraText.Add(strTemp);
                                }
                            }
                        }

                        SSCommon.WriteIntarnalProfileList(arrCameraText, strDeviceVal);
                    }

                    // 表示設定-カメラ情報保存
                    blnExist = false; // ループ内で初期化
                    // The same merge is repeated for the display profile list, which was read
                    // separately and is written separately.
                    foreach (var key in TDataList.NwCameraVideoSet.Keys)
                    {
                        cdata.Clear(); // ループ内で初期化
                        if (TDataList.NwCameraVideoSet[key].Count > 0)
                        {
                            iCameraNo = SSCommon.TryParseInt32(TDataList.NwCameraVideoSet[key][0]);

                            if (!profList.ContainsKey(iCameraNo))
                            {
                                cdata.Add(TDataList.NwCameraVideoSet[key][2]);
                                profList.Add(iCameraNo, new List<string>(cdata));
                                blnExist = true;
                            }
                            else
                            {
                                if (!profList[iCameraNo].Contains(TDataList.NwCameraVideoSet[key][2]))
                                {
                                    profList[iCameraNo].Add(TDataList.NwCameraVideoSet[key][2]);
                                    blnExist = true;
                                }
                            }
                        }
                    }

                    // As above, the profile list is rewritten only when a new camera or value was
                    // merged in.
                    if (blnExist)
                    {
                        List<string> arrCameraText = new List<string>();
                        foreach (var key in profList.Keys)
                        {
                            for (int i = 0; i < profList[key].Count; i++)
                            {
                                if (!string.IsNullOrEmpty(profList[key][i]))
                                {
                                    strCameraNo = SSCommon.ZeroFillFormat(key, iLen);
                                    strTemp = strCameraNo + "&&&" + profList[key][i];
                                    arrCameraText.Add(strTemp);
                                }
                            }
                        }

                        SSCommon.WriteProfileList(arrCameraText);
                    }
                }

                // Reached only when every step above completed without throwing.
                blnResult = true;
            }
            catch (Exception ex)
            {
                SSCommon.MessageError("MethodCommon", MethodBase.GetCurrentMethod().Name, ex);
            }
            finally
            {
                // Logged on every exit, including the early return after a failed consistency
                // check.
                SSCommon.WriteLog("Debug::MethodCommon::" + MethodBase.GetCurrentMethod().Name + "::END   strNumber=[" + strNumber + "] blnResult=[" + blnResult + "]");
            }

            return blnResult;
        }

        // --------------------------------------------------------------
        /// <summary>端末の設定ファイルダウンロードを、一台分行います。</summary>
        /// <param name="rTDataList"> 端末情報(参照渡し) </param>
        /// <param name="rTBDataList"> 端末情報の基本情報 (参照渡し) </param>
        /// <param name="strTempPath"> TMP格納ファイルパス </param>
        /// <returns> 処理の結果 ( true:成功 / false:失敗 ) </returns>
        /// <remarks></remarks>
        // --------------------------------------------------------------
        private static bool IsConsistency(System.Data.SQLite.SQLiteConnection SqlConn, ref SupportTool.ConfigFiles.TerminalDataList rTDataList, ref SupportTool.ConfigFiles.TerminalBaseDataList rTBDataList, string strTempPath, ref bool blnSysExtErr)
        {
            // The caller's lists are left untouched until the file has passed every check on
            // scratch copies.
            bool blnResult = false;
            try
            {
                SSCommon.WriteLog("Debug::MethodCommon::" + MethodBase.GetCurrentMethod().Name + "::START strTempPath=[" + strTempPath + "]");

                var blnChgFlg = false;
                ConfigFiles.TerminalBaseDataList fTBDataList = new ConfigFiles.TerminalBaseDataList();

                //■ SettingBaseData.txt 情報取得
                string[] arrTBData = null;

                // arrTBData is filled here and passed again to the later reads of the same file.
                blnResult = SSCommon.IsSettingBaseDataRead(strTempPath, ref fTBDataList, ref arrTBData, true);
                if (!blnResult)
                {
                    fTBDataList = null;
                    return blnResult;
                }

                // 特設モードに対応していない版数にはダウンロード出来ない。
                if (!SSCommon.IsExistExtendMode() && SSCommon.TBDataListRead(fTBDataList, "BI_SYSTEM_EXTEND_MODE") == "1")
                {
                    blnSysExtErr = true;
                    blnResult = false;
                    fTBDataList = null;
                    return blnResult;
                }

                //■ LAEF_SETTING.txt 情報取得
                SupportTool.ConfigFiles.TerminalDataList fTDataList = new SupportTool.ConfigFiles.TerminalDataList();
                SupportTool.Commons.SSCommon.SettingDataInit(ref fTDataList);

                // The settings part is read into a scratch list that is initialised first.
                blnResult = SSCommon.IsSettingDataRead(strTempPath, ref fTDataList, ref arrTBData, true, false, null);
                if (!blnResult)
                {
                    fTDataList = null;
                    fTBDataList = null;
                    return blnResult;
                }

                //■ 端末設定 と 設定ファイル 照合
                blnResult = IsConsistencyNodeNo(fTDataList, fTBDataList, arrTBData);
                if (blnResult == false)
                {
                    fTDataList = null;
                    fTBDataList = null;
                    return blnResult;
                }

                // A further check on the file's base data. Failure ends the import with false.
                blnResult = ErrChkCommon.IsConsistency(fTBDataList);
                if (blnResult == false)
                {
                    fTDataList = null;
                    fTBDataList = null;
                    return blnResult;
                }

                //■ 設定ファイルダウンロード前と ダウンロード後 通信条件照合
                var strLoadDirectory = SSCommon.TBDataListRead(rTBDataList, "LoadDirectory");
                var strCONSNo = SSCommon.TBDataListRead(rTBDataList, "CONS_NUMBER");

                var blnAssociation = false;
                var strAflg = string.Empty;
                var strBflg = string.Empty;

                // 通信種別確認
                if (ConfigFiles.MainDataList.SystemData.Transmission.Equals("IPv4"))
                {
                    strAflg = SSCommon.TBDataListRead(rTBDataList, "NE_IPV4_SRC_ADDR");
                    strBflg = SSCommon.TBDataListRead(fTBDataList, "NE_IPV4_SRC_ADDR");
                    // 紐付け情報が消えてしまう
                    if (strAflg != strBflg)
                    {
                        blnAssociation = true;
                        SSCommon.WriteLog("Info::MethodCommon::" + MethodBase.GetCurrentMethod().Name + "::IPV4 =[" + strAflg + "→" + strBflg + "] AssociationKey Delete");
                    }
                }
                else if (ConfigFiles.MainDataList.SystemData.Transmission.Equals("IPv6"))
                {
                    strAflg = SSCommon.TBDataListRead(rTBDataList, "NE_IPV6_SRC_ADDR");
                    strBflg = SSCommon.TBDataListRead(fTBDataList, "NE_IPV6_SRC_ADDR");
                    // 紐付け情報が消えてしまう
                    if (strAflg != strBflg)
                    {
                        blnAssociation = true;
                        SSCommon.WriteLog("Info::MethodCommon::" + MethodBase.GetCurrentMethod().Name + "::IPV6 =[" + strAflg + "→" + strBflg + "] AssociationKey Delete");
                    }
                }
                else
                {
                    // Any transmission type other than IPv4 or IPv6 always marks the association
                    // for clearing.
                    blnAssociation = true;
                    SSCommon.WriteLog("Info::MethodCommon::" + MethodBase.GetCurrentMethod().Name + "::Transmission =[" + ConfigFiles.MainDataList.SystemData.Transmission + "] AssociationKey Delete");
                }

                // 紐付け情報の確認
                strAflg = SSCommon.TBDataListRead(rTBDataList, "BI_ASSOCIATION_KEY");
                strBflg = SSCommon.TBDataListRead(fTBDataList, "BI_ASSOCIATION_KEY");
                // 紐付け情報が消えてしまう
                if (strAflg.ToLower() != strBflg.ToLower())
                {
                    blnAssociation = true;
                    SSCommon.WriteLog("Info::MethodCommon::" + MethodBase.GetCurrentMethod().Name + "::AssociationKey =[" + strAflg + "→" + strBflg + "] AssociationKey Delete");
                }

                // The caller's base data is overwritten from the file only after all the checks
                // above have passed.
                blnResult = SSCommon.IsSettingBaseDataRead(strTempPath, ref rTBDataList, ref arrTBData, true);
                if (blnResult == false)
                {
                    fTDataList = null;
                    fTBDataList = null;
                    return blnResult;
                }
                // For the IX release type, the PA and ME flags below are not set.
                if (SSCommon.ChkReleaseType(rTBDataList) == "IX")
                {
                    blnChgFlg = true;
                }
                // The caller's settings list is filled from the same file.
                blnResult = SSCommon.IsSettingDataRead(strTempPath, ref rTDataList, ref arrTBData, true, false, null);
                if (blnResult == false)
                {
                    fTDataList = null;
                    fTBDataList = null;
                    return blnResult;
                }

                // 端末設定・端末基本情報 にファイルパス、接続台数を格納
                SSCommon.TBDataAdd(ref rTBDataList, "LoadDirectory", strLoadDirectory);
                SSCommon.TBDataAdd(ref rTBDataList, "CONS_NUMBER", strCONSNo);

                var strNumber = SSCommon.TBDataListRead(rTBDataList, "BI_NODE_NO");

                // IPアドレスを更新した場合に紐付け情報を削除
                if (!string.IsNullOrEmpty(SSCommon.TBDataListRead(rTBDataList, "BI_ASSOCIATION_KEY")))
                {
                    string strPath = SSCommon.g_LoadSystemDirectry + "\\CommonData\\SettingAssociationList.txt";
                    if (!File.Exists(strPath))
                    {
                        CreateFile(strPath);
                    }

                    if (blnAssociation)
                    {
                        // 紐付け設定情報 対象の端末番号の行を削除
                        SSCommon.DeleteAssociationList(strNumber);
                        // 紐付け情報を初期化
                        SSCommon.TBDataListWrite(ref rTBDataList, "BI_ASSOCIATION_KEY", string.Empty);
                    }
                }

                // When the tool has extend mode, the flag is forced to "1" whatever the file held.
                if (SSCommon.IsExistExtendMode())
                {
                    SSCommon.TBDataListWrite(ref rTBDataList, "BI_SYSTEM_EXTEND_MODE", "1");
                }

                // Both caller lists are passed to CheckNodeNo by reference, after all other base
                // data changes.
                CheckNodeNo(SqlConn, ref rTDataList, ref rTBDataList);

                // 最後に取込んだ設定ファイルを覚えておく
                SSCommon.TDataAdd(ref rTDataList, "NE_SET_FROM_SUPPORTSOFT", "1");
                SSCommon.TDataAdd(ref rTDataList, "SI_SET_FROM_SUPPORTSOFT", "1");
                SSCommon.TDataAdd(ref rTDataList, "CU_SET_FROM_SUPPORTSOFT", "1");
                SSCommon.TDataAdd(ref rTDataList, "CA_SET_FROM_SUPPORTSOFT", "1");
                if (!blnChgFlg)
                {
                    SSCommon.TDataAdd(ref rTDataList, "PA_SET_FROM_SUPPORTSOFT", "1");
                }
                SSCommon.TDataAdd(ref rTDataList, "FU_SET_FROM_SUPPORTSOFT", "1");

                SSCommon.TDataAdd(ref rTDataList, "TS_SET_FROM_SUPPORTSOFT", "1");
                SSCommon.TDataAdd(ref rTDataList, "DS_SET_FROM_SUPPORTSOFT", "1");

                if (!blnChgFlg)
                {
                    SSCommon.TDataAdd(ref rTDataList, "ME_SET_FROM_SUPPORTSOFT", "1");
                }

                fTDataList = null;
                fTBDataList = null;

                // True only after both caller lists have been refilled and adjusted.
                blnResult = true;

                SSCommon.WriteLog("Debug::MethodCommon::" + MethodBase.GetCurrentMethod().Name + "::END strTempPath=[" + strTempPath + "]");
            }
            catch (Exception ex)
            {
                SSCommon.WriteLog("Exception::MethodCommon::" + MethodBase.GetCurrentMethod().Name + "::" + ex);
                // Logged and then rethrown, so FileDownloadOneBase's catch reports it and returns
                // false.
                throw;
            }

            return blnResult;
        }
    }
}
