/*
 * Drives the input and output terminal sections of the terminal utility page. The contact output
 * methods enable, disable or clear the sound, schedule and option relay controls according to
 * m_DeviceTypeName and the loaded terminal data. The Display methods turn stored usage codes into
 * radio button and checkbox states, and the Write methods turn those states back into codes in a
 * TerminalDataList. Both sides branch on m_ReleaseType: "IX" uses a sparse code set that includes
 * the empty string, and "NewIX" uses consecutive codes from "1" upward plus per-entry alarm and
 * flash-light settings. Each Display/Write pair must keep the same code-to-radio mapping so that a
 * value read, shown and saved again is unchanged. When no mapped radio is checked, several write
 * paths skip the write, so the stored key keeps its earlier value.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using SupportTool.ConfigFiles;
using SupportTool.Commons;
using C1.Win.C1FlexGrid;
using SupportTool.Controls;
using SupportTool.Forms;

namespace SupportTool.Displays
{
    /// <summary>
    /// IXシリーズ機器設定 端末ユーティリティページ。
    /// </summary>
    public partial class TerminalUtilSetting : ChildDisplay
    {
        /// <summary>
        /// 接点出力の動作音設定を制御する。
        /// </summary>
        private void InputControlContactOutSound()
        {
            try
            {
                // Sound options apply only to device types that have a contact and are not one of
                // the two type strings excluded here. Every other type falls to the else branch,
                // which disables the whole sound panel.
                if (((Device.HasContact(m_DeviceTypeName)) && (m_DeviceTypeName != "IX-MV")) &&
                    (m_DeviceTypeName != "IXW-MA"))
                {
                    // On doorphones only the unlock key sound stays selectable. The option start
                    // and end combos are disabled, and SelectedIndex -1 clears their selection so
                    // that no earlier choice stays visible while they are greyed out.
                    if (Device.IsIXDoorphone(m_DeviceTypeName))
                    {
                        m_Output.cmbUnlockKeySound.Enabled = true;
                        m_Output.cmbOptionSoundStart.Enabled = false;
                        m_Output.cmbOptionSoundStart.SelectedIndex = -1;
                        m_Output.cmbOptionSoundEnd.Enabled = false;
                        m_Output.cmbOptionSoundEnd.SelectedIndex = -1;
                    }
                    else
                    {
                        // On other contact devices all three combos are enabled, and any
                        // selections they already hold are kept as they are.
                        m_Output.cmbUnlockKeySound.Enabled = true;
                        m_Output.cmbOptionSoundStart.Enabled = true;
                        m_Output.cmbOptionSoundEnd.Enabled = true;
                    }
                }
                else
                {
                    // Passing false also empties text boxes, clears combo selections and unchecks
                    // boxes inside the panel. Those values are lost, and enabling the panel again
                    // later does not bring them back.
                    EnableControlInPanel(m_Output.plSoundSetting, false);
                } 
            }
            catch (Exception)
            {
                // A bare throw rethrows the exception with its original stack trace. Nothing is
                // logged here; the write methods below report through MessageError before
                // rethrowing.
                throw;
            }
        }

        /// <summary>
        /// 接点接続時スケジュールを制御する。
        /// </summary>
        private void InputControlContactOutSchedule()
        {
            try
            {
                // The schedule is editable only for devices that have a contact and are not
                // reported by Device.IsIxTerminal. All other devices go through
                // DisableContactOutSchedule.
                if ((Device.HasContact(m_DeviceTypeName)) && (!Device.IsIxTerminal(m_DeviceTypeName)))
                {
                    m_Output.gdWeeklySchedule.Enabled = true;
                    m_Output.cldIndividualSchedule.Enabled = true;
                    m_Output.lblNumberOfEntries.Visible = true;
                    m_Output.lblIndividualListTitle.Visible = true;
                    m_Output.gdIndividualSchedule.Enabled = true;
                    m_Output.cmbIndStartHour.Enabled = true;
                    m_Output.cmbIndStartMinute.Enabled = true;
                    m_Output.cmbIndEndHour.Enabled = true;
                    m_Output.cmbIndEndMinute.Enabled = true;
                    // The add button is not simply enabled like the other controls;
                    // SetAddButtonState decides its state.
                    SetAddButtonState();
                    var gdWeeklyScheduleRows = m_Output.gdWeeklySchedule.Rows;
                    // Starting at index 2 leaves the visibility of rows 0 and 1 unchanged. If the
                    // grid has two rows or fewer, the loop body never runs.
                    for (var index = 2; index < gdWeeklyScheduleRows.Count; index++)
                    {
                        gdWeeklyScheduleRows[index].Visible = true;
                    }
                    var gdIndividualScheduleRows = m_Output.gdIndividualSchedule.Rows;
                    // In the individual grid only row 0 is left untouched; every row from index 1
                    // upward is made visible.
                    for (var index = 1; index < gdIndividualScheduleRows.Count; index++)
                    {
                        gdIndividualScheduleRows[index].Visible = true;
                    }
                }
                else
                {
                    DisableContactOutSchedule();
                } 
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// オプションリレーキーの入力欄を制御する。
        /// </summary>
        private void InputControlContactOutOptionRelayKey()
        {
            try
            {
                // Only the presence of the key in the loaded terminal data matters here, not its
                // value. A terminal whose data lacks the key gets a disabled, empty field.
                if (MainDataList.TerminalList.TerminalData.ContainsKey("CU_OPTIONRELAY_KEY"))
                {
                    m_Output.txtOptionRelayKey.Enabled = true;
                }
                else
                {
                    // The text is cleared before the box is disabled, so the disabled field never
                    // shows a key left over from an earlier terminal.
                    m_Output.txtOptionRelayKey.Text = string.Empty;
                    m_Output.txtOptionRelayKey.Enabled = false;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Panel内部コントロールの有効・無効を制御する。
        /// </summary>
        /// <param name="panel">Panel</param>
        /// <param name="bEnabled">有効フラグ</param>
        private void EnableControlInPanel(Panel panel, bool bEnabled)
        {
            try
            {
                // Only direct children of the panel are visited. Controls inside nested containers
                // are not reached.
                for (int i = 0; i < panel.Controls.Count; i++)
                {
                    // The match compares exact runtime types, so a control whose class derives
                    // from one of the listed types matches no branch and is left as it is. Labels
                    // and other unlisted types are skipped in the same way.
                    Type type = panel.Controls[i].GetType();
                    if (type == typeof(BaseTextBox))
                    {
                        BaseTextBox textbox = (BaseTextBox)panel.Controls[i];
                        textbox.Enabled = bEnabled;
                        // Disabling also resets the value (text emptied, selection cleared, check
                        // removed). Enabling only sets Enabled and restores nothing.
                        if (!bEnabled)
                        {
                            textbox.Text = string.Empty;
                        } 
                    }
                    else if (type == typeof(BaseComboBox))
                    {
                        BaseComboBox combobox = (BaseComboBox)panel.Controls[i];
                        combobox.Enabled = bEnabled;
                        if (!bEnabled)
                        {
                            // SelectedIndex -1 leaves the combo with no selected item. The three
                            // combo branches below and above treat their controls the same way.
                            combobox.SelectedIndex = -1;
                        } 
                    }
                    else if (type == typeof(BaseComboBoxNoEdit))
                    {
                        BaseComboBoxNoEdit combobox = (BaseComboBoxNoEdit)panel.Controls[i];
                        combobox.Enabled = bEnabled;
                        if (!bEnabled)
                        {
                            combobox.SelectedIndex = -1;
                        } 
                    }
                    else if (type == typeof(System.Windows.Forms.ComboBox))
                    {
                        System.Windows.Forms.ComboBox combobox = (System.Windows.Forms.ComboBox)panel.Controls[i];
                        combobox.Enabled = bEnabled;
                        if (!bEnabled)
                        {
                            combobox.SelectedIndex = -1;
                        } 
                    }
                    else if (type == typeof(BaseRadioButton))
                    {
                        BaseRadioButton radio = (BaseRadioButton)panel.Controls[i];
                        {
                            radio.Enabled = bEnabled;
                            if (!bEnabled)
                            {
                                radio.Checked = false;
                            } 
                        }
                    }
                    else if (type == typeof(System.Windows.Forms.CheckBox))
                    {
                        System.Windows.Forms.CheckBox checkBox = (System.Windows.Forms.CheckBox)panel.Controls[i];
                        {
                            checkBox.Enabled = bEnabled;
                            if (!bEnabled)
                            {
                                checkBox.Checked = false;
                            } 
                        }
                    }
                    else if (type == typeof(System.Windows.Forms.Button))
                    {
                        // Buttons and link labels hold no value, so only their Enabled state
                        // follows bEnabled.
                        System.Windows.Forms.Button button = (System.Windows.Forms.Button)panel.Controls[i];
                        button.Enabled = bEnabled;
                    }
                    else if (type == typeof(System.Windows.Forms.LinkLabel))
                    {
                        System.Windows.Forms.LinkLabel linkLabel = (System.Windows.Forms.LinkLabel)panel.Controls[i];
                        linkLabel.Enabled = bEnabled;
                    }
                } 
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 端末データに書き込むチェックボックスの状態を渡す。
        /// </summary>
        /// <param name="datas">TerminalList</param>
        /// <param name="strKey">書き込むKey文字</param>
        /// <param name="chkbox">読み込んだチェックボックス</param>
        private void WriteCheckBoxData(ref TerminalDataList datas, string strKey, System.Windows.Forms.CheckBox chkbox)
        {
            try
            {
                // The stored flag is "1" for checked and "2" for unchecked. The Display methods
                // treat only "1" as checked, so a saved "2" reads back as unchecked.
                var strData = chkbox.Checked ? "1" : "2";
                // Because datas is passed by ref, the caller sees any list instance that
                // TDataListWrite assigns to it.
                SSCommon.TDataListWrite(ref datas, strKey, strData); 
            }
            catch (Exception ex)
            {
                // The failure is reported under this class and method name and then rethrown. A
                // caller such as WriteAlarmData catches it and reports it again under its own
                // name.
                SSCommon.MessageError((this.GetType()).Name, MethodBase.GetCurrentMethod().Name, ex);
                throw;
            }
        }

        /// <summary>
        /// IX入力機能を表示させる。
        /// </summary>
        /// <param name="strUsage">IX-DAのデータ</param>
        private void DisplayInputTerminaUsageIx(string strUsage)
        {
            try
            {
                // The IX input usage has two codes: empty means no function and "1" means calling.
                // Any other value, including null (which matches no case), unchecks all ten radio
                // buttons so that nothing appears selected.
                switch (strUsage)
                {
                    case "":
                        m_Input.rbFunctionNone.Checked = true;
                        break;
                    case "1":
                        m_Input.rbCalling.Checked = true;
                        break;
                    default:
                        m_Input.rbFunctionNone.Checked = false;
                        m_Input.rbCalling.Checked = false;
                        m_Input.rbCallResponse.Checked = false;
                        m_Input.rbPaging.Checked = false;
                        m_Input.rbMessagePaging.Checked = false;
                        m_Input.rbInputPaging.Checked = false;
                        m_Input.rbLcdBackLight.Checked = false;
                        m_Input.rbRevolvingLight.Checked = false;
                        m_Input.rbToiletIndicator.Checked = false;
                        m_Input.rbApiLink.Checked = false;
                        break;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// IX DA用入力機能を表示させる。
        /// </summary>
        /// <param name="strUsage">IX-DA/DMのデータ</param>
        private void DisplayInputTerminalUsageNewIx(string strUsage)
        {
            try
            {
                // The NewIX codes "1" to "10" follow the radio order from rbFunctionNone to
                // rbApiLink. For example, "4" checks rbPaging, and WriteInputTerminalUsageNewIx
                // writes "4" back for it. An unknown value unchecks all ten.
                switch (strUsage)
                {
                    case "1":
                        m_Input.rbFunctionNone.Checked = true;
                        break;
                    case "2":
                        m_Input.rbCalling.Checked = true;
                        break;
                    case "3":
                        m_Input.rbCallResponse.Checked = true;
                        break;
                    case "4":
                        m_Input.rbPaging.Checked = true;
                        break;
                    case "5":
                        m_Input.rbMessagePaging.Checked = true;
                        break;
                    case "6":
                        m_Input.rbInputPaging.Checked = true;
                        break;
                    case "7":
                        m_Input.rbLcdBackLight.Checked = true;
                        break;
                    case "8":
                        m_Input.rbRevolvingLight.Checked = true;
                        break;
                    case "9":
                        m_Input.rbToiletIndicator.Checked = true;
                        break;
                    case "10":
                        m_Input.rbApiLink.Checked = true;
                        break;
                    default:
                        m_Input.rbFunctionNone.Checked = false;
                        m_Input.rbCalling.Checked = false;
                        m_Input.rbCallResponse.Checked = false;
                        m_Input.rbPaging.Checked = false;
                        m_Input.rbMessagePaging.Checked = false;
                        m_Input.rbInputPaging.Checked = false;
                        m_Input.rbLcdBackLight.Checked = false;
                        m_Input.rbRevolvingLight.Checked = false;
                        m_Input.rbToiletIndicator.Checked = false;
                        m_Input.rbApiLink.Checked = false;
                        break;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 入力機能を表示させる。
        /// </summary>
        /// <param name="strUsage">データ</param>
        private void DisplayInputTerminalUsage(string strUsage)
        {
            try
            {
                // A release type other than "IX" or "NewIX" matches no case, so the radio buttons
                // keep whatever state they already had.
                switch (m_ReleaseType)
                {
                    case "IX":
                        DisplayInputTerminaUsageIx(strUsage);
                        break;
                    case "NewIX":
                        DisplayInputTerminalUsageNewIx(strUsage);
                        break;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// IX DA用入力機能を端末データに渡し、EEPROMに書き込む。
        /// </summary>
        /// <param name="datas">TerminalList</param>
        /// <param name="strKey">書き込むKey文字</param>
        private void WriteInputTerminalUsageIx(ref TerminalDataList datas, string strKey)
        {
            try
            {
                // The same value is also written to the usage key of entry 1 in
                // m_InputTermKeyNameList, which keeps that key equal to strKey.
                var strKey2 = m_InputTermKeyNameList[1].m_Usage;
                // Only the none and calling radios have IX codes. For example, with rbCalling
                // checked "1" goes to both keys. If any other radio is checked, or none is,
                // neither key is written and both keep their old values.
                if (m_Input.rbFunctionNone.Checked)
                {
                    SSCommon.TDataListWrite(ref datas, strKey, "");
                    SSCommon.TDataListWrite(ref datas, strKey2, "");
                }
                else if (m_Input.rbCalling.Checked)
                {
                    SSCommon.TDataListWrite(ref datas, strKey, "1");
                    SSCommon.TDataListWrite(ref datas, strKey2, "1");
                } 
            }
            catch (Exception ex)
            {
                SSCommon.MessageError((this.GetType()).Name, MethodBase.GetCurrentMethod().Name, ex);
                throw;
            }
        }

        /// <summary>
        /// IX DA/DM用入力機能を端末データに渡し、EEPROMに書き込む。
        /// </summary>
        /// <param name="datas">TerminalList</param>
        /// <param name="strKey">書き込むKey文字</param>
        private void WriteInputTerminalUsageNewIx(ref TerminalDataList datas, string strKey)
        {
            try
            {
                // Here the empty string marks "no radio checked", since every NewIX code is
                // non-empty. If more than one radio is checked, the first one in this chain wins.
                var strData = string.Empty;
                if (m_Input.rbFunctionNone.Checked)
                {
                    strData = "1";
                }
                else if (m_Input.rbCalling.Checked)
                {
                    strData = "2";
                }
                else if (m_Input.rbCallResponse.Checked)
                {
                    strData = "3";
                }
                else if (m_Input.rbPaging.Checked)
                {
                    strData = "4";
                }
                else if (m_Input.rbMessagePaging.Checked)
                {
                    strData = "5";
                }
                else if (m_Input.rbInputPaging.Checked)
                {
                    strData = "6";
                }
                else if (m_Input.rbLcdBackLight.Checked)
                {
                    strData = "7";
                }
                else if (m_Input.rbRevolvingLight.Checked)
                {
                    strData = "8";
                }
                else if (m_Input.rbToiletIndicator.Checked)
                {
                    strData = "9";
                }
                else if (m_Input.rbApiLink.Checked)
                {
                    strData = "10";
                }
                // When nothing is checked the write is skipped, so the key keeps its earlier value
                // instead of being blanked.
                if( strData != string.Empty )
                {
                    SSCommon.TDataListWrite(ref datas, strKey, strData);
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError((this.GetType()).Name, MethodBase.GetCurrentMethod().Name, ex);
                throw;
            }
        }

        /// <summary>
        /// 入力機能を端末データに渡し、EEPROMに書き込む。
        /// </summary>
        /// <param name="datas">TerminalList</param>
        /// <param name="strKey">書き込むKey文字</param>
        private void WriteInputTerminalUsage(ref TerminalDataList datas, string strKey)
        {
            try
            {
                // This uses the same release-type dispatch as DisplayInputTerminalUsage. An
                // unknown release type writes nothing.
                switch (m_ReleaseType)
                {
                    case "IX":
                        WriteInputTerminalUsageIx(ref datas, strKey);
                        break;
                    case "NewIX":
                        WriteInputTerminalUsageNewIx(ref datas, strKey);
                        break;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 検出時間を表示させる。
        /// </summary>
        private void DisplayInputTermDecisionTime()
        {
            try
            {
                // Each unit keeps its own stored value: m_InputTermDecisionTime[0] for
                // milliseconds and [1] for seconds. Each call overwrites whatever the text box
                // currently holds with the stored value for the checked unit. The range label text
                // also changes to the matching language string.
                if (m_Input.rbTimeUnitMsec.Checked)
                {
                    m_Input.lblDecisionTime.Visible = true;
                    m_Input.txtDecisionTime.Visible = true;
                    m_Input.lblDecisionTimeRange.Text = SSConstLanguage.LanguageData.CuLblInTermDetectionTimeRangeMsec;
                    m_Input.lblDecisionTimeRange.Visible = true;
                    m_Input.lblDecisionTimeMark.Visible = true;
                    m_Input.txtDecisionTime.Text = m_InputTermDecisionTime[0];
                }
                else if (m_Input.rbTimeUnitSec.Checked)
                {
                    m_Input.lblDecisionTime.Visible = true;
                    m_Input.lblDecisionTimeMark.Visible = true;
                    m_Input.txtDecisionTime.Visible = true;
                    m_Input.lblDecisionTimeRange.Text = SSConstLanguage.LanguageData.CuLblInTermDetectionTimeRangeSec;
                    m_Input.lblDecisionTimeRange.Visible = true;
                    m_Input.txtDecisionTime.Text = m_InputTermDecisionTime[1];
                }
                else
                {
                    // With neither unit checked, the label, box, mark and range are all hidden,
                    // and the text box content is left as it is.
                    m_Input.lblDecisionTime.Visible = false;
                    m_Input.lblDecisionTimeMark.Visible = false;
                    m_Input.txtDecisionTime.Visible = false;
                    m_Input.lblDecisionTimeRange.Visible = false;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// IX-DA用出力機能を表示させる。
        /// </summary>
        /// <param name="datas">端末データ</param>
        /// <param name="strUsage">IX-MV/DAのデータ</param>
        private void DisplayOutputTerminalUsageIx(TerminalDataList datas, string strUsage)
        {
            try
            {
                // IX output codes are sparse: "" is none, "1" is unlock key input, "3" is paging
                // amp control and "4" is calling output. WriteOutputTerminalUsageIx writes back
                // using this same mapping. Any other value unchecks all eight output radio
                // buttons.
                switch (strUsage)
                {
                    case "":
                        m_Output.rbFunctionNone.Checked = true;
                        break;
                    case "3":
                        m_Output.rbPagingAmpControl.Checked = true;
                        break;
                    case "1":
                        m_Output.rbUnlockKeyInput.Checked = true;
                        break;
                    case "4":
                        m_Output.rbCallingOutput.Checked = true;
                        break;
                    default:
                        m_Output.rbFunctionNone.Checked = false;
                        m_Output.rbTransferOutput.Checked = false;
                        m_Output.rbPagingAmpControl.Checked = false;
                        m_Output.rbUnlockKeyInput.Checked = false;
                        m_Output.rbRevolvingLight.Checked = false;
                        m_Output.rbToiletIndicator.Checked = false;
                        m_Output.rbContactOutputChange.Checked = false;
                        m_Output.rbCallingOutput.Checked = false;
                        break;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// IX-DA/DM用出力機能を表示させる。
        /// </summary>
        /// <param name="strUsage">IX-DA/DMのデータ</param>
        private void DisplayOutputTerminalUsageNewIx(string strUsage)
        {
            try
            {
                // NewIX output codes "1" to "7" run from rbFunctionNone to rbContactOutputChange.
                // rbCallingOutput has no NewIX code and can only be unchecked here, by the default
                // branch.
                switch (strUsage)
                {
                    case "1":
                        m_Output.rbFunctionNone.Checked = true;
                        break;
                    case "2":
                        m_Output.rbTransferOutput.Checked = true;
                        break;
                    case "3":
                        m_Output.rbPagingAmpControl.Checked = true;
                        break;
                    case "4":
                        m_Output.rbUnlockKeyInput.Checked = true;
                        break;
                    case "5":
                        m_Output.rbRevolvingLight.Checked = true;
                        break;
                    case "6":
                        m_Output.rbToiletIndicator.Checked = true;
                        break;
                    case "7":
                        m_Output.rbContactOutputChange.Checked = true;
                        break;
                    default:
                        m_Output.rbFunctionNone.Checked = false;
                        m_Output.rbTransferOutput.Checked = false;
                        m_Output.rbPagingAmpControl.Checked = false;
                        m_Output.rbUnlockKeyInput.Checked = false;
                        m_Output.rbRevolvingLight.Checked = false;
                        m_Output.rbToiletIndicator.Checked = false;
                        m_Output.rbContactOutputChange.Checked = false;
                        m_Output.rbCallingOutput.Checked = false;
                        break;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// IX DA/DM用出力機能の警報音使用時鳴動連動設定を表示させる。
        /// </summary>
        /// <param name="datas">TerminalList</param>
        /// <param name="keyNameIndex">参照する出力機能リスト番号値</param>
        private void DisplayAlarmData(TerminalDataList datas, int keyNameIndex)
        {
            var strData = string.Empty;
            try
            {
                // Each flag is read with the key held by entry keyNameIndex of
                // m_OutputTermKeyNameList. A box is checked only when the value is exactly "1";
                // "2", an empty string or anything else leaves it unchecked.
                strData = SSCommon.TDataListRead(datas, m_OutputTermKeyNameList[keyNameIndex].m_AlarmCallSendUsually);
                m_Output.chbCallSendNormal.Checked = "1" == strData;
                
                strData = SSCommon.TDataListRead(datas, m_OutputTermKeyNameList[keyNameIndex].m_AlarmCallSendPriority);
                m_Output.chbCallSendPriority.Checked = "1" == strData;
                
                strData = SSCommon.TDataListRead(datas, m_OutputTermKeyNameList[keyNameIndex].m_AlarmCallSendUrgent);
                m_Output.chbCallSendUrgent.Checked = "1" == strData;

                strData = SSCommon.TDataListRead(datas, m_OutputTermKeyNameList[keyNameIndex].m_AlarmCallReceiveUsually);
                m_Output.chbCallReceiveNormal.Checked = "1" == strData;

                strData = SSCommon.TDataListRead(datas, m_OutputTermKeyNameList[keyNameIndex].m_AlarmCallReceivePriority);
                m_Output.chbCallReceivePriority.Checked = "1" == strData;

                strData = SSCommon.TDataListRead(datas, m_OutputTermKeyNameList[keyNameIndex].m_AlarmCallReceiveUrgent);
                m_Output.chbCallReceiveUrgent.Checked = "1" == strData;

                strData = SSCommon.TDataListRead(datas, m_OutputTermKeyNameList[keyNameIndex].m_AlarmCallingUsually);
                m_Output.chbTalkNormal.Checked = "1" == strData;

                strData = SSCommon.TDataListRead(datas, m_OutputTermKeyNameList[keyNameIndex].m_AlarmCallingPriority);
                m_Output.chbTalkPriority.Checked = "1" == strData;

                strData = SSCommon.TDataListRead(datas, m_OutputTermKeyNameList[keyNameIndex].m_AlarmCallingUrgent);
                m_Output.chbTalkUrgent.Checked = "1" == strData;

                // The paging send flags are read for every device type. WriteAlarmData stores an
                // empty string for types outside its two-type check, and that empty value shows as
                // unchecked here.
                strData = SSCommon.TDataListRead(datas, m_OutputTermKeyNameList[keyNameIndex].m_AlarmPagingSendUsually);
                m_Output.chbPagingSendNormal.Checked = "1" == strData;

                strData = SSCommon.TDataListRead(datas, m_OutputTermKeyNameList[keyNameIndex].m_AlarmPagingSendUrgent);
                m_Output.chbPagingSendUrgent.Checked = "1" == strData;

                strData = SSCommon.TDataListRead(datas, m_OutputTermKeyNameList[keyNameIndex].m_AlarmPagingReceiveUsually);
                m_Output.chbPagingReceiveNormal.Checked = "1" == strData;

                strData = SSCommon.TDataListRead(datas, m_OutputTermKeyNameList[keyNameIndex].m_AlarmPagingReceiveUrgent);
                m_Output.chbPagingReceiveUrgent.Checked = "1" == strData;

                // The monitored flag is read for every device type. For types that WriteAlarmData
                // stores as empty, it shows as unchecked.
                strData = SSCommon.TDataListRead(datas, m_OutputTermKeyNameList[keyNameIndex].m_AlarmMonitoredUsually);
                m_Output.chbMonitoredNormal.Checked = "1" == strData;
            }
            catch (Exception ex)
            {
                SSCommon.MessageError((this.GetType()).Name, MethodBase.GetCurrentMethod().Name, ex);
                throw;
            }
        }

        /// <summary>
        /// IX DA/DM用出力機能の着信灯使用時鳴動連動設定を表示させる。
        /// </summary>
        /// <param name="datas">TerminalList</param>
        /// <param name="keyNameIndex">参照する出力機能リスト番号値</param>
        private void DisplayFlashLightData(TerminalDataList datas, int keyNameIndex)
        {
            var strData = string.Empty;
            try
            {
                strData = SSCommon.TDataListRead(datas, m_OutputTermKeyNameList[keyNameIndex].m_FlashLightCallSendUsually);
                m_Output.chbLightCallSendNormal.Checked = "1" == strData;

                strData = SSCommon.TDataListRead(datas, m_OutputTermKeyNameList[keyNameIndex].m_FlashLightCallSendPriority);
                m_Output.chbLightCallSendPriority.Checked = "1" == strData;

                strData = SSCommon.TDataListRead(datas, m_OutputTermKeyNameList[keyNameIndex].m_FlashLightCallSendUrgent);
                m_Output.chbLightCallSendUrgent.Checked = "1" == strData;

                strData = SSCommon.TDataListRead(datas, m_OutputTermKeyNameList[keyNameIndex].m_FlashLightCallingUsually);
                m_Output.chbLightTalkNormal.Checked = "1" == strData;

                strData = SSCommon.TDataListRead(datas, m_OutputTermKeyNameList[keyNameIndex].m_FlashLightCallingPriority);
                m_Output.chbLightTalkPriority.Checked = "1" == strData;

                strData = SSCommon.TDataListRead(datas, m_OutputTermKeyNameList[keyNameIndex].m_FlashLightCallingUrgent);
                m_Output.chbLightTalkUrgent.Checked = "1" == strData;

                // Recovery mode is a pair of radios: "1" means local recovery and "2" means call
                // recovery. Any other value unchecks both, which matches WriteFlashLightData
                // skipping its write when neither is checked.
                strData = SSCommon.TDataListRead(datas, m_OutputTermKeyNameList[keyNameIndex].m_FlashLightRecovery);
                switch (strData)
                {
                    case "1":
                        m_Output.rbLocalRecovery.Checked = true;
                        break;
                    case "2":
                        m_Output.rbCallRecovery.Checked = true;
                        break;
                    default:
                        m_Output.rbLocalRecovery.Checked = false;
                        m_Output.rbCallRecovery.Checked = false;
                        break;
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError((this.GetType()).Name, MethodBase.GetCurrentMethod().Name, ex);
                throw;
            }
        }

        /// <summary>
        /// 出力機能を表示させる。
        /// </summary>
        /// <param name="datas">端末データ</param>
        /// <param name="keyNameIndex">参照する出力機能リスト番号値</param>
        private void DisplayOutputTerminalUsage(TerminalDataList datas, int keyNameIndex)
        {
            try
            {
                // The usage code is read once, with the key of the chosen entry. keyNameIndex must
                // be a valid index into m_OutputTermKeyNameList, otherwise the indexing throws
                // before any control changes.
                var strData = SSCommon.TDataListRead(datas, m_OutputTermKeyNameList[keyNameIndex].m_Usage);
                switch (m_ReleaseType)
                {
                    case "IX":
                        DisplayOutputTerminalUsageIx(datas, strData);
                        break;
                    // For NewIX, the alarm and flash-light checkboxes are refreshed from the same
                    // entry as the usage code, so all three always show one terminal's data.
                    case "NewIX":
                        DisplayOutputTerminalUsageNewIx(strData);
                        DisplayAlarmData(datas, keyNameIndex);
                        DisplayFlashLightData(datas, keyNameIndex);
                        break;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }


        /// <summary>
        /// IX-DA用出力機能を端末データに渡し、EEPROMに書き込む。
        /// </summary>
        /// <param name="datas">TerminalList</param>
        /// <param name="strKey">書き込むKey文字</param>
        private void WriteOutputTerminalUsageIx(ref TerminalDataList datas, string strKey)
        {
            try
            {
                // The sentinel starts as INVALID_RADIO_VALUE rather than empty, because here "" is
                // a real code meaning no function. In the NewIX writer the empty string plays the
                // sentinel role instead.
                var strData = INVALID_RADIO_VALUE;
                if (m_Output.rbFunctionNone.Checked)
                {
                    strData = "";
                }
                else if (m_Output.rbPagingAmpControl.Checked)
                {
                    strData = "3";
                }
                else if (m_Output.rbUnlockKeyInput.Checked)
                {
                    strData = "1";
                }
                else if (m_Output.rbCallingOutput.Checked)
                {
                    strData = "4";
                }

                // If the sentinel survives, for example when only rbTransferOutput is checked (it
                // has no IX code), none of the three keys is written.
                if (INVALID_RADIO_VALUE != strData)
                {
                    SSCommon.TDataListWrite(ref datas, strKey, strData);
                    // One code goes to three keys: strKey, the usage key of entry 1, and
                    // FU_CONTACT_OUTPUT_1_USE. For example, rbUnlockKeyInput writes "1" to all
                    // three.
                    var strKey2 = m_OutputTermKeyNameList[1].m_Usage;
                    SSCommon.TDataListWrite(ref datas, strKey2, strData);
                    SSCommon.TDataListWrite(ref datas, "FU_CONTACT_OUTPUT_1_USE", strData);
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError((this.GetType()).Name, MethodBase.GetCurrentMethod().Name, ex);
                throw;
            }
        }

        /// <summary>
        /// IX-DA/DM用出力機能を端末データに渡し、EEPROMに書き込む。
        /// </summary>
        /// <param name="datas">TerminalList</param>
        /// <param name="strKey">書き込むKey文字</param>
        private void WriteOutputTerminalUsageNewIx(ref TerminalDataList datas, string strKey)
        {
            try
            {
                // The pattern matches the NewIX input writer: empty means nothing mapped was
                // checked, and the first checked radio in the chain sets the code. rbCallingOutput
                // has no code here, so it alone causes no write.
                var strData = string.Empty;
                if (m_Output.rbFunctionNone.Checked)
                {
                    strData = "1";
                }
                else if (m_Output.rbTransferOutput.Checked)
                {
                    strData = "2";
                }
                else if (m_Output.rbPagingAmpControl.Checked)
                {
                    strData = "3";
                }
                else if (m_Output.rbUnlockKeyInput.Checked)
                {
                    strData = "4";
                }
                else if (m_Output.rbRevolvingLight.Checked)
                {
                    strData = "5";
                }
                else if (m_Output.rbToiletIndicator.Checked)
                {
                    strData = "6";
                }
                else if (m_Output.rbContactOutputChange.Checked)
                {
                    strData = "7";
                }
                if (strData != string.Empty)
                {
                    SSCommon.TDataListWrite(ref datas, strKey, strData); 
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError((this.GetType()).Name, MethodBase.GetCurrentMethod().Name, ex);
                throw;
            }
        }

        /// <summary>
        /// IX DA/DM用出力機能の警報音使用時鳴動連動設定を端末データに渡し、EEPROMに書き込む。
        /// </summary>
        /// <param name="datas">TerminalList</param>
        /// <param name="keyNameIndex">参照する出力機能リスト番号値</param>
        private void WriteAlarmData(ref TerminalDataList datas, int keyNameIndex)
        {
            try
            {
                // Every alarm checkbox is stored as "1" or "2" by WriteCheckBoxData, using the
                // keys of entry keyNameIndex.
                this.WriteCheckBoxData(ref datas, m_OutputTermKeyNameList[keyNameIndex].m_AlarmCallSendUsually, m_Output.chbCallSendNormal);
                this.WriteCheckBoxData(ref datas, m_OutputTermKeyNameList[keyNameIndex].m_AlarmCallSendPriority, m_Output.chbCallSendPriority);
                this.WriteCheckBoxData(ref datas, m_OutputTermKeyNameList[keyNameIndex].m_AlarmCallSendUrgent, m_Output.chbCallSendUrgent);

                this.WriteCheckBoxData(ref datas, m_OutputTermKeyNameList[keyNameIndex].m_AlarmCallReceiveUsually, m_Output.chbCallReceiveNormal);
                this.WriteCheckBoxData(ref datas, m_OutputTermKeyNameList[keyNameIndex].m_AlarmCallReceivePriority, m_Output.chbCallReceivePriority);
                this.WriteCheckBoxData(ref datas, m_OutputTermKeyNameList[keyNameIndex].m_AlarmCallReceiveUrgent, m_Output.chbCallReceiveUrgent);

                this.WriteCheckBoxData(ref datas, m_OutputTermKeyNameList[keyNameIndex].m_AlarmCallingUsually, m_Output.chbTalkNormal);
                this.WriteCheckBoxData(ref datas, m_OutputTermKeyNameList[keyNameIndex].m_AlarmCallingPriority, m_Output.chbTalkPriority);
                this.WriteCheckBoxData(ref datas, m_OutputTermKeyNameList[keyNameIndex].m_AlarmCallingUrgent, m_Output.chbTalkUrgent);

                // Only the two listed device type strings store their paging send flags. Every
                // other type gets an empty string for both keys, whatever the checkboxes show.
                if ((m_DeviceTypeName == "IX-MV7") || (m_DeviceTypeName == "IX-MV7T"))
                {
                    this.WriteCheckBoxData(ref datas, m_OutputTermKeyNameList[keyNameIndex].m_AlarmPagingSendUsually, m_Output.chbPagingSendNormal);
                    this.WriteCheckBoxData(ref datas, m_OutputTermKeyNameList[keyNameIndex].m_AlarmPagingSendUrgent, m_Output.chbPagingSendUrgent);
                }
                else
                {
                    SSCommon.TDataListWrite(ref datas, m_OutputTermKeyNameList[keyNameIndex].m_AlarmPagingSendUsually, string.Empty);
                    SSCommon.TDataListWrite(ref datas, m_OutputTermKeyNameList[keyNameIndex].m_AlarmPagingSendUrgent, string.Empty);
                }

                // The paging receive flags are written for every device type, with no device
                // check.
                this.WriteCheckBoxData(ref datas, m_OutputTermKeyNameList[keyNameIndex].m_AlarmPagingReceiveUsually, m_Output.chbPagingReceiveNormal);
                this.WriteCheckBoxData(ref datas, m_OutputTermKeyNameList[keyNameIndex].m_AlarmPagingReceiveUrgent, m_Output.chbPagingReceiveUrgent);

                // The monitored flag is stored only for devices that Device.IsNewIXDoorphone
                // accepts, excluding one type string. All others get an empty value.
                if (Device.IsNewIXDoorphone(m_DeviceTypeName) && (m_DeviceTypeName != "IXW-MA"))
                {
                    this.WriteCheckBoxData(ref datas, m_OutputTermKeyNameList[keyNameIndex].m_AlarmMonitoredUsually, m_Output.chbMonitoredNormal);
                }
                else
                {
                    SSCommon.TDataListWrite(ref datas, m_OutputTermKeyNameList[keyNameIndex].m_AlarmMonitoredUsually, string.Empty);
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError((this.GetType()).Name, MethodBase.GetCurrentMethod().Name, ex);
                throw;
            }
        }

        /// <summary>
        /// IX DA/DM用出力機能の着信灯使用時鳴動連動設定を端末データに渡し、EEPROMに書き込む。
        /// </summary>
        /// <param name="datas">TerminalList</param>
        /// <param name="keyNameIndex">参照する出力機能リスト番号値</param>
        private void WriteFlashLightData(ref TerminalDataList datas, int keyNameIndex)
        {
            try
            {
                // The six call and talk flags are always written as "1" or "2", whatever the
                // device type.
                this.WriteCheckBoxData(ref datas, m_OutputTermKeyNameList[keyNameIndex].m_FlashLightCallSendUsually, m_Output.chbLightCallSendNormal);
                this.WriteCheckBoxData(ref datas, m_OutputTermKeyNameList[keyNameIndex].m_FlashLightCallSendPriority, m_Output.chbLightCallSendPriority);
                this.WriteCheckBoxData(ref datas, m_OutputTermKeyNameList[keyNameIndex].m_FlashLightCallSendUrgent, m_Output.chbLightCallSendUrgent);

                this.WriteCheckBoxData(ref datas, m_OutputTermKeyNameList[keyNameIndex].m_FlashLightCallingUsually, m_Output.chbLightTalkNormal);
                this.WriteCheckBoxData(ref datas, m_OutputTermKeyNameList[keyNameIndex].m_FlashLightCallingPriority, m_Output.chbLightTalkPriority);
                this.WriteCheckBoxData(ref datas, m_OutputTermKeyNameList[keyNameIndex].m_FlashLightCallingUrgent, m_Output.chbLightTalkUrgent);

                // Recovery mode is written only when one of its two radios is checked. Otherwise
                // the stored recovery key keeps its previous value.
                var strData = string.Empty;
                if (m_Output.rbLocalRecovery.Checked)
                {
                    strData = "1";
                }
                else if (m_Output.rbCallRecovery.Checked)
                {
                    strData = "2";
                }
                if (strData != string.Empty)
                {
                    SSCommon.TDataListWrite(ref datas, m_OutputTermKeyNameList[keyNameIndex].m_FlashLightRecovery, strData);
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError((this.GetType()).Name, MethodBase.GetCurrentMethod().Name, ex);
                throw;
            }
        }

        /// <summary>
        /// 出力機能を端末データに渡し、EEPROMに書き込む。
        /// </summary>
        /// <param name="datas">TerminalList</param>
        /// <param name="keyNameIndex">参照する出力機能リスト番号値</param>
        private void WriteOutputTerminalUsage(ref TerminalDataList datas, int keyNameIndex)
        {
            try
            {
                // The usage key comes from entry keyNameIndex. For NewIX, the usage, then the
                // alarm flags, then the flash-light flags are written, all to that same entry. For
                // IX, only the usage and its two extra keys are written, and any other release
                // type writes nothing.
                var strKey = m_OutputTermKeyNameList[keyNameIndex].m_Usage;
                switch (m_ReleaseType)
                {
                    case "IX":
                        WriteOutputTerminalUsageIx(ref datas, strKey);
                        break;
                    case "NewIX":
                        WriteOutputTerminalUsageNewIx(ref datas, strKey);
                        WriteAlarmData(ref datas, keyNameIndex);
                        WriteFlashLightData(ref datas, keyNameIndex);
                        break;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
