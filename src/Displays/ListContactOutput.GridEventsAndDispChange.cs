/*
 * Handles edits and selection changes in the gdBase grid of the contact-output list, and switches
 * which page of columns the grid shows. After an edit, a locked checkbox has its value reverted.
 * An output-time selector recolours its paired time cell by comparing the shown time with the
 * value stored in SQLite for that row's node. The edited value then goes to the combo-box and
 * relay setting routines. Selection changes publish the selected row's node number through
 * SSCommon.g_TerminalNumber and the parent form's device-type label, while a page switch
 * suppresses painting, asks the parent form to prepare, redraws the grid and only then records the
 * new page in m_DispContact.
 */
using C1.Win.C1FlexGrid;
using SupportTool.Commons;
using SupportTool.ConfigFiles;
using SupportTool.Forms;
using System;
using System.Data.SQLite;

namespace SupportTool.Displays
{
  public partial class ListContactOutput : ChildDisplay
  {
    /// <summary>
    /// Runs after a cell edit commits. Cell state is carried by back colour: m_ColorUnEditable
    /// marks locked cells, and in this method m_ColorEditable marks a time equal to the database
    /// value while m_ColorEditing marks one that differs. The connection opened here lives only for
    /// this call.
    /// </summary>
    private void gdBase_AfterEdit(object sender, RowColEventArgs e)
    {
      SQLiteConnection SqlConn = null;
      try
      {
        int intChgCol = e.Col;
        int intRow = e.Row;
        // BI_NODE_NO identifies the terminal whose stored values DBDataRead looks up in each time
        // case below.
        string strTermNo = SSCommon.TryParseString(this.gdBase.GetData(intRow, "BI_NODE_NO"));
        // Opened before any branch is chosen, so every edit, even to a column that needs no
        // lookup, opens and closes a connection; ChgComboBoxColSetting below reuses the same one.
        SqlConn = SupportTool.Sql.SQLCommon.ROpenDataBese();

        string snkData = string.Empty;
        string strColname = string.Empty;
        string selData = string.Empty;
        CellRange setChgColorRenge;
        // DataType is tested for null first, so untyped columns skip the checkbox branch instead
        // of throwing.
        if (this.gdBase.Cols[intChgCol].DataType != null && this.gdBase.Cols[intChgCol].DataType.Equals(typeof(bool)))
        {
          // CheckBox列を修正した場合
          setChgColorRenge = this.gdBase.GetCellRange(intRow, intChgCol);
          // Locked state is read from the cell's own style colour, so this check depends on
          // whatever colour earlier code assigned to the cell.
          if (SSConst.m_ColorUnEditable == setChgColorRenge.StyleNew.BackColor)
          {
            // 編集不可能な項目をクリックした場合は変更前データに戻す（CheckBoxは色を変更しないので）
            bool bolSetData = SSCommon.TryParseBoolean(this.gdBase.GetData(intRow, intChgCol));
            // ValidateEdit lets the edit through, so a click on a locked checkbox has already
            // flipped its value; negating the current value restores it, e.g. true after the click
            // becomes false again, and every later step in this method sees the original value.
            this.gdBase.SetData(intRow, intChgCol, !bolSetData);
          }
        }

        // 編集された列名を取得する
        strColname = this.gdBase.Cols[intChgCol].Name;
        // 編集された列名のデータを取得する
        snkData = SSCommon.TryParseString(this.gdBase.GetData(intRow, intChgCol));

        // Only the ten *_OUTPUT_TIME_SEL columns do work here; each case recolours the
        // *_OUTPUT_TIME cell of the same row and number, and every other column goes to default.
        switch (strColname)
        {
          // Case 1 alone treats a selector value of "0" as locking its time cell; cases 2 to 10
          // always go on to the database comparison.
          case "CU_CONTACT_OUTPUT_1_OUTPUT_TIME_SEL":
            {
              string DbData = string.Empty;
              // The check uses the selector cell's own colour, so a locked selector leaves its
              // time cell's colour untouched and reads nothing from the database.
              setChgColorRenge = this.gdBase.GetCellRange(intRow, this.gdBase.Cols[strColname].Index);
              //編集不可の時はスキップ
              if (SSConst.m_ColorUnEditable != setChgColorRenge.StyleNew.BackColor)
              {
                // cr is the paired time cell; only its colour is changed here, never its value.
                CellRange cr = this.gdBase.GetCellRange(intRow, this.gdBase.Cols["CU_CONTACT_OUTPUT_1_OUTPUT_TIME"].Index);
                // The break leaves the switch, not just the if, so the database read and
                // comparison are skipped and control goes straight to the combo-box handling
                // below.
                if (snkData == "0")
                {
                  // 色変更始点終点が同じ場合は編集不可になり
                  cr.StyleNew.BackColor = SSConst.m_ColorUnEditable;
                  //編集終了

                  break;
                }
                // DBから吸い上げた値を取得
                DbData = SSCommon.DBDataRead(SqlConn, strTermNo, "CU_CONTACT_OUTPUT_1_OUTPUT_TIME");

                // DBから吸い上げた値が2000msを超えている場合は秒変換
                if (2000 < SSCommon.TryParseInt32(DbData))
                {
                  // StringCut receives the stored text's length minus the three characters of
                  // "000"; for a stored "5000" the argument is 4 - 3 = 1. Values of 2000 or less
                  // are compared exactly as stored.
                  DbData = SSCommon.StringCut((DbData.Length - "000".Length), DbData);
                }
                // 画面表示の値を取得
                selData = SSCommon.TryParseString(this.gdBase.GetData(intRow, ("CU_CONTACT_OUTPUT_1_OUTPUT_TIME")));
                // This is ordinal string equality, so "5" and "05" count as different and would
                // mark the time cell as editing.
                if (DbData == selData)
                {
                  // 色変更始点終点が同じ場合は編集不可になり
                  cr.StyleNew.BackColor = SSConst.m_ColorEditable;
                  //編集終了
                }
                else
                {
                  cr.StyleNew.BackColor = SSConst.m_ColorEditing;
                }
              }

              break;
            }
          // Cases 2 to 10 differ from case 1 only in the column number and in having no "0" check,
          // so a change to the comparison has to be repeated in each of them.
          case "CU_CONTACT_OUTPUT_2_OUTPUT_TIME_SEL":
            {
              string DbData = string.Empty;
              setChgColorRenge = this.gdBase.GetCellRange(intRow, this.gdBase.Cols[strColname].Index);
              //編集不可の時はスキップ
              if (SSConst.m_ColorUnEditable != setChgColorRenge.StyleNew.BackColor)
              {
                CellRange cr = this.gdBase.GetCellRange(intRow, this.gdBase.Cols["CU_CONTACT_OUTPUT_2_OUTPUT_TIME"].Index);
                // DBから吸い上げた値を取得
                DbData = SSCommon.DBDataRead(SqlConn, strTermNo, "CU_CONTACT_OUTPUT_2_OUTPUT_TIME");

                // DBから吸い上げた値が2000msを超えている場合は秒変換
                if (2000 < SSCommon.TryParseInt32(DbData))
                {
                  DbData = SSCommon.StringCut((DbData.Length - "000".Length), DbData);
                }
                // 画面表示の値を取得
                selData = SSCommon.TryParseString(this.gdBase.GetData(intRow, ("CU_CONTACT_OUTPUT_2_OUTPUT_TIME")));
                if (DbData == selData)
                {
                  // 色変更始点終点が同じ場合は編集不可になり
                  cr.StyleNew.BackColor = SSConst.m_ColorEditable;
                  //編集終了
                }
                else
                {
                  cr.StyleNew.BackColor = SSConst.m_ColorEditing;
                }
              }
              break;
            }
          // Same steps as case 2, against the number 3 columns.
          case "CU_CONTACT_OUTPUT_3_OUTPUT_TIME_SEL":
            {
              string DbData = string.Empty;
              setChgColorRenge = this.gdBase.GetCellRange(intRow, this.gdBase.Cols[strColname].Index);
              //編集不可の時はスキップ
              if (SSConst.m_ColorUnEditable != setChgColorRenge.StyleNew.BackColor)
              {
                CellRange cr = this.gdBase.GetCellRange(intRow, this.gdBase.Cols["CU_CONTACT_OUTPUT_3_OUTPUT_TIME"].Index);
                // DBから吸い上げた値を取得
                DbData = SSCommon.DBDataRead(SqlConn, strTermNo, "CU_CONTACT_OUTPUT_3_OUTPUT_TIME");

                // DBから吸い上げた値が2000msを超えている場合は秒変換
                if (2000 < SSCommon.TryParseInt32(DbData))
                {
                  DbData = SSCommon.StringCut((DbData.Length - "000".Length), DbData);
                }
                // 画面表示の値を取得
                selData = SSCommon.TryParseString(this.gdBase.GetData(intRow, ("CU_CONTACT_OUTPUT_3_OUTPUT_TIME")));
                if (DbData == selData)
                {
                  // 色変更始点終点が同じ場合は編集不可になり
                  cr.StyleNew.BackColor = SSConst.m_ColorEditable;
                  //編集終了
                }
                else
                {
                  cr.StyleNew.BackColor = SSConst.m_ColorEditing;
                }
              }
              break;
            }
          case "CU_CONTACT_OUTPUT_4_OUTPUT_TIME_SEL":
            {
              string DbData = string.Empty;
              setChgColorRenge = this.gdBase.GetCellRange(intRow, this.gdBase.Cols[strColname].Index);
              //編集不可の時はスキップ
              if (SSConst.m_ColorUnEditable != setChgColorRenge.StyleNew.BackColor)
              {
                CellRange cr = this.gdBase.GetCellRange(intRow, this.gdBase.Cols["CU_CONTACT_OUTPUT_4_OUTPUT_TIME"].Index);
                // DBから吸い上げた値を取得
                DbData = SSCommon.DBDataRead(SqlConn, strTermNo, "CU_CONTACT_OUTPUT_4_OUTPUT_TIME");

                // DBから吸い上げた値が2000msを超えている場合は秒変換
                if (2000 < SSCommon.TryParseInt32(DbData))
                {
                  DbData = SSCommon.StringCut((DbData.Length - "000".Length), DbData);
                }
                // 画面表示の値を取得
                selData = SSCommon.TryParseString(this.gdBase.GetData(intRow, ("CU_CONTACT_OUTPUT_4_OUTPUT_TIME")));
                if (DbData == selData)
                {
                  // 色変更始点終点が同じ場合は編集不可になり
                  cr.StyleNew.BackColor = SSConst.m_ColorEditable;
                  //編集終了
                }
                else
                {
                  cr.StyleNew.BackColor = SSConst.m_ColorEditing;
                }
              }
              break;
            }
          case "CU_CONTACT_OUTPUT_5_OUTPUT_TIME_SEL":
            {
              string DbData = string.Empty;
              setChgColorRenge = this.gdBase.GetCellRange(intRow, this.gdBase.Cols[strColname].Index);
              //編集不可の時はスキップ
              if (SSConst.m_ColorUnEditable != setChgColorRenge.StyleNew.BackColor)
              {
                CellRange cr = this.gdBase.GetCellRange(intRow, this.gdBase.Cols["CU_CONTACT_OUTPUT_5_OUTPUT_TIME"].Index);
                // DBから吸い上げた値を取得
                DbData = SSCommon.DBDataRead(SqlConn, strTermNo, "CU_CONTACT_OUTPUT_5_OUTPUT_TIME");

                // DBから吸い上げた値が2000msを超えている場合は秒変換
                if (2000 < SSCommon.TryParseInt32(DbData))
                {
                  DbData = SSCommon.StringCut((DbData.Length - "000".Length), DbData);
                }
                // 画面表示の値を取得
                selData = SSCommon.TryParseString(this.gdBase.GetData(intRow, ("CU_CONTACT_OUTPUT_5_OUTPUT_TIME")));
                if (DbData == selData)
                {
                  // 色変更始点終点が同じ場合は編集不可になり
                  cr.StyleNew.BackColor = SSConst.m_ColorEditable;
                  //編集終了
                }
                else
                {
                  cr.StyleNew.BackColor = SSConst.m_ColorEditing;
                }
              }

              break;
            }
          case "CU_CONTACT_OUTPUT_6_OUTPUT_TIME_SEL":
            {
              string DbData = string.Empty;
              setChgColorRenge = this.gdBase.GetCellRange(intRow, this.gdBase.Cols[strColname].Index);
              //編集不可の時はスキップ
              if (SSConst.m_ColorUnEditable != setChgColorRenge.StyleNew.BackColor)
              {
                CellRange cr = this.gdBase.GetCellRange(intRow, this.gdBase.Cols["CU_CONTACT_OUTPUT_6_OUTPUT_TIME"].Index);
                // DBから吸い上げた値を取得
                DbData = SSCommon.DBDataRead(SqlConn, strTermNo, "CU_CONTACT_OUTPUT_6_OUTPUT_TIME");

                // DBから吸い上げた値が2000msを超えている場合は秒変換
                if (2000 < SSCommon.TryParseInt32(DbData))
                {
                  DbData = SSCommon.StringCut((DbData.Length - "000".Length), DbData);
                }
                // 画面表示の値を取得
                selData = SSCommon.TryParseString(this.gdBase.GetData(intRow, ("CU_CONTACT_OUTPUT_6_OUTPUT_TIME")));
                if (DbData == selData)
                {
                  // 色変更始点終点が同じ場合は編集不可になり
                  cr.StyleNew.BackColor = SSConst.m_ColorEditable;
                  //編集終了
                }
                else
                {
                  cr.StyleNew.BackColor = SSConst.m_ColorEditing;
                }
              }
              break;
            }
          case "CU_CONTACT_OUTPUT_7_OUTPUT_TIME_SEL":
            {
              string DbData = string.Empty;
              setChgColorRenge = this.gdBase.GetCellRange(intRow, this.gdBase.Cols[strColname].Index);
              //編集不可の時はスキップ
              if (SSConst.m_ColorUnEditable != setChgColorRenge.StyleNew.BackColor)
              {
                CellRange cr = this.gdBase.GetCellRange(intRow, this.gdBase.Cols["CU_CONTACT_OUTPUT_7_OUTPUT_TIME"].Index);
                // DBから吸い上げた値を取得
                DbData = SSCommon.DBDataRead(SqlConn, strTermNo, "CU_CONTACT_OUTPUT_7_OUTPUT_TIME");

                // DBから吸い上げた値が2000msを超えている場合は秒変換
                if (2000 < SSCommon.TryParseInt32(DbData))
                {
                  DbData = SSCommon.StringCut((DbData.Length - "000".Length), DbData);
                }
                // 画面表示の値を取得
                selData = SSCommon.TryParseString(this.gdBase.GetData(intRow, ("CU_CONTACT_OUTPUT_7_OUTPUT_TIME")));
                if (DbData == selData)
                {
                  // 色変更始点終点が同じ場合は編集不可になり
                  cr.StyleNew.BackColor = SSConst.m_ColorEditable;
                  //編集終了
                }
                else
                {
                  cr.StyleNew.BackColor = SSConst.m_ColorEditing;
                }
              }
              break;
            }
          case "CU_CONTACT_OUTPUT_8_OUTPUT_TIME_SEL":
            {
              string DbData = string.Empty;
              setChgColorRenge = this.gdBase.GetCellRange(intRow, this.gdBase.Cols[strColname].Index);
              //編集不可の時はスキップ
              if (SSConst.m_ColorUnEditable != setChgColorRenge.StyleNew.BackColor)
              {
                CellRange cr = this.gdBase.GetCellRange(intRow, this.gdBase.Cols["CU_CONTACT_OUTPUT_8_OUTPUT_TIME"].Index);
                // DBから吸い上げた値を取得
                DbData = SSCommon.DBDataRead(SqlConn, strTermNo, "CU_CONTACT_OUTPUT_8_OUTPUT_TIME");

                // DBから吸い上げた値が2000msを超えている場合は秒変換
                if (2000 < SSCommon.TryParseInt32(DbData))
                {
                  DbData = SSCommon.StringCut((DbData.Length - "000".Length), DbData);
                }
                // 画面表示の値を取得
                selData = SSCommon.TryParseString(this.gdBase.GetData(intRow, ("CU_CONTACT_OUTPUT_8_OUTPUT_TIME")));
                if (DbData == selData)
                {
                  // 色変更始点終点が同じ場合は編集不可になり
                  cr.StyleNew.BackColor = SSConst.m_ColorEditable;
                  //編集終了
                }
                else
                {
                  cr.StyleNew.BackColor = SSConst.m_ColorEditing;
                }
              }
              break;
            }
          case "CU_CONTACT_OUTPUT_9_OUTPUT_TIME_SEL":
            {
              string DbData = string.Empty;
              setChgColorRenge = this.gdBase.GetCellRange(intRow, this.gdBase.Cols[strColname].Index);
              //編集不可の時はスキップ
              if (SSConst.m_ColorUnEditable != setChgColorRenge.StyleNew.BackColor)
              {
                CellRange cr = this.gdBase.GetCellRange(intRow, this.gdBase.Cols["CU_CONTACT_OUTPUT_9_OUTPUT_TIME"].Index);
                // DBから吸い上げた値を取得
                DbData = SSCommon.DBDataRead(SqlConn, strTermNo, "CU_CONTACT_OUTPUT_9_OUTPUT_TIME");

                // DBから吸い上げた値が2000msを超えている場合は秒変換
                if (2000 < SSCommon.TryParseInt32(DbData))
                {
                  DbData = SSCommon.StringCut((DbData.Length - "000".Length), DbData);
                }
                // 画面表示の値を取得
                selData = SSCommon.TryParseString(this.gdBase.GetData(intRow, ("CU_CONTACT_OUTPUT_9_OUTPUT_TIME")));
                if (DbData == selData)
                {
                  // 色変更始点終点が同じ場合は編集不可になり
                  cr.StyleNew.BackColor = SSConst.m_ColorEditable;
                  //編集終了
                }
                else
                {
                  cr.StyleNew.BackColor = SSConst.m_ColorEditing;
                }
              }
              break;
            }
          case "CU_CONTACT_OUTPUT_10_OUTPUT_TIME_SEL":
            {
              string DbData = string.Empty;
              setChgColorRenge = this.gdBase.GetCellRange(intRow, this.gdBase.Cols[strColname].Index);
              //編集不可の時はスキップ
              if (SSConst.m_ColorUnEditable != setChgColorRenge.StyleNew.BackColor)
              {
                CellRange cr = this.gdBase.GetCellRange(intRow, this.gdBase.Cols["CU_CONTACT_OUTPUT_10_OUTPUT_TIME"].Index);
                // DBから吸い上げた値を取得
                DbData = SSCommon.DBDataRead(SqlConn, strTermNo, "CU_CONTACT_OUTPUT_10_OUTPUT_TIME");

                // DBから吸い上げた値が2000msを超えている場合は秒変換
                if (2000 < SSCommon.TryParseInt32(DbData))
                {
                  DbData = SSCommon.StringCut((DbData.Length - "000".Length), DbData);
                }
                // 画面表示の値を取得
                selData = SSCommon.TryParseString(this.gdBase.GetData(intRow, ("CU_CONTACT_OUTPUT_10_OUTPUT_TIME")));
                if (DbData == selData)
                {
                  // 色変更始点終点が同じ場合は編集不可になり
                  cr.StyleNew.BackColor = SSConst.m_ColorEditable;
                  //編集終了
                }
                else
                {
                  cr.StyleNew.BackColor = SSConst.m_ColorEditing;
                }
              }
              break;
            }
          // Any other edited column, including checkbox columns, skips recolouring and goes
          // straight to the setting routines below.
          default:
            break;
        }

        // 出力レベル/出力時間と出力タイプ(PDP-10IE-0S,PDP-7GE-1S,LE-CFCU-2R,PDP-7GE,PDP-10IE)の組み合わせで
        // 例　PDP-10IE-0Sの外部リレー動作CH4を変更した場合の「変更前出力レベル/変更前出力時間」は、「A」/「1秒」のため、
        // 「変更後出力レベル/変更後出力時間」のパラメータにセットされているリストコードをDBから取得する
        // 「変更後出力時間」の場合は出力レベルでの変更もパターンに入っていることに注意
        // 例　PDP-10IEの外部リレー動作CH5を変更した場合の「変更前出力レベル/変更前出力時間」は、「A」/「1秒」「B」/「1秒」のため、
        // 「変更後出力レベル/変更後出力時間」のパラメータにセットされているリストコードをDBから取得する

        // 編集した行からBI_NODE_NO取得
        string strNumber = SSCommon.TryParseString(this.gdBase.GetData(intRow, "BI_NODE_NO"));

        // NumberからDeviceTypeを判別して、基準ファイルにセット
        string strDeviceType = MainDataList.TerminalBaseList[strNumber].TerminalData["BI_DEVICE_TYPE"];

        // DeviceType欄の値を基準ファイルに入れる
        string strType = MainDataList.DeviceTypes[strDeviceType].KeyName;

        // 選択値から出力キーワード、出力レベル、出力時間を取得する
        strColname = this.gdBase.Cols[intChgCol].Name;
        // The cell is read again rather than reusing snkData, and after any checkbox revert above,
        // so it carries the value the grid now holds.
        selData = SSCommon.TryParseString(this.gdBase.GetData(intRow, strColname));
        // ChgComboBoxColSetting gets the device type's KeyName, found from the row's BI_NODE_NO
        // through TerminalBaseList and then DeviceTypes, together with the edited row, column name
        // and value.
        ChgComboBoxColSetting(SqlConn, strType, intRow, strColname, selData, null);

        // Relay settings are handled second, with the column index as well as its name, and
        // without the database connection.
        ChgComboBoxRelaySetting(strType, intRow, intChgCol, strColname);
      }
      catch (Exception ex)
      {
        // Any exception from the reads, lookups or setting routines is reported through
        // MessageError and not rethrown, so the grid event returns normally after a failed edit.
        SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, ex);
      }
      finally
      {
        // Runs on every path, including a break out of a case or an exception; when ROpenDataBese
        // itself threw, SqlConn is still null here.
        SupportTool.Sql.SQLCommon.CloseDataBese(ref SqlConn);
      }
    }

