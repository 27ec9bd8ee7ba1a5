/*
 * Adds to the FunctionSetting display the callback delegate types, small holder types that group
 * setting controls or setting strings, and methods that refresh or check what the display shows.
 * EndHttpsForm turns the outcome of an HTTPS certificate upload into a completion message, a link
 * dialog or an error message. SetControlFocus scrolls the display to the section for an item ID.
 * UpdateCalendar and UpdateLocationData rebuild the chime calendar lists and the electric-lock
 * grid from terminal data held in TerminalDataList and MainDataList.
 * IsNecessaryGeneralGuideGroupNumber reads the screen-mode controls to decide whether a group
 * number is required.
 */
namespace SupportTool.Displays
{
    #region 使用ディレクティブ

    using System;
    using System.Collections.Generic;
    using System.Data.SQLite;
    using System.Drawing;
    using System.Reflection;
    using System.Threading;
    using System.Windows.Forms;
    using C1.Win.C1FlexGrid;
    using SupportTool.Commons;
    using SupportTool.ConfigFiles;
    using SupportTool.Controls;
    using SupportTool.Dialogs;
    using SupportTool.Forms;

    #endregion

    /// <summary>
    /// FunctionSettingクラス
    /// </summary>
    public partial class FunctionSetting : ChildDisplay
    {

        #region プライベートデリゲート

        /// <summary>
        /// 終了メッセージデリゲート
        /// </summary>
        /// <param name="strKind">種別(Dmm,Scm,Csv)</param>
        /// <param name="intEvent">イベント(Setup:0,Exists:1,Zerize:2,Similar:3,Create:4,End:5)</param>
        /// <param name="blnResult">処理結果(True:正常,False:異常)</param>
        /// <param name="isNoPrivateKeyFileError">秘密鍵ファイルが存在しないエラー(True:存在しない,False:存在する)</param>
        private delegate void EndMessageDelegate(string strKind, int intEvent, bool blnResult, bool isNoPrivateKeyFileError);

        /// <summary>
        /// SSLサーバ証明書要求終了メッセージデリゲート
        /// </summary>
        /// <param name="blnEvent">処理結果(True:正常,False:異常)</param>
        /// <param name="isNoPrivateKeyFileError">秘密鍵ファイルが存在しないエラー(True:存在しない,False:存在する)</param>
        private delegate void EndCsrFormDelegate(bool blnEvent, bool isNoPrivateKeyFileError);

        /// <summary>
        /// SSLサーバ証明書更新終了メッセージデリゲート
        /// </summary>
        /// <param name="blnEvent">処理結果(True:正常,False:異常)</param>
        /// <param name="isNoPrivateKeyFileError">秘密鍵ファイルが存在しないエラー(True:存在しない,False:存在する)</param>
        private delegate void EndHttpsFormDelegate(bool blnEvent, bool isNoPrivateKeyFileError);

        /// <summary>
        /// 終了メッセージデリゲート
        /// </summary>
        /// <param name="strResult">送信結果</param>
        /// <param name="blnResult">処理結果(True:正常,False:異常)</param>
        private delegate void EndFormMailDelegate(string strResult, bool blnResult);

        /// <summary>
        /// セキュリティ情報送信終了メッセージデリゲート
        /// </summary>
        /// <param name="SqlConn">SQLiteコネクション</param>
        /// <param name="blnResult">処理結果(True:正常,False:異常)</param>
        /// <param name="strNum">内線番号</param>
        /// <param name="strFileType">ファイル種別</param>
        /// <param name="strOption">オプション</param>
        private delegate void EndSecurityDelegate(SQLiteConnection SqlConn, bool blnResult, string strNum, string strFileType, string strOption);
        #endregion

        #region プライベート名前付けされていない構造体定義

