#region Using Directives

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using System.Data.SQLite;
using SupportTool.Forms;
using SupportTool.Commons;
using SupportTool.Controls;
using SupportTool.ConfigFiles;
using SupportTool.Sql;
using C1.Win.C1FlexGrid;
using System.Reflection;

#endregion

namespace SupportTool.Displays
{
    public class ListNetworkCameraAddressCreate : ChildDisplay
    {
        /// <summary>NetworkCameraList.txt 1行の項目位置</summary>
        private enum EM_SELECT_REGISTE_CONTENTS { REGISTE_NO, REGISTE_NAME, MANUFACTURE, DEVICE, ACCOUNT, IP_VIDEO, IP_IPv4, IP_IPv6 }

        /// <summary>NwCameraAddressBook 1件の項目位置</summary>
        private enum EM_ADDRESS_BOOK_CONTENTS { PTZ_OPERATE = 7, SEND_VIDEO }

        /// <summary>並べ替えできる最後の列</summary>
        private enum RangeIndexEnum { Four = 4 }

        #region ============ DEFINE ============

        private const int ROW_TITLE          = 0;
        private const int ROW_NUMBER         = 1;
        private const int ROW_NAME           = 2;
        private const int ROW_SELECT         = 3;
        private const int COL_OFFSET_USE     = 0;
        private const int COL_OFFSET_PTZ     = 1;
        private const int COL_OFFSET_MONITOR = 2;

        private const int COLS_FIXED = 0; //固定列
        private const int COLS_COUNT = 5; //合計
        private const int COLS_FROZEN = 5; //固定
        private const int COLS_CAMERA_DATA = 3; //一台当たりのカメラ設定項目数

        private const int ROWS_FIXED  = 4; //固定行
        private const int ROWS_COUNT  = 4; //合計
        private const int ROWS_FROZEN = 0; //固定

        private int m_RowStartOffset = 0;
        private int m_RowEndOffset = 0;
        private int m_StartCameraIndex = 0;
        private int m_EndCameraIndex = 0;

        #endregion ============ DEFINE ============

        #region ============ INITIALIZE FORM ============

        public ListNetworkCameraAddressCreate(SQLiteConnection SqlConn)
        {
            try
            {
                if (false == SSCommon.IsReadRegistedCamera(ref m_dicCameraList))
                {
                    SSCommon.WriteLog("Error::ListNetworkCameraAddressCreate::" + MethodBase.GetCurrentMethod().Name + "::SSCommon.IsReadRegistedCamera = false");
                }

                InitializeComponent();

                InitializeGrid(SqlConn, 0);

                //コンテキストメニューを設定する
                gdBase.InitializeContextMenu();

                // フォント
                gdBase.Styles[CellStyleEnum.Normal].Font = new Font(SSCommon.g_DefaultFont, 9);
                gdBase.ScrollBars = ScrollBars.Both;
                gdBase.ScrollOptions = ScrollFlags.DelayedScroll;
                gdBase.Size = new Size(this.Size.Width - 20, this.Size.Height - 45);

                //ソートを無効にする
                gdBase.BeforeSort += gdBase_BeforeSort;
                // 入力規定チェックイベント
                gdBase.ValidateEdit += gdBase_ValidateEdit;

                gdBase.KeyDown += gdBase_KeyDown;
                gdBase.MouseClick += gdBase.BaseGrid_MouseClick;
                gdBase.KeyDownEdit += gdBase.BaseGrid_KeyDownEdit;
                gdBase.SelChange += gdBase_SelChange;
                gdBase.ContextMenuStrip.Opening += gdBase.BaseGrid_ContextMenuStrip_Opening;
                gdBase.SetupEditor += gdBase.BaseGrid_SetupEditor_Context;

                this.Shown += ListNetworkCameraAddressCreate_Shown;

                //フォームタイトル 「一覧名」 + 「システム名」
                this.Text = SSConstLanguage.LanguageData.SiLblAddBookBtnNwCameraList + "] - [" + SSConstLanguage.LanguageData.SysLblSysName + MainDataList.SystemData.SystemName;

                lblInputRequired.Font = new Font(SSCommon.g_DefaultFont, 9);
                lblInputRequired.BackColor = SSConst.m_TitleGridColor;
                lblInputRequired.Text = SSConstLanguage.LanguageData.DlgGridInputRequired;
                lblInputRequired.Location = new System.Drawing.Point(this.gdBase.Width - this.lblInputRequired.Width - 18, this.gdBase.Location.Y + 5);

                //文字列をディクショナリから検索して、それを登録する。
                SSCommon.SetControlText(this.Controls, this.Name);
                gdBase.SetColsTextAlign();
            }
            catch (Exception Ex)
            {
                SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, Ex);
                throw;
            }
        }

