/*
 * Clears a grid row, places image buttons in cells, and copies and pastes cell ranges as
 * tab-separated clipboard text. Cell background colours act as shared editability markers across
 * these methods. ClearRowData and AddButton set the editable colour. Paste skips cells shown in
 * the uneditable or title colour and marks each cell it handles with the editing colour.
 * CellRangeCopy writes display text, so CellRangePaste maps combo and data-map captions back to
 * their stored values. A paste also sets each reached row's EDIT_ROW cell and the global
 * SSCommon.g_EditFlag, then reselects the pasted area.
 */
using C1.Win.C1FlexGrid;
using SupportTool.Commons;
using SupportTool.ConfigFiles;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SupportTool.Controls
{
    public partial class SystemConfigGrid : C1.Win.C1FlexGrid.C1FlexGrid
    {

        #region ClearRowData
        /// <summary>
        /// 引数で受け取った行をクリアするメソッド
        /// </summary>
        /// <param name="tintRow">対象行</param>
        /// <returns>パラメータなし</returns>
        public void ClearRowData(int tintRow)
        {
            // The catch only rethrows, so any exception reaches the caller unchanged.
            try
            {
                // Walks every column index from 0, which in C1FlexGrid includes fixed columns as
                // well as data columns.
                for (int i = 0; i < this.Cols.Count; i++)
                {
                    string strColumnsName = this.Cols[i].Name;
                    // The connection number, edit-row and row-status columns keep their values, so
                    // a cleared row still carries its bookkeeping.
                    if (strColumnsName != "CONS_NUMBER"              //接続番号
                     && strColumnsName != "EDIT_ROW"                 //編集行
                     && strColumnsName != "ROW_STATUS"               //行状態
                     )
                    {
                        // Writing null empties the cell whatever its data type.
                        this.SetData(tintRow, i, null);
                        // The displayed style is read before StyleNew creates a cell-level style,
                        // so a column-wide uneditable colour is seen here too.
                        CellRange cells = this.GetCellRange(tintRow, i);
                        // Cells in the uneditable colour keep it; every other cleared cell goes
                        // back to the editable colour, which also removes the editing colour left
                        // by a paste.
                        if (cells.StyleDisplay.BackColor != SSConst.m_ColorUnEditable)
                        {
                            // StyleNew gives this single cell its own style, so the column style
                            // is left untouched.
                            cells.StyleNew.BackColor = SSConst.m_ColorEditable;
                        }
                    }

                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion

        #region Button
        //----------------------------------------------------------------------
        // ﾎﾞﾀﾝ作成
        //----------------------------------------------------------------------
        private void AddButton(int intSetRow, string strDispKey, System.Drawing.Image imgBtn)
        {
            try
            {
                // Alignment is set on the column style, so every image in that column is centred,
                // not just this row's.
                Cols[strDispKey].StyleNew.ImageAlign = C1.Win.C1FlexGrid.ImageAlignEnum.CenterCenter;
                // The column is found by name and its index is used, so strDispKey must name an
                // existing column.
                this.SetCellImage(intSetRow, Cols[strDispKey].Index, imgBtn);
                // The button cell gets the editable background; CellRangePaste later skips any
                // cell holding an image, so a paste never overwrites a button.
                this.GetCellRange(intSetRow, Cols[strDispKey].Index).StyleNew.BackColor = SSConst.m_ColorEditable;
            }
            catch (Exception)
            {
                throw;
            }
        }
        #region 端末選択
        /// <summary>
        /// Puts the terminal-select button image into the named column of the given row.
        /// </summary>
        private void AddTerSelBtn(int intSetRow, string strDispKey)
        {
            try
            {
                // Delegates to AddButton, which does the alignment, image and colour work.
                AddButton(intSetRow, strDispKey, SSCommon.g_ImgTermSelectButton);
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion

        #region ｸﾞﾙｰﾌﾟ選択
        /// <summary>
        /// Puts the group-select button image into the named column of the given row.
        /// </summary>
        private void AddGrpSelBtn(int intSetRow, string strDispKey)
        {
            try
            {
                // Same path as the other button helpers, differing only in the shared image
                // passed.
                AddButton(intSetRow, strDispKey, SSCommon.g_ImgGroupSelectButton);
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion

        #region Enterボタン
        /// <summary>
        /// Puts the Enter button image into the named column of the given row.
        /// </summary>
        private void AddEnterBtn(int intSetRow, string strDispKey)
        {
            try
            {
                AddButton(intSetRow, strDispKey, SSCommon.g_ImgEnterButton);
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion

        #region Referボタン
        /// <summary>
        /// Puts the Refer button image into the named column of the given row.
        /// </summary>
        private void AddReferBtn(int intSetRow, string strDispKey)
        {
            try
            {
                AddButton(intSetRow, strDispKey, SSCommon.g_ImgReferButton);
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion

        #region メール送信テストボタン
        /// <summary>
        /// Puts the mail-send-test button image into the named column of the given row.
        /// </summary>
        private void AddMailTestBtn(int intSetRow, string strDispKey)
        {
            try
            {
                AddButton(intSetRow, strDispKey, SSCommon.g_ImgMailSendTestButton);
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion
        #endregion

        #region コピー＆ペースト
        /// <summary>
        /// Copies the visible cells of the current selection to the clipboard as tab-separated
        /// columns and newline-terminated rows, the layout CellRangePaste reads back.
        /// </summary>
        private void CellRangeCopy()
        {
            try
            {
                // Rows r1..r2 and columns c1..c2 of the selection bound both loops.
                CellRange cr = this.Selection;
                string strClip = "";
                for (int lintRowCnt = cr.r1; lintRowCnt <= cr.r2; lintRowCnt++)
                {
                    //行非表示である場合スルー
                    if (Rows[lintRowCnt].Visible)
                    {
                        // Tracks the first visible column so tabs go only between values, never
                        // before the first one or after the last.
                        bool bolFirstCol = true;
                        for (int lintColCnt = cr.c1; lintColCnt <= cr.c2; lintColCnt++)
                        {
                            //列非表示である場合スルー
                            if (Cols[lintColCnt].Visible)
                            {
                                // For example, selecting columns 1 to 3 with column 2 hidden and
                                // values a,b,c then d,e,f gives "a\tc\nd\tf\n".
                                if (!bolFirstCol) strClip += "\t";
                                bolFirstCol = false;
                                // DataDisplay is the shown text, so a data-mapped column copies
                                // its caption rather than its stored key.
                                strClip += SSCommon.TryParseString(GetCellRange(lintRowCnt, lintColCnt).DataDisplay);
                            }
                        }
                        // Every visible row, including the last, ends with "\n"; paste strips the
                        // trailing line feed before splitting.
                        strClip += "\n";
                    }
                }
                // Copying an all-hidden selection still sets the clipboard, to an empty string.
                Clipboard.SetDataObject(strClip);
            }
            catch (Exception ex)
            {
                // The error is handed to MessageError and then rethrown to the caller.
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
                throw;
            }
        }



        /// <summary>
        /// Pastes clipboard text starting at the cursor cell. It widens the target past hidden rows
        /// and columns and skips cells judged uneditable. It converts text back to stored values
        /// and validates certain columns before writing.
        /// </summary>
        private void CellRangePaste()
        {
            try
            {
                //貼り付け先の行列取得
                int row = Row;
                // Row and Col are the paste anchor; rowSel and colSel are overwritten below from
                // the clipboard shape, so the current selection size does not limit the paste.
                int col = Col;
                int rowSel = RowSel;
                int colSel = ColSel;
                //コピー情報の取得
                IDataObject obj = Clipboard.GetDataObject();
                string strBuf = string.Empty;

                // Validator used for columns that have an entry in MainDataList.InputStyle.
                ErrChkCommon clsErr = new ErrChkCommon();
                bool bolSingleColumn = false;

                // Clipboard content without text leaves the grid unchanged.
                if (!obj.GetDataPresent(DataFormats.Text))
                {
                    return;
                }
                // Presence is tested for Text but the content is read as UnicodeText.
                strBuf = (string)obj.GetData(DataFormats.UnicodeText);
                //最終行の改行を削除
                strBuf = SSCommon.RemoveEndLineFeed(strBuf);

                // Rows are split on '\n' only, so any "\r" stays inside the pieces until the
                // column step removes it.
                string[] delimRow = { "\n" };
                //「\n」の方は、強制的に与えられる改行を意味する。
                //（「\r&n」（Wordにペーストするとき）や「\r」（メモ帳にペーストしたとき）などの改行と混在しないように）
                //その為、列のデリミタの時に「\r」を削除しなければならない。
                string[] ArrRowData = strBuf.Split(delimRow[0].ToCharArray());
                string[] delimCol = { "\t" };
                // The paste width comes from the first line only; for "1\t2\t3\n4\t5" at anchor
                // (5,2) the target becomes rows 5 to 6 and columns 2 to 4.
                string[] ArrColData = ArrRowData[0].Split(delimCol[0].ToCharArray());

                // Both ends are clamped to the last row and column index, so a large clipboard
                // block is cut at the grid edge.
                rowSel = row + ArrRowData.Length - 1;
                colSel = col + ArrColData.Length - 1;

                if (rowSel >= Rows.Count)
                {
                    rowSel = Rows.Count - 1;
                }
                if (colSel >= Cols.Count)
                {
                    colSel = Cols.Count - 1;
                }

                // Any tab anywhere in the text selects the multi-column path.
                if (strBuf.Contains("\t"))//複数列コピー
                {
                    // Scans the target columns before anything is written; a hidden column bumps
                    // colSel so the scan reaches one more column.
                    for (int j = col; j <= colSel; j++)
                    {
                        //選択回数超えの場合、終了
                        if (j > Cols.Count - 1)
                        {
                            break;
                        }
                        if (!Cols[j].Visible)
                        {
                            // Hidden columns take no clipboard field, so the range grows by one to
                            // keep the field count.
                            colSel++;
                        }
                        else
                        {
                            switch (Cols[j].Name)
                            {
                                case "FU_RECEIPT_GREETING_SPACE_TEXT":
                                    // Multi-column text over the greeting column is refused with a
                                    // warning naming the column caption, and the grid is not
                                    // changed at all.
                                    SSCommon.MessageWarning(MessageCommon.MsgComWarMultiCopy.Replace("[ReplaceString]", MainDataList.HeaderCaptions[Cols[j].Name].Code5));
                                    return;
                            }
                        }
                    }

                    //行列のチェック
                    rowSel = row + ArrRowData.Length - 1;
                    colSel = col + ArrColData.Length - 1;

                    if (rowSel >= Rows.Count)
                    {
                        rowSel = Rows.Count - 1;
                    }
                    if (colSel >= Cols.Count)
                    {
                        colSel = Cols.Count - 1;
                    }
                }
                else//単一列コピー
                {
                    // Single-column text needs special handling only when pasting into the
                    // greeting column.
                    switch (Cols[col].Name)
                    {
                        case "FU_RECEIPT_GREETING_SPACE_TEXT":
                            // 全角空白区切りで挨拶文１を入力
                            bolSingleColumn = true;
                            // Rebuilds the row list so lines that belong to one greeting cell are
                            // joined with '\n'.
                            List<string> LintData = new List<string>();

                            for (int j = 0; j <ArrRowData.Length;j++)
                            {
                                strBuf = ArrRowData[j];
                                // A piece containing "\r" is joined with the following piece, and
                                // the check then moves to the piece just joined. For example,
                                // "A\r","B\r","C","D" becomes "A\r\nB\r\nC" and "D".
                                if (ArrRowData[j].Contains("\r"))
                                {
                                    while (ArrRowData[j].Contains("\r"))
                                    {
                                        strBuf += '\n' + ArrRowData[j + 1];
                                        j++;
                                    }
                                }
                                // The joined text keeps its "\r" characters, because the
                                // single-column path skips the "\r" removal later.
                                LintData.Add(strBuf);
                            }

                            // Each joined entry now fills one grid row, so the row count is
                            // recomputed from the shorter list.
                            ArrRowData = LintData.ToArray();

                            //行列のチェック
                            rowSel = row + ArrRowData.Length - 1;
                            colSel = col + ArrColData.Length - 1;

                            if (rowSel >= Rows.Count)
                            {
                                rowSel = Rows.Count - 1;
                            }
                            if (colSel >= Cols.Count)
                            {
                                colSel = Cols.Count - 1;
                            }
                            break;
                        default:
                            break;
                    }
                }


                //行数、列数カウンタの初期化
                int lintArrRowData = 0;
                // The column field counter restarts on each row; the row field counter only
                // advances for visible rows.
                int lintArrColData = 0;
                // Keeps the base right edge so each row starts from the same width before its own
                // hidden-column widening.
                int lintTmpColSel = colSel;
                int lintRow = row;
                while (lintRow <= rowSel)
                {
                    //行数が行表示数を超えた場合は終了
                    if (Rows.Count - 1 < lintRow)
                    {
                        // Stops at the grid end and clamps the reselection to the last row.
                        rowSel = Rows.Count - 1;
                        break;
                    }
                    else if (!Rows[lintRow].Visible)
                    {
                        // A hidden row extends the target by one and, with the increment at the
                        // loop end, consumes no clipboard line.
                        rowSel++;
                        lintArrRowData--;
                    }
                    else
                    {
                        try
                        {
                            colSel = lintTmpColSel;//colSelの初期化を行う。じゃないと選択範囲が狭まっていくから。
                            lintArrColData = 0;
                            // Each row is split on its own; a line with fewer fields than the
                            // first throws IndexOutOfRangeException, which ends the paste through
                            // the outer handler.
                            ArrColData = ArrRowData[lintArrRowData].Split(delimCol[0].ToCharArray());
                            for (int lintCol = col; lintCol <= colSel; lintCol++)
                            {
                                if (!bolSingleColumn)
                                {
                                    // In multi-cell mode "\r" from CRLF text is removed so it does
                                    // not end up in a cell.
                                    ArrColData[lintArrColData] = ArrColData[lintArrColData].Replace("\r", string.Empty);
                                }


                                //選択回数超えの場合、終了
                                if (Cols.Count - 1 < lintCol)
                                {
                                    // Past the last column the row stops, and colSel is pulled
                                    // back by one.
                                    colSel--;
                                    break;
                                }

                                CellRange cells = GetCellRange(lintRow, lintCol);
                                CellStyle cellStyle = GetCellRange(lintRow, lintCol).StyleDisplay;

                                // Hidden columns take no field and extend colSel, so the next
                                // visible column gets this field.
                                if (!Cols[lintCol].Visible)//列非表示である場合スルー
                                {
                                    colSel++;
                                }
                                else
                                {
                                    //端末種別が空行であれば、スルー
                                    if (Cols[lintCol].Name == "BI_DEVICE_TYPE")
                                    {
                                        string DevType = SSCommon.TryParseString(this[lintRow, "ROW_STATUS"]);
                                        if (!string.IsNullOrEmpty(DevType))
                                        {
                                            // An "Add" row goes past the column-colour check
                                            // below, because that check is an else-if of this one,
                                            // and is checked only by cell colour and image.
                                            if (!DevType.Equals("Add"))
                                            {
                                                lintArrColData++;
                                                continue;
                                            }
                                        }
                                        else
                                        {
                                            lintArrColData++;
                                            continue;
                                        }
                                    }

                                    //編集不可のセルのスルー
                                    else if (Cols[lintCol].StyleDisplay.BackColor == SSConst.m_ColorUnEditable ||
                                        Cols[lintCol].StyleDisplay.BackColor == SSConst.m_TitleGridColor)
                                    {
                                        lintArrColData++;
                                        continue;
                                    }

                                    //編集不可のセルのスルー
                                    if (cellStyle.BackColor == SSConst.m_ColorUnEditable ||
                                       cellStyle.BackColor == SSConst.m_TitleGridColor)
                                    {
                                        lintArrColData++;
                                    }
                                    //編集不可のセルのスルー
                                    else if (cells.Image != null)
                                    {
                                        lintArrColData++;
                                    }
                                    else
                                    {
                                        //DataMapが使われているコンボボックスの文字列を数値に変換してセットする---
                                        if (Cols[lintCol].DataMap != null && Cols[lintCol].DataMap.Count > 0)
                                        {
                                            // Finds the first data-map key whose caption equals
                                            // the pasted text and stores that key; with no match
                                            // the cell keeps its value.
                                            foreach (object o in Cols[lintCol].DataMap.Keys)
                                            {
                                                if ((string)Cols[lintCol].DataMap[o] == ArrColData[lintArrColData])
                                                {
                                                    this[lintRow, lintCol] = o;
                                                    break;
                                                }
                                            }
                                        }
                                        else if (Cols[lintCol].Editor != null &&
                                            Cols[lintCol].Editor.GetType().Equals(typeof(ComboBox)))
                                        {
                                            // Compares each combo item's text with the field; when
                                            // several items match, the last one is stored.
                                            ComboBox cbo = (ComboBox)GetCellRange(lintRow, lintCol).StyleDisplay.Editor;
                                            for (int i = 0; i < cbo.Items.Count; i++)
                                            {
                                                if (SSCommon.TryParseString(cbo.Items[i]).Equals(ArrColData[lintArrColData]))
                                                {
                                                    this[lintRow, lintCol] = cbo.Items[i];
                                                }
                                            }
                                        }
                                        else if (cells.StyleDisplay.Editor != null &&
                                            cells.StyleDisplay.Editor.GetType().Equals(typeof(ComboBox)))
                                        {
                                            // コンボボックスの場合、テキスト貼り付け
                                            ComboBox objCombo = (ComboBox)cells.StyleDisplay.Editor;
                                            // Same text match for an editor set on the cell style
                                            // rather than the column.
                                            for (int lintComboRow = 0; lintComboRow < objCombo.Items.Count; lintComboRow++)
                                            {
                                                if (SSCommon.TryParseString(objCombo.Items[lintComboRow]).Equals(ArrColData[lintArrColData]))
                                                {
                                                    this[lintRow, lintCol] = objCombo.Items[lintComboRow];
                                                }
                                            }
                                        }

                                        else if (cells.StyleDisplay.DataMap != null && cells.StyleDisplay.DataMap.Count > 0)
                                        {
                                            //同じ列で添え字違うが１つでもDataMapが存在したら、数値を貼り付け
                                            ComboBox cbo = (ComboBox)cells.StyleDisplay.Editor;
                                            // With a cell data map but no combo editor, keys are
                                            // read as string or int according to the cell's data
                                            // type, and the matching key is stored.
                                            if (cbo == null)
                                            {
                                                if (cells.StyleDisplay.DataType == typeof(string))
                                                {
                                                    foreach (string intKey in cells.StyleDisplay.DataMap.Keys)
                                                    {
                                                        if (SSCommon.TryParseString(cells.StyleDisplay.DataMap[intKey]) == ArrColData[lintArrColData])
                                                        {
                                                            SetData(lintRow, lintCol, intKey);
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    foreach (int intKey in cells.StyleDisplay.DataMap.Keys)
                                                    {
                                                        if (SSCommon.TryParseString(cells.StyleDisplay.DataMap[intKey]) == ArrColData[lintArrColData])
                                                        {
                                                            SetData(lintRow, lintCol, intKey);
                                                        }
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // With a combo editor present, the matching item is
                                                // stored instead of a map key.
                                                for (int lintComboRow = 0; lintComboRow < cbo.Items.Count; lintComboRow++)
                                                {
                                                    if (SSCommon.TryParseString(cbo.Items[lintComboRow]).Equals(ArrColData[lintArrColData]))
                                                    {
                                                        SetData(lintRow, lintCol, cbo.Items[lintComboRow]);
                                                    }
                                                }
                                            }
                                        }
                                        // Booleanの場合
                                        else if (cells.StyleDisplay.DataType != null &&
                                            cells.StyleDisplay.DataType.Equals(typeof(System.Boolean)))
                                        {
                                            // Only the exact texts "True" and "False" are stored;
                                            // other text leaves the value unchanged but the cell
                                            // still gets the editing colour.
                                            if (ArrColData[lintArrColData] == "True" || ArrColData[lintArrColData] == "False")
                                            {
                                                bool bolTmp = SSCommon.TryParseBoolean(ArrColData[lintArrColData]);
                                                SetData(lintRow, lintCol, bolTmp);
                                            }
                                        }
                                        else
                                        {
                                            //==================================================
                                            //その他の入力禁止情報チェック
                                            //==================================================
                                            if (MainDataList.InputStyle.ContainsKey(Cols[lintCol].Name))
                                            {
                                                // Text that fails the column's format rule is
                                                // skipped, but empty text is always written, which
                                                // clears the cell.
                                                if (!clsErr.IsStringFormat(Cols[lintCol].Name, ArrColData[lintArrColData], false) && !string.IsNullOrEmpty(ArrColData[lintArrColData]))
                                                {
                                                    lintArrColData++;
                                                    continue;
                                                }


                                                switch (Cols[lintCol].Name)
                                                {
                                                    // Under IPv6 transmission, an SMTP server value
                                                    // containing a colon is not pasted for a row whose
                                                    // node number maps to an IX-series terminal.
                                                    case "FU_SMTP_SERVER_NAME":
                                                        //音声通信プロトコルがIPv6であるなら
                                                        if ("IPv6" == MainDataList.SystemData.Transmission
                                                         && Cols.Contains("BI_NODE_NO"))
                                                        {
                                                            string strNodNo = SSCommon.TryParseString(GetData(lintRow, "BI_NODE_NO"));
                                                            if (MainDataList.TerminalBaseList.ContainsKey(strNodNo))
                                                            {
                                                                if ("IX" == SSCommon.ChkReleaseType(MainDataList.TerminalBaseList[strNodNo])//有効な端末が「IX」シリーズであると
                                                                 && ArrColData[lintArrColData].Contains(":"))
                                                                {
                                                                    lintArrColData++;
                                                                    continue;
                                                                }
                                                            }
                                                        }
                                                        break;
                                                    // For both transfer-destination columns on IX-series
                                                    // rows, text of 6 or more characters is skipped, for
                                                    // example "12345" is pasted and "123456" is not.
                                                    case "TS_ABSENCE_TRANSFER_DST_NODE_NO_VER3_01":
                                                                                                         ////音声通信プロトコルがIPv4であるなら 敢えて限定しない
                                                    case "TS_DELAY_TRANSFER_DST_NODE_NO_VER3_01":
                                                        if (Cols.Contains("BI_NODE_NO"))
                                                        {
                                                            string strNodNo2 = SSCommon.TryParseString(GetData(lintRow, "BI_NODE_NO"));
                                                            if (MainDataList.TerminalBaseList.ContainsKey(strNodNo2))
                                                            {
                                                                string strReleaseType = SSCommon.ChkReleaseType(MainDataList.TerminalBaseList[strNodNo2]);
                                                                if ("IX" == strReleaseType     //有効な端末が「IX」シリーズであると
                                                                    && 6 <= ArrColData[lintArrColData].Length) //入力文字数が６以上となる場合
                                                                {
                                                                    lintArrColData++;
                                                                    continue;
                                                                }
                                                            }
                                                        }
                                                        break;
                                                    default:
                                                        break;
                                                }
                                            }
                                            else
                                            {
                                                switch (Cols[lintCol].Name)
                                                {
                                                    // This column is checked with
                                                    // FU_CONTACT_OUTPUT_1_TIME's format rule, and here
                                                    // empty text is checked too.
                                                    case "FU_CONTACT_OUTPUT_1_TIME_RE":
                                                        if (!clsErr.IsStringFormat("FU_CONTACT_OUTPUT_1_TIME", ArrColData[lintArrColData], false))
                                                        {
                                                            lintArrColData++;
                                                            continue;
                                                        }
                                                        break;
                                                    default:
                                                        break;
                                                }
                                            }

                                            // Other columns receive the raw pasted text.
                                            this[lintRow, lintCol] = ArrColData[lintArrColData];
                                        }
                                        // The editing colour marks every cell reached in this
                                        // branch, even when no combo or map entry matched.
                                        cells.StyleNew.BackColor = SSConst.m_ColorEditing;
                                        lintArrColData++;
                                    }
                                }
                            }
                            // EDIT_ROW is set for every visible row the loop processes, whether or
                            // not any of its cells changed.
                            SetData(lintRow, "EDIT_ROW", true);
                            //変更フラグを立てる
                            SSCommon.g_EditFlag = true;
                        }
                        catch (Exception ex)
                        {
                            // An error inside a row goes to MessageError and is rethrown; an index
                            // error then ends silently in the outer handler.
                            SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
                            throw;
                        }
                    }
                    lintRow++;
                    lintArrRowData++;
                }
                // セレクタの再設定
                Select(row, col, rowSel, colSel, true);
            }
            catch (IndexOutOfRangeException)
            {
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
                // Other errors are reported through MessageError and rethrown to the caller, with
                // cells already written left as pasted.
                throw;
            }
        }
        #endregion
    }

}
