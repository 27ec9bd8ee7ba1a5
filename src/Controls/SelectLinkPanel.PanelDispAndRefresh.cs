/*
 * Configures a panel's paging controls and keeps them in step with the active MDI child form's
 * grid. SetPanelDispAndEvent shows the row, column and second-column button groups on request,
 * attaches click handlers, and adjusts sizes, labels, button positions and input lengths by
 * selection mode. The two Refresh methods find the grid on the first MDI child, suspend its
 * redraw, and hand the page request to the parent form's RefreshTerminalRowsDisp.
 * CheckRowsDispButton then enables Prev/Next from the shared offsets in SSCommon.
 * AutoComboBoxWidth measures combo items to return a width.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SQLite;

using SupportTool.Commons;
using SupportTool.Displays;
using SupportTool.ConfigFiles;
using static SupportTool.Commons.SSConstLanguage;

using C1.Win.C1FlexGrid;

using System.Reflection;

namespace SupportTool.Controls
{
    /// <summary>
    /// SelectLinkPanel
    /// </summary>
    public partial class SelectLinkPanel: Panel
    {
        #region SetPanelDispAndEvent
        /// <summary>
        /// パネルの表示及びイベント処理の設定
        /// </summary>
        /// <param name="blnRowsFlg">行ボタンの表示有無</param>
        /// <param name="blnColsFlg">列ボタンの表示有無</param>
        /// <param name="blnColsFlg2">列ボタン2の表示有無</param>
        /// <param name="blnBaseGridFlg">非表示行コントロール表示有無</param>
        private void SetPanelDispAndEvent(
            bool blnRowsFlg, bool blnColsFlg, bool blnColsFlg2, bool blnBaseGridFlg)
        {
            try
            {
                Parent pf = (Parent)FindForm();

                // 行ボタン
                if (blnRowsFlg)
                {
                    m_BasePanel.gpDispRows.Visible = true;

                    // Handlers are added with +=, so calling this method twice attaches them twice
                    // and each click then runs them twice.
                    if (blnBaseGridFlg)
                    {
                        // 基本クラスに定義したC1FlexGridにて表示格納したデータは非表示にしない
                        m_BasePanel.btnButtonRowsPrev.Click += TerminalBaseGridRowsPrev_Click;
                        m_BasePanel.btnButtonRowsNext.Click += TerminalBaseGridRowsNext_Click;
                        m_BasePanel.btnButtonRowsDisp.Click += TerminalBaseGridRowsDisp_Click;
                    }
                    else
                    {
                        // The row buttons get one of two handler sets, and the base-grid flag
                        // decides which.
                        m_BasePanel.btnButtonRowsPrev.Click += TerminalRowsPrev_Click;
                        m_BasePanel.btnButtonRowsNext.Click += TerminalRowsNext_Click;
                        m_BasePanel.btnButtonRowsDisp.Click += TerminalRowsDisp_Click;
                    }
                }

                // 列ボタン
                if (blnColsFlg)
                {
                    m_BasePanel.gpDispCols.Visible = true;

                    // Column buttons get click handlers only when blnBaseGridFlg is true. Without
                    // it this block changes only layout and input length.
                    if (blnBaseGridFlg)
                    {
                        // 基本クラスに定義したC1FlexGridにて表示格納したデータは非表示にしない
                        m_BasePanel.btnButtonColsPrev.Click += TerminalBaseGridColsPrev_Click;
                        m_BasePanel.btnButtonColsNext.Click += TerminalBaseGridColsNext_Click;
                        m_BasePanel.btnButtonColsDisp.Click += TerminalBaseGridColsDisp_Click;
                    }

                    switch (m_SelMode)
                    {
                        case SSConst.MainPanel.ListUserSound:
                            // The group size is set in every branch. ListMonitoring uses a wider
                            // box (430), likely to fit its longer label text.
                            m_BasePanel.gpDispCols.Size = new System.Drawing.Size(360, 64);

                            // 機能番号Max値
                            m_BasePanel.txtBoxTermColsNo.MaxLength = SSCommon.GetMaximumNumberOfDisplayDigits(
                                MainDataList.InputStyle["SI_USR_SOUND_SET_NO"].MaxInput);

                            break;

                        case SSConst.MainPanel.ListNwCameraEvent:
                            m_BasePanel.gpDispCols.Size = new System.Drawing.Size(360, 64);
                            // The label template's "[ReplaceString]" placeholder is filled with
                            // the camera label for this mode.
                            m_BasePanel.lblDispCols.Text = LanguageData.DlgCommonLblDispCols2.Replace("[ReplaceString]", LanguageData.DlgCommonLblNwCam);

                            // 左右位置を変更
                            m_BasePanel.btnButtonColsPrev.Location = new System.Drawing.Point(m_BasePanel.btnButtonColsPrev.Location.X + 80, m_BasePanel.btnButtonColsPrev.Location.Y);
                            // Next is placed from Prev's position after Prev has been moved, so
                            // the two statements must stay in this order. Example: Prev at X=10
                            // with width 60 becomes X=90, and Next goes to 90+60+MARGIN_INTERVAL.
                            m_BasePanel.btnButtonColsNext.Location = new System.Drawing.Point(m_BasePanel.btnButtonColsPrev.Location.X + m_BasePanel.btnButtonColsPrev.Width + MARGIN_INTERVAL, m_BasePanel.btnButtonColsNext.Location.Y);

                            // カメラ番号の最大桁のみ
                            m_BasePanel.txtBoxTermColsNo.MaxLength = SSCommon.GetMaximumNumberOfDisplayDigits(500);
                            break;

                        case SSConst.MainPanel.ListMonitoring:
                            m_BasePanel.gpDispCols.Size = new System.Drawing.Size(430, 64);
                            // The caption comes from the HeaderCaptions entry keyed
                            // "DS_SCAN_MONITORING". A missing key makes the dictionary lookup
                            // throw, which is logged and rethrown below.
                            m_BasePanel.lblDispCols.Text = LanguageData.DlgCommonLblDispCols2.Replace("[ReplaceString]",
                                MainDataList.HeaderCaptions["DS_SCAN_MONITORING"].Code3);

                            // 左右位置を変更
                            m_BasePanel.btnButtonColsPrev.Location = new System.Drawing.Point(m_BasePanel.btnButtonColsPrev.Location.X + COLUMN_BUTTON_OFFSET_X_MONI, m_BasePanel.btnButtonColsPrev.Location.Y);
                            // Same dependency as above: Next is placed from Prev's already shifted
                            // X, so Prev must move first.
                            m_BasePanel.btnButtonColsNext.Location = new System.Drawing.Point(m_BasePanel.btnButtonColsPrev.Location.X + m_BasePanel.btnButtonColsPrev.Width + MARGIN_INTERVAL, m_BasePanel.btnButtonColsNext.Location.Y);

                            // モニタリング（0～1000件）
                            m_BasePanel.txtBoxTermColsNo.MaxLength = SSCommon.GetMaximumNumberOfDisplayDigits(1000);

                            break;

                        // Modes without their own case keep the default button positions and
                        // label, and allow 32 characters.
                        default:
                            m_BasePanel.gpDispCols.Size = new System.Drawing.Size(360, 64);

                            // 番号Max値
                            m_BasePanel.txtBoxTermColsNo.MaxLength = 32;

                            break;
                    }
                }

                // 列ボタン2
                if (blnColsFlg2)
                {
                    m_BasePanel.gpDispCols2.Visible = true;

                    if (blnBaseGridFlg)
                    {
                        // 基本クラスに定義したC1FlexGridにて表示格納したデータは非表示にしない
                        m_BasePanel.btnButtonColsPrev2.Click += TerminalBaseGridColsPrev2_Click;
                        m_BasePanel.btnButtonColsNext2.Click += TerminalBaseGridColsNext2_Click;
                        m_BasePanel.btnButtonColsDisp2.Click += TerminalBaseGridColsDisp2_Click;
                    }

                    switch (m_SelMode)
                    {
                        // Only ListNwCameraEvent changes the second column group. Every other mode
                        // just gets a 32-character limit.
                        case SSConst.MainPanel.ListNwCameraEvent:
                            m_BasePanel.lblDispCols2.Text = LanguageData.DlgCommonLblDispCols2.Replace("[ReplaceString]", LanguageData.DlgCommonLblEvent);

                            // 左右位置を変更
                            m_BasePanel.btnButtonColsPrev2.Location = new System.Drawing.Point(m_BasePanel.btnButtonColsPrev2.Location.X + 80, m_BasePanel.btnButtonColsPrev2.Location.Y);
                            // Next2 is positioned from Prev2 after Prev2 has been shifted by 80,
                            // keeping the same spacing as the first column group.
                            m_BasePanel.btnButtonColsNext2.Location = new System.Drawing.Point(m_BasePanel.btnButtonColsPrev2.Location.X + m_BasePanel.btnButtonColsPrev2.Width + MARGIN_INTERVAL, m_BasePanel.btnButtonColsNext2.Location.Y);

                            // 事象番号の最大桁のみ
                            m_BasePanel.txtBoxTermColsNo2.MaxLength = SSCommon.GetMaximumNumberOfDisplayDigits(50);
                            break;

                        default:
                            // 番号Max値
                            m_BasePanel.txtBoxTermColsNo2.MaxLength = 32;
                            break;
                    }
                }

                // Row Prev/Next states are set here even when the row group is hidden.
                CheckRowsDispButton();

                // 前へボタン
                if (SSCommon.g_TerminalDispColsOffset == 0)
                {
                    // Column Prev is disabled while the shared column offset is 0, because the
                    // view is already at the first column page. No Next state for columns is set
                    // here.
                    m_BasePanel.btnButtonColsPrev.Enabled = false;
                }
                else
                {
                    m_BasePanel.btnButtonColsPrev.Enabled = true;
                }

                // 列2
                if (SSCommon.g_TerminalDispCols2Offset == 0)
                {
                    m_BasePanel.btnButtonColsPrev2.Enabled = false;
                }
                else
                {
                    m_BasePanel.btnButtonColsPrev2.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                // Every catch in this file logs with the class and method name, then rethrows with
                // throw, which keeps the original stack trace.
                SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
                throw;
            }
        }

        #endregion



        #region RefreshTerminalBaseGridRowsDisp
        /// <summary>
        /// ターミナルベースの行の表示更新
        /// </summary>
        /// <param name="SqlConn"></param>
        /// <param name="kind"></param>
        private void RefreshTerminalBaseGridRowsDisp(SQLiteConnection SqlConn, SSCommon.SelectButton kind)
        {
            BaseGrid gdBase = null;

            try
            {
                Parent pf = (Parent)FindForm();

                // Only the first MDI child is used. With no children, indexing throws, and the
                // exception is logged and rethrown.
                Form f = pf.MdiChildren[0];

                // GridBase設定
                switch (f)
                {
                    case ListUserSound _:
                        gdBase = ((ListUserSound)f).gdBase;
                        break;

                    case ListContactOutput _:
                        gdBase = ((ListContactOutput)f).gdBase;
                        break;

                    case ListDoorphoneContactGroup _:
                        gdBase = ((ListDoorphoneContactGroup)f).gdBase;
                        break;

                    case ListGroupCreate _:
                        gdBase = ((ListGroupCreate)f).gdBase;
                        break;

                    case ListCallSend _:
                        gdBase = ((ListCallSend)f).gdBase;
                        break;

                    case ListCallToneRegist _:
                        gdBase = ((ListCallToneRegist)f).gdBase;
                        break;

                    case ListNwCameraEvent _:
                        gdBase = ((ListNwCameraEvent)f).gdBase;
                        break;

                    case ListRecordingSetting _:
                        gdBase = ((ListRecordingSetting)f).gdBase;
                        break;

                    case ListMonitoring _:
                        gdBase = ((ListMonitoring)f).gdBase;
                        break;

                    case ListUnlockSetting _:
                        gdBase = ((ListUnlockSetting)f).gdBase;
                        break;

                    case ListChimeSetting _:
                        gdBase = ((ListChimeSetting)f).gdBase;
                        break;

                    case ListScheduleTransfer _:
                        gdBase = ((ListScheduleTransfer)f).gdBase;
                        break;

                    case ListSpeedDialBtn _:
                        gdBase = ((ListSpeedDialBtn)f).gdBase;
                        break;

                    case ListElectricKeySetting _:
                        gdBase = ((ListElectricKeySetting)f).gdBase;
                        break;

                    case ListSIFSetting _:
                        gdBase = ((ListSIFSetting)f).gdBase;
                        break;

                    default:
                        // Returning here still runs finally, where the null check skips EndUpdate.
                        return;
                }

                // Redraw is suspended while rows are rebuilt. The matching EndUpdate sits in
                // finally, so the grid redraws again even if the refresh throws.
                gdBase.BeginUpdate();
                // The typed text from the row-number box and the total terminal count are passed
                // on. The parent form decides the new offset from kind, this text and the count.
                pf.RefreshTerminalRowsDisp(SqlConn, gdBase, kind, this.m_BasePanel.txtBoxTermRowsNo.Text, MainDataList.TerminalBaseList.Count);

                // 前へ、次へボタンの有効無効無表示
                CheckRowsDispButton();
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
                throw;
            }
            finally
            {
                // gdBase is null when no matching form was found, so EndUpdate runs only after
                // BeginUpdate could have run.
                if (gdBase is object)
                { gdBase.EndUpdate(); }
            }
        }
        #endregion

        #region RefreshTerminalRowsDisp
        /// <summary>
        /// ターミナルの行の表示更新
        /// </summary>
        /// <param name="SqlConn"></param>
        /// <param name="kind"></param>
        private void RefreshTerminalRowsDisp(SQLiteConnection SqlConn, SSCommon.SelectButton kind)
        {
            SystemConfigGrid gdSysConf = null;

            try
            {
                Parent pf = (Parent)FindForm();

                // The Controls indexer looks the control up by key and yields null if none exists.
                // A control with that key but of another type would throw InvalidCastException
                // instead.
                gdSysConf = (SystemConfigGrid)pf.MdiChildren[0].Controls["gdSysConf"];
                if (gdSysConf is null) { return; }

                gdSysConf.BeginUpdate();

                // Stays empty for all modes except the two handled below, so the parent form
                // always receives a non-null filter string.
                string strCmbBox1 = string.Empty;

                switch (m_SelMode)
                {
                    case SSConst.MainPanel.ListContactInput:
                    case SSConst.MainPanel.ListToiletNotice:
                        // 連絡先入力・トイレ呼出表示灯の場合
                        strCmbBox1 = SSCommon.TryParseString(cmbBox1.SelectedItem);
                        break;

                    default:
                        break;
                }

                // Unlike the base-grid variant, this overload gets m_SelMode and the combo value
                // but not the list count.
                pf.RefreshTerminalRowsDisp(SqlConn, kind, this.m_BasePanel.txtBoxTermRowsNo.Text, m_SelMode, strCmbBox1);

                // 前へ、次へボタンの有効無効無表示
                CheckRowsDispButton();
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
                throw;
            }
            finally
            {
                // Covers both the early return on a missing grid and exceptions, ending the update
                // only if a grid was found.
                if (gdSysConf is object)
                { gdSysConf.EndUpdate(); }
            }
        }
        #endregion

        #region CheckRowsDispButton
        /// <summary>
        /// 「前へ」「次へ」ボタンの状態チェック
        /// </summary>
        private void CheckRowsDispButton()
        {
            try
            {
                // 行表示数を取得
                int intRowLimit = MainDataList.SupportData.iTerminal_Disp_interval;

                // 先頭位置確認
                if (SSCommon.g_TerminalDispRowsOffset == 0)
                {
                    // Offset 0 means the first row page is shown, so there is nothing before it.
                    m_BasePanel.btnButtonRowsPrev.Enabled = false;
                }
                else
                {
                    m_BasePanel.btnButtonRowsPrev.Enabled = true;
                }

                // 最終位置確認
                if ((SSCommon.g_TerminalDispRowsOffset + intRowLimit) >= MainDataList.TerminalBaseList.Count)
                {
                    m_BasePanel.btnButtonRowsNext.Enabled = false;
                }
                else
                {
                    m_BasePanel.btnButtonRowsNext.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
                throw;
            }
        }
        #endregion

        #region 文字列コンボボックスの横幅を自動的にサイズ調整する
        /// <summary>
        /// 文字列コンボボックスの横幅を自動的にサイズ調整する
        /// </summary>
        /// <param name="cmb">コンボボックスインスタンス</param>
        /// <returns>文字列コンボボックスの横幅</returns>
        private int AutoComboBoxWidth(System.Windows.Forms.ComboBox cmb)
        {
            // Starts at 0, so an empty item list returns ARROW_WIDTH alone.
            int intMaxWidth = 0;

            try
            {
                // 文字列の最大描画幅を取得する
                foreach (string item in cmb.Items)
                {
                    // Math.Max with a float gives a float, and the cast truncates the fraction.
                    // Example: widths 83.6 and 71.2 give 83. A new Graphics is created for each
                    // item measured.
                    intMaxWidth = (int)Math.Max(intMaxWidth, cmb.CreateGraphics().MeasureString(item, cmb.Font).Width);
                }

                // ドロップダウン部分の分を足す
                intMaxWidth += ARROW_WIDTH;
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
                throw;
            }

            // The width is only returned. The caller must assign it to the combo box or its
            // drop-down width.
            return intMaxWidth;
        }
        #endregion
    }
}