        /// <summary>
        /// SIF Setting（送信)設定用クラス
        /// </summary>
        private class SifTransSettingControls
        {
            /// <summary>
            /// Holds the six input controls of one SIF send setting (program type, IPv4, IPv6,
            /// port, SSL and connection method) so they can be handled as a single object.
            /// </summary>
            public BaseTextBox m_txtProgramType;
            public BaseTextBox m_txtIpv4;
            public BaseTextBox m_txtIpv6;
            public BaseTextBox m_txtPortNo;
            public BaseComboBox m_cmbSsl;
            public BaseComboBox m_cmbConnectionMethod;

            /// <summary>
            /// Stores the given control references unchanged; no argument is checked for null.
            /// </summary>
            public SifTransSettingControls(BaseTextBox txtProgramType, BaseTextBox txtIpv4, BaseTextBox txtIpv6,
                BaseTextBox txtPortNo, BaseComboBox cmbSsl, BaseComboBox cmbConnectionMethod)
            {
                // Each field keeps a reference to the caller's control, so changes made through
                // these fields act on the controls shown on the display.
                m_txtProgramType = txtProgramType;
                m_txtIpv4 = txtIpv4;
                m_txtIpv6 = txtIpv6;
                m_txtPortNo = txtPortNo;
                m_cmbSsl = cmbSsl;
                m_cmbConnectionMethod = cmbConnectionMethod;
            }
        }

        /// <summary>
        /// トイレ呼出をコールする 先設定用テキスト定義用構造体
        /// </summary>
        private struct ToiletCallNoticeSettingControls
        {
            /// <summary>
            /// As a struct this is copied by value, but every field is a reference to a control, so
            /// every copy still points at the same button, text boxes and labels.
            /// </summary>
            public Button m_btnSelectTerm;
            public BaseTextBox m_txtTermName;
            public BaseTextBox m_txtIpv4;
            public BaseTextBox m_txtIpv6;
            public Button m_btnDelelte;
            public Label m_lblSelectTerm;
            public Label m_lblDelete;

            /// <summary>
            /// コンストラクタ
            /// </summary>
            /// <param name="btnSelectTerm">選択Button</param>
            /// <param name="txtTermName">名称TextBox</param>
            /// <param name="txtIpv4">IPv4TextBox</param>
            /// <param name="txtIpv6">IPv6TextBox</param>
            /// <param name="btnDelete">削除Button</param>
            /// <param name="lblSelectTerm">選択Label</param>
            /// <param name="lblDelete">削除Label</param>
            public ToiletCallNoticeSettingControls(Button btnSelectTerm, BaseTextBox txtTermName, BaseTextBox txtIpv4,
                BaseTextBox txtIpv6, Button btnDelete, Label lblSelectTerm, Label lblDelete)
            {
                // The constructor assigns all seven fields, which a C# struct constructor must do
                // before it returns.
                m_btnSelectTerm = btnSelectTerm;
                m_txtTermName = txtTermName;
                m_txtIpv4 = txtIpv4;
                m_txtIpv6 = txtIpv6;
                m_btnDelelte = btnDelete;
                m_lblSelectTerm = lblSelectTerm;
                m_lblDelete = lblDelete;
            }
        }

        /// <summary>
        /// チャイム スケジュール用クラス
        /// </summary>
        private class ChimeScheduleData
        {
            /// <summary>
            /// 開始　H プロパティ
            /// </summary>
            public string StartTimeH { get; set; }

            /// <summary>
            /// 開始　M プロパティ
            /// </summary>
            public string StartTimeM { get; set; }

            /// <summary>
            /// チャイム音 プロパティ
            /// </summary>
            public string ChimeSound { get; set; }
        }

        /// <summary>
        /// 有効入力番号(3台分)定義用構造体
        /// </summary>
        private struct InputNumberKeyName
        {
            /// <summary>
            /// Nine strings in three sets of output number, IPv4 and IPv6, told apart by the
            /// suffixes 01 to 03.
            /// </summary>
            public string m_OutputNo_01;
            public string m_Ipv4_01;
            public string m_Ipv6_01;
            public string m_OutputNo_02;
            public string m_Ipv4_02;
            public string m_Ipv6_02;
            public string m_OutputNo_03;
            public string m_Ipv4_03;
            public string m_Ipv6_03;

