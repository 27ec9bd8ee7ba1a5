/*
 * Moves setting, sound, image and schedule files between this PC and a device identified by a
 * terminal number, over SFTP or, for the one key name routed to IXFileTransfer, over that class
 * instead. Each public upload or download first runs a TCP request/response exchange through
 * NetworkCommon. That reply supplies the SFTP password, Base64 in field 2, and the host in field
 * 3; when the first exchange fails and SetAdminIdPw returns true, the request is rebuilt and sent
 * once more. The SFTP helpers at the end offer only aes256-ctr and hmac-sha2-512, register a
 * temporary public key when no password is given, make up to three connection attempts, and hand
 * the registration status to DeleteRsaKeyPair in finally. Credentials shared between threads sit
 * in SSCommon.g_TcpMsgIdPw, which every read or write here locks. With GZip requested, each
 * transfer is wrapped in temporary compressed files that the methods delete afterwards.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using Renci.SshNet;
using SupportTool.Commons;
using SupportTool.ConfigFiles;

using static SupportTool.Commons.Device;
using static SupportTool.Commons.SSConstLanguage;
using static SupportTool.Commons.SSCommon;
using static SupportTool.ConfigFiles.MainDataList;
using System.Diagnostics;

namespace SupportTool.Transmissions
{
    /// <summary>
    /// Holds a single NetworkCommon that builds and exchanges the TCP messages. Every transfer
    /// method depends on it, so an instance is usable from construction until close() is called.
    /// </summary>
    public class FTPCommon
    {
        /// <summary>
        /// Created once in the constructor and used by all methods below except the image and
        /// schedule downloads, which create their own. If construction failed it stays null, and
        /// any method that reaches it throws NullReferenceException.
        /// </summary>
        private NetworkCommon m_NwCommon;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FTPCommon()
        {
            // A failure creating NetworkCommon is reported through MessageError rather than
            // thrown. The object therefore still constructs, with m_NwCommon left null.
            try
            {
                // ネットワークコモンクラスインスタンス作成
                m_NwCommon = new NetworkCommon();
            }
            catch (Exception ex)
            {
                // Looks up the constructor's own MethodBase so that the error report can name the
                // method that failed.
                MethodBase thismethod = System.Reflection.MethodBase.GetCurrentMethod();

                SupportTool.Commons.SSCommon.MessageError(this.GetType().Name, thismethod.Name, ex);
            }
        }

        /// <summary>
        /// クラス終了処理
        /// </summary>
        public void close()
        {
            // Drops the NetworkCommon reference, so this must be the last call on the instance.
            // Any later transfer call reaches m_NwCommon and throws NullReferenceException.
            m_NwCommon = null;
        }

        /// <summary>
        /// 設定ファイルを機器へアップロード
        /// </summary>
        /// <param name="strLocalPath">設定ファイルフォルダのフルパス</param>
        /// <param name="strFileName">設定ファイル名(ファイルのみ)</param>
        /// <param name="strTerNum">機器番号</param>
        /// <param name="strDeviceTypeName">機器KeyName</param>
        /// <param name="strUser">FTP用User</param>
        /// <param name="strPw">FTP用Pw(IX系のみ使用)</param>
        /// <param name="strHostName">FTP接続IPAddress</param>
        /// <param name="strIPAddress">機器通信送信先ipadd</param>
        /// <param name="blnGZipFlg">GZIPフラグ(True:実施/False:無し)</param>
        /// <param name="strSdcardRef">SDカード有無信号</param>
        /// <param name="sSdcardRes">SDカード有無返信(-1:不要　0:無 1:有)</param>
        /// <returns></returns>
        public bool UploadSettingFileFTP(string strLocalPath, ref string strFileName, string strTerNum, string strDeviceTypeName, ref string strUser, ref string strPw, ref string strHostName, string strIPAddress, bool blnGZipFlg, string strSdcardRef, int iThreadMax, ref short sSdcardRes, ref bool isNoPrivateKeyFileError)
        {
            // Stays false until a handshake or transfer step succeeds. Every early return and the
            // catch hand back this value, so a missing file, a failed handshake, a failed transfer
            // and an exception all look the same to the caller.
            bool ret = false;

            // Declared outside the try so it exists for the whole method. It is assigned from
            // TerminalBaseList only after the local file is known to exist.
            SupportTool.ConfigFiles.TerminalBaseDataList wTerBase = (null);
            // Steps in order: build the Windows path, optionally compress, pick credentials or run
            // the handshake, transfer, then delete the compressed copy. An exception at any step
            // is logged together with the host name.
            try
            {
                // アップロードパス作成
                string strNonCompFilePath = strLocalPath + "\\" + strFileName;
                // 存在チェック
                if (!File.Exists(strNonCompFilePath))
                {
                    // エラーログ
                    SupportTool.Commons.SSCommon.WriteLog("Error::FTPCommon::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::strHostName=[" + strHostName + "]:strFullPath=[" + strNonCompFilePath + "] Nothing");
                    // The SD-card reply is set to 0 here and on most later exits. The return after
                    // a failed pre-transfer handshake and the catch path leave it as the caller
                    // passed it.
                    sSdcardRes = 0;
                    return ret;
                }

                // strCompPath is the file actually sent: the compressed copy when blnGZipFlg is
                // true, otherwise the original. localUploadFileName is the name the file gets on
                // the device.
                string strCompPath = string.Empty;
                string strCompRemoteFileName = string.Empty;
                string strRemoteFileName = string.Empty;
                string localUploadFileName = string.Empty;

                // Base data for strTerNum, or null when TerminalBaseList has no such key. With
                // null, the stored-credential fallbacks and the SetAdminIdPw retries below are all
                // skipped.
                wTerBase = SupportTool.ConfigFiles.MainDataList.TerminalBaseList.ContainsKey(strTerNum) ? SupportTool.ConfigFiles.MainDataList.TerminalBaseList[strTerNum] : null;

                // 圧縮必要有無確認？
                if (blnGZipFlg)
                {
                    // 圧縮する
                    SupportTool.Commons.SSCommon.CompressFile(strNonCompFilePath, ref strCompPath);

                    // Splits the name at its first hyphen. A name without a hyphen makes IndexOf
                    // return -1, so Substring throws ArgumentOutOfRangeException and the catch
                    // ends the method with false.
                    string strBaseFileName = strFileName.Substring(0, strFileName.IndexOf("-"));
                    // Keeps everything after the first hyphen. Example: "ABC-12345.cfg" has its
                    // hyphen at index 3, so strBaseFileName is "ABC" and this remainder is
                    // "12345.cfg".
                    strCompRemoteFileName = strFileName.Remove(0, strFileName.IndexOf("-") + 1);

                    // Removes IndexOf("-") - 1 more leading characters from the remainder and
                    // appends what is left to the base before GetCompFileName derives the upload
                    // name. Continuing the example, 3 - 1 = 2 characters go, "345.cfg" remains,
                    // and "ABC345.cfg" is passed in.
                    SupportTool.Commons.SSCommon.GetCompFileName(strBaseFileName + strCompRemoteFileName.Remove(0, strFileName.IndexOf("-") - 1), out localUploadFileName);
                }
                else
                {
                    // 圧縮無
                    strCompPath = strNonCompFilePath;
                    // Without compression the original file is sent under its own name. There is
                    // then no temporary file, and the later deletions are guarded by blnGZipFlg.
                    localUploadFileName = strFileName;
                }

                // The request bytes, message type and expected reply code are chosen together and
                // reused by the transfer helpers and the retry paths, so all three must stay in
                // step when any of them changes.
                byte[] bytSendMsg = null;
                string[] strReceiveResult = null;
                TransConst.MessageType messageType;
                string strMessegeResponse = string.Empty;

                // SystemExtendMode pairs the Ver3 builder with FtpGetVer3 and its own reply code.
                // Otherwise the older builder is used with FtpGet and "0103".
                if (MainDataList.SystemData.SystemExtendMode)
                {
                    // ファイル転送開始要求を送る(ver3)
                    bytSendMsg = m_NwCommon.CreateFtpGetMsgVer3(strTerNum, null, null);
                    messageType = TransConst.MessageType.FtpGetVer3;
                    strMessegeResponse = "0133";
                }
                else
                {
                    // ファイル転送開始要求を送る(ver1,2)
                    bytSendMsg = m_NwCommon.CreateFtpGetMsg(strTerNum, null, null);
                    messageType = TransConst.MessageType.FtpGet;
                    strMessegeResponse = "0103";
                }

                // When IsIxTerminal is false, no request is sent here. Only the SFTP user and host
                // are set, and SFTPUploadFile sends bytSendMsg itself after its SSH connection is
                // up.
                if (!IsIxTerminal(strDeviceTypeName))
                {
                    // Admin Id/pwを取り出す
                    lock (SupportTool.Commons.SSCommon.g_TcpMsgIdPw)
                    if (SupportTool.Commons.SSCommon.g_TcpMsgIdPw.ContainsKey(strTerNum))
                    {
                        // The lock above covers this whole if/else-if, so the ContainsKey test and
                        // this read see a single state of the dictionary that other threads also
                        // update. Element 0 of the stored array is the user.
                        strUser = SupportTool.Commons.SSCommon.g_TcpMsgIdPw[strTerNum][0]; // "admin" 固定
                    }
                    else if (wTerBase != null)
                    {
                        // With no cached entry, the user comes from the stored base data:
                        // BI_ADMIN_ID when BI_COMMUNICATION_MEMO_A is empty, otherwise that memo
                        // value. If wTerBase is null as well, strUser keeps the caller's value.
                        if (string.IsNullOrEmpty(SupportTool.Commons.SSCommon.TBDataListRead(wTerBase, "BI_COMMUNICATION_MEMO_A")))
                        {
                            strUser = SupportTool.Commons.SSCommon.TBDataListRead(wTerBase, "BI_ADMIN_ID");
                        }
                        else
                        {
                            strUser = SupportTool.Commons.SSCommon.TBDataListRead(wTerBase, "BI_COMMUNICATION_MEMO_A"); // "admin" 固定
                        }
                    }

                    // No reply has supplied a host on this path, so the device's own IP becomes
                    // the SFTP host.
                    strHostName = strIPAddress;
                }
                else
                {
                    // ファイル転送開始要求送信→レスポンス受信
                    ret = m_NwCommon.IsSendRecieveTcpMsgRetry(strIPAddress, bytSendMsg, messageType, strMessegeResponse, ref strReceiveResult);
                    if (ret)
                    {
                        // Throughout this file, a successful exchange is followed by SetTcpMsgIdPw
                        // with the same base data, before any read of g_TcpMsgIdPw.
                        SupportTool.Commons.SSCommon.SetTcpMsgIdPw(wTerBase);
                    }
                    else
                    {
                        // Admin@ID/PWの取得
                        if (wTerBase != null && SupportTool.Commons.SSCommon.SetAdminIdPw(wTerBase, strTerNum, ref strReceiveResult))
                        {
                            // ファイル転送開始要求（IDが初期値 → "admin@ID/PW"）
                            if (MainDataList.SystemData.SystemExtendMode)
                            {
                                // Reached only when SetAdminIdPw returned true for existing base
                                // data. The request is rebuilt with the same builder that
                                // messageType was chosen with, then sent once more.
                                bytSendMsg = m_NwCommon.CreateFtpGetMsgVer3(strTerNum, null, null);
                            }
                            else
                            {
                                bytSendMsg = m_NwCommon.CreateFtpGetMsg(strTerNum, null, null);
                            }

                            // This second try is the last one; its result alone decides whether
                            // the method goes on.
                            ret = m_NwCommon.IsSendRecieveTcpMsgRetry(strIPAddress, bytSendMsg, messageType, strMessegeResponse, ref strReceiveResult);
                        }

                        // Both tries failed, or no retry was possible. The compressed copy is
                        // removed before leaving so that no temporary file remains.
                        if (!ret)
                        {
                            // 圧縮ファイルの削除
                            if (blnGZipFlg)
                            {
                                SupportTool.Commons.MethodCommon.DeleteFile(strCompPath);
                            }

                            // Returns false. On this path strUser, strPw and strHostName still
                            // hold the caller's values.
                            return ret;
                        }
                    }

                    lock (SupportTool.Commons.SSCommon.g_TcpMsgIdPw)
                    if (wTerBase != null)
                    {
                        // Reads the user only when base data exists. The indexer needs an entry
                        // for strTerNum; a missing key throws KeyNotFoundException, which the
                        // catch logs before false is returned.
                        strUser = SupportTool.Commons.SSCommon.g_TcpMsgIdPw[strTerNum][0];
                    }

                    // Field 2 of the reply is Base64 and decodes to the SFTP password. Field 3
                    // becomes the SFTP host, which may differ from strIPAddress, and both values
                    // go back to the caller through ref.
                    strPw = SupportTool.Commons.SSCommon.Base64Decode(strReceiveResult[2]); // 0133の時 パスワード @@の値にしておくこと
                    strHostName = strReceiveResult[3]; // 0133の場合＠＠の値が返ってくる
                }

                // FTP転送
                if (strDeviceTypeName != "IX-SOFT")
                {
                    // Every key name except the one routed to IXFileTransfer uses SFTP into the
                    // fixed remote staging folder. This overload takes bytSendMsg by ref, so its
                    // authentication fallback can replace the request.
                    ret = SFTPUploadFile(localUploadFileName, "/home/root/valbeto/tmp/supportsoft/", strCompPath, strTerNum, strUser, strPw, strHostName, strDeviceTypeName, ref bytSendMsg, messageType, strMessegeResponse, ref isNoPrivateKeyFileError);
                }
                else
                {
                    // The IXFileTransfer route repeats the request, this time to strHostName, with
                    // the same SetAdminIdPw fallback. On the IsIxTerminal-false path, strHostName
                    // is the device IP.
                    ret = m_NwCommon.IsSendRecieveTcpMsgRetry(strHostName, bytSendMsg, messageType, strMessegeResponse, ref strReceiveResult);
                    if (ret)
                    {
                        SupportTool.Commons.SSCommon.SetTcpMsgIdPw(wTerBase);
                    }
                    else
                    {
                        // Admin@ID/PWの取得
                        if (wTerBase != null && SupportTool.Commons.SSCommon.SetAdminIdPw(wTerBase, strTerNum, ref strReceiveResult))
                        {
                            // ファイル転送開始要求（IDが初期値 → "admin@ID/PW"）
                            if (messageType == TransConst.MessageType.FtpGetVer3)
                            {
                                // The rebuilt request follows messageType, which SystemExtendMode
                                // fixed earlier.
                                bytSendMsg = m_NwCommon.CreateFtpGetMsgVer3(strTerNum, null, null);
                            }
                            else
                            {
                                bytSendMsg = m_NwCommon.CreateFtpGetMsg(strTerNum, null, null);
                            }

                            ret = m_NwCommon.IsSendRecieveTcpMsgRetry(strHostName, bytSendMsg, messageType, strMessegeResponse, ref strReceiveResult);
                        }

                        if (!ret)
                        {
                            // 圧縮ファイルの削除
                            if (blnGZipFlg)
                            {
                                SupportTool.Commons.MethodCommon.DeleteFile(strCompPath);
                            }
                            sSdcardRes = 0;
                            return ret;
                        }
                    }

                    //ファイル転送処理を行う
                    ret = new IXFileTransfer(strIPAddress, MainDataList.SupportData.iTCPFileTransferPortNumber)
                    {
                        AllowCertificateError = true
                    }.Put(strCompPath, IXFileTransfer.FileKind.SettingFile, localUploadFileName);
                }

                // 圧縮ファイルの削除
                if (blnGZipFlg)
                {
                    // Reached after either transfer route, so the compressed copy is deleted
                    // whether or not the transfer worked.
                    SupportTool.Commons.MethodCommon.DeleteFile(strCompPath);
                }

                if (!ret)
                {
                    sSdcardRes = 0;
                    return ret;
                }
                // Only after a successful transfer is the caller's file name replaced by the
                // device-side name, for example the GetCompFileName result when compressing.
                strFileName = localUploadFileName;
                sSdcardRes = 0;
            }
            catch (Exception ex)
            {
                // Exceptions are logged with the host name and not rethrown, so callers learn of
                // them only through the return value.
                SupportTool.Commons.SSCommon.WriteLog("Exception::FTPCommon::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::strHostName=[" + strHostName + "]:" + ex);
            }

            return ret;
        }

        /// <summary>
        /// 故障機器交換時の設定ファイルアップロード
        /// </summary>
        /// <param name="strLocalPath">設定ファイルフォルダのフルパス</param>
        /// <param name="strFileName">設定ファイル名(ファイルのみ)</param>
        /// <param name="strTerNum">機器番号</param>
        /// <param name="strKeyName">機器KeyName</param>
        /// <param name="strUser">FTP用User</param>
        /// <param name="strPw">FTP用Pw(IX系のみ使用)</param>
        /// <param name="strHostName">FTP接続IPAddress</param>
        /// <param name="strIPAddress">機器通信送信先ipadd</param>
        /// <param name="blnGZipFlg">GZIPフラグ(True:実施/False:無し)</param>
        /// <param name="strSdcardRef">SDカード有無信号</param>
        /// <param name="iThreadMax">最大接続スレッド数</param>
        /// <param name="sSdcardRes">SDカード有無返信(-1:不要　0:無 1:有)</param>
        /// <returns>送信結果</returns>
        public bool UploadSettingFileFTPForFailureChange(string strLocalPath, ref string strFileName, string strTerNum, string strKeyName, ref string strUser, ref string strPw, ref string strHostName, string strIPAddress, bool blnGZipFlg, string strSdcardRef, int iThreadMax, ref short sSdcardRes, ref bool isNoPrivateKeyFileError)
        {
            // Stays false unless a transfer inside the polling loop succeeds.
            bool ret = false;

            try
            {
                // アップロードパス作成
                string strNonCompFilePath = strLocalPath + "\\" + strFileName;
                // 存在チェック
                if (!File.Exists(strNonCompFilePath))
                {
                    // A missing local file returns false at once, with no log entry and sSdcardRes
                    // untouched.
                    return ret;
                }

                string strCompPath = string.Empty;
                string strCompRemoteFileName = string.Empty;
                string strRemoteFileName = string.Empty;
                string localUploadFileName = string.Empty;

                // 圧縮必要有無確認？
                if (blnGZipFlg)
                {
                    // 圧縮する
                    SupportTool.Commons.SSCommon.CompressFile(strNonCompFilePath, ref strCompPath);

                    // Same hyphen-based renaming as UploadSettingFileFTP. For "ABC-12345.cfg" the
                    // name passed to GetCompFileName is "ABC345.cfg", and a name with no hyphen
                    // throws into the catch.
                    string strBaseFileName = strFileName.Substring(0, strFileName.IndexOf("-"));
                    strCompRemoteFileName = strFileName.Remove(0, strFileName.IndexOf("-") + 1);

                    SupportTool.Commons.SSCommon.GetCompFileName(strBaseFileName + strCompRemoteFileName.Remove(0, strFileName.IndexOf("-") - 1), out localUploadFileName);
                }
                else
                {
                    // 圧縮無
                    strCompPath = strNonCompFilePath;
                    localUploadFileName = strFileName;
                }

                // タイムアウトタイマー開始
                Stopwatch st = new Stopwatch();
                // Upper bound, in milliseconds, for the whole polling loop, read from SupportData.
                // Because the loop is a do-while, at least one exchange takes place even when the
                // bound is 0.
                int iTimeoutMilliseconds = MainDataList.SupportData.iFailuerTerminalChangeWaitTime;
                SupportTool.ConfigFiles.TerminalBaseDataList TerminalBase;

                // Unlike the other uploads, an unknown terminal number ends the method here with
                // false, before the stopwatch starts and before any message is sent.
                if (!MainDataList.TerminalBaseList.TryGetValue(strTerNum, out TerminalBase))
                {
                    return ret;
                }
                // Timing starts only after the lookup, so the bound covers message exchanges and
                // transfers and nothing before them.
                st.Start();

                byte[] bytSendMsg = null;
                TransConst.MessageType messageType;
                string strMessegeResponse = string.Empty;

                if (MainDataList.SystemData.SystemExtendMode)
                {
                    // 要求メッセージを送る
                    bytSendMsg = m_NwCommon.CreateFtpGetMsgVer3(strTerNum, null, null);
                    // This path uses the FailureTerminalChange message types, but the request
                    // bytes come from the same builders as an ordinary transfer start.
                    messageType = TransConst.MessageType.FailureTerminalChangeVer2;
                    strMessegeResponse = "0133";
                }
                else
                {
                    // 要求メッセージを送る
                    bytSendMsg = m_NwCommon.CreateFtpGetMsg(strTerNum, null, null);
                    messageType = TransConst.MessageType.FailureTerminalChange;
                    strMessegeResponse = "0103";
                }

                // iCount numbers the passes and is handed to each IsSendRecieveTcpMsg call. It
                // goes up by one at the end of every pass that neither returns nor breaks.
                int iCount = 0;
                string[] strReceiveResult = null;
                bool isReceived = false;
                do
                {
                    // 応答を受信
                    isReceived = m_NwCommon.IsSendRecieveTcpMsg(strIPAddress, bytSendMsg, messageType, ref strReceiveResult, null, iCount);
                    if (isReceived)
                    {
                        SupportTool.Commons.SSCommon.SetTcpMsgIdPw(TerminalBase);
                    }

                    // strReceiveResult is read here without a null test, so this relies on
                    // IsSendRecieveTcpMsg leaving an array in it. An empty array counts as a
                    // failed pass, and polling goes on.
                    if (strReceiveResult.Length != 0)
                    {
                        if (strReceiveResult[0].Equals("0002") || strReceiveResult[0].Equals("0001"))    // とつげき「0002」／すたんばい「0001」の場合はエラーを返し、終了
                        {
                            //エラーログ
                            SupportTool.Commons.SSCommon.WriteLog("Error::FTPcommon::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::strHostName=[" + strHostName + "]:Result[0]=[" + strReceiveResult[0] + "]");
                            // Either of these two reply codes ends the wait with false, even if
                            // time remains.
                            return ret;
                        }

                        // A transfer starts only for a received reply whose field 0 equals the
                        // expected code. Any other code falls through to the next pass.
                        if (isReceived && strReceiveResult[0].Equals(strMessegeResponse))
                        {
                            // The lock guards only this assignment. The cached entry for strTerNum
                            // must exist by now, or the indexer throws into the catch.
                            lock (SupportTool.Commons.SSCommon.g_TcpMsgIdPw)
                                strUser = SupportTool.Commons.SSCommon.g_TcpMsgIdPw[strTerNum][0]; // "admin" 固定
                            // Same reply layout as the normal upload: the Base64 password is in
                            // field 2 and the host in field 3.
                            strPw = SupportTool.Commons.SSCommon.Base64Decode(strReceiveResult[2]);
                            strHostName = strReceiveResult[3];

                            //ファイル転送処理を行う
                            if (strKeyName != "IX-SOFT")
                            {
                                // Uses the SFTPUploadFile overload that does no handshake of its
                                // own, because this loop has already received the reply.
                                ret = SFTPUploadFile(localUploadFileName, "/home/root/valbeto/tmp/supportsoft/", strCompPath, strTerNum, strUser, strPw, strHostName, ref isNoPrivateKeyFileError);
                            }
                            else
                            {
                                //ファイル転送処理を行う
                                ret = new IXFileTransfer(strHostName, MainDataList.SupportData.iTCPFileTransferPortNumber)
                                {
                                    AllowCertificateError = true
                                }.Put(strCompPath, IXFileTransfer.FileKind.SettingFile, localUploadFileName);
                            }

                            // 圧縮ファイルの削除
                            if (blnGZipFlg)
                            {
                                // The compressed copy is deleted after the single transfer
                                // attempt, whatever its result.
                                SupportTool.Commons.MethodCommon.DeleteFile(strCompPath);
                            }

                            // Success breaks out of the loop so the uploaded name can be recorded.
                            // A failed transfer returns false at once instead of polling again.
                            if (ret)
                            {
                                break;
                            }

                            sSdcardRes = 0;
                            return ret;
                        }
                    }
                    else
                    {
                        // An empty reply leaves ret false, and the loop tries again until the time
                        // bound is reached.
                        ret = false;
                    }

                    // Example: with a 5000 ms bound and exchanges taking about 1200 ms each,
                    // passes start near 0, 1200, 2400, 3600 and 4800 ms. The loop ends after the
                    // fifth pass, once ElapsedMilliseconds reaches 5000.
                    iCount++;
                } while (st.ElapsedMilliseconds < iTimeoutMilliseconds);

                // Reached after a successful break and also when time runs out, so the ref name is
                // rewritten in both cases. Only the return value tells them apart.
                strFileName = localUploadFileName;
            }
            catch (Exception ex)
            {
                SupportTool.Commons.SSCommon.WriteLog("Exception::FTPCommon::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::strHostName=[" + strHostName + "]:" + ex);
            }

            return ret;
        }

        /// <summary>
        /// 機器へのアップロード
        /// </summary>
        /// <param name="strLocalPath">設定ファイルフォルダのフルパス</param>
        /// <param name="strFileName">ファイル名</param>
        /// <param name="strTerNum">機器番号</param>
        /// <param name="strDeviceTypeName">機器KeyName</param>
        /// <param name="strUser">FTP用User</param>
        /// <param name="strPw">FTP用Pw(IX系のみ使用)</param>
        /// <param name="strHostName">FTP接続IPAddress</param>
        /// <param name="strIPAddress">機器通信送信先ipadd</param>
        /// <param name="iThreadMax">最大接続スレッド数</param>
        /// <param name="blnGZipFlg">GZIPフラグ(True:実施/False:無し)</param>
        /// <returns>送信結果</returns>
        public bool UploadFileFTP(string strLocalPath, ref string strFileName, string strTerNum, string strDeviceTypeName, ref string strUser, ref string strPw, ref string strHostName, string strIPAddress, bool blnGZipFlg, int iThreadMax, ref bool isNoPrivateKeyFileError, IXFileTransfer.FileKind fileKind = IXFileTransfer.FileKind.None)
        {
            bool ret = false;

            try
            {
                // アップロードパス作成
                string strFullPath = strLocalPath + "\\" + strFileName;
                // 存在チェック
                if (!File.Exists(strFullPath))
                {
                    // エラーログ
                    SupportTool.Commons.SSCommon.WriteLog("Error::FTPCommon::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::strHostName=[" + strHostName + "]:strFullPath=[" + strFullPath + "] Nothing");

                    // A missing file is logged and returns false before any compression takes
                    // place or any message is sent.
                    return ret;
                }

                string strCompPath = string.Empty;
                string localUploadFileName = string.Empty;

                // Base data may be null. In that case only a cached entry in g_TcpMsgIdPw can
                // supply the user, and the SetAdminIdPw retries are skipped.
                SupportTool.ConfigFiles.TerminalBaseDataList wTer = MainDataList.TerminalBaseList.ContainsKey(strTerNum) ? MainDataList.TerminalBaseList[strTerNum] : null;

                // 圧縮必要有無確認？
                if (blnGZipFlg)
                {
                    // 圧縮する
                    SupportTool.Commons.SSCommon.CompressFile(strFullPath, ref strCompPath);

                    // Unlike the setting-file uploads, the bare file name goes to GetCompFileName
                    // unchanged, with no hyphen handling.
                    SupportTool.Commons.SSCommon.GetCompFileName(strFileName, out localUploadFileName);
                }
                else
                {
                    // 圧縮無
                    strCompPath = strFullPath;
                    localUploadFileName = strFileName;
                }

                // ファイル転送開始要求を送る
                byte[] bytSendMsg = m_NwCommon.CreateFtpGetMsg(strTerNum, null, null);
                string[] strReceiveResult = null;
                TransConst.MessageType messageType = TransConst.MessageType.FtpGet;
                string strMessegeResponse = "0103";

                // Same split as UploadSettingFileFTP. When IsIxTerminal is false, the request is
                // left for SFTPUploadFile to send after connecting, and here only the user and
                // host are set.
                if (!IsIxTerminal(strDeviceTypeName))
                {
                    // Admin Id/pwを取り出す
                    lock (SupportTool.Commons.SSCommon.g_TcpMsgIdPw)
                    if (SupportTool.Commons.SSCommon.g_TcpMsgIdPw.ContainsKey(strTerNum))
                    {
                        // The preceding lock is held across the whole if/else-if, so the key test
                        // and this read cannot interleave with writers on other threads.
                        strUser = SupportTool.Commons.SSCommon.g_TcpMsgIdPw[strTerNum][0]; // "admin" 固定
                    }
                    else if (wTer != null)
                    {
                        // Fallback order: the cached entry first, then BI_ADMIN_ID when
                        // BI_COMMUNICATION_MEMO_A is empty, otherwise the memo value.
                        if (string.IsNullOrEmpty(SupportTool.Commons.SSCommon.TBDataListRead(wTer, "BI_COMMUNICATION_MEMO_A")))
                        {
                            strUser = SupportTool.Commons.SSCommon.TBDataListRead(wTer, "BI_ADMIN_ID");
                        }
                        else
                        {
                            strUser = SupportTool.Commons.SSCommon.TBDataListRead(wTer, "BI_COMMUNICATION_MEMO_A"); // "admin" 固定
                        }
                    }

                    // No reply has named a host on this path, so the device IP is used for SFTP.
                    strHostName = strIPAddress;
                }
                else
                {
                    // ファイル転送開始要求送信→レスポンス受信
                    ret = m_NwCommon.IsSendRecieveTcpMsgRetry(strIPAddress, bytSendMsg, messageType, strMessegeResponse, ref strReceiveResult);
                    if (ret)
                    {
                        SupportTool.Commons.SSCommon.SetTcpMsgIdPw(wTer);
                    }
                    else
                    {
                        // Admin@ID/PWの取得
                        if (wTer != null && SupportTool.Commons.SSCommon.SetAdminIdPw(wTer, strTerNum, ref strReceiveResult))
                        {
                            // ファイル転送開始要求（IDが初期値 → "admin@ID/PW"）
                            bytSendMsg = m_NwCommon.CreateFtpGetMsg(strTerNum, null, null);
                            // The retry reuses the unchanged message type and reply code with a
                            // freshly built request.
                            ret = m_NwCommon.IsSendRecieveTcpMsgRetry(strIPAddress, bytSendMsg, messageType, strMessegeResponse, ref strReceiveResult);
                        }

                        if (!ret)
                        {
                            // 圧縮ファイルの削除
                            if (blnGZipFlg)
                            {
                                SupportTool.Commons.MethodCommon.DeleteFile(strCompPath);
                            }

                            // Returns false with the temporary copy removed and the ref strings
                            // untouched.
                            return ret;
                        }
                    }

                    lock (SupportTool.Commons.SSCommon.g_TcpMsgIdPw)
                    if (wTer != null)
                    {
                        // Whenever base data exists, this needs an entry for strTerNum in
                        // g_TcpMsgIdPw; without one the indexer throws and the catch returns
                        // false.
                        strUser = SupportTool.Commons.SSCommon.g_TcpMsgIdPw[strTerNum][0];
                    }

                    // The decoded password and the reply host replace the caller's values through
                    // ref, so they reach the caller even if the transfer then fails.
                    strPw = SupportTool.Commons.SSCommon.Base64Decode(strReceiveResult[2]);
                    strHostName = strReceiveResult[3];
                }

                // FTP転送
                if (strDeviceTypeName != "IX-SOFT")
                {
                    // The SFTP route uploads into the staging folder. For IsIxTerminal-false
                    // devices, the handshake happens inside the helper after connecting.
                    ret = SFTPUploadFile(localUploadFileName, "/home/root/valbeto/tmp/supportsoft/", strCompPath, strTerNum, strUser, strPw, strHostName, strDeviceTypeName, ref bytSendMsg, messageType, strMessegeResponse, ref isNoPrivateKeyFileError);
                }
                else
                {
                    // ファイル転送開始要求送信→レスポンス受信
                    ret = m_NwCommon.IsSendRecieveTcpMsgRetry(strHostName, bytSendMsg, TransConst.MessageType.FtpGet, "0103", ref strReceiveResult);
                    if (ret)
                    {
                        SupportTool.Commons.SSCommon.SetTcpMsgIdPw(wTer);
                    }
                    else
                    {
                        // Admin@ID/PWの取得
                        if (wTer != null && SupportTool.Commons.SSCommon.SetAdminIdPw(wTer, strTerNum, ref strReceiveResult))
                        {
                            // ファイル転送開始要求（IDが初期値 → "admin@ID/PW"）
                            if (messageType == TransConst.MessageType.FtpGetVer3)
                            {
                                // messageType is always FtpGet in this method, so only the older
                                // builder is reached here.
                                bytSendMsg = m_NwCommon.CreateFtpGetMsgVer3(strTerNum, null, null);
                            }
                            else
                            {
                                bytSendMsg = m_NwCommon.CreateFtpGetMsg(strTerNum, null, null);
                            }
                            ret = m_NwCommon.IsSendRecieveTcpMsgRetry(strHostName, bytSendMsg, messageType, strMessegeResponse, ref strReceiveResult);
                        }

                        if (!ret)
                        {
                            // 圧縮ファイルの削除
                            if (blnGZipFlg)
                            {
                                SupportTool.Commons.MethodCommon.DeleteFile(strCompPath);
                            }

                            return ret;
                        }
                    }

                    // Sends the file to strHostName with the caller's fileKind, which defaults to
                    // FileKind.None. Certificate errors are allowed on this connection.
                    ret = new IXFileTransfer(strHostName, MainDataList.SupportData.iTCPFileTransferPortNumber)
                    {
                        AllowCertificateError = true
                    }.Put(strCompPath, fileKind, localUploadFileName);
                }

                // 圧縮ファイルの削除
                if (blnGZipFlg)
                {
                    // Deleted after either route, whether it succeeded or not.
                    SupportTool.Commons.MethodCommon.DeleteFile(strCompPath);
                }

                if (!ret)
                {
                    return ret;
                }

                // The caller's file name is replaced only after a successful transfer.
                strFileName = localUploadFileName;
            }
            catch (Exception ex)
            {
                SupportTool.Commons.SSCommon.WriteLog("Exception::FTPCommon::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::strHostName=[" + strHostName + "]:" + ex);
            }

            return ret;
        }

        /// <summary>
        /// （複数）機器へのアップロード
        /// </summary>
        /// <param name="strLocalPath">設定ファイル属するフォルダへのパス</param>
        /// <param name="strFileName">設定ファイル名(フルパスではなくファイルのみ)</param>
        /// <param name="strTerNum">機器番号</param>
        /// <param name="strUser">FTP用User</param>
        /// <param name="strPw">FTP用Pw(IX系のみ使用)</param>
        /// <param name="strHostName">FTP接続IPAddress</param>
        /// <param name="iThreadMax">最大接続スレッド数</param>
        /// <param name="blnGZipFlg">GZIPフラグ(True:実施/False:無し)</param>
        /// <returns>送信結果</returns>
        public bool UploadFilesFTP(string strLocalPath, string[] strFileName, string tstrTerNum, string strUser, string strPw, string strHostName, bool blnGZipFlg, int iThreadMax, ref bool isNoPrivateKeyFileError, IXFileTransfer.FileKind fileKind = IXFileTransfer.FileKind.None)
        {
            // Stays false until the batch transfer succeeds. Any missing named file aborts the
            // batch before anything is sent.
            bool ret = false;

            try
            {
                // 使用変数宣言
                string strCompPath = string.Empty;
                // Both arrays match strFileName in length. Entries whose name is null or empty
                // stay null, and the later transfer steps skip them because File.Exists(null)
                // returns false.
                string[] strLocalUploadFileName = new string[strFileName.Length];
                string[] strFilePathName = new string[strFileName.Length];

                // アップロードパス作成
                for (int iPath = 0; iPath < strFileName.Length; iPath++)
                {
                    if (!string.IsNullOrEmpty(strFileName[iPath]))
                    {
                        // 存在チェック
                        strFilePathName[iPath] = strLocalPath + "\\" + strFileName[iPath];
                        if (!File.Exists(strFilePathName[iPath]))
                        {
                            // エラーログ
                            SupportTool.Commons.SSCommon.WriteLog("Error::FTPCommon::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::strHostName=[" + strHostName + "]:filePathName[" + iPath + "]=[" + strFilePathName[iPath] + "] Nothing");

                            // One missing file aborts the whole batch with false before any
                            // transfer starts.
                            return ret;
                        }

                        // 圧縮必要有無確認？
                        if (blnGZipFlg)
                        {
                            // 圧縮する
                            SupportTool.Commons.SSCommon.CompressFile(strFilePathName[iPath], ref strCompPath);

                            // The path entry is replaced by the compressed copy, so
                            // strFilePathName lists exactly what is sent and the final deletion
                            // removes only copies. strCompPath is reused for every entry and must
                            // be read here, before the next CompressFile call.
                            strFilePathName[iPath] = strCompPath;

                            // The device-side name is the GetCompFileName result for the bare file
                            // name.
                            SupportTool.Commons.SSCommon.GetCompFileName(strFileName[iPath], out strLocalUploadFileName[iPath]);
                        }
                        else
                        {
                            // 圧縮無
                            strLocalUploadFileName[iPath] = strFileName[iPath];
                        }
                    }
                }

                // FTP転送
                if (MainDataList.DeviceTypes[SupportTool.Commons.SSCommon.TBDataListRead(MainDataList.TerminalBaseList[tstrTerNum], "BI_DEVICE_TYPE")].KeyName != "IX-SOFT")
                {
                    // The route is chosen from the KeyName of the device type stored in
                    // BI_DEVICE_TYPE for tstrTerNum. An unknown terminal number throws
                    // KeyNotFoundException into the catch.
                    ret = SFTPUploadFiles(strLocalUploadFileName, strFilePathName, tstrTerNum, strUser, strPw, strHostName, iThreadMax, ref isNoPrivateKeyFileError);
                }
                else
                {
                    // A single IXFileTransfer instance is reused for every file in the batch.
                    IXFileTransfer iXFileTransfer = new IXFileTransfer(strHostName, MainDataList.SupportData.iTCPFileTransferPortNumber)
                    {
                        AllowCertificateError = true
                    };

                    // Every existing file is tried even after an earlier failure; allSucceed
                    // records whether any Put returned false.
                    bool allSucceed = true;
                    for (int i = 0; i < strFilePathName.Length; i++)
                    {
                        if (File.Exists(strFilePathName[i]))
                        {
                            if (!iXFileTransfer.Put(strFilePathName[i], fileKind, strLocalUploadFileName[i]))
                            {
                                allSucceed = false;
                            }
                        }
                    }

                    // Example: for three files where only the second Put fails, the result is
                    // false although the first and third were sent.
                    ret = allSucceed;
                    iXFileTransfer = null;
                }

                // The deletion below is reached only after a successful transfer.
                if (!ret)
                {
                    return ret;
                }

                // 圧縮ファイルの削除
                if (blnGZipFlg)
                {
                    // Runs only with compression, because only then does strFilePathName hold
                    // temporary copies instead of the caller's originals.
                    for (int iPath = 0; iPath < strFileName.Length; iPath++)
                    {
                        SupportTool.Commons.MethodCommon.DeleteFile(strFilePathName[iPath]);
                    }
                }
            }
            catch (Exception ex)
            {
                SupportTool.Commons.SSCommon.WriteLog("Exception::FTPCommon::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::strHostName=[" + strHostName + "]:" + ex);
            }

            return ret;
        }

        /// <summary>
        /// （複数）機器へのアップロード
        /// </summary>
        /// <param name="strLocalPath">設定ファイル属するフォルダへのパス</param>
        /// <param name="strFileName">設定ファイル名(フルパスではなくファイルのみ)</param>
        /// <param name="strTerNum">機器番号　IX-SOFT JPEG用 strTerNumは使われていない</param>
        /// <param name="strUser">FTP用User</param>
        /// <param name="strPw">FTP用Pw(IX系のみ使用) "@@"固定値</param>
        /// <param name="strHostName">FTP接続IPAddress</param>
        /// <param name="blnGZipFlg">GZIPフラグ(True:実施/False:無し)</param>
        /// <param name="iThreadMax">最大接続スレッド数</param>
        /// <returns>送信結果</returns>
        public bool UploadFilesFTP(string strLocalPath, string[] strFileName, bool[] bolSDstore, string tstrTerNum, string strUser, string strPw, string strHostName, bool blnGZipFlg, int iThreadMax, IXFileTransfer.FileKind fileKind, ref bool isNoPrivateKeyFileError)
        {
            // Same preparation as the other batch upload, but every entry goes through
            // SFTPUploadFiles, with bolSDstore choosing each file's remote folder. There is no
            // IXFileTransfer route.
            bool ret = false;

            try
            {
                // 使用変数宣言
                string strCompPath = string.Empty;
                // bolSDstore is indexed with the same positions as these arrays, so it must be at
                // least as long as strFileName.
                string[] strLocalUploadFileName = new string[strFileName.Length];
                string[] strFilePathName = new string[strFileName.Length];

                // アップロードパス作成
                for (int iPath = 0; iPath < strFileName.Length; iPath++)
                {
                    if (!string.IsNullOrEmpty(strFileName[iPath]))
                    {
                        // 存在チェック
                        strFilePathName[iPath] = strLocalPath + "\\" + strFileName[iPath];
                        if (!File.Exists(strFilePathName[iPath]))
                        {
                            // エラーログ
                            SupportTool.Commons.SSCommon.WriteLog("Error::FTPCommon::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::strHostName=[" + strHostName + "]:filePathName[" + iPath + "]=[" + strFilePathName[iPath] + "] Nothing");

                            return ret;
                        }

                        // 圧縮必要有無確認？
                        if (blnGZipFlg)
                        {
                            // 圧縮する
                            SupportTool.Commons.SSCommon.CompressFile(strFilePathName[iPath], ref strCompPath);

                            // Points the entry at the compressed copy, read before strCompPath is
                            // reused for the next file.
                            strFilePathName[iPath] = strCompPath;

                            SupportTool.Commons.SSCommon.GetCompFileName(strFileName[iPath], out strLocalUploadFileName[iPath]);
                        }
                        else
                        {
                            // 圧縮無
                            strLocalUploadFileName[iPath] = strFileName[iPath];
                        }
                    }
                }

                // FTP転送
                ret = SFTPUploadFiles(strLocalUploadFileName, strFilePathName, bolSDstore, tstrTerNum, strUser, strPw, strHostName, iThreadMax, ref isNoPrivateKeyFileError);

                // Compressed copies are removed only when the SFTP batch reports success.
                if (!ret)
                {
                    return ret;
                }

                // 圧縮ファイルの削除
                if (blnGZipFlg)
                {
                    for (int iPath = 0; iPath < strFileName.Length; iPath++)
                    {
                        SupportTool.Commons.MethodCommon.DeleteFile(strFilePathName[iPath]);
                    }
                }
            }
            catch (Exception ex)
            {
                SupportTool.Commons.SSCommon.WriteLog("Exception::FTPCommon::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::strHostName=[" + strHostName + "]:" + ex);
            }

            return ret;
        }

        /// <summary>
        /// 設定ファイルを端末からダウンロード
        /// </summary>
        /// <param name="strKeyName">機器KeyName</param>
        /// <param name="tstrFileName">ダウンロード端末名</param>
        /// <param name="strlocalPath">ダウンロード先パス</param>
        /// <param name="arrSList">UserSoundデータリスト</param>
        /// <param name="tstrTerNum">機器番号</param>
        /// <param name="strUser">FTP用User</param>
        /// <param name="strPw">FTP用Pw</param>
        /// <param name="strSystemPath">復元時に利用する、ダウンロード先パス</param>
        /// <param name="strIPAddress">機器通信送信先ipadd</param>
        /// <param name="blnGZipFlg">GZIPフラグ(True:実施/False:無し)</param>
        /// <param name="iThreadMax">最大接続スレッド数</param>
        /// <returns>送信結果</returns>
        public bool DownloadSettingFileFTP(string strKeyName, string tstrFileName, string strlocalPath, List<SupportTool.ConfigFiles.SoundList> arrSList, string tstrTerNum, string strTrans, string strInputID, string strInputPW, string strSystemPath, string strIPAddress, bool blnGZipFlg, int iThreadMax, ref bool isNoPrivateKeyFileError)
        {
            // Stays false until each step in the chain succeeds; the sound, image and schedule
            // steps run only while ret stays true.
            bool ret = false;

            try
            {
                // 使用変数宣言
                string strRemotePath = "/home/root/valbeto/tmp/supportsoft/" + tstrFileName;
                string strNonCompPath = string.Empty;
                string strCompPath = string.Empty;

                // 送信バッファ
                byte[] bytSendMsg = null;

                // 設定ファイルをダウンロードする前に
                // この順番で送ってね
                // 通常のダウンロード
                // 0102済
                // 要求メッセージを送る
                bytSendMsg = m_NwCommon.CreateFtpGetMsg(tstrTerNum, strInputID, strInputPW);

                // 応答を受信
                string[] strReceiveResult = null;
                // The request carries the caller's ID and password, with strTrans passed through.
                // There is no SetAdminIdPw fallback here, so a failed exchange returns false at
                // once.
                ret = m_NwCommon.IsSendRecieveTcpMsgRetry(strIPAddress, bytSendMsg, TransConst.MessageType.FtpGet, "0103", ref strReceiveResult, strTrans);
                if (!ret)
                {
                    return ret;
                }

                // ファイル名作成
                if (blnGZipFlg)
                {
                    // With compression, the download is written under the GetCompFileName form of
                    // strlocalPath, and DeCompressFile then produces strlocalPath itself. The
                    // remote name is used as given in both cases.
                    SupportTool.Commons.SSCommon.GetCompFileName(strlocalPath, out strNonCompPath);
                }
                else
                {
                    strNonCompPath = strlocalPath;
                }

                // From here on, strCompPath simply holds the remote path.
                strCompPath = strRemotePath;

                // Field 2 holds the Base64 SFTP password and field 3 the host. Both are reused for
                // the sound and image downloads below.
                string strPassword = SupportTool.Commons.SSCommon.Base64Decode(strReceiveResult[2]);
                string strHostName = strReceiveResult[3];
                if (strKeyName != "IX-SOFT")
                {
                    // FTP転送
                    ret = SFTPDownloadFile(strCompPath, strNonCompPath, tstrTerNum, strInputID, strPassword, strHostName, iThreadMax, ref isNoPrivateKeyFileError, strInputPW);
                }
                else
                {
                    // The IXFileTransfer route fetches the setting file by its bare name into
                    // strNonCompPath.
                    ret = new IXFileTransfer(strHostName, MainDataList.SupportData.iTCPFileTransferPortNumber)
                    {
                        AllowCertificateError = true
                    }.Get(strNonCompPath, tstrFileName, IXFileTransfer.FileKind.SettingFile);
                }
                if (!ret)
                {
                    return ret;
                }

                // 展開必要有無確認？
                if (blnGZipFlg)
                {
                    // 展開
                    ret = SupportTool.Commons.SSCommon.DeCompressFile(strNonCompPath, strlocalPath);

                    // Expansion must succeed before the compressed download is deleted.
                    if (!ret)
                    {
                        return ret;
                    }

                    // 圧縮ファイルの削除
                    SupportTool.Commons.MethodCommon.DeleteFile(strNonCompPath);
                }

                // 音声ファイルを非圧縮で端末からダウンロード
                ret = DownLoadSoundFilesForRestore(strlocalPath, strSystemPath, arrSList, tstrTerNum, strInputID, strPassword, strHostName, false, iThreadMax, ref isNoPrivateKeyFileError, strInputPW);
                // Sound files were fetched uncompressed, with blnGZipFlg false, using the setting
                // file just written to strlocalPath as the list of sounds. The image step runs
                // only if that succeeded.
                if (ret)
                {
                    // 画像ファイルをダウンロード<ローカルダウンロード固定>
                    if ("IX-MV7" == strKeyName || "IX-MV7T" == strKeyName)
                    {
                        // Images are fetched only for two key names. strInputPW is sent as the
                        // request password, while strPassword from the reply is used for SFTP.
                        ret = DownLoadImageFile(strIPAddress, strlocalPath, strSystemPath, tstrTerNum, strInputID, strInputPW, strHostName, iThreadMax, strPassword, ref isNoPrivateKeyFileError);
                    }
                }

                // Schedule files are fetched only when IsIxTerminal is false for the key name. The
                // error text that method writes to strMsg is discarded here.
                if (ret && !IsIxTerminal(strKeyName))
                {
                    string strMsg = string.Empty;

                    // スケジュールファイルを端末からダウンロード
                    ret = DownLoadScheduleFile(strKeyName, strIPAddress, tstrTerNum, strInputID, strInputPW, iThreadMax, ref strMsg, ref isNoPrivateKeyFileError);
                }
            }
            catch (Exception ex)
            {
                SupportTool.Commons.SSCommon.WriteLog("Exception::FTPCommon::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::strIPAddress=[" + strIPAddress + "]:" + ex);
                // Exceptions are logged and rethrown, unlike in the upload methods, so callers of
                // the download methods must catch them.
                throw;
            }

            return ret;
        }


        /// <summary>
        /// 復元時に端末から音声ファイルを非圧縮でダウンロード
        /// </summary>
        /// <param name="strSettingFilePath">設定ファイルへのパスが記載されているファイルへのパス</param>
        /// <param name="strSystemFolder">ダウンロード先ディレクトリ</param>
        /// <param name="arrSList">UserSoundデータリスト</param>
        /// <param name="strUser">FTP用User</param>
        /// <param name="strPw">FTP用Pw</param>
        /// <param name="strHostName">FTP接続IPAddress</param>
        /// <param name="blnGZipFlg">GZIPフラグ(True:実施/False:無し)</param>
        /// <param name="iThreadMax">最大接続スレッド数</param>
        /// <returns>送信結果</returns>
        private bool DownLoadSoundFilesForRestore(string strSettingFilePath, string strSystemFolder, List<SupportTool.ConfigFiles.SoundList> arrSList, string strTerNum, string strUser, string strPw, string strHostName, bool blnGZipFlg, int iThreadMax, ref bool isNoPrivateKeyFileError, string inputPassword)
        {
            bool ret = false;

            try
            {
                // 端末データ
                SupportTool.ConfigFiles.TerminalDataList wTerData = new SupportTool.ConfigFiles.TerminalDataList();

                string[] bakupDataArray = null;
                // Reads the setting file into wTerData. Its UserSounds map decides which sounds
                // are requested.
                ret = SupportTool.Commons.SSCommon.IsSettingDataRead(strSettingFilePath
                    , ref wTerData, ref bakupDataArray, true, false, null);
                if (!ret)
                {
                    return ret;
                }

                //機器情報取得
                SupportTool.ConfigFiles.TerminalBaseDataList wTerBase = new SupportTool.ConfigFiles.TerminalBaseDataList();
                // Reads the same file again for base data. Its release type and stored device type
                // decide the checks and the transfer route.
                ret = SupportTool.Commons.SSCommon.IsSettingBaseDataRead(strSettingFilePath
                    , ref wTerBase, ref bakupDataArray, true);
                if (!ret)
                {
                    return ret;
                }

                // リリースタイプ確認
                string strReleaseType = SupportTool.Commons.SSCommon.ChkReleaseType(wTerBase);

                // Sounds are written under strSystemFolder\Setting\terminal number. This folder is
                // also where the same-file check looks and what is deleted on failure.
                string strTempFolderPath = strSystemFolder + @"\Setting\" + strTerNum;

                string strSetDataFileName = string.Empty;
                string strRemotePath = string.Empty;
                string strNonCompPath = string.Empty;
                string strCompPath = string.Empty;

                // 使用変数宣言
                ArrayList arrCompPath = new ArrayList();
                ArrayList arrRemotePath = new ArrayList();

                // Reset to true, so an empty UserSounds map, or one where every sound is skipped,
                // ends in success.
                ret = true;
                bool isSamefile = true;
                bool isErrSoundList = false;

                foreach (int iSoundNum in wTerData.UserSounds.Keys)
                {
                    // Only sound entries with more than three fields are considered. Field 2 is
                    // the file name, and field 0 is a number that decides the remote folder.
                    if (wTerData.UserSounds[iSoundNum].Count > 3)
                    {
                        // 対応端末（ダウンロード時にファイル名が必要）
                        if (strReleaseType == "NewIX")
                        {
                            // 対応端末（ダウンロード時にファイル名が必要）
                            if (arrSList.Count == 0)
                            {
                                // エラーログ
                                SupportTool.Commons.SSCommon.WriteLog("Error::FTPCommon::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::strHostName=[" + strHostName + "]:arrSList.Count=[" + arrSList.Count + "] break");
                                // For the "NewIX" release type, an empty arrSList stops the whole
                                // loop with false.
                                ret = false;
                                break;
                            }

                            // 音源の登録数分、下記を繰り返す
                            isSamefile = true;
                            isErrSoundList = false;
                            // Finds the first arrSList item whose m_fname equals this sound's file
                            // name and stops searching there.
                            for (int iSLst = 0; iSLst < arrSList.Count; iSLst++)
                            {
                                if (arrSList[iSLst].m_fname == wTerData.UserSounds[iSoundNum][2])
                                {
                                    //既に同一名のファイルがあるかのチェック
                                    if (!SupportTool.Commons.SSCommon.IsSameFileExist(strTempFolderPath, arrSList[iSLst].m_fname, arrSList[iSLst].m_size))
                                    {
                                        // A local file with the same name and size means the sound
                                        // is already present; anything else marks it for download.
                                        isSamefile = false;
                                    }

                                    // A non-positive size marks the list entry as invalid. ret
                                    // becomes false, and the loop ends unless the skip test below
                                    // applies first.
                                    if (arrSList[iSLst].m_size <= 0)
                                    {
                                        // エラーログ
                                        SupportTool.Commons.SSCommon.WriteLog("Error::FTPCommon::"
                                             + System.Reflection.MethodBase.GetCurrentMethod().Name + "::strHostName=[" + strHostName + "]:m_no:m_fname:m_size=["
                                             + arrSList[iSLst].m_no + ":" + arrSList[iSLst].m_fname + ":" + arrSList[iSLst].m_size + "] break");
                                        ret = false;
                                        isErrSoundList = true;
                                    }

                                    break;
                                }
                            }

                            // isSamefile starts true, so a sound with no match in arrSList is
                            // skipped just like one already on disk. Example: a sound "a.wav" with
                            // no list entry is never requested.
                            if (isSamefile)
                            {
                                //既に同一名のファイルがあるので処理を抜ける
                                continue;
                            }

                            // Checked after the skip test, so an invalid size ends the loop only
                            // when the local copy does not match.
                            if (isErrSoundList)
                            {
                                break;
                            }
                        }

                        // ファイル名作成
                        strSetDataFileName = wTerData.UserSounds[iSoundNum][2];
                        // Numbers up to 100 map to the device's internal user sound folder, and
                        // larger numbers to the SD-card folder. For example, "7" gives the
                        // internal path and "101" the SD-card path.
                        if (SupportTool.Commons.SSCommon.TryParseInt32(wTerData.UserSounds[iSoundNum][0]) <= 100)
                        {
                            strRemotePath = "/usr/apl/sound/user/" + strSetDataFileName;
                        }
                        else
                        {
                            // SDカード
                            strRemotePath = "/media/mmcblk1p1/bin/sound/" + strSetDataFileName;
                        }

                        strNonCompPath = strTempFolderPath + "\\" + strSetDataFileName;

                        if (blnGZipFlg)
                        {
                            // With compression, the local target is the GetCompFileName form of
                            // the path. arrRemotePath and arrCompPath grow together, so index i in
                            // each refers to the same sound.
                            SupportTool.Commons.SSCommon.GetCompFileName(strNonCompPath, out strCompPath);
                            arrCompPath.Add(strCompPath);
                        }
                        else
                        {
                            arrCompPath.Add(strNonCompPath);
                        }

                        arrRemotePath.Add(strRemotePath);
                    }
                }

                // With nothing to fetch, ret stays as set above and no connection is made.
                if (arrRemotePath.Count > 0)
                {
                    // The route is chosen from the device type stored in the base data just read,
                    // not from MainDataList.TerminalBaseList.
                    if (MainDataList.DeviceTypes[wTerBase.TerminalData["BI_DEVICE_TYPE"]].KeyName != "IX-SOFT")
                    {
                        // FTP転送
                        ret = SFTPDownloadFiles((string[])arrRemotePath.ToArray(typeof(string))
                            , (string[])arrCompPath.ToArray(typeof(string))
                            , strTerNum, strUser, strPw, strHostName, iThreadMax, ref isNoPrivateKeyFileError, inputPassword);
                    }
                    else
                    {
                        // Starts true and drops to false at the first failed Get, which also stops
                        // the remaining files.
                        ret = true;
                        IXFileTransfer fileTransfer = new IXFileTransfer(strHostName, MainDataList.SupportData.iTCPFileTransferPortNumber)
                        {
                            AllowCertificateError = true
                        };

                        foreach (string file in arrCompPath)
                        {
                            // The name requested from the device is the local file's name without
                            // its folder.
                            if (!fileTransfer.Get(file, Path.GetFileName(file), IXFileTransfer.FileKind.SoundFile))
                            {
                                ret = false;
                                break;
                            }
                        }
                        fileTransfer = null;
                    }

                    // On failure the whole temporary sound folder is deleted, including files that
                    // had already arrived.
                    if (!ret)
                    {
                        // 失敗フォルダのクリア
                        SupportTool.Commons.SSCommon.DeleteDirectory(strTempFolderPath);
                        return ret;
                    }

                    // 展開必要有無確認？
                    if (blnGZipFlg)
                    {
                        for (int iSndCnt = 0; iSndCnt < arrRemotePath.Count; iSndCnt++)
                        {
                            // 展開
                            ret = SupportTool.Commons.SSCommon.DeCompressFile((string)arrCompPath[iSndCnt], strNonCompPath);

                            if (!ret)
                            {
                                return ret;
                            }

                            // 圧縮ファイルの削除
                            SupportTool.Commons.MethodCommon.DeleteFile((string)arrCompPath[iSndCnt]);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                SupportTool.Commons.SSCommon.WriteLog("Exception::FTPCommon::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::strHostName=[" + strHostName + "]:" + ex);
                // Logged and rethrown to DownloadSettingFileFTP, which logs and rethrows in turn.
                throw;
            }

            return ret;
        }

        /// <summary>
        /// 音声ファイルを非圧縮で端末からダウンロード
        /// </summary>
        /// <param name="strSettingFilePath">設定ファイルへのパスが記載されているファイルへのパス</param>
        /// <param name="strSystemFolder">音声ファイルを	固める時に解凍するファイルパス</param>
        /// <param name="arrSList"></param>
        /// <param name="strTerNum"></param>
        /// <param name="strUser">FTP用User</param>
        /// <param name="strPw">FTP用Pw</param>
        /// <param name="strHostName">FTP接続IPAddress</param>
        /// <param name="blnGZipFlg">GZIPフラグ(True:実施/False:無し)</param>
        /// <param name="iThreadMax">最大接続スレッド数</param>
        /// <returns>送信結果</returns>
        public bool DownLoadSoundFilesForSetting(string settingFilePath, string systemFolder, List<SupportTool.ConfigFiles.SoundList> arrSList, string strTerNum, string strUser, string strPw, string strHostName, bool blnGZipFlg, int iThreadMax, ref bool isNoPrivateKeyFileError)
        {
            // Starts true, so a setting with no qualifying sounds succeeds.
            bool ret = true;

            try
            {
                // 端末データ
                SupportTool.ConfigFiles.TerminalDataList wTerData = new SupportTool.ConfigFiles.TerminalDataList();

                string[] bakupDataArray = null;
                // The setting file at settingFilePath supplies the UserSounds entries to fetch.
                ret = SupportTool.Commons.SSCommon.IsSettingDataRead(settingFilePath, ref wTerData, ref bakupDataArray, true, false, null);
                if (!ret)
                {
                    return ret;
                }

                // ファイル名作成
                string strTempFolderPath = systemFolder + @"\temp\" + strTerNum;

                // 圧縮ファイルパスリスト関連
                List<string> arrCompPath = new List<string>();

                // DLした解凍前ファイルに関するパス作成
                string strSetDataFileName = string.Empty;
                string strRemotePath = string.Empty;
                string strNonCompPath = string.Empty;
                string strCompPath = string.Empty;
                string strCompPath2 = string.Empty;

                // Base data is looked up in MainDataList here, so an unknown strTerNum throws
                // KeyNotFoundException, which is logged and rethrown.
                SupportTool.ConfigFiles.TerminalBaseDataList wTerminalData = MainDataList.TerminalBaseList[strTerNum];
                string strReleaseType = SupportTool.Commons.SSCommon.ChkReleaseType(wTerminalData);

                // The same-file check looks in the Setting folder, while downloads go to the temp
                // folder built above. A sound already present under Setting is not fetched again.
                string strloadPath = systemFolder + @"\Setting\" + strTerNum;

                ret = true;
                bool isSamefile = true;
                bool isErrSoundList = false;

                // UserSound番号で反復処理
                foreach (int iSoundNum in wTerData.UserSounds.Keys)
                {
                    // Same filtering as the restore variant: more than three fields and, for
                    // "NewIX", a match in arrSList that is not yet on disk and has a positive
                    // size.
                    if (wTerData.UserSounds[iSoundNum].Count > 3)
                    {
                        if (strReleaseType == "NewIX")
                        {
                            // 対応端末（ダウンロード時にファイル名が必要）
                            if (arrSList.Count == 0)
                            {
                                // エラーログ
                                SupportTool.Commons.SSCommon.WriteLog("Error::FTPCommon::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::strHostName=[" + strHostName + "]:arrSList.Count=[" + arrSList.Count + "] break");
                                ret = false;
                                break;
                            }

                            // 音源の登録数分、下記を繰り返す
                            isSamefile = true;
                            isErrSoundList = false;
                            for (int iSLst = 0; iSLst < arrSList.Count; iSLst++)
                            {
                                if (arrSList[iSLst].m_fname == wTerData.UserSounds[iSoundNum][2])
                                {
                                    //既に同一名のファイルがあるかのチェック
                                    if (!SupportTool.Commons.SSCommon.IsSameFileExist(strloadPath, arrSList[iSLst].m_fname, arrSList[iSLst].m_size))
                                    {
                                        isSamefile = false;
                                    }

                                    if (arrSList[iSLst].m_size <= 0)
                                    {
                                        // エラーログ
                                        SupportTool.Commons.SSCommon.WriteLog("Error::FTPCommon::"
                                             + System.Reflection.MethodBase.GetCurrentMethod().Name + "::strHostName=[" + strHostName + "]:m_no:m_fname:m_size=["
                                             + arrSList[iSLst].m_no + ":" + arrSList[iSLst].m_fname + ":" + arrSList[iSLst].m_size + "] break");
                                        ret = false;
                                        isErrSoundList = true;
                                    }

                                    break;
                                }
                            }

                            // Sounds with no arrSList match, or already present, are skipped
                            // without a download.
                            if (isSamefile)
                            {
                                //既に同一名のファイルがあるので処理を抜ける
                                continue;
                            }

                            if (isErrSoundList)
                            {
                                break;
                            }
                        }

                        // ファイル名作成
                        strSetDataFileName = wTerData.UserSounds[iSoundNum][2];
                        // Numbers up to 100 use internal memory and larger ones the SD card. For
                        // example, "100" stays internal while "150" goes to the SD-card folder.
                        if (SupportTool.Commons.SSCommon.TryParseInt32(wTerData.UserSounds[iSoundNum][0]) <= 100)
                        {
                            // 本体メモリ
                            strRemotePath = "/usr/apl/sound/user/" + strSetDataFileName;
                        }
                        else
                        {
                            // SDカード
                            strRemotePath = "/media/mmcblk1p1/bin/sound/" + strSetDataFileName;
                        }

                        strNonCompPath = strTempFolderPath + "\\" + strSetDataFileName;

                        if (blnGZipFlg)
                        {
                            // 圧縮必要あり
                            SupportTool.Commons.SSCommon.GetCompFileName(strNonCompPath, out strCompPath);
                            // With compression both names take the GetCompFileName form, so the
                            // device is asked for a compressed remote file that is saved under a
                            // compressed local name.
                            SupportTool.Commons.SSCommon.GetCompFileName(strRemotePath, out strCompPath2);
                        }
                        else
                        {
                            // 圧縮必要なし
                            strCompPath = strNonCompPath;
                            strCompPath2 = strRemotePath;
                        }

                        // Each sound is transferred over its own connection, unlike the restore
                        // variant, which downloads all of them in one batch.
                        if (MainDataList.DeviceTypes[wTerminalData.TerminalData["BI_DEVICE_TYPE"]].KeyName != "IX-SOFT")
                        {
                            // FTP転送
                            ret = SFTPDownloadFile(strCompPath2, strCompPath, strTerNum, strUser, strPw, strHostName, iThreadMax, ref isNoPrivateKeyFileError, null);
                        }
                        else
                        {
                            // IXFileTransfer requests the uncompressed file name even when
                            // compression is on; the result is saved to strCompPath.
                            ret = new IXFileTransfer(strHostName, MainDataList.SupportData.iTCPFileTransferPortNumber)
                            {
                                AllowCertificateError = true
                            }.Get(strCompPath, strSetDataFileName, IXFileTransfer.FileKind.SoundFile);
                        }

                        // The failing file is never added to arrCompPath, so the cleanup below
                        // covers only files that arrived.
                        if (!ret)
                        {
                            // リストへ格納ループを抜ける
                            break;
                        }

                        arrCompPath.Add(strCompPath);

                    }
                }

                // Any failure, including those found by the checks in the loop, deletes every file
                // downloaded so far before false is returned.
                if (!ret)
                {
                    // 失敗フォルダのクリア
                    foreach (string CompPath in arrCompPath)
                    {
                        SupportTool.Commons.MethodCommon.DeleteFile(CompPath);
                    }
                    return ret;
                }

                // 展開必要有無確認？
                if (blnGZipFlg)
                {
                    foreach (string CompPath in arrCompPath)
                    {
                        // 圧縮解除ファイル名作成
                        SupportTool.Commons.SSCommon.GetDeCompFileName(CompPath, out strNonCompPath);
                        // 展開
                        ret = SupportTool.Commons.SSCommon.DeCompressFile(CompPath, strNonCompPath);

                        // GetDeCompFileName derives each output name from its compressed path, so
                        // each file expands next to its download in the temp folder.
                        if (!ret)
                        {
                            return ret;
                        }

                        // 圧縮ファイルの削除
                        SupportTool.Commons.MethodCommon.DeleteFile(CompPath);

                    }
                }


            }
            catch (Exception ex)
            {
                SupportTool.Commons.SSCommon.WriteLog("Exception::FTPCommon::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::strHostName=[" + strHostName + "]:" + ex);
                // Logged and rethrown, so the caller must handle the exception.
                throw;
            }

            return ret;
        }

        /// <summary>
        /// 画像ファイルを端末からダウンロード
        /// </summary>
        /// <param name="strIPadd">機器通信送信先ipadd</param>
        /// <param name="strSettingFilePath">設定ファイルへのパスが記載されているファイルへのパス</param>
        /// <param name="strSystemFolder">画像ファイルを固める時に解凍するファイルパス</param>
        /// <param name="strTerNum">機器番号</param>
        /// <param name="strUser">FTP用User</param>
        /// <param name="strPw">FTP用Pw</param>
        /// <param name="strHostName">FTP接続IPAddress</param>
        /// <param name="blnGZipFlg">GZIPフラグ(True:実施/False:無し)</param>
        /// <param name="iThreadMax">最大接続スレッド数</param>
        /// <returns>送信結果</returns>
        public bool DownLoadImageFile(string strIPadd, string strSettingFilePath, string strSystemFolder, string strTerNum, string strUser, string strPw, string strHostName, int iThreadMax, string ftpPassword, ref bool isNoPrivateKeyFileError)
        {
            bool ret = false;

            try
            {
                // 戻り値リスト
                List<string> arrImgName = new List<string>();

                string strPath = string.Empty;
                string[] receiveResultPNG = null;
                string[] receiveResultPNGName = null;
                string[] receiveResultPNGFile = null;

                // A separate NetworkCommon is created here instead of using m_NwCommon.
                NetworkCommon network = new NetworkCommon();

                // 機器ベースを取得
                SupportTool.ConfigFiles.TerminalBaseDataList wTerBase = MainDataList.TerminalBaseList.ContainsKey(strTerNum) ? MainDataList.TerminalBaseList[strTerNum] : null;

                // 要求メッセージを送る
                byte[] bytSendMsg = network.CreatePngDownload(strTerNum, strUser, strPw);

                // 応答を受信
                ret = network.IsSendRecieveTcpMsgRetry(strIPadd, bytSendMsg, TransConst.MessageType.PngDownload, "011D", ref receiveResultPNG);
                if (ret)
                {
                    SupportTool.Commons.SSCommon.SetTcpMsgIdPw(wTerBase);
                }
                else
                {
                    // Admin@ID/PWの取得
                    if (wTerBase != null && SupportTool.Commons.SSCommon.SetAdminIdPw(wTerBase, strTerNum, ref receiveResultPNG))
                    {
                        // 要求メッセージを送る（IDが初期値 → "admin@ID/PW"）
                        bytSendMsg = network.CreatePngDownload(strTerNum, strUser, strPw);
                        // After SetAdminIdPw returned true, the request is rebuilt with the same
                        // strUser and strPw and sent once more.
                        ret = network.IsSendRecieveTcpMsgRetry(strIPadd, bytSendMsg, TransConst.MessageType.PngDownload, "011D", ref receiveResultPNG);
                    }

                    if (!ret)
                    {
                        return ret;
                    }
                }

                // Reply fields 1 to 3 hold up to three image names; empty ones are skipped.
                for (int iPng = 1; iPng <= 3; iPng++)
                {
                    strPath = receiveResultPNG[iPng];
                    if (string.IsNullOrEmpty(strPath))
                    {
                        continue;
                    }
                    // Each name is cut at its first NUL character when that character is not the
                    // first. For example, "a.png\0\0" becomes "a.png", while a field that starts
                    // with NUL is kept whole.
                    if (strPath.IndexOf('\0') > 0)
                    {
                        strPath = strPath.Substring(0, strPath.IndexOf('\0'));
                    }

                    arrImgName.Add(strPath);
                }
                receiveResultPNGName = arrImgName.ToArray();

                // With no names the method returns here. ret is still true from the exchange, so a
                // device with no images counts as success.
                if (receiveResultPNGName.Length == 0)
                {
                    return ret;
                }
                receiveResultPNGFile = new string[receiveResultPNGName.Length];
                for (int iPng = 0; iPng < receiveResultPNGName.Length; iPng++)
                {
                    // Local targets go under g_LoadSystemDirectry\Setting\terminal number, not
                    // under strSystemFolder.
                    receiveResultPNGFile[iPng] = g_LoadSystemDirectry + @"\Setting\" + strTerNum + "\\" + receiveResultPNGName[iPng];
                    // The name array is overwritten in place and afterwards holds remote staging
                    // paths, parallel to the local ones. ftpPassword then serves as the SFTP
                    // password, and strPw is passed as inputPassword.
                    receiveResultPNGName[iPng] = "/home/root/valbeto/tmp/supportsoft/" + receiveResultPNGName[iPng];
                }

                // FTP転送
                ret = SFTPDownloadFiles(receiveResultPNGName, receiveResultPNGFile, strTerNum, strUser, ftpPassword
                    , strHostName, iThreadMax, ref isNoPrivateKeyFileError, strPw);
            }
            catch (Exception ex)
            {
                SupportTool.Commons.SSCommon.WriteLog("Exception::FTPCommon::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::strHostName=[" + strHostName + "]:" + ex);
                // Logged and rethrown, so DownloadSettingFileFTP's own catch sees the exception.
                throw;
            }

            return ret;
        }

        /// <summary>
        /// 端末から定型・不定形メッセージ（スケジュールファイル）を端末からダウンロード
        /// </summary>
        /// <param name="strIPadd">機器通信送信先ipadd</param>
        /// <param name="strTerNum">機器番号</param>
        /// <param name="strMsg">ダウンロード失敗時のエラーメッセージを格納して返す</param>
        /// <param name="strUser">FTP用User</param>
        /// <param name="strPw">FTP用Pw</param>
        /// <param name="iThreadMax">最大接続スレッド数</param>
        /// <returns>送信結果</returns>
        public bool DownLoadScheduleFile(string strKeyName, string strIPadd, string strTerNum, string strUser, string strPw, int iThreadMax, ref string strMsg, ref bool isNoPrivateKeyFileError)
        {
            // Uses its own NetworkCommon for the schedule messages, while DownloadFilesFTP below
            // uses m_NwCommon.
            NetworkCommon network = new NetworkCommon();
            bool ret = false;

            try
            {
                // 使用変数宣言
                byte[] bytSendMsg = null;

                // 受信結果
                string[] receiveResult = null;

                int iCounter = 0;

                //機器情報取得
                SupportTool.ConfigFiles.TerminalBaseDataList terminalBaseData = MainDataList.TerminalBaseList.ContainsKey(strTerNum) ? MainDataList.TerminalBaseList[strTerNum] : null;

                // ダウンロード対象ファイル
                List<string> arrImgName = new List<string>();
                arrImgName.Clear();

                // 機器毎に対応した素材ファイルを抜き出す
                switch (strKeyName)
                {
                    // The key name selects which schedule files to fetch, with several labels
                    // sharing one list. The order of the Add calls is the download order and the
                    // order of the completion messages.
                    case "IX-MV7":
                    case "IX-MV7T":
                        arrImgName.Add("SCHED_OUTPUT.txt");
                        arrImgName.Add("SCHED_CHIME.txt");
                        arrImgName.Add("SCHED_TRANSFER.txt");
                        break;
                    case "IX-SOFT":
                        arrImgName.Add("SCHED_TRANSFER.txt");
                        break;
                    case "IX-RS":
                    case "IX-RST":
                    case "IX-SS-2G":
                    case "IX-SS-2GT":
                        arrImgName.Add("SCHED_OUTPUT.txt");
                        arrImgName.Add("SCHED_GROUP.txt");
                        arrImgName.Add("SCHED_CHIME.txt");
                        break;
                    case "IX-SPMIC":
                        arrImgName.Add("SCHED_GROUP.txt");
                        arrImgName.Add("SCHED_CHIME.txt");
                        break;
                    case "IX-DV":
                    case "IX-DVT":
                    case "IX-DVM":
                    case "IX-EA":
                    case "IX-EAT":
                    case "IX-SS":
                    case "IX-FA":
                        arrImgName.Add("SCHED_OUTPUT.txt");
                        arrImgName.Add("SCHED_GROUP.txt");
                        arrImgName.Add("SCHED_REC.txt");
                        arrImgName.Add("SCHED_CHIME.txt");
                        break;
                    case "IXW-MA":
                        arrImgName.Add("SCHED_OUTPUT.txt");
                        break;
                    // An unknown key name is logged and leaves the list empty, which is then
                    // handled as nothing to download.
                    default:
                        // エラーログ
                        SupportTool.Commons.SSCommon.WriteLog("Error::FTPCommon::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::KeyName=[" + strKeyName + "] Noting");
                        break;
                }
                string[] receiveResultFile = arrImgName.ToArray();

                // ファイル数0ならここで処理終了
                if (receiveResultFile.Length < 1)
                {
                    // No files for this device: strMsg gets the not-possible text, and the method
                    // returns true so the caller's chain continues.
                    strMsg = LanguageData.StGridImpossible;
                    ret = true;
                    return ret;
                }

                // 定型・不定形メッセージ（スケジュールファイル）をダウンロードする前に
                // プローブメッセージを送る
                // 要求メッセージを送る
                bytSendMsg = network.CreateScheduleDownloadMsg(strTerNum, strUser, strPw);

                // 応答を受信
                ret = network.IsSendRecieveTcpMsgRetry(strIPadd, bytSendMsg, TransConst.MessageType.ScheduleDownload, "011B", ref receiveResult);
                // The schedule request is sent first, with the SetAdminIdPw fallback. If it fails,
                // false is returned with the failure text in strMsg.
                if (ret)
                {
                    SupportTool.Commons.SSCommon.SetTcpMsgIdPw(terminalBaseData);
                }
                else
                {
                    // Admin@ID/PWの取得
                    if (terminalBaseData != null && SupportTool.Commons.SSCommon.SetAdminIdPw(terminalBaseData, strTerNum, ref receiveResult))
                    {
                        // 要求メッセージを送る（IDが初期値 → "admin@ID/PW"）
                        bytSendMsg = network.CreateScheduleDownloadMsg(strTerNum, strUser, strPw);
                        ret = network.IsSendRecieveTcpMsgRetry(strIPadd, bytSendMsg, TransConst.MessageType.ScheduleDownload, "011B", ref receiveResult);
                    }

                    if (!ret)
                    {
                        strMsg = LanguageData.StGridFailure;    // 失敗orタイムアウト
                        return ret;
                    }
                }

                // ファイル名作成
                SupportTool.Commons.SSCommon.HiddenCreateFolder(g_LoadSystemDirectry + @"\Setting\" + strTerNum);
                // Local targets are g_LoadSystemDirectry\Setting\terminal number\file name.
                // HiddenCreateFolder creates that folder first.
                string[] receiveResultFilePath = new string[receiveResultFile.Length];
                iCounter = 0;
                for (; iCounter < receiveResultFile.Length; iCounter++)
                {
                    receiveResultFilePath[iCounter] = g_LoadSystemDirectry + @"\Setting\" + strTerNum + "\\" + receiveResultFile[iCounter];
                }

                // FTP転送
                ret = DownloadFilesFTP(ref receiveResultFile, receiveResultFilePath, strTerNum, strKeyName, strIPadd, strUser, strPw, true, iThreadMax, ref isNoPrivateKeyFileError);

                // DownloadFilesFTP runs its own transfer-start exchange. With compression on, it
                // rewrites receiveResultFile to the compressed names, which the completion
                // messages below then carry.
                if (!ret)
                {
                    // isNoPrivateKeyFileError, set by the SFTP helpers, selects the certificate
                    // message instead of the generic failure text.
                    strMsg = isNoPrivateKeyFileError ? LanguageData.StCertificateError : LanguageData.StGridFailure;    // 失敗orタイムアウト
                    return ret;
                }

                iCounter = 0;
                // Sends one completion message per file, in download order. A failure records
                // strMsg but does not stop the loop, so ret ends as the result of the last file's
                // exchange.
                for (; iCounter < receiveResultFile.Length; iCounter++)
                {
                    // 定型・不定形メッセージ（スケジュールファイル）をダウンロードした後に
                    // ダウンロード完了メッセージを送る
                    // 要求メッセージを送る
                    bytSendMsg = network.CreateSettingDlFixMsg(strTerNum, receiveResultFile[iCounter], strUser, strPw);

                    // 応答を受信
                    ret = network.IsSendRecieveTcpMsgRetry(strIPadd, bytSendMsg, TransConst.MessageType.SettingDownloadFix, "010C", ref receiveResult);
                    if (ret)
                    {
                        SupportTool.Commons.SSCommon.SetTcpMsgIdPw(terminalBaseData);
                    }
                    else
                    {
                        // Admin@ID/PWの取得
                        if (terminalBaseData != null && SupportTool.Commons.SSCommon.SetAdminIdPw(terminalBaseData, strTerNum, ref receiveResult))
                        {
                            // 要求メッセージを送る
                            bytSendMsg = network.CreateSettingDlFixMsg(strTerNum, receiveResultFile[iCounter], strUser, strPw);

                            // 応答を受信
                            ret = network.IsSendRecieveTcpMsgRetry(strIPadd, bytSendMsg, TransConst.MessageType.SettingDownloadFix, "010C", ref receiveResult);
                        }

                        if (!ret)
                        {
                            strMsg = LanguageData.StGridFailure;    // 失敗orタイムアウト
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                SupportTool.Commons.SSCommon.WriteLog("Exception::FTPCommon::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::" + ex);
                // Logged and rethrown, so the exception reaches the caller.
                throw;
            }

            return ret;
        }

        /// <summary>
        /// 転送履歴表示一覧からファイルダウンロード
        /// </summary>
        /// <param name="tstrFileName">ダウンロードするファイル名。圧縮ファイルのファイル名をSFTP側で調整する場合がある。</param>
        /// <param name="strlocalPath">ダウンロードの移動先</param>
        /// <param name="strAccessDevType">アクセス機器種類区分</param>
        /// <param name="strUser">FTP用User</param>
        /// <param name="strPw">FTP用Pw</param>
        /// <param name="strHostName">FTP接続IPAddress</param>
        /// <param name="strIPAddress">機器通信送信先ipadd</param>
        /// <param name="blnGZipFlg">GZIPフラグ(True:実施/False:無し)</param>
        /// <param name="iThreadMax">最大接続スレッド数</param>
        /// <param name="fileKind">ファイル種別</param>
        /// <returns>送信結果</returns>
        public bool DownloadFileFTP(string tstrFileName, string strlocalPath, string strTerNum, string strKeyName, string strInputID, string strInputPW, ref string strUser, ref string strPw, ref string strHostName, string strIPAddress, bool blnGZipFlg, int iThreadMax, ref bool isNoPrivateKeyFileError, IXFileTransfer.FileKind fileKind = IXFileTransfer.FileKind.None)
        {
            bool ret = false;

            try
            {
                // 使用変数宣言
                string strRemotePath = "/home/root/valbeto/tmp/supportsoft/" + tstrFileName;

                // 送信バッファ
                byte[] bytSendMsg = null;

                //機器情報取得
                SupportTool.ConfigFiles.TerminalBaseDataList terminalBaseData = MainDataList.TerminalBaseList.ContainsKey(strTerNum) ? MainDataList.TerminalBaseList[strTerNum] : null;

                // □ダウンロードする前に
                // この順番で送ってね
                // 転送資料ダウンロード
                // 0102
                // 要求メッセージを送る
                bytSendMsg = m_NwCommon.CreateFtpGetMsg(strTerNum, strInputID, strInputPW);

                // 応答を受信
                string[] receiveResult = null;
                // The request carries strInputID and strInputPW. On failure, SetAdminIdPw may
                // allow one rebuilt retry.
                ret = m_NwCommon.IsSendRecieveTcpMsgRetry(strIPAddress, bytSendMsg, TransConst.MessageType.FtpGet
                    , "0103", ref receiveResult);
                if (ret)
                {
                    SupportTool.Commons.SSCommon.SetTcpMsgIdPw(terminalBaseData);
                }
                else
                {
                    // Admin@ID/PWの取得
                    if (terminalBaseData != null && SupportTool.Commons.SSCommon.SetAdminIdPw(terminalBaseData, strTerNum, ref receiveResult))
                    {
                        // 要求メッセージを送る
                        bytSendMsg = m_NwCommon.CreateFtpGetMsg(strTerNum, strInputID, strInputPW);
                        ret = m_NwCommon.IsSendRecieveTcpMsgRetry(strIPAddress, bytSendMsg, TransConst.MessageType.FtpGet, "0103", ref receiveResult);
                    }

                    if (!ret)
                    {
                        return ret;
                    }
                }

                // A cancel flag set during the exchange stops the method here, before any file is
                // written.
                if (SupportTool.Commons.SSCommon.g_isProcessCancel)
                {
                    // デバッグログ
                    SupportTool.Commons.SSCommon.WriteLog("Debug::FTPCommon::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::g_isProcessCancel=[" + SupportTool.Commons.SSCommon.g_isProcessCancel.ToString() + "] Download Cancel");

                    return ret;
                }

                // ファイル名作成
                string strCompPath = string.Empty;
                string strNonCompPath = string.Empty;
                if (blnGZipFlg)
                {
                    // With compression, the download lands at the GetCompFileName form of
                    // strlocalPath and is expanded to strlocalPath below.
                    SupportTool.Commons.SSCommon.GetCompFileName(strlocalPath, out strCompPath);
                }
                else
                {
                    strCompPath = strlocalPath;
                }

                // strNonCompPath now holds the remote path, which serves as the SFTP source.
                strNonCompPath = strRemotePath;

                // The lock covers only this assignment. With an empty strInputID, the cached user
                // for strTerNum is used and must exist.
                lock (SupportTool.Commons.SSCommon.g_TcpMsgIdPw)
                    strUser = string.IsNullOrEmpty(strInputID) ? SupportTool.Commons.SSCommon.g_TcpMsgIdPw[strTerNum][0] : strInputID; // "admin" 固定
                // The password and host from the reply go back to the caller through ref before
                // the transfer, so they are returned even if it fails.
                strPw = SupportTool.Commons.SSCommon.Base64Decode(receiveResult[2]);
                strHostName = receiveResult[3];

                if (strKeyName != "IX-SOFT")
                {
                    // FTP転送
                    ret = SFTPDownloadFile(strNonCompPath, strCompPath, strTerNum, strUser, strPw, strHostName, iThreadMax, ref isNoPrivateKeyFileError, inputPassword: strInputPW);
                }
                else
                {
                    // The IXFileTransfer route connects to strIPAddress and fetches tstrFileName
                    // with the caller's fileKind into strCompPath.
                    ret = new IXFileTransfer(strIPAddress, MainDataList.SupportData.iTCPFileTransferPortNumber)
                    {
                        AllowCertificateError = true
                    }.Get(strCompPath, tstrFileName, fileKind);
                }

                if (!ret)
                {
                    return ret;
                }

                // 展開必要有無確認？
                if (blnGZipFlg)
                {
                    // 展開
                    ret = SupportTool.Commons.SSCommon.DeCompressFile(strCompPath, strlocalPath);

                    if (!ret)
                    {
                        return ret;
                    }
                    // 圧縮ファイルの削除
                    SupportTool.Commons.MethodCommon.DeleteFile(strCompPath);
                }
            }
            catch (Exception ex)
            {
                SupportTool.Commons.SSCommon.WriteLog("Exception::FTPCommon::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::strHostName=[" + strHostName + "]:" + ex);
                // Logged with the host name and rethrown.
                throw;
            }

            return ret;
        }

        /// <summary>
        /// 端末からファイルダウンロード（複数）
        /// </summary>
        /// <param name="strIPAddress">機器IPAddress</param>
        /// <param name="strAccessDevType">アクセス機器種類区分</param>
        /// <param name="tstrFileName">ダウンロードするファイル名。圧縮ファイルのファイル名をSFTP側で調整する場合がある。</param>
        /// <param name="strlocalPath">ダウンロード先</param>
        /// <param name="strUser">FTP用User</param>
        /// <param name="strPw">FTP用Pw</param>
        /// <param name="strHostName">FTP接続IPAddress</param>
        /// <param name="blnGZipFlg">GZIPフラグ(True:実施/False:無し)</param>
        /// <param name="iThreadMax">最大接続スレッド数</param>
        /// <returns>送信結果</returns>
        public bool DownloadFilesFTP(ref string[] tstrFileName, string[] strlocalPath, string strTerNum, string strKeyName, string strIPAddress, string strInputID, string strInputPW, bool blnGZipFlg, int iThreadMax, ref bool isNoPrivateKeyFileError)
        {
            bool ret = false;

            try
            {
                // 送信バッファ
                byte[] bytSendMsg = null;

                //機器情報取得
                SupportTool.ConfigFiles.TerminalBaseDataList terminalBaseData = MainDataList.TerminalBaseList.ContainsKey(strTerNum) ? MainDataList.TerminalBaseList[strTerNum] : null;

                // □ダウンロードする前に
                // この順番で送ってね
                // 転送資料ダウンロード
                // 0102
                // 要求メッセージを送る
                bytSendMsg = m_NwCommon.CreateFtpGetMsg(strTerNum, strInputID, strInputPW);

                // 応答を受信
                string[] receiveResult = null;
                ret = m_NwCommon.IsSendRecieveTcpMsgRetry(strIPAddress, bytSendMsg, TransConst.MessageType.FtpGet
                    , "0103", ref receiveResult);
                if (ret)
                {
                    SupportTool.Commons.SSCommon.SetTcpMsgIdPw(terminalBaseData);
                }
                else
                {
                    // Admin@ID/PWの取得
                    if (terminalBaseData != null && SupportTool.Commons.SSCommon.SetAdminIdPw(terminalBaseData, strTerNum, ref receiveResult))
                    {
                        // 要求メッセージを送る
                        bytSendMsg = m_NwCommon.CreateFtpGetMsg(strTerNum, strInputID, strInputPW);
                        ret = m_NwCommon.IsSendRecieveTcpMsgRetry(strIPAddress, bytSendMsg, TransConst.MessageType.FtpGet, "0103", ref receiveResult);
                    }

                    if (!ret)
                    {
                        return ret;
                    }
                }

                // ファイル名作成
                string[] strCompPath = new string[strlocalPath.Length];
                // Three arrays parallel to strlocalPath hold local write targets, remote sources
                // and device-side names. tstrFileName must be at least as long as strlocalPath.
                string[] strRemotePath = new string[strlocalPath.Length];
                string[] strLocalDownloadFileName = new string[strlocalPath.Length];

                string strUser;
                // Chooses the user under the lock: strInputID when given, otherwise the cached
                // entry for strTerNum, which must then exist.
                lock (SupportTool.Commons.SSCommon.g_TcpMsgIdPw)
                    strUser = string.IsNullOrEmpty(strInputID) ? SupportTool.Commons.SSCommon.g_TcpMsgIdPw[strTerNum][0] : strInputID; // "admin" 固定
                // The password and host from the single reply serve every file in the batch.
                string strPw = SupportTool.Commons.SSCommon.Base64Decode(receiveResult[2]);
                string strHostName = receiveResult[3];

                // Example with compression on: tstrFileName "A.txt" becomes the GetCompFileName
                // form of "A.txt". The remote path is the staging folder plus that name, and the
                // local target is the GetCompFileName form of the full local path.
                for (int iPath = 0; iPath < strlocalPath.Length; iPath++)
                {
                    if (blnGZipFlg)
                    {
                        SupportTool.Commons.SSCommon.GetCompFileName(strlocalPath[iPath], out strCompPath[iPath]);
                        SupportTool.Commons.SSCommon.GetCompFileName(tstrFileName[iPath], out strLocalDownloadFileName[iPath]);
                    }
                    else
                    {
                        strCompPath[iPath] = strlocalPath[iPath];
                        strLocalDownloadFileName[iPath] = tstrFileName[iPath];
                    }

                    strRemotePath[iPath] = "/home/root/valbeto/tmp/supportsoft/" + strLocalDownloadFileName[iPath];
                    // The caller's array is rewritten with the device-side names; this is how
                    // DownLoadScheduleFile learns which names to confirm.
                    tstrFileName[iPath] = strLocalDownloadFileName[iPath];
                }

                // FTP転送
                if (strKeyName != "IX-SOFT")
                {
                    // The whole batch goes through one SFTP helper call, which reconnects from the
                    // first unfinished file.
                    ret = SFTPDownloadFiles(strRemotePath, strCompPath, strTerNum, strUser, strPw, strHostName, iThreadMax, ref isNoPrivateKeyFileError, strInputPW);
                }
                else
                {
                    // IXFileTransfer connects to strIPAddress and fetches each file as
                    // SucheduleFile, using the file's bare local name.
                    IXFileTransfer iXFileTransfer = new IXFileTransfer(strIPAddress, MainDataList.SupportData.iTCPFileTransferPortNumber)
                    {
                        AllowCertificateError = true
                    };
                    ret = true;
                    // Every file is tried; one failure turns ret false but does not stop the
                    // others.
                    foreach (string file in strCompPath)
                    {
                        if (!iXFileTransfer.Get(file, Path.GetFileName(file), IXFileTransfer.FileKind.SucheduleFile))
                        {
                            ret = false;
                        }
                    }
                    iXFileTransfer = null;
                }

                if (!ret)
                {
                    return ret;
                }

                // 展開必要有無確認？
                if (blnGZipFlg)
                {
                    // Each compressed download is expanded to its own strlocalPath entry and then
                    // deleted. The first failure returns false and leaves later files unexpanded.
                    for (int iPath = 0; iPath < strlocalPath.Length; iPath++)
                    {
                        // 展開
                        ret = SupportTool.Commons.SSCommon.DeCompressFile(strCompPath[iPath], strlocalPath[iPath]);

                        if (!ret)
                        {
                            return ret;
                        }

                        // 圧縮ファイルの削除
                        SupportTool.Commons.MethodCommon.DeleteFile(strCompPath[iPath]);
                    }
                }
            }
            catch (Exception ex)
            {
                SupportTool.Commons.SSCommon.WriteLog("Exception::FTPCommon::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::strIPAddress=[" + strIPAddress + "]:" + ex);
                // Logged with the device IP and rethrown.
                throw;
            }

            return ret;
        }

        #region SRC

        /// <summary>
        /// SFTPアップロード(1つの資料のみアップロード)
        /// </summary>
        /// <param name="remoteFileName">アップロードする資料名</param>
        /// <param name="remotePathName">アップロードする端末でのパス</param>
        /// <param name="localUploadFilePathName">アップロードする資料のフルパス</param>
        /// <param name="strUser">FTP用User</param>
        /// <param name="strPw">FTP用Pw</param>
        /// <param name="strHostName">FTP接続IPAddress</param>
        /// <returns>送信結果</returns>
        public bool SFTPUploadFile(string remoteFileName, string remotePathName, string localUploadFilePathName
            , string strTerNum, string strUser, string strPw, string strHostName, string strDeviceTypeName, ref byte[] bytSendMsg, TransConst.MessageType messageType, string strMessegeResponse, ref bool isNoPrivateKeyFileError)
        {
            bool ret = false;
            SftpClient sftpClient = null;
            ConnectionInfo sftpConInfo = null;
            // Starts as Failure, so the finally block's DeleteRsaKeyPair receives Failure whenever
            // no key was registered, as on the password path.
            NetworkCommon.EPublicKeyRegistrationStatus publicKeyRegistStatus = NetworkCommon.EPublicKeyRegistrationStatus.Failure;
            try
            {
                bool rc = false;

                string[] receiveResult = null;

                //機器情報取得
                SupportTool.ConfigFiles.TerminalBaseDataList terminalBaseData = MainDataList.TerminalBaseList.ContainsKey(strTerNum) ? MainDataList.TerminalBaseList[strTerNum] : null;

                // パスワード取得の要求の送信(資料ダウンロードの要求メッセージの送信)
                // パスワードによる認証を行うのはIX系機器だけ､IX系以外は鍵認証を行う
                if (!IsIxTerminal(strDeviceTypeName))
                {
                    PrivateKeyFile keyFile;

                    // Registers a public key for this host and terminal and returns the matching
                    // private key. The status decides whether to go on and is later handed to
                    // DeleteRsaKeyPair.
                    publicKeyRegistStatus = m_NwCommon.RegisterPublicKey(strHostName, strTerNum, out keyFile);

                    switch (publicKeyRegistStatus)
                    {
                        // Failure returns false. NoPrivateKeyFile also sets the caller's flag, so
                        // a certificate message can be shown. Any other status builds key-based
                        // connection info on port 22.
                        case NetworkCommon.EPublicKeyRegistrationStatus.Failure:
                            return ret;
                        case NetworkCommon.EPublicKeyRegistrationStatus.NoPrivateKeyFile:
                            isNoPrivateKeyFileError = true;
                            return ret;
                        default:
                            sftpConInfo = new PrivateKeyConnectionInfo
                                (strHostName, 22, strUser, keyFile);
                            break;
                    }
                }
                else
                {
                    // When IsIxTerminal is true, an empty password also leads to key
                    // authentication; a non-empty one uses password authentication.
                    if (string.IsNullOrEmpty(strPw))
                    {
                        PrivateKeyFile privateKeyFile;

                        publicKeyRegistStatus = m_NwCommon.RegisterPublicKey(strHostName, strTerNum, out privateKeyFile);

                        switch (publicKeyRegistStatus)
                        {
                            case NetworkCommon.EPublicKeyRegistrationStatus.Failure:
                                return ret;
                            case NetworkCommon.EPublicKeyRegistrationStatus.NoPrivateKeyFile:
                                isNoPrivateKeyFileError = true;
                                return ret;
                            default:
                                sftpConInfo = new PrivateKeyConnectionInfo
                                    (strHostName, 22, strUser, privateKeyFile);
                                break;
                        }
                    }
                    else
                    {
                        sftpConInfo = new PasswordConnectionInfo(strHostName, 22,
                            strUser, strPw);
                    }
                }

                // Clearing the defaults leaves aes256-ctr as the only cipher offered, so the
                // device must support it or the connection fails.
                sftpConInfo.Encryptions.Clear();
                sftpConInfo.Encryptions.Add("aes256-ctr",
                    new CipherInfo(256, (key, iv) => new Renci.SshNet.Security.Cryptography.Ciphers.AesCipher(key, new Renci.SshNet.Security.Cryptography.Ciphers.Modes.CtrCipherMode(iv), null)));

                // In the same way, hmac-sha2-512 becomes the only MAC algorithm offered.
                sftpConInfo.HmacAlgorithms.Clear();
                sftpConInfo.HmacAlgorithms.Add("hmac-sha2-512",
                    new HashInfo(512, key => new HMACSHA512(key)));

                // iGetWaitFtpConnectionTime is a number of seconds; for example, 30 gives a
                // 30-second connection timeout.
                sftpConInfo.Timeout = new TimeSpan(0, 0, MainDataList.SupportData.iGetWaitFtpConnectionTime);

                // Makes up to three connection attempts. Each SSH exception sleeps 100 ms before
                // the next one, so a run can take three timeouts plus the sleeps before giving up
                // with false.
                for (int iAttemptCount = 0; iAttemptCount < 3; iAttemptCount++)
                {
                    try
                    {
                        // Cancellation is checked at the start of every attempt, so a cancel set
                        // during a slow attempt takes effect at the next one.
                        if (SupportTool.Commons.SSCommon.g_isProcessCancel)
                        {
                            // デバッグログ
                            SupportTool.Commons.SSCommon.WriteLog("Debug::FTPCommon::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::strHostName=[" + strHostName + "]:g_isProcessCancel=[" + SupportTool.Commons.SSCommon.g_isProcessCancel.ToString() + "] Upload Cancel");

                            return ret;
                        }

                        // A new client is created for each attempt, and the using block disposes
                        // it even when an exception ends the attempt.
                        using (sftpClient = new SftpClient(sftpConInfo))
                        {
                            // The keep-alive interval comes from dSftpKeepAliveInterval, in
                            // minutes.
                            sftpClient.KeepAliveInterval
                                = TimeSpan.FromMinutes(MainDataList.SupportData.dSftpKeepAliveInterval);
                            sftpClient.Connect();

                            if (sftpClient.IsConnected)
                            {
                                // When IsIxTerminal is false, the transfer-start request is sent
                                // only now, after the SSH connection succeeded, to strHostName,
                                // using the request the caller prepared.
                                if (!IsIxTerminal(strDeviceTypeName))
                                {
                                    // ファイル転送開始要求送信→レスポンス受信
                                    rc = m_NwCommon.IsSendRecieveTcpMsgRetry(strHostName, bytSendMsg
                                        , messageType, strMessegeResponse, ref receiveResult);
                                    if (rc)
                                    {
                                        SupportTool.Commons.SSCommon.SetTcpMsgIdPw(terminalBaseData);
                                    }
                                    else
                                    {
                                        // Admin@ID/PWの取得
                                        if (terminalBaseData != null && SupportTool.Commons.SSCommon.SetAdminIdPw(terminalBaseData, strTerNum, ref receiveResult))
                                        {
                                            // ファイル転送開始要求（IDが初期値 → "admin@ID/PW"）
                                            if (TransConst.MessageType.FtpGetVer3 == messageType)
                                            {
                                                // The rebuilt request replaces the caller's buffer
                                                // through ref.
                                                bytSendMsg = m_NwCommon.CreateFtpGetMsgVer3(strTerNum, null, null);
                                            }
                                            else
                                            {
                                                bytSendMsg = m_NwCommon.CreateFtpGetMsg(strTerNum, null, null);
                                            }

                                            rc = m_NwCommon.IsSendRecieveTcpMsgRetry(strHostName, bytSendMsg
                                                    , messageType, strMessegeResponse, ref receiveResult);
                                        }

                                        // A failed handshake returns false from inside the
                                        // attempt, so no retry follows; the client is disposed and
                                        // the key handed to DeleteRsaKeyPair on the way out.
                                        if (!rc)
                                            return ret;
                                    }
                                }

                                // アップロードする資料のパスの変更
                                sftpClient.ChangeDirectory(remotePathName);

                                // Uploads from the opened stream into the current remote
                                // directory, under remoteFileName.
                                using (FileStream fs = File.OpenRead(localUploadFilePathName))
                                {

                                    // デバッグログ
                                    SupportTool.Commons.SSCommon.WriteLog("Commu::FTPCommon::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::strHostName=[" + strHostName + "]:PutBef[" + localUploadFilePathName + "→" + remotePathName + remoteFileName + "]");

                                    sftpClient.UploadFile(fs, remoteFileName);

                                    // デバッグログ
                                    SupportTool.Commons.SSCommon.WriteLog("Commu::FTPCommon::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::strHostName=[" + strHostName + "]:PutAft");
                                }

                                sftpClient.Disconnect();

                                // Success ends the attempts at once.
                                ret = true;

                                break;
                            }
                            else
                            {
                                // エラーログ
                                SupportTool.Commons.SSCommon.WriteLog("Commu::FTPCommon::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::strHostName=[" + strHostName + "]:sftpClient.IsConnected=[" + sftpClient.IsConnected + "]");
                            }
                        }
                    }
                    catch (Renci.SshNet.Common.SshAuthenticationException)
                    {
                        //エラーログ
                        SupportTool.Commons.SSCommon.WriteLog("Commu::FTPCommon::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::strHostName=[" + strHostName + "]" + "::sftpClient.Connect() failed ");

                        //2013/5/9「Invalid Private Key File」のリトライ処置追加
                        System.Threading.Thread.Sleep(100);

                        // Authentication failures are caught before the broader SshException
                        // handler. When IsIxTerminal is false and g_TcpMsgIdPw already holds an
                        // entry for the terminal, the attempts stop with false; otherwise the
                        // stored admin credentials are cached and tried.
                        if (!SupportTool.Commons.Device.IsIxTerminal(strDeviceTypeName))
                        {
                            bool blnRegistered;
                            lock (SupportTool.Commons.SSCommon.g_TcpMsgIdPw)
                                blnRegistered = SupportTool.Commons.SSCommon.g_TcpMsgIdPw.ContainsKey(strTerNum);
                            if (blnRegistered)
                            {
                                break;
                            }
                            else
                            {
                                string m_strAdminID; // Admin ID
                                string m_strAdminPW; // Admin PW
                                // With both memo fields empty the attempts stop with false, and no
                                // credentials are cached.
                                if (string.IsNullOrEmpty(SupportTool.Commons.SSCommon.TBDataListRead(terminalBaseData, "BI_COMMUNICATION_MEMO_A")) && string.IsNullOrEmpty(SupportTool.Commons.SSCommon.TBDataListRead(terminalBaseData, "BI_COMMUNICATION_MEMO_B")))
                                {
                                    break;
                                }
                                else
                                {
                                    // BI_ADMIN_ID and BI_ADMIN_PASS are cached as this terminal's
                                    // entry, so a second authentication failure finds it and
                                    // stops.
                                    m_strAdminID = SupportTool.Commons.SSCommon.TBDataListRead(terminalBaseData, "BI_ADMIN_ID");
                                    m_strAdminPW = SupportTool.Commons.SSCommon.TBDataListRead(terminalBaseData, "BI_ADMIN_PASS");

                                    string[] sadpw = { m_strAdminID, m_strAdminPW };
                                    lock (SupportTool.Commons.SSCommon.g_TcpMsgIdPw)
                                        SupportTool.Commons.SSCommon.g_TcpMsgIdPw.Add(strTerNum, sadpw);
                                }

                                PrivateKeyFile keyFile;

                                // A fresh key is registered, and the connection info is rebuilt
                                // for the admin ID with the same cipher, MAC and timeout settings;
                                // the loop then continues with the next attempt.
                                publicKeyRegistStatus = m_NwCommon.RegisterPublicKey(strHostName, strTerNum, out keyFile);

                                switch (publicKeyRegistStatus)
                                {
                                    case NetworkCommon.EPublicKeyRegistrationStatus.Failure:
                                        return ret;
                                    case NetworkCommon.EPublicKeyRegistrationStatus.NoPrivateKeyFile:
                                        isNoPrivateKeyFileError = true;
                                        return ret;
                                    default:
                                        sftpConInfo = new PrivateKeyConnectionInfo
                                            (strHostName, 22, m_strAdminID, keyFile);
                                        sftpConInfo.Encryptions.Clear();
                                        sftpConInfo.Encryptions.Add(
                                            "aes256-ctr",
                                            new CipherInfo(256, (key, iv) =>
                                            new Renci.SshNet.Security.Cryptography.Ciphers.AesCipher(key, new Renci.SshNet.Security.Cryptography.Ciphers.Modes.CtrCipherMode(iv), null)));
                                        sftpConInfo.HmacAlgorithms.Clear();
                                        sftpConInfo.HmacAlgorithms.Add(
                                            "hmac-sha2-512",
                                            new HashInfo(512, key => new HMACSHA512(key)));
                                        sftpConInfo.Timeout = new TimeSpan(0, 0, MainDataList.SupportData.iGetWaitFtpConnectionTime);
                                        // Admin@ID/PWを使用するため要求メッセージを送る
                                        if (TransConst.MessageType.FtpGetVer3 == messageType)
                                        {
                                            bytSendMsg = m_NwCommon.CreateFtpGetMsgVer3(strTerNum, null, null);
                                        }
                                        else
                                        {
                                            bytSendMsg = m_NwCommon.CreateFtpGetMsg(strTerNum, null, null);
                                        }
                                        // This break leaves only the switch; the continue after it
                                        // starts the next attempt.
                                        break;
                                }
                            }

                            // リトライ
                            continue;
                        }

                        // When IsIxTerminal is true, an authentication failure ends the attempts
                        // with false.
                        break;
                    }
                    catch (Renci.SshNet.Common.SshOperationTimeoutException sshOpeTimeoutEx)
                    {
                        //2013/5/9「Invalid Private Key File」のリトライ処置追加
                        // デバッグログ
                        SupportTool.Commons.SSCommon.WriteLog("SshOperationTimeoutException::FTPCommon::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::strHostName=[" + strHostName + "]::iCount=[" + iAttemptCount + "] " + sshOpeTimeoutEx);

                        // A timeout waits 100 ms and retries while attempts remain.
                        System.Threading.Thread.Sleep(100);
                        continue;
                    }
                    catch (Renci.SshNet.Common.SshException sshEx)
                    {
                        //2013/5/9「Invalid Private Key File」のリトライ処置追加
                        // デバッグログ
                        SupportTool.Commons.SSCommon.WriteLog("SshException::FTPCommon::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::strHostName=[" + strHostName + "]::iCount=[" + iAttemptCount + "] " + sshEx);

                        System.Threading.Thread.Sleep(100);
                        continue;
                    }
                    catch (Exception)
                    {
                        // Non-SSH exceptions leave the loop and reach the outer catch, which logs
                        // them and returns false.
                        throw;
                    }
                }

            }
            catch (Exception ex)
            {
                //エラーログ
                SupportTool.Commons.SSCommon.WriteLog("Exception::FTPCommon::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::strHostName=[" + strHostName + "]::" + ex);

                ret = false;
            }
            finally
            {
                // 公開鍵を削除する
                m_NwCommon.DeleteRsaKeyPair(strHostName, strTerNum, publicKeyRegistStatus);
            }

            // After three failed attempts ret is still false.
            return (ret);
        }

        /// <summary>
        /// SFTPアップロード(1つの資料のみアップロード)
        /// ダウンロード資料変更特有の処理が含まれる箇所では専用の処理を作る必要がある。
        /// </summary>
        /// <param name="remoteFileName">アップロードする資料名</param>
        /// <param name="remotePathName">アップロードする端末でのパス</param>
        /// <param name="localUploadFilePathName">アップロードする資料のフルパス</param>
        /// <param name="strUser">FTP用User</param>
        /// <param name="strPw">FTP用Pw</param>
        /// <param name="strHostName">FTP接続IPAddress</param>
        /// <returns>送信結果</returns>
        public bool SFTPUploadFile(string remoteFileName, string remotePathName, string localUploadFilePathName
            , string strTerNum, string strUser, string strPw, string strHostName, ref bool isNoPrivateKeyFileError)
        {
            // Same connection settings as the overload above, but with no handshake and no
            // authentication fallback. It is used where the caller already holds the reply.
            bool ret = false;
            SftpClient sftpClient = null;
            ConnectionInfo sftpConInfo = null;
            NetworkCommon.EPublicKeyRegistrationStatus publicKeyRegistStatus = NetworkCommon.EPublicKeyRegistrationStatus.Failure;

            try
            {
                // パスワード取得の要求の送信(資料ダウンロードの要求メッセージの送信)
                // パスワードによる認証を行うのはIX系機器だけ､IX系以外は鍵認証を行う
                if (string.IsNullOrEmpty(strPw))
                {
                    PrivateKeyFile privateKeyFile;

                    // An empty password selects key authentication with a temporarily registered
                    // key; otherwise password authentication is used.
                    publicKeyRegistStatus = m_NwCommon.RegisterPublicKey(strHostName, strTerNum, out privateKeyFile);

                    switch (publicKeyRegistStatus)
                    {
                        case NetworkCommon.EPublicKeyRegistrationStatus.Failure:
                            return ret;
                        case NetworkCommon.EPublicKeyRegistrationStatus.NoPrivateKeyFile:
                            isNoPrivateKeyFileError = true;
                            return ret;
                        default:
                            sftpConInfo = new PrivateKeyConnectionInfo
                                (strHostName, 22, strUser, privateKeyFile);
                            break;
                    }
                }
                else
                {
                    sftpConInfo = new PasswordConnectionInfo(strHostName, 22,
                        strUser, strPw);
                }
                // Limits the connection to aes256-ctr and hmac-sha2-512, as in the other helpers.
                sftpConInfo.Encryptions.Clear();
                sftpConInfo.Encryptions.Add("aes256-ctr",
                    new CipherInfo(256, (key, iv) => new Renci.SshNet.Security.Cryptography.Ciphers.AesCipher(key, new Renci.SshNet.Security.Cryptography.Ciphers.Modes.CtrCipherMode(iv), null)));
                sftpConInfo.HmacAlgorithms.Clear();
                sftpConInfo.HmacAlgorithms.Add("hmac-sha2-512",
                    new HashInfo(512, key => new HMACSHA512(key)));

                sftpConInfo.Timeout = new TimeSpan(0, 0, MainDataList.SupportData.iGetWaitFtpConnectionTime);
                // Three attempts. Authentication errors fall under the SshException handler here
                // and are retried like any other SSH error.
                for (int iAttemptCount = 0; iAttemptCount < 3; iAttemptCount++)
                {
                    try
                    {
                        if (SupportTool.Commons.SSCommon.g_isProcessCancel)
                        {
                            // デバッグログ
                            SupportTool.Commons.SSCommon.WriteLog("Debug::FTPCommon::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::strHostName=[" + strHostName + "]:g_isProcessCancel=[" + SupportTool.Commons.SSCommon.g_isProcessCancel.ToString() + "] Upload Cancel");

                            return ret;
                        }

                        using (sftpClient = new SftpClient(sftpConInfo))
                        {
                            sftpClient.KeepAliveInterval
                                = TimeSpan.FromMinutes(MainDataList.SupportData.dSftpKeepAliveInterval);
                            sftpClient.Connect();

                            if (sftpClient.IsConnected)
                            {
                                // アップロードする資料のパスの変更
                                sftpClient.ChangeDirectory(remotePathName);

                                // Opened only after ChangeDirectory succeeded. A missing local
                                // file throws FileNotFoundException, which is not an SSH error and
                                // ends in the outer catch with false.
                                using (FileStream fs = File.OpenRead(localUploadFilePathName))
                                {
                                    // デバッグログ
                                    SupportTool.Commons.SSCommon.WriteLog("Commu::FTPCommon::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::strHostName=[" + strHostName + "]:PutBef[" + localUploadFilePathName + "→" + remotePathName + remoteFileName + "]");

                                    sftpClient.UploadFile(fs, remoteFileName);

                                    // デバッグログ
                                    SupportTool.Commons.SSCommon.WriteLog("Commu::FTPCommon::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::strHostName=[" + strHostName + "]:PutAft");
                                }

                                sftpClient.Disconnect();

                                ret = true;

                                break;
                            }
                            else
                            {
                                // エラーログ
                                SupportTool.Commons.SSCommon.WriteLog("Commu::FTPCommon::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::strHostName=[" + strHostName + "]:sftpClient.IsConnected=[" + sftpClient.IsConnected + "]");
                            }
                        }
                    }
                    catch (Renci.SshNet.Common.SshOperationTimeoutException sshOpeTimeoutEx)
                    {
                        //2013/5/9「Invalid Private Key File」のリトライ処置追加
                        // デバッグログ
                        SupportTool.Commons.SSCommon.WriteLog("SshOperationTimeoutException::FTPCommon::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::strHostName=[" + strHostName + "]::iCount=[" + iAttemptCount + "] " + sshOpeTimeoutEx);

                        System.Threading.Thread.Sleep(100);
                        continue;
                    }
                    catch (Renci.SshNet.Common.SshException sshEx)
                    {
                        //2013/5/9「Invalid Private Key File」のリトライ処置追加
                        // デバッグログ
                        SupportTool.Commons.SSCommon.WriteLog("SshException::FTPCommon::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::strHostName=[" + strHostName + "]::iCount=[" + iAttemptCount + "] " + sshEx);

                        System.Threading.Thread.Sleep(100);
                        continue;
                    }
                    catch (Exception)
                    {
                        throw;
                    }
                }

            }
            catch (Exception ex)
            {
                //エラーログ
                SupportTool.Commons.SSCommon.WriteLog("Exception::FTPCommon::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::strHostName=[" + strHostName + "]::" + ex);

                ret = false;
            }
            finally
            {
                // 公開鍵を削除する
                m_NwCommon.DeleteRsaKeyPair(strHostName, strTerNum, publicKeyRegistStatus);
            }

            return (ret);
        }

        /// <summary>
        /// SFTPアップロード(複数資料)
        /// </summary>
        /// <param name="remotePathName">アップロードする端末でのパス</param>
        /// <param name="localUploadFilePathName">アップロードする資料のフルパス</param>
        /// <param name="strUser">FTP用User</param>
        /// <param name="strPw">FTP用Pw</param>
        /// <param name="strHostName">FTP接続IPAddress</param>
        /// <param name="iThreadMax">最大接続スレッド数</param>
        /// <returns>送信結果</returns>
        public bool SFTPUploadFiles(string[] remotePathName, string[] localUploadFilePathName
            , string strTerNum, string strUser, string strPw, string strHostName, int iThreadMax, ref bool isNoPrivateKeyFileError)
        {
            bool ret = false;
            SftpClient sftpClient = null;
            ConnectionInfo sftpConInfo = null;
            NetworkCommon.EPublicKeyRegistrationStatus publicKeyRegistStatus = NetworkCommon.EPublicKeyRegistrationStatus.Failure;

            try
            {
                // パスワード取得の要求の送信(資料ダウンロードの要求メッセージの送信)
                // パスワードによる認証を行うのはIX系機器だけ､IX系以外は鍵認証を行う
                if (string.IsNullOrEmpty(strPw))
                {
                    PrivateKeyFile privateKeyFile;

                    publicKeyRegistStatus = m_NwCommon.RegisterPublicKey(strHostName, strTerNum, out privateKeyFile);

                    switch (publicKeyRegistStatus)
                    {
                        case NetworkCommon.EPublicKeyRegistrationStatus.Failure:
                            return ret;
                        case NetworkCommon.EPublicKeyRegistrationStatus.NoPrivateKeyFile:
                            isNoPrivateKeyFileError = true;
                            return ret;
                        default:
                            sftpConInfo = new PrivateKeyConnectionInfo
                                (strHostName, 22, strUser, privateKeyFile);
                            break;
                    }
                }
                else
                {
                    sftpConInfo = new PasswordConnectionInfo(strHostName, 22,
                        strUser, strPw);
                }
                sftpConInfo.Encryptions.Clear();
                sftpConInfo.Encryptions.Add("aes256-ctr",
                    new CipherInfo(256, (key, iv) => new Renci.SshNet.Security.Cryptography.Ciphers.AesCipher(key, new Renci.SshNet.Security.Cryptography.Ciphers.Modes.CtrCipherMode(iv), null)));
                sftpConInfo.HmacAlgorithms.Clear();
                sftpConInfo.HmacAlgorithms.Add("hmac-sha2-512",
                    new HashInfo(512, key => new HMACSHA512(key)));

                sftpConInfo.Timeout = new TimeSpan(0, 0, MainDataList.SupportData.iGetWaitFtpConnectionTime);
                // iAfterSuccessCount persists across attempts and rises by one per finished
                // upload. Each new connection starts its loop at that index, so a batch that stops
                // on the third of five files resumes at index 2 instead of 0.
                int iAfterSuccessCount = 0;
                int iCount = 0;
                for (int iAttemptCount = 0; iAttemptCount < 3; iAttemptCount++)
                {
                    try
                    {
                        if (SupportTool.Commons.SSCommon.g_isProcessCancel)
                        {
                            // デバッグログ
                            SupportTool.Commons.SSCommon.WriteLog("Debug::FTPCommon::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::strHostName=[" + strHostName + "]:g_isProcessCancel=[" + SupportTool.Commons.SSCommon.g_isProcessCancel.ToString() + "] Upload Cancel");

                            return ret;
                        }

                        using (sftpClient = new SftpClient(sftpConInfo))
                        {
                            sftpClient.KeepAliveInterval
                                = TimeSpan.FromMinutes(MainDataList.SupportData.dSftpKeepAliveInterval);
                            sftpClient.Connect();

                            if (sftpClient.IsConnected)
                            {
                                // All files go into the fixed staging folder; remotePathName holds
                                // names relative to it.
                                sftpClient.ChangeDirectory("/home/root/valbeto/tmp/supportsoft/");

                                for (iCount = iAfterSuccessCount; iCount < localUploadFilePathName.Length; iCount++)
                                {
                                    // 存在チェック
                                    if (!File.Exists(localUploadFilePathName[iCount]))
                                    {
                                        // エラーログ
                                        SupportTool.Commons.SSCommon.WriteLog("Error::FTPCommon::"
                                             + System.Reflection.MethodBase.GetCurrentMethod().Name + "::strHostName=[" + strHostName + "]:localUploadFilePathName["
                                             + iCount + "]=[" + localUploadFilePathName[iCount] + "] Nothing");

                                        // A missing or null local path is logged and skipped
                                        // without failing the batch, and it does not advance
                                        // iAfterSuccessCount.
                                        continue;
                                    }

                                    using (FileStream fs = File.OpenRead(localUploadFilePathName[iCount]))
                                    {
                                        // デバッグログ
                                        SupportTool.Commons.SSCommon.WriteLog("Commu::FTPCommon::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::strHostName=[" + strHostName + "]:Put("
                                            + iCount + ")Bef[" + localUploadFilePathName[iCount] + "→/home/root/valbeto/tmp/supportsoft/" + remotePathName[iCount] + "]");

                                        sftpClient.UploadFile(fs, remotePathName[iCount]);

                                        // デバッグログ
                                        SupportTool.Commons.SSCommon.WriteLog("Commu::FTPCommon::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::strHostName=[" + strHostName + "]:Put("
                                            + iCount + ")Aft");
                                    }

                                    iAfterSuccessCount++;
                                }

                                sftpClient.Disconnect();

                                // ret becomes true once the loop ends, even when every file was
                                // skipped as missing.
                                ret = true;

                                break;
                            }
                            else
                            {
                                // エラーログ
                                SupportTool.Commons.SSCommon.WriteLog("Commu::FTPCommon::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::strHostName=[" + strHostName + "]:sftpClient.IsConnected=[" + sftpClient.IsConnected + "]");
                            }
                        }
                    }
                    catch (Renci.SshNet.Common.SshOperationTimeoutException sshOpeTimeoutEx)
                    {
                        //2013/5/9「Invalid Private Key File」のリトライ処置追加
                        // デバッグログ
                        SupportTool.Commons.SSCommon.WriteLog("SshOperationTimeoutException::FTPCommon::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::strHostName=[" + strHostName + "]:iCount=[" + iAttemptCount + "] " + sshOpeTimeoutEx);

                        System.Threading.Thread.Sleep(100);
                        continue;
                    }
                    catch (Renci.SshNet.Common.SshException sshEx)
                    {
                        //2013/5/9「Invalid Private Key File」のリトライ処置追加
                        // デバッグログ
                        SupportTool.Commons.SSCommon.WriteLog("SshException::FTPCommon::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::strHostName=[" + strHostName + "]:iCount=[" + iAttemptCount + "] " + sshEx);

                        System.Threading.Thread.Sleep(100);
                        continue;
                    }
                    catch (Exception)
                    {
                        throw;
                    }
                }

            }
            catch (Exception ex)
            {
                //エラーログ
                SupportTool.Commons.SSCommon.WriteLog("Exception::FTPCommon::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::strHostName=[" + strHostName + "]::" + ex);

                ret = false;
            }
            finally
            {
                // 公開鍵を削除する
                m_NwCommon.DeleteRsaKeyPair(strHostName, strTerNum, publicKeyRegistStatus);
            }

            return (ret);
        }


        /// <summary>
        /// SFTPアップロード(複数資料)
        /// </summary>
        /// <param name="remotePathName">アップロードする端末でのパス</param>
        /// <param name="localUploadFilePathName">アップロードする資料のフルパス</param>
        /// <param name="strUser">FTP用User</param>
        /// <param name="strPw">FTP用Pw</param>
        /// <param name="strHostName">FTP接続IPAddress</param>
        /// <param name="iThreadMax">最大接続スレッド数</param>
        /// <returns>送信結果</returns>
        public bool SFTPUploadFiles(string[] remotePathName, string[] localUploadFilePathName, bool[] bolSDstore
            , string strTerNum, string strUser, string strPw, string strHostName, int iThreadMax, ref bool isNoPrivateKeyFileError)
        {
            bool ret = false;
            SftpClient sftpClient = null;
            ConnectionInfo sftpConInfo = null;
            NetworkCommon.EPublicKeyRegistrationStatus publicKeyRegistStatus = NetworkCommon.EPublicKeyRegistrationStatus.Failure;

            try
            {
                // パスワード取得の要求の送信(資料ダウンロードの要求メッセージの送信)
                // パスワードによる認証を行うのはIX系機器だけ､IX系以外は鍵認証を行う
                if (string.IsNullOrEmpty(strPw))
                {
                    PrivateKeyFile privateKeyFile;

                    publicKeyRegistStatus = m_NwCommon.RegisterPublicKey(strHostName, strTerNum, out privateKeyFile);

                    switch (publicKeyRegistStatus)
                    {
                        case NetworkCommon.EPublicKeyRegistrationStatus.Failure:
                            return ret;
                        case NetworkCommon.EPublicKeyRegistrationStatus.NoPrivateKeyFile:
                            isNoPrivateKeyFileError = true;
                            return ret;
                        default:
                            sftpConInfo = new PrivateKeyConnectionInfo
                                (strHostName, 22, strUser, privateKeyFile);
                            break;
                    }
                }
                else
                {
                    sftpConInfo = new PasswordConnectionInfo(strHostName, 22,
                        strUser, strPw);
                }
                sftpConInfo.Encryptions.Clear();
                sftpConInfo.Encryptions.Add("aes256-ctr",
                    new CipherInfo(256, (key, iv) => new Renci.SshNet.Security.Cryptography.Ciphers.AesCipher(key, new Renci.SshNet.Security.Cryptography.Ciphers.Modes.CtrCipherMode(iv), null)));
                sftpConInfo.HmacAlgorithms.Clear();
                sftpConInfo.HmacAlgorithms.Add("hmac-sha2-512",
                    new HashInfo(512, key => new HMACSHA512(key)));

                sftpConInfo.Timeout = new TimeSpan(0, 0, MainDataList.SupportData.iGetWaitFtpConnectionTime);
                int iAfterSuccessCount = 0;
                int iCount = 0;

                // strBeforePath holds the current remote directory, so ChangeDirectory is called
                // only when the target folder changes between consecutive files.
                string strBeforePath = string.Empty;
                bool isChange = false;
                for (int iAttemptCount = 0; iAttemptCount < 3; iAttemptCount++)
                {
                    try
                    {
                        if (SupportTool.Commons.SSCommon.g_isProcessCancel)
                        {
                            // デバッグログ
                            SupportTool.Commons.SSCommon.WriteLog("Debug::FTPCommon::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::strHostName=[" + strHostName + "]:g_isProcessCancel=[" + SupportTool.Commons.SSCommon.g_isProcessCancel.ToString() + "] Upload Cancel");

                            return ret;
                        }

                        using (sftpClient = new SftpClient(sftpConInfo))
                        {
                            sftpClient.KeepAliveInterval
                                = TimeSpan.FromMinutes(MainDataList.SupportData.dSftpKeepAliveInterval);
                            sftpClient.Connect();

                            if (sftpClient.IsConnected)
                            {
                                // Reset for each connection, so the first file on a new connection
                                // always changes directory.
                                strBeforePath = string.Empty;
                                for (iCount = iAfterSuccessCount; iCount < localUploadFilePathName.Length; iCount++)
                                {
                                    // 存在チェック
                                    if (!File.Exists(localUploadFilePathName[iCount]))
                                    {
                                        // エラーログ
                                        SupportTool.Commons.SSCommon.WriteLog("Error::FTPCommon::"
                                             + System.Reflection.MethodBase.GetCurrentMethod().Name + "::strHostName=[" + strHostName + "]:localUploadFilePathName["
                                             + iCount + "]=[" + localUploadFilePathName[iCount] + "] Nothing");

                                        continue;
                                    }

                                    isChange = false;
                                    using (FileStream fs = File.OpenRead(localUploadFilePathName[iCount]))
                                    {
                                        // bolSDstore true sends the file to the SD-card sound
                                        // folder, false to the staging folder. Example: flags
                                        // true, true, false change directory before files 0 and 2
                                        // only.
                                        if (bolSDstore[iCount])
                                        {
                                            if (!strBeforePath.Equals("/media/mmcblk1p1/bin/sound/"))
                                            {
                                                strBeforePath = "/media/mmcblk1p1/bin/sound/";
                                                isChange = true;
                                            }
                                        }
                                        else
                                        {
                                            if (!strBeforePath.Equals("/home/root/valbeto/tmp/supportsoft/"))
                                            {
                                                strBeforePath = "/home/root/valbeto/tmp/supportsoft/";
                                                isChange = true;
                                            }
                                        }

                                        if (isChange)
                                        {
                                            sftpClient.ChangeDirectory(strBeforePath);
                                        }

                                        // デバッグログ
                                        SupportTool.Commons.SSCommon.WriteLog("Commu::FTPCommon::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::strHostName=[" + strHostName + "]:Put("
                                            + iCount + ")Bef[" + localUploadFilePathName[iCount] + "→" + strBeforePath + remotePathName[iCount] + "]");
                                        // The directory change happens after the file exists
                                        // check, so a skipped file never changes directory.
                                        sftpClient.UploadFile(fs, remotePathName[iCount]);

                                        // デバッグログ
                                        SupportTool.Commons.SSCommon.WriteLog("Commu::FTPCommon::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::strHostName=[" + strHostName + "]:Put("
                                            + iCount + ")Aft");
                                    }

                                    iAfterSuccessCount++;
                                }

                                sftpClient.Disconnect();

                                ret = true;

                                break;
                            }
                            else
                            {
                                // エラーログ
                                SupportTool.Commons.SSCommon.WriteLog("Commu::FTPCommon::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::strHostName=[" + strHostName + "]:sftpClient.IsConnected=[" + sftpClient.IsConnected + "]");
                            }
                        }
                    }
                    catch (Renci.SshNet.Common.SshOperationTimeoutException sshOpeTimeoutEx)
                    {
                        //2013/5/9「Invalid Private Key File」のリトライ処置追加
                        // デバッグログ
                        SupportTool.Commons.SSCommon.WriteLog("SshOperationTimeoutException::FTPCommon::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::strHostName=[" + strHostName + "]:iCount=[" + iAttemptCount + "] " + sshOpeTimeoutEx);

                        System.Threading.Thread.Sleep(100);
                        continue;
                    }
                    catch (Renci.SshNet.Common.SshException sshEx)
                    {
                        //2013/5/9「Invalid Private Key File」のリトライ処置追加
                        // デバッグログ
                        SupportTool.Commons.SSCommon.WriteLog("SshException::FTPCommon::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::strHostName=[" + strHostName + "]:iCount=[" + iAttemptCount + "] " + sshEx);

                        System.Threading.Thread.Sleep(100);
                        continue;
                    }
                    catch (Exception)
                    {
                        throw;
                    }
                }

            }
            catch (Exception ex)
            {
                //エラーログ
                SupportTool.Commons.SSCommon.WriteLog("Exception::FTPCommon::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::strHostName=[" + strHostName + "]:" + ex);

                ret = false;
            }
            finally
            {
                // 公開鍵を削除する
                m_NwCommon.DeleteRsaKeyPair(strHostName, strTerNum, publicKeyRegistStatus);
            }

            return (ret);
        }

        /// <summary>
        /// SFTPダウンロード(1つの資料のみダウンロード)
        /// </summary>
        /// <param name="remotePathName">ダウンロードする端末でのパス</param>
        /// <param name="localFilePathName">ダウンロード先の資料のフルパス</param>
        /// <param name="strUser">FTP用User</param>
        /// <param name="strPw">FTP用Pw</param>
        /// <param name="strHostName">FTP接続IPAddress</param>
        /// <returns>送信結果</returns>
        private bool SFTPDownloadFile(string remotePathName, string localFilePathName, string strTerNum, string strUser, string strPw, string strHostName, int iThreadMax, ref bool isNoPrivateKeyFileError, string inputPassword)
        {
            bool ret = false;
            SftpClient sftpClient = null;
            ConnectionInfo sftpConInfo = null;
            NetworkCommon.EPublicKeyRegistrationStatus publicKeyRegistStatus = NetworkCommon.EPublicKeyRegistrationStatus.Failure;

            try
            {
                // パスワード取得の要求の送信(資料ダウンロードの要求メッセージの送信)
                // パスワードによる認証を行うのはIX系機器だけ､IX系以外は鍵認証を行う
                if (string.IsNullOrEmpty(strPw))
                {
                    PrivateKeyFile privateKeyFile;

                    // This registration also passes strUser and inputPassword, and the finally
                    // block hands both to DeleteRsaKeyPair as well.
                    publicKeyRegistStatus = m_NwCommon.RegisterPublicKey(strHostName, strTerNum, out privateKeyFile, strUser
                        , inputPassword);

                    switch (publicKeyRegistStatus)
                    {
                        case NetworkCommon.EPublicKeyRegistrationStatus.Failure:
                            return ret;
                        case NetworkCommon.EPublicKeyRegistrationStatus.NoPrivateKeyFile:
                            isNoPrivateKeyFileError = true;
                            return ret;
                        default:
                            sftpConInfo = new PrivateKeyConnectionInfo
                                (strHostName, 22, strUser, privateKeyFile);
                            break;
                    }
                }
                else
                {
                    sftpConInfo = new PasswordConnectionInfo(strHostName, 22,
                        strUser, strPw);
                }
                sftpConInfo.Encryptions.Clear();
                sftpConInfo.Encryptions.Add("aes256-ctr",
                    new CipherInfo(256, (key, iv) => new Renci.SshNet.Security.Cryptography.Ciphers.AesCipher(key, new Renci.SshNet.Security.Cryptography.Ciphers.Modes.CtrCipherMode(iv), null)));
                sftpConInfo.HmacAlgorithms.Clear();
                sftpConInfo.HmacAlgorithms.Add("hmac-sha2-512",
                    new HashInfo(512, key => new HMACSHA512(key)));

                sftpConInfo.Timeout = new TimeSpan(0, 0, MainDataList.SupportData.iGetWaitFtpConnectionTime);
                for (int iAttemptCount = 0; iAttemptCount < 3; iAttemptCount++)
                {
                    try
                    {
                        if (SupportTool.Commons.SSCommon.g_isProcessCancel)
                        {
                            // デバッグログ
                            SupportTool.Commons.SSCommon.WriteLog("Debug::FTPCommon::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::strHostName=[" + strHostName + "]:g_isProcessCancel=[" + SupportTool.Commons.SSCommon.g_isProcessCancel.ToString() + "] Download Cancel");

                            return ret;
                        }

                        using (sftpClient = new SftpClient(sftpConInfo))
                        {
                            sftpClient.KeepAliveInterval
                                = TimeSpan.FromMinutes(MainDataList.SupportData.dSftpKeepAliveInterval);
                            sftpClient.Connect();

                            if (sftpClient.IsConnected)
                            {
                                // File.Create creates or truncates the local target before the
                                // download starts, so a failed attempt can leave an empty or
                                // partial file that the next attempt overwrites.
                                using (FileStream fs = File.Create(localFilePathName))
                                {
                                    // デバッグログ
                                    SupportTool.Commons.SSCommon.WriteLog("Commu::FTPCommon::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::strHostName=[" + strHostName + "]:GetBef[" + remotePathName + "→" + localFilePathName + "]");

                                    // The remote path is read as given; downloads use no
                                    // ChangeDirectory.
                                    sftpClient.DownloadFile(remotePathName, fs);

                                    // デバッグログ
                                    SupportTool.Commons.SSCommon.WriteLog("Commu::FTPCommon::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::strHostName=[" + strHostName + "]:GetAft");
                                }

                                sftpClient.Disconnect();

                                ret = true;

                                break;
                            }
                            else
                            {
                                // エラーログ
                                SupportTool.Commons.SSCommon.WriteLog("Commu::FTPCommon::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::strHostName=[" + strHostName + "]:sftpClient.IsConnected=[" + sftpClient.IsConnected + "]");
                            }
                        }
                    }
                    catch (Renci.SshNet.Common.SshOperationTimeoutException sshOpeTimeoutEx)
                    {
                        //2013/5/9「Invalid Private Key File」のリトライ処置追加
                        // デバッグログ
                        SupportTool.Commons.SSCommon.WriteLog("SshOperationTimeoutException::FTPCommon::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::strHostName=[" + strHostName + "]:iCount=[" + iAttemptCount + "] " + sshOpeTimeoutEx);

                        System.Threading.Thread.Sleep(100);
                        continue;
                    }
                    catch (Renci.SshNet.Common.SshException sshEx)
                    {
                        //2013/5/9「Invalid Private Key File」のリトライ処置追加
                        // デバッグログ
                        SupportTool.Commons.SSCommon.WriteLog("SshException::FTPCommon::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::strHostName=[" + strHostName + "]:iCount=[" + iAttemptCount + "] " + sshEx);

                        System.Threading.Thread.Sleep(100);
                        continue;
                    }
                    catch (Exception)
                    {
                        throw;
                    }
                }

            }
            catch (Exception ex)
            {
                //エラーログ
                SupportTool.Commons.SSCommon.WriteLog("Exception::FTPCommon::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::strHostName=[" + strHostName + "]:" + ex);

                ret = false;
            }
            finally
            {
                // 公開鍵を削除する
                m_NwCommon.DeleteRsaKeyPair(strHostName, strTerNum, publicKeyRegistStatus, strUser, inputPassword);
            }

            return (ret);
        }

        /// <summary>
        /// SFTPダウンロード(複数資料)
        /// </summary>
        /// <param name="remotePathName">ダウンロードする端末でのパス</param>
        /// <param name="localFilePathName">ダウンロード先の資料のフルパス</param>
        /// <param name="strUser">FTP用User</param>
        /// <param name="strPw">FTP用Pw</param>
        /// <param name="strHostName">FTP接続IPAddress</param>
        /// <param name="iThreadMax">最大接続スレッド数</param>
        /// <returns>送信結果</returns>
        public bool SFTPDownloadFiles(string[] remotePathName, string[] localFilePathName
            , string strTerNum, string strUser, string strPw, string strHostName, int iThreadMax, ref bool isNoPrivateKeyFileError, string inputPassword)
        {
            bool ret = false;
            SftpClient sftpClient = null;
            ConnectionInfo sftpConInfo = null;
            NetworkCommon.EPublicKeyRegistrationStatus publicKeyRegistStatus = NetworkCommon.EPublicKeyRegistrationStatus.Failure;

            try
            {
                // パスワード取得の要求の送信(資料ダウンロードの要求メッセージの送信)
                // パスワードによる認証を行うのはIX系機器だけ､IX系以外は鍵認証を行う
                if (string.IsNullOrEmpty(strPw))
                {
                    PrivateKeyFile privateKeyFile;

                    publicKeyRegistStatus = m_NwCommon.RegisterPublicKey(strHostName, strTerNum, out privateKeyFile, strUser
                        , inputPassword);

                    switch (publicKeyRegistStatus)
                    {
                        case NetworkCommon.EPublicKeyRegistrationStatus.Failure:
                            return ret;
                        case NetworkCommon.EPublicKeyRegistrationStatus.NoPrivateKeyFile:
                            isNoPrivateKeyFileError = true;
                            return ret;
                        default:
                            sftpConInfo = new PrivateKeyConnectionInfo
                                (strHostName, 22, strUser, privateKeyFile);
                            break;
                    }
                }
                else
                {
                    sftpConInfo = new PasswordConnectionInfo(strHostName, 22,
                        strUser, strPw);
                }
                sftpConInfo.Encryptions.Clear();
                sftpConInfo.Encryptions.Add("aes256-ctr",
                    new CipherInfo(256, (key, iv) => new Renci.SshNet.Security.Cryptography.Ciphers.AesCipher(key, new Renci.SshNet.Security.Cryptography.Ciphers.Modes.CtrCipherMode(iv), null)));
                sftpConInfo.HmacAlgorithms.Clear();
                sftpConInfo.HmacAlgorithms.Add("hmac-sha2-512",
                    new HashInfo(512, key => new HMACSHA512(key)));

                sftpConInfo.Timeout = new TimeSpan(0, 0, MainDataList.SupportData.iGetWaitFtpConnectionTime);
                // iAfterSuccessCount persists across attempts, so a reconnect resumes at the first
                // file not yet downloaded. For example, a failure on index 1 of 3 resumes there.
                int iAfterSuccessCount = 0;
                int iCount = 0;
                for (int iAttemptCount = 0; iAttemptCount < 3; iAttemptCount++)
                {
                    try
                    {
                        if (SupportTool.Commons.SSCommon.g_isProcessCancel)
                        {
                            // デバッグログ
                            SupportTool.Commons.SSCommon.WriteLog("Debug::FTPCommon::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::strHostName=[" + strHostName + "]:g_isProcessCancel=[" + SupportTool.Commons.SSCommon.g_isProcessCancel.ToString() + "] Download Cancel");

                            return ret;
                        }

                        using (sftpClient = new SftpClient(sftpConInfo))
                        {
                            sftpClient.KeepAliveInterval
                                = TimeSpan.FromMinutes(MainDataList.SupportData.dSftpKeepAliveInterval);
                            sftpClient.Connect();

                            if (sftpClient.IsConnected)
                            {
                                // Unlike the batch uploads, there is no existence check. Each
                                // local path is created and each remote path read as given, so
                                // both arrays must be equally long.
                                for (iCount = iAfterSuccessCount; iCount < localFilePathName.Length; iCount++)
                                {
                                    using (FileStream fs = File.Create(localFilePathName[iCount]))
                                    {
                                        // デバッグログ
                                        SupportTool.Commons.SSCommon.WriteLog("Commu::FTPCommon::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::strHostName=[" + strHostName + "]:Get("
                                            + iCount + ")Bef[" + remotePathName[iCount] + "→" + localFilePathName[iCount] + "]");

                                        sftpClient.DownloadFile(remotePathName[iCount], fs);

                                        // デバッグログ
                                        SupportTool.Commons.SSCommon.WriteLog("Commu::FTPCommon::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::strHostName=[" + strHostName + "]:Get("
                                            + iCount + ")Aft");
                                    }

                                    iAfterSuccessCount++;
                                }

                                sftpClient.Disconnect();

                                ret = true;

                                break;
                            }
                            else
                            {
                                // エラーログ
                                SupportTool.Commons.SSCommon.WriteLog("Commu::FTPCommon::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::strHostName=[" + strHostName + "]:sftpClient.IsConnected=[" + sftpClient.IsConnected + "]");
                            }
                        }
                    }
                    catch (Renci.SshNet.Common.SshOperationTimeoutException sshOpeTimeoutEx)
                    {
                        //2013/5/9「Invalid Private Key File」のリトライ処置追加
                        // デバッグログ
                        SupportTool.Commons.SSCommon.WriteLog("SshOperationTimeoutException::FTPCommon::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::strHostName=[" + strHostName + "]:iCount=[" + iAttemptCount + "] " + sshOpeTimeoutEx);

                        System.Threading.Thread.Sleep(100);
                        continue;
                    }
                    catch (Renci.SshNet.Common.SshException sshEx)
                    {
                        //2013/5/9「Invalid Private Key File」のリトライ処置追加
                        // デバッグログ
                        SupportTool.Commons.SSCommon.WriteLog("SshException::FTPCommon::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::strHostName=[" + strHostName + "]:iCount=[" + iAttemptCount + "] " + sshEx);

                        System.Threading.Thread.Sleep(100);
                        continue;
                    }
                    catch (Exception)
                    {
                        throw;
                    }
                }

            }
            catch (Exception ex)
            {
                //エラーログ
                SupportTool.Commons.SSCommon.WriteLog("Exception::FTPCommon::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::strHostName=[" + strHostName + "]:" + ex);

                ret = false;
            }
            finally
            {
                // 公開鍵を削除する
                m_NwCommon.DeleteRsaKeyPair(strHostName, strTerNum, publicKeyRegistStatus, strUser, inputPassword);
            }

            return (ret);
        }

        #endregion

    }
}
