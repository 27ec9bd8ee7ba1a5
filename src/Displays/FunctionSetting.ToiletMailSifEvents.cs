/*
 * Event handlers for one part of the FunctionSetting form: picking or clearing monitor terminals
 * for toilet call notices, the contact input combo, a mail send test, the trigger check grid, SIF
 * INI and CONF file transfer, and the SIF send interval unit. The terminal and grid handlers
 * mostly copy values into text boxes or cells and raise the shared SSCommon.g_EditFlag when
 * something really changed. Each network action follows the same order: clear
 * SSCommon.g_TcpMsgIdPw, create SSCommon.g_MsgForm, start a worker on m_Thread, then block in
 * ShowDialog until the worker's end is marshalled back. The finally blocks then clear the
 * credentials, close the database and dispose the message form. The grid's CellChecked and Click
 * handlers share SSCommon.g_CheckClick so that one user click toggles a check box only once.
 */
using System;
using System.Windows.Forms;
using System.Reflection;
using System.Threading;
using System.Media;
using System.IO;
using SupportTool.Commons;
using SupportTool.ConfigFiles;
using SupportTool.Transmissions;
using SupportTool.Dialogs;
using SupportTool.Sql;
using System.Data.SQLite;
using SupportTool.Controls;
using C1.Win.C1FlexGrid;
using TransConst = SupportTool.Transmissions.TransConst;
using static SupportTool.Commons.SSConstLanguage;