            public InputNumberKeyName(string strOutputNo_01, string strIpv4_01, string strIpv6_01,
                string strOutputNo_02, string strIpv4_02, string strIpv6_02, string strOutputNo_03,
                string strIpv4_03, string strIpv6_03)
            {
                // Each argument goes to the field with the same suffix, so argument order decides
                // which set a value joins.
                m_OutputNo_01 = strOutputNo_01;
                m_Ipv4_01 = strIpv4_01;
                m_Ipv6_01 = strIpv6_01;
                m_OutputNo_02 = strOutputNo_02;
                m_Ipv4_02 = strIpv4_02;
                m_Ipv6_02 = strIpv6_02;
                m_OutputNo_03 = strOutputNo_03;
                m_Ipv4_03 = strIpv4_03;
                m_Ipv6_03 = strIpv6_03;
            }
        }

        /// <summary>
        /// 常閉接点(10台分)定義用構造体
        /// </summary>
        private struct ContactInputNumberKeyName
        {
            /// <summary>
            /// Twenty strings forming ten IPv4/IPv6 pairs with the suffixes 01 to 10.
            /// </summary>
            public string m_Ipv4_01;
            public string m_Ipv6_01;
            public string m_Ipv4_02;
            public string m_Ipv6_02;
            public string m_Ipv4_03;
            public string m_Ipv6_03;
            public string m_Ipv4_04;
            public string m_Ipv6_04;
            public string m_Ipv4_05;
            public string m_Ipv6_05;
            public string m_Ipv4_06;
            public string m_Ipv6_06;
            public string m_Ipv4_07;
            public string m_Ipv6_07;
            public string m_Ipv4_08;
            public string m_Ipv6_08;
            public string m_Ipv4_09;
            public string m_Ipv6_09;
            public string m_Ipv4_10;
            public string m_Ipv6_10;

            public ContactInputNumberKeyName(string strIpv4_01, string strIpv6_01, string strIpv4_02, string strIpv6_02,
                string strIpv4_03, string strIpv6_03, string strIpv4_04, string strIpv6_04, string strIpv4_05, string strIpv6_05,
                string strIpv4_06, string strIpv6_06, string strIpv4_07, string strIpv6_07, string strIpv4_08, string strIpv6_08,
                string strIpv4_09, string strIpv6_09, string strIpv4_10, string strIpv6_10)
            {
                // Each argument goes to the field with the matching suffix and family, in the same
                // interleaved IPv4, IPv6 order as the parameter list.
                m_Ipv4_01 = strIpv4_01;
                m_Ipv6_01 = strIpv6_01;
                m_Ipv4_02 = strIpv4_02;
                m_Ipv6_02 = strIpv6_02;
                m_Ipv4_03 = strIpv4_03;
                m_Ipv6_03 = strIpv6_03;
                m_Ipv4_04 = strIpv4_04;
                m_Ipv6_04 = strIpv6_04;
                m_Ipv4_05 = strIpv4_05;
                m_Ipv6_05 = strIpv6_05;
                m_Ipv4_06 = strIpv4_06;
                m_Ipv6_06 = strIpv6_06;
                m_Ipv4_07 = strIpv4_07;
                m_Ipv6_07 = strIpv6_07;
                m_Ipv4_08 = strIpv4_08;
                m_Ipv6_08 = strIpv6_08;
                m_Ipv4_09 = strIpv4_09;
                m_Ipv6_09 = strIpv6_09;
                m_Ipv4_10 = strIpv4_10;
                m_Ipv6_10 = strIpv6_10;
            }
        }
        #endregion

        #region プライベートメソッド

