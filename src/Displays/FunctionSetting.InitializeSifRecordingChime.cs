/*
 * Binds controls on the SIF, recording, location and chime pages to INI key names by setting
 * KeyName, and gives radio buttons the string values they stand for. InitializeSif also collects
 * sixteen rows of transmission controls into m_SifTransSettingControls, writes one caption row per
 * trigger into the trigger grid, and builds m_SifTriggerKeyNameDic with sixteen suffixed keys per
 * trigger. InitializeRecording and InitializeChime create combo boxes and install them as column
 * editors across the seven days of their weekly schedule grids. Nothing here clears
 * m_SifTransSettingControls, m_SifTriggerKeyNameDic or m_SifProgramTypeList first, so each call
 * appends to whatever they already hold. Every method rethrows any exception unchanged, and only
 * InitializeSif suspends grid drawing.
 */
#region Using Directives
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SupportTool.Commons;
using SupportTool.ConfigFiles;
using SupportTool.Forms;
using C1.Win.C1FlexGrid;
using SupportTool.Controls;
#endregion

namespace SupportTool.Displays
{
    /// <summary>
	/// Launched class that displays the "FunctionSetting" screen.
	/// </summary>
    public partial class FunctionSetting : ChildDisplay
    {

        /// <summary>
        /// INIファイルの「SIFの送信設定」、「SIF送信の項目」のKEYと、
        /// 画面フィールドの紐付けを実施する（フィールド初期化）。
        /// </summary>
        private void InitializeSif()
        {
            // The grid is fetched before the try so that the finally block can reach it for
            // EndUpdate. If this line throws, BeginUpdate has not run yet and there is nothing to
            // undo.
            BaseGrid gdSifSendTrigger = this.m_SIF.gdSifSendTrigger;

            // The catch only rethrows with the stack trace intact. The finally block matters: it
            // pairs the BeginUpdate below with EndUpdate, so drawing resumes even when a later
            // step fails.
            try
            {
                // 描画停止
                gdSifSendTrigger.BeginUpdate();

                #region SIF送信No.1 ～ 16 設定
                // 通知実行プログラムリスト追加 
                m_SifTransSettingControls.Add(new SifTransSettingControls(
                                                this.m_SIF.txtProgramType01,
                                                this.m_SIF.txtIpv4Addr01,
                                                this.m_SIF.txtIpv6Addr01,
                                                this.m_SIF.txtPortNo01,
                                                this.m_SIF.cmbSsl01,
                                                this.m_SIF.cmbConnectionMethod01
                                                ));
                // The order of these Add calls fixes each row's position. Index 0 holds the 01
                // controls, index 1 the 02 controls, and so on. Code that walks the list by
                // position depends on this order.
                m_SifTransSettingControls.Add(new SifTransSettingControls(
                                                this.m_SIF.txtProgramType02,
                                                this.m_SIF.txtIpv4Addr02,
                                                this.m_SIF.txtIpv6Addr02,
                                                this.m_SIF.txtPortNo02,
                                                this.m_SIF.cmbSsl02,
                                                this.m_SIF.cmbConnectionMethod02
                                                ));
                m_SifTransSettingControls.Add(new SifTransSettingControls(
                                                this.m_SIF.txtProgramType03,
                                                this.m_SIF.txtIpv4Addr03,
                                                this.m_SIF.txtIpv6Addr03,
                                                this.m_SIF.txtPortNo03,
                                                this.m_SIF.cmbSsl03,
                                                this.m_SIF.cmbConnectionMethod03
                                                ));
                m_SifTransSettingControls.Add(new SifTransSettingControls(
                                                this.m_SIF.txtProgramType04,
                                                this.m_SIF.txtIpv4Addr04,
                                                this.m_SIF.txtIpv6Addr04,
                                                this.m_SIF.txtPortNo04,
                                                this.m_SIF.cmbSsl04,
                                                this.m_SIF.cmbConnectionMethod04
                                                ));
                m_SifTransSettingControls.Add(new SifTransSettingControls(
                                                this.m_SIF.txtProgramType05,
                                                this.m_SIF.txtIpv4Addr05,
                                                this.m_SIF.txtIpv6Addr05,
                                                this.m_SIF.txtPortNo05,
                                                this.m_SIF.cmbSsl05,
                                                this.m_SIF.cmbConnectionMethod05
                                                ));
                m_SifTransSettingControls.Add(new SifTransSettingControls(
                                                this.m_SIF.txtProgramType06,
                                                this.m_SIF.txtIpv4Addr06,
                                                this.m_SIF.txtIpv6Addr06,
                                                this.m_SIF.txtPortNo06,
                                                this.m_SIF.cmbSsl06,
                                                this.m_SIF.cmbConnectionMethod06
                                                ));
                m_SifTransSettingControls.Add(new SifTransSettingControls(
                                                this.m_SIF.txtProgramType07,
                                                this.m_SIF.txtIpv4Addr07,
                                                this.m_SIF.txtIpv6Addr07,
                                                this.m_SIF.txtPortNo07,
                                                this.m_SIF.cmbSsl07,
                                                this.m_SIF.cmbConnectionMethod07
                                                ));
                m_SifTransSettingControls.Add(new SifTransSettingControls(
                                                this.m_SIF.txtProgramType08,
                                                this.m_SIF.txtIpv4Addr08,
                                                this.m_SIF.txtIpv6Addr08,
                                                this.m_SIF.txtPortNo08,
                                                this.m_SIF.cmbSsl08,
                                                this.m_SIF.cmbConnectionMethod08
                                                ));
                m_SifTransSettingControls.Add(new SifTransSettingControls(
                                                this.m_SIF.txtProgramType09,
                                                this.m_SIF.txtIpv4Addr09,
                                                this.m_SIF.txtIpv6Addr09,
                                                this.m_SIF.txtPortNo09,
                                                this.m_SIF.cmbSsl09,
                                                this.m_SIF.cmbConnectionMethod09
                                                ));
                m_SifTransSettingControls.Add(new SifTransSettingControls(
                                                this.m_SIF.txtProgramType10,
                                                this.m_SIF.txtIpv4Addr10,
                                                this.m_SIF.txtIpv6Addr10,
                                                this.m_SIF.txtPortNo10,
                                                this.m_SIF.cmbSsl10,
                                                this.m_SIF.cmbConnectionMethod10
                                                ));
                m_SifTransSettingControls.Add(new SifTransSettingControls(
                                                this.m_SIF.txtProgramType11,
                                                this.m_SIF.txtIpv4Addr11,
                                                this.m_SIF.txtIpv6Addr11,
                                                this.m_SIF.txtPortNo11,
                                                this.m_SIF.cmbSsl11,
                                                this.m_SIF.cmbConnectionMethod11
                                                ));
                m_SifTransSettingControls.Add(new SifTransSettingControls(
                                                this.m_SIF.txtProgramType12,
                                                this.m_SIF.txtIpv4Addr12,
                                                this.m_SIF.txtIpv6Addr12,
                                                this.m_SIF.txtPortNo12,
                                                this.m_SIF.cmbSsl12,
                                                this.m_SIF.cmbConnectionMethod12
                                                ));
                m_SifTransSettingControls.Add(new SifTransSettingControls(
                                                this.m_SIF.txtProgramType13,
                                                this.m_SIF.txtIpv4Addr13,
                                                this.m_SIF.txtIpv6Addr13,
                                                this.m_SIF.txtPortNo13,
                                                this.m_SIF.cmbSsl13,
                                                this.m_SIF.cmbConnectionMethod13
                                                ));
                m_SifTransSettingControls.Add(new SifTransSettingControls(
                                                this.m_SIF.txtProgramType14,
                                                this.m_SIF.txtIpv4Addr14,
                                                this.m_SIF.txtIpv6Addr14,
                                                this.m_SIF.txtPortNo14,
                                                this.m_SIF.cmbSsl14,
                                                this.m_SIF.cmbConnectionMethod14
                                                ));
                m_SifTransSettingControls.Add(new SifTransSettingControls(
                                                this.m_SIF.txtProgramType15,
                                                this.m_SIF.txtIpv4Addr15,
                                                this.m_SIF.txtIpv6Addr15,
                                                this.m_SIF.txtPortNo15,
                                                this.m_SIF.cmbSsl15,
                                                this.m_SIF.cmbConnectionMethod15
                                                ));
                // This sixteenth entry completes the list, assuming it started empty. Sixteen
                // matches the sixteen suffixes generated per trigger below and the sixteen
                // PROGRAM_TYPE constants added at the end.
                m_SifTransSettingControls.Add(new SifTransSettingControls(
                                                this.m_SIF.txtProgramType16,
                                                this.m_SIF.txtIpv4Addr16,
                                                this.m_SIF.txtIpv6Addr16,
                                                this.m_SIF.txtPortNo16,
                                                this.m_SIF.cmbSsl16,
                                                this.m_SIF.cmbConnectionMethod16
                                                ));
                #endregion
                #region SIFの送信設定設定
                //---SIFの送信設定設定---------------------------------------
                this.m_SIF.rbUseSif.KeyName = "FU_USE_SIF";
                // Both "use" and "not use" radio buttons carry the same key, so they form one INI
                // entry. The values "1" and "2" assigned further down tell the two options apart.
                this.m_SIF.rbNotUseSif.KeyName = "FU_USE_SIF";
                // The same shared-key pairing applies to the SIP URI format choice, with values
                // "1" and "2" set below.
                this.m_SIF.rbUseSipUriFormat.KeyName = "FU_USE_SIP_URI";
                this.m_SIF.rbNotUseSipUriFormat.KeyName = "FU_USE_SIP_URI";

                #region プログラム種別 1行目 ～ 16行目
                // Each row's six controls get keys ending in the row's two-digit number: row one
                // uses _01, row two _02, up to _16. Each control in a row has its own key prefix.
                this.m_SIF.txtProgramType01.KeyName = "FU_SIF_COMM_PROGRAM_KIND_01";
                this.m_SIF.txtIpv4Addr01.KeyName = "FU_SIF_COMM_IPV4_ADDR_01";
                this.m_SIF.txtIpv6Addr01.KeyName = "FU_SIF_COMM_IPV6_ADDR_01";
                this.m_SIF.txtPortNo01.KeyName = "FU_SIF_COMM_PORT_01";
                this.m_SIF.cmbSsl01.KeyName = "FU_SIF_COMM_SSL_01";
                this.m_SIF.cmbConnectionMethod01.KeyName = "FU_SIF_COMM_CONNECT_01";

                this.m_SIF.txtProgramType02.KeyName = "FU_SIF_COMM_PROGRAM_KIND_02";
                this.m_SIF.txtIpv4Addr02.KeyName = "FU_SIF_COMM_IPV4_ADDR_02";
                this.m_SIF.txtIpv6Addr02.KeyName = "FU_SIF_COMM_IPV6_ADDR_02";
                this.m_SIF.txtPortNo02.KeyName = "FU_SIF_COMM_PORT_02";
                this.m_SIF.cmbSsl02.KeyName = "FU_SIF_COMM_SSL_02";
                this.m_SIF.cmbConnectionMethod02.KeyName = "FU_SIF_COMM_CONNECT_02";

                this.m_SIF.txtProgramType03.KeyName = "FU_SIF_COMM_PROGRAM_KIND_03";
                this.m_SIF.txtIpv4Addr03.KeyName = "FU_SIF_COMM_IPV4_ADDR_03";
                this.m_SIF.txtIpv6Addr03.KeyName = "FU_SIF_COMM_IPV6_ADDR_03";
                this.m_SIF.txtPortNo03.KeyName = "FU_SIF_COMM_PORT_03";
                this.m_SIF.cmbSsl03.KeyName = "FU_SIF_COMM_SSL_03";
                this.m_SIF.cmbConnectionMethod03.KeyName = "FU_SIF_COMM_CONNECT_03";

                this.m_SIF.txtProgramType04.KeyName = "FU_SIF_COMM_PROGRAM_KIND_04";
                this.m_SIF.txtIpv4Addr04.KeyName = "FU_SIF_COMM_IPV4_ADDR_04";
                this.m_SIF.txtIpv6Addr04.KeyName = "FU_SIF_COMM_IPV6_ADDR_04";
                this.m_SIF.txtPortNo04.KeyName = "FU_SIF_COMM_PORT_04";
                this.m_SIF.cmbSsl04.KeyName = "FU_SIF_COMM_SSL_04";
                this.m_SIF.cmbConnectionMethod04.KeyName = "FU_SIF_COMM_CONNECT_04";

                this.m_SIF.txtProgramType05.KeyName = "FU_SIF_COMM_PROGRAM_KIND_05";
                this.m_SIF.txtIpv4Addr05.KeyName = "FU_SIF_COMM_IPV4_ADDR_05";
                this.m_SIF.txtIpv6Addr05.KeyName = "FU_SIF_COMM_IPV6_ADDR_05";
                this.m_SIF.txtPortNo05.KeyName = "FU_SIF_COMM_PORT_05";
                this.m_SIF.cmbSsl05.KeyName = "FU_SIF_COMM_SSL_05";
                this.m_SIF.cmbConnectionMethod05.KeyName = "FU_SIF_COMM_CONNECT_05";

                this.m_SIF.txtProgramType06.KeyName = "FU_SIF_COMM_PROGRAM_KIND_06";
                this.m_SIF.txtIpv4Addr06.KeyName = "FU_SIF_COMM_IPV4_ADDR_06";
                this.m_SIF.txtIpv6Addr06.KeyName = "FU_SIF_COMM_IPV6_ADDR_06";
                this.m_SIF.txtPortNo06.KeyName = "FU_SIF_COMM_PORT_06";
                this.m_SIF.cmbSsl06.KeyName = "FU_SIF_COMM_SSL_06";
                this.m_SIF.cmbConnectionMethod06.KeyName = "FU_SIF_COMM_CONNECT_06";

                this.m_SIF.txtProgramType07.KeyName = "FU_SIF_COMM_PROGRAM_KIND_07";
                this.m_SIF.txtIpv4Addr07.KeyName = "FU_SIF_COMM_IPV4_ADDR_07";
                this.m_SIF.txtIpv6Addr07.KeyName = "FU_SIF_COMM_IPV6_ADDR_07";
                this.m_SIF.txtPortNo07.KeyName = "FU_SIF_COMM_PORT_07";
                this.m_SIF.cmbSsl07.KeyName = "FU_SIF_COMM_SSL_07";
                this.m_SIF.cmbConnectionMethod07.KeyName = "FU_SIF_COMM_CONNECT_07";

                this.m_SIF.txtProgramType08.KeyName = "FU_SIF_COMM_PROGRAM_KIND_08";
                this.m_SIF.txtIpv4Addr08.KeyName = "FU_SIF_COMM_IPV4_ADDR_08";
                this.m_SIF.txtIpv6Addr08.KeyName = "FU_SIF_COMM_IPV6_ADDR_08";
                this.m_SIF.txtPortNo08.KeyName = "FU_SIF_COMM_PORT_08";
                this.m_SIF.cmbSsl08.KeyName = "FU_SIF_COMM_SSL_08";
                this.m_SIF.cmbConnectionMethod08.KeyName = "FU_SIF_COMM_CONNECT_08";

                this.m_SIF.txtProgramType09.KeyName = "FU_SIF_COMM_PROGRAM_KIND_09";
                this.m_SIF.txtIpv4Addr09.KeyName = "FU_SIF_COMM_IPV4_ADDR_09";
                this.m_SIF.txtIpv6Addr09.KeyName = "FU_SIF_COMM_IPV6_ADDR_09";
                this.m_SIF.txtPortNo09.KeyName = "FU_SIF_COMM_PORT_09";
                this.m_SIF.cmbSsl09.KeyName = "FU_SIF_COMM_SSL_09";
                this.m_SIF.cmbConnectionMethod09.KeyName = "FU_SIF_COMM_CONNECT_09";

                this.m_SIF.txtProgramType10.KeyName = "FU_SIF_COMM_PROGRAM_KIND_10";
                this.m_SIF.txtIpv4Addr10.KeyName = "FU_SIF_COMM_IPV4_ADDR_10";
                this.m_SIF.txtIpv6Addr10.KeyName = "FU_SIF_COMM_IPV6_ADDR_10";
                this.m_SIF.txtPortNo10.KeyName = "FU_SIF_COMM_PORT_10";
                this.m_SIF.cmbSsl10.KeyName = "FU_SIF_COMM_SSL_10";
                this.m_SIF.cmbConnectionMethod10.KeyName = "FU_SIF_COMM_CONNECT_10";

                this.m_SIF.txtProgramType11.KeyName = "FU_SIF_COMM_PROGRAM_KIND_11";
                this.m_SIF.txtIpv4Addr11.KeyName = "FU_SIF_COMM_IPV4_ADDR_11";
                this.m_SIF.txtIpv6Addr11.KeyName = "FU_SIF_COMM_IPV6_ADDR_11";
                this.m_SIF.txtPortNo11.KeyName = "FU_SIF_COMM_PORT_11";
                this.m_SIF.cmbSsl11.KeyName = "FU_SIF_COMM_SSL_11";
                this.m_SIF.cmbConnectionMethod11.KeyName = "FU_SIF_COMM_CONNECT_11";

                this.m_SIF.txtProgramType12.KeyName = "FU_SIF_COMM_PROGRAM_KIND_12";
                this.m_SIF.txtIpv4Addr12.KeyName = "FU_SIF_COMM_IPV4_ADDR_12";
                this.m_SIF.txtIpv6Addr12.KeyName = "FU_SIF_COMM_IPV6_ADDR_12";
                this.m_SIF.txtPortNo12.KeyName = "FU_SIF_COMM_PORT_12";
                this.m_SIF.cmbSsl12.KeyName = "FU_SIF_COMM_SSL_12";
                this.m_SIF.cmbConnectionMethod12.KeyName = "FU_SIF_COMM_CONNECT_12";

                this.m_SIF.txtProgramType13.KeyName = "FU_SIF_COMM_PROGRAM_KIND_13";
                this.m_SIF.txtIpv4Addr13.KeyName = "FU_SIF_COMM_IPV4_ADDR_13";
                this.m_SIF.txtIpv6Addr13.KeyName = "FU_SIF_COMM_IPV6_ADDR_13";
                this.m_SIF.txtPortNo13.KeyName = "FU_SIF_COMM_PORT_13";
                this.m_SIF.cmbSsl13.KeyName = "FU_SIF_COMM_SSL_13";
                this.m_SIF.cmbConnectionMethod13.KeyName = "FU_SIF_COMM_CONNECT_13";

                this.m_SIF.txtProgramType14.KeyName = "FU_SIF_COMM_PROGRAM_KIND_14";
                this.m_SIF.txtIpv4Addr14.KeyName = "FU_SIF_COMM_IPV4_ADDR_14";
                this.m_SIF.txtIpv6Addr14.KeyName = "FU_SIF_COMM_IPV6_ADDR_14";
                this.m_SIF.txtPortNo14.KeyName = "FU_SIF_COMM_PORT_14";
                this.m_SIF.cmbSsl14.KeyName = "FU_SIF_COMM_SSL_14";
                this.m_SIF.cmbConnectionMethod14.KeyName = "FU_SIF_COMM_CONNECT_14";

                this.m_SIF.txtProgramType15.KeyName = "FU_SIF_COMM_PROGRAM_KIND_15";
                this.m_SIF.txtIpv4Addr15.KeyName = "FU_SIF_COMM_IPV4_ADDR_15";
                this.m_SIF.txtIpv6Addr15.KeyName = "FU_SIF_COMM_IPV6_ADDR_15";
                this.m_SIF.txtPortNo15.KeyName = "FU_SIF_COMM_PORT_15";
                this.m_SIF.cmbSsl15.KeyName = "FU_SIF_COMM_SSL_15";
                this.m_SIF.cmbConnectionMethod15.KeyName = "FU_SIF_COMM_CONNECT_15";

                this.m_SIF.txtProgramType16.KeyName = "FU_SIF_COMM_PROGRAM_KIND_16";
                this.m_SIF.txtIpv4Addr16.KeyName = "FU_SIF_COMM_IPV4_ADDR_16";
                this.m_SIF.txtIpv6Addr16.KeyName = "FU_SIF_COMM_IPV6_ADDR_16";
                this.m_SIF.txtPortNo16.KeyName = "FU_SIF_COMM_PORT_16";
                this.m_SIF.cmbSsl16.KeyName = "FU_SIF_COMM_SSL_16";
                // Row 16 is the last. Its controls are the final entry added to
                // m_SifTransSettingControls above.
                this.m_SIF.cmbConnectionMethod16.KeyName = "FU_SIF_COMM_CONNECT_16";
                #endregion

                #region 定期送信 初期・間隔時間
                // The seconds and minutes radio buttons share one unit key. Values "1" (seconds)
                // and "2" (minutes) are assigned further down.
                this.m_SIF.rbSendIntervalUnitSec.KeyName = "FU_SIF_PERIOD_SEND_INTERVAL_UNIT";
                this.m_SIF.rbSendIntervalUnitMin.KeyName = "FU_SIF_PERIOD_SEND_INTERVAL_UNIT";
                // This KeyName must be set before the MaxLength step below. That step reads it
                // back as key_05 to look up the input style.
                this.m_SIF.txtSendIntervalTime.KeyName = "FU_SIF_PERIOD_SEND_INTERVAL";
                #endregion
                //------------------------------------------------




                //---SIF送信の項目設定---------------------------------------
                int maxFixedRow = gdSifSendTrigger.Rows.Fixed + gdSifSendTrigger.Rows.Frozen;
                // These two strings are declared once and overwritten on every pass of the inner
                // loop that builds the per-trigger keys.
                string programTypeKey = string.Empty;
                string recordKey = string.Empty;

                // 通信プログラム設定
                foreach (SifTransSettingControls trans in m_SifTransSettingControls)
                {
                    // DropDownList allows choosing only from the list, never typing free text.
                    // Each row's SSL combo is filled from ComboBoxItems.SslIsOrNot.
                    trans.m_cmbSsl.DropDownStyle = ComboBoxStyle.DropDownList;
                    // Every one of the sixteen rows gets the same SSL item set, because the loop
                    // visits every entry in the list.
                    trans.m_cmbSsl.SetItems(ComboBoxItems.SslIsOrNot);

                    // The connection-method combo of each row is likewise restricted to selection
                    // and filled from ComboBoxItems.ConnectionMethod.
                    trans.m_cmbConnectionMethod.DropDownStyle = ComboBoxStyle.DropDownList;
                    trans.m_cmbConnectionMethod.SetItems(ComboBoxItems.ConnectionMethod);
                }

                // チェックボックスのデータタイプ設定
                for (int col = 1; col < gdSifSendTrigger.Cols.Count; col++)
                {
                    // Columns 1 to Count-1 become Boolean, which the grid shows as check boxes.
                    // Column 0 is skipped because it holds the trigger captions written below.
                    gdSifSendTrigger.Cols[col].DataType = typeof(Boolean);
                    // Centers the check-box image within each cell of the Boolean columns.
                    gdSifSendTrigger.Cols[col].ImageAlign = ImageAlignEnum.CenterCenter;
                }

                // 送信の項目No.タイトル
                foreach (string triggerKeyName in this.m_SifTriggerKeyNameList)
                {
                    // Writing starts at the first row below the fixed and frozen rows; with one
                    // fixed row and no frozen rows that is row 1. Each trigger key then takes the
                    // next row in list order, with its Code5 caption from
                    // MainDataList.HeaderCaptions in column 0.
                    gdSifSendTrigger.SetData(maxFixedRow, 0, 
                        MainDataList.HeaderCaptions[triggerKeyName].Code5);
                    // Stores the trigger key itself as user data on the caption cell, so a row can
                    // be mapped back to its key without reading the displayed caption.
                    gdSifSendTrigger.SetUserData(maxFixedRow, 0, triggerKeyName);
                    // Advances to the next row, so the grid holds one row per entry of
                    // m_SifTriggerKeyNameList, in that list's order.
                    maxFixedRow++;
                }

                // SIF利用設定
                this.m_SIF.rbUseSif.Value = "1";                // 利用する
                // Values are strings, not numbers: "1" means use and "2" means not use. This
                // matches the pairing set up through the shared FU_USE_SIF key.
                this.m_SIF.rbNotUseSif.Value = "2";             // 利用しない

                // SIP URI形式
                this.m_SIF.rbUseSipUriFormat.Value = "1";
                // Mirrors the SIF pattern for FU_USE_SIP_URI: "1" for the first radio button, "2"
                // for the second.
                this.m_SIF.rbNotUseSipUriFormat.Value = "2";

                // 定期送信時間単位
                this.m_SIF.rbSendIntervalUnitSec.Value = "1";   // 秒にする
                // The interval unit follows the same pattern, with "1" for seconds and "2" for
                // minutes.
                this.m_SIF.rbSendIntervalUnitMin.Value = "2";   // 分にする

                // Program Type Keyの生成
                foreach (string key in this.m_SifTriggerKeyNameList)
                {
                    // i restarts at 1 for every trigger key, so each trigger gets the same run of
                    // sixteen suffixes. Inside the loop, i always equals j + 1.
                    int i = 1;
                    // A fresh list per trigger key means no two dictionary entries share the same
                    // list instance.
                    List<string> programList = new List<string>();

                    // Exactly sixteen iterations, one per transmission row collected at the top of
                    // this method.
                    for (int j = 0; j < 16; j++)
                    {
                        // The suffix comes from SSCommon.ZeroFillFormat with a width of 2, applied
                        // to the running row number i.
                        programTypeKey = SSCommon.ZeroFillFormat(i, 2);
                        // The record key is the trigger key, an underscore, then the formatted row
                        // number. For trigger key K and i = 5, it is K, "_", then the formatted 5.
                        recordKey = key + "_" + programTypeKey;
                        // Keys are appended in row order, so position n in programList belongs to
                        // row n + 1.
                        programList.Add(recordKey);
                        i++;
                    }
                    
                    // Each trigger key maps to its sixteen record keys. A key appearing twice in
                    // m_SifTriggerKeyNameList would be added to the dictionary twice.
                    this.m_SifTriggerKeyNameDic.Add(key, programList);
                }

                // 定期送信 間隔時間の上限
                string key_05 = this.m_SIF.txtSendIntervalTime.KeyName;
                // The configured maximum length is applied only when it is zero or more. A
                // negative value leaves the text box's existing MaxLength unchanged.
                if (0 <= MainDataList.InputStyle[key_05].MaxLength)
                {
                    // The value is read a second time from the same InputStyle entry that passed
                    // the check above.
                    this.m_SIF.txtSendIntervalTime.MaxLength = MainDataList.InputStyle[key_05].MaxLength;
                }

                // Program Typeコレクション
                m_SifProgramTypeList.Add(PROGRAM_TYPE1);
                // The sixteen program type constants are added in order, so index 0 holds
                // PROGRAM_TYPE1 and index 15 holds PROGRAM_TYPE16.
                m_SifProgramTypeList.Add(PROGRAM_TYPE2);
                m_SifProgramTypeList.Add(PROGRAM_TYPE3);
                m_SifProgramTypeList.Add(PROGRAM_TYPE4);
                m_SifProgramTypeList.Add(PROGRAM_TYPE5);
                m_SifProgramTypeList.Add(PROGRAM_TYPE6);
                m_SifProgramTypeList.Add(PROGRAM_TYPE7);
                m_SifProgramTypeList.Add(PROGRAM_TYPE8);
                m_SifProgramTypeList.Add(PROGRAM_TYPE9);
                m_SifProgramTypeList.Add(PROGRAM_TYPE10);
                m_SifProgramTypeList.Add(PROGRAM_TYPE11);
                m_SifProgramTypeList.Add(PROGRAM_TYPE12);
                m_SifProgramTypeList.Add(PROGRAM_TYPE13);
                m_SifProgramTypeList.Add(PROGRAM_TYPE14);
                m_SifProgramTypeList.Add(PROGRAM_TYPE15);
                m_SifProgramTypeList.Add(PROGRAM_TYPE16);

                #endregion

            }
            catch (Exception)
            {
                // Rethrows unchanged. The finally block still calls EndUpdate as the exception
                // leaves the method.
                throw;
            }
            finally
            {
                // 描画再開
                gdSifSendTrigger.EndUpdate();
            }
        }

