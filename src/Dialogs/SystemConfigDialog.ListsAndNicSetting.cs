/*
 * Fills and maintains the terminal list grid from search replies, clears the terminal and
 * association grids, and loads and saves the broadcast NIC choice. A reply array whose first item
 * is "0101" is written into the grid's current last row. The terminal's MAC address is then looked
 * up in m_aryListMac and gdAssociationList, and that lookup sets the row's status text and whether
 * it can be edited. The NIC selection goes between MainDataList.SupportData.BroadcastNicName and
 * cmbNic, and is kept only when it appears among the values of m_termSearchNicDic.
 */
namespace SupportTool.Dialogs
{
    using System;
    using System.Linq;
    using System.Reflection;
    using System.Windows.Forms;
    using SupportTool.Commons;
    using SupportTool.ConfigFiles;
    using C1.Win.C1FlexGrid;

    public partial class SystemConfigDialog : SupportTool.Forms.SizableDialogDisplay
    {
        /// <summary>
        /// Writes into whatever row is last when called, so a row must be appended first
        /// (AddRowTerList does this). If the reply is too short for a cSearch0101 index, the
        /// exception is logged and rethrown.
        /// </summary>
        private void UpdateSearchTerList(string[] tstrMsg)
        {
            try
            {
                // Replies of any other type return at once and leave the grid unchanged.
                if (!tstrMsg[0].Equals("0101"))
                {
                    return;
                }

                //システムアドレス
                var tstrMac = tstrMsg[(int)cSearch0101.MAC_ADDR_WIZ].ToUpper();

                //パスワード
                var tstrPassword = tstrMsg[(int)cSearch0101.SET_PASSWORD];

                //LAN-ID
                var termLanId = tstrMsg[(int)cSearch0101.LAN_ID].Replace("\0", string.Empty);

                //IPアドレス
                var tstrIpAddress = tstrMsg[(int)cSearch0101.IP_ADDR].Replace("\0", string.Empty);

                //送受信
                var tstrSend = tstrMsg[(int)cSearch0101.KEY_TYPE];

                //型番
                var termModelNo = tstrMsg[(int)cSearch0101.MODEL_ADDR].Replace("\0", string.Empty);

                //装置名
                var termDeviceName = tstrMsg[(int)cSearch0101.DEVICE_NAME].Replace("\0", string.Empty);

                //伝文グループNo
                var tstrTransID = tstrMsg[(int)cSearch0101.TRANSID];

                //コールマーク設定用電\文（設定有り：1、設定無し：0）
                var tstrCallMarkFlg = tstrMsg[(int)cSearch0101.CALL_MARK].Replace("\0", string.Empty);

                // The target row is the last row. For example, a grid with Rows.Count 3 writes to
                // row 2.
                var intMaxRow = gdTerList.Rows.Count - 1;

                gdTerList.SetData(intMaxRow, (int)cTermListCol.DEVICE_CLASS, termDeviceName);

                gdTerList.SetData(intMaxRow, (int)cTermListCol.SEND_MSG_NO, termLanId);
                gdTerList.SetData(intMaxRow, (int)cTermListCol.IP_ADDRESS, tstrIpAddress);

                // The type column is filled only when GetKeyNo gives a non-empty key. The shown
                // name comes from GetCompatibleTypeName, and the raw model number is stored as the
                // cell's user data.
                var id = SSCommon.GetKeyNo(termModelNo);
                if (!string.IsNullOrEmpty(id))
                {
                    gdTerList.SetData(intMaxRow, (int)cTermListCol.TYPE, Device.GetCompatibleTypeName(id));
                    gdTerList.SetUserData(intMaxRow, (int)cTermListCol.TYPE, termModelNo);
                }

                gdTerList.SetData(intMaxRow, (int)cTermListCol.MAC_ADDRESS, tstrMac);

                // Every new row starts with the check control showing the "off" image.
                gdTerList.SetCellImage(intMaxRow, (int)cTermListCol.CHECK_CONTROL, SSCommon.g_ImgOff);

                gdTerList.SetData(intMaxRow, (int)cTermListCol.PASSWORD, tstrPassword);
                gdTerList.SetData(intMaxRow, (int)cTermListCol.TRANSID, tstrTransID);

                gdTerList.SetData(intMaxRow, (int)cTermListCol.ID, tstrSend);

                gdTerList.SetData(intMaxRow, (int)cTermListCol.CALL_MARK, tstrCallMarkFlg);

                var tstrStatus = string.Empty;

                var tcrStrNo = gdTerList.GetCellRange(intMaxRow, (int)cTermListCol.CHECK_CONTROL);

                // If the MAC belongs to an association entry, the matching association row decides
                // the status. Otherwise the row is editable and marked not executed.
                if (SSCommon.IsAssociationData(tstrMac, this.m_aryListMac))
                {
                    // 連想項目リスト名称取得

                    var associationName = string.Empty;

                    // 一致連想リスト行を探す
                    for (var i = 1; i < this.gdAssociationList.Rows.Count; i++)
                    {
                        // Both sides are upper-cased, so the comparison ignores letter case. If no
                        // row matches, associationName stays empty and the final "not executed"
                        // branch is used.
                        var pstrMAC = SSCommon.TryParseString(this.gdAssociationList.GetData(i, (int)cAssociationListCol.ADDRESS)).ToUpper();

                        if (tstrMac.Equals(pstrMAC))
                        {
                            associationName = SSCommon.TryParseString(this.gdAssociationList.GetData(i, (int)cAssociationListCol.ASSOCIATION_NAME));
                            break;
                        }
                    }

                    // The check cell gets the uneditable colour in all three branches below, even
                    // when the row itself stays editable.
                    tcrStrNo.StyleNew.BackColor = SSConst.m_ColorUnEditable;

                    if (associationName.Equals(SSConstLanguage.LanguageData.StGridFailure))
                    {
                        // 「失敗」
                        this.gdTerList.Rows[intMaxRow].AllowEditing = false;
                        this.gdTerList.SetData(intMaxRow, (int)cTermListCol.STATUS, associationName);
                    }
                    else if (associationName.Equals(SSConstLanguage.LanguageData.StGridRefrectComp))
                    {
                        // 「反映完了」
                        this.gdTerList.Rows[intMaxRow].AllowEditing = false;
                        this.gdTerList.SetData(intMaxRow, (int)cTermListCol.STATUS, SSConstLanguage.LanguageData.StGridComp);
                    }
                    else
                    {
                        // 「未実行」
                        this.gdTerList.Rows[intMaxRow].AllowEditing = true;
                        this.gdTerList.SetData(intMaxRow, (int)cTermListCol.STATUS, SSConstLanguage.LanguageData.StGridNotExec);
                    }
                }
                else
                {
                    // 色設定
                    tcrStrNo.StyleNew.BackColor = SSConst.m_ColorEditable;
                    this.gdTerList.Rows[intMaxRow].AllowEditing = true;
                    tstrStatus = SSConstLanguage.LanguageData.StGridNotExec;
                    this.gdTerList.SetData(intMaxRow, (int)cTermListCol.STATUS, tstrStatus);
                }

                // This must come after the status is written. In MAC mode, any row whose status is
                // not StGridComp is locked and greyed, which overrides the editability set above.
                if (this.rbTerMac.Checked && !SSCommon.TryParseString(this.gdTerList.GetData(intMaxRow, (int)cTermListCol.STATUS)).Equals(SSConstLanguage.LanguageData.StGridComp))
                {
                    this.gdTerList.Rows[intMaxRow].AllowEditing = false;
                    tcrStrNo.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                }
            }
            catch (Exception ex)
            {
                // Logs the method name and exception, and the bare throw keeps the original stack
                // trace for the caller.
                SSCommon.WriteLog("Exception::SystemConfigDialog::" + MethodBase.GetCurrentMethod().Name + "::" + ex);
                throw;
            }
        }

