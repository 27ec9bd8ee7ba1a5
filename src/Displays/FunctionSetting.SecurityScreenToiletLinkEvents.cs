/*
 * Handles user events on the function-setting screen's IEEE 802.1X, screen-mode, toilet-link,
 * checkbox and recording panels. The handlers pick files, validate them and write the chosen paths
 * into the panel text boxes. The IEEE 802.1X upload is a gated sequence: the terminal must have an
 * association key, at least one file must be given and must exist, and the user must confirm; then
 * a worker thread is started and a modal progress dialog is shown. Other handlers set
 * SSCommon.g_EditFlag when the user changes data; the grid handlers raise it only while
 * SSCommon.g_ControlUpdateValue is set. Every handler catches its exceptions and reports them
 * through SSCommon.MessageError with the class and method name.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using SupportTool.Commons;
using SupportTool.ConfigFiles;
using SupportTool.Controls;
using SupportTool.Dialogs;
using SupportTool.Forms;
using SupportTool.Sql;
using SupportTool.Transmissions;
using static SupportTool.Commons.SSConstLanguage;

namespace SupportTool.Displays
{
    /// <summary>
    /// 機能設定画面クラス
    /// </summary>
    public partial class FunctionSetting : ChildDisplay
    {
        #region privateメソッド
        #region IEEE8021X
        /// <summary>
        /// IEEE8021X設定 秘密鍵参照 ボタン押下イベントハンドラ
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void IEEE8021X_btnClientPrivateKeyRefer_Click(object sender, EventArgs e)
        {
            // クライアント秘密鍵取得ファイルダイアログ
            try
            {

                // デジタル証明書選択ダイアログの表示
                string title = 
                    LanguageData.DlgCmnTitleFileSelect.Replace("[ReplaceString]", 
                    m_IEEE8021X.lblClientPrivateKey.Text);
                // All file types are allowed here. The flag passed as false is passed as true by
                // the image picker, which also gives a ".png" default extension; this call passes
                // null for that.
                string filter = LanguageData.DlgFilterAllSelectDialog;
                string myFile = string.Empty;
                var isSavePng = false;
                // The dialog opens in the last security directory used, which is updated below
                // after a successful pick.
                var initialDirectory = ConfigFiles.MainDataList.SupportData.BefSecurityDirectory;

                // myFile is filled through ref and is read only when the dialog returns OK.
                DialogResult ret = SSCommon.DispOpenFileDialog(title, filter, initialDirectory, ref myFile, isSavePng, null);
                if (DialogResult.OK == ret)
                {
                    // ファイル名に使用されている文字をチェック
                    if (Regex.IsMatch(Path.GetFileNameWithoutExtension(myFile), @"^[0-9A-Za-z.\-]+$") == false)
                    {
                        // Only the name without its extension is checked, and it must be one or
                        // more ASCII letters, digits, dots or hyphens. For example,
                        // "client-key.01.pem" gives "client-key.01", which passes; "client
                        // key.pem" fails because of the space. An empty name also fails.
                        SSCommon.MessageError(MessageCommon.MsgWarListUpdate);
                        return;
                    }

                    // ファイル名の文字数チェック
                    if (NetworkCommon.CheckFileNameSize(myFile, true, false))
                    {
                        // 選択したファイルパスをINIファイルに保存
                        ConfigFiles.MainDataList.SupportData.BefSecurityDirectory = Path.GetDirectoryName(myFile);
                        // INIファイル書き込み
                        SSCommon.WriteSupportSoftSettingFile();
                        // The text box is set only after the length check passes and the directory
                        // has been saved to the INI file. If the check fails, the box and the
                        // saved directory stay as they were.
                        m_IEEE8021X.txtClientPrivateKey.Text = myFile;
                    }
                }
            }
            catch (Exception ex)
            {
                // On any exception the text box keeps its previous value.
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }
        /// <summary>
        /// IEEE8021X設定 アップロード ボタン押下イベントハンドラ
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void IEEE8021X_btnUpload_Click(object sender, EventArgs e)
        {
            // IEEE8021Xアップロード
            try
            {
                // START, OK and END markers bracket the upload in the log. END is written in the
                // finally block, so it is logged on every exit, including the early returns.
                SSCommon.WriteLog("Response::FunctionSetting::" + MethodBase.GetCurrentMethod().Name + "::START");
                // TCP認証情報クリア
                SSCommon.g_TcpMsgIdPw.Clear();

                // 関連付けキーがない場合警告表示
                if (string.IsNullOrEmpty(
                    SSCommon.TBDataListRead(ConfigFiles.MainDataList.TerminalBaseList[SSCommon.g_TerminalNumber], "BI_ASSOCIATION_KEY")))
                {
                    // 端末が対象になっていません
                    SSCommon.MessageWarning(MessageCommon.MsgWarTermNotAssociation);
                    // The association key is read from the TerminalBaseList entry for
                    // SSCommon.g_TerminalNumber. If it is null or empty, nothing is sent, and the
                    // finally block clears g_TcpMsgIdPw again.
                    return;
                }

                // パス取得
                string caFile = m_IEEE8021X.txtCaAuthentication.Text;
                // The three paths are taken as typed, and any one of them may be empty.
                string clientFile = m_IEEE8021X.txtClientAuthentication.Text;
                string clientPrivateKey = m_IEEE8021X.txtClientPrivateKey.Text;
                // いずれか１項目以上は入力すること
                if (string.IsNullOrEmpty(caFile)
                    && string.IsNullOrEmpty(clientFile)
                    && string.IsNullOrEmpty(clientPrivateKey))
                {
                    // ファイルが選択されていません
                    SSCommon.MessageWarning(MessageCommon.MsgWarSecurityFileNotSelect);
                    // The upload stops only when all three paths are empty, so one file is enough.
                    return;
                }
                // Each non-empty path must name an existing file. Empty paths are skipped here and
                // leave their bit out of the mask built below.
                if (!string.IsNullOrEmpty(caFile))
                {
                    // ファイルチェック
                    if (!File.Exists(caFile))
                    {
                        // The same warning is shown whichever of the three files is missing.
                        SSCommon.MessageWarning(MessageCommon.MsgErrTermHttpsUploadFail);
                        return;
                    }
                }
                if (!string.IsNullOrEmpty(clientFile))
                {
                    // ファイルチェック
                    if (!File.Exists(clientFile))
                    {
                        SSCommon.MessageWarning(MessageCommon.MsgErrTermHttpsUploadFail);
                        return;
                    }
                }
                if (!string.IsNullOrEmpty(clientPrivateKey))
                {
                    // ファイルチェック
                    if (!File.Exists(clientPrivateKey))
                    {
                        SSCommon.MessageWarning(MessageCommon.MsgErrTermHttpsUploadFail);
                        return;
                    }
                }
                // アップロードの確認
                if (SSCommon.MessageConfirm(MessageCommon.MsgConfTermHttpsUpload) == DialogResult.Cancel)
                {
                    // キャンセルされた場合はなにもしない
                    return;
                }
                // OK is logged only after the user has confirmed.
                SSCommon.WriteLog("Response::FunctionSetting::" + MethodBase.GetCurrentMethod().Name + "::OK");
                //通信ダイアログ
                object[] param = new object[6];
                // uiTrmListIndexの設定
                param[0] = SSCommon.g_TerminalNumber; //uiTrmListIndex
                // select is a bit mask of the files given: 1 for the CA file, 2 for the client
                // file and 4 for the private key. For example, a CA file and a key give 1 + 4 = 5,
                // and all three give 7. Because at least one path was checked above, the value
                // lies between 1 and 7.
                short select = 0;
                if (!string.IsNullOrEmpty(caFile))
                {
                    select = (short)(select + 1);
                }
                if (!string.IsNullOrEmpty(clientFile))
                {
                    select = (short)(select + 2);
                }
                if (!string.IsNullOrEmpty(clientPrivateKey))
                {
                    select = (short)(select + 4);
                }
                param[1] = select;
                // Empty paths still fill their slots, so param keeps six fixed positions: terminal
                // index, mask, three paths and the last value.
                param[2] = caFile;
                param[3] = clientFile;
                param[4] = clientPrivateKey;
                // param[1] is boxed as a short and param[5] as an int, so the thread must unbox
                // each with its own type.
                param[5] = 10;


                // 通信中ダイアログを表示し、端末更新を行えないようにする
                SSCommon.g_MsgForm = SSCommon.CreateShowDialog(this, MessageCommon.MsgTrans, MessageCommon.MsgTransHttpsUpload);

                // The progress dialog is created before the thread starts. ShowDialog then blocks
                // this handler until the dialog closes, so the finally block clears g_TcpMsgIdPw
                // only after that.
                m_Thread = new Thread(new ParameterizedThreadStart(IEEEUploadThread));
                m_Thread.Start(param);

                SSCommon.g_MsgForm.ShowDialog();
            }
            catch (Exception ex)
            {
                // An exception raised before ShowDialog is reported here, and the finally block
                // still clears the credentials and logs END.
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
            finally
            {
                // TCP認証情報クリア
                SSCommon.g_TcpMsgIdPw.Clear();
                SSCommon.WriteLog("Response::FunctionSetting::" + MethodBase.GetCurrentMethod().Name + "::END");

            }
        }
        #endregion

        #region 画面モードイベントハンドラ群
        /// <summary>
        /// RadioButtonイベント
        /// 通常モード
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ScreenMode_rbScreenNormalMode_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires both when a radio button becomes checked and when it becomes
            // unchecked. rb.Checked passes along which of the two happened.
            try
            {
                RadioButton rb = sender as RadioButton;
                if (rb == null)
                {
                    // A sender that is not a RadioButton is ignored.
                    return;
                }
                InputControlScreenModeNormal(rb.Checked, false);
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }

        }
        /// <summary>
        /// RadioButtonイベント
        /// 受付モード
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ScreenMode_rbScreenReceptionMode_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                RadioButton rb = sender as RadioButton;
                if (rb == null)
                {
                    return;
                }
                // The reception-mode controls follow this button's checked state, passed with the
                // same false flag the normal-mode handler uses.
                InputControlScreenModeReception(rb.Checked, false);
                // Whether the group-number mark shows depends on the mode and on the
                // button-function combo. It is recomputed here and in the combo handler, so a
                // change to either one updates it.
                m_ScreenMode.lblGroupNumberMark.Visible = IsNecessaryGeneralGuideGroupNumber();
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }
        /// <summary>
        /// ButtonClickイベント
        /// 画像ファイルの参照
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ScreenMode_btnImageFileRefer_Click(object sender, EventArgs e)
        {
            try
            {
                Button btn = sender as Button;
                if (btn == null)
                {
                    return;
                }

                string title = LanguageData.DlgTitlePictureSelect;
                string filter = LanguageData.DlgFilterPngSelectDialog;
                string myFile = string.Empty;
                // This picker differs from the private-key picker: it passes true for the flag and
                // a ".png" default extension.
                var isSavePng = true;
                string defaultExt = ".png";
                string initialDirectory = MainDataList.SupportData.BefPictureDirectory;

                DialogResult ret = SSCommon.DispOpenFileDialog(title, filter, initialDirectory, ref myFile, isSavePng, defaultExt);
                if (DialogResult.OK == ret)
                {
                    // The length check is called with true, true here, while the private-key
                    // picker uses true, false.
                    if (NetworkCommon.CheckFileNameSize(myFile, true, true))
                    {
                        // The picture directory is changed in memory only; unlike the private-key
                        // picker, this handler does not call WriteSupportSoftSettingFile.
                        MainDataList.SupportData.BefPictureDirectory = Path.GetDirectoryName(myFile);

                        // The name of the pressed button selects the target text box and the
                        // parameter key. Three buttons are mapped; any other button leaves
                        // refFilePathBtn null, so nothing is set.
                        BaseTextBox refFilePathBtn = null;
                        // 押下されたボタンを基準に設定先のテキストボックスを設定する
                        string btnName = btn.Name;
                        string pictureKey = string.Empty;
                        if (m_ScreenMode.btnImageFileRefer1.Name.Equals(btnName))
                        {
                            refFilePathBtn = m_ScreenMode.txtImageFilePath1;
                            pictureKey = "FU_RECEIPT_IMAGE1";
                        }
                        else if (m_ScreenMode.btnImageFileRefer2.Name.Equals(btnName))
                        {
                            refFilePathBtn = m_ScreenMode.txtImageFilePath2;
                            pictureKey = "FU_RECEIPT_IMAGE2";
                        }
                        else if (m_ScreenMode.btnSpaceImageFileRefer.Name.Equals(btnName))
                        {
                            refFilePathBtn = m_ScreenMode.txtSpaceImageFilePath;
                            pictureKey = "FU_RECEIPT_IMAGE_SPACE";
                        }
                        if (refFilePathBtn != null)
                        {
                            // チェックには拡張子無しの名前を使用する
                            var fileName = Path.GetFileNameWithoutExtension(myFile);
                            // 不正入力チェック。取り込んだファイルがINIファイルに記述可能かチェックする。
                            var chk = new ErrChkCommon();
                            // IsUnjustString returns a non-empty message when the name cannot be
                            // written to the INI file. The target box gets focus before the
                            // warning is shown.
                            var errMsg = chk.IsUnjustString(fileName);
                            if (!string.IsNullOrEmpty(errMsg))
                            {
                                refFilePathBtn.Focus();
                                SSCommon.MessageWarning(errMsg);
                                return;
                            }
                            // パラメーターチェック
                            if (!chk.IsInputItem(pictureKey, fileName, false))
                            {
                                SSCommon.MessageWarning(MessageCommon.MsgWarListUpdate);
                                return;
                            }
                            // The full path is stored, although only the name without its
                            // extension was checked.
                            refFilePathBtn.Text = myFile;
                        }

                    }

                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }

        }
        /// <summary>
        /// 案内動作ボタン機能・食物アレルギードメイン選択
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ScreenMode_cmbButtonFunc_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Recomputed whenever the button-function selection changes.
                m_ScreenMode.lblGroupNumberMark.Visible = IsNecessaryGeneralGuideGroupNumber();
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }
        /// <summary>
        /// グループ番号選択ボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ScreenMode_btnGroupNumberSelection_Click(object sender, EventArgs e)
        {
            // The connection is declared outside the try so the finally block can close it on
            // every path. It is passed by ref.
            SQLiteConnection conn = null;
            try
            {
                // SQL接続オープン
                conn = SQLCommon.ROpenDataBese();

                // The using block disposes the group dialog after it closes.
                using (GroupSelect grp = new GroupSelect(conn))
                {
                    // The dialog opens with the current group number preselected. The text box
                    // changes only when the user presses OK, so Cancel leaves it as it was.
                    grp.SelectGroup = m_ScreenMode.txtGroupNumber.Text;
                    if (grp.ShowDialog() == DialogResult.OK)
                    {
                        m_ScreenMode.txtGroupNumber.Text = grp.SelectGroup;
                    }
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
            finally
            {
                // DB切断
                SQLCommon.CloseDataBese(ref conn);
            }
        }
        #endregion

        #region トイレリンク設定イベントハンドラ
        /// <summary>
        /// 端末選択ボタン押下イベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ToiletLink_btnSelectTerminal_Click(object sender, EventArgs e)
        {
            SQLiteConnection conn = null;
            try
            {
                var chk = new ErrChkCommon();

                // A sender that is not a Button is ignored, and no connection is opened.
                Button btn = sender as Button;
                if (btn == null)
                {
                    return;
                }
                // SQL接続オープン
                conn = SQLCommon.ROpenDataBese();

                // The button name is the string key for m_tBoxIpv4, m_tBoxIpv6 and m_tBoxName, so
                // each select button fills its own row.
                string btnName = btn.Name;

                // 入力されていたIPアドレスから該当端末IDを取得
                string myIpv4Addr = m_tBoxIpv4[btnName].Text;
                string myIpv6Addr = m_tBoxIpv6[btnName].Text;
                // The addresses already typed are turned into a node number so that the terminal
                // dialog can preselect the matching device.
                string nodeNo = SSCommon.GetTerminalNodeNo(myIpv4Addr, myIpv6Addr);

                // 機能設定で設定できる端末はW/M/Aのみとする
                TerminalSelectMode selectMode = TerminalSelectMode.W_MA;

                using (TerminalSelect term = new TerminalSelect(conn, selectMode))
                {
                    // The found node number is preselected; the chosen ID is read back from
                    // SelectDevice after OK.
                    term.SelectDevice = nodeNo;
                    DialogResult ret = term.ShowDialog();
                    if (DialogResult.OK == ret)
                    {
                        // 選択した端末設定情報取得
                        string terminalId = term.SelectDevice;
                        // The chosen ID is looked up in TerminalBaseList to read that terminal's
                        // name, host name and addresses.
                        TerminalBaseDataList terminalData = MainDataList.TerminalBaseList[terminalId];
                        // 端末名
                        string terminalName = SSCommon.TBDataListRead(terminalData, "BI_DEVICE_NAME");
                        m_tBoxName[btnName].Text = terminalName;

                        string tmpString;
                        // ホスト名を取得する
                        tmpString = SSCommon.TBDataListRead(terminalData, "NE_HOST_NAME");
                        // A non-empty host name is preferred and is written to both the IPv4 and
                        // IPv6 boxes. Otherwise the terminal's two source addresses are used.
                        if (!string.IsNullOrEmpty(tmpString))
                        {
                            // Host-Nameがセットされていた場合は同項目内容を設定する
                            m_tBoxIpv4[btnName].Text = tmpString;
                            m_tBoxIpv6[btnName].Text = tmpString;
                        }
                        else
                        {
                            m_tBoxIpv4[btnName].Text = SSCommon.TBDataListRead(terminalData, "NE_IPV4_SRC_ADDR");
                            m_tBoxIpv6[btnName].Text = SSCommon.TBDataListRead(terminalData, "NE_IPV6_SRC_ADDR");
                        }
                        // 端末ダイアログで選択を変更した場合は編集済みフラグをONにする
                        if (myIpv4Addr != m_tBoxIpv4[btnName].Text
                            || myIpv6Addr != m_tBoxIpv6[btnName].Text)
                        {
                            // The flag is raised only when an address box differs from the value
                            // captured before the dialog opened. Picking the same terminal again
                            // leaves both equal, so the flag stays as it was, even if the name box
                            // was rewritten.
                            SSCommon.g_EditFlag = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
            finally
            {
                // DB切断
                SQLCommon.CloseDataBese(ref conn);
            }
        }

        /// <summary>
        /// トイレリンク設定 削除ボタン クリックイベントハンドラ
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void ToiletLink_btnToiletLinkDelete_Click(object sender, EventArgs e)
        {
            // The exact type is compared, so subclasses of Button are ignored here, unlike the
            // other handlers, which use "as". Each delete button clears its row's combo text, name
            // and both address boxes; a button that matches no row clears nothing.
            try
            {
                // 入力チェック

                if (typeof(Button) != sender.GetType())
                {
                    // 呼び出し元がButtonではない場合、処理しない
                    return;
                }
                // Buttonとして処理
                Button btn = (Button)sender;

                // 設定欄を空白に戻す
                if (m_ToiletLink.btnTermDelete01.Name == btn.Name)
                {
                    // チャンネル
                    m_ToiletLink.cmbTermChannel01.Text = string.Empty;
                    // 端末名
                    m_ToiletLink.txtTermTerminalName01.Text = string.Empty;
                    // IPv4アドレス
                    m_ToiletLink.txtTermIpv4Addr01.Text = string.Empty;
                    // IPv6アドレス
                    m_ToiletLink.txtTermIpv6Addr01.Text = string.Empty;
                }
                else if (m_ToiletLink.btnIndDelete01.Name == btn.Name)
                {
                    // 出力NO
                    m_ToiletLink.cmbIndOutputNo01.Text = string.Empty;
                    // 端末名
                    m_ToiletLink.txtIndTerminalName01.Text = string.Empty;
                    // IPv4アドレス
                    m_ToiletLink.txtIndIpv4Addr01.Text = string.Empty;
                    // IPv6アドレス
                    m_ToiletLink.txtIndIpv6Addr01.Text = string.Empty;
                }
                else if (m_ToiletLink.btnIndDelete02.Name == btn.Name)
                {
                    // 出力NO
                    m_ToiletLink.cmbIndOutputNo02.Text = string.Empty;
                    // 端末名
                    m_ToiletLink.txtIndTerminalName02.Text = string.Empty;
                    // IPv4アドレス
                    m_ToiletLink.txtIndIpv4Addr02.Text = string.Empty;
                    // IPv6アドレス
                    m_ToiletLink.txtIndIpv6Addr02.Text = string.Empty;
                }
                else if (m_ToiletLink.btnIndDelete03.Name == btn.Name)
                {
                    // 出力NO
                    m_ToiletLink.cmbIndOutputNo03.Text = string.Empty;
                    // 端末名
                    m_ToiletLink.txtIndTerminalName03.Text = string.Empty;
                    // IPv4アドレス
                    m_ToiletLink.txtIndIpv4Addr03.Text = string.Empty;
                    // IPv6アドレス
                    m_ToiletLink.txtIndIpv6Addr03.Text = string.Empty;
                }
            }
            catch (Exception ex)
            {
                // Exceptions, including one from a null sender in the type check, are reported
                // here.
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }
        #endregion
        /// <summary>
        /// 機能設定のCheckBoxイベントハンドラ
        /// </summary>
        /// <param name="sender">呼出し元からのsender</param>
        /// <param name="e">呼出し元からのEventArgs</param>
        private void checkBox_onClick(object sender, EventArgs e)
        {
            try
            {
                // Any checkbox click marks the screen as edited, whatever the value of
                // g_ControlUpdateValue.
                SSCommon.g_EditFlag = true;
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }
        #region コントロール操作イベントハンドラ
        /// <summary>
        /// [記録情報]の週間スケジュール表でKeyDownイベント発生の場合、
        /// DELETE、Ctrl+X、貼り付け、コピー押下時の処理
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void Recording_gdWeeklySchedule_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // A sender that is not a BaseGrid is ignored.
                BaseGrid grid = sender as BaseGrid;
                if (grid == null)
                {
                    return;
                }

                // 1.DEL、CTブロック削除および、CT+Xで切り取り（削除） の場合
                if (Keys.Delete == e.KeyData || (Keys.Control | Keys.X) == e.KeyData)
                {
                    // 1-1.選択範囲が無い場合
                    int row = grid.Row;
                    // A negative Row or Col means there is no current cell. The key is then marked
                    // handled, so the grid does nothing.
                    int col = grid.Col;
                    if (0 > row || 0 > col)
                    {
                        // なにもしない
                        e.Handled = true;
                        return;
                    }

                    // 1-2.選択範囲が存在する場合
                    // 2.DEL/CT+X押下時の処理【グリッド内容をクリア】
                    // 範囲選択
                    CellRange cr = grid.Selection;
                    // Every cell of the selection is scanned. One title-colored cell stops the
                    // whole operation, and any non-empty cell clears clearFlag. For example, with
                    // a selection of rows 2-3 and columns 1-2, a title color at (2,1) returns at
                    // once, even if the other cells hold values.
                    string dataStr = string.Empty;
                    // コンボボックス値チェック用フラグ
                    bool clearFlag = true;
                    // 各セル値チェック
                    for (int i = cr.r1; i <= cr.r2; i++)
                    {
                        for (int j = cr.c1; j <= cr.c2; j++)
                        {
                            // Each cell's displayed style supplies the background color compared
                            // against SSConst.m_TitleGridColor.
                            CellRange wkCr = grid.GetCellRange(i, j);
                            // セルの背景色
                            Color backColor = wkCr.StyleDisplay.BackColor;

                            // タイトル色の場合
                            if (backColor.Equals(SSConst.m_TitleGridColor))
                            {
                                // なにもしない(処理終了)
                                e.Handled = true;
                                // Title cells must never be cleared, so Delete and Ctrl+X are
                                // swallowed here.
                                return;
                            }

                            // 値の取得(編集中内容)
                            dataStr = SSCommon.TryParseString(grid.GetData(i, j));

                            // 値がなければ何もしない
                            if (string.IsNullOrEmpty(dataStr) == false)
                            {
                                // 選択範囲内にコンボボックス値があった場合
                                clearFlag = false;
                            }
                        }
                    }

                    //1.選択範囲にコンボボックス値が存在しない場合
                    if (clearFlag)
                    {
                        // なにもしない
                        e.Handled = true;
                        // When every selected cell is empty there is nothing to clear, so the key
                        // is swallowed and the edit flag is not raised.
                        return;
                    }

                    // 編集済みフラグ
                    if (SSCommon.g_ControlUpdateValue)
                    {
                        // Handled stays false here, so Delete or Ctrl+X goes on to the grid's own
                        // key handling. These keys do not match the paste or copy checks below.
                        SSCommon.g_EditFlag = true;
                    }
                }

                // 3.貼り付け【Ctrl+V】【Shift+Insert】時の処理
                if ((Keys.Control | Keys.V) == e.KeyData || (Keys.Shift | Keys.Insert) == e.KeyData)
                {
                    // 表への貼り付け処理を実施する。
                    e.Handled = true;
                    // Ctrl+V and Shift+Insert both paste. Handled is set before the paste so the
                    // grid's default paste does not also run.
                    grid.TerminalData_CellRangePaste();
                }

                // 4.コピー【Ctrl+C】の場合
                else if (e.KeyData == (Keys.Control | Keys.C))
                {
                    e.Handled = true;
                    // Ctrl+C copies the selected range and marks the key handled. No edit flag is
                    // raised for a copy.
                    grid.CellRangeCopy();
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// 「記録情報」コンボボックス値の変更時
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void Recording_cmbWeek_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // 送信元がコンボボックスでなければ何もしない
                ComboBox combobox = sender as ComboBox;
                // A sender that is not a ComboBox is ignored.
                if (combobox == null)
                {
                    return;
                }
                // 内容チェック
                // 選択値の取得
                string strCmbValue = SSCommon.TryParseString(combobox.SelectedItem);

                // データグリッドビューのコントロールを変数へ
                BaseGrid grid = m_Recording.gdWeeklySchedule;
                // The chosen value is written to the grid's current cell at the time of the
                // change.
                int row = grid.Row;
                int col = grid.Col;
                // データグリッドビューのセル値取得
                string strGridValue = SSCommon.TryParseString(grid.GetData(row, col));

                // 値が変更されていたら、変更する
                if (strGridValue != strCmbValue)
                {
                    // 編集済みチェック
                    if (SSCommon.g_ControlUpdateValue)
                    {
                        // 更新時にその都度メッセージが出せないので、更新があったことだけにしておく。
                        SSCommon.g_EditFlag = true;
                    }
                    // 変更
                    grid.SetData(row, col, strCmbValue);
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }
        #endregion
        #endregion
    }
}
