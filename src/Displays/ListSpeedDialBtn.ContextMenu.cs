/*
 * Builds the right-click menu for the speed-dial grid gdBase, with a Copy item and a Paste item.
 * Copy takes a snapshot of the device lists held as user data in the selected device-list cells,
 * keyed by each row's position in the selection, and then runs the grid's own range copy. Paste
 * runs the grid's range paste and then goes over the selection again, one cell at a time. Mode and
 * output-option cells are passed to their check methods, and each device-list cell is rebuilt from
 * the snapshot row with the same position, filtered against that row's terminal. The snapshot
 * field m_dicDeviceList is the only link between the two handlers, so Paste uses whatever the most
 * recent Copy stored.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using SupportTool.Commons;
using SupportTool.Forms;
using SupportTool.Sql;

namespace SupportTool.Displays
{
    /// -------------------------------------------------
    /// <summary>
    ///     スピードダイアルボタン設定画面 </summary>
    /// -------------------------------------------------
    public partial class ListSpeedDialBtn : ChildDisplay
    {
		/// -------------------------------------------------
		/// <summary>
		///     右クリックメニューの初期化 </summary>
		/// -------------------------------------------------
		private void InitializeContextMenu()
		{
			// Declared outside the try so the finally below can close it, and captured by the
			// Paste handler, which reopens it in the same variable.
			SQLiteConnection SqlConn = null;

			try
			{
				// Item order matters: the handlers below find Copy at index 0 and Paste at index
				// 1.
				ContextMenuStrip m = new ContextMenuStrip();
				string strTermNo = string.Empty;
				List<string> aryTerminal = null;
				// This connection is closed by the outer finally as soon as the menu is built, so
				// it is not open when either handler runs.
				SqlConn = SQLCommon.ROpenDataBese();

				// コンテキストメニュー部品を追加
				m.Items.Add(SSConstLanguage.LanguageData.ContextCopy, SSCommon.g_ImgCopy);
				m.Items.Add(SSConstLanguage.LanguageData.ContextPaste, SSCommon.g_ImgPaste);

				// メニューコピー処理イベントを追加
				m.Items[0].Click += delegate
				{
					// A fresh dictionary on every Copy drops the previous snapshot completely, so
					// Paste only ever sees the latest copied block.
					m_dicDeviceList = new Dictionary<int, List<string>>();
					// Row/Col is the cursor cell and RowSel/ColSel is the other corner of the
					// selection, so the two can be in either order.
					var iStartRow = gdBase.Row;
					var iStartCol = gdBase.Col;
					var iEndRow = gdBase.RowSel;
					var iEndCol = gdBase.ColSel;

					// Puts the corners in order so the loops always run top to bottom and left to
					// right, e.g. Row 8 with RowSel 5 becomes rows 5 to 8.
					if (iStartRow > iEndRow) { var i = iStartRow; iStartRow = iEndRow; iEndRow = i; }
					if (iStartCol > iEndCol) { var i = iStartCol; iStartCol = iEndCol; iEndCol = i; }

					// Relative row number within the selection, starting at 0; Paste uses the same
					// numbering to match rows.
					var idx_Add = 0;
					for (var iRow = iStartRow; iRow <= iEndRow; iRow++)
					{
						strTermNo = SSCommon.TryParseString(gdBase.GetData(iRow, "BI_NODE_NO"));
						// Every selected row gets an entry, even when no device-list column is
						// selected, so that entry stays an empty list.
						m_dicDeviceList.Add(idx_Add, new List<string>());

						for (var iCol = iStartCol; iCol <= iEndCol; iCol++) 
						{
							switch (gdBase.Cols[iCol].Name)
							{
								// Each device-list column in the row overwrites the same entry, so
								// when several such columns are selected the rightmost one is the
								// one kept.
								case "DS_SPEEDDIAL_BTN_1_DEVICE_LIST": 		// スピードダイアルボタン1
								case "DS_SPEEDDIAL_BTN_2_DEVICE_LIST": 		// スピードダイアルボタン2
								case "DS_SPEEDDIAL_BTN_3_DEVICE_LIST": 		// スピードダイアルボタン3
								case "DS_SPEEDDIAL_BTN_4_DEVICE_LIST": 		// スピードダイアルボタン4
								case "DS_SPEEDDIAL_BTN_5_DEVICE_LIST": 		// スピードダイアルボタン5
								case "DS_SPEEDDIAL_BTN_6_DEVICE_LIST": 		// スピードダイアルボタン6
								case "DS_SPEEDDIAL_BTN_7_DEVICE_LIST": 		// スピードダイアルボタン7
								case "DS_SPEEDDIAL_BTN_8_DEVICE_LIST": 		// スピードダイアルボタン8
								case "DS_SPEEDDIAL_BTN_9_DEVICE_LIST": 		// スピードダイアルボタン9
								case "DS_SPEEDDIAL_BTN_10_DEVICE_LIST": 	// スピードダイアルボタン10
								case "DS_SPEEDDIAL_BTN_11_DEVICE_LIST": 	// スピードダイアルボタン11
								case "DS_SPEEDDIAL_BTN_12_DEVICE_LIST": 	// スピードダイアルボタン12
								case "DS_SPEEDDIAL_BTN_13_DEVICE_LIST": 	// スピードダイアルボタン13
								case "DS_SPEEDDIAL_BTN_14_DEVICE_LIST": 	// スピードダイアルボタン14
								case "DS_SPEEDDIAL_BTN_15_DEVICE_LIST": 	// スピードダイアルボタン15
								case "DS_SPEEDDIAL_BTN_16_DEVICE_LIST": 	// スピードダイアルボタン16
								case "DS_SPEEDDIAL_BTN_17_DEVICE_LIST": 	// スピードダイアルボタン17
								case "DS_SPEEDDIAL_BTN_18_DEVICE_LIST": 	// スピードダイアルボタン18
								case "DS_SPEEDDIAL_BTN_19_DEVICE_LIST": 	// スピードダイアルボタン19
								case "DS_SPEEDDIAL_BTN_20_DEVICE_LIST": 	// スピードダイアルボタン20
								case "DS_SPEEDDIAL_BTN_21_DEVICE_LIST": 	// スピードダイアルボタン21
								case "DS_SPEEDDIAL_BTN_22_DEVICE_LIST": 	// スピードダイアルボタン22
								case "DS_SPEEDDIAL_BTN_23_DEVICE_LIST": 	// スピードダイアルボタン23
								case "DS_SPEEDDIAL_BTN_24_DEVICE_LIST": 	// スピードダイアルボタン24
								case "DS_SPEEDDIAL_BTN_25_DEVICE_LIST": 	// スピードダイアルボタン25
								case "DS_SPEEDDIAL_BTN_26_DEVICE_LIST": 	// スピードダイアルボタン26
								case "DS_SPEEDDIAL_BTN_27_DEVICE_LIST": 	// スピードダイアルボタン27
								case "DS_SPEEDDIAL_BTN_28_DEVICE_LIST": 	// スピードダイアルボタン28
								case "DS_SPEEDDIAL_BTN_29_DEVICE_LIST": 	// スピードダイアルボタン29
								case "DS_SPEEDDIAL_BTN_30_DEVICE_LIST": 	// スピードダイアルボタン30
								case "DS_SPEEDDIAL_BTN_31_DEVICE_LIST": 	// スピードダイアルボタン31
								case "DS_SPEEDDIAL_BTN_32_DEVICE_LIST": 	// スピードダイアルボタン32
								case "DS_SPEEDDIAL_BTN_33_DEVICE_LIST": 	// スピードダイアルボタン33
								case "DS_SPEEDDIAL_BTN_34_DEVICE_LIST": 	// スピードダイアルボタン34
								case "DS_SPEEDDIAL_BTN_35_DEVICE_LIST": 	// スピードダイアルボタン35
								case "DS_SPEEDDIAL_BTN_36_DEVICE_LIST": 	// スピードダイアルボタン36
								case "DS_SPEEDDIAL_BTN_37_DEVICE_LIST": 	// スピードダイアルボタン37
								case "DS_SPEEDDIAL_BTN_38_DEVICE_LIST": 	// スピードダイアルボタン38
								case "DS_SPEEDDIAL_BTN_39_DEVICE_LIST": 	// スピードダイアルボタン39
								case "DS_SPEEDDIAL_BTN_40_DEVICE_LIST": 	// スピードダイアルボタン40
								case "DS_SPEEDDIAL_BTN_41_DEVICE_LIST": 	// スピードダイアルボタン41
								case "DS_SPEEDDIAL_BTN_42_DEVICE_LIST": 	// スピードダイアルボタン42
								case "DS_SPEEDDIAL_BTN_43_DEVICE_LIST": 	// スピードダイアルボタン43
								case "DS_SPEEDDIAL_BTN_44_DEVICE_LIST": 	// スピードダイアルボタン44
								case "DS_SPEEDDIAL_BTN_45_DEVICE_LIST": 	// スピードダイアルボタン45
								case "DS_SPEEDDIAL_BTN_46_DEVICE_LIST": 	// スピードダイアルボタン46
								case "DS_SPEEDDIAL_BTN_47_DEVICE_LIST": 	// スピードダイアルボタン47
								case "DS_SPEEDDIAL_BTN_48_DEVICE_LIST": 	// スピードダイアルボタン48
								case "DS_SPEEDDIAL_BTN_49_DEVICE_LIST": 	// スピードダイアルボタン49
								case "DS_SPEEDDIAL_BTN_50_DEVICE_LIST": 	// スピードダイアルボタン50

									// Copies the cell's list so later edits to the cell do not
									// change the snapshot. A cell without a List<string> is copied
									// as an empty list.
									aryTerminal = new List<string>((gdBase.GetUserData(iRow, iCol) as List<string>) ?? new List<string>());
									// aryTerminal is shared by both handlers, but the dictionary
									// keeps its own reference, so reassigning aryTerminal later
									// leaves the stored list alone.
									m_dicDeviceList[idx_Add] = aryTerminal;
									break;
							}
						}
						idx_Add ++;
					}
					// The grid's own copy runs after the user-data lists have been captured.
					gdBase.CellRangeCopy();
				};

				// メニュー貼り付け処理イベントを追加
				m.Items[1].Click += delegate
				{
					// Reopens a read connection for the address-book lookups and the check
					// methods; the inner finally closes it again when the paste ends, even if an
					// error is thrown.
					SqlConn = SQLCommon.ROpenDataBese();
					try
					{
					// The grid's paste runs first, and every step after it post-processes the
					// cells inside the selection.
					gdBase.CellRangePaste();

					// Uses the same corner normalisation as Copy, so the pasted rows are numbered
					// from 0 in the same way.
					var iStartRow = gdBase.Row;
					var iStartCol = gdBase.Col;
					var iEndRow = gdBase.RowSel;
					var iEndCol = gdBase.ColSel;

					if (iStartRow > iEndRow) { var i = iStartRow; iStartRow = iEndRow; iEndRow = i; }
					if (iStartCol > iEndCol) { var i = iStartCol; iStartCol = iEndCol; iEndCol = i; }

					// Relative row index that picks the snapshot entry: paste row k takes the list
					// from copied row k.
					var copy_num = 0;
					for (var iRow = iStartRow; iRow <= iEndRow; iRow++)
					{
						strTermNo = SSCommon.TryParseString(gdBase.GetData(iRow, "BI_NODE_NO"));
						// Address-book data for this row's terminal is read once per row and used
						// for every device-list column in that row.
						var dicDevNodeData = new Dictionary<string, List<string>>();
						SSCommon.DBAddressBookDataRead(SqlConn, strTermNo, ref dicDevNodeData);

						for (var iCol = iStartCol; iCol <= iEndCol; iCol++)
						{
							switch (gdBase.Cols[iCol].Name)
							{
								case "DS_SPEEDDIAL_BTN_1_MODE": 		// スピードダイアルボタン1
								case "DS_SPEEDDIAL_BTN_2_MODE": 		// スピードダイアルボタン2
								case "DS_SPEEDDIAL_BTN_3_MODE": 		// スピードダイアルボタン3
								case "DS_SPEEDDIAL_BTN_4_MODE": 		// スピードダイアルボタン4
								case "DS_SPEEDDIAL_BTN_5_MODE": 		// スピードダイアルボタン5
								case "DS_SPEEDDIAL_BTN_6_MODE": 		// スピードダイアルボタン6
								case "DS_SPEEDDIAL_BTN_7_MODE": 		// スピードダイアルボタン7
								case "DS_SPEEDDIAL_BTN_8_MODE": 		// スピードダイアルボタン8
								case "DS_SPEEDDIAL_BTN_9_MODE": 		// スピードダイアルボタン9
								case "DS_SPEEDDIAL_BTN_10_MODE": 		// スピードダイアルボタン10
								case "DS_SPEEDDIAL_BTN_11_MODE": 		// スピードダイアルボタン11
								case "DS_SPEEDDIAL_BTN_12_MODE": 		// スピードダイアルボタン12
								case "DS_SPEEDDIAL_BTN_13_MODE": 		// スピードダイアルボタン13
								case "DS_SPEEDDIAL_BTN_14_MODE": 		// スピードダイアルボタン14
								case "DS_SPEEDDIAL_BTN_15_MODE": 		// スピードダイアルボタン15
								case "DS_SPEEDDIAL_BTN_16_MODE": 		// スピードダイアルボタン16
								case "DS_SPEEDDIAL_BTN_17_MODE": 		// スピードダイアルボタン17
								case "DS_SPEEDDIAL_BTN_18_MODE": 		// スピードダイアルボタン18
								case "DS_SPEEDDIAL_BTN_19_MODE": 		// スピードダイアルボタン19
								case "DS_SPEEDDIAL_BTN_20_MODE": 		// スピードダイアルボタン20
								case "DS_SPEEDDIAL_BTN_21_MODE": 		// スピードダイアルボタン21
								case "DS_SPEEDDIAL_BTN_22_MODE": 		// スピードダイアルボタン22
								case "DS_SPEEDDIAL_BTN_23_MODE": 		// スピードダイアルボタン23
								case "DS_SPEEDDIAL_BTN_24_MODE": 		// スピードダイアルボタン24
								case "DS_SPEEDDIAL_BTN_25_MODE": 		// スピードダイアルボタン25
								case "DS_SPEEDDIAL_BTN_26_MODE": 		// スピードダイアルボタン26
								case "DS_SPEEDDIAL_BTN_27_MODE": 		// スピードダイアルボタン27
								case "DS_SPEEDDIAL_BTN_28_MODE": 		// スピードダイアルボタン28
								case "DS_SPEEDDIAL_BTN_29_MODE": 		// スピードダイアルボタン29
								case "DS_SPEEDDIAL_BTN_30_MODE": 		// スピードダイアルボタン30
								case "DS_SPEEDDIAL_BTN_31_MODE": 		// スピードダイアルボタン31
								case "DS_SPEEDDIAL_BTN_32_MODE": 		// スピードダイアルボタン32
								case "DS_SPEEDDIAL_BTN_33_MODE": 		// スピードダイアルボタン33
								case "DS_SPEEDDIAL_BTN_34_MODE": 		// スピードダイアルボタン34
								case "DS_SPEEDDIAL_BTN_35_MODE": 		// スピードダイアルボタン35
								case "DS_SPEEDDIAL_BTN_36_MODE": 		// スピードダイアルボタン36
								case "DS_SPEEDDIAL_BTN_37_MODE": 		// スピードダイアルボタン37
								case "DS_SPEEDDIAL_BTN_38_MODE": 		// スピードダイアルボタン38
								case "DS_SPEEDDIAL_BTN_39_MODE": 		// スピードダイアルボタン39
								case "DS_SPEEDDIAL_BTN_40_MODE": 		// スピードダイアルボタン40
								case "DS_SPEEDDIAL_BTN_41_MODE": 		// スピードダイアルボタン41
								case "DS_SPEEDDIAL_BTN_42_MODE": 		// スピードダイアルボタン42
								case "DS_SPEEDDIAL_BTN_43_MODE": 		// スピードダイアルボタン43
								case "DS_SPEEDDIAL_BTN_44_MODE": 		// スピードダイアルボタン44
								case "DS_SPEEDDIAL_BTN_45_MODE": 		// スピードダイアルボタン45
								case "DS_SPEEDDIAL_BTN_46_MODE": 		// スピードダイアルボタン46
								case "DS_SPEEDDIAL_BTN_47_MODE": 		// スピードダイアルボタン47
								case "DS_SPEEDDIAL_BTN_48_MODE": 		// スピードダイアルボタン48
								case "DS_SPEEDDIAL_BTN_49_MODE": 		// スピードダイアルボタン49
								case "DS_SPEEDDIAL_BTN_50_MODE": 		// スピードダイアルボタン50

                                    // Mode cells are checked against the database through the open
                                    // connection, one cell at a time, by row and column.
                                    CheckModeSelect(SqlConn, iRow, iCol);
                                    break;

                                case "DS_SPEEDDIAL_BTN_1_OPT_SEL":      // スピードダイアルボタン1 出力開始待機許可
                                case "DS_SPEEDDIAL_BTN_2_OPT_SEL":      // スピードダイアルボタン2 出力開始待機許可
                                case "DS_SPEEDDIAL_BTN_3_OPT_SEL":      // スピードダイアルボタン3 出力開始待機許可
                                case "DS_SPEEDDIAL_BTN_4_OPT_SEL":      // スピードダイアルボタン4 出力開始待機許可
                                case "DS_SPEEDDIAL_BTN_5_OPT_SEL":      // スピードダイアルボタン5 出力開始待機許可
                                case "DS_SPEEDDIAL_BTN_6_OPT_SEL":      // スピードダイアルボタン6 出力開始待機許可
                                case "DS_SPEEDDIAL_BTN_7_OPT_SEL":      // スピードダイアルボタン7 出力開始待機許可
                                case "DS_SPEEDDIAL_BTN_8_OPT_SEL":      // スピードダイアルボタン8 出力開始待機許可
                                case "DS_SPEEDDIAL_BTN_9_OPT_SEL":      // スピードダイアルボタン9 出力開始待機許可
                                case "DS_SPEEDDIAL_BTN_10_OPT_SEL":     // スピードダイアルボタン10 出力開始待機許可
                                case "DS_SPEEDDIAL_BTN_11_OPT_SEL":     // スピードダイアルボタン11 出力開始待機許可
                                case "DS_SPEEDDIAL_BTN_12_OPT_SEL":     // スピードダイアルボタン12 出力開始待機許可
                                case "DS_SPEEDDIAL_BTN_13_OPT_SEL":     // スピードダイアルボタン13 出力開始待機許可
                                case "DS_SPEEDDIAL_BTN_14_OPT_SEL":     // スピードダイアルボタン14 出力開始待機許可
                                case "DS_SPEEDDIAL_BTN_15_OPT_SEL":     // スピードダイアルボタン15 出力開始待機許可
                                case "DS_SPEEDDIAL_BTN_16_OPT_SEL":     // スピードダイアルボタン16 出力開始待機許可
                                case "DS_SPEEDDIAL_BTN_17_OPT_SEL":     // スピードダイアルボタン17 出力開始待機許可
                                case "DS_SPEEDDIAL_BTN_18_OPT_SEL":     // スピードダイアルボタン18 出力開始待機許可
                                case "DS_SPEEDDIAL_BTN_19_OPT_SEL":     // スピードダイアルボタン19 出力開始待機許可
                                case "DS_SPEEDDIAL_BTN_20_OPT_SEL":     // スピードダイアルボタン20 出力開始待機許可
                                case "DS_SPEEDDIAL_BTN_21_OPT_SEL":     // スピードダイアルボタン21 出力開始待機許可
                                case "DS_SPEEDDIAL_BTN_22_OPT_SEL":     // スピードダイアルボタン22 出力開始待機許可
                                case "DS_SPEEDDIAL_BTN_23_OPT_SEL":     // スピードダイアルボタン23 出力開始待機許可
                                case "DS_SPEEDDIAL_BTN_24_OPT_SEL":     // スピードダイアルボタン24 出力開始待機許可
                                case "DS_SPEEDDIAL_BTN_25_OPT_SEL":     // スピードダイアルボタン25 出力開始待機許可
                                case "DS_SPEEDDIAL_BTN_26_OPT_SEL":     // スピードダイアルボタン26 出力開始待機許可
                                case "DS_SPEEDDIAL_BTN_27_OPT_SEL":     // スピードダイアルボタン27 出力開始待機許可
                                case "DS_SPEEDDIAL_BTN_28_OPT_SEL":     // スピードダイアルボタン28 出力開始待機許可
                                case "DS_SPEEDDIAL_BTN_29_OPT_SEL":     // スピードダイアルボタン29 出力開始待機許可
                                case "DS_SPEEDDIAL_BTN_30_OPT_SEL":     // スピードダイアルボタン30 出力開始待機許可
                                case "DS_SPEEDDIAL_BTN_31_OPT_SEL":     // スピードダイアルボタン31 出力開始待機許可
                                case "DS_SPEEDDIAL_BTN_32_OPT_SEL":     // スピードダイアルボタン32 出力開始待機許可
                                case "DS_SPEEDDIAL_BTN_33_OPT_SEL":     // スピードダイアルボタン33 出力開始待機許可
                                case "DS_SPEEDDIAL_BTN_34_OPT_SEL":     // スピードダイアルボタン34 出力開始待機許可
                                case "DS_SPEEDDIAL_BTN_35_OPT_SEL":     // スピードダイアルボタン35 出力開始待機許可
                                case "DS_SPEEDDIAL_BTN_36_OPT_SEL":     // スピードダイアルボタン36 出力開始待機許可
                                case "DS_SPEEDDIAL_BTN_37_OPT_SEL":     // スピードダイアルボタン37 出力開始待機許可
                                case "DS_SPEEDDIAL_BTN_38_OPT_SEL":     // スピードダイアルボタン38 出力開始待機許可
                                case "DS_SPEEDDIAL_BTN_39_OPT_SEL":     // スピードダイアルボタン39 出力開始待機許可
                                case "DS_SPEEDDIAL_BTN_40_OPT_SEL":     // スピードダイアルボタン40 出力開始待機許可
                                case "DS_SPEEDDIAL_BTN_41_OPT_SEL":     // スピードダイアルボタン41 出力開始待機許可
                                case "DS_SPEEDDIAL_BTN_42_OPT_SEL":     // スピードダイアルボタン42 出力開始待機許可
                                case "DS_SPEEDDIAL_BTN_43_OPT_SEL":     // スピードダイアルボタン43 出力開始待機許可
                                case "DS_SPEEDDIAL_BTN_44_OPT_SEL":     // スピードダイアルボタン44 出力開始待機許可
                                case "DS_SPEEDDIAL_BTN_45_OPT_SEL":     // スピードダイアルボタン45 出力開始待機許可
                                case "DS_SPEEDDIAL_BTN_46_OPT_SEL":     // スピードダイアルボタン46 出力開始待機許可
                                case "DS_SPEEDDIAL_BTN_47_OPT_SEL":     // スピードダイアルボタン47 出力開始待機許可
                                case "DS_SPEEDDIAL_BTN_48_OPT_SEL":     // スピードダイアルボタン48 出力開始待機許可
                                case "DS_SPEEDDIAL_BTN_49_OPT_SEL":     // スピードダイアルボタン49 出力開始待機許可
                                case "DS_SPEEDDIAL_BTN_50_OPT_SEL":     // スピードダイアルボタン50 出力開始待機許可

                                    // Output-option cells get the same cell-by-cell check through
                                    // their own method.
                                    CheckOutputTimeModeSelect(SqlConn, iRow, iCol);
                                    break;

								case "DS_SPEEDDIAL_BTN_1_DEVICE_LIST": 		// スピードダイアルボタン1
								case "DS_SPEEDDIAL_BTN_2_DEVICE_LIST": 		// スピードダイアルボタン2
								case "DS_SPEEDDIAL_BTN_3_DEVICE_LIST": 		// スピードダイアルボタン3
								case "DS_SPEEDDIAL_BTN_4_DEVICE_LIST": 		// スピードダイアルボタン4
								case "DS_SPEEDDIAL_BTN_5_DEVICE_LIST": 		// スピードダイアルボタン5
								case "DS_SPEEDDIAL_BTN_6_DEVICE_LIST": 		// スピードダイアルボタン6
								case "DS_SPEEDDIAL_BTN_7_DEVICE_LIST": 		// スピードダイアルボタン7
								case "DS_SPEEDDIAL_BTN_8_DEVICE_LIST": 		// スピードダイアルボタン8
								case "DS_SPEEDDIAL_BTN_9_DEVICE_LIST": 		// スピードダイアルボタン9
								case "DS_SPEEDDIAL_BTN_10_DEVICE_LIST": 	// スピードダイアルボタン10
								case "DS_SPEEDDIAL_BTN_11_DEVICE_LIST": 	// スピードダイアルボタン11
								case "DS_SPEEDDIAL_BTN_12_DEVICE_LIST": 	// スピードダイアルボタン12
								case "DS_SPEEDDIAL_BTN_13_DEVICE_LIST": 	// スピードダイアルボタン13
								case "DS_SPEEDDIAL_BTN_14_DEVICE_LIST": 	// スピードダイアルボタン14
								case "DS_SPEEDDIAL_BTN_15_DEVICE_LIST": 	// スピードダイアルボタン15
								case "DS_SPEEDDIAL_BTN_16_DEVICE_LIST": 	// スピードダイアルボタン16
								case "DS_SPEEDDIAL_BTN_17_DEVICE_LIST": 	// スピードダイアルボタン17
								case "DS_SPEEDDIAL_BTN_18_DEVICE_LIST": 	// スピードダイアルボタン18
								case "DS_SPEEDDIAL_BTN_19_DEVICE_LIST": 	// スピードダイアルボタン19
								case "DS_SPEEDDIAL_BTN_20_DEVICE_LIST": 	// スピードダイアルボタン20
								case "DS_SPEEDDIAL_BTN_21_DEVICE_LIST": 	// スピードダイアルボタン21
								case "DS_SPEEDDIAL_BTN_22_DEVICE_LIST": 	// スピードダイアルボタン22
								case "DS_SPEEDDIAL_BTN_23_DEVICE_LIST": 	// スピードダイアルボタン23
								case "DS_SPEEDDIAL_BTN_24_DEVICE_LIST": 	// スピードダイアルボタン24
								case "DS_SPEEDDIAL_BTN_25_DEVICE_LIST": 	// スピードダイアルボタン25
								case "DS_SPEEDDIAL_BTN_26_DEVICE_LIST": 	// スピードダイアルボタン26
								case "DS_SPEEDDIAL_BTN_27_DEVICE_LIST": 	// スピードダイアルボタン27
								case "DS_SPEEDDIAL_BTN_28_DEVICE_LIST": 	// スピードダイアルボタン28
								case "DS_SPEEDDIAL_BTN_29_DEVICE_LIST": 	// スピードダイアルボタン29
								case "DS_SPEEDDIAL_BTN_30_DEVICE_LIST": 	// スピードダイアルボタン30
								case "DS_SPEEDDIAL_BTN_31_DEVICE_LIST": 	// スピードダイアルボタン31
								case "DS_SPEEDDIAL_BTN_32_DEVICE_LIST": 	// スピードダイアルボタン32
								case "DS_SPEEDDIAL_BTN_33_DEVICE_LIST": 	// スピードダイアルボタン33
								case "DS_SPEEDDIAL_BTN_34_DEVICE_LIST": 	// スピードダイアルボタン34
								case "DS_SPEEDDIAL_BTN_35_DEVICE_LIST": 	// スピードダイアルボタン35
								case "DS_SPEEDDIAL_BTN_36_DEVICE_LIST": 	// スピードダイアルボタン36
								case "DS_SPEEDDIAL_BTN_37_DEVICE_LIST": 	// スピードダイアルボタン37
								case "DS_SPEEDDIAL_BTN_38_DEVICE_LIST": 	// スピードダイアルボタン38
								case "DS_SPEEDDIAL_BTN_39_DEVICE_LIST": 	// スピードダイアルボタン39
								case "DS_SPEEDDIAL_BTN_40_DEVICE_LIST": 	// スピードダイアルボタン40
								case "DS_SPEEDDIAL_BTN_41_DEVICE_LIST": 	// スピードダイアルボタン41
								case "DS_SPEEDDIAL_BTN_42_DEVICE_LIST": 	// スピードダイアルボタン42
								case "DS_SPEEDDIAL_BTN_43_DEVICE_LIST": 	// スピードダイアルボタン43
								case "DS_SPEEDDIAL_BTN_44_DEVICE_LIST": 	// スピードダイアルボタン44
								case "DS_SPEEDDIAL_BTN_45_DEVICE_LIST": 	// スピードダイアルボタン45
								case "DS_SPEEDDIAL_BTN_46_DEVICE_LIST": 	// スピードダイアルボタン46
								case "DS_SPEEDDIAL_BTN_47_DEVICE_LIST": 	// スピードダイアルボタン47
								case "DS_SPEEDDIAL_BTN_48_DEVICE_LIST": 	// スピードダイアルボタン48
								case "DS_SPEEDDIAL_BTN_49_DEVICE_LIST": 	// スピードダイアルボタン49
								case "DS_SPEEDDIAL_BTN_50_DEVICE_LIST": 	// スピードダイアルボタン50

									// A continue inside the switch moves on to the next column, so
									// this cell is not rewritten here. This happens when the paste
									// selection has more rows than were copied, e.g. copied rows
									// 5–7 give keys 0–2 and a fourth pasted row looks for key 3.
									if (!m_dicDeviceList.ContainsKey(copy_num)) { continue; }
									// A copied row with an empty list, or with no device-list
									// column selected, also leaves the cell untouched.
									if (m_dicDeviceList[copy_num].Count <= 0) 	{ continue; }

									// Filtering works on a copy while the loop reads the stored
									// list, so removing items neither changes the indexes being
									// walked nor the snapshot, and the same snapshot can be pasted
									// again.
									aryTerminal = new List<string>(m_dicDeviceList[copy_num]);
									for (int j = 0; j < m_dicDeviceList[copy_num].Count; j++)
									{
										// A terminal is never kept in its own list: an entry equal
										// to this row's BI_NODE_NO is dropped.
										if (m_dicDeviceList[copy_num][j] == strTermNo) { aryTerminal.Remove(m_dicDeviceList[copy_num][j]); }
										// Entries missing from this terminal's address-book data
										// are dropped, and so are entries whose second field there
										// is "1". Removing an entry that is already gone does
										// nothing. Example: copied ["101","102","103"] pasted onto
										// terminal "102", where "101" has second field "0" and
										// "103" has "1", leaves ["101"].
										if (!dicDevNodeData.ContainsKey(m_dicDeviceList[copy_num][j])) { aryTerminal.Remove(m_dicDeviceList[copy_num][j]); }
										else if (dicDevNodeData[m_dicDeviceList[copy_num][j]][1] == "1") { aryTerminal.Remove(m_dicDeviceList[copy_num][j]); }
									}

									// The cell shows the number of devices left after filtering,
									// and the list itself is stored as user data.
									gdBase.SetData(iRow, iCol, aryTerminal.Count);
									gdBase.SetUserData(iRow, iCol, aryTerminal);
									// Marks the cell with the editing colour so the changed value
									// stands out.
									gdBase.GetCellRange(iRow, iCol).StyleNew.BackColor = SSConst.m_ColorEditing;
									break;
							}
						}
						// Advances once per row, whether or not any device-list column was
						// handled, to stay in step with Copy's numbering.
						copy_num ++;
					}
					}
					finally
					{
						// Closes the connection that was reopened for this paste.
						SQLCommon.CloseDataBese(ref SqlConn);
					}
				};

				// Attaching the menu last means it is only installed once both handlers are wired.
				gdBase.ContextMenuStrip = m;
			}
			catch (Exception ex)
			{
				// Reports the failure with the class and method name, then rethrows so the caller
				// still sees the exception.
				SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
				throw;
			}
			finally
			{
				// Runs on success and on failure alike, so the connection opened during set-up is
				// released either way.
				SQLCommon.CloseDataBese(ref SqlConn);
			}
		}
	}
}
