/*
 * Links rows of a settings grid to devices in the system configuration dialog, retries and
 * releases those links, searches the network for devices, and handles selection and sorting in the
 * grids. Exec, retry, release and search all follow one sequence. They validate input on the UI
 * thread, ask for confirmation, put a progress form in SSCommon.g_MsgForm, start a worker on
 * m_Thread with a positional object array, and then block on ShowDialog until that form closes.
 * After that, exec, retry and release read member flags such as m_MsgErrTransResultAssociation or
 * m_ReleaseAssociationThread and reload the grids. Every finally block disposes g_MsgForm and sets
 * it to null. Exec and retry also put SSCommon.g_TerminalNumber back to the value it had on entry.
 * The settings and device grids mark the chosen row with the g_ImgOn image in column 0, while the
 * association grid uses check boxes in column 0.
 */
using System.Resources;
using System;
using System.Windows.Forms;
using System.Reflection;
using SupportTool.Commons;
using C1.Win.C1FlexGrid;
using System.Threading;
using Form = System.Windows.Forms.Form;
using System.Drawing;
using Renci.SshNet;
using static SupportTool.ConfigFiles.MainDataList;
using SupportTool.Sql;

namespace SupportTool.Dialogs
{
    public partial class SystemConfigDialog : SupportTool.Forms.SizableDialogDisplay
    {
        /// <summary>
        /// 実行ボタンです。
        /// </summary>
        private void btnExec_Click(object sender, EventArgs e)
        {
            // Starts empty, so if an exception is thrown before the current value is captured,
            // finally writes an empty string into g_TerminalNumber.
            string keepTerminalNumber = string.Empty;
            // -1 means no row was found. SettingRow always holds a real row before the worker
            // starts, because having no marked settings row returns early. TermLstRow can still be
            // -1 when the worker starts.
            int SettingRow = -1;
            int TermLstRow = -1;

            try
            {
                // The log line records the terminal number on entry, which is the same value that
                // finally restores.
                SSCommon.WriteLog("Response::SystemConfigDialog::" + MethodBase.GetCurrentMethod().Name + "::START g_TerminalNumber=[" + SSCommon.g_TerminalNumber + "]");

                keepTerminalNumber = SSCommon.g_TerminalNumber;

                // MACアドレスチェック
                string ip = string.Empty;
                // Only MAC-entry mode checks a typed address. In network-search mode, ip stays
                // empty until a device row is read.
                if (this.rbTerMac.Checked)
                {
                    // Upper-casing here matches the upper-casing applied to every grid value this
                    // handler compares against, so "aa-bb…" and "AA-BB…" count as the same
                    // address. The variable is named ip but holds a MAC address.
                    ip = txtMacAddress.Text.ToUpper();
                    if (string.IsNullOrEmpty(ip))
                    {
                        SSCommon.MessageWarning(MessageCommon.MsgWarAssocNoInputMAC);
                        this.txtMacAddress.Focus();
                        return;
                    }

                    // The format check runs only after the empty case has returned, so each
                    // failure shows its own message.
                    if (!SSCommon.isMacAddress(ip))
                    {
                        SSCommon.MessageWarning(MessageCommon.MsgWarAssocInputMacErr);
                        this.txtMacAddress.Focus();
                        return;
                    }
                    // MACアドレスが登録済の場合
                    string strGrid = string.Empty;
                    // Uppercase compare against column 7 of each association row from row 1 on. A
                    // MAC that is already linked is refused.
                    for (int i = 1; i < this.gdAssociationList.Rows.Count; i++)
                    {
                        // The scan starts at row 1, so row 0 of the association grid is skipped as
                        // a header.
                        strGrid = SSCommon.TryParseString(this.gdAssociationList.GetData(i, 7)).ToUpper();
                        if (ip.Equals(strGrid))
                        {
                            SSCommon.MessageWarning(MessageCommon.MsgWarAssocOverlapMAC);
                            this.txtMacAddress.Focus();
                            return;
                        }
                    }
                    // Admin credentials are checked only when both MAC mode and this box are
                    // selected. Network-search mode never looks at them.
                    if (this.chkAnotherNet.Checked)
                    {
                        string adminID = this.txtAdminID.Text;
                        string adminPW = this.txtAdminPW.Text;
                        // Empty ID and password are caught before the format check, so each gets
                        // its own message.
                        if (string.IsNullOrEmpty(adminID))
                        {
                            SSCommon.MessageWarning(MessageCommon.MsgWarAppSettingNoInputID);
                            this.txtAdminID.Focus();
                            return;
                        }
                        if (string.IsNullOrEmpty(adminPW))
                        {
                            SSCommon.MessageWarning(MessageCommon.MsgWarAppSettingNoInputPW);
                            this.txtAdminPW.Focus();
                            return;
                        }

                        // ADMIN_ID、ADMIN_PASSWORD単体入力チェック
                        ErrChkCommon errChk = new ErrChkCommon();
                        // Both format failures show the same MsgWarSystemRestoreErrIDPW message.
                        // Only the focused box tells the user which field failed.
                        if (!errChk.IsStringFormat("BI_ADMIN_ID", adminID, false))
                        {
                            SSCommon.MessageWarning(MessageCommon.MsgWarSystemRestoreErrIDPW);
                            this.txtAdminID.Focus();
                            return;
                        }
                        if (!errChk.IsStringFormat("BI_ADMIN_PASS", adminPW, false))
                        {
                            SSCommon.MessageWarning(MessageCommon.MsgWarSystemRestoreErrIDPW);
                            this.txtAdminPW.Focus();
                            return;
                        }
                    }
                }

                // 設定選択リスト未選択チェック
                bool flg = false;
                // selectTransmissionType, setIPAdress and setSubnetMask come from the marked
                // settings row. The device* and term* values come from a device row, and the
                // IX-SOFT checks compare the two sets.
                string selectTransmissionType = string.Empty;
                string setIPAdress = string.Empty;
                string setSubnetMask = string.Empty;
                string deviceTransmissionType = string.Empty;
                string termIPAdress = string.Empty;
                string termSubnetMask = string.Empty;

                // Only the first row marked with g_ImgOn is used. The loop stops there.
                for (int i = this.gdSettingList.Rows.Fixed; i < this.gdSettingList.Rows.Count; i++)
                {
                    // Image does not overload ==, so this is a reference comparison. A row counts
                    // as marked only if its cell holds the same object as SSCommon.g_ImgOn, not
                    // merely a picture that looks the same.
                    if (this.gdSettingList.GetCellImage(i, 0) == SSCommon.g_ImgOn)
                    {
                        flg = true;
                        SettingRow = i;
                        // The kind from column 4 must equal the selected device's kind, or the
                        // link is refused.
                        selectTransmissionType = SSCommon.GetKeyName(SSCommon.TryParseString(this.gdSettingList.GetData(i, 4)));

                        // IPアドレスを取得
                        setIPAdress = SSCommon.TryParseString(gdSettingList.GetData(i, 6));
                        // サブネットを取得
                        setSubnetMask = SSCommon.TryParseString(this.gdSettingList.GetData(i, 7));
                        // Without this break, a later marked row would overwrite SettingRow and
                        // the values read from the first one.
                        break;
                    }
                }
                // flg is still false only when the loop found no marked settings row, including
                // when the grid has no data rows.
                if (!flg)
                {
                    SSCommon.MessageWarning(MessageCommon.MsgWarAssocNotSelectFile);
                    return;
                }

                // 端末選択リスト未選択チェック
                if (this.rbTerNet.Checked)
                {
                    // A device list with only fixed rows gets the same warning as no selection.
                    if (this.gdTerList.Rows.Count <= this.gdTerList.Rows.Fixed)
                    {
                        SSCommon.MessageWarning(MessageCommon.MsgWarAssocNotSelectTermExec);
                        return;
                    }

                    // flg is reused, so it must be reset here. Otherwise the true left over from
                    // the settings loop would hide an unmarked device list.
                    flg = false;
                    for (int i = this.gdTerList.Rows.Fixed; i < this.gdTerList.Rows.Count; i++)
                    {
                        // Same reference comparison with g_ImgOn as the settings grid. Only the
                        // first marked device row is checked.
                        if (this.gdTerList.GetCellImage(i, 0) == SSCommon.g_ImgOn)
                        {
                            flg = true;
                            // In network-search mode, ip is replaced by the selected device's MAC
                            // from column 7. The thread always receives a MAC address, whichever
                            // radio button is checked.
                            ip = SSCommon.TryParseString(this.gdTerList.GetData(i, 7)).ToUpper();
                            // Both kinds pass through GetKeyName, so a device whose column 4 shows
                            // the same kind as the settings row passes the check that follows.
                            deviceTransmissionType = SSCommon.GetKeyName(SSCommon.TryParseString(this.gdTerList.GetData(i, 4)));
                            termIPAdress = SSCommon.TryParseString(this.gdTerList.GetData(i, 5));
                            termSubnetMask = SSCommon.TryParseString(this.gdTerList.GetData(i, 6));

                            if (!selectTransmissionType.Equals(deviceTransmissionType))
                            {
                                SSCommon.MessageWarning(MessageCommon.MsgWarAssocDiffKind);
                                return;
                            }

                            // IX-SOFTの場合は、参照する端末がマスタか確認
                            if (selectTransmissionType.Equals("IX-SOFT"))
                            {
                                // IPアドレスチェック
                                if (!SSCommon.Ipv4FormatCheck(setIPAdress))
                                {
                                    // Non-IPv4 addresses are passed through ChangeStringv6 and
                                    // ChangeV6AllZero and lowercased on both sides, so the
                                    // comparison is made on the same written form.
                                    setIPAdress = SSCommon.ChangeV6AllZero(SSCommon.ChangeStringv6(setIPAdress)).ToLower();
                                }
                                // Each side is normalised on its own. An IPv4 address on one side
                                // and an IPv6 address on the other still compare unequal and are
                                // refused.
                                if (!SSCommon.Ipv4FormatCheck(termIPAdress))
                                {
                                    termIPAdress = SSCommon.ChangeV6AllZero(SSCommon.ChangeStringv6(termIPAdress)).ToLower();
                                }
                                if (!setIPAdress.Equals(termIPAdress))
                                {
                                    SSCommon.MessageWarning(MessageCommon.MsgErrIxsoftAddressMismatch);
                                    return;
                                }

                                // IPv4マスク
                                if (this.cmbIPVersion.Text.Equals("IPv4"))
                                {
                                    // With any IP version other than "IPv4" selected, only the
                                    // addresses are compared and the subnet columns are ignored.
                                    if (!setSubnetMask.Equals(termSubnetMask))
                                    {
                                        SSCommon.MessageWarning(MessageCommon.MsgErrIxsoftSubnetMismatch);
                                        return;
                                    }
                                }
                            }

                            // TermLstRow is set only after every check on this row has passed, so
                            // a refusal leaves it at -1.
                            TermLstRow = i;
                            break;
                        }
                    }
                    // The list had data rows, but none of them was marked.
                    if (!flg)
                    {
                        SSCommon.MessageWarning(MessageCommon.MsgWarAssocNotSelectTermExec);
                        return;
                    }
                }

                // Confirmation comes after every input check, so a cancel here leaves nothing
                // changed.
                if (SSCommon.MessageConfirm(MessageCommon.MsgConfAssocExec, true) == DialogResult.Cancel)
                    return;

                //すでに登録されているIPアドレスの場合、IPアドレスが同一なら指定したIPアドレスで登録。
                if (this.rbTerMac.Checked)
                {
                    // This only prepares an already-searched device. TermLstRow is never set in
                    // this branch, so with chkAnotherNet checked the settings-file and firmware
                    // steps after the worker are always skipped.
                    if (this.chkAnotherNet.Checked)
                    {
                        //すでに登録されているIPアドレスの場合、IPアドレスが同一なら指定したIPアドレスで登録。
                        for (int i = 1; i < this.gdTerList.Rows.Count; i++)
                        {
                            // String == compares values, so this finds the first searched device
                            // whose upper-cased column 7 equals the typed MAC. The break limits
                            // AnotherNetSet(false) to at most one call.
                            if (SSCommon.TryParseString(this.gdTerList.GetData(i, 7)).ToUpper() == ip)
                            {
                                //すでに登録されている場合は上書きフォームの設定しているAdminIDを使って
                                //一度FreeIPを使用できるIPアドレスにして、設定する。
                                AnotherNetSet(false);
                                break;
                            }
                        }
                    }
                    //すでに登録されているIPアドレスの場合、IPアドレスが同一なら指定したIPアドレスで登録。
                    if ((!this.chkAnotherNet.Checked) && (this.gdTerList.Rows.Count > 1))
                    {
                        // The Rows.Count > 1 guard and the start at row 1 treat row 0 as the only
                        // header.
                        for (int i = 1; i < this.gdTerList.Rows.Count; i++)
                        {
                            // A typed MAC that matches a searched device gets the same kind and
                            // IX-SOFT checks as network mode. These run after the user has
                            // confirmed, so a refusal here comes after a confirmed "OK" and
                            // nothing has changed yet.
                            if (ip.Equals(SSCommon.TryParseString(this.gdTerList.GetData(i, 7)).ToUpper()))
                            {
                                // 参照時の端末選択とMAC指定で実行時の確認
                                deviceTransmissionType = SSCommon.GetKeyName(SSCommon.TryParseString(this.gdTerList.GetData(i, 4)));
                                termIPAdress = SSCommon.TryParseString(this.gdTerList.GetData(i, 5));
                                termSubnetMask = SSCommon.TryParseString(this.gdTerList.GetData(i, 6));

                                // selectTransmissionType is still the value from the settings row,
                                // because the settings loop always ran before this point.
                                if (!selectTransmissionType.Equals(deviceTransmissionType))
                                {
                                    SSCommon.MessageWarning(SupportTool.Commons.MessageCommon.MsgWarAssocDiffKind);
                                    return;
                                }

                                // IX-SOFTの場合は、参照する端末がマスタか確認
                                if (selectTransmissionType.Equals("IX-SOFT"))
                                {
                                    // IPアドレスチェック
                                    if (!SSCommon.Ipv4FormatCheck(setIPAdress))
                                    {
                                        setIPAdress = SSCommon.ChangeV6AllZero(SSCommon.ChangeStringv6(setIPAdress)).ToLower();
                                    }
                                    if (!SSCommon.Ipv4FormatCheck(termIPAdress))
                                    {
                                        termIPAdress = SSCommon.ChangeV6AllZero(SSCommon.ChangeStringv6(termIPAdress)).ToLower();
                                    }
                                    if (!setIPAdress.Equals(termIPAdress))
                                    {
                                        SSCommon.MessageWarning(MessageCommon.MsgErrIxsoftAddressMismatch);
                                        return;
                                    }

                                    // IPv4マスク
                                    if (this.cmbIPVersion.Text.Equals("IPv4"))
                                    {
                                        if (!setSubnetMask.Equals(termSubnetMask))
                                        {
                                            SSCommon.MessageWarning(MessageCommon.MsgErrIxsoftSubnetMismatch);
                                            return;
                                        }
                                    }
                                }

                                // A typed MAC that matches no device row leaves TermLstRow at -1.
                                // The worker still runs with the MAC in obj[5].
                                TermLstRow = i;
                                break;
                            }
                        }
                    }
                }

                //処理
                #region 処理
                SSCommon.g_MsgForm = SSCommon.CreateShowDialog(this, MessageCommon.MsgTrans, MessageCommon.MsgTransAssociationExec);

                // メソッドにわたすデータ
                object[] obj = new object[6];
                // The worker reads this array by position: 0 is false, 1 the SQL connection, 2 the
                // IP version text, 3 the settings row, 4 the device row (-1 when none was found)
                // and 5 the MAC address in upper case.
                obj[0] = false;
                // The worker receives the shared connection object itself, not a new connection.
                obj[1] = SQLConst.g_SqlConn;
                obj[2] = cmbIPVersion.Text;
                obj[3] = SettingRow;
                obj[4] = TermLstRow;
                obj[5] = ip;
                // m_Thread is overwritten on every click. Only the most recently started worker
                // stays referenced.
                m_Thread = new Thread(new ParameterizedThreadStart(AssociationExecThread));
                m_Thread.Start(obj);
                // ShowDialog blocks this handler, so the flags read below are checked only after
                // the progress form has closed.
                SSCommon.g_MsgForm.ShowDialog();

                // メッセージは処理完了画面が閉じてから表示
                if (m_MsgErrTransResultAssociation)
                {
                    // Errors are shown one after another, in this order, once the progress form
                    // has gone.
                    SSCommon.MessageError(MessageCommon.MsgErrTransResultAssociation);
                }
                // Each flag is checked separately, so one run can show up to three error boxes in
                // a row.
                if (m_MsgErrIxsoftAddressMismatch)
                {
                    SSCommon.MessageError(MessageCommon.MsgErrIxsoftAddressMismatch);
                }
                if (m_MsgErrIxsoftSubnetMismatch)
                {
                    SSCommon.MessageError(MessageCommon.MsgErrIxsoftSubnetMismatch);
                }

                // The grids are reloaded even when association failed, before the early return
                // below.
                ReloadGridData();

                // 失敗したら参照設定ファイル作成はしない
                if (m_MsgErrTransResultAssociation)
                {
                    // Leaving here skips the settings-file and firmware steps. finally still
                    // restores the terminal number and disposes the progress form.
                    return;
                }
                #endregion

                // TermLstRow stays -1 when a MAC address was entered that matches no searched
                // device, so the settings-file and firmware steps run only when a device row is
                // known.
                if (TermLstRow > 0)
                {
                    // Column 1 of the settings row is the name used by both
                    // WriteSettingFileDefault and FirmVersionCheck.
                    string aradataname = SSCommon.TryParseString(this.gdSettingList.GetData(SettingRow, 1));
                    // Column 1 of the device row is read as the device's model name. An empty
                    // string means none is registered.
                    string DevArakataMei = SSCommon.TryParseString(this.gdTerList.GetData(TermLstRow, 1));

                    // 機器新形名の登録なしで適用する場合は参照時の設定内容で上書き
                    if (string.IsNullOrEmpty(DevArakataMei))
                    {
                        // An empty column 1 on the device row means no model name is registered,
                        // so the settings file is overwritten with its defaults.
                        SSCommon.WriteSettingFileDefault(SQLConst.g_SqlConn, aradataname);
                    }

                    // ファーム版数が参照設定ファイル利用可能バージョンに該当していない場合、メッセージを表示する
                    if (!MethodCommon.FirmVersionCheck(SSCommon.TryParseString(this.gdTerList.GetData(TermLstRow, 10)), selectTransmissionType, aradataname))
                    {
                        // The using block disposes the dialog when it ends, after Show has
                        // returned.
                        using (MessageLinkBoxDialog dlg = new MessageLinkBoxDialog())
                        {
                            dlg.Show(MessageCommon.MsgWarAssocUpgradeFirmware, SSConstLanguage.LanguageData.CmnMessageCaption, SystemIcons.Warning, MessageBoxDialogButton.OK);
                        }
                    }
                }
            }
            catch (Exception err)
            {
                // The error box shows the class and method names. finally still runs after it.
                SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, err);
            }
            finally
            {
                // Restored in finally, so every early return and every exception leaves
                // g_TerminalNumber as it was when the handler started.
                SSCommon.g_TerminalNumber = keepTerminalNumber;

                // g_MsgForm is still null when validation or the confirmation returned before the
                // progress form was created.
                if (SSCommon.g_MsgForm != null)
                {
                    SSCommon.g_MsgForm.Dispose();
                    // Set to null so later handlers see no open progress form.
                    SSCommon.g_MsgForm = null;
                }

                // Logged on every path, including early returns and exceptions.
                SSCommon.WriteLog("Response::SystemConfigDialog::" + MethodBase.GetCurrentMethod().Name + "::END");
            }
        }

