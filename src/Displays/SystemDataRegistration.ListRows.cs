/*
 * Fills single rows of three address grids on the `m_Address` view and checks one of them against
 * stored data. The interphone, door-station and network-camera grids each get a row from a record,
 * plus an address book keyed by station number or looked up by camera number. Rows are built from
 * the record and from shared form state: `m_ReleaseType`, the language in `MainDataList`,
 * `m_CmbSetting` and the internal profile tables. While a row is built, each cell's displayed
 * value and its UserData are set side by side. A combo box is wired as the column 1 editor, and
 * `NewIX` releases get extra image and live-flag columns. The comparison methods go the other way:
 * they walk `MainDataList.IPTerminalList`, find each station's grid row by number and compare its
 * cells field by field.
 */
using C1.Win.C1FlexGrid;
using SupportTool.Commons;
using SupportTool.ConfigFiles;
using SupportTool.Controls;
using SupportTool.Forms;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Windows.Forms;

namespace SupportTool.Displays
{
    /// <summary>
    /// システムデータ登録クラス
    /// </summary>
    public partial class SystemDataRegistration : ChildDisplay
    {
        #region 屋内-インターホン情報（リスト）

        /// <summary>
        /// 屋内-インターホン情報（リスト）の画面表示１行設定
        /// </summary>
        /// <param name="row">行</param>
        /// <param name="strSeqNo">No</param>
        /// <param name="datasBase">屋内-基本データのデータリスト</param>
        /// <param name="addressBook">アドレス帳のデータリストの
        ///                            ブッククラス</param>
        private void SetInterphoneListDataOneRow(
            int row
            , string strSeqNo
            , TerminalBaseDataList datasBase
            , Dictionary<string
                , List<string>> addressBook)
        {
            // Every cell written below belongs to the row index passed in, so the caller must
            // already have added that row to the interphone grid.
            BaseGrid gd = m_Address.gdInterphoneList;

            try
            {
                gd.SetData(row, 0, strSeqNo);

                // The node number read here is used twice: it is shown in column 2 and later used
                // as the key into the address book.
                string strInterNo = SSCommon.TBDataListRead(
                    datasBase
                    , "BI_NODE_NO");
                gd.SetData(
                    row
                    , 2
                    , strInterNo);

                gd.SetData(
                    row, 3
                    , SSCommon.TBDataListRead(
                        datasBase
                        , "BI_DEVICE_NAME"));

                // The pronunciation name is read once and reused, because it goes both to the
                // visible cell and to its UserData.
                string applicantName = SSCommon.TBDataListRead(
                    datasBase
                    , "BI_DEVICE_PRONUNCIATION_NAME");

                //日本語のとき申請者名入力補助末調整
                string language = MainDataList.SupportData.Language;
                // Only language codes 1, 7 and 6 show the pronunciation name in column 4; any
                // other code blanks the visible cell.
                if ("1" == language
                    || "7" == language
                    || "6" == language)
                {
                    gd.SetData(
                        row
                        , 4
                        , applicantName);
                }
                else
                {
                    gd.SetData(
                        row, 4
                        , string.Empty);
                }

                // The raw pronunciation name is kept as UserData whatever the language, so it is
                // not lost when column 4 is shown blank.
                gd.SetUserData(
                    row
                    , 4
                    , applicantName);

                gd.SetData(
                    row, 5
                    , SSCommon.TBDataListRead(
                        datasBase
                        , "BI_LOCATION"));

                string deviceType = SSCommon.TBDataListRead(
                    datasBase
                    , "BI_DEVICE_TYPE");

                // Column 6 shows the compatible type name, while the raw device type is stored as
                // UserData just below so the original code stays available.
                string strType = Device.GetCompatibleTypeName(deviceType);

                gd.SetData(
                    row
                    , 6
                    , strType);

                gd.SetUserData(
                    row
                    , 6
                    , deviceType);

                //IPアドレスの設定
                string ip4 = string.Empty;
                string ip6 = string.Empty;

                //IPアドレス
                string strHostName = SSCommon.TBDataListRead(
                    datasBase
                    , "NE_HOST_NAME");

                // A non-empty host name wins over both literal addresses: it is written to the
                // IPv4 and IPv6 columns alike. Example: host "cam1" puts "cam1" in columns 7 and
                // 8, whatever `NE_IPV4_SRC_ADDR` holds.
                if (!string.IsNullOrEmpty(strHostName))
                {
                    ip4 = strHostName;
                    ip6 = strHostName;
                }
                else
                {
                    ip4 = SSCommon.TBDataListRead(
                        datasBase
                        , "NE_IPV4_SRC_ADDR");
                    ip6 = SSCommon.TBDataListRead(
                        datasBase
                        , "NE_IPV6_SRC_ADDR");
                }

                gd.SetData(
                    row
                    , 7, ip4);
                gd.SetData(
                    row
                    , 8, ip6);

                // Only the `NewIX` release gets the camera-select image in column 10. The row is
                // grown to the image height plus 3 pixels, but never shrunk below the grid's
                // default row size.
                if ("NewIX" == m_ReleaseType)
                {
                    gd.SetCellImage(row
                        , 10
                        , SSCommon.g_ImgCamSelectButton);
                    gd.Rows[row].Height =
                        Math.Max(
                            gd.Rows.DefaultSize
                            , SSCommon.g_ImgCamSelectButton.Height + 3);
                }

                // Each row gets its own drop-down-only combo box, attached as the editor of that
                // row's column 1 cell style. Selection changes go to
                // `Address_cmbTerminal_SelectedIndexChanged`.
                ComboBox cb = new System.Windows.Forms.ComboBox();
                cb.DropDownStyle = ComboBoxStyle.DropDownList;
                cb.Font = new System.Drawing.Font(
                    SSCommon.g_DefaultFont, 9f);
                cb.SelectedIndexChanged += new EventHandler(
                    Address_cmbTerminal_SelectedIndexChanged);
                CellRange cr;
                // The device type must be a key of `MainDataList.DeviceTypes`, because its
                // `KeyName` selects the combo list below.
                string titleKeyName =
                    MainDataList.DeviceTypes[deviceType].KeyName;

                // The `IX` release, or a title key of `IX-MV` or `IXW-MA`, gets the `m_CmbSetting`
                // items. Every other case gets the `m_CmbSettingSip` items.
                if ("IX" == m_ReleaseType || "IX-MV" == titleKeyName
                    || "IXW-MA" == titleKeyName)
                {
                    cr = gd.GetCellRange(
                        row
                        , 1);
                    cb.Items.AddRange(m_CmbSetting.Values.ToArray());
                    cr.StyleNew.Editor = cb;
                }
                else
                {
                    cr = gd.GetCellRange(
                        row
                        , 1);
                    cb.Items.AddRange(m_CmbSettingSip.Values.ToArray());
                    cr.StyleNew.Editor = cb;
                }

                // Column 1 is filled only for node numbers found in the address book; other rows
                // keep whatever column 1 already holds.
                if (addressBook.ContainsKey(strInterNo))
                {
                    // The book entry is read by position: item 1 equal to "1" shows "SIP", and any
                    // other value shows the `AddLblGrid_2` label. Item 0 holds the camera address
                    // number.
                    if (addressBook[strInterNo][1] == "1")
                    {
                        gd.SetData(row
                            , 1
                            , "SIP");
                    }
                    else
                    {
                        gd.SetData(row
                            , 1
                            , SSConstLanguage.LanguageData.AddLblGrid_2);
                    }

                    // With `NewIX`, item 0 of the entry goes to column 9 both as the displayed
                    // value and as UserData.
                    if ("NewIX" == m_ReleaseType)
                    {
                        string strCamAddressNo =
                            addressBook[strInterNo][0];
                        gd.SetData(
                            row
                            , 9
                            , strCamAddressNo);
                        gd.SetUserData(
                            row
                            , 9
                            , strCamAddressNo);
                    }
                }

                //UserDataの設定
                gd.SetUserData(row
                    , 1
                    , gd.GetData(row, 1));
            }
            catch (Exception)
            {
                throw;
            }
        }

