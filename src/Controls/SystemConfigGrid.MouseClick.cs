/*
 * Handles left clicks on the terminal information grid. Clicks are dropped if they land outside a
 * cell, on a header row, or on a cell coloured as a title or as uneditable. Otherwise the handler
 * checks the current row's terminal number and device type against MainDataList, opens a read
 * database connection and switches on the clicked column's name. Button columns open a group,
 * terminal, file or greeting dialog, or run a threaded mail-send test, and several cases write the
 * result into a paired data column and set EDIT_ROW and SSCommon.g_EditFlag. SSCommon's shared
 * g_TerminalNumber, g_TcpMsgIdPw and g_MsgForm are set here and reset in the finally block.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using C1.Win.C1FlexGrid;
using SupportTool.Sql;
using SupportTool.Commons;
using SupportTool.ConfigFiles;
using SupportTool.Transmissions;
using System.Threading;
using SupportTool.Dialogs;
using System.Linq;
using System.Reflection;
using SupportTool.Controls;
using System.Data;
using System.Data.SQLite;
using SupportTool;

namespace SupportTool.Controls
{
    public partial class SystemConfigGrid : C1FlexGrid
    {
        /// <summary>端末情報マウスクリック時の動作</summary>
        private void SystemConfigGrid_MouseClick(object sender, MouseEventArgs e)
        {
            // DB
            SQLiteConnection sqlConnection = null;

            // Everything after the connection variable runs inside try, so the finally block
            // always clears g_TcpMsgIdPw, closes the connection and disposes any message form.
            // This holds for each of the early returns below and for any thrown exception.
            try
            {
                // g_TcpMsgIdPw is emptied on entry as well as in finally, so each click starts
                // with a cleared collection.
                SSCommon.g_TcpMsgIdPw.Clear();

                // HitTest maps the mouse position to a grid cell. A Row or Column of -1 means the
                // point lies outside every cell, and the click is ignored after a debug log entry.
                HitTestInfo htInfo = this.HitTest(e.X, e.Y);
                if (htInfo.Column == -1
                    || htInfo.Row == -1)
                {
                    SSCommon.WriteLog("Debug::" + this.GetType().Name + "::" + MethodBase.GetCurrentMethod().Name + "::END   ::htInfo.Column:htInfo.Row=[" + htInfo.Column + ":" + htInfo.Row + "] -1");
                    return;
                }
                // Rows with an index below Rows.Fixed are header rows. With one fixed row, a click
                // on row 0 ends here.
                if (htInfo.Row < this.Rows.Fixed)
                {
                    SSCommon.WriteLog("Debug::" + this.GetType().Name + "::" + MethodBase.GetCurrentMethod().Name + "::END   ::htInfo.Column:htInfo.Row=[" + htInfo.Row + ":" + this.Rows.Fixed + "]");
                    return;
                }
                // Cells painted with the title colour or the uneditable colour are inactive. The
                // colour is checked on the cell's own style (StyleNew) here and on the style
                // actually displayed (StyleDisplay) below, so either source of that colour stops
                // the click.
                if (this.GetCellRange(htInfo.Row, htInfo.Column).StyleNew.BackColor == SSConst.m_TitleGridColor
                || this.GetCellRange(htInfo.Row, htInfo.Column).StyleNew.BackColor == SSConst.m_ColorUnEditable)
                {
                    SSCommon.WriteLog("Debug::" + this.GetType().Name + "::" + MethodBase.GetCurrentMethod().Name + "::END   ::this.Cols[htInfo.Column].Name[" + this.Cols[htInfo.Column].Name + "] StyleNew m_TitleGridColor");
                    return;
                }
                if (this.GetCellRange(htInfo.Row, htInfo.Column).StyleDisplay.BackColor == SSConst.m_TitleGridColor
                || this.GetCellRange(htInfo.Row, htInfo.Column).StyleDisplay.BackColor == SSConst.m_ColorUnEditable)
                {
                    SSCommon.WriteLog("Debug::" + this.GetType().Name + "::" + MethodBase.GetCurrentMethod().Name + "::END   ::this.Cols[htInfo.Column].Name[" + this.Cols[htInfo.Column].Name + "] StyleDisplay m_TitleGridColor");
                    return;
                }

                // The terminal number and device type are read from the grid's current row
                // (this.Row), converted through TryParseString and then checked against
                // MainDataList below.
                string strTerminalNo = SSCommon.TryParseString(GetData(this.Row, "BI_NODE_NO"));
                string strDeviceType = SSCommon.TryParseString(GetData(this.Row, "BI_DEVICE_TYPE"));
                // Filled only by the mail-send test, where it receives the terminal's
                // BI_ASSOCIATION_KEY value.
                string strConnectProductTypes = string.Empty;    // 接続製品を示す文字列

                //需要対応
                string strDeviceTypeName = string.Empty;
                // Resolves the device type code to its KeyName, for example the "IX-MV" name
                // tested in the transfer cases. It stays empty for an unknown code, but such a
                // click returns at the third guard below anyway.
                if (MainDataList.DeviceTypes.ContainsKey(strDeviceType))
                {
                    strDeviceTypeName = MainDataList.DeviceTypes[strDeviceType].KeyName;
                }

                // Three guards end the click silently, before the database is opened: an empty
                // terminal number, a number missing from TerminalBaseList, or a device type
                // missing from DeviceTypes.
                if (string.IsNullOrEmpty(strTerminalNo))
                {
                    //しない
                    return;
                }

                if (!MainDataList.TerminalBaseList.ContainsKey(strTerminalNo))
                {
                    //しない
                    return;
                }

                if (!MainDataList.DeviceTypes.ContainsKey(strDeviceType))
                {
                    //しない
                    return;
                }

                // DB
                sqlConnection = SQLCommon.ROpenDataBese();

                // strName is the key of the switch below. It is normally the clicked column's
                // name, but for the toilet contact input columns it becomes the shared
                // 31-character prefix, so one case serves every suffixed copy of that column.
                string strName = string.Empty;    // コントロール名
                // Holds the text after the 31-character prefix. It is filled for every column name
                // longer than 31 characters but read only by the four toilet contact input cases.
                string strIpaddr = string.Empty;    // 列名の接尾部
                // Number of characters after the prefix: the column name length minus 31.
                int iPos = 0;      // 接尾部の長さ

                // Published for other code; the mail-send test reads TerminalBaseList with this
                // key, which the guard above has already found in that list.
                SSCommon.g_TerminalNumber = strTerminalNo;

                // The read connection opened just above is handed to GroupSelect and
                // DispTerminalSelect and closed in finally. Only the left button has a case, so a
                // click with any other button only sets g_TerminalNumber and opens and closes the
                // database.
                switch (e.Button)
                {
                    case MouseButtons.Left:
                        // The column name is the default key; the block below replaces it only for
                        // the toilet contact input columns.
                        strName = this.Cols[htInfo.Column].Name;
                        // The name must be strictly longer than the 31-character prefix. A column
                        // named exactly FU_TOILET_CONTACT_INPUT1_SELECT skips this block, keeps
                        // its own name as the key and gets an empty suffix. All four prefixes have
                        // the same length, so each Substring(0, 31) stays in range once this test
                        // passes.
                        if (this.Cols[htInfo.Column].Name.Length > "FU_TOILET_CONTACT_INPUT1_SELECT".Length)
                        {
                            // Prefixes are tested in order from INPUT1 to INPUT4 and the first
                            // match sets the key. A name matching none of them keeps its full
                            // column name as strName.
                            if (this.Cols[htInfo.Column].Name.Substring(0, "FU_TOILET_CONTACT_INPUT1_SELECT".Length) == "FU_TOILET_CONTACT_INPUT1_SELECT")
                            {
                                strName = "FU_TOILET_CONTACT_INPUT1_SELECT";
                            }
                            else if (this.Cols[htInfo.Column].Name.Substring(0, "FU_TOILET_CONTACT_INPUT2_SELECT".Length) == "FU_TOILET_CONTACT_INPUT2_SELECT")
                            {
                                strName = "FU_TOILET_CONTACT_INPUT2_SELECT";
                            }
                            else if (this.Cols[htInfo.Column].Name.Substring(0, "FU_TOILET_CONTACT_INPUT3_SELECT".Length) == "FU_TOILET_CONTACT_INPUT3_SELECT")
                            {
                                strName = "FU_TOILET_CONTACT_INPUT3_SELECT";
                            }
                            else if (this.Cols[htInfo.Column].Name.Substring(0, "FU_TOILET_CONTACT_INPUT4_SELECT".Length) == "FU_TOILET_CONTACT_INPUT4_SELECT")
                            {
                                strName = "FU_TOILET_CONTACT_INPUT4_SELECT";
                            }
                            // 列名の接尾部を抽出
                            iPos = this.Cols[htInfo.Column].Name.Length - "FU_TOILET_CONTACT_INPUT1_SELECT".Length;
                            // Example: for FU_TOILET_CONTACT_INPUT3_SELECT_12 (34 characters),
                            // iPos is 34 - 31 = 3 and strIpaddr is "_12". The INPUT3 case then
                            // targets FU_TOILET_CONTACT_INPUT3_SET_NAME_12.
                            strIpaddr = this.Cols[htInfo.Column].Name.Substring("FU_TOILET_CONTACT_INPUT1_SELECT".Length, iPos);
                        }

                        // A cell carrying an image acts as a reference button. Selecting it makes
                        // the clicked row current, so this.Row, used by every case below, points
                        // at that row; the device type and its name are then read again from it.
                        if (this.GetCellRange(htInfo.Row, htInfo.Column).Image != null)   //参照ボタンクリック時のみ
                        {
                            this.Select(htInfo.Row, htInfo.Column);

                            strDeviceType = SSCommon.TryParseString(GetData(this.Row, "BI_DEVICE_TYPE"));
                            //需要対応
                            if (MainDataList.DeviceTypes.ContainsKey(strDeviceType))
                            {
                                strDeviceTypeName = MainDataList.DeviceTypes[strDeviceType].KeyName;
                            }

                        }

                        //confirm button name
                        string strConfirmButtonName = string.Empty;

                        // Created fresh on each left click, so the column lists built by the
                        // transfer cases never hold names from an earlier click.
                        List<string> lstConnectProductTypes = new List<string>();

                        // Dispatch on the column key. A button case usually reads or writes a
                        // different data column of the same row; a key with no case does nothing
                        // further.
                        switch (strName)
                        {
                            // 接点入力1 - 送信先ｸﾞﾙｰﾌﾟﾎﾞﾀﾝ
                            case "PA_CONTACT_INPUT1_DST_GNO_BTN":
                                //コントロールの背景色が編集可色以外は動作しない
                                if (this.GetCellRange(this.Row, this.Cols["PA_CONTACT_INPUT1_DST_GNO"].Index).StyleNew.BackColor == SSConst.m_ColorUnEditable)
                                {
                                    return;
                                }

                                // The editability test above looks at the target data column
                                // PA_CONTACT_INPUT1_DST_GNO, not at the button cell. GroupSelect
                                // receives the open connection and is disposed by using once the
                                // dialog closes. Any open help window is closed before the modal
                                // dialog appears.
                                using (GroupSelect NewFrm = new GroupSelect(sqlConnection))
                                {
                                    if (SSCommon.frmHelp != null)
                                    {
                                        SSCommon.frmHelp.Close();
                                    }

                                    //ｸﾞﾙｰﾌﾟ番号をｸﾞﾙｰﾌﾟ選択画面に渡す（代入）
                                    strConfirmButtonName = SSCommon.TryParseString(GetData(this.Row, "PA_CONTACT_INPUT1_DST_GNO"));
                                    // The current group number preselects the dialog. It is also
                                    // kept in strConfirmButtonName, which here holds the previous
                                    // value for the change test below.
                                    NewFrm.SelectGroup = strConfirmButtonName;

                                    DialogResult Ret = NewFrm.ShowDialog();
                                    // The row is written only when the dialog returns OK with a
                                    // different group. CellEditable runs first with the new value,
                                    // then SetData stores it, EDIT_ROW marks the row and
                                    // g_EditFlag is raised. Cancelling or choosing the same group
                                    // leaves the row untouched.
                                    if (Ret == DialogResult.OK
                                    &&  strConfirmButtonName != NewFrm.SelectGroup)
                                    {
                                        CellEditable(this.Row, this.Cols["PA_CONTACT_INPUT1_DST_GNO"].Index, NewFrm.SelectGroup);
                                        SetData(this.Row, "PA_CONTACT_INPUT1_DST_GNO", NewFrm.SelectGroup);
                                        SetData(this.Row, "EDIT_ROW", true);
                                        SSCommon.g_EditFlag = true;
                                    }
                                }
                                break;
                            // 接点入力2 - 送信先ｸﾞﾙｰﾌﾟﾎﾞﾀﾝ
                            case "PA_CONTACT_INPUT2_DST_GNO_BTN":
                                //コントロールの背景色が編集可色以外は動作しない
                                if (this.GetCellRange(this.Row, this.Cols["PA_CONTACT_INPUT2_DST_GNO"].Index).StyleNew.BackColor == SSConst.m_ColorUnEditable)
                                {
                                    return;
                                }
                                // Same flow as contact input 1, for PA_CONTACT_INPUT2_DST_GNO.
                                // Editability is checked on the data column, the help window is
                                // closed, the current value is preselected, and the row is written
                                // only on OK with a changed group.
                                using (GroupSelect NewFrm = new GroupSelect(sqlConnection))
                                {
                                    if (SSCommon.frmHelp != null)
                                    {
                                        SSCommon.frmHelp.Close();
                                    }

                                    //ｸﾞﾙｰﾌﾟ番号をｸﾞﾙｰﾌﾟ選択画面に渡す（代入）
                                    strConfirmButtonName = SSCommon.TryParseString(GetData(this.Row, "PA_CONTACT_INPUT2_DST_GNO"));
                                    NewFrm.SelectGroup = strConfirmButtonName;
                                    DialogResult Ret = NewFrm.ShowDialog();
                                    if (Ret == DialogResult.OK
                                        && strConfirmButtonName != NewFrm.SelectGroup)
                                    {
                                        CellEditable(this.Row, this.Cols["PA_CONTACT_INPUT2_DST_GNO"].Index, NewFrm.SelectGroup);
                                        SetData(this.Row, "PA_CONTACT_INPUT2_DST_GNO", NewFrm.SelectGroup);
                                        SetData(this.Row, "EDIT_ROW", true);
                                        SSCommon.g_EditFlag = true;
                                    }
                                }
                                break;

                            // 接点入力3 - 送信先ｸﾞﾙｰﾌﾟﾎﾞﾀﾝ
                            case "PA_CONTACT_INPUT3_DST_GNO_BTN":
                                //コントロールの背景色が編集可色以外は動作しない
                                if (this.GetCellRange(this.Row, this.Cols["PA_CONTACT_INPUT3_DST_GNO"].Index).StyleNew.BackColor
                                    == SSConst.m_ColorUnEditable)
                                {
                                    return;
                                }

                                // Contact input 3 repeats that flow with the
                                // PA_CONTACT_INPUT3_DST_GNO column for the colour check, the
                                // preselection and the write.
                                using (GroupSelect NewFrm = new GroupSelect(sqlConnection))
                                {
                                    if (SSCommon.frmHelp != null)
                                    {
                                        SSCommon.frmHelp.Close();
                                    }
                                    //ｸﾞﾙｰﾌﾟ番号をｸﾞﾙｰﾌﾟ選択画面に渡す（代入）
                                    strConfirmButtonName = SSCommon.TryParseString(GetData(this.Row, "PA_CONTACT_INPUT3_DST_GNO"));
                                    NewFrm.SelectGroup = strConfirmButtonName;

                                    DialogResult Ret = NewFrm.ShowDialog();
                                    if (Ret == DialogResult.OK
                                    &&  strConfirmButtonName != NewFrm.SelectGroup)
                                    {
                                        CellEditable(this.Row, this.Cols["PA_CONTACT_INPUT3_DST_GNO"].Index, NewFrm.SelectGroup);
                                        SetData(this.Row, "PA_CONTACT_INPUT3_DST_GNO", NewFrm.SelectGroup);
                                        SetData(this.Row, "EDIT_ROW", true);
                                        SSCommon.g_EditFlag = true;
                                    }
                                }
                                break;

                            // 接点入力4 - 送信先ｸﾞﾙｰﾌﾟﾎﾞﾀﾝ
                            case "PA_CONTACT_INPUT4_DST_GNO_BTN":
                                //コントロールの背景色が編集可色以外は動作しない
                                if (this.GetCellRange(this.Row, this.Cols["PA_CONTACT_INPUT4_DST_GNO"].Index).StyleNew.BackColor
                                    == SSConst.m_ColorUnEditable)
                                {
                                    return;
                                }

                                // Contact input 4 repeats it once more for
                                // PA_CONTACT_INPUT4_DST_GNO; cancelling or keeping the same group
                                // changes nothing.
                                using (GroupSelect NewFrm = new GroupSelect(sqlConnection))
                                {
                                    if (SSCommon.frmHelp != null)
                                    {
                                        SSCommon.frmHelp.Close();
                                    }

                                    //ｸﾞﾙｰﾌﾟ番号をｸﾞﾙｰﾌﾟ選択画面に渡す（代入）
                                    strConfirmButtonName = SSCommon.TryParseString(GetData(this.Row, "PA_CONTACT_INPUT4_DST_GNO"));
                                    NewFrm.SelectGroup = strConfirmButtonName;

                                    DialogResult Ret = NewFrm.ShowDialog();
                                    if (Ret == DialogResult.OK
                                        && strConfirmButtonName != NewFrm.SelectGroup)
                                    {
                                        CellEditable(this.Row, this.Cols["PA_CONTACT_INPUT4_DST_GNO"].Index, NewFrm.SelectGroup);
                                        SetData(this.Row, "PA_CONTACT_INPUT4_DST_GNO", NewFrm.SelectGroup);
                                        SetData(this.Row, "EDIT_ROW", true);
                                        SSCommon.g_EditFlag = true;
                                    }
                                }
                                break;

                            // 不在時転送先端末ﾎﾞﾀﾝ
                            case "TS_ABSENCE_TRANSFER_DST_NODE_NO_BTN":
                                //「IX不在時転送先端末」
                                if (Device.IsNewIXInterphone(strDeviceTypeName))
                                {
                                    // For new IX devices the destination may be stored in any of
                                    // ten columns, _VER3_01 to _VER3_10. The whole list goes to
                                    // the list overload of DispTerminalSelect together with the
                                    // allowed terminal kinds, combined as flags.
                                    lstConnectProductTypes.Add("TS_ABSENCE_TRANSFER_DST_NODE_NO_VER3_01");
                                    lstConnectProductTypes.Add("TS_ABSENCE_TRANSFER_DST_NODE_NO_VER3_02");
                                    lstConnectProductTypes.Add("TS_ABSENCE_TRANSFER_DST_NODE_NO_VER3_03");
                                    lstConnectProductTypes.Add("TS_ABSENCE_TRANSFER_DST_NODE_NO_VER3_04");
                                    lstConnectProductTypes.Add("TS_ABSENCE_TRANSFER_DST_NODE_NO_VER3_05");
                                    lstConnectProductTypes.Add("TS_ABSENCE_TRANSFER_DST_NODE_NO_VER3_06");
                                    lstConnectProductTypes.Add("TS_ABSENCE_TRANSFER_DST_NODE_NO_VER3_07");
                                    lstConnectProductTypes.Add("TS_ABSENCE_TRANSFER_DST_NODE_NO_VER3_08");
                                    lstConnectProductTypes.Add("TS_ABSENCE_TRANSFER_DST_NODE_NO_VER3_09");
                                    lstConnectProductTypes.Add("TS_ABSENCE_TRANSFER_DST_NODE_NO_VER3_10");
                                    // This flag set adds MA05, MA07, MA08, MA09 and IP_S_SERIES to
                                    // the kinds allowed for IX-MV below.
                                    DispTerminalSelect(sqlConnection, lstConnectProductTypes
                                        , TerminalSelectMode.SBT | TerminalSelectMode.MIXTERM | TerminalSelectMode.MIXPC |
                                        TerminalSelectMode.W_MA03 | TerminalSelectMode.GND_STATION | TerminalSelectMode.LT | TerminalSelectMode.LP |
                                        TerminalSelectMode.SP | TerminalSelectMode.EXTENSION | TerminalSelectMode.MGW | TerminalSelectMode.MA05 |
                                        TerminalSelectMode.MA07 | TerminalSelectMode.MA08 | TerminalSelectMode.MA09 | TerminalSelectMode.IP_S_SERIES |
                                        TerminalSelectMode.GENERAL);
                                }
                                //⑩⑪ 6.2.22追加 「IX不在時転送先端末ﾎﾞﾀﾝ」
                                if ("IX-MV" == strDeviceTypeName)
                                {
                                    // For the "IX-MV" name only the first column, _VER3_01, goes
                                    // to the single-column overload, and the allowed kinds end at
                                    // MGW and GENERAL. This is a separate if, not an else, so a
                                    // name accepted by both tests opens both dialogs one after the
                                    // other.
                                    DispTerminalSelect(sqlConnection, "TS_ABSENCE_TRANSFER_DST_NODE_NO_VER3_01"
                                        , TerminalSelectMode.SBT | TerminalSelectMode.MIXTERM | TerminalSelectMode.MIXPC |
                                        TerminalSelectMode.W_MA03 | TerminalSelectMode.GND_STATION | TerminalSelectMode.LT | TerminalSelectMode.LP |
                                        TerminalSelectMode.SP | TerminalSelectMode.EXTENSION | TerminalSelectMode.MGW |
                                        TerminalSelectMode.GENERAL);
                                }
                                break;

                            // 不在時再転送ﾎﾞﾀﾝ
                            case "TS_ABSENCE_TRANSFER_RE_TRANSFER_BTN":
                                // Re-transfer is offered only for new IX devices and targets
                                // TS_ABSENCE_TRANSFER_RE_TRANSFER. The allowed kinds are W_MA05,
                                // MA07, MA08, MA09, IP_S_SERIES and GENERAL; any other device type
                                // leaves the click without action.
                                if (Device.IsNewIXInterphone(strDeviceTypeName))
                                {
                                    DispTerminalSelect(sqlConnection, "TS_ABSENCE_TRANSFER_RE_TRANSFER"
                                        , TerminalSelectMode.W_MA05 | TerminalSelectMode.MA07 | TerminalSelectMode.MA08 |
                                        TerminalSelectMode.MA09 | TerminalSelectMode.IP_S_SERIES | TerminalSelectMode.GENERAL);
                                }
                                break;

                            // 遅延転送先端末ﾎﾞﾀﾝ
                            case "TS_DELAY_TRANSFER_DST_NODE_NO_BTN":
                                //「遅延転送先端末」
                                if (Device.IsNewIXInterphone(strDeviceTypeName))
                                {
                                    // Same ten-column pattern as the absence transfer, for the
                                    // delay transfer columns _VER3_01 to _VER3_10, with the same
                                    // wide set of terminal kinds.
                                    lstConnectProductTypes.Add("TS_DELAY_TRANSFER_DST_NODE_NO_VER3_01");
                                    lstConnectProductTypes.Add("TS_DELAY_TRANSFER_DST_NODE_NO_VER3_02");
                                    lstConnectProductTypes.Add("TS_DELAY_TRANSFER_DST_NODE_NO_VER3_03");
                                    lstConnectProductTypes.Add("TS_DELAY_TRANSFER_DST_NODE_NO_VER3_04");
                                    lstConnectProductTypes.Add("TS_DELAY_TRANSFER_DST_NODE_NO_VER3_05");
                                    lstConnectProductTypes.Add("TS_DELAY_TRANSFER_DST_NODE_NO_VER3_06");
                                    lstConnectProductTypes.Add("TS_DELAY_TRANSFER_DST_NODE_NO_VER3_07");
                                    lstConnectProductTypes.Add("TS_DELAY_TRANSFER_DST_NODE_NO_VER3_08");
                                    lstConnectProductTypes.Add("TS_DELAY_TRANSFER_DST_NODE_NO_VER3_09");
                                    lstConnectProductTypes.Add("TS_DELAY_TRANSFER_DST_NODE_NO_VER3_10");
                                    DispTerminalSelect(sqlConnection, lstConnectProductTypes
                                       , TerminalSelectMode.SBT | TerminalSelectMode.MIXTERM | TerminalSelectMode.MIXPC |
                                       TerminalSelectMode.W_MA03 | TerminalSelectMode.GND_STATION | TerminalSelectMode.LT | TerminalSelectMode.LP |
                                       TerminalSelectMode.SP | TerminalSelectMode.EXTENSION | TerminalSelectMode.MGW | TerminalSelectMode.MA05 |
                                       TerminalSelectMode.MA07 | TerminalSelectMode.MA08 | TerminalSelectMode.MA09 | TerminalSelectMode.IP_S_SERIES |
                                       TerminalSelectMode.GENERAL);
                                }
                                //⑩⑪ 6.2.22追加
                                if ("IX-MV" == strDeviceTypeName)
                                {
                                    // IX-MV again gets only the _VER3_01 column and the narrower
                                    // flag set. As in the absence case, both ifs are evaluated
                                    // independently.
                                    DispTerminalSelect(sqlConnection, "TS_DELAY_TRANSFER_DST_NODE_NO_VER3_01"
                                 , TerminalSelectMode.SBT | TerminalSelectMode.MIXTERM | TerminalSelectMode.MIXPC |
                                 TerminalSelectMode.W_MA03 | TerminalSelectMode.GND_STATION | TerminalSelectMode.LT | TerminalSelectMode.LP |
                                 TerminalSelectMode.SP | TerminalSelectMode.EXTENSION | TerminalSelectMode.MGW |
                                 TerminalSelectMode.GENERAL);
                                }
                                break;

                            // 遅延時再転送ﾎﾞﾀﾝ
                            case "TS_DELAY_TRANSFER_RE_TRANSFER_BTN":
                                if (Device.IsNewIXInterphone(strDeviceTypeName))
                                {
                                    // Delay re-transfer mirrors the absence re-transfer: new IX
                                    // devices only, the same flag set, and the column
                                    // TS_DELAY_TRANSFER_RE_TRANSFER.
                                    DispTerminalSelect(sqlConnection, "TS_DELAY_TRANSFER_RE_TRANSFER"
                                        , TerminalSelectMode.W_MA05 | TerminalSelectMode.MA07 | TerminalSelectMode.MA08 |
                                        TerminalSelectMode.MA09 | TerminalSelectMode.IP_S_SERIES | TerminalSelectMode.GENERAL);
                                }
                                break;

                            // 送信元IPｱﾄﾞﾚｽ - 昇順⇔降順ｿｰﾄ
                            case "NE_IPV4_SRC_ADDR_1":
                            case "NE_IPV4_SRC_ADDR_2":
                            case "NE_IPV4_SRC_ADDR_3":
                            case "NE_IPV4_SRC_ADDR_4":
                                if (htInfo.Row < this.Rows.Fixed)
                                {
                                    //今回の表示項目のIPｱﾄﾞﾚｽの添え字
                                    int iFirstNum = this.Cols["NE_IPV4_SRC_ADDR_1"].Index;
                                    int iLastNum = this.Cols["NE_IPV4_SRC_ADDR_4"].Index;

                                    switch (m_SortFlag)
                                    {
                                        // 昇順の場合 → 降順へ変更して再表示
                                        case SortFlags.Ascending:
                                            this.Sort(SortFlags.Descending, iFirstNum, iLastNum);
                                            m_SortFlag = SortFlags.Descending;
                                            break;

                                        // 降順の場合 → 昇順へ変更して再表示
                                        case SortFlags.Descending:
                                            this.Sort(SortFlags.Ascending, iFirstNum, iLastNum);
                                            m_SortFlag = SortFlags.Ascending;
                                            break;
                                    }
                                }
                                break;
                            // ﾄｲﾚ通知#1 - 選択ﾎﾞﾀﾝ
                            case "FU_TOILET_NOTICE_1_SELECT":
                                // Toilet notice buttons 1 to 3 each open terminal selection
                                // limited to SPMIC terminals and target their matching _NAME
                                // column.
                                DispTerminalSelect(sqlConnection, "FU_TOILET_NOTICE_1_NAME", TerminalSelectMode.SPMIC);
                                break;

                            // ﾄｲﾚ通知#2 - 選択ﾎﾞﾀﾝ
                            case "FU_TOILET_NOTICE_2_SELECT":
                                DispTerminalSelect(sqlConnection, "FU_TOILET_NOTICE_2_NAME", TerminalSelectMode.SPMIC);
                                break;

                            // ﾄｲﾚ通知#3 - 選択ﾎﾞﾀﾝ
                            case "FU_TOILET_NOTICE_3_SELECT":
                                DispTerminalSelect(sqlConnection, "FU_TOILET_NOTICE_3_NAME", TerminalSelectMode.SPMIC);
                                break;

                            // ﾄｲﾚ接点入力#1 - 選択ﾎﾞﾀﾝ
                            case "FU_TOILET_CONTACT_INPUT1_SELECT":
                                // The suffix cut off earlier is appended here, so each suffixed
                                // copy of the INPUT1 column writes to its own SET_NAME column. For
                                // example, _12 gives FU_TOILET_CONTACT_INPUT1_SET_NAME_12, and a
                                // column without a suffix uses the bare name.
                                DispTerminalSelect(sqlConnection, "FU_TOILET_CONTACT_INPUT1_SET_NAME" + strIpaddr, TerminalSelectMode.SPMIC);
                                break;

                            // ﾄｲﾚ接点入力#2 - 選択ﾎﾞﾀﾝ
                            case "FU_TOILET_CONTACT_INPUT2_SELECT":
                                // INPUT2 to INPUT4 follow the same suffix rule with their own
                                // SET_NAME prefixes and SPMIC-only selection.
                                DispTerminalSelect(sqlConnection, "FU_TOILET_CONTACT_INPUT2_SET_NAME" + strIpaddr, TerminalSelectMode.SPMIC);
                                break;

                            // ﾄｲﾚ接点入力#3 - 選択ﾎﾞﾀﾝ
                            case "FU_TOILET_CONTACT_INPUT3_SELECT":
                                DispTerminalSelect(sqlConnection, "FU_TOILET_CONTACT_INPUT3_SET_NAME" + strIpaddr, TerminalSelectMode.SPMIC);
                                break;

                            // ﾄｲﾚ接点入力#4 - 選択ﾎﾞﾀﾝ
                            case "FU_TOILET_CONTACT_INPUT4_SELECT":
                                DispTerminalSelect(sqlConnection, "FU_TOILET_CONTACT_INPUT4_SET_NAME" + strIpaddr, TerminalSelectMode.SPMIC);
                                break;

                            // メール送信テスト
                            case "FU_EMAIL_SEND_TEST":
                                // The mail test checks the displayed colour of the button cell
                                // itself and returns without testing if it shows the uneditable
                                // colour.
                                C1.Win.C1FlexGrid.CellRange Range = this.GetCellRange(htInfo.Row, htInfo.Column);

                                //背景が編集不可色
                                if (Range.StyleDisplay.BackColor == SSConst.m_ColorUnEditable)
                                {
                                    return;
                                }

                                // The terminal's BI_ASSOCIATION_KEY is read through
                                // g_TerminalNumber. An empty value means no association is set, so
                                // the user is warned and no test starts.
                                strConnectProductTypes = SSCommon.TBDataListRead(
                                        MainDataList.TerminalBaseList[SSCommon.g_TerminalNumber], "BI_ASSOCIATION_KEY");

                                //関連付け情報が設定されていない場合
                                if (string.IsNullOrEmpty(strConnectProductTypes))
                                {
                                    SSCommon.MessageWarning(MessageCommon.MsgWarTermNotAssociation);
                                    return;
                                }

                                //送信テスト実行ﾒｯｾｰｼﾞ画面表示
                                SSCommon.g_MsgForm = SSCommon.CreateShowDialog(null, MessageCommon.MsgTrans, MessageCommon.MsgTransMailSendTest);
                                // The progress message form is created first, then MailSendThread
                                // runs on a worker thread while ShowDialog blocks this handler.
                                // blnMailSendThreadResults and strMailSendThreadMsg are read only
                                // after that modal form closes, and finally disposes the form.
                                SSCommon.g_MsgFormThread = new Thread(MailSendThread);
                                SSCommon.g_MsgFormThread.Start();
                                SSCommon.g_MsgForm.ShowDialog();

                                //成功した場合は「正常ﾃﾞｰﾀ転送終了、ﾒｯｾｰｼﾞ出力」
                                if (blnMailSendThreadResults)
                                {
                                    // メール送信結果コードが250の時、
                                    // 正常ﾃﾞｰﾀ転送終了、ﾒｯｾｰｼﾞ出力
                                    if (strMailSendThreadMsg.Equals("250"))
                                    {
                                        // Success with result code "250" is the only combination
                                        // that shows the completion message; [strReplace1] becomes
                                        // the localized mail-test label.
                                        SSCommon.MessageComplete(MessageCommon.MsgComTransResultOk.Replace("[strReplace1]", SSConstLanguage.LanguageData.FuLblMailSendTest));
                                    }
                                    else
                                    {
                                        // Success with any other code is still reported as an
                                        // error, with the received code in place of [strReplace2].
                                        SSCommon.MessageError(MessageCommon.MsgComTransResultNg.Replace("[strReplace1]", SSConstLanguage.LanguageData.FuLblMailSendTest).Replace("[strReplace2]", strMailSendThreadMsg));
                                    }
                                }
                                else
                                {
                                    //結果ﾒｯｾｰｼﾞが空でない場合は以下のﾒｯｾｰｼﾞを表示する
                                    if (!string.IsNullOrEmpty(strMailSendThreadMsg))
                                    {
                                        // On failure, code "000" has its own error text; any other
                                        // non-empty code uses the generic result error with that
                                        // code inserted.
                                        if (strMailSendThreadMsg.Equals("000"))
                                        {
                                            SSCommon.MessageError(MessageCommon.MsgErrTransResultZeroMailSendTest);
                                        }
                                        else
                                        {
                                            SSCommon.MessageError(MessageCommon.MsgComTransResultNg.Replace("[strReplace1]", SSConstLanguage.LanguageData.FuLblMailSendTest).Replace("[strReplace2]", strMailSendThreadMsg));
                                        }
                                    }
                                    else
                                    {
                                        // A failure with no code at all shows the same generic
                                        // error, with the [strReplace2] placeholder removed.
                                        SSCommon.MessageError(MessageCommon.MsgComTransResultNg.Replace("[strReplace1]", SSConstLanguage.LanguageData.FuLblMailSendTest).Replace("[strReplace2]", strMailSendThreadMsg));
                                    }
                                }
                                break;

                            // 親機機能・ｼｽﾃﾑの設定 - "新着ﾄｲﾚﾓﾆﾀ 接続端末"
                            case "FU_TOILET_CONNECTED_TERM_SEL":
                                // The new toilet monitor connection column and its three
                                // display-set columns below each take one terminal chosen with the
                                // W_MA mode.
                                DispTerminalSelect(sqlConnection, "FU_TOILET_CONNECTED_TERM"
                                    , TerminalSelectMode.W_MA);
                                break;
                            // 親機機能・ｼｽﾃﾑの設定 ー "新着ﾄｲﾚモニタ①情報表示  接続端末"
                            case "FU_TOILET_DISPLAY_SET1_TERM_SEL_01":
                                DispTerminalSelect(sqlConnection, "FU_TOILET_DISPLAY_SET1_TERM_01"
                                    , TerminalSelectMode.W_MA);
                                break;

                            // 親機機能・ｼｽﾃﾑの設定 ー "新着ﾄｲﾚモニタ②情報表示  接続端末"
                            case "FU_TOILET_DISPLAY_SET1_TERM_SEL_02":
                                DispTerminalSelect(sqlConnection, "FU_TOILET_DISPLAY_SET1_TERM_02"
                                    , TerminalSelectMode.W_MA);
                                break;

                            // 親機機能・ｼｽﾃﾑの設定 ー "新着ﾄｲﾚモニタ③情報表示  接続端末"
                            case "FU_TOILET_DISPLAY_SET1_TERM_SEL_03":
                                DispTerminalSelect(sqlConnection, "FU_TOILET_DISPLAY_SET1_TERM_03"
                                    , TerminalSelectMode.W_MA);
                                break;

                            // SSLの設定 - CA証明書ｲﾝﾎﾟｰﾄ
                            case "FU_HTTPS_CA_CERTIFICATE_BTN":
                                //2016/11/14 証明書ﾌｧｲﾙのﾊﾟｽ名ﾁｪｯｸ追加
                                string strTitle = SSConstLanguage.LanguageData.TitleHttpsCaCertificateFileSelect;
                                // The certificate dialog uses the DlgFilterAllSelectDialog filter
                                // text and starts in BefSecurityDirectory. strFName receives the
                                // chosen path through ref.
                                string strOpenFilter = SSConstLanguage.LanguageData.DlgFilterAllSelectDialog;
                                string strFName = string.Empty;
                                bool blnFLimit = false;

                                string strInitialDir = MainDataList.SupportData.BefSecurityDirectory;
                                DialogResult rRetValue = SSCommon.DispOpenFileDialog(strTitle, strOpenFilter, strInitialDir, ref strFName, blnFLimit, null);

                                // Only a confirmed selection whose path passes CheckFileNameSize
                                // is processed. The folder is saved and the support tool settings
                                // file is written before the name check, so a name rejected below
                                // still updates the remembered folder.
                                if (rRetValue == DialogResult.OK
                                && NetworkCommon.CheckFileNameSize(strFName, true, false))
                                {
                                    //ﾊﾟｽを保存
                                    MainDataList.SupportData.BefSecurityDirectory = System.IO.Path.GetDirectoryName(strFName);

                                    //ｻﾎﾟｰﾄﾂｰﾙ記録ﾌｧｲﾙ出力
                                    SSCommon.WriteSupportSoftSettingFile();

                                    //ﾌｧｲﾙ名ﾁｪｯｸ  ーー  半角記号（＆、（、）、,、;、`、|）を含む場合はｴﾗｰ表示
                                    if (System.Text.RegularExpressions.Regex.IsMatch(System.IO.Path.GetFileNameWithoutExtension(strFName), "[&(),;`|]"))
                                    {
                                        // The base name, without extension, is rejected if it
                                        // contains any of & ( ) , ; ` |. For example, ca(1).pem
                                        // fails on the parenthesis: a warning names the column
                                        // through Code3 of its header caption and the grid stays
                                        // unchanged.
                                        SSCommon.MessageWarning(MessageCommon.MsgComWarInputErr.Replace("[ReplaceString]", MainDataList.HeaderCaptions["FU_HTTPS_CA_CERTIFICATE_BTN"].Code3));
                                        return;
                                    }
                                    //2016/11/14 証明書ﾌｧｲﾙのﾊﾟｽ名ﾁｪｯｸ追加

                                    CellEditable(this.Row, this.Cols["FU_HTTPS_CA_CERTIFICATE_NAME"].Index, System.IO.Path.GetFileName(strFName));
                                    // The NAME column gets only the file name, such as ca.pem,
                                    // while the FILE column below keeps the full path. EDIT_ROW
                                    // and g_EditFlag are set after both are stored.
                                    SetData(this.Row, "FU_HTTPS_CA_CERTIFICATE_NAME", System.IO.Path.GetFileName(strFName));

                                    //ﾌｧｲﾙ名を含むﾊﾟｽ名
                                    CellEditable(this.Row, this.Cols["FU_HTTPS_CA_CERTIFICATE_FILE"].Index, strFName);
                                    SetData(this.Row, "FU_HTTPS_CA_CERTIFICATE_FILE", strFName);

                                    SetData(this.Row, "EDIT_ROW", true);
                                    SSCommon.g_EditFlag = true;
                                }
                                break;

                            // SSLの設定 - ｻｰﾊﾞ証明書ｲﾝﾎﾟｰﾄ
                            case "FU_HTTPS_SERVER_CERTIFICATE_BTN":
                                //2016/11/14 証明書ﾌｧｲﾙのﾊﾟｽ名ﾁｪｯｸ追加
                                string strTitleServerCert = SSConstLanguage.LanguageData.TitleHttpsServerCertificateFileSelect;
                                string strOpenFilterServerCert = SSConstLanguage.LanguageData.DlgFilterAllSelectDialog;
                                string strFNameServerCert = string.Empty;
                                bool blnFLimitServerCert = false;

                                string strInitialDirServerCert = MainDataList.SupportData.BefSecurityDirectory;
                                // The server certificate button repeats the CA certificate flow:
                                // same starting folder, folder save and settings write, and
                                // forbidden characters. It writes the
                                // FU_HTTPS_SERVER_CERTIFICATE_NAME and _FILE columns instead.
                                DialogResult rRetValueServerCert = SSCommon.DispOpenFileDialog(strTitleServerCert, strOpenFilterServerCert, strInitialDirServerCert, ref strFNameServerCert, blnFLimitServerCert, null);

                                if (rRetValueServerCert == DialogResult.OK
                                && NetworkCommon.CheckFileNameSize(strFNameServerCert, true, false))
                                {
                                    //ﾊﾟｽを保存
                                    MainDataList.SupportData.BefSecurityDirectory = System.IO.Path.GetDirectoryName(strFNameServerCert);

                                    //ｻﾎﾟｰﾄﾂｰﾙ記録ﾌｧｲﾙ出力
                                    SSCommon.WriteSupportSoftSettingFile();

                                    //ﾌｧｲﾙ名ﾁｪｯｸ  ーー  半角記号（＆、（、）、,、;、`、|）を含む場合はｴﾗｰ表示
                                    if (System.Text.RegularExpressions.Regex.IsMatch(System.IO.Path.GetFileNameWithoutExtension(strFNameServerCert), "[&(),;`|]"))
                                    {
                                        // This warning names the server certificate column through
                                        // Code3 of its own header caption.
                                        SSCommon.MessageWarning(MessageCommon.MsgComWarInputErr.Replace("[ReplaceString]", MainDataList.HeaderCaptions["FU_HTTPS_SERVER_CERTIFICATE_BTN"].Code3));
                                        return;
                                    }
                                    //2016/11/14 証明書ﾌｧｲﾙのﾊﾟｽ名ﾁｪｯｸ追加
                                    CellEditable(this.Row, this.Cols["FU_HTTPS_SERVER_CERTIFICATE_NAME"].Index, System.IO.Path.GetFileName(strFNameServerCert));
                                    SetData(this.Row, "FU_HTTPS_SERVER_CERTIFICATE_NAME", System.IO.Path.GetFileName(strFNameServerCert));


                                    CellEditable(this.Row, this.Cols["FU_HTTPS_SERVER_CERTIFICATE_FILE"].Index, strFNameServerCert);
                                    SetData(this.Row, "FU_HTTPS_SERVER_CERTIFICATE_FILE", strFNameServerCert);

                                    SetData(this.Row, "EDIT_ROW", true);
                                    SSCommon.g_EditFlag = true;
                                }
                                break;
                            // The greeting text editor opens only when the button cell is not
                            // shown in the uneditable colour; the current
                            // FU_RECEIPT_GREETING_SPACE_TEXT value seeds the dialog.
                            case "FU_RECEIPT_GREETING_SPACE_TEXT_BTN":
                                ///コントロールの背景色が編集可色以外は動作しない
                                if (GetCellRange(htInfo.Row, htInfo.Column).StyleDisplay.BackColor
                                    != SSConst.m_ColorUnEditable
                                    )
                                {
                                    string greetingText = SSCommon.TryParseString(GetData(Row, "FU_RECEIPT_GREETING_SPACE_TEXT"));
                                    using (var dialog = new GreetingSpaceSettingDialog(greetingText))
                                    {
                                        ///ﾍﾙﾌﾟ画面が表示されていたら閉じる
                                        if (SSCommon.frmHelp != null) SSCommon.frmHelp.Close();
                                        if (dialog.ShowDialog() == DialogResult.OK)
                                        {
                                            // The previous text and the dialog's GreetingText both
                                            // go to the four-argument CellEditable overload, which
                                            // takes the column by name. This case itself calls no
                                            // SetData and sets no edit flag.
                                            CellEditable(Row,
                                               "FU_RECEIPT_GREETING_SPACE_TEXT",
                                               greetingText,
                                               dialog.GreetingText
                                            );
                                        }
                                    }
                                }
                                break;
                            case "FU_RECEIPT_IMAGE1_BTN":
                                // Image buttons pick a PNG file. DispOpenFileDialog gets the PNG
                                // filter, BefPictureDirectory as the start folder, and true with
                                // ".png" as its extension arguments, while the certificate buttons
                                // pass false and null. CheckFileNameSize gets true as its last
                                // argument here.
                                if (GetCellRange(htInfo.Row, htInfo.Column).StyleDisplay.BackColor != SSConst.m_ColorUnEditable) ///编辑可能色
                                {
                                    using (var dialog = new OpenFileDialog())
                                    {
                                        string dialogTitle = SSConstLanguage.LanguageData.DlgTitlePictureSelect;
                                        string fileFilter = SSConstLanguage.LanguageData.DlgFilterPngSelectDialog;
                                        string fileName = string.Empty;
                                        string fileDirectory = MainDataList.SupportData.BefPictureDirectory;
                                        bool blExt = true;
                                        string extstr = ".png";

                                        ///保处理前，先备份处理前数值
                                        string strPathBgn = SSCommon.TryParseString(GetData(Row, "FU_RECEIPT_IMAGE1"));

                                        //ファイル選択ダイアログを開く
                                        if (SSCommon.DispOpenFileDialog(dialogTitle, fileFilter, fileDirectory, ref fileName, blExt, extstr) == DialogResult.OK
                                        &&  NetworkCommon.CheckFileNameSize(fileName, true, true))
                                        {
                                            //ﾌｧｲﾙ作成先としてﾊﾟｽを保存
                                            MainDataList.SupportData.BefPictureDirectory = System.IO.Path.GetDirectoryName(fileName);
                                            //ｻﾎﾟｰﾄﾂｰﾙ記録ﾌｧｲﾙ出力
                                            SSCommon.WriteSupportSoftSettingFile();

                                            //20191022 拡張子を除くファイル名を取得
                                            string strFNameNoEx = System.IO.Path.GetFileNameWithoutExtension(fileName);

                                            ///ファイル名が入力可能な文字のみの場合
                                            if (m_ErrChk.IsInputItem("FU_RECEIPT_IMAGE1",
                                                strFNameNoEx, false))
                                            {
                                                // m_ErrChk.IsInputItem checks the base name, without
                                                // extension, against the rules for
                                                // FU_RECEIPT_IMAGE1. If it passes, the full path is
                                                // stored as the new value; if not, a warning names
                                                // the column through Code5 and nothing is written,
                                                // though the picture folder is already saved.
                                                CellEditable(this.Row, "FU_RECEIPT_IMAGE1", strPathBgn, fileName);
                                            }
                                            else
                                            {
                                                SSCommon.MessageWarning(MessageCommon.MsgComWarInputErr.Replace("[ReplaceString]", MainDataList.HeaderCaptions["FU_RECEIPT_IMAGE1"].Code5));
                                                return;
                                            }
                                        }
                                    }
                                }
                                break;
                            case "FU_RECEIPT_IMAGE2_BTN":
                                // FU_RECEIPT_IMAGE2 follows the image 1 flow step by step, using
                                // its own column for the old value, the validation and the warning
                                // caption.
                                if (GetCellRange(htInfo.Row, htInfo.Column).StyleDisplay.BackColor != SSConst.m_ColorUnEditable) ///编辑可能色
                                {
                                    using (var dialog = new OpenFileDialog())
                                    {
                                        string dialogTitle = SSConstLanguage.LanguageData.DlgTitlePictureSelect;
                                        string fileFilter = SSConstLanguage.LanguageData.DlgFilterPngSelectDialog;
                                        string fileName = string.Empty;
                                        string fileDirectory = MainDataList.SupportData.BefPictureDirectory;
                                        bool blExt = true;
                                        string extstr = ".png";

                                        ///保处理前，先备份处理前数值
                                        string strPathBgn = SSCommon.TryParseString(GetData(Row, "FU_RECEIPT_IMAGE2"));

                                        //ファイル選択ダイアログを開く
                                        if (SSCommon.DispOpenFileDialog(dialogTitle, fileFilter, fileDirectory, ref fileName, blExt, extstr) == DialogResult.OK
                                        && NetworkCommon.CheckFileNameSize(fileName, true, true))
                                        {
                                            //ﾌｧｲﾙ作成先としてﾊﾟｽを保存
                                            MainDataList.SupportData.BefPictureDirectory = System.IO.Path.GetDirectoryName(fileName);
                                            //ｻﾎﾟｰﾄﾂｰﾙ記録ﾌｧｲﾙ出力
                                            SSCommon.WriteSupportSoftSettingFile();

                                            //20191022 拡張子を除くファイル名を取得
                                            string strFNameNoEx = System.IO.Path.GetFileNameWithoutExtension(fileName);

                                            ///ファイル名が入力可能な文字のみの場合
                                            if (m_ErrChk.IsInputItem("FU_RECEIPT_IMAGE2",
                                                strFNameNoEx, false))
                                            {
                                                CellEditable(this.Row, "FU_RECEIPT_IMAGE2", strPathBgn, fileName);
                                            }
                                            else
                                            {
                                                SSCommon.MessageWarning(MessageCommon.MsgComWarInputErr.Replace("[ReplaceString]", MainDataList.HeaderCaptions["FU_RECEIPT_IMAGE2"].Code5));
                                                return;
                                            }
                                        }
                                    }
                                }
                                break;
                            case "FU_RECEIPT_IMAGE_SPACE_BTN":
                                // The space image button repeats the same steps for
                                // FU_RECEIPT_IMAGE_SPACE, including saving the folder before the
                                // name is validated.
                                if (GetCellRange(htInfo.Row, htInfo.Column).StyleDisplay.BackColor != SSConst.m_ColorUnEditable) ///编辑可能色
                                {
                                    using (var dialog = new OpenFileDialog())
                                    {
                                        string dialogTitle = SSConstLanguage.LanguageData.DlgTitlePictureSelect;
                                        string fileFilter = SSConstLanguage.LanguageData.DlgFilterPngSelectDialog;
                                        string fileName = string.Empty;
                                        string fileDirectory = MainDataList.SupportData.BefPictureDirectory;
                                        bool blExt = true;
                                        string extstr = ".png";

                                        ///保处理前，先备份处理前数值
                                        string strPathBgn = SSCommon.TryParseString(GetData(Row, "FU_RECEIPT_IMAGE_SPACE"));

                                        //ファイル選択ダイアログを開く
                                        if (SSCommon.DispOpenFileDialog(dialogTitle, fileFilter, fileDirectory, ref fileName, blExt, extstr) == DialogResult.OK
                                        && NetworkCommon.CheckFileNameSize(fileName, true, true))
                                        {
                                            //ﾌｧｲﾙ作成先としてﾊﾟｽを保存
                                            MainDataList.SupportData.BefPictureDirectory = System.IO.Path.GetDirectoryName(fileName);
                                            //ｻﾎﾟｰﾄﾂｰﾙ記録ﾌｧｲﾙ出力
                                            SSCommon.WriteSupportSoftSettingFile();

                                            //20191022 拡張子を除くファイル名を取得
                                            string strFNameNoEx = System.IO.Path.GetFileNameWithoutExtension(fileName);

                                            ///ファイル名が入力可能な文字のみの場合
                                            if (m_ErrChk.IsInputItem("FU_RECEIPT_IMAGE_SPACE",
                                                strFNameNoEx, false))
                                            {
                                                CellEditable(this.Row, "FU_RECEIPT_IMAGE_SPACE", strPathBgn, fileName);
                                            }
                                            else
                                            {
                                                SSCommon.MessageWarning(MessageCommon.MsgComWarInputErr.Replace("[ReplaceString]", MainDataList.HeaderCaptions["FU_RECEIPT_IMAGE_SPACE"].Code5));
                                                return;
                                            }
                                        }
                                    }
                                }
                                break;
                            case "FU_RECEIPT_GENERAL_GUIDE_GROUP_BTN":
                                // The general guide group button is gated on the button cell's
                                // displayed colour, not on the data column as the contact input
                                // group buttons are.
                                if (GetCellRange(htInfo.Row, htInfo.Column).StyleDisplay.BackColor
                                    != SSConst.m_ColorUnEditable
                                    )
                                {
                                    using (GroupSelect NewFrm = new GroupSelect(sqlConnection))
                                    {
                                        ///ﾍﾙﾌﾟ画面が表示されていたら閉じる
                                        if (SSCommon.frmHelp != null) SSCommon.frmHelp.Close();

                                        //ｸﾞﾙｰﾌﾟ番号をｸﾞﾙｰﾌﾟ選択画面に渡す（代入）
                                        strConfirmButtonName = SSCommon.TryParseString(GetData(this.Row, "FU_RECEIPT_GENERAL_GUIDE_GROUP"));
                                        NewFrm.SelectGroup = strConfirmButtonName;
                                        DialogResult Ret = NewFrm.ShowDialog();    //ｸﾞﾙｰﾌﾟ選択画面を表示する
                                        // The four-argument CellEditable runs on every OK, even
                                        // when the same group was chosen. SetData, EDIT_ROW and
                                        // g_EditFlag follow only when the group actually changed.
                                        if (Ret == DialogResult.OK)
                                        {
                                            ///一覧表を更新する
                                            CellEditable(this.Row, "FU_RECEIPT_GENERAL_GUIDE_GROUP", strConfirmButtonName, NewFrm.SelectGroup);

                                            if (strConfirmButtonName != NewFrm.SelectGroup)
                                            {
                                                SetData(this.Row, "FU_RECEIPT_GENERAL_GUIDE_GROUP", NewFrm.SelectGroup);
                                                SetData(this.Row, "EDIT_ROW", true);
                                                SSCommon.g_EditFlag = true;
                                            }
                                        }
                                    }
                                }
                                break;
                        }
                        // Ends the left-button case; the outer switch has no case for any other
                        // button.
                        break;
                }
            }
            catch (Exception ex)
            {
                // Any exception raised in the handler is reported through MessageError with this
                // class and method name, so it does not leave the click event.
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
            finally
            {
                // Cleanup runs on every exit. g_TcpMsgIdPw is emptied, and CloseDataBese receives
                // the connection by ref, still null when the click ended before it was opened.
                SSCommon.g_TcpMsgIdPw.Clear();

                // DB
                SQLCommon.CloseDataBese(ref sqlConnection);
                // In this handler only the mail-send test creates g_MsgForm, so the form is
                // disposed and the field reset to null only when that test created one.
                if (SSCommon.g_MsgForm != null)
                {
                    SSCommon.g_MsgForm.Dispose();
                    SSCommon.g_MsgForm = null;
                }

            }
        }
    }
}
