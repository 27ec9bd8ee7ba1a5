/*
 * Handles two menu events of the Parent MDI form: the Edit menu and the Language menu. Each
 * handler opens the SQLite database and asks IsFinishSave whether to go on; Cancel ends the
 * handler. The sender's string is then mapped through MainDataList.MainMenuItems to a menu ID.
 * Edit IDs switch the MDI child form and set shared selection state such as
 * SSCommon.g_NextSelectName, g_NextSelectTag, m_NodeSelectMove and m_NodeClickCancel, or open a
 * modal dialog and refresh whichever form is MdiChildren[0]. Language IDs set a digit code, apply
 * it to the form and to every terminal record, then rebuild the menu while restoring the tree
 * selection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SQLite;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using SupportTool.Commons;
using SupportTool.ConfigFiles;
using SupportTool.Controls;
using SupportTool.Dialogs;
using SupportTool.Forms;
using SupportTool.Sql;
using C1.Win.C1FlexGrid;

namespace SupportTool.Displays
{
	public partial class Parent : ParentDisplay
	{
		/// <summary>システム設定ダイアログの閉じ方</summary>
		private static class DialogMode
		{
			/// <summary>
			/// Alias compared against SupportSoftSetting.ClosedMode after the settings dialog
			/// closes, to tell whether the user confirmed it.
			/// </summary>
			internal const SupportSoftSetting.CloseMode OK = SupportSoftSetting.CloseMode.OK;
		}

		/// <summary>子画面のコントロール名</summary>
		private static class SSConstControlsName
		{
			/// <summary>
			/// Key passed to MdiChildren[0].Controls[...]. The WinForms string indexer returns null
			/// when no direct child has this name, which is why every lookup below is null-checked.
			/// </summary>
			internal const string gdSysConf_Name = "gdSysConf";
		}

		#region ■■ 言語コード HelpFile対応　END　 ■■
		/// <summary>
		/// 「編集」メニュー選択時の処理を行います。
		/// SortedList MainMenuItems項目（EDIT_NA）
		/// EDIT_LIST      → 組み合わせ設定
		/// EDIT_TERMINAL  → ターミナル詳細設定
		/// EDIT_NETWORK   → 端末ネットワーク設定登録
		/// EDIT_GROUP     → 通話グループの設定
		/// EDIT_LOCATION  → 場所の登録
		/// EDIT_DATETIME  → 日時設定
		/// EDIT_SETTING   → 各種設定を行うポップアップを表示します
		/// </summary>
		/// <param name="sender">イベント発生元のオブジェクト</param>
		/// <param name="e">イベントのパラメタ</param>
		private void MenuEdit_Click( object sender, EventArgs e )
		{
			// Declared outside the try block so the finally block can close whatever connection
			// was opened, including on early returns.
			SQLiteConnection SQLConn = null;
			try
			{
				SSCommon.WriteLog( "Debug::Parent::" + MethodBase.GetCurrentMethod().Name + "::START " );

				// Stays Cancel unless the EDIT_IPTERM branch shows its dialog; only that branch
				// reads it.
				DialogResult ret = DialogResult.Cancel;
				DialogResult saveDiag = DialogResult.Yes;

				// メニューストリップにフォーカスを移動
				msMenu.Focus( );

				// ヘルプ画面が表示されていた場合は終了にする
				if ( SSCommon.frmHelp != null  )
				{
					// Closes an open help window before any screen switch.
					SSCommon.frmHelp.Close();
				}

				//-----------------
				// SQLite open
				//-----------------
				SQLConn = SQLCommon.OpenDataBese(true);

				// 保存の確認
				saveDiag = IsFinishSave(SQLConn);
				// Cancel from the save prompt leaves without switching screens. The finally block
				// still runs.
				if ( DialogResult.Cancel == saveDiag )
				{
					return;
				}

				//-----------------
				// メインメニュー
				//-----------------
				string key = SSCommon.TryParseString( sender );

				// Each branch repeats the lookup and compares the mapped ID string. An ID matching
				// no branch falls through, so nothing is shown.
				if ( MainDataList.MainMenuItems[key].Equals( "EDIT_LIST" ) )
				{
					// 組み合わせ設定
					SwitchDisplay.ShowSystemList( true );
				}
				else if ( MainDataList.MainMenuItems[key].Equals( "EDIT_TERMINAL" ) )
				{
					// ターミナル詳細設定
					SwitchDisplay.ShowSystemList( false );
					// This flag is set after the new screen is chosen, as in most of the branches
					// below.
					m_NodeSelectMove = true;
				}
				else if ( MainDataList.MainMenuItems[key].Equals( "EDIT_ADDRESS" ) )
				{
					// アドレス帳登録
					int sel_number = 0;
					// sel_number is passed by ref but not read afterwards; only the boolean result
					// is kept, in m_NodeClickCancel.
					bool btn_result = SSCommon.InitializeCheckDisp( true, SSCommon.g_TerminalDispRowsOffset, SSConstCheckDisp.SI_ADDRESS_BOOK, ref sel_number );
					
					m_NodeClickCancel = btn_result;
					// Set before the new child form is constructed, so the value is already in
					// place when that form is built.
					SSCommon.g_NextSelectName = SSConstCheckDisp.SI_ADDRESS_BOOK;
					SwitchShowChildForm( new ListAddressCreate( SQLConn ), SSConst.MainPanel.IPTermAddressCreate );
					m_NodeSelectMove = true;
				}
				else if ( MainDataList.MainMenuItems[key].Equals( "EDIT_IPTERM" ) )
				{
					// アドレス帳管理
					using ( IPTermAddressCreate f = new IPTermAddressCreate() )
					{
						// The result is kept for the OK handling further down. The location
						// refresh below does not depend on it.
						ret = f.ShowDialog();
						// After the dialog, the location data the current screen shows may be
						// stale. Each branch either rebuilds the screen, asks the form to reload
						// its locations, or clears the terminal panel.
						if ( f.UpdateLocation )
						{
							// Assumes an MDI child is open. With none, this indexing throws and
							// the catch block reports the error.
							Form frm = this.MdiChildren[0];

							// GetType().Equals matches the exact type only, so a subclass of one
							// of these forms falls to the final else.
							if ( frm.GetType().Equals( typeof( LocationRegistration ) ) )
							{
								SSCommon.g_NextSelectName = SSConstCheckDisp.SI_NODE_LOCATION;
								// List screens are refreshed by building a new instance, with
								// g_NextSelectName set first to the column the screen should
								// select.
								SwitchShowChildForm( new LocationRegistration( ), SSConst.MainPanel.None );
							}
							else if ( frm.GetType().Equals( typeof( ListAllPaging ) ) )
							{
								SSCommon.g_NextSelectName = SSConstCheckDisp.PA_ALL_PAGING_DST;
								SwitchShowChildForm( new ListAllPaging( SQLConn ), SSConst.MainPanel.ListAllPaging );
							}
							else if ( frm.GetType().Equals( typeof( ListElectricKeySetting ) ) )
							{
								SSCommon.g_NextSelectName = SSConstCheckDisp.FU_UNLOCK_SOUND;
								SwitchShowChildForm( new ListElectricKeySetting( SQLConn ), SSConst.MainPanel.ListElectricKeySetting );
							}
							else if ( frm.GetType().Equals( typeof( ListCallToneRegist ) ) )
							{
								SSCommon.g_NextSelectName = SSConstCheckDisp.CA_AUTO_ANSWER;
								SwitchShowChildForm( new ListCallToneRegist( SQLConn ), SSConst.MainPanel.ListCallToneRegist );
							}
							else if ( frm.GetType().Equals( typeof( BaseDataRegistration ) ) )
							{
								( ( BaseDataRegistration )frm ).UpdateLocationData( this );
							}
							else if ( frm.GetType().Equals( typeof( NetworkSetting ) ) )
							{
								// For these settings screens only the shared terminal panel is
								// cleared; the form itself is not rebuilt.
								m_SelTerPanel.ClearTerminalData();
							}
							else if ( frm.GetType().Equals( typeof( SystemDataRegistration ) ) )
							{
								( ( SystemDataRegistration )frm ).UpdateLocationData( this );
							}
							else if ( frm.GetType().Equals( typeof( CallSetting ) ) )
							{
								( ( CallSetting )frm ).UpdateLocationData( this );
							}
							else if ( frm.GetType().Equals( typeof( TerminalUtilSetting ) ) )
							{
								m_SelTerPanel.ClearTerminalData();
							}
							else if ( frm.GetType().Equals( typeof( PagingSetting ) ) )
							{
								( ( PagingSetting )frm ).UpdateLocationData( this );
							}
							else if ( frm.GetType().Equals( typeof( FunctionSetting ) ) )
							{
								( ( FunctionSetting )frm ).UpdateLocationData( this );
							}
							else if ( frm.GetType().Equals( typeof( TransferScheduleSetting ) ) )
							{
								m_SelTerPanel.ClearTerminalData();
							}
							else if ( frm.GetType().Equals( typeof( BodyEquipmentSetting ) ) )
							{
								m_SelTerPanel.ClearTerminalData();
							}
							else if ( frm.GetType().Equals( typeof( MaintenanceSetting ) ) )
							{
								m_SelTerPanel.ClearTerminalData();
							}
							else
							{
								// A ListSetting with no pending selection, or with the node-number
								// column selected, has its location drop-downs rebuilt row by row.
								// Any other ListSetting state, and any unlisted form, goes to the
								// else branch, which only refreshes the location values.
								if (frm.GetType().Equals(typeof(ListSetting)) &&
									(string.IsNullOrEmpty(SSCommon.g_NextSelectName) || SSCommon.g_NextSelectName == SSConstCheckDisp.BI_NODE_NO))
								{
									string keyDisp = String.Empty;
									String locationDropDown = String.Empty;
									TerminalBaseDataList tbDataDisp = null;

									// Direct lookup by name among MdiChildren[0]'s immediate
									// controls; a null result skips the whole rebuild.
									SystemConfigGrid _giSysConfGrid = (SystemConfigGrid)MdiChildren[0].Controls[SSConstControlsName.gdSysConf_Name];
									if (_giSysConfGrid != null)
									{
										// Starts at Rows.Fixed so header rows are skipped.
										for (int rowsDisp = _giSysConfGrid.Rows.Fixed; rowsDisp < _giSysConfGrid.Rows.Count; rowsDisp++)
										{
											keyDisp = SSCommon.TryParseString(_giSysConfGrid.GetData(rowsDisp, SSConstCheckDisp.BI_NODE_NO));
											// Rows whose node number is not a known base terminal,
											// such as IP terminals, keep their existing editor.
											if (!MainDataList.TerminalBaseList.ContainsKey(keyDisp))
											{
												continue;
											}

											CellRange cellLocation = _giSysConfGrid.GetCellRange(rowsDisp, _giSysConfGrid.Cols["BI_LOCATION"].Index);
											// Cells painted with the uneditable colour are left
											// alone. The cell's display colour is the only signal
											// used to decide editability.
											if (SSConst.m_ColorUnEditable == cellLocation.StyleDisplay.BackColor)
											{
												continue;
											}

											tbDataDisp = MainDataList.TerminalBaseList[keyDisp];

											// A fresh combo for each row, with an empty first item
											// so a location can be cleared.
											ComboBox cmbLocation = new ComboBox();
											cmbLocation.Items.Add(String.Empty);

											// Release type "IX" offers at most the first 50
											// locations. For example, with 80 registered locations
											// the combo holds the blank item plus 50 entries, 51
											// items in all. With 30 locations, Math.Min gives 30
											// and all of them are offered.
											if (SSCommon.ChkReleaseType(tbDataDisp) == "IX")
											{
												for (int iLocation = 0, iMax = Math.Min(50, MainDataList.Locations.Count); iLocation < iMax; iLocation++)
												{
													cmbLocation.Items.Add(MainDataList.Locations[iLocation]);
												}
											}
											else
											{
												// Any other release type gets the whole location
												// list.
												cmbLocation.Items.AddRange(MainDataList.Locations.ToArray());
											}

											// The combo is attached as this cell range's editor
											// through StyleNew, so other cells keep their own
											// editor.
											cellLocation.StyleNew.Editor = cmbLocation;

											// Editable cells are reloaded from the saved terminal
											// data. Cells in any other colour keep their value,
											// but only if it is still one of the combo's items.
											// For example, an IX row set to the 60th location is
											// blanked, because only 50 are offered.
											if(SSConst.m_ColorEditable == cellLocation.StyleDisplay.BackColor)
											{
												locationDropDown = SSCommon.TBDataListRead(tbDataDisp, "BI_LOCATION");
												_giSysConfGrid.SetData(rowsDisp, SSConstCheckDisp.BI_LOCATION, locationDropDown);
											}
											else
											{
												locationDropDown = SSCommon.TryParseString(_giSysConfGrid.GetData(rowsDisp, SSConstCheckDisp.BI_LOCATION));
												if (!cmbLocation.Items.Contains(locationDropDown))
												{
													_giSysConfGrid.SetData(rowsDisp, SSConstCheckDisp.BI_LOCATION, String.Empty);
												}
											}

										}
									}
								}
								else
								{
									// Here only the displayed location text is refreshed, from the
									// terminal record for each row's node number.
									String nodeKey			= String.Empty;
									String address			= String.Empty;

									// Same named-grid lookup as above. When it fails, the form's
									// nested gdBase grids are searched instead.
									SystemConfigGrid _gi	= ( SystemConfigGrid )MdiChildren[0].Controls[SSConstControlsName.gdSysConf_Name];
									if ( null != _gi )
									{
										for ( int rows = _gi.Rows.Fixed; rows < _gi.Rows.Count; rows++ )
										{
											nodeKey = SSCommon.TryParseString( _gi.GetData( rows, SSConstCheckDisp.BI_NODE_NO ) );

											if ( MainDataList.TerminalBaseList.ContainsKey( nodeKey ) )
											{
												// Base terminals keep their location under
												// BI_LOCATION. IP terminals keep theirs under
												// SI_IP_TERMINAL_LOC, but both are written to the
												// grid's BI_LOCATION column.
												address = SSCommon.TBDataListRead( MainDataList.TerminalBaseList[ nodeKey ], "BI_LOCATION" );
												_gi.SetData( rows, SSConstCheckDisp.BI_LOCATION, address );
											}
											else if ( MainDataList.IPTerminalList.ContainsKey( nodeKey ) )
											{
												address = SSCommon.TBDataListRead( MainDataList.IPTerminalList[ nodeKey ], "SI_IP_TERMINAL_LOC" );
												_gi.SetData( rows, SSConstCheckDisp.BI_LOCATION, address );
											}
										}
									}
									else
									{
										// Find with true searches all nested controls, so gdBase
										// grids inside panels or tabs are found. Controls that are
										// not BaseGrid are ignored.
										foreach ( Control control in MdiChildren[0].Controls.Find( "gdBase", true ) )
										{
											BaseGrid _gb = control as BaseGrid;

											if ( _gb != null)
											{
												// This if has no braces. It governs only the for
												// loop, so grids lacking either column are skipped
												// entirely.
												if ( (_gb.Cols.Contains( SSConstCheckDisp.BI_NODE_NO ) ) && ( _gb.Cols.Contains( SSConstCheckDisp.BI_LOCATION ) ) )
												for ( int rows = _gb.Rows.Fixed + _gb.Rows.Frozen; rows < _gb.Rows.Count; rows++ )
												{
													// The loop starts after both the fixed and the
													// frozen rows, so frozen rows are never rewritten.
													nodeKey = SSCommon.TryParseString( _gb.GetData( rows, SSConstCheckDisp.BI_NODE_NO ) );

													if ( MainDataList.TerminalBaseList.ContainsKey( nodeKey ) )
													{
														address = SSCommon.TBDataListRead( MainDataList.TerminalBaseList[ nodeKey ], SSConstCheckDisp.BI_LOCATION );
														_gb.SetData( rows, SSConstCheckDisp.BI_LOCATION, address );
													}
													else if ( MainDataList.IPTerminalList.ContainsKey( nodeKey ) )
													{
														address = SSCommon.TBDataListRead( MainDataList.IPTerminalList[ nodeKey ], SSConstCheckDisp.SI_IP_TERMINAL_LOC );
														_gb.SetData( rows, SSConstCheckDisp.BI_LOCATION, address );
													}
												}
											}
										}
									}
								}
							}
						}

						// 「OK」がクリックされた場合
						if ( DialogResult.OK == ret )
						{
							// On OK the dialog may have changed address, group or tone data. List
							// screens are rebuilt to reload it, and the other forms are asked to
							// update themselves from the database.
							Form frm = this.MdiChildren[0];

							if ( frm.GetType().Equals( typeof( ListAddressCreate ) ) )
							{
								SSCommon.g_NextSelectName = SSConstCheckDisp.SI_ADDRESS_BOOK;
								SwitchShowChildForm( new ListAddressCreate( SQLConn ), SSConst.MainPanel.IPTermAddressCreate );
							}
							else if ( frm.GetType().Equals( typeof( ListGroupCreate ) ) )
							{
								// The link-panel combo's previous index is reset for the group,
								// contact-group and speed-dial lists only.
								m_SelLinkPanelComboPrevIndex = 0;
								SSCommon.g_NextSelectName = SSConstCheckDisp.SI_CALL_GROUP_INFO;
								SwitchShowChildForm( new ListGroupCreate( SQLConn ), SSConst.MainPanel.CallGroup );
							}
							else if ( frm.GetType().Equals( typeof( ListDoorphoneContactGroup ) ) )
							{
								m_SelLinkPanelComboPrevIndex = 0;
								SSCommon.g_NextSelectName = SSConstCheckDisp.CA_DP_CONTACT_GROUP01_VER3;
								SwitchShowChildForm( new ListDoorphoneContactGroup( SQLConn ), SSConst.MainPanel.ListDoorphoneContactGroup );
							}
							else if ( frm.GetType().Equals( typeof( ListCallToneRegist ) ) )
							{
								SSCommon.g_NextSelectName = SSConstCheckDisp.CA_AUTO_ANSWER;
								SwitchShowChildForm( new ListCallToneRegist( SQLConn ), SSConst.MainPanel.ListCallToneRegist );
							}
							else if ( frm.GetType().Equals( typeof( ListScheduleTransfer ) ) )
							{
								SSCommon.g_NextSelectName = SSConstCheckDisp.TS_CALL_REPORT_TRANSFER;
								SwitchShowChildForm( new ListScheduleTransfer( SQLConn ), SSConst.MainPanel.ListScheduleTransfer );
							}
							else if ( frm.GetType().Equals( typeof( ListSpeedDialBtn ) ) )
							{
								m_SelLinkPanelComboPrevIndex = 0;
								SSCommon.g_NextSelectName = SSConstCheckDisp.DS_SPEEDDIAL_BTN_1_MODE;
								SwitchShowChildForm( new ListSpeedDialBtn( SQLConn ), SSConst.MainPanel.ListSpeedDialBtn );
							}
							else if ( frm.GetType().Equals( typeof( ListUnlockSetting ) ) )
							{
								SSCommon.g_NextSelectName = SSConstCheckDisp.DS_UNLOCK_OPERATION_GROUP1;
								SwitchShowChildForm( new ListUnlockSetting( SQLConn ), SSConst.MainPanel.ListUnlockSetting );
							}
							else if ( frm.GetType().Equals( typeof( ListSetting ) ) )
							{
                                // A ListSetting grid is reloaded only when the pending column is
                                // absence transfer or delay transfer; otherwise OK changes nothing
                                // on it.
                                string strName = SSCommon.g_NextSelectName;
                                if (strName == SSConstCheckDisp.TS_ABSENCE_TRANSFER ||
                                    strName == SSConstCheckDisp.TS_DELAY_TRANSFER)
                                {
                                    SystemConfigGrid tabSysGridView = (SystemConfigGrid)MdiChildren[0].Controls[SSConstControlsName.gdSysConf_Name];
                                    if (tabSysGridView != null)
                                    {
                                        int selTab = SSCommon.g_TerminalDispRowsOffset;// ターミナルの表示順
                                        int iCount = MainDataList.SupportData.iTerminal_Disp_interval;
                                        // Reloads the grid page from the database. The page starts
                                        // at the current terminal row offset and holds the
                                        // configured display interval of terminals, for the
                                        // pending column group.
                                        tabSysGridView.IsSetGridData(SQLConn, selTab, iCount, SSCommon.g_NextSelectTag);
                                        String strSwitching = String.Empty;// 対象項目群
                                        // After the reload, the columns and then the rows for the
                                        // pending column are re-filtered, and user-name
                                        // registration is turned off.
                                        tabSysGridView.SwitchColVisible(SSCommon.g_NextSelectName, ref strSwitching);
                                        tabSysGridView.SwitchRowVisible(false, SSCommon.g_NextSelectTag, SSCommon.g_NextSelectName);
                                        tabSysGridView.UserNameRegistEnabled(false);
                                    }
                                }
							}
							else if ( frm.GetType().Equals( typeof( SystemDataRegistration ) ) )
							{
								( ( SystemDataRegistration )frm ).UpdateAddressIpTerminalListData( SQLConn );
							}
							else if ( frm.GetType().Equals( typeof( CallSetting ) ) )
							{
								( ( CallSetting )frm ).UpdateCallSettingData( SQLConn );
							}
							else if ( frm.GetType().Equals( typeof( TransferScheduleSetting ) ) )
							{
								// ターミナルデータの再読み込み
								TerminalDataList terminalData = new TerminalDataList();
								// A fresh list is initialised and filled from the database for
								// g_TerminalNumber, then replaces MainDataList.TerminalList before
								// the form clears its terminal data.
								SSCommon.SettingDataInit( ref terminalData );
								SSCommon.IsDBDataAllRead( SQLConn, SSCommon.g_TerminalNumber, ref terminalData, false, null);
								MainDataList.TerminalList = terminalData;

								( ( TransferScheduleSetting )frm ).ClearTerminalData();
							}
							else if ( frm.GetType().Equals( typeof( BodyEquipmentSetting ) ) )
							{
								( ( BodyEquipmentSetting )frm ).UpdateBodyEquipmentSetting( SQLConn );
							}
						}
					}

				}
				else if ( MainDataList.MainMenuItems[key].Equals( "EDIT_NETWORK" ) )
				{
					// 端末ネットワーク設定登録
					SSCommon.g_NextSelectTag = "SI";
					// Same pattern as the address-book branch, with g_NextSelectTag set to "SI"
					// before the network camera list is shown.
					SSCommon.g_NextSelectName = SSConstCheckDisp.SI_ADDRESS_BOOK;
					int sel_number = 0;
					bool btn_result = SSCommon.InitializeCheckDisp( true, SSCommon.g_TerminalDispRowsOffset, SSConstCheckDisp.SI_ADDRESS_BOOK, ref sel_number );
					m_NodeClickCancel = btn_result;
					SwitchShowChildForm( new ListNetworkCameraAddressCreate( SQLConn ), SSConst.MainPanel.Camera );
					m_NodeSelectMove = true;
				}
				else if ( MainDataList.MainMenuItems[key].Equals( "EDIT_EVENT" ) )
				{
					// 登録イベント
					SSCommon.g_NextSelectTag = "FU";
					// The same literal column name is passed to InitializeCheckDisp below; both
					// uses must stay identical.
					SSCommon.g_NextSelectName = "FU_NW_CAMERA_REPORT_TONE_COUNT";
					int sel_number = 0;
					bool btn_result = SSCommon.InitializeCheckDisp( true, SSCommon.g_TerminalDispRowsOffset, "FU_NW_CAMERA_REPORT_TONE_COUNT", ref sel_number );
					m_NodeClickCancel = btn_result;
					SwitchShowChildForm( new ListNwCameraEvent( SQLConn ), SSConst.MainPanel.ListNwCameraEvent );
					m_NodeSelectMove = true;
				}
				else if ( MainDataList.MainMenuItems[key].Equals( "EDIT_GROUP" ) )
				{
					// 通話グループの設定
					SSCommon.g_NextSelectTag = "SI";
					SSCommon.g_NextSelectName = SSConstCheckDisp.SI_CALL_GROUP_INFO;
					int sel_number = 0;
					bool btn_result = SSCommon.InitializeCheckDisp( true, SSCommon.g_TerminalDispRowsOffset, SSConstCheckDisp.SI_CALL_GROUP_INFO, ref sel_number );
					m_NodeClickCancel = btn_result;
					SwitchShowChildForm( new ListGroupCreate( SQLConn ), SSConst.MainPanel.CallGroup );
					m_NodeSelectMove = true;
				}
				else if ( MainDataList.MainMenuItems[key].Equals( "EDIT_CALL" ) )
				{
                    int i = 0;
                    // Row offset 0 is passed here, not the current offset. If no terminal
                    // qualifies for the contact-group column, a warning is shown and the node
                    // click is cancelled. No screen switch follows.
                    if (!SSCommon.CheckDispTerminal(true, 0, SSConstCheckDisp.CA_DP_CONTACT_GROUP01_VER3, ref i))
                    {
                        SSCommon.MessageComplete(MessageCommon.MsgComWarTerminalNotFound);
                        m_NodeClickCancel = true;
                        return;
                    }

                    // ドアホン呼出先設定
                    SSCommon.g_NextSelectTag = "CA";
					SSCommon.g_NextSelectName = SSConstCheckDisp.CA_DP_CONTACT_GROUP01_VER3;
					// The column offset is reset so the contact-group list opens at its first
					// column.
					SSCommon.g_TerminalDispColsOffset = 0;
					SwitchShowChildForm( new ListDoorphoneContactGroup( SQLConn ), SSConst.MainPanel.ListDoorphoneContactGroup );
					m_NodeSelectMove = true;
				}
				else if ( MainDataList.MainMenuItems[key].Equals( "EDIT_LOCATION" ) )
				{
					// 場所の登録
					SwitchShowChildForm( new LocationRegistration(), SSConst.MainPanel.None );
					m_NodeSelectMove = true;
				}
				else if ( MainDataList.MainMenuItems[key].Equals( "EDIT_DATETIME" ) )
				{
					// 日時設定
					SwitchShowChildForm( new DateTimeSetting(), SSConst.MainPanel.None );
					m_NodeSelectMove = true;
				}
				else if ( MainDataList.MainMenuItems[key].Equals( "EDIT_SETTING" ) )
				{
					// 各種設定
					string oldConnectMode	= MainDataList.SystemData.Transmission;
					// Values captured before the dialog, so that changes made inside it can be
					// detected afterwards.
					string oldSystemName	= MainDataList.SystemData.SystemName;
					string oldNIC			= MainDataList.SupportData.BroadcastNicName;

					using ( SupportSoftSetting f = new SupportSoftSetting() )
					{
						// The DialogResult is ignored; the dialog's own ClosedMode decides whether
						// its changes are acted on.
						f.ShowDialog();

						// OKボタンをクリックした場合
						if ( f.ClosedMode == DialogMode.OK )
						{
							// A changed transmission mode or broadcast NIC makes the open list
							// screen rebuild itself so it uses the new values. Screens of other
							// types are left as they are.
							if ( ( oldConnectMode != MainDataList.SystemData.Transmission ) || ( oldNIC != MainDataList.SupportData.BroadcastNicName ) )
							{
								// ターミナル一覧画面がすでに表示されている場合は、
								// 送信方法の更新のため、再描画する
								if ( MdiChildren[0].GetType().Equals( typeof( ListFirmwareVersionUp ) ) )
								{
									SwitchShowChildForm( new ListFirmwareVersionUp(), SSConst.MainPanel.None );
								}
								else if ( MdiChildren[0].GetType().Equals( typeof( ListSettingFileUpload ) ) )
								{
									SwitchShowChildForm( new ListSettingFileUpload(), SSConst.MainPanel.None );
								}
								else if ( MdiChildren[0].GetType().Equals( typeof( ListSettingFileDownload) ) )
								{
									SwitchShowChildForm( new ListSettingFileDownload(), SSConst.MainPanel.None );
								}
								else if ( MdiChildren[0].GetType().Equals( typeof( TerminalSearch  ) ) )
								{
									SwitchShowChildForm( new TerminalSearch(), SSConst.MainPanel.None );
								}
								else if ( MdiChildren[0].GetType().Equals( typeof( ListSettingAssociation  ) ) )
								{
									SwitchShowChildForm( new ListSettingAssociation(), SSConst.MainPanel.None );
								}
								else if ( MdiChildren[0].GetType().Equals( typeof( ListSIFFileUpload  ) ) )
								{
									SwitchShowChildForm( new ListSIFFileUpload(), SSConst.MainPanel.None );
								}
								else if ( MdiChildren[0].GetType().Equals( typeof( ListSIFFileDownload  ) ) )
								{
									SwitchShowChildForm( new ListSIFFileDownload(), SSConst.MainPanel.None );
								}
								else if ( MdiChildren[0].GetType().Equals( typeof( ListCertificateUpload  ) ) )
								{
									// The certificate screen is rebuilt in the same mode it was
									// showing.
									CertificateSelectMode mode = ( MdiChildren[0] as ListCertificateUpload ).Mode;
									SwitchShowChildForm( new ListCertificateUpload( mode ), SSConst.MainPanel.None );
								}
							}

							// Only a changed system name triggers the reconnect, the file deletion
							// and the title update below.
							if ( oldSystemName != MainDataList.SystemData.SystemName )
							{
								// ターミナル設定ファイルの名前を、MainDataList.SystemData.SystemNameで
								// 新規で作成ると、SYSTION NameがNullの場合、前回作成されたファイルが残る
								// のを防ぐため、旧ファイルを削除する

                                // SQLite切断
                                if (null != SQLConst.g_SqlConn)
                                {
                                    // The shared global connection is the one closed, and the
                                    // local variable is pointed at it. A new connection is then
                                    // opened and assigned to SQLConn, so the finally block closes
                                    // that one.
                                    SQLConn = SQLConst.g_SqlConn;
                                    SQLCommon.CloseDataBese(ref SQLConn);
                                }

                                // SQLite生成
                                SQLConn = SQLCommon.OpenDataBese(true);

                                // The database file is named from the old system name with the
                                // NewIXSystem prefix.
                                MethodCommon.DeleteFile(SSCommon.g_ProgramDataPath + "\\SystemData\\NewIXSystem" + oldSystemName + ".db");

                                // タイトル更新
                                if (this.MdiChildren.Length > 0)
                                {
                                    string strSystemName = SSConstLanguage.LanguageData.SysLblSysName;
                                    // The title is kept up to and including the system-name label,
                                    // and the new name is appended. For example, with the label
                                    // "System Name:", the title "List - System Name:Old" becomes
                                    // "List - System Name:New". oldSystemName is reused to hold
                                    // the new title.
                                    oldSystemName = this.MdiChildren[0].Text.Substring(0, this.MdiChildren[0].Text.IndexOf(strSystemName) + strSystemName.Length) + MainDataList.SystemData.SystemName;
                                    this.MdiChildren[0].Text = oldSystemName;
								}
							}
						}
					}
				}

				// Reached only when no branch returned early.
				SSCommon.WriteLog( "Debug::Parent::" + MethodBase.GetCurrentMethod().Name + "::END   " );
			}
			catch ( Exception ex )
			{
				// エラーメッセージ
				SSCommon.MessageError( this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex );
			}
			finally
			{
				//-----------------
				// SQLite close
				//-----------------
				if ( null != SQLConst.g_SqlConn )
				{
					// The connection is closed only while the global connection is non-null.
					SQLCommon.CloseDataBese(ref SQLConn);
				}
			}
		}
		#endregion 

		//===============================================================================
		/// <summary>
		/// 「言語設定」メニュー選択時の処理を行います。
		/// SortedList MainMenuItems項目（LANGUAGE_XXX）
		/// LANGUAGE_JPN   → 言語設定 日本語
		/// LANGUAGE_ENG   → 言語設定 English
		/// LANGUAGE_FRE   → 言語設定 French
		/// LANGUAGE_SPA   → 言語設定 Spanish
		/// LANGUAGE_DUT   → 言語設定 Dutch
		/// LANGUAGE_ZHT   → 言語設定 繁体字中国語
		/// LANGUAGE_ZHC   → 言語設定 簡体字中国語
		/// </summary>
		/// <param name="sender">イベント発生元のオブジェクト</param>
		/// <param name="e">イベントのパラメタ</param>
		private void MenuLanguage_Click( object sender, EventArgs e )
		{
			// Declared outside the try block so the finally block can close it on every path.
			SQLiteConnection SQLConn = null;
			try
			{
				// Both the Response and Debug start lines are logged. The Response end line is
				// written in the finally block, so it appears even on early returns.
				SSCommon.WriteLog( "Response::Parent::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::START");
				SSCommon.WriteLog("Debug::Parent::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::START");

				// メニューストリップにフォーカスを移動
				msMenu.Focus( );

				// ヘルプ画面が表示されていた場合は終了にする
				if ( SSCommon.frmHelp != null )
				{
					SSCommon.frmHelp.Close();
				}


				//-----------------
				// SQLite open
				//-----------------
				SQLConn = SQLCommon.OpenDataBese(true);

                // Same save gate as the Edit menu; Cancel leaves the language unchanged.
                DialogResult saveDiag = IsFinishSave(SQLConn);
                if (DialogResult.Cancel == saveDiag)
				{
					return;
				}

				//-----------------
				// メインメニュー
				//-----------------
				LanguageCommon.g_DisplayLanguage = String.Empty;
				// The menu item's string form is the key into MainMenuItems.
				string key = SSCommon.TryParseString(sender);

				// Maps the menu ID to a digit code, "1" to "7" in the order listed in the summary.
				// An unknown ID returns with g_DisplayLanguage left empty.
				switch (MainDataList.MainMenuItems[key])
				{
					case "LANGUAGE_JPN":
						LanguageCommon.g_DisplayLanguage = "1";
						break;
					case "LANGUAGE_ENG":
						LanguageCommon.g_DisplayLanguage = "2";
						break;
					case "LANGUAGE_FRE":
						LanguageCommon.g_DisplayLanguage = "3";
						break;
					case "LANGUAGE_SPA":
						LanguageCommon.g_DisplayLanguage = "4";
						break;
					case "LANGUAGE_DUT":
						LanguageCommon.g_DisplayLanguage = "5";
						break;
					case "LANGUAGE_ZHT":
						LanguageCommon.g_DisplayLanguage = "6";
						break;
					case "LANGUAGE_ZHC":
						LanguageCommon.g_DisplayLanguage = "7";
						break;
					default:
						return;
				}
				// Choosing the current language returns before the selection is captured and
				// before ChangeLanguage runs.
				if( MainDataList.SupportData.Language.Equals(LanguageCommon.g_DisplayLanguage) )
				{
					return;
				}
                // The tree selection is captured before the language switch, so SwitchMenu can
                // reselect the same node after the menu is rebuilt.
                int			level, groupIndex = 0, itemIndex = 0;
                string		selectedName;

                // 選択中のノード情報を保持
                selectedName	= SysConfTreeMenu.SelectedNode.Name;
                level			= SysConfTreeMenu.SelectedNode.Level;

                // A top-level node records its own index as groupIndex, with itemIndex left at 0.
                // A child node records its parent's index and its own. For example, the second
                // item under the third group gives groupIndex 2 and itemIndex 1.
                if ( level == 0 )
                {
                    groupIndex = SysConfTreeMenu.SelectedNode.Index;
                }
                else
                {
                    groupIndex	= SysConfTreeMenu.SelectedNode.Parent.Index;
                    itemIndex	= SysConfTreeMenu.SelectedNode.Index;
                }

				// The new code is stored in SupportData.Language only when ChangeLanguage reports
				// success.
				if ( LanguageCommon.ChangeLanguage( this ) )
				{
					MainDataList.SupportData.Language = LanguageCommon.g_DisplayLanguage;
					// データリスト更新（BaseComboBoxの更新のため）
					String[] keyList = MainDataList.TerminalBaseList.Keys.ToArray();
					for (int i = 0; i < keyList.Length; i++)
					{
						// Every base terminal record gets the code in BI_LANGUAGE_VER2.
						// BI_LANGUAGE gets the same code, except for Japanese ("1"), which stores
						// the language name text. SwitchMenu then rebuilds the menu from the
						// captured selection.
						MainDataList.TerminalBaseList[keyList[i]].TerminalData["BI_LANGUAGE_VER2"] = LanguageCommon.g_DisplayLanguage;
						if( LanguageCommon.g_DisplayLanguage == "1"  )
						{
							// 日本語のみバイナリ上は日本語
							MainDataList.TerminalBaseList[keyList[i]].TerminalData["BI_LANGUAGE"] = "日本語";
						}
						else
						{
							MainDataList.TerminalBaseList[keyList[i]].TerminalData["BI_LANGUAGE"] = LanguageCommon.g_DisplayLanguage;
						}
					}

					// 言語変更
                    SwitchMenu(SQLConn, SwitchDisplay.CheckedList, selectedName, level, groupIndex, itemIndex);
				}
				else
				{
					// On failure only a log line is written. SupportData.Language keeps the old
					// value, while g_DisplayLanguage already holds the new code.
					SSCommon.WriteLog( "Error::Parent::" + System.Reflection.MethodBase.GetCurrentMethod().Name + ":: Thread LanguageCommon.ChangeLanguage() ERROR");
				}
				SSCommon.WriteLog("Debug::Parent::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::END");
				return;
			}
			catch ( Exception ex )
			{
				// エラーメッセージ
				SSCommon.MessageError( this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex );
				return;
			}
			finally
			{
				// Runs on every path, including the early returns above.
				EndDispChangeMessage();
				//-----------------
				// SQLite close
				//-----------------
				SQLCommon.CloseDataBese(ref SQLConn);

                // Unlike the Edit handler, the connection is closed here without a null check of
                // the global connection.
                SSCommon.WriteLog("Response::Parent::" + MethodBase.GetCurrentMethod().Name + "::END");
            }

		}

	}
}
