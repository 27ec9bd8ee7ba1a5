/*
 * Validates the three toilet-indicator rows and resets every panel of the function-setting screen
 * to the values stored for the current terminal. ClearTerminalData is the entry point. It reads
 * the terminal's base record and the shared data list, and stores the device type, association
 * key, release type and IP version in form fields that the later helpers read. It then calls a
 * clear step and usually an input-control step for each panel, in a fixed order. While it runs,
 * SSCommon.g_ControlUpdateValue is false so control handlers skip their input checks, and layout
 * is suspended; both are restored in finally. IsInputToiletLinkIndicator reads the strIpVersion
 * field that ClearTerminalData sets, and uses it to build its duplicate keys.
 */
using C1.Win.C1FlexGrid;
using Renci.SshNet;
using SupportTool.Commons;
using SupportTool.ConfigFiles;
using SupportTool.Controls;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using static SupportTool.Commons.SSConstLanguage;

namespace SupportTool.Displays
{
    /// <summary>
    /// 機能設定
    /// </summary>
    public partial class FunctionSetting : SupportTool.Forms.ChildDisplay
    {
        #region == メソッド ==

        /// <summary>
        /// トイレ在席表示器の入力チェック
        /// </summary>
        /// <param name="strMsg">エラーメッセージ</param>
        /// <returns>入力判定<c>true</c>、<c>false</c></returns>
        bool IsInputToiletLinkIndicator(ref string strMsg)
        {
            // Stays false until every check passes, so each early return below reports failure,
            // and strMsg is already set for the caller to show.
            bool blRet = false;

            try
            {
                //エラーチェック
                ErrChkCommon noErr = new ErrChkCommon();

                //チャンネル名
                string strChennel = m_ToiletLink.lblToiletIndicator.Text;
                //"No"
                string strIndNum = m_ToiletLink.lblIndNum.Text;

                //トイレ在席表示器０１(出力No.)
                string strIndOutputNo01 = string.Empty;
                //トイレ在席表示器０１(端末名称)
                string strIndTerminalName01 = string.Empty;
                //トイレ在席表示器０１(IPv4アドレス)
                string strIndIpv4Addr01 = string.Empty;
                //トイレ在席表示器０１(IPv6アドレス)
                string strIndIpv6Addr01 = string.Empty;
                //トイレ在席表示器０１(諸元設定値)
                string strValue01 = string.Empty;

                //トイレ在席表示器０２(出力No.)
                string strIndOutputNo02 = string.Empty;
                //トイレ在席表示器０２(端末名称)
                string strIndTerminalName02 = string.Empty;
                //トイレ在席表示器０２(IPv4アドレス)
                string strIndIpv4Addr02 = string.Empty;
                //トイレ在席表示器０２(IPv6アドレス)
                string strIndIpv6Addr02 = string.Empty;
                //トイレ在席表示器０２(諸元設定値)
                string strValue02 = string.Empty;

                //トイレ在席表示器０３(出力No.)
                string strIndOutputNo03 = string.Empty;
                //トイレ在席表示器０３(端末名称)
                string strIndTerminalName03 = string.Empty;
                //トイレ在席表示器０３(IPv4アドレス)
                string strIndIpv4Addr03 = string.Empty;
                //トイレ在席表示器０３(IPv6アドレス)
                string strIndIpv6Addr03 = string.Empty;
                //トイレ在席表示器０３(諸元設定値)
                string strValue03 = string.Empty;

                //識別キーリスト
                List<string> arrKey = new List<string>();
                // Collects the keys already seen during the duplicate check at the end; it is
                // filled only in that loop.
                List<string> arrOutputN = new List<string>();


                //================================
                // 設定値取得
                //================================
                //トイレ在席表示器０１
                strIndOutputNo01 = SSCommon.TryParseString(m_ToiletLink.cmbIndOutputNo01.Text);
                // Both fields are read for each row before any check, so an empty row (no output
                // number, no name) passes without further work.
                strIndTerminalName01 = SSCommon.TryParseString(m_ToiletLink.txtIndTerminalName01.Text);
                string strIndNum01 = m_ToiletLink.lblIndNum01.Text;
                // A row must be either fully empty or have both an output number and a terminal
                // name. A name without an output number is rejected, and focus moves to that row's
                // output-number combo box.
                if (string.IsNullOrEmpty(strIndOutputNo01) && !string.IsNullOrEmpty(strIndTerminalName01))
                {
                    // The message joins the menu node text, the channel label, the row label
                    // (strIndNum followed by the row's own number label) and the label of the
                    // missing field, each separated by the bracket-close/hyphen-open pair. The
                    // result is then substituted for [ReplaceString] in the warning template.
                    strMsg = MainDataList.TreeMenuNodes["FU_TOILET_CONNECTED_CHANNEL"].NodeText;
                    strMsg = strMsg + LanguageData.CmnBracketsClose + LanguageData.CmnBracketsHyphenOpen + strChennel;
                    strMsg = strMsg + LanguageData.CmnBracketsClose + LanguageData.CmnBracketsHyphenOpen + strIndNum + strIndNum01;
                    strMsg = strMsg + LanguageData.CmnBracketsClose + LanguageData.CmnBracketsHyphenOpen + m_ToiletLink.lblIndOutputNo.Text;
                    strMsg = MessageCommon.MsgWarTermUpdate.Replace("[ReplaceString]", strMsg);
                    m_ToiletLink.cmbIndOutputNo01.Focus();
                    return blRet;
                }
                // An output number without a terminal name is rejected, and focus goes to the
                // row's selection button rather than to the name text box.
                if (!string.IsNullOrEmpty(strIndOutputNo01) && string.IsNullOrEmpty(strIndTerminalName01))
                {
                    strMsg = MainDataList.TreeMenuNodes["FU_TOILET_CONNECTED_CHANNEL"].NodeText;
                    strMsg = strMsg + LanguageData.CmnBracketsClose + LanguageData.CmnBracketsHyphenOpen + strChennel;
                    strMsg = strMsg + LanguageData.CmnBracketsClose + LanguageData.CmnBracketsHyphenOpen + strIndNum + strIndNum01;
                    strMsg = strMsg + LanguageData.CmnBracketsClose + LanguageData.CmnBracketsHyphenOpen + m_ToiletLink.lblIndTerminalName.Text;
                    strMsg = MessageCommon.MsgWarTermUpdate.Replace("[ReplaceString]", strMsg);
                    m_ToiletLink.btnIndSelection01.Focus();
                    return blRet;
                }
                // The address boxes are read only for a used row. GetTerminalNodeNo combines IPv4
                // and IPv6 into the address that must be registered. If it is not registered, the
                // message names the terminal and checking stops at this row.
                if (!string.IsNullOrEmpty(strIndOutputNo01))
                {
                    strIndIpv4Addr01 = SSCommon.TryParseString(m_ToiletLink.txtIndIpv4Addr01.Text);
                    strIndIpv6Addr01 = SSCommon.TryParseString(m_ToiletLink.txtIndIpv6Addr01.Text);
                    string strIndIpAddr01 = SSCommon.GetTerminalNodeNo(strIndIpv4Addr01, strIndIpv6Addr01);
                    if(!noErr.IsRegisteredIpAddress(strIndIpAddr01))
                    {
                        strMsg = MessageCommon.MsgComWarIpAddressUnregist.Replace("[ReplaceString]", m_ToiletLink.txtIndTerminalName01.Text);
                        m_ToiletLink.btnIndSelection01.Focus();
                        return blRet;
                    }
                }
                if (!string.IsNullOrEmpty(strIndOutputNo01))
                {
                    if ("1" == strIpVersion)
                    {
                        strValue01 = strIndOutputNo01 + "_" + strIndIpv4Addr01;
                    }
                    else
                    {
                        strValue01 = strIndOutputNo01 + "_" + strIndIpv6Addr01;
                    }
                    arrKey.Add(strValue01);
                }

                //トイレ在席表示器０２
                strIndOutputNo02 = SSCommon.TryParseString(m_ToiletLink.cmbIndOutputNo02.Text);
                // Row 02 goes through the same four steps as row 01 with its own controls. A
                // failure here returns false even though row 01 passed, and nothing is written
                // anywhere by this method.
                strIndTerminalName02 = SSCommon.TryParseString(m_ToiletLink.txtIndTerminalName02.Text);
                string strIndNum02 = m_ToiletLink.lblIndNum02.Text;
                // Same rule as row 01: a name with no output number sends focus to the row 02
                // combo box.
                if (string.IsNullOrEmpty(strIndOutputNo02) && !string.IsNullOrEmpty(strIndTerminalName02))
                {
                    strMsg = MainDataList.TreeMenuNodes["FU_TOILET_CONNECTED_CHANNEL"].NodeText;
                    strMsg = strMsg + LanguageData.CmnBracketsClose + LanguageData.CmnBracketsHyphenOpen + strChennel;
                    strMsg = strMsg + LanguageData.CmnBracketsClose + LanguageData.CmnBracketsHyphenOpen + strIndNum + strIndNum02;
                    strMsg = strMsg + LanguageData.CmnBracketsClose + LanguageData.CmnBracketsHyphenOpen + m_ToiletLink.lblIndOutputNo.Text;
                    strMsg = MessageCommon.MsgWarTermUpdate.Replace("[ReplaceString]", strMsg);
                    m_ToiletLink.cmbIndOutputNo02.Focus();
                    return blRet;
                }
                if (!string.IsNullOrEmpty(strIndOutputNo02) && string.IsNullOrEmpty(strIndTerminalName02))
                {
                    strMsg = MainDataList.TreeMenuNodes["FU_TOILET_CONNECTED_CHANNEL"].NodeText;
                    strMsg = strMsg + LanguageData.CmnBracketsClose + LanguageData.CmnBracketsHyphenOpen + strChennel;
                    strMsg = strMsg + LanguageData.CmnBracketsClose + LanguageData.CmnBracketsHyphenOpen + strIndNum + strIndNum02;
                    strMsg = strMsg + LanguageData.CmnBracketsClose + LanguageData.CmnBracketsHyphenOpen + m_ToiletLink.lblIndTerminalName.Text;
                    strMsg = MessageCommon.MsgWarTermUpdate.Replace("[ReplaceString]", strMsg);
                    m_ToiletLink.btnIndSelection02.Focus();
                    return blRet;
                }
                // Row 02's address is checked against the registered list only when it has an
                // output number.
                if (!string.IsNullOrEmpty(strIndOutputNo02))
                {
                    strIndIpv4Addr02 = SSCommon.TryParseString(m_ToiletLink.txtIndIpv4Addr02.Text);
                    strIndIpv6Addr02 = SSCommon.TryParseString(m_ToiletLink.txtIndIpv6Addr02.Text);
                    string strIndIpAddr02 = SSCommon.GetTerminalNodeNo(strIndIpv4Addr02, strIndIpv6Addr02);
                    if (!noErr.IsRegisteredIpAddress(strIndIpAddr02))
                    {
                        strMsg = MessageCommon.MsgComWarIpAddressUnregist.Replace("[ReplaceString]", m_ToiletLink.txtIndTerminalName02.Text);
                        m_ToiletLink.btnIndSelection02.Focus();
                        return blRet;
                    }
                }
                // Row 02's key follows the same IPv4/IPv6 choice, so its key is comparable with
                // row 01's.
                if (!string.IsNullOrEmpty(strIndOutputNo02))
                {
                    if ("1" == strIpVersion)
                    {
                        strValue02 = strIndOutputNo02 + "_" + strIndIpv4Addr02;
                    }
                    else
                    {
                        strValue02 = strIndOutputNo02 + "_" + strIndIpv6Addr02;
                    }
                    arrKey.Add(strValue02);
                }

                //トイレ在席表示器０３
                strIndOutputNo03 = SSCommon.TryParseString(m_ToiletLink.cmbIndOutputNo03.Text);
                // Row 03 is checked last, with the same order of checks as the rows above.
                strIndTerminalName03 = SSCommon.TryParseString(m_ToiletLink.txtIndTerminalName03.Text);
                string strIndNum03 = m_ToiletLink.lblIndNum03.Text;
                if (string.IsNullOrEmpty(strIndOutputNo03) && !string.IsNullOrEmpty(strIndTerminalName03))
                {
                    strMsg = MainDataList.TreeMenuNodes["FU_TOILET_CONNECTED_CHANNEL"].NodeText;
                    strMsg = strMsg + LanguageData.CmnBracketsClose + LanguageData.CmnBracketsHyphenOpen + strChennel;
                    strMsg = strMsg + LanguageData.CmnBracketsClose + LanguageData.CmnBracketsHyphenOpen + strIndNum + strIndNum03;
                    strMsg = strMsg + LanguageData.CmnBracketsClose + LanguageData.CmnBracketsHyphenOpen + m_ToiletLink.lblIndOutputNo.Text;
                    strMsg = MessageCommon.MsgWarTermUpdate.Replace("[ReplaceString]", strMsg);
                    m_ToiletLink.cmbIndOutputNo03.Focus();
                    return blRet;
                }
                if (!string.IsNullOrEmpty(strIndOutputNo03) && string.IsNullOrEmpty(strIndTerminalName03))
                {
                    strMsg = MainDataList.TreeMenuNodes["FU_TOILET_CONNECTED_CHANNEL"].NodeText;
                    strMsg = strMsg + LanguageData.CmnBracketsClose + LanguageData.CmnBracketsHyphenOpen + strChennel;
                    strMsg = strMsg + LanguageData.CmnBracketsClose + LanguageData.CmnBracketsHyphenOpen + strIndNum + strIndNum03;
                    strMsg = strMsg + LanguageData.CmnBracketsClose + LanguageData.CmnBracketsHyphenOpen + m_ToiletLink.lblIndTerminalName.Text;
                    strMsg = MessageCommon.MsgWarTermUpdate.Replace("[ReplaceString]", strMsg);
                    m_ToiletLink.btnIndSelection03.Focus();
                    return blRet;
                }
                // Row 03's registration check runs only when its output number is set.
                if (!string.IsNullOrEmpty(strIndOutputNo03))
                {
                    strIndIpv4Addr03 = SSCommon.TryParseString(m_ToiletLink.txtIndIpv4Addr03.Text);
                    strIndIpv6Addr03 = SSCommon.TryParseString(m_ToiletLink.txtIndIpv6Addr03.Text);
                    string strIndIpAddr03 = SSCommon.GetTerminalNodeNo(strIndIpv4Addr03, strIndIpv6Addr03);
                    if (!noErr.IsRegisteredIpAddress(strIndIpAddr03))
                    {
                        strMsg = MessageCommon.MsgComWarIpAddressUnregist.Replace("[ReplaceString]", m_ToiletLink.txtIndTerminalName03.Text);
                        m_ToiletLink.btnIndSelection03.Focus();
                        return blRet;
                    }
                }
                // Row 03 adds its key only when used, so arrKey holds between zero and three keys.
                if (!string.IsNullOrEmpty(strIndOutputNo03))
                {
                    if ("1" == strIpVersion)
                    {
                        strValue03 = strIndOutputNo03 + "_" + strIndIpv4Addr03;
                    }
                    else
                    {
                        strValue03 = strIndOutputNo03 + "_" + strIndIpv6Addr03;
                    }
                    arrKey.Add(strValue03);
                }

                //重複チェック
                foreach (string strKey in arrKey)
                {
                    if(arrOutputN.Contains(strKey))
                    {
                        strMsg = MainDataList.TreeMenuNodes["FU_TOILET_CONNECTED_CHANNEL"].NodeText;
                        strMsg = strMsg + LanguageData.CmnBracketsClose + LanguageData.CmnBracketsHyphenOpen + strChennel;
                        strMsg = MessageCommon.MsgWarTermUpdate.Replace("[ReplaceString]", strMsg);
                        return blRet;
                    }
                    arrOutputN.Add(strKey);
                }

                // Reached only when all three rows pass their checks and no key repeats.
                blRet = true;

            }
            catch (Exception)
            {
                // Rethrows unchanged, so a lookup failure such as a missing menu node key reaches
                // the caller with its stack intact.
                throw;
            }
            return blRet;
        }

