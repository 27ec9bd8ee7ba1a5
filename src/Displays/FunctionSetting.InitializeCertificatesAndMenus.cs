/*
 * Sets up the sub-panels of the function settings display and wires up their grids. The Initialize
 * methods give each input control a KeyName tag, give grouped radio buttons their values, and take
 * text length limits from MainDataList.InputStyle using those tags. InitializeToiletLink also
 * builds three maps keyed by selection-button name, so one button can find its name, IPv4 and IPv6
 * text boxes. The three grid setup methods each attach a copy/paste context menu whose paste
 * handler runs follow-up work over the pasted cells. The shared grid handlers block resize drags
 * and filter typed characters per cell.
 */
using C1.Win.C1FlexGrid;
using SupportTool.Commons;
using SupportTool.ConfigFiles;
using SupportTool.Controls;
using SupportTool.Forms;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Timers;
using System.Windows.Forms;

namespace SupportTool.Displays {
    public partial class FunctionSetting : ChildDisplay {
        #region - 初期化_CSR

        /// <summary>
        ///     CSRの初期処理
        /// </summary>
        private void InitializeCSR() {
            // Tags the six CSR text boxes with setting keys, limits their length using those keys,
            // then fills the common name from the current terminal's address. The KeyName block
            // must run before the MaxLength block, because each limit is looked up by the KeyName
            // set on the control.
            try {
                //--------------------
                // KeyNameにタグ名を設定
                //--------------------
                m_CSR.txtCountry.KeyName = "FU_CSR_COUNTRY";
                //--------------------
                m_CSR.txtPrefectures.KeyName = "FU_CSR_STATE_OR_PROVINCE";
                //--------------------
                m_CSR.txtMunicipality.KeyName = "FU_CSR_LOCALITY";
                //--------------------
                m_CSR.txtOrganization.KeyName = "FU_CSR_ORGANIZATION";
                //--------------------
                m_CSR.txtDepartment.KeyName = "FU_CSR_DEPARTMENT";
                //--------------------
                m_CSR.txtCommonName.KeyName = "FU_CSR_COMMON_NAME";
                //--------------------
                //---------------------
                // コントロールの入力文字数の最大値を設定
                //---------------------
                m_CSR.txtCountry.MaxLength = MainDataList.InputStyle[m_CSR.txtCountry.KeyName].MaxLength;
                // Each lookup reads the KeyName assigned a few lines above. If these lines ran
                // before that block, they would look up whatever key the control held at that
                // point.
                m_CSR.txtPrefectures.MaxLength = MainDataList.InputStyle[m_CSR.txtPrefectures.KeyName].MaxLength;
                m_CSR.txtMunicipality.MaxLength = MainDataList.InputStyle[m_CSR.txtMunicipality.KeyName].MaxLength;
                m_CSR.txtOrganization.MaxLength = MainDataList.InputStyle[m_CSR.txtOrganization.KeyName].MaxLength;
                m_CSR.txtDepartment.MaxLength = MainDataList.InputStyle[m_CSR.txtDepartment.KeyName].MaxLength;
                m_CSR.txtCommonName.MaxLength = MainDataList.InputStyle[m_CSR.txtCommonName.KeyName].MaxLength;
                //---------------------
                // ターミナル情報からコモンネームを設定
                //---------------------
                // ターミナル情報_基本情報を取得
                var terminalKey = SSCommon.g_TerminalNumber;
                //--------------------
                var basedataList = MainDataList.TerminalBaseList[terminalKey];
                //--------------------
                if (MainDataList.SystemData.Transmission.Equals("IPv4")) {
                    // The string comparison is exact and case-sensitive: only "IPv4" picks the
                    // IPv4 source address, and any other value, including "IPv6", takes the IPv6
                    // branch. The common name text is overwritten on every call, replacing any
                    // text already in the box.
                    m_CSR.txtCommonName.Text = basedataList.TerminalData["NE_IPV4_SRC_ADDR"];
                } else {
                    m_CSR.txtCommonName.Text = basedataList.TerminalData["NE_IPV6_SRC_ADDR"];
                }
            } catch (Exception) {
                // A bare throw rethrows the same exception with its stack trace, so the caller
                // sees the failure. This method reports nothing itself, unlike
                // InitializeFontAndLabelText, which shows the error and carries on.
                throw;
            }
        }

        #endregion

        #region - 初期化_IEEE8021X

