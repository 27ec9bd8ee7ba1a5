/*
 * Runs the terminal-setting screen's device-dependent input locking, plus the background workers
 * for SIF file download and upload, security data deletion, CSR creation, server certificate
 * registration and authentication setting registration, together with the UI-side handlers that
 * report their results. Each worker gets its inputs as an object array in a fixed order and talks
 * to the terminal through NetworkCommon and FTPCommon. Each worker decides a single success flag.
 * Its finally block always calls Invoke twice, first to end the progress dialog held in m_Thread
 * and then to run the matching End handler. The End handlers show completion or error messages and
 * refresh shared data in MainDataList. When they catch a ThreadStateException they clear m_Thread
 * and log it instead of rethrowing.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;
using System.Reflection;
using System.IO;
using System.Data.SQLite;
using SupportTool.ConfigFiles;
using SupportTool.Commons;
using SupportTool.Controls;
using SupportTool.Dialogs;
using SupportTool.Forms;
using SupportTool.Transmissions;
using System.Xml.Serialization;


namespace SupportTool.Displays
{
    public partial class FunctionSetting : ChildDisplay
    {
        /// <summary>
        /// 端末通報設定画面 入力規制関数
        /// </summary>
        private void InputControlToiletLink()
        {

            // Editability depends only on m_DeviceTypeName. The ordinal comparison unlocks the
            // controls only for exactly "IX-SPMIC". Any other value, including an empty string,
            // locks every child control and greys the labels.
            try
            {
                // 端末機種名がIX-SPMICの場合
                if ("IX-SPMIC" == this.m_DeviceTypeName)
                {
                    // Walks only the direct children of m_ToiletLink and enables each one. The
                    // label colours set below are the visual cue that goes with that state.
                    for (int i = 0; i < this.m_ToiletLink.Controls.Count; i++)
                    {
                        EnableControl(this.m_ToiletLink.Controls[i], true, true);
                    }

                    // 背景色
                    // ---端子情報---
                    // チャンネル
                    this.m_ToiletLink.lblTermChannel01.BackColor = SSConst.m_ColorEditable;
                    // 動作選択
                    this.m_ToiletLink.lblTermSelection01.BackColor = SSConst.m_ColorEditable;
                    // 端子名称
                    this.m_ToiletLink.lblTermTerminalName01.BackColor = SSConst.m_ColorEditable;

                    // 呼出先IPv4アドレス
                    this.m_ToiletLink.lblTermIpv4Addr01.BackColor = SSConst.m_ColorEditable;
                    // 呼出先IPv6アドレス
                    this.m_ToiletLink.lblTermIpv6Addr01.BackColor = SSConst.m_ColorEditable;
                    // 削除
                    this.m_ToiletLink.lblTermDelete01.BackColor = SSConst.m_ColorEditable;


                    // --- 音声出力情報 ---
                    // 出力番号
                    this.m_ToiletLink.lblIndOutputNo01.BackColor = SSConst.m_ColorEditable;
                    // The terminal section has a single row (01), while the output section has
                    // rows 01 to 03. The else branch sets the same labels to the uneditable
                    // colour, so a label added to one branch must also be added to the other.
                    this.m_ToiletLink.lblIndOutputNo02.BackColor = SSConst.m_ColorEditable;
                    this.m_ToiletLink.lblIndOutputNo03.BackColor = SSConst.m_ColorEditable;
                    // 動作選択
                    this.m_ToiletLink.lblIndSelection01.BackColor = SSConst.m_ColorEditable;
                    this.m_ToiletLink.lblIndSelection02.BackColor = SSConst.m_ColorEditable;
                    this.m_ToiletLink.lblIndSelection03.BackColor = SSConst.m_ColorEditable;
                    // 端子名称
                    this.m_ToiletLink.lblIndTerminalName01.BackColor = SSConst.m_ColorEditable;
                    this.m_ToiletLink.lblIndTerminalName02.BackColor = SSConst.m_ColorEditable;
                    this.m_ToiletLink.lblIndTerminalName03.BackColor = SSConst.m_ColorEditable;
                    // 呼出先IPv4アドレス
                    this.m_ToiletLink.lblIndIpv4Addr01.BackColor = SSConst.m_ColorEditable;
                    this.m_ToiletLink.lblIndIpv4Addr02.BackColor = SSConst.m_ColorEditable;
                    this.m_ToiletLink.lblIndIpv4Addr03.BackColor = SSConst.m_ColorEditable;
                    // 呼出先IPv6アドレス
                    this.m_ToiletLink.lblIndIpv6Addr01.BackColor = SSConst.m_ColorEditable;
                    this.m_ToiletLink.lblIndIpv6Addr02.BackColor = SSConst.m_ColorEditable;
                    this.m_ToiletLink.lblIndIpv6Addr03.BackColor = SSConst.m_ColorEditable;
                    // 削除
                    this.m_ToiletLink.lblIndDelete01.BackColor = SSConst.m_ColorEditable;
                    this.m_ToiletLink.lblIndDelete02.BackColor = SSConst.m_ColorEditable;
                    this.m_ToiletLink.lblIndDelete03.BackColor = SSConst.m_ColorEditable;
                }
                else
                {
                    // Mirror of the branch above: every direct child is disabled and each label
                    // below gets m_ColorUnEditable instead of m_ColorEditable.
                    for (int i = 0; i < this.m_ToiletLink.Controls.Count; i++)
                    {
                        EnableControl(this.m_ToiletLink.Controls[i], false, true);
                    }

                    // 背景色
                    // ---端子情報---
                    // チャンネル
                    this.m_ToiletLink.lblTermChannel01.BackColor = SSConst.m_ColorUnEditable;
                    // 動作選択
                    this.m_ToiletLink.lblTermSelection01.BackColor = SSConst.m_ColorUnEditable;
                    // 端子名称
                    this.m_ToiletLink.lblTermTerminalName01.BackColor = SSConst.m_ColorUnEditable;

                    // 呼出先IPv4アドレス
                    this.m_ToiletLink.lblTermIpv4Addr01.BackColor = SSConst.m_ColorUnEditable;
                    // 呼出先IPv6アドレス
                    this.m_ToiletLink.lblTermIpv6Addr01.BackColor = SSConst.m_ColorUnEditable;
                    // 削除
                    this.m_ToiletLink.lblTermDelete01.BackColor = SSConst.m_ColorUnEditable;


                    // --- 音声出力情報 ---
                    // 出力番号
                    this.m_ToiletLink.lblIndOutputNo01.BackColor = SSConst.m_ColorUnEditable;
                    this.m_ToiletLink.lblIndOutputNo02.BackColor = SSConst.m_ColorUnEditable;
                    this.m_ToiletLink.lblIndOutputNo03.BackColor = SSConst.m_ColorUnEditable;
                    // 動作選択
                    this.m_ToiletLink.lblIndSelection01.BackColor = SSConst.m_ColorUnEditable;
                    this.m_ToiletLink.lblIndSelection02.BackColor = SSConst.m_ColorUnEditable;
                    this.m_ToiletLink.lblIndSelection03.BackColor = SSConst.m_ColorUnEditable;
                    // 端子名称
                    this.m_ToiletLink.lblIndTerminalName01.BackColor = SSConst.m_ColorUnEditable;
                    this.m_ToiletLink.lblIndTerminalName02.BackColor = SSConst.m_ColorUnEditable;
                    this.m_ToiletLink.lblIndTerminalName03.BackColor = SSConst.m_ColorUnEditable;
                    // 呼出先IPv4アドレス
                    this.m_ToiletLink.lblIndIpv4Addr01.BackColor = SSConst.m_ColorUnEditable;
                    this.m_ToiletLink.lblIndIpv4Addr02.BackColor = SSConst.m_ColorUnEditable;
                    this.m_ToiletLink.lblIndIpv4Addr03.BackColor = SSConst.m_ColorUnEditable;
                    // 呼出先IPv6アドレス
                    this.m_ToiletLink.lblIndIpv6Addr01.BackColor = SSConst.m_ColorUnEditable;
                    this.m_ToiletLink.lblIndIpv6Addr02.BackColor = SSConst.m_ColorUnEditable;
                    this.m_ToiletLink.lblIndIpv6Addr03.BackColor = SSConst.m_ColorUnEditable;
                    // 削除
                    this.m_ToiletLink.lblIndDelete01.BackColor = SSConst.m_ColorUnEditable;
                    this.m_ToiletLink.lblIndDelete02.BackColor = SSConst.m_ColorUnEditable;
                    this.m_ToiletLink.lblIndDelete03.BackColor = SSConst.m_ColorUnEditable;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        #region SIFファイル情報設定
        /// <summary>
        /// SIFファイル情報設定スレッド処理
        /// </summary>
        /// <param name="args">引数</param>
        private void SIFDownLoadThread(object args)
        {
            // Starts false and becomes true only when SIFDownLoad reports success. Any exception
            // in the try block forces it back to false before the finally reports it.
            bool blnResult = false;
            // Declared outside the try so the finally can pass it to EndMessage even when
            // unpacking the arguments fails. In that case it stays empty, and EndMessage then
            // skips both display refreshes.
            string strKind = string.Empty;
            // Filled by reference inside SIFDownLoad. EndMessage checks it before anything else on
            // failure, to choose the missing-private-key dialog over the generic download error.
            bool isNoPrivateKeyFileError = false;

            try
            {
                NetworkCommon comm = new NetworkCommon();

                // Argument layout: [0] SQLite connection, [1] data number, [2] SIF kind, [3] local
                // file name, [4] log mode. A wrong type at any index throws InvalidCastException,
                // which the catch below turns into a failed result.
                object[] param = (object[])args;
                SQLiteConnection sqlConn = (SQLiteConnection)param[0];
                string strNum = (string)param[1];

                strKind = (string)param[2];
                string strFileName = (string)param[3];
                int intLogMode = (int)param[4];

                // 選択中端末の機種キー取得
                string strDeviceType = MainDataList.TerminalBaseList[SSCommon.g_TerminalNumber].TerminalData["BI_DEVICE_TYPE"];
                // The device key comes from the terminal selected in SSCommon.g_TerminalNumber,
                // not from strNum. The caller must therefore start this thread only for the
                // currently selected terminal.
                string strDeviceKey = MainDataList.DeviceTypes[strDeviceType].KeyName;

                blnResult = comm.SIFDownLoad(strNum, strDeviceKey, strKind, strFileName, intLogMode, ref isNoPrivateKeyFileError, null, null, null);

                // The downloaded file is parsed back into the terminal list only on success and
                // only when m_ReleaseType is not "IX". Kind "02" and kind "01" use different
                // parsers, and any other kind is left unparsed.
                if (blnResult && "IX" != m_ReleaseType)
                {
                    // Kind "02" is read into a key-to-list dictionary. Its values are written into
                    // the terminal list and the database through sqlConn only when the file
                    // parses.
                    if ("02" == strKind)
                    {
                        // IX設定情報
                        Dictionary<string, List<string>> dicData;
                        if (SSCommon.ReadSifIniFile(strFileName, out dicData))
                        {
                            // 端末管理情報の通信設定欄に呼出先状態・呼出先・レート・インターフェースをセット
                            SSCommon.SetSifIniData(sqlConn, strNum, ref MainDataList.TerminalList, dicData);
                        }
                    }
                    else
                    {
                        // IXアプリ個別設定情報
                        Dictionary<string, string> dicData;
                        // Only kind "01" reaches the conf parser. The short-circuit means a kind
                        // such as "03" never opens the file.
                        if (("01" == strKind)
                          && (SSCommon.ReadSifConfIniFile(strFileName, out dicData)))
                        {
                            // 端末管理情報の通信設定欄に定時通報・ファイルアップ周期（分）をセット
                            string status = "0";
                            // When the file has no "[Periodical send]" entry, status stays "0".
                            // For example, a conf file holding only other sections stores "0" for
                            // this terminal.
                            if (dicData.ContainsKey("[Periodical send]"))
                            {
                                status = dicData["[Periodical send]"];
                            }

                            SSCommon.SetSifConfData(sqlConn, strNum, ref MainDataList.TerminalList, status);
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                // The result is forced to false and the error is shown here. The finally still
                // ends the dialog and calls EndMessage with VALUE_SIF_DOWNLOAD, so the user also
                // sees the download-failed message.
                blnResult = false;

                SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, exp);
            }
            finally
            {
                //スレッド正常終了　スレッドを廃棄
                Invoke(new SSCommon.ThreadDialogEndDelegate(SSCommon.ThreadDialogEnd), new object[] { m_Thread });

                //ファイル転送終了
                Invoke(new EndMessageDelegate(EndMessage), new object[] { strKind, VALUE_SIF_DOWNLOAD, blnResult, isNoPrivateKeyFileError });
            }
        }
        #endregion SIFファイル情報設定

        #region SIFファイル情報保存
        /// <summary>
        /// SIFファイル情報保存スレッド
        /// </summary>
        /// <param name="Args">Object</param>
        private void SIFUpLoadThread(object args)
        {
            // Same success and error flow as SIFDownLoadThread, with VALUE_SIF_UPLOAD passed to
            // EndMessage in the finally.
            bool blnResult = false;
            string strKind = string.Empty;
            bool isNoPrivateKeyFileError = false;

            try
            {
                NetworkCommon comm = new NetworkCommon();

                // Uses the same argument layout as the download thread: connection, data number,
                // kind, file name, log mode.
                object[] param = (object[])args;
                SQLiteConnection sqlConn = (SQLiteConnection)param[0];
                string strNum = (string)param[1];

                strKind = (string)param[2];
                string strFileName = (string)param[3];
                int intLogMode = (int)param[4];

                // Unlike the download, the upload call takes no device key, so no terminal or
                // device lookup is made here.
                blnResult = comm.SIFUpLoad(strNum, strKind, strFileName, intLogMode, ref isNoPrivateKeyFileError);

                // After a successful upload, the same local file is parsed back into the terminal
                // list exactly as after a download. Keep both threads' post-processing in step.
                if (blnResult && "IX" != m_ReleaseType)
                {
                    if ("02" == strKind)
                    {
                        // IX設定情報
                        Dictionary<string, List<string>> dicData;
                        if (SSCommon.ReadSifIniFile(strFileName, out dicData))
                        {
                            // 端末管理情報の通信設定欄に呼出先状態・呼出先・レート・インターフェースをセット
                            SSCommon.SetSifIniData(sqlConn, strNum, ref MainDataList.TerminalList, dicData);
                        }
                    }
                    else
                    {
                        // IXアプリ個別設定情報
                        Dictionary<string, string> dicData;
                        if (("01" == strKind)
                          && (SSCommon.ReadSifConfIniFile(strFileName, out dicData)))
                        {
                            // 端末管理情報の通信設定欄に定時通報・ファイルアップ周期（分）をセット
                            string status = "0";
                            // A missing "[Periodical send]" entry falls back to "0", as in the
                            // download thread.
                            if (dicData.ContainsKey("[Periodical send]"))
                            {
                                status = dicData["[Periodical send]"];
                            }

                            SSCommon.SetSifConfData(sqlConn, strNum, ref MainDataList.TerminalList, status);
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                // Forces failure on any exception. EndMessage then picks the upload-failed message
                // unless the private-key flag was already set.
                blnResult = false;

                SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, exp);
            }
            finally
            {
                //スレッド正常終了　スレッドを廃棄
                Invoke(new SSCommon.ThreadDialogEndDelegate(SSCommon.ThreadDialogEnd), new object[] { m_Thread });

                //ファイル転送終了
                Invoke(new EndMessageDelegate(EndMessage), new object[] { strKind, VALUE_SIF_UPLOAD, blnResult, isNoPrivateKeyFileError });
            }
        }
        #endregion SIFファイル情報保存

        #region セキュリティ データ削除
        /// <summary>
        /// セキュリティ データ削除スレッド
        /// </summary>
        /// <param name="args">Object</param>
        private void SecurityDeleteThread(object args)
        {
            bool blnResult = false;
            string strNum = string.Empty;
            string strFileType = string.Empty;
            string strOption = string.Empty;
            // The arguments are unpacked before the try so that sqlConn is in scope in the
            // finally, which passes it on to EndSecurity.
            object[] param = (object[])args;
            SQLiteConnection sqlConn = (SQLiteConnection)param[0];

            try
            {
                NetworkCommon comm = new NetworkCommon();

                // Argument layout: [1] data number, [2] file type, [3] option. EndSecurity uses
                // the option to tell an update ("01") from a delete.
                strNum = (string)param[1];
                strFileType = (string)param[2];
                strOption = (string)param[3];

                // This is the only assignment of blnResult. If SecurityDelete throws, the flag
                // keeps its initial false and EndSecurity reports a failure.
                blnResult = comm.SecurityDelete(strNum, strFileType, strOption);
            }
            catch (Exception exp)
            {
                // Only shows the error. The finally still closes the dialog and hands the
                // unchanged false result to EndSecurity.
                SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, exp);
            }
            finally
            {
                //スレッド正常終了　スレッドを廃棄
                Invoke(new SSCommon.ThreadDialogEndDelegate(SSCommon.ThreadDialogEnd), new object[] { m_Thread });

                //ファイル転送終了
                Invoke(new EndSecurityDelegate(EndSecurity), new object[] { sqlConn, blnResult, strNum, strFileType, strOption });
            }
        }
        #endregion セキュリティ データ削除

        #region メッセージ(SIF,ユーザプログラム転送)
        /// <summary>
        /// SIFファイル情報,ユーザプログラム転送完了メッセージのデリゲート
        /// </summary>
        /// <param name="blnResult">実行結果</param>
        /// <param name="intEvent">1:設定 or 0:保存</param>
        private void EndMessage(string strKind, int intEvent, bool blnResult, bool isNoPrivateKeyFileError)
        {
            // Runs on the UI thread through Invoke. intEvent chooses the message:
            // VALUE_SIF_DOWNLOAD, VALUE_SIF_UPLOAD, or any other value, which gets the generic
            // update message.
            try
            {
                if (blnResult)
                {
                    // Equals on the boxed int compares values. A download event shows the SIF
                    // download completion, and any unmatched event falls to MsgCompUpdate.
                    if (intEvent.Equals(VALUE_SIF_DOWNLOAD))
                    {
                        SSCommon.MessageComplete(MessageCommon.MsgCompTermSIFDownload);
                    }
                    else if (intEvent.Equals(VALUE_SIF_UPLOAD))
                    {
                        SSCommon.MessageComplete(MessageCommon.MsgCompTermSIFUpload);
                    }
                    else
                    {
                        SSCommon.MessageComplete(MessageCommon.MsgCompUpdate);
                    }

                    // The on-screen terminal management view is refreshed only for non-"IX"
                    // releases, matching the condition under which the worker wrote the parsed
                    // data. Kind "02" refreshes the connection fields and "01" the periodic-send
                    // interval.
                    if ("IX" != m_ReleaseType)
                    {
                        if ("02" == strKind)
                        {
                            // ［端末情報管理］の［通信設定の呼出先状態・呼出先・レート・インターフェース表示を更新］
                            this.UpdateSifCommunicationSet(MainDataList.TerminalList);
                        }
                        else if ("01" == strKind)
                        {
                            // ［端末情報管理］の［通信設定の定時通報・ファイルアップ周期（分）を更新］
                            this.UpdateSifPeriodSendInterval(MainDataList.TerminalList);
                        }
                    }

                }
                else
                {
                    // A missing private key takes priority over the event. For example, a failed
                    // upload with the flag set shows the link dialog rather than
                    // MsgErrTermSIFUploadFail.
                    if (isNoPrivateKeyFileError)
                    {
                        using (MessageLinkBoxDialog mlDialog = new MessageLinkBoxDialog())
                        {
                            mlDialog.Show(MessageCommon.GetPrivateKeyFileMissingErrorMessage(string.Empty, false), SSConstLanguage.LanguageData.CmnMessageCaption, SystemIcons.Error, MessageBoxDialogButton.OK);
                        }
                    }
                    else if (intEvent.Equals(VALUE_SIF_DOWNLOAD))
                    {
                        SSCommon.MessageError(MessageCommon.MsgErrTermSIFDownloadFail);
                    }
                    else if (intEvent.Equals(VALUE_SIF_UPLOAD))
                    {
                        SSCommon.MessageError(MessageCommon.MsgErrTermSIFUploadFail);
                    }
                    else
                    {
                        SSCommon.MessageError(MessageCommon.MsgErrUpdate);
                    }
                }
            }
            catch (ThreadStateException exp)
            {
                //スレッド停止処理(スレッド停止後「ThreadStateException」発生)
                m_Thread = null;
                // ThreadStateException is logged and swallowed after m_Thread is cleared, so the
                // form keeps running.
                SSCommon.WriteLog("ThreadStateException::FunctionSetting::" + MethodBase.GetCurrentMethod().Name + "::NoThrow::" + exp);
            }
            catch (Exception exp)
            {
                SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, exp);
                // Any other exception is shown and then rethrown to the Invoke caller, which is
                // the worker's finally block.
                throw;
            }
        }
        #endregion メッセージ(SIF,ユーザプログラム転送)

        #region メッセージ(メール送信テスト)
        /// <summary>
        /// メール送信テスト完了メッセージのデリゲート
        /// </summary>
        /// <param name="blnResult">実行結果</param>
        private void EndFormMail(string strResult,bool blnResult)
        {
            // On success, only the reply "250" counts as a passed test. Any other reply text is
            // shown as an NG result, with the code substituted for [strReplace2].
            try
            {
                if (blnResult)
                {
                    if (strResult.Equals("250"))
                    {
                        SSCommon.MessageComplete(MessageCommon.MsgComTransResultOk.Replace("[strReplace1]", SSConstLanguage.LanguageData.FuLblMailSendTest));
                    }
                    else
                    {
                        SSCommon.MessageError(MessageCommon.MsgComTransResultNg.Replace("[strReplace1]", SSConstLanguage.LanguageData.FuLblMailSendTest).Replace("[strReplace2]", strResult));
                    }
                }
                else
                {
                    // On failure, "000" gets its own message. Every other value, including an
                    // empty or null result, uses the NG message with strResult in place of
                    // [strReplace2].
                    if (!string.IsNullOrEmpty(strResult))
                    {
                        if (strResult.Equals("000"))
                        {
                            SSCommon.MessageError(MessageCommon.MsgErrTransResultZeroMailSendTest);
                        }
                        else
                        {
                            SSCommon.MessageError(MessageCommon.MsgComTransResultNg.Replace("[strReplace1]", SSConstLanguage.LanguageData.FuLblMailSendTest).Replace("[strReplace2]", strResult));
                        }
                    }
                    else
                    {
                        // For an empty or null result, [strReplace2] is replaced with that value.
                        // Replace with null or an empty string removes the placeholder, so the NG
                        // message is shown without a code.
                        SSCommon.MessageError(MessageCommon.MsgComTransResultNg.Replace("[strReplace1]", SSConstLanguage.LanguageData.FuLblMailSendTest).Replace("[strReplace2]", strResult));
                    }
                }
            }
            catch (ThreadStateException exp)
            {
                //スレッド停止処理(スレッド停止後「ThreadStateException」発生)
                m_Thread = null;
                SSCommon.WriteLog("ThreadStateException::FunctionSetting::" + MethodBase.GetCurrentMethod().Name + "::NoThrow::" + exp);
            }
            catch (Exception exp)
            {
                SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, exp);
                throw;
            }
        }
        #endregion メッセージ(送信テスト)

        #region メッセージ(データ削除)
        /// <summary>
        /// データ削除メッセージのデリゲート
        /// </summary>
        /// <param name="sqlConn">SQLコネクション</param>
        /// <param name="blnResult">実行結果</param>
        /// <param name="strNum">データ№</param>
        private void EndSecurity(SQLiteConnection SqlConn, bool blnResult, string strNum,
                                            string strFileType, string strOption)
        {
            try
            {
                string message = string.Empty;
                // Option "01" selects the update wording and any other option the delete wording.
                // The same choice is made again for the error messages in the else branch.
                if (blnResult)
                {
                    if ("01" == strOption)
                    {
                        message = MessageCommon.MsgCompSecurityUpdate;
                    }
                    else
                    {
                        message = MessageCommon.MsgCompSecurityDelete;
                    }
                    SSCommon.MessageComplete(message);

                    // 削除後、データ情報の該当箇所を空にする
                    TerminalDataList datas = MainDataList.TerminalList;
                    // After a successful operation, the path box matching strFileType is cleared
                    // so the screen no longer shows a file that is gone from the terminal.
                    EndSecurityDelete(ref datas, strFileType);
                }
                else
                {
                    if ("01" == strOption)
                    {
                        message = MessageCommon.MsgCompErrSecurityUpdate;
                    }
                    else
                    {
                        message = MessageCommon.MsgCompErrSecurityDelete;
                    }
                    SSCommon.MessageError(message);
                }
            }
            catch (ThreadStateException exp)
            {
                //スレッド停止処理(スレッド停止後「ThreadStateException」発生)
                m_Thread = null;
                // As in the other End handlers, a ThreadStateException only resets m_Thread and is
                // logged without rethrowing.
                SSCommon.WriteLog("ThreadStateException::FunctionSetting::" + MethodBase.GetCurrentMethod().Name + "::NoThrow::" + exp);
            }
            catch (Exception exp)
            {
                SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, exp);
                throw;
            }
        }
        /// <summary>
        /// データ削除
        /// </summary>
        /// <param name="datas">データ情報</param>
        /// <param name="strFileType">ファイル種別</param>
        private void EndSecurityDelete(ref TerminalDataList datas, string strFileType)
        {
            try
            {
                TextBox txtKindPath = null;
                // Maps the file type to the IEEE 802.1X path box: "01" CA, "02" client
                // certificate, "04" client private key.
                switch (strFileType)
                {
                    // CAサーバデータ
                    case "01":
                        txtKindPath = m_IEEE8021X.txtCaAuthentication;
                        break;
                    // クライアントデータ
                    case "02":
                        txtKindPath = m_IEEE8021X.txtClientAuthentication;
                        break;
                    // クライアント秘密鍵データ
                    case "04":
                        txtKindPath = m_IEEE8021X.txtClientPrivateKey;
                        break;
                    // Any other file type, for example "03", returns without clearing anything.
                    // The datas argument is not read here.
                    default:
                        return;
                }

                // txtKindPath is non-null here, because every case that reaches this line assigned
                // it.
                txtKindPath.Text = string.Empty;
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion メッセージ(データ削除)

        #region CSRファイル作成
        /// <summary>
        /// CSRファイル作成スレッド(FTP)
        /// </summary>
        /// <param name="args">Object</param>
        private void CSRCreateThread(object args)
        {
            bool blnResult = false;
            bool isNoPrivateKeyFileError = false;
            try
            {
                // Argument layout: [0] data number, [1] local file name to save to, [2] to [7] the
                // subject fields, in the order passed to createCsrCreateMsg, [8] log mode.
                object[] param = (object[])args;
                NetworkCommon comm = new NetworkCommon();
                // 送信メッセージ
                byte[] message = new byte[0];
                // 送信結果
                bool result = false;
                // データNo
                string strNum = (string)param[0];
                // ダウンロードファイル名
                string strTakeoverFileName = (string)param[1];
                // コンモンネーム
                string strCommonName = (string)param[2];
                // 部署/組織名称
                string strOrganizationUnit = (string)param[3];
                // 組織名称
                string strOrganization = (string)param[4];
                // 市町村名称
                string strLocalityName = (string)param[5];
                // 都道府県名称
                string strStateOrProvinceName = (string)param[6];
                // 国名称
                string strCountryName = (string)param[7];
                // ファイル転送モード
                int intLogMode = (int)param[8];

                // An unknown data number ends the thread immediately with failure. The finally
                // still closes the dialog and reports through EndCsrForm.
                TerminalBaseDataList datas = MainDataList.TerminalBaseList.ContainsKey(strNum) ? MainDataList.TerminalBaseList[strNum] : null;
                if (datas == null)
                {
                    blnResult = false;
                    return;
                }

                string strIpAddress = string.Empty;
                // The terminal address is chosen by the system-wide transmission setting. Only the
                // exact text "IPv4" selects the IPv4 source address, and any other value uses the
                // IPv6 one.
                if (MainDataList.SystemData.Transmission.Equals("IPv4"))
                {
                    strIpAddress = datas.TerminalData["NE_IPV4_SRC_ADDR"];
                }
                else
                {
                    strIpAddress = datas.TerminalData["NE_IPV6_SRC_ADDR"];
                }

                // ＩＰアドレスを引数
                string[] arrTcpIdPw = null;

                // 機種キー取得
                string strDeviceType = datas.TerminalData["BI_DEVICE_TYPE"];
                string strDeviceKey = MainDataList.DeviceTypes[strDeviceType].KeyName;

                // CSR作成リクエスト送信
                message = comm.createCsrCreateMsg(strNum, new string[] { strCommonName, strOrganizationUnit, strOrganization, strLocalityName, strStateOrProvinceName, strCountryName });
                // The first attempt uses the current credentials. arrTcpIdPw receives the reply
                // fields used later, including the file name at index 1.
                result = comm.IsSendRecieveTcpMsgRetry(strIpAddress, message, TransConst.MessageType.CsrCreate, "0120", ref arrTcpIdPw, null);

                if (result)
                {
                    //取得したTCP IDとパスワードを、データ情報に保持
                    SSCommon.SetTcpMsgIdPw(datas);
                }
                else
                {
                    // On failure, the request is rebuilt and sent once more, but only if
                    // SetAdminIdPw could load administrator credentials into arrTcpIdPw. If both
                    // attempts fail, the whole operation fails.
                    if (datas != null)
                    {
                        //管理者ID/PWで再送信
                        if (SSCommon.SetAdminIdPw(datas, strNum, ref arrTcpIdPw))
                        {
                            message = comm.createCsrCreateMsg(strNum, new string[] { strCommonName, strOrganizationUnit, strOrganization, strLocalityName, strStateOrProvinceName, strCountryName });
                            result = comm.IsSendRecieveTcpMsgRetry(strIpAddress, message, TransConst.MessageType.CsrCreate, "0120", ref arrTcpIdPw, null);
                        }
                    }
                    if (!result)
                    {
                        blnResult = false;
                        return;
                    }
                }

                //取得した取込ファイル名を配列から取り出す
                string strSpecifiedFileName = arrTcpIdPw[1].Replace("\0", "");

                //FTP通信によるファイル転送
                FTPCommon ftp = new FTPCommon();

                // These three values are filled by reference by the FTP call and are not used
                // afterwards in this method.
                string strFTPIPAddr = string.Empty;
                string strFTPPort = string.Empty;
                string strFTPPath = string.Empty;

                // Fetches the CSR that the terminal named in its reply, saving it as
                // strTakeoverFileName. This call can also set the missing-private-key flag that
                // EndCsrForm checks.
                result = ftp.DownloadFileFTP(strSpecifiedFileName, strTakeoverFileName, strNum, strDeviceKey
                    , null, null, ref strFTPIPAddr, ref strFTPPort, ref strFTPPath, strIpAddress, false, intLogMode, ref isNoPrivateKeyFileError, IXFileTransfer.FileKind.CSRFile);

                //ファイル転送に失敗した場合
                if (!result)
                {
                    blnResult = false;
                    return;
                }

                //Tcp通信　ファイル転送確定メッセージ（ホスト→端末）
                message = comm.CreateSettingDlFixMsg(strNum, strSpecifiedFileName, null, null);
                // After the download, a fix message naming the same file is sent. It uses the same
                // fallback as the CSR request: retry once with administrator credentials.
                result = comm.IsSendRecieveTcpMsgRetry(strIpAddress, message, TransConst.MessageType.SettingDownloadFix, "010C", ref arrTcpIdPw, null);

                if (result)
                {
                    //取得したTCP IDとパスワードを、データ情報に保持
                    SSCommon.SetTcpMsgIdPw(datas);
                }
                else
                {
                    if (datas != null)
                    {
                        //管理者ID/PWで再送信
                        if (SSCommon.SetAdminIdPw(datas, strNum, ref arrTcpIdPw))
                        {
                            message = comm.CreateSettingDlFixMsg(strNum, strSpecifiedFileName, null, null);
                            result = comm.IsSendRecieveTcpMsgRetry(strIpAddress, message, TransConst.MessageType.SettingDownloadFix, "010C", ref arrTcpIdPw, null);
                        }
                    }
                    if (!result)
                    {
                        blnResult = false;
                        return;
                    }
                }

                //CSR作成リクエスト送信、CSRレスポンス受信　共に正常完了
                blnResult = true;
                // Success requires all three steps in order: CSR request, FTP download, fix
                // message.
                return;

            }
            catch (Exception)
            {
                // Exceptions here only mark failure, with no error dialog. The user then sees
                // MsgErrTermCsrCreateFail, or the private-key dialog, from EndCsrForm.
                blnResult = false;
                return;
            }
            finally
            {
                //スレッド正常終了　スレッドを廃棄
                Invoke(new SSCommon.ThreadDialogEndDelegate(SSCommon.ThreadDialogEnd), new object[] { m_Thread });
                // Ends the progress dialog first, then shows the CSR result. Both run on the UI
                // thread.
                Invoke(new EndCsrFormDelegate(EndCsrForm), new object[] { blnResult, isNoPrivateKeyFileError });
            }
        }
        /// <summary>
        /// CSRファイル作成完了メッセージのデリゲート
        /// </summary>
        /// <param name="blnResult">実行結果</param>
        private void EndCsrForm(bool blnResult, bool isNoPrivateKeyFileError)
        {
            try
            {
                if (blnResult)
                {
                    SSCommon.MessageComplete(MessageCommon.MsgCompTermCsrCreate);
                }
                else
                {
                    // On failure, the private-key dialog replaces the generic CSR failure message
                    // when the FTP step reported a missing key.
                    if (isNoPrivateKeyFileError)
                    {
                        using (MessageLinkBoxDialog mlDialog = new MessageLinkBoxDialog())
                        {
                            mlDialog.Show(MessageCommon.GetPrivateKeyFileMissingErrorMessage(string.Empty, false), SSConstLanguage.LanguageData.CmnMessageCaption, SystemIcons.Error, MessageBoxDialogButton.OK);
                        }
                    }
                    else
                    {
                        SSCommon.MessageError(MessageCommon.MsgErrTermCsrCreateFail);
                    }
                }
            }
            catch (ThreadStateException exp)
            {
                //スレッド停止処理(スレッド停止後「ThreadStateException」発生)
                m_Thread = null;
                SSCommon.WriteLog("ThreadStateException::FunctionSetting::" + MethodBase.GetCurrentMethod().Name + "::NoThrow::" + exp);
            }
            catch (Exception exp)
            {
                // Unlike the other End handlers, a general exception is only logged, not shown,
                // before it is rethrown.
                SSCommon.WriteLog("Exception::FunctionSetting::" + MethodBase.GetCurrentMethod().Name + "::" + exp);
                throw;
            }
        }
        #endregion CSRファイル作成

        #region サーバ証明書登録
        /// <summary>
        ///  サーバ証明書登録スレッド(FTP)
        /// </summary>
        /// <param name="args">Object</param>
        private void CertificateUploadThread(object args)
        {
            bool blnResult = false;
             bool isNoPrivateKeyFileError = false;

            try
            {
                // Argument layout: [0] data number, [1] communication terminal type as short, [2]
                // server certificate full path, [3] optional CA certificate full path, [4] log
                // mode.
                object[] param = (object[])args;
                NetworkCommon comm = new NetworkCommon();
                // 送信用メッセージ
                byte[] message = new byte[0];
                // 送信結果
                bool result = false;
                // データ№
                string strNum = (string)param[0];
                // 通信端末種別
                short sCommTerminalType = (short)param[1];
                // サーバ証明書媒体
                string strServerCertificateFileFullPath = (string)param[2];
                // ＣＡ証明書格納ﾌｧｲﾙ名
                string strCACertificateFileFullPath = (string)param[3];
                // ログラム進行度表示にメッセージを送るかどうか
                int intLogMode = (int)param[4];

                // The path is split into file name and folder. For example, "C:\certs\server.crt"
                // becomes the name "server.crt" and the folder "C:\certs", which is what
                // UploadFileFTP takes.
                string strNewCertFileName = Path.GetFileName(strServerCertificateFileFullPath);
                // サーバ証明書媒体のファイル名を取り除いたパス
                strServerCertificateFileFullPath = Path.GetDirectoryName(strServerCertificateFileFullPath);
                string strCADownloadFileName = string.Empty;

                // The CA certificate is optional. When the path is empty, strCADownloadFileName
                // stays empty and that empty name goes into the registration message.
                if (!string.IsNullOrEmpty(strCACertificateFileFullPath))
                {
                    strCADownloadFileName = Path.GetFileName(strCACertificateFileFullPath);
                    // ＣＡ証明書格納ﾌｧｲﾙ名
                    strCACertificateFileFullPath = Path.GetDirectoryName(strCACertificateFileFullPath);
                }

                TerminalBaseDataList datas = MainDataList.TerminalBaseList[strNum];

                string strIpAddress = string.Empty;
                string strFTPIPAddr = string.Empty;
                string strFTPPort = string.Empty;
                string strFTPPath = string.Empty;
                if (MainDataList.SystemData.Transmission.Equals("IPv4"))
                {
                    strIpAddress = datas.TerminalData["NE_IPV4_SRC_ADDR"];
                }
                else
                {
                    strIpAddress = datas.TerminalData["NE_IPV6_SRC_ADDR"];
                }

                string strDeviceType = datas.TerminalData["BI_DEVICE_TYPE"];
                string strDeviceKey = MainDataList.DeviceTypes[strDeviceType].KeyName;

                FTPCommon ftp = new FTPCommon();
                // The file name is passed by reference, so the registration message below uses
                // whatever name the upload leaves in it.
                bool blnFTPResult = ftp.UploadFileFTP(strServerCertificateFileFullPath, ref strNewCertFileName, strNum, strDeviceKey
                 , ref strFTPIPAddr, ref strFTPPort, ref strFTPPath, strIpAddress, false, intLogMode, ref isNoPrivateKeyFileError, IXFileTransfer.FileKind.ServerCertificate);

                // Defaults to true so that a registration without a CA certificate depends only on
                // the server certificate upload.
                bool blnCmnResult = true;
                // ＣＡファイル名を取得していた場合
                if (!string.IsNullOrEmpty(strCACertificateFileFullPath))
                {
                    // The CA upload runs whether or not the server certificate upload succeeded.
                    // Both uploads share one private-key flag, so either can set it.
                    blnCmnResult = ftp.UploadFileFTP(strCACertificateFileFullPath, ref strCADownloadFileName, strNum, strDeviceKey
                    , ref strFTPIPAddr, ref strFTPPort, ref strFTPPath, strIpAddress, false, intLogMode, ref isNoPrivateKeyFileError, IXFileTransfer.FileKind.CACertificate);
                }

                // The registration notice is sent only when every requested upload succeeded.
                // Otherwise blnResult stays false.
                if (blnFTPResult)
                {
                    if (blnCmnResult)
                    {
                        // サーバ証明書登録通知
                        message = comm.createCertificateRegistMsg(strNum, sCommTerminalType, strNewCertFileName, strCADownloadFileName);

                        string[] arrDatas = new string[0];
                        // Up to three attempts, each passing iRetryCount to the send. A failed
                        // send or an empty reply moves on to the next attempt. After three misses
                        // the result remains false.
                        for (int iRetryCount = 0; iRetryCount < 3; iRetryCount++)
                        {
                            if (comm.IsSendRecieveTcpMsg(strIpAddress, message, TransConst.MessageType.CertificateUpLoad, ref arrDatas, null, iRetryCount))
                            {
                                if (arrDatas.Length != 0)
                                {
                                    // Reply "0002" or PROGRAM_TYPE2 ends the loop as a failure,
                                    // and "0121" ends it as success. Any other first field moves
                                    // on to the next attempt without changing the result.
                                    if (arrDatas[0].Equals("0002") || arrDatas[0].Equals(PROGRAM_TYPE2))
                                    {
                                        //異常応答
                                        blnResult = false;
                                        break;
                                    }
                                    else if (arrDatas[0].Equals("0121"))
                                    {
                                        //サーバ証明書登録通知リプライ OK
                                        blnResult = true;
                                        break;
                                    }
                                    else
                                    {
                                        // An unrecognized reply code leaves blnResult as it was,
                                        // which is false because it is only ever set to true
                                        // together with a break.
                                        continue;
                                    }
                                }
                                else
                                {
                                    blnResult = false;
                                    continue;
                                }
                            }
                            else
                            {
                                blnResult = false;
                                continue;
                            }
                        }

                    }
                }
                // The finally still runs after this return and reports the result through
                // EndHttpsForm.
                return;
            }
            catch (Exception exp)
            {
                // Forces failure and shows the error. The finally then closes the dialog and calls
                // EndHttpsForm with false.
                blnResult = false;
                SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, exp);
                return;
            }
            finally
            {
                //スレッド正常終了　スレッドを廃棄
                Invoke(new SSCommon.ThreadDialogEndDelegate(SSCommon.ThreadDialogEnd), new object[] { m_Thread });
                Invoke(new EndHttpsFormDelegate(EndHttpsForm), new object[] { blnResult, isNoPrivateKeyFileError });
            }
        }
        #endregion サーバ証明書登録

        #region 認証設定登録(FTP)
        /// <summary>
        /// 認証設定登録スレッド(FTP)
        /// </summary>
        /// <param name="args">Object</param>
        private void IEEEUploadThread(object args)
        {
            bool blnResult = false;
            bool isNoPrivateKeyFileError = false;
            try
            {
                // Argument layout: [0] data number, [1] communication terminal type, [2] CA, [3]
                // client certificate and [4] client private key full paths, each optional, [5] log
                // mode.
                object[] param = (object[])args;
                NetworkCommon comm = new NetworkCommon();
                // 送信用メッセージ
                byte[] message = new byte[0];
                // 送信結果
                bool result = false;
                // データNo
                string strNum = (string)param[0];
                // 通信端末種別
                short sCommTerminalType = (short)param[1];
                // CA認証媒体
                string strCaAuthenticationFileFullPath = (string)param[2];
                // クライアント証明書媒体
                string strClientAuthenticationFileFullPath = (string)param[3];
                // クライアント秘密鍵媒体
                string strClientPrivateKeyFileFullPath = (string)param[4];
                // ログラム進行度表示にメッセージを送るかどうか
                int intLogMode = (int)param[5];

                // CA認証媒体
                string strCaAuthFileName = string.Empty;
                // Each optional path is split into name and folder only when given. A skipped file
                // keeps an empty name, and that empty name is sent in the registration message.
                if (!string.IsNullOrEmpty(strCaAuthenticationFileFullPath))
                {
                    strCaAuthFileName = Path.GetFileName(strCaAuthenticationFileFullPath);
                    strCaAuthenticationFileFullPath = Path.GetDirectoryName(strCaAuthenticationFileFullPath);
                }

                // クライアント証明書媒体
                string strClntCertFileName = string.Empty;
                if (!string.IsNullOrEmpty(strClientAuthenticationFileFullPath))
                {
                    strClntCertFileName = Path.GetFileName(strClientAuthenticationFileFullPath);
                    strClientAuthenticationFileFullPath = Path.GetDirectoryName(strClientAuthenticationFileFullPath);
                }

                // クライアント秘密鍵媒体
                string strClntPrivKeyFileName = string.Empty;
                if (!string.IsNullOrEmpty(strClientPrivateKeyFileFullPath))
                {
                    strClntPrivKeyFileName = Path.GetFileName(strClientPrivateKeyFileFullPath);
                    strClientPrivateKeyFileFullPath = Path.GetDirectoryName(strClientPrivateKeyFileFullPath);
                }

                TerminalBaseDataList datas = MainDataList.TerminalBaseList[strNum];

                string strIpAddress = string.Empty;
                string strFTPIPAddr = string.Empty;
                string strFTPPort = string.Empty;
                string strFTPPath = string.Empty;
                if (MainDataList.SystemData.Transmission.Equals("IPv4"))
                {
                    strIpAddress = datas.TerminalData["NE_IPV4_SRC_ADDR"];
                }
                else
                {
                    strIpAddress = datas.TerminalData["NE_IPV6_SRC_ADDR"];
                }

                // 機種キー取得
                string strDeviceType = datas.TerminalData["BI_DEVICE_TYPE"];
                string strDeviceKey = MainDataList.DeviceTypes[strDeviceType].KeyName;

                FTPCommon ftp = new FTPCommon();

                // The three uploads form a chain. A missing CA file counts as success, and each
                // later file is uploaded only if everything before it succeeded. A skipped client
                // file leaves the previous result unchanged.
                if (!string.IsNullOrEmpty(strCaAuthenticationFileFullPath))
                {
                    // 端末へのファイル転送
                    result = ftp.UploadFileFTP(strCaAuthenticationFileFullPath, ref strCaAuthFileName, strNum, strDeviceKey
                      , ref strFTPIPAddr, ref strFTPPort, ref strFTPPath, strIpAddress, false, intLogMode, ref isNoPrivateKeyFileError, IXFileTransfer.FileKind.None);
                }
                else
                {
                    // With no CA file, the chain starts as successful. For example, with only a
                    // private key given, the result depends on that single upload.
                    result = true;
                }

                // 正常にファイル転送完了
                if (result && !string.IsNullOrEmpty(strClientAuthenticationFileFullPath))
                {
                    // 端末へのファイル転送
                    result = ftp.UploadFileFTP(strClientAuthenticationFileFullPath, ref strClntCertFileName, strNum, strDeviceKey
                                                  , ref strFTPIPAddr, ref strFTPPort, ref strFTPPath, strIpAddress, false, intLogMode, ref isNoPrivateKeyFileError, IXFileTransfer.FileKind.None);
                }

                // 正常にファイル転送完了
                if (result && !string.IsNullOrEmpty(strClientPrivateKeyFileFullPath))
                {
                    // 端末へのファイル転送
                    result = ftp.UploadFileFTP(strClientPrivateKeyFileFullPath, ref strClntPrivKeyFileName, strNum, strDeviceKey
                       , ref strFTPIPAddr, ref strFTPPort, ref strFTPPath, strIpAddress, false, intLogMode, ref isNoPrivateKeyFileError, IXFileTransfer.FileKind.None);
                }

                // ファイル転送に成功した場合(FTPは成功している)
                if (result)
                {
                    // 認証設定登録要求送信
                    message = comm.CreateSecurityUpdateMsg(strNum, sCommTerminalType
                                                         , "01", strCaAuthFileName
                                                         , strClntCertFileName, strClntPrivKeyFileName);
                    // Reached only when every requested upload succeeded. The message carries
                    // option "01" and the three file names, any of which may be empty.
                    string[] arrDatas = new string[0];
                    // Same three-attempt loop as the certificate registration: a failed send or an
                    // empty reply moves on to the next attempt, and an unknown reply code also
                    // tries again.
                    for (int iRetryCount = 0; iRetryCount < 3; iRetryCount++)
                    {
                        if (comm.IsSendRecieveTcpMsg(strIpAddress, message, TransConst.MessageType.SecurityUpdate, ref arrDatas, null, iRetryCount))
                        {
                            if (arrDatas.Length != 0)
                            {
                                // Reply "0002" or PROGRAM_TYPE2 stops the loop as a failure, and
                                // "011E" stops it as success.
                                if (arrDatas[0].Equals("0002") || arrDatas[0].Equals(PROGRAM_TYPE2))
                                {
                                    //異常応答
                                    blnResult = false;
                                    break;
                                }
                                else if (arrDatas[0].Equals("011E"))
                                {
                                    //　正常（認証設定登録通知リプライ）
                                    blnResult = true;
                                    break;
                                }
                                else
                                {
                                    continue;
                                }
                            }
                            else
                            {
                                blnResult = false;
                                continue;
                            }
                        }
                        else
                        {
                            blnResult = false;
                            continue;
                        }
                    }
                }

                // If any upload failed, the registration is never sent and blnResult keeps its
                // initial false.
                return;
            }
            catch (Exception exp)
            {
                // Any exception marks failure and is shown here, before the finally reports the
                // result.
                blnResult = false;
                SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, exp);
                return;
            }
            finally
            {
                //スレッド正常終了　スレッドを廃棄
                Invoke(new SSCommon.ThreadDialogEndDelegate(SSCommon.ThreadDialogEnd), new object[] { m_Thread });
                // Reports through the same EndHttpsForm handler as the certificate registration,
                // passing the private-key flag collected from all three uploads.
                Invoke(new EndHttpsFormDelegate(EndHttpsForm), new object[] { blnResult, isNoPrivateKeyFileError });
            }
        }
        #endregion 認証設定登録(FTP)
    }
}