        private void InitializeGrid(SQLiteConnection SqlConn, int iColStartPos)
        {
            try
            {
                SSCommon.WriteLog("Debug::ListNetworkCameraAddressCreate::" + MethodBase.GetCurrentMethod().Name + "::START");
                gdBase.BeginUpdate();

                m_Use = SSConstLanguage.LanguageData.AddLblGrid_2;

                //全体の行列数
                gdBase.Rows.Count = ROWS_COUNT;    //ヘッダ行、addデータ格納行
                gdBase.Rows.Fixed = ROWS_FIXED;    //固定行
                gdBase.Cols.Count = COLS_COUNT;    //操作説明列、ボタン列、端末ツリー列
                gdBase.Cols.Frozen = COLS_FROZEN;  //固定列
                gdBase.AllowMergingFixed = AllowMergingEnum.Spill;

                //端末選択画面の、ヘッダ部分を初期化
                gdBase.MakeHeader();

                //addスキャン
                int j = (gdBase.Cols.Frozen);
                int iColAdd = MainDataList.SupportData.iCols_interval_NwCamera_Registration;
                SSCommon.g_TerminalDispColsOffset = iColStartPos;
                m_StartCameraIndex = iColStartPos;
                m_EndCameraIndex = Math.Min(m_StartCameraIndex + iColAdd, m_dicCameraList.Count);

                if (m_StartCameraIndex < m_EndCameraIndex)
                {
                    //列を追加
                    gdBase.Cols.Add((m_EndCameraIndex - m_StartCameraIndex) * COLS_CAMERA_DATA);
                }

                for (int iTermNo = m_StartCameraIndex; iTermNo < m_EndCameraIndex; iTermNo++)
                {
                    for (int iCarsorNo = 0; iCarsorNo < COLS_CAMERA_DATA; iCarsorNo++, j++)
                    {
                        gdBase.SetData(ROW_TITLE, j, MainDataList.TreeMenuNodes["SI_ADDRESS_BOOK"].NodeText);
                        gdBase.SetData(ROW_NUMBER, j, SSCommon.GetArrayItem(m_dicCameraList[iTermNo], (int)EM_SELECT_REGISTE_CONTENTS.REGISTE_NO));
                        gdBase.SetData(ROW_NAME, j, SSCommon.GetArrayItem(m_dicCameraList[iTermNo], (int)EM_SELECT_REGISTE_CONTENTS.REGISTE_NAME));

                        switch (iCarsorNo)
                        {
                            case COL_OFFSET_USE:
                                {
                                    gdBase.SetData(ROW_SELECT, j, MainDataList.HeaderCaptions["CONS_SELECT"].Code5);
                                    gdBase.Cols[j].AllowMerging = true;
                                    gdBase.Cols[j].Name = "SI_OTHER_PRODUCT_BOOK_SELECT";
                                    gdBase.Cols[j].Width = MainDataList.HeaderStyles["SI_OTHER_PRODUCT_BOOK_SELECT"].Width;
                                    break;
                                }
                            case COL_OFFSET_PTZ:
                                {
                                    gdBase.SetData(ROW_SELECT, j, SSConstLanguage.LanguageData.CamListLblGridPTZOperation);
                                    gdBase.Cols[j].Name = "SI_OTHER_PRODUCT_BOOK_PTZ_OPERATION";
                                    gdBase.Cols[j].Width = MainDataList.HeaderStyles["SI_OTHER_PRODUCT_BOOK_PTZ_OPERATION"].Width;
                                    break;
                                }
                            case COL_OFFSET_MONITOR:
                                {
                                    gdBase.SetData(ROW_SELECT, j, SSConstLanguage.LanguageData.CamListLblGridSoundMonitor);
                                    gdBase.Cols[j].Name = "SI_OTHER_PRODUCT_BOOK_SOUND_MONITOR";
                                    gdBase.Cols[j].Width = MainDataList.HeaderStyles["SI_OTHER_PRODUCT_BOOK_SOUND_MONITOR"].Width;
                                    break;
                                }
                        }
                    }
                }

                //マージ設定
                if (gdBase.Rows.Count > ROW_SELECT)
                {
                    for (int ix = ROW_TITLE; ix <= ROW_SELECT; ix++)
                    {
                        gdBase.Rows[ix].AllowMerging = true;
                    }
                }

                for (int ix = gdBase.Cols.Fixed; ix < gdBase.Cols.Count; ix++)
                {
                    gdBase.Cols[ix].AllowMerging = true;
                }

                if (gdBase.Cols.Count > COLS_COUNT)
                {
                    gdBase.GetCellRange(0, COLS_COUNT).StyleNew.TextAlign = TextAlignEnum.LeftCenter;
                }

                SSCommon.GetTermDispRowsIndex(ref m_RowStartOffset, ref m_RowEndOffset);

                //EDIT_ROW行は、グリッド内では不可視のデータ格納列
                gdBase.Cols.Add();
                gdBase.Cols[gdBase.Cols.Count - 1].Name = "EDIT_ROW";
                gdBase.Cols[gdBase.Cols.Count - 1].Visible = false;

                MakeGridRowsData(SqlConn);
            }
            catch (Exception Ex)
            {
                SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, Ex);
                throw;
            }
            finally
            {
                gdBase.EndUpdate();
                SSCommon.WriteLog("Debug::ListNetworkCameraAddressCreate::" + MethodBase.GetCurrentMethod().Name + "::END");
            }
        }

        /// <summary>
        /// グリッドにデータを設定します。
        /// </summary>
        /// <param name="SqlConn">SQLite接続オブジェクト</param>
        private void MakeGridRowsData(SQLiteConnection SqlConn)
        {
            try
            {
                gdBase.Rows.Count = ROWS_COUNT;    //ヘッダ行、addデータ格納行
                int iRow = gdBase.Rows.Count;
                int iColIndex = 0;
                TerminalBaseDataList TData = null;
                string deviceTypeNo = string.Empty;
                string keyName = string.Empty;
                Dictionary<string, string> dicMakeEnableOrDisable = ComboBoxItems.MakeEnableOrDisable;
                bool bx = false;

                Dictionary<int, List<string>> aAddressBook =  null;

                var cmbUses = new ComboBox();//入力規定用。
                cmbUses.DropDownStyle = ComboBoxStyle.DropDownList;
                cmbUses.Items.Add(string.Empty);
                cmbUses.Items.Add(SSConstLanguage.LanguageData.AddLblGrid_2);
                cmbUses.Font = new Font(SSCommon.g_DefaultFont, 9);

                string[] arDict = MainDataList.TerminalBaseList.Keys.ToArray();

                for (int i = m_RowStartOffset; i < m_RowEndOffset; i++)
                {
                    TData = MainDataList.TerminalBaseList[arDict[i]];
                    deviceTypeNo = TData.TerminalData["BI_DEVICE_TYPE"];
                    keyName = MainDataList.DeviceTypes[deviceTypeNo].KeyName;
                    if (false == Device.IsInterphone(keyName))
                    {
                        continue;
                    }

                    bx = Device.IsIxTerminal(keyName);

                    aAddressBook = new Dictionary<int, List<string>>();
                    SSCommon.DBNwCameraAddressBookDataRead(SqlConn, arDict[i], ref aAddressBook);

                    gdBase.Rows.Add();
                    gdBase.MakeHeaderData(iRow, TData, SSCommon.TryParseInt32(TData.TerminalData["CONS_NUMBER"]));
                    Dictionary<int, List<string>> dic = SSCommon.ReadInternalProfileList(deviceTypeNo);

                    //最初の、端末レコードから横に端末表示列へイテレータ
                    iColIndex = gdBase.Cols.Fixed + gdBase.Cols.Frozen;
                    for (; iColIndex < gdBase.Cols.Count - 1; iColIndex += COLS_CAMERA_DATA)
                    {
                        if (false == bx)
                        {
                            gdBase.SetCellDataMap_IP(ComboBoxItems.MakeEnableOrDisable, iRow, iColIndex + COL_OFFSET_PTZ);
                            gdBase.SetCellDataMap_IP(ComboBoxItems.MakeEnableOrDisable, iRow, iColIndex + COL_OFFSET_MONITOR);
                        }
                        else
                        {
                            gdBase.GetCellRange(iRow, iColIndex + COL_OFFSET_PTZ).StyleNew.BackColor = SSConst.m_ColorUnEditable;
                            gdBase.GetCellRange(iRow, iColIndex + COL_OFFSET_MONITOR).StyleNew.BackColor = SSConst.m_ColorUnEditable;
                        }

                        //設定済カメラ番号
                        string strSettingNumber = SSCommon.TryParseString(gdBase.GetData(ROW_NUMBER, iColIndex));
                        int iSettingNum = SSCommon.TryParseInt32(strSettingNumber);

                        if (bx && 50 < iSettingNum)
                        {
                            gdBase.GetCellRange(iRow, iColIndex).StyleNew.BackColor = SSConst.m_ColorUnEditable;
                        }
                        else
                        {
                            gdBase.GetCellRange(iRow, iColIndex).StyleNew.Editor = cmbUses;

                            if (bx)
                            {
                                int ioo = SSCommon.SearchNwCameraAddressBookByNo(m_dicCameraList, strSettingNumber);

                                if (0 <= ioo)
                                {
                                    if (false == string.IsNullOrEmpty(SSCommon.GetArrayItem(m_dicCameraList[ioo], (int)EM_SELECT_REGISTE_CONTENTS.IP_VIDEO)))
                                    {
                                        //IPv4テーブル
                                        if (MainDataList.SystemData.Transmission.Equals("IPv4"))
                                        {
                                            if (string.IsNullOrEmpty(SSCommon.GetArrayItem(m_dicCameraList[ioo], (int)EM_SELECT_REGISTE_CONTENTS.IP_IPv4)))
                                            {
                                                gdBase.GetCellRange(iRow, iColIndex).StyleNew.BackColor = SSConst.m_ColorUnEditable;
                                            }
                                        }
                                        //IPv6テーブル
                                        else if (MainDataList.SystemData.Transmission.Equals("IPv6"))
                                        {
                                            if (string.IsNullOrEmpty(SSCommon.GetArrayItem(m_dicCameraList[ioo], (int)EM_SELECT_REGISTE_CONTENTS.IP_IPv6)))
                                            {
                                                gdBase.GetCellRange(iRow, iColIndex).StyleNew.BackColor = SSConst.m_ColorUnEditable;
                                            }
                                        }
                                        else
                                        {
                                            SSCommon.WriteLog("Error::ListNetworkCameraAddressCreate::" + MethodBase.GetCurrentMethod().Name + "::Transmission=[" + MainDataList.SystemData.Transmission + "] NG");
                                        }
                                    }
                                }
                                else
                                {
                                    SSCommon.WriteLog("Error::ListNetworkCameraAddressCreate::" + MethodBase.GetCurrentMethod().Name + "::cameraNo=[" + iSettingNum + "] Nothing");
                                }
                            }


                            //アドレス帳データ設定
                            int ioley = SSCommon.SearchNwCameraAddressBookByNo(aAddressBook, strSettingNumber);

                            if (0 <= ioley )
                            {
                                gdBase.SetData(iRow, iColIndex, m_Use);

                                if (!bx)
                                {
                                    string strPTZ = SSCommon.GetArrayItem(aAddressBook[ioley], (int)EM_ADDRESS_BOOK_CONTENTS.PTZ_OPERATE);

                                    if (!dicMakeEnableOrDisable.ContainsKey(strPTZ))
                                    {
                                        strPTZ = "1";
                                    }
                                    gdBase.SetData(iRow, iColIndex + COL_OFFSET_PTZ, strPTZ);

                                    string strMonitor = SSCommon.GetArrayItem(aAddressBook[ioley], (int)EM_ADDRESS_BOOK_CONTENTS.SEND_VIDEO);

                                    if (!dicMakeEnableOrDisable.ContainsKey(strMonitor))
                                    {
                                        strMonitor = "1";
                                    }
                                    gdBase.SetData(iRow, iColIndex + COL_OFFSET_MONITOR, strMonitor);
                                }
                            }
                            else
                            {
                                if (!bx)
                                {
                                    gdBase.SetData(iRow, iColIndex + COL_OFFSET_PTZ, "1");
                                    gdBase.SetData(iRow, iColIndex + COL_OFFSET_MONITOR, "1");
                                }
                            }

                            //プロファイルに無いカメラは選択不可
                            if (!dic.ContainsKey(iSettingNum))
                            {
                                gdBase.SetData(iRow, iColIndex, string.Empty);
                                gdBase.GetCellRange(iRow, iColIndex).StyleNew.BackColor = SSConst.m_ColorUnEditable;
                            }
                        }
                    }


                    iRow++;
                }

                if (iRow == (gdBase.Rows.Fixed + gdBase.Rows.Frozen))
                {
                    SSCommon.MessageComplete(MessageCommon.MsgComWarTerminalNotFound);
                }
            }
            catch (Exception Ex)
            {
                SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, Ex);
                throw;
            }
        }

        #endregion ============ INITIALIZE FORM ============

        #region ============ EVENT ============

        /// <summary>
        /// グリッド上でのキー押下イベント
        /// </summary>
        /// <param name="sender">送信元情報</param>
        /// <param name="e">イベント引数</param>
        private void gdBase_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                int iRowStart = gdBase.Row;
                int iColStart = gdBase.Col;
                int iRowEnd = gdBase.RowSel;
                int iColEnd = gdBase.ColSel;
                if (iRowStart > iRowEnd)
                {
                    //開始と終了の入れ替え
                    var tmp = iRowStart;
                    iRowStart = iRowEnd;
                    iRowEnd = tmp;
                }
                if (iColStart > iColEnd)
                {
                    //開始と終了の入れ替え
                    var tmp = iColStart;
                    iColStart = iColEnd;
                    iColEnd = tmp;
                }
                //選択開始位置のデータを取得
                SSCommon.TryParseString(gdBase.GetData(iRowStart, iColStart));

                if (e.KeyCode == Keys.Delete)
                {
                    //選択範囲に存在するコンボボックスの場合、空白を設定する
                    //行、列の走査
                    for (int j = iColStart; j <= iColEnd; j++)
                    {
                        //操作説明列、ボタン列以外。
                        if (j >= COLS_FROZEN)
                        {
                            for (int i = iRowStart; i <= iRowEnd; i++)
                            {
                                var cs = gdBase.GetCellRange(i, j).StyleDisplay;
                                if (cs.BackColor != SSConst.m_TitleGridColor && cs.BackColor != SSConst.m_ColorUnEditable)
                                {
                                    gdBase.CellEditable(i, j, string.Empty);
                                }
                            }
                        }
                    }
                }
                else if ((e.KeyData == (Keys.Control | Keys.V)) || (e.KeyData == (Keys.Shift | Keys.Insert)))
                {
                    e.Handled = true;
                    gdBase.CellRangePaste();
                }
                else if (e.KeyData == (Keys.Control | Keys.C))
                {
                    e.Handled = true;
                    gdBase.CellRangeCopy();
                }
            }
            catch (Exception Ex)
            {
                SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, Ex);
            }
        }

        /// <summary>
        /// ソート時のイベントを無効にする
        /// </summary>
        /// <param name="sender">送信元情報</param>
        /// <param name="e">ソートイベントのイベント引数</param>
        private void gdBase_BeforeSort(object sender, SortColEventArgs e)
        {
            try
            {
                int col = e.Col;
                if (col > (int)RangeIndexEnum.Four)
                    e.Cancel = true;
            }
            catch (Exception Ex)
            {
                SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, Ex);
            }
        }

        /// <summary>
        /// グリッド入力完了時のイベント
        /// </summary>
        /// <param name="sender">送信元情報</param>
        /// <param name="e">入力完了イベントの引数</param>
        private void gdBase_ValidateEdit(object sender, ValidateEditEventArgs e)
        {
            try
            {
                //入力規定チェック
                gdBase.CellEditable(e.Row, e.Col, gdBase.Editor.Text);
            }
            catch (Exception Ex)
            {
                SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, Ex);
            }
        }

        /// <summary>
        /// グリッド上の選択が変更された時のイベントハンドラ
        /// </summary>
        /// <param name="sender">送信元情報</param>
        /// <param name="e">イベント引数</param>
        private void gdBase_SelChange(object sender, EventArgs e)
        {
            try
            {
                if (gdBase.Row >= gdBase.Rows.Fixed + gdBase.Rows.Frozen)
                {
                    SSCommon.g_TerminalNumber = SSCommon.TryParseString(gdBase.GetData(gdBase.Row, "BI_NODE_NO"));
                }
                else
                {
                    SSCommon.g_TerminalNumber = string.Empty;
                }
                ((Parent)this.ParentForm).SetDeviceTypeLabel(SSCommon.g_TerminalNumber);
            }
            catch (Exception Ex)
            {
                SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, Ex);
            }
        }

        private void ListNetworkCameraAddressCreate_Shown(object sender, EventArgs e)
        {
            try
            {
                if (gdBase.Row >= gdBase.Rows.Fixed + gdBase.Rows.Frozen)
                {
                    SSCommon.g_TerminalNumber = SSCommon.TryParseString(gdBase.GetData(gdBase.Row, "BI_NODE_NO"));
                }
                else
                {
                    SSCommon.g_TerminalNumber = string.Empty;
                }
                ((Parent)this.ParentForm).SetDeviceTypeLabel(SSCommon.g_TerminalNumber);
                CheckColsDispButton();
            }
            catch (Exception Ex)
            {
                SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, Ex);
            }
        }

        #endregion ============ EVENT ============

        #region ============ DB ============

        /// <summary>
        /// 登録カメラの登録処理
        /// </summary>
        /// <param name="SqlConn">SQLiteConnection</param>
        /// <param name="strMsg">エラー時に格納するメッセージ</param>
        /// <returns>登録でエラーが出たか</returns>
        public bool IsSaveCameraAddress(SQLiteConnection SqlConn, ref string strMsg)
        {
            bool bRet = false;
            try
            {
                if (IsErrInputData(ref strMsg))
                {
                    return bRet;
                }
                SSCommon.WriteLog("Debug::ListNetworkCameraAddressCreate::" + MethodBase.GetCurrentMethod().Name + "::START:");
                // 開始行、終了行の取得
                int iRowStart = gdBase.Rows.Fixed + gdBase.Rows.Frozen;
                //カメラ設定の開始位置
                int iColAdd = gdBase.Cols.Fixed + gdBase.Cols.Frozen;
                int iRow;
                int iCol;
                string strTerminalNumber = string.Empty;
                TerminalDataList TDataList = new TerminalDataList();
                TerminalBaseDataList MainDataList_TData_Temp = null;
                string strAddress = string.Empty;
                string strIpVideo = string.Empty;

                int i = 0;

                string strItemRow = string.Empty;
                string strDeviceType = string.Empty;

                int iCameraNumberDigit = 0;

                int iMaxCameraCount_Temp = 0;
                int iMaxNumber = 0;
                int iMaxNumberOfDigits = 0;
                int iMaxNumberOfDigits_NWCamera = 0;

                int iCameraRegistCount = 0;
                int iRegistCount = 0;
                List<int> unregistCameraNo = new List<int>();
                int registCount = 0;
                string deviceTypeName = String.Empty;
                bool bUpdateDS = false;
                bool IP0 = false;

                // [IP_IPv4]が選択されている場合
                if ("IPv4" == MainDataList.SystemData.Transmission)
                {
                    IP0 = true;
                }

                string ProcessStatus = String.Empty;
                string percentage = String.Empty;
                int cameraNoInt = SSCommon.TryParseInt32(gdBase.GetData(ROW_NUMBER, gdBase.Cols.Fixed + gdBase.Cols.Frozen));
                //接続先アドレス帳読込み
                Dictionary<int, List<string>> dicProfileCameraRegistration = SSCommon.ReadProfileList();

                List<string> listVss = new List<string>(SQLConst.ListKey_OTHER_PRODUCT_BOOK);
                // ★PlatCam対応 ver3.00-00 Visca Setting Start
                listVss.Add("SI_ADDRESS_BOOK");
                listVss.Add("SI_ADDRESS_BOOK_VER3");
                // ★PlatCam対応 ver3.00-00 Visca Setting End

                Dictionary<string, List<string>> dicTermNo;
                for (iRow = iRowStart; iRow < gdBase.Rows.Count; iRow++)
                {
                    ProcessStatus = SSCommon.ZeroFillFormat(iRow - iRowStart + 1, 4) + "/" + SSCommon.ZeroFillFormat(gdBase.Rows.Count - iRowStart, 4);
                    percentage = MessageCommon.MsgComDataWrite.Replace("[ReplaceString]", ProcessStatus);
                    Invoke(new SSCommon.CountDialogDelegate(SSCommon.CountFormChg), percentage);

                    strItemRow = SSCommon.TryParseString(gdBase.GetData(iRow, 1));
                    MainDataList_TData_Temp = MainDataList.TerminalBaseList[strItemRow];
                    strDeviceType = SSCommon.TBDataListRead(MainDataList_TData_Temp, "BI_DEVICE_TYPE");
                    deviceTypeName = MainDataList.DeviceTypes[strDeviceType].KeyName;

                    //表示中の先頭カメラ番号が50を超える場合、IX-MVは対象外
                    if ("IX-MV" == deviceTypeName && 50 < cameraNoInt)
                    {
                        continue;
                    }

                    SSCommon.SettingDataInit(ref TDataList);

                    //アドレス帳追加情報も含む。
                    SSCommon.IsDBDataMinimumRead(SqlConn, strItemRow, ref TDataList, "SI_OTHER_PRODUCT_BOOK", false, null);

                    dicTermNo = new Dictionary<string, System.Collections.Generic.List<string>>();
                    SSCommon.DBAddressBookDataRead(SqlConn, strItemRow, ref dicTermNo);

                    TDataList.AddressBook = dicTermNo;

                    if ("IX-MV" == deviceTypeName)
                    {
                        iMaxCameraCount_Temp = 50;
                        iMaxNumber = 50;
                        iMaxNumberOfDigits = 50;
                    }
                    else
                    {
                        iMaxCameraCount_Temp = MainDataList.InputStyle["SI_ADDRESS_ASSO_IPCAMERA"].MaxInput;
                        iMaxNumber = 500;
                        iMaxNumberOfDigits = 500;
                    }
                    iMaxNumberOfDigits_NWCamera = SSCommon.GetMaximumNumberOfDisplayDigits(iMaxNumber);
                    SSCommon.GetMaximumNumberOfDisplayDigits(iMaxNumberOfDigits);

                    iRegistCount = m_StartCameraIndex;
                    unregistCameraNo.Clear();
                    int ixx = iColAdd;
                    //登録解除されたカメラの確認
                    for (; ixx < gdBase.Cols.Count - 1; ixx += COLS_CAMERA_DATA)
                    {
                        if (SSCommon.TryParseString(gdBase.GetData(iRow, ixx)) != m_Use)
                        {
                            strAddress = SSCommon.GetArrayItem(m_dicCameraList[iRegistCount], (int)EM_SELECT_REGISTE_CONTENTS.REGISTE_NO);
                            registCount = SSCommon.SearchNwCameraAddressBookByNo(TDataList.NwCameraAddressBook, strAddress);
                            if (0 <= registCount)
                            {
                                unregistCameraNo.Add(SSCommon.TryParseInt32(strAddress));
                            }
                        }
                        iRegistCount++;
                    }

                    Dictionary<int, List<string>> dicS = TDataList.NwCameraAddressBook;
                    Dictionary<int, List<string>> dicX = TDataList.NwCameraVideoSet;

                    TDataList.NwCameraAddressBook = new Dictionary<int, List<string>>();
                    TDataList.NwCameraVideoSet = new Dictionary<int, List<string>>();

                    // ★PlatCam対応 ver3.00-00 Visca Setting Start
                    for (int z = 0; z < m_StartCameraIndex; z++)
                    {
                        int ve = SSCommon.SearchNwCameraAddressBookByNo(dicS, m_dicCameraList[z][0]);

                        if (0 <= ve)
                        {
                            TDataList.NwCameraAddressBook.Add(TDataList.NwCameraAddressBook.Count, dicS[ve]);
                            TDataList.NwCameraVideoSet.Add(TDataList.NwCameraVideoSet.Count, dicX[ve]);
                            dicS.Remove(ve);
                            dicX.Remove(ve);
                        }
                    }
                    // ★PlatCam対応 ver3.00-00 Visca Setting End
                    iCameraRegistCount = TDataList.NwCameraAddressBook.Count;

                    i = m_StartCameraIndex;
                    Dictionary<int, List<string>> dicTr =  SSCommon.ReadInternalProfileList(strDeviceType);
                    ixx = iColAdd;
                    for (; ixx < gdBase.Cols.Count - 1; ixx += COLS_CAMERA_DATA)
                    {
                        if (m_dicCameraList.ContainsKey(i))
                        {
                            if (SSCommon.TryParseString(gdBase.GetData(iRow, ixx)) != m_Use)
                            {
                            }
                            else
                            {
                                List<string> arrCam = m_dicCameraList[i];
                                List<string> arrTempCam = new List<string>();
                                List<string> arrSet = new List<string>();

                                if (iCameraRegistCount < iMaxCameraCount_Temp)
                                {
                                    iCameraNumberDigit = SSCommon.TryParseInt32(SSCommon.GetArrayItem(arrCam, (int)EM_SELECT_REGISTE_CONTENTS.REGISTE_NO));

                                    strTerminalNumber = SSCommon.ZeroFillFormat(iCameraNumberDigit, iMaxNumberOfDigits_NWCamera);
                                    arrTempCam.Add(strTerminalNumber);

                                    arrTempCam.Add(SSCommon.GetArrayItem(arrCam, (int)EM_SELECT_REGISTE_CONTENTS.REGISTE_NAME));
                                    arrTempCam.Add(SSCommon.GetArrayItem(arrCam, (int)EM_SELECT_REGISTE_CONTENTS.MANUFACTURE));
                                    arrTempCam.Add(SSCommon.GetArrayItem(arrCam, (int)EM_SELECT_REGISTE_CONTENTS.DEVICE));
                                    arrTempCam.Add(SSCommon.GetArrayItem(arrCam, (int)EM_SELECT_REGISTE_CONTENTS.ACCOUNT));

                                    //IPv4の場合、映像用アドレスがあればそれを設定
                                    if (IP0 && (!string.IsNullOrEmpty(SSCommon.GetArrayItem(arrCam, (int)EM_SELECT_REGISTE_CONTENTS.IP_VIDEO))
                                        && Device.IsNewIXInterphone(deviceTypeName)))
                                    {
                                        strIpVideo = SSCommon.GetArrayItem(arrCam, (int)EM_SELECT_REGISTE_CONTENTS.IP_VIDEO);
                                    }
                                    else
                                    {
                                        strIpVideo = SSCommon.GetArrayItem(arrCam, (int)EM_SELECT_REGISTE_CONTENTS.IP_IPv4);
                                    }
                                    arrTempCam.Add(strIpVideo);

                                    //IPv6の場合、映像用アドレスがあればそれを設定
                                    if (!IP0 && (!string.IsNullOrEmpty(SSCommon.GetArrayItem(arrCam, (int)EM_SELECT_REGISTE_CONTENTS.IP_VIDEO))
                                        && Device.IsNewIXInterphone(deviceTypeName)))
                                    {
                                        strIpVideo = SSCommon.GetArrayItem(arrCam, (int)EM_SELECT_REGISTE_CONTENTS.IP_VIDEO);
                                    }
                                    else
                                    {
                                        strIpVideo = SSCommon.GetArrayItem(arrCam, (int)EM_SELECT_REGISTE_CONTENTS.IP_IPv6);
                                    }
                                    arrTempCam.Add(strIpVideo);

                                    if (Device.IsNewIXInterphone(deviceTypeName))
                                    {
                                        ////パン・チルト可否
                                        String PTZ = SSCommon.TryParseString(gdBase.GetData(iRow, ixx + COL_OFFSET_PTZ));
                                        arrTempCam.Add(PTZ);

                                        //映像送受可否（監視専用）
                                        String Monitor = SSCommon.TryParseString(gdBase.GetData(iRow, ixx + COL_OFFSET_MONITOR));
                                        arrTempCam.Add(Monitor);
                                    }

                                    TDataList.NwCameraAddressBook.Add(iCameraRegistCount, arrTempCam);
                                }
                                if (iCameraRegistCount < iMaxNumberOfDigits)
                                {
                                    iCameraNumberDigit = SSCommon.TryParseInt32(SSCommon.GetArrayItem(arrCam, (int)EM_SELECT_REGISTE_CONTENTS.REGISTE_NO));

                                    strTerminalNumber = SSCommon.ZeroFillFormat(iCameraNumberDigit, iMaxNumberOfDigits_NWCamera);
                                    arrSet.Add(strTerminalNumber);
                                    arrSet.Add(SSCommon.GetArrayItem(arrCam, (int)EM_SELECT_REGISTE_CONTENTS.REGISTE_NAME));

                                    //プロファイル名
                                    string profileName = String.Empty;
                                    //装置設定がある場合は、プロファイル番号を設定。
                                    if (dicProfileCameraRegistration.ContainsKey(iCameraNumberDigit) && 0 < dicProfileCameraRegistration[iCameraNumberDigit].Count && dicTr.ContainsKey(iCameraNumberDigit))
                                    {
                                        int qvol = 0;
                                        for (; qvol < dicProfileCameraRegistration[iCameraNumberDigit].Count; qvol++)
                                        {
                                            if (dicTr[iCameraNumberDigit].Contains(dicProfileCameraRegistration[iCameraNumberDigit][qvol]))
                                            {
                                                profileName = dicProfileCameraRegistration[iCameraNumberDigit][qvol];
                                                break;
                                            }
                                        }
                                    }
                                    arrSet.Add(profileName);
                                    TDataList.NwCameraVideoSet.Add(iCameraRegistCount, arrSet);
                                }
                                iCameraRegistCount++;
                            }
                            i++;
                        }
                    }

                    //後ろにくっつける。
                    for (int zor = m_EndCameraIndex; zor < m_dicCameraList.Count; zor++)
                    {
                        int zryu = SSCommon.SearchNwCameraAddressBookByNo(dicS, m_dicCameraList[zor][0]);

                        if (0 <= zryu)
                        {
                            TDataList.NwCameraAddressBook.Add(TDataList.NwCameraAddressBook.Count, dicS[zryu]);
                            TDataList.NwCameraVideoSet.Add(TDataList.NwCameraVideoSet.Count, dicX[zryu]);
                            dicS.Remove(zryu);
                            dicX.Remove(zryu);
                        }
                    }
                    //登録解除されたカメラがあれば、関連する設定を削除する
                    bUpdateDS = false;
                    if (0 < unregistCameraNo.Count)
                    {
                        DeleteNwCameraNo(unregistCameraNo, deviceTypeName, ref TDataList, ref bUpdateDS);
                    }


                    List<string> listTableNo = new List<string>();
                    listTableNo.Add("SI");
                    listTableNo.Add("FU");

                    // DS更新されていたらdipswitch設定も更新する
                    if (bUpdateDS)
                    {
                        listTableNo.Add("DS");
                    }

                    SSCommon.ReadWriteSettingFile(SqlConn, strItemRow, TDataList, MainDataList_TData_Temp, listTableNo, listVss, false);
                }

                bRet = true;

                // グリッド入力規定チェック結果をクリアする
                for (iRow = gdBase.Rows.Fixed; iRow < gdBase.Rows.Count; iRow++)
                {
                    for (iCol = gdBase.Cols.Frozen; iCol < gdBase.Cols.Count; iCol++)
                    {
                        CellRange cellRange = gdBase.GetCellRange(iRow, iCol);
                        var cs = cellRange.StyleDisplay;
                        if (cs.BackColor != SSConst.m_ColorUnEditable && cs.BackColor != SSConst.m_TitleGridColor)
                            cs.BackColor = SSConst.m_ColorEditable;
                    }
                }
            }
            catch (Exception Ex)
            {
                SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, Ex);
                throw;
            }
            SSCommon.WriteLog("Debug::ListNetworkCameraAddressCreate::" + MethodBase.GetCurrentMethod().Name + "::START:");
            return bRet;
        }

        /// <summary>
        ///  データ入力チェック
        /// </summary>
        /// <param name="strMsg">返却メッセージ</param>
        /// <returns>
        ///  true：入力エラー　
        ///  false：入力エラー無し　
        /// </returns>
        public bool IsErrInputData(ref string strMsg)
        {
            bool bRet = false;

            try
            {
                SSCommon.WriteLog("Debug::ListNetworkCameraAddressCreate::" + MethodBase.GetCurrentMethod().Name + "::START");
                int iRowStart = gdBase.Rows.Fixed + gdBase.Rows.Frozen;
                int iColAdd = gdBase.Cols.Fixed + gdBase.Cols.Frozen;
                int itermRow;
                int iColIndex = 0;
                    
                string strItemRow = string.Empty;
                int iRegistCount = 0;
                int iRegistCount2 = 0;

                string strDeviceType = string.Empty;
                string deviceTypeName = string.Empty;

                int iMaxCameraCount_Temp = 0;

                CellRange cellrange;
                
                bool bRegistCamNoOver = false;
                bool bInputErr = false;
                
                ErrChkCommon errChkCommon = new ErrChkCommon();

                for (itermRow = iRowStart; itermRow < gdBase.Rows.Count; itermRow++)
                {
                    bInputErr = false;
                    bRegistCamNoOver = false;
                    strItemRow = SSCommon.TryParseString(gdBase.GetData(itermRow, 1));
                    strDeviceType = SSCommon.TBDataListRead(MainDataList.TerminalBaseList[strItemRow], "BI_DEVICE_TYPE");
                    deviceTypeName = MainDataList.DeviceTypes[strDeviceType].KeyName;

                    if ("IX-MV" == deviceTypeName)
                    {
                        iMaxCameraCount_Temp = 50;
                    }
                    else
                    {
                        iMaxCameraCount_Temp = MainDataList.InputStyle["SI_ADDRESS_ASSO_IPCAMERA"].MaxInput;
                    }

                    iRegistCount = 0;
                    iRegistCount2 = 0;
                    for (iColIndex = iColAdd; iColIndex < gdBase.Cols.Count - 1; iColIndex += COLS_CAMERA_DATA)
                    {
                        if (m_dicCameraList.ContainsKey(iRegistCount2))
                        {
                            if (SSCommon.TryParseString(gdBase.GetData(itermRow, iColIndex)) != m_Use)
                            {
                            }
                            else
                            {
                                cellrange = gdBase.GetCellRange(itermRow, iColIndex);
                                cellrange.StyleNew.BackColor = SSConst.m_ColorErr;
                                iRegistCount++;
                            }

                            // ★PlatCam対応 ver3.00-00 Visca Setting Start
                            if (Device.IsNewIXInterphone(deviceTypeName))
                            {
                                ////パン・チルト操作可否
                                string PTZ = SSCommon.TryParseString(gdBase.GetData(itermRow, iColIndex + COL_OFFSET_PTZ));
                                cellrange = gdBase.GetCellRange(itermRow, iColIndex + COL_OFFSET_PTZ);

                                if (!errChkCommon.IsInputItem("SI_OTHER_PRODUCT_BOOK_PTZ_OPERATION", PTZ, false))
                                {
                                    cellrange.StyleNew.BackColor = SSConst.m_ColorErr;
                                    bInputErr = true;
                                }

                                ////映像送受可否（監視専用）
                                string Monitor = SSCommon.TryParseString(gdBase.GetData(itermRow, iColIndex + COL_OFFSET_MONITOR));
                                cellrange = gdBase.GetCellRange(itermRow, iColIndex + COL_OFFSET_MONITOR);
                                if (!errChkCommon.IsInputItem("SI_OTHER_PRODUCT_BOOK_SOUND_MONITOR", Monitor, false))
                                {
                                    cellrange.StyleNew.BackColor = SSConst.m_ColorErr;
                                    bInputErr = true;
                                }
                            }
                            // ★PlatCam対応 ver3.00-00 Visca Setting End
                            iRegistCount2++;
                        }
                    }


                    //入力された数が多い
                    if (iMaxCameraCount_Temp < iRegistCount)
                    {
                        if (string.IsNullOrEmpty(strMsg))
                        {
                            strMsg = MessageCommon.MsgWarNWCamRegOver.Replace("[ReplaceString]", SSCommon.TryParseString(iMaxCameraCount_Temp));
                        }
                        bRegistCamNoOver = true;
                        bRet = true;
                    }

                    if (bInputErr)
                    {
                        if (string.IsNullOrEmpty(strMsg))
                        {
                            strMsg = MessageCommon.MsgWarNWCamInputErr;
                        }
                        bRet = true;
                    }


                    if (!bRegistCamNoOver)
                    {
                        iRegistCount2 = 0;

                        for (iColIndex = iColAdd; iColIndex < gdBase.Cols.Count - 1; iColIndex += COLS_CAMERA_DATA)
                        {
                            if (m_dicCameraList.ContainsKey(iRegistCount2))
                            {
                                cellrange = gdBase.GetCellRange(itermRow, iColIndex);
                                if (cellrange.StyleNew.BackColor != SSConst.m_ColorUnEditable && cellrange.StyleNew.BackColor != SSConst.m_TitleGridColor)
                                {
                                    cellrange.StyleNew.BackColor = SSConst.m_ColorEditable;
                                }
                                iRegistCount2++;
                            }
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
                SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, Ex);
                throw;
            }
            return bRet;
        }

        #endregion ============ DB ============

        #region ============ UI ============

        /// <summary>
        /// 共通タイトルグリッドの作成処理で再描画が必要な際に呼び出されます。
        /// </summary>
        /// <param name="SqlConn">DBオブジェクト</param>
        public void RefreshTerminalRowsDisp(SQLiteConnection SqlConn)
        {
            try
            {
                gdBase.BeginUpdate();
                SSCommon.GetTermDispRowsIndex(ref m_RowStartOffset, ref m_RowEndOffset);
                MakeGridRowsData(SqlConn);
            }
            catch (Exception Ex)
            {
                SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, Ex);
            }
            finally
            {
                gdBase.EndUpdate();
            }
        }

        private void DeleteNwCameraNo(List<int> listUnregistCameraNo, string strDeviceTypeName, ref TerminalDataList TDataList, ref bool bUpdateDS)
        {
            try
            {
                bUpdateDS = false;

                string strTemp = string.Empty;
                int iTemp = 0;

                int[] ary;

                if (Device.IsNewIXInterphone(strDeviceTypeName))
                {
                    string[] arrStrs = TDataList.AddressBook.Select(a => a.Key).ToArray();


                    for (int i = 0; i < arrStrs.Length; i++)
                    {
                        strTemp = SSCommon.GetArrayItem(TDataList.AddressBook[arrStrs[i]], 0);

                        if (!string.IsNullOrEmpty(strTemp))
                        {
                            iTemp = SSCommon.TryParseInt32(strTemp);

                            //登録解除リストに存在する場合
                            if (listUnregistCameraNo.Contains(iTemp))
                            {
                                TDataList.AddressBook[arrStrs[i]][0] = string.Empty;
                            }
                        }
                    }
                }

                //接続先インターロックリストにて削除された場合
                ary = TDataList.NwCameraInterLock.Select(a => a.Key).ToArray();
                for (int i = ary.Length - 1; 0 <= i; i--)
                {
                    if (0 < TDataList.NwCameraInterLock[ary[i]].Count)
                    {
                        strTemp = SSCommon.GetArrayItem(TDataList.NwCameraInterLock[ary[i]], 0);
                        iTemp = SSCommon.TryParseInt32(strTemp);

                        //登録解除リストに存在する場合
                        if (listUnregistCameraNo.Contains(iTemp))
                        {
                            //接続先インターロック情報行を削除する
                            TDataList.NwCameraInterLock.Remove(ary[i]);
                        }
                    }
                }

                //短縮ボタンに設定されたカメラが登録解除された場合
                if (Device.IsNewIXInterphone(strDeviceTypeName))
                {
                    string strTemp_SPEEDDIAL_MODE = string.Empty;
                    string strTemp_SPEEDDIAL_CAMERA = string.Empty;
                    string strMode = string.Empty;

                    for (int i = 1; i <= 50; i++)
                    {
                        strTemp_SPEEDDIAL_MODE = string.Format("DS_SPEEDDIAL_BTN_{0}_MODE", i);
                        strTemp_SPEEDDIAL_CAMERA = string.Format("DS_SPEEDDIAL_BTN_{0}_CAMERA", i);

                        if (TDataList.TerminalData.ContainsKey(strTemp_SPEEDDIAL_MODE))
                        {
                            strMode = SSCommon.TDataListRead(TDataList, strTemp_SPEEDDIAL_MODE);
                            strTemp = SSCommon.TDataListRead(TDataList, strTemp_SPEEDDIAL_CAMERA);

                            iTemp = SSCommon.TryParseInt32(strTemp);
                            //登録解除リストに存在する場合
                            if (listUnregistCameraNo.Contains(iTemp))
                            {
                                //カメラ番号を空に設定する
                                SSCommon.TDataListWrite(ref TDataList, strTemp_SPEEDDIAL_CAMERA, string.Empty);

                                if ("8" == strMode)
                                {
                                    SSCommon.TDataListWrite(ref TDataList, strTemp_SPEEDDIAL_MODE, "0");
                                }
                                bUpdateDS = true;
                            }
                        }
                    }
                }

                if (Device.IsNewIXInterphone(strDeviceTypeName))
                {
                    List<string> listTemp = null;
                    string strNo = String.Empty;

                    //登録解除されたカメラのスキャンモニタを削除する。
                    for (int i = TDataList.ScanMonitoring.Count - 1; 0 <= i; i--)
                    {
                        listTemp = SSCommon.SubStringData(TDataList.ScanMonitoring[i]);
                        strNo = SSCommon.GetArrayItem(listTemp, 0);
                        if ("2" == strNo)
                        {
                            strTemp = SSCommon.GetArrayItem(listTemp, 1);

                            iTemp = SSCommon.TryParseInt32(strTemp);
                            //登録解除リストに存在する場合
                            if (listUnregistCameraNo.Contains(iTemp))
                            {
                                TDataList.ScanMonitoring.RemoveAt(i);
                                bUpdateDS = true;
                            }
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
                SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, Ex);
                throw;
            }
        }

        /// <summary>
        /// 一覧左シフトボタン
        /// </summary>
        /// <param name="SqlConn">DBオブジェクト</param>
        public void ColPrev(SQLiteConnection SqlConn)
        {
            Parent pForm = null;

            bool bIsPrepareChgDsp = false;
            bool bIsBeginUpdate = false;

            //端末表示行番号のオフセット
            int cols_interval_TermDisp = 0;

            try
            {
                pForm = (Parent)this.ParentForm;

                cols_interval_TermDisp = MainDataList.SupportData.iCols_interval_NwCamera_Registration;

                string strTermNo = SSCommon.g_TerminalNumber;

                gdBase.BeginUpdate();
                bIsBeginUpdate = true;

                if (pForm.PrepareChgDsp(SqlConn))
                {
                    bIsPrepareChgDsp = true;

                    pForm.CreateDispChangeMessage();

                    if (m_StartCameraIndex >= cols_interval_TermDisp)
                    {
                        InitializeGrid(SqlConn,m_StartCameraIndex - cols_interval_TermDisp);
                    }
                    else
                    {
                        InitializeGrid(SqlConn, 0);
                    }

                    SSCommon.g_TerminalNumber = strTermNo;

                    gdBase.EndUpdate();
                    bIsBeginUpdate = false;

                    SetRowGridCursor(pForm);
                }
            }
            catch (Exception Ex)
            {
                SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, Ex);
            }
            finally
            {
                if (true == bIsPrepareChgDsp)
                {
                    pForm.EndDispChangeMessage();
                }

                if (true == bIsBeginUpdate)
                {
                    gdBase.EndUpdate();
                }
            }
        }

        /// <summary>
        /// 一覧右シフトボタン
        /// </summary>
        /// <param name="SqlConn">DBオブジェクト</param>
        public void ColNext(SQLiteConnection SqlConn)
        {
            Parent pForm = null;

            bool bIsPrepareChgDsp = false;
            bool bIsBeginUpdate = false;

            //端末表示行番号のオフセット
            int cols_interval_TermDisp = 0;
            //端末行番号オフセット
            string strTermNo = string.Empty;

            try
            {
                pForm = (Parent)this.ParentForm;

                cols_interval_TermDisp = MainDataList.SupportData.iCols_interval_NwCamera_Registration;

                strTermNo = SSCommon.g_TerminalNumber;
                gdBase.BeginUpdate();
                bIsBeginUpdate = true;

                if (pForm.PrepareChgDsp(SqlConn))
                {
                    bIsPrepareChgDsp = true;

                    pForm.CreateDispChangeMessage();

                    InitializeGrid(SqlConn, m_StartCameraIndex + cols_interval_TermDisp);
                    SSCommon.g_TerminalNumber = strTermNo;

                    gdBase.EndUpdate();
                    bIsBeginUpdate = false;

                    SetRowGridCursor(pForm);
                }
            }
            catch (Exception Ex)
            {
                SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, Ex);
            }
            finally
            {
                if (true == bIsPrepareChgDsp)
                {
                    pForm.EndDispChangeMessage();
                }

                if (true == bIsBeginUpdate)
                {
                    gdBase.EndUpdate();
                }
            }
        }

        public void ColDisp( SQLiteConnection SqlConn, string strCameraNo )
        {
            Parent pForm = null;

            bool bIsPrepareChgDsp = false;
            bool bIsBeginUpdate = false;

            //カメラ番号
            int iCameraNumber = 0;
            int MinCameraNumber = 0;
            int MaxCameraNumber = 0;
            int iStartCol = 0;

            string strTermNo = string.Empty;

            try
            {
                iCameraNumber = SSCommon.TryParseInt32(strCameraNo);
                MinCameraNumber = MainDataList.InputStyle["SI_ADDRESS_ASSO_IPCAMERA"].MinInput;
                MaxCameraNumber = MainDataList.InputStyle["SI_ADDRESS_ASSO_IPCAMERA"].MaxInput;
                
                if (iCameraNumber < MinCameraNumber || MaxCameraNumber < iCameraNumber)
                {
                    SSCommon.MessageWarning(MessageCommon.MsgComWarColsNotfound);
                    return;
                }

                iStartCol = SSCommon.SearchNwCameraAddressBookByNo(m_dicCameraList, strCameraNo);

                if (0 <= iStartCol)
                {
                    pForm = (Parent)this.ParentForm;

                    // ダイアログ制御
                    strTermNo = SSCommon.g_TerminalNumber;
                    gdBase.BeginUpdate();
                    bIsBeginUpdate = true;

                    if (pForm.PrepareChgDsp(SqlConn))
                    {
                        bIsPrepareChgDsp = true;

                        pForm.CreateDispChangeMessage();

                        InitializeGrid(SqlConn, iStartCol);
                        //表頭まで全部分進んだらフリーズしている行が見えなくなってしまうので修正
                        gdBase.LeftCol = (gdBase.Cols.Fixed + gdBase.Cols.Frozen);
                        SSCommon.g_TerminalNumber = strTermNo;

                        gdBase.EndUpdate();
                        bIsBeginUpdate = false;

                        SetRowGridCursor(pForm);
                    }
                }
                else
                {
                    SSCommon.MessageWarning(MessageCommon.MsgComWarColsNotfound);
                }
            }
            catch (Exception Ex)
            {
                SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, Ex);
            }
            finally
            {
                if (true == bIsPrepareChgDsp)
                {
                    pForm.EndDispChangeMessage();
                }

                if (true == bIsBeginUpdate)
                {
                    gdBase.EndUpdate();
                }
            }
        }

        /// <summary>
        /// 端末表示ボタン
        /// </summary>
        public void CheckColsDispButton()
        {
            try
            {
                Parent pForm = (Parent)this.ParentForm;
                int cols_interval_TermDisp = MainDataList.SupportData.iCols_interval_NwCamera_Registration;

                //先頭のカメラを表示している場合
                if (0 == m_StartCameraIndex)
                {
                    //一覧左シフトボタン「←」を無効
                    pForm.m_SelListPanel.m_BasePanel.btnButtonColsPrev.Enabled = false;
                }
                else
                {
                    //一覧左シフトボタン「←」を有効
                    pForm.m_SelListPanel.m_BasePanel.btnButtonColsPrev.Enabled = true;
                }

                //末尾のカメラまで表示している場合
                if (m_StartCameraIndex + cols_interval_TermDisp >= m_dicCameraList.Count)
                {
                    //一覧右シフトボタン「→」を無効
                    pForm.m_SelListPanel.m_BasePanel.btnButtonColsNext.Enabled = false;
                }
                else
                {
                    //一覧右シフトボタン「→」を有効
                    pForm.m_SelListPanel.m_BasePanel.btnButtonColsNext.Enabled = true;
                }
            }
            catch (Exception Ex)
            {
                SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, Ex);
                throw;
            }
        }

        /// <summary>
        /// カーソルの位置を変更する。
        /// </summary>
        /// <param name="pForm">Parentのオブジェクト</param>
        public void SetRowGridCursor(Parent pForm)
        {
            try
            {
                for (int i = gdBase.Rows.Fixed; i < gdBase.Rows.Count; i++)
                {
                    //端末番号が一致する行を選択
                    if (SSCommon.g_TerminalNumber == SSCommon.TryParseString(gdBase.GetData(i, 1)))
                    {
                        gdBase.Select(i, 1, true);
                        pForm.SetDeviceTypeLabel(SSCommon.g_TerminalNumber);
                        break;
                    }
                }
            }
            catch (Exception Ex)
            {
                SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, Ex);
            }
        }

        #endregion ============ UI ============
        #region Dispose method

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ListNetworkCameraAddressCreate));
            this.lblInputRequired = new System.Windows.Forms.Label();
            this.gdBase = new SupportTool.Controls.BaseGrid();
            ((System.ComponentModel.ISupportInitialize)(this.gdBase)).BeginInit();
            this.SuspendLayout();
            // 
            // lblInputRequired
            // 
            this.lblInputRequired.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblInputRequired.AutoSize = true;
            this.lblInputRequired.BackColor = System.Drawing.Color.Transparent;
            this.lblInputRequired.ForeColor = System.Drawing.Color.Red;
            this.lblInputRequired.Location = new System.Drawing.Point(233, 9);
            this.lblInputRequired.Name = "lblInputRequired";
            this.lblInputRequired.Size = new System.Drawing.Size(35, 12);
            this.lblInputRequired.TabIndex = 0;
            this.lblInputRequired.Text = "label1";
            // 
            // gdBase
            // 
            this.gdBase.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.gdBase.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Custom;
            this.gdBase.AutoClipboard = true;
            this.gdBase.ColumnInfo = "2501,0,0,0,0,90,Columns:0{Style:\"BackColor:AliceBlue;\";}\t1{Style:\"BackColor:AliceB" +
    "lue;\";}\t2{Style:\"BackColor:AliceBlue;\";}\t3{Style:\"BackColor:AliceBlue;\";}\t4{St" +
    "yle:\"BackColor:AliceBlue;\";}\t";
            this.gdBase.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gdBase.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcrossOut;
            this.gdBase.Location = new System.Drawing.Point(0, 0);
            this.gdBase.Name = "gdBase";
            this.gdBase.Rows.Count = 505;
            this.gdBase.Rows.DefaultSize = 18;
            this.gdBase.Rows.Fixed = 5;
            this.gdBase.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.gdBase.ScrollOptions = C1.Win.C1FlexGrid.ScrollFlags.DelayedScroll;
            this.gdBase.Size = new System.Drawing.Size(300, 300);
            this.gdBase.StyleInfo = resources.GetString("gdBase.StyleInfo");
            this.gdBase.TabIndex = 1;
            // 
            // ListNetworkCameraAddressCreate
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(300, 300);
            this.Controls.Add(this.lblInputRequired);
            this.Controls.Add(this.gdBase);
            this.Name = "ListNetworkCameraAddressCreate";
            this.Text = "ListNetworkCameraAddressCreate";
            ((System.ComponentModel.ISupportInitialize)(this.gdBase)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #region ============ メンバ ============

        private System.ComponentModel.IContainer components;
        private Label lblInputRequired;
        private string m_Use = string.Empty;
        private System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<string>> m_dicCameraList = new Dictionary<int, List<string>>();

        #endregion ============ メンバ ============

        public BaseGrid gdBase;
    }
}