        /// <summary>
        ///     IEEE8021Xの初期処理
        /// </summary>
        private void InitializeIEEE8021X() {
            // Pairs of radio buttons share one KeyName: use/not-use for IEEE 802.1X, and TLS/PEAP
            // for the EAP method. Within a pair they are told apart only by the Value set below.
            // The user name and password boxes get keys but no length limit here.
            try {
                //--------------------
                // KeyNameにタグ名を設定
                //--------------------
                m_IEEE8021X.rbIeeeUse.KeyName = "FU_SECURITY_IEEE802.1X";
                //--------------------
                m_IEEE8021X.rbIeeeNotUse.KeyName = "FU_SECURITY_IEEE802.1X";
                //--------------------
                m_IEEE8021X.rbTls.KeyName = "FU_SECURITY_EAP_SYSTEM";
                //--------------------
                m_IEEE8021X.rbPeap.KeyName = "FU_SECURITY_EAP_SYSTEM";
                //--------------------
                m_IEEE8021X.txtEapUserName.KeyName = "FU_SECURITY_EAP_USER_NAME";
                //--------------------
                m_IEEE8021X.txtEapPassword.KeyName = "FU_SECURITY_EAP_USER_PASS";
                //--------------------
                //--------------------
                // ラジオボタンの値を設定
                //--------------------
                m_IEEE8021X.rbIeeeUse.Value = "1";
                // Inside each pair sharing a key, the two buttons need different values ("1" and
                // "2"). The same values are used again in the other pair because that pair has a
                // different key.
                m_IEEE8021X.rbIeeeNotUse.Value = "2";
                m_IEEE8021X.rbTls.Value = "1";
                m_IEEE8021X.rbPeap.Value = "2";
                //--------------------
            } catch (Exception) {
                throw;
            }
        }

        #endregion

        #region - 初期化_HTTP

        /// <summary>
        ///     HTTPの初期処理
        /// </summary>
        private void InitializeHTTPS() {
        }
        #endregion

        #region - 初期化_スクリーン設定