        #endregion 屋内-インターホン情報（リスト）

        #region ドアホン-ドアステーション情報（リスト）

        /// <summary>
        /// ドアホン-ドアステーション情報（リスト）の画面表示１行設定
        /// </summary>
        /// <param name="row">行</param>
        /// <param name="datasIP">IP共通のデータリスト</param>
        /// <param name="addressBook">アドレス帳のデータリストのブッククラス</param>
        private void SetIpTerminalListDataOneRow(
            int row
            , TerminalBaseDataList datasIP
            , Dictionary<string, List<string>> addressBook)
        {
            // Works like the interphone row setter, but on the door-station grid and without type,
            // IP-address or language-blanking columns.
            BaseGrid gd = m_Address.gdIpTerminalList;

            try
            {
                //No
                int maxNum = SSCommon.GetMaximumNumberOfDisplayDigits(
                    9999);
                // `row - 1 + 1` equals `row`, so the number shown is the row index. Example: row 3
                // is shown as 3, zero-filled to the width computed for 9999.
                int currentNum = row - 1
                    + 1;
                //修正No.835 先頭が"00"にならないように修正
                gd.SetData(
                    row
                    , 0
                    , SSCommon.ZeroFillFormat(currentNum, maxNum));

                //ドアステーション番号
                string strIpTermNo = SSCommon.TBDataListRead(
                    datasIP
                    , "SI_IP_TERMINAL_NO");
                gd.SetData(
                    row
                    , 2
                    , strIpTermNo);

                //ドアステーション名
                gd.SetData(
                    row
                    , 3
                    , SSCommon.TBDataListRead(
                        datasIP
                        , "SI_IP_TERMINAL_NAME"));

                // The kana name is written only for language codes 1, 7 and 6. Unlike the
                // interphone grid, there is no else branch and no UserData copy, so other
                // languages leave column 4 as it was.
                string langKana = SSCommon.TBDataListRead(
                    datasIP
                    , "SI_IP_TERMINAL_KANA");
                string language = MainDataList.SupportData.Language;
                if ("1" == language
                    || "7" == language
                    || "6" == language)
                {
                    gd.SetData(row
                        , 4
                        , langKana);
                }

                //設置場所
                gd.SetData(
                    row
                    , 5
                    , SSCommon.TBDataListRead(
                        datasIP
                        , "SI_IP_TERMINAL_LOC"));

                // For `NewIX` the camera-select image sits in column 7 here, not column 10. The
                // row height follows the same image-height-plus-3 rule.
                if ("NewIX" == m_ReleaseType)
                {
                    gd.SetCellImage(row
                        , 7
                        , SSCommon.g_ImgCamSelectButton);
                    gd.Rows[row].Height =
                        Math.Max(
                            gd.Rows.DefaultSize
                            , SSCommon.g_ImgCamSelectButton.Height + 3);
                }

                // The door-station combo always lists `m_CmbSetting` items. Its changes go to
                // `Address_cmbIpTerminal_SelectedIndexChanged`.
                ComboBox cb = new System.Windows.Forms.ComboBox();
                cb.DropDownStyle = ComboBoxStyle.DropDownList;
                cb.Font = new System.Drawing.Font(
                    SSCommon.g_DefaultFont, 9f);
                cb.Items.AddRange(m_CmbSetting.Values.ToArray());
                cb.SelectedIndexChanged +=
                    new EventHandler(Address_cmbIpTerminal_SelectedIndexChanged);
                CellRange cr = gd.GetCellRange(
                    row
                    , 1);
                cr.StyleNew.Editor = cb;

                // A station found in the address book gets the `AddLblGrid_2` label in column 1.
                // Item 0 of its entry, the camera address number, goes to column 6 as value and
                // UserData, for every release type.
                if (addressBook.ContainsKey(strIpTermNo))
                {
                    gd.SetData(row
                        , 1
                        , SSConstLanguage.LanguageData.AddLblGrid_2);
                    string strCamAddressNo = addressBook[strIpTermNo][0];
                    gd.SetData(row
                        , 6
                        , strCamAddressNo);
                    gd.SetUserData(row
                        , 6
                        , strCamAddressNo);
                }

                //UserDataの設定
                gd.SetUserData(row
                    , 1
                    , gd.GetData(row, 1));
            }
            catch (Exception)
            {
                throw;
            }
        }

