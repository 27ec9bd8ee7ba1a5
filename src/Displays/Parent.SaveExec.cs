/*
 * Saves the edits of the open MDI child forms inside one SQLite transaction held in the shared
 * SQLConst.g_Sqltrans. IsSaveExec disables the save button and starts a progress dialog on another
 * thread. It then walks MdiChildren and routes each form, by its exact runtime type, either to
 * that form's own check-and-save calls or to BaseGridCommonFileSave, which validates the grid rows
 * and clears g_EditFlag. After the loop it commits and, if the last result was success, redraws
 * the child for the selected main panel. Its finally block disposes the transaction, ends the
 * progress dialog and re-enables the save button whether the method returns early, finishes or
 * throws. g_EditFlag gates the whole save, and the successful branches clear it.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Reflection;

using SupportTool.Forms;
using SupportTool.Displays;
using SupportTool.Commons;
using SupportTool.ConfigFiles;
using SupportTool.Controls;
using SupportTool.Sql;
using System.Media;
using System.Data.SQLite;
using C1.Win.C1FlexGrid;
using System.Linq;
using System.Diagnostics;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using Renci.SshNet.Messages;
using Renci.SshNet.Common;
using Renci.SshNet;
using static SupportTool.Commons.SSCommon;
using static SupportTool.Commons.SSConst;
using static SupportTool.Commons.MessageCommon;
using static SupportTool.ConfigFiles.MainDataList;
using static SupportTool.Displays.Parent;
using static SupportTool.Sql.SQLCommon;

namespace SupportTool.Displays
{
    public partial class Parent : ParentDisplay
    {
        #region 【保存処理】

        /// <summary>
        /// 端末情報リストファイル保存処理
        /// </summary>
        /// <param name="SqlConn"></param>
        /// <returns></returns>
        public bool IsSaveExec(SQLiteConnection SqlConn)
        {
            //-----------------------------------------------------------
            // 変数宣言
            //-----------------------------------------------------------
            bool blRet = false;                       // 呼出し結果
            // Holds the warning text filled in by a form's check or save call; in the ListSetting
            // branch it is later reused for the progress text.
            string msg = string.Empty;                // メッセージ変数
            string[] devKeys = null;
            string strNode = string.Empty;
            string key = string.Empty;
            TerminalDataList curRecord = null;            // Key=端末番号：値=端末情報リスト （表示中の情報）
            TerminalBaseDataList curBase = null;          // Key=端末番号：値=基本ファイル
            string strSelNode = string.Empty;

            int count = 0;
            // Declared outside the try so the finally block can call EndUpdate on it; it is
            // assigned only in the ListSetting branch and stays null on every other path.
            SystemConfigGrid grid = null;

            // Every return inside this try, including the early ones, still runs the finally
            // block, so the save button is enabled again and the progress dialog ends.
            try
            {
                //-------------------------------------------------------
                // 保存ボタン無効化
                //-------------------------------------------------------
                this.SetSaveEnable(false);

                //-----------------------------------------------------------
                // 変更していない場合は処理を抜ける
                //-----------------------------------------------------------
                if (g_EditFlag == false)
                {
                    // With nothing edited, the method returns false before any transaction or
                    // progress dialog exists; the finally block still invokes ThreadDialogEnd and
                    // SetSaveEnable(true).
                    MessageComplete(MsgEditNoSave);
                    return blRet;
                }

                // The START and END log lines bracket a full save; an early return or an exception
                // leaves only START in the log.
                WriteLog("Debug::Parent::" + MethodBase.GetCurrentMethod().Name + "::START");

                //-----------------------------------------------------------
                // アニメーションの前面化
                //-----------------------------------------------------------
                //保存アニメーション処理
                CreateMessageCntThread(new object[] { this, MsgExec, MsgSaving, string.Empty });

                //入力チェック
                msg = string.Empty;
                // These resets repeat the declared initial values; msg must be empty before the
                // loop because each form's check call appends to or replaces it by reference.
                devKeys = null;
                count = 0;
                key = string.Empty;

                // The transaction is static and shared, so one that is already open is reused
                // rather than nested; the Commit and TransDispose below then act on that shared
                // transaction.
                if (SQLConst.g_Sqltrans == null)
                {
                    SQLConst.g_Sqltrans = SQLCommon.BeginTransaction(SqlConn);
                }

                strSelNode = SysConfTreeMenu.SelectedNode.Name;

                // Every open child is visited and blRet is overwritten on each pass. A failing
                // form does not stop the loop, and the value left after the last form decides the
                // panel refresh after the commit.
                foreach (Form chrForm in MdiChildren)
                {
                    // Matching uses exact runtime type equality, not "is", so a form derived from
                    // one of these types falls through to the single-terminal else branch at the
                    // end.
                    if (chrForm.GetType().Equals(typeof(ListAddressCreate)))
                    {
                        //アドレス帳登録
                        blRet = ((ListAddressCreate)chrForm).CheckAddressBook(SqlConn, ref msg);
                        // The address book is written only after CheckAddressBook passes.
                        // SaveAddressBook's result is not checked, so blRet stays true from the
                        // check.
                        if (blRet == true)
                        {
                            ((ListAddressCreate)chrForm).SaveAddressBook(SqlConn);
                            // Clearing the flag here means a later grid form in the same loop that
                            // has no changed rows is reported by BaseGridCommonFileSave as having
                            // nothing to save.
                            g_EditFlag = false;
                        }
                        else
                        {
                            // The progress dialog started by CreateMessageCntThread is ended on
                            // the UI thread through Invoke before the warning is shown. Every
                            // failure branch below follows the same end-then-warn pattern.
                            this.Invoke(new ThreadDialogEndDelegate(ThreadDialogEnd), new object[] { g_MsgFormThread });
                            MessageWarning(msg);
                        }
                    }
                    else if (chrForm.GetType().Equals(typeof(ListNetworkCameraAddressCreate)))
                    {
                        //ネットワークカメラアドレス登録
                        blRet = ((ListNetworkCameraAddressCreate)chrForm).IsSaveCameraAddress(SqlConn, ref msg);
                        if (blRet == true)
                        {
                            g_EditFlag = false;
                        }
                        else
                        {
                            this.Invoke(new ThreadDialogEndDelegate(ThreadDialogEnd), new object[] { g_MsgFormThread });
                            MessageWarning(msg);
                        }
                    }
                    else if (chrForm.GetType().Equals(typeof(ListRegisteredNetworkCamera)))
                    {
                        //登録済みネットワークカメラ登録
                        blRet = ((ListRegisteredNetworkCamera)chrForm).IsSaveNetworkCamera(SqlConn, ref msg, false);
                        if (blRet == true)
                        {
                            g_EditFlag = false;
                        }
                        else
                        {
                            this.Invoke(new ThreadDialogEndDelegate(ThreadDialogEnd), new object[] { g_MsgFormThread });
                            MessageWarning(msg);
                        }
                    }
                    else if (chrForm.GetType().Equals(typeof(ListUserSound)))
                    {
                        //ユーザ音処理
                        blRet = ((ListUserSound)chrForm).IsSaveSound(SqlConn, ref msg);
                        if (blRet == true)
                        {
                            g_EditFlag = false;
                        }
                        else
                        {
                            this.Invoke(new ThreadDialogEndDelegate(ThreadDialogEnd), new object[] { g_MsgFormThread });
                            MessageWarning(msg);
                        }
                    }
                    else if (chrForm.GetType().Equals(typeof(ListCallToneRegist)))
                    {
                        //呼出音登録の保存

                        blRet = BaseGridCommonFileSave(SqlConn, chrForm);
                    }
                    else if (chrForm.GetType().Equals(typeof(ListAllPaging)))
                    {
                        //全館ページング保存処理

                        blRet = ((ListAllPaging)chrForm).IsSaveAllPaging(SqlConn, ref msg);
                        if (blRet == true)
                        {
                            g_EditFlag = false;
                        }
                        else
                        {
                            this.Invoke(new ThreadDialogEndDelegate(ThreadDialogEnd), new object[] { g_MsgFormThread });
                            MessageWarning(msg);
                        }
                    }
                    else if (chrForm.GetType().Equals(typeof(ListElectricKeySetting)))
                    {
                        //電気錠設定の保存処理
                        blRet = ((ListElectricKeySetting)chrForm).IsSaveUnlock(SqlConn, ref msg);
                        if (blRet == true)
                        {
                            g_EditFlag = false;
                        }
                        else
                        {
                            this.Invoke(new ThreadDialogEndDelegate(ThreadDialogEnd), new object[] { g_MsgFormThread });
                            MessageWarning(msg);
                        }
                    }
                    else if (chrForm.GetType().Equals(typeof(ListNwCameraEvent)))
                    {
                        //ネットワークカメライベントの保存処理
                        blRet = ((ListNwCameraEvent)chrForm).IsSaveNwCameraEvent(SqlConn, ref msg);
                        if (blRet == true)
                        {
                            g_EditFlag = false;
                        }
                        else
                        {
                            this.Invoke(new ThreadDialogEndDelegate(ThreadDialogEnd), new object[] { g_MsgFormThread });
                            MessageWarning(msg);
                        }
                    }
                    else if (chrForm.GetType() == typeof(ListMonitoring))
                    {
                        //保存
                        blRet = BaseGridCommonFileSave(SqlConn, chrForm);
                    }
                    else if (chrForm.GetType() == typeof(ListRecordingSetting))
                    {
                        //保存
                        blRet = ((ListRecordingSetting)chrForm).IsCheckSched(ref msg);
                        // The schedule check comes first. Only when it passes are the grid rows
                        // saved and then the schedule itself, so SchedSave never runs on rows that
                        // failed validation.
                        if (blRet == true)
                        {
                            // When BaseGridCommonFileSave fails it has already ended the dialog
                            // and shown its own warning, which is why no else branch follows here.
                            blRet = BaseGridCommonFileSave(SqlConn, chrForm);
                            if (blRet == true)
                            {
                                ((ListRecordingSetting)chrForm).SchedSave(SqlConn);
                                // This clear comes after BaseGridCommonFileSave has already
                                // cleared the flag on success.
                                g_EditFlag = false;
                            }
                        }
                        else
                        {
                            this.Invoke(new ThreadDialogEndDelegate(ThreadDialogEnd), new object[] { g_MsgFormThread });
                            MessageWarning(msg);
                        }
                    }
                    else if (chrForm.GetType() == typeof(ListChimeSetting))
                    {
                        //保存 
                        blRet = ((ListChimeSetting)chrForm).IsSaveChime(SqlConn, ref msg);
                        if (blRet == true)
                        {
                            g_EditFlag = false;
                            blRet = true;
                        }
                        else
                        {
                            this.Invoke(new ThreadDialogEndDelegate(ThreadDialogEnd), new object[] { g_MsgFormThread });
                            MessageWarning(msg);
                        }
                    }
                    else if (chrForm.GetType() == typeof(ListDoorphoneContactGroup))
                    {
                        // 子機インターフォン選択関連の保存 
                        blRet = ((ListDoorphoneContactGroup)chrForm).IsConsistency(ref msg);
                        // When the consistency check passes, BaseGridCommonFileSave both saves the
                        // rows and clears g_EditFlag, so this branch does not clear the flag
                        // itself.
                        if (blRet == true)
                        {
                            blRet = BaseGridCommonFileSave(SqlConn, chrForm);
                        }
                        else
                        {
                            this.Invoke(new ThreadDialogEndDelegate(ThreadDialogEnd), new object[] { g_MsgFormThread });
                            MessageWarning(msg);
                        }
                    }
                    else if (chrForm.GetType().Equals(typeof(ListGroupCreate)))
                    {
                        //グループ作成
                        blRet = ((ListGroupCreate)chrForm).IsSaveGroupCreate(SqlConn, ref msg);
                        // The three steps run in order and stop at the first false result. msg
                        // then holds the text of the step that failed, and the single check below
                        // shows it.
                        if (blRet == true)
                        {
                            blRet = ((ListGroupCreate)chrForm).IsConsistency(ref msg);
                            if (blRet == true)
                            {
                                blRet = ((ListGroupCreate)chrForm).IsSaveGroup(SqlConn, ref msg);
                                if (blRet == true)
                                {
                                    g_EditFlag = false;
                                }
                            }
                        }
                        // This one check covers a failure in any of the three steps above; when
                        // all three pass the flag has already been cleared.
                        if (blRet == false)
                        {
                            this.Invoke(new ThreadDialogEndDelegate(ThreadDialogEnd), new object[] { g_MsgFormThread });
                            MessageWarning(msg);
                        }
                    }
                    else if (chrForm.GetType() == typeof(ListContactOutput))
                    {
                        //保存
                        blRet = ((ListContactOutput)chrForm).IsCheckSched(ref msg);
                        // Same sequence as the recording-setting branch: schedule check, grid row
                        // save, then SchedSave on success.
                        if (blRet == true)
                        {
                            blRet = BaseGridCommonFileSave(SqlConn, chrForm);
                            if (blRet == true)
                            {
                                ((ListContactOutput)chrForm).SchedSave(SqlConn);
                                g_EditFlag = false;
                            }
                        }
                        else
                        {
                            this.Invoke(new ThreadDialogEndDelegate(ThreadDialogEnd), new object[] { g_MsgFormThread });
                            MessageWarning(msg);
                        }
                    }
                    else if (chrForm.GetType() == typeof(ListCallSend))
                    {
                        //保存
                        blRet = ((ListCallSend)chrForm).IsCheckSched(SqlConn, ref msg);
                        // Unlike the other schedule checks, this one also takes the connection. On
                        // success SchedSaveAndRefreshparam both writes and refreshes after the
                        // grid rows are saved.
                        if (blRet == true)
                        {
                            blRet = BaseGridCommonFileSave(SqlConn, chrForm);
                            if (blRet == true)
                            {
                                ((ListCallSend)chrForm).SchedSaveAndRefreshparam(SqlConn);
                                g_EditFlag = false;
                            }
                        }
                        else
                        {
                            this.Invoke(new ThreadDialogEndDelegate(ThreadDialogEnd), new object[] { g_MsgFormThread });
                            MessageWarning(msg);
                        }
                    }
                    else if (chrForm.GetType() == typeof(ListUnlockSetting))
                    {
                        //電気錠解除処理
                        blRet = ((ListUnlockSetting)chrForm).IsSaveUnlock(SqlConn, ref msg);
                        if (blRet == true)
                        {
                            g_EditFlag = false;
                        }
                        else
                        {
                            this.Invoke(new ThreadDialogEndDelegate(ThreadDialogEnd), new object[] { g_MsgFormThread });
                            MessageWarning(msg);
                        }
                    }
                    else if (chrForm.GetType() == typeof(ListSpeedDialBtn))
                    {
                        // 操作ボタン割り当て設定登録保存 
                        // 整合 
                        blRet = ((ListSpeedDialBtn)chrForm).IsConsistency(SqlConn, ref msg);
                        // The consistency check reads from the database through SqlConn before
                        // BaseGridCommonFileSave validates and saves the grid rows.
                        if (blRet == true)
                        {
                            blRet = BaseGridCommonFileSave(SqlConn, chrForm);
                        }
                        else
                        {
                            this.Invoke(new ThreadDialogEndDelegate(ThreadDialogEnd), new object[] { g_MsgFormThread });
                            MessageWarning(msg);
                        }
                    }
                    else if (chrForm.GetType() == typeof(ListScheduleTransfer))
                    {
                        //保存
                        blRet = ((ListScheduleTransfer)chrForm).IsSaveSched(SqlConn, ref msg);
                        // The schedule-transfer form saves through its own method here, while
                        // BaseGridCommonFileSave also treats this type specially when no rows
                        // changed.
                        if (blRet == true)
                        {
                            g_EditFlag = false;
                        }
                        else
                        {
                            this.Invoke(new ThreadDialogEndDelegate(ThreadDialogEnd), new object[] { g_MsgFormThread });
                            MessageWarning(msg);
                        }
                    }
                    else if (chrForm.GetType() == typeof(LocationRegistration))
                    {
                        //保存
                        blRet = ((LocationRegistration)chrForm).IsSaveLocation(SqlConn, ref msg);
                        if (blRet == true)
                        {
                            g_EditFlag = false;
                        }
                        else
                        {
                            this.Invoke(new ThreadDialogEndDelegate(ThreadDialogEnd), new object[] { g_MsgFormThread });
                            MessageWarning(msg);
                        }
                    }
                    else if (chrForm.GetType() == typeof(ListSIFSetting))
                    {
                        //簡易ｲﾝﾀｰﾌｫﾝ機能設定保存 
                        //整合
                        blRet = ((ListSIFSetting)chrForm).IsConsistency(SqlConn, ref msg);
                        // Same order as the speed-dial branch: a database-backed consistency
                        // check, then the common grid save, which clears g_EditFlag on success.
                        if (blRet == true)
                        {
                            blRet = BaseGridCommonFileSave(SqlConn, chrForm);
                        }
                        else
                        {
                            this.Invoke(new ThreadDialogEndDelegate(ThreadDialogEnd), new object[] { g_MsgFormThread });
                            MessageWarning(msg);
                        }
                    }
                    else if (chrForm.GetType() == typeof(SystemExtendSetting))
                    {
                        // The extended-system form saves itself in one call and reports failure
                        // through msg.
                        blRet = ((SystemExtendSetting)chrForm).IsSaveSystemExtend(SqlConn, ref msg);
                        if (blRet == true)
                        {
                            g_EditFlag = false;
                        }
                        else
                        {
                            this.Invoke(new ThreadDialogEndDelegate(ThreadDialogEnd), new object[] { g_MsgFormThread });
                            MessageWarning(msg);
                        }
                    }
                    else if ((chrForm.GetType().Equals(typeof(ListSetting))))
                    {
                        // 各種設定タブの登録ファイル保存 


                        string checkStr = string.Empty;
                        // enableCheck is filled by IsSaveTerminalList but not read afterwards in
                        // this method.
                        bool enableCheck = false;
                        // changeData is filled by IsSaveTerminalList; when it is non-empty, every
                        // terminal's primary SIP address settings are rewritten below.
                        Dictionary<string, string> changeData = new Dictionary<string, string>();

                        //各種設定タブの場合
                        blRet = this.IsSaveTerminalList(SqlConn, (ListSetting)chrForm, ref msg, ref checkStr, ref enableCheck, ref changeData);

                        // On failure the method returns before any commit, and the finally block
                        // disposes the transaction.
                        if (blRet == false)
                        {
                            this.Invoke(new ThreadDialogEndDelegate(ThreadDialogEnd), new object[] { g_MsgFormThread });
                            MessageWarning(msg);
                            return blRet;
                        }

                        // strNode is the first item that SubStringData yields from checkStr; the
                        // grid reload and row switching below are keyed on it.
                        strNode = GetArrayItem(SubStringData(checkStr), 0);

                        // The grid is looked up by the control name gdSysConf and cast straight
                        // away, because the certificate-column check on the next line needs it.
                        grid = (SystemConfigGrid)chrForm.Controls["gdSysConf"];

                        if (grid.Cols["FU_HTTPS_CA_CERTIFICATE_NAME"].Visible)
                        {
                            // 証明書の保存
                            blRet = IsSaveCertificate(grid, ref msg);
                            if (blRet == false)
                            {
                                this.Invoke(new ThreadDialogEndDelegate(ThreadDialogEnd), new object[] { g_MsgFormThread });
                                MessageWarning(msg);
                            }
                            else
                            {
                                // The commit happens only when the certificates were saved; on
                                // failure the transaction is left for the finally block to
                                // dispose.
                                SQLCommon.Commit();
                            }
                            // When the certificate column is visible the method returns here with
                            // the certificate result, after committing the rows saved above when
                            // the certificates were saved, so the address rewrite, grid reload and
                            // panel refresh below are not reached.
                            return blRet;
                        }

                        if (changeData.Count > 0)
                        {
                            //表示データの読込み
                            devKeys = MainDataList.TerminalBaseList.Keys.ToArray();
                            // The two dictionaries are created once and cleared on each terminal,
                            // so a record holds valid address-book and ring-tone data only until
                            // the next iteration.
                            key = string.Empty;
                            Dictionary<string, List<string>> dataAddressBook = new Dictionary<string, List<string>>();
                            Dictionary<string, string> dataRingToneKind = new Dictionary<string, string>();

                            string deviceType = string.Empty;
                            string deviceTypeKeyName = string.Empty;

                            List<string> dbItemKeys = null;
                            string disp_work = string.Empty;

                            // Walks every terminal key taken from TerminalBaseList, whatever type
                            // it is. Terminals whose type key name is IX-MV are skipped before
                            // anything is read.
                            for (count = 0; count < devKeys.Length; count++)
                            {

                                //テキスト更新 
                                disp_work = ZeroFillFormat(count + 1, 4) + "/" + ZeroFillFormat(devKeys.Length, 4);
                                // The counter text is count + 1 and the total, each formatted with
                                // width 4 and joined by "/". For the first of 12 terminals the
                                // call gets (1, 4) and (12, 4), and the result replaces
                                // [ReplaceString] in MsgComDataWrite.
                                msg = MsgComDataWrite.Replace("[ReplaceString]", disp_work);
                                // The progress dialog belongs to another thread, so its text is
                                // changed through Invoke on this form.
                                this.Invoke(new CountDialogDelegate(CountFormChg), new object[] { msg });

                                // 基本情報から端末型番を取得する
                                curBase = MainDataList.TerminalBaseList[devKeys[count]];

                                // The device type comes from the base file and is used as a key
                                // into DeviceTypes; a type missing from that table throws
                                // KeyNotFoundException.
                                deviceType = TBDataListRead(curBase, "BI_DEVICE_TYPE");
                                deviceTypeKeyName = MainDataList.DeviceTypes[deviceType].KeyName;

                                if (deviceTypeKeyName == "IX-MV")
                                    continue;

                                dataAddressBook.Clear();
                                dataRingToneKind.Clear();

                                // A new record is made for each terminal, so settings read for one
                                // terminal cannot carry over to the next.
                                curRecord = new TerminalDataList();

                                SettingDataInit(ref curRecord);

                                // Only the NE_IPV4_PRIMARY_SIP_ADDR item group is read from the
                                // database, not the full record, before the address change is
                                // applied.
                                IsDBDataMinimumRead(SqlConn, devKeys[count], ref curRecord, "NE_IPV4_PRIMARY_SIP_ADDR", false, null);

                                // The key list is copied into a new List so that the Add calls
                                // below do not change the shared
                                // SQLConst.ListKey_IPV4_PRIMARY_SIP_ADDR list.
                                dbItemKeys = new List<string>(SQLConst.ListKey_IPV4_PRIMARY_SIP_ADDR);
                                // New IX interphones also get their address book and ring-tone
                                // kind read and added to the keys to write.
                                if (Device.IsNewIXInterphone(deviceTypeKeyName))
                                {
                                    DBAddressBookDataRead(SqlConn, devKeys[count], ref dataAddressBook);
                                    curRecord.AddressBook = dataAddressBook;

                                    DBRingToneKindDataRead(SqlConn, devKeys[count], ref dataRingToneKind);
                                    curRecord.RingToneKind = dataRingToneKind;

                                    dbItemKeys.Add("SI_ADDRESS_BOOK_VER3");
                                    dbItemKeys.Add("CA_RING_TONE_KIND");
                                }

                                // The settings file is written only when ChangeSipPrimaryIPAddress
                                // returns true, and it is limited to the item keys collected in
                                // dbItemKeys.
                                if (ChangeSipPrimaryIPAddress(SqlConn, devKeys[count], ref curRecord, changeData, deviceTypeKeyName))
                                    ReadWriteSettingFile(SqlConn, devKeys[count], curRecord, curBase, null, dbItemKeys, false);
                            }
                        }

                        // The flag is cleared after the address rewrite so that the grid reload
                        // below does not leave the screen marked as unsaved.
                        g_EditFlag = false; //未保存状態にならないようにする

                        // The grid is looked up again by name only if that control exists;
                        // otherwise the reference taken before the certificate check is kept.
                        if (chrForm.Controls["gdSysConf"] != null)
                        {
                            grid = (SystemConfigGrid)(chrForm.Controls["gdSysConf"]);
                        }

                        // The grid is reloaded from the database for strNode, and its result
                        // replaces blRet for the refresh after the commit.
                        blRet = grid.IsSetGridData(SqlConn, strNode);

                        // When the tree selection is the node-number item, every row is shown for
                        // strNode and the node-number column is selected. Any other selection
                        // hides rows and disables user-name registration.
                        if (this.SysConfTreeMenu.SelectedNode.Name.Equals("BI_NODE_NO"))
                        {
                            grid.SwitchRowVisible(true, strNode, this.SysConfTreeMenu.SelectedNode.Name);
                            // Rows.Fixed is the count of fixed header rows, which is also the
                            // index of the first data row, so the first data cell of that column
                            // is selected.
                            grid.Select(grid.Rows.Fixed, grid.Cols["BI_NODE_NO"].Index, true);
                        }
                        else
                        {
                            WriteLog("Debug::Parent::" + MethodBase.GetCurrentMethod().Name + "::grid.SwitchRowVisible strWriteNode:this.SysConfTreeMenu.SelectedNode.Name=[" + strNode + ":" + this.SysConfTreeMenu.SelectedNode.Name + "]");
                            grid.SwitchRowVisible(false, strNode, this.SysConfTreeMenu.SelectedNode.Name);

                            grid.UserNameRegistEnabled(false);

                            //選択セル
                            if (grid.Cols.Contains(this.SysConfTreeMenu.SelectedNode.Name))
                            {
                                grid.Select(grid.Rows.Fixed, grid.Cols[this.SysConfTreeMenu.SelectedNode.Name].Index, true);
                            }
                            else
                            {
                                grid.Select(grid.Rows.Fixed, grid.Cols["BI_NODE_NO"].Index, true);
                            }
                        }

                        if (g_SelPanel == MainPanel.IdPass)
                        {
                            // The selected terminal row number is stored before the caution list
                            // is rebuilt and restored afterwards, so the ID/password panel keeps
                            // its selection after the refresh.
                            string termNo = m_SelListPanel.GetTermRowsNo();
                            List<string> list = new List<string>();

                            m_SelListPanel.UpdateWarningMsg(ref list);

                            m_SelListPanel.m_BasePanel.SetCautionList(list);
                            m_SelListPanel.SetTermRowsNo(termNo);
                            m_SelListPanel.Refresh();
                        }
                    }
                    else
                    {
                        // 1行表示の場合
                        key = string.Empty;
                        strNode = string.Empty;
                        // The single-terminal screen save returns the written key through out.
                        // strNode is taken from that key even when the save fails, but it is only
                        // used on success.
                        blRet = IsSaveTerminalData(SqlConn, chrForm, out key);

                        strNode = GetArrayItem(SubStringData(key), 0);
                        if (blRet == true)
                        {
                            curBase = MainDataList.TerminalBaseList[g_TerminalNumber];
                            // The terminal list shown on screen is the record written to the
                            // settings file and schedule data for g_TerminalNumber.
                            curRecord = MainDataList.TerminalList;   //表示値

                            ReadWriteSettingFile(SqlConn, g_TerminalNumber, curRecord, curBase, null, false, null, null, false);

                            // Schedule data is written after the settings file, using the same
                            // record and the node taken from the save key.
                            WriteScheduleData(SqlConn, g_TerminalNumber, strNode, curRecord);

                            // 配置図画面に戻る 
                            SwitchMainPanel(MainPanel.NotList);
                            // The flag is cleared after the switch to the layout panel. chrForm is
                            // still used below to refresh its calendar, even though the layout
                            // screen is now displayed.
                            g_EditFlag = false;
                            blRet = true;


                            // ConfigTempの初期化 
                            curBase = MainDataList.TerminalBaseList[g_TerminalNumber];
                            // The record is rebuilt from the database, from all items, so that the
                            // calendar refresh below shows what was just saved rather than the
                            // edited values in memory.
                            curRecord = new TerminalDataList();

                            SettingDataInit(ref curRecord);
                            IsDBDataAllRead(SqlConn, g_TerminalNumber, ref curRecord, false, null);

                            if (chrForm.GetType().Equals(typeof(TerminalUtilSetting)))
                            {
                                // Each calendar form reads its own kind of schedule into the fresh
                                // record before redrawing it. The transfer-schedule form redraws
                                // from the record as read, with no extra schedule load.
                                IsScheduleDataReadContactOutput(g_TerminalNumber, ref curRecord);
                                ((TerminalUtilSetting)chrForm).UpdateCalendar(curRecord);
                                ((TerminalUtilSetting)chrForm).m_Output.cldIndividualSchedule.Invalidate();
                            }
                            else if (chrForm.GetType().Equals(typeof(CallSetting)))
                            {
                                IsScheduleDataReadCallSend(g_TerminalNumber, ref curRecord);
                                ((CallSetting)chrForm).UpdateCalendar(curRecord);
                                ((CallSetting)chrForm).m_CallConf.cldIndividualSchedule.Invalidate();

                            }
                            else if (chrForm.GetType().Equals(typeof(FunctionSetting)))
                            {
                                IsScheduleDataReadChime(g_TerminalNumber, ref curRecord);
                                ((FunctionSetting)chrForm).UpdateCalendar(curRecord);
                                ((FunctionSetting)chrForm).m_Chime.cldIndividualSchedule.Invalidate();
                            }
                            else if (chrForm.GetType().Equals(typeof(TransferScheduleSetting)))
                            {
                                ((TransferScheduleSetting)chrForm).UpdateCalendar(curRecord);
                                ((TransferScheduleSetting)chrForm).m_Sche.cldIndividualSchedule.Invalidate();
                            }
                            else if (chrForm.GetType().Equals(typeof(BaseDataRegistration)))
                            {
                                // 再描画 
                                ((BaseDataRegistration)chrForm).ClearTerminalDataSystemExt(curBase);
                            }
                            else if (chrForm.GetType().Equals(typeof(SystemDataRegistration)))
                            {
                                ((SystemDataRegistration)chrForm).UpdateNwCameraData(curRecord);
                            }
                        }
                    }
                }

                // The commit runs once the loop finishes, whatever the last blRet was. The returns
                // inside the loop are the only paths that skip it.
                SQLCommon.Commit();

                if (blRet == true)
                {
                    // The refresh uses the first MDI child and casts it to the type its panel
                    // expects; a wrong cast raises InvalidCastException, which the general catch
                    // logs and rethrows.
                    Form mdiChild = MdiChildren[0];

                    // The panel selected at the time of the save decides how the child is redrawn,
                    // and panels with no case are left as they are.
                    switch (g_SelPanel)
                    {
                        // These four panels are left without a redraw after a successful save.
                        case MainPanel.ListUnlockSetting:
                        case MainPanel.ListDoorphoneContactGroup:
                        case MainPanel.ListToiletNotice:
                        case MainPanel.ListToiletConnected:
                            break;

                        case MainPanel.System:
                            SwitchChildForm(SqlConn);
                            break;

                        case MainPanel.ListCallSend:
                            // The page shown in the link panel's combo box is passed as its
                            // selected index, so the redraw keeps the page the user was on.
                            this.DispChangeChildForm(SqlConn, g_SelPanel, m_SelLinkPanel.cmbBox1.SelectedIndex, false);
                            break;

                        case MainPanel.ListContactInput:
                            // Contact input passes the selected item's text, through
                            // TryParseString, instead of the index that the neighbouring cases
                            // use.
                            this.DispChangeChildForm(SqlConn, g_SelPanel, TryParseString(m_SelLinkPanel.cmbBox1.SelectedItem), false);
                            break;

                        case MainPanel.ListContactOutput:
                            this.DispChangeChildForm(SqlConn, g_SelPanel, m_SelLinkPanel.cmbBox1.SelectedIndex, false);
                            break;

                        case MainPanel.ListSpeedDialBtn:
                            this.DispChangeChildForm(SqlConn, g_SelPanel, m_SelLinkPanel.cmbBox1.SelectedIndex, false);
                            break;

                        case MainPanel.ListUserSound:
                            ((ListUserSound)mdiChild).DisplayMemory(SqlConn, m_StartPosition, false);
                            break;

                        case MainPanel.ListRecordingSetting:
                            ((ListRecordingSetting)mdiChild).DispChange(SqlConn);
                            break;

                        case MainPanel.ListChimeSetting:
                            ((ListChimeSetting)mdiChild).NextSchedule(SqlConn, m_SelLinkPanel.dateTimePicker1.Value, false);
                            break;

                        case MainPanel.ListScheduleTransfer:
                            ((ListScheduleTransfer)mdiChild).NextSchedule(SqlConn, m_SelLinkPanel.dateTimePicker1.Value, false);
                            break;

                        case MainPanel.ListMonitoring:
                            ((ListMonitoring)mdiChild).RefreshTerminalRowsDisp(SqlConn);
                            break;
                    }
                }

                WriteLog("Debug::Parent::" + MethodBase.GetCurrentMethod().Name + "::END");
            }
            catch (OutOfMemoryException ex)
            {
                // An out-of-memory error is handled here rather than rethrown: it is logged, the
                // dialog ends, a busy warning is shown and the method returns false.
                WriteLog("OutOfMemoryException::Parent::" + MethodBase.GetCurrentMethod().Name + "::" + ex);

                // スレッド破棄処理の発行 
                this.Invoke(new ThreadDialogEndDelegate(ThreadDialogEnd), new object[] { g_MsgFormThread });

                MessageWarning(MsgWarSystemIsBusy);

                blRet = false;
            }
            catch (Exception ex)
            {
                WriteLog("Exception::Parent::" + MethodBase.GetCurrentMethod().Name + "::" + ex);
                // Any other exception is logged and rethrown unchanged, so the caller sees it
                // after the finally block has released the transaction and re-enabled saving.
                throw;
            }
            finally
            {
                // The transaction is disposed whenever one is still set, including after a commit,
                // an early return or an exception, so the next save starts a new one at the check
                // before the loop.
                if (SQLConst.g_Sqltrans != null)
                {
                    SQLCommon.TransDispose();
                }

                // スレッド破棄処理の発行 
                this.Invoke(new ThreadDialogEndDelegate(ThreadDialogEnd), new object[] { g_MsgFormThread });

                // The grid is only assigned in the ListSetting branch, so EndUpdate is called only
                // on that path.
                if (grid != null)
                    grid.EndUpdate();

                this.SetSaveEnable(true);
            }

            // The result is the last blRet set in the loop or the refresh, or false from the
            // out-of-memory handler.
            return blRet;
        }

        /// <summary>
        /// 基本グリッド画面共通の保存処理
        /// </summary>
        /// <returns></returns>
        private bool BaseGridCommonFileSave(SQLiteConnection SqlConn, Form form)
        {
            //-----------------------------------------------------------
            // 変数宣言
            //-----------------------------------------------------------
            bool blRet = false;          // 呼出し結果

            // aryUpdateKeys collects the keys of changed rows; when it is empty and nothing else
            // is marked as edited, there is nothing to save.
            List<string> aryUpdateKeys = new List<string>();
            // sNodeNo is filled by IsSaveTerminalListBase; on failure it carries the text shown as
            // the warning.
            string sNodeNo = string.Empty;
            string strWriteNode = string.Empty;

            try
            {
                WriteLog("Debug::Parent::" + MethodBase.GetCurrentMethod().Name + "::START:");

                //-----------------------------------------------------------
                // 入力数値チェック
                //-----------------------------------------------------------
                blRet = IsSaveTerminalListBase(SqlConn, form, ref sNodeNo, ref aryUpdateKeys, ref strWriteNode);
                // On a failed check the dialog ends and the warning is shown here, so callers do
                // not show a second warning.
                if (blRet == false)
                {
                    this.Invoke(new ThreadDialogEndDelegate(ThreadDialogEnd), new object[] { g_MsgFormThread });
                    MessageWarning(sNodeNo);
                    return blRet;
                }

                //-----------------------------------------------------------
                // 変更していない場合は処理を抜ける
                //-----------------------------------------------------------
                if (aryUpdateKeys.Count <= 0 && !g_EditFlag)
                {
                    g_EditFlag = false;

                    // For the schedule-transfer form, no changed rows still counts as success;
                    // every other form reports that there is nothing to save and returns false.
                    if (form.GetType() == typeof(ListScheduleTransfer))
                    {
                        blRet = true;
                    }
                    else
                    {
                        // Logged as an error with the changed-row count, which is always zero on
                        // this path.
                        WriteLog("Error::Parent::" + MethodBase.GetCurrentMethod().Name + "::" + "arySaveRows.Count=[" + aryUpdateKeys.Count + "]");

                        //処理しない
                        this.Invoke(new ThreadDialogEndDelegate(ThreadDialogEnd), new object[] { g_MsgFormThread });
                        MessageComplete(MsgEditNoSave);
                        blRet = false;
                    }

                    return blRet;
                }

                // Any changed row, or a still-set edit flag, counts as saved: the flag is cleared
                // and true is returned to the caller in IsSaveExec.
                g_EditFlag = false;
                blRet = true;

                WriteLog("Debug::Parent::" + MethodBase.GetCurrentMethod().Name + "::END  :");
            }
            // 例外エラー項目
            catch (Exception)
            {
                throw;
            }

            return blRet;
        }

        #endregion
    }
}