        /// <summary>
        ///     スクリーン設定の初期処理
        /// </summary>
        private void InitializeScreenMode() {
            // Same pattern as the other Initialize methods: keys first, then radio values, with
            // values repeated only across different keys. The greeting text box allows the
            // configured maximum plus nine line breaks. For example, with a configured limit of
            // 100 and Environment.NewLine being "\r\n" (2 chars, as on Windows), MaxLength becomes
            // 100 + 2 × 9 = 118. The layout key has three buttons valued "1" to "3".
            try {
                //--------------------
                // KeyNameにタグ名を設定
                //--------------------
                m_ScreenMode.rbScreenNormalMode.KeyName = "FU_SCREEN_MODE";
                //--------------------
                m_ScreenMode.rbScreenReceptionMode.KeyName = "FU_SCREEN_MODE";
                //--------------------
                m_ScreenMode.rbTopScreen1.KeyName = "FU_SCREEN_MODE_TOP";
                //--------------------
                m_ScreenMode.rbTopScreen2.KeyName = "FU_SCREEN_MODE_TOP";
                //--------------------
                //--------------------
                // ラジオボタンの値を設定
                //--------------------
                m_ScreenMode.rbScreenNormalMode.Value = "1";
                //--------------------
                m_ScreenMode.rbScreenReceptionMode.Value = "2";
                //--------------------
                m_ScreenMode.rbTopScreen1.Value = "1";
                //--------------------
                m_ScreenMode.rbTopScreen2.Value = "2";
                //--------------------
                //--------------------
                // KeyNameにタグ名を設定
                //--------------------
                m_ScreenMode.rbWhiteBase.KeyName = "FU_RECEIPT_SCREEN_COLOR";
                //--------------------
                m_ScreenMode.rbBlackBase.KeyName = "FU_RECEIPT_SCREEN_COLOR";
                //--------------------
                m_ScreenMode.rbLayout1.KeyName = "FU_RECEIPT_SCREEN_LAYOUT";
                //--------------------
                m_ScreenMode.rbLayout2.KeyName = "FU_RECEIPT_SCREEN_LAYOUT";
                //--------------------
                m_ScreenMode.rbLayout3.KeyName = "FU_RECEIPT_SCREEN_LAYOUT";
                //--------------------
                m_ScreenMode.txtNameText.KeyName = "FU_RECEIPT_COMPANYNAME_SPACE_TEXT";
                //--------------------
                m_ScreenMode.txtNameFontSize.KeyName = "FU_RECEIPT_COMPANYNAME_SPACE_FONT_SIZE";
                //--------------------
                m_ScreenMode.rbNameFontNormal.KeyName = "FU_RECEIPT_COMPANYNAME_SPACE_FONT_WEIGHT";
                //--------------------
                m_ScreenMode.rbNameFontBold.KeyName = "FU_RECEIPT_COMPANYNAME_SPACE_FONT_WEIGHT";
                //--------------------
                m_ScreenMode.rbNameFontFirstColor.KeyName = "FU_RECEIPT_COMPANYNAME_SPACE_FONT_COLOR";
                //--------------------
                m_ScreenMode.rbNameFontSecondColor.KeyName = "FU_RECEIPT_COMPANYNAME_SPACE_FONT_COLOR";
                //--------------------
                m_ScreenMode.txtGreetingText.KeyName = "FU_RECEIPT_GREETING_SPACE_TEXT";
                //--------------------
                m_ScreenMode.txtGreetingText.MaxLength = MainDataList.InputStyle[m_ScreenMode.txtGreetingText.KeyName].MaxLength + (Environment.NewLine.Length * 9);
                //--------------------
                m_ScreenMode.txtGreetingFontSize.KeyName = "FU_RECEIPT_GREETING_SPACE_FONT_SIZE";
                //--------------------
                m_ScreenMode.rbGreetingFontNormal.KeyName = "FU_RECEIPT_GREETING_SPACE_FONT_WEIGHT";
                //--------------------
                m_ScreenMode.rbGreetingFontBold.KeyName = "FU_RECEIPT_GREETING_SPACE_FONT_WEIGHT";
                //--------------------
                m_ScreenMode.rbGreetingFontFirstColor.KeyName = "FU_RECEIPT_GREETING_SPACE_FONT_COLOR";
                //--------------------
                m_ScreenMode.rbGreetingFontSecondColor.KeyName = "FU_RECEIPT_GREETING_SPACE_FONT_COLOR";
                //--------------------
                m_ScreenMode.txtImageFilePath1.KeyName = "FU_RECEIPT_IMAGE1";
                //--------------------
                m_ScreenMode.txtImageFilePath2.KeyName = "FU_RECEIPT_IMAGE2";
                //--------------------
                m_ScreenMode.txtSpaceImageFilePath.KeyName = "FU_RECEIPT_IMAGE_SPACE";
                //--------------------
                m_ScreenMode.cmbButton1Function.KeyName = "FU_RECEIPT_BUTTON_FUNC1";
                //--------------------
                m_ScreenMode.cmbButton2Function.KeyName = "FU_RECEIPT_BUTTON_FUNC2";
                //--------------------
                m_ScreenMode.cmbButton3Function.KeyName = "FU_RECEIPT_BUTTON_FUNC3";
                //--------------------
                m_ScreenMode.cmbButton4Function.KeyName = "FU_RECEIPT_BUTTON_FUNC4";
                //--------------------
                m_ScreenMode.txtGeneralGuideName.KeyName = "FU_RECEIPT_GENERAL_GUIDE_NAME";
                //--------------------
                m_ScreenMode.txtNameSelectName.KeyName = "FU_RECEIPT_NAME_SELECT_NAME";
                //--------------------
                m_ScreenMode.txtListSelectName.KeyName = "FU_RECEIPT_LIST_SELECT_NAME";
                //--------------------
                m_ScreenMode.txtNumberName.KeyName = "FU_RECEIPT_NUMBER_NAME";
                //--------------------
                m_ScreenMode.txtGroupNumber.KeyName = "FU_RECEIPT_GENERAL_GUIDE_GROUP";
                //--------------------
                m_ScreenMode.rbReceiptAnswerRefuseSetOn.KeyName = "FU_RECEIPT_ANSWER_REFUSE_SET";
                //--------------------
                m_ScreenMode.rbReceiptAnswerRefuseSetOff.KeyName = "FU_RECEIPT_ANSWER_REFUSE_SET";
                //--------------------
                m_ScreenMode.cmbButton1Function.DropDownStyle = ComboBoxStyle.DropDownList;
                //--------------------
                m_ScreenMode.cmbButton2Function.DropDownStyle = ComboBoxStyle.DropDownList;
                //--------------------
                m_ScreenMode.cmbButton3Function.DropDownStyle = ComboBoxStyle.DropDownList;
                //--------------------
                m_ScreenMode.cmbButton4Function.DropDownStyle = ComboBoxStyle.DropDownList;
                //--------------------
                m_ScreenMode.cmbButton1Function.SetItems(ComboBoxItems.ReceiptButtonFunc);
                // All four button-function combos get the same item list. The DropDownList style
                // set just above means the user can only pick a listed item and cannot type free
                // text.
                m_ScreenMode.cmbButton2Function.SetItems(ComboBoxItems.ReceiptButtonFunc);
                m_ScreenMode.cmbButton3Function.SetItems(ComboBoxItems.ReceiptButtonFunc);
                m_ScreenMode.cmbButton4Function.SetItems(ComboBoxItems.ReceiptButtonFunc);
                //--------------------
                //--------------------
                // ラジオボタンの値を設定
                //--------------------
                m_ScreenMode.rbWhiteBase.Value = "1";
                //--------------------
                m_ScreenMode.rbBlackBase.Value = "2";
                //--------------------
                m_ScreenMode.rbLayout1.Value = "1";
                //--------------------
                m_ScreenMode.rbLayout2.Value = "2";
                //--------------------
                m_ScreenMode.rbLayout3.Value = "3";
                //--------------------
                m_ScreenMode.rbNameFontNormal.Value = "1";
                //--------------------
                m_ScreenMode.rbNameFontBold.Value = "2";
                //--------------------
                m_ScreenMode.rbNameFontFirstColor.Value = "1";
                //--------------------
                m_ScreenMode.rbNameFontSecondColor.Value = "2";
                //--------------------
                m_ScreenMode.rbGreetingFontNormal.Value = "1";
                //--------------------
                m_ScreenMode.rbGreetingFontBold.Value = "2";
                //--------------------
                m_ScreenMode.rbGreetingFontFirstColor.Value = "1";
                //--------------------
                m_ScreenMode.rbGreetingFontSecondColor.Value = "2";
                //--------------------
                m_ScreenMode.rbReceiptAnswerRefuseSetOn.Value = "1";
                //--------------------
                m_ScreenMode.rbReceiptAnswerRefuseSetOff.Value = "2";
            } catch (Exception) {
                throw;
            }
        }