        /// <summary>
        /// 共通チェック
        /// </summary>
        /// <param name="strMsg">エラーメッセージ</param>
        /// <returns>共通チェック<c>true</c>、<c>false</c></returns>
        public bool IsConsistency(ref string strMsg)
        {
            // No checks are made: this method returns true whenever the try block completes, and
            // strMsg is left as passed in.
            bool blRet = false;
            try
            {
                blRet = true;
            }
            catch (Exception ex)
            {
                // The class and method names are logged with the exception before it is rethrown
                // to the caller.
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
                throw;
            }
            return blRet;
        }

        /// <summary>
        /// 全端末共通データを画面の初期値に設定
        /// </summary>
        public void ClearTerminalData()
        {
            try
            {
                // Layout is suspended so the many panel updates below lead to a single layout
                // pass, which is resumed in finally.
                this.SuspendLayout();

                TerminalDataList datas = MainDataList.TerminalList;
                // The base record is indexed by the current terminal number with no existence
                // check before the lookup.
                TerminalBaseDataList baseData = MainDataList.TerminalBaseList[SSCommon.g_TerminalNumber];
                // The chime and recording schedules are kept in SCHED_CHIME.txt and SCHED_REC.txt, where the List View reads them
                SSCommon.IsScheduleDataReadChime(SSCommon.g_TerminalNumber, ref datas);
                // Both schedule reads fill datas by reference before any panel is cleared, so the
                // chime and recording panels below see the loaded schedules.
                SSCommon.IsScheduleDataReadRecording(SSCommon.g_TerminalNumber, ref datas);
                // The device type code must be a key of DeviceTypes. An unknown code throws a
                // plain Exception; the catch rethrows it, and finally still restores the
                // input-check flag and the layout.
                m_DeviceType = SSCommon.TBDataListRead(baseData, "BI_DEVICE_TYPE");
                if (!MainDataList.DeviceTypes.ContainsKey(m_DeviceType))
                {
                    throw new Exception();
                }
                m_AssociationKey = SSCommon.TBDataListRead(baseData, "BI_ASSOCIATION_KEY");
                m_DeviceTypeName = MainDataList.DeviceTypes[m_DeviceType].KeyName;
                // The release type is compared with "NewIX" by the camera helpers to choose column
                // visibility and number widths.
                m_ReleaseType = SSCommon.ChkReleaseType(baseData);

                // Stored in a form field. IsInputToiletLinkIndicator compares it with "1" to
                // choose IPv4 over IPv6 for its keys.
                strIpVersion = SSCommon.TDataListRead(datas, "NE_IP_VERSION");

                //画面部品の入力チェックを行わないように設定
                SSCommon.g_ControlUpdateValue = false;

                //キーロック設定
                ClearTerminalDataElect(datas, m_DeviceTypeName);
                //入力制御をする
                InputControlElect(m_ReleaseType, m_DeviceTypeName);

                //ホームネットワークカメラ連動
                ClearTerminalDataCamera(datas);
                //入力制御をする
                InputControlCamera();

                //呼出し応答保留設定
                ClearTerminalDataPaging(datas);
                //入力制御をする
                InputControlPaging();

                //トイレ呼出し設定
                ClearTerminalDataToiletCall(datas);
                //入力制御をする
                InputControlToiletCall();

                //メール定型文
                ClearTerminalDataMail(datas);
                //入力制御をする
                InputControlMail();

                //CGIコマンド設定
                ClearTerminalDataCgi(datas);

                //外部連動端子設定
                ClearTerminalDataSif(datas);
                //入力制御をする
                InputControlSif();

                //RX設定
                ClearTerminalDataRecording(datas);
                //入力制御をする
                InputControlRecording(datas);

                //在席位置情報設定
                ClearTerminalDataLocation(datas);
                //入力制御をする
                InputControlLocation();

                //チャイム設定
                ClearTerminalDataChime(datas);
                //入力制御をする
                InputControlChime();

                //CSR設定
                ClearTerminalDataCsr(baseData);

                //WEB機能設定
                ClearTerminalDataHTTPS();

                //IEEE802設定
                ClearTerminalDataIEEE802(datas);
                //入力制御をする
                InputControlIEEE802();

                //画面表示ビューモード設定
                ClearTerminalDataScreenMode(datas);
                //入力制御をする
                InputControlScreenMode();

                //トイレ連動設定
                ClearTerminalDataToiletLink(datas, "1");
                //入力制御をする
                InputControlToiletLink();

                //列の整列と色設定を行う
                m_Elect.m_Grid.SetColsTextAlign();
                // Forces the individual schedule calendar to repaint with the chime data loaded
                // above.
                m_Chime.cldIndividualSchedule.Invalidate();
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                //画面部品の入力チェックを行うように設定
                SSCommon.g_ControlUpdateValue = true;

                // ResumeLayout(false) skips an immediate layout, and PerformLayout then runs it
                // once.
                this.ResumeLayout(false);
                this.PerformLayout();
            }
        }

