/*
 * Fills the speed-dial grid gdBase with one row per interphone terminal for a single speed-dial
 * button. SettingGrid prepares row merging, the display row range and the list of function-mode
 * codes, then calls SetTerminalData. SetTerminalData loads each terminal's settings from SQLite
 * into one shared TerminalDataList and writes them into the grid cell by cell through the
 * SetCellData overloads. Each overload turns a column key template containing "1" into the key for
 * the chosen button, then either writes the stored value or greys the cell when the terminal has
 * no such setting. Once a row is filled, its current function mode decides which of the other
 * modes' cells are disabled.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Linq;
using C1.Win.C1FlexGrid;
using SupportTool.Commons;
using SupportTool.ConfigFiles;
using static SupportTool.Commons.SSCommon;
using static SupportTool.Commons.SSConst;

namespace SupportTool.Displays
{
    public partial class ListSpeedDialBtn : Forms.ChildDisplay
    {
        #region ワンタッチ情報取得設定

        /// <summary>
        /// 編集情報設定
        /// </summary>
        private void SettingGrid(SQLiteConnection SqlConn, int iBtnNo)
        {
            // The title is 1-based while iBtnNo is a 0-based button index, so index 0 is shown as
            // button 1.
            SpeedDialBtnTitle(iBtnNo + 1);
            //結合
            for (int i = 0; i < gdBase.Rows.Count - 1; i++)
            {
                // Only rows that exist before SetTerminalData runs are covered here; the terminal
                // rows it adds come after this loop, and the final pre-existing row is excluded
                // just below.
                gdBase.Rows[i].AllowMerging = true;
            }
            gdBase.Rows[gdBase.Rows.Count - 1].AllowMerging = false;

            //子機表示行オフセット
            SSCommon.GetTermDispRowsIndex(ref m_Rows_Start_Offset, ref m_Rows_End_Offset);
            //機能モード

            m_FuncSelect.Add("0");
            // m_FuncSelect holds the function-mode codes "0" to "9" plus FUNC_OPTIONRELAY.
            // SetTerminalData compares each code against a row's current mode and disables the
            // cells of every code that does not match. Nothing in this method clears the list
            // before appending.
            m_FuncSelect.Add("1");
            m_FuncSelect.Add("2");
            m_FuncSelect.Add("3");
            m_FuncSelect.Add("4");
            m_FuncSelect.Add("5");
            m_FuncSelect.Add("6");
            m_FuncSelect.Add("7");
            m_FuncSelect.Add("8");
            m_FuncSelect.Add("9");
            // FUNC_OPTIONRELAY is the one code for which SetTerminalData also calls
            // SetOutputTimeEditMode when it is the row's current mode.
            m_FuncSelect.Add(FUNC_OPTIONRELAY);

            //データ設定処理(行毎)
            SetTerminalData(SqlConn, iBtnNo);       // 子機情報

            // The hidden EDIT_ROW column is added only after every terminal row has been filled,
            // and it becomes the grid's last column.
            gdBase.Cols.Add();
            //edit row
            gdBase.Cols[gdBase.Cols.Count - 1].Name = "EDIT_ROW";
            gdBase.Cols[gdBase.Cols.Count - 1].Visible = false;
        }
        /// <summary>
        /// 指定列が左端になるようスクロールする
        /// </summary>
        /// <param name="strColName"></param>
        public void LinkMove(string strColName)
        {
            try
            {
                // A null or empty name falls back to the first button's column, so the view
                // scrolls to button 1.
                if (string.IsNullOrEmpty(strColName))
                    strColName = "DS_SPEEDDIAL_BTN_1";
                // Setting LeftCol to the column's index scrolls the grid horizontally until that
                // column is the leftmost scrollable one.
                gdBase.LeftCol = gdBase.Cols[strColName].Index;
            }
            catch (Exception)
            {
                // Any exception is passed straight to the caller without the MessageError report
                // used by the SetCellData overloads.
                throw;
            }
        }
        /// <summary>
        /// 子機情報設定処理(行毎)
        /// </summary>
        /// <param name = "TDataList" >子機DB情報</param>
        private void SetCellData(TerminalDataList TDataList, int intCnt, int intRow, string strColKey)
        {
            // The template's "1" is replaced by the 1-based button number. For example, strColKey
            // "DS_SPEEDDIAL_BTN_1_NAME" with intCnt 2 becomes "DS_SPEEDDIAL_BTN_3_NAME". Replace
            // swaps every "1" in the string, so each template passed here carries only that one
            // button digit.
            try
            {
                //ワンタッチWのカウントを入れる
                string strCount = strColKey.Replace("1", TryParseString(intCnt + 1));
                // AllSettingList names the settings this terminal has. A key absent from it means
                // the field does not apply, so the cell gets no value and is coloured
                // m_ColorUnEditable instead.
                if (TDataList.AllSettingList.Contains(strCount))
                {
                    gdBase.SetData(intRow, strCount, TDataListRead(TDataList, strCount));
                }
                else
                {
                    gdBase.GetCellRange(intRow, gdBase.Cols[strCount].Index).StyleNew.BackColor = m_ColorUnEditable;
                }
            }
            catch (Exception ex)
            {
                // Errors are reported with the class and method name and then rethrown, so
                // SetTerminalData's handler reports them as well and stops filling the grid.
                MessageError(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
                throw;
            }
        }
        /// <summary>
        /// 子機情報設定処理(行毎)
        /// </summary>
        /// <param name = "TDataList" >子機DB情報</param>
        private string SetCellDataAndGetMode(TerminalDataList TDataList, string strDeviceTypeName, int intCnt, int intRow, string strColKey)
        {
            // retStr stays empty when the terminal lacks the mode setting; SetTerminalData treats
            // an empty result as having no current mode and disables every mode's cells.
            string retStr = string.Empty;
            try
            {
                //ワンタッチWのカウントを入れる
                string strCount = strColKey.Replace("1", TryParseString(intCnt + 1));
                if (TDataList.AllSettingList.Contains(strCount))
                {
                    retStr = TDataListRead(TDataList, strCount);
                    //IX-MVのみ、MVの入力ボタン確認のため、GSで値がなかったら、0をセットする
                    if (strDeviceTypeName == "IX-MV")
                    {
                        // For IX-MV, an empty value on buttons 1 to 7 (intCnt 0 to 6) becomes "0",
                        // so the mode cell and the returned mode are filled there; from button 8
                        // on, an empty value stays empty.
                        if (string.IsNullOrEmpty(retStr) && intCnt <= 6)
                        {
                            retStr = "0";
                        }
                    }
                    // The value, possibly replaced by "0", is written to the grid before it is
                    // returned, so the cell and the return value match.
                    gdBase.SetData(intRow, strCount, retStr);
                }
                else
                {
                    gdBase.GetCellRange(intRow, gdBase.Cols[strCount].Index).StyleNew.BackColor = m_ColorUnEditable;
                }
            }
            catch (Exception ex)
            {
                MessageError(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
                throw;
            }
            return retStr;
        }
        /// <summary>
        /// 子機情報設定処理(行毎)通常ワンタッチ用
        /// </summary>
        /// <param name = "TDataList" >子機DB情報</param>
        private void SetCellData(TerminalDataList TDataList, int intCnt, int intRow, string strColKey, string strSelKey, SelectKind select)
        {
            try
            {
                //ワンタッチWのカウントを入れる
                string strCount = strColKey.Replace("1", TryParseString(intCnt + 1));
                // The selector column key is built with the same button number, so the data cell
                // and its selector cell belong to the same button.
                string strSelectKey = strSelKey.Replace("1", TryParseString(intCnt + 1));

                // iCount is used only by the SelectDevice case, which shows a count instead of the
                // stored value.
                int iCount = 0;
                if (TDataList.AllSettingList.Contains(strCount))
                {
                    // Every case writes the data column and adds a selector button in
                    // strSelectKey's column. The kind decides which of AddTerSelBtn, AddGrpSelBtn
                    // or AddCamSelBtn is called.
                    switch (select)
                    {
                        //子機一覧ボタン
                        case SelectKind.SelectTerminal:
                            gdBase.SetData(intRow, strCount, TDataListRead(TDataList, strCount));
                            gdBase.AddTerSelBtn(intRow, strSelectKey);
                            break;
                        //グループ一覧ボタン
                        case SelectKind.SelectGroup:
                            gdBase.SetData(intRow, strCount, TDataListRead(TDataList, strCount));
                            gdBase.AddGrpSelBtn(intRow, strSelectKey);
                            break;
                        //カメラ一覧ボタン
                        case SelectKind.SelectCamera:
                            gdBase.SetData(intRow, strCount, TDataListRead(TDataList, strCount));
                            gdBase.AddCamSelBtn(intRow, strSelectKey);
                            break;
                        //ワンタッチ対象機器一覧ボタン
                        case SelectKind.SelectDevice:
                            // SpeedDialDeviceList is indexed by the 1-based button number. The
                            // cell shows how many entries are non-empty; for example, entries "A",
                            // "", "B" display as 2.
                            for (int iCnt = 0; iCnt < TDataList.SpeedDialDeviceList[intCnt + 1].Count; iCnt++)
                            {
                                if (!string.IsNullOrEmpty(TDataList.SpeedDialDeviceList[intCnt + 1][iCnt]))
                                    iCount++;
                            }
                            gdBase.SetData(intRow, strCount, iCount.ToString());
                            gdBase.AddTerSelBtn(intRow, strSelectKey);

                            // A new List copy of this button's device entries, blanks included, is
                            // attached as the cell's user data, so the full list stays with the
                            // cell beside the displayed count.
                            List<string> terList = new List<string>(TDataList.SpeedDialDeviceList[intCnt + 1]);
                            gdBase.SetUserData(intRow, strCount, terList);
                            break;
                        default:
                            {
                                // An unknown kind is only logged: the data cell is left unset and
                                // no selector button is added.
                                WriteLog("Error::ListSpeedDialBtn::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::SelectKind=[" + select + "] Nothing");
                                break;
                            }
                    }
                }
                else
                {
                    // When the setting is missing, both the data cell and its selector cell are
                    // greyed and no selector button is added.
                    gdBase.GetCellRange(intRow, gdBase.Cols[strCount].Index).StyleNew.BackColor = m_ColorUnEditable;
                    gdBase.GetCellRange(intRow, gdBase.Cols[strSelectKey].Index).StyleNew.BackColor = m_ColorUnEditable;
                }
            }
            catch (Exception ex)
            {
                MessageError(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
                throw;
            }
        }

        /// <summary>
        /// 子機情報設定処理(行毎)MV用
        /// ※TDataListにはワンタッチボタン1-7を読み込む前提で作成しています
        /// </summary>
        /// <param name = "TDataList" >子機DB情報</param>
        private void SetCellDataMV(TerminalDataList TDataList, int intCnt, int intRow, string strMVFuncMode)
        {
            try
            {
                string keyName = string.Empty;
                string keyNameSel = string.Empty;

                //接続先区別
                string targetName = string.Empty;

                // The terminal stores one GNO and one PRI (or a TNO) per button. strMVFuncMode
                // decides which mode-specific grid columns receive them, so the same stored
                // priority can appear under GRP, TNO, GPA or APA.
                switch (strMVFuncMode)
                {
                    // Mode "1" copies the stored GNO and PRI into the GRP_GNO and GRP_PRI columns.
                    case "1":
                        targetName = "DS_SPEEDDIAL_BTN_1_GRP_GNO".Replace("1", TryParseString(intCnt + 1));
                        keyName = "DS_SPEEDDIAL_BTN_1_GNO".Replace("1", TryParseString(intCnt + 1));
                        gdBase.SetData(intRow, targetName, TDataListRead(TDataList, keyName));
                        targetName = "DS_SPEEDDIAL_BTN_1_GRP_PRI".Replace("1", TryParseString(intCnt + 1));
                        keyName = "DS_SPEEDDIAL_BTN_1_PRI".Replace("1", TryParseString(intCnt + 1));
                        gdBase.SetData(intRow, targetName, TDataListRead(TDataList, keyName));
                        break;
                    // Mode "2" copies TNO into the TNO column and PRI into TNO_PRI.
                    case "2":
                        targetName = "DS_SPEEDDIAL_BTN_1_TNO".Replace("1", TryParseString(intCnt + 1));
                        keyName = "DS_SPEEDDIAL_BTN_1_TNO".Replace("1", TryParseString(intCnt + 1));
                        gdBase.SetData(intRow, targetName, TDataListRead(TDataList, keyName));
                        targetName = "DS_SPEEDDIAL_BTN_1_TNO_PRI".Replace("1", TryParseString(intCnt + 1));
                        keyName = "DS_SPEEDDIAL_BTN_1_PRI".Replace("1", TryParseString(intCnt + 1));
                        gdBase.SetData(intRow, targetName, TDataListRead(TDataList, keyName));
                        break;
                    // Mode "3" copies GNO and PRI into the GPA columns.
                    case "3":
                        targetName = "DS_SPEEDDIAL_BTN_1_GPA_GNO".Replace("1", TryParseString(intCnt + 1));
                        keyName = "DS_SPEEDDIAL_BTN_1_GNO".Replace("1", TryParseString(intCnt + 1));
                        gdBase.SetData(intRow, targetName, TDataListRead(TDataList, keyName));
                        targetName = "DS_SPEEDDIAL_BTN_1_GPA_PRI".Replace("1", TryParseString(intCnt + 1));
                        keyName = "DS_SPEEDDIAL_BTN_1_PRI".Replace("1", TryParseString(intCnt + 1));
                        gdBase.SetData(intRow, targetName, TDataListRead(TDataList, keyName));
                        break;
                    // Mode "4" has only a priority, which goes into APA_PRI.
                    case "4":
                        targetName = "DS_SPEEDDIAL_BTN_1_APA_PRI".Replace("1", TryParseString(intCnt + 1));
                        keyName = "DS_SPEEDDIAL_BTN_1_PRI".Replace("1", TryParseString(intCnt + 1));
                        gdBase.SetData(intRow, targetName, TDataListRead(TDataList, keyName));
                        break;
                }

                // Any other mode, including an empty string, writes no values. The three selector
                // buttons below are added whatever the mode is.
                keyNameSel = "DS_SPEEDDIAL_BTN_1_GRP_SEL".Replace("1", TryParseString(intCnt + 1));
                gdBase.AddGrpSelBtn(intRow, keyNameSel);
                keyNameSel = "DS_SPEEDDIAL_BTN_1_TNO_SEL".Replace("1", TryParseString(intCnt + 1));
                gdBase.AddTerSelBtn(intRow, keyNameSel);
                keyNameSel = "DS_SPEEDDIAL_BTN_1_GPA_SEL".Replace("1", TryParseString(intCnt + 1));
                gdBase.AddGrpSelBtn(intRow, keyNameSel);
            }
            catch (Exception ex)
            {
                MessageError(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
                throw;
            }
        }
        /// <summary>
        /// 子機情報設定処理(行毎)
        /// </summary>
        /// <param name = "TDataList" >子機DB情報</param>
        private void SetCellData(TerminalDataList TDataList, int intCnt, int intRow, string strColKey, string strDefValue)
        {
            try
            {
                //ワンタッチWのカウントを入れる
                string strCount = strColKey.Replace("1", TryParseString(intCnt + 1));
                if (TDataList.AllSettingList.Contains(strCount))
                {
                    string strVal = TDataListRead(TDataList, strCount);
                    // An empty stored value is shown as strDefValue. For example, MPA_COUNT falls
                    // back to the first CallRingCountEmpty entry. A missing setting is still
                    // greyed rather than defaulted.
                    if (string.IsNullOrEmpty(strVal))
                    {
                        strVal = strDefValue;
                    }
                    gdBase.SetData(intRow, strCount, strVal);
                }
                else
                {
                    gdBase.GetCellRange(intRow, gdBase.Cols[strCount].Index).StyleNew.BackColor = m_ColorUnEditable;
                }
            }
            catch (Exception ex)
            {
                MessageError(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
                throw;
            }
        }
        /// <summary>
        /// 子機一覧情報
        /// </summary>
        private void SetTerminalData(SQLiteConnection SqlConn, int iBtnNo)
        {
            try
            {
                int iRow = gdBase.Rows.Count;                                 //行数

                //機器情報Hashkeyに変換
                string[] keys = MainDataList.TerminalBaseList.Keys.ToArray<string>();

                // TDataList is one buffer reused for every terminal; SettingDataInit resets it
                // before each terminal is loaded.
                var TDataList = new TerminalDataList();                    //子機別DB情報
                TerminalBaseDataList TBData = null;
                string deviceType = string.Empty;
                string deviceTypeName = string.Empty;
                bool IsDispData = false;

                // The first entry of CallRingCountEmpty supplies the value shown for an empty call
                // count in the MPA and AMPA count cells.
                string strCallRingCountEmptyKey = ComboBoxItems.CallRingCountEmpty.Keys.ElementAt(0);
                string strCallRingCountEmptyVal = ComboBoxItems.CallRingCountEmpty[strCallRingCountEmptyKey];

                string time = string.Empty; // DB保存用の値を1桁で格納
                string val = string.Empty;  // Tool表示上の値を格納
                // time and val become the defaults for the OPT_SEL and OPT_TIME cells. With optSeq
                // at 0, the first case applies and gives time "0" and val TryParseString(0).
                int optSeq = 0;
                switch (optSeq)
                {
                    case var _ when optSeq <= 0:
                        // 値が0の場合（Secが入力されていない場合）
                        time = "0"; //保存時の値は0固定
                        val = TryParseString(0); //表示は0
                        break;
                    case var _ when optSeq <= 2000:
                        // 値が前回の仕様以下の場合（前回までの値の場合）
                        time = "1"; //保存時の値は1固定
                        val = TryParseString(optSeq); //表示場所は入力値そのまま
                        break;
                    default:
                        // 値が上記以上の場合 
                        time = "2"; // 保存時の値は2（秒）
                        val = TryParseString(optSeq);    // 表示は(秒数×0.1)
                        val = StringCut((val.Length - "000".Length), val);     // 切り捨て
                        break;
                }

                // j runs over the range set by GetTermDispRowsIndex and indexes keys, so rows
                // follow the key order of TerminalBaseList.
                for (int j = m_Rows_Start_Offset; j < m_Rows_End_Offset; j++)
                {
                    //子機情報を取得
                    TBData = MainDataList.TerminalBaseList[keys[j]];

                    //機器情報を取得
                    deviceType = TBData.TerminalData["BI_DEVICE_TYPE"];
                    // The device type code is resolved to its key name, which drives every branch
                    // below: interphone filtering, new-IX handling and the IX-MV rule.
                    deviceTypeName = MainDataList.DeviceTypes[deviceType].KeyName;

                    //子機データのうち、IXだけを処理
                    if (!Device.IsInterphone(deviceTypeName))
                    {
                        // Non-interphone terminals are skipped before a row is added, so they get
                        // no grid row at all.
                        continue;
                    }

                    //ワンタッチ情報を取得
                    SSCommon.SettingDataInit(ref TDataList);
                    SSCommon.IsDBDataMinimumRead(SqlConn, keys[j], ref TDataList, "DS_SPEEDDIAL_BTN_1_MODE", false);

                    //ソート順番号を取得し、行追加
                    iRow = gdBase.Rows.Count;
                    // iRow was taken before Add, so it is the index of the row just added.
                    gdBase.Rows.Add();
                    //グリッドに端末情報を設定
                    gdBase.MakeHeaderData(iRow, TBData, TryParseInt32(TBData.TerminalData["CONS_NUMBER"]));

                    //****************************************************************
                    //名称設定
                    SetCellData(TDataList, iBtnNo, iRow, "DS_SPEEDDIAL_BTN_1_NAME");
                    //機能モード設定
                    if (Device.IsNewIXInterphone(deviceTypeName))
                    {
                        //全ワンタッチボタンの初回フラグを設定
                        for (int iBtn = 0; iBtn < BTN_COUNT; iBtn++)
                        {
                            // For a new-IX terminal, every button's six first-time flags are set
                            // to true under this terminal's key. An empty dictionary uses Add;
                            // otherwise the indexer sets or adds the entry. Only the gmp
                            // dictionary's count decides which path is taken for all six.
                            if (m_1st_gmp_file[iBtn].Count == 0)
                            {
                                m_1st_gmp_file[iBtn].Add(keys[j], true);
                                m_1st_amp_file[iBtn].Add(keys[j], true);
                                m_1st_opt_cnt[iBtn].Add(keys[j], true);
                                m_1st_opt_unit[iBtn].Add(keys[j], true);
                                m_1st_opt_time[iBtn].Add(keys[j], true);
                                m_1st_opt_seq[iBtn].Add(keys[j], true);
                            }
                            else
                            {
                                m_1st_gmp_file[iBtn][keys[j]] = true;
                                m_1st_amp_file[iBtn][keys[j]] = true;
                                m_1st_opt_cnt[iBtn][keys[j]] = true;
                                m_1st_opt_unit[iBtn][keys[j]] = true;
                                m_1st_opt_time[iBtn][keys[j]] = true;
                                m_1st_opt_seq[iBtn][keys[j]] = true;
                            }
                        }
                        // New-IX terminals get the mode plus the cells of every mode at once; the
                        // mode check at the end of the loop greys the cells of the non-current
                        // modes.
                        SetCellData(TDataList, iBtnNo, iRow, "DS_SPEEDDIAL_BTN_1_MODE");
                        //個別
                        SetCellData(TDataList, iBtnNo, iRow, "DS_SPEEDDIAL_BTN_1_TNO", "DS_SPEEDDIAL_BTN_1_TNO_SEL", SelectKind.SelectTerminal);
                        SetCellData(TDataList, iBtnNo, iRow, "DS_SPEEDDIAL_BTN_1_TNO_PRI");  //優先度
                        //グループ通話
                        SetCellData(TDataList, iBtnNo, iRow, "DS_SPEEDDIAL_BTN_1_GRP_GNO", "DS_SPEEDDIAL_BTN_1_GRP_SEL", SelectKind.SelectGroup);
                        SetCellData(TDataList, iBtnNo, iRow, "DS_SPEEDDIAL_BTN_1_GRP_PRI");     //優先度
                        //グループページ
                        SetCellData(TDataList, iBtnNo, iRow, "DS_SPEEDDIAL_BTN_1_GPA_GNO", "DS_SPEEDDIAL_BTN_1_GPA_SEL", SelectKind.SelectGroup);
                        SetCellData(TDataList, iBtnNo, iRow, "DS_SPEEDDIAL_BTN_1_GPA_PRI");     //優先度
                        //全館ページ
                        SetCellData(TDataList, iBtnNo, iRow, "DS_SPEEDDIAL_BTN_1_APA_PRI");     //優先度
                    }
                    else
                    {
                        //onetタッチボタン7までは設定を行いますが
                        //それ以外はデータが無いので、ダミーで値を作成し設定を行います
                        //ダミーは新規作成時と同じ値で設定
                        string retStr = string.Empty;
                        // Other interphones get the mode through the IX-MV empty-to-"0" rule, and
                        // SetCellDataMV fills only the columns of the current mode.
                        retStr = SetCellDataAndGetMode(TDataList, deviceTypeName, iBtnNo, iRow, "DS_SPEEDDIAL_BTN_1_MODE");
                        SetCellDataMV(TDataList, iBtnNo, iRow, retStr);

                    }
                    //ページ
                    SetCellData(TDataList, iBtnNo, iRow, "DS_SPEEDDIAL_BTN_1_MPA_GNO", "DS_SPEEDDIAL_BTN_1_MPA_SEL", SelectKind.SelectGroup);//チャイム
                    SetCellData(TDataList, iBtnNo, iRow, "DS_SPEEDDIAL_BTN_1_MPA_PRI");             //優先度
                    SetCellData(TDataList, iBtnNo, iRow, "DS_SPEEDDIAL_BTN_1_MPA_COUNT", strCallRingCountEmptyVal);//コール中数
                    SetCellData(TDataList, iBtnNo, iRow, "DS_SPEEDDIAL_BTN_1_AMPA_PRI");            //優先度
                    SetCellData(TDataList, iBtnNo, iRow, "DS_SPEEDDIAL_BTN_1_AMPA_COUNT", strCallRingCountEmptyVal);// コール中数
                    //モニター
                    SetCellData(TDataList, iBtnNo, iRow, "DS_SPEEDDIAL_BTN_1_MON_TNO", "DS_SPEEDDIAL_BTN_1_MON_SEL", SelectKind.SelectTerminal);//モニター対象の子機選択
                    SetCellData(TDataList, iBtnNo, iRow, "DS_SPEEDDIAL_BTN_1_CAMERA", "DS_SPEEDDIAL_BTN_1_CAMERA_SEL", SelectKind.SelectCamera);//チャイム
                                                                                                                                       //デバイス
                    SetCellData(TDataList, iBtnNo, iRow, "DS_SPEEDDIAL_BTN_1_DEVICE_LIST", "DS_SPEEDDIAL_BTN_1_DEVICE_LIST_SEL", SelectKind.SelectDevice);//ワンタッチ対象機器

                    // 建物リレー制御オプション
                    SetCellData(TDataList, iBtnNo, iRow, "DS_SPEEDDIAL_BTN_1_OPT_SEL", time);
                    // Empty OPT_SEL and OPT_TIME values fall back to the time and val computed
                    // before the loop, and an empty OPT_SECURE falls back to "2"; OPT_KEY and LOCK
                    // have no default.
                    SetCellData(TDataList, iBtnNo, iRow, "DS_SPEEDDIAL_BTN_1_OPT_TIME", val);
                    SetCellData(TDataList, iBtnNo, iRow, "DS_SPEEDDIAL_BTN_1_OPT_SECURE", "2");
                    SetCellData(TDataList, iBtnNo, iRow, "DS_SPEEDDIAL_BTN_1_OPT_KEY");
                    SetCellData(TDataList, iBtnNo, iRow, "DS_SPEEDDIAL_BTN_1_LOCK");

                    //対講コール放送
                    string strAudioSourceValue = string.Empty;
                    string strMakeComboKey = string.Empty;
                    string strAudioSourceCustomValueKey = string.Empty;
                    string strAudioSourceComboValue = string.Empty;
                    List<string> listSound = null;

                    //対講音、放送音（プロ用音パターンが不要）の情報を取得する
                    listSound = CreateSoundsList(TDataList.UserSounds, CreateDefaultSoundsListVer3(deviceTypeName));

                    //新IX宅内の場合は対講コール放送放送対講コール設定
                    if (Device.IsNewIXInterphone(deviceTypeName))
                    {
                        int col = 0;

                        // strAudioSourceValue is the 1-based button number used to build this
                        // button's keys, in the same way as the Replace calls in SetCellData.
                        strAudioSourceValue = TryParseString(iBtnNo + 1);
                        strMakeComboKey = "DS_SPEEDDIAL_BTN_1_MODE".Replace("1", strAudioSourceValue);

                        // New-IX terminals get the full SpeedDialMode map, in its own order, as
                        // this row's mode combo.
                        gdBase.SetCellDataMap_NonSort(ComboBoxItems.SpeedDialMode, iRow, strMakeComboKey);

                        //対講コールボタン番号	
                        strMakeComboKey = "DS_SPEEDDIAL_BTN_1_MPA_NO".Replace("1", strAudioSourceValue);
                        strAudioSourceCustomValueKey = "DS_SPEEDDIAL_BTN_1_MPA_CUSTOM".Replace("1", strAudioSourceValue);

                        // The sound list is set as the combo items for this row and column. The
                        // stored number and custom value are then resolved to one of those
                        // entries.
                        col = gdBase.Cols[strMakeComboKey].Index;
                        gdBase.SetCellCmbData(listSound, iRow, col);

                        //新IX宅内の場合、対講音
                        strAudioSourceComboValue = GetComboDataDetail(TDataList.UserSounds, strMakeComboKey, TDataListRead(TDataList, strMakeComboKey)
                                                                                                      , TDataListRead(TDataList, strAudioSourceCustomValueKey), "NewIX", deviceTypeName);

                        // When no entry is resolved, the first sound is selected, which needs
                        // listSound to hold at least one item.
                        if (string.IsNullOrEmpty(strAudioSourceComboValue))
                        {
                            strAudioSourceComboValue = listSound[0];
                        }

                        gdBase.SetData(iRow, strMakeComboKey, strAudioSourceComboValue);

                        //宛先全館プログラム閉結呼出ボタン番号
                        //全て先頭のアイテムを選択状態にする
                        strMakeComboKey = "DS_SPEEDDIAL_BTN_1_AMPA_NO".Replace("1", strAudioSourceValue);
                        strAudioSourceCustomValueKey = "DS_SPEEDDIAL_BTN_1_AMPA_CUSTOM".Replace("1", strAudioSourceValue);

                        // The AMPA combo repeats the same steps with the AMPA number and custom
                        // keys.
                        col = gdBase.Cols[strMakeComboKey].Index;
                        gdBase.SetCellCmbData(listSound, iRow, col);

                        //新IXの場合、放送音
                        strAudioSourceComboValue = GetComboDataDetail(TDataList.UserSounds, strMakeComboKey, TDataListRead(TDataList, strMakeComboKey)
                                                                                                     , TDataListRead(TDataList, strAudioSourceCustomValueKey), "NewIX", deviceTypeName);

                        if (string.IsNullOrEmpty(strAudioSourceComboValue))
                        {
                            strAudioSourceComboValue = listSound[0];
                        }

                        gdBase.SetData(iRow, strMakeComboKey, strAudioSourceComboValue);
                    }
                    else
                    {
                        // Other interphones get a restricted mode combo only for buttons 1 to 6
                        // (iBtnNo 0 to 5); for later buttons no per-row combo is set here.
                        if (iBtnNo < 6)
                        {
                            strAudioSourceValue = TryParseString(iBtnNo + 1);
                            strMakeComboKey = "DS_SPEEDDIAL_BTN_1_MODE".Replace("1", strAudioSourceValue);
                            //共通, 個別, グループ通話, グループ放送, 全館放送は使用できる
                            Dictionary<string, string> modeDic = new Dictionary<string, string>();
                            string[] modeKey = ComboBoxItems.SpeedDialMode.Keys.ToArray<string>();
                            string modeVal = string.Empty;
                            // The first five SpeedDialMode entries (indices 0 to 4), in key order,
                            // are copied, so the allowed modes must come first in that map. A map
                            // with fewer than five entries makes modeKey[i] throw.
                            for (int i = 0; i <= 4; i++)
                            {
                                modeVal = ComboBoxItems.SpeedDialMode[modeKey[i]];
                                modeDic.Add(modeKey[i], modeVal);
                            }
                            gdBase.SetCellDataMap_NonSort(modeDic, iRow, strMakeComboKey);
                        }
                    }

                    //対講コール設定を設定
                    //全てのワンタッチボタン数分ループをして、編集の可/不可を設定する
                    //ただし現在の機能モードで判定
                    string curPageModeVal = string.Empty;
                    // The mode is read again for the check below. For IX-MV, an empty mode on
                    // buttons 1 to 7 becomes "0" and so counts as set.
                    curPageModeVal = SetCellDataAndGetMode(TDataList, deviceTypeName, iBtnNo, iRow, "DS_SPEEDDIAL_BTN_1_MODE");
                    if (!string.IsNullOrEmpty(curPageModeVal))
                    {
                        // Every code other than the current mode has its cells disabled. For
                        // example, with mode "2" the cells of "0", "1", "3" to "9" and
                        // FUNC_OPTIONRELAY are disabled.
                        foreach (var funcKey in m_FuncSelect)
                        {
                            if (funcKey == curPageModeVal)
                            {
                                //リレー制御の場合、入力を活性にするか非表示にするか新たに判定
                                if (funcKey == FUNC_OPTIONRELAY)
                                {
                                    //一緒のタイミングで設定できること
                                    SetOutputTimeEditMode(SqlConn, iBtnNo, iRow);
                                }
                                // continue skips DisableCellData, so the current mode's cells stay
                                // as filled; for relay control, SetOutputTimeEditMode has already
                                // decided the state of the output-time input.
                                continue;
                            }
                            DisableCellData(funcKey, iBtnNo, iRow);
                        }
                    }
                    else
                    {
                        // With no current mode, the cells of every mode are disabled.
                        foreach (var funcKey in m_FuncSelect)
                        {
                            DisableCellData(funcKey, iBtnNo, iRow);
                        }
                    }

                    //****************************************************************
                    if (gdBase.Rows[iRow].Visible)
                        IsDispData = true;
                }

                //1件もデータが存在しない場合、メッセージを表示する
                if (!IsDispData && !SSCommon.g_Opening)
                {
                    // The warning appears only when no added row is visible and g_Opening is
                    // false; a display range that contains no interphones triggers it.
                    MessageComplete(MessageCommon.MsgComWarTerminalNotFound);
                }
            }
            catch (Exception ex)
            {
                // Any error, including one rethrown by the SetCellData overloads, is reported here
                // and rethrown, which ends filling at the terminal where it happened.
                MessageError(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
                throw;
            }
        }
        #endregion
    }
}