        #endregion

        #region - 初期化_トイレ連動設定

        /// <summary>
        ///     トイレ連動設定の初期処理
        /// </summary>
        private void InitializeToiletLink() {
            // Tags the toilet-link controls with setting keys, gives the two radio pairs their
            // values, and fills the channel and output-number combos. It then registers four
            // selection buttons, one terminal-side and three indicator-side, in m_tBoxName,
            // m_tBoxIpv4 and m_tBoxIpv6. Each map is keyed by the button's Name, so a handler that
            // only knows which button was clicked can find that button's name, IPv4 and IPv6 text
            // boxes. txtTermTerminalName01 is placed in m_tBoxName but is not given a KeyName
            // here.
            try {
                //--------------------
                // KeyNameにタグ名を設定
                //--------------------
                m_ToiletLink.cmbTermChannel01.KeyName = "FU_TOILET_CONNECTED_CHANNEL";
                //--------------------
                m_ToiletLink.txtTermIpv4Addr01.KeyName = "FU_TOILET_CONNECTED_IPV4";
                //--------------------
                m_ToiletLink.txtTermIpv6Addr01.KeyName = "FU_TOILET_CONNECTED_IPV6";
                //--------------------
                m_ToiletLink.cmbIndOutputNo01.KeyName = "FU_TOILET_DISPLAY_SET1_OUTPUT_NO_01";
                //--------------------
                m_ToiletLink.txtIndTerminalName01.KeyName = "FU_TOILET_DISPLAY_SET1_TERM_01";
                //--------------------
                m_ToiletLink.txtIndIpv4Addr01.KeyName = "FU_TOILET_DISPLAY_SET1_IPV4_01";
                //--------------------
                m_ToiletLink.txtIndIpv6Addr01.KeyName = "FU_TOILET_DISPLAY_SET1_IPV6_01";
                //--------------------
                m_ToiletLink.cmbIndOutputNo02.KeyName = "FU_TOILET_DISPLAY_SET1_OUTPUT_NO_02";
                //--------------------
                m_ToiletLink.txtIndTerminalName02.KeyName = "FU_TOILET_DISPLAY_SET1_TERM_02";
                //--------------------
                m_ToiletLink.txtIndIpv4Addr02.KeyName = "FU_TOILET_DISPLAY_SET1_IPV4_02";
                //--------------------
                m_ToiletLink.txtIndIpv6Addr02.KeyName = "FU_TOILET_DISPLAY_SET1_IPV6_02";
                //--------------------
                m_ToiletLink.cmbIndOutputNo03.KeyName = "FU_TOILET_DISPLAY_SET1_OUTPUT_NO_03";
                //--------------------
                m_ToiletLink.txtIndTerminalName03.KeyName = "FU_TOILET_DISPLAY_SET1_TERM_03";
                //--------------------
                m_ToiletLink.txtIndIpv4Addr03.KeyName = "FU_TOILET_DISPLAY_SET1_IPV4_03";
                //--------------------
                m_ToiletLink.txtIndIpv6Addr03.KeyName = "FU_TOILET_DISPLAY_SET1_IPV6_03";
                //--------------------
                m_ToiletLink.rbInterlockOn.KeyName = "FU_TOILET_TALK_CONNECTED_FUNC";
                //--------------------
                m_ToiletLink.rbInterlockOff.KeyName = "FU_TOILET_TALK_CONNECTED_FUNC";
                //--------------------
                m_ToiletLink.rbLocalRecovery.KeyName = "FU_TOILET_RECOVERY";
                //--------------------
                m_ToiletLink.rbCallRecovery.KeyName = "FU_TOILET_RECOVERY";
                //--------------------
                //--------------------
                // ラジオボタンの値を設定
                //--------------------
                m_ToiletLink.rbInterlockOn.Value = "1";
                //--------------------
                m_ToiletLink.rbInterlockOff.Value = "2";
                //--------------------
                m_ToiletLink.rbLocalRecovery.Value = "1";
                //--------------------
                m_ToiletLink.rbCallRecovery.Value = "2";
                //--------------------
                //--------------------
                // 項目追加
                //--------------------
                m_ToiletLink.cmbTermChannel01.Items.AddRange(ComboBoxItems.ToiletChannel.ToArray());
                //--------------------
                m_ToiletLink.cmbIndOutputNo01.Items.AddRange(ComboBoxItems.OneToTenBlank.ToArray());
                //--------------------
                m_ToiletLink.cmbIndOutputNo02.Items.AddRange(ComboBoxItems.OneToTenBlank.ToArray());
                //--------------------
                m_ToiletLink.cmbIndOutputNo03.Items.AddRange(ComboBoxItems.OneToTenBlank.ToArray());
                //--------------------
                //--------------------
                //--------------------
                // 選択ボタンと2つのテキストボックスを
                // リストに登録
                //--------------------
                m_tBoxName.Add(m_ToiletLink.btnTermSelection01.Name, m_ToiletLink.txtTermTerminalName01);
                //--------------------
                m_tBoxName.Add(m_ToiletLink.btnIndSelection01.Name, m_ToiletLink.txtIndTerminalName01);
                //--------------------
                m_tBoxName.Add(m_ToiletLink.btnIndSelection02.Name, m_ToiletLink.txtIndTerminalName02);
                //--------------------
                m_tBoxName.Add(m_ToiletLink.btnIndSelection03.Name, m_ToiletLink.txtIndTerminalName03);
                //--------------------
                //--------------------
                m_tBoxIpv4.Add(m_ToiletLink.btnTermSelection01.Name, m_ToiletLink.txtTermIpv4Addr01);
                //--------------------
                m_tBoxIpv4.Add(m_ToiletLink.btnIndSelection01.Name, m_ToiletLink.txtIndIpv4Addr01);
                //--------------------
                m_tBoxIpv4.Add(m_ToiletLink.btnIndSelection02.Name, m_ToiletLink.txtIndIpv4Addr02);
                //--------------------
                m_tBoxIpv4.Add(m_ToiletLink.btnIndSelection03.Name, m_ToiletLink.txtIndIpv4Addr03);
                //--------------------
                //--------------------
                m_tBoxIpv6.Add(m_ToiletLink.btnTermSelection01.Name, m_ToiletLink.txtTermIpv6Addr01);
                //--------------------
                m_tBoxIpv6.Add(m_ToiletLink.btnIndSelection01.Name, m_ToiletLink.txtIndIpv6Addr01);
                //--------------------
                m_tBoxIpv6.Add(m_ToiletLink.btnIndSelection02.Name, m_ToiletLink.txtIndIpv6Addr02);
                //--------------------
                m_tBoxIpv6.Add(m_ToiletLink.btnIndSelection03.Name, m_ToiletLink.txtIndIpv6Addr03);
            } catch (Exception) {
                // If an exception is raised part way through, any entries already added to the
                // three text box maps stay there when it is rethrown.
                throw;
            }
        }

