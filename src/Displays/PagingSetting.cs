/*
 * Builds a child display of three stacked panels (basic paging values, a grid of terminals for
 * all-at-once paging, and per-contact-input origination settings) and moves values between those
 * controls and MainDataList.TerminalList. The constructor lays the panels out and calls
 * ClearTerminalData. That call caches the current terminal's device type, device key name and
 * release type in fields that every later enable, validate and write decision reads. User edits
 * raise SSCommon.g_EditFlag. IsInputData validates the panels and IsSaveTerminalData writes the
 * controls back. The origination panel shows one of four contact inputs at a time, tracked in
 * m_InputTermSettingNo, and the shown input's values are written before another input is loaded
 * into the same controls.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using C1.Win.C1FlexGrid;
using SupportTool.Commons;
using SupportTool.ConfigFiles;
using SupportTool.Controls;
using SupportTool.Dialogs;
using SupportTool.Sql;

namespace SupportTool.Displays
{
    /// <summary>
    /// ぺージング設定-ユーザ設定情報クラス
    /// </summary>
    public class PagingSetting : SupportTool.Forms.ChildDisplay
    {
        /// <summary>一斉ページング一覧の列</summary>
        private enum GPagingCol { Terminals, Choice, AdrNo }

        #region #define
        private const int INIT_SEQUENCE_NO = 1;            // シーケンス番号初期値
        #endregion

        #region private変数
        /// <summary>
        /// Disposed by Dispose only when non-null; InitializeComponent as written never assigns it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblTitle;                                    // タイトル
        /// <summary>
        /// The three panel controls are created with the instance, before the constructor body
        /// runs, so the constructor only has to order, add and position them.
        /// </summary>
        private SupportTool.Controls.PageBasicSetting m_BasicSetting = new PageBasicSetting();        // 基本設定
        private SupportTool.Controls.AllAtOncePaging m_AllAtOncePaging = new AllAtOncePaging();       // 一斉ページング
        private SupportTool.Controls.PageOriginationSetting m_OriginationSetting = new PageOriginationSetting();   // 発呼設定
        /// <summary>
        /// Raw BI_DEVICE_TYPE of the current terminal, refreshed by ClearTerminalData. It is
        /// compared with a FormatDeviceType result both when choosing which basic fields are
        /// enabled and when deciding whether FU_PAGING_MAX is also written on save.
        /// </summary>
        private string m_DeviceType = string.Empty;   // 機器種別
        /// <summary>
        /// Key name looked up in MainDataList.DeviceTypes for m_DeviceType. It is passed to
        /// Device.IsInterphone and Device.IsNewIXInterphone to decide which panels are loaded,
        /// enabled and validated, and to CreateDefaultSoundsListVer3 to pick the default sound
        /// list.
        /// </summary>
        private string m_DeviceTypeName = string.Empty;   // 機器種別名
        /// <summary>
        /// Result of ChkReleaseType for the current terminal. WriteSoundDataNewIx and
        /// GetSoundNameNewIx return without touching any sound key unless this equals their
        /// release-type literal.
        /// </summary>
        private string m_ReleaseType = string.Empty;    // 型式
        /// <summary>
        /// Contact input currently shown in the origination panel, held as a ContactInputNumber key
        /// from "1" to "4". It is changed only after the previously shown input's values have been
        /// written back, and minus one it indexes m_InputTermKeyNameList.
        /// </summary>
        private string m_InputTermSettingNo = "1";    // 入力端子設定NO
        /// <summary>
        /// One key-name set per contact input, in input order 1 to 4. Callers index it with the
        /// input number minus one, so input "1" uses the first entry and only input numbers 1
        /// through 4 have an entry.
        /// </summary>
        private PagingSetting.InputTermKeyName[] m_InputTermKeyNameList = new PagingSetting.InputTermKeyName[]{new
            PagingSetting.
            InputTermKeyName ("PA_CONTACT_INPUT1_DST_TARGET", "PA_CONTACT_INPUT1_DST_GNO", "PA_CONTACT_INPUT1_DST_PRIORITY", "PA_CONTACT_INPUT1_DST_SOUND", "PA_CONTACT_INPUT1_DST_SOUND_NO", "PA_CONTACT_INPUT1_DST_SOUND_CUSTOM", "PA_CONTACT_INPUT1_DST_RINGING_COUNT"), new
            PagingSetting.
            InputTermKeyName ("PA_CONTACT_INPUT2_DST_TARGET", "PA_CONTACT_INPUT2_DST_GNO", "PA_CONTACT_INPUT2_DST_PRIORITY", "PA_CONTACT_INPUT2_DST_SOUND", "PA_CONTACT_INPUT2_DST_SOUND_NO", "PA_CONTACT_INPUT2_DST_SOUND_CUSTOM", "PA_CONTACT_INPUT2_DST_RINGING_COUNT"), new
            PagingSetting.
            InputTermKeyName ("PA_CONTACT_INPUT3_DST_TARGET", "PA_CONTACT_INPUT3_DST_GNO", "PA_CONTACT_INPUT3_DST_PRIORITY", "PA_CONTACT_INPUT3_DST_SOUND", "PA_CONTACT_INPUT3_DST_SOUND_NO", "PA_CONTACT_INPUT3_DST_SOUND_CUSTOM", "PA_CONTACT_INPUT3_DST_RINGING_COUNT"), new
            PagingSetting.
            InputTermKeyName ("PA_CONTACT_INPUT4_DST_TARGET", "PA_CONTACT_INPUT4_DST_GNO", "PA_CONTACT_INPUT4_DST_PRIORITY", "PA_CONTACT_INPUT4_DST_SOUND", "PA_CONTACT_INPUT4_DST_SOUND_NO", "PA_CONTACT_INPUT4_DST_SOUND_CUSTOM", "PA_CONTACT_INPUT4_DST_RINGING_COUNT")
    };

        /// <summary>
        /// Groups the seven TerminalList key names that hold one contact input's origination
        /// values. The same controls and code can then read and write any of the four inputs just
        /// by switching which entry they use.
        /// </summary>
        private struct InputTermKeyName
        {
            /// <summary>
            /// Key for the target choice; the all/group radio pair stores "1" or "2" under it.
            /// </summary>
            public string m_DstTarget;
            /// <summary>
            /// Key for the group number text, written even when the text is empty.
            /// </summary>
            public string m_DstGno;
            /// <summary>
            /// Key for the priority; the radio pair stores "1" or "3" under it.
            /// </summary>
            public string m_DstPriority;
            public string m_DstSound;
            /// <summary>
            /// Key for the sound index, written by WriteSoundDataNewIx and read back by
            /// GetSoundNameNewIx.
            /// </summary>
            public string m_DstSoundNo;
            /// <summary>
            /// Key for the user-sound number that goes with sound index "12"; an empty value is
            /// written for any other index.
            /// </summary>
            public string m_DstSoundCustom;
            /// <summary>
            /// Key for the ring count, stored as a CallRingCount dictionary key rather than as the
            /// text shown in the combo box.
            /// </summary>
            public string m_DstRinginCount;

            /// <summary>
            /// コンストラク
            /// </summary>
            /// <param name="strDstTarget">発呼対象先キー名</param>
            /// <param name="strDstGno">グループ番号キー名</param>
            /// <param name="strDstPriority">割込み優先キー名</param>
            /// <param name="strDstSound">発報音キー名</param>
            /// <param name="strDstSoundNo">発報音番号キー名</param>
            /// <param name="strDstSoundCustom">発報音カスタムキー名</param>
            /// <param name="strDstRinginCount">呼出時間キー名</param>
            public InputTermKeyName(string strDstTarget, string strDstGno, string strDstPriority, string strDstSound,
                                    string strDstSoundNo, string strDstSoundCustom, string strDstRinginCount)
            {
                // Arguments are assigned by position, so each entry in m_InputTermKeyNameList must
                // pass its seven keys in exactly this order or values would land under the wrong
                // keys.
                this.m_DstTarget = strDstTarget;
                this.m_DstGno = strDstGno;
                this.m_DstPriority = strDstPriority;
                this.m_DstSound = strDstSound;
                this.m_DstSoundNo = strDstSoundNo;
                this.m_DstSoundCustom = strDstSoundCustom;
                this.m_DstRinginCount = strDstRinginCount;
            }
        }

        #endregion

        #region 初期化/表示する

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="tstrMidNode">ツリー中段ノード</param>
        public PagingSetting(string tstrMidNode)
        {
            try
            {
                // Start and end of construction are logged with the method name taken by
                // reflection.
                SSCommon.WriteLog("Debug::PagingSetting::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::START:");
                // InitializeComponent must come first because it creates lblTitle, which the next
                // call restyles and the layout code below measures.
                this.InitializeComponent();
                this.InitializeFontAndLabelText();
                // Resets the shared flag that the grid's CellChecked handler sets and the Click
                // handler consumes; starting false makes the first click on the grid an ordinary
                // toggle.
                SSCommon.g_CheckClick = false;

                // 基本設定
                this.m_BasicSetting.TabIndex = 0;
                // 一斉ページング
                this.m_AllAtOncePaging.TabIndex = 1;
                // 発呼設定
                this.m_OriginationSetting.TabIndex = 2;

                // パネル追加
                this.Controls.Add(this.m_BasicSetting);
                // Panels are added after the title, with TabIndex 0, 1 and 2 giving top-to-bottom
                // keyboard order.
                this.Controls.Add(this.m_AllAtOncePaging);
                this.Controls.Add(this.m_OriginationSetting);

                // The title is docked to the top before positioning, so its Height can serve as
                // the top edge of the first panel.
                this.lblTitle.Dock = DockStyle.Top;
                // Panels are stacked at x = 4, each starting at the previous one's Y plus its
                // Height. For example, a 41-pixel title and a 200-pixel basic panel place the
                // paging panel at Y = 241.
                this.m_BasicSetting.Location = new System.Drawing.Point(4, this.lblTitle.Height);
                this.m_AllAtOncePaging.Location = new System.Drawing.Point(4,
                                                                           this.m_BasicSetting.Location.Y + this.m_BasicSetting.Height);
                this.m_OriginationSetting.Location = new System.Drawing.Point(4,
                                                                             this.m_AllAtOncePaging.Location.Y + this.m_AllAtOncePaging.Height);

                // Key names and radio values are set before ClearTerminalData, so the first data
                // load lands in fully configured controls.
                this.InitializeBasicSetting();
                // Also fills the contact-input combo from the current usage values;
                // ClearTerminalData rebuilds that combo again before choosing the input to show.
                this.InitializeOriginationSetting();
                // Loads the current terminal into all three panels and sets m_DeviceType,
                // m_DeviceTypeName and m_ReleaseType, which every later handler depends on.
                this.ClearTerminalData();

                // イベント追加
                this.m_AllAtOncePaging.btnTerminalSelect.Click += new System.EventHandler(this.AllAtOncePaging_btnTerminalSelect_Click);
                // Edit-tracking handlers are attached only after the initial load has already
                // filled the grid and combo boxes.
                this.m_AllAtOncePaging.PagingGrid.CellChecked += new RowColEventHandler(this.AllAtOncePaging_PagingGrid_CellChecked);
                this.m_AllAtOncePaging.PagingGrid.KeyDown += new KeyEventHandler(this.AllAtOncePaging_PagingGrid_KeyDown);
                this.m_AllAtOncePaging.PagingGrid.Click += new System.EventHandler(this.AllAtOncePaging_PagingGrid_Click);

                // SelectionChangeCommitted is raised for user selection, not for the SelectedItem
                // assignments this class makes, so reloading an input does not re-enter this
                // handler.
                this.m_OriginationSetting.cmbInputNumber.SelectionChangeCommitted += new EventHandler(this.OriginationSetting_cmbInputNumber_SelectionChangeCommitted);
                this.m_OriginationSetting.rbAll.Click += new EventHandler(this.OriginationSetting_rbAll_Click);
                this.m_OriginationSetting.rbGroup.Click += new EventHandler(this.OriginationSetting_rbGroup_Click);
                this.m_OriginationSetting.btnGroupSelection.Click += new EventHandler(this.OriginationSetting_btnGroupSelection_Click);

                // Window text joins the tree node text and the system caption plus name with the
                // literal "] - [" between them.
                this.Text = MainDataList.TreeMenuNodes["PA"].NodeText + "] - [" +
                                    SSConstLanguage.LanguageData.SysLblSysName + MainDataList.SystemData.SystemName;
                SSCommon.SetControlText(this.Controls, this.Name);
                SSCommon.WriteLog("Debug::PagingSetting::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::END  :");
            }
            catch (Exception ex)
            {
                // Errors are reported and rethrown, so a failure here aborts creation of the
                // display.
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
                throw;
            }
        }

        /// <summary>
        /// 基本設定パネル初期化処理
        /// </summary>
        private void InitializeBasicSetting()
        {
            try
            {
                //ページング時間
                this.m_BasicSetting.txtSendTime.KeyName = "PA_PAGING_MAX";
                //ページング待ち受け画面表示時間
                this.m_BasicSetting.txtWaitTime.KeyName = "PA_PAGING_WAIT_TIME";
                // 緊急呼出機能
                this.m_BasicSetting.rbUrgentCallFuncOn.KeyName = "PA_URGENT_CALL_FUNC";
                // Both radios of a pair share one key name and are told apart only by their Value.
                this.m_BasicSetting.rbUrgentCallFuncOff.KeyName = "PA_URGENT_CALL_FUNC";
                // ページングロック
                this.m_BasicSetting.rbPagingLockOn.KeyName = "PA_PAGING_LOCK";
                this.m_BasicSetting.rbPagingLockOff.KeyName = "PA_PAGING_LOCK";

                // 緊急呼出機能
                this.m_BasicSetting.rbUrgentCallFuncOn.Value = "1";
                // "1" means on and "2" off. IsSaveTerminalData writes these same literals and
                // ClearTerminalDataBasicSetting tests them, so all three places must agree.
                this.m_BasicSetting.rbUrgentCallFuncOff.Value = "2";
                // ページングロック
                this.m_BasicSetting.rbPagingLockOn.Value = "1";
                this.m_BasicSetting.rbPagingLockOff.Value = "2";
            }
            catch (Exception ex)
            {
                // Reported here and rethrown to the constructor, which reports the same error a
                // second time before rethrowing.
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
                throw;
            }
        }

        /// <summary>
        /// 発呼設定パネル初期化処理
        /// </summary>
        private void InitializeOriginationSetting()
        {
            try
            {
                // Fills the contact-input combo from the usage values before the other origination
                // controls get their items.
                this.OriginationInputNumberSetting();

                // Items come from CallRingCountLimit. Loading sets the combo text from
                // CallRingCount and saving maps the text back through CallRingCount, so a stored
                // count shows and saves only when those texts correspond.
                this.m_OriginationSetting.cmbRingingCount.SetItems(ComboBoxItems.CallRingCountLimit);
                // 発呼対象先
                this.m_OriginationSetting.rbAll.Value = "1";
                // Target values "1" for all and "2" for group match the literals
                // WriteContactInputData writes and SetOriginationSetting tests.
                this.m_OriginationSetting.rbGroup.Value = "2";
                // 優先度
                this.m_OriginationSetting.rbPriorityNormal.Value = "1";
                // Priority uses "1" and "3"; no radio represents any other stored value, and such
                // a value loads as both radios unchecked.
                this.m_OriginationSetting.rbPriorityUrgent.Value = "3";
            }
            catch (Exception e)
            {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, e);
                throw;
            }
        }

        /// <summary>
        /// フォント設定とラベル設定
        /// </summary>
        private void InitializeFontAndLabelText()
        {
            try
            {
                // Replaces the font set in InitializeComponent with the shared default family at
                // the same size and weight.
                this.lblTitle.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 18F, FontStyle.Bold);

                //タイトル(タイトル中段ノードの表示名)
                this.lblTitle.Text = MainDataList.TreeMenuNodes["PA"].NodeText;
            }
            catch (Exception e)
            {
                // Unlike the other initializers, this one reports without rethrowing, so a failure
                // while setting the title does not stop construction.
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, e);
            }
        }

        #endregion

        #region 全体画面イベント
        /// <summary>
        /// 端末選択ボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AllAtOncePaging_btnTerminalSelect_Click(object sender, EventArgs e)
        {
            // Starts from the shared connection and opens a read connection only when that is
            // null. The finally block passes this same variable to CloseDataBese, whichever way it
            // was obtained.
            var sqlConnection = SQLConst.g_SqlConn;
            try
            {
                if (sqlConnection == null)
                {
                    sqlConnection = SQLCommon.ROpenDataBese();
                }

                // The dialog message puts 500 into the localized template, matching SelectMaxTerm
                // below. IsInputAllAtOncePaging later accepts at most 50 checked rows, so a
                // selection the dialog allows can still fail validation.
                TerminalSelectMode Mode = TerminalSelectMode.Paging;
                string strMessage = SSConstLanguage.LanguageData.DlgCmnSelectMaxTerm.Replace("[ReplaceString]",
                                                                                             SSCommon.TryParseString(500));
                using (TerminalSelect frmTerminalSelect = new TerminalSelect(sqlConnection, Mode, strMessage, true))
                {
                    // Any open help window is closed before the modal terminal dialog is shown.
                    if (null != SSCommon.frmHelp)
                    {
                        SSCommon.frmHelp.Close();
                    }
                    // 選択済み端末情報
                    Dictionary<string, string> SelectTerminals = new Dictionary<string, string>();

                    // The loop below turns the grid into the dialog's preselection. Each data
                    // row's address number becomes a key; the value is the number itself when the
                    // row is Checked or TSUnchecked, and an empty string otherwise.
                    string strAddressNo = string.Empty;
                    CheckEnum newchk;
                    for (int i = this.m_AllAtOncePaging.PagingGrid.Rows.Fixed; i < this.m_AllAtOncePaging.PagingGrid.Rows.Count; i++)
                    {
                        strAddressNo = SSCommon.TryParseString(this.m_AllAtOncePaging.PagingGrid.GetData(i, (int)GPagingCol.AdrNo));
                        newchk = this.m_AllAtOncePaging.PagingGrid.GetCellCheck(i, (int)GPagingCol.Choice);
                        // チェック有かつ値ありの場合
                        if (((CheckEnum.Checked == newchk) || (CheckEnum.TSUnchecked == newchk)))
                        {
                            // Dictionary.Add throws on a repeated address number; the catch below
                            // then reports it and the grid stays as it was.
                            SelectTerminals.Add(strAddressNo, strAddressNo);
                        }
                        else
                        {
                            SelectTerminals.Add(strAddressNo, string.Empty);
                        }
                    }
                    // ユーザ選択最大数
                    frmTerminalSelect.SelectMaxTerm = 500;
                    // 選択済み端末内アドレス番号
                    frmTerminalSelect.DicSelectDevices = SelectTerminals;
                    // 端末一覧表示
                    DialogResult Result = frmTerminalSelect.ShowDialog();
                    // OKボタンが押された
                    if (DialogResult.OK == Result)
                    {
                        // On OK the grid is cut back to its fixed rows and rebuilt from the
                        // dialog's result; on Cancel it is left untouched.
                        this.m_AllAtOncePaging.PagingGrid.Rows.Count = this.m_AllAtOncePaging.PagingGrid.Rows.Fixed;

                        TerminalBaseDataList TermBaseMaster = MainDataList.TerminalBaseList[SSCommon.g_TerminalNumber];
                        // 選択済み端末更新結果保持用変数を作成
                        TerminalDataList PagingTerminalList = MainDataList.TerminalList;
                        // An empty preselection, meaning the grid had no data rows, replaces the
                        // saved destination list with a new empty list before the comparison.
                        if (SelectTerminals.Count <= 0)
                        {
                            PagingTerminalList.AllPagingDst = new List<string>();
                        }

                        // Row numbers are zero-filled to the digit width that
                        // GetMaximumNumberOfDisplayDigits returns for 9999, the same width used
                        // when the grid is first loaded.
                        int intKeyLast = SSCommon.GetMaximumNumberOfDisplayDigits(9999);    // アドレス番号の最大桁数取得
                        string strWrite = string.Empty;
                        string strDevName = string.Empty;
                        string strLocate = string.Empty;
                        string strRowVal = string.Empty;
                        string strDeviceType = string.Empty;
                        string strAdrNoTmp = string.Empty;
                        bool bSelect = false;
                        // Keys, in the dialog's order, become the rows; the non-empty values,
                        // collected next, decide which rows start checked.
                        List<string> SelectList = frmTerminalSelect.DicSelectDevices.Keys.ToList();
                        List<string> SelectListDst = frmTerminalSelect.DicSelectDevices.Values.ToList();
                        List<string> SelectListDstTmp = new List<string>();
                        foreach (string strData in SelectListDst)
                        {
                            if (!string.IsNullOrEmpty(strData))
                            {
                                SelectListDstTmp.Add(strData);
                            }
                        }
                        // Each row gets the text "row / address / name / location / type", with
                        // row numbers counted from 1. An address with no TerminalBaseList entry
                        // still gets a row, with empty name, location and type.
                        for (int intCount = 0; intCount < SelectList.Count; intCount++)
                        {
                            this.m_AllAtOncePaging.PagingGrid.Rows.Add();
                            strWrite = SSCommon.ZeroFillFormat(intCount + 1, intKeyLast);
                            strAdrNoTmp = SelectList[intCount];
                            if (MainDataList.TerminalBaseList.ContainsKey(strAdrNoTmp))
                            {
                                TerminalBaseDataList TermBaseData = MainDataList.TerminalBaseList[strAdrNoTmp];
                                strDevName = SSCommon.TBDataListRead(TermBaseData, "BI_DEVICE_NAME");
                                strLocate = SSCommon.TBDataListRead(TermBaseData, "BI_LOCATION");
                                strDeviceType = Device.GetCompatibleTypeName(SSCommon.TBDataListRead(TermBaseData, "BI_DEVICE_TYPE"));
                            }
                            else
                            {
                                strDevName = string.Empty;
                                strLocate = string.Empty;
                                strDeviceType = string.Empty;
                            }
                            strRowVal = strWrite + " / " + strAdrNoTmp + " / " + strDevName + " / " + strLocate + " / " + strDeviceType;
                            // A row is checked exactly when its address is among the non-empty
                            // values the dialog returned.
                            bSelect = SelectListDstTmp.Contains(strAdrNoTmp);
                            this.m_AllAtOncePaging.PagingGrid.SetData(this.m_AllAtOncePaging.PagingGrid.Rows.Count - 1,
                                                                      (int)GPagingCol.Terminals, strRowVal);
                            this.m_AllAtOncePaging.PagingGrid.SetData(this.m_AllAtOncePaging.PagingGrid.Rows.Count - 1,
                                                                      (int)GPagingCol.AdrNo, strAdrNoTmp);
                            this.m_AllAtOncePaging.PagingGrid.SetData(this.m_AllAtOncePaging.PagingGrid.Rows.Count - 1,
                                                                      (int)GPagingCol.Choice, bSelect);

                            if (!SelectList.Contains(strAdrNoTmp))
                            {
                                this.m_AllAtOncePaging.PagingGrid.SetData(this.m_AllAtOncePaging.PagingGrid.Rows.Count - 1,
                                                                        (int)GPagingCol.Choice, false);
                            }
                        }

                        // SequenceEqual compares element by element and in order. The edit flag is
                        // raised when either the new row order or the checked list differs from
                        // the saved lists, so a pure reordering also counts as an edit.
                        if (!Enumerable.SequenceEqual(SelectList,PagingTerminalList.AllPagingSelect) ||
                            !Enumerable.SequenceEqual(SelectListDstTmp, PagingTerminalList.AllPagingDst)
                            )
                        {
                            SSCommon.g_EditFlag = true;
                        }
                    }
                }
                // Errors are reported and swallowed, so no exception leaves this event handler.
                return;
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
                return;
            }
            finally
            {
                // Runs on every path, including Cancel and errors.
                SQLCommon.CloseDataBese(ref sqlConnection);
            }
        }

        /// <summary>
        /// 一斉ページンググリッド_チェック変更後発生
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AllAtOncePaging_PagingGrid_CellChecked(object sender, RowColEventArgs e)
        {
            try
            {
                // A checkbox change marks the data edited and sets g_CheckClick. The Click handler
                // that follows sees the flag, clears it and skips its own toggle, so one click
                // does not flip the box twice.
                SSCommon.g_EditFlag = true;
                SSCommon.g_CheckClick = true;
                return;
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
                return;
            }
        }

        /// <summary>
        /// 一斉ページンググリッド_セルをクリックしたとき
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void AllAtOncePaging_PagingGrid_Click(object sender, EventArgs e)
        {
            try
            {
                // A click that just produced CellChecked only consumes the flag and returns
                // without toggling or setting the edit flag.
                if (SSCommon.g_CheckClick)
                {
                    SSCommon.g_CheckClick = false;
                    return;
                }
                else
                {
                    // Only a BaseGrid sender is handled; any other sender returns without raising
                    // the edit flag.
                    BaseGrid grid = sender as BaseGrid;
                    if (null == grid)
                    {
                        return;
                    }

                    int intRow = grid.Row;
                    int intCol = grid.Col;
                    bool bCheck = false;
                    // With no data rows nothing is toggled, but execution still reaches the edit
                    // flag below.
                    if (m_AllAtOncePaging.PagingGrid.Rows.Count > m_AllAtOncePaging.PagingGrid.Rows.Fixed)
                    {
                        // Clicks on fixed header rows or columns return before the edit flag is
                        // set.
                        if ((intRow < grid.Rows.Fixed) || (intCol < grid.Cols.Fixed))
                        {
                            return;
                        }
                        else
                        {
                            // Reads the state from column 1, the Choice column, of the clicked
                            // row, whichever cell was clicked. Checked and TSUnchecked count as on
                            // and become false; every other state becomes true.
                            CheckEnum newchk = m_AllAtOncePaging.PagingGrid.GetCellCheck(intRow, 1); ;
                            if ((CheckEnum.Checked == newchk) || (CheckEnum.TSUnchecked == newchk))
                            {
                                bCheck = true;
                            }
                            else
                            {
                                bCheck = false;
                            }

                            bCheck = !bCheck;
                            // Writing a bool into the Choice cell sets its checkbox state.
                            this.m_AllAtOncePaging.PagingGrid.SetData(intRow, (int)GPagingCol.Choice, bCheck);
                        }
                    }

                    // Any handled click outside the headers marks the data edited, even when it
                    // only toggled a row back.
                    SSCommon.g_EditFlag = true;
                    return;
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
                return;
            }
        }

        /// <summary>
        /// 一斉ページンググリッド_キーを押したとき
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AllAtOncePaging_PagingGrid_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Only keys pressed while the Choice column is current are considered. Delete,
                // Ctrl+X, Ctrl+V and Shift+Insert there set the edit flag; the key is not marked
                // handled, so the grid still processes it.
                if (this.m_AllAtOncePaging.PagingGrid.Col == (int)GPagingCol.Choice)
                {
                    // Deleteキー
                    if (Keys.Delete == e.KeyCode || (Keys.Control | Keys.X) == e.KeyData)
                    {
                        SSCommon.g_EditFlag = true;
                    }
                    // Control+Vキー、Shift+Insertキー
                    else if ((Keys.Control | Keys.V) == e.KeyData || (Keys.Shift | Keys.Insert) == e.KeyData)
                    {
                        SSCommon.g_EditFlag = true;
                    }
                }
                return;
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
                return;
            }
        }

        #endregion

        #region 発呼設定パネルイベント
        /// <summary>
        /// 発呼設定-入力端子設定変更時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void OriginationSetting_cmbInputNumber_SelectionChangeCommitted(object sender, EventArgs e)
        {
            SQLiteConnection sqlConnection = null;
            string errMessage = string.Empty;

            try
            {
                // WriteContactInputData below writes the previously shown input's values into this
                // list.
                TerminalDataList AddressRecord = MainDataList.TerminalList;
                string strItem = SSCommon.TryParseString(this.m_OriginationSetting.cmbInputNumber.SelectedItem);
                // Maps the displayed item back to its ContactInputNumber key, "1" to "4". Choosing
                // the input already shown returns before any connection is opened.
                string strContactInNumber = SSCommon.GetDicsStringKey(ComboBoxItems.ContactInputNumber, strItem);
                if (strContactInNumber == this.m_InputTermSettingNo)
                {
                    return;
                }

                sqlConnection = SQLCommon.ROpenDataBese();

                // データEdit状態をチェック
                if (!this.IsInputOriginationSetting(sqlConnection, ref errMessage))
                {
                    SSCommon.MessageWarning(errMessage);
                    this.m_OriginationSetting.cmbInputNumber.SelectedItem = ComboBoxItems.ContactInputNumber[this.m_InputTermSettingNo];
                    return;
                }


                // Writes the old input's values under its own keys before m_InputTermSettingNo
                // changes; swapping this with the next line would store the panel under the newly
                // chosen input.
                this.WriteContactInputData(AddressRecord, this.m_InputTermSettingNo);


                this.m_InputTermSettingNo = strContactInNumber;
                // Loads the newly chosen input's stored values into the same controls.
                this.ClearTerminalDataOriginationSetting(AddressRecord, this.m_InputTermSettingNo);
                return;
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
                return;
            }
            finally
            {
                // On the early return before the connection is opened the variable is still null
                // when it reaches CloseDataBese.
                SQLCommon.CloseDataBese(ref sqlConnection);
            }
        }

        /// <summary>
        /// 発呼設定-全てラジオボタンをクリックしたとき
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OriginationSetting_rbAll_Click(object sender, EventArgs e)
        {
            try
            {
                // Choosing all disables the group number and its selection button, and
                // GroupNoEnabled also empties the text.
                this.GroupNoEnabled(false);
                return;
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
                return;
            }
        }

        /// <summary>
        /// 発呼設定-グループラジオボタンをクリックしたとき
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OriginationSetting_rbGroup_Click(object sender, EventArgs e)
        {
            try
            {
                // Choosing group re-enables the group number field and button, keeping whatever
                // text it holds.
                this.GroupNoEnabled(true);
                return;
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
                return;
            }
        }

        /// <summary>
        /// 発呼設定-グループ入力テキストの有効、無効の切替
        /// </summary>
        /// <param name="bEnabled">true:有効, false:無効</param>
        private void GroupNoEnabled(bool bEnabled)
        {
            try
            {
                // The group text box and its selection button are always enabled or disabled
                // together.
                this.m_OriginationSetting.txtGroupNo.Enabled = bEnabled;
                this.m_OriginationSetting.btnGroupSelection.Enabled = bEnabled;
                if (false == bEnabled)
                {
                    // Disabling empties the text, so an unused group number is written as empty by
                    // WriteContactInputData.
                    this.m_OriginationSetting.txtGroupNo.Text = string.Empty;
                }
                return;
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
                return;
            }
        }

        /// <summary>
        /// 発呼設定-選択ボタンをクリックしたとき
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OriginationSetting_btnGroupSelection_Click(object sender, EventArgs e)
        {
            SQLiteConnection sqlConnection = null;

            try
            {
                // データベース取得
                sqlConnection = SQLCommon.ROpenDataBese();
                // The group dialog gets a freshly opened read connection, which is closed in
                // finally.
                using (GroupSelect frmGroupSelect = new GroupSelect(sqlConnection))
                {
                    TextBox txtGroupNo = this.m_OriginationSetting.txtGroupNo;
                    // The current text preselects that group in the dialog.
                    frmGroupSelect.SelectGroup = txtGroupNo.Text;
                    DialogResult dlgResult = frmGroupSelect.ShowDialog();
                    if (DialogResult.OK == dlgResult)
                    {
                        // Only a changed selection after OK updates the text and raises the edit
                        // flag; Cancel or the same group changes neither.
                        if (txtGroupNo.Text != frmGroupSelect.SelectGroup)
                        {
                            txtGroupNo.Text = frmGroupSelect.SelectGroup;
                            SSCommon.g_EditFlag = true;
                        }
                    }
                }
                return;
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
                return;
            }
            finally
            {
                SQLCommon.CloseDataBese(ref sqlConnection);
            }
        }

        #endregion

        #region 書き込み

        /// <summary>
        /// 選択端末の設定を書き込む
        /// </summary>
        /// <returns>処理結果(true:正常終了/false:異常終了)</returns>
        public bool IsSaveTerminalData()
        {
            bool bReturn = false;
            try
            {
                // Every value below is written into this list through the SSCommon helpers, which
                // take it by ref.
                TerminalDataList tmpTerminalKey = MainDataList.TerminalList;
                

                // ページング時間
                if (SSCommon.FormatDeviceType("IX-MV") == this.m_DeviceType)
                {
                    SSCommon.TDataListWrite(ref tmpTerminalKey, "FU_PAGING_MAX", this.m_BasicSetting.txtSendTime.Text);
                    SSCommon.TDataAdd(ref tmpTerminalKey, "PA_PAGING_MAX", this.m_BasicSetting.txtSendTime.Text);
                }
                // PA_PAGING_MAX is written for every device type, including the empty text that
                // ClearTerminalDataBasicSetting leaves in a disabled field.
                SSCommon.TDataListWrite(ref tmpTerminalKey, "PA_PAGING_MAX", this.m_BasicSetting.txtSendTime.Text);
                // ページング待ち受け画面表示時間
                SSCommon.TDataListWrite(ref tmpTerminalKey, "PA_PAGING_WAIT_TIME", this.m_BasicSetting.txtWaitTime.Text);
                // 緊急呼出機能
                if (this.m_BasicSetting.rbUrgentCallFuncOn.Checked == true)
                {
                    // When neither radio of a pair is checked, nothing is written for its key and
                    // the stored value stays as it was.
                    SSCommon.TDataListWrite(ref tmpTerminalKey, "PA_URGENT_CALL_FUNC", "1");
                }
                else if (this.m_BasicSetting.rbUrgentCallFuncOff.Checked == true)
                {
                    SSCommon.TDataListWrite(ref tmpTerminalKey, "PA_URGENT_CALL_FUNC", "2");
                }
                // ページングロック
                if (this.m_BasicSetting.rbPagingLockOn.Checked == true)
                {
                    SSCommon.TDataListWrite(ref tmpTerminalKey, "PA_PAGING_LOCK", "1");
                }
                else if (this.m_BasicSetting.rbPagingLockOff.Checked == true)
                {
                    SSCommon.TDataListWrite(ref tmpTerminalKey, "PA_PAGING_LOCK", "2");
                }

                // Both lists are cleared and rebuilt from the grid, so rows dropped in the
                // terminal dialog disappear from the saved data.
                tmpTerminalKey.AllPagingDst.Clear();
                tmpTerminalKey.AllPagingSelect.Clear();
                // AllPagingSelect receives every grid row, in grid order, only when extend mode is
                // in use; otherwise it stays empty.
                bool bExistExtMode = SSCommon.IsExistExtendMode();  // 拡張モードで使用しているか
                string strAdrNoTmp = string.Empty;
                //  チェック
                for (int intCnt = this.m_AllAtOncePaging.PagingGrid.Rows.Fixed; intCnt < this.m_AllAtOncePaging.PagingGrid.Rows.Count; intCnt++)
                {
                    strAdrNoTmp = SSCommon.TryParseString(this.m_AllAtOncePaging.PagingGrid.GetData(intCnt, (int)GPagingCol.AdrNo));
                    // Only rows in the Checked state become destinations, while the dialog
                    // preselection also counts TSUnchecked.
                    if (this.m_AllAtOncePaging.PagingGrid.GetCellCheck(intCnt, (int)GPagingCol.Choice) == CheckEnum.Checked)
                    {
                        tmpTerminalKey.AllPagingDst.Add(strAdrNoTmp);
                    }
                    if (bExistExtMode)
                    {
                        tmpTerminalKey.AllPagingSelect.Add(strAdrNoTmp);
                    }
                }
                // 入力端子設定を書き込み
                this.WriteContactInputData(tmpTerminalKey, this.m_InputTermSettingNo);
                // Reached after the shown contact input's values have also been written. Any
                // exception is reported and rethrown, so this method never returns false.
                bReturn = true;
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
                throw;
            }
            return bReturn;
        }

        /// <summary>
        /// 入力端子設定情報出力
        /// </summary>
        /// <param name="datas">端末情報</param>
        /// <param name="strContactInNumber">入力端子設定NO</param>
        /// <returns>処理結果(true:正常終了/false:異常終了)</returns>
        private bool WriteContactInputData(TerminalDataList datas, string strContactInNumber)
        {
            bool bReturn = false;

            try
            {
                // 発呼設定がErrでない
                if (this.m_OriginationSetting.cmbInputNumber.Enabled)
                {
                    // The number string is parsed and reduced by one to index the key table, so
                    // "3" selects index 2.
                    int intIndex = SSCommon.TryParseInt32(strContactInNumber);
                    string strInputNumber = ComboBoxItems.ContactInputNumber[strContactInNumber];
                    int intContactInNumber = (intIndex - 1);
                    //--発呼対象先--//
                    if (this.m_OriginationSetting.rbAll.Checked)
                    {
                        // Target is written as "1" or "2" from the radio pair; with neither
                        // checked its key is left unwritten.
                        SSCommon.TDataListWrite(ref datas, this.m_InputTermKeyNameList[intContactInNumber].m_DstTarget, "1");
                    }
                    else if (this.m_OriginationSetting.rbGroup.Checked)
                    {
                        SSCommon.TDataListWrite(ref datas, this.m_InputTermKeyNameList[intContactInNumber].m_DstTarget, "2");
                    }

                    //--発呼グループ番号--//
                    SSCommon.TDataListWrite(ref datas, this.m_InputTermKeyNameList[intContactInNumber].m_DstGno, this.m_OriginationSetting.txtGroupNo.Text);
                    //--優先度--//
                    if (this.m_OriginationSetting.rbPriorityNormal.Checked)
                    {
                        // Priority is written as "1" or "3", or not at all when neither radio is
                        // checked.
                        SSCommon.TDataListWrite(ref datas, this.m_InputTermKeyNameList[intContactInNumber].m_DstPriority, "1");
                    }
                    else if (this.m_OriginationSetting.rbPriorityUrgent.Checked)
                    {
                        SSCommon.TDataListWrite(ref datas, this.m_InputTermKeyNameList[intContactInNumber].m_DstPriority, "3");
                    }
                    //--発報音--//
                    string strSoundNo = this.m_InputTermKeyNameList[intContactInNumber].m_DstSoundNo;
                    // The sound keys for this input go to WriteSoundDataNewIx together with the
                    // chosen file name, and that method decides whether anything is written.
                    string strSoundCustom = this.m_InputTermKeyNameList[intContactInNumber].m_DstSoundCustom;

                    //--発報音のファイル名--//
                    string strFileName = SSCommon.TryParseString(this.m_OriginationSetting.cmbFileName.SelectedItem);

                    //--NewIX用ｻｳﾝﾄﾞ番号、ｶｽﾀﾑﾌｧｲﾙ番号設定--//
                    this.WriteSoundDataNewIx(datas, strSoundNo, strSoundCustom, strFileName);

                    //--呼出し回数--//
                    string strRingCount = SSCommon.GetDicsStringKey(ComboBoxItems.CallRingCount, this.m_OriginationSetting.cmbRingingCount.Text);
                    // The ring count text is turned back into its CallRingCount key before it is
                    // written.
                    SSCommon.TDataListWrite(ref datas, this.m_InputTermKeyNameList[intContactInNumber].m_DstRinginCount, strRingCount);
                }

                // Also true when the combo is disabled and nothing was written.
                bReturn = true;
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
                // Rethrown, so both IsSaveTerminalData and the input-change handler see the
                // failure.
                throw;
            }
            return bReturn;
        }

        /// <summary>
        /// NewIXｻｳﾝﾄﾞ、カスタムサウンド書き込み
        /// </summary>
        /// <param name="datas"></param>
        /// <param name="strKeySoundNo"></param>
        /// <param name="strKeySoundCustom"></param>
        /// <param name="strSound"></param>
        private void WriteSoundDataNewIx(TerminalDataList datas, string strKeySoundNo, string strKeySoundCustom, string strSound)
        {
            string strSoundNo = string.Empty;
            string strCoustom = string.Empty;

            // 型式
            if ("NewIX" != this.m_ReleaseType)
            {
                // Returns before the try for every other release type, leaving both sound keys
                // untouched.
                return;
            }

            try
            {
                // Finds the sound's index from its display name among the terminal's user sounds
                // and the default list. An empty result, such as when nothing is selected, leaves
                // both keys unwritten.
                strSoundNo = SSCommon.GetSoundIndexFromValue(strSound, datas.UserSounds, ComboBoxItems.DefaultSoundVer3);

                if (string.IsNullOrEmpty(strSoundNo))
                {
                    return;
                }

                SSCommon.TDataListWrite(ref datas, strKeySoundNo, strSoundNo);

                // ユーザ定義の場合はカスタムサウンドにそのインデックスを設定
                // NewIX(ﾕｰｻﾞ定義ｻｳﾝﾄﾞ)
                if ("12" == strSoundNo)
                {
                    // For index "12" the custom number is the UserSounds key whose second array
                    // item equals the chosen name, zero-filled to the digit width of
                    // SI_USR_SOUND_SET_NO's MaxInput; the first match wins.
                    string strCustomSoundNo = string.Empty;
                    int intMax = SSCommon.GetMaximumNumberOfDisplayDigits(MainDataList.InputStyle["SI_USR_SOUND_SET_NO"].MaxInput);
                    foreach (int num in datas.UserSounds.Keys)
                    {
                        if (SSCommon.GetArrayItem(datas.UserSounds[num], 1) == strSound)
                        {
                            strCustomSoundNo = SSCommon.ZeroFillFormat(num, intMax);
                            break;
                        }
                    }
                    // If no user sound has that name, the custom value stays empty.
                    strCoustom = strCustomSoundNo;
                }
                // Written for every index, so a non-12 index replaces any earlier custom number
                // with an empty value.
                SSCommon.TDataListWrite(ref datas, strKeySoundCustom, strCoustom);
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
                throw;
            }
        }
        #endregion

        #region チェック

        /// <summary>
        /// 必須入力チェック、設定値正当性のチェック
        /// </summary>
        /// <param name="SqlConn">DB接続文字列</param>
        /// <param name="strMsg">エラーメッセージレシーバ</param>
        /// <returns>処理結果(true:正常終了/false:異常終了)</returns>
        public bool IsInputData(SQLiteConnection SqlConn, ref string strMsg)
        {
            bool bReturn = false;

            try
            {
                // 基本設定の入力チェック
                if (Commons.Device.IsInterphone(this.m_DeviceTypeName))
                {
                    // Basic and paging checks apply only to device types IsInterphone accepts.
                    // Each stops at the first failing check, leaving its message in strMsg for the
                    // caller.
                    bReturn = this.IsInputBasicSetting(ref strMsg);
                    if (!bReturn)
                    {
                        return bReturn;
                    }
                }

                // 一斉ページングの入力チェック
                if (Commons.Device.IsInterphone(this.m_DeviceTypeName))
                {
                    bReturn = this.IsInputAllAtOncePaging(ref strMsg);
                    if (!bReturn)
                    {
                        return bReturn;
                    }
                }

                // 発呼設定
                if (Commons.Device.IsNewIXInterphone(this.m_DeviceTypeName))
                {
                    // Origination checks use the caller's connection and run only for device types
                    // IsNewIXInterphone accepts.
                    bReturn = this.IsInputOriginationSetting(SqlConn, ref strMsg);
                    if (!bReturn)
                    {
                        return false;
                    }
                }


                // Also true when no check applied to this device type.
                bReturn = true;
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
                throw;
            }

            return bReturn;
        }

        /// <summary>
        /// 基本設定の各項目の入力チェック
        /// </summary>
        /// <param name="strMsg">エラーメッセージレシーバ</param>
        /// <returns>処理結果(true:正常終了/false:異常終了)</returns>
        private bool IsInputBasicSetting(ref string strMsg)
        {
            ErrChkCommon errChk = new ErrChkCommon();
            bool bReturn = false;
            try
            {
                //ページング時間
                if (!errChk.IsNotErrInputData(this.m_BasicSetting.txtSendTime, this.m_BasicSetting.lblSendTime.Text, ref strMsg, false))
                {
                    // On a failed check the field is focused and its text selected, so the user
                    // lands on the bad value.
                    this.m_BasicSetting.txtSendTime.Focus();
                    this.m_BasicSetting.txtSendTime.SelectAll();
                    return false;
                }

                //ページング待ち受け画面表示時間
                if (Device.IsNewIXInterphone(this.m_DeviceTypeName))
                {
                    // The wait time is checked only for the type group that
                    // ClearTerminalDataBasicSetting enables it for; elsewhere the field is
                    // disabled and empty.
                    if (!errChk.IsNotErrInputData(this.m_BasicSetting.txtWaitTime, this.m_BasicSetting.lblWaitTime.Text, ref strMsg, false))
                    {
                        this.m_BasicSetting.txtWaitTime.Focus();
                        this.m_BasicSetting.txtWaitTime.SelectAll();
                        return false;
                    }
                }
                bReturn = true;
            }
            catch (Exception)
            {
                // Only rethrows; reporting is left to the caller.
                throw;
            }
            return bReturn;
        }

        /// <summary>
        /// 一斉ページングの入力チェック
        /// </summary>
        /// <param name="strMsg">エラーメッセージレシーバ</param>
        /// <returns>処理結果(true:正常終了/false:異常終了)</returns>
        private bool IsInputAllAtOncePaging(ref string strMsg)
        {
            ErrChkCommon errChk = new ErrChkCommon();
            string strIndex = string.Empty;
            CellRange range;
            bool bReturn = false;

            try
            {
                // ページング対象数
                int intTotalsCount = 0;
                // Rows are read from index 1, so a single fixed row is assumed. Each Choice cell's
                // background is reset to the editable color unless its row is flagged below.
                for (int intLineCount = 1; intLineCount < this.m_AllAtOncePaging.PagingGrid.Rows.Count; intLineCount++)
                {
                    // 背景色白
                    bool bNgTarget = false;
                    range = this.m_AllAtOncePaging.PagingGrid.GetCellRange(intLineCount, (int)GPagingCol.Choice);

                    // チェックが入っているとき
                    CheckEnum newchk = this.m_AllAtOncePaging.PagingGrid.GetCellCheck(intLineCount, (int)GPagingCol.Choice);
                    // Only rows in the Checked state are counted and checked against the
                    // registered addresses.
                    if (newchk == CheckEnum.Checked)
                    {
                        intTotalsCount++;
                        // The address is taken back out of the Terminals text as its second " /
                        // "-separated part, not from the AdrNo column.
                        string AdrNo = SSCommon.SubStringData(SSCommon.TryParseString(this.m_AllAtOncePaging.PagingGrid.GetData(intLineCount, (int)GPagingCol.Terminals)), " / ")[1];
                        // Each unregistered address turns its cell to the error color and is
                        // joined into a comma list for the message, for example "0101,0105".
                        if (!errChk.IsRegisteredIpAddress(AdrNo))
                        {
                            bNgTarget = true;
                            range.StyleNew.BackColor = SSConst.m_ColorErr;
                            if (!string.IsNullOrEmpty(strIndex))
                            {
                                strIndex = strIndex + "," + AdrNo;
                            }
                            else
                            {
                                strIndex = AdrNo;
                            }
                        }
                    }
                    if (!bNgTarget)
                    {
                        range.StyleNew.BackColor = SSConst.m_ColorEditable;
                    }
                }

                // Unregistered-address errors take precedence; the count limit is checked only
                // when every checked address is registered.
                if (!string.IsNullOrEmpty(strIndex))
                {
                    strMsg = MessageCommon.MsgComWarIpAddressUnregist.Replace("[ReplaceString]", strIndex);
                    return bReturn;
                }
                else
                {
                    // More than 50 checked rows fails, so 50 passes and 51 does not. Only this
                    // case moves focus to the grid.
                    if (intTotalsCount > 50)
                    {
                        strMsg = MessageCommon.MsgWarSelectTerOverSelect.Replace("[ReplaceString]", SSCommon.TryParseString(50));
                        this.m_AllAtOncePaging.PagingGrid.Focus();
                        return bReturn;
                    }
                }

                bReturn = true;
            }
            catch (Exception)
            {
                throw;
            }

            return bReturn;
        }

        /// <summary>
        /// 発呼設定の各項目の入力チェック
        /// </summary>
        /// <param name="SqlConn">DB接続文字列</param>
        /// <param name="strMsg">エラーメッセージレシーバ</param>
        /// <returns>処理結果(true:正常終了/false:異常終了)</returns>
        private bool IsInputOriginationSetting(SQLiteConnection SqlConn, ref string strMsg)
        {
            bool bReturn = false;
            try
            {
                //グループ番号
                if ((this.m_OriginationSetting.txtGroupNo.Enabled) && (this.m_OriginationSetting.rbGroup.Checked))
                {
                    // Checks apply only when the group field is enabled and group is chosen; with
                    // all or neither chosen the method passes.
                    string strTermNo = SSCommon.TryParseString(this.m_OriginationSetting.txtGroupNo.Text);
                    if (!string.IsNullOrEmpty(strTermNo))
                    {
                        // A non-empty number is checked against the database for the current
                        // terminal number, with the group radio text supplied for the message.
                        if (!SSCommon.CheckInputGroupData(SqlConn, SSCommon.g_TerminalNumber, strTermNo,
                                                         this.m_OriginationSetting.rbGroup.Text, ref strMsg))
                        {
                            this.m_OriginationSetting.txtGroupNo.Focus();
                            this.m_OriginationSetting.txtGroupNo.SelectAll();
                            return bReturn;
                        }
                    }
                    else
                    {
                        // An empty number builds a required-input message from the header
                        // caption's Code2 for the field's current key name, the localized bracket
                        // texts and the group radio text.
                        string hkey = MainDataList.HeaderCaptions[this.m_OriginationSetting.txtGroupNo.KeyName].Code2;
                        //【必須入力検査】必須入力のため、値を入力してください。
                        strMsg = hkey;
                        strMsg += SSConstLanguage.LanguageData.CmnBracketsClose + SSConstLanguage.LanguageData.CmnBracketsHyphenOpen + this.m_OriginationSetting.rbGroup.Text;
                        strMsg = MessageCommon.MsgWarTermUpdate.Replace("[ReplaceString]", strMsg);
                        this.m_OriginationSetting.txtGroupNo.Focus();
                        this.m_OriginationSetting.txtGroupNo.SelectAll();
                        return bReturn;
                    }
                }

                bReturn = true;
            }
            catch (Exception)
            {
                throw;
            }
            return bReturn;
        }

        /// <summary>
        /// 他設定項目との整合性の確認
        /// </summary>
        /// <param name="strMsg">エラーメッセージレシーバ</param>
        /// <returns>処理結果(true:正常終了/false:異常終了)</returns>
        public bool IsConsistency(ref string strMsg)
        {
            bool bReturn = false;
            try
            {
                // No cross-setting comparison is made; true is returned unless an exception
                // occurs.
                bReturn = true;
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
                throw;
            }
            return bReturn;
        }
        #endregion

        #region 画面表示
        /// <summary>
        /// 端末データをクリア
        /// </summary>
        public void ClearTerminalData()
        {
            try
            {
                // Layout is suspended while all three panels are refilled and resumed in finally,
                // even when loading fails.
                this.SuspendLayout();
                // 端末情報
                TerminalDataList datas = MainDataList.TerminalList;
                // Base data is looked up for the terminal number in SSCommon.g_TerminalNumber. The
                // device type, its key name and the release type are then cached for the rest of
                // the class.
                TerminalBaseDataList datasBase = MainDataList.TerminalBaseList[SSCommon.g_TerminalNumber];
                string strContactInNumber = string.Empty;
                this.m_DeviceType = SSCommon.TBDataListRead(datasBase, "BI_DEVICE_TYPE");
                this.m_DeviceTypeName = MainDataList.DeviceTypes[this.m_DeviceType].KeyName;
                this.m_ReleaseType = SSCommon.ChkReleaseType(datasBase);
                // Held false for the whole load and set to true in finally, whatever it was
                // before, unlike ClearTerminalDataOriginationSetting, which restores the earlier
                // value.
                SSCommon.g_ControlUpdateValue = false;

                this.ClearTerminalDataBasicSetting(datas);

                // Runs after the device fields above are set, because the grid and basic-panel
                // branches both test m_DeviceTypeName.
                this.ClearTerminalDataAllAtOncePaging(datas, datasBase);
                // The input combo is rebuilt from current usage values before the input to show is
                // chosen.
                this.OriginationInputNumberSetting();

                // Shows the lowest-numbered input present in the combo; if only inputs 2 and 4
                // qualify, input 2 is shown. With none present, m_InputTermSettingNo keeps its old
                // value and the disabled combo leads to a cleared, disabled panel.
                for (int intNumber = 0; intNumber < 4; intNumber++)
                {
                    strContactInNumber = SSCommon.TryParseString(intNumber + 1);
                    if (this.m_OriginationSetting.cmbInputNumber.Items.Contains(ComboBoxItems.ContactInputNumber[strContactInNumber]))
                    {
                        this.m_InputTermSettingNo = strContactInNumber;
                        this.m_OriginationSetting.cmbInputNumber.SelectedItem = ComboBoxItems.ContactInputNumber[this.m_InputTermSettingNo];
                        break;
                    }
                }
                this.ClearTerminalDataOriginationSetting(datas, this.m_InputTermSettingNo);

                return;
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
                throw;
            }
            finally
            {
                // Restored and layout resumed on every path, including after an exception.
                SSCommon.g_ControlUpdateValue = true;

                //レイアウトロジックを叩いて、画面更新終了
                this.ResumeLayout(false);
                this.PerformLayout();
            }
        }

        /// <summary>
        /// 基本設定
        /// </summary>
        /// <param name="datas">端末情報</param>
        private void ClearTerminalDataBasicSetting(TerminalDataList datas)
        {
            try
            {
                // Three cases follow. Types IsNewIXInterphone accepts get every basic field loaded
                // and enabled. The one type compared next gets only the paging time. Every other
                // type has all fields cleared and disabled.
                if (Device.IsNewIXInterphone(this.m_DeviceTypeName))
                {
                    // ページング時間
                    this.m_BasicSetting.txtSendTime.Enabled = true;
                    // Stored text is shown as is; validation happens only later in
                    // IsInputBasicSetting.
                    this.m_BasicSetting.txtSendTime.Text = SSCommon.TDataListRead(datas, "PA_PAGING_MAX");
                    this.m_BasicSetting.lblSendTimeMark.Visible = true;

                    // ページング待ち受け画面表示時間
                    this.m_BasicSetting.txtWaitTime.Enabled = true;
                    this.m_BasicSetting.txtWaitTime.Text = SSCommon.TDataListRead(datas, "PA_PAGING_WAIT_TIME");
                    this.m_BasicSetting.lblWaitTimeMark.Visible = true;

                    // 緊急呼出機能
                    this.m_BasicSetting.rbUrgentCallFuncOn.Enabled = true;
                    this.m_BasicSetting.rbUrgentCallFuncOff.Enabled = true;
                    string strUrgentCallFunc = SSCommon.TDataListRead(datas, "PA_URGENT_CALL_FUNC");
                    // Stored "1" checks On and "2" checks Off. Any other value, empty included,
                    // leaves both unchecked, so nothing is written for this key on save.
                    if ("1" == strUrgentCallFunc)
                    {
                        this.m_BasicSetting.rbUrgentCallFuncOn.Checked = true;
                    }
                    else if ("2" == strUrgentCallFunc)
                    {
                        this.m_BasicSetting.rbUrgentCallFuncOff.Checked = true;
                    }
                    else
                    {
                        // 両方を未選択にする
                        this.m_BasicSetting.rbUrgentCallFuncOn.Checked = false;
                        this.m_BasicSetting.rbUrgentCallFuncOff.Checked = false;
                    }

                    // ページングロック
                    this.m_BasicSetting.rbPagingLockOn.Enabled = true;
                    this.m_BasicSetting.rbPagingLockOff.Enabled = true;
                    string strPagingLock = SSCommon.TDataListRead(datas, "PA_PAGING_LOCK");
                    if ("1" == strPagingLock)
                    {
                        this.m_BasicSetting.rbPagingLockOn.Checked = true;
                    }
                    else if ("2" == strPagingLock)
                    {
                        this.m_BasicSetting.rbPagingLockOff.Checked = true;
                    }
                    else
                    {
                        // 両方とも未選択にする
                        this.m_BasicSetting.rbPagingLockOn.Checked = false;
                        this.m_BasicSetting.rbPagingLockOff.Checked = false;
                    }


                }
                else if (SSCommon.FormatDeviceType("IX-MV") == this.m_DeviceType)
                {
                    // ページング時間
                    this.m_BasicSetting.txtSendTime.Enabled = true;
                    this.m_BasicSetting.txtSendTime.Text = SSCommon.TDataListRead(datas, "PA_PAGING_MAX");
                    this.m_BasicSetting.lblSendTimeMark.Visible = true;

                    // ページング待ち受け画面表示時間
                    this.m_BasicSetting.txtWaitTime.Enabled = false;
                    // Emptied for this type, so IsSaveTerminalData writes an empty wait time.
                    this.m_BasicSetting.txtWaitTime.Text = string.Empty;
                    this.m_BasicSetting.lblWaitTimeMark.Visible = false;

                    // 緊急呼出機能
                    this.m_BasicSetting.rbUrgentCallFuncOn.Enabled = false;
                    this.m_BasicSetting.rbUrgentCallFuncOff.Enabled = false;
                    // Unchecked radios mean IsSaveTerminalData writes neither PA_URGENT_CALL_FUNC
                    // nor PA_PAGING_LOCK for this type.
                    this.m_BasicSetting.rbUrgentCallFuncOn.Checked = false;
                    this.m_BasicSetting.rbUrgentCallFuncOff.Checked = false;


                    // ページングロック
                    this.m_BasicSetting.rbPagingLockOn.Enabled = false;
                    this.m_BasicSetting.rbPagingLockOff.Enabled = false;
                    this.m_BasicSetting.rbPagingLockOn.Checked = false;
                    this.m_BasicSetting.rbPagingLockOff.Checked = false;
                }
                else
                {
                    // ページング時間
                    this.m_BasicSetting.txtSendTime.Enabled = false;
                    // All basic fields are emptied and disabled, so the save writes empty paging
                    // and wait times and no radio values.
                    this.m_BasicSetting.txtSendTime.Text = string.Empty;
                    this.m_BasicSetting.lblSendTimeMark.Visible = false;

                    // ページング待ち受け画面表示時間
                    this.m_BasicSetting.txtWaitTime.Enabled = false;
                    this.m_BasicSetting.txtWaitTime.Text = string.Empty;
                    this.m_BasicSetting.lblWaitTimeMark.Visible = false;

                    // 緊急呼出機能
                    this.m_BasicSetting.rbUrgentCallFuncOn.Enabled = false;
                    this.m_BasicSetting.rbUrgentCallFuncOff.Enabled = false;
                    this.m_BasicSetting.rbUrgentCallFuncOn.Checked = false;
                    this.m_BasicSetting.rbUrgentCallFuncOff.Checked = false;


                    // ページングロック
                    this.m_BasicSetting.rbPagingLockOn.Enabled = false;
                    this.m_BasicSetting.rbPagingLockOff.Enabled = false;
                    this.m_BasicSetting.rbPagingLockOn.Checked = false;
                    this.m_BasicSetting.rbPagingLockOff.Checked = false;
                }
                return;
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
                throw;
            }
        }

        /// <summary>
        /// 一斉ページング
        /// </summary>
        /// <param name="datas">端末情報</param>
        /// <param name="datasBase">基本管理情報</param>
        private void ClearTerminalDataAllAtOncePaging(TerminalDataList datas, TerminalBaseDataList datasBase)
        {
            try
            {
                // Painting is suspended during the rebuild; the EndUpdate in finally always pairs
                // with it.
                this.m_AllAtOncePaging.PagingGrid.BeginUpdate();
                if (Device.IsInterphone(this.m_DeviceTypeName))
                {
                    this.m_AllAtOncePaging.btnTerminalSelect.Enabled = true;
                    this.m_AllAtOncePaging.PagingGrid.Enabled = true;

                    // グリッドをクリア
                    this.m_AllAtOncePaging.PagingGrid.Rows.Count = this.m_AllAtOncePaging.PagingGrid.Rows.Fixed;

                    int intKeyLast = SSCommon.GetMaximumNumberOfDisplayDigits(9999);    // アドレス番号の最大桁数取得
                    bool bContact = false;
                    string strDeviceType = string.Empty;
                    string strWrite = string.Empty;
                    string strDevName = string.Empty;
                    string strLocate = string.Empty;
                    string strRowVal = string.Empty;

                    // Without extend mode the grid lists the terminal's address-book entries. With
                    // it, the grid lists the saved AllPagingSelect list in its stored order.
                    if (!SSCommon.IsExistExtendMode())
                    {
                        foreach (string strAdrNoTmp in datas.AddressBook.Keys)
                        {
                            // Skipped are addresses with no base data, address-book entries whose
                            // second field is "1", and terminals whose type key name equals the
                            // excluded literal.
                            if (!MainDataList.TerminalBaseList.ContainsKey(strAdrNoTmp))
                            {
                                continue;
                            }
                            else if (datas.AddressBook[strAdrNoTmp][1] == "1")
                            {
                                continue;
                            }
                            TerminalBaseDataList rowDatas = MainDataList.TerminalBaseList[strAdrNoTmp];
                            // The raw TerminalData indexer is used here to find the type key;
                            // TBDataListRead is then used for the displayed values.
                            strDeviceType = rowDatas.TerminalData["BI_DEVICE_TYPE"];
                            if ("IXW-MA" == MainDataList.DeviceTypes[strDeviceType].KeyName)
                            {
                                continue;
                            }
                            this.m_AllAtOncePaging.PagingGrid.Rows.Add();
                            int newindex = this.m_AllAtOncePaging.PagingGrid.Rows.Count - 1;
                            // Row numbers count only rows actually added: the first data row after
                            // one fixed row gets 1, so skipped entries leave no gaps in the
                            // numbering.
                            strWrite = SSCommon.ZeroFillFormat(newindex - this.m_AllAtOncePaging.PagingGrid.Rows.Fixed + 1, intKeyLast);
                            strDevName = SSCommon.TBDataListRead(rowDatas, "BI_DEVICE_NAME");
                            strLocate = SSCommon.TBDataListRead(rowDatas, "BI_LOCATION");
                            strDeviceType = Device.GetCompatibleTypeName(SSCommon.TBDataListRead(rowDatas, "BI_DEVICE_TYPE"));
                            strRowVal = strWrite + " / " + strAdrNoTmp + " / " + strDevName + " / " + strLocate + " / " + strDeviceType;
                            // A row starts checked when its address is in the saved AllPagingDst
                            // list.
                            bContact = datas.AllPagingDst.Contains(strAdrNoTmp);
                            this.m_AllAtOncePaging.PagingGrid.SetData(newindex, (int)GPagingCol.Terminals, strRowVal);
                            this.m_AllAtOncePaging.PagingGrid.SetData(newindex, (int)GPagingCol.AdrNo, strAdrNoTmp);
                            this.m_AllAtOncePaging.PagingGrid.SetData(newindex, (int)GPagingCol.Choice, bContact);
                        }
                    }
                    else
                    {
                        // ユーザ選択時は選択済みテーブルから取得
                        for (int intCount = 0; intCount < datas.AllPagingSelect.Count; intCount++)
                        {
                            this.m_AllAtOncePaging.PagingGrid.Rows.Add();
                            strWrite = SSCommon.ZeroFillFormat(intCount + 1, intKeyLast);
                            string strAdrNoTmp = datas.AllPagingSelect[intCount];
                            // A saved address with no base data still gets a row, with empty name,
                            // location and type.
                            if (MainDataList.TerminalBaseList.ContainsKey(strAdrNoTmp))
                            {
                                // Reuses the parameter variable for each listed terminal; it is
                                // not read again after this loop.
                                datasBase = MainDataList.TerminalBaseList[strAdrNoTmp];
                                strDevName = SSCommon.TBDataListRead(datasBase, "BI_DEVICE_NAME");
                                strLocate = SSCommon.TBDataListRead(datasBase, "BI_LOCATION");
                                strDeviceType = Device.GetCompatibleTypeName(SSCommon.TBDataListRead(datasBase, "BI_DEVICE_TYPE"));
                            }
                            else
                            {
                                strDevName = string.Empty;
                                strLocate = string.Empty;
                                strDeviceType = string.Empty;
                            }
                            strRowVal = strWrite + " / " + strAdrNoTmp + " / " + strDevName + " / " + strLocate + " / " + strDeviceType;
                            bContact = datas.AllPagingDst.Contains(strAdrNoTmp);
                            this.m_AllAtOncePaging.PagingGrid.SetData(this.m_AllAtOncePaging.PagingGrid.Rows.Count - 1,
                                                                      (int)GPagingCol.Terminals, strRowVal);
                            this.m_AllAtOncePaging.PagingGrid.SetData(this.m_AllAtOncePaging.PagingGrid.Rows.Count - 1,
                                                                      (int)GPagingCol.AdrNo, strAdrNoTmp);
                            this.m_AllAtOncePaging.PagingGrid.SetData(this.m_AllAtOncePaging.PagingGrid.Rows.Count - 1,
                                                                      (int)GPagingCol.Choice, bContact);
                        }
                    }
                }
                else
                {
                    // Other device types get an empty, disabled grid and a disabled select button.
                    this.m_AllAtOncePaging.btnTerminalSelect.Enabled = false;
                    this.m_AllAtOncePaging.PagingGrid.Enabled = false;
                    // グリッドをクリア
                    this.m_AllAtOncePaging.PagingGrid.Rows.Count = this.m_AllAtOncePaging.PagingGrid.Rows.Fixed;
                }
                return;
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
                throw;
            }
            finally
            {
                // Always pairs with the BeginUpdate above.
                this.m_AllAtOncePaging.PagingGrid.EndUpdate();
            }
        }

        /// <summary>
        /// 位置情報の値を更新
        /// TermSetFormクラス内
        /// </summary>
        public void UpdateLocationData(Parent pForm)
        {
            try
            {
                // Painting is suspended while the texts are rewritten and restored in finally.
                this.m_AllAtOncePaging.PagingGrid.BeginUpdate();
                TerminalBaseDataList TermBaseData = MainDataList.TerminalBaseList[SSCommon.g_TerminalNumber];
                int intKeyLast = SSCommon.GetMaximumNumberOfDisplayDigits(9999);    // アドレス番号の最大桁数取得
                string strWrite = string.Empty;
                string strAdrNoTmp = string.Empty;
                string strDevName = string.Empty;
                string strLocate = string.Empty;
                string strRowVal = string.Empty;
                string strDeviceType = string.Empty;
                BaseGrid grd = this.m_AllAtOncePaging.PagingGrid;
                // Rewrites only each row's Terminals text from current base data, renumbering rows
                // from 1 and keeping address numbers and check states.
                for (int intRow = grd.Rows.Fixed; intRow < grd.Rows.Count; intRow++)
                {
                    strWrite = SSCommon.ZeroFillFormat(intRow - this.m_AllAtOncePaging.PagingGrid.Rows.Fixed + 1, intKeyLast);
                    strAdrNoTmp = SSCommon.TryParseString(grd.GetData(intRow, (int)GPagingCol.AdrNo));

                    if (MainDataList.TerminalBaseList.ContainsKey(strAdrNoTmp))
                    {
                        TerminalBaseDataList strDatasBase = MainDataList.TerminalBaseList[strAdrNoTmp];
                        strDevName = SSCommon.TBDataListRead(strDatasBase, "BI_DEVICE_NAME");
                        strLocate = SSCommon.TBDataListRead(strDatasBase, "BI_LOCATION");
                        strDeviceType = Device.GetCompatibleTypeName(SSCommon.TBDataListRead(strDatasBase, "BI_DEVICE_TYPE"));
                    }
                    else
                    {
                        strDevName = string.Empty;
                        strLocate = string.Empty;
                        strDeviceType = string.Empty;
                    }
                    strRowVal = strWrite + " / " + strAdrNoTmp + " / " + strDevName + " / " + strLocate + " / " + strDeviceType;
                    grd.SetData(intRow, (int)GPagingCol.Terminals, strRowVal);
                }
                // Then has the parent form's m_SelTerPanel reload its own data.
                pForm.m_SelTerPanel.ClearTerminalData();
                return;
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
                throw;
            }
            finally
            {
                this.m_AllAtOncePaging.PagingGrid.EndUpdate();
            }
        }

        /// <summary>
        /// 発呼設定
        /// </summary>
        /// <param name="datas">端末情報</param>
        /// <param name="strContactInNumber">入力端子設定NO</param>
        private void ClearTerminalDataOriginationSetting(TerminalDataList datas, string strContactInNumber)
        {
            // Saves the global update flag, holds it false during the reload and restores the
            // saved value in finally. A call from the input-change handler therefore leaves the
            // flag as it found it.
            bool bControlOld = SSCommon.g_ControlUpdateValue;
            SSCommon.g_ControlUpdateValue = false;

            try
            {
                // Values are loaded only for device types IsNewIXInterphone accepts that also have
                // an enabled input combo; otherwise the panel is cleared and disabled.
                if ((Device.IsNewIXInterphone(this.m_DeviceTypeName)) && (this.m_OriginationSetting.cmbInputNumber.Enabled))
                {
                    this.SetOriginationSetting(datas, strContactInNumber);
                }
                else
                {
                    this.SetOriginationSetting();
                }
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                SSCommon.g_ControlUpdateValue = bControlOld;
            }
        }

        /// <summary>
        /// 発呼設定-設定
        /// </summary>
        /// <param name="datas">端末情報</param>
        /// <param name="strContactInNumber">入力端子設定NO</param>
        private void SetOriginationSetting(TerminalDataList datas, string strContactInNumber)
        {
            // Decides whether the group field ends up enabled: true only when the stored target is
            // "2".
            bool dtCtl = false;
            string strUsage = string.Empty;
            // Clearing first deselects the input combo as well, so the item is selected again
            // below. It runs outside the try, so its errors are not reported by this method.
            this.InitOriginationSetting();

            try
            {
                // Input number minus one indexes the key table, the same arithmetic
                // WriteContactInputData uses.
                int intIndex = SSCommon.TryParseInt32(strContactInNumber);
                string strInputNumber = ComboBoxItems.ContactInputNumber[strContactInNumber];
                int intContactInNumber = (intIndex - 1);
                //--発呼対象--//
                this.m_OriginationSetting.cmbInputNumber.SelectedItem = strInputNumber;
                //--発呼対象先--//
                this.m_OriginationSetting.rbAll.KeyName = this.m_InputTermKeyNameList[intContactInNumber].m_DstTarget;
                // Each control's KeyName is pointed at this input's key, so the same controls
                // serve whichever input is shown.
                this.m_OriginationSetting.rbGroup.KeyName = this.m_InputTermKeyNameList[intContactInNumber].m_DstTarget;
                //--発呼グループ番号--//
                this.m_OriginationSetting.txtGroupNo.KeyName = this.m_InputTermKeyNameList[intContactInNumber].m_DstGno;
                //--優先度--//
                this.m_OriginationSetting.rbPriorityNormal.KeyName = this.m_InputTermKeyNameList[intContactInNumber].m_DstPriority;
                this.m_OriginationSetting.rbPriorityUrgent.KeyName = this.m_InputTermKeyNameList[intContactInNumber].m_DstPriority;
                //--発報音--//
                //--発報音のファイル名--//
                this.m_OriginationSetting.cmbFileName.KeyName = this.m_InputTermKeyNameList[intContactInNumber].m_DstSoundNo;
                //--呼出し回数--//
                this.m_OriginationSetting.cmbRingingCount.KeyName = this.m_InputTermKeyNameList[intContactInNumber].m_DstRinginCount;

                // 発呼対象、グループラジオボタン
                string strRadioBtn = SSCommon.TDataListRead(datas, this.m_InputTermKeyNameList[intContactInNumber].m_DstTarget);

                // "1" checks all and "2" checks group; any other value unchecks both and leaves
                // the group field disabled.
                if ("1" == strRadioBtn) 
                {
                    // すべて   
                    this.m_OriginationSetting.rbAll.Checked = true;
                    this.m_OriginationSetting.rbGroup.Checked = false;
                    dtCtl = false;
                }
                else if ("2" == strRadioBtn) 
                {
                    // グループ
                    this.m_OriginationSetting.rbAll.Checked = false;
                    this.m_OriginationSetting.rbGroup.Checked = true;
                    dtCtl = true;
                }
                else
                {
                    // 空白の場合は有効、無効の切替のみ
                    this.m_OriginationSetting.rbAll.Checked = false;
                    this.m_OriginationSetting.rbGroup.Checked = false;
                    dtCtl = false;
                }
                    
                // グループ番号
                this.m_OriginationSetting.txtGroupNo.Text = SSCommon.TDataListRead(datas, this.m_InputTermKeyNameList[intContactInNumber].m_DstGno);
                // 優先度
                string strPriority = SSCommon.TDataListRead(datas, this.m_InputTermKeyNameList[intContactInNumber].m_DstPriority);
                // "1" checks normal and "3" checks urgent; any other value leaves both unchecked.
                if ("1" == strPriority)
                {
                    this.m_OriginationSetting.rbPriorityNormal.Checked = true;
                    this.m_OriginationSetting.rbPriorityUrgent.Checked = false;
                }
                else if ("3" == strPriority)
                {
                    this.m_OriginationSetting.rbPriorityNormal.Checked = false;
                    this.m_OriginationSetting.rbPriorityUrgent.Checked = true;
                }
                else
                {
                    // 空白の場合は両方を未選択にする
                    this.m_OriginationSetting.rbPriorityNormal.Checked = false;
                    this.m_OriginationSetting.rbPriorityUrgent.Checked = false;
                }
                // The file-name combo is refilled each load with the device type's default sounds
                // combined with the terminal's user sounds, before the stored name is selected.
                List<string> SoundsList = SSCommon.CreateDefaultSoundsListVer3(this.m_DeviceTypeName);
                SoundsList = SSCommon.CreateSoundsList(datas.UserSounds, SoundsList);

                //--初期化--//
                this.m_OriginationSetting.cmbFileName.Items.Clear();
                //--リストを追加--//
                this.m_OriginationSetting.cmbFileName.Items.AddRange(SoundsList.ToArray());

                //--発報音設定値を機種共通項目から取得--//
                string strSoundNoKey = this.m_InputTermKeyNameList[intContactInNumber].m_DstSoundNo;
                //--カスタム選択値を機種反映先項目から取得--//
                string strSoundCustomKey = this.m_InputTermKeyNameList[intContactInNumber].m_DstSoundCustom;
                //--発報音NewIX限定の処理(ｶｽﾀﾑ音)--//
                string strSoundName = this.GetSoundNameNewIx(datas, strSoundNoKey, strSoundCustomKey);

                //--選択値の名称を取得し、コンボボックスで設定--//
                this.m_OriginationSetting.cmbFileName.SelectedItem = strSoundName;

                // 呼出し回数
                string strRingCount = SSCommon.TDataListRead(datas, this.m_InputTermKeyNameList[intContactInNumber].m_DstRinginCount);
                // A stored ring-count key is shown as its CallRingCount text; an unknown or empty
                // key leaves no selection.
                if (ComboBoxItems.CallRingCount.ContainsKey(strRingCount))
                {
                    this.m_OriginationSetting.cmbRingingCount.Text = ComboBoxItems.CallRingCount[strRingCount];
                }
                else
                {
                    this.m_OriginationSetting.cmbRingingCount.SelectedIndex = -1;
                }


                // CU_CONTACT_INPUT_x_USAGE_VER3を参照して、使用用途が呼出しの場合は発報音を使用可能にする
                strUsage = string.Format("CU_CONTACT_INPUT_{0}_USAGE_VER3", intIndex);
                // Sound and ring-count controls are enabled only when this input's usage value is
                // "5", while target and priority are enabled for every listed input. For input 2
                // the key read is CU_CONTACT_INPUT_2_USAGE_VER3.
                if (SSCommon.TDataListRead(datas, strUsage).Equals("5"))
                {
                    // 発報音は使用可能
                    this.OriginationSettingEnabled(true, true, true, dtCtl);
                }
                else
                {
                    // 発報音は使用不可
                    this.OriginationSettingEnabled(true, true, false, dtCtl);
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
                throw;
            }
        }

        /// <summary>
        /// 発呼設定-未設定
        /// </summary>
        private void SetOriginationSetting()
        {
            // Used when there is nothing to show: every control is cleared and disabled, and the
            // group text is emptied through GroupNoEnabled.
            try
            {
                // 発呼設定の各項目を初期化
                this.InitOriginationSetting();

                // 発呼設定の各項目のenabledを変更
                this.OriginationSettingEnabled(false, false, false, false);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 発呼設定-初期化
        /// </summary>
        private void InitOriginationSetting()
        {
            // Only selections and text are cleared; combo items and KeyNames are kept for the next
            // load.
            try
            {
                //--発呼対象--//
                this.m_OriginationSetting.cmbInputNumber.SelectedIndex = -1;
                //--発呼対象先--//
                this.m_OriginationSetting.rbAll.Checked = false;
                this.m_OriginationSetting.rbGroup.Checked = false;
                //--発呼グループ番号--//
                this.m_OriginationSetting.txtGroupNo.Text = string.Empty;
                //--優先度--//
                this.m_OriginationSetting.rbPriorityNormal.Checked = false;
                this.m_OriginationSetting.rbPriorityUrgent.Checked = false;
                //--発報音--//
                //--発報音のファイル名--//
                this.m_OriginationSetting.cmbFileName.SelectedIndex = -1;
                //--呼出し回数--//
                this.m_OriginationSetting.cmbRingingCount.SelectedIndex = -1;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 発呼設定-有効無効設定
        /// </summary>
        /// <param name="bType">発呼対象の有効無効設定値</param>
        /// <param name="bComm">共通の項目の有効無効設定値</param>
        /// <param name="bMess">発報時の項目の有効無効設定値</param>
        /// <param name="bGrp">グループ番号の有効無効設定値</param>
        private void OriginationSettingEnabled(bool bType, bool bComm, bool bMess, bool bGrp)
        {
            // bType drives the input combo, bComm the target and priority radios, bGrp the group
            // field and bMess the sound and ring-count combos.
            try
            {
                //--発呼対象--//
                this.m_OriginationSetting.cmbInputNumber.Enabled = bType;
                //--発呼対象先--//
                this.m_OriginationSetting.rbAll.Enabled = bComm;
                this.m_OriginationSetting.rbGroup.Enabled = bComm;
                // Runs after the group number was loaded, so when the loaded target is not "2" the
                // number just read is emptied from the text box.
                this.GroupNoEnabled(bGrp);
                //--優先度--//
                this.m_OriginationSetting.rbPriorityNormal.Enabled = bComm;
                this.m_OriginationSetting.rbPriorityUrgent.Enabled = bComm;
                //--発報音--//
                //--発報音のファイル名--//
                this.m_OriginationSetting.cmbFileName.Enabled = bMess;
                //--呼出し回数--//
                this.m_OriginationSetting.cmbRingingCount.Enabled = bMess;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// NewIXｻｳﾝﾄﾞ、カスタムサウンド取得
        /// </summary>
        /// <param name="datas"></param>
        /// <param name="strKeySoundNo"></param>
        /// <param name="strKeySoundCustom"></param>
        /// <returns></returns>
        private string GetSoundNameNewIx(TerminalDataList datas, string strKeySoundNo, string strKeySoundCustom)
        {
            string strRevSoundOld = string.Empty;

            // 型式
            if ("NewIX" != this.m_ReleaseType)
            {
                // Other release types get an empty name, leaving the file-name combo unselected.
                return strRevSoundOld;
            }

            try
            {
                // NewIX(ｻｳﾝﾄﾞ設定用のｷｰ名が格納されていない場合は終わる。)
                if ((string.IsNullOrEmpty(strKeySoundNo)) || (string.IsNullOrEmpty(strKeySoundCustom)))
                {
                    // Without both key names there is nothing to read, so an empty name is
                    // returned.
                    return strRevSoundOld;
                }

                string strValTmpNo = SSCommon.TDataListRead(datas, strKeySoundNo);

                // 該当発報音がユーザー定義かを判定し、名称を取得
                if ("12" == strValTmpNo)
                {
                    // For index "12" the name is the second array item of the user sound whose
                    // number is stored under the custom key; a number not found in UserSounds
                    // gives an empty name.
                    int intValTmp = SSCommon.TryParseInt32(SSCommon.TDataListRead(datas, strKeySoundCustom));
                    if (datas.UserSounds.ContainsKey(intValTmp))
                    {
                        strRevSoundOld = SSCommon.GetArrayItem(datas.UserSounds[intValTmp], 1);
                    }
                }
                else if ((!string.IsNullOrEmpty(strValTmpNo)) &&
                        (ComboBoxItems.DefaultSoundVer3.ContainsKey(strValTmpNo)))
                {
                    // Other indexes map through DefaultSoundVer3; an empty or unknown index gives
                    // an empty name.
                    strRevSoundOld = ComboBoxItems.DefaultSoundVer3[strValTmpNo];
                }

                return strRevSoundOld;
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
                throw;
            }
        }

        /// <summary>
        /// 指定したコントロールをフォーカス開始位置にスクロールする
        /// </summary>
        /// <param name="strKey">GNPaSetColに指定される列情報</param>
        public void SetControlFocus(string strKey)
        {
            try
            {
                // Scrolls to the top first, then to the Y of the panel matching the key. WinForms
                // accepts a positive position here and reports it back as negative.
                this.AutoScrollPosition = new System.Drawing.Point(0, 0);

                switch (strKey)
                {
                    case "PA_PAGING_MAX":        // ページング時間
                        this.AutoScrollPosition = new Point(0, m_BasicSetting.Location.Y);
                        break;
                    case "PA_ALL_PAGING_DST":      // 一斉ページング_ページング先、総呼び出し区分
                        this.AutoScrollPosition = new Point(0, m_AllAtOncePaging.Location.Y);
                        break;
                    // Only the first input's target key scrolls to the origination panel.
                    case "PA_CONTACT_INPUT1_DST_TARGET":   // 発呼設定_発呼対象先
                        this.AutoScrollPosition = new Point(0, m_OriginationSetting.Location.Y);
                        break;
                    // "PA" leaves the view at the top; any unknown key is logged and also leaves
                    // it at the top.
                    case "PA":
                        break;
                    default:
                        SSCommon.WriteLog("Error::PagingSetting::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::strKey=[" + strKey + "] Nothing");
                        break;
                }

            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
                throw;
            }
        }

        /// <summary>
        /// 入力端子コンボボックスセット
        /// </summary>
        private void OriginationInputNumberSetting()
        {
            try
            {
                // 表示更新用の端末IP情報を確保
                TerminalDataList datas = MainDataList.TerminalList;
                string strColName = string.Empty;
                string strUsage = string.Empty;

                // DropDownList keeps the user to the listed inputs.
                this.m_OriginationSetting.cmbInputNumber.DropDownStyle = ComboBoxStyle.DropDownList;
                this.m_OriginationSetting.cmbInputNumber.Items.Clear();
                // An input is listed, in order 1 to 4, when its CU_CONTACT_INPUT_n_USAGE_VER3
                // value is "4", "5" or "6".
                for (int intNumber = 0; intNumber < 4; intNumber++)
                {
                    strColName = string.Format("CU_CONTACT_INPUT_{0}_USAGE_VER3", (intNumber + 1));
                    strUsage = SSCommon.TDataListRead(datas, strColName);
                    if ((strUsage.Equals("4"))
                        || (strUsage.Equals("5"))
                        || (strUsage.Equals("6"))
                        )
                    {
                        this.m_OriginationSetting.cmbInputNumber.Items.Add(ComboBoxItems.ContactInputNumber[SSCommon.TryParseString(intNumber + 1)]);
                    }
                }

                // With no listed input the combo is disabled. ClearTerminalDataOriginationSetting
                // and WriteContactInputData both read that as nothing to load or write.
                if (0 == this.m_OriginationSetting.cmbInputNumber.Items.Count)
                {
                    this.m_OriginationSetting.cmbInputNumber.Enabled = false;
                }
                else
                {
                    this.m_OriginationSetting.cmbInputNumber.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
                throw;
            }
        }

        #endregion

        /// <summary>
        /// メモリ解放
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the container only when called with disposing true; base.Dispose then
            // releases the child controls.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// コンポーネント初期化処理
        /// </summary>
        private void InitializeComponent()
        {
            this.lblTitle = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.Blue;
            this.lblTitle.Font = new System.Drawing.Font("MS UI Gothic", 18F, System.Drawing.FontStyle.Bold);
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(0, 330);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(600, 41);
            this.lblTitle.TabIndex = 221;
            this.lblTitle.Text = "ﾍﾟｰｼﾞﾝｸﾞ設定";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // PagingSetting
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(600, 700);
            this.Controls.Add(this.lblTitle);
            this.Name = "PagingSetting";
            this.ResumeLayout(false);

        }
    }
}
