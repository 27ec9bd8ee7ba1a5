/*
 * Handles the settings grid's editing events. ValidateEdit turns the editor's text into a stored
 * value and passes it to CellEditable, or to CellEditableSound for sound combos. KeyDownEdit and
 * KeyPressEdit share the m_InputKey flag: a Back or Delete key-down sets it, and the next
 * KeyPressEdit clears it and skips all checks. Ctrl+V and Shift+Insert end editing and call
 * CellRangePaste. KeyPressEdit and KeyPress filter typed characters through
 * m_ErrChk.IsPreesKeyFormat for columns listed in MainDataList.InputStyle. ValidateEdit logs and
 * rethrows errors, while the key handlers report them through SSCommon.MessageError.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data.SQLite;

using System.Reflection;

using SupportTool.ConfigFiles;
using SupportTool.Sql;
using SupportTool.Commons;
using SSCommon = SupportTool.Commons.SSCommon;

namespace SupportTool.Controls
{
    public partial class SystemConfigGrid : C1.Win.C1FlexGrid.C1FlexGrid
    {
        #region イベント

        /// <summary>
        /// 入力が完了する前に値のチェック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SystemConfigGrid_ValidateEdit(object sender, C1.Win.C1FlexGrid.ValidateEditEventArgs e)
        {
            // Declared outside the try so the finally block can pass it to CloseDataBese on every
            // exit, including the early returns; it is only opened on the combo path.
            SQLiteConnection ltcSqlconnection = null;

            try
            {
                int intCurrentColumn = e.Col;
                int intCurrentRow = e.Row;
                string strKeyColName = Cols[intCurrentColumn].Name;
                String strValue = string.Empty;
                String strCommonValue = string.Empty;
                bool blnSoundFlg = false;
                // Only columns with an InputStyle entry or one of the six listed names are
                // processed; for any other column this handler does nothing and the edit goes
                // through as is.
                if ((MainDataList.InputStyle.ContainsKey(strKeyColName)) 
                    || ("FU_CONTACT_OUTPUT_1_RE" == strKeyColName) || ("FU_CONTACT_OUTPUT_1_TIME_RE" == strKeyColName)
                    || ("FU_CONTACT_OUTPUT_1_USE_RE" == strKeyColName) || ("FU_CONTACT_OUTPUT_1_NAME_RE" == strKeyColName)
                    || ("FU_CONTACT_OUTPUT_1_TIME_SEL_RE" == strKeyColName) || ("FU_DP_GENERIC_AMP_PAGING_RE" == strKeyColName))
                {
                    //CheckBoxの処理.
                    if ((Cols[intCurrentColumn].DataType != null) && (Cols[intCurrentColumn].DataType.Equals(typeof(Boolean))))
                    {
                        C1.Win.C1FlexGrid.CellRange cr = GetCellRange(intCurrentRow, intCurrentColumn);
                        if (cr.StyleNew.BackColor != SSConst.m_ColorUnEditable)
                        {
                            strValue = "CHECKBOX";
                            CellEditable(intCurrentRow, intCurrentColumn, strValue);
                        }
                        return;
                    }

                    // Columns looked up by strKeyColName resolve to e.Col, since the name came
                    // from that column; this range's Editor and DataMap decide which conversion
                    // runs below.
                    C1.Win.C1FlexGrid.CellRange cellRange = GetCellRange(intCurrentRow, Cols[strKeyColName].Index);
                    //コンボのみの処理.
                    if ((cellRange.StyleNew.Editor != null) && (cellRange.StyleNew.Editor.GetType().Equals(typeof(ComboBox))))
                    {
                        // The node number comes from the grid's BI_NODE_NO cell; an empty or
                        // unknown node skips the sound lookup and falls through to the DataMap or
                        // text conversion.
                        string strNodeNo = SSCommon.TryParseString(GetData(Row, "BI_NODE_NO"));
                        if ((!string.IsNullOrEmpty(strNodeNo))
                            && (MainDataList.TerminalBaseList.ContainsKey(strNodeNo))) //ターミナルベース情報の取得.
                        {
                            strCommonValue = string.Empty;
                            TerminalBaseDataList terminalBaseData = MainDataList.TerminalBaseList[strNodeNo];
                            // The release type and the device type's ItemFlag and KeyName are read
                            // from the node's base data and passed to GetComboValue with the
                            // node's sounds.
                            string strReleaseType = SSCommon.ChkReleaseType(terminalBaseData);
                            //タイプ取得.
                            string strDeviceType = SSCommon.TBDataListRead(terminalBaseData, "BI_DEVICE_TYPE");
                            string strDeviceTypeItemFlag = MainDataList.DeviceTypes[strDeviceType].ItemFlag;
                            string strDeviceTypeKeyName = MainDataList.DeviceTypes[strDeviceType].KeyName;
                            if ((!string.IsNullOrEmpty(strNodeNo))
                                && (MainDataList.TerminalBaseList.ContainsKey(strNodeNo))) //ターミナルベース情報の取得.
                            {
                                TerminalDataList ltcKeyData = new TerminalDataList();
                                // This connection stays open until the finally block, which also
                                // runs on the early return after CellEditableSound.
                                ltcSqlconnection = SQLCommon.ROpenDataBese();
                                //連想配列を破棄し初期化する.
                                SSCommon.SettingDataInit(ref ltcKeyData);
                                //Noで検索.
                                SSCommon.IsDBDataMinimumRead(ltcSqlconnection, strNodeNo, ref ltcKeyData, SSCommon.g_NextSelectName, false);
                                // GetComboValue maps the chosen combo text to a value; through its
                                // ref arguments it also fills strCommonValue and sets blnSoundFlg.
                                strValue = SSCommon.GetComboValue(ltcKeyData.UserSounds, strKeyColName, Editor.Text,
                                                                  strReleaseType, strDeviceTypeItemFlag, strDeviceTypeKeyName,
                                                                  ref strCommonValue, ref blnSoundFlg);

                                // Only when the sound flag is set is CellEditableSound used
                                // instead of CellEditable; otherwise the value found here can
                                // still be replaced by a DataMap match or by the plain editor text
                                // below.
                                if (blnSoundFlg)
                                {
                                    //音データの編集可否設定.
                                    CellEditableSound(ltcKeyData, intCurrentRow, intCurrentColumn, strValue, strCommonValue);
                                    return;
                                }
                            }
                        }
                    }

                    // The column's DataMap wins over the cell style's DataMap; only one of them is
                    // searched. The search is reversed, looking for the key whose display text
                    // equals the editor text: with a map {1:"ON"} and text "ON", strValue becomes
                    // "1". With no match, strValue keeps its earlier value.
                    string strKeyName = string.Empty;
                    //定数部.
                    if (Cols[strKeyColName].DataMap != null)
                    {
                        foreach (Object objKey in Cols[strKeyColName].DataMap.Keys)
                        {
                            // The display values are cast to string, so a non-string entry throws
                            // InvalidCastException, which is logged and rethrown by the catch
                            // block.
                            strKeyName = (string)Cols[strKeyColName].DataMap[objKey];
                            if (Editor.Text.Equals(strKeyName))
                            {
                                strValue = SSCommon.TryParseString(objKey);
                                
                                SSCommon.WriteLog("Debug::SystemConfigGrid::" + MethodBase.GetCurrentMethod().Name
                                                 + "::strKeyName=[" + strKeyColName + "] strValue:strChkValue:objKey=[" + strKeyName + ":" + strValue + ":" + objKey + "] DataMap");

                                break;
                            }
                        }
                    }
                    //Styleの定数部.
                    else if (cellRange.StyleNew.DataMap != null)
                    {
                        foreach (Object objKey in cellRange.StyleNew.DataMap.Keys)
                        {
                            strKeyName = (string)cellRange.StyleNew.DataMap[objKey];
                            if (Editor.Text.Equals(strKeyName))
                            {
                                strValue = SSCommon.TryParseString(objKey);

                                SSCommon.WriteLog("Debug::SystemConfigGrid::" + MethodBase.GetCurrentMethod().Name
                                                 + "::strKeyName=[" + strKeyColName + "] strValue:strChkValue:objKey=[" + strKeyName + ":" + strValue + ":" + objKey + "] StyleNew");

                                break;
                            }
                        }
                    }
                    //テキストボックスの場合.
                    else if (Editor != null)
                    {
                        // With no map at all, the typed text is used unchanged as the value.
                        strValue = Editor.Text;
                    }

                    // Every path except the checkbox and sound cases ends here with the converted
                    // value.
                    CellEditable(intCurrentRow, intCurrentColumn, strValue);
                    return;
                }
            }
            catch (Exception ex)
            {
                SSCommon.WriteLog("Exception::SystemConfigGrid::" + MethodBase.GetCurrentMethod().Name + "::" + ex);
                // Rethrowing keeps the original stack trace and lets the failure reach the grid
                // after it has been logged.
                throw;
            }
            finally
            {
                SQLCommon.CloseDataBese(ref ltcSqlconnection);
            }
        }
        /// <summary>
        /// 編集モード中 キー押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SystemConfigGrid_KeyDownEdit(object sender, C1.Win.C1FlexGrid.KeyEditEventArgs e)
        {
            try
            {
                // Uses the grid's current Col property rather than a column taken from the event
                // arguments.
                int ltcCurrentColumn = Col;
                string strKeyColName = Cols[ltcCurrentColumn].Name;

                if ((e.KeyCode == Keys.Back) || (e.KeyCode == Keys.Delete))
                {
                    // The flag tells KeyPressEdit to skip the key press that follows this
                    // key-down.
                    m_InputKey = true;
                }
                else if ((e.KeyData == (Keys.Control | Keys.V))
                      || (e.KeyData == (Keys.Shift | Keys.Insert)))
                {
                    // Marking the key handled prevents the editor's own paste. FinishEditing runs
                    // first so the pending edit is committed before CellRangePaste acts on the
                    // grid.
                    e.Handled = true;

                    FinishEditing();
                    CellRangePaste();
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// 編集モード中 キー入力
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SystemConfigGrid_KeyPressEdit(object sender, C1.Win.C1FlexGrid.KeyPressEditEventArgs e)
        {
            try
            {
                //BackKeyの場合.
                if (m_InputKey)
                {
                    // The flag is consumed once, so only the single key press after Back or Delete
                    // bypasses the checks.
                    m_InputKey = false;
                    return;
                }
                    int ltcCurrentColumn = Col;
                    string strKeyColName = Cols[ltcCurrentColumn].Name;

                    // Control characters, including backspace and Enter, are let through without
                    // any format check.
                    if (Char.IsControl(e.KeyChar))
                    {
                        return;
                    }

                    if (MainDataList.InputStyle.ContainsKey(strKeyColName))
                    {
                        // Character code 8 is backspace, which is exempt from the format check.
                        if (e.KeyChar != 8)
                        {
                            //InputStyleチェック.
                            if(!m_ErrChk.IsPreesKeyFormat(strKeyColName, e.KeyChar))
                            {
                                // Setting Handled discards a character rejected by
                                // IsPreesKeyFormat for this column.
                                e.Handled = true;
                                return;
                            }

                            //IP確認表示はポートNoが無いので無効化.
                            if ("FU_SMTP_SERVER_NAME" == strKeyColName)
                            {
                                if ("IPv4" == MainDataList.SystemData.Transmission)
                                {
                                    if (':' == e.KeyChar)
                                    {
                                        e.Handled = true;
                                        return;
                                    }
                                }
                                else if (MainDataList.TerminalBaseList.ContainsKey(SSCommon.g_TerminalNumber))
                                {
                                    //ターミナルベース情報の取得.
                                    TerminalBaseDataList terminalBaseData = MainDataList.TerminalBaseList[SSCommon.g_TerminalNumber];
                                    //リリース種類の取得.
                                    string strReleaseType = SSCommon.ChkReleaseType(terminalBaseData);

                                    if ("IX" == strReleaseType)
                                    {
                                        if (':' == e.KeyChar)
                                        {
                                            e.Handled = true;
                                            return;
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // This branch is reached only for code 8 in a column that has an
                            // InputStyle entry.
                            SSCommon.WriteLog("Error::SystemConfigGrid::" + MethodBase.GetCurrentMethod().Name
                                            + "::strKeyName=[" + strKeyColName + "] InputStyle Noting");
                        }
                    }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }


        /// <summary>
        /// 編集モード中 キー入力
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SystemConfigGrid_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Applies the same per-column character check as KeyPressEdit, but without the
                // m_InputKey bypass, the control-character early return or the SMTP colon rule, so
                // control characters other than backspace also go to IsPreesKeyFormat.
                int ltcCurrentColumn = Col;
                string strKeyColName = Cols[ltcCurrentColumn].Name;

                if (!MainDataList.InputStyle.ContainsKey(strKeyColName))
                {
                    return;
                }

                if (e.KeyChar != 8)
                {
                    //InputStyleチェック.
                    if (!m_ErrChk.IsPreesKeyFormat(strKeyColName, e.KeyChar))
                    {
                        e.Handled = true;
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are shown through MessageError and not rethrown, so a failing check does
                // not stop input handling.
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }
        #endregion
    }
}