        #endregion

        #region - 初期化_フォントとラベルテキスト設定

        /// <summary>
        ///     フォントとラベルテキストの初期設定
        /// </summary>
        private void InitializeFontAndLabelText() {
            // Sets the title label to the default font at size 18 bold, with its text taken from
            // the tree menu node stored under the key "FU".
            try {
                // タイトルラベルのフォントとテキストを設定
                this.lblTitle.Font = new Font(SSCommon.g_DefaultFont, 18, FontStyle.Bold);
                this.lblTitle.Text = MainDataList.TreeMenuNodes["FU"].NodeText;
            } catch (Exception ex) {
                // Errors here are shown through SSCommon.MessageError and not rethrown. A failure
                // leaves the title label as it was and lets initialization continue.
                SSCommon.MessageError(this.GetType().Name, MethodInfo.GetCurrentMethod().Name, ex);
            }
        }

        #endregion

        #region - 電気錠管理の設定

        /// <summary>
        ///     電気錠管理のコンテキストメニューの初期処理
        /// </summary>
        /// <remarks>
        ///     イベント、機能の登録
        /// </remarks>
        public void Elect_m_Grid_InitializeContextMenu() {
            // Attaches a copy/paste context menu to the electric-lock grid. Pasting runs the
            // after-edit handler on every cell in the selection, so pasted values go through the
            // same per-cell work as values typed one at a time.
            try {
                var grid = this.m_Elect.m_Grid;
                // Each call builds a new menu and assigns it at the end, replacing any menu the
                // grid already had. The lambdas capture this grid instance.
                var ctxMenu = new ContextMenuStrip();

                // アイテム設定
                ctxMenu.Items.Add(SSConstLanguage.LanguageData.ContextCopy, SSCommon.g_ImgCopy);
                // Items get indexes 0 and 1 in the order they are added, and the handlers below
                // look them up by index. Inserting another item first would shift which item gets
                // which handler.
                ctxMenu.Items.Add(SSConstLanguage.LanguageData.ContextPaste, SSCommon.g_ImgPaste);

                // 0：コピー
                ctxMenu.Items[0].Click += (o, args) => {
                    // Copies the selected cell range through the grid's own CellRangeCopy.
                    grid.CellRangeCopy();
                };

                // 1：貼り付け
                ctxMenu.Items[1].Click += (o, args) => {
                    // The paste happens first. The loop that follows reads the selection only
                    // after the paste call returns.
                    grid.TerminalData_CellRangePaste();
                    // Row and Col are the anchor cell where the selection started; RowSel and
                    // ColSel are its other corner. When the user drags up or left, the anchor is
                    // the larger index.
                    var gStartRow = grid.Row;
                    var gEndRow = grid.RowSel;
                    var gStartCol = grid.Col;
                    var gEndCol = grid.ColSel;
                    // For example, a selection dragged from row 5 up to row 2 gives start 5 and
                    // end 2. After the swap the loop runs rows 2 to 5, and the same is done for
                    // columns.
                    if (gStartRow > gEndRow) {
                        // 始めと終わりの行が逆だったら入れ替える
                        var tmp = gStartRow;
                        gStartRow = gEndRow;
                        gEndRow = tmp;
                    }
                    if (gStartCol > gEndCol) {
                        // 始めと終わりの列が逆だったら入れ替える
                        var tmp = gStartCol;
                        gStartCol = gEndCol;
                        gEndCol = tmp;
                    }
                    // 貼り付け範囲のセルをなめて編集後処理を実行
                    for (var col = gStartCol; col <= gEndCol; col++) {
                        for (var row = gStartRow; row <= gEndRow; row++) {
                            // A new RowColEventArgs is built for each cell so the after-edit
                            // handler can be called directly. Cells are visited column by column,
                            // top to bottom within each column.
                            this.Elect_m_Grid_AfterEdit(grid, new RowColEventArgs(row, col));
                        }
                    }
                    //--------------------
                };

                // コンテキストメニューを設定
                //--------------------
                grid.ContextMenuStrip = ctxMenu;
            } catch (Exception) {
                throw;
            }
        }

