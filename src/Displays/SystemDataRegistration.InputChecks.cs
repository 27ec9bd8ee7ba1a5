/*
 * Validates the system data registration screen's grids before saving, writes user sound rows into
 * terminal data, and resets every tab from the data loaded from the server. IsInputData runs six
 * checks in a fixed order: interphone address book, IP terminal address book, combined entry
 * count, network cameras, groups and user sounds. It stops at the first check that fails, and one
 * message string passed by reference carries that check's text back. Most checks paint failing
 * cells with the error color and reset the others to the editable color. SaveUserSoundData
 * rebuilds the user sound entries from the grid. ClearTerminalData reads the device type, release
 * type and extend mode that later checks depend on, then clears and rebuilds each tab while
 * control change events are suppressed.
 */
using C1.Win.C1FlexGrid;
using SupportTool.Commons;
using SupportTool.ConfigFiles;
using SupportTool.Controls;
using System;
using System.IO;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Net;
using System.Reflection;
using System.Windows.Forms;

namespace SupportTool.Displays
{
    public partial class SystemDataRegistration : SupportTool.Forms.ChildDisplay
    {
        /// <summary>グループ一覧の行（列はグループ）</summary>
        private enum GROUP_GRID_COL { GROUP_LIST_NO = 4, GROUP_LIST_NAME, GROUP_LIST_READ, TERM_COUNT }

        /// <summary>グループ一覧のグループ番号行</summary>
        private enum GROUP_INFO_COL { FLG = 2 }

        /// <summary>
        /// ユーザー音データの登録
        /// </summary>
        /// <param name="datas">ターミナルデータリスト</param>
        /// <param name="datasBase">ターミナルデータリストBase</param>
        private void SaveUserSoundData( ref TerminalDataList datas, TerminalBaseDataList datasBase )
        {
            // The catch below only rethrows, so any exception reaches the caller with its stack
            // trace intact and UserSounds may be left partly rebuilt.
            try
            {
                //ユーザー音データクリア 
                datas.UserSounds.Clear();

                // Starts after the fixed header rows, so only data rows are saved.
                for ( Int32 i = m_UserSound.SoundListGrid.Rows.Fixed; i < m_UserSound.SoundListGrid.Rows.Count; i++ )
                {
                    // Rows with an empty BELL cell are skipped, so after the Clear above they are
                    // absent from UserSounds.
                    if ( !String.IsNullOrEmpty(SSCommon.TryParseString(m_UserSound.SoundListGrid.GetData( i, (int)UserSound.SD_GRID_COL.BELL ))) )
                    {
                        // FILE_PATH can hold a full path to a file on disk or just a name stored
                        // earlier; the branch below tells the two apart by checking whether the
                        // file exists.
                        String strFilePath = SSCommon.TryParseString(m_UserSound.SoundListGrid.GetData(i, (int)UserSound.SD_GRID_COL.FILE_PATH));

                        // User音データ登録（呼出音1～ | フレンドリ名称 | 装置へインポートするWAVファイル名 | カスタム通知音）
                        List<String> cells = new List<String>();
                        // The cell list is positional: HIDDEN_FILE_NAME first, BELL second, then
                        // the file name and the custom flag, four entries in all.
                        cells.Add(SSCommon.TryParseString( m_UserSound.SoundListGrid.GetData(i, (int)UserSound.SD_GRID_COL.HIDDEN_FILE_NAME)));
                        cells.Add(SSCommon.TryParseString( m_UserSound.SoundListGrid.GetData(i, (int)UserSound.SD_GRID_COL.BELL)));

                        //ﾌｧｲﾙﾊﾟｽが空または存在しない場合は、そのままの値を設定する。
                        if( String.IsNullOrEmpty( strFilePath ) || !File.Exists( strFilePath ) )
                        {   
                            // An empty path or a missing file is stored unchanged, so a name saved
                            // earlier keeps its value.
                            cells.Add(strFilePath);
                        }
                        else
                        {
                            // For a file that exists only the name is kept. For example
                            // "C:\snd\door.wav" becomes "door.wav", the same reduction that
                            // CheckUserSoundData uses for its duplicate test.
                            cells.Add(Path.GetFileName(strFilePath));
                        }

                        // The custom notification flag is stored as the string "1" when the check
                        // box is checked and "0" otherwise.
                        if ( m_UserSound.SoundListGrid.GetCellCheck( i, (int)UserSound.SD_GRID_COL.CUSTOM ) == CheckEnum.Checked )
                        {
                            cells.Add("1");
                        }
                        else
                        {
                            cells.Add("0");
                        }

                        // Entries are keyed by grid row index, so keys start at Rows.Fixed and
                        // skip rows whose BELL cell was empty.
                        datas.UserSounds.Add( i, cells );
                        // ファイルチェック
                        if( File.Exists( strFilePath ) )
                        {
                            // ファイル取込
                            SSCommon.CopySoundFile( datas, datasBase, strFilePath );

                        }

                        // FILE_NAME is emptied only after the copy above has used the full path;
                        // clearing it earlier would make no difference to the copy, which reads
                        // strFilePath.
                        m_UserSound.SoundListGrid.SetData( i, (int)UserSound.SD_GRID_COL.FILE_NAME, String.Empty );

                    }

                }

            }
            catch ( Exception )
            {
                // Rethrows unchanged; logging is left to the caller.
                throw;
            }
        }

        /// <summary>
        /// システムデータ登録の入力データをチェックする。
        /// </summary>
        /// <param name="SqlConn">DBコネクション</param>
        ///  <param name="strMsg">エラーメッセージ</param>
        /// <returns>入力チェック結果(OK:true,NG:false)</returns>

