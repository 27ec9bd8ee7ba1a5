/*
 * Rebuilds the address book, group composition, user sound and location areas of the per-device
 * settings display from MainDataList whenever the device, release type or terminal set changes.
 * Each grid-clearing method follows the same pattern: BeginUpdate, reset the row count to the
 * header rows, show or hide the release-type columns, return early for device types that have no
 * rows, then fill rows, with EndUpdate in a finally block. The public Update methods save
 * SSCommon.g_ControlUpdateValue, set it to false while the grids are rebuilt, and restore the
 * saved value in finally. InitializeGroup fills the group mode map and computes the two list
 * widths that ClearGroupData later applies.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using SupportTool.Commons;
using SupportTool.ConfigFiles;
using SupportTool.Controls;
using SupportTool.Forms;

namespace SupportTool.Displays
{
    /// <summary>
    /// 機器別設定基本情報
    /// </summary>
    public partial class SystemDataRegistration : ChildDisplay
    {
        #region 基本情報
        /// <summary>
        /// 位置情報項目クリア処理
        /// </summary>
        private void ClearLocation()
        {
            try
            {
                // The location button is enabled only for device types that Device.IsInterphone
                // accepts; any other type leaves it disabled.
                this.m_Location.btnLocation.Enabled = Device.IsInterphone(this.m_DeviceTypeName);
            }
            catch (Exception) { throw; }
        }

        /// <summary>
        /// 住所録の内線EC端末一覧データクリア処理
        /// </summary>
        /// <param name="datas">機器別設定情報の内容</param>
        private void ClearAddressInterphoneListData(TerminalDataList datas)
        {
            // The grid is taken before the try so that the finally block can pair EndUpdate with
            // BeginUpdate, including on the early return below.
            BaseGrid addr = this.m_Address.gdInterphoneList;

            try
            {
                // 画面ちらつき防止
                addr.BeginUpdate();

                // 行数の初期化
                addr.Rows.Count = 5;

                int maxDigit;
                int cnt;
                int number;

                // 設定連鎖番号数表示
                switch(this.m_ReleaseType)
                {
                    // Only "NewIX" shows columns 9 and 10; "IX" and any other release type hide
                    // them, so they are reset on every clear.
                    case "IX":
                        addr.Cols[9].Visible = false;
                        addr.Cols[10].Visible = false;
                        break;
                    case "NewIX":
                        addr.Cols[9].Visible = true;
                        addr.Cols[10].Visible = true;
                        break;
                    default:
                        addr.Cols[9].Visible = false;
                        addr.Cols[10].Visible = false;
                        break;
                }

                // 内線EC取得・送信用選択リストの表示
                if (!Device.IsInterphone(this.m_DeviceTypeName))
                {
                    // Non-interphone devices keep only the five fixed header rows, and EndUpdate
                    // still runs in finally.
                    return;
                }

                // 内線EC一覧の行数を取得して追加
                addr.Rows.Add(MainDataList.TerminalBaseList.Count - 1);

                // 表示機器数の桁数取得
                maxDigit = SSCommon.GetMaximumNumberOfDisplayDigits(9999);

                // 設定値領域
                // ヘッダー分の後、5行目から開始
                cnt = 5;
                // cnt is the grid row and number is the displayed No; both start after the header
                // and advance together, and both stay put for a skipped terminal.
                number = 1;
                // 対象機器数
                foreach (string terminalNo in MainDataList.TerminalBaseList.Keys)
                {
                    // The own terminal is skipped, which is why Count - 1 rows were preallocated;
                    // e.g. 4 terminals in the system give 5 header rows plus 3 data rows, 8 in
                    // total.
                    if (SSCommon.g_TerminalNumber != terminalNo)
                    {
                        // 「IX-MV」配下は「IXW-MA」は登録しない。
                        if ("IX-MV" == this.m_DeviceTypeName)
                        {
                            // The terminal's device type code is read from its base data and
                            // mapped to a key name through MainDataList.DeviceTypes.
                            string deviceType = SSCommon.TBDataListRead(MainDataList.TerminalBaseList[terminalNo], "BI_DEVICE_TYPE");
                            string keyName = MainDataList.DeviceTypes[deviceType].KeyName;
                            if ("IXW-MA" == keyName)
                            {
                                // A row was preallocated for every other terminal, so each
                                // excluded IXW-MA removes the last row; e.g. 3 other terminals
                                // with one IXW-MA leave rows 5 and 6 filled in a 7-row grid.
                                addr.Rows.Remove(addr.Rows.Count - 1);
                                // Skipping the increments means the next terminal takes the same
                                // row and No, so the list has no gaps.
                                continue;
                            }
                        }

                        // 表示用 No の作成
                        // 例）桁数が「４」の時　"0001"
                        string groupNo = SSCommon.ZeroFillFormat(number, maxDigit);

                        // 1行分のデータ設定
                        this.SetInterphoneListDataOneRow(cnt, groupNo, MainDataList.TerminalBaseList[terminalNo], datas.AddressBook);
                        cnt++;
                        number++;
                    }
                }
            }
            catch (Exception) { throw; }
            finally
            {
                addr.EndUpdate();
            }
        }

        /// <summary>
        /// 住所録のIP端末一覧データクリア処理
        /// </summary>
        /// <param name="datas">機器別設定情報の内容</param>
        /// <param name="bInitializeWidth">他の端末から取ってきた機器データで初期化するとき</param>
        private void ClearAddressIpTerminalListData(TerminalDataList datas, bool bInitializeWidth)
        {
            // Taken outside the try so that EndUpdate in finally always matches BeginUpdate.
            BaseGrid addr = this.m_Address.gdIpTerminalList;

            try
            {
                // 画面ちらつき防止
                addr.BeginUpdate();

                // 行数の初期化
                addr.Rows.Count = 1;

                // 連鎖番号数の表示可否
                switch (this.m_ReleaseType)
                {
                    // Columns 6 and 7 are visible only for "NewIX"; every other release type hides
                    // them.
                    case "IX":
                        addr.Cols[6].Visible = false;
                        addr.Cols[7].Visible = false;
                        break;
                    case "NewIX":
                        addr.Cols[6].Visible = true;
                        addr.Cols[7].Visible = true;
                        break;
                    default:
                        addr.Cols[6].Visible = false;
                        addr.Cols[7].Visible = false;
                        break;
                }

                // Only NewIX interphones list IP terminals; others return with the single header
                // row.
                if (!Device.IsNewIXInterphone(this.m_DeviceTypeName))
                {
                    // NewIXで無い場合
                    return;
                }

                // IP端末一覧の行数を取得して追加
                addr.Rows.Add(MainDataList.IPTerminalList.Count);

                // 設定値領域
                int number = 1;
                // number doubles as the grid row: with one header row, the first IP terminal lands
                // on row 1 and the rest follow the key order of IPTerminalList.
                foreach (string macAddress in MainDataList.IPTerminalList.Keys)
                {
                    // 1行分のデータ設定
                    this.SetIpTerminalListDataOneRow(number, MainDataList.IPTerminalList[macAddress], datas.AddressBook);
                    number++;
                }
            }
            catch (Exception) { throw; }
            finally
            {
                addr.EndUpdate();
            }
        }

        /// <summary>
        /// ネットワークカメラ数を住所録にも保存したいので
        /// </summary>
        /// <param name="datas">機器別設定情報の内容</param>
        public void UpdateNwCameraData(TerminalDataList datas)
        {
            // The caller's value of the global flag is saved so a nested call restores it exactly,
            // rather than forcing true afterwards.
            bool currentFlug = SSCommon.g_ControlUpdateValue;
            try
            {
                SSCommon.g_ControlUpdateValue = false;
                this.ClearAddressInterphoneListData(datas);
                this.ClearAddressIpTerminalListData(datas, false);
            }
            catch (Exception error)
            {
                // The error is shown and then rethrown, so the caller also sees the failure; the
                // flag is still restored in finally.
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, error);
                throw;
            }
            finally
            {
                SSCommon.g_ControlUpdateValue = currentFlug;
            }
        }

        /// <summary>
        /// PTを入れ替えた、PT切り替え
        /// </summary>
        /// <param name="pForm">システム設定画面のインスタンス</param>
        public void UpdateLocationData(Parent pForm)
        {
            // Same flag save and restore as UpdateNwCameraData, but this method rebuilds from the
            // current MainDataList.TerminalList instead of a passed-in list.
            bool currentFlug = SSCommon.g_ControlUpdateValue;
            try
            {
                SSCommon.g_ControlUpdateValue = false;
                // 機器情報に対応の機器別設定情報を取得
                TerminalDataList  datas = MainDataList.TerminalList;

                // 住所録の内線EC端末一覧データクリア
                this.ClearAddressInterphoneListData(datas);

                // 住所録のIP端末一覧データクリア
                this.ClearAddressIpTerminalListData(datas, false);

                // グループのデータクリア
                this.ClearGroupData(datas);

                // ハンドリング情報設定初期化
                pForm.m_SelTerPanel.ClearTerminalData();
            }
            catch (Exception error)
            {
                // The error is shown but not rethrown, so the caller carries on; the grids may be
                // partly rebuilt.
                SSCommon.MessageError(this.GetType().Name
                    , MethodBase.GetCurrentMethod().Name
                    , error);
            }
            finally
            {
                SSCommon.g_ControlUpdateValue = currentFlug;
            }
        }

        /// <summary>
        /// パーティングから住所録のIP端末一覧を更新
        /// </summary>
        /// <param name="SqlConn">SQLite DBファイル</param>
        public void UpdateAddressIpTerminalListData(SQLiteConnection SqlConn)
        {
            // The flag is saved even when nothing changes, so finally leaves it as it was.
            bool currentFlug = SSCommon.g_ControlUpdateValue;
            try
            {
                // The database is reread and the grids rebuilt only when
                // CheckIpTerminalDataDifference reports a change; otherwise the method does
                // nothing.
                if (CheckIpTerminalDataDifference())
                {
                    // 機器情報に対応の機器別設定情報を取得
                    TerminalDataList tempData = new TerminalDataList();
                    // A fresh list is initialised and then filled from the database for the own
                    // terminal, so stale entries from the previous list cannot carry over.
                    SSCommon.SettingDataInit(ref tempData);
                    SSCommon.IsDBDataAllRead(SqlConn
                        , SSCommon.g_TerminalNumber
                        , ref tempData
                        , false
                        , null);
                    // The new data replaces MainDataList.TerminalList before the grids are
                    // rebuilt, so anything reading the global list afterwards sees the same data
                    // as the grids.
                    MainDataList.TerminalList = tempData;
                    // The flag is cleared only after the database read, just around the grid
                    // rebuild.
                    SSCommon.g_ControlUpdateValue = false;
                    // 住所録のIP端末一覧データクリア
                    this.ClearAddressIpTerminalListData(tempData, false);

                    // グループのデータクリア
                    this.ClearGroupData(tempData);

                    // ハンドリング情報設定初期化
                    ((Parent)this.FindForm().ParentForm).m_SelTerPanel.ClearTerminalData();
                }
            }
            catch (Exception error)
            {
                // As in UpdateLocationData, the error is shown but swallowed; the flag is restored
                // in finally.
                SSCommon.MessageError(this.GetType().Name
                    , MethodBase.GetCurrentMethod().Name
                    , error);
            }
            finally
            {
                SSCommon.g_ControlUpdateValue = currentFlug;
            }
        }

        #region 住所録
        /// <summary>
        /// 住所録のネットワークカメラ一覧データクリア処理
        /// </summary>
        /// <param name="datas">機器別設定情報の内容</param>
        private void ClearAddressNwCameraListData(TerminalDataList datas)
        {
            // Captured before the try so that finally can end the update it began.
            BaseGrid addr = this.m_Address.gdNwCameraList;

            try
            {
                // 画面ちらつき防止
                addr.BeginUpdate();

                // 行数の初期化
                addr.Rows.Count = 2;
                int maxDigit;
                int number;

                // 採用の表示非表示
                switch(this.m_ReleaseType)
                {
                    // Columns 5, 10 and 11 are visible only for "NewIX"; 10 and 11 are the columns
                    // that get the enable/disable combo editor in InitializeAddressBook.
                    case "IX":
                        addr.Cols[5].Visible = false;
                        addr.Cols[10].Visible = false;
                        addr.Cols[11].Visible = false;
                        break;
                    case "NewIX":
                        addr.Cols[5].Visible = true;
                        addr.Cols[10].Visible = true;
                        addr.Cols[11].Visible = true;
                        break;
                    default:
                        addr.Cols[5].Visible = false;
                        addr.Cols[10].Visible = false;
                        addr.Cols[11].Visible = false;
                        break;
                }

                // Without an interphone there are no cameras to list, and the grid keeps its two
                // header rows.
                if (!Device.IsInterphone(this.m_DeviceTypeName))
                {
                    // ICSが無い場合
                    return;
                }

                // ネットワークカメラ一覧の行数を取得して追加
                foreach (int indexNo in this.m_CameraList.Keys)
                {
                    // Each entry in m_CameraList adds its own row here, paired with its address
                    // book settings from NwCameraAddressBook.
                    this.SetNwCameraListDataOneRow(
                        this.m_CameraList[indexNo], datas.NwCameraAddressBook);
                }

                // NoがSTEPで飛んでる場合は、通常の並び替えをする
                addr.Sort(new SortNwCameraCompare());

                // After sorting, the No column is rewritten from 1 upwards, so the displayed
                // numbers are consecutive even when camera indices skip values.
                number = 1;

                // ネットワークカメラNoの最大表示桁数取得
                maxDigit = SSCommon.GetMaximumNumberOfDisplayDigits("NewIX" == this.m_ReleaseType ? 500 : 50);
                // Starting at Fixed + Frozen leaves the header rows untouched; with 2 header rows
                // and 3 cameras, rows 2 to 4 get Nos 1 to 3.
                for (int i=addr.Rows.Fixed+addr.Rows.Frozen; i<addr.Rows.Count; i++)
                {
                    // The digit width comes from the maximum camera count, 500 for NewIX and 50
                    // otherwise, so every No is padded to the same width.
                    addr.SetData(i, 0, SSCommon.ZeroFillFormat(number, maxDigit));
                    number++;
                }
            }
            catch (Exception) { throw; }
            finally
            {
                addr.EndUpdate();
            }
        }

        /// <summary>
        /// 住所録時に表示される「ネットワークカメラ一覧」のコンボボックス
        /// を登録します
        /// </summary>
        private void InitializeAddressBook()
        {
            try
            {
                // One ComboBox instance is shared as the editor for both columns 10 and 11, and
                // one SelectedIndexChanged handler serves both.
                ComboBox combo = new ComboBox();
                combo.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9.0f);
                combo.DropDownStyle = ComboBoxStyle.DropDownList;
                // The choices come from the values of ComboBoxItems.MakeEnableOrDisable, and
                // DropDownList stops free text entry.
                combo.Items.AddRange(ComboBoxItems.MakeEnableOrDisable.Values.ToArray());
                combo.SelectedIndexChanged += Address_NwCameraListCombo_SelectedIndexChanged;
                // コンボボックスの編集を有効化
                this.m_Address.gdNwCameraList.Cols[10].Editor = combo;
                this.m_Address.gdNwCameraList.Cols[11].Editor = combo;

                // 「ネットワークカメラ一覧」データ読み出し・設定
                this.ReadNwCameraData();
            }
            catch (Exception) { throw; }
        }
        #endregion

        #region グループ構成
        /// <summary>
        /// グループのデータクリア
        /// </summary>
        /// <param name="datas">機器別設定情報の内容</param>
        private void ClearGroupData(TerminalDataList datas)
        {
            // Captured outside the try so that EndUpdate in finally always runs.
            BaseGrid gdGList = this.m_Group.GroupListGrid;

            // m_GroupIPTermList maps a terminal number or MAC address to its grid row for every
            // checked entry, so it is emptied before rows are rebuilt.
            try
            {
                // 本機から見たグループの表示可能項目を初期化
                this.m_GroupIPTermList.Clear();

                // 画面ちらつき防止
                gdGList.BeginUpdate();

                // 行数の初期化
                gdGList.Rows.Count = 8;
                // The grid is cut back to 8 header rows and 5 fixed columns; later steps add the
                // data rows and the group columns.
                gdGList.Cols.Count = 5;

                // 結合情報をクリア
                gdGList.MergedRanges.Clear();

                //集合設定を行う言語かのチェック
                string language = MainDataList.SupportData.Language;
                // Group setting row 6 is shown and editable only for language codes "1", "7" and
                // "6"; for any other code it is hidden and greyed.
                bool bFlug = "1" == language || "7" == language || "6" == language;

                // 集合設定
                if (bFlug)
                {
                    // 集合設定対象
                    gdGList.Rows[6].AllowEditing = true;
                    gdGList.Rows[6].StyleNew.BackColor = SSConst.m_ColorEditable;
                    gdGList.Rows[6].Visible = true;
                }
                else
                {
                    // 集合設定対象外
                    gdGList.Rows[6].AllowEditing = false;
                    gdGList.Rows[6].StyleNew.BackColor = SSConst.m_ColorUnEditable;
                    gdGList.Rows[6].Visible = false;
                }

                // リストの幅変更
                gdGList.Width = Device.IsInterphone(this.m_DeviceTypeName)  ? this.m_GroupListWidthParent : 
                                                                              this.m_GroupListWidthChild;

                // 親機以外の場合は、１行しか取れないので登録できるデータが無い
                if (!Device.IsInterphone(this.m_DeviceTypeName))
                {
                    // Non-interphone devices get the narrow width set above and no terminal rows.
                    return;
                }

                // groupNo numbers the rows across both loops, so IP terminals continue after the
                // last intercom terminal.
                int groupNo = 1;
                // システムを組んでいる機器を列挙
                foreach (string terminalNo in MainDataList.TerminalBaseList.Keys)
                {
                    string deviceID = string.Empty;
                    string deviceType = string.Empty;

                    // deviceID holds the device type code from the terminal's base data, and
                    // deviceType holds its key name.
                    deviceID = SSCommon.TBDataListRead(MainDataList.TerminalBaseList[terminalNo], "BI_DEVICE_TYPE");

                    deviceType = MainDataList.DeviceTypes[deviceID].KeyName;
                    // 自装置以外を内線機に限定
                    if ((terminalNo != SSCommon.g_TerminalNumber) && ("IXW-MA" != deviceType))
                    {
                        // 行の追加
                        gdGList.Rows.Add();

                        // ヘッダー項目を作成
                        gdGList.MakeHeaderData(gdGList.Rows.Count - 1
                        , MainDataList.TerminalBaseList[terminalNo]
                        , groupNo);
                        // 採用の場合は、チェック付きで
                        if (datas.AddressBook.ContainsKey(terminalNo))
                        {
                            // A terminal is checked only when its address book entry exists and
                            // field 1 is "1"; only checked rows are recorded in m_GroupIPTermList.
                            if ("1" == datas.AddressBook[terminalNo][1])
                            {
                                gdGList.SetUserData(gdGList.Rows.Count - 1, 4, true);
                                this.m_GroupIPTermList.Add(terminalNo, gdGList.Rows.Count - 1);
                            }
                            else
                            {
                                gdGList.SetUserData(gdGList.Rows.Count - 1, 4, false);
                            }
                        }
                        else
                        {
                            // Terminals missing from the address book are shown unchecked.
                            gdGList.SetUserData(gdGList.Rows.Count - 1, 4, false);
                        }
                        groupNo++;
                    }
                }

                // IP端末を列挙
                if ("NewIX" == this.m_ReleaseType)
                {
                    // IP terminals are listed only for the "NewIX" release type.
                    foreach (string macAddress in MainDataList.IPTerminalList.Keys)
                    {
                        // 行の追加
                        gdGList.Rows.Add();

                        // ヘッダー項目を作成
                        gdGList.MakeIPHeaderData(gdGList.Rows.Count - 1
                        , MainDataList.IPTerminalList[macAddress]
                        , groupNo);

                        // IP端末は、チェック付きでいい。
                        gdGList.SetUserData(gdGList.Rows.Count - 1, 4, true);
                        // Every IP terminal row is checked and recorded, unlike intercom
                        // terminals, which depend on the address book.
                        this.m_GroupIPTermList.Add(macAddress, gdGList.Rows.Count - 1);

                        groupNo++;
                    }
                }

                // m_GroupList is emptied just before SetTerminalGroupTitle fills the title data
                // from datas.
                this.m_GroupList.Clear();
                // 値の設定
                this.SetTerminalGroupTitle(datas);

                // データの揃えを設定
                gdGList.SetColsTextAlign();

                // Columns from index 5 onward are centred; the loop does nothing when no columns
                // beyond the first five exist.
                for (int i = 5; i < gdGList.Cols.Count; i++)
                {
                    gdGList.Cols[i].TextAlign = TextAlignEnum.CenterCenter;
                }

                // 値の揃えを中央に変更
                // 6列目から値が入る
                if (5 < gdGList.Cols.Count)
                {
                    // Header rows 0 to 3 of the value columns are centred too, guarded so that an
                    // empty range is never built.
                    gdGList.GetCellRange(0,
                                  5,
                                  3,
                                  gdGList.Cols.Count - 1).StyleNew.TextAlign = TextAlignEnum.CenterCenter;
                }

                // グループ構成の各項目でコンボボックスを設定
                this.SetGroupComboBox();

                // グループ構成の項目値を設定
                this.SetGroupCompositionData(datas);
                // Setting Row and Col to -1 leaves the grid with no selected cell after the
                // rebuild.
                gdGList.Row = gdGList.Col = -1;
            }
            catch (Exception error)
            {
                // The error is shown and rethrown; EndUpdate still runs in finally.
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, error);
                throw;
            }
            finally
            {
                gdGList.EndUpdate();
            }
        }
        #endregion

        #region オリジナル音
        /// <summary>
        /// オリジナル音のデータクリア
        /// </summary>
        /// <param name="datas">機器別設定情報の内容</param>
        private void ClearUserSoundData(TerminalDataList datas)
        {
            // Captured before the try for the finally block.
            BaseGrid soundGrid = this.m_UserSound.SoundListGrid;

            try
            {
                // 画面ちらつき防止
                soundGrid.BeginUpdate();

                // 行数の初期化
                int cnt = soundGrid.Rows.Count;
                // Only the header row is kept; every sound row is rebuilt below.
                soundGrid.Rows.Count = 1;
                if (cnt != soundGrid.Rows.Count)
                {
                    // 行数が変わらない時はGCしない
                    System.GC.Collect();
                }

                // IX terminals get the SiLblCustomSoundFile7 text for this label, and other device
                // types get SiLblCustomSoundFile3.
                this.m_UserSound.lblCustomSoundFile3.Text = Device.IsIxTerminal(this.m_DeviceTypeName) ? SSConstLanguage.LanguageData.SiLblCustomSoundFile7 : SSConstLanguage.LanguageData.SiLblCustomSoundFile3;

                // For IXW-MA, columns 3 and 4 are greyed, column 4 is locked, and the method
                // returns with only the header row.
                if ("IXW-MA" != this.m_DeviceTypeName)
                {
                    // オリジナル音
                    // 編集可能
                    soundGrid.Cols[4].AllowEditing = true;

                    soundGrid.Cols[3].Style.BackColor = SSConst.m_ColorEditable;
                    soundGrid.Cols[4].Style.BackColor = SSConst.m_ColorEditable;
                }
                else
                {
                    // オリジナル音(IXW-MA)
                    // 編集不可
                    soundGrid.Cols[4].AllowEditing = false;

                    soundGrid.Cols[3].Style.BackColor = SSConst.m_ColorUnEditable;
                    soundGrid.Cols[4].Style.BackColor = SSConst.m_ColorUnEditable;
                    return;
                }

                // The label text for file 5 depends on whether the device is a NewIX interphone.
                if (Device.IsNewIXInterphone(this.m_DeviceTypeName))
                {
                    // IX-DV, IX-DVF, IX-MV
                    this.m_UserSound.lblCustomSoundFile5.Text = SSConstLanguage.LanguageData.SiLblCustomSoundFile5A;
                }
                else
                {
                    // IX-BA, IX-BAⅡ, IX-MA
                    this.m_UserSound.lblCustomSoundFile5.Text = SSConstLanguage.LanguageData.SiLblCustomSoundFile5B;
                }

                // ユーザサウンド行数の決定
                int userSoundCnt = 0;
                int nominalValue = 0;
                // Devices with an SD card slot get as many rows as the maximum input of
                // SI_USR_SOUND_SET_NO; other devices always get 100.
                if (Device.HasSDCardSlot(this.m_DeviceTypeName))
                {
                    // 基準値 = 最大値 = オリジナル音明細行数
                    nominalValue = userSoundCnt = MainDataList.InputStyle["SI_USR_SOUND_SET_NO"].MaxInput;
                }
                else
                {
                    // SDカードスロットが無い機器は最大数
                    userSoundCnt = 100;
                    nominalValue = 100;
                }
                // 行追加
                soundGrid.Rows.Add(userSoundCnt);

                // The digit width follows the row count, so Nos line up; number always equals num
                // here.
                int maxDigit = SSCommon.GetMaximumNumberOfDisplayDigits(nominalValue);

                // 表示No作成
                int number = 1;
                for (int num = 1; num < userSoundCnt + 1; num++)
                {
                    soundGrid.SetData(num, 0, SSCommon.ZeroFillFormat(number, maxDigit));   // No
                    number++;
                    // Each data row gets a reference button tied to the "USND_DLG" dialog.
                    soundGrid.AddReferBtn(num, "USND_DLG");
                }

                // 値表示
                string usersound = string.Empty;
                string customsoundfile = string.Empty;
                string usesoundwriting = string.Empty;

                List<string> buf = null;
                int nowRow = 0;

                // 機器別設定 オリジナル音 列挙子
                foreach (int row in datas.UserSounds.Keys)
                {
                    // 機器別設定 オリジナル音 値取得
                    buf = datas.UserSounds[row];

                    // Field 0 of each stored entry gives the target grid row.
                    nowRow = SSCommon.TryParseInt32(SSCommon.GetArrayItem(buf, 0));

                    // Rows 0 through userSoundCnt are accepted; e.g. with 100 rows, an entry for
                    // row 100 is written and one for row 101 is dropped.
                    if (nowRow >= 0 && (userSoundCnt + 1) > nowRow)
                    {
                        // オリジナル音ファイル名
                        usersound = SSCommon.GetArrayItem(buf, 1);
                        // オリジナル音データファイル設定値
                        customsoundfile = SSCommon.GetArrayItem(buf, 2);
                        // データファイル切出フラグ
                        usesoundwriting = SSCommon.GetArrayItem(buf, 3);

                        // オリジナル音ファイル名
                        soundGrid.SetData(nowRow, 1, usersound);

                        // オリジナル音データファイル名設定値
                        soundGrid.SetData(nowRow, 5, customsoundfile);

                        // 参照ファイルを入れる欄は空欄
                        soundGrid.SetData(nowRow, 2, string.Empty);

                        // データファイル切出フラグ
                        soundGrid.SetData(nowRow, 4, "1" == usesoundwriting);
                    }
                }
            }
            catch (Exception error)
            {
                // The error is shown and rethrown; EndUpdate still runs in finally.
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, error);
                throw;
            }
            finally
            {
                soundGrid.EndUpdate();
            }
        }
        #endregion
        #endregion

        #region 初期化設定
        /// <summary>
        /// 初期化設定
        /// </summary>
        private void InitializeGroup()
        {
            // Called once during setup; it fills the conversion map and the widths that
            // ClearGroupData applies.
            try
            {
                #region グループの通信モードの変換定義
                // 文字と数字の変換指定
                // 空白
                this.m_ConvertGroupComModeMethod.Add(string.Empty, "0");
                // One map holds both directions: blank, "U" and "M" map to "0", "1" and "2", and
                // the digits map back. The two key sets never overlap, so both fit in one map.
                this.m_ConvertGroupComModeMethod.Add("U", "1");
                this.m_ConvertGroupComModeMethod.Add("M", "2");
                // 数字と文字の変換指定
                this.m_ConvertGroupComModeMethod.Add("0", string.Empty);
                this.m_ConvertGroupComModeMethod.Add("1", "U");
                this.m_ConvertGroupComModeMethod.Add("2", "M");
                #endregion

                // 親子機時のリストの幅
                this.m_GroupListWidthParent = this.m_Group.GroupListGrid.Width;

                // 子機のリストの幅は、リストコントロールのCol幅を計算
                // 枠幅の部分を計算
                int groupListWidthChild =
                    this.m_GroupListWidthParent - this.m_Group.GroupListGrid.DisplayRectangle.Width;

                // Colの幅を合算し
                this.m_GroupListWidthChild = groupListWidthChild;
                // The child width is the frame (outer width minus display width) plus the five
                // fixed columns plus a border on each side; e.g. width 600 and display 580 give
                // 20, plus columns totalling 310 and a 1-pixel border, which makes 332.
                for (int i = 0; i < 5; i++)
                {
                    this.m_GroupListWidthChild += this.m_Group.GroupListGrid.Cols[i].Width;
                }
                this.m_GroupListWidthChild+= this.m_Group.GroupListGrid.Styles.Normal.Border.Width*2;
            }
            catch (Exception) { throw; }
        }
        #endregion
    }
}