        #endregion

        #region - ネットワークカメラ連動の設定

        /// <summary>
        ///     ネットワークカメラ連動の設定
        /// </summary>
        /// <remarks>
        ///     イベントの登録、制御の初期化
        /// </remarks>
        public void Camera_gdEvent_InitializeContextMenu() {
            // Attaches a copy/paste context menu to the camera event grid. After a paste it
            // recolours rows according to the action value pasted into column 3.
            try {
                // 対象となるグリッドを取得
                var gdEvent = this.m_Camera.gdEvent;
                // Without a grid, the method returns before building a menu, so the grid is left
                // with no copy/paste menu.
                if (null == gdEvent) {
                    // グリッドがない場合
                    return;
                }

                // コンテキストメニューを作成
                var ctxMenu = new ContextMenuStrip();

                // アイテム設定
                ctxMenu.Items.Add(SSConstLanguage.LanguageData.ContextCopy, SSCommon.g_ImgCopy);
                ctxMenu.Items.Add(SSConstLanguage.LanguageData.ContextPaste, SSCommon.g_ImgPaste);

                // 0：コピー
                ctxMenu.Items[0].Click += (o, args) => {
                    gdEvent.CellRangeCopy();
                };

                // 1：貼り付け
                ctxMenu.Items[1].Click += (o, args) => {
                    // クリップボードから貼り付け
                    gdEvent.TerminalData_CellRangePaste();

                    var gStartRow = gdEvent.Row;
                    var gEndRow = gdEvent.RowSel;
                    var gStartCol = gdEvent.Col;
                    var gEndCol = gdEvent.ColSel;
                    // One temporary variable is shared by both swaps; each swap overwrites it
                    // before reading it.
                    var tmp = 0;
                    if (gStartRow > gEndRow) {
                        // 始めと終わりの行が逆だったら入れ替える
                        tmp = gStartRow;
                        gStartRow = gEndRow;
                        gEndRow = tmp;
                    }
                    if (gStartCol > gEndCol) {
                        // 始めと終わりの列が逆だったら入れ替える
                        tmp = gStartCol;
                        gStartCol = gEndCol;
                        gEndCol = tmp;
                    }
                    // 貼り付け範囲のセルをなめて
                    // 動作種別の背景色を更新
                    for (var col = gStartCol; col <= gEndCol; col++) {
                        for (var row = gStartRow; row <= gEndRow; row++) {
                            // Only column index 3 starts a recolour. For example, pasting over
                            // columns 1 to 4 and rows 2 to 3 calls SetEventGridBackColorByAction
                            // for (2, 3) and (3, 3) only. A paste that does not cover column 3
                            // recolours nothing.
                            if (3 == col) {
                                // 項目:動作種別の場合
                                var value = SSCommon.TryParseString(gdEvent.GetData(row, col));
                                // The cell's raw data is turned into a string by
                                // SSCommon.TryParseString before it is passed with the row number.
                                this.SetEventGridBackColorByAction(row, value);
                                //--------------------
                            }
                        }
                    }
                    //--------------------
                };

                // コンテキストメニューを設定
                //--------------------
                gdEvent.ContextMenuStrip = ctxMenu;
            } catch (Exception) {
                throw;
            }
        }

