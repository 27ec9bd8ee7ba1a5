/*
 * Loads network camera and profile lists and builds, fills, recounts, validates and colours the
 * group composition grid on the group tab of the system data registration display. For "IX" each
 * group gets one column, and for "NewIX" each group gets a sound and picture column pair whose
 * rows 4 to 6 are merged. Header rows are 0 to 3, group number and names are rows 4 to 6, row 7 is
 * the member count, and rows 8 onward are terminals keyed by the address code in column 1.
 * SetGroupDataTotal recounts a column into row 7 and mirrors its marks into m_GroupList, keyed by
 * the group number read back from header row 2. The title builders must run before the composition
 * setters and SetGroupComboBox, because those read header rows and m_GroupList entries that the
 * builders create.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Management;

using System.Net;
using System.Security.Cryptography;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Renci.SshNet;
using SupportTool.Commons;
using SupportTool.ConfigFiles;
using SupportTool.Controls;
using SupportTool.Forms;

namespace SupportTool.Displays
{
    /// <summary>
    /// システムデータ登録
    /// </summary>
    public partial class SystemDataRegistration : ChildDisplay
    {
        /// <summary>
        /// Refills m_CameraList with the registered cameras, rebuilds m_ProfileList keyed by each
        /// profile's camera address from GetIpAddressByCameraNo, and passes an
        /// address-to-camera-number map to SSCommon.ReadIPInternalProfileList to set
        /// m_InternalProfileList.
        /// </summary>
        void ReadNwCameraData()
        {
            try
            {
                // ネットワークカメラ情報一覧
                m_CameraList.Clear();
                // The shared list is cleared just above, so this call starts from an empty list
                // rather than adding to the entries of an earlier load.
                SSCommon.IsReadRegistedCamera(ref m_CameraList);

                string strProfileNo = string.Empty;    // プロファイル番号
                SSCommon.TBDataListRead(MainDataList.TerminalBaseList[SSCommon.g_TerminalNumber], "BI_DEVICE_TYPE");

                // Maps a camera address to the camera number it came from; it is the only input
                // handed to ReadIPInternalProfileList below.
                Dictionary<string, int> dic = new Dictionary<string, int>();

                // プロファイル情報一覧
                var dicProfileList = SSCommon.ReadProfileList();

                m_ProfileList.Clear();

                // カメラNoを検索
                foreach (int iCameraNo in dicProfileList.Keys)
                {
                    // Despite its name, strProfileNo receives the camera's address here, or an
                    // empty string when no registered camera carries this number.
                    strProfileNo = GetIpAddressByCameraNo(iCameraNo, m_CameraList);
                    // A profile whose camera yields no address is left out of m_ProfileList.
                    if (!string.IsNullOrEmpty(strProfileNo))
                    {
                        // Wrapping in new List<string> gives m_ProfileList its own copy, so later
                        // edits to it do not change the list held in dicProfileList.
                        m_ProfileList.Add(strProfileNo, new List<string>(dicProfileList[iCameraNo]));
                    }

                    // Unlike m_ProfileList, dic receives an entry even when the address is empty.
                    // Only the first camera number that gives a key is added.
                    if (!dic.ContainsKey(strProfileNo))
                    {
                        dic.Add(strProfileNo, iCameraNo);
                    }
                }

                // 内部プロファイルリストを読み込む
                m_InternalProfileList = SSCommon.ReadIPInternalProfileList(dic);

            }
            catch (Exception)
            {
                // The bare throw rethrows the caught exception with its original stack trace, as
                // in every catch block of this class.
                throw;
            }
        }

        /// <summary>
        /// カメラ番号からIPアドレスを取得
        /// </summary>
        /// <param name="iCameraNo"></param>
        /// <param name="dicCameraList"></param>
        /// <returns></returns>
        private string GetIpAddressByCameraNo(int iCameraNo, Dictionary<int, List<string>> dicCameraList)
        {
            // Returns the address of the first camera row whose item 0 parses to iCameraNo, or an
            // empty string when no row matches. For example, with Transmission "IPv6", a matching
            // row whose item 7 is "fe80::1" returns that value; if item 7 does not parse as an
            // address, item 5 of the same row is returned instead.
            string strIpAddress = string.Empty;

            try
            {
                //トランスミッションで値を判断する
                int n1FindRecord = ("IPv4" == MainDataList.SystemData.Transmission) ? 6 : 7;    // IPアドレスレコードの位置

                // outAdd is only the out target that IPAddress.TryParse requires; the parsed value
                // is not used.
                IPAddress outAdd = null;
                foreach (List<string> item in dicCameraList.Values)
                {
                    //カメラNo
                    if (SSCommon.TryParseInt32(SSCommon.GetArrayItem(item, 0)) == iCameraNo)
                    {
                        // Index 6 for IPv4 and 7 for anything else, chosen by n1FindRecord above.
                        strIpAddress = SSCommon.GetArrayItem(item, n1FindRecord);   //IPアドレスを取得
                        if (IPAddress.TryParse(strIpAddress, out outAdd))
                        {
                            break;
                        }

                        // Fallback when the transmission-specific item is not a parseable address;
                        // item 5 is returned even if it is empty or not an address.
                        strIpAddress = SSCommon.GetArrayItem(item, 5);
                        // Both branches break, so rows after the first matching camera number are
                        // never looked at.
                        break;
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }

            return strIpAddress;
        }


        /// <summary>
        /// アドレス帳設定　コントロール入力許可制御
        /// </summary>
        void InputControlAddressBook()
        {
            try
            {
                // Both flags depend on m_DeviceTypeName, so it must be set before this runs; the
                // interphone list and camera controls follow IsInterphone, and the IP terminal
                // controls follow IsNewIXInterphone.
                Boolean bInterphone = SupportTool.Commons.Device.IsInterphone(m_DeviceTypeName);
                Boolean bNewInterphone = SupportTool.Commons.Device.IsNewIXInterphone(m_DeviceTypeName);

                // インターホン親機アドレス帳
                m_Address.gdInterphoneList.Enabled = bInterphone;
                // IP端末アドレス帳
                m_Address.btnIpTermRegist.Enabled = bNewInterphone;
                m_Address.gdIpTerminalList.Enabled = bNewInterphone;
                // ネットワークカメラアドレス帳
                m_Address.btnNwCameraRegist.Enabled = bInterphone;
                m_Address.gdNwCameraList.Enabled = bInterphone;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// グループ構成設定　コントロール入力許可制御
        /// </summary>
        void InputControlGroup()
        {
            try
            {
                // The whole group grid is editable only when the current device type counts as an
                // interphone.
                Boolean bInterphone = SupportTool.Commons.Device.IsInterphone(m_DeviceTypeName);

                // グループ一覧表
                m_Group.GroupListGrid.Enabled = bInterphone;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// ユーザー別応答音設定　コントロール入力許可制御
        /// </summary>
        void InputUserSound()
        {
            try
            {
                // The comparison is an exact, case-sensitive match, so the attachment mark is
                // hidden only for the device type "IXW-MA" and shown for every other value.
                Boolean bIXWMA = "IXW-MA" != m_DeviceTypeName;

                // 添付マーク
                m_UserSound.lblAttachmentMark.Visible = bIXWMA;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 一所属グループ数と所属端末数に応じてグリッドを作成する
        /// </summary>
        /// <param name="datas"></param>
        void SetTerminalGroupTitle(TerminalDataList datas)
        {
            try
            {
                // Any release type other than "IX" or "NewIX" adds no group columns, and the grid
                // keeps whatever columns it already has.
                switch (m_ReleaseType)
                {
                    case "IX":
                        SetTerminalGroupTitleIx(datas);
                        break;
                    case "NewIX":
                        SetTerminalGroupTitleNewIx(datas);
                        break;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 一所属グループ数と所属端末数に応じてグリッドを作成する　IXシリーズ用
        /// </summary>
        /// <param name="datas"></param>
        void SetTerminalGroupTitleIx(TerminalDataList datas)
        {
            BaseGrid     grid = m_Group.GroupListGrid;
            int iColStep = 0;
            try
            {
                // The IX layout has a fixed 50 groups and does not take extend mode into account.
                int iMaxGroupNum = 50;

                // The digit count is passed to MakeGroupListHeader, which uses it to zero-fill the
                // group number written into header row 2 and the column name.
                int iDigit = SSCommon.GetMaximumNumberOfDisplayDigits(iMaxGroupNum);
                for (Int32 i = 0; i < iMaxGroupNum; i++)
                {
                    // Read before MakeGroupListHeader appends a column, so iColStep ends up as the
                    // index of the column about to be added.
                    iColStep = grid.Cols.Count;
                    MakeGroupListHeader("SI_CALL_GROUP_INFO_GROUP_NO", (i + 1), iDigit);

                    // グループ一覧データの作成(登録値より作成)
                    m_GroupList.Add(i + 1, new Dictionary<string, string>());

                    // タイトルなマージする
                    grid.Cols[iColStep].AllowMerging = true;

                    // CallGroupMain is keyed by the zero-based loop index, while the header and
                    // m_GroupList use i + 1, so entry 0 fills the column for group 1.
                    if (datas.CallGroupMain.ContainsKey(i))
                    {
                        //グループ番号
                        // グループ表示名(Web)
                        // グループ表示名(フェイスブラウザ)
                        String strGroupNum      = SSCommon.GetArrayItem(datas.CallGroupMain[i], 0);
                        String strGroupWebName  = SSCommon.GetArrayItem(datas.CallGroupMain[i], 1);
                        String strGroupBrName   = SSCommon.GetArrayItem(datas.CallGroupMain[i], 2);
                        String strGroupBrNameJp = string.Empty;

                        // 日本語フェイスブラウザ選択
                        string strLanguage = MainDataList.SupportData.Language;
                        // Only for language codes "1", "7" and "6" is the face browser name shown
                        // in row 6; for other languages the cell is blank.
                        if (("1" == strLanguage)
                            || ("7" == strLanguage)
                            || ("6" == strLanguage))
                        {
                            strGroupBrNameJp = strGroupBrName;
                        }

                        grid.SetData(4, iColStep, strGroupNum);
                        grid.SetData(5, iColStep, strGroupWebName);
                        grid.SetData(6, iColStep, strGroupBrNameJp);
                        // The raw browser name is kept in the cell's user data whatever the
                        // language, so it is not lost when the visible text is blank.
                        grid.SetUserData(6, iColStep, strGroupBrName);  // 常にバイナリでデータを保持する
                    }

                    //  所属端末数
                    grid.SetData(7, iColStep, 0);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }


        /// <summary>
        /// 一所属グループ数と所属端末数に応じてグリッドを作成する  NEW-IX+IP端末用
        /// </summary>
        /// <param name="datas"></param>
        void SetTerminalGroupTitleNewIx(TerminalDataList datas)
        {
            BaseGrid     grid = m_Group.GroupListGrid;
            CellRange    range;
            int          iColStep = 0;

            try
            {
                // NewIX has 50 groups, or 99 in extend mode, and each group adds two columns, so
                // 99 groups add 198 columns.
                int iMaxGroupNum = 50;
                if(m_bExtendMode)
                {
                    iMaxGroupNum = 99;
                }
                int iDigit = SSCommon.GetMaximumNumberOfDisplayDigits(iMaxGroupNum);
                for (Int32 i = 0; i < iMaxGroupNum; i++)
                {
                    // With the first group column at 5, as the other methods here assume, group n
                    // gets sound column 2n + 3 and picture column 2n + 4; for example, group 3
                    // uses columns 9 and 10.
                    iColStep = grid.Cols.Count;
                    MakeGroupListHeader("GRP_GROUP_SOUND", (i + 1), iDigit);
                    MakeGroupListHeader("GRP_GROUP_PICTURE", (i + 1), iDigit);

                    // グループ一覧データの作成(登録値より作成)
                    m_GroupList.Add(i + 1, new Dictionary<string, string>());

                    if (datas.CallGroupMain.ContainsKey(i))
                    {
                        //グループ番号
                        // グループ表示名(Web)
                        // グループ表示名(フェイスブラウザ)
                        String strGroupNum      = SSCommon.GetArrayItem(datas.CallGroupMain[i], 0);
                        String strGroupWebName  = SSCommon.GetArrayItem(datas.CallGroupMain[i], 1);
                        String strGroupBrName   = SSCommon.GetArrayItem(datas.CallGroupMain[i], 2);
                        String strGroupBrNameJp = string.Empty;

                        // 日本語フェイスブラウザ選択
                        string strLanguage = MainDataList.SupportData.Language;
                        if (("1" == strLanguage)
                            || ("7" == strLanguage)
                            || ("6" == strLanguage))
                        {
                            strGroupBrNameJp = strGroupBrName;
                        }

                        // Both columns of the pair receive the same number and names, so the
                        // merged rows below show one consistent value and either column can be
                        // read back later.
                        int iColStepSound   = iColStep;
                        int iColStepPicture = iColStep + 1;
                        grid.SetData(4, iColStepSound,   strGroupNum); 
                        grid.SetData(5, iColStepSound,   strGroupWebName); 
                        grid.SetData(6, iColStepSound  , strGroupBrNameJp); 
                        grid.SetUserData(6, iColStepSound, strGroupBrName);      // 常にバイナリでデータを保持する

                        grid.SetData(4, iColStepPicture, strGroupNum);            
                        grid.SetData(5, iColStepPicture, strGroupWebName);
                        grid.SetData(6, iColStepPicture, strGroupBrNameJp);
                        grid.SetUserData(6, iColStepPicture, strGroupBrName);      // 常にバイナリでデータを保持する
                    }

                    // グループ所属端末数
                    grid.SetData(7, iColStep    , 0);
                    // Each column of the pair keeps its own count in row 7, and these rows are not
                    // merged.
                    grid.SetData(7, iColStep + 1, 0);

                    // グループタイトル結合
                    for (Int32 iRow = 4; iRow <= 6; iRow++)
                    {
                        // Rows 4 to 6 are merged across the sound and picture columns so the group
                        // number and names appear once per group.
                        range = grid.GetCellRange(iRow, iColStep, iRow, (iColStep + 1));
                        grid.MergedRanges.Add(range);
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }


        /// <summary>
        /// グルー一覧タイトル作成
        /// </summary>
        /// <param name="strKey">header_caption.xmlのキー</param>
        /// <param name="groupNo">グループ番号</param>
        /// <param name="digit">キャプションの桁数</param>
        void MakeGroupListHeader(String strKey, Int32 groupNo, Int32 digit)
        {
            // Appends one column at the right end of the grid and fills header rows 0 to 3 from
            // the HeaderCaptions entry for strKey and the zero-filled group number.
            BaseGrid     grid = m_Group.GroupListGrid;
            try
            {
                grid.Cols.Add();
                int iColStep = grid.Cols.Count - 1;
                // Row 2 holds this zero-filled number, which SetGroupDataTotal parses back to an
                // integer to find the group's m_GroupList entry.
                String strGroupNo = SSCommon.ZeroFillFormat(groupNo, digit);

                grid.SetData(0, iColStep, MainDataList.HeaderCaptions[strKey].Code1);         // コメント1
                grid.SetData(1, iColStep, MainDataList.HeaderCaptions[strKey].Code2);         // コメント2
                grid.SetData(2, iColStep, strGroupNo);                                        // 候補値
                string displayGrpNo = string.Empty;
                // NewIX shows the caption's Code5 text as the display string, which is the same
                // for every group of one key; IX shows the group number itself.
                if ("NewIX" == m_ReleaseType)
                {
                    displayGrpNo = MainDataList.HeaderCaptions[strKey].Code5;
                }
                else
                {
                    displayGrpNo = strGroupNo;
                }
                grid.SetData(3, iColStep, displayGrpNo);                                      // 表示文字列
                // The column name joins the key and the zero-filled number with an underscore, so
                // the sound and picture columns of one group get different names.
                grid.Cols[iColStep].Name = strKey + "_" + strGroupNo;                         // キーを登録
                grid.Cols[iColStep].Width = MainDataList.HeaderStyles[strKey].Width;
                grid.Cols[iColStep].DataType = typeof(String);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// グループ構成データを表示するためのコンボボックスの初期化
        /// </summary>
        void SetGroupComboBox()
        {
            BaseGrid grid = m_Group.GroupListGrid;
            try
            {
                // Only two editors are created and shared by every cell they are assigned to: cmb
                // offers blank, U and M, and cmb4 offers only blank and U.
                ComboBox cmb    = new ComboBox();   // グループ構成データ用
                ComboBox cmb4   = new ComboBox();   // 4列に1列目に表示する用 U機能使用時
                CellRange range;

                cmb.DropDownStyle = ComboBoxStyle.DropDownList;
                cmb.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9);
                cmb4.DropDownStyle = ComboBoxStyle.DropDownList;
                cmb4.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9);
                cmb.Items.Add(string.Empty);
                cmb.Items.Add("U");
                cmb.Items.Add("M");

                cmb4.Items.Add(string.Empty);
                cmb4.Items.Add("U");

                // U機能区分がチェックされている端末は、操作可能な項目を制限する
                for (Int32 row = 8; row < grid.Rows.Count; row++)
                {
                    //1行目のコンボをセット
                    ComboBox current = SSCommon.TryParseBoolean(grid.GetUserData(row, 4)) ? cmb4 : cmb;
                    // Column 5 is the first group column; in NewIX both the sound and picture
                    // columns get the same editor.
                    for (int col = 5; col < grid.Cols.Count; col++)
                    {
                        range = grid.GetCellRange(row, col);
                        range.StyleNew.Editor = current;
                    }
                }

                // Because the editors are shared, one subscription per combo box covers every cell
                // that uses it.
                cmb.SelectedIndexChanged += Group_cmb_SelectedIndexChanged;
                cmb4.SelectedIndexChanged += Group_cmb_SelectedIndexChanged;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 一所属グループ数と所属端末数に応じてグリッドを作成する
        /// </summary>
        /// <param name="datas"></param>
        void SetGroupCompositionData(TerminalDataList datas)
        {
            try
            {
                // Like SetTerminalGroupTitle, it does nothing for an unknown release type, and it
                // must run after the title is built because it reads header rows 2 and 4 and the
                // m_GroupList entries created there.
                switch (m_ReleaseType)
                {
                    case "IX":
                        SetGroupCompositionDataIx(datas);
                        break;
                    case "NewIX":
                        SetGroupCompositionDataNewIx(datas);
                        break;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }


        /// <summary>
        /// グループ構成一覧表に既存データを表示　IXシリーズ用
        /// </summary>
        /// <param name="datas"></param>
        void SetGroupCompositionDataIx(TerminalDataList datas)
        {
            BaseGrid     grid = m_Group.GroupListGrid;
            String strAddressCode = string.Empty;
            String strGroupNo = string.Empty;
            try
            {
                // 所属グループ数
                int iGroupNum = datas.CallGroupMain.Count;
                // グループのカウントは0から始まるため、終了固定列"グループ表示名(リクエスト発信用応答画面の応答側数字ボタン)"から"所属グループ数"までを固定列とみなす
                int iMaxFixRow = 5 + iGroupNum - 1;

                // アドレスコードから列番号を登録しておくテーブルを作成
                for (Int32 iRow = 8; iRow < grid.Rows.Count; iRow++)
                {
                    // アドレスコード
                    strAddressCode = SSCommon.TryParseString(grid.GetData(iRow, 1));
                    // A terminal row whose address code is not in the address book has every group
                    // column greyed out and marked "-", which other methods treat as not usable.
                    if (!datas.AddressBook.ContainsKey(strAddressCode))
                    {
                        // アドレス帳に存在しないので、全て使用不可
                        for (Int32 iCol = 5; iCol < grid.Cols.Count; iCol++)
                        {
                            CellRange range = grid.GetCellRange(iRow, iCol);
                            range.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                            grid.SetData(iRow, iCol, "-");
                        }
                    }
                    else
                    {
                        for (Int32 iCol = 5; iCol <= iMaxFixRow; iCol++)
                        {
                            // The group number is taken from row 4 of the column, not from the
                            // column position. U is checked first, so a terminal listed in both
                            // the U and M lists shows U, and a terminal in neither list keeps the
                            // cell unchanged.
                            strGroupNo = SSCommon.TryParseString(grid.GetData(4, iCol));
                            if ((datas.CallGroupU.ContainsKey(strAddressCode) && (datas.CallGroupU[strAddressCode].Contains(strGroupNo))))
                            {
                                grid.SetData(iRow, iCol, "U");
                            }
                            else if ((datas.CallGroupM.ContainsKey(strAddressCode)) && (datas.CallGroupM[strAddressCode].Contains(strGroupNo)))
                            {
                            
                                grid.SetData(iRow, iCol, "M");
                            }
                        }
                    }
                }

                // Columns beyond iMaxFixRow are not recounted and keep the 0 set by the title
                // builder.
                for (Int32 iCol = 5; iCol <= iMaxFixRow; iCol++)
                {
                    // 所属端末数カウント
                    SetGroupDataTotal(iCol);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }


        /// <summary>
        /// グループ構成一覧表に既存データを表示　IP端末機能付き(NEW-IX＋IP端末用)
        /// </summary>
        /// <param name="datas"></param>
        void SetGroupCompositionDataNewIx(TerminalDataList datas)
        {
            BaseGrid     grid = m_Group.GroupListGrid;
            String strAddressCode = string.Empty;

            List<string> groupModeList = null;
            CellRange range;
            try
            {
                // グループ一覧で、音声号数を探索し、グループモードを特定する(音声号数はユニーク)
                String strCarSound      = string.Empty;

                // The loop visits sound columns in steps of 2, and each partner picture column is
                // iCol + 1. The row 4 group number is the key into CallGroupMode.
                for (Int32 iCol = 5; iCol < grid.Cols.Count; iCol += 2)
                {
                    strCarSound = SSCommon.TryParseString(grid.GetData(4, iCol));
                    if(datas.CallGroupMode.ContainsKey(strCarSound))
                    {
                        // The mode data is read as a flat list of triples: address code, sound
                        // mode code and picture mode code, each code mapped to a display mark
                        // through m_ConvertGroupComModeMethod.
                        groupModeList = SSCommon.SubStringData(datas.CallGroupMode[strCarSound]);
                    }
                    else
                    {
                        // With no mode data for this group, terminals in the address book get no
                        // marks, but their picture cells are still greyed below.
                        groupModeList = null;
                    }

                    for (Int32 iRow = 8; iRow < grid.Rows.Count; iRow++)
                    {
                        // アドレスコード
                        strAddressCode = SSCommon.TryParseString(grid.GetData(iRow, 1));
                        // As in the IX variant, a terminal missing from the address book is greyed
                        // and marked "-", here in both the sound and picture columns.
                        if (!datas.AddressBook.ContainsKey(strAddressCode))
                        {
                            // アドレス帳に存在しないので、全て使用不可
                            range = grid.GetCellRange(iRow, iCol);
                            range.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                            grid.SetData(iRow, iCol, "-");
                            range = grid.GetCellRange(iRow, iCol + 1);
                            range.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                            grid.SetData(iRow, iCol + 1, "-");
                        }
                        else
                        {
                            string strSerialNo = string.Empty;
                            string strDeviceType = string.Empty;
                            // Terminals listed in IPTerminalList get an empty device type. Other
                            // terminals take the KeyName of the DeviceTypes entry named by their
                            // BI_DEVICE_TYPE value.
                            if (!MainDataList.IPTerminalList.ContainsKey(strAddressCode))
                            {
                                strSerialNo = SSCommon.TBDataListRead(MainDataList.TerminalBaseList[strAddressCode],
                                                                                    "BI_DEVICE_TYPE");
                                strDeviceType = MainDataList.DeviceTypes[strSerialNo].KeyName;
                            }
                            else
                            {
                                strDeviceType = string.Empty;
                            }

                            // The picture cell starts greyed and is made editable below only when
                            // a sound mark is written and the terminal qualifies.
                            range = grid.GetCellRange(iRow, iCol + 1);
                            range.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                            if (groupModeList != null)
                            {
                                // k steps by 3 so it always points at the address code of a
                                // triple.
                                for (int k = 0; k < groupModeList.Count; k += 3)
                                {
                                    if (strAddressCode == SSCommon.GetArrayItem(groupModeList, k))
                                    {
                                        // U機能区分の端末はMを設定しない
                                        if (datas.AddressBook[strAddressCode][1] == "1")
                                        {
                                            if (m_ConvertGroupComModeMethod[SSCommon.GetArrayItem(groupModeList, k + 1)] == "M")
                                            {
                                                continue;
                                            }
                                        }
                                        // サウンド
                                        grid.SetData(iRow, iCol, m_ConvertGroupComModeMethod[SSCommon.GetArrayItem(groupModeList, k + 1)]);
                                        // ピクチャー
                                        if (datas.AddressBook[strAddressCode][1] == "1"
                                            || Commons.Device.IsNewIXInterphone(strDeviceType) == false)
                                        {
                                            range.StyleNew.BackColor =  SSConst.m_ColorUnEditable;
                                        }
                                        else
                                        {
                                            if (!String.IsNullOrEmpty(SSCommon.TryParseString(grid.GetData(iRow, iCol)).Trim()))
                                            {
                                                range.StyleNew.BackColor = SSConst.m_ColorEditable;
                                                grid.SetData(iRow, iCol + 1, m_ConvertGroupComModeMethod[SSCommon.GetArrayItem(groupModeList, k + 2)]);
                                            }
                                        }
                                        // 音声号数に対応した組み合わせは削除しておく
                                        groupModeList.RemoveRange(k, 3);
                                        break;
                                    }
                                }
                            }

                        }
                    }

                    // 所属端末数（音声）
                    SetGroupDataTotal(iCol);
                    // 所属端末数（ピクチャー）
                    SetGroupDataTotal(iCol + 1);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 所属端末数を数える
        /// </summary>
        /// <param name="col"></param>
        void SetGroupDataTotal(Int32 col)
        {
            // Counts the U and M cells of one column into row 7 and keeps m_GroupList for the
            // column's group in step with the grid, as a map from address code to stored value.
            BaseGrid     grid = m_Group.GroupListGrid;
            String strData = String.Empty;
            try
            {
                Int32 iCount = 0;
                Int32 iColGrpNo = 0;
                String strAdd = string.Empty;

                if ("NewIX" == m_ReleaseType)
                {
                    bool isSoundRow = false;
                    string strVal = string.Empty;
                    // Offsets 0, 2, 4 from column 5 are sound columns and odd offsets are picture
                    // columns. The picture column reads its group number from the sound column to
                    // its left, so both update the same m_GroupList entry.
                    if ((col - 5) % 2 == 0)
                    {
                        iColGrpNo = SSCommon.TryParseInt32(grid.GetData(2, col));
                        isSoundRow = true;
                    }
                    else
                    {
                        iColGrpNo = SSCommon.TryParseInt32(grid.GetData(2, col - 1));
                    }

                    // 集計
                    for (Int32 iRow = 8; iRow < grid.Rows.Count; iRow++)
                    {
                        // アドレスコード
                        strAdd = SSCommon.TryParseString(grid.GetData(iRow, 1));
                        strData = SSCommon.TryParseString(grid.GetData(iRow, col));
                        if ("U".Equals(strData) || "M".Equals(strData))
                        {
                            if (isSoundRow)
                            {
                                // A sound column stores "sound&&&picture" and counts both U and M.
                                // For example, sound "M" with picture "U" stores "M&&&U" and adds
                                // one to the sound count.
                                strVal = strData + "&&&" + SSCommon.TryParseString(grid.GetData(iRow, col + 1));  // 値
                                iCount++;
                            }
                            else
                            {
                                // A picture column stores the same combined value but adds to its
                                // count only for U, so picture "M" is stored but not counted.
                                strVal = SSCommon.TryParseString(grid.GetData(iRow, col - 1)) + "&&&" + strData;  // 値
                                if (strData.Equals("U"))
                                {
                                    iCount++;
                                }
                            }
                            
                            // The indexer on m_GroupList[iColGrpNo] throws if the group number
                            // from row 2 was never added by a title builder, so this method must
                            // not run before the title is built.
                            if (m_GroupList[iColGrpNo].ContainsKey(strAdd))
                            {
                                m_GroupList[iColGrpNo][strAdd] = strVal;                          // 上書き
                            }
                            else
                            {
                                m_GroupList[iColGrpNo].Add(strAdd, strVal);                       // 新規
                            }
                        }
                        else
                        {
                            if (m_GroupList[iColGrpNo].ContainsKey(strAdd))
                            {
                                // Only a sound column removes an address whose cell is no longer U
                                // or M; a picture cell without U or M leaves the entry as it is.
                                if (isSoundRow)
                                {
                                    m_GroupList[iColGrpNo].Remove(strAdd);                                // 削除
                                }
                            }
                        }
                    }

                }
                else
                {
                    // For IX a column holds a single mark, so the stored value is just "U" or "M",
                    // and any other content removes the address from the group.
                    iColGrpNo = SSCommon.TryParseInt32(grid.GetData(2, col));

                    // 集計
                    for (Int32 iRow = 8; iRow < grid.Rows.Count; iRow++)
                    {
                        // アドレスコード
                        strAdd = SSCommon.TryParseString(grid.GetData(iRow, 1));
                        strData = SSCommon.TryParseString(grid.GetData(iRow, col));
                        if ("U".Equals(strData) || "M".Equals(strData))
                        {
                            iCount++;
                            if (m_GroupList[iColGrpNo].ContainsKey(strAdd))
                            {
                                m_GroupList[iColGrpNo][strAdd] = strData;                          // 上書き
                            }
                            else
                            {
                                m_GroupList[iColGrpNo].Add(strAdd, strData);                       // 新規
                            }
                        }
                        else
                        {
                            if (m_GroupList[iColGrpNo].ContainsKey(strAdd))
                            {
                                m_GroupList[iColGrpNo].Remove(strAdd);                            // 削除
                            }
                        }
                    }
                }

                grid.SetData(7, col, iCount);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 登録可能なグループかチェック
        /// </summary>
        /// <returns></returns>
        Boolean CheckGroupNo(Int32 col, Int32 checkRowStep, String strGroupNo, ref List<string> groupNoList, ref String strMsg)
        {
            // Returns true when the group number is acceptable; otherwise it returns false and
            // leaves a warning in strMsg.
            Boolean isOK = false;
            BaseGrid     grid         = m_Group.GroupListGrid;

            try
            {
                ErrChkCommon errChk = new ErrChkCommon();

                if (String.IsNullOrEmpty(strGroupNo))
                {  // 未登録のとき
                    // An empty number is rejected when any of the checkRowStep columns starting at
                    // col has members in row 7. For example, a step of 2 checks col and col + 1,
                    // which is a NewIX sound and picture pair.
                    for (Int32 iCheckCol = col; iCheckCol < col + checkRowStep; iCheckCol++)
                    {
                        Int32 iGroupAssign = SSCommon.TryParseInt32(grid.GetData(7, iCheckCol));
                        if (0 < iGroupAssign)
                        {
                            // "グループ構成データが存在するグループは、グループ番号の登録は必須です。"
                            strMsg = MessageCommon.MsgWarGroupNotGroupNum;
                            return isOK;
                        }
                    }
                }
                else
                { // 登録時
                  // チェック
                    if (!errChk.IsNotErrInputData("SI_CALL_GROUP_INFO_NO", strGroupNo, SSConstLanguage.LanguageData.DlgGridGroupNo,
                                                                                                               ref strMsg, false)) return isOK;
                    // groupNoList builds up across calls, so the caller passes one list for a
                    // whole validation pass. The first group to use a number is accepted and any
                    // later group using it gets the duplicate warning.
                    if (groupNoList.Contains(strGroupNo))
                    {
                        // "グループ番号が重複します。"
                        strMsg = MessageCommon.MsgWarGroupOverlapGroupNum;
                        return isOK;
                    }
                    else
                    {
                        // Only accepted, non-empty numbers are recorded; empty numbers never enter
                        // the list.
                        groupNoList.Add(strGroupNo);    //リストに追加
                    }
                }
                isOK = true;
            }
            catch (Exception)
            {
                throw;
            }

            return isOK;
        }

        /// <summary>
        /// グループ構成一覧表　背景色Err指定
        /// </summary>
        void SetGroupCompositionErrColor(Int32 col, ref Boolean bSelect)
        {
            String strData = string.Empty;
            CellRange range;
            BaseGrid grid = m_Group.GroupListGrid;
            try
            {
                // Redraw is suspended while the cells are recoloured, and EndUpdate in finally
                // resumes it even when an exception escapes.
                grid.BeginUpdate();

                for (Int32 iRow = 8; iRow < grid.Rows.Count; iRow++)
                {
                    strData = SSCommon.TryParseString(grid.GetData(iRow, col));
                    // Cells marked "-" keep their greyed colour, so only usable cells show the
                    // error.
                    if ("-" != strData)                                  // "-" マーク以外
                    {
                        range = grid.GetCellRange(iRow, col);
                        range.StyleNew.BackColor = SSConst.m_ColorErr;                    // エラー背景色に変更
                    }
                }

                // bSelect is passed by ref and cleared after the first selection, so across a
                // series of calls only the first error column gets the cursor, placed at row 8.
                if (bSelect)
                {
                    grid.Select(8, col, true);
                    bSelect = false;
                }
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                grid.EndUpdate();
            }
        }

        /// <summary>
        /// グループ構成一覧表　背景色Err指定
        /// </summary>
        void SetGroupErrColor(Int32 row, Int32 col, ref Boolean bSelect)
        {
            String strData = string.Empty;
            CellRange range;
            BaseGrid grid = m_Group.GroupListGrid;
            try
            {
                grid.BeginUpdate();

                // A cell inside a merged range, such as the NewIX rows 4 to 6 spanning a sound and
                // picture pair, colours the whole range whatever its content. A single cell is
                // coloured unless it holds "-".
                range = grid.GetMergedRange(row, col);
                if( range.IsSingleCell)
                {
                    strData = SSCommon.TryParseString(grid.GetData(row, col));
                    if ("-" != strData)         // "-" マーク以外
                    {
                        range = grid.GetCellRange(row, col);
                        range.StyleNew.BackColor = SSConst.m_ColorErr;    // エラー背景色に変更
                    }
                }
                else
                {
                    // The merged range returned by GetMergedRange is coloured directly, so both
                    // columns of the pair show the error.
                    range.StyleNew.BackColor = SSConst.m_ColorErr; ;
                }

                if (bSelect)
                {
                    grid.Select(row, col, true);
                    bSelect = false;
                }
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                grid.EndUpdate();
            }
        }

        /// <summary>
        /// グループ構成一覧表　入力不可背景色指定
        /// </summary>
        void SetGroupCompositionEditColor(Int32 col)
        {
            String strData = string.Empty;
            BaseGrid grid = m_Group.GroupListGrid;
            try
            {
                grid.BeginUpdate();
                // Each terminal row of the column gets the greyed colour for "-" and the editable
                // colour otherwise. SetGroupBackColor applies this only to cells currently in the
                // error colour, so the effect is to clear errors.
                for (Int32 iRow = 8; iRow < grid.Rows.Count; iRow++)
                {
                    strData = SSCommon.TryParseString(grid.GetData(iRow, col));
                    if ("-" == strData)         // グループ構成データなし
                    {
                        SetGroupBackColor(iRow, col, SSConst.m_ColorUnEditable);
                    }
                    else
                    {
                        SetGroupBackColor(iRow, col, SSConst.m_ColorEditable);
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                grid.EndUpdate();
            }
        }

        /// <summary>
        /// 音声号数(サウンド)とピクチャーが連動する場合の背景色調整
        /// グループ構成データ表示欄がグレーアウトしていても、背景色が設定背景色のままになっているため、音声号数で『―』に戻した場合、連動して背景色も元に戻す
        /// </summary>
        /// <param name="col"></param>
        void SetGroupCompositionEditColorPicture(Int32 col)
        {
            String strDataSoundAddress = string.Empty;
            String strDataPictureAddress = string.Empty;
            BaseGrid grid = m_Group.GroupListGrid;
            try
            {
                grid.BeginUpdate();
                for (Int32 iRow = 8; iRow < grid.Rows.Count; iRow++)
                {
                    // col is the picture column and col - 1 the sound column to its left. The cell
                    // becomes greyed when its own value is "-" or the sound cell is empty.
                    strDataSoundAddress = SSCommon.TryParseString(grid.GetData(iRow, col));
                    strDataPictureAddress = SSCommon.TryParseString(grid.GetData(iRow, col - 1));
                    if (("-" == strDataSoundAddress)         // グループ構成データなし
                        || (string.IsNullOrEmpty(strDataPictureAddress)))
                    {
                        // As in SetGroupCompositionEditColor, SetGroupBackColor leaves cells that
                        // are not in the error colour unchanged.
                        SetGroupBackColor(iRow, col, SSConst.m_ColorUnEditable);
                    }
                    else
                    {
                        SetGroupBackColor(iRow, col, SSConst.m_ColorEditable);
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                grid.EndUpdate();
            }
        }

        /// <summary>
        /// グループ構成一覧表　エラー背景色の解除
        /// </summary>
        void SetGroupBackColor(Int32 row, Int32 col, Color color)
        {
            CellRange range;
            BaseGrid grid = m_Group.GroupListGrid;
            try
            {
                // Only a cell whose displayed background equals the error colour is changed; cells
                // in any other colour keep their current style.
                range = grid.GetCellRange(row, col);
                if(( range.StyleDisplay.BackColor.Equals(SSConst.m_ColorErr)) )
                {
                    // For a merged cell, the whole merged range is recoloured, so the sound and
                    // picture pair sharing rows 4 to 6 loses the error colour together.
                    CellRange merge = grid.GetMergedRange(row, col);
                    if (merge.IsSingleCell)
                    {
                        range.StyleNew.BackColor = color;
                    }
                    else
                    {
                        merge.StyleNew.BackColor = color;
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
