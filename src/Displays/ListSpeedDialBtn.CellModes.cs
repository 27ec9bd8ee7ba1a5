/*
 * Sets up and recolors the per-button mode columns of the gdBase grid on the speed-dial button
 * list screen. SpeedDialBtnTitle creates the header columns for one button number: it swaps that
 * number into each "1"-based key template, attaches combo data maps and locks the target-selection
 * columns. When the mode cell of the current button (m_BtnNo) changes, CheckModeSelect walks
 * m_FuncSelect: columns of the chosen mode are recolored by SetEnableCellData, which compares the
 * grid value with the value read from the database for the row's BI node, and columns of every
 * other mode are grayed by DisableCellData through SetDisableCellData. The option-relay output
 * time column follows the output pattern value through SetOutputTimeEditMode and
 * CheckOutputTimeModeSelect, and the m_1st_* tables, indexed by button and node number, supply the
 * first-display flags.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Linq;
using System.Windows.Forms;

using C1.Win.C1FlexGrid;

using SupportTool.Commons;
using SupportTool.ConfigFiles;
using SupportTool.Controls;
using SupportTool.Forms;

namespace SupportTool.Displays
{
    public partial class ListSpeedDialBtn : ChildDisplay
    {
        /// <summary>
        /// ダイヤル別ボタンのヘッダ作成
        /// </summary>
        /// <param name="intCngNo"></param>
        private void SpeedDialBtnTitle(int intCngNo)
        {
            // The catch only rethrows, so any exception leaves this method unchanged and no
            // message is shown here, unlike the other methods in this class.
            try
            {
                //=========================================================
                //文章タイトル挿入
                string strIdxCngNo = SSCommon.TryParseString(intCngNo);

                // No +1 is applied here, unlike the other methods, so intCngNo is already the
                // number that goes into the key. String.Replace swaps every "1" in the template:
                // with intCngNo = 3, each key is built with "3" in place of "1".
                string strLineNameKey = SSConst.DS_SPEEDDIAL_BTN_1_NAME.Replace("1", strIdxCngNo);
                string strModeKey = SSConst.DS_SPEEDDIAL_BTN_1_MODE.Replace("1", strIdxCngNo);
                string strCallTermGNoKey = SSConst.DS_SPEEDDIAL_BTN_1_GNO.Replace("1", strIdxCngNo);
                string strCallTermGNoBtnKey = SSConst.DS_SPEEDDIAL_BTN_1_GNO_BTN.Replace("1", strIdxCngNo);
                string strCallTermTNoKey = SSConst.DS_SPEEDDIAL_BTN_1_TNO.Replace("1", strIdxCngNo);
                string strCallTermTNoSelKey = SSConst.DS_SPEEDDIAL_BTN_1_TNO_SEL.Replace("1", strIdxCngNo);
                string strCallTermTNoPriKey = SSConst.DS_SPEEDDIAL_BTN_1_TNO_PRI.Replace("1", strIdxCngNo);
                string strGrpGroupGNoKey = SSConst.DS_SPEEDDIAL_BTN_1_GRP_GNO.Replace("1", strIdxCngNo);
                string strGrpGroupSelKey = SSConst.DS_SPEEDDIAL_BTN_1_GRP_SEL.Replace("1", strIdxCngNo);
                string strGrpGroupPriKey = SSConst.DS_SPEEDDIAL_BTN_1_GRP_PRI.Replace("1", strIdxCngNo);
                string strZonePAGNoKey = SSConst.DS_SPEEDDIAL_BTN_1_GPA_GNO.Replace("1", strIdxCngNo);
                string strZonePASelKey = SSConst.DS_SPEEDDIAL_BTN_1_GPA_SEL.Replace("1", strIdxCngNo);
                string strZonePAPriKey = SSConst.DS_SPEEDDIAL_BTN_1_GPA_PRI.Replace("1", strIdxCngNo);
                string strAllPAPriKey = SSConst.DS_SPEEDDIAL_BTN_1_APA_PRI.Replace("1", strIdxCngNo);
                string strFileMonNoKey = SSConst.DS_SPEEDDIAL_BTN_1_MPA_GNO.Replace("1", strIdxCngNo);
                string strFileMonSelKey = SSConst.DS_SPEEDDIAL_BTN_1_MPA_SEL.Replace("1", strIdxCngNo);
                string strFileMonNoNoKey = SSConst.DS_SPEEDDIAL_BTN_1_MPA_NO.Replace("1", strIdxCngNo);
                string strFileMonPriKey = SSConst.DS_SPEEDDIAL_BTN_1_MPA_PRI.Replace("1", strIdxCngNo);
                string strFileMonCountKey = SSConst.DS_SPEEDDIAL_BTN_1_MPA_COUNT.Replace("1", strIdxCngNo);
                string strFileAmpNoKey = SSConst.DS_SPEEDDIAL_BTN_1_AMPA_NO.Replace("1", strIdxCngNo);
                string strFileAmpPriKey = SSConst.DS_SPEEDDIAL_BTN_1_AMPA_PRI.Replace("1", strIdxCngNo);
                string strFileAmpCountKey = SSConst.DS_SPEEDDIAL_BTN_1_AMPA_COUNT.Replace("1", strIdxCngNo);
                string strMonTermTNoKey = SSConst.DS_SPEEDDIAL_BTN_1_MON_TNO.Replace("1", strIdxCngNo);
                string strMonTermSelKey = SSConst.DS_SPEEDDIAL_BTN_1_MON_SEL.Replace("1", strIdxCngNo);
                string strCameraTermTNoKey = SSConst.DS_SPEEDDIAL_BTN_1_CAMERA.Replace("1", strIdxCngNo);
                string strCameraTermSelKey = SSConst.DS_SPEEDDIAL_BTN_1_CAMERA_SEL.Replace("1", strIdxCngNo);
                string strDLMonTermTNoKey = SSConst.DS_SPEEDDIAL_BTN_1_DEVICE_LIST.Replace("1", strIdxCngNo);
                string strDLMonTermSelKey = SSConst.DS_SPEEDDIAL_BTN_1_DEVICE_LIST_SEL.Replace("1", strIdxCngNo);
                string strOptionRelayTimeSelectKey = SSConst.DS_SPEEDDIAL_BTN_1_OPT_SEL.Replace("1", strIdxCngNo);
                string strOptionRelayTimeKey = SSConst.DS_SPEEDDIAL_BTN_1_OPT_TIME.Replace("1", strIdxCngNo);
                string strOptionRelaySecureKey = SSConst.DS_SPEEDDIAL_BTN_1_OPT_SECURE.Replace("1", strIdxCngNo);
                string strOptionRelayKeyKey = SSConst.DS_SPEEDDIAL_BTN_1_OPT_KEY.Replace("1", strIdxCngNo);
                string strLockUnlockKey = SSConst.DS_SPEEDDIAL_BTN_1_LOCK.Replace("1", strIdxCngNo);


                // 優先度用コンボデータ
                // 空欄を追加するために作成
                Dictionary<string, string> CallTerminalPriorityDataMap = new Dictionary<string, string>();

                // 空追加は一つ
                CallTerminalPriorityDataMap.Add(string.Empty, string.Empty);

                // Dictionary.Add throws ArgumentException on a duplicate key, so Priority2 must
                // not itself contain an empty key. The blank entry is added first so it comes
                // first when the map is enumerated.
                foreach (string strKey in ComboBoxItems.Priority2.Keys)
                {
                    // Copies each Priority2 entry after the blank one, so this map is Priority2
                    // plus a single empty choice.
                    CallTerminalPriorityDataMap.Add(strKey, ComboBoxItems.Priority2[strKey]);
                }

                // 優先度用コンボデータ
                // ComboBoxItems.Priority3に空欄を足して使うとwarning判定になったので作成
                Dictionary<string, string> CallAllPriorityDataMap = new Dictionary<string, string>();

                // 空追加は一つ
                CallAllPriorityDataMap.Add(string.Empty, string.Empty);

                // Same rule for Priority3: an empty key there would collide with the blank entry
                // added above and make Add throw.
                foreach (string strKey in ComboBoxItems.Priority3.Keys)
                {
                    // Copies each Priority3 entry after the blank one.
                    CallAllPriorityDataMap.Add(strKey, ComboBoxItems.Priority3[strKey]);
                }
                //==========================================================

                //=========================================================
                #region Header Add
                gdBase.MakeListHeaderCode5(strLineNameKey, null);
                // Each MakeListHeaderCode5 call adds a column keyed by the button-specific key.
                // The later Cols[key] and SetCellDataMap calls look columns up by those keys, so
                // they must come after the column is made.
                gdBase.MakeListHeaderCode5(strModeKey, null);
               
                // Terminal and group selection use the Priority3-based map below, while zone,
                // all-call, file monitor and buzzer priorities use the Priority2-based map.
                gdBase.MakeListHeaderCode5(strCallTermTNoKey, null);   // 呼出端末-端末選択
                gdBase.MakeListHeaderCode5(strCallTermTNoSelKey, null);   // 連番指定対象
                gdBase.MakeListHeaderCode5(strCallTermTNoPriKey, null);   // 優先度
                // Attaches the blank-plus-Priority3 map as the combo list of the terminal priority
                // column.
                gdBase.SetCellDataMap(CallAllPriorityDataMap, strCallTermTNoPriKey);			      // コンボボックス設定
                // The target-selection column is made read-only for the whole column through
                // AllowEditing. The other columns are only recolored per cell by the enable and
                // disable methods.
                gdBase.Cols[strCallTermTNoSelKey].AllowEditing = false;                                    // 編集不可設定

                // Group selection follows the same triple as terminal selection: target, read-only
                // selection column, priority with the Priority3-based map.
                gdBase.MakeListHeaderCode5(strGrpGroupGNoKey, null);   // 呼出端末-グループ選択
                gdBase.MakeListHeaderCode5(strGrpGroupSelKey, null);   // 連番指定対象
                gdBase.MakeListHeaderCode5(strGrpGroupPriKey, null);   // 優先度

                // Group priority uses the Priority3-based map, the same as terminal priority.
                gdBase.SetCellDataMap(CallAllPriorityDataMap, strGrpGroupPriKey);			      // コンボボックス設定
                // The group selection column is locked for the whole column, like the terminal
                // one.
                gdBase.Cols[strGrpGroupSelKey].AllowEditing = false;			                        // 編集不可設定

                // Zone selection uses the same triple, but its priority gets the Priority2-based
                // map.
                gdBase.MakeListHeaderCode5(strZonePAGNoKey, null);   // 呼出端末-ゾーン選択
                gdBase.MakeListHeaderCode5(strZonePASelKey, null);   // 連番指定対象
                gdBase.MakeListHeaderCode5(strZonePAPriKey, null);   // 優先度

                // Zone priority takes the Priority2-based map with a blank choice.
                gdBase.SetCellDataMap(CallTerminalPriorityDataMap, strZonePAPriKey);			                    // コンボボックス設定
                // The zone selection column is locked for the whole column.
                gdBase.Cols[strZonePASelKey].AllowEditing = false;			                                // 編集不可設定

                // All-call has only a priority column and no target or selection column, which
                // matches case "4" in the enable and disable switches.
                gdBase.MakeListHeaderCode5(strAllPAPriKey, null);     // 呼出端末-一斉	

                // All-call priority uses the Priority2-based map.
                gdBase.SetCellDataMap(CallTerminalPriorityDataMap, strAllPAPriKey);			                     // コンボボックス設定

                // File monitor has four columns: number, selection, number-within and priority,
                // plus a ring count column. Only its selection column is locked below.
                gdBase.MakeListHeaderCode5(strFileMonNoKey, null);   // ファイルモニタ-ファイル選択
                gdBase.MakeListHeaderCode5(strFileMonSelKey, null);   // ファイル選択
                gdBase.MakeListHeaderCode5(strFileMonNoNoKey, null);   // ファイル選択
                gdBase.MakeListHeaderCode5(strFileMonPriKey, null);   // 優先度
                // File monitor priority uses the Priority2-based map.
                gdBase.SetCellDataMap(CallTerminalPriorityDataMap, strFileMonPriKey);			                // コンボボックス設定
                gdBase.MakeListHeaderCode5(strFileMonCountKey, null);      // 鳴動回数
                // The ring count column gets CallRingCountEmpty as its combo list, not a map built
                // in this method.
                gdBase.SetCellDataMap(ComboBoxItems.CallRingCountEmpty, strFileMonCountKey);              // コンボボックス設定
                // Only the file monitor selection column is made read-only.
                gdBase.Cols[strFileMonSelKey].AllowEditing = false;                  // 編集不可設定

                // Control buzzer has no selection column, so nothing in this group is locked for
                // the whole column.
                gdBase.MakeListHeaderCode5(strFileAmpNoKey, null);   // 制御ブザー鳴動-ファイル選択
                gdBase.MakeListHeaderCode5(strFileAmpPriKey, null);   // 優先度
                // Buzzer priority uses the Priority2-based map.
                gdBase.SetCellDataMap(CallTerminalPriorityDataMap, strFileAmpPriKey);                          // コンボボックス設定
                gdBase.MakeListHeaderCode5(strFileAmpCountKey, null);      // 制御間欠鳴動
                // The buzzer ring count column shares CallRingCountEmpty with the file monitor
                // count column.
                gdBase.SetCellDataMap(ComboBoxItems.CallRingCountEmpty, strFileAmpCountKey);              // コンボボックス設定

                // Monitor terminal has only a target and a selection column, with no priority.
                gdBase.MakeListHeaderCode5(strMonTermTNoKey, null);   // モニタ端末-端末選択
                gdBase.MakeListHeaderCode5(strMonTermSelKey, null);   // 連番指定対象
                // The monitor selection column is made read-only.
                gdBase.Cols[strMonTermSelKey].AllowEditing = false;                                  // 編集不可設定

                // The camera terminal column pair is set up the same way as the monitor terminal
                // pair.
                gdBase.MakeListHeaderCode5(strCameraTermTNoKey, null);   // カメラ付き端末-端末選択
                gdBase.MakeListHeaderCode5(strCameraTermSelKey, null);   // 連番指定対象
                // The camera selection column is made read-only.
                gdBase.Cols[strCameraTermSelKey].AllowEditing = false;                                  // 編集不可設定

                // For the device list, both the target and the selection column are locked further
                // down, not only the selection column as in the groups above.
                gdBase.MakeListHeaderCode5(strDLMonTermTNoKey, null);   // 機器リスト対象モニタ-端末選択
                gdBase.MakeListHeaderCode5(strDLMonTermSelKey, null);   // 連番指定対象

                // The output pattern column gets its choices from OptionRelayTimeSelect. Its value
                // "0" is what SetOutputTimeEditMode and CheckOutputTimeModeSelect test to gray the
                // output time cell.
                gdBase.MakeListHeaderCode5(strOptionRelayTimeSelectKey, null);   //オプションリレー放送-出力パターン
                gdBase.SetCellDataMap(ComboBoxItems.OptionRelayTimeSelect, strOptionRelayTimeSelectKey);
                // The output time column has no data map, so it is a plain cell.
                gdBase.MakeListHeaderCode5(strOptionRelayTimeKey, null);   //オプションリレー放送-出力時間
                gdBase.MakeListHeaderCode5(strOptionRelaySecureKey, null);   //オプションリレー放送-放送中に他の操作を禁止する
                // The "forbid other operations" column offers the EnableOrDisable choices.
                gdBase.SetCellDataMap(ComboBoxItems.EnableOrDisable, strOptionRelaySecureKey);
                // The start-key column has no data map.
                gdBase.MakeListHeaderCode5(strOptionRelayKeyKey, null);   //オプションリレー放送-放送開始用キー
                gdBase.MakeListHeaderCode5(strLockUnlockKey, null);   //ロック/アンロック
                // The lock/unlock column offers the LockUnlock choices.
                gdBase.SetCellDataMap(ComboBoxItems.LockUnlock, strLockUnlockKey);

                // 機器リスト対象モニタ選択は編集不可設定
                gdBase.Cols[strDLMonTermTNoKey].AllowEditing = false;
                // Locking both device-list columns means cell edits there are rejected by the
                // grid, even though SetEnableCellData still recolors them.
                gdBase.Cols[strDLMonTermSelKey].AllowEditing = false;

                //ヘッダセル左Align化
                gdBase.Rows[3].TextAlign = TextAlignEnum.LeftCenter;

                #endregion
                //==========================================================
            }
            catch (Exception)
            {
                // Rethrowing with a bare throw keeps the original stack trace.
                throw;
            }
        }
        /// <summary>
        /// 選択されていないモードのセルを無効化
        /// </summary>
        /// <param name="strMode"></param>
        /// <param name="intCnt"></param>
        /// <param name="intRowCnt"></param>
        private void DisableCellData(string strMode, int intCnt, int intRowCnt)
        {
            // Grays out every column of the mode given by strMode for one row. intCnt is the
            // 0-origin button index and is passed on unchanged, because SetDisableCellData does
            // its own +1.
            try
            {
                // キー取得に使うので0オリジン→1オリジンに変換して数値→文字列に変換
                string strIdxCount = SSCommon.TryParseString(intCnt + 1);

                // Each case lists the columns owned by one mode, in pairs of target column and
                // selection column, or single columns with a null selection key. A mode string
                // that matches no case changes nothing, and so does "0".
                switch (strMode)
                {
                    case "1":
                        // Mode "1" is the group mode: the group target/selection pair and the
                        // group priority are grayed.
                        SetDisableCellData(intCnt, intRowCnt, SSConst.DS_SPEEDDIAL_BTN_1_GRP_GNO, SSConst.DS_SPEEDDIAL_BTN_1_GRP_SEL);
                        SetDisableCellData(intCnt, intRowCnt, SSConst.DS_SPEEDDIAL_BTN_1_GRP_PRI, null);
                        break;
                    case "2":
                        // Mode "2" is the terminal mode and mirrors the columns that
                        // CheckModeSelect enables for "2".
                        SetDisableCellData(intCnt, intRowCnt, SSConst.DS_SPEEDDIAL_BTN_1_TNO, SSConst.DS_SPEEDDIAL_BTN_1_TNO_SEL);
                        SetDisableCellData(intCnt, intRowCnt, SSConst.DS_SPEEDDIAL_BTN_1_TNO_PRI, null);
                        break;
                    case "3":
                        // Mode "3" grays the zone target/selection pair and the zone priority.
                        SetDisableCellData(intCnt, intRowCnt, SSConst.DS_SPEEDDIAL_BTN_1_GPA_GNO, SSConst.DS_SPEEDDIAL_BTN_1_GPA_SEL);
                        SetDisableCellData(intCnt, intRowCnt, SSConst.DS_SPEEDDIAL_BTN_1_GPA_PRI, null);
                        break;
                    case "4":
                        // Mode "4" has only the all-call priority column.
                        SetDisableCellData(intCnt, intRowCnt, SSConst.DS_SPEEDDIAL_BTN_1_APA_PRI, null);
                        break;
                    case "5":
                        // File monitor grays its target/selection pair plus the number, priority
                        // and ring count columns separately.
                        SetDisableCellData(intCnt, intRowCnt, SSConst.DS_SPEEDDIAL_BTN_1_MPA_GNO, SSConst.DS_SPEEDDIAL_BTN_1_MPA_SEL);
                        SetDisableCellData(intCnt, intRowCnt, SSConst.DS_SPEEDDIAL_BTN_1_MPA_NO, null);
                        SetDisableCellData(intCnt, intRowCnt, SSConst.DS_SPEEDDIAL_BTN_1_MPA_PRI, null);
                        SetDisableCellData(intCnt, intRowCnt, SSConst.DS_SPEEDDIAL_BTN_1_MPA_COUNT, null);
                        break;
                    case "6":
                        // The buzzer mode has no selection column, so every call passes null.
                        SetDisableCellData(intCnt, intRowCnt, SSConst.DS_SPEEDDIAL_BTN_1_AMPA_NO, null);
                        SetDisableCellData(intCnt, intRowCnt, SSConst.DS_SPEEDDIAL_BTN_1_AMPA_PRI, null);
                        SetDisableCellData(intCnt, intRowCnt, SSConst.DS_SPEEDDIAL_BTN_1_AMPA_COUNT, null);
                        break;
                    case "7":
                        // Mode "7" grays the monitor terminal pair.
                        SetDisableCellData(intCnt, intRowCnt, SSConst.DS_SPEEDDIAL_BTN_1_MON_TNO, SSConst.DS_SPEEDDIAL_BTN_1_MON_SEL);
                        break;
                    case "8":
                        // Mode "8" grays the camera terminal pair.
                        SetDisableCellData(intCnt, intRowCnt, SSConst.DS_SPEEDDIAL_BTN_1_CAMERA, SSConst.DS_SPEEDDIAL_BTN_1_CAMERA_SEL);
                        break;
                    // The option relay mode owns the device-list pair and all four option columns:
                    // pattern, time, secure and key. The time column is grayed here whatever the
                    // pattern value is.
                    case FUNC_OPTIONRELAY:
                        SetDisableCellData(intCnt, intRowCnt, SSConst.DS_SPEEDDIAL_BTN_1_DEVICE_LIST, SSConst.DS_SPEEDDIAL_BTN_1_DEVICE_LIST_SEL);
                        SetDisableCellData(intCnt, intRowCnt, SSConst.DS_SPEEDDIAL_BTN_1_OPT_SEL, null);
                        SetDisableCellData(intCnt, intRowCnt, SSConst.DS_SPEEDDIAL_BTN_1_OPT_TIME, null);
                        SetDisableCellData(intCnt, intRowCnt, SSConst.DS_SPEEDDIAL_BTN_1_OPT_SECURE, null);
                        SetDisableCellData(intCnt, intRowCnt, SSConst.DS_SPEEDDIAL_BTN_1_OPT_KEY, null);
                        break;
                    // Mode "0" owns no columns, so there is nothing to gray.
                    case "0":   // 未設定
                        break;

                }
            }
            catch (Exception ex)
            {
                // The error is shown and then rethrown. When called from CheckModeSelect, that
                // method's catch reports it again, so one failure can show two messages.
                SSCommon.MessageError(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
                throw;
            }
        }
        /// <summary>
        /// セルの無効化処理
        /// </summary>
        /// <param name="intCnt"></param>
        /// <param name="intRow"></param>
        /// <param name="strColKey"></param>
        /// <param name="strSelKey"></param>
        private void SetDisableCellData(int intCnt, int intRow, string strColKey, string strSelKey)
        {
            // Only the BackColor of the cell's own style (StyleNew) is changed. Whether the cell
            // can be edited is left to the column's AllowEditing and to any handler that checks
            // this color.
            try
            {
                // Key templates carry the button number as "1". With intCnt = 2, each "1" in the
                // template becomes "3".
                string strKeyStr = "1";

                // キー取得に使うので0オリジン→1オリジンに変換して数値→文字列に変換
                string strColumnKey = strColKey.Replace(strKeyStr, SSCommon.TryParseString(intCnt + 1));

                // A null or empty selection key means only the main column cell is grayed.
                string strSelectedKey = string.Empty;
                if (!string.IsNullOrEmpty(strSelKey))
                {
                    strSelectedKey = strSelKey.Replace(strKeyStr, SSCommon.TryParseString(intCnt + 1));
                }

                // 編集不可に設定
                gdBase.GetCellRange(intRow, gdBase.Cols[strColumnKey].Index).StyleNew.BackColor = SSConst.m_ColorUnEditable;

                // The selection cell is grayed with the same unEditable color as the main cell.
                if (!string.IsNullOrEmpty(strSelectedKey))
                {
                    gdBase.GetCellRange(intRow, gdBase.Cols[strSelectedKey].Index).StyleNew.BackColor = SSConst.m_ColorUnEditable;
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
                throw;
            }
        }
        /// <summary>
        /// 無効化セルの復帰処理
        /// </summary>
        /// <param name="SqlConn"></param>
        /// <param name="intCnt"></param>
        /// <param name="intRow"></param>
        private void SetEnableCellData(SQLiteConnection SqlConn, int intCnt, int intRow, string strColKey, string strSelKey, bool b_1st)
        {
            // Recolors one mode cell of a row as either editable or editing by comparing it with
            // the value stored for the row's node. b_1st forces the editable color, and the
            // selection cell, if given, is always set to editable.
            string strNodeNo;                                                   // ノード番号
            TerminalDataList lstTermList = null;                                // 親画面読込み値
            bool bReadOk;
            CellRange rngTemp;
            string strChNoName;

            try
            {
                #region 親画面読込み値取得
                // BIノード番号取得
                strNodeNo = SSCommon.TryParseString(gdBase.GetData(intRow, "BI_NODE_NO"));

                // 親画面読込み値格納領域初期化
                SSCommon.SettingDataInit(ref lstTermList);

                // 親画面読込み値を取得(ダイヤル別ボタン)
                bReadOk = SSCommon.IsDBDataMinimumRead(SqlConn, strNodeNo, ref lstTermList, SSConst.DS_SPEEDDIAL_BTN_1_MODE);
                #endregion

                // Same key building as SetDisableCellData: the 0-origin intCnt becomes the
                // 1-origin number that replaces "1" in the template.
                string strKeyStr = "1";

                // キー取得に使うので0オリジン→1オリジンに変換して数値→文字列に変換
                string strColumnKey = strColKey.Replace(strKeyStr, SSCommon.TryParseString(intCnt + 1));

                string strSelectedKey = string.Empty;
                if (!string.IsNullOrEmpty(strSelKey))
                {
                    strSelectedKey = strSelKey.Replace(strKeyStr, SSCommon.TryParseString(intCnt + 1));
                }

                rngTemp = gdBase.GetCellRange(intRow, gdBase.Cols[strColumnKey].Index);

                // スレーブ本体データを取得
                strChNoName = SSCommon.TDataListRead(lstTermList, strColumnKey);

                // グリッド画面の値を取得
                string strGridName = SSCommon.TryParseString(gdBase.GetData(intRow, strColumnKey));

                // The comparison is against the unreplaced template, so the device-list column of
                // any button takes this branch.
                if (strColKey == SSConst.DS_SPEEDDIAL_BTN_1_DEVICE_LIST)
                {
                    // The cell's UserData must be a List<string>. Otherwise "as" yields null and
                    // the List constructor throws ArgumentNullException, which the catch reports
                    // and rethrows.
                    List<string> lstCh = new List<string>(gdBase.GetUserData(intRow, strColumnKey) as List<string>);

                    // SequenceEqual depends on order, so the same items in another order count as
                    // changed. SpeedDialDeviceList is indexed by the 1-origin button number.
                    if (lstTermList.SpeedDialDeviceList[intCnt + 1].SequenceEqual(lstCh) || b_1st)
                    {
                        rngTemp.StyleNew.BackColor = SSConst.m_ColorEditable;
                    }
                    else
                    {
                        // The editing color marks a device list that differs from the stored one.
                        rngTemp.StyleNew.BackColor = SSConst.m_ColorEditing;
                    }
                }
                // CHNO名称が一致 or 画面初回起動
                else if (strChNoName == strGridName || b_1st)
                {
                    rngTemp.StyleNew.BackColor = SSConst.m_ColorEditable;
                }
                // CHNO名称が不一致
                else
                {
                    rngTemp.StyleNew.BackColor = SSConst.m_ColorEditing;
                }

                // The selection cell is set to editable with no comparison, even when the main
                // cell gets the editing color.
                if (!string.IsNullOrEmpty(strSelectedKey))
                {
                    rngTemp = gdBase.GetCellRange(intRow, gdBase.Cols[strSelectedKey].Index);
                    rngTemp.StyleNew.BackColor = SSConst.m_ColorEditable;
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
                throw;
            }
        }

        /// <summary>
        /// ダイヤル別ボタン選択モード
        /// </summary>
        /// <param name="SqlConn"></param>
        /// <param name="intRow"></param>
        /// <param name="intCol"></param>
        private void CheckModeSelect(SQLiteConnection SqlConn, int intRow, int intCol)
        {
            // Acts only when the changed cell is the mode column of the current button m_BtnNo.
            // Changes in any other column are ignored.
            try
            {
                string strSelectMode = string.Empty;                                // ダイヤル別ボタン選択モード値
                string strKeyStr = "1";                                             // キー文字列置換用
                // For example, m_BtnNo = 0 gives "1", so the mode key for the first button is the
                // template unchanged.
                string strIdxBtnNo = SSCommon.TryParseString(m_BtnNo + 1);          // ID取得に使うので0オリジン→1オリジンに変換して数値→文字列に変換
                string strBtnNoKey = SSConst.DS_SPEEDDIAL_BTN_1_MODE.Replace(strKeyStr, strIdxBtnNo); // ダイヤル別ボタンモードキー
                
                // BIノード番号を取得
                string strNodeNo = SSCommon.TryParseString(gdBase.GetData(intRow, "BI_NODE_NO"));

                // クリックされたセルがモードのセルか確認
                if (intCol == gdBase.Cols[strBtnNoKey].Index)
                {
                    // 値を変更したNoを取得
                    strSelectMode = SSCommon.TryParseString(gdBase.GetData(intRow, intCol));

                    // Every mode in m_FuncSelect is visited: the selected mode is enabled and each
                    // other one is disabled, so the result does not depend on the previous mode.
                    // If the value is not in m_FuncSelect at all, every listed mode is disabled.
                    foreach (string strKey in m_FuncSelect)
                    {
                        // 選択したモードか判別
                        if (strKey == strSelectMode)
                        {
                            switch (strSelectMode)
                            {
                                // Selecting "0" enables nothing, while the loop still disables
                                // every other listed mode.
                                case "0":
                                    break;
                                case "1":   // 呼出端末-グループ
                                    SetEnableCellData(SqlConn, m_BtnNo, intRow, SSConst.DS_SPEEDDIAL_BTN_1_GRP_GNO, SSConst.DS_SPEEDDIAL_BTN_1_GRP_SEL, false);
                                    SetEnableCellData(SqlConn, m_BtnNo, intRow, SSConst.DS_SPEEDDIAL_BTN_1_GRP_PRI, null, false);
                                    break;
                                case "2":   // 呼出端末-端末
                                    SetEnableCellData(SqlConn, m_BtnNo, intRow, SSConst.DS_SPEEDDIAL_BTN_1_TNO, SSConst.DS_SPEEDDIAL_BTN_1_TNO_SEL, false);
                                    SetEnableCellData(SqlConn, m_BtnNo, intRow, SSConst.DS_SPEEDDIAL_BTN_1_TNO_PRI, null, false);
                                    break;
                                case "3":   // 呼出端末-ゾーン
                                    SetEnableCellData(SqlConn, m_BtnNo, intRow, SSConst.DS_SPEEDDIAL_BTN_1_GPA_GNO, SSConst.DS_SPEEDDIAL_BTN_1_GPA_SEL, false);
                                    SetEnableCellData(SqlConn, m_BtnNo, intRow, SSConst.DS_SPEEDDIAL_BTN_1_GPA_PRI, null, false);
                                    break;
                                case "4":   // 呼出端末-一斉
                                    SetEnableCellData(SqlConn, m_BtnNo, intRow, SSConst.DS_SPEEDDIAL_BTN_1_APA_PRI, null, false);
                                    break;
                                case "5":   // ファイルモニタ
                                    SetEnableCellData(SqlConn, m_BtnNo, intRow, SSConst.DS_SPEEDDIAL_BTN_1_MPA_GNO, SSConst.DS_SPEEDDIAL_BTN_1_MPA_SEL, false);
                                    // The first-display flag for the file number column is looked
                                    // up by button index and node number. When it is true, the
                                    // cell is shown as editable whatever the grid and stored
                                    // values are.
                                    SetEnableCellData(SqlConn, m_BtnNo, intRow, SSConst.DS_SPEEDDIAL_BTN_1_MPA_NO, null, m_1st_gmp_file[m_BtnNo][strNodeNo]);
                                    SetEnableCellData(SqlConn, m_BtnNo, intRow, SSConst.DS_SPEEDDIAL_BTN_1_MPA_PRI, null, false);
                                    SetEnableCellData(SqlConn, m_BtnNo, intRow, SSConst.DS_SPEEDDIAL_BTN_1_MPA_COUNT, null, false);
                                    break;
                                case "6":   // 制御ブザー鳴動
                                    // The buzzer file number cell likewise takes its first-display
                                    // flag from m_1st_amp_file for this button and node.
                                    SetEnableCellData(SqlConn, m_BtnNo, intRow, SSConst.DS_SPEEDDIAL_BTN_1_AMPA_NO, null, m_1st_amp_file[m_BtnNo][strNodeNo]);
                                    SetEnableCellData(SqlConn, m_BtnNo, intRow, SSConst.DS_SPEEDDIAL_BTN_1_AMPA_PRI, null, false);
                                    SetEnableCellData(SqlConn, m_BtnNo, intRow, SSConst.DS_SPEEDDIAL_BTN_1_AMPA_COUNT, null, false);
                                    break;
                                case "7": // モニタ中断
                                    SetEnableCellData(SqlConn, m_BtnNo, intRow, SSConst.DS_SPEEDDIAL_BTN_1_MON_TNO, SSConst.DS_SPEEDDIAL_BTN_1_MON_SEL, false);
                                    break;
                                case "8": // カメラ付き端末
                                    SetEnableCellData(SqlConn, m_BtnNo, intRow, SSConst.DS_SPEEDDIAL_BTN_1_CAMERA, SSConst.DS_SPEEDDIAL_BTN_1_CAMERA_SEL, false);
                                    break;
                                case FUNC_OPTIONRELAY:
                                    // The device-list pair and the pattern column each take a
                                    // first-display flag from their own table for this button and
                                    // node.
                                    SetEnableCellData(SqlConn, m_BtnNo, intRow, SSConst.DS_SPEEDDIAL_BTN_1_DEVICE_LIST, SSConst.DS_SPEEDDIAL_BTN_1_DEVICE_LIST_SEL, m_1st_opt_cnt[m_BtnNo][strNodeNo]);
                                    SetEnableCellData(SqlConn, m_BtnNo, intRow, SSConst.DS_SPEEDDIAL_BTN_1_OPT_SEL, null, m_1st_opt_unit[m_BtnNo][strNodeNo]);
                                    // The output time cell is not enabled directly.
                                    // SetOutputTimeEditMode grays it when the pattern value is "0"
                                    // and enables it otherwise.
                                    SetOutputTimeEditMode(SqlConn, m_BtnNo, intRow);
                                    SetEnableCellData(SqlConn, m_BtnNo, intRow, SSConst.DS_SPEEDDIAL_BTN_1_OPT_SECURE, null, m_1st_opt_seq[m_BtnNo][strNodeNo]);
                                    SetEnableCellData(SqlConn, m_BtnNo, intRow, SSConst.DS_SPEEDDIAL_BTN_1_OPT_KEY, null, false);
                                    break;

                                // Modes listed in m_FuncSelect with no case here are neither
                                // enabled nor disabled.
                                default:
                                    break;

                            }
                        }
                        else
                        {
                            // DisableCellData takes the 0-origin m_BtnNo and does its own +1 for
                            // the key.
                            DisableCellData(strKey, m_BtnNo, intRow);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The error is shown but not rethrown, so the grid event that called this method
                // continues.
                SSCommon.MessageError(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// オプションリレー放送出力パターン選択
        /// </summary>
        /// <param name="SqlConn"></param>
        /// <param name="intRow"></param>
        /// <param name="intCol"></param>
        private void CheckOutputTimeModeSelect(SQLiteConnection SqlConn, int intRow, int intCol)
        {
            // Handles a change in the output pattern cell of the current button. Pattern "0" grays
            // the output time cell, and any other value restores it only if it is currently gray.
            try
            {
                string strOutputPatternModeKey = string.Empty;                      // オプションリレー放送出力パターン値
                string strIdxBtnNo = SSCommon.TryParseString(m_BtnNo + 1);          // ID取得に使うので0オリジン→1オリジンに変換して数値→文字列に変換
                string strOutputPatternKey = SSConst.DS_SPEEDDIAL_BTN_1_OPT_SEL.Replace("1", strIdxBtnNo); // オプションリレー放送出力パターンキー
                
                // BIノード番号を取得
                string strNodeNo = SSCommon.TryParseString(gdBase.GetData(intRow, "BI_NODE_NO"));

                // クリックされたセルがオプションリレー放送出力パターンセルか確認
                if (intCol == gdBase.Cols[strOutputPatternKey].Index)
                {
                    // The pattern value is read from the changed cell itself, since intCol has
                    // been confirmed to be the pattern column.
                    if (SSCommon.TryParseString(gdBase.GetData(intRow, intCol)) == "0")   // 出力パターン編集可能かどうか判別
                    {
                        SetDisableCellData(m_BtnNo, intRow, SSConst.DS_SPEEDDIAL_BTN_1_OPT_TIME, null);
                    }
                    else
                    {
                        string strOutputTimeKey = SSConst.DS_SPEEDDIAL_BTN_1_OPT_TIME.Replace("1", strIdxBtnNo); // オプションリレー放送出力時間キー

                        // A time cell that already has the editable or editing color is left as it
                        // is, so an edit in progress keeps its color when the pattern changes
                        // between non-zero values.
                        if (gdBase.GetCellRange(intRow, gdBase.Cols[strOutputTimeKey].Index).StyleNew.BackColor == SSConst.m_ColorUnEditable)
                            SetEnableCellData(SqlConn, m_BtnNo, intRow, SSConst.DS_SPEEDDIAL_BTN_1_OPT_TIME, null, m_1st_opt_time[m_BtnNo][strNodeNo]);                 // 出力パターン編集可否判定（無効を○秒なしと解釈する案）
                    }
                }
            }
            catch (Exception ex)
            {
                // As in CheckModeSelect, the error is reported and not rethrown.
                SSCommon.MessageError(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// オプションリレー放送出力時間の編集可否設定
        /// </summary>
        /// <param name="SqlConn"></param>
        /// <param name="intCnt"></param>
        /// <param name="intRowCnt"></param>
        private void SetOutputTimeEditMode(SQLiteConnection SqlConn, int intCnt, int intRowCnt)
        {
            // Unlike CheckOutputTimeModeSelect, this method recolors the output time cell every
            // time: it grays it for pattern "0" and otherwise enables it through
            // SetEnableCellData.
            try
            {
                string strOutputPatternModeKey = string.Empty;                      // オプションリレー放送出力パターン値
                string strIdxBtnNo = SSCommon.TryParseString(intCnt + 1);           // ID取得に使うので0オリジン→1オリジンに変換して数値→文字列に変換
                string strOutputPatternKey = SSConst.DS_SPEEDDIAL_BTN_1_OPT_SEL.Replace("1", strIdxBtnNo); // オプションリレー放送出力パターンキー
                
                // BIノード番号を取得
                string strNodeNo = SSCommon.TryParseString(gdBase.GetData(intRowCnt, "BI_NODE_NO"));

                // The pattern value is read by column index, using the 1-origin button number
                // built from intCnt.
                if (SSCommon.TryParseString(gdBase.GetData(intRowCnt, gdBase.Cols[strOutputPatternKey].Index)) == "0")   // 出力パターン編集可能かどうか判別
                {
                    SetDisableCellData(intCnt, intRowCnt, SSConst.DS_SPEEDDIAL_BTN_1_OPT_TIME, null);
                }
                else
                {
                    // The first-display flag is indexed with m_BtnNo, not intCnt. CheckModeSelect
                    // passes m_BtnNo as intCnt, so both refer to the same button there.
                    SetEnableCellData(SqlConn, intCnt, intRowCnt, SSConst.DS_SPEEDDIAL_BTN_1_OPT_TIME, null, m_1st_opt_time[m_BtnNo][strNodeNo]);                // 出力パターン編集可否判定（無効を○秒なしと解釈する案）
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
                // Rethrown so that CheckModeSelect's catch also sees the failure.
                throw;
            }
        }

        /// <summary>
        /// 機器リスト対象モニタの選択項目リストの内容が一致するか確認する
        /// </summary>
        /// <param name="list1"></param>
        /// <param name="list2"></param>
        /// <returns></returns>
        private bool IsSameList(List<string> list1, List<string> list2)
        {
            // Compares two lists as sets of members regardless of order: the counts must match and
            // each item of list1 must be found in list2. For example, ["1","2"] and ["2","1"] give
            // true; ["1","1"] and ["1","2"] also give true, because only membership of list1's
            // items is checked.
            try
            {
                bool Eq = false;

                // Different counts return false at once, without scanning.
                if (list1.Count != list2.Count)
                {
                    return Eq;
                }

                // Contains is a linear search, so the check costs list1.Count times list2.Count
                // comparisons.
                foreach (string Num in list1)
                {
                    if (!list2.Contains(Num))
                    {
                        return Eq;
                    }
                }

                Eq = true;

                return Eq;
            }
            catch (Exception ex)
            {
                // A null list causes a NullReferenceException at the Count access, which is
                // reported and rethrown.
                SSCommon.MessageError(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
                throw;
            }
        }
    }
}
