/*
 * Handles the control events of the body-equipment settings screen: short-button radio buttons and
 * text boxes, the selection buttons, and the scan-monitoring grid. The short-button radio and unit
 * handlers pass the work to InputControl and Display methods. The selection buttons open terminal,
 * network-camera or group dialogs on a connection from SQLCommon.ROpenDataBese, close it in
 * finally, and write a changed choice into the owning text box, list or grid cell. The grid
 * handlers deal with clicks, copy, cut, delete and paste, then walk the selected rows to keep the
 * Kind column's combo value and row color in step. The handlers set SSCommon.g_EditFlag to true on
 * a real change and none of them clears it, while SSCommon.g_ControlUpdateValue gates part of that
 * change detection.
 */
using System;
using System.Windows.Forms;
using System.Data.SQLite;
using System.Reflection;
using System.Linq;
using C1.Win.C1FlexGrid;

using SupportTool.Commons;
using SupportTool.Sql;
using SupportTool.ConfigFiles;
using SupportTool.Forms;
using SupportTool.Controls;
using SupportTool.Dialogs;
using System.ComponentModel;


namespace SupportTool.Displays
{
    /// <summary>
    /// 本体装置設定画面クラス
    /// </summary>
    public partial class BodyEquipmentSetting : ChildDisplay
    {
        /// <summary>スキャンモニタリング一覧の列</summary>
        private enum COLIDX_ScanMonitoring { Kind = 1, Terminal = 2, NetCamara = 4 }

        #region privateメソッド

        #region ショートボタンのイベントメソッド