        /// <summary>
        /// INIファイルの「録画設定」の「録画装置」「録画方法」「オーバーライト」のKEYと、
        /// 画面フィールドの紐付けを実施する（フィールド初期化）。
        /// </summary>
        private void InitializeRecording()
        {
            // The recording grid is not wrapped in BeginUpdate/EndUpdate, unlike the SIF grid.
            // Column editors are assigned while drawing stays active.
            BaseGrid gdWeeklySchedule = this.m_Recording.gdWeeklySchedule;

            // The catch only rethrows. There is no finally block because nothing in this method
            // needs undoing on failure.
            try
            {
                // Keyの設定
                this.m_Recording.rbRecordingNone.KeyName = "FU_REC_MODE";
                // All three recording mode buttons share FU_REC_MODE. Their values "1", "2" and
                // "3", set at the end, tell them apart.
                this.m_Recording.rbRecordingNormalMode.KeyName = "FU_REC_MODE";
                this.m_Recording.rbRecordingContinuousMode.KeyName = "FU_REC_MODE";

                // The IX terminal and IP camera buttons form one channel choice under
                // FU_REC_CHANNEL, with values "1" and "2".
                this.m_Recording.rbIxTerminal.KeyName = "FU_REC_CHANNEL";
                this.m_Recording.rbIpCamera.KeyName = "FU_REC_CHANNEL";

                // Each pair below shares one key, and its values "1" and "2" are assigned at the
                // end of the method.
                this.m_Recording.rbForbid.KeyName = "FU_REC_OVERWRITTEN_FUNC";
                this.m_Recording.rbNotForbid.KeyName = "FU_REC_OVERWRITTEN_FUNC";
                // The two combos take their own keys, so each one's selection maps to a single INI
                // entry.
                this.m_Recording.cmbDivideTime.KeyName = "FU_REC_DIVIDETIME";
                this.m_Recording.cmbAutoStopTime.KeyName = "FU_REC_AUTOSTOP_TIME";
                // Manual control permit and not-permit share FU_REC_MANUAL_CONTROL_FUNC.
                this.m_Recording.rbPermit.KeyName = "FU_REC_MANUAL_CONTROL_FUNC";
                this.m_Recording.rbNotPermit.KeyName = "FU_REC_MANUAL_CONTROL_FUNC";
                // Record-to-separate-file and append-to-end share FU_REC_ADD_FUNC.
                this.m_Recording.rbRecord.KeyName = "FU_REC_ADD_FUNC";
                this.m_Recording.rbNotRecord.KeyName = "FU_REC_ADD_FUNC";

                #region 週間サービス表設定

                //入力ボックス(ComboBox)初期化
                ComboBox cmbHour = new ComboBox();
                // These two combo boxes are created once here and are not placed on a form. The
                // grid hosts them as editors, and the same two instances serve every hour and
                // minute column of all seven days.
                ComboBox cmbMinute = new ComboBox();
                // Each editor gets its own Font object at size 9, built from
                // SSCommon.g_DefaultFont.
                cmbHour.Font = new Font(SSCommon.g_DefaultFont, 9f);
                cmbMinute.Font = new Font(SSCommon.g_DefaultFont, 9f);

                //サービス表時間のコンボボックス設定
                this.m_Recording.cmbDivideTime.DropDownStyle = ComboBoxStyle.DropDownList;
                // Both time combos on the page are restricted to list selection, with no typed
                // input.
                this.m_Recording.cmbAutoStopTime.DropDownStyle = ComboBoxStyle.DropDownList;

                // The grid editors are restricted the same way, so a schedule cell can only take a
                // listed hour or minute.
                cmbHour.DropDownStyle = ComboBoxStyle.DropDownList;
                cmbMinute.DropDownStyle = ComboBoxStyle.DropDownList;


                // The page combos are filled through SetItems, while the plain ComboBox editors
                // below are filled through Items.AddRange.
                this.m_Recording.cmbDivideTime.SetItems(ComboBoxItems.RecFileDivideTime);
                this.m_Recording.cmbAutoStopTime.SetItems(ComboBoxItems.RecAutoStopTime);
                // ToArray supplies the array form that Items.AddRange takes, giving the hour
                // editor every entry of HourPeriod.
                cmbHour.Items.AddRange(ComboBoxItems.HourPeriod.ToArray());
                // The minute editor receives every entry of MinutePeriod in the same way.
                cmbMinute.Items.AddRange(ComboBoxItems.MinutePeriod.ToArray());

                // One handler serves both editors. It fires on any selection change in either of
                // them, whichever day's column is being edited.
                cmbHour.SelectedIndexChanged += new EventHandler(Recording_cmbWeek_SelectedIndexChanged);
                cmbMinute.SelectedIndexChanged += new EventHandler(Recording_cmbWeek_SelectedIndexChanged);

                //週間サービス表の日数分をループさせる
                for (int dayCnt = 0; dayCnt < 7; dayCnt++)
                {
                    // Each day owns four consecutive columns starting at this index. For a first
                    // column c, the editors go to c through c + 3.
                    int columnNo = GetRecordingFirstCellColByDay(dayCnt);

                    // The four columns alternate hour, minute, hour, minute. The hour editor sits
                    // at offsets 0 and 2 and the minute editor at offsets 1 and 3.
                    gdWeeklySchedule.Cols[columnNo].Editor = cmbHour;
                    gdWeeklySchedule.Cols[columnNo + 1].Editor = cmbMinute;
                    gdWeeklySchedule.Cols[columnNo + 2].Editor = cmbHour;
                    gdWeeklySchedule.Cols[columnNo + 3].Editor = cmbMinute;
                }

                #endregion

                // 値の割り当て（ラジオボタンの値はFlexGridのオブジェクトに限り、明示的に割り当てる必要がある）
                this.m_Recording.rbRecordingNone.Value = "1";           //しない
                // Each group numbers its buttons from "1" upward. Recording mode is the only group
                // with three values, "1" to "3"; the others use "1" and "2".
                this.m_Recording.rbRecordingNormalMode.Value = "2";     //通常録画
                this.m_Recording.rbRecordingContinuousMode.Value = "3";   //連続録画
                this.m_Recording.rbForbid.Value = "1"; //オーバーライトの値 '禁止する'
                this.m_Recording.rbNotForbid.Value = "2";   //'禁止しない'
                this.m_Recording.rbPermit.Value = "1"; //遠隔操作機能 'リモート操作する'
                this.m_Recording.rbNotPermit.Value = "2";   //リモート操作しない'
                this.m_Recording.rbRecord.Value = "1";     // 'べつファイルに録画する'
                this.m_Recording.rbNotRecord.Value = "2";  // 'ファイルの最後に追加する'
                this.m_Recording.rbIxTerminal.Value = "1";  //録画機器 'IX端末'
                this.m_Recording.rbIpCamera.Value = "2";    //'IPカメラ'
            }
            catch (Exception)
            {
                // Rethrows unchanged. Any keys already assigned before the failure stay set.
                throw;
            }
        }

