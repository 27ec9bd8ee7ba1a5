/*
 * Two methods of the parent MDI form that keep the terminal column paging and unsaved edits in
 * step with shared state in SSCommon. CheckColsDispButton reads the shared column offset
 * SSCommon.g_TerminalDispColsOffset and the per-screen column interval from SupportData. From
 * these it enables or disables the previous and next column buttons on either the link panel or
 * the list panel, depending on the selected menu mode. IsFinishSave checks the shared
 * SSCommon.g_EditFlag and, when edits are pending, asks Yes/No/Cancel. On Yes it saves through
 * IsSaveExec. On No it clears the flag and tells each open MDI child to redisplay from the
 * database or drop its edits. The returned DialogResult tells the caller whether pending work was
 * settled.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using System.Resources;
using System.Reflection;

using C1.Win.C1FlexGrid;

using SupportTool.ConfigFiles;
using SupportTool.Forms;
using SupportTool.Commons;
using SupportTool.Controls;

using System.Data.SQLite;

namespace SupportTool.Displays
{
    /// <summary>
    /// 親のフォーム
    /// </summary>
    public partial class Parent : ParentDisplay
    {

        // PJC00305 ADD S
        /// <summary>
        /// 列の位置をチェックしてボタンの表示/非表示を切り変える 
        /// </summary>
        /// <param name="SelMode">選択メニューモード</param>
        public void CheckColsDispButton(SSConst.MainPanel SelMode)
        {

            // The catch only rethrows with a bare throw, so the stack trace is kept and any
            // exception, such as a NullReferenceException when the panel for the mode is not set,
            // reaches the caller unchanged.
            try
            {

                // An offset of zero means the first terminal column is already shown, so there is
                // nothing to page back to and Prev is disabled. Any other value, even a negative
                // one since only zero is tested, takes the else branch and enables Prev.
                if (SSCommon.g_TerminalDispColsOffset == 0)
                {

                    // ListCallSend and every unlisted mode leave the buttons untouched, keeping
                    // whatever state they had before.
                    switch (SelMode)
                    {
                        //--------------------------------------------------------------
                        // コントロール時
                        //--------------------------------------------------------------
                        case SSConst.MainPanel.ListCallSend:
                            break;
                        //--------------------------------------------------------------

                        //--------------------------------------------------------------
                        // ドロワー時
                        //--------------------------------------------------------------
                        case SSConst.MainPanel.CallGroup:
                        case SSConst.MainPanel.ListDoorphoneContactGroup:
                        case SSConst.MainPanel.ListCallToneRegist:
                        case SSConst.MainPanel.ListElectricKeySetting:
                            // CallGroup, ListDoorphoneContactGroup, ListCallToneRegist and
                            // ListElectricKeySetting use the buttons of m_SelLinkPanel, so that
                            // panel must already be set for these modes.
                            m_SelLinkPanel.m_BasePanel.btnButtonColsPrev.Enabled = false; 
                            break;

                        case SSConst.MainPanel.ListAllPaging:
                            // ListAllPaging is the only mode that uses m_SelListPanel instead of
                            // the link panel.
                            m_SelListPanel.m_BasePanel.btnButtonColsPrev.Enabled = false;
                            break;

                        default:
                            break;
                    }
                }
                else
                {
                    // The modes here mirror the zero-offset switch, with the same panel chosen for
                    // each mode, so Prev is switched on and off on the same button.
                    switch (SelMode)
                    {
                        //--------------------------------------------------------------
                        // ドロワー時
                        //--------------------------------------------------------------
                        case SSConst.MainPanel.CallGroup:
                        case SSConst.MainPanel.ListDoorphoneContactGroup:
                        case SSConst.MainPanel.ListCallToneRegist:
                        case SSConst.MainPanel.ListElectricKeySetting:
                            m_SelLinkPanel.m_BasePanel.btnButtonColsPrev.Enabled = true;
                            break;

                        case SSConst.MainPanel.ListAllPaging:
                            m_SelListPanel.m_BasePanel.btnButtonColsPrev.Enabled = true;
                            break;
                        //--------------------------------------------------------------

                        //--------------------------------------------------------------
                        // コントロール時
                        //--------------------------------------------------------------
                        case SSConst.MainPanel.ListCallSend:
                            break;

                        default:
                            break;
                    }
                }

                // Column totals for the next-button check: iColEndNo counts the base terminals and
                // iColExNo counts the IP terminals. Only the call tone mode adds the two together.
                int iColEndNo = ConfigFiles.MainDataList.TerminalBaseList.Count;
                int iColExNo = ConfigFiles.MainDataList.IPTerminalList.Count;

                // iButtonColCnt is the number of columns one page shows for the current mode. It
                // stays 0 for modes that do not page, and is then never used.
                int iButtonColCnt = 0;

                switch(SelMode)
                {
                    case SSConst.MainPanel.ListCallToneRegist:
                        iButtonColCnt = ConfigFiles.MainDataList.SupportData.iCols_interval_Tone_Regist;
                        // Next is disabled once the current page reaches or passes the last
                        // column. Example: offset 20, interval 10, 25 base plus 5 IP terminals
                        // gives 20+10=30 >= 30, so Next is disabled. At offset 10, 20 < 30, so
                        // Next stays enabled.
                        if (SSCommon.g_TerminalDispColsOffset + iButtonColCnt >= iColEndNo + iColExNo)
                        {
                            m_SelLinkPanel.m_BasePanel.btnButtonColsNext.Enabled = false;
                        }
                        else
                        {
                            m_SelLinkPanel.m_BasePanel.btnButtonColsNext.Enabled = true;
                        }
                        break;

                    case SSConst.MainPanel.ListAllPaging:
                        iButtonColCnt = ConfigFiles.MainDataList.SupportData.iCols_interval_All_Paging;
                        // All paging compares against the base terminal count only, so IP
                        // terminals are not counted as pageable columns here.
                        if (SSCommon.g_TerminalDispColsOffset + iButtonColCnt >= iColEndNo)
                        {
                            m_SelListPanel.m_BasePanel.btnButtonColsNext.Enabled = false;
                        }
                        else
                        {
                            m_SelListPanel.m_BasePanel.btnButtonColsNext.Enabled = true;
                        }
                        break;

                    case SSConst.MainPanel.ListElectricKeySetting:
                        iButtonColCnt = ConfigFiles.MainDataList.SupportData.iCols_interval_Electrickey_Setting;
                        // The electric key mode also uses only the base terminal count, but it
                        // uses its own interval and the link panel's Next button.
                        if (SSCommon.g_TerminalDispColsOffset + iButtonColCnt >= iColEndNo)
                        {
                            m_SelLinkPanel.m_BasePanel.btnButtonColsNext.Enabled = false;
                        }
                        else
                        {
                            m_SelLinkPanel.m_BasePanel.btnButtonColsNext.Enabled = true;
                        }
                        break;

                    case SSConst.MainPanel.CallGroup:
                    case SSConst.MainPanel.ListDoorphoneContactGroup:
                        iButtonColCnt = ConfigFiles.MainDataList.SupportData.iCols_interval_Contact_Group;
                        // Both contact group modes page over SSCommon.g_ColNumberList rather than
                        // the terminal lists, so that list must be filled before this is called.
                        if (SSCommon.g_TerminalDispColsOffset + iButtonColCnt >= SSCommon.g_ColNumberList.Count)
                        {
                            m_SelLinkPanel.m_BasePanel.btnButtonColsNext.Enabled = false;
                        }
                        else
                        {
                            m_SelLinkPanel.m_BasePanel.btnButtonColsNext.Enabled = true;
                        }
                        break;

                    // ListCallSend gets no Next handling, matching its empty cases in the Prev
                    // switches above.
                    case SSConst.MainPanel.ListCallSend:
                        break;
                    default:
                        break;
                }

            }
            catch (Exception)
            {
                // The bare throw rethrows the caught exception without wrapping it.
                throw;
            }
        }

        // PJC00305 ADD E

        /// <summary>
        /// 編集中のデータを判定します
        /// </summary>
        /// <param name="SqlConn">SQLiteｺﾈｸｼｮﾝ</param>
        /// <returns>処理結果(Yes:無未確定編集なし　No:編集中未確定)</returns>
        public DialogResult IsFinishSave(SQLiteConnection SqlConn)
        {
            // Cancel is only the starting value. Every path that returns sets Result first, so
            // Cancel reaches the caller only when the user cancels or the save fails.
            DialogResult Result = DialogResult.Cancel;
            //--------------------------------------------------------------
            // データ未確定チェック
            //--------------------------------------------------------------
            try
            {
                // With no pending edits the method returns Yes at once, without showing the
                // dialog, so callers can go ahead.
                if(!SSCommon.g_EditFlag)
                {
                    Result = DialogResult.Yes;
                    return Result;
                }
                
                // The question uses the shared edit message with three buttons. The answer decides
                // which of the three branches below runs.
                string sMessage = MessageCommon.MsgEdit;
                MessageBoxButtons iYesNoCancel = MessageBoxButtons.YesNoCancel;

                Result =  SSCommon.MessageQuestion
                    (sMessage, true, iYesNoCancel);

                //--------------------------------------------------------------
                // [はい]処理
                //--------------------------------------------------------------
                if (Result == DialogResult.Yes)
                {

                    // When IsSaveExec returns false the answer is turned into Cancel, so the
                    // caller treats a failed save the same as the user stopping. This method does
                    // not clear g_EditFlag on this path.
                    if (!IsSaveExec(SqlConn))
                    {
                        Result = DialogResult.Cancel;
                    }
                }
                //--------------------------------------------------------------
                // [はい]処理終了
                //--------------------------------------------------------------

                //--------------------------------------------------------------
                // [キャンセル]
                //--------------------------------------------------------------
                else if (Result == DialogResult.Cancel)
                {
                }
                //--------------------------------------------------------------
                // [キャンセル]処理終了
                //--------------------------------------------------------------

                //--------------------------------------------------------------
                // [いいえ]処理
                //--------------------------------------------------------------
                else if (Result == DialogResult.No)
                {
                    // The flag is cleared before the children are redisplayed, so they reload as
                    // unedited. The loop that follows dispatches on each child's exact runtime
                    // type, both with Equals and with ==, so a subclass of a listed form misses
                    // its branch and falls to ClearTerminalForm at the end.
                    SSCommon.g_EditFlag = false;

                    // 複数ウィンドウ検索する。
                    foreach(System.Windows.Forms.Form childForm in MdiChildren)
                    {
                        //--------------------------
                        //　端末台数一覧
                        //--------------------------
                        if (childForm.GetType().Equals(typeof(ListAddressCreate)))
                        {
                            ((ListAddressCreate)childForm).RefreshTerminalRowsDisp(SqlConn);
                        }
                        //---------------------------
                        //端末台数一覧（ネットワークカメラ）
                        //---------------------------
                        else if (childForm.GetType().Equals(typeof(ListNetworkCameraAddressCreate)))
                        {
                            ((ListNetworkCameraAddressCreate)childForm).RefreshTerminalRowsDisp(SqlConn);
                        }
                        //-----------------
                        //カメラ装置登録一覧
                        //-----------------
                        else if (childForm.GetType().Equals(typeof(ListRegisteredNetworkCamera)))
                        {
                            ((ListRegisteredNetworkCamera)childForm).ClearCameraData();
                        }
                        //-------------
                        //ユーザー音源
                        //-------------
                        else if (childForm.GetType().Equals(typeof(ListUserSound)))
                        {
                            ((ListUserSound)childForm).DisplayMemory(SqlConn);
                        }
                        //-------------------
                        //着信音設定
                        //-------------------
                        else if (childForm.GetType().Equals(typeof(ListCallToneRegist)))
                        {
                            ((ListCallToneRegist)childForm).RefreshTerminalColsDisp(SqlConn);
                        }
                        //-------------
                        //一斉放送
                        //-------------
                        else if (childForm.GetType().Equals(typeof(ListAllPaging)))
                        {
                            ((ListAllPaging)childForm).RefreshTerminalRowsDisp(SqlConn);
                        }
                        //---------------------------------
                        //電気錠スイッチ(時限延長)設定
                        //----------------------------------
                        else if (childForm.GetType().Equals(typeof(ListElectricKeySetting)))
                        {
                            ((ListElectricKeySetting)childForm).RefreshTerminalRowsDisp(SqlConn);
                        }
                        //--------------------------------
                        //ネットワークカメライベント
                        //--------------------------------
                        else if (childForm.GetType().Equals(typeof(ListNwCameraEvent)))
                        {
                            ((ListNwCameraEvent)childForm).RefreshTerminalRowsDisp(SqlConn);
                        }
                        //----------------
                        //モニタリング設定
                        //----------------
                        else if (childForm.GetType() == typeof(ListMonitoring))
                        {
                            ((ListMonitoring)childForm).RefreshTerminalRowsDisp(SqlConn);
                        }
                        //----------------
                        //録音機設定
                        //----------------
                        else if (childForm.GetType() == typeof(ListRecordingSetting))
                        {
                            ((ListRecordingSetting)childForm).DispChange(SqlConn);
                        }
                        //----------------
                        //チャイム設定
                        //----------------
                        else if (childForm.GetType() == typeof(ListChimeSetting))
                        {
                            ((ListChimeSetting)childForm).DispChange(SqlConn);
                        }
                        //----------------
                        //オーテンポーズ時間設定
                        //----------------
                        else if (childForm.GetType() == typeof(ListDoorphoneContactGroup))
                        {
                            ((ListDoorphoneContactGroup)childForm).DispChange(SqlConn);
                        }
                        //----------------
                        //接点グループ作成
                        //----------------
                        else if (childForm.GetType().Equals(typeof(ListGroupCreate)))
                        {
                            ((ListGroupCreate)childForm).DispChange(SqlConn);
                        }
                        //----------------
                        //接点出力設定
                        //----------------
                        else if (childForm.GetType() == typeof(ListContactOutput))
                        {
                            ((ListContactOutput)childForm).DispChange(SqlConn);
                        }
                        //--------------------------
                        // 【2】コール送信
                        //--------------------------
                        else if (childForm.GetType() == typeof(ListCallSend))
                        {
                            ((ListCallSend)childForm).DispChange(SqlConn);
                        }
                        //----------------
                        //装置指定解除設定
                        //----------------
                        else if (childForm.GetType() == typeof(ListUnlockSetting))
                        {
                            ((ListUnlockSetting)childForm).DispChange(SqlConn);
                        }
                        //----------------
                        //スピードダイヤルボタン設定
                        //----------------
                        else if (childForm.GetType() == typeof(ListSpeedDialBtn))
                        {
                            ((ListSpeedDialBtn)childForm).DispChange(SqlConn);
                        }
                        //----------------
                        //スケジュール転送設定
                        //----------------
                        else if (childForm.GetType() == typeof(ListScheduleTransfer))
                        {
                            ((ListScheduleTransfer)childForm).DispChange(SqlConn);
                        }
                        //----------------
                        //所在登録
                        //----------------
                        else if (childForm.GetType() == typeof(LocationRegistration))
                        {
                            // LocationRegistration is deliberately not redisplayed. Only a debug
                            // log line records that it was skipped.
                            SSCommon.WriteLog("Debug::Parent::" +
                                MethodBase.GetCurrentMethod().Name + "::Form=[" + childForm + "]" + " NoRedisplay");
                        }

                        //--------------------------------------------------------------
                        // 画面設定画面
                        //--------------------------------------------------------------
                        else if (childForm.GetType() == typeof(ListSIFSetting))
                        {
                            ((ListSIFSetting)childForm).DispChange(SqlConn);
                        }
                        //--------------------------------------------------------------
                        // 画面設定画面
                        //--------------------------------------------------------------
                        else if (childForm.GetType() == typeof(SystemExtendSetting))
                        {
                            // SystemExtendSetting is handled the same way: it is logged and
                            // skipped, and its shown data is left as is.
                            SSCommon.WriteLog("Debug::Parent::" +
                                MethodBase.GetCurrentMethod().Name + "::Form=[" + childForm + "]" + " NoRedisplay");
                        }
                        //--------------------------------------------------------------
                        // システム設定画面
                        //--------------------------------------------------------------
                        else if (childForm.GetType().Equals(typeof(ListSetting)))
                        {
                            // Reads the selected tree node's text and name. If no node is
                            // selected, SelectedNode is null, and the resulting exception
                            // propagates through the rethrowing catch.
                            string sAddressName = this.SysConfTreeMenu.SelectedNode.Text;
                            string sAddress = this.SysConfTreeMenu.SelectedNode.Name;
                            // The grid is found by the control name gdSysConf among the form's
                            // direct Controls, then cast to SystemConfigGrid.
                            SystemConfigGrid sgList = 
                                (SystemConfigGrid) childForm.Controls["gdSysConf"];
                            // A missing grid ends the whole method early.
                            if (sgList == null)
                            {
                                SSCommon.WriteLog("Debug::Parent::" +
                                MethodBase.GetCurrentMethod().Name + "::" +
                                "grid = null");
                                // Result is No here, and the MDI children after this one are not
                                // processed.
                                return Result;
                            }
                            bool bIs_Edit_Row = false;
                            string sRow_Status = String.Empty;
                            // Data rows start at Rows.Fixed, which skips the fixed header rows.
                            // The column loop below starts at Cols.Fixed for the same reason.
                            for (int nRowNo = sgList.Rows.Fixed; nRowNo < sgList.Rows.Count; nRowNo++)
                            {
                                if (!sgList.Rows[nRowNo].Visible)
                                {   //非表示行はスキップする。
                                    continue;
                                }
                                // EDIT_ROW marks a row that holds unapplied edits, and ROW_STATUS
                                // holds its update kind. Both are read through the TryParse
                                // helpers so that odd cell values can be handled.
                                bIs_Edit_Row = SSCommon.TryParseBoolean(sgList.GetData(nRowNo, "EDIT_ROW"));
                                sRow_Status = SSCommon.TryParseString(sgList.GetData(nRowNo, "ROW_STATUS"));
                                // A row with no status has no update kind yet, so there is nothing
                                // to undo.
                                if (String.IsNullOrEmpty(sRow_Status))
                                    continue;    // 更新区分未作成
                                // A row that has a status but was not edited is also left alone.
                                if (!bIs_Edit_Row)
                                    continue;    // 編集未反映
                                for (int nColNo = sgList.Cols.Fixed; nColNo < sgList.Cols.Count; nColNo++)
                                {
                                    if (!sgList.Cols[nColNo].Visible)
                                        continue;    // 非表示列はスキップする。
                                    // GetCellRange covers one cell, and StyleNew gives that cell
                                    // its own style, so the color checks and changes below affect
                                    // only this cell.
                                    CellRange ocr = sgList.GetCellRange(nRowNo, nColNo);
                                    // Cells colored as uneditable are never cleared.
                                    if (ocr.StyleNew.BackColor == SSConst.m_ColorUnEditable)
                                        continue;    // 編集不可時はスキップする。
                                    // The CONS_NUMBER column is kept even in new rows, so the row
                                    // keeps its identifying number.
                                    if (sgList.Cols[nColNo].Name.Equals("CONS_NUMBER"))
                                        continue;    // 接点入力設定番号の場合はスキップする。
                                    // In a row with status Add, every visible editable cell is
                                    // cleared. In any other row, only cells still colored as
                                    // editing are cleared.
                                    if (sRow_Status.Equals("Add") || 
                                        ocr.StyleNew.BackColor == SSConst.m_ColorEditing)
                                    {  // 新規作成 or 押されてしまった項目のみ戻して解除する。
                                        // The cell value is set to null before its color is reset.
                                        sgList.SetData(nRowNo, nColNo, null);

                                        // The BI_DEVICE_PRONUNCIATION_NAME cell gets the editable
                                        // color back only when Language is "1", "7" or "6". For
                                        // other languages it is cleared but keeps its current
                                        // color.
                                        if (sgList.Cols[nColNo].Name.Equals("BI_DEVICE_PRONUNCIATION_NAME"))
                                        { 
                                            // ポルトガル語・スペイン語・韓国語は初期値を入れない
                                            if (SupportTool.ConfigFiles.MainDataList.SupportData.Language.Equals("1") ||
                                                SupportTool.ConfigFiles.MainDataList.SupportData.Language.Equals("7") ||
                                                SupportTool.ConfigFiles.MainDataList.SupportData.Language.Equals("6") )
                                            {
                                                ocr.StyleNew.BackColor = SSConst.m_ColorEditable;
                                            }
                                        }
                                        else
                                        {
                                            // Every other cleared cell gets the editable color
                                            // back, so it no longer shows as being edited.
                                            ocr.StyleNew.BackColor = SSConst.m_ColorEditable;
                                        }
                                    }
                                }
                                // EDIT_ROW is reset for every row that passed the two checks
                                // above, whether or not any cell in it changed.
                                sgList.SetData(nRowNo, "EDIT_ROW", false);
                            }
                            // The first two characters of the selected node's Name are used as the
                            // refresh key. Substring throws if the Name is shorter than two
                            // characters.
                            string sRefresh = sAddress.Substring(0, 2);
                            // The grid is reloaded through IsSetGridData using the key.
                            // SwitchRowVisible then gets false, the key and the full node name, so
                            // the rows shown match the selected node again.
                            sgList.IsSetGridData(SqlConn, sRefresh);
                            sgList.SwitchRowVisible(false, sRefresh, sAddress);
                        }
                        else
                        {
                            // Any child form not matched above is handed to
                            // m_SelTerPanel.ClearTerminalForm.
                            m_SelTerPanel.ClearTerminalForm(childForm);
                        }
                    }
                }
                //--------------------------------------------------------------
                // [いいえ]処理終了
                //--------------------------------------------------------------
            }
            catch (Exception)
            {

                // The exception is rethrown unchanged, so a failure in any child's redisplay stops
                // the loop and reaches the caller.
                throw;
            }

            // Yes means the data was saved or there was nothing to save. No means the edits were
            // discarded. Cancel means the user cancelled or the save failed.
            return Result;
        }
    }
}
