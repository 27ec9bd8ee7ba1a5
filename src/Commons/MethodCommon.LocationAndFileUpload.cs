/*
 * Deletes files and folders, fills grid cells with drop-down editors for interphone terminals,
 * collects, checks and saves location names, and uploads one terminal's settings, with optional
 * sound and image files, over FTP and TCP messages. The location steps run in order:
 * CopyLocationData takes a snapshot of the grid, IsSaveLocation checks it, and SaveLocation calls
 * ChangeLocation to carry renamed locations into the terminal records before it rewrites the
 * location list. All methods share the static collections in MainDataList and the system directory
 * from SSCommon. FileUploadOneBase rebuilds the setting file from the database, uploads it, sends
 * an update message, then renames the stored file entries and rewrites the setting-file list.
 */
using C1.Win.C1FlexGrid;
using SupportTool.ConfigFiles;
using SupportTool.Controls;
using SupportTool.Transmissions;
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace SupportTool.Commons
{

	/// <summary> 汎用共通クラス </summary>
	public partial class MethodCommon
	{
		#region <<< FILEデータを取得する - File Data  >>>

		#region <<<DeleteFile - File Delete  >>>
		/// <summary>
		/// A missing path is skipped with no error. Any exception from the delete is logged and
		/// then rethrown, so callers still see the failure.
		/// </summary>
		public static void DeleteFile(string strFilePath)
		{
			try
			{
				if (File.Exists(strFilePath) == true)
				{
					File.Delete(strFilePath);
				}
			}
			catch (Exception ex)
			{
				SSCommon.WriteLog("Exception::MethodCommon::" + MethodBase.GetCurrentMethod().Name + "::" + ex);
				throw;
			}
		}
		#endregion

		#region DeleteDir
		/// <summary> ディレクトリを削除する </summary>
		/// <param name="strDirPath">ディレクトリ</param>
		/// <remarks></remarks>
		public static void DeleteDir(string strDirPath)
		{
			try
			{
				if (Directory.Exists(strDirPath) == true)
				{
					// The recursive flag removes everything inside the folder as well; without it
					// a folder that is not empty would throw.
					Directory.Delete(strDirPath, true);
				}
				else
				{
					// A missing folder is only written to the debug log and does not raise an
					// error.
					SSCommon.WriteLog("Debug::MethodCommon::" + MethodBase.GetCurrentMethod().Name + "::strDirPath=[" + strDirPath + "] Nothing");
				}
			}
			catch (Exception ex)
			{
				SSCommon.WriteLog("Exception::MethodCommon::" + MethodBase.GetCurrentMethod().Name + "::" + ex);
				throw;
			}
		}
		#endregion
		#endregion

		#region <<< 端末グリッドデータ作成 - Set Terminal Grid Data >>>

		#region SetComboBox
		/// <summary>
		/// Gives grid cells a combo-box editor for each interphone terminal. Rows come from
		/// TerminalBaseList starting at iDispRowsOffset. Columns walk one combined index that
		/// starts at g_TerminalDispColsOffset: base terminal keys first, then IP terminal keys.
		/// Example with 5 base keys, 2 IP keys, offset 4 and interval 4: j=0 is base key 4, j=1 is
		/// IP key 0, j=2 is IP key 1, and j=3 gives index 2, which is past the IP list, so the loop
		/// stops.
		/// </summary>
		public static void SetComboBox
		 (BaseGrid gdBase,
		 int iDispRowsOffset,
		 int ColdispInterval)
		{
			try
			{

				TerminalDataList objTermBase = new TerminalDataList();

				string strNodeNumber = string.Empty;
				string strDeviceType = string.Empty;
				string strDeviceTypeData = string.Empty;
				string _strTemp = string.Empty;

				CellRange col;

				// Limits how many base terminals one call looks at, counted from iDispRowsOffset.
				int grdRowsMax = MainDataList.SupportData.iTerminal_Disp_interval;
				int grdColsOffset = SSCommon.g_TerminalDispColsOffset;

				string[] tBaseKeys = MainDataList.TerminalBaseList.Keys.ToArray();
				string[] ipKeys = MainDataList.IPTerminalList.Keys.ToArray();

				int Row01 = iDispRowsOffset;
				// Editors start at the first non-frozen column; each row resets to it before
				// walking its links.
				int Col01 = gdBase.Cols.Frozen;
				// The target row starts below the fixed rows and moves down only for interphone
				// terminals, so non-interphone terminals leave no gap rows.
				int RowDataForIP = gdBase.Rows.Fixed;

				//AddEdit
				System.Windows.Forms.ComboBox CmBoxFlag = new System.Windows.Forms.ComboBox();
				// DropDownList style limits input to the listed items; the empty first item lets
				// the user clear a cell.
				CmBoxFlag.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
				CmBoxFlag.Items.Add(string.Empty);
				CmBoxFlag.Items.Add(SSConstLanguage.LanguageData.AddLblGrid_2);
				//IP専用
				System.Windows.Forms.ComboBox CmBoxFlag02 = new System.Windows.Forms.ComboBox();
				// The second editor adds a "SIP" choice. Each editor is one shared instance,
				// assigned to many cells.
				CmBoxFlag02.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
				CmBoxFlag02.Items.Add(string.Empty);
				CmBoxFlag02.Items.Add(SSConstLanguage.LanguageData.AddLblGrid_2);
				CmBoxFlag02.Items.Add("SIP");
				CmBoxFlag.Font = new Font(SSCommon.g_DefaultFont, 9);
				CmBoxFlag02.Font = new Font(SSCommon.g_DefaultFont, 9);

				for (int i = 0; i < grdRowsMax; i++)
				{
					//初期化
					_strTemp = string.Empty;
					strDeviceType = string.Empty;
					// Stops once the offset row runs past the end of the base terminal list.
					if ((i + Row01) >= tBaseKeys.Length)
					{
						break;
					}

					//端末ベースデータ取得
					TerminalBaseDataList objTBase = MainDataList.TerminalBaseList[tBaseKeys[i + Row01]];
					#region <<< 項目 - item >>>
					SSCommon.TBDataListRead(objTBase, "BI_NODE_NO");
					strDeviceType = SSCommon.TBDataListRead(objTBase, "BI_DEVICE_TYPE");
					#endregion

					// Only interphone device types get editors; other terminals are skipped and
					// use no grid row.
					if (Device.IsInterphone(MainDataList.DeviceTypes[strDeviceType].KeyName))
					{
						//リセット
						Col01 = gdBase.Cols.Frozen;
						//横の情報設定
						for (int j = 0; j < ColdispInterval; j++)
						{
							strNodeNumber = string.Empty;
							strDeviceTypeData = string.Empty;

							// Indexes below the base key count refer to base terminals; higher
							// ones are shifted down by that count into the IP terminal keys.
							if ((grdColsOffset + j) < tBaseKeys.Length)
							{
								if (MainDataList.TerminalBaseList.ContainsKey(tBaseKeys[grdColsOffset + j]) == true)
								{
									TerminalBaseDataList objTBaseLnk = MainDataList.TerminalBaseList[tBaseKeys[grdColsOffset + j]];
									#region <<< 項目 - item >>>
									strNodeNumber = SSCommon.TBDataListRead(objTBaseLnk, "BI_NODE_NO");
									strDeviceTypeData = SSCommon.TBDataListRead(objTBaseLnk, "BI_DEVICE_TYPE");
									#endregion
								}
							}
							else
							{
								// The combined index is past both lists, so no more columns exist
								// for this row.
								if ((grdColsOffset + j - tBaseKeys.Length) >= ipKeys.Length)
								{
									break;
								}

								if (MainDataList.IPTerminalList.ContainsKey(ipKeys[grdColsOffset + j - tBaseKeys.Length]) == true)
								{
									TerminalBaseDataList objTBaseLnk =
										MainDataList.IPTerminalList[ipKeys[grdColsOffset + j - tBaseKeys.Length]];
									#region <<< 項目 - item >>>
									// IP terminals read their number from a different field and
									// leave the linked device type empty, which sends them to the
									// two-item editor below.
									strNodeNumber = SSCommon.TBDataListRead(objTBaseLnk, "SI_IP_TERMINAL_NO");
									strDeviceTypeData = string.Empty;
									#endregion
								}
							}

							// Entries with no number get no editor and do not move Col01, so the
							// cells that do get editors stay packed three columns apart.
							if (string.IsNullOrEmpty(strNodeNumber) == false)
							{
								// When the row's own device type is this key name, every linked
								// cell gets the two-item editor, whatever the link's own type is.
								if (MainDataList.DeviceTypes[strDeviceType].KeyName == "IX-MV")
								{
									col = gdBase.GetCellRange(RowDataForIP, Col01);
									col.StyleNew.Editor = CmBoxFlag;
								}
								else if (string.IsNullOrEmpty(strDeviceTypeData) == true)
								{
									col = gdBase.GetCellRange(RowDataForIP, Col01);
									col.StyleNew.Editor = CmBoxFlag;
								}
								else if ((MainDataList.DeviceTypes[strDeviceTypeData].KeyName == "IX-MV") ||
									     (MainDataList.DeviceTypes[strDeviceTypeData].KeyName == "IXW-MA"))
								{
									//IX-MV
									col = gdBase.GetCellRange(RowDataForIP, Col01);
									col.StyleNew.Editor = CmBoxFlag;
								}
								else
								{
									// Only linked base terminals whose type is neither of the two
									// key names above get the three-item editor with the SIP
									// choice.
									col = gdBase.GetCellRange(RowDataForIP, Col01);
									col.StyleNew.Editor = CmBoxFlag02;
								}
								//次のColへ
								Col01 = Col01 + 3;
							}
						}
						// 次のRowへ
						RowDataForIP = RowDataForIP + 1;
					}
				}

			}
			catch (Exception ex)
			{
				SSCommon.WriteLog("Exception::MethodCommon::" + MethodBase.GetCurrentMethod().Name + "::" + ex);
				throw;
			}
		}
		#endregion

		#endregion

		#region <<< 場所データ - Location Data >>>

		#region CopyLocationData
		/// <summary> 場所データを取得する </summary>
		/// <param name="gdBase">gdBase</param>
		/// <returns>
		/// 行番号と場所のデータ
		/// Key:行番号
		/// Value:場所
		/// </returns>
		/// <remarks></remarks>
		public static Dictionary<int, string> CopyLocationData(BaseGrid gdBase, Dictionary<int, string> locationDataBefore)
		{
			// Result maps grid row id (column 0) to location text (column 1).
			Dictionary<int, string> locationData = new Dictionary<int, string>();
			try
			{
				int _rowid = 0;
				string _strLocation = string.Empty;
				// Starts at row 1, which skips the header row.
				for (int rowLoop = 1; rowLoop < gdBase.Rows.Count; rowLoop++)
				{
					_rowid = SSCommon.TryParseInt32(gdBase.GetData(rowLoop, 0));
					_strLocation = SSCommon.TryParseString(gdBase.GetData(rowLoop, 1));

					// Keeps a row if it has text, or if its id was in the earlier snapshot even
					// when the cell is now blank. That way a cleared location is passed on as an
					// empty string, and ChangeLocation can look up every earlier key in the new
					// map.
					if ((!string.IsNullOrEmpty(_strLocation)) ||
						locationDataBefore.ContainsKey(_rowid))
					{
						// Row ids must be unique; a repeated id makes Dictionary.Add throw, which
						// is shown through MessageError and rethrown.
						locationData.Add(_rowid, _strLocation);
					}
				}
			}
			catch (Exception ex)
			{
				SSCommon.MessageError("MethodCommon", MethodBase.GetCurrentMethod().Name, ex);
				throw;
			}
			return locationData;
		}
		#endregion

		#region IsSaveLocation
		/// <summary> 場所データをチェックする </summary>
		/// <param name="gdBase">gdBase</param>
		/// <param name="locationData">場所情報</param>
		/// <returns>
		/// True:OK
		/// False:NG
		/// </returns>
		/// <remarks></remarks>
		public static bool IsSaveLocation(BaseGrid gdBase,
			Dictionary<int, string> locationData,
			ref int errRow,
			ref string strMsg)
		{
			// Stays false unless both passes finish. errRow is written only when a check fails.
			bool ret = false;

			try
			{
				List<string> locationDataList = new List<string>();
				string _strLocation = string.Empty;

				ErrChkCommon clsErrChk = new ErrChkCommon();
				strMsg = string.Empty;

				CellRange cr;
				//項目チェック用の名前取得
				string colname = gdBase.Cols[1].Name;

				// Checks run in dictionary order and the first failure wins: that cell is colored
				// as an error, the message and row are set, and the method returns false.
				foreach (KeyValuePair<int, string> pair in locationData)
				{
					cr = gdBase.GetCellRange(pair.Key, 1);
					_strLocation = pair.Value;
					// Blank locations skip both checks, so any number of blank rows is allowed.
					if (string.IsNullOrEmpty(_strLocation)) continue;

					//注釈で禁止している文字入力チェック
					if (clsErrChk.IsInputItem(colname, _strLocation, false) == false)
					{
						cr.StyleNew.BackColor = SSConst.m_ColorErr;
						strMsg = MessageCommon.MsgWarLocationInput;
						errRow = pair.Key;
						return ret;
					}

					//重複チェック
					if (locationDataList.Contains(_strLocation) == true)
					{
						// Duplicates use ordinal string equality, so it is case-sensitive.
						// Example: rows 1 "A", 2 "B", 3 "A" flag row 3.
						cr.StyleNew.BackColor = SSConst.m_ColorErr;
						strMsg = MessageCommon.MsgWarLocationOverlap;
						errRow = pair.Key;
						return ret;
					}

					locationDataList.Add(_strLocation);
				}

				// Only after every entry passes are the non-blank cells set back to the editable
				// color, which also clears error colors left by an earlier failed check.
				foreach (KeyValuePair<int, string> pair in locationData)
				{
					cr = gdBase.GetCellRange(pair.Key, 1);
					_strLocation = pair.Value;
					if (string.IsNullOrEmpty(_strLocation)) continue;
					cr.StyleNew.BackColor = SSConst.m_ColorEditable;
				}

				ret = true;
			}
			catch (Exception ex)
			{
				throw;
			}

			return ret;
		}
		#endregion

		#region SaveLocation
		/// <summary> 場所データを保存する </summary>
		/// <param name="gdBase">gdBase</param>
		/// <param name="locationData">場所情報</param>
		/// <returns>
		/// 行番号と場所のデータ
		/// Key:行番号
		/// Value:場所
		/// </returns>
		/// <remarks></remarks>
		public static void SaveLocation(SQLiteConnection SqlConn,
			Form locform,
			Dictionary<int, string> locationDataBefore,
			Dictionary<int, string> locationDataSave)
		{
			// Terminal records must be updated while locationDataBefore still holds the old names,
			// before the list and memory are replaced.
			try
			{
				//- 前と後の比較
				ChangeLocation(SqlConn, locationDataBefore, locationDataSave);

				//--- LocationList.txt生成
				List<string> locationList = new List<string>();

				// Blank entries are dropped. The file and the in-memory list keep dictionary
				// enumeration order.
				foreach (KeyValuePair<int, string> pair in locationDataSave)
				{
					if (!string.IsNullOrEmpty(pair.Value))
					{
						locationList.Add(pair.Value);
					}
				}

				//データ保存処理　データベース化が出来ていないので力技で今回の保存先はテキストファイルにする
				string _path = SSCommon.g_LoadSystemDirectry + "\\CommonData\\LocationList.txt";


				//更新処理
				SSCommon.WriteLocationList(locationList, _path);

				// 今後使用するメモリにも展開
				MainDataList.Locations.Clear();
				// The list is cleared in every case, so saving with no locations leaves Locations
				// empty.
				if (0 < locationList.Count)
				{
					MainDataList.Locations.AddRange(locationList);
				}

			}
			catch (Exception ex)
			{
				throw;
			}
		}
		#endregion

		#region ChangeLocation
		/// <summary> 保持しているデータを新しい場所データに更新する </summary>
		/// <param name="locBefore">保存前</param>
		/// <param name="locAfter">保存後</param>
		/// <remarks></remarks>
		public static void ChangeLocation(SQLiteConnection SqlConn,
			 Dictionary<int, string> locBefore,
			 Dictionary<int, string> locAfter)
		{
			try
			{
				TerminalBaseDataList objTBase = null;
				TerminalBaseDataList objTBaseSetFile = null;
				TerminalDataList objTerm = new TerminalDataList();
				string strLocation = string.Empty;

				List<string> termBaseList = new List<string>();
				List<string> ipTermList = new List<string>();

				bool _isLocation = false;
				#region terminalData_Base
				// For each base terminal with a location, finds the first earlier row holding the
				// same text. If the new text for that row differs, the terminal takes the new text
				// and is queued for a setting-file rewrite. Example: before {3:"Lobby"}, after
				// {3:"Hall"} turns "Lobby" into "Hall"; after {3:""} makes it empty.
				foreach (string _nodeNo in MainDataList.TerminalBaseList.Keys)
				{
					objTBase = MainDataList.TerminalBaseList[_nodeNo];

					strLocation = SSCommon.TBDataListRead(objTBase, "BI_LOCATION");
					if (string.IsNullOrEmpty(strLocation) == false)
					{
						_isLocation = false;
						foreach (int _row in locBefore.Keys)
						{
							if (strLocation == locBefore[_row])
							{
								// 保存前後で違っていたら
								_isLocation = true;
								// An unchanged row still counts as a match, so the terminal keeps
								// its location and is not rewritten.
								if (locBefore[_row] == locAfter[_row])
									break;
								SSCommon.TBDataListWrite(ref objTBase, "BI_LOCATION", locAfter[_row]);
								termBaseList.Add(_nodeNo);
								break;
							}
						}
						// 場所の項目どこにも当てはまらない場合
						if (_isLocation == false)
						{
							// A location that matches no earlier row is logged and blanked in
							// memory only. Such a terminal is not added to the rewrite list.
							SSCommon.WriteLog("Error::MethodCommon::" + MethodBase.GetCurrentMethod().Name + "::TERM:LOCATION=[" + _nodeNo + ":" + strLocation + "] Noting");
							objTBase.TerminalData["BI_LOCATION"] = string.Empty;
						}
					}
				}
				#endregion

				#region terminalData_IPTerm
				// Same matching as for base terminals, but using the IP terminal location field.
				foreach (string _ipTermNo in MainDataList.IPTerminalList.Keys)
				{
					objTBase = MainDataList.IPTerminalList[_ipTermNo];

					strLocation = SSCommon.TBDataListRead(objTBase, "SI_IP_TERMINAL_LOC");
					if (string.IsNullOrEmpty(strLocation) == false)
					{
						_isLocation = false;
						foreach (int _row in locBefore.Keys)
						{
							if (strLocation == locBefore[_row])
							{
								// 保存前後で違っていたら
								_isLocation = true;
								if (locBefore[_row] == locAfter[_row])
									break;
								SSCommon.TBDataListWrite(ref objTBase, "SI_IP_TERMINAL_LOC", locAfter[_row]);
								ipTermList.Add(_ipTermNo);
								break;
							}
						}
						// 場所の項目どこにも当てはまらない場合
						if (_isLocation == false)
						{
							SSCommon.WriteLog("Error::MethodCommon::" + MethodBase.GetCurrentMethod().Name + "::IPTERM:LOCATION=[" + _ipTermNo + ":" + strLocation + "] Noting");
							objTBase.TerminalData["SI_IP_TERMINAL_LOC"] = string.Empty;
						}
					}
				}
				#endregion

				List<string> terminalType = new List<string>();
				terminalType.Clear();
				terminalType.Add("BI");
				List<string> keyName = new List<string>();
				keyName.Add("BI_LOCATION");

				#region ReadWriteSettingFile
				// Only base terminals whose location changed get their setting files rewritten,
				// limited to the BI_LOCATION field under the "BI" type.
				for (int i = 0; i < termBaseList.Count(); i++)
				{
					// 基本端末
					objTBase = MainDataList.TerminalBaseList[termBaseList[i]];
					SSCommon.ReadWriteSettingFile(SqlConn, termBaseList[i], objTerm, objTBase, terminalType, keyName, false);
				}
				#endregion

				#region LogSave
				//IP端末
				if (0 < ipTermList.Count)
				{
					// If any IP terminal changed, the whole IP terminal list is rewritten, one
					// line per terminal: number, name, kana and location joined by "&&&".
					List<string> fileData = new List<string>();
					string _fileData = string.Empty;
					foreach (string _ipTermNo in MainDataList.IPTerminalList.Keys)
					{
						objTBase = MainDataList.IPTerminalList[_ipTermNo];

						_fileData = _ipTermNo;
						_fileData = _fileData + "&&&" + SSCommon.TBDataListRead(objTBase, "SI_IP_TERMINAL_NAME");
						_fileData = _fileData + "&&&" + SSCommon.TBDataListRead(objTBase, "SI_IP_TERMINAL_KANA");
						_fileData = _fileData + "&&&" + SSCommon.TBDataListRead(objTBase, "SI_IP_TERMINAL_LOC");
						fileData.Add(_fileData);
					}
					Logger.Instance.log_save(SSCommon.g_LoadSystemDirectry + "\\CommonData\\IPTerminalList.txt", fileData);
				}
				#endregion

			}
			catch (Exception ex)
			{
				throw;
			}
		}
		#endregion
		#endregion

		/// <summary> ファイルアップロード処理(1台分) </summary>
		/// <param name="SqlConn">SqlConn</param>
		/// <param name="skind"></param>
		/// <param name="strNumber"></param>
		/// <returns></returns>
		public static string FileUploadOneBase(SQLiteConnection SqlConn,
											   short skind,
											   string strNumber,
											   int iThreadMax,
											   Stopwatch StopWatch,
											   ref bool isNoPrivateKeyFileError)
		{
			// Returns an empty string on success; otherwise the language text for a grid failure
			// or a certificate error. The FTP object is closed in the finally block on every exit.
			FTPCommon _ftp = null;
			string _ret = string.Empty;

			try
			{

				SSCommon.WriteLog("Debug::MethodCommon::" + MethodBase.GetCurrentMethod().Name + "::START " + " skind:strNumber=[" + skind + ":" + strNumber + "]");

				SupportTool.Transmissions.NetworkCommon _net = new SupportTool.Transmissions.NetworkCommon();
				_ftp = new SupportTool.Transmissions.FTPCommon();

				bool _isSendRecv = false;

				string _strUserID = string.Empty;
				string _strPassWd = string.Empty;
				string _strUserIDHash = string.Empty;

				//拡張設定SEで使用するファイルが追加になるための区別用に変数を作成
				bool _isUpDataEX = false;

				//ファイルアップロード処理用
				int _iFileCnt = 0;
				string _directry = string.Empty;
				string[] upFileStrms = null;
				int[] _key = null;
				bool _isNewFile = false;


				//ファイル読込
				string loadPath = SSCommon.g_LoadSystemDirectry + "\\Setting";

				string strfName = string.Empty;
				List<string> List = null;

				List<SoundList> fileSoundList = new List<SoundList>();
				bool _isDeleteUpFile = false;
				string _upFilePath = string.Empty;

				#region ReadTerminalData
				TerminalBaseDataList objTBase = null;
				// An unknown terminal number fails at once, before any network traffic.
				if (MainDataList.TerminalBaseList.ContainsKey(strNumber) == true)
				{
					objTBase = MainDataList.TerminalBaseList[strNumber];
				}
				else
				{
					_ret = SSConstLanguage.LanguageData.StGridFailure;
					return _ret;
				}
				#endregion

				string _type = SSCommon.ChkReleaseType(objTBase);
				//送信先IPアドレス取得
				string _trgIPAdr = string.Empty;
				string _deviceType = objTBase.TerminalData["BI_DEVICE_TYPE"];
				TerminalDataList objTerm = null;
				SSCommon.SettingDataInit(ref objTerm);
				//基本情報の読み取り
				SSCommon.IsDBDataAllRead(SqlConn, strNumber, ref objTerm, false, null);

				// The target address comes from the transmission setting; with any other value it
				// stays empty.
				if (MainDataList.SystemData.Transmission.Equals("IPv4"))
				{
					_trgIPAdr = objTBase.TerminalData["NE_IPV4_SRC_ADDR"];
				}
				else if (MainDataList.SystemData.Transmission.Equals("IPv6"))
				{
					_trgIPAdr = objTBase.TerminalData["NE_IPV6_SRC_ADDR"];
				}


				//FTP接続情報取得
				string _ftpDeviceType = MainDataList.DeviceTypes[_deviceType].KeyName;
				string _enableFlag = "00";
				short _passetFlag = 0;


				string _topPath = SSCommon.TBDataListRead(objTBase, "LoadDirectory");
				string _pathMtFileID = _topPath;

				// Every FTP call receives _isNewFile, which is false only for the "IX" release
				// type.
				if (_type == "IX")
				{
					_isNewFile = false;
				}
				else
				{
					_isNewFile = true;
				}

				// Splits the stored setting path. The file name may later become the _UP copy, and
				// it is passed by ref to the upload, which can change it before the update message
				// sends it.
				string dirl = System.IO.Path.GetDirectoryName(_topPath);
				string file = System.IO.Path.GetFileName(_topPath);

				byte[] _snd = null;

				//リリースタイプがIXから送信する処理の場合は
				if ((skind == 1) &&
					(_type != "IX"))
				{
					//io情報を取得
					_snd = _net.CreateSoundListDownloadMsg(strNumber, null, null);

					string[] _ioList = null;

					// Request and retry step, used again below: if the first send fails,
					// SetAdminIdPw may load admin credentials and the message is resent once. A
					// success records the credentials through SetTcpMsgIdPw; if the resend also
					// fails, the method returns a failure.
					_isSendRecv = _net.IsSendRecieveTcpMsgRetry(_trgIPAdr, _snd,
																SupportTool.Transmissions.TransConst.MessageType.SoundFileListDownload,
																"0119",
																ref _ioList, null);

					//送信と認証OKの確認
					if (_isSendRecv == true)
					{
						SSCommon.SetTcpMsgIdPw(objTBase);
						_isSendRecv = true;
					}
					else
					{
						if ((objTBase != null) &&
							(SSCommon.SetAdminIdPw(objTBase, strNumber, ref _ioList) == true))
						{
							_snd = _net.CreateSoundListDownloadMsg(strNumber, null, null);
							_isSendRecv = _net.IsSendRecieveTcpMsgRetry(_trgIPAdr, _snd,
																		SupportTool.Transmissions.TransConst.MessageType.SoundFileListDownload,
																		"0119",
																		ref _ioList, null);
						}

						if (_isSendRecv == false)
						{
							_ret = SSConstLanguage.LanguageData.StGridFailure;
							return _ret;
						}
                    }

					// The second reply item is the remote file name. It is cut at the first NUL
					// character, but only when that NUL is not at index 0.
					string _ioVal = _ioList[1];
					#region byte[]NULL始端と終端片側を取り除く
					if (_ioVal.IndexOf('\0') > 0)
					{
						_ioVal = _ioVal.Substring(0, _ioVal.IndexOf('\0'));
					}


                    #endregion

                    // Downloads into a hidden temp folder for this terminal. GetDeCompFileName may
                    // change the local path that is later read as the sound list.
                    SSCommon.HiddenCreateFolder(SSCommon.g_LoadSystemDirectry + "\\temp\\" + strNumber);
					string _tmpPath = SSCommon.g_LoadSystemDirectry + "\\temp\\" + strNumber + "\\" + _ioVal;
					SSCommon.GetDeCompFileName(_tmpPath, out _tmpPath);

					// User ID, password and hash come back by ref and are reused by every later
					// FTP call in this method.
					_isSendRecv = _ftp.DownloadFileFTP(_ioVal, _tmpPath, strNumber, _ftpDeviceType, null, null,
													   ref _strUserID, ref _strPassWd, ref _strUserIDHash, _trgIPAdr, _isNewFile, iThreadMax,
													   ref isNoPrivateKeyFileError,
													   SupportTool.Transmissions.IXFileTransfer.FileKind.SoundFileList);
					// The certificate flag is checked first, so a certificate error takes priority
					// over the general failure text. Every FTP failure branch below follows the
					// same rule.
					if (_isSendRecv != true)
					{
						//FTPサーバーのCertificateErrorの場合
						if (isNoPrivateKeyFileError)
						{
							return SSConstLanguage.LanguageData.StCertificateError;
						}
						//TCP/IP周りのエラー
						_ret = SSConstLanguage.LanguageData.StGridFailure;
						return _ret;
					}

					#region SettingFix
					// A fix message for the downloaded file follows, using the same retry step.
					_snd = _net.CreateSettingDlFixMsg(strNumber, _ioVal, null, null);
					_isSendRecv = _net.IsSendRecieveTcpMsgRetry(_trgIPAdr, _snd,
																SupportTool.Transmissions.TransConst.MessageType.SettingDownloadFix,
																"010C",
																ref _ioList, null);

					if (_isSendRecv == true)
					{
						SSCommon.SetTcpMsgIdPw(objTBase);
						_isSendRecv = true;
					}
					else
					{
						if ((objTBase != null) &&
							(SSCommon.SetAdminIdPw(objTBase, strNumber, ref _ioList) == true))
						{
							_snd = _net.CreateSettingDlFixMsg(strNumber, _ioVal, null, null);
							_isSendRecv = _net.IsSendRecieveTcpMsgRetry(_trgIPAdr, _snd,
																		SupportTool.Transmissions.TransConst.MessageType.SettingDownloadFix,
																		"010C",
																		ref _ioList, null);
						}

						if (_isSendRecv == false)
						{
							_ret = SSConstLanguage.LanguageData.StGridFailure;
							return _ret;
						}
                    }
					#endregion

					#region ReadSoundList
					// The parsed device sound list is used below to skip sounds the terminal
					// already has.
					if (SSCommon.ReadSoundList(_tmpPath, ref fileSoundList) == false)
					{
						_ret = SSConstLanguage.LanguageData.StGridFailure;
						return _ret;
					}
					#endregion
				}

				string _onOff = SSCommon.TBDataListRead(objTBase, "BI_DEVICE_TYPE");
				#region データベースから書き込み
				// Rebuilds the local setting file from the database so that the upload sends the
				// current data.
				SSCommon.WriteSettingFile(SqlConn, strNumber, true);
				#endregion

				//アップロード処理
				_enableFlag = "00";
				_passetFlag = 0;

				// For interphones with an SD card slot, the upload uses a copy with an _UP suffix
				// and two extra lines added. The copy is deleted after the file records are
				// updated.
				if (Device.HasSDCardSlot(_ftpDeviceType))
				{
					if (Device.IsInterphone(_ftpDeviceType))
					{
						_upFilePath = _topPath.Replace(".txt", "_UP.txt");
						OverwriteCopyFile(_topPath, _upFilePath);
						_isDeleteUpFile = true;
						//設定登録者用QRの改行コードを置換して、アップファイルに追記する処理
						string _conpany = SSCommon.ConvertNewlineCode(MainDataList.SystemData.ConstCampany);
						Logger.Instance.log(_upFilePath, "SE_SET_FROM_SUPPORTSOFT=\"1\"");
						Logger.Instance.log(_upFilePath, "SE_BUILD_COMPANY_INFO=\"" + _conpany + "\"");
						file = System.IO.Path.GetFileName(_upFilePath);
					}
				}
				else
				{
					_enableFlag = "00";
				}

				_passetFlag = 0;

				// Uploads the setting file from its directory. file may be changed by ref, and the
				// changed name is the one sent in the update message.
				_isSendRecv = _ftp.UploadSettingFileFTP(dirl, ref file, strNumber, _ftpDeviceType,
														ref _strUserID, ref _strPassWd, ref _strUserIDHash, _trgIPAdr,
														_isNewFile, _enableFlag, iThreadMax, ref _passetFlag,
														ref isNoPrivateKeyFileError);
				if (_isSendRecv != true)
				{
					//FTPサーバーのCertificateErrorの場合
					if (isNoPrivateKeyFileError)
					{
						return SSConstLanguage.LanguageData.StCertificateError;
					}
					//TCP/IP周りのエラー
					_ret = SSConstLanguage.LanguageData.StGridFailure;
					return _ret;
				}

                //音データ
                if ((skind == 0) &&
					(_type != "IX"))
				{
					//音データは接続先にないのでアップはしない。
					_isUpDataEX = true;
				}

				// Sound files are uploaded only when skind is 1 or the release type is "IX"; when
				// skind is 0 and the type is not "IX", the flag above stops the local sound
				// deletion.
				if ((skind == 1) ||
				    (_type == "IX"))
				{
				    //音データ処理
				    if (objTerm.UserSounds.Count > 0)
				    {
				        _directry = SSCommon.TDataListRead(objTerm, "SoundDirectory") + "\\" + strNumber;

				        upFileStrms = new string[objTerm.UserSounds.Count];
				        _key = new int[objTerm.UserSounds.Count];
				        objTerm.UserSounds.Keys.CopyTo(_key, 0);
				        _iFileCnt = 0;
				        int _check = 0;
				        foreach (int _row in _key)
				        {
				            List = objTerm.UserSounds[_row];
				            // A sound entry with an empty first item is skipped, and it also stops
				            // the local sound deletion at the end.
				            if (string.IsNullOrEmpty(SSCommon.GetArrayItem(List, 0)) == true)
				            {
				                _isUpDataEX = true;
				                continue;
				            }
				            // For types other than "IX", a sound is skipped when item 2 matches a
				            // name in the device list and a local file with that name and size
				            // exists.
				            if (_type != "IX")
				            {
				                for (_check = 0; _check < fileSoundList.Count; _check++)
				                {
				                    if ((SSCommon.GetArrayItem(List, 2) == fileSoundList[_check].m_fname) &&
				                        (SSCommon.IsSameFileExist(_directry, fileSoundList[_check].m_fname, fileSoundList[_check].m_size)))
				                    {
				                        break;
				                    }
				                }
				                if (_check != fileSoundList.Count)
				                {
				                    continue;
				                }
				            }

				            //Add or Edit情報は送信する必要がないので除外
				            if (SSCommon.GetArrayItem(List, 3).Equals("0") == true)
				            {
				                // Only entries whose item 3 is "0" are queued by item 2, their
				                // file name; the upload itself runs only if at least one is
				                // queued.
				                upFileStrms[_iFileCnt] = SSCommon.GetArrayItem(List, 2);
				                _iFileCnt++;
				            }
				        }

				        if (_iFileCnt > 0)
				        {
				            _isSendRecv = _ftp.UploadFilesFTP(_directry,
				                                              upFileStrms, strNumber, _strUserID, _strPassWd, _strUserIDHash, _isNewFile, iThreadMax,
				                                              ref isNoPrivateKeyFileError,
				                                              SupportTool.Transmissions.IXFileTransfer.FileKind.SoundFile);

				            if (_isSendRecv != true)
				            {
				                //FTPサーバーのCertificateErrorの場合
				                if (isNoPrivateKeyFileError)
				                {
				                    return SSConstLanguage.LanguageData.StCertificateError;
				                }
				                //TCP/IP周りのエラー
				                _ret = SSConstLanguage.LanguageData.StGridFailure;
				                return _ret;
				            }
				        }
				    }
				}

				// Images are uploaded only when skind is 2 and the device key is one of the two
				// names listed.
				if (skind == 2)
				{
					//画像データ
					if ((_ftpDeviceType == "IX-MV7") || (_ftpDeviceType == "IX-MV7T"))
					{
						_isSendRecv = ImageFileUploadOneBase(ref objTerm, strNumber, _strUserID, _strPassWd, _strUserIDHash, _trgIPAdr, iThreadMax, ref isNoPrivateKeyFileError);
						if (_isSendRecv != true)
						{
							//FTPサーバーのCertificateErrorの場合
							if (isNoPrivateKeyFileError)
							{
								return SSConstLanguage.LanguageData.StCertificateError;
							}
							//TCP/IP周りのエラー
							_ret = SSConstLanguage.LanguageData.StGridFailure;
							return _ret;
						}
					}
				}
				// Timing restarts here, so the caller's stopwatch measures from the update message
				// on.
				StopWatch.Restart();
				string[] _ret1 = null;

				#region 設定データ送信
				//20211223 転送ファイル名は、フルパスではなくファイル名だけとする。

                if (SupportTool.ConfigFiles.MainDataList.SystemData.SystemExtendMode == true &&
                    _type != "IX")
				{
					// In extend mode, for types other than "IX", the Ver2 update message is used;
					// otherwise the plain one. Both carry only the file name and use the same
					// retry step.
					_snd = _net.CreateSettingUpdMsgVer2(strNumber, file, "0B", "00");

					_isSendRecv = _net.IsSendRecieveTcpMsgRetry(_trgIPAdr, _snd,
																SupportTool.Transmissions.TransConst.MessageType.SettingUpdateVer2,
																"0131",
																ref _ret1, null);
				}
				else
				{
					_snd = _net.CreateSettingUpdMsg(strNumber, file, "0B");

					_isSendRecv = _net.IsSendRecieveTcpMsgRetry(_trgIPAdr, _snd,
																SupportTool.Transmissions.TransConst.MessageType.SettingUpdate,
																"010A",
																ref _ret1, null);
				}

				if (_isSendRecv == true)
				{
					SSCommon.SetTcpMsgIdPw(objTBase);
					_isSendRecv = true;
				}
				else
				{
					if ((objTBase != null) &&
						(SSCommon.SetAdminIdPw(objTBase, strNumber, ref _ret1) == true))
					{
						if (SupportTool.ConfigFiles.MainDataList.SystemData.SystemExtendMode == true &&
							_type != "IX")
						{
							_snd = _net.CreateSettingUpdMsgVer2(strNumber, file, "0B", "00");

							_isSendRecv = _net.IsSendRecieveTcpMsgRetry(_trgIPAdr, _snd,
																		SupportTool.Transmissions.TransConst.MessageType.SettingUpdateVer2,
																		"0131",
																		ref _ret1, null);
						}
						else
						{
							_snd = _net.CreateSettingUpdMsg(strNumber, file, "0B");

							_isSendRecv = _net.IsSendRecieveTcpMsgRetry(_trgIPAdr, _snd,
																		SupportTool.Transmissions.TransConst.MessageType.SettingUpdate,
																		"010A",
																		ref _ret1, null);
						}
					}

					if (_isSendRecv == false)
					{
						_ret = SSConstLanguage.LanguageData.StGridFailure;
						return _ret;
					}
                }
				#endregion

				#region 音データ消去
				// Local user sound files are removed only when no entry or mode set the skip flag.
				if (_isUpDataEX == false)
				{
					SSCommon.UserSoundFileDelete(ref objTerm, strNumber);
				}
				#endregion

				#region 認証データ消去
				// The stored admin credentials for this terminal are cleared once the update
				// message has succeeded.
				SSCommon.AdminIDPWDelete(strNumber);
				#endregion


				#region XMLファイル作成保管

				//画面のディレクトリ保持しているファイル名とMainDataListに入っている該当しているファイル名を書き換える
				string _oldtopPath = objTBase.TerminalData["LoadDirectory"];
				// Old full path and old file name are kept so that matching entries in
				// TerminalFileList can be renamed below.
				string _oldfile = System.IO.Path.GetFileName(objTBase.TerminalData["LoadDirectory"]);				
				//拡張設定にてIXSでAndroidのシステムファイルはデフォルトが_UPで上げるので
				//ここの処理でそれを保持したデータ構造をとる処理
				if (Device.IsNewIXInterphone(_ftpDeviceType))
				{
					// New-type interphones keep the _UP name as their stored path, so the new file
					// record follows that name.
					objTBase.TerminalData["LoadDirectory"] = objTBase.TerminalData["LoadDirectory"].Replace(".txt", "_UP.txt");
				}

				// Gets the terminal's new path, which reflects any _UP renaming, and the old path;
				// when it returns, the original setting file is deleted.
				SSCommon.FileCreateNewMoveOld(SqlConn,
											  strNumber,
											  ref objTerm, ref objTBase, true,
											  DateTime.Now,
											  _oldtopPath, false, false);

				//アップロード前だとラベルが書き換わってしまっていたので
				DeleteFile(_pathMtFileID);
				// The temporary _UP copy is removed only if it was made in this call.
				if(_isDeleteUpFile == true)
				{
					DeleteFile(_upFilePath);
				}

				List<string> fileData = new List<string>();
				// Entries matching the old full path or the old name become the new file name.
				// Every entry is written out as a bare file name.
				for (int i = 0; i < MainDataList.TerminalFileList.Count; i++)
				{
					if ((MainDataList.TerminalFileList[i].Equals(_oldtopPath)) ||
						(MainDataList.TerminalFileList[i].Equals(_oldfile)))
					{
						MainDataList.TerminalFileList[i] =
							System.IO.Path.GetFileName(objTBase.TerminalData["LoadDirectory"]);
					}

					fileData.Add(System.IO.Path.GetFileName(MainDataList.TerminalFileList[i]));
				}

				string _path = SSCommon.g_LoadSystemDirectry + "\\CommonData\\SettingFileList.txt";
				//更新処理
				SSCommon.WriteTerminalList(fileData, _path);
				#endregion

				_ret = string.Empty;
				SSCommon.WriteLog("Debug::MethodCommon::" + MethodBase.GetCurrentMethod().Name + "::END   " + " skind=[" + skind + "]");
			}
			catch (Exception ex)
			{
				SSCommon.WriteLog("Exception::MethodCommon::" + MethodBase.GetCurrentMethod().Name + "::strNumber=[" + strNumber + "]:" + ex);
				throw;
			}
			finally
			{
				// Runs on every exit, including the early failure returns, so the FTP session is
				// always closed.
				if (_ftp != null)
				{
					_ftp.close();
					_ftp = null;
				}
			}

			return _ret;
		}

    }
}
