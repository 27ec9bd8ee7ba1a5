/*
 * Validates the rows of the speed-dial grid gdBase that the user has added or changed, for the
 * button whose zero-based index is m_BtnNo. IsConsistency first collects the visible rows whose
 * EDIT_ROW flag is set. For each of those rows it reads the mode cell of that button and runs that
 * mode's field checks. The checks use the grid, the lists held in MainDataList and, for group,
 * address-book and camera checks, the SQLite connection passed in. A field that passes is handed
 * its earlier background through SetPrevEditColor, and the field where a row stops is painted with
 * SSConst.m_ColorErr. The first failure's message goes back in strMsg with the grid scrolled to
 * that cell, and the bool result says whether every checked row passed.
 */
using C1.Win.C1FlexGrid;
using SupportTool.Commons;
using SupportTool.ConfigFiles;
using SupportTool.Forms;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace SupportTool.Displays
{
    /// <summary>
    /// 一覧生成短縮ボタンクラス
    /// </summary>
    public partial class ListSpeedDialBtn : ChildDisplay
    {
        #region メソッド
        #region 変更チェック。
        /// <summary>
        /// 一覧変更チェック
        /// </summary>
        /// <param name="SqlConn"></param>
        /// <param name="strMsg">報告用エラー内容</param>
        /// <returns>エラー時はFalse(変更なし。), 正常はTrue</returns>
        public bool IsConsistency(SQLiteConnection SqlConn, ref string strMsg)
        {
            // 関数戻り値初期化。
            bool bolRetc = true;

            // Checks every visible edited row against the rules of its speed-dial mode for button
            // m_BtnNo + 1. Returns false if any row fails. The failing field of each such row is
            // painted in the error colour, and the first message goes to strMsg.
            try
            {
                // ローカル変数宣言。
                int intLoop;                // ループカウンタ
                // Taken from Rows.Fixed, so it is the index of the first data row. It is 0 when
                // the grid has no fixed rows, and then every row is scanned.
                int intStYPos;              // 開始Y軸
                // Rows.Count includes the fixed rows, which is why it works as the exclusive upper
                // bound of the scan rather than as a count of data rows.
                int intRowNum;              // 行数

                // Holds the grid row indices of rows that are visible and whose EDIT_ROW flag
                // reads true. Hidden rows are never checked, even when flagged.
                List<int> arrEditRow = new List<int>();
                // Used twice: by the OPT_TIME colour test in the option-relay mode and by the
                // error painting after the switch. It is reassigned before each use, so no range
                // carries over from one row to the next.
                CellRange crdCellRange;
                // One instance serves the IP address checks for all rows.
                var ErrChkCommon = new ErrChkCommon();

                // 一覧の行数 + ヘッダー化している固定行を取得します。
                intStYPos = ((C1FlexGridBase)gdBase).Rows.Fixed;
                // Only rows below the fixed header rows are scanned. With 1 fixed row and 10 rows
                // in all, rows 1 to 9 are examined.
                intRowNum = ((C1FlexGridBase)gdBase).Rows.Count;

                // 追加・変更された行をリスト化する。
                for (intLoop = intStYPos; intLoop < intRowNum; intLoop++)
                {
                    // 行が表示されている場合。
                    if (((C1FlexGridBase)gdBase).Rows[intLoop].Visible)
                    {
                        // 対象行編集フラグが編集立っている場合。
                        if (SSCommon.TryParseBoolean(((C1FlexGridBase)gdBase).GetData(intLoop, "EDIT_ROW")))
                        {
                            // リストに行位置を保持する。
                            arrEditRow.Add(intLoop);
                        }
                    }
                }

                // 変更行がある場合。
                if (arrEditRow.Count > 0)
                {
                    // ローカル変数宣言。
                    int intLRow = 0;
                    // strBTNName1 and strBTNVal1 are reused for every field a mode checks. Each
                    // failing check leaves the switch right after they were set, so after the
                    // switch strBTNName1 still names the failing column, and that is the cell
                    // painted with the error colour below. Any new check must assign strBTNName1
                    // before it can fail.
                    string strBTNName1 = string.Empty;
                    // Holds the cell text of the field named by strBTNName1: first the mode value,
                    // then each checked field in turn.
                    string strBTNVal1 = string.Empty;
                    // Parent terminal number of the row being checked, read from BI_NODE_NO. It
                    // keys the TerminalBaseList lookup and is passed to the group, camera and
                    // address-book checks, which tie each check to that parent.
                    string strBiNo = string.Empty;
                    // Release type of the parent as returned by SSCommon.ChkReleaseType. It is
                    // compared with "IX" in one place only.
                    string strBiType = string.Empty;
                    // Has two uses: the message that SSCommon.CheckInputGroupData hands back by
                    // ref, and the bracketed column caption built for the address-book message in
                    // modes 2 and 7. It is not cleared between rows, but it is read only right
                    // after it is written.
                    string strColNum = string.Empty;
                    // Background of the field being checked. It is captured before that field's
                    // tests, so a field that passes can be given the same colour back.
                    Color clrCellColor = Color.White;
                    // Result for the current row only. It is read after the switch to decide
                    // whether that row gets the error colour.
                    bool blnRetc = true;
                    // Stays null until a mode 2 or mode 7 row reaches the address-book check.
                    Dictionary<string, List<string>> dicAdBook = null;

                    // 有効な行数分チェックする。
                    for (intLoop = 0; intLoop < arrEditRow.Count; intLoop++)
                    {
                        // 行位置を取得する。
                        intLRow = arrEditRow[intLoop];
                        // 親端末をセットする。
                        strBiNo = SSCommon.TryParseString(((C1FlexGridBase)gdBase).GetData(intLRow, "BI_NODE_NO"));
                        // The parent's release type is worked out once per row, and only the IX
                        // test in mode 2 uses it. The row's BI_NODE_NO must be a key of
                        // TerminalBaseList, since it is read through the indexer for every edited
                        // row whatever the mode.
                        strBiType = SSCommon.ChkReleaseType(MainDataList.TerminalBaseList[strBiNo]);

                        // ボタン種別取得。
                        strBTNName1 = "DS_SPEEDDIAL_BTN" + "_1_MODE".Replace("1", SSCommon.TryParseString(m_BtnNo + 1));
                        // Column names are built by replacing the "1" in the suffix with the
                        // one-based button number. With m_BtnNo 0 the mode column is
                        // DS_SPEEDDIAL_BTN_1_MODE, and with m_BtnNo 2 it is
                        // DS_SPEEDDIAL_BTN_3_MODE. Every suffix below contains exactly one "1", so
                        // only that digit changes.
                        strBTNVal1 = SSCommon.TryParseString(((C1FlexGridBase)gdBase).GetData(intLRow, strBTNName1));
                        // blnRetc is reset for each row so that one failing row does not mark the
                        // next; bolRetc carries the overall result.
                        blnRetc = true;
                        // A mode value not listed below, including an empty cell, skips all
                        // checks, so blnRetc stays true and the row passes.
                        switch (strBTNVal1)
                        {
                            // Group call. The group number must be filled and must pass
                            // CheckInputGroupData for this parent; after that the group priority
                            // must be filled.
                            case "1":   // グループ呼出
                                {
                                    // 移転元グループ登録チェック。
                                    strBTNName1 = "DS_SPEEDDIAL_BTN" + "_1_GRP_GNO".Replace("1", SSCommon.TryParseString(m_BtnNo + 1));
                                    // Reads the group number cell of this button,
                                    // DS_SPEEDDIAL_BTN_1_GRP_GNO for the first button. The text is
                                    // what the two tests below look at.
                                    strBTNVal1 = SSCommon.TryParseString(((C1FlexGridBase)gdBase).GetData(intLRow, strBTNName1));
                                    // The colour is read before any check, so SetPrevEditColor
                                    // receives the cell's background as it was before this pass.
                                    // StyleNew gives the cell its own style if it has none yet, so
                                    // this read also attaches a style to the cell.
                                    clrCellColor = ((C1FlexGridBase)gdBase).GetCellRange(intLRow, ((RowCol)((C1FlexGridBase)gdBase).Cols[strBTNName1]).Index).StyleNew.BackColor;
                                    // An empty group number fails before any database work is
                                    // done, so CheckInputGroupData is only ever called with a
                                    // non-empty value.
                                    if (string.IsNullOrEmpty(strBTNVal1))
                                    {
                                        // Clearing the row flag here is what lets the code after
                                        // the switch paint the group number cell, because
                                        // strBTNName1 still names it.
                                        blnRetc = false;
                                        // Only the first problem found is reported. strMsg is
                                        // written, and the grid scrolled to the failing cell, only
                                        // while strMsg is still empty. If the caller passes in a
                                        // non-empty strMsg, that text is kept and the grid is not
                                        // scrolled, but cells are still checked and painted.
                                        if (string.IsNullOrEmpty(strMsg))
                                        {
                                            // The template's [ReplaceString] placeholder is filled
                                            // with the column's Code5 caption, found in
                                            // HeaderCaptions under the full column name. The two
                                            // assignments after it scroll the grid so the failing
                                            // row is at the top and the failing column at the
                                            // left.
                                            strMsg = MessageCommon.MsgComNotRegisteredRelationItem.Replace("[ReplaceString]", MainDataList.HeaderCaptions[strBTNName1].Code5);
                                            ((C1FlexGridBase)gdBase).TopRow = intLRow;
                                            ((C1FlexGridBase)gdBase).LeftCol = ((RowCol)((C1FlexGridBase)gdBase).Cols[strBTNName1]).Index;
                                        }
                                        // Leaving the switch here skips the rest of this row's
                                        // checks.
                                        break;
                                    }
                                    // 移転元グループ登録内容数チェック処理。
                                    if (!SSCommon.CheckInputGroupData(SqlConn, strBiNo, strBTNVal1, MainDataList.HeaderCaptions[strBTNName1].Code5, ref strColNum))
                                    {
                                        // CheckInputGroupData looks up this parent's stored group
                                        // data through SqlConn. When it returns false, it has
                                        // already written its own message into strColNum.
                                        if (string.IsNullOrEmpty(strMsg))
                                        {
                                            // The message text comes entirely from
                                            // CheckInputGroupData; no template is filled here.
                                            strMsg = strColNum;
                                            ((C1FlexGridBase)gdBase).TopRow = intLRow;
                                            ((C1FlexGridBase)gdBase).LeftCol = ((RowCol)((C1FlexGridBase)gdBase).Cols[strBTNName1]).Index;
                                        }
                                        // Here blnRetc is cleared after the message is handled.
                                        // The order does not matter, because only the break below
                                        // ends this row's checks.
                                        blnRetc = false;
                                        // Leaving the switch skips the priority check, so a row
                                        // with a bad group number never reports its priority as
                                        // well.
                                        break;
                                    }
                                    // Reached only after the field passed every check above, and
                                    // given the colour read before them.
                                    SetPrevEditColor(intLRow, strBTNName1, clrCellColor);

                                    // 移転元グループ優先度チェック。
                                    strBTNName1 = "DS_SPEEDDIAL_BTN" + "_1_GRP_PRI".Replace("1", SSCommon.TryParseString(m_BtnNo + 1));
                                    // The same naming rule gives DS_SPEEDDIAL_BTN_1_GRP_PRI for
                                    // the first button.
                                    strBTNVal1 = SSCommon.TryParseString(((C1FlexGridBase)gdBase).GetData(intLRow, strBTNName1));
                                    // The colour read for the group number has already been used,
                                    // so overwriting clrCellColor with the priority cell's colour
                                    // loses nothing.
                                    clrCellColor = ((C1FlexGridBase)gdBase).GetCellRange(intLRow, ((RowCol)((C1FlexGridBase)gdBase).Cols[strBTNName1]).Index).StyleNew.BackColor;
                                    // The priority is only tested for emptiness; its value is not
                                    // compared with any range.
                                    if (string.IsNullOrEmpty(strBTNVal1))
                                    {
                                        blnRetc = false;
                                        if (string.IsNullOrEmpty(strMsg))
                                        {
                                            // Same template as for the group number, now filled
                                            // with the priority column's Code5 caption.
                                            strMsg = MessageCommon.MsgComNotRegisteredRelationItem.Replace("[ReplaceString]", MainDataList.HeaderCaptions[strBTNName1].Code5);
                                            ((C1FlexGridBase)gdBase).TopRow = intLRow;
                                            ((C1FlexGridBase)gdBase).LeftCol = ((RowCol)((C1FlexGridBase)gdBase).Cols[strBTNName1]).Index;
                                        }
                                        // Ends mode 1 for this row with strBTNName1 naming the
                                        // priority column, so the priority cell is the one
                                        // painted.
                                        break;
                                    }
                                    // Both mode 1 fields have now passed, so blnRetc is still true
                                    // and nothing in this row gets the error colour.
                                    SetPrevEditColor(intLRow, strBTNName1, clrCellColor);
                                }
                                break;

                            // Mode 2 checks run in this order and stop at the first failure. The
                            // field must be filled, the target must be a known terminal, and it
                            // must not be the parent itself. An IP target is refused under an IX
                            // parent, and an IXW-MA target is always refused. The target must be
                            // in the parent's address book and pass IsRegisteredIpAddress. Only
                            // then is the priority field checked.
                            case "2":   // 個別通話
                                {
                                    // 移転元アドレス帳登録チェック。
                                    strBTNName1 = "DS_SPEEDDIAL_BTN" + "_1_TNO".Replace("1", SSCommon.TryParseString(m_BtnNo + 1));
                                    // Reads the target terminal number. With m_BtnNo 1 the column
                                    // is DS_SPEEDDIAL_BTN_2_TNO.
                                    strBTNVal1 = SSCommon.TryParseString(((C1FlexGridBase)gdBase).GetData(intLRow, strBTNName1));
                                    clrCellColor = ((C1FlexGridBase)gdBase).GetCellRange(intLRow, ((RowCol)((C1FlexGridBase)gdBase).Cols[strBTNName1]).Index).StyleNew.BackColor;
                                    // An empty target fails before any list lookup, so the later
                                    // lookups never see an empty key.
                                    if (string.IsNullOrEmpty(strBTNVal1))
                                    {
                                        blnRetc = false;
                                        if (string.IsNullOrEmpty(strMsg))
                                        {
                                            strMsg = MessageCommon.MsgComNotRegisteredRelationItem.Replace("[ReplaceString]", MainDataList.HeaderCaptions[strBTNName1].Code5);
                                            ((C1FlexGridBase)gdBase).TopRow = intLRow;
                                            ((C1FlexGridBase)gdBase).LeftCol = ((RowCol)((C1FlexGridBase)gdBase).Cols[strBTNName1]).Index;
                                        }
                                        break;
                                    }
                                    // 存在確認。
                                    if (!(MainDataList.TerminalBaseList.ContainsKey(strBTNVal1) || MainDataList.IPTerminalList.ContainsKey(strBTNVal1)))
                                    {
                                        // The target is a key in neither TerminalBaseList nor
                                        // IPTerminalList, so none of the later tests on it could
                                        // be made.
                                        blnRetc = false;
                                        if (string.IsNullOrEmpty(strMsg))
                                        {
                                            // This message has no placeholder and does not name
                                            // the field; the scroll below is what shows the user
                                            // which cell failed.
                                            strMsg = MessageCommon.MsgComWarTermNotFound;
                                            ((C1FlexGridBase)gdBase).TopRow = intLRow;
                                            ((C1FlexGridBase)gdBase).LeftCol = ((RowCol)((C1FlexGridBase)gdBase).Cols[strBTNName1]).Index;
                                        }
                                        break;
                                    }
                                    // 自分宛ではないか
                                    if (strBTNVal1.Equals(strBiNo))
                                    {
                                        // A button that calls the parent terminal itself is
                                        // refused. string.Equals here is ordinal and
                                        // case-sensitive, so "A1" and "a1" count as different
                                        // terminals.
                                        blnRetc = false;
                                        if (string.IsNullOrEmpty(strMsg))
                                        {
                                            strMsg = MessageCommon.MsgWarTermOwnTerm;
                                            ((C1FlexGridBase)gdBase).TopRow = intLRow;
                                            ((C1FlexGridBase)gdBase).LeftCol = ((RowCol)((C1FlexGridBase)gdBase).Cols[strBTNName1]).Index;
                                        }
                                        break;
                                    }
                                    // 親端末がIXの場合、IP端末はNG
                                    if (strBiType.Equals("IX") && MainDataList.IPTerminalList.ContainsKey(strBTNVal1))
                                    {
                                        // When the parent's release type is "IX", a target found
                                        // in IPTerminalList is refused even if it is also in
                                        // TerminalBaseList.
                                        blnRetc = false;
                                        if (string.IsNullOrEmpty(strMsg))
                                        {
                                            // The IP-terminal message is a fixed text with no
                                            // field or terminal filled in.
                                            strMsg = MessageCommon.MsgWarTermNotEntryIP;
                                            ((C1FlexGridBase)gdBase).TopRow = intLRow;
                                            ((C1FlexGridBase)gdBase).LeftCol = ((RowCol)((C1FlexGridBase)gdBase).Cols[strBTNName1]).Index;
                                        }
                                        break;
                                    }
                                    // IXWはNG
                                    if (MainDataList.TerminalBaseList.ContainsKey(strBTNVal1))
                                    {
                                        // The device kind is read only for targets in
                                        // TerminalBaseList. A target found only in IPTerminalList
                                        // skips the IXW-MA test.
                                        string DeviceType = SSCommon.TBDataListRead(MainDataList.TerminalBaseList[strBTNVal1], "BI_DEVICE_TYPE");
                                        // TBDataListRead takes BI_DEVICE_TYPE from the target's
                                        // TerminalBaseList entry, and that code is then mapped
                                        // through DeviceTypes to a kind name. DeviceTypes is
                                        // indexed directly, so it must hold the device type code
                                        // of every terminal that reaches this point.
                                        string kind = MainDataList.DeviceTypes[DeviceType].KeyName;

                                        // Compared with the exact kind name "IXW-MA"; every other
                                        // kind passes this test.
                                        if ("IXW-MA" == kind)
                                        {
                                            blnRetc = false;
                                            if (string.IsNullOrEmpty(strMsg))
                                            {
                                                // The unsupported-type message is fixed text too;
                                                // the cell is pointed out only by the scroll.
                                                strMsg = MessageCommon.MsgWarTermNotSupportType;
                                                ((C1FlexGridBase)gdBase).TopRow = intLRow;
                                                ((C1FlexGridBase)gdBase).LeftCol = ((RowCol)((C1FlexGridBase)gdBase).Cols[strBTNName1]).Index;
                                            }
                                            break;
                                        }
                                    }

                                    // A fresh dictionary is filled for each row that reaches this
                                    // step, from the address book of that row's parent terminal
                                    // strBiNo. Entries read for an earlier row's parent are never
                                    // tested against this one. The cost is one database read per
                                    // such row.
                                    dicAdBook = new Dictionary<string, List<string>>();
                                    // The address book read here belongs to the parent strBiNo,
                                    // not to the target. The test below asks whether the target is
                                    // a key in the parent's book.
                                    SSCommon.DBAddressBookDataRead(SqlConn, strBiNo, ref dicAdBook);
                                    // 端末が登録されているか。
                                    if (!dicAdBook.ContainsKey(strBTNVal1))
                                    {
                                        blnRetc = false;
                                        if (string.IsNullOrEmpty(strMsg))
                                        {
                                            // The message names the column by its Code4 caption in
                                            // brackets followed by its Code5 caption in hyphen
                                            // brackets, and the address book by the Code2 caption
                                            // of SI_ADDRESS_BOOK.
                                            strColNum = SSConstLanguage.LanguageData.CmnBracketsOpen + MainDataList.HeaderCaptions[strBTNName1].Code4 + SSConstLanguage.LanguageData.CmnBracketsClose;
                                            strColNum += SSConstLanguage.LanguageData.CmnBracketsHyphenOpen + MainDataList.HeaderCaptions[strBTNName1].Code5 + SSConstLanguage.LanguageData.CmnBracketsClose;
                                            // The template has two placeholders: [strReplace1]
                                            // takes the bracketed column captions, and
                                            // [strReplace2] takes the address-book caption.
                                            strMsg = MessageCommon.MsgComNotRegistered.Replace("[strReplace1]", strColNum);
                                            // The address-book caption is the Code2 caption of the
                                            // SI_ADDRESS_BOOK header entry, whichever speed-dial
                                            // column failed.
                                            strMsg = strMsg.Replace("[strReplace2]", MainDataList.HeaderCaptions["SI_ADDRESS_BOOK"].Code2);
                                            ((C1FlexGridBase)gdBase).TopRow = intLRow;
                                            ((C1FlexGridBase)gdBase).LeftCol = ((RowCol)((C1FlexGridBase)gdBase).Cols[strBTNName1]).Index;
                                        }
                                        break;
                                    }
                                    // IPアドレスが登録されているかどうか。
                                    if (!ErrChkCommon.IsRegisteredIpAddress(strBTNVal1))
                                    {
                                        // IsRegisteredIpAddress is called on the single
                                        // ErrChkCommon instance with the target number. It runs
                                        // only after the address-book test has passed.
                                        blnRetc = false;
                                        if (string.IsNullOrEmpty(strMsg))
                                        {
                                            // [ReplaceString] is filled with the target number
                                            // itself rather than a caption, so the message names
                                            // the terminal whose address is missing.
                                            strMsg = MessageCommon.MsgComWarIpAddressUnregist.Replace("[ReplaceString]", strBTNVal1);
                                            ((C1FlexGridBase)gdBase).TopRow = intLRow;
                                            ((C1FlexGridBase)gdBase).LeftCol = ((RowCol)((C1FlexGridBase)gdBase).Cols[strBTNName1]).Index;
                                        }
                                        break;
                                    }
                                    // The target field passed every test, so it gets its earlier
                                    // colour back before the priority field is taken up.
                                    SetPrevEditColor(intLRow, strBTNName1, clrCellColor);
                                    // 移転先アドレス帳登録チェック。
                                    strBTNName1 = "DS_SPEEDDIAL_BTN" + "_1_TNO_PRI".Replace("1", SSCommon.TryParseString(m_BtnNo + 1));
                                    // Priority of the individual call; with m_BtnNo 0 this reads
                                    // DS_SPEEDDIAL_BTN_1_TNO_PRI.
                                    strBTNVal1 = SSCommon.TryParseString(((C1FlexGridBase)gdBase).GetData(intLRow, strBTNName1));
                                    clrCellColor = ((C1FlexGridBase)gdBase).GetCellRange(intLRow, ((RowCol)((C1FlexGridBase)gdBase).Cols[strBTNName1]).Index).StyleNew.BackColor;
                                    // The priority is only required to be non-empty.
                                    if (string.IsNullOrEmpty(strBTNVal1))
                                    {
                                        blnRetc = false;
                                        if (string.IsNullOrEmpty(strMsg))
                                        {
                                            strMsg = MessageCommon.MsgComNotRegisteredRelationItem.Replace("[ReplaceString]", MainDataList.HeaderCaptions[strBTNName1].Code5);
                                            ((C1FlexGridBase)gdBase).TopRow = intLRow;
                                            ((C1FlexGridBase)gdBase).LeftCol = ((RowCol)((C1FlexGridBase)gdBase).Cols[strBTNName1]).Index;
                                        }
                                        // Stops with strBTNName1 naming TNO_PRI, so the priority
                                        // cell is the one painted.
                                        break;
                                    }
                                    SetPrevEditColor(intLRow, strBTNName1, clrCellColor);
                                }
                                break;

                            // Call to each terminal in a group. It follows the same two-step
                            // pattern as mode 1 but uses the GPA_GNO and GPA_PRI columns.
                            case "3":   // グループ内各端末呼出
                                {
                                    // 移転元グループ登録チェック。
                                    strBTNName1 = "DS_SPEEDDIAL_BTN" + "_1_GPA_GNO".Replace("1", SSCommon.TryParseString(m_BtnNo + 1));
                                    // With m_BtnNo 0 this reads DS_SPEEDDIAL_BTN_1_GPA_GNO.
                                    strBTNVal1 = SSCommon.TryParseString(((C1FlexGridBase)gdBase).GetData(intLRow, strBTNName1));
                                    clrCellColor = ((C1FlexGridBase)gdBase).GetCellRange(intLRow, ((RowCol)((C1FlexGridBase)gdBase).Cols[strBTNName1]).Index).StyleNew.BackColor;
                                    // An empty group number stops here, before the database is
                                    // queried.
                                    if (string.IsNullOrEmpty(strBTNVal1))
                                    {
                                        blnRetc = false;
                                        if (string.IsNullOrEmpty(strMsg))
                                        {
                                            strMsg = MessageCommon.MsgComNotRegisteredRelationItem.Replace("[ReplaceString]", MainDataList.HeaderCaptions[strBTNName1].Code5);
                                            ((C1FlexGridBase)gdBase).TopRow = intLRow;
                                            ((C1FlexGridBase)gdBase).LeftCol = ((RowCol)((C1FlexGridBase)gdBase).Cols[strBTNName1]).Index;
                                        }
                                        // Leaving the switch here skips the database check and the
                                        // priority field.
                                        break;
                                    }
                                    // 移転元グループ登録内容数チェック処理。
                                    if (!SSCommon.CheckInputGroupData(SqlConn, strBiNo, strBTNVal1, MainDataList.HeaderCaptions[strBTNName1].Code5, ref strColNum))
                                    {
                                        // Same database check as in mode 1: the group number is
                                        // tested against this parent's stored group data through
                                        // SqlConn, and a failure's text comes back in strColNum.
                                        if (string.IsNullOrEmpty(strMsg))
                                        {
                                            // The text handed back by CheckInputGroupData becomes
                                            // the message unchanged.
                                            strMsg = strColNum;
                                            ((C1FlexGridBase)gdBase).TopRow = intLRow;
                                            ((C1FlexGridBase)gdBase).LeftCol = ((RowCol)((C1FlexGridBase)gdBase).Cols[strBTNName1]).Index;
                                        }
                                        blnRetc = false;
                                        // Stops before the GPA priority is read, so only the group
                                        // number cell is painted.
                                        break;
                                    }
                                    // The group number passed both tests, so its earlier colour is
                                    // handed back.
                                    SetPrevEditColor(intLRow, strBTNName1, clrCellColor);

                                    // 移転元グループ優先度チェック。
                                    strBTNName1 = "DS_SPEEDDIAL_BTN" + "_1_GPA_PRI".Replace("1", SSCommon.TryParseString(m_BtnNo + 1));
                                    // With m_BtnNo 0 this reads DS_SPEEDDIAL_BTN_1_GPA_PRI.
                                    strBTNVal1 = SSCommon.TryParseString(((C1FlexGridBase)gdBase).GetData(intLRow, strBTNName1));
                                    clrCellColor = ((C1FlexGridBase)gdBase).GetCellRange(intLRow, ((RowCol)((C1FlexGridBase)gdBase).Cols[strBTNName1]).Index).StyleNew.BackColor;
                                    // As in mode 1, only emptiness is tested for the priority.
                                    if (string.IsNullOrEmpty(strBTNVal1))
                                    {
                                        blnRetc = false;
                                        if (string.IsNullOrEmpty(strMsg))
                                        {
                                            strMsg = MessageCommon.MsgComNotRegisteredRelationItem.Replace("[ReplaceString]", MainDataList.HeaderCaptions[strBTNName1].Code5);
                                            ((C1FlexGridBase)gdBase).TopRow = intLRow;
                                            ((C1FlexGridBase)gdBase).LeftCol = ((RowCol)((C1FlexGridBase)gdBase).Cols[strBTNName1]).Index;
                                        }
                                        break;
                                    }
                                    // Both mode 3 fields passed, so this row leaves the switch
                                    // with blnRetc still true.
                                    SetPrevEditColor(intLRow, strBTNName1, clrCellColor);
                                }
                                break;

                            // Only the priority field is checked for this mode.
                            case "4":   // アドレスグループ内各端末呼出
                                    // 移転元アドレスグループ優先度チェック。
                                strBTNName1 = "DS_SPEEDDIAL_BTN" + "_1_APA_PRI".Replace("1", SSCommon.TryParseString(m_BtnNo + 1));
                                // Mode 4 has no block braces: its statements sit directly in the
                                // case section, and the break at the end of the section ends it.
                                // With m_BtnNo 0 the column is DS_SPEEDDIAL_BTN_1_APA_PRI.
                                strBTNVal1 = SSCommon.TryParseString(((C1FlexGridBase)gdBase).GetData(intLRow, strBTNName1));
                                clrCellColor = ((C1FlexGridBase)gdBase).GetCellRange(intLRow, ((RowCol)((C1FlexGridBase)gdBase).Cols[strBTNName1]).Index).StyleNew.BackColor;
                                // No group or address number is checked for this mode, so an empty
                                // priority is the only way a mode 4 row can fail.
                                if (string.IsNullOrEmpty(strBTNVal1))
                                {
                                    blnRetc = false;
                                    if (string.IsNullOrEmpty(strMsg))
                                    {
                                        // The message names the APA priority column through its
                                        // Code5 caption.
                                        strMsg = MessageCommon.MsgComNotRegisteredRelationItem.Replace("[ReplaceString]", MainDataList.HeaderCaptions[strBTNName1].Code5);
                                        ((C1FlexGridBase)gdBase).TopRow = intLRow;
                                        ((C1FlexGridBase)gdBase).LeftCol = ((RowCol)((C1FlexGridBase)gdBase).Cols[strBTNName1]).Index;
                                    }
                                    break;
                                }
                                // The one field of this mode passed, so its earlier colour is
                                // handed back.
                                SetPrevEditColor(intLRow, strBTNName1, clrCellColor);
                                break;

                            // The group number is checked first, including its registered
                            // contents, then the address number, priority and count. The first one
                            // that is empty or fails stops the row.
                            case "5":   // グループ移転先指定呼出
                                {
                                    // 移転元グループグループ登録チェック。
                                    strBTNName1 = "DS_SPEEDDIAL_BTN" + "_1_MPA_GNO".Replace("1", SSCommon.TryParseString(m_BtnNo + 1));
                                    // MPA group number. As in modes 1 and 3, it must be filled and
                                    // pass CheckInputGroupData before the address number is looked
                                    // at.
                                    strBTNVal1 = SSCommon.TryParseString(((C1FlexGridBase)gdBase).GetData(intLRow, strBTNName1));
                                    clrCellColor = ((C1FlexGridBase)gdBase).GetCellRange(intLRow, ((RowCol)((C1FlexGridBase)gdBase).Cols[strBTNName1]).Index).StyleNew.BackColor;
                                    // Empty group number: the row stops before the database check
                                    // and before the three later fields.
                                    if (string.IsNullOrEmpty(strBTNVal1))
                                    {
                                        blnRetc = false;
                                        if (string.IsNullOrEmpty(strMsg))
                                        {
                                            strMsg = MessageCommon.MsgComNotRegisteredRelationItem.Replace("[ReplaceString]", MainDataList.HeaderCaptions[strBTNName1].Code5);
                                            ((C1FlexGridBase)gdBase).TopRow = intLRow;
                                            ((C1FlexGridBase)gdBase).LeftCol = ((RowCol)((C1FlexGridBase)gdBase).Cols[strBTNName1]).Index;
                                        }
                                        break;
                                    }
                                    // 移転元グループ登録内容数チェック処理。
                                    if (!SSCommon.CheckInputGroupData(SqlConn, strBiNo, strBTNVal1, MainDataList.HeaderCaptions[strBTNName1].Code5, ref strColNum))
                                    {
                                        // The group check is made for this row's parent strBiNo; a
                                        // failure's message comes back in strColNum and is copied
                                        // below.
                                        if (string.IsNullOrEmpty(strMsg))
                                        {
                                            strMsg = strColNum;
                                            ((C1FlexGridBase)gdBase).TopRow = intLRow;
                                            ((C1FlexGridBase)gdBase).LeftCol = ((RowCol)((C1FlexGridBase)gdBase).Cols[strBTNName1]).Index;
                                        }
                                        blnRetc = false;
                                        // Ends mode 5 for this row with the group number cell
                                        // named for painting.
                                        break;
                                    }
                                    // The group number has passed, so its earlier colour is handed
                                    // back before the address number is read.
                                    SetPrevEditColor(intLRow, strBTNName1, clrCellColor);

                                    // 移転先アドレスNo.。
                                    strBTNName1 = "DS_SPEEDDIAL_BTN" + "_1_MPA_NO".Replace("1", SSCommon.TryParseString(m_BtnNo + 1));
                                    // Destination address number, DS_SPEEDDIAL_BTN_1_MPA_NO for
                                    // the first button. Only emptiness is tested; the value is not
                                    // looked up anywhere.
                                    strBTNVal1 = SSCommon.TryParseString(((C1FlexGridBase)gdBase).GetData(intLRow, strBTNName1));
                                    clrCellColor = ((C1FlexGridBase)gdBase).GetCellRange(intLRow, ((RowCol)((C1FlexGridBase)gdBase).Cols[strBTNName1]).Index).StyleNew.BackColor;
                                    // An empty address number stops the row before the priority
                                    // and count are checked.
                                    if (string.IsNullOrEmpty(strBTNVal1))
                                    {
                                        blnRetc = false;
                                        if (string.IsNullOrEmpty(strMsg))
                                        {
                                            strMsg = MessageCommon.MsgComNotRegisteredRelationItem.Replace("[ReplaceString]", MainDataList.HeaderCaptions[strBTNName1].Code5);
                                            ((C1FlexGridBase)gdBase).TopRow = intLRow;
                                            ((C1FlexGridBase)gdBase).LeftCol = ((RowCol)((C1FlexGridBase)gdBase).Cols[strBTNName1]).Index;
                                        }
                                        break;
                                    }
                                    // Address number passed; next comes the priority.
                                    SetPrevEditColor(intLRow, strBTNName1, clrCellColor);

                                    // 移転先アドレスグループ優先度チェック。
                                    strBTNName1 = "DS_SPEEDDIAL_BTN" + "_1_MPA_PRI".Replace("1", SSCommon.TryParseString(m_BtnNo + 1));
                                    // Destination priority column, DS_SPEEDDIAL_BTN_1_MPA_PRI for
                                    // the first button.
                                    strBTNVal1 = SSCommon.TryParseString(((C1FlexGridBase)gdBase).GetData(intLRow, strBTNName1));
                                    clrCellColor = ((C1FlexGridBase)gdBase).GetCellRange(intLRow, ((RowCol)((C1FlexGridBase)gdBase).Cols[strBTNName1]).Index).StyleNew.BackColor;
                                    // Only emptiness is tested, as for the other priority fields.
                                    if (string.IsNullOrEmpty(strBTNVal1))
                                    {
                                        blnRetc = false;
                                        if (string.IsNullOrEmpty(strMsg))
                                        {
                                            strMsg = MessageCommon.MsgComNotRegisteredRelationItem.Replace("[ReplaceString]", MainDataList.HeaderCaptions[strBTNName1].Code5);
                                            ((C1FlexGridBase)gdBase).TopRow = intLRow;
                                            ((C1FlexGridBase)gdBase).LeftCol = ((RowCol)((C1FlexGridBase)gdBase).Cols[strBTNName1]).Index;
                                        }
                                        break;
                                    }
                                    // Priority passed; the count is the last field of this mode.
                                    SetPrevEditColor(intLRow, strBTNName1, clrCellColor);

                                    // 移転先回数。
                                    strBTNName1 = "DS_SPEEDDIAL_BTN" + "_1_MPA_COUNT".Replace("1", SSCommon.TryParseString(m_BtnNo + 1));
                                    // Count column, read as text. A value such as "0" counts as
                                    // filled and passes, because only emptiness is tested.
                                    strBTNVal1 = SSCommon.TryParseString(((C1FlexGridBase)gdBase).GetData(intLRow, strBTNName1));
                                    clrCellColor = ((C1FlexGridBase)gdBase).GetCellRange(intLRow, ((RowCol)((C1FlexGridBase)gdBase).Cols[strBTNName1]).Index).StyleNew.BackColor;
                                    // An empty count is the last way a mode 5 row can fail.
                                    if (string.IsNullOrEmpty(strBTNVal1))
                                    {
                                        blnRetc = false;
                                        if (string.IsNullOrEmpty(strMsg))
                                        {
                                            strMsg = MessageCommon.MsgComNotRegisteredRelationItem.Replace("[ReplaceString]", MainDataList.HeaderCaptions[strBTNName1].Code5);
                                            ((C1FlexGridBase)gdBase).TopRow = intLRow;
                                            ((C1FlexGridBase)gdBase).LeftCol = ((RowCol)((C1FlexGridBase)gdBase).Cols[strBTNName1]).Index;
                                        }
                                        break;
                                    }
                                    // All four mode 5 fields passed, so this row keeps blnRetc
                                    // true.
                                    SetPrevEditColor(intLRow, strBTNName1, clrCellColor);
                                }
                                break;

                            // This mode has no group field; the address number, priority and count
                            // must all be filled.
                            case "6":   // アドレスグループ移転先指定呼出
                                // 移転先アドレスNo。
                                strBTNName1 = "DS_SPEEDDIAL_BTN" + "_1_AMPA_NO".Replace("1", SSCommon.TryParseString(m_BtnNo + 1));
                                // AMPA address number. Unlike mode 5, this mode has no group
                                // number to validate first, so it makes no database call.
                                strBTNVal1 = SSCommon.TryParseString(((C1FlexGridBase)gdBase).GetData(intLRow, strBTNName1));
                                clrCellColor = ((C1FlexGridBase)gdBase).GetCellRange(intLRow, ((RowCol)((C1FlexGridBase)gdBase).Cols[strBTNName1]).Index).StyleNew.BackColor;
                                // An empty address number stops the row before the priority and
                                // count are read.
                                if (string.IsNullOrEmpty(strBTNVal1))
                                {
                                    blnRetc = false;
                                    if (string.IsNullOrEmpty(strMsg))
                                    {
                                        strMsg = MessageCommon.MsgComNotRegisteredRelationItem.Replace("[ReplaceString]", MainDataList.HeaderCaptions[strBTNName1].Code5);
                                        ((C1FlexGridBase)gdBase).TopRow = intLRow;
                                        ((C1FlexGridBase)gdBase).LeftCol = ((RowCol)((C1FlexGridBase)gdBase).Cols[strBTNName1]).Index;
                                    }
                                    break;
                                }
                                // Address number passed; the priority comes next.
                                SetPrevEditColor(intLRow, strBTNName1, clrCellColor);

                                // 移転先アドレスグループ優先度チェック。
                                strBTNName1 = "DS_SPEEDDIAL_BTN" + "_1_AMPA_PRI".Replace("1", SSCommon.TryParseString(m_BtnNo + 1));
                                // With m_BtnNo 0 this reads DS_SPEEDDIAL_BTN_1_AMPA_PRI.
                                strBTNVal1 = SSCommon.TryParseString(((C1FlexGridBase)gdBase).GetData(intLRow, strBTNName1));
                                clrCellColor = ((C1FlexGridBase)gdBase).GetCellRange(intLRow, ((RowCol)((C1FlexGridBase)gdBase).Cols[strBTNName1]).Index).StyleNew.BackColor;
                                // Only emptiness is tested for this priority.
                                if (string.IsNullOrEmpty(strBTNVal1))
                                {
                                    blnRetc = false;
                                    if (string.IsNullOrEmpty(strMsg))
                                    {
                                        strMsg = MessageCommon.MsgComNotRegisteredRelationItem.Replace("[ReplaceString]", MainDataList.HeaderCaptions[strBTNName1].Code5);
                                        ((C1FlexGridBase)gdBase).TopRow = intLRow;
                                        ((C1FlexGridBase)gdBase).LeftCol = ((RowCol)((C1FlexGridBase)gdBase).Cols[strBTNName1]).Index;
                                    }
                                    break;
                                }
                                // Priority passed; the count is checked last.
                                SetPrevEditColor(intLRow, strBTNName1, clrCellColor);

                                // 移転先回数。
                                strBTNName1 = "DS_SPEEDDIAL_BTN" + "_1_AMPA_COUNT".Replace("1", SSCommon.TryParseString(m_BtnNo + 1));
                                // Count column; as in mode 5, any non-empty text, "0" included,
                                // passes.
                                strBTNVal1 = SSCommon.TryParseString(((C1FlexGridBase)gdBase).GetData(intLRow, strBTNName1));
                                clrCellColor = ((C1FlexGridBase)gdBase).GetCellRange(intLRow, ((RowCol)((C1FlexGridBase)gdBase).Cols[strBTNName1]).Index).StyleNew.BackColor;
                                // An empty count is the last way a mode 6 row can fail.
                                if (string.IsNullOrEmpty(strBTNVal1))
                                {
                                    blnRetc = false;
                                    if (string.IsNullOrEmpty(strMsg))
                                    {
                                        strMsg = MessageCommon.MsgComNotRegisteredRelationItem.Replace("[ReplaceString]", MainDataList.HeaderCaptions[strBTNName1].Code5);
                                        ((C1FlexGridBase)gdBase).TopRow = intLRow;
                                        ((C1FlexGridBase)gdBase).LeftCol = ((RowCol)((C1FlexGridBase)gdBase).Cols[strBTNName1]).Index;
                                    }
                                    break;
                                }
                                // All three mode 6 fields passed, so nothing in this row is
                                // painted with the error colour.
                                SetPrevEditColor(intLRow, strBTNName1, clrCellColor);
                                break;
                            // Mode 7 differs from mode 2 in several ways. Any IP terminal is
                            // refused whatever the parent type, and interphone kinds are refused
                            // as well as IXW-MA. No own-terminal test is made, and there is no
                            // priority field.
                            case "7":   // モニタリング
                                {
                                    // 移転元端末登録チェック。
                                    strBTNName1 = "DS_SPEEDDIAL_BTN" + "_1_MON_TNO".Replace("1", SSCommon.TryParseString(m_BtnNo + 1));
                                    // Monitored terminal number, read from the MON_TNO column of
                                    // this button.
                                    strBTNVal1 = SSCommon.TryParseString(((C1FlexGridBase)gdBase).GetData(intLRow, strBTNName1));
                                    clrCellColor = ((C1FlexGridBase)gdBase).GetCellRange(intLRow, ((RowCol)((C1FlexGridBase)gdBase).Cols[strBTNName1]).Index).StyleNew.BackColor;
                                    // An empty terminal number fails before any list lookup.
                                    if (string.IsNullOrEmpty(strBTNVal1))
                                    {
                                        blnRetc = false;
                                        if (string.IsNullOrEmpty(strMsg))
                                        {
                                            strMsg = MessageCommon.MsgComNotRegisteredRelationItem.Replace("[ReplaceString]", MainDataList.HeaderCaptions[strBTNName1].Code5);
                                            ((C1FlexGridBase)gdBase).TopRow = intLRow;
                                            ((C1FlexGridBase)gdBase).LeftCol = ((RowCol)((C1FlexGridBase)gdBase).Cols[strBTNName1]).Index;
                                        }
                                        break;
                                    }
                                    // 存在確認。
                                    if (!(MainDataList.TerminalBaseList.ContainsKey(strBTNVal1) || MainDataList.IPTerminalList.ContainsKey(strBTNVal1)))
                                    {
                                        // Same existence test as in mode 2: the number must be a
                                        // key in TerminalBaseList or in IPTerminalList.
                                        blnRetc = false;
                                        if (string.IsNullOrEmpty(strMsg))
                                        {
                                            // Fixed message with no placeholder; the scroll below
                                            // points out the MON_TNO cell.
                                            strMsg = MessageCommon.MsgComWarTermNotFound;
                                            ((C1FlexGridBase)gdBase).TopRow = intLRow;
                                            ((C1FlexGridBase)gdBase).LeftCol = ((RowCol)((C1FlexGridBase)gdBase).Cols[strBTNName1]).Index;
                                        }
                                        break;
                                    }
                                    // IP端末はNG
                                    if (MainDataList.IPTerminalList.ContainsKey(strBTNVal1))
                                    {
                                        // Refusing IP terminals here means a target that gets past
                                        // this point is in TerminalBaseList, which the device-type
                                        // lookup below depends on. Moving this check after that
                                        // lookup would make it look up a key that may be absent.
                                        blnRetc = false;
                                        if (string.IsNullOrEmpty(strMsg))
                                        {
                                            // Same IP-terminal message as mode 2 uses, but here it
                                            // is given for any IP target whatever the parent's
                                            // release type.
                                            strMsg = MessageCommon.MsgWarTermNotEntryIP;
                                            ((C1FlexGridBase)gdBase).TopRow = intLRow;
                                            ((C1FlexGridBase)gdBase).LeftCol = ((RowCol)((C1FlexGridBase)gdBase).Cols[strBTNName1]).Index;
                                        }
                                        break;
                                    }
                                    // 登録モニタ可能な端末かどうか
                                    string DeviceType2 = SSCommon.TBDataListRead(MainDataList.TerminalBaseList[strBTNVal1], "BI_DEVICE_TYPE");
                                    // kind is the name that DeviceTypes maps the target's
                                    // BI_DEVICE_TYPE code to.
                                    string kind = MainDataList.DeviceTypes[DeviceType2].KeyName;
                                    // A kind for which Device.IsInterphone returns true is
                                    // refused, and so is the exact kind "IXW-MA".
                                    if (Device.IsInterphone(kind) || "IXW-MA" == kind)
                                    {
                                        blnRetc = false;
                                        if (string.IsNullOrEmpty(strMsg))
                                        {
                                            // Both refused groups of kinds share the same
                                            // unsupported-type message.
                                            strMsg = MessageCommon.MsgWarTermNotSupportType;
                                            ((C1FlexGridBase)gdBase).TopRow = intLRow;
                                            ((C1FlexGridBase)gdBase).LeftCol = ((RowCol)((C1FlexGridBase)gdBase).Cols[strBTNName1]).Index;
                                        }
                                        break;
                                    }
                                    // As in mode 2, the book read is that of the parent strBiNo,
                                    // and it is rebuilt for each mode 7 row that gets this far.
                                    dicAdBook = new Dictionary<string, List<string>>();
                                    SSCommon.DBAddressBookDataRead(SqlConn, strBiNo, ref dicAdBook);
                                    // 端末が登録されているか。
                                    if (!dicAdBook.ContainsKey(strBTNVal1))
                                    {
                                        // The monitored terminal must be a key in the parent's
                                        // address book.
                                        blnRetc = false;
                                        if (string.IsNullOrEmpty(strMsg))
                                        {
                                            // Same caption text as in mode 2: Code4 in plain
                                            // brackets, then Code5 in hyphen brackets.
                                            strColNum = SSConstLanguage.LanguageData.CmnBracketsOpen + MainDataList.HeaderCaptions[strBTNName1].Code4 + SSConstLanguage.LanguageData.CmnBracketsClose;
                                            strColNum += SSConstLanguage.LanguageData.CmnBracketsHyphenOpen + MainDataList.HeaderCaptions[strBTNName1].Code5 + SSConstLanguage.LanguageData.CmnBracketsClose;
                                            strMsg = MessageCommon.MsgComNotRegistered.Replace("[strReplace1]", strColNum);
                                            // [strReplace2] takes the SI_ADDRESS_BOOK caption, so
                                            // the message says which field is missing from which
                                            // book.
                                            strMsg = strMsg.Replace("[strReplace2]", MainDataList.HeaderCaptions["SI_ADDRESS_BOOK"].Code2);
                                            ((C1FlexGridBase)gdBase).TopRow = intLRow;
                                            ((C1FlexGridBase)gdBase).LeftCol = ((RowCol)((C1FlexGridBase)gdBase).Cols[strBTNName1]).Index;
                                        }
                                        break;
                                    }
                                    // 対象端末がIPでないか 検出できなければIP端末
                                    if (dicAdBook[strBTNVal1][1] == "1")
                                    {
                                        // Reading index 1 needs every address-book entry list to
                                        // hold at least two items. An entry whose second item is
                                        // "1" is reported with the IP-terminal message.
                                        blnRetc = false;
                                        if (string.IsNullOrEmpty(strMsg))
                                        {
                                            strMsg = MessageCommon.MsgWarTermNotEntryIP;
                                            ((C1FlexGridBase)gdBase).TopRow = intLRow;
                                            ((C1FlexGridBase)gdBase).LeftCol = ((RowCol)((C1FlexGridBase)gdBase).Cols[strBTNName1]).Index;
                                        }
                                    }
                                    // IPアドレスが登録されているかどうか。
                                    if (!ErrChkCommon.IsRegisteredIpAddress((strBTNVal1)))
                                    {
                                        // The target number is passed to IsRegisteredIpAddress on
                                        // the same ErrChkCommon instance that mode 2 rows use.
                                        blnRetc = false;
                                        if (string.IsNullOrEmpty(strMsg))
                                        {
                                            // [ReplaceString] is filled with the monitored
                                            // terminal number itself.
                                            strMsg = MessageCommon.MsgComWarIpAddressUnregist.Replace("[ReplaceString]", strBTNVal1);
                                            ((C1FlexGridBase)gdBase).TopRow = intLRow;
                                            ((C1FlexGridBase)gdBase).LeftCol = ((RowCol)((C1FlexGridBase)gdBase).Cols[strBTNName1]).Index;
                                        }
                                        break;
                                    }
                                    SetPrevEditColor(intLRow, strBTNName1, clrCellColor);
                                }
                                break;

                            // Network camera call. The camera cell must be filled, and the camera
                            // must be registered for this parent.
                            case "8":   // ネットワークカメラ呼出
                                        // ネットワークカメラ選択チェック。
                                strBTNName1 = "DS_SPEEDDIAL_BTN" + "_1_CAMERA".Replace("1", SSCommon.TryParseString(m_BtnNo + 1));
                                // Camera column, DS_SPEEDDIAL_BTN_1_CAMERA for the first button.
                                strBTNVal1 = SSCommon.TryParseString(((C1FlexGridBase)gdBase).GetData(intLRow, strBTNName1));
                                clrCellColor = ((C1FlexGridBase)gdBase).GetCellRange(intLRow, ((RowCol)((C1FlexGridBase)gdBase).Cols[strBTNName1]).Index).StyleNew.BackColor;
                                // An empty camera value fails here, so CheckInputNwCameraData is
                                // only reached with a filled value.
                                if (string.IsNullOrEmpty(strBTNVal1))
                                {
                                    blnRetc = false;
                                    if (string.IsNullOrEmpty(strMsg))
                                    {
                                        strMsg = MessageCommon.MsgComNotRegisteredRelationItem.Replace("[ReplaceString]", MainDataList.HeaderCaptions[strBTNName1].Code5);
                                        ((C1FlexGridBase)gdBase).TopRow = intLRow;
                                        ((C1FlexGridBase)gdBase).LeftCol = ((RowCol)((C1FlexGridBase)gdBase).Cols[strBTNName1]).Index;
                                    }
                                    break;
                                }

                                // ネットワークカメラが登録されていなかったらNG
                                if (!SSCommon.CheckInputNwCameraData(SqlConn, strBiNo, strBTNVal1))
                                {
                                    // The camera value is checked against the database together
                                    // with the parent terminal strBiNo, so a filled cell alone is
                                    // not enough.
                                    blnRetc = false;
                                    if (string.IsNullOrEmpty(strMsg))
                                    {
                                        // The camera message has no placeholder; the scroll below
                                        // points the user to the camera cell.
                                        strMsg = MessageCommon.MsgComWarCameraNotFound;
                                        ((C1FlexGridBase)gdBase).TopRow = intLRow;
                                        ((C1FlexGridBase)gdBase).LeftCol = ((RowCol)((C1FlexGridBase)gdBase).Cols[strBTNName1]).Index;
                                    }
                                    break;
                                }

                                // The camera passed both tests, so its earlier colour is handed
                                // back.
                                SetPrevEditColor(intLRow, strBTNName1, clrCellColor);
                                break;
                            // Option-relay mode, matched by the FUNC_OPTIONRELAY constant rather
                            // than by a literal. Its checks run in this order: device list, then
                            // time, then authentication key.
                            case FUNC_OPTIONRELAY:   //オプションリレー
                                                // 移転先端末リレー番号。
                                strBTNName1 = "DS_SPEEDDIAL_BTN" + "_1_DEVICE_LIST".Replace("1", SSCommon.TryParseString(m_BtnNo + 1));
                                // Relay device list column of this button.
                                strBTNVal1 = SSCommon.TryParseString(((C1FlexGridBase)gdBase).GetData(intLRow, strBTNName1));
                                clrCellColor = ((C1FlexGridBase)gdBase).GetCellRange(intLRow, ((RowCol)((C1FlexGridBase)gdBase).Cols[strBTNName1]).Index).StyleNew.BackColor;
                                // A device list value of "0" is treated the same as an empty one:
                                // no relay terminal chosen.
                                if (String.IsNullOrEmpty(strBTNVal1) || strBTNVal1 == "0")
                                {
                                    blnRetc = false;
                                    if (string.IsNullOrEmpty(strMsg))
                                    {
                                        // MsgWarTermShortButtonOptRelayNoTerm is used without a
                                        // placeholder, unlike the empty-field messages of the
                                        // other fields.
                                        strMsg = MessageCommon.MsgWarTermShortButtonOptRelayNoTerm;
                                        ((C1FlexGridBase)gdBase).TopRow = intLRow;
                                        ((C1FlexGridBase)gdBase).LeftCol = ((RowCol)((C1FlexGridBase)gdBase).Cols[strBTNName1]).Index;
                                    }
                                    // Leaves the switch with DEVICE_LIST named, so the time and
                                    // key are not looked at.
                                    break;
                                }
                                // 時間 
                                strBTNName1 = "DS_SPEEDDIAL_BTN" + "_1_OPT_TIME".Replace("1", SSCommon.TryParseString(m_BtnNo + 1));
                                // With m_BtnNo 0 this reads DS_SPEEDDIAL_BTN_1_OPT_TIME.
                                strBTNVal1 = SSCommon.TryParseString(((C1FlexGridBase)gdBase).GetData(intLRow, strBTNName1));

                                // An empty time is accepted while the cell is shown in the
                                // un-editable colour; it fails only while the cell is drawn as
                                // editable. StyleDisplay is used here rather than StyleNew because
                                // it gives the colour the cell is actually drawn with, including
                                // row and column styles, not only the cell's own style.
                                if (String.IsNullOrEmpty(strBTNVal1))
                                {
                                    // The cell range is fetched only when the time is empty,
                                    // because a filled time needs no colour test.
                                    crdCellRange = ((C1FlexGridBase)gdBase).GetCellRange(intLRow, ((RowCol)((C1FlexGridBase)gdBase).Cols[strBTNName1]).Index);

                                    // The empty time passes only when the drawn background equals
                                    // SSConst.m_ColorUnEditable exactly; any other colour means
                                    // the field is editable and must be filled.
                                    if (SSConst.m_ColorUnEditable != crdCellRange.StyleDisplay.BackColor)
                                    {
                                        blnRetc = false;
                                        if (string.IsNullOrEmpty(strMsg))
                                        {
                                            // The message names the time column through its Code5
                                            // caption.
                                            strMsg = MessageCommon.MsgComNotRegisteredRelationItem.Replace("[ReplaceString]", MainDataList.HeaderCaptions[strBTNName1].Code5);
                                            ((C1FlexGridBase)gdBase).TopRow = intLRow;
                                            ((C1FlexGridBase)gdBase).LeftCol = ((RowCol)((C1FlexGridBase)gdBase).Cols[strBTNName1]).Index;
                                        }
                                        // Ends the row with OPT_TIME named, so the time cell is
                                        // the one painted.
                                        break;
                                    }
                                
                                }
                                // 認証 
                                strBTNName1 = "DS_SPEEDDIAL_BTN" + "_1_OPT_SECURE".Replace("1", SSCommon.TryParseString(m_BtnNo + 1));
                                // Authentication setting column. Only the value "2" is treated
                                // differently from the others.
                                strBTNVal1 = SSCommon.TryParseString(((C1FlexGridBase)gdBase).GetData(intLRow, strBTNName1));

                                // Any OPT_SECURE value other than "2", including an empty one,
                                // makes OPT_KEY required.
                                if (!strBTNVal1.Equals("2"))   //2:無認配線なし
                                {

                                    // From here strBTNName1 names OPT_KEY, so a blank key is the
                                    // cell that gets painted.
                                    strBTNName1 = "DS_SPEEDDIAL_BTN" + "_1_OPT_KEY".Replace("1", SSCommon.TryParseString(m_BtnNo + 1));
                                    // With m_BtnNo 0 the key column is DS_SPEEDDIAL_BTN_1_OPT_KEY.
                                    strBTNVal1 = SSCommon.TryParseString(((C1FlexGridBase)gdBase).GetData(intLRow, strBTNName1));
                                    // Only emptiness is tested; any non-empty key passes.
                                    if (String.IsNullOrEmpty(strBTNVal1))
                                    {
                                        blnRetc = false;
                                        if (string.IsNullOrEmpty(strMsg))
                                        {
                                            // The message names the key column through its Code5
                                            // caption.
                                            strMsg = MessageCommon.MsgComNotRegisteredRelationItem.Replace("[ReplaceString]", MainDataList.HeaderCaptions[strBTNName1].Code5);
                                            ((C1FlexGridBase)gdBase).TopRow = intLRow;
                                            ((C1FlexGridBase)gdBase).LeftCol = ((RowCol)((C1FlexGridBase)gdBase).Cols[strBTNName1]).Index;
                                        }
                                        break;
                                    }
                                }


                                // Reached once the device list and time have passed and, where the
                                // authentication setting calls for it, the key is filled.
                                SetPrevEditColor(intLRow, strBTNName1, clrCellColor);
                                break;

                        }
                        // エラーの場合はエラー色をセット。
                        if (!blnRetc)
                        {
                            // The grid column is found by this name to locate the cell to paint.
                            if (!string.IsNullOrEmpty(strBTNName1))
                            {
                                // A one-cell range at the failing row and at the column named by
                                // strBTNName1.
                                crdCellRange = ((C1FlexGridBase)gdBase).GetCellRange(intLRow, ((RowCol)((C1FlexGridBase)gdBase).Cols[strBTNName1]).Index);
                                // StyleNew is used so that only this cell turns to the error
                                // colour; other cells sharing a row or column style keep theirs.
                                crdCellRange.StyleNew.BackColor = SSConst.m_ColorErr;
                            }
                            // bolRetc only ever goes from true to false. The loop keeps going
                            // after a failure, so every failing row gets its cell painted even
                            // though only the first message is kept.
                            bolRetc = false;
                        }

                    }
                }

            }
            catch (Exception ex)
            {
                // 例外エラー。
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
                // An exception anywhere in the scan is reported through SSCommon.MessageError and
                // makes the result false, whatever the rows checked before it gave. strMsg keeps
                // whatever it held at that point.
                bolRetc = false;
            }

            // 関数戻り値返却。
            return bolRetc;

        }

        #endregion
        #endregion
    }
}
