/*
 * Handles the parent MDI form's tree-menu selection events, its resize and close events, and its
 * File menu. When the selected node is about to change, the BeforeSelect handler calls
 * IsFinishSave and cancels the change on a Cancel result. The AfterSelect handler then swaps the
 * child form through SwitchChildForm and, in list mode, copies the current grid row's BI_NODE_NO
 * into SSCommon.g_TerminalNumber. The fields m_NodeSelectCancel, m_NodeClickCancel and
 * m_NodeSelectMove are set by one handler and read by the next, so the NodeMouseClick handler and
 * the File menu steer what the selection handlers do. Closing runs FormClosing, which commits grid
 * edits, asks about unsaved data and warns about empty company fields, and then FormClosed, which
 * writes tool settings unless m_CloseMode is CloseMode.Kill.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

using SupportTool.Commons;
using SupportTool.ConfigFiles;
using SupportTool.Controls;
using SupportTool.Dialogs;
using SupportTool.Forms;
using SupportTool.Sql;

using SQLC = SupportTool.Sql.SQLCommon;
using System.Data.SQLite;

namespace SupportTool.Displays
{
    public partial class Parent : ParentDisplay
    {
        #region 親フォーム用のイベント

        /// <summary>
        /// トレーメニュー選択前イベント
        /// </summary>
        /// <param name="sender">呼び出し元</param>
        /// <param name="e">イベントエリアメント</param>
        private void SysConfTreeMenu_BeforeSelect(object sender,
            TreeViewCancelEventArgs e)
        {
            // Each handler that touches the database keeps its own connection in a local and
            // closes it in finally, so the early returns below still release it.
            SQLiteConnection SysConfDBFile = null;

            try
            {
                // Both cancel flags are logged on entry because they decide whether anything after
                // the first two checks runs.
                SSCommon.WriteLog("Debug" + "::" + this.GetType().Name + "::" +
                    ((MethodBase)MethodInfo.GetCurrentMethod()).Name +
                    "::" + "START" + " " +
                    "m_NodeSelectCancel:m_NodeClickCancel=[" +
                    m_NodeSelectCancel.ToString() + ":" +
                    m_NodeClickCancel.ToString() + "]");

                //
                //ノード移動の際に汎用キャンセルフラグが立っている場合は
                //ノードの選択を無効にして処理を抜ける
                //
                if (m_NodeSelectCancel)
                {
                    // m_NodeSelectCancel is one-shot: it vetoes exactly one selection and is
                    // cleared here, so the selection attempt after it proceeds normally.
                    e.Cancel = true;
                    m_NodeSelectCancel = false;
                    return;
                }

                //
                //ノード移動の際にクリック変更キャンセルフラグが立っている場合は
                //何もしないで抜ける
                //
                if (m_NodeClickCancel)
                {
                    // m_NodeClickCancel is deliberately left set on this path, so the AfterSelect
                    // that follows also skips its work; it is cleared only when the method reaches
                    // its normal end.
                    return;
                }

                // Starts as Cancel but is only tested right after IsFinishSave assigns it, so the
                // starting value never decides anything.
                DialogResult result = DialogResult.Cancel;

                // With no current selection, for example on the first selection after the tree is
                // filled, there is nothing to compare or save, so no database is opened and no
                // message is shown.
                if (e.Node != null &&
                   this.SysConfTreeMenu.SelectedNode != null)
                {
                    // Tags are compared to decide whether a save check is needed; the name values
                    // are read but not used further in this method.
                    string strOldTag =
                        SSCommon.TryParseString(this.SysConfTreeMenu.SelectedNode.Tag);
                    string strSelectTag = SSCommon.TryParseString(e.Node.Tag);
                    string strOldName = SSCommon.TryParseString(this.SysConfTreeMenu.SelectedNode);
                    string strSelectName = SSCommon.TryParseString(e.Node);

                    //
                    //DBOpen
                    //
                    SysConfDBFile = SQLC.OpenDataBese(true);

                    //-----------------------------------------
                    //トレービューで割付システムを選択した際、
                    //表示設定が"一覧表示"時でも再表示を行わない。
                    //右画面が一覧表示している場合には
                    //システム情報のみ表示させる画面、
                    //右画面が端末情報を表示している場合には
                    //詳細情報のみを表示させる画面に変更する
                    //により処理変更
                    //-----------------------------------------
                    if (SwitchDisplay.CheckedList)
                    {
                        // In list mode a root node (Level 0) can never become the selection, so
                        // clicks on it are vetoed outright.
                        if (e.Node.Level == 0)
                        {
                            e.Cancel = true;
                            return;
                        }
                        else
                        {
                            //---------------------------------------
                            //ノードの変更で、編集が変更されているか？
                            //---------------------------------------
                            if (this.SysConfTreeMenu.SelectedNode.Equals(e.Node) == false)
                            {
                                // IsFinishSave uses the connection opened above; a Cancel result
                                // means the user chose to stay, so the move is vetoed.
                                result = this.IsFinishSave(SysConfDBFile);
                                if (result ==
                                        System.Windows.Forms.DialogResult.Cancel)
                                {
                                    e.Cancel = true;
                                }
                            }
                        }

                        // g_NextSelectName remembers the node already prepared, so
                        // InitializeCheckDisp is not repeated for the same target when the
                        // selection events fire again for it.
                        if (e.Cancel == false && SSCommon.g_NextSelectName.Equals(e.Node.Name) == false)
                        {
                            SSCommon.WriteLog("Debug" + "::" + this.GetType().Name + "::" +
                                ((MethodBase)MethodInfo.GetCurrentMethod()).Name +
                                "::" + "strSelectNextTag=[" + strSelectTag + "]");

                            // iTempRow only satisfies the ref parameter; its returned value is not
                            // used here.
                            int iTempRow = 0;
                            // A true result vetoes this move and sets m_NodeSelectCancel, so the
                            // next selection attempt is vetoed as well before the flag clears
                            // itself.
                            if (SSCommon.InitializeCheckDisp(true,
                                SSCommon.g_TerminalDispRowsOffset, e.Node.Name, ref iTempRow))
                            {
                                this.m_NodeSelectCancel = true;
                                e.Cancel = true;
                                return;
                            }

                            //次に選択するツリーノードのタグ保存
                            SSCommon.g_NextSelectTag = strSelectTag;
                            // Stored after the InitializeCheckDisp check, so a vetoed move leaves
                            // the previously recorded target in place.
                            SSCommon.g_NextSelectName = SSCommon.TryParseString(e.Node.Name);
                        }
                    }
                    else if (SwitchDisplay.CheckedTerminal)
                    {
                        // In terminal mode a root node is identified by its Name rather than its
                        // Tag, so a root and the nodes beneath it can compare equal. Example: a
                        // root named "12" and a child tagged "12" give equal strings, and no save
                        // check runs.
                        if (e.Node.Level == 0)
                        {
                            strSelectTag = e.Node.Name;
                        }

                        // The current selection is normalised the same way, so both sides of the
                        // comparison use the same key whichever level they sit on.
                        if (this.SysConfTreeMenu.SelectedNode.Level == 0)
                        {
                            strOldTag = this.SysConfTreeMenu.SelectedNode.Name;
                        }

                        // A save check runs only when the key differs; moves inside the same key
                        // keep edits without asking.
                        if (strOldTag != strSelectTag)
                        {
                            result = this.IsFinishSave(SysConfDBFile);

                            if (result == System.Windows.Forms.DialogResult.Cancel)
                            {
                                e.Cancel = true;
                                return;
                            }
                        }
                    }

                    //-----------------------------------------
                    //前メニュー保存
                    //-----------------------------------------
                    m_OldSelectTag = SSCommon.TryParseString(this.SysConfTreeMenu.SelectedNode.Tag);

                    // The argument array for CreateMessageThread holds this form first, then the
                    // two message texts.
                    object[] objList = new object[3];
                    objList[0] = this;
                    objList[1] = MessageCommon.MsgExec;
                    objList[2] = MessageCommon.MsgExecSelectSystemLoad;

                    // Any message form still open is ended before a new one is started, so at most
                    // one such thread is created per pass through this method.
                    if (SSCommon.g_MsgForm != null)
                    {
                        SSCommon.WriteLog("Debug" + "::" + this.GetType().Name + "::" +
                            ((MethodBase)MethodInfo.GetCurrentMethod()).Name +
                            "::" + "g_MsgForm InvokeRequired=[" +
                            SSCommon.g_MsgForm.InvokeRequired.ToString() + "]");

                        //害は無いけど念の為
                        if (SSCommon.g_MsgForm.InvokeRequired == true)
                        {
                            // g_EndFormFlag is set before the cross-thread call so
                            // ThreadDialogEnd, run through Invoke, sees it.
                            SSCommon.g_EndFormFlag = true;
                            this.Invoke(new SSCommon.ThreadDialogEndDelegate(
                                SSCommon.ThreadDialogEnd), SSCommon.g_MsgFormThread);
                        }
                        else
                        {
                            SSCommon.ThreadDialogEnd(SSCommon.g_MsgFormThread);
                        }
                    }

                    //--------------------------------------------
                    //途中でキャンセルされた場合以外はメッセージ表示
                    //--------------------------------------------
                    if (this.SwitchDisplay.CheckedList == true || strOldTag != strSelectTag)
                    {
                        SSCommon.CreateMessageThread(objList);
                    }
                }

                // Reached only when no branch returned early, so this is the single place where
                // BeforeSelect clears m_NodeClickCancel.
                m_NodeClickCancel = false;
                return;
            }
            catch (Exception ex)
            {
                // Errors are shown through MessageError and not rethrown; e.Cancel keeps whatever
                // value it had, so the selection may still go ahead.
                SSCommon.MessageError(this.GetType().Name,
                    ((MethodBase)MethodInfo.GetCurrentMethod()).Name, ex);
            }
            finally
            {
                // Runs on every exit, including the early returns and vetoes above.
                SQLC.CloseDataBese(ref SysConfDBFile);
                SSCommon.WriteLog("Debug" + "::" + this.GetType().Name + "::" +
                    ((MethodBase)MethodInfo.GetCurrentMethod()).Name +
                    "::" + "END   ");
            }
        }

        /// <summary>
        /// トレービューで選択後イベント
        /// </summary>
        /// <param name="sender">呼び出し元</param>
        /// <param name="e">イベント情報</param>
        private void SysConfTreeMenu_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Opened only when the handler does real work; the finally block closes it either way.
            SQLiteConnection SysConfDBFile = null;

            try
            {
                SSCommon.WriteLog("Debug" + "::" + this.GetType().Name + "::" +
                    ((MethodBase)MethodInfo.GetCurrentMethod()).Name +
                    "::" + "START" + " " +
                    "m_NodeClickCancel=[" + m_NodeClickCancel.ToString() + "]");

                // When NodeMouseClick or BeforeSelect left m_NodeClickCancel set, the child form
                // is not switched and the terminal number is not changed.
                if (m_NodeClickCancel == false)
                {
                    //DBOpen
                    SysConfDBFile = SQLC.ROpenDataBese();

                    //-----------------------------------------
                    //ヘルプフォームが表示中の場合は閉じる
                    //-----------------------------------------
                    if (SSCommon.frmHelp != null)
                    {
                        SSCommon.frmHelp.Close();
                    }

                    // The child form is switched first, because the grids read below belong to
                    // whichever form is shown after the switch.
                    SwitchChildForm(SysConfDBFile);

                    if (this.SwitchDisplay.CheckedList == true)
                    {
                        // Stays empty when no grid row qualifies, so g_TerminalNumber is then
                        // cleared rather than keeping the old terminal.
                        string strSelectTag = string.Empty;

                        // The list form's own gdSysConf grid is preferred; only when it is absent
                        // is the first MDI child's gdBase grid used.
                        if (this.g_ListForm.Controls.ContainsKey("gdSysConf"))
                        {
                            SystemConfigGrid gdList =
                                (SystemConfigGrid)this.g_ListForm.Controls["gdSysConf"];
                            // Rows below Fixed plus Frozen are header or frozen rows. Example:
                            // Fixed=1 and Frozen=0 accept Row 1 and up, and Row 0 (the header)
                            // leaves the tag empty.
                            if (gdList.Row >= (gdList.Rows.Fixed + gdList.Rows.Frozen))
                            {
                                strSelectTag = SSCommon.TryParseString(
                                    gdList.GetData(gdList.Row, "BI_NODE_NO"));
                            }
                        }
                        else
                        {
                            if (this.MdiChildren.Length > 0)
                            {
                                Form frm = MdiChildren[0];

                                if (frm.Controls.ContainsKey("gdBase"))
                                {
                                    BaseGrid gdList = (BaseGrid)frm.Controls["gdBase"];
                                    if (gdList.Row >= (gdList.Rows.Fixed + gdList.Rows.Frozen))
                                    {
                                        // Unlike the gdSysConf branch, the base grid is checked
                                        // for a BI_NODE_NO column, so a grid without it leaves the
                                        // tag empty.
                                        if (gdList.Cols.Contains("BI_NODE_NO"))
                                        {
                                            strSelectTag = SSCommon.TryParseString(
                                                gdList.GetData(gdList.Row, "BI_NODE_NO"));
                                        }
                                    }
                                }
                            }
                        }

                        // The label is refreshed right after the global changes so both show the
                        // same terminal.
                        SSCommon.g_TerminalNumber = strSelectTag;
                        this.SetDeviceTypeLabel(SSCommon.g_TerminalNumber);
                    }
                }

                // The finally block still runs after this return.
                return;
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name,
                    ((MethodBase)MethodInfo.GetCurrentMethod()).Name, ex);
            }
            finally
            {
                SQLC.CloseDataBese(ref SysConfDBFile);

                // Ends the message thread started in BeforeSelect, which is why this sits in
                // finally: it must close even when switching the child form throws.
                if (SSCommon.g_MsgForm != null)
                {
                    SSCommon.WriteLog("Debug" + "::" + this.GetType().Name + "::" +
                        ((MethodBase)MethodInfo.GetCurrentMethod()).Name +
                        "::" + "g_MsgForm InvokeRequired=[" +
                        SSCommon.g_MsgForm.InvokeRequired.ToString() + "]");

                    //害は無いけど念の為
                    if (SSCommon.g_MsgForm.InvokeRequired == true)
                    {
                        // Same ordering as in BeforeSelect: the end flag is set before the
                        // cross-thread call.
                        SSCommon.g_EndFormFlag = true;
                        this.Invoke(new SSCommon.ThreadDialogEndDelegate(
                            SSCommon.ThreadDialogEnd), SSCommon.g_MsgFormThread);
                    }
                    else
                    {
                        SSCommon.ThreadDialogEnd(SSCommon.g_MsgFormThread);
                    }
                }
                SSCommon.WriteLog("Debug" + "::" + this.GetType().Name + "::" +
                    ((MethodBase)MethodInfo.GetCurrentMethod()).Name +
                    "::" + "END   ");
            }
        }

        /// <summary>
        /// ノードのマウスクリックイベント
        /// </summary>
        /// <param name="sender">イベント引数</param>
        /// <param name="e">イベント引数</param>
        private void SysConfTreeMenu_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Connection for the save check and the terminal data reload below; it is closed in
            // finally.
            SQLiteConnection SysConfDBFile = null;

            try
            {
                SSCommon.WriteLog("Debug" + "::" + this.GetType().Name + "::" +
                    ((MethodBase)MethodInfo.GetCurrentMethod()).Name +
                    "::" + "      " + " " +
                    "SSCommon.g_EditFlag=[" + SSCommon.g_EditFlag.ToString() + "]" +
                    "m_NodeClickCancel:e.Node=[" +
                    m_NodeClickCancel.ToString() + ":" + e.Node + "]");

                // klickchack means "treat this as a node move", editchack means "ask about saving
                // first", and selectchack means "this move was armed by a File menu command
                // through m_NodeSelectMove".
                bool klickchack = false;
                bool editchack = false;
                bool selectchack = false;
                // Cleared at the start of every click, so a veto left from an earlier click cannot
                // carry over; it may be set again below from InitializeCheckDisp.
                m_NodeClickCancel = false;

                //DBOpen
                SysConfDBFile = SQLC.ROpenDataBese();

                if (e.Node != null)
                {
                    //------------------
                    //ノード移動保存
                    //------------------
                    string strOldTag = SSCommon.TryParseString(this.SysConfTreeMenu.SelectedNode.Tag);
                    string strSelectTag = SSCommon.TryParseString(e.Node.Tag);
                    string strOldName = SSCommon.TryParseString(this.SysConfTreeMenu.SelectedNode);
                    string strSelectName = SSCommon.TryParseString(e.Node);

                    //------------------------
                    //ノードの変更で、編集が変更されているか？
                    //------------------------
                    editchack = SSCommon.g_EditFlag;

                    // A root node in list mode is ignored, matching BeforeSelect, which vetoes its
                    // selection.
                    if (SwitchDisplay.CheckedList == true && e.Node.Level == 0)
                    {
                        return;
                    }
                    else if (SwitchDisplay.CheckedTerminal == true)
                    {
                        // Only one side is rewritten to a Name key here, unlike BeforeSelect,
                        // which can rewrite both sides.
                        if (e.Node.Level == 0)
                        {
                            strSelectTag = e.Node.Name;
                        }
                        else if (this.SysConfTreeMenu.SelectedNode.Level == 0)
                        {
                            strOldTag = SysConfTreeMenu.SelectedNode.Name;
                        }

                        // Same key means edits are kept without a prompt. Terminal mode never sets
                        // klickchack in this chain, so only a menu-armed move makes it true.
                        if (strOldTag.Equals(strSelectTag) == true)
                        {
                            editchack = false;
                        }
                    }
                    else if (this.SysConfTreeMenu.SelectedNode != e.Node)
                    {
                        klickchack = true;
                    }

                    //------------------
                    //ノード移動保存
                    //------------------
                    if (m_NodeSelectMove == true)
                    {
                        SSCommon.g_NextSelectTag = strSelectTag;
                        SSCommon.g_NextSelectName = SSCommon.TryParseString(e.Node.Name);

                        selectchack = true;
                        klickchack = true;
                        // Re-read from the global flag, which undoes any clearing done in the
                        // terminal branch, so a menu-armed move always asks about unsaved edits.
                        editchack = SSCommon.g_EditFlag;
                        // Cleared at once, so only the first click after the menu command is
                        // handled this way.
                        m_NodeSelectMove = false;

                        int iTempRow = 0;
                        bool bResult = SSCommon.InitializeCheckDisp(true,
                            SSCommon.g_TerminalDispRowsOffset, e.Node.Name, ref iTempRow);

                        // Storing the result lets the selection events raised by the SelectedNode
                        // assignment below skip their work when InitializeCheckDisp reports true.
                        m_NodeClickCancel = bResult;
                    }

                    if (klickchack == true)
                    {
                        DialogResult result;

                        if (editchack == true)
                        {
                            result = this.IsFinishSave(SysConfDBFile);

                            if (result == System.Windows.Forms.DialogResult.Cancel)
                            {
                                // Setting m_NodeSelectCancel makes the next BeforeSelect veto the
                                // selection, so the node the user is leaving stays selected.
                                this.m_NodeSelectCancel = true;
                                return;
                            }
                        }

                        if (SwitchDisplay.CheckedTerminal)
                        {
                            // Reloads only for a menu-armed move with a known terminal; an empty
                            // g_TerminalNumber leaves MainDataList.TerminalList untouched.
                            if (selectchack == true &&
                                !string.IsNullOrEmpty(SSCommon.g_TerminalNumber))
                            {
                                TerminalDataList TempList = new TerminalDataList();
                                // The temporary list is reset before any read fills it, and the
                                // shared MainDataList.TerminalList is replaced only after all
                                // reads have finished.
                                SSCommon.SettingDataInit(ref TempList);
                                SSCommon.IsDBDataAllRead(
                                    SysConfDBFile, SSCommon.g_TerminalNumber, ref TempList);
                                // A new IX station keeps the call-report flag and schedules in its
                                // schedule files (as the transfer, call, output and function screens read them on display).
                                SSCommon.IsScheduleDataReadTrandfer(SysConfDBFile, SSCommon.g_TerminalNumber, ref TempList);
                                SSCommon.IsScheduleDataReadCallSend(SSCommon.g_TerminalNumber, ref TempList);
                                SSCommon.IsScheduleDataReadContactOutput(SSCommon.g_TerminalNumber, ref TempList);
                                SSCommon.IsScheduleDataReadChime(SSCommon.g_TerminalNumber, ref TempList);
                                SSCommon.IsScheduleDataReadRecording(SSCommon.g_TerminalNumber, ref TempList);
                                MainDataList.TerminalList = TempList;
                            }
                        }

                        // The names are captured before the assignment below, which changes
                        // SelectedNode.
                        string strOldNodeName = this.SysConfTreeMenu.SelectedNode.Name;
                        string strSelectNodeName = e.Node.Name;
                        // When the node really changes, this assignment raises BeforeSelect and
                        // AfterSelect inside this call, and they read the flags set above.
                        this.SysConfTreeMenu.SelectedNode = e.Node;

                        if (selectchack == true)
                        {
                            //前回選択されたノードと今回選択するノードが同じ場合は子画面を再表示する
                            if (strOldNodeName == strSelectNodeName)
                            {
                                object[] objList = new object[3];
                                objList[0] = this;
                                objList[1] = MessageCommon.MsgExec;
                                objList[2] = MessageCommon.MsgExecSelectSystemLoad;
                                SSCommon.CreateMessageThread(objList);

                                this.SwitchChildForm(SysConfDBFile);

                                if (this.SwitchDisplay.CheckedList == true)
                                {
                                    string strSelectTag2 = string.Empty;

                                    if (this.g_ListForm.Controls.ContainsKey("gdSysConf"))
                                    {
                                        SystemConfigGrid gdList =
                                            (SystemConfigGrid)this.g_ListForm.Controls["gdSysConf"];
                                        if (gdList.Row >= (gdList.Rows.Fixed + gdList.Rows.Frozen))
                                        {
                                            strSelectTag2 = SSCommon.TryParseString(
                                                gdList.GetData(gdList.Row, "BI_NODE_NO"));
                                        }
                                    }
                                    else
                                    {
                                        if (this.MdiChildren.Length > 0)
                                        {
                                            Form frm = MdiChildren[0];

                                            if (frm.Controls.ContainsKey("gdBase"))
                                            {
                                                BaseGrid gdList = (BaseGrid)frm.Controls["gdBase"];
                                                if (gdList.Row >= (gdList.Rows.Fixed + gdList.Rows.Frozen))
                                                {
                                                    strSelectTag2 = SSCommon.TryParseString(
                                                        gdList.GetData(gdList.Row, "BI_NODE_NO"));
                                                }
                                            }
                                        }
                                    }

                                    // As in AfterSelect, the value is empty when no grid row
                                    // qualifies.
                                    SSCommon.g_TerminalNumber = strSelectTag2;
                                    this.SetDeviceTypeLabel(SSCommon.g_TerminalNumber);
                                }
                            }
                        }
                    }
                    else
                    {
                        // A plain click in terminal mode on the node that is already selected,
                        // where the name values match, redisplays the child form, since no
                        // selection change occurs.
                        if (SwitchDisplay.CheckedTerminal == true)
                        {
                            if (strSelectName == strOldName)
                            {
                                SwitchChildForm(SysConfDBFile);
                            }
                        }
                    }
                }

                // The finally block still runs, so the message thread is ended even after the
                // early returns above.
                return;
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name,
                    ((MethodBase)MethodInfo.GetCurrentMethod()).Name, ex);
            }
            finally
            {
                // Called on every exit without checking InvokeRequired; it ends any message thread
                // started here or by the nested selection events.
                this.Invoke(new SSCommon.ThreadDialogEndDelegate(
                    SSCommon.ThreadDialogEnd), SSCommon.g_MsgFormThread);

                SQLC.CloseDataBese(ref SysConfDBFile);
            }
        }

        /// <summary>
        /// サイズ変更終了時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Parent_ResizeEnd(object sender, EventArgs e)
        {
            // Errors are shown through MessageError and not rethrown.
            try
            {
                // The first control in ShowTerminalPanel shows which panel is active. The exact
                // type is compared, so only the two panel types named here are refreshed.
                if (ShowTerminalPanel.Controls.Count > 0)
                {
                    if (ShowTerminalPanel.Controls[0].GetType() ==
                        typeof(SelectListPanel))
                    {
                        this.m_SelListPanel.Refresh();
                    }
                    else if (ShowTerminalPanel.Controls[0].GetType() ==
                        typeof(SelectLinkPanel))
                    {
                        this.m_SelLinkPanel.Refresh();
                    }
                }

                // A minimized window saves nothing, so its size and position are not written into
                // the settings.
                if (WindowState == FormWindowState.Normal ||
                    WindowState == FormWindowState.Maximized)
                {
                    //======================
                    //終了時に保存する画面サイズ・位置を更新
                    //======================
                    if (WindowState == FormWindowState.Normal)
                    {
                        MainDataList.SupportData.iMainDispWidth = this.Size.Width;
                        MainDataList.SupportData.iMainDispHeight = this.Size.Height;
                    }

                    // The position stored is the origin of the screen that holds the form, not the
                    // window's own location. Example: on a monitor placed right of a
                    // 1920-pixel-wide primary screen, iMainDispX becomes 1920.
                    Screen scrn = Screen.FromControl(this);
                    MainDataList.SupportData.iMainDispX = scrn.Bounds.X;
                    MainDataList.SupportData.iMainDispY = scrn.Bounds.Y;
                }

            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name,
                    ((MethodBase)MethodInfo.GetCurrentMethod()).Name, ex);
            }
        }

        /// <summary>
        /// フォームが閉じられるときに発生するイベント
        /// </summary>
        /// <param name="sender">呼び出し元</param>
        /// <param name="e">イベントエリアメント</param>
        private void Parent_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Opened only when the close goes through the save check; the finally block closes it.
            SQLiteConnection SysConfDBFile = null;

            try
            {
                SSCommon.WriteLog("Debug" + "::" + this.GetType().Name + "::" +
                    ((MethodBase)MethodInfo.GetCurrentMethod()).Name +
                    "::" + "START" + " " +
                    "this.m_CloseMode=[" + m_CloseMode + "]");

                // Only tested after IsFinishSave assigns it.
                DialogResult result = DialogResult.Cancel;

                // Pending cell edits in every MDI child are committed first, so IsFinishSave below
                // sees them in g_EditFlag.
                foreach (ChildDisplay frmChild in this.MdiChildren)
                {
                    if (frmChild.Controls["gdSysConf"] != null)
                    {
                        SystemConfigGrid gdbase =
                        (SystemConfigGrid)frmChild.Controls["gdSysConf"];
                        gdbase.FinishEditing();
                    }
                    else
                    {
                        // For other children each control is passed to BaseGridFinishEditing; the
                        // loop stops as soon as g_EditFlag is true, because one pending edit is
                        // enough to trigger the save prompt.
                        foreach (Control ctrl in frmChild.Controls)
                        {
                            if (SSCommon.g_EditFlag)
                            {
                                break;
                            }
                            BaseGridFinishEditing(ctrl);
                        }
                    }
                }

                // CloseMode.Kill skips the save prompt and the company warnings, so the form
                // closes without asking.
                if (m_CloseMode != CloseMode.Kill)
                {
                    //DBOpen
                    SysConfDBFile = SQLC.OpenDataBese(true);

                    result = this.IsFinishSave(SysConfDBFile);

                    if (result == System.Windows.Forms.DialogResult.Cancel)
                    {
                        // A Cancel result keeps the form open; the END log line is skipped on this
                        // path.
                        e.Cancel = true;
                        return;
                    }
                    else
                    {
                        string message = string.Empty;
                        string messagecheck = string.Empty;

                        #region メッセージ　※削除時にはチェックしない
                        // The opening warning text is added only if at least one company field
                        // turns out to be empty.
                        messagecheck += (MessageCommon.MsgWarSystemSetting1);

                        // Each empty company field appends a CRLF and its own warning line, so the
                        // list grows in the fixed order Const, Create, Call.
                        if (string.IsNullOrEmpty(MainDataList.SystemData.ConstCampany))
                        {
                            message = message + "\r\n";
                            message = message + (MessageCommon.MsgWarConstCompany);
                        }

                        if (string.IsNullOrEmpty(MainDataList.SystemData.CreateCompany))
                        {
                            message = message + "\r\n";
                            message = message + (MessageCommon.MsgWarCreateCompany);
                        }

                        if (string.IsNullOrEmpty(MainDataList.SystemData.CallCompany))
                        {
                            message = message + "\r\n";
                            message = message + (MessageCommon.MsgWarCallCompany);
                        }

                        if (!string.IsNullOrEmpty(message))
                        {
                            // Language "1" puts MsgWarSystemSetting2 before the list; other
                            // languages put it after, with a blank line between. Example: with
                            // only CreateCompany empty and language "1", the text is
                            // MsgWarSystemSetting1, MsgWarSystemSetting2, two CRLFs, then
                            // MsgWarCreateCompany.
                            if (LanguageCommon.g_DisplayLanguage.Equals("1"))
                            {
                                message = messagecheck +
                                    (MessageCommon.MsgWarSystemSetting2) + "\r\n" + message;
                            }
                            else
                            {
                                message = messagecheck +
                                    message + "\r\n\r\n" +
                                    (MessageCommon.MsgWarSystemSetting2);
                            }

                            // Only an explicit No keeps the form open; any other answer lets the
                            // close continue.
                            if (SSCommon.MessageQuestion(message, true) == System.Windows.Forms.DialogResult.No)
                            {
                                e.Cancel = true;
                            }
                        }
                        #endregion
                    }
                }

                SSCommon.WriteLog("Debug" + "::" + this.GetType().Name + "::" +
                    ((MethodBase)MethodInfo.GetCurrentMethod()).Name +
                    "::" + "END   ");

                return;
            }
            catch (Exception ex)
            {
                // After an exception e.Cancel keeps its value at that point, so the close goes
                // ahead unless it was already vetoed.
                SSCommon.MessageError("Parent",
                    ((MethodBase)MethodInfo.GetCurrentMethod()).Name, ex);
            }
            finally
            {
                SQLC.CloseDataBese(ref SysConfDBFile);
            }
        }

        /// <summary>
        /// フォームが閉じられたときに発生するイベント
        /// </summary>
        /// <param name="sender">呼び出し元</param>
        /// <param name="e">イベントエリアメント</param>
        private void Parent_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Runs after FormClosing allowed the close.
            try
            {
                SSCommon.WriteLog("Debug" + "::" + this.GetType().Name + "::" +
                    ((MethodBase)MethodInfo.GetCurrentMethod()).Name +
                    "::" + "START" + " " +
                    "this.m_CloseMode=[" + m_CloseMode + "]");

                // With CloseMode.Kill no settings are written, so the files keep their earlier
                // contents.
                if (m_CloseMode != CloseMode.Kill)
                {
                    // Set before the settings file is written so this session's path is included.
                    MainDataList.SupportData.LastSessionPath =
                        SSCommon.g_LoadSystemDirectry;

                    // Only the maximized flag is stored here; the normal size and position come
                    // from Parent_ResizeEnd.
                    if (this.WindowState == FormWindowState.Maximized)
                    {
                        MainDataList.SupportData.bMainDispFull = true;
                    }
                    else
                    {
                        MainDataList.SupportData.bMainDispFull = false;
                    }

                    //-------------------
                    //ツール設定と一覧ヘッダスタイルをファイルに出力する
                    //-------------------
                    SSCommon.WriteSupportSoftSettingFile();
                    // The settings file is written before the header styles.
                    SSCommon.WriteListHeaderStyle();
                }

                // Called directly, with no Invoke, unlike the selection handlers.
                SSCommon.ThreadDialogEnd(SSCommon.g_MsgFormThread);

                SSCommon.WriteLog("Debug" + "::" + this.GetType().Name + "::" +
                    ((MethodBase)MethodInfo.GetCurrentMethod()).Name +
                    "::" + "END   ");
            }
            catch (ThreadStateException ex)
            {
                // A ThreadStateException is only logged with "NoThrow", so the closing form shows
                // no error dialog for it.
                SSCommon.WriteLog("ThreadStateException" +
                    "::" + this.GetType().Name + "::" +
                    ((MethodBase)MethodInfo.GetCurrentMethod()).Name +
                    "::" + "NoThrow" + "::" + ex);
            }
            catch (Exception ex)
            {
                // Any other error is shown through MessageError.
                SSCommon.MessageError(this.GetType().Name,
                    ((MethodBase)MethodInfo.GetCurrentMethod()).Name, ex);
            }
        }
        #endregion

        #region メニュータブ用のイベント

        /// <summary>
        /// メニュータブのファイルをクリック
        /// </summary>
        /// <param name="sender">呼び出し元</param>
        /// <param name="e">イベントエリアメント</param>
        private void MenuFile_Click(object sender, EventArgs e)
        {
            // The finally block closes this connection only when SQLConst.g_SqlConn is not null.
            SQLiteConnection SysConfDBFile = null;
            try
            {
                SSCommon.WriteLog("Debug" + "::" + this.GetType().Name + "::" +
                    ((MethodBase)MethodInfo.GetCurrentMethod()).Name +
                    "::" + "START" + " ");

                // Starts as Yes so that no command is blocked unless a prompt below returns
                // Cancel.
                DialogResult result = DialogResult.Yes;

                // Focus moves to the menu before anything else runs.
                msMenu.Focus();

                //-----------------------------------------
                //ヘルプフォームが表示中の場合は閉じる
                //-----------------------------------------
                if (SSCommon.frmHelp != null)
                {
                    SSCommon.frmHelp.Close();
                }

                // The sender's string form is the key into MainMenuItems, which gives the command
                // ID compared against "FILE_..." below.
                string strWk = Convert.ToString(sender);
                //DBOpen
                SysConfDBFile = SQLC.OpenDataBese(true);

                // Save is handled on its own: with no edits it only reports that there is nothing
                // to save, and otherwise it asks OK or Cancel before running btnUpdate_Click.
                if ((MainDataList.MainMenuItems[strWk].Equals("FILE_SAVE")) == true)
                {
                    if (SSCommon.g_EditFlag == false)
                    {
                        SSCommon.MessageComplete(MessageCommon.MsgEditNoSave);
                    }
                    else
                    {
                        string strMsg = MessageCommon.MsgEdit;
                        MessageBoxButtons OKCancelListButton = MessageBoxButtons.OKCancel;
                        result = SSCommon.MessageQuestion(strMsg, true, OKCancelListButton);

                        if (result == DialogResult.OK)
                        {
                            //-------------------------
                            //セーブデータ終わるまで待ってて実行
                            //-------------------------
                            btnUpdate_Click(null, new EventArgs());
                        }
                    }
                }
                else
                {
                    // Every other command first resolves unsaved edits; Cancel aborts the command
                    // entirely.
                    result = this.IsFinishSave(SysConfDBFile);
                    if (result == System.Windows.Forms.DialogResult.Cancel)
                    {
                        return;
                    }
                }

                #region
                // FILE_SAVE matches none of these branches, so after saving it falls through to
                // the log and return.
                if ((MainDataList.MainMenuItems[strWk].Equals("FILE_NEW")) == true)
                {
                    string classname = "SupportTool.Dialogs.NewSystemCreate";
                    // The wizard is selected by this class name string, so renaming the dialog
                    // class breaks this command.
                    this.WizardMenu(classname, true, true);
                }
                else if ((MainDataList.MainMenuItems[strWk].Equals("FILE_EDIT")) == true)
                {
                    using (SystemSelect dlg = new SystemSelect(this, true))
                    {
                        dlg.ShowDialog();
                    }
                }
                else if ((MainDataList.MainMenuItems[strWk].Equals("FILE_DELETE")) == true)
                {
                    using (SystemDelete dlg = new SystemDelete())
                    {
                        dlg.ShowDialog();
                    }
                }
                else if ((MainDataList.MainMenuItems[strWk].Equals("FILE_TER_REF")) == true)
                {
                    this.SwitchShowChildForm(
                        new ListSettingFileDownload(), SSConst.MainPanel.None);
                    // Commands that show their own child form arm m_NodeSelectMove, so the next
                    // tree click runs the menu-driven move in NodeMouseClick and reloads that
                    // node.
                    m_NodeSelectMove = true;
                }
                else if ((MainDataList.MainMenuItems[strWk].Equals("FILE_TER_SETTING")) == true)
                {
                    this.SwitchShowChildForm(
                        new ListSettingFileUpload(), SSConst.MainPanel.None);
                    m_NodeSelectMove = true;
                }
                else if ((MainDataList.MainMenuItems[strWk].Equals("FILE_CERTIFICATE")) == true)
                {
                    this.SwitchShowChildForm(
                        new ListCertificateUpload(CertificateSelectMode.Terminal), SSConst.MainPanel.None);
                    m_NodeSelectMove = true;
                }
                else if ((MainDataList.MainMenuItems[strWk].Equals("FILE_LOAD")) == true)
                {
                    this.SwitchShowChildForm(
                        new ListSettingFileLoad(), SSConst.MainPanel.None);
                    //-----------------
                    //独自のノードクリックを作っているため。
                    //-----------------
                    m_NodeSelectMove = true;
                }
                else if ((MainDataList.MainMenuItems[strWk].Equals("FILE_SYSTEM_OUTPUT")) == true)
                {
                    // A modal dialog: the handler waits here until it closes.
                    using (SystemConfigOutputDialog dlg = new SystemConfigOutputDialog(this, false, false))
                    {
                        dlg.ShowDialog();
                    }
                }
                else if ((MainDataList.MainMenuItems[strWk].Equals("FILE_OUTPUT")) == true)
                {
                    this.SwitchShowChildForm(
                        new SuperVisionFileOutput(), SSConst.MainPanel.None);
                    m_NodeSelectMove = true;
                }
                else if ((MainDataList.MainMenuItems[strWk].Equals("FILE_EXIT")) == true)
                {
                    // Close raises FormClosing and FormClosed, which run their own save check and
                    // company warnings.
                    this.Close();
                }
                #endregion

                SSCommon.WriteLog("Debug" + "::" + this.GetType().Name + "::" +
                    ((MethodBase)MethodInfo.GetCurrentMethod()).Name +
                    "::" + "END   ");

                return;
            }
            catch (Exception ex)
            {
                // Errors are shown through MessageError and not rethrown.
                SSCommon.MessageError(this.GetType().Name,
                    ((MethodBase)MethodInfo.GetCurrentMethod()).Name, ex);
            }
            finally
            {
                //DBClose
                if (SQLConst.g_SqlConn != null)
                {
                    // Closing is skipped when SQLConst.g_SqlConn is null.
                    SQLC.CloseDataBese(ref SysConfDBFile);
                }
            }
        }
        #endregion

        #region 内部クラスの定義
        /// <summary>
        /// 終了方法
        /// </summary>
        private enum CloseMode
        {
            /// <summary>
            /// 初期設定時
            /// </summary>
            None,

            /// <summary>
            /// Windows × ボタン
            /// </summary>
            Normal,

            /// <summary>
            /// 強制kill（保存しない等）
            /// </summary>
            Kill
        };
        #endregion
    }
}
