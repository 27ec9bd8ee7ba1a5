/*
 * Drives the group-composition grid: reopening or locking a terminal row's group cells, turning
 * the grid into call-group data on save, and copying and pasting header rows through the
 * clipboard. Rows from index 8 are terminals and rows above are headers; group cells start at
 * column 5, and on NewIX device types each group spans two adjacent columns. Locking shows "-" and
 * stashes the old values in user data. The IX save ignores "-" because it matches neither U nor M,
 * and the NewIX save retires the row. Copy writes tab-separated text that paste splits the same
 * way; the view can also scroll to a named section, and camera rows sort by number.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

using C1.Win.C1FlexGrid;

using SupportTool.Commons;
using SupportTool.ConfigFiles;
using SupportTool.Controls;
using SupportTool.Forms;

namespace SupportTool.Displays
{
   public partial class SystemDataRegistration : ChildDisplay
   {
      #region グループ構成の登録情報入力欄
      /// <summary>
      /// グループ構成の登録情報入力欄
      /// </summary>
      private void SetGroupAddressBookRegisterdInfo( string strTermNo, string strValue )
      {
         // Rows from index 8 are the terminal rows. Columns from 5 hold the group cells, taken one
         // per group, or as a pair per group when the display's device type is NewIX.
         BaseGrid oGrid = this.m_Group.GroupListGrid;

         string strData = String.Empty;
         CellRange oCell;
         // Set only when the display is NewIX, the terminal's own BI_DEVICE_TYPE is also NewIX and
         // strValue is AddLblGrid_2. It decides whether the second column of each NewIX pair is
         // reopened or cleared.
         bool blEmpty = false;

         try
         {
            //	入力コントロールを設定（盤アドレス帳）
            ComboBox oAddGrpEditorU_cmb = new ComboBox();
            ComboBox oAddGrpEditorM_cmb = new ComboBox();
            oAddGrpEditorU_cmb.DropDownStyle = ComboBoxStyle.DropDownList;
            oAddGrpEditorU_cmb.Font          = new Font( SSCommon.g_DefaultFont, 9.0f );
            oAddGrpEditorM_cmb.DropDownStyle = ComboBoxStyle.DropDownList;
            oAddGrpEditorM_cmb.Font          = new Font( SSCommon.g_DefaultFont, 9.0f );

            // The editor given for AddLblGrid_2 offers blank, U and M. The one given for SIP,
            // filled next, offers only blank and U, which is why the SIP branch blanks any M
            // value.
            oAddGrpEditorU_cmb.Items.Add( string.Empty );
            oAddGrpEditorU_cmb.Items.Add( "U" );
            oAddGrpEditorU_cmb.Items.Add( "M" );  //同報通話モード

            oAddGrpEditorM_cmb.Items.Add( string.Empty );
            oAddGrpEditorM_cmb.Items.Add( "U" );

            // Stops at the first terminal row whose column 1 matches strTermNo; the break below
            // leaves later rows with the same number untouched. If no row matches, nothing changes
            // but the editors' handlers are still wired.
            for ( int intRow = 8; intRow < oGrid.Rows.Count; intRow++ )
            {
               //指定されて端末を再設定する(インターホンNo.　画面上)
               if ( SSCommon.TryParseString( oGrid.GetData( intRow, 1 ) ) == strTermNo )
               {
                  // A terminal missing from TerminalBaseList keeps blEmpty false, so on a NewIX
                  // display its paired second columns end up locked and blank.
                  if ( Device.IsNewIXInterphone( m_DeviceTypeName ) == true &&
                       ConfigFiles.MainDataList.TerminalBaseList.ContainsKey( strTermNo ) == true )
                  {
                     string strType = SSCommon.TBDataListRead( ConfigFiles.MainDataList.TerminalBaseList[strTermNo],
                                                               "BI_DEVICE_TYPE" );
                     if ( Device.IsNewIXInterphone( ConfigFiles.MainDataList.DeviceTypes[strType].KeyName ) == true &&
                        SSConstLanguage.LanguageData.AddLblGrid_2 == strValue )
                     {
                        blEmpty = true;
                     }
                  }
                  // Walks every group column to the right edge. In the reopening branch on a NewIX
                  // display the body advances intCol once more, so the loop steps by pairs; the
                  // locking branch visits each column on its own.
                  for ( int intCol = 5; intCol < oGrid.Cols.Count; intCol++ )
                  {
                     oCell = oGrid.GetCellRange( intRow, intCol );

                     #region ■エディタを設定する。
                     // AddLblGrid_2 and SIP reopen the cells, restoring the value the locking
                     // branch stashed in user data whenever the display shows "-". Any other value
                     // locks the cells.
                     if ( strValue == SSConstLanguage.LanguageData.AddLblGrid_2 ||
                          strValue == "SIP" )
                     {
                        //	エディタとして設定をコントロール(盤アドレス帳)を図る
                        oCell.StyleNew.BackColor = SSConst.m_ColorEditable;

                        //	ユーザーデータ取得
                        string strValueUserData = SSCommon.TryParseString( oGrid.GetUserData( intRow, intCol ) );
                        // AddLblGrid_2 keeps U and M as they are, clears the column-4 user-data
                        // flag and drops the terminal from m_GroupIPTermList, the reverse of what
                        // the SIP branch does.
                        if ( strValue == SSConstLanguage.LanguageData.AddLblGrid_2 )
                        {
                           // 表示データが空欄でない場合
                           if ( SSCommon.TryParseString( oGrid.GetData( intRow, intCol ) ) != "-" )
                           {
                              // データに表示データを設定する
                              oGrid.SetData( intRow, intCol, SSCommon.TryParseString( oGrid.GetData( intRow, intCol ) ) );
                           }
                           else
                           {
                              // 保持しておいたデータを設定する
                              oGrid.SetData( intRow, intCol, strValueUserData );
                           }

                           //グループのマスラングの有効フラグを無効へ切替
                           oGrid.SetUserData( intRow, 4, false );

                           //IX電話端末リストから解除
                           if ( this.m_GroupIPTermList.ContainsKey( strTermNo ) == true )
                           {
                              this.m_GroupIPTermList.Remove( strTermNo );
                           }

                           // コンボボックスセルが使用されていない場合
                           if ( oCell.StyleNew.Editor != oAddGrpEditorU_cmb )
                           {
                              oCell.StyleNew.Editor = oAddGrpEditorU_cmb;
                           }
                        }
                        else
                        {
                           // 表示データが空欄でない場合
                           if ( SSCommon.TryParseString( oGrid.GetData( intRow, intCol ) ) != "-" )
                           {
                              // データ欄が M(同報通話) の場合
                              if ( SSCommon.TryParseString( oGrid.GetData( intRow, intCol ) ) == "M" )
                              {
                                 // 空欄対処
                                 oGrid.SetData( intRow, intCol, string.Empty );
                              }
                              else
                              {
                                 oGrid.SetData( intRow, intCol, SSCommon.TryParseString( oGrid.GetData( intRow, intCol ) ) );
                              }
                           }
                           else if ( strValueUserData == "M" )
                           {
                              // 空欄対処
                              oGrid.SetData( intRow, intCol, string.Empty );
                           }
                           else
                           {
                              // Reached when the cell showed "-" and its stashed value is not M,
                              // so the stash comes back as it was. Example: a cell locked while
                              // holding M shows "-" with user data M, and choosing SIP writes an
                              // empty string instead.
                              oGrid.SetData( intRow, intCol, strValueUserData );
                           }

                           //グループのマスラングの有効フラグを有効へ切替
                           oGrid.SetUserData( intRow, 4, true );

                           //IX電話端末リストへ追加
                           if ( this.m_GroupIPTermList.ContainsKey( strTermNo ) == false )
                           { 
                              // The row index is stored under the terminal number; if the number
                              // is already present, the row recorded earlier is kept.
                              this.m_GroupIPTermList.Add( strTermNo, intRow ); 
                           }

                           // コンボボックスセルが使用されていない場合
                           if ( oCell.StyleNew.Editor != oAddGrpEditorM_cmb )
                           {
                              oCell.StyleNew.Editor = oAddGrpEditorM_cmb;
                           }
                        }

                        // Recomputes the totals of the column just changed. Each branch does this
                        // for every column it touches, including the second column of a NewIX
                        // pair.
                        this.SetGroupDataTotal( intCol );

                        // 盤アドレス帳端末グワープの場合
                        if ( Device.IsNewIXInterphone( this.m_DeviceTypeName ) == true )
                        {
                           // Moves onto the second column of the group's pair, so the loop's own
                           // increment then lands on the next group's first column.
                           intCol++;
                           oCell = oGrid.GetCellRange( intRow, intCol );
                           // Example: a NewIX terminal set to AddLblGrid_2 whose first column had
                           // a stashed value gets the second column reopened with that column's
                           // own stashed user data. SIP, or an empty stash in the first column,
                           // leaves the second column locked and blank.
                           if ( true == blEmpty && !String.IsNullOrEmpty( strValueUserData ) )
                           {
                              oCell.StyleNew.BackColor = SSConst.m_ColorEditable;
                              oGrid.SetData( intRow, intCol, oGrid.GetUserData( intRow, intCol ) );
                           }
                           else
                           {
                              oCell.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                              oGrid.SetData( intRow, intCol, String.Empty );
                           }
                           this.SetGroupDataTotal( intCol );
                        }
                     }
                     else
                     {
                        // 選択していない場合(空白)
                        if ( SSCommon.TryParseString( oGrid.GetData( intRow, intCol ) ) == "-" )
                        {
                           // 空欄データを設定する
                           oGrid.SetUserData( intRow, intCol, string.Empty );
                        }
                        else
                        {
                           // 表示データをユーザーデータに保存
                           oGrid.SetUserData( intRow, intCol, oGrid.GetData( intRow, intCol ) );
                        }

                        // The shown value was stashed into user data just above, or an empty
                        // string if it was already "-", so a later reopening can restore it before
                        // "-" overwrites the cell.
                        oCell.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                        oGrid.SetData( intRow, intCol, "-" );
                        this.SetGroupDataTotal( intCol );
                     }
                     #endregion
                  }

                  break;
               }
            }

            // Selection changes in both editors go to Group_cmb_SelectedIndexChanged; the handlers
            // are attached even when no row matched.
            oAddGrpEditorU_cmb.SelectedIndexChanged += new EventHandler( Group_cmb_SelectedIndexChanged );
            oAddGrpEditorM_cmb.SelectedIndexChanged += new EventHandler( Group_cmb_SelectedIndexChanged );
         }
         catch ( System.Exception e )
         {
            // Rethrows the same exception object with its original stack trace.
            throw;
         }
      }
      #endregion

      #region SubMethod SaveGroupCompositionData

      /// <summary>
      /// Routes saving by m_ReleaseType: IX writes per-terminal U and M lists, NewIX writes one
      /// joined string per group, and any other release type leaves datas untouched. GroupColNumber
      /// maps a group's grid column index to the string stored for that group.
      /// </summary>
      private void SaveGroupCompositionData( ref SupportTool.ConfigFiles.TerminalDataList datas, Dictionary<int, string> GroupColNumber )
      {
         try
         {
            switch ( m_ReleaseType )
            {
               case "IX":
                  SaveGroupCompositionDataIx( ref datas, GroupColNumber );
                  break;
               case "NewIX":
                  SaveGroupCompositionDataNewIx( ref datas, GroupColNumber );
                  break;
               default:
                  //保存しない
                  break;
            }
         }
         catch ( System.Exception e )
         {
            throw;
         }
      }
      #endregion

      #region SubSubMethod SaveGroupCompositionDataIx
      // IXの保存メソッド
      private void SaveGroupCompositionDataIx( ref SupportTool.ConfigFiles.TerminalDataList datas, Dictionary<int, string> GroupColNumber )
      {
         //	引数宣言
         string strTermNo = string.Empty;
         string strValueU = string.Empty;

         List<String> lstGroupU = null;
         List<String> lstGroupM = null;

         BaseGrid oGroupList = this.m_Group.GroupListGrid;

         try
         {
            
            // Both collections are emptied first, so a terminal whose row no longer holds any U or
            // M disappears from the saved data instead of keeping old groups.
            datas.CallGroupU.Clear();
            datas.CallGroupM.Clear();

            // Every terminal row is read, hidden ones included, with the terminal number taken
            // from column 1.
            for ( int intRow = 8; intRow < oGroupList.Rows.Count; intRow++ )
            {
                 
                  strTermNo = SSCommon.TryParseString( oGroupList.GetData( intRow, 1 ) );
                  lstGroupU = new List<String>();
                  lstGroupM = new List<String>();

                  // Only the group columns listed as GroupColNumber keys are read, and group
                  // strings enter the lists in the dictionary's enumeration order.
                  foreach ( int intCol in GroupColNumber.Keys )
                  {
                     //グループリストの値を取得
                     strValueU = SSCommon.TryParseString( oGroupList.GetData( intRow, intCol ) );

                     // Any value other than U or M, such as blank or the "-" of a locked row, adds
                     // nothing.
                     switch ( strValueU )
                     {
                        case "U":
                           //UへDictionary文でセットする
                           lstGroupU.Add( GroupColNumber[intCol] );
                           break;
                        case "M":
                           //MへDictionary文でセットする
                           lstGroupM.Add( GroupColNumber[intCol] );
                           break;
                        default:
                           break;
                     }
                  }
                  // Example: a row with U in groups A and C and M in B stores A and C under
                  // CallGroupU and B under CallGroupM. A row with neither adds no entry for its
                  // terminal.
                  if ( 0 < lstGroupU.Count )
                  {
                     datas.CallGroupU.Add( strTermNo, lstGroupU );
                  }
                  if ( 0 < lstGroupM.Count )
                  {
                     datas.CallGroupM.Add( strTermNo, lstGroupM );
                  }

            }
         }
         catch ( System.Exception e )
         {
            throw;
         }
      }
      #endregion

      #region SubSubMethod SaveGroupCompositionDataNewIX
      // NewIXの保存メソッド
      private void SaveGroupCompositionDataNewIx( ref SupportTool.ConfigFiles.TerminalDataList datas, Dictionary<int, string> GroupColNumber )
      {
         string strTermNo = String.Empty;

         string strValueU = String.Empty;
         string strValueM = String.Empty;
         string strCallGroup = String.Empty;

         BaseGrid oGroupList = this.m_Group.GroupListGrid;

         try
         {
            // AddressBook caches each row's terminal number across groups. RetirementRow persists
            // for the whole save, so a row found with "-" in any group's pair is skipped for every
            // group read after it.
            Dictionary<int, string> AddressBook = new Dictionary<int, string>();
            List<int> RetirementRow = new List<int>();

            // Cleared before rebuilding, so groups left without members are not kept from an
            // earlier save.
            datas.CallGroupMode.Clear();
            //グループ数分のループ性の出力
            foreach ( int intCol in GroupColNumber.Keys )
            {
               //各グループ毎に情報の設定
               strCallGroup = String.Empty;

               // Rows are scanned top to bottom, so members appear in grid order within each
               // group's string.
               for ( int intRow = 8; intRow < oGroupList.Rows.Count; intRow++ )
               {
                  //RetirementRowに設置されていないならば
                  if ( !RetirementRow.Contains( intRow ) )
                  {
                     //端末の拡張情報の値(U or M)を取得, カスタム情報の番号を取得
                     strValueU = SSCommon.TryParseString( oGroupList.GetData( intRow, intCol ) );
                     // The pair's second column sits directly right of the key column. A row
                     // qualifies when at least one of the two cells is non-empty and neither is
                     // "-".
                     strValueM = SSCommon.TryParseString( oGroupList.GetData( intRow, intCol + 1 ) );

                     //拡張情報がそれぞれ空白か-でなかった場合
                     if ( !(String.IsNullOrEmpty( strValueU ) && String.IsNullOrEmpty( strValueM )) )
                     {
                        //拡張情報のどちらかが-
                        if ( "-" == strValueU || "-" == strValueM )
                        {
                           //除外する
                           RetirementRow.Add( intRow );
                        }
                        else
                        {
                           //アドレス帳の端末番号があるかを調査
                           if ( AddressBook.ContainsKey( intRow ) )
                           {
                              //存在していたら、そのまま
                              strTermNo = AddressBook[intRow];
                           }
                           else
                           {
                              // The first time a row qualifies, its column-1 terminal number is
                              // read and cached by row index for later groups.
                              strTermNo = SSCommon.TryParseString( oGroupList.GetData( intRow, 1 ) );
                              AddressBook.Add( intRow, strTermNo );
                           }
                           //端末階層に端末情報を追加,Mの拡張情報がUの拡張情報 + 1)
                           if ( !String.IsNullOrEmpty( strCallGroup ) )
                           {
                              // Each member adds three fields: terminal number, converted
                              // first-column value and converted second-column value. Fields and
                              // members are all joined by "&&&". Example: terminals 101 and 102
                              // give "101&&&a&&&b&&&102&&&c&&&d", where a to d stand for the
                              // m_ConvertGroupComModeMethod results.
                              strCallGroup += "&&&";
                           }
                           strCallGroup += strTermNo;
                           strCallGroup += "&&&" + this.m_ConvertGroupComModeMethod[strValueU];
                           strCallGroup += "&&&" + this.m_ConvertGroupComModeMethod[strValueM];
                        }
                     }
                  }
               }
               // A group with no qualifying member writes no entry. Otherwise the entry is keyed
               // by the GroupColNumber value of the group's column.
               if ( !String.IsNullOrEmpty( strCallGroup ) )
               {
                  datas.CallGroupMode.Add( GroupColNumber[intCol], strCallGroup );
               }
            }
         }
         catch ( System.Exception e )
         {
            throw;
         }
      }
      #endregion

      /// <summary>
      /// 端末情報グリッドのコピー
      /// </summary>
      /// <remarks></remarks>
      private void GroupCellRangeCopy()
      {
         try
         {
            BaseGrid oGrid = this.m_Group.GroupListGrid;

            // Row and Col give the anchor cell and RowSel and ColSel give the opposite corner, so
            // either may be smaller; the swaps below put both ranges in ascending order.
            int intRowStart = oGrid.Row;
            int intColStart = oGrid.Col;
            int intRowEnd = oGrid.RowSel;
            int intColEnd = oGrid.ColSel;

            // 範囲選択タイトルが開始行よりも上だったら
            if ( intRowStart > intRowEnd )
            {
               var work = intRowStart;
               intRowStart = intRowEnd;
               intRowEnd = work;
            }
            // 範囲選択が開始列よりも左だったら
            if ( intColStart > intColEnd )
            {
               var work = intColStart;
               intColStart = intColEnd;
               intColEnd = work;
            }

            // ヘッダ行と端末行にまたがる選択ではクリップボードを書き換えない
            if ( intRowStart < 8 && intRowEnd >= 8 )
            {
               // A selection spanning both header rows, below 8, and terminal rows returns here,
               // leaving the clipboard as it was.
               return;
            }

            // Terminal-row selections use the grid's own copy, while header rows are built by hand
            // below.
            if ( intRowStart >= 8 )
            {
               oGrid.CellRangeCopy();
            }
            else
            {
               // NewIXログイン情報列の先頭列が選択された場合
               if ( Device.IsNewIXInterphone( this.m_DeviceTypeName ) == true &&
                    intColStart > 5 &&
                   ( ( intColStart - 5 ) % 2 ) == 1 )
               {
                  // Example: on NewIX, start column 8 gives (8-5)%2 = 1, so copying starts at 7,
                  // the first column of that pair. Column 7 gives 0 and stays.
                  intColStart--;
               }

               string strCopy = String.Empty;

               for ( int intRow = intRowStart; intRow <= intRowEnd; intRow++ )
               {
                  // Each row appends its values and a newline to strCopy; hidden rows add nothing,
                  // not even a line.
                  this.SetGroupOneRowData( intRow, intColStart, intColEnd, ref strCopy );
               }

               // The clipboard gets plain text with tab-separated values and one line per visible
               // row, the layout GroupCellRangePaste splits.
               Clipboard.SetDataObject( strCopy );
            }
         }
         catch ( System.Exception ex )
         {
            throw;
         }
      }

      /// <summary>
      /// 端末情報グリッド１行分のスプレッドデータの取得
      /// </summary>
      /// <remarks></remarks>
      private void SetGroupOneRowData( int row, int colStart, int colEnd, ref string strCopy )
      {
         try
         {
            // Appends one row's display text to strCopy. Out-of-range or hidden rows, and a column
            // span past the grid, return without appending anything, newline included.
            BaseGrid oGrid = this.m_Group.GroupListGrid;

            //	行が範囲外なら処理しない
            if ( 0 > row || oGrid.Rows.Count <= row )
            {
               return;
            }
            //	非表示なら処理しない
            if ( ! oGrid.Rows[row].Visible )
            {
               return;
            }

            // Swaps an inverted span so callers may pass the column corners in either order.
            if ( colStart > colEnd )
            {
               int work = colStart;
               colStart = colEnd;
               colEnd = work;
            }
            //	列が範囲外なら処理しない
            if ( 0 > colStart || oGrid.Cols.Count <= colEnd )
            {
               return;
            }

            string strValue = String.Empty;
            // On NewIX every column from 5 is read as the first of a pair, and the loop skips its
            // partner.
            bool blIsNewIx = Device.IsNewIXInterphone( this.m_DeviceTypeName );
            for ( int col = colStart; col <= colEnd; col++ )
            {
               // 非表示なら登録しない
               if ( !oGrid.Cols[col].Visible )
               {
                  continue;
               }
               //	表示データの取得
               strValue = SSCommon.TryParseString( oGrid.GetCellRange( row, col ).DataDisplay );
               // Line breaks inside a cell are removed so they cannot be taken for row separators
               // when the text is pasted.
               strCopy += strValue.Replace( "\n", String.Empty );
               // NewIXログイン情報列かつ NewIXの場合
               if ( 5 <= col &&
                  blIsNewIx == true )
               {
                  // 2列分 ループ回数を１回分増やす
                  col++;
               }
               // The tab test comes after the pair skip. Example: on NewIX with columns 5 to 8,
               // column 5 is written, col becomes 6 and 8 > 6 adds a tab; column 7 is written, col
               // becomes 8 and no tab follows; the row reads "v5\tv7\n".
               if ( colEnd > col )
               {
                  strCopy += "\t";
               }
            }
            // 改行
            strCopy += "\n";
         }
         catch ( System.Exception ex )
         {
            throw;
         }
      }

      /// <summary>
      /// 端末情報グリッドの貼り付け
      /// </summary>
      /// <remarks></remarks>
      private void GroupCellRangePaste()
      {
         try
         {
            BaseGrid oGrid = this.m_Group.GroupListGrid;

            // Only the top-left corner comes from the grid cursor; the extent of the paste comes
            // from the clipboard text.
            int intRowStart = oGrid.Row;
            int intColStart = oGrid.Col;
            int intRowEnd = 0;
            int intColEnd = 0;

            // 始めの行が端末階層の場合
            if ( intRowStart >= 8 )
            {
               // Terminal rows are pasted by the grid's own routine, so the rest of this method
               // handles only header rows, below 8.
               oGrid.TerminalData_CellRangePaste();
               return;
            }

            // NewIXログイン情報列の先頭列が選択された場合
            if ( Device.IsNewIXInterphone( this.m_DeviceTypeName ) == true &&
                 intColStart >= 5 &&
                 ( ( intColStart - 5 ) % 2 ) == 1 )
            {
               // Uses the same pair alignment as copying, so a value lands on the first column of
               // a NewIX pair.
               intColStart--;
            }

            IDataObject iD = Clipboard.GetDataObject();
            // If the clipboard holds no text, the paste ends with nothing changed.
            if ( !iD.GetDataPresent( DataFormats.Text ) )
            { return; }
            // After RemoveEndLineFeed the text splits into lines on "\n", and each cell strips a
            // leftover "\r" below. The first line's value count sets the column extent for every
            // row.
            string[] arryRows = SSCommon.RemoveEndLineFeed( SSCommon.TryParseString( iD.GetData( DataFormats.UnicodeText ) ) ).Split( '\n' );
            string[] arryCols = arryRows[0].Split( '\t' );

            //	行の(貼り付け)終了インデックスを取得
            intRowEnd = intRowStart + arryRows.Length - 1;
            // A header paste never runs past row 7, however many lines the clipboard holds.
            if ( 8 > intRowStart )
            {
               intRowEnd = Math.Min( intRowEnd, 7 );
            }

            int intRowIndex = 0, intColIndex = 0;
            int intPostCols = 1;
            // NewIX device types other than "IX-MV" count two grid columns per pasted value. This test
            // is separate from blIsNewIx, which decides the per-cell stepping below.
            if ( "IX-MV" != this.m_DeviceTypeName &&
                 Device.IsNewIXInterphone( this.m_DeviceTypeName ) == true )
            {
               // NewIXログイン情報列の場合
               intPostCols = 2;
            }
            string strTag = string.Empty;
            // 入力規制のインスタンスを生成
            ErrChkCommon errChk = new ErrChkCommon();

            bool blEditFlg = false;

            bool blIsNewIx = Device.IsNewIXInterphone( this.m_DeviceTypeName );
            // Each pasted value covers intPostCols grid columns.
            int intPostColEnd = arryCols.Length * intPostCols;

            //［MVの場合は以下の処理は不要］
            if ( 5 > intColStart )
            {
               // 拡張情報の場合
               if ( blIsNewIx == true )
               {
                  // 5ループ分減算する
                  intPostColEnd -= ( 5 - intColStart );
               }
            }

            // Example: on NewIX other than IX-MV, start column 3 and four values give 4×2 = 8,
            // minus (5-3) = 6, because columns 3 and 4 take one value each. That covers columns 3
            // to 8: 3, 4, 5-6 and 7-8. The end is then clamped to the last grid column.
            intColEnd = intColStart + intPostColEnd - 1;
            if ( intColEnd >= oGrid.Cols.Count )
            {
               intColEnd = oGrid.Cols.Count - 1;
            }

            // ループ回数分繰り返します。
            for ( int intRow = intRowStart; intRow <= intRowEnd; intRow++ )
            {
               // Hidden rows push intRowEnd down, so this guard stops the walk at the first
               // terminal row and pins the end used for the final selection at 7.
               if ( 8 <= intRow )
               {
                  intRowEnd = 7;
                  break;
               }
               //		非表示なら処理をスキップする
               if ( ! oGrid.Rows[intRow].Visible )
               {
                  // A hidden row does not consume a clipboard line, and the end moves down one so
                  // the same lines still have room.
                  intRowEnd++;
                  continue;
               }
               //		行が編集可能でなければ次の行へ
               if ( SSConst.m_ColorUnEditable == oGrid.Rows[intRow].StyleDisplay.BackColor ||
                    SSConst.m_TitleGridColor == oGrid.Rows[intRow].StyleDisplay.BackColor )
               {
                  // A locked or title-colored row is skipped without consuming a clipboard line,
                  // so that line goes to the next editable row.
                  continue;
               }

               // 入力項目をセットする
               switch ( intRow )
               {
                  // Rows 4 to 6 map to the input-style tags used to check pasted text; other rows
                  // get an empty tag.
                  case 4:	// 番号
                     strTag = "SI_CALL_GROUP_INFO_NO";
                     break;
                  case 5:	// 端末名～
                     strTag = "SI_CALL_GROUP_INFO_NAME";
                     break;
                  case 6:
                     strTag = "SI_CALL_GROUP_INFO_KANA";
                     break;
                  default:
                     strTag = String.Empty;
                     break;
               }
               try
               {
                  intColIndex = 0;
                  // Each target row takes the next clipboard line. A line with fewer values than
                  // the target columns raises IndexOutOfRangeException. It is reported through
                  // MessageError and ends the paste in the outer handler, leaving already written
                  // cells in place and the edit flag and selection unchanged.
                  arryCols = arryRows[intRowIndex].Split( '\t' );
                  intRowIndex++;

                  for ( int intCol = intColStart; intCol <= intColEnd; intCol++ )
                  {
                     arryCols[intColIndex] = arryCols[intColIndex].Replace( "\r", String.Empty );

                     CellRange oCell = oGrid.GetCellRange( intRow, intCol );

                     // 編集可能かチェック
                     if ( oCell.StyleDisplay.BackColor == SSConst.m_ColorUnEditable ||
                         oCell.StyleDisplay.BackColor == SSConst.m_TitleGridColor )
                     {
                        // A locked cell still consumes its clipboard value, and on NewIX from
                        // column 5 the pair's second column too, so later values keep their
                        // positions.
                        intColIndex++;
                        if ( 5 <= intCol )
                        {
                           // NewIXの場合は2列分進める
                           if ( true == blIsNewIx )
                           {
                              intCol++;
                           }
                        }
                        continue;
                     }

                     // 入力制限がある項目のみ入力可能チェックを行う
                     if ( MainDataList.InputStyle.ContainsKey( strTag ) )
                     {
                        var strMaxLength = MainDataList.InputStyle[strTag];

                        // Text that fails the tag's input check is dropped the same way, and the
                        // cell keeps its previous content.
                        if ( !errChk.IsInputItem( strTag, arryCols[intColIndex], false ) )
                        {
                           intColIndex++;
                           if ( 5 <= intCol )
                           {
                              // NewIXの場合は2列分進める
                              if ( true == blIsNewIx )
                              {
                                 intCol++;
                              }
                           }
                           continue;
                        }
                     }

                     // データ:表示
                     oGrid.SetData( intRow, intCol, arryCols[intColIndex] );
                     if ( 5 <= intCol )
                     {
                        // NewIXの場合は2列分進める
                        if ( true == blIsNewIx )
                        {
                           // On NewIX the same value goes into both columns of the pair, which
                           // matches copying reading only the first.
                           intCol++;
                           // データ:表示
                           oGrid.SetData( intRow, intCol, arryCols[intColIndex] );
                        }
                     }
                     intColIndex++;
                     blEditFlg = true;
                  }
               }
               catch ( Exception ex )
               {
                  SSCommon.MessageError( this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex );
                  throw;
               }
            }

            // g_EditFlag is raised only when at least one cell was written. The pasted block is
            // then selected using the end row and the clamped end column computed above.
            if ( true == blEditFlg )
            {
               //		編集フラグをセット
               SSCommon.g_EditFlag = true;
            }
            //	セルカーソルを貼り付け後に移動
            oGrid.Select( intRowStart, intColStart, intRowEnd, intColEnd, true );
         }
         catch ( System.IndexOutOfRangeException e )
         {
            // An IndexOutOfRangeException ends the paste here without a further message, while
            // other errors go to MessageError and are not rethrown.
            return;
         }
         catch ( Exception ex )
         {
            SSCommon.MessageError( this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex );
         }
      }

      #region Sub Method SetControlFocus
      /// <summary>
      /// 指定したコントロールにフォーカスを設定する
      /// </summary>
      /// <param name="strKey">指定コントロールのTAGキー</param>
      /// <history>
      /// 履歴   2014/09/09   〔盤No拡張対応(MIX100)〕　新規作成
      /// </history>
      public void SetControlFocus( String strKey )
      {
         try
         {
            // Scrolling to the top first makes each section's Location.Y its unscrolled offset,
            // because WinForms shifts child locations by the current scroll. The matching case
            // then brings that section to the top of the view.
            this.AutoScrollPosition = new Point( 0, 0 );

            switch ( strKey )
            {
               case "SI_NODE_LOCATION":			// 部屋名称情報
                  this.AutoScrollPosition = new Point( 0, this.m_Location.Location.Y );
                  break;
               case "SI_ADDRESS_BOOK":				// 盤アドレス帳情報
                  this.AutoScrollPosition = new Point( 0, this.m_Address.Location.Y );
                  break;
               case "SI_CALL_GROUP_INFO":				// グループ構成情報
                  this.AutoScrollPosition = new Point( 0, this.m_Group.Location.Y );
                  break;
               case "SI_USR_SOUND_SET_NO":			// ユーザー音楽情報
                  this.AutoScrollPosition = new Point( 0, this.m_UserSound.Location.Y );
                  break;
               // "SI" and unknown keys leave the view at the top; only unknown keys are logged.
               case "SI":
                  break;
               default:
                  SSCommon.WriteLog( "Error::SystemDataRegistration::" + MethodBase.GetCurrentMethod().Name + "::strKey=[" + strKey + "] Nothing" );
                  break;
            }
         }
         catch ( System.Exception ex )
         {
            SSCommon.MessageError( this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex );
            throw;
         }
      }
      #endregion

      /// <summary> 
      /// 使用中のリソースをすべてクリーンアップします。
      /// </summary>
      /// <param name="disposing">マネージリソースが破棄される場合 true、破棄されない場合は false です。</param>
      protected override void Dispose( bool disposing )
      {
         // Designer-created components are released only on an explicit Dispose call, not during
         // finalization, before the base class disposes itself.
         if( disposing && ( components != null ) )
         {
            components.Dispose();
         }
         base.Dispose( disposing );
      }

      #region コンポーネント デザイナで生成されたコード

      /// <summary>
      /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
      /// コード エディタで変更しないでください。
      /// </summary>
      private void InitializeComponent()
      {
         this.lblTitle = new System.Windows.Forms.Label();
         this.SuspendLayout();
         // 
         // lblTitle
         // 
         this.lblTitle.BackColor = System.Drawing.Color.Blue;
         this.lblTitle.Font = new System.Drawing.Font("MS UI Gothic", 18F, System.Drawing.FontStyle.Bold);
         this.lblTitle.ForeColor = System.Drawing.Color.White;
         this.lblTitle.Location = new System.Drawing.Point(12, 9);
         this.lblTitle.Name = "lblTitle";
         this.lblTitle.Size = new System.Drawing.Size(600, 41);
         this.lblTitle.TabIndex = 221;
         this.lblTitle.Text = "ｼｽﾃﾑ情報登録";
         this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
         this.ClientSize = new System.Drawing.Size(600, 717);
         this.Controls.Add(this.lblTitle);
         this.Name = "SystemDataRegistration";
         this.Text = "SystemDataRegistration";
         this.ResumeLayout(false);

      }

      #endregion
   }

   /// <summary>
   /// NWカメラ行を2列目の番号順に並べる比較処理
   /// </summary>
   internal class SortNwCameraCompare : IComparer
   {
      /// <summary>
      /// Orders rows ascending by the integer TryParseInt32 reads from column 2, and equal numbers
      /// compare as 0. Both arguments must be C1FlexGrid Row objects, or the casts throw
      /// InvalidCastException.
      /// </summary>
      int IComparer.Compare( object x, object y )
      {
         Row rowX = (Row)x;
         Row rowY = (Row)y;

         int intNoX = SSCommon.TryParseInt32( rowX.Grid.GetData( rowX.Index, 2 ) );
         int intNoY = SSCommon.TryParseInt32( rowY.Grid.GetData( rowY.Index, 2 ) );

         if ( intNoX < intNoY )
         {
            return -1;
         }
         if ( intNoX > intNoY )
         {
            return 1;
         }
         return 0;
      }
   }
}
