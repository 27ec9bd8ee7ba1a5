/*
 * Populates the SystemConfigGrid rows with per-device settings from the shared MainDataList and,
 * for groups other than BI, from the SQLite connection through SSCommon. Each device row is
 * cleared and stamped with its sequence number, status and previous node number. It then goes
 * through a key loop that greys cells the device does not support and writes the rest with SetData
 * or SetTermData, before SetSpecialItemData finishes it. Which keys are visited, and how wide the
 * clear is, depends on the global selection state SSCommon.g_NextSelectName and g_NextSelectTag,
 * so the caller must set these first. The FU and DS key ranges come from the class members
 * m_FUKeyCheckList and m_DSKeyCheckList. After the rows are filled, certificate names may be
 * overlaid from a settings file, and the first device row may set SSCommon.g_TerminalNumber as a
 * side effect.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel.Design;
using System.Data.Common;
using System.Data.SQLite;

using C1.Win.C1FlexGrid;
using SupportTool.ConfigFiles;
using SupportTool.Commons;

namespace SupportTool.Controls
{
    /// <summary>
    /// 本体設定値ｸﾞﾘｯﾄﾞ
    /// </summary>
    public partial class SystemConfigGrid : C1FlexGrid
    {
        /// <summary>
        /// 本体設定値ｸﾞﾘｯﾄﾞﾃﾞｰﾀ設定
        /// </summary>
        /// <param name="SqlConn">ＤＢ接続情報</param>
        /// <param name="startOffset">読込みﾃﾞｰﾀ開始位置</param>
        /// <param name="tintRowCnt">０以上：指定行分のﾃﾞｰﾀを読込む</param>
        /// <returns></returns>
        public bool IsSetGridData( SQLiteConnection SqlConn, int startOffset, int tintRowCnt, string strWriteNode )
        {
            // Fills tintRowCnt grid rows for the settings group named by strWriteNode. Device rows
            // take their node numbers from TerminalBaseList, starting at index startOffset. The BI
            // key pass runs for every node, and after it only the pass that matches strWriteNode
            // runs. Returns true when the grid is filled and false only when the certificate file
            // cannot be read. Any other failure is logged and rethrown.
            bool functionReturnValue = false;

            // Everything that changes the grid sits inside this try, so the finally block always
            // pairs with the BeginUpdate below; a new early return must also stay inside it.
            try
            {
                // The offset, row count and group are logged before any grid change, so the entry
                // exists even when a later step throws.
                SSCommon.WriteLog( "Debug::SystemConfigGrid::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::START " + "startOffset:tintRowCnt:strWriteNode=[" + startOffset + ":" + tintRowCnt + ":" + strWriteNode + "]" );

                // BeginUpdate, Redraw = false and AutoResize = false are undone in the finally
                // block on every exit, including the early return and exceptions. AutoResize ends
                // as true even if it was false before the call.
                this.BeginUpdate();

                /// <summary>ﾌｫｰﾑの再描画を停止</summary>
                this.Redraw = false;
                /// <summary>自動リサイズをしない</summary>
                this.AutoResize = false;

                // Grid内のｾﾙ数をかぶらないよう、追加するためのもの(表示のため)
                Rows.Count = Rows.Fixed + tintRowCnt + 0;

                // Row order follows the key order of TerminalBaseList.
                String[] tstrNodeNoArray = MainDataList.TerminalBaseList.Keys.ToArray();
                // i keeps the value of startOffset for the whole call and is only ever added to w.
                // j is reassigned for each row to the grid row index.
                Int32 i = startOffset, j = 0;

                // Only language codes 1, 7 and 6 get an editable pronunciation column. The per-row
                // fill below uses the same three codes to write or blank the value, so the two
                // checks must stay in step.
                if (MainDataList.SupportData.Language.Equals("1")
                    || MainDataList.SupportData.Language.Equals("7")
                    || MainDataList.SupportData.Language.Equals("6"))
                {
                    // The column is coloured once per call, before any row is filled, so the
                    // choice applies to device rows and blank rows alike.
                    Cols["BI_DEVICE_PRONUNCIATION_NAME"].StyleNew.BackColor = SSConst.m_ColorEditable;
                }
                else
                {
                    // Any other code, an empty one included, greys the pronunciation column.
                    Cols["BI_DEVICE_PRONUNCIATION_NAME"].StyleNew.BackColor = SSConst.m_ColorUnEditable;
                }
                //********************
                // 空行
                //********************
                CellRange rgTerm;
                // rgCell spans the columns cleared for the current row. rgTerm points at a single
                // cell: first the location cell, and later whichever cell a CU case is working on.
                CellRange rgCell;

                // TermData holds the group settings read for the current device through SqlConn.
                // TermBaseData holds that device's entry from TerminalBaseList, which every group
                // uses.
                TerminalDataList TermData = null;
                TerminalBaseDataList TermBaseData = null;

                // strData is scratch text reused for the sequence number, the BI key values and
                // the supervision interval read back from the grid.
                string strData = string.Empty;

                //----- Location 2019/01/09 追加 -----
                CellRange rgTerminalData;
                // w is the counter for the location lists, the key-range search and the row loop
                // in turn. These loops run one after another, and nesting any of them would
                // clobber it.
                int w = 0;
                // k indexes the current group's key array within a row; the DS line supervision
                // case also reads the entry at k + 2.
                int k = 0;
                // tstrData holds a value read back from the grid or from TermData that decides
                // whether a dependent cell is editable.
                string tstrData = string.Empty;
                // strUseJpn holds the current row's release type from ChkReleaseType. It picks the
                // BI location list and is passed to every four-argument SetTermData call.
                string strUseJpn = string.Empty;
                // strType is the current row's device type key, used in every per-model check
                // through MainDataList.DeviceTypes[strType].KeyName.
                string strType = string.Empty;
                ComboBox comboLocation = null;
                ComboBox comboLocationEmpty = null;
                // comboJPN only aliases one of the two lists. No ComboBox is created per row, so
                // every BI row with the same release type shares one editor instance.
                ComboBox comboJPN = null;

                // comboLocation lists at most the first 50 locations plus a blank item, while
                // comboLocationEmpty lists all of them. With 60 locations the first holds 51 items
                // and the second 61. A device stored with the 55th location keeps it only when it
                // gets comboLocationEmpty.
                int locationCntMax = Math.Min(MainDataList.Locations.Count, 50);

                // The drop-downs exist only when BI is written and stay null otherwise; only BI
                // branches use them. Each list starts with a blank item so a location can be left
                // unset.
                if (strWriteNode == SSConst.SS_NODENAME_BI)
                {
                    comboLocation = new ComboBox();
                    // DropDownList lets the user pick only listed items, so a location cannot be
                    // typed in freely.
                    comboLocation.DropDownStyle = ComboBoxStyle.DropDownList;
                    comboLocation.Items.Add(string.Empty); //空白
                    // The loop stops at locationCntMax. With 12 locations all 12 are added, and
                    // with 80 only the first 50.
                    for (w = 0; w < locationCntMax; w++)
                    {
                        comboLocation.Items.Add(MainDataList.Locations[w]);
                    }

                    // This list is built even with 50 or fewer locations, in which case both lists
                    // hold the same items in the same order.
                    comboLocationEmpty = new ComboBox();
                    comboLocationEmpty.DropDownStyle = ComboBoxStyle.DropDownList;
                    comboLocationEmpty.Items.Add(string.Empty);
                    // AddRange keeps the order of MainDataList.Locations, so the first 51 items of
                    // the two lists line up one to one.
                    comboLocationEmpty.Items.AddRange(MainDataList.Locations.ToArray());

                }

                //2021/04追加 ログ情報設定を位置により分ける為 部分ID 開始位置及び終了位置
                int FUStartCheck = 0;
                // Both bounds are locals that start at 0 on every call; only the FU and DS passes
                // read them.
                int FUEndCheck = 0;

                // Picks the key-index range for the FU and DS passes. It comes from the entry of
                // m_FUKeyCheckList or m_DSKeyCheckList whose name equals g_NextSelectName. Num[0]
                // is the first index and Num[1] the last, both included. The DS pass stores its
                // range in the same FU-named variables, and the break keeps the first match.
                if (strWriteNode == SSConst.SS_NODENAME_FU)
                {
                    for (w = 0; w < SSConst.aryFUKeyNodeName.Count(); ++w)
                    {
                        if (SSCommon.g_NextSelectName == SSConst.aryFUKeyNodeName[w])
                        {
                            // Only the first two items of the range list are read; any further
                            // items are ignored.
                            List<int> Num = m_FUKeyCheckList[SSConst.aryFUKeyNodeName[w]];
                            FUStartCheck = Num[0];
                            FUEndCheck = Num[1];
                            break;
                        }
                    }
                }
                else if (strWriteNode == SSConst.SS_NODENAME_DS)
                {
                    for (w = 0; w < SSConst.aryDSKeyNodeName.Count(); ++w)
                    {
                        if (SSCommon.g_NextSelectName == SSConst.aryDSKeyNodeName[w])
                        {
                            // This is the same lookup as for FU, made against the DS tables; again
                            // only Num[0] and Num[1] are used.
                            List<int> Num = m_DSKeyCheckList[SSConst.aryDSKeyNodeName[w]];
                            FUStartCheck = Num[0];
                            FUEndCheck = Num[1];
                            break;
                        }
                    }
                }


                // Exactly tintRowCnt rows are written, whatever the number of devices. With
                // startOffset 0, 3 devices and tintRowCnt 5, w = 0 to 2 become device rows. w = 3
                // and 4 become blank rows numbered 4 and 5.
                for (w = 0; w < tintRowCnt; ++w)
                {
                    // Grid row is w + 5; the certificate pass at the end also starts at row 5, so
                    // both must change together.
                    j = w + 5;

                    //行の高さを設定
                    Rows[j].Height = 25;

                    // Rows past the device list become blank rows. They are marked "Add", have an
                    // empty previous node number and are numbered by position w + 1.
                    if( w + i >= tstrNodeNoArray.Length )
                    {
                        // 空行を作成

                        // 入力可
                        rgCell = GetCellRange( j, 0, j, 6 );
                        // 非表示 2019/09/13 CELLを非表示ではなく、空白にする様変更 再度修正（状態保持のチェックを無効にする為）
                        rgCell.Clear( ClearFlags.All );

                        // rgTerm is taken for every group, but it gets an editor only when BI is
                        // written.
                        rgTerm = GetCellRange( j, Cols[SSConst.SS_CTRL_LOCNAME_BI_LOCATION].Index ); //2019/09/13 CELLの塗りつぶし変数の記述を戻す

                        // 連番の付与
                        int maximumNumberOfDisplayDigits = SSCommon.GetMaximumNumberOfDisplayDigits(9999);
                        // The blank row number is the position w + 1, zero-filled. With a width of
                        // 4, w = 3 shows as 0004.
                        strData = SSCommon.ZeroFillFormat(w + 1, maximumNumberOfDisplayDigits);
                        // Device rows show stored numbers and blank rows show their position, so
                        // the first blank row need not continue the device numbering. With devices
                        // stored as 1, 2 and 7 and startOffset 0, the next blank row shows 0004.
                        SetData(j, "CONS_NUMBER", strData);
                        
                        SetData(j, SSConst.SS_CTRL_LOCANAME_ROW_STATUS, "Add");
                        SetData(j, SSConst.SS_CTRL_LOCANAME_BEFORE_EDIT_NODE, string.Empty);

                        // For any other group, a blank row's location cell gets no editor from
                        // this method.
                        if (strWriteNode == SSConst.SS_NODENAME_BI)
                        {
                            // For BI a blank row's location cell always gets the full location
                            // list.
                            rgTerm.StyleNew.Editor = comboLocationEmpty;
                        }
                        // Blank rows skip all device processing, including SetSpecialItemData and
                        // the certificate values.
                        continue;
                    }
                    else
                    {
                        // && binds tighter than ||, so there are three alternatives. One: the
                        // selection is BI with the node number name. Two: selection tag and name
                        // are both empty. Three: BI is written with no selection name. In those
                        // cases only columns 0 to 6 are cleared. Otherwise every column before
                        // SYSTEM_CONFIG_GRID_LASTKEY is cleared, content and style alike.
                        if ((SSCommon.g_NextSelectTag == SSConst.SS_NODENAME_BI) && (SSCommon.g_NextSelectName == SSConst.SS_CTRL_LOCNAME_BI_NODE_NO)
                            || (string.IsNullOrEmpty(SSCommon.g_NextSelectTag) && string.IsNullOrEmpty(SSCommon.g_NextSelectName))
                            || (strWriteNode == SSConst.SS_NODENAME_BI && string.IsNullOrEmpty(SSCommon.g_NextSelectName)))
                        {
                            // 入力可
                            rgCell = GetCellRange(j, 0, j, 6);

                        }
                        else
                        {
                            // Columns from SYSTEM_CONFIG_GRID_LASTKEY onward are never touched by
                            // this wider clear.
                            rgCell = GetCellRange( j, 0, j, Cols["SYSTEM_CONFIG_GRID_LASTKEY"].Index - 1 );
                        }
                        // 非表示 2019/09/13 CELLを非表示ではなく、空白にする様変更
                        rgCell.Clear(ClearFlags.All);

                        // This is the same location cell that the blank-row branch targets.
                        rgTerm = GetCellRange( j, Cols[SSConst.SS_CTRL_LOCNAME_BI_LOCATION].Index );


                        // Device rows index the node list at w + i, where i is startOffset.
                        TermBaseData = MainDataList.TerminalBaseList[tstrNodeNoArray[w + i]];

                        // TermData is loaded only for nodes other than BI. When BI is written it
                        // is never assigned and stays null from its declaration. So every use of
                        // TermData below must sit inside a non-BI node pass, and
                        // SetSpecialItemData receives null for BI rows.
                        if (!strWriteNode.Equals(SSConst.SS_NODENAME_BI))
                        {
                            // TermData is reused for every row, so it passes through
                            // SettingDataInit before each device's read.
                            SSCommon.SettingDataInit( ref TermData );
                            // The read is keyed by the node number and by the selected name
                            // g_NextSelectName. Its result is not checked, so the passes below use
                            // whatever TermData holds afterwards.
                            SSCommon.IsDBDataMinimumRead(SqlConn, tstrNodeNoArray[w + i], ref TermData, SSCommon.g_NextSelectName, false, null);
                        }
                        // 連番の付与
                        int maximumNumberOfDisplayDigits = SSCommon.GetMaximumNumberOfDisplayDigits(9999);
                        // Device rows show their stored CONS_NUMBER, not their position, so the
                        // numbers need not follow row order. With a width of 4, a stored 12 shows
                        // as 0012.
                        int consNumber = SSCommon.TryParseInt32(TermBaseData.TerminalData["CONS_NUMBER"]);
                        strData = SSCommon.ZeroFillFormat(consNumber, maximumNumberOfDisplayDigits);
                        
                        SetData(j, "CONS_NUMBER", strData);
                        GetCellRange(j, Cols[SSConst.SS_CTRL_LOCNAME_BI_DEVICE_TYPE].Index).StyleNew.BackColor = SSConst.m_ColorUnEditable;

                        // Device rows are marked "Edit" and keep the node number read at load time
                        // as the previous node number. Blank rows carry "Add" and an empty one.
                        SetData(j, SSConst.SS_CTRL_LOCANAME_ROW_STATUS, "Edit");
                        SetData(j, SSConst.SS_CTRL_LOCANAME_BEFORE_EDIT_NODE, SSCommon.TBDataListRead(TermBaseData, SSConst.SS_CTRL_LOCNAME_BI_NODE_NO));

                        // The device type comes from the base data, not from the grid cell, so
                        // editing the grid does not change which model rules apply while the grid
                        // is filled.
                        strType = SSCommon.TBDataListRead(TermBaseData, SSConst.SS_CTRL_LOCNAME_BI_DEVICE_TYPE);

                        // The release type is computed once per row here; the NE pass calls
                        // ChkReleaseType again directly for NTP_USE_FLAG.
                        strUseJpn = SSCommon.ChkReleaseType(TermBaseData);

                        //----- Location 2019/01/09 追加 -----
                        SetTermData(j, SSConst.SS_CTRL_LOCNAME_BI_NODE_NO, TermBaseData);
                        // Node number and device name are written for every group, whatever
                        // strWriteNode is.
                        SetTermData(j, SSConst.SS_CTRL_LOCNAME_BI_DEVICE_NAME, TermBaseData);
                        if (MainDataList.SupportData.Language.Equals("1")
                            || MainDataList.SupportData.Language.Equals("7")
                            || MainDataList.SupportData.Language.Equals("6"))
                        {
                            SetTermData(j, SSConst.SS_CTRL_LOCNAME_BI_DEVICE_PRONUNCIATION_NAME, TermBaseData);
                        }
                        else
                        {
                            // Other languages get an empty pronunciation name even if one is
                            // stored.
                            SetData(j, SSConst.SS_CTRL_LOCNAME_BI_DEVICE_PRONUNCIATION_NAME, string.Empty);
                        }

                        // Only BI rows whose base data lists LOCATION get an editor. A BI device
                        // without that key keeps a location cell that has no editor and the
                        // cleared value.
                        if (strWriteNode == SSConst.SS_NODENAME_BI)
                        {
                            //2020/02 基本
                            if (TermBaseData.AllSettingList.Contains(SSConst.SS_CTRL_LOCNAME_BI_LOCATION))
                            {
                                // The release type from ChkReleaseType picks the drop-down. The
                                // compared value gets comboLocation, which is capped at 50
                                // entries, and any other value gets the full list.
                                if (strUseJpn == "IX")
                                {
                                    comboJPN = comboLocation;
                                }
                                else
                                {
                                    comboJPN = comboLocationEmpty;
                                }
                                // The editor is set on this cell's own style, so each row can get
                                // a different list.
                                rgTerm.StyleNew.Editor = comboJPN;

                                if (!string.IsNullOrEmpty(SSCommon.TBDataListRead(TermBaseData, SSConst.SS_CTRL_LOCNAME_BI_LOCATION)))
                                {
                                    // A stored location is shown only if the chosen drop-down
                                    // contains it; otherwise the cell is blanked. That happens,
                                    // for example, to a location beyond the first 50 when
                                    // comboLocation is used. An empty stored location writes
                                    // nothing to this cell.
                                    if (comboJPN.Items.Contains(SSCommon.TBDataListRead(TermBaseData, SSConst.SS_CTRL_LOCNAME_BI_LOCATION)))
                                    {
                                        SetTermData(j, SSConst.SS_CTRL_LOCNAME_BI_LOCATION, TermBaseData);
                                    }
                                    else
                                    {
                                        SetData(j, SSConst.SS_CTRL_LOCNAME_BI_LOCATION, string.Empty);
                                    }
                                }
                            }
                        }
                        else
                        {
                            // For other nodes the location is written as stored, without the
                            // drop-down membership check.
                            SetData(j, SSConst.SS_CTRL_LOCNAME_BI_LOCATION, SSCommon.TBDataListRead(TermBaseData, SSConst.SS_CTRL_LOCNAME_BI_LOCATION));
                        }
                        // Only BI writes the language column here; for other groups it keeps the
                        // result of the row clear unless a later step writes it.
                        if (strWriteNode == SSConst.SS_NODENAME_BI)
                        {
                            // The language column is filled from the base data's LANGUAGE_VER2
                            // key, not from a key of its own name.
                            SetData(j, SSConst.SS_CTRL_LOCNAME_BI_LANGUAGE, SSCommon.TBDataListRead(TermBaseData, SSConst.SS_CTRL_LOCNAME_BI_LANGUAGE_VER2));
                        }

                        // This BI key pass runs for every node, not only BI. A key without a
                        // caption is skipped. A key without a header style is logged and still
                        // processed. A key whose header style is hidden is skipped. The later node
                        // passes use the same three filters.
                        for (k = 0; k < SSConst.KEY_DATA_BI.Count(); k++)
                        {
                            // The caption check runs first, so a key missing from HeaderCaptions
                            // never reaches the Cols lookups below.
                            if (!MainDataList.HeaderCaptions.ContainsKey(SSConst.KEY_DATA_BI[k]))
                            {
                                continue;
                            }

                            if (!MainDataList.HeaderStyles.ContainsKey(SSConst.KEY_DATA_BI[k]))
                            {
                                SSCommon.WriteLog("Error::SystemConfigGrid::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::" + "SSConst.KEY_DATA_BI[" + k + "]=[" + SSConst.KEY_DATA_BI[k] + "] HeaderStyles Nothing");
                            }
                            else if (!MainDataList.HeaderStyles[SSConst.KEY_DATA_BI[k]].Visible)
                            {
                                continue;
                            }

                            // NE_HOST_NAME is never greyed or cleared here, even when the device
                            // lacks it. The switch below leaves it unwritten as well.
                            if (!TermBaseData.AllSettingList.Contains(SSConst.KEY_DATA_BI[k])
                                && SSConst.KEY_DATA_BI[k] != SSConst.SS_CTRL_LOCNAME_BI_NE_HOST_NAME)
                            {
                                // An unsupported key is greyed and blanked; any value for it in
                                // TermBaseData is ignored.
                                GetCellRange(j, Cols[SSConst.KEY_DATA_BI[k]].Index).StyleNew.BackColor = SSConst.m_ColorUnEditable;
                                SetData(j, SSConst.KEY_DATA_BI[k], string.Empty);
                            }
                            else
                            {
                                // The value is read before the switch so that the default case can
                                // test it for empty.
                                strData = SSCommon.TBDataListRead(TermBaseData, SSConst.KEY_DATA_BI[k]);

                                switch (SSConst.KEY_DATA_BI[k])
                                {
                                    // These keys were already written before this loop, the
                                    // pronunciation name according to the language. So they are
                                    // left alone here. Falling to default would overwrite them,
                                    // for example filling a pronunciation name that was just
                                    // blanked for another language.
                                    case SSConst.SS_CTRL_LOCNAME_BI_NODE_NO:
                                    case SSConst.SS_CTRL_LOCNAME_BI_DEVICE_NAME:
                                    case SSConst.SS_CTRL_LOCNAME_BI_DEVICE_PRONUNCIATION_NAME: //設置場所(呼出・応答音声名OP) 円滑な呼出・応答のため調規定で日本のみの機能なので元の不要
                                    case SSConst.SS_CTRL_LOCNAME_BI_NE_HOST_NAME:
                                        break;
                                    default:
                                        // An empty stored value writes nothing, so the cell keeps
                                        // the result of the row clear.
                                        if (!string.IsNullOrEmpty(strData))
                                        {
                                            // SetTermData is given the whole base data and the
                                            // key, not strData; strData only decides whether the
                                            // call is made.
                                            SetTermData(j, SSConst.KEY_DATA_BI[k], TermBaseData);
                                        }
                                        break;
                                }
                            }
                        }

                        //-------------------------------
                        // ｸﾞﾘｯﾄﾞにﾃﾞｰﾀを表示 ただし基本機能はNEに存在するので表示しない
                        //-------------------------------
                        if (strWriteNode == SSConst.SS_NODENAME_NE)
                        {
                            // Keys missing from the device's setting list are greyed and emptied.
                            // Supported keys are filled from TermData unless the switch lists them
                            // as left alone.
                            for (k = 0; k < SSConst.KEY_DATA_NE.Count(); k++)
                            {
                                if (!MainDataList.HeaderCaptions.ContainsKey(SSConst.KEY_DATA_NE[k]))
                                {
                                    continue;
                                }
                                if (!MainDataList.HeaderStyles.ContainsKey(SSConst.KEY_DATA_NE[k]))
                                {
                                    SSCommon.WriteLog("Error::SystemConfigGrid::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::" + "SSConst.KEY_DATA_NE[" + k + "]=[" + SSConst.KEY_DATA_NE[k] + "] HeaderStyles Nothing");
                                }
                                else if (!MainDataList.HeaderStyles[SSConst.KEY_DATA_NE[k]].Visible)
                                {
                                    continue;
                                }

                                //2020/02/26 NULLの場合は塗りつぶしを行う
                                if (!TermData.AllSettingList.Contains(SSConst.KEY_DATA_NE[k]))
                                {
                                    // For this release type NTP_USE_FLAG is read from
                                    // TermBaseData. So it is shown even though TermData's setting
                                    // list lacks it, and the cell keeps its colour. Other release
                                    // types reach the last else below and are greyed and cleared.
                                    if ((SSConst.KEY_DATA_NE[k]).Equals(SSConst.SS_CTRL_LOCNAME_NE_NTP_USE_FLAG) &&
                                        SSCommon.ChkReleaseType(TermBaseData) == "IX")
                                    {
                                        // 日本は値が入る
                                        if (!string.IsNullOrEmpty(SSCommon.TBDataListRead(TermBaseData, SSConst.KEY_DATA_NE[k])))
                                        {
                                            // This call uses the three-argument form with
                                            // TermBaseData, as in the BI pass, not the TermData
                                            // form with strUseJpn used elsewhere in NE.
                                            SetTermData(j, SSConst.KEY_DATA_NE[k], TermBaseData);
                                        }
                                    }
                                    else if (SSConst.KEY_DATA_NE[k] == SSConst.SS_CTRL_LOCNAME_NE_VIDEO_1_ENCODER
                                        && MainDataList.DeviceTypes[strType].KeyName != "IX-DA"
                                        && MainDataList.DeviceTypes[strType].KeyName != "IX-DB"
                                        && MainDataList.DeviceTypes[strType].KeyName != "IX-DBT"
                                        && !Device.IsInterphone(MainDataList.DeviceTypes[strType].KeyName))
                                    {
                                        // Applies to models outside the listed ones that are not
                                        // interphones. The first key of VideoEncorder is shown and
                                        // the cell greyed, although the device lacks the setting.
                                        // Indexing [0] throws if VideoEncorder is empty, and the
                                        // catch below logs and rethrows that. The listed models
                                        // and interphones fall to the else below and are greyed
                                        // and cleared.
                                        string[] vedioEncoder = ComboBoxItems.VideoEncorder.Keys.ToArray();
                                        if (ComboBoxItems.VideoEncorder.ContainsKey(vedioEncoder[0]))
                                        {
                                            // The first key itself, not a value mapped to it, is
                                            // stored in the encoder cell.
                                            SetData(j, SSConst.SS_CTRL_LOCNAME_NE_VIDEO_1_ENCODER, vedioEncoder[0]);
                                        }
                                        GetCellRange(j, Cols[SSConst.SS_CTRL_LOCNAME_NE_VIDEO_1_ENCODER].Index).StyleNew.BackColor = SSConst.m_ColorUnEditable;
                                    }
                                    else
                                    {
                                        GetCellRange(j, Cols[SSConst.KEY_DATA_NE[k]].Index).StyleNew.BackColor = SSConst.m_ColorUnEditable;
                                        SetData(j, SSConst.KEY_DATA_NE[k], string.Empty);
                                    }
                                }
                                else
                                {
                                    // Only keys listed in TermData.AllSettingList reach this
                                    // switch.
                                    switch (SSConst.KEY_DATA_NE[k])
                                    {
                                        // The health check timer keys and SET_FROM_SUPPORTSOFT are
                                        // left unwritten by this pass.
                                        case "NE_SIP_HEALTCH_CHECK_TIMER":
                                        case "NE_SIP_HEALTCH_CHECK_TIMER_TEXT":
                                        case SSConst.SS_CTRL_LOCNAME_NE_SET_FROM_SUPPORTSOFT:
                                            break;
                                        case SSConst.SS_CTRL_LOCNAME_NE_ADDRESS_SET_METHOD:
                                        case SSConst.SS_CTRL_LOCNAME_NE_ADDRESS_SET_METHOD_V6:
                                        case SSConst.SS_CTRL_LOCNAME_NE_IPV4_DEFAULT_GATEWAY_1:
                                        case SSConst.SS_CTRL_LOCNAME_NE_IPV4_DEFAULT_GATEWAY_2:
                                        case SSConst.SS_CTRL_LOCNAME_NE_IPV4_DEFAULT_GATEWAY_3:
                                        case SSConst.SS_CTRL_LOCNAME_NE_IPV4_DEFAULT_GATEWAY_4:
                                        case SSConst.SS_CTRL_LOCNAME_NE_IPV6_DEFAULT_GATEWAY:
                                            // For the model compared here, the address method and
                                            // gateway cells are greyed and nothing is written.
                                            // Other models show the stored value, or nothing when
                                            // it is empty.
                                            if (MainDataList.DeviceTypes[strType].KeyName != "IX-SOFT")
                                            {
                                                if (string.IsNullOrEmpty(SSCommon.TDataListRead(TermData, SSConst.KEY_DATA_NE[k])))
                                                {
                                                    // continue moves on to the next key. Nothing follows
                                                    // the switch in this loop, so it acts like break.
                                                    // The same holds for the other continue statements
                                                    // inside these switches.
                                                    continue;
                                                }
                                                SetTermData(j, SSConst.KEY_DATA_NE[k], TermData, strUseJpn);
                                            }
                                            else
                                            {
                                                GetCellRange(j, Cols[SSConst.KEY_DATA_NE[k]].Index).StyleNew.BackColor = SSConst.m_ColorUnEditable;
                                            }
                                            break;
                                        case SSConst.SS_CTRL_LOCNAME_NE_PBX_CONNECT_TYPE:
                                            if ("IX-SOFT" == MainDataList.DeviceTypes[strType].KeyName)
                                            {
                                                // For the model compared here, the first
                                                // SipServerType key is always shown and the cell
                                                // greyed, whatever the stored value. Indexing [0]
                                                // throws if SipServerType is empty.
                                                string[] serverType = ComboBoxItems.SipServerType.Keys.ToArray();

                                                if (ComboBoxItems.SipServerType.ContainsKey(serverType[0]))
                                                {
                                                    SetData(j, SSConst.KEY_DATA_NE[k], serverType[0]);
                                                }
                                                GetCellRange(j, Cols[SSConst.KEY_DATA_NE[k]].Index).StyleNew.BackColor = SSConst.m_ColorUnEditable;
                                            }
                                            else
                                            {
                                                // Other models use the same empty check as the
                                                // default case: an empty stored value leaves the
                                                // cell as the clear left it.
                                                if (string.IsNullOrEmpty(SSCommon.TDataListRead(TermData, SSConst.KEY_DATA_NE[k])))
                                                {
                                                    continue;
                                                }
                                                SetTermData(j, SSConst.KEY_DATA_NE[k], TermData, strUseJpn);
                                            }
                                            break;
                                        case SSConst.SS_CTRL_LOCNAME_NE_NTP_USE_FLAG:
                                            // For a supported key the same release-type split
                                            // applies. The compared release type reads
                                            // TermBaseData; others read TermData and pass
                                            // strUseJpn to SetTermData.
                                            if (SSCommon.ChkReleaseType(TermBaseData) == "IX")
                                            {
                                                // 日本は値が入る
                                                if (string.IsNullOrEmpty(SSCommon.TBDataListRead(TermBaseData, SSConst.KEY_DATA_NE[k])))
                                                {
                                                    continue;
                                                }
                                                SetTermData(j, SSConst.KEY_DATA_NE[k], TermBaseData);
                                            }
                                            else
                                            {
                                                if (string.IsNullOrEmpty(SSCommon.TDataListRead(TermData, SSConst.KEY_DATA_NE[k])))
                                                {
                                                    continue;
                                                }
                                                SetTermData(j, SSConst.KEY_DATA_NE[k], TermData, strUseJpn);
                                            }
                                            break;
                                        default:
                                            if (!string.IsNullOrEmpty(SSCommon.TDataListRead(TermData, SSConst.KEY_DATA_NE[k])))
                                            {
                                                SetTermData(j, SSConst.KEY_DATA_NE[k], TermData, strUseJpn);
                                            }
                                            break;
                                    }
                                }
                            }
                        }
                        //-------------------------------
                        // ｸﾞﾘｯﾄﾞにﾃﾞｰﾀを表示
                        //-------------------------------
                        if (strWriteNode == SSConst.SS_NODENAME_CU)
                        {
                            // Unlike FU and DS, the CU pass always visits the whole KEY_DATA_CU
                            // array, not a range picked by the selection.
                            for (k = 0; k < SSConst.KEY_DATA_CU.Count(); k++)
                            {
                                if (!MainDataList.HeaderCaptions.ContainsKey(SSConst.KEY_DATA_CU[k]))
                                {
                                    continue;
                                }
                                if (!MainDataList.HeaderStyles.ContainsKey(SSConst.KEY_DATA_CU[k]))
                                {
                                    SSCommon.WriteLog("Error::SystemConfigGrid::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::" + "SSConst.KEY_DATA_CU[" + k + "]=[" + SSConst.KEY_DATA_CU[k] + "] HeaderStyles Nothing");
                                }
                                else if (!MainDataList.HeaderStyles[SSConst.KEY_DATA_CU[k]].Visible)
                                {
                                    continue;
                                }

                                // As in Station View, only contact models that are neither IX terminals nor
                                // IXW-MA have input and output names.
                                if (!TermData.AllSettingList.Contains(SSConst.KEY_DATA_CU[k])
                                    || (SSConst.KEY_DATA_CU[k].EndsWith("_NAME") && !Device.HasContactName(MainDataList.DeviceTypes[strType].KeyName)))
                                {
                                    // For example, a supported key ending in _NAME on a model for
                                    // which HasContactName is false is still greyed and blanked
                                    // here.
                                    GetCellRange(j, Cols[SSConst.KEY_DATA_CU[k]].Index).StyleNew.BackColor = SSConst.m_ColorUnEditable;
                                    SetData(j, SSConst.KEY_DATA_CU[k], string.Empty);
                                }
                                else
                                {
                                    switch (SSConst.KEY_DATA_CU[k])
                                    {
                                        // These keys are never written by this pass, even when the
                                        // device supports them and a value is stored.
                                        case "CU_CONTACT_OUTPUT_1_OUTPUT_TIME_SEL":
                                        case "CU_CONTACT_OUTPUT_1_OUTPUT_TIME":
                                        case SSConst.SS_CTRL_LOCNAME_CU_SET_FROM_SUPPORTSOFT:
                                            break;
                                        case "CU_CONTACT_INPUT_1_DECISION_TIME":
                                            // The unit is read back from this grid row, not from
                                            // TermData. So DECISION_TIME_UNIT must come before its
                                            // DECISION_TIME key in KEY_DATA_CU, or this reads the
                                            // cell cleared at the start of the row. A unit of "0"
                                            // greys and clears the decision time; any other value
                                            // makes it editable and fills it. Contact inputs 2 to
                                            // 6 repeat this rule.
                                            rgTerm = GetCellRange(j, Cols[SSConst.KEY_DATA_CU[k]].Index);
                                            tstrData = SSCommon.TryParseString(GetData(j, Cols["CU_CONTACT_INPUT_1_DECISION_TIME_UNIT"].Index));
                                            if (tstrData.Equals("0"))
                                            {
                                                rgTerm.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                                                SetData(j, SSConst.KEY_DATA_CU[k], string.Empty);

                                            }
                                            else
                                            {
                                                rgTerm.StyleNew.BackColor = SSConst.m_ColorEditable;
                                                SetTermData(j, SSConst.KEY_DATA_CU[k], TermData, strUseJpn);
                                            }
                                            break;
                                        case "CU_CONTACT_INPUT_1_API1":
                                        case "CU_CONTACT_INPUT_1_API2":
                                            // API1 and API2 are editable and filled only when this
                                            // row's USAGE_VER3 cell already holds "10". Any other
                                            // usage greys and clears them. USAGE_VER3 is read from
                                            // the grid, so it must be filled before these keys in
                                            // KEY_DATA_CU order. Inputs 2 to 6 repeat this.
                                            rgTerm = GetCellRange(j, Cols[SSConst.KEY_DATA_CU[k]].Index);
                                            tstrData = SSCommon.TryParseString(GetData(j, Cols["CU_CONTACT_INPUT_1_USAGE_VER3"].Index));
                                            if (tstrData.Equals("10"))
                                            {
                                                rgTerm.StyleNew.BackColor = SSConst.m_ColorEditable;
                                                SetTermData(j, SSConst.KEY_DATA_CU[k], TermData, strUseJpn);

                                            }
                                            else
                                            {
                                                rgTerm.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                                                SetData(j, SSConst.KEY_DATA_CU[k], string.Empty);
                                            }
                                            break;
                                        // Input 2 follows input 1's rule with its own unit column.
                                        // Inputs are independent, so a unit "0" here blanks only
                                        // CU_CONTACT_INPUT_2_DECISION_TIME, and input 1 may still
                                        // be editable.
                                        case "CU_CONTACT_INPUT_2_DECISION_TIME":
                                            rgTerm = GetCellRange(j, Cols[SSConst.KEY_DATA_CU[k]].Index);
                                            tstrData = SSCommon.TryParseString(GetData(j, Cols["CU_CONTACT_INPUT_2_DECISION_TIME_UNIT"].Index));
                                            if (tstrData.Equals("0"))
                                            {
                                                rgTerm.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                                                SetData(j, SSConst.KEY_DATA_CU[k], string.Empty);
                                            }
                                            else
                                            {
                                                rgTerm.StyleNew.BackColor = SSConst.m_ColorEditable;
                                                SetTermData(j, SSConst.KEY_DATA_CU[k], TermData, strUseJpn);
                                            }
                                            break;
                                        // API1 and API2 of input 2 depend only on input 2's
                                        // USAGE_VER3 cell. Input 1 at "10" and input 2 at "3"
                                        // leaves only input 1's API cells editable.
                                        case "CU_CONTACT_INPUT_2_API1":
                                        case "CU_CONTACT_INPUT_2_API2":
                                            rgTerm = GetCellRange(j, Cols[SSConst.KEY_DATA_CU[k]].Index);
                                            tstrData = SSCommon.TryParseString(GetData(j, Cols["CU_CONTACT_INPUT_2_USAGE_VER3"].Index));
                                            if (tstrData.Equals("10"))
                                            {
                                                rgTerm.StyleNew.BackColor = SSConst.m_ColorEditable;
                                                SetTermData(j, SSConst.KEY_DATA_CU[k], TermData, strUseJpn);
                                            }
                                            else
                                            {
                                                rgTerm.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                                                SetData(j, SSConst.KEY_DATA_CU[k], string.Empty);
                                            }
                                            break;
                                        // Input 3 uses CU_CONTACT_INPUT_3_DECISION_TIME_UNIT. As
                                        // with the other inputs, that unit column must already be
                                        // filled in this row before this key is reached.
                                        case "CU_CONTACT_INPUT_3_DECISION_TIME":
                                            rgTerm = GetCellRange(j, Cols[SSConst.KEY_DATA_CU[k]].Index);
                                            tstrData = SSCommon.TryParseString(GetData(j, Cols["CU_CONTACT_INPUT_3_DECISION_TIME_UNIT"].Index));
                                            if (tstrData.Equals("0"))
                                            {
                                                rgTerm.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                                                SetData(j, SSConst.KEY_DATA_CU[k], string.Empty);
                                            }
                                            else
                                            {
                                                rgTerm.StyleNew.BackColor = SSConst.m_ColorEditable;
                                                SetTermData(j, SSConst.KEY_DATA_CU[k], TermData, strUseJpn);
                                            }
                                            break;
                                        // Input 3's API cells read input 3's usage cell from the
                                        // grid; a usage key that was unsupported and blanked
                                        // cannot equal "10", so these stay greyed.
                                        case "CU_CONTACT_INPUT_3_API1":
                                        case "CU_CONTACT_INPUT_3_API2":
                                            rgTerm = GetCellRange(j, Cols[SSConst.KEY_DATA_CU[k]].Index);
                                            tstrData = SSCommon.TryParseString(GetData(j, Cols["CU_CONTACT_INPUT_3_USAGE_VER3"].Index));
                                            if (tstrData.Equals("10"))
                                            {
                                                rgTerm.StyleNew.BackColor = SSConst.m_ColorEditable;
                                                SetTermData(j, SSConst.KEY_DATA_CU[k], TermData, strUseJpn);
                                            }
                                            else
                                            {
                                                rgTerm.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                                                SetData(j, SSConst.KEY_DATA_CU[k], string.Empty);
                                            }
                                            break;
                                        // Input 4 repeats the decision time rule with
                                        // CU_CONTACT_INPUT_4_DECISION_TIME_UNIT.
                                        case "CU_CONTACT_INPUT_4_DECISION_TIME":
                                            rgTerm = GetCellRange(j, Cols[SSConst.KEY_DATA_CU[k]].Index);
                                            tstrData = SSCommon.TryParseString(GetData(j, Cols["CU_CONTACT_INPUT_4_DECISION_TIME_UNIT"].Index));
                                            if (tstrData.Equals("0"))
                                            {
                                                rgTerm.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                                                SetData(j, SSConst.KEY_DATA_CU[k], string.Empty);
                                            }
                                            else
                                            {
                                                rgTerm.StyleNew.BackColor = SSConst.m_ColorEditable;
                                                SetTermData(j, SSConst.KEY_DATA_CU[k], TermData, strUseJpn);
                                            }
                                            break;
                                        // Input 4's API1 and API2 follow
                                        // CU_CONTACT_INPUT_4_USAGE_VER3 in this row.
                                        case "CU_CONTACT_INPUT_4_API1":
                                        case "CU_CONTACT_INPUT_4_API2":
                                            rgTerm = GetCellRange(j, Cols[SSConst.KEY_DATA_CU[k]].Index);
                                            tstrData = SSCommon.TryParseString(GetData(j, Cols["CU_CONTACT_INPUT_4_USAGE_VER3"].Index));
                                            if (tstrData.Equals("10"))
                                            {
                                                rgTerm.StyleNew.BackColor = SSConst.m_ColorEditable;
                                                SetTermData(j, SSConst.KEY_DATA_CU[k], TermData, strUseJpn);
                                            }
                                            else
                                            {
                                                rgTerm.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                                                SetData(j, SSConst.KEY_DATA_CU[k], string.Empty);
                                            }
                                            break;
                                        // Input 5 repeats the decision time rule with its own unit
                                        // column.
                                        case "CU_CONTACT_INPUT_5_DECISION_TIME":
                                            rgTerm = GetCellRange(j, Cols[SSConst.KEY_DATA_CU[k]].Index);
                                            tstrData = SSCommon.TryParseString(GetData(j, Cols["CU_CONTACT_INPUT_5_DECISION_TIME_UNIT"].Index));
                                            if (tstrData.Equals("0"))
                                            {
                                                rgTerm.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                                                SetData(j, SSConst.KEY_DATA_CU[k], string.Empty);
                                            }
                                            else
                                            {
                                                rgTerm.StyleNew.BackColor = SSConst.m_ColorEditable;
                                                SetTermData(j, SSConst.KEY_DATA_CU[k], TermData, strUseJpn);
                                            }
                                            break;
                                        // Input 5's API cells follow CU_CONTACT_INPUT_5_USAGE_VER3
                                        // in this row.
                                        case "CU_CONTACT_INPUT_5_API1":
                                        case "CU_CONTACT_INPUT_5_API2":
                                            rgTerm = GetCellRange(j, Cols[SSConst.KEY_DATA_CU[k]].Index);
                                            tstrData = SSCommon.TryParseString(GetData(j, Cols["CU_CONTACT_INPUT_5_USAGE_VER3"].Index));
                                            if (tstrData.Equals("10"))
                                            {
                                                rgTerm.StyleNew.BackColor = SSConst.m_ColorEditable;
                                                SetTermData(j, SSConst.KEY_DATA_CU[k], TermData, strUseJpn);
                                            }
                                            else
                                            {
                                                rgTerm.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                                                SetData(j, SSConst.KEY_DATA_CU[k], string.Empty);
                                            }
                                            break;
                                        // Input 6 is the last input handled this way; the CU keys
                                        // of any further input would reach the default case and be
                                        // written without a colour rule.
                                        case "CU_CONTACT_INPUT_6_DECISION_TIME":
                                            rgTerm = GetCellRange(j, Cols[SSConst.KEY_DATA_CU[k]].Index);
                                            tstrData = SSCommon.TryParseString(GetData(j, Cols["CU_CONTACT_INPUT_6_DECISION_TIME_UNIT"].Index));
                                            if (tstrData.Equals("0"))
                                            {
                                                rgTerm.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                                                SetData(j, SSConst.KEY_DATA_CU[k], string.Empty);
                                            }
                                            else
                                            {
                                                rgTerm.StyleNew.BackColor = SSConst.m_ColorEditable;
                                                SetTermData(j, SSConst.KEY_DATA_CU[k], TermData, strUseJpn);
                                            }
                                            break;
                                        // Input 6's API cells follow CU_CONTACT_INPUT_6_USAGE_VER3
                                        // in this row.
                                        case "CU_CONTACT_INPUT_6_API1":
                                        case "CU_CONTACT_INPUT_6_API2":
                                            rgTerm = GetCellRange(j, Cols[SSConst.KEY_DATA_CU[k]].Index);
                                            tstrData = SSCommon.TryParseString(GetData(j, Cols["CU_CONTACT_INPUT_6_USAGE_VER3"].Index));
                                            if (tstrData.Equals("10"))
                                            {
                                                rgTerm.StyleNew.BackColor = SSConst.m_ColorEditable;
                                                SetTermData(j, SSConst.KEY_DATA_CU[k], TermData, strUseJpn);
                                            }
                                            else
                                            {
                                                rgTerm.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                                                SetData(j, SSConst.KEY_DATA_CU[k], string.Empty);
                                            }
                                            break;
                                        default:
                                            if (!string.IsNullOrEmpty(SSCommon.TDataListRead(TermData, SSConst.KEY_DATA_CU[k])))
                                            {
                                                SetTermData(j, SSConst.KEY_DATA_CU[k], TermData, strUseJpn);
                                            }
                                            break;
                                    }
                                }
                            }
                        }
                        //-------------------------------
                        // ｸﾞﾘｯﾄﾞにﾃﾞｰﾀを表示
                        //-------------------------------
                        if (strWriteNode == SSConst.SS_NODENAME_PA)
                        {
                            for (k = 0; k < SSConst.KEY_DATA_PA.Count(); k++)
                            {
                                if (!MainDataList.HeaderCaptions.ContainsKey(SSConst.KEY_DATA_PA[k]))
                                {
                                    continue;
                                }
                                if (!MainDataList.HeaderStyles.ContainsKey(SSConst.KEY_DATA_PA[k]))
                                {
                                    SSCommon.WriteLog("Error::SystemConfigGrid::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::" + "SSConst.KEY_DATA_PA[" + k + "]=[" + SSConst.KEY_DATA_PA[k] + "] HeaderStyles Nothing");
                                }
                                else if (!MainDataList.HeaderStyles[SSConst.KEY_DATA_PA[k]].Visible)
                                {
                                    continue;
                                }

                                // Unsupported PA keys are greyed and cleared below, with one model
                                // exception for PAGING_MAX.
                                if (!TermData.AllSettingList.Contains(SSConst.KEY_DATA_PA[k]))
                                {
                                    // パト受信時間はMV2を制御しないので編集可能に変更となる
                                    if (SSConst.KEY_DATA_PA[k].Equals("PA_PAGING_MAX") &&
                                        MainDataList.DeviceTypes[strType].KeyName == "IX-MV")
                                    {
                                        // For this model PAGING_MAX stays editable and uncleared
                                        // even when the device's setting list lacks it. The
                                        // default case below then writes a stored value if
                                        // TermData has one.
                                        GetCellRange(j, Cols[SSConst.KEY_DATA_PA[k]].Index).StyleNew.BackColor = SSConst.m_ColorEditable;
                                    }
                                    else
                                    {
                                        GetCellRange(j, Cols[SSConst.KEY_DATA_PA[k]].Index).StyleNew.BackColor = SSConst.m_ColorUnEditable;
                                        SetData(j, SSConst.KEY_DATA_PA[k], string.Empty);
                                        // Unsupported PA keys stop here and never reach the switch
                                        // below. Only the PAGING_MAX exception above falls
                                        // through, so the default case can fill it.
                                        continue;
                                    }
                                }
                                switch (SSConst.KEY_DATA_PA[k])
                                {
                                    case SSConst.SS_CTRL_LOCNAME_PA_SET_FROM_SUPPORTSOFT:
                                        break;
                                    case "PA_CONTACT_INPUT1_DST_TARGET":
                                    case "PA_CONTACT_INPUT1_DST_GNO":
                                    case "PA_CONTACT_INPUT1_DST_PRIORITY":

                                        // Unlike the CU pass, the usage here is read from
                                        // TermData, so it does not depend on any grid column.
                                        // Usage 4, 5 or 6 makes target, group number and priority
                                        // editable; any other usage greys and clears them. Inputs
                                        // 2 to 4 repeat this.
                                        tstrData = SSCommon.TDataListRead(TermData, "CU_CONTACT_INPUT_1_USAGE_VER3");

                                        // For example, input 1 usage "5" makes target, group
                                        // number and priority editable, while usage "3" greys and
                                        // clears all three.
                                        if (tstrData.Equals("4") ||
                                            tstrData.Equals("5") ||
                                            tstrData.Equals("6"))
                                        {
                                            if (SSConst.KEY_DATA_PA[k].Equals("PA_CONTACT_INPUT1_DST_GNO"))
                                            {
                                                // The group number is also greyed and cleared when
                                                // this row's TARGET cell holds "1". That cell is
                                                // read from the grid, so
                                                // PA_CONTACT_INPUT1_DST_TARGET must come before
                                                // PA_CONTACT_INPUT1_DST_GNO in KEY_DATA_PA. The
                                                // continue goes straight to the next key.
                                                tstrData = SSCommon.TryParseString(GetData(j, "PA_CONTACT_INPUT1_DST_TARGET"));
                                                if (tstrData.Equals("1"))
                                                {
                                                    GetCellRange(j, Cols[SSConst.KEY_DATA_PA[k]].Index).StyleNew.BackColor = SSConst.m_ColorUnEditable;
                                                    SetData(j, SSConst.KEY_DATA_PA[k], string.Empty);
                                                    continue;
                                                }
                                            }
                                            // Here the colour is set first, and an empty stored
                                            // value is explicitly blanked with SetData rather than
                                            // left as the clear left it.
                                            GetCellRange(j, Cols[SSConst.KEY_DATA_PA[k]].Index).StyleNew.BackColor = SSConst.m_ColorEditable;
                                            if (!string.IsNullOrEmpty(SSCommon.TDataListRead(TermData, SSConst.KEY_DATA_PA[k])))
                                            {
                                                SetTermData(j, SSConst.KEY_DATA_PA[k], TermData, strUseJpn);
                                            }
                                            else
                                            {
                                                SetData(j, SSConst.KEY_DATA_PA[k], string.Empty);
                                            }
                                        }
                                        else
                                        {
                                            GetCellRange(j, Cols[SSConst.KEY_DATA_PA[k]].Index).StyleNew.BackColor = SSConst.m_ColorUnEditable;
                                            SetData(j, SSConst.KEY_DATA_PA[k], string.Empty);
                                        }
                                        break;

                                    case "PA_CONTACT_INPUT1_DST_SOUND_NO":
                                    case "PA_CONTACT_INPUT1_DST_RINGING_COUNT":

                                        tstrData = SSCommon.TDataListRead(TermData, "CU_CONTACT_INPUT_1_USAGE_VER3");

                                        // Sound number and ringing count apply only to usage "5";
                                        // usage 4 or 6 still greys and clears them. Here the
                                        // colour is set after the value. An empty stored value
                                        // therefore leaves an editable blank cell.
                                        if (tstrData.Equals("5"))
                                        {
                                            if (!string.IsNullOrEmpty(SSCommon.TDataListRead(TermData, SSConst.KEY_DATA_PA[k])))
                                            {
                                                SetTermData(j, SSConst.KEY_DATA_PA[k], TermData, strUseJpn);
                                            }
                                            GetCellRange(j, Cols[SSConst.KEY_DATA_PA[k]].Index).StyleNew.BackColor = SSConst.m_ColorEditable;
                                        }
                                        else
                                        {
                                            GetCellRange(j, Cols[SSConst.KEY_DATA_PA[k]].Index).StyleNew.BackColor = SSConst.m_ColorUnEditable;
                                            SetData(j, SSConst.KEY_DATA_PA[k], string.Empty);
                                        }
                                        break;

                                    case "PA_CONTACT_INPUT2_DST_TARGET":
                                    case "PA_CONTACT_INPUT2_DST_GNO":
                                    case "PA_CONTACT_INPUT2_DST_PRIORITY":

                                        // Input 2 reads CU_CONTACT_INPUT_2_USAGE_VER3 from
                                        // TermData. Inputs are independent, so input 1 at usage
                                        // "4" and input 2 at "0" leaves only input 1's destination
                                        // cells editable.
                                        tstrData = SSCommon.TDataListRead(TermData, "CU_CONTACT_INPUT_2_USAGE_VER3");

                                        if (tstrData.Equals("4") ||
                                            tstrData.Equals("5") ||
                                            tstrData.Equals("6"))
                                        {
                                            if (SSConst.KEY_DATA_PA[k].Equals("PA_CONTACT_INPUT2_DST_GNO"))
                                            {
                                                // Input 2's group number depends on this row's input
                                                // 2 target cell, which must already have been
                                                // processed earlier in this loop.
                                                tstrData = SSCommon.TryParseString(GetData(j, "PA_CONTACT_INPUT2_DST_TARGET"));
                                                if (tstrData.Equals("1"))
                                                {
                                                    GetCellRange(j, Cols[SSConst.KEY_DATA_PA[k]].Index).StyleNew.BackColor = SSConst.m_ColorUnEditable;
                                                    SetData(j, SSConst.KEY_DATA_PA[k], string.Empty);
                                                    continue;
                                                }
                                            }
                                            GetCellRange(j, Cols[SSConst.KEY_DATA_PA[k]].Index).StyleNew.BackColor = SSConst.m_ColorEditable;
                                            if (!string.IsNullOrEmpty(SSCommon.TDataListRead(TermData, SSConst.KEY_DATA_PA[k])))
                                            {
                                                SetTermData(j, SSConst.KEY_DATA_PA[k], TermData, strUseJpn);
                                            }
                                            else
                                            {
                                                SetData(j, SSConst.KEY_DATA_PA[k], string.Empty);
                                            }
                                        }
                                        else
                                        {
                                            GetCellRange(j, Cols[SSConst.KEY_DATA_PA[k]].Index).StyleNew.BackColor = SSConst.m_ColorUnEditable;
                                            SetData(j, SSConst.KEY_DATA_PA[k], string.Empty);
                                        }
                                        break;

                                    case "PA_CONTACT_INPUT2_DST_SOUND_NO":
                                    case "PA_CONTACT_INPUT2_DST_RINGING_COUNT":

                                        // Input 2's sound number and ringing count follow the
                                        // usage "5" rule with input 2's usage value.
                                        tstrData = SSCommon.TDataListRead(TermData, "CU_CONTACT_INPUT_2_USAGE_VER3");

                                        if (tstrData.Equals("5"))
                                        {
                                            if (!string.IsNullOrEmpty(SSCommon.TDataListRead(TermData, SSConst.KEY_DATA_PA[k])))
                                            {
                                                SetTermData(j, SSConst.KEY_DATA_PA[k], TermData, strUseJpn);
                                            }
                                            GetCellRange(j, Cols[SSConst.KEY_DATA_PA[k]].Index).StyleNew.BackColor = SSConst.m_ColorEditable;
                                        }
                                        else
                                        {
                                            GetCellRange(j, Cols[SSConst.KEY_DATA_PA[k]].Index).StyleNew.BackColor = SSConst.m_ColorUnEditable;
                                            SetData(j, SSConst.KEY_DATA_PA[k], string.Empty);
                                        }
                                        break;

                                    case "PA_CONTACT_INPUT3_DST_TARGET":
                                    case "PA_CONTACT_INPUT3_DST_GNO":
                                    case "PA_CONTACT_INPUT3_DST_PRIORITY":

                                        // Input 3 repeats the destination rule with
                                        // CU_CONTACT_INPUT_3_USAGE_VER3 read from TermData.
                                        tstrData = SSCommon.TDataListRead(TermData, "CU_CONTACT_INPUT_3_USAGE_VER3");

                                        if (tstrData.Equals("4") ||
                                            tstrData.Equals("5") ||
                                            tstrData.Equals("6"))
                                        {
                                            if (SSConst.KEY_DATA_PA[k].Equals("PA_CONTACT_INPUT3_DST_GNO"))
                                            {
                                                // A target of "1" for input 3 greys and blanks only
                                                // input 3's group number; priority keeps the
                                                // editable colour.
                                                tstrData = SSCommon.TryParseString(GetData(j, "PA_CONTACT_INPUT3_DST_TARGET"));
                                                if (tstrData.Equals("1"))
                                                {
                                                    GetCellRange(j, Cols[SSConst.KEY_DATA_PA[k]].Index).StyleNew.BackColor = SSConst.m_ColorUnEditable;
                                                    SetData(j, SSConst.KEY_DATA_PA[k], string.Empty);
                                                    continue;
                                                }
                                            }
                                            GetCellRange(j, Cols[SSConst.KEY_DATA_PA[k]].Index).StyleNew.BackColor = SSConst.m_ColorEditable;
                                            if (!string.IsNullOrEmpty(SSCommon.TDataListRead(TermData, SSConst.KEY_DATA_PA[k])))
                                            {
                                                SetTermData(j, SSConst.KEY_DATA_PA[k], TermData, strUseJpn);
                                            }
                                            else
                                            {
                                                SetData(j, SSConst.KEY_DATA_PA[k], string.Empty);
                                            }
                                        }
                                        else
                                        {
                                            GetCellRange(j, Cols[SSConst.KEY_DATA_PA[k]].Index).StyleNew.BackColor = SSConst.m_ColorUnEditable;
                                            SetData(j, SSConst.KEY_DATA_PA[k], string.Empty);
                                        }
                                        break;

                                    case "PA_CONTACT_INPUT3_DST_SOUND_NO":
                                    case "PA_CONTACT_INPUT3_DST_RINGING_COUNT":

                                        // Input 3's sound number and ringing count are editable
                                        // only for usage "5".
                                        tstrData = SSCommon.TDataListRead(TermData, "CU_CONTACT_INPUT_3_USAGE_VER3");

                                        if (tstrData.Equals("5"))
                                        {
                                            if (!string.IsNullOrEmpty(SSCommon.TDataListRead(TermData, SSConst.KEY_DATA_PA[k])))
                                            {
                                                SetTermData(j, SSConst.KEY_DATA_PA[k], TermData, strUseJpn);
                                            }
                                            GetCellRange(j, Cols[SSConst.KEY_DATA_PA[k]].Index).StyleNew.BackColor = SSConst.m_ColorEditable;
                                        }
                                        else
                                        {
                                            GetCellRange(j, Cols[SSConst.KEY_DATA_PA[k]].Index).StyleNew.BackColor = SSConst.m_ColorUnEditable;
                                            SetData(j, SSConst.KEY_DATA_PA[k], string.Empty);
                                        }
                                        break;

                                    case "PA_CONTACT_INPUT4_DST_TARGET":
                                    case "PA_CONTACT_INPUT4_DST_GNO":
                                    case "PA_CONTACT_INPUT4_DST_PRIORITY":

                                        // Input 4 is the last PA input with these rules; its usage
                                        // comes from CU_CONTACT_INPUT_4_USAGE_VER3.
                                        tstrData = SSCommon.TDataListRead(TermData, "CU_CONTACT_INPUT_4_USAGE_VER3");

                                        if (tstrData.Equals("4") ||
                                            tstrData.Equals("5") ||
                                            tstrData.Equals("6"))
                                        {
                                            if (SSConst.KEY_DATA_PA[k].Equals("PA_CONTACT_INPUT4_DST_GNO"))
                                            {
                                                // As with the other inputs,
                                                // PA_CONTACT_INPUT4_DST_TARGET must come before its
                                                // group number in KEY_DATA_PA.
                                                tstrData = SSCommon.TryParseString(GetData(j, "PA_CONTACT_INPUT4_DST_TARGET"));
                                                if (tstrData.Equals("1"))
                                                {
                                                    GetCellRange(j, Cols[SSConst.KEY_DATA_PA[k]].Index).StyleNew.BackColor = SSConst.m_ColorUnEditable;
                                                    SetData(j, SSConst.KEY_DATA_PA[k], string.Empty);
                                                    continue;
                                                }
                                            }
                                            GetCellRange(j, Cols[SSConst.KEY_DATA_PA[k]].Index).StyleNew.BackColor = SSConst.m_ColorEditable;
                                            if (!string.IsNullOrEmpty(SSCommon.TDataListRead(TermData, SSConst.KEY_DATA_PA[k])))
                                            {
                                                SetTermData(j, SSConst.KEY_DATA_PA[k], TermData, strUseJpn);
                                            }
                                            else
                                            {
                                                SetData(j, SSConst.KEY_DATA_PA[k], string.Empty);
                                            }
                                        }
                                        else
                                        {
                                            GetCellRange(j, Cols[SSConst.KEY_DATA_PA[k]].Index).StyleNew.BackColor = SSConst.m_ColorUnEditable;
                                            SetData(j, SSConst.KEY_DATA_PA[k], string.Empty);
                                        }
                                        break;

                                    case "PA_CONTACT_INPUT4_DST_SOUND_NO":
                                    case "PA_CONTACT_INPUT4_DST_RINGING_COUNT":

                                        // Input 4's sound number and ringing count are editable
                                        // only for usage "5".
                                        tstrData = SSCommon.TDataListRead(TermData, "CU_CONTACT_INPUT_4_USAGE_VER3");

                                        if (tstrData.Equals("5"))
                                        {
                                            if (!string.IsNullOrEmpty(SSCommon.TDataListRead(TermData, SSConst.KEY_DATA_PA[k])))
                                            {
                                                SetTermData(j, SSConst.KEY_DATA_PA[k], TermData, strUseJpn);
                                            }
                                            GetCellRange(j, Cols[SSConst.KEY_DATA_PA[k]].Index).StyleNew.BackColor = SSConst.m_ColorEditable;
                                        }
                                        else
                                        {
                                            GetCellRange(j, Cols[SSConst.KEY_DATA_PA[k]].Index).StyleNew.BackColor = SSConst.m_ColorUnEditable;
                                            SetData(j, SSConst.KEY_DATA_PA[k], string.Empty);
                                        }
                                        break;
                                    default:
                                        if (!string.IsNullOrEmpty(SSCommon.TDataListRead(TermData, SSConst.KEY_DATA_PA[k])))
                                        {
                                            SetTermData(j, SSConst.KEY_DATA_PA[k], TermData, strUseJpn);
                                        }
                                        break;
                                }
                            }
                        }
                        //-------------------------------
                        // ｸﾞﾘｯﾄﾞにﾃﾞｰﾀを表示
                        //-------------------------------
                        if (strWriteNode == SSConst.SS_NODENAME_CA)
                        {
                            // CA walks its whole key array, and unlike NE and PA it has no
                            // per-model exceptions.
                            for (k = 0; k < SSConst.KEY_DATA_CA.Count(); k++)
                            {
                                if (!MainDataList.HeaderCaptions.ContainsKey(SSConst.KEY_DATA_CA[k]))
                                {
                                    continue;
                                }
                                if (!MainDataList.HeaderStyles.ContainsKey(SSConst.KEY_DATA_CA[k]))
                                {
                                    SSCommon.WriteLog("Error::SystemConfigGrid::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::" + "SSConst.KEY_DATA_CA[" + k + "]=[" + SSConst.KEY_DATA_CA[k] + "] HeaderStyles Nothing");
                                }
                                else if (!MainDataList.HeaderStyles[SSConst.KEY_DATA_CA[k]].Visible)
                                {
                                    continue;
                                }
                                if (!TermData.AllSettingList.Contains(SSConst.KEY_DATA_CA[k]))
                                {
                                    GetCellRange(j, Cols[SSConst.KEY_DATA_CA[k]].Index).StyleNew.BackColor = SSConst.m_ColorUnEditable;
                                    SetData(j, SSConst.KEY_DATA_CA[k], string.Empty);
                                }
                                else
                                {
                                    switch (SSConst.KEY_DATA_CA[k])
                                    {
                                        // These keys keep whatever the row clear left, even when
                                        // the device supports them and TermData holds a value.
                                        case SSConst.SS_CTRL_LOCNAME_CA_DP_CALL_DST:
                                        case SSConst.SS_CTRL_LOCNAME_CA_DP_CALL_DST_NO:
                                        case SSConst.SS_CTRL_LOCNAME_CA_DP_CALL_DST_IPV4:
                                        case SSConst.SS_CTRL_LOCNAME_CA_DP_CALL_DST_IPV6:
                                        case SSConst.SS_CTRL_LOCNAME_CA_DP_CALL_DST_SEND:
                                        case SSConst.SS_CTRL_LOCNAME_CA_RING_TIME:
                                        case SSConst.SS_CTRL_LOCNAME_CA_RING_TIME_TEXT:
                                        case SSConst.SS_CTRL_LOCNAME_CA_CALL_TONE_VER2:
                                        case SSConst.SS_CTRL_LOCNAME_CA_CALL_TONE_NO_VER2:
                                        case SSConst.SS_CTRL_LOCNAME_CA_CALL_TONE_SOUND_VER2:
                                        case SSConst.SS_CTRL_LOCNAME_CA_SET_FROM_SUPPORTSOFT:
                                            //リリース情報からの設定はTerminalBaseのﾃﾞｰﾀをｺﾋﾟｰするので、TbaseDataを参照する
                                            break;

                                        default:
                                            if (!string.IsNullOrEmpty(SSCommon.TDataListRead(TermData, SSConst.KEY_DATA_CA[k])))
                                            {
                                                SetTermData(j, SSConst.KEY_DATA_CA[k], TermData, strUseJpn);
                                            }
                                            break;
                                    }
                                }
                            }
                        }
                        //-------------------------------
                        // ｸﾞﾘｯﾄﾞにﾃﾞｰﾀを表示
                        //-------------------------------
                        if (strWriteNode == SSConst.SS_NODENAME_SI)
                        {
                            // SI walks its whole key array; only the default case writes values
                            // from TermData.
                            for (k = 0; k < SSConst.KEY_DATA_SI.Count(); k++)
                            {
                                if (!MainDataList.HeaderCaptions.ContainsKey(SSConst.KEY_DATA_SI[k]))
                                {
                                    continue;
                                }
                                if (!MainDataList.HeaderStyles.ContainsKey(SSConst.KEY_DATA_SI[k]))
                                {
                                    SSCommon.WriteLog("Error::SystemConfigGrid::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::" + "SSConst.KEY_DATA_SI[" + k + "]=[" + SSConst.KEY_DATA_SI[k] + "] HeaderStyles Nothing");
                                }
                                else if (!MainDataList.HeaderStyles[SSConst.KEY_DATA_SI[k]].Visible)
                                {
                                    continue;
                                }

                                if (!TermData.AllSettingList.Contains(SSConst.KEY_DATA_SI[k]))
                                {
                                    GetCellRange(j, Cols[SSConst.KEY_DATA_SI[k]].Index).StyleNew.BackColor = SSConst.m_ColorUnEditable;
                                    SetData(j, SSConst.KEY_DATA_SI[k], string.Empty);
                                }
                                else
                                {
                                    switch (SSConst.KEY_DATA_SI[k])
                                    {
                                        // Node location, address book, other product book and call
                                        // group keys are never written by this pass.
                                        case SSConst.SS_CTRL_LOCNAME_SI_NODE_LOCATION:
                                        case SSConst.SS_CTRL_LOCNAME_SI_SET_FROM_SUPPORTSOFT:
                                        case SSConst.SS_CTRL_LOCNAME_SI_ADDRESS_BOOK:
                                        case SSConst.SS_CTRL_LOCNAME_SI_ADDRESS_BOOK_NO:
                                        case SSConst.SS_CTRL_LOCNAME_SI_ADDRESS_BOOK_NAME:
                                        case "SI_ADDRESS_BOOK_LOC":
                                        case SSConst.SS_CTRL_LOCNAME_SI_ADDRESS_BOOK_IPV4:
                                        case SSConst.SS_CTRL_LOCNAME_SI_ADDRESS_BOOK_IPV6:
                                        case SSConst.SS_CTRL_LOCNAME_SI_OTHER_PRODUCT_BOOK:
                                        case SSConst.SS_CTRL_LOCNAME_SI_OTHER_PRODUCT_BOOK_NAME:
                                        case SSConst.SS_CTRL_LOCNAME_SI_OTHER_PRODUCT_BOOK_KANA:
                                        case SSConst.SS_CTRL_LOCNAME_SI_OTHER_PRODUCT_BOOK_IPV4:
                                        case SSConst.SS_CTRL_LOCNAME_SI_OTHER_PRODUCT_BOOK_IPV4_1:
                                        case SSConst.SS_CTRL_LOCNAME_SI_OTHER_PRODUCT_BOOK_IPV4_2:
                                        case SSConst.SS_CTRL_LOCNAME_SI_OTHER_PRODUCT_BOOK_IPV4_3:
                                        case SSConst.SS_CTRL_LOCNAME_SI_OTHER_PRODUCT_BOOK_IPV4_4:
                                        case SSConst.SS_CTRL_LOCNAME_SI_OTHER_PRODUCT_BOOK_IPV6:
                                        case SSConst.SS_CTRL_LOCNAME_SI_OTHER_PRODUCT_BOOK_ID:
                                        case SSConst.SS_CTRL_LOCNAME_SI_OTHER_PRODUCT_BOOK_PW:
                                        case SSConst.SS_CTRL_LOCNAME_SI_CALL_GROUP_INFO:
                                        case SSConst.SS_CTRL_LOCNAME_SI_CALL_GROUP_INFO_NO:
                                        case SSConst.SS_CTRL_LOCNAME_SI_CALL_GROUP_INFO_NAME:
                                        case SSConst.SS_CTRL_LOCNAME_SI_CALL_GROUP_INFO_KANA:
                                        case SSConst.SS_CTRL_LOCNAME_SI_MULTI_CALL_GROUP_ORG:
                                        case SSConst.SS_CTRL_LOCNAME_SI_UNI_SET_CALL_GROUP_ORG:
                                            //リリース情報からの設定はTerminalBaseのﾃﾞｰﾀをｺﾋﾟｰするので、TbaseDataを参照する
                                            break;
                                        default:
                                            if (!string.IsNullOrEmpty(SSCommon.TDataListRead(TermData, SSConst.KEY_DATA_SI[k])))
                                            {
                                                SetTermData(j, SSConst.KEY_DATA_SI[k], TermData, strUseJpn);
                                            }
                                            break;
                                    }
                                }
                            }
                            // Every SI device row gets the reference button image on the user
                            // sound file name column, whether or not that key is supported.
                            SetCellImage(j, Cols[SSConst.SS_CTRL_LOCNAME_SI_USR_SOUND_SET_FNAME].Index, SSCommon.g_ImgReferButton);
                            // The alignment is set on this row's cell style only.
                            GetCellRange(j, Cols[SSConst.SS_CTRL_LOCNAME_SI_USR_SOUND_SET_FNAME].Index).StyleNew.ImageAlign = ImageAlignEnum.CenterCenter;
                        }
                        //-------------------------------
                        // ｸﾞﾘｯﾄﾞにﾃﾞｰﾀを表示
                        //-------------------------------
                        if (strWriteNode == SSConst.SS_NODENAME_FU)
                        {

                            // Only the inclusive range FUStartCheck..FUEndCheck of KEY_DATA_FU is
                            // visited. A pair of 10 and 14, for example, processes the five keys
                            // 10 to 14. If g_NextSelectName matched no entry, both bounds stay 0
                            // and only KEY_DATA_FU[0] is visited. Keys missing from the device's
                            // setting list are greyed and cleared, with some exceptions. The HTTPS
                            // certificate button and delete-flag columns are never greyed here.
                            // Neither are the toilet notice names or the contact input set-name
                            // columns. These go on to the checks below.
                            for (k = FUStartCheck; k <= FUEndCheck; k++)
                            {
                                // FUEndCheck must be a valid index into KEY_DATA_FU, because the
                                // loop indexes the array with no bounds test.
                                if (!MainDataList.HeaderCaptions.ContainsKey(SSConst.KEY_DATA_FU[k]))
                                {
                                    continue;
                                }
                                if (!MainDataList.HeaderStyles.ContainsKey(SSConst.KEY_DATA_FU[k]))
                                {
                                    SSCommon.WriteLog("Error::SystemConfigGrid::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::" + "SSConst.KEY_DATA_FU[" + k + "]=[" + SSConst.KEY_DATA_FU[k] + "] HeaderStyles Nothing");
                                }
                                else if (!MainDataList.HeaderStyles[SSConst.KEY_DATA_FU[k]].Visible)
                                {
                                    continue;
                                }

                                //HTTPS設定がNo.がないのでここで全部排除してしまえば楽
                                if (!TermData.AllSettingList.Contains(SSConst.KEY_DATA_FU[k]) &&
                                    SSConst.SS_CTRL_LOCNAME_FU_HTTPS_CA_CERTIFICATE_BTN != SSConst.KEY_DATA_FU[k] &&
                                    SSConst.SS_CTRL_LOCNAME_FU_HTTPS_CA_CERTIFICATE_DELFLG != SSConst.KEY_DATA_FU[k] &&
                                    SSConst.SS_CTRL_LOCNAME_FU_HTTPS_SERVER_CERTIFICATE_BTN != SSConst.KEY_DATA_FU[k] &&
                                    SSConst.SS_CTRL_LOCNAME_FU_HTTPS_SERVER_CERTIFICATE_DELFLG != SSConst.KEY_DATA_FU[k] &&
                                    SSConst.SS_CTRL_LOCNAME_FU_TOILET_NOTICE_1_NAME != SSConst.KEY_DATA_FU[k] &&
                                    SSConst.SS_CTRL_LOCNAME_FU_TOILET_NOTICE_2_NAME != SSConst.KEY_DATA_FU[k] &&
                                    SSConst.SS_CTRL_LOCNAME_FU_TOILET_NOTICE_3_NAME != SSConst.KEY_DATA_FU[k] &&
                                    "FU_TOILET_CONTACT_INPUT1_SET_NAME_01" != SSConst.KEY_DATA_FU[k] &&
                                    SSConst.SS_CTRL_LOCNAME_FU_TOILET_CONTACT_INPUT1_SET_NAME_02 != SSConst.KEY_DATA_FU[k] &&
                                    SSConst.SS_CTRL_LOCNAME_FU_TOILET_CONTACT_INPUT1_SET_NAME_03 != SSConst.KEY_DATA_FU[k] &&
                                    SSConst.SS_CTRL_LOCNAME_FU_TOILET_CONTACT_INPUT1_SET_NAME_04 != SSConst.KEY_DATA_FU[k] &&
                                    SSConst.SS_CTRL_LOCNAME_FU_TOILET_CONTACT_INPUT1_SET_NAME_05 != SSConst.KEY_DATA_FU[k] &&
                                    SSConst.SS_CTRL_LOCNAME_FU_TOILET_CONTACT_INPUT1_SET_NAME_06 != SSConst.KEY_DATA_FU[k] &&
                                    SSConst.SS_CTRL_LOCNAME_FU_TOILET_CONTACT_INPUT1_SET_NAME_07 != SSConst.KEY_DATA_FU[k] &&
                                    SSConst.SS_CTRL_LOCNAME_FU_TOILET_CONTACT_INPUT1_SET_NAME_08 != SSConst.KEY_DATA_FU[k] &&
                                    SSConst.SS_CTRL_LOCNAME_FU_TOILET_CONTACT_INPUT1_SET_NAME_09 != SSConst.KEY_DATA_FU[k] &&
                                    SSConst.SS_CTRL_LOCNAME_FU_TOILET_CONTACT_INPUT1_SET_NAME_10 != SSConst.KEY_DATA_FU[k] &&
                                    SSConst.SS_CTRL_LOCNAME_FU_TOILET_CONTACT_INPUT2_SET_NAME_01 != SSConst.KEY_DATA_FU[k] &&
                                    SSConst.SS_CTRL_LOCNAME_FU_TOILET_CONTACT_INPUT2_SET_NAME_02 != SSConst.KEY_DATA_FU[k] &&
                                    SSConst.SS_CTRL_LOCNAME_FU_TOILET_CONTACT_INPUT2_SET_NAME_03 != SSConst.KEY_DATA_FU[k] &&
                                    SSConst.SS_CTRL_LOCNAME_FU_TOILET_CONTACT_INPUT2_SET_NAME_04 != SSConst.KEY_DATA_FU[k] &&
                                    SSConst.SS_CTRL_LOCNAME_FU_TOILET_CONTACT_INPUT2_SET_NAME_05 != SSConst.KEY_DATA_FU[k] &&
                                    SSConst.SS_CTRL_LOCNAME_FU_TOILET_CONTACT_INPUT2_SET_NAME_06 != SSConst.KEY_DATA_FU[k] &&
                                    SSConst.SS_CTRL_LOCNAME_FU_TOILET_CONTACT_INPUT2_SET_NAME_07 != SSConst.KEY_DATA_FU[k] &&
                                    SSConst.SS_CTRL_LOCNAME_FU_TOILET_CONTACT_INPUT2_SET_NAME_08 != SSConst.KEY_DATA_FU[k] &&
                                    SSConst.SS_CTRL_LOCNAME_FU_TOILET_CONTACT_INPUT2_SET_NAME_09 != SSConst.KEY_DATA_FU[k] &&
                                    SSConst.SS_CTRL_LOCNAME_FU_TOILET_CONTACT_INPUT2_SET_NAME_10 != SSConst.KEY_DATA_FU[k] &&
                                    SSConst.SS_CTRL_LOCNAME_FU_TOILET_CONTACT_INPUT3_SET_NAME_01 != SSConst.KEY_DATA_FU[k] &&
                                    SSConst.SS_CTRL_LOCNAME_FU_TOILET_CONTACT_INPUT3_SET_NAME_02 != SSConst.KEY_DATA_FU[k] &&
                                    SSConst.SS_CTRL_LOCNAME_FU_TOILET_CONTACT_INPUT3_SET_NAME_03 != SSConst.KEY_DATA_FU[k] &&
                                    SSConst.SS_CTRL_LOCNAME_FU_TOILET_CONTACT_INPUT3_SET_NAME_04 != SSConst.KEY_DATA_FU[k] &&
                                    SSConst.SS_CTRL_LOCNAME_FU_TOILET_CONTACT_INPUT3_SET_NAME_05 != SSConst.KEY_DATA_FU[k] &&
                                    SSConst.SS_CTRL_LOCNAME_FU_TOILET_CONTACT_INPUT3_SET_NAME_06 != SSConst.KEY_DATA_FU[k] &&
                                    SSConst.SS_CTRL_LOCNAME_FU_TOILET_CONTACT_INPUT3_SET_NAME_07 != SSConst.KEY_DATA_FU[k] &&
                                    SSConst.SS_CTRL_LOCNAME_FU_TOILET_CONTACT_INPUT3_SET_NAME_08 != SSConst.KEY_DATA_FU[k] &&
                                    SSConst.SS_CTRL_LOCNAME_FU_TOILET_CONTACT_INPUT3_SET_NAME_09 != SSConst.KEY_DATA_FU[k] &&
                                    SSConst.SS_CTRL_LOCNAME_FU_TOILET_CONTACT_INPUT3_SET_NAME_10 != SSConst.KEY_DATA_FU[k] &&
                                    SSConst.SS_CTRL_LOCNAME_FU_TOILET_CONTACT_INPUT4_SET_NAME_01 != SSConst.KEY_DATA_FU[k] &&
                                    SSConst.SS_CTRL_LOCNAME_FU_TOILET_CONTACT_INPUT4_SET_NAME_02 != SSConst.KEY_DATA_FU[k] &&
                                    SSConst.SS_CTRL_LOCNAME_FU_TOILET_CONTACT_INPUT4_SET_NAME_03 != SSConst.KEY_DATA_FU[k] &&
                                    SSConst.SS_CTRL_LOCNAME_FU_TOILET_CONTACT_INPUT4_SET_NAME_04 != SSConst.KEY_DATA_FU[k] &&
                                    SSConst.SS_CTRL_LOCNAME_FU_TOILET_CONTACT_INPUT4_SET_NAME_05 != SSConst.KEY_DATA_FU[k] &&
                                    SSConst.SS_CTRL_LOCNAME_FU_TOILET_CONTACT_INPUT4_SET_NAME_06 != SSConst.KEY_DATA_FU[k] &&
                                    SSConst.SS_CTRL_LOCNAME_FU_TOILET_CONTACT_INPUT4_SET_NAME_07 != SSConst.KEY_DATA_FU[k] &&
                                    SSConst.SS_CTRL_LOCNAME_FU_TOILET_CONTACT_INPUT4_SET_NAME_08 != SSConst.KEY_DATA_FU[k] &&
                                    SSConst.SS_CTRL_LOCNAME_FU_TOILET_CONTACT_INPUT4_SET_NAME_09 != SSConst.KEY_DATA_FU[k] &&
                                    SSConst.SS_CTRL_LOCNAME_FU_TOILET_CONTACT_INPUT4_SET_NAME_10 != SSConst.KEY_DATA_FU[k])
                                {
                                    // 証明書画面ではCA証明書名及びサーバ証明書名のみ文字色を変更し編集可能にする
                                    if (SSConst.SS_CTRL_LOCNAME_FU_HTTPS_CA_CERTIFICATE_NAME == SSConst.KEY_DATA_FU[k]
                                        || SSConst.SS_CTRL_LOCNAME_FU_HTTPS_CA_CERTIFICATE_FILE == SSConst.KEY_DATA_FU[k]
                                        || SSConst.SS_CTRL_LOCNAME_FU_HTTPS_SERVER_CERTIFICATE_NAME == SSConst.KEY_DATA_FU[k]
                                        || SSConst.SS_CTRL_LOCNAME_FU_HTTPS_SERVER_CERTIFICATE_FILE == SSConst.KEY_DATA_FU[k])
                                    {
                                        // Certificate name and file columns get the title grid
                                        // colour instead of the uneditable colour. They are
                                        // blanked like the others.
                                        GetCellRange(j, Cols[SSConst.KEY_DATA_FU[k]].Index).StyleNew.BackColor = SSConst.m_TitleGridColor;
                                        SetData(j, SSConst.KEY_DATA_FU[k], string.Empty);
                                    }
                                    else
                                    {
                                        GetCellRange(j, Cols[SSConst.KEY_DATA_FU[k]].Index).StyleNew.BackColor = SSConst.m_ColorUnEditable;
                                        SetData(j, SSConst.KEY_DATA_FU[k], string.Empty);
                                    }
                                    // Among unsupported keys, only the server certificate name
                                    // goes on to the switch, where it is left unwritten. Every
                                    // other unsupported key stops here. Both certificate names are
                                    // filled later from the certificate file when that column is
                                    // the selected one.
                                    if (SSConst.SS_CTRL_LOCNAME_FU_HTTPS_SERVER_CERTIFICATE_NAME != SSConst.KEY_DATA_FU[k])
                                    {
                                        continue;
                                    }
                                }

                                if (SSConst.KEY_DATA_FU[k].Equals(SSConst.SS_CTRL_LOCNAME_FU_UNLOCK_STATE_NOTIFY_1) ||
                                    SSConst.KEY_DATA_FU[k].Equals(SSConst.SS_CTRL_LOCNAME_FU_UNLOCK_STATE_NOTIFY_2) ||
                                    SSConst.KEY_DATA_FU[k].Equals(SSConst.SS_CTRL_LOCNAME_FU_UNLOCK_STATE_NOTIFY_3) ||
                                    SSConst.KEY_DATA_FU[k].Equals(SSConst.SS_CTRL_LOCNAME_FU_UNLOCK_STATE_NOTIFY_SUBJECT))
                                {
                                    // For doorphone models the unlock state notifications are
                                    // greyed and cleared even when supported. Other models get
                                    // them editable and fall through to the switch, so a stored
                                    // value is written.
                                    if (Device.IsIXDoorphone(MainDataList.DeviceTypes[strType].KeyName))
                                    {
                                        // 玄関子機は使用不可とする
                                        GetCellRange(j, Cols[SSConst.KEY_DATA_FU[k]].Index).StyleNew.BackColor = SSConst.m_ColorUnEditable;
                                        SetData(j, SSConst.KEY_DATA_FU[k], string.Empty);
                                        // This continue skips the switch, so a stored notification
                                        // value is never written for doorphone models.
                                        continue;
                                    }
                                    else // 項目リスト."使用可/不可"が使用可
                                    {
                                        //設定画面は入力可とする
                                        GetCellRange(j, Cols[SSConst.KEY_DATA_FU[k]].Index).StyleNew.BackColor = SSConst.m_ColorEditable;
                                    }
                                }

                                switch (SSConst.KEY_DATA_FU[k])
                                {
                                    //与えないこと
                                    case SSConst.SS_CTRL_LOCNAME_FU_HTTPS_SERVER_CERTIFICATE_NAME:
                                        break;
                                    // These keys are never filled from TermData by this pass. The
                                    // _RE contact output keys among them are copied from their
                                    // base keys after the loop.
                                    case SSConst.SS_CTRL_LOCNAME_FU_UNLOCK_SOUND_VER2:
                                    case SSConst.SS_CTRL_LOCNAME_FU_IP_UNLOCK_SET_KEY:
                                    case SSConst.SS_CTRL_LOCNAME_FU_CONTACT_OUTPUT_1_TIME_SEL:
                                    case SSConst.SS_CTRL_LOCNAME_FU_CONTACT_CALL_SOUND_VER2:
                                    case SSConst.SS_CTRL_LOCNAME_FU_CONTACT_CALL_SOUND_NO_VER2:
                                    case SSConst.SS_CTRL_LOCNAME_FU_CONTACT_CALL_SOUND_SOUND_VER2:
                                    case SSConst.SS_CTRL_LOCNAME_FU_DP_CONTACT_INPUT1_DST_GRUP:
                                    case SSConst.SS_CTRL_LOCNAME_FU_CALL_TONE_KIND:
                                    case SSConst.SS_CTRL_LOCNAME_FU_CALL_TONE_KIND_VER2:
                                    case SSConst.SS_CTRL_LOCNAME_FU_CALL_SOUND_TIME:
                                    case SSConst.SS_CTRL_LOCNAME_FU_CALL_SOUND_TIME_TEXT:
                                    case SSConst.SS_CTRL_LOCNAME_FU_CALL_SOUND_TIME_TEXT_FOR_JATE:
                                    case SSConst.SS_CTRL_LOCNAME_FU_IP_CONTACT_INPUT1_DST_GRUP:
                                    case SSConst.SS_CTRL_LOCNAME_FU_IP_CONTACT_INPUT1_DST_GRUP_NO_BTN:
                                    case SSConst.SS_CTRL_LOCNAME_FU_NW_CAMERA_REPORT_TONE_VER2:
                                    case SSConst.SS_CTRL_LOCNAME_FU_SET_FROM_SUPPORTSOFT:
                                    case SSConst.SS_CTRL_LOCNAME_FU_CONTACT_OUTPUT_1_RE:
                                    case SSConst.SS_CTRL_LOCNAME_FU_CONTACT_OUTPUT_1_TIME_SEL_RE:
                                    case SSConst.SS_CTRL_LOCNAME_FU_CONTACT_OUTPUT_1_TIME_RE:
                                    case SSConst.SS_CTRL_LOCNAME_FU_CONTACT_OUTPUT_1_USE_RE:
                                    case SSConst.SS_CTRL_LOCNAME_FU_CONTACT_OUTPUT_1_NAME_RE:
                                    case SSConst.SS_CTRL_LOCNAME_FU_DP_GENERIC_AMP_PAGING_RE:
                                    case SSConst.SS_CTRL_LOCNAME_FU_NW_CAMERA_REPORT_TONE_COUNT:
                                    case SSConst.SS_CTRL_LOCNAME_FU_SIF_CALL_START:
                                    case SSConst.SS_CTRL_LOCNAME_FU_SIF_TALK_START:
                                    case SSConst.SS_CTRL_LOCNAME_FU_SIF_UNLOCK_OPERATION:
                                    case SSConst.SS_CTRL_LOCNAME_FU_SIF_TALK_END:
                                    case SSConst.SS_CTRL_LOCNAME_FU_SIF_CONTACT_CHANGE:
                                    case SSConst.SS_CTRL_LOCNAME_FU_SIF_DATALINK_ERROR:
                                    case SSConst.SS_CTRL_LOCNAME_FU_SIF_PAGING_SEND_START:
                                    case SSConst.SS_CTRL_LOCNAME_FU_SIF_PAGING_SEND_END:
                                    case SSConst.SS_CTRL_LOCNAME_FU_SIF_TRANSFER_START:
                                    case SSConst.SS_CTRL_LOCNAME_FU_SIF_TRANSFER_END:
                                    case SSConst.SS_CTRL_LOCNAME_FU_SIF_PERIODIC_SEND:
                                    case SSConst.SS_CTRL_LOCNAME_FU_SIF_INITIALIZATION:
                                    case SSConst.SS_CTRL_LOCNAME_FU_SIF_CALL_END:
                                    case SSConst.SS_CTRL_LOCNAME_FU_SIF_CALL_RECEIVE_START:
                                    case SSConst.SS_CTRL_LOCNAME_FU_SIF_CALL_RECEIVE_END:
                                    case SSConst.SS_CTRL_LOCNAME_FU_SIF_CALL_RECOVERY:
                                    case SSConst.SS_CTRL_LOCNAME_FU_SIF_CALL_CHANGE:
                                    case SSConst.SS_CTRL_LOCNAME_FU_SIF_CALL_FAIL:
                                    case SSConst.SS_CTRL_LOCNAME_FU_SIF_RECEIVE_TRANSFER:
                                    case SSConst.SS_CTRL_LOCNAME_FU_SIF_RESERVE_RECEIVE_START:
                                    case SSConst.SS_CTRL_LOCNAME_FU_SIF_RESERVE_RECEIVE_END:
                                    case SSConst.SS_CTRL_LOCNAME_FU_SIF_PAGING_RECEIVE_START:
                                    case SSConst.SS_CTRL_LOCNAME_FU_SIF_PAGING_RECEIVE_END:
                                    case SSConst.SS_CTRL_LOCNAME_FU_SIF_PAGING_FAIL:
                                    case SSConst.SS_CTRL_LOCNAME_FU_SIF_MONITORING_START:
                                    case SSConst.SS_CTRL_LOCNAME_FU_SIF_MONITORING_END:
                                    case SSConst.SS_CTRL_LOCNAME_FU_SIF_MONITORING_FAIL:
                                    case SSConst.SS_CTRL_LOCNAME_FU_SIF_MONITORING_RECEIVE_START:
                                    case SSConst.SS_CTRL_LOCNAME_FU_SIF_MONITORING_RECEIVE_END:
                                    case SSConst.SS_CTRL_LOCNAME_FU_SIF_REPLY_OPERATION:
                                    case SSConst.SS_CTRL_LOCNAME_FU_SIF_PRIVACY_START:
                                    case SSConst.SS_CTRL_LOCNAME_FU_SIF_PRIVACY_END:
                                    case SSConst.SS_CTRL_LOCNAME_FU_SIF_TENKEY_INPUT:
                                    case SSConst.SS_CTRL_LOCNAME_FU_SIF_REDUCTION_BTN_OPERATION:
                                    case SSConst.SS_CTRL_LOCNAME_FU_SIF_REC_START:
                                    case SSConst.SS_CTRL_LOCNAME_FU_SIF_REC_END:
                                    case SSConst.SS_CTRL_LOCNAME_FU_SIF_REC_FULL:
                                    case SSConst.SS_CTRL_LOCNAME_FU_SIF_LINE_SUPERVISION_NORMAL:
                                    case SSConst.SS_CTRL_LOCNAME_FU_SIF_LINE_SUPERVISION_ABNORMAL:
                                    case SSConst.SS_CTRL_LOCNAME_FU_SIF_TROUBLE_SUPERVISION_NORMAL:
                                    case SSConst.SS_CTRL_LOCNAME_FU_SIF_TROUBLE_SUPERVISION_ABNORMAL:
                                    case SSConst.SS_CTRL_LOCNAME_FU_SIF_SD_ERROR:
                                    case SSConst.SS_CTRL_LOCNAME_FU_SIF_SIP_REGISTER_ERROR:
                                    case SSConst.SS_CTRL_LOCNAME_FU_SIF_IPCAMERA_EVENT:
                                        break;
                                    default:
                                        if (!string.IsNullOrEmpty(SSCommon.TDataListRead(TermData, SSConst.KEY_DATA_FU[k])))
                                        {
                                            SetTermData(j, SSConst.KEY_DATA_FU[k], TermData, strUseJpn);
                                        }
                                        break;
                                }
                            }
                            //--- Location 2020/02/25 追加
                            if (TermData.TerminalData.ContainsKey(SSConst.SS_CTRL_LOCNAME_FU_CONTACT_OUTPUT_1) &&
                                (!string.IsNullOrEmpty(SSCommon.TDataListRead(TermData, SSConst.SS_CTRL_LOCNAME_FU_CONTACT_OUTPUT_1))))
                            {
                                // The _RE columns mirror the base contact output values in
                                // TermData. They are written after the key loop, whatever
                                // FUStartCheck and FUEndCheck are. A copy happens only when the
                                // base key exists and holds a non-empty value; otherwise nothing
                                // is written.
                                SetData(j, SSConst.SS_CTRL_LOCNAME_FU_CONTACT_OUTPUT_1_RE, SSCommon.TDataListRead(TermData, SSConst.SS_CTRL_LOCNAME_FU_CONTACT_OUTPUT_1));
                            }
                            // Each _RE copy is made on its own. For example, a non-empty
                            // CONTACT_OUTPUT_1_TIME with an empty CONTACT_OUTPUT_1 copies only the
                            // time.
                            if (TermData.TerminalData.ContainsKey(SSConst.SS_CTRL_LOCNAME_FU_CONTACT_OUTPUT_1_TIME) &&
                                (!string.IsNullOrEmpty(SSCommon.TDataListRead(TermData, SSConst.SS_CTRL_LOCNAME_FU_CONTACT_OUTPUT_1_TIME))))
                            {
                                SetData(j, SSConst.SS_CTRL_LOCNAME_FU_CONTACT_OUTPUT_1_TIME_RE, SSCommon.TDataListRead(TermData, SSConst.SS_CTRL_LOCNAME_FU_CONTACT_OUTPUT_1_TIME));
                            }
                            if (TermData.TerminalData.ContainsKey(SSConst.SS_CTRL_LOCNAME_FU_CONTACT_OUTPUT_1_USE) &&
                                (!string.IsNullOrEmpty(SSCommon.TDataListRead(TermData, SSConst.SS_CTRL_LOCNAME_FU_CONTACT_OUTPUT_1_USE))))
                            {
                                SetData(j, SSConst.SS_CTRL_LOCNAME_FU_CONTACT_OUTPUT_1_USE_RE, SSCommon.TDataListRead(TermData, SSConst.SS_CTRL_LOCNAME_FU_CONTACT_OUTPUT_1_USE));
                            }
                            if (TermData.TerminalData.ContainsKey(SSConst.SS_CTRL_LOCNAME_FU_CONTACT_OUTPUT_1_NAME) &&
                                (!string.IsNullOrEmpty(SSCommon.TDataListRead(TermData, SSConst.SS_CTRL_LOCNAME_FU_CONTACT_OUTPUT_1_NAME))))
                            {
                                SetData(j, SSConst.SS_CTRL_LOCNAME_FU_CONTACT_OUTPUT_1_NAME_RE, SSCommon.TDataListRead(TermData, SSConst.SS_CTRL_LOCNAME_FU_CONTACT_OUTPUT_1_NAME));
                            }
                            if (TermData.TerminalData.ContainsKey(SSConst.SS_CTRL_LOCNAME_FU_CONTACT_OUTPUT_1_TIME_SEL) &&
                                (!string.IsNullOrEmpty(SSCommon.TDataListRead(TermData, SSConst.SS_CTRL_LOCNAME_FU_CONTACT_OUTPUT_1_TIME_SEL))))
                            {
                                // TIME_SEL_RE is copied here even though CONTACT_OUTPUT_1_TIME_SEL
                                // itself is never written by the switch above.
                                SetData(j, SSConst.SS_CTRL_LOCNAME_FU_CONTACT_OUTPUT_1_TIME_SEL_RE, SSCommon.TDataListRead(TermData, SSConst.SS_CTRL_LOCNAME_FU_CONTACT_OUTPUT_1_TIME_SEL));
                            }
                        }

                        //-------------------------------
                        // ｸﾞﾘｯﾄﾞにﾃﾞｰﾀを表示
                        //-------------------------------
                        if (strWriteNode == SSConst.SS_NODENAME_TS)
                        {
                            // TS walks its whole key array; FU and DS are the only passes limited
                            // to a range.
                            for (k = 0; k < SSConst.KEY_DATA_TS.Count(); k++)
                            {
                                if (!MainDataList.HeaderCaptions.ContainsKey(SSConst.KEY_DATA_TS[k]))
                                {
                                    continue;
                                }
                                if (!MainDataList.HeaderStyles.ContainsKey(SSConst.KEY_DATA_TS[k]))
                                {
                                    SSCommon.WriteLog("Error::SystemConfigGrid::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::" + "SSConst.KEY_DATA_TS[" + k + "]=[" + SSConst.KEY_DATA_TS[k] + "] HeaderStyles Nothing");
                                }
                                else if (!MainDataList.HeaderStyles[SSConst.KEY_DATA_TS[k]].Visible)
                                {
                                    continue;
                                }

                                // This pass has no else branch. An unsupported key is greyed and
                                // cleared here and still reaches the switch. The default case then
                                // writes it whenever TerminalData holds a non-empty value for that
                                // key.
                                if (!TermData.AllSettingList.Contains(SSConst.KEY_DATA_TS[k]))
                                {
                                    GetCellRange(j, Cols[SSConst.KEY_DATA_TS[k]].Index).StyleNew.BackColor = SSConst.m_ColorUnEditable;
                                    SetData(j, SSConst.KEY_DATA_TS[k], string.Empty);
                                }

                                switch (SSConst.KEY_DATA_TS[k])
                                {
                                    case SSConst.SS_CTRL_LOCNAME_TS_SET_FROM_SUPPORTSOFT:
                                        break;
                                    default:
                                        // Without ContainsKey, the value read would not be checked
                                        // against TerminalData first. Here a key absent from
                                        // TerminalData writes nothing.
                                        if (TermData.TerminalData.ContainsKey(SSConst.KEY_DATA_TS[k])
                                            && !string.IsNullOrEmpty(SSCommon.TDataListRead(TermData, SSConst.KEY_DATA_TS[k])))
                                        {
                                            SetTermData(j, SSConst.KEY_DATA_TS[k], TermData, strUseJpn);
                                        }
                                        break;
                                }
                            }
                        }
                        //-------------------------------
                        // ｸﾞﾘｯﾄﾞにﾃﾞｰﾀを表示
                        //-------------------------------
                        if (strWriteNode == SSConst.SS_NODENAME_DS)
                        {
                            // DS visits the inclusive range found in m_DSKeyCheckList, held in the
                            // FU-named bounds. With no match it visits only KEY_DATA_DS[0].
                            for (k = FUStartCheck; k <= FUEndCheck; k++)
                            {
                                // FUEndCheck must also be a valid index into KEY_DATA_DS, as the
                                // loop indexes it without a bounds test.
                                if (!MainDataList.HeaderCaptions.ContainsKey(SSConst.KEY_DATA_DS[k]))
                                {
                                    continue;
                                }
                                if (!MainDataList.HeaderStyles.ContainsKey(SSConst.KEY_DATA_DS[k]))
                                {
                                    SSCommon.WriteLog("Error::SystemConfigGrid::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::" + "SSConst.KEY_DATA_DS[" + k + "]=[" + SSConst.KEY_DATA_DS[k] + "] HeaderStyles Nothing");
                                }
                                else if (!MainDataList.HeaderStyles[SSConst.KEY_DATA_DS[k]].Visible)
                                {
                                    continue;
                                }

                                if (!TermData.AllSettingList.Contains(SSConst.KEY_DATA_DS[k]))
                                {
                                    GetCellRange(j, Cols[SSConst.KEY_DATA_DS[k]].Index).StyleNew.BackColor = SSConst.m_ColorUnEditable;
                                    SetData(j, SSConst.KEY_DATA_DS[k], string.Empty);
                                }
                                else
                                {
                                    // keyName is read once per supported key and reused by the
                                    // model checks in the cases below.
                                    var keyName = MainDataList.DeviceTypes[strType].KeyName;
                                    switch (SSConst.KEY_DATA_DS[k])
                                    {
                                        // MAX_CALL_TIME and SET_FROM_SUPPORTSOFT are left
                                        // unwritten.
                                        case SSConst.SS_CTRL_LOCNAME_DS_MAX_CALL_TIME:
                                        case SSConst.SS_CTRL_LOCNAME_DS_SET_FROM_SUPPORTSOFT:
                                            break;
                                        case SSConst.SS_CTRL_LOCNAME_DS_HS_SND_SOUND_VOLUME:
                                        case SSConst.SS_CTRL_LOCNAME_DS_OPERATION_TONE:
                                        case SSConst.SS_CTRL_LOCNAME_DS_HF_SND_SOUND_VOLUME:
                                            // For the model compared here, these values are
                                            // written even when empty and then greyed, so they
                                            // show but cannot be edited. Other models skip an
                                            // empty value.
                                            if (keyName == "IX-SOFT")
                                            {
                                                SetTermData(j, SSConst.KEY_DATA_DS[k], TermData, strUseJpn);
                                                GetCellRange(j, Cols[SSConst.KEY_DATA_DS[k]].Index).StyleNew.BackColor = SSConst.m_ColorUnEditable;
                                            }
                                            else
                                            {
                                                if (string.IsNullOrEmpty(SSCommon.TDataListRead(TermData, SSConst.KEY_DATA_DS[k])))
                                                {
                                                    continue;
                                                }
                                                SetTermData(j, SSConst.KEY_DATA_DS[k], TermData, strUseJpn);
                                            }
                                            break;
                                        case SSConst.SS_CTRL_LOCNAME_DS_PRIVACY_SETTING:
                                            if (string.IsNullOrEmpty(SSCommon.TDataListRead(TermData, SSConst.KEY_DATA_DS[k])))
                                            {
                                                continue;
                                            }
                                            SetTermData(j, SSConst.KEY_DATA_DS[k], TermData, strUseJpn);
                                            // Privacy is editable only when CA_AUTO_ANSWER in this
                                            // device's TermData is not "0". It is read from
                                            // TermData although it belongs to the CA group. An
                                            // empty privacy value skips both the write and the
                                            // colour.
                                            if(SSCommon.TDataListRead(TermData, SSConst.SS_CTRL_LOCNAME_CA_AUTO_ANSWER) == "0" )
                                            {
                                                GetCellRange(j, Cols[SSConst.SS_CTRL_LOCNAME_DS_PRIVACY_SETTING].Index).StyleNew.BackColor = SSConst.m_ColorUnEditable;
                                            }
                                            else
                                            {
                                                GetCellRange(j, Cols[SSConst.SS_CTRL_LOCNAME_DS_PRIVACY_SETTING].Index).StyleNew.BackColor = SSConst.m_ColorEditable;
                                            }
                                            break;
                                        case SSConst.SS_CTRL_LOCNAME_DS_LCD_BRIGHTNESS:
                                        case SSConst.SS_CTRL_LOCNAME_DS_2DISPLAY_PRIMARY_ASPECT_RATIO:
                                        case SSConst.SS_CTRL_LOCNAME_DS_NORMAL_TIME_STATUS_LED:
                                            keyName = MainDataList.DeviceTypes[strType].KeyName;
                                            // For that model these display and LED cells are
                                            // greyed and left unwritten.
                                            if (keyName == "IX-SOFT")
                                            {
                                                GetCellRange(j, Cols[SSConst.KEY_DATA_DS[k]].Index).StyleNew.BackColor = SSConst.m_ColorUnEditable;
                                            }
                                            else
                                            {
                                                if (string.IsNullOrEmpty(SSCommon.TDataListRead(TermData, SSConst.KEY_DATA_DS[k])))
                                                {
                                                    continue;
                                                }
                                                SetTermData(j, SSConst.KEY_DATA_DS[k], TermData, strUseJpn);
                                            }
                                            break;
                                        // On any model but IX-MV the time display is greyed and
                                        // blanked even when supported. On IX-MV an empty value
                                        // leaves the cell as the clear left it.
                                        case ColumnName.DS_TIME_DISPLAY:
                                            // As in Station View, only the IX-MV has a time display.
                                            if (keyName != "IX-MV")
                                            {
                                                GetCellRange(j, Cols[SSConst.KEY_DATA_DS[k]].Index).StyleNew.BackColor = SSConst.m_ColorUnEditable;
                                                SetData(j, SSConst.KEY_DATA_DS[k], string.Empty);
                                            }
                                            else if (!string.IsNullOrEmpty(SSCommon.TDataListRead(TermData, SSConst.KEY_DATA_DS[k])))
                                            {
                                                SetTermData(j, SSConst.KEY_DATA_DS[k], TermData, strUseJpn);
                                            }
                                            break;
                                        case SSConst.SS_CTRL_LOCNAME_DS_AUTO_LINE_SUPERVISION_INTERVAL:
                                            if (string.IsNullOrEmpty(SSCommon.TDataListRead(TermData, SSConst.KEY_DATA_DS[k])))
                                            {
                                                continue;
                                            }
                                            SetTermData(j, SSConst.KEY_DATA_DS[k], TermData, strUseJpn);

                                            // The interval is read back from the grid after
                                            // SetTermData wrote it. "6" makes week, start hour and
                                            // start minute editable. "5" greys the week and leaves
                                            // hour and minute editable. Any other value greys all
                                            // three. Only colours change here, so the three cells
                                            // keep whatever value they already hold.
                                            strData = SSCommon.TryParseString(GetData(j, Cols[SSConst.SS_CTRL_LOCNAME_DS_AUTO_LINE_SUPERVISION_INTERVAL].Index));
                                            if(strData.Equals("6"))
                                            {
                                                GetCellRange(j, Cols[SSConst.SS_CTRL_LOCNAME_DS_AUTO_LINE_SUPERVISION_WEEK].Index).StyleNew.BackColor = SSConst.m_ColorEditable;
                                                GetCellRange(j, Cols[SSConst.SS_CTRL_LOCNAME_DS_AUTO_LINE_SUPERVISION_START_H].Index).StyleNew.BackColor = SSConst.m_ColorEditable;
                                                GetCellRange(j, Cols[SSConst.SS_CTRL_LOCNAME_DS_AUTO_LINE_SUPERVISION_START_M].Index).StyleNew.BackColor = SSConst.m_ColorEditable;
                                            } 
                                            else if(strData.Equals("5"))
                                            {
                                                GetCellRange(j, Cols[SSConst.SS_CTRL_LOCNAME_DS_AUTO_LINE_SUPERVISION_WEEK].Index).StyleNew.BackColor = SSConst.m_ColorUnEditable;
                                                GetCellRange(j, Cols[SSConst.SS_CTRL_LOCNAME_DS_AUTO_LINE_SUPERVISION_START_H].Index).StyleNew.BackColor = SSConst.m_ColorEditable;
                                                // Only interval value "5" also fills KEY_DATA_DS[k +
                                                // 2], the entry two places after this interval in
                                                // that array. Inserting or moving keys there changes
                                                // which column gets this write. The "6" branch and
                                                // the other branch only change colours; they write
                                                // no values.
                                                SetTermData(j, SSConst.KEY_DATA_DS[k+2], TermData, strUseJpn);
                                                GetCellRange(j, Cols[SSConst.SS_CTRL_LOCNAME_DS_AUTO_LINE_SUPERVISION_START_M].Index).StyleNew.BackColor = SSConst.m_ColorEditable;
                                            }
                                            else
                                            {
                                                GetCellRange(j, Cols[SSConst.SS_CTRL_LOCNAME_DS_AUTO_LINE_SUPERVISION_WEEK].Index).StyleNew.BackColor = SSConst.m_ColorUnEditable;
                                                GetCellRange(j, Cols[SSConst.SS_CTRL_LOCNAME_DS_AUTO_LINE_SUPERVISION_START_H].Index).StyleNew.BackColor = SSConst.m_ColorUnEditable;
                                                GetCellRange(j, Cols[SSConst.SS_CTRL_LOCNAME_DS_AUTO_LINE_SUPERVISION_START_M].Index).StyleNew.BackColor = SSConst.m_ColorUnEditable;
                                            }
                                            break;
                                        case SSConst.SS_CTRL_LOCNAME_DS_AUTO_FAULT_SUPERVISION_INTERVAL:
                                            if (string.IsNullOrEmpty(SSCommon.TDataListRead(TermData, SSConst.KEY_DATA_DS[k])))
                                            {
                                                continue;
                                            }
                                            SetTermData(j, SSConst.KEY_DATA_DS[k], TermData, strUseJpn);

                                            // Same colour rule as the line supervision interval,
                                            // applied to the fault supervision week, hour and
                                            // minute cells. No extra value is written for "5".
                                            strData = SSCommon.TryParseString(GetData(j, Cols[SSConst.SS_CTRL_LOCNAME_DS_AUTO_FAULT_SUPERVISION_INTERVAL].Index));
                                            if (strData.Equals("6"))
                                            {
                                                GetCellRange(j, Cols[SSConst.SS_CTRL_LOCNAME_DS_AUTO_FAULT_SUPERVISION_WEEK].Index).StyleNew.BackColor = SSConst.m_ColorEditable;
                                                GetCellRange(j, Cols[SSConst.SS_CTRL_LOCNAME_DS_AUTO_FAULT_SUPERVISION_START_H].Index).StyleNew.BackColor = SSConst.m_ColorEditable;
                                                GetCellRange(j, Cols[SSConst.SS_CTRL_LOCNAME_DS_AUTO_FAULT_SUPERVISION_START_M].Index).StyleNew.BackColor = SSConst.m_ColorEditable;
                                            }
                                            else if (strData.Equals("5"))
                                            {
                                                GetCellRange(j, Cols[SSConst.SS_CTRL_LOCNAME_DS_AUTO_FAULT_SUPERVISION_WEEK].Index).StyleNew.BackColor = SSConst.m_ColorUnEditable;
                                                GetCellRange(j, Cols[SSConst.SS_CTRL_LOCNAME_DS_AUTO_FAULT_SUPERVISION_START_H].Index).StyleNew.BackColor = SSConst.m_ColorEditable;
                                                GetCellRange(j, Cols[SSConst.SS_CTRL_LOCNAME_DS_AUTO_FAULT_SUPERVISION_START_M].Index).StyleNew.BackColor = SSConst.m_ColorEditable;
                                            }
                                            else
                                            {
                                                GetCellRange(j, Cols[SSConst.SS_CTRL_LOCNAME_DS_AUTO_FAULT_SUPERVISION_WEEK].Index).StyleNew.BackColor = SSConst.m_ColorUnEditable;
                                                GetCellRange(j, Cols[SSConst.SS_CTRL_LOCNAME_DS_AUTO_FAULT_SUPERVISION_START_H].Index).StyleNew.BackColor = SSConst.m_ColorUnEditable;
                                                GetCellRange(j, Cols[SSConst.SS_CTRL_LOCNAME_DS_AUTO_FAULT_SUPERVISION_START_M].Index).StyleNew.BackColor = SSConst.m_ColorUnEditable;
                                            }
                                            break;
                                        default:
                                            if (!string.IsNullOrEmpty(SSCommon.TDataListRead(TermData, SSConst.KEY_DATA_DS[k])))
                                            {
                                                SetTermData(j, SSConst.KEY_DATA_DS[k], TermData, strUseJpn);
                                            }
                                            break;
                                    }
                                }
                            }
                        }
                        //-------------------------------
                        // ｸﾞﾘｯﾄﾞにﾃﾞｰﾀを表示
                        //-------------------------------
                        if (strWriteNode == SSConst.SS_NODENAME_ME)
                        {
                            // ME walks its whole key array, and unsupported keys are greyed and
                            // blanked.
                            for (k = 0; k < SSConst.KEY_DATA_ME.Count(); k++)
                            {
                                if (!MainDataList.HeaderCaptions.ContainsKey(SSConst.KEY_DATA_ME[k]))
                                {
                                    continue;
                                }
                                if (!MainDataList.HeaderStyles.ContainsKey(SSConst.KEY_DATA_ME[k]))
                                {
                                    SSCommon.WriteLog("Error::SystemConfigGrid::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::" + "SSConst.KEY_DATA_ME[" + k + "]=[" + SSConst.KEY_DATA_ME[k] + "] HeaderStyles Nothing");
                                }
                                else if (!MainDataList.HeaderStyles[SSConst.KEY_DATA_ME[k]].Visible)
                                {
                                    continue;
                                }

                                if (!TermData.AllSettingList.Contains(SSConst.KEY_DATA_ME[k]))
                                {
                                    GetCellRange(j, Cols[SSConst.KEY_DATA_ME[k]].Index).StyleNew.BackColor = SSConst.m_ColorUnEditable;
                                    SetData(j, SSConst.KEY_DATA_ME[k], string.Empty);
                                }
                                else
                                {
                                    switch (SSConst.KEY_DATA_ME[k])
                                    {
                                        // Firmware update, format, backup, syslog and
                                        // SET_FROM_SUPPORTSOFT are never filled from TermData.
                                        case SSConst.SS_CTRL_LOCNAME_ME_SET_FROM_SUPPORTSOFT:
                                        case SSConst.SS_CTRL_LOCNAME_ME_FIRMWARE_UPDATE:
                                        case SSConst.SS_CTRL_LOCNAME_ME_FORMAT:
                                        case SSConst.SS_CTRL_LOCNAME_ME_BACKUP:
                                        case SSConst.SS_CTRL_LOCNAME_ME_SYSLOG:
                                            break;
                                        default:
                                            // As in the TS pass, the key must exist in
                                            // TerminalData and hold a non-empty value before it is
                                            // written.
                                            if (TermData.TerminalData.ContainsKey(SSConst.KEY_DATA_ME[k])
                                                && !string.IsNullOrEmpty(SSCommon.TDataListRead(TermData, SSConst.KEY_DATA_ME[k])))
                                            {
                                                SetTermData(j, SSConst.KEY_DATA_ME[k], TermData, strUseJpn);
                                            }
                                            break;
                                    }
                                }
                            }
                        }
                        // Called for every device row after the node pass, whatever node is
                        // written. When BI is written, TermData is null here.
                        SetSpecialItemData(j, TermData, TermBaseData, tstrNodeNoArray[w + i], strWriteNode);
                        // Runs after all node passes, so the device type cell ends with the title
                        // colour. This replaces the uneditable colour set near the top of the row
                        // and anything a pass set.
                        rgTerminalData = GetCellRange(j, Cols[SSConst.SS_CTRL_LOCNAME_BI_DEVICE_TYPE].Index);
                        rgTerminalData.StyleNew.BackColor = SSConst.m_TitleGridColor;
                        // w == 0 is the first row of this call, which is the device at
                        // startOffset, not always the first device overall. If startOffset is past
                        // the end of the list, row 0 is blank and this block never runs.
                        if (w == 0)
                        {
                            SSCommon.WriteLog("Debug::SystemConfigGrid::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::       SSCommon.m_TerminalNumber=[" + SSCommon.g_TerminalNumber + "]");
                            // Only the first row of this call sets g_TerminalNumber, and only
                            // while it is still empty. An existing value is kept.
                            if (string.IsNullOrEmpty(SSCommon.g_TerminalNumber))
                            {
                                // For example, with startOffset 20 this stores the node number of
                                // the device at the 21st key of TerminalBaseList.
                                SSCommon.g_TerminalNumber = TermBaseData.TerminalData[SSConst.SS_CTRL_LOCNAME_BI_NODE_NO];
                            }
                        }
                    }
                }

                //-------------------ここから追加-------------------
                if (SSCommon.g_NextSelectName == SSConst.SS_CTRL_LOCNAME_FU_HTTPS_SERVER_CERTIFICATE_NAME)
                {
                    // This pass runs only when the server certificate name is the selected item.
                    // It runs after every row is filled because it reads node numbers back from
                    // the grid.
                    Dictionary<string, List<string>> certificateDict = new Dictionary<string, List<string>>();
                    // functionReturnValue is reused here. A false result returns at once, while
                    // true lets the scan run, and the method sets true again at the end.
                    functionReturnValue = SSCommon.ReadCertificateSettingFile(ref certificateDict);
                    if (!functionReturnValue)
                    {
                        // A failed certificate file read returns false at once. The finally block
                        // still restores AutoResize, Redraw and the update state. The END log line
                        // after it is not written on this path.
                        return functionReturnValue;
                    }
                    // An empty dictionary skips the scan but still counts as success.
                    if (certificateDict.Count > 0)
                    {
                        string nodeNumber = string.Empty;
                        string caCertificareName = string.Empty;
                        string serverCertificateName = string.Empty;
                        // Row 5 is the first data row, matching j = w + 5 above. The scan runs to
                        // the last row, blank added rows included. Each row's node number cell
                        // text is looked up in the file's keys, so those keys must use the same
                        // text form the grid holds.
                        for (int setRowCnt = 5; setRowCnt < Rows.Count; setRowCnt++)
                        {
                            nodeNumber = SSCommon.TryParseString(GetData(setRowCnt, SSConst.SS_CTRL_LOCNAME_BI_NODE_NO));
                            if (certificateDict.ContainsKey(nodeNumber))
                            {
                                // Item 0 of a node's list is the CA certificate name and item 1
                                // the server certificate name. Both cells are overwritten,
                                // including any blank set earlier for an unsupported certificate
                                // column.
                                caCertificareName = SSCommon.GetArrayItem(certificateDict[nodeNumber], 0);
                                serverCertificateName = SSCommon.GetArrayItem(certificateDict[nodeNumber], 1);
                                SetData(setRowCnt, SSConst.SS_CTRL_LOCNAME_FU_HTTPS_CA_CERTIFICATE_NAME, caCertificareName);
                                // Only rows whose node number is found get new names; every other
                                // row keeps what the node passes wrote.
                                SetData(setRowCnt, SSConst.SS_CTRL_LOCNAME_FU_HTTPS_SERVER_CERTIFICATE_NAME, serverCertificateName);
                            }
                        }
                    }
                }
                //-------------------ここまで追加-------------------
                functionReturnValue = true;
            }
            catch (Exception ex)
            {
                // The exception is logged and rethrown unchanged. The finally block still undoes
                // BeginUpdate and Redraw = false, so the grid does not stay frozen.
                SSCommon.WriteLog("Exception::SystemConfigGrid::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::" + ex );
                // A bare throw keeps the original stack trace of the exception.
                throw;
            }
            finally
            {
                /// <summary>自動リサイズをする</summary>
                this.AutoResize = true;
                 /// <summary>ﾌｫｰﾑの再描画を再開</summary>
                this.Redraw = true;

                // EndUpdate balances the BeginUpdate at the start and runs after Redraw has been
                // switched back on.
                this.EndUpdate();
            }
            // This line is reached only when the try block completes without returning.
            SSCommon.WriteLog("Debug::SystemConfigGrid::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::END");
            // The value here is always true; the only false result leaves through the early return
            // after the certificate read.
            return functionReturnValue;
        }
    }
}
