/*
 * Keeps the grid's column widths, edit permissions, password display and cell editor in line with
 * the shared configuration tables in ConfigFiles.MainDataList. A column resize writes the new
 * width back into that column's header style entry. Before an edit starts, the cell is checked
 * against its row status or its background colour. When drawing, password columns show asterisks.
 * When the editor opens, its length limit comes from the input style table, and it gets a
 * copy/paste menu whose paste re-runs the after-edit handling for every pasted cell.
 */
using System;
using System.Windows.Forms;

namespace SupportTool.Controls
{
    /// <summary>
    /// システム構成設定のグリッド拡張クラス
    /// </summary>
    public partial class SystemConfigGrid : C1.Win.C1FlexGrid.C1FlexGrid
    {
        #region "イベント設定"
        private void SystemConfigGrid_AfterResizeColumn(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            try
            {
                var _key = Cols[e.Col].Name;
                // Only columns that already have a header style entry get their width recorded; a
                // resize of any other column is not kept.
                if (SupportTool.ConfigFiles.MainDataList.HeaderStyles.ContainsKey(_key))
                {
                    SupportTool.ConfigFiles.MainDataList.HeaderStyles[_key].Width = Cols[_key].Width;
                }
            }
            catch (Exception ex)
            {
                // Errors are shown through MessageError with the class and method name and are not
                // passed on, so a failed save never stops the resize.
                SupportTool.Commons.SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        private void SystemConfigGrid_BeforeEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            // GridのEditを可能か判定

            try
            {
                string key = Cols[e.Col].Name;
                switch (key)
                {
                    case "BI_DEVICE_TYPE":
                        // Without a ROW_STATUS column there is nothing to test, so the device type
                        // stays editable.
                        if (Cols.Contains("ROW_STATUS"))
                        {
                            // ROW_STATUSの値が"Add"
                            var rowstatus = Commons.SSCommon.TryParseString(GetData(e.Row, "ROW_STATUS"));
                            // Only a row whose status is exactly "Add" may change its device type;
                            // an empty or missing status blocks the edit as well as any other
                            // value.
                            if (!string.IsNullOrEmpty(rowstatus))
                            {
                                if (!rowstatus.Equals("Add"))
                                {
                                    e.Cancel = true;
                                }
                            }
                            else
                            {
                                e.Cancel = true;
                            }
                        }
                        break;
                    default:
                        var cr = GetCellRange(e.Row, e.Col);
                        // The colour is checked on both the displayed and the cell's own style, so
                        // a cell marked un-editable or title-coloured in either one is blocked.
                        if (cr.StyleDisplay.BackColor == Commons.SSConst.m_ColorUnEditable || cr.StyleDisplay.BackColor == Commons.SSConst.m_TitleGridColor)
                        {
                            e.Cancel = true;
                        }
                        if (cr.StyleNew.BackColor == Commons.SSConst.m_ColorUnEditable || cr.StyleNew.BackColor == Commons.SSConst.m_TitleGridColor)
                        {
                            e.Cancel = true;
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                SupportTool.Commons.SSCommon.MessageError("SystemConfigGrid", System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        private void SystemConfigGrid_OwnerDrawCell(object sender, C1.Win.C1FlexGrid.OwnerDrawCellEventArgs e)
        {
            try
            {
                // Fixed header rows keep their real text; only data rows are masked.
                if (e.Row >= Rows.Fixed)
                {
                    string key = Cols[e.Col].Name;
                    switch (key)
                    {
                        case "BI_ADMIN_PASS":
                        case "BI_USER_PASS":
                        case "BI_ONVIF_PASS":
                        case "BI_RTSP_PASS":
                        case "NE_PRIMARY_SIP_PASS":
                        case "NE_SECONDARY_SIP_PASS":
                        case "NE_TERTIARY_SIP_PASS":
                        case "FU_AUTH_PASSWORD":
                        case "FU_SECURITY_EAP_USER_PASS":
                            // Only the drawn text changes, and the mask keeps the value's length,
                            // so "abc" is drawn as "***".
                            e.Text = new string('*', e.Text.Length);
                            break;
                        default:
                            break;
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        #endregion

        #region "イベント処理"
        private void SystemConfigGrid_SetupEditor(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            // グリッド編集時のtextboxの最大文字長を制御
            try
            {
                string key = Cols[e.Col].Name;
                string _DeviceType = string.Empty;

                // A column without an input style entry keeps the editor's current limit and still
                // gets the menu set up below.
                if (ConfigFiles.MainDataList.InputStyle.ContainsKey(key))
                {
                    ConfigFiles.InputStyleList inputStyle = ConfigFiles.MainDataList.InputStyle[key];
                    // 最大文字長を設定する
                    if (inputStyle.MaxLength > -1)
                    {
                        if (Editor is TextBox)
                        {
                            var txt = (TextBox)(Editor);
                            switch (key)
                            {
                                case "BI_NODE_NO":
                                    txt.MaxLength = inputStyle.MaxLength;
                                    // The style's limit is applied first and then cut to 5
                                    // characters when extend mode is off.
                                    if (!Commons.SSCommon.IsExistExtendMode())
                                    {
                                        txt.MaxLength = 5;
                                    }
                                    break;
                                case "TS_ABSENCE_TRANSFER_DST_NODE_NO_VER3_01":
                                case "TS_DELAY_TRANSFER_DST_NODE_NO_VER3_01":
                                    txt.MaxLength = inputStyle.MaxLength;
                                    // The terminal must be in TerminalBaseList before its release
                                    // type is read; only the "IX" type narrows the limit to 5.
                                    if (ConfigFiles.MainDataList.TerminalBaseList.ContainsKey(Commons.SSCommon.g_TerminalNumber) && Commons.SSCommon.ChkReleaseType(ConfigFiles.MainDataList.TerminalBaseList[Commons.SSCommon.g_TerminalNumber]) == "IX")
                                    {
                                        txt.MaxLength = 5;
                                    }
                                    break;
                                case "FU_RECEIPT_GREETING_SPACE_TEXT":
                                    // The limit leaves room for nine line breaks on top of the
                                    // style's text length; with a two-character newline, a style
                                    // limit of 100 becomes 118.
                                    txt.MaxLength = inputStyle.MaxLength + 9 * Environment.NewLine.Length;
                                    break;
                                case "NE_IPV4_PRIMARY_SIP_ADDR":
                                case "NE_IPV4_SECONDARY_SIP_ADDR":
                                case "NE_IPV4_TERTIARY_SIP_ADDR":
                                    _DeviceType = Commons.SSCommon.TryParseString(GetData(e.Row, "BI_DEVICE_TYPE"));
                                    // A row whose device type is still empty or unknown gets no
                                    // doorphone limit, as for the transfer numbers above.
                                    if (ConfigFiles.MainDataList.DeviceTypes.ContainsKey(_DeviceType) && Commons.Device.IsIXDoorphone(ConfigFiles.MainDataList.DeviceTypes[_DeviceType].KeyName))
                                    {
                                        txt.MaxLength = 15;
                                    }
                                    break;
                                case "NE_IPV6_PRIMARY_SIP_ADDR":
                                case "NE_IPV6_SECONDARY_SIP_ADDR":
                                case "NE_IPV6_TERTIARY_SIP_ADDR":
                                    _DeviceType = Commons.SSCommon.TryParseString(GetData(e.Row, "BI_DEVICE_TYPE"));
                                    if (ConfigFiles.MainDataList.DeviceTypes.ContainsKey(_DeviceType) && Commons.Device.IsIXDoorphone(ConfigFiles.MainDataList.DeviceTypes[_DeviceType].KeyName))
                                    {
                                        // 39 is the length of a full IPv6 address: eight groups of
                                        // four hex digits and seven colons.
                                        txt.MaxLength = 39;
                                    }
                                    break;
                                default:
                                    txt.MaxLength = inputStyle.MaxLength;
                                    break;
                            }
                        }
                    }
                }
                // This runs for every TextBox editor, whether or not a length limit was applied
                // above.
                var editor = Editor as TextBox;
                if (editor != null)
                {
                    // Every column except the greeting text is forced to a single line; the
                    // greeting column keeps the editor's multiline setting so it can hold line
                    // breaks.
                    if (key != "FU_RECEIPT_GREETING_SPACE_TEXT")
                    {
                        editor.Multiline = false;
                    }
                    // A new menu is built each time the editor is set up, with copy first and
                    // paste second; the handlers below rely on that order.
                    ContextMenuStrip _cms = new ContextMenuStrip();
                    _cms.Items.Add(Commons.SSConstLanguage.LanguageData.ContextCopy, Commons.SSCommon.g_ImgCopy);
                    _cms.Items.Add(Commons.SSConstLanguage.LanguageData.ContextPaste, Commons.SSCommon.g_ImgPaste);
                    _cms.Items[0].Click += (dd, ddd) => { CellRangeCopy(); };
                    _cms.Items[1].Click += (dd, ddd) =>
                    {
                        // The open edit is committed before the paste, so the value being typed is
                        // not lost or written over the pasted data afterwards.
                        FinishEditing();
                        CellRangePaste();
                        int StartRow = Row;
                        int StartCol = Col;
                        int EndRow = RowSel;
                        int EndCol = ColSel;
                        // Row and Col are the cursor cell, while RowSel and ColSel may lie above
                        // or to the left; with Row 5 and RowSel 2, the loop then runs over rows 2
                        // to 5.
                        if (StartRow > EndRow)
                        {
                            int _r = StartRow;
                            StartRow = EndRow;
                            EndRow = _r;
                        }
                        if (StartCol > EndCol)
                        {
                            int _c = StartCol;
                            StartCol = EndCol;
                            EndCol = _c;
                        }

                        for (int i = StartRow; i <= EndRow; i++)
                        {
                            for (int j = StartCol; j <= EndCol; j++)
                            {
                                if (Cols[EndCol].Visible)
                                {
                                    // Boolean columns are skipped and do not get the after-edit
                                    // pass.
                                    if (Cols[j].DataType != null && Cols[j].DataType.Equals(typeof(bool)))
                                    {
                                        // Nothing
                                    }
                                    else
                                    {
                                        // Each pasted cell goes through the same after-edit
                                        // handling as a value typed by hand.
                                        SystemConfigGrid_AfterEdit(this, new C1.Win.C1FlexGrid.RowColEventArgs(i,j));
                                    }
                                }
                            }
                        }
                    };
                    Editor.ContextMenuStrip = _cms;
                }
            }
            catch (Exception ex)
            {
                // As with the resize, errors are reported and not passed on, so the editor still
                // opens without its limit or menu.
                SupportTool.Commons.SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);

            }
        }
        #endregion
    }
}