namespace SupportTool.Displays
{
    public partial class FunctionSetting : SupportTool.Forms.ChildDisplay
    {
        #region ToiletCall
        /// <summary>
        /// モニタ端末 選択ボタン(1～3,追加分)をクリック時のイベントハンドラ
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void ToiletCall_btnSelectTerminal_Click(object sender, EventArgs e)
        {
            // The address texts are saved before the dialog opens so they can be compared
            // afterwards to decide whether the form was really edited.
            string strIpv4 = string.Empty;
            string strIpv6 = string.Empty;
            TextBox txtIpv4 = null;
            TextBox txtIpv6 = null;
            TextBox txtTerm = null;
            // Declared outside the try so the finally block can always pass it to CloseDataBese,
            // even on the early returns that happen before any connection is opened.
            SQLiteConnection dBase = null;

            try
            {

                // 未使用変数であることをコンパイラへ明示。
                ErrChkCommon errChk = new ErrChkCommon();

                // Any sender that is not a Button ends the handler silently.
                Button btnObj = sender as Button;
                if (btnObj == null)
                {
                    return;
                }
                // Buttons are matched by Name, not by reference. The three fixed rows have no
                // terminal name box, so txtTerm stays null for them and SetSelectedTerminal leaves
                // the name alone.
                if (m_Toilet.btnSelectTerminal1.Name == btnObj.Name)
                {
                    txtIpv4 = m_Toilet.txtIpv4Address1;
                    txtIpv6 = m_Toilet.txtIpv6Address1;
                    txtTerm = null;
                }
                else if (m_Toilet.btnSelectTerminal2.Name == btnObj.Name)
                {
                    txtIpv4 = m_Toilet.txtIpv4Address2;
                    txtIpv6 = m_Toilet.txtIpv6Address2;
                    txtTerm = null;
                }
                else if (m_Toilet.btnSelectTerminal3.Name == btnObj.Name)
                {
                    txtIpv4 = m_Toilet.txtIpv4Address3;
                    txtIpv6 = m_Toilet.txtIpv6Address3;
                    txtTerm = null;
                }
                else
                {
                    // Rows added at run time are searched in list order, and the first row whose
                    // select button has the same Name wins.
                    foreach (ToiletCallNoticeSettingControls control in m_ToiletCallNoticeSettingControls)
                    {
                        if (control.m_btnSelectTerm.Name == btnObj.Name)
                        {
                            txtTerm = control.m_txtTermName;
                            txtIpv4 = control.m_txtIpv4;
                            txtIpv6 = control.m_txtIpv6;
                            break;
                        }
                    }
                }

                // Reached with nulls only when no fixed or added row owns the button; then nothing
                // is shown or changed.
                if (txtIpv4 == null || txtIpv6 == null)
                {
                    return;
                }

                strIpv4 = txtIpv4.Text;
                strIpv6 = txtIpv6.Text;
                // The node number is derived from the current address texts so that the terminal
                // already in the row is preselected in the dialog.
                string strTermNo = SSCommon.GetTerminalNodeNo(strIpv4, strIpv6);
                // The dialog is always opened in SPMIC selection mode here.
                TerminalSelectMode terminalMode = TerminalSelectMode.SPMIC;
                // The connection is only handed to the dialog, and the finally block closes it
                // after the dialog has been disposed.
                dBase = SQLCommon.ROpenDataBese();

                using (TerminalSelect dg = new TerminalSelect(dBase, terminalMode))
                {
                    dg.SelectDevice = strTermNo;
                    DialogResult result = dg.ShowDialog();

                    // Cancel or any other result leaves the row's text boxes untouched.
                    if (DialogResult.OK == result)
                    {
                        string strNodeNo = dg.SelectDevice;
                        // The boxes are passed by ref, but SetSelectedTerminal only writes their
                        // Text, so txtIpv4 and txtIpv6 still point to the same controls for the
                        // comparison below.
                        SetSelectedTerminal(strNodeNo, ref txtTerm, ref txtIpv4, ref txtIpv6);
                        // Choosing the terminal that was already set writes back the same texts,
                        // so both comparisons are equal and g_EditFlag keeps its old value.
                        if ((strIpv4 != txtIpv4.Text) || (strIpv6 != txtIpv6.Text))
                        {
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
                SQLCommon.CloseDataBese(ref dBase);
            }
        }

        /// <summary>
        /// 選択された端末をもとにIPAddress(1～2)、端末名を更新します。
        /// </summary>
        private void SetSelectedTerminal(string strTermNo, ref TextBox txtTermName, ref TextBox txtIpv4, ref TextBox txtIpv6 )
        {
            // Looks the chosen node number up in MainDataList.TerminalBaseList and copies the
            // device name and the address or host name into the given boxes.
            try
            {
                // An unknown node number changes nothing, so the boxes keep their previous text.
                if (MainDataList.TerminalBaseList.ContainsKey(strTermNo))
                {
                    TerminalBaseDataList TermDataList = MainDataList.TerminalBaseList[strTermNo];
                    // txtTermName is null for the three fixed rows, which have no name box.
                    if (txtTermName != null)
                    {
                        txtTermName.Text = SSCommon.TBDataListRead(TermDataList, "BI_DEVICE_NAME");
                    }

                    //TBL_NetworkにNE_HOST_NAMEが入っていたらHOST名をセットする。
                    //IPアドレスもTBL_NETWORKに値があならセットする。IPv4もIPv6にセット。
                    //それ以外はTBL_NETWORKのIPアドレス(IPv4、IPv6)をセットする。
                    //TBL_NETWORKにもHOST名があり、IPアドレスもある場合はHOST名を優先。
                    string strHostName = SSCommon.TBDataListRead(TermDataList, "NE_HOST_NAME");
                    // When a host name is found, it goes into both the IPv4 and the IPv6 box, and
                    // the stored addresses are ignored. For example, host "ws01" gives "ws01" in
                    // both boxes.
                    if(!String.IsNullOrEmpty(strHostName))
                    {
                        txtIpv4.Text = strHostName;
                        txtIpv6.Text = strHostName;
                    }
                    else
                    {
                        // Without a host name, each box gets its own address field, so a terminal
                        // that has only an IPv4 address gets whatever TBDataListRead returns for
                        // the missing IPv6 field.
                        txtIpv4.Text = SSCommon.TBDataListRead(TermDataList, "NE_IPV4_SRC_ADDR");
                        txtIpv6.Text = SSCommon.TBDataListRead(TermDataList, "NE_IPV6_SRC_ADDR");
                    }
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// モニタ端末削除ボタン(1～5)をクリック時のイベントハンドラ
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void ToiletCall_btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                // Like the select handler, a non-Button sender is ignored.
                Button btnObj = sender as Button;
                if (btnObj == null)
                {
                    return;
                }
                // The fixed rows 1 to 3 only have address boxes, so only those two boxes are
                // cleared.
                if (m_Toilet.btnDelete1.Name == btnObj.Name)
                {
                    m_Toilet.txtIpv4Address1.Text = string.Empty;
                    m_Toilet.txtIpv6Address1.Text = string.Empty;
                }
                else if (m_Toilet.btnDelete2.Name == btnObj.Name)
                {
                    m_Toilet.txtIpv4Address2.Text = string.Empty;
                    m_Toilet.txtIpv6Address2.Text = string.Empty;
                }
                else if (m_Toilet.btnDelete3.Name == btnObj.Name)
                {
                    m_Toilet.txtIpv4Address3.Text = string.Empty;
                    m_Toilet.txtIpv6Address3.Text = string.Empty;
                }
                else
                {
                    // Added rows also clear the terminal name. Only the first row whose delete
                    // button has a matching Name is cleared.
                    foreach (ToiletCallNoticeSettingControls control in m_ToiletCallNoticeSettingControls)
                    {
                        if (control.m_btnDelelte.Name == btnObj.Name)
                        {
                            control.m_txtTermName.Text = string.Empty;
                            control.m_txtIpv4.Text = string.Empty;
                            control.m_txtIpv6.Text = string.Empty;
                            break;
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
        /// トイレ接点入力EE消灯要求選択時に
        /// トイレ呼出表示子機消去-ボタン押し下げ方式選択がトイレ呼出親機グローバル時は変更不可とする処理
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void ToiletCall_cmbContactInput_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Filled by IsInputToiletCallIndicatorRestore when the new selection is refused, then
            // shown as the warning text.
            string strMessage = string.Empty;

            try
            {
                // The combo holds display texts, so the selected text is mapped back to its key in
                // ComboBoxItems.ContactInputNumber before it is compared.
                string strSetDispValue = SSCommon.TryParseString(m_Toilet.cmbContactInput.SelectedItem);

                string strCmbContactInputNumberValue = SSCommon.GetDicsStringKey(ComboBoxItems.ContactInputNumber, strSetDispValue);

                // 読み込んだ値から変更していない場合は処理抜ける。
                if( strCmbContactInputNumberValue == m_cmbContactInputNumber ){
                    // m_cmbContactInputNumber holds the last accepted key, so picking the same
                    // entry again ends here without saving or reloading anything.
                    return;
                }

                // If the check fails, the warning is shown and the combo is set back to the
                // display text of the last accepted key, so the field never shows a refused value.
                if (false == IsInputToiletCallIndicatorRestore(ref strMessage))
                {
                    SSCommon.MessageWarning(strMessage);
                    //v4.0より追加
                    m_Toilet.cmbContactInput.SelectedItem = (object)ComboBoxItems.ContactInputNumber[m_cmbContactInputNumber];
                    return;
                }

                // The order matters: the current indicator restore settings are saved into
                // TerminalData while m_cmbContactInputNumber still holds the old key, and only
                // then is the new key stored and used to fill the controls.
                TerminalDataList TerminalData = MainDataList.TerminalList;
                SaveToiletIndicatorRestore(ref TerminalData);
                m_cmbContactInputNumber = strCmbContactInputNumberValue;
                SetToiletIndicatorRestore(TerminalData, m_cmbContactInputNumber);
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }
        #endregion

        /// <summary>
        /// メール送信確認ボタン押下時の処理
        /// </summary>
        private void btnMailSendTest_Click(object sender, EventArgs e)
        {
            // Runs on the UI thread and only prepares the test. The network exchange runs in
            // MailSendThread while this method waits in ShowDialog.
            try
            {
                // 開始ログ
                SSCommon.WriteLog("Response::FunctionSetting::" + MethodInfo.GetCurrentMethod().Name + "::START");
                // グローバル変数の Clear
                SSCommon.g_TcpMsgIdPw.Clear();

                //メール送信確認が実行できるかチェック
                if (string.IsNullOrEmpty(SSCommon.TBDataListRead(MainDataList.TerminalBaseList[SSCommon.g_TerminalNumber], "BI_ASSOCIATION_KEY")))
                {
                    // The test needs an association key for the current terminal. With an empty
                    // key the user is warned and no thread is started.
                    SSCommon.MessageWarning(MessageCommon.MsgWarTermNotAssociation);
                    return;
                }

                // The message form is created before the thread starts, so it already exists when
                // the worker ends the dialog.
                SSCommon.g_MsgForm = SSCommon.CreateShowDialog(this, MessageCommon.MsgTrans, MessageCommon.MsgTransMailSendTest);

                m_Thread = new Thread(MailSendThread);
                // The worker reads SSCommon.g_TerminalNumber itself, so nothing is passed to
                // Start.
                m_Thread.Start();

                // Blocks the UI until the dialog is closed, after the worker's finally block has
                // invoked SSCommon.ThreadDialogEnd.
                SSCommon.g_MsgForm.ShowDialog();

                return;
           }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
            finally
            {
                // This runs on every path, including the early return for a missing association
                // key, so cached credentials never outlive a test.
                SSCommon.g_TcpMsgIdPw.Clear();
                // The null check covers the early return, where no message form was created.
                if (SSCommon.g_MsgForm != null)
                {
                    SSCommon.g_MsgForm.Dispose();
                    SSCommon.g_MsgForm = null;
                }

                // 終了ログ
                SSCommon.WriteLog("Response::FunctionSetting::" + MethodInfo.GetCurrentMethod().Name + "::END");
            }
        }

        /// <summary>
        /// Worker body for the mail send test. It checks the association, sends the MailSendTest
        /// message, and on failure tries once more after SetAdminIdPw succeeds. Whatever happens,
        /// the result and reply text go back to the UI thread through EndFormMail.
        /// </summary>
        private void MailSendThread()
        {
            // Stays empty when the association check fails or an exception is thrown, and
            // EndFormMail receives it like that.
            string strMessage = String.Empty;
            bool blnRet = false;

            try
            {
                NetworkCommon NetComm = new NetworkCommon();
                byte[] bytSendByte = null;
                string[] strRcvData = null;
                string strDstIPAddress = String.Empty;
                // TermDataList is null when the current terminal is not in the list; only the
                // retry branch checks for that.
                TerminalBaseDataList TermDataList = MainDataList.TerminalBaseList.ContainsKey(SSCommon.g_TerminalNumber) ? MainDataList.TerminalBaseList[SSCommon.g_TerminalNumber] : null;

                //管理者ID、パスワードチェック
                blnRet = MethodCommon.blnAssociationCheck(SSCommon.g_TerminalNumber, ref strDstIPAddress);
                // A failed association check returns with blnRet false, and the finally block
                // still ends the dialog and reports.
                if (false == blnRet)
                {
                    return;
                }

                //メール送信確認送信電文作成処理
                bytSendByte = NetComm.CreateMailSendTest(SSCommon.g_TerminalNumber);
                // The first attempt; "011F" and the null last argument are passed as they stand.
                blnRet = NetComm.IsSendRecieveTcpMsgRetry(strDstIPAddress, bytSendByte, TransConst.MessageType.MailSendTest, "011F", ref strRcvData, null);
                if (blnRet == true)
                {
                    // After a successful exchange, the terminal's credentials are kept through
                    // SetTcpMsgIdPw.
                    SSCommon.SetTcpMsgIdPw(TermDataList);
                }
                else
                {
                    // The second send happens only when a terminal entry exists and SetAdminIdPw
                    // returns true. A new packet is built for it instead of reusing the first one.
                    if (null != TermDataList && SSCommon.SetAdminIdPw(TermDataList, SSCommon.g_TerminalNumber, ref strRcvData))
                    {
                        bytSendByte = NetComm.CreateMailSendTest(SSCommon.g_TerminalNumber);
                        blnRet = NetComm.IsSendRecieveTcpMsgRetry(strDstIPAddress, bytSendByte, TransConst.MessageType.MailSendTest, "011F", ref strRcvData, null);
                    }

                    // Still false here means both tries failed, or the retry was skipped. The
                    // reply text of the last exchange is taken from element 1 of strRcvData.
                    if (blnRet == false)
                    {
                        strMessage = strRcvData[1];
                        return;
                    }
                }

                // On success the message is again element 1 of the reply.
                strMessage = strRcvData[1];

                // A successful exchange still counts as a failure when the reply text equals
                // PROGRAM_TYPE2; strMessage keeps that text for EndFormMail.
                if (strMessage.Equals(PROGRAM_TYPE2))
                {
                   blnRet = false;
                } 

                return;
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
            finally
            {
                // Invoke runs both calls on the UI thread and waits for each, so the progress
                // dialog is ended before EndFormMail gets the message and the result. This also
                // happens after an exception.
                this.Invoke(new SSCommon.ThreadDialogEndDelegate(SSCommon.ThreadDialogEnd), new Object[] { m_Thread });

                this.Invoke(new EndFormMailDelegate(EndFormMail), new Object[] { strMessage, blnRet });
            }
         }

        #region トリガ情報グリッドイベント

        /// <summary>
        /// Grid 使用可能な領域がクリックされた時の制御
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">BeforeMouseDownEventArgs</param>
        private void Trigger_Grid_BeforeMouseDown(object sender, BeforeMouseDownEventArgs e)
        {
            try
            {
                // The handler serves any BaseGrid; other senders are ignored.
                BaseGrid grid = sender as BaseGrid;
                if (grid == null)
                {
                    return;
                }

                HitTestInfo hit = grid.HitTest(e.X, e.Y);
                // Mouse downs on fixed (header) columns are cancelled so the grid never reacts to
                // them. Clicks on fixed rows are not stopped here; they are filtered in
                // Trigger_Grid_Click.
                if (hit.Column < grid.Cols.Fixed)
                {
                    // フィックス列がクリックされた場合は操作不可
                    e.Cancel = true;
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }
        /// <summary>
        /// Grid セルが変更された時の制御
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">RowColEventArgs</param>
        private void Trigger_Grid_CellChanged(object sender, RowColEventArgs e)
        {
            try
            {
                // Edits mark the form as changed only while SSCommon.g_ControlUpdateValue is true.
                // Changes made while it is false leave g_EditFlag alone.
                if (SSCommon.g_ControlUpdateValue)
                {
                    SSCommon.g_EditFlag = true;
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }
        /// <summary>
        /// Grid セルがチェックされた時の制御
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">RowColEventArgs</param>
        private void Trigger_Grid_CellChecked(object sender, RowColEventArgs e)
        {
            try
            {
                // Same gate as CellChanged for the edit flag.
                if (SSCommon.g_ControlUpdateValue)
                {
                    SSCommon.g_EditFlag = true;
                }
                // セルをクリックした時と、そのセルのチェックボックスをクリックした時にCellChangedが発生するので、
                // CellChangedが2回発生しないようにする処理
                SSCommon.g_CheckClick = true;
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }
        /// <summary>
        /// Grid クリックの制御
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void Trigger_Grid_Click(object sender, EventArgs e)
        {
            try
            {
                // Like the mouse down handler, non-BaseGrid senders are ignored.
                BaseGrid grid = sender as BaseGrid;
                if (grid == null)
                {
                    return;
                }

                // MouseRow and MouseCol are negative when the pointer is not over a cell, which
                // ends the handler.
                int rIndex = grid.MouseRow;
                int cIndex = grid.MouseCol;
                if (rIndex < 0 || cIndex < 0)
                {
                    return;
                }

                // This click was already handled by CellChecked. The flag is reset and consumed
                // here so only the next plain click toggles the cell.
                if (SSCommon.g_CheckClick)
                {
                    // セルをクリックした時とそのセルのチェックボックスをクリックした時にClickが発生するので、
                    // Clickが2回発生しないようにする処理
                    SSCommon.g_CheckClick = false;
                    return;
                }

                // Only cells outside both the fixed rows and the fixed columns are toggled.
                if (rIndex >= grid.Rows.Fixed && cIndex >= grid.Cols.Fixed)
                {
                    // データ領域（フィックス行以外）の場合は行状態を編集中状態に変更

                    // トリガ情報グリッドのチェック状態
                    bool Cell_Value = false;

                    // Only CheckEnum.Checked counts as true. Any other state, such as unchecked or
                    // no check box, is read as false and therefore becomes true.
                    if (grid.GetCellCheck(rIndex, cIndex) == CheckEnum.Checked)
                    {
                        Cell_Value = true;
                    }
                    else
                    {
                        Cell_Value = false;
                    }
                    // チェック状態を反転する
                    Cell_Value = !Cell_Value;
                    // For example, a checked cell reads true, the inversion gives false, and false
                    // is written back as the cell data.
                    grid.SetData(rIndex, cIndex, Cell_Value);

                    // Unlike CellChanged, this sets the edit flag without looking at
                    // g_ControlUpdateValue.
                    SSCommon.g_EditFlag = true;
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        #endregion

        #region SIF

        #region ボタンイベント

        /// <summary>
        /// SIF INIファイルダウンロードボタンクリック
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void SIF_btnDownloadIni_Click(object sender, EventArgs e)
        {
            // Opened before the save dialog and handed to the worker thread, so it has to stay
            // open until ShowDialog returns. The finally block closes it only after that.
            SQLiteConnection dBase = null;
            try
            {
                // Downloads the terminal's SIF INI file to a path chosen by the user, after first
                // letting the parent form finish or skip pending saves.
                SSCommon.WriteLog("Response::FunctionSetting::" + MethodInfo.GetCurrentMethod().Name + "::START");
                
                // グローバル変数の Clear
                SSCommon.g_TcpMsgIdPw.Clear();
                
                // The owner of this control's form is expected to be a Parent form; IsFinishSave
                // uses the opened database to settle unsaved changes.
                Parent parentForm = (Parent)(this.FindForm().ParentForm);
                dBase = SQLCommon.OpenDataBese(true);
                DialogResult result = parentForm.IsFinishSave(dBase);

                // Cancel stops everything. Any other answer goes on to the save file dialog.
                if (DialogResult.Cancel == result)
                {
                    return;
                }

                using (SaveFileDialog saveFileDialog1 = new SaveFileDialog())
                {

                    //ダイアログのタイトルを指定する
                    saveFileDialog1.Title = LanguageData.DlgTitleSaveAsFile;

                    //Filterプロパティを設定する
                    saveFileDialog1.Filter = LanguageData.DlgFilterIniSelectDialog;

                    //初期ディレクトリを指定する
                    if (string.IsNullOrEmpty(MainDataList.SupportData.BefSifDirectory))
                    {
                        // With no remembered SIF directory, the dialog starts at the user's
                        // desktop.
                        saveFileDialog1.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
                    }
                    else
                    {
                        saveFileDialog1.InitialDirectory = MainDataList.SupportData.BefSifDirectory;
                    }
                    //ダイアログを表示する
                    if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                    {
                        // Logged only when the user confirms a target file.
                        SSCommon.WriteLog("Response::FunctionSetting::" + MethodInfo.GetCurrentMethod().Name + "::OK");
                        string strSifFileName = saveFileDialog1.FileName;
                        // The worker gets the connection, the terminal number, the file kind "02"
                        // (the CONF handler uses "01"), the target path and the value 10, in this
                        // fixed order.
                        object[] objParam = new object[] { dBase, SSCommon.g_TerminalNumber, "02", strSifFileName, 10 };
                        SSCommon.g_MsgForm = SSCommon.CreateShowDialog(this, MessageCommon.MsgTrans, MessageCommon.MsgTransSIFDownload);

                        m_Thread = new Thread(SIFDownLoadThread);
                        m_Thread.Start(objParam);
                        // Blocks until the worker ends the dialog. The path and the remembered
                        // directory below are updated after that, whatever the transfer result
                        // was.
                        SSCommon.g_MsgForm.ShowDialog();

                        m_SIF.txtSifIniFile.Text = strSifFileName;

                        // The folder of the chosen file is remembered and written to the settings
                        // file, so the next SIF dialog opens there.
                        MainDataList.SupportData.BefSifDirectory = Path.GetDirectoryName(strSifFileName);
                        SSCommon.WriteSupportSoftSettingFile();
                    }

                }
                return;
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
            finally
            {
                // Runs on every path, including Cancel. The null checks cover returns that happen
                // before the connection or the message form exists.
                SSCommon.g_TcpMsgIdPw.Clear();
                if (null != dBase)
                {
                    SQLCommon.CloseDataBese(ref dBase);
                }
                if (SSCommon.g_MsgForm != null)
                {
                    SSCommon.g_MsgForm.Dispose();
                    SSCommon.g_MsgForm = null;
                }

                // 終了ログ
                SSCommon.WriteLog("Response::FunctionSetting::" + MethodInfo.GetCurrentMethod().Name + "::END");
            }
        }

        /// <summary>
        /// SIF INIファイル参照ボタンクリック
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void SIF_btnRefIni_Click(object sender, EventArgs e)
        {
            // Only picks an existing local INI file and records it; nothing is sent.
            try
            {
                string strTitle = LanguageData.DlgTitleSifSelect;
                string strFilter = LanguageData.DlgFilterIniSelectDialog;
                string strFilePath = string.Empty;
                bool blnCheckPathExistsFlg = true;
                string strDefaultExt = ".ini";
                string strInitialDirectory = MainDataList.SupportData.BefSifDirectory;

                // The dialog checks that the path exists and adds ".ini" when no extension is
                // typed. It starts in the remembered SIF directory.
                DialogResult resultOpenFile = SSCommon.DispOpenFileDialog(strTitle, strFilter, strInitialDirectory, ref strFilePath, blnCheckPathExistsFlg, strDefaultExt);

                //OKが押されない場合、戻る。
                if (DialogResult.OK != resultOpenFile)
                {
                    // Cancelling leaves the text box and the settings as they were.
                    return;
                }

                //ファイル名のサイズがOverの場合警告表示
                if (!NetworkCommon.CheckFileNameSize(strFilePath, true, false))
                {
                    return;
                }

                // The folder is remembered and the settings file is written, so the next SIF
                // dialog opens there.
                MainDataList.SupportData.BefSifDirectory = Path.GetDirectoryName(strFilePath);
                m_SIF.txtSifIniFile.Text = strFilePath;
                SSCommon.WriteSupportSoftSettingFile();
                return;

            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// SIF INIファイルアップロードボタンクリック
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void SIF_btnUploadIni_Click(object sender, EventArgs e)
        {
            // Kept open for the worker and closed in finally only after ShowDialog returns.
            SQLiteConnection dBase = null;

            try
            {
                // Uploads the INI file named in txtSifIniFile to the current terminal, using the
                // same thread and dialog pattern as the download.
                SSCommon.WriteLog("Response::FunctionSetting::" + MethodInfo.GetCurrentMethod().Name + "::START");
                
                // グローバル変数の Clear
                SSCommon.g_TcpMsgIdPw.Clear();
                
                // The path is checked before anything is opened. An empty or stale path gives a
                // log entry and a warning, and nothing is sent.
                if (!File.Exists(m_SIF.txtSifIniFile.Text))
                {
                    SSCommon.WriteLog("Error::FunctionSetting::" + MethodInfo.GetCurrentMethod().Name
                        + "::FileNotFound=[" + m_SIF.txtSifIniFile.Text + "]");
                    SSCommon.MessageWarning(MessageCommon.MsgWarTermSIFUploadFileExist);
                    return;
                }

                Parent parentForm = (Parent)(this.FindForm().ParentForm);
                // Opened before IsFinishSave, which needs the connection; the worker later uses
                // the same connection.
                dBase = SQLCommon.OpenDataBese(true);
                // The path is captured before the save prompt, which runs in the parent form.
                string strSifFileName = m_SIF.txtSifIniFile.Text;
                DialogResult result = parentForm.IsFinishSave(dBase);
                // Cancel aborts. No puts the path captured before the prompt back into the text
                // box. Yes or any other result goes on with the box as it is.
                switch (result)
                {
                    case DialogResult.Cancel:
                        return;
                    case DialogResult.No:
                        m_SIF.txtSifIniFile.Text = strSifFileName;
                        break;
                }

                // Parameters in the same order as the download, with file kind "02" for INI and
                // the path read from the text box after the prompt.
                object[] objParam = new object[] { dBase, SSCommon.g_TerminalNumber, "02", m_SIF.txtSifIniFile.Text, 10 };
                SSCommon.g_MsgForm = SSCommon.CreateShowDialog(this, MessageCommon.MsgTrans, MessageCommon.MsgTransSIFUpload);

                m_Thread = new Thread(SIFUpLoadThread);
                m_Thread.Start(objParam);
                // Blocks until the worker ends the dialog. The finally block then releases the
                // connection and the message form.
                SSCommon.g_MsgForm.ShowDialog();
                return;
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
            finally
            {
                // Same cleanup as the download; the null checks cover the early returns for a
                // missing file and for Cancel.
                SSCommon.g_TcpMsgIdPw.Clear();
                if (null != dBase)
                {
                    SQLCommon.CloseDataBese(ref dBase);
                }
                if (SSCommon.g_MsgForm != null)
                {
                    SSCommon.g_MsgForm.Dispose();
                    SSCommon.g_MsgForm = null;
                }

                // 終了ログ
                SSCommon.WriteLog("Response::FunctionSetting::" + MethodInfo.GetCurrentMethod().Name + "::END");
            }
        }

        /// <summary>
        /// SIF CONFファイルダウンロードボタンクリック
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void SIF_btnDownloadConf_Click(object sender, EventArgs e)
        {
            // Same lifetime as in the INI download: it must stay open until ShowDialog returns.
            SQLiteConnection dBase = null;
            try
            {
                // CONF version of the INI download. It differs only in the file kind "01" and the
                // target text box txtSifConfIniFile, and it does not write the extra OK log line.
                SSCommon.WriteLog("Response::FunctionSetting::" + MethodInfo.GetCurrentMethod().Name + "::START");
                
                // グローバル変数の Clear
                SSCommon.g_TcpMsgIdPw.Clear();
                
                Parent parentForm = (Parent)(this.FindForm().ParentForm);
                dBase = SQLCommon.OpenDataBese(true);
                DialogResult result = parentForm.IsFinishSave(dBase);

                // Cancel in the parent's save prompt stops the download before any file is chosen.
                if (DialogResult.Cancel == result)
                {
                    return;
                }

                using (SaveFileDialog saveFileDialog1 = new SaveFileDialog())
                {

                    //ダイアログのタイトルを指定する
                    saveFileDialog1.Title = LanguageData.DlgTitleSaveAsFile;

                    //Filterプロパティを設定する
                    saveFileDialog1.Filter = LanguageData.DlgFilterIniSelectDialog;

                    //初期ディレクトリを指定する
                    if (string.IsNullOrEmpty(MainDataList.SupportData.BefSifDirectory))
                    {
                        // With no remembered SIF directory, the dialog starts at the desktop; INI
                        // and CONF files share one remembered directory.
                        saveFileDialog1.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
                    }
                    else
                    {
                        saveFileDialog1.InitialDirectory = MainDataList.SupportData.BefSifDirectory;
                    }
                    //ダイアログを表示する
                    if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                    {
                        string strSifFileName = saveFileDialog1.FileName;
                        // File kind "01" marks the CONF file for SIFDownLoadThread; the other
                        // items are in the same order as for INI.
                        object[] objParam = new object[] { dBase, SSCommon.g_TerminalNumber, "01", strSifFileName, 10 };
                        SSCommon.g_MsgForm = SSCommon.CreateShowDialog(this, MessageCommon.MsgTrans, MessageCommon.MsgTransSIFDownload);

                        m_Thread = new Thread(SIFDownLoadThread);
                        m_Thread.Start(objParam);
                        // Blocks until the worker ends the dialog; the text box and directory
                        // below are then updated whatever the result.
                        SSCommon.g_MsgForm.ShowDialog();

                        m_SIF.txtSifConfIniFile.Text = strSifFileName;

                        // Shared with the INI handlers, so a CONF path chosen here also sets the
                        // starting folder for INI dialogs.
                        MainDataList.SupportData.BefSifDirectory = Path.GetDirectoryName(strSifFileName);
                        SSCommon.WriteSupportSoftSettingFile();
                    }

                }
                return;
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
            finally
            {
                // Clears credentials and releases the connection and the message form on every
                // path.
                SSCommon.g_TcpMsgIdPw.Clear();
                if (null != dBase)
                {
                    SQLCommon.CloseDataBese(ref dBase);
                }
                if (SSCommon.g_MsgForm != null)
                {
                    SSCommon.g_MsgForm.Dispose();
                    SSCommon.g_MsgForm = null;
                }

                // 終了ログ
                SSCommon.WriteLog("Response::FunctionSetting::" + MethodInfo.GetCurrentMethod().Name + "::END");
            }
        }

        /// <summary>
        /// SIF CONFファイル参照ボタンクリック
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void SIF_btnRefConf_Click(object sender, EventArgs e)
        {
            // CONF version of the INI reference button. It only selects a local file.
            try
            {
                string strTitle = LanguageData.DlgTitleSifSelect;
                string strFilter = LanguageData.DlgFilterIniSelectDialog;
                string strFilePath = string.Empty;
                bool blnCheckPathExistsFlg = true;
                string strDefaultExt = ".ini";
                string strInitialDirectory = MainDataList.SupportData.BefSifDirectory;

                // Same dialog settings as for INI, including the INI file filter and the ".ini"
                // default extension.
                DialogResult resultOpenFile = SSCommon.DispOpenFileDialog(strTitle, strFilter, strInitialDirectory, ref strFilePath, blnCheckPathExistsFlg, strDefaultExt);

                //OKが押されない場合、戻る。
                if (DialogResult.OK != resultOpenFile)
                {
                    return;
                }

                //ファイル名のサイズがOverの場合警告表示
                if (!NetworkCommon.CheckFileNameSize(strFilePath, true, false))
                {
                    // A name that fails the size check is dropped before anything is stored.
                    return;
                }

                // Here the directory is saved before the text box is filled, the reverse of the
                // INI version; the results are the same.
                MainDataList.SupportData.BefSifDirectory = Path.GetDirectoryName(strFilePath);
                SSCommon.WriteSupportSoftSettingFile();
                m_SIF.txtSifConfIniFile.Text = strFilePath;

            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// SIF CONFファイルアップロードボタンクリック
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void SIF_btnUploadConf_Click(object sender, EventArgs e)
        {
            // Closed in finally only after the worker's dialog has been closed.
            SQLiteConnection dBase = null;

            try
            {
                // CONF version of the INI upload, sending the file named in txtSifConfIniFile with
                // file kind "01".
                SSCommon.WriteLog("Response::FunctionSetting::" + MethodInfo.GetCurrentMethod().Name + "::START");
                
                // グローバル変数の Clear
                SSCommon.g_TcpMsgIdPw.Clear();
                
                // A missing or empty path is logged and warned about before any connection is
                // opened.
                if (!File.Exists(m_SIF.txtSifConfIniFile.Text))
                {
                    SSCommon.WriteLog("Error::FunctionSetting::" + MethodInfo.GetCurrentMethod().Name
                        + "::FileNotFound=[" + m_SIF.txtSifConfIniFile.Text + "]");
                    SSCommon.MessageWarning(MessageCommon.MsgWarTermSIFUploadFileExist);
                    return;
                }

                Parent parentForm = (Parent)(this.FindForm().ParentForm);
                dBase = SQLCommon.OpenDataBese(true);
                // Captured before the save prompt so the No branch can put it back.
                string strSifFileName = m_SIF.txtSifConfIniFile.Text;

                DialogResult result = parentForm.IsFinishSave(dBase);
                // Cancel aborts, No restores the captured path, and any other result uses the box
                // as it is.
                switch (result)
                {
                    case DialogResult.Cancel:
                        return;
                    case DialogResult.No:
                        m_SIF.txtSifConfIniFile.Text = strSifFileName;
                        break;
                }
                // Same parameter order as the INI upload, with file kind "01".
                object[] objParam = new object[] { dBase, SSCommon.g_TerminalNumber, "01", m_SIF.txtSifConfIniFile.Text, 10 };
                SSCommon.g_MsgForm = SSCommon.CreateShowDialog(this, MessageCommon.MsgTrans, MessageCommon.MsgTransSIFUpload);

                m_Thread = new Thread(SIFUpLoadThread);
                m_Thread.Start(objParam);
                SSCommon.g_MsgForm.ShowDialog();
                return;
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
            finally
            {
                // Same cleanup as the other SIF transfers.
                SSCommon.g_TcpMsgIdPw.Clear();
                if (null != dBase)
                {
                    SQLCommon.CloseDataBese(ref dBase);
                }
                if (SSCommon.g_MsgForm != null)
                {
                    SSCommon.g_MsgForm.Dispose();
                    SSCommon.g_MsgForm = null;
                }

                // 終了ログ
                SSCommon.WriteLog("Response::FunctionSetting::" + MethodInfo.GetCurrentMethod().Name + "::END");
            }
        }

        #endregion

        /// <summary>
        /// 送信周期単位ラジオボタンチェンジ
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void SIF_rbSifSendIntervalUnit_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires for both radio buttons when the unit changes, and each run
            // loads the value of the unit that is now checked.
            try
            {
                // m_SifSendInterval keeps one text per unit. Switching the unit shows the text
                // stored for the new unit instead of converting the number.
                if (m_SIF.rbSendIntervalUnitSec.Checked)
                {
                    m_SIF.txtSendIntervalTime.Text = m_SifSendInterval[SIF_TIMEUNIT_SEC];
                }
                else if (m_SIF.rbSendIntervalUnitMin.Checked)
                {
                    m_SIF.txtSendIntervalTime.Text = m_SifSendInterval[SIF_TIMEUNIT_MIN];
                }

                // Called even when neither radio button is checked, in which case the text box is
                // left unchanged.
                SetSifSendIntervalTimeUnit();
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }


        /// <summary>
        /// 送信周期入力エリアLeave
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void SIF_txtSendIntervalTime_Leave(object sender, EventArgs e)
        {
            try
            {
                // The text is stored only under the unit that is checked when the box loses focus.
                // For example, typing 30 under seconds and leaving the box stores "30" for
                // seconds, and switching to minutes then shows the separate minutes value.
                if (m_SIF.rbSendIntervalUnitSec.Checked)
                {
                    m_SifSendInterval[SIF_TIMEUNIT_SEC] = m_SIF.txtSendIntervalTime.Text;
                }
                else if (m_SIF.rbSendIntervalUnitMin.Checked)
                {
                    m_SifSendInterval[SIF_TIMEUNIT_MIN] = m_SIF.txtSendIntervalTime.Text;
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        #endregion

    }
}
