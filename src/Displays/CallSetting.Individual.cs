/*
 * Fills and reads back the call-sound settings shown in the two grids of m_CallAri, one for the
 * button sound and one for the contact sound, plus helpers for panels and schedules.
 * InitializeCallAriGridTermData writes one row per terminal with default sounds and stores the
 * terminal number as user data in column 0. DisplayCallToneKindDataIx and
 * DisplayCallToneKindDataNewIx then find rows by that user data and overwrite the defaults with
 * stored sounds, so rows must be initialized first. GetCallToneNameNewIx turns a sound number and
 * custom number into a display name, and GetSoundNoForName does the reverse. m_DeviceTypeName
 * picks which default-sound dictionary every one of these lookups uses.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using SupportTool.Commons;
using SupportTool.ConfigFiles;
using SupportTool.Controls;


namespace SupportTool.Displays
{
    public partial class CallSetting
    {
        #region method

        /// <summary>
        /// 호출음원 데이터(변경부분)를 화면표시
        /// </summary>
        /// <param name="row">行</param>
        /// <param name="strNum">No.</param>
        /// <param name="cmbSoundCallButton">호출음원設定グリッド釦ON側音声</param>
        /// <param name="cmbSoundContactInput">呼出音インターホン玄関呼び出し音入力時</param>
        private void InitializeCallAriGridTermData(int row, string strNum, string strTermNo, TerminalDataList datas, ComboBox cmbSoundCallButton, ComboBox cmbSoundContactInput)
        {
            try
            {
                string strDeviceName = string.Empty;
                string strName = string.Empty;
                string strType = string.Empty;
                bool bHasContact = false;

                TerminalBaseDataList listBase = null;
                // Number of sound columns filled, from column 1 up to this value: 3 by default,
                // and only 1 when m_ReleaseType is "IX", so under "IX" columns 2 and 3 keep
                // whatever they held before.
                int iWeekOfDay = 3;
                if ("IX" == m_ReleaseType)
                {
                    iWeekOfDay = 1;
                }

                // Terminal base data is checked before IP terminals; a number found in neither
                // list returns at once and leaves this row of both grids untouched.
                if (MainDataList.TerminalBaseList.ContainsKey(strTermNo))
                {
                    listBase = MainDataList.TerminalBaseList[strTermNo];
                    strDeviceName = SSCommon.TBDataListRead(listBase, "BI_DEVICE_NAME");
                    strName = SSCommon.TBDataListRead(listBase, "BI_LOCATION");
                    strType = SSCommon.TBDataListRead(listBase, "BI_DEVICE_TYPE");
                    strType = Device.GetCompatibleTypeName(strType);
                    // The contact row is shown only when all three tests pass: the device type
                    // supports contact, the address book entry's second field is not "1", and,
                    // under "IX", a ContactCallSound_Ver2 entry exists. HasContact is given the
                    // raw BI_DEVICE_TYPE value, not the compatible name computed just above.
                    if (!Device.HasContact(MainDataList.DeviceTypes[SSCommon.TBDataListRead(listBase, "BI_DEVICE_TYPE")].KeyName))
                    {
                        bHasContact = false;
                    }
                    else if (datas.AddressBook.ContainsKey(strTermNo) && "1" == datas.AddressBook[strTermNo][1])
                    {
                        bHasContact = false;
                    }
                    else if ("IX" == m_ReleaseType && !datas.ContactCallSound_Ver2.ContainsKey(strTermNo))
                    {
                        bHasContact = false;
                    }
                    else
                    {
                        bHasContact = true;
                    }
                }
                else if (MainDataList.IPTerminalList.ContainsKey(strTermNo))
                {
                    // IP terminals take their name and location from different keys, show a
                    // language string as their type, and never get a visible contact row.
                    listBase = MainDataList.IPTerminalList[strTermNo];
                    strDeviceName = SSCommon.TBDataListRead(listBase, "SI_IP_TERMINAL_NAME");
                    strName = SSCommon.TBDataListRead(listBase, "SI_IP_TERMINAL_LOC");
                    strType = SSConstLanguage.LanguageData.DlgGridIpTermType;
                    bHasContact = false;
                }
                else
                {
                    return;
                }

                // Three defaults taken from the dictionary chosen by device type: key "1" for the
                // button sound, key "2" for a terminal with contact and key "0" for a terminal
                // without one.
                string strSoundCallButtonNoTarget = string.Empty;
                string strSoundContactInputNoTarget = string.Empty;
                string strSoundContactInputNoClear = string.Empty;

                if ("IX-EA" == m_DeviceTypeName ||
                    "IX-EAT" == m_DeviceTypeName ||
                    "IX-DVM" == m_DeviceTypeName ||
                    "IX-FA" == m_DeviceTypeName)
                {
                    strSoundCallButtonNoTarget = SSCommon.GetDicsValue(ComboBoxItems.DefaultSoundVer3EA_FA, "1");
                    strSoundContactInputNoTarget = SSCommon.GetDicsValue(ComboBoxItems.DefaultSoundVer3EA_FA, "2");
                    strSoundContactInputNoClear = SSCommon.GetDicsValue(ComboBoxItems.DefaultSoundVer3EA_FA, "0");
                }
                else if ("IX-SPMIC" == m_DeviceTypeName)
                {
                    strSoundCallButtonNoTarget = SSCommon.GetDicsValue(ComboBoxItems.DefaultSoundVer3SPMIC, "1");
                    strSoundContactInputNoTarget = SSCommon.GetDicsValue(ComboBoxItems.DefaultSoundVer3SPMIC, "2");
                    strSoundContactInputNoClear = SSCommon.GetDicsValue(ComboBoxItems.DefaultSoundVer3SPMIC, "0");
                }
                else if ("IX-SOFT" == m_DeviceTypeName)
                {
                    // IX-SOFT fills only the button default, so both contact strings stay empty
                    // and its contact cells are written blank.
                    strSoundCallButtonNoTarget = SSCommon.GetDicsValue(ComboBoxItems.DefaultSoundVer3SOFT, "1");
                }
                else
                {
                    strSoundCallButtonNoTarget = SSCommon.GetDicsValue(ComboBoxItems.DefaultSoundVer3, "1");
                    strSoundContactInputNoTarget = SSCommon.GetDicsValue(ComboBoxItems.DefaultSoundVer3, "2");
                    strSoundContactInputNoClear = SSCommon.GetDicsValue(ComboBoxItems.DefaultSoundVer3, "0");
                }

                // Column 0 text joins five parts with " / ", so strNum "3" and strTermNo "101"
                // give "3 / 101 / " followed by device name, location and type.
                StringBuilder info = new StringBuilder(strNum);
                info.Append(" / ");
                info.Append(strTermNo);
                info.Append(" / ");
                info.Append(strDeviceName);
                info.Append(" / ");
                info.Append(strName);
                info.Append(" / ");
                info.Append(strType);

                m_CallAri.ButtonSoundListGrid.SetData(row, 0, info.ToString());
                // The terminal number kept as user data in column 0 is the key the display methods
                // match on to find this row again.
                m_CallAri.ButtonSoundListGrid.SetUserData(row, 0, strTermNo);
                m_CallAri.ContactSoundListGrid.SetData(row, 0, info.ToString());
                m_CallAri.ContactSoundListGrid.SetUserData(row, 0, strTermNo);

                // Editor belongs to the whole column, so every row in a column shares the combo
                // box passed in the latest call; data and user data get the same default value.
                for (int i = 1; i <= iWeekOfDay; i++)
                {
                    m_CallAri.ButtonSoundListGrid.Cols[i].Editor = cmbSoundCallButton;
                    m_CallAri.ButtonSoundListGrid.SetData(row, i, strSoundCallButtonNoTarget);
                    m_CallAri.ButtonSoundListGrid.SetUserData(row, i, strSoundCallButtonNoTarget);
                }

                // A terminal without contact gets the key "0" default instead of the key "2"
                // default.
                string strSoundContactInput = strSoundContactInputNoTarget;
                if (!bHasContact)
                {
                    strSoundContactInput = strSoundContactInputNoClear;
                }

                for (int i = 1; i <= iWeekOfDay; i++)
                {
                    m_CallAri.ContactSoundListGrid.Cols[i].Editor = cmbSoundContactInput;
                    m_CallAri.ContactSoundListGrid.SetData(row, i, strSoundContactInput);
                    m_CallAri.ContactSoundListGrid.SetUserData(row, i, strSoundContactInput);
                    // A hidden row still receives the cleared value in its cells; only its
                    // visibility reflects bHasContact.
                    m_CallAri.ContactSoundListGrid.Rows[row].Visible = bHasContact;
                }

            }
            catch (Exception ex)
            {
                // The error is reported and then rethrown, so the caller still sees the failure.
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
                throw;
            }
        }

        /// <summary>
        /// 表示呼音种類IX
        /// </summary>
        private void DisplayCallToneKindDataIx(TerminalDataList datas)
        {
            // Both grids are held in BeginUpdate while being filled, and EndUpdate runs in finally
            // so they are released even after an exception.
            BaseGrid grdButton = m_CallAri.ButtonSoundListGrid;
            BaseGrid grdContact = m_CallAri.ContactSoundListGrid;

            try
            {
                grdButton.BeginUpdate();
                grdContact.BeginUpdate();

                string strTermNo = string.Empty;
                string strSoundName = string.Empty;
                string strSoundNo = string.Empty;

                // For each terminal in CallTone_Ver2 the first row whose column-0 user data equals
                // the key is updated and the search stops there; a terminal with no matching row
                // is skipped.
                foreach (string key in datas.CallTone_Ver2.Keys)
                {
                    strTermNo = key;

                    for (int row = 0; row < grdButton.Rows.Count; row++)
                    {
                        if (SSCommon.TryParseString(grdButton.GetUserData(row, 0)) == strTermNo)
                        {
                            strSoundNo = datas.CallTone_Ver2[strTermNo];
                            strSoundName = string.Empty;

                            // Sound number "12" takes the name from CallTone for the same
                            // terminal; any other number is looked up in DefaultSound, and a
                            // number not found leaves the name empty, which still overwrites
                            // column 1.
                            if ("12" == strSoundNo)
                            {
                                strSoundName = datas.CallTone[strTermNo];
                            }
                            else if (ComboBoxItems.DefaultSound.ContainsKey(strSoundNo))
                            {
                                strSoundName = ComboBoxItems.DefaultSound[strSoundNo];
                            }

                            grdButton.SetData(row, 1, strSoundName);
                            grdButton.SetUserData(row, 1, strSoundName);
                            break;
                        }
                    }
                }

                // Same matching for the contact grid, driven by ContactCallSound_Ver2 and naming
                // "12" entries from ContactCallSound.
                foreach (string key in datas.ContactCallSound_Ver2.Keys)
                {
                    strTermNo = key;

                    for (int row = 0; row < grdButton.Rows.Count; row++)
                    {
                        if (SSCommon.TryParseString(grdContact.GetUserData(row, 0)) == strTermNo)
                        {
                            strSoundNo = datas.ContactCallSound_Ver2[strTermNo];
                            strSoundName = string.Empty;

                            if ("12" == strSoundNo)
                            {
                                strSoundName = datas.ContactCallSound[strTermNo];
                            }
                            else if (ComboBoxItems.DefaultSound.ContainsKey(strSoundNo))
                            {
                                strSoundName = ComboBoxItems.DefaultSound[strSoundNo];
                            }

                            grdContact.SetData(row, 1, strSoundName);
                            grdContact.SetUserData(row, 1, strSoundName);
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
                throw;
            }
            finally
            {
                grdButton.EndUpdate();
                grdContact.EndUpdate();
            }
        }

        /// <summary>
        /// 呼音種類ver3（ｖｅｒｓｉｏｎ　３＿０）用にした時
        /// </summary>
        private void DisplayCallToneKindDataNewIx(TerminalDataList datas)
        {
            // Both grids are suspended for the whole update and resumed in finally.
            BaseGrid grdButton = m_CallAri.ButtonSoundListGrid;
            BaseGrid grdContact = m_CallAri.ContactSoundListGrid;

            try
            {
                grdButton.BeginUpdate();
                grdContact.BeginUpdate();

                //呼音種類 ver３（ｖｅｒｓｉｏｎ　３＿０）用にした時用規定値を取得
                string strSoundValue1001 = string.Empty;

                if ("IX-EA" == m_DeviceTypeName ||
                    "IX-EAT" == m_DeviceTypeName ||
                    "IX-DVM" == m_DeviceTypeName ||
                    "IX-FA" == m_DeviceTypeName)
                {
                    strSoundValue1001 = SSCommon.GetDicsValue(ComboBoxItems.DefaultSoundVer3EA_FA, "0");
                }
                else if ("IX-SPMIC" == m_DeviceTypeName)
                {
                    strSoundValue1001 = SSCommon.GetDicsValue(ComboBoxItems.DefaultSoundVer3SPMIC, "0");
                }
                else
                {
                    strSoundValue1001 = SSCommon.GetDicsValue(ComboBoxItems.DefaultSoundVer3, "0");
                }

                foreach (string key in datas.RingToneKind.Keys)
                {
                    // Each RingToneKind value is split into a list of pairs of sound number and
                    // custom number: items 0–5 are three pairs for button columns 1–3, items 6–11
                    // three pairs for contact columns 1–3. Pair k (0-based) fills column (k mod 3)
                    // + 1 from items 2k and 2k+1, e.g. items 8 and 9 go to contact column 2.
                    List<string> listRingToneKind = SSCommon.SubStringData(datas.RingToneKind[key]);
                    string strNo = key;

                    // The search starts at row 1, so row 0 is never matched.
                    for (int row = 1; row < grdButton.Rows.Count; row++)
                    {
                        string strData = SSCommon.TryParseString(grdButton.GetUserData(row, 0));
                        string strVal = string.Empty;
                        string strSoundNo = string.Empty;
                        string strSoundCustom = string.Empty;

                        bool isIPTerm = false;

                        if (strData == strNo)
                        {
                            // An IP terminal does not use items 6–11; its contact columns get the
                            // key "0" default instead.
                            isIPTerm = MainDataList.IPTerminalList.ContainsKey(strNo);

                            //月曜日カスタム音No
                            //月曜日呼出音No
                            strSoundNo = SSCommon.GetArrayItem(listRingToneKind, 0);
                            strSoundCustom = SSCommon.GetArrayItem(listRingToneKind, 1);
                            strVal = GetCallToneNameNewIx(datas, strSoundNo, strSoundCustom);
                            // An empty name leaves the cell as it was, keeping the default written
                            // during initialization.
                            if (!string.IsNullOrEmpty(strVal))
                            {
                                grdButton.SetData(row, 1, strVal);
                                grdButton.SetUserData(row, 1, strVal);
                            }

                            //火曜日カスタム音No
                            //火曜日呼出音No
                            strSoundNo = SSCommon.GetArrayItem(listRingToneKind, 2);
                            strSoundCustom = SSCommon.GetArrayItem(listRingToneKind, 3);
                            strVal = GetCallToneNameNewIx(datas, strSoundNo, strSoundCustom);
                            if (!string.IsNullOrEmpty(strVal))
                            {
                                grdButton.SetData(row, 2, strVal);
                                grdButton.SetUserData(row, 2, strVal);
                            }

                            //水曜日カスタム音No
                            //水曜日呼出音No
                            strSoundNo = SSCommon.GetArrayItem(listRingToneKind, 4);
                            strSoundCustom = SSCommon.GetArrayItem(listRingToneKind, 5);
                            strVal = GetCallToneNameNewIx(datas, strSoundNo, strSoundCustom);
                            if (!string.IsNullOrEmpty(strVal))
                            {
                                grdButton.SetData(row, 3, strVal);
                                grdButton.SetUserData(row, 3, strVal);
                            }

                            //月曜日カスタム音No
                            //月曜日カスタム音シーケンスNo(来訪者)
                            strVal = strSoundValue1001;
                            // For a non-IP terminal strVal is replaced by the looked-up name,
                            // which may be empty and then leaves the cell unchanged.
                            if (!isIPTerm)
                            {
                                strSoundNo = SSCommon.GetArrayItem(listRingToneKind, 6);
                                strSoundCustom = SSCommon.GetArrayItem(listRingToneKind, 7);
                                strVal = GetCallToneNameNewIx(datas, strSoundNo, strSoundCustom);
                            }
                            if (!string.IsNullOrEmpty(strVal))
                            {
                                grdContact.SetData(row, 1, strVal);
                                grdContact.SetUserData(row, 1, strVal);
                            }

                            //火曜日カスタム音No
                            //火曜日カスタム音シーケンスNo(来訪者)
                            strVal = strSoundValue1001;
                            if (!isIPTerm)
                            {
                                strSoundNo = SSCommon.GetArrayItem(listRingToneKind, 8);
                                strSoundCustom = SSCommon.GetArrayItem(listRingToneKind, 9);
                                strVal = GetCallToneNameNewIx(datas, strSoundNo, strSoundCustom);
                            }
                            if (!string.IsNullOrEmpty(strVal))
                            {
                                grdContact.SetData(row, 2, strVal);
                                grdContact.SetUserData(row, 2, strVal);
                            }

                            //水曜日カスタム音No
                            //水曜日カスタム音シーケンスNo(来訪者)
                            strVal = strSoundValue1001;
                            if (!isIPTerm)
                            {
                                strSoundNo = SSCommon.GetArrayItem(listRingToneKind, 10);
                                strSoundCustom = SSCommon.GetArrayItem(listRingToneKind, 11);
                                strVal = GetCallToneNameNewIx(datas, strSoundNo, strSoundCustom);
                            }
                            if (!string.IsNullOrEmpty(strVal))
                            {
                                grdContact.SetData(row, 3, strVal);
                                grdContact.SetUserData(row, 3, strVal);
                            }

                            // Only the first row holding this terminal number is updated.
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
                throw;
            }
            finally
            {
                grdButton.EndUpdate();
                grdContact.EndUpdate();
            }
        }

        /// <summary>
        /// 呼出音の音色取得処理
        /// </summary>
        /// <param name="strSoundNo">音色No</param>
        /// <param name="strSoundCustom">ユーザー音色No</param>
        private string GetCallToneNameNewIx(TerminalDataList datas, string strSoundNo, string strSoundCustom)
        {
            // Returns an empty string whenever no name is found, which callers treat as "leave the
            // cell unchanged".
            string strValue = string.Empty;

            try
            {
                //ユーザー音色No=12
                if ("12" == strSoundNo)
                {
                    // Sound number "12" selects a user sound: the custom number is parsed with
                    // TryParseInt32, and the name is item 1 of that UserSounds entry; a missing
                    // key leaves the result empty.
                    int iUserSoundNo = SSCommon.TryParseInt32(strSoundCustom);
                    if (datas.UserSounds.ContainsKey(iUserSoundNo))
                    {
                        strValue = SSCommon.GetArrayItem(datas.UserSounds[iUserSoundNo], 1);
                    }
                }
                else if ("IX-EA" == m_DeviceTypeName ||
                    "IX-EAT" == m_DeviceTypeName ||
                    "IX-DVM" == m_DeviceTypeName ||
                    "IX-FA" == m_DeviceTypeName)
                {
                    // Otherwise the number is looked up in the dictionary for the current device
                    // family, the same choice InitializeCallAriGridTermData uses for its defaults.
                    if (ComboBoxItems.DefaultSoundVer3EA_FA.ContainsKey(strSoundNo))
                    {
                        strValue = ComboBoxItems.DefaultSoundVer3EA_FA[strSoundNo];
                    }
                }
                else if ("IX-SPMIC" == m_DeviceTypeName)
                {
                    if (ComboBoxItems.DefaultSoundVer3SPMIC.ContainsKey(strSoundNo))
                    {
                        strValue = ComboBoxItems.DefaultSoundVer3SPMIC[strSoundNo];
                    }
                }
                else if ("IX-SOFT" == m_DeviceTypeName)
                {
                    if (ComboBoxItems.DefaultSoundVer3SOFT.ContainsKey(strSoundNo))
                    {
                        strValue = ComboBoxItems.DefaultSoundVer3SOFT[strSoundNo];
                    }
                }
                else if (ComboBoxItems.DefaultSoundVer3.ContainsKey(strSoundNo))
                {
                    strValue = ComboBoxItems.DefaultSoundVer3[strSoundNo];
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
                throw;
            }

            return strValue;
        }

        /// <summary>
        /// 音色Noの空値チェック
        /// </summary>
        /// <param name="strSoundNo">音色No</param>
        /// <param name="strCustomNo">ユーザー音色No</param>
        /// <returns>true：OK　false：NG（有効な値が空）</returns>
        private bool CheckSoundNo(string strSoundNo, string strCustomNo)
        {
            // Returns false when the sound number is empty, or when it is "12" and the custom
            // number is empty; any other case is true. So ("12", "") fails while ("3", "") passes,
            // since the custom number matters only for "12".
            bool ret = false;
            try
            {
                //音色No ＝ 未取得
                if (string.IsNullOrEmpty(strSoundNo))
                {
                    return ret;
                }
                //音色No ＝ ユーザー音色指定 && ユーザー音色No ＝ 未取得
                else if ("12" == strSoundNo)
                {
                    if (string.IsNullOrEmpty(strCustomNo))
                    {
                        return ret;
                    }
                }
                ret = true;
            }
            catch (Exception)
            {
                // The catch only rethrows and adds no handling.
                throw;
            }
            return ret;
        }

        /// <summary>
        /// 音色Noの取得
        /// </summary>
        /// <param name="strSoundName">音色名</param>
        /// <param name="strSoundNo">音色No ref</param>
        /// <param name="strCustomNo">ユーザー音色No ref</param>
        private void GetSoundNoForName(TerminalDataList datas, string strSoundName, ref string strSoundNo, ref string strCustomNo)
        {
            // Reverse of GetCallToneNameNewIx: GetSoundIndexFromValue gets the display name, the
            // user sounds and the dictionary for the current device family.
            try
            {
                string strNo = string.Empty;
                string strCusotomNo = string.Empty;

                if ("IX-EA" == m_DeviceTypeName ||
                    "IX-EAT" == m_DeviceTypeName ||
                    "IX-DVM" == m_DeviceTypeName ||
                    "IX-FA" == m_DeviceTypeName)
                {
                    strNo = SSCommon.GetSoundIndexFromValue(strSoundName, datas.UserSounds,
                        ComboBoxItems.DefaultSoundVer3EA_FA);
                }
                else if ("IX-SPMIC" == m_DeviceTypeName)
                {
                    strNo = SSCommon.GetSoundIndexFromValue(strSoundName, datas.UserSounds,
                        ComboBoxItems.DefaultSoundVer3SPMIC);
                }
                else if ("IX-SOFT" == m_DeviceTypeName)
                {
                    strNo = SSCommon.GetSoundIndexFromValue(strSoundName, datas.UserSounds,
                        ComboBoxItems.DefaultSoundVer3SOFT);
                }
                else
                {
                    strNo = SSCommon.GetSoundIndexFromValue(strSoundName, datas.UserSounds,
                        ComboBoxItems.DefaultSoundVer3);
                }


                // For a user sound the custom number is the first UserSounds key whose item 1
                // equals the name, zero-filled by ZeroFillFormat to the digit count derived from
                // the SI_USR_SOUND_SET_NO MaxInput. If no entry matches, the custom number stays
                // empty, which CheckSoundNo then rejects.
                if ("12" == strNo)
                {
                    int iMaxDigit = SSCommon.GetMaximumNumberOfDisplayDigits(
                        MainDataList.InputStyle["SI_USR_SOUND_SET_NO"].MaxInput);

                    foreach (int iKey in datas.UserSounds.Keys)
                    {
                        if (SSCommon.GetArrayItem(datas.UserSounds[iKey], 1) == strSoundName)
                        {
                            strCusotomNo = SSCommon.ZeroFillFormat(iKey, iMaxDigit);
                            break;
                        }
                    }
                }

                //戻り値
                strSoundNo = strNo;
                strCustomNo = strCusotomNo;
            }
            catch (Exception ex)
            {
                // The error is reported but not rethrown, so the caller keeps going with its own
                // unchanged values.
                SSCommon.MessageError(this.GetType().Name,
                    System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// パネルの子コントロール編集可否設定
        /// </summary>
        /// <param name="panel">対象のパネル</param>
        /// <param name="bEnabled">Enabled値</param>
        /// <param name="bClearData">表示の値クリアフラグ</param>
        private void EnableControlInPanel(Panel panel, bool bEnabled, bool bClearData)
        {
            try
            {
                // Only direct children are visited, and the type test is exact equality, so a
                // control whose runtime type is a subclass of a listed type, or any other type, is
                // left alone.
                for (int i = 0; i < panel.Controls.Count; i++)
                {
                    Type type = panel.Controls[i].GetType();

                    if (type == typeof(BaseTextBox))
                    {
                        BaseTextBox ctrl = (BaseTextBox)panel.Controls[i];
                        ctrl.Enabled = bEnabled;
                        // Clearing happens only when disabling and bClearData is true; enabling
                        // never changes a value.
                        if (!bEnabled)
                        {
                            if (bClearData)
                            {
                                ctrl.Text = string.Empty;
                            }
                        }
                    }
                    else if (type == typeof(BaseComboBox))
                    {
                        BaseComboBox ctrl = (BaseComboBox)panel.Controls[i];
                        ctrl.Enabled = bEnabled;
                        if (!bEnabled)
                        {
                            if (bClearData)
                            {
                                ctrl.SelectedIndex = -1;
                            }
                        }
                    }
                    else if (type == typeof(BaseComboBoxNoEdit))
                    {
                        BaseComboBoxNoEdit ctrl = (BaseComboBoxNoEdit)panel.Controls[i];
                        ctrl.Enabled = bEnabled;
                        if (!bEnabled)
                        {
                            if (bClearData)
                            {
                                ctrl.SelectedIndex = -1;
                            }
                        }
                    }
                    else if (type == typeof(ComboBox))
                    {
                        ComboBox ctrl = (ComboBox)panel.Controls[i];
                        ctrl.Enabled = bEnabled;
                        if (!bEnabled)
                        {
                            if (bClearData)
                            {
                                ctrl.SelectedIndex = -1;
                            }
                        }
                    }
                    else if (type == typeof(BaseRadioButton))
                    {
                        BaseRadioButton ctrl = (BaseRadioButton)panel.Controls[i];
                        ctrl.Enabled = bEnabled;
                        if (!bEnabled)
                        {
                            if (bClearData)
                            {
                                ctrl.Checked = false;
                            }
                        }
                    }
                    else if (type == typeof(CheckBox))
                    {
                        CheckBox ctrl = (CheckBox)panel.Controls[i];
                        ctrl.Enabled = bEnabled;
                        if (!bEnabled)
                        {
                            if (bClearData)
                            {
                                ctrl.Checked = false;
                            }
                        }
                    }
                    else if (type == typeof(Button))
                    {
                        // Buttons are enabled or disabled but have no value to clear.
                        Button ctrl = (Button)panel.Controls[i];
                        ctrl.Enabled = bEnabled;
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// パネルの子コントロールラジオボタン編集可否設定　
        /// １ボタン目だけチェック
        /// </summary>
        /// <param name="panel">対象のパネル</param>
        private void EnableControlInPanelRadioButton(Panel panel)
        {
            try
            {
                // Every BaseRadioButton child with TabIndex 0 becomes enabled and checked; all
                // others are disabled and unchecked, so if none has TabIndex 0 the panel ends with
                // no radio button checked.
                for (int i = 0; i < panel.Controls.Count; i++)
                {
                    if (panel.Controls[i].GetType() == typeof(BaseRadioButton))
                    {
                        BaseRadioButton ctrl = (BaseRadioButton)panel.Controls[i];
                        if (ctrl.TabIndex == 0)
                        {
                            ctrl.Enabled = true;
                            ctrl.Checked = true;
                        }
                        else
                        {
                            ctrl.Enabled = false;
                            ctrl.Checked = false;
                        }
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 呼出音（週間スケジュール）を１件表示
        /// </summary>
        /// <param name="row">行</param>
        /// <param name="firstCellCol">開始の列</param>
        /// <param name="strData">data.WeeklySchedule</param>
        private void DisplayCallConfWeeklyScheduleOneData(int row, int firstCellCol, string strData)
        {
            // Writes six cells starting at firstCellCol: start hour, start minute, end hour, end
            // minute, group and priority. With firstCellCol 1, a start item "08:30" puts "08" in
            // column 1 and "30" in column 2.
            BaseGrid grid = m_CallConf.gdWeeklySchedule;
            string strCtrlVal = string.Empty;
            List<string> listTimeData = null;

            try
            {
                // Items 0 and 1 are time strings split on ":", item 2 is the group and item 3 is a
                // priority key.
                List<string> listWeeklyScheduleData = SSCommon.SubStringData(strData);

                //開始時刻
                listTimeData = SSCommon.SubStringData(SSCommon.GetArrayItem(listWeeklyScheduleData, 0), ":");
                grid.SetData(row, firstCellCol, SSCommon.GetArrayItem(listTimeData, 0));
                grid.SetData(row, firstCellCol + 1, SSCommon.GetArrayItem(listTimeData, 1));

                //終了時刻
                listTimeData = SSCommon.SubStringData(SSCommon.GetArrayItem(listWeeklyScheduleData, 1), ":");
                grid.SetData(row, firstCellCol + 2, SSCommon.GetArrayItem(listTimeData, 0));
                grid.SetData(row, firstCellCol + 3, SSCommon.GetArrayItem(listTimeData, 1));

                //グループ番号
                grid.SetData(row, firstCellCol + 4, SSCommon.GetArrayItem(listWeeklyScheduleData, 2));
                //優先順位数字
                strCtrlVal = SSCommon.GetArrayItem(listWeeklyScheduleData, 3);
                // Priority shown is the Priority4 value for the stored key, not the key itself.
                grid.SetData(row, firstCellCol + 5, SSCommon.GetDicsValue(ComboBoxItems.Priority4, strCtrlVal));
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 子機による呼出音設定集合インターホン時に、指定した日付の個別スケジュールのデータを取得する
        /// </summary>
        /// <param name="datas">子機データ</param>
        /// <param name="strInputNo">インターホン子機番号</param>
        /// <param name="scheduleDate">指定日</param>
        /// <param name="listIndivScheduleData">個別呼出音データ[out]</param>
        private void GetIndividualScheduleData(TerminalDataList datas,
            string strInputNo, DateTime scheduleDate, ref List<ScheduleData> listIndivScheduleData)
        {
            string strDate = string.Empty;
            ScheduleData dataSchedule = null;

            Dictionary<string, Dictionary<int, string>> dictIndividualSched = null;

            try
            {
                // The list is cleared first, so each early return below leaves it empty, not
                // holding the caller's old entries.
                listIndivScheduleData.Clear();

                //子機による呼出音設定集合インターホン
                if ("0" == strInputNo)
                {
                    dictIndividualSched = datas.CallIndividualSched;
                }
                //来訪者による呼出音設定集合インターホン
                else
                {
                    int iInputNo = SSCommon.TryParseInt32(strInputNo);
                    if (!datas.ContactInputIndividualSched.ContainsKey(iInputNo)) return;
                    dictIndividualSched = datas.ContactInputIndividualSched[iInputNo];
                }

                //スケジュールの取得
                strDate = SSCommon.GetDateString(scheduleDate);
                if (!dictIndividualSched.ContainsKey(strDate)) return;

                // Each entry for the date becomes one ScheduleData in the dictionary's enumeration
                // order, its fields parsed the same way DisplayCallConfWeeklyScheduleOneData
                // parses a weekly row.
                foreach (int iNum in dictIndividualSched[strDate].Keys)
                {
                    List<string> listIndividualSchedData = SSCommon.SubStringData(dictIndividualSched[strDate][iNum]);
                    List<string> listStartTimeData = SSCommon.SubStringData(SSCommon.GetArrayItem(listIndividualSchedData, 0), ":");
                    List<string> listEndTimeData = SSCommon.SubStringData(SSCommon.GetArrayItem(listIndividualSchedData, 1), ":");

                    dataSchedule = new ScheduleData();

                    dataSchedule.StartTimeH = SSCommon.GetArrayItem(listStartTimeData, 0);
                    dataSchedule.StartTimeM = SSCommon.GetArrayItem(listStartTimeData, 1);
                    dataSchedule.EndTimeH = SSCommon.GetArrayItem(listEndTimeData, 0);
                    dataSchedule.EndTimeM = SSCommon.GetArrayItem(listEndTimeData, 1);
                    dataSchedule.Group = SSCommon.GetArrayItem(listIndividualSchedData, 2);
                    // Priority is stored as the Priority4 display value, not the raw key.
                    dataSchedule.Priority = SSCommon.GetDicsValue(ComboBoxItems.Priority4, SSCommon.GetArrayItem(listIndividualSchedData, 3));

                    listIndivScheduleData.Add(dataSchedule);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion
    }
}
