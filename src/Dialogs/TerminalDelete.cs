/*
 * Shows the system's terminals in a grid with a tickable first column and deletes the ticked ones
 * on a worker thread while a modal progress dialog is open. The Delete button handler collects the
 * ticked terminal numbers and starts DeleteThread with the shared SQLite connection and that list.
 * It then waits on the progress dialog. The thread first clears the deleted numbers from every
 * terminal that stays, then deletes each number and records the successes in m_DelTerList. The
 * handler compares that list with its request to choose the message, and ClosedMode and DelTerList
 * report the outcome to the caller.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Drawing;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using SupportTool.Commons;
using SupportTool.ConfigFiles;
using SupportTool.Controls;
using SupportTool.Sql;
using static SupportTool.Commons.SSConstLanguage;

namespace SupportTool.Dialogs
{
    /// <summary>
    /// 端末削除ダイアログ
    /// </summary>
    public partial class TerminalDelete : SupportTool.Forms.DialogDisplay
    {
        /// <summary>列 - 選択</summary>
        internal const int COL_SELECT = 0;
        /// <summary>列 - 端末番号</summary>
        internal const int COL_NUMBER = 1;

        /// <summary>ウィザードからの呼出し</summary>
        private bool m_WizardFlg;
        /// <summary>スレッド</summary>
        private Thread m_Thread;
        /// <summary>終了状態(システム構成ダイアログと共通)</summary>
        private SystemConfigDialog.CloseMode m_CloseMode = SystemConfigDialog.CloseMode.Kill;
        /// <summary>削除した端末番号</summary>
        private List<string> m_DelTerList = new List<string>();

        /// <summary>終了状態</summary>
        public SystemConfigDialog.CloseMode ClosedMode
        {
            // Stays Kill unless the Cancel button sets Cancel or a finished delete sets OK, so
            // closing the window any other way reports Kill.
            get { return m_CloseMode; }
        }

        /// <summary>削除した端末番号</summary>
        public List<string> DelTerList
        {
            // Returns the field itself, filled by the worker thread with only the numbers
            // DeleteNodeNo reported as deleted.
            get { return m_DelTerList; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="blnWizardFlg">ウィザードからの呼出し:true</param>
        public TerminalDelete(bool blnWizardFlg)
        {
            try
            {
                SSCommon.WriteLog("Debug::TerminalDelete::" + MethodBase.GetCurrentMethod().Name + "::START:");
                m_WizardFlg = blnWizardFlg;
                InitializeComponent();
                // The wizard flag chooses between the two title texts here and again for lblTitle
                // below.
                this.Text = LanguageData.CmnMainCaption + " - [" + (blnWizardFlg ? LanguageData.DelLblDisplayTitleWizard : LanguageData.DelLblDisplayTitle) + "]";
                this.Font = new Font(SSCommon.g_DefaultFont, 9);
                this.lblTitle.Font = new Font(SSCommon.g_DefaultFont, 14.25F, FontStyle.Bold);
                this.lblTitle.Text = blnWizardFlg ? LanguageData.DelLblDisplayTitleWizard : LanguageData.DelLblDisplayTitle;
                this.lblText.Text = LanguageData.DelLblText_1;
                this.btnExe.Text = LanguageData.DelLblBtn_1;
                this.btnCancel.Text = LanguageData.DlgCommonBtnCancel;

                // Passing null leaves out the status column, so this grid has exactly the five
                // columns set up by FillTerminalGrid.
                FillTerminalGrid(this.gdTerList, null);

                this.btnExe.Click += new EventHandler(this.btnExe_Click);
                // Cancel records CloseMode.Cancel before closing, so the caller can tell it apart
                // from a close through the window frame.
                this.btnCancel.Click += (s, e) => { m_CloseMode = SystemConfigDialog.CloseMode.Cancel; this.Close(); };
                SSCommon.SetControlText(this.Controls, this.Name);
                SSCommon.WriteLog("Debug::TerminalDelete::" + MethodBase.GetCurrentMethod().Name + "::END  :");
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
                // Rethrows after reporting, so a failed construction never hands back a dialog.
                throw;
            }
        }

        /// <summary>
        /// 端末一覧グリッド作成(選択・番号・名称・設置場所・機種[・状態])
        /// </summary>
        /// <param name="grid">対象グリッド</param>
        /// <param name="strStatusCaption">状態列の見出し(null:状態列なし)</param>
        internal static void FillTerminalGrid(BaseGrid grid, string strStatusCaption)
        {
            // Key order fixes the column indexes: 0 is the tick column (COL_SELECT), 1 the
            // terminal number (COL_NUMBER), and name, location and type sit at 2 to 4, matching
            // the SetData indexes in the row loop.
            string[] keys = { "CONS_SELECT", "BI_NODE_NO", "BI_DEVICE_NAME", "BI_LOCATION", "BI_DEVICE_TYPE" };
            // Cutting the rows back to one drops rows from any earlier fill and keeps only the
            // header row that receives the captions.
            grid.Rows.Count = 1;
            grid.Rows.Fixed = 1;
            grid.Cols.Fixed = 0;
            // With a status caption the count is 6 and column 5 gets the key UPLOAD_STATUS and the
            // passed caption; with null it is 5.
            grid.Cols.Count = keys.Length + (strStatusCaption == null ? 0 : 1);
            for (int i = 0; i < grid.Cols.Count; i++)
            {
                string strKey = i < keys.Length ? keys[i] : "UPLOAD_STATUS";
                grid.Cols[i].Name = strKey;
                grid.SetData(0, i, i < keys.Length ? MainDataList.HeaderCaptions[strKey].Code5 : strStatusCaption);
                // Only keys that have a style entry get a width; the others keep the grid's
                // default.
                if (MainDataList.HeaderStyles.ContainsKey(strKey))
                {
                    grid.Cols[i].Width = MainDataList.HeaderStyles[strKey].Width;
                }
                // Only the tick column can be edited; every other column is tinted with the title
                // colour.
                grid.Cols[i].AllowEditing = (i == COL_SELECT);
                if (i != COL_SELECT)
                {
                    grid.Cols[i].StyleNew.BackColor = SSConst.m_TitleGridColor;
                }
            }
            // A Boolean data type makes column 0 hold check boxes, which btnExe_Click reads back
            // with GetCellCheck.
            grid.Cols[COL_SELECT].DataType = typeof(Boolean);
            grid.ScrollBars = ScrollBars.Both;
            foreach (string strNo in MainDataList.TerminalBaseList.Keys)
            {
                TerminalBaseDataList tbData = MainDataList.TerminalBaseList[strNo];
                grid.Rows.Add();
                // Each added row is the last one, so its index is Count - 1; with the header at
                // row 0 the first terminal lands in row 1.
                int iRow = grid.Rows.Count - 1;
                grid.SetData(iRow, COL_NUMBER, SSCommon.TBDataListRead(tbData, "BI_NODE_NO"));
                grid.SetData(iRow, 2, SSCommon.TBDataListRead(tbData, "BI_DEVICE_NAME"));
                grid.SetData(iRow, 3, SSCommon.TBDataListRead(tbData, "BI_LOCATION"));
                grid.SetData(iRow, 4, Device.GetCompatibleTypeName(SSCommon.TBDataListRead(tbData, "BI_DEVICE_TYPE")));
                if (strStatusCaption != null)
                {
                    // Every row starts with the not-executed status text.
                    grid.SetData(iRow, 5, LanguageData.StGridNotExec);
                }
            }
        }

        /// <summary>
        /// 削除ボタン押下
        /// </summary>
        private void btnExe_Click(object sender, EventArgs e)
        {
            try
            {
                SSCommon.WriteLog("Response::TerminalDelete::" + MethodBase.GetCurrentMethod().Name + "::START");
                // A result of zero or less ends the click without deleting anything.
                int iCnt = SSCommon.chkGridSelect(this.gdTerList, COL_SELECT, MessageCommon.MsgWarDelTermNotSelect, MessageCommon.MsgConfDelTerm);
                if (iCnt <= 0)
                {
                    return;
                }
                // 全端末は削除できない
                if (iCnt >= this.gdTerList.Rows.Count - this.gdTerList.Rows.Fixed)
                {
                    // Rows.Count minus Rows.Fixed is the number of terminal rows: with 4 terminals
                    // Count is 5 and Fixed is 1, so ticking all 4 stops here and at least one
                    // terminal always remains.
                    SSCommon.MessageWarning(MessageCommon.MsgWarDelTermAllSelect);
                    return;
                }
                List<string> delList = new List<string>();
                // Starting at Rows.Fixed skips the header row.
                for (int i = this.gdTerList.Rows.Fixed; i < this.gdTerList.Rows.Count; i++)
                {
                    if (this.gdTerList.GetCellCheck(i, COL_SELECT) == C1.Win.C1FlexGrid.CheckEnum.Checked)
                    {
                        delList.Add(SSCommon.TryParseString(this.gdTerList.GetData(i, COL_NUMBER)));
                    }
                }

                // The progress dialog is kept in the shared SSCommon.g_MsgForm, where the worker's
                // progress updates reach it.
                SSCommon.g_MsgForm = SSCommon.CreateCountDialog(this, MessageCommon.MsgExec, MessageCommon.MsgNowDelTerm, string.Empty);
                m_Thread = new Thread(new ParameterizedThreadStart(this.DeleteThread));
                // ParameterizedThreadStart takes a single object, so the connection and the list
                // travel as an object array that DeleteThread unpacks in the same order.
                m_Thread.Start(new object[] { SQLConst.g_SqlConn, delList });
                // ShowDialog is modal, so the lines below run only after the progress dialog
                // closes; DeleteThread ends by invoking ThreadDialogEnd on this thread.
                SSCommon.g_MsgForm.ShowDialog();

                // Equal counts mean every requested number was deleted: asking for 3 and deleting
                // 2 shows the error message.
                if (m_DelTerList.Count == delList.Count)
                {
                    SSCommon.MessageComplete(MessageCommon.MsgCompDelTerm);
                }
                else
                {
                    SSCommon.MessageError(MessageCommon.MsgErrDelTermFalse);
                }
                // OK is set after the error message too, so the caller must read DelTerList to
                // learn which numbers actually went.
                m_CloseMode = SystemConfigDialog.CloseMode.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                // An exception here leaves the dialog open and ClosedMode unchanged, because Close
                // is never reached.
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
            finally
            {
                SSCommon.WriteLog("Response::TerminalDelete::" + MethodBase.GetCurrentMethod().Name + "::END");
            }
        }

        /// <summary>
        /// 削除スレッド(残る端末から削除端末の情報を消してから削除する)
        /// </summary>
        /// <param name="args">DB接続, 削除端末番号リスト</param>
        private void DeleteThread(object args)
        {
            try
            {
                object[] datas = (object[])args;
                SQLiteConnection cnn = (SQLiteConnection)datas[0];
                List<string> delList = (List<string>)datas[1];
                // Copying the keys into an array gives a fixed total for the progress text and a
                // list that later changes to TerminalBaseList cannot disturb during the loop.
                string[] keys = new string[MainDataList.TerminalBaseList.Keys.Count];
                MainDataList.TerminalBaseList.Keys.CopyTo(keys, 0);
                // The total and the running count use the same ZeroFillFormat width of 4, so the
                // progress reads as count/total.
                string strTotal = SSCommon.ZeroFillFormat(keys.Length, 4);
                int iCnt = 0;
                foreach (string strNo in keys)
                {
                    iCnt++;
                    // BeginInvoke posts the progress text to the UI thread without waiting; the
                    // count covers every terminal, including the ones being deleted.
                    this.BeginInvoke(new SSCommon.CountDialogDelegate(SSCommon.CountFormChg),
                        MessageCommon.MsgComDataWrite.Replace("[ReplaceString]", SSCommon.ZeroFillFormat(iCnt, 4) + "/" + strTotal));
                    // Only terminals that stay are cleared of the deleted numbers; the deleted
                    // ones are removed whole in the next loop.
                    if (!delList.Contains(strNo))
                    {
                        // In the wizard too the deleted numbers leave the transfer schedule in the station's folder
                        // (Cancel puts back the copy taken at the start), except for a renumbered station, whose
                        // schedule is held until Complete and loses them below.
                        SSCommon.NodeInformationClear(cnn, strNo, delList, true, m_WizardFlg && SSCommon.g_RenumberTransferSched.ContainsKey(strNo));
                    }
                }
                // Deletion starts only after every remaining terminal has been cleared, and a
                // number is recorded only when DeleteNodeNo returns true, which feeds the count
                // check in btnExe_Click.
                foreach (string strNo in delList)
                {
                    if (SSCommon.DeleteNodeNo(cnn, strNo, m_WizardFlg))
                    {
                        m_DelTerList.Add(strNo);
                        // Transfer schedules held for stations renumbered in this session (written on
                        // Complete) lose the deleted station as the schedule files above do. Its own held schedule goes.
                        SSCommon.g_RenumberTransferSched.Remove(strNo);
                        foreach (TerminalDataList tdlHeld in SSCommon.g_RenumberTransferSched.Values)
                        {
                            // A foreach variable cannot be passed by ref, so the entry is copied
                            // into a local first.
                            TerminalDataList tdlTransfer = tdlHeld;
                            // Null entries in the held schedules are skipped.
                            if (tdlTransfer != null)
                            {
                                SSCommon.UpdateScheduleTransferTermNoDataNewIX(ref tdlTransfer, strNo, string.Empty, false);
                            }
                        }
                    }
                }
                // The terminal file list is reloaded from CommonData\SettingFileList.txt under
                // g_LoadSystemDirectry, and numbering is refreshed, only when no exception has
                // been thrown before this point.
                SSCommon.IsLoadTerminalFileList(SSCommon.g_LoadSystemDirectry + "\\CommonData\\SettingFileList.txt");
                SSCommon.RefreshConsNumber();
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
            finally
            {
                // Runs in finally, so ThreadDialogEnd receives m_Thread on the UI thread whether
                // or not the work threw, and Invoke waits for it.
                this.Invoke(new SSCommon.ThreadDialogEndDelegate(SSCommon.ThreadDialogEnd), m_Thread);
            }
        }
    }
}
