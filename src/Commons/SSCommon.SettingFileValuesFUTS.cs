/*
 * Converts one setting key and its list of values into matching line pairs: one line for a
 * settings file (aryWrite) and one for a database list (aryDbList) that also carries a table name.
 * A switch on the key decides between two treatments: values copied unchanged, or values holding
 * terminal references that are resolved before output. For a reference starting with "Tbl", the
 * file line gets DBGetNodeNo's node number and the database line keeps the reference. For a
 * terminal number known to the shared TerminalBaseList, the database line gets DBGetTable's table
 * reference instead. Multi-field values are joined with "&&&", and each file line is appended
 * together with its database line, so the two lists grow in step. When a handled key yields no
 * lines, one empty-valued pair is written instead; exceptions are logged and rethrown.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using static SupportTool.ConfigFiles.MainDataList;

using SupportTool.ConfigFiles;

namespace SupportTool.Commons
{
    public static partial class SSCommon
    {
        // WriteSettingFileDetailFU
        public static void WriteSettingFileDetailFU(SQLiteConnection SqlConn, string strTermNo, string strTable, ref List<string> aryDbList, ref List<string> aryWrite, string strKey, List<string> aryValue, ref bool[] blnSameKeyflg)
        {
            // Handles FU keys. strTermNo is used only for IPTerminalList references in contact
            // groups. blnSameKeyflg[0] persists across calls for as long as the caller keeps
            // passing the same array, which lets FU_LOCATION_MESSAGE be written once. The two ref
            // lists are appended to in place, never cleared, so they collect output from many
            // calls.
            try
            {
                // Set only by keys whose values are copied verbatim; the loop after the switch
                // writes those values.
                bool blnflg = false;
                // Working strings reused across loop iterations. strWkData holds the reference
                // being resolved, which becomes a node number after "Tbl" resolution. strWkDBData
                // builds the database form and strOutData the file form.
                string strWkData = string.Empty;
                string strWkDBData = string.Empty;
                string strOutData = string.Empty;
                // True once any line pair was added for this key; when it stays false, a handled
                // key falls back to the empty placeholder pair.
                bool blnWrite = false;
                // Fields that SubStringData extracts from one value; the cases below read them by
                // fixed position, so each key has its own field layout.
                List<string> aryWkData;

                // Keys not listed in any case fall to default and add nothing to either list.
                switch (strKey)
                {
                    // Every label from here through FU_SET_FROM_SUPPORTSOFT shares one body that
                    // only sets blnflg. Adding a new pass-through FU key means adding a label to
                    // this run.
                    case "FU_UNLOCK_SOUND":             // 電気錠使用時鳴動音
                    case "FU_UNLOCK_SOUND_VER2":        // 電子キー有効外ユーザー操作時の警報音
                    case "FU_UNLOCK_KEY":               // 電気錠解錠コントロールコード
                    case "FU_CONTACT_OUTPUT_1":         // 応答者リモート解錠鍵
                    case "FU_NW_CAMERA_VIDEO_SET":      // ネットワークカメラの映像接続設定
                    case "FU_NW_CAMERA_INTERLOCK":      // ネットワークカメラ連動使用時解錠
                    case "FU_NW_CAMERA_REPORT_TONE":    // ネットワークカメラ運動使用時の報知音有無
                    case "FU_NW_CAMERA_REPORT_TONE_VER2": // ネットワークカメラの連動報知通知時の報知音
                    case "FU_NW_CAMERA_REPORT_TONE_COUNT": // ネットワークカメラの連動報知通知時の報知音
                    case "FU_DP_CONTACT_INPUT1_DST_GRUP": // 接点入力用貸出専用親機宛先グループ
                    case "FU_CALL_TONE_KIND":           // ボタンを呼出音
                    case "FU_CALL_TONE_KIND_VER2":      //　接点在宅表示器ラップ音選択
                    case "FU_CALL_SOUND_TIME":          //　応答者プライバシーボタン押下時音声回線開放から呼出音解除までの時間
                    case "FU_CALL_RING_TIME":           //　応答者プライバシーボタン押下時音声回線開放から呼出音解除までの時間
                    case "FU_IP_CONTACT_INPUT1_DST_GRUP": // IP接点入力追加にて呼出先設定時、接点入力起動時の端末グループを入力
                    case "FU_DP_GENERIC_AMP_PAGING": // 汎用アンプ連動スピーカースイッチ有り
                    case "FU_PAGING_NOTICE_TONE": // 一斉放送無音区間を報知音で代替
                    case "FU_PAGING_NOTICE_TONE_KIND": // 放送開始代替報知音選択
                    case "FU_PAGING_MAX": //最大片側放送時間
                    case "FU_SMTP_SERVER_NAME": //送信元SMTPサーバー名
                    case "FU_SMTP_PORT_NO": //送信元SMTPポート番号
                    case "FU_SMTP_CRYPT_METHOD": //暗号化方式
                    case "FU_SMTP_AUTHENTICATION": //SMTP認証方式選択
                    case "FU_SMTP_AUTH_MODE":
                    case "FU_AUTH_ID":
                    case "FU_AUTH_PASSWORD":
                    case "FU_DST_EMAIL_ADDR_1": //宛先メールアドレス
                    case "FU_DST_EMAIL_ADDR_2": //宛先メールアドレス
                    case "FU_DST_EMAIL_ADDR_3": //宛先メールアドレス
                    case "FU_DST_EMAIL_ADDR_4": //宛先メールアドレス
                    case "FU_DST_EMAIL_ADDR_5": //宛先メールアドレス
                    case "FU_DST_EMAIL_ADDR_6": //宛先メールアドレス
                    case "FU_DST_EMAIL_ADDR_7": //宛先メールアドレス
                    case "FU_DST_EMAIL_ADDR_8": //宛先メールアドレス
                    case "FU_DST_EMAIL_ADDR_9": //宛先メールアドレス
                    case "FU_DST_EMAIL_ADDR_10": //宛先メールアドレス
                    case "FU_DST_EMAIL_ADMIN_ADDR": //メール送信完了通知宛先メールアドレス
                    case "FU_NORMAL_CALL": //M:17 一般呼出発信通知文
                    case "FU_NORMAL_CALL_RECEIVE": //M:18 一般呼出受信通知文
                    case "FU_PRIOR_CALL": //M:19 優先呼出発信通知文
                    case "FU_PRIOR_CALL_RECEIVE": //M:20 優先呼出受信通知文
                    case "FU_URGENT_CALL": //M:21 緊急呼出発信通知文
                    case "FU_URGENT_CALL_RECEIVE": //M:22 緊急呼出受信通知文
                    case "FU_UNLOCK_STATE_NOTIFY": //M:25 解錠受信通知文
                    case "FU_RESTORED_NOTIFY": //M:31 対安回復通知文
                    case "FU_CALL_FAIL": //M:32 呼出不能通知文
                    case "FU_DATALINK_ERROR": //M:33 通信不能通知文
                    case "FU_DEVICE_RESTART": //M:34 電源復旧及び再起動時通知文
                    case "FU_SD_ERROR": //M:38 SDカードエラー発生通知文
                    case "FU_REC_FULL": //M:39 録音満杯通知文
                    case "FU_LINE_SUPERVISION_NORMAL": //M:40 ライン監視_正常通知文
                    case "FU_LINE_SUPERVISION_ABNORMAL": //M:41 ライン監視_異常通知文
                    case "FU_TROUBLE_SUPERVISION_NORMAL": //M:42 ライン監視_正常通知文
                    case "FU_TROUBLE_SUPERVISION_ABNORMAL": //M:43 ライン監視_異常通知文
                    case "FU_PERIODIC_SEND_LOG": //定時送信時にログを含める(有り有りが無し)
                    case "FU_DST_EMAIL_ADDR_1_SEND_TIME": //定送指定時刻の宛先アドレス１
                    case "FU_DST_EMAIL_ADDR_2_SEND_TIME": //定送指定時刻の宛先アドレス２
                    case "FU_DST_EMAIL_ADDR_3_SEND_TIME": //定送指定時刻の宛先アドレス３
                    case "FU_DST_EMAIL_ADDR_4_SEND_TIME": //定送指定時刻の宛先アドレス４
                    case "FU_DST_EMAIL_ADDR_5_SEND_TIME": //定送指定時刻の宛先アドレス５
                    case "FU_DST_EMAIL_ADDR_6_SEND_TIME": //定送指定時刻の宛先アドレス６
                    case "FU_DST_EMAIL_ADDR_7_SEND_TIME": //定送指定時刻の宛先アドレス７
                    case "FU_DST_EMAIL_ADDR_8_SEND_TIME": //定送指定時刻の宛先アドレス８
                    case "FU_DST_EMAIL_ADDR_9_SEND_TIME": //定送指定時刻の宛先アドレス９
                    case "FU_DST_EMAIL_ADDR_10_SEND_TIME": //定送指定時刻の宛先アドレス１０
                    case "FU_DST_EMAIL_ADDR_1_SEND_INTERVAL": //定送指定時刻の宛先アドレス１
                    case "FU_DST_EMAIL_ADDR_2_SEND_INTERVAL": //定送指定時刻の宛先アドレス２
                    case "FU_DST_EMAIL_ADDR_3_SEND_INTERVAL": //定送指定時刻の宛先アドレス３
                    case "FU_DST_EMAIL_ADDR_4_SEND_INTERVAL": //定送指定時刻の宛先アドレス４
                    case "FU_DST_EMAIL_ADDR_5_SEND_INTERVAL": //定送指定時刻の宛先アドレス５
                    case "FU_DST_EMAIL_ADDR_6_SEND_INTERVAL": //定送指定時刻の宛先アドレス６
                    case "FU_DST_EMAIL_ADDR_7_SEND_INTERVAL": //定送指定時刻の宛先アドレス７
                    case "FU_DST_EMAIL_ADDR_8_SEND_INTERVAL": //定送指定時刻の宛先アドレス８
                    case "FU_DST_EMAIL_ADDR_9_SEND_INTERVAL": //定送指定時刻の宛先アドレス９
                    case "FU_DST_EMAIL_ADDR_10_SEND_INTERVAL": //定送指定時刻の宛先アドレス１０
                    case "FU_EMAIL_FILE_ATTACH": //メール送信時テキストファイル添付
                    case "FU_EMAIL_ATTACH_FILE_NAME": //メール送信時テキストファイル添付
                    case "FU_USE_CGI": //情報連携端末
                    case "FU_USE_SIF": //情報連携端末
                    case "FU_USE_SIP_URI": //情報連携端末
                    case "FU_SIF_COMMUNICATION_SET": //情報連携SIF通信設定
                    case "FU_SIF_CALL_START": //情報連携SIF送信項目（発話モード）接続開始通知
                    case "FU_SIF_TALK_START": //情報連携SIF送信項目（発話モード）接続確立通知
                    case "FU_SIF_UNLOCK_OPERATION": //情報連携SIF送信項目（発話モード）解錠完了通知
                    case "FU_SIF_TALK_END": //情報連携SIF送信項目（発話モード）切断通知
                    case "FU_SIF_CONTACT_CHANGE": //情報連携SIF送信項目（発話モード）接続先変更通知
                    case "FU_SIF_DATALINK_ERROR": //情報連携SIF送信項目（発話モード）通信不能通知
                    case "FU_SIF_PAGING_SEND_START": //情報連携SIF送信項目（発話モード）一斉放送発信開始通知
                    case "FU_SIF_PAGING_SEND_END": //情報連携SIF送信項目（発話モード）一斉放送発信終了通知
                    case "FU_SIF_TRANSFER_START": //情報連携SIF送信項目（発話モード）転送開始通知
                    case "FU_SIF_TRANSFER_END": //情報連携SIF送信項目（発話モード）転送終了通知
                    case "FU_SIF_PERIODIC_SEND": //情報連携SIF送信項目（発話モード）定時伝送通知
                    case "FU_SIF_INITIALIZATION": //情報連携SIF送信項目（発話モード）初期化通知（Reset Notification）
                    case "FU_SIF_CALL_END": // 情報連携SIF送信項目（発話モード） 応答終了通知
                    case "FU_SIF_CALL_RECEIVE_START": // 情報連携SIF送信項目（発話モード） 一斉放送受信開始通知
                    case "FU_SIF_CALL_RECEIVE_END": // 情報連携SIF送信項目（発話モード） 一斉放送受信終了通知
                    case "FU_SIF_CALL_RECOVERY": // 情報連携SIF送信項目（発話モード） 対安回復通知
                    case "FU_SIF_CALL_CHANGE": // 情報連携SIF送信項目（発話モード） 転送先変更通知
                    case "FU_SIF_CALL_FAIL": // 情報連携SIF送信項目（発話モード） 呼出不能通知
                    case "FU_SIF_RECEIVE_TRANSFER": // 情報連携SIF送信項目（発話モード） 受信転送通知
                    case "FU_SIF_RESERVE_RECEIVE_START": // 情報連携SIF送信項目（発話モード） 予約受信開始通知
                    case "FU_SIF_RESERVE_RECEIVE_END": // 情報連携SIF送信項目（発話モード） 予約受信終了通知
                    case "FU_SIF_PAGING_RECEIVE_START": // 情報連携SIF送信項目（発話モード） 一斉放送受信開始通知
                    case "FU_SIF_PAGING_RECEIVE_END": // 情報連携SIF送信項目（発話モード） 一斉放送受信終了通知
                    case "FU_SIF_PAGING_FAIL": //情報連携SIF送信項目（発話モード）一斉放送中応答不能通知
                    case "FU_SIF_MONITORING_START": //情報連携SIF送信項目（発話モード）ドア・カメラ監視発信開始通知
                    case "FU_SIF_MONITORING_END": //情報連携SIF送信項目（発話モード）ドア・カメラ監視発信終了通知
                    case "FU_SIF_MONITORING_FAIL": //情報連携SIF送信項目（発話モード）ドア・カメラ監視不能通知
                    case "FU_SIF_MONITORING_RECEIVE_START": //情報連携SIF送信項目（発話モード）監視受信開始通知
                    case "FU_SIF_MONITORING_RECEIVE_END": //情報連携SIF送信項目（発話モード）監視受信終了通知
                    case "FU_SIF_REPLY_OPERATION": //情報連携SIF送信項目（発話モード）返信操作通知
                    case "FU_SIF_PRIVACY_START": //情報連携SIF送信項目（発話モード）プライバシー開始通知
                    case "FU_SIF_PRIVACY_END": //情報連携SIF送信項目（発話モード）プライバシー終了通知
                    case "FU_SIF_TENKEY_INPUT": //情報連携SIF送信項目（発話モード）テンキー入力通知
                    case "FU_SIF_REDUCTION_BTN_OPERATION": //情報連携SIF送信項目（発話モード）軽減ボタン（利用権利者対応）操作通知
                    case "FU_SIF_REC_START": // 情報連携SIF送信項目（発話モード） 録音開始通知
                    case "FU_SIF_REC_END": // 情報連携SIF送信項目（発話モード） 録音終了通知
                    case "FU_SIF_REC_FULL": // 情報連携SIF送信項目（発話モード） 録音満杯通知
                    case "FU_SIF_LINE_SUPERVISION_NORMAL": //情報連携SIF送信項目（発話モード）ライン監視_正常通知
                    case "FU_SIF_LINE_SUPERVISION_ABNORMAL": //情報連携SIF送信項目（発話モード）ライン監視_異常通知
                    case "FU_SIF_TROUBLE_SUPERVISION_NORMAL": //情報連携SIF送信項目（発話モード）システム異常監視_正常通知
                    case "FU_SIF_TROUBLE_SUPERVISION_ABNORMAL": //情報連携SIF送信項目（発話モード）システム異常監視_異常通知
                    case "FU_SIF_SD_ERROR": //情報連携SIF送信項目（発話モード）SDカードエラー通知
                    case "FU_SIF_SIP_REGISTER_ERROR": //情報連携SIF送信項目（発話モード）SIP登録失敗回数
                    case "FU_SIF_IPCAMERA_EVENT": //情報連携SIF送信項目（発話モード）IPカメラ通信エラー監視有無
                    case "FU_SIF_PERIOD_SEND_INTERVAL": //情報連携SIF送信項目（発話モード）定時伝送（通知）間隔
                    case "FU_REC_MODE": //応対者録音モード
                    case "FU_REC_SUPERVISION_TRIGGER": //応対者録音トリガー
                    case "FU_REC_CHANNEL": //応対者録音ファイルチャンネル
                    case "FU_REC_OVERWRITTEN_FUNC": //上書き録音機能
                    case "FU_REC_DIVIDETIME": //録音最長時間
                    case "FU_REC_AUTOSTOP_TIME": //録音自動停止時間
                    case "FU_REC_MANUAL_CONTROL_FUNC": //録音手動開始機能
                    case "FU_REC_ADD_FUNC": //追加録音機能
                    case "FU_LOCATION_MESSAGE_TALK": //通話中の伝言事前メッセージ
                    case "FU_SECURITY_IEEE802.1X":  // 追加パラメタ  
                    case "FU_SECURITY_EAP_SYSTEM":  // 追加パラメタ  
                    case "FU_SECURITY_EAP_USER_NAME":  // 追加パラメタ  
                    case "FU_SECURITY_EAP_USER_PASS":  // 追加パラメタ
                    case "FU_SCREEN_MODE":
                    case "FU_SCREEN_MODE_TOP":
                    case "FU_RECEIPT_SCREEN_COLOR":
                    case "FU_RECEIPT_SCREEN_LAYOUT":
                    case "FU_RECEIPT_COMPANYNAME_SPACE":
                    case "FU_RECEIPT_GREETING_SPACE":
                    case "FU_RECEIPT_IMAGE1":
                    case "FU_RECEIPT_IMAGE2":
                    case "FU_RECEIPT_IMAGE_SPACE":
                    case "FU_RECEIPT_BUTTON_FUNC":
                    case "FU_RECEIPT_GENERAL_GUIDE_NAME":
                    case "FU_RECEIPT_NAME_SELECT_NAME":
                    case "FU_RECEIPT_LIST_SELECT_NAME":
                    case "FU_RECEIPT_NUMBER_NAME":
                    case "FU_RECEIPT_GENERAL_GUIDE_GROUP":
                    case "FU_RECEIPT_ANSWER_REFUSE_SET":
                    case "FU_TOILET_TALK_CONNECTED_FUNC":
                    case "FU_TOILET_RECOVERY":
                    case "FU_SET_FROM_SUPPORTSOFT":

                        // The values are not touched here; they are written unchanged after the
                        // switch.
                        blnflg = true;
                        break;
                    // Layout per value: field 0 is a terminal reference; any further fields are
                    // copied as they are into both forms.
                    case "FU_IP_UNLOCK_SET": // IX専用 IP解錠設定
                        for (int ix = 0; ix < aryValue.Count; ix++)
                        {
                            aryWkData = SubStringData(aryValue[ix]);
                            // A value from which SubStringData yields no fields is skipped without
                            // a log entry.
                            if (0 < aryWkData.Count)
                            {
                                strWkData = aryWkData[0];

                                // An empty first field also skips the value, so an entry with no
                                // terminal adds nothing.
                                if (!string.IsNullOrEmpty(strWkData))
                                {
                                    // A "Tbl" reference is kept as is for the database line, and
                                    // the file line gets the node number that DBGetNodeNo returns
                                    // for it.
                                    if (strWkData.StartsWith("Tbl"))
                                    {
                                        strWkDBData = strWkData;
                                        strWkData = DBGetNodeNo(SqlConn, strWkData);
                                    }
                                    else if (TerminalBaseList.ContainsKey(strWkData))
                                    {
                                        // A terminal number present in TerminalBaseList stays as
                                        // is for the file line; the database line gets the table
                                        // reference from DBGetTable.
                                        strWkDBData = DBGetTable(SqlConn, strWkData);
                                    }
                                    else
                                    {
                                        // Any other text is used unchanged in both forms, with no
                                        // lookup.
                                        strWkDBData = strWkData;
                                    }
                                    // Example: fields [R, a, b] where R starts with "Tbl" and
                                    // DBGetNodeNo gives N: the file form is "N&&&a&&&b" and the
                                    // database form is "R&&&a&&&b".
                                    strOutData = strWkData;
                                    for (int ka = 1; ka < aryWkData.Count; ka++)
                                    {
                                        // Fields from index 1 onward are appended identically to
                                        // both forms, so only the first field differs between
                                        // them.
                                        strOutData += "&&&" + aryWkData[ka];
                                        strWkDBData += "&&&" + aryWkData[ka];
                                    }

                                    // Both assembled strings pass through IsNullOrEmptyChk before
                                    // output, as in every case of both methods.
                                    IsNullOrEmptyChk(ref strOutData);
                                    IsNullOrEmptyChk(ref strWkDBData);

                                    // The file line is keyed by strKey alone, while the database
                                    // line also names strTable. Both are added together to keep
                                    // the lists aligned.
                                    aryWrite.Add(CreateFileFormatLine(strKey, strOutData));
                                    aryDbList.Add(CreateFileFormatLine(strTable, strKey, strWkDBData));
                                    blnWrite = true;
                                }
                            }
                        }
                        // If at least one value produced a pair, the case ends here. Otherwise it
                        // continues to the placeholder so the key still appears once in both
                        // outputs.
                        if (blnWrite)
                        {
                            break;
                        }

                        // Placeholder pair with an empty value, written when aryValue is empty or
                        // every entry was skipped.
                        aryWrite.Add(CreateFileFormatLine(strKey, string.Empty));
                        aryDbList.Add(CreateFileFormatLine(strTable, strKey, string.Empty));
                        break;
                    // Layout per value: eleven positional fields, 0 through 10, all read through
                    // GetArrayItem. Only field 6 is a terminal reference; every other field is
                    // copied identically into both forms.
                    case "FU_NW_CAMERA_INTERLOCK_VER3": // ネットワークカメラ連動使用時解錠
                        for (int ix = 0; ix < aryValue.Count; ix++)
                        {
                            aryWkData = SubStringData(aryValue[ix]);
                            if (0 < aryWkData.Count)
                            {
                                strOutData = GetArrayItem(aryWkData, 0);
                                // The bound is inclusive, so fields 1 through 5 are appended.
                                // Together with field 0, this gives a six-field prefix shared by
                                // both forms.
                                for (int ka = 1; ka <= 5; ka++)
                                {
                                    strOutData += "&&&" + GetArrayItem(aryWkData, ka);
                                }
                                // The database form starts as a copy of the shared prefix before
                                // the two forms diverge at field 6.
                                strWkDBData = strOutData;
                                strWkData = GetArrayItem(aryWkData, 6);
                                // Unlike the other cases, a non-"Tbl" value here goes to
                                // DBGetTable without a TerminalBaseList check and without an
                                // empty-string check.
                                if (strWkData.StartsWith("Tbl"))
                                {
                                    strOutData += "&&&" + DBGetNodeNo(SqlConn, strWkData);
                                    strWkDBData += "&&&" + strWkData;
                                }
                                else
                                {
                                    strOutData += "&&&" + strWkData;
                                    strWkDBData += "&&&" + DBGetTable(SqlConn, strWkData);
                                }
                                // Fields 7 through 10 follow in both forms. Example: the file form
                                // is "f0&&&f1&&&f2&&&f3&&&f4&&&f5&&&N&&&f7&&&f8&&&f9&&&f10", with
                                // N the resolved node number.
                                strOutData += "&&&" + GetArrayItem(aryWkData, 7);
                                strWkDBData += "&&&" + GetArrayItem(aryWkData, 7);
                                strOutData += "&&&" + GetArrayItem(aryWkData, 8);
                                strWkDBData += "&&&" + GetArrayItem(aryWkData, 8);
                                strOutData += "&&&" + GetArrayItem(aryWkData, 9);
                                strWkDBData += "&&&" + GetArrayItem(aryWkData, 9);
                                strOutData += "&&&" + GetArrayItem(aryWkData, 10);
                                strWkDBData += "&&&" + GetArrayItem(aryWkData, 10);
                                IsNullOrEmptyChk(ref strOutData);
                                IsNullOrEmptyChk(ref strWkDBData);
                                aryWrite.Add(CreateFileFormatLine(strKey, strOutData));
                                aryDbList.Add(CreateFileFormatLine(strTable, strKey, strWkDBData));
                                // Any value that yields at least one field produces a pair here,
                                // whatever its field contents.
                                blnWrite = true;
                            }
                        }
                        if (blnWrite)
                        {
                            break;
                        }
                        aryWrite.Add(CreateFileFormatLine(strKey, string.Empty));
                        aryDbList.Add(CreateFileFormatLine(strTable, strKey, string.Empty));
                        break;
                    // Layout per value: field 0 is a terminal reference, field 1 is copied, and
                    // field 2 selects the address set. The file form becomes
                    // terminal&&&IPv4&&&IPv6&&&field1. The database form is
                    // reference&&&field1&&&field2, so the addresses go only to the file and field
                    // 2 only to the database.
                    case "FU_DP_CONTACT_GROUP01": 	// 接点グループ
                    case "FU_DP_CONTACT_GROUP02": 	// 接点グループ
                    case "FU_DP_CONTACT_GROUP03": 	// 接点グループ
                    case "FU_DP_CONTACT_GROUP04": 	// 接点グループ
                    case "FU_DP_CONTACT_GROUP05": 	// 接点グループ
                    case "FU_DP_CONTACT_GROUP06": 	// 接点グループ
                    case "FU_DP_CONTACT_GROUP07": 	// 接点グループ
                    case "FU_DP_CONTACT_GROUP08": 	// 接点グループ
                    case "FU_DP_CONTACT_GROUP09": 	// 接点グループ
                        for (int ix = 0; ix < aryValue.Count; ix++)
                        {
                            aryWkData = SubStringData(aryValue[ix]);
                            if (0 < aryWkData.Count)
                            {
                                strWkData = aryWkData[0];
                                if (!string.IsNullOrEmpty(strWkData))
                                {
                                    if (strWkData.StartsWith("Tbl"))
                                    {
                                        strWkDBData = strWkData;
                                        strWkData = DBGetNodeNo(SqlConn, strWkData);
                                    }
                                    else if (TerminalBaseList.ContainsKey(strWkData))
                                    {
                                        strWkDBData = DBGetTable(SqlConn, strWkData);
                                    }
                                    else
                                    {
                                        strWkDBData = strWkData;
                                    }
                                    strOutData = strWkData;

                                    // This lookup runs after resolution, so a "Tbl" reference is
                                    // checked by its node number.
                                    if (TerminalBaseList.ContainsKey(strWkData))
                                    {
                                        TerminalBaseDataList wkTbData = TerminalBaseList[strWkData];
                                        // Field 2 equal to "1" selects the primary SIP addresses;
                                        // any other value selects the source addresses. Index 2 is
                                        // read directly, so a value reaching here with fewer than
                                        // three fields raises an exception, which is logged and
                                        // rethrown.
                                        if (aryWkData[2] == "1")
                                        {
                                            strOutData += "&&&" + TBDataListRead(wkTbData, "NE_IPV4_PRIMARY_SIP_ADDR");
                                            strOutData += "&&&" + TBDataListRead(wkTbData, "NE_IPV6_PRIMARY_SIP_ADDR");
                                        }
                                        else
                                        {
                                            strOutData += "&&&" + TBDataListRead(wkTbData, "NE_IPV4_SRC_ADDR");
                                            strOutData += "&&&" + TBDataListRead(wkTbData, "NE_IPV6_SRC_ADDR");
                                        }
                                    }
                                    else if (IPTerminalList.ContainsKey(strWkData))
                                    {
                                        TerminalBaseDataList wkTbData = TerminalBaseList[strTermNo];
                                        strOutData += "&&&" + TBDataListRead(wkTbData, "NE_IPV4_PRIMARY_SIP_ADDR");
                                        strOutData += "&&&" + TBDataListRead(wkTbData, "NE_IPV6_PRIMARY_SIP_ADDR");
                                    }
                                    else
                                    {
                                        // An unknown reference is logged and this value is
                                        // skipped. blnWrite stays unchanged, so if every value is
                                        // skipped the placeholder pair is written.
                                        WriteLog("Error::SSCommon::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::" + "aryValue[" + ix + "]=[" + strWkData + "] Nothing Continue");
                                        continue;
                                    }
                                    // Field 1 is read directly, and field 2 as well on the next
                                    // line, so the three-field requirement also holds here.
                                    strOutData += "&&&" + aryWkData[1];
                                    strWkDBData += "&&&" + aryWkData[1] + "&&&" + aryWkData[2];

                                    IsNullOrEmptyChk(ref strOutData);
                                    IsNullOrEmptyChk(ref strWkDBData);

                                    aryWrite.Add(CreateFileFormatLine(strKey, strOutData));
                                    aryDbList.Add(CreateFileFormatLine(strTable, strKey, strWkDBData));
                                    blnWrite = true;
                                }
                            }
                        }
                        if (blnWrite)
                        {
                            break;
                        }

                        aryWrite.Add(CreateFileFormatLine(strKey, string.Empty));
                        aryDbList.Add(CreateFileFormatLine(strTable, strKey, string.Empty));
                        break;
                    // Layout per value: field 0 is a terminal reference and field 1 is copied to
                    // both forms. Index 1 is read directly, so each non-empty value needs at least
                    // two fields.
                    case "FU_CONTACT_CALL_SOUND":
                    case "FU_CONTACT_CALL_SOUND_VER2":
                        for (int ix = 0; ix < aryValue.Count; ix++)
                        {
                            aryWkData = SubStringData(aryValue[ix]);
                            if (0 < aryWkData.Count)
                            {
                                strWkData = aryWkData[0];
                                if (!string.IsNullOrEmpty(strWkData))
                                {
                                    // The same three-way resolution as FU_IP_UNLOCK_SET: node
                                    // number for the file, reference or table name for the
                                    // database.
                                    if (strWkData.StartsWith("Tbl"))
                                    {
                                        strWkDBData = strWkData;
                                        strWkData = DBGetNodeNo(SqlConn, strWkData);
                                    }
                                    else if (TerminalBaseList.ContainsKey(strWkData))
                                    {
                                        strWkDBData = DBGetTable(SqlConn, strWkData);
                                    }
                                    else
                                    {
                                        strWkDBData = strWkData;
                                    }
                                    strOutData = strWkData;
                                    strOutData += "&&&" + aryWkData[1];
                                    strWkDBData += "&&&" + aryWkData[1];

                                    IsNullOrEmptyChk(ref strOutData);
                                    IsNullOrEmptyChk(ref strWkDBData);

                                    aryWrite.Add(CreateFileFormatLine(strKey, strOutData));
                                    aryDbList.Add(CreateFileFormatLine(strTable, strKey, strWkDBData));
                                    blnWrite = true;
                                }
                            }
                        }
                        if (blnWrite)
                        {
                            break;
                        }

                        aryWrite.Add(CreateFileFormatLine(strKey, string.Empty));
                        aryDbList.Add(CreateFileFormatLine(strTable, strKey, string.Empty));
                        break;
                    // Each value is the whole terminal reference; it is not split by
                    // SubStringData. The file line carries the terminal's addresses, not its
                    // number.
                    case "FU_TOILET_NOTICE_1_SET":
                    case "FU_TOILET_NOTICE_2_SET":
                    case "FU_TOILET_NOTICE_3_SET":
                    case "FU_TOILET_CONTACT_INPUT1_SET":
                    case "FU_TOILET_CONTACT_INPUT2_SET":
                    case "FU_TOILET_CONTACT_INPUT3_SET":
                    case "FU_TOILET_CONTACT_INPUT4_SET":
                        for (int ix = 0; ix < aryValue.Count; ix++)
                        {

                            strWkData = aryValue[ix];
                            if (!string.IsNullOrEmpty(strWkData))
                            {
                                // Any non-"Tbl" value, known or not, goes to DBGetTable for the
                                // database form.
                                if (strWkData.StartsWith("Tbl"))
                                {
                                    strWkDBData = strWkData;
                                    strWkData = DBGetNodeNo(SqlConn, strWkData);
                                }
                                else
                                {
                                    strWkDBData = DBGetTable(SqlConn, strWkData);
                                }
                                // After resolution the terminal must be in TerminalBaseList;
                                // otherwise the value is logged and skipped.
                                if (TerminalBaseList.ContainsKey(strWkData))
                                {
                                    TerminalBaseDataList wkTbData = TerminalBaseList[strWkData];
                                    string strHostName = TBDataListRead(wkTbData, "NE_HOST_NAME");
                                    // A host name takes precedence: when NE_HOST_NAME is set, it
                                    // fills both slots, "H&&&H". Otherwise the IPv4 and IPv6
                                    // source addresses are used, "v4&&&v6".
                                    if (string.IsNullOrEmpty(strHostName))
                                    {
                                        strOutData = TBDataListRead(wkTbData, "NE_IPV4_SRC_ADDR") + "&&&" + TBDataListRead(wkTbData, "NE_IPV6_SRC_ADDR");
                                    }
                                    else
                                    {
                                        strOutData = strHostName + "&&&" + strHostName;
                                    }
                                }
                                else
                                {
                                    // The skipped value leaves blnWrite unchanged, so the
                                    // placeholder can still follow.
                                    WriteLog("Error::SSCommon::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::" + "aryValue[" + ix + "]=[" + strWkData + "] Nothing Continue");
                                    continue;
                                }
                                IsNullOrEmptyChk(ref strOutData);
                                IsNullOrEmptyChk(ref strWkDBData);

                                aryWrite.Add(CreateFileFormatLine(strKey, strOutData));
                                aryDbList.Add(CreateFileFormatLine(strTable, strKey, strWkDBData));
                                blnWrite = true;
                            }
                        }
                        if (blnWrite)
                        {
                            break;
                        }

                        aryWrite.Add(CreateFileFormatLine(strKey, string.Empty));
                        aryDbList.Add(CreateFileFormatLine(strTable, strKey, string.Empty));
                        break;
                    // Only the first FU_LOCATION_MESSAGE seen with a given flag array is written,
                    // as a verbatim pass-through. Later calls with the flag already set write
                    // nothing, not even a placeholder.
                    case "FU_LOCATION_MESSAGE":
                        if (blnSameKeyflg[0])
                        {
                            break;
                        }
                        blnflg = true;
                        blnSameKeyflg[0] = true;
                        break;
                    // Layout per value: field 0 is copied first and field 1 is the terminal
                    // reference. Index 1 is read directly, so each value needs at least two
                    // fields. The file form is f0&&&host&&&host or f0&&&v4&&&v6; the database form
                    // is f0&&&reference.
                    case "FU_TOILET_CONNECTED":
                    case "FU_TOILET_DISPLAY_SET1":
                        for (int ix = 0; ix < aryValue.Count; ix++)
                        {
                            aryWkData = SubStringData(aryValue[ix]);
                            if (0 < aryWkData.Count)
                            {
                                strOutData = aryWkData[0];
                                strWkDBData = aryWkData[0];
                                strWkData = aryWkData[1];
                                // An empty reference in field 1 skips the value even when field 0
                                // has content.
                                if (!string.IsNullOrEmpty(strWkData))
                                {
                                    // The database form receives the "Tbl" reference, or
                                    // DBGetTable's result for any other value, after field 0.
                                    if (strWkData.StartsWith("Tbl"))
                                    {
                                        strWkDBData += "&&&" + strWkData;
                                        strWkData = DBGetNodeNo(SqlConn, strWkData);
                                    }
                                    else
                                    {
                                        strWkDBData += "&&&" + DBGetTable(SqlConn, strWkData);
                                    }
                                    // As in the toilet notice case, the host name is used twice
                                    // when set; otherwise the IPv4 and IPv6 source addresses are
                                    // used. Unknown terminals are logged and skipped.
                                    if (TerminalBaseList.ContainsKey(strWkData))
                                    {
                                        TerminalBaseDataList wkTbData = TerminalBaseList[strWkData];
                                        string strHostName = TBDataListRead(wkTbData, "NE_HOST_NAME");
                                        if (string.IsNullOrEmpty(strHostName))
                                        {
                                            strOutData += "&&&" + TBDataListRead(wkTbData, "NE_IPV4_SRC_ADDR") + "&&&" + TBDataListRead(wkTbData, "NE_IPV6_SRC_ADDR");
                                        }
                                        else
                                        {
                                            strOutData += "&&&" + strHostName + "&&&" + strHostName;
                                        }
                                    }
                                    else
                                    {
                                        WriteLog("Error::SSCommon::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::" + "aryValue[" + ix + "]=[" + strWkData + "] Nothing Continue");
                                        continue;
                                    }
                                    IsNullOrEmptyChk(ref strOutData);
                                    IsNullOrEmptyChk(ref strWkDBData);
                                    aryWrite.Add(CreateFileFormatLine(strKey, strOutData));
                                    aryDbList.Add(CreateFileFormatLine(strTable, strKey, strWkDBData));
                                    blnWrite = true;
                                }
                            }
                        }
                        // Same placeholder rule as the other cases, written as a negated test
                        // instead of an early break.
                        if (!blnWrite)
                        {
                            aryWrite.Add(CreateFileFormatLine(strKey, string.Empty));
                            aryDbList.Add(CreateFileFormatLine(strTable, strKey, string.Empty));
                        }

                        break;
                    // Unrecognised keys produce no lines at all, which differs from handled keys
                    // that always yield at least a placeholder.
                    default:
                        break;
                }

                // Pass-through output: each value becomes one pair unchanged. Example: values
                // ["A", "B"] give two file lines and two database lines. An empty value list gives
                // a single empty pair.
                if (blnflg)
                {
                    for (int ix = 0; ix < aryValue.Count; ix++)
                    {
                        aryWrite.Add(CreateFileFormatLine(strKey, aryValue[ix]));
                        aryDbList.Add(CreateFileFormatLine(strTable, strKey, aryValue[ix]));
                        blnWrite = true;
                    }
                    if (!blnWrite)
                    {
                        aryWrite.Add(CreateFileFormatLine(strKey, string.Empty));
                        aryDbList.Add(CreateFileFormatLine(strTable, strKey, string.Empty));
                    }
                }
            }
            catch (Exception e)
            {
                // The log entry names the method and includes the exception. Pairs appended before
                // the failure stay in the caller's lists, and throw rethrows the same exception to
                // the caller.
                WriteLog("Exception::SSCommon::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::" + e);
                throw;
            }
        }

        // WriteSettingFileDetailTS
        public static void WriteSettingFileDetailTS(SQLiteConnection SqlConn, string strTermNo, string strTable, ref List<string> aryDbList, ref List<string> aryWrite, string strKey, List<string> aryValue)
        {
            // Handles TS keys with the same file and database pairing as the FU method. It has no
            // same-key flag, and strTermNo is used only for the release-type check.
            try
            {
                bool blnflg = false;
                bool blnWrite = false;
                string strWkData = string.Empty;
                string strWkDBData = string.Empty;
                string strOutData = string.Empty;

                switch (strKey)
                {
                    // Every label through TS_SET_FROM_SUPPORTSOFT only sets blnflg, so its values
                    // are copied unchanged after the switch.
                    case "TS_ABSENCE_TRANSFER":      //(不在自動転送) 不在自動転送
                    case "TS_DELAY_TRANSFER":      //(呼出遅延自動転送) 呼出遅延自動転送
                    case "TS_DELAY_TIME":      //(呼出遅延時間) 呼出遅延時間
                    case "TS_WEEKLY_SCHED_TRANSFER_SUN":      //(スケジュール毎週自動転送) スケジュール[毎週自動転送_日]
                    case "TS_WEEKLY_SCHED_TRANSFER_MON":      //(スケジュール毎週自動転送) スケジュール[毎週自動転送_月]
                    case "TS_WEEKLY_SCHED_TRANSFER_TUE":      //(スケジュール毎週自動転送) スケジュール[毎週自動転送_火]
                    case "TS_WEEKLY_SCHED_TRANSFER_WED":      //(スケジュール毎週自動転送) スケジュール[毎週自動転送_水]
                    case "TS_WEEKLY_SCHED_TRANSFER_THR":      //(スケジュール毎週自動転送) スケジュール[毎週自動転送_木]
                    case "TS_WEEKLY_SCHED_TRANSFER_FRI":      //(スケジュール毎週自動転送) スケジュール[毎週自動転送_金]
                    case "TS_WEEKLY_SCHED_TRANSFER_SAT":      //(スケジュール毎週自動転送) スケジュール[毎週自動転送_土]
                    case "TS_PERMISSION_LOCK":      //応答者不在時には音声回線を開かない
                    case "TS_SET_FROM_SUPPORTSOFT":
                        blnflg = true;
                        break;
                    // Each value is a single node reference. Unlike the FU cases, an empty value
                    // is not skipped but produces an empty pair, so a non-empty value list yields
                    // exactly one pair per value.
                    case "TS_ABSENCE_TRANSFER_DST_NODE_NO":      //(不在自動転送) 宛先節番号
                    case "TS_ABSENCE_TRANSFER_DST_NODE_NO_VER3":      //(不在自動転送) 宛先ノード番号
                    case "TS_ABSENCE_TRANSFER_RE_TRANSFER":      //(不在自動転送) 返転送設定
                    case "TS_DELAY_TRANSFER_DST_NODE_NO":      //(呼出遅延自動転送) 宛先節番号
                    case "TS_DELAY_TRANSFER_DST_NODE_NO_VER3":      //(呼出遅延自動転送) 宛先ノード番号
                    case "TS_DELAY_TRANSFER_RE_TRANSFER":      //(呼出遅延自動転送) 返転送設定
                    case "TS_SCHEDULE_TRANSFER_DST_NODE_NO":      //(スケジュール自動転送) 宛先節番号
                        for (int ix = 0; ix < aryValue.Count; ix++)
                        {

                            strWkData = aryValue[ix];
                            // Both forms are cleared explicitly; otherwise they would still hold
                            // the previous iteration's results.
                            if (string.IsNullOrEmpty(strWkData))
                            {
                                strOutData = string.Empty;
                                strWkDBData = string.Empty;
                            }
                            else
                            {
                                // Same three-way resolution: a "Tbl" value gives a node number for
                                // the file, a known terminal gives DBGetTable's table reference
                                // for the database, and other text goes unchanged to both.
                                if (strWkData.StartsWith("Tbl"))
                                {
                                    strWkDBData = strWkData;
                                    strWkData = DBGetNodeNo(SqlConn, strWkData);
                                }
                                else if (TerminalBaseList.ContainsKey(strWkData))
                                {
                                    strWkDBData = DBGetTable(SqlConn, strWkData);
                                }
                                else
                                {
                                    strWkDBData = strWkData;
                                }
                                strOutData = strWkData;
                            }
                            IsNullOrEmptyChk(ref strOutData);
                            IsNullOrEmptyChk(ref strWkDBData);

                            aryWrite.Add(CreateFileFormatLine(strKey, strOutData));
                            aryDbList.Add(CreateFileFormatLine(strTable, strKey, strWkDBData));
                            blnWrite = true;
                        }
                        // Since every value produces a pair, the placeholder below is written only
                        // when aryValue has no entries.
                        if (blnWrite)
                        {
                            break;
                        }
                        aryWrite.Add(CreateFileFormatLine(strKey, string.Empty));
                        aryDbList.Add(CreateFileFormatLine(strTable, strKey, string.Empty));

                        break;
                    // Passed through only when ChkReleaseType reports "IX" for the current
                    // terminal; otherwise nothing is written for this key. strTermNo must be a key
                    // of TerminalBaseList.
                    case "TS_CALL_REPORT_TRANSFER":    //(応答者不在通知) 応答者不在通知
                        if (ChkReleaseType(TerminalBaseList[strTermNo]) == "IX")
                        {
                            blnflg = true;
                        }
                        break;
                    default:
                        break;
                }

                // Same verbatim pass-through as in the FU method, including the single empty pair
                // for an empty value list.
                if (blnflg)
                {
                    for (int ix = 0; ix < aryValue.Count; ix++)
                    {
                        aryWrite.Add(CreateFileFormatLine(strKey, aryValue[ix]));
                        aryDbList.Add(CreateFileFormatLine(strTable, strKey, aryValue[ix]));
                        blnWrite = true;
                    }
                    if (!blnWrite)
                    {
                        aryWrite.Add(CreateFileFormatLine(strKey, string.Empty));
                        aryDbList.Add(CreateFileFormatLine(strTable, strKey, string.Empty));
                    }
                }
            }
            catch (Exception e)
            {
                // Logs with the method name, then rethrows. Pairs already appended to the ref
                // lists remain there.
                WriteLog("Exception::SSCommon::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::" + e);
                throw;
            }
        }
    }
}
