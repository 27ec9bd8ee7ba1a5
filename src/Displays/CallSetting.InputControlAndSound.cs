/*
 * Drives the call-setting and arrival-sound tabs from the current device type, and reads and
 * writes sound settings and timer data in a terminal's data. The InputControl methods switch on
 * m_DeviceTypeName and set each control's enabled, selected and visible state. When a control is
 * disabled, its selection is usually cleared as well. The door-group grid is filled one row at a
 * time from terminal base data. The sound getters and savers pick an IX or new-IX format from
 * m_ReleaseType, and InitializeCallAriGrid sizes the two arrival-sound grids and hands each
 * address-book row to InitializeCallAriGridTermData with shared combo boxes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SupportTool.Commons;
using SupportTool.Controls;
using SupportTool.ConfigFiles;
using SupportTool.Forms;

namespace SupportTool.Displays
{
    public partial class CallSetting : ChildDisplay
    {
        #region コール設定 呼出中強制終了時間
        /// <summary>
        /// Sets up the forced-end-during-call time controls. IXW-MA gets the combo disabled and
        /// cleared, the text box and seconds label hidden and emptied, and only the copy mark
        /// shown. JATE devices only have the combo disabled, so its current selection and the other
        /// controls stay as they are. All other devices get the combo enabled.
        /// </summary>
        private void InputControlCallConfTime()
        {
            try
            {
                // Device names are compared as exact, case-sensitive strings here and throughout,
                // so a differently spelled type name falls through to the else branch.
                if ("IXW-MA" == m_DeviceTypeName)
                {
                    m_CallConf.cmbCallConfTime.Enabled = false;
                    // Setting SelectedIndex to -1 leaves the disabled combo with no selection, so
                    // no value from another device type stays on screen.
                    m_CallConf.cmbCallConfTime.SelectedIndex = -1;
                    m_CallConf.txtCallConfTime.Visible = false;
                    m_CallConf.txtCallConfTime.Text = string.Empty;
                    m_CallConf.lblSec.Visible = false;
                    m_CallConf.lblCallConfTimeMark.Visible = true;
                    // Only the mark text comes from the language data; the text box and seconds
                    // label are hidden rather than relabelled.
                    m_CallConf.lblCallConfTimeMark.Text = SSConstLanguage.LanguageData.DtlCommonLblCanCopyMark;
                }
                else
                {
                    if (Device.IsJate(m_DeviceTypeName))
                    {
                        m_CallConf.cmbCallConfTime.Enabled = false;
                    }
                    else
                    {
                        m_CallConf.cmbCallConfTime.Enabled = true;
                        // Re-runs the combo's change handler so the controls that depend on it
                        // follow the current selection; passing null sender and args means that
                        // handler must not use either.
                        CallConf_cmbCallConfTime_SelectedIndexChanged(null, null);
                    }
                }
            }
            catch (Exception)
            {
                // Rethrowing with a bare throw keeps the original stack trace; this catch adds no
                // handling of its own.
                throw;
            }
        }
        #endregion

        #region コール設定 電話呼出回数
        /// <summary>
        /// Sets up the telephone ring-count combo. IX-MV and IXW-MA get it disabled, cleared and
        /// unmarked; every other type gets it enabled with its mark shown, keeping the existing
        /// selection.
        /// </summary>
        private void InputControlCallConfRingCount()
        {
            try
            {
                if (("IX-MV" == m_DeviceTypeName)
                    || ("IXW-MA" == m_DeviceTypeName))
                {
                    m_CallConf.cmbCallCount.Enabled = false;
                    m_CallConf.cmbCallCount.SelectedIndex = -1;
                    m_CallConf.lblCallCountMark.Visible = false;
                }
                else
                {
                    m_CallConf.cmbCallCount.Enabled = true;
                    m_CallConf.lblCallCountMark.Visible = true;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion

        #region コール設定 コール音・通話エラー音
        /// <summary>
        /// Chooses among three layouts for call sound, error sound and call-restart radios. New IX
        /// interphones are tested first, so they take the first branch even if they also count as
        /// interphones. Non-interphones other than IXW-MA are split into IX terminals and the rest.
        /// Any remaining interphone, or IXW-MA, gets everything disabled and cleared.
        /// </summary>
        private void InputControlCallConfCommonSetting()
        {
            try
            {
                if (Device.IsNewIXInterphone(m_DeviceTypeName))
                {
                    m_CallConf.cmbCallSound.Enabled = true;
                    m_CallConf.lblCallSoundMark.Visible = true;
                    m_CallConf.cmbErrSound.Enabled = false;
                    m_CallConf.cmbErrSound.SelectedIndex = -1;
                    m_CallConf.lblErrSoundMark.Visible = false;
                    m_CallConf.rbCallRestartOn.Enabled = false;
                    m_CallConf.rbCallRestartOff.Enabled = false;
                    // Unchecking both radio buttons leaves the restart option with no choice
                    // selected while it is disabled.
                    m_CallConf.rbCallRestartOn.Checked = false;
                    m_CallConf.rbCallRestartOff.Checked = false;
                }
                else if (!Device.IsInterphone(m_DeviceTypeName)
                    && "IXW-MA" != m_DeviceTypeName)
                {
                    if (Device.IsIxTerminal(m_DeviceTypeName))
                    {
                        m_CallConf.cmbCallSound.Enabled = true;
                        m_CallConf.lblCallSoundMark.Visible = true;
                        m_CallConf.cmbErrSound.Enabled = true;
                        m_CallConf.lblErrSoundMark.Visible = true;
                        // IX terminals keep both sound combos but never the restart option, so the
                        // radios are disabled and unchecked as in the first branch.
                        m_CallConf.rbCallRestartOn.Enabled = false;
                        m_CallConf.rbCallRestartOff.Enabled = false;
                        m_CallConf.rbCallRestartOn.Checked = false;
                        m_CallConf.rbCallRestartOff.Checked = false;
                    }
                    else
                    {
                        m_CallConf.cmbCallSound.Enabled = true;
                        m_CallConf.lblCallSoundMark.Visible = true;
                        m_CallConf.cmbErrSound.Enabled = true;
                        m_CallConf.lblErrSoundMark.Visible = true;
                        // Enabling the radios does not touch Checked, so whatever restart choice
                        // was loaded stays selected.
                        m_CallConf.rbCallRestartOn.Enabled = true;
                        m_CallConf.rbCallRestartOff.Enabled = true;
                    }
                }
                else
                {
                    m_CallConf.cmbCallSound.Enabled = false;
                    m_CallConf.cmbCallSound.SelectedIndex = -1;
                    m_CallConf.lblCallSoundMark.Visible = false;
                    m_CallConf.cmbErrSound.Enabled = false;
                    m_CallConf.cmbErrSound.SelectedIndex = -1;
                    m_CallConf.lblErrSoundMark.Visible = false;
                    m_CallConf.rbCallRestartOn.Enabled = false;
                    m_CallConf.rbCallRestartOff.Enabled = false;
                    m_CallConf.rbCallRestartOn.Checked = false;
                    m_CallConf.rbCallRestartOff.Checked = false;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion

        #region 着信音タブのコントロール表示
        /// <summary>
        /// Sets up the arrival-sound tab. Every flag starts false, and the switch turns on only
        /// what the device type supports. Each flag is then applied the same way: it enables the
        /// control, clears the selection when disabled, and sets the matching mark's visibility.
        /// Types not listed, including IXW-MA, end with every control disabled and cleared.
        /// </summary>
        private void InputControlCallArrivalSoundSetting()
        {
            try
            {
                bool bEnabledAutoAnswer = false;
                bool bEnabledRinglingCountCallBtn = false;
                bool bEnabledRinglingCountContactInput = false;
                bool bEnabledCallArrivalSound = false;
                bool bEnabledRinglingCount = false;
                bool bEnabledCallGrid = false;
                bool bEnabledArraivalPriority = false;

                // Example: "IX-MV" turns on auto answer, ring count and the sound grids, but
                // leaves call-button and contact-input ring counts, arrival sound and priority
                // disabled and cleared.
                switch (m_DeviceTypeName)
                {
                    // IX-MV7：IX-MV7T：IX-SOFT
                    case "IX-MV7":
                    case "IX-MV7T":
                    case "IX-SOFT":
                        bEnabledAutoAnswer = true;
                        bEnabledRinglingCountCallBtn = true;
                        bEnabledRinglingCountContactInput = true;
                        bEnabledCallGrid = true;
                        bEnabledArraivalPriority = true;
                        break;
                    // IX-DV：IX-DVT：IX-SS：IX-RS：IX-RST：IX-EA：IX-EAT：IX-DVM：IX-FA：IX-SS-2G：IX-SS-2GT
                    case "IX-DV":
                    case "IX-DVT":
                    case "IX-SS":
                    case "IX-RS":
                    case "IX-RST":
                    case "IX-EA":
                    case "IX-EAT":
                    case "IX-DVM":
                    case "IX-FA":
                    case "IX-SS-2G":
                    case "IX-SS-2GT":
                        bEnabledAutoAnswer = true;
                        bEnabledCallArrivalSound = true;
                        bEnabledRinglingCount = true;
                        bEnabledArraivalPriority = true;
                        break;
                    // SPマイク
                    case "IX-SPMIC":
                        bEnabledAutoAnswer = true;
                        bEnabledArraivalPriority = true;
                        break;
                    // IX-MV
                    case "IX-MV":
                        bEnabledAutoAnswer = true;
                        bEnabledRinglingCount = true;
                        bEnabledCallGrid = true;
                        break;
                    case "IX-DA":
                    case "IX-DB":
                    case "IX-DBT":
                    case "IX-BA":
                    case "IX-BB":
                    case "IX-BBT":
                        // For these door types, auto answer and arrival priority depend only on
                        // the global bUseArraivalPriority setting; with it off, they stay as
                        // disabled as for an unlisted type.
                        if (MainDataList.SupportData.bUseArraivalPriority)
                        {
                            bEnabledAutoAnswer = true;
                            bEnabledArraivalPriority = true;
                        }
                        else
                        {
                            bEnabledAutoAnswer = false;
                            bEnabledArraivalPriority = false;
                        }
                        break;
                    case "IXW-MA":
                    default:
                        break;
                }

                // Auto answer is a panel of radio buttons, so its enabled state goes through
                // EnableControlInPanel rather than a single Enabled property.
                EnableControlInPanel(m_CallAri.plAutoAnswer, bEnabledAutoAnswer, true);
                m_CallAri.lblAutoAnswerMark.Visible = bEnabledAutoAnswer;

                // 着信優先を使用するドアホンの場合、[自動着信応答]は[オン]とし、[オフ]ボタンを非活性化する。
                if (MainDataList.SupportData.bUseArraivalPriority
                    && Device.IsIXDoorphone(m_DeviceTypeName))
                {
                    m_CallAri.rbOn.Checked = true;
                    m_CallAri.rbOff.Enabled = false;
                }

                // Call-button and contact-input ring counts are enabled only for IX-MV7, IX-MV7T
                // and IX-SOFT.
                m_CallAri.cmbRingingCountCallBtn.Enabled = bEnabledRinglingCountCallBtn;
                if (!bEnabledRinglingCountCallBtn)
                {
                    m_CallAri.cmbRingingCountCallBtn.SelectedIndex = -1;
                }
                m_CallAri.lblRingingCountCallBtnMark.Visible = bEnabledRinglingCountCallBtn;

                m_CallAri.cmbRingingCountContactInput.Enabled = bEnabledRinglingCountContactInput;
                if (!bEnabledRinglingCountContactInput)
                {
                    m_CallAri.cmbRingingCountContactInput.SelectedIndex = -1;
                }
                m_CallAri.lblRingingCountContactInputMark.Visible = bEnabledRinglingCountContactInput;

                // The single arrival-sound combo and the ring-count combo are used by the IX-DV
                // family instead of the two grids.
                m_CallAri.cmbCallArrivalSound.Enabled = bEnabledCallArrivalSound;
                if (!bEnabledCallArrivalSound)
                {
                    m_CallAri.cmbCallArrivalSound.SelectedIndex = -1;
                }
                m_CallAri.lblCallArrivalSoundMark.Visible = bEnabledCallArrivalSound;

                m_CallAri.cmbRingingCount.Enabled = bEnabledRinglingCount;
                if (!bEnabledRinglingCount)
                {
                    m_CallAri.cmbRingingCount.SelectedIndex = -1;
                }
                m_CallAri.lblRingingCountMark.Visible = bEnabledRinglingCount;

                // The grids are only enabled or disabled; unlike the combos, their row contents
                // are not cleared here.
                m_CallAri.ButtonSoundListGrid.Enabled = bEnabledCallGrid;
                m_CallAri.ContactSoundListGrid.Enabled = bEnabledCallGrid;

                // Arrival priority has no mark label, so only the enabled state and selection are
                // updated.
                m_CallAri.cmbArraivalPriority.Enabled = bEnabledArraivalPriority;
                if (!bEnabledArraivalPriority)
                {
                    m_CallAri.cmbArraivalPriority.SelectedIndex = -1;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion
        
        #region 呼出設定
        #region 端末数 親の場合
        /// <summary>
        /// Fills one door-group grid row for a terminal: columns 3 and 4 get its IPv4 and IPv6
        /// addresses, and column 5 gets a compatible type name derived from BI_DEVICE_TYPE.
        /// </summary>
        private void DisplayDoorCallSettingTermData(TerminalBaseDataList datasBase, int row)
        {
            BaseGrid grid = m_DoorGroup.DoorGroupListGrid;
            try
            {
                string iPv4Address = string.Empty;
                string iPv6Address = string.Empty;
                string sHostName = SSCommon.TBDataListRead(datasBase, "NE_HOST_NAME");
                // A non-empty host name takes priority and is shown in both address columns; the
                // separate IPv4 and IPv6 source addresses are read only when no host name is set.
                if (!string.IsNullOrEmpty(sHostName))
                {
                    iPv4Address = sHostName;
                    iPv6Address = sHostName;
                }
                else
                {
                    iPv4Address = SSCommon.TBDataListRead(datasBase, "NE_IPV4_SRC_ADDR");
                    iPv6Address = SSCommon.TBDataListRead(datasBase, "NE_IPV6_SRC_ADDR");
                }
                grid.SetData(row, 3, iPv4Address);
                grid.SetData(row, 4, iPv6Address);

                string refined = SSCommon.TBDataListRead(datasBase, "BI_DEVICE_TYPE");
                {
                    // Column 5 shows the name returned by GetCompatibleTypeName for the stored
                    // type, not the raw BI_DEVICE_TYPE value.
                    grid.SetData(row, 5, Device.GetCompatibleTypeName(refined));
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion

        #region 端末数 IP端末の場合
        /// <summary>
        /// IP terminal rows only get a fixed type label in column 5; the address columns are left
        /// as they already are.
        /// </summary>
        private void DisplayDoorCallSettingIpTermData(TerminalBaseDataList datasIP, int row)
        {
            BaseGrid grid = m_DoorGroup.DoorGroupListGrid;
            try
            {
                grid.SetData(row, 5, SSConstLanguage.LanguageData.DlgGridIpTermType);
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion
        #endregion

        #region 着信呼出設定
        #region サウンドを取得
        /// <summary>
        /// Reads a sound name in IX format. Either key being null or empty gives an empty string
        /// without reading anything. The value under strKeySoundVer2 picks the source: "12" means
        /// the name stored under strKeySound is returned as is. Any other value is looked up in
        /// DefaultSound, and an empty or unknown value gives an empty string.
        /// </summary>
        private string GetSoundNameIx(TerminalDataList datas, string strKeySoundVer2, string strKeySound)
        {
            string sound = string.Empty;

            if (string.IsNullOrEmpty(strKeySoundVer2) || string.IsNullOrEmpty(strKeySound))
            {
                return sound;
            }
            try
            {
                string strValue = SSCommon.TDataListRead(datas, strKeySoundVer2);
                // Example: a stored value of "12" returns the text under strKeySound; a value that
                // is a DefaultSound key returns that entry's display name.
                if ("12" == strValue)
                {
                    sound = SSCommon.TDataListRead(datas, strKeySound);
                }
                else if (!string.IsNullOrEmpty(strValue)
                    && ComboBoxItems.DefaultSound.ContainsKey(strValue))
                {
                    sound = ComboBoxItems.DefaultSound[strValue];
                }
            }
            catch (Exception ex)
            {
                // Logs the error with class and method name, then rethrows, so callers see the
                // exception as well as the logged message.
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, ex);
                throw;
            }
            return sound;
        }
        /// <summary>
        /// Reads a sound name in new-IX format. A value of "12" under strKeySoundNo means the
        /// number under strKeySoundCustom is looked up in the terminal's UserSounds. Any other
        /// non-empty value is looked up in the default-sound table for the device type. A missing
        /// entry gives an empty string.
        /// </summary>
        private string GetSoundNameNewIx(TerminalDataList datas, string strKeySoundNo, string strKeySoundCustom)
        {
            string sound = string.Empty;

            if (string.IsNullOrEmpty(strKeySoundNo) || string.IsNullOrEmpty(strKeySoundCustom))
            {
                return sound;
            }
            try
            {
                string strValue = SSCommon.TDataListRead(datas, strKeySoundNo);
                if ("12" == strValue)
                {
                    // The stored number is parsed to an int because UserSounds is keyed by int;
                    // the zero-filled text written by SaveSoundDataNewIx must parse back to the
                    // same key for the name to be found.
                    int keyIndex = SSCommon.TryParseInt32(SSCommon.TDataListRead(datas, strKeySoundCustom));
                    if (datas.UserSounds.ContainsKey(keyIndex))
                    {
                        // Item 1 of the user-sound entry is the name, the same item
                        // SaveSoundDataNewIx compares against when saving.
                        sound = SSCommon.GetArrayItem(datas.UserSounds[keyIndex], 1);
                    }
                }
                else if (!string.IsNullOrEmpty(strValue))
                {
                    // The same four-way choice of default table appears in SaveSoundDataNewIx and
                    // InitializeCallAriGrid; they must pick the same table, or a saved index will
                    // not map back to the name it was saved from.
                    if ("IX-EA" == m_DeviceTypeName
                        || "IX-EAT" == m_DeviceTypeName
                        || "IX-DVM" == m_DeviceTypeName
                        || "IX-FA" == m_DeviceTypeName)
                    {
                        if (ComboBoxItems.DefaultSoundVer3EA_FA.ContainsKey(strValue))
                        {
                            sound = ComboBoxItems.DefaultSoundVer3EA_FA[strValue];
                        }
                    }
                    else if ("IX-SPMIC" == m_DeviceTypeName)
                    {
                        if (ComboBoxItems.DefaultSoundVer3SPMIC.ContainsKey(strValue))
                        {
                            sound = ComboBoxItems.DefaultSoundVer3SPMIC[strValue];
                        }
                    }
                    else if ("IX-SOFT" == m_DeviceTypeName)
                    {
                        if (ComboBoxItems.DefaultSoundVer3SOFT.ContainsKey(strValue))
                        {
                            sound = ComboBoxItems.DefaultSoundVer3SOFT[strValue];
                        }
                    }
                    else
                    {
                        if (ComboBoxItems.DefaultSoundVer3.ContainsKey(strValue))
                        {
                            sound = ComboBoxItems.DefaultSoundVer3[strValue];
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, ex);
                throw;
            }
            return sound;
        }
        /// <summary>
        /// Dispatches on m_ReleaseType: "IX" and "NewIX" use their own formats, and any other
        /// release type returns an empty string.
        /// </summary>
        private string GetSoundName(TerminalDataList datas, string strKeySoundNo, string strKeySoundCustom)
        {
            string soundName = string.Empty;
            try
            {
                // リリースタイプによって表示するものが違う。
                switch (m_ReleaseType)
                {
                    // IX
                    case "IX":
                        soundName = GetSoundNameIx(datas, strKeySoundNo, strKeySoundCustom);
                        break;

                    // 新着IX
                    case "NewIX":
                        soundName = GetSoundNameNewIx(datas, strKeySoundNo, strKeySoundCustom);
                        break;

                    // その他
                    default:
                        break;
                }

            }
            catch (Exception)
            {
                throw;
            }
            return soundName;
        }
        #endregion

        #region サウンドを保存
        /// <summary>
        /// Saves a sound in IX format. The display name is turned into an index using the
        /// terminal's user sounds and DefaultSound; if no index is found, nothing is written.
        /// Otherwise the index and a name are written under the two keys. For four known keys, the
        /// values are also mirrored into matching VER3 keys, so both formats hold the choice.
        /// </summary>
        private void SaveSoundDataIx(ref TerminalDataList datas, string strKeySoundVer2, string strKeySound, string strSound)
        {
            if (string.IsNullOrEmpty(strKeySoundVer2) || string.IsNullOrEmpty(strKeySound))
            {
                return;
            }
            try
            {
                string strIndex = SSCommon.GetSoundIndexFromValue(strSound, datas.UserSounds, ComboBoxItems.DefaultSound);
                if (!string.IsNullOrEmpty(strIndex))
                {
                    SSCommon.TDataListWrite(ref datas, strKeySoundVer2, strIndex);

                    // Only these four version-2 keys have a VER3_NO counterpart; any other key
                    // skips the mirroring.
                    switch (strKeySoundVer2)
                    {
                        case "CA_RING_CONF_TONE_VER2": // 呼出表示_音声確認
                            SSCommon.TDataAdd(ref datas, "CA_RING_CONF_TONE_VER3_NO", strIndex);
                            break;
                        case "CA_CALL_BUSY_TONE_VER2": // 通話表示_お話中音
                            SSCommon.TDataAdd(ref datas, "CA_CALL_BUSY_TONE_VER3_NO", strIndex);
                            break;
                        case "CA_CALL_ERR_TONE_VER2": // 通話表示_通話中断音
                            SSCommon.TDataAdd(ref datas, "CA_CALL_ERR_TONE_VER3_NO", strIndex);
                            break;
                        case "FU_CALL_TONE_KIND_VER2": // 制御入力1-2呼出状態_呼出音選択
                            SSCommon.TDataAdd(ref datas, "CA_CONTACT_INPUT1_CALL_TONE_KIND_NO", strIndex);
                            break;
                        default:
                            break;
                    }

                    // For the custom index "12", or an empty selection, the name is stored exactly
                    // as given. For a built-in sound, the stored name is the Japanese name for
                    // that index, not the display text.
                    if (("12" == strIndex)
                        || string.IsNullOrEmpty(strSound))
                    {
                        SSCommon.TDataListWrite(ref datas, strKeySound, strSound);
                    }
                    else
                    {
                        SSCommon.TDataListWrite(ref datas, strKeySound, SSCommon.g_SoundNameJPN[strIndex]);
                    }

                    switch (strKeySound)
                    {
                        case "CA_RING_CONF_TONE": // 呼出表示_音声確認
                            // The VER3_CUSTOM keys always receive the display text strSound, even
                            // when the version-2 name key got the Japanese name.
                            SSCommon.TDataAdd(ref datas, "CA_RING_CONF_TONE_VER3_CUSTOM", strSound);
                            break;
                        case "CA_CALL_BUSY_TONE": // 通話表示_お話中音
                            SSCommon.TDataAdd(ref datas, "CA_CALL_BUSY_TONE_VER3_CUSTOM", strSound);
                            break;
                        case "CA_CALL_ERR_TONE": // 通話表示_通話中断音
                            SSCommon.TDataAdd(ref datas, "CA_CALL_ERR_TONE_VER3_CUSTOM", strSound);
                            break;
                        case "FU_CALL_TONE_KIND": // 制御入力1-2呼出状態_呼出音選択
                            SSCommon.TDataAdd(ref datas, "CA_CONTACT_INPUT1_CALL_TONE_KIND_CUSTOM", strSound);
                            break;
                        default:
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, ex);
                throw;
            }
        }
        /// <summary>
        /// Saves a sound in new-IX format. The index is found with the same device-dependent
        /// default table that GetSoundNameNewIx reads with, and nothing is written when no index is
        /// found. For the custom index "12", the matching user-sound number is written zero-filled
        /// to the width allowed for SI_USR_SOUND_SET_NO. Otherwise the custom key is written as
        /// empty.
        /// </summary>
        private void SaveSoundDataNewIx(ref TerminalDataList datas, string strKeySoundNo, string strKeySoundCustom, string strSound)
        {
            if (string.IsNullOrEmpty(strKeySoundNo) || string.IsNullOrEmpty(strKeySoundCustom))
            {
                return;
            }
            try
            {
                string strIndexNo = string.Empty;
                if ("IX-EA" == m_DeviceTypeName
                    || "IX-EAT" == m_DeviceTypeName
                    || "IX-DVM" == m_DeviceTypeName
                    || "IX-FA" == m_DeviceTypeName)
                {
                    strIndexNo = SSCommon.GetSoundIndexFromValue(strSound, datas.UserSounds, ComboBoxItems.DefaultSoundVer3EA_FA);
                }
                else if ("IX-SPMIC" == m_DeviceTypeName)
                {
                    strIndexNo = SSCommon.GetSoundIndexFromValue(strSound, datas.UserSounds, ComboBoxItems.DefaultSoundVer3SPMIC);
                }
                else if ("IX-SOFT" == m_DeviceTypeName)
                {
                    strIndexNo = SSCommon.GetSoundIndexFromValue(strSound, datas.UserSounds, ComboBoxItems.DefaultSoundVer3SOFT);
                }
                else
                {
                    strIndexNo = SSCommon.GetSoundIndexFromValue(strSound, datas.UserSounds, ComboBoxItems.DefaultSoundVer3);
                }

                if (!string.IsNullOrEmpty(strIndexNo))
                {
                    SSCommon.TDataListWrite(ref datas, strKeySoundNo, strIndexNo);

                    string strIndexCustom = string.Empty;
                    if ("12" == strIndexNo)
                    {
                        int displayNumberCnt = SSCommon.GetMaximumNumberOfDisplayDigits(MainDataList.InputStyle["SI_USR_SOUND_SET_NO"].MaxInput);
                        // The first user sound whose name matches wins, so duplicate names always
                        // resolve to the first key in enumeration order.
                        foreach (int key in datas.UserSounds.Keys)
                        {
                            if (SSCommon.GetArrayItem(datas.UserSounds[key], 1) == strSound)
                            {
                                strIndexCustom = SSCommon.ZeroFillFormat(key, displayNumberCnt);
                                break;
                            }
                        }
                    }
                    // Written even when empty, so choosing a built-in sound clears any custom
                    // number saved earlier.
                    SSCommon.TDataListWrite(ref datas, strKeySoundCustom, strIndexCustom);
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, ex);
                throw;
            }
        }
        /// <summary>
        /// Dispatches on m_ReleaseType as GetSoundName does; for any other release type, nothing is
        /// written.
        /// </summary>
        private void SaveSoundData(ref TerminalDataList datas, string strKeySoundNo, string strKeySoundCustom, string strSound)
        {
            try
            {
                // リリースタイプによって表示するものが違う。
                switch (m_ReleaseType)
                {
                    // IX
                    case "IX":
                        SaveSoundDataIx(ref datas, strKeySoundNo, strKeySoundCustom, strSound);
                        break;

                    // 新着IX
                    case "NewIX":
                        SaveSoundDataNewIx(ref datas, strKeySoundNo, strKeySoundCustom, strSound);
                        break;

                    // その他
                    default:
                        break;
                }

            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion

        #region タイマー時間(接点入力x時間)を取得
        /// <summary>
        /// Returns timer-change data only for "NewIX". An input number of "0" selects the call
        /// setting's own list, and any other number selects that contact input's list. It returns
        /// null for IX, for other release types and for unknown inputs. The list returned is the
        /// object held by datas, not a copy, so changes to it change the terminal data.
        /// </summary>
        private List<string> GetTimerChangeData(TerminalDataList datas, string strInputNo)
        {
            List<string> lstTimerChangeData = null;
            try
            {
                // リリースタイプによって表示するものが違う。
                switch (m_ReleaseType)
                {
                    // 新着IXのみ
                    case "NewIX":
                        // コール設定タイマー時間
                        if ("0" == strInputNo)
                        {
                            lstTimerChangeData = datas.CallTimerChg;
                        }
                        else
                        {
                            // 接点入力番号のデータがあれば取得。
                            int inputNo = SSCommon.TryParseInt32(strInputNo);
                            // ContactInputTimerChg may be null, so it is checked before the key
                            // lookup; a missing input number leaves the result null.
                            if (datas.ContactInputTimerChg != null && datas.ContactInputTimerChg.ContainsKey(inputNo))
                            {
                                lstTimerChangeData = datas.ContactInputTimerChg[inputNo];
                            }
                        }
                        break;
                    case "IX":
                        break;
                    // その他
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, ex);
                throw;
            }
            return lstTimerChangeData;
        }
        #endregion

        #region 着信呼出設定グリッドの項目を作る
        /// <summary>
        /// Rebuilds both arrival-sound grids from the terminal's address book. Both grids are cut
        /// back to the header row, and the method stops there if the address book is null or empty.
        /// Otherwise it counts the rows needed, sizes both grids and builds one combo box per grid.
        /// Each matching terminal and IP terminal is then passed to InitializeCallAriGridTermData
        /// with its own row and number.
        /// </summary>
        private void InitializeCallAriGrid(TerminalDataList datas, List<string> soundList)
        {
            try
            {
                m_CallAri.ButtonSoundListGrid.BeginUpdate();
                m_CallAri.ContactSoundListGrid.BeginUpdate();

                // Resetting to one row keeps only the header and removes stale rows before the
                // early return, so an empty address book leaves both grids blank.
                m_CallAri.ButtonSoundListGrid.Rows.Count = 1;
                m_CallAri.ContactSoundListGrid.Rows.Count = 1;

                if (null == datas.AddressBook || 0 >= datas.AddressBook.Count)
                {
                    return;
                }

                int intRowNo = 1;
                string strLocation = string.Empty;
                string strDeviceTypeName = string.Empty;
                {
                    // Example for a new IX interphone: base terminals A (its own), B, C (an
                    // IXW-MA) and D, with B, C, D and one IP terminal in the address book. A is
                    // skipped as its own terminal and C as an IXW-MA, giving 1 + 2 + 1 = 4 rows,
                    // header included.
                    if (Device.IsNewIXInterphone(m_DeviceTypeName))
                    {
                        // テーブルの端末数のみ
                        foreach (string key in MainDataList.TerminalBaseList.Keys)
                        {
                            if (SSCommon.g_TerminalNumber == key)
                            {
                                continue;
                            }
                            strLocation = SSCommon.TBDataListRead(MainDataList.TerminalBaseList[key], "BI_DEVICE_TYPE");
                            strDeviceTypeName = MainDataList.DeviceTypes[strLocation].KeyName;
                            if (datas.AddressBook.ContainsKey(key)
                                && "IXW-MA" != strDeviceTypeName)
                            {
                                intRowNo++;
                            }
                        }

                        // IPTerminalList
                        foreach (string ipTermKeyNo in MainDataList.IPTerminalList.Keys)
                        {
                            // IP端末データがあれば、グリッドの行数に足す
                            if (datas.AddressBook.ContainsKey(ipTermKeyNo))
                            {
                                intRowNo++;
                            }
                        }
                    }
                    else
                    {
                        // For other device types, every address-book entry is counted without any
                        // filtering, plus the header row.
                        intRowNo += datas.AddressBook.Count;
                    }
                }

                int nDisplayNumberCnt = SSCommon.GetMaximumNumberOfDisplayDigits(9999);
                string strIndex = string.Empty;
                string strItem1 = string.Empty;
                string strItem2 = string.Empty;

                // デフォルト音源を取得する。
                // EA,EAT,DVM,FA
                if ("IX-EA" == m_DeviceTypeName
                    || "IX-EAT" == m_DeviceTypeName
                    || "IX-DVM" == m_DeviceTypeName
                    || "IX-FA" == m_DeviceTypeName)
                {
                    strItem1 = SSCommon.GetDicsValue(ComboBoxItems.DefaultSoundVer3EA_FA, "1");
                    strItem2 = SSCommon.GetDicsValue(ComboBoxItems.DefaultSoundVer3EA_FA, "2");
                    strIndex = SSCommon.GetDicsValue(ComboBoxItems.DefaultSoundVer3EA_FA, "0");
                }
                else if ("IX-SPMIC" == m_DeviceTypeName)
                {
                    strItem1 = SSCommon.GetDicsValue(ComboBoxItems.DefaultSoundVer3SPMIC, "1");
                    strItem2 = SSCommon.GetDicsValue(ComboBoxItems.DefaultSoundVer3SPMIC, "2");
                    strIndex = SSCommon.GetDicsValue(ComboBoxItems.DefaultSoundVer3SPMIC, "0");
                }
                else if ("IX-SOFT" == m_DeviceTypeName)
                {
                    strItem1 = SSCommon.GetDicsValue(ComboBoxItems.DefaultSoundVer3SOFT, "1");
                }
                else
                {
                    strItem1 = SSCommon.GetDicsValue(ComboBoxItems.DefaultSoundVer3, "1");
                    strItem2 = SSCommon.GetDicsValue(ComboBoxItems.DefaultSoundVer3, "2");
                    strIndex = SSCommon.GetDicsValue(ComboBoxItems.DefaultSoundVer3, "0");
                }

                {
                    // Both grids always get the same row count, so a row index refers to the same
                    // terminal in each grid.
                    m_CallAri.ButtonSoundListGrid.Rows.Count = intRowNo;
                    m_CallAri.ContactSoundListGrid.Rows.Count = intRowNo;

                    // コンボボックスを作る
                    ComboBox cmbCallSound = new ComboBox();
                    cmbCallSound.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9F);
                    cmbCallSound.DropDownStyle = ComboBoxStyle.DropDownList;
                    cmbCallSound.Items.AddRange(soundList.ToArray());
                    cmbCallSound.SelectedIndexChanged += new EventHandler(CallAri_ButtonGridComboBox_SelectedIndexChanged);

                    // 着信呼出グリッドのコンボボックスを作る
                    ComboBox cmbContactSound = new ComboBox();
                    cmbContactSound.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9F);
                    cmbContactSound.DropDownStyle = ComboBoxStyle.DropDownList;
                    cmbContactSound.Items.AddRange(soundList.ToArray());
                    cmbContactSound.SelectedIndexChanged += new EventHandler(CallAri_ContactGridComboBox_SelectedIndexChanged);

                    // Numbering and row index both start at 1 because row 0 is the header, and
                    // they advance together only when a row is actually filled.
                    int intCount = 1;           // 個数
                    int intRow = 1;             // グリッドの行数
                    string strDeviceNo = string.Empty; // 端末番号

                    // テーブルの端末数情報
                    foreach (string key in MainDataList.TerminalBaseList.Keys)
                    {
                        // Skipping its own terminal applies only to new IX interphones, matching
                        // the filter used when counting rows.
                        if (Device.IsNewIXInterphone(m_DeviceTypeName)
                            && SSCommon.g_TerminalNumber == key)
                        {
                            continue;
                        }
                        if (datas.AddressBook.ContainsKey(key))
                        {
                            strLocation = SSCommon.TBDataListRead(MainDataList.TerminalBaseList[key], "BI_DEVICE_TYPE");
                            strDeviceTypeName = MainDataList.DeviceTypes[strLocation].KeyName;
                            // Rows are filled only when the edited device is an interphone and the
                            // target is not an IXW-MA. Base terminals come first in key order,
                            // then IP terminals continue the numbering.
                            if (Device.IsInterphone(m_DeviceTypeName)
                                && "IXW-MA" != strDeviceTypeName)
                            {
                                // 端末番号
                                strDeviceNo = SSCommon.ZeroFillFormat(intCount, nDisplayNumberCnt);
                                InitializeCallAriGridTermData(intRow, strDeviceNo, key, datas, cmbCallSound, cmbContactSound);

                                // グリッドの行数を足す
                                intRow++;
                                intCount++;
                            }
                        }
                    }

                    // IP端末データ情報
                    foreach (string ipTermKeyNo in MainDataList.IPTerminalList.Keys)
                    {
                        // IP端末データがあれば
                        if (datas.AddressBook.ContainsKey(ipTermKeyNo))
                        {
                            // IP terminals need only an address-book entry; no device-type filter
                            // applies to them.
                            strDeviceNo = SSCommon.ZeroFillFormat(intCount, nDisplayNumberCnt);
                            InitializeCallAriGridTermData(intRow, strDeviceNo, ipTermKeyNo, datas, cmbCallSound, cmbContactSound);

                            // グリッドの行数を足す
                            intRow++;
                            intCount++;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, ex);
                throw;
            }
            finally
            {
                // EndUpdate runs in finally, so it always pairs with BeginUpdate, even after the
                // early return or an exception.
                m_CallAri.ButtonSoundListGrid.EndUpdate();
                m_CallAri.ContactSoundListGrid.EndUpdate();
            }
        }
        #endregion
        #endregion
    }
}
