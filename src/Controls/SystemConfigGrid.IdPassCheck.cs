/*
 * Checks the ID and password entries of the terminal rows currently shown in the grid, and flags
 * those rows while the check runs. The visible window comes from the global display offset and the
 * page interval. Rows are marked through the EDIT_ROW column and the shared SSCommon.g_EditFlag,
 * and ErrChkCommon runs the check. On success the marks are cleared; on failure a warning is shown
 * and the marks stay set. Every exit path ends the asterisk dialog thread.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using System.Data.SQLite;
using SupportTool.Commons;
using SupportTool.ConfigFiles;
using SupportTool.Displays;
using System.Reflection;

namespace SupportTool.Controls
{
    public partial class SystemConfigGrid : C1FlexGrid
    {
        #region ID・PASSチェック背景灰色設定
        /// <summary>
        /// ID・PASSワードチェック時の背景灰色設定処理
        /// </summary>
        /// <param name="SqlConn">DB connection</param>
        /// <param name="listForm">Terminal List Update-Dialog Instance</param>
        /// <param name="strWriteNode">編集元のノード名(Terminal or MRT Rec)</param>
        public void IsIdPassChkGridData(SQLiteConnection SqlConn, ListSetting listForm, string strWriteNode)
        {
            // Tracks whether EndUpdate is still owed. It only becomes true after BeginUpdate
            // succeeds, and the failure path resets it after calling EndUpdate itself, so the
            // finally block does not repeat the call.
            bool bRet = false;
            try
            {
                //更新開始
                this.BeginUpdate();
                bRet = true;

                int iStart = 0;
                int iCnt = 0;
                string[] strArrayKeys;

                // Example: with 30 terminals, offset 20 and interval 15, 20 + 15 >= 30 holds, so
                // iCnt is 30 - 20 = 10. Otherwise the full interval is used.
                iStart = SSCommon.g_TerminalDispRowsOffset;

                //開始位置 + 配置最大数がリスト数を超えていないかチェック
                if ((iStart + MainDataList.SupportData.iTerminal_Disp_interval) >= MainDataList.TerminalBaseList.Count)
                {
                    //リスト数より大きければ
                    iCnt = MainDataList.TerminalBaseList.Count - iStart;
                }
                else
                {
                    iCnt = MainDataList.SupportData.iTerminal_Disp_interval;
                }

                int iGrdRow = 0;                                                //GridのRow数
                string strMcOfsTmp = string.Empty;

                //Dictionaryのkey名をString配列に入れる
                strArrayKeys = MainDataList.TerminalBaseList.Keys.ToArray();

                #region Rowの編集不可に設定
                for (var j = 0; j < iCnt; j++)
                {
                    // Grid rows are offset by 5 from the window index, so list entry iStart + j is
                    // shown on grid row j + 5.
                    iGrdRow = j + 5;
                    this.SetData(iGrdRow, "EDIT_ROW", true);
                    SSCommon.g_EditFlag = true;

                }
                #endregion

                #region ID・Passman 入力チェック
                var errChk = new ErrChkCommon();
                string strErrMsg = string.Empty;
                List<int> rows = new List<int>();
                // The message and row list are passed by ref, along with the admin ID grid section
                // located through the BI_ADMIN_ID header caption codes.
                if (!errChk.IsSaveTerminalListCheck(SqlConn, listForm, strWriteNode, ref strErrMsg,
                    SysGridLargeMidList[MainDataList.HeaderCaptions["BI_ADMIN_ID"].Code1][MainDataList.HeaderCaptions["BI_ADMIN_ID"].Code2],
                    ref rows))
                {
                    // On this path EDIT_ROW and g_EditFlag stay true for the shown rows.
                    this.EndUpdate();
                    bRet = false;

                    //アスタリスクのダイアログを終了
                    Invoke(new SSCommon.ThreadDialogEndDelegate(SSCommon.ThreadDialogEnd), SSCommon.g_MsgFormThread);

                    //エラー処理実施
                    SSCommon.MessageWarning(strErrMsg);

                    return;
                }
                #endregion

                #region 背景灰色に設定
                for (var i = 0; i < iCnt; i++)
                {
                    var dValue = MainDataList.TerminalBaseList[strArrayKeys[i + iStart]];
                    iGrdRow = i + 5;
                    // Clears the mark set earlier for the same rows, using the same offset of 5.
                    this.SetData(iGrdRow, "EDIT_ROW", false);
                    SSCommon.g_EditFlag = false;
                }
                #endregion



                return;
            }
            catch (Exception ex)
            {
                SSCommon.WriteLog("Exception::SystemConfigGrid::" +
                            MethodBase.GetCurrentMethod().Name + "::" + ex);
                // The shared flag is reset before rethrowing, so an exception does not leave it
                // set.
                SSCommon.g_EditFlag = false;
                throw;
            }
            finally
            {
                if (bRet == true)
                {
                    this.EndUpdate();
                }

                //アスタリスクのダイアログを終了
                Invoke(new SSCommon.ThreadDialogEndDelegate(SSCommon.ThreadDialogEnd), SSCommon.g_MsgFormThread);

            }


        }
        #endregion






    }
}
