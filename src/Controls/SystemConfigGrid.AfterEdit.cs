/*
 * Reacts to a finished cell edit in the configuration grid by recoloring, clearing or refilling
 * the cells that depend on the edited column, all in the same row. Back color serves as each
 * dependent cell's state: m_ColorUnEditable marks a locked cell, m_ColorEditable a cell whose grid
 * text equals the value stored for the row's BI_NODE_NO in the SQLite database, and m_ColorEditing
 * a cell whose text differs from it. Many branches open a read connection through SQLCommon, read
 * stored items with SSCommon.DBDataRead, compare them with the grid text and close the connection.
 * Most dependent columns are found by name, but a few are found by position, so column order
 * matters there. Exceptions are caught and reported through SSCommon.MessageError.
 */
using C1.Win.C1FlexGrid;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

using SupportTool.Commons;
using SupportTool.ConfigFiles;
using SupportTool.Sql;

namespace SupportTool.Controls
{
    public partial class SystemConfigGrid : C1FlexGrid
    {
        /// <summary>
        /// カラムの設定等を行う
        /// </summary>
        private void SystemConfigGrid_AfterEdit(object sender, RowColEventArgs e)
        {
            // The whole body sits in one try block. If any step fails, such as a failed column or
            // dictionary lookup or an empty item list, the rest of that branch is skipped and the
            // catch at the end reports the error.
            try
            {
                // row and col come from the event arguments and identify the cell whose edit has
                // just ended. Every GetCellRange and SetData call below works on this same row.
                int col, row;
                row = e.Row;
                col = e.Col;
                var itemName = string.Empty;
                var val = string.Empty;
                _ = string.Empty;
                CellRange range, range2;
                var ret = new string[] { };
                int nSetIdx = 0;
                var combItems = new Dictionary<string, string>();
                var vConnection = default(System.Data.SQLite.SQLiteConnection);
                var nodeNo = string.Empty;
                var kind = string.Empty;
                System.Windows.Forms.ComboBox ctrl = default(System.Windows.Forms.ComboBox);
                var Location = string.Empty;
                // count is reused. In BI_DEVICE_TYPE it holds the number of items in the location
                // editor, and in FU_SCREEN_MODE it holds a column index.
                int count = 0;

                // The column's Name alone selects the switch branch below. A column whose name
                // matches no case receives only the bool handling that comes first.
                itemName = Cols[col].Name;
                // val is the new cell value as text. Branches compare it with literals such as
                // "1", "-1", "6" or "10", or use it as a dictionary key, so the value must arrive
                // in exactly that textual form to match.
                val = SSCommon.TryParseString(GetData(row, col));
                // DBData holds a value read from the database and gridData the matching text in
                // the grid. Branches compare them with ordinal string equality: equal gives
                // m_ColorEditable, different gives m_ColorEditing.
                string DBData = string.Empty;
                string gridData = string.Empty;
                _ = string.Empty;
                // data is filled only in the two supervision-interval branches. There it receives
                // the split parts of a single stored setting, and the parts are picked by position
                // with SSCommon.GetArrayItem.
                List<string> data = null;

                // ブール型のカラム値を反転させる
                if (Cols[col].DataType != null && Cols[col].DataType.Equals(typeof(bool)))
                {
                    // This check runs before the switch. A bool column whose name also has a case
                    // below is therefore handled by both steps.
                    range = GetCellRange(row, col);
                    // The lock on a checkbox is recognised only by its back color. When the edited
                    // bool cell is marked m_ColorUnEditable, its value is negated, which returns a
                    // toggled checkbox to the state it had before the edit.
                    if (range.StyleNew.BackColor == SSConst.m_ColorUnEditable)
                    {
                        var falg = SSCommon.TryParseBoolean(GetData(row, col));
                        SetData(row, col, !falg);
                    }
                }

                // There is no default case. An edit to any other column changes nothing beyond the
                // bool step above.
                switch (itemName)
                {
                    case "NE_IP_VERSION":
                        // nSetIdx is the column of NE_ADDRESS_SET_METHOD. Its choice list and
                        // value depend on the IP version in this row.
                        nSetIdx = Cols["NE_ADDRESS_SET_METHOD"].Index;
                        range = GetCellRange(row, Cols["NE_IP_VERSION"].Index);
                        // The value "1" selects the IPv4 set-method choices. Any other value,
                        // including an empty cell, selects the IPv6 choices.
                        if (val.Equals("1"))
                        {
                            // Each key and its text are copied into combItems. Because the keys
                            // are read from the collection's own Keys, Add meets no duplicate.
                            ret = SupportTool.ConfigFiles.ComboBoxItems.IPSetMethodV4.Keys.ToArray();
                            for (int i = 0; i < ret.Length; i++)
                            {
                                combItems.Add(ret[i], SupportTool.ConfigFiles.ComboBoxItems.IPSetMethodV4[ret[i]]);
                            }
                        }
                        else
                        {
                            ret = SupportTool.ConfigFiles.ComboBoxItems.IPSetMethodV6.Keys.ToArray();
                            for (int i = 0; i < ret.Length; i++)
                            {
                                combItems.Add(ret[i], SupportTool.ConfigFiles.ComboBoxItems.IPSetMethodV6[ret[i]]);
                            }
                        }
                        // SetCellDataMap_IP installs the new choice list on the set-method cell of
                        // this row. SetData then resets that cell to the first key of combItems,
                        // so it holds a value from the newly installed list rather than whatever
                        // it held before. First throws on an empty collection, which would end in
                        // the catch.
                        SetCellDataMap_IP(combItems, row, nSetIdx);
                        SetData(row, nSetIdx, combItems.First().Key);

                        break;

                    case "BI_DEVICE_TYPE":
                        // range is the location cell and range2 the pronunciation-name cell of the
                        // edited row. This branch adjusts their lock state, their contents and the
                        // location choice list to suit the chosen device kind.
                        range = GetCellRange(row, Cols["BI_LOCATION"].Index);
                        range2 = GetCellRange(row, Cols["BI_DEVICE_PRONUNCIATION_NAME"].Index);

                        // The location cell must already carry a ComboBox editor, and
                        // SSCommon.g_NodeKey must equal "BI_NODE_NO". If either condition fails,
                        // this edit changes nothing further.
                        ctrl = range.StyleNew.Editor as System.Windows.Forms.ComboBox;
                        if (ctrl == null || SSCommon.g_NodeKey != "BI_NODE_NO")
                        {
                            break;
                        }

                        // kind stays an empty string when val is not a key of DeviceTypes. An
                        // unknown device type is then handled with that empty kind in the tests
                        // below.
                        if (MainDataList.DeviceTypes.ContainsKey(val))
                        {
                            kind = MainDataList.DeviceTypes[val].KeyName;
                        }

                        // "IXW-MA" locks both cells. For any other kind, a locked location cell is
                        // unlocked, and the pronunciation name is unlocked only for the language
                        // codes "1", "7" and "6" in SupportData.Language.
                        if ("IXW-MA" == kind)
                        {
                            range.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                            range2.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                        }
                        else
                        {
                            // StyleDisplay is tested here, and only a locked cell is changed. A
                            // cell already marked m_ColorEditing keeps that mark, so a pending
                            // difference from the stored data stays visible.
                            if (SSConst.m_ColorUnEditable == range.StyleDisplay.BackColor)
                            {
                                range.StyleNew.BackColor = SSConst.m_ColorEditable;
                            }
                            if (MainDataList.SupportData.Language.Equals("1") || MainDataList.SupportData.Language.Equals("7") || MainDataList.SupportData.Language.Equals("6"))
                            {
                                if (SSConst.m_ColorUnEditable == range2.StyleDisplay.BackColor)
                                {
                                    range2.StyleNew.BackColor = SSConst.m_ColorEditable;
                                }
                            }
                        }

                        // count is the item count of the editor currently attached, including its
                        // blank first entry. The full list has Locations.Count + 1 items, so count
                        // tells a full list from a shortened one.
                        count = ctrl.Items.Count;
                        // IX terminals are checked before "IXW-MA" and leave the branch at the
                        // break below, so none of the steps after this if block apply to them.
                        if (Device.IsIxTerminal(kind))
                        {
                            // For an IX terminal, the list is limited to a blank entry plus the
                            // first 50 locations, 51 items in all. It is rebuilt only when the
                            // current editor holds more than 51 items, for example 101 items for
                            // 100 locations. A list of 51 or fewer is kept as it is.
                            if (count > 51)
                            {
                                // The current location text is read before the editor is replaced,
                                // so it can be checked against the shortened list afterwards.
                                Location = SSCommon.TryParseString(GetData(row, "BI_LOCATION"));
                                // DropDownList style limits the editor to the listed items, with
                                // the empty string as the first choice for "no location".
                                var tempCtrl = new System.Windows.Forms.ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
                                tempCtrl.Items.Add(string.Empty);
                                // The loop reads Locations[0] to Locations[49], so
                                // MainDataList.Locations needs at least 50 entries here. With
                                // fewer, the indexer throws and the catch reports it.
                                for (int i = 0; i < 50; i++)
                                {
                                    tempCtrl.Items.Add(MainDataList.Locations[i]);
                                }
                                range.StyleNew.Editor = tempCtrl;
                                // A location that is not among the 51 choices is replaced with an
                                // empty string, so the cell never shows a value the new list
                                // cannot offer.
                                if ((tempCtrl.Items.Contains(Location)) == false)
                                {
                                    SetData(row, "BI_LOCATION", string.Empty);
                                }
                            }
                            break;
                        }

                        // For "IXW-MA", the two cells locked above are also emptied. The location
                        // editor is left exactly as it was.
                        if ("IXW-MA" == kind)
                        {
                            SetData(row, "BI_LOCATION", string.Empty);
                            SetData(row, "BI_DEVICE_PRONUNCIATION_NAME", string.Empty);
                            break;
                        }

                        // Any remaining kind gets the full list back whenever the editor does not
                        // hold exactly Locations.Count + 1 items. With 100 locations, a shortened
                        // 51-item list fails the test (51 != 101) and is rebuilt. A full 101-item
                        // list is reused. Unlike the terminal path, the current location is not
                        // cleared, because every location is offered again.
                        if (count != MainDataList.Locations.Count + 1)
                        {
                            var tempCtrl = new System.Windows.Forms.ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
                            tempCtrl.Items.Add(string.Empty);
                            tempCtrl.Items.AddRange(MainDataList.Locations.ToArray());
                            range.StyleNew.Editor = tempCtrl;
                        }
                        break;

                    case "NE_SIP_HEALTCH_CHECK_TIMER":
                        // NE_SIP_HEALTCH_CHECK_TIMER is a selection, and its _TEXT column holds
                        // the free value. Selection "-1" locks the text cell. Any other selection
                        // colors the text cell by comparing it with the stored timer.
                        range = GetCellRange(row, Cols["NE_SIP_HEALTCH_CHECK_TIMER_TEXT"].Index);
                        if (val.Equals("-1"))
                        {
                            range.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                        }
                        else
                        {
                            // Stored values are keyed by the row's BI_NODE_NO text and an item
                            // name. The connection is opened for this single read and closed right
                            // after it, before any grid comparison.
                            nodeNo = SSCommon.TryParseString(GetData(row, "BI_NODE_NO"));
                            vConnection = SQLCommon.ROpenDataBese();
                            // The read uses the selection's own item name (itemName), while the
                            // comparison uses the text column. A single stored value thus backs
                            // both columns.
                            DBData = SSCommon.DBDataRead(vConnection, nodeNo, itemName);
                            SQLCommon.CloseDataBese(ref vConnection);
                            // A stored "-1" is treated as empty text so that it matches a blank
                            // text cell. For example, stored "-1" with an empty grid text gives
                            // m_ColorEditable, and stored "30" with grid text "45" gives
                            // m_ColorEditing.
                            if (DBData == "-1")
                            {
                                DBData = string.Empty;
                            }
                            gridData = SSCommon.TryParseString(GetData(Row, "NE_SIP_HEALTCH_CHECK_TIMER_TEXT"));
                            if (DBData == gridData)
                            {
                                range.StyleNew.BackColor = SSConst.m_ColorEditable;
                            }
                            else
                            {
                                range.StyleNew.BackColor = SSConst.m_ColorEditing;
                            }
                        }
                        break;

                    case "NE_VIDEO_1_ENCODER":
                        // range is the encoder cell itself. An empty (null) value ends the branch
                        // before any connection is opened, leaving all dependent colors as they
                        // were.
                        range = GetCellRange(row, Cols["NE_VIDEO_1_ENCODER"].Index);
                        if (range.Data == null)
                        {
                            break;
                        }
                        // One connection serves every read of this branch and is closed once after
                        // the if/else.
                        nodeNo = SSCommon.TryParseString(GetData(row, "BI_NODE_NO"));
                        vConnection = SQLCommon.ROpenDataBese();

                        // タイプがH.264の場合品質を編集可
                        if (SSCommon.TryParseString(range.Data) == "1")
                        {
                            // Each H.264 setting is colored by its own comparison. A single
                            // changed setting therefore shows m_ColorEditing without affecting the
                            // other two.
                            DBData = SSCommon.DBDataRead(vConnection, nodeNo, "NE_VIDEO_1_H264_QUALTIY");
                            gridData = SSCommon.TryParseString(GetData(Row, "NE_VIDEO_1_H264_QUALTIY"));
                            if (DBData == gridData)
                            {
                                range2 = GetCellRange(row, Cols["NE_VIDEO_1_H264_QUALTIY"].Index);
                                range2.StyleNew.BackColor = SSConst.m_ColorEditable;
                            }
                            else
                            {
                                range2 = GetCellRange(row, Cols["NE_VIDEO_1_H264_QUALTIY"].Index);
                                range2.StyleNew.BackColor = SSConst.m_ColorEditing;
                            }

                            DBData = SSCommon.DBDataRead(vConnection, nodeNo, "NE_VIDEO_1_I_PICTURE_INTERVAL");
                            gridData = SSCommon.TryParseString(GetData(Row, "NE_VIDEO_1_I_PICTURE_INTERVAL"));
                            if (DBData == gridData)
                            {
                                range2 = GetCellRange(row, Cols["NE_VIDEO_1_I_PICTURE_INTERVAL"].Index);
                                range2.StyleNew.BackColor = SSConst.m_ColorEditable;
                            }
                            else
                            {
                                range2 = GetCellRange(row, Cols["NE_VIDEO_1_I_PICTURE_INTERVAL"].Index);
                                range2.StyleNew.BackColor = SSConst.m_ColorEditing;
                            }

                            DBData = SSCommon.DBDataRead(vConnection, nodeNo, "NE_VIDEO_1_BITRATE");
                            gridData = SSCommon.TryParseString(GetData(Row, "NE_VIDEO_1_BITRATE"));
                            if (DBData == gridData)
                            {
                                range2 = GetCellRange(row, Cols["NE_VIDEO_1_BITRATE"].Index);
                                range2.StyleNew.BackColor = SSConst.m_ColorEditable;
                            }
                            else
                            {
                                range2 = GetCellRange(row, Cols["NE_VIDEO_1_BITRATE"].Index);
                                range2.StyleNew.BackColor = SSConst.m_ColorEditing;
                            }
                            // In the H.264 case, JPEG quality is locked without any database read,
                            // so its previous editing mark is discarded.
                            range2 = GetCellRange(row, Cols["NE_VIDEO_1_JPEG_QUALTIY"].Index);
                            range2.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                        }
                        // JPEGの場合はH.264を編集不可
                        else
                        {
                            // Any encoder value other than "1" takes this path, not only one
                            // specific JPEG code. The three H.264 settings are locked, and only
                            // JPEG quality is compared with the stored data.
                            range2 = GetCellRange(row, Cols["NE_VIDEO_1_H264_QUALTIY"].Index);
                            range2.StyleNew.BackColor = SSConst.m_ColorUnEditable;

                            range2 = GetCellRange(row, Cols["NE_VIDEO_1_I_PICTURE_INTERVAL"].Index);
                            range2.StyleNew.BackColor = SSConst.m_ColorUnEditable;

                            range2 = GetCellRange(row, Cols["NE_VIDEO_1_BITRATE"].Index);
                            range2.StyleNew.BackColor = SSConst.m_ColorUnEditable;

                            DBData = SSCommon.DBDataRead(vConnection, nodeNo, "NE_VIDEO_1_JPEG_QUALTIY");
                            gridData = SSCommon.TryParseString(GetData(Row, "NE_VIDEO_1_JPEG_QUALTIY"));
                            if (DBData == gridData)
                            {
                                range2 = GetCellRange(row, Cols["NE_VIDEO_1_JPEG_QUALTIY"].Index);
                                range2.StyleNew.BackColor = SSConst.m_ColorEditable;
                            }
                            else
                            {
                                range2 = GetCellRange(row, Cols["NE_VIDEO_1_JPEG_QUALTIY"].Index);
                                range2.StyleNew.BackColor = SSConst.m_ColorEditing;
                            }
                        }
                        // The connection is closed here after one read on the JPEG path or three
                        // on the H.264 path.
                        SQLCommon.CloseDataBese(ref vConnection);
                        break;

                    case "NE_VIDEO_2_ENCODER":
                        // The second video channel follows the same rules on the NE_VIDEO_2_
                        // columns. Each item name appears three times per setting, in the Cols
                        // lookup, the DBDataRead call and the GetData call, so a renamed column
                        // must be changed in all three places.
                        range = GetCellRange(row, Cols["NE_VIDEO_2_ENCODER"].Index);
                        if (range.Data == null)
                        {
                            break;
                        }
                        nodeNo = SSCommon.TryParseString(GetData(row, "BI_NODE_NO"));
                        vConnection = SQLCommon.ROpenDataBese();

                        // タイプがH.264の場合品質を編集可
                        if (SSCommon.TryParseString(range.Data) == "1")
                        {
                            // For encoder "1", the H.264 quality, I-picture interval and bitrate
                            // of channel 2 are each compared with their stored values.
                            DBData = SSCommon.DBDataRead(vConnection, nodeNo, "NE_VIDEO_2_H264_QUALTIY");
                            gridData = SSCommon.TryParseString(GetData(Row, "NE_VIDEO_2_H264_QUALTIY"));
                            if (DBData == gridData)
                            {
                                range2 = GetCellRange(row, Cols["NE_VIDEO_2_H264_QUALTIY"].Index);
                                range2.StyleNew.BackColor = SSConst.m_ColorEditable;
                            }
                            else
                            {
                                range2 = GetCellRange(row, Cols["NE_VIDEO_2_H264_QUALTIY"].Index);
                                range2.StyleNew.BackColor = SSConst.m_ColorEditing;
                            }

                            DBData = SSCommon.DBDataRead(vConnection, nodeNo, "NE_VIDEO_2_I_PICTURE_INTERVAL");
                            gridData = SSCommon.TryParseString(GetData(Row, "NE_VIDEO_2_I_PICTURE_INTERVAL"));
                            if (DBData == gridData)
                            {
                                range2 = GetCellRange(row, Cols["NE_VIDEO_2_I_PICTURE_INTERVAL"].Index);
                                range2.StyleNew.BackColor = SSConst.m_ColorEditable;
                            }
                            else
                            {
                                range2 = GetCellRange(row, Cols["NE_VIDEO_2_I_PICTURE_INTERVAL"].Index);
                                range2.StyleNew.BackColor = SSConst.m_ColorEditing;
                            }

                            DBData = SSCommon.DBDataRead(vConnection, nodeNo, "NE_VIDEO_2_BITRATE");
                            gridData = SSCommon.TryParseString(GetData(Row, "NE_VIDEO_2_BITRATE"));
                            if (DBData == gridData)
                            {
                                range2 = GetCellRange(row, Cols["NE_VIDEO_2_BITRATE"].Index);
                                range2.StyleNew.BackColor = SSConst.m_ColorEditable;
                            }
                            else
                            {
                                range2 = GetCellRange(row, Cols["NE_VIDEO_2_BITRATE"].Index);
                                range2.StyleNew.BackColor = SSConst.m_ColorEditing;
                            }
                            // In the H.264 case, JPEG quality of channel 2 is locked.
                            range2 = GetCellRange(row, Cols["NE_VIDEO_2_JPEG_QUALTIY"].Index);
                            range2.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                        }
                        // JPEGの場合はH.264を編集不可
                        else
                        {
                            // For any value other than "1", the H.264 cells of channel 2 are
                            // locked, and JPEG quality alone is compared below.
                            range2 = GetCellRange(row, Cols["NE_VIDEO_2_H264_QUALTIY"].Index);
                            range2.StyleNew.BackColor = SSConst.m_ColorUnEditable;

                            range2 = GetCellRange(row, Cols["NE_VIDEO_2_I_PICTURE_INTERVAL"].Index);
                            range2.StyleNew.BackColor = SSConst.m_ColorUnEditable;

                            range2 = GetCellRange(row, Cols["NE_VIDEO_2_BITRATE"].Index);
                            range2.StyleNew.BackColor = SSConst.m_ColorUnEditable;

                            DBData = SSCommon.DBDataRead(vConnection, nodeNo, "NE_VIDEO_2_JPEG_QUALTIY");
                            gridData = SSCommon.TryParseString(GetData(Row, "NE_VIDEO_2_JPEG_QUALTIY"));
                            if (DBData == gridData)
                            {
                                range2 = GetCellRange(row, Cols["NE_VIDEO_2_JPEG_QUALTIY"].Index);
                                range2.StyleNew.BackColor = SSConst.m_ColorEditable;
                            }
                            else
                            {
                                range2 = GetCellRange(row, Cols["NE_VIDEO_2_JPEG_QUALTIY"].Index);
                                range2.StyleNew.BackColor = SSConst.m_ColorEditing;
                            }
                        }
                        // Channel 2's shared connection is closed after both paths.
                        SQLCommon.CloseDataBese(ref vConnection);
                        break;

                    case "NE_PICTURE_DELIVERY_ONVIF_ENCODER":
                        // The ONVIF picture-delivery encoder repeats the same encoder rules on the
                        // NE_PICTURE_DELIVERY_ONVIF_ columns, with the same null check before any
                        // connection is opened.
                        range = GetCellRange(row, Cols["NE_PICTURE_DELIVERY_ONVIF_ENCODER"].Index);
                        if (range.Data == null)
                        {
                            break;
                        }
                        nodeNo = SSCommon.TryParseString(GetData(row, "BI_NODE_NO"));
                        vConnection = SQLCommon.ROpenDataBese();

                        // タイプがH.264の場合品質を編集可
                        if (SSCommon.TryParseString(range.Data) == "1")
                        {
                            // For encoder "1", the three ONVIF H.264 settings are compared one by
                            // one over the shared connection.
                            DBData = SSCommon.DBDataRead(vConnection, nodeNo, "NE_PICTURE_DELIVERY_ONVIF_H264_QUALTIY");
                            gridData = SSCommon.TryParseString(GetData(Row, "NE_PICTURE_DELIVERY_ONVIF_H264_QUALTIY"));
                            if (DBData == gridData)
                            {
                                range2 = GetCellRange(row, Cols["NE_PICTURE_DELIVERY_ONVIF_H264_QUALTIY"].Index);
                                range2.StyleNew.BackColor = SSConst.m_ColorEditable;
                            }
                            else
                            {
                                range2 = GetCellRange(row, Cols["NE_PICTURE_DELIVERY_ONVIF_H264_QUALTIY"].Index);
                                range2.StyleNew.BackColor = SSConst.m_ColorEditing;
                            }

                            DBData = SSCommon.DBDataRead(vConnection, nodeNo, "NE_PICTURE_DELIVERY_ONVIF_I_PICTURE_INTERVAL");
                            gridData = SSCommon.TryParseString(GetData(Row, "NE_PICTURE_DELIVERY_ONVIF_I_PICTURE_INTERVAL"));
                            if (DBData == gridData)
                            {
                                range2 = GetCellRange(row, Cols["NE_PICTURE_DELIVERY_ONVIF_I_PICTURE_INTERVAL"].Index);
                                range2.StyleNew.BackColor = SSConst.m_ColorEditable;
                            }
                            else
                            {
                                range2 = GetCellRange(row, Cols["NE_PICTURE_DELIVERY_ONVIF_I_PICTURE_INTERVAL"].Index);
                                range2.StyleNew.BackColor = SSConst.m_ColorEditing;
                            }

                            DBData = SSCommon.DBDataRead(vConnection, nodeNo, "NE_PICTURE_DELIVERY_ONVIF_BITRATE");
                            gridData = SSCommon.TryParseString(GetData(Row, "NE_PICTURE_DELIVERY_ONVIF_BITRATE"));
                            if (DBData == gridData)
                            {
                                range2 = GetCellRange(row, Cols["NE_PICTURE_DELIVERY_ONVIF_BITRATE"].Index);
                                range2.StyleNew.BackColor = SSConst.m_ColorEditable;
                            }
                            else
                            {
                                range2 = GetCellRange(row, Cols["NE_PICTURE_DELIVERY_ONVIF_BITRATE"].Index);
                                range2.StyleNew.BackColor = SSConst.m_ColorEditing;
                            }
                            // In the H.264 case, ONVIF JPEG quality is locked.
                            range2 = GetCellRange(row, Cols["NE_PICTURE_DELIVERY_ONVIF_JPEG_QUALTIY"].Index);
                            range2.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                        }
                        // JPEGの場合はH.264を編集不可
                        else
                        {
                            // Otherwise the ONVIF H.264 settings are locked, and only their JPEG
                            // quality is checked against the database.
                            range2 = GetCellRange(row, Cols["NE_PICTURE_DELIVERY_ONVIF_H264_QUALTIY"].Index);
                            range2.StyleNew.BackColor = SSConst.m_ColorUnEditable;

                            range2 = GetCellRange(row, Cols["NE_PICTURE_DELIVERY_ONVIF_I_PICTURE_INTERVAL"].Index);
                            range2.StyleNew.BackColor = SSConst.m_ColorUnEditable;

                            range2 = GetCellRange(row, Cols["NE_PICTURE_DELIVERY_ONVIF_BITRATE"].Index);
                            range2.StyleNew.BackColor = SSConst.m_ColorUnEditable;

                            DBData = SSCommon.DBDataRead(vConnection, nodeNo, "NE_PICTURE_DELIVERY_ONVIF_JPEG_QUALTIY");
                            gridData = SSCommon.TryParseString(GetData(Row, "NE_PICTURE_DELIVERY_ONVIF_JPEG_QUALTIY"));
                            if (DBData == gridData)
                            {
                                range2 = GetCellRange(row, Cols["NE_PICTURE_DELIVERY_ONVIF_JPEG_QUALTIY"].Index);
                                range2.StyleNew.BackColor = SSConst.m_ColorEditable;
                            }
                            else
                            {
                                range2 = GetCellRange(row, Cols["NE_PICTURE_DELIVERY_ONVIF_JPEG_QUALTIY"].Index);
                                range2.StyleNew.BackColor = SSConst.m_ColorEditing;
                            }
                        }
                        // The ONVIF connection is closed after either path.
                        SQLCommon.CloseDataBese(ref vConnection);
                        break;

                    case "CU_CONTACT_INPUT_1_DECISION_TIME_UNIT":
                        // range is the unit cell that was just edited, and range2 is its
                        // decision-time cell. Nothing changes while the unit cell itself is marked
                        // m_ColorUnEditable. Otherwise, unit "0" locks the decision time, and any
                        // other unit compares it with the stored value.
                        range = GetCellRange(row, Cols[itemName].Index);
                        range2 = GetCellRange(row, Cols["CU_CONTACT_INPUT_1_DECISION_TIME"].Index);
                        if (range.StyleNew.BackColor != SSConst.m_ColorUnEditable)
                        {
                            if (val.Equals("0"))
                            {
                                range2.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                            }
                            else
                            {
                                nodeNo = SSCommon.TryParseString(GetData(row, "BI_NODE_NO"));
                                vConnection = SQLCommon.ROpenDataBese();
                                // The connection is closed straight after the single read, before
                                // the stored value is adjusted and compared.
                                DBData = SSCommon.DBDataRead(vConnection, nodeNo, "CU_CONTACT_INPUT_1_DECISION_TIME");
                                SQLCommon.CloseDataBese(ref vConnection);
                                // Stored values above 2000 are passed through StringCut with a
                                // length three less than their own. For a stored "50000" that
                                // length is 2. A value of exactly 2000, or any non-numeric text,
                                // is compared unchanged.
                                if (SSCommon.TryParseInt32(DBData) > 2000)
                                {
                                    DBData = SSCommon.StringCut(DBData.Length - "000".Length, DBData);
                                }
                                // The grid's decision-time text is compared with the possibly
                                // shortened stored value to choose between m_ColorEditable and
                                // m_ColorEditing.
                                gridData = SSCommon.TryParseString(GetData(Row, "CU_CONTACT_INPUT_1_DECISION_TIME"));
                                if (DBData == gridData)
                                {
                                    range2.StyleNew.BackColor = SSConst.m_ColorEditable;
                                }
                                else
                                {
                                    range2.StyleNew.BackColor = SSConst.m_ColorEditing;
                                }
                            }
                        }
                        break;

                    case "CU_CONTACT_INPUT_1_USAGE_VER3":
                        // Only usage "10" unlocks API1 and API2. Each is colored by its own
                        // comparison over one shared connection. Any other usage locks both
                        // without reading the database.
                        range = GetCellRange(row, Cols["CU_CONTACT_INPUT_1_API1"].Index);
                        range2 = GetCellRange(row, Cols["CU_CONTACT_INPUT_1_API2"].Index);
                        if (val.Equals("10"))
                        {
                            nodeNo = SSCommon.TryParseString(GetData(row, "BI_NODE_NO"));
                            vConnection = SQLCommon.ROpenDataBese();
                            DBData = SSCommon.DBDataRead(vConnection, nodeNo, "CU_CONTACT_INPUT_1_API1");
                            gridData = SSCommon.TryParseString(GetData(Row, "CU_CONTACT_INPUT_1_API1"));
                            if (DBData == gridData)
                            {
                                range.StyleNew.BackColor = SSConst.m_ColorEditable;
                            }
                            else
                            {
                                range.StyleNew.BackColor = SSConst.m_ColorEditing;
                            }
                            DBData = SSCommon.DBDataRead(vConnection, nodeNo, "CU_CONTACT_INPUT_1_API2");
                            gridData = SSCommon.TryParseString(GetData(Row, "CU_CONTACT_INPUT_1_API2"));
                            if (DBData == gridData)
                            {
                                range2.StyleNew.BackColor = SSConst.m_ColorEditable;
                            }
                            else
                            {
                                range2.StyleNew.BackColor = SSConst.m_ColorEditing;
                            }
                            // The usage branch closes its connection only inside the "10" path,
                            // the only path that opened it.
                            SQLCommon.CloseDataBese(ref vConnection);
                        }
                        else
                        {
                            range.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                            range2.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                        }
                        break;

                    case "CU_CONTACT_INPUT_2_DECISION_TIME_UNIT":
                        // Contact input 2 uses the same decision-time rule as input 1, including
                        // the unit-cell lock check and the 2000 threshold, on its own columns.
                        range = GetCellRange(row, Cols[itemName].Index);
                        range2 = GetCellRange(row, Cols["CU_CONTACT_INPUT_2_DECISION_TIME"].Index);
                        if (range.StyleNew.BackColor != SSConst.m_ColorUnEditable)
                        {
                            if (val.Equals("0"))
                            {
                                range2.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                            }
                            else
                            {
                                nodeNo = SSCommon.TryParseString(GetData(row, "BI_NODE_NO"));
                                vConnection = SQLCommon.ROpenDataBese();
                                DBData = SSCommon.DBDataRead(vConnection, nodeNo, "CU_CONTACT_INPUT_2_DECISION_TIME");
                                SQLCommon.CloseDataBese(ref vConnection);
                                // The threshold and the three-character length reduction are
                                // written out separately for each input, so a change to one must
                                // be repeated for all six.
                                if (SSCommon.TryParseInt32(DBData) > 2000)
                                {
                                    DBData = SSCommon.StringCut(DBData.Length - "000".Length, DBData);
                                }
                                gridData = SSCommon.TryParseString(GetData(Row, "CU_CONTACT_INPUT_2_DECISION_TIME"));
                                if (DBData == gridData)
                                {
                                    range2.StyleNew.BackColor = SSConst.m_ColorEditable;
                                }
                                else
                                {
                                    range2.StyleNew.BackColor = SSConst.m_ColorEditing;
                                }
                            }
                        }
                        break;

                    case "CU_CONTACT_INPUT_2_USAGE_VER3":
                        // Contact input 2's usage value "10" unlocks and compares its API1 and
                        // API2 cells. Other values lock them.
                        range = GetCellRange(row, Cols["CU_CONTACT_INPUT_2_API1"].Index);
                        range2 = GetCellRange(row, Cols["CU_CONTACT_INPUT_2_API2"].Index);
                        if (val.Equals("10"))
                        {
                            nodeNo = SSCommon.TryParseString(GetData(row, "BI_NODE_NO"));
                            vConnection = SQLCommon.ROpenDataBese();
                            DBData = SSCommon.DBDataRead(vConnection, nodeNo, "CU_CONTACT_INPUT_2_API1");
                            gridData = SSCommon.TryParseString(GetData(Row, "CU_CONTACT_INPUT_2_API1"));
                            if (DBData == gridData)
                            {
                                range.StyleNew.BackColor = SSConst.m_ColorEditable;
                            }
                            else
                            {
                                range.StyleNew.BackColor = SSConst.m_ColorEditing;
                            }
                            DBData = SSCommon.DBDataRead(vConnection, nodeNo, "CU_CONTACT_INPUT_2_API2");
                            gridData = SSCommon.TryParseString(GetData(Row, "CU_CONTACT_INPUT_2_API2"));
                            if (DBData == gridData)
                            {
                                range2.StyleNew.BackColor = SSConst.m_ColorEditable;
                            }
                            else
                            {
                                range2.StyleNew.BackColor = SSConst.m_ColorEditing;
                            }
                            SQLCommon.CloseDataBese(ref vConnection);
                        }
                        else
                        {
                            range.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                            range2.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                        }
                        break;

                    case "CU_CONTACT_INPUT_3_DECISION_TIME_UNIT":
                        // Contact input 3 repeats the decision-time rule. A unit of "0" locks its
                        // decision time, and other units trigger a stored-value comparison.
                        range = GetCellRange(row, Cols[itemName].Index);
                        range2 = GetCellRange(row, Cols["CU_CONTACT_INPUT_3_DECISION_TIME"].Index);
                        if (range.StyleNew.BackColor != SSConst.m_ColorUnEditable)
                        {
                            if (val.Equals("0"))
                            {
                                range2.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                            }
                            else
                            {
                                nodeNo = SSCommon.TryParseString(GetData(row, "BI_NODE_NO"));
                                vConnection = SQLCommon.ROpenDataBese();
                                DBData = SSCommon.DBDataRead(vConnection, nodeNo, "CU_CONTACT_INPUT_3_DECISION_TIME");
                                SQLCommon.CloseDataBese(ref vConnection);
                                if (SSCommon.TryParseInt32(DBData) > 2000)
                                {
                                    DBData = SSCommon.StringCut(DBData.Length - "000".Length, DBData);
                                }
                                gridData = SSCommon.TryParseString(GetData(Row, "CU_CONTACT_INPUT_3_DECISION_TIME"));
                                if (DBData == gridData)
                                {
                                    range2.StyleNew.BackColor = SSConst.m_ColorEditable;
                                }
                                else
                                {
                                    range2.StyleNew.BackColor = SSConst.m_ColorEditing;
                                }
                            }
                        }
                        break;

                    case "CU_CONTACT_INPUT_3_USAGE_VER3":
                        // Contact input 3's API cells follow its usage value in the same way: "10"
                        // unlocks and compares, anything else locks.
                        range = GetCellRange(row, Cols["CU_CONTACT_INPUT_3_API1"].Index);
                        range2 = GetCellRange(row, Cols["CU_CONTACT_INPUT_3_API2"].Index);
                        if (val.Equals("10"))
                        {
                            nodeNo = SSCommon.TryParseString(GetData(row, "BI_NODE_NO"));
                            vConnection = SQLCommon.ROpenDataBese();
                            DBData = SSCommon.DBDataRead(vConnection, nodeNo, "CU_CONTACT_INPUT_3_API1");
                            gridData = SSCommon.TryParseString(GetData(Row, "CU_CONTACT_INPUT_3_API1"));
                            if (DBData == gridData)
                            {
                                range.StyleNew.BackColor = SSConst.m_ColorEditable;
                            }
                            else
                            {
                                range.StyleNew.BackColor = SSConst.m_ColorEditing;
                            }
                            DBData = SSCommon.DBDataRead(vConnection, nodeNo, "CU_CONTACT_INPUT_3_API2");
                            gridData = SSCommon.TryParseString(GetData(Row, "CU_CONTACT_INPUT_3_API2"));
                            if (DBData == gridData)
                            {
                                range2.StyleNew.BackColor = SSConst.m_ColorEditable;
                            }
                            else
                            {
                                range2.StyleNew.BackColor = SSConst.m_ColorEditing;
                            }
                            SQLCommon.CloseDataBese(ref vConnection);
                        }
                        else
                        {
                            range.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                            range2.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                        }
                        break;

                    case "CU_CONTACT_INPUT_4_DECISION_TIME_UNIT":
                        // Contact input 4 repeats the decision-time rule on its own unit and
                        // decision-time columns.
                        range = GetCellRange(row, Cols[itemName].Index);
                        range2 = GetCellRange(row, Cols["CU_CONTACT_INPUT_4_DECISION_TIME"].Index);
                        if (range.StyleNew.BackColor != SSConst.m_ColorUnEditable)
                        {
                            if (val.Equals("0"))
                            {
                                range2.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                            }
                            else
                            {
                                nodeNo = SSCommon.TryParseString(GetData(row, "BI_NODE_NO"));
                                vConnection = SQLCommon.ROpenDataBese();
                                DBData = SSCommon.DBDataRead(vConnection, nodeNo, "CU_CONTACT_INPUT_4_DECISION_TIME");
                                SQLCommon.CloseDataBese(ref vConnection);
                                if (SSCommon.TryParseInt32(DBData) > 2000)
                                {
                                    DBData = SSCommon.StringCut(DBData.Length - "000".Length, DBData);
                                }
                                gridData = SSCommon.TryParseString(GetData(Row, "CU_CONTACT_INPUT_4_DECISION_TIME"));
                                if (DBData == gridData)
                                {
                                    range2.StyleNew.BackColor = SSConst.m_ColorEditable;
                                }
                                else
                                {
                                    range2.StyleNew.BackColor = SSConst.m_ColorEditing;
                                }
                            }
                        }
                        break;

                    case "CU_CONTACT_INPUT_4_USAGE_VER3":
                        // Contact input 4's API1 and API2 become editable only for usage "10".
                        range = GetCellRange(row, Cols["CU_CONTACT_INPUT_4_API1"].Index);
                        range2 = GetCellRange(row, Cols["CU_CONTACT_INPUT_4_API2"].Index);
                        if (val.Equals("10"))
                        {
                            nodeNo = SSCommon.TryParseString(GetData(row, "BI_NODE_NO"));
                            vConnection = SQLCommon.ROpenDataBese();
                            DBData = SSCommon.DBDataRead(vConnection, nodeNo, "CU_CONTACT_INPUT_4_API1");
                            gridData = SSCommon.TryParseString(GetData(Row, "CU_CONTACT_INPUT_4_API1"));
                            if (DBData == gridData)
                            {
                                range.StyleNew.BackColor = SSConst.m_ColorEditable;
                            }
                            else
                            {
                                range.StyleNew.BackColor = SSConst.m_ColorEditing;
                            }
                            DBData = SSCommon.DBDataRead(vConnection, nodeNo, "CU_CONTACT_INPUT_4_API2");
                            gridData = SSCommon.TryParseString(GetData(Row, "CU_CONTACT_INPUT_4_API2"));
                            if (DBData == gridData)
                            {
                                range2.StyleNew.BackColor = SSConst.m_ColorEditable;
                            }
                            else
                            {
                                range2.StyleNew.BackColor = SSConst.m_ColorEditing;
                            }
                            SQLCommon.CloseDataBese(ref vConnection);
                        }
                        else
                        {
                            range.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                            range2.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                        }
                        break;

                    case "CU_CONTACT_INPUT_5_DECISION_TIME_UNIT":
                        // Contact input 5 repeats the decision-time rule, including the shortened
                        // comparison for stored values above 2000.
                        range = GetCellRange(row, Cols[itemName].Index);
                        range2 = GetCellRange(row, Cols["CU_CONTACT_INPUT_5_DECISION_TIME"].Index);
                        if (range.StyleNew.BackColor != SSConst.m_ColorUnEditable)
                        {
                            if (val.Equals("0"))
                            {
                                range2.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                            }
                            else
                            {
                                nodeNo = SSCommon.TryParseString(GetData(row, "BI_NODE_NO"));
                                vConnection = SQLCommon.ROpenDataBese();
                                DBData = SSCommon.DBDataRead(vConnection, nodeNo, "CU_CONTACT_INPUT_5_DECISION_TIME");
                                SQLCommon.CloseDataBese(ref vConnection);
                                if (SSCommon.TryParseInt32(DBData) > 2000)
                                {
                                    DBData = SSCommon.StringCut(DBData.Length - "000".Length, DBData);
                                }
                                gridData = SSCommon.TryParseString(GetData(Row, "CU_CONTACT_INPUT_5_DECISION_TIME"));
                                if (DBData == gridData)
                                {
                                    range2.StyleNew.BackColor = SSConst.m_ColorEditable;
                                }
                                else
                                {
                                    range2.StyleNew.BackColor = SSConst.m_ColorEditing;
                                }
                            }
                        }
                        break;

                    case "CU_CONTACT_INPUT_5_USAGE_VER3":
                        // Contact input 5's API cells are unlocked and compared for usage "10" and
                        // locked otherwise.
                        range = GetCellRange(row, Cols["CU_CONTACT_INPUT_5_API1"].Index);
                        range2 = GetCellRange(row, Cols["CU_CONTACT_INPUT_5_API2"].Index);
                        if (val.Equals("10"))
                        {
                            nodeNo = SSCommon.TryParseString(GetData(row, "BI_NODE_NO"));
                            vConnection = SQLCommon.ROpenDataBese();
                            DBData = SSCommon.DBDataRead(vConnection, nodeNo, "CU_CONTACT_INPUT_5_API1");
                            gridData = SSCommon.TryParseString(GetData(Row, "CU_CONTACT_INPUT_5_API1"));
                            if (DBData == gridData)
                            {
                                range.StyleNew.BackColor = SSConst.m_ColorEditable;
                            }
                            else
                            {
                                range.StyleNew.BackColor = SSConst.m_ColorEditing;
                            }
                            DBData = SSCommon.DBDataRead(vConnection, nodeNo, "CU_CONTACT_INPUT_5_API2");
                            gridData = SSCommon.TryParseString(GetData(Row, "CU_CONTACT_INPUT_5_API2"));
                            if (DBData == gridData)
                            {
                                range2.StyleNew.BackColor = SSConst.m_ColorEditable;
                            }
                            else
                            {
                                range2.StyleNew.BackColor = SSConst.m_ColorEditing;
                            }
                            SQLCommon.CloseDataBese(ref vConnection);
                        }
                        else
                        {
                            range.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                            range2.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                        }
                        break;

                    case "CU_CONTACT_INPUT_6_DECISION_TIME_UNIT":
                        // Contact input 6 is the last of the decision-time cases and follows the
                        // same rule.
                        range = GetCellRange(row, Cols[itemName].Index);
                        range2 = GetCellRange(row, Cols["CU_CONTACT_INPUT_6_DECISION_TIME"].Index);
                        if (range.StyleNew.BackColor != SSConst.m_ColorUnEditable)
                        {
                            if (val.Equals("0"))
                            {
                                range2.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                            }
                            else
                            {
                                nodeNo = SSCommon.TryParseString(GetData(row, "BI_NODE_NO"));
                                vConnection = SQLCommon.ROpenDataBese();
                                DBData = SSCommon.DBDataRead(vConnection, nodeNo, "CU_CONTACT_INPUT_6_DECISION_TIME");
                                SQLCommon.CloseDataBese(ref vConnection);
                                if (SSCommon.TryParseInt32(DBData) > 2000)
                                {
                                    DBData = SSCommon.StringCut(DBData.Length - "000".Length, DBData);
                                }
                                gridData = SSCommon.TryParseString(GetData(Row, "CU_CONTACT_INPUT_6_DECISION_TIME"));
                                if (DBData == gridData)
                                {
                                    range2.StyleNew.BackColor = SSConst.m_ColorEditable;
                                }
                                else
                                {
                                    range2.StyleNew.BackColor = SSConst.m_ColorEditing;
                                }
                            }
                        }
                        break;

                    case "CU_CONTACT_INPUT_6_USAGE_VER3":
                        // Contact input 6's usage case ends the sequence of paired API checks.
                        range = GetCellRange(row, Cols["CU_CONTACT_INPUT_6_API1"].Index);
                        range2 = GetCellRange(row, Cols["CU_CONTACT_INPUT_6_API2"].Index);
                        if (val.Equals("10"))
                        {
                            nodeNo = SSCommon.TryParseString(GetData(row, "BI_NODE_NO"));
                            vConnection = SQLCommon.ROpenDataBese();
                            DBData = SSCommon.DBDataRead(vConnection, nodeNo, "CU_CONTACT_INPUT_6_API1");
                            gridData = SSCommon.TryParseString(GetData(Row, "CU_CONTACT_INPUT_6_API1"));
                            if (DBData == gridData)
                            {
                                range.StyleNew.BackColor = SSConst.m_ColorEditable;
                            }
                            else
                            {
                                range.StyleNew.BackColor = SSConst.m_ColorEditing;
                            }
                            DBData = SSCommon.DBDataRead(vConnection, nodeNo, "CU_CONTACT_INPUT_6_API2");
                            gridData = SSCommon.TryParseString(GetData(Row, "CU_CONTACT_INPUT_6_API2"));
                            if (DBData == gridData)
                            {
                                range2.StyleNew.BackColor = SSConst.m_ColorEditable;
                            }
                            else
                            {
                                range2.StyleNew.BackColor = SSConst.m_ColorEditing;
                            }
                            SQLCommon.CloseDataBese(ref vConnection);
                        }
                        else
                        {
                            range.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                            range2.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                        }
                        break;

                    case "CA_RING_TIME":
                        // CA_RING_TIME follows the timer rule: "-1" locks CA_RING_TIME_TEXT.
                        // Otherwise the stored CA_RING_TIME, with "-1" taken as empty, is compared
                        // with that text.
                        range = GetCellRange(row, Cols["CA_RING_TIME_TEXT"].Index);
                        if (val.Equals("-1"))
                        {
                            range.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                        }
                        else
                        {
                            nodeNo = SSCommon.TryParseString(GetData(row, "BI_NODE_NO"));
                            vConnection = SQLCommon.ROpenDataBese();
                            DBData = SSCommon.DBDataRead(vConnection, nodeNo, itemName);
                            SQLCommon.CloseDataBese(ref vConnection);
                            if (DBData == "-1")
                            {
                                DBData = string.Empty;
                            }
                            gridData = SSCommon.TryParseString(GetData(Row, "CA_RING_TIME_TEXT"));
                            if (DBData == gridData)
                            {
                                range.StyleNew.BackColor = SSConst.m_ColorEditable;
                            }
                            else
                            {
                                range.StyleNew.BackColor = SSConst.m_ColorEditing;
                            }
                        }
                        break;

                    // The four destination-target columns share one rule.
                    case "PA_CONTACT_INPUT1_DST_TARGET":
                    case "PA_CONTACT_INPUT2_DST_TARGET":
                    case "PA_CONTACT_INPUT3_DST_TARGET":
                    case "PA_CONTACT_INPUT4_DST_TARGET":
                        // The two dependent cells are found by position: the column right after
                        // the edited one and the column after that. These columns must therefore
                        // stay directly followed by their dependents in the grid's column order.
                        range = GetCellRange(row, Cols[itemName].Index + 1);
                        range2 = GetCellRange(row, Cols[itemName].Index + 2);
                        // Target "1" locks both cells but empties only the first. Any other value
                        // unlocks both without consulting the database, so they show
                        // m_ColorEditable even if their text differs from the stored data.
                        if (val.Equals("1"))
                        {
                            range.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                            range2.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                            SetData(row, Cols[itemName].Index + 1, string.Empty);
                        }
                        else
                        {
                            range.StyleNew.BackColor = SSConst.m_ColorEditable;
                            range2.StyleNew.BackColor = SSConst.m_ColorEditable;
                        }
                        break;

                    case "FU_CONTACT_OUTPUT_1_TIME_SEL":
                        // For FU_CONTACT_OUTPUT_1_TIME_SEL, "0" and "2" lock and empty the time
                        // cell, and "1" unlocks it. Any other value leaves the time cell's color
                        // and content untouched.
                        range = GetCellRange(row, Cols["FU_CONTACT_OUTPUT_1_TIME"].Index);
                        switch (val)
                        {
                            case "0":
                                range.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                                SetData(row, Cols["FU_CONTACT_OUTPUT_1_TIME"].Index, string.Empty);
                                break;

                            case "1":
                                range.StyleNew.BackColor = SSConst.m_ColorEditable;
                                break;

                            case "2":
                                range.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                                SetData(row, Cols["FU_CONTACT_OUTPUT_1_TIME"].Index, string.Empty);
                                break;

                            default:
                                break;
                        }
                        break;

                    case "FU_SCREEN_MODE":
                        // count and index are the columns FU_RECEIPT_SCREEN_COLOR and
                        // FU_RECEIPT_ANSWER_REFUSE_SET. The loops below cover every column between
                        // them, inclusive, so all receipt settings must lie in that block. If the
                        // first index were greater than the second, the loops would do nothing.
                        count = Cols["FU_RECEIPT_SCREEN_COLOR"].Index;
                        int index = Cols["FU_RECEIPT_ANSWER_REFUSE_SET"].Index;
                        switch (val)
                        {
                            case "2":
                                // Mode "2" locks FU_SCREEN_MODE_TOP and unlocks the receipt block.
                                // The three image columns in the block get m_TitleGridColor
                                // instead.
                                range = GetCellRange(row, Cols["FU_SCREEN_MODE_TOP"].Index);
                                range.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                                for (int i = count; i <= index; i++)
                                {
                                    // Overwriting itemName does not alter the branch already
                                    // chosen. Nothing after this loop uses the edited column's
                                    // name.
                                    itemName = Cols[i].Name;
                                    if ("FU_RECEIPT_IMAGE1" == itemName || "FU_RECEIPT_IMAGE2" == itemName || "FU_RECEIPT_IMAGE_SPACE" == itemName)
                                    {
                                        range = GetCellRange(row, i);
                                        range.StyleNew.BackColor = SSConst.m_TitleGridColor;
                                    }
                                    else
                                    {
                                        range = GetCellRange(row, i);
                                        range.StyleNew.BackColor = SSConst.m_ColorEditable;
                                    }
                                }
                                break;

                            case "1":
                                // Mode "1" is the reverse: the top setting is unlocked and the
                                // whole receipt block is locked, image columns included.
                                range = GetCellRange(row, Cols["FU_SCREEN_MODE_TOP"].Index);
                                range.StyleNew.BackColor = SSConst.m_ColorEditable;
                                for (int i = count; i <= index; i++)
                                {
                                    range = GetCellRange(row, i);
                                    range.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                                }
                                break;

                            default:
                                // Any other mode, including an empty value, locks both the top
                                // setting and the entire receipt block.
                                range = GetCellRange(row, Cols["FU_SCREEN_MODE_TOP"].Index);
                                range.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                                for (int i = count; i <= index; i++)
                                {
                                    range = GetCellRange(row, i);
                                    range.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                                }
                                break;
                        }
                        break;

                    case "DS_MAX_CALL_TIME":
                        // DS_MAX_CALL_TIME applies the timer rule to DS_MAX_CALL_TIME_TEXT. The
                        // item name for the read is written out but equals the edited column's
                        // name.
                        range = GetCellRange(row, Cols["DS_MAX_CALL_TIME_TEXT"].Index);
                        if (val.Equals("-1"))
                        {
                            range.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                        }
                        else
                        {
                            nodeNo = SSCommon.TryParseString(GetData(row, "BI_NODE_NO"));
                            vConnection = SQLCommon.ROpenDataBese();
                            DBData = SSCommon.DBDataRead(vConnection, nodeNo, "DS_MAX_CALL_TIME");
                            SQLCommon.CloseDataBese(ref vConnection);
                            if (DBData == "-1")
                            {
                                DBData = string.Empty;
                            }
                            gridData = SSCommon.TryParseString(GetData(Row, "DS_MAX_CALL_TIME_TEXT"));
                            if (DBData == gridData)
                            {
                                range.StyleNew.BackColor = SSConst.m_ColorEditable;
                            }
                            else
                            {
                                range.StyleNew.BackColor = SSConst.m_ColorEditing;
                            }
                        }
                        break;

                    case "DS_AUTO_LINE_SUPERVISION_INTERVAL":
                        // The stored DS_AUTO_LINE_SUPERVISION holds several parts in one value.
                        // SubStringData splits it, and parts 1, 2 and 3 are compared with the
                        // week, start-hour and start-minute cells. The connection is opened before
                        // the interval is tested and closed after all three paths.
                        nodeNo = SSCommon.TryParseString(GetData(row, "BI_NODE_NO"));
                        vConnection = SQLCommon.ROpenDataBese();
                        data = SSCommon.SubStringData(SSCommon.DBDataRead(vConnection, nodeNo, "DS_AUTO_LINE_SUPERVISION"));
                        // Interval "6" uses week, hour and minute.
                        if (val.Equals("6"))
                        {
                            var tempc = GetCellRange(row, Cols["DS_AUTO_LINE_SUPERVISION_WEEK"].Index);
                            var tempc2 = GetCellRange(row, Cols["DS_AUTO_LINE_SUPERVISION_START_H"].Index);
                            var tempc3 = GetCellRange(row, Cols["DS_AUTO_LINE_SUPERVISION_START_M"].Index);
                            // Each of the three cells is recolored only if it is currently locked.
                            // A cell already marked m_ColorEditable or m_ColorEditing keeps its
                            // color rather than being recompared.
                            if (tempc.StyleNew.BackColor == SSConst.m_ColorUnEditable)
                            {
                                DBData = SSCommon.GetArrayItem(data, 1);
                                gridData = SSCommon.TryParseString(GetData(Row, "DS_AUTO_LINE_SUPERVISION_WEEK"));
                                if (DBData == gridData)
                                {
                                    tempc.StyleNew.BackColor = SSConst.m_ColorEditable;
                                }
                                else
                                {
                                    tempc.StyleNew.BackColor = SSConst.m_ColorEditing;
                                }
                            }
                            if (tempc2.StyleNew.BackColor == SSConst.m_ColorUnEditable)
                            {
                                // Part 2 of the split value is compared with the start hour.
                                DBData = SSCommon.GetArrayItem(data, 2);
                                gridData = SSCommon.TryParseString(GetData(Row, "DS_AUTO_LINE_SUPERVISION_START_H"));
                                if (DBData == gridData)
                                {
                                    tempc2.StyleNew.BackColor = SSConst.m_ColorEditable;
                                }
                                else
                                {
                                    tempc2.StyleNew.BackColor = SSConst.m_ColorEditing;
                                }
                            }
                            if (tempc3.StyleNew.BackColor == SSConst.m_ColorUnEditable)
                            {
                                // Part 3 of the split value is compared with the start minute.
                                DBData = SSCommon.GetArrayItem(data, 3);
                                gridData = SSCommon.TryParseString(GetData(Row, "DS_AUTO_LINE_SUPERVISION_START_M"));
                                if (DBData == gridData)
                                {
                                    tempc3.StyleNew.BackColor = SSConst.m_ColorEditable;
                                }
                                else
                                {
                                    tempc3.StyleNew.BackColor = SSConst.m_ColorEditing;
                                }
                            }
                        }
                        else if (val.Equals("5"))
                        {
                            // Interval "5" locks the week but keeps hour and minute, applying the
                            // same unlock-only-when-locked rule with parts 2 and 3.
                            range = GetCellRange(row, Cols["DS_AUTO_LINE_SUPERVISION_WEEK"].Index);
                            range.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                            var tempc2 = GetCellRange(row, Cols["DS_AUTO_LINE_SUPERVISION_START_H"].Index);
                            var tempc3 = GetCellRange(row, Cols["DS_AUTO_LINE_SUPERVISION_START_M"].Index);
                            if (tempc2.StyleNew.BackColor == SSConst.m_ColorUnEditable)
                            {
                                DBData = SSCommon.GetArrayItem(data, 2);
                                gridData = SSCommon.TryParseString(GetData(Row, "DS_AUTO_LINE_SUPERVISION_START_H"));
                                if (DBData == gridData)
                                {
                                    tempc2.StyleNew.BackColor = SSConst.m_ColorEditable;
                                }
                                else
                                {
                                    tempc2.StyleNew.BackColor = SSConst.m_ColorEditing;
                                }
                            }
                            if (tempc3.StyleNew.BackColor == SSConst.m_ColorUnEditable)
                            {
                                DBData = SSCommon.GetArrayItem(data, 3);
                                gridData = SSCommon.TryParseString(GetData(Row, "DS_AUTO_LINE_SUPERVISION_START_M"));
                                if (DBData == gridData)
                                {
                                    tempc3.StyleNew.BackColor = SSConst.m_ColorEditable;
                                }
                                else
                                {
                                    tempc3.StyleNew.BackColor = SSConst.m_ColorEditing;
                                }
                            }
                        }
                        else
                        {
                            // Any other interval locks all three cells without comparing them.
                            range = GetCellRange(row, Cols["DS_AUTO_LINE_SUPERVISION_WEEK"].Index);
                            range.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                            range = GetCellRange(row, Cols["DS_AUTO_LINE_SUPERVISION_START_H"].Index);
                            range.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                            range = GetCellRange(row, Cols["DS_AUTO_LINE_SUPERVISION_START_M"].Index);
                            range.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                        }
                        // The connection opened at the top of this case is closed here for every
                        // interval value.
                        SQLCommon.CloseDataBese(ref vConnection);
                        break;

                    case "DS_AUTO_FAULT_SUPERVISION_INTERVAL":
                        // Fault supervision mirrors line supervision. It uses the stored
                        // DS_AUTO_FAULT_SUPERVISION value and the DS_AUTO_FAULT_SUPERVISION_ cells
                        // with the same part positions.
                        nodeNo = SSCommon.TryParseString(GetData(row, "BI_NODE_NO"));
                        vConnection = SQLCommon.ROpenDataBese();
                        data = SSCommon.SubStringData(SSCommon.DBDataRead(vConnection, nodeNo, "DS_AUTO_FAULT_SUPERVISION"));
                        // Interval "6" unlocks locked week, hour and minute cells and colors them
                        // from the stored parts.
                        if (val.Equals("6"))
                        {
                            var tempc = GetCellRange(row, Cols["DS_AUTO_FAULT_SUPERVISION_WEEK"].Index);
                            var tempc2 = GetCellRange(row, Cols["DS_AUTO_FAULT_SUPERVISION_START_H"].Index);
                            var tempc3 = GetCellRange(row, Cols["DS_AUTO_FAULT_SUPERVISION_START_M"].Index);
                            if (tempc.StyleNew.BackColor == SSConst.m_ColorUnEditable)
                            {
                                DBData = SSCommon.GetArrayItem(data, 1);
                                gridData = SSCommon.TryParseString(GetData(Row, "DS_AUTO_FAULT_SUPERVISION_WEEK"));
                                if (DBData == gridData)
                                {
                                    tempc.StyleNew.BackColor = SSConst.m_ColorEditable;
                                }
                                else
                                {
                                    tempc.StyleNew.BackColor = SSConst.m_ColorEditing;
                                }
                            }
                            if (tempc2.StyleNew.BackColor == SSConst.m_ColorUnEditable)
                            {
                                DBData = SSCommon.GetArrayItem(data, 2);
                                gridData = SSCommon.TryParseString(GetData(Row, "DS_AUTO_FAULT_SUPERVISION_START_H"));
                                if (DBData == gridData)
                                {
                                    tempc2.StyleNew.BackColor = SSConst.m_ColorEditable;
                                }
                                else
                                {
                                    tempc2.StyleNew.BackColor = SSConst.m_ColorEditing;
                                }
                            }
                            if (tempc3.StyleNew.BackColor == SSConst.m_ColorUnEditable)
                            {
                                DBData = SSCommon.GetArrayItem(data, 3);
                                gridData = SSCommon.TryParseString(GetData(Row, "DS_AUTO_FAULT_SUPERVISION_START_M"));
                                if (DBData == gridData)
                                {
                                    tempc3.StyleNew.BackColor = SSConst.m_ColorEditable;
                                }
                                else
                                {
                                    tempc3.StyleNew.BackColor = SSConst.m_ColorEditing;
                                }
                            }
                        }
                        else if (val.Equals("5"))
                        {
                            // Interval "5" locks the week and checks only hour and minute.
                            range = GetCellRange(row, Cols["DS_AUTO_FAULT_SUPERVISION_WEEK"].Index);
                            range.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                            var tempc2 = GetCellRange(row, Cols["DS_AUTO_FAULT_SUPERVISION_START_H"].Index);
                            var tempc3 = GetCellRange(row, Cols["DS_AUTO_FAULT_SUPERVISION_START_M"].Index);
                            if (tempc2.StyleNew.BackColor == SSConst.m_ColorUnEditable)
                            {
                                DBData = SSCommon.GetArrayItem(data, 2);
                                gridData = SSCommon.TryParseString(GetData(Row, "DS_AUTO_FAULT_SUPERVISION_START_H"));
                                if (DBData == gridData)
                                {
                                    tempc2.StyleNew.BackColor = SSConst.m_ColorEditable;
                                }
                                else
                                {
                                    tempc2.StyleNew.BackColor = SSConst.m_ColorEditing;
                                }
                            }
                            if (tempc3.StyleNew.BackColor == SSConst.m_ColorUnEditable)
                            {
                                DBData = SSCommon.GetArrayItem(data, 3);
                                gridData = SSCommon.TryParseString(GetData(Row, "DS_AUTO_FAULT_SUPERVISION_START_M"));
                                if (DBData == gridData)
                                {
                                    tempc3.StyleNew.BackColor = SSConst.m_ColorEditable;
                                }
                                else
                                {
                                    tempc3.StyleNew.BackColor = SSConst.m_ColorEditing;
                                }
                            }
                        }
                        else
                        {
                            // Other intervals lock all three fault-supervision cells.
                            range = GetCellRange(row, Cols["DS_AUTO_FAULT_SUPERVISION_WEEK"].Index);
                            range.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                            range = GetCellRange(row, Cols["DS_AUTO_FAULT_SUPERVISION_START_H"].Index);
                            range.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                            range = GetCellRange(row, Cols["DS_AUTO_FAULT_SUPERVISION_START_M"].Index);
                            range.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                        }
                        // The fault-supervision connection is closed for every interval value.
                        SQLCommon.CloseDataBese(ref vConnection);
                        break;
                }
            }
            catch (Exception ex)
            {
                // The exception is reported with the class name and the handler's own name, read
                // through reflection. Any colors or values already changed before the failure stay
                // as they are.
                SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }
    }
}
