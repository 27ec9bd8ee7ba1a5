using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;
using System.Drawing;
using System.Data.SQLite;
using C1.Win.C1FlexGrid;
using SupportTool.Commons;
using SupportTool.ConfigFiles;

namespace SupportTool.Displays
{
    /// <summary>
    /// 「リスト呼出応答登録」表示画面と表示関係の処理を提供します。
    /// </summary>
    public class ListCallToneRegist : Forms.ChildDisplay
    {
        #region 定数

        /// <summary>このフォームの行の初期数を表します。</summary>
        private const int ROW_COUNT = 5;

        /// <summary>このフォームの固定行の数を表します。</summary>
        private const int ROW_FIXED = 5;

        /// <summary>このフォームのフローズン行の数を表します。</summary>
        private const int ROW_FROZEN = 0;

        #endregion

        #region フィールド

        /// <summary>表示範囲の先頭行のオフセットを表します。</summary>
        int m_Rows_Start_Offset;

        /// <summary>表示範囲の最終行のオフセットを表します。</summary>
        int m_Rows_End_Offset;

        /// <summary>表示範囲の先頭列のオフセットを表します。</summary>
        int m_Cols_Start_Offset;

        /// <summary>表示範囲の最終列のオフセットを表します。</summary>
        int m_Cols_End_Offset;

        /// <summary>表示している列の端末番号の一覧を表します。</summary>
        private List<string> m_ColsNodeNo = new List<string>();

        #endregion

        #region 初期化処理

        /// <summary>IXポータブルのリスト呼出応答登録表示画面処理の初期化を実行します。</summary>
        /// <param name="SqlConn">接続先のデータベースの接続情報。</param>
        public ListCallToneRegist(SQLiteConnection SqlConn)
        {
            try
            {
                SSCommon.WriteLog("Debug::"+this.GetType().Name+"::" + MethodInfo.GetCurrentMethod().Name + "::START:");

                //コンポーネントを初期化する
                InitializeComponent();

                //グリッドの初期設定
                InitializeGrid(SqlConn);

                //グリッド右クリックのメニューの初期化を行う。
                InitializeContextMenu();
                this.gdBase.Styles[0].Font = new Font(SSCommon.g_DefaultFont, 9);

                gdBase.ScrollBars = ScrollBars.Both;
                gdBase.ScrollOptions = C1.Win.C1FlexGrid.ScrollFlags.DelayedScroll;

                //グリッドのイベントを指定する。
                gdBase.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gdBase_KeyDown);
                gdBase.KeyDownEdit += new KeyEditEventHandler(gdBase.BaseGrid_KeyDownEdit);
                gdBase.MouseClick += new System.Windows.Forms.MouseEventHandler(gdBase.BaseGrid_MouseClick);
                gdBase.ValidateEdit += new C1.Win.C1FlexGrid.ValidateEditEventHandler(gdBase.BaseGrid_ValidateEdit);
                gdBase.ContextMenuStrip.Opening += new CancelEventHandler(gdBase.BaseGrid_ContextMenuStrip_Opening);
                gdBase.SetupEditor += new C1.Win.C1FlexGrid.RowColEventHandler(gdBase.BaseGrid_SetupEditor_Context);

                //画面名を表示する。
                this.Text = MainDataList.TreeMenuNodes["CA_AUTO_ANSWER"].NodeText + "] - ["
                          + SSConstLanguage.LanguageData.SysLblSysName + MainDataList.SystemData.SystemName;

                //入力必須のラベル設定
                lblInputRequired.Font = new Font(SSCommon.g_DefaultFont, 9);
                lblInputRequired.BackColor = SSConst.m_TitleGridColor;
                lblInputRequired.Text = SSConstLanguage.LanguageData.DlgGridInputRequired;
                lblInputRequired.Location = new Point(gdBase.Width - lblInputRequired.Width - 18, gdBase.Location.Y + 5);

                gdBase.SetColsTextAlign();

                gdBase.SelChange += new System.EventHandler(gdBase_SelChange);

                //テキストデータを取得する
                SSCommon.SetControlText(Controls, Name);

                //ロード時の処理を設定する。
                Load += new System.EventHandler(ListCallToneRegist_Load);

                SSCommon.WriteLog("Debug::"+this.GetType().Name+"::" + MethodInfo.GetCurrentMethod().Name + "::END  :");
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodInfo.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>このフォームのグリッドの初期化処理を実行します。</summary>
        /// <param name="SqlConn">接続先のデータベースの接続情報。</param>
        private void InitializeGrid(SQLiteConnection SqlConn)
        {
            try
            {
                gdBase.BeginUpdate();

                //行 FIXED、FROZEN のグリップ機能の Merge 属性を有効にする
                gdBase.AllowMergingFixed = AllowMergingEnum.FixedOnly;


                gdBase.Rows.Count = ROW_COUNT;
                gdBase.Rows.Fixed = ROW_FIXED;
                gdBase.Rows.Frozen = ROW_FROZEN;

                //グリッドのヘッダーを作成する。
                gdBase.MakeHeader();

                GridToneModeTitle();

                //画面単位で表示する端末数を取得する。
                SSCommon.GetTermDispRowsIndex(ref m_Rows_Start_Offset, ref m_Rows_End_Offset);

                int intTmp = MainDataList.SupportData.iCols_interval_Tone_Regist;
                string[] key = MainDataList.TerminalBaseList.Keys.ToArray<string>();
                string strDevNumName = string.Empty;
                string deviceType = string.Empty;

                for (int cIdx = 0; cIdx < key.Length; cIdx++)
                {
                    deviceType = MainDataList.TerminalBaseList[key[cIdx]].TerminalData["BI_DEVICE_TYPE"];

                    if (!MainDataList.DeviceTypes[deviceType].KeyName.Equals("IXW-MA"))
                    {
                        SSCommon.g_TerminalDispColsOffset = cIdx;
                        break;
                    }
                }

                //スライド機能ボタンのカラム番号の指定
                SSCommon.GetTermDispColsIndex("CA_AUTO_ANSWER", ref m_Cols_Start_Offset, ref m_Cols_End_Offset);

                GridCallRingToneTitle();

                GridDataSet(SqlConn);
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodInfo.GetCurrentMethod().Name, ex);
                throw;
            }
            finally
            {
                gdBase.EndUpdate();
            }
        }

        #endregion

        #region メソッド(public)

