/*
 * Checks firmware files, runs a firmware update on one terminal, validates version and date
 * strings, and sets up the data folder for a system. IsFirmwareFile decompresses the file for two
 * device keys and then passes a path to ReadFileBinary, which checks the header against the device
 * type's firmware names. IsFirmwareExec uploads the file over FTP and then sends TCP control
 * messages in a fixed order: unzip, unzip confirm, activation, activation confirm. Most of these
 * steps share one retry pattern: on success they store the credentials, and on failure they resend
 * once if SetAdminIdPw returns true. CreateSystemFolder sets the shared
 * SSCommon.g_LoadSystemDirectry, and IsFirmwareFile builds its temp path from that value, so
 * CreateSystemFolder must run first.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Reflection;

using SupportTool.Transmissions;
using SupportTool.ConfigFiles;

namespace SupportTool.Commons
{
    /// <summary>
    /// 共通処理メソッドクラス
    /// </summary>
    public partial class MethodCommon
    {
        /// <summary>
        /// 機種共通キー配列の取得
        /// </summary>
        /// <returns></returns>
        public static Dictionary<string, string> GetDeviceLabel()
        {
            // Builds a new dictionary on every call, mapping each device key to the label shown in
            // messages. Most labels are the TypeName of the device type that SSCommon.GetKeyNo
            // resolves for the key; two entries take their text from SSConstLanguage.LanguageData
            // instead. Callers index the dictionary by a device key, so a key that is not listed
            // here makes their lookup throw KeyNotFoundException.
            return new Dictionary<string, string>
            {
                { "IX-MV7", MainDataList.DeviceTypes[SSCommon.GetKeyNo("IX-MV7")].TypeName },
                { "IX-RS", MainDataList.DeviceTypes[SSCommon.GetKeyNo("IX-RS")].TypeName },
                { "IX-DV", MainDataList.DeviceTypes[SSCommon.GetKeyNo("IX-DV")].TypeName },
                { "IX-DVM", MainDataList.DeviceTypes[SSCommon.GetKeyNo("IX-DVM")].TypeName },
                { "IX-SS", MainDataList.DeviceTypes[SSCommon.GetKeyNo("IX-SS")].TypeName },
                { "IX-EA", MainDataList.DeviceTypes[SSCommon.GetKeyNo("IX-EA")].TypeName },
                { "IX-FA", MainDataList.DeviceTypes[SSCommon.GetKeyNo("IX-FA")].TypeName },
                { "IX-SS-2G", MainDataList.DeviceTypes[SSCommon.GetKeyNo("IX-SS-2G")].TypeName },
                { "IX-SPMIC", MainDataList.DeviceTypes[SSCommon.GetKeyNo("IX-SPMIC")].TypeName },
                { "IXW-MA", MainDataList.DeviceTypes[SSCommon.GetKeyNo("IXW-MA")].TypeName },
                { "IX-MV", MainDataList.DeviceTypes[SSCommon.GetKeyNo("IX-MV")].TypeName },
                { "IX-SOFT", MainDataList.DeviceTypes[SSCommon.GetKeyNo("IX-SOFT")].TypeName },
                { "IX-DA", SSConstLanguage.LanguageData.FwVerUpLblDeviceDA},
                { "IX-BA", SSConstLanguage.LanguageData.FwVerUpLblDeviceBA},
                { "IX-DB", MainDataList.DeviceTypes[SSCommon.GetKeyNo("IX-DB")].TypeName },
                { "IX-BB", MainDataList.DeviceTypes[SSCommon.GetKeyNo("IX-BB")].TypeName },
                { "IX-DBT", MainDataList.DeviceTypes[SSCommon.GetKeyNo("IX-DBT")].TypeName },
                { "IX-BBT", MainDataList.DeviceTypes[SSCommon.GetKeyNo("IX-BBT")].TypeName },
                { "IX-MV7T", MainDataList.DeviceTypes[SSCommon.GetKeyNo("IX-MV7T")].TypeName },
                { "IX-RST", MainDataList.DeviceTypes[SSCommon.GetKeyNo("IX-RST")].TypeName },
                { "IX-DVT", MainDataList.DeviceTypes[SSCommon.GetKeyNo("IX-DVT")].TypeName },
                { "IX-SS-2GT", MainDataList.DeviceTypes[SSCommon.GetKeyNo("IX-SS-2GT")].TypeName },
                { "IX-EAT", MainDataList.DeviceTypes[SSCommon.GetKeyNo("IX-EAT")].TypeName },
            };
        }

        /// <summary>
        /// ファームファイルの存在確認
        /// </summary>
        /// <param name="strKeyName"></param>
        /// <param name="txtFilePath"></param>
        /// <returns></returns>
        public static bool IsFirmwareFileCheck(string strKeyName, string txtFilePath)
        {
            // 戻り値
            bool blnRet = true;
            // Returns true when the file exists. When it does not, the method logs the path, shows
            // a warning whose placeholder is replaced by the device label, and returns false.
            try
            {
                // Only existence is checked here; the content of the file is examined by
                // IsFirmwareFile and ReadFileBinary.
                if (!File.Exists(txtFilePath))
                {
                    blnRet = false;
                    Dictionary<string, string> deviceLabelDic = GetDeviceLabel();
                    SSCommon.WriteLog("Error::MethodCommon::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::FileNotFound=[" + txtFilePath + "]");
                    // If strKeyName is not one of GetDeviceLabel's keys, this indexer throws
                    // KeyNotFoundException. The catch below passes it on to the caller, so no
                    // warning is shown in that case.
                    SSCommon.MessageWarning(MessageCommon.MsgWarFWVerUpNotExist.Replace("[ReplaceString]", deviceLabelDic[strKeyName]));
                }
            }
            catch 
            {
                throw;
            }

            return blnRet;
        }

        /// <summary>
        /// ファームファイルの判定処理処理
        /// </summary>
        /// <param name="txtFilePath">ファイルのフルパス</param>
        /// <param name="strDeviceTypeName">機種名称</param>
        /// <returns>true：ファイル妥当、false：ファイル不正</returns>
        public static bool IsFirmwareFile(string txtFilePath, string strDeviceTypeName)
        {
            //戻り値
            bool blnRet = true;
            // 解凍用ファイル
            string decompDataPath = "";
            // 最終的に読み込むファイルのフルパス
            string strFilPath = string.Empty;
            // Validates a firmware file for a device key. For the two keys tested below, the file
            // is first decompressed into the temp folder; for every other key it is read in place.
            // ReadFileBinary then checks the header in both cases. Each failure shows an error
            // message and returns false.
            try
            {
                // Built up front because both error messages below take the device label from it.
                Dictionary<string, string> deviceLabelDic = GetDeviceLabel();

                // IX-MV7は圧縮ファイルのため解凍したファイルを読み込む
                if ("IX-MV7" == strDeviceTypeName || "IX-MV7T" == strDeviceTypeName)
                {
                    // The temp folder lies under SSCommon.g_LoadSystemDirectry, which
                    // CreateSystemFolder sets, so that method must already have run for the target
                    // system.
                    decompDataPath = SSCommon.g_LoadSystemDirectry + @"\temp\" + Path.GetFileName(txtFilePath);
                    // GetDeCompFileName can replace the path through its out parameter. That
                    // result is the path the decompression writes to, and the path that is later
                    // read and passed to DeleteFile.
                    SSCommon.GetDeCompFileName(decompDataPath, out decompDataPath);
                    // 圧縮解凍する際に空のファイルを作成する
                    blnRet = SSCommon.DeCompressFile(txtFilePath, decompDataPath);
                    // When decompression fails, the method returns before the header check and
                    // before DeleteFile. It shows the same error message that a failed header
                    // check uses.
                    if (!blnRet)
                    {
                        // 失敗した場合エラーメッセージを表示して処理終了
                        SSCommon.MessageError(MessageCommon.MsgErrFWVerUpErrFileIX_MV.Replace("[ReplaceString]", deviceLabelDic[strDeviceTypeName]));
                        return blnRet;
                    }
                    // From here on, the header check reads the decompressed copy rather than the
                    // file the user chose.
                    strFilPath = decompDataPath;
                }
                else
                {
                    // For other devices the file is checked where it is, and decompDataPath stays
                    // empty.
                    strFilPath = txtFilePath;
                }

                // 読み込んだファイルのセキュリティチェック処理を行う
                blnRet = ReadFileBinary(strFilPath, strDeviceTypeName);
                // 圧縮解凍したファイルを読み込んだ場合は、読み込んだファイルを削除する
                DeleteFile(decompDataPath);
                // DeleteFile above runs before the result is tested, so the decompressed copy is
                // removed whether or not the header matched. For devices that were not
                // decompressed it receives the empty path.
                if (!blnRet)
                {
                    // 失敗した場合エラーメッセージを表示して処理終了
                    SSCommon.MessageError(MessageCommon.MsgErrFWVerUpErrFileIX_MV.Replace("[ReplaceString]", deviceLabelDic[strDeviceTypeName]));
                    return blnRet;
                }
            }
            catch (Exception ex)
            {
                // Any exception turns into false after the error is shown, including one rethrown
                // by ReadFileBinary, so callers never receive it. DeleteFile is skipped when the
                // exception came before it.
                blnRet = false;
                SSCommon.MessageError("MethodCommon", System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }

            return blnRet;
        }

        /// <summary>
        /// ファイルの中身を読み込んで、ファームウェア名称とヘッダーデータを照合する
        /// </summary>
        /// <param name="filapath">読込むファイルのフルパス</param>
        /// <param name="tstrType">機種名称</param>
        /// <returns>true:成功、false:失敗</returns>
        public static bool ReadFileBinary(string filapath, string tstrType)
        {
            // Checks that the file starts with a header for the device. The 8 bytes at offset 4
            // must decode to the device type's FirmWareName or SecurityFwName. The 4-byte size at
            // offset 14, plus the 18-byte header, must equal the whole file length. Each mismatch
            // is logged and returns false. Exceptions are rethrown, for example when
            // File.ReadAllBytes cannot find the file.
            bool retval = true;
            try
            {
                // A null or empty path is logged and rejected before any file access.
                if (string.IsNullOrEmpty(filapath))
                {
                    SSCommon.WriteLog("Error::MethodCommon::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::filapath=[" + filapath + "] Nothing tstrType =[" + tstrType + "]");
                    retval = false;
                    return retval;
                }

                // The whole file is loaded because the size check below compares against its full
                // length, not against the capped copy.
                byte[] filedata = File.ReadAllBytes(filapath);
                // Caps the copy used for the header reads at 1024000 bytes. A larger file is still
                // accepted when its size field matches, because the length test uses filedata.
                int readbitMax = 1024000;   //ファイルの最大サイズ

                //ヘッダーの定義値
                int makeerFWNameLength = 8;                                                 // メーカー名の長さ 8
                // Layout: bytes 4 to 11 hold the name, bytes 12 and 13 are skipped, and bytes 14
                // to 17 hold the size. offsetSize is 4 + 8 + 2 = 14, and headerSize is 14 + 4 =
                // 18.
                int offsetMakerName = sizeof(uint);                                         // メーカー名データ部分の開始位置 4
                int offsetSize = sizeof(uint) + makeerFWNameLength + sizeof(ushort);        // サイズ部分の開始位置 4 + 8 + 2
                int headerSize = offsetSize + sizeof(uint);                                 // ファームウェアのヘッダー部分の長さ

                int readByte = 0;

                // An existing empty file gives a zero-length array and readByte 0, which the
                // header-size test below then rejects.
                if (filedata != null)
                {
                    readByte = filedata.Length;
                }
                else
                {
                    SSCommon.WriteLog("Error::MethodCommon::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::filapath=[" + filapath + "] File Nothing");
                    retval = false;
                    return retval;
                }

                // readLength is the smaller of the cap and the file length. For example, a
                // 500-byte file gives 500, and a 2000000-byte file gives 1024000.
                int readLength = Math.Min(readbitMax, readByte);
                byte[] alldata = new byte[readLength];
                // byte[]配列から必要な長さ分もってくる.）
                Array.Copy(filedata, 0, alldata, 0, readLength);

                // 取得ファイルサイズがヘッダー情報より小さい場合はファイルが不正として、falseを戻す
                if (headerSize > alldata.Length)
                {
                    // Files shorter than 18 bytes end here, before any fixed-offset copy could run
                    // past the end of the array.
                    SSCommon.WriteLog("Error::MethodCommon::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::DataLength=[" + alldata.Length + "] Data Nothing");
                    retval = false;
                    return retval;
                }

                //--------------
                // ファイルの内容チェック
                //--------------
                string device = SSCommon.GetKeyNo(tstrType);

                // ファームウェア名称
                string firmwareName = MainDataList.DeviceTypes[device].FirmWareName;
                // セキュリティファームウェア名称
                string securityFwName = MainDataList.DeviceTypes[device].SecurityFwName;

                // メーカー名取得
                byte[] checkData = new byte[makeerFWNameLength];
                // Copies bytes 4 to 11. The data is at least 18 bytes long at this point, so the
                // copy stays within range.
                System.Array.Copy(alldata, offsetMakerName, checkData, 0, checkData.Length);

                // 指定機種ファームウェアであることを確認する
                // ※メーカー名判定
                string makerName = System.Text.Encoding.UTF8.GetString(checkData).Replace("\0", "");
                // The name is decoded as UTF-8 and every NUL character is removed. For example,
                // five name bytes followed by three zero bytes decode to just those five
                // characters. Either the normal or the security firmware name is accepted.
                if (makerName == firmwareName || makerName == securityFwName)
                {
                    //--------------
                    //サイズ部分(末尾)の値と実ファイルのサイズとの整合性チェック
                    //--------------
                    // サイズ部分の取得
                    byte[] sizeData = new byte[sizeof(uint)];
                    // Copies bytes 14 to 17, the size field.
                    System.Array.Copy(alldata, offsetSize, sizeData, 0, sizeData.Length);

                    // BitConverter reads the four bytes in the machine's byte order, and 18 is
                    // added before the comparison, so the field must hold the file length minus
                    // 18. For example, a field value of 1000 gives 1018, and only a file of
                    // exactly 1018 bytes passes.
                    int writSize = BitConverter.ToInt32(sizeData, 0) + headerSize;
                    if (writSize != filedata.Length)
                    {
                        SSCommon.WriteLog("Error::MethodCommon::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::FirmSize:DataSize=[" + writSize + ":" + filedata.Length + "] Data UnMatch ]");
                        retval = false;
                        return retval;
                    }
                }
                else
                {
                    // The log line shows FirmWareName beside the decoded name, although
                    // SecurityFwName was also compared.
                    SSCommon.WriteLog("Error::MethodCommon::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::Check:Result=[" + firmwareName + ":" + makerName + "] Result UnMatch ]");
                    retval = false;
                    return retval;
                }
            }
            catch (Exception )
            {
                // retval is set but never returned, because the exception is rethrown;
                // IsFirmwareFile catches it.
                retval = false;
                throw;
            }
            return retval;
        }

        /// <summary>
        /// ファームファイルの判定処理処理（自動ﾃｽﾄプログラム）
        /// </summary>
        /// <param name="strTermNum"></param>
        /// <param name="strFWFilePath"></param>
        /// <param name="strIPadd"></param>
        /// <returns>true：ファイル妥当、false：ファイル不正</returns>
        public static bool IsFirmwareExec(string strTermNum, string strFWFilePath, string strIPadd, int iThreadMax, ref bool isNoPrivateKeyFileError)
        {
            // 戻り値
            bool blnRet = false;
            // Runs the whole update for one terminal in a fixed order: upload, unzip request,
            // unzip wait, activation request, activation wait. The first failing step ends the
            // method with false. isNoPrivateKeyFileError is passed by reference to the upload, so
            // whatever the upload sets there reaches the caller.
            try
            {
                // For a missing file, the warning uses the TypeName of the terminal's
                // BI_DEVICE_TYPE rather than GetDeviceLabel.
                if (!File.Exists(strFWFilePath))
                {
                    // 機種を取得
                    string strDevice = SSCommon.TBDataListRead(SupportTool.ConfigFiles.MainDataList.TerminalBaseList[strTermNum], "BI_DEVICE_TYPE");
                    string strDevieName = SupportTool.ConfigFiles.MainDataList.DeviceTypes[strDevice].TypeName;
                    SSCommon.WriteLog("Error::MethodCommon::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::FileNotFound=[" + strFWFilePath + "]");
                    SSCommon.MessageWarning(MessageCommon.MsgWarFWVerUpNotExist.Replace("[ReplaceString]", strDevieName));
                    return blnRet;
                }

                //セキュリティファイルの書き込み処理を実行。
                if (!UpdateFirmwareFile(strTermNum, strFWFilePath, iThreadMax, ref isNoPrivateKeyFileError))
                {
                    // Unlike the later steps, a failed upload needs nothing sent to the terminal
                    // before returning.
                    SSCommon.WriteLog("Error::MethodCommon::" + MethodBase.GetCurrentMethod().Name + ":: MethodCommon.UpdateSettingFile false");
                    return blnRet;
                }

                // Only the file name, without the local folder, goes into the unzip request. If
                // mode "00" fails, the same request is sent with mode "01" and its result is
                // ignored before the method returns false.
                if (!FirmwareUnzip(strTermNum, Path.GetFileName(strFWFilePath), strIPadd, "00"))
                {
                    FirmwareUnzip(strTermNum, Path.GetFileName(strFWFilePath), strIPadd, "01");
                    SSCommon.WriteLog("Error::MethodCommon::" + MethodBase.GetCurrentMethod().Name + ":: MethodCommon.FirmwareUnzip false");
                    return blnRet;
                }

                // If the unzip wait fails, a mode "01" result message is sent through
                // FirmwareUnzipConfirmCancel; its result is ignored.
                if (!FirmwareUnzipConfirm(strTermNum, strIPadd))
                {
                    FirmwareUnzipConfirmCancel(strTermNum, strIPadd);
                    SSCommon.WriteLog("Error::MethodCommon::" + MethodBase.GetCurrentMethod().Name + ":: MethodCommon.FirmwareUnzipConfirm false");
                    return blnRet;
                }

                // A failed activation request returns at once, and no cancel message is sent.
                if (!FirmwareUpdate(strTermNum, strIPadd))
                {
                    SSCommon.WriteLog("Error::MethodCommon::" + MethodBase.GetCurrentMethod().Name + ":: MethodCommon.FirmwareUpdate false");
                    return blnRet;
                }

                // If the activation wait fails, FirmwareUpdateConfirmCancel is sent, its result is
                // ignored, and false is returned.
                if (!FirmwareUpdateConfirm(strTermNum, strIPadd))
                {
                    FirmwareUpdateConfirmCancel(strTermNum, strIPadd);
                    SSCommon.WriteLog("Error::MethodCommon::" + MethodBase.GetCurrentMethod().Name + ":: MethodCommon.FirmwareUpdateConfirm false");
                    return blnRet;
                }
                blnRet = true;
            }
            catch (Exception ex)
            {
                // blnRet is still false here, so an exception rethrown by any step is shown and
                // reported as failure.
                SSCommon.MessageError("MethodCommon", System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
            return blnRet;
        }

        /// <summary>
        /// ファームウェアファイル転送処理
        /// </summary>
        /// <param name="strFile"></param>
        /// <returns>true：正常終了、false：異常終了</returns>
        private static bool UpdateFirmwareFile(string strTermNum, string strFile, int iThreadMax, ref bool isNoPrivateKeyFileError)
        {
            // 戻り値
            bool blnRet = true;
            // Uploads the local firmware file through FTPCommon.UploadFileFTP and returns its
            // result. Any exception is logged and turned into false, including one from an unknown
            // terminal number or device type.
            try
            {
                TerminalBaseDataList tblstr = MainDataList.TerminalBaseList[strTermNum];

                FTPCommon ftpCommon = new FTPCommon();

                string strHostName = string.Empty;
                string strSignal = string.Empty;
                string strErrorMsg = string.Empty;
                string strSrcFile = string.Empty;
                bool blnF03 = false;

                // The path is split into folder and file name because the upload takes them
                // separately. strFile is passed by reference, but its value after the call is not
                // used.
                string strFolder = Path.GetDirectoryName(strFile);
                strFile = Path.GetFileName(strFile);

                // Any transmission setting other than "IPv4" selects the IPv6 source address.
                if (MainDataList.SystemData.Transmission.Equals("IPv4"))
                {
                    strHostName = tblstr.TerminalData["NE_IPV4_SRC_ADDR"];
                }
                else
                {
                    strHostName = tblstr.TerminalData["NE_IPV6_SRC_ADDR"];
                }

                // KeyNameを指定する。
                string tstrDeviceTtype = tblstr.TerminalData["BI_DEVICE_TYPE"];
                // The upload is keyed by the KeyName of the terminal's BI_DEVICE_TYPE.
                string tstrKey = MainDataList.DeviceTypes[tstrDeviceTtype].KeyName;

                // blnF03 stays false and FileKind.None is passed. The signal, error message and
                // source file outputs are discarded.
                blnRet = ftpCommon.UploadFileFTP(strFolder, ref strFile, strTermNum, tstrKey, ref strSignal, ref strErrorMsg, ref strSrcFile, strHostName, blnF03, iThreadMax, ref isNoPrivateKeyFileError, IXFileTransfer.FileKind.None);
            }
            catch (Exception ex)
            {
                SSCommon.WriteLog("Exception::MethodCommon::" + MethodBase.GetCurrentMethod().Name + "::" + ex);
                blnRet = false;
            }
            return blnRet;
        }

        /// <summary>
        /// 制御コマンド連続実行処理［ファームウェア解凍処理］
        /// </summary>
        /// <param name="terminalnumber"></param>
        /// <returns></returns>
        private static bool FirmwareUnzip(string terminalnumber, string firmwarefilepath, string strIPadd, string strMode)
        {
            // Sends the unzip request for the named file in strMode and waits for the reply code
            // "0106". If the exchange fails and the terminal is in the list, SSCommon.SetAdminIdPw
            // is consulted. If it returns true, the message is rebuilt and sent once more, and
            // that second result is returned without calling SetTcpMsgIdPw.
            bool blnRet = false;
            try
            {
                NetworkCommon networkCommon = new NetworkCommon();

                //端末情報マスタデータリスト読込
                TerminalBaseDataList tmpTerminalBase = null;

                //制御コマンド[ファームウェア解凍要求]送信電文作成
                byte[] buffer = networkCommon.CreateFwUnzipMsg(terminalnumber, firmwarefilepath, strMode);

                string[] strRecieveData = null;

                //送信・受信処理
                blnRet = networkCommon.IsSendRecieveTcpMsgRetry(strIPadd, buffer, TransConst.MessageType.FirmwareUnzip, "0106", ref strRecieveData, null);
                // Looked up only after sending, and null when the terminal number is not in the
                // list. On the failure path, a null terminal ends the method with false and no
                // retry.
                tmpTerminalBase = (MainDataList.TerminalBaseList.ContainsKey(terminalnumber)) ? MainDataList.TerminalBaseList[terminalnumber] : null;
                if (blnRet)
                {
                    // 通信成功した場合、IDとpwをInsert/Updateする
                    SSCommon.SetTcpMsgIdPw(tmpTerminalBase);
                }
                else
                {
                    //IDとパスワードを読み込みなおして、もう一度処理する

                    // ID設定が不正の場合のみ戻り値が得られる想定。
                    // 失敗した場合、IDを入力しなおす
                    if (tmpTerminalBase == null || !SSCommon.SetAdminIdPw(tmpTerminalBase, terminalnumber, ref strRecieveData))
                    {
                        // メッセージを表示し、処理中止する場合は終了
                        return blnRet;
                    }

                    //送信電文作成（ユーザー名、パスワードは最新データベース更新後のデータ読み込んだデータ）
                    buffer = networkCommon.CreateFwUnzipMsg(terminalnumber, firmwarefilepath, strMode);

                    //送信・受信処理
                    blnRet = networkCommon.IsSendRecieveTcpMsgRetry(strIPadd, buffer, TransConst.MessageType.FirmwareUnzip, "0106", ref strRecieveData, null);
                }
            }
            catch (NullReferenceException ex)
            {
                // A NullReferenceException yields false without rethrowing. Every other exception
                // is logged and rethrown to IsFirmwareExec, whose catch reports it.
                SSCommon.WriteLog("NullReferenceException::MethodCommon::" + MethodBase.GetCurrentMethod().Name + "::" + ex);
                blnRet = false;
            }
            catch (Exception ex)
            {
                SSCommon.WriteLog("Exception::MethodCommon::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::" + ex);
                blnRet = false;
                throw;
            }

            return blnRet;
        }

        /// <summary>
        /// 制御コマンド連続実行処理［ファームウェア解凍確認処理］
        /// </summary>
        /// <param name="terminalnumber"></param>
        /// <returns></returns>
        private static bool FirmwareUnzipConfirm(string terminalnumber, string strIPadd)
        {
            // Sends the mode "00" unzip result message repeatedly until a successful reply carries
            // "0001" in its second field. A successful reply with any other value sends the same
            // buffer again at once, with no wait between rounds. The first failed exchange can
            // trigger one resend with new credentials, and the loop ends either way. The method
            // then returns that resend's result, or false.
            bool blnRet = true;
            try
            {
                NetworkCommon networkCommon = new NetworkCommon();

                // Set only by a "0001" reply or by the failure branch.
                bool blnExitFlag = false;

                //制御コマンド［解凍結果応答］送信電文作成
                byte[] buffer = networkCommon.CreateFwUnzipConfMsg(terminalnumber, "00");

                string[] strRecieveData = null;
                TerminalBaseDataList tmpTerminalBase = null;

                do
                {
                    blnRet = networkCommon.IsSendRecieveTcpMsgRetry(strIPadd, buffer, TransConst.MessageType.FirmwareUnzipConfirm, "0107", ref strRecieveData, null);
                    tmpTerminalBase = (MainDataList.TerminalBaseList.ContainsKey(terminalnumber)) ? MainDataList.TerminalBaseList[terminalnumber] : null;
                    // 通信成功した場合、IDとpwをInsert/Updateする
                    if (blnRet)
                    {
                        // 成功した場合
                        SSCommon.SetTcpMsgIdPw(tmpTerminalBase);
                        // If strRecieveData has fewer than two entries, this throws
                        // IndexOutOfRangeException, which the second catch logs and rethrows.
                        if (strRecieveData[1].Equals("0001"))
                        {
                            // 処理が完了したら、ループを抜ける
                            blnExitFlag = true;
                        }
                    }
                    else
                    {
                        // 通信に失敗した場合
                        // IDとパスワードを読み込みなおして、もう一度処理する

                        //TCPMSGIDPWの使用
                        //ID設定が不正の場合のみ戻り値が得られる想定。
                        //失敗した場合、IDを入力しなおす
                        if (tmpTerminalBase != null && SSCommon.SetAdminIdPw(tmpTerminalBase, terminalnumber, ref strRecieveData))
                        {
                            //送信電文作成（ユーザー名、パスワードは最新データベース更新後のデータ読み込んだデータ）
                            buffer = networkCommon.CreateFwUnzipConfMsg(terminalnumber, "00");

                            //送信・受信処理
                            blnRet = networkCommon.IsSendRecieveTcpMsgRetry(strIPadd, buffer, TransConst.MessageType.FirmwareUnzipConfirm, "0107", ref strRecieveData, null);
                        }
                        // ループ処理を抜ける
                        blnExitFlag = true;
                    }
                }
                while (!blnExitFlag);
            }
            catch (NullReferenceException ex)
            {
                // Only NullReferenceException is absorbed into false here.
                SSCommon.WriteLog("NullReferenceException::MethodCommon::" + MethodBase.GetCurrentMethod().Name + "::" + ex);
                blnRet = false;
            }
            catch (Exception ex)
            {
                SSCommon.WriteLog("Exception::MethodCommon::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::" + ex);
                blnRet = false;
                throw;
            }
            return blnRet;
        }

        /// <summary>
        /// 制御コマンド連続実行処理［ファームウェア解凍解除］
        /// </summary>
        /// <param name="terminalnumber"></param>
        /// <returns></returns>
        private static bool FirmwareUnzipConfirmCancel(string terminalnumber, string strIPadd)
        {
            // Sends the unzip result message with mode "01" once, with the same single credential
            // retry as FirmwareUnzip. IsFirmwareExec calls it only after FirmwareUnzipConfirm
            // fails.
            bool blnRet = true;
            try
            {
                NetworkCommon networkCommon = new NetworkCommon();

                TerminalBaseDataList tmpTerminalBase = null;

                //制御コマンド［解凍結果応答］送信電文作成
                byte[] buffer = networkCommon.CreateFwUnzipConfMsg(terminalnumber, "01");

                string[] strRecieveData = null;

                //送信・受信処理
                blnRet = networkCommon.IsSendRecieveTcpMsgRetry(strIPadd, buffer, TransConst.MessageType.FirmwareUnzipConfirm, "0107", ref strRecieveData, null);
                // A terminal number not in the list gives null, and then a failed send is returned
                // without a retry.
                tmpTerminalBase = (MainDataList.TerminalBaseList.ContainsKey(terminalnumber)) ? MainDataList.TerminalBaseList[terminalnumber] : null;
                if (blnRet)
                {
                    //通信成功した場合、IDとpwをInsert/Updateする
                    SSCommon.SetTcpMsgIdPw(tmpTerminalBase);
                }
                else
                {
                    //IDとパスワードを読み込みなおして、もう一度処理する

                    //TCPMSGIDPWの使用
                    //ID設定が不正の場合のみ戻り値が得られる想定。
                    //失敗した場合、IDを入力しなおす
                    if (tmpTerminalBase != null && SSCommon.SetAdminIdPw(tmpTerminalBase, terminalnumber, ref strRecieveData))
                    {

                        //送信電文作成（ユーザー名、パスワードは最新データベース更新後のデータ読み込んだデータ）
                        buffer = networkCommon.CreateFwUnzipConfMsg(terminalnumber, "01");

                        //送信・受信処理
                        blnRet = networkCommon.IsSendRecieveTcpMsgRetry(strIPadd, buffer, TransConst.MessageType.FirmwareUnzipConfirm, "0107", ref strRecieveData, null);
                    }
                }
            }
            catch (NullReferenceException ex)
            {
                SSCommon.WriteLog("NullReferenceException::MethodCommon::" + MethodBase.GetCurrentMethod().Name + "::" + ex);
                blnRet = false;
            }
            catch (Exception ex)
            {
                SSCommon.WriteLog("Exception::MethodCommon::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::" + ex);
                blnRet = false;
                throw;
            }
            return blnRet;
        }

        /// <summary>
        /// 制御コマンド連続実行処理［ファームウェア有効化処理］
        /// </summary>
        /// <param name="terminalnumber"></param>
        /// <returns></returns>
        private static bool FirmwareUpdate(string terminalnumber, string strIPadd)
        {
            // Sends the activation request from CreateFwUpdMsg and waits for the reply code
            // "0108". On success the credentials are stored. On failure there is one resend, only
            // if SetAdminIdPw returns true for a known terminal, and its result is returned as it
            // is.
            bool blnRet = true;
            try
            {
                NetworkCommon networkCommon = new NetworkCommon();
                TerminalBaseDataList tmpTerminalBase = null;

                //制御コマンド［ファームウェア有効化要求］送信電文作成
                byte[] buffer = networkCommon.CreateFwUpdMsg(terminalnumber);

                string[] strRecieveData = null;

                //送信・受信処理
                blnRet = networkCommon.IsSendRecieveTcpMsgRetry(strIPadd, buffer, TransConst.MessageType.FirmwareUpdate, "0108", ref strRecieveData, null);
                // As in FirmwareUnzip, a terminal missing from the list makes a failed send final.
                tmpTerminalBase = (MainDataList.TerminalBaseList.ContainsKey(terminalnumber)) ? MainDataList.TerminalBaseList[terminalnumber] : null;
                if (blnRet)
                {
                    // 通信成功した場合、IDとpwをInsert/Updateする
                    SSCommon.SetTcpMsgIdPw(tmpTerminalBase);
                }
                else
                {
                    //IDとパスワードを読み込みなおして、もう一度処理する

                    //ID設定が不正の場合のみ戻り値が得られる想定。
                    //失敗した場合、IDを入力しなおす
                    if (tmpTerminalBase != null && SSCommon.SetAdminIdPw(tmpTerminalBase, terminalnumber, ref strRecieveData))
                    {
                        //送信電文作成（ユーザー名、パスワードは最新データベース更新後のデータ読み込んだデータ）
                        buffer = networkCommon.CreateFwUpdMsg(terminalnumber);

                        //送信・受信処理
                        blnRet = networkCommon.IsSendRecieveTcpMsgRetry(strIPadd, buffer, TransConst.MessageType.FirmwareUpdate, "0108", ref strRecieveData, null);
                    }

                }
            }
            catch (NullReferenceException ex)
            {
                // NullReferenceException becomes false; other exceptions are logged and rethrown.
                SSCommon.WriteLog("NullReferenceException::MethodCommon::" + MethodBase.GetCurrentMethod().Name + "::" + ex);
                blnRet = false;
            }
            catch (Exception ex)
            {
                SSCommon.WriteLog("Exception::MethodCommon::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::" + ex);
                blnRet = false;
                throw;
            }
            return blnRet;
        }

        /// <summary>
        /// 制御コマンド連続実行処理［ファームウェア有効化確認完了］
        /// </summary>
        /// <param name="terminalnumber"></param>
        /// <returns></returns>
        private static bool FirmwareUpdateConfirm(string terminalnumber, string hostname)
        {
            // Sends the mode "00" activation result message in rounds of three attempts, with a
            // 10-second sleep before each attempt, until a reply settles the outcome. A first
            // field of "0002" or "0001" ends with false. A first field of "0109" ends with true
            // when the second field is "100", and with false when it is "65535". Other successful
            // replies keep blnRet true, and sending goes on.
            bool blnRet = true;
            try
            {
                NetworkCommon networkCommon = new NetworkCommon();

                //制御コマンド［有効化結果応答］送信電文作成
                byte[] buffer = networkCommon.CreateFwUpdConfMsg(terminalnumber, "00");

                // Set when a reply settles the result, or after a round whose last attempt left
                // blnRet false.
                bool blnEndFlag = false;
                string[] strRecieveData = new string[] { };
                do
                {
                    // iRetry is passed to IsSendRecieveTcpMsg. Unlike the other steps, this one
                    // calls IsSendRecieveTcpMsg rather than IsSendRecieveTcpMsgRetry, and never
                    // calls SetAdminIdPw or SetTcpMsgIdPw.
                    for (int iRetry = 0; iRetry < 3; iRetry++)
                    {
                        // 処理を10秒待機する
                        System.Threading.Thread.Sleep(10000);

                        // 電文送信処理
                        if (networkCommon.IsSendRecieveTcpMsg(hostname, buffer, TransConst.MessageType.FirmwareUpdateConfirm, ref strRecieveData, null, iRetry) && strRecieveData.Length > 0)
                        {
                            // 終了コマンド
                            if (strRecieveData[0].Equals("0002") ||
                                strRecieveData[0].Equals("0001"))
                            {
                                // ファームのアップデートに失敗しました。
                                blnRet = false;
                                // break leaves only the inner loop; because blnRet is false, the
                                // check after that loop ends the outer loop too.
                                break;
                            }

                            // Any successful reply that does not settle the outcome resets blnRet
                            // to true, so a failure earlier in the same round is overridden by a
                            // later success.
                            blnRet = true;

                            if (strRecieveData[0].Equals("0109"))
                            {
                                if (strRecieveData[1].Equals("100"))
                                {
                                    // Ends both loops with true.
                                    blnEndFlag = true;
                                    break;
                                }
                                else if (strRecieveData[1].Equals("65535"))
                                {
                                    // Ends both loops with false.
                                    blnRet = false;
                                    blnEndFlag = true;
                                    break;
                                }
                            }
                        }
                        else
                        {
                            // A failed attempt does not break out of the round. If attempt 1 fails
                            // and attempts 2 and 3 get ordinary replies, the round ends with
                            // blnRet true and a new round starts. If attempt 3 fails, the whole
                            // wait ends with false.
                            blnRet = false;
                        }
                    }

                    // Only the state left by a round's last attempt is tested here, and each round
                    // sleeps at least 30 seconds in total.
                    if (!blnRet)
                    {
                        // 中断フラグをオンにする。
                        blnEndFlag = true;
                    }
                }
                while (!blnEndFlag);
            }

            catch (NullReferenceException ex)
            {
                SSCommon.WriteLog("NullReferenceException::MethodCommon::" + MethodBase.GetCurrentMethod().Name + "::" + ex);
                blnRet = false;
            }
            catch (Exception ex)
            {
                SSCommon.WriteLog("Exception::MethodCommon::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::" + ex);
                blnRet = false;
                throw;
            }

            return blnRet;
        }

        /// <summary>
        /// 制御コマンド連続実行処理［ファームウェア有効化確認解除］
        /// </summary>
        /// <param name="terminalnumber"></param>
        /// <returns></returns>
        private static bool FirmwareUpdateConfirmCancel(string terminalnumber, string strIPadd)
        {
            // Sends the activation result message with mode "01" once, waiting for "0109" instead
            // of "0108", with the usual single credential retry. IsFirmwareExec ignores its
            // result.
            bool blnRet = true;
            try
            {
                NetworkCommon networkCommon = new NetworkCommon();

                TerminalBaseDataList tmpTerminalBase = null;

                //制御コマンド［有効化結果応答］送信電文作成
                byte[] buffer = networkCommon.CreateFwUpdConfMsg(terminalnumber, "01");

                string[] strRecieveData = null;

                //送信・受信処理
                blnRet = networkCommon.IsSendRecieveTcpMsgRetry(strIPadd, buffer, TransConst.MessageType.FirmwareUpdateConfirm, "0109", ref strRecieveData, null);
                // A terminal missing from the list turns a failed send straight into the returned
                // false.
                tmpTerminalBase = (MainDataList.TerminalBaseList.ContainsKey(terminalnumber)) ? MainDataList.TerminalBaseList[terminalnumber] : null;
                if (blnRet)
                {
                    // 通信成功した場合、IDとpwをInsert/Updateする
                    SSCommon.SetTcpMsgIdPw(tmpTerminalBase);
                }
                else
                {
                    //IDとパスワードを読み込みなおして、もう一度処理する

                    //ID設定が不正の場合のみ戻り値が得られる想定。
                    //失敗した場合、IDを入力しなおす
                    if (tmpTerminalBase != null && SSCommon.SetAdminIdPw(tmpTerminalBase, terminalnumber, ref strRecieveData))
                    {
                        //送信電文作成（ユーザー名、パスワードは最新データベース更新後のデータ読み込んだデータ）
                        buffer = networkCommon.CreateFwUpdConfMsg(terminalnumber, "01");

                        //送信・受信処理
                        blnRet = networkCommon.IsSendRecieveTcpMsgRetry(strIPadd, buffer, TransConst.MessageType.FirmwareUpdateConfirm, "0109", ref strRecieveData, null);
                    }
                }
            }
            catch (NullReferenceException ex)
            {
                SSCommon.WriteLog("NullReferenceException::MethodCommon::" + MethodBase.GetCurrentMethod().Name + "::" + ex);
                blnRet = false;
            }
            catch (Exception ex)
            {
                SSCommon.WriteLog("Exception::MethodCommon::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::" + ex);
                blnRet = false;
                throw;
            }
            return blnRet;
        }

        /// <summary>
        /// ファームバージョンチェック
        /// </summary>
        /// <param name="strFrmVersion">ファームバージョン</param>
        /// <param name="strKind">機種区分</param>
        /// <param name="strTermNo">対象端末番号</param>
        /// <returns>true:成功、false:失敗</returns>
        public static bool FirmVersionCheck(string strFrmVersion, string strKind, string strTermNo)
        {
            // 戻り値
            bool blnRet = true;
            // Returns false when strFrmVersion is below the fixed minimum "5.10". The kind tested
            // below skips the check and always returns true, and strTermNo is not used.
            try
            {
                if ("IX-SOFT" != strKind)
                {
                    // Only the first two dot-separated parts count, joined without the dot, so
                    // "5.10" and "5.10.3" both become "510". Both joined strings go through
                    // SSCommon.TryParseHexToInt32 before they are compared.
                    string[] splVer = strFrmVersion.Split('.');
                    int intCurVer = 0;
                    // A version with no dot leaves intCurVer at 0, which is below any positive
                    // minimum.
                    if (1 < splVer.Length)
                    {
                        intCurVer = SSCommon.TryParseHexToInt32(splVer[0] + splVer[1]);
                    }

                    // Both branches give "5.10", so every kind that reaches this point is held to
                    // the same minimum.
                    string strCheckVersion = (Device.IsIxTerminal(strKind)) ? "5.10" : "5.10";
                    string[] splVer2 = strCheckVersion.Split('.');
                    int intCheckVer = 0;
                    if (1 < splVer2.Length)
                    {
                        intCheckVer = SSCommon.TryParseHexToInt32(splVer2[0] + splVer2[1]);
                    }

                    // An equal value passes; only a strictly lower value fails.
                    if (intCurVer < intCheckVer)
                    {
                        blnRet = false;
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception, such as one from a null strFrmVersion, is shown to the user but
                // leaves blnRet true, so the method reports success.
                SSCommon.MessageError("MethodCommon", System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
            return blnRet;
        }

        /// <summary>
        /// 年月日チェック処理
        /// </summary>
        /// <param name="strYear"></param>
        /// <param name="strMonth"></param>
        /// <param name="strDay"></param>
        /// <returns></returns>
        public static bool IsCheckDate(string strYear, string strMonth, string strDay, string strHour, string strMinute, string strSecond)
        {
            // Checks that six strings form a real date and time. Each one must parse as an Int32,
            // and only if all of them do is the combined "y/m/d h:m:s" text given to
            // DateTime.TryParse. That call rejects impossible values such as day 31 in a 30-day
            // month or hour 25.
            bool blnRet = true;
            DateTime dt = new DateTime();

            try
            {
                // n only receives the parsed values. No range is checked here, so out-of-range
                // numbers are caught only by DateTime.TryParse.
                int n = 0;

                //年：数値チェック
                if (!Int32.TryParse(strYear, out n))
                {
                    blnRet = false;
                }

                //月：数値チェック
                if (!Int32.TryParse(strMonth, out n))
                {
                    blnRet = false;
                }

                //日：数値チェック
                if (!Int32.TryParse(strDay, out n))
                {
                    blnRet = false;
                }

                //時：数値チェック
                if (!Int32.TryParse(strHour, out n))
                {
                    blnRet = false;
                }

                //分：数値チェック
                if (!Int32.TryParse(strMinute, out n))
                {
                    blnRet = false;
                }

                //秒：数値チェック
                if (!Int32.TryParse(strSecond, out n))
                {
                    blnRet = false;
                }

                //存在しない日付の場合エラー
                if (blnRet)
                {
                    // DateTime.TryParse follows the current culture, so the machine's date
                    // settings decide how the slash-separated parts are read. dt itself is not
                    // returned.
                    if (!DateTime.TryParse(strYear + @"/" + strMonth + @"/" + strDay + @" " + strHour + ":" + strMinute + ":" + strSecond, out dt))
                    {
                        blnRet = false;
                    }
                }
            }
            catch
            {
                throw;
            }

            return blnRet;
        }

        /// <summary>
        /// 端末関連付けキーチェック処理
        /// </summary>
        /// <param name="strTermNo"></param>
        /// <returns></returns>
        public static bool blnAssociationCheck(string strTermNo, ref string strIPadd)
        {
            // Returns true when the terminal has a non-empty BI_ASSOCIATION_KEY, and sets strIPadd
            // to its IPv4 or IPv6 source address according to the transmission setting. With no
            // key, a warning is shown and false is returned.
            bool blnRet = false;
            try
            {
                // An unknown terminal number makes this lookup throw; the catch shows the error
                // and returns false.
                TerminalBaseDataList tblstr = MainDataList.TerminalBaseList[strTermNo];

                // 端末関連付けキー
                if (string.IsNullOrEmpty(SSCommon.TBDataListRead(tblstr, "BI_ASSOCIATION_KEY")))
                {
                    SSCommon.MessageWarning(MessageCommon.MsgWarTermNotAssociation);
                    return blnRet;
                }

                //通信経路がIPv4か
                if (MainDataList.SystemData.Transmission.Equals("IPv4"))
                {
                    strIPadd = SSCommon.TBDataListRead(tblstr, "NE_IPV4_SRC_ADDR");
                }
                else if (MainDataList.SystemData.Transmission.Equals("IPv6"))
                {
                    strIPadd = SSCommon.TBDataListRead(tblstr, "NE_IPV6_SRC_ADDR");
                }
                // If the transmission setting is neither "IPv4" nor "IPv6", strIPadd keeps the
                // caller's value and the result is still true.
                blnRet = true;
            }
            catch (Exception ex)
            {
                SSCommon.MessageError("MethodCommon", System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
                return blnRet;
            }
            return blnRet;
        }

        /// <summary>
        /// Create System Folder
        /// </summary>
        /// <param name="strSysName"></param>
        public static void CreateSystemFolder(string strSysName, Boolean bRestore = false)
        {
            // Points the shared SSCommon.g_LoadSystemDirectry at
            // g_ProgramDataPath\SystemData\<name>, then lays out that system's folders and
            // starting files. Code such as IsFirmwareFile builds paths from this global. Unless
            // bRestore is true, the in-memory terminal, terminal number, table, IP terminal and
            // location lists are then cleared. Exceptions are logged and rethrown.
            try
            {
                // フォルダパスを設定する。
                SSCommon.g_LoadSystemDirectry = SSCommon.g_ProgramDataPath + @"\SystemData\" + strSysName;
                // フォルダを作成する。
                SSCommon.NormalCreateFolder(SSCommon.g_ProgramDataPath + @"\SystemData");

                // システムフォルダ
                SSCommon.NormalCreateFolder(SSCommon.g_LoadSystemDirectry);

                // 隠しフォルダ作成
                SSCommon.HiddenCreateFolder(SSCommon.g_LoadSystemDirectry + @"\CommonData");
                // CommonData, Setting and temp go through HiddenCreateFolder, while Setting\old
                // goes through NormalCreateFolder. Each parent folder is created before its child.
                SSCommon.HiddenCreateFolder(SSCommon.g_LoadSystemDirectry + @"\Setting");
                SSCommon.NormalCreateFolder(SSCommon.g_LoadSystemDirectry + @"\Setting\old");
                SSCommon.HiddenCreateFolder(SSCommon.g_LoadSystemDirectry + @"\temp");

                // ファイル生成
                CreateFile(SSCommon.g_LoadSystemDirectry + @"\CommonData\LocationList.txt");
                // CreateFile truncates an existing file, so LocationList.txt is already empty at
                // this point. The template copy does not overwrite. If SystemSetting.XML already
                // exists, CopyFile rethrows an IOException and the files after this line are not
                // created. A missing template is only logged.
                CopyFile(SSCommon.g_ApplicationPath + @"\Template\TemplateSystemSetting.XML", SSCommon.g_LoadSystemDirectry + @"\CommonData\SystemSetting.XML");
                CreateFile(SSCommon.g_LoadSystemDirectry + @"\CommonData\SettingAssociationList.txt");
                CreateFile(SSCommon.g_LoadSystemDirectry + @"\CommonData\NetworkCameraList.txt");
                CreateFile(SSCommon.g_LoadSystemDirectry + @"\CommonData\ProfileList.txt");

                // One TermProfileList_<key>.txt is created for each device type key whose KeyName
                // Device.IsInterphone accepts.
                foreach (var key in MainDataList.DeviceTypes.Keys)
                {
                    if (Device.IsInterphone(MainDataList.DeviceTypes[key].KeyName))
                    {
                        CreateFile(SSCommon.g_LoadSystemDirectry + @"\CommonData" + String.Format(@"\TermProfileList_{0}.txt", key));
                    }
                }
                CreateFile(SSCommon.g_LoadSystemDirectry + @"\CommonData\IPTerminalList.txt");

                // Passing bRestore as true keeps the current in-memory lists; each list is checked
                // for null before it is cleared.
                if (bRestore == false)
                {
                    if (MainDataList.TerminalBaseList != null)
                    {
                        MainDataList.TerminalBaseList.Clear();
                    }
                    if (MainDataList.TermNoList != null)
                    {
                        MainDataList.TermNoList.Clear();
                    }
                    if (MainDataList.TableList != null)
                    {
                        MainDataList.TableList.Clear();
                    }
                    if (MainDataList.IPTerminalList != null)
                    {
                        MainDataList.IPTerminalList.Clear();
                    }
                    //設置場所 追加
                    if (MainDataList.Locations != null)
                    {
                        MainDataList.Locations.Clear();
                    }
                }
            }
            catch (Exception ex)
            {
                SSCommon.WriteLog("Exception::MethodCommon::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::" + ex);
                throw;
            }
        }

        /// <summary>
        /// 指定したファイルを作成する
        /// </summary>
        /// <param name="strFilePath">作成するファイルのパス</param>
        public static void CreateFile(string strFilePath)
        {
            // File.Create makes a new file, or truncates an existing one to zero length, and the
            // using block closes it at once, so on success the file is empty. Errors such as a
            // missing folder are logged and rethrown.
            try
            {
                using (FileStream fs = File.Create(strFilePath))
                {
                    if (fs != null)
                    {
                        fs.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                SSCommon.WriteLog("Exception::MethodCommon::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::" + ex);
                throw;
            }
        }

        /// <summary>
        /// ファイルをコピーする
        /// </summary>
        /// <param name="strInFilePath">コピー元のファイルのパス</param>
        /// <param name="strOutFilePath">コピー先のファイルのパス</param>
        public static void CopyFile(string strInFilePath, string strOutFilePath)
        {
            // Copies without overwriting, so File.Copy throws IOException when the destination
            // exists; that exception is logged and rethrown. A missing source is only logged as
            // Debug, and nothing is created.
            try
            {
                if (File.Exists(strInFilePath))
                {
                    File.Copy(strInFilePath, strOutFilePath);
                }
                else
                {
                    SSCommon.WriteLog("Debug::MethodCommon::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::strInFilePath=[" + strInFilePath + "] Nothing");
                }
            }
            catch (Exception ex)
            {
                SSCommon.WriteLog("Exception::MethodCommon::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::" + ex);
                throw;
            }
        }

        /// <summary>
        /// ファイルを上書きコピーする
        /// </summary>
        /// <param name="strInFilePath">コピー元のファイルのパス</param>
        /// <param name="strOutFilePath">コピー先のファイルのパス</param>
        public static void OverwriteCopyFile(string strInFilePath, string strOutFilePath)
        {
            // Same as CopyFile, except that File.Copy's overwrite flag replaces an existing
            // destination.
            try
            {
                if (File.Exists(strInFilePath))
                {
                    File.Copy(strInFilePath, strOutFilePath, true);
                }
                else
                {
                    // A missing source leaves any existing destination untouched.
                    SSCommon.WriteLog("Debug::MethodCommon::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::strInFilePath=[" + strInFilePath + "] Nothing");
                }
            }
            catch (Exception ex)
            {
                SSCommon.WriteLog("Exception::MethodCommon::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::" + ex);
                throw;
            }
        }

        /// <summary>
        /// ファイルを上書き移動する
        /// </summary>
        /// <param name="strInFilePath">移動元のファイルのパス</param>
        /// <param name="strOutFilePath">移動先のファイルのパス</param>
        public static void OverwriteMoveFile(string strInFilePath, string strOutFilePath)
        {
            // The two-argument File.Move throws when the destination exists, so the destination is
            // deleted first. The delete comes before the move, so if the source is missing or the
            // move fails, the old destination is already gone. The exception is logged and
            // rethrown.
            try
            {
                if (File.Exists(strOutFilePath))
                {
                    File.Delete(strOutFilePath); ;
                }
                File.Move(strInFilePath, strOutFilePath);
            }
            catch (Exception ex)
            {
                SSCommon.WriteLog("Exception::MethodCommon::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::" + ex);
                throw;
            }
        }
    }
}
