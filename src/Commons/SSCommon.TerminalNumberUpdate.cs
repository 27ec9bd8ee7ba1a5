/*
 * Removes or renumbers terminal numbers wherever they appear inside one terminal's settings held
 * in a TerminalDataList, including call groups, tones, paging, unlock, camera links, transfer
 * destinations, schedules and one-touch buttons. UnregistTerminal drives the removal for a list of
 * numbers and picks between two sets of data depending on whether the terminal's release type is
 * "IX". Each Update* helper takes an old number, a new number and a flag (true replaces, false
 * deletes) and returns whether it matched anything. When a deletion leaves a feature with no
 * destinations, its flag key is set to "2". Every method logs an exception and then rethrows it.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Text;
using System.Net.NetworkInformation;
using System.Management;
using static System.Windows.Forms.VisualStyles.VisualStyleElement;
using SupportTool.ConfigFiles;
using C1.Win.C1FlexGrid;
using SupportTool.SupportDataCheck;
using Renci.SshNet;
using static SupportTool.ConfigFiles.MainDataList;
using static SupportTool.ConfigFiles.TerminalDataList;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;

namespace SupportTool.SupportDataCheck
{
	/// <summary>
	/// 転送スケジュール値（"&amp;&amp;&amp;"区切り）の項目位置
	/// </summary>
	internal static class StructSupportDataCheck
	{
		/// <summary>
		/// Gives positions in a weekly schedule slot list: START_HOUR 0, START_MINUTE 1,
		/// TRANSFER_DST_NO 2 and RESEND_DST_NO 12. The ten destination fields therefore sit at
		/// positions 2 to 11, between the minute and the re-send number.
		/// </summary>
		internal enum SCHEDULE_TRANSFER_WEEKLY_TIME { START_HOUR, START_MINUTE, TRANSFER_DST_NO, RESEND_DST_NO = TRANSFER_DST_NO + 10 }
		/// <summary>
		/// Uses the same layout as the weekly one: hour at 0, minute at 1, destinations at 2 to 11
		/// and re-send at 12.
		/// </summary>
		internal enum SCHEDULE_TRANSFER_INDIVIDUAL_TIME { START_HOUR, START_MINUTE, TRANSFER_DST_NO, RESEND_DST_NO = TRANSFER_DST_NO + 10 }
	}
}

namespace SupportTool.Commons
{
	public static partial class SSCommon
	{
		/// <summary>
		/// Deletes every number in listUnregistTermNo from the settings of terminal strTermNo. The
		/// numbers are only ever deleted (flag false, new number empty), never replaced. TDataList
		/// is edited in place. Schedule data is written back to SqlConn only if a schedule entry
		/// changed.
		/// </summary>
		public static void UnregistTerminal(SQLiteConnection SqlConn, ref TerminalDataList TDataList, string strTermNo, List<string> listUnregistTermNo)
		{
			try
			{
				// An empty or null list, or an unknown strTermNo, is only logged. The method
				// returns without touching TDataList and without throwing.
				if (listUnregistTermNo == null || 0 >= listUnregistTermNo.Count)
				{
					SSCommon.WriteLog("Error::SSCommon::" + MethodBase.GetCurrentMethod().Name + "::listUnregistTermNo Noting");
					return;
				}
				if (!MainDataList.TerminalBaseList.ContainsKey(strTermNo))
				{
					SSCommon.WriteLog("Error::SSCommon::" + MethodBase.GetCurrentMethod().Name + "::strTermNo=[" + strTermNo + "] TerminalBaseList Noting");
					return;
				}
				// The release type decides the data layout. "IX" drops whole entries keyed by the
				// removed number. Any other value goes through the helper methods, plus the camera
				// and scan-monitoring cleanups that only that branch performs.
				string ReleaseType = ChkReleaseType(MainDataList.TerminalBaseList[strTermNo]);
				if (ReleaseType != "IX")
				{
					// Runs only for non-IX releases. It is called before any schedule helper edits
					// TransferWeeklySched or TransferIndividualSched, and pairs with the
					// conditional WriteScheduleDataTransfer call at the end.
					IsScheduleDataReadTrandfer(SqlConn, strTermNo, ref TDataList);
				}
				// Only the non-IX schedule update can set this flag. It alone decides whether the
				// schedule is written back at the end.
				bool blnScheduleTransferFlg = false;

				// コールグループ
				if (ReleaseType == "IX")
				{
					// On IX, the call group dictionaries are keyed by terminal number, so removing
					// the key drops that terminal's entry entirely.
					foreach (var item in listUnregistTermNo)
					{
						if (TDataList.CallGroupU.ContainsKey(item))
						{
							TDataList.CallGroupU.Remove(item);
						}
						if (TDataList.CallGroupM.ContainsKey(item))
						{
							TDataList.CallGroupM.Remove(item);
						}
					}
				}
				else
				{
					foreach (var item in listUnregistTermNo)
					{
						// On non-IX, the number sits inside other terminals' group lists rather
						// than being a key, so each CallGroupMode value is rewritten without it.
						UpdateGroupComMode(ref TDataList, item, string.Empty, false);
					}
				}

				// その他一般データ
				if (ReleaseType == "IX")
				{
					foreach (var item in listUnregistTermNo)
					{
						if (TDataList.CallTone.ContainsKey(item))
						{
							TDataList.CallTone.Remove(item);
						}
						if (TDataList.CallTone_Ver2.ContainsKey(item))
						{
							TDataList.CallTone_Ver2.Remove(item);
						}
						if (TDataList.ContactCallSound.ContainsKey(item))
						{
							TDataList.ContactCallSound.Remove(item);
						}
						if (TDataList.ContactCallSound_Ver2.ContainsKey(item))
						{
							TDataList.ContactCallSound_Ver2.Remove(item);
						}
					}
				}
				else
				{
					foreach (var item in listUnregistTermNo)
					{
						if (TDataList.RingToneKind.ContainsKey(item))
						{
							TDataList.RingToneKind.Remove(item);
						}
					}
				}
				// This cleanup and the unlock cleanup below run for both release types.
				foreach (var item in listUnregistTermNo)
				{
					if (TDataList.AllPagingDst.Contains(item))
					{
						TDataList.AllPagingDst.Remove(item);
					}
					if (TDataList.AllPagingSelect.Contains(item))
					{
						TDataList.AllPagingSelect.Remove(item);
					}
				}
				foreach (var item in listUnregistTermNo)
				{
					if (TDataList.UnlockSet.ContainsKey(item))
					{
						TDataList.UnlockSet.Remove(item);
					}
				}

				// ネットワークカメラ連動
				if (ReleaseType != "IX")
				{
					// The keys are copied to an array first so that entries can be removed from
					// NwCameraInterLock inside the loop. Removing while enumerating the dictionary
					// directly would throw.
					int[] keys = TDataList.NwCameraInterLock.Keys.ToArray();
					string node_no = string.Empty;
					for (int i = 0; i < keys.Length; i++)
					{
						// Only the field at position 6 of each entry is compared with the removed
						// numbers.
						node_no = GetArrayItem(TDataList.NwCameraInterLock[keys[i]], 6);
						foreach (var item in listUnregistTermNo)
						{
							if (node_no == item)
							{
								TDataList.NwCameraInterLock.Remove(keys[i]);
								// Stops checking this key once its entry is gone, so the
								// dictionary is not indexed again with a removed key.
								break;
							}
						}
						
					}
				}

				// 不在時転送
				if (ReleaseType == "IX")
				{
					foreach (var item in listUnregistTermNo)
					{
						// For IX, both the absence transfer (true) and the delay transfer (false)
						// are cleared, then the single schedule destination. Their return values
						// are not used.
						UpdateTransferTermNoDataIX(ref TDataList, item, string.Empty, false, true);
						UpdateTransferTermNoDataIX(ref TDataList, item, string.Empty, false, false);
						UpdateScheduleTransferTermNoDataIX(ref TDataList, item, string.Empty, false);
					}
				}
				else
				{
					foreach (var item in listUnregistTermNo)
					{
						UpdateTransferTermNoDataNewIX(ref TDataList, item, string.Empty, false, true);
						UpdateTransferTermNoDataNewIX(ref TDataList, item, string.Empty, false, false);
						// Only the schedule result is kept, because only schedule data needs the
						// database write at the end.
						if (UpdateScheduleTransferTermNoDataNewIX(ref TDataList, item, string.Empty, false))
						{
							blnScheduleTransferFlg = true;
						}
					}
				}

				// ワンタッチボタン
				if (ReleaseType == "IX")
				{
					foreach (var item in listUnregistTermNo)
					{
						UpdateSpeeddialBtnTermNoDataIX(ref TDataList, item, string.Empty, false);
					}
				}
				else
				{
					foreach (var item in listUnregistTermNo)
					{
						// blnSipFlg is false, so the TNO key of each button is checked as well as
						// the monitor key and the device list.
						UpdateSpeeddialBtnTermNoDataNewIX(ref TDataList, item, string.Empty, false, false);
					}
				}

				// スキャン監視
				if (ReleaseType != "IX")
				{
					// Iterates backwards so that RemoveAt(i) shifts only entries that have already
					// been visited. Only entries whose first field is "1" are compared, using
					// their second field.
					for (int i = TDataList.ScanMonitoring.Count - 1; i >= 0; i--)
					{
						List<string> strData = SubStringData(TDataList.ScanMonitoring[i]);
						string type = strData[0];
						string node_no = strData[1];
						if (type == "1")
						{
							foreach (var item in listUnregistTermNo)
							{
								if (node_no == item)
								{
									TDataList.ScanMonitoring.RemoveAt(i);
									break;
								}
							}
						}
					}
				}

				// Skipped when no weekly or individual schedule entry changed, so the stored
				// schedule is left as read.
				if (blnScheduleTransferFlg)
				{
					WriteScheduleDataTransfer(SqlConn, strTermNo, TDataList);
				}
			}
			catch (Exception ex)
			{
				// Rethrows with throw; so the caller receives the original exception and stack
				// after the log line is written.
				SSCommon.WriteLog("Exception::SSCommon::" + MethodBase.GetCurrentMethod().Name + "::" + ex);
				throw;
			}
		}
		/// <summary>
		/// コールモードのグループ通話リスト変更処理
		/// </summary>
		/// <param name="TDataList"></param>
		/// <param name="strNodeOld">旧通話先番号</param>
		/// <param name="strNodeNew">新通話先番号</param>
		/// <param name="blnProcessFlg">処理モード true：変更 false：削除</param>
		/// <returns></returns>
		public static bool UpdateGroupComMode(ref TerminalDataList TDataList, string strNodeOld, string strNodeNew, bool blnProcessFlg)
		{
			// Each CallGroupMode value is read as groups of three items: a target number followed
			// by two values that are copied unchanged. Example: items [101, x, y, 102, z, w] with
			// old 101. Deleting gives "102&&&z&&&w". Replacing with 201 gives
			// "201&&&x&&&y&&&102&&&z&&&w". Returns true if any entry contained the old number.
			bool blnRetFlg = false;
			try
			{
				// コールグループ（コールモード）
				List<string> strWK = null;
				StringBuilder time_list = new StringBuilder();
				bool change_flg = false;

				// Copies the keys so entries can be reassigned or removed while looping.
				foreach (var node_no in TDataList.CallGroupMode.Keys.ToArray())
				{
					strWK = SubStringData(TDataList.CallGroupMode[node_no]);

					time_list.Clear();
					change_flg = false;
					// Expects the item count to be a multiple of three. A shorter last group would
					// make strWK[intCnt + 1] or strWK[intCnt + 2] throw.
					for (int intCnt = 0; intCnt < strWK.Count; intCnt += 3)
					{
						string target_no = strWK[intCnt];
						if (target_no == strNodeOld)
						{
							if(blnProcessFlg)
							{
								// A separator is written only before a group that follows another
								// one. This is why dropping the first group leaves no leading
								// "&&&".
								if (0 < time_list.Length)
								{
									time_list.Append("&&&");
								}

								time_list.Append(strNodeNew);
								time_list.Append("&&&");
								time_list.Append(strWK[intCnt + 1]);
								time_list.Append("&&&");
								time_list.Append(strWK[intCnt + 2]);
							}
							change_flg = true;
						}
						else
						{
							if (0 < time_list.Length)
							{
								time_list.Append("&&&");
							}

							time_list.Append(target_no);
							time_list.Append("&&&");
							time_list.Append(strWK[intCnt + 1]);
							time_list.Append("&&&");
							time_list.Append(strWK[intCnt + 2]);
						}
					}

					// Entries without a match are not rewritten. If every group was deleted, the
					// entry is removed rather than stored as empty text.
					if (change_flg)
					{
						if (0 < time_list.Length)
						{
							TDataList.CallGroupMode[node_no] = TryParseString(time_list);
						}
						else
						{
							TDataList.CallGroupMode.Remove(node_no);
						}
						blnRetFlg = true;
					}
				}
			}
			catch (Exception ex)
			{
				SSCommon.WriteLog("Exception::SSCommon::" + MethodBase.GetCurrentMethod().Name + "::" + ex);
				throw;
			}

			return blnRetFlg;
		}
		/// <summary>
		/// 不在時転送データ変更処理（独自）
		/// </summary>
		/// <param name="TDataList"></param>
		/// <param name="strNodeOld">旧通話先番号</param>
		/// <param name="strNodeNew">新通話先番号</param>
		/// <param name="blnProcessFlg">処理モード true：変更 false：削除</param>
		/// <param name="blnAbsence">true：不在時 false：応答遅延</param>
		/// <returns></returns>
		public static bool UpdateTransferTermNoDataIX(ref TerminalDataList TDataList, string strNodeOld, string strNodeNew, bool blnProcessFlg, bool blnAbsence)
		{
			// The IX transfer setting holds a single destination. It is matched only on the base
			// key, but both the base key and the _VER3_01 key are written so they stay in step.
			// Returns true when the base value equals strNodeOld.
			bool blnRetFlg = false;
			try
			{
				string TransferDstNodeNo = string.Empty;
				string TransferDstNodeNo_DTSStd = string.Empty;
				// 対象となるテーブルのキー名を切り替え
				string checkflg = string.Empty;
				// blnAbsence selects the absence key names; otherwise the delay key names are
				// used.
				if (blnAbsence)
				{
					TransferDstNodeNo = "TS_ABSENCE_TRANSFER_DST_NODE_NO";
					TransferDstNodeNo_DTSStd = "TS_ABSENCE_TRANSFER_DST_NODE_NO_VER3_01";
					checkflg = "TS_ABSENCE_TRANSFER";
				}
				else
				{
					TransferDstNodeNo = "TS_DELAY_TRANSFER_DST_NODE_NO";
					TransferDstNodeNo_DTSStd = "TS_DELAY_TRANSFER_DST_NODE_NO_VER3_01";
					checkflg = "TS_DELAY_TRANSFER";
				}

				// 転送先テーブルから転送先端末を取得
				if (!(TDataList.TerminalData.ContainsKey(TransferDstNodeNo)))
				{
					// If the base key is missing, the _VER3_01 key and the flag are left
					// untouched, even if they exist.
					return blnRetFlg;
				}

				// 取得した転送先情報と、削除する対象の端末番号が一致するか
				if (TDataListRead(TDataList, TransferDstNodeNo) == strNodeOld)
				{
					// 一致する場合
					// 削除段階では変更を行い、削除対象の端末をリストから参照出来なくする
					// 削除のコミット時点で削除

					if (blnProcessFlg)
					{
						// 変更
						TDataListWrite(ref TDataList, TransferDstNodeNo, strNodeNew);
						// 後継機
						TDataListWrite(ref TDataList, TransferDstNodeNo_DTSStd, strNodeNew);
					}
					else
					{
						// 削除
						TDataListWrite(ref TDataList, TransferDstNodeNo, string.Empty);
						// 後継機
						TDataListWrite(ref TDataList, TransferDstNodeNo_DTSStd, string.Empty);
						// 転送機能のフラグもOFF
						TDataListWrite(ref TDataList, checkflg, "2");
					}
					// Reached only on a match, in both replace and delete mode.
					blnRetFlg = true;
				}
			}
			catch (Exception ex)
			{
				SSCommon.WriteLog("Exception::SSCommon::" + MethodBase.GetCurrentMethod().Name + "::" + ex);
				throw;
			}
			return blnRetFlg;

		}
		/// <summary>
		/// 不在時転送データ変更処理（DTS-1NEW）
		/// </summary>
		/// <param name="TDataList"></param>
		/// <param name="strNodeOld"></param>
		/// <param name="strNodeNew"></param>
		/// <param name="blnProcessFlg">処理モード true：変更 false：削除</param>
		/// <param name="blnAbsence">true：不在時 false：応答遅延</param>
		/// <returns></returns>
		public static bool UpdateTransferTermNoDataNewIX(ref TerminalDataList TDataList, string strNodeOld, string strNodeNew, bool blnProcessFlg, bool blnAbsence)
		{
			// Handles up to ten numbered destination slots plus one re-send number. Matching slots
			// are replaced or dropped, and the remaining values are compacted toward slot 1.
			// Returns true if any slot or the re-send number matched.
			bool blnRetFlg = false;
			try
			{
				string	data_name = string.Empty;		// データ名
				string re_TransferName = string.Empty;	// 転送機能の再転送先通話先番号データ名
				string	checkflg = string.Empty;		// 転送機能有効/無効判定フラグ

				// TransferCnt is the digit width passed to ZeroFillFormat for the slot suffix.
				// MaxDstCnt is the slot count. Both values are the same for absence and delay.
				int		TransferCnt = 0;				// 転送先カウント
				int		MaxDstCnt = 0;					// 転送先最大数

				if (blnAbsence)
				{
					data_name = "TS_ABSENCE_TRANSFER_DST_NODE_NO_VER3_{0}";
					re_TransferName = "TS_ABSENCE_TRANSFER_RE_TRANSFER";
					checkflg = "TS_ABSENCE_TRANSFER";

					TransferCnt = 2;
					MaxDstCnt = 10;
				}
				else
				{
					data_name = "TS_DELAY_TRANSFER_DST_NODE_NO_VER3_{0}";
					re_TransferName = "TS_DELAY_TRANSFER_RE_TRANSFER";
					checkflg = "TS_DELAY_TRANSFER";

					TransferCnt = 2;
					MaxDstCnt = 10;
				}

				// 再転送先通話先番号が無い場合はスルー
				if (!(TDataList.TerminalData.ContainsKey(re_TransferName)))
				{
					// The whole method is skipped when the re-send key is missing, even if
					// numbered slots exist.
					return blnRetFlg;
				}

				string node_no = string.Empty;
				string data_key = string.Empty;
				string org_node_no = string.Empty;
				string new_re_node_no = string.Empty;
				string re_node_no = string.Empty;

				int appendCnt = 0;

				// 本数分チェック
				for (int i = 1; i <= MaxDstCnt; i++)
				{
					// Reads slot i but writes slot appendCnt + 1. The write index never passes the
					// read index, so no unread slot is overwritten. Example: slots 01=A, 02=B,
					// 03=C, deleting B. A goes to 01, B is skipped, C goes to 02, and then slots
					// 03 to 10 are cleared.
					node_no = string.Format(data_name, ZeroFillFormat(i, TransferCnt));
					data_key = string.Format(data_name, ZeroFillFormat((appendCnt + 1), TransferCnt));
					org_node_no = TDataListRead(TDataList, node_no);

					if (org_node_no == strNodeOld)
					{
						// In replace mode the new number keeps its position in the compacted
						// order. In delete mode the slot is simply not copied.
						if (blnProcessFlg)
						{
							TDataListWrite(ref TDataList, data_key, strNodeNew);
							appendCnt += 1;
						}
						blnRetFlg = true;
					}
					else if (!string.IsNullOrEmpty(org_node_no))
					{
						TDataListWrite(ref TDataList, data_key, org_node_no);
						appendCnt += 1;
					}
				}

				// 残りの要素を空欄にしていく
				for (int j = (appendCnt + 1); j <= MaxDstCnt; j++)
				{
					node_no = string.Format(data_name, ZeroFillFormat(j, TransferCnt));
					TDataListWrite(ref TDataList, node_no, string.Empty);
				}

				// 再転送の確認
				re_node_no = TDataListRead(TDataList, re_TransferName);

				// The re-send number is checked separately from the slots. Here a match in delete
				// mode writes an empty string.
				if (re_node_no == strNodeOld)
				{
					if (blnProcessFlg)
					{
						new_re_node_no = strNodeNew;
					}
					else
					{
						new_re_node_no = string.Empty;
					}
					TDataListWrite(ref TDataList, re_TransferName, new_re_node_no);
					re_node_no = new_re_node_no;
					blnRetFlg = true;
				}

				// 転送先・再転送先が全て空欄の場合は、転送機能をOFFにする
				if ((0 >= appendCnt) && string.IsNullOrEmpty(re_node_no))
				{
					TDataListWrite(ref TDataList, checkflg, "2");
				}
			}
			catch (Exception ex)
			{
				SSCommon.WriteLog("Exception::SSCommon::" + MethodBase.GetCurrentMethod().Name + "::" + ex);
				throw;
			}
			return blnRetFlg;
		}
		/// <summary>
		/// スケジュール転送データ変更処理（独自）
		/// </summary>
		/// <param name="TDataList"></param>
		/// <param name="strNodeOld"></param>
		/// <param name="strNodeNew"></param>
		/// <param name="blnProcessFlg">処理モード true：変更 false：削除</param>
		/// <returns></returns>
		public static bool UpdateScheduleTransferTermNoDataIX(ref TerminalDataList TDataList, string strNodeOld, string strNodeNew, bool blnProcessFlg)
		{
			// The IX schedule transfer has one destination key. Deleting clears it, sets
			// TS_CALL_REPORT_TRANSFER to "2" and empties the weekly schedule.
			// TransferIndividualSched is not touched. Returns true on a match.
			bool blnRetFlg = false;
			try
			{
				// 転送先テーブルから転送先端末を取得
				if (!(TDataList.TerminalData.ContainsKey("TS_SCHEDULE_TRANSFER_DST_NODE_NO")))
				{
					return blnRetFlg;
				}

				// 取得した転送先情報と、削除する対象の端末番号が一致するか
				if (TDataListRead(TDataList, "TS_SCHEDULE_TRANSFER_DST_NODE_NO") == strNodeOld)
				{
					// 一致する場合
					// 削除段階では変更を行い、削除対象の端末をリストから参照出来なくする
					// 削除のコミット時点で削除

					if (blnProcessFlg)
					{
						// 変更
						TDataListWrite(ref TDataList, "TS_SCHEDULE_TRANSFER_DST_NODE_NO", strNodeNew);
					}
					else
					{
						// 削除
						TDataListWrite(ref TDataList, "TS_SCHEDULE_TRANSFER_DST_NODE_NO", string.Empty);
						// 転送機能のフラグもOFF
						TDataListWrite(ref TDataList, "TS_CALL_REPORT_TRANSFER", "2");
						// スケジュール情報の削除
						// 曜日別
						for (int i = 0; i < 7; i++)
						{
							// After this loop TransferWeeklySched has keys 0 to 6, and each holds
							// an empty dictionary. A missing day is added rather than skipped.
							if (TDataList.TransferWeeklySched.ContainsKey(i))
							{
								TDataList.TransferWeeklySched[i].Clear();
							}
							else
							{
								TDataList.TransferWeeklySched.Add(i, new Dictionary<int, string>());
							}
						}
					}
					blnRetFlg = true;
				}
			}
			catch (Exception ex)
			{
				SSCommon.WriteLog("Exception::SSCommon::" + MethodBase.GetCurrentMethod().Name + "::" + ex);
				throw;
			}
			return blnRetFlg;
		}
		/// <summary>
		/// スケジュール転送データ変更処理（DTS-1NEW）
		/// </summary>
		/// <param name="TDataList"></param>
		/// <param name="strNodeOld"></param>
		/// <param name="strNodeNew"></param>
		/// <param name="blnProcessFlg">処理モード true：変更 false：削除</param>
		/// <returns></returns>
		public static bool UpdateScheduleTransferTermNoDataNewIX(ref TerminalDataList TDataList, string strNodeOld, string strNodeNew, bool blnProcessFlg)
		{
			// Both the weekly and the individual update always run, because separate if statements
			// do not short-circuit. A match in either one counts as a change.
			bool blnRetFlg = false;
			try
			{
				// 曜日別
				if (UpdateScheduleTransferTermNoDataWeekly(ref TDataList, strNodeOld, strNodeNew, blnProcessFlg)) {
					blnRetFlg = true;
				}
				// 個別
				if (UpdateScheduleTransferTermNoDataIndividual(ref TDataList, strNodeOld, strNodeNew, blnProcessFlg)) {
					blnRetFlg = true;
				}

				if (blnRetFlg)
				{
					bool zeroFlg = true;
					// Indexes days from 0 to Count - 1, so the day keys are expected to be
					// consecutive from 0. A gap would throw KeyNotFoundException.
					for (int i = 0; i < TDataList.TransferWeeklySched.Count; i++)
					{
						if (0 < TDataList.TransferWeeklySched[i].Count)
						{
							zeroFlg = false;
							break;
						}
					}
					if (TDataList.TransferIndividualSched.Count > 0)
					{
						zeroFlg = false;
					}
					// When a change left no weekly slot and no individual date, the schedule
					// transfer flag is turned off with "2".
					if (zeroFlg)
					{
						TDataListWrite(ref TDataList, "TS_CALL_REPORT_TRANSFER", "2");
					}
				}
			}
			catch (Exception ex)
			{
				SSCommon.WriteLog("Exception::SSCommon::" + MethodBase.GetCurrentMethod().Name + "::" + ex);
				throw;
			}
			return blnRetFlg;
		}
		/// <summary>
		/// スケジュール転送データ変更処理（曜日別）
		/// </summary>
		/// <param name="TDataList"></param>
		/// <param name="strNodeOld"></param>
		/// <param name="strNodeNew"></param>
		/// <param name="blnProcessFlg">処理モード true：変更 false：削除</param>
		/// <returns></returns>
		private static bool UpdateScheduleTransferTermNoDataWeekly(ref TerminalDataList TDataList, string strNodeOld, string strNodeNew, bool blnProcessFlg)
		{
			// Walks days 0 (Sunday) to 6 (Saturday) and every time slot in each day. Destination
			// slots matching strNodeOld are replaced or dropped, the rest are compacted, and the
			// re-send field is handled on its own. Returns true if any slot changed.
			bool blnRetFlg = false;
			bool changeFlg = false;
			try
			{
				List<string> strWeekly = null;			// 曜日別データ
				List<string> li_node = new List<string>();	// 転送先番号格納用
				StringBuilder time_list = new StringBuilder();	// 保存データ格納用
				int[] keys = null;
				for (int dayOfWeek = 0; dayOfWeek <= (int)DayOfWeek.Saturday; dayOfWeek++)
				{
					if (TDataList.TransferWeeklySched.ContainsKey(dayOfWeek))
					{
						// 各スケジュール時間帯
						keys = TDataList.TransferWeeklySched[dayOfWeek].Keys.ToArray();
						foreach (var key in keys)
						{
							strWeekly = SubStringData(TDataList.TransferWeeklySched[dayOfWeek][key]);
							string node_no = string.Empty;
							// resend_push is what a matching re-send number becomes: the new
							// number when replacing, or empty when deleting.
							string resend_push = blnProcessFlg ? strNodeNew : string.Empty;
							string resend = string.Empty;
							changeFlg = false;
							li_node.Clear();

							// 転送先端末
							for (int cnt = 0; cnt < 10; cnt++)
							{
								// Reads positions 2 to 11. Blank destinations are dropped here, so
								// the rebuilt list is compacted even for values that do not match.
								node_no = GetArrayItem(strWeekly, (int)StructSupportDataCheck.SCHEDULE_TRANSFER_WEEKLY_TIME.TRANSFER_DST_NO + cnt);
								if (node_no == strNodeOld)
								{
									if(blnProcessFlg)
									{
										li_node.Add(strNodeNew);
									}
									changeFlg = true;
								}
								else if (!string.IsNullOrEmpty(node_no))
								{
									li_node.Add(node_no);
								}
							}

							// 再転送先端末
							resend = GetArrayItem(strWeekly, (int)StructSupportDataCheck.SCHEDULE_TRANSFER_WEEKLY_TIME.RESEND_DST_NO);
							if (resend == strNodeOld)
							{
								// The re-send value is patched into strWeekly itself, because the
								// rebuild below copies the re-send field from that list.
								strWeekly[(int)StructSupportDataCheck.SCHEDULE_TRANSFER_WEEKLY_TIME.RESEND_DST_NO] = resend_push;
								resend = resend_push;
								changeFlg = true;
							}

							// 転送先端末にてNodeNo取得に失敗している箇所があれば、ここを通過しない
							if (changeFlg)
							{
								// A slot survives if any destination or the re-send number
								// remains. Otherwise the time slot is removed from the day.
								if (0 < li_node.Count || !string.IsNullOrEmpty(resend))
								{
									time_list.Clear();
									// Rebuilds exactly 13 fields: hour, minute, ten destinations
									// and re-send. Example: kept [A, B] gives "h&&&m&&&A&&&B&&&"
									// followed by eight "&&&" and then the re-send value. The
									// empty fields sit between the separators.
									time_list.Append(strWeekly[(int)StructSupportDataCheck.SCHEDULE_TRANSFER_WEEKLY_TIME.START_HOUR]);
									time_list.Append("&&&");
									time_list.Append(strWeekly[(int)StructSupportDataCheck.SCHEDULE_TRANSFER_WEEKLY_TIME.START_MINUTE]);
									time_list.Append("&&&");
									for (int cnt = 0; cnt < li_node.Count; cnt++)
									{
										time_list.Append(li_node[cnt]);
										time_list.Append("&&&");
									}
									for (int cnt = li_node.Count; cnt < 10; cnt++)
									{
										time_list.Append("&&&");
									}
									time_list.Append(strWeekly[(int)StructSupportDataCheck.SCHEDULE_TRANSFER_WEEKLY_TIME.RESEND_DST_NO]);
									// Only changed slots are rewritten. Unchanged slots keep their
									// original text, including any blank destination gaps.
									TDataList.TransferWeeklySched[dayOfWeek][key] = TryParseString(time_list);
								}
								else
								{
									TDataList.TransferWeeklySched[dayOfWeek].Remove(key);
								}
								blnRetFlg = true;
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				SSCommon.WriteLog("Exception::SSCommon::" + MethodBase.GetCurrentMethod().Name + "::" + ex);
				throw;
			}
			return blnRetFlg;
		}
		/// <summary>
		/// スケジュール転送データ変更処理（個別）
		/// </summary>
		/// <param name="TDataList"></param>
		/// <param name="strNodeOld"></param>
		/// <param name="strNodeNew"></param>
		/// <param name="blnProcessFlg">処理モード true：変更 false：削除</param>
		/// <returns></returns>
		private static bool UpdateScheduleTransferTermNoDataIndividual(ref TerminalDataList TDataList, string strNodeOld, string strNodeNew, bool blnProcessFlg)
		{
			// Works the same way as the weekly update, but over TransferIndividualSched, which is
			// keyed by a date string and then a slot number. It also removes a date once its last
			// slot is deleted.
			bool blnRetFlg = false;
			bool changeFlg = false;
			bool removeFlg = false;
			try
			{
				List<string> strIndividual = null;			// 個別データ
				List<string> li_node = new List<string>();	// 転送先番号格納用
				StringBuilder time_list = new StringBuilder();	// 保存データ格納用
				int[] keys = null;
				string[] dates = TDataList.TransferIndividualSched.Keys.ToArray();
				foreach (var date in dates)
				{
					// 各スケジュール時間帯
					keys = TDataList.TransferIndividualSched[date].Keys.ToArray();
					// Reset for each date, so a date is removed only if one of its own slots was
					// deleted in this call.
					removeFlg = false;
					for (int ind = 0; ind < keys.Length; ind++) 
					{
						int key = keys[ind];
						strIndividual = SubStringData(TDataList.TransferIndividualSched[date][key]);
						string node_no = string.Empty;
						string resend_push = blnProcessFlg ? strNodeNew : string.Empty;
						string resend = string.Empty;
						changeFlg = false;
						li_node.Clear();

						// 転送先端末
						for (int cnt = 0; cnt < 10; cnt++)
						{
							node_no = GetArrayItem(strIndividual, (int)StructSupportDataCheck.SCHEDULE_TRANSFER_INDIVIDUAL_TIME.TRANSFER_DST_NO + cnt);
							if (node_no == strNodeOld)
							{
								if (blnProcessFlg)
								{
									li_node.Add(strNodeNew);
								}
								changeFlg = true;
							}
							else if (!string.IsNullOrEmpty(node_no))
							{
								li_node.Add(node_no);
							}
						}

						// 再転送先端末
						resend = GetArrayItem(strIndividual, (int)StructSupportDataCheck.SCHEDULE_TRANSFER_INDIVIDUAL_TIME.RESEND_DST_NO);
						if (resend == strNodeOld)
						{
							strIndividual[(int)StructSupportDataCheck.SCHEDULE_TRANSFER_INDIVIDUAL_TIME.RESEND_DST_NO] = resend_push;
							resend = resend_push;
							changeFlg = true;
						}

						// 転送先端末にてNodeNo取得に失敗している箇所があれば、ここを通過しない
						if (changeFlg)
						{
							if (0 < li_node.Count || !string.IsNullOrEmpty(resend))
							{
								time_list.Clear();
								time_list.Append(strIndividual[(int)StructSupportDataCheck.SCHEDULE_TRANSFER_INDIVIDUAL_TIME.START_HOUR]);
								time_list.Append("&&&");
								time_list.Append(strIndividual[(int)StructSupportDataCheck.SCHEDULE_TRANSFER_INDIVIDUAL_TIME.START_MINUTE]);
								time_list.Append("&&&");
								for (int cnt = 0; cnt < li_node.Count; cnt++)
								{
									time_list.Append(li_node[cnt]);
									time_list.Append("&&&");
								}
								for (int cnt = li_node.Count; cnt < 10; cnt++)
								{
									time_list.Append("&&&");
								}
								time_list.Append(strIndividual[(int)StructSupportDataCheck.SCHEDULE_TRANSFER_INDIVIDUAL_TIME.RESEND_DST_NO]);
								TDataList.TransferIndividualSched[date][key] = TryParseString(time_list);
							}
							else
							{
								TDataList.TransferIndividualSched[date].Remove(key);
								removeFlg = true;
							}
							blnRetFlg = true;
						}
					}
					// A date that was already empty before this call, with nothing removed now,
					// stays in the dictionary.
					if (removeFlg && (0 >= TDataList.TransferIndividualSched[date].Count))
					{
						TDataList.TransferIndividualSched.Remove(date);
					}
				}
			}
			catch (Exception ex)
			{
				SSCommon.WriteLog("Exception::SSCommon::" + MethodBase.GetCurrentMethod().Name + "::" + ex);
				throw;
			}
			return blnRetFlg;
		}
		/// <summary>
		/// ワンタッチボタン（独自）変更処理
		/// </summary>
		/// <param name="TDataList"></param>
		/// <param name="strNodeOld"></param>
		/// <param name="strNodeNew"></param>
		/// <param name="blnProcessFlg">処理モード true：変更 false：削除</param>
		/// <returns></returns>
		public static bool UpdateSpeeddialBtnTermNoDataIX(ref TerminalDataList TDataList, string strNodeOld, string strNodeNew, bool blnProcessFlg)
		{
			// IX one-touch buttons are numbered 1 to 6. Buttons whose TNO key is missing are
			// skipped. Deleting blanks the button's MODE, TNO, GNO and PRI values. Returns true if
			// any button matched.
			bool blnRetFlg = false;
			try
			{
				int i = 0;
				string dataKeyName = string.Empty;
				string spdModeKeyName = string.Empty;
				string spdGkeyName = string.Empty;
				string spdPriKeyName = string.Empty;
				for (i = 1; i <= 6; i++)
				{
					dataKeyName = string.Format("DS_SPEEDDIAL_BTN_{0}_TNO", i);

					// ワンタッチボタンテーブルからワンタッチの転送先端末を取得
					if (TDataList.TerminalData.ContainsKey(dataKeyName))
					{
						// 取得した転送先情報と、削除する対象の端末番号が一致するか
						if (TDataListRead(TDataList, dataKeyName) == strNodeOld)
						{
							// 一致する場合
							// 削除段階では変更を行い、削除対象の端末をリストから参照出来なくする
							// 削除のコミット時点で削除

							if (blnProcessFlg)
							{
								// 変更
								TDataListWrite(ref TDataList, dataKeyName, strNodeNew);
							}
							else
							{
								// 削除
								spdModeKeyName = string.Format("DS_SPEEDDIAL_BTN_{0}_MODE", i);
								TDataListWrite(ref TDataList, spdModeKeyName, "");

								TDataListWrite(ref TDataList, dataKeyName, string.Empty);
								spdGkeyName = string.Format("DS_SPEEDDIAL_BTN_{0}_GNO", i);
								TDataListWrite(ref TDataList, spdGkeyName, string.Empty);
								spdPriKeyName = string.Format("DS_SPEEDDIAL_BTN_{0}_PRI", i);
								TDataListWrite(ref TDataList, spdPriKeyName, string.Empty);
							}
							blnRetFlg = true;
						}
					}
				}
			}
			catch (Exception ex)
			{
				SSCommon.WriteLog("Exception::SSCommon::" + MethodBase.GetCurrentMethod().Name + "::" + ex);
				throw;
			}
			return blnRetFlg;
		}
		/// <summary>
		/// ワンタッチボタン（DTS-1NEW）変更処理
		/// </summary>
		/// <param name="TDataList"></param>
		/// <param name="strNodeOld"></param>
		/// <param name="strNodeNew"></param>
		/// <param name="blnProcessFlg">処理モード true：変更 false：削除</param>
		/// <returns></returns>
		public static bool UpdateSpeeddialBtnTermNoDataNewIX(ref TerminalDataList TDataList, string strNodeOld, string strNodeNew, bool blnProcessFlg, bool blnSipFlg)
		{
			// Handles buttons 1 to 50, and only those whose MODE key exists. For each one it
			// checks the TNO number (unless blnSipFlg is set), the monitor number and the device
			// list. Returns true if any of these matched.
			bool blnRetFlg = false;
			try
			{
				int i = 0;
				string dataKeyName = string.Empty;
				string spdModeKeyName = string.Empty;
				string spdPriKeyName = string.Empty;
				string spdMonName = string.Empty;
				string strMode = string.Empty;
				for (i = 1; i <= 50; i++)
				{
					spdModeKeyName = string.Format("DS_SPEEDDIAL_BTN_{0}_MODE", i);
					if(TDataList.TerminalData.ContainsKey(spdModeKeyName))
					{
						strMode = TDataListRead(TDataList, spdModeKeyName);
						// When blnSipFlg is true, the TNO check is skipped, but the monitor number
						// and the device list are still processed.
						if(!blnSipFlg)
						{
							// ワンタッチボタンテーブルからワンタッチの転送先端末を取得
							dataKeyName = string.Format("DS_SPEEDDIAL_BTN_{0}_TNO", i);

							// 取得した転送先情報と、削除する対象の端末番号が一致するか
							if (TDataListRead(TDataList, dataKeyName) == strNodeOld)
							{
								// 一致する場合
								// 削除段階では変更を行い、削除対象の端末をリストから参照出来なくする
								// 削除のコミット時点で削除
								if (blnProcessFlg)
								{
									// 変更
									TDataListWrite(ref TDataList, dataKeyName, strNodeNew);
								}
								else
								{
									// 削除
									TDataListWrite(ref TDataList, dataKeyName, string.Empty);
									// Deleting clears the TNO and its TNO_PRI. The mode is reset
									// to "0" only when it was "2"; other modes are left as they
									// were.
									spdPriKeyName = string.Format("DS_SPEEDDIAL_BTN_{0}_TNO_PRI", i);
									TDataListWrite(ref TDataList, spdPriKeyName, string.Empty);
									if("2" == strMode)
									{
										TDataListWrite(ref TDataList, spdModeKeyName, "0");
									}
								}
								blnRetFlg = true;
							}

						}

						// ワンタッチボタンテーブルからモニター先端末を取得
						spdMonName = string.Format("DS_SPEEDDIAL_BTN_{0}_MON_TNO", i);

						// 取得した転送先情報と、削除する対象の端末番号が一致するか
						if (TDataListRead(TDataList, spdMonName) == strNodeOld)
						{
							// 一致する場合
							// 削除段階では変更を行い、削除対象の端末をリストから参照出来なくする
							// 削除のコミット時点で削除
							if (blnProcessFlg)
							{
								// 変更
								TDataListWrite(ref TDataList, spdMonName, strNodeNew);
							}
							else
							{
								// 削除
								TDataListWrite(ref TDataList, spdMonName, string.Empty);
								// Deleting the monitor number resets the mode only when it was
								// "7".
								if("7" == strMode)
								{
									TDataListWrite(ref TDataList, spdModeKeyName, "0");
								}
							}
							blnRetFlg = true;
						}

						// スピードダイヤル(指令機)を取得
						List<string> strSpeedDialDeviceList = TDataList.SpeedDialDeviceList[i];
						// Iterates backwards so RemoveAt(j) does not skip the item after a removed
						// one.
						for(int j = strSpeedDialDeviceList.Count - 1; j >= 0; j--)
						{
							if(strSpeedDialDeviceList[j] == strNodeOld)
							{
								// 一致する場合
								// 削除段階では変更を行い、削除対象の端末をリストから参照出来なくする
								// 削除のコミット時点で削除
								if (blnProcessFlg)
								{
									// 変更
									strSpeedDialDeviceList[j] = strNodeNew;
								}
								else
								{
									// 削除
									strSpeedDialDeviceList.RemoveAt(j);
								}

								blnRetFlg = true;
							}
						}

						// モードが通話モードで指令機情報が0となる場合は、モード自体を無設定にする
						if(!blnProcessFlg && (0 >= strSpeedDialDeviceList.Count) && ("10" == strMode))
						{
							TDataListWrite(ref TDataList, spdModeKeyName, "0");
							string tempKey = string.Format("DS_SPEEDDIAL_BTN_{0}_OPT_SEL", i);
							TDataListWrite(ref TDataList, tempKey, string.Empty);
							tempKey = string.Format("DS_SPEEDDIAL_BTN_{0}_OPT_TIME", i);
							TDataListWrite(ref TDataList, tempKey, string.Empty);
							tempKey = string.Format("DS_SPEEDDIAL_BTN_{0}_OPT_SECURE", i);
							TDataListWrite(ref TDataList, tempKey, string.Empty);
							tempKey = string.Format("DS_SPEEDDIAL_BTN_{0}_OPT_KEY", i);
							TDataListWrite(ref TDataList, tempKey, string.Empty);
						}
					}
				}
			}
			catch (Exception ex)
			{
				SSCommon.WriteLog("Exception::SSCommon::" + MethodBase.GetCurrentMethod().Name + "::" + ex);
				throw;
			}
			return blnRetFlg;
		}
	}
}