        /// <summary>
        /// HTTPSフォーム終了処理
        /// </summary>
        /// <param name="blnResult">処理結果</param>
        /// <param name="isNoPrivateKeyFileError">秘密鍵ファイルが存在しないエラー(True:存在しない,False:存在する)</param>
        private void EndHttpsForm(bool blnResult, bool isNoPrivateKeyFileError)
        {
            // Runs after an HTTPS server certificate upload; blnResult selects success or failure,
            // and isNoPrivateKeyFileError is only read on failure.
            try
            {
                if (blnResult)
                {
                    // A successful upload shows only the completion message, whatever the
                    // private-key flag holds.
                    SSCommon.MessageComplete(MessageCommon.MsgCompTermHttpsUpload);
                }
                else
                {
                    // A missing private key file gets its own dialog instead of the generic upload
                    // error.
                    if (isNoPrivateKeyFileError == true)
                    {
                        // The using block disposes the dialog once Show returns.
                        using (MessageLinkBoxDialog dlg = new MessageLinkBoxDialog())
                        {
                            dlg.Show(MessageCommon.GetPrivateKeyFileMissingErrorMessage(string.Empty, false), SSConstLanguage.LanguageData.CmnMessageCaption, SystemIcons.Error, MessageBoxDialogButton.OK);
                        } // using
                    }
                    else
                    {
                        SSCommon.MessageError(MessageCommon.MsgErrTermHttpsUploadFail);
                    }
                }
            }
            catch (ThreadStateException Exp)
            {
                // A ThreadStateException is logged with the NoThrow marker and swallowed, and
                // m_Thread is cleared first so that no stale thread reference stays behind.
                this.m_Thread = null;
                SSCommon.WriteLog("ThreadStateException::FunctionSetting::" + MethodBase.GetCurrentMethod().Name + "::NoThrow::" + Exp);
            }
            catch (Exception Exp)
            {
                // Any other exception is logged with the method name and rethrown, so the caller
                // still sees it.
                SSCommon.WriteLog("Exception::FunctionSetting::" + MethodBase.GetCurrentMethod().Name + "::" + Exp);
                throw;
            }
        }