        /// <summary>
        /// 端末リストに行を追加する。
        /// </summary>
        private void AddRowTerList()
        {
            try
            {
                gdTerList.Rows.Add();
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// 端末リストの行を削除する。
        /// </summary>
        private void ClearTerList()
        {
            try
            {
                // BeginUpdate stops redraws during the removal loop. EndUpdate runs in finally, so
                // drawing resumes even if RemoveItem throws.
                this.gdTerList.BeginUpdate();
                if (this.gdTerList.Rows.Count >= 1)
                {
                    // Removes rows from the bottom up, so deleting a row does not shift the
                    // indices still to be removed. Row 0 is never removed.
                    for (var i = this.gdTerList.Rows.Count - 1; i >= 1; i--)
                    {
                        gdTerList.RemoveItem(i);
                    }
                }
            }
            catch
            {
                throw;
            }
            finally
            {
                this.gdTerList.EndUpdate();
            }
        }

        /// <summary>
        /// 連想リストから1行を削除する。
        /// </summary>
        private void ClearAssList(int Row)
        {
            try
            {
                // Removes only the row at the given index. No range check is done here, so an
                // invalid index goes to the caller through the rethrow.
                gdAssociationList.RemoveItem(Row);
            }
            catch
            {
                throw;
            }
        }


        /// <summary>
        /// 「他のネットへの対応を行う。」チェックボックスの状態を設定する。
        /// </summary>
        /// <param name="blnchk">設定状態</param>
        private void AnotherNetSet(bool blnchk)
        {
            try
            {
                this.chkAnotherNet.Checked = blnchk;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 保存されているNIC設定を読み込む。
        /// </summary>
        private void LoadNicSetting()
        {
            try
            {
                var nic = MainDataList.SupportData.BroadcastNicName;
                // A saved name is restored only when it is one of the values in
                // m_termSearchNicDic. A NIC name that is empty or no longer listed is not shown.
                if (!string.IsNullOrEmpty(nic) && this.m_termSearchNicDic.Values.Contains(nic))
                {
                    // 保存されているNICがNICリストに存在する場合のみ表示
                    this.cmbNic.Text = MainDataList.SupportData.BroadcastNicName;
                }
                else
                {
                    if (!string.IsNullOrEmpty(nic))
                    {
                        // Only a non-empty saved name that is missing from the list is logged. An
                        // empty setting clears the selection silently.
                        SSCommon.WriteLog("Info::SupportSoftSetting::NIC Clear. Because [" + nic + "] NOT EXIST.");
                    }

                    // An index of -1 leaves the combo box with nothing selected.
                    this.cmbNic.SelectedIndex = -1;
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
                throw;
            }
        }

        /// <summary>
        ///  NIC設定をファイルに出力する。
        /// </summary>
        /// <exception cref="Exception">NIC設定の書き込みに失敗しました。</exception>
        private void SaveNicSetting()
        {
            try
            {
                // Empty combo text keeps the previously stored NIC name instead of erasing it, but
                // the settings file is still written below.
                if (!string.IsNullOrEmpty(this.cmbNic.Text))
                {
                    MainDataList.SupportData.BroadcastNicName = this.cmbNic.Text;
                }

                // Writes the whole support settings file, not only the NIC entry. Failures are
                // reported by MessageError and rethrown.
                SSCommon.WriteSupportSoftSettingFile();
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
                throw;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on an explicit dispose, when disposing is true, and
            // only when it was created.
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}
