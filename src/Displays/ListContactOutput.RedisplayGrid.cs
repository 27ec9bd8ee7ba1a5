/*
 * Rebuilds the contact output grid for one output. It cuts the grid back to its five header rows
 * and five fixed columns and records which output is shown. It then swaps the schedule and
 * column-key collections for new empty ones, so nothing from the previous output remains, and lets
 * SettingGrid refill the grid from the database. Any failure is logged and rethrown to the caller.
 */
using SupportTool.Commons;
using SupportTool.Forms;
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Reflection;

namespace SupportTool.Displays
{
    public partial class ListContactOutput : ChildDisplay
    {
        /// <summary>
        /// グリッド再描画（intChgNo:表示する接点出力 0=CU_CONTACT_OUTPUT_1）
        /// </summary>
        private void RedisplayGrid(SQLiteConnection SqlConn, int intChgNo)
        {
            try
            {
                //表示行列数リセット（ヘッダー行・固定列のみ残す）
                gdBase.Cols.Count = 5;
                gdBase.Rows.Count = 5;
                gdBase.Rows.Fixed = 5;
                gdBase.Rows.Frozen = 0;

                //SettingGridが参照する表示番号と列キー一覧を作り直す
                m_DispContact = intChgNo;
                m_IndividualSchedule = new Dictionary<int, int>();
                m_aryMidList = new List<String>();
                m_dicMidListSchSH = new Dictionary<int, List<string>>();
                m_dicMidListSchSM = new Dictionary<int, List<string>>();
                m_dicMidListSchEH = new Dictionary<int, List<string>>();
                m_dicMidListSchEM = new Dictionary<int, List<string>>();

                //グリッドの作成
                SettingGrid(SqlConn, "CU_CONTACT_OUTPUT_" + (intChgNo + 1) + "_");
                gdBase.SetColsTextAlign();
            }
            catch (Exception ex)
            {
                SSCommon.WriteLog("Exception::ListContactOutput::" + MethodBase.GetCurrentMethod().Name + "::" + ex);
                throw;
            }
        }
    }
}
