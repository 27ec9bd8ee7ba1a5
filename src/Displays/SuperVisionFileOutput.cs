/*
 * Lets the user choose an output folder and writes the terminal base list to a fixed-name text
 * file there, one "&&&"-delimited line per terminal under a header line. The constructor builds
 * the form, replaces the designer fonts and texts with the common font and LanguageData strings,
 * and wires the two buttons. The reference button opens a folder dialog that starts at the last
 * folder used (or the desktop), shows the choice in the read-only text box and saves it in
 * MainDataList.SupportData. The output button needs that folder, warns when a terminal has no
 * address for the selected transmission, and then writes the file through
 * SaveSettingAddressListFile and WriteSupervisionToolFile, which retries failed writes until they
 * succeed or the user cancels.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Text;
using System.IO;
using System.Linq;
using SupportTool.Commons;
using SupportTool.ConfigFiles;
using SupportTool.Forms;
using static SupportTool.Commons.SSConstLanguage;

namespace SupportTool.Displays
{
    public partial class SuperVisionFileOutput : ChildDisplay
    {
        #region 列挙体
        /// <summary>
        /// 画面を閉じる時の動作モード
        /// </summary>
        public enum CloseMode : int
        {
            /// <summary>
            /// OK
            /// </summary>
            OK,
            /// <summary>
            /// 閉じるだけ
            /// </summary>
            Cancel,
            /// <summary>
            /// キル
            /// </summary>
            Kill
        }
        #endregion

        #region プロパティー
        /// <summary>
        /// 画面を閉じる動作モード
        /// </summary>
        public CloseMode ClosedMode
        {
            get
            {
                // Returns m_CloseMode, which starts as Kill.
                return m_CloseMode;
            }
        }
        #endregion

        #region メンバ変数宣言
        private string m_SysName = string.Empty;
        private CloseMode m_CloseMode = CloseMode.Kill;
        #endregion

        /// <summary>
        /// 情報設定コンストラクタ
        /// </summary>
        public SuperVisionFileOutput()
        {
            try
            {
                // Each entry log joins the class name, the method name taken by reflection and a
                // START or END marker with "::", so it can be matched with its END line.
                SSCommon.WriteLog("Debug::" + this.GetType().Name + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::START:");
                InitializeComponent();
                InitializeFontAndLabelText();
                // Builds the caption from the localized dialog title, the literal "] - [", the
                // system-name label and the current system name, in that order.
                this.Text = LanguageData.DlgTitleSSFileOutput + "] - [" + LanguageData.SysLblSysName + MainDataList.SystemData.SystemName;
                //クリックイベントの追加
                this.btnExe.Click += new System.EventHandler(this.btnExe_Click);
                // The reference button is handled by btnFileSelect_Click, which fills txtFile, the
                // only source of the path that btnExe_Click reads.
                this.btnDirectorySelect.Click += new System.EventHandler(this.btnFileSelect_Click);
                SSCommon.SetControlText(Controls, this.Name);
                SSCommon.WriteLog("Debug::" + this.GetType().Name + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::END  :");
            }
            catch (Exception Err)
            {
                // The error is reported and not rethrown, so the form can still open even if a
                // step above failed and part of the setup was skipped.
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, Err);
            }
        }

        #region イベント・メソッド

        #region 初期表示設定
        /// <summary>
        /// 画面表示文言設定処理
        /// </summary>
        private void InitializeFontAndLabelText()
        {
            try
            {
                // Replaces the fixed "MS UI Gothic" fonts set in the designer with the common
                // default font family. The title is 14.25pt bold and every other control is 9pt.
                lblSetting.Font = new Font(SSCommon.g_DefaultFont, 14.25f, FontStyle.Bold);
                btnExe.Font = new Font(SSCommon.g_DefaultFont, (9f));
                lblFileOutput.Font = new Font(SSCommon.g_DefaultFont, (9f));
                txtFile.Font = new Font(SSCommon.g_DefaultFont, (9f));
                btnDirectorySelect.Font = new Font(SSCommon.g_DefaultFont, (9f));

                // Overwrites the designer's Japanese literal texts with the strings of the current
                // language.
                lblSetting.Text = LanguageData.SSFileOutputLblDisplayTitle;
                btnExe.Text = LanguageData.SSFileOutputBtnOutput;
                lblFileOutput.Text = LanguageData.SSFileOutputLblText_1;
                btnDirectorySelect.Text = LanguageData.SSFileOutputBtnRefer;
            }
            catch (Exception Err)
            {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, Err);
            }
        }
        #endregion

        #region「参照」押下処理
        /// <summary>
        /// 「出力先参照」ボタン押下処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnFileSelect_Click(object sender, EventArgs e)
        {
            try
            {
                // The using block disposes the dialog after it closes, whether or not a folder was
                // chosen.
                using (FolderBrowserDialog folderDialog = new FolderBrowserDialog())
                {
                    // フォルダ選択機能
                    folderDialog.Description = LanguageData.DlgTitleSaveAsFile;
                    // ユーザによってフォルダが選択されていない場合は指定フォルダを設定する
                    if (string.IsNullOrEmpty(MainDataList.SupportData.BefSupervisionDirectory))
                    {
                        // With no remembered folder yet, for example on first use, the dialog
                        // opens at the user's desktop.
                        folderDialog.SelectedPath = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
                    }
                    else
                    {
                        // Opens the dialog at the folder chosen last time.
                        folderDialog.SelectedPath = MainDataList.SupportData.BefSupervisionDirectory;
                    }
                    // 新しいフォルダーを作成するボタンの表示をチェック
                    folderDialog.ShowNewFolderButton = true;

                    //フォルダ名表示
                    if (folderDialog.ShowDialog(this) == DialogResult.OK)
                    {
                        // Runs only on OK, so cancelling leaves the previous path in the text box.
                        // The choice is also remembered for the next dialog, and the settings file
                        // is written at once so it is kept between runs.
                        txtFile.Text = SSCommon.TryParseString(folderDialog.SelectedPath);
                        MainDataList.SupportData.BefSupervisionDirectory = SSCommon.TryParseString(folderDialog.SelectedPath);
                        //監視ツール設定情報更新
                        SSCommon.WriteSupportSoftSettingFile();
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors from the dialog or from saving settings are shown and end the handler.
                // The text box may already hold the new path by then.
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
        }
        #endregion

        #region 出力「ファイル出力」押下処理
        /// <summary>
        /// ファイル出力の押下処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnExe_Click(object sender, EventArgs e)
        {
            // Read in finally so the completion message comes only after a real write and after
            // the END log. On every early return or error it stays false.
            var isExported = false;//ファイル出力された場合はtrue
            try
            {
                SSCommon.WriteLog("Response::" + this.GetType().Name + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::START");

                // txtFile is read-only, so the path is empty until a folder is picked through the
                // reference button.
                string path = txtFile.Text;

                //パスが入力されていない場合
                if (string.IsNullOrEmpty(path))
                {
                    // The early return still runs finally: the END line is logged, but no
                    // completion message is shown.
                    SSCommon.MessageWarning(MessageCommon.MsgWarFolderNotSelect);
                    return;
                }
                else
                {
                    // 端末基本リストチェック
                    if (CheckTerminalBaseList() == false)
                    {
                        //更新対象登録があるがIPアドレスにが登録されていない
                        SSCommon.MessageWarning(MessageCommon.MsgComWarIpAddressUnregistMulti);
                    }

                    //入力が正常な場合、ファイル出力処理を行う
                    if (this.SaveSettingAddressListFile(path))
                    {
                        //ファイル出力された場合
                        isExported = true;
                    }
                }
            }
            catch (Exception Err)
            {
                // Exceptions from SaveSettingAddressListFile arrive here after that method has
                // shown its own error and rethrown. Returning leaves isExported false.
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, Err);
                return;
            }
            finally
            {
                SSCommon.WriteLog("Response::" + this.GetType().Name + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::END");
                // Shown only when WriteSupervisionToolFile returned true. A cancelled retry gives
                // no message.
                if (isExported) SSCommon.MessageComplete(MessageCommon.MsgComCompFileoutput);
            }
        }
        /// <summary>
        /// 端末基本リストチェック
        /// </summary>
        /// <returns></returns>
        private bool CheckTerminalBaseList()
        {
            // Stays true when the list is empty or every terminal has the needed address. A false
            // result only brings a warning, and the export still runs and skips those terminals.
            bool bolRtn = true;

            // 端末基本リスト取得
            string[] key = MainDataList.TerminalBaseList.Keys.ToArray();

            // Entries are read through a key snapshot taken before the loop, in the order of the
            // dictionary keys.
            TerminalBaseDataList terminalBaseData = null;

            try
            {
                // Checks only the address that matches the transmission: NE_IPV4_SRC_ADDR when
                // Transmission is exactly "IPv4", otherwise NE_IPV6_SRC_ADDR.
                for (int i = 0; i < MainDataList.TerminalBaseList.Count; i++)
                {
                    // 端末基本リスト単位取得
                    terminalBaseData = MainDataList.TerminalBaseList[key[i]];

                    //IPv4選択時
                    if (MainDataList.SystemData.Transmission.Equals("IPv4"))
                    {
                        //IPv4アドレスが登録されていない場合
                        if (SSCommon.TBDataListRead(terminalBaseData, "NE_IPV4_SRC_ADDR") == "")
                        {
                            // Stops at the first terminal without the address. The rest are not
                            // checked.
                            bolRtn = false;
                            return bolRtn;
                        }
                    }
                    //IPv6選択時
                    else if (SSCommon.TBDataListRead(terminalBaseData, "NE_IPV6_SRC_ADDR") == "")
                    {
                        bolRtn = false;
                        return bolRtn;
                    }
                }
            }
            catch (Exception)
            {
                // Rethrows with the original stack, so btnExe_Click reports the failure.
                throw;
            }

            return bolRtn;
        }

        /// <summary>
        /// 設定アドレスリスト保存
        /// </summary>
        /// <param name="strPath">保存先フォルダ</param>
        /// <returns>入力チェック結果（正常：true、異常：false）</returns>
        private bool SaveSettingAddressListFile(string strPath)
        {
            // False only when WriteSupervisionToolFile ends because the user cancelled its retry
            // prompt.
            var success = false;    //返り値
            try
            {
                //SupervisionToolFileの出力
                success = WriteSupervisionToolFile(strPath);
            }
            catch (Exception Err)
            {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, Err);
                // After showing the error it rethrows, so btnExe_Click also reaches its catch and
                // skips the completion message.
                throw;
            }
            return success;
        }

        /// <summary>
        /// 表示位置を先頭に移動する
        /// </summary>
        public void SetScrollPosition()
        {
            try
            {
                // Scrolls the form back to its top-left corner and moves focus to the title label.
                this.AutoScrollPosition = new Point(0, 0);
                this.lblSetting.Focus();
            }
            catch (Exception Err)
            {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, Err);
                throw;
            }
        }
        #endregion

        #region Supervision設定ファイル出力
        /// <summary>
        /// Supervision入力設定ファイル出力
        /// </summary>
        /// <returns></returns>
        public bool WriteSupervisionToolFile(string strPath)
        {
            // Set to true only after a complete write. A cancelled retry leaves it false.
            var success = false;    //返り値
            try
            {
                //ファイル名（パス付き）の作成
                strPath = strPath + @"\SettingAddressList.txt";
                //現在のファイルを削除する
                MethodCommon.DeleteFile(strPath);
                // 端末基本リスト取得
                string[] keyAry = MainDataList.TerminalBaseList.Keys.ToArray();
                TerminalBaseDataList terminalBaseData = null;
                string strMsg = string.Empty;
                string strDevType = string.Empty;
                // Each pass writes the whole file again from the start. The loop ends on a
                // successful write or when the retry prompt returns Cancel. On any other answer
                // the partial file is deleted and the loop repeats.
                while (true)
                {
                    DialogResult result = DialogResult.None;
                    try
                    {
                        // append is false, so each pass replaces the whole file, written in the
                        // common file encoding.
                        using (StreamWriter retsw = new StreamWriter(strPath, false, SSCommon.g_FileFormatEncoding))
                        {
                            // The first line is always the header "SupervisionToolSettingData",
                            // even when no terminal line follows it.
                            retsw.Write("SupervisionToolSettingData");
                            retsw.Write(retsw.NewLine);
                            // 設定内容
                            for (int i = 0; i < MainDataList.TerminalBaseList.Count; i++)
                            {
                                // 端末基本リスト単位取得
                                terminalBaseData = MainDataList.TerminalBaseList[keyAry[i]];

                                //機器種別のキー名を取得
                                strDevType = MainDataList.DeviceTypes[SSCommon.TBDataListRead(terminalBaseData, "BI_DEVICE_TYPE")].KeyName;

                                StringBuilder Buf = new StringBuilder();
                                //機器ノード
                                Buf.Append(SSCommon.TBDataListRead(terminalBaseData, "BI_NODE_NO"));
                                Buf.Append("&&&");
                                //機器名称
                                Buf.Append(SSCommon.TBDataListRead(terminalBaseData, "BI_DEVICE_NAME"));
                                Buf.Append("&&&");
                                //IXWの場合、ローケーションは空
                                if (strDevType == "IXW-MA")
                                {
                                    // For IXW-MA the location is left out, but its separator is
                                    // still written so the later fields keep their positions.
                                    Buf.Append("&&&");
                                }
                                else /*IXW以外はローケーションを出力*/
                                {
                                    Buf.Append(SSCommon.TBDataListRead(terminalBaseData, "BI_LOCATION"));
                                    Buf.Append("&&&");
                                }
                                // 機器種別
                                if (strDevType == "IX-DVM"
                                    || strDevType == "IX-DB"
                                    || strDevType == "IX-BB")
                                {
                                    // These three types are written as the name mapped to them in
                                    // Device.CompatibleDeviceForSuperVisionFileOutput, not as
                                    // their own type value.
                                    Buf.Append(Device.CompatibleDeviceForSuperVisionFileOutput[strDevType]);
                                    Buf.Append("&&&");
                                }
                                else
                                {
                                    Buf.Append(SSCommon.TBDataListRead(terminalBaseData, "BI_DEVICE_TYPE"));
                                    Buf.Append("&&&");
                                }

                                // IPバージョン
                                Buf.Append(SSCommon.TBDataListRead(terminalBaseData, "NE_IP_VERSION"));
                                Buf.Append("&&&");
                                // Both addresses are read before the check, because both are
                                // written to the line whichever transmission is selected.
                                var ipv4 = SSCommon.TBDataListRead(terminalBaseData, "NE_IPV4_SRC_ADDR");
                                var ipv6 = SSCommon.TBDataListRead(terminalBaseData, "NE_IPV6_SRC_ADDR");
                                //IPv4選択時
                                if (MainDataList.SystemData.Transmission.Equals("IPv4"))
                                {
                                    //IPv4アドレスが登録されている場合のみ処理続行する
                                    if (string.IsNullOrEmpty(ipv4))
                                    {
                                        // Skips the terminal completely. The fields already built
                                        // are dropped and no line is written for it.
                                        continue;
                                    }
                                }
                                //IPv6アドレスが登録されている場合のみ処理続行する
                                else if (string.IsNullOrEmpty(ipv6))
                                {
                                    // Under any non-"IPv4" transmission, a terminal without an
                                    // IPv6 address gets no line.
                                    continue;
                                }
                                // IPv4
                                Buf.Append(ipv4);
                                Buf.Append("&&&");
                                // IPv6
                                Buf.Append(ipv6);
                                Buf.Append("&&&");
                                // 管理者ID
                                Buf.Append(SSCommon.TBDataListRead(terminalBaseData, "BI_ADMIN_ID"));
                                Buf.Append("&&&");
                                // 管理者Pass
                                Buf.Append(SSCommon.TBDataListRead(terminalBaseData, "BI_ADMIN_PASS"));
                                // IX-DVMの場合、型式を追加
                                if (strDevType == "IX-DVM")
                                {
                                    Buf.Append("&&&");
                                    Buf.Append(SSCommon.TBDataListRead(terminalBaseData, "BI_DEVICE_TYPE"));
                                }

                                // The separators are removed before the test, so a terminal whose
                                // fields are all empty writes nothing. A line like "&&&&&&&&&"
                                // reduces to "" and is skipped.
                                strMsg = Buf.ToString();
                                if (!(strMsg.Replace("&&&", "").Equals("")))
                                {
                                    retsw.WriteLine(strMsg);
                                }
                            }
                        }

                        // Reached only after the using block has closed the writer, so the file is
                        // fully written when success becomes true.
                        success = true;
                        break;
                    }
                    catch (Exception ex)
                    {
                        // Logs the full exception text before asking the user whether to retry.
                        SSCommon.WriteLog("Exception::" + this.GetType().Name + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::" + ex + "");
                        // エラーメッセージ表示
                        result = SSCommon.MessageRetry(MessageCommon.MsgErrWriteSettingFile);
                    }
                    //Cancelボタン押下時は、処理を抜ける
                    if (result == DialogResult.Cancel)
                    {
                        // Cancel ends the loop with success still false, and the caller shows no
                        // completion message.
                        break;
                    }

                    //リトライ処理前に出力ファイルを削除する
                    MethodCommon.DeleteFile(strPath);
                }
            }
            catch (Exception)
            {
                //本メソッド内の何もキャッチすることはないが、万が一の保険のrethrow
                throw;
            }

            // True after a complete write. False if the user cancelled after a failure.
            return success;
        }
        #endregion
        #endregion
    }
}