        /// <summary>
        /// INIファイルの「位置情報テキスト」のKEYと、
        /// 画面フィールドの紐付けを実施する（フィールド初期化）。
        /// </summary>
        private void InitializeLocation()
        {
            // The location page has no grid. This method only assigns keys and combo styles, and
            // the catch rethrows unchanged.
            try
            {
                // 現在地を伝えるメッセージ
                this.m_Location.cmbMessage.KeyName = "FU_LOCATION_MESSAGE_TALK";

                // 認証キー１
                this.m_Location.txtAuthenticationKey01.KeyName = "FU_LOCATION_MESSAGE_KEY_AUTH_1";

                // ボタンアクションテキスト
                this.m_Location.cmbMessage01.KeyName = "FU_LOCATION_MESSAGE_KEY_1";

                // 認証キー２
                this.m_Location.txtAuthenticationKey02.KeyName = "FU_LOCATION_MESSAGE_KEY_AUTH_2";

                // ボタンアクションテキスト
                this.m_Location.cmbMessage02.KeyName = "FU_LOCATION_MESSAGE_KEY_2";

                // 認証キー３
                this.m_Location.txtAuthenticationKey03.KeyName = "FU_LOCATION_MESSAGE_KEY_AUTH_3";

                // ボタンアクションテキスト
                this.m_Location.cmbMessage03.KeyName = "FU_LOCATION_MESSAGE_KEY_3";

                // 認証キー４
                this.m_Location.txtAuthenticationKey04.KeyName = "FU_LOCATION_MESSAGE_KEY_AUTH_4";

                // ボタンアクションテキスト
                this.m_Location.cmbMessage04.KeyName = "FU_LOCATION_MESSAGE_KEY_4";

                //コンボボックスドロップダウンを無効
                this.m_Location.cmbMessage.DropDownStyle = ComboBoxStyle.DropDownList;
                // DropDownList keeps the drop-down but prevents typing. The main message combo and
                // all four button-action combos accept only listed items.
                this.m_Location.cmbMessage01.DropDownStyle = ComboBoxStyle.DropDownList;
                this.m_Location.cmbMessage02.DropDownStyle = ComboBoxStyle.DropDownList;
                this.m_Location.cmbMessage03.DropDownStyle = ComboBoxStyle.DropDownList;
                this.m_Location.cmbMessage04.DropDownStyle = ComboBoxStyle.DropDownList;
            }
            catch (Exception)
            {
                // Rethrows unchanged. Keys assigned before the failure remain in place.
                throw;
            }
        }

