/*
 * Resets the panels of the body equipment setting screen from terminal data that is read again
 * from the terminal's SQLite database. UpdateBodyEquipmentSetting initializes a TerminalDataList,
 * fills it from the DB for SSCommon.g_TerminalNumber and stores it in MainDataList.TerminalList.
 * It then picks Clear* helpers by device type. Each helper fills a panel's combo box lists and
 * sets its radio buttons, labels and text boxes from values looked up by key with
 * SSCommon.TDataListRead. The helpers share instance state: m_DeviceTypeName, m_ReleaseType ("IX",
 * "NewIX" or other), m_ShortButtonNo, m_UnlockGroupNo and the panel controls m_Button, m_Sound,
 * m_Phone, m_Monitor, m_Interphone, m_Camera and m_Unlock. Most on/off settings follow one rule:
 * "1" checks the first radio, "2" checks the second, and any other value, empty included, unchecks
 * both.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SupportTool.Commons;
using SupportTool.ConfigFiles;
using SupportTool.Controls;
using SupportTool.Forms;


namespace SupportTool.Displays
{
/// <summary>
    /// 本体機器設定画面クラス
    /// </summary>
    /// <remarks>
    /// 本体機器設定画面を管理するクラスです。
    /// </remarks>
    public partial class BodyEquipmentSetting : ChildDisplay
    {
        #region 公開メソッド

        /// <summary>
        /// 本体機器設定更新
        /// </summary>
        /// <param name="SqlConn">端末固有記録DB SQLConnection</param>
        public void UpdateBodyEquipmentSetting(SQLiteConnection SqlConn)
        {
            // 更新
            try
            {
                // マスター情報を宅内機器情報に
                ConfigFiles.TerminalDataList tDataList = new ConfigFiles.TerminalDataList();

                // 宅内機器情報を再設定し、DBから再取得する。

                SSCommon.SettingDataInit(ref tDataList);
                // Fills the list just prepared by SettingDataInit with the stored settings of the
                // current terminal number, so the panels below show what the database holds and
                // not what was last edited on screen.
                SSCommon.IsDBDataAllRead(SqlConn, SSCommon.g_TerminalNumber, ref tDataList, false);
                // 宅内機器情報への反映
                MainDataList.TerminalList = tDataList;
                // From here on the helpers read the list as it is held by MainDataList, so the
                // panels are restored from the same data the rest of the screen sees.
                tDataList = MainDataList.TerminalList;

                // 各ユーザーコントロールでIsValidDataAllを行ったら宅内機器情報tDataListからそのユーザーコントロールの項目をリセットする

                if (Device.IsInterphone(m_DeviceTypeName))
                {
                    // IX terminals among interphones get only the short button panel reset; other
                    // interphones also get the monitor panel reset.
                    if (Device.IsIxTerminal(m_DeviceTypeName))
                    {
                        // 短縮ボタン
                        ClearShortButtonData(tDataList);
                    }
                    else
                    {
                        // 短縮ボタン
                        ClearShortButtonData(tDataList);
                        // モニター
                        ClearMonitorControlData(tDataList);
                    }
                }
                // IX-RS/IX-RST
                else if ("IX-RS" == m_DeviceTypeName || "IX-RST" == m_DeviceTypeName)
                {
                    // 解錠
                    ClearUnlockGroupNoData(tDataList, m_UnlockGroupNo);
                }
            }
            catch (Exception e)
            {
                // Logs the failure with the class and method name, then rethrows so the caller
                // still sees the exception with its original stack.
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, e);
                throw;
            }
        }

        #endregion


        #region 非公開メソッド

        #region 表示制御

        #region 画面復元用メソッド

        /// <summary>
        /// 短縮ボタン番号・短縮ボタン情報をクリアする
        /// </summary>
        /// <param name="datas">stream及びDBの読み込みデータ</param>
        /// <remarks>
        /// 本クラスが保持するdatasには「短縮ボタン番号情報」が含まれておりません。
        /// そのため短縮ボタン番号の情報を復元するには別途取り出す必要があります。
        /// </remarks>
        private void ClearShortButtonData(TerminalDataList datas)
        {
            // Empties the cached short button entries, sets the range labels and the "none" value
            // for the release type, and rebuilds the button number and message file lists for the
            // device. It then selects button "1" and loads that button's data through
            // ClearShortButtonNoData. If the device offers no buttons, the combo is left empty and
            // disabled.
            try
            {
                // 短縮ボタン情報を一度クリアしてから復元を行う
                for (int i = 0; i < 6; i++)
                {
                    // 短縮ボタン情報を保持するクラスを初期化
                    m_ShortButtonDataIx[i].m_Indiv.m_TermNo = string.Empty;
                    // The loop blanks the individual call, group call, group paging and all-page
                    // fields of entries 0 to 5, so data restored afterwards does not mix with
                    // values from an earlier terminal.
                    m_ShortButtonDataIx[i].m_Indiv.m_Priority = string.Empty;
                    m_ShortButtonDataIx[i].m_GroupCall.m_GroupNo = string.Empty;
                    m_ShortButtonDataIx[i].m_GroupCall.m_Priority = string.Empty;
                    m_ShortButtonDataIx[i].m_GroupPage.m_GroupNo = string.Empty;
                    m_ShortButtonDataIx[i].m_GroupPage.m_Priority = string.Empty;
                    m_ShortButtonDataIx[i].m_AllPage.m_Priority = string.Empty;
                }

                // 機種依存で変更する箇所を変更する
                // リリース区分判定
                if (m_ReleaseType == "NewIX") // New-IXの場合のみ下記の項目を桁数の変更を行う
                {
                    // For NewIX the individual-call label takes the wider range text in every
                    // case, while the monitoring label widens only when
                    // SSCommon.IsExistExtendMode() returns true; every other release type gets the
                    // narrower text on both labels.
                    m_Button.lblIndCallTermNumberRange.Text    = SSConstLanguage.LanguageData.DtlValidation_23; // 1～30000
                    if (SSCommon.IsExistExtendMode() == false)
                    {
                        m_Button.lblMonitoringTermNumberRange.Text = SSConstLanguage.LanguageData.DtlValidation_02; // 1～9999
                    }
                    else
                    {
                        m_Button.lblMonitoringTermNumberRange.Text = SSConstLanguage.LanguageData.DtlValidation_23; // 1～30000
                    }
                }
                else // その他
                {
                    m_Button.lblIndCallTermNumberRange.Text    = SSConstLanguage.LanguageData.DtlValidation_02; // 1～9999
                    m_Button.lblMonitoringTermNumberRange.Text = SSConstLanguage.LanguageData.DtlValidation_02; // 1～9999
                }

                // The value carried by the "none" radio must match how the release type stores "no
                // function": "0" for NewIX and an empty string for the rest. It is set before any
                // data is restored, so comparisons against stored values line up.
                if ("NewIX" == m_ReleaseType)
                {
                    // この項目はNon設定が "0" になっておる
                    m_Button.rbFunctionNone.Value = "0";
                }
                else
                {
                    // この項目はNon設定が "" になっておる
                    m_Button.rbFunctionNone.Value = "";
                }

                // 短縮ボタン番号の初期化
                m_Button.cmbShortButtonNumber.Items.Clear();
                // メッセージ送信ファイル名の初期化
                m_Button.cmbMesPagingFileName.Items.Clear();
                // All three lists are emptied before the device switch, so a device that adds
                // nothing, such as IX-MV for the message lists, ends up with empty combos and not
                // with leftovers from the previous terminal.
                m_Button.cmbAllMesPagingFileName.Items.Clear();

                // IX-MV7 and IX-MV7T get buttons 1 to 8 plus message file names, IX-SOFT gets
                // every ShortButtonNo entry plus message file names, and IX-MV gets buttons 1 to 6
                // only. Any other device name adds no buttons, which leads to the disabled branch
                // below.
                switch (m_DeviceTypeName)
                {
                    case "IX-MV7":
                    case "IX-MV7T":
                        // 短縮ボタン1～8を登録
                        m_Button.cmbShortButtonNumber.Items.Add(ComboBoxItems.ShortButtonNo["1"]);
                        m_Button.cmbShortButtonNumber.Items.Add(ComboBoxItems.ShortButtonNo["2"]);
                        m_Button.cmbShortButtonNumber.Items.Add(ComboBoxItems.ShortButtonNo["3"]);
                        m_Button.cmbShortButtonNumber.Items.Add(ComboBoxItems.ShortButtonNo["4"]);
                        m_Button.cmbShortButtonNumber.Items.Add(ComboBoxItems.ShortButtonNo["5"]);
                        m_Button.cmbShortButtonNumber.Items.Add(ComboBoxItems.ShortButtonNo["6"]);
                        m_Button.cmbShortButtonNumber.Items.Add(ComboBoxItems.ShortButtonNo["7"]);
                        m_Button.cmbShortButtonNumber.Items.Add(ComboBoxItems.ShortButtonNo["8"]);

                        // メッセージ送信ファイル名初期表示
                        {
                            // The default sound names for the device are merged with the user
                            // sounds held in datas.UserSounds. The same resulting names are
                            // offered in both the message paging and the all-message paging
                            // combos.
                            List<string> defaultList = new List<string>();
                            defaultList = SSCommon.CreateDefaultSoundsListVer3(m_DeviceTypeName);

                            defaultList = SSCommon.CreateSoundsList(datas.UserSounds, defaultList);

                            m_Button.cmbMesPagingFileName.Items.AddRange(defaultList.ToArray());
                            m_Button.cmbAllMesPagingFileName.Items.AddRange(defaultList.ToArray());
                        }
                        break;
                    case "IX-SOFT":
                        // Takes every value of the ShortButtonNo dictionary in its enumeration
                        // order, not a fixed range like the other device cases.
                        m_Button.cmbShortButtonNumber.Items.AddRange(ComboBoxItems.ShortButtonNo.Values.ToArray());

                        // メッセージ送信ファイル名初期表示
                        {
                            List<string> defaultList = new List<string>();
                            defaultList = SSCommon.CreateDefaultSoundsListVer3(m_DeviceTypeName);

                            defaultList = SSCommon.CreateSoundsList(datas.UserSounds, defaultList);

                            m_Button.cmbMesPagingFileName.Items.AddRange(defaultList.ToArray());
                            m_Button.cmbAllMesPagingFileName.Items.AddRange(defaultList.ToArray());
                        }
                        break;
                    // IX-MV fills only the button numbers; its message file combos stay empty
                    // after the clears above.
                    case "IX-MV":
                        m_Button.cmbShortButtonNumber.Items.Add(ComboBoxItems.ShortButtonNo["1"]);
                        m_Button.cmbShortButtonNumber.Items.Add(ComboBoxItems.ShortButtonNo["2"]);
                        m_Button.cmbShortButtonNumber.Items.Add(ComboBoxItems.ShortButtonNo["3"]);
                        m_Button.cmbShortButtonNumber.Items.Add(ComboBoxItems.ShortButtonNo["4"]);
                        m_Button.cmbShortButtonNumber.Items.Add(ComboBoxItems.ShortButtonNo["5"]);
                        m_Button.cmbShortButtonNumber.Items.Add(ComboBoxItems.ShortButtonNo["6"]);
                        break;
                }

                // 短縮ボタン番号の項目がある場合は最初の番号を選択する
                if (0 < m_Button.cmbShortButtonNumber.Items.Count)
                {
                    // 短縮ボタン番号を初期化
                    m_ShortButtonNo = "1";
                    // Each device case that adds items includes ShortButtonNo["1"], so this
                    // selection finds a matching item. ClearShortButtonNoData is then given the
                    // same number to load that button's fields from datas.
                    m_Button.cmbShortButtonNumber.SelectedItem = ComboBoxItems.ShortButtonNo[m_ShortButtonNo];

                    m_Button.cmbShortButtonNumber.Enabled = true;

                    // 短縮ボタン情報
                    ClearShortButtonNoData(datas, m_ShortButtonNo);
                }
                else
                {
                    // With no buttons there is nothing to restore, so the selection is cleared and
                    // the combo is disabled to stop input.
                    m_Button.cmbShortButtonNumber.SelectedIndex = -1;

                    m_Button.cmbShortButtonNumber.Enabled = false;
                }
            }
            catch (Exception)
            {
                // Rethrows unchanged; this method does no logging of its own and leaves reporting
                // to its caller.
                throw;
            }
        }

        /// <summary>
        /// 機密保持モードの情報をクリアする
        /// </summary>
        /// <param name="datas"></param>
        private void ClearPrivacyData(TerminalDataList datas)
        {
            try
            {
                string val = string.Empty;

                // DS_PRIVACY_SETTING drives the privacy on/off pair: "1" means on, "2" means off.
                val = SSCommon.TDataListRead(datas, "DS_PRIVACY_SETTING");
                if ("1" == val)
                {
                    m_Privacy.rbPrivacySettingOn.Checked = true;
                }
                else if ("2" == val)
                {
                    m_Privacy.rbPrivacySettingOff.Checked = true;
                }
                else
                {
                    // Both radios are unchecked explicitly because checking one radio only clears
                    // its siblings; without this, a missing value would keep whatever the previous
                    // terminal showed.
                    m_Privacy.rbPrivacySettingOn.Checked = false;
                    m_Privacy.rbPrivacySettingOff.Checked = false;
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// サウンドの情報をクリアする
        /// </summary>
        /// <param name="datas"></param>
        private void ClearSoundControlData(TerminalDataList datas)
        {
            // Sets labels and key names by device and release type, rebuilds every tone and volume
            // list, and then selects each control's value from datas. The lists are filled before
            // the selections so stored values have items to match.
            try
            {
                Dictionary<string, string> vol;
                List<string> soundDataList;
                object[] soundDataListItems;

                string val = string.Empty;



                // 機種別項目表記変更
                switch (m_DeviceTypeName)
                {
                    // IX-DV, IX-DVT and IX-SS use a different caption for the receive volume;
                    // every other device gets the default caption.
                    case "IX-DV":
                    case "IX-DVT":
                    case "IX-SS":
                        m_Sound.lblReceive.Text = SSConstLanguage.LanguageData.DsLblSoundAdjustVolumeRecvComm;
                        break;
                    default:
                        m_Sound.lblReceive.Text = SSConstLanguage.LanguageData.DsLblSoundAdjustVolumeRecv;
                        break;
                }

                // The ring tone output combo reads a different key per release type, and that
                // KeyName is used further down to look up its stored value.
                switch (m_ReleaseType)
                {
                    case "IX":
                         m_Sound.cmbRingToneOutputSpec.KeyName = "CU_AUDIO_OUTPUT";
                        break;
                    case "NewIX":
                        m_Sound.cmbRingToneOutputSpec.KeyName = "DS_RCV_SOUND_OUTPUT";
                        break;
                    default:
                        m_Sound.cmbRingToneOutputSpec.KeyName = null;
                        break;
                }

                #region ********** ComboBox初期化(各宅内機器に対応) **********

                // 音関連
                m_Sound.cmbIpTerminalRatio.ClearItems();
                // All tone combos are emptied so the lists built below replace, not extend, the
                // previous terminal's choices.
                m_Sound.cmbTimeOutTone.Items.Clear();
                m_Sound.cmbEndNoticeTone.Items.Clear();
                m_Sound.cmbReceiveNoticeTone.Items.Clear();
                m_Sound.cmbPagingNoticeTone.Items.Clear();
                m_Sound.cmbAutoReceiveTone.Items.Clear();
                m_Sound.cmbReserveTone.Items.Clear();
                m_Sound.cmbKeyReceptionTone1.Items.Clear();
                m_Sound.cmbErrorTone.Items.Clear();



                // IP宅内機割合設定の初期化
                vol = new Dictionary<string, string>(ComboBoxItems.IpTerminalRatio);

                // IX-MV7Tは"50%","100%"は非対応なので削除
                if ("IX-MV7T" == m_DeviceTypeName)
                {
                    // Keys "1" and "2" are dropped from the copy only for IX-MV7T, so those ratios
                    // cannot be chosen for that model.
                    vol.Remove("1");
                    vol.Remove("2");
                }

                m_Sound.cmbIpTerminalRatio.SetItems(vol);
                vol.Clear();

                // トーン番号(機種固有)
                soundDataList = SSCommon.CreateDefaultSoundsListVer3(m_DeviceTypeName);
                soundDataList = SSCommon.CreateSoundsList(datas.UserSounds, soundDataList);
                soundDataListItems = soundDataList.ToArray();

                m_Sound.cmbTimeOutTone.Items.AddRange(soundDataListItems);
                m_Sound.cmbEndNoticeTone.Items.AddRange(soundDataListItems);
                m_Sound.cmbReceiveNoticeTone.Items.AddRange(soundDataListItems);
                m_Sound.cmbAutoReceiveTone.Items.AddRange(soundDataListItems);
                m_Sound.cmbReserveTone.Items.AddRange(soundDataListItems);
                m_Sound.cmbKeyReceptionTone1.Items.AddRange(soundDataListItems);
                m_Sound.cmbErrorTone.Items.AddRange(soundDataListItems);
                // IXの場合はカスタムトーンを追加しない
                if (m_ReleaseType == "IX")
                {
                    // 呼出音データ
                    var dics_PagingNoticeTone = ComboBoxItems.PagingNoticeTone.Values.ToArray();
                    m_Sound.cmbPagingNoticeTone.Items.AddRange(dics_PagingNoticeTone);
                }
                else
                {
                    m_Sound.cmbPagingNoticeTone.Items.AddRange(soundDataListItems);
                }

                // 音量(送話等)
                SetVolumeComboBoxData(datas, this.m_Sound.cmbHandSetTrans);
                SetVolumeComboBoxData(datas, this.m_Sound.cmbHandSetRecieve);
                SetVolumeComboBoxData(datas, this.m_Sound.cmbHandsFreeTrans);
                SetVolumeComboBoxData(datas, this.m_Sound.cmbHandsFreeRecieve);
                SetVolumeComboBoxData(datas, this.m_Sound.cmbPinJackTrans);
                SetVolumeComboBoxData(datas, this.m_Sound.cmbPinJackReceive);
                SetVolumeComboBoxData(datas, this.m_Sound.cmbTrans);
                SetVolumeComboBoxData(datas, this.m_Sound.cmbReceive);
                SetVolumeComboBoxData(datas, this.m_Sound.cmbExternalInput);
                SetVolumeComboBoxData(datas, this.m_Sound.cmbExternalOutput);
                SetVolumeComboBoxData(datas, this.m_Sound.cmbCall);
                SetVolumeComboBoxData(datas, this.m_Sound.cmbCallPaging);

                #endregion

                // The IP terminal ratio is selected by value through the combo's own KeyName, so
                // it must run after SetItems above.
                m_Sound.cmbIpTerminalRatio.SelectedValue = SSCommon.TDataListRead(datas, m_Sound.cmbIpTerminalRatio.KeyName);

                // 発呼音オン/オフ
                val = SSCommon.TDataListRead(datas, "DS_OPERATION_TONE");
                switch (val)
                {
                    case "1":
                        m_Sound.rbOperationToneOn.Checked = true;
                        break;
                    case "2":
                        m_Sound.rbOperationToneOff.Checked = true;
                        break;
                    default:
                        m_Sound.rbOperationToneOn.Checked = false;
                        m_Sound.rbOperationToneOff.Checked = false;
                        break;
                }



                // タイムアウト音~誤操作音
                SetToneComboBoxDataNewIx(datas, m_Sound.cmbTimeOutTone, "DS_TIMEOUT_TONE_KIND_NO", "DS_TIMEOUT_TONE_KIND_CUSTOM");
                SetToneComboBoxDataNewIx(datas, m_Sound.cmbEndNoticeTone, "DS_END_NOTICE_TONE_KIND_NO", "DS_END_NOTICE_TONE_KIND_CUSTOM");
                SetToneComboBoxDataNewIx(datas, m_Sound.cmbReceiveNoticeTone, "DS_RECEIVE_NOTICE_TONE_KIND_NO", "DS_RECEIVE_NOTICE_TONE_KIND_CUSTOM");
                SetToneComboBoxDataNewIx(datas, m_Sound.cmbAutoReceiveTone, "DS_AUTO_RECEIVE_TONE_KIND_NO", "DS_AUTO_RECEIVE_TONE_KIND_CUSTOM");
                SetToneComboBoxDataNewIx(datas, m_Sound.cmbReserveTone, "DS_RESERVE_TONE_KIND_NO", "DS_RESERVE_TONE_KIND_CUSTOM");
                SetToneComboBoxDataNewIx(datas, m_Sound.cmbKeyReceptionTone1, "DS_KEY_RECEPTION_TONE1_KIND_NO", "DS_KEY_RECEPTION_TONE1_KIND_CUSTOM");
                SetToneComboBoxDataNewIx(datas, m_Sound.cmbErrorTone, "DS_ERROR_TONE_KIND_NO", "DS_ERROR_TONE_KIND_CUSTOM");

                // 呼出音
                if (m_ReleaseType == "IX")
                {
                    // Under IX only interphones carry a paging tone. FU_PAGING_NOTICE_TONE "1"
                    // selects entry "14" of PagingNoticeTone; any other value, empty included,
                    // selects entry "0". Non-interphones get no selection.
                    if (Device.IsInterphone(m_DeviceTypeName))
                    {
                        // 宅内親機
                        string value = SSCommon.TDataListRead(datas, "FU_PAGING_NOTICE_TONE");

                        string str = string.Empty;
                        if ("1" == value)
                        {
                            // 音無し
                            str = ComboBoxItems.PagingNoticeTone["14"];
                        }
                        else
                        {
                            str = ComboBoxItems.PagingNoticeTone["0"];
                        }
                        m_Sound.cmbPagingNoticeTone.SelectedItem = str;
                    }
                    else
                    {
                        m_Sound.cmbPagingNoticeTone.SelectedIndex = -1;
                    }

                    
                }
                else
                {
                    // Releases other than IX restore the paging tone with the same key-pair scheme
                    // as the other tones.
                    SetToneComboBoxDataNewIx(datas, m_Sound.cmbPagingNoticeTone, "DS_PAGING_NOTICE_TONE_KIND_NO", "DS_PAGING_NOTICE_TONE_KIND_CUSTOM");
                }

                // 送話音声入力仕様
                val = SSCommon.TDataListRead(datas, m_Sound.cmbTransSoundInputSpec.KeyName);
                // An empty stored value clears the selection instead of assigning an empty
                // SelectedValue.
                if (!string.IsNullOrEmpty(val))
                {
                    m_Sound.cmbTransSoundInputSpec.SelectedValue = val;
                }
                else
                {
                    m_Sound.cmbTransSoundInputSpec.SelectedIndex = -1;
                }

                // ピンジャック機器
                switch (SSCommon.TDataListRead(datas, "DS_PINJACK_CONNECT_MACHINE"))
                {
                    case "1":
                        m_Sound.rbMic.Checked = true;
                        break;
                    case "2":
                        m_Sound.rbHeadSet.Checked = true;
                        break;
                    default:
                        m_Sound.rbMic.Checked = false;
                        m_Sound.rbHeadSet.Checked = false;
                        break;
                }

                // 音声出力仕様
                val = SSCommon.TDataListRead(datas, m_Sound.cmbAudioOutputSpec.KeyName);
                if (!string.IsNullOrEmpty(val))
                {
                    m_Sound.cmbAudioOutputSpec.SelectedValue = val;
                }
                else
                {
                    m_Sound.cmbAudioOutputSpec.SelectedIndex = -1;
                }

                // コンポーネントタイプ情報の取得
                m_Sound.cmbRingToneOutputSpec.ClearItems();
                if ("IX-RS" == m_DeviceTypeName ||
                    "IX-RST" == m_DeviceTypeName ||
                    "IX-SPMIC" == m_DeviceTypeName)
                {
                    // IX-RS,IX-RST,IX-SPMICの呼出音出力-コンポーネントタイプ仕様
                    m_Sound.cmbRingToneOutputSpec.SetItems(ComboBoxItems.DpGenericAmpPaging_RS_SPMIC);
                }
                else
                {
                    m_Sound.cmbRingToneOutputSpec.SetItems(ComboBoxItems.DpGenericAmpPaging);
                }

                // 呼出音出力仕様
                val = SSCommon.TDataListRead(datas, m_Sound.cmbRingToneOutputSpec.KeyName);
                if (!string.IsNullOrEmpty(val))
                {
                    m_Sound.cmbRingToneOutputSpec.SelectedValue = val;
                }
                else
                {
                    m_Sound.cmbRingToneOutputSpec.SelectedIndex = -1;
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// 通話の情報をクリアする
        /// </summary>
        /// <param name="datas"></param>
        private void ClearPhoneControlData(TerminalDataList datas)
        {
            // Rebuilds the talk start message list from the device's sound list, then restores max
            // call time, talk start message and continuous press-talk from datas. It ends by
            // reformatting the call time display.
            try
            {
                // サウンド情報の初期化
                List<string> soundDataList = new List<string>();
                soundDataList = SSCommon.CreateDefaultSoundsListVer3(m_DeviceTypeName);
                soundDataList = SSCommon.CreateSoundsList(datas.UserSounds, soundDataList);

                // 通話開始メッセージ
                m_Phone.cmbTalkStartMessage.Items.Clear();
                m_Phone.cmbTalkStartMessage.Items.AddRange(soundDataList.ToArray());

                // 通話時間
                string maxCallTime = SSCommon.TDataListRead(datas, "DS_MAX_CALL_TIME");
                string maxCallTimeText = SSCommon.TDataListRead(datas, "DS_MAX_CALL_TIME_TEXT");
                // Only "-1" selects the "cannot set" entry and empties the text box. Any other
                // value, empty included, selects the "can set" entry and shows
                // DS_MAX_CALL_TIME_TEXT. For example, "-1" leads to an empty txtMaxTime, while
                // "30" leads to txtMaxTime showing the stored text.
                if ("-1" == maxCallTime)                     // 設定不可
                {
                    m_Phone.cmbMaxTime.SelectedItem = SSCommon.GetDicsValue(ComboBoxItems.MaxCallTime, "-1"); //"設定不可";
                    m_Phone.txtMaxTime.Text = string.Empty;
                }
                else
                {
                    m_Phone.cmbMaxTime.SelectedItem = SSCommon.GetDicsValue(ComboBoxItems.MaxCallTime, "0"); //"設定可";
                    m_Phone.txtMaxTime.Text = maxCallTimeText;
                }

                // 通話開始メッセージ
                string talkStartMessage = GetSoundNameNewIx(datas,
                    "DS_TALK_START_MESSAGE_KIND_NO",
                    "DS_TALK_START_MESSAGE_KIND_CUSTOM");
                // GetSoundNameNewIx turns the number and custom keys into a display name; an empty
                // result clears the selection.
                if (!(string.IsNullOrEmpty(talkStartMessage)))
                {
                    m_Phone.cmbTalkStartMessage.SelectedItem = talkStartMessage;
                }
                else
                {
                    m_Phone.cmbTalkStartMessage.SelectedIndex = -1;
                }

                // 通話押下
                switch (SSCommon.TDataListRead(datas, "DS_CONTINUOUS_PRESSTALK"))
                {
                    case "1":
                        m_Phone.rbPressTalkOn.Checked = true;
                        break;
                    case "2":
                        m_Phone.rbPressTalkOff.Checked = true;
                        break;
                    default:
                        m_Phone.rbPressTalkOn.Checked = false;
                        m_Phone.rbPressTalkOff.Checked = false;
                        break;
                }

                // 通話時間を表示形式に変換
                DisplayPhoneMaxCallTime();
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// モニターの情報をクリアする
        /// </summary>
        /// <param name="datas"></param>
        private void ClearMonitorControlData(TerminalDataList datas)
        {
            // 最大モニタ時間
            m_Monitor.cmbMonitoringNoticeTone.Items.Clear();

            // Both IX releases read the selection from DS_MAX_MONITOR_TIME_SELECT but read the
            // time text from different keys. Only NewIX fills the monitoring notice tone list, so
            // under IX that combo stays empty. The default case nulls only the text key and leaves
            // the selection key as it was.
            switch (m_ReleaseType)
            {
                case "IX":
                    m_Monitor.cmbMaxMonitorTime.KeyName = "DS_MAX_MONITOR_TIME_SELECT";
                    m_Monitor.txtMaxMonitorTime.KeyName = "DS_MAX_MONITOR_TIME";
                    m_Monitor.lblMaxMonitorTimeRange.Text = SSConstLanguage.LanguageData.DsLblMonitorMaxMonitoringTimeRange; // 10～120
                    break;
                case "NewIX":
                    m_Monitor.cmbMaxMonitorTime.KeyName = "DS_MAX_MONITOR_TIME_SELECT";
                    m_Monitor.txtMaxMonitorTime.KeyName = "DS_MAX_MONITOR_TIME_VER3";
                    m_Monitor.lblMaxMonitorTimeRange.Text = SSConstLanguage.LanguageData.DsLblMonitorMaxMonitoringTimeRangeVer3; // 10～180

                    // モニター通知音の選択肢を生成
                    List<string> soundDataList = new List<string>();
                    soundDataList = SSCommon.CreateDefaultSoundsListVer3(m_DeviceTypeName);
                    soundDataList = SSCommon.CreateSoundsList(datas.UserSounds, soundDataList);
                    m_Monitor.cmbMonitoringNoticeTone.Items.AddRange(soundDataList.ToArray());
                    break;
                default:
                    m_Monitor.txtMaxMonitorTime.KeyName = null;
                    m_Monitor.lblMaxMonitorTimeRange.Text = string.Empty;
                    break;
            }

            // Both values are read only after the key names have been set for the release type, so
            // this order must be kept.
            string txtMaxMonitorTime = SSCommon.TDataListRead(datas, m_Monitor.txtMaxMonitorTime.KeyName);
            string value = SSCommon.TDataListRead(datas, m_Monitor.cmbMaxMonitorTime.KeyName);

            // "-1" shows one mark, selects "cannot set" and empties the time. "0" shows the other
            // mark, selects "can set" and shows the stored time. Any other value hides the mark
            // and clears both.
            switch (value)
            {
                case "-1":
                    m_Monitor.lblMaxMonitorTimeMark.Visible = true;
                    m_Monitor.lblMaxMonitorTimeMark.Text = SSConstLanguage.LanguageData.DtlCommonLblCanCopyMark;  // "△"
                    m_Monitor.cmbMaxMonitorTime.SelectedValue = value; // 設定不可
                    m_Monitor.txtMaxMonitorTime.Text = string.Empty;
                    break;
                case "0":
                    m_Monitor.lblMaxMonitorTimeMark.Visible = true;
                    m_Monitor.lblMaxMonitorTimeMark.Text = SSConstLanguage.LanguageData.DtlCommonLblReqCanCopyMark;  // "●"
                    m_Monitor.cmbMaxMonitorTime.SelectedValue = value; // 設定可
                    m_Monitor.txtMaxMonitorTime.Text = txtMaxMonitorTime;
                    break;
                default:
                    m_Monitor.lblMaxMonitorTimeMark.Visible = false;
                    m_Monitor.cmbMaxMonitorTime.SelectedIndex = -1; // 未設定
                    m_Monitor.txtMaxMonitorTime.Text = string.Empty;
                    break;
            }

            // 監視切替
            SetScanMonitoringData(datas);
            string val = SSCommon.TDataListRead(datas, m_Monitor.cmbChangeInterval.KeyName);
            if (!string.IsNullOrEmpty(val))
            {
                m_Monitor.cmbChangeInterval.SelectedValue = val;
            }
            else
            {
                m_Monitor.cmbChangeInterval.SelectedIndex = -1;
            }

            // モニター発呼拒否可否モード：モニターの設定
            switch (SSCommon.TDataListRead(datas, "DS_MONITORING_REFUSE_SET"))
            {
                case "1":
                    m_Monitor.rbRefuse.Checked = true;
                    break;
                case "2":
                    m_Monitor.rbNotRefuse.Checked = true;
                    break;
                default:
                    m_Monitor.rbRefuse.Checked = false;
                    m_Monitor.rbNotRefuse.Checked = false;
                    break;
            }

            // モニター通知音
            SetToneComboBoxDataNewIx(datas, m_Monitor.cmbMonitoringNoticeTone, "DS_MONITORING_NOTICE_TONE_KIND_NO", "DS_MONITORING_NOTICE_TONE_KIND_CUSTOM");

            // モニター受信LEDの設定
            switch (SSCommon.TDataListRead(datas, "DS_MONITORING_RECEIVE_LED"))
            {
                case "1":
                    m_Monitor.rbLedShow.Checked = true;
                    break;
                case "2":
                    m_Monitor.rbLedNotShow.Checked = true;
                    break;
                default:
                    m_Monitor.rbLedShow.Checked = false;
                    m_Monitor.rbLedNotShow.Checked = false;
                    break;
            }

            // 入力可能時間の表示
            DisplayMonitorMaxTime();
        }

        /// <summary>
        /// インターホンの情報をクリアする
        /// </summary>
        /// <param name="datas"></param>
        private void ClearInterphoneControlData(TerminalDataList datas)
        {
            // Restores LCD brightness, primary camera, aspect ratio, time display, status LED and
            // keypad display from their DS_ keys.
            try
            {
                // LCD輝度の表示
                string brightness = SSCommon.TDataListRead(datas, "DS_LCD_BRIGHTNESS");
                if (!string.IsNullOrEmpty(brightness))
                {
                    // The combo is set with the value returned by SSCommon.TryParseInt32, not the
                    // raw string, so the match depends on the type of the combo's items.
                    m_Interphone.cmbLcd.SelectedItem = SSCommon.TryParseInt32(brightness);
                }
                else
                {
                    m_Interphone.cmbLcd.SelectedIndex = -1;
                }

                // 主表示カメラ
                switch (SSCommon.TDataListRead(datas, "DS_2DISPLAY_PRIMARY_CAMERA"))
                {
                    case "1": // IX
                        m_Interphone.rbIxTerminal.Checked = true;
                        break;
                    case "2": // IP カメラ
                        m_Interphone.rbIpCamera.Checked = true;
                        break;
                    default:
                        m_Interphone.rbIxTerminal.Checked = false;
                        m_Interphone.rbIpCamera.Checked = false;
                        break;
                }

                // IX画質の表示
                string quality = SSCommon.TDataListRead(datas, "DS_2DISPLAY_PRIMARY_ASPECT_RATIO");
                
                // The values here map in the reverse order to the radio layout: "2" checks 4:3 and
                // "1" checks 16:9.
                switch (quality)
                {
                    case "2":
                            m_Interphone.rbAspectRatio4to3.Checked = true;
                        break;
                    case "1":
                            m_Interphone.rbAspectRatio16to9.Checked = true;
                        break;
                    default:
                            m_Interphone.rbAspectRatio4to3.Checked = false;
                            m_Interphone.rbAspectRatio16to9.Checked = false;
                        break;
                }

                // 通常待受時の時刻表示設定
                string time = SSCommon.TDataListRead(datas, "DS_TIME_DISPLAY");
                // The stored value is assigned to SelectedValue directly, with no empty check as
                // in the other combos.
                m_Interphone.cmbTimeDisplay.SelectedValue = time;

                // LED時刻表示
                string led = SSCommon.TDataListRead(datas, "DS_NORMAL_TIME_STATUS_LED");
                // DS_NORMAL_TIME_STATUS_LED "1" turns LED on and "2" turns it off.
                switch (led)
                {
                    case "1":
                        m_Interphone.rbLedOn.Checked = true;
                        break;
                    case "2":
                        m_Interphone.rbLedOff.Checked = true;
                        break;
                    default:
                        m_Interphone.rbLedOn.Checked = false;
                        m_Interphone.rbLedOff.Checked = false;
                        break;
                }

                // スライドパネル
                string keypad = SSCommon.TDataListRead(datas, "DS_KEYPAD_DISPLAY");
                // DS_KEYPAD_DISPLAY "1" shows the keypad and "2" hides it.
                switch (keypad)
                {
                    case "1":
                        m_Interphone.rbKeyPadShow.Checked = true;
                        break;
                    case "2":
                        m_Interphone.rbKeyPadHide.Checked = true;
                        break;
                    default:
                        m_Interphone.rbKeyPadShow.Checked = false;
                        m_Interphone.rbKeyPadHide.Checked = false;
                        break;
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// カメラ切替の情報をクリアします。
        /// </summary>
        /// <param name="datas"></param>
        private void ClearCameraControlData(TerminalDataList datas)
        {
            // Restores backlight and night compensation, the three image text values and the two
            // white LED radio pairs from their DS_ keys.
            try
            {
                // 逆光補正
                string back = SSCommon.TDataListRead(datas, "DS_BACKLIGHT_COMPENSATION");
                switch (back)
                {
                    case "1":
                        m_Camera.rbBackLightOn.Checked = true;
                        break;
                    case "2":
                        m_Camera.rbBackLightOff.Checked = true;
                        break;
                    default:
                        m_Camera.rbBackLightOn.Checked = false;
                        m_Camera.rbBackLightOff.Checked = false;
                        break;
                }

                // 夜間感度補正
                string camera = SSCommon.TDataListRead(datas, "DS_NIGHT_SENSITIVITY_COMPENSATION");
                switch (camera)
                {
                    case "1":
                        m_Camera.rbNightOn.Checked = true;
                        break;
                    case "2":
                        m_Camera.rbNightOff.Checked = true;
                        break;
                    default:
                        m_Camera.rbNightOn.Checked = false;
                        m_Camera.rbNightOff.Checked = false;
                        break;
                }

                // Brightness, sharpness and hue are copied as text exactly as stored; an absent
                // key shows whatever TDataListRead returns.
                m_Camera.txtBrightness.Text = SSCommon.TDataListRead(datas, "DS_BRIHTNESS_SETTING");
                m_Camera.txtSharpness.Text = SSCommon.TDataListRead(datas, "DS_SHARPNESS_SETTING");
                m_Camera.txtHue.Text = SSCommon.TDataListRead(datas, "DS_HUE_SETTING");

                // 発信時LED点灯指示
                string calling = SSCommon.TDataListRead(datas, "DS_WLED_CTRL_CALLING");
                // DS_WLED_CTRL_CALLING "1" means LED on when calling and "2" means off.
                switch (calling)
                {
                    case "1":
                        m_Camera.rbCallingLedOn.Checked = true;
                        break;
                    case "2":
                        m_Camera.rbCallingLedOff.Checked = true;
                        break;
                    default:
                        m_Camera.rbCallingLedOn.Checked = false;
                        m_Camera.rbCallingLedOff.Checked = false;
                        break;
                }

                // 着信照合時LED点灯指示
                string monitored = SSCommon.TDataListRead(datas, "DS_WLED_CTRL_MONITORED");
                // DS_WLED_CTRL_MONITORED uses the same "1" on / "2" off scheme for being
                // monitored.
                switch (monitored)
                {
                    case "1":
                        m_Camera.rbMonitoredLedOn.Checked = true;
                        break;
                    case "2":
                        m_Camera.rbMonitoredLedOff.Checked = true;
                        break;
                    default:
                        m_Camera.rbMonitoredLedOn.Checked = false;
                        m_Camera.rbMonitoredLedOff.Checked = false;
                        break;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 解錠関連の情報をクリアします。
        /// </summary>
        /// <param name="datas"></param>
        private void ClearUnlockControlData(TerminalDataList datas)
        {
            // Restores the leave-unlock radios. If the group number combo has items, it selects
            // group "1" and loads that group's data.
            try
            {
                // 離席解除オン/オフ
                switch (SSCommon.TDataListRead(datas, "DS_UNLOCK_LEAVE"))
                {
                    case "1":       // 解除許可
                        m_Unlock.rbUnlockPermit.Checked = true;
                        break;
                    case "2":       // 解除不許可
                        m_Unlock.rbUnlockNotPermit.Checked = true;
                        break;
                    default:
                        m_Unlock.rbUnlockPermit.Checked = false;
                        m_Unlock.rbUnlockNotPermit.Checked = false;
                        break;
                }

                // 解錠グループ番号
                if (0 < m_Unlock.cmbGroupNumber.Items.Count)
                {
                    // 解錠グループ番号1をデジタル表示部に表示
                    m_UnlockGroupNo = "1";
                    // Group "1" is selected and m_UnlockGroupNo is set before
                    // ClearUnlockGroupNoData, which is given the same number.
                    m_Unlock.cmbGroupNumber.SelectedItem = ComboBoxItems.GroupNumber[m_UnlockGroupNo];

                    // 解錠グループ番号データ表示
                    ClearUnlockGroupNoData(datas, m_UnlockGroupNo);
                }
                else
                {
                    m_Unlock.cmbGroupNumber.SelectedIndex = -1;
                }
            }
            catch (Exception e)
            {
                // Unlike the other helpers, this one logs the error and returns normally, so
                // callers carry on without an exception.
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, e);
            }
        }

        #endregion

        #endregion

        #endregion
    }
}