        #endregion

        #region - チャイム設定の設定

        /// <summary>
        ///     チャイム設定の設定
        /// </summary>
        /// <remarks>
        ///     イベントの登録、制御の初期化
        /// </remarks>
        public void Chime_gdWeeklySchedule_InitializeContextMenu() {
            // Attaches a copy/paste context menu to the weekly chime schedule grid. After a paste
            // it refreshes the week calendar for each pasted column, and it refreshes the
            // individual schedule view when a pasted column maps to the weekday of the selected
            // calendar date.
            try {
                // 対象となるグリッドを取得
                var grid = this.m_Chime.gdWeeklySchedule;
                if (null == grid) {
                    // グリッドがない場合
                    return;
                }

                // コンテキストメニューを作成
                var ctxMenu = new ContextMenuStrip();

                // アイテム設定
                ctxMenu.Items.Add(SSConstLanguage.LanguageData.ContextCopy, SSCommon.g_ImgCopy);
                ctxMenu.Items.Add(SSConstLanguage.LanguageData.ContextPaste, SSCommon.g_ImgPaste);

                // 0：コピー
                ctxMenu.Items[0].Click += (o, args) => {
                    grid.CellRangeCopy();
                };

                // 1：貼り付け
                ctxMenu.Items[1].Click += (o, args) => {
                    // クリップボードから貼り付け
                    grid.TerminalData_CellRangePaste();

                    // Only the column span of Selection is used; the pasted rows do not affect
                    // which updates run. The loop assumes c1 is not greater than c2, since no swap
                    // is done here.
                    var col1 = grid.Selection.c1;
                    var col2 = grid.Selection.c2;
                    for (var col = col1; col <= col2; col++) {
                        // GetChimeDayOfWeekByCol turns a grid column into a day number. That
                        // number is compared with DayOfWeek cast to int, where Sunday is 0 and
                        // Saturday is 6.
                        var dayOfWeek = this.GetChimeDayOfWeekByCol(col);
                        if (dayOfWeek == (int)m_ChimeCalendarDate.DayOfWeek) {
                            // 選択中の日の個別スケジュールを表示
                            this.DisplayChimeIndividualScheduleData(m_ChimeCalendarDate, m_ChimeIndividualScheduleData, false);
                        }
                        // The week calendar is updated for every pasted column, whether or not it
                        // matched the selected date. The same m_ChimeIndividualScheduleData is
                        // passed to both calls.
                        this.UpdateWeekCalendar(dayOfWeek, m_ChimeIndividualScheduleData);
                    }
                    //--------------------
                };

                // コンテキストメニューを設定
                //--------------------
                grid.ContextMenuStrip = ctxMenu;
            } catch (Exception) {
                throw;
            }
        }

        #endregion

        #region - 共通処理(Grid)