        /// <summary>
        /// 再実行ボタンです。
        /// </summary>
        private void btnReExec_Click(object sender, EventArgs e)
        {
            // Same save-and-restore of g_TerminalNumber as the exec handler, done in finally.
            string keepTerminalNumber = string.Empty;
            try
            {
                SSCommon.WriteLog("Response::SystemConfigDialog::" + MethodBase.GetCurrentMethod().Name + "::START g_TerminalNumber=[" + SSCommon.g_TerminalNumber + "]");

                keepTerminalNumber = SSCommon.g_TerminalNumber;

                // selectCnt counts checked rows. selectFailedCnt counts checked rows whose column
                // 8 equals StGridRefrectComp, and selectOverCnt counts every other checked row.
                int selectCnt = 0;
                int selectFailedCnt = 0;
                int selectOverCnt = 0;
                string refrect = string.Empty;

                // 再実行を行うのは「反映不可」のみ
                for (int i = gdAssociationList.Rows.Fixed; i < gdAssociationList.Rows.Count; i++)
                {
                    if (gdAssociationList.GetCellCheck(i, 0) == CheckEnum.Checked)
                    {
                        selectCnt++;
                        // Example: three rows checked, two showing StGridRefrectComp, gives
                        // selectCnt 3, selectFailedCnt 2 and selectOverCnt 1, so the retry goes
                        // ahead. If all three show it, the warning below is shown instead.
                        if (SSCommon.TryParseString(gdAssociationList.GetData(i, 8)).Equals(SSConstLanguage.LanguageData.StGridRefrectComp))
                        {
                            selectFailedCnt++;
                        }
                        else
                        {
                            selectOverCnt++;
                        }
                    }
                }

                // 設定ファイルを間違えて設定成功を選択してしまった場合はメッセージを表示
                if (selectCnt > 0 && selectCnt == selectFailedCnt)
                {
                    // The localized StGridRefrectComp text replaces the "[ReplaceString]"
                    // placeholder, so the warning names the status that cannot be retried.
                    refrect = SSConstLanguage.LanguageData.StGridRefrectComp;
                    SSCommon.MessageWarning(MessageCommon.MsgWarAssocRetryFailOnly.Replace("[ReplaceString]", refrect));
                    return;
                }

                // Reached with selectOverCnt at zero only when nothing is checked, because the
                // all-complete case has already returned.
                if (selectOverCnt <= 0)
                {
                    SSCommon.MessageWarning(MessageCommon.MsgWarAssocNotSelectTermRetry);
                    return;
                }

                // Only OK goes on. Any other result ends the handler with no change, and finally
                // still runs.
                if (SSCommon.MessageConfirm(MessageCommon.MsgConfAssocRetry, true) == DialogResult.OK)
                {
                    SSCommon.g_MsgForm = SSCommon.CreateShowDialog(this, MessageCommon.MsgTrans, MessageCommon.MsgTransAssociationExec);
                    // メソッドにわたすデータ
                    object[] obj = new object[3];
                    // The retry array holds only the flag, the connection and the IP version text.
                    // No row indices or MAC are passed, unlike exec.
                    obj[0] = false;
                    obj[1] = SQLConst.g_SqlConn;
                    obj[2] = cmbIPVersion.Text;
                    m_Thread = new Thread(new ParameterizedThreadStart(ReAssociationExecThread));
                    m_Thread.Start(obj);
                    // This blocks until the progress form closes, so the code below runs only
                    // after that.
                    SSCommon.g_MsgForm.ShowDialog();

                    // メッセージは処理完了画面が閉じてから表示
                    for (int i = this.gdAssociationList.Rows.Fixed; i < this.gdAssociationList.Rows.Count; i++)
                    {
                        // Every check box is cleared, whatever the result, before any error is
                        // shown.
                        this.gdAssociationList.SetData(i, 0, false);
                    }

                    // Retry reports m_MsgErrAssocFail instead of the IX-SOFT mismatch flags that
                    // exec reads.
                    if (m_MsgErrTransResultAssociation)
                    {
                        SSCommon.MessageError(MessageCommon.MsgErrTransResultAssociation);
                    }
                    if (m_MsgErrAssocFail)
                    {
                        SSCommon.MessageError(MessageCommon.MsgErrAssocFail);
                    }

                    // The grids are reloaded on both success and failure.
                    ReloadGridData();
                }
            }
            catch (Exception err)
            {
                SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, err);
            }
            finally
            {
                SSCommon.g_TerminalNumber = keepTerminalNumber;

                if (SSCommon.g_MsgForm != null)
                {
                    SSCommon.g_MsgForm.Dispose();
                    SSCommon.g_MsgForm = null;
                }

                SSCommon.WriteLog("Response::SystemConfigDialog::" + MethodBase.GetCurrentMethod().Name + "::END");
            }
        }

        /// <summary>
        /// 解除ボタンです。
        /// </summary>
        private void btnRelease_Click(object sender, EventArgs e)
        {
            // Unlike exec and retry, release neither logs START/END nor saves and restores
            // g_TerminalNumber.
            try
            {
                // 一覧に1件も選択していない場合はメッセージを表示
                int selectCnt = 0;
                for (int i = gdAssociationList.Rows.Fixed; i < gdAssociationList.Rows.Count; i++)
                {
                    if (gdAssociationList.GetCellCheck(i, 0) == CheckEnum.Checked)
                    {
                        selectCnt++;
                    }
                }

                // With no checked rows, the handler returns before any confirmation or thread is
                // started.
                if (selectCnt == 0)
                {
                    SSCommon.MessageWarning(MessageCommon.MsgWarAssocNotSelectTermCancel);
                    return;
                }
                // 解除確認メッセージ
                if (SSCommon.MessageConfirm(MessageCommon.MsgConfAssocCancel, true) == DialogResult.OK)
                {
                    // 選択行を取得
                    string[] aryToken = null;
                    // param grows later. Slot 0 keeps the connection and the row indices are added
                    // after it.
                    object[] param = new object[1];
                    string[] sep = { "&&&" };
                    string id = string.Empty;
                    // Rows are collected from the bottom up, so the indices reach the thread in
                    // descending order.
                    for (int i = gdAssociationList.Rows.Count - 1; i >= gdAssociationList.Rows.Fixed; i--)
                    {
                        if (gdAssociationList.GetCellCheck(i, 0) == CheckEnum.Checked)
                        {
                            // TryParseString turns the row index into its text form, so the index
                            // list is built as one joined string.
                            id = id + SSCommon.TryParseString(i) + "&&&";
                        }
                    }
                    // Each index is followed by "&&&". RemoveEmptyEntries drops the empty piece
                    // after the last one. For example, checked rows 3 and 5 give "5&&&3&&&", which
                    // splits into "5" and "3".
                    aryToken = id.Split(sep, StringSplitOptions.RemoveEmptyEntries);

                    // メソッドにわたすデータ
                    param[0] = SQLConst.g_SqlConn;

                    // param[0] stays the connection and param[1..] holds the row index strings.
                    // Two checked rows give a length of 3.
                    Array.Resize(ref param, aryToken.Length + 1);
                    // Each index goes into param as a string, not an int.
                    Array.Copy(aryToken, 0, param, 1, aryToken.Length);

                    SSCommon.g_MsgForm = SSCommon.CreateShowDialog(this, MessageCommon.MsgTrans, MessageCommon.MsgTransAssociationRelease);
                    m_Thread = new Thread(new ParameterizedThreadStart(ReleaseAssociationThread));
                    m_Thread.Start(param);
                    SSCommon.g_MsgForm.ShowDialog();

                    // メッセージは処理完了画面が閉じてから表示
                    if (m_ReleaseAssociationThread)
                    {
                        // A completion message appears only when m_ReleaseAssociationThread is
                        // true. No error box is shown when it is false.
                        SSCommon.MessageComplete(MessageCommon.MsgCompAssocCancel);
                    }

                    // The grids are reloaded whether or not the release succeeded.
                    ReloadGridData();
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
            finally
            {
                // The progress form is created only after confirmation, so it is still null on the
                // no-selection and cancel paths.
                if (SSCommon.g_MsgForm != null)
                {
                    SSCommon.g_MsgForm.Dispose();
                    SSCommon.g_MsgForm = null;
                }
            }
        }

        /// <summary>
        /// 検索ボタンです。
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                // SaveNicSetting runs before the START log. If it throws, the catch shows the
                // error, no search starts, and END is still logged.
                SaveNicSetting();

                SSCommon.WriteLog("Response::SystemConfigDialog::" + MethodBase.GetCurrentMethod().Name + "::START");

                // 検索中メッセージを表示
                string cap = MessageCommon.MsgExec;
                string msg = MessageCommon.MsgTransTerminalSearch;
                string cnt = string.Empty;

                // The cancel-capable dialog starts with an empty count string. finally resets
                // g_isProcessCancel so the next search does not start already cancelled.
                SSCommon.g_MsgForm = SSCommon.CreateCancelCountDialog(this, cap, msg, cnt);
                TerminalSearchCommon searchTer = new TerminalSearchCommon();

                // These static fields are set before the thread starts, so they are in place when
                // the search runs.
                TerminalSearchCommon.gdTerm = this.gdTerList;
                TerminalSearchCommon.m_dForm = this;
                TerminalSearchCommon.m_SearchType = TerminalSearchCommon.SearchType.Config;
                TerminalSearchCommon.m_Trans = cmbIPVersion.Text;
                // The search reports device-list updates back through this dialog's
                // UpdateSearchTerList.
                TerminalSearchCommon.UpdateListProc = new TerminalSearchCommon.UPSearChTerList(UpdateSearchTerList);

                object[] obj = new object[1];
                // Element 0 of the search argument array is false, the same as element 0 in the
                // exec and retry arrays.
                obj[0] = false;
                m_Thread = new Thread(new ParameterizedThreadStart(searchTer.TermSearchThread));
                // The same thread object is kept both here and in TerminalSearchCommon.
                TerminalSearchCommon.m_Thread = m_Thread;
                m_Thread.Start(obj);


                // This blocks the handler until the cancel or count dialog closes. The finally
                // steps below run only after that.
                SSCommon.g_MsgForm.ShowDialog();
            }
            catch (Exception err)
            {
                SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, err);
            }
            finally
            {
                //キャンセルフラグを初期化
                SSCommon.g_isProcessCancel = false;

                if (SSCommon.g_MsgForm != null)
                {
                    SSCommon.g_MsgForm.Dispose();
                    // Set to null so later handlers do not find a disposed form.
                    SSCommon.g_MsgForm = null;
                }

                SSCommon.WriteLog("Response::SystemConfigDialog::" + MethodBase.GetCurrentMethod().Name + "::END");
            }
        }

        /// <summary>
        /// 端末一覧クリックイベントです。
        /// </summary>
        /// <param name="sender">イベントが発生したコントロール</param>
        /// <param name="e">発生したイベント</param>
        private void gdTerList_Clicked(object sender, EventArgs e)
        {
            // Exceptions from grid access are shown in an error box and do not propagate.
            try
            {
                // NullReferenceException 対策
                int row = this.gdTerList.Row;
                // Row is -1 when the grid has no current row. Returning here keeps GetData from
                // being called with -1.
                if (row < 0)
                {
                    return;
                }

                // Clicks are ignored when the grid has only fixed rows or when the row's
                // upper-cased MAC in column 7 is found in m_aryListMac. Otherwise, if the row's
                // column 0 image Tag differs from g_ImgOn's Tag, every row is set to g_ImgOff and
                // then the clicked row to g_ImgOn. Clicking a marked row again leaves it marked,
                // and at most one row is marked at any time.
                if (this.gdTerList.Rows.Count > this.gdTerList.Rows.Fixed)
                {
                    //すでにデータが関連付けされているかどうか。
                    if (SSCommon.IsAssociationData(SSCommon.TryParseString(gdTerList.GetData(row, 7)).ToUpper(), m_aryListMac))
                    {
                        // A device that is already linked can never become the marked row through
                        // a click.
                        return;
                    }

                    //チェック
                    if (SSCommon.TryParseString(this.gdTerList.GetCellImage(row, 0).Tag) != SSCommon.TryParseString(SSCommon.g_ImgOn.Tag))
                    {
                        // 引数rowの一覧行をチェックし、それ以外の行はチェックを外す
                        for (int i = this.gdTerList.Rows.Fixed; i < this.gdTerList.Rows.Count; i++)
                        {
                            //チェックを外す
                            this.gdTerList.SetCellImage(i, 0, SSCommon.g_ImgOff);
                            // 引数rowの一覧行をチェック onをセット
                            if (i == row)
                            {
                                //チェックを付ける
                                this.gdTerList.SetCellImage(i, 0, SSCommon.g_ImgOn);
                            }
                        }
                    }
                }
            }
            catch (Exception err)
            {
                SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, err);
            }
        }

        /// <summary>
        /// grideventhandlerです。
        /// </summary>
        /// <param name="sender">イベントが発生したコントロール</param>
        /// <param name="e">発生したイベント</param>
        private void gdSettingList_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                // セル以外は何もしない
                HitTestInfo hti = this.gdSettingList.HitTest(e.X, e.Y);
                // A click outside any cell gives -1 for the row or column, and nothing happens.
                if (hti.Column == -1 || hti.Row == -1)
                    return;

                // ヘッダ以外は何もしない
                if (hti.Row >= this.gdSettingList.Rows.Fixed)
                    return;

                // Ver3.22.00～ IPv6対応 transmissionの時は処理を抜ける
                if (SupportTool.ConfigFiles.MainDataList.SystemData.Transmission.Equals("IPv6"))
                {
                    // When SystemData.Transmission equals "IPv6", header clicks never sort.
                    return;
                }

                // Only a left click is handled. Other buttons match no case and do nothing.
                switch (e.Button)
                {
                    case MouseButtons.Left:
                        // 左クリックされた場合    ・ｿｰﾄ Up
                        int c = hti.Column;

                        // Only the column 6 header sorts. Rows are ordered by column 9, and the
                        // arrow is drawn on column 6.
                        if (c == 6)
                        {
                            // Each click flips the order. For example, Descending sorts ascending
                            // by column 9, shows the arrow on column 6 and stores Ascending, so
                            // the next click sorts descending.
                            switch (m_SortFlag)
                            {
                                case SortFlags.Descending:          // 降順
                                    // 昇順でソート
                                    gdSettingList.Sort(SortFlags.Ascending, 9);
                                    // ShowSortAt only draws the arrow. The rows have already been
                                    // reordered by the Sort call above it.
                                    gdSettingList.ShowSortAt(SortFlags.Ascending, 6);
                                    m_SortFlag = SortFlags.Ascending;
                                    break;
                                case SortFlags.Ascending:           // 昇順
                                    // 降順でソート
                                    gdSettingList.Sort(SortFlags.Descending, 9);
                                    gdSettingList.ShowSortAt(SortFlags.Descending, 6);
                                    m_SortFlag = SortFlags.Descending;
                                    break;
                                // If m_SortFlag is neither Ascending nor Descending, the click
                                // does nothing, so the flag must start as one of these two.
                                default:
                                    break;
                            }
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

    }
}
