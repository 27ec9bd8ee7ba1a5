/*
 * Fills the terminal setting screen's controls from a TerminalDataList and decides which of those
 * controls accept input. Each loader first points a control's KeyName at a setting key and then
 * reads that key with SSCommon.TDataListRead, so code that later works by KeyName uses the same
 * key the value came from. Speed-dial buttons load through one of two paths chosen by
 * m_ReleaseType, and the unlock key grid is rebuilt from SSCommon.GetUnlockOperationGroup. The
 * supervision schedule combos are set from their own keys. The button and unlock loaders hold the
 * shared SSCommon.g_ControlUpdateValue flag false while they write, and InputControlShortButton
 * decides by device type which button functions are enabled and whether fields of unchecked
 * functions are emptied.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SupportTool.Commons;
using C1.Win.C1FlexGrid;
using SupportTool.ConfigFiles;
using SupportTool.Forms;
using SupportTool.Controls;
using System.Reflection;

namespace SupportTool.Displays
{
    public partial class BodyEquipmentSetting : ChildDisplay
    {
        /// <summary>m_ShortButtonOutputTime の位置（単位別）</summary>
        private enum EShortButtonOutputTime { mSec, Sec }

        #region public メソッド
        #region 監視設定を初期化する
        /// <summary>
        /// 監視設定を初期化する
        /// </summary>
        /// <param name="datas">端末データ</param>
        private void ClearSupervisionControlData(TerminalDataList datas)
        {
            // Each combo reads the key held in its own KeyName, so the combos must already carry
            // their keys before this runs; interval and day are matched by SelectedValue, while
            // hour and minute are matched by SelectedItem against the stored text.
            try
            {
                // 回線監視
                // インターバル
                string lstrIntervalLine = SSCommon.TDataListRead(datas, m_Supervision.cmbLineInterval.KeyName);
                // If the stored interval matches no value in the combo, the outcome is whatever
                // SelectedValue does with an unmatched value; no check is made here.
                m_Supervision.cmbLineInterval.SelectedValue = lstrIntervalLine;
                // 曜日
                string lstrDayLine = SSCommon.TDataListRead(datas, m_Supervision.cmbLineDay.KeyName);
                m_Supervision.cmbLineDay.SelectedValue = lstrDayLine;
                // 時間帯（時間）
                string lstrLineStartHour = SSCommon.TDataListRead(datas, m_Supervision.cmbLineStartHour.KeyName);
                // An empty stored hour clears the selection with index -1 rather than trying to
                // match an empty item, so the combo shows blank instead of a leftover hour.
                if (string.IsNullOrEmpty(lstrLineStartHour))
                {
                    m_Supervision.cmbLineStartHour.SelectedIndex = -1;
                }
                else
                {
                    m_Supervision.cmbLineStartHour.SelectedItem = lstrLineStartHour;
                }
                // 時間帯（分）
                string lstrLineStartMinut = SSCommon.TDataListRead(datas, m_Supervision.cmbLineStartMinute.KeyName);
                if (string.IsNullOrEmpty(lstrLineStartMinut))
                {
                    m_Supervision.cmbLineStartMinute.SelectedIndex = -1;
                }
                else
                {
                    m_Supervision.cmbLineStartMinute.SelectedItem = lstrLineStartMinut;
                }

                // 回線障害監視
                // インターバル
                string lstrIntervalError = SSCommon.TDataListRead(datas, m_Supervision.cmbFailureInterval.KeyName);
                // Failure supervision repeats the line supervision steps, using the failure combos
                // and their own four keys.
                m_Supervision.cmbFailureInterval.SelectedValue = lstrIntervalError;
                // 曜日
                string lstrDayError = SSCommon.TDataListRead(datas, m_Supervision.cmbFailureDay.KeyName);
                m_Supervision.cmbFailureDay.SelectedValue = lstrDayError;
                // 時間帯(時間)
                string lstrErrorStartHour = SSCommon.TDataListRead(datas, m_Supervision.cmbFailureStartHour.KeyName);
                if (string.IsNullOrEmpty(lstrErrorStartHour))
                {
                    m_Supervision.cmbFailureStartHour.SelectedIndex = -1;
                }
                else
                {
                    m_Supervision.cmbFailureStartHour.SelectedItem = lstrErrorStartHour;
                }
                // 時間帯（分）
                string lstrErrorStartMinute = SSCommon.TDataListRead(datas, m_Supervision.cmbFailureStartMinute.KeyName);
                if (string.IsNullOrEmpty(lstrErrorStartMinute))
                {
                    m_Supervision.cmbFailureStartMinute.SelectedIndex = -1;
                }
                else
                {
                    m_Supervision.cmbFailureStartMinute.SelectedItem = lstrErrorStartMinute;
                }
            }
            catch (Exception)
            {
                // Errors are rethrown unchanged to the caller; nothing is handled here.
                throw;
            }
        }
        #endregion

        #region ボタン・カメラ キー設定を初期化する（表示スピードダイヤル 走査1 キーごと）
        /// <summary>
        /// ボタン・カメラ キー設定を初期化する（表示スピードダイヤル 走査1 キーごと）
        /// </summary>
        private void ClearShortButtonNoData(TerminalDataList datas, string strShortButtonNo)
        {
            // The shared update flag is saved, held false while the button controls are rewritten,
            // and restored in finally, so an exception still leaves it as the caller had it.
            bool bUpdateTemp = SSCommon.g_ControlUpdateValue;   //一時バックアップ
            SSCommon.g_ControlUpdateValue = false;

            try
            {
                // ボタン リスト表示クリア
                m_ShortButtonTerminalList.Clear();
                // Cutting the grid to one row drops every terminal row from the previously shown
                // button; only the NewIX path fills the list and grid again.
                m_Button.TermListGrid.Rows.Count = 1;

                int iShortButtonNo = SSCommon.TryParseInt32(strShortButtonNo);
                int iShortButtonNoMin = SSCommon.TryParseInt32("1");
                // Button numbers start at 1 while the per-button key and data arrays start at 0,
                // so button "3" maps to index 2; an index outside the arrays throws, and that
                // exception propagates after the flag is restored.
                int iShortButtonNoSelectIndex = iShortButtonNo - iShortButtonNoMin;

                // Only "IX" and "NewIX" load anything; with any other release type the terminal
                // list and grid end up emptied and every other control keeps its previous state.
                switch (m_ReleaseType)
                {
                    case "IX":
                        // Both array elements are passed by ref, so the field writes inside the
                        // loader land in this button's own entries of m_ShortButtonKeyNameIx and
                        // m_ShortButtonDataIx.
                        ClearShortButtonNoDataIx(datas, ref m_ShortButtonKeyNameIx[iShortButtonNoSelectIndex], ref m_ShortButtonDataIx[iShortButtonNoSelectIndex]);
                        break;

                    case "NewIX":
                        // The NewIX loader also gets the 1-based button number itself, which it
                        // uses to pick this button's terminal list from SpeedDialDeviceList.
                        ClearShortButtonNoDataNewIx(datas, ref m_ShortButtonKeyNameNewIx[iShortButtonNoSelectIndex], iShortButtonNo);
                        break;
                }
            }
            catch (Exception)
            {
                throw;

            }
            finally
            {
                SSCommon.g_ControlUpdateValue = bUpdateTemp;
            }
        }

        /// <summary>
        /// Loads one button for the IX release: only the five basic functions get real keys, values
        /// read for the chosen function are cached in dataIx, and all fields are then shown from
        /// that cache.
        /// </summary>
        private void ClearShortButtonNoDataIx(TerminalDataList datas, ref ShortButtonKeyNameIx keyNameData, ref ShortButtonDataIx dataIx)
        {
            try
            {
                // KeyName 切り替え
                m_Button.txtButtonName.KeyName = string.Empty;
                
                // The five basic function radio buttons share the one mode key, because the chosen
                // function is stored as a single code under it.
                m_Button.rbFunctionNone.KeyName = keyNameData.m_ButtonMode;
                m_Button.rbIndividualCall.KeyName = keyNameData.m_ButtonMode;
                m_Button.rbGroupCall.KeyName = keyNameData.m_ButtonMode;
                m_Button.rbGroupPaging.KeyName = keyNameData.m_ButtonMode;
                m_Button.rbAllPaging.KeyName = keyNameData.m_ButtonMode;
                // Functions IX does not offer get an empty KeyName, so none of them is tied to
                // this button's keys.
                m_Button.rbMessagePaging.KeyName = string.Empty;
                m_Button.rbAllMessagePaging.KeyName = string.Empty;
                m_Button.rbMonitoring.KeyName = string.Empty;
                m_Button.rbNwCameraMonitoring.KeyName = string.Empty;
                m_Button.rbScanMonitoring.KeyName = string.Empty;
                m_Button.rbOptionRelay.KeyName = string.Empty;

                m_Button.txtIndCallTermNumber.KeyName = keyNameData.m_TermNo;
                // The individual call terminal number box is capped at 5 characters on this path;
                // the NewIX path leaves its length limit as it was.
                m_Button.txtIndCallTermNumber.MaxLength = 5;

                // IX keeps one priority key and one group number key per button, so the individual
                // call, group call, group paging and all paging priorities all point at the same
                // stored priority, and both group number boxes at the same group number.
                m_Button.cmbIndCallPriority.KeyName = keyNameData.m_Priority;
                
                m_Button.txtGroupCallGrpNo.KeyName = keyNameData.m_GropNo;
                m_Button.cmbGroupCallPriority.KeyName = keyNameData.m_Priority;
                m_Button.txtGroupPagingGrpNo.KeyName = keyNameData.m_GropNo;
                m_Button.cmbGroupPagingPriority.KeyName = keyNameData.m_Priority;
                m_Button.cmbAllPagingPriority.KeyName = keyNameData.m_Priority;

                m_Button.txtMesPagingGrpNo.KeyName = string.Empty;
                m_Button.cmbMesPagingFileName.KeyName = string.Empty;
                m_Button.cmbMesPagingPriority.KeyName = string.Empty;
                m_Button.cmbMesPagingRingingCount.KeyName = string.Empty;
                m_Button.cmbAllMesPagingFileName.KeyName = string.Empty;
                m_Button.cmbAllMesPagingPriority.KeyName = string.Empty;
                m_Button.cmbAllMesPagingRingingCount.KeyName = string.Empty;
                m_Button.txtMonitoringTermNumber.KeyName = string.Empty;
                m_Button.txtNwCamera.KeyName = string.Empty;
                m_Button.rbOptRelayOutputTimeZero.KeyName = string.Empty;
                m_Button.rbOptRelayOutputTimeUnitMsec.KeyName = string.Empty;
                m_Button.rbOptRelayOutputTimeUnitSec.KeyName = string.Empty;
                m_Button.txtOptRelayOutputTime.KeyName = string.Empty;
                m_Button.rbOptRelaySecureCommEnable.KeyName = string.Empty;
                m_Button.rbOptRelaySecureCommDisable.KeyName = string.Empty;
                m_Button.txtOptRelayKey.KeyName = string.Empty;
                m_Button.rbLockOn.KeyName = string.Empty;
                m_Button.rbLockOff.KeyName = string.Empty;

                //設定データから表示
                string lstrButtonMode = SSCommon.TDataListRead(datas, keyNameData.m_ButtonMode);
                // IX mode codes: empty means no function, "2" individual call, "1" group call, "3"
                // group paging and "4" all paging; for example a stored "1" checks group call and
                // copies the group number and priority into dataIx.m_GroupCall.
                switch (lstrButtonMode)
                {
                    case "":    // なし
                        m_Button.rbFunctionNone.Checked = true;

                        break;
                    case "2":   // 個別呼び出し
                        m_Button.rbIndividualCall.Checked = true;
                        dataIx.m_Indiv.m_TermNo = SSCommon.TDataListRead(datas, keyNameData.m_TermNo);
                        dataIx.m_Indiv.m_Priority = SSCommon.TDataListRead(datas, keyNameData.m_Priority);
                        break;
                    case "1":   // グループ呼び出し
                        m_Button.rbGroupCall.Checked = true;
                        dataIx.m_GroupCall.m_GroupNo = SSCommon.TDataListRead(datas, keyNameData.m_GropNo);
                        dataIx.m_GroupCall.m_Priority = SSCommon.TDataListRead(datas, keyNameData.m_Priority);
                        break;
                    case "3":   // グループ一斉放送
                        m_Button.rbGroupPaging.Checked = true;
                        dataIx.m_GroupPage.m_GroupNo = SSCommon.TDataListRead(datas, keyNameData.m_GropNo);
                        dataIx.m_GroupPage.m_Priority = SSCommon.TDataListRead(datas, keyNameData.m_Priority);
                        break;
                    case "4":   // 全館一斉放送
                        m_Button.rbAllPaging.Checked = true;
                        dataIx.m_AllPage.m_Priority = SSCommon.TDataListRead(datas, keyNameData.m_Priority);
                        break;
                    default:
                        // An unknown code unchecks all five basic radio buttons, so no function
                        // shows as selected and dataIx is left unchanged.
                        m_Button.rbFunctionNone.Checked = false;
                        m_Button.rbIndividualCall.Checked = false;
                        m_Button.rbGroupCall.Checked = false;
                        m_Button.rbGroupPaging.Checked = false;
                        m_Button.rbAllPaging.Checked = false;
                        break;
                }

                // Every field is filled from dataIx, not only the chosen function's, so the other
                // functions' fields show whatever dataIx already held for this button, and the
                // values read above stay in dataIx for the next time the button is shown.
                m_Button.txtIndCallTermNumber.Text = dataIx.m_Indiv.m_TermNo;
                m_Button.cmbIndCallPriority.SelectedValue = dataIx.m_Indiv.m_Priority;
                m_Button.txtGroupCallGrpNo.Text = dataIx.m_GroupCall.m_GroupNo;
                m_Button.cmbGroupCallPriority.SelectedValue = dataIx.m_GroupCall.m_Priority;
                m_Button.txtGroupPagingGrpNo.Text = dataIx.m_GroupPage.m_GroupNo;
                m_Button.cmbGroupPagingPriority.SelectedValue = dataIx.m_GroupPage.m_Priority;
                m_Button.cmbAllPagingPriority.SelectedValue = dataIx.m_AllPage.m_Priority;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Loads one button for the NewIX release, where every function has its own keys and each
        /// field is read straight from datas rather than through a cache.
        /// </summary>
        private void ClearShortButtonNoDataNewIx(TerminalDataList datas, ref ShortButtonKeyNameNewIx keyNameData, int shortButtonNo)
        {
            #region ボタンの機能 コンボ・ラジオ・テキスト コントロール及びリスト表示初期化
            try
            {
                // ボタン名称
                m_Button.txtButtonName.KeyName = keyNameData.m_ButtonName;
                
                // ボタンの機能
                m_Button.rbFunctionNone.KeyName = keyNameData.m_ButtonMode;
                // All eleven function radio buttons share the mode key; which one is checked comes
                // from the single code stored there.
                m_Button.rbIndividualCall.KeyName = keyNameData.m_ButtonMode;
                m_Button.rbGroupCall.KeyName = keyNameData.m_ButtonMode;
                m_Button.rbGroupPaging.KeyName = keyNameData.m_ButtonMode;
                m_Button.rbAllPaging.KeyName = keyNameData.m_ButtonMode;
                m_Button.rbMessagePaging.KeyName = keyNameData.m_ButtonMode;
                m_Button.rbAllMessagePaging.KeyName = keyNameData.m_ButtonMode;
                m_Button.rbMonitoring.KeyName = keyNameData.m_ButtonMode;
                m_Button.rbNwCameraMonitoring.KeyName = keyNameData.m_ButtonMode;
                m_Button.rbScanMonitoring.KeyName = keyNameData.m_ButtonMode;
                m_Button.rbOptionRelay.KeyName = keyNameData.m_ButtonMode;
                
                // 個別呼び出し
                m_Button.txtIndCallTermNumber.KeyName = keyNameData.m_IndivTermNo;
                m_Button.cmbIndCallPriority.KeyName = keyNameData.m_IndivPri;

                // グループ呼び出し
                m_Button.txtGroupCallGrpNo.KeyName = keyNameData.m_GroupGrpNo;
                m_Button.cmbGroupCallPriority.KeyName = keyNameData.m_GroupPri;
                
                // グループ一斉放送
                m_Button.txtGroupPagingGrpNo.KeyName = keyNameData.m_GroupPageGrpNo;
                m_Button.cmbGroupPagingPriority.KeyName = keyNameData.m_GroupPagePri;
               
                // 全館一斉放送
                m_Button.cmbAllPagingPriority.KeyName = keyNameData.m_AllPagePri;
                
                // メッセージ一斉放送
                m_Button.txtMesPagingGrpNo.KeyName = keyNameData.m_MesPageGrpNo;
                m_Button.cmbMesPagingFileName.KeyName = keyNameData.m_MesPageSoundNo;
                m_Button.cmbMesPagingPriority.KeyName = keyNameData.m_MesPagePri;
                m_Button.cmbMesPagingRingingCount.KeyName = keyNameData.m_MesPageCount;
                
                // 全館一斉メッセージ放送
                m_Button.cmbAllMesPagingFileName.KeyName = keyNameData.m_AllMesPageSoundNo;
                m_Button.cmbAllMesPagingPriority.KeyName = keyNameData.m_AllMesPagePri;
                m_Button.cmbAllMesPagingRingingCount.KeyName = keyNameData.m_AllMesPageCount;
                
                // モニタリング
                m_Button.txtMonitoringTermNumber.KeyName = keyNameData.m_MonitorTermNo;
                // 拡張機種に接続した出入口子機でサポートツールを起動したときは、
                // 監視子機に付加情報つきで設定できるようにする
                if (SSCommon.IsExistExtendMode() == false)
                {
                    // Without extend mode the monitoring terminal number is limited to 5
                    // characters; with it, 32 characters leave room for a terminal number carrying
                    // added information.
                    m_Button.txtMonitoringTermNumber.MaxLength = 5;
                }
                else
                {
                    m_Button.txtMonitoringTermNumber.MaxLength = 32;
                }

                // ネットワークカメラモニタリング
                m_Button.txtNwCamera.KeyName = keyNameData.m_NwCamera;

                // オプションリレー
                m_Button.rbOptRelayOutputTimeZero.KeyName = keyNameData.m_OptRelaySel;
                // The three output time radio buttons share one selection key, and the two secure
                // communication radio buttons share another, in the same way as the function radio
                // buttons.
                m_Button.rbOptRelayOutputTimeUnitMsec.KeyName = keyNameData.m_OptRelaySel;
                m_Button.rbOptRelayOutputTimeUnitSec.KeyName = keyNameData.m_OptRelaySel;
                m_Button.txtOptRelayOutputTime.KeyName = keyNameData.m_OptRelayTime;
                m_Button.rbOptRelaySecureCommEnable.KeyName = keyNameData.m_OptRelaySecure;
                m_Button.rbOptRelaySecureCommDisable.KeyName = keyNameData.m_OptRelaySecure;
                m_Button.txtOptRelayKey.KeyName = keyNameData.m_OptRelayKey;

                // ロック
                m_Button.rbLockOn.KeyName = keyNameData.m_Lock;
                m_Button.rbLockOff.KeyName = keyNameData.m_Lock;
                

                // Reads go through the KeyName assigned just above, so all the KeyName bindings
                // must stay ahead of these reads.
                m_Button.txtButtonName.Text = SSCommon.TDataListRead(datas, m_Button.txtButtonName.KeyName);
                string lstrButtonMode = SSCommon.TDataListRead(datas, keyNameData.m_ButtonMode);
                // NewIX uses "0" for no function, unlike the empty string on IX, and adds codes
                // "5" to "10"; an empty or unknown value reaches default and leaves no function
                // radio button checked.
                switch (lstrButtonMode)
                {
                    case "0":   // なし
                        m_Button.rbFunctionNone.Checked = true;
                        break;

                    case "2":   // 個別呼び出し
                        m_Button.rbIndividualCall.Checked = true;
                        break;

                    case "1":   // グループ呼び出し
                        m_Button.rbGroupCall.Checked = true;
                        break;

                    case "3":   // グループ一斉放送
                        m_Button.rbGroupPaging.Checked = true;
                        break;

                    case "4":   // 全館一斉放送
                        m_Button.rbAllPaging.Checked = true;
                        break;

                    case "5":   // メッセージ一斉放送
                        m_Button.rbMessagePaging.Checked = true;
                        break;

                    case "6":   // 全館一斉メッセージ放送
                        m_Button.rbAllMessagePaging.Checked = true;
                        break;

                    case "7":   // モニタリング
                        m_Button.rbMonitoring.Checked = true;
                        break;

                    case "8":   // ネットワークカメラモニタリング
                        m_Button.rbNwCameraMonitoring.Checked = true;
                        break;

                    case "9":   // 走査モニタリング
                        m_Button.rbScanMonitoring.Checked = true;
                        break;

                    case "10":  // オプションリレー
                        m_Button.rbOptionRelay.Checked = true;
                        break;

                    default:
                        m_Button.rbFunctionNone.Checked = false;
                        m_Button.rbIndividualCall.Checked = false;
                        m_Button.rbGroupCall.Checked = false;
                        m_Button.rbGroupPaging.Checked = false;
                        m_Button.rbAllPaging.Checked = false;
                        m_Button.rbMessagePaging.Checked = false;
                        m_Button.rbAllMessagePaging.Checked = false;
                        m_Button.rbMonitoring.Checked = false;
                        m_Button.rbNwCameraMonitoring.Checked = false;
                        m_Button.rbScanMonitoring.Checked = false;
                        m_Button.rbOptionRelay.Checked = false;
                        break;
                }
                #endregion

                #region 個別呼出し コンボ・ラジオ・テキスト コントロール表示
                // These two holders are filled later, by the message paging and all message paging
                // sections.
                string lstrCmbMesPagingSoundFileNo = string.Empty;
                string lstrCmbAllMesPagingFileNo = string.Empty;

                // Unlike the IX path, each function's fields are read from datas no matter which
                // function is checked, so fields of unchecked functions also show their stored
                // values.
                m_Button.txtIndCallTermNumber.Text = SSCommon.TDataListRead(datas, m_Button.txtIndCallTermNumber.KeyName);
                m_Button.cmbIndCallPriority.SelectedValue = SSCommon.TDataListRead(datas, m_Button.cmbIndCallPriority.KeyName);
                #endregion

                #region グループ呼出し コンボ・ラジオ・テキスト コントロール表示
                m_Button.txtGroupCallGrpNo.Text = SSCommon.TDataListRead(datas, m_Button.txtGroupCallGrpNo.KeyName);
                m_Button.cmbGroupCallPriority.SelectedValue = SSCommon.TDataListRead(datas, m_Button.cmbGroupCallPriority.KeyName);
                #endregion

                #region グループ一斉放送 コンボ・ラジオ・テキスト コントロール表示
                m_Button.txtGroupPagingGrpNo.Text = SSCommon.TDataListRead(datas, m_Button.txtGroupPagingGrpNo.KeyName);
                m_Button.cmbGroupPagingPriority.SelectedValue = SSCommon.TDataListRead(datas, m_Button.cmbGroupPagingPriority.KeyName);
                #endregion

                #region 全館一斉放送 コンボ・ラジオ・テキスト コントロール表示
                m_Button.cmbAllPagingPriority.SelectedValue = SSCommon.TDataListRead(datas, m_Button.cmbAllPagingPriority.KeyName);
                #endregion

                #region メッセージ一斉放送 コンボ・ラジオ・テキスト コントロール表示

                string lstrCmbMesPagingRingCount = string.Empty;

                m_Button.txtMesPagingGrpNo.Text = SSCommon.TDataListRead(datas, m_Button.txtMesPagingGrpNo.KeyName);

                // The sound combo shows a name built by GetSoundNameNewIx from both the sound
                // number key and the custom number key; when that yields an empty name the first
                // item is selected, so the combo is never left blank.
                lstrCmbMesPagingSoundFileNo = GetSoundNameNewIx(datas, keyNameData.m_MesPageSoundNo, keyNameData.m_MesPageCustomNo);
                if (string.IsNullOrEmpty(lstrCmbMesPagingSoundFileNo))
                {
                    m_Button.cmbMesPagingFileName.SelectedIndex = 0;
                }
                else
                {
                    m_Button.cmbMesPagingFileName.SelectedItem = lstrCmbMesPagingSoundFileNo;
                }

                m_Button.cmbMesPagingPriority.SelectedValue = SSCommon.TDataListRead(datas, m_Button.cmbMesPagingPriority.KeyName);

                lstrCmbMesPagingRingCount = SSCommon.TDataListRead(datas, m_Button.cmbMesPagingRingingCount.KeyName);
                // An empty ringing count falls back to the first item; a stored count is matched
                // by SelectedValue.
                if (string.IsNullOrEmpty(lstrCmbMesPagingRingCount))
                {
                    m_Button.cmbMesPagingRingingCount.SelectedIndex = 0;
                }
                else
                {
                    m_Button.cmbMesPagingRingingCount.SelectedValue = SSCommon.TDataListRead(datas, m_Button.cmbMesPagingRingingCount.KeyName);

                }
                #endregion

                #region 全館一斉メッセージ放送 コンボ・ラジオ・テキスト コントロール表示
                string lstrCmbAllMesPagingRingCount = string.Empty;

                // All message paging repeats the message paging steps with its own sound, custom
                // number, priority and ringing count keys.
                lstrCmbAllMesPagingFileNo = GetSoundNameNewIx(datas, keyNameData.m_AllMesPageSoundNo, keyNameData.m_AllMesPageCustomNo);
                if (string.IsNullOrEmpty(lstrCmbAllMesPagingFileNo))
                {
                    m_Button.cmbAllMesPagingFileName.SelectedIndex = 0;
                }
                else
                {
                    m_Button.cmbAllMesPagingFileName.SelectedItem = lstrCmbAllMesPagingFileNo;
                }

                m_Button.cmbAllMesPagingPriority.SelectedValue = SSCommon.TDataListRead(datas, m_Button.cmbAllMesPagingPriority.KeyName);

                lstrCmbAllMesPagingRingCount = SSCommon.TDataListRead(datas, m_Button.cmbAllMesPagingRingingCount.KeyName);
                if (string.IsNullOrEmpty(lstrCmbAllMesPagingRingCount))
                {
                    m_Button.cmbAllMesPagingRingingCount.SelectedIndex = 0;
                }
                else {
                    m_Button.cmbAllMesPagingRingingCount.SelectedValue = lstrCmbAllMesPagingRingCount;
                }
                #endregion

                #region モニタリング コンボ・ラジオ・テキスト コントロール表示
                // The monitoring number is shown as stored, and the MaxLength set above does not
                // shorten text assigned from code.
                m_Button.txtMonitoringTermNumber.Text = SSCommon.TDataListRead(datas, m_Button.txtMonitoringTermNumber.KeyName);
                #endregion

                #region ネットワークカメラモニタリング コンボ・ラジオ・テキスト コントロール表示
                m_Button.txtNwCamera.Text = SSCommon.TDataListRead(datas, m_Button.txtNwCamera.KeyName);
                #endregion

                #region ボタンリスト表示
                // ボタンリスト
                m_ShortButtonTerminalList.Clear();
                // This list is indexed by the 1-based button number, not by the array index used
                // for the key arrays, so button 3 reads SpeedDialDeviceList[3]; the grid the
                // caller cut to one row is refilled from this copy, with 9999 passed to
                // DisplayShortButtonTermList.
                m_ShortButtonTerminalList.AddRange(datas.SpeedDialDeviceList[shortButtonNo]);
                DisplayShortButtonTermList(m_ShortButtonTerminalList, m_Button.TermListGrid, 9999);
                #endregion

                #region オプションリレー コンボ・ラジオ・テキスト コントロール表示 オプションリレー出力時間
                // オプションリレー出力時間
                string lstrOptRelayOutputTime = SSCommon.TDataListRead(datas, keyNameData.m_OptRelayTime);
                string lstrOptRelaySelect = SSCommon.TDataListRead(datas, keyNameData.m_OptRelaySel);
                // When no output time selection is stored, the local time is 0, so the first
                // branch runs: the time text comes from TryParseString(0) and the selection
                // becomes "0". A stored selection skips this block and keeps the stored time text.
                if (string.IsNullOrEmpty(lstrOptRelaySelect))
                {
                    int optRelayOutputTime = 0;

                    if (0 >= optRelayOutputTime)
                    {
                        lstrOptRelayOutputTime = SSCommon.TryParseString(0);
                        lstrOptRelaySelect = "0";
                    }
                    else if (optRelayOutputTime <= 2000)
                    {
                        lstrOptRelayOutputTime = SSCommon.TryParseString(0);
                        lstrOptRelaySelect = "1";
                    }
                    else
                    {
                        lstrOptRelayOutputTime = SSCommon.TryParseString(0);
                        lstrOptRelayOutputTime = SSCommon.StringCut(lstrOptRelayOutputTime.Length - "000".Length, lstrOptRelayOutputTime);
                        lstrOptRelaySelect = "2";
                    }
                }
                // Selection "0" means zero output time and empties both unit slots, "1" puts the
                // time in the millisecond slot and "2" puts it in the second slot; the other slot
                // is emptied each time, so at most one slot holds a value after this switch.
                switch (lstrOptRelaySelect)
                {
                    case "0":
                        m_Button.rbOptRelayOutputTimeZero.Checked = true;
                        // m_ShortButtonOutputTime is indexed by EShortButtonOutputTime, with mSec
                        // at 0 and Sec at 1.
                        m_ShortButtonOutputTime[(int)EShortButtonOutputTime.mSec] = string.Empty;
                        m_ShortButtonOutputTime[(int)EShortButtonOutputTime.Sec] = string.Empty;
                        break;
                    case "1":
                        m_Button.rbOptRelayOutputTimeUnitMsec.Checked = true;
                        m_ShortButtonOutputTime[(int)EShortButtonOutputTime.mSec] = lstrOptRelayOutputTime;
                        m_ShortButtonOutputTime[(int)EShortButtonOutputTime.Sec] = string.Empty;
                        break;
                    case "2":
                        m_Button.rbOptRelayOutputTimeUnitSec.Checked = true;
                        m_ShortButtonOutputTime[(int)EShortButtonOutputTime.mSec] = string.Empty;
                        m_ShortButtonOutputTime[(int)EShortButtonOutputTime.Sec] = lstrOptRelayOutputTime;
                        break;
                    default:
                        m_Button.rbOptRelayOutputTimeZero.Checked = false;
                        m_Button.rbOptRelayOutputTimeUnitMsec.Checked = false;
                        m_Button.rbOptRelayOutputTimeUnitSec.Checked = false;
                        m_ShortButtonOutputTime[(int)EShortButtonOutputTime.mSec] = string.Empty;
                        m_ShortButtonOutputTime[(int)EShortButtonOutputTime.Sec] = string.Empty;
                        break;
                }

                #region オプションリレー コンボ・ラジオ・テキスト コントロール表示 セキュア通信
                // セキュア通信
                string lstrOptRelaySecure = SSCommon.TDataListRead(datas, keyNameData.m_OptRelaySecure);
                // A missing secure setting defaults to "2", which checks the disable button; "1"
                // checks enable, and any other stored value unchecks both.
                if (string.IsNullOrEmpty(lstrOptRelaySecure))
                {
                    lstrOptRelaySecure = "2";
                }
                if (lstrOptRelaySecure == "1")
                {
                    m_Button.rbOptRelaySecureCommEnable.Checked = true;
                }
                else if (lstrOptRelaySecure == "2")
                {
                    m_Button.rbOptRelaySecureCommDisable.Checked = true;
                }
                else
                {
                    m_Button.rbOptRelaySecureCommEnable.Checked = false;
                    m_Button.rbOptRelaySecureCommDisable.Checked = false;
                }

                // 共通ビットキー
                m_Button.txtOptRelayKey.Text = SSCommon.TDataListRead(datas, m_Button.txtOptRelayKey.KeyName);

                #endregion
                #endregion

                #region ロック コンボ・ラジオ・テキスト コントロール表示
                string lstrRbLock = SSCommon.TDataListRead(datas, keyNameData.m_Lock);
                // Lock has no default for a missing value: only "1" or "2" check a button, and
                // anything else, empty included, unchecks both.
                if (lstrRbLock == "1")  // オン
                {
                    m_Button.rbLockOn.Checked = true;
                }
                else if (lstrRbLock == "2")  // オフ
                {
                    m_Button.rbLockOff.Checked = true;
                }
                else
                {
                    m_Button.rbLockOn.Checked = false;
                    m_Button.rbLockOff.Checked = false;
                }
                #endregion

                #region ボタン・カメラのキー設定出力時間 表示
                // These two display calls come last, after the unit radio buttons, the output time
                // slots, the secure buttons and the key text are set, so they work from this
                // button's values.
                DisplayShortButtonOutputTime();
                #endregion

                #region ボタン・カメラのキー設定表示 セキュア通信 警告表示
                DisplayShortButtonlblOptRelayKey();
                #endregion


            }
            catch (Exception)
            {
                // Errors are rethrown unchanged; the caller's finally restores the update flag.
                throw;

            }
        }
        #endregion

        #region 解錠操作グループ設定を初期化する（解錠操作グループごと）
        /// <summary>
        /// 解錠操作グループ設定を初期化する（解錠操作グループごと）
        /// </summary>
        /// <param name="strGroupNo">解錠操作グループ番号(表示インデックス)</param>
        private void ClearUnlockGroupNoData(TerminalDataList datas, string strGroupNo)
        {
            // Rebuilds the unlock key grid for one group, holding the shared update flag false
            // until finally restores it, including on the early returns below.
            bool bUpdateTemp = SSCommon.g_ControlUpdateValue;   //一時バックアップ
            SSCommon.g_ControlUpdateValue = false;
            BaseGrid grid;

            grid = m_Unlock.UnlockKeyListGrid;

            try
            {
                grid.BeginUpdate();

                // Rows from any earlier group are dropped and the first two rows kept; group
                // entries are placed from row 2 down.
                grid.Rows.Count = 2;

                // If the key names cannot be found, both stored key names are emptied and the grid
                // stays at its two rows.
                if (!GetUnlockKeyName(datas, strGroupNo, ref m_UnlockGroupKeyName, ref m_UnlockKeyName))
                {
                    // キー名取得不可
                    m_UnlockGroupKeyName = string.Empty;
                    m_UnlockKeyName = string.Empty;
                    return;
                }

                // The returned dictionary maps each terminal key, used to look up TerminalBaseList
                // and shown in the row, to the block number stored with that row; its entries
                // decide the rows added and their order.
                Dictionary<string, string> lstLockingGroup = SSCommon.GetUnlockOperationGroup(datas, strGroupNo);
                int iGroupNo = SSCommon.TryParseInt32(strGroupNo);
                int iMinGroupNo = SSCommon.TryParseInt32("1");

                // A null or empty result returns with just the two rows; otherwise one row is
                // added per entry, so 3 entries give 5 rows with entries in rows 2 to 4.
                if (lstLockingGroup == null || lstLockingGroup.Count <= 0)
                {
                    return;
                }
                else
                {
                    grid.Rows.Count = grid.Rows.Count + lstLockingGroup.Count;
                }

                int iRow = 2;
                int iBlockDispNumber = 1;

                SSCommon.GetMaximumNumberOfDisplayDigits(10);
                // The digit count returned for 20 sets the width of the zero-filled row number.
                int iMaximumNumberOfDisplayDigits = SSCommon.GetMaximumNumberOfDisplayDigits(20);

                string strBlockNo = string.Empty;
                string strBlockDispNumber = string.Empty;
                string strDeviceName = string.Empty;
                string strDeviceType = string.Empty;
                string strCompatibleTypeName = string.Empty;
                string strGroupKeyName = string.Empty;

                foreach (var data in lstLockingGroup)
                {
                    TerminalBaseDataList terminalBase = MainDataList.TerminalBaseList[data.Key];

                    strBlockNo = data.Value;
                    // The shown number is iRow - 1, so the entry in row 2 is numbered 1, the next
                    // 2, and so on, each padded by ZeroFillFormat to the digit count above.
                    strBlockDispNumber = SSCommon.ZeroFillFormat((iRow + 1) - 2, iMaximumNumberOfDisplayDigits);
                    strDeviceName = SSCommon.TBDataListRead(terminalBase, "BI_DEVICE_NAME");
                    strDeviceType = SSCommon.TBDataListRead(terminalBase, "BI_DEVICE_TYPE");
                    strCompatibleTypeName = Device.GetCompatibleTypeName(strDeviceType);
                    // The DeviceTypes lookup runs for every entry; a device type missing from it
                    // throws, which the catch below reports.
                    strGroupKeyName = MainDataList.DeviceTypes[strDeviceType].KeyName;

                    // Each row reads "number / terminal key / device name / compatible type name",
                    // and SetUnlockKeyData writes it with the block number into the given row.
                    string lstrDisp = strBlockDispNumber + " / " + data.Key + " / " + strDeviceName + " / " + strCompatibleTypeName;
                    SetUnlockKeyData(iRow, lstrDisp, strBlockNo);

                    iRow = iRow + 1;
                    iBlockDispNumber = iBlockDispNumber + 1;
                }
            }
            catch (Exception e)
            {
                // Unlike the other loaders here, a failure is reported through
                // SSCommon.MessageError with the class and method name instead of being rethrown,
                // so rows already added stay in the grid.
                SSCommon.MessageError(this.GetType().Name
                                        , MethodBase.GetCurrentMethod().Name
                                        , e);
            }
            finally
            {
                // EndUpdate runs on every path, including both early returns, so BeginUpdate above
                // is always matched.
                grid.EndUpdate();
                SSCommon.g_ControlUpdateValue = bUpdateTemp;
            }
        }
        #endregion

        #region コントロールを入力可否制御する（ボタン・カメラ 入力制御）
        /// <summary>
        /// コントロールを入力可否制御する（ボタン・カメラ 入力制御）
        /// </summary>
        private void InputControlShortButton()
        {
            // The device type selects one of three states: IX terminal, other interphone, or not
            // an interphone. Each state sets the enabled and checked state of the function
            // controls first, then the per-function helpers read those Checked values.
            try
            {
                // Both flags start true and each branch sets them; the 101 flag covers the four
                // basic call and paging functions and the 103 flag the others, and true makes a
                // helper empty the fields of its function when that function is unchecked.
                bool bButtonMap101ControlDisable = true;
                bool bButtonMap103ControlDisable = true;

                if (Device.IsInterphone(m_DeviceTypeName))  //IX端末か
                {
                    if (Device.IsIxTerminal(m_DeviceTypeName)) //IX
                    {
                        // An IX terminal offers only the five basic functions: the button name,
                        // the advanced functions and lock are disabled and unchecked, and with the
                        // 103 flag true their fields are emptied, while unchecked basic fields are
                        // only disabled.
                        m_Button.cmbShortButtonNumber.Enabled = true;
                        m_Button.txtButtonName.Enabled = false;
                        m_Button.rbFunctionNone.Enabled = true;
                        m_Button.rbIndividualCall.Enabled = true;
                        m_Button.rbGroupCall.Enabled = true;
                        m_Button.rbGroupPaging.Enabled = true;
                        m_Button.rbAllPaging.Enabled = true;
                        m_Button.rbMessagePaging.Enabled = false;
                        m_Button.rbAllMessagePaging.Enabled = false;
                        m_Button.rbMonitoring.Enabled = false;
                        m_Button.rbNwCameraMonitoring.Enabled = false;
                        m_Button.rbScanMonitoring.Enabled = false;
                        m_Button.rbOptionRelay.Enabled = false;
                        m_Button.rbLockOn.Enabled = false;
                        m_Button.rbLockOff.Enabled = false;
                        m_Button.txtButtonName.Text = string.Empty;
                        m_Button.rbMessagePaging.Checked = false;
                        m_Button.rbAllMessagePaging.Checked = false;
                        m_Button.rbMonitoring.Checked = false;
                        m_Button.rbNwCameraMonitoring.Checked = false;
                        m_Button.rbScanMonitoring.Checked = false;
                        m_Button.rbOptionRelay.Checked = false;
                        m_Button.rbLockOn.Checked = false;
                        m_Button.rbLockOff.Checked = false;
                        bButtonMap101ControlDisable = false;
                        bButtonMap103ControlDisable = true;
                    }
                    else
                    {
                        // Other interphones enable every function and lock control and clear no
                        // fields, so unchecked functions keep their values while the helpers
                        // disable their inputs.
                        m_Button.cmbShortButtonNumber.Enabled = true;
                        m_Button.txtButtonName.Enabled = true;
                        m_Button.rbFunctionNone.Enabled = true;
                        m_Button.rbIndividualCall.Enabled = true;
                        m_Button.rbGroupCall.Enabled = true;
                        m_Button.rbGroupPaging.Enabled = true;
                        m_Button.rbAllPaging.Enabled = true;
                        m_Button.rbMessagePaging.Enabled = true;
                        m_Button.rbAllMessagePaging.Enabled = true;
                        m_Button.rbMonitoring.Enabled = true;
                        m_Button.rbNwCameraMonitoring.Enabled = true;
                        m_Button.rbScanMonitoring.Enabled = true;
                        m_Button.rbOptionRelay.Enabled = true;
                        m_Button.rbLockOn.Enabled = true;
                        m_Button.rbLockOff.Enabled = true;
                        bButtonMap101ControlDisable = false;
                        bButtonMap103ControlDisable = false;
                    }
                }
                else // IX端末以外
                {
                    // Non-interphone devices get every control disabled, the button number
                    // selection removed and every function unchecked, and both flags are true so
                    // every function's fields are emptied.
                    m_Button.cmbShortButtonNumber.Enabled = false;
                    m_Button.txtButtonName.Enabled = false;
                    m_Button.rbFunctionNone.Enabled = false;
                    m_Button.rbIndividualCall.Enabled = false;
                    m_Button.rbGroupCall.Enabled = false;
                    m_Button.rbGroupPaging.Enabled = false;
                    m_Button.rbAllPaging.Enabled = false;
                    m_Button.rbMessagePaging.Enabled = false;
                    m_Button.rbAllMessagePaging.Enabled = false;
                    m_Button.rbMonitoring.Enabled = false;
                    m_Button.rbNwCameraMonitoring.Enabled = false;
                    m_Button.rbScanMonitoring.Enabled = false;
                    m_Button.rbOptionRelay.Enabled = false;
                    m_Button.rbLockOn.Enabled = false;
                    m_Button.rbLockOff.Enabled = false;
                    m_Button.cmbShortButtonNumber.SelectedIndex = -1;
                    m_Button.txtButtonName.Text = string.Empty;
                    m_Button.rbFunctionNone.Checked = false;
                    m_Button.rbIndividualCall.Checked = false;
                    m_Button.rbGroupCall.Checked = false;
                    m_Button.rbGroupPaging.Checked = false;
                    m_Button.rbAllPaging.Checked = false;
                    m_Button.rbMessagePaging.Checked = false;
                    m_Button.rbAllMessagePaging.Checked = false;
                    m_Button.rbMonitoring.Checked = false;
                    m_Button.rbNwCameraMonitoring.Checked = false;
                    m_Button.rbScanMonitoring.Checked = false;
                    m_Button.rbOptionRelay.Checked = false;
                    m_Button.rbLockOn.Checked = false;
                    m_Button.rbLockOff.Checked = false;
                    bButtonMap101ControlDisable = true;
                    bButtonMap103ControlDisable = true;
                }
                // 個別呼び出し
                InputControlShortButtonIndivCall(bButtonMap101ControlDisable);
                // グループ呼び出し
                InputControlShortButtonGroupCall(bButtonMap101ControlDisable);
                // グループ一斉放送
                InputControlShortButtonGroupPaging(bButtonMap101ControlDisable);
                // 全館一斉放送
                InputControlShortButtonAllPaging(bButtonMap101ControlDisable);
                // メッセージ一斉放送
                InputControlShortButtonMessagePaging(bButtonMap103ControlDisable);
                // 全館一斉メッセージ放送
                InputControlShortButtonAllMessagePaging(bButtonMap103ControlDisable);
                // モニタリング
                InputControlShortButtonMonitoring(bButtonMap103ControlDisable);
                // ネットワークカメラモニタリング
                InputControlShortButtonNwCameraMonitoring(bButtonMap103ControlDisable);
                // オプションリレー
                InputControlShortButtonOptionRelay(bButtonMap103ControlDisable);
            }
            catch
            {
                // Errors are rethrown unchanged.
                throw;
            }
        }

        /// <summary>
        /// コントロールを入力可否制御する（ボタン・カメラ 入力制御 個別呼び出し）
        /// </summary>
        /// <param name="bClearData"></param>
        private void InputControlShortButtonIndivCall(bool bClearData) {

            // The terminal number, its selection button and the priority are enabled only while
            // individual call is checked; when it is unchecked and bClearData is true, the number
            // is emptied and the priority selection removed. For example an unchecked individual
            // call keeps its values on an IX terminal but loses them on a non-interphone device.
            try
            {
                bool rbConfirmChecked = m_Button.rbIndividualCall.Checked;

                m_Button.txtIndCallTermNumber.Enabled = rbConfirmChecked;
                m_Button.btnIndCallSelection.Enabled = rbConfirmChecked;
                m_Button.cmbIndCallPriority.Enabled = rbConfirmChecked;

                if (!rbConfirmChecked)
                {
                    if (bClearData)
                    {
                        m_Button.txtIndCallTermNumber.Text = string.Empty;
                        m_Button.cmbIndCallPriority.SelectedIndex = -1;
                    }
                }
            }
            catch
            {
                throw;
            }

        }

        /// <summary>
        /// コントロールを入力可否制御する（ボタン・カメラ 入力制御 グループ呼び出し）
        /// </summary>
        /// <param name="bClearData"></param>
        private void InputControlShortButtonGroupCall(bool bClearData)
        {
            // Same rule as individual call, applied to the group call number, its selection button
            // and its priority.
            try
            {
                bool rbConfirmChecked = m_Button.rbGroupCall.Checked;

                m_Button.txtGroupCallGrpNo.Enabled = rbConfirmChecked;
                m_Button.btnGroupCallSelection.Enabled = rbConfirmChecked;
                m_Button.cmbGroupCallPriority.Enabled = rbConfirmChecked;

                if (!rbConfirmChecked)
                {
                    if (bClearData)
                    {
                        m_Button.txtGroupCallGrpNo.Text = string.Empty;
                        m_Button.cmbGroupCallPriority.SelectedIndex = -1;
                    }
                }
            }
            catch
            {
                throw;
            }

        }
        #endregion
        #endregion
    }
}
