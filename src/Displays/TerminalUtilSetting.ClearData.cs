/*
 * Resets the terminal input/output settings screen and refills it from the stored data for the
 * current terminal. ClearTerminalData reads the terminal list and the base record for
 * SSCommon.g_TerminalNumber, and stores the device type, release type and model name in fields. It
 * then fills the contact number combos through ClearInputSettingNoCombo and
 * ClearOutputSettingNoCombo, and loads contact 1 of each side through ClearContactInputData and
 * ClearContactOutputData. Those loaders point each control's KeyName at a key set chosen by index
 * from m_InputTermKeyNameList or m_OutputTermKeyNameList, read each value with
 * SSCommon.TDataListRead and set the control from it. The shared flag
 * SSCommon.g_ControlUpdateValue stays false for the whole load, and layout stays suspended until
 * the end.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using System.Collections.Generic;
using SupportTool.Commons;
using SupportTool.Forms;
using SupportTool.Controls;
using SupportTool.ConfigFiles;

namespace SupportTool.Displays
{
    /// <summary>
    /// 『入出力端子設定』画面を表示する
    /// </summary>
    public partial class TerminalUtilSetting : ChildDisplay
    {
        #region public メソッド

        /// <summary>
        /// 画面クリア
        /// </summary>
        public void ClearTerminalData()
        {
            // Held false for the whole reload. The finally block sets it back to true on every
            // exit, including the early return for an unknown device type and a rethrown
            // exception. The nested Clear methods save and restore this value instead of forcing
            // true, so they never switch it back on part way through the reset.
            SSCommon.g_ControlUpdateValue = false;

            try
            {
                // Layout stays suspended while many controls change visibility, text and
                // enablement. It is resumed and performed once in the finally block.
                this.SuspendLayout();

                TerminalDataList datas = MainDataList.TerminalList;
                // The base record is picked by the current terminal number and supplies the device
                // type here and the release type below.
                TerminalBaseDataList baseData = MainDataList.TerminalBaseList[SSCommon.g_TerminalNumber];
                // The contact output schedules are kept in SCHED_OUTPUT.txt, where the List View reads them
                SSCommon.IsScheduleDataReadContactOutput(SSCommon.g_TerminalNumber, ref datas);

                // This device type is the key into MainDataList.DeviceTypes. The item flag and
                // model name below come from that entry.
                m_DeviceType = SSCommon.TBDataListRead(baseData, "BI_DEVICE_TYPE");

                // 機種情報が定義されているかどうかのチェック
                if (!MainDataList.DeviceTypes.ContainsKey(m_DeviceType))
                {
                    // 入力端子
                    m_Input.cmbInputNumber.Enabled = false;
                    // With no entry for this device type nothing can be loaded, so every input and
                    // output control is disabled and blanked and the method returns early. The
                    // finally block still restores the flag and the layout.
                    m_Input.cmbInputNumber.SelectedIndex = -1;
                    m_Input.txtTerminalName.Enabled = false;
                    m_Input.txtTerminalName.Text = string.Empty;
                    EnableControlInPanel(m_Input.plFunctionSelection, false);
                    EnableControlInPanel(m_Input.plDecisionMethod, false);
                    EnableControlInPanel(m_Input.plTimeUnit, false);
                    EnableControlInPanel(m_Input.plApiLink1, false);
                    EnableControlInPanel(m_Input.plApiLink2, false);

                    // 出力端子
                    m_Output.cmbOutputNumber.Enabled = false;
                    m_Output.cmbOutputNumber.SelectedIndex = -1;
                    m_Output.txtTerminalName.Enabled = false;
                    m_Output.txtTerminalName.Text = string.Empty;
                    EnableControlInPanel(m_Output.plFunctionSelection, false);
                    EnableControlInPanel(m_Output.plTransferOutput, false);
                    EnableControlInPanel(m_Output.plRevolvingLight, false);
                    EnableControlInPanel(m_Output.plRecoveryMethod, false);
                    EnableControlInPanel(m_Output.plOptionRelayLink, false);
                    EnableControlInPanel(m_Output.plOutputTime, false);
                    EnableControlInPanel(m_Output.plAuthenticationKey, false);
                    EnableControlInPanel(m_Output.plSoundSetting, false);
                    DisableContactOutSchedule();
                    m_Output.txtOptionRelayKey.Enabled = false;

                    return;
                }
                // The item flag is used later only as the key into ComboBoxItems.UnlockSound, for
                // the IX release.
                string flag = MainDataList.DeviceTypes[m_DeviceType].ItemFlag;

                // リリース区分
                m_ReleaseType = SSCommon.ChkReleaseType(baseData);

                // 機種名
                m_DeviceTypeName = MainDataList.DeviceTypes[m_DeviceType].KeyName;

                // データコンボボックス
                ClearInputSettingNoCombo();
                // 画面初期化
                // 入力端子情報を初期化
                if (0 < m_Input.cmbInputNumber.Items.Count)
                {// コンボボックスの一覧が存在する場合
                    // 接点入力番号=1を表示させるからクリア
                    m_InputTermSettingNo = "1";
                    // After a reset, contact 1 is always the one shown. ClearInputSettingNoCombo
                    // adds the entry for "1" whenever it adds any item, so this selection is
                    // always in the list. Its stored values are loaded before the InputControl and
                    // Display calls that follow.
                    m_Input.cmbInputNumber.SelectedItem = ComboBoxItems.ContactInputNumber[m_InputTermSettingNo];
                    ClearContactInputData(datas, m_InputTermSettingNo);
                    InputControlContactInName();
                    InputControlContactInUsage();
                    InputControlContactInDecisionMethod();
                    InputControlContactInDecisionTimeUnit();
                    DisplayInputTermDecisionTime();
                    InputControlContactInApiLink();
                }
                else
                {// コンボボックスの一覧が存在しない場合
                    // An empty list means the model has no contact inputs. The input side is
                    // therefore cleared and disabled, and the decision time row is hidden.
                    m_Input.cmbInputNumber.Items.Clear();
                    m_Input.cmbInputNumber.Enabled = false;
                    m_Input.txtTerminalName.Enabled = false;
                    m_Input.txtTerminalName.Text = string.Empty;
                    EnableControlInPanel(m_Input.plFunctionSelection, false);
                    EnableControlInPanel(m_Input.plDecisionMethod, false);
                    EnableControlInPanel(m_Input.plTimeUnit, false);
                    // API連動ムアローの情報
                    EnableControlInPanel(m_Input.plApiLink1, false);
                    EnableControlInPanel(m_Input.plApiLink2, false);
                    // [Input] <判定時間の状態などチェック>
                    m_Input.lblDecisionTime.Visible = false;
                    m_Input.lblDecisionTimeMark.Visible = false;
                    m_Input.txtDecisionTime.Visible = false;
                    m_Input.lblDecisionTimeRange.Visible = false;
                }

                // ファンクション
                // 戻り値専用の値
                switch (m_ReleaseType)
                {
                    // Each output function radio gets the code it stands for in this release, and
                    // functions the release does not offer get INVALID_RADIO_VALUE. These values
                    // are assigned before ClearContactOutputData runs further down, so the radios
                    // already carry this release's codes when the stored usage is shown.
                    case "IX":

                        m_Output.rbFunctionNone.Value = "";
                        m_Output.rbTransferOutput.Value = INVALID_RADIO_VALUE;
                        m_Output.rbPagingAmpControl.Value = "3";
                        m_Output.rbUnlockKeyInput.Value = "1";
                        m_Output.rbRevolvingLight.Value = INVALID_RADIO_VALUE;
                        m_Output.rbToiletIndicator.Value = INVALID_RADIO_VALUE;
                        m_Output.rbContactOutputChange.Value = INVALID_RADIO_VALUE;
                        m_Output.rbCallingOutput.Value = "4";

                        break;

                    case "NewIX":

                        m_Output.rbFunctionNone.Value = "1";
                        m_Output.rbTransferOutput.Value = "2";
                        m_Output.rbPagingAmpControl.Value = "3";
                        m_Output.rbUnlockKeyInput.Value = "4";
                        m_Output.rbRevolvingLight.Value = "5";
                        m_Output.rbToiletIndicator.Value = "6";
                        m_Output.rbContactOutputChange.Value = "7";
                        m_Output.rbCallingOutput.Value = INVALID_RADIO_VALUE;

                        break;

                    // Any other release type gives every function radio INVALID_RADIO_VALUE.
                    default:
                        m_Output.rbFunctionNone.Value = INVALID_RADIO_VALUE;
                        m_Output.rbTransferOutput.Value = INVALID_RADIO_VALUE;
                        m_Output.rbPagingAmpControl.Value = INVALID_RADIO_VALUE;
                        m_Output.rbUnlockKeyInput.Value = INVALID_RADIO_VALUE;
                        m_Output.rbRevolvingLight.Value = INVALID_RADIO_VALUE;
                        m_Output.rbToiletIndicator.Value = INVALID_RADIO_VALUE;
                        m_Output.rbContactOutputChange.Value = INVALID_RADIO_VALUE;
                        m_Output.rbCallingOutput.Value = INVALID_RADIO_VALUE;
                        break;
                }

                // The extra output time note is shown only when the system holds both IX and NewIX
                // stations.
                if (MainDataList.SystemData.IxStationExist &&
                    MainDataList.SystemData.NewIxStationExist)
                {// IX端末とNewIX端末がどちらもある場合
                    // [Output] <出力時間欄の状態などチェック>
                    m_Output.lblOutputTimeNotes4.Visible = true;
                }
                else
                {
                    // [Output] <出力時間欄の状態などチェック>
                    m_Output.lblOutputTimeNotes4.Visible = false;
                }

                // データコンボボックス
                ClearOutputSettingNoCombo();

                // The unlock key sound list is rebuilt on every reset, so entries from a previous
                // device type do not remain.
                m_Output.cmbUnlockKeySound.Items.Clear();

                // 解除鍵音声
                List<string> lstTemp = null;
                switch (m_ReleaseType)
                {
                    // In IX the defaults are the values of ComboBoxItems.UnlockSound under this
                    // device's item flag. NewIX builds its defaults from the model name, and any
                    // other release starts from an empty list. The seconds radio text also differs
                    // by release.
                    case "IX":
                        lstTemp = new List<string>(
                            ComboBoxItems.UnlockSound[flag].Values.
                                ToArray());
                        m_Output.rbOutputTimeUnitSec.Text = SSConstLanguage.LanguageData.CuLblOutTermOutputTimeRdoSec;
                        break;
                    case "NewIX":
                        // V1端末
                        lstTemp = SSCommon.CreateDefaultSoundsListVer3(this.m_DeviceTypeName);
                        m_Output.rbOutputTimeUnitSec.Text = SSConstLanguage.LanguageData.CuLblOutTermOutputTimeRdoSecVer3;
                        break;

                    default:
                        lstTemp = new List<string>();
                        m_Output.rbOutputTimeUnitSec.Text = SSConstLanguage.LanguageData.CuLblOutTermOutputTimeRdoSec;
                        break;

                }
                // The chosen defaults and datas.UserSounds are passed to CreateSoundsList, and the
                // returned list fills the unlock key sound combo.
                lstTemp = SSCommon.CreateSoundsList(datas.UserSounds, lstTemp);
                // 解除鍵
                m_Output.cmbUnlockKeySound.Items.AddRange(
                    lstTemp.ToArray());

                // 音声リスト作成
                List<string> defaultSoundList = SSCommon.CreateDefaultSoundsListVer3(this.m_DeviceTypeName);
                // The option start and end sound combos always use the NewIX default list for this
                // model, whatever the release type, and it is merged with the user sounds in the
                // same way. Both combos receive the items of the one array built here.
                lstTemp = SSCommon.CreateSoundsList(datas.UserSounds, defaultSoundList);
                Object[] sounds = lstTemp.ToArray();

                m_Output.cmbOptionSoundStart.Items.Clear();
                m_Output.cmbOptionSoundStart.Items.AddRange(sounds);

                m_Output.cmbOptionSoundEnd.Items.Clear();
                m_Output.cmbOptionSoundEnd.Items.AddRange(sounds);

                // 現在の月を表示する（最小：当月　最大：12か月）
                DateTime dtToday = DateTime.Today;
                // The calendar range starts on day 1 of the current month. For the maximum, one
                // year and one month are added to that day and one day is subtracted, which gives
                // the last day of the same month a year later. So with today in month M of year Y,
                // the range runs from the 1st of M in Y to the last day of M in Y+1.
                m_Output.cldIndividualSchedule.MinDate =
                    new DateTime(dtToday.Year, dtToday.Month, 1);
                m_Output.cldIndividualSchedule.MaxDate =
                    new DateTime(dtToday.Year, dtToday.Month, 1).AddYears(1).AddMonths(1).AddDays(-1);

                // タブタイトルの設定
                this.SetIndivisualScheduleListTitle(this.m_CalendarDate);

                // 出力端子情報を初期化
                if (0 < m_Output.cmbOutputNumber.Items.Count)
                {// コンボボックスの一覧が存在する場合
                    // 接点出力番号=1を表示させるからクリア
                    m_OutputTermSettingNo = "1";
                    // As on the input side, contact 1 is selected. ClearOutputSettingNoCombo adds
                    // the entry for "1" whenever it adds any item.
                    m_Output.cmbOutputNumber.SelectedItem = ComboBoxItems.ContactOutputNumber[m_OutputTermSettingNo];
                    ClearContactOutputData(datas, m_OutputTermSettingNo);

                    //認証キー連動設定
                    m_Output.txtOptionRelayKey.KeyName = "CU_OPTIONRELAY_KEY";
                    // The KeyName is set first because the read uses that same key. This value
                    // comes from a fixed key, not from the per-contact key list.
                    m_Output.txtOptionRelayKey.Text =
                        SSCommon.TDataListRead(datas, m_Output.txtOptionRelayKey.KeyName);    // 認証キー連動設定

                    InputControlContactOutName();
                    InputControlContactOutUsage();
                    InputControlContactOutAlarm();
                    InputControlContactOutFlashLight();
                    InputControlContactOutSifEventNodeNo();
                    InputControlContactOutOptionRelay();
                    InputControlContactOutOutputTime();
                    DisplayContactOutOutputTime();
                    InputControlContactOutUnlockKey();
                    InputControlContactOutSound();
                    InputControlContactOutSchedule();
                    InputControlContactOutOptionRelayKey();
                }
                else
                {// コンボボックスの一覧が存在しない場合
                    // The model has no output contacts, so every output control is disabled and
                    // cleared. The option relay, authentication key and output time labels are
                    // also hidden.
                    m_Output.cmbOutputNumber.Enabled = false;
                    m_Output.cmbOutputNumber.SelectedIndex = -1;
                    m_Output.txtTerminalName.Enabled = false;
                    m_Output.txtTerminalName.Text = string.Empty;
                    EnableControlInPanel(m_Output.plFunctionSelection, false);
                    EnableControlInPanel(m_Output.plTransferOutput, false);
                    EnableControlInPanel(m_Output.plRevolvingLight, false);
                    EnableControlInPanel(m_Output.plRecoveryMethod, false);
                    EnableControlInPanel(m_Output.plOptionRelayLink, false);
                    EnableControlInPanel(m_Output.plOutputTime, false);
                    EnableControlInPanel(m_Output.plAuthenticationKey, false);
                    EnableControlInPanel(m_Output.plSoundSetting, false);
                    DisableContactOutSchedule();
                    m_Output.txtOptionRelayKey.Enabled = false;
                    // [Output] <オプションリレー有動作、無動作ラジオボックスの状態などチェック>
                    m_Output.lblOptionRelayNotes.Visible = false;
                    m_Output.lblOptionRelayLink.Visible = false;
                    // [出力] <解除鍵情報の状態などチェック>
                    m_Output.lblAuthenticationKeyNotes1.Visible = false;
                    // [Output] <出力時間欄の状態などチェック>
                    m_Output.lblOutputTimeItem.Visible = false;
                    m_Output.lblOutputTimeItemMark.Visible = false;
                    m_Output.txtOutputTime.Visible = false;
                    m_Output.lblOutputTimeRange.Visible = false;
                    m_Output.lblOutputTimeNotes1.Visible = false;
                }

                // Forces the calendar to repaint after its date range and schedule data have been
                // reset.
                m_Output.cldIndividualSchedule.Invalidate();

            }
            catch (Exception ex)
            {
                // The error is reported with the class and method names. The bare throw then
                // rethrows it, so the caller still gets the original exception and stack trace.
                SSCommon.MessageError(
                    this.GetType().Name,
                    MethodInfo.GetCurrentMethod().Name,
                    ex);
                throw;
            }
            finally
            {
                SSCommon.g_ControlUpdateValue = true;

                // ResumeLayout(false) ends the suspension without laying out, and PerformLayout
                // then runs one layout pass over all the changes made above.
                this.ResumeLayout(false);
                this.PerformLayout();
            }
        }

        #endregion

        // privateメソッド
        #region private メソッド

        /// <summary>
        /// 入力端子情報の設定を行う
        /// </summary>
        private void ClearInputSettingNoCombo()
        {
            try
            {
                // The list is emptied first so that each call rebuilds it for the current model
                // name only. m_DeviceTypeName must already be set, as ClearTerminalData does
                // before calling this.
                m_Input.cmbInputNumber.Items.Clear();

                // 「接点入力番号」の表示項目はリリース区分に関わらず機種ごとに以下の通り出し分けを行う
                switch (m_DeviceTypeName)
                {
                    // IX-DA/DB/DBT/BA/BB/BBT/MV/RS/RST/EA/EAT/DVM/FA/SS-2G/SS-2GT
                    case "IX-DA":
                    // The models in this group get only the entry for contact 1, which the count
                    // check below leaves disabled.
                    case "IX-DB":
                    case "IX-DBT":
                    case "IX-BA":
                    case "IX-BB":
                    case "IX-BBT":
                    case "IX-MV":
                    case "IX-RS":
                    case "IX-RST":
                    case "IX-EA":
                    case "IX-EAT":
                    case "IX-DVM":
                    case "IX-FA":
                    case "IX-SS-2G":
                    case "IX-SS-2GT":
                        // 「設定なし」のoptionのみ表示
                        m_Input.cmbInputNumber.Items.Add(ComboBoxItems.ContactInputNumber["1"]);
                        break;

                    // IX-MV7/IX-MV7T/IXW-MA
                    case "IX-MV7":
                    case "IX-MV7T":
                    case "IXW-MA":
                        // 「設定なし」「1」「2」「3」「4」のoptionを表示
                        m_Input.cmbInputNumber.Items.Add(ComboBoxItems.ContactInputNumber["1"]);
                        // This group gets the entries for "1" to "4", looked up by key, so the
                        // combo is enabled.
                        m_Input.cmbInputNumber.Items.Add(ComboBoxItems.ContactInputNumber["2"]);
                        m_Input.cmbInputNumber.Items.Add(ComboBoxItems.ContactInputNumber["3"]);
                        m_Input.cmbInputNumber.Items.Add(ComboBoxItems.ContactInputNumber["4"]);
                        break;

                    // IX-DV/IX-DVT/IX-SS
                    case "IX-DV":
                    case "IX-DVT":
                    case "IX-SS":
                        // 「設定なし」「1」「2」「3」「4」「5」「6」「7」「8」のoptionを表示
                        m_Input.cmbInputNumber.Items.AddRange(ComboBoxItems.ContactInputNumber.Values.ToArray());
                        break;

                    // IX-SPMIC/IX-SOFT
                    case "IX-SPMIC":
                    // These models fall through to default and get no entries. The list stays
                    // empty, so ClearTerminalData takes its disabled branch.
                    case "IX-SOFT":
                        // 機種が検索できなかった場合またはその他の場合 
                    default:
                        // 「無効」のoptionのみ表示
                        break;
                }

                // The combo is enabled only when there is a choice. With one entry it shows that
                // entry but stays disabled, and with none it is empty and disabled.
                if (1 < m_Input.cmbInputNumber.Items.Count)
                {
                    m_Input.cmbInputNumber.Enabled = true;
                }
                else
                {
                    m_Input.cmbInputNumber.Enabled = false;
                }

                // 文字列の位置
                int iPosition = m_Input.cmbInputNumber.Size.Width;

                // The attention label moves to 10 pixels right of the combo's right edge and keeps
                // its own vertical position. For a combo at X 100 with width 80, the label moves
                // to X 190.
                m_Input.lblSecretAttention.Location =
                    new Point(m_Input.cmbInputNumber.Location.X + iPosition + 10, m_Input.lblSecretAttention.Location.Y);

                // Only the two model groups named here get attention text. Every other model
                // clears the label, so text from a previous model never remains.
                switch (m_DeviceTypeName)
                {
                    // IX-DV/IX-DVT
                    case "IX-DV":
                    case "IX-DVT":
                        m_Input.lblSecretAttention.Text = SSConstLanguage.LanguageData.CuLblIntermDvAttention;
                        break;

                    // IX-SS
                    case "IX-SS":
                        m_Input.lblSecretAttention.Text = SSConstLanguage.LanguageData.CuLblIntermAsaAttention;
                        break;

                    // その他の機種
                    default:
                        m_Input.lblSecretAttention.Text = string.Empty;
                        break;
                }
            }
            catch (Exception)
            {
                // Exceptions pass unchanged to ClearTerminalData, which reports and rethrows them.
                throw;
            }
        }

        /// <summary>
        /// 出力端子情報の設定を行う
        /// </summary>
        void ClearOutputSettingNoCombo()
        {
            try
            {
                // Emptied first so that only the current model's entries remain. The model name
                // must already be set.
                m_Output.cmbOutputNumber.Items.Clear();

                // ー接点出力設定」の表示項目はリリース区分に関わらず機種ごとに以下の通り出し分けを行う
                switch (m_DeviceTypeName)
                {
                    // IXW-MA
                    case "IXW-MA":
                        // 「1」「2」「3」「4」のoptionを表示
                        m_Output.cmbOutputNumber.Items.AddRange(ComboBoxItems.ContactOutputNumber.Values.ToArray());
                        break;
                    // IX-MV7/IX-MV7T/IX-DV/IX-DVT/IX-SS
                    case "IX-MV7":
                    // This group gets the entries for "1" and "2". The single model before it gets
                    // every value of ContactOutputNumber.
                    case "IX-MV7T":
                    case "IX-DV":
                    case "IX-DVT":
                    case "IX-SS":
                        // 「1」「2」のoptionを表示
                        m_Output.cmbOutputNumber.Items.Add(ComboBoxItems.ContactOutputNumber["1"]);
                        m_Output.cmbOutputNumber.Items.Add(ComboBoxItems.ContactOutputNumber["2"]);
                        break;
                    // IX-RS/IX-RST/IX-MV
                    case "IX-RS":
                    case "IX-RST":
                    case "IX-MV":
                    // IX-DA/IX-DB/IX-DBT/IX-BA/IX-BB/IX-BBT/IX-EA/IX-EAT/IX-DVM/IX-FA/IX-SS-2G/IX-SS-2GT
                    case "IX-DA":
                    // These models, like the three just above, get only the entry for contact 1,
                    // so the combo stays disabled.
                    case "IX-DB":
                    case "IX-DBT":
                    case "IX-BA":
                    case "IX-BB":
                    case "IX-BBT":
                    case "IX-EA":
                    case "IX-EAT":
                    case "IX-DVM":
                    case "IX-FA":
                    case "IX-SS-2G":
                    case "IX-SS-2GT":
                        // 「1」のoptionのみ表示
                        m_Output.cmbOutputNumber.Items.Add(ComboBoxItems.ContactOutputNumber["1"]);
                        break;

                    // IX-SPMIC/IX-SOFT
                    case "IX-SPMIC":
                    // These models, and any unknown ones, get no entries, which sends
                    // ClearTerminalData to its disabled output branch.
                    case "IX-SOFT":
                    // 機種が検索できなかった場合またはその他の場合 
                    default:
                        // 「無効」のoptionのみ表示
                        break;
                }

                // Same rule as the input combo: it is enabled only with more than one entry.
                if (1 < m_Output.cmbOutputNumber.Items.Count)
                {
                    m_Output.cmbOutputNumber.Enabled = true;
                }
                else
                {
                    m_Output.cmbOutputNumber.Enabled = false;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 入力端子情報の再表示を行う
        /// </summary>
        private void ClearContactInputData(TerminalDataList datas, string strContactInNumber)
        {
            // The caller's flag value is saved and restored in finally. This lets the method run
            // inside a full reset, where the flag is already false, or on its own, without leaving
            // the flag changed.
            bool update = SSCommon.g_ControlUpdateValue;
            SSCommon.g_ControlUpdateValue = false;

            try
            {

                // The parsed contact number is used as the key-list index only in the NewIX
                // release.
                int iContactInNumber = SSCommon.TryParseInt32(strContactInNumber);

                // The index into m_InputTermKeyNameList depends on the release. IX always uses
                // entry 0, and NewIX uses the contact number itself, so contact 3 reads entry 3.
                // Any other release throws; the exception is caught below, reported and rethrown.
                int iTeminalNumber = 1;
                switch (m_ReleaseType)
                {
                    case "IX":
                        iTeminalNumber = 0;
                        break;
                    case "NewIX":
                        iTeminalNumber = iContactInNumber;
                        break;

                    default:
                        // リリース区分情報が存在しない場合 
                        throw new Exception();
                }

                // Every control is re-pointed at the keys of the chosen entry before any value is
                // read. All usage radios share one key, as do the decision method radios and the
                // time unit radios, so each group stores one setting and each radio's Value tells
                // the options apart.
                m_Input.txtTerminalName.KeyName = m_InputTermKeyNameList[iTeminalNumber].m_TerminalName;
                m_Input.rbFunctionNone.KeyName = m_InputTermKeyNameList[iTeminalNumber].m_Usage;
                m_Input.rbCalling.KeyName = m_InputTermKeyNameList[iTeminalNumber].m_Usage;
                m_Input.rbCallResponse.KeyName = m_InputTermKeyNameList[iTeminalNumber].m_Usage;
                m_Input.rbPaging.KeyName = m_InputTermKeyNameList[iTeminalNumber].m_Usage;
                m_Input.rbMessagePaging.KeyName = m_InputTermKeyNameList[iTeminalNumber].m_Usage;
                m_Input.rbInputPaging.KeyName = m_InputTermKeyNameList[iTeminalNumber].m_Usage;
                m_Input.rbLcdBackLight.KeyName = m_InputTermKeyNameList[iTeminalNumber].m_Usage;
                m_Input.rbRevolvingLight.KeyName = m_InputTermKeyNameList[iTeminalNumber].m_Usage;
                m_Input.rbToiletIndicator.KeyName = m_InputTermKeyNameList[iTeminalNumber].m_Usage;
                m_Input.rbApiLink.KeyName = m_InputTermKeyNameList[iTeminalNumber].m_Usage;
                m_Input.rbMake.KeyName = m_InputTermKeyNameList[iTeminalNumber].m_DecisionMethod;
                m_Input.rbBreak.KeyName = m_InputTermKeyNameList[iTeminalNumber].m_DecisionMethod;
                m_Input.rbTimeUnitZero.KeyName = m_InputTermKeyNameList[iTeminalNumber].m_DecisionTimeUnit;
                m_Input.rbTimeUnitMsec.KeyName = m_InputTermKeyNameList[iTeminalNumber].m_DecisionTimeUnit;
                m_Input.rbTimeUnitSec.KeyName = m_InputTermKeyNameList[iTeminalNumber].m_DecisionTimeUnit;
                m_Input.txtDecisionTime.KeyName = m_InputTermKeyNameList[iTeminalNumber].m_DecisionTime;
                m_Input.txtCommand1.KeyName = m_InputTermKeyNameList[iTeminalNumber].m_Command1;
                m_Input.txtCommand2.KeyName = m_InputTermKeyNameList[iTeminalNumber].m_Command2;

                // 戻り値専用の値
                switch (m_ReleaseType)
                {
                    // Radio Values are the stored codes for each input function. IX assigns only
                    // the no-function and calling radios, and the other radios keep whatever Value
                    // they already had. Other releases never get here because they threw above.
                    case "IX":
                        m_Input.rbFunctionNone.Value = "";
                        m_Input.rbCalling.Value = "1";
                        break;

                    case "NewIX":
                        m_Input.rbFunctionNone.Value = "1";
                        m_Input.rbCalling.Value = "2";
                        m_Input.rbCallResponse.Value = "3";
                        m_Input.rbPaging.Value = "4";
                        m_Input.rbMessagePaging.Value = "5";
                        m_Input.rbInputPaging.Value = "6";
                        m_Input.rbLcdBackLight.Value = "7";
                        m_Input.rbRevolvingLight.Value = "8";
                        m_Input.rbToiletIndicator.Value = "9";
                        m_Input.rbApiLink.Value = "10";
                        break;
                }

                // 端子名
                m_Input.txtTerminalName.Text =
                    SSCommon.TDataListRead(datas, m_InputTermKeyNameList[iTeminalNumber].m_TerminalName);

                // ファンクション
                DisplayInputTerminalUsage(
                    SSCommon.TDataListRead(datas, m_InputTermKeyNameList[iTeminalNumber].m_Usage));

                // 判定方法
                string strDecisionMethod = SSCommon.TDataListRead(datas, m_InputTermKeyNameList[iTeminalNumber].m_DecisionMethod);
                // A stored "1" checks make and "2" checks break. Any other value, including an
                // empty one, unchecks both.
                if ("1" == strDecisionMethod)
                {
                    m_Input.rbMake.Checked = true;
                }
                else if ("2" == strDecisionMethod)
                {
                    m_Input.rbBreak.Checked = true;
                }
                else
                {
                    m_Input.rbMake.Checked = false;
                    m_Input.rbBreak.Checked = false;
                }

                // 判定時間
                string strDecisionTime =
                    SSCommon.TDataListRead(datas, m_InputTermKeyNameList[iTeminalNumber].m_DecisionTime);

                // 判定時間の単位
                string strDecisionTimeUnit =
                    SSCommon.TDataListRead(datas, m_InputTermKeyNameList[iTeminalNumber].m_DecisionTimeUnit);

                // The unit decides which slot of m_InputTermDecisionTime holds the time: slot 0
                // for milliseconds and slot 1 for seconds. For unit "0" or an unknown unit, both
                // slots and the text box are cleared.
                switch (strDecisionTimeUnit)
                {
                    case "0":

                        m_Input.rbTimeUnitZero.Checked = true;

                        m_InputTermDecisionTime[0] = string.Empty;
                        m_InputTermDecisionTime[1] = string.Empty;
                        m_Input.txtDecisionTime.Text = string.Empty;
                        break;
                    case "1":

                        m_Input.rbTimeUnitMsec.Checked = true;

                        m_InputTermDecisionTime[0] = strDecisionTime;
                        m_InputTermDecisionTime[1] = string.Empty;
                        m_Input.txtDecisionTime.Text = m_InputTermDecisionTime[0];
                        break;
                    case "2":

                        m_Input.rbTimeUnitSec.Checked = true;

                        m_InputTermDecisionTime[0] = string.Empty;

                        // For seconds, the first "000" in the stored text is removed before
                        // display, so "5000" shows as "5" and "10000" as "10". Text without "000",
                        // such as "30", is shown unchanged.
                        if (strDecisionTime.IndexOf("000") == -1)
                        {
                            m_InputTermDecisionTime[1] = strDecisionTime;
                        }
                        else
                        {
                            m_InputTermDecisionTime[1] = strDecisionTime.Remove(strDecisionTime.IndexOf("000"), "000".Length);
                        }

                        m_Input.txtDecisionTime.Text = m_InputTermDecisionTime[1];
                        break;
                    default:
                        m_Input.rbTimeUnitZero.Checked = false;
                        m_Input.rbTimeUnitMsec.Checked = false;
                        m_Input.rbTimeUnitSec.Checked = false;

                        m_InputTermDecisionTime[0] = string.Empty;
                        m_InputTermDecisionTime[1] = string.Empty;
                        m_Input.txtDecisionTime.Text = string.Empty;
                        break;
                }

                // Runs after the unit radio, the time slots and the text box have all been set
                // above.
                DisplayInputTermDecisionTime();

                // 解除指令１
                m_Input.txtCommand1.Text =
                    SSCommon.TDataListRead(datas, m_InputTermKeyNameList[iTeminalNumber].m_Command1);

                // 解除指令２
                m_Input.txtCommand2.Text =
                    SSCommon.TDataListRead(datas, m_InputTermKeyNameList[iTeminalNumber].m_Command2);

            }
            catch (Exception ex)
            {
                // The error is reported under this method's name before being rethrown to the
                // caller.
                SSCommon.MessageError(
                    this.GetType().Name,
                    MethodInfo.GetCurrentMethod().Name,
                    ex);
                throw;
            }
            finally
            {
                // Puts back the value saved on entry rather than forcing true.
                SSCommon.g_ControlUpdateValue = update;
            }
        }

        /// <summary>
        /// 出力端子情報の再表示を行う
        /// </summary>
        /// <param name="strContactOutNumber">String contact out number.</param>
        private void ClearContactOutputData(TerminalDataList datas, string strContactOutNumber)
        {
            // Same save-and-restore of the shared flag as in ClearContactInputData.
            bool update = SSCommon.g_ControlUpdateValue;
            SSCommon.g_ControlUpdateValue = false;

            try
            {
                int iContactOutNumber = SSCommon.TryParseInt32(strContactOutNumber);

                // IX端末
                int iTeminalNumber = 1;
                // Here the key-list index comes from the model, not from m_ReleaseType. An IX
                // interphone uses entry 0 and any other IX terminal uses entry 11. Any other model
                // uses the contact number, so contact 2 reads entry 2.
                if (Device.IsIxTerminal(this.m_DeviceTypeName))
                {
                    if (Device.IsInterphone(this.m_DeviceTypeName))
                    {
                        iTeminalNumber = 0;
                    }
                    else
                    {
                        iTeminalNumber = 11;
                    }
                }
                else
                {
                    // NewIX端末
                    iTeminalNumber = iContactOutNumber;
                }

                m_Output.txtTerminalName.KeyName = m_OutputTermKeyNameList[iTeminalNumber].m_TerminalName;

                // One key is shared by all output function radios, so they form one setting, told
                // apart by the Values that ClearTerminalData assigned.
                string strFuncRadioButtonKeyName = m_OutputTermKeyNameList[iTeminalNumber].m_Usage;

                m_Output.rbFunctionNone.KeyName = strFuncRadioButtonKeyName;
                m_Output.rbTransferOutput.KeyName = strFuncRadioButtonKeyName;
                m_Output.rbPagingAmpControl.KeyName = strFuncRadioButtonKeyName;
                m_Output.rbUnlockKeyInput.KeyName = strFuncRadioButtonKeyName;
                m_Output.rbRevolvingLight.KeyName = strFuncRadioButtonKeyName;
                m_Output.rbToiletIndicator.KeyName = strFuncRadioButtonKeyName;
                m_Output.rbContactOutputChange.KeyName = strFuncRadioButtonKeyName;
                m_Output.rbCallingOutput.KeyName = strFuncRadioButtonKeyName;
                m_Output.rbLocalRecovery.KeyName = m_OutputTermKeyNameList[iTeminalNumber].m_FlashLightRecovery;
                m_Output.rbCallRecovery.KeyName = m_OutputTermKeyNameList[iTeminalNumber].m_FlashLightRecovery;
                m_Output.txtSifEventNodeNo.KeyName = m_OutputTermKeyNameList[iTeminalNumber].m_SifEventNodeNo;
                // The SIF event node field accepts 32 characters in system extend mode and 5
                // otherwise. The limit is set before the stored text is written into the field.
                if (MainDataList.SystemData.SystemExtendMode)
                {// システム拡張モードである場合
                    m_Output.txtSifEventNodeNo.MaxLength = 32;
                }
                else
                {// システム拡張モードでない場合
                    m_Output.txtSifEventNodeNo.MaxLength = 5;
                }

                m_Output.rbOptionRelayOn.KeyName = m_OutputTermKeyNameList[iTeminalNumber].m_OptionRelay;
                m_Output.rbOptionRelayOff.KeyName = m_OutputTermKeyNameList[iTeminalNumber].m_OptionRelay;
                m_Output.rbOutputTimeZero.KeyName = m_OutputTermKeyNameList[iTeminalNumber].m_OutputTimeRadio;
                m_Output.rbOutputTimeUnitMsec.KeyName = m_OutputTermKeyNameList[iTeminalNumber].m_OutputTimeRadio;
                m_Output.rbOutputTimeUnitSec.KeyName = m_OutputTermKeyNameList[iTeminalNumber].m_OutputTimeRadio;

                m_Output.txtOutputTime.KeyName = m_OutputTermKeyNameList[iTeminalNumber].m_OutputTime;
                m_Output.txtAuthenticationKey.KeyName = m_OutputTermKeyNameList[iTeminalNumber].m_UnlockKey;
                m_Output.cmbUnlockKeySound.KeyName = m_OutputTermKeyNameList[iTeminalNumber].m_UnlockSound;
                m_Output.cmbOptionSoundStart.KeyName = m_OutputTermKeyNameList[iTeminalNumber].m_OptionSoundStart;
                m_Output.cmbOptionSoundEnd.KeyName = m_OutputTermKeyNameList[iTeminalNumber].m_OptionSoundEnd;

                // 端子名
                m_Output.txtTerminalName.Text =
                    SSCommon.TDataListRead(datas, m_OutputTermKeyNameList[iTeminalNumber].m_TerminalName);

                // ファンクション
                DisplayOutputTerminalUsage(datas, iTeminalNumber);

                // SIFイベント番号
                m_Output.txtSifEventNodeNo.Text =
                    SSCommon.TDataListRead(datas, m_OutputTermKeyNameList[iTeminalNumber].m_SifEventNodeNo);

                // オプションリレー連動
                string strOptionRelay =
                    SSCommon.TDataListRead(datas, m_OutputTermKeyNameList[iTeminalNumber].m_OptionRelay);
                // A stored "1" checks relay on and "2" checks relay off. Anything else unchecks
                // both.
                if ("1" == strOptionRelay)
                {
                    m_Output.rbOptionRelayOn.Checked = true;
                }
                else if ("2" == strOptionRelay)
                {
                    m_Output.rbOptionRelayOff.Checked = true;
                }
                else
                {
                    m_Output.rbOptionRelayOn.Checked = false;
                    m_Output.rbOptionRelayOff.Checked = false;
                }

                // 出力時間
                string strOutputTime =
                    SSCommon.TDataListRead(datas, m_OutputTermKeyNameList[iTeminalNumber].m_OutputTime);

                // 出力時間の単位
                string strOutputTimeUnit =
                    SSCommon.TDataListRead(datas, m_OutputTermKeyNameList[iTeminalNumber].m_OutputTimeRadio);

                // Same slot scheme as the input decision time: slot 0 of m_OutputTermOutputTime
                // for milliseconds and slot 1 for seconds. Here seconds are shown exactly as
                // stored, without the "000" removal done on the input side.
                switch (strOutputTimeUnit)
                {
                    case "0":
                        m_Output.rbOutputTimeZero.Checked = true;

                        m_OutputTermOutputTime[0] = string.Empty;
                        m_OutputTermOutputTime[1] = string.Empty;
                        m_Output.txtOutputTime.Text = string.Empty;

                        break;
                    case "1":
                        m_Output.rbOutputTimeUnitMsec.Checked = true;

                        m_OutputTermOutputTime[0] = strOutputTime;
                        m_OutputTermOutputTime[1] = string.Empty;
                        m_Output.txtOutputTime.Text = m_OutputTermOutputTime[0];

                        break;
                    case "2":
                        m_Output.rbOutputTimeUnitSec.Checked = true;

                        m_OutputTermOutputTime[0] = string.Empty;
                        m_OutputTermOutputTime[1] = strOutputTime;
                        m_Output.txtOutputTime.Text = m_OutputTermOutputTime[1];

                        break;
                    default:
                        m_Output.rbOutputTimeZero.Checked = false;
                        m_Output.rbOutputTimeUnitMsec.Checked = false;
                        m_Output.rbOutputTimeUnitSec.Checked = false;

                        m_OutputTermOutputTime[0] = string.Empty;
                        m_OutputTermOutputTime[1] = string.Empty;
                        m_Output.txtOutputTime.Text = string.Empty;

                        break;
                }

                DisplayContactOutOutputTime();

                // 解除鍵
                m_Output.txtAuthenticationKey.Text =
                    SSCommon.TDataListRead(datas, m_OutputTermKeyNameList[iTeminalNumber].m_UnlockKey);

                // 解除鍵音声
                string unlockSoundName = GetUnlockKeySoundName(datas, iTeminalNumber);
                // The sound names come back as strings and are assigned as SelectedItem, which
                // selects the item that matches the string. ClearTerminalData fills these combos
                // before it calls this method.
                m_Output.cmbUnlockKeySound.SelectedItem = unlockSoundName;
                // オプション開始音
                string optionSoundStartNoKeyName = m_OutputTermKeyNameList[iTeminalNumber].m_OptionSoundStartNo;
                string optionSoundStartCustomKeyName = m_OutputTermKeyNameList[iTeminalNumber].m_OptionSoundStartCustom;
                // The start and end sounds each have a number key and a custom key in the chosen
                // entry. GetSoundNameNewIx receives both key names with the data to produce the
                // name to select.
                string optionSoundStartName = GetSoundNameNewIx(datas, optionSoundStartNoKeyName, optionSoundStartCustomKeyName);
                m_Output.cmbOptionSoundStart.SelectedItem = optionSoundStartName;
                // オプション終了音
                string optionSoundEndNoKeyName = m_OutputTermKeyNameList[iTeminalNumber].m_OptionSoundEndtNo;
                string optionSoundEndCustomKeyName = m_OutputTermKeyNameList[iTeminalNumber].m_OptionSoundEndCustom;
                string optionSoundEndName = GetSoundNameNewIx(datas, optionSoundEndNoKeyName, optionSoundEndCustomKeyName);
                m_Output.cmbOptionSoundEnd.SelectedItem = optionSoundEndName;

                // 個別スケジュー
                ClearContactOutputSchedule(datas, iContactOutNumber);

            }
            catch (Exception)
            {
                // Rethrown unchanged, and the flag is still restored in finally.
                throw;
            }
            finally
            {
                SSCommon.g_ControlUpdateValue = update;
            }
        }
        #endregion
    }
}