        public Boolean IsInputData(SQLiteConnection SqlConn, ref String strMsg )
        {
            #region Variables

            // Starts false, so every early return below reports failure.
            Boolean bResult = false;

            #endregion

            // Check order matters: the count check needs both address grids to pass first, and
            // each check's message replaces strMsg, so only the first failure is reported.
            try
            {
                //インターホン名称登録グリッドユーザ情報の入力データをチェックする。
                if ( !CheckAddressInterphoneListData(SqlConn, ref strMsg ) )
                {
                    // strMsg already holds this check's message; the later checks do not run.
                    return bResult;
                }

                //IP端末名称登録グリッドユーザ情報の入力データをチェックする。
                if ( !CheckAddressIPTerminalListData( SqlConn, ref strMsg ) )
                {
                    return bResult;
                }

                // 共通定義情報「アドレス帳登録数 」を超えているかチェックを行う
                if ( !CheckNumberOfTerminalsInAddressBook( ref strMsg ) )
                {
                    // Counts interphone and IP terminal rows together against the address book
                    // limit.
                    return bResult;
                }

                //ネットワークカメラ名称登録グリッドユーザ情報の入力データをチェックする。
                if ( !CheckAddressNetworkCameraListData( ref strMsg ) )
                {
                    // On success, the count check above leaves strMsg empty. The camera and group
                    // checks rely on that, because they never clear it themselves.
                    return bResult;
                }

                // グループ名称登録グリッドユーザ情報の入力データをチェックする。
                if ( !CheckGroupData( ref strMsg ) )
                {
                    return bResult;
                }
                // ユーザー音登録グリッドユーザ情報の入力データをチェックする。
                if ( !CheckUserSoundData( ref strMsg ) )
                {
                    return bResult;
                }

                // Reached only when all six checks pass.
                bResult = true;

            }
            catch ( Exception ex )
            {
                // Reported through SSCommon.MessageError with the class and method name, then
                // rethrown so the caller still sees the exception.
                SSCommon.MessageError( this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex );
                throw;
            }

            return bResult;
        }

        /// <summary>
        /// インターホン名称登録グリッドユーザ情報のチェック
        /// </summary>
        /// <param name="SqlConn">DBコネクション</param>
        /// <param name="strMsg">エラーメッセージ</param>
        /// <returns>OKの場合はTrue,NGの場合はfalse</returns>

        private Boolean CheckAddressInterphoneListData(SQLiteConnection SqlConn, ref String strMsg )
        {
            #region Variables

            // False until every row has passed both loops below.
            Boolean bResult = false;
            CellRange objCR;
            BaseGrid objGrid = m_Address.gdInterphoneList;
            // Cleared on entry because a non-empty strMsg is the failure signal tested after each
            // loop.
            strMsg = String.Empty;

            #endregion

            try
            {
                //エラー共通クラスのインスタンス化
                ErrChkCommon objErrchk = new ErrChkCommon();
                // Declared outside the loop so that, after a break, the type and IP of the failing
                // row are still available to pick the message template.
                String strIpAddress = String.Empty;
                String strSetunitType = String.Empty;
                String strSipPrimary = string.Empty;
                TerminalBaseDataList datasBase = null;


                // Interphone data rows start at row 5 in this grid.
                for ( Int32 i = 5; i < objGrid.Rows.Count; i++ )
                {
                    strSetunitType = SSCommon.TryParseString(objGrid.GetData(i, (Int32)AddressBook.ADDLBL_GRID_COL.TYPE));
                    strIpAddress = SSCommon.TryParseString( objGrid.GetData( i, (Int32)AddressBook.ADDLBL_GRID_COL.IP ) );

                    // Rows whose type equals the AddLblGrid_2 caption must have an IP address that
                    // IsRegisteredIpAddress accepts.
                    if( strSetunitType == SSConstLanguage.LanguageData.AddLblGrid_2 )
                    {
                        //IPアドレスチェック
                        if ( !objErrchk.IsRegisteredIpAddress(strIpAddress) )
                        {
                                // The error color goes on the TYPE cell of the row, not on the IP
                                // cell.
                                objCR = objGrid.GetCellRange( i, (int)AddressBook.ADDLBL_GRID_COL.TYPE );
                                objCR.StyleNew.BackColor = SSConst.m_ColorErr;
                                // The raw IP is stored here only as a flag; the full message is
                                // built after the loop.
                                strMsg = strIpAddress;
                                // Stops at the first bad row, so strSetunitType and strIpAddress
                                // still describe that row at the message step.
                                break;
                        }
                    }
                    else if ( strSetunitType == "SIP" )
                    {
                        strIpAddress = SSCommon.TryParseString( objGrid.GetData( i, (Int32)AddressBook.ADDLBL_GRID_COL.IP ) );
                        // The terminal base data is looked up by the row's IP address.
                        datasBase = MainDataList.TerminalBaseList[ strIpAddress ];
                        String strPrimarySip = String.Empty;
                        // Only the exact string "IPv4" reads the IPv4 primary SIP key; any other
                        // Transmission value reads the IPv6 key.
                        if (MainDataList.SystemData.Transmission == "IPv4")
                        {
                            strPrimarySip = SSCommon.TBDataListRead(datasBase, "NE_IPV4_PRIMARY_SIP_ADDR");
                        }
                        else
                        {
                            strPrimarySip = SSCommon.TBDataListRead(datasBase, "NE_IPV6_PRIMARY_SIP_ADDR");
                        }
                        // A SIP row whose terminal has no primary SIP address for the active
                        // transmission fails.
                        if (String.IsNullOrEmpty(strPrimarySip))
                        {
                            objCR = objGrid.GetCellRange(i, (int)AddressBook.ADDLBL_GRID_COL.TYPE);
                            objCR.StyleNew.BackColor = SSConst.m_ColorErr;
                            strMsg = strIpAddress;
                            break;
                        }

                    }
                }

                // A non-empty strMsg here can only come from a break in the first loop.
                if ( !String.IsNullOrEmpty( strMsg ) )
                {
                    // The type left over from the breaking row selects the template. For example,
                    // a SIP row gets the primary SIP message, and any other type gets the
                    // unregistered IP message.
                    if ( strSetunitType == "SIP" )
                    {
                        // The "[ReplaceString]" placeholder is filled with the failing row's IP
                        // address.
                        strMsg = MessageCommon.MsgComWarSipPrimaryAddressUnregist.Replace( "[ReplaceString]", strIpAddress );
                    }
                    else
                    {
                        strMsg = MessageCommon.MsgComWarIpAddressUnregist.Replace( "[ReplaceString]", strIpAddress );
                    }
                }
                else
                {
                    //ネットワークカメラ番号の範囲チェック
                    for ( Int32 i = 5; i < objGrid.Rows.Count; i++ )
                    {
                        //対象セルを編集可能色に設定
                        objCR = objGrid.GetCellRange( i, (Int32)AddressBook.ADDLBL_GRID_COL.IPCAM );
                        // Every camera cell is reset to editable first, so error colors left by an
                        // earlier run disappear for rows that now pass.
                        objCR.StyleNew.BackColor = SSConst.m_ColorEditable;

                        // The camera number is validated only on rows that have a type.
                        if ( !String.IsNullOrEmpty( SSCommon.TryParseString( objGrid.GetData( i, (Int32)AddressBook.ADDLBL_GRID_COL.TYPE ) ) ) )
                        {
                            String strValue = SSCommon.TryParseString( objGrid.GetData( i, (Int32)AddressBook.ADDLBL_GRID_COL.IPCAM ) );

                            //対象セルの値が空でなく、且つ該当するカメラが存在しないである場合
                            if ( !String.IsNullOrEmpty( strValue ) )
                            {
                                // The camera number is checked through the database connection for
                                // the current terminal number.
                                if ( !SSCommon.CheckInputNwCameraData( SqlConn, SSCommon.g_TerminalNumber, strValue ) )
                                {
                                    // The loop does not break, so every failing cell is marked and
                                    // strMsg keeps the message of the last failing row.
                                    strMsg = MessageCommon.MsgComWarCameraNotFound;
                                    objCR.StyleNew.BackColor = SSConst.m_ColorErr;
                                }
                            }
                        }
                        else
                        {
                            //対象セルの値が空でなく、且つインターホン種別が空である場合
                            if ( !String.IsNullOrEmpty( SSCommon.TryParseString( objGrid.GetData( i, (Int32)AddressBook.ADDLBL_GRID_COL.IPCAM ) ) ) )
                            {
                                // A camera number on a row with no type is an error. The message
                                // names the Code5 caption of the CONS_SELECT header.
                                strMsg = MessageCommon.MsgComWarNotRelatedSetting.Replace( "[ReplaceString]", MainDataList.HeaderCaptions[ "CONS_SELECT" ].Code5 );
                                objCR.StyleNew.BackColor = SSConst.m_ColorErr;
                            }

                        }

                    }
                }

                // Any message from either loop fails the check. The grid gets focus, but no cell
                // is selected here.
                if ( !String.IsNullOrEmpty( strMsg ) )
                {
                    objGrid.Focus();
                    return bResult;
                }

                bResult = true;

            }
            catch ( Exception )
            {
                throw;
            }

            return bResult;
        }