        #endregion ドアホン-ドアステーション情報（リスト）

        #region ネットワークカメラ情報（リスト）

        /// <summary>
        /// ネットワークカメラ情報（リスト）の画面表示１行設定
        /// </summary>
        /// <param name="aryData">ネットワークカメラ詳細設定一行分の配列</param>
        private bool SetNwCameraListDataOneRow(
            List<string> aryData, Dictionary<int, List<string>>
            NwCameraAddressBook)
        {
            bool rtn = false;

            try
            {
                // Unlike the two methods above, this one adds its own row, and only after the
                // camera number passes the range check.
                BaseGrid gd = m_Address.gdNwCameraList;

                //内線数
                int intInAddressMax =
                    "NewIX" == m_ReleaseType
                    ? MainDataList.InputStyle[
                        "SI_ADDRESS_ASSO_IPCAMERA"].MaxInput
                    : 50;

                //フォーマット桁数
                int uiMaxNum =
                    "NewIX" == m_ReleaseType
                    ? SSCommon.GetMaximumNumberOfDisplayDigits(
                        500)
                    : SSCommon.GetMaximumNumberOfDisplayDigits(
                        50);
                int row = 0;

                //No
                string strNo = SSCommon.GetArrayItem(
                    aryData
                    , 0);

                int intNo = SSCommon.TryParseInt32(strNo);
                // A number that is not positive or is above the maximum makes the method return
                // false without adding a row. Example: with a maximum of 50, "51" or "0" is
                // rejected.
                if (0 >= intNo || intInAddressMax < intNo)
                {
                    return rtn;
                }

                gd.Rows.Add();

                row = gd.Rows.Count - 1;

                // The number is re-formatted only when its text length differs from the display
                // width. Example: with width 3, "7" and "07" are rebuilt from 7, while "007" is
                // kept as given.
                if (uiMaxNum != strNo.Length)
                {
                    //台数、set数が二桁以下の場合は0埋めを行う
                    strNo =
                        SSCommon.ZeroFillFormat(intNo, uiMaxNum);
                }

                // The number is written to column 2 in its zero-filled form, and that same string
                // is later used for the address-book search.
                gd.SetData(row
                    , 2
                    , strNo);

                //アドレス
                gd.SetData(row, 3
                    , SSCommon.GetArrayItem(aryData
                        , 1));

                //用途
                string strNote = SSCommon.GetArrayItem(aryData
                    , 2);

                string language = MainDataList.SupportData.Language;
                // The purpose note follows the same language rule as the interphone pronunciation:
                // shown for codes 1, 7 and 6, blank otherwise, and always kept as UserData.
                if ("1" == language
                    || "7" == language
                    || "6" == language)
                {
                    gd.SetData(
                        row
                        , 4
                        , strNote);
                }
                else
                {
                    gd.SetData(
                        row
                        , 4
                        , string.Empty);
                }
                gd.SetUserData(row, 4
                    , strNote);

                string strIpV4AppAddress = SSCommon.GetArrayItem(aryData
                    , 6);
                string strIpV6AppAddress = SSCommon.GetArrayItem(aryData
                    , 7);
                string strHostName = SSCommon.GetArrayItem(
                    aryData
                    , 5);

                gd.SetData(
                    row
                    , 6
                    , strIpV4AppAddress);
                gd.SetData(
                    row
                    , 7
                    , strIpV6AppAddress);
                gd.SetData(
                    row
                    , 5
                    , strHostName);

                string apliAddress = string.Empty;
                int apliAddressIndex = 0;
                // The transmission setting decides which app address is checked and which column
                // (6 or 7) it lives in. Any other value is only logged, leaving the address empty
                // and the column index 0.
                if (MainDataList.SystemData.Transmission.Equals("IPv4"))
                {
                    apliAddress = strIpV4AppAddress;
                    apliAddressIndex = 6;
                }
                else if (MainDataList.SystemData.Transmission.Equals("IPv6"))
                {
                    apliAddress = strIpV6AppAddress;
                    apliAddressIndex = 7;
                }
                else
                {
                    SSCommon.WriteLog("Error::SystemDataRegistration::"
                        + MethodInfo.GetCurrentMethod().Name
                        + "::Transmission=["
                        + MainDataList.SystemData.Transmission
                        + "] NG");
                }

                //入力文字エラー対応 start　※アプリケーションアドレスが変わるとエラー回避される
                IPAddress tempAppAddress = null;
                // For the `IX` release, an app address that does not parse as an IP address is
                // overwritten in its column by the host name.
                if ("IX" == m_ReleaseType)
                {
                    if (!IPAddress.TryParse(apliAddress, out tempAppAddress))
                    {
                        gd.SetData(row, apliAddressIndex, strHostName);
                    }
                }
                //入力文字エラー対応 end

                gd.SetData(
                    row
                    , 8
                    , SSCommon.GetArrayItem(
                        aryData
                        , 3));

                string strPort = SSCommon.GetArrayItem(
                    aryData
                    , 4);
                gd.SetData(
                    row
                    , 9
                    , strPort);

                // Every camera row gets a delete-button image in column 12, and its height is
                // raised to fit it as in the other grids.
                gd.SetCellImage(row
                    , 12
                    , SSCommon.g_ImgDeleteButton);
                gd.Rows[row].Height =
                    Math.Max(
                        gd.Rows.DefaultSize
                        , SSCommon.g_ImgDeleteButton.Height + 3);

                ComboBox cb = new System.Windows.Forms.ComboBox();
                cb.Font = new System.Drawing.Font(
                    SSCommon.g_DefaultFont, 9f);
                cb.DropDownStyle = ComboBoxStyle.DropDownList;
                cb.Items.AddRange(m_CmbSetting.Values.ToArray());
                cb.SelectedIndexChanged +=
                    new EventHandler(Address_NwCameraListCombo_SelectedIndexChanged);
                // The same combo is set both as the editor of the whole column 1 and as the editor
                // of this row's cell style. Each later call replaces the column editor with the
                // newest combo.
                m_Address.gdNwCameraList.Cols[1].Editor = cb;

                //再入力用のカメラ発信用設定を設定
                CellRange cr = gd.GetCellRange(
                    row
                    , 1);
                cr.StyleNew.Editor = cb;

                // The search uses the zero-filled number string. A negative index means the camera
                // is not in the address book, so column 1 is left untouched.
                int index = SSCommon.SearchNwCameraAddressBookByNo(NwCameraAddressBook, strNo);
                if (0 <= index)
                {
                    gd.SetData(row
                        , 1
                        , SSConstLanguage.LanguageData.AddLblGrid_2);
                }

                if ("NewIX" == m_ReleaseType)
                {
                    Dictionary<string, string> enableDisable =
                        ComboBoxItems.MakeEnableOrDisable;

                    // 修正No.803
                    string sendLiveValueCamera = string.Empty;

                    // Item 7 of the address-book entry is the camera live-send value. A missing
                    // entry or a value that is not a key of the enable/disable map falls back to
                    // "1".
                    if (0 <= index)
                    {
                        sendLiveValueCamera = SSCommon.GetArrayItem(
                            NwCameraAddressBook[index],
                            7);
                    }

                    if (!enableDisable.ContainsKey(sendLiveValueCamera))
                    {
                        sendLiveValueCamera = "1";
                    }

                    // The value is mapped to its display text, which is written both as the cell
                    // value and as UserData so the two start equal.
                    string sendLiveCamera = SSCommon.GetDicsValue(
                        enableDisable, sendLiveValueCamera);
                    gd.SetData(
                        row
                        , 10
                        , sendLiveCamera);
                    gd.SetUserData(
                        row
                        , 10
                        , sendLiveCamera);

                    // 修正No.830
                    string sendLiveValueIX = string.Empty;

                    // Item 8 of the entry drives column 11 with the same "1" fallback and the same
                    // value-plus-UserData write.
                    if (0 <= index)
                    {
                        sendLiveValueIX = SSCommon.GetArrayItem(
                            NwCameraAddressBook[index],
                            8);
                    }

                    if (!enableDisable.ContainsKey(sendLiveValueIX))
                    {
                        sendLiveValueIX = "1";
                    }

                    string sendLiveIX = SSCommon.GetDicsValue(
                        enableDisable, sendLiveValueIX);
                    gd.SetData(
                        row
                        , 11
                        , sendLiveIX);
                    gd.SetUserData(
                        row
                        , 11
                        , sendLiveIX);
                }

                // 修正No.833
                // UserDataを直接Gridに設定することで配列に持つ必要がないため削除

                // UserDataの初期値を設定
                gd.SetUserData(row
                    , 1
                    , gd.GetData(row, 1));
                // The host name in column 5 also gets its starting value as UserData, next to
                // column 1.
                gd.SetUserData(row
                    , 5
                    , gd.GetData(row, 5));

                // 修正No.507
                string appAddress = apliAddress;
                // When the app address does not parse as an IP address, the host name is used for
                // the profile lookup. For `IX` the column 1 cell is also shaded with the
                // uneditable colour right away.
                if (!IPAddress.TryParse(apliAddress, out tempAppAddress))
                {
                    if ("IX" == m_ReleaseType)
                    {
                        cr.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                        apliAddress = strHostName;
                    }

                    appAddress = strHostName;
                }

                bool useHost = false;
                // The column 1 cell stays editable only if the address (or host name) is a key of
                // `m_InternalProfileList` and its inner table holds `m_DeviceType`. Otherwise it
                // is shaded with the uneditable colour.
                if (m_InternalProfileList.ContainsKey(appAddress)
                    && m_InternalProfileList[appAddress].
                    ContainsKey(m_DeviceType))
                {
                    useHost = true;
                }

                if (!useHost)
                {
                    cr.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                }

                // True is reached only after the row is fully built. Exceptions are logged with
                // the method name and rethrown, so false comes only from the range check above.
                rtn = true;
            }
            catch (Exception ex)
            {
                SSCommon.WriteLog("Exception::SystemDataRegistration::"
                    + MethodInfo.GetCurrentMethod().Name
                    + " ::" + ex);
                throw;
            }

            return rtn;
        }