        /// <summary>
        /// ショートボタン 発着信
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ShortButton_rbMessagePaging_CheckedChanged(object sender, EventArgs e)
        {
            // The handler passes false to InputControlShortButtonMessagePaging, the same way its
            // four sibling radio handlers call their InputControl methods when a radio's checked
            // state changes.
            try
            {
                // CheckedChanged fires both for the radio that becomes checked and for the one
                // that becomes unchecked, so this call can run twice for one click.
                InputControlShortButtonMessagePaging(false);
            }
            catch (Exception ex)
            {
                // 例外発生
                SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// ショートボタン 一斉アナウンス
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ShortButton_rbAllMessagePaging_CheckedChanged(object sender, EventArgs e)
        {
            // It follows the same pattern as the message-paging radio handler and passes false to
            // its own InputControl method.
            try
            {
                // Any exception thrown here is caught below and reported through
                // SSCommon.MessageError, so the radio change itself still stands.
                InputControlShortButtonAllMessagePaging(false);
            }
            catch (Exception ex)
            {
                // 例外発生
                SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// ショートボタン 監視受付け
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ShortButton_rbMonitoring_CheckedChanged(object sender, EventArgs e)
        {
            // The monitoring-accept radio gets the same treatment: its InputControl method is
            // called with false inside the common try and report wrapper.
            try
            {
                // Like the other radios, this also runs when the radio is unchecked, because
                // CheckedChanged fires in both directions.
                InputControlShortButtonMonitoring(false);
            }
            catch (Exception ex)
            {
                // 例外発生
                SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// ショートボタン 通話の相手ネット
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ShortButton_rbNwCameraMonitoring_CheckedChanged(object sender, EventArgs e)
        {
            // The network-camera radio follows the same pattern and routes its state change to its
            // own InputControl method.
            try
            {
                // The false argument matches every other short-button radio handler in this file.
                InputControlShortButtonNwCameraMonitoring(false);
            }
            catch (Exception ex)
            {
                // 例外発生
                SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// ショートボタン オプションリレー
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ShortButton_rbOptionRelay_CheckedChanged(object sender, EventArgs e)
        {
            // The option-relay radio is handled the same way as the other four short-button
            // radios.
            try
            {
                // This call also runs when another radio takes the check away from the
                // option-relay radio.
                InputControlShortButtonOptionRelay(false);
            }
            catch (Exception ex)
            {
                // 例外発生
                SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// ショートボタン 出力時間 出力時間単位値
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ShortButton_OutputTimeUnitRadio_Click(object sender, EventArgs e)
        {
            // A click on either output-time unit radio only refreshes the output-time display. The
            // value for each unit is kept separately in m_ShortButtonOutputTime by the Leave
            // handler further down.
            try
            {
                // ショートボタン出力時間の表示
                DisplayShortButtonOutputTime();
            }
            catch (Exception ex)
            {
                // 例外発生
                SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// ショートボタン キー番号 値
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ShortButton_OptRelayKeyClick(object sender, EventArgs e)
        {
            // A key-number click only refreshes that label's display; it sets no edit flag here.
            try
            {
                // ショートボタンlblOptRelayKey
                DisplayShortButtonlblOptRelayKey();
            }
            catch (Exception ex)
            {
                // 例外発生
                SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// ショートボタン 出力時間 出力時間タイマ値
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ShortButton_txtOptRelayOutputTime_Leave(object sender, EventArgs e)
        {
            // This stores the typed text in the slot for the unit that is currently checked, so
            // each unit keeps its own last value. Index 0 holds the millisecond text and index 1
            // holds the second text.
            try
            {
                // If neither unit radio is checked, nothing is stored and the text on screen is
                // not recorded anywhere.
                if (m_Button.rbOptRelayOutputTimeUnitMsec.Checked)
                {
                    // m秒
                    m_ShortButtonOutputTime[0] = m_Button.txtOptRelayOutputTime.Text;
                }
                else if (m_Button.rbOptRelayOutputTimeUnitSec.Checked)
                {
                    // 秒
                    m_ShortButtonOutputTime[1] = m_Button.txtOptRelayOutputTime.Text;
                }
            }
            catch (Exception ex)
            {
                // 例外発生
                SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        #endregion
        #region 通話選択ボタン

        /// <summary>
        /// 通話の相手の"呼出選択"ボタン押下時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ShortButton_SelectTermButton_Click(object sender, EventArgs e)
        {
            // The connection is declared outside the try so that the finally block can close it on
            // every exit, including the early returns and exceptions.
            SQLiteConnection conn = null;

            // One handler serves two buttons. It tells them apart by control Name and picks the
            // target text box and the dialog mode from the match.
            try
            {
                // Because `as` is used, a sender that is not a Button gives null and ends the
                // handler quietly instead of throwing.
                Button button = sender as Button;
                // Both early returns happen before any connection is opened, so the CloseDataBese
                // call in finally receives null.
                if (button == null)
                {
                    // This leaves the handler for a sender that is not a Button.
                    return;
                }
                // The mode and the text box are always assigned together in the branches below.
                // The final else returns, so neither is ever used while still unassigned.
                TerminalSelectMode mode;
                // This box both seeds the dialog with the current selection and receives the new
                // one.
                BaseTextBox txtTermNumber;
                // Matching is done by Name, so renaming either designer button breaks this branch
                // without any error.
                if (button.Name == m_Button.btnIndCallSelection.Name)
                {
                    // 個別呼出
                    txtTermNumber = m_Button.txtIndCallTermNumber;
                    // IndCall mode goes with the individual-call number box.
                    mode = TerminalSelectMode.IndCall;
                }
                else if (button.Name == m_Button.btnMonitoringSelection.Name)
                {
                    // 監視受付け
                    txtTermNumber = m_Button.txtMonitoringTermNumber;
                    // MonitoringAccept mode goes with the monitoring number box. Column 3 of the
                    // scan-monitoring grid uses the same mode.
                    mode = TerminalSelectMode.MonitoringAccept;
                }
                else
                {
                    // Any other button using this handler does nothing.
                    return;
                }
                // DB接続の取得
                conn = SQLCommon.ROpenDataBese();
                // The using block disposes the dialog once it closes, and the connection is handed
                // to the dialog for its lookups.
                using (TerminalSelect dialog = new TerminalSelect(conn, mode))
                {
                    // 選択済み通話先の表示
                    dialog.SelectDevice = txtTermNumber.Text;
                    // ダイアログ表示
                    DialogResult result = dialog.ShowDialog();
                    // The text box and the edit flag are updated only on OK with a different
                    // value. For example, OK with the same number "101" leaves the flag alone,
                    // while Cancel never changes anything.
                    if (DialogResult.OK == result && txtTermNumber.Text != dialog.SelectDevice)
                    {
                        // 選択情報に変更
                        txtTermNumber.Text = dialog.SelectDevice;
                        // 編集ステータスを有りに
                        SSCommon.g_EditFlag = true;
                    }
                }
            }
            catch (Exception ex)
            {
                // 例外発生
                SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
            finally
            {
                // This receives the connection by ref. It runs on every path, including the early
                // returns where the connection is still null.
                SQLCommon.CloseDataBese(ref conn);
            }
        }

        /// <summary>
        /// ショートボタンの"オプションリレー呼出選択"ボタン押下時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ShortButton_btnOptRelayTermSelection_Click(object sender, EventArgs e)
        {
            // 選択件数上限(拡張モード)
            const int maxTerminalCount = 500;

            // The connection is opened inside the try, so a failure to open it is reported through
            // MessageError, and finally still passes the null variable to close.
            SQLiteConnection conn = null;
            // Normal and extended mode run the same dialog flow. Extended mode adds a 500-terminal
            // selection limit and a message built from that limit.
            try
            {
                // DB接続の取得
                conn = SQLCommon.ROpenDataBese();
                // Both modes use OptionRelay mode for the dialog.
                TerminalSelectMode mode = TerminalSelectMode.OptionRelay;
                // ショートボタン 通転リスト格納
                DialogResult result;
                // When SSCommon.IsExistExtendMode() is false, this branch runs and then returns,
                // so the extended-mode code below never runs in normal mode.
                if (!SSCommon.IsExistExtendMode())
                {
                    // 通常モード
                    using (TerminalSelect dialog = new TerminalSelect(conn, mode))
                    {
                        // 初期処理
                        dialog.SelectDevices = m_ShortButtonTerminalList;
                        // The current list is given to the dialog before it is shown, so the
                        // dialog opens with the existing selection.
                        result = dialog.ShowDialog();
                        // SequenceEqual compares order as well as contents. A result of {"2","1"}
                        // against a stored {"1","2"} therefore counts as a change and sets the
                        // edit flag.
                        if (DialogResult.OK == result && !m_ShortButtonTerminalList.SequenceEqual(dialog.SelectDevices))
                        {
                            // 変更
                            m_ShortButtonTerminalList = dialog.SelectDevices;
                            // The list is stored first and then redrawn into TermListGrid, so the
                            // field and the grid show the same selection.
                            DisplayShortButtonTermList(m_ShortButtonTerminalList, m_Button.TermListGrid, 9999);
                            // 編集ステータスを有りに
                            SSCommon.g_EditFlag = true;
                        }
                    }
                    // This return keeps normal mode out of the extended-mode block. The connection
                    // is still closed in finally.
                    return;
                }
                // 拡張モード
                // メッセージ加工
                string message = SSConstLanguage.LanguageData.DlgCmnSelectMaxTerm.Replace("[ReplaceString]", SSCommon.TryParseString(maxTerminalCount));
                // In extended mode the dialog also receives the limit message through the
                // three-argument constructor.
                using (TerminalSelect dialog = new TerminalSelect(conn, mode, message))
                {
                    // 初期処理
                    dialog.SelectMaxTerm = maxTerminalCount;
                    // SelectMaxTerm is set before the selection is handed over and before the
                    // dialog is shown.
                    dialog.SelectDevices = m_ShortButtonTerminalList;
                    // The result is judged the same way as in normal mode: OK with an
                    // order-sensitive difference.
                    result = dialog.ShowDialog();
                    // Cancel, or OK with an identical sequence, leaves the list, the grid and the
                    // edit flag as they are.
                    if (DialogResult.OK == result && !m_ShortButtonTerminalList.SequenceEqual(dialog.SelectDevices))
                    {
                        // 変更
                        m_ShortButtonTerminalList = dialog.SelectDevices;
                        // This uses the same redraw call and arguments as in normal mode.
                        DisplayShortButtonTermList(m_ShortButtonTerminalList, m_Button.TermListGrid, 9999);
                        // 編集ステータスを有りに
                        SSCommon.g_EditFlag = true;
                    }
                }
            }
            catch (Exception ex)
            {
                // 例外発生
                SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
            finally
            {
                // The connection is closed here whichever mode ran.
                SQLCommon.CloseDataBese(ref conn);
            }
        }

        /// <summary>
        /// この装置のオプションからの操作の "ネットカメラの選択"ボタン押下時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ShortButton_btnNwCameraSelection_Click(object sender, EventArgs e)
        {
            // Declaring the connection outside the try lets finally close it even when opening it
            // or the dialog throws.
            SQLiteConnection conn = null;

            // The network-camera button opens a camera chooser filtered by
            // SSCommon.g_TerminalNumber and writes the chosen camera into txtNwCamera.
            try
            {
                // DB接続の取得
                conn = SQLCommon.ROpenDataBese();
                // The dialog gets the connection and the current terminal number, and using
                // disposes it after it closes.
                using (NetworkCameraSelect dialog = new NetworkCameraSelect(conn, SSCommon.g_TerminalNumber))
                {
                    // 選択済みネット先の表示
                    dialog.SelectCamera = m_Button.txtNwCamera.Text;

                    // ダイアログ表示
                    DialogResult result = dialog.ShowDialog();
                    // The text box and the edit flag change only on OK with a camera different
                    // from the one currently shown.
                    if (DialogResult.OK == result && m_Button.txtNwCamera.Text != dialog.SelectCamera)
                    {
                        // 選択情報に変更
                        m_Button.txtNwCamera.Text = dialog.SelectCamera;
                        // 編集ステータスを有りに
                        SSCommon.g_EditFlag = true;
                    }
                }
            }
            catch (Exception ex)
            {
                // 例外発生
                SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
            finally
            {
                // The connection opened above is closed here on every path.
                SQLCommon.CloseDataBese(ref conn);
            }
        }

        #endregion
        #region グループ選択ボタン

        /// <summary>
        /// ショートボタンの"グループ選択"ボタン押下時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ShortButton_SelectGroupButton_Click(object sender, EventArgs e)
        {
            // One handler serves three group-selection buttons. It picks the target group text box
            // by the button's Name.
            SQLiteConnection conn = null;
            // The connection is opened only after the button has been identified, and finally
            // closes it either way.
            try
            {
                // A sender that is not a Button ends the handler before any connection is opened.
                Button button = sender as Button;
                // A null sender from the `as` cast also ends up here.
                if (button == null)
                {
                    // This is an early exit. The connection is still null, and finally receives
                    // that null.
                    return;
                }
                // This box is used when the Name matches none of the three buttons. The dialog
                // then opens with its empty text, and any result is written only into this box.
                BaseTextBox txtGroupNumber = new BaseTextBox();
                // The buttons are matched by Name in the order group call, group paging, message
                // paging.
                if (m_Button.btnGroupCallSelection.Name == button.Name)
                {
                    // グループ呼出
                    txtGroupNumber = m_Button.txtGroupCallGrpNo;
                }
                else if (m_Button.btnGroupPagingSelection.Name == button.Name)
                {
                    // グループページング
                    txtGroupNumber = m_Button.txtGroupPagingGrpNo;
                }
                else if (m_Button.btnMesPagingSelection.Name == button.Name)
                {
                    // メッセージページング
                    txtGroupNumber = m_Button.txtMesPagingGrpNo;
                }
                // DB接続の取得
                conn = SQLCommon.ROpenDataBese();
                // One GroupSelect dialog is shared by all three buttons; only the target text box
                // differs.
                using (GroupSelect dialog = new GroupSelect(conn))
                {
                    // 選択済みグループの表示
                    dialog.SelectGroup = txtGroupNumber.Text;
                    // ダイアログ表示
                    DialogResult result = dialog.ShowDialog();
                    // The target box and the edit flag are updated only when OK returns a
                    // different group.
                    if (DialogResult.OK == result && txtGroupNumber.Text != dialog.SelectGroup)
                    {
                        // 選択情報に変更
                        txtGroupNumber.Text = dialog.SelectGroup;
                        // 編集ステータスを有りに
                        SSCommon.g_EditFlag = true;
                    }
                }
            }
            catch (Exception ex)
            {
                // 例外発生
                SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
            finally
            {
                // The connection is closed here on every path, including the early return for a
                // non-Button sender.
                SQLCommon.CloseDataBese(ref conn);
            }
        }

        #endregion
        #region 通話イベントメソッド

        /// <summary>
        /// 通話 最大通話時間 時間 値変更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Phone_cmbMaxTime_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // This runs on SelectionChangeCommitted, which fires only when the user commits a
            // choice and not when code sets the selection. It then refreshes the maximum-call-time
            // display.
            try
            {
                // 通話の最大通話時間
                DisplayPhoneMaxCallTime();
            }
            catch (Exception ex)
            {
                // 例外発生
                SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// 通話 最大通話時間 分 値判定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Phone_txtMaxTime_Validating(object sender, CancelEventArgs e)
        {
            // The box's text is compared with the value stored under its KeyName in
            // MainDataList.TerminalList. A mismatch sets the edit flag.
            try
            {
                // 編集フラグON
                if (SSCommon.TDataListRead(MainDataList.TerminalList, m_Phone.txtMaxTime.KeyName) != m_Phone.txtMaxTime.Text)
                {
                    // The flag is only ever set here. If a stored "10" is changed to "12" and then
                    // back to "10", it stays true. The validation is never cancelled, so focus
                    // always moves on.
                    SSCommon.g_EditFlag = true;
                }
            }
            catch (Exception ex)
            {
                // 例外発生
                SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        #endregion
        #region 監視イベントメソッド

        /// <summary>
        /// 監視 スキャン監視 グリッド(監視種別) SetupEditor設定時
        /// RightClick時SEQ塗り潰し不具合対策
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void Monitor_ScanMonitoringListGrid_SetupEditor(object sender, RowColEventArgs e)
        {
            // This runs whenever the grid sets up an editor. For a TextBox editor it attaches a
            // Copy and Paste context menu that replaces the default one.
            try
            {
                // A sender that is not a BaseGrid is ignored.
                BaseGrid grid = sender as BaseGrid;
                // The lambdas below capture this local grid, so the menu items act on the grid
                // whose editor raised the event.
                if (grid == null)
                {
                    // This exits when the sender is not a BaseGrid.
                    return;
                }
                // Combo-box editors are not covered; only a TextBox editor gets this menu.
                if (grid.Editor is TextBox)
                {
                    // A new menu is built on each editor setup and given to the editor below.
                    ContextMenuStrip contextMenuStrip = new ContextMenuStrip();
                    // Item 0 is Copy. The Click handlers below find items by index, so the order
                    // in which they are added matters.
                    contextMenuStrip.Items.Add(SSConstLanguage.LanguageData.ContextCopy, SSCommon.g_ImgCopy);
                    // Item 1 is Paste.
                    contextMenuStrip.Items.Add(SSConstLanguage.LanguageData.ContextPaste, SSCommon.g_ImgPaste);
                    // Copy takes the grid's current selection and ignores the editor's own text
                    // selection.
                    contextMenuStrip.Items[0].Click += (_sender, args) =>
                    {
                        // This copies the grid's selected cell range.
                        grid.CellRangeCopy();
                    };
                    // Paste ends the edit before pasting into the grid and then brings the Kind
                    // column back in step with what was pasted.
                    contextMenuStrip.Items[1].Click += (_sender, args) =>
                    {
                        // FinishEditing is called before pasting so that the edit in progress is
                        // committed first and does not write over the pasted cells afterwards.
                        grid.FinishEditing();
                        // The paste covers the current selection. The Kind fix-up below reads that
                        // selection after the paste.
                        grid.TerminalData_CellRangePaste();
                        // The selection is read after the paste so the rows walked below are the
                        // rows the paste covered.
                        CellRange range = grid.Selection;
                        // The Kind fix-up runs only when the selection includes column 1 (Kind).
                        if (range.ContainsCol((int)COLIDX_ScanMonitoring.Kind))
                        {
                            // r1 to r2 covers every selected row, inclusive at both ends.
                            for (int idx = range.r1; idx <= range.r2; idx++)
                            {
                                // The pasted Kind text is read back as a string.
                                string val = SSCommon.TryParseString(grid.GetData(idx, (int)COLIDX_ScanMonitoring.Kind));
                                // The display text is mapped to its key in the ScanMonitoringType
                                // items. Text with no matching key gives an empty key, and that
                                // row is skipped.
                                string kindKey = SSCommon.GetDicsStringKey(ComboBoxItems.ScanMonitoringType, val);
                                // Rows whose pasted Kind text is not a known type are left as
                                // pasted, without a recolor or an edit flag.
                                if (!string.IsNullOrEmpty(kindKey))
                                {
                                    // コンボボックスの値に変更
                                    ComboBox cmbKind = grid.GetCellRange(idx, (int)COLIDX_ScanMonitoring.Kind).StyleDisplay.Editor as ComboBox;
                                    // The fix-up applies only where the Kind cell's editor is a
                                    // ComboBox.
                                    if (cmbKind != null)
                                    {
                                        // 背景色クリア
                                        SetScanMonitorGridBackColor(idx, kindKey);
                                        // While SSCommon.g_ControlUpdateValue is false, the edit
                                        // flag is not set. Otherwise the flag is set when the key
                                        // differs from the user data stored in that Kind cell.
                                        if (SSCommon.g_ControlUpdateValue && SSCommon.TryParseString(grid.GetUserData(idx, (int)COLIDX_ScanMonitoring.Kind)) != kindKey)
                                        {
                                            // 編集フラグON
                                            SSCommon.g_EditFlag = true;
                                        }
                                        // 1行目を更新
                                        grid.SetData(idx, (int)COLIDX_ScanMonitoring.Kind, val);
                                    }
                                }
                            }
                        }
                    };
                    // The menu is attached to the editor control, so it appears when the user
                    // right-clicks while editing a cell.
                    grid.Editor.ContextMenuStrip = contextMenuStrip;
                }
            }
            catch (Exception ex)
            {
                // 例外発生
                SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// 監視 監視最大時間 時間 値
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Monitor_cmbMaxMonitorTime_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // This runs only when the user commits a combo choice, and then refreshes the
            // maximum-monitoring-time display.
            try
            {
                // 通話の最大監視時間
                DisplayMonitorMaxTime();
            }
            catch (Exception ex)
            {
                // 例外発生
                SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// 監視 監視最大時間 分 値判定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Monitor_txtMaxMonitorTime_Validating(object sender, CancelEventArgs e)
        {
            // This works like the call-time check: the box text is compared with its TerminalList
            // entry under KeyName, and a difference sets the edit flag.
            try
            {
                // 編集フラグON
                if (SSCommon.TDataListRead(MainDataList.TerminalList, m_Monitor.txtMaxMonitorTime.KeyName) != m_Monitor.txtMaxMonitorTime.Text)
                {
                    // The flag stays set even if the text is later changed back, and the
                    // validation is never cancelled.
                    SSCommon.g_EditFlag = true;
                }
            }
            catch (Exception ex)
            {
                // 例外発生
                SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// 監視 スキャン監視 グリッド(監視種別) コンボボックスの選択インデックス変更時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Monitor_cmbMonitorType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This handles a Kind combo choice in the scan-monitoring grid. It writes the chosen
            // text into the grid's current cell and recolors that row by the chosen key.
            try
            {
                // A sender that is not a ComboBox is ignored.
                ComboBox combo = sender as ComboBox;
                // The handler leaves here when the cast gave null.
                if (combo == null)
                {
                    // This is the exit for a non-ComboBox sender.
                    return;
                }
                // SelectedItem is read as text. When nothing is selected, TryParseString receives
                // null.
                string selVal = SSCommon.TryParseString(combo.SelectedItem);        // 選択値
                // The display text is mapped back to its key in the ScanMonitoringType items.
                string selKeyVal = SSCommon.GetDicsStringKey(ComboBoxItems.ScanMonitoringType, selVal);  // NAME12(XMLキー格納値)
                // The target is always ScanMonitoringListGrid, whichever combo raised the event.
                BaseGrid setGrid = m_Monitor.ScanMonitoringListGrid;    // 設定対象グリッド
                // The grid's cursor row is used, not a row taken from the sender.
                int row = setGrid.Row;  // 選択中の行
                // Likewise, the grid's cursor column is used.
                int col = setGrid.Col;  // 選択中の列
                // The cell's current text is read so it can be compared with the new choice.
                string gridVal = SSCommon.TryParseString(setGrid.GetData(row, col));    // グリッドの値
                // Choosing the value the cell already shows ends the handler here, so neither the
                // color nor the flag changes.
                if (gridVal == selVal)
                {
                    // 値に変更なし
                    return;
                }
                // 背景色クリア
                SetScanMonitorGridBackColor(row, selKeyVal);
                // While g_ControlUpdateValue is false no flag is set. Otherwise the new key is
                // compared with the cell's user data.
                if (SSCommon.g_ControlUpdateValue && SSCommon.TryParseString(setGrid.GetUserData(row, col)) != selKeyVal)
                {
                    // 編集フラグON
                    SSCommon.g_EditFlag = true;
                }
                // 1行目を更新
                setGrid.SetData(row, col, selVal);
            }
            catch (Exception ex)
            {
                // 例外発生
                SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// スキャン監視 グリッドのクリック時のマウスの制御
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Grid_BeforeMouseDown(object sender, BeforeMouseDownEventArgs e)
        {
            // Mouse-downs on a row-resize edge or a column header are cancelled, so the user can
            // neither resize rows nor act on headers in this grid.
            try
            {
                // A sender that is not a BaseGrid is ignored.
                BaseGrid beseGrid = sender as BaseGrid;
                // The HitTest below needs a grid, so a null sender ends the handler here.
                if (beseGrid == null)
                {
                    // This is the exit for a non-grid sender.
                    return;
                }
                // The mouse position from the event is hit-tested against the grid.
                HitTestInfo info = beseGrid.HitTest(e.X, e.Y);
                // Only the area type is needed to decide whether to cancel.
                HitTestTypeEnum hitType = info.Type;
                // All other areas, including normal cells, keep their default mouse handling.
                if (HitTestTypeEnum.RowResize == hitType || HitTestTypeEnum.ColumnHeader == hitType)
                {
                    // 行の線の掴み位置および列見出しで処理をキャンセルする
                    e.Cancel = true;
                }
            }
            catch (Exception ex)
            {
                // 例外発生
                SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// 監視 スキャン監視 グリッド(通話先、制御先) クリック時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Monitor_ScanMonitoringListGrid_Click(object sender, EventArgs e)
        {
            // A click on column 3 or 5 opens a chooser and writes the result into the neighbouring
            // data column. Column 3 writes to Terminal (column 2) and column 5 writes to NetCamara
            // (column 4).
            SQLiteConnection conn = null;

            // Clicks on other columns still open and close a connection, but they do nothing else.
            try
            {
                // A sender that is not a BaseGrid is ignored before any connection is opened.
                BaseGrid grid = sender as BaseGrid;
                // A null cast result leaves the handler here.
                if (grid == null)
                {
                    // This is the exit for a non-grid sender, with no connection opened yet.
                    return;
                }
                // クリックされた位置(クリック判定はMouseClickを使うこと)
                int row = grid.MouseRow;
                // MouseRow and MouseCol give the cell under the mouse, which is not necessarily
                // the grid's cursor cell.
                int col = grid.MouseCol;
                // Clicks on fixed header rows or columns end the handler, and so do negative
                // indices outside any cell.
                if (row < grid.Rows.Fixed || col < grid.Cols.Fixed)
                {
                    // This is the exit for header areas.
                    return;
                }

                // 背景色:灰色(編集不可)のときは何もしない
                if (grid.GetCellRange(row, col).StyleDisplay.BackColor.Equals(SSConst.m_ColorUnEditable))
                {
                    // A cell drawn in the uneditable color ends the handler before any dialog
                    // opens.
                    return;
                }
                // DB接続の取得
                conn = SQLCommon.ROpenDataBese();
                // 始めに行を限定する(限定しないと複数の行が選択される事となりCellRangeIndexExceptionが発生)
                switch (col)
                {
                    // Column 3 opens the terminal chooser in MonitoringAccept mode, the same mode
                    // as the monitoring-accept button.
                    case 3:
                        // Selecting the single clicked cell collapses any multi-row selection
                        // before the dialog opens.
                        grid.Select(row, col);
                        // 通話先選択
                        TerminalSelectMode mode = TerminalSelectMode.MonitoringAccept;
                        // The dialog is disposed at the end of the using block.
                        using (TerminalSelect dialog = new TerminalSelect(conn, mode))
                        {
                            // 選択済み通話先の表示
                            string selTerm = SSCommon.TryParseString(grid.GetData(row, (int)COLIDX_ScanMonitoring.Terminal));
                            // The dialog opens showing the terminal already in column 2 of this
                            // row.
                            dialog.SelectDevice = selTerm;
                            // ダイアログ表示
                            DialogResult result = dialog.ShowDialog();
                            // Column 2 and the edit flag change only on OK with a different
                            // terminal.
                            if (DialogResult.OK == result && selTerm != dialog.SelectDevice)
                            {
                                // 選択情報に変更
                                grid.SetData(row, (int)COLIDX_ScanMonitoring.Terminal, dialog.SelectDevice);
                                // 編集ステータスを有りに
                                SSCommon.g_EditFlag = true;
                            }
                        }
                        // The case ends here; the connection is closed in finally.
                        break;
                    // Column 5 opens the network-camera chooser, filtered by
                    // SSCommon.g_TerminalNumber.
                    case 5:
                        // Selecting the single cell also moves the cursor to it.
                        grid.Select(row, col);
                        // ネット選択
                        using (NetworkCameraSelect dialog = new NetworkCameraSelect(conn, SSCommon.g_TerminalNumber))
                        {
                            // 選択済みネット先の表示
                            string selCamera = SSCommon.TryParseString(grid.GetData(row, (int)COLIDX_ScanMonitoring.NetCamara));
                            // The dialog opens showing the camera already in column 4 of this row.
                            dialog.SelectCamera = selCamera;

                            // ダイアログ表示
                            DialogResult result = dialog.ShowDialog();
                            // Column 4 and the edit flag change only on OK with a different
                            // camera.
                            if (DialogResult.OK == result && selCamera != dialog.SelectCamera)
                            {
                                // 選択情報に変更
                                grid.SetData(row, (int)COLIDX_ScanMonitoring.NetCamara, dialog.SelectCamera);
                                // 編集ステータスを有りに
                                SSCommon.g_EditFlag = true;
                            }
                        }
                        // The case ends here, and finally closes the connection.
                        break;
                }
            }
            catch (Exception ex)
            {
                // 例外発生
                SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
            finally
            {
                // This receives the connection by ref and runs on every path, including the early
                // returns taken before it was opened.
                SQLCommon.CloseDataBese(ref conn);
            }
        }

        /// <summary>
        /// 監視 スキャン監視 グリッド(監視種別) クリック時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Monitor_ScanMonitoringListGrid_KeyDown(object sender, KeyEventArgs e)
        {
            // This handles grid-level keys. Delete and Ctrl+X clear editable cells, Ctrl+X copying
            // them first; Ctrl+V and Shift+Insert paste; Ctrl+C copies. Handled is set to true so
            // the grid's own handling does not also run.
            try
            {
                // A sender that is not a BaseGrid is ignored.
                BaseGrid grid = sender as BaseGrid;
                // The handler leaves here when the cast gave null.
                if (grid == null)
                {
                    // This is the exit for a non-grid sender.
                    return;
                }
                // KeyData holds the key plus modifiers, so Ctrl+Shift+X does not match
                // (Keys.Control | Keys.X).
                if (e.KeyData == Keys.Delete || (Keys.Control | Keys.X) == e.KeyData)
                {
                    // Handled is set before anything else so the grid does not run its own delete
                    // or cut.
                    e.Handled = true;
                    // Only Ctrl+X copies; plain Delete clears without copying.
                    if ((Keys.Control | Keys.X) == e.KeyData)
                    {
                        // <Ctrl>キー＋<X>キーの場合、消去前にコピーします。
                        grid.CellRangeCopy();
                    }
                    // The whole rectangular selection is cleared, row by row and column by column,
                    // with both ends included.
                    CellRange range = grid.Selection;
                    // r1 to r2 covers the selected rows.
                    for (int i = range.r1; i <= range.r2; i++)
                    {
                        // c1 to c2 covers the selected columns.
                        for (int j = range.c1; j <= range.c2; j++)
                        {
                            // Each cell is fetched on its own so its display color can be checked.
                            CellRange cr = grid.GetCellRange(i, j);
                            // Cells drawn in the uneditable color are skipped, so cutting or
                            // deleting never empties them.
                            if (SSConst.m_ColorUnEditable != cr.StyleDisplay.BackColor)
                            {
                                // Setting Data on the range writes the empty string into that
                                // cell.
                                cr.Data = string.Empty;
                            }
                        }
                    }
                    // When the cleared selection covers Kind (column 1), every selected row's Kind
                    // is reset to empty through the same recolor and flag steps used after a
                    // paste.
                    if (range.ContainsCol((int)COLIDX_ScanMonitoring.Kind))
                    {
                        // 初期値
                        string val = string.Empty;
                        // The key is looked up for the empty text once, before the loop, and used
                        // for every row. Unlike the paste path, this path does not check whether
                        // the key is empty.
                        string kindKey = SSCommon.GetDicsStringKey(ComboBoxItems.ScanMonitoringType, val);
                        // The loop covers all selected rows, including rows whose Kind cell was
                        // skipped above.
                        for (int i = range.r1; i <= range.r2; i++)
                        {
                            // コンボボックスの値に変更
                            CellRange rng = grid.GetCellRange(i, (int)COLIDX_ScanMonitoring.Kind);
                            // Only rows whose Kind cell has a ComboBox editor are reset.
                            ComboBox cmbKind = rng.StyleDisplay.Editor as ComboBox;
                            // Rows without a combo editor keep whatever the clearing loop left in
                            // them.
                            if (cmbKind != null)
                            {
                                // 背景色クリア
                                SetScanMonitorGridBackColor(i, kindKey);
                                // The flag is set only while g_ControlUpdateValue is true and the
                                // cell's user data differs from the empty-text key.
                                if (SSCommon.g_ControlUpdateValue && SSCommon.TryParseString(grid.GetUserData(i, (int)COLIDX_ScanMonitoring.Kind)) != kindKey)
                                {
                                    // 編集フラグON
                                    SSCommon.g_EditFlag = true;
                                }
                                // The empty text is written back into Kind after the recolor.
                                grid.SetData(i, (int)COLIDX_ScanMonitoring.Kind, val);
                            }
                        }
                    }
                }
                else if ((Keys.Control | Keys.V) == e.KeyData || (Keys.Shift | Keys.Insert) == e.KeyData)
                {
                    // Handled is set first so the grid's own paste does not run as well.
                    e.Handled = true;

                    // The paste covers the current selection. The rows it covers are read back
                    // below.
                    grid.TerminalData_CellRangePaste();

                    // The selection is read after the paste, so the rows walked are those the
                    // paste covered.
                    CellRange range = grid.Selection;
                    // Rows are fixed up only when the pasted area includes the Kind column.
                    if (range.ContainsCol((int)COLIDX_ScanMonitoring.Kind))
                    {
                        // r1 to r2 covers every pasted row, inclusive at both ends.
                        for (int idx = range.r1; idx <= range.r2; idx++)
                        {
                            // The pasted Kind text is read back.
                            string val = SSCommon.TryParseString(grid.GetData(idx, (int)COLIDX_ScanMonitoring.Kind));
                            // Text that is not a known ScanMonitoringType gives an empty key.
                            string kindKey = SSCommon.GetDicsStringKey(ComboBoxItems.ScanMonitoringType, val);
                            // Unknown text is left in the cell as pasted, with no recolor and no
                            // flag.
                            if (!string.IsNullOrEmpty(kindKey))
                            {
                                // コンボボックスの値に変更
                                ComboBox cmbKind = grid.GetCellRange(idx, (int)COLIDX_ScanMonitoring.Kind).StyleDisplay.Editor as ComboBox;
                                // Only cells whose editor is a ComboBox are synced.
                                if (cmbKind != null)
                                {
                                    // 背景色クリア
                                    SetScanMonitorGridBackColor(idx, kindKey);
                                    // As in the other paths, the flag depends on
                                    // g_ControlUpdateValue and on a difference from the cell's
                                    // user data.
                                    if (SSCommon.g_ControlUpdateValue && SSCommon.TryParseString(grid.GetUserData(idx, (int)COLIDX_ScanMonitoring.Kind)) != kindKey)
                                    {
                                        // 編集フラグON
                                        SSCommon.g_EditFlag = true;
                                    }
                                    // 1行目を更新
                                    grid.SetData(idx, (int)COLIDX_ScanMonitoring.Kind, val);
                                }
                            }
                        }
                    }
                }
                else if ((Keys.Control | Keys.C) == e.KeyData)
                {
                    // Ctrl+C copies the selection and stops the grid's default copy.
                    e.Handled = true;
                    // This is the same copy used by Ctrl+X and by the editor's context menu.
                    grid.CellRangeCopy();
                }

            }
            catch (Exception ex)
            {
                // 例外発生
                SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// 監視 スキャン監視 グリッド KeyDownEdit設定時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Monitor_ScanMonitoringListGrid_KeyDownEdit(object sender, KeyEditEventArgs e)
        {
            // These are key events raised while a cell is being edited. Delete is blocked in
            // title-colored cells of editable columns; paste commits the edit before pasting and
            // then syncs Kind; Ctrl+C copies the grid selection.
            try
            {
                // A sender that is not a BaseGrid is ignored.
                BaseGrid grid = sender as BaseGrid;
                // The handler leaves here when the cast gave null.
                if (grid == null)
                {
                    // This is the exit for a non-grid sender.
                    return;
                }

                // The edited cell comes from the event's Row and Col.
                CellRange range = grid.GetCellRange(e.Row, e.Col);
                // Delete is blocked only when all three conditions hold: the title color, a column
                // that allows editing, and KeyCode Delete. KeyCode ignores modifiers, so
                // Shift+Delete is blocked as well.
                if (range.StyleDisplay.BackColor.Equals(SSConst.m_TitleGridColor) && grid.Cols[e.Col].AllowEditing && Keys.Delete == e.KeyCode)
                {
                    //見出し色の列は削除しない。   KeyDownだと見出し列で上書き貼り付けは成功するのでここで制御
                    e.Handled = true;
                    // Nothing else is done for a blocked Delete.
                    return;
                }
                else if ((Keys.Control | Keys.V) == e.KeyData || (Keys.Shift | Keys.Insert) == e.KeyData)
                {
                    // Handled is set first so the editor does not paste into its own text as well.
                    e.Handled = true;

                    // The open edit is committed first so that it cannot write over the pasted
                    // cells afterwards.
                    grid.FinishEditing();
                    // The paste covers the current grid selection.
                    grid.TerminalData_CellRangePaste();

                    // The range variable is reused for the selection after the paste, in place of
                    // the edited cell.
                    range = grid.Selection;
                    // スキャン監視
                    // 列名でイベント処理
                    if (range.ContainsCol((int)COLIDX_ScanMonitoring.Kind))
                    {
                        // Each pasted row is checked, with both ends of r1 to r2 included.
                        for (int idx = range.r1; idx <= range.r2; idx++)
                        {
                            // The pasted Kind text is read back.
                            string val = SSCommon.TryParseString(grid.GetData(idx, (int)COLIDX_ScanMonitoring.Kind));
                            // Text that is not a known type gives an empty key, and that row is
                            // skipped.
                            string kindKey = SSCommon.GetDicsStringKey(ComboBoxItems.ScanMonitoringType, val);
                            // Unknown text stays as pasted, without a recolor or a flag.
                            if (!string.IsNullOrEmpty(kindKey))
                            {
                                // コンボボックスの値に変更
                                ComboBox cmbKind = grid.GetCellRange(idx, (int)COLIDX_ScanMonitoring.Kind).StyleDisplay.Editor as ComboBox;
                                // Only cells with a ComboBox editor are synced.
                                if (cmbKind != null)
                                {
                                    // 背景色クリア
                                    SetScanMonitorGridBackColor(idx, kindKey);
                                    // The flag is set only while g_ControlUpdateValue is true and
                                    // the key differs from the cell's user data.
                                    if (SSCommon.g_ControlUpdateValue && SSCommon.TryParseString(grid.GetUserData(idx, (int)COLIDX_ScanMonitoring.Kind)) != kindKey)
                                    {
                                        // 編集フラグON
                                        SSCommon.g_EditFlag = true;
                                    }
                                    // 1行目を更新
                                    grid.SetData(idx, (int)COLIDX_ScanMonitoring.Kind, val);
                                }
                            }
                        }
                    }
                }
                else if ((Keys.Control | Keys.C) == e.KeyData)
                {
                    // Ctrl+C during editing copies the grid selection, not the editor's selected
                    // text.
                    e.Handled = true;
                    // This is the same copy call used by the grid-level key handler.
                    grid.CellRangeCopy();
                }
            }
            catch (Exception ex)
            {
                // 例外発生
                SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// 監視 スキャン監視 グリッド(通話先、制御先) 値変更検知時 1行目再設定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Monitor_ScanMonitoringListGrid_CellChanged(object sender, RowColEventArgs e)
        {
            // While g_ControlUpdateValue is false, which suggests values are being filled in by
            // code, changes are not compared at all.
            if (!SSCommon.g_ControlUpdateValue)
            {
                // This early return sits outside the try and does no work.
                return;
            }
            // Only Terminal (column 2) and NetCamara (column 4) are checked here. Kind changes are
            // flagged by the combo, paste and delete handlers instead.
            try
            {
                // A sender that is not a BaseGrid is ignored.
                BaseGrid grid = sender as BaseGrid;
                // The handler leaves here when the cast gave null.
                if (grid == null)
                {
                    // This is the exit for a non-grid sender.
                    return;
                }
                // This uses the changed cell (e.Row, e.Col), not the grid's cursor cell, so a
                // change is judged by the cell it was written to, wherever the cursor is.
                int row = e.Row;     // 変更された行
                // The row and column are taken from the event and fix which cell is compared
                // below.
                int col = e.Col;     // 変更された列
                // Changes to other columns are ignored here.
                if ((int)COLIDX_ScanMonitoring.Terminal == col || (int)COLIDX_ScanMonitoring.NetCamara == col)
                {
                    // The new text is read from the changed cell.
                    string gridVal = SSCommon.TryParseString(grid.GetData(row, col));    // グリッドの値
                    // The flag is set when the cell's user data, read as a string, differs from
                    // the new text. For example, user data "101" against a new "102" sets the
                    // flag, while "101" against "101" leaves it unchanged.
                    if (SSCommon.TryParseString(grid.GetUserData(row, col)) != gridVal)
                    {
                        // 編集フラグON
                        SSCommon.g_EditFlag = true;
                    }
                }
            }
            catch (Exception ex)
            {
                // 例外発生
                SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        #endregion

        #endregion
    }

}