        /// <summary>
        /// Formの表示、フォーカスを設定する。
        /// </summary>
        /// <param name="strKey">項目ID</param>
        public void SetControlFocus(string strKey)
        {
            try
            {
                // Scrolling back to the top first makes each section's Location.Y its offset in
                // the unscrolled layout, because in a scrolled container child locations move with
                // the scroll. For example, a section at 1200 read while scrolled by 500 gives 700;
                // after the reset it gives 1200, and that value is then a valid scroll target.
                this.AutoScrollPosition = new Point(0, 0);       // ディスプレイ表示初期位置を設定
                // Only the listed item IDs have a section; each one scrolls so that the section's
                // top sits at the top of the view.
                switch (strKey)
                {
                    case "FU_UNLOCK_SOUND":
                        {
                            this.AutoScrollPosition = new Point(0, m_Elect.Location.Y);
                            break;
                        }
                    case "FU_NW_CAMERA_REPORT_TONE_COUNT":
                        {
                            this.AutoScrollPosition = new Point(0, m_Camera.Location.Y);
                            break;
                        }
                    case "FU_PAGING_MAX":
                        {
                            this.AutoScrollPosition = new Point(0, m_Page.Location.Y);
                            break;
                        }
                    case "FU_TOILET_NOTICE_1_NAME":
                        {
                            this.AutoScrollPosition = new Point(0, m_Toilet.Location.Y);
                            break;
                        }
                    case "FU_SMTP_SERVER_NAME":
                        {
                            this.AutoScrollPosition = new Point(0, m_Mail.Location.Y);
                            break;
                        }
                    case "FU_USE_CGI":
                        {
                            this.AutoScrollPosition = new Point(0, m_CGI.Location.Y);
                            break;
                        }
                    case "FU_USE_SIF":
                        {
                            this.AutoScrollPosition = new Point(0, m_SIF.Location.Y);
                            break;
                        }
                    case "FU_REC_MODE":
                        {
                            this.AutoScrollPosition = new Point(0, m_Recording.Location.Y);
                            break;
                        }
                    case "FU_LOCATION_MESSAGE_TALK_NO":
                        {
                            this.AutoScrollPosition = new Point(0, m_Location.Location.Y);
                            break;
                        }
                    case "FU_CHIME_WEEKLY_SCHED_SUN":
                        {
                            this.AutoScrollPosition = new Point(0, m_Chime.Location.Y);
                            break;
                        }
                    case "FU_CSR_COUNTRY":
                        {
                            this.AutoScrollPosition = new Point(0, m_CSR.Location.Y);
                            break;
                        }
                    case "FU_HTTPS_SERVER_CERTIFICATE_NAME":
                        {
                            this.AutoScrollPosition = new Point(0, m_HTTPS.Location.Y);
                            break;
                        }
                    case "FU_SECURITY_IEEE802.1X":
                        {
                            this.AutoScrollPosition = new Point(0, m_IEEE8021X.Location.Y);
                            break;
                        }
                    case "FU_SCREEN_MODE":
                        {
                            this.AutoScrollPosition = new Point(0, m_ScreenMode.Location.Y);
                            break;
                        }
                    case "FU_TOILET_CONNECTED_CHANNEL":
                        {
                            this.AutoScrollPosition = new Point(0, m_ToiletLink.Location.Y);
                            break;
                        }
                    // The bare "FU" key is known but has no section, so the view stays at the top
                    // and nothing is logged.
                    case "FU":
                        break;

                    // An unknown key is logged and the view stays at the top; no exception is
                    // raised.
                    default:
                        SSCommon.WriteLog("Error::FunctionSetting::" + MethodBase.GetCurrentMethod().Name
                            + "::strKey=[" + strKey + "] Nothing");
                        break;
                }
            }
            catch (Exception Exp)
            {
                // Failures show an error message with the class and method names and are then
                // rethrown.
                SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, Exp);
                throw;
            }
        }

        /// <summary>
        /// カレンダーアップデート
        /// </summary>
        /// <param name="datas">端末情報</param>
        public void UpdateCalendar(TerminalDataList datas)
        {
            try
            {
                // Both lists are cleared first so repeated calls rebuild the calendar instead of
                // adding duplicates to earlier entries.
                this.m_Chime.cldIndividualSchedule.m_IndiList.Clear();
                this.m_Chime.cldIndividualSchedule.m_WeekList.Clear();

                // Each individual-schedule key is split on "/" and its first three parts are read
                // as year, month and day.
                foreach (string strDate in datas.ChimeIndividualSched.Keys)
                {
                    // "/"区切りでyear, month, dayに分割
                    List<string> lstDate = SSCommon.SubStringData(strDate, "/");
                    // A key with fewer than three parts makes the list index throw, and an
                    // out-of-range month or day makes the DateTime constructor throw; either
                    // exception leaves the method through the rethrow below.
                    int year = SSCommon.TryParseInt32(lstDate[0]);
                    int month = SSCommon.TryParseInt32(lstDate[1]);
                    int day = SSCommon.TryParseInt32(lstDate[2]);
                    DateTime DT = new DateTime(year, month, day);

                    // Only the date is stored; the value kept under each key in
                    // ChimeIndividualSched is not read here.
                    m_Chime.cldIndividualSchedule.m_IndiList.Add(DT);   //  カレンダーにまとめて登録
                }

                Dictionary<int, Dictionary<int, string>> dicTerminals = datas.ChimeWeeklySched;
                // Outer keys 0 to 6 map to Sunday through Saturday, the same numbering that
                // DayOfWeek uses; any other key is skipped by the default case.
                foreach (int intDayOfWeek in dicTerminals.Keys)
                {
                    // A weekday is added once for each inner entry, so a day with three entries
                    // appears three times in m_WeekList, and a day whose inner dictionary is empty
                    // is not added at all.
                    foreach (int intTerminalIndex in dicTerminals[intDayOfWeek].Keys)
                    {
                        switch (intDayOfWeek)
                        {
                            case 0:
                                m_Chime.cldIndividualSchedule.m_WeekList.Add(DayOfWeek.Sunday);
                                break;
                            case 1:
                                m_Chime.cldIndividualSchedule.m_WeekList.Add(DayOfWeek.Monday);
                                break;
                            case 2:
                                m_Chime.cldIndividualSchedule.m_WeekList.Add(DayOfWeek.Tuesday);
                                break;
                            case 3:
                                m_Chime.cldIndividualSchedule.m_WeekList.Add(DayOfWeek.Wednesday);
                                break;
                            case 4:
                                m_Chime.cldIndividualSchedule.m_WeekList.Add(DayOfWeek.Thursday);
                                break;
                            case 5:
                                m_Chime.cldIndividualSchedule.m_WeekList.Add(DayOfWeek.Friday);
                                break;
                            case 6:
                                m_Chime.cldIndividualSchedule.m_WeekList.Add(DayOfWeek.Saturday);
                                break;
                            default:
                                break;
                        }
                    }
                }
            }
            catch (Exception)
            {
                // The exception is rethrown unchanged, so the lists may be left partly filled.
                throw;
            }
        }