        /// <summary>
        /// 指定した機能名にリンクしているカラムへスライドします。
        /// </summary>
        /// <param name="strColName">機能名。</param>
        public void LinkMove(string strColName)
        {
            try
            {
                if (string.IsNullOrEmpty(strColName))
                {
                    //機能ボタンのカラム名で、スライド対象のカラム名
                    strColName = "CA_AUTO_ANSWER";

                    gdBase.LeftCol = gdBase.Cols[strColName].Index;
                    return;
                }

                int Terminals = MainDataList.TerminalBaseList.Keys.ToArray<string>().Length;

                var recordset = MainDataList.TerminalBaseList.Keys.ToArray<string>();
                var termNum = string.Empty;
                var colname = string.Empty;
                //リピートスライド機能ボタンのカラム名の上位と一致した場合の処理条件
                switch(strColName)
                {
                    case "CA_IPCALL_BTN_TOP":
                        termNum = MainDataList.TerminalBaseList[recordset[0]].TerminalData["BI_NODE_NO"];
                        colname = "CA_RING_TONE_KIND_CALL_USUALLY_NO_" + termNum;
                        gdBase.LeftCol = gdBase.Cols[colname].Index;
                        break;
                    case "CA_IPCALL_BTN_LAST":
                        termNum = MainDataList.TerminalBaseList[recordset[Terminals - 1]].TerminalData["BI_NODE_NO"];
                        colname = "CA_RING_TONE_KIND_CALL_USUALLY_NO_" + termNum;
                        gdBase.LeftCol = gdBase.Cols[colname].Index;
                        break;
                    case "CA_IPCALL_ENT_TOP":
                        termNum = MainDataList.TerminalBaseList[recordset[0]].TerminalData["BI_NODE_NO"];
                        colname = "CA_RING_TONE_KIND_INPUT_USUALLY_NO_" + termNum;
                        gdBase.LeftCol = gdBase.Cols[colname].Index;
                        break;
                    case "CA_IPCALL_ENT_LAST":
                        termNum = MainDataList.TerminalBaseList[recordset[Terminals - 1]].TerminalData["BI_NODE_NO"];
                        colname = "CA_RING_TONE_KIND_INPUT_USUALLY_NO_" + termNum;
                        gdBase.LeftCol = gdBase.Cols[colname].Index;
                        break;
                    case "CA_IPCALL_PRIORITY":
                        gdBase.LeftCol = gdBase.Cols[strColName].Index;
                        break;
                    default:
                        if(strColName.Contains("CA_IPCALL_BTN_MOVE") || strColName.Contains("CA_IPCALL_ENT_MOVE"))
                        {

                            List<string> liststrColName = SSCommon.SubStringData(strColName);
                            if(liststrColName.Count > 1)
                            {
                                int index = SSCommon.TryParseInt32(SSCommon.GetArrayItem(liststrColName, liststrColName.Count - 1));
                                if(index < 1 || index > Terminals)
                                {
                                    SSCommon.MessageWarning(MessageCommon.MsgComWarColsNotfound);
                                    return;
                                }
                                termNum = MainDataList.TerminalBaseList[recordset[index - 1]].TerminalData["BI_NODE_NO"]; //端末番号(Key)
                                                                                                                           //呼び出し用
                                if(strColName.Contains("CA_IPCALL_BTN_MOVE"))
                                {
                                    colname = "CA_RING_TONE_KIND_CALL_USUALLY_NO_" + termNum;
                                }
                                else
                                {
                                    colname = "CA_RING_TONE_KIND_INPUT_USUALLY_NO_" + termNum;
                                }
                                gdBase.LeftCol = gdBase.Cols[colname].Index;
                            }
                            else
                            {
                                SSCommon.MessageWarning(MessageCommon.MsgComWarColsNotfound);
                                return;
                            }
                        }
                        else
                        {
                            SSCommon.MessageWarning(MessageCommon.MsgComWarColsNotfound);
                        }
                        break;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        #endregion

        #region メソッド(private)

        /// <summary>リスト呼出音モード部分のヘッダー列を作成する。</summary>
        private void GridToneModeTitle()
        {
            try
            {
                 // 01 機能
                gdBase.MakeListHeaderCode5("CA_AUTO_ANSWER", null);

                // 02 リンギング音
                gdBase.MakeListHeaderCode5("CA_RINGING_TONE_VER3_NO", null);

                // 03 リンギング回数
                gdBase.MakeListHeaderCode5("CA_RINGING_COUNT", null);

                //行 FIXED、FROZEN のグリップ機能 セルの Merge 属性を有効にする（固定列のみマージ対象となります）
                for (int col = gdBase.Cols.Fixed + gdBase.Cols.Frozen; col < gdBase.Cols.Count; col++)
                {
                    gdBase.Cols[col].AllowMerging = true;
                }
                for (int row = 0; row < gdBase.Rows.Count; row++)
                {
                    gdBase.Rows[row].AllowMerging = true;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>リスト呼出音部分のヘッダー列を作成する。</summary>
        private void GridCallRingToneTitle()
        {
            try
            {
                string[] Keys = MainDataList.TerminalBaseList.Keys.ToArray<string>();
                string[] iXPKeys = MainDataList.IPTerminalList.Keys.ToArray<string>();
                TerminalBaseDataList Terminal = null;
                string strLabel = string.Empty;
                //表示桁数を取得する
                int intDispDigit = SSCommon.GetMaximumNumberOfDisplayDigits(9999) ;
                string strGridDevNo = string.Empty;
                string strDeviceType = string.Empty;
                string kind_key = string.Empty;
                string strIPDeviceLocation = string.Empty;

                m_ColsNodeNo.Clear();

                for (int cIdx = m_Cols_Start_Offset; cIdx < m_Cols_End_Offset; cIdx++)
                {
                    if(Keys.Count() <= cIdx)
                    {
                        Terminal = MainDataList.IPTerminalList[iXPKeys[cIdx - Keys.Length]];
                        strGridDevNo = SSCommon.TBDataListRead(Terminal, "SI_IP_TERMINAL_NO");
                        strLabel = SSCommon.ZeroFillFormat((cIdx + 1), intDispDigit) + " / ";
                        strLabel += strGridDevNo + " / ";
                        strLabel += SSCommon.TBDataListRead(Terminal, "SI_IP_TERMINAL_NAME") + " / ";
                        strIPDeviceLocation = SSCommon.TBDataListRead(Terminal, "SI_IP_TERMINAL_LOC");
                        strLabel += SSCommon.TBDataListRead(Terminal, "SI_IP_TERMINAL_LOC") + " / ";
                        strLabel += SSConstLanguage.LanguageData.DlgGridIpTermType;
                    }
                    else
                    {
                        Terminal = MainDataList.TerminalBaseList[Keys[cIdx]];
                        strDeviceType = Terminal.TerminalData["BI_DEVICE_TYPE"];
                        kind_key = MainDataList.DeviceTypes[strDeviceType].KeyName;
                        strGridDevNo = Terminal.TerminalData["BI_NODE_NO"];
                        //IXW-MAを除外する
                        if(kind_key.Equals("IXW-MA"))
                        {
                            continue;
                        }
                        strLabel = SSCommon.ZeroFillFormat((cIdx + 1), intDispDigit) + " / ";
                        strLabel += strGridDevNo + " / ";
                        strLabel += SSCommon.TBDataListRead(Terminal, "BI_DEVICE_NAME") + " / ";
                        strIPDeviceLocation = SSCommon.TBDataListRead(Terminal, "BI_LOCATION");
                        strLabel += strIPDeviceLocation + " / ";
                        strLabel += Device.GetCompatibleTypeName(SSCommon.TBDataListRead(Terminal, "BI_DEVICE_TYPE"));
                    }

                    gdBase.MakeListHeaderCode3("CA_RING_TONE_KIND_CALL_USUALLY_NO", strLabel);
                    gdBase.Cols["CA_RING_TONE_KIND_CALL_USUALLY_NO" + strLabel].Name = "CA_RING_TONE_KIND_CALL_USUALLY_NO_" + strGridDevNo;

                    gdBase.MakeListHeaderCode3("CA_RING_TONE_KIND_CALL_PRIORITY_NO", strLabel);
                    gdBase.Cols["CA_RING_TONE_KIND_CALL_PRIORITY_NO" + strLabel].Name = "CA_RING_TONE_KIND_CALL_PRIORITY_NO_" + strGridDevNo;

                    gdBase.MakeListHeaderCode3("CA_RING_TONE_KIND_CALL_URGENT_NO", strLabel);
                    gdBase.Cols["CA_RING_TONE_KIND_CALL_URGENT_NO" + strLabel].Name = "CA_RING_TONE_KIND_CALL_URGENT_NO_" + strGridDevNo;

                    gdBase.MakeListHeaderCode3("CA_RING_TONE_KIND_INPUT_USUALLY_NO", strLabel);
                    gdBase.Cols["CA_RING_TONE_KIND_INPUT_USUALLY_NO" + strLabel].Name = "CA_RING_TONE_KIND_INPUT_USUALLY_NO_" + strGridDevNo;

                    gdBase.MakeListHeaderCode3("CA_RING_TONE_KIND_INPUT_PRIORITY_NO", strLabel);
                    gdBase.Cols["CA_RING_TONE_KIND_INPUT_PRIORITY_NO" + strLabel].Name = "CA_RING_TONE_KIND_INPUT_PRIORITY_NO_" + strGridDevNo;

                    gdBase.MakeListHeaderCode3("CA_RING_TONE_KIND_INPUT_URGENT_NO", strLabel);
                    gdBase.Cols["CA_RING_TONE_KIND_INPUT_URGENT_NO" + strLabel].Name = "CA_RING_TONE_KIND_INPUT_URGENT_NO_" + strGridDevNo;

                    m_ColsNodeNo.Add(strGridDevNo);
                }

                // リンギング回数
                gdBase.MakeListHeaderCode5("CA_RINGING_COUNT_CALLBTN", null);
                gdBase.SetCellDataMap(ComboBoxItems.CallRingCount, "CA_RINGING_COUNT_CALLBTN");
                gdBase.MakeListHeaderCode5("CA_RINGING_COUNT_CONTACT_INPUT", null);
                gdBase.SetCellDataMap(ComboBoxItems.CallRingCount, "CA_RINGING_COUNT_CONTACT_INPUT");
                // 優先度
                gdBase.MakeListHeaderCode5("CA_IPCALL_PRIORITY", null);
                gdBase.SetCellDataMap(ComboBoxItems.Priority3, "CA_IPCALL_PRIORITY");

                for (int row = 0; row < gdBase.Rows.Count; row++)
                {
                    gdBase.Rows[row].AllowMerging = true;
                }

                gdBase.Cols.Add();
                gdBase.Cols[gdBase.Cols.Count - 1].Name = "EDIT_ROW";
                gdBase.Cols[gdBase.Cols.Count - 1].Visible = false;
            }
            catch (Exception ex)
            {
                SSCommon.WriteLog("Exception::" + this.GetType().Name+"::" + MethodInfo.GetCurrentMethod().Name + "::" + ex);
                throw;
            }
        }
        /// <summary>各行に各端末のリスト呼出音データを設定する</summary>
        /// <param name="SqlConn">接続先のデータベースの接続情報。</param>
        private void GridDataSet(SQLiteConnection SqlConn)
        {
            try
            {
                int intRows = gdBase.Rows.Count;
                TerminalDataList Terminal = new TerminalDataList();
                TerminalBaseDataList targetTerminal = null;
                string deviceType = string.Empty;
                string dispItemCountCode = string.Empty;
                string strLoc = string.Empty;
                List<string> strRingToneKind = null;
                List<string> strGridColumns = null;
                List<string> strKind = null;
                bool isVer3USounds = false;
                string Standard_sound = string.Empty;
                string SoundLabel = string.Empty;
                bool isDispTerminalCnt = false;
                string strLinkTimer = string.Empty;
                string strLinkPort = string.Empty;
                string dispdevice_key = string.Empty;
                Dictionary<string, List<string>> AddressBook = null;
                Dictionary<string, string> RingToneKind = null;

                string[] keys = MainDataList.TerminalBaseList.Keys.ToArray<string>();
                for (int rIdx = m_Rows_Start_Offset; rIdx < m_Rows_End_Offset; rIdx++)
                {
                    targetTerminal = MainDataList.TerminalBaseList[keys[rIdx]];
                    deviceType = targetTerminal.TerminalData["BI_DEVICE_TYPE"];
                    dispdevice_key = MainDataList.DeviceTypes[deviceType].KeyName;
                    if ("IXW-MA" == dispdevice_key)
                        continue;

                    //スイッチが無い場合描画を実施しない。
                    if(!MainDataList.SupportData.bUseArraivalPriority &&
                        Device.IsIXDoorphone(dispdevice_key))
                    {
                        continue;
                    }

                    //設定ファイル読み込み
                    SSCommon.SettingDataInit(ref Terminal);

                    SSCommon.IsDBDataMinimumRead(SqlConn, keys[rIdx], ref Terminal, "CA_AUTO_ANSWER", false, null);
                    //アドレス帳データ
                    AddressBook = new Dictionary<string, List<string>>();
                    SSCommon.DBAddressBookDataRead(SqlConn, keys[rIdx], ref AddressBook);
                    Terminal.AddressBook = AddressBook;

                    //着信先リングトーン情報
                    RingToneKind = new Dictionary<string, string>();
                    SSCommon.DBRingToneKindDataRead(SqlConn, keys[rIdx], ref RingToneKind);
                    Terminal.RingToneKind = RingToneKind;

                    gdBase.Rows.Add();

                    strLoc = SSCommon.ChkReleaseType(targetTerminal);
                    //No./端末番号/ビル名称・場所/端末
                    gdBase.MakeHeaderData(intRows, targetTerminal, SSCommon.TryParseInt32(targetTerminal.TerminalData["CONS_NUMBER"]));

                    #region コンボボックスの指定
                    //リンギング音
                    if (strLoc == "IX")
                    {
                        strGridColumns = SSCommon.CreateDefaultSoundsList();
                        isVer3USounds = true;
                    }
                    else
                    {
                        strGridColumns = SSCommon.CreateDefaultSoundsListVer3(dispdevice_key);
                        isVer3USounds = false;
                    }

                    List<string> comboTerminalCallSounds = SSCommon.CreateSoundsList(Terminal.UserSounds, strGridColumns);
                    gdBase.SetCellCmbData(comboTerminalCallSounds, intRows, gdBase.Cols["CA_RINGING_TONE_VER3_NO"].Index);
                    #endregion

                    if (Device.IsIXDoorphone(dispdevice_key))
                    {
                        //オンに固定する
                        gdBase.GetCellRange(intRows, gdBase.Cols["CA_AUTO_ANSWER"].Index);
                        gdBase.SetData(intRows, "CA_AUTO_ANSWER", ComboBoxItems.OffOrOn["1"]);
                    }
                    else
                    {
                        gdBase.SetCellDataMap(ComboBoxItems.OffOrOn, intRows, "CA_AUTO_ANSWER");
                    }

                    gdBase.SetTermData(intRows, "CA_AUTO_ANSWER", Terminal, strLoc);

                    #region リンギング音に値を設定
                    CellRange rng = gdBase.GetCellRange(intRows, gdBase.Cols["CA_RINGING_TONE_VER3_NO"].Index);

                    if (Terminal.AllSettingList.Contains("CA_RINGING_TONE_VER3_NO") && dispdevice_key != "IX-SPMIC")
                    {
                        rng.StyleNew.BackColor = SSConst.m_ColorEditable;
                        gdBase.SetData(intRows, "CA_RINGING_TONE_VER3_NO", SSCommon.GetComboDataDetail(Terminal.UserSounds
                            , "CA_RINGING_TONE_VER3_NO", SSCommon.TDataListRead(Terminal, "CA_RINGING_TONE_VER3_NO"), SSCommon.TDataListRead(Terminal, "CA_RINGING_TONE_VER3_CUSTOM"), strLoc, dispdevice_key));
                    }
                    else
                    {
                        rng.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                    }
                    #endregion

                    #region リンギング回数に値を設定

                    rng = gdBase.GetCellRange(intRows, gdBase.Cols["CA_RINGING_COUNT"].Index);

                    if (Terminal.AllSettingList.Contains("CA_RINGING_COUNT") && dispdevice_key != "IX-SPMIC")
                    {
                        rng.StyleNew.BackColor = SSConst.m_ColorEditable;
                        gdBase.SetCellDataMap(ComboBoxItems.CallRingCount, intRows, "CA_RINGING_COUNT");
                        gdBase.SetTermData(intRows, "CA_RINGING_COUNT", Terminal, strLoc);
                    }
                    else
                    {
                        rng.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                    }

                    gdBase.SetTermData(intRows, "CA_RINGING_COUNT_CALLBTN", Terminal, strLoc);
                    gdBase.SetTermData(intRows, "CA_RINGING_COUNT_CONTACT_INPUT", Terminal, strLoc);
                    #endregion

                    //列の配置分ループ
                    foreach (var colNodeNo in m_ColsNodeNo)
                    {
                        //カラムのリスト
                        List<string> liTerminalColNames = new List<string>();
                        liTerminalColNames.Add("CA_RING_TONE_KIND_CALL_USUALLY_NO_" + colNodeNo);
                        liTerminalColNames.Add("CA_RING_TONE_KIND_CALL_PRIORITY_NO_" + colNodeNo);
                        liTerminalColNames.Add("CA_RING_TONE_KIND_CALL_URGENT_NO_" + colNodeNo);
                        liTerminalColNames.Add("CA_RING_TONE_KIND_INPUT_USUALLY_NO_" + colNodeNo);
                        liTerminalColNames.Add("CA_RING_TONE_KIND_INPUT_PRIORITY_NO_" + colNodeNo);
                        liTerminalColNames.Add("CA_RING_TONE_KIND_INPUT_URGENT_NO_" + colNodeNo);


                        if (keys[rIdx] == colNodeNo) // 自端末には自端末の列でしか出さない
                        {
                            gdBase.SetNoData(intRows, gdBase.Cols[liTerminalColNames[0]].Index, gdBase.Cols[liTerminalColNames[liTerminalColNames.Count - 1]].Index);
                        }
                        else if (!Terminal.AddressBook.ContainsKey(colNodeNo)) //アドレス帳に登録のある端末にだけ出す
                        {
                            gdBase.SetNoData(intRows, gdBase.Cols[liTerminalColNames[0]].Index, gdBase.Cols[liTerminalColNames[liTerminalColNames.Count - 1]].Index);
                        }
                        else
                        {
                            //リスト呼出音コンボボックスの指定
                            for (int colNum = 0; colNum < liTerminalColNames.Count; colNum++)
                            {
                                gdBase.SetCellCmbData(SSCommon.CreateSoundsList(Terminal.UserSounds, strGridColumns), intRows, gdBase.Cols[SSCommon.TryParseString(liTerminalColNames[colNum])].Index);
                            }

                            if (isVer3USounds)
                            {
                                if (Terminal.CallTone_Ver2.ContainsKey(colNodeNo))
                                {
                                    Standard_sound = Terminal.CallTone_Ver2[colNodeNo];
                                    if (Standard_sound.Equals("12"))
                                    {
                                        SoundLabel = Terminal.CallTone[colNodeNo];
                                    }
                                    else if (ComboBoxItems.DefaultSound.ContainsKey(Standard_sound))
                                    {
                                        SoundLabel = ComboBoxItems.DefaultSound[Standard_sound];
                                    }
                                    gdBase.SetData(intRows, "CA_RING_TONE_KIND_CALL_USUALLY_NO_" + colNodeNo, SoundLabel);
                                }

                                gdBase.SetNoData(intRows, gdBase.Cols["CA_RING_TONE_KIND_CALL_PRIORITY_NO_" + colNodeNo].Index);
                                gdBase.SetNoData(intRows, gdBase.Cols["CA_RING_TONE_KIND_CALL_URGENT_NO_" + colNodeNo].Index);

                                if (Terminal.ContactCallSound_Ver2.ContainsKey(colNodeNo))
                                {
                                    Standard_sound = Terminal.ContactCallSound_Ver2[colNodeNo];
                                    if (Standard_sound.Equals("12"))
                                    {
                                        SoundLabel = Terminal.ContactCallSound[colNodeNo];
                                    }
                                    else if (ComboBoxItems.DefaultSound.ContainsKey(Standard_sound))
                                    {
                                        SoundLabel = ComboBoxItems.DefaultSound[Standard_sound];
                                    }
                                    gdBase.SetData(intRows, "CA_RING_TONE_KIND_INPUT_USUALLY_NO_" + colNodeNo, SoundLabel);
                                }
                                else
                                {
                                    gdBase.SetNoData(intRows, gdBase.Cols["CA_RING_TONE_KIND_INPUT_USUALLY_NO_" + colNodeNo].Index);
                                }

                                gdBase.SetNoData(intRows, gdBase.Cols["CA_RING_TONE_KIND_INPUT_PRIORITY_NO_" + colNodeNo].Index);
                                gdBase.SetNoData(intRows,  gdBase.Cols["CA_RING_TONE_KIND_INPUT_URGENT_NO_" + colNodeNo].Index);
                            }
                            else
                            {
                                if (Terminal.RingToneKind.ContainsKey(colNodeNo))
                                {
                                    TerminalBaseDataList LinkTerminal = new TerminalBaseDataList();
                                    string linkKeyName = string.Empty;
                                    if (MainDataList.TerminalBaseList.ContainsKey(colNodeNo))
                                    {
                                        LinkTerminal = MainDataList.TerminalBaseList[colNodeNo];
                                        linkKeyName = MainDataList.DeviceTypes[SSCommon.TBDataListRead(LinkTerminal, "BI_DEVICE_TYPE")].KeyName;
                                    }

                                    strKind = SSCommon.SubStringData(Terminal.RingToneKind[colNodeNo]);

                                    gdBase.SetData(intRows, "CA_RING_TONE_KIND_CALL_USUALLY_NO_" + colNodeNo, SSCommon.GetComboDataDetail(Terminal.UserSounds, "CA_RING_TONE_KIND_CALL_USUALLY_NO", SSCommon.GetArrayItem(strKind, 0), SSCommon.GetArrayItem(strKind, 1), strLoc, dispdevice_key));
                                    gdBase.SetData(intRows, "CA_RING_TONE_KIND_CALL_PRIORITY_NO_" + colNodeNo, SSCommon.GetComboDataDetail(Terminal.UserSounds, "CA_RING_TONE_KIND_CALL_PRIORITY_NO", SSCommon.GetArrayItem(strKind, 2), SSCommon.GetArrayItem(strKind, 3), strLoc, dispdevice_key));
                                    gdBase.SetData(intRows, "CA_RING_TONE_KIND_CALL_URGENT_NO_" + colNodeNo, SSCommon.GetComboDataDetail(Terminal.UserSounds, "CA_RING_TONE_KIND_CALL_URGENT_NO", SSCommon.GetArrayItem(strKind, 4), SSCommon.GetArrayItem(strKind, 5), strLoc, dispdevice_key));
                                    gdBase.SetData(intRows, "CA_RING_TONE_KIND_INPUT_USUALLY_NO_" + colNodeNo, SSCommon.GetComboDataDetail(Terminal.UserSounds, "CA_RING_TONE_KIND_INPUT_USUALLY_NO", SSCommon.GetArrayItem(strKind, 6), SSCommon.GetArrayItem(strKind, 7), strLoc, dispdevice_key));
                                    gdBase.SetData(intRows, "CA_RING_TONE_KIND_INPUT_PRIORITY_NO_" + colNodeNo, SSCommon.GetComboDataDetail(Terminal.UserSounds, "CA_RING_TONE_KIND_INPUT_PRIORITY_NO", SSCommon.GetArrayItem(strKind, 8), SSCommon.GetArrayItem(strKind, 9), strLoc, dispdevice_key));
                                    gdBase.SetData(intRows, "CA_RING_TONE_KIND_INPUT_URGENT_NO_" + colNodeNo, SSCommon.GetComboDataDetail(Terminal.UserSounds, "CA_RING_TONE_KIND_INPUT_URGENT_NO", SSCommon.GetArrayItem(strKind, 10), SSCommon.GetArrayItem(strKind, 11), strLoc, dispdevice_key));

                                    //ContactTypeが0の場合は問合呼出と優先呼出以下を無効にする
                                    // iX3.xとiXW-TAも問合呼出と優先呼び出しを無効にする
                                    if(!(Device.HasContact(linkKeyName)) ||
                                        (MainDataList.IPTerminalList.ContainsKey(colNodeNo)))
                                    {
                                        gdBase.SetNoData(intRows, gdBase.Cols[SSCommon.TryParseString("CA_RING_TONE_KIND_INPUT_USUALLY_NO_" + colNodeNo)].Index);
                                        gdBase.SetNoData(intRows, gdBase.Cols[SSCommon.TryParseString("CA_RING_TONE_KIND_INPUT_PRIORITY_NO_" + colNodeNo)].Index);
                                        gdBase.SetNoData(intRows, gdBase.Cols[SSCommon.TryParseString("CA_RING_TONE_KIND_INPUT_URGENT_NO_" + colNodeNo)].Index);
                                    }
                                    else if (Terminal.AddressBook.ContainsKey(colNodeNo) && Terminal.AddressBook[colNodeNo][1] == "1")
                                    {
                                        gdBase.SetNoData(intRows, gdBase.Cols[SSCommon.TryParseString("CA_RING_TONE_KIND_INPUT_USUALLY_NO_" + colNodeNo)].Index);
                                        gdBase.SetNoData(intRows, gdBase.Cols[SSCommon.TryParseString("CA_RING_TONE_KIND_INPUT_PRIORITY_NO_" + colNodeNo)].Index);
                                        gdBase.SetNoData(intRows, gdBase.Cols[SSCommon.TryParseString("CA_RING_TONE_KIND_INPUT_URGENT_NO_" + colNodeNo)].Index);
                                    }
                                }
                            }
                        }
                    }
                    //優先呼出発表先変更機能
                    gdBase.SetTermData(intRows, "CA_IPCALL_PRIORITY", Terminal, strLoc);
                    gdBase.Rows[intRows].Height = 25;
                    //初期表示行分のみを表示あり行数にカウントする。
                    if(gdBase.Rows[intRows].Visible)
                    {
                        isDispTerminalCnt = true;
                    }
                    intRows++;
                }
                if (!isDispTerminalCnt && !SSCommon.g_Opening)
                {
                    SSCommon.MessageComplete(MessageCommon.MsgComWarTerminalNotFound);
                }
            }
            catch (Exception ex)
            {
                SSCommon.WriteLog("Exception::" + this.GetType().Name+"::" + MethodInfo.GetCurrentMethod().Name + "::" + ex);
                throw;
            }
        }

        /// <summary>
        /// 入力項目に誤りがあったかどうかを判定する
        /// </summary>
        /// <param name="intStartRow">入力開始行</param>
        /// <param name="intStartCol">入力開始列</param>
        /// <returns>判定結果</returns>
        private bool IsInputErr(int intStartRow, int intStartCol)
        {
            bool IsMatch = false;
            try
            {
                // 入力チェッククラスの生成
                ErrChkCommon cls = new ErrChkCommon();
                string str = string.Empty;
                string strModeName = string.Empty;
                int mdeind = gdBase.Cols["CA_RINGING_COUNT"].Index;
                bool row_err = false;
                CellRange rng = gdBase.GetCellRange(0,0);
                bool first = false;
                int edited_col = 0;

                //表示されている行数(Fixed含む)分ループ開始
                for (int row = intStartRow; row < gdBase.Rows.Count; row++)
                {
                    //表示されているカラム数分ループ開始
                    for (int col = intStartCol; col < gdBase.Cols.Count; col++)
                    {
                        if(gdBase.Cols[col].Visible)
                        {
                            CellRange cell = gdBase.GetCellRange(row, col);

                            if (cell.StyleDisplay.BackColor == SSConst.m_ColorUnEditable)
                            {
                                continue;
                            }
                            edited_col = col;
                            string strColName = gdBase.Cols[col].Name;
                            switch (strColName)
                            {
                                case "CA_AUTO_ANSWER":
                                    str = SSCommon.TryParseString(gdBase.GetData(row, "CA_AUTO_ANSWER"));
                                    if (!cls.IsInputItem("CA_AUTO_ANSWER", str, false))
                                    {
                                        CellRange rAA = gdBase.GetCellRange(row, col);
                                        rAA.StyleNew.BackColor = SSConst.m_ColorErr;
                                        row_err = true;
                                    }
                                    break;
                                case "CA_RINGING_COUNT":
                                    str = SSCommon.TryParseString(gdBase.GetData(row, "CA_RINGING_COUNT"));
                                    if (!cls.IsInputItem("CA_RINGING_COUNT", str, false))
                                    {
                                        CellRange rMD = gdBase.GetCellRange(row, col);
                                        rMD.StyleNew.BackColor = SSConst.m_ColorErr;
                                        row_err = true;
                                    }
                                    break;
                                default:
                                    str = SSCommon.TryParseString(gdBase.GetData(row, col));
                                    ComboBox cmbEditor = null;
                                    if(cell.StyleDisplay.Editor != null)
                                    {
                                        cmbEditor = (ComboBox)cell.StyleDisplay.Editor;
                                        if (cmbEditor != null)
                                        {
                                            if (!cmbEditor.Items.Contains(str))
                                            {
                                                gdBase.GetCellRange(row, col).StyleNew.BackColor = SSConst.m_ColorErr;
                                                row_err = true;
                                            }
                                        }
                                    }
                                    break;
                            }

                            if(!first)
                            {
                                if (row_err)
                                {
                                    rng = gdBase.GetCellRange(row, edited_col);
                                    first = true;
                                }
                            }
                        }
                    }
                }

                if (!row_err)
                {
                    IsMatch = true;
                } 
                else
                {
                    gdBase.Select(rng, true);
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodInfo.GetCurrentMethod().Name, ex);
            }
            return IsMatch;
        }

        #endregion

        #region 表示関連のメソッド

        /// <summary>
        /// 画面で表示している機器情報画面周辺を更新する
        /// </summary>
        /// <param name="SqlConn">接続先のデータベースの接続情報。</param>
        public void RefreshTerminalRowsDisp(SQLiteConnection SqlConn)
        {
            try
            {
                //リストデータ内の列の内容をクリアする。
                gdBase.Rows.Count = ROW_COUNT;

                // 画面単位で表示する端末数を取得する。
                SSCommon.GetTermDispRowsIndex(ref m_Rows_Start_Offset, ref m_Rows_End_Offset);
                GridDataSet(SqlConn);
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodInfo.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// 画面で表示している機器情報画面周辺を更新する
        /// </summary>
        /// <param name="SqlConn">接続先のデータベースの接続情報。</param>
        public void RefreshTerminalColsDisp(SQLiteConnection SqlConn)
        {
            try
            {
                gdBase.BeginUpdate();

                SSCommon.GetTermDispColsIndex("CA_AUTO_ANSWER", ref m_Cols_Start_Offset, ref m_Cols_End_Offset);

                //リストデータ内の列の内容をクリアする。
                gdBase.Cols.Count = gdBase.Cols.Frozen;

                GridToneModeTitle();
                GridCallRingToneTitle();

                //残りのデータを移行する
                RefreshTerminalRowsDisp(SqlConn);

                ((Parent)ParentForm).CheckColsDispButton(SSConst.MainPanel.ListCallToneRegist);
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodInfo.GetCurrentMethod().Name, ex);
            }
            finally
            {
                gdBase.EndUpdate();
            }
        }

        /// <summary>最後に設定された画面に移動する。</summary>
        /// <param name="SqlConn">接続先のデータベースの接続情報。</param>
        public void ColPrev(SQLiteConnection SqlConn)
        {
            Parent DispIXMainForm = (Parent)ParentForm;
            try
            {
                if (DispIXMainForm.PrepareChgDsp(SqlConn))
                {
                    int intTmp = MainDataList.SupportData.iCols_interval_Tone_Regist;
                    string[] keys = MainDataList.TerminalBaseList.Keys.ToArray<string>();
                    string dispdevice_key = string.Empty;
                    string deviceType = string.Empty;
                    bool isDisp = false;

                    #region 表示対象の機器数が1台の場合
                    if (keys.Length < SSCommon.g_TerminalDispColsOffset)
                    {
                        SSCommon.g_TerminalDispColsOffset -= intTmp;
                        isDisp = true;
                    }
                    #endregion

                    if (!isDisp)
                    {
                        int tmpOffset = keys.Length;
                        if (SSCommon.g_TerminalDispColsOffset < keys.Length)
                        {
                            tmpOffset = SSCommon.g_TerminalDispColsOffset;
                        }

                        for (int ofsIdx = tmpOffset - 1; ofsIdx >= 0; ofsIdx--)
                        {
                            deviceType = MainDataList.TerminalBaseList[keys[ofsIdx]].TerminalData["BI_DEVICE_TYPE"];
                            dispdevice_key = MainDataList.DeviceTypes[deviceType].KeyName;
                            if (!"IXW-MA".Equals(dispdevice_key))
                            {
                                if (ofsIdx - intTmp < 0)
                                {
                                    SSCommon.g_TerminalDispColsOffset = 0;
                                }
                                else
                                {
                                    SSCommon.g_TerminalDispColsOffset = (ofsIdx - intTmp) + 1;
                                }
                                isDisp = true;
                                break;
                            }
                        }
                    }


                    if (!isDisp)
                    {
                        SSCommon.MessageWarning(MessageCommon.MsgComWarPrevNotFound);
                        return;
                    }
                    DispIXMainForm.CreateDispChangeMessage();
                    RefreshTerminalColsDisp(SqlConn);

                    SSCommon.SetRowGridCursor(gdBase);
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodInfo.GetCurrentMethod().Name, ex);
            }
            finally
            {
                DispIXMainForm.EndDispChangeMessage();
            }
        }

        /// <summary>次に設定された画面を表示する。</summary>
        /// <param name="SqlConn">接続先のデータベースの接続情報。</param>
        public void ColNext(SQLiteConnection SqlConn)
        {
            Parent DispIXMainForm = (Parent)ParentForm;
            try
            {
                if (DispIXMainForm.PrepareChgDsp(SqlConn))
                {
                    string[] keys = MainDataList.TerminalBaseList.Keys.ToArray<string>();
                    string[] iX4_keys = MainDataList.IPTerminalList.Keys.ToArray<string>();
                    int intTmp = MainDataList.SupportData.iCols_interval_Tone_Regist;

                    #region 表示対象の機器数が1台の場合
                    if (SSCommon.g_TerminalDispColsOffset + intTmp >= keys.Length + iX4_keys.Length)
                    {
                        SSCommon.MessageWarning(MessageCommon.MsgComWarNextNotFound);
                        return;
                    }
                    #endregion

                    string dispdevice_key =  string.Empty;
                    string deviceType = string.Empty;
                    bool isDisp = false;
                    for (int ofsIdx = SSCommon.g_TerminalDispColsOffset + intTmp; ofsIdx < keys.Length; ofsIdx++)
                    {
                        deviceType = MainDataList.TerminalBaseList[keys[ofsIdx]].TerminalData["BI_DEVICE_TYPE"];
                        dispdevice_key = MainDataList.DeviceTypes[deviceType].KeyName;
                        if (!"IXW-MA".Equals(dispdevice_key))
                        {
                            SSCommon.g_TerminalDispColsOffset = ofsIdx;
                            isDisp = true;
                            break;
                        }
                    }

                    if (!isDisp)
                    {
                        if (iX4_keys.Length != 0)
                        {
                            if (SSCommon.g_TerminalDispColsOffset + intTmp <= keys.Length)
                            {
                                SSCommon.g_TerminalDispColsOffset = keys.Length;
                            }
                            else
                            {
                                SSCommon.g_TerminalDispColsOffset += intTmp;
                            }
                        }
                        else
                        {
                            SSCommon.MessageWarning(MessageCommon.MsgComWarNextNotFound);
                            return;
                        }
                    }

                    DispIXMainForm.CreateDispChangeMessage();
                    RefreshTerminalColsDisp(SqlConn);

                    SSCommon.SetRowGridCursor(gdBase);
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodInfo.GetCurrentMethod().Name, ex);
            }
            finally
            {
                DispIXMainForm.EndDispChangeMessage();
            }
        }

        /// <summary>指定した端末の列に移動する。</summary>
        /// <param name="SqlConn">接続先のデータベースの接続情報。</param>
        /// <param name="termColsNo">端末番号。</param>
        public void ColDisp(SQLiteConnection SqlConn, string termColsNo)
        {
            Parent DispIXMainForm = (Parent)ParentForm;
            try
            {
                string colname = "CA_RING_TONE_KIND_CALL_USUALLY_NO_" + termColsNo;

                //既に表示されている列にスライドする。
                for (int col = 0; col < gdBase.Cols.Count; col++)
                {
                    if (colname == gdBase.Cols[col].Name)
                    {
                        gdBase.LeftCol = gdBase.Cols[col].Index;
                        return;
                    }
                }

                //表示されていない列の場合は該当のカラム分表示したうえで移動を行う。

                TerminalBaseDataList term = null;
                if(!MainDataList.TerminalBaseList.ContainsKey(termColsNo) && !MainDataList.IPTerminalList.ContainsKey(termColsNo))
                {
                    SSCommon.MessageWarning(MessageCommon.MsgComWarTermNotFound);
                    return;
                }
                
                if (MainDataList.TerminalBaseList.ContainsKey(termColsNo))
                {
                    term = MainDataList.TerminalBaseList[termColsNo];

                    if(MainDataList.DeviceTypes[term.TerminalData["BI_DEVICE_TYPE"]].KeyName == "IXW-MA")
                    {
                        SSCommon.MessageWarning(MessageCommon.MsgWarTermNotSupportType);
                        return;
                    }
                }

                if (DispIXMainForm.PrepareChgDsp(SqlConn))
                {
                    List<string> Keys = new List<string>();
                    foreach (var item in MainDataList.TerminalBaseList.Keys)
                    {
                        Keys.Add(item);
                    }
                    foreach (var item in MainDataList.IPTerminalList.Keys)
                    {
                        Keys.Add(item);
                    }

                    for (int Key = 0; Key < Keys.Count(); Key++)
                    {
                        if (termColsNo == Keys[Key])
                        {
                            SSCommon.g_TerminalDispColsOffset = Key;
                            DispIXMainForm.CreateDispChangeMessage();
                            RefreshTerminalColsDisp(SqlConn);

                            SSCommon.SetRowGridCursor(gdBase);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodInfo.GetCurrentMethod().Name, ex);
            }
            finally
            {
                DispIXMainForm.EndDispChangeMessage();
            }
        }

        #endregion

        #region イベントメソッド

        /// <summary>このフォームでキー操作が行われた時に実行されます。</summary>
        /// <param name="sender">表示 リストのインスタンス。</param>
        /// <param name="e">キー入力イベント発生時に入力されたキーの情報。</param>
        private void gdBase_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                int gridStartRow = gdBase.Row;
                int gridStartCol = gdBase.Col;
                int gridEndRow = gdBase.RowSel;
                int gridEndCol = gdBase.ColSel;

                if (gridStartRow > gridEndRow)
                {
                    var tmp = gridStartRow;
                    gridStartRow = gridEndRow;
                    gridEndRow = tmp;
                }
                if (gridStartCol > gridEndCol)
                {
                    var tmp = gridStartCol;
                    gridStartCol = gridEndCol;
                    gridEndCol = tmp;
                }

                string clipboard = SSCommon.TryParseString(gdBase.GetData(gridStartRow, gridStartCol));

                if (e.KeyCode == Keys.Delete || e.KeyData == (Keys.X | Keys.Control))
                {
                    for (int col = gridStartCol; col <= gridEndCol; col++)
                    {
                        if (col < 0 || 4 < col)
                        {
                            string colName = gdBase.Cols[col].Name;
                            if (colName == "CA_AUTO_ANSWER" ||
                                colName == "CA_RINGING_TONE_VER3_NO" ||
                                colName == "CA_RINGING_COUNT" ||
                                colName == "CA_RINGING_COUNT_CALLBTN" ||
                                colName == "CA_RINGING_COUNT_CONTACT_INPUT" ||
                                colName == "CA_IPCALL_PRIORITY")
                            {
                                e.Handled = true;
                                return;
                            }
                            if (gdBase.Cols[col].Name.Contains("CA_RING_TONE_KIND_CALL_USUALLY_NO") ||
                                gdBase.Cols[col].Name.Contains("CA_RING_TONE_KIND_CALL_PRIORITY_NO") ||
                                gdBase.Cols[col].Name.Contains("CA_RING_TONE_KIND_CALL_URGENT_NO") ||
                                gdBase.Cols[col].Name.Contains("CA_RING_TONE_KIND_INPUT_USUALLY_NO") ||
                                gdBase.Cols[col].Name.Contains("CA_RING_TONE_KIND_INPUT_PRIORITY_NO") ||
                                gdBase.Cols[col].Name.Contains("CA_RING_TONE_KIND_INPUT_URGENT_NO"))
                            {
                                e.Handled = true;
                                return;
                            }

                            for (var row = gridStartRow; row <= gridEndRow; row++)
                            {
                                if (gdBase.GetCellRange(row, col).StyleDisplay.BackColor != SSConst.m_ColorUnEditable)
                                {
                                    gdBase.CellEditable(row, col, "");
                                }
                            }
                        }
                    }
                }
                else if (e.KeyData == (Keys.V | Keys.Control) ||  // ペースト
                         e.KeyData == (Keys.LButton | Keys.MButton | Keys.Back
                                       | Keys.Space | Keys.Shift)) // Shiftキー+Insertキー
                {
                    e.Handled = true;
                    gdBase.CellRangePaste();
                }
                else if (e.KeyData == (Keys.C | Keys.Control))
                {
                    e.Handled = true;
                    gdBase.CellRangeCopy();
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodInfo.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>選択セルが変更された時に端末番号を更新する。</summary>
        /// <param name="sender">表示 リストのインスタンス。</param>
        /// <param name="e">イベント データを格納しているイベント引数。</param>
        private void gdBase_SelChange(object sender, System.EventArgs e)
        {
            try
            {
                if (gdBase.Row >= gdBase.Rows.Fixed + gdBase.Rows.Frozen
                 && !string.IsNullOrEmpty(SSCommon.TryParseString(gdBase.GetData(gdBase.Row, "BI_NODE_NO"))))
                {
                    SSCommon.g_TerminalNumber = SSCommon.TryParseString(gdBase.GetData(gdBase.Row, "BI_NODE_NO"));
                }
                ((Parent)ParentForm).SetDeviceTypeLabel(SSCommon.g_TerminalNumber);
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodInfo.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>ロード時の処理を実行する</summary>
        /// <param name="sender">デバイス タイプ 一覧のインスタンス。</param>
        /// <param name="e">イベント データを格納しているEventArgs。</param>
        private void ListCallToneRegist_Load(Object sender, EventArgs e)
        {
            try
            {
                ((Parent)ParentForm).CheckColsDispButton(SSConst.MainPanel.ListCallToneRegist);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>このフォームの右クリックのメニューを初期化する。</summary>
        private void InitializeContextMenu()
        {
            try
            {
                ContextMenuStrip ContextCellMenu = new ContextMenuStrip();
                ContextCellMenu.Items.Add(SSConstLanguage.LanguageData.ContextCopy, SSCommon.g_ImgCopy);
                ContextCellMenu.Items.Add(SSConstLanguage.LanguageData.ContextPaste, SSCommon.g_ImgPaste);

                ContextCellMenu.Items[0].Click += new EventHandler((Object opSender, EventArgs opE) =>
                {
                    gdBase.CellRangeCopy();
                });

                ContextCellMenu.Items[1].Click += new EventHandler((Object opSender, EventArgs opE) =>
                {
                    gdBase.CellRangePaste();
                });

                gdBase.ContextMenuStrip = ContextCellMenu;
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodInfo.GetCurrentMethod().Name, ex);
                throw;
            }
        }
        #endregion
        #region コンポーネント デザイナで生成されたコード
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private IContainer components = null;

        /// <summary> 
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        /// <param name="disposing">マネージリソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ListCallToneRegist));
            this.gdBase = new SupportTool.Controls.BaseGrid();
            this.lblInputRequired = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.gdBase)).BeginInit();
            this.SuspendLayout();
            // 
            // gdBase
            // 
            this.gdBase.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.gdBase.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Custom;
            this.gdBase.AutoClipboard = true;
            this.gdBase.ColumnInfo = "5,0,0,0,0,90,Columns:0{Style:\"BackColor:AliceBlue;\";}\t1{Style:\"BackColor:AliceBlue;" +
    "\";}\t2{Style:\"BackColor:AliceBlue;\";}\t3{Style:\"BackColor:AliceBlue;\";}\t4{Style:\"" +
    "BackColor:AliceBlue;\";}\t";
            this.gdBase.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gdBase.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcrossOut;
            this.gdBase.Location = new System.Drawing.Point(0, 0);
            this.gdBase.Name = "gdBase";
            this.gdBase.Rows.Count = 5;
            this.gdBase.Rows.DefaultSize = 18;
            this.gdBase.Rows.Fixed = 5;
            this.gdBase.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.gdBase.ScrollOptions = C1.Win.C1FlexGrid.ScrollFlags.DelayedScroll;
            this.gdBase.Size = new System.Drawing.Size(300, 300);
            this.gdBase.StyleInfo = resources.GetString("gdBase.StyleInfo");
            this.gdBase.TabIndex = 1;
            // 
            // lblInputRequired
            // 
            this.lblInputRequired.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblInputRequired.AutoSize = true;
            this.lblInputRequired.BackColor = System.Drawing.Color.Transparent;
            this.lblInputRequired.ForeColor = System.Drawing.Color.Red;
            this.lblInputRequired.Location = new System.Drawing.Point(243, 9);
            this.lblInputRequired.Name = "lblInputRequired";
            this.lblInputRequired.Size = new System.Drawing.Size(35, 12);
            this.lblInputRequired.TabIndex = 0;
            this.lblInputRequired.Text = "label1";
            // 
            // ListCallToneRegist
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(300, 300);
            this.Controls.Add(this.lblInputRequired);
            this.Controls.Add(this.gdBase);
            this.Name = "ListCallToneRegist";
            this.Text = "ListCallToneRegist";
            ((System.ComponentModel.ISupportInitialize)(this.gdBase)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label lblInputRequired;
        public SupportTool.Controls.BaseGrid gdBase;
        #endregion
    }
}