        /// <summary>
        /// ネットワークカメラ情報（リスト）の行追加
        /// </summary>
        /// <param name="aryData">ネットワークカメラ登録一行分の配列</param>
        /// <returns>成功の場合はtrue、失敗の場合はfalse</returns>
        private bool AddNwCameraListDataOneRow(
            ArrayList NwCameraData
            , Dictionary<string
                , Dictionary<string
                    , List<string>>> dicInternalProfile
            , List<string>
            ListDuplicate)
        {
            bool rtn = false;

            try
            {
                BaseGrid gd = m_Address.gdNwCameraList;

                int currentNo = 0;
                int num = 0;
                List<int> usedNoList = new List<int>();
                // Data rows start after the fixed and frozen rows. The numbers already in column 2
                // of those rows are collected so the new row can take the lowest free one.
                for (currentNo = gd.Rows.Fixed + gd.Rows.Frozen
                    ; currentNo < gd.Rows.Count
                    ; currentNo++)
                {
                    num = SSCommon.TryParseInt32(
                        gd.GetData(
                            currentNo
                            , 2));
                    usedNoList.Add(num);
                }

                //フォーマット桁数
                int uiMaxNum =
                    SSCommon.GetMaximumNumberOfDisplayDigits(
                        ("NewIX" == m_ReleaseType)
                        ? 500
                        : 50);

                // Adding the row first makes it the last row, so `Rows.Count - 1` is its index.
                gd.Rows.Add();

                currentNo = gd.Rows.Count - 1;

                //No
                int addRow = currentNo
                    - (gd.Rows.Fixed + gd.Rows.Frozen)
                    + 1;

                // 修正No.835
                // ゼロフィルを登録するように変更
                gd.SetData(
                    currentNo
                    , 0
                    , SSCommon.ZeroFillFormat(addRow, uiMaxNum));

                //再入力用のカメラ発信用設定を設定
                ComboBox cb = new System.Windows.Forms.ComboBox();
                cb.Font = new System.Drawing.Font(
                    SSCommon.g_DefaultFont, 9f);
                cb.DropDownStyle = ComboBoxStyle.DropDownList;
                cb.Items.AddRange(m_CmbSetting.Values.ToArray());
                cb.SelectedIndexChanged +=
                    new EventHandler(Address_NwCameraListCombo_SelectedIndexChanged);
                m_Address.gdNwCameraList.Cols[1].Editor = cb;

                CellRange cr = gd.GetCellRange(
                    currentNo
                    , 1);
                cr.StyleNew.Editor = cb;

                // Column 1 has not been written on the new row yet, so its UserData starts from
                // whatever that cell holds now.
                gd.SetUserData(currentNo
                    , 1
                    , gd.GetData(currentNo, 1));

                // The loop stops at the smallest positive number not already used. Example: used
                // numbers {1, 2, 4} give 3.
                for (num = 1; usedNoList.Contains(num); num++)
                {
                    ;
                }
                // 修正No.835
                // ゼロフィルを登録するように変更
                string no = SSCommon.ZeroFillFormat(num, uiMaxNum);
                gd.SetData(
                    currentNo
                    , 2
                    , no);

                // `NwCameraData` is read by position: 0 family name, 2 value for column 8, 3 port,
                // 4 host name, 5 IPv4 app address.
                string strFamily = SSCommon.GetArrayItem(
                    NwCameraData, 0);
                string name = string.Empty;
                // When `IsDuplicateChk` reports the family name as a duplicate, the new number
                // (not zero-filled) and an underscore are put in front of it. Example: number 3
                // and family X give "3_X".
                if (SSCommon.IsDuplicateChk(strFamily, ref ListDuplicate))
                {
                    name = SSCommon.TryParseString(num)
                        + "_" + strFamily;
                }
                else
                {
                    name = strFamily;
                }

                // The name is then cut to the maximum length of the input style named after column
                // 3, so a prefix can push the end of the family name off.
                name = SSCommon.StringCut(
                    MainDataList.InputStyle[
                        gd.Cols[3].Name]
                                .MaxLength, name);
                //登録ファミリ名
                gd.SetData(
                    currentNo
                    , 3
                    , name);

                // The purpose column starts empty, both as value and as UserData.
                gd.SetData(
                    currentNo
                    , 4
                    , string.Empty);
                gd.SetUserData(
                    currentNo
                    , 4
                    , string.Empty);

                //再入力用にIPv4,HostNameを格納
                IPAddress tempAppAddress = null;
                string strHostName = SSCommon.GetArrayItem(
                    NwCameraData
                    , 4);
                string strIpV4AppAddress = SSCommon.GetArrayItem(
                    NwCameraData
                    , 5);

                string useAppAddress = string.Empty;
                useAppAddress = strIpV4AppAddress;

                gd.SetData(
                    currentNo
                    , 5
                    , strHostName);

                //入力文字エラー対応 start　※アプリケーションアドレスが変わるとエラー回避される
                if (!IPAddress.TryParse(strIpV4AppAddress, out tempAppAddress))
                {
                    if ("IX" == m_ReleaseType)
                    {
                        cr.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                        strIpV4AppAddress = strHostName;
                    }


                    useAppAddress = strHostName;
                }
                //入力文字エラー対応 end

                //host
                bool useHost = false;
                // The profile lookup here uses the `dicInternalProfile` argument instead of
                // `m_InternalProfileList`, with the same two-level key test on `m_DeviceType`.
                if (dicInternalProfile.ContainsKey(useAppAddress)
                    && dicInternalProfile[useAppAddress].
                    ContainsKey(m_DeviceType))
                {
                    useHost = true;
                }

                if (!useHost)
                {
                    cr.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                }

                // Only the IPv4 app address is read, and it goes to column 6 when transmission is
                // `IPv4`, or to column 7 for any other value. The other address column is cleared.
                if ("IPv4"
                    == MainDataList.SystemData.Transmission)
                {
                    gd.SetData(
                        currentNo
                        , 6
                        , strIpV4AppAddress);
                    gd.SetData(
                        currentNo
                        , 7
                        , string.Empty);
                }
                else
                {
                    gd.SetData(
                        currentNo
                        , 6
                        , string.Empty);
                    gd.SetData(
                        currentNo
                        , 7
                        , strIpV4AppAddress);
                }

                gd.SetData(
                    currentNo
                    , 8
                    , SSCommon.GetArrayItem(
                        NwCameraData
                        , 2));

                //Port
                string strPort = SSCommon.GetArrayItem(
                    NwCameraData
                    , 3);
                gd.SetData(
                    currentNo
                    , 9
                    , strPort);

                // A newly added `NewIX` camera has both live-send flags set to the display text
                // for "1", with matching UserData.
                if ("NewIX" == m_ReleaseType)
                {
                    Dictionary<string, string> enableDisable =
                        ComboBoxItems.MakeEnableOrDisable;

                    // 修正No.803
                    string sendLiveValueCamera = "1";

                    string sendLiveCamera = SSCommon.GetDicsValue(
                        enableDisable, sendLiveValueCamera);
                    gd.SetData(
                        currentNo
                        , 10
                        , sendLiveCamera);
                    gd.SetUserData(
                        currentNo
                        , 10
                        , sendLiveCamera);

                    // 修正No.830
                    string sendLiveValueIX = "1";
                    string sendLiveIX = SSCommon.GetDicsValue(
                        enableDisable, sendLiveValueIX);
                    gd.SetData(
                        currentNo
                        , 11
                        , sendLiveIX);
                    gd.SetUserData(
                        currentNo
                        , 11
                        , sendLiveIX);
                }

                // 修正No.833
                // UserDataを直接Gridに設定することで配列に持つ必要がないため削除

                gd.SetCellImage(currentNo, 12
                    , SSCommon.g_ImgDeleteButton);
                gd.Rows[currentNo].Height =
                    Math.Max(
                        gd.Rows.DefaultSize
                        , SSCommon.g_ImgDeleteButton.Height + 3);

                // As in the row setter, exceptions are logged and rethrown, so a normal return
                // always yields true.
                rtn = true;
            }
            catch (Exception ex)
            {
                SSCommon.WriteLog("Exception::SystemDataRegistration::"
                    + MethodInfo.GetCurrentMethod().Name
                    + " ::" + ex);
                throw;
            }

            return rtn;
        }

