/*
 * Turns one setting key from the terminal data list into a line for the settings file (aryWrite)
 * and a matching line for the database list (aryDbList). A switch on strKey picks how the value is
 * prepared. Some keys pass through unchanged. Some are rebuilt from related keys, joined with
 * "&&&" or produced by WriteBoundaryData, and stored back under strKey. The output-time and
 * event-node keys add their own lines directly. For the pass-through and rebuilt groups, the
 * shared tail reads strKey back from TDataList, so each case must store its value before the
 * switch ends. An unrecognised key adds nothing and returns false.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Windows.Forms;
using SupportTool.ConfigFiles;

namespace SupportTool.Commons
{
    /// <summary>
    /// 設定ファイル点検管理クラス
    /// </summary>
    public static partial class SSCommon
    {
        #region Write Setting File
        /// <summary>
        /// 指定項目により、設定ファイル・DB句を作成
        /// </summary>
        /// <param name="SqlConn"></param>
        /// <param name="strTable"></param>
        /// <param name="aryDbList"></param>
        /// <param name="aryWrite"></param>
        /// <param name="strKey"></param>
        /// <param name="TDataList"></param>
        /// <returns>異常の時はFalseを返す</returns>
        public static bool WriteSettingFileDetailCU(SQLiteConnection SqlConn, string strTable, ref List<string> aryDbList, ref List<string> aryWrite, string strKey, TerminalDataList TDataList)
        {
            // Set by cases whose final value the shared tail after the switch should emit. Those
            // cases only prepare TDataList and leave the adding of lines to that tail.
            bool WriteCheck = false;
            // The actual return value. It becomes true only once a line has been added to both
            // aryWrite and aryDbList, either by a case itself or by the shared tail, so false
            // means nothing was appended for this key.
            bool TmpCheck = false;

            // Any exception inside is logged with the method name and rethrown, so a failure
            // reaches the caller as an exception and not as a false return.
            try
            {
                // Scratch value reused by whichever case runs. In the rebuilt cases it holds the
                // combined string before it is stored under strKey.
                string strWriteData = string.Empty;
                string strQuery = string.Empty;
                // Only the output-time cases use this. It receives the WriteBoundaryData result,
                // which goes to the output lists without ever being stored in TDataList.
                string strTmp = string.Empty;

                // Exactly one case runs per call. Which case matches decides whether the shared
                // tail runs (WriteCheck), whether the method returns early, or whether nothing is
                // written at all.
                switch (strKey)
                {
                    // 旧バージョンの呼出端末情報
                    case CU_CONTACT_INPUT_1_NAME:                       //接点入力１詳細端末名称
                    case CU_CONTACT_INPUT_1_USAGE_VER3:                 //接点入力１詳細端末器配分
                    case CU_CONTACT_INPUT_1_PORARITY:                   //接点入力１詳細端末切替(接点入力ポラリティ)
                    case CU_CONTACT_INPUT_2_NAME:                       //接点入力２詳細端末名称
                    case CU_CONTACT_INPUT_2_USAGE_VER3:                 //接点入力２詳細端末器配分
                    case CU_CONTACT_INPUT_2_PORARITY:                   //接点入力２詳細端末切替(接点入力ポラリティ)
                    case CU_CONTACT_INPUT_3_NAME:                       //接点入力３詳細端末名称
                    case CU_CONTACT_INPUT_3_USAGE_VER3:                 //接点入力３詳細端末器配分
                    case CU_CONTACT_INPUT_3_PORARITY:                   //接点入力３詳細端末切替(接点入力ポラリティ)
                    case CU_CONTACT_INPUT_4_NAME:                       //接点入力４詳細端末名称
                    case CU_CONTACT_INPUT_4_USAGE_VER3:                 //接点入力４詳細端末器配分
                    case CU_CONTACT_INPUT_4_PORARITY:                   //接点入力４詳細端末切替(接点入力ポラリティ)
                    case CU_CONTACT_INPUT_5_NAME:                       //接点入力５詳細端末名称
                    case CU_CONTACT_INPUT_5_USAGE_VER3:                 //接点入力５詳細端末器配分
                    case CU_CONTACT_INPUT_5_PORARITY:                   //接点入力５詳細端末切替(接点入力ポラリティ)
                    case CU_CONTACT_INPUT_6_NAME:                       //接点入力６詳細端末名称
                    case CU_CONTACT_INPUT_6_USAGE_VER3:                 //接点入力６詳細端末器配分
                    case CU_CONTACT_INPUT_6_PORARITY:                   //接点入力６詳細端末切替(接点入力ポラリティ)
                    case CU_CONTACT_OUTPUT_1_NAME:                      //接点出力１詳細端末名称
                    case CU_CONTACT_OUTPUT_1_USAGE_VER3:                //接点出力１詳細端末器配分
                    case CU_CONTACT_OUTPUT_1_FLASHLIGHT_RECOVERY:       //接点出力１詳細端末フラッシュライト点滅切替
                    case CU_CONTACT_OUTPUT_1_OPTIONRELAY:               //接点出力１詳細端末オプションリレー点滅切替
                    case CU_AUDIO_OUTPUT:                               //接点出力１詳細端末:額縫器音声出力
                    case CU_CONTACT_OUTPUT_1_UNLOCK_KEY:                //接点出力１詳細端末:応答終話キー解錠
                    case CU_CONTACT_OUTPUT_2_NAME:                      //接点出力２詳細端末名称
                    case CU_CONTACT_OUTPUT_2_USAGE_VER3:                //接点出力２詳細端末器配分
                    case CU_CONTACT_OUTPUT_2_FLASHLIGHT_RECOVERY:       //接点出力２詳細端末フラッシュライト点滅切替
                    case CU_CONTACT_OUTPUT_2_OPTIONRELAY:               //接点出力２詳細端末オプションリレー点滅切替
                    case CU_CONTACT_OUTPUT_2_UNLOCK_KEY:                //接点出力２詳細端末:応答終話キー解錠
                    case CU_CONTACT_OUTPUT_3_USAGE_VER3:                //接点出力３詳細端末器配分
                    case CU_CONTACT_OUTPUT_3_OPTIONRELAY:               //接点出力３詳細端末オプションリレー点滅切替
                    case CU_CONTACT_OUTPUT_4_USAGE_VER3:                //接点出力４詳細端末器配分
                    case CU_CONTACT_OUTPUT_4_OPTIONRELAY:               //接点出力４詳細端末オプションリレー点滅切替
                    case CU_CONTACT_OUTPUT_5_USAGE_VER3:                //接点出力５詳細端末器配分
                    case CU_CONTACT_OUTPUT_5_OPTIONRELAY:               //接点出力５詳細端末オプションリレー点滅切替
                    case CU_CONTACT_OUTPUT_6_USAGE_VER3:                //接点出力６詳細端末器配分
                    case CU_CONTACT_OUTPUT_6_OPTIONRELAY:               //接点出力６詳細端末オプションリレー点滅切替
                    case CU_CONTACT_OUTPUT_7_USAGE_VER3:                //接点出力７詳細端末器配分
                    case CU_CONTACT_OUTPUT_7_OPTIONRELAY:               //接点出力７詳細端末オプションリレー点滅切替
                    case CU_CONTACT_OUTPUT_8_USAGE_VER3:                //接点出力８詳細端末器配分
                    case CU_CONTACT_OUTPUT_8_OPTIONRELAY:               //接点出力８詳細端末オプションリレー点滅切替
                    case CU_CONTACT_OUTPUT_9_USAGE_VER3:                //接点出力９詳細端末器配分
                    case CU_CONTACT_OUTPUT_9_OPTIONRELAY:               //接点出力９詳細端末オプションリレー点滅切替
                    case CU_CONTACT_OUTPUT_10_USAGE_VER3:               //接点出力１０詳細端末器配分
                    case CU_CONTACT_OUTPUT_10_OPTIONRELAY:              //接点出力１０詳細端末オプションリレー点滅切替
                    case CU_OPTIONRELAY_KEY:                            //オプションリレー点滅切替端末情報
                    case CU_SET_FROM_SUPPORTSOFT:                       //1行目:TM99から設定変更有無
                        // These keys need no preparation. The value already stored under strKey is
                        // emitted as is by the shared tail below.
                        WriteCheck = true;
                        break;

                    // Only the input-1 key of this kind is handled here. It derives its value from
                    // the matching VER3 key, not from its own stored value.
                    case CU_CONTACT_INPUT_1_USAGE:                      //接点入力１詳細端末器配分(NTTC変更)
                        // The VER3 key is the source of truth. Its value is copied into this key
                        // so both hold the same setting.
                        strWriteData = TDataListRead(TDataList, CU_CONTACT_INPUT_1_USAGE_VER3);
                        // "-1" is rejected as a stored value. Example: VER3 holds "-1", so both
                        // VER3 and this key become "" and the tail emits "". VER3 holds "2", so
                        // this key becomes "2".
                        if (strWriteData == "-1") { // 不正値はV3以降に置換え
                            strWriteData = "";
                            // VER3 is cleared before the copy below, so within this call both keys
                            // agree and "-1" never reaches the output through either one.
                            TDataListWrite(ref TDataList, CU_CONTACT_INPUT_1_USAGE_VER3, strWriteData);
                        }
                        // Storing under strKey is what makes the derived value visible to the
                        // shared tail, because the tail reads TDataList and not strWriteData.
                        TDataListWrite(ref TDataList, strKey, strWriteData); // この処理でV2を作る
                        WriteCheck = true;
                        break;

                    // 境界線設定(読取り位置を修正)
                    case CU_CONTACT_INPUT_1_DECISION_TIME:              //接点入力１詳細端末頁露FC単位
                        // WriteBoundaryData fills strWriteData by ref from this key together with
                        // its _UNIT companion key. The result replaces the stored value for
                        // strKey.
                        WriteBoundaryData(TDataList, strKey, CU_CONTACT_INPUT_1_DECISION_TIME_UNIT, ref strWriteData);
                        // Must happen before the tail runs. Otherwise the tail would emit the
                        // value as it was before WriteBoundaryData ran.
                        TDataListWrite(ref TDataList, strKey, strWriteData);
                        WriteCheck = true;
                        break;

                    case CU_CONTACT_INPUT_1_API1:                       //接点入力１詳細端末更出拉FD-1,FD-2あり
                        // Reads this key's own value and writes it back unchanged, so the tail
                        // emits exactly what was stored.
                        strWriteData = TDataListRead(TDataList, CU_CONTACT_INPUT_1_API1);
                        TDataListWrite(ref TDataList, strKey, strWriteData);
                        WriteCheck = true;
                        break;

                    case CU_CONTACT_INPUT_1_API2:                       //接点入力１詳細端末更出拉FD-2
                        // Same read-and-write-back of its own value as the API1 key above.
                        strWriteData = TDataListRead(TDataList, CU_CONTACT_INPUT_1_API2);
                        TDataListWrite(ref TDataList, strKey, strWriteData);
                        WriteCheck = true;
                        break;

                    case CU_CONTACT_INPUT_2_DECISION_TIME:              //接点入力２詳細端末頁露FC単位
                        // Same boundary handling as input 1, using input 2's _UNIT companion key.
                        WriteBoundaryData(TDataList, strKey, CU_CONTACT_INPUT_2_DECISION_TIME_UNIT, ref strWriteData);
                        TDataListWrite(ref TDataList, strKey, strWriteData);
                        WriteCheck = true;
                        break;

                    case CU_CONTACT_INPUT_2_API1:                       //接点入力２詳細端末更出拉FD-1,FD-2あり
                        // Same own-value write-back as the input-1 API keys.
                        strWriteData = TDataListRead(TDataList, CU_CONTACT_INPUT_2_API1);
                        TDataListWrite(ref TDataList, strKey, strWriteData);
                        WriteCheck = true;
                        break;

                    case CU_CONTACT_INPUT_2_API2:                       //接点入力２詳細端末更出拉FD-2
                        strWriteData = TDataListRead(TDataList, CU_CONTACT_INPUT_2_API2);
                        TDataListWrite(ref TDataList, strKey, strWriteData);
                        WriteCheck = true;
                        break;

                    case CU_CONTACT_INPUT_3_DECISION_TIME:              //接点入力３詳細端末頁露FC単位
                        // Same boundary handling, using input 3's _UNIT key.
                        WriteBoundaryData(TDataList, strKey, CU_CONTACT_INPUT_3_DECISION_TIME_UNIT, ref strWriteData);
                        TDataListWrite(ref TDataList, strKey, strWriteData);
                        WriteCheck = true;
                        break;

                    case CU_CONTACT_INPUT_3_API1:                       //接点入力３詳細端末更出拉FD-1,FD-2あり
                        strWriteData = TDataListRead(TDataList, CU_CONTACT_INPUT_3_API1);
                        TDataListWrite(ref TDataList, strKey, strWriteData);
                        WriteCheck = true;
                        break;

                    case CU_CONTACT_INPUT_3_API2:                       //接点入力３詳細端末更出拉FD-2
                        strWriteData = TDataListRead(TDataList, CU_CONTACT_INPUT_3_API2);
                        TDataListWrite(ref TDataList, strKey, strWriteData);
                        WriteCheck = true;
                        break;

                    case CU_CONTACT_INPUT_4_DECISION_TIME:              //接点入力４詳細端末頁露FC単位
                        // Same boundary handling, using input 4's _UNIT key.
                        WriteBoundaryData(TDataList, strKey, CU_CONTACT_INPUT_4_DECISION_TIME_UNIT, ref strWriteData);
                        TDataListWrite(ref TDataList, strKey, strWriteData);
                        WriteCheck = true;
                        break;

                    case CU_CONTACT_INPUT_4_API1:                       //接点入力４詳細端末更出拉FD-1,FD-2あり
                        strWriteData = TDataListRead(TDataList, CU_CONTACT_INPUT_4_API1);
                        TDataListWrite(ref TDataList, strKey, strWriteData);
                        WriteCheck = true;
                        break;

                    case CU_CONTACT_INPUT_4_API2:                       //接点入力４詳細端末更出拉FD-2
                        strWriteData = TDataListRead(TDataList, CU_CONTACT_INPUT_4_API2);
                        TDataListWrite(ref TDataList, strKey, strWriteData);
                        WriteCheck = true;
                        break;

                    case CU_CONTACT_INPUT_5_DECISION_TIME:              //接点入力５詳細端末頁露FC単位
                        // Same boundary handling, using input 5's _UNIT key.
                        WriteBoundaryData(TDataList, strKey, CU_CONTACT_INPUT_5_DECISION_TIME_UNIT, ref strWriteData);
                        TDataListWrite(ref TDataList, strKey, strWriteData);
                        WriteCheck = true;
                        break;

                    case CU_CONTACT_INPUT_5_API1:                       //接点入力５詳細端末更出拉FD-1,FD-2あり
                        strWriteData = TDataListRead(TDataList, CU_CONTACT_INPUT_5_API1);
                        TDataListWrite(ref TDataList, strKey, strWriteData);
                        WriteCheck = true;
                        break;

                    case CU_CONTACT_INPUT_5_API2:                       //接点入力５詳細端末更出拉FD-2
                        strWriteData = TDataListRead(TDataList, CU_CONTACT_INPUT_5_API2);
                        TDataListWrite(ref TDataList, strKey, strWriteData);
                        WriteCheck = true;
                        break;

                    case CU_CONTACT_INPUT_6_DECISION_TIME:              //接点入力６詳細端末頁露FC単位
                        // Same boundary handling, using input 6's _UNIT key.
                        WriteBoundaryData(TDataList, strKey, CU_CONTACT_INPUT_6_DECISION_TIME_UNIT, ref strWriteData);
                        TDataListWrite(ref TDataList, strKey, strWriteData);
                        WriteCheck = true;
                        break;

                    case CU_CONTACT_INPUT_6_API1:                       //接点入力６詳細端末更出拉FD-1,FD-2あり
                        strWriteData = TDataListRead(TDataList, CU_CONTACT_INPUT_6_API1);
                        TDataListWrite(ref TDataList, strKey, strWriteData);
                        WriteCheck = true;
                        break;

                    case CU_CONTACT_INPUT_6_API2:                       //接点入力６詳細端末更出拉FD-2
                        strWriteData = TDataListRead(TDataList, CU_CONTACT_INPUT_6_API2);
                        TDataListWrite(ref TDataList, strKey, strWriteData);
                        WriteCheck = true;
                        break;

                    // 接点出力１詳細端末 端末器配分 の切替処理
                    case CU_CONTACT_OUTPUT_1_USAGE:                     //接点出力１詳細端末器配分
                        // Takes the value from the VER3 usage key and ignores whatever was stored
                        // under this key. Whatever was there is overwritten on the next line.
                        strWriteData = TDataListRead(TDataList, CU_CONTACT_OUTPUT_1_USAGE_VER3);

                        // Once copied, the tail emits the VER3 value under this key's name.
                        // Example: VER3 holds "5", so the line for this key carries "5".
                        TDataListWrite(ref TDataList, strKey, strWriteData);// 表示操作用データ
                        WriteCheck = true;
                        break;

                    // 接点出力１詳細端末 警報出力 の切替処理
                    case CU_CONTACT_OUTPUT_1_ALARM:                     //接点出力１詳細端末警報出力
                        // Joins 14 per-caller-type values in a fixed order with "&&&" between
                        // them, giving 13 separators. Example: the values "1","0","2" followed by
                        // eleven "0"s give "1&&&0&&&2&&&0&&&…&&&0". The order of these lines is
                        // the field order of the stored string, so reordering them changes the
                        // output format.
                        strWriteData = TDataListRead(TDataList, CU_CONTACT_OUTPUT_1_ALARM_CALLSEND_USUALLY);                       // 常設子器の音量(FD～FFに対する設定)
                        strWriteData = strWriteData + "&&&" + TDataListRead(TDataList, CU_CONTACT_OUTPUT_1_ALARM_CALLSEND_PRIORITY);        // 優先子器の音量(FD～FFに対する設定)
                        strWriteData = strWriteData + "&&&" + TDataListRead(TDataList, CU_CONTACT_OUTPUT_1_ALARM_CALLSEND_URGENT);          // 緊急子器の音量(FD～FFに対する設定)
                        strWriteData = strWriteData + "&&&" + TDataListRead(TDataList, CU_CONTACT_OUTPUT_1_ALARM_CALLRECEIVE_USUALLY);     // 常設親器の音量(FD～FFに対する設定)
                        strWriteData = strWriteData + "&&&" + TDataListRead(TDataList, CU_CONTACT_OUTPUT_1_ALARM_CALLRECEIVE_PRIORITY);    // 優先親器の音量(FD～FFに対する設定)
                        strWriteData = strWriteData + "&&&" + TDataListRead(TDataList, CU_CONTACT_OUTPUT_1_ALARM_CALLRECEIVE_URGENT);      // 緊急親器の音量(FD～FFに対する設定)
                        strWriteData = strWriteData + "&&&" + TDataListRead(TDataList, CU_CONTACT_OUTPUT_1_ALARM_CALLING_USUALLY);         // 常設CALLING親器の音量(FD～FFに対する設定)
                        strWriteData = strWriteData + "&&&" + TDataListRead(TDataList, CU_CONTACT_OUTPUT_1_ALARM_CALLING_PRIORITY);        // 優先CALLING親器の音量(FD～FFに対する設定)
                        strWriteData = strWriteData + "&&&" + TDataListRead(TDataList, CU_CONTACT_OUTPUT_1_ALARM_CALLING_URGENT);          // 緊急CALLING親器の音量(FD～FFに対する設定)
                        strWriteData = strWriteData + "&&&" + TDataListRead(TDataList, CU_CONTACT_OUTPUT_1_ALARM_PAGINGSEND_USUALLY);      // 常設SP子器の音量(FD～FFに対する設定)
                        strWriteData = strWriteData + "&&&" + TDataListRead(TDataList, CU_CONTACT_OUTPUT_1_ALARM_PAGINGSEND_URGENT);       // 緊急SP子器の音量(FD～FFに対する設定)
                        strWriteData = strWriteData + "&&&" + TDataListRead(TDataList, CU_CONTACT_OUTPUT_1_ALARM_PAGINGRECEIVE_USUALLY);   // 常設SP親器の音量(FD～FFに対する設定)
                        strWriteData = strWriteData + "&&&" + TDataListRead(TDataList, CU_CONTACT_OUTPUT_1_ALARM_PAGINGRECEIVE_URGENT);    // 緊急SP親器の音量(FD～FFに対する設定)
                        strWriteData = strWriteData + "&&&" + TDataListRead(TDataList, CU_CONTACT_OUTPUT_1_ALARM_MONITORED_USUALLY);       // 常設監視の音量(FD～FFに対する設定)
                        // The joined string replaces this key's value so the tail emits it as a
                        // single line.
                        TDataListWrite(ref TDataList, strKey, strWriteData);
                        WriteCheck = true;
                        break;

                    // 接点出力１詳細端末 フラッシュライト点滅切替
                    case CU_CONTACT_OUTPUT_1_FLASHLIGHT:                //接点出力１詳細端末フラッシュライト点滅切替
                        // Joins six flashlight values with "&&&". Example: "0","1","0","0","1","0"
                        // give "0&&&1&&&0&&&0&&&1&&&0". Any empty read still keeps its slot, so
                        // the field count stays six.
                        strWriteData = TDataListRead(TDataList, CU_CONTACT_OUTPUT_1_FLASHLIGHT_CALLSEND_USUALLY);       //常設子器のフラッシュライト(TM99に対する設定)
                        strWriteData = strWriteData + "&&&" + TDataListRead(TDataList, CU_CONTACT_OUTPUT_1_FLASHLIGHT_CALLSEND_PRIORITY);    //優先子器のフラッシュライト(TM99に対する設定)
                        strWriteData = strWriteData + "&&&" + TDataListRead(TDataList, CU_CONTACT_OUTPUT_1_FLASHLIGHT_CALLSEND_URGENT);     //緊急子器のフラッシュライト(TM99に対する設定)
                        strWriteData = strWriteData + "&&&" + TDataListRead(TDataList, CU_CONTACT_OUTPUT_1_FLASHLIGHT_CALLING_USUALLY);     //常設CALLING親器のフラッシュライト(TM99に対する設定)
                        strWriteData = strWriteData + "&&&" + TDataListRead(TDataList, CU_CONTACT_OUTPUT_1_FLASHLIGHT_CALLING_PRIORITY);    //優先CALLING親器のフラッシュライト(TM99に対する設定)
                        strWriteData = strWriteData + "&&&" + TDataListRead(TDataList, CU_CONTACT_OUTPUT_1_FLASHLIGHT_CALLING_URGENT);//緊急CALLING親器のフラッシュライト(TM99に対する設定)
                        TDataListWrite(ref TDataList, strKey, strWriteData);
                        WriteCheck = true;
                        break;

                    // 接点出力1 出力時間
                    case CU_CONTACT_OUTPUT_1_OUTPUT_TIME:               //接点出力１詳細端末出力時間
                        // Reads the key's current value only to write it back unchanged below. The
                        // value that is output comes from strTmp instead.
                        strWriteData = TDataListRead(TDataList, strKey);
                        // WriteBoundaryData combines this key with its _SEL companion and returns
                        // the output value through strTmp. That value is not stored in TDataList.
                        WriteBoundaryData(TDataList, strKey, CU_CONTACT_OUTPUT_1_OUTPUT_TIME_SEL, ref strTmp);

                        TDataListWrite(ref TDataList, strKey, strWriteData);
                        // This case adds its own lines with strTmp. WriteCheck stays false, so the
                        // tail does not add a second line with the stored value.
                        aryWrite.Add(CreateFileFormatLine(strKey, strTmp));
                        aryDbList.Add(CreateFileFormatLine(strTable, strKey, strTmp)); //DBは常に押下状態
                        // Marks success so the method returns true even though the shared tail is
                        // skipped.
                        TmpCheck = true;
                        break;

                    // 接点出力1 解錠音
                    case CU_CONTACT_OUTPUT_1_UNLOCK_SOUND:              //接点出力１詳細端末解錠音
                        // Two fields joined with "&&&": first the "no sound" setting, then the
                        // downloaded-sound setting. Example: "1" and "" give "1&&&".
                        strWriteData = TDataListRead(TDataList, CU_CONTACT_OUTPUT_1_UNLOCK_SOUND_NO);       //解錠音（無し）
                        strWriteData = strWriteData + "&&&" + TDataListRead(TDataList, CU_CONTACT_OUTPUT_1_UNLOCK_SOUND_CUSTOM);    //ダウンロード音声（解錠音）
                        TDataListWrite(ref TDataList, strKey, strWriteData);
                        WriteCheck = true;
                        break;

                    // 接点出力1 時間通話起動音開始
                    case CU_CONTACT_OUTPUT_1_OPTION_SOUND_START:        //接点出力１詳細端末時間通話起動音開始
                        // Same two-field "&&&" layout as the unlock sound: the "none" value first,
                        // then the custom value.
                        strWriteData = TDataListRead(TDataList, CU_CONTACT_OUTPUT_1_OPTION_SOUND_START_NO);         //接点出力１詳細端末時間通話起動音開始[無し]
                        strWriteData = strWriteData + "&&&" + TDataListRead(TDataList, CU_CONTACT_OUTPUT_1_OPTION_SOUND_START_CUSTOM);  //ダウンロード音声（接点出力１詳細端末時間通話起動音開始）
                        TDataListWrite(ref TDataList, strKey, strWriteData);
                        WriteCheck = true;
                        break;

                    // 接点出力1 時間通話起動音終了
                    case CU_CONTACT_OUTPUT_1_OPTION_SOUND_END:          //接点出力１詳細端末時間通話起動終了
                        // Same two-field layout, using the option-sound end keys.
                        strWriteData = TDataListRead(TDataList, CU_CONTACT_OUTPUT_1_OPTION_SOUND_END_NO);           //接点出力１詳細端末時間通話起動終了[無し]
                        strWriteData = strWriteData + "&&&" + TDataListRead(TDataList, CU_CONTACT_OUTPUT_1_OPTION_SOUND_END_CUSTOM);    //ダウンロード音声（接点出力１詳細端末時間通話起動終了）
                        TDataListWrite(ref TDataList, strKey, strWriteData);
                        WriteCheck = true;
                        break;

                    // 接点出力２詳細端末
                    case CU_CONTACT_OUTPUT_2_ALARM:                     //接点出力２詳細端末警報出力
                        // Same 14-field layout and order as output 1's alarm string, read from
                        // output-2 keys.
                        strWriteData = TDataListRead(TDataList, CU_CONTACT_OUTPUT_2_ALARM_CALLSEND_USUALLY);                       // 常設子器の音量(FD～FFに対する設定)
                        strWriteData = strWriteData + "&&&" + TDataListRead(TDataList, CU_CONTACT_OUTPUT_2_ALARM_CALLSEND_PRIORITY);        // 優先子器の音量(FD～FFに対する設定)
                        strWriteData = strWriteData + "&&&" + TDataListRead(TDataList, CU_CONTACT_OUTPUT_2_ALARM_CALLSEND_URGENT);          // 緊急子器の音量(FD～FFに対する設定)
                        strWriteData = strWriteData + "&&&" + TDataListRead(TDataList, CU_CONTACT_OUTPUT_2_ALARM_CALLRECEIVE_USUALLY);     // 常設親器の音量(FD～FFに対する設定)
                        strWriteData = strWriteData + "&&&" + TDataListRead(TDataList, CU_CONTACT_OUTPUT_2_ALARM_CALLRECEIVE_PRIORITY);    // 優先親器の音量(FD～FFに対する設定)
                        strWriteData = strWriteData + "&&&" + TDataListRead(TDataList, CU_CONTACT_OUTPUT_2_ALARM_CALLRECEIVE_URGENT);      // 緊急親器の音量(FD～FFに対する設定)
                        strWriteData = strWriteData + "&&&" + TDataListRead(TDataList, CU_CONTACT_OUTPUT_2_ALARM_CALLING_USUALLY);         // 常設CALLING親器の音量(FD～FFに対する設定)
                        strWriteData = strWriteData + "&&&" + TDataListRead(TDataList, CU_CONTACT_OUTPUT_2_ALARM_CALLING_PRIORITY);        // 優先CALLING親器の音量(FD～FFに対する設定)
                        strWriteData = strWriteData + "&&&" + TDataListRead(TDataList, CU_CONTACT_OUTPUT_2_ALARM_CALLING_URGENT);          // 緊急CALLING親器の音量(FD～FFに対する設定)
                        strWriteData = strWriteData + "&&&" + TDataListRead(TDataList, CU_CONTACT_OUTPUT_2_ALARM_PAGINGSEND_USUALLY);      // 常設SP子器の音量(FD～FFに対する設定)
                        strWriteData = strWriteData + "&&&" + TDataListRead(TDataList, CU_CONTACT_OUTPUT_2_ALARM_PAGINGSEND_URGENT);       // 緊急SP子器の音量(FD～FFに対する設定)
                        strWriteData = strWriteData + "&&&" + TDataListRead(TDataList, CU_CONTACT_OUTPUT_2_ALARM_PAGINGRECEIVE_USUALLY);   // 常設SP親器の音量(FD～FFに対する設定)
                        strWriteData = strWriteData + "&&&" + TDataListRead(TDataList, CU_CONTACT_OUTPUT_2_ALARM_PAGINGRECEIVE_URGENT);    // 緊急SP親器の音量(FD～FFに対する設定)
                        strWriteData = strWriteData + "&&&" + TDataListRead(TDataList, CU_CONTACT_OUTPUT_2_ALARM_MONITORED_USUALLY);       // 常設監視の音量(FD～FFに対する設定)
                        TDataListWrite(ref TDataList, strKey, strWriteData);
                        WriteCheck = true;
                        break;

                    // 接点出力2 出力時間
                    case CU_CONTACT_OUTPUT_2_OUTPUT_TIME:               //接点出力２詳細端末出力時間
                        // Same direct-output pattern as output 1: the stored value is written
                        // back, strTmp is emitted, and the tail is skipped.
                        strWriteData = TDataListRead(TDataList, strKey);
                        WriteBoundaryData(TDataList, strKey, CU_CONTACT_OUTPUT_2_OUTPUT_TIME_SEL, ref strTmp);

                        TDataListWrite(ref TDataList, strKey, strWriteData);
                        aryWrite.Add(CreateFileFormatLine(strKey, strTmp));
                        aryDbList.Add(CreateFileFormatLine(strTable, strKey, strTmp)); //DBは常に押下状態
                        TmpCheck = true;
                        break;

                    // 接点出力２詳細端末
                    case CU_CONTACT_OUTPUT_2_FLASHLIGHT:                //接点出力２詳細端末フラッシュライト点滅切替
                        // Same six-field flashlight layout as output 1, read from output-2 keys.
                        strWriteData = TDataListRead(TDataList, CU_CONTACT_OUTPUT_2_FLASHLIGHT_CALLSEND_USUALLY);       //常設子器のフラッシュライト(TM99に対する設定)
                        strWriteData = strWriteData + "&&&" + TDataListRead(TDataList, CU_CONTACT_OUTPUT_2_FLASHLIGHT_CALLSEND_PRIORITY);    //優先子器のフラッシュライト(TM99に対する設定)
                        strWriteData = strWriteData + "&&&" + TDataListRead(TDataList, CU_CONTACT_OUTPUT_2_FLASHLIGHT_CALLSEND_URGENT);     //緊急子器のフラッシュライト(TM99に対する設定)
                        strWriteData = strWriteData + "&&&" + TDataListRead(TDataList, CU_CONTACT_OUTPUT_2_FLASHLIGHT_CALLING_USUALLY);     //常設CALLING親器のフラッシュライト(TM99に対する設定)
                        strWriteData = strWriteData + "&&&" + TDataListRead(TDataList, CU_CONTACT_OUTPUT_2_FLASHLIGHT_CALLING_PRIORITY);    //優先CALLING親器のフラッシュライト(TM99に対する設定)
                        strWriteData = strWriteData + "&&&" + TDataListRead(TDataList, CU_CONTACT_OUTPUT_2_FLASHLIGHT_CALLING_URGENT);//緊急CALLING親器のフラッシュライト(TM99に対する設定)
                        TDataListWrite(ref TDataList, strKey, strWriteData);
                        WriteCheck = true;
                        break;

                    // 接点出力2 解錠音
                    case CU_CONTACT_OUTPUT_2_UNLOCK_SOUND:              //接点出力２詳細端末解錠音
                        // Same two-field unlock-sound layout as output 1.
                        strWriteData = TDataListRead(TDataList, CU_CONTACT_OUTPUT_2_UNLOCK_SOUND_NO);       //解錠音（無し）
                        strWriteData = strWriteData + "&&&" + TDataListRead(TDataList, CU_CONTACT_OUTPUT_2_UNLOCK_SOUND_CUSTOM);    //ダウンロード音声（解錠音）
                        TDataListWrite(ref TDataList, strKey, strWriteData);
                        WriteCheck = true;
                        break;

                    // 接点出力2 時間通話起動音開始
                    case CU_CONTACT_OUTPUT_2_OPTION_SOUND_START:        //接点出力２詳細端末時間通話起動音開始
                        // Same two-field start-sound layout as output 1.
                        strWriteData = TDataListRead(TDataList, CU_CONTACT_OUTPUT_2_OPTION_SOUND_START_NO);         //接点出力２詳細端末時間通話起動音開始[無し]
                        strWriteData = strWriteData + "&&&" + TDataListRead(TDataList, CU_CONTACT_OUTPUT_2_OPTION_SOUND_START_CUSTOM);  //ダウンロード音声（接点出力２詳細端末時間通話起動音開始）
                        TDataListWrite(ref TDataList, strKey, strWriteData);
                        WriteCheck = true;
                        break;

                    // 接点出力2 時間通話起動音終了
                    case CU_CONTACT_OUTPUT_2_OPTION_SOUND_END:          //接点出力２詳細端末時間通話起動終了
                        // Same two-field end-sound layout as output 1.
                        strWriteData = TDataListRead(TDataList, CU_CONTACT_OUTPUT_2_OPTION_SOUND_END_NO);           //接点出力２詳細端末時間通話起動終了[無し]
                        strWriteData = strWriteData + "&&&" + TDataListRead(TDataList, CU_CONTACT_OUTPUT_2_OPTION_SOUND_END_CUSTOM);    //ダウンロード音声（接点出力２詳細端末時間通話起動終了）
                        TDataListWrite(ref TDataList, strKey, strWriteData);
                        WriteCheck = true;
                        break;

                    // 接点出力3 出力時間
                    case CU_CONTACT_OUTPUT_3_OUTPUT_TIME:               //接点出力３詳細端末出力時間
                        // Outputs 3 to 10 repeat the output-time pattern, each paired with its own
                        // _SEL key. The boundary result goes only to the output lists.
                        strWriteData = TDataListRead(TDataList, strKey);
                        WriteBoundaryData(TDataList, strKey, CU_CONTACT_OUTPUT_3_OUTPUT_TIME_SEL, ref strTmp);

                        // Written back unchanged, so TDataList keeps the original value while the
                        // file and DB get strTmp.
                        TDataListWrite(ref TDataList, strKey, strWriteData);
                        aryWrite.Add(CreateFileFormatLine(strKey, strTmp));
                        aryDbList.Add(CreateFileFormatLine(strTable, strKey, strTmp)); //DBは常に押下状態
                        TmpCheck = true;
                        break;

                    // 接点出力4 出力時間
                    case CU_CONTACT_OUTPUT_4_OUTPUT_TIME:               //接点出力４詳細端末出力時間
                        strWriteData = TDataListRead(TDataList, strKey);
                        // Output 4's _SEL companion. The lines below add strTmp directly and skip
                        // the tail.
                        WriteBoundaryData(TDataList, strKey, CU_CONTACT_OUTPUT_4_OUTPUT_TIME_SEL, ref strTmp);

                        TDataListWrite(ref TDataList, strKey, strWriteData);
                        aryWrite.Add(CreateFileFormatLine(strKey, strTmp));
                        aryDbList.Add(CreateFileFormatLine(strTable, strKey, strTmp)); //DBは常に押下状態
                        TmpCheck = true;
                        break;

                    // 接点出力5 出力時間
                    case CU_CONTACT_OUTPUT_5_OUTPUT_TIME:               //接点出力５詳細端末出力時間
                        strWriteData = TDataListRead(TDataList, strKey);
                        // Output 5's _SEL companion, handled the same way.
                        WriteBoundaryData(TDataList, strKey, CU_CONTACT_OUTPUT_5_OUTPUT_TIME_SEL, ref strTmp);

                        TDataListWrite(ref TDataList, strKey, strWriteData);
                        aryWrite.Add(CreateFileFormatLine(strKey, strTmp));
                        aryDbList.Add(CreateFileFormatLine(strTable, strKey, strTmp)); //DBは常に押下状態
                        TmpCheck = true;
                        break;

                    // 接点出力6 出力時間
                    case CU_CONTACT_OUTPUT_6_OUTPUT_TIME:               //接点出力６詳細端末出力時間
                        strWriteData = TDataListRead(TDataList, strKey);
                        // Output 6's _SEL companion, handled the same way.
                        WriteBoundaryData(TDataList, strKey, CU_CONTACT_OUTPUT_6_OUTPUT_TIME_SEL, ref strTmp);

                        TDataListWrite(ref TDataList, strKey, strWriteData);
                        aryWrite.Add(CreateFileFormatLine(strKey, strTmp));
                        aryDbList.Add(CreateFileFormatLine(strTable, strKey, strTmp)); //DBは常に押下状態
                        TmpCheck = true;
                        break;

                    // 接点出力7 出力時間
                    case CU_CONTACT_OUTPUT_7_OUTPUT_TIME:               //接点出力７詳細端末出力時間
                        strWriteData = TDataListRead(TDataList, strKey);
                        // Output 7's _SEL companion, handled the same way.
                        WriteBoundaryData(TDataList, strKey, CU_CONTACT_OUTPUT_7_OUTPUT_TIME_SEL, ref strTmp);

                        TDataListWrite(ref TDataList, strKey, strWriteData);
                        aryWrite.Add(CreateFileFormatLine(strKey, strTmp));
                        aryDbList.Add(CreateFileFormatLine(strTable, strKey, strTmp)); //DBは常に押下状態
                        TmpCheck = true;
                        break;

                    // 接点出力8 出力時間
                    case CU_CONTACT_OUTPUT_8_OUTPUT_TIME:               //接点出力８詳細端末出力時間
                        strWriteData = TDataListRead(TDataList, strKey);
                        // Output 8's _SEL companion, handled the same way.
                        WriteBoundaryData(TDataList, strKey, CU_CONTACT_OUTPUT_8_OUTPUT_TIME_SEL, ref strTmp);

                        TDataListWrite(ref TDataList, strKey, strWriteData);
                        aryWrite.Add(CreateFileFormatLine(strKey, strTmp));
                        aryDbList.Add(CreateFileFormatLine(strTable, strKey, strTmp)); //DBは常に押下状態
                        TmpCheck = true;
                        break;

                    // 接点出力9 出力時間
                    case CU_CONTACT_OUTPUT_9_OUTPUT_TIME:               //接点出力９詳細端末出力時間
                        strWriteData = TDataListRead(TDataList, strKey);
                        // Output 9's _SEL companion, handled the same way.
                        WriteBoundaryData(TDataList, strKey, CU_CONTACT_OUTPUT_9_OUTPUT_TIME_SEL, ref strTmp);

                        TDataListWrite(ref TDataList, strKey, strWriteData);
                        aryWrite.Add(CreateFileFormatLine(strKey, strTmp));
                        aryDbList.Add(CreateFileFormatLine(strTable, strKey, strTmp)); //DBは常に押下状態
                        TmpCheck = true;
                        break;

                    // 接点出力10 出力時間
                    case CU_CONTACT_OUTPUT_10_OUTPUT_TIME:              //接点出力１０詳細端末出力時間
                        strWriteData = TDataListRead(TDataList, strKey);
                        // Output 10's _SEL companion, handled the same way.
                        WriteBoundaryData(TDataList, strKey, CU_CONTACT_OUTPUT_10_OUTPUT_TIME_SEL, ref strTmp);

                        TDataListWrite(ref TDataList, strKey, strWriteData);
                        aryWrite.Add(CreateFileFormatLine(strKey, strTmp));
                        aryDbList.Add(CreateFileFormatLine(strTable, strKey, strTmp)); //DBは常に押下状態
                        TmpCheck = true;
                        break;

                    // IEBUS対応：INFO付与対応：器配分03固定 → 端末IDで表示
                    case CU_CONTACT_OUTPUT_1_SIF_EVENT_NODE_NO:         //接点出力1 SIFイベント/POST発信先端末 IEBUS
                    // Ten event-node keys share this branch. Here the file and the DB can receive
                    // different values for the same key.
                    case CU_CONTACT_OUTPUT_2_SIF_EVENT_NODE_NO:         //接点出力2 SIFイベント/POST発信先端末 IEBUS
                    case CU_CONTACT_OUTPUT_3_SIF_EVENT_NODE_NO:         //接点出力3 SIFイベント/POST発信先端末 IEBUS
                    case CU_CONTACT_OUTPUT_4_SIF_EVENT_NODE_NO:         //接点出力4 SIFイベント/POST発信先端末 IEBUS
                    case CU_CONTACT_OUTPUT_5_SIF_EVENT_NODE_NO:         //接点出力5 SIFイベント/POST発信先端末 IEBUS
                    case CU_CONTACT_OUTPUT_6_SIF_EVENT_NODE_NO:         //接点出力6 SIFイベント/POST発信先端末 IEBUS
                    case CU_CONTACT_OUTPUT_7_SIF_EVENT_NODE_NO:         //接点出力7 SIFイベント/POST発信先端末 IEBUS
                    case CU_CONTACT_OUTPUT_8_SIF_EVENT_NODE_NO:         //接点出力8 SIFイベント/POST発信先端末 IEBUS
                    case CU_CONTACT_OUTPUT_9_SIF_EVENT_NODE_NO:         //接点出力9 SIFイベント/POST発信先端末 IEBUS
                    case CU_CONTACT_OUTPUT_10_SIF_EVENT_NODE_NO:        //接点出力10 SIFイベント/POST発信先端末 IEBUS
                        // The stored value is used as a terminal key for the lookup below.
                        strWriteData = TDataListRead(TDataList, strKey);
                        // The file line always carries the raw stored value, whatever the lookup
                        // below finds.
                        aryWrite.Add(CreateFileFormatLine(strKey, strWriteData));
                        // INFO付与で判定する
                        if (MainDataList.TerminalBaseList.ContainsKey(strWriteData))
                        {
                            // When the value is a key of MainDataList.TerminalBaseList, the DB
                            // line gets the string DBGetTable returns for it through SqlConn, in
                            // place of the raw value.
                            aryDbList.Add(CreateFileFormatLine(strTable, strKey, DBGetTable(SqlConn, strWriteData)));
                        }
                        else
                        {
                            // Without a match, the DB line gets the same raw value as the file
                            // line.
                            aryDbList.Add(CreateFileFormatLine(strTable, strKey, strWriteData));
                        }
                        WriteCheck = true;
                        // Returns at once so the shared tail does not add a duplicate pair of
                        // lines for this key.
                        return WriteCheck;

                    // Unknown keys leave both flags false. Nothing is appended and the method
                    // returns false.
                    default:
                        break;
                }

                // 書き込みデータチェック
                if (WriteCheck)
                {
                    // Reads strKey back from TDataList and not from strWriteData. For the rebuilt
                    // cases this only works because each one stored its result under strKey first.
                    strWriteData = TDataListRead(TDataList, strKey);
                    // Each key adds exactly one line to each list, always in the order file line
                    // then DB line.
                    aryWrite.Add(CreateFileFormatLine(strKey, strWriteData));
                    // The DB line uses the three-argument CreateFileFormatLine, which includes
                    // strTable. The file line above leaves strTable out.
                    aryDbList.Add(CreateFileFormatLine(strTable, strKey, strWriteData)); // 書き込み内容をDBに反映する
                    // Set only after both lines are appended. If either Add or
                    // CreateFileFormatLine throws, the catch rethrows instead of returning.
                    TmpCheck = true;
                }
            }
            catch (Exception e) { WriteLog("Exception::SSCommon::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::" + e); throw;}
            // True once lines were appended for this key, and false for keys the switch does not
            // handle.
            return TmpCheck;
        }
        #endregion
    }
}
