/*
 * Adds copy and paste to the call-send settings grid and its text editor, scrolls the grid to a
 * named column, and reloads the grid when the call-send kind changes. It also updates cell colors
 * after edits and tracks the selected terminal. Paste calls gdBase_AfterEdit for each pasted cell,
 * so pasted values get the same color handling as typed ones. DispChange clears the cached lists
 * and dictionaries before InitializeGrid rebuilds the grid, then stores the kind in
 * m_KindCallSend. The one-argument overload and gdBase_AfterEdit both read that field.
 * gdBase_SelChange writes the selected row's node number to SSCommon.g_TerminalNumber and
 * refreshes the parent's device label.
 */
using SupportTool.Commons;
using SupportTool.ConfigFiles;
using SupportTool.Forms;
using SupportTool.Sql;
using System;
using System.Data;
using System.Data.SQLite;
using System.Reflection;
using System.Windows.Forms;

namespace SupportTool.Displays
{
    /// <summary>
    /// 発信設定画面に使用される表示情報管理クラス
    /// </summary>
    public partial class ListCallSend : ChildDisplay
    {
        #region ***** 公開メソッド *****
        /// <summary>
        /// コンテキストメニュー初期化
        /// </summary>
        private void InitializeContextMenu()
        {
            try
            {
                // メニュー定義
                ContextMenuStrip menu = new ContextMenuStrip();
                // The order of these items matters: the handlers below attach by index, so index 0
                // must stay Copy and index 1 must stay Paste.
                menu.Items.Add(SSConstLanguage.LanguageData.ContextCopy, SSCommon.g_ImgCopy);
                menu.Items.Add(SSConstLanguage.LanguageData.ContextPaste, SSCommon.g_ImgPaste);

                // クリックイベント設定
                menu.Items[0].Click += (e, k) => gdBase.CellRangeCopy();

                // クリックイベント設定
                menu.Items[1].Click += (e, k) => 
                {
                    // After the paste, Row/Col and RowSel/ColSel are the two corners of the
                    // selection. The user can drag in any direction, so either corner may be the
                    // larger one.
                    gdBase.CellRangePaste();

                    // AfterEdit イベント呼び出し
                    int l_Row1 = gdBase.Row;
                    int l_Col1 = gdBase.Col;
                    int l_Row2 = gdBase.RowSel;
                    int l_Col2 = gdBase.ColSel;

                    // 範囲対応
                    if (l_Row1 > l_Row2)
                    {
                        // Swaps the corners so the loops run upward. Example: Row=5 and RowSel=2
                        // become 2..5. Without the swap, the loop condition fails at once and no
                        // AfterEdit runs.
                        int t = l_Row1;
                        l_Row1 = l_Row2;
                        l_Row2 = t;
                    }
                    if (l_Col1 > l_Col2)
                    {
                        int t = l_Col1;
                        l_Col1 = l_Col2;
                        l_Col2 = t;
                    }

                    // 指定範囲の処理実行
                    for (int l_Row = l_Row1; l_Row <= l_Row2; l_Row++)
                    {
                        for (int l_Col = l_Col1; l_Col <= l_Col2; l_Col++)
                        {
                            // Calls AfterEdit for every cell in the rectangle, including columns
                            // its switch ignores. Unlike the editor menu, checkbox columns are not
                            // filtered out here.
                            gdBase_AfterEdit(gdBase, new C1.Win.C1FlexGrid.RowColEventArgs(l_Row, l_Col));
                        }
                    }
                };

                // コンテキストメニュー設定
                gdBase.ContextMenuStrip = menu;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// リンク入力画面に合わせた表示位置移動処理
        /// </summary>
        /// <param name="strColName">コントロールの列名
        /// (※一番左(備考)の列に合わせる場合は未指定で良い)</param>
        public void LinkMove(String strColName)
        {
            try
            {
                // パラメータチェック
                if (string.IsNullOrEmpty(strColName))
                {
                    // 備考列移動
                    strColName = "CA_CALL_MODE";
                }
                // Logs the resolved column name before the Cols lookup, so the name is already
                // recorded if the scroll line below throws. An empty argument becomes
                // CA_CALL_MODE.
                SSCommon.WriteLog("Debug::ListCallSend::" + MethodBase.GetCurrentMethod().Name + "::strColName=[" + strColName + "]");
                // 発信設定表示位置説と同じ位置に移動
                gdBase.LeftCol = gdBase.Cols[strColName].Index;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 発信ｺﾝﾎﾞﾎﾞｯｸｽ切り替え処理
        /// (※ﾛｸﾞ出力用クラス初期化後に使用すること)
        /// </summary>
        /// <param name="SqlConn">SQLコネクション</param>
        /// <param name="intDspNo">呼出し元識別</param>
        ///<param name="blnDispForm">切り替わり前後の表示について表示するかどうか</param>
        /// <returns>true=正常,false=エラー</returns>
        public bool DispChange(SQLiteConnection SqlConn, int intDspNo, bool blnDispForm)
        {
            // The result stays false unless PrepareChgDsp succeeds and the whole reload finishes.
            bool blnRetVal = false;
            // The cast runs outside the try block. The finally clause relies on ParentWK, so the
            // parent form must be a Parent.
            Parent ParentWK = (Parent)this.ParentForm;

            // If PrepareChgDsp returns false, nothing is cleared or reloaded. The parent's
            // previous combo index is set back to the current m_KindCallSend, and the method
            // returns false.
            try
            {
                // ログ出力設定
                if (ParentWK.PrepareChgDsp(SqlConn) == true)
                {
                    // Clears all cached code names, schedules and timer group/priority maps before
                    // InitializeGrid refills them, so entries from the previous kind do not carry
                    // over.
                    m_dicCode3Name.Clear();
                    // プッシュボタンの項目クリア
                    m_IndividualSchedule.Clear();
                    m_aryMidList.Clear();

                    m_dicMidListSchSH.Clear();
                    m_dicMidListSchSM.Clear();
                    m_dicMidListSchEH.Clear();
                    m_dicMidListSchEM.Clear();
                    m_dicMidListSchGroupGRP.Clear();
                    m_dicMidListSchGroupPRI.Clear();
                    m_dicTimerChgGrp.Clear();
                    m_dicTimerChgPri.Clear();
                    if (blnDispForm)
                    {
                        // The change message is created only when blnDispForm is true.
                        // EndDispChangeMessage in finally still runs in every case.
                        ParentWK.CreateDispChangeMessage();
                    }

                    // 発信設定
                    InitializeGrid(SqlConn, intDspNo, SSCommon.g_dtCalendarDate);
                    // The new kind is stored only after InitializeGrid returns. If InitializeGrid
                    // throws, m_KindCallSend keeps the old kind.
                    m_KindCallSend = intDspNo;
                    gdBase.SetColsTextAlign();

                    // 正常終了
                    blnRetVal = true;
                }
                else
                {
                    // 切替前のインデックスへ戻す
                    ParentWK.m_SelLinkPanelComboPrevIndex = m_KindCallSend;
                }
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                // Runs on success, on a false PrepareChgDsp result and on a rethrown exception, so
                // the parent's change message is always closed.
                ParentWK.EndDispChangeMessage();
            }

            return blnRetVal;
        }

        /// <summary>
        /// 発信ｺﾝﾎﾞﾎﾞｯｸｽ切り替え処理
        /// (※ﾛｸﾞ出力用クラス初期化後に使用すること)
        /// </summary>
        /// <param name="SqlConn">SQLコネクション</param>
        public void DispChange(SQLiteConnection SqlConn)
        {
            // Reloads the grid with the stored m_KindCallSend. It shows no change message, has no
            // finally clause, and ignores a false result from PrepareChgDsp.
            Parent ParentWK = (Parent)this.ParentForm;

            try
            {
                // ログ出力設定
                if (ParentWK.PrepareChgDsp(SqlConn) == true)
                {
                    // Clears the same caches as the three-argument overload, so InitializeGrid
                    // starts from empty collections.
                    m_dicCode3Name.Clear();
                    // プッシュボタンの項目クリア
                    m_IndividualSchedule.Clear();
                    m_aryMidList.Clear();

                    m_dicMidListSchSH.Clear();
                    m_dicMidListSchSM.Clear();
                    m_dicMidListSchEH.Clear();
                    m_dicMidListSchEM.Clear();
                    m_dicMidListSchGroupGRP.Clear();
                    m_dicMidListSchGroupPRI.Clear();
                    m_dicTimerChgGrp.Clear();
                    m_dicTimerChgPri.Clear();

                    // 発信設定
                    InitializeGrid(SqlConn, m_KindCallSend, SSCommon.g_dtCalendarDate);
                    gdBase.SetColsTextAlign();
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// CellEditControl 直前処理
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント</param>
        public void gdBase_SetupEditor(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            try
            {
                // Attaches a menu only when the active editor is a TextBox. Other editors keep
                // their default context menu.
                if (gdBase.Editor is System.Windows.Forms.TextBox)
                {
                    // A new menu is built each time an editor is set up, so the handlers close
                    // over the current grid state.
                    ContextMenuStrip menu = new ContextMenuStrip();

                    menu.Items.Add(SSConstLanguage.LanguageData.ContextCopy, SSCommon.g_ImgCopy);
                    menu.Items.Add(SSConstLanguage.LanguageData.ContextPaste, SSCommon.g_ImgPaste);

                    // イベント
                    menu.Items[0].Click += (v, k) =>
                    {
                        // FinishEditing commits the editor's text to the cell first, so Copy
                        // includes the value being typed.
                        gdBase.FinishEditing();
                        gdBase.CellRangeCopy();
                    };
                    menu.Items[1].Click += (x, k) =>
                    {
                        // Commits the pending edit before pasting, so the paste overwrites a
                        // committed cell.
                        gdBase.FinishEditing();
                        gdBase.CellRangePaste();
                        // AfterEdit を走らせる
                        int l_Row1 = gdBase.Row;
                        int l_Col1 = gdBase.Col;
                        int l_Row2 = gdBase.RowSel;
                        int l_Col2 = gdBase.ColSel;
                        for (int l_Col = l_Col1; l_Col <= l_Col2; l_Col++)
                        {
                            for (int l_Row = l_Row1; l_Row <= l_Row2; l_Row++)
                            {
                                // 着信ヘッダおよび[編集直後の表示がチェックボタン列]を除く
                                if ((gdBase.Cols[l_Col].DataType == null) || (gdBase.Cols[l_Col].DataType.Equals(typeof(bool)) == false))
                                {
                                    // Forwards the editor's sender, not gdBase. gdBase_AfterEdit
                                    // does not read sender.
                                    gdBase_AfterEdit(sender, new C1.Win.C1FlexGrid.RowColEventArgs(l_Row, l_Col));
                                }
                            }
                        }
                    };

                    // コンテキストメニューを関連付ける
                    gdBase.Editor.ContextMenuStrip = menu;
                }
            }
            catch (Exception ex)
            {
                // Errors are reported through MessageError and not rethrown, which leaves the grid
                // usable.
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }
        #endregion ***** 公開メソッド *****

        #region ***** イベント処理 *****
        /// <summary>
        /// AfterEdit イベント処理
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント</param>
        private void gdBase_AfterEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            try
            {
                // イベント引数より編集セル情報取得
                int iCurCol = e.Col;
                // Only the cell position is used. Reactions depend on the column name, and the new
                // value is read from the grid.
                int iCurRow = e.Row;

                // 端末番号取得
                string strDeviceNo = SSCommon.TryParseString(gdBase.GetData(iCurRow, "BI_NODE_NO"));
                string strDBVal = string.Empty;
                string strCurVal = string.Empty;

                // 付加が必要な項目確認
                string strCol = string.Empty;
                string strCurText = string.Empty;
                string strDevTypeName = string.Empty;
                Int32 iRingTimeColIdx = 0;

                // Switches on the column name. Any column not listed falls through with no effect.
                strCol = gdBase.Cols[iCurCol].Name;
                strCurText = SSCommon.TryParseString(gdBase.GetData(iCurRow, iCurCol));
                switch (strCol)
                {
                    #region " 呼出し時間処理 "
                    case "CA_RING_TIME":
                    case "CA_CONTACT_INPUT1_CALL_RING_TIME":
                    case "CA_CONTACT_INPUT2_CALL_RING_TIME":
                    case "CA_CONTACT_INPUT3_CALL_RING_TIME":
                    case "CA_CONTACT_INPUT4_CALL_RING_TIME":
                    case "CA_CONTACT_INPUT5_CALL_RING_TIME":
                    case "CA_CONTACT_INPUT6_CALL_RING_TIME":

                        // 呼出し時間列取得
                        iRingTimeColIdx = gdBase.Cols[strCol].Index;

                        // 【呼出し時間】列の"呼出し時間"項目が編集不可でない場合のみ処理を実行
                        if (gdBase.GetCellRange(iCurRow, iRingTimeColIdx).StyleNew.BackColor != SSConst.m_ColorUnEditable)
                        {
                            // 変更後のセルデータが "指定なし(-1)" の場合は【呼出し時間】列の"呼出し時間セット"項目を初期化
                            if (strCurText == "-1")
                            {
                                // "-1" means not specified, so the companion cell is shown as
                                // uneditable.
                                gdBase.GetCellRange(iCurRow, iRingTimeColIdx + 1)
                                    .StyleNew.BackColor = SSConst.m_ColorUnEditable;
                            }
                            // 変更後のセルデータが "指定なし(-1)" 以外の場合の処理
                            else
                            {
                                // 変更前のセルデータ取得を追加↓
                                SQLiteConnection SqlConnRead = SQLCommon.ROpenDataBese();
                                // Reads the stored value through a connection from
                                // SQLCommon.ROpenDataBese, which is closed right after this single
                                // read.
                                strDBVal = SSCommon.DBDataRead(SqlConnRead, strDeviceNo, strCol);
                                SQLCommon.CloseDataBese(ref SqlConnRead);

                                // 変更前のセルデータが "指定なし(-1)" の場合は string.empty を設定
                                if (strDBVal == "-1")
                                {
                                    // Treats a stored "-1" as empty before comparing. Example: DB
                                    // "-1" and an empty _TEXT cell compare equal.
                                    strDBVal = string.Empty;
                                }

                                // 【呼出し時間】列の"呼出し時間セット"項目にも同じ値がセットされていた場合、
                                // "呼出し時間セット"項目を"編集済み(黄色)"で表示する
                                strCurVal = SSCommon.TryParseString(gdBase.GetData(iCurRow, $"{strCol}_TEXT"));
                                // Compares the stored value with the matching _TEXT column, such
                                // as CA_RING_TIME_TEXT. Equal values get m_ColorEditable;
                                // different values get m_ColorEditing.
                                if (strDBVal == strCurVal)
                                {
                                    gdBase.GetCellRange(iCurRow, iRingTimeColIdx + 1)
                                        .StyleNew.BackColor = SSConst.m_ColorEditable;
                                }
                                // 値が異なる場合、「編集中(濃い緑)」で表示する
                                else
                                {

                                    gdBase.GetCellRange(iCurRow, iRingTimeColIdx + 1)
                                        .StyleNew.BackColor = SSConst.m_ColorEditing;
                                }
                                // 変更前のセルデータ取得を追加↑
                            }
                        }
                        // The case does nothing if the edited cell already has the uneditable back
                        // color.
                        break;
                    #endregion
                    #region " 発信方法処理 "
                    case "CA_CALL_MODE":
                    case "CA_CONTACT_INPUT1_MODE":
                    case "CA_CONTACT_INPUT2_MODE":
                    case "CA_CONTACT_INPUT3_MODE":
                    case "CA_CONTACT_INPUT4_MODE":
                    case "CA_CONTACT_INPUT5_MODE":
                    case "CA_CONTACT_INPUT6_MODE":
                        // デバイスタイプ取得
                        strDeviceNo = SSCommon.TryParseString(gdBase.GetData(iCurRow, "BI_NODE_NO"));
                        // Maps the node number to its BI_DEVICE_TYPE, then to that device type's
                        // KeyName. Both lookups need the node and the type to exist in
                        // MainDataList.
                        string strDevType = MainDataList.TerminalBaseList[strDeviceNo].TerminalData["BI_DEVICE_TYPE"];
                        strDevTypeName = MainDataList.DeviceTypes[strDevType].KeyName;
                        // 値変更時処理
                        strCurVal = SSCommon.TryParseString(gdBase.GetData(iCurRow, strCol));
                        // Passes the current m_KindCallSend, so the combo-dependent column
                        // settings follow the kind last loaded by DispChange.
                        ChgComboBoxColSetting(strDevTypeName, iCurRow, strCol, strCurVal, m_KindCallSend);
                        break;
                        #endregion
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// SelChange イベント処理
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント</param>
        private void gdBase_SelChange(object sender, System.EventArgs e)
        {
            try
            {
                // Rows at or after Fixed + Frozen are data rows. Example: with 1 fixed and 1
                // frozen row, rows 2 and up give a node number.
                if (gdBase.Row >= (gdBase.Rows.Fixed + gdBase.Rows.Frozen))
                {
                    SSCommon.g_TerminalNumber = SSCommon.TryParseString(gdBase.GetData(gdBase.Row, "BI_NODE_NO"));
                }
                else
                {
                    // A header or frozen row clears the global terminal number, so the parent
                    // label is set from an empty string.
                    SSCommon.g_TerminalNumber = string.Empty;
                }
                // 端末ラベル反映
                ((Parent)this.ParentForm).SetDeviceTypeLabel(SSCommon.g_TerminalNumber);
            }
            catch (Exception ex)
            {
                // Errors are shown through MessageError and not rethrown, so the label update is
                // skipped but selection still works.
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }
        #endregion ***** イベント処理 *****
    }
}