        #endregion ネットワークカメラ情報（リスト）

        #region 行編集処理
        //現状データを確認し、違いがあればtrueを返す

        /// <summary>
        /// ドアステーション情報(用途 ドアステーション名等)の差異を比較
        /// </summary>
        /// <returns>差異の有無(true=差異有)</returns>
        private bool CheckIpTerminalDataDifference()
        {
            // Returns true as soon as any difference is found, and false only if every stored
            // station matches a grid row field by field.
            BaseGrid gd = m_Address.gdIpTerminalList;
            try
            {
                bool sameFlg = false;
                // The grid is taken to have one header row. Example: 3 stations and 4 grid rows
                // pass the count test, while 5 grid rows return true at once.
                if ((gd.Rows.Count - 1) != MainDataList.IPTerminalList.Count)
                {
                    return true;
                }

                foreach (string strTermNo in MainDataList.IPTerminalList.Keys)
                {
                    // A station number missing from column 2 of the grid counts as a difference.
                    int rowNum = this.GetIpTermListRow(strTermNo);
                    if (0 > rowNum)
                    {
                        return true;
                    }

                    if (!this.IsSameIpTermData(
                        MainDataList.IPTerminalList[strTermNo]
                        , rowNum))
                    {
                        return true;
                    }
                }

                sameFlg = true;

                // Reaching this point means no difference was found, so false is returned.
                return !sameFlg;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// ドアステーション情報の行を取得
        /// </summary>
        /// <param name="strTermNo"></param>
        /// <returns></returns>
        private int GetIpTermListRow(string strTermNo)
        {
            BaseGrid gd = m_Address.gdIpTerminalList;
            try
            {
                int row = -1;
                // The search is linear from row 1 and returns the first row whose column 2 text
                // equals the number, or -1 if none does.
                for (int dspRow = 1; dspRow < gd.Rows.Count; dspRow++)
                {
                    if (strTermNo ==
                        SSCommon.TryParseString(
                        gd.GetData(
                        dspRow
                        , 2)))
                    {
                        row = dspRow;
                        break;
                    }
                }

                return row;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// ドアステーション情報(用途 ドアステーション名等)の差異を比較
        /// (引数 guide = TerminalBaseDataList)
        /// </summary>
        /// <param name="datas"></param>
        /// <param name="row"></param>
        /// <returns></returns>
        private bool IsSameIpTermData(TerminalBaseDataList datas, int row)
        {
            // Returns false at the first field that differs, and true only when all compared
            // fields match.
            bool sameFlg = false;
            BaseGrid gd = m_Address.gdIpTerminalList;
            try
            {
                string strGuide = string.Empty, strNml = string.Empty;

                //ドアステーション番号
                strGuide = SSCommon.TryParseString(
                    gd.GetData(
                    row
                    , 2));
                // Each grid cell is turned into a string and compared by exact string equality
                // with the stored field.
                strNml = SSCommon.TBDataListRead(
                    datas
                    , "SI_IP_TERMINAL_NO");
                if (strGuide != strNml)
                {
                    return sameFlg;
                }

                //ドアステーション名
                strGuide = SSCommon.TryParseString(
                    gd.GetData(
                    row
                    , 3));
                strNml = SSCommon.TBDataListRead(
                    datas
                    , "SI_IP_TERMINAL_NAME");
                if (strGuide != strNml)
                {
                    return sameFlg;
                }

                CellRange crKana = gd.GetCellRange(
                    row
                    , 4);
                // The kana column is compared only when its effective display background is not
                // the uneditable colour. Shaded kana cells are skipped.
                if (SSConst.m_ColorUnEditable != crKana.StyleDisplay.BackColor)
                {
                    //ドアステーション名(かな情報)
                    strGuide = SSCommon.TryParseString(
                        gd.GetData(
                        row
                        , 4));
                    strNml = SSCommon.TBDataListRead(
                            datas
                            , "SI_IP_TERMINAL_KANA");
                    if (strGuide != strNml)
                    {
                        return sameFlg;
                    }
                }

                //設置場所
                strGuide = SSCommon.TryParseString(
                    gd.GetData(
                    row
                    , 5));
                // The location is the last field checked. Passing it means the number, name,
                // location and, where editable, kana all match.
                strNml = SSCommon.TBDataListRead(
                    datas
                    , "SI_IP_TERMINAL_LOC");
                if (strGuide != strNml)
                {
                    return sameFlg;
                }

                return !sameFlg;
            }
            catch (Exception)
            {
                throw;
            }
        }

        #endregion 行編集処理
    }
}
