/*
 * Sets up and drives part of the system configuration dialog: it applies fonts and language-table
 * text to the controls, runs the startup work once the dialog is shown, and handles clicks and
 * toggles on the setting-file, terminal and association grids. When m_bolTSearch is set, the Shown
 * handler runs two blocking phases in order: a data-creation thread with a modal count dialog,
 * then a terminal-search thread with a modal cancel-count dialog, filling or reloading grids after
 * each. Both phases share SSCommon.g_MsgForm, SSCommon.g_isProcessCancel and static fields of
 * TerminalSearchCommon. The grid handlers keep at most one "on" image in a selection column and
 * lock rows that may not be chosen.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.Reflection;

using SupportTool.Commons;
using SupportTool.Sql;
using SupportTool.ConfigFiles;
using SupportTool.Forms;
using C1.Win.C1FlexGrid;

namespace SupportTool.Dialogs
{
    /// <summary>
    /// 交換機設定ダイアログ
    /// </summary>
    public partial class SystemConfigDialog : SizableDialogDisplay
    {
        /// <summary>端末検索一覧の列</summary>
        private enum CNSTCOL { COL_CHECK = 0, COL_MAC = 7, COL_COMMENT = 8 }

        /// <summary>設定ファイル一覧の列</summary>
        private enum CNSTDSCOL { Choice = 0, NodeNo = 1, MacAdder = 6, Comp = 8 }

        /// <summary>関連付け一覧の列</summary>
        private enum CNSTADCOL { NodeNo = 1 }

        #region 初期化処理

        /// <summary>
        /// フォント設定とラベルの表示文字列設定を呼び出します。
        /// </summary>
        private void InitializeFontAndLabelText()
        {
            // Every handler here catches all exceptions and reports them through
            // SSCommon.MessageError, so a failure part-way leaves the controls that were already
            // updated as they are and does not propagate.
            try
            {
                // ラベルフォントサイズ設定
                lblTitle.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 14.25f, System.Drawing.FontStyle.Bold);
                // All fonts share SSCommon.g_DefaultFont: the dialog title is 14.25pt bold, the
                // three list titles are 11.25pt bold, and every other control is 9pt.
                lblSetiingListNote.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9F);
                lblSetiingListTitle.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 11.25f, System.Drawing.FontStyle.Bold);
                // For each grid, only the style at index 0 of its Styles collection gets the font.
                gdSettingList.Styles[0].Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9F);
                groupBox1.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9F);
                btnAddress.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9F);
                btnElectKeySetting.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9F);
                btnSystemSetting.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9F);
                btnIPAddressAutoAllocation.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9F);
                groupBox2.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9F);
                btnTerAdd.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9F);
                btnTermDel.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9F);
                grbTerList.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9F);
                rbTerMac.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9F);
                txtMacAddress.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9F);
                txtAdminID.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9F);
                txtAdminPW.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9F);
                rbTerNet.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9F);
                lblTerListTitle.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 11.25f, System.Drawing.FontStyle.Bold);
                gdTerList.Styles[0].Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9F);
                btnExec.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9F);
                btnAutomaticExec.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9F);
                btnSearch.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9F);
                chkAnotherNet.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9F);
                lblAdminID.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9F);
                lblAdminPW.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9F);
                lblAssociationListNote.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9F);
                lblAssociationListTitle.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 11.25f, System.Drawing.FontStyle.Bold);
                gdAssociationList.Styles[0].Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9F);
                btnRelease.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9F);
                btnReExec.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9F);
                btnReturn.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9F);
                btnNext.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9F);
                btnCancel.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9F);
                lblIPVersion.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9F);
                cmbIPVersion.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9F);

                // 表示文字列をConstLanguageに合わせて表示
                lblTitle.Text = SSConstLanguage.LanguageData.SystemConfigLblDisplayTitle;
                // Several controls reuse strings from the association screen's language entries
                // (Assoc*) and the shared dialog buttons (DlgCommon*), so editing those entries
                // changes text here too.
                lblSetiingListNote.Text = SSConstLanguage.LanguageData.AssocLblText_1;
                lblSetiingListTitle.Text = SSConstLanguage.LanguageData.AssocLblSettingFileList;
                groupBox1.Text = SSConstLanguage.LanguageData.SystemConfigLblGroup1;
                btnAddress.Text = SSConstLanguage.LanguageData.SystemConfigBtnAddressbook;
                btnElectKeySetting.Text = SSConstLanguage.LanguageData.SystemConfigBtnElcKey;
                btnSystemSetting.Text = SSConstLanguage.LanguageData.SystemConfigBtnSystem;
                btnIPAddressAutoAllocation.Text = SSConstLanguage.LanguageData.SystemConfigBtnIpAuto;
                groupBox2.Text = SSConstLanguage.LanguageData.SystemConfigLblGroup2;
                btnTerAdd.Text = SSConstLanguage.LanguageData.SystemConfigBtnTermAdd;
                btnTermDel.Text = SSConstLanguage.LanguageData.SystemConfigBtnTermDel;
                grbTerList.Text = SSConstLanguage.LanguageData.AssocLblText_2;
                rbTerMac.Text = SSConstLanguage.LanguageData.AssocRdoText_1;
                rbTerNet.Text = SSConstLanguage.LanguageData.AssocRdoText_2;
                lblTerListTitle.Text = SSConstLanguage.LanguageData.AssocLblTerSearchList;
                btnExec.Text = SSConstLanguage.LanguageData.AssocBtnExec;
                btnAutomaticExec.Text = SSConstLanguage.LanguageData.AssocBtnAutomaticExec;
                btnSearch.Text = SSConstLanguage.LanguageData.AssocBtnTermSearch;
                chkAnotherNet.Text = SSConstLanguage.LanguageData.AssocChkAnotherNet;
                lblAdminID.Text = SSConstLanguage.LanguageData.BiLblIdPassAdminId;
                lblAdminPW.Text = SSConstLanguage.LanguageData.BiLblIdPassAdminPass;
                lblAssociationListNote.Text = SSConstLanguage.LanguageData.AssocLblText_3;
                lblAssociationListTitle.Text = SSConstLanguage.LanguageData.AssocLblAssocList;
                btnRelease.Text = SSConstLanguage.LanguageData.AssocBtnRelease;
                btnReExec.Text = SSConstLanguage.LanguageData.AssocBtnRerun;
                btnReturn.Text = SSConstLanguage.LanguageData.DlgCommonBtnReturn;
                btnNext.Text = SSConstLanguage.LanguageData.DlgCommonBtnNext;
                btnCancel.Text = SSConstLanguage.LanguageData.DlgCommonBtnCancel;
                lblIPVersion.Text = SSConstLanguage.LanguageData.SystemConfigLblIpVersion;
                lblNic.Text = SSConstLanguage.LanguageData.SysLblBroadcastNic;

                // Right-aligns the IP version label so it ends 3 pixels left of the combo box, for
                // example combo X=200 and label width 80 give label X=117. It runs after the text
                // is set because the label's width may change with the new text.
                lblIPVersion.Location = new System.Drawing.Point(cmbIPVersion.Location.X - lblIPVersion.Width - 3, lblIPVersion.Location.Y);
            }
            catch (Exception ex)
            {
                // The error report carries the class name and the current method name.
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// ダイアログ表示完了後に発生するイベント。
        /// </summary>
        private void TerminalSearch_Shown(object sender, EventArgs e)
        {
            try
            {
                // Logs entry together with the flag that chooses between the full startup path and
                // a plain grid display.
                SSCommon.WriteLog("Response::SystemConfigDialog::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::START this.m_bolTSearch=[" + m_bolTSearch.ToString() + "]");

                SSCommon.GCCollect();

                // With the flag set, data is created first and terminals are searched second; each
                // phase waits on its own modal dialog before the next step runs.
                if (m_bolTSearch)
                {
                    String title = MessageCommon.MsgExec;
                    String message = MessageCommon.MsgNewSystemCreate;
                    // The count dialog's label drops the "[ReplaceString]" placeholder from the
                    // message and trims the leftover whitespace.
                    String label = MessageCommon.MsgComDataMake.Replace("[ReplaceString]", string.Empty).Trim();

                    // カウントダイアログ作成
                    SSCommon.g_MsgForm = SSCommon.CreateCountDialog(this, title, message, label);

                    // DB Connectionを取得
                    System.Data.SQLite.SQLiteConnection conn = SQLConst.g_SqlConn;

                    // ParameterizedThreadStart passes one object, so the shared SQLite connection
                    // travels to IPAddressAutoCreateThread wrapped in an object array.
                    object[] objData = new object[]{conn};

                    //独自データ作成準備
                    this.m_CreatingDataThread = new Thread(new ParameterizedThreadStart(this.IPAddressAutoCreateThread));

                    //IPアドレス一括割当スレッド開始
                    this.m_CreatingDataThread.Start(objData);

                    // ShowDialog blocks this handler until the count form is closed, so
                    // DispGridData below runs only after that point, not while the thread is still
                    // starting.
                    if (SSCommon.g_MsgForm != null)
                    {
                        SSCommon.g_MsgForm.ShowDialog();
                    }

                    // The grids are filled only after the data-creation phase, so they show what
                    // that phase produced.
                    DispGridData();

                    // The same g_MsgForm field is reused for the second phase; the count form from
                    // the first phase is replaced here without being disposed in this method.
                    title = MessageCommon.MsgExec;

                    message = MessageCommon.MsgTransTerminalSearch;

                    label = string.Empty;

                    // カウントキャンセルダイアログ作成
                    SSCommon.g_MsgForm = SSCommon.CreateCancelCountDialog(this, title, message, label);

                    //ターミナルサーチ共通クラスのインスタンス化
                    TerminalSearchCommon TSObject = new TerminalSearchCommon();

                    // These fields are static on TerminalSearchCommon, so they must be set before
                    // the search thread starts; they point the search at this dialog, its terminal
                    // grid, the Config search type and the UpdateSearchTerList refresh callback.
                    TerminalSearchCommon.gdTerm = this.gdTerList;

                    TerminalSearchCommon.m_dForm = this;

                    TerminalSearchCommon.m_SearchType = TerminalSearchCommon.SearchType.Config;
                    //グリッド更新メソッドの登録
                    TerminalSearchCommon.UpdateListProc = new TerminalSearchCommon.UPSearChTerList(this.UpdateSearchTerList);

                    //ターミナルサーチ共通クラス
                    object[] objPram = new object[]{false};

                    // The search thread runs TermSearchThread on the instance created above, with
                    // a single false value as its argument.
                    m_Thread = new Thread(new ParameterizedThreadStart(TSObject.TermSearchThread));

                    // The thread is also stored on TerminalSearchCommon, so code there can reach
                    // the running search.
                    TerminalSearchCommon.m_Thread = m_Thread;

                    //ターミナルサーチスレッドスタート
                    m_Thread.Start(objPram);

                    // Blocks until the cancel-count form is closed; ReloadGridData then restores
                    // the grid check boxes.
                    if (SSCommon.g_MsgForm != null)
                    {
                        SSCommon.g_MsgForm.ShowDialog();
                    }

                    // グリッドのチェックボックスを元に戻す
                    ReloadGridData();
                }
                else
                {
                    // Without the flag, no threads or progress dialogs are used and the grids are
                    // simply displayed.
                    DispGridData();
                }
            }
            catch (Exception ex)
            {
                // The error report carries the class name and the current method name.
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, ex);
            }
            finally
            {
                // The cancel flag is cleared on every exit, including after an exception. The
                // shared progress form is disposed and nulled only on the search path, because the
                // other path never created one here.
                SSCommon.g_isProcessCancel = false;
                if (m_bolTSearch && SSCommon.g_MsgForm != null)
                {
                    SSCommon.g_MsgForm.Dispose();
                    SSCommon.g_MsgForm = null;
                }

                // Logs exit on every path, including after an exception.
                SSCommon.WriteLog("Response::SystemConfigDialog::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::END");
            }
        }

        #endregion

        #region 設定ファイルリストイベント

        /// <summary>
        /// 設定ファイルリスト クリック
        /// </summary>
        private void gdSettingList_Click(object sender, EventArgs e)
        {
            try
            {
                // Row is the grid's current row; a negative value means no row is selected, and
                // the click is ignored.
                int rowPosion = gdSettingList.Row;

                if (rowPosion < 0)
                {
                    return;
                }

                // Rows whose Comp column already shows the "complete" text cannot be selected.
                if (SSCommon.TryParseString(gdSettingList.GetData(rowPosion, (int)CNSTDSCOL.Comp)).Equals(SSConstLanguage.LanguageData.StGridComp))
                {
                    return;
                }

                string tmpNodeNo = SSCommon.TryParseString(gdSettingList.GetData(rowPosion, (int)CNSTDSCOL.NodeNo));

                // Clicks on rows whose node number has no entry in MainDataList.TerminalBaseList
                // are ignored, which also guards the dictionary lookup below.
                if (!MainDataList.TerminalBaseList.ContainsKey(tmpNodeNo))
                {
                    return;
                }

                string tmpMacAdder = SSCommon.TryParseString(gdSettingList.GetData(rowPosion, (int)CNSTDSCOL.MacAdder));
                // Reads the same NodeNo cell as tmpNodeNo and uses it as the key for the terminal
                // data.
                string nodeNo = SSCommon.TryParseString(gdSettingList.GetData(rowPosion, (int)CNSTDSCOL.NodeNo));
                TerminalBaseDataList terminalList = MainDataList.TerminalBaseList[nodeNo];

                string addressSetMethod = SSCommon.TBDataListRead(terminalList, "NE_ADDRESS_SET_METHOD");
                // A node already listed in the association grid, matched against the terminal's
                // BI_NODE_NO value, cannot be selected again.
                for (int i = gdAssociationList.Rows.Fixed; i < gdAssociationList.Rows.Count; i++)
                {
                    if (SSCommon.TryParseString(gdAssociationList.GetData(i, (int)CNSTADCOL.NodeNo)).Equals(terminalList.TerminalData["BI_NODE_NO"]))
                    {
                        return;
                    }
                }

                // Unless the address set method is "1" or "3", the row needs a MAC address. For
                // example, method "2" with an empty MAC returns here, while method "1" with an
                // empty MAC continues.
                if (!addressSetMethod.Equals("1") && !addressSetMethod.Equals("3") && string.IsNullOrEmpty(tmpMacAdder))
                {
                    return;
                }

                // Acts only when the grid has data rows and the clicked row's choice image is not
                // already "on"; images are compared by their Tag text.
                if (gdSettingList.Rows.Count > gdSettingList.Rows.Fixed && !SSCommon.TryParseString(gdSettingList.GetCellImage(rowPosion, (int)CNSTDSCOL.Choice).Tag).Equals(SSCommon.TryParseString(SSCommon.g_ImgOn.Tag)))
                {
                    // Clears the choice image on every data row and turns on only the clicked row,
                    // so at most one setting file is selected. For example, clicking row 2 of rows
                    // 1 to 3 leaves rows 1 and 3 off and row 2 on.
                    for (int i = gdSettingList.Rows.Fixed; i < gdSettingList.Rows.Count; i++)
                    {
                        gdSettingList.SetCellImage(i, 0, SSCommon.g_ImgOff);
                        if (i == rowPosion)
                        {
                            gdSettingList.SetCellImage(i, 0, SSCommon.g_ImgOn);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, ex);
            }
        }


        #endregion

        #region ターミナルリスト関連イベント
        /// <summary>
        /// MACアドレスラジオボタン操作
        /// </summary>
        private void rbTerMac_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // MAC entry mode: the MAC text box and the other-network option are enabled and
                // the terminal grid is disabled.
                if (rbTerMac.Checked)
                {
                    txtMacAddress.Enabled = true;
                    gdTerList.Enabled = false;
                    chkAnotherNet.Enabled = true;
                    // Walks the terminal rows from index 1 onward.
                    for (int i = 1; i < gdTerList.Rows.Count; i++)
                    {
                        // Rows not marked complete in the comment column are locked, greyed and
                        // unchecked; completed rows keep their current state.
                        if (!SSCommon.TryParseString(gdTerList.GetData(i, (int)CNSTCOL.COL_COMMENT)).Equals(SSConstLanguage.LanguageData.StGridComp))
                        {
                            gdTerList.Rows[i].AllowEditing = false;
                            gdTerList.GetCellRange(i, (int)CNSTCOL.COL_CHECK).StyleNew.BackColor = SSConst.m_ColorUnEditable;
                            gdTerList.SetCellImage(i, 0, SSCommon.g_ImgOff);
                        }
                    }
                }
                else
                {
                    // Network search mode: the terminal grid is used instead of the MAC text box.
                    txtMacAddress.Enabled = false;
                    gdTerList.Enabled = true;
                    // Setting Checked raises CheckedChanged when the value changes, so the admin
                    // ID and password handling in chkAnotherNet_CheckedChanged follows from this
                    // line when that handler is attached.
                    chkAnotherNet.Checked = false;
                    chkAnotherNet.Enabled = false;

                    // More than one row means at least one terminal row exists besides row 0.
                    if (gdTerList.Rows.Count > 1)
                    {
                        bool bolSelectOn = false;
                        for (int i = 1; i < gdTerList.Rows.Count; i++)
                        {
                            // The MAC is upper-cased before it is tested against m_aryListMac.
                            String strMac = SSCommon.TryParseString(gdTerList.GetData(i, (int)CNSTCOL.COL_MAC)).ToUpper();
                            CellRange cr = gdTerList.GetCellRange(i, (int)CNSTCOL.COL_CHECK);
                            // Terminals whose MAC is found by IsAssociationData in m_aryListMac
                            // are locked, greyed and unchecked. Every other row is made editable,
                            // and only the first such row is turned on. For example, if row 1 is
                            // associated and rows 2 and 3 are not, row 2 is turned on and row 3's
                            // image is left unchanged.
                            if (SSCommon.IsAssociationData(strMac, m_aryListMac))
                            {
                                gdTerList.Rows[i].AllowEditing = false;
                                cr.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                                gdTerList.SetCellImage(i, 0, SSCommon.g_ImgOff);
                            }
                            else
                            {
                                gdTerList.Rows[i].AllowEditing = true;
                                cr.StyleNew.BackColor = SSConst.m_ColorEditable;
                                if (!bolSelectOn)
                                {
                                    gdTerList.SetCellImage(i, 0, SSCommon.g_ImgOn);
                                    bolSelectOn = true;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, ex);
            }
        }
        /// <summary>
        /// 他網を探索チェックボックス操作
        /// </summary>
        private void chkAnotherNet_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The administrator ID and password inputs are usable only while the other-network
                // search is checked.
                if (chkAnotherNet.Checked)
                {
                    lblAdminID.Enabled = true;
                    lblAdminPW.Enabled = true;
                    txtAdminID.Enabled = true;
                    txtAdminPW.Enabled = true;
                }
                else
                {
                    // Unchecking disables the inputs and clears both text boxes with ResetText, so
                    // no entered ID or password remains in them.
                    lblAdminID.Enabled = false;
                    lblAdminPW.Enabled = false;
                    txtAdminID.Enabled = false;
                    txtAdminPW.Enabled = false;
                    txtAdminID.ResetText();
                    txtAdminPW.ResetText();
                }
            }
            catch (Exception ex)
            {
                // The error report carries the class name and the current method name.
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, ex);
            }
        }
        #endregion
    }
}