    /// <summary>
    /// VALBETO_IX_TOOL GDCELL選択後処理
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void gdBase_SelChange(object sender, EventArgs e)
    {
      // The cast of ParentForm to Parent sits inside the try, so a parent form of another type is
      // reported through MessageError rather than thrown out of the event.
      try
      {
        // 可視範囲の中に操作対象の行がある場合
        if (this.gdBase.Row >= this.gdBase.Rows.Fixed + this.gdBase.Rows.Frozen)
        {
          // Row indexes start with the fixed rows, then the frozen ones; with one fixed and no
          // frozen row, row 0 clears the number and row 1 or later stores that row's BI_NODE_NO.
          SSCommon.g_TerminalNumber = SSCommon.TryParseString(this.gdBase.GetData(this.gdBase.Row, "BI_NODE_NO"));
        }
        else
        {
          // An empty string, not null, is stored, and the parent's label is still refreshed with
          // it below.
          SSCommon.g_TerminalNumber = string.Empty;
        }
        ((Parent)this.ParentForm).SetDeviceTypeLabel(SSCommon.g_TerminalNumber);
      }
      catch (Exception ex)
      {
        SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, ex);
      }
    }

    /// <summary>
    /// Runs before an edit commits and never sets e.Cancel, so every edit goes through; locked
    /// checkboxes are instead reverted afterwards in gdBase_AfterEdit.
    /// </summary>
    private void gdBase_ValidateEdit(object sender, ValidateEditEventArgs e)
    {
      try
      {
        string setConfig = string.Empty;

        // The range is taken before the type test so the colour can be checked for checkbox
        // columns.
        CellRange setChgColorRenge = this.gdBase.GetCellRange(e.Row, e.Col);
        if (null != this.gdBase.Cols[e.Col].DataType)
        {
          if (this.gdBase.Cols[e.Col].DataType.Equals(typeof(bool)))
          {
            // CheckBox列を修正した場合
            if (SSConst.m_ColorUnEditable != setChgColorRenge.StyleNew.BackColor)
            {
              // Checkbox cells pass the fixed marker "CHECKBOX" to CellEditable in place of editor
              // text; a locked checkbox skips the call altogether.
              setConfig = "CHECKBOX";
              this.gdBase.CellEditable(e.Row, e.Col, setConfig);
            }
          }
          else
          {
            // Typed columns other than bool pass the text in the active editor, the same as
            // untyped columns below.
            this.gdBase.CellEditable(e.Row, e.Col, this.gdBase.Editor.Text);
          }
        }
        else
        {
          // Without a DataType the column is treated as text, whatever it holds.
          this.gdBase.CellEditable(e.Row, e.Col, this.gdBase.Editor.Text);
        }
      }
      catch (Exception ex)
      {
        SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, ex);
      }
    }

    /// <summary>
    /// 拡張表示設定時内容切替処理（共通リンク移動ボタン押下後）
    /// </summary>
    public void LinkMove(string strColName)
    {
      try
      {
        // A null or empty name falls back to CU_CONTACT_OUTPUT_1_NAME, so a call without a target
        // still scrolls to a known column.
        if (string.IsNullOrEmpty(strColName))
        {
          strColName = "CU_CONTACT_OUTPUT_1_NAME";
        }

        // Setting LeftCol scrolls the grid so the named column becomes the leftmost scrolled
        // column; an unknown name ends in an exception that reaches the caller.
        this.gdBase.LeftCol = this.gdBase.Cols[strColName].Index;
      }
      catch (Exception)
      {
        throw;
      }
    }

    /// <summary>
    ///  拡張表示設定　オプション表示切替処理　grid作成後
    /// </summary>
    public void DispChange(SQLiteConnection SqlConn)
    {
      try
      {
        // Redraws the page already held in m_DispContact with the caller's connection, without the
        // parent-form preparation, message form or painting suspension done by the other overload;
        // exceptions go to the caller.
        RedisplayGrid(SqlConn, this.m_DispContact);
      }
      catch (Exception)
      {
        throw;
      }
    }

    /// <summary>
    /// grid表示内容切替え
    /// </summary>
    /// <param name="intDspNo"></param>
    /// <param name="blnDispForm">切替時のメッセージを表示するかどうか</param>
    public bool DispChange(SQLiteConnection SqlConn, int intDspNo, bool blnDispForm)
    {
      // Stays true unless the parent form's PrepareChgDsp refuses the switch; exceptions are
      // rethrown, not turned into false.
      bool ret = true;
      // The cast happens before the try, so a ParentForm that is not a Parent throws before
      // painting is suspended and the finally block does not run.
      Parent parentForm = (Parent)this.ParentForm;
      try
      {
        // 再描画を抑止
        this.gdBase.BeginUpdate();

        //　切り替え前処理
        if (parentForm.PrepareChgDsp(SqlConn))
        {
          // メッセージ表示フォームを作成
          if (blnDispForm)
          {
            // Created only on request, yet EndDispChangeMessage in the finally block is called on
            // every path, whether or not this ran.
            parentForm.CreateDispChangeMessage();
          }

          // m_DispContact is assigned only after this call returns, so if redrawing throws it
          // still holds the previous page.
          RedisplayGrid(SqlConn, intDspNo);

          // RedisplayGrid has already switched to this page number, since SettingGrid reads it.
          this.m_DispContact = intDspNo;
        }
        else
        {
          // コンボボックスのindexを戻す
          parentForm.m_SelLinkPanelComboPrevIndex = this.m_DispContact;
          // The combo's remembered previous index is set back to the current page, while the grid
          // and m_DispContact stay unchanged.
          ret = false;
        }
      }
      catch (Exception)
      {
        // Rethrown only after the finally block has closed the message and called EndUpdate, so
        // painting resumes even on failure.
        throw;
      }
      finally
      {
        //メッセージを閉じる
        parentForm.EndDispChangeMessage();

        //再描画を抑止解除
        this.gdBase.EndUpdate();
      }

      // false tells the caller that the displayed page did not change.
      return ret;
    }
  }
}
