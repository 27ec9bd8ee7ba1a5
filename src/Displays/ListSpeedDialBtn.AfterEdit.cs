/*
 * Reacts to edits and selection changes in the speed-dial grid gdBase. After a cell edit, the
 * handler opens a terminal database connection and runs two mode checks for columns past index 4.
 * It then clears one per-button, per-terminal flag, picking one of five flag tables by the edited
 * column's name. Both the checks and the flag tables are indexed by the field m_BtnNo and by the
 * row's BI_NODE_NO value. On selection change, the other handler stores the selected row's
 * terminal number in the shared static SSCommon.g_TerminalNumber and asks the parent form to
 * refresh its device-type label from it. Exceptions in either handler go to SSCommon.MessageError
 * and are not rethrown.
 */
using System.Data.SQLite;
using C1.Win.C1FlexGrid;
using SupportTool.Commons;
using SupportTool.Forms;
using SupportTool.Sql;

namespace SupportTool.Displays
{
    /// <summary>
    /// スピードダイヤル画面
    /// </summary>
    public partial class ListSpeedDialBtn : ChildDisplay
    {
        #region セル編集後Event

        /// <summary>
        /// セル編集後Event
        /// </summary>
        /// <param name="sender">イベント発生主</param>
        /// <param name="e">イベント引数</param>
        private void gdBase_AfterEdit(object sender, RowColEventArgs e)
        {
            // Declared outside the try so the finally block can reach it. If ROpenDataBese throws,
            // cn is still null when it is handed by ref to CloseDataBese, so any change to how the
            // connection is opened must keep that path in mind.
            SQLiteConnection cn = null;
            // Everything from reading the edited cell to updating the flag tables is inside this
            // try, so a failure at any step is reported once through MessageError and the handler
            // returns normally to the grid.
            try
            {
                // 現在アクティブなセルの行と列を取得
                int printRow = e.Row;
                // e.Row and e.Col locate the cell that was just edited, which may differ from the
                // grid's current selection by the time this runs; every later lookup uses these
                // two values.
                int printCol = e.Col;

                // 列名を取得
                string printColumnName = gdBase.Cols[printCol].Name;
                // 端末番号を取得
                string terminalNumberRow = SSCommon.TryParseString(gdBase.GetData(printRow, "BI_NODE_NO"));

                // 端末DBからCODE値を取得するためにDAを取得
                cn = SQLCommon.ROpenDataBese();

                // Only columns with an index above 4 trigger the mode checks: editing column 5
                // runs both, editing column 4 or lower runs neither. The two checks share the
                // connection opened just above, so it must be open before this point. They run in
                // this order, and before the switch, so they also run for columns the switch
                // ignores and then leaves through its default return.
                if (4 < printCol)
                {
                    // モード番号より後から"-1"で入力される可能性を排除するため
                    // モード番号より後のカラムを選択されている場合は、モード番号の選択処理を行う。
                    CheckModeSelect(cn, printRow, printCol);
                    // 出力時間モードがあれば他4カラムの不要なデータを空白にする
                    CheckOutputTimeModeSelect(cn, printRow, printCol);
                }

                // Dispatch is by column name, not by index, so reordering grid columns does not
                // change which flag is cleared. Five groups of fifty names each map to five flag
                // tables; any other name falls to the default and leaves all tables untouched.
                switch (printColumnName)
                {
                    // GMポートファイル(1-50)
                    case "DS_SPEEDDIAL_BTN_1_MPA_NO":
                    // Every GMP file column from button 1 to 50 shares the single statement below;
                    // the number inside the name is not used to pick the entry.
                    case "DS_SPEEDDIAL_BTN_2_MPA_NO":
                    case "DS_SPEEDDIAL_BTN_3_MPA_NO":
                    case "DS_SPEEDDIAL_BTN_4_MPA_NO":
                    case "DS_SPEEDDIAL_BTN_5_MPA_NO":
                    case "DS_SPEEDDIAL_BTN_6_MPA_NO":
                    case "DS_SPEEDDIAL_BTN_7_MPA_NO":
                    case "DS_SPEEDDIAL_BTN_8_MPA_NO":
                    case "DS_SPEEDDIAL_BTN_9_MPA_NO":
                    case "DS_SPEEDDIAL_BTN_10_MPA_NO":
                    case "DS_SPEEDDIAL_BTN_11_MPA_NO":
                    case "DS_SPEEDDIAL_BTN_12_MPA_NO":
                    case "DS_SPEEDDIAL_BTN_13_MPA_NO":
                    case "DS_SPEEDDIAL_BTN_14_MPA_NO":
                    case "DS_SPEEDDIAL_BTN_15_MPA_NO":
                    case "DS_SPEEDDIAL_BTN_16_MPA_NO":
                    case "DS_SPEEDDIAL_BTN_17_MPA_NO":
                    case "DS_SPEEDDIAL_BTN_18_MPA_NO":
                    case "DS_SPEEDDIAL_BTN_19_MPA_NO":
                    case "DS_SPEEDDIAL_BTN_20_MPA_NO":
                    case "DS_SPEEDDIAL_BTN_21_MPA_NO":
                    case "DS_SPEEDDIAL_BTN_22_MPA_NO":
                    case "DS_SPEEDDIAL_BTN_23_MPA_NO":
                    case "DS_SPEEDDIAL_BTN_24_MPA_NO":
                    case "DS_SPEEDDIAL_BTN_25_MPA_NO":
                    case "DS_SPEEDDIAL_BTN_26_MPA_NO":
                    case "DS_SPEEDDIAL_BTN_27_MPA_NO":
                    case "DS_SPEEDDIAL_BTN_28_MPA_NO":
                    case "DS_SPEEDDIAL_BTN_29_MPA_NO":
                    case "DS_SPEEDDIAL_BTN_30_MPA_NO":
                    case "DS_SPEEDDIAL_BTN_31_MPA_NO":
                    case "DS_SPEEDDIAL_BTN_32_MPA_NO":
                    case "DS_SPEEDDIAL_BTN_33_MPA_NO":
                    case "DS_SPEEDDIAL_BTN_34_MPA_NO":
                    case "DS_SPEEDDIAL_BTN_35_MPA_NO":
                    case "DS_SPEEDDIAL_BTN_36_MPA_NO":
                    case "DS_SPEEDDIAL_BTN_37_MPA_NO":
                    case "DS_SPEEDDIAL_BTN_38_MPA_NO":
                    case "DS_SPEEDDIAL_BTN_39_MPA_NO":
                    case "DS_SPEEDDIAL_BTN_40_MPA_NO":
                    case "DS_SPEEDDIAL_BTN_41_MPA_NO":
                    case "DS_SPEEDDIAL_BTN_42_MPA_NO":
                    case "DS_SPEEDDIAL_BTN_43_MPA_NO":
                    case "DS_SPEEDDIAL_BTN_44_MPA_NO":
                    case "DS_SPEEDDIAL_BTN_45_MPA_NO":
                    case "DS_SPEEDDIAL_BTN_46_MPA_NO":
                    case "DS_SPEEDDIAL_BTN_47_MPA_NO":
                    case "DS_SPEEDDIAL_BTN_48_MPA_NO":
                    case "DS_SPEEDDIAL_BTN_49_MPA_NO":
                    case "DS_SPEEDDIAL_BTN_50_MPA_NO":

                        // Clears the entry for the current m_BtnNo and the edited row's terminal.
                        // For example, editing DS_SPEEDDIAL_BTN_7_MPA_NO on a row whose BI_NODE_NO
                        // is "12" sets m_1st_gmp_file[m_BtnNo]["12"] to false. The 7 in the column
                        // name plays no part in the index, so the entry touched depends wholly on
                        // what m_BtnNo holds when the edit ends.
                        m_1st_gmp_file[m_BtnNo][terminalNumberRow] = false;
                        break;

                    // AMポートファイル(1-50)
                    case "DS_SPEEDDIAL_BTN_1_AMPA_NO":
                    // The AMP file columns, button 1 to 50, all fall through to the one statement
                    // below, mirroring the GMP group but writing to a different table.
                    case "DS_SPEEDDIAL_BTN_2_AMPA_NO":
                    case "DS_SPEEDDIAL_BTN_3_AMPA_NO":
                    case "DS_SPEEDDIAL_BTN_4_AMPA_NO":
                    case "DS_SPEEDDIAL_BTN_5_AMPA_NO":
                    case "DS_SPEEDDIAL_BTN_6_AMPA_NO":
                    case "DS_SPEEDDIAL_BTN_7_AMPA_NO":
                    case "DS_SPEEDDIAL_BTN_8_AMPA_NO":
                    case "DS_SPEEDDIAL_BTN_9_AMPA_NO":
                    case "DS_SPEEDDIAL_BTN_10_AMPA_NO":
                    case "DS_SPEEDDIAL_BTN_11_AMPA_NO":
                    case "DS_SPEEDDIAL_BTN_12_AMPA_NO":
                    case "DS_SPEEDDIAL_BTN_13_AMPA_NO":
                    case "DS_SPEEDDIAL_BTN_14_AMPA_NO":
                    case "DS_SPEEDDIAL_BTN_15_AMPA_NO":
                    case "DS_SPEEDDIAL_BTN_16_AMPA_NO":
                    case "DS_SPEEDDIAL_BTN_17_AMPA_NO":
                    case "DS_SPEEDDIAL_BTN_18_AMPA_NO":
                    case "DS_SPEEDDIAL_BTN_19_AMPA_NO":
                    case "DS_SPEEDDIAL_BTN_20_AMPA_NO":
                    case "DS_SPEEDDIAL_BTN_21_AMPA_NO":
                    case "DS_SPEEDDIAL_BTN_22_AMPA_NO":
                    case "DS_SPEEDDIAL_BTN_23_AMPA_NO":
                    case "DS_SPEEDDIAL_BTN_24_AMPA_NO":
                    case "DS_SPEEDDIAL_BTN_25_AMPA_NO":
                    case "DS_SPEEDDIAL_BTN_26_AMPA_NO":
                    case "DS_SPEEDDIAL_BTN_27_AMPA_NO":
                    case "DS_SPEEDDIAL_BTN_28_AMPA_NO":
                    case "DS_SPEEDDIAL_BTN_29_AMPA_NO":
                    case "DS_SPEEDDIAL_BTN_30_AMPA_NO":
                    case "DS_SPEEDDIAL_BTN_31_AMPA_NO":
                    case "DS_SPEEDDIAL_BTN_32_AMPA_NO":
                    case "DS_SPEEDDIAL_BTN_33_AMPA_NO":
                    case "DS_SPEEDDIAL_BTN_34_AMPA_NO":
                    case "DS_SPEEDDIAL_BTN_35_AMPA_NO":
                    case "DS_SPEEDDIAL_BTN_36_AMPA_NO":
                    case "DS_SPEEDDIAL_BTN_37_AMPA_NO":
                    case "DS_SPEEDDIAL_BTN_38_AMPA_NO":
                    case "DS_SPEEDDIAL_BTN_39_AMPA_NO":
                    case "DS_SPEEDDIAL_BTN_40_AMPA_NO":
                    case "DS_SPEEDDIAL_BTN_41_AMPA_NO":
                    case "DS_SPEEDDIAL_BTN_42_AMPA_NO":
                    case "DS_SPEEDDIAL_BTN_43_AMPA_NO":
                    case "DS_SPEEDDIAL_BTN_44_AMPA_NO":
                    case "DS_SPEEDDIAL_BTN_45_AMPA_NO":
                    case "DS_SPEEDDIAL_BTN_46_AMPA_NO":
                    case "DS_SPEEDDIAL_BTN_47_AMPA_NO":
                    case "DS_SPEEDDIAL_BTN_48_AMPA_NO":
                    case "DS_SPEEDDIAL_BTN_49_AMPA_NO":
                    case "DS_SPEEDDIAL_BTN_50_AMPA_NO":

                        // Same indexing as the GMP case: m_BtnNo first, then the terminal number
                        // read from the edited row's BI_NODE_NO cell, with the value set to false.
                        m_1st_amp_file[m_BtnNo][terminalNumberRow] = false;
                        break;

                    // オプション選択(1-50)
                    case "DS_SPEEDDIAL_BTN_1_OPT_SEL":
                    // All fifty option-select columns share the statement below; only
                    // m_1st_opt_unit is touched.
                    case "DS_SPEEDDIAL_BTN_2_OPT_SEL":
                    case "DS_SPEEDDIAL_BTN_3_OPT_SEL":
                    case "DS_SPEEDDIAL_BTN_4_OPT_SEL":
                    case "DS_SPEEDDIAL_BTN_5_OPT_SEL":
                    case "DS_SPEEDDIAL_BTN_6_OPT_SEL":
                    case "DS_SPEEDDIAL_BTN_7_OPT_SEL":
                    case "DS_SPEEDDIAL_BTN_8_OPT_SEL":
                    case "DS_SPEEDDIAL_BTN_9_OPT_SEL":
                    case "DS_SPEEDDIAL_BTN_10_OPT_SEL":
                    case "DS_SPEEDDIAL_BTN_11_OPT_SEL":
                    case "DS_SPEEDDIAL_BTN_12_OPT_SEL":
                    case "DS_SPEEDDIAL_BTN_13_OPT_SEL":
                    case "DS_SPEEDDIAL_BTN_14_OPT_SEL":
                    case "DS_SPEEDDIAL_BTN_15_OPT_SEL":
                    case "DS_SPEEDDIAL_BTN_16_OPT_SEL":
                    case "DS_SPEEDDIAL_BTN_17_OPT_SEL":
                    case "DS_SPEEDDIAL_BTN_18_OPT_SEL":
                    case "DS_SPEEDDIAL_BTN_19_OPT_SEL":
                    case "DS_SPEEDDIAL_BTN_20_OPT_SEL":
                    case "DS_SPEEDDIAL_BTN_21_OPT_SEL":
                    case "DS_SPEEDDIAL_BTN_22_OPT_SEL":
                    case "DS_SPEEDDIAL_BTN_23_OPT_SEL":
                    case "DS_SPEEDDIAL_BTN_24_OPT_SEL":
                    case "DS_SPEEDDIAL_BTN_25_OPT_SEL":
                    case "DS_SPEEDDIAL_BTN_26_OPT_SEL":
                    case "DS_SPEEDDIAL_BTN_27_OPT_SEL":
                    case "DS_SPEEDDIAL_BTN_28_OPT_SEL":
                    case "DS_SPEEDDIAL_BTN_29_OPT_SEL":
                    case "DS_SPEEDDIAL_BTN_30_OPT_SEL":
                    case "DS_SPEEDDIAL_BTN_31_OPT_SEL":
                    case "DS_SPEEDDIAL_BTN_32_OPT_SEL":
                    case "DS_SPEEDDIAL_BTN_33_OPT_SEL":
                    case "DS_SPEEDDIAL_BTN_34_OPT_SEL":
                    case "DS_SPEEDDIAL_BTN_35_OPT_SEL":
                    case "DS_SPEEDDIAL_BTN_36_OPT_SEL":
                    case "DS_SPEEDDIAL_BTN_37_OPT_SEL":
                    case "DS_SPEEDDIAL_BTN_38_OPT_SEL":
                    case "DS_SPEEDDIAL_BTN_39_OPT_SEL":
                    case "DS_SPEEDDIAL_BTN_40_OPT_SEL":
                    case "DS_SPEEDDIAL_BTN_41_OPT_SEL":
                    case "DS_SPEEDDIAL_BTN_42_OPT_SEL":
                    case "DS_SPEEDDIAL_BTN_43_OPT_SEL":
                    case "DS_SPEEDDIAL_BTN_44_OPT_SEL":
                    case "DS_SPEEDDIAL_BTN_45_OPT_SEL":
                    case "DS_SPEEDDIAL_BTN_46_OPT_SEL":
                    case "DS_SPEEDDIAL_BTN_47_OPT_SEL":
                    case "DS_SPEEDDIAL_BTN_48_OPT_SEL":
                    case "DS_SPEEDDIAL_BTN_49_OPT_SEL":
                    case "DS_SPEEDDIAL_BTN_50_OPT_SEL":

                        // Sets the option-select flag to false for the current m_BtnNo and the
                        // edited row's terminal; the other four flag tables keep their values.
                        m_1st_opt_unit[m_BtnNo][terminalNumberRow] = false;
                        break;

                    // オプション時間(1-50)
                    case "DS_SPEEDDIAL_BTN_1_OPT_TIME":
                    // All fifty option-time columns map to m_1st_opt_time through the one
                    // statement below.
                    case "DS_SPEEDDIAL_BTN_2_OPT_TIME":
                    case "DS_SPEEDDIAL_BTN_3_OPT_TIME":
                    case "DS_SPEEDDIAL_BTN_4_OPT_TIME":
                    case "DS_SPEEDDIAL_BTN_5_OPT_TIME":
                    case "DS_SPEEDDIAL_BTN_6_OPT_TIME":
                    case "DS_SPEEDDIAL_BTN_7_OPT_TIME":
                    case "DS_SPEEDDIAL_BTN_8_OPT_TIME":
                    case "DS_SPEEDDIAL_BTN_9_OPT_TIME":
                    case "DS_SPEEDDIAL_BTN_10_OPT_TIME":
                    case "DS_SPEEDDIAL_BTN_11_OPT_TIME":
                    case "DS_SPEEDDIAL_BTN_12_OPT_TIME":
                    case "DS_SPEEDDIAL_BTN_13_OPT_TIME":
                    case "DS_SPEEDDIAL_BTN_14_OPT_TIME":
                    case "DS_SPEEDDIAL_BTN_15_OPT_TIME":
                    case "DS_SPEEDDIAL_BTN_16_OPT_TIME":
                    case "DS_SPEEDDIAL_BTN_17_OPT_TIME":
                    case "DS_SPEEDDIAL_BTN_18_OPT_TIME":
                    case "DS_SPEEDDIAL_BTN_19_OPT_TIME":
                    case "DS_SPEEDDIAL_BTN_20_OPT_TIME":
                    case "DS_SPEEDDIAL_BTN_21_OPT_TIME":
                    case "DS_SPEEDDIAL_BTN_22_OPT_TIME":
                    case "DS_SPEEDDIAL_BTN_23_OPT_TIME":
                    case "DS_SPEEDDIAL_BTN_24_OPT_TIME":
                    case "DS_SPEEDDIAL_BTN_25_OPT_TIME":
                    case "DS_SPEEDDIAL_BTN_26_OPT_TIME":
                    case "DS_SPEEDDIAL_BTN_27_OPT_TIME":
                    case "DS_SPEEDDIAL_BTN_28_OPT_TIME":
                    case "DS_SPEEDDIAL_BTN_29_OPT_TIME":
                    case "DS_SPEEDDIAL_BTN_30_OPT_TIME":
                    case "DS_SPEEDDIAL_BTN_31_OPT_TIME":
                    case "DS_SPEEDDIAL_BTN_32_OPT_TIME":
                    case "DS_SPEEDDIAL_BTN_33_OPT_TIME":
                    case "DS_SPEEDDIAL_BTN_34_OPT_TIME":
                    case "DS_SPEEDDIAL_BTN_35_OPT_TIME":
                    case "DS_SPEEDDIAL_BTN_36_OPT_TIME":
                    case "DS_SPEEDDIAL_BTN_37_OPT_TIME":
                    case "DS_SPEEDDIAL_BTN_38_OPT_TIME":
                    case "DS_SPEEDDIAL_BTN_39_OPT_TIME":
                    case "DS_SPEEDDIAL_BTN_40_OPT_TIME":
                    case "DS_SPEEDDIAL_BTN_41_OPT_TIME":
                    case "DS_SPEEDDIAL_BTN_42_OPT_TIME":
                    case "DS_SPEEDDIAL_BTN_43_OPT_TIME":
                    case "DS_SPEEDDIAL_BTN_44_OPT_TIME":
                    case "DS_SPEEDDIAL_BTN_45_OPT_TIME":
                    case "DS_SPEEDDIAL_BTN_46_OPT_TIME":
                    case "DS_SPEEDDIAL_BTN_47_OPT_TIME":
                    case "DS_SPEEDDIAL_BTN_48_OPT_TIME":
                    case "DS_SPEEDDIAL_BTN_49_OPT_TIME":
                    case "DS_SPEEDDIAL_BTN_50_OPT_TIME":

                        // Sets the option-time flag to false for the current m_BtnNo and terminal.
                        // Editing one terminal's row never affects another terminal's entry in
                        // this table.
                        m_1st_opt_time[m_BtnNo][terminalNumberRow] = false;
                        break;

                    // オプションセキュア(1-50)
                    case "DS_SPEEDDIAL_BTN_1_OPT_SECURE":
                    // All fifty option-secure columns share the statement below, which writes to
                    // the table named m_1st_opt_seq.
                    case "DS_SPEEDDIAL_BTN_2_OPT_SECURE":
                    case "DS_SPEEDDIAL_BTN_3_OPT_SECURE":
                    case "DS_SPEEDDIAL_BTN_4_OPT_SECURE":
                    case "DS_SPEEDDIAL_BTN_5_OPT_SECURE":
                    case "DS_SPEEDDIAL_BTN_6_OPT_SECURE":
                    case "DS_SPEEDDIAL_BTN_7_OPT_SECURE":
                    case "DS_SPEEDDIAL_BTN_8_OPT_SECURE":
                    case "DS_SPEEDDIAL_BTN_9_OPT_SECURE":
                    case "DS_SPEEDDIAL_BTN_10_OPT_SECURE":
                    case "DS_SPEEDDIAL_BTN_11_OPT_SECURE":
                    case "DS_SPEEDDIAL_BTN_12_OPT_SECURE":
                    case "DS_SPEEDDIAL_BTN_13_OPT_SECURE":
                    case "DS_SPEEDDIAL_BTN_14_OPT_SECURE":
                    case "DS_SPEEDDIAL_BTN_15_OPT_SECURE":
                    case "DS_SPEEDDIAL_BTN_16_OPT_SECURE":
                    case "DS_SPEEDDIAL_BTN_17_OPT_SECURE":
                    case "DS_SPEEDDIAL_BTN_18_OPT_SECURE":
                    case "DS_SPEEDDIAL_BTN_19_OPT_SECURE":
                    case "DS_SPEEDDIAL_BTN_20_OPT_SECURE":
                    case "DS_SPEEDDIAL_BTN_21_OPT_SECURE":
                    case "DS_SPEEDDIAL_BTN_22_OPT_SECURE":
                    case "DS_SPEEDDIAL_BTN_23_OPT_SECURE":
                    case "DS_SPEEDDIAL_BTN_24_OPT_SECURE":
                    case "DS_SPEEDDIAL_BTN_25_OPT_SECURE":
                    case "DS_SPEEDDIAL_BTN_26_OPT_SECURE":
                    case "DS_SPEEDDIAL_BTN_27_OPT_SECURE":
                    case "DS_SPEEDDIAL_BTN_28_OPT_SECURE":
                    case "DS_SPEEDDIAL_BTN_29_OPT_SECURE":
                    case "DS_SPEEDDIAL_BTN_30_OPT_SECURE":
                    case "DS_SPEEDDIAL_BTN_31_OPT_SECURE":
                    case "DS_SPEEDDIAL_BTN_32_OPT_SECURE":
                    case "DS_SPEEDDIAL_BTN_33_OPT_SECURE":
                    case "DS_SPEEDDIAL_BTN_34_OPT_SECURE":
                    case "DS_SPEEDDIAL_BTN_35_OPT_SECURE":
                    case "DS_SPEEDDIAL_BTN_36_OPT_SECURE":
                    case "DS_SPEEDDIAL_BTN_37_OPT_SECURE":
                    case "DS_SPEEDDIAL_BTN_38_OPT_SECURE":
                    case "DS_SPEEDDIAL_BTN_39_OPT_SECURE":
                    case "DS_SPEEDDIAL_BTN_40_OPT_SECURE":
                    case "DS_SPEEDDIAL_BTN_41_OPT_SECURE":
                    case "DS_SPEEDDIAL_BTN_42_OPT_SECURE":
                    case "DS_SPEEDDIAL_BTN_43_OPT_SECURE":
                    case "DS_SPEEDDIAL_BTN_44_OPT_SECURE":
                    case "DS_SPEEDDIAL_BTN_45_OPT_SECURE":
                    case "DS_SPEEDDIAL_BTN_46_OPT_SECURE":
                    case "DS_SPEEDDIAL_BTN_47_OPT_SECURE":
                    case "DS_SPEEDDIAL_BTN_48_OPT_SECURE":
                    case "DS_SPEEDDIAL_BTN_49_OPT_SECURE":
                    case "DS_SPEEDDIAL_BTN_50_OPT_SECURE":

                        // Sets the option-secure flag to false for the current m_BtnNo and the
                        // edited row's terminal.
                        m_1st_opt_seq[m_BtnNo][terminalNumberRow] = false;
                        break;

                    // Columns not listed, such as BI_NODE_NO itself or columns at index 4 or below
                    // that are not named above, end the handler here. The return still runs the
                    // finally block, so the connection opened earlier is passed to CloseDataBese
                    // on this path as well.
                    default:
                        return;
                }
            }
            catch (System.Exception ex)
            {
                // 例外処理
                SSCommon.MessageError(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
            finally
            {
                // 端末DBのCLOSE
                SQLCommon.CloseDataBese(ref cn);
            }
        }

        #endregion

        #region フォーカス取得Event

        /// <summary>
        /// グリッド選択行の変更が行われた時に呼ばれる関数です。
        /// </summary>
        /// <param name="sender">イベント発生主</param>
        /// <param name="e">イベント引数</param>
        private void gdBase_SelChange(object sender, System.EventArgs e)
        {
            // The try also covers the cast of ParentForm to Parent and the call on it. If the
            // screen is hosted by some other form type, the resulting exception is reported
            // through MessageError instead of reaching the grid.
            try
            {
                // 行ポイントがTitle行を選択していた場合
                if (gdBase.Row < (gdBase.Rows.Fixed + gdBase.Rows.Frozen))
                {
                    // Rows with an index below Rows.Fixed plus Rows.Frozen are header or frozen
                    // rows with no terminal. For example, with one fixed row and no frozen rows,
                    // selecting row 0 lands here. The shared terminal number becomes empty, and
                    // the empty string is what the parent form then receives for its device-type
                    // label. Because g_TerminalNumber is static on SSCommon, this value is visible
                    // to any other code that reads it after the selection changes.
                    SSCommon.g_TerminalNumber = string.Empty;
                }
                else
                {
                    // グリッド合致段数の端末番号を保持する。
                    SSCommon.g_TerminalNumber = SSCommon.TryParseString(gdBase.GetData(gdBase.Row, "BI_NODE_NO"));
                }

                // カーソルが変化するので、現在のカラムPointerの端末タイプを表示する。
                ((Parent)this.ParentForm).SetDeviceTypeLabel(SSCommon.g_TerminalNumber);
            }
            catch (System.Exception ex)
            {
                // 例外処理
                SSCommon.MessageError(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
        }
        #endregion
    }
}
