/*
 * Keyboard, sort, selection-change and dispose handlers for the settings grid, written as part of
 * the SystemConfigGrid partial class. The KeyDown handler routes Delete or Ctrl+X to clearing the
 * selected cells, Ctrl+V or Shift+Insert to a paste followed by revalidating each pasted cell
 * through SystemConfigGrid_AfterEdit, Ctrl+C to a copy, and F1 to the shared help window. Clearing
 * is driven by cell background colours: a cell's colour decides whether it may be cleared and
 * whether its row still counts as edited. After certificate or receipt-image cells are reset, the
 * row's EDIT_ROW cell and the global SSCommon.g_EditFlag are recomputed from those colours. The
 * help window held in SSCommon.frmHelp is created on F1, refreshed on each selection change and
 * closed when the grid is disposed, while sorting swaps the grid's own sort for a
 * SystemGrid_OriginalSortCompare on the clicked column.
 */
using C1.Win.C1FlexGrid;
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SQLite;
using SupportTool.Commons;
using SupportTool.Sql;
using SupportTool.Dialogs;
using System.Collections.Generic;
using System.Reflection;

namespace SupportTool.Controls
{
    /// <summary>
    /// システム設定のFlexGridクラス
    /// </summary>
    public partial class SystemConfigGrid : C1FlexGrid
    {

