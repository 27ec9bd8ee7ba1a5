/*
 * Shows the terminal being edited, switches editing to another terminal and copies one settings
 * item from it to the other registered terminals. ClearTerminalPanel fills the model, number and
 * copy item lists and shows the current terminal. Switching runs btnExe_Click, which Back and Next
 * also reach: it settles unsaved edits through IsFinishSave, loads the new terminal into
 * MainDataList.TerminalList and clears the MDI child forms. Copying runs btnCopy_Click, which
 * begins a transaction, then CopyData, which reads the source once, writes each target through
 * IsCopy or UserSoundCopy and commits. State is shared through SSCommon globals such as
 * g_TerminalNumber, g_EditFlag and g_NodeKey.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Data.SQLite;
using SupportTool.Commons;
using SupportTool.ConfigFiles;
using SupportTool.Displays;
using SupportTool.Sql;

namespace SupportTool.Controls
{
    public partial class SelectTerPanel : System.Windows.Forms.UserControl
    {
        #region 定数

        /// <summary>
        /// パネル制御用高さ
        /// </summary>
        private const int m_Height = 170;

        /// <summary>
        /// IX-DVM機器コード
        /// </summary>
        private const UInt16 T_DVM = 0x2000;

        /// <summary>
        /// IX-SOFT機器コード
        /// </summary>
        private const UInt16 T_SOFT = 0x1000;

        /// <summary>
        /// IX-MV7/IX-MV7T機器コード
        /// </summary>
        private const UInt16 T_MV7 = 0x0800;

        /// <summary>
        /// IX-DV/IX-DVT機器コード
        /// </summary>
        private const UInt16 T_DV = 0x0400;

        /// <summary>
        /// IX-EA/IX-EAT機器コード
        /// </summary>
        private const UInt16 T_EA = 0x0200;

        /// <summary>
        /// IX-SS機器コード
        /// </summary>
        private const UInt16 T_SS = 0x0100;

        /// <summary>
        /// IX-FA機器コード
        /// </summary>
        private const UInt16 T_FA = 0x0080;

        /// <summary>
        /// IX-RS/IX-RST機器コード
        /// </summary>
        private const UInt16 T_RS = 0x0040;

        /// <summary>
        /// IX-SP機器コード
        /// </summary>
        private const UInt16 T_SP = 0x0020;



        /// <summary>
        /// IX-SS-2G/IX-SS-2GT機器コード
        /// </summary>
        private const UInt16 T_SS2 = 0x0010;

        /// <summary>
        /// IXW-MA機器コード
        /// </summary>
        private const UInt16 T_MA = 0x0008;

        /// <summary>
        /// IX-MV機器コード
        /// </summary>
        private const UInt16 T_MV = 0x0004;

        /// <summary>
        /// IX-DA/IX-DB/IX-DBT機器コード
        /// </summary>
        private const UInt16 T_DA = 0x0002;

        /// <summary>
        /// IX-BA/IX-BB/IX-BBT機器コード
        /// </summary>
        private const UInt16 T_BA = 0x0001;

        #endregion 定数

        #region プライベート変数

        /// <summary>
        /// 従来型ユーザー音声非対応エラーフラグ
        /// false:エラー無し / true：エラー有り
        /// </summary>
        private bool m_VolumeOverErrFlg = false;

        #endregion プライベート変数

        #region コントロール変数
        /// <summary>
        /// Maps menu item keys (KeyName) to their display text (NodeText). ClearTerminalPanel
        /// rebuilds it and puts its values into cmbCopyItem. It is filled with Dictionary.Add, so
        /// two copyable nodes with the same KeyName in the current group would throw there.
        /// </summary>
        private Dictionary<string, string> CopyItems = new Dictionary<string, string>();
        #endregion

        /// <summary>
        /// Container created in InitializeComponent and disposed in Dispose when disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox grpCopy;
        private System.Windows.Forms.Label lblCopyInputItem;
        private System.Windows.Forms.GroupBox grpSelect;
        /// <summary>
        /// Read-only boxes that show the current terminal's number, name, location and model.
        /// ClearTerminalData fills them from the registration data of SSCommon.g_TerminalNumber.
        /// </summary>
        public BaseTextBoxNoEdit txtSelectTerNumber;
        private System.Windows.Forms.Label lblTermNo;
        private System.Windows.Forms.Label lblTermType;
        private System.Windows.Forms.Label lblLocation;
        public BaseTextBoxNoEdit txtSelectTerKind;
        private System.Windows.Forms.Label lblTermName;
        public BaseTextBoxNoEdit txtSelectTerLocation;
        public BaseTextBoxNoEdit txtSelectTerName;
        private System.Windows.Forms.GroupBox grpSwitch;
        private System.Windows.Forms.Label lblChangeTerm;
        /// <summary>
        /// Back and Next move cmbTerNumber by one entry and then run the same load as btnExe.
        /// cmbTerNumber_SelectedIndexChanged keeps their enabled state.
        /// </summary>
        public System.Windows.Forms.Button btnNext;
        public System.Windows.Forms.Button btnBack;
        public System.Windows.Forms.Button btnExe;
        private System.Windows.Forms.Label lblChangeTermType;
        /// <summary>
        /// Model filter. Its first entry is the all-devices text, and changing it rebuilds
        /// cmbTerNumber.
        /// </summary>
        public BaseComboBoxNoEdit cmbTerKind;
        private System.Windows.Forms.Label lblChangeTermNo;
        /// <summary>
        /// Terminal numbers (BI_NODE_NO values) for the chosen model. btnExe_Click loads the
        /// terminal named by its Text.
        /// </summary>
        public BaseComboBoxNoEdit cmbTerNumber;
        private System.Windows.Forms.Label lblCopyItem;
        /// <summary>
        /// Display texts of the copyable menu items. CopyData matches the selected text against
        /// HeaderCaptions Code2.
        /// </summary>
        public BaseComboBoxNoEdit cmbCopyItem;
        /// <summary>
        /// When this is checked, CopyData skips any target whose compatible model differs from the
        /// source's. The constructor makes rbAll the default.
        /// </summary>
        private System.Windows.Forms.RadioButton rbGroup;
        private System.Windows.Forms.RadioButton rbAll;
        private System.Windows.Forms.Label lblCopyMarkText;
        private System.Windows.Forms.Button btnCopy;

        #region コントロール初期化

        #region コンストラクタ

        /// <summary>
        /// ターミナル選択画面メインパネルエリア Initializes a new instance of the SelectTerPanel class.
        /// </summary>
        public SelectTerPanel()
        {
            // Any failure while building the panel is shown and rethrown, so the constructor
            // returns no half-built panel.
            try
            {
                // Must run first, because every control field is null until the designer code
                // creates it and every line below uses those fields.
                this.InitializeComponent();

                // Replaces the designer's fixed fonts and Japanese texts with the common font and
                // the texts of the current language. Errors inside it are shown but not rethrown.
                this.InitializeFontAndLabelText();
                //フォームサイズ設定
                this.Dock = DockStyle.Fill;

                //イベントの追加
                this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
                // The handlers are attached here rather than in the designer code. Back and Next
                // both end in btnExe_Click, so all three paths share the save prompt and the load.
                this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
                this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
                this.btnExe.Click += new System.EventHandler(this.btnExe_Click);
                // Changing the model rebuilds the number list. Changing the number only updates
                // Back and Next, and nothing is loaded until a button is pressed.
                this.cmbTerKind.SelectedIndexChanged += new System.EventHandler(this.cmbTerKind_SelectedIndexChanged);
                this.cmbTerNumber.SelectedIndexChanged += new System.EventHandler(this.cmbTerNumber_SelectedIndexChanged);

                //選択範囲をリストに制限
                this.cmbTerNumber.DropDownStyle = ComboBoxStyle.DropDownList;
                // DropDownList limits Text to the listed items. After assigning the current
                // terminal number, cmbTerKind_SelectedIndexChanged checks for an empty Text and
                // falls back to the first entry.
                this.cmbTerKind.DropDownStyle = ComboBoxStyle.DropDownList;
                this.cmbCopyItem.DropDownStyle = ComboBoxStyle.DropDownList;

                // Fixes the panel height at m_Height (170), a little under the designer's 174.
                this.Height = m_Height;

                // The copy goes to all terminals unless the user picks rbGroup.
                this.rbAll.Checked = true;

                //表示設定
                this.txtSelectTerNumber.AutoSize = false;
                // With AutoSize off, the text boxes keep their designer heights after the fonts
                // above are replaced.
                this.txtSelectTerName.AutoSize = false;
                this.txtSelectTerLocation.AutoSize = false;
                this.txtSelectTerKind.AutoSize = false;

                // The width at construction becomes the minimum width. A minimum height of 0
                // leaves the height free.
                this.MinimumSize = new System.Drawing.Size(this.Width, 0);
            }
            catch (Exception ex)
            {
                // Logs and shows the error with this class and method name, then rethrows it to
                // the code that creates the panel.
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
                throw;
            }
        }

        /// <summary>
        /// フォント&ラベルテキスト情報の設定（言語情報毎）
        /// </summary>
        private void InitializeFontAndLabelText()
        {
            // Sets the fonts first, then the texts from SSConstLanguage.LanguageData. If it fails
            // part way, the remaining controls keep their designer values and the error is only
            // shown.
            try
            {
                //
                //フォント
                //
                lblTermNo.Font = new Font(SSCommon.g_DefaultFont, 9.0f);
                // The field labels and their boxes all use the common font at 9 points.
                txtSelectTerNumber.Font = new Font(SSCommon.g_DefaultFont, 9.0f);
                lblTermName.Font = new Font(SSCommon.g_DefaultFont, 9.0f);
                txtSelectTerName.Font = new Font(SSCommon.g_DefaultFont, 9.0f);
                lblLocation.Font = new Font(SSCommon.g_DefaultFont, 9.0f);
                txtSelectTerLocation.Font = new Font(SSCommon.g_DefaultFont, 9.0f);
                lblTermType.Font = new Font(SSCommon.g_DefaultFont, 9.0f);
                txtSelectTerKind.Font = new Font(SSCommon.g_DefaultFont, 9.0f);

                // The group heading uses the common font at 12 points bold. The rest of the switch
                // group uses 9 points.
                lblChangeTerm.Font = new Font(SSCommon.g_DefaultFont, 12.0f, FontStyle.Bold);
                lblChangeTermType.Font = new Font(SSCommon.g_DefaultFont, 9.0f);
                cmbTerKind.Font = new Font(SSCommon.g_DefaultFont, 9.0f);
                lblChangeTermNo.Font = new Font(SSCommon.g_DefaultFont, 9.0f);
                cmbTerNumber.Font = new Font(SSCommon.g_DefaultFont, 9.0f);
                btnBack.Font = new Font(SSCommon.g_DefaultFont, 9.0f);
                btnExe.Font = new Font(SSCommon.g_DefaultFont, 9.0f);
                btnNext.Font = new Font(SSCommon.g_DefaultFont, 9.0f);

                // The copy group heading uses the same style as lblChangeTerm.
                lblCopyInputItem.Font = new Font(SSCommon.g_DefaultFont, 12.0f, FontStyle.Bold);
                rbAll.Font = new Font(SSCommon.g_DefaultFont, 9.0f);
                rbGroup.Font = new Font(SSCommon.g_DefaultFont, 9.0f);
                lblCopyItem.Font = new Font(SSCommon.g_DefaultFont, 9.0f);
                cmbCopyItem.Font = new Font(SSCommon.g_DefaultFont, 9.0f);
                lblCopyMarkText.Font = new Font(SSCommon.g_DefaultFont, 9.0f);
                btnCopy.Font = new Font(SSCommon.g_DefaultFont, 9.0f);

                //
                //テキスト
                //
                lblTermNo.Text = SupportTool.Commons.SSConstLanguage.LanguageData.DtlCommonLblPnlTermNo;
                // Texts of the current-terminal fields.
                lblTermName.Text = SupportTool.Commons.SSConstLanguage.LanguageData.DtlCommonLblPnlTermName;
                lblLocation.Text = SupportTool.Commons.SSConstLanguage.LanguageData.DtlCommonLblPnlLocation;
                lblTermType.Text = SupportTool.Commons.SSConstLanguage.LanguageData.DtlCommonLblPnlModel;

                // Texts of the switch group, including its three buttons.
                lblChangeTerm.Text = SupportTool.Commons.SSConstLanguage.LanguageData.DtlCommonLblChangeTerm;
                lblChangeTermType.Text = SupportTool.Commons.SSConstLanguage.LanguageData.DtlCommonLblChangeModel;
                lblChangeTermNo.Text = SupportTool.Commons.SSConstLanguage.LanguageData.DtlCommonLbllChangeTermNo;
                btnBack.Text = SupportTool.Commons.SSConstLanguage.LanguageData.DtlCommonBtnPrevTerm;
                btnExe.Text = SupportTool.Commons.SSConstLanguage.LanguageData.DtlCommonBtnChangeTerm;
                btnNext.Text = SupportTool.Commons.SSConstLanguage.LanguageData.DtlCommonBtnNextTerm;

                // Texts of the copy group. rbAll and rbGroup take the all-terminals and same-model
                // texts.
                lblCopyInputItem.Text = SupportTool.Commons.SSConstLanguage.LanguageData.DtlCommonLblCopyInputItem;
                rbAll.Text = SupportTool.Commons.SSConstLanguage.LanguageData.DtlCommonRdoSetAllTerms;
                rbGroup.Text = SupportTool.Commons.SSConstLanguage.LanguageData.DtlCommonRdoSetAllSameTermType;
                lblCopyItem.Text = SupportTool.Commons.SSConstLanguage.LanguageData.DtlCommonLblCopyItem;
                lblCopyMarkText.Text = SupportTool.Commons.SSConstLanguage.LanguageData.DtlCommonLblCopyItemWithMark;
                btnCopy.Text = SupportTool.Commons.SSConstLanguage.LanguageData.DtlCommonBtnCopy;
            }
            catch (Exception ex)
            {
                // Only shown. The constructor carries on with the designer values.
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// 前の端末ボタンを押した際の画面制御
        /// </summary>
        /// <param name="sender">sender object</param>
        /// <param name="e">EventArgs e</param>
        private void btnBack_Click(object sender, EventArgs e)
        {
            // Lowers the index by one. Setting SelectedIndex fires
            // cmbTerNumber_SelectedIndexChanged, which sets Back and Next for the new position
            // before the load. That handler disables Back at index 0.
            try
            {
                //前の端末
                this.cmbTerNumber.SelectedIndex = this.cmbTerNumber.SelectedIndex - 1;
                // Loads the newly selected terminal. If the user cancels the save prompt there,
                // btnExe_Click puts the combo back on SSCommon.g_TerminalNumber.
                this.btnExe_Click(sender, e);
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// 次の端末ボタンを押した際の画面制御
        /// </summary>
        /// <param name="sender">sender object</param>
        /// <param name="e">EventArgs e</param>
        private void btnNext_Click(object sender, EventArgs e)
        {
            // Mirror of btnBack_Click: raises the index by one. cmbTerNumber_SelectedIndexChanged
            // disables Next at the last entry.
            try
            {
                //次の端末
                this.cmbTerNumber.SelectedIndex = this.cmbTerNumber.SelectedIndex + 1;
                this.btnExe_Click(sender, e);
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        #endregion コンストラクタ

        #endregion コントロール初期化

        #region イベント制御
        /// <summary>
        /// Copies the item chosen in cmbCopyItem from the current terminal to the others. It checks
        /// that a target exists, settles unsaved edits, finds the item's key and picks the node
        /// groups to save. It then runs CopyData under a progress dialog and reports completion or
        /// the user sound warning.
        /// </summary>
        private void btnCopy_Click(object sender, EventArgs e)
        {
            // Declared outside the try so the finally can close whatever connection was opened, or
            // none.
            SQLiteConnection sqlConn = null;
            try
            {
                // START and END log lines bracket the copy. END is written only when the copy gets
                // through to it, not after an early return or an error.
                SSCommon.WriteLog("Response::SelectTerPanel::" + MethodBase.GetCurrentMethod().Name + "::START");

                //親フォームの取得
                Parent pForm = (SupportTool.Displays.Parent)this.FindForm();

                // Keeps the chosen item's index from before the save prompt, which may change the
                // lists. It is put back twice below.
                int tCopyIndex = this.cmbCopyItem.SelectedIndex;

                //コピー対象端末が存在不可の場合
                if (2 > MainDataList.TerminalBaseList.Count)
                {
                    // With fewer than two registered terminals there is no target besides the
                    // source. For example, a count of 1 shows the warning and returns before any
                    // database work.
                    SSCommon.MessageWarning(MessageCommon.MsgWarTermCopyExist);
                    return;
                }

                // This connection is handed to IsFinishSave, which may run a full save through
                // pForm.IsSaveExec.
                sqlConn = SQLCommon.OpenDataBese(true);

                //編集状態を保存
                if (!IsFinishSave(sqlConn, pForm))
                {
                    // Cancel or a failed save ends the copy here. The finally still closes the
                    // connection.
                    return;
                }
                // Restores the index read before the prompt, so the copied item is the one chosen
                // when the button was pressed.
                this.cmbCopyItem.SelectedIndex = tCopyIndex;

                //コピー項目セット
                string strCopyKey = MainDataList.TreeMenuNodes[SSCommon.g_NodeKey].LEVEL0;
                // Group key of the current menu node. A top-level node has an empty LEVEL0 and is
                // its own group, so g_NodeKey is used instead.
                if (String.IsNullOrEmpty(strCopyKey))
                {
                    strCopyKey = SSCommon.g_NodeKey;
                }
                // Node groups passed to ReadWriteSettingFile for every target. More groups are
                // added below and in CopyData for items stored in several groups.
                List<string> listKey = new List<string>
                {
                    strCopyKey
                };

                sqlConn = SQLCommon.OpenDataBese(true);
                // The transaction is kept in SQLConst.g_Sqltrans. CopyData's finally calls
                // SQLCommon.Commit.
                SQLConst.g_Sqltrans = SQLCommon.BeginTransaction(sqlConn);

                //コピー元
                string strNum = SSCommon.g_TerminalNumber;
                //コピー項目キーネーム
                string strSelValue = SSCommon.TryParseString(this.cmbCopyItem.SelectedItem);
                //コピー項目表示名
                string strDispKey = String.Empty;

                // Finds the menu KeyName of the selected item: the first node in the same group
                // whose NodeText equals the combo text. If none matches, strDispKey stays empty
                // and none of the extra groups below are added.
                foreach (var item in MainDataList.TreeMenuNodes.Keys)
                {
                    TreeMenuData data = MainDataList.TreeMenuNodes[item];
                    if(strCopyKey == data.LEVEL0)
                    {
                        if(strSelValue == data.NodeText)
                        {
                            strDispKey = data.KeyName;
                            break;
                        }
                    }
                }

                // For these four items the FU group is added to the node list handed to the write
                // step, so it is saved along with the item's own group (for Relay Output, the
                // FU_CONTACT_OUTPUT_1 line that CopyData fills for IX targets).
                if ("CA_RING_CONF_TONE" == strDispKey || "PA_PAGING_MAX" == strDispKey || "DS_SND_SOUND_VOLUME" == strDispKey || "CU_CONTACT_OUTPUT_1_NAME" == strDispKey)
                {
                    // For example, DS_SND_SOUND_VOLUME passes both this test and the next, so the
                    // list becomes the group key, FU and CU.
                    listKey.Add("FU");
                }
                // Volume and Tone also saves the IX models' ring tone output, CU_AUDIO_OUTPUT.
                if ("DS_SND_SOUND_VOLUME" == strDispKey)
                {
                    listKey.Add("CU");
                }

                try
                {
                    // Layout stays suspended for the whole write and is resumed in the finally,
                    // whether or not the copy throws.
                    this.SuspendLayout();

                    // The progress dialog runs on its own thread. CopyData updates its counter
                    // through Invoke, and the finally below closes it.
                    SSCommon.CreateMessageCntThread(new object[] { this.FindForm(), MessageCommon.MsgExec, MessageCommon.MsgComCopy, string.Empty });

                    //値のコピー
                    CopyData(sqlConn, strNum, strSelValue, listKey, strDispKey);
                }
                catch (Exception)
                {
                    // Rethrown to the outer handlers after the finally has closed the dialog and
                    // restored the selection.
                    throw;
                }
                finally
                {
                    //モーダレス閉じる
                    this.Invoke(new SSCommon.ThreadDialogEndDelegate(SSCommon.ThreadDialogEnd), new object[] { SSCommon.g_MsgFormThread });

                    // With false, the layout is not redone at once.
                    this.ResumeLayout(false);

                    // Second restore, after CopyData, so the combo still shows the copied item.
                    this.cmbCopyItem.SelectedIndex = tCopyIndex;
                }

                SSCommon.WriteLog("Response::SelectTerPanel::" + MethodBase.GetCurrentMethod().Name + "::END");

                // CopyData clears m_VolumeOverErrFlg at the start of each run, and UserSoundCopy
                // sets it when it holds a user sound back from a JATE target. The flag switches
                // the final message from completion to that warning.
                if(m_VolumeOverErrFlg)
                {
                    SSCommon.MessageWarning(MessageCommon.MsgWarCopyCustomSoundVolume);
                }
                else
                {
                    SSCommon.MessageComplete(MessageCommon.MsgCompCopyParameter);
                }
            }
            catch (System.Threading.ThreadStateException ex)
            {
                // This exception is only logged. The user sees no message.
                SSCommon.WriteLog("ThreadStateException::SelectTerPanel::" + MethodBase.GetCurrentMethod().Name + "::NoThrow::" + ex);
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
            finally
            {
                // Runs on every exit path, including the early returns.
                SQLCommon.CloseDataBese(ref sqlConn);
            }
        }

        /// <summary>
        /// 端末変更ボタンを押した際の画面制御
        /// </summary>
        /// <param name="sender">sender object</param>
        /// <param name="e">EventArgs e</param>
        private void btnExe_Click(object sender, EventArgs e)
        {
            //親フォームの取得
            Parent pForm = (SupportTool.Displays.Parent)this.FindForm();
            // Null until opened, so the finally can close it even after the early return on an
            // empty number.
            SQLiteConnection sqlConn = null;
            try
            {
                // The finally writes END and closes the progress dialog on every exit, including
                // the early return, when this method has opened no dialog.
                SSCommon.WriteLog("Response::SelectTerPanel::" + MethodBase.GetCurrentMethod().Name + "::START");

                //開くボタンのチェック
                if (this.cmbTerNumber.Text == String.Empty)
                {
                    // An empty list, for example when no terminal has the chosen model, leaves
                    // nothing to load.
                    return;
                }

                //編集状態を保存
                sqlConn = SQLCommon.OpenDataBese(true);

                // The number the user picked, read before the save prompt so it can be set again
                // afterwards.
                string preNum = this.cmbTerNumber.Text;

                if (!IsFinishSave(sqlConn, pForm))
                {
                    // On cancel or a failed save, the combo goes back to the terminal still
                    // loaded, so it matches g_TerminalNumber.
                    this.cmbTerNumber.Text = SSCommon.g_TerminalNumber;
                    return;
                }
                // Progress dialog on its own thread. It is closed in the finally, or earlier when
                // a warning has to be shown.
                SSCommon.CreateMessageThread(new object[] { this.FindForm(), MessageCommon.MsgExec, MessageCommon.MsgExecSelectSystemLoad });
                SSCommon.GCCollect(); //ウインドウを開く前にGCしておく
                // Puts back the picked number. g_TerminalNumber is then taken from this Text, so
                // the load below uses it.
                this.cmbTerNumber.Text = preNum;

                //Messageを開く前に
                SSCommon.g_TerminalNumber = this.cmbTerNumber.Text;

                //端末データの読み込み
                TerminalDataList dt_copy = new TerminalDataList();
                // A fresh data list is initialised and filled by a full database read of the new
                // terminal before it replaces MainDataList.TerminalList.
                SSCommon.SettingDataInit(ref dt_copy);

                SSCommon.IsDBDataAllRead(sqlConn, SSCommon.g_TerminalNumber, ref dt_copy, false, null);
                MainDataList.TerminalList = dt_copy;

                //値のクリア
                this.ClearTerminalData();
                // Order matters: ClearTerminalData above reads the new g_TerminalNumber, and the
                // label and child forms are refreshed after the new data is in
                // MainDataList.TerminalList.
                pForm.SetDeviceTypeLabel(SSCommon.g_TerminalNumber);
                // Each open MDI child of a listed settings type drops its values for the new
                // terminal through ClearTerminalForm.
                foreach (Form childForm in pForm.MdiChildren)
                {
                    this.ClearTerminalForm(childForm);
                }

                //選択時の表示データ保存
                this.SaveShowData();

                //編集後の初期化
                SSCommon.g_EditFlag = false;

                //子フォームのエラーメッセージ出力
                string strText = string.Empty;
                // Only forms whose exact type is BaseDataRegistration are checked. For each one
                // whose IsInputData fails, the progress dialog is closed before its warning text
                // is shown.
                foreach (Form childForm in pForm.MdiChildren)
                {
                    if (childForm.GetType() == typeof(SupportTool.Displays.BaseDataRegistration) && ((SupportTool.Displays.BaseDataRegistration)childForm).IsInputData(ref strText) == false)
                    {
                        this.Invoke(new SSCommon.ThreadDialogEndDelegate(SSCommon.ThreadDialogEnd), new object[] { SSCommon.g_MsgFormThread });
                        SSCommon.MessageWarning(strText);
                    }
                }
            }
            catch (System.Threading.ThreadStateException ex)
            {
                // Only logged. The user sees no message.
                SSCommon.WriteLog("ThreadStateException::SelectTerPanel::" + MethodBase.GetCurrentMethod().Name + "::NoThrow::" + ex);
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
            finally
            {
                // Closes the progress dialog on every exit. It can run after the dialog was
                // already closed for a warning.
                this.Invoke(new SSCommon.ThreadDialogEndDelegate(SSCommon.ThreadDialogEnd), new object[] { SSCommon.g_MsgFormThread });
                SQLCommon.CloseDataBese(ref sqlConn);

                SSCommon.WriteLog("Response::SelectTerPanel::" + MethodBase.GetCurrentMethod().Name + "::END");
            }
        }

        #endregion イベント制御

        #region メイン画面制御

        /// <summary>
        /// 機種コンボボックス選択変更時の処理
        /// </summary>
        /// <param name="sender">sender object</param>
        /// <param name="e">EventArgs e</param>
        private void cmbTerKind_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Rebuilds cmbTerNumber from the registered terminals, keeping those whose model, or
            // compatible model, matches the chosen text. It then reselects the current terminal,
            // or disables switching when nothing matches.
            try
            {
                SSCommon.WriteLog("Response::SelectTerPanel::" + MethodBase.GetCurrentMethod().Name + "::START");

                // Cleared first so the list never mixes models. SelectedIndex stays at -1 until it
                // is set below.
                this.cmbTerNumber.Items.Clear();

                // The displayed model text; despite its name it is text, not an index.
                string selectDeviceIndex = this.cmbTerKind.Text;
                string selectDeviceName = string.Empty;
                // For the all-devices entry, selectDeviceName stays empty and is never compared,
                // because every terminal is listed.
                if (SSConstLanguage.LanguageData.CmnAllDevice != selectDeviceIndex)
                {
                    // Looks the text up through ComboBoxItems.DeviceTypes to get the name each
                    // terminal's model is compared with below.
                    selectDeviceName = SSCommon.GetDicsStringKey(ComboBoxItems.DeviceTypes, selectDeviceIndex);
                }

                //選択コンボボックスの機種名が「すべて」以外の場合
                foreach (TerminalBaseDataList data in MainDataList.TerminalBaseList.Values)
                {
                    if (selectDeviceIndex.Equals(SSConstLanguage.LanguageData.CmnAllDevice))
                    {
                        this.cmbTerNumber.Items.Add(SSCommon.TBDataListRead(data, "BI_NODE_NO"));
                    }
                    else
                    {
                        //接続機器による機器種別形式の変更
                        string str = SSCommon.TBDataListRead(data, "BI_DEVICE_TYPE");
                        // If a terminal's model has an entry in Device.CompatibleDevice, the
                        // formatted name of that compatible model is compared, so both models
                        // appear under the same entry. Otherwise the raw BI_DEVICE_TYPE is
                        // compared.
                        if (Device.CompatibleDevice.ContainsKey(MainDataList.DeviceTypes[str].KeyName))
                        {
                            str = SSCommon.FormatDeviceType(Device.CompatibleDevice[MainDataList.DeviceTypes[str].KeyName]);
                        }

                        if (str == selectDeviceName)
                        {
                            this.cmbTerNumber.Items.Add(SSCommon.TBDataListRead(data, "BI_NODE_NO"));
                        }
                    }
                }

                //Comboboxに端末番号が一つでも入っている場合
                if (this.cmbTerNumber.Items.Count >= 1)
                {
                    // Tries to keep the terminal that is loaded now. When it is not in the
                    // filtered list, Text reads empty and the first number is taken instead.
                    this.cmbTerNumber.Text = SupportTool.Commons.SSCommon.g_TerminalNumber;
                    if (String.IsNullOrEmpty(this.cmbTerNumber.Text))
                    {
                        this.cmbTerNumber.SelectedIndex = 0;
                    }
                    // Switching is allowed again once the list has entries. Back and Next are set
                    // by the SelectedIndexChanged handler that the selection above raises.
                    this.cmbTerNumber.Enabled = true;
                    this.btnExe.Enabled = true;
                }
                else
                {
                    //機種名が一致する機器がない場合
                    this.cmbTerNumber.SelectedIndex = -1;
                    // With no matching terminal, every switch control is disabled. btnExe_Click
                    // would also return at once on the empty Text.
                    this.cmbTerNumber.Enabled = false;
                    this.btnBack.Enabled = false;
                    this.btnNext.Enabled = false;
                    this.btnExe.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
            finally
            {
                // END is logged on every exit.
                SSCommon.WriteLog("Response::SelectTerPanel::" + MethodBase.GetCurrentMethod().Name + "::END");
            }
        }

        /// <summary>
        /// 端末番号コンボボックス選択変更時の処理
        /// </summary>
        /// <param name="sender">sender object</param>
        /// <param name="e">EventArgs e</param>
        private void cmbTerNumber_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Sets Back and Next from the position in the list. With 3 entries, index 0 gives Back
            // off and Next on, 2 gives Back on and Next off, 1 gives both on, and -1 gives both
            // off.
            try
            {
                //ボタンのチェック
                if (this.cmbTerNumber.Items.Count <= 1)
                {
                    // With 0 or 1 entries there is no neighbour to move to.
                    this.btnBack.Enabled = false;
                    this.btnNext.Enabled = false;
                    return;
                }

                // The -1 test can come after the last-entry test. With two or more entries the
                // last index is at least 1, so -1 never matches the first two tests.
                if (this.cmbTerNumber.SelectedIndex == 0)
                {
                    //先頭行の場合
                    this.btnBack.Enabled = false;
                    this.btnNext.Enabled = true;
                }
                else if (this.cmbTerNumber.SelectedIndex == this.cmbTerNumber.Items.Count - 1)
                {
                    //最終行の場合
                    this.btnBack.Enabled = true;
                    this.btnNext.Enabled = false;
                }
                else if (this.cmbTerNumber.SelectedIndex == -1)
                {
                    //設定無しの場合
                    this.btnBack.Enabled = false;
                    this.btnNext.Enabled = false;
                }
                else
                {
                    //それ以外
                    this.btnBack.Enabled = true;
                    this.btnNext.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// 端末選択ボタンのパネル表示制御
        /// 編集前状態判断等の関数
        /// </summary>
        /// <param name="form">Form form</param>
        public void ClearTerminalForm(Form form)
        {
            // Uses exact type comparison, so only these ten form types are cleared and any
            // subclass or other form is left as it is. Errors are shown and rethrown to the
            // caller.
            try
            {
                // Each branch casts to the matched type and calls that type's own
                // ClearTerminalData; no shared interface is used.
                if (form.GetType() == typeof(SupportTool.Displays.BaseDataRegistration))
                {
                    ((SupportTool.Displays.BaseDataRegistration)form).ClearTerminalData();
                }
                else if (form.GetType() == typeof(SupportTool.Displays.NetworkSetting))
                {
                    ((SupportTool.Displays.NetworkSetting)form).ClearTerminalData();
                }
                else if (form.GetType() == typeof(SupportTool.Displays.BodyEquipmentSetting))
                {
                    ((SupportTool.Displays.BodyEquipmentSetting)form).ClearTerminalData();
                }
                else if (form.GetType() == typeof(SupportTool.Displays.CallSetting))
                {
                    ((SupportTool.Displays.CallSetting)form).ClearTerminalData();
                }
                else if (form.GetType() == typeof(SupportTool.Displays.PagingSetting))
                {
                    ((SupportTool.Displays.PagingSetting)form).ClearTerminalData();
                }
                else if (form.GetType() == typeof(SupportTool.Displays.FunctionSetting))
                {
                    ((SupportTool.Displays.FunctionSetting)form).ClearTerminalData();
                }
                else if (form.GetType() == typeof(SupportTool.Displays.MaintenanceSetting))
                {
                    ((SupportTool.Displays.MaintenanceSetting)form).ClearTerminalData();
                }
                else if (form.GetType() == typeof(SupportTool.Displays.SystemDataRegistration))
                {
                    ((SupportTool.Displays.SystemDataRegistration)form).ClearTerminalData();
                }
                else if (form.GetType() == typeof(SupportTool.Displays.TerminalUtilSetting))
                {
                    ((SupportTool.Displays.TerminalUtilSetting)form).ClearTerminalData();
                }
                else if (form.GetType() == typeof(SupportTool.Displays.TransferScheduleSetting))
                {
                    ((SupportTool.Displays.TransferScheduleSetting)form).ClearTerminalData();
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
                throw;
            }
        }

        /// <summary>
        /// 前に表示していた端末の初期化を行う
        /// </summary>
        public void ClearTerminalData()
        {
            // Fills the four read-only boxes from the entry of MainDataList.TerminalBaseList for
            // SSCommon.g_TerminalNumber.
            try
            {
                //前に設定されていた端末番号の値で初期化する
                TerminalBaseDataList tDataList = MainDataList.TerminalBaseList[SSCommon.g_TerminalNumber];
                // The model code is needed below to look up the name to display.
                string deviceType = SSCommon.TBDataListRead(tDataList, "BI_DEVICE_TYPE");

                if (string.IsNullOrEmpty(deviceType))
                {
                    // An empty model code becomes an exception, shown and rethrown like any other
                    // failure here, so callers such as btnExe_Click stop.
                    throw new Exception();
                }

                // Number, name and location come straight from the BI_ keys.
                this.txtSelectTerNumber.Text = SSCommon.TBDataListRead(tDataList, "BI_NODE_NO");
                this.txtSelectTerName.Text = SSCommon.TBDataListRead(tDataList, "BI_DEVICE_NAME");
                this.txtSelectTerLocation.Text = SSCommon.TBDataListRead(tDataList, "BI_LOCATION");

                // Under the ME menu, whether on the node itself or in its group, the model is
                // shown with the label table from MethodCommon.GetDeviceLabel, keyed by the
                // model's KeyName. Elsewhere the compatible type name from Device is shown.
                if (MainDataList.TreeMenuNodes.ContainsKey(SSCommon.g_NodeKey) &&
                    ("ME" == MainDataList.TreeMenuNodes[SSCommon.g_NodeKey].KeyName ||
                    "ME" == MainDataList.TreeMenuNodes[SSCommon.g_NodeKey].LEVEL0))
                {
                    // A copy of the label table is built before the lookup.
                    Dictionary<string, string> langDic = new Dictionary<string, string>(MethodCommon.GetDeviceLabel());

                    this.txtSelectTerKind.Text = langDic[MainDataList.DeviceTypes[deviceType].KeyName];
                }
                else
                {
                    this.txtSelectTerKind.Text = Device.GetCompatibleTypeName(deviceType);
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
                throw;
            }
        }

        /// <summary>
        /// コピー項目の更新
        /// </summary>
        /// <param name="tstrKey">端末番号</param>
        public void ClearTerminalPanel(string tstrKey)
        {
            // Rebuilds the model, number and copy item lists for terminal tstrKey and the current
            // menu node, then shows the current terminal. An unknown key returns at once and
            // leaves the panel as it was.
            try
            {
                //存在チェック
                if (!MainDataList.TerminalBaseList.ContainsKey(tstrKey))
                {
                    return;
                }

                //端末リストの初期化
                this.cmbTerNumber.Items.Clear();

                //機種リストの初期化
                this.cmbTerKind.Items.Clear();

                //コピー項目の初期化
                this.cmbCopyItem.Items.Clear();

                //コンボボックス表示の更新
                //機種のコンボボックス表示作成
                this.cmbTerKind.Items.Add(SSConstLanguage.LanguageData.CmnAllDevice);
                // The all-devices text is added by hand above and the loop starts at 1, so the
                // first entry of ComboBoxItems.DeviceTypes is never listed.
                string[] keys = ComboBoxItems.DeviceTypes.Keys.ToArray();
                for (int i = 1; i < keys.Length; i++)
                {
                    this.cmbTerKind.Items.Add(ComboBoxItems.DeviceTypes[keys[i]]);
                }
                // Selecting the all-devices entry raises cmbTerKind_SelectedIndexChanged, which
                // fills cmbTerNumber with every terminal.
                this.cmbTerKind.SelectedIndex = 0;

                //選択中のキー情報
                TreeMenuData tTreeMenuData = MainDataList.TreeMenuNodes[SSCommon.g_NodeKey];

                //点検記録表に表示するメニュー名も必要なので、データ構造を変更
                this.CopyItems = new Dictionary<string, string>();
                // A node counts as a copy item when it has a group, that group is the current
                // node's group or the current node itself (when it is top-level), and CanCopy is
                // set.
                string[] tKeys = MainDataList.TreeMenuNodes.Keys.ToArray();
                for (int i = 0; i < tKeys.Length; i++)
                {
                    TreeMenuData data = MainDataList.TreeMenuNodes[tKeys[i]];
                    // Top-level nodes have an empty LEVEL0 and are skipped, so a group is never
                    // itself a copy item.
                    if (!string.IsNullOrEmpty(data.LEVEL0))
                    {
                        if (data.LEVEL0 == tTreeMenuData.LEVEL0 || data.LEVEL0 == tTreeMenuData.KeyName)
                        {
                            if (data.CanCopy)
                            {
                                // Dictionary.Add throws on a repeated KeyName, and the catch below
                                // shows and rethrows that.
                                this.CopyItems.Add(data.KeyName, data.NodeText);
                            }
                        }
                    }
                }
                // コピー可能な項目を追加します。
                this.cmbCopyItem.Items.AddRange(this.CopyItems.Values.ToArray());

                //コピー項目にデータがある場合は、コピー関係をActiveにする 
                if (this.cmbCopyItem.Items.Count > 0)
                {
                    // With at least one copyable item, every copy control is enabled and the first
                    // item is selected.
                    this.btnCopy.Enabled = true;
                    this.lblCopyMarkText.Enabled = true;
                    this.lblCopyItem.Enabled = true;
                    this.cmbCopyItem.Enabled = true;
                    this.rbGroup.Enabled = true;
                    this.rbAll.Enabled = true;

                    this.cmbCopyItem.SelectedIndex = 0;
                }
                else
                {
                    // With no copyable item for this menu, the whole copy group is disabled.
                    this.btnCopy.Enabled = false;
                    this.lblCopyMarkText.Enabled = false;
                    this.lblCopyItem.Enabled = false;
                    this.cmbCopyItem.Enabled = false;
                    this.rbGroup.Enabled = false;
                    this.rbAll.Enabled = false;
                }

                //値のクリア
                this.ClearTerminalData();
            }
            catch (Exception ex)
            {
                // Shown and rethrown to the caller.
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
                throw;
            }
        }

        #endregion メイン画面制御

        #region private メソッド

        /// <summary>
        /// 選択時の表示データ保存
        /// 編集前状態判断等の関数
        /// </summary>
        private void SaveShowData()
        {
            // Stores the switch and copy choices in MainDataList.SelectPanelData after a load,
            // once g_TerminalNumber and the lists are set.
            try
            {
                MainDataList.SelectPanelData.DeviceType = this.cmbTerKind.Text;
                MainDataList.SelectPanelData.TerminalNumber = this.cmbTerNumber.Text;
                MainDataList.SelectPanelData.AllCopy = this.rbAll.Checked;
                MainDataList.SelectPanelData.DeviceTypeCopy = this.rbGroup.Checked;
                MainDataList.SelectPanelData.SelectCopyIndex = this.cmbCopyItem.SelectedIndex;
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
                throw;
            }
        }

        /// <summary>
        /// 編集の完了判断
        /// 編集前状態判断等の関数
        /// </summary>
        /// <param name="SqlConn">SQLiteConnection sqlConn</param>
        /// <param name="pForm">SupportTool.Displays.Parent pForm</param>
        /// <returns>bool 編集完了判別</returns>
        public bool IsFinishSave(SQLiteConnection SqlConn, Parent pForm)
        {
            // Stays false for any dialog result other than Yes, No or Cancel.
            bool bRet = false;

            // Returns true when the caller may go on: there are no unsaved edits, the save
            // succeeded, or the edits were discarded. Otherwise it returns false.
            try
            {
                //編集状態の場合
                if (SSCommon.g_EditFlag)
                {
                    string strTxt = MessageCommon.MsgEdit;
                    MessageBoxButtons btn = MessageBoxButtons.YesNoCancel;
                    // Yes saves, No discards and Cancel stops the caller's action.
                    DialogResult ret = SSCommon.MessageQuestion(strTxt, true, btn);

                    // The result of pForm.IsSaveExec decides the return value, so a failed save
                    // returns false just like Cancel.
                    if (ret == DialogResult.Yes)
                    {
                        //保存の実行
                        bRet = pForm.IsSaveExec(SqlConn);
                    }
                    else if (ret == DialogResult.No)
                    {
                        //格納されている値のクリア
                        foreach (Form childForm in pForm.MdiChildren)
                        {
                            // Discarding clears each child form's values and drops the edit flag,
                            // so the next prompt does not come back for the same edits.
                            this.ClearTerminalForm(childForm);
                        }

                        //編集後の初期化
                        SSCommon.g_EditFlag = false;
                        bRet = true;
                    }
                    else if (ret == DialogResult.Cancel)
                    {
                        bRet = false;
                    }
                }
                else
                {
                    // No pending edits, so there is nothing to ask.
                    bRet = true;
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
                throw;
            }
            return bRet;
        }

        /// <summary>
        /// 機器種別ごとの機器コードを取得
        /// </summary>
        /// <param name="strDevName">機器種別</param>
        /// <returns>UInt16 対応機器コード</returns>
        private UInt16 GetDeviceCode(string strDevName)
        {
            // Returns 0 for any name not in the switch. In CopyData, CopyKind & 0 is zero, so
            // nothing is copied from or to that model.
            UInt16 u16RetDevCode = 0;
            // Matches the exact model name. Several models share one bit; for example, IX-DA,
            // IX-DB and IX-DBT all give T_DA (0x0002).
            switch (strDevName)
            {
                //IX-DA
                case "IX-DA":
                //IX-DB
                case "IX-DB":
                //IX-DBT
                case "IX-DBT":
                    u16RetDevCode = T_DA;
                    break;
                //IX-BA
                case "IX-BA":
                //IX-BB
                case "IX-BB":
                //IX-BBT
                case "IX-BBT":
                    u16RetDevCode = T_BA;
                    break;
                //IX-MV
                case "IX-MV":
                    u16RetDevCode = T_MV;
                    break;
                //IX-MV7
                case "IX-MV7":
                //IX-MV7T
                case "IX-MV7T":
                    u16RetDevCode = T_MV7;
                    break;
                //IX-SOFT
                case "IX-SOFT":
                    u16RetDevCode = T_SOFT;
                    break;
                //IX-RS
                case "IX-RS":
                //IX-RST
                case "IX-RST":
                    u16RetDevCode = T_RS;
                    break;
                //IXW-MA
                case "IXW-MA":
                    u16RetDevCode = T_MA;
                    break;
                //IX-SPMIC
                case "IX-SPMIC":
                    u16RetDevCode = T_SP;
                    break;
                //IX-DV
                case "IX-DV":
                //IX-DVT
                case "IX-DVT":
                    u16RetDevCode = T_DV;
                    break;
                //IX-SS
                case "IX-SS":
                    u16RetDevCode = T_SS;
                    break;
                //IX-EA
                case "IX-EA":
                //IX-EAT
                case "IX-EAT":
                    u16RetDevCode = T_EA;
                    break;
                //IX-DVM
                case "IX-DVM":
                    u16RetDevCode = T_DVM;
                    break;
                //IX-FA
                case "IX-FA":
                    u16RetDevCode = T_FA;
                    break;
                //IX-SS-2G
                case "IX-SS-2G":
                //IX-SS-2GT
                case "IX-SS-2GT":
                    u16RetDevCode = T_SS2;
                    break;
            }
            return u16RetDevCode;
        }

        // 従来→WebSetIX

        private Dictionary<string, string> m_CopyIxToNewIXDefineDic = new Dictionary<string, string>
        {
            {"CA_RING_CONF_TONE", "CA_RING_CONF_TONE_VER3_CUSTOM"},
            {"CA_RING_CONF_TONE_VER2", "CA_RING_CONF_TONE_VER3_NO"},
            {"FU_CALL_TONE_KIND", "CA_CONTACT_INPUT1_CALL_TONE_KIND_CUSTOM"},
            {"FU_CALL_TONE_KIND_VER2", "CA_CONTACT_INPUT1_CALL_TONE_KIND_NO"},
            {"FU_CALL_SOUND_TIME", "CA_CONTACT_INPUT1_CALL_RING_TIME"},
            {"FU_CALL_SOUND_TIME_TEXT", "CA_CONTACT_INPUT1_CALL_RING_TIME_TEXT"},
            {"FU_CALL_SOUND_TIME_TEXT_FOR_JATE", "CA_CONTACT_INPUT1_CALL_RING_TIME_TEXT_FOR_JATE"},
            {"FU_CALL_RING_TIME", "CA_CONTACT_INPUT1_CALL_RING_COUNT"},
            {"CA_CALL_BUSY_TONE", "CA_CALL_BUSY_TONE_VER3_CUSTOM"},
            {"CA_CALL_BUSY_TONE_VER2", "CA_CALL_BUSY_TONE_VER3_NO"},
            {"CA_CALL_ERR_TONE", "CA_CALL_ERR_TONE_VER3_CUSTOM"},
            {"CA_CALL_ERR_TONE_VER2", "CA_CALL_ERR_TONE_VER3_NO"},
            {"FU_PAGING_MAX", "PA_PAGING_MAX"},
            {"DS_MAX_MONITOR_TIME", "DS_MAX_MONITOR_TIME_VER3"}
        };

        /// <summary>
        /// Maps a tone kind key to the key that holds the user sound chosen with it. IsCopy copies
        /// the second key together with the first. CopyData handles keys on the left specially and
        /// skips keys on the right, which are written only together with their kind key.
        /// </summary>
        private Dictionary<string, string> m_SoundKeyNameDic = new Dictionary<string, string>
        {
            { "CA_RING_CONF_TONE_VER2", "CA_RING_CONF_TONE"},
            { "CA_RING_CONF_TONE_VER3_NO", "CA_RING_CONF_TONE_VER3_CUSTOM"},
            { "FU_CALL_TONE_KIND_VER2", "FU_CALL_TONE_KIND"},
            { "CA_CONTACT_INPUT1_CALL_TONE_KIND_NO", "CA_CONTACT_INPUT1_CALL_TONE_KIND_CUSTOM"},
            { "CA_CONTACT_INPUT2_CALL_TONE_KIND_NO", "CA_CONTACT_INPUT2_CALL_TONE_KIND_CUSTOM"},
            { "CA_CONTACT_INPUT3_CALL_TONE_KIND_NO", "CA_CONTACT_INPUT3_CALL_TONE_KIND_CUSTOM"},
            { "CA_CONTACT_INPUT4_CALL_TONE_KIND_NO", "CA_CONTACT_INPUT4_CALL_TONE_KIND_CUSTOM"},
            { "CA_CONTACT_INPUT5_CALL_TONE_KIND_NO", "CA_CONTACT_INPUT5_CALL_TONE_KIND_CUSTOM"},
            { "CA_CONTACT_INPUT6_CALL_TONE_KIND_NO", "CA_CONTACT_INPUT6_CALL_TONE_KIND_CUSTOM"},
            { "CA_CALL_BUSY_TONE_VER2", "CA_CALL_BUSY_TONE"},
            { "CA_CALL_BUSY_TONE_VER3_NO", "CA_CALL_BUSY_TONE_VER3_CUSTOM"},
            { "CA_CALL_ERR_TONE_VER2", "CA_CALL_ERR_TONE"},
            { "CA_CALL_ERR_TONE_VER3_NO", "CA_CALL_ERR_TONE_VER3_CUSTOM"},
            { "CA_RINGING_TONE_VER3_NO", "CA_RINGING_TONE_VER3_CUSTOM"},
            { "FU_NW_CAMERA_REPORT_TONE_VER2", "FU_NW_CAMERA_REPORT_TONE"},
            { "DS_TIMEOUT_TONE_KIND_NO", "DS_TIMEOUT_TONE_KIND_CUSTOM"},
            { "DS_END_NOTICE_TONE_KIND_NO", "DS_END_NOTICE_TONE_KIND_CUSTOM"},
            { "DS_RECEIVE_NOTICE_TONE_KIND_NO", "DS_RECEIVE_NOTICE_TONE_KIND_CUSTOM"},
            { "DS_PAGING_NOTICE_TONE_KIND_NO", "DS_PAGING_NOTICE_TONE_KIND_CUSTOM"},
            { "DS_AUTO_RECEIVE_TONE_KIND_NO", "DS_AUTO_RECEIVE_TONE_KIND_CUSTOM"},
            { "DS_RESERVE_TONE_KIND_NO", "DS_RESERVE_TONE_KIND_CUSTOM"},
            { "DS_KEY_RECEPTION_TONE1_KIND_NO", "DS_KEY_RECEPTION_TONE1_KIND_CUSTOM"},
            { "DS_ERROR_TONE_KIND_NO", "DS_ERROR_TONE_KIND_CUSTOM"},
            { "DS_TALK_START_MESSAGE_KIND_NO", "DS_TALK_START_MESSAGE_KIND_CUSTOM"},
            { "DS_MONITORING_NOTICE_TONE_KIND_NO", "DS_MONITORING_NOTICE_TONE_KIND_CUSTOM"}
        };

        /// <summary>
        /// Maps relay output 1's time, time unit and usage keys to the FU_CONTACT_OUTPUT_1 keys that
        /// an IX station's save writes with the same values (TerminalUtilSetting).
        /// </summary>
        private Dictionary<string, string> m_IxContactOutput1Dic = new Dictionary<string, string>
        {
            {"CU_CONTACT_OUTPUT_1_OUTPUT_TIME", "FU_CONTACT_OUTPUT_1_TIME"},
            {"CU_CONTACT_OUTPUT_1_OUTPUT_TIME_SEL", "FU_CONTACT_OUTPUT_1_TIME_SEL"},
            {"CU_CONTACT_OUTPUT_1_USAGE", "FU_CONTACT_OUTPUT_1_USE"}
        };

        /// <summary>
        /// Maps each ring time key to the text key copied with it when the source and target are
        /// not JATE.
        /// </summary>
        private Dictionary<string, string> m_CallRingTimeTextDic = new Dictionary<string, string>()
        {
            {"CA_RING_TIME", "CA_RING_TIME_TEXT"},
            {"CA_CONTACT_INPUT1_CALL_RING_TIME", "CA_CONTACT_INPUT1_CALL_RING_TIME_TEXT"},
            {"CA_CONTACT_INPUT2_CALL_RING_TIME", "CA_CONTACT_INPUT2_CALL_RING_TIME_TEXT"},
            {"CA_CONTACT_INPUT3_CALL_RING_TIME", "CA_CONTACT_INPUT3_CALL_RING_TIME_TEXT"},
            {"CA_CONTACT_INPUT4_CALL_RING_TIME", "CA_CONTACT_INPUT4_CALL_RING_TIME_TEXT"},
            {"CA_CONTACT_INPUT5_CALL_RING_TIME", "CA_CONTACT_INPUT5_CALL_RING_TIME_TEXT"},
            {"CA_CONTACT_INPUT6_CALL_RING_TIME", "CA_CONTACT_INPUT6_CALL_RING_TIME_TEXT"},
        };

        /// <summary>
        /// Same keys mapped to the JATE text keys. The source's JATE type decides which text is
        /// read, and the target's decides which text is written.
        /// </summary>
        private Dictionary<string, string> m_CallRingTimeTextForJateDic = new Dictionary<string, string>()
        {
            {"CA_RING_TIME", "CA_RING_TIME_TEXT_FOR_JATE"},
            {"CA_CONTACT_INPUT1_CALL_RING_TIME", "CA_CONTACT_INPUT1_CALL_RING_TIME_TEXT_FOR_JATE"},
            {"CA_CONTACT_INPUT2_CALL_RING_TIME", "CA_CONTACT_INPUT2_CALL_RING_TIME_TEXT_FOR_JATE"},
            {"CA_CONTACT_INPUT3_CALL_RING_TIME", "CA_CONTACT_INPUT3_CALL_RING_TIME_TEXT_FOR_JATE"},
            {"CA_CONTACT_INPUT4_CALL_RING_TIME", "CA_CONTACT_INPUT4_CALL_RING_TIME_TEXT_FOR_JATE"},
            {"CA_CONTACT_INPUT5_CALL_RING_TIME", "CA_CONTACT_INPUT5_CALL_RING_TIME_TEXT_FOR_JATE"},
            {"CA_CONTACT_INPUT6_CALL_RING_TIME", "CA_CONTACT_INPUT6_CALL_RING_TIME_TEXT_FOR_JATE"},
        };

        /// <summary>
        /// Maps each source user sound key to the isSound result of WavFileCheck, or to null when
        /// the check failed. It is cleared at the start of each copy run.
        /// </summary>
        private Dictionary<int, bool?> m_CheckedSoundsList = new Dictionary<int, bool?>();

        /// <summary>
        /// 従来から新IXに項目をコピー
        /// </summary>
        /// <param name="CopyTDataList">セットするデータリスト</param>
        /// <param name="TDataList">読み込んだデータリスト</param>
        /// <param name="strKeyName">キーワード</param>
        /// <param name="strCpyData">コピーする値</param>
        public void IsCopy(ref TerminalDataList CopyTDataList, TerminalDataList TDataList, string strKeyName, string strCpyData)
        {
            // Writes one value to the target, together with the keys that go with it, in two
            // steps.
            try
            {
                // TDataListWrite returns true when it wrote the key. Only then is the same value
                // also written to the NewIX key mapped in m_CopyIxToNewIXDefineDic; for example,
                // FU_PAGING_MAX also writes PA_PAGING_MAX.
                if(SSCommon.TDataListWrite(ref CopyTDataList, strKeyName, strCpyData))
                {
                    if(m_CopyIxToNewIXDefineDic.ContainsKey(strKeyName))
                    {
                        SSCommon.TDataListWrite(ref CopyTDataList, m_CopyIxToNewIXDefineDic[strKeyName], strCpyData);
                    }
                }

                string strSoundNo = string.Empty;
                // Second step, run whether or not the first write succeeded: for a tone kind key,
                // the source's user sound key is read and written to the target, along with its
                // NewIX key. For example, CA_RING_CONF_TONE_VER2 brings CA_RING_CONF_TONE, which
                // also writes CA_RING_CONF_TONE_VER3_CUSTOM.
                if (m_SoundKeyNameDic.ContainsKey(strKeyName))
                {
                    // If the source has no value for the companion key, nothing more is written.
                    if(SSCommon.TDataListRead(TDataList, m_SoundKeyNameDic[strKeyName], out strSoundNo))
                    {
                        if (SSCommon.TDataListWrite(ref CopyTDataList, m_SoundKeyNameDic[strKeyName], strSoundNo))
                        {
                            if (m_CopyIxToNewIXDefineDic.ContainsKey(m_SoundKeyNameDic[strKeyName]))
                            {
                                SSCommon.TDataListWrite(ref CopyTDataList, m_CopyIxToNewIXDefineDic[m_SoundKeyNameDic[strKeyName]], strSoundNo);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Shown and rethrown, which ends CopyData's loop.
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
                throw;
            }
        }

        /// <summary>
        /// ユーザーサウンドのコピー
        /// </summary>
        /// <param name="TDataList">コピー元のデータリスト</param>
        /// <param name="strNum">コピー元の端末番号</param>
        /// <param name="CopyTDataList">コピー先のデータリスト</param>
        /// <param name="CopyTBDataList">コピー先の端末登録情報</param>
        private void UserSoundCopy(TerminalDataList TDataList, string strNum, ref TerminalDataList CopyTDataList, TerminalBaseDataList CopyTBDataList)
        {
            // Adds the source's user sounds to one target. Each entry whose status is not "1",
            // whose file passes the wav check and whose file name is not already on the target
            // gets the lowest free number there, and its wav file is copied.
            try
            {
                TerminalBaseDataList TBDataList = MainDataList.TerminalBaseList[strNum];

                // Source entries are taken in the dictionary's key order.
                int[] tUserSoundsKeyArray = TDataList.UserSounds.Keys.ToArray();
                string strName = string.Empty;
                string tSoundNumber = string.Empty;
                string tFileName = string.Empty;
                string tRegStatus = string.Empty;
                bool bKeyFlg = false;
                // Target keys as read from the database. They are re-read inside the loop because
                // entries are added and removed there.
                int[] tCpUserSoundsKeyArray = CopyTDataList.UserSounds.Keys.ToArray();
                int tWriteMaxNum = 0;
                int tWriteDigitsNum = 0;
                string tCpSoundNumber = string.Empty;
                string tCpName = string.Empty;
                string tCpSoundNumberStr = string.Empty;
                string tCpFileName = string.Empty;

                int tSettingMaxNum = 0;

                string deviceTypeKeyName = string.Empty;
                string strDevice = string.Empty;

                //機種によってユーザー音声最大数を切り替え
                strDevice = SSCommon.TBDataListRead(CopyTBDataList, "BI_DEVICE_TYPE");
                deviceTypeKeyName = MainDataList.DeviceTypes[strDevice].KeyName;
                // Models with an SD card slot take their limit from the SI_USR_SOUND_SET_NO input
                // style; other models are held at 100. The same limit bounds the numbers tried
                // below, and its digit count sets the zero fill.
                if (Device.HasSDCardSlot(deviceTypeKeyName))
                {
                    tSettingMaxNum = MainDataList.InputStyle["SI_USR_SOUND_SET_NO"].MaxInput;
                    tWriteMaxNum = MainDataList.InputStyle["SI_USR_SOUND_SET_NO"].MaxInput;
                    tWriteDigitsNum = SSCommon.GetMaximumNumberOfDisplayDigits(MainDataList.InputStyle["SI_USR_SOUND_SET_NO"].MaxInput);
                }
                else
                {
                    tSettingMaxNum = 100;
                    tWriteMaxNum = 100;
                    tWriteDigitsNum = SSCommon.GetMaximumNumberOfDisplayDigits(100);
                }

                //登録件数のチェック
                if (tCpUserSoundsKeyArray.Length >= tSettingMaxNum)
                {
                    // これ以上登録できない。
                    return;
                }

                // Returns as soon as the target is full, so the remaining source entries are not
                // added.
                for (int i = 0; i < tUserSoundsKeyArray.Length; i++)
                {
                    // Items 0 to 3 of each entry, which GetArrayItem reads by position.
                    strName = SSCommon.GetArrayItem(TDataList.UserSounds[tUserSoundsKeyArray[i]], 0);//ユーザー音声番号
                    tSoundNumber = SSCommon.GetArrayItem(TDataList.UserSounds[tUserSoundsKeyArray[i]], 1);//登録名称
                    tFileName = SSCommon.GetArrayItem(TDataList.UserSounds[tUserSoundsKeyArray[i]], 2);//ファイル名
                    tRegStatus = SSCommon.GetArrayItem(TDataList.UserSounds[tUserSoundsKeyArray[i]], 3);//登録状態

                    //登録状態が 1 以外 かつ、ユーザー音声番号が存在しているかどうか
                    if (!tRegStatus.Equals("1") && !string.IsNullOrEmpty(strName))
                    {
                        // Reset for each source entry, and set when the same file name is found on
                        // the target.
                        bKeyFlg = false;

                        //コピー先のユーザー音声情報を取得
                        tCpUserSoundsKeyArray = CopyTDataList.UserSounds.Keys.ToArray();

                        //コピー先の登録件数のチェック
                        if (tCpUserSoundsKeyArray.Length >= tSettingMaxNum)
                        {
                            // これ以上登録できない。
                            return;
                        }

                        //音声ファイルのパスを作成
                        string strFilepCheck = SSCommon.TDataListRead(TDataList, "SoundDirectory");

                        // The source wav path is SoundDirectory, then the source terminal number,
                        // then item 2 of the entry.
                        strFilepCheck = strFilepCheck + @"\" + strNum;//ファイルパスを作る
                        strFilepCheck = strFilepCheck + @"\" + TDataList.UserSounds[tUserSoundsKeyArray[i]][2];

                        // WavFileCheck runs once per source key per copy run. Its isSound result,
                        // or null for a failed check, is cached in m_CheckedSoundsList and reused
                        // for every later target.
                        bool isSound = false;
                        //一つのファイルに対して
                        if (!m_CheckedSoundsList.ContainsKey(tUserSoundsKeyArray[i]))
                        {
                            if (!SSCommon.WavFileCheck(strFilepCheck, null, ref isSound))
                            {
                                //ファイル異常なので、追加しない
                                m_CheckedSoundsList.Add(tUserSoundsKeyArray[i], null);
                                continue;
                            }
                            m_CheckedSoundsList.Add(tUserSoundsKeyArray[i], isSound);
                        }
                        else if (m_CheckedSoundsList[tUserSoundsKeyArray[i]] == null)
                        {
                            // A sound that failed the check is not added to later targets either.
                            continue;
                        }

                        // A JATE target gets no sound whose cached check result is true. The skip
                        // sets m_VolumeOverErrFlg, so btnCopy_Click ends with its warning instead
                        // of the completion message.
                        if (Device.IsJate(deviceTypeKeyName))
                        {
                            if (m_CheckedSoundsList[tUserSoundsKeyArray[i]] == true)
                            {
                                // JATE機器にはコピーしない
                                m_VolumeOverErrFlg = true;
                                continue;
                            }
                        }

                        //ファイル名がコピー先に存在しているかチェック
                        List<int> selectedNumberList = new List<int>();
                        // Walks the target entries. Entries with an empty item 0 are removed from
                        // the target, the numbers of the rest are gathered, and the walk stops at
                        // a matching file name.
                        for (int j = 0; j < tCpUserSoundsKeyArray.Length; j++)
                        {
                            tCpName = SSCommon.GetArrayItem(CopyTDataList.UserSounds[tCpUserSoundsKeyArray[j]], 0);//コピー先のユーザー音声番号
                            tCpSoundNumberStr = SSCommon.GetArrayItem(CopyTDataList.UserSounds[tCpUserSoundsKeyArray[j]], 1);//コピー先の登録名称
                            tCpFileName = SSCommon.GetArrayItem(CopyTDataList.UserSounds[tCpUserSoundsKeyArray[j]], 2);//コピー先ファイル名

                            if (string.IsNullOrEmpty(tCpName))
                            {
                                // Removing from the dictionary does not change the array being
                                // walked, so the loop goes on over the remaining keys.
                                CopyTDataList.UserSounds.Remove(tCpUserSoundsKeyArray[j]);
                                continue;
                            }

                            selectedNumberList.Add(SSCommon.TryParseInt32(tCpName));

                            // A match means the sound already exists on the target, so nothing is
                            // added. The number list is then incomplete, but it is not used in
                            // that case.
                            if (tFileName.Equals(tCpFileName))
                            {
                                bKeyFlg = true;
                                break;
                            }
                        }

                        //コピー先にファイル名が存在しているかどうか
                        if (!bKeyFlg)
                        {
                            //ユーザー音声番号の追加
                            tCpSoundNumber = string.Empty;
                            // Picks the lowest number from 1 to tWriteMaxNum that is not in use.
                            // For example, target numbers 1, 2 and 4 give 3, zero-filled to
                            // tWriteDigitsNum digits.
                            for (int j = 1; j <= tWriteMaxNum; j++)
                            {
                                if (!selectedNumberList.Contains(j))
                                {
                                    tCpSoundNumber = SSCommon.ZeroFillFormat(j, tWriteDigitsNum);
                                    break;
                                }
                            }

                            // The new entry holds the new number followed by source items 1 to 3
                            // unchanged. Its dictionary key is that number, as the read keys every
                            // entry. The wav file at strFilepCheck is then copied for the target.
                            List<string> list = new List<string>();
                            list.Add(tCpSoundNumber);
                            list.Add(TDataList.UserSounds[tUserSoundsKeyArray[i]][1]);
                            list.Add(TDataList.UserSounds[tUserSoundsKeyArray[i]][2]);//ファイル名
                            list.Add(TDataList.UserSounds[tUserSoundsKeyArray[i]][3]);

                            //コピー先と異なる番号対応
                            CopyTDataList.UserSounds.Add(SSCommon.TryParseInt32(tCpSoundNumber), list);

                            //音声ファイルのコピー（ **.wav ）
                            SSCommon.CopySoundFile(CopyTDataList, CopyTBDataList, strFilepCheck);
                        }
                    }
                }                
            }
            catch (Exception)
            {
                // Rethrown unchanged to CopyData.
                throw;
            }
        }

        /// <summary>
        /// DB書込メソッド
        /// </summary>
        /// <param name="SqlConn">SQLiteConnection SqlConn</param>
        /// <param name="strNum">string strNum</param>
        /// <param name="strSelValue">string strSelValue</param>
        /// <param name="listNode">List<string> listNode</param>
        /// <param name="strDispKey">string strDispKey</param>
        private void CopyData(SQLiteConnection SqlConn, string strNum, string strSelValue, List<string> listNode, string strDispKey)
        {
            // Copies the selected item from terminal strNum to every other registered terminal. It
            // reads the source once, then for each target reads the item's data, filters and
            // converts each key, and writes the target back with ReadWriteSettingFile.
            try
            {
                // Per-run state: the JATE warning flag and the cached wav check results start
                // empty for each copy.
                m_VolumeOverErrFlg = false;
                m_CheckedSoundsList.Clear();

                //コピー元の端末情報取得
                TerminalDataList TDataList = new TerminalDataList();
                SSCommon.SettingDataInit(ref TDataList);
                // Full read of the source, so every key of the item and its companion keys are
                // present.
                SSCommon.IsDBDataAllRead(SqlConn, strNum, ref TDataList, false, null);
                TerminalBaseDataList TBDataList = MainDataList.TerminalBaseList[strNum];

                // The model code indexes MainDataList.DeviceTypes to get the KeyName used by
                // GetDeviceCode and the Device checks.
                string deviceTypeCode = TBDataList.TerminalData["BI_DEVICE_TYPE"];
                string copyOriginDeviceType = MainDataList.DeviceTypes[deviceTypeCode].KeyName;
                // Release type of the source. It is compared below with the target's, as "IX" and
                // "NewIX", to convert or hold back values.
                string copyOriginFileVersion = SSCommon.ChkReleaseType(TBDataList);

                //登録されている端末のキー
                string[] tKeyArray = MainDataList.TerminalBaseList.Keys.ToArray();

                //値のコピー先keyarray取得
                string[] tDspKeyArray = MainDataList.HeaderCaptions.Keys.ToArray();


                string strDst = string.Empty;
                string strCp = string.Empty;

                // Keys to check when saving. The read-only list is copied so the NTP and paging
                // keys can be added to it.
                ReadOnlyCollection<string> listIn = SSCommon.GetSQLListKey(strDispKey);
                List<String> listChk = null;
                if (listIn != null)
                {
                    listChk = new List<string>(listIn);
                }
                // The NTP flag's copy in the registration data (BI_NTP_USE_FLAG) is saved with it.
                if ("NE_NTP_USE_FLAG" == strDispKey)
                {
                    listNode.Add("BI");
                    listChk.Add("BI_NTP_USE_FLAG");
                }
                // So is the Paging maximum's copy in PA_PAGING_MAX, which IsCopy writes with
                // FU_PAGING_MAX and the read fills from it, as the Paging copy saves FU_PAGING_MAX.
                if ("FU_PAGING_MAX" == strDispKey)
                {
                    listNode.Add("PA");
                    listChk.Add("PA_PAGING_MAX");
                }

                ErrChkCommon cmnErr = new ErrChkCommon();
                // Set to true just before each IsInputItem call on the SIP addresses.
                bool isSaveOk = false;

                //ガベージコレクション
                SSCommon.GCCollect();

                string strCount = string.Empty;
                string strCountMsg = string.Empty;
                // Every registered terminal is visited so the counter stays right, but the source
                // itself is skipped. After the item loop, each target is saved with
                // ReadWriteSettingFile using listNode and listChk.
                for (int i = 0; i < tKeyArray.Length; i++)
                {
                    // The position i + 1 and the total terminal count, each passed through
                    // ZeroFillFormat with width 4, replace [ReplaceString] in the progress text.
                    strCount = SSCommon.ZeroFillFormat(i + 1, 4) + "/" + SSCommon.ZeroFillFormat(MainDataList.TerminalBaseList.Count, 4);
                    strCountMsg = MessageCommon.MsgComDataWrite.Replace("[ReplaceString]", strCount);
                    // Invoke runs CountFormChg on the panel's UI thread to update the progress
                    // dialog.
                    this.Invoke(new SSCommon.CountDialogDelegate(SSCommon.CountFormChg), new object[] { strCountMsg });

                    //同じ端末以外なら
                    if (!strNum.Equals(tKeyArray[i]))
                    {
                        //送信データの作成
                        TerminalDataList TDst = new TerminalDataList();
                        //初期化
                        SSCommon.SettingDataInit(ref TDst);
                        //値の取得
                        SSCommon.IsDBDataMinimumRead(SqlConn, tKeyArray[i], ref TDst, strDispKey, false, null);

                        // BI_ writes below go to this entry of MainDataList.TerminalBaseList,
                        // which is passed to ReadWriteSettingFile together with the target's data.
                        TerminalBaseDataList DTBDataList = MainDataList.TerminalBaseList[tKeyArray[i]];

                        deviceTypeCode = DTBDataList.TerminalData["BI_DEVICE_TYPE"];
                        string copyToDeviceType = MainDataList.DeviceTypes[deviceTypeCode].KeyName;
                        // Release type of the target, with the same values as
                        // copyOriginFileVersion.
                        string copyToFileVersion = SSCommon.ChkReleaseType(DTBDataList);

                        //項目の数ほどループ
                        for (int j = 0; j < tDspKeyArray.Length; j++)
                        {
                            //キー情報のチェック
                            if (!MainDataList.HeaderCaptions[tDspKeyArray[j]].Code2.Equals(strSelValue))
                            {
                                // Only keys whose HeaderCaptions Code2 equals the selected item's
                                // display text belong to this copy.
                                continue;
                            }

                            // A key with no input style has no CopyKind and is skipped.
                            if (!MainDataList.InputStyle.ContainsKey(tDspKeyArray[j]))
                            {
                                continue;
                            }

                            //コピー元の機器チェック
                            UInt16 chkDsp = GetDeviceCode(copyOriginDeviceType);
                            // The item's CopyKind is a bit mask of model codes. For example, an
                            // IX-MV source (0x0004) passes with CopyKind 0x0006, and an IX-BA
                            // target (0x0001) then fails the second test and is skipped for this
                            // key.
                            if ((MainDataList.InputStyle[tDspKeyArray[j]].CopyKind & chkDsp) == 0)
                            {
                                continue;
                            }

                            //コピー先の機器チェック
                            chkDsp = GetDeviceCode(copyToDeviceType);
                            if ((MainDataList.InputStyle[tDspKeyArray[j]].CopyKind & chkDsp) == 0)
                            {
                                continue;
                            }

                            //同機種のみのコピーを行う際、判定を変更する
                            if (rbGroup.Checked == true)
                            {
                                // Same-model copy compares each side's compatible model, or the
                                // model itself when it has none, so a model and its compatible
                                // model count as the same.
                                string copyOriginCompatibleDevice = Device.CompatibleDevice.ContainsKey(copyOriginDeviceType) ? Device.CompatibleDevice[copyOriginDeviceType] : copyOriginDeviceType;
                                string copyToCompatibleDevice = Device.CompatibleDevice.ContainsKey(copyToDeviceType) ? Device.CompatibleDevice[copyToDeviceType] : copyToDeviceType;
                                if (copyOriginCompatibleDevice != copyToCompatibleDevice)
                                {
                                    continue;
                                }
                            }

                            //キー項目取得
                            strDst = tDspKeyArray[j];

                            // IX and NewIX stations keep other codes in the option input and relay
                            // output usage keys (IX door release 1 is NewIX 4), the option input
                            // detection time and its unit on other scales, and the relay output time
                            // and its unit in other ranges (IX takes 3-300 sec or 200-2000 msec), so
                            // these go only to a station of the source's generation. So does
                            // FU_DP_GENERIC_AMP_PAGING, which the panel writes with its ring tone
                            // output key (CU_AUDIO_OUTPUT on IX, DS_RCV_SOUND_OUTPUT on NewIX), and so
                            // do the speed dial keys (DS_SPEEDDIAL_BTN_n, _VER3, _DEVICE_LIST and the
                            // rest), whose function codes differ (NewIX All Message Paging 6 is no IX-MV
                            // function) and whose priority the IX-MV keeps in DS_SPEEDDIAL_BTN_n.
                            if ((strDst == "FU_DP_GENERIC_AMP_PAGING" || strDst.StartsWith("DS_SPEEDDIAL_BTN_") || strDst.StartsWith("CU_CONTACT_") && (strDst.Contains("_USAGE") || strDst.Contains("_DECISION_TIME") || strDst.Contains("_OUTPUT_TIME"))) && copyOriginFileVersion != copyToFileVersion)
                            {
                                continue;
                            }

                            // Option input n's paging destination goes only where input n is a paging
                            // input (usage 4, 5 or 6, the inputs the Paging panel offers) on both the
                            // source and the target; its sound and ringing count only where input n is
                            // a Message Paging Input (5) on both, the only usage whose panel opens them.
                            if (strDst.StartsWith("PA_CONTACT_INPUT") && strDst.Contains("_DST_"))
                            {
                                string[] pagingUsages = strDst.Contains("_DST_SOUND_") || strDst.EndsWith("_RINGING_COUNT") ? new[] { "5" } : new[] { "4", "5", "6" };
                                // "PA_CONTACT_INPUT" is 16 characters long, so the character at
                                // index 16 is the input number. For example,
                                // PA_CONTACT_INPUT3_DST_… gives CU_CONTACT_INPUT_3_USAGE_VER3.
                                string strUsageKey = "CU_CONTACT_INPUT_" + strDst.Substring(16, 1) + "_USAGE_VER3";
                                // The usage is read from the source's full data and from the
                                // target's minimum read, and both must be in the list.
                                if (!pagingUsages.Contains(SSCommon.TDataListRead(TDataList, strUsageKey)) || !pagingUsages.Contains(SSCommon.TDataListRead(TDst, strUsageKey)))
                                {
                                    continue;
                                }
                            }

                            // Nothing else runs for this key after the switch, so continue and
                            // break both move on to the next key.
                            switch (strDst)
                            {
                                //呼出鳴動時間（テキスト）（コピーしない）
                                case "CA_RING_TIME_TEXT":
                                    // These text, monitor-time and paging sound keys are not
                                    // copied on their own. Their values are written in the cases
                                    // for the ring times, DS_MAX_CALL_TIME,
                                    // DS_MAX_MONITOR_TIME_SELECT and
                                    // DS_PAGING_NOTICE_TONE_KIND_NO.
                                    break;
                                case "CA_RING_TIME_TEXT_FOR_JATE":
                                    break;
                                //呼出鳴動時間詳細時間（テキスト）（コピーしない）
                                case "CA_CONTACT_INPUT1_CALL_RING_TIME_TEXT":
                                    break;
                                case "CA_CONTACT_INPUT1_CALL_RING_TIME_TEXT_FOR_JATE":
                                    break;
                                case "CA_CONTACT_INPUT2_CALL_RING_TIME_TEXT":
                                    break;
                                case "CA_CONTACT_INPUT2_CALL_RING_TIME_TEXT_FOR_JATE":
                                    break;
                                case "CA_CONTACT_INPUT3_CALL_RING_TIME_TEXT":
                                    break;
                                case "CA_CONTACT_INPUT3_CALL_RING_TIME_TEXT_FOR_JATE":
                                    break;
                                case "CA_CONTACT_INPUT4_CALL_RING_TIME_TEXT":
                                    break;
                                case "CA_CONTACT_INPUT4_CALL_RING_TIME_TEXT_FOR_JATE":
                                    break;
                                case "CA_CONTACT_INPUT5_CALL_RING_TIME_TEXT":
                                    break;
                                case "CA_CONTACT_INPUT5_CALL_RING_TIME_TEXT_FOR_JATE":
                                    break;
                                case "CA_CONTACT_INPUT6_CALL_RING_TIME_TEXT":
                                    break;
                                case "CA_CONTACT_INPUT6_CALL_RING_TIME_TEXT_FOR_JATE":
                                    break;
                                //ページング通知音種別（JATE仕様）
                                case "DS_PAGING_NOTICE_TONE_KIND_CUSTOM":
                                    break;
                                case "DS_MAX_CALL_TIME_TEXT":
                                    break;
                                case "DS_MAX_MONITOR_TIME":
                                    break;
                                case "DS_MAX_MONITOR_TIME_VER3":
                                    break;

                                //コピー元：ハイレート
                                //コピー先：ロー レート
                                case "NE_VIDEO_1_FRAMERATE":
                                case "NE_VIDEO_2_FRAMERATE":
                                    //値チェック
                                    if (!SSCommon.TDataListRead(TDataList, strDst, out strCp))
                                    {
                                        // A key missing from the source is skipped.
                                        continue;
                                    }

                                    //コピー先IXチェック
                                    if (copyToFileVersion == "IX")
                                    {
                                        //値の存在チェック
                                        if (!ComboBoxItems.VideoFramerate.Contains(strCp))
                                        {
                                            // An IX target takes the frame rate only if it is one
                                            // of ComboBoxItems.VideoFramerate. Other targets take
                                            // any value.
                                            continue;
                                        }

                                        //値のコピー有無
                                        IsCopy(ref TDst, TDataList, strDst, strCp);
                                    }
                                    else
                                    {
                                        //値のコピー有無
                                        IsCopy(ref TDst, TDataList, strDst, strCp);
                                    }
                                    break;

                                //コピー元：ハイレート
                                //コピー先：ロー レート
                                case "NE_VIDEO_1_BITRATE":
                                case "NE_VIDEO_2_BITRATE":
                                    //値チェック
                                    if (!SSCommon.TDataListRead(TDataList, strDst, out strCp))
                                    {
                                        continue;
                                    }

                                    //コピー先IXチェック
                                    if (copyToFileVersion == "IX")
                                    {
                                        //値の存在チェック
                                        if (!ComboBoxItems.VideoBitrate.Contains(strCp))
                                        {
                                            // Same rule for the bit rate, using
                                            // ComboBoxItems.VideoBitrate.
                                            continue;
                                        }

                                        //値のコピー有無
                                        IsCopy(ref TDst, TDataList, strDst, strCp);
                                    }
                                    else
                                    {
                                        //値のコピー有無
                                        IsCopy(ref TDst, TDataList, strDst, strCp);
                                    }
                                    break;

                                case "NE_VIDEO_1_ENCODER":
                                    //値チェック
                                    if (!SSCommon.TDataListRead(TDataList, strDst, out strCp))
                                    {
                                        continue;
                                    }

                                    //コピー先がカメラ付きのIXドアホンの場合のみコピー
                                    if (!Device.HasCamera(copyToDeviceType) || !Device.IsIXDoorphone(copyToDeviceType))
                                    {
                                        continue;
                                    }
                                    else
                                    {
                                        //値のコピー有無
                                        IsCopy(ref TDst, TDataList, strDst, strCp);
                                    }
                                    break;

                                //ビデオ解像度を520x390（4:3）に設定できない
                                case "NE_VIDEO_2_RESOLUTION":
                                    //値チェック
                                    if (!SSCommon.TDataListRead(TDataList, strDst, out strCp))
                                    {
                                        continue;
                                    }

                                    //コピー先IXチェック
                                    if (copyToFileVersion == "IX")
                                    {
                                        //値の存在チェック
                                        if (!ComboBoxItems.VideoResolution.ContainsKey(strCp))
                                        {
                                            // An IX target needs the resolution to be a key of
                                            // ComboBoxItems.VideoResolution. Other targets take
                                            // any value.
                                            continue;
                                        }

                                        //値のコピー有無
                                        IsCopy(ref TDst, TDataList, strDst, strCp);
                                    }
                                    else
                                    {
                                        //値のコピー有無
                                        IsCopy(ref TDst, TDataList, strDst, strCp);
                                    }
                                    break;

                                // Either VMS key writes its value to both keys. If both keys
                                // belong to the item, the one later in HeaderCaptions order sets
                                // both.
                                case "NE_VIDEO_VMS_TYPE_DOORPHONE":
                                case "NE_VIDEO_VMS_TYPE_INTERPHONE":
                                    //値チェック
                                    if (!SSCommon.TDataListRead(TDataList, strDst, out strCp))
                                    {
                                        continue;
                                    }

                                    //値のコピー有無
                                    IsCopy(ref TDst, TDataList, "NE_VIDEO_VMS_TYPE_DOORPHONE", strCp);

                                    //値のコピー有無
                                    IsCopy(ref TDst, TDataList, "NE_VIDEO_VMS_TYPE_INTERPHONE", strCp);
                                    break;

                                //コピー元：WAVE 音質重視
                                //コピー先：IXの場合は非対応
                                case "NE_AUDIO_ENCODER":
                                    //値チェック
                                    if (!SSCommon.TDataListRead(TDataList, strDst, out strCp))
                                    {
                                        continue;
                                    }

                                    //コピー先IXチェック
                                    if (copyToFileVersion == "IX")
                                    {
                                        //値の存在チェック
                                        if (!ComboBoxItems.AudioEncoderIX.ContainsKey(strCp))
                                        {
                                            // An IX target needs the encoder to be a key of
                                            // ComboBoxItems.AudioEncoderIX. Other targets take any
                                            // value.
                                            continue;
                                        }

                                        //値のコピー有無
                                        IsCopy(ref TDst, TDataList, strDst, strCp);
                                    }
                                    else
                                    {
                                        //値のコピー有無
                                        IsCopy(ref TDst, TDataList, strDst, strCp);
                                    }
                                    break;

                                //時刻合わせ方法をNTPサーバにする設定
                                case "BI_NTP_USE_FLAG":
                                    //値のコピー
                                    if (!SSCommon.TBDataListRead(TBDataList, strDst, out strCp))
                                    {
                                        // The value comes from the source's registration data, not
                                        // its settings data.
                                        continue;
                                    }

                                    //端末登録画面との連携
                                    if (DTBDataList.TerminalData.ContainsKey(strDst))
                                    {
                                        // BI_NTP_USE_FLAG is read from the source registration
                                        // data. If the target's registration data has the key,
                                        // both the BI flag and the NE flag there get the value.
                                        // The NE flag in the target settings gets it too, if
                                        // that flag exists.
                                        SSCommon.TBDataListWrite(ref DTBDataList, strDst, strCp);
                                        SSCommon.TBDataListWrite(ref DTBDataList, "NE_NTP_USE_FLAG", strCp);
                                    }
                                    if (TDst.TerminalData.ContainsKey("NE_NTP_USE_FLAG"))
                                    {
                                        SSCommon.TDataListWrite(ref TDst, "NE_NTP_USE_FLAG", strCp);
                                    }
                                    break;
                                // The NE flag from the source's settings. For this item, CopyData
                                // adds BI and BI_NTP_USE_FLAG to the groups and keys that are
                                // saved.
                                case "NE_NTP_USE_FLAG":
                                    //値のコピー
                                    if (!SSCommon.TDataListRead(TDataList, strDst, out strCp))
                                    {
                                        continue;
                                    }

                                    //端末登録画面との連携
                                    if (DTBDataList.TerminalData.ContainsKey(strDst))
                                    {
                                        // This mirrors the BI_NTP_USE_FLAG case. The NE value from
                                        // the source settings goes to both flags in the target
                                        // registration data and to the target settings.
                                        SSCommon.TBDataListWrite(ref DTBDataList, "BI_NTP_USE_FLAG", strCp);
                                        SSCommon.TBDataListWrite(ref DTBDataList, strDst, strCp);
                                    }
                                    if (TDst.TerminalData.ContainsKey(strDst))
                                    {
                                        SSCommon.TDataListWrite(ref TDst, strDst, strCp);
                                    }
                                    break;

                                //SIPサーバアドレス（IPv4）
                                case "NE_IPV4_PRIMARY_SIP_ADDR":
                                case "NE_IPV4_SECONDARY_SIP_ADDR":
                                case "NE_IPV4_TERTIARY_SIP_ADDR":
                                    //値チェック
                                    if (!SSCommon.TDataListRead(TDataList, strDst, out strCp))
                                    {
                                        continue;
                                    }

                                    //コピー先IXかチェック
                                    if (copyToFileVersion == "IX")
                                    {
                                        // For IX targets, all three addresses are checked with the
                                        // primary address rules, and a failing value is not copied
                                        // at all.
                                        isSaveOk = true;
                                        if (cmnErr.IsInputItem("NE_IPV4_PRIMARY_SIP_ADDR", strCp, isSaveOk))
                                        {
                                            //値のコピー有無
                                            IsCopy(ref TDst, TDataList, strDst, strCp);

                                            //端末登録画面との連携
                                            SSCommon.TBDataListWrite(ref DTBDataList, strDst, strCp);
                                        }
                                    }
                                    else
                                    {
                                        //値のコピー有無
                                        IsCopy(ref TDst, TDataList, strDst, strCp);

                                        //端末登録画面との連携
                                        SSCommon.TBDataListWrite(ref DTBDataList, strDst, strCp);
                                    }
                                    break;
                                //SIPサーバアドレス（IPv6）
                                case "NE_IPV6_PRIMARY_SIP_ADDR":
                                case "NE_IPV6_SECONDARY_SIP_ADDR":
                                case "NE_IPV6_TERTIARY_SIP_ADDR":
                                    //値チェック
                                    if (!SSCommon.TDataListRead(TDataList, strDst, out strCp))
                                    {
                                        continue;
                                    }

                                    //コピー先IXかチェック
                                    if (copyToFileVersion == "IX")
                                    {
                                        isSaveOk = true;
                                        // IPv6 addresses are checked the same way, but unlike IPv4
                                        // they are not mirrored to the registration data.
                                        if (cmnErr.IsInputItem("NE_IPV6_PRIMARY_SIP_ADDR", strCp, isSaveOk))
                                        {
                                            //値のコピー有無
                                            IsCopy(ref TDst, TDataList, strDst, strCp);
                                        }
                                    }
                                    else
                                    {
                                        //値のコピー有無
                                        IsCopy(ref TDst, TDataList, strDst, strCp);
                                    }
                                    break;

                                case "SI_USR_SOUND_SET":
                                    // The whole user sound list is handled at once, and the key
                                    // itself is not written.
                                    UserSoundCopy(TDataList, strNum, ref TDst, DTBDataList);
                                    break;

                                //呼出鳴動時間
                                case "CA_RING_TIME":
                                case "CA_CONTACT_INPUT1_CALL_RING_TIME":
                                case "CA_CONTACT_INPUT2_CALL_RING_TIME":
                                case "CA_CONTACT_INPUT3_CALL_RING_TIME":
                                case "CA_CONTACT_INPUT4_CALL_RING_TIME":
                                case "CA_CONTACT_INPUT5_CALL_RING_TIME":
                                case "CA_CONTACT_INPUT6_CALL_RING_TIME":
                                    //値のコピー
                                    if (!SSCommon.TDataListRead(TDataList, strDst, out strCp))
                                    {
                                        continue;
                                    }

                                    if(Device.IsJate(copyToDeviceType) && "-1" == strCp)
                                    {
                                        // JATE機器は「鳴動しない」を選択できない
                                        continue;
                                    }

                                    // The time is written before the text check, so a text out of
                                    // range for a JATE target leaves the new time with the
                                    // target's old text.
                                    SSCommon.TDataListWrite(ref TDst, strDst, strCp);

                                    // The text key follows the source's JATE type. For example, a
                                    // JATE source with CA_RING_TIME reads
                                    // CA_RING_TIME_TEXT_FOR_JATE.
                                    strCp = SSCommon.TDataListRead(TDataList, Device.IsJate(copyOriginDeviceType) ? m_CallRingTimeTextForJateDic[strDst] : m_CallRingTimeTextDic[strDst]);

                                    if (Device.IsJate(copyToDeviceType))
                                    {
                                        // A JATE target takes the text only if it lies between
                                        // MinInput and MaxInput of the input style of its JATE
                                        // text key.
                                        if(MainDataList.InputStyle[m_CallRingTimeTextForJateDic[strDst]].MinInput > SSCommon.TryParseInt32(strCp) ||
                                            MainDataList.InputStyle[m_CallRingTimeTextForJateDic[strDst]].MaxInput < SSCommon.TryParseInt32(strCp))
                                        {
                                            continue;
                                        }

                                        SSCommon.TDataListWrite(ref TDst, m_CallRingTimeTextForJateDic[strDst], strCp);
                                    }
                                    else
                                    {
                                        SSCommon.TDataListWrite(ref TDst, m_CallRingTimeTextDic[strDst], strCp);
                                    }
                                    break;
                                case "FU_SMTP_SERVER_NAME":
                                    //IDとPASSWORDが含まれている場合、コピー先がIXならコピーしない
                                    if(!SSCommon.TDataListRead(TDataList, strDst, out strCp) || (strCp.Contains(":") && "IX" == copyToFileVersion))
                                    {
                                        continue;
                                    }

                                    IsCopy(ref TDst, TDataList, strDst, strCp);
                                    break;

                                //ページング通知音種別/呼出通知音種別
                                case "DS_PAGING_NOTICE_TONE_KIND_NO":
                                    //値のコピー
                                    if (!SSCommon.TDataListRead(TDataList, strDst, out strCp))
                                    {
                                        continue;
                                    }

                                    //コピー元NewIXかチェック
                                    if (copyOriginFileVersion == "NewIX")
                                    {
                                        // When a NewIX source copies to an older target, the tone
                                        // must be a key of ComboBoxItems.PagingNoticeTone.
                                        if (copyToFileVersion != "NewIX")
                                        {
                                            //選択肢にないか
                                            if (!ComboBoxItems.PagingNoticeTone.ContainsKey(strCp))
                                            {
                                                continue;
                                            }

                                            //値のコピー有無
                                            IsCopy(ref TDst, TDataList, strDst, strCp);
                                        }
                                        else
                                        {
                                            // Between NewIX terminals, any tone other than "12" is
                                            // copied with IsCopy, which also writes its companion
                                            // key.
                                            if (strCp != "12")
                                            {
                                                IsCopy(ref TDst, TDataList, strDst, strCp);
                                                continue;
                                            }
                                            //コピー対象のユーザー音声データを取得する
                                            string strUserSoundData = string.Empty;
                                            // For "12", the companion key holds the source's user
                                            // sound number. Item 1 of that entry is then looked
                                            // for on the target.
                                            string tSoundNumAndFilename = SSCommon.TDataListRead(TDataList, m_SoundKeyNameDic[strDst]);
                                            strUserSoundData = SSCommon.GetArrayItem(TDataList.UserSounds[SSCommon.TryParseInt32(tSoundNumAndFilename)], 1);
                                            //コピー先に同じユーザー音声が登録されている場合のみ設定する
                                            bool isExistsSameFilename = false;
                                            foreach (var tempKey in TDst.UserSounds.Keys)
                                            {
                                                if (strUserSoundData == SSCommon.GetArrayItem(TDst.UserSounds[tempKey], 1))
                                                {
                                                    isExistsSameFilename = true;
                                                    // The target's own number (item 0) of the matching
                                                    // entry is written as the companion, because numbers
                                                    // differ between terminals.
                                                    strUserSoundData = SSCommon.GetArrayItem(TDst.UserSounds[tempKey], 0);
                                                    break;
                                                }
                                            }
                                            if (!isExistsSameFilename)
                                            {
                                                // Without the same sound on the target, neither the
                                                // tone nor its number is written.
                                                continue;
                                            }

                                            SSCommon.TDataListWrite(ref TDst, strDst, strCp);
                                            SSCommon.TDataListWrite(ref TDst, m_SoundKeyNameDic[strDst], strUserSoundData);
                                        }
                                    }
                                    else
                                    {
                                        //値のコピー有無
                                        IsCopy(ref TDst, TDataList, strDst, strCp);
                                    }
                                    break;

                                //最大着信時間のコピー
                                case "DS_MAX_CALL_TIME":
                                    //値のコピー
                                    if (!SSCommon.TDataListRead(TDataList, strDst, out strCp) || (strCp == "-1" && copyToDeviceType == "IX-MV"))
                                    {
                                        // break skips the key just as continue would here. An
                                        // IX-MV target does not get "-1".
                                        break;
                                    }

                                    //値のコピー有無
                                    SSCommon.TDataListWrite(ref TDst, strDst, strCp);

                                    //値のコピー
                                    SSCommon.TDataListWrite(ref TDst, "DS_MAX_CALL_TIME_TEXT", SSCommon.TDataListRead(TDataList, "DS_MAX_CALL_TIME_TEXT"));
                                    // The text key is copied from the source without a check,
                                    // together with the time.
                                    break;

                                //最大モニター時間のコピー
                                case "DS_MAX_MONITOR_TIME_SELECT":
                                    //値のコピー
                                    // An IX-MV target is left alone for "-1" and for a source time
                                    // (DS_MAX_MONITOR_TIME_VER3, 10-180) its own DS_MAX_MONITOR_TIME refuses.
                                    if (!SSCommon.TDataListRead(TDataList, strDst, out strCp) || (copyToDeviceType == "IX-MV"
                                        && (strCp == "-1" || !cmnErr.IsInputItem("DS_MAX_MONITOR_TIME", SSCommon.TDataListRead(TDataList, "DS_MAX_MONITOR_TIME_VER3")))))
                                    {
                                        continue;
                                    }

                                    //値のコピー有無
                                    SSCommon.TDataListWrite(ref TDst, strDst, strCp);

                                    //3種類ある時は、全部に値を設定する
                                    if (Device.IsInterphone(copyOriginDeviceType))
                                    {
                                        // Interphone sources also set both monitor time keys: an
                                        // IX source takes them from DS_MAX_MONITOR_TIME, any other
                                        // from DS_MAX_MONITOR_TIME_VER3. Other sources copy only
                                        // the select key.
                                        if (Device.IsIxTerminal(copyOriginDeviceType))
                                        {
                                            SSCommon.TDataListWrite(ref TDst, "DS_MAX_MONITOR_TIME", SSCommon.TDataListRead(TDataList, "DS_MAX_MONITOR_TIME"));
                                            SSCommon.TDataListWrite(ref TDst, "DS_MAX_MONITOR_TIME_VER3", SSCommon.TDataListRead(TDataList, "DS_MAX_MONITOR_TIME"));
                                            break;
                                        }
                                        else
                                        {
                                            SSCommon.TDataListWrite(ref TDst, "DS_MAX_MONITOR_TIME", SSCommon.TDataListRead(TDataList, "DS_MAX_MONITOR_TIME_VER3"));
                                            SSCommon.TDataListWrite(ref TDst, "DS_MAX_MONITOR_TIME_VER3", SSCommon.TDataListRead(TDataList, "DS_MAX_MONITOR_TIME_VER3"));

                                            break;
                                        }
                                    }
                                    break;

                                // Generic path: registration data first, then settings data, with
                                // user sound kind keys matched against the target's own sounds.
                                default:
                                    //コピー先の端末登録情報への値のコピー
                                    if (DTBDataList.TerminalData.ContainsKey(strDst))
                                    {
                                        //連携したい名前を変更
                                        if (strDst.Equals("BI_ADMIN_ID"))
                                        {
                                            // Before the target's admin ID is overwritten, its
                                            // current value is kept in BI_COMMUNICATION_MEMO_A if
                                            // that memo is empty. The password goes to memo B the
                                            // same way.
                                            strCp = SSCommon.TBDataListRead(DTBDataList, "BI_COMMUNICATION_MEMO_A");
                                            if (string.IsNullOrEmpty(strCp))
                                            {
                                                SSCommon.TBDataListWrite(ref DTBDataList, "BI_COMMUNICATION_MEMO_A", SSCommon.TBDataListRead(DTBDataList, strDst));
                                            }
                                        }

                                        if (strDst.Equals("BI_ADMIN_PASS"))
                                        {
                                            strCp = SSCommon.TBDataListRead(DTBDataList, "BI_COMMUNICATION_MEMO_B");
                                            if (string.IsNullOrEmpty(strCp))
                                            {
                                                SSCommon.TBDataListWrite(ref DTBDataList, "BI_COMMUNICATION_MEMO_B", SSCommon.TBDataListRead(DTBDataList, strDst));
                                            }
                                        }
                                        //値のコピー有無
                                        if (SSCommon.TBDataListRead(TBDataList, strDst, out strCp))
                                        {
                                            // As a Station View save, BI_TIMEZONE is written from the
                                            // zone in BI_TIMEZONE_VER2, "78" as "UTC+09:00".
                                            if (strDst.Equals("BI_TIMEZONE")) strCp = "78" == SSCommon.TBDataListRead(TBDataList, "BI_TIMEZONE_VER2") ? "UTC+09:00" : SSCommon.TBDataListRead(TBDataList, "BI_TIMEZONE_VER2");
                                            // Copied only when the target's registration data
                                            // already has the key and the source has a value.
                                            SSCommon.TBDataListWrite(ref DTBDataList, strDst, strCp);
                                        }
                                    }

                                    //値のコピー
                                    if (SSCommon.TDataListRead(TDataList, strDst, out strCp))
                                    {
                                        //値のコピー有無
                                        if (m_SoundKeyNameDic.ContainsKey(strDst))
                                        {
                                            // Tone kind key: its value decides how the key is
                                            // copied, or whether it is copied at all.
                                            string strFileName = string.Empty;
                                            switch (strCp)
                                            {
                                                //ユーザー音声1~100
                                                case "12":
                                                    // Older sources keep the companion value directly. A
                                                    // NewIX source keeps a number, which is resolved to
                                                    // item 1 of its user sound entry.
                                                    strFileName = SSCommon.TDataListRead(TDataList, m_SoundKeyNameDic[strDst]);
                                                    if (copyOriginFileVersion == "NewIX")
                                                    {
                                                        string tSoundNumAndFilename = SSCommon.TDataListRead(TDataList, m_SoundKeyNameDic[strDst]);
                                                        strFileName = SSCommon.GetArrayItem(TDataList.UserSounds[SSCommon.TryParseInt32(tSoundNumAndFilename)], 1);
                                                    }


                                                    bool isExistsSameFilename = false;
                                                    foreach (var tempKey in TDst.UserSounds.Keys)
                                                    {
                                                        if (strFileName == SSCommon.GetArrayItem(TDst.UserSounds[tempKey], 1))
                                                        {
                                                            // An older target keeps the same text as its
                                                            // companion value. A NewIX target gets the number
                                                            // (item 0) of its matching entry instead.
                                                            isExistsSameFilename = true;
                                                            //コピー先が従来機器の場合はファイル名のみを設定するので終了
                                                            if (copyToFileVersion != "NewIX")
                                                            {
                                                                break;
                                                            }

                                                            strFileName = SSCommon.GetArrayItem(TDst.UserSounds[tempKey], 0);
                                                            break;
                                                        }
                                                    }
                                                    if (!isExistsSameFilename)
                                                    {
                                                        continue;
                                                    }

                                                    // The kind key and its companion are each written
                                                    // together with their NewIX keys, as in IsCopy.
                                                    if (SSCommon.TDataListWrite(ref TDst, strDst, strCp) && m_CopyIxToNewIXDefineDic.ContainsKey(strDst))
                                                    {
                                                        SSCommon.TDataListWrite(ref TDst, m_CopyIxToNewIXDefineDic[strDst], strCp);
                                                    }

                                                    if(SSCommon.TDataListWrite(ref TDst, m_SoundKeyNameDic[strDst], strFileName) && m_CopyIxToNewIXDefineDic.ContainsKey(m_SoundKeyNameDic[strDst]))
                                                    {
                                                        SSCommon.TDataListWrite(ref TDst, m_CopyIxToNewIXDefineDic[m_SoundKeyNameDic[strDst]], strFileName);
                                                    }
                                                    break;

                                                // 呼出ボタン使用可能※機種がIX-Eと一体型の場合
                                                case "19":
                                                    // コピー先の機種チェック
                                                    if (!("IX-EA" == copyToDeviceType || "IX-EAT" == copyToDeviceType || "IX-DVM" == copyToDeviceType || "IX-FA" == copyToDeviceType))
                                                    {
                                                        // Targets other than IX-EA, IX-EAT, IX-DVM and IX-FA
                                                        // leave the key unchanged.
                                                        break;
                                                    }
                                                    // コピー先の処理
                                                    IsCopy(ref TDst, TDataList, strDst, strCp);
                                                    break;

                                                // 呼出音デフォルト
                                                case "20":
                                                    //IX-SPMICの場合のみ設定
                                                    if (copyToDeviceType != "IX-SPMIC")
                                                    {
                                                        continue;
                                                    }

                                                    IsCopy(ref TDst, TDataList, strDst, strCp);
                                                    break;

                                                default:
                                                    //既定の音声、またはコピー先がNewIXの場合にコピー
                                                    if (ComboBoxItems.DefaultSound.ContainsKey(strCp))
                                                    {
                                                        IsCopy(ref TDst, TDataList, strDst, strCp);
                                                    }
                                                    else if ("NewIX" == copyToFileVersion)
                                                    {
                                                        IsCopy(ref TDst, TDataList, strDst, strCp);
                                                    }
                                                    break;
                                            }
                                        }
                                        else if (!m_SoundKeyNameDic.ContainsValue(strDst))
                                        {
                                            // Companion keys, the values of m_SoundKeyNameDic, are
                                            // not copied here; they move only together with their
                                            // kind key.
                                            IsCopy(ref TDst, TDataList, strDst, strCp);
                                            // An IX station's Relay Output save also writes output 1's
                                            // time and usage to the FU_CONTACT_OUTPUT_1 keys, so a copied
                                            // one goes there too.
                                            if ("IX" == copyToFileVersion && m_IxContactOutput1Dic.ContainsKey(strDst))
                                            {
                                                SSCommon.TDataListWrite(ref TDst, m_IxContactOutput1Dic[strDst], strCp);
                                            }
                                        }
                                    }
                                    break;
                            }
                        }

                        //DB更新
                        SSCommon.ReadWriteSettingFile(SqlConn, tKeyArray[i], TDst, DTBDataList, listNode, listChk, false);
                    }
                }
            }
            catch (Exception ex)
            {
                // An error ends the loop and is shown here without being rethrown, so
                // btnCopy_Click still goes on to its final message.
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
            finally
            {
                // Commits whatever targets were written, even after an error part way through the
                // list.
                SQLCommon.Commit();
            }
        }

        #endregion private メソッド

        #region 変更を破棄する

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">是否释放</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's components container only on explicit disposal.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.grpSwitch = new System.Windows.Forms.GroupBox();
            this.lblChangeTerm = new System.Windows.Forms.Label();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnBack = new System.Windows.Forms.Button();
            this.cmbTerNumber = new SupportTool.Controls.BaseComboBoxNoEdit();
            this.btnExe = new System.Windows.Forms.Button();
            this.lblChangeTermNo = new System.Windows.Forms.Label();
            this.lblChangeTermType = new System.Windows.Forms.Label();
            this.cmbTerKind = new SupportTool.Controls.BaseComboBoxNoEdit();
            this.grpSelect = new System.Windows.Forms.GroupBox();
            this.txtSelectTerNumber = new SupportTool.Controls.BaseTextBoxNoEdit();
            this.lblTermNo = new System.Windows.Forms.Label();
            this.lblTermType = new System.Windows.Forms.Label();
            this.lblLocation = new System.Windows.Forms.Label();
            this.txtSelectTerKind = new SupportTool.Controls.BaseTextBoxNoEdit();
            this.lblTermName = new System.Windows.Forms.Label();
            this.txtSelectTerLocation = new SupportTool.Controls.BaseTextBoxNoEdit();
            this.txtSelectTerName = new SupportTool.Controls.BaseTextBoxNoEdit();
            this.grpCopy = new System.Windows.Forms.GroupBox();
            this.btnCopy = new System.Windows.Forms.Button();
            this.lblCopyMarkText = new System.Windows.Forms.Label();
            this.lblCopyItem = new System.Windows.Forms.Label();
            this.cmbCopyItem = new SupportTool.Controls.BaseComboBoxNoEdit();
            this.rbGroup = new System.Windows.Forms.RadioButton();
            this.rbAll = new System.Windows.Forms.RadioButton();
            this.lblCopyInputItem = new System.Windows.Forms.Label();
            this.grpSwitch.SuspendLayout();
            this.grpSelect.SuspendLayout();
            this.grpCopy.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpSwitch
            // 
            this.grpSwitch.Controls.Add(this.lblChangeTerm);
            this.grpSwitch.Controls.Add(this.btnNext);
            this.grpSwitch.Controls.Add(this.btnBack);
            this.grpSwitch.Controls.Add(this.cmbTerNumber);
            this.grpSwitch.Controls.Add(this.btnExe);
            this.grpSwitch.Controls.Add(this.lblChangeTermNo);
            this.grpSwitch.Controls.Add(this.lblChangeTermType);
            this.grpSwitch.Controls.Add(this.cmbTerKind);
            this.grpSwitch.Location = new System.Drawing.Point(373, 3);
            this.grpSwitch.Name = "grpSwitch";
            this.grpSwitch.Size = new System.Drawing.Size(371, 129);
            this.grpSwitch.TabIndex = 1;
            this.grpSwitch.TabStop = false;
            // 
            // lblChangeTerm
            // 
            this.lblChangeTerm.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.lblChangeTerm.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblChangeTerm.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblChangeTerm.Location = new System.Drawing.Point(6, 12);
            this.lblChangeTerm.Name = "lblChangeTerm";
            this.lblChangeTerm.Size = new System.Drawing.Size(359, 25);
            this.lblChangeTerm.TabIndex = 0;
            this.lblChangeTerm.Text = "編集する端末を変更する";
            this.lblChangeTerm.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnNext
            // 
            this.btnNext.BackColor = System.Drawing.Color.Transparent;
            this.btnNext.Location = new System.Drawing.Point(256, 90);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(109, 32);
            this.btnNext.TabIndex = 7;
            this.btnNext.Text = "次の端末";
            this.btnNext.UseVisualStyleBackColor = false;
            // 
            // btnBack
            // 
            this.btnBack.BackColor = System.Drawing.Color.Transparent;
            this.btnBack.Location = new System.Drawing.Point(6, 90);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(109, 32);
            this.btnBack.TabIndex = 5;
            this.btnBack.Text = "前の端末";
            this.btnBack.UseVisualStyleBackColor = false;
            // 
            // cmbTerNumber
            // 
            this.cmbTerNumber.BackColor = System.Drawing.Color.White;
            this.cmbTerNumber.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbTerNumber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTerNumber.FormattingEnabled = true;
            this.cmbTerNumber.KeyName = "";
            this.cmbTerNumber.Location = new System.Drawing.Point(115, 63);
            this.cmbTerNumber.Name = "cmbTerNumber";
            this.cmbTerNumber.Size = new System.Drawing.Size(250, 20);
            this.cmbTerNumber.TabIndex = 4;
            // 
            // btnExe
            // 
            this.btnExe.Location = new System.Drawing.Point(115, 90);
            this.btnExe.Name = "btnExe";
            this.btnExe.Size = new System.Drawing.Size(141, 32);
            this.btnExe.TabIndex = 6;
            this.btnExe.Text = "切替";
            this.btnExe.UseVisualStyleBackColor = true;
            // 
            // lblChangeTermNo
            // 
            this.lblChangeTermNo.AutoSize = true;
            this.lblChangeTermNo.Location = new System.Drawing.Point(6, 66);
            this.lblChangeTermNo.Name = "lblChangeTermNo";
            this.lblChangeTermNo.Size = new System.Drawing.Size(53, 12);
            this.lblChangeTermNo.TabIndex = 3;
            this.lblChangeTermNo.Text = "端末番号";
            // 
            // lblChangeTermType
            // 
            this.lblChangeTermType.AutoSize = true;
            this.lblChangeTermType.Location = new System.Drawing.Point(6, 42);
            this.lblChangeTermType.Name = "lblChangeTermType";
            this.lblChangeTermType.Size = new System.Drawing.Size(29, 12);
            this.lblChangeTermType.TabIndex = 1;
            this.lblChangeTermType.Text = "機種";
            // 
            // cmbTerKind
            // 
            this.cmbTerKind.BackColor = System.Drawing.Color.White;
            this.cmbTerKind.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbTerKind.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTerKind.FormattingEnabled = true;
            this.cmbTerKind.KeyName = "";
            this.cmbTerKind.Location = new System.Drawing.Point(115, 39);
            this.cmbTerKind.Name = "cmbTerKind";
            this.cmbTerKind.Size = new System.Drawing.Size(250, 20);
            this.cmbTerKind.TabIndex = 2;
            // 
            // grpSelect
            // 
            this.grpSelect.Controls.Add(this.txtSelectTerNumber);
            this.grpSelect.Controls.Add(this.lblTermNo);
            this.grpSelect.Controls.Add(this.lblTermType);
            this.grpSelect.Controls.Add(this.lblLocation);
            this.grpSelect.Controls.Add(this.txtSelectTerKind);
            this.grpSelect.Controls.Add(this.lblTermName);
            this.grpSelect.Controls.Add(this.txtSelectTerLocation);
            this.grpSelect.Controls.Add(this.txtSelectTerName);
            this.grpSelect.Location = new System.Drawing.Point(3, 3);
            this.grpSelect.Name = "grpSelect";
            this.grpSelect.Size = new System.Drawing.Size(368, 104);
            this.grpSelect.TabIndex = 0;
            this.grpSelect.TabStop = false;
            // 
            // txtSelectTerNumber
            // 
            this.txtSelectTerNumber.Enabled = false;
            this.txtSelectTerNumber.InputMask = "";
            this.txtSelectTerNumber.KeyName = "";
            this.txtSelectTerNumber.Location = new System.Drawing.Point(135, 12);
            this.txtSelectTerNumber.Name = "txtSelectTerNumber";
            this.txtSelectTerNumber.Size = new System.Drawing.Size(229, 19);
            this.txtSelectTerNumber.TabIndex = 1;
            // 
            // lblTermNo
            // 
            this.lblTermNo.AutoSize = true;
            this.lblTermNo.Location = new System.Drawing.Point(6, 15);
            this.lblTermNo.Name = "lblTermNo";
            this.lblTermNo.Size = new System.Drawing.Size(53, 12);
            this.lblTermNo.TabIndex = 0;
            this.lblTermNo.Text = "端末番号";
            // 
            // lblTermType
            // 
            this.lblTermType.AutoSize = true;
            this.lblTermType.Location = new System.Drawing.Point(6, 81);
            this.lblTermType.Name = "lblTermType";
            this.lblTermType.Size = new System.Drawing.Size(29, 12);
            this.lblTermType.TabIndex = 6;
            this.lblTermType.Text = "機種";
            // 
            // lblLocation
            // 
            this.lblLocation.AutoSize = true;
            this.lblLocation.Location = new System.Drawing.Point(6, 59);
            this.lblLocation.Name = "lblLocation";
            this.lblLocation.Size = new System.Drawing.Size(53, 12);
            this.lblLocation.TabIndex = 4;
            this.lblLocation.Text = "設置場所";
            // 
            // txtSelectTerKind
            // 
            this.txtSelectTerKind.Enabled = false;
            this.txtSelectTerKind.InputMask = "";
            this.txtSelectTerKind.KeyName = "";
            this.txtSelectTerKind.Location = new System.Drawing.Point(135, 78);
            this.txtSelectTerKind.Name = "txtSelectTerKind";
            this.txtSelectTerKind.Size = new System.Drawing.Size(229, 19);
            this.txtSelectTerKind.TabIndex = 7;
            // 
            // lblTermName
            // 
            this.lblTermName.AutoSize = true;
            this.lblTermName.Location = new System.Drawing.Point(6, 37);
            this.lblTermName.Name = "lblTermName";
            this.lblTermName.Size = new System.Drawing.Size(53, 12);
            this.lblTermName.TabIndex = 2;
            this.lblTermName.Text = "端末名称";
            // 
            // txtSelectTerLocation
            // 
            this.txtSelectTerLocation.Enabled = false;
            this.txtSelectTerLocation.InputMask = "";
            this.txtSelectTerLocation.KeyName = "";
            this.txtSelectTerLocation.Location = new System.Drawing.Point(135, 56);
            this.txtSelectTerLocation.Name = "txtSelectTerLocation";
            this.txtSelectTerLocation.Size = new System.Drawing.Size(229, 19);
            this.txtSelectTerLocation.TabIndex = 5;
            // 
            // txtSelectTerName
            // 
            this.txtSelectTerName.Enabled = false;
            this.txtSelectTerName.InputMask = "";
            this.txtSelectTerName.KeyName = "";
            this.txtSelectTerName.Location = new System.Drawing.Point(135, 34);
            this.txtSelectTerName.Name = "txtSelectTerName";
            this.txtSelectTerName.Size = new System.Drawing.Size(229, 19);
            this.txtSelectTerName.TabIndex = 3;
            // 
            // grpCopy
            // 
            this.grpCopy.Controls.Add(this.btnCopy);
            this.grpCopy.Controls.Add(this.lblCopyMarkText);
            this.grpCopy.Controls.Add(this.lblCopyItem);
            this.grpCopy.Controls.Add(this.cmbCopyItem);
            this.grpCopy.Controls.Add(this.rbGroup);
            this.grpCopy.Controls.Add(this.rbAll);
            this.grpCopy.Controls.Add(this.lblCopyInputItem);
            this.grpCopy.Location = new System.Drawing.Point(746, 3);
            this.grpCopy.Name = "grpCopy";
            this.grpCopy.Size = new System.Drawing.Size(402, 160);
            this.grpCopy.TabIndex = 2;
            this.grpCopy.TabStop = false;
            // 
            // btnCopy
            // 
            this.btnCopy.BackColor = System.Drawing.Color.Transparent;
            this.btnCopy.Location = new System.Drawing.Point(165, 124);
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Size = new System.Drawing.Size(92, 32);
            this.btnCopy.TabIndex = 6;
            this.btnCopy.Text = "ｺﾋﾟｰ";
            this.btnCopy.UseVisualStyleBackColor = false;
            // 
            // lblCopyMarkText
            // 
            this.lblCopyMarkText.AutoSize = true;
            this.lblCopyMarkText.BackColor = System.Drawing.Color.Transparent;
            this.lblCopyMarkText.ForeColor = System.Drawing.Color.Red;
            this.lblCopyMarkText.Location = new System.Drawing.Point(6, 109);
            this.lblCopyMarkText.Name = "lblCopyMarkText";
            this.lblCopyMarkText.Size = new System.Drawing.Size(143, 12);
            this.lblCopyMarkText.TabIndex = 5;
            this.lblCopyMarkText.Text = "◎の設定項目をｺﾋﾟｰします。";
            // 
            // lblCopyItem
            // 
            this.lblCopyItem.AutoSize = true;
            this.lblCopyItem.BackColor = System.Drawing.Color.Transparent;
            this.lblCopyItem.Location = new System.Drawing.Point(6, 84);
            this.lblCopyItem.Name = "lblCopyItem";
            this.lblCopyItem.Size = new System.Drawing.Size(71, 12);
            this.lblCopyItem.TabIndex = 3;
            this.lblCopyItem.Text = "ｺﾋﾟｰする項目";
            // 
            // cmbCopyItem
            // 
            this.cmbCopyItem.BackColor = System.Drawing.Color.White;
            this.cmbCopyItem.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbCopyItem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCopyItem.FormattingEnabled = true;
            this.cmbCopyItem.KeyName = "";
            this.cmbCopyItem.Location = new System.Drawing.Point(114, 81);
            this.cmbCopyItem.Name = "cmbCopyItem";
            this.cmbCopyItem.Size = new System.Drawing.Size(282, 20);
            this.cmbCopyItem.TabIndex = 4;
            // 
            // rbGroup
            // 
            this.rbGroup.AutoSize = true;
            this.rbGroup.BackColor = System.Drawing.Color.Transparent;
            this.rbGroup.Location = new System.Drawing.Point(6, 59);
            this.rbGroup.Name = "rbGroup";
            this.rbGroup.Size = new System.Drawing.Size(113, 16);
            this.rbGroup.TabIndex = 2;
            this.rbGroup.TabStop = true;
            this.rbGroup.Text = "同機種全てに設定";
            this.rbGroup.UseVisualStyleBackColor = false;
            // 
            // rbAll
            // 
            this.rbAll.AutoSize = true;
            this.rbAll.BackColor = System.Drawing.Color.Transparent;
            this.rbAll.Location = new System.Drawing.Point(6, 41);
            this.rbAll.Name = "rbAll";
            this.rbAll.Size = new System.Drawing.Size(92, 16);
            this.rbAll.TabIndex = 1;
            this.rbAll.TabStop = true;
            this.rbAll.Text = "全端末に設定";
            this.rbAll.UseVisualStyleBackColor = false;
            // 
            // lblCopyInputItem
            // 
            this.lblCopyInputItem.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.lblCopyInputItem.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblCopyInputItem.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblCopyInputItem.Location = new System.Drawing.Point(6, 12);
            this.lblCopyInputItem.Name = "lblCopyInputItem";
            this.lblCopyInputItem.Size = new System.Drawing.Size(390, 25);
            this.lblCopyInputItem.TabIndex = 0;
            this.lblCopyInputItem.Text = "入力項目をｺﾋﾟｰ";
            this.lblCopyInputItem.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // SelectTerPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.grpSwitch);
            this.Controls.Add(this.grpSelect);
            this.Controls.Add(this.grpCopy);
            this.Name = "SelectTerPanel";
            this.Size = new System.Drawing.Size(1152, 174);
            this.grpSwitch.ResumeLayout(false);
            this.grpSwitch.PerformLayout();
            this.grpSelect.ResumeLayout(false);
            this.grpSelect.PerformLayout();
            this.grpCopy.ResumeLayout(false);
            this.grpCopy.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
    #endregion
}
