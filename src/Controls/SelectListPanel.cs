/*
 * Builds the panel shown under a list screen and wires its controls according to the screen mode
 * passed to the constructor. The row and column paging buttons hand the work to the parent MDI
 * form, which is cast to Parent, and to the grid on its first MDI child. Paging state lives in the
 * shared SSCommon offsets, and the Prev/Next buttons are enabled from those offsets after each
 * move. Each handler opens its own database connection and closes it in finally. The camera
 * handlers set or clear SSCommon.g_EditFlag to track unsaved changes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Drawing;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using SupportTool.Commons;
using SupportTool.ConfigFiles;
using SupportTool.Dialogs;
using SupportTool.Displays;
using SupportTool.Sql;

namespace SupportTool.Controls
{
    /// <summary>
    /// 一覧表示（リスト）画面の下部パネル
    /// </summary>
    /// <remarks>
    /// 端末行の表示切替（前へ・次へ・表示）、一斉放送・IPアドレス端末帳・ネットワークカメラ
    /// アドレス帳の列の表示切替、ページング設定の接点入力の切替、ネットワークカメラ登録の
    /// ボタン、注意事項（ID・パスワードの警告）を表示する。
    /// </remarks>
    public partial class SelectListPanel : Panel
    {
        #region メンバ変数
        /// <summary>基本パネルコントロール</summary>
        public BasePanel m_BasePanel = new BasePanel();

        /// <summary>表示中のメニュー</summary>
        private SSConst.MainPanel m_SelMode;

        /// <summary>コンボボックスを前の値に戻している間true</summary>
        private bool m_ComboBackStatus;

        /// <summary>パネルの高さ</summary>
        private const int PANEL_HEIGHT = 120;

        /// <summary>ページング設定で切り替える接点入力の項目</summary>
        private static readonly string[] PAGING_INPUT_KEYS =
        {
            "PA_CONTACT_INPUT1_DST_TARGET", "PA_CONTACT_INPUT2_DST_TARGET",
            "PA_CONTACT_INPUT3_DST_TARGET", "PA_CONTACT_INPUT4_DST_TARGET",
        };
        #endregion

        #region 公開メソッド
        /// <summary>コンストラクタ</summary>
        /// <param name="tselMode">mainPanel列挙型</param>
        public SelectListPanel(SSConst.MainPanel tselMode)
        {
            // Any error is reported and then rethrown, so the caller never receives a half-wired
            // panel.
            try
            {
                // The mode must be stored before anything else, because the switch below and every
                // click handler read it.
                m_SelMode = tselMode;
                InitializeComponent();

                // Both number boxes share one filter that lets through only digits and backspace,
                // and it also clears the hint text.
                m_BasePanel.txtBoxTermRowsNo.KeyPress += new KeyPressEventHandler(txtNumeric_KeyPress);
                m_BasePanel.txtBoxTermColsNo.KeyPress += new KeyPressEventHandler(txtNumeric_KeyPress);
                // The hint is written only when the box is empty, in the thin colour that
                // txtNumeric_KeyPress checks for to know the text is a hint.
                SetHint(m_BasePanel.txtBoxTermRowsNo, SSConstLanguage.LanguageData.DtlCommonLblTermNo);

                // 行ボタン（端末）：登録ネットワークカメラの行はカメラなので出さない
                m_BasePanel.gpDispRows.Visible = (m_SelMode != SSConst.MainPanel.RegistCamera);
                // Each lambda captures its button kind, so one handler serves all three buttons.
                m_BasePanel.btnButtonRowsPrev.Click += (s, e) => RowsButton_Click(SSCommon.SelectButton.Prev);
                m_BasePanel.btnButtonRowsNext.Click += (s, e) => RowsButton_Click(SSCommon.SelectButton.Next);
                m_BasePanel.btnButtonRowsDisp.Click += (s, e) => RowsButton_Click(SSCommon.SelectButton.Disp);

                // Collects the caution lines for this mode; it stays empty for modes that add none
                // and is still passed to SetCautionList.
                List<string> lstCaution = new List<string>();
                switch (m_SelMode)
                {
                    // 一斉放送・IPアドレス端末帳・ネットワークカメラアドレス帳：列（端末・カメラ）ボタン
                    case SSConst.MainPanel.ListAllPaging:
                    case SSConst.MainPanel.IPTermAddressCreate:
                    case SSConst.MainPanel.Camera:
                        m_BasePanel.gpDispCols.Visible = true;
                        SetHint(m_BasePanel.txtBoxTermColsNo,
                            (m_SelMode == SSConst.MainPanel.Camera) ? SSConstLanguage.LanguageData.SelLinkNwCamNo : SSConstLanguage.LanguageData.DtlCommonLblTermNo);
                        m_BasePanel.btnButtonColsPrev.Click += (s, e) => ColsButton_Click(SSCommon.SelectButton.Prev);
                        m_BasePanel.btnButtonColsNext.Click += (s, e) => ColsButton_Click(SSCommon.SelectButton.Next);
                        m_BasePanel.btnButtonColsDisp.Click += (s, e) => ColsButton_Click(SSCommon.SelectButton.Disp);
                        // Column Prev starts disabled when the shared column offset is 0, which is
                        // the first page.
                        m_BasePanel.btnButtonColsPrev.Enabled = (SSCommon.g_TerminalDispColsOffset != 0);
                        // Only the camera address book gets the button that opens the
                        // registered-camera screen.
                        if (m_SelMode == SSConst.MainPanel.Camera)
                        {
                            // 登録ネットワークカメラ画面へ
                            SetButton(btnButton1, SSConstLanguage.LanguageData.SelListCamera_1, RegistCameraButton_Click);
                        }
                        break;

                    // 登録ネットワークカメラ：カメラの登録・削除ボタン
                    case SSConst.MainPanel.RegistCamera:
                        SetButton(btnButton1, SSConstLanguage.LanguageData.SelListRegistCamera_1, CameraRegistButton_Click);
                        SetButton(btnButton2, SSConstLanguage.LanguageData.SelListRegistCamera_2, CameraDeleteButton_Click);
                        // Button 1 is aligned with the row display position, and button 2 sits one
                        // margin to its right on the same top; this uses the width that SetButton
                        // just measured from the text.
                        btnButton1.Left = BasePanel.ROW_DISP_LOCATION;
                        btnButton2.Location = new Point(btnButton1.Right + BasePanel.BUTTON_MARGIN_SIZE, btnButton1.Top);
                        lstCaution.Add(SSConstLanguage.LanguageData.SelListNetworkCameraNotes);
                        break;

                    // ページング設定：接点入力の切替
                    case SSConst.MainPanel.PagingSetting:
                        lblCondition_T1.Text = SSConstLanguage.LanguageData.SelLinkChange;
                        lblCondition_T1.Visible = true;
                        foreach (string strKey in PAGING_INPUT_KEYS)
                        {
                            // The items are the Code3 captions of the four contact-input keys in
                            // array order, so index 0 is the first input.
                            cmbBox1.Items.Add(MainDataList.HeaderCaptions[strKey].Code3);
                        }
                        cmbBox1.SelectedIndex = 0;
                        cmbBox1.Visible = true;
                        // The handler is attached after SelectedIndex is set to 0, so the initial
                        // selection does not trigger a display switch.
                        cmbBox1.SelectedIndexChanged += new EventHandler(cmbBox1_SelectedIndexChanged);
                        break;
                }

                // ID/password warnings come after any mode-specific note; UpdateWarningMsg adds
                // lines only in the IdPass mode.
                UpdateWarningMsg(ref lstCaution);
                m_BasePanel.SetCautionList(lstCaution);

                // Sets the row Prev/Next buttons from the current shared row offset and terminal
                // count.
                CheckRowsDispButton();
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
                throw;
            }
        }

        /// <summary>
        /// 端末行の表示番号を取得
        /// </summary>
        public string GetTermRowsNo()
        {
            return m_BasePanel.txtBoxTermRowsNo.Text;
        }

        /// <summary>
        /// 端末行の表示番号を設定
        /// </summary>
        public void SetTermRowsNo(string strTermNo)
        {
            m_BasePanel.txtBoxTermRowsNo.Text = strTermNo;
        }

        /// <summary>
        /// 警告メッセージ（注意事項）を追加する
        /// ID・パスワードの一覧では、初期値のまま・未設定のアカウントがある端末があれば警告する
        /// </summary>
        /// <param name="aryCaution">注意事項リスト</param>
        public void UpdateWarningMsg(ref List<string> aryCaution)
        {
            // Only the ID/password list shows these warnings; other modes leave the list
            // unchanged.
            if (m_SelMode != SSConst.MainPanel.IdPass)
            {
                return;
            }

            // 全端末の警告ビットをまとめる
            int intRet = 0;
            // The flags from all terminals are ORed together, so each warning appears at most
            // once. For example, one terminal returning the admin bit and another the user bit
            // gives two lines, not one per terminal. With no terminals the result is 0 and nothing
            // is added.
            foreach (string strTermNo in MainDataList.TerminalBaseList.Keys)
            {
                intRet |= SSCommon.CheckVisibleWarningMsg(strTermNo);
            }

            // Messages are added in a fixed order: admin, user, ONVIF, RTSP.
            if ((SSConst.ADMIN_NOTCHANGE & intRet) != 0)
            {
                aryCaution.Add(SSConstLanguage.LanguageData.BiLblIdPassWarningAdmin);
            }
            if ((SSConst.USER_NOTCHANGE & intRet) != 0)
            {
                aryCaution.Add(SSConstLanguage.LanguageData.BiLblIdPassWarningUser);
            }
            if ((SSConst.ONVIF_NOTCHANGE & intRet) != 0)
            {
                aryCaution.Add(SSConstLanguage.LanguageData.BiLblIdPassWarningONVIF);
            }
            if ((SSConst.RTSP_NOTCHANGE & intRet) != 0)
            {
                aryCaution.Add(SSConstLanguage.LanguageData.BiLblIdPassWarningRTSP);
            }
        }
        #endregion

        #region イベント
        /// <summary>
        /// 行（端末）の前へ・次へ・表示ボタン
        /// </summary>
        private void RowsButton_Click(SSCommon.SelectButton kind)
        {
            // Both are declared outside try so that finally can end the grid update and close the
            // connection.
            SQLiteConnection cnn = null;
            C1FlexGrid grid = null;
            try
            {
                SSCommon.WriteLog("Response::" + nameof(SelectListPanel) + "::" + MethodBase.GetCurrentMethod().Name + "::START kind=[" + kind + "]");
                // 表示は番号の入力がある場合のみ
                if (kind == SSCommon.SelectButton.Disp && string.IsNullOrEmpty(m_BasePanel.txtBoxTermRowsNo.Text))
                {
                    // Returning here still runs finally; grid is still null, so EndUpdate is
                    // skipped.
                    return;
                }
                // The active list screen is taken to be the first MDI child of the parent form. A
                // cast failure is caught below and shown as an error.
                Parent pf = (Parent)FindForm();
                Form frm = pf.MdiChildren[0];
                cnn = SQLCommon.ROpenDataBese();
                BaseGrid gdBase = null;
                // Only these three modes page rows on their own BaseGrid; every other mode falls
                // through to the system-config grid branch.
                switch (m_SelMode)
                {
                    case SSConst.MainPanel.ListAllPaging:
                        gdBase = ((ListAllPaging)frm).gdBase;
                        break;
                    case SSConst.MainPanel.IPTermAddressCreate:
                        gdBase = ((ListAddressCreate)frm).gdBase;
                        break;
                    case SSConst.MainPanel.Camera:
                        gdBase = ((ListNetworkCameraAddressCreate)frm).gdBase;
                        break;
                }
                if (gdBase is object)
                {
                    // 一斉放送・IPアドレス端末帳・ネットワークカメラアドレス帳はBaseGridの行を切り替える
                    grid = gdBase;
                    // grid is assigned before BeginUpdate, so finally ends the update even if the
                    // refresh throws.
                    gdBase.BeginUpdate();
                    // The terminal count bounds how far Next can move.
                    pf.RefreshTerminalRowsDisp(cnn, gdBase, kind, m_BasePanel.txtBoxTermRowsNo.Text, MainDataList.TerminalBaseList.Count);
                }
                else
                {
                    // The grid is looked up by the control name gdSysConf; if it is absent, the
                    // method leaves with nothing begun.
                    SystemConfigGrid gdSysConf = (SystemConfigGrid)frm.Controls["gdSysConf"];
                    if (gdSysConf is null) { return; }
                    grid = gdSysConf;
                    gdSysConf.BeginUpdate();
                    // Only the paging-setting screen passes the selected contact input; other
                    // modes pass an empty string.
                    string strItem = (m_SelMode == SSConst.MainPanel.PagingSetting) ? SSCommon.TryParseString(cmbBox1.SelectedItem) : string.Empty;
                    pf.RefreshTerminalRowsDisp(cnn, kind, m_BasePanel.txtBoxTermRowsNo.Text, m_SelMode, strItem);
                }

                // 前へ、次へボタンの有効無効
                CheckRowsDispButton();
            }
            catch (Exception er)
            {
                // Errors are shown to the user and not rethrown, so the click event ends normally.
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, er);
            }
            finally
            {
                // EndUpdate is called only for the grid whose BeginUpdate ran.
                if (grid is object) { grid.EndUpdate(); }
                SQLCommon.CloseDataBese(ref cnn);
                SSCommon.WriteLog("Response::" + nameof(SelectListPanel) + "::" + MethodBase.GetCurrentMethod().Name + "::END");
            }
        }

        /// <summary>
        /// 列（一斉放送の放送先端末）の前へ・次へ・表示ボタン
        /// </summary>
        private void ColsButton_Click(SSCommon.SelectButton kind)
        {
            SQLiteConnection cnn = null;
            try
            {
                SSCommon.WriteLog("Response::" + nameof(SelectListPanel) + "::" + MethodBase.GetCurrentMethod().Name + "::START kind=[" + kind + "]");
                // Display needs a typed number; Prev and Next do not.
                if (kind == SSCommon.SelectButton.Disp && string.IsNullOrEmpty(m_BasePanel.txtBoxTermColsNo.Text))
                {
                    return;
                }
                Parent mdiForm = (Parent)FindForm();
                cnn = SQLCommon.ROpenDataBese();
                // Display is the default case, so any kind other than Prev or Next jumps to the
                // typed number.
                switch (kind)
                {
                    case SSCommon.SelectButton.Prev:
                        mdiForm.ColPrevChildForm(cnn, m_SelMode);
                        break;
                    case SSCommon.SelectButton.Next:
                        mdiForm.ColNextChildForm(cnn, m_SelMode);
                        break;
                    default:
                        mdiForm.DisplayMemoryChildForm(cnn, m_SelMode, m_BasePanel.txtBoxTermColsNo.Text);
                        break;
                }
                // After the parent updates the column buttons, the address-book screens refresh
                // their own Prev state. IP address book recomputes it from the shared column
                // offset, and the camera book asks its child form. The paging list relies on the
                // parent alone.
                mdiForm.CheckColsDispButton(m_SelMode);
                // IPアドレス端末帳・ネットワークカメラアドレス帳のボタンは画面の表示位置で切り替える
                if (m_SelMode == SSConst.MainPanel.IPTermAddressCreate)
                {
                    m_BasePanel.btnButtonColsPrev.Enabled = (SSCommon.g_TerminalDispColsOffset != 0);
                }
                else if (m_SelMode == SSConst.MainPanel.Camera)
                {
                    ((ListNetworkCameraAddressCreate)mdiForm.MdiChildren[0]).CheckColsDispButton();
                }
            }
            catch (Exception er)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, er);
            }
            finally
            {
                SQLCommon.CloseDataBese(ref cnn);
                SSCommon.WriteLog("Response::" + nameof(SelectListPanel) + "::" + MethodBase.GetCurrentMethod().Name + "::END");
            }
        }

        /// <summary>
        /// 登録ネットワークカメラ画面を開く（ネットワークカメラアドレス帳）
        /// </summary>
        private void RegistCameraButton_Click(object sender, EventArgs e)
        {
            SQLiteConnection cnn = null;
            try
            {
                Parent mdiForm = (Parent)FindForm();
                // The connection lets IsFinishSave settle pending edits; if the user cancels, the
                // current screen stays open.
                cnn = SQLCommon.OpenDataBese(true);
                // 編集中なら保存を確認する
                if (DialogResult.Cancel == mdiForm.IsFinishSave(cnn))
                {
                    return;
                }
                // Replaces the current child with a new registered-camera list in RegistCamera
                // mode.
                mdiForm.SwitchShowChildForm(new ListRegisteredNetworkCamera(), SSConst.MainPanel.RegistCamera);
            }
            catch (Exception er)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, er);
            }
            finally
            {
                SQLCommon.CloseDataBese(ref cnn);
            }
        }

        /// <summary>
        /// カメラ登録：選択中の端末を通してカメラを検索・取得し、一覧に加えて保存する
        /// </summary>
        private void CameraRegistButton_Click(object sender, EventArgs e)
        {
            SQLiteConnection cnn = null;
            try
            {
                Parent mdiForm = (Parent)FindForm();
                // This button is wired only in RegistCamera mode, which is why the first child can
                // be cast to the registered-camera list.
                ListRegisteredNetworkCamera frm = (ListRegisteredNetworkCamera)mdiForm.MdiChildren[0];
                cnn = SQLCommon.OpenDataBese(true);
                if (DialogResult.Cancel == mdiForm.IsFinishSave(cnn))
                {
                    return;
                }

                // 登録済みカメラのアドレス（アドレスが無ければホスト名）とカメラ番号
                Dictionary<int, List<string>> dicRegisted = new Dictionary<int, List<string>>();
                // Each value is one registered camera as a list of strings read by position.
                SSCommon.IsReadRegistedCamera(ref dicRegisted);
                Dictionary<string, int> dicCameraNo = new Dictionary<string, int>();
                IPAddress ipAddr = null;
                foreach (List<string> aryCamera in dicRegisted.Values)
                {
                    // The address is taken from item 6 for IPv4 and item 7 otherwise. If it does
                    // not parse as an IP address, item 5 is used instead. For example, an empty
                    // item 6 on IPv4 falls back to item 5.
                    string strAddress = SSCommon.GetArrayItem(aryCamera, "IPv4" == MainDataList.SystemData.Transmission ? 6 : 7);
                    if (!IPAddress.TryParse(strAddress, out ipAddr))
                    {
                        strAddress = SSCommon.GetArrayItem(aryCamera, 5);
                    }
                    // The first camera with a given address keeps its number from item 0; later
                    // duplicates are ignored.
                    if (!dicCameraNo.ContainsKey(strAddress))
                    {
                        dicCameraNo.Add(strAddress, SSCommon.TryParseInt32(SSCommon.GetArrayItem(aryCamera, 0)));
                    }
                }

                using (NetworkCameraSearchRegistration form = new NetworkCameraSearchRegistration())
                {
                    // Any open help window is closed before the modal search dialog is shown.
                    if (SSCommon.frmHelp != null)
                    {
                        SSCommon.frmHelp.Close();
                    }
                    // The profile lists are read using the address-to-number map built above.
                    form.ProfileList = SSCommon.ReadIPProfileList(dicCameraNo);
                    form.InternalProfileList = SSCommon.ReadIPInternalProfileList(dicCameraNo);
                    // Anything but OK abandons the registration, and nothing is saved.
                    if (DialogResult.OK != form.ShowDialog())
                    {
                        return;
                    }

                    // 登録するカメラ（0 名称, 2 ID, 3 パスワード, 4 ホスト名, 5 アドレス）
                    Dictionary<string, ArrayList> dictCamera = new Dictionary<string, ArrayList>();
                    foreach (ArrayList addCamera in form.AddCameraList.Values)
                    {
                        // Rows are keyed by the address in item 5, so two added cameras with the
                        // same address leave only the later one. Position 1 is left empty, and the
                        // ID and password are looked up by address.
                        string strAddress = SSCommon.GetArrayItem(addCamera, 5);
                        dictCamera[strAddress] = new ArrayList {
                            SSCommon.GetArrayItem(addCamera, 0), string.Empty, form.CameraId(strAddress), form.CameraPassword(strAddress),
                            SSCommon.GetArrayItem(addCamera, 4), strAddress };
                    }
                    frm.RefRegistedData(dictCamera, form.ProfileList, form.InternalProfileList, new Dictionary<int, string>());
                }

                // 取得したプロファイルとともに保存する
                string strMsg = string.Empty;
                // On success the edit flag and the camera data are cleared; otherwise the message
                // filled in by the save is shown as a warning.
                if (frm.IsSaveNetworkCamera(cnn, ref strMsg, true))
                {
                    SSCommon.g_EditFlag = false;
                    frm.ClearCameraData();
                }
                else
                {
                    SSCommon.MessageWarning(strMsg);
                }
            }
            catch (Exception er)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, er);
            }
            finally
            {
                SQLCommon.CloseDataBese(ref cnn);
            }
        }

        /// <summary>
        /// カメラ削除：選択列にチェックしたカメラを一覧から外す（保存で反映）
        /// </summary>
        private void CameraDeleteButton_Click(object sender, EventArgs e)
        {
            try
            {
                Parent mdiForm = (Parent)FindForm();
                ListRegisteredNetworkCamera frm = (ListRegisteredNetworkCamera)mdiForm.MdiChildren[0];
                BaseGrid gdBase = frm.gdBase;
                // The checkbox column is found by name, and the scan starts below the fixed and
                // frozen rows. Checked rows are collected in ascending order.
                int iSelCol = gdBase.Cols["SI_OTHER_PRODUCT_BOOK_SEL"].Index;
                List<int> aryDel = new List<int>();
                for (int iRow = gdBase.Rows.Fixed + gdBase.Rows.Frozen; iRow < gdBase.Rows.Count; iRow++)
                {
                    if (gdBase.GetCellCheck(iRow, iSelCol) == CheckEnum.Checked)
                    {
                        aryDel.Add(iRow);
                    }
                }
                // If no row is checked, only a warning is shown and the grid is left untouched.
                if (0 == aryDel.Count)
                {
                    SSCommon.MessageWarning(MessageCommon.MsgWarNWCamRegNotSelectNWCam);
                    return;
                }
                // Rows leave only the grid here; the edit flag marks the change as unsaved until a
                // save applies it.
                frm.DeleteRegistData(aryDel);
                SSCommon.g_EditFlag = true;
            }
            catch (Exception er)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, er);
            }
        }

        /// <summary>
        /// 接点入力の切替（ページング設定）
        /// </summary>
        private void cmbBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            SQLiteConnection cnn = null;
            try
            {
                // 前の値に戻した時のイベントは処理しない
                if (m_ComboBackStatus)
                {
                    // The flag is set just before the previous item is restored in code. The event
                    // that restore raises lands here, is swallowed, and the flag is cleared.
                    m_ComboBackStatus = false;
                    return;
                }
                Parent mdiForm = (Parent)FindForm();
                // The previous item is kept on the parent form; when it is empty, the first item
                // counts as the previous one, matching the initial selection.
                string selprevitem = mdiForm.m_SelLinkPanelComboPrevItem;
                if (string.IsNullOrEmpty(selprevitem))
                {
                    selprevitem = SSCommon.TryParseString(cmbBox1.Items[0]);
                }
                string selitem = SSCommon.TryParseString(cmbBox1.SelectedItem);
                // Re-selecting the current item does nothing.
                if (selprevitem == selitem)
                {
                    return;
                }
                cnn = SQLCommon.ROpenDataBese();
                // 切替できなかった場合は前の値に戻す
                if (!mdiForm.DispChangeChildForm(cnn, m_SelMode, selitem, true))
                {
                    // The flag must be set before the assignment, because the assignment raises
                    // this event again at once. For example, with input 1 shown and input 3
                    // picked, a failed switch restores input 1, and the re-entry is skipped.
                    m_ComboBackStatus = true;
                    cmbBox1.SelectedItem = selprevitem;
                }
            }
            catch (Exception er)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, er);
            }
            finally
            {
                SQLCommon.CloseDataBese(ref cnn);
            }
        }

        /// <summary>
        /// 数字とバックスペースのみ入力可（入力案内の表示中は最初の数字で消す）
        /// </summary>
        private void txtNumeric_KeyPress(object sender, KeyPressEventArgs e)
        {
            TextBox txt = (TextBox)sender;
            // Backspace, char 8, always passes and leaves a hint in place.
            if (e.KeyChar == (char)8)
            {
                return;
            }
            if (e.KeyChar < '0' || e.KeyChar > '9')
            {
                // Handled drops any non-digit key before it reaches the box.
                e.Handled = true;
            }
            else if (txt.ForeColor == SSConst.m_ColorThin)
            {
                // A digit typed while the hint's thin colour is showing first clears the hint and
                // restores the normal colour, so the digit becomes the only text.
                txt.Text = string.Empty;
                txt.ForeColor = SSConst.m_ColorDefault;
            }
        }
        #endregion

        #region 内部処理
        /// <summary>
        /// 番号入力欄に入力案内を薄い色で表示する
        /// </summary>
        private static void SetHint(TextBox txt, string strItem)
        {
            // An existing number is never overwritten by the hint.
            if (string.IsNullOrEmpty(txt.Text))
            {
                txt.ForeColor = SSConst.m_ColorThin;
                // The item name fills the [ReplaceString] placeholder in the language template.
                txt.Text = SSConstLanguage.LanguageData.DtlCmnTxtInputmsg.Replace("[ReplaceString]", strItem);
            }
        }

        /// <summary>
        /// 機能ボタンの表示（文言に合わせた幅）とクリックイベントの設定
        /// </summary>
        private static void SetButton(Button btn, string strText, EventHandler handler)
        {
            btn.Text = strText;
            // Width is the measured text width plus 20 pixels of padding; text measuring 60 gives
            // 80.
            btn.Width = TextRenderer.MeasureText(strText, btn.Font).Width + 20;
            // Handlers add up, so calling this twice on one button would run both handlers.
            btn.Click += handler;
            btn.Visible = true;
        }

        /// <summary>
        /// 行の「前へ」「次へ」ボタンの状態チェック
        /// </summary>
        private void CheckRowsDispButton()
        {
            // Prev is enabled when the offset is above 0. Next is enabled while offset plus
            // interval is below the terminal count. With an interval of 50 and a count of 120,
            // offset 50 gives 100 < 120 (Next on), and offset 100 gives 150 (Next off).
            int intRowLimit = MainDataList.SupportData.iTerminal_Disp_interval;
            m_BasePanel.btnButtonRowsPrev.Enabled = (SSCommon.g_TerminalDispRowsOffset != 0);
            m_BasePanel.btnButtonRowsNext.Enabled = (SSCommon.g_TerminalDispRowsOffset + intRowLimit) < MainDataList.TerminalBaseList.Count;
        }
        #endregion
    }
}
