/*
 * Builds the address-book grid that shows which terminals each interphone lists, and fills it from
 * SQLite. It resets the grid to four header rows and five frozen left columns, then adds three
 * columns for each terminal in a window of base and IP terminals starting at a column offset. Next
 * it adds one data row per interphone in a window of base terminals starting at a row offset.
 * Finally it greys out pairs that cannot be set, places camera-select images and writes stored
 * entries. It also stores the resolved column offset in SSCommon.g_TerminalDispColsOffset and the
 * selected-mark text in ADDRESSCREATE_SELECTED for other code to read, and wraps all changes in
 * BeginUpdate/EndUpdate.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using System.Collections.Generic;
using System.Reflection;
using System.Data.SQLite;

using SupportTool.Controls;
using SupportTool.ConfigFiles;

namespace SupportTool.Commons
{
    public partial class MethodCommon
    {
        #region Address_Create_Grid

        /// <summary>
        /// 住戸機器設定のグリット初期化
        /// </summary>
        public static void AddressCreate_InitializeGrid(SQLiteConnection SqlConn, BaseGrid gdBase, int iDispRowsOffset, int iColSt, string strColst = null)
        {
            // Any exception is reported through MessageError and rethrown, while the finally block
            // still ends the grid update.
            try
            {
                SSCommon.WriteLog("Debug::MethodCommon::" + MethodBase.GetCurrentMethod().Name + "::START:");

                // Redraw stays suspended until EndUpdate in the finally block, so the grid is
                // repainted even when a step throws.
                gdBase.BeginUpdate();

                int Frozen = 0;
                int Fixed = 0;
                ADDRESSCREATE_SELECTED = SSConstLanguage.LanguageData.AddLblGrid_2;

                //gird:rowscolsの初期化
                gdBase.Rows.Fixed = 4; // 固定する行数は見栄えと説明がし易いように"4"とする
                // Setting Count to the fixed count removes every data row from a previous call,
                // leaving only the four header rows.
                gdBase.Rows.Count = gdBase.Rows.Fixed;

                // The five left columns are all frozen and none are fixed, so later loops start
                // terminal columns at Cols.Frozen + Cols.Fixed = 5.
                gdBase.Cols.Count = 5;
                gdBase.Cols.Fixed = 0;
                gdBase.Cols.Frozen = 5;

                // Lets users copy and paste cells with the keyboard.
                gdBase.AutoClipboard = true;

                //グリット初期化->Heads
                gdBase.MakeHeader();

                int iIntervalDisp;
                int iTermInterDisp;
                TerminalBaseDataList tbDataListRow;
                string strNum = string.Empty;
                string strType = string.Empty;
                string strName = string.Empty;
                string strCompatibleType = string.Empty;
                int iCount = 0;
                int iCount2 = 0;
                bool bDataExist = false;

                //セルのマージ許可
                for (iCount = 0; iCount < gdBase.Cols.Count; iCount++)
                {
                    gdBase.Cols[iCount].AllowMerging = true;
                }
                for (iCount = 0; iCount < 3; iCount++)
                {
                    gdBase.Rows[iCount].AllowMerging = true;
                }

                // Frozen = 5 and Fixed = 4 at this point.
                Frozen = gdBase.Cols.Frozen;
                Fixed = gdBase.Rows.Fixed;
                // Each terminal takes three columns, so for example an interval of 4 gives 4 * 3 +
                // 5 = 17 columns.
                int iColsInterval = MainDataList.SupportData.iCols_interval_Address_Create;
                gdBase.Cols.Count = iColsInterval * 3 + Frozen;

                Dictionary<int, List<string>> dictCameraList = new Dictionary<int, List<string>>();
                SSCommon.IsReadRegistedCamera(ref dictCameraList);
                // iColSt is the default offset; a non-empty strColst replaces it with that key's
                // position.
                SSCommon.g_TerminalDispColsOffset = iColSt;
                // The position is counted across TerminalBaseList keys followed by IPTerminalList
                // keys, so with 10 base keys the third IP key gives 12. If strColst matches
                // neither list, the iColSt value stays.
                if(!String.IsNullOrEmpty(strColst) == true)
                {
                    foreach(var keys in MainDataList.TerminalBaseList.Keys)
                    {
                        if(strColst.Equals(keys) == true)
                        {
                            SSCommon.g_TerminalDispColsOffset = iCount2;
                            break;
                        }
                        iCount2++;
                    }

                    foreach (var ipKeys in MainDataList.IPTerminalList.Keys)
                    {
                        if (strColst.Equals(ipKeys) == true)
                        {
                            SSCommon.g_TerminalDispColsOffset = iCount2;
                            break;
                        }
                        iCount2++;
                    }
                }

                // The offset is indexed into the combined sequence of base keys then IP keys, in
                // dictionary enumeration order.
                int iDispColTermsOffset = SSCommon.g_TerminalDispColsOffset;

                // These arrays must enumerate in the same order as the search above, so that an
                // offset found there points at the same key here.
                string[] strTBKeys = MainDataList.TerminalBaseList.Keys.ToArray();
                string[] strIPKeys = MainDataList.IPTerminalList.Keys.ToArray();

                var AddButton = new List<int>();
                //MergeTitleでセルをマージします。
                gdBase.AllowMergingFixed = AllowMergingEnum.Custom;

                // These ranges shape the frozen left header: one column spans from the title row
                // to the select row, the title and number rows each span from the number column to
                // the device column, and each remaining left column is merged vertically from the
                // name row to the select row.
                CellRange MergeRange = gdBase.GetCellRange(ADDRESSCREATE_ROW_TITLE, INTER_COL_CONST, ADDRESSCREATE_ROW_SELECT, INTER_COL_CONST);
                gdBase.MergedRanges.Add(MergeRange);

                MergeRange = gdBase.GetCellRange(ADDRESSCREATE_ROW_TITLE, INTER_COL_NUMBER, ADDRESSCREATE_ROW_TITLE, INTER_COL_DEVICE);
                gdBase.MergedRanges.Add(MergeRange);

                MergeRange = gdBase.GetCellRange(ADDRESSCREATE_ROW_NUMBER, INTER_COL_NUMBER, ADDRESSCREATE_ROW_NUMBER, INTER_COL_DEVICE);
                gdBase.MergedRanges.Add(MergeRange);

                MergeRange = gdBase.GetCellRange(ADDRESSCREATE_ROW_NAME, INTER_COL_NUMBER, ADDRESSCREATE_ROW_SELECT, INTER_COL_NUMBER);
                gdBase.MergedRanges.Add(MergeRange);

                MergeRange = gdBase.GetCellRange(ADDRESSCREATE_ROW_NAME, INTER_COL_NAME, ADDRESSCREATE_ROW_SELECT, INTER_COL_NAME);
                gdBase.MergedRanges.Add(MergeRange);

                MergeRange = gdBase.GetCellRange(ADDRESSCREATE_ROW_NAME, INTER_COL_LOCATION, ADDRESSCREATE_ROW_SELECT, INTER_COL_LOCATION);
                gdBase.MergedRanges.Add(MergeRange);

                MergeRange = gdBase.GetCellRange(ADDRESSCREATE_ROW_NAME, INTER_COL_DEVICE, ADDRESSCREATE_ROW_SELECT, INTER_COL_DEVICE);
                gdBase.MergedRanges.Add(MergeRange);

                // One pass per display slot. A slot whose terminal has no number adds no columns.
                for (iIntervalDisp = 0; iIntervalDisp < MainDataList.SupportData.iCols_interval_Address_Create; iIntervalDisp++)
                {
                    tbDataListRow = null;
                    strNum = string.Empty;
                    strType = string.Empty;
                    strName = string.Empty;
                    strCompatibleType = string.Empty;

                    // TerminalBaseList文字配列キー総数を超える場合はIPTerminalListを参照
                    if (iDispColTermsOffset + iIntervalDisp >= strTBKeys.Length)
                    {
                        if (iDispColTermsOffset + iIntervalDisp - strTBKeys.Length < strIPKeys.Length)
                        {
                            // strIPKeys= 屋内機器が表示され場合、IPKeys値がある場合
                            if (MainDataList.IPTerminalList.ContainsKey(strIPKeys[iDispColTermsOffset + iIntervalDisp - strTBKeys.Length]))
                            {
                                tbDataListRow = MainDataList.IPTerminalList[strIPKeys[iDispColTermsOffset + iIntervalDisp - strTBKeys.Length]];
                                // IP terminals have no device type, so the compatible-type label
                                // comes from the language data instead.
                                strNum = SSCommon.TBDataListRead(tbDataListRow, "SI_IP_TERMINAL_NO");
                                strType = string.Empty;
                                strName = SSCommon.TBDataListRead(tbDataListRow, "SI_IP_TERMINAL_NAME");
                                strCompatibleType = SSConstLanguage.LanguageData.DlgGridIpTermType;

                                SSCommon.WriteLog("Debug::MethodCommon::" + MethodBase.GetCurrentMethod().Name + "::START strIPKeys[" + (iDispColTermsOffset + iIntervalDisp - strTBKeys.Length) + "]=[" + strNum + ":" + strName + "]");
                            }
                        }
                        else
                        {
                            // 機器がない場合は、 ColsVisible = False　処理
                            for (iCount = Frozen; iCount < gdBase.Cols.Count; iCount++)
                            {
                                gdBase.Cols[iCount].Visible = false;
                            }
                            break;
                        }
                    }
                    else
                    {
                        // strTBKeys= 屋内機器が表示され場合、iDispColTermsOffset + iIntervalDispソート済みに登録有り場合
                        if (MainDataList.TerminalBaseList.ContainsKey(strTBKeys[iDispColTermsOffset + iIntervalDisp]))
                        {
                            tbDataListRow = MainDataList.TerminalBaseList[strTBKeys[iDispColTermsOffset + iIntervalDisp]];
                            strNum = SSCommon.TBDataListRead(tbDataListRow, "BI_NODE_NO");
                            strType = SSCommon.TBDataListRead(tbDataListRow, "BI_DEVICE_TYPE");
                            strName = SSCommon.TBDataListRead(tbDataListRow, "BI_DEVICE_NAME");
                            strCompatibleType = Device.GetCompatibleTypeName(strType);
                        }
                    }

                    // A terminal gets columns only when its number is non-empty.
                    if (!string.IsNullOrEmpty(strNum))
                    {
                        //グリットColsで定義（定義する前に、Rowsの固定行数とColsの固定行数と値を処理する必要がある）
                        for (iCount = 0; iCount < 3; iCount++)
                        {
                            gdBase.Cols[Frozen].TextAlignFixed = TextAlignEnum.CenterCenter;  //Headerの文字位置設定
                            gdBase.Cols[Frozen].TextAlign = TextAlignEnum.CenterCenter;   //Dataの文字位置設定

                            gdBase.SetData(ADDRESSCREATE_ROW_TITLE, Frozen, MainDataList.TreeMenuNodes["SI_ADDRESS_BOOK"].NodeText);//Heads
                            gdBase.SetData(ADDRESSCREATE_ROW_NUMBER, Frozen, strNum);//Heads
                            gdBase.SetData(ADDRESSCREATE_ROW_NAME, Frozen, strName + " / " + strCompatibleType);//Heads

                            switch (iCount)
                            {
                                case 0: // 住戸機器・インタホン本体
                                    gdBase.SetData(ADDRESSCREATE_ROW_SELECT, Frozen, MainDataList.HeaderCaptions["CONS_SELECT"].Code5);//Heads
                                    gdBase.Cols[Frozen].Name = "SI_ADDRESS_BOOK_" + strNum;//Data用の名前
                                    gdBase.Cols[Frozen].Width = MainDataList.HeaderStyles["SI_ADDRESS_BOOK"].Width;//セル幅
                                    gdBase.Cols[Frozen].AllowEditing = true;//編集可
                                    break;

                                case 1: // 住戸機器・カメラひも付け
                                    gdBase.SetData(ADDRESSCREATE_ROW_SELECT, Frozen, SSConstLanguage.LanguageData.AddLblGridRelatingCamera);//Heads
                                    gdBase.Cols[Frozen].Name = "SI_ADDRESS_ASSO_IPCAMERA_" + strNum;//Data用の名前
                                    gdBase.Cols[Frozen].Width = MainDataList.HeaderStyles["SI_ADDRESS_ASSO_IPCAMERA"].Width;//セル幅
                                    gdBase.Cols[Frozen].AllowEditing = true;//編集可
                                    break;

                                case 2: // 住戸機器・カメラひも付け(選択ボタン)
                                    gdBase.SetData(ADDRESSCREATE_ROW_SELECT, Frozen, SSConstLanguage.LanguageData.AddLblGridRelatingCamera);//Heads
                                    gdBase.Cols[Frozen].StyleNew.ImageAlign = ImageAlignEnum.CenterCenter;//画像は中央にセット
                                    gdBase.Cols[Frozen].Name = "SI_ADDRESS_ASSO_IPCAMERA_SELECT_" + strNum;//Data用の名前
                                    gdBase.Cols[Frozen].Width = MainDataList.HeaderStyles["SI_ADDRESS_ASSO_IPCAMERA_SELECT"].Width;//セル幅
                                    gdBase.Cols[Frozen].AllowEditing = false;//編集不可

                                    // カメラひも付け(画像配置)
                                    MergeRange = gdBase.GetCellRange(ADDRESSCREATE_ROW_NUMBER, Frozen - 2, ADDRESSCREATE_ROW_NUMBER, Frozen);
                                    gdBase.MergedRanges.Add(MergeRange);

                                    MergeRange = gdBase.GetCellRange(ADDRESSCREATE_ROW_NAME, Frozen - 2, ADDRESSCREATE_ROW_NAME, Frozen);
                                    gdBase.MergedRanges.Add(MergeRange);

                                    MergeRange = gdBase.GetCellRange(ADDRESSCREATE_ROW_SELECT, Frozen - 1, ADDRESSCREATE_ROW_SELECT, Frozen);
                                    gdBase.MergedRanges.Add(MergeRange);
                                    break;
                            }

                            // Recorded before advancing, so the list holds the index of every
                            // generated column.
                            AddButton.Add(Frozen);
                            Frozen++;
                        }
                    }
                }

                // With no terminals there are no columns to span, so the title merge is skipped.
                if(AddButton.Count != 0)
                {
                    // Merges the title row from the first to the last terminal column, so a single
                    // address-book title spans them.
                    MergeRange = gdBase.GetCellRange(ADDRESSCREATE_ROW_TITLE, AddButton[0], ADDRESSCREATE_ROW_TITLE, AddButton[AddButton.Count - 1]);
                    gdBase.MergedRanges.Add(MergeRange);
                }

                //CELLへのデータ入力
                for (iTermInterDisp = 0; iTermInterDisp < MainDataList.SupportData.iTerminal_Disp_interval; iTermInterDisp++)
                {
                    tbDataListRow = null;
                    strNum = string.Empty;
                    strType = string.Empty;
                    strName = string.Empty;

                    // TerminalBaseList文字配列キー総数を超える場合は終了
                    if (iTermInterDisp + iDispRowsOffset >= strTBKeys.Length)
                    {
                        break;
                    }

                    tbDataListRow = MainDataList.TerminalBaseList[strTBKeys[iTermInterDisp + iDispRowsOffset]];
                    strNum = SSCommon.TBDataListRead(tbDataListRow, "BI_NODE_NO");
                    strType = SSCommon.TBDataListRead(tbDataListRow, "BI_DEVICE_TYPE");
                    strName = SSCommon.TBDataListRead(tbDataListRow, "BI_DEVICE_NAME");

                    // Terminals with an empty type, or a type that is not an interphone, are
                    // skipped without using a row.
                    if (!string.IsNullOrEmpty(strType))
                    {
                        if (Device.IsInterphone(MainDataList.DeviceTypes[strType].KeyName))
                        {
                            //①データ行確保,②ボタン色変更
                            gdBase.Rows.Add();
                            // A terminal cannot list itself: if its own three columns are in the
                            // current column window, those cells in its row are greyed.
                            if (gdBase.Cols.Contains("SI_ADDRESS_BOOK_" + strNum))
                            {
                                for (iCount = 0; iCount < 3; iCount++)
                                {
                                    CellRange cellStyle = gdBase.GetCellRange(Fixed, gdBase.Cols["SI_ADDRESS_BOOK_" + strNum].Index + iCount);
                                    cellStyle.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                                }
                            }

                            //③行データ生成
                            gdBase.MakeHeaderData(Fixed, tbDataListRow, SSCommon.TryParseInt32(tbDataListRow.TerminalData["CONS_NUMBER"]));
                            // bDataExist becomes true if at least one added row is still visible
                            // after MakeHeaderData fills it.
                            if (gdBase.Rows[Fixed].Visible == true)
                            {
                                bDataExist = true;
                            }
                            Fixed++;
                        }
                    }
                }

                if (bDataExist == false)
                {
                    // Warns when the row window produced no visible interphone row.
                    SSCommon.MessageComplete(MessageCommon.MsgComWarTerminalNotFound);
                }

                SetComboBox(gdBase, iDispRowsOffset, iColsInterval);

                //表示文字列：Gridの左上に位置する空白の部分にページ切り替えの「<　>」の位置と文字の大きさ
                gdBase.GetCellRange(0, 5).StyleNew.TextAlign = TextAlignEnum.LeftCenter;

                //ＲＯＷ[番号、名称、入力位置]セット
                string strNo = string.Empty;
                string strRes = string.Empty;
                string strBtnCaption = string.Empty;
                bool bIXMV = false;
                Dictionary<string, List<string>> dictList = null;
                // For every data row, column 1 holds the row terminal's number, which is used as
                // the key for the type lookup and the database read.
                for (iCount = gdBase.Rows.Fixed; iCount < gdBase.Rows.Count; iCount++)
                {
                    gdBase.Rows[iCount].Height = 25;

                    //番号取得
                    strNo = SSCommon.TryParseString(gdBase.GetData(iCount, 1));
                    tbDataListRow = MainDataList.TerminalBaseList[strNo];
                    strType = SSCommon.TBDataListRead(tbDataListRow, "BI_DEVICE_TYPE");
                    // Rows whose terminal type key is "IX-MV" get extra restrictions below.
                    if (MainDataList.DeviceTypes[strType].KeyName == "IX-MV")
                    {
                        bIXMV = true;
                    }
                    else
                    {
                        bIXMV = false;
                    }
                    dictList = new Dictionary<string, List<string>>();
                    // Reads this terminal's stored address-book entries, keyed by target terminal
                    // number. Value index 0 is the camera number and index 1 is the input-position
                    // flag, as used below.
                    SSCommon.DBAddressBookDataRead(SqlConn, strNo, ref dictList);

                    //Column
                    for (iCount2 = gdBase.Cols.Frozen + gdBase.Cols.Fixed; iCount2 < gdBase.Cols.Count; iCount2++)
                    {
                        //COL[ｺﾝｽﾄ、番号、名称、入力位置]
                        strRes = SSCommon.TryParseString(gdBase.GetData(1, iCount2));
                        strBtnCaption = SSCommon.TryParseString(gdBase.GetData(ADDRESSCREATE_ROW_SELECT, iCount2));

                        // Camera columns are greyed and skipped for IX-MV rows, or when no camera
                        // is registered.
                        if (bIXMV || dictCameraList.Count == 0)
                        {
                            if (strBtnCaption.Equals(SSConstLanguage.LanguageData.AddLblGridRelatingCamera))
                            {
                                CellRange cellStyle = gdBase.GetCellRange(iCount, iCount2);
                                cellStyle.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                                continue;
                            }
                        }

                        if(MainDataList.TerminalBaseList.ContainsKey(strRes) == true)
                        {
                            string deviceType = SSCommon.TBDataListRead(MainDataList.TerminalBaseList[strRes], "BI_DEVICE_TYPE");
                            string KeyName = MainDataList.DeviceTypes[deviceType].KeyName;
                            // For an IX-MV row, the select cell of a column whose terminal type
                            // key is "IXW-MA" is greyed and skipped.
                            if ("IXW-MA" == KeyName && bIXMV && strBtnCaption.Equals(MainDataList.HeaderCaptions["CONS_SELECT"].Code5))
                            {
                                CellRange cellStyle = gdBase.GetCellRange(iCount, iCount2);
                                cellStyle.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                                continue;
                            }
                        }

                        // For an IX-MV row, select cells of columns whose number is not a base
                        // terminal (for example IP terminals) are greyed and skipped.
                        if (MainDataList.TerminalBaseList.ContainsKey(strRes) == false && bIXMV != false && strBtnCaption.Equals(MainDataList.HeaderCaptions["CONS_SELECT"].Code5))
                        {
                            CellRange cellStyle = gdBase.GetCellRange(iCount, iCount2);
                            cellStyle.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                            continue;
                        }

                        var cell = gdBase.GetCellRange(iCount, iCount2);
                        if (strBtnCaption.Equals(SSConstLanguage.LanguageData.AddLblGridRelatingCamera))
                        {
                            if (cell.StyleDisplay.BackColor != SSConst.m_ColorUnEditable)
                            {
                                // Offset 2 within each three-column group is the button column.
                                // For example, column 7 gives (7 - 5) % 3 = 2, so it gets the
                                // button image.
                                if ((iCount2 - gdBase.Cols.Frozen) % 3 == 2)
                                {
                                    gdBase.SetCellImage(iCount, iCount2, SSCommon.g_ImgCamSelectButton);
                                }
                            }
                        }

                        //CELL[ｺﾝｽﾄ、番号、名称、入力位置]格納
                        if (dictList.ContainsKey(strRes))
                        {
                            if (strBtnCaption.Equals(MainDataList.HeaderCaptions["CONS_SELECT"].Code5))
                            {
                                // Input position "1" is shown as "SIP"; any other value shows the
                                // selected mark.
                                if (dictList[strRes][1] == "1")// 入力位置: 1=SIP to SIP
                                {
                                    gdBase.SetData(cell, "SIP");
                                }
                                else
                                {
                                    gdBase.SetData(cell, ADDRESSCREATE_SELECTED);
                                }
                            }
                            else if (strBtnCaption.Equals(SSConstLanguage.LanguageData.AddLblGridRelatingCamera) && (iCount2 - gdBase.Cols.Frozen) % 3 == 1)
                            {
                                // ipカメラの結果を取得
                                string strRes1 = dictList[strRes][0];
                                if (!string.IsNullOrEmpty(strRes1))
                                {
                                    // セルにカメラ端末番号を設定
                                    gdBase.SetData(cell, strRes1);
                                }
                            }
                        }
                    }
                }

                dictList = null;

                //自動生成のデータ値取得用隠しcell作成
                gdBase.Cols.Add();
                gdBase.Cols[gdBase.Cols.Count - 1].Name = "EDIT_ROW"; // 含まれている文字列により取得用列認識
                gdBase.Cols[gdBase.Cols.Count - 1].Visible = false; // 列表示を行わないイベント処理側認識
                gdBase.SetColsTextAlign();

                SSCommon.WriteLog("Debug::MethodCommon::" + MethodBase.GetCurrentMethod().Name + "::END  :");
            }
            catch (Exception ex)
            {
                // The error is shown and then rethrown, so the caller still sees the failure.
                SSCommon.MessageError("MethodCommon", MethodBase.GetCurrentMethod().Name, ex);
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
