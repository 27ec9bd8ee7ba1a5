/*
 * Removes every reference to a set of node numbers from one node's settings, and can remove a node
 * from the tool entirely. NodeInformationClear builds a TerminalDataList for the target node
 * through SettingDataInit, IsDBDataAllRead and, for releases other than "IX",
 * IsScheduleDataReadTrandfer. For each number it deletes that number from the address book,
 * groups, contact, paging, unlock, toilet, camera, transfer, speed-dial, scan and unlock-operation
 * settings. Each setting area it changes adds a short code to aryUpdateFlg, and after the loop
 * those codes drive WriteScheduleDataTransfer and ReadWriteSettingFile. DeleteNodeNo removes a
 * node from the association list, its setting folder, the MainDataList collections, the TermNoList
 * table and its own SQLite table.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SupportTool.ConfigFiles;

namespace SupportTool.Commons
{
    /// <summary>
    /// 共通関数
    /// </summary>
    public static partial class SSCommon
    {
        /// <summary>
        /// 指定ノード内の、指定通話先ドア情報をクリアします。
        /// </summary>
        /// <param name="SqlConn">SQL接続子</param>
        /// <param name="strNodeNo">指定端末</param>
        /// <param name="aryDeleteNo">削除通話先ドア</param>
        /// <param name="blnWriteFlg">true:端末書込み　false:端末書込み無し</param>
        /// <param name="blnWizardFlg">true:ウィザードからの呼び出し　false:ウィザード以外から</param>
        /// <returns>true：正常終了　false：エラー終了</returns>
        public static bool NodeInformationClear(SQLiteConnection SqlConn, string strNodeNo, List<string> aryDeleteNo, bool blnWriteFlg, bool blnWizardFlg)
        {
            // Only two paths return from this method, the early exit and the normal end, and both
            // set this to true first; on any exception the catch rethrows, so callers get true or
            // an exception and never false.
            bool blnRet = false;
            //通話先ドア情報クリア
            try
            {
                // An empty list returns before strNodeNo is looked up, so it succeeds even when
                // that node isn't loaded; a null list throws NullReferenceException here, which
                // the catch logs and rethrows.
                if (0 >= aryDeleteNo.Count)
                {
                    // Nothing is read or written for an empty list, so no settings file is
                    // touched.
                    blnRet = true;
                    return blnRet;
                }
                // Throws KeyNotFoundException if strNodeNo isn't in TerminalBaseList; BaseData is
                // later passed unchanged to ChkReleaseType and ReadWriteSettingFile.
                TerminalBaseDataList BaseData = MainDataList.TerminalBaseList[strNodeNo];
                // A fresh object for the target node only; every removal below edits this object,
                // and nothing persists unless the writes after the loop run.
                TerminalDataList SettingData = new TerminalDataList();
                // Collects the setting-area codes to rewrite, such as "SI", "CA", "FU", "CU",
                // "PA", "TS" and "DS"; most additions check Contains first so a code appears once
                // however many deletions hit it.
                List<string> aryUpdateFlg = new List<string>();

                // スケジュール転送情報書込み失敗フラグ
                bool SchFailureFlag = false;

                // 端末設定情報初期化
                SettingDataInit(ref SettingData);

                // DB読み込み
                IsDBDataAllRead(SqlConn, strNodeNo, ref SettingData, false, null);

                // 設定リリース
                string releaseTerm = ChkReleaseType(BaseData);

                // ICR-600/S設定で無ければ
                if ("IX" != releaseTerm)
                {
                    // 端末設定転送先の端末の部屋番号取得
                    IsScheduleDataReadTrandfer(SqlConn, strNodeNo, ref SettingData);
                }

                //通話先ドア情報クリア
                for (int intLoop = 0; intLoop < aryDeleteNo.Count; intLoop++)
                {
                    //指定ノードが読込まれているか
                    if (MainDataList.TerminalBaseList.ContainsKey(aryDeleteNo[intLoop]))
                    {
                        // Deletion numbers that aren't in TerminalBaseList skip all of the
                        // clean-up below, so their entries stay in SettingData untouched.
                        TerminalBaseDataList BaseDeleteData = MainDataList.TerminalBaseList[aryDeleteNo[intLoop]];
                        TBDataListRead(BaseDeleteData, "NE_IPV4_SRC_ADDR");
                        TBDataListRead(BaseDeleteData, "NE_IPV6_SRC_ADDR");
                        //指定ノードが電話帳に設定されているか
                        if (SettingData.AddressBook.ContainsKey(aryDeleteNo[intLoop]))
                        {
                            //指定ノード情報削除
                            SettingData.AddressBook.Remove(aryDeleteNo[intLoop]);
                            //電話帳書込みフラグ
                            aryUpdateFlg.Add("SI");
                        }
                        //指定ノードがコンタクト呼出し先設定されているか
                        if (SettingData.ContactCallDoor.ContainsKey(aryDeleteNo[intLoop]))
                        {
                            //指定ノード情報削除
                            SettingData.ContactCallDoor.Remove(aryDeleteNo[intLoop]);

                            //コンタクト呼出し書込みフラグ
                            aryUpdateFlg.Add("CA");
                        }
                        //指定ノードがグループ(UX)設定されているか
                        if (SettingData.CallGroupU.ContainsKey(aryDeleteNo[intLoop]))
                        {
                            //指定ノード情報削除
                            SettingData.CallGroupU.Remove(aryDeleteNo[intLoop]);

                            //電話帳書込みフラグ
                            if (!aryUpdateFlg.Contains("SI"))
                            {
                                // "SI" is shared by the address book and both call groups, so a
                                // node found in several of them still adds the code only once.
                                aryUpdateFlg.Add("SI");
                            }
                        }
                        //指定ノードがグループ(M)設定されているか
                        if (SettingData.CallGroupM.ContainsKey(aryDeleteNo[intLoop]))
                        {
                            //指定ノード情報削除
                            SettingData.CallGroupM.Remove(aryDeleteNo[intLoop]);

                            // 電話帳書込みフラグ
                            if (!aryUpdateFlg.Contains("SI"))
                            {
                                // Same shared "SI" code as the UX group branch above, guarded the
                                // same way.
                                aryUpdateFlg.Add("SI");
                            }
                        }

                        // 共同端末の指定ノードを削除
                        bool blnRCGroup = UpdateGroupComMode(ref SettingData, aryDeleteNo[intLoop], String.Empty, false);

                        // 指定ノードが共同端末として設定されているか
                        if (blnRCGroup)
                        {
                            // 電話帳書込みフラグ
                            if (!aryUpdateFlg.Contains("SI"))
                            {
                                // UpdateGroupComMode returns true when it found and removed the
                                // number from a shared-terminal group, and only then is "SI"
                                // requested.
                                aryUpdateFlg.Add("SI");
                            }
                        }

                        // 指定ノードがコンタクト呼出し先グループ１設定されているか
                        if (SettingData.DpContactGroup1.ContainsKey(aryDeleteNo[intLoop]))
                        {
                            //指定ノード情報削除
                            SettingData.DpContactGroup1.Remove(aryDeleteNo[intLoop]);

                            // リリース設定
                            if ("IX" == releaseTerm)
                            {
                                // 防災設定書込みフラグ
                                if (!aryUpdateFlg.Contains("FU"))
                                {
                                    // For release "IX", a hit in contact groups 1 to 9 requests
                                    // the "FU" rewrite instead of "CA"; the same split repeats for
                                    // each of those nine groups.
                                    aryUpdateFlg.Add("FU");
                                }
                            }
                            else
                            {
                                //コンタクト呼出し書込みフラグ
                                if (!aryUpdateFlg.Contains("CA"))
                                {
                                    // For any other release the same removal is written through
                                    // the "CA" area, so a maintainer adding a group must keep both
                                    // branches.
                                    aryUpdateFlg.Add("CA");
                                }
                            }
                        }
                        // 指定ノードがコンタクト呼出し先グループ２設定されているか
                        if (SettingData.DpContactGroup2.ContainsKey(aryDeleteNo[intLoop]))
                        {
                            //指定ノード情報削除
                            SettingData.DpContactGroup2.Remove(aryDeleteNo[intLoop]);

                            // リリース設定
                            if ("IX" == releaseTerm)
                            {
                                // 防災設定書込みフラグ
                                if (!aryUpdateFlg.Contains("FU"))
                                {
                                    // Group 2 follows the group 1 rule: "FU" when releaseTerm is
                                    // "IX".
                                    aryUpdateFlg.Add("FU");
                                }
                            }
                            else
                            {
                                //コンタクト呼出し書込みフラグ
                                if (!aryUpdateFlg.Contains("CA"))
                                {
                                    // Group 2, other releases: "CA".
                                    aryUpdateFlg.Add("CA");
                                }
                            }
                        }
                        // 指定ノードがコンタクト呼出し先グループ３設定されているか
                        if (SettingData.DpContactGroup3.ContainsKey(aryDeleteNo[intLoop]))
                        {
                            //指定ノード情報削除
                            SettingData.DpContactGroup3.Remove(aryDeleteNo[intLoop]);

                            // リリース設定
                            if ("IX" == releaseTerm)
                            {
                                // 防災設定書込みフラグ
                                if (!aryUpdateFlg.Contains("FU"))
                                {
                                    aryUpdateFlg.Add("FU");
                                }
                            }
                            else
                            {
                                //コンタクト呼出し書込みフラグ
                                if (!aryUpdateFlg.Contains("CA"))
                                {
                                    aryUpdateFlg.Add("CA");
                                }
                            }
                        }
                        // 指定ノードがコンタクト呼出し先グループ４設定されているか
                        if (SettingData.DpContactGroup4.ContainsKey(aryDeleteNo[intLoop]))
                        {
                            //指定ノード情報削除
                            SettingData.DpContactGroup4.Remove(aryDeleteNo[intLoop]);

                            // リリース設定
                            if ("IX" == releaseTerm)
                            {
                                // 防災設定書込みフラグ
                                if (!aryUpdateFlg.Contains("FU"))
                                {
                                    // Group 4 keeps the same "IX"/"FU" split.
                                    aryUpdateFlg.Add("FU");
                                }
                            }
                            else
                            {
                                //コンタクト呼出し書込みフラグ
                                if (!aryUpdateFlg.Contains("CA"))
                                {
                                    // Group 4, other releases: "CA".
                                    aryUpdateFlg.Add("CA");
                                }
                            }
                        }
                        // 指定ノードがコンタクト呼出し先グループ５設定されているか
                        if (SettingData.DpContactGroup5.ContainsKey(aryDeleteNo[intLoop]))
                        {
                            //指定ノード情報削除
                            SettingData.DpContactGroup5.Remove(aryDeleteNo[intLoop]);

                            // リリース設定
                            if ("IX" == releaseTerm)
                            {
                                // 防災設定書込みフラグ
                                if (!aryUpdateFlg.Contains("FU"))
                                {
                                    aryUpdateFlg.Add("FU");
                                }
                            }
                            else
                            {
                                //コンタクト呼出し書込みフラグ
                                if (!aryUpdateFlg.Contains("CA"))
                                {
                                    aryUpdateFlg.Add("CA");
                                }
                            }
                        }
                        // 指定ノードがコンタクト呼出し先グループ６設定されているか
                        if (SettingData.DpContactGroup6.ContainsKey(aryDeleteNo[intLoop]))
                        {
                            //指定ノード情報削除
                            SettingData.DpContactGroup6.Remove(aryDeleteNo[intLoop]);

                            // リリース設定
                            if ("IX" == releaseTerm)
                            {
                                // 防災設定書込みフラグ
                                if (!aryUpdateFlg.Contains("FU"))
                                {
                                    // Group 6 keeps the same "IX"/"FU" split.
                                    aryUpdateFlg.Add("FU");
                                }
                            }
                            else
                            {
                                //コンタクト呼出し書込みフラグ
                                if (!aryUpdateFlg.Contains("CA"))
                                {
                                    // Group 6, other releases: "CA".
                                    aryUpdateFlg.Add("CA");
                                }
                            }
                        }
                        // 指定ノードがコンタクト呼出し先グループ７設定されているか
                        if (SettingData.DpContactGroup7.ContainsKey(aryDeleteNo[intLoop]))
                        {
                            //指定ノード情報削除
                            SettingData.DpContactGroup7.Remove(aryDeleteNo[intLoop]);

                            // リリース設定
                            if ("IX" == releaseTerm)
                            {
                                // 防災設定書込みフラグ
                                if (!aryUpdateFlg.Contains("FU"))
                                {
                                    aryUpdateFlg.Add("FU");
                                }
                            }
                            else
                            {
                                //コンタクト呼出し書込みフラグ
                                if (!aryUpdateFlg.Contains("CA"))
                                {
                                    aryUpdateFlg.Add("CA");
                                }
                            }
                        }
                        // 指定ノードがコンタクト呼出し先グループ８設定されているか
                        if (SettingData.DpContactGroup8.ContainsKey(aryDeleteNo[intLoop]))
                        {
                            //指定ノード情報削除
                            SettingData.DpContactGroup8.Remove(aryDeleteNo[intLoop]);

                            // リリース設定
                            if ("IX" == releaseTerm)
                            {
                                // 防災設定書込みフラグ
                                if (!aryUpdateFlg.Contains("FU"))
                                {
                                    // Group 8 keeps the same "IX"/"FU" split.
                                    aryUpdateFlg.Add("FU");
                                }
                            }
                            else
                            {
                                //コンタクト呼出し書込みフラグ
                                if (!aryUpdateFlg.Contains("CA"))
                                {
                                    // Group 8, other releases: "CA".
                                    aryUpdateFlg.Add("CA");
                                }
                            }
                        }
                        // 指定ノードがコンタクト呼出し先グループ９設定されているか
                        if (SettingData.DpContactGroup9.ContainsKey(aryDeleteNo[intLoop]))
                        {
                            //指定ノード情報削除
                            SettingData.DpContactGroup9.Remove(aryDeleteNo[intLoop]);

                            // リリース設定
                            if ("IX" == releaseTerm)
                            {
                                // 防災設定書込みフラグ
                                if (!aryUpdateFlg.Contains("FU"))
                                {
                                    // Group 9 is the last group that uses the release split.
                                    aryUpdateFlg.Add("FU");
                                }
                            }
                            else
                            {
                                //コンタクト呼出し書込みフラグ
                                if (!aryUpdateFlg.Contains("CA"))
                                {
                                    // Group 9, other releases: "CA".
                                    aryUpdateFlg.Add("CA");
                                }
                            }
                        }
                        // 指定ノードがコンタクト呼出し先グループ10設定されているか
                        if (SettingData.DpContactGroup10.ContainsKey(aryDeleteNo[intLoop]))
                        {
                            //指定ノード情報削除
                            SettingData.DpContactGroup10.Remove(aryDeleteNo[intLoop]);

                            //コンタクト呼出し書込みフラグ
                            if (!aryUpdateFlg.Contains("CA"))
                            {
                                // Group 10 has no release check and always requests "CA", even
                                // when releaseTerm is "IX".
                                aryUpdateFlg.Add("CA");
                            }
                        }

                        // 指定ノードがコンタクト音量・着信音設定されているか
                        if (SettingData.CallTone.ContainsKey(aryDeleteNo[intLoop]))
                        {
                            // 指定ノード情報削除
                            SettingData.CallTone.Remove(aryDeleteNo[intLoop]);

                            // コンタクト呼出し書込みフラグ
                            if (!aryUpdateFlg.Contains("CA"))
                            {
                                // Removing the number's tone entry requests the "CA" rewrite.
                                aryUpdateFlg.Add("CA");
                            }
                        }

                        // 指定ノードがコンタクト音量・着信音(UX-300ER)設定されているか
                        if (SettingData.CallTone_Ver2.ContainsKey(aryDeleteNo[intLoop]))
                        {
                            // 指定ノード情報削除
                            SettingData.CallTone_Ver2.Remove(aryDeleteNo[intLoop]);

                            // コンタクト呼出し書込みフラグ
                            if (!aryUpdateFlg.Contains("CA"))
                            {
                                // The second-version tone table is cleared independently of
                                // CallTone, so a node present in both loses both entries under a
                                // single "CA".
                                aryUpdateFlg.Add("CA");
                            }
                        }

                        // 指定ノードがコンタクト音量・着信音(着信音ファイル)設定されているか
                        if (SettingData.RingToneKind.ContainsKey(aryDeleteNo[intLoop]))
                        {
                            // 指定ノード情報削除
                            SettingData.RingToneKind.Remove(aryDeleteNo[intLoop]);

                            // コンタクト呼出し書込みフラグ
                            if (!aryUpdateFlg.Contains("CA"))
                            {
                                // The ring tone kind table is handled the same way and joins the
                                // same "CA" code.
                                aryUpdateFlg.Add("CA");
                            }
                        }

                        // 指定ノードが共電→有接点(1)機能で設定されている
                        if ((SettingData.TerminalData.ContainsKey("CU_CONTACT_OUTPUT_1_SIF_EVENT_NODE_NO")) &&
                            (TDataListRead(SettingData, "CU_CONTACT_OUTPUT_1_SIF_EVENT_NODE_NO") == aryDeleteNo[intLoop]))
                        {
                            // Before this write, the ContainsKey test keeps TDataListRead from
                            // being called for an output slot that was never loaded. When the slot
                            // points at the deleted node, its usage is set back to "1".
                            TDataListWrite(ref SettingData, "CU_CONTACT_OUTPUT_1_USAGE_VER3", "1");
                            // The node number is cleared after the usage is reset, so the slot no
                            // longer matches on later passes of the loop.
                            TDataListWrite(ref SettingData, "CU_CONTACT_OUTPUT_1_SIF_EVENT_NODE_NO", String.Empty);

                            // 共電→有接点(1)機能書込みフラグ
                            if (!aryUpdateFlg.Contains("CU"))
                            {
                                // All ten contact output slots share the single "CU" code.
                                aryUpdateFlg.Add("CU");
                            }
                        }

                        // 指定ノードが共電→有接点(2)機能で設定されている
                        if ((SettingData.TerminalData.ContainsKey("CU_CONTACT_OUTPUT_2_SIF_EVENT_NODE_NO")) &&
                            (TDataListRead(SettingData, "CU_CONTACT_OUTPUT_2_SIF_EVENT_NODE_NO") == aryDeleteNo[intLoop]))
                        {
                            // Slot 2 repeats the slot 1 reset: usage "1", then empty node number.
                            TDataListWrite(ref SettingData, "CU_CONTACT_OUTPUT_2_USAGE_VER3", "1");
                            TDataListWrite(ref SettingData, "CU_CONTACT_OUTPUT_2_SIF_EVENT_NODE_NO", String.Empty);

                            // 共電→有接点(2)機能書込みフラグ
                            if (!aryUpdateFlg.Contains("CU"))
                            {
                                // "CU" is added once even if several slots pointed at this node.
                                aryUpdateFlg.Add("CU");
                            }
                        }

                        // 指定ノードが共電→有接点(3)機能で設定されている
                        if ((SettingData.TerminalData.ContainsKey("CU_CONTACT_OUTPUT_3_SIF_EVENT_NODE_NO")) &&
                            (TDataListRead(SettingData, "CU_CONTACT_OUTPUT_3_SIF_EVENT_NODE_NO") == aryDeleteNo[intLoop]))
                        {
                            // Slot 3 reset, same two-step order.
                            TDataListWrite(ref SettingData, "CU_CONTACT_OUTPUT_3_USAGE_VER3", "1");
                            TDataListWrite(ref SettingData, "CU_CONTACT_OUTPUT_3_SIF_EVENT_NODE_NO", String.Empty);

                            // 共電→有接点(3)機能書込みフラグ
                            if (!aryUpdateFlg.Contains("CU"))
                            {
                                aryUpdateFlg.Add("CU");
                            }
                        }

                        // 指定ノードが共電→有接点(4)機能で設定されている
                        if ((SettingData.TerminalData.ContainsKey("CU_CONTACT_OUTPUT_4_SIF_EVENT_NODE_NO")) &&
                            (TDataListRead(SettingData, "CU_CONTACT_OUTPUT_4_SIF_EVENT_NODE_NO") == aryDeleteNo[intLoop]))
                        {
                            // Slot 4 reset, same two-step order.
                            TDataListWrite(ref SettingData, "CU_CONTACT_OUTPUT_4_USAGE_VER3", "1");
                            TDataListWrite(ref SettingData, "CU_CONTACT_OUTPUT_4_SIF_EVENT_NODE_NO", String.Empty);

                            // 共電→有接点(4)機能書込みフラグ
                            if (!aryUpdateFlg.Contains("CU"))
                            {
                                aryUpdateFlg.Add("CU");
                            }
                        }

                        // 指定ノードが共電→有接点(5)機能で設定されている
                        if ((SettingData.TerminalData.ContainsKey("CU_CONTACT_OUTPUT_5_SIF_EVENT_NODE_NO")) &&
                            (TDataListRead(SettingData, "CU_CONTACT_OUTPUT_5_SIF_EVENT_NODE_NO") == aryDeleteNo[intLoop]))
                        {
                            // Slot 5 reset, same two-step order.
                            TDataListWrite(ref SettingData, "CU_CONTACT_OUTPUT_5_USAGE_VER3", "1");
                            TDataListWrite(ref SettingData, "CU_CONTACT_OUTPUT_5_SIF_EVENT_NODE_NO", String.Empty);

                            // 共電→有接点(5)機能書込みフラグ
                            if (!aryUpdateFlg.Contains("CU"))
                            {
                                aryUpdateFlg.Add("CU");
                            }
                        }

                        // 指定ノードが共電→有接点(6)機能で設定されている
                        if ((SettingData.TerminalData.ContainsKey("CU_CONTACT_OUTPUT_6_SIF_EVENT_NODE_NO")) &&
                            (TDataListRead(SettingData, "CU_CONTACT_OUTPUT_6_SIF_EVENT_NODE_NO") == aryDeleteNo[intLoop]))
                        {
                            // Slot 6 reset, same two-step order.
                            TDataListWrite(ref SettingData, "CU_CONTACT_OUTPUT_6_USAGE_VER3", "1");
                            TDataListWrite(ref SettingData, "CU_CONTACT_OUTPUT_6_SIF_EVENT_NODE_NO", String.Empty);

                            // 共電→有接点(6)機能書込みフラグ
                            if (!aryUpdateFlg.Contains("CU"))
                            {
                                aryUpdateFlg.Add("CU");
                            }
                        }

                        // 指定ノードが共電→有接点(7)機能で設定されている
                        if ((SettingData.TerminalData.ContainsKey("CU_CONTACT_OUTPUT_7_SIF_EVENT_NODE_NO")) &&
                            (TDataListRead(SettingData, "CU_CONTACT_OUTPUT_7_SIF_EVENT_NODE_NO") == aryDeleteNo[intLoop]))
                        {
                            // Slot 7 reset, same two-step order.
                            TDataListWrite(ref SettingData, "CU_CONTACT_OUTPUT_7_USAGE_VER3", "1");
                            TDataListWrite(ref SettingData, "CU_CONTACT_OUTPUT_7_SIF_EVENT_NODE_NO", String.Empty);

                            // 共電→有接点(7)機能書込みフラグ
                            if (!aryUpdateFlg.Contains("CU"))
                            {
                                aryUpdateFlg.Add("CU");
                            }
                        }

                        // 指定ノードが共電→有接点(8)機能で設定されている
                        if ((SettingData.TerminalData.ContainsKey("CU_CONTACT_OUTPUT_8_SIF_EVENT_NODE_NO")) &&
                            (TDataListRead(SettingData, "CU_CONTACT_OUTPUT_8_SIF_EVENT_NODE_NO") == aryDeleteNo[intLoop]))
                        {
                            // Slot 8 reset, same two-step order.
                            TDataListWrite(ref SettingData, "CU_CONTACT_OUTPUT_8_USAGE_VER3", "1");
                            TDataListWrite(ref SettingData, "CU_CONTACT_OUTPUT_8_SIF_EVENT_NODE_NO", String.Empty);

                            // 共電→有接点(8)機能書込みフラグ
                            if (!aryUpdateFlg.Contains("CU"))
                            {
                                aryUpdateFlg.Add("CU");
                            }
                        }

                        // 指定ノードが共電→有接点(9)機能で設定されている
                        if ((SettingData.TerminalData.ContainsKey("CU_CONTACT_OUTPUT_9_SIF_EVENT_NODE_NO")) &&
                            (TDataListRead(SettingData, "CU_CONTACT_OUTPUT_9_SIF_EVENT_NODE_NO") == aryDeleteNo[intLoop]))
                        {
                            // Slot 9 reset, same two-step order.
                            TDataListWrite(ref SettingData, "CU_CONTACT_OUTPUT_9_USAGE_VER3", "1");
                            TDataListWrite(ref SettingData, "CU_CONTACT_OUTPUT_9_SIF_EVENT_NODE_NO", String.Empty);

                            // 共電→有接点(9)機能書込みフラグ
                            if (!aryUpdateFlg.Contains("CU"))
                            {
                                aryUpdateFlg.Add("CU");
                            }
                        }

                        // 指定ノードが共電→有接点(10)機能で設定されている
                        if ((SettingData.TerminalData.ContainsKey("CU_CONTACT_OUTPUT_10_SIF_EVENT_NODE_NO")) &&
                            (TDataListRead(SettingData, "CU_CONTACT_OUTPUT_10_SIF_EVENT_NODE_NO") == aryDeleteNo[intLoop]))
                        {
                            // Slot 10 is the last contact output slot; key names run
                            // CU_CONTACT_OUTPUT_1 through CU_CONTACT_OUTPUT_10.
                            TDataListWrite(ref SettingData, "CU_CONTACT_OUTPUT_10_USAGE_VER3", "1");
                            TDataListWrite(ref SettingData, "CU_CONTACT_OUTPUT_10_SIF_EVENT_NODE_NO", String.Empty);

                            // 共電→有接点(10)機能書込みフラグ
                            if (!aryUpdateFlg.Contains("CU"))
                            {
                                // After the ten slots, "CU" appears at most once in aryUpdateFlg.
                                aryUpdateFlg.Add("CU");
                            }
                        }

                        //指定ノードが一斉放送先設定されているか
                        if (SettingData.AllPagingDst.Contains(aryDeleteNo[intLoop]))
                        {
                            //指定ノード情報削除
                            SettingData.AllPagingDst.Remove(aryDeleteNo[intLoop]);

                            //コンタクト呼出し書込みフラグ
                            if (!aryUpdateFlg.Contains("CA"))
                            {
                                // AllPagingDst is tested with Contains rather than ContainsKey,
                                // and a hit requests two rewrites, "CA" and "PA".
                                aryUpdateFlg.Add("CA");
                            }
                            //一斉放送設定書込みフラグ
                            if (!aryUpdateFlg.Contains("PA"))
                            {
                                // "PA" is added only by the two paging collections, this one and
                                // AllPagingSelect.
                                aryUpdateFlg.Add("PA");
                            }
                        }

                        //指定ノードが遠隔通話設定されているか
                        if (SettingData.AllPagingSelect.Contains(aryDeleteNo[intLoop]))
                        {
                            //指定ノード情報削除
                            SettingData.AllPagingSelect.Remove(aryDeleteNo[intLoop]);

                            //コンタクト呼出し書込みフラグ
                            if (!aryUpdateFlg.Contains("CA"))
                            {
                                // AllPagingSelect uses the same two codes as AllPagingDst.
                                aryUpdateFlg.Add("CA");
                            }
                            //一斉放送設定書込みフラグ
                            if (!aryUpdateFlg.Contains("PA"))
                            {
                                // If both paging collections held the node, the guards still leave
                                // one "CA" and one "PA".
                                aryUpdateFlg.Add("PA");
                            }
                        }

                        //指定ノードが共用部側呼出時通話先端末のマスタ#が設定されている
                        if (SettingData.ContactCallSound.ContainsKey(aryDeleteNo[intLoop]))
                        {
                            //指定ノードが共用部側呼出時通話先端末の音声種類が設定されているか
                            if (SettingData.ContactCallSound.ContainsKey(aryDeleteNo[intLoop]))
                            {
                                //指定ノード情報削除
                                SettingData.ContactCallSound.Remove(aryDeleteNo[intLoop]);

                                //防災拡張書込みフラグ
                                if (!aryUpdateFlg.Contains("FU"))
                                {
                                    // Removing the node's call-sound entry requests the "FU"
                                    // rewrite.
                                    aryUpdateFlg.Add("FU");
                                }
                            }
                        }

                        //指定ノードが共用部側呼出時通話先端末のマスタ#が設定されている(UX-300ER)
                        if (SettingData.ContactCallSound_Ver2.ContainsKey(aryDeleteNo[intLoop]))
                        {
                            //指定ノードが共用部側呼出時通話先端末の音声種類が設定されているか(UX-300ER)
                            if (SettingData.ContactCallSound_Ver2.ContainsKey(aryDeleteNo[intLoop]))
                            {
                                //指定ノード情報削除
                                SettingData.ContactCallSound_Ver2.Remove(aryDeleteNo[intLoop]);

                                //防災拡張書込みフラグ
                                if (!aryUpdateFlg.Contains("FU"))
                                {
                                    // The second-version call-sound table is cleared separately
                                    // and also maps to "FU".
                                    aryUpdateFlg.Add("FU");
                                }
                            }
                        }

                        //指定ノードが遠隔解錠設定されているか
                        if (SettingData.UnlockSet.ContainsKey(aryDeleteNo[intLoop]))
                        {
                            //指定ノード情報削除
                            SettingData.UnlockSet.Remove(aryDeleteNo[intLoop]);

                            //防災拡張書込みフラグ
                            if (!aryUpdateFlg.Contains("FU"))
                            {
                                // Unlock settings keyed by the node number are removed and written
                                // through "FU".
                                aryUpdateFlg.Add("FU");
                            }
                        }


                        // 指定ノードが抵抗分圧トイレ設定で、在席通知連携リストに入っているか
                        if (SettingData.TerminalData.ContainsKey("FU_TOILET_NOTICE_1_NAME") &&
                            (TDataListRead(SettingData, "FU_TOILET_NOTICE_1_NAME") == aryDeleteNo[intLoop]))
                        {
                            // 在席通知連携の設定を初期状態にする
                            TDataListWrite(ref SettingData, "FU_TOILET_NOTICE_1_SET_IPV4", String.Empty);
                            // The IPv4 address, IPv6 address and name of notice slot 1 are blanked
                            // together, so the slot holds no address once its name is gone.
                            TDataListWrite(ref SettingData, "FU_TOILET_NOTICE_1_SET_IPV6", String.Empty);
                            // The name is cleared last; it is the field that was compared with the
                            // deletion number.
                            TDataListWrite(ref SettingData, "FU_TOILET_NOTICE_1_NAME", String.Empty);

                            // 防災設定書込みフラグ
                            if (!aryUpdateFlg.Contains("FU"))
                            {
                                // Each notice slot that matched requests "FU" once at most.
                                aryUpdateFlg.Add("FU");
                            }
                        }

                        // 指定ノードが抵抗分圧トイレ設定で、在席通知連携リストに入っているか
                        if (SettingData.TerminalData.ContainsKey("FU_TOILET_NOTICE_2_SET_IPV4") &&
                            (TDataListRead(SettingData, "FU_TOILET_NOTICE_2_NAME") == aryDeleteNo[intLoop]))
                        {
                            // 在席通知連携の設定を初期状態にする
                            TDataListWrite(ref SettingData, "FU_TOILET_NOTICE_2_SET_IPV4", String.Empty);
                            // Slot 2 blanks the same three fields as slot 1.
                            TDataListWrite(ref SettingData, "FU_TOILET_NOTICE_2_SET_IPV6", String.Empty);
                            // Name cleared, so a later deletion number can't match this slot
                            // again.
                            TDataListWrite(ref SettingData, "FU_TOILET_NOTICE_2_NAME", String.Empty);

                            // 防災設定書込みフラグ
                            if (!aryUpdateFlg.Contains("FU"))
                            {
                                // "FU" again, deduplicated.
                                aryUpdateFlg.Add("FU");
                            }
                        }

                        // 指定ノードが抵抗分圧トイレ設定で、在席通知連携リストに入っているか
                        if (SettingData.TerminalData.ContainsKey("FU_TOILET_NOTICE_3_SET_IPV4") &&
                            (TDataListRead(SettingData, "FU_TOILET_NOTICE_3_NAME") == aryDeleteNo[intLoop]))
                        {
                            // 在席通知連携の設定を初期状態にする
                            TDataListWrite(ref SettingData, "FU_TOILET_NOTICE_3_SET_IPV4", String.Empty);
                            // Slot 3 is the last of the three notice slots.
                            TDataListWrite(ref SettingData, "FU_TOILET_NOTICE_3_SET_IPV6", String.Empty);
                            // Name cleared for slot 3.
                            TDataListWrite(ref SettingData, "FU_TOILET_NOTICE_3_NAME", String.Empty);

                            // 防災設定書込みフラグ
                            if (!aryUpdateFlg.Contains("FU"))
                            {
                                // The three notice slots only ever add "FU".
                                aryUpdateFlg.Add("FU");
                            }
                        }

                        // 抵抗分圧トイレ設定が取得できているか
                        if (SettingData.TerminalData.ContainsKey("FU_TOILET_CONTACT_INPUT1_SET"))
                        {
                            // 抵抗分圧トイレ設定A機器毎の件数分読みこむ
                            for (int code = 1; code <= 4; code++)
                            {
                                // 抵抗分圧トイレ設定B機器又は無線設置有に入っているか
                                for (int dot = 1; dot <= 10; dot++)
                                {
                                    // 抵抗分圧トイレ設定機器：ノード名
                                    string strKey = string.Format("FU_TOILET_CONTACT_INPUT{0}_SET_NAME_{1:00}", code, dot);

                                    // 抵抗分圧トイレ設定機器：IPアドレス（IPv4）
                                    string strKeyIpv4 = string.Format("FU_TOILET_CONTACT_INPUT{0}_SET_IPV4_{1:00}", code, dot);

                                    // 抵抗分圧トイレ設定機器：IPアドレス（IPv6）
                                    string strKeyIpv6 = string.Format("FU_TOILET_CONTACT_INPUT{0}_SET_IPV6_{1:00}", code, dot);

                                    // 指定ノードが抵抗分圧トイレ設定機器のノード名と一致するか
                                    if (TDataListRead(SettingData, strKey) == aryDeleteNo[intLoop])
                                    {
                                        // 抵抗分圧トイレ設定で設定された指定ノードを防災設定から削除する
                                        TDataListWrite(ref SettingData, strKey, String.Empty);
                                        // The loops above visit 4 inputs times 10 positions, 40
                                        // slots in all; for example code 2 and dot 7 build
                                        // "FU_TOILET_CONTACT_INPUT2_SET_NAME_07", and the {1:00}
                                        // format pads the position to two digits.
                                        TDataListWrite(ref SettingData, strKeyIpv4, String.Empty);
                                        // Name, IPv4 and IPv6 of the matching slot are all emptied
                                        // so the three keys stay in step.
                                        TDataListWrite(ref SettingData, strKeyIpv6, String.Empty);

                                        // 防災設定書込みフラグ
                                        if (!aryUpdateFlg.Contains("FU"))
                                        {
                                            // Several matching slots among the 40 still add "FU"
                                            // only once.
                                            aryUpdateFlg.Add("FU");
                                        }
                                    }
                                }
                            }
                        }

                        // 指定ノードが抵抗分圧トイレ設定で、通報受信機で使用されているか
                        if (SettingData.TerminalData.ContainsKey("FU_TOILET_CONNECTED_IPV4") &&
                            (TDataListRead(SettingData, "FU_TOILET_CONNECTED_TERM") == aryDeleteNo[intLoop]))
                        {
                            // 在席通知連携の設定を初期状態にする
                            TDataListWrite(ref SettingData, "FU_TOILET_CONNECTED_IPV4", String.Empty);
                            // When the connected-terminal name equals the deletion number, both
                            // addresses, the terminal name and the channel are emptied.
                            TDataListWrite(ref SettingData, "FU_TOILET_CONNECTED_IPV6", String.Empty);
                            // TERM is the field that was compared, cleared together with the
                            // addresses.
                            TDataListWrite(ref SettingData, "FU_TOILET_CONNECTED_TERM", String.Empty);
                            // The channel is cleared as well, so no channel is left without a
                            // terminal.
                            TDataListWrite(ref SettingData, "FU_TOILET_CONNECTED_CHANNEL", String.Empty);

                            // 防災設定書込みフラグ
                            if (!aryUpdateFlg.Contains("FU"))
                            {
                                // Still the single "FU" code.
                                aryUpdateFlg.Add("FU");
                            }
                        }

                        // 指定ノードが抵抗分圧トイレ表示設定で、指定ノードが通報受信機で使用されているか
                        if (SettingData.TerminalData.ContainsKey("FU_TOILET_CONNECTED_IPV4") &&
                            (TDataListRead(SettingData, "FU_TOILET_DISPLAY_SET1_TERM_01") == aryDeleteNo[intLoop]))
                        {
                            // 在席通知連携の設定を初期状態にする
                            TDataListWrite(ref SettingData, "FU_TOILET_DISPLAY_SET1_IPV4_01", String.Empty);
                            // Display entry 01 is cleared in four fields: IPv4, IPv6, terminal and
                            // output number; the gate is that FU_TOILET_CONNECTED_IPV4 was loaded.
                            TDataListWrite(ref SettingData, "FU_TOILET_DISPLAY_SET1_IPV6_01", String.Empty);
                            // The terminal field compared above is emptied with the rest.
                            TDataListWrite(ref SettingData, "FU_TOILET_DISPLAY_SET1_TERM_01", String.Empty);
                            // The output number goes with the entry so no orphaned number remains.
                            TDataListWrite(ref SettingData, "FU_TOILET_DISPLAY_SET1_OUTPUT_NO_01", String.Empty);

                            // 防災設定書込みフラグ
                            if (!aryUpdateFlg.Contains("FU"))
                            {
                                // "FU" requested for the display change.
                                aryUpdateFlg.Add("FU");
                            }
                        }

                        // 指定ノードが抵抗分圧トイレ表示設定で、指定ノードが通報受信機で使用されているか
                        if (SettingData.TerminalData.ContainsKey("FU_TOILET_CONNECTED_IPV4") &&
                            (TDataListRead(SettingData, "FU_TOILET_DISPLAY_SET1_TERM_02") == aryDeleteNo[intLoop]))
                        {
                            // 在席通知連携の設定を初期状態にする
                            TDataListWrite(ref SettingData, "FU_TOILET_DISPLAY_SET1_IPV4_02", String.Empty);
                            // Display entry 02 follows the same four-field reset as entry 01.
                            TDataListWrite(ref SettingData, "FU_TOILET_DISPLAY_SET1_IPV6_02", String.Empty);
                            // Terminal field for entry 02 cleared.
                            TDataListWrite(ref SettingData, "FU_TOILET_DISPLAY_SET1_TERM_02", String.Empty);
                            // Output number for entry 02 cleared.
                            TDataListWrite(ref SettingData, "FU_TOILET_DISPLAY_SET1_OUTPUT_NO_02", String.Empty);

                            // 防災設定書込みフラグ
                            if (!aryUpdateFlg.Contains("FU"))
                            {
                                // "FU", deduplicated.
                                aryUpdateFlg.Add("FU");
                            }
                        }

                        // 指定ノードが抵抗分圧トイレ表示設定で、指定ノードが通報受信機で使用されているか
                        if (SettingData.TerminalData.ContainsKey("FU_TOILET_CONNECTED_IPV4") &&
                            (TDataListRead(SettingData, "FU_TOILET_DISPLAY_SET1_TERM_03") == aryDeleteNo[intLoop]))
                        {
                            // 在席通知連携の設定を初期状態にする
                            TDataListWrite(ref SettingData, "FU_TOILET_DISPLAY_SET1_IPV4_03", String.Empty);
                            // Display entry 03 is the last of the three handled.
                            TDataListWrite(ref SettingData, "FU_TOILET_DISPLAY_SET1_IPV6_03", String.Empty);
                            // Terminal field for entry 03 cleared.
                            TDataListWrite(ref SettingData, "FU_TOILET_DISPLAY_SET1_TERM_03", String.Empty);
                            // Output number for entry 03 cleared.
                            TDataListWrite(ref SettingData, "FU_TOILET_DISPLAY_SET1_OUTPUT_NO_03", String.Empty);

                            // 防災設定書込みフラグ
                            if (!aryUpdateFlg.Contains("FU"))
                            {
                                // "FU", deduplicated.
                                aryUpdateFlg.Add("FU");
                            }
                        }

                        // Camera interlock entries are only cleaned for releases other than "IX".
                        if ("IX" != releaseTerm)
                        {

                            // コンタクト入力連動登録が削除対象ノードか検索
                            int[] nwCameraOffSetIndexes = SettingData.NwCameraInterLock.Keys.ToArray<int>();

                            // Holds item 6 of the current interlock entry, the value matched
                            // against the deletion numbers.
                            string strNwCameraIP = string.Empty;
                            // The keys were copied into an array first, so removing entries from
                            // NwCameraInterLock inside this loop doesn't disturb the enumeration.
                            for (int nwLoop = 0; nwLoop < nwCameraOffSetIndexes.Length; nwLoop++)
                            {
                                // GetArrayItem takes element 6 of the entry's string list; that
                                // element is compared with node numbers below.
                                strNwCameraIP = GetArrayItem(SettingData.NwCameraInterLock[nwCameraOffSetIndexes[nwLoop]], 6);

                                // Tests the entry against every number in aryDeleteNo, not just
                                // the current one, so all matching entries go on the first outer
                                // pass and later passes find none.
                                foreach (string strDeleteID in aryDeleteNo)
                                {
                                    // An exact string match decides removal.
                                    if (strNwCameraIP == strDeleteID)
                                    {
                                        // The key is taken from the copied array, so the
                                        // dictionary can safely lose it mid-loop.
                                        SettingData.NwCameraInterLock.Remove(nwCameraOffSetIndexes[nwLoop]);

                                        if (aryUpdateFlg.Contains("FU") == false)
                                        {
                                            // Camera interlock removals are written through the
                                            // "FU" area.
                                            aryUpdateFlg.Add("FU");
                                        }
                                        // Leaves the inner loop at once, because the entry is
                                        // already removed and can't match again.
                                        break;
                                    }
                                }
                            }
                        }

                        // 出力機器設定(全共)を更新して、指定出力機器番号を含んでいたら削除
                        if (releaseTerm == "IX")
                        {
                            // For release "IX", the IX variant updates the output-device data; its
                            // last argument is true here and false in the second call below, and
                            // blnRCGroup is reused to carry each result.
                            blnRCGroup = UpdateTransferTermNoDataIX(ref SettingData, aryDeleteNo[intLoop], String.Empty, false, true);
                        }
                        else
                        {
                            // Other releases call the NewIX variant with the same arguments.
                            blnRCGroup = UpdateTransferTermNoDataNewIX(ref SettingData, aryDeleteNo[intLoop], String.Empty, false, true);
                        }

                        // 出力設定情報ありで端末設定－出力機器番号一致したときは転送設定書込みフラグ
                        if (blnRCGroup && !aryUpdateFlg.Contains("TS"))
                        {
                            // A true result requests the "TS" rewrite.
                            aryUpdateFlg.Add("TS");
                        }

                        // 出力機器設定更新(見守り)
                        if (releaseTerm == "IX")
                        {
                            // Second output-device pass, last argument false, again split by
                            // release.
                            blnRCGroup = UpdateTransferTermNoDataIX(ref SettingData, aryDeleteNo[intLoop], String.Empty, false, false);
                        }
                        else
                        {
                            // NewIX counterpart of the false-argument call.
                            blnRCGroup = UpdateTransferTermNoDataNewIX(ref SettingData, aryDeleteNo[intLoop], String.Empty, false, false);
                        }

                        // 出力設定情報ありで端末設定－出力機器番号一致したときは転送設定書込みフラグ
                        if (blnRCGroup && !aryUpdateFlg.Contains("TS"))
                        {
                            // Both passes share the single "TS" code.
                            aryUpdateFlg.Add("TS");
                        }

                        // スケジュール転送設定の出力機器設定を更新して、指定出力機器番号を含んでいたら削除
                        if (releaseTerm == "IX")
                        {
                            // For "IX", schedule-transfer changes are written through the "TS"
                            // settings area.
                            blnRCGroup = UpdateScheduleTransferTermNoDataIX(ref SettingData, aryDeleteNo[intLoop], String.Empty, false);

                            // スケジュール情報ありで端末設定－出力機器番号一致したときは転送設定書込みフラグ
                            if (blnRCGroup && !aryUpdateFlg.Contains("TS"))
                            {
                                // A hit adds "TS" like the two passes above.
                                aryUpdateFlg.Add("TS");
                            }
                        }
                        else
                        {
                            // For other releases a hit doesn't add "TS"; it sets SchFailureFlag,
                            // and the schedule is written separately after the loop through
                            // WriteScheduleDataTransfer.
                            blnRCGroup = UpdateScheduleTransferTermNoDataNewIX(ref SettingData, aryDeleteNo[intLoop], String.Empty, false);
                            
                            // スケジュール情報ありで端末設定－出力機器番号一致したときは転送設定書込みフラグ
                            if (blnRCGroup)
                            {
                                // スケジュール転送書き込みフラグを立てる
                                SchFailureFlag = true;
                            }
                        }

                        // 登録命令番号設定を更新して、指定出力機器番号を含んでいたら削除
                        if (releaseTerm == "IX")
                        {
                            // The IX speed-dial update takes four arguments.
                            blnRCGroup = UpdateSpeeddialBtnTermNoDataIX(ref SettingData, aryDeleteNo[intLoop], String.Empty, false);
                        }
                        else
                        {
                            // The NewIX version takes an extra false argument.
                            blnRCGroup = UpdateSpeeddialBtnTermNoDataNewIX(ref SettingData, aryDeleteNo[intLoop], String.Empty, false, false);
                        }

                        // 出力設定情報ありで端末設定－出力機器番号一致したときは登録命令番号設定書込みフラグ
                        if (blnRCGroup && !aryUpdateFlg.Contains("DS"))
                        {
                            // A changed speed-dial entry requests "DS".
                            aryUpdateFlg.Add("DS");
                        }

                        // スキャンモニタ設定して
                        for (int intLoopScanMonitoring = SettingData.ScanMonitoring.Count - 1; intLoopScanMonitoring >= 0; intLoopScanMonitoring--)
                        {
                            // The loop runs from the last index down, so RemoveAt leaves every
                            // unvisited lower index valid; with three entries, removing index 2
                            // then index 0 works without skipping anything.
                            List<string> aryAnalysis = SubStringData(SettingData.ScanMonitoring[intLoopScanMonitoring]);
                            // SubStringData must yield at least two items, or the indexing here
                            // and below throws into the catch.
                            string strGroupUseDiv = aryAnalysis[0];
                            // Item 1 holds the node number checked against the deletion number.
                            string strGroupTerm = aryAnalysis[1];

                            // An entry is dropped only when its first item is "1" and its second
                            // item equals the deletion number; other first-item values are kept
                            // even if the number matches.
                            if ("1" == strGroupUseDiv && strGroupTerm == aryDeleteNo[intLoop])
                            {
                                // スキャンモニタ設定削除
                                SettingData.ScanMonitoring.RemoveAt(intLoopScanMonitoring);

                                // 登録命令番号設定書込みフラグ
                                if (!aryUpdateFlg.Contains("DS"))
                                {
                                    // Scan-monitor removals share "DS" with the speed-dial
                                    // settings.
                                    aryUpdateFlg.Add("DS");
                                }
                            }
                        }

                        // 遠隔解錠連動操作 設定！B77からF90
                        for (int unlockCode = 1; unlockCode <= 10; unlockCode++)
                        {
                            // グループ番号（文字列型へ）
                            string groupNo = TryParseString(unlockCode);

                            // 該当の遠隔解錠連動操作グループ
                            Dictionary<string, string> UnlockOPE = GetUnlockOperationGroup(SettingData, groupNo);

                            // 削除対象連動操作キーあり？
                            if (UnlockOPE.ContainsKey(aryDeleteNo[intLoop]))
                            {
                                // 削除して
                                UnlockOPE.Remove(aryDeleteNo[intLoop]);

                                // 登録命令番号画面の書込み対象にしておく
                                if (!aryUpdateFlg.Contains("DS"))
                                {
                                    // Groups 1 to 10 are each fetched through
                                    // GetUnlockOperationGroup after TryParseString turns the
                                    // counter into a group number, and "DS" is added whenever a
                                    // group held the deletion number.
                                    aryUpdateFlg.Add("DS");
                                }
                            }
                        }
                    }
                }


                // スケジュール転送設定情報書込み失敗フラグが立っていたら書き込む
                if (SchFailureFlag && !blnWizardFlg)
                {
                    // トランザクションスケジュール(SQL)書込み
                    WriteScheduleDataTransfer(SqlConn, strNodeNo, SettingData);
                }

                // ノード情報ファイル読込み、書込みを行います。
                if (blnWriteFlg && aryUpdateFlg.Count > 0)
                {
                    // 書込みを行います。
                    ReadWriteSettingFile(SqlConn, strNodeNo, SettingData, BaseData, aryUpdateFlg, false, null, null, false);
                }

                // Reached only after the loop and both optional writes have finished without
                // throwing.
                blnRet = true;
            }
            catch (Exception ex)
            {
                // Logs the method name found by reflection together with the full exception text.
                WriteLog("Exception::SSCommon::" + MethodBase.GetCurrentMethod().Name + "::" + ex);
                // Rethrows the same exception, so the caller still has to handle it after the log
                // entry.
                throw;
            }
            // Always true at this point, because the catch never falls through.
            return blnRet;
        }

        /// <summary>
        /// ﾉｰﾄﾞ削除
        /// </summary>
        /// <param name="SqlConn">SQL接続子</param>
        /// <param name="strDeleteNo">指定ﾉｰﾄﾞ</param>
        /// <param name="blnWizardFlg">true:ウィザードからの呼び出し　false:ウィザード以外から</param>
        /// <returns>true：正常終了　false：エラー終了</returns>
        public static bool DeleteNodeNo(SQLiteConnection SqlConn, string strDeleteNo, bool blnWizardFlg)
        {
            // Stays false only on the IsReadAssociationList failure path; otherwise the method
            // returns true or throws.
            bool blnRet = false;
            // Any exception from a lookup, file or SQL step is logged and rethrown by the catch.
            try
            {
                // The indexer throws KeyNotFoundException for an unknown node before anything is
                // deleted, so an unknown number leaves every store as it was.
                TerminalBaseDataList Data = MainDataList.TerminalBaseList[strDeleteNo];
                // The table name is fetched while the node still exists, because
                // MainDataList.TableList and the DROP statement need it after the node is removed.
                string strTableName = DBGetTable(SqlConn, strDeleteNo);

                // Filled by IsReadAssociationList; each value is a string list whose item 0 is
                // compared with the node number.
                Dictionary<int, List<string>> AssociationData = new Dictionary<int, List<string>>();
                // The returned success flag is also stored in blnRet, so a failure can be returned
                // directly.
                blnRet = IsReadAssociationList(ref AssociationData, false);
                // On failure nothing has been removed yet, so returning here leaves every store
                // unchanged.
                if (!blnRet)
                {
                    // Logs the false result before returning it.
                    WriteLog("Error::SSCommon::" + MethodBase.GetCurrentMethod().Name + "::IsReadAssociationList=[" + blnRet + "]");
                    // This is the only path where the method returns false.
                    return blnRet;
                }

                // The keys are copied to an array so the loop works from a fixed set of indexes
                // while DeleteAssociationList runs.
                int[] AssociationDataIndexes = AssociationData.Keys.ToArray<int>();
                for (int i = 0; i < AssociationDataIndexes.Length; i++)
                {
                    // Item 0 of each association entry holds the terminal number to compare.
                    string TerminalNumber = GetArrayItem(AssociationData[AssociationDataIndexes[i]], 0);
                    // Equals is an exact, case-sensitive string comparison.
                    if (strDeleteNo.Equals(TerminalNumber))
                    {
                        // DeleteAssociationList receives the node number rather than the index,
                        // and runs once for each entry that matches.
                        DeleteAssociationList(strDeleteNo);
                    }
                }
                string DirPath = TBDataListRead(MainDataList.TerminalBaseList[strDeleteNo], "LoadDirectory");
                // Capacity 1 because it carries only the DROP TABLE statement.
                List<string> aryRetList = new List<string>(1);
                // ウィザード以外からの呼び出し時は設定フォルダを削除
                if (!blnWizardFlg)
                {
                    // Only non-wizard calls delete the folder Setting\<node number> under
                    // g_LoadSystemDirectry; wizard calls keep it.
                    DeleteDirectory(g_LoadSystemDirectry + @"\Setting\" + strDeleteNo);
                }
                // 管理リストから削除
                MainDataList.TerminalBaseList.Remove(strDeleteNo);
                // The node number is removed from TermNoList as well as from TerminalBaseList,
                // which the line above handles.
                MainDataList.TermNoList.Remove(strDeleteNo);
                // TableList is keyed by the table name fetched earlier, not by the node number.
                MainDataList.TableList.Remove(strTableName);

                //ﾃｰﾌﾞﾙリストの削除
                SupportTool.Sql.SQLCommon.Transaction(SqlConn, "DELETE FROM TermNoList WHERE TERMNO='" + strDeleteNo.Replace("'", "''") + "'");
                //ﾉｰﾄﾞ管理ﾃｰﾌﾞﾙの削除
                aryRetList.Add("DROP TABLE " + strTableName);
                // The row delete just before this doubles any single quote in the node number so
                // it stays a valid SQL string literal; the DROP statement is then run through the
                // list overload of Transaction.
                Sql.SQLCommon.Transaction(SqlConn, aryRetList);

                // 読込みリストファイルを作成します。
                List<string> aryInputVisibleList = new List<string>();
                // The list file lives under CommonData in the system directory.
                string strInputVisibleListPath = g_LoadSystemDirectry + @"\CommonData\SettingFileList.txt";
                // WriteTerminalList is given the list created just above, which nothing has
                // filled.
                WriteTerminalList(aryInputVisibleList, strInputVisibleListPath);

                // Reached only after the in-memory, database and file steps have all completed.
                blnRet = true;
            }
            catch (Exception ex)
            {
                // Same logging format as NodeInformationClear: prefix, method name, exception
                // text.
                WriteLog("Exception::SSCommon::" + MethodBase.GetCurrentMethod().Name + "::" + ex);
                // Rethrows after logging, so a partly finished deletion surfaces to the caller as
                // an exception.
                throw;
            }
            // True after a full run; the false case left earlier.
            return blnRet;
        }
    }
}