        /// <summary>
        /// IP端末名称登録グリッドユーザ情報のチェック
        /// </summary>
        /// <param name="SqlConn">DBコネクション</param>
        /// <param name="strMsg">エラーメッセージ</param>
        /// <returns>OKの場合はTrue,NGの場合はfalse</returns>

        private Boolean CheckAddressIPTerminalListData(SQLiteConnection SqlConn, ref String strMsg )
        {
            #region Variables

            Boolean bResult = false;
            CellRange objCR;
            // This grid's data rows start at row 1.
            BaseGrid objGrid = m_Address.gdIpTerminalList;
            strMsg = String.Empty;
            // Row and column of the cell to select on failure; -1 means nothing has been recorded
            // yet.
            Int32 iErrorColRow = -1;
            Int32 iErrorCol = -1;

            String strPrimarySip = String.Empty;
            String strFreeword = String.Empty;

            #endregion

            try
            {
                //エラー共通クラスのインスタンス化
                ErrChkCommon objErrchk = new ErrChkCommon();

                //対象列を編集可能色に設定
                objGrid.Cols[ (Int32)AddressBook.ADDIP_GRID_COL.TYPE ].StyleNew.BackColor = SSConst.m_ColorEditable;
                // Each row is checked, and the loop never breaks, so all offending cells are
                // colored.
                for ( Int32 i = 1; i < objGrid.Rows.Count; i++ )
                {
                    // Only rows whose type equals the AddLblGrid_2 caption get the SIP and camera
                    // checks.
                    if (SSCommon.TryParseString(objGrid.GetData(i, (int)AddressBook.ADDIP_GRID_COL.TYPE)) == SSConstLanguage.LanguageData.AddLblGrid_2)
                    {
                        // 自装置のプライマリユーザアドレスチェック
                        objCR = objGrid.GetCellRange( i, (Int32)AddressBook.ADDIP_GRID_COL.TYPE );
                        // Reads the current device's own base data, not the row's. If the device
                        // has no primary SIP address, every matching row fails the same way.
                        TerminalBaseDataList datasBase = MainDataList.TerminalBaseList[ SSCommon.g_TerminalNumber ];
                        // "IPv4" selects the IPv4 primary SIP key; any other value selects IPv6.
                        if (MainDataList.SystemData.Transmission == "IPv4")
                        {
                            strPrimarySip = SSCommon.TBDataListRead(datasBase, "NE_IPV4_PRIMARY_SIP_ADDR");
                        }
                        else
                        {
                            strPrimarySip = SSCommon.TBDataListRead(datasBase, "NE_IPV6_PRIMARY_SIP_ADDR");
                        }
                        if ( String.IsNullOrEmpty( strPrimarySip ) )
                        {
                            // The message names the current terminal number, since that is where
                            // the address is missing.
                            strMsg = MessageCommon.MsgComWarSipPrimaryAddressUnregist.Replace( "[ReplaceString]", SSCommon.g_TerminalNumber );
                            objCR.StyleNew.BackColor = SSConst.m_ColorErr;
                            // Overwritten by each later SIP failure, so the selection lands on the
                            // last such row.
                            iErrorColRow = i;
                            iErrorCol = (Int32)AddressBook.ADDIP_GRID_COL.TYPE;
                        }

                        //ネットワークカメラ番号の入力チェック
                        objCR = objGrid.GetCellRange( i, (Int32)AddressBook.ADDIP_GRID_COL.IPCAM );
                        //対象セルを編集可能色に設定
                        objCR.StyleNew.BackColor = SSConst.m_ColorEditable;
                        // The camera cell is read after its color has been reset to editable.
                        String strValue = SSCommon.TryParseString( objGrid.GetData( i, (Int32)AddressBook.ADDIP_GRID_COL.IPCAM ) );
                        if ( !String.IsNullOrEmpty( strValue ) )
                        {
                            //ネットワークカメラが存在しないである場合
                            if ( !SSCommon.CheckInputNwCameraData( SqlConn, SSCommon.g_TerminalNumber, strValue ) )
                            {
                                // A missing camera is reported only when no message has been set
                                // yet, so an earlier SIP message keeps priority.
                                if ( String.IsNullOrEmpty( strMsg ) )
                                {
                                    strMsg = MessageCommon.MsgComWarCameraNotFound;
                                    objCR.StyleNew.BackColor = SSConst.m_ColorErr;
                                    // The -1 guards keep an error position that is already
                                    // recorded.
                                    if ( 0 > iErrorColRow  )
                                    {
                                        iErrorColRow = i;
                                    }
                                    if ( 0 > iErrorCol )
                                    {
                                        iErrorCol = (Int32)AddressBook.ADDIP_GRID_COL.IPCAM;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // For any other type, a camera number is an error. This branch overwrites
                        // both the message and the error position without checking what was there
                        // before.
                        if ( !String.IsNullOrEmpty( SSCommon.TryParseString( objGrid.GetData( i, (Int32)AddressBook.ADDIP_GRID_COL.IPCAM ) ) ) )
                        {

                            // Uses the same message and header caption as the interphone check for
                            // this case.
                            strMsg = MessageCommon.MsgComWarNotRelatedSetting.Replace( "[ReplaceString]", MainDataList.HeaderCaptions[ "CONS_SELECT" ].Code5 );
                            objCR = objGrid.GetCellRange( i, (Int32)AddressBook.ADDIP_GRID_COL.IPCAM );
                            objCR.StyleNew.BackColor = SSConst.m_ColorErr;
                            iErrorColRow = i;
                            iErrorCol = (Int32)AddressBook.ADDIP_GRID_COL.IPCAM;
                        }
                    }
                }

                // Any message fails the check. The grid is focused and the recorded cell is
                // selected.
                if ( !String.IsNullOrEmpty( strMsg ) )
                {
                    objGrid.Focus();
                    // The row and column are always set together with strMsg above, so neither is
                    // -1 here.
                    objGrid.Select( iErrorColRow, iErrorCol, true );
                    return bResult;
                }

                bResult = true;

            }
            catch ( Exception )
            {
                throw;
            }

            return bResult;
        }

        /// <summary>
        /// アドレス帳登録数超えチェック
        /// </summary>
        /// <param name="strMsg">エラーメッセージ</param>
        /// <returns>OKの場合はTrue,NGの場合はfalse</returns>
        
        private Boolean CheckNumberOfTerminalsInAddressBook(ref String strMsg)
        {
            #region Variables

            // False until both grids have been counted within the limit.
            Boolean bResult = false;
            BaseGrid objGridInterphone = m_Address.gdInterphoneList;
            BaseGrid objGridTerm = m_Address.gdIpTerminalList;
            // Cleared on entry; only the failure paths below write it.
            strMsg = String.Empty;

            #endregion

            try
            {
                // One counter is shared by both grids, so the limit applies to their combined
                // total.
                Int32 iCount = 0;
                String strValue = String.Empty;

                // The limit is 9999 when the current terminal is in extend mode and 500 otherwise.
                Int32 iMax = SSCommon.IsExtendMode(SSCommon.g_TerminalNumber)  ? 9999 : 500;

                // インターホン登録済み数
                for (Int32 i = 5; i < objGridInterphone.Rows.Count; i++)
                {
                    // A row counts as registered when column 1 is non-empty; blank rows are
                    // skipped and never counted.
                    if (!String.IsNullOrEmpty(SSCommon.TryParseString(objGridInterphone.GetData(i, 1))))
                    {
                        iCount++;

                        // Fails on the first row past the limit. For example, with a limit of 500
                        // and 500 filled interphone rows, the 501st filled row fails.
                        if (iMax < iCount)
                        {
                            // エラー表示
                            objGridInterphone.Focus();
                            objGridInterphone.Select(i, 1);
                            // "[strReplace1]" becomes the address book menu node text and
                            // "[strReplace2]" becomes the limit.
                            strMsg = MessageCommon.MsgErrNewSysTermmaxCnt.Replace("[strReplace1]", MainDataList.TreeMenuNodes["SI_ADDRESS_BOOK"].NodeText);
                            strMsg = strMsg.Replace("[strReplace2]", SSCommon.TryParseString(iMax));
                            return bResult;
                        }
                    }
                }

                // IP端末登録済み数
                for (Int32 i = 1; i < objGridTerm.Rows.Count; i++)
                {
                    // Counting continues from the interphone total. For example, 480 interphone
                    // rows plus 21 filled terminal rows fail at the 21st terminal row.
                    if (!String.IsNullOrEmpty(SSCommon.TryParseString(objGridTerm.GetData(i, 1))))
                    {
                        iCount++;

                        if (iMax < iCount)
                        {
                            // エラー表示
                            objGridTerm.Focus();
                            objGridTerm.Select(i, 1);
                            // The same message is built as for the interphone grid, but the
                            // selection is on the terminal grid.
                            strMsg = MessageCommon.MsgErrNewSysTermmaxCnt.Replace("[strReplace1]", MainDataList.TreeMenuNodes["SI_ADDRESS_BOOK"].NodeText);
                            strMsg = strMsg.Replace("[strReplace2]", SSCommon.TryParseString(iMax));
                            return bResult;
                        }
                    }
                }

                // Reached only when the combined count is within the limit.
                bResult = true;

            }
            catch (Exception)
            {
                throw;
            }

            return bResult;

        }

        /// <summary>
        /// ネットワークカメラ名称登録グリッドユーザ情報のチェック
        /// </summary>
        /// <returns>OKの場合はTrue,NGの場合はfalse</returns>
        private Boolean CheckAddressNetworkCameraListData(ref String strMsg)
        {
            #region Variables

            // False until every cell of every row passes; the first failure returns at once.
            Boolean bResult = false;
            BaseGrid objGrid = m_Address.gdNwCameraList;

            #endregion
            try
            {
                CellRange objCR;
                // One list per column records the values seen so far, so IsDuplicateChk can flag
                // repeats within a column across all rows.
                List<String> listName = new List<string>();
                List<String> listIpv4 = new List<string>();
                List<String> listIpv6 = new List<string>();
                List<String> listHost = new List<string>();

                //エラー共通クラスのインスタンス化
                ErrChkCommon objErrchk = new ErrChkCommon();

                String w_Value = String.Empty;
                String w_hostName = String.Empty;

                // i walks the rows and s walks the columns of one row.
                Int32 i, s;
                //入力チェック区分
                Boolean w_sttflg = false;

                // True only for exactly "IPv4"; any other value is treated as IPv6 in the address
                // checks below.
                Boolean w_bTransmission = MainDataList.SystemData.Transmission.Equals("IPv4");

                IPAddress w_IpAddress = null;

                // Data starts at row 2. Columns run from NAME up to, but not including, MAX.
                for ( i = 2; i < objGrid.Rows.Count; i++ )
                {
                    for ( s = ( Int32 )AddressBook.ADDNW_GRID_COL.NAME; s < ( Int32 )AddressBook.ADDNW_GRID_COL.MAX; s++ )
                    {
                        w_Value = SSCommon.TryParseString( objGrid.GetData( i, s ) );
                        objCR = objGrid.GetCellRange( i, s );
                        // When set, the cell skips the general input check and the duplicate check
                        // below; it is reset for every cell.
                        w_sttflg = false;
                        // Each cell is reset to editable before it is tested, so old error colors
                        // clear for cells that now pass.
                        objCR.StyleNew.BackColor = SSConst.m_ColorEditable;

                        // An empty cell is handled here. Empty NAME or HOST_NAME cells still go on
                        // to IsInputItem, which decides whether blank is allowed.
                        if ( String.IsNullOrEmpty( w_Value ) )
                        {
                            // The host name of the row decides whether an empty address is
                            // acceptable.
                            w_hostName = SSCommon.TryParseString( objGrid.GetData( i, ( Int32 )AddressBook.ADDNW_GRID_COL.HOST_NAME ) );

                            // Under IPv4, an empty IPv4 address is an error unless the row has a
                            // host name.
                            if ( s == ( Int32 )AddressBook.ADDNW_GRID_COL.IPV4_ADDRESS )
                            {
                                if ( w_bTransmission && String.IsNullOrEmpty(w_hostName) )
                                {
                                    objCR.StyleNew.BackColor = SSConst.m_ColorErr;
                                    strMsg = MessageCommon.MsgWarNwCamRegNoInput.Replace("[ReplaceString]", SSConstLanguage.LanguageData.CmnBracketsOpen + SSConstLanguage.LanguageData.NeLblIpRdo_IPv4 + SSConstLanguage.LanguageData.CmnBracketsClose);
                                    // Returns at the first error, so later cells in this row and
                                    // all later rows keep whatever color they had.
                                    return bResult;
                                }
                                // Empty address cells are never duplicate-checked, so several rows
                                // may leave the same address column blank.
                                w_sttflg = true;
                            }
                            if ( s == ( Int32 )AddressBook.ADDNW_GRID_COL.IPV6_ADDRESS )
                            {
                                // Under anything other than IPv4, an empty IPv6 address is an
                                // error unless the row has a host name.
                                if (!w_bTransmission && String.IsNullOrEmpty(w_hostName) )
                                {
                                    objCR.StyleNew.BackColor = SSConst.m_ColorErr;
                                    strMsg = MessageCommon.MsgWarNwCamRegNoInput.Replace("[ReplaceString]", SSConstLanguage.LanguageData.CmnBracketsOpen + SSConstLanguage.LanguageData.NeLblIpRdo_IPv6 + SSConstLanguage.LanguageData.CmnBracketsClose);
                                    return bResult;
                                }
                                w_sttflg = true;
                            }
                        }
                        else
                        {
                            // Special handling applies only to non-empty IPv4 or IPv6 cells.
                            if ( s == ( Int32 )AddressBook.ADDNW_GRID_COL.IPV4_ADDRESS || s == ( Int32 )AddressBook.ADDNW_GRID_COL.IPV6_ADDRESS )
                            {
                                // Nothing special happens without a host name; the value is then
                                // fully checked below.
                                w_hostName = SSCommon.TryParseString( objGrid.GetData( i, ( Int32 )AddressBook.ADDNW_GRID_COL.HOST_NAME ) );

                                if ( !String.IsNullOrEmpty( w_hostName ) )
                                {
                                    // A value that parses as an IP address resets the NO cell to
                                    // editable. The flag stays false, so the value is still
                                    // input-checked and duplicate-checked.
                                    if ( IPAddress.TryParse( w_Value, out w_IpAddress) )
                                    {
                                        objGrid.GetCellRange( i, ( Int32 )AddressBook.ADDNW_GRID_COL.NO ).StyleNew.BackColor = SSConst.m_ColorEditable;
                                    }
                                    else
                                    {
                                        // A value that is not an IP but equals the host name is
                                        // skipped. For example, host "cam01" with "cam01" in the
                                        // IPv4 cell passes without further checks.
                                        if( w_hostName.Equals( w_Value ))
                                        {
                                            w_sttflg = true;    
                                        }
                                    }
                                }
                            }
                        }

                        if (!w_sttflg)
                        {
                           // 入力チェック
                            if (!objErrchk.IsInputItem(objGrid.Cols[s].Name, w_Value, false) )
                            {
                                objCR.StyleNew.BackColor = SSConst.m_ColorErr;
                                strMsg = MessageCommon.MsgWarNWCamInputErr;
                                return bResult;
                            }

                            // After the general check, each column adds its own rule.
                            switch (s)
                            {
                                case (Int32)AddressBook.ADDNW_GRID_COL.NAME:
                                    // A repeated camera name fails on the second occurrence.
                                    if (SSCommon.IsDuplicateChk(w_Value, ref listName))
                                    {
                                        objCR.StyleNew.BackColor = SSConst.m_ColorErr;
                                        strMsg = MessageCommon.MsgWarOverlapName.Replace("[ReplaceString]", SSConstLanguage.LanguageData.DlgGridNwCamName);
                                        return bResult;
                                    }
                                    break;
                                case (Int32)AddressBook.ADDNW_GRID_COL.IPV4_ADDRESS:
                                    // The IPv4 column gets an extra format test. The IPv6 column
                                    // gets only the duplicate test in this switch.
                                    if(!SSCommon.IsTryParseIPv4( w_Value ))
                                    {
                                        objCR.StyleNew.BackColor = SSConst.m_ColorErr;
                                        strMsg = MessageCommon.MsgWarNWCamInputErr;
                                        return bResult;
                                    }

                                    // The same IPv4 address in two rows fails on the later row.
                                    if (SSCommon.IsDuplicateChk(w_Value, ref listIpv4))
                                    {
                                        objCR.StyleNew.BackColor = SSConst.m_ColorErr;
                                        strMsg = MessageCommon.MsgWarOverlapName.Replace("[ReplaceString]", SSConstLanguage.LanguageData.NeLblIpRdo_IPv4);
                                        return bResult;
                                    }
                                    break;
                                case (Int32)AddressBook.ADDNW_GRID_COL.IPV6_ADDRESS:
                                    if (SSCommon.IsDuplicateChk(w_Value, ref listIpv6))
                                    {
                                        objCR.StyleNew.BackColor = SSConst.m_ColorErr;
                                        strMsg = MessageCommon.MsgWarOverlapName.Replace("[ReplaceString]", SSConstLanguage.LanguageData.NeLblIpRdo_IPv6);
                                        return bResult;
                                    }
                                    break;
                                case (Int32)AddressBook.ADDNW_GRID_COL.HOST_NAME:
                                    // A repeated host name fails on the later row.
                                    if (SSCommon.IsDuplicateChk(w_Value, ref listHost))
                                    {
                                        // For the "IX-MV" device type name, the error color goes
                                        // on the address column for the active transmission
                                        // instead of the host name cell.
                                        if ("IX-MV" == m_DeviceTypeName)
                                        {
                                            if( w_bTransmission )
                                            {
                                                objGrid.GetCellRange( i, ( Int32 )AddressBook.ADDNW_GRID_COL.IPV4_ADDRESS ).StyleNew.BackColor = SSConst.m_ColorErr;
                                            }
                                            else
                                            {
                                                objGrid.GetCellRange( i, ( Int32 )AddressBook.ADDNW_GRID_COL.IPV6_ADDRESS ).StyleNew.BackColor = SSConst.m_ColorErr;
                                            }
                                        }
                                        else
                                        {
                                            objCR.StyleNew.BackColor = SSConst.m_ColorErr;
                                        }
                                        // The same message is used whichever cell gets the color.
                                        strMsg = MessageCommon.MsgWarOverlapName.Replace("[ReplaceString]", SSConstLanguage.LanguageData.NeLblHostName);
                                        return bResult;
                                    }
                                    break;
                            }
                        }
                    }

                    //明細列の入力済みの背景色を編集可色に戻す。
                    objGrid.Cols[ (Int32)AddressBook.ADDNW_GRID_COL.NO ].StyleNew.BackColor = SSConst.m_ColorEditable;
                }

                // Reached only when every cell of every row passes.
                bResult = true;

            }
            catch ( Exception )
            {
                throw;
            }

            return bResult;
        }

        /// <summary>
        /// グループ名称登録グリッドユーザ情報のチェック
        /// </summary>
        /// <returns>OKの場合はTrue,NGの場合はfalse</returns>
        private Boolean CheckGroupData(ref String strMsg)
        {

            #region Variables

            // False until all group columns pass. Unlike the address checks, errors are collected
            // across every column before returning.
            Boolean bResult = false;
            // Passed by reference to every SetGroupErrColor call, so its value carries over from
            // one column and row to the next.
            Boolean bFirst = true;
            String strMsgBuf = string.Empty;
            // In this grid the enum values are row indices and each group is a column, so every
            // GetData call below takes the row first and the group column second.
            BaseGrid objGrid = m_Group.GroupListGrid;

            #endregion

            try
            {
                //エラー共通クラスのインスタンス化
                ErrChkCommon objErrchk = new ErrChkCommon();

                CellRange objCR;

                //データ取得カウンタ
                Int32 iCount = ( m_ReleaseType == "NewIX" ) ? 2 : 1;
                // Group numbers already seen, passed to CheckGroupNo by reference.
                List<String> GroupNo = new List<string>();

                //入力チェック区分
                for ( Int32 i = 5; i < objGrid.Cols.Count; i += iCount )
                {
                    //グループ番号
                    String w_GroupNo = SSCommon.TryParseString(objGrid.GetData((int)GROUP_GRID_COL.GROUP_LIST_NO, i));
                    // Columns start at 5. The loop step is 2 for release type "NewIX" (columns 5,
                    // 7, 9…) and 1 otherwise. The FLG row value becomes the key into m_GroupList
                    // further down.
                    Int32 w_Value = SSCommon.TryParseInt32(objGrid.GetData((int)GROUP_INFO_COL.FLG, i));
                    // CheckGroupNo receives the column, the step, this number and the list of seen
                    // numbers, and it fills strMsgBuf on failure.
                    if (!CheckGroupNo(i, iCount, w_GroupNo, ref GroupNo, ref strMsgBuf))
                    {
                        // The first message wins for the number, name, reading and count checks.
                        if (String.IsNullOrEmpty(strMsg))
                        {
                            strMsg = strMsgBuf;
                        }

                        SetGroupErrColor((Int32)GROUP_GRID_COL.GROUP_LIST_NO, i, ref bFirst);

                    }
                    else
                    {
                        SetGroupBackColor((Int32)GROUP_GRID_COL.GROUP_LIST_NO, i, SSConst.m_ColorEditable);
                    }

                    // The name and reading are checked only when the group has a number; otherwise
                    // both are reset to editable below.
                    if (!String.IsNullOrEmpty(w_GroupNo))
                    {
                        String w_GroupName = SSCommon.TryParseString(objGrid.GetData((Int32)GROUP_GRID_COL.GROUP_LIST_NAME, i));
                        // Validated against the "SI_CALL_GROUP_INFO_NAME" rule, with the group
                        // name caption used in the message.
                        if (!objErrchk.IsNotErrInputData("SI_CALL_GROUP_INFO_NAME", w_GroupName,
                            SSConstLanguage.LanguageData.DlgGridGroupName, ref strMsgBuf, false))
                        {

                            if (String.IsNullOrEmpty(strMsg))
                            {
                                strMsg = strMsgBuf;
                            }

                            SetGroupErrColor((Int32)GROUP_GRID_COL.GROUP_LIST_NAME, i, ref bFirst);
                        }
                        else
                        {
                            SetGroupBackColor((Int32)GROUP_GRID_COL.GROUP_LIST_NAME, i, SSConst.m_ColorEditable);
                        }

                        // The merged range is read so that a reading cell shown in the uneditable
                        // color is skipped entirely.
                        objCR = objGrid.GetMergedRange((Int32)GROUP_GRID_COL.GROUP_LIST_READ, i);
                        if( !objCR.StyleDisplay.BackColor.Equals( SSConst.m_ColorUnEditable ) )
                        {
                            String w_GroupRead = SSCommon.TryParseString(objGrid.GetData((Int32)GROUP_GRID_COL.GROUP_LIST_READ, i));
                            if (!objErrchk.IsNotErrInputData("SI_CALL_GROUP_INFO_KANA", w_GroupRead,
                               SSConstLanguage.LanguageData.DlgGridFurigana, ref strMsgBuf, false))
                            {

                                if (String.IsNullOrEmpty(strMsg))
                                {
                                    // Every newline character is removed from the reading message.
                                    // For example, "\r\n" loses both the CR and the LF, so the
                                    // text fits on one line.
                                    foreach (char c in System.Environment.NewLine.ToCharArray())
                                    {
                                        strMsgBuf = strMsgBuf.Replace(c.ToString(), string.Empty);
                                    }
                                    strMsg = strMsgBuf;
                                }

                                SetGroupErrColor((Int32)GROUP_GRID_COL.GROUP_LIST_READ, i, ref bFirst);
                            }
                            else
                            {
                                SetGroupBackColor((Int32)GROUP_GRID_COL.GROUP_LIST_READ, i, SSConst.m_ColorEditable);
                            }
                        }
                    }
                    else
                    {
                        SetGroupBackColor((Int32)GROUP_GRID_COL.GROUP_LIST_NAME, i, SSConst.m_ColorEditable);
                        SetGroupBackColor((Int32)GROUP_GRID_COL.GROUP_LIST_READ, i, SSConst.m_ColorEditable);
                    }

                    // The terminal count of the group must not exceed 50. For example, 50 passes
                    // and 51 fails.
                    Int32 w_Count = SSCommon.TryParseInt32(objGrid.GetData((Int32)GROUP_GRID_COL.TERM_COUNT, i));
                    if (w_Count > 50)
                    {
                        if (string.IsNullOrEmpty(strMsg))
                        {
                            strMsg = MessageCommon.MsgWarGroupMaxCnt;
                        }
                        SetGroupErrColor((Int32)GROUP_GRID_COL.TERM_COUNT, i, ref bFirst);
                    }
                    else
                    {
                        // A valid count cell goes back to the title color, not the editable color.
                        SetGroupBackColor((Int32)GROUP_GRID_COL.TERM_COUNT, i, SSConst.m_TitleGridColor);
                    }

                    // NewIX groups use a second column, i+1, whose count row is checked here.
                    if ( "NewIX" == m_ReleaseType )
                    {
                        SetGroupBackColor( ( Int32 )GROUP_GRID_COL.TERM_COUNT, i + 1, SSConst.m_TitleGridColor );

                        // The IP terminal and unicast checks run only for groups that contain
                        // terminals.
                        if ( w_Count > 0 )
                        {
                            // IP端末の重複設定チェック
                            List<Int32> w_iGroupIpTerm = new List<int>();
                            String w_ipTerm = string.Empty;
                            foreach (String w_key in m_GroupIPTermList.Keys)
                            {
                                // m_GroupIPTermList supplies row indices. A cell showing "-" is
                                // left untouched, and every other non-empty cell counts as an
                                // assigned IP terminal.
                                w_ipTerm = SSCommon.TryParseString( objGrid.GetData( m_GroupIPTermList[ w_key ], i ) );
                                // No設定有りの場合は
                                if ( !( w_ipTerm == "-" ) )
                                {
                                    //背景色を白に
                                    objCR = objGrid.GetCellRange( m_GroupIPTermList[ w_key ], i );
                                    objCR.StyleNew.BackColor = SSConst.m_ColorEditable;
                                
                                    if ( !String.IsNullOrEmpty( w_ipTerm ) )
                                    {
                                        w_iGroupIpTerm.Add( m_GroupIPTermList[ w_key ] );
                                    }
                                }
                            }

                            // More than one IP terminal in one group is an error. This message
                            // overwrites any earlier one, and all the assigned cells turn red.
                            if ( w_iGroupIpTerm.Count > 1 )
                            {
                                strMsg = MessageCommon.MsgWarGroupIpMaxCnt;

                                for ( Int32 x = 0; x < w_iGroupIpTerm.Count; x++ )
                                {
                                    objCR = objGrid.GetCellRange( w_iGroupIpTerm[ x ], i );
                                    objCR.StyleNew.BackColor = SSConst.m_ColorErr;
                                }
                            }

                            // 端末数のTの部分にセットデータ数が多いか確認
                            Int32 w_iSetDataCnt = SSCommon.TryParseInt32( objGrid.GetData( ( Int32 )GROUP_GRID_COL.TERM_COUNT, ( i+1 ) ) );
                            // The count in the second column (i+1) decides whether the group's
                            // records are scanned for unicast entries.
                            if( w_iSetDataCnt > 0 )
                            {
                                Int32 w_iUnicast = 0;
                                foreach( String w_RecordKey in m_GroupList[ w_Value ].Keys )
                                {
                                    // A record counts as unicast when item 1 of its split data
                                    // equals "U".
                                    if ( SSCommon.GetArrayItem( SSCommon.SubStringData( m_GroupList[ w_Value ][w_RecordKey] ), 1 ) == "U" )
                                    {
                                        w_iUnicast++;
                                        // From the 21st unicast record onward, every further one
                                        // rewrites the message and re-marks the second column's
                                        // count cell. This message also overwrites earlier ones.
                                        if( 20 < w_iUnicast )
                                        { 
                                            strMsg = MessageCommon.MsgWarGroupUnicastMaxCnt.Replace("[ReplaceString]", "U");
                                            SetGroupErrColor((Int32)GROUP_GRID_COL.TERM_COUNT,( i+1), ref bFirst);
                                        }
                                    }
                                }

                            }

                        }
                    }
                }

                // Any collected message fails the check after all columns have been colored.
                if ( !String.IsNullOrEmpty( strMsg ) )
                {
                    objGrid.Focus();
                    return bResult;
                }

                bResult = true;

            }
            catch ( Exception )
            {
                throw;
            }

            return bResult;
        }

        /// <summary>
        /// ユーザー音登録グリッドユーザ情報のチェック
        /// </summary>
        /// <returns>OKの場合はTrue,NGの場合はfalse</returns>
        private Boolean CheckUserSoundData( ref String strMsg )
        {
            #region Variables

            // False until every row is free of duplicates.
            Boolean bResult = false;
            
            #endregion

            try
            {
                //エラー共通クラスのインスタンス化
                ErrChkCommon objErrchk = new ErrChkCommon();

                // ユーザ音番号の存在チェック用
                List<String> strUserSoundNo = new List<String>();

                // 行数分チェック
                for ( Int32 i = 0; i < m_UserSound.SoundListGrid.Rows.Count; i++ )
                {

                    // 通知パターン番号
                    String w_UserSoundNo = SSCommon.TryParseString( m_UserSound.SoundListGrid.GetData(i, (int)UserSound.SD_GRID_COL.FILE_PATH ) );

                    // 通知パターン番号 が存在する場合
                    if(File.Exists( w_UserSoundNo ) )
                    {
                        //ファイル名のみを対象とする
                        w_UserSoundNo = Path.GetFileName( w_UserSoundNo );
                    }

                    // 端末種別に対して通知パターン番号が重複していた場合はエラーとする
                    if ( !String.IsNullOrEmpty( w_UserSoundNo ) && SSCommon.IsDuplicateChk( w_UserSoundNo, ref strUserSoundNo ) )
                    {
                        // Returns at the first duplicate without coloring any cell; only the grid
                        // is focused.
                        m_UserSound.SoundListGrid.Focus();
                        strMsg = MessageCommon.MsgWarUserSoundSelect;
                        return bResult;
                    }
                }

                // Reached only when no non-empty file name repeats.
                bResult = true;
            }
            catch ( Exception ex )
            {
                // Reported with the class and method name, then rethrown.
                SSCommon.MessageError( this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex );
                throw;
            }

            return bResult;
        }

        /// <summary>
        /// 装置間整合性チェック
        /// </summary>
        /// <returns>OKの場合はTrue,NGの場合はfalse</returns>
        public Boolean IsConsistency(ref String strMsg)
        {
            Boolean bResult = false;
              
            try
            {
               
                bResult = true;

            }
            catch ( Exception ex )
            {
                SSCommon.MessageError( this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex );
                throw;
            }

            return bResult;
        }

        /// <summary>
        /// 表示データクリア処理を行います
        /// </summary>
        public  void ClearTerminalData()
        {          
            try
            {
                // Layout is suspended for the whole reset and resumed in the finally block below,
                // even when a step throws.
                this.SuspendLayout();

                #region Variables

                // Server data is the source for every Clear call below.
                TerminalDataList w_MainList = MainDataList.TerminalList; //サーバから読込んだ装置データ。

                // The current terminal's base data supplies the device type, release type and
                // extend mode.
                TerminalBaseDataList w_tbdMain = MainDataList.TerminalBaseList[ SSCommon.g_TerminalNumber ];

                // A device type is required; an empty value throws, which is reported by the catch
                // and rethrown after the finally block runs.
                m_DeviceType = SSCommon.TBDataListRead( w_tbdMain, "BI_DEVICE_TYPE" );

                if ( String.IsNullOrEmpty( m_DeviceType ) )
                {
                    throw new Exception();
                }

                // Stored for later checks, such as the "IX-MV" host name coloring in the camera
                // check.
                m_DeviceTypeName = MainDataList.DeviceTypes[ m_DeviceType ].KeyName;

                // Stored for later checks; CheckGroupData reads it to choose one or two columns
                // per group.
                m_ReleaseType = SSCommon.ChkReleaseType( w_tbdMain );

                // Extend mode is read from the base data here, while the count check works it out
                // from the terminal number.
                m_bExtendMode = SSCommon.IsExtendMode( w_tbdMain );            
                #endregion

                //ﾃﾞｰﾀ設定中のイベント発生抑止
                SSCommon.g_ControlUpdateValue = false;

                // The display is cleared from the server data first, and the extended-control
                // steps then run on that cleared state; running them in the other order would
                // rebuild controls over stale data.
                ClearLocation(); //場所データの表示クリア

                // アドレス帳 データ表示クリア
                ClearAddressInterphoneListData( w_MainList );
                ClearAddressIpTerminalListData( w_MainList, true );
                ClearAddressNwCameraListData( w_MainList );
                
                //グループデータ表示クリア
                ClearGroupData( w_MainList );
    
                //ユーザー音データ表示クリア
                ClearUserSoundData( w_MainList );

                //拡張コントロールによるアドレス帳の表示処理
                InputControlAddressBook();

                //拡張コントロールによるグループの表示処理
                InputControlGroup();

                // ユーザー音データ クリア
                InputUserSound();

                // The finally block still runs after this return.
                return;
            }
            catch ( Exception ex )
            {
                // Reported with the class and method name, then rethrown, after the finally block
                // has restored event handling and layout.
                SSCommon.MessageError( this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex );
                throw;
            }
            finally
            {
                 //ﾃﾞｰﾀ設定中のイベント発生許可 
                SSCommon.g_ControlUpdateValue = true;
                // The finally block restores g_ControlUpdateValue on every path. Resuming without
                // an immediate layout and then calling PerformLayout gives one layout pass after
                // all the changes.
                this.ResumeLayout( false );
                this.PerformLayout();
            }             
        }

    }

}
