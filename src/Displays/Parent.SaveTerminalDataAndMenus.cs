/*
 * Validates and saves the settings screen open as an MDI child, builds the menu bar from the menu
 * caption file, and rebuilds the tree and menus after a language change. It also handles the
 * form's Shown, update-button and view-switch events. Each event handler opens its own SQLite
 * connection and closes it in a finally block. The handlers and helpers share process-wide state
 * held in SSCommon and MainDataList: the current terminal number, the edit flag, the node key and
 * the loaded terminal data. IsSaveTerminalData picks a branch by the child form's exact runtime
 * type. It runs input validation, then consistency validation, and saves only when both pass; a
 * failure closes the progress dialog and shows the collected message.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Linq;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using SupportTool.Commons;
using SupportTool.ConfigFiles;
using SupportTool.Controls;
using SupportTool.Dialogs;
using SupportTool.Displays;
using SupportTool.Forms;
using SupportTool.Sql;

namespace SupportTool.Displays
{
	public partial class Parent : ParentDisplay
	{
		/// <summary>
		/// 設定内容保存対象判定
		/// </summary>
		/// <param name="SqlConn">SQLコネクション</param>
		/// <param name="rfForm">子画面クラス(Reflection)</param>
		/// <param name="strKeynode">システム設定ツリーキー</param>
		/// <returns>true：セーブ対象 false：対象なし</returns>
		private bool IsSaveTerminalData(SQLiteConnection SqlConn, Form rfForm, out string strKeynode)
		{
			// One local per supported child screen type; only the one whose type matches rfForm is
			// assigned. The others stay null.
			BaseDataRegistration bdrDisplay = null;
			BodyEquipmentSetting besDisplay = null;
			CallSetting csDisplay = null;
			PagingSetting psDisplay = null;
			FunctionSetting fsDisplay = null;
			MaintenanceSetting msDisplay = null;
			NetworkSetting nsDisplay = null;
			SystemDataRegistration srDisplay = null;
			TerminalUtilSetting tusDisplay = null;
			TransferScheduleSetting tssDisplay = null;
			bool bSave = false;
			string strMessage = string.Empty;
			string rfDeviceType = null;

			// Every catch in this partial either rethrows unchanged or reports through
			// SSCommon.MessageError; none returns a fallback value.
			try
			{
SSCommon.WriteLog("Debug::Parent::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::START " + " rfForm.GetType()=[" + rfForm.GetType() + "]");

				// Assigned first so an unmatched form type still passes an empty prefix to
				// GetSaveDataNode below.
				strKeynode = string.Empty;

				//キーノード設定
				if (rfForm.GetType() == typeof(BaseDataRegistration))
				{
					bdrDisplay = (BaseDataRegistration)rfForm;
					// The extend mode is read before validation so the same value can be written
					// back to the terminal base data whenever either check fails.
					TerminalBaseDataList terminalBase = MainDataList.TerminalBaseList[SSCommon.g_TerminalNumber];
					string extendMode = SSCommon.TBDataListRead(terminalBase, "BI_SYSTEM_EXTEND_MODE");

					// Each branch follows the same two-stage gate: IsInputData, then
					// IsConsistency. Both append their reason to strMessage, and the screen's save
					// runs only when both return true.
					if (bdrDisplay.IsInputData(ref strMessage))
					{
						if (bdrDisplay.IsConsistency(ref strMessage))
						{
							// This is the only save call that receives the extend mode read above.
							bdrDisplay.IsSaveTerminalData(SqlConn, extendMode);
							bSave = true;
						}
						else
						{
							// The progress message dialog runs on g_MsgFormThread, so it is ended
							// through Invoke before the warning is shown.
							Invoke(new SSCommon.ThreadDialogEndDelegate(SSCommon.ThreadDialogEnd), SSCommon.g_MsgFormThread);
							SSCommon.TBDataListWrite(ref terminalBase, "BI_SYSTEM_EXTEND_MODE", extendMode);
							SSCommon.MessageWarning(strMessage);
						}
					}
					else
					{
						Invoke(new SSCommon.ThreadDialogEndDelegate(SSCommon.ThreadDialogEnd), SSCommon.g_MsgFormThread);
						SSCommon.TBDataListWrite(ref terminalBase, "BI_SYSTEM_EXTEND_MODE", extendMode);
						SSCommon.MessageWarning(strMessage);
					}
					// The key node is set whether or not the save ran, so the caller gets a key
					// node even when the result is false.
					strKeynode = "BI";
				}
				else if (rfForm.GetType() == typeof(NetworkSetting))
				{
					nsDisplay = (NetworkSetting)rfForm;
					if (nsDisplay.IsInputData(ref strMessage))
					{
						if (nsDisplay.IsConsistency(ref strMessage))
						{
							// For the network screen, the IP address update runs before the
							// terminal data is saved, on the same connection.
							nsDisplay.UpdateIPAddress(SqlConn);
							nsDisplay.IsSaveTerminalData(SqlConn);
							bSave = true;
						}
						else
						{
							Invoke(new SSCommon.ThreadDialogEndDelegate(SSCommon.ThreadDialogEnd), SSCommon.g_MsgFormThread);
							SSCommon.MessageWarning(strMessage);
						}
					}
					else
					{
						Invoke(new SSCommon.ThreadDialogEndDelegate(SSCommon.ThreadDialogEnd), SSCommon.g_MsgFormThread);
						SSCommon.MessageWarning(strMessage);
					}
					strKeynode = "NE";
				}
				else if (rfForm.GetType() == typeof(BodyEquipmentSetting))
				{
					besDisplay = (BodyEquipmentSetting)rfForm;
					// Some screens validate input against the database and take the connection
					// here; others validate from the form alone.
					if (besDisplay.IsInputData(SqlConn, ref strMessage))
					{
						if (besDisplay.IsConsistency(ref strMessage))
						{
							besDisplay.IsSaveTerminalData();
							bSave = true;
						}
						else
						{
							Invoke(new SSCommon.ThreadDialogEndDelegate(SSCommon.ThreadDialogEnd), SSCommon.g_MsgFormThread);
							SSCommon.MessageWarning(strMessage);
						}
					}
					else
					{
						Invoke(new SSCommon.ThreadDialogEndDelegate(SSCommon.ThreadDialogEnd), SSCommon.g_MsgFormThread);
						SSCommon.MessageWarning(strMessage);
					}
					strKeynode = "DS";
				}
				else if (rfForm.GetType() == typeof(CallSetting))
				{
					csDisplay = (CallSetting)rfForm;
					if (csDisplay.IsInputData(SqlConn, ref strMessage))
					{
						if (csDisplay.IsConsistency(ref strMessage))
						{
							csDisplay.IsSaveTerminalData(SqlConn);
							bSave = true;
						}
						else
						{
							Invoke(new SSCommon.ThreadDialogEndDelegate(SSCommon.ThreadDialogEnd), SSCommon.g_MsgFormThread);
							SSCommon.MessageWarning(strMessage);
						}
					}
					else
					{
						Invoke(new SSCommon.ThreadDialogEndDelegate(SSCommon.ThreadDialogEnd), SSCommon.g_MsgFormThread);
						SSCommon.MessageWarning(strMessage);
					}
					strKeynode = "CA";
				}
				else if (rfForm.GetType() == typeof(PagingSetting))
				{
					psDisplay = (PagingSetting)rfForm;
					if (psDisplay.IsInputData(SqlConn, ref strMessage))
					{
						if (psDisplay.IsConsistency(ref strMessage))
						{
							psDisplay.IsSaveTerminalData();
							bSave = true;
						}
						else
						{
							Invoke(new SSCommon.ThreadDialogEndDelegate(SSCommon.ThreadDialogEnd), SSCommon.g_MsgFormThread);
							SSCommon.MessageWarning(strMessage);
						}
					}
					else
					{
						Invoke(new SSCommon.ThreadDialogEndDelegate(SSCommon.ThreadDialogEnd), SSCommon.g_MsgFormThread);
						SSCommon.MessageWarning(strMessage);
					}
					strKeynode = "PA";
				}
				else if (rfForm.GetType() == typeof(FunctionSetting))
				{
					fsDisplay = (FunctionSetting)rfForm;
					if (fsDisplay.IsInputData(SqlConn, ref strMessage))
					{
						if (fsDisplay.IsConsistency(ref strMessage))
						{
							fsDisplay.IsSaveTerminalData();
							bSave = true;
						}
						else
						{
							Invoke(new SSCommon.ThreadDialogEndDelegate(SSCommon.ThreadDialogEnd), SSCommon.g_MsgFormThread);
							SSCommon.MessageWarning(strMessage);
						}
					}
					else
					{
						Invoke(new SSCommon.ThreadDialogEndDelegate(SSCommon.ThreadDialogEnd), SSCommon.g_MsgFormThread);
						SSCommon.MessageWarning(strMessage);
					}
					strKeynode = "FU";
				}
				else if (rfForm.GetType() == typeof(MaintenanceSetting))
				{
					msDisplay = (MaintenanceSetting)rfForm;
					if (msDisplay.IsInputData(ref strMessage))
					{
						if (msDisplay.IsConsistency(ref strMessage))
						{
							msDisplay.IsSaveTerminalData();
							bSave = true;
						}
						else
						{
							Invoke(new SSCommon.ThreadDialogEndDelegate(SSCommon.ThreadDialogEnd), SSCommon.g_MsgFormThread);
							SSCommon.MessageWarning(strMessage);
						}
					}
					else
					{
						Invoke(new SSCommon.ThreadDialogEndDelegate(SSCommon.ThreadDialogEnd), SSCommon.g_MsgFormThread);
						SSCommon.MessageWarning(strMessage);
					}
					strKeynode = "ME";
				}
				else if (rfForm.GetType() == typeof(SystemDataRegistration))
				{
					srDisplay = (SystemDataRegistration)rfForm;
					if (srDisplay.IsInputData(SqlConn, ref strMessage))
					{
						if (srDisplay.IsConsistency(ref strMessage))
						{
							srDisplay.IsSaveTerminalData(SqlConn);
							bSave = true;
						}
						else
						{
							Invoke(new SSCommon.ThreadDialogEndDelegate(SSCommon.ThreadDialogEnd), SSCommon.g_MsgFormThread);
							SSCommon.MessageWarning(strMessage);
						}
					}
					else
					{
						Invoke(new SSCommon.ThreadDialogEndDelegate(SSCommon.ThreadDialogEnd), SSCommon.g_MsgFormThread);
						SSCommon.MessageWarning(strMessage);
					}
					strKeynode = "SI";
				}
				else if (rfForm.GetType() == typeof(TerminalUtilSetting))
				{
					tusDisplay = (TerminalUtilSetting)rfForm;
					if (tusDisplay.IsInputData(ref strMessage))
					{
						if (tusDisplay.IsConsistency(ref strMessage))
						{
							tusDisplay.IsSaveTerminalData();
							bSave = true;
						}
						else
						{
							Invoke(new SSCommon.ThreadDialogEndDelegate(SSCommon.ThreadDialogEnd), SSCommon.g_MsgFormThread);
							SSCommon.MessageWarning(strMessage);
						}
					}
					else
					{
						Invoke(new SSCommon.ThreadDialogEndDelegate(SSCommon.ThreadDialogEnd), SSCommon.g_MsgFormThread);
						SSCommon.MessageWarning(strMessage);
					}
					strKeynode = "CU";
				}
				else if (rfForm.GetType() == typeof(TransferScheduleSetting))
				{
					tssDisplay = (TransferScheduleSetting)rfForm;
					if (tssDisplay.IsInputData(ref strMessage))
					{
						if (tssDisplay.IsConsistency(ref strMessage))
						{
							tssDisplay.IsSaveTerminalData();
							bSave = true;
						}
						else
						{
							Invoke(new SSCommon.ThreadDialogEndDelegate(SSCommon.ThreadDialogEnd), SSCommon.g_MsgFormThread);
							SSCommon.MessageWarning(strMessage);
						}
					}
					else
					{
						Invoke(new SSCommon.ThreadDialogEndDelegate(SSCommon.ThreadDialogEnd), SSCommon.g_MsgFormThread);
						SSCommon.MessageWarning(strMessage);
					}
					strKeynode = "TS";
				}
				else
				{
// Unknown screen types are only logged: nothing is validated or saved, bSave stays false and the
// key prefix stays empty.
SSCommon.WriteLog("Error::Parent::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::" + "rfForm.GetType()=[" + rfForm.GetType() + "] Save Nothing");
				}

				//デバイス種別キーを取得
				string devicetype = SSCommon.TBDataListRead(MainDataList.TerminalBaseList[SSCommon.g_TerminalNumber], "BI_DEVICE_TYPE");
				// The device type key name of the current terminal is combined with the screen
				// prefix by GetSaveDataNode to give the final save node. A device type missing
				// from DeviceTypes makes this lookup throw, and the catch rethrows it.
				rfDeviceType = MainDataList.DeviceTypes[devicetype].KeyName;

				//保存対象キーノードを取得
				strKeynode = SSCommon.GetSaveDataNode(strKeynode, rfDeviceType);

SSCommon.WriteLog("Debug::Parent::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::END    " +
					  "strKeynode:blnResult=[" + strKeynode + ":" + bSave.ToString() + "]");
			}
			catch (Exception)
			{
				// Rethrown as is; the calling handler reports it.
				throw;
			}

			//戻り値
			return bSave;
		}

		/// <summary>
		/// メニュー作成
		/// </summary>
		/// <returns>true:正常 false:異常</returns>
		private bool CreateMenu()
		{
			bool blnResult = false;

			try
			{
				// Starts empty; MenuBarCaptionFileLoad replaces it by ref with the top-level items
				// read from the caption file.
				ToolStripMenuItem[] aryTagMenuStrip = new ToolStripMenuItem[0];

				//メニューデータ取得
				blnResult = MenuBarCaptionFileLoad(ref aryTagMenuStrip);
				// If the caption file fails to load, the method returns false before any handler
				// is attached or item added.
				if (!blnResult)
				{
SSCommon.WriteLog("Error::Parent::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::IsMenuSettingFileLoad NG");
					return blnResult;
				}

				//メニュー作成
				for (int i = 0; i < aryTagMenuStrip.Length; i++)
				{
					// Each drop-down item takes its Click handler from its top-level item's Tag:
					// FILE, EDIT, LANGUAGE, TOOL or HELP. An unknown tag is logged once per
					// drop-down item and leaves that item without a handler.
					for (int cnt = 0; cnt < aryTagMenuStrip[i].DropDownItems.Count; cnt++)
					{
						if (SSCommon.TryParseString(aryTagMenuStrip[i].Tag).Equals("FILE"))
						{
							aryTagMenuStrip[i].DropDownItems[cnt].Click += new EventHandler(MenuFile_Click);
						}
						else if (SSCommon.TryParseString(aryTagMenuStrip[i].Tag).Equals("EDIT"))
						{
							aryTagMenuStrip[i].DropDownItems[cnt].Click += new EventHandler(MenuEdit_Click);
						}
						else if (SSCommon.TryParseString(aryTagMenuStrip[i].Tag).Equals("LANGUAGE"))
						{
							aryTagMenuStrip[i].DropDownItems[cnt].Click += new EventHandler(MenuLanguage_Click);
						}
						else if (SSCommon.TryParseString(aryTagMenuStrip[i].Tag).Equals("TOOL"))
						{
							aryTagMenuStrip[i].DropDownItems[cnt].Click += new EventHandler(MenuTool_Click);
						}
						else if (SSCommon.TryParseString(aryTagMenuStrip[i].Tag).Equals("HELP"))
						{
							aryTagMenuStrip[i].DropDownItems[cnt].Click += new EventHandler(MenuHelp_Click);
						}
						else
						{
SSCommon.WriteLog("Error::Parent::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::" + "[" + SSCommon.TryParseString(aryTagMenuStrip[i].Tag) + "] Nothing");
						}
					}

					//メニューの生成
					MainMenuStrip = new MenuStrip();
					msMenu.Items.AddRange(aryTagMenuStrip);
				}

				// Reached only when loading succeeded and the loops finished without throwing.
				blnResult = true;
			}
			catch (Exception)
			{
				throw;
			}

			//戻り値
			return blnResult;
		}

		/// <summary>
		/// MDIChildrenを閉じる
		/// </summary>
		private void CloseMdiChildren()
		{
			// Mono validates every text box of a closing form (.NET only the focused one) and one
			// showing a default (the CSR common name) marks an edit: closing a screen is no edit.
			bool blnEditFlag = SSCommon.g_EditFlag;
			try
			{
				// MdiChildren returns a new array, so closing forms while looping does not change
				// the collection being enumerated.
				foreach (Form fmTemp in MdiChildren)
				{
					fmTemp.Close();
					// Mono ignores Close on a form disabled by an open modal dialog (New System's OK
					// reloads the list inside one), leaving it in MdiChildren; .NET closes and
					// disposes it.
					if (!fmTemp.IsDisposed)
					{
						fmTemp.Dispose();
					}
				}
				// Restores the edit flag captured before the loop, undoing any change the closing
				// forms made to it.
				SSCommon.g_EditFlag = blnEditFlag;
			}
			catch (Exception)
			{
				throw;
			}
		}
		#region メニュー系処理
		/// <summary>
		/// メニューバー 言語変更時処理
		/// </summary>
		public void ChangeLanguage_MenuBar()
		{
			try
			{
SSCommon.WriteLog("Debug::Parent::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::START ");

				// Items are removed from the last index down, so the indices still to be visited
				// stay valid after each removal.
				for (int i = msMenu.Items.Count - 1; i >= 0; i--)
				{
					msMenu.Items.Remove(msMenu.Items[i]);
				}
				// The menu is rebuilt from the caption file, which is loaded again after the
				// language change; the bool result is not checked here.
				CreateMenu();
				SysConfTreeMenu.HideSelection = true;

SSCommon.WriteLog("Debug::Parent::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::END   ");
			}
			catch (Exception)
			{
				throw;
			}
		}
		#endregion
		/// <summary>
		/// 言語読み込み後の表示更新
		/// </summary>
		/// <returns>true:正常 false:異常</returns>
		public bool ChangeLanguage_TreeView()
		{
			bool blnResult = false;

			try
			{
SSCommon.WriteLog("Debug::Parent::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::START ");

				//ツリー削除
				m_NodeClickCancel = true;
				// m_NodeClickCancel stays true while nodes are removed and the tree is rebuilt. It
				// is cleared further down only on success, so a failed CreateTreeView returns with
				// the flag still set.
				for (int i = SysConfTreeMenu.Nodes.Count - 1; i >= 0; i--)
				{
					SysConfTreeMenu.Nodes.Remove(SysConfTreeMenu.Nodes[i]);
				}

				//ツリー作成
				blnResult = CreateTreeView(ref SysConfTreeMenu);
				if (!blnResult)
				{
					return blnResult;
				}

				//表示名称言語切り替え
				lblUnitTypeNameTitle.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9);
				lblUnitTypeName.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9);
				lblUnitTypeTitle.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9);
				lblUnitType.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9);
				SysConfTreeMenu.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9);
				msMenu.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9);
				ToplblName.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9);
				
				m_NodeClickCancel = false;

				blnResult = true;

SSCommon.WriteLog("Debug::Parent::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::END   ");
			}
			catch (Exception)
			{
				throw;
			}

			//戻り値
			return blnResult;
		}

		/// <summary>
		/// 表示時イベント
		/// </summary>
		private void Parent_Shown(object sender, EventArgs e)
		{
			// Stays null unless a system directory is already set. CloseDataBese in the finally
			// block receives whatever value is present.
			SQLiteConnection con = null;

			try
			{
SSCommon.WriteLog("Response::Parent::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::" + "START");
				// With a directory already set, that system is loaded straight away. Otherwise, if
				// saved systems exist under SystemData, the selection dialog opens; if none exist,
				// the new-system wizard opens by its type name.
				if(!string.IsNullOrEmpty(SSCommon.g_LoadSystemDirectry))
				{
				//システムデータ読込時
					//SQLite定義
					con = SQLCommon.OpenDataBese(true);
					
					//初期処理実行
					InitializeList(con, SSCommon.g_LoadSystemDirectry, false);
				}
				else
				{
					if (SSCommon.IsSystemExists(SSCommon.g_ProgramDataPath + "\\SystemData"))
					{
						//システムデータ読込
						using (SystemSelect systemSelect = new SystemSelect(this, false))
						{
							systemSelect.ShowDialog();
							// A Kill result from the selection dialog sets the close mode and
							// closes the parent form.
							if (systemSelect.ClosedMode == SystemSelect.CloseMode.Kill)
							{
								m_CloseMode = CloseMode.Kill;
								Close();
							}
						}
					}
					else
					{
						//システム新規作成ウィザードを開く
						string diag = "SupportTool.Dialogs.NewSystemCreate";
						WizardMenu(diag, false, true);
					}
				}
			}
			catch (OutOfMemoryException sex)
			{
// Out-of-memory during startup loading is shown as a "system busy" warning instead of the generic
// error report.
SSCommon.WriteLog("OutOfMemoryException::Parent::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::" + sex);
				SSCommon.MessageWarning(MessageCommon.MsgWarSystemIsBusy);
			}
			catch (Exception cause)
			{
				SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, cause);
			}
			finally
			{
				//SQLクローズ
				SQLCommon.CloseDataBese(ref con);

SSCommon.WriteLog("Response::Parent::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::" + "END");
			}
		}
		#region 更新ボタンイベント
		/// <summary>
		/// 更新ボタンクリック
		/// </summary>
		private void btnUpdate_Click(object sender, EventArgs e)
		{
			bool bSave = false;
			SQLiteConnection SqlConn = null;

			try
			{
SSCommon.WriteLog("Response::Parent::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::" + "START");

				//ヘルプフォームが表示されている場合は閉じる
				if (SSCommon.frmHelp != null)
				{
					// An open help form is closed before the save begins.
					SSCommon.frmHelp.Close();
				}

				//更新ボタンフォーカス
				lblUpdateButton.Focus();

				//連続での更新動作抑止
				SetSaveEnable(false);

				//SQLite定義
				SqlConn = SQLCommon.OpenDataBese(true);

				//ゼロマニュアル注意喚起メッセージ
				ShowZeroManualMessage();

				//セーブ実行
				bSave = IsSaveExec(SqlConn);

SSCommon.WriteLog("Response::Parent::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::" + "END blnResult=[" + bSave.ToString() + "]");
				// The completion message depends on the first MDI child: the location registration
				// screen gets its own message, and every other screen gets the generic update
				// message. Nothing is shown when the save result is false.
				if (bSave)
				{
					//新規設置のサブ画面の場合は設置専用のメッセージを表示する
					if (MdiChildren[0].GetType().Equals(typeof(LocationRegistration)))
					{
						//設置情報保存完了
						SSCommon.MessageComplete(MessageCommon.MsgCompLocation);
					}
					else
					{
						//更新完了
						SSCommon.MessageComplete(MessageCommon.MsgCompUpdate);
					}
				}
			}
			catch (Exception cause)
			{
				SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, cause);
			}
			finally
			{
				//SQLクローズ
				SQLCommon.CloseDataBese(ref SqlConn);
			}
		}
		#endregion

		#region スイッチ切り替え処理
		/// <summary>
		/// コントロールイベント 見方切り替え操作
		/// </summary>
		private void SwitchDisplay_CheckedChanged(object sender, EventArgs e)
		{
			// Stays Cancel unless there are unsaved edits and the save prompt is shown.
			DialogResult dlgResult = DialogResult.Cancel;
			SQLiteConnection SqlConn = null;

			try
			{
SSCommon.WriteLog("Response::Parent::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::" + "START");

				//SQLite定義
				SqlConn = SQLCommon.OpenDataBese(true);

				//設定変更データ有無
				if (SSCommon.g_EditFlag)
				{
					//変更内容が保存されていません。 保存しますか？
					dlgResult = IsFinishSave(SqlConn);

					//メッセージキャンセル
					if (DialogResult.Cancel == dlgResult)
					{
						// When the save prompt is cancelled, the switch is redrawn to match
						// CheckedTerminal with CodeExec cleared, and the handler returns without
						// changing the view.
						SwitchDisplay.CodeExec = false;
						SwitchDisplay.ShowSystemList(SwitchDisplay.CheckedTerminal);
						SwitchDisplay.CodeExec = true;
						return;
					}
				}

				//メッセージ表示開始
				SSCommon.CreateMessageThread(this, MessageCommon.MsgExec, MessageCommon.MsgExecSelectSystemLoad);

				//表示初期化処理
				SSCommon.InitializeDispParam();

				int intRow = 0;
				// A top-level tree node (Level 0) is replaced by its first child, so a category
				// selection resolves to its first setting node.
				string selectName = SysConfTreeMenu.SelectedNode.Name;
				if (SysConfTreeMenu.SelectedNode.Level == 0)
				{
					selectName = SysConfTreeMenu.SelectedNode.FirstNode.Name;
				}
SSCommon.WriteLog("Debug::Parent::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::" + "strKey=[" + selectName + "]");

				// If the selected setting has no matching terminal row, a message is shown,
				// further node selection is cancelled and the switch is reverted as on a cancelled
				// prompt.
				if (!SSCommon.CheckDispTerminal(true, SSCommon.g_TerminalDispRowsOffset, selectName, ref intRow))
				{
					SSCommon.MessageComplete(MessageCommon.MsgComWarTerminalNotFound);
					m_NodeSelectCancel = true;
					SwitchDisplay.CodeExec = false;
					SwitchDisplay.ShowSystemList(SwitchDisplay.CheckedTerminal);
					SwitchDisplay.CodeExec = true;
					return;
				}

				if (SwitchDisplay.CheckedTerminal)
				{
					// In terminal view, the current terminal number falls back to the first loaded
					// terminal when it is empty or no longer present in the list.
					if (string.IsNullOrEmpty(SSCommon.g_TerminalNumber))
					{
						SSCommon.g_TerminalNumber = MainDataList.TerminalBaseList.Keys.ElementAt(0);
					}
					else if (!MainDataList.TerminalBaseList.ContainsKey(SSCommon.g_TerminalNumber))
					{
						SSCommon.g_TerminalNumber = MainDataList.TerminalBaseList.Keys.ElementAt(0);
					}
				}

				// Garbage collection is requested only when terminal data is loaded.
				if (MainDataList.TerminalBaseList.Count > 0)
				{
					SSCommon.GCCollect();
				}

				if (SwitchDisplay.CheckedTerminal)
				{
					// All settings are read into a new TerminalDataList first, and
					// MainDataList.TerminalList is replaced only after the read returns.
					TerminalDataList tempTerminalData = new TerminalDataList();

					SSCommon.SettingDataInit(ref tempTerminalData);
					SSCommon.IsDBDataAllRead(SqlConn, SSCommon.g_TerminalNumber, ref tempTerminalData, false, null);
					MainDataList.TerminalList = tempTerminalData;
				}

				// The node key is reset to the terminal number column before SwitchMenu rebuilds
				// the screen.
				SSCommon.g_NodeKey = "BI_NODE_NO";
				SwitchMenu(SqlConn, SwitchDisplay.CheckedList);

				if (SwitchDisplay.CheckedList)
				{
					//表示行を表示端末行に合わせるため
					//C1FlexGridの表示行を取得する
					C1.Win.C1FlexGrid.C1FlexGrid c1FlexGrid = null;
					Form tempForm = null;

					if (MdiChildren.Length > 0)
					{
						tempForm = MdiChildren[0];
					}

					// In list view, the grid used to recover the selected terminal depends on the
					// setting node. The listed nodes use the child screen's gdBase grid. ME_FORMAT
					// uses it only when list initialisation is enabled. CA_DP_CALL_DST and
					// FU_CSR_COUNTRY use no grid. Every other node uses gdSysConf on g_ListForm.
					switch (selectName)
					{
						case "SI_NODE_LOCATION":
						case "SI_ADDRESS_BOOK":
						case "SI_CALL_GROUP_INFO":
						case "SI_USR_SOUND_SET_NO":
						case "CA_DP_CONTACT_GROUP01_VER3":
						case "CA_RING_CONF_TONE":
						case "CA_AUTO_ANSWER":
						case "CU_CONTACT_OUTPUT_1_NAME":
						case "PA_ALL_PAGING_DST":
						case "FU_UNLOCK_SOUND":
						case "FU_NW_CAMERA_REPORT_TONE_COUNT":
						case "FU_USE_SIF":
						case "FU_REC_MODE":
						case "FU_CHIME_WEEKLY_SCHED_SUN":
						case "TS_CALL_REPORT_TRANSFER":
						case "DS_SPEEDDIAL_BTN_1_MODE":
						case "DS_MAX_MONITOR_TIME":
						case "DS_UNLOCK_OPERATION_GROUP1":
						case "ME_FIRMWARE_UPDATE":
						case "ME_BACKUP":
							if (tempForm != null && tempForm.Controls.ContainsKey("gdBase"))
							{
								c1FlexGrid = (C1.Win.C1FlexGrid.C1FlexGrid)tempForm.Controls["gdBase"];
							}
							break;
						case "ME_FORMAT":
							if(!MainDataList.SupportData.bListInitializeUse)
							{
								//リストの初期化を使用しない場合はグリッドが消去されているため、画面生成してからスクロールする
								break;
							}
							if (tempForm != null && tempForm.Controls.ContainsKey("gdBase"))
							{
								c1FlexGrid = (C1.Win.C1FlexGrid.C1FlexGrid)tempForm.Controls["gdBase"];
							}
							break;
						case "CA_DP_CALL_DST":
						case "FU_CSR_COUNTRY":
							break;
						default:
							c1FlexGrid = (C1.Win.C1FlexGrid.C1FlexGrid)g_ListForm.Controls["gdSysConf"];
							break;
					}

					if (c1FlexGrid != null)
					{
						//先頭位置
						if (c1FlexGrid.Rows.Fixed + c1FlexGrid.Rows.Frozen <= c1FlexGrid.Row)
						{
							SSCommon.g_TerminalNumber = SSCommon.TryParseString(c1FlexGrid.GetData(c1FlexGrid.Row, "BI_NODE_NO"));
						}
						else
						{
							SSCommon.g_TerminalNumber = string.Empty;
						}
					}
					else
					{
						// With no grid, the terminal number is cleared.
						SSCommon.g_TerminalNumber = string.Empty;
					}

					// The device type label is refreshed from the terminal number just chosen,
					// including the cleared case.
					SetDeviceTypeLabel(SSCommon.g_TerminalNumber);
				}
			}
			catch (Exception cause)
			{
				SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, cause);
			}
			finally
			{
				//メッセージ終了
				Invoke(new SSCommon.ThreadDialogEndDelegate(SSCommon.ThreadDialogEnd), SSCommon.g_MsgFormThread);

				//SQLクローズ
				SQLCommon.CloseDataBese(ref SqlConn);

// The finally block always ends the message dialog through Invoke and closes the connection,
// including on the early returns above.
SSCommon.WriteLog("Response::Parent::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::" + "END");
			}
		}
		#endregion
	}
}
