/*
 * Child display that stacks four panels (installation location, address book, group and user
 * sound) under a title label and wires their grids' events to the handlers here. The constructor
 * must build the context menus before it subscribes to each grid's ContextMenuStrip.Opening, and
 * it attaches handlers only after the grids are initialised. The shown handlers mostly compare a
 * cell's new value with the original kept in its UserData and, on a difference, set the shared
 * SSCommon.g_EditFlag. A type change in an address grid is pushed into the group data through
 * SetGroupAddressBookRegisterdInfo. Click handlers open a SQLite connection for a camera or
 * location dialog and close it in a finally block.
 */
using C1.Win.C1FlexGrid;
using SupportTool.Commons;
using SupportTool.Controls;
using SupportTool.Dialogs;
using SupportTool.Forms;
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace SupportTool.Displays
{
	/// <summary>
	/// システムデータ登録クラス
	/// </summary>
	/// <seealso cref="SupportTool.Forms.ChildDisplay" />
	public partial class SystemDataRegistration : ChildDisplay
	{
		#region 定数

		/// <summary>
		/// 表示順番初期値
		/// </summary>
		private const int SEQUENCE_NUMBER_INIT = 1;

		/// <summary>
		/// エラー値 (見つからか)
		/// </summary>
		private const int NOT_FOUND_DATA = -1;

		/// <summary>
		/// 集計初期値
		/// </summary>
		private const int TOTAL_INIT = 0;

		/// <summary>
		/// Columns per group for plain and NewIX devices; the NewIX paste logic treats columns from
		/// 5 onward as pairs.
		/// </summary>
		private const int NUM_COLS_PER_GROUP_IX = 1;
		private const int NUM_COLS_PER_GROUP_NewIX = 2;
		private const int GROUP_SOUND_INDEX = 0;
		private const int GROUP_PICTURE_INDEX = 1;

		#endregion 定数

		#region メンバ変数

		/// <summary>
		/// 拡張モード
		/// </summary>
		private bool m_bExtendMode;

		/// <summary>
		/// グループ関連の親に表示時のW
		/// </summary>
		private int m_GroupListWidthParent;

		/// <summary>
		/// グループ関連の子に表示時のW
		/// </summary>
		private int m_GroupListWidthChild;

		/// <summary>
		/// Designer component container.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Title label; it is docked to the top, and its height is the Y offset of the first
		/// stacked panel.
		/// </summary>
		private Label lblTitle;

		/// <summary>
		/// 【コンボ変換用】通信方式端末
		/// </summary>
		private Dictionary<string, string> m_ConvertGroupComModeMethod = new Dictionary<string, string>();

		/// <summary>
		/// 設置場所情報
		/// </summary>
		private Controls.AddressBookLocation m_Location = new Controls.AddressBookLocation();

		/// <summary>
		/// アドレス帳情報
		/// </summary>
		private Controls.AddressBook m_Address = new Controls.AddressBook();

		/// <summary>
		/// グループ情報
		/// </summary>
		private Controls.Group m_Group = new Controls.Group();

		/// <summary>
		/// ユーザ音情報
		/// </summary>
		private Controls.UserSound m_UserSound = new Controls.UserSound();

		/// <summary>
		/// 機種名
		/// </summary>
		private string m_DeviceType = string.Empty;

		/// <summary>
		/// 機種種別名
		/// </summary>
		private string m_DeviceTypeName = string.Empty;

		private string m_ReleaseType = string.Empty;

		/// <summary>
		/// ネットワークカメラ関係情報
		/// </summary>
		private Dictionary<int, List<string>> m_CameraList = new Dictionary<int, List<string>>();

		/// <summary>
		/// プロファイル関係情報
		/// </summary>
		private Dictionary<string, List<string>> m_ProfileList = new Dictionary<string, List<string>>();

		/// <summary>
		/// 端末プロファイル関係情報
		/// </summary>
		private Dictionary<string, List<string>> m_TermProfileList = new Dictionary<string, List<string>>();

		/// <summary>
		/// SIP端末プロファイル関係情報
		/// </summary>
		private Dictionary<string, Dictionary<string, List<string>>> m_InternalProfileList = new Dictionary<string, Dictionary<string, List<string>>>();

		/// <summary>
		/// コンボボックス情報登録用(SIP以外)
		/// </summary>
		private Dictionary<string, string> m_CmbSetting = new Dictionary<string, string>();

		/// <summary>
		/// コンボボックス情報登録用(SIP)
		/// </summary>
		private Dictionary<string, string> m_CmbSettingSip = new Dictionary<string, string>();

		/// <summary>
		/// グループ情報
		/// </summary>
		private Dictionary<int, Dictionary<string, string>> m_GroupList = new Dictionary<int, Dictionary<string, string>>();

		/// <summary>
		/// 端末KEYで対応するグループ番号分散設定グループ用
		/// </summary>
		private Dictionary<string, int> m_GroupIPTermList = new Dictionary<string, int>();

		#endregion メンバ変数

		#region コンストラクタ

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="tstrMidNode">u/チュートリアル選択用</param>
		public SystemDataRegistration(string tstrMidNode)
		{
			// Any exception during construction is reported through MessageError and not rethrown,
			// so the form can open with only part of its wiring done.
			try
			{
				SSCommon.WriteLog("Debug::SystemDataRegistration::" + MethodBase.GetCurrentMethod().Name + "::START:");
				InitializeComponent();
				InitializeFontAndLabelText();

				// Clears the shared click flag each time this display is constructed.
				SSCommon.g_CheckClick = false;

				//// 子に表示
				m_Location.TabIndex = 0;
				// Tab order follows the vertical order: location, address book, group, user sound.
				m_Address.TabIndex = 1;
				m_Group.TabIndex = 2;
				m_UserSound.TabIndex = 3;

				// Here Controls is the form's own control collection, not the SupportTool.Controls
				// namespace used for the field types.
				Controls.Add(m_Location);
				Controls.Add(m_Address);
				Controls.Add(m_Group);
				Controls.Add(m_UserSound);

				// The title is docked before the panels are placed, so lblTitle.Height is the
				// height of the docked label.
				lblTitle.Dock = DockStyle.Top;

				// Each panel sits at X = 4 and starts where the one above ends; for example, a
				// 40-pixel title and a 100-pixel location panel put the address panel at Y = 140.
				m_Location.Location = new Point(4, lblTitle.Height);
				m_Address.Location = new Point(4, m_Location.Location.Y + m_Location.Height);
				m_Group.Location = new Point(4, m_Address.Location.Y + m_Address.Height);
				m_UserSound.Location = new Point(4, m_Group.Location.Y + m_Group.Height);

				// コンボボックス情報作成 通常
				m_CmbSetting.Add(string.Empty, string.Empty);
				// Key "1" maps to a localized label; the empty key gives a blank combo entry.
				m_CmbSetting.Add("1", SSConstLanguage.LanguageData.AddLblGrid_2);

				// コンボボックス情報作成 SIP
				m_CmbSettingSip.Add(string.Empty, string.Empty);
				// The SIP variant holds the same entries plus key "2" for SIP.
				m_CmbSettingSip.Add("1", SSConstLanguage.LanguageData.AddLblGrid_2);
				m_CmbSettingSip.Add("2", "SIP");

				// 初期化
				InitializeAddressBook();
				// Grids are filled before any handler below is attached, so this initial load
				// raises none of these change handlers.
				InitializeGroup();
				ClearTerminalData();

				// 右クリック追加
				m_Address.gdInterphoneList.TerminalData_InitializeContextMenu();
				// Each grid's context menu must exist before its ContextMenuStrip.Opening is
				// subscribed further down, or that access would find no menu.
				m_Address.gdIpTerminalList.TerminalData_InitializeContextMenu();
				m_Address.gdNwCameraList.TerminalData_InitializeContextMenu();
				// Assigns the group grid's menu, which the Opening subscription on the group grid
				// needs.
				Group_InitializeContextMenu();

				// イベント追加
				m_Location.btnLocation.Click += Location_btnLocation_Click;

				// アドレス帳情報
				m_Address.gdInterphoneList.Click += Address_gdInterphoneList_Click;
				m_Address.gdInterphoneList.CellChanged += Address_gdInterphoneList_CellChanged;
				m_Address.gdInterphoneList.ValidateEdit += Address_gdInterphoneList_ValidateEdit;
				m_Address.gdInterphoneList.KeyDown += Address_gdInterphoneList_KeyDown;
				// Editor key handling, menu opening and editor setup go to the grid's own methods,
				// not to handlers in this form.
				m_Address.gdInterphoneList.KeyDownEdit += m_Address.gdInterphoneList.TerminalData_KeyDownEdit;
				m_Address.gdInterphoneList.ContextMenuStrip.Opening += m_Address.gdInterphoneList.BaseGrid_ContextMenuStrip_Opening;
				m_Address.gdInterphoneList.SetupEditor += m_Address.gdInterphoneList.TerminalData_SetupEditor_Context;
				m_Address.gdIpTerminalList.Click += Address_gdIpTerminalList_Click;
				m_Address.gdIpTerminalList.CellChanged += Address_gdIpTerminalList_CellChanged;
				m_Address.gdIpTerminalList.ValidateEdit += Address_gdIpTerminalList_ValidateEdit;
				m_Address.gdIpTerminalList.KeyDown += Address_gdIpTerminalList_KeyDown;
				m_Address.gdIpTerminalList.KeyDownEdit += m_Address.gdIpTerminalList.TerminalData_KeyDownEdit;
				m_Address.gdIpTerminalList.ContextMenuStrip.Opening += m_Address.gdIpTerminalList.BaseGrid_ContextMenuStrip_Opening;
				m_Address.gdIpTerminalList.SetupEditor += m_Address.gdIpTerminalList.TerminalData_SetupEditor_Context;

				// ボタン
				m_Address.btnIpTermRegist.Click += Address_btnIpTermRegist_Click;
				m_Address.btnNwCameraRegist.Click += Address_btnNwCameraRegist_Click;

				// ネットワークカメラ
				m_Address.gdNwCameraList.KeyDown += Address_gdNwCameraList_KeyDown;
				m_Address.gdNwCameraList.Click += Address_gdNwCameraList_Click;
				m_Address.gdNwCameraList.CellChanged += Address_gdNwCameraList_CellChanged;
				m_Address.gdNwCameraList.BeforeSort += Address_gdNwCameraList_BeforeSort;
				m_Address.gdNwCameraList.ValidateEdit += Address_gdNwCameraList_ValidateEdit;
				m_Address.gdNwCameraList.KeyDownEdit += m_Address.gdNwCameraList.TerminalData_KeyDownEdit;
				m_Address.gdNwCameraList.ContextMenuStrip.Opening += m_Address.gdNwCameraList.BaseGrid_ContextMenuStrip_Opening;
				m_Address.gdNwCameraList.SetupEditor += m_Address.gdNwCameraList.TerminalData_SetupEditor_Context;
				m_Address.gdNwCameraList.OwnerDrawCell += m_Address.gdNwCameraList.BaseGrid_OwnerDrawCell;
				// C1FlexGrid raises OwnerDrawCell only when DrawMode is OwnerDraw, so the handler
				// attached above depends on this line.
				m_Address.gdNwCameraList.DrawMode = DrawModeEnum.OwnerDraw;

				// グループ情報
				m_Group.GroupListGrid.BeforeSort += Group_GroupListGrid_BeforeSort;
				m_Group.GroupListGrid.AfterSort += Group_GroupListGrid_AfterSort;
				m_Group.GroupListGrid.AfterEdit += Group_GroupListGrid_AfterEdit;
				m_Group.GroupListGrid.ValidateEdit += Group_GroupListGrid_ValidateEdit;
				m_Group.GroupListGrid.KeyDown += Group_GroupListGrid_KeyDown;
				m_Group.GroupListGrid.KeyDownEdit += Group_GroupListGrid_KeyDownEdit;
				m_Group.GroupListGrid.ContextMenuStrip.Opening += m_Group.GroupListGrid.BaseGrid_ContextMenuStrip_Opening;
				m_Group.GroupListGrid.SetupEditor += Group_GroupListGrid_SetupEditor;

				// ユーザ音情報
				m_UserSound.SoundListGrid.CellChanged += UserSound_SoundListGrid_CellChanged;
				m_UserSound.SoundListGrid.BeforeMouseDown += UserSound_SoundListGrid_BeforeMouseDown;
				m_UserSound.SoundListGrid.KeyDown += UserSound_SoundListGrid_KeyDown;
				m_UserSound.SoundListGrid.Click += UserSound_SoundListGrid_Click;
				m_UserSound.SoundListGrid.CellChecked += UserSound_SoundListGrid_CellChecked;

				// サイズ設定
				// アドレス帳情報
				m_Address.gdInterphoneList.Width = 1261;
				m_Address.gdIpTerminalList.Width = 1261;
				m_Address.gdNwCameraList.Width = 1261;

				// グループ情報
				m_Group.GroupListGrid.Width = 1261;

				// ユーザ音情報
				m_UserSound.SoundListGrid.Width = 1261;

				// タイトルバーにシステム名を付ける
				Text = ConfigFiles.MainDataList.TreeMenuNodes["SI"].NodeText + "] - [" + SSConstLanguage.LanguageData.SysLblSysName + ConfigFiles.MainDataList.SystemData.SystemName;

				// Applies control texts for every child control, keyed by this form's Name.
				SSCommon.SetControlText(this.Controls, this.Name);
				SSCommon.WriteLog("Debug::SystemDataRegistration::" + MethodBase.GetCurrentMethod().Name + "::END  :");
			}
			catch (Exception e)
			{
				// Errors go to a message dialog, and the constructor returns normally.
				SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, e);
			}
		}

		/// <summary>
		/// ラベルのフォントおよびテキスト初期化
		/// </summary>
		private void InitializeFontAndLabelText()
		{
			try
			{
				// Title uses the shared default font family at size 18, bold.
				lblTitle.Font = new Font(SSCommon.g_DefaultFont, 18, FontStyle.Bold);
				lblTitle.Text = ConfigFiles.MainDataList.TreeMenuNodes["SI"].NodeText;
			}
			catch (Exception e)
			{
				SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, e);
			}
		}

		#endregion コンストラクタ

		#region メンバ関数

		/// <summary>
		/// グループ右クリック追加
		/// </summary>
		public void Group_InitializeContextMenu()
		{
			// The catch only rethrows, so failures reach the caller; in the constructor they land
			// in its own catch.
			try
			{
				ContextMenuStrip tContextMenuStrip = new ContextMenuStrip();
				// Copy is added first and Paste second; the click handlers below are bound by
				// these positions (0 and 1).
				tContextMenuStrip.Items.Add(SSConstLanguage.LanguageData.ContextCopy, SSCommon.g_ImgCopy);
				tContextMenuStrip.Items.Add(SSConstLanguage.LanguageData.ContextPaste, SSCommon.g_ImgPaste);

				// 選択範囲をコピー
				tContextMenuStrip.Items[0].Click += (e, k) =>
				{
					m_Group.GroupListGrid.CellRangeCopy();
				};

				// 選択範囲に張り付け(専用)
				tContextMenuStrip.Items[1].Click += (e, k) =>
				{
					// まずは張り付け
					GroupCellRangePaste();

					// グループ集計の更新を行う
					CellRange rngSel = m_Group.GroupListGrid.Selection;
					// For device types other than NewIX, only the totals of each selected column
					// from column 5 onward are recomputed after the paste.
					if (!Commons.Device.IsNewIXInterphone(this.m_DeviceTypeName))
                    {
						for (int ncol = rngSel.c1; ncol <= rngSel.c2; ncol++)
						{
							// [グループ] 以降更新
							if (5 <= ncol)
							{
								SetGroupDataTotal(ncol);
							}
						}
						return;
					}

					// DeviceTypeがNewIXの場合
					// 選択範囲を取得
					int nSelRow, nSelCol, nSelRowTo, nSelColTo;
					// Row/Col is the anchor and RowSel/ColSel the cursor; the swaps below make the
					// range run low to high whatever the direction of selection.
					nSelRow = this.m_Group.GroupListGrid.Row;
					nSelCol = this.m_Group.GroupListGrid.Col;
					nSelRowTo = this.m_Group.GroupListGrid.RowSel;
					nSelColTo = this.m_Group.GroupListGrid.ColSel;
					if (nSelRow > nSelRowTo)
					{
						int nTmp = nSelRow;
						nSelRow = nSelRowTo;
						nSelRowTo = nTmp;
					}
					if (nSelCol > nSelColTo)
					{
						int nTmp = nSelCol;
						nSelCol = nSelColTo;
						nSelColTo = nTmp;
					}
					// Clamps the start to the first row below the fixed and frozen rows and to
					// column 5, the first group column.
					nSelRow = Math.Max(nSelRow, this.m_Group.GroupListGrid.Rows.Fixed + this.m_Group.GroupListGrid.Rows.Frozen); //固定行,スクロール位置を判定してならす
					nSelCol = Math.Max(nSelCol, 5);

					// 張りつけても値がないセルをクリア
					string tstrBceke = string.Empty;
					string tstrType = string.Empty;
					bool bEdit = false;
					bool bNoDataSetedFlag = false;
					for (int nRow = nSelRow; nRow <= nSelRowTo; nRow++)
					{
						// The row key decides eligibility: a base terminal must be of a NewIX
						// type, and otherwise the key must be in the IP terminal list; any other
						// row is skipped.
						tstrBceke = SSCommon.TryParseString(this.m_Group.GroupListGrid.GetData(nRow, "BI_NODE_NO"));

						// 普通端末 チェック
						if (ConfigFiles.MainDataList.TerminalBaseList.ContainsKey(tstrBceke))
						{
							tstrType = SSCommon.TBDataListRead(ConfigFiles.MainDataList.TerminalBaseList[tstrBceke], "BI_DEVICE_TYPE");
							if (!Device.IsNewIXInterphone(ConfigFiles.MainDataList.DeviceTypes[tstrType].KeyName)) continue;
						}
						else if (!ConfigFiles.MainDataList.IPTerminalList.ContainsKey(tstrBceke)) continue; // 普通端末、IP端末以外は、対応しない

						// 集計値が格納されている列を見ないようにループ内で1列先へ進める

                        for (int nCol = nSelCol; nCol <= nSelColTo; nCol++)
                        {
							// Group columns form pairs counted from column 5: even offsets (5, 7,
							// 9) are the first of a pair and odd offsets (6, 8) its partner.
							if (((nCol - 5) % 2) == 0)
							{
								// 集計列では、音量のみに貼り付ける。
								// ペースト禁止対象でなければ
								if (m_Group.GroupListGrid.GetCellRange(nRow, nCol).StyleDisplay.BackColor != SSConst.m_ColorUnEditable)
								{
									// An empty first cell clears its partner cell and marks it
									// uneditable.
									if (string.IsNullOrEmpty(SSCommon.TryParseString(this.m_Group.GroupListGrid.GetData(nRow, nCol)).Trim()))
									{
										// 音量がクリアの場合は、ペースト禁止にする。
										this.m_Group.GroupListGrid.SetData(nRow, nCol + 1, string.Empty);
										this.m_Group.GroupListGrid.GetCellRange(nRow, nCol + 1).StyleNew.BackColor = SSConst.m_ColorUnEditable;

										// リソースがクリアした場合、音量は制御できないため、最後に音量値を空文字にしておく
										if (nCol == nSelColTo)
										{
											bNoDataSetedFlag = true;
										}
									}
									else
									{
										// 音量セル自体は編集できないが、ユーザ音選択で有効化されることがあるため
										// その場合はEditable(編集可能)と同じセルに変更する
										if (m_Group.GroupListGrid.GetCellRange(nRow, nCol + 1).StyleDisplay.BackColor == SSConst.m_ColorUnEditable
											&& SSCommon.TryParseBoolean(m_Group.GroupListGrid.GetUserData(nRow, 4)))
										{
											// A locked partner is unlocked when the first cell has
											// a value and the row's UserData in column 4 is true.
											this.m_Group.GroupListGrid.GetCellRange(nRow, nCol + 1).StyleNew.BackColor = SSConst.m_ColorEditable;
											bEdit = true;
										}
									}
								}

								// 集計列の処理となるため、ひとつ先を見る(リソース/音量)
								nCol++;
							}
							else
							{
								// 上記処理で、音量クリアであるときは、音量リソースもペースト禁止にする
								if (this.m_Group.GroupListGrid.GetCellRange(nRow, nCol).StyleDisplay.BackColor == SSConst.m_ColorUnEditable
									&& !string.IsNullOrEmpty(SSCommon.TryParseString(this.m_Group.GroupListGrid.GetData(nRow, nCol - 1)).Trim()))
								{
									// Reached only when the selection starts on a partner column
									// (for example 6): it is unlocked if the column before it has
									// a value.
									this.m_Group.GroupListGrid.GetCellRange(nRow, nCol).StyleNew.BackColor = SSConst.m_ColorEditable;
									bEdit = true;
								}
							}
						}
					}

					// 編集可能セルに変更されていたら貼り付ける
					if (bEdit)
					{
						// Pastes again so that cells unlocked above also take the clipboard
						// values, then reads the selection again.
						GroupCellRangePaste();
						rngSel = m_Group.GroupListGrid.Selection;
					}

					// グループ集計の更新を行う
					if (8 <= rngSel.r1)
					{
						// 音量をクリアした場合は次の列まで更新する
						nSelColTo = rngSel.c2;
						if (bNoDataSetedFlag)
						{
							nSelColTo++;
						}

						for (int ncol = rngSel.c1; ncol <= nSelColTo; ncol++)
						{
							// [グループ] 以降更新
							if (5 <= ncol)
							{
								SetGroupDataTotal(ncol);
							}
						}
					}
				};

				// Replaces any menu the grid had with this one.
				m_Group.GroupListGrid.ContextMenuStrip = tContextMenuStrip;
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// 設置場所読み込みイベント
		/// </summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">イベント内容</param>
		private void Location_btnLocation_Click(object sender, EventArgs e)
		{
			// Kept outside the try so that finally can close it on every exit path, including the
			// Cancel return.
			SQLiteConnection tSQLite = null;
			try
			{
				SSCommon.WriteLog("Response::SystemDataRegistration::" + MethodBase.GetCurrentMethod().Name + "::START");
				// The parent form of this display's form is cast to Parent; it performs the
				// pending-save check and receives the reload.
				Parent tParent = (Parent)this.FindForm().ParentForm;

				// データベースオープン
				tSQLite = Sql.SQLCommon.OpenDataBese(true);

				// 先に変更かを確認しておく
				DialogResult dialogResult = tParent.IsFinishSave(tSQLite);
				// Cancel from the save check ends the handler before the location dialog is shown.
				if (DialogResult.Cancel == dialogResult)
                {
					// キャンセル時は何もしない
					return;
                }

				using (LocationRegistrationDialog locationRegistrationDialog = new LocationRegistrationDialog(false))
				{
					if (DialogResult.OK == locationRegistrationDialog.ShowDialog())
					{
						SSCommon.WriteLog("Response::SystemDataRegistration::" + MethodBase.GetCurrentMethod().Name + "::OK");

						// The location data is reloaded into the parent only after the dialog
						// returns OK.
						UpdateLocationData(tParent);
					}
				}
			}
			catch (Exception ex)
			{
				SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
			}
			finally
			{
				// Runs on success, on Cancel and on exception.
				Sql.SQLCommon.CloseDataBese(ref tSQLite);
				SSCommon.WriteLog("Response::SystemDataRegistration::" + MethodBase.GetCurrentMethod().Name + "::END");
			}
		}

		/// <summary>
		/// IP端末-ネットワークカメラ指定クリックイベント
		/// </summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">イベント内容</param>
		private void Address_gdIpTerminalList_Click(object sender, EventArgs e)
		{
			// Opened before the mouse position is checked; the early returns still pass through
			// finally, which closes it.
			SQLiteConnection tSQLite = null;
			try
			{
				BaseGrid tBaseGrid = sender as BaseGrid;
				if (null == tBaseGrid)
				{
					return;
				}

				// データベースオープン
				tSQLite = Sql.SQLCommon.OpenDataBese(true);

				int nRow = tBaseGrid.MouseRow;
				int nCol = tBaseGrid.MouseCol;
				// MouseRow and MouseCol are negative when the click is not on a cell.
				if (0 > nRow || 0 > nCol)
				{
					return;
				}

				// ネットワークカメラ列でかつ、1行目はダウンロードのみのため対処外
				if (7 == nCol && 1 <= nRow)
				{
					// Cells painted as uneditable do not open the picker.
					if (tBaseGrid.GetCellRange(nRow, nCol).StyleDisplay.BackColor == SSConst.m_ColorUnEditable)
					{
						return;
					}
					tBaseGrid.Select(nRow, nCol);

					using (NetworkCameraSelect tNetworkCameraSelect = new NetworkCameraSelect(tSQLite, SSCommon.g_TerminalNumber))
					{
						// Column 6 holds the camera name that the picker reads and writes back.
						string tstrModelName = SSCommon.TryParseString(tBaseGrid.GetData(nRow, 6));

						tNetworkCameraSelect.SelectCamera = tstrModelName;
						// The grid and the edit flag change only on OK with a different camera;
						// choosing the same one leaves both untouched.
						if (DialogResult.OK == tNetworkCameraSelect.ShowDialog() && tNetworkCameraSelect.SelectCamera != tstrModelName)
						{
							tBaseGrid.SetData(nRow, 6, tNetworkCameraSelect.SelectCamera);

							SSCommon.g_EditFlag = true;
						}
					}
				}
			}
			catch (Exception ex)
			{
				SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
			}
			finally
			{
				Sql.SQLCommon.CloseDataBese(ref tSQLite);
			}
		}

		/// <summary>
		/// IP端末-変更イベント
		/// </summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">イベント内容</param>
		private void Address_gdIpTerminalList_CellChanged(object sender, RowColEventArgs e)
		{
			// While the shared update flag is false, every change to this grid is ignored.
			if (!SSCommon.g_ControlUpdateValue)
			{
				return;
			}

			try
			{
				BaseGrid tBaseGrid = sender as BaseGrid;
				if (null == tBaseGrid)
				{
					return;
				}

				int nRow = e.Row;
				int nCol = e.Col;

				//モードに応じて変更箇所異なるが 1=種別を対応
				if (1 == nCol || 6 == nCol)
				{
					//新しい値
					string tstrValue = SSCommon.TryParseString(tBaseGrid.GetData(nRow, nCol));

					//編集の処理を踏んでいないのに変更があった場合
					if (!SSCommon.g_EditFlag)
					{
						// UserData holds the value the cell was loaded with, so a change made
						// outside the editor (for example by the picker) still sets the edit flag.
						if (SSCommon.TryParseString(tBaseGrid.GetUserData(nRow, nCol)) != tstrValue)
						{
							SSCommon.g_EditFlag = true;
						}
					}

					// type変更時はグループも変える
					if (1 == nCol)
					{
						// Column 2 holds the terminal key; the group data is updated with the new
						// type on every change to column 1, even when the edit flag was already
						// set.
						string tstrBceke = SSCommon.TryParseString(tBaseGrid.GetData(nRow, 2));
						SetGroupAddressBookRegisterdInfo(tstrBceke, tstrValue);
					}
				}
			}
			catch (Exception ex)
			{
				SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
			}
		}

		/// <summary>
		/// IP端末-値変更イベント
		/// </summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">イベント内容</param>
		private void Address_gdIpTerminalList_ValidateEdit(object sender, ValidateEditEventArgs e)
		{
			// Runs before the edit is committed, so GetData still returns the old value.
			string tstrBefore = string.Empty;
			try
			{
				//イベント発生元変換
				BaseGrid tBaseGrid = sender as BaseGrid;
				if (null == tBaseGrid)
				{
					return;
				}

				//編集前の値
				tstrBefore = SSCommon.TryParseString((tBaseGrid.GetData(e.Row, e.Col)));

				int nCol = e.Col;

				// Only the combo-edited column 1 is checked; edits to other columns set no flag
				// here.
				if (1 == nCol)
				{
					//コンボボックス変換
					ComboBox tComboBox = tBaseGrid.Editor as ComboBox;
					// With no combo editor active there is nothing to compare.
					if (null == tComboBox)
					{
						return;
					}

					//変更後の値チェック
					if (SSCommon.TryParseString(tComboBox.SelectedItem) != tstrBefore)
					{
						// Only sets the flag and never clears it, so selecting the original value
						// again leaves it set.
						SSCommon.g_EditFlag = true;
					}
				}
			}
			catch (Exception ex)
			{
				SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
			}
		}

		/// <summary>
		/// 集合玄関機-集合玄関機(NetIO専用)クリックイベント
		/// </summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">イベント内容</param>
		private void Address_gdInterphoneList_Click(object sender, EventArgs e)
		{
			// Same open-then-close pattern as the IP terminal click handler.
			SQLiteConnection tSQLite = null;
			try
			{
				BaseGrid tBaseGrid = sender as BaseGrid;
				if (null == tBaseGrid)
				{
					return;
				}

				// データベースオープン
				tSQLite = Sql.SQLCommon.OpenDataBese(true);

				int nRow = tBaseGrid.MouseRow;
				int nCol = tBaseGrid.MouseCol;
				// Clicks outside any cell give negative coordinates and are ignored.
				if (0 > nRow || 0 > nCol)
				{
					return;
				}

				//モデル種別選択列でかつデータ行
				if (10 == nCol && 5 <= nRow)
				{
					if (tBaseGrid.GetCellRange(nRow, nCol).StyleDisplay.BackColor == SSConst.m_ColorUnEditable)
					{
						return;
					}

					tBaseGrid.Select(nRow, nCol);

					using (NetworkCameraSelect tNetworkCameraSelect = new NetworkCameraSelect(tSQLite, SSCommon.g_TerminalNumber))
					{
						// Column 9 holds the model name that the picker reads and writes back.
						string tstrModelName = SSCommon.TryParseString(tBaseGrid.GetData(nRow, 9));

						tNetworkCameraSelect.SelectCamera = tstrModelName;
						// Only a confirmed, different choice writes to the grid and sets the edit
						// flag.
						if (DialogResult.OK == tNetworkCameraSelect.ShowDialog() && tNetworkCameraSelect.SelectCamera != tstrModelName)
						{
							tBaseGrid.SetData(nRow, 9, tNetworkCameraSelect.SelectCamera);

							SSCommon.g_EditFlag = true;
						}
					}
				}
			}
			catch (Exception ex)
			{
				SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
			}
			finally
			{
				Sql.SQLCommon.CloseDataBese(ref tSQLite);
			}
		}

		/// <summary>
		/// 集合玄関機-変更イベント
		/// </summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">イベント内容</param>
		private void Address_gdInterphoneList_CellChanged(object sender, RowColEventArgs e)
		{
			// Ignores changes while the shared update flag is false.
			if (!SSCommon.g_ControlUpdateValue)
			{
				return;
			}

			try
			{
				BaseGrid tBaseGrid = sender as BaseGrid;
				if (null == tBaseGrid)
				{
					return;
				}

				int nRow = e.Row;
				int nCol = e.Col;

				//モードに応じて変更箇所異なるが 9=モデル種別を対応
				if (9 == nCol)
				{
					//編集の処理を踏んでいないのに変更があった場合
					if (!SSCommon.g_EditFlag)
					{
						//新しい値
						string tstrValue = SSCommon.TryParseString(tBaseGrid.GetData(nRow, nCol));

						//編集の処理を踏んでいないのに変更があった場合
						if (SSCommon.TryParseString(tBaseGrid.GetUserData(nRow, nCol)) != tstrValue)
						{
							SSCommon.g_EditFlag = true;
						}
					}
				}
				else if (1 == nCol)
				{
					//新しい値
					string tstrValue = SSCommon.TryParseString(tBaseGrid.GetData(nRow, nCol));

					//編集の処理を踏んでいないのに変更があった場合
					if (!SSCommon.g_EditFlag)
					{
						// Compares against the originally loaded value kept in UserData.
						if (SSCommon.TryParseString(tBaseGrid.GetUserData(nRow, nCol)) != tstrValue)
						{
							SSCommon.g_EditFlag = true;
						}
					}

					// type変更時はグループも変える
					string tstrKye = SSCommon.TryParseString(tBaseGrid.GetData(nRow, 2));
					// Runs on every type change, whether or not the edit flag was already set, so
					// group data follows the new type.
					SetGroupAddressBookRegisterdInfo(tstrKye, tstrValue);
				}
			}
			catch (Exception ex)
			{
				SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
			}
		}
		#endregion メンバ関数
	}
}
