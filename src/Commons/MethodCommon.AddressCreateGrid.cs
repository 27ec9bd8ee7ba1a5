/*
 * Builds the address-book editing grid. Each row is an interphone terminal, and each terminal in
 * the current column window gets a group of three columns: an address-book select cell, a
 * related-camera cell and a camera-select button cell. Terminal data comes from MainDataList's
 * base and IP terminal lists, and the saved entries are read per row from SQLite. The column
 * groups are built once, while the first data row is added. After that, a second pass over every
 * row and column greys out cells that cannot be used and fills in saved selections and related
 * cameras. It sets the static ADDRESSCREATE_SELECTED and relies on SSCommon's row and column
 * window indexes.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Linq;
using System.Management;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using SupportTool.ConfigFiles;
using SupportTool.Controls;
using SupportTool.Dialogs;
using System.Diagnostics;

namespace SupportTool.Commons
{
    public partial class MethodCommon
    {
        #region AddressCreatting
        /// <summary>
        /// Lays out the whole grid from scratch in one call: fixed header, data rows, column
        /// groups, merges and saved values, then a hidden EDIT_ROW column. Any exception is logged
        /// through MessageError and rethrown to the caller.
        /// </summary>
        public static void AddressCreate_InitializeGrid(SQLiteConnection SqlConn, BaseGrid gdBase)
        {
            try
            {
                SSCommon.WriteLog("Debug::" + "MethodCommon" + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::START:");
                // Paired with EndUpdate in the finally block, so redrawing is suspended until the
                // grid is complete, even when an exception is rethrown.
                gdBase.BeginUpdate();

                /** 初期設定値 */
                int iCol = 0;
                int iRow = 0;
                // The selected-cell caption is kept in a static field and written into select
                // cells later in this method, so it follows the current language data.
                ADDRESSCREATE_SELECTED = SSConstLanguage.LanguageData.AddLblGrid_2;

                // Four fixed header rows hold title, number, name and select captions. The first
                // five columns are frozen, and terminal column groups start right after them.
                gdBase.Rows.Fixed = 4;
                gdBase.Rows.Count = 4;
                gdBase.Cols.Count = 5;
                gdBase.Cols.Fixed = 0;
                gdBase.Cols.Frozen = 5;
                gdBase.AutoClipboard = true;

                /** ヘッダーを作成する */
                gdBase.MakeHeader();

                /** ヘッダーのセルをマージ可能とする */
                for (int i = 0; i < gdBase.Cols.Count; i++)
                {
                    gdBase.Cols[i].AllowMerging = true;
                }
                for (int i = 0; i < 3; i++)
                {
                    gdBase.Rows[i].AllowMerging = true;
                }

                // iCol becomes the next free column index. It starts at the first column after the
                // frozen block and advances by three per terminal group.
                iCol = gdBase.Cols.Frozen;

                gdBase.Cols.Count = (SupportTool.ConfigFiles.MainDataList.TerminalBaseList.Count + SupportTool.ConfigFiles.MainDataList.IPTerminalList.Count) * 3 + iCol;

                /** 表示列数の計算(アドレス設定の判断で使用) */
                int iOffset = 0;

                int iColStartPoint = 0;
                int iColEndPoint = 0;
                // Fills the start and end terminal indexes of the column window. The end index is
                // exclusive, since it is the upper bound of the group loop below.
                SSCommon.GetTermDispColsIndex(SSConst.DialogType.AddressCreatting, ref iColStartPoint, ref iColEndPoint);
                // The column count is sized from the configured display interval. With an interval
                // of 10 and 5 frozen columns this gives 35 columns, and any columns left unused
                // are hidden after the groups are built.
                gdBase.Cols.Count = SupportTool.ConfigFiles.MainDataList.SupportData.iCols_interval_Address_Create * 3 + iCol;

                /** 表示行数の計算(アドレス設定の判断で使用) */
                iRow = gdBase.Rows.Fixed;

                /** 端末基本情報ファイルから端末データ一覧を取得 */
                string[] strTKeys = MainDataList.TerminalBaseList.Keys.ToArray();
                string[] strIPKeys = MainDataList.IPTerminalList.Keys.ToArray();
                TerminalBaseDataList TBDataList = null;

                string strTerNodeNo = string.Empty;
                string strTerDevType = string.Empty;
                string strTerDevName = string.Empty;
                string strTerItemCode = string.Empty;


                int iLoopCount = 0;
                // Filled with registered camera data. It is only tested for emptiness: when it has
                // no entries, every camera cell is greyed out in the second pass.
                Dictionary<int, List<string>> regCameraCols = new Dictionary<int, List<string>>();
                SSCommon.IsReadRegistedCamera(ref regCameraCols);
                List<int> supportCols = new List<int>();

                // Custom merging means only the ranges added to MergedRanges are merged in fixed
                // cells. The ranges below join the frozen-column captions vertically across the
                // header rows.
                gdBase.AllowMergingFixed = AllowMergingEnum.Custom;
                CellRange range = gdBase.GetCellRange(ADDRESSCREATE_ROW_TITLE, INTER_COL_CONST, ADDRESSCREATE_ROW_SELECT, INTER_COL_CONST);
                gdBase.MergedRanges.Add(range);

                range = gdBase.GetCellRange(ADDRESSCREATE_ROW_TITLE, INTER_COL_NUMBER, ADDRESSCREATE_ROW_TITLE, INTER_COL_DEVICE);
                gdBase.MergedRanges.Add(range);

                range = gdBase.GetCellRange(ADDRESSCREATE_ROW_NUMBER, INTER_COL_NUMBER, ADDRESSCREATE_ROW_NUMBER, INTER_COL_DEVICE);
                gdBase.MergedRanges.Add(range);

                range = gdBase.GetCellRange(ADDRESSCREATE_ROW_NAME, INTER_COL_NUMBER, ADDRESSCREATE_ROW_SELECT, INTER_COL_NUMBER);
                gdBase.MergedRanges.Add(range);

                range = gdBase.GetCellRange(ADDRESSCREATE_ROW_NAME, INTER_COL_NAME, ADDRESSCREATE_ROW_SELECT, INTER_COL_NAME);
                gdBase.MergedRanges.Add(range);

                range = gdBase.GetCellRange(ADDRESSCREATE_ROW_NAME, INTER_COL_LOCATION, ADDRESSCREATE_ROW_SELECT, INTER_COL_LOCATION);
                gdBase.MergedRanges.Add(range);

                range = gdBase.GetCellRange(ADDRESSCREATE_ROW_NAME, INTER_COL_DEVICE, ADDRESSCREATE_ROW_SELECT, INTER_COL_DEVICE);
                gdBase.MergedRanges.Add(range);

                int iStartPoint = 0;
                // Terminal indexes run over base terminals first and IP terminals after them.
                // GetTermDispRowsIndex narrows this range to the rows currently shown.
                int iEndPoint = strTKeys.Length + strIPKeys.Length;
                Dictionary<string, int> terminalKey = new Dictionary<string, int>();
                SSCommon.GetTermDispRowsIndex(ref iStartPoint, ref iEndPoint);

                for (iLoopCount = iStartPoint; iLoopCount < iEndPoint; iLoopCount++)
                {
                    TBDataList = null;
                    strTerNodeNo = string.Empty;
                    strTerDevType = string.Empty;
                    strTerDevName = string.Empty;
                    strTerItemCode = string.Empty;

                    /** 端末データから文字列を取得 */
                    if (iLoopCount < strTKeys.Length)
                    {
                        if (MainDataList.TerminalBaseList.ContainsKey(strTKeys[iLoopCount]))
                        {
                            TBDataList = MainDataList.TerminalBaseList[strTKeys[iLoopCount]];
                            strTerNodeNo = SSCommon.TBDataListRead(TBDataList, "BI_NODE_NO");
                            strTerDevType = SSCommon.TBDataListRead(TBDataList, "BI_DEVICE_TYPE");
                            strTerDevName = SSCommon.TBDataListRead(TBDataList, "BI_DEVICE_NAME");
                            strTerItemCode = Device.GetCompatibleTypeName(strTerDevType);
                        }
                    }
                    else
                    {
                        if (MainDataList.IPTerminalList.ContainsKey(strIPKeys[iLoopCount - strTKeys.Length]))
                        {
                            TBDataList = MainDataList.IPTerminalList[strIPKeys[iLoopCount - strTKeys.Length]];
                            strTerNodeNo = SSCommon.TBDataListRead(TBDataList, "SI_IP_TERMINAL_NO");
                            // IP terminals keep an empty device type. Because of this they fail
                            // the interphone test below and never become rows, so every row comes
                            // from TerminalBaseList.
                            strTerDevType = string.Empty;
                            strTerDevName = SSCommon.TBDataListRead(TBDataList, "SI_IP_TERMINAL_NAME");
                            strTerItemCode = SSConstLanguage.LanguageData.DlgGridIpTermType;
                            SSCommon.WriteLog("Debug::" + "MethodCommon" + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::START strIPKeys[" + (iLoopCount - strTKeys.Length) + "]=[" + strTerNodeNo + ":" + strTerDevName + "]");
                        }
                    }
                    // Only interphone devices get a row; other terminals in the range are skipped
                    // without using a row number.
                    if (!string.IsNullOrEmpty(strTerDevType) && Device.IsInterphone(MainDataList.DeviceTypes[strTerDevType].KeyName))
                    {
                        gdBase.Rows.Add();

                        // True only for the first row added, so the column groups are built
                        // exactly once, and only if at least one interphone row exists.
                        if (iRow == gdBase.Rows.Fixed)
                        {
                            string indoorNodeNo = string.Empty;
                            string indoorDeviceType = string.Empty;
                            string indoorHeaderName = string.Empty;
                            string indoorDevTypeCompatName = string.Empty;

                            for (int ijCount = iColStartPoint; ijCount < iColEndPoint; ijCount++)
                            {
                                if (ijCount < strTKeys.Length)
                                {
                                    if (MainDataList.TerminalBaseList.ContainsKey(strTKeys[ijCount]))
                                    {
                                        TerminalBaseDataList indoorData = MainDataList.TerminalBaseList[strTKeys[ijCount]];
                                        indoorNodeNo = SSCommon.TBDataListRead(indoorData, "BI_NODE_NO");
                                        indoorDeviceType = SSCommon.TBDataListRead(indoorData, "BI_DEVICE_TYPE");
                                        indoorHeaderName = SSCommon.TBDataListRead(indoorData, "BI_DEVICE_NAME");
                                        indoorDevTypeCompatName = Device.GetCompatibleTypeName(indoorDeviceType);
                                    }
                                }
                                else
                                {
                                    if (MainDataList.IPTerminalList.ContainsKey(strIPKeys[ijCount - strTKeys.Length]))
                                    {
                                        TerminalBaseDataList indoorData = MainDataList.IPTerminalList[strIPKeys[ijCount - strTKeys.Length]];
                                        indoorNodeNo = SSCommon.TBDataListRead(indoorData, "SI_IP_TERMINAL_NO");
                                        indoorHeaderName = SSCommon.TBDataListRead(indoorData, "SI_IP_TERMINAL_NAME");
                                        indoorDevTypeCompatName = SSConstLanguage.LanguageData.DlgGridIpTermType;
                                    }
                                    else
                                    {
                                        // Leaves the group loop at the first IP key that is not in
                                        // the list, so no group is built for it or for any later
                                        // index.
                                        break;
                                    }
                                }
                                // Maps each column terminal's node number to the first column of
                                // its three-column group. Dictionary.Add throws on a duplicate
                                // node number, which ends the method through the catch block.
                                terminalKey.Add(indoorNodeNo, iCol);

                                /** 3列作成することで1機器分となる */
                                for (iOffset = 0; iOffset < 3; iOffset++)
                                {
                                    gdBase.Cols[iCol].TextAlignFixed = TextAlignEnum.CenterCenter;
                                    gdBase.Cols[iCol].TextAlign = TextAlignEnum.CenterCenter;
                                    gdBase.SetData(ADDRESSCREATE_ROW_TITLE, iCol, MainDataList.TreeMenuNodes["SI_ADDRESS_BOOK"].NodeText);
                                    gdBase.SetData(ADDRESSCREATE_ROW_NUMBER, iCol, indoorNodeNo);
                                    gdBase.SetData(ADDRESSCREATE_ROW_NAME, iCol, indoorHeaderName + " / " + indoorDevTypeCompatName);

                                    switch (iOffset)
                                    {
                                        case 0:
                                            gdBase.SetData(ADDRESSCREATE_ROW_SELECT, iCol, MainDataList.HeaderCaptions["CONS_SELECT"].Code5);
                                            gdBase.Cols[iCol].Name = "SI_ADDRESS_BOOK_" + indoorNodeNo;
                                            gdBase.Cols[iCol].Width = MainDataList.HeaderStyles["SI_ADDRESS_BOOK"].Width;
                                            gdBase.Cols[iCol].AllowEditing = true;
                                            break;

                                        case 1:
                                            gdBase.SetData(ADDRESSCREATE_ROW_SELECT, iCol, SSConstLanguage.LanguageData.AddLblGridRelatingCamera);
                                            gdBase.Cols[iCol].Name = "SI_ADDRESS_ASSO_IPCAMERA_" + indoorNodeNo;
                                            gdBase.Cols[iCol].Width = MainDataList.HeaderStyles["SI_ADDRESS_ASSO_IPCAMERA"].Width;
                                            gdBase.Cols[iCol].AllowEditing = true;
                                            break;

                                        case 2:
                                            gdBase.SetData(ADDRESSCREATE_ROW_SELECT, iCol, SSConstLanguage.LanguageData.AddLblGridRelatingCamera);
                                            gdBase.Cols[iCol].StyleNew.ImageAlign = ImageAlignEnum.CenterCenter;
                                            gdBase.Cols[iCol].Name = "SI_ADDRESS_ASSO_IPCAMERA_SELECT_" + indoorNodeNo;
                                            gdBase.Cols[iCol].Width = MainDataList.HeaderStyles["SI_ADDRESS_ASSO_IPCAMERA_SELECT"].Width;
                                            gdBase.Cols[iCol].AllowEditing = false;

                                            // The third column closes the group. For a group in
                                            // columns 5–7, this merges the number and name rows
                                            // across 5–7 and the select row across 6–7.
                                            range = gdBase.GetCellRange(ADDRESSCREATE_ROW_NUMBER, iCol - 2, ADDRESSCREATE_ROW_NUMBER, iCol);
                                            gdBase.MergedRanges.Add(range);

                                            range = gdBase.GetCellRange(ADDRESSCREATE_ROW_NAME, iCol - 2, ADDRESSCREATE_ROW_NAME, iCol);
                                            gdBase.MergedRanges.Add(range);

                                            range = gdBase.GetCellRange(ADDRESSCREATE_ROW_SELECT, iCol - 1, ADDRESSCREATE_ROW_SELECT, iCol);
                                            gdBase.MergedRanges.Add(range);

                                            break;
                                    }

                                    // Collects every group column, so the title row can later be
                                    // merged from the first group column to the last.
                                    supportCols.Add(iCol);
                                    iCol++;
                                }
                            }

                            // Hides columns past the built groups. With 5 frozen columns and a
                            // window of 4 terminals, columns from 17 to the end are hidden.
                            for (int i = ((gdBase.Cols.Frozen + ((iColEndPoint - iColStartPoint) * 3))); i < gdBase.Cols.Count; i++)
                            {
                                gdBase.Cols[i].Visible = false;
                            }

                        }

                        /** 集合宅内機色塗り変更 */
                        if (terminalKey.ContainsKey(strTerNodeNo))
                        {
                            for (iOffset = 0; iOffset < 3; iOffset++)
                            {
                                range = gdBase.GetCellRange(iRow, terminalKey[strTerNodeNo] + iOffset);
                                range.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                            }
                        }


                        // Writes the row terminal's data into the frozen columns, passing
                        // CONS_NUMBER converted to an integer.
                        gdBase.MakeHeaderData(iRow, TBDataList, SSCommon.TryParseInt32(TBDataList.TerminalData["CONS_NUMBER"]));

                        /** 行数を増加させる */
                        iRow++;

                    }
                }

                // Skipped when no group columns were built, which avoids indexing an empty list.
                if (supportCols.Count != 0)
                {
                    range = gdBase.GetCellRange(ADDRESSCREATE_ROW_TITLE, supportCols[0], ADDRESSCREATE_ROW_TITLE, supportCols[supportCols.Count - 1]);
                    gdBase.MergedRanges.Add(range);
                }

                int iTerminalCount = iColEndPoint - iColStartPoint;
                // Passes the row display offset and the number of terminals in the column window.
                SetComboBox(gdBase, SSCommon.g_TerminalDispRowsOffset, iTerminalCount);

                /** 行数分ループ */
                gdBase.GetCellRange(0, 5).StyleNew.TextAlign = TextAlignEnum.LeftCenter;
                string strNodeNo = string.Empty;
                string strRepeater = string.Empty;
                string strItem = string.Empty;
                bool bSelectCamera = false;
                string strRepeaterNode = string.Empty;
                Dictionary<string, List<string>> strCheckAddress = null;
                // Second pass: for each data row, decides cell by cell which cells are greyed out
                // and which show saved values.
                for (int count = gdBase.Rows.Fixed; count < gdBase.Rows.Count; count++)
                {
                    gdBase.Rows[count].Height = 25;
                    // Column 1 is read back as the row terminal's key. A key missing from
                    // TerminalBaseList throws, and the exception is logged and rethrown by the
                    // catch block.
                    strNodeNo = SSCommon.TryParseString(gdBase.GetData(count, 1));
                    TBDataList = MainDataList.TerminalBaseList[strNodeNo];
                    strTerDevType = SSCommon.TBDataListRead(TBDataList, "BI_DEVICE_TYPE");
                    // Rows whose device key name is IX-MV get restricted cells: no camera cells
                    // and limited select cells.
                    if (MainDataList.DeviceTypes[strTerDevType].KeyName == "IX-MV")
                    {
                        bSelectCamera = true;
                    }
                    else
                    {
                        bSelectCamera = false;
                    }
                    strCheckAddress = new Dictionary<string, List<string>>();
                    // Loads this row terminal's saved address-book entries, keyed by the column
                    // terminal's key. Index 0 of an entry holds the related camera and index 1 a
                    // flag.
                    SSCommon.DBAddressBookDataRead(SqlConn, strNodeNo, ref strCheckAddress);

                    /** 端末数分ループ */
                    for (int count2 = gdBase.Cols.Frozen + gdBase.Cols.Fixed; count2 < gdBase.Cols.Count; count2++)
                    {
                        // Header row 1 is read as the column terminal's key. It is used both to
                        // look up its device type and to match saved entries.
                        strRepeater = SSCommon.TryParseString(gdBase.GetData(1, count2));
                        strItem = SSCommon.TryParseString(gdBase.GetData(ADDRESSCREATE_ROW_SELECT, count2));

                        // Camera cells are greyed out and skipped for IX-MV rows, and for every
                        // row when no registered cameras were read.
                        if (bSelectCamera || regCameraCols.Count == 0)
                        {
                            if (strItem.Equals(SSConstLanguage.LanguageData.AddLblGridRelatingCamera))
                            {
                                range = gdBase.GetCellRange(count, count2);
                                range.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                                continue;
                            }
                        }

                        if (MainDataList.TerminalBaseList.ContainsKey(strRepeater))
                        {
                            string colDeviceType = SSCommon.TBDataListRead(MainDataList.TerminalBaseList[strRepeater], "BI_DEVICE_TYPE");
                            string colKeyName = MainDataList.DeviceTypes[colDeviceType].KeyName;
                            // An IX-MV row cannot select a column terminal whose key name is
                            // IXW-MA, so that select cell is greyed out and skipped.
                            if (colKeyName == "IXW-MA" && bSelectCamera && strItem.Equals(MainDataList.HeaderCaptions["CONS_SELECT"].Code5))
                            {
                                range = gdBase.GetCellRange(count, count2);
                                range.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                                continue;
                            }
                        }

                        // For an IX-MV row, select cells of column terminals missing from
                        // TerminalBaseList, such as IP terminals, are also greyed out.
                        if (!MainDataList.TerminalBaseList.ContainsKey(strRepeater) && bSelectCamera && strItem.Equals(MainDataList.HeaderCaptions["CONS_SELECT"].Code5))
                        {
                            range = gdBase.GetCellRange(count, count2);
                            range.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                        }
                        else
                        {
                            range = gdBase.GetCellRange(count, count2);
                            // The button image goes only into offset-2 cells that are still
                            // editable. This means the greying steps above must run first for this
                            // check to see their colour.
                            if (strItem.Equals(SSConstLanguage.LanguageData.AddLblGridRelatingCamera) && range.StyleDisplay.BackColor != SSConst.m_ColorUnEditable && (count2 - gdBase.Cols.Frozen) % 3 == 2)
                            {
                                gdBase.SetCellImage(count, count2, SSCommon.g_ImgCamSelectButton);
                            }

                            if (strCheckAddress.ContainsKey(strRepeater))
                            {
                                if (strItem.Equals(MainDataList.HeaderCaptions["CONS_SELECT"].Code5))
                                {
                                    // A flag of "1" in the saved entry shows "SIP"; any other
                                    // value shows the selected caption.
                                    if (strCheckAddress[strRepeater][1] == "1")
                                    {
                                        gdBase.SetData(range, "SIP");
                                    }
                                    else
                                    {
                                        gdBase.SetData(range, ADDRESSCREATE_SELECTED);
                                    }
                                }
                                else if (strItem.Equals(SSConstLanguage.LanguageData.AddLblGridRelatingCamera) && (count2 - gdBase.Cols.Frozen) % 3 == 1)
                                {
                                    strRepeaterNode = strCheckAddress[strRepeater][0];
                                    if (!string.IsNullOrEmpty(strRepeaterNode))
                                    {
                                        gdBase.SetData(range, strRepeaterNode);
                                    }
                                }
                            }
                        }
                    }
                }
                strCheckAddress = null;

                /** 編集行用の列追加 */
                gdBase.Cols.Add();
                gdBase.Cols[gdBase.Cols.Count - 1].Name = "EDIT_ROW";
                gdBase.Cols[gdBase.Cols.Count - 1].Visible = false;

                /** セル内容を元に列のTextAlignを修正 */
                gdBase.SetColsTextAlign();
                SSCommon.WriteLog("Debug::" + "MethodCommon" + "::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::END  :");

            }
            catch (Exception ex)
            {
                SSCommon.MessageError("MethodCommon", System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
                // Rethrowing keeps the exception visible to the caller after it has been logged.
                // The finally block still ends the grid update.
                throw;
            }
            finally
            {
                gdBase.EndUpdate();
            }
        }
        #endregion

    }

}