        /// <summary>
        /// パブリックデータベース内データリストをキーロック設定の初期値に設定
        /// </summary>
        /// <param name="datas">パブリックデータベース内データリスト</param>
        /// <param name="strTermType">端末の機種</param>
        private void ClearTerminalDataElect(TerminalDataList datas, string strTermType)
        {
            try
            {
                //描画を一時的に止める
                m_Elect.m_Grid.BeginUpdate();

                // The notes label is shown only when the system contains both IX and new IX
                // stations.
                if (MainDataList.SystemData.IxStationExist && MainDataList.SystemData.NewIxStationExist)
                {
                    m_Elect.lblNotes.Visible = true;
                }
                else
                {
                    m_Elect.lblNotes.Visible = false;
                }

                //キーロック時間範囲を設定する
                if ("IX-MV" != strTermType)
                {
                    // Row 1, column 2 of the header holds the allowed key-lock time range text.
                    // IX-MV shows a different range text from every other model.
                    m_Elect.m_Grid.SetData(1, 2, LanguageData.DtlValidation_24);
                }
                else
                {
                    m_Elect.m_Grid.SetData(1, 2, LanguageData.DtlValidation_06);
                }

                //グリッドの見出し以外をクリア
                m_Elect.m_Grid.Rows.Count = 2;

                // Width of the zero-filled row number, derived from the largest count 9999.
                int intLen = SSCommon.GetMaximumNumberOfDisplayDigits(9999);

                //行
                string number = string.Empty;
                //端末No
                string strTermId = string.Empty;
                //端末名
                string strDeviceName = string.Empty;
                //設置場所
                string strLocation = string.Empty;
                //種別
                string strDeviceType = string.Empty;
                //表示文字列
                string strWk = string.Empty;
                List<string> arrAddBook = null;
                //アドレス帳（個別Ｎｏ）
                string strLockNo = string.Empty;
                //端末基本情報
                TerminalBaseDataList baseData = null;
                //個別No(開放ロック)
                string strWkLock = string.Empty;
                // Data rows start after the fixed header rows. newRowCnt advances only when a row
                // is actually added, so skipped terminals leave no gaps in numbering.
                int newRowCnt = m_Elect.m_Grid.Rows.Fixed;
                // Each unlock entry key is a terminal number. Empty keys, and keys missing from
                // the base list, add no row.
                foreach (string key in datas.UnlockSet.Keys)
                {
                    // 端末No.が0でなく端末基本リストに存在する場合
                    if (!string.IsNullOrEmpty(key) && MainDataList.TerminalBaseList.ContainsKey(key))
                    {
                        baseData = MainDataList.TerminalBaseList[key];
                        // Indexing DeviceTypes throws if this terminal's stored device type code
                        // is unknown.
                        string deviceType = MainDataList.DeviceTypes[SSCommon.TBDataListRead(baseData, "BI_DEVICE_TYPE")].KeyName;
                        // ドアチャイム子機は設定対象としない
                        // スピーカーマイクュニット機能(以前のスピーカーマイクは)は設定対象にしない
                        if ("IXW-MA" != deviceType && "IX-SPMIC" != deviceType)
                        {
                            // The displayed number is 1-based: the first data row, at index Fixed,
                            // gives (Fixed + 1) - Fixed = 1, zero-filled to intLen digits.
                            number = SSCommon.ZeroFillFormat((newRowCnt + 1) - m_Elect.m_Grid.Rows.Fixed, intLen);
                            strTermId = key;
                            strDeviceName = SSCommon.TBDataListRead(baseData, "BI_DEVICE_NAME");
                            strLocation = SSCommon.TBDataListRead(baseData, "BI_LOCATION");
                            strDeviceType = Device.GetCompatibleTypeName(SSCommon.TBDataListRead(baseData, "BI_DEVICE_TYPE"));

                            m_Elect.m_Grid.Rows.Add();
                            // Column 0 shows number, terminal number, name, location and
                            // compatible type separated by " / ". Column 3 holds the bare terminal
                            // number.
                            strWk = number + " / " + strTermId + " / " + strDeviceName + " / " + strLocation + " / " + strDeviceType;
                            m_Elect.m_Grid.SetData(newRowCnt, 0, strWk);
                            m_Elect.m_Grid.SetData(newRowCnt, 3, strTermId);
                            // Columns 1 and 2 take the editable colour; column 2 is the column
                            // whose header holds the time range.
                            m_Elect.m_Grid.Cols[1].StyleNew.BackColor = SSConst.m_ColorEditable;
                            m_Elect.m_Grid.Cols[2].StyleNew.BackColor = SSConst.m_ColorEditable;
                            //パブリックデータベース内データリストにアドレス帳キーが存在する場合
                            if (datas.AddressBook.ContainsKey(key) && datas.UnlockSet.ContainsKey(key) && MainDataList.TerminalBaseList.ContainsKey(key))
                            {
                                // The unlock entry is split into items: item 0 is the lock number
                                // code and item 1 is the value shown in column 2.
                                arrAddBook = SSCommon.SubStringData(datas.UnlockSet[key]);
                                strLockNo = SSCommon.GetArrayItem(arrAddBook, 0);
                                // An empty code leaves column 1 blank. Any other code is mapped to
                                // its combo box display text.
                                if (string.IsNullOrEmpty(strLockNo))
                                {
                                    //個別No(開放ロック)
                                    strWkLock = string.Empty;
                                }
                                else
                                {
                                    //個別No(開放ロック)
                                    strWkLock = ComboBoxItems.UnlockSet[strLockNo];
                                }
                                m_Elect.m_Grid.SetData(newRowCnt, 1, strWkLock);
                                m_Elect.m_Grid.SetData(newRowCnt, 2, SSCommon.GetArrayItem(arrAddBook, 1));
                                // Column 2 of this row is coloured as uneditable when the lock
                                // code is "1" or the compatible type is IX-SOFT.
                                if ("1" == strLockNo || "IX-SOFT" == strDeviceType)
                                {
                                    m_Elect.m_Grid.GetCellRange(newRowCnt, 2).StyleNew.BackColor = SSConst.m_ColorUnEditable;
                                }
                            }

                            // 行をカウント
                            newRowCnt += 1;
                        }
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                //描画を再開
                m_Elect.m_Grid.EndUpdate();
            }
        }

        /// <summary>
        /// ホームネットワークカメラ連動 初回配信イベントの諸元情報を初期化
        /// </summary>
        private void ClearTerminalNwCameraEventData()
        {
            // Rebuilds only the event grid and leaves the profile grid as it is. Unlike the panel
            // helpers called from ClearTerminalData, it sets and restores g_ControlUpdateValue on
            // its own.
            BaseGrid girdEvent = m_Camera.gdEvent;
            try
            {
                TerminalDataList datas = MainDataList.TerminalList;

                // 制御停止
                SSCommon.g_ControlUpdateValue = false;

                // ホームネットワークカメラ連動 カメラ動作イベント設定 する端末を選択
                girdEvent.BeginUpdate();
                // Keeps only the header row. Event rows are rebuilt only for interphone models,
                // through the IX loader for IX terminals and through the new IX loader otherwise.
                girdEvent.Rows.Count = 1;
                if (Device.IsInterphone(m_DeviceTypeName))
                {
                    if (Device.IsIxTerminal(m_DeviceTypeName))
                    {
                        // IX親子対象端末
                        ClearTerminalDataCameraEventIx(datas);
                    }
                    else
                    {
                        // NewIX対象端末
                        ClearTerminalDataCameraEventNewIx(datas);
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                // EndUpdate runs in finally so the grid resumes drawing even when a loader throws.
                girdEvent.EndUpdate();
                // 制御開始
                SSCommon.g_ControlUpdateValue = true;
            }
        }

        /// <summary>
        /// パブリックデータベース内データリストをホームネットワークカメラ連動の初期値に設定
        /// </summary>
        /// <param name="datas">パブリックデータベース内データリスト</param> 
        private void ClearTerminalDataCamera(TerminalDataList datas)
        {
            BaseGrid girdPro = m_Camera.gdProfile;
            BaseGrid girdEvent = m_Camera.gdEvent;
            try
            {
                //ホームネットワークカメラ連動 プロファイル一覧
                girdPro.BeginUpdate();
                //ホームネットワークカメラ連動 カメラ動作イベント設定
                girdEvent.BeginUpdate();
                // Both grids are cut back to their single header row before they are refilled.
                girdPro.Rows.Count = 1;
                girdEvent.Rows.Count = 1;
                // Columns 3 through 10 of the event grid are shown only for a NewIX release.
                // Column 3's current visibility stands for the whole group, so the loop runs only
                // when that visibility must change.
                bool bolNewIX = ("NewIX" == m_ReleaseType);
                if (bolNewIX != girdEvent.Cols[3].Visible)
                {
                    // 初回配信イベント
                    // 「関連するスケジュールNo」「カメラリンクルールNo」以外
                    for (int line = 3; line <= 10; line++)
                    {
                        girdEvent.Cols[line].Visible = bolNewIX;
                    }
                }


                // 対象が親機 または 玄関機 である場合
                if (Device.IsInterphone(m_DeviceTypeName))
                {
                    //ホームネットワークカメラ連動 プロファイル一覧 カメラ動作マスタ設定する
                    ClearTerminalDataCameraProfile(datas);

                    //ホームネットワークカメラ連動 プロファイル一覧 する端末を選択
                    if (!Device.IsIxTerminal(m_DeviceTypeName))
                    {
                        // For non-IX interphones, the event sounds live in the editor of grid
                        // column 4, so the panel-level sound combo box is emptied.
                        ClearTerminalDataCameraEventNewIx(datas);
                        //案内音リストをクリア
                        m_Camera.cmbEventSound.Items.Clear();
                    }
                    else
                    {
                        // IX interphones use the panel-level combo box, which lists the default
                        // sounds first and then the uploaded user sounds.
                        ClearTerminalDataCameraEventIx(datas);
                        // 標準サウンドを登録
                        List<String> soundData = new List<string>(ComboBoxItems.DefaultSound.Values.ToArray());

                        // それ以外の場合はアップロードサウンドデータをリストに表示
                        soundData = SSCommon.CreateSoundsList(datas.UserSounds, soundData);
                        m_Camera.cmbEventSound.Items.Clear();
                        m_Camera.cmbEventSound.Items.AddRange(soundData.ToArray());

                        // 案内音種別
                        string e_tone = SSCommon.TDataListRead(datas, "FU_NW_CAMERA_REPORT_TONE");
                        // 案内音設定値
                        string e_tone2 = SSCommon.TDataListRead(datas, "FU_NW_CAMERA_REPORT_TONE_VER2");

                        // The stored tone type and tone value together select the name to show.
                        // When no name is found, the selection is cleared with index -1.
                        string strEventToneName = GetSoundNameIx(e_tone, e_tone2);
                        if (string.IsNullOrEmpty(strEventToneName))
                        {
                            m_Camera.cmbEventSound.SelectedIndex = -1;
                        }
                        else
                        {
                            m_Camera.cmbEventSound.SelectedItem = strEventToneName;
                        }
                    }
                    // 案内音鳴動回数
                    m_Camera.cmbEventSoundCount.SelectedValue = SSCommon.TDataListRead(datas, "FU_NW_CAMERA_REPORT_TONE_COUNT");
                }
                //ホームネットワークカメラ連動 プロファイル一覧 NewIXの場合

                bool bolNewIxInterphone = Device.IsNewIXInterphone(m_DeviceTypeName);
                // The range and notes labels are shown only for new IX interphones.
                m_Camera.lblIDRange.Visible = bolNewIxInterphone;
                m_Camera.lblPasswordRange.Visible = bolNewIxInterphone;
                m_Camera.lblCallNumberRange.Visible = bolNewIxInterphone;
                m_Camera.lblCallNumberNotes.Visible = bolNewIxInterphone;

                //ホームネットワークカメラ連動 カメラ動作イベント設定 一覧のカーソルを未設定にします
                girdEvent.Row = -1;
                // Row and column -1 leave no cell selected. The view then scrolls back to the top
                // row and to column 1.
                girdEvent.Col = -1;
                girdEvent.TopRow = 0;
                girdEvent.LeftCol = 1;
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                // Both EndUpdate calls run in finally, matching the two BeginUpdate calls at the
                // top.
                girdPro.EndUpdate();
                girdEvent.EndUpdate();
            }
        }

        /// <summary>
        /// パブリックデータベース内データリストをホームネットワークカメラ連動のプロファイル一覧の初期値に設定
        /// </summary>
        /// <param name="datas">パブリックデータベース内データリスト</param> 
        private void ClearTerminalDataCameraProfile(TerminalDataList datas)
        {
            BaseGrid girdPro = m_Camera.gdProfile;
            try
            {
                C1.Win.C1FlexGrid.CellRange cr;

                //カメラ動作マスタ数
                int intLen = SSCommon.GetMaximumNumberOfDisplayDigits(("NewIX" == m_ReleaseType) ? 500 : 50);

                //「内蔵カメラ」のリストを取得
                Dictionary<int, List<string>> dicVdeoFileList = SSCommon.ReadInternalProfileList(m_DeviceType);

                //プロファイルアドレスリスト
                foreach (int rowNo in datas.NwCameraAddressBook.Keys)
                {
                    // Address book entries with no items are skipped.
                    if (0 < datas.NwCameraAddressBook[rowNo].Count)
                    {
                        string strSet = SSCommon.GetArrayItem(datas.NwCameraAddressBook[rowNo], 0);
                        int intSet = SSCommon.TryParseInt32(strSet);
                        // Item 0 is the profile number. It is re-padded when its length differs
                        // from intLen; for example, "7" becomes "007" if intLen is 3.
                        if (strSet.Length != intLen)
                        {
                            // 文字列のゼロフィルが入っていない場合は、生成する
                            strSet = SSCommon.ZeroFillFormat(intSet, intLen);
                        }
                        // Only profile numbers found in the internal list become rows; any other
                        // entry is left out of the grid.
                        if (dicVdeoFileList.ContainsKey(intSet))
                        {
                            //内蔵プロファイルＮｏ対応する内容
                            string strListName = SSCommon.GetArrayItem(datas.NwCameraAddressBook[rowNo], 1);

                            List<String> list = new List<String>();
                            if (dicVdeoFileList.ContainsKey(intSet))
                            {
                                list = dicVdeoFileList[intSet];
                            }
                            // Each row gets its own drop-down-list editor holding the choices for
                            // its profile number.
                            ComboBox cbo = new ComboBox();
                            cbo.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9F);
                            cbo.DropDownStyle = ComboBoxStyle.DropDownList;
                            cbo.Items.AddRange(list.ToArray());
                            girdPro.Rows.Add();
                            int intRow = girdPro.Rows.Count - 1;
                            // Column 0 shows the row's position, not the stored profile number.
                            // Before each Add the grid has intRow rows, so the first data row is
                            // index 1 and shows 1 zero-filled.
                            girdPro.SetData(intRow, 0, SSCommon.ZeroFillFormat((intRow - 1 + 1), intLen));
                            girdPro.SetData(intRow, 1, strListName);
                            cr = girdPro.GetCellRange(intRow, 2);
                            cr.StyleNew.Editor = cbo;
                            // Column 2 starts empty. It then takes item 2 of the first video
                            // setting whose item 0 parses to this profile number.
                            girdPro.SetData(intRow, 2, (object)string.Empty);
                            if (0 < datas.NwCameraVideoSet.Count)
                            {
                                foreach (int vKey in datas.NwCameraVideoSet.Keys)
                                {
                                    if ((0 < datas.NwCameraVideoSet[vKey].Count))
                                    {
                                        if (intSet == SSCommon.TryParseInt32(SSCommon.GetArrayItem(datas.NwCameraVideoSet[vKey], 0)))
                                        {
                                            girdPro.SetData(intRow, 2, (object)SSCommon.GetArrayItem(datas.NwCameraVideoSet[vKey], 2));
                                            break;
                                        }
                                    }
                                }
                            }
                            // The padded stored profile number is kept as user data on column 0,
                            // separate from the displayed row number.
                            girdPro.SetUserData(intRow, 0, strSet);
                        }

                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// パブリックデータベース内データリストをホームネットワークカメラ連動のイベント設定の初期値に設定
        /// </summary>
        /// <param name="datas">パブリックデータベース内データリスト</param>
        private void ClearTerminalDataCameraEventIx(TerminalDataList datas)
        {
            try
            {
                //端末数
                int intColval = SSCommon.GetMaximumNumberOfDisplayDigits(50);
                //連動数
                int intRowval = SSCommon.GetMaximumNumberOfDisplayDigits(50);

                foreach (int lineNo in datas.NwCameraInterLock.Keys)
                {
                    // Each interlock line becomes event-grid data through SetCameraEventOneData,
                    // which receives both padding widths.
                    SetCameraEventOneData(datas, lineNo, intColval, intRowval);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// パブリックデータベース内データリストをホームネットワークカメラ連動のイベント設定の初期値に設定
        /// </summary>
        /// <param name="datas">パブリックデータベース内データリスト</param>
        private void ClearTerminalDataCameraEventNewIx(TerminalDataList datas)
        {
            BaseGrid girdEvent = m_Camera.gdEvent;

            try
            {
                //端末数
                int intColval = SSCommon.GetMaximumNumberOfDisplayDigits(50);
                //連動数
                int intRowval = SSCommon.GetMaximumNumberOfDisplayDigits(500);

                // 標準サウンドを登録
                List<String> soundData = SSCommon.CreateDefaultSoundsListVer3(m_DeviceTypeName);

                // それ以外の場合はアップロードサウンドデータをリストに表示
                soundData = SSCommon.CreateSoundsList(datas.UserSounds, soundData);

                // Column 4's editor is expected to be a ComboBox. The as-cast yields null for any
                // other editor, and the Clear call on the next line would then throw.
                ComboBox cboEventSoundIx = (girdEvent.Cols[4].Editor as ComboBox);
                cboEventSoundIx.Items.Clear();
                cboEventSoundIx.Items.AddRange(soundData.ToArray());

                foreach (int lineNo in datas.NwCameraInterLock.Keys)
                {
                    // Rows are added after the sound list is set, so every event row's sound
                    // column offers the same refreshed choices.
                    SetCameraEventOneData(datas, lineNo, intColval, intRowval);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion
    }
}
