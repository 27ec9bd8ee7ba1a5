/*
 * Orders two rows of a BaseGrid for a custom sort on the column index given through Col, which
 * must be set before the comparer is used. When the sorted column is column 0, rows compare by
 * that cell's text. For any other column, rows are first split by a group key. The key is the
 * first column named BI_NODE_NO, SI_IP_TERMINAL_NO, DLG_LOCATION_NAME or LOC_REG_LOC. Rows are
 * then compared by the sorted column, with the group key as tie-breaker. Exceptions are logged and
 * rethrown.
 */
using System;
using System.Data;
using System.Collections;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using SupportTool.Commons;
using SupportTool.ConfigFiles;

namespace SupportTool.Controls
{
	//リストソート用のComparer
	internal class BaseGrid_OriginalSortCompare : IComparer
	{
		// ソートするカラムインデックス
		private int col;
		/// <summary>
		/// Write-only; the value is read as an index into grid.Cols on each Compare call, so it
		/// must lie within the grid's column range.
		/// </summary>
		public int Col
		{
			set { col = value; }
		}
		public int Compare(object x, object y)
		{
			int ret = 0;
			try
			{
				string sorta = string.Empty;
				string sortb = string.Empty;
				string subsorta = string.Empty;
				string subsortb = string.Empty;
				C1.Win.C1FlexGrid.Row rowa = (C1.Win.C1FlexGrid.Row)x;
				C1.Win.C1FlexGrid.Row rowb = (C1.Win.C1FlexGrid.Row)y;

				// A row whose grid is not a BaseGrid makes the two rows compare as equal.
				BaseGrid grid = rowa.Grid as BaseGrid;
				if (grid == null)
				{
					return ret;
				}
				// The column's Sort flag is inverted here, and the result is negated at the end
				// when the inverted flag is Descending: a column flagged Ascending gets its result
				// negated, and every other flag leaves it unchanged.
				C1.Win.C1FlexGrid.SortFlags sortDir = grid.Cols[col].Sort;
				if (sortDir == C1.Win.C1FlexGrid.SortFlags.Ascending)
				{
					sortDir = C1.Win.C1FlexGrid.SortFlags.Descending;
				}
				else
				{
					sortDir = C1.Win.C1FlexGrid.SortFlags.Ascending;
				}
				string colName = grid.Cols[col].Name;

				//ヘッダ行の行No列のソートは行index順に戻す。
				if (grid.Cols[0].Name == colName)
				{
					// Cell values are compared as culture-sensitive strings, so numeric text
					// orders by character, e.g. "10" before "9".
					sorta = SSCommon.TryParseString(grid.GetData(rowa.Index, col));
					sortb = SSCommon.TryParseString(grid.GetData(rowb.Index, col));
					ret = sorta.CompareTo(sortb);
				}
				else
				{
					//★1データの行
					// サブソート有りリストを探す
					// グループ化条件（ターミナル番号、ノード番号、登録場所）
					string subKeyName = "";
					bool mainFlag = false;
					//図用のID項目を一覧で定義しているので、その中から取得する。
					for (int i = 0; i < grid.Cols.Count; i++)
					{
						// The loop stops at the first matching column, so when several group
						// columns exist only the leftmost one becomes the sub key.
						string keyName = grid.Cols[i].Name;
						if (keyName == "BI_NODE_NO" || keyName == "SI_IP_TERMINAL_NO" ||
							keyName == "DLG_LOCATION_NAME" || keyName == "LOC_REG_LOC")
						{
							subKeyName = grid.Cols[i].Name;
						}
						if (!string.IsNullOrEmpty(subKeyName))
						{
							mainFlag = true;
							break;
						}
					}
					if (mainFlag)
					{
						// Values are read by column name here, not by index.
						subsorta = SSCommon.TryParseString(grid.GetData(rowa.Index, subKeyName));
						subsortb = SSCommon.TryParseString(grid.GetData(rowb.Index, subKeyName));
					}
					else
					{
						subsorta = string.Empty;
						subsortb = string.Empty;
					}
					bool subsortaEmpty = string.IsNullOrEmpty(subsorta);
					bool subsortbEmpty = string.IsNullOrEmpty(subsortb);
					// These early returns skip the direction flip at the end. Rows with no sub key
					// on either side keep column-0 order. A row lacking a sub key always sorts
					// after one that has it, whichever way the column is sorted.
					if (subsortaEmpty)
					{
						if (subsortbEmpty)
						{
							//両方にサブソート無しの場合はRowIndexでソートする
							string sortaR = SSCommon.TryParseString(grid.GetData(rowa.Index, grid.Cols[0].Name));
							string sortbR = SSCommon.TryParseString(grid.GetData(rowb.Index, grid.Cols[0].Name));
							return sortaR.CompareTo(sortbR);
						}
					}
					if (subsortaEmpty)
					{
						return 1;
					}
					if (subsortbEmpty)
					{
						return -1;
					}

					//ヘッダ行以外
					// 選抜項目のソート
					switch (colName)
					{
						case "CONS_SELECT":
							CheckEnum sorta_C = grid.GetCellCheck(rowa.Index, col);
							CheckEnum sortb_C = grid.GetCellCheck(rowb.Index, col);
							// Checked and TSUnchecked both count as selected; false orders before
							// true, so unselected rows come first before the direction flip.
							bool suba_C = (CheckEnum.Checked == sorta_C || CheckEnum.TSUnchecked == sorta_C) ? true : false;
							bool subb_C = (CheckEnum.Checked == sortb_C || CheckEnum.TSUnchecked == sortb_C) ? true : false;
							ret = suba_C.CompareTo(subb_C);
							break;
						// ターミナル番号、ノード番号、登録場所名
						case "BI_NODE_NO":
						case "SI_IP_TERMINAL_NO":
						case "DLG_LOCATION_NAME":
						case "LOC_REG_LOC":
							// Compares the sub-key values, which come from the first group column
							// found above and not necessarily from the clicked column.
							ret = subsorta.CompareTo(subsortb);
							break;
						case "BI_DEVICE_TYPE":
							sorta = SSCommon.TryParseString(grid.GetData(rowa.Index, col));
							sortb = SSCommon.TryParseString(grid.GetData(rowb.Index, col));
							// The cell text is used as a key into MainDataList.DeviceTypes, and
							// the entries' KeyName strings are compared instead of the cell text.
							string strNum1 = MainDataList.DeviceTypes[sorta].KeyName;
							string strNum2 = MainDataList.DeviceTypes[sortb].KeyName;
							ret = strNum1.CompareTo(strNum2);
							break;
						default:
							sorta = SSCommon.TryParseString(grid.GetData(rowa.Index, col));
							sortb = SSCommon.TryParseString(grid.GetData(rowb.Index, col));
							ret = sorta.CompareTo(sortb);
							break;
					}
					if (ret == 0)
					{
						// Ties fall back to the group key, except when the sorted column is itself
						// that key and its values were already compared.
						if (!(subKeyName == colName))
						{
							ret = subsorta.CompareTo(subsortb);
						}
					}
				}
				if (sortDir == C1.Win.C1FlexGrid.SortFlags.Descending)
				{
					ret = ret * -1;
				}
			}
			catch (Exception ex)
			{
				SSCommon.WriteLog("Exception::BaseGrid::" + System.Reflection.MethodBase.GetCurrentMethod().Name + ex.ToString());
				throw;
			}
			return ret;
		}
	}
}
