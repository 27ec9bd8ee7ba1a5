/*
 * Fills parts of the terminal settings screen from a TerminalDataList: network camera event rows,
 * toilet call notice addresses with the parent-station contact table, and the paging notice tone
 * combo box. Camera rows are appended to m_Camera.gdEvent, and the action, monitor, priority and
 * notice columns are filled only when m_ReleaseType is "NewIX". Toilet call clearing fixes the
 * contact input number at "1", selects it in the combo box, and then SetToiletIndicatorRestore
 * rebinds and reloads the ten IPv4/IPv6 address pairs. Paging chooses its tone list by release
 * type before handing the chosen name to SetCmbSoundName, and every method rethrows exceptions
 * unchanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SupportTool.Controls;
using SupportTool.Commons;
using SupportTool.ConfigFiles;
using SupportTool.Forms;

namespace SupportTool.Displays
{
	public partial class FunctionSetting : ChildDisplay
	{
		/// <summary>
		/// 端末設定［カメラ設定］で利用する端末設定名称リストの作成を行います。
		/// </summary>
		private void SetCameraEventOneData(
			TerminalDataList datas,
			int seqNo,
			int digitSeqNo,
			int digitCameraNo)
		{
			// The local alias is the grid that every SetData call below writes into, so each call
			// adds at most one row to the camera event grid.
			BaseGrid grid = this.m_Camera.gdEvent;

			try
			{
				// ネットワークカメラ割込みの読込み
				if (!datas.NwCameraInterLock.ContainsKey(seqNo))
				{
					// 該当シーケンス番号無い場合は、処理を終了する。
					return;
				}

				// シーケンス番号分の情報を取得
				List<string> nwCameraInterLock = datas.NwCameraInterLock[seqNo];
				// An empty entry for the sequence number returns before Rows.Add, so no blank row
				// is ever appended.
				if (0 >= nwCameraInterLock.Count)
				{
					// 該当シーケンス番号無い場合は、処理を終了する。
					return;
				}

				grid.Rows.Add();
				// The new row is always the last one, and all columns of this call are written to
				// it.
				int RowIndex = grid.Rows.Count - 1;

				// カメラ番号の格納
				string strCameraNo = SSCommon.GetArrayItem(nwCameraInterLock, 0);
				// A camera number already of length digitCameraNo is kept as is, even if it is not
				// numeric; any other length is parsed with TryParseInt32 and reformatted to
				// digitCameraNo characters.
				if (strCameraNo.Length != digitCameraNo)
				{
					strCameraNo = SSCommon.ZeroFillFormat(SSCommon.TryParseInt32(strCameraNo), digitCameraNo);
				}

				// シーケンス番号の格納
				grid.SetData(RowIndex, 0, SSCommon.ZeroFillFormat((RowIndex - 1) + 1, digitSeqNo));

				// カメラ名称の格納
				string strCameraName = SSCommon.GetArrayItem(nwCameraInterLock, 1);
				grid.SetData(RowIndex, 1, strCameraName);

				// ステータス情報ネットワークカメラ画面表示（リンク表示）の格納
				string strCameraPosition = SSCommon.GetArrayItem(nwCameraInterLock, 2);
				// Each row gets its own drop-down editor holding only a blank item and the stored
				// position, so the cell can only be switched between that value and empty.
				ComboBox cmbWork = new ComboBox();
				cmbWork.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9);
				cmbWork.DropDownStyle = ComboBoxStyle.DropDownList;
				cmbWork.Items.Add(string.Empty);
				cmbWork.Items.Add(strCameraPosition);
				grid.GetCellRange(RowIndex, 2).StyleNew.Editor = cmbWork;
				grid.SetData(RowIndex, 2, strCameraPosition);

				// 新ＩＸの場合のみ
				if ("NewIX" == this.m_ReleaseType)
				{
					// 動作の格納
					string strAction = SSCommon.GetArrayItem(nwCameraInterLock, 3);
					// The stored action code is turned into display text through
					// NwCameraSelectAction; the same text later drives
					// SetEventGridBackColorByAction.
					string Action = SSCommon.GetDicsValue(ComboBoxItems.NwCameraSelectAction, strAction);
					grid.SetData(RowIndex, 3, Action);

					// 動作詳細のセット
					// 01C-18 No10迄の情報のみ利用可能。
					string strPluralNumber = SSCommon.GetArrayItem(nwCameraInterLock, 9);
					string strSoundNumber = SSCommon.GetArrayItem(nwCameraInterLock, 10);
					// A missing element 9 defaults to "3" before the sound name lookup.
					if (string.IsNullOrEmpty(strPluralNumber)) { strPluralNumber = "3"; }
					string strRingName = GetSoundNameNewIx(datas, strPluralNumber, strSoundNumber);
					grid.SetData(RowIndex, 4, strRingName);

					//映像表示端末の格納
					string strPriMonitorAddr = SSCommon.GetArrayItem(nwCameraInterLock, 4);
					grid.SetData(RowIndex, 5, strPriMonitorAddr);

					//モニタリング通話端末の格納
					string strMonitoringAdr = SSCommon.GetArrayItem(nwCameraInterLock, 5);
					grid.SetData(RowIndex, 6, strMonitoringAdr);

					//映像表示端末設定ボタンの格納
					string strPriMonitiorLabel = SSCommon.GetArrayItem(nwCameraInterLock, 6);
					grid.SetData(RowIndex, 7, strPriMonitiorLabel);
					// 端末選択ボタンの配置
					grid.AddTerSelBtn(RowIndex, "NCLE_PTSEL");
					// The row is made 3 pixels taller than the terminal select button image so the
					// button fits.
					grid.Rows[RowIndex].Height = SSCommon.g_ImgTermSelectButton.Height + 3;

					//優先度の格納
					string strLevel = SSCommon.GetArrayItem(nwCameraInterLock, 7);
					// Column 8 is not written here; the data resumes at column 9.
					grid.SetData(RowIndex, 9, strLevel);

					//通知方法の格納
					string strNoticeMethod = SSCommon.GetArrayItem(nwCameraInterLock, 8);
					string NoticeMethod = SSCommon.GetDicsValue(ComboBoxItems.Priority4, strNoticeMethod);
					grid.SetData(RowIndex, 10, NoticeMethod);

					// 色付けも設定する。
					SetEventGridBackColorByAction(RowIndex, Action);
				}

				// カメラ番号のセット
				grid.SetUserData(RowIndex, 0, strCameraNo);
			}
			catch (Exception)
			{
				throw;
			}
		}

		#region 令和６年９月（V11.00）トイレコール拡張機能

		/// <summary>
		/// 端末設定［便所コール設定］で利用する端末設定情報をクリアします。
		/// </summary>
		private void ClearTerminalDataToiletCall(TerminalDataList datas)
		{
			try
			{
				//比較的呼び出し階IPV4
				this.m_Toilet.txtIpv4Address1.Text = SSCommon.TDataListRead(datas, "FU_TOILET_NOTICE_1_SET_IPV4");
				// The three notice address pairs are loaded from their fixed keys before the
				// contact table is rebuilt.
				this.m_Toilet.txtIpv6Address1.Text = SSCommon.TDataListRead(datas, "FU_TOILET_NOTICE_1_SET_IPV6");
				this.m_Toilet.txtIpv4Address2.Text = SSCommon.TDataListRead(datas, "FU_TOILET_NOTICE_2_SET_IPV4");
				this.m_Toilet.txtIpv6Address2.Text = SSCommon.TDataListRead(datas, "FU_TOILET_NOTICE_2_SET_IPV6");
				this.m_Toilet.txtIpv4Address3.Text = SSCommon.TDataListRead(datas, "FU_TOILET_NOTICE_3_SET_IPV4");
				this.m_Toilet.txtIpv6Address3.Text = SSCommon.TDataListRead(datas, "FU_TOILET_NOTICE_3_SET_IPV6");

				// 親機接点対応数の値決め
				this.m_cmbContactInputNumber = "1";

				//親機接点対応テーブルの表示切替

				this.m_Toilet.cmbContactInput.SelectedItem = ComboBoxItems.ContactInputNumber[m_cmbContactInputNumber];

				// The combo selection is set first from the same "1" key that the restore call
				// then resolves back to an index with FindString.
				SetToiletIndicatorRestore(datas, m_cmbContactInputNumber);
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// 親機接点の表示制御
		/// </summary>
		/// <param name="datas"></param>
		/// <param name="strContactInNumber"></param>
		private void SetToiletIndicatorRestore(TerminalDataList datas, string strContactInNumber)
		{
			bool bEvent = SSCommon.g_ControlUpdateValue;
			// The shared flag is cleared while the controls are filled and restored in the finally
			// block, even when an exception escapes.
			SSCommon.g_ControlUpdateValue = false;

			try
			{
				//見栄えのいい値に変換
				int idx = SSCommon.TryParseInt32(strContactInNumber);
				string strContactNumber =
					SupportTool.ConfigFiles.ComboBoxItems.ContactInputNumber[strContactInNumber];

				// 親機接点対応数に準じた比較的呼び出し階の設定ファイル情報の必要部分の取り出し
				// 初期表示時の【親機接点番号】　の Index を取得する。
				int index = this.m_Toilet.cmbContactInput.FindString(strContactNumber);
				// 上記の値から、KEYを注入する。
				this.m_Toilet.txtIpv4Addr01.KeyName = m_ContactInputNumberKeyNameList[index].m_Ipv4_01;
				this.m_Toilet.txtIpv6Addr01.KeyName = m_ContactInputNumberKeyNameList[index].m_Ipv6_01;
				this.m_Toilet.txtIpv4Addr02.KeyName = m_ContactInputNumberKeyNameList[index].m_Ipv4_02;
				this.m_Toilet.txtIpv6Addr02.KeyName = m_ContactInputNumberKeyNameList[index].m_Ipv6_02;
				this.m_Toilet.txtIpv4Addr03.KeyName = m_ContactInputNumberKeyNameList[index].m_Ipv4_03;
				this.m_Toilet.txtIpv6Addr03.KeyName = m_ContactInputNumberKeyNameList[index].m_Ipv6_03;
				this.m_Toilet.txtIpv4Addr04.KeyName = m_ContactInputNumberKeyNameList[index].m_Ipv4_04;
				this.m_Toilet.txtIpv6Addr04.KeyName = m_ContactInputNumberKeyNameList[index].m_Ipv6_04;
				this.m_Toilet.txtIpv4Addr05.KeyName = m_ContactInputNumberKeyNameList[index].m_Ipv4_05;
				this.m_Toilet.txtIpv6Addr05.KeyName = m_ContactInputNumberKeyNameList[index].m_Ipv6_05;
				this.m_Toilet.txtIpv4Addr06.KeyName = m_ContactInputNumberKeyNameList[index].m_Ipv4_06;
				this.m_Toilet.txtIpv6Addr06.KeyName = m_ContactInputNumberKeyNameList[index].m_Ipv6_06;
				this.m_Toilet.txtIpv4Addr07.KeyName = m_ContactInputNumberKeyNameList[index].m_Ipv4_07;
				this.m_Toilet.txtIpv6Addr07.KeyName = m_ContactInputNumberKeyNameList[index].m_Ipv6_07;
				this.m_Toilet.txtIpv4Addr08.KeyName = m_ContactInputNumberKeyNameList[index].m_Ipv4_08;
				this.m_Toilet.txtIpv6Addr08.KeyName = m_ContactInputNumberKeyNameList[index].m_Ipv6_08;
				this.m_Toilet.txtIpv4Addr09.KeyName = m_ContactInputNumberKeyNameList[index].m_Ipv4_09;
				this.m_Toilet.txtIpv6Addr09.KeyName = m_ContactInputNumberKeyNameList[index].m_Ipv6_09;
				this.m_Toilet.txtIpv4Addr10.KeyName = m_ContactInputNumberKeyNameList[index].m_Ipv4_10;
				this.m_Toilet.txtIpv6Addr10.KeyName = m_ContactInputNumberKeyNameList[index].m_Ipv6_10;


				string strIpv4 = string.Empty;
				string strIpv6 = string.Empty;
				// Each control set reads its values with the KeyName assigned above, so the key
				// assignment must run before this loop; the terminal name is derived from the IPv4
				// and IPv6 pair just read.
				foreach (ToiletCallNoticeSettingControls cls in this.m_ToiletCallNoticeSettingControls)
				{
					strIpv4 = SSCommon.TDataListRead(datas, cls.m_txtIpv4.KeyName);
					cls.m_txtIpv4.Text = strIpv4;

					strIpv6 = SSCommon.TDataListRead(datas, cls.m_txtIpv6.KeyName);
					cls.m_txtIpv6.Text = strIpv6;

					cls.m_txtTermName.Text = GetTerminalName(strIpv4, strIpv6);
				}
			}
			catch (Exception)
			{
				throw;
			}
			finally
			{
				SSCommon.g_ControlUpdateValue = bEvent;
			}
		}

		#endregion

		/// <summary>
		/// 端末設定［ページング設定］の端末設定情報をクリアします。
		/// </summary>
		/// <param name="datas">設定ファイルインスタンス</param>
		public void ClearTerminalDataPaging(TerminalDataList datas)
		{
			try
			{
				// The name stays empty for an IX interphone device, and SetCmbSoundName then
				// receives an empty string.
				string strPagingNoticsToneKind = string.Empty;

				// 通常Ｉ Ｘの場合
				if ("IX" == this.m_ReleaseType)
				{
					// インターホン機種ではない場合
					if (!Device.IsInterphone(this.m_DeviceTypeName))
					{
						// ページングお知らせトーンリストの作成 //
						String[] PagingNoticsToneKind = ComboBoxItems.PagingNoticeTone.Values.ToArray();

						// 右側２つ
						this.m_Page.cmbPagingNoticsToneKind.Items.Clear();
						this.m_Page.cmbPagingNoticsToneKind.Items.AddRange(PagingNoticsToneKind);

						//左側
						// ページングお知らせトーン // 
						strPagingNoticsToneKind = SSCommon.TDataListRead(datas, @"FU_PAGING_NOTICE_TONE");
						// Only the stored value "1" maps to tone entry "14"; any other value,
						// including an unset one, maps to entry "0".
						if ("1" == strPagingNoticsToneKind)
						{
							strPagingNoticsToneKind = ComboBoxItems.PagingNoticeTone["14"];
						}
						else
						{
							strPagingNoticsToneKind = ComboBoxItems.PagingNoticeTone["0"];
						}
					}
				}
				else // 新ＩＸの場合  
				{
					// ページングＩＤリストの作成 //
					List<string> noticeIdList = SSCommon.CreateDefaultSoundsListVer3(m_DeviceTypeName);
					// The device's default sound list comes first, and then the user sounds from
					// the settings file are merged in by CreateSoundsList.
					noticeIdList = SSCommon.CreateSoundsList(datas.UserSounds, noticeIdList);

					// リストアイテムの登録
					String[] PagingIdToneKind = noticeIdList.ToArray();

					// 右側２つ
					this.m_Page.cmbPagingNoticsToneKind.Items.Clear();
					this.m_Page.cmbPagingNoticsToneKind.Items.AddRange(PagingIdToneKind);

					// 端末設定情報を取得しテキストに表示。
					//  ・設定有り：ユーザトーン名
					//  ・設定無し：下記の設定値を元に名称取得  
					//                  標準音設定： [FU_ARRANGE_INCOMING_CALL_TONE_KIND_NO]
					//                  ユーザ設定： [FU_ARRANGE_INCOMING_CALL_TONE_KIND_CUSTOM]
					// ※下記はすべてIX-DA-19より追加されたKEYです。

					string keyName = "FU_PAGING_NOTICE_TONE_KIND_NO";
					string keyName_Callbell = "FU_PAGING_NOTICE_TONE_KIND_CUSTOM";

					//  ユーザ設定ありの場合は、フルネームで取得できる。
					strPagingNoticsToneKind = GetSoundNameNewIxByKey(datas, keyName, keyName_Callbell);
				}

				// ・テキストボックス
				ComboBox box = this.m_Page.cmbPagingNoticsToneKind;
				// Both arguments are passed by ref, so SetCmbSoundName may replace the combo box
				// reference and the name.
				SetCmbSoundName(ref box, ref strPagingNoticsToneKind);
			}
			catch (Exception)
			{
				throw;
			}
		}
	}
}