        /// <summary>
        /// 時報設定の項目を初期化する
        /// </summary>
        private void InitializeChime()
        {
            // The chime grid is handled like the recording grid, without suspending drawing.
            BaseGrid gdWeeklySchedule = this.m_Chime.gdWeeklySchedule;

            try
            {
                //入力ボックス(ComboBox)初期化
                ComboBox cmbStartHour = new ComboBox();
                // Three combo boxes are created once and shared as editors by every start-hour,
                // start-minute and sound column across all seven days.
                ComboBox cmbStartMinute = new ComboBox();
                ComboBox cmbSound = new ComboBox();
                cmbStartHour.Font = new Font(SSCommon.g_DefaultFont, 9f);
                cmbStartMinute.Font = new Font(SSCommon.g_DefaultFont, 9f);
                // Each editor gets its own size 9 font from SSCommon.g_DefaultFont.
                cmbSound.Font = new Font(SSCommon.g_DefaultFont, 9f);

                //コンボボックスドロップダウンを有効
                this.m_Chime.cmbIndStartHour.DropDownStyle = ComboBoxStyle.DropDownList;
                // The individual start hour, start minute and chime sound combos on the page are
                // restricted to list selection.
                this.m_Chime.cmbIndStartMinute.DropDownStyle = ComboBoxStyle.DropDownList;
                this.m_Chime.cmbIndChimeSound.DropDownStyle = ComboBoxStyle.DropDownList;

                // The three grid editors are restricted the same way, so schedule cells take only
                // listed values.
                cmbStartHour.DropDownStyle = ComboBoxStyle.DropDownList;
                cmbStartMinute.DropDownStyle = ComboBoxStyle.DropDownList;
                cmbSound.DropDownStyle = ComboBoxStyle.DropDownList;

                //コンボボックスの選択値追加
                this.m_Chime.cmbIndStartHour.Items.AddRange(ComboBoxItems.HourPeriod.ToArray());
                // The individual hour and minute combos get the same HourPeriod and MinutePeriod
                // entries as the grid editors.
                this.m_Chime.cmbIndStartMinute.Items.AddRange(ComboBoxItems.MinutePeriod.ToArray());

                // The grid's hour and minute editors are filled from the same sources, so page and
                // grid offer identical choices.
                cmbStartHour.Items.AddRange(ComboBoxItems.HourPeriod.ToArray());
                cmbStartMinute.Items.AddRange(ComboBoxItems.MinutePeriod.ToArray());

                // 週間サービス表の各列にあるコンボボックスへのイベント追加
                cmbStartHour.SelectedIndexChanged += new EventHandler(Chime_cmbWeek_SelectedIndexChanged);
                // All three editors share Chime_cmbWeek_SelectedIndexChanged. It runs on a
                // selection change in any of them, for whichever column is being edited.
                cmbStartMinute.SelectedIndexChanged += new EventHandler(Chime_cmbWeek_SelectedIndexChanged);
                cmbSound.SelectedIndexChanged += new EventHandler(Chime_cmbWeek_SelectedIndexChanged);

                // 週間サービス表の日数分をループさせる
                for (int dayCnt = 0; dayCnt < 7; dayCnt++)
                {
                    // Each day owns three consecutive columns starting at this index: start hour
                    // at c, start minute at c + 1, sound at c + 2.
                    int columnNo = GetChimeFirstCellColByDay(dayCnt);

                    // All seven days point to the same three editor instances, so a change to one
                    // editor's items or handlers affects every day.
                    gdWeeklySchedule.Cols[columnNo].Editor = cmbStartHour;
                    gdWeeklySchedule.Cols[columnNo + 1].Editor = cmbStartMinute;
                    gdWeeklySchedule.Cols[columnNo + 2].Editor = cmbSound;
                }
            }
            catch (Exception)
            {
                // Rethrows unchanged. Editors already assigned to earlier days stay assigned.
                throw;
            }
        }
    }
}