        /// <summary>
        ///     マウスダウン直前制御イベント処理
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">マウスダウン直前制御イベントデータ</param>
        /// <remarks>
        ///     リサイズ操作のマウスダウンを無効にする
        /// </remarks>
        private void Grid_BeforeMouseDown(object sender, BeforeMouseDownEventArgs e) {
            // Cancels a mouse-down that lands on a column or row resize border, so the user cannot
            // resize grid lines. Clicks anywhere else pass through unchanged.
            try {
                var grid = sender as BaseGrid;
                // Senders that are not a BaseGrid are ignored.
                if (null == grid) {
                    // NULLの場合

                    return;
                }

                // HitTest classifies the point under the cursor. Only the two resize types are
                // acted on below.
                var mouseHit = grid.HitTest(e.X, e.Y);
                var mouseHitType = mouseHit.Type;

                if (HitTestTypeEnum.ColumnResize == mouseHitType || HitTestTypeEnum.RowResize == mouseHitType) {
                    // リサイズの場合
                    //--------------------
                    // マウスイベントを抑止
                    e.Cancel = true;
                    //--------------------
                }
            } catch (Exception ex) {
                // Failures are reported through SSCommon.MessageError and not rethrown, so a fault
                // here does not end the mouse handling.
                SSCommon.MessageError(this.GetType().Name, MethodInfo.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        ///     キープレスイベント
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">キーイベントデータ</param>
        /// <remarks>
        ///     入力可能な文字のみキー入力を有効にする
        /// </remarks>
        private void Grid_KeyPress(object sender, KeyPressEventArgs e) {
            // Decides whether a typed character reaches the grid. For the camera grid, characters
            // are checked against the input rules of the current column, and backspace is always
            // allowed. On either the electric-lock or camera panel, any key is blocked when the
            // current cell's displayed back colour equals SSConst.m_TitleGridColor.
            try {
                var ctlBuff = this.ActiveControl;
                if (null == ctlBuff) {
                    return;
                }
                // For any other active control, the cell range stays default-constructed and only
                // the colour check below is applied to it.
                var selCell = new CellRange();
                var gridRow = 0;
                var gridCol = 0;
                // Which panel is active is found by comparing the form's ActiveControl name with
                // the panel names. The electric-lock branch reads the current cell from
                // m_Elect.m_Grid rather than from sender.
                if (ctlBuff.Name.Equals(this.m_Elect.Name)) {
                    // 構築情報設定_電気錠管理の場合

                    // 選択セルを取得
                    gridRow = this.m_Elect.m_Grid.Row;
                    gridCol = this.m_Elect.m_Grid.Col;
                    selCell = this.m_Elect.m_Grid.GetCellRange(gridRow, gridCol);
                    //--------------------
                } else if (ctlBuff.Name.Equals(this.m_Camera.Name)) {
                    // 構築情報設定_ネットワークカメラ連動の場合
                    var grid = sender as BaseGrid;
                    // The camera branch uses sender, so it applies only when the event comes from
                    // a BaseGrid.
                    if (null != grid) {
                        // 選択セルを取得
                        gridRow = grid.Row;
                        gridCol = grid.Col;
                        selCell = grid.GetCellRange(gridRow, gridCol);
                        var columnName = grid.Cols[grid.Col].Name;
                        // A column with no name skips the character check and goes straight to the
                        // colour check.
                        if (!string.IsNullOrEmpty(columnName)) {
                            // 列名がある場合
                            //--------------------
                            if (!MainDataList.InputStyle.ContainsKey(columnName)) {
                                // A named column with no InputStyle entry returns here, which also
                                // skips the colour check below, so every key is let through.
                                return;
                            }

                            // キー入力条件確認クラスを取得
                            var chkMng = new ErrChkCommon();
                            // Key code 8 is backspace, which is never filtered by the column rule,
                            // so the user can always delete.
                            if (8 != e.KeyChar) {
                                // バックスペース以外の場合
                                //--------------------
                                if (!chkMng.IsPreesKeyFormat(columnName, e.KeyChar)) {
                                    // キー制御対象外の場合

                                    e.Handled = true;
                                }
                            }
                        }
                    }
                }

                // Runs after the column check, so a greyed cell blocks even backspace and
                // characters the column rule would accept.
                if (selCell.StyleDisplay.BackColor == SSConst.m_TitleGridColor) {
                    // グレーアウトしている入力不可のセルの場合
                    //--------------------
                    e.Handled = true;
                    //--------------------
                }
            } catch (Exception ex) {
                SSCommon.MessageError(this.GetType().Name, MethodInfo.GetCurrentMethod().Name, ex);
            }
        }

        #endregion
    }
}
