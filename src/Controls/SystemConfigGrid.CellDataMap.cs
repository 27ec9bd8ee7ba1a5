/*
 * Attaches value-to-text lookup maps and drop-down editors to whole columns or single cells of a
 * C1FlexGrid, and starts a paged load of terminal rows. The SetCellDataMap overloads build a
 * SortedList from string keys, converting them to int when asked, and assign it as a column or
 * cell DataMap. SetCellCmbData gives a cell a ComboBox editor instead. Each helper reads the
 * column's HeaderStyles entry in ConfigFiles.MainDataList and logs when SetControl is not
 * "COMBOBOX", but applies the map anyway. IsSetGridData computes the visible row window from a
 * shared offset, maps BI_DEVICE_TYPE codes to names, and hands off to a four-argument
 * IsSetGridData overload.
 */
using C1.Win.C1FlexGrid;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Linq;
using System.Security.Cryptography;
using System.Windows.Forms;

namespace SupportTool.Controls
{
    #region SystemConfigGrid
    public partial class SystemConfigGrid : C1FlexGrid
    {
        #region SetCellDataMap_Create_List
        /// <summary>
        /// C1FlexGridの列にIDictionaryを設定します。
        /// </summary>
        private void SetCellDataMap(Dictionary<string, string> dics, string strKeyName)
        {
            try
            {
                // Defaults the key type to Int32. The three-argument overload rethrows its
                // exceptions, and this catch reports them through MessageError and swallows them,
                // so callers of this overload never see a failure.
                SetCellDataMap(dics, strKeyName, typeof(System.Int32));
            }
            catch (Exception ex)
            {
                Commons.SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, ex);
            }
        }
        /// <summary>
        /// C1FlexGridの列にIDictionaryを設定します。
        /// </summary>
        private void SetCellDataMap(Dictionary<string, string> dics, string strKeyName, System.Type typKey)
        {
            try
            {
                // SortedList keeps entries ordered by key and throws on a duplicate. For example,
                // string keys "1" and "01" become the same key 1 after int conversion, so the
                // second Add fails.
                SortedList DataMap = new SortedList() { };
                string[] keys = dics.Keys.ToArray();
                for (int ii = 0; ii < keys.Length; ii++)
                {
                    // Only string and Int32 key types add entries. For any other typKey the loop
                    // adds nothing and the column gets an empty map.
                    if (typKey.Equals(typeof(string)))
                    {
                        DataMap.Add(keys[ii], dics[keys[ii]]);
                    }
                    else if (typKey.Equals(typeof(System.Int32)))
                    {
                        int iKey = Commons.SSCommon.TryParseInt32(keys[ii]);
                        DataMap.Add(iKey, dics[keys[ii]]);
                    }
                }

                // The mismatch check only writes a log line and never stops the map from being
                // applied. Only this overload guards with ContainsKey; the other helpers index
                // HeaderStyles directly.
                if (ConfigFiles.MainDataList.HeaderStyles.ContainsKey(strKeyName))
                {
                    if (ConfigFiles.MainDataList.HeaderStyles[strKeyName].SetControl != "COMBOBOX")
                    {
                        Commons.SSCommon.WriteLog("Error::SystemConfigGrid::" + System.Reflection.MethodInfo.GetCurrentMethod().Name +
                                            "::HeaderStyles[" + strKeyName + "].SetControl=[" + ConfigFiles.MainDataList.HeaderStyles[strKeyName].SetControl + "]");

                    }
                }
                // DataType is set to the map's key type so cell values match map keys. For
                // example, an Int32 cell value 3 displays the text stored under key 3.
                Cols[strKeyName].DataType = typKey;
                Cols[strKeyName].DataMap = DataMap;
            }
            catch (Exception ex)
            {
                Commons.SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, ex);
                // The error is shown and then rethrown, so the caller also sees the failure.
                throw;
            }
        }
        /// <summary>
        /// C1FlexGridの開始位置指定にIDictionaryを設定します。
        /// </summary>
        private void SetCellDataMap(Dictionary<string, string> dics, int iRow, int iCol)
        {
            try
            {
                SortedList DataMap = new SortedList() { };
                string[] keys = dics.Keys.ToArray();
                for (int ii = 0; ii < keys.Length; ii++)
                {
                    // int.Parse throws on a non-numeric key. The catch below reports that
                    // exception and rethrows it.
                    DataMap.Add(int.Parse(keys[ii]), dics[keys[ii]]);
                }
                string strKeyName = Cols[iCol].Name;

                if (ConfigFiles.MainDataList.HeaderStyles[strKeyName].SetControl != "COMBOBOX")
                {
                    Commons.SSCommon.WriteLog("Error::SystemConfigGrid::" + System.Reflection.MethodInfo.GetCurrentMethod().Name +
                                        "::HeaderStyles[" + strKeyName + "].SetControl=[" + ConfigFiles.MainDataList.HeaderStyles[strKeyName].SetControl + "]");
                }

                // StyleNew on a one-cell range gives only that cell its own style, so the map
                // applies to the cell at iRow, iCol and not to the whole column.
                CellRange myRange = GetCellRange(iRow, iCol);
                myRange.StyleNew.DataType = typeof(System.Int32);
                myRange.StyleNew.DataMap = DataMap;
            }
            catch (Exception ex)
            {
                Commons.SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, ex);
                throw;
            }
        }
        /// <summary>
        /// C1FlexGridの開始位置指定IP用IDictionaryを設定します。
        /// </summary>
        private void SetCellDataMap_IP(Dictionary<string, string> dics, int iRow, int iCol)
        {
            try
            {
                string strKeyName = Cols[iCol].Name;

                if (ConfigFiles.MainDataList.HeaderStyles[strKeyName].SetControl != "COMBOBOX")
                {
                    Commons.SSCommon.WriteLog("Error::SystemConfigGrid::" + System.Reflection.MethodInfo.GetCurrentMethod().Name +
                                        "::HeaderStyles[" + strKeyName + "].SetControl=[" + ConfigFiles.MainDataList.HeaderStyles[strKeyName].SetControl + "]");
                }

                CellRange myRange = GetCellRange(iRow, iCol);
                myRange.StyleNew.DataType = typeof(System.String);
                // The dictionary itself becomes the DataMap, with string keys and a String
                // DataType, so entries are neither sorted nor converted.
                myRange.StyleNew.DataMap = dics;
                myRange.StyleNew.TextAlign = TextAlignEnum.LeftCenter;
            }
            catch (Exception)
            {
                // Unlike the other helpers, this catch calls no MessageError, so the exception
                // passes up unreported.
                throw;
            }
        }
        /// <summary>
        /// C1FlexGridの開始位置指定にcomboboxを設定します。
        /// </summary>
        private void SetCellCmbData(List<string> Array, int intSetRow, int iCol)
        {
            try
            {
                string strKeyName = Cols[iCol].Name;
                if (ConfigFiles.MainDataList.HeaderStyles[strKeyName].SetControl != "COMBOBOX")
                {
                    Commons.SSCommon.WriteLog("Error::SystemConfigGrid::" + System.Reflection.MethodInfo.GetCurrentMethod().Name +
                                        "::HeaderStyles[" + strKeyName + "].SetControl=[" + ConfigFiles.MainDataList.HeaderStyles[strKeyName].SetControl + "]");
                }

                CellRange myRange = GetCellRange(intSetRow, iCol);

                // ComboBoxを使用
                //DropDownStyle = ComboBoxStyle.DropDownList に
                ComboBox cmb = new ComboBox();
                // DropDownList limits entry to the listed items, and the user cannot type free
                // text.
                cmb.DropDownStyle = ComboBoxStyle.DropDownList;
                cmb.Items.AddRange(Array.ToArray());
                // Each call creates a new ComboBox and assigns it as the editor for this one cell
                // only.
                myRange.StyleNew.Editor = cmb;
            }
            catch (Exception ex)
            {
                Commons.SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, ex);
                throw;
            }
        }
        #endregion

        #region GridData
        /// <summary>
        /// グリッドの表示行を制御提供
        /// </summary>
        public bool IsSetGridData(SQLiteConnection SqlConn, string strWriteNode)
        {
            bool blRes = false;
            try
            {
                int iStart = 0;
                int iDispIntervalRows = 0;

                // SetDefaultNode is called before the shared row offset is read.
                Commons.SSCommon.SetDefaultNode();
                iStart = Commons.SSCommon.g_TerminalDispRowsOffset;
                // The window is clipped at the end of the terminal list. With offset 40 and
                // interval 25, a list of 50 rows gives 50 - 40 = 10 rows, while a list of 100 rows
                // gives the full 25.
                if ((iStart + ConfigFiles.MainDataList.SupportData.iTerminal_Disp_interval) >= ConfigFiles.MainDataList.TerminalBaseList.Count)
                {
                    iDispIntervalRows = ConfigFiles.MainDataList.TerminalBaseList.Count - iStart;
                }
                else
                {
                    iDispIntervalRows = ConfigFiles.MainDataList.SupportData.iTerminal_Disp_interval;
                }

                //機種種別をメモリ入りリストにして、同じルールで見えるそれを見る
                Dictionary<int, string> dctDeviceName = new Dictionary<int, string>() { };
                foreach (string key in ConfigFiles.MainDataList.DeviceTypes.Keys)
                {
                    // Each DeviceTypes key must parse as an int. A non-numeric key throws, and so
                    // do two keys that parse to the same number.
                    dctDeviceName.Add(int.Parse(key), Commons.Device.GetCompatibleTypeName(key));
                }
                Cols["BI_DEVICE_TYPE"].DataType = typeof(System.Int32);
                // The column-wide map is assigned before rows are loaded, so device-type codes
                // display as names as soon as the rows appear.
                Cols["BI_DEVICE_TYPE"].DataMap = dctDeviceName;

                blRes = IsSetGridData(SqlConn, iStart, iDispIntervalRows, strWriteNode);

            }
            catch (Exception)
            {
                // Rethrowing means the method never returns the default false after an error.
                // Callers get either the overload's result or the exception.
                throw;
            }
            return blRes;
        }
        #endregion
    }
    #endregion
}
