/*
 * Saves the edited address book, network camera and group grids of this registration screen into
 * the current terminal's TerminalDataList and its related stores. IsSaveTerminalData is the entry
 * point. It first collects terminals that are in the address book but no longer marked registered
 * in the grids. It then clears the address book and rebuilds it by calling the interphone, IP
 * terminal, camera, group and user sound savers in that order, and unregisters the collected
 * terminals last. The private savers read the grids held in m_Address and m_Group, change datas in
 * place, and rethrow any exception, so IsSaveTerminalData reports it and returns false. A row
 * counts as registered when its name cell shows SSConstLanguage.LanguageData.AddLblGrid_2, and
 * most defaults are only added when no value exists yet, so earlier per-terminal settings are
 * kept.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Management;
using System.Net;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Timers;
using System.Windows.Forms;
using SupportTool.Commons;
using SupportTool.Forms;
using SupportTool.ConfigFiles;
using SupportTool.Controls;
using System.Data.SQLite;

using C1.Win.C1FlexGrid;

namespace SupportTool.Displays
{
    /// <summary>
    /// IXシステムデータ登録画面クラス
    /// </summary>
    public partial class SystemDataRegistration : ChildDisplay
    {
        /// <summary>住所録 インターホン一覧の列</summary>
        private enum AdInter { WM端末名称 = 1, 端末ID = 2, 端末No = 9 }

        /// <summary>住所録 IP端末一覧の列</summary>
        private enum AdIp { WM端末名称 = 1, 端末ID = 2, 端末No = 6 }

        /// <summary>住所録 ネットワークカメラ一覧の列</summary>
        private enum AdNWCam { WM端末名称 = 1, 端末No, TTS_UDP, ネットワークカメラ種別, ホスト名, IPアドレス, IPアドレスIPv6, URL, ユーザ名, 画像の表示, 音声の出力 }

        /// <summary>CallGroupMain 1件の項目位置</summary>
        private static class TBConst
        {
            /// <summary>
            /// Index of the group terminal ID inside one CallGroupMain entry. SaveGroupData writes
            /// the ID as the first element of each entry, which matches this value of 0.
            /// </summary>
            internal enum CallGroupKey { グループ端末ID }
        }

        /// <summary>
        /// 端末データ情報の保存を行う
        /// </summary>
        /// <param name="SqlConn"></param>
        /// <returns>
        /// 正常終了:true、エラー:false
        /// </returns>
        public bool IsSaveTerminalData(SQLiteConnection SqlConn)
        {
            // Becomes true only after every save step below has finished. An exception from any of
            // them, including those rethrown by the private savers, reaches the catch and leaves
            // it false.
            bool blnRtn = false;
            try
            {
                // インターホン登録データ一覧参照
                TerminalDataList datas;
                datas = MainDataList.TerminalList;

                TerminalBaseDataList baseDatas;
                // Base data of the terminal being edited, selected by SSCommon.g_TerminalNumber;
                // in this method only SaveUserSoundData receives it.
                baseDatas = MainDataList.TerminalBaseList[SSCommon.g_TerminalNumber];

                // 変更前情報保存処理
                List<string> unregistTerminal;
                string strTerminalID;
                // Holds IDs that are in the address book now but will not be registered after this
                // save. They must be gathered before AddressBook.Clear below, because after the
                // clear ContainsKey would match nothing.
                unregistTerminal = new List<string>();

                BaseGrid gdA = m_Address.gdInterphoneList;
                strTerminalID = string.Empty;
                // Interphone data rows start at row 5, the same start row that
                // SaveAddressInterphoneListData uses. Column 1 is AdInter.WM端末名称, so a row counts
                // as dropped only when its name cell is blank.
                for (int i = 5; i < gdA.Rows.Count; i++)
                {
                    // 端末名称が空欄の場合
                    if (string.IsNullOrEmpty(SSCommon.TryParseString(gdA.GetData(i, 1))))
                    {
                        strTerminalID = SSCommon.TryParseString(gdA.GetData(i, (int)AdInter.端末ID));

                        if (datas.AddressBook.ContainsKey(strTerminalID))
                        {
                            unregistTerminal.Add(strTerminalID);
                        }
                    }
                }

                gdA = m_Address.gdIpTerminalList;
                // IP terminal rows start at row 1, and the test differs from the interphone loop:
                // any name other than the registered label marks the ID as dropped, so a blank
                // cell counts as well.
                for (int i = 1; i < gdA.Rows.Count; i++)
                {
                    if (SSCommon.TryParseString(gdA.GetData(i, (int)AdIp.WM端末名称)) != SSConstLanguage.LanguageData.AddLblGrid_2)
                    {
                        strTerminalID = SSCommon.TryParseString(gdA.GetData(i, (int)AdIp.端末ID));

                        if (datas.AddressBook.ContainsKey(strTerminalID))
                        {
                            unregistTerminal.Add(strTerminalID);
                        }
                    }
                }

                // 端末情報の更新
                datas.AddressBook.Clear();
                // 相手先登録保存
                SaveAddressInterphoneListData(SqlConn, ref datas);
                // The address book is rebuilt only from registered rows. The interphone saver
                // fills it first, and this IP terminal saver then adds its entries to the same
                // cleared book.
                SaveAddressIpTerminalListData(ref datas);
                // ネットワークカメラ登録保存
                SaveAddressNwCameraListData(SqlConn, ref datas);
                // グループ登録保存
                SaveGroupData(ref datas);
                SaveUserSoundData(ref datas, baseDatas);

                // Unregistration runs last, after address book, tones, cameras and groups have
                // been rebuilt, and it is skipped when no terminal was dropped.
                if (0 < unregistTerminal.Count)
                {
                    // 登録解除処理
                    SSCommon.UnregistTerminal(SqlConn, ref datas, SSCommon.g_TerminalNumber, unregistTerminal);
                }
                blnRtn = true;
            }
            catch (Exception ex)
            {
                // Reports the error through SSCommon.MessageError with this class and method name
                // and does not pass it on, so the caller sees only the false result.
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
            return blnRtn;
        }

        /// <summary>
        /// 相手先登録リスト(インターホン)保存
        /// </summary>
        /// <param name="datas"></param>
        private void SaveAddressInterphoneListData(SQLiteConnection SqlConn, ref TerminalDataList datas)
        {
            // 相手先登録リスト(インターホン)
            BaseGrid gd = m_Address.gdInterphoneList;

            // Rebuilds the interphone entries of the address book from the grid. Registered rows
            // get the terminal number with an empty second field plus default tones and unlock
            // settings. Rows labelled "SIP" get the number with "1" and SIP ring tones. Any other
            // row is left out of the address book.
            try
            {
                // strTerminalNo actually holds the AdInter.端末ID cell and is the key for every
                // dictionary below, while strTermianlNoUserData holds the displayed terminal
                // number.
                string strTerminalNo = string.Empty;           // 端末No
                string strTermianlNoUserData = string.Empty;   // UserData用端末No
                List<string> terminalName;
                // Fixed prefix placed in front of the unlock key whenever an UnlockSet entry is
                // created.
                const string callToneIX = "2&&&";
                // Default ring tone sets for new terminals under "NewIX". defaultRingToneSetMA is
                // used for the "IX-SPMIC" device type and for SIP rows. Both are six values joined
                // with "&&&" separators and empty fields, the same separator the SIP rebuild below
                // uses.
                const string defaultRingToneSet = "1&&&&&&" + "1&&&&&&" + "1&&&&&&" + "2&&&&&&" + "2&&&&&&" + "2&&&";
                const string defaultRingToneSetMA = "1&&&&&&" + "1&&&&&&" + "1&&&&&&" + "0&&&&&&" + "0&&&&&&" + "0&&&";

                // Data rows start at row 5; header rows above are not read.
                for (int i = 5; i < gd.Rows.Count; i++)
                {
                    string keyName = SSCommon.TryParseString(gd.GetData(i, (int)AdInter.WM端末名称));
                    // Copies the current name cell into the row's user data before any branch, so
                    // every row gets it, registered or not.
                    gd.SetUserData(i, (int)AdInter.WM端末名称, gd.GetData(i, (int)AdInter.WM端末名称));

                    strTerminalNo = SSCommon.TryParseString(gd.GetData(i, (int)AdInter.端末ID));

                    // The terminal ID must be present in MainDataList.TerminalBaseList. Its
                    // BI_DEVICE_TYPE value selects the device type, and that type's KeyName
                    // decides the tone and unlock choices below.
                    TerminalBaseDataList terminalBase = MainDataList.TerminalBaseList[strTerminalNo];
                    string deviceTypeKey = MainDataList.DeviceTypes[SSCommon.TBDataListRead(terminalBase, "BI_DEVICE_TYPE")].KeyName;

                    if (keyName == SSConstLanguage.LanguageData.AddLblGrid_2)
                    {
                        // Only the "NewIX" release refreshes the terminal number from the grid
                        // here and writes the normalized value back into the row's user data.
                        if ("NewIX" == m_ReleaseType)
                        {
                            strTermianlNoUserData = SSCommon.TryParseString(gd.GetData(i, (int)AdInter.端末No));

                            if (!string.IsNullOrEmpty(strTermianlNoUserData))
                            {
                                // インターホン：最大値の桁数に揃える
                                int maximum = SSCommon.GetMaximumNumberOfDisplayDigits(500);
                                // A non-empty number whose length differs from the digit count for
                                // a maximum of 500 is parsed and reformatted through
                                // ZeroFillFormat to that count. An empty number stays empty and is
                                // written back as empty.
                                if (strTermianlNoUserData.Length != maximum)
                                {
                                    strTermianlNoUserData = SSCommon.ZeroFillFormat(SSCommon.TryParseInt32(strTermianlNoUserData), maximum);
                                }
                            }

                            gd.SetUserData(i, (int)AdInter.端末No, strTermianlNoUserData);
                        }

                        terminalName = new List<string>();
                        terminalName.Add(strTermianlNoUserData);
                        terminalName.Add(string.Empty);

                        // The entry is the terminal number followed by an empty second field; SIP
                        // rows use "1" in that field instead.
                        datas.AddressBook.Add(strTerminalNo, terminalName);

                        // The "IXW-MA" device type gets no tone defaults at all. For every other
                        // type, defaults are added only when the key is missing, so tones already
                        // set for a terminal survive the save.
                        if (!("IXW-MA" == deviceTypeKey))
                        {
                            if ("NewIX" == m_ReleaseType)
                            {
                                if (!datas.RingToneKind.ContainsKey(strTerminalNo))
                                {
                                    // Every device type except "IX-SPMIC" gets defaultRingToneSet,
                                    // and "IX-SPMIC" gets defaultRingToneSetMA.
                                    if ("IX-SPMIC" != deviceTypeKey)
                                    {
                                        datas.RingToneKind.Add(strTerminalNo, defaultRingToneSet);
                                    }
                                    else
                                    {
                                        datas.RingToneKind.Add(strTerminalNo, defaultRingToneSetMA);
                                    }
                                }
                            }
                            else
                            {
                                // Releases other than "NewIX" use the older tone stores: a sound
                                // name from SSCommon.g_SoundNameJPN together with a numeric _Ver2
                                // value. Calls use key "1" and contact sounds use key "2".
                                if (!datas.CallTone.ContainsKey(strTerminalNo))
                                {
                                    datas.CallTone.Add(strTerminalNo, SSCommon.g_SoundNameJPN["1"]);
                                }

                                if (!datas.CallTone_Ver2.ContainsKey(strTerminalNo))
                                {
                                    datas.CallTone_Ver2.Add(strTerminalNo, "1");
                                }

                                // Contact sound defaults are added only for device types that
                                // Device.HasContact accepts.
                                if (Device.HasContact(deviceTypeKey))
                                {
                                    if (!datas.ContactCallSound.ContainsKey(strTerminalNo))
                                    {
                                        datas.ContactCallSound.Add(strTerminalNo, SSCommon.g_SoundNameJPN["2"]);
                                    }

                                    if (!datas.ContactCallSound_Ver2.ContainsKey(strTerminalNo))
                                    {
                                        datas.ContactCallSound_Ver2.Add(strTerminalNo, "2");
                                    }
                                }
                            }
                        }

                        // IXW-MA、IX-SPMICの場合は自動解錠設定を設定しない
                        // 自動解錠許可
                        if (!datas.UnlockSet.ContainsKey(strTerminalNo)
                         && !("IXW-MA" == deviceTypeKey)
                         && !("IX-SPMIC" == deviceTypeKey))
                        {
                            // When AutoUnlockSet is off, the stored value is callToneIX alone with
                            // an empty key. When it is on, the key comes from GetUnlockKey, and
                            // the "IX" release keeps only what StringCut(4, ...) returns.
                            string unLockKey = string.Empty;
                            // 認証鍵を自動発行
                            if (MainDataList.SystemData.AutoUnlockSet)
                            {
                                unLockKey = SSCommon.GetUnlockKey(SqlConn, strTerminalNo);
                                // 4桁分取り出す
                                if ("IX" == m_ReleaseType)
                                {
                                    unLockKey = SSCommon.StringCut(4, unLockKey);
                                }
                            }

                            // An existing UnlockSet entry is never replaced here, so a key issued
                            // on an earlier save is kept.
                            datas.UnlockSet.Add(strTerminalNo, callToneIX + unLockKey);
                        }
                    }
                    else if (keyName == "SIP")
                    {
                        // SIP rows take the number from the grid in every release, not only
                        // "NewIX". They write it back to user data even when it is empty.
                        strTermianlNoUserData = SSCommon.TryParseString(gd.GetData(i, (int)AdInter.端末No));

                        if (!string.IsNullOrEmpty(strTermianlNoUserData))
                        {
                            // インターホン：最大値の桁数に揃える
                            int maximum = SSCommon.GetMaximumNumberOfDisplayDigits(500);
                            if (strTermianlNoUserData.Length != maximum)
                            {
                                strTermianlNoUserData = SSCommon.ZeroFillFormat(SSCommon.TryParseInt32(strTermianlNoUserData), maximum);
                            }
                        }

                        gd.SetUserData(i, (int)AdInter.端末No, strTermianlNoUserData);

                        terminalName = new List<string>();
                        terminalName.Add(strTermianlNoUserData);
                        terminalName.Add("1");
                        datas.AddressBook.Add(strTerminalNo, terminalName);

                        // A new SIP entry gets defaultRingToneSetMA, and an existing entry is
                        // rebuilt below.
                        if (!datas.RingToneKind.ContainsKey(strTerminalNo))
                        {
                            datas.RingToneKind.Add(strTerminalNo, defaultRingToneSetMA);
                        }
                        else
                        {
                            // Rebuilds the existing set field by field. Fields 0 to 5 are kept,
                            // fields 6, 8 and 10 become "0", fields 7, 9 and 11 become empty, and
                            // any field past 11 is dropped. With twelve fields this gives the same
                            // tail as defaultRingToneSetMA split on "&&&", and a shorter list
                            // gives a shorter string.
                            List<string> ringToneFields = SSCommon.SubStringData(datas.RingToneKind[strTerminalNo]);
                            string ringToneSet = string.Empty;
                            for (int j = 0; j < ringToneFields.Count; j++)
                            {
                                switch (j)
                                {
                                    case 0:
                                    case 1:
                                    case 2:
                                    case 3:
                                    case 4:
                                    case 5:
                                        if (string.IsNullOrEmpty(ringToneSet))
                                        {
                                            ringToneSet = SSCommon.GetArrayItem(ringToneFields, j);
                                        }
                                        else
                                        {
                                            ringToneSet = ringToneSet + "&&&" + SSCommon.GetArrayItem(ringToneFields, j);
                                        }

                                        break;
                                    case 6:
                                    case 8:
                                    case 10:
                                        ringToneSet = ringToneSet + "&&&" + "0";
                                        break;
                                    case 7:
                                    case 9:
                                    case 11:
                                        ringToneSet = ringToneSet + "&&&";
                                        break;
                                    default:
                                        break;
                                }
                            }

                            datas.RingToneKind[strTerminalNo] = ringToneSet;
                        }

                        // Clears the settings tied to this SIP terminal through SSCommon. This
                        // runs for every SIP row on every save.
                        SSCommon.DeleteSipSettingRelationData(SqlConn, SSCommon.g_TerminalNumber, ref datas, strTerminalNo);

                        // SIPの場合は自動解錠設定を設定しない
                        if (datas.UnlockSet.ContainsKey(strTerminalNo))
                        {
                            // Removes any UnlockSet entry for this ID, including one that was
                            // created while the ID was saved as a registered row.
                            datas.UnlockSet.Remove(strTerminalNo);
                        }
                    }
                }

                // Restyles the name cell of each visible data row. Any cell not displayed in
                // SSConst.m_ColorUnEditable gets SSConst.m_ColorEditable through StyleNew, which
                // gives the cell its own style. Hidden rows keep their colour.
                for (int i = gd.Rows.Fixed; i < gd.Rows.Count; i++)
                {
                    if (gd.Rows[i].Visible)
                    {
                        CellRange cr;
                        cr = gd.GetCellRange(i, (int)AdInter.WM端末名称);
                        if (!cr.StyleDisplay.BackColor.Equals(SSConst.m_ColorUnEditable))
                        {
                            cr.StyleNew.BackColor = SSConst.m_ColorEditable;
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Rethrows with the original stack trace so that IsSaveTerminalData reports the
                // error and returns false.
                throw;
            }

        }

        /// <summary>
        /// 相手先登録リスト(IP端末)保存
        /// </summary>
        /// <param name="datas"></param>
        private void SaveAddressIpTerminalListData(ref TerminalDataList datas)
        {
            // 相手先登録リスト(IP端末)
            BaseGrid gd = m_Address.gdIpTerminalList;

            // Adds each registered IP terminal row to the address book as the terminal number with
            // an empty second field, keyed by the AdIp.端末ID cell, and adds a default ring tone set
            // when none exists. There are no unlock or older tone entries here, and unregistered
            // rows are simply not added.
            try
            {
                string strTermianlNoUserData = string.Empty;   // UserData用端末No
                // Same value as defaultRingToneSetMA in the interphone save.
                const string defaultRingToneSet = "1&&&&&&" + "1&&&&&&" + "1&&&&&&" + "0&&&&&&" + "0&&&&&&" + "0&&&";
                List<string> terminalName;
                string terminalID;

                for (int i = 1; i < gd.Rows.Count; i++)
                {
                    // The ID is read for every row but used only for registered rows.
                    terminalID = SSCommon.TryParseString(gd.GetData(i, (int)AdIp.端末ID));

                    if (SSCommon.TryParseString(gd.GetData(i, (int)AdIp.WM端末名称)) == SSConstLanguage.LanguageData.AddLblGrid_2)
                    {
                        strTermianlNoUserData = SSCommon.TryParseString(gd.GetData(i, (int)AdIp.端末No));

                        // The number is normalized to the digit count for a maximum of 500, and
                        // user data is written only for a non-empty number. An empty number still
                        // produces an address book entry with an empty first field.
                        if (!string.IsNullOrEmpty(strTermianlNoUserData))
                        {
                            // IP端末：3桁固定
                            int maximum = SSCommon.GetMaximumNumberOfDisplayDigits(500);
                            if (strTermianlNoUserData.Length != maximum)
                            {
                                strTermianlNoUserData = SSCommon.ZeroFillFormat(SSCommon.TryParseInt32(strTermianlNoUserData), maximum);
                            }

                            gd.SetUserData(i, (int)AdIp.端末No, strTermianlNoUserData);
                        }

                        terminalName = new List<string>();
                        terminalName.Add(strTermianlNoUserData);
                        terminalName.Add(string.Empty);

                        // Runs after the interphone save has already filled the same cleared
                        // AddressBook.
                        datas.AddressBook.Add(terminalID, terminalName);

                        if (!datas.RingToneKind.ContainsKey(terminalID))
                        {
                            datas.RingToneKind.Add(terminalID, defaultRingToneSet);
                        }
                    }
                }

                // Applies the same editable colour reset as the interphone save, here for the AdIp
                // name column.
                for (int i = gd.Rows.Fixed; i < gd.Rows.Count; i++)
                {
                    if (gd.Rows[i].Visible)
                    {
                        CellRange cr;
                        cr = gd.GetCellRange(i, (int)AdIp.WM端末名称);
                        if (!cr.StyleDisplay.BackColor.Equals(SSConst.m_ColorUnEditable))
                        {
                            cr.StyleNew.BackColor = SSConst.m_ColorEditable;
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
        /// 相手先登録リスト(ネットワークカメラ)保存
        /// </summary>
        /// <param name="SqlConn"></param>
        /// <param name="datas"></param>
        private void SaveAddressNwCameraListData(SQLiteConnection SqlConn, ref TerminalDataList datas)
        {
            // Makes two passes over the camera grid, both starting at row 2. The first pass reads
            // the address book before it is cleared. The second rebuilds the address book, video
            // settings, registered camera records and profile lists. All writes and deletions run
            // only after the second loop.
            try
            {
                // cameraNo collects camera numbers that are still in NwCameraAddressBook but whose
                // row is no longer labelled as registered; DeleteNwCameraNoSingle removes them
                // later.
                List<int> cameraNo = new List<int>();
                int intCameraNo = 0;      // 端末No
                string strNo = string.Empty;
                string keyName = string.Empty;
                BaseGrid gd = m_Address.gdNwCameraList;
                bool bNoAddress = false;
                List<string> errorList = new List<string>();
                string strNwTermianlNo = string.Empty;
                IPAddress ckIP = null;

                // IX-Station存在時は登録済みカメラ情報を読み込む
                Dictionary<int, List<string>> registCamera = new Dictionary<int, List<string>>();
                string checkTerminal = string.Empty;
                if (MainDataList.SystemData.IxStationExist)
                {
                    // registCamera stays empty when SystemData.IxStationExist is false, and the
                    // host name check below is skipped in that case as well.
                    SSCommon.IsReadRegistedCamera(ref registCamera);
                }

                for (int i = 2; i < gd.Rows.Count; i++)
                {
                    // Reset for each row; it is only set when IxStationExist is true and the row
                    // has a host name.
                    bNoAddress = false;
                    keyName = SSCommon.TryParseString(gd.GetData(i, (int)AdNWCam.WM端末名称));
                    strNo = SSCommon.TryParseString(gd.GetData(i, (int)AdNWCam.端末No));
                    intCameraNo = SSCommon.TryParseInt32(strNo);

                    if (MainDataList.SystemData.IxStationExist && !string.IsNullOrEmpty(SSCommon.TryParseString(gd.GetData(i, (int)AdNWCam.ホスト名))))
                    {
                        // Only the address column of the active transmission is checked. "IPv4"
                        // checks AdNWCam.IPアドレス, and any other value checks the IPv6 column.
                        if ("IPv4" == MainDataList.SystemData.Transmission)
                        {
                            if (string.IsNullOrEmpty(SSCommon.TryParseString(gd.GetData(i, (int)AdNWCam.IPアドレス))))
                            {
                                bNoAddress = true;
                            }
                        }
                        else // IPv6
                        {
                            if (string.IsNullOrEmpty(SSCommon.TryParseString(gd.GetData(i, (int)AdNWCam.IPアドレスIPv6))))
                            {
                                bNoAddress = true;
                            }
                        }

                        // Once bNoAddress is set, registered cameras with this number that still
                        // have an address for the current transmission are collected. They are
                        // deleted later through DeleteNetworkCameraNo with true.
                        if (bNoAddress)
                        {
                            foreach (int key in registCamera.Keys)
                            {
                                // Looks for stored entries whose number equals this row's number.
                                // strNwTermianlNo is reused here to hold that entry's stored
                                // address for the current transmission.
                                checkTerminal = SSCommon.GetArrayItem(registCamera[key], (int)SSConst.RegistCameraKey.REGIST_CAMERA_KEY_NUM);
                                if (intCameraNo == SSCommon.TryParseInt32(checkTerminal))
                                {
                                    if ("IPv4" == MainDataList.SystemData.Transmission)
                                    {
                                        strNwTermianlNo = SSCommon.GetArrayItem(registCamera[key], (int)SSConst.RegistCameraKey.REGIST_CAMERA_KEY_IPADRSV4);
                                    }
                                    else if ("IPv6" == MainDataList.SystemData.Transmission)
                                    {
                                        strNwTermianlNo = SSCommon.GetArrayItem(registCamera[key], (int)SSConst.RegistCameraKey.REGIST_CAMERA_KEY_IPADRSV6);
                                    }

                                    // Each number is listed at most once, even when several stored
                                    // entries match it.
                                    if (!string.IsNullOrEmpty(strNwTermianlNo) && !errorList.Contains(checkTerminal))
                                    {
                                        errorList.Add(checkTerminal);
                                    }
                                }
                            }
                        }
                    }

                    // Must run before NwCameraAddressBook.Clear below, because the search reads
                    // the old book. A result of 0 or more means the number was found.
                    if ((keyName != SSConstLanguage.LanguageData.AddLblGrid_2) && (0 <= SSCommon.SearchNwCameraAddressBookByNo(datas.NwCameraAddressBook, strNo)))
                    {
                        cameraNo.Add(intCameraNo);
                    }
                }

                // 端末情報の更新
                datas.NwCameraAddressBook.Clear();
                // Both stores are rebuilt from the grid in the second pass, and registered rows
                // get consecutive keys starting at 0.
                datas.NwCameraVideoSet.Clear();

                string ipAddress = string.Empty;
                string ipAddressV6 = string.Empty;
                // updateData collects lines for WriteProfileList, internalUpdateData holds lines
                // per device type for WriteIntarnalProfileList, and nwCameraVideoSet holds one
                // record per grid row for WriteRegistedCamera.
                List<string> updateData = new List<string>();
                Dictionary<string, List<string>> internalUpdateData = new Dictionary<string, List<string>>();
                Dictionary<int, List<string>> nwCameraVideoSet = new Dictionary<int, List<string>>();
                List<string> cameraProfList = new List<string>();
                List<int> cameraNoToDelete = new List<int>();
                // digits is only set when there are cameras to delete.
                int digits = 0;
                // cameraNoToDelete starts with every camera number held in m_CameraList. Numbers still present
                // in the grid are removed from it in the loop below, so what remains are the
                // cameras to delete.
                foreach (int key in m_CameraList.Keys)
                {
                    // Empty m_CameraList entries are skipped, so they never lead to a deletion.
                    if (0 < m_CameraList[key].Count)
                    {
                        strNo = SSCommon.GetArrayItem(m_CameraList[key], (int)SSConst.RegistCameraKey.REGIST_CAMERA_KEY_NUM);
                        cameraNoToDelete.Add(SSCommon.TryParseInt32(strNo));
                    }
                }

                bool bRegistered = false;

                // 元のプロファイルリストを取得する
                Dictionary<int, List<string>> registCameraProfileList = SSCommon.ReadProfileList();

                // Every interphone device type key gets a list up front, even when no camera adds
                // to it, and each of these lists is written at the end.
                foreach (string strKey in MainDataList.DeviceTypes.Keys)
                {
                    if (Device.IsInterphone(MainDataList.DeviceTypes[strKey].KeyName))
                    {
                        internalUpdateData.Add(strKey, new List<string>());
                    }
                }

                int readIndex = 0;
                // Per-device profiles read for m_DeviceType; a row's video profile is chosen from
                // the profiles listed here.
                Dictionary<int, List<string>> internalProfileList = SSCommon.ReadInternalProfileList(m_DeviceType);
                for (int i = 2; i < gd.Rows.Count; i++)
                {
                    // Every row builds both lists, registered or not. Only registered rows reach
                    // the address book, while every row's cameraRecord goes to
                    // WriteRegistedCamera.
                    bRegistered = false;
                    keyName = SSCommon.TryParseString(gd.GetData(i, (int)AdNWCam.WM端末名称));
                    if (keyName == SSConstLanguage.LanguageData.AddLblGrid_2)
                    {
                        bRegistered = true;
                    }

                    List<string> addressBookEntry = new List<string>();
                    List<string> cameraRecord = new List<string>();

                    strNo = SSCommon.TryParseString(gd.GetData(i, (int)AdNWCam.端末No));
                    addressBookEntry.Add(strNo);
                    cameraRecord.Add(strNo);

                    intCameraNo = SSCommon.TryParseInt32(strNo);
                    // A number still present in the grid is taken off the delete list, whether or
                    // not its row is registered.
                    if (cameraNoToDelete.Contains(intCameraNo))
                    {
                        cameraNoToDelete.Remove(intCameraNo);
                    }

                    addressBookEntry.Add(SSCommon.TryParseString(gd.GetData(i, (int)AdNWCam.TTS_UDP)));
                    cameraRecord.Add(SSCommon.TryParseString(gd.GetData(i, (int)AdNWCam.TTS_UDP)));

                    // The camera type comes from the cell's user data, not from its displayed
                    // text.
                    addressBookEntry.Add(SSCommon.TryParseString(gd.GetUserData(i, (int)AdNWCam.ネットワークカメラ種別)));
                    cameraRecord.Add(SSCommon.TryParseString(gd.GetUserData(i, (int)AdNWCam.ネットワークカメラ種別)));

                    addressBookEntry.Add(SSCommon.TryParseString(gd.GetData(i, (int)AdNWCam.URL)));
                    cameraRecord.Add(SSCommon.TryParseString(gd.GetData(i, (int)AdNWCam.URL)));

                    addressBookEntry.Add(SSCommon.TryParseString(gd.GetData(i, (int)AdNWCam.ユーザ名)));
                    cameraRecord.Add(SSCommon.TryParseString(gd.GetData(i, (int)AdNWCam.ユーザ名)));

                    // addressBookEntry goes into the address book and cameraRecord into the IX-Station record. Only
                    // cameraRecord carries the host name as its own field, and it always keeps both raw
                    // addresses.
                    strNwTermianlNo = SSCommon.TryParseString(gd.GetData(i, (int)AdNWCam.ホスト名));
                    cameraRecord.Add(strNwTermianlNo);

                    ipAddress = SSCommon.TryParseString(gd.GetData(i, (int)AdNWCam.IPアドレス));
                    // Text that IPAddress.TryParse rejects is stored as empty, and the raw cell
                    // text is not kept anywhere.
                    if (false == IPAddress.TryParse(ipAddress, out ckIP))
                    {
                        // IPアドレスでない場合
                        ipAddress = string.Empty;
                    }

                    // On "NewIX" with IPv4 transmission, a non-empty host name takes the IPv4 slot
                    // of the address book entry instead of the address. The IPv6 check below does
                    // the same for the IPv6 slot.
                    if ("IPv4" == MainDataList.SystemData.Transmission && !string.IsNullOrEmpty(strNwTermianlNo) && "NewIX" == m_ReleaseType)
                    {
                        addressBookEntry.Add(strNwTermianlNo);
                    }
                    else
                    {
                        addressBookEntry.Add(ipAddress);    // IPv4アドレス
                    }

                    // cameraRecord ends up as number, TTS_UDP, type, URL, user name, host name,
                    // IPv4 address and IPv6 address.
                    cameraRecord.Add(ipAddress);

                    ipAddressV6 = SSCommon.TryParseString(gd.GetData(i, (int)AdNWCam.IPアドレスIPv6));
                    if (false == IPAddress.TryParse(ipAddressV6, out ckIP))
                    {
                        // IPアドレスでない場合
                        ipAddressV6 = string.Empty;
                    }

                    if ("IPv6" == MainDataList.SystemData.Transmission && !string.IsNullOrEmpty(strNwTermianlNo) && "NewIX" == m_ReleaseType)
                    {
                        addressBookEntry.Add(strNwTermianlNo);
                    }
                    else
                    {
                        addressBookEntry.Add(ipAddressV6);    // IPv6アドレス
                    }

                    cameraRecord.Add(ipAddressV6);

                    // addressBookEntry ends up as number, TTS_UDP, type, URL, user name, IPv4 slot
                    // and IPv6 slot. Only "NewIX" then appends the image display and audio output
                    // settings, converted through GetDicsStringKey with
                    // ComboBoxItems.MakeEnableOrDisable, and keeps the displayed text as user
                    // data.
                    if ("NewIX" == m_ReleaseType)
                    {
                        string strImageDisplay = SSCommon.TryParseString(gd.GetData(i, (int)AdNWCam.画像の表示));
                        string convertImageDisplay = SSCommon.GetDicsStringKey(ComboBoxItems.MakeEnableOrDisable, strImageDisplay);
                        addressBookEntry.Add(convertImageDisplay);

                        string strAudioOutput = SSCommon.TryParseString(gd.GetData(i, (int)AdNWCam.音声の出力));
                        string convertAudioOutput = SSCommon.GetDicsStringKey(ComboBoxItems.MakeEnableOrDisable, strAudioOutput);
                        addressBookEntry.Add(convertAudioOutput);

                        gd.SetUserData(i, (int)AdNWCam.画像の表示, strImageDisplay);
                        gd.SetUserData(i, (int)AdNWCam.音声の出力, strAudioOutput);
                    }

                    if (bRegistered)
                    {
                        List<string> videoSet = new List<string>();
                        // The key is the current count, so registered cameras are numbered 0, 1, 2
                        // in grid order.
                        datas.NwCameraAddressBook.Add(datas.NwCameraAddressBook.Count, addressBookEntry);
                        string readVideoSet = string.Empty;

                        // A video setting is added only when the original profile list has this
                        // camera number. It holds the number, the TTS_UDP value and one profile.
                        if (registCameraProfileList.ContainsKey(intCameraNo))
                        {
                            videoSet.Add(SSCommon.GetArrayItem(cameraRecord, 0));
                            videoSet.Add(SSCommon.GetArrayItem(cameraRecord, 1));

                            // 映像設定
                            if (internalProfileList.ContainsKey(intCameraNo))
                            {
                                readIndex = 0;
                                // Picks the first original profile that also appears in
                                // internalProfileList for this number. With no match, or no
                                // internal entry for the number, the profile is left empty.
                                for (; readIndex < registCameraProfileList[intCameraNo].Count; readIndex++)
                                {
                                    if (internalProfileList[intCameraNo].Contains(registCameraProfileList[intCameraNo][readIndex]))
                                    {
                                        readVideoSet = registCameraProfileList[intCameraNo][readIndex];
                                        break;
                                    }
                                }
                            }

                            videoSet.Add(readVideoSet);
                            datas.NwCameraVideoSet.Add(datas.NwCameraVideoSet.Count, videoSet);
                        }
                    }

                    nwCameraVideoSet.Add(nwCameraVideoSet.Count, cameraRecord);

                    string profileData = string.Empty;
                    // Profiles are looked up by the active transmission's address, or by the host
                    // name when that address is empty or was rejected above.
                    string profileKey = "IPv4" == MainDataList.SystemData.Transmission ? ipAddress : ipAddressV6;
                    if (!IPAddress.TryParse(profileKey, out ckIP))
                    {
                        profileKey = strNwTermianlNo;
                    }

                    // Each profile line is the camera number, then "&&&", then the stored profile
                    // text; for number "03" and profile text P the line is "03&&&P".
                    if (m_ProfileList.ContainsKey(profileKey))
                    {
                        for (int j = 0; j < m_ProfileList[profileKey].Count; j++)
                        {
                            profileData = strNo + "&&&";
                            profileData += SSCommon.GetArrayItem(m_ProfileList[profileKey], j);
                            updateData.Add(profileData);
                        }
                    }

                    // 端末ごとプロファイルの登録内容を作成する
                    foreach (string strKey in MainDataList.DeviceTypes.Keys)
                    {
                        // Lines per device type are collected only for interphone types that
                        // already have a list in internalUpdateData and have profiles under this
                        // key.
                        if (Device.IsInterphone(MainDataList.DeviceTypes[strKey].KeyName)
                         && m_InternalProfileList.ContainsKey(profileKey)
                         && m_InternalProfileList[profileKey].ContainsKey(strKey)
                         && internalUpdateData.ContainsKey(strKey))
                        {
                            for (int j = 0; j < m_InternalProfileList[profileKey][strKey].Count; j++)
                            {
                                profileData = strNo + "&&&";
                                profileData += SSCommon.GetArrayItem(m_InternalProfileList[profileKey][strKey], j);
                                internalUpdateData[strKey].Add(profileData);
                            }
                        }
                    }
                }

                // 削除分がある場合
                if (0 < cameraNo.Count)
                {
                    // Removes the cameras that were unregistered in the grid from
                    // MainDataList.TerminalList for m_DeviceTypeName.
                    List<string> deleteCameraNo = new List<string>();
                    SSCommon.DeleteNwCameraNoSingle(ref MainDataList.TerminalList, m_DeviceTypeName, ref deleteCameraNo, cameraNo);
                }

                // IX-Stationの登録データ更新
                SSCommon.WriteRegistedCamera(nwCameraVideoSet);
                // プロファイルリストを上書きする
                SSCommon.WriteProfileList(updateData);
                // 端末ごとプロファイルを書く
                foreach (string strKey in MainDataList.DeviceTypes.Keys)
                {
                    // The lists are written for every interphone type, so a type with no camera
                    // profiles receives an empty list.
                    if (Device.IsInterphone(MainDataList.DeviceTypes[strKey].KeyName)
                     && internalUpdateData.ContainsKey(strKey))
                    {
                        SSCommon.WriteIntarnalProfileList(internalUpdateData[strKey], strKey);
                    }
                }

                // Reloads the camera data after the writes above and before the deletions below.
                ReadNwCameraData();

                if (0 < cameraNoToDelete.Count)
                {
                    // Numbers to delete are formatted to the digit count for a maximum of 50, or
                    // 500 on "NewIX", and then passed to DeleteNetworkCameraNo with false.
                    int maximum = 50;
                    if ("NewIX" == m_ReleaseType)
                    {
                        maximum = 500;
                    }

                    digits = SSCommon.GetMaximumNumberOfDisplayDigits(maximum);

                    foreach (int no in cameraNoToDelete)
                    {
                        cameraProfList.Add(SSCommon.ZeroFillFormat(no, digits));
                    }

                    SSCommon.DeleteNetworkCameraNo(SqlConn, cameraProfList, false);

                    // On "NewIX", ClearAddressInterphoneListData is then run on the terminal list,
                    // and only when cameras were deleted.
                    if ("NewIX" == m_ReleaseType)
                    {
                        ClearAddressInterphoneListData(MainDataList.TerminalList);
                    }
                }

                // These deletions run after the cameraNoToDelete deletions and the ReadNwCameraData reload, and
                // they pass true instead of false.
                if (0 < errorList.Count)
                {
                    // These numbers keep the text stored with the registered camera and are not
                    // reformatted the way cameraProfList is.
                    SSCommon.DeleteNetworkCameraNo(SqlConn, errorList, true);
                }
            }
            catch (Exception ex)
            {
                // Logs the exception with this class and method name, then rethrows so that
                // IsSaveTerminalData reports it.
                SSCommon.WriteLog("Exception::SystemDataRegistration::" + MethodBase.GetCurrentMethod().Name + " ::" + ex);
                throw;
            }
        }

        /// <summary>
        /// グループ登録保存
        /// </summary>
        /// <param name="datas"></param>
        private void SaveGroupData(ref TerminalDataList datas)
        {
            // グループ設定
            BaseGrid gd = m_Group.GroupListGrid;

            // Rebuilds CallGroupMain from the group grid columns and saves the member composition.
            // It then passes group IDs that changed, compared by position, to UpdateGroupNo.
            try
            {
                // 移行前の所属端末 
                Dictionary<string, string> updateData = new Dictionary<string, string>();
                // checkKey keeps the group terminal IDs from before the save, in the enumeration
                // order of CallGroupMain, so they can be compared by position with the new grid.
                List<string> checkKey = new List<string>();

                foreach (int groupNo in datas.CallGroupMain.Keys)
                {
                    checkKey.Add(datas.CallGroupMain[groupNo][(int)TBConst.CallGroupKey.グループ端末ID]);
                }

                // 使う列数を変更
                int maximum = "NewIX" == m_ReleaseType ? 2 : 1;

                // groupCol maps each grid column that has a non-empty ID to that ID, for
                // SaveGroupCompositionData.
                Dictionary<int, string> groupCol = new Dictionary<int, string>();

                datas.CallGroupMain.Clear();
                // On "NewIX" each group takes two columns, otherwise one. The loop steps by
                // maximum and reads only the first column of each group.
                for (int i = (int)SSConst.COL.GROUP_DATA_COL_BEGIN; i < gd.Cols.Count; i += maximum)
                {
                    // A column with an empty ID produces no group, but it still takes part in the
                    // comparison below.
                    string id = SSCommon.TryParseString(gd.GetData((int)SSConst.ROW.GROUP_ID_ROW, i)); // ID部

                    if (!string.IsNullOrEmpty(id))
                    {
                        List<string> callGroup = new List<string>();
                        string gName = SSCommon.TryParseString(gd.GetData((int)SSConst.ROW.GROUP_NAME_ROW, i)); // グループ名
                        string gChime = string.Empty;
                        string language = MainDataList.SupportData.Language;

                        // For language codes "1", "7" and "6" the chime is the cell's displayed
                        // data; for any other code it is the cell's user data.
                        switch (language)
                        {
                            case "1":
                            case "7":
                            case "6":
                                gChime = SSCommon.TryParseString(gd.GetData((int)SSConst.ROW.GROUP_CHIME_ROW_OTHER, i));  // グループ呼出音
                                break;

                            default:
                                gChime = SSCommon.TryParseString(gd.GetUserData((int)SSConst.ROW.GROUP_CHIME_ROW_OTHER, i));  // グループ呼出音
                                break;
                        }

                        callGroup.Add(id);
                        callGroup.Add(gName);
                        callGroup.Add(gChime);

                        // New keys are the running count, so groups are numbered 0, 1, 2 in column
                        // order, and columns with empty IDs leave no gap.
                        datas.CallGroupMain.Add(datas.CallGroupMain.Count, callGroup);  // 端末ごとのグループリスト

                        groupCol.Add(i, id);
                    }

                    // checkIndex is the group position, the column offset divided by the step.
                    // With a step of 2, the third group's column gives an index of 2.
                    int checkIndex = (i - (int)SSConst.COL.GROUP_DATA_COL_BEGIN) / maximum;

                    // 値が取得できていない場合
                    if (checkKey.Count <= checkIndex)
                    {
                        // Group positions beyond the old list have nothing to compare with, so
                        // they are skipped.
                        continue;
                    }

                    // Where old and new IDs at the same position differ, the pair is recorded old
                    // to new, even when the new ID is empty. For old IDs A, B and new IDs A, C,
                    // updateData becomes B to C.
                    if (id != checkKey[checkIndex])
                    {
                        updateData.Add(checkKey[checkIndex], id);
                    }
                }

                // グループ登録(所属端末)情報を保存する
                SaveGroupCompositionData(ref datas, groupCol);

                // The composition is saved with the new column map first. UpdateGroupNo then
                // receives the old-to-new pairs, and is only called when at least one ID changed.
                if (0 < updateData.Count)
                {
                    List<string> notLive = new List<string>();
                    SSCommon.UpdateGroupNo(ref datas, SSCommon.g_TerminalNumber, updateData, ref notLive);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