        /// <summary>
        /// 電気錠グリッドの内線データを最新の端末情報で更新する。
        /// </summary>
        /// <param name="pForm">親画面</param>
        public void UpdateLocationData(Parent pForm)
        {
            try 
            {
                // Grid redraw stays suspended while every row is rewritten; the finally block
                // calls EndUpdate even if a row throws.
                this.m_Elect.m_Grid.BeginUpdate();
                int intMaximumDigit = 0;
                string strInternalNumber = string.Empty;
                string strInternalLocationData = string.Empty;
                string strDeviceName = string.Empty;
                string strLocationData = string.Empty;
                string strRegistedNumber = string.Empty;
                string strDeviceType = string.Empty;

                // The digit width obtained for the value 9999 pads every row number to the same
                // length.
                intMaximumDigit = SSCommon.GetMaximumNumberOfDisplayDigits(9999);   // 最大表示桁数取得

                // Only data rows are visited; the fixed header rows are skipped.
                for (int intRows = this.m_Elect.m_Grid.Rows.Fixed; intRows < this.m_Elect.m_Grid.Rows.Count; intRows++)
                {
                    // Row numbers start at 1 on the first data row. With one fixed row, grid row 1
                    // gives 1 and grid row 5 gives 5, each zero-padded to intMaximumDigit.
                    strInternalNumber = SSCommon.ZeroFillFormat(intRows - this.m_Elect.m_Grid.Rows.Fixed + 1, intMaximumDigit);
                    // Column 3 holds the registered number, which is the key used to look up the
                    // terminal in both lists below.
                    strRegistedNumber = SSCommon.TryParseString(this.m_Elect.m_Grid.GetData(intRows, 3));

                    // データ有無判定
                    if (MainDataList.TerminalBaseList.ContainsKey(strRegistedNumber))
                    {
                        TerminalBaseDataList datas = MainDataList.TerminalBaseList[strRegistedNumber];
                        strDeviceName = SSCommon.TBDataListRead(datas, "BI_DEVICE_NAME");
                        strLocationData = SSCommon.TBDataListRead(datas, "BI_LOCATION");
                        strDeviceType = Device.GetCompatibleTypeName(SSCommon.TBDataListRead(datas, "BI_DEVICE_TYPE"));
                    }
                    else if (MainDataList.IPTerminalList.ContainsKey(strRegistedNumber))
                    {
                        // IP terminals are read through different item names and have no device
                        // type, so that segment stays empty.
                        TerminalBaseDataList ipDatas = MainDataList.IPTerminalList[strRegistedNumber];
                        strDeviceName = SSCommon.TBDataListRead(ipDatas, "SI_IP_TERMINAL_NAME");
                        strLocationData = SSCommon.TBDataListRead(ipDatas, "SI_IP_TERMINAL_LOC");
                        strDeviceType = string.Empty;
                    }
                    else
                    {
                        // The variables are declared outside the loop, so they are cleared here to
                        // keep a previous row's name, location and type out of a number that is
                        // not found.
                        strDeviceName = string.Empty;
                        strLocationData = string.Empty;
                        strDeviceType = string.Empty;
                    }
                    // 内線データ組立
                    strInternalLocationData = strInternalNumber + " / " + strRegistedNumber
                        + " / " + strDeviceName + " / " + strLocationData + " / " + strDeviceType;
                    // 内線データ表示
                    this.m_Elect.m_Grid.SetData(intRows, 0, strInternalLocationData);
                }
                // The parent's selected-terminal panel is cleared only after every row has been
                // written; an exception in the loop skips this call.
                pForm.m_SelTerPanel.ClearTerminalData();
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                // Pairs with BeginUpdate above so that the grid redraws again on every exit path.
                this.m_Elect.m_Grid.EndUpdate();

            }
			
        }