        /// <summary>SystemConfigGrid.KeyDownイベント</summary>
        /// <param name="sender">sender</param>
        /// <param name="e">KeyEventArgs</param>
        private void SystemConfigGrid_KeyDown(object sender, KeyEventArgs e)
        {


            // Declared outside the try so that the finally block can close it on every path,
            // including exceptions and the early return. Only the receipt-image restore pass below
            // assigns a connection to it.
            SQLiteConnection sc = null;
            try
            {
                string colName = this.Cols[this.Col].Name;
                string v_sNodeNo = string.Empty; // BI_NODE_NO

                // KeyCode drops the modifier bits, so Delete matches with or without Shift, Ctrl
                // or Alt held. KeyData keeps them, so Ctrl+X must be pressed exactly: Ctrl+Shift+X
                // does not enter this branch.
                if (e.KeyCode == Keys.Delete || e.KeyData == (Keys.X | Keys.Control))
                {
                    // Deleteキーまたは「Ctrl+X」が押された場合

                    int selRow;
                    int selRowE;
                    int selCol;
                    int selColE;


                    // Row and Col are the cursor cell, and RowSel and ColSel are the opposite
                    // corner of the selection. That corner can lie above or to the left of the
                    // cursor when the user drags upward or leftward.
                    selRow = this.Row;
                    selRowE = this.RowSel;
                    selCol = this.Col;
                    selColE = this.ColSel;

                    // Orders the bounds so the loops can run upward from the lower index. Example:
                    // Row = 5 and RowSel = 2 after an upward drag gives selRow = 2 and selRowE =
                    // 5, so rows 2 to 5 are visited. Without the swap, the loop would not run at
                    // all.
                    if (selRowE < selRow)
                    {
                        int tmp = selRow;
                        selRow = selRowE;
                        selRowE = tmp;
                    }

                    if (selColE < selCol)
                    {
                        int tmp = selCol;
                        selCol = selColE;
                        selColE = tmp;
                    }

                    //2014.11.17 証明書指定対応　クリアの処理を追加
                    bool bCrtUpdateFlg = false;
                    // The two flags record whether any certificate cell or any receipt-image cell
                    // was reset in the loop. Each flag decides whether its restore pass below
                    // runs, and both passes can run on the same key press.
                    bool bLogoUpdateFlg = false;
                    // Visits every cell of the selected rectangle row by row, hidden columns
                    // included. The column name of each cell picks the handling in the switch.
                    for (int r = selRow; r <= selRowE; r++)//データを処理する
                    {
                        for (int c = selCol; c <= selColE; c++)
                        {
                            colName = this.Cols[c].Name;
                            switch (colName)
                            {
                                // HTTPSサーバ情報証明書/HTTPS認証局証明書セル
                                case ColumnName.FU_HTTPS_SERVER_CERTIFICATE_NAME:
                                case ColumnName.FU_HTTPS_CA_CERTIFICATE_NAME:
                                    // The two colour gates skip cells painted as uneditable and
                                    // cells already reset to the title colour. Example: when a
                                    // selection spans both the server certificate name and its
                                    // file cell in one row, the name cell clears both and paints
                                    // both with the title colour. When the loop reaches the file
                                    // cell, the second gate then skips it.
                                    if (this.GetCellRange(r, c).StyleNew.BackColor != SSConst.m_ColorUnEditable)
                                    {
                                        if (this.GetCellRange(r, c).StyleNew.BackColor != SSConst.m_TitleGridColor)
                                        {
                                            // Clears the name cell and the cell at c + 1 as a
                                            // pair. This relies on the file column sitting
                                            // directly to the right of its name column.
                                            this.SetData(r, c, string.Empty);
                                            this.SetData(r, c + 1, string.Empty);
                                            // Painting the pair with the title colour is what
                                            // later keeps them out of the editing or error test.
                                            // It also stops a second visit from clearing them
                                            // again.
                                            this.GetCellRange(r, c).StyleNew.BackColor = SSConst.m_TitleGridColor;
                                            this.GetCellRange(r, c + 1).StyleNew.BackColor = SSConst.m_TitleGridColor;

                                            bCrtUpdateFlg = true;
                                        }
                                    }
                                    break;
                                // HTTPSサーバ情報証明書/HTTPS認証局証明書ファイルセル
                                case ColumnName.FU_HTTPS_SERVER_CERTIFICATE_FILE:
                                case ColumnName.FU_HTTPS_CA_CERTIFICATE_FILE:
                                    // Mirror of the name case: the name column is taken to be at c
                                    // - 1, so either half of the pair resets both cells.
                                    if (this.GetCellRange(r, c).StyleNew.BackColor != SSConst.m_ColorUnEditable)
                                    {
                                        if (this.GetCellRange(r, c).StyleNew.BackColor != SSConst.m_TitleGridColor)
                                        {
                                            this.SetData(r, c - 1, string.Empty);
                                            this.SetData(r, c, string.Empty);
                                            this.GetCellRange(r, c - 1).StyleNew.BackColor = SSConst.m_TitleGridColor;
                                            this.GetCellRange(r, c).StyleNew.BackColor = SSConst.m_TitleGridColor;

                                            bCrtUpdateFlg = true;
                                        }
                                    }
                                    break;
                                // 以下は直接データを変更出来ないので、専用の設定エリアからでしか変更出来ない対応をおこなう

                                case ColumnName.FU_RECEIPT_IMAGE1:
                                case ColumnName.FU_RECEIPT_IMAGE2:
                                case ColumnName.FU_RECEIPT_IMAGE_SPACE:
                                    // Receipt-image cells are reset one at a time, with no paired
                                    // column. Their value is read back from the database in the
                                    // restore pass below.
                                    if (this.GetCellRange(r, c).StyleNew.BackColor != SSConst.m_ColorUnEditable)
                                    {
                                        if (this.GetCellRange(r, c).StyleNew.BackColor != SSConst.m_TitleGridColor)
                                        {
                                            this.SetData(r, c, string.Empty);
                                            this.GetCellRange(r, c).StyleNew.BackColor = SSConst.m_TitleGridColor;
                                            bLogoUpdateFlg = true;
                                        }
                                    }
                                    break;
                                // 自動確認設定
                                case ColumnName.DS_AUTO_LINE_SUPERVISION_INTERVAL:
                                case ColumnName.DS_AUTO_LINE_SUPERVISION_WEEK:
                                case ColumnName.DS_AUTO_LINE_SUPERVISION_START_H:
                                case ColumnName.DS_AUTO_LINE_SUPERVISION_START_M:
                                case ColumnName.DS_AUTO_FAULT_SUPERVISION_INTERVAL:
                                case ColumnName.DS_AUTO_FAULT_SUPERVISION_WEEK:
                                case ColumnName.DS_AUTO_FAULT_SUPERVISION_START_H:
                                case ColumnName.DS_AUTO_FAULT_SUPERVISION_START_M:
                                case ColumnName.CA_CALLBTN_FUNC:
                                case ColumnName.BI_TIMEZONE_VER2:
                                case ColumnName.BI_SUMMERTIME_FLAG:
                                //2014.03.07 ドアホン工作向け設定項目拡張機能対応
                                case ColumnName.BI_SYSTEM_EXTEND_MODE:
                                case ColumnName.NE_IP_VERSION:
                                case ColumnName.NE_ADDRESS_SET_METHOD:
                                case ColumnName.NE_PBX_CONNECT_TYPE:
                                case ColumnName.NE_SIP_HEALTCH_CHECK_TIMER:
                                case ColumnName.NE_VIDEO_1_ENCODER:
                                case ColumnName.NE_VIDEO_1_RESOLUTION:
                                case ColumnName.NE_VIDEO_1_DISPLAY:
                                case ColumnName.NE_VIDEO_1_FRAMERATE:
                                case ColumnName.NE_VIDEO_1_H264_QUALTIY:
                                case ColumnName.NE_VIDEO_1_BITRATE:
                                case ColumnName.NE_VIDEO_DUAL_STREAM:
                                case ColumnName.NE_VIDEO_2_ENCODER:
                                case ColumnName.NE_VIDEO_2_RESOLUTION:
                                case ColumnName.NE_VIDEO_2_FRAMERATE:
                                case ColumnName.NE_VIDEO_2_H264_QUALTIY:
                                case ColumnName.NE_VIDEO_2_BITRATE:
                                case ColumnName.NE_PICTURE_DELIVERY_USE:
                                case ColumnName.NE_PICTURE_DELIVERY_FRAMERATE:
                                case ColumnName.NE_PICTURE_DELIVERY_H264_QUALTIY:
                                case ColumnName.NE_PICTURE_DELIVERY_BITRATE:
                                case ColumnName.NE_PICTURE_DELIVERY_ONVIF_USE:
                                case ColumnName.NE_PICTURE_DELIVERY_ONVIF_ENCODER:
                                case ColumnName.NE_PICTURE_DELIVERY_ONVIF_RESOLUTION:
                                case ColumnName.NE_PICTURE_DELIVERY_ONVIF_FRAMERATE:
                                case ColumnName.NE_PICTURE_DELIVERY_ONVIF_H264_QUALTIY:
                                case ColumnName.NE_PICTURE_DELIVERY_ONVIF_BITRATE:
                                case ColumnName.NE_VIDEO_VMS_TYPE_DOORPHONE:
                                case ColumnName.NE_VIDEO_VMS_TYPE_INTERPHONE:
                                case ColumnName.NE_VIDEO_DISTORTION_CORRECTION:
                                case ColumnName.NE_AUDIO_ENCODER:
                                case ColumnName.NE_RTP_SEND_INTERVAL:
                                case ColumnName.NE_PLAY_START_ACCUMELATION_PKT:
                                case ColumnName.NE_MAX_ACCUMELATION_PKT:
                                case ColumnName.NE_VLAN_SETTING:
                                case ColumnName.NE_VLAN_PRIORITY:
                                case ColumnName.NE_NTP_USE_FLAG:
                                //2014.03.08 ToF機能追加対応
                                case ColumnName.CA_TOF_SENSOR_FUNC:
                                case ColumnName.CA_TOF_CALL_DETECT_INTERVAL:
                                case ColumnName.CA_TOF_CALL_SENSITIVE:
                                //2016.06.xx IX対応：接点不備障害機能確認対応
                                case ColumnName.CU_CONTACT_INPUT_1_USAGE_VER3:
                                case ColumnName.CU_CONTACT_INPUT_2_USAGE_VER3:
                                case ColumnName.CU_CONTACT_INPUT_3_USAGE_VER3:
                                case ColumnName.CU_CONTACT_INPUT_4_USAGE_VER3:
                                case ColumnName.CU_CONTACT_INPUT_5_USAGE_VER3:
                                case ColumnName.CU_CONTACT_INPUT_6_USAGE_VER3:
                                case ColumnName.CU_CONTACT_INPUT_1_PORARITY:
                                case ColumnName.CU_CONTACT_INPUT_2_PORARITY:
                                case ColumnName.CU_CONTACT_INPUT_3_PORARITY:
                                case ColumnName.CU_CONTACT_INPUT_4_PORARITY:
                                case ColumnName.CU_CONTACT_INPUT_5_PORARITY:
                                case ColumnName.CU_CONTACT_INPUT_6_PORARITY:
                                case ColumnName.CU_CONTACT_INPUT_1_DECISION_TIME_UNIT:
                                case ColumnName.CU_CONTACT_INPUT_2_DECISION_TIME_UNIT:
                                case ColumnName.CU_CONTACT_INPUT_3_DECISION_TIME_UNIT:
                                case ColumnName.CU_CONTACT_INPUT_4_DECISION_TIME_UNIT:
                                case ColumnName.CU_CONTACT_INPUT_5_DECISION_TIME_UNIT:
                                case ColumnName.CU_CONTACT_INPUT_6_DECISION_TIME_UNIT:
                                //2016.09.xx 多機能接点対応
                                case ColumnName.PA_URGENT_CALL_FUNC:
                                case ColumnName.PA_PAGING_LOCK:
                                case ColumnName.PA_CONTACT_INPUT1_DST_TARGET:
                                case ColumnName.PA_CONTACT_INPUT2_DST_TARGET:
                                case ColumnName.PA_CONTACT_INPUT3_DST_TARGET:
                                case ColumnName.PA_CONTACT_INPUT4_DST_TARGET:
                                case ColumnName.PA_CONTACT_INPUT1_DST_PRIORITY:
                                case ColumnName.PA_CONTACT_INPUT2_DST_PRIORITY:
                                case ColumnName.PA_CONTACT_INPUT3_DST_PRIORITY:
                                case ColumnName.PA_CONTACT_INPUT4_DST_PRIORITY:
                                case ColumnName.PA_CONTACT_INPUT1_DST_SOUND_NO:
                                case ColumnName.PA_CONTACT_INPUT2_DST_SOUND_NO:
                                case ColumnName.PA_CONTACT_INPUT3_DST_SOUND_NO:
                                case ColumnName.PA_CONTACT_INPUT4_DST_SOUND_NO:
                                case ColumnName.PA_CONTACT_INPUT1_DST_RINGING_COUNT:
                                case ColumnName.PA_CONTACT_INPUT2_DST_RINGING_COUNT:
                                case ColumnName.PA_CONTACT_INPUT3_DST_RINGING_COUNT:
                                case ColumnName.PA_CONTACT_INPUT4_DST_RINGING_COUNT:
                                case ColumnName.FU_PAGING_NOTICE_TONE_KIND_NO:
                                case ColumnName.FU_SMTP_CRYPT_METHOD:
                                case ColumnName.FU_SMTP_AUTHENTICATION:
                                case ColumnName.FU_SMTP_AUTH_MODE:
                                case ColumnName.FU_PERIODIC_SEND_LOG_1:
                                case ColumnName.FU_PERIODIC_SEND_LOG_2:
                                case ColumnName.FU_PERIODIC_SEND_LOG_3:
                                case ColumnName.FU_PERIODIC_SEND_LOG_4:
                                case ColumnName.FU_PERIODIC_SEND_LOG_5:
                                case ColumnName.FU_PERIODIC_SEND_LOG_6:
                                case ColumnName.FU_PERIODIC_SEND_LOG_7:
                                case ColumnName.FU_PERIODIC_SEND_LOG_8:
                                case ColumnName.FU_PERIODIC_SEND_LOG_9:
                                case ColumnName.FU_PERIODIC_SEND_LOG_10:
                                case ColumnName.FU_DST_EMAIL_ADDR_1_SEND_TIME_HOUR:
                                case ColumnName.FU_DST_EMAIL_ADDR_2_SEND_TIME_HOUR:
                                case ColumnName.FU_DST_EMAIL_ADDR_3_SEND_TIME_HOUR:
                                case ColumnName.FU_DST_EMAIL_ADDR_4_SEND_TIME_HOUR:
                                case ColumnName.FU_DST_EMAIL_ADDR_5_SEND_TIME_HOUR:
                                case ColumnName.FU_DST_EMAIL_ADDR_6_SEND_TIME_HOUR:
                                case ColumnName.FU_DST_EMAIL_ADDR_7_SEND_TIME_HOUR:
                                case ColumnName.FU_DST_EMAIL_ADDR_8_SEND_TIME_HOUR:
                                case ColumnName.FU_DST_EMAIL_ADDR_9_SEND_TIME_HOUR:
                                case ColumnName.FU_DST_EMAIL_ADDR_10_SEND_TIME_HOUR:
                                case ColumnName.FU_DST_EMAIL_ADDR_1_SEND_TIME_MINUTE:
                                case ColumnName.FU_DST_EMAIL_ADDR_2_SEND_TIME_MINUTE:
                                case ColumnName.FU_DST_EMAIL_ADDR_3_SEND_TIME_MINUTE:
                                case ColumnName.FU_DST_EMAIL_ADDR_4_SEND_TIME_MINUTE:
                                case ColumnName.FU_DST_EMAIL_ADDR_5_SEND_TIME_MINUTE:
                                case ColumnName.FU_DST_EMAIL_ADDR_6_SEND_TIME_MINUTE:
                                case ColumnName.FU_DST_EMAIL_ADDR_7_SEND_TIME_MINUTE:
                                case ColumnName.FU_DST_EMAIL_ADDR_8_SEND_TIME_MINUTE:
                                case ColumnName.FU_DST_EMAIL_ADDR_9_SEND_TIME_MINUTE:
                                case ColumnName.FU_DST_EMAIL_ADDR_10_SEND_TIME_MINUTE:
                                case ColumnName.FU_DST_EMAIL_ADDR_1_SEND_INTERVAL:
                                case ColumnName.FU_DST_EMAIL_ADDR_2_SEND_INTERVAL:
                                case ColumnName.FU_DST_EMAIL_ADDR_3_SEND_INTERVAL:
                                case ColumnName.FU_DST_EMAIL_ADDR_4_SEND_INTERVAL:
                                case ColumnName.FU_DST_EMAIL_ADDR_5_SEND_INTERVAL:
                                case ColumnName.FU_DST_EMAIL_ADDR_6_SEND_INTERVAL:
                                case ColumnName.FU_DST_EMAIL_ADDR_7_SEND_INTERVAL:
                                case ColumnName.FU_DST_EMAIL_ADDR_8_SEND_INTERVAL:
                                case ColumnName.FU_DST_EMAIL_ADDR_9_SEND_INTERVAL:
                                case ColumnName.FU_DST_EMAIL_ADDR_10_SEND_INTERVAL:
                                case ColumnName.FU_EMAIL_FILE_ATTACH:
                                case ColumnName.FU_USE_CGI:
                                case ColumnName.FU_LOCATION_MESSAGE_TALK_NO:
                                case ColumnName.FU_LOCATION_MESSAGE_KEY_NO_1:
                                case ColumnName.FU_LOCATION_MESSAGE_KEY_NO_2:
                                case ColumnName.FU_LOCATION_MESSAGE_KEY_NO_3:
                                case ColumnName.FU_LOCATION_MESSAGE_KEY_NO_4:
                                // 2014.06.19 自動取得対応
                                case ColumnName.FU_SECURITY_IEEE802_1X:
                                case ColumnName.FU_SECURITY_EAP_SYSTEM:
                                //2014.03.12 受付呼出対応
                                case ColumnName.FU_SCREEN_MODE:
                                case ColumnName.FU_SCREEN_MODE_TOP:
                                case ColumnName.FU_RECEIPT_SCREEN_COLOR:
                                case ColumnName.FU_RECEIPT_SCREEN_LAYOUT:
                                case ColumnName.FU_RECEIPT_COMPANYNAME_SPACE_FONT_WEIGHT:
                                case ColumnName.FU_RECEIPT_COMPANYNAME_SPACE_FONT_COLOR:
                                case ColumnName.FU_RECEIPT_GREETING_SPACE_FONT_WEIGHT:
                                case ColumnName.FU_RECEIPT_GREETING_SPACE_FONT_COLOR:
                                case ColumnName.FU_RECEIPT_BUTTON_FUNC1:
                                case ColumnName.FU_RECEIPT_BUTTON_FUNC2:
                                case ColumnName.FU_RECEIPT_BUTTON_FUNC3:
                                case ColumnName.FU_RECEIPT_BUTTON_FUNC4:
                                case ColumnName.FU_RECEIPT_ANSWER_REFUSE_SET:
                                    //2014.03.08 トイレ関連対応
                                case ColumnName.FU_TOILET_TALK_CONNECTED_FUNC:
                                case ColumnName.FU_TOILET_RECOVERY:
                                //2014.06.09 不在時転送関連対応
                                case ColumnName.TS_ABSENCE_TRANSFER:
                                case ColumnName.TS_DELAY_TRANSFER:
                                case ColumnName.TS_PERMISSION_LOCK:
                                case ColumnName.DS_PRIVACY_SETTING:
                                case ColumnName.DS_HS_SND_SOUND_VOLUME:
                                case ColumnName.DS_HS_RCV_SOUND_VOLUME:
                                case ColumnName.DS_HF_SND_SOUND_VOLUME:
                                case ColumnName.DS_HF_RCV_SOUND_VOLUME:
                                case ColumnName.DS_PINJACK_SND_SOUND_VOLUME:
                                case ColumnName.DS_PINJACK_RCV_SOUND_VOLUME:
                                case ColumnName.DS_SND_SOUND_VOLUME:
                                case ColumnName.DS_RCV_SOUND_VOLUME:
                                case ColumnName.DS_EXTERNAL_INPUT_SOUND_VOLUME:
                                case ColumnName.DS_EXTERNAL_OUTPUT_SOUND_VOLUME:
                                case ColumnName.DS_IP_TERMINAL_RATIO:
                                case ColumnName.DS_CALL_SOUND_VOLUME:
                                case ColumnName.DS_CALL_SOUND_PAGING_VOLUME:
                                case ColumnName.DS_OPERATION_TONE:
                                case ColumnName.DS_TIMEOUT_TONE_KIND_NO:
                                case ColumnName.DS_END_NOTICE_TONE_KIND_NO:
                                case ColumnName.DS_RECEIVE_NOTICE_TONE_KIND_NO:
                                case ColumnName.DS_PAGING_NOTICE_TONE_KIND_NO:
                                case ColumnName.DS_AUTO_RECEIVE_TONE_KIND_NO:
                                case ColumnName.DS_RESERVE_TONE_KIND_NO:
                                case ColumnName.DS_KEY_RECEPTION_TONE1_KIND_NO:
                                case ColumnName.DS_ERROR_TONE_KIND_NO:
                                case ColumnName.DS_SND_SOUND_MIC:
                                case ColumnName.DS_PINJACK_CONNECT_MACHINE:
                                case ColumnName.DS_AUDIO_OUTPUT:
                                case ColumnName.DS_RCV_SOUND_OUTPUT:
                                case ColumnName.DS_MAX_CALL_TIME:
                                case ColumnName.DS_TALK_START_MESSAGE_KIND_NO:
                                case ColumnName.DS_CONTINUOUS_PRESSTALK:
                                case ColumnName.DS_LCD_BRIGHTNESS:
                                case ColumnName.DS_2DISPLAY_PRIMARY_CAMERA:
                                case ColumnName.DS_2DISPLAY_PRIMARY_ASPECT_RATIO:
                                case ColumnName.DS_TIME_DISPLAY:
                                case ColumnName.DS_NORMAL_TIME_STATUS_LED:
                                    //2014.06.13 フロント要望対応 #18569
                                case ColumnName.DS_KEYPAD_DISPLAY:
                                case ColumnName.DS_BACKLIGHT_COMPENSATION:
                                case ColumnName.DS_NIGHT_SENSITIVITY_COMPENSATION:
                                case ColumnName.DS_WLED_CTRL_CALLING:
                                case ColumnName.DS_WLED_CTRL_MONITORED:
                                    // Marks the key as handled so that the grid's default key
                                    // processing does not act on it.
                                    e.Handled = true;
                                    return;
                            }

                            // Cells that reach this point, including the certificate and image
                            // cases after their break, are tested on StyleDisplay, the style as
                            // shown, rather than StyleNew as above. They go to CellEditable with
                            // an empty value only when that colour is neither the uneditable
                            // colour nor the title colour.
                            CellStyle cs = this.GetCellRange(r, c).StyleDisplay;
                            if (cs.BackColor != SSConst.m_ColorUnEditable)
                            {
                                if (cs.BackColor != SSConst.m_TitleGridColor)
                                {
                                    this.CellEditable(r, c, string.Empty);
                                }
                            }
                        }
                    }

                    // Shared by both restore passes and reset for each row before that row's
                    // colours are tested.
                    bool bChangedRow = false;
                    if (bCrtUpdateFlg)
                    {
                        //3.3版 2014.10.28

                        // 証明書情報ファイルから証明書格納元を取得し、名前を転送する
                        // HTTPSサーバ情報証明書/HTTPS認証局証明書
                        Dictionary<string, List<string>> m_DicCrtInfo = new Dictionary<string, List<string>>();
                        // Fills the dictionary through ref with the certificate settings. Its keys
                        // are compared to each row's BI_NODE_NO text and its values are lists of
                        // names. When the dictionary stays empty, no name is restored, but the
                        // edited-row recalculation below still runs.
                        SSCommon.ReadCertificateSettingFile(ref m_DicCrtInfo);

                        for (int r = selRow; r <= selRowE; r++)
                        {
                            // 証明書情報ファイルに記載ある場合
                            if (m_DicCrtInfo.Count > 0)
                            {
                                string v_sBiNodeNo = string.Empty;
                                string v_sCrtCaName = string.Empty;
                                string v_sCrtServerName = string.Empty;

                                // Converts the row's BI_NODE_NO cell to a string key for the
                                // dictionary lookup. A row whose node number is absent from the
                                // file keeps its cleared certificate cells.
                                v_sBiNodeNo = SSCommon.TryParseString(this.GetData(r, ColumnName.BI_NODE_NO));

                                if (m_DicCrtInfo.ContainsKey(v_sBiNodeNo))
                                {
                                    // List item 0 is written to the CA certificate name column and
                                    // item 1 to the server certificate name column. GetArrayItem
                                    // is used for the index access rather than plain list
                                    // indexing.
                                    v_sCrtCaName = SSCommon.GetArrayItem(m_DicCrtInfo[v_sBiNodeNo], 0);
                                    v_sCrtServerName = SSCommon.GetArrayItem(m_DicCrtInfo[v_sBiNodeNo], 1);

                                    for (int c = selCol; c <= selColE; c++)
                                    {
                                        colName = this.Cols[c].Name;

                                        switch (colName)
                                        {
                                            // 証明書名前を転送する
                                            case ColumnName.FU_HTTPS_SERVER_CERTIFICATE_NAME:
                                            case ColumnName.FU_HTTPS_SERVER_CERTIFICATE_FILE:
                                                // Whichever half of the pair was selected, only the
                                                // name cell gets the stored name back. The file cell
                                                // stays empty and both cells keep the title colour.
                                                // Example: selecting just the CA file cell of a
                                                // listed node writes item 0 into the CA name cell.
                                                this.SetData(r, ColumnName.FU_HTTPS_SERVER_CERTIFICATE_NAME, v_sCrtServerName); //証明書名を記載
                                                break;
                                            case ColumnName.FU_HTTPS_CA_CERTIFICATE_NAME:
                                            case ColumnName.FU_HTTPS_CA_CERTIFICATE_FILE:
                                                this.SetData(r, ColumnName.FU_HTTPS_CA_CERTIFICATE_NAME, v_sCrtCaName);         //証明書名を記載
                                                break;
                                        }
                                    }
                                }
                            }
                            // The six certificate-related cells and every visible non-frozen
                            // column are examined for this row.
                            // EDIT_ROW is cleared when none of them shows the editing or error
                            // color, and this pass never sets it to true.
                            bChangedRow = false;
                            if (this.GetCellRange(r, this.Cols[ColumnName.FU_HTTPS_SERVER_CERTIFICATE_NAME].Index).StyleNew.BackColor == SSConst.m_ColorEditing ||
                                this.GetCellRange(r, this.Cols[ColumnName.FU_HTTPS_SERVER_CERTIFICATE_NAME].Index).StyleNew.BackColor == SSConst.m_ColorErr)
                            {
                                // 変更行判定フラグ
                                bChangedRow = true;
                            }
                            if (this.GetCellRange(r, this.Cols[ColumnName.FU_HTTPS_SERVER_CERTIFICATE_FILE].Index).StyleNew.BackColor == SSConst.m_ColorEditing ||
                                this.GetCellRange(r, this.Cols[ColumnName.FU_HTTPS_SERVER_CERTIFICATE_FILE].Index).StyleNew.BackColor == SSConst.m_ColorErr)
                            {
                                // 変更行判定フラグ
                                bChangedRow = true;
                            }
                            if (this.GetCellRange(r, this.Cols[ColumnName.FU_HTTPS_SERVER_CERTIFICATE_DELFLG].Index).StyleNew.BackColor == SSConst.m_ColorEditing ||
                                this.GetCellRange(r, this.Cols[ColumnName.FU_HTTPS_SERVER_CERTIFICATE_DELFLG].Index).StyleNew.BackColor == SSConst.m_ColorErr)
                            {
                                // 変更行判定フラグ
                                bChangedRow = true;
                            }
                            if (this.GetCellRange(r, this.Cols[ColumnName.FU_HTTPS_CA_CERTIFICATE_NAME].Index).StyleNew.BackColor == SSConst.m_ColorEditing ||
                                this.GetCellRange(r, this.Cols[ColumnName.FU_HTTPS_CA_CERTIFICATE_NAME].Index).StyleNew.BackColor == SSConst.m_ColorErr)
                            {
                                // 変更行判定フラグ
                                bChangedRow = true;
                            }
                            if (this.GetCellRange(r, this.Cols[ColumnName.FU_HTTPS_CA_CERTIFICATE_FILE].Index).StyleNew.BackColor == SSConst.m_ColorEditing ||
                                this.GetCellRange(r, this.Cols[ColumnName.FU_HTTPS_CA_CERTIFICATE_FILE].Index).StyleNew.BackColor == SSConst.m_ColorErr)
                            {
                                // 変更行判定フラグ
                                bChangedRow = true;
                            }
                            if (this.GetCellRange(r, this.Cols[ColumnName.FU_HTTPS_CA_CERTIFICATE_DELFLG].Index).StyleNew.BackColor == SSConst.m_ColorEditing ||
                                this.GetCellRange(r, this.Cols[ColumnName.FU_HTTPS_CA_CERTIFICATE_DELFLG].Index).StyleNew.BackColor == SSConst.m_ColorErr)
                            {
                                // 変更行判定フラグ
                                bChangedRow = true;
                            }
                            // The scan starts after the frozen columns and stops as soon as a
                            // visible cell shows the editing or error colour. It also stops at
                            // once when one of the six certificate checks above has already found
                            // a changed cell.
                            for (int cols = this.Cols.Frozen; cols < this.Cols.Count && !bChangedRow; cols++)
                            {
                                if (this.Cols[cols].Visible &&
                                    (this.GetCellRange(r, cols).StyleNew.BackColor == SSConst.m_ColorEditing ||
                                     this.GetCellRange(r, cols).StyleNew.BackColor == SSConst.m_ColorErr))
                                {
                                    bChangedRow = true;
                                }
                            }
                            if (!bChangedRow)
                            {
                                this.SetData(r, ColumnName.EDIT_ROW, false);        //変更フラグ設定
                            }
                        }
                        // The global edit flag is rebuilt from scratch over every visible
                        // non-frozen row, not just the selected ones. Example: with rows 3 and 7
                        // visible and only row 7 holding EDIT_ROW true, the flag ends up true and
                        // the scan stops at row 7. Hidden rows are ignored whatever their EDIT_ROW
                        // value.
                        SSCommon.g_EditFlag = false;
                        for (int rows = this.Rows.Frozen; rows < this.Rows.Count; rows++)
                        {
                            if (this.Rows[rows].Visible)
                            {
                                // ユーザーが一件でも変更行はある場合
                                if (SSCommon.TryParseBoolean(this.GetData(rows, ColumnName.EDIT_ROW)))
                                {
                                    // 変更ありに設定
                                    SSCommon.g_EditFlag = true;
                                    break;
                                }
                            }
                        }
                    }


                    // Runs after the certificate pass when any receipt-image cell was reset. It
                    // writes the image column values read from the database back into the grid.
                    if (bLogoUpdateFlg)
                    {
                        string v_sNo = string.Empty;

                        // The connection opened here is closed only by the finally block, so it
                        // stays open across all selected rows.
                        sc = SQLCommon.ROpenDataBese();
                        string sWork = string.Empty;
                        for (int r = selRow; r <= selRowE; r++)
                        {
                            // The row's node number selects the database record to read for each
                            // image column in that row.
                            v_sNo = SSCommon.TryParseString(this.GetData(r, ColumnName.BI_NODE_NO));

                            for (int c = selCol; c <= selColE; c++)
                            {
                                colName = this.Cols[c].Name;
                                //エンべデットColumn名によってフラグ設定
                                switch (colName)
                                {
                                    case ColumnName.FU_RECEIPT_IMAGE1: //カラム
                                    case ColumnName.FU_RECEIPT_IMAGE2: //カラム
                                    case ColumnName.FU_RECEIPT_IMAGE_SPACE: //カラム

                                        // The read uses the grid column name as the field name, so
                                        // the grid columns must match stored field names.
                                        // SubStringData splits the stored text, and only its first
                                        // item is put back into the cell.
                                        sWork = SSCommon.DBDataRead(sc, v_sNo, this.Cols[c].Name);
                                        sWork = SSCommon.GetArrayItem(SSCommon.SubStringData(sWork), 0);
                                        this.SetData(r, c, sWork);
                                        break;
                                }
                            }
                            bChangedRow = false;
                            // Same edited-row test as in the certificate pass, written with a
                            // break inside the loop instead of in the loop condition. The
                            // certificate cells are only tested here when they are visible.
                            for (int cols = this.Cols.Frozen; cols < this.Cols.Count; cols++)
                            {
                                if (this.Cols[cols].Visible)
                                {
                                    // ユーザーが修正されたかどうかのチェック
                                    if (this.GetCellRange(r, cols).StyleNew.BackColor == SSConst.m_ColorEditing ||
                                        this.GetCellRange(r, cols).StyleNew.BackColor == SSConst.m_ColorErr)
                                    {
                                        // 変更行判定フラグ
                                        bChangedRow = true;
                                    }
                                    if (bChangedRow)
                                    {
                                        break;
                                    }
                                }
                            }
                            if (!bChangedRow)
                            {
                                this.SetData(r, ColumnName.EDIT_ROW, false);        //変更フラグ設定
                            }
                        }
                        // Recomputes the global edit flag the same way as after the certificate
                        // pass, so the later pass decides the final value.
                        SSCommon.g_EditFlag = false;
                        for (int rows = this.Rows.Frozen; rows < this.Rows.Count; rows++)
                        {
                            if (this.Rows[rows].Visible)
                            {
                                // ユーザーが一件でも変更行はある場合
                                if (SSCommon.TryParseBoolean(this.GetData(rows, ColumnName.EDIT_ROW)))
                                {
                                    // 変更ありに設定
                                    SSCommon.g_EditFlag = true;
                                    break;
                                }
                            }
                        }
                    }
                    //ここまで
                }
                else if (e.KeyData == (Keys.V | Keys.Control) ||
                (e.KeyData == (Keys.None | Keys.LButton | Keys.MButton | Keys.Back | Keys.Space | Keys.Shift)))
                {
                    // 「Ctrl+V」または「Shift+Insert」が押された場合
                    e.Handled = true;

                    //データ貼り付け処理
                    this.CellRangePaste();

                    // The second key test in the condition above combines flags whose codes add up
                    // to 1 + 4 + 8 + 32 = 45, the Insert key code, so it matches Shift+Insert. The
                    // selection is read after CellRangePaste has run, so the revalidated range is
                    // whatever the selection is at that point.
                    int selRow;
                    int selRowE;
                    int selCol;
                    int selColE;
                    selRow = this.Row;
                    selCol = this.Col;
                    selRowE = this.RowSel;
                    selColE = this.ColSel;

                    if (selRow > selRowE)
                    {
                        int tmp = selRow;
                        selRow = selRowE;
                        selRowE = tmp;
                    }

                    if (selCol > selColE)
                    {
                        int tmp = selCol;
                        selCol = selColE;
                        selColE = tmp;
                    }
                    // Each visible cell in the ordered rectangle is passed to
                    // SystemConfigGrid_AfterEdit as if the user had just edited it. That call
                    // validates the cell and recolours its background.
                    for (int r = selRow; r <= selRowE; r++)
                    {
                        for (int c = selCol; c <= selColE; c++)
                        {
                            if (this.Cols[c].Visible) //2014.09.12 非表示文チェック対応
                            {
                                //チェックボックスの場合
                                if (this.Cols[c].DataType != null)
                                {
                                    // Columns typed as bool, the check boxes, are skipped. A
                                    // column with no DataType falls through and is revalidated.
                                    if (this.Cols[c].DataType.Equals(typeof(bool)))
                                    {
                                        continue;
                                    }
                                }
                                // 値チェック後、背景色変更
                                this.SystemConfigGrid_AfterEdit(this, new RowColEventArgs(r, c));
                            }
                        }

                    }
                }
                else if (e.KeyData == (Keys.C | Keys.Control))
                {
                    // 「Ctrl+C」が押された場合
                    e.Handled = true;

                    // データコピー処理
                    this.CellRangeCopy();

                }
                else if (e.KeyData == Keys.F1)
                {
                    // The help form is a single instance stored in SSCommon and shared across the
                    // program. It is created only the first time F1 is pressed while no instance
                    // is held.
                    if (SSCommon.frmHelp == null)
                    {
                        SSCommon.frmHelp = new HelpDisplay();
                    }
                    HelpDisplay hp = (HelpDisplay)SSCommon.frmHelp;
                    // The parent and the help text are refreshed on every F1 press, so the window
                    // shows help for this grid's current selection.
                    hp.m_Parent = this.Parent;
                    hp.SetHelpText(this);
                    hp.Show();
                }
            }
            catch (Exception ex)
            {
                // Reports the failure with the class and method name. The finally block still
                // closes any open connection.
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
            finally
            {
                // Runs on every path out of KeyDown, including the early return from the
                // locked-column list. sc is non-null only when the receipt-image pass opened it.
                SQLCommon.CloseDataBese(ref sc);
            }
        }

        /// <summary>
        /// Logs the requested column and order, then sorts with SystemGrid_OriginalSortCompare
        /// instead of the grid's own sort. Exceptions are only written to the log and are not shown
        /// to the user.
        /// </summary>
        private void SystemConfigGrid_BeforeSort(object sender, SortColEventArgs e)
        {
            try
            {
                SSCommon.WriteLog("Debug::"
                                    + this.GetType().Name + "::"
                                    + MethodBase.GetCurrentMethod().Name + "::START "
                                    + "e.Col=[" + this.Cols[e.Col].Name + "]"
                                    + "e.Order=[" + e.Order + "]");
                // The comparer is given only the column index. e.Order appears in the log line
                // above but is not passed to the comparer.
                SystemGrid_OriginalSortCompare sosc = new SystemGrid_OriginalSortCompare();
                sosc.Col = e.Col;
                // The rows are reordered by the custom comparer in place.
                this.Sort(sosc);
                // CONS_NUMBER列を対象にしたの場合、行の位置を一番上にする
                if (e.Col == this.Cols[ColumnName.CONS_NUMBER].Index)
                {
                    // Refresh repaints the reordered rows first. Assigning TopRow then scrolls the
                    // grid so that the cursor row sits at the top of the view.
                    this.Refresh();
                    this.TopRow = this.Row;
                }
                // Setting Handled tells the grid that the sort is done, so its built-in sort does
                // not reorder the rows a second time.
                e.Handled = true;
            }
            catch (Exception ex)
            {
                SSCommon.WriteLog("Exception::"
                                        + this.GetType().Name + "::"
                                        + MethodBase.GetCurrentMethod().Name
                                        + ex.ToString());
            }
            finally
            {
                // The END entry is written whether the sort succeeded or threw, so each START log
                // line has a matching END line.
                SSCommon.WriteLog("Debug::"
                                    + this.GetType().Name + "::"
                                    + MethodBase.GetCurrentMethod().Name
                                    + "::END");
            }
        }

        /// <summary>
        /// SystemGrid.AfterSortイベント
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">SortColEventArgs</param>
        private void SystemConfigGrid_AfterSort(object sender, SortColEventArgs e)
        {
            try
            {
                // Only logs the column name and order after a sort. Unlike BeforeSort, a failure
                // here is shown to the user through MessageError.
                SSCommon.WriteLog("Debug::"
                                    + this.GetType().Name + "::"
                                    + MethodBase.GetCurrentMethod().Name + "::START "
                                    + "e.Col=[" + this.Cols[e.Col].Name + "]"
                                    + "e.Order=[" + e.Order + "]");
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
            finally
            {
                SSCommon.WriteLog("Debug::"
                                    + this.GetType().Name + "::"
                                    + MethodBase.GetCurrentMethod().Name
                                    + "::END");
            }
        }

        /// <summary>
        /// Once the help window exists, every selection change repoints it to this grid and
        /// refreshes its text. Before F1 has first been pressed, nothing happens.
        /// </summary>
        private void SystemConfigGrid_SelChange(object sender, EventArgs e)
        {
            try
            {
                // Nothing is created here, so the help follows the selection only after F1 has
                // opened the window.
                if (SSCommon.frmHelp != null)
                {
                    HelpDisplay hp = (HelpDisplay)SSCommon.frmHelp;
                    hp.m_Parent = this.Parent;
                    hp.SetHelpText(this);
                    hp.Show();
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>SystemConfigGrid.Disposedイベント</summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void SystemConfigGrid_Disposed(object sender, EventArgs e)
        {
            try
            {
                // When a grid is disposed, the shared help window is updated for this grid one
                // last time and then closed.
                if (SSCommon.frmHelp != null)
                {
                    HelpDisplay hp = (HelpDisplay)SSCommon.frmHelp;
                    hp.m_Parent = this.Parent;
                    hp.SetHelpText(this);
                    // SSCommon.frmHelp keeps its reference after Close, so later SelChange or F1
                    // calls reuse the same object.
                    hp.Close();
                }
            }
            catch (Exception)
            {
                // Rethrowing with a bare throw keeps the original stack trace and passes any
                // failure on to the caller of Dispose.
                throw;
            }
        }
    }
}
