/*
 * Runs a C1FlexGrid subclass that lists terminals as rows and their settings as columns. It
 * decides whether the right-click menu may open, fills cells from terminal data lists, and marks
 * edited cells. It also switches editing of the basic-info columns and shows or hides columns and
 * rows. SetTermData picks how to store a value from the column's setup in a fixed order: DataMap,
 * cell editor, DataType, plain value. The CellEditable methods share state with the rest of the
 * tool through the EDIT_ROW column, SSCommon.g_EditFlag and SSCommon.g_ChangeNodeNoFlag, and
 * SwitchRowVisible later reads EDIT_ROW back. The visibility methods rely on header rows 0 and 1
 * (and row 2 in one overload) holding the group keys of each column, plus
 * MainDataList.HeaderStyles, and they wrap their changes in BeginUpdate/EndUpdate so the grid is
 * redrawn once.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using SupportTool.Commons;
using SupportTool.ConfigFiles;

namespace SupportTool.Controls
{
    public partial class SystemConfigGrid : C1.Win.C1FlexGrid.C1FlexGrid
    {
        /// <summary>列名に使う基本情報キー</summary>
        private enum SysCnf { BI_NODE_NO, BI_DEVICE_NAME, BI_LOCATION, BI_DEVICE_TYPE }

        #region "Event"
        // -----------------------------------------------------------------------
        //  Code Information:
        /// <summary>
        ///  コンテキストメニュー表示処理イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        // -----------------------------------------------------------------------
        public void SystemConfigGrid_ContextMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Any exception here is reported through SSCommon.MessageError and then swallowed, so
            // the menu opens with e.Cancel left as it was.
            try
            {
                // Row/Col is the anchor of the selection and RowSel/ColSel its other corner. The
                // anchor can lie below or to the right of that corner when the user drags upward
                // or leftward.
                int intSelectedFirstRow = this.Row;
                int intSelectedFirstCol = this.Col;
                int intSelectedEndRow = this.RowSel;
                int intSelectedEndCol = this.ColSel;

                // The corners are put in order so the range test below works; for example, a drag
                // from row 8 up to row 3 gives Row=8, RowSel=3, which becomes the range 3..8.
                if (intSelectedFirstRow > intSelectedEndRow)
                {
                    int swap = intSelectedFirstRow;
                    intSelectedFirstRow = intSelectedEndRow;
                    intSelectedEndRow = swap;
                }

                if (intSelectedFirstCol > intSelectedEndCol)
                {
                    int swap = intSelectedFirstCol;
                    intSelectedFirstCol = intSelectedEndCol;
                    intSelectedEndCol = swap;
                }

                // Only a block of more than one cell is kept. A right-click inside it returns
                // without cancelling, so the menu opens and its actions see the whole block as the
                // selection.
                if (intSelectedFirstRow != intSelectedEndRow || intSelectedFirstCol != intSelectedEndCol)
                {
                    if (
                        (this.MouseRow >= intSelectedFirstRow) && (this.MouseRow <= intSelectedEndRow) &&
                        (this.MouseCol >= intSelectedFirstCol) && (this.MouseCol <= intSelectedEndCol)
                        )
                    {
                        // 選択済みの場合、マウスカーソル位置のセルの処理をスキップする
                        return;
                    }
                }

                // The clicked cell now replaces the selection, so the same variables are reused to
                // hold the mouse position.
                intSelectedFirstRow = this.MouseRow;
                intSelectedFirstCol = this.MouseCol;

                // マウスがグリッド外にある場合は処理を行わずに終了
                if (intSelectedFirstRow < 0 || intSelectedFirstCol < 0)
                {
                    // A negative MouseRow or MouseCol means the pointer is not over a cell.
                    // Setting Cancel stops the context menu from showing.
                    e.Cancel = true;
                    return;
                }

                // マウスが固定行の上にある場合は処理を行わずに終了
                if (intSelectedFirstRow < this.Rows.Fixed)
                {
                    // Rows below Rows.Fixed are the header rows, where no menu is offered.
                    e.Cancel = true;
                    return;
                }

                // マウスがタイトルの上にある場合は処理を行わずに終了
                C1.Win.C1FlexGrid.CellRange cell = this.GetCellRange(intSelectedFirstRow, intSelectedFirstCol);
                // Title cells are recognised only by their background colour. StyleNew reads the
                // cell's own style and StyleDisplay the style used for drawing, so a title colour
                // set at either level blocks the menu.
                if (cell.StyleNew.BackColor == SSConst.m_TitleGridColor)
                {
                    e.Cancel = true;
                    return;
                }
                else if (cell.StyleDisplay.BackColor == SSConst.m_TitleGridColor)
                {
                    e.Cancel = true;
                    return;
                }
                // ユーザ名登録マークの上にある場合は処理を行わずに終了
                if (cell.Image != null)
                {
                    // Any cell showing an image is treated as the user-name registration mark,
                    // whatever the image is.
                    e.Cancel = true;
                    return;
                }

                // フォーカス移動
                this.Select(intSelectedFirstRow, intSelectedFirstCol);
                // The selection is moved to the clicked cell before the menu opens, so menu
                // actions that read Row/Col act on the right-clicked cell.
                this.Focus();
            }
            catch (Exception ex)
            {
                // Errors are shown to the user instead of being rethrown, because this runs as a
                // UI event handler.
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }
        #endregion

        #region "Function"

        #region "端末PGから設定値"
        // -----------------------------------------------------------------------
        //  Code Information:
        /// <summary>
        /// セル設定処理 端末PGから取得した設定値をセルに対して設定する
        /// </summary>
        /// <param name="intRow">セルの行番号</param>
        /// <param name="strColName">対象ヘッダ名</param>
        /// <param name="TDataList">端末PGから取得した設定値クラス</param>
        /// <param name="strReleaseType">リリースタイプ</param>
        // -----------------------------------------------------------------------
        public void SetTermData(int intRow, string strColName, TerminalDataList TDataList, string strReleaseType)
        {
            try
            {
                // The device key is resolved before any branch, so this lookup runs for every
                // column, not only for the combo cells that use keyDeviceType.
                string deviceType = SSCommon.TryParseString(GetData(intRow, SysCnf.BI_DEVICE_TYPE.ToString()));
                string keyDeviceType = MainDataList.DeviceTypes[deviceType].KeyName;

                // 端末スペックから対象の項目が無い場合
                if (!TDataList.AllSettingList.Contains(strColName))
                {
                    // A setting the terminal's spec does not list is blanked and painted with the
                    // uneditable colour; this method only changes the colour and does not touch
                    // AllowEditing.
                    SetData(intRow, strColName , string.Empty);
                    GetCellRange(intRow , Cols[strColName].Index).StyleNew.BackColor = SSConst.m_ColorUnEditable;
                    return;
                }

                // The branch order decides the format. A column with a DataMap receives the raw
                // value so the map can translate it for display, and editor, DataType and plain
                // columns are tried only after that.
                if (Cols[strColName].DataMap != null)
                {
                    SetData(intRow, strColName, SSCommon.TDataListRead(TDataList, strColName));
                }
                else if (GetCellRange(intRow , Cols[strColName].Index).StyleNew.Editor != null)
                {
                    // コンボボックスを含むセルはコンボ用の文言を設定する
                    if (GetCellRange(intRow , Cols[strColName].Index).StyleNew.Editor.GetType().Equals(typeof(ComboBox)))
                    {
                        // The combo text is built from this column together with the column
                        // directly to its right (Index + 1), the release type and the device key,
                        // so each combo column must be followed by its partner column in the
                        // layout.
                        SetData(intRow, strColName, SSCommon.GetComboData(TDataList, strColName,
                            Cols[Cols[strColName].Index + 1].Name, strReleaseType, keyDeviceType));
                    }
                    else
                    {
                        SetData(intRow, strColName, SSCommon.TDataListRead(TDataList, strColName));
                    }
                }
                else if (Cols[strColName].DataType != null)
                {
                    // Checkbox columns store a check state instead of text: "1" gives Checked, "2"
                    // gives Unchecked, and anything else also gives Unchecked.
                    if (Cols[strColName].DataType.Equals(typeof(Boolean)))
                    {
                        string checkboxValue = SSCommon.TDataListRead(TDataList, strColName);
                        if (checkboxValue.Equals("1"))
                        {
                            SetCellCheck(intRow, Cols[strColName].Index, C1.Win.C1FlexGrid.CheckEnum.Checked);
                        }
                        else if (checkboxValue.Equals("2"))
                        {
                            SetCellCheck(intRow, Cols[strColName].Index, C1.Win.C1FlexGrid.CheckEnum.Unchecked);
                        }
                        else
                        {
                            // checkboxにチェックボックス<チェックされている値>以外が設定された場合のログを出力
                            SetCellCheck( intRow, Cols[strColName].Index, C1.Win.C1FlexGrid.CheckEnum.Unchecked);
                            // Only a non-empty unexpected value is logged; for example "0" is
                            // unchecked and logged, while "" is unchecked silently.
                            if (!string.IsNullOrEmpty(checkboxValue))
                            {
                                SSCommon.WriteLog($"Error::SystemConfigGrid::{MethodBase.GetCurrentMethod().Name}::intRow=[{intRow}] strKeyName=[{strColName}] " +
                                    $"CHECKBOX=[{checkboxValue}] Value NG");
                            }
                        }
                    }
                    else
                    {
                        SetData(intRow, strColName, SSCommon.TDataListRead(TDataList, strColName));
                    }
                }
                else
                {
                    // 対象項目のみ
                    SetData(intRow, strColName, SSCommon.TDataListRead(TDataList, strColName));
                }
            }
            catch (Exception)
            {
                // The exception is passed on unchanged, so error reporting is left to the caller.
                throw;
            }
        }
        #endregion

        #region "端末PGから基本設定値"
        // -----------------------------------------------------------------------
        //  Code Information:
        /// <summary>
        /// セル設定処理 端末PGから取得した基本設定値をセルに対して設定する
        /// </summary>
        /// <param name="intRow">セルの行番号</param>
        /// <param name="strColName">対象ヘッダ名</param>
        /// <param name="TBDataList">端末PGから取得した基本設定値クラス</param>
        // -----------------------------------------------------------------------
        public void SetTermData(int intRow, string strColName, TerminalBaseDataList TBDataList)
        {
            // Same cell-filling rules as the TerminalDataList overload, except that there is no
            // device-type lookup and the combo text comes from the base data list and column name
            // alone.
            try
            {
                // 端末スペックから対象の項目が無い場合
                if (!TBDataList.AllSettingList.Contains(strColName))
                {
                    // A setting the base spec does not list is painted uneditable and blanked, the
                    // same as in the other overload.
                    GetCellRange(intRow, Cols[strColName].Index).StyleNew.BackColor = SSConst.m_ColorUnEditable;
                    SetData(intRow, strColName, string.Empty);
                    return;
                }

                if (Cols[strColName].DataMap != null)
                {
                    SetData(intRow, strColName, SSCommon.TBDataListRead(TBDataList, strColName));
                }
                else if (GetCellRange(intRow , Cols[strColName].Index).StyleNew.Editor != null)
                {
                    // コンボボックスを含むセルはコンボ用の文言を設定する
                    if (GetCellRange(intRow , Cols[strColName].Index).StyleNew.Editor.GetType().Equals(typeof(ComboBox)))
                    {
                        // Unlike the other overload, no partner column, release type or device key
                        // is passed for combo text here.
                        SetData(intRow, strColName, SSCommon.GetComboData(TBDataList, strColName));
                    }
                    else
                    {
                        SetData(intRow, strColName, SSCommon.TBDataListRead(TBDataList, strColName));
                    }
                }
                else if (Cols[strColName].DataType != null)
                {
                    // typeof(bool) is the same type as the typeof(Boolean) used in the other
                    // overload, so checkbox columns are detected the same way.
                    if (Cols[strColName].DataType.Equals(typeof(bool)))
                    {
                        string strSettingValue = SSCommon.TBDataListRead(TBDataList, strColName);
                        // The same mapping applies: "1" checks the box, "2" and any other value
                        // uncheck it, and only a non-empty unexpected value is logged.
                        if (strSettingValue.Equals("1"))
                        {
                            SetCellCheck(intRow , Cols[strColName].Index , C1.Win.C1FlexGrid.CheckEnum.Checked);
                        }
                        else if (strSettingValue.Equals("2"))
                        {
                            SetCellCheck(intRow , Cols[strColName].Index , C1.Win.C1FlexGrid.CheckEnum.Unchecked);
                        }
                        else
                        {
                            // checkboxにチェックボックス<チェックされている値>以外が設定された場合のログを出力
                            SetCellCheck(intRow , Cols[strColName].Index , C1.Win.C1FlexGrid.CheckEnum.Unchecked);
                            if ( !string.IsNullOrEmpty(strSettingValue) )
                            {
                                SSCommon.WriteLog($"Error::SystemConfigGrid::{MethodBase.GetCurrentMethod().Name}::intRow=[{intRow}] strKeyName=[{strColName}] " +
                                    $"CHECKBOX=[{strSettingValue}] Value NG");
                            }
                        }
                    }
                    else
                    {
                        string data = SSCommon.TBDataListRead(TBDataList, strColName);
                        SetData(intRow, strColName, data);
                    }
                }
                else
                {
                    // 対象項目のみ
                    string data = SSCommon.TBDataListRead(TBDataList, strColName);
                    SetData(intRow, strColName, data);
                }
            }
            catch (Exception)
            {
                // Rethrown unchanged for the caller to report.
                throw;
            }
        }
        #endregion

        #region "セル編集色設定"
        // -----------------------------------------------------------------------
        //  Code Information:
        /// <summary>
        /// 変更セルの色をセット    
        /// </summary>
        /// <param name="intRow">変更されたセルの行</param>
        /// <param name="intCol">変更されたセルの列</param>
        /// <param name="strNew">変更された値</param>
        // -----------------------------------------------------------------------
        private void CellEditable(int intRow, int intCol, string strNew)
        {
            try
            {
                // The current cell text is compared with strNew, and nothing happens when they are
                // equal. This overload sets only the colour and flags; it does not write strNew
                // into the cell.
                if (!SSCommon.TryParseString(GetData(intRow, intCol)).Equals(strNew))
                {
                    this.GetCellRange(intRow, intCol).StyleNew.BackColor = SSConst.m_ColorEditing;
                    // A node-number change also raises a separate global flag, alongside the
                    // general edit flag set below.
                    if (Cols[intCol].Name.Equals(SysCnf.BI_NODE_NO.ToString()))
                    {
                        SSCommon.g_ChangeNodeNoFlag = true;
                    }
                    // The row's EDIT_ROW marker records that it holds edits; SwitchRowVisible
                    // reads this marker to decide whether a hidden added row must be cleared.
                    this.SetData(intRow, "EDIT_ROW", true);
                    SSCommon.g_EditFlag = true;
                }
            }
            catch (Exception ex)
            {
                // The error is shown and also rethrown, so the caller's flow stops too.
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
                throw;
            }
        }
        // -----------------------------------------------------------------------
        //  Code Information:
        /// <summary>
        /// 変更エルの色をセット(ヘッダ名指定)
        /// </summary>
        /// <param name="intRow">変更されたセルの行</param>
        /// <param name="strColName">変更された列のヘッダ名</param>
        /// <param name="strOld">変更された列の値</param>
        /// <param name="strNew">変更された値</param>
        // -----------------------------------------------------------------------
        private void CellEditable(int intRow, string strColName, string strOld, string strNew)
        {
            try
            {
                // The old value comes from the caller, not from the grid. The comparison is exact
                // and case-sensitive, so "abc" to "ABC" counts as a change.
                if (!strOld.Equals(strNew))
                {
                    this.GetCellRange(intRow, Cols[strColName].Index).StyleNew.BackColor = SSConst.m_ColorEditing;
                    if (strColName.Equals(SysCnf.BI_NODE_NO.ToString()))
                    {
                        SSCommon.g_ChangeNodeNoFlag = true;
                    }
                    // Unlike the three-argument overload, this one stores the new value in the
                    // cell itself, after setting the colour and node-number flag.
                    this.SetData(intRow, strColName, strNew);
                    this.SetData(intRow, "EDIT_ROW", true);
                    SSCommon.g_EditFlag = true;
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
                // Shown and rethrown, as in the other overload.
                throw;
            }
        }
        // -----------------------------------------------------------------------
        //  Code Information:
        /// <summary>
        /// 効果音チェックマーク押下での変更エルの色をセット(ヘッダ名指定)
        /// </summary>
        /// <param name="intRow">変更されたセルの行</param>
        /// <param name="intCol">変更されたセルの列</param>
        /// <param name="strNewNo">変更された番号の値</param>
        /// <param name="strNewCustom">変更された用途の値</param>
        // -----------------------------------------------------------------------
        private void CellEditableSound(TerminalDataList TDataList, int intRow, int intCol, string strNewNo, string strNewCustom)
        {
            try
            {
                // The baseline is the value received from the terminal, not the current cell: the
                // number comes from column intCol and the purpose from the column directly to its
                // right.
                string keyNo = SSCommon.TDataListRead(TDataList, Cols[intCol].Name);
                string keyCustom = SSCommon.TDataListRead(TDataList, Cols[intCol + 1].Name);
                SSCommon.WriteLog("Debug::" + this.GetType().Name + "::" + MethodBase.GetCurrentMethod().Name +
                    "::intRow:strKeyName=[" + intRow + ":" + Cols[intCol].Name + "] " + "strOld→strNew=[" + keyNo + ":" + keyCustom + "→" + strNewNo + ":" + strNewCustom + "]");
                // Either part differing counts as a change; for example "3":"A" to "3":"B" marks
                // the cell. Matching values leave any colour set earlier in place.
                if (!keyNo.Equals(strNewNo) || !keyCustom.Equals(strNewCustom))
                {
                    // Only the number cell is coloured, even when only the purpose value changed.
                    this.GetCellRange(intRow, intCol ).StyleNew.BackColor = SSConst.m_ColorEditing; //音源番号と用途欄が変更あった場合のみ色を変える。
                    this.SetData(intRow, "EDIT_ROW", true);
                    SSCommon.g_EditFlag = true;
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
                throw;
            }
        }
        #endregion

        #region "ユーザ名判定処理"
        // -----------------------------------------------------------------------
        //  Code Information:
        /// <summary>
        /// ユーザ名登録判定処理
        /// </summary>
        /// <param name="blnEdit">編集を行うかのフラグ</param>
        // -----------------------------------------------------------------------
        public void UserNameRegistEnabled(bool blnEdit)
        {
            try
            {
                Color setColor;
                // When editing is on, the node number, device name and location columns become
                // editable and no columns are frozen. When it is off, they become read-only, take
                // the title colour, and the leftmost six columns stay fixed while scrolling.
                if (blnEdit)
                {
                    this.Cols[SysCnf.BI_NODE_NO.ToString()].AllowEditing = true;
                    this.Cols[SysCnf.BI_DEVICE_NAME.ToString()].AllowEditing = true;
                    this.Cols[SysCnf.BI_LOCATION.ToString()].AllowEditing = true;
                    setColor = SSConst.m_ColorEditable;
                    this.Cols.Frozen = 0;
                }
                else
                {
                    this.Cols[SysCnf.BI_NODE_NO.ToString()].AllowEditing = false;
                    this.Cols[SysCnf.BI_DEVICE_NAME.ToString()].AllowEditing = false;
                    this.Cols[SysCnf.BI_LOCATION.ToString()].AllowEditing = false;
                    setColor = SSConst.m_TitleGridColor;
                    this.Cols.Frozen = 6;
                }

                // Hidden rows are skipped, so they keep whatever colours they already had until
                // this runs again while they are visible.
                for (int i = Rows.Fixed; i < Rows.Count; i++)
                {
                    // 非表示行を飛ばす
                    if (!Rows[i].Visible)
                    {
                        continue;
                    }

                    // ユーザ名関連列の背景色を設定する
                    this.GetCellRange(i, Cols[SysCnf.BI_NODE_NO.ToString()].Index).StyleNew.BackColor = setColor;
                    this.GetCellRange(i, Cols[SysCnf.BI_DEVICE_NAME.ToString()].Index).StyleNew.BackColor = setColor;

                    // With editing off, the location cell always gets the title colour, like the
                    // other two basic-info columns.
                    if (!blnEdit)
                    {
                        // ユーザ名登録画面に切り替える場合、設置場所を常に書き込み可能にする
                        this.GetCellRange(i, Cols[SysCnf.BI_LOCATION.ToString()].Index).StyleNew.BackColor = setColor;
                    }
                    else
                    {
                        // 端末通常設定画面から切り替えた場合、設置場所はセルの書き込み可能・不可を切り替える(端末スペック)
                        string strDeviceType = SSCommon.TryParseString(GetData(i, SysCnf.BI_DEVICE_TYPE.ToString()));
                        // The empty check comes first, so the device-type lookup is skipped for
                        // rows without a type. Those rows, and rows whose key name is "IXW-MA",
                        // keep their current location colour.
                        if (!string.IsNullOrEmpty(strDeviceType) &&
                            MainDataList.DeviceTypes[strDeviceType].KeyName != "IXW-MA")
                        {
                            this.GetCellRange(i, Cols[SysCnf.BI_LOCATION.ToString()].Index).StyleNew.BackColor = setColor;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Shown and rethrown.
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
                throw;
            }
        }
        #endregion

        #region "表示列の切り替え"
        /// <summary>
        /// Convenience overload for callers that do not need the resolved column name; that name is
        /// discarded.
        /// </summary>
        public void SwitchColVisible(string colName)
        {
            string strColName = string.Empty;

            try
            {
                // The ref value is filled by the called overload and then ignored here.
                SwitchColVisible(colName, ref strColName);
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
                throw;
            }
        }
        // -----------------------------------------------------------------------
        //  Code Information:
        /// <summary>
        /// 画面表示列切り替え処理
        /// </summary>
        /// <param name="colName">設定クラスのヘッダスタイルのヘッダ名</param>
        /// <param name="tstrSelectColName">設定クラスのヘッダスタイルのヘッダ名（自動列切替確認用）</param>
        // -----------------------------------------------------------------------
        public void SwitchColVisible(string colName , ref string tstrSelectColName)
        {
            // Reused per column for the HeaderStyles flags; it carries no meaning between
            // iterations.
            bool blnRet = false ;

            try
            {
                // 画面を表示処理を止める
                this.BeginUpdate();

                // 0、1行目の値を取得し、取得した値からグリッドの列を表示非表示を切り替える
                string strModeName = Convert.ToString(this.GetData(0, Cols[colName].Index));
                // Rows 0 and 1 hold each column's mode and sub-group names. The chosen column's
                // pair is the key that other columns must match to be shown.
                string strSubName = Convert.ToString(this.GetData(1, Cols[colName].Index));
                // This gives the caller the grid's name for the column that was switched to.
                tstrSelectColName = this.Cols[colName].Name;

                // The loop starts at column 1, so column 0 keeps its visibility.
                for (int i = 1; i < Cols.Count; i++)
                {
                    // Columns without a name are always hidden.
                    if (string.IsNullOrEmpty(Cols[i].Name))
                    {
                        Cols[i].Visible = false;
                        continue;
                    }

                    // Columns missing from HeaderStyles are logged, except the
                    // SYSTEM_CONFIG_GRID_LASTKEY column, and then still go through the group match
                    // below.
                    if (!MainDataList.HeaderStyles.ContainsKey(Cols[i].Name))
                    {
                        if (!Cols[i].Name.Equals("SYSTEM_CONFIG_GRID_LASTKEY"))
                        {
                            SSCommon.WriteLog($"Error::{ this.GetType().Name}::{MethodBase.GetCurrentMethod().Name}::HeaderStyles=[{Cols[i].Name}] Nothing this.Cols.Count=[{Cols.Count}]");
                        }
                    }
                    else
                    {
                        // Indispensable columns are always shown, whatever group they belong to.
                        blnRet = MainDataList.HeaderStyles[Cols[i].Name].Indispensable;
                        if (blnRet)
                        {
                            this.Cols[i].Visible = blnRet;
                            continue;
                        }
                        // Columns whose style is marked not visible are always hidden, even inside
                        // the chosen group.
                        blnRet = MainDataList.HeaderStyles[Cols[i].Name].Visible;
                        if (!blnRet)
                        {
                            this.Cols[i].Visible = blnRet;
                            continue;
                        }
                    }

                    // For example, if the chosen column has rows 0/1 = ("A","x"), a column with
                    // ("A","x") is shown and one with ("A","y") is hidden.
                    if (strModeName == SSCommon.TryParseString(this.GetData(0, Cols[i].Name)) &&
                        strSubName == SSCommon.TryParseString(this.GetData(1, Cols[i].Name)))
                    {
                        // A matched column takes the chosen column's Visible flag, not its own.
                        Cols[Cols[i].Name].Visible = MainDataList.HeaderStyles[colName].Visible;
                    }
                    else
                    {
                        Cols[i].Visible = false;
                    }
                }

                // The chosen column's cell in the current row is selected, and the true argument
                // brings it into view.
                this.Select(this.Row, this.Cols[colName].Index, true);
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
                // Shown and rethrown. The finally block still resumes drawing, so the grid is not
                // left frozen.
                throw;
            }
            finally
            {
                // 画面を表示処理を再開
                this.EndUpdate();
            }
        }

        /// <summary>
        /// Works like the two-argument overload, but for three column names it also filters the
        /// matched columns by their row-2 key, which comes from strItem or, when strItem is empty,
        /// from a HeaderCaptions default (Code3).
        /// </summary>
        public void SwitchColVisible(string colName, ref string tstrSelectColName, string strItem)
        {
            bool blnRet = false;

            try
            {
                // 画面を表示処理を止める
                this.BeginUpdate();

                // 0、1行目の値を取得し、取得した値からグリッドの列を表示非表示を切り替える
                string strModeName = Convert.ToString(this.GetData(0, Cols[colName].Index));
                string strSubName = Convert.ToString(this.GetData(1, Cols[colName].Index));
                // This gives the caller the grid's name for the chosen column, as in the other
                // overload.
                tstrSelectColName = this.Cols[colName].Name;

                for (int i = 1; i < Cols.Count; i++)
                {
                    if (string.IsNullOrEmpty(Cols[i].Name))
                    {
                        Cols[i].Visible = false;
                        continue;
                    }

                    if (!MainDataList.HeaderStyles.ContainsKey(Cols[i].Name))
                    {
                        if (!Cols[i].Name.Equals("SYSTEM_CONFIG_GRID_LASTKEY"))
                        {
                            SSCommon.WriteLog($"Error::{ this.GetType().Name}::{MethodBase.GetCurrentMethod().Name}::HeaderStyles=[{Cols[i].Name}] Nothing this.Cols.Count=[{Cols.Count}]");
                        }
                    }
                    else
                    {
                        blnRet = MainDataList.HeaderStyles[Cols[i].Name].Indispensable;
                        if (blnRet)
                        {
                            this.Cols[i].Visible = blnRet;
                            continue;
                        }
                        blnRet = MainDataList.HeaderStyles[Cols[i].Name].Visible;
                        if (!blnRet)
                        {
                            this.Cols[i].Visible = blnRet;
                            continue;
                        }
                    }

                    // Only columns whose rows 0/1 match the chosen column reach the per-column
                    // rules below.
                    if (strModeName == SSCommon.TryParseString(this.GetData(0, Cols[i].Name)) &&
                        strSubName == SSCommon.TryParseString(this.GetData(1, Cols[i].Name)))
                    {
                        string strKeyName = string.Empty;
                        switch (colName)
                        {
                            // For example, with strItem empty, the key is the Code3 caption of
                            // CU_CONTACT_INPUT_1_NAME, and only matched columns whose row 2 equals
                            // that key stay visible.
                            case "CU_CONTACT_INPUT_1_NAME":
                                if (string.IsNullOrEmpty(strItem))
                                {
                                    strKeyName = MainDataList.HeaderCaptions["CU_CONTACT_INPUT_1_NAME"].Code3;
                                }
                                else
                                {
                                    strKeyName = strItem;
                                }
                                if (SSCommon.TryParseString(this.GetData(2, Cols[i].Name)).Equals(strKeyName))
                                {
                                    Cols[Cols[i].Name].Visible = MainDataList.HeaderStyles[colName].Visible;
                                }
                                else
                                {
                                    Cols[i].Visible = false;
                                }
                                break;
                            case "FU_TOILET_NOTICE_1_NAME":
                                // Matched columns to the left of FU_TOILET_CONTACT_INPUT1_SET are
                                // shown without a row-2 check. From that column on, row 2 must
                                // equal strItem or that column's Code3 caption.
                                if (Cols[i].Index < Cols["FU_TOILET_CONTACT_INPUT1_SET"].Index)
                                {
                                    Cols[Cols[i].Name].Visible = MainDataList.HeaderStyles[colName].Visible;
                                }
                                else if (SSCommon.TryParseString(this.GetData(2, Cols[i].Name)).Equals(
                                    string.IsNullOrEmpty(strItem) ? MainDataList.HeaderCaptions["FU_TOILET_CONTACT_INPUT1_SET"].Code3 : strItem))
                                {
                                    Cols[Cols[i].Name].Visible = MainDataList.HeaderStyles[colName].Visible;
                                }
                                else
                                {
                                    Cols[i].Visible = false;
                                }
                                break;
                            case "PA_CONTACT_INPUT1_DST_TARGET":

                                // Same rule as the first contact-input case, with the default key
                                // taken from this column's own caption.
                                strKeyName = string.IsNullOrEmpty(strItem)
                                    ? MainDataList.HeaderCaptions["PA_CONTACT_INPUT1_DST_TARGET"].Code3 : strItem;
                                if (SSCommon.TryParseString(this.GetData(2, Cols[i].Name)).Equals(strKeyName))
                                {
                                    Cols[Cols[i].Name].Visible = MainDataList.HeaderStyles[colName].Visible;
                                }
                                else
                                {
                                    Cols[i].Visible = false;
                                }
                                break;
                            default:
                                // Other chosen columns use only the rows 0/1 match, as in the
                                // two-argument overload.
                                Cols[Cols[i].Name].Visible = MainDataList.HeaderStyles[colName].Visible;
                                break;
                        }
                    }
                    else
                    {
                        Cols[i].Visible = false;
                    }
                }

                // Drawing resumes here, before the selection moves, unlike the two-argument
                // overload where Select runs inside the update block.
                this.EndUpdate();

                // The chosen column's cell in the current row is selected and scrolled into view.
                this.Select(this.Row, this.Cols[colName].Index, true);
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
                // Shown and rethrown.
                throw;
            }
            finally
            {
                // 画面を表示処理を再開
                this.EndUpdate();
            }
        }
        #endregion

        #region "端末リプレース設定での画面表示"
        // -----------------------------------------------------------------------
        //  Code Information:
        /// <summary>
        /// 表示行切り替え処理
        /// </summary>
        /// <param name="blnFull">全端末表示フラグ</param>
        /// <param name="strWriteNode">書込端末のBC端末番号</param>
        /// <param name="strDisplayKey">画面表示キーワード</param>
        // -----------------------------------------------------------------------
        public void SwitchRowVisible(bool blnFull, string strWriteNode, string strDisplayKey)
        {
            try
            {
                // strWriteNode appears only in this log line and has no other use in the method.
                SSCommon.WriteLog("Debug::" + this.GetType().Name + "::" + MethodBase.GetCurrentMethod().Name +
                    "::START blnFull:strWriteNode:strDisplayKey=[" + blnFull.ToString() + ":" + strWriteNode + ":" + strDisplayKey + "]");

                // 画面を表示処理を止める
                this.BeginUpdate();

                // 行ごとに判定
                string strDeviceType = string.Empty;
                // This records whether at least one row ended up visible, for the warning after
                // the loop.
                bool blnFlag = false;
                for (int i = Rows.Fixed; i < Rows.Count; i++)
                {
                    // Full display shows every data row and skips the per-row terminal display
                    // step below.
                    if (blnFull)
                    {
                        // 全端末表示の場合、変更前の端末を含めた全ての端末を表示
                        Rows[i].Visible = true;
                    }
                    else
                    {
                        // 書込端末|変更前の端末以外の端末を非表示
                        string strRowStatus = SSCommon.TryParseString(this.GetData(i, "ROW_STATUS"));
                        // Rows with status "Add" are hidden, rows with any other non-empty status
                        // are shown, and rows with no status are hidden.
                        if (!string.IsNullOrEmpty(strRowStatus))
                        {
                            if (strRowStatus.Equals("Add"))
                            {
                                // 変更前以外は非表示にする
                                Rows[i].Visible = false;
                                // An added row that holds edits (EDIT_ROW set by CellEditable) is
                                // also cleared once it is hidden, so its pending values are
                                // discarded.
                                if (SSCommon.TryParseBoolean(this.GetData(i, "EDIT_ROW")))
                                {
                                    ClearRowData(i);
                                }
                            }
                            else
                            {
                                Rows[i].Visible = true;
                            }
                        }
                        else
                        {
                            Rows[i].Visible = false;
                        }

                        // The terminal display setting is applied to every row that has a device
                        // type, hidden rows included, using the display key and the device's key
                        // name.
                        strDeviceType = SSCommon.TryParseString(this.GetData(i, SysCnf.BI_DEVICE_TYPE.ToString()));
                        if (!string.IsNullOrEmpty(strDeviceType))
                        {
                            DisplayTerminalSetting(strDisplayKey, MainDataList.DeviceTypes[strDeviceType].KeyName, i);
                        }
                    }
                    if (Rows[i].Visible)
                    {
                        blnFlag = true;
                    }
                }

                // 表示端末無しの場合
                if (!blnFlag)
                {
                    // The warning is shown when no data row is visible, including the case of a
                    // grid with no data rows; the method then finishes normally.
                    SSCommon.MessageComplete(MessageCommon.MsgComWarTerminalNotFound);
                }

                SSCommon.WriteLog("Debug::" + this.GetType().Name + "::" + MethodBase.GetCurrentMethod().Name +
                    "::End   this.Rows.Count=[" + Rows.Count + "]");
            }
            catch (Exception ex)
            {
                // Shown and rethrown; the finally block still resumes drawing.
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
                throw;
            }
            finally
            {
                // 画面を表示処理を再開
                this.EndUpdate();
            }
        }
        #endregion
        #endregion
    }
}