        /// <summary>
        /// グループ番号設定必須判定
        /// </summary>
        /// <returns>グループ番号設定必須判定 OK:True, NG:False</returns>
        private bool IsNecessaryGeneralGuideGroupNumber()
        {
            // Returns true only when reception mode is selected and at least one of the four
            // button function combos has the value "1"; otherwise it returns false.
            var blnFlg = false;

            try
            {
                // 画面表示モードの判定
                if (!this.m_ScreenMode.rbScreenReceptionMode.Checked)
                {
                    return blnFlg;
                }

                // Button1機能の判定
                var result = SSCommon.TryParseString(this.m_ScreenMode.cmbButton1Function.SelectedValue);
                // The combos are checked from Button1 to Button4, and the first one with value "1"
                // ends the check.
                if ("1" == result)
                {
                    blnFlg = true;
                    return blnFlg;
                }

                // Button2機能の判定
                result = SSCommon.TryParseString(this.m_ScreenMode.cmbButton2Function.SelectedValue);
                if ("1" == result)
                {
                    blnFlg = true;
                    return blnFlg;
                }

                // Button3機能の判定
                result = SSCommon.TryParseString(this.m_ScreenMode.cmbButton3Function.SelectedValue);
                if ("1" == result)
                {
                    blnFlg = true;
                    return blnFlg;
                }

                // Button4機能の判定
                result = SSCommon.TryParseString(this.m_ScreenMode.cmbButton4Function.SelectedValue);
                if ("1" == result)
                {
                    blnFlg = true;
                    return blnFlg;
                }
            }
            catch (Exception)
            {
                throw;
            }
            // Reached when reception mode is on but none of the four combos has the value "1".
            return blnFlg;
        }

        #endregion

        #region デザイナ

        /// <summary>
        /// 使用中のリソースを解放する。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合 true</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only when managed disposal is requested and the container
            // exists; base.Dispose runs in every case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 画面部品の初期化
        /// </summary>
        private void InitializeComponent()
        {
            this.lblTitle = new Label();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = Color.Blue;
            this.lblTitle.Font = new Font("MS UI Gothic", 18F, FontStyle.Bold);
            this.lblTitle.ForeColor = Color.White;
            this.lblTitle.Location = new Point(0, 330);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new Size(600, 41);
            this.lblTitle.TabIndex = 221;
            this.lblTitle.Text = "機能設定";
            this.lblTitle.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // FunctionSetting
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(600, 700);
            this.Controls.Add(this.lblTitle);
            this.Name = "FunctionSetting";
            this.Text = "FunctionSetting";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
