/*
 * Pages the terminal grids of the address-creation, electric-key and address-setting dialogs
 * through shared static state in SSCommon. g_TerminalDispRowsOffset and g_TerminalDispColsOffset
 * hold the index of the first terminal shown, counted in the key order of
 * MainDataList.TerminalBaseList; for address-creation columns, IPTerminalList is appended after
 * it. g_TerminalNumber holds the terminal to focus. Next/previous handlers and jump-to-terminal
 * lookups move these offsets, GetTermDispColsIndex turns the column offset into a start/end range,
 * and CheckColsDispButton enables the buttons from it. WavFileCheck walks a WAV header field by
 * field and, for some key names, scans samples for loudness through CheckWaveData. Message dialogs
 * run on their own threads through g_MsgForm, which each dialog thread clears when it ends and
 * MsgDialogEnd closes from any thread.
 */
using C1.Win.C1FlexGrid;
using Microsoft.VisualBasic.PowerPacks;
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using SupportTool.Controls;
using SupportTool.ConfigFiles;

namespace SupportTool.Commons
{
    public static partial class SSCommon
    {
        #region メソッド

        /// <summary>
        /// （次へボタン、戻るボタンの）Enabledプロパティを端末数によって判定変更
        /// </summary>
        public static void CheckColsDispButton(SSConst.DialogType type, Button btnPrev, Button btnNext, int iMax)
        {
            try
            {
                // Only the address-creation and electric-key column dialogs have a page width; for
                // any other dialog type the method returns without touching either button.
                int interval = 0;
                switch (type)
                {
                    case SSConst.DialogType.AddressCreatting:
                        interval = MainDataList.SupportData.iCols_interval_Address_Create;
                        break;
                    case SSConst.DialogType.ElectricKeySetting:
                        interval = MainDataList.SupportData.iCols_interval_Electrickey_Setting;
                        break;
                    default:
                        return;
                }

                // The previous button depends only on whether the first page is shown, so it stays
                // enabled at any offset above zero.
                if(g_TerminalDispColsOffset == 0)
                {
                    btnPrev.Enabled = false;
                }
                else
                {
                    btnPrev.Enabled = true;
                }

                // Next is disabled once the current page reaches the last terminal: with offset
                // 20, page width 10 and iMax 30, 20 + 10 >= 30 disables it, while iMax 31 keeps it
                // enabled. iMax comes from the caller, so it must count in the same units as the
                // offset.
                if (g_TerminalDispColsOffset + interval >= iMax)
                {
                    btnNext.Enabled = false;
                }
                else
                {
                    btnNext.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                // Reports the exception with class and method name, then rethrows it so the caller
                // still sees the failure.
                MessageError(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
                throw;
            }
        }

        /// <summary>
        /// 表示されている端末番号が有効かどうか
        /// </summary>
        public static bool CheckRowVisible(SSConst.DialogType type, BaseGrid grid, string strTermNo)
        {
            // Returns true only when the terminal is not on the visible page but is allowed in
            // this dialog, after moving g_TerminalDispRowsOffset to it. False means either the row
            // was just selected or a warning was shown, so the caller should not rebuild the page.
            bool blnCheck = false;

            try
            {
                // Scans only data rows, skipping fixed header rows, and compares the BI_NODE_NO
                // cell as text with the requested number.
                for (int i = grid.Rows.Fixed; i < grid.Rows.Count; i++)
                {
                    if (strTermNo == TryParseString(grid.GetData(i, "BI_NODE_NO")))
                    {
                        // A matching row that is hidden does not count as on screen, so the search
                        // continues and the terminal is then handled as off-page below.
                        if (grid.Rows[i].Visible)
                        {
                            g_TerminalNumber = strTermNo;
                            // Selecting the row in column 1 moves the grid cursor to the terminal;
                            // false is returned because the page itself does not change.
                            grid.Select(i, 1);
                            return blnCheck;
                        }
                    }
                }

                if (!MainDataList.TerminalBaseList.ContainsKey(strTermNo))
                {
                    MessageWarning(MessageCommon.MsgComWarTermNotFound);
                }
                else
                {
                    // The terminal's device type code is looked up in DeviceTypes to get the
                    // KeyName that CheckRowsDisplayTermType filters on, so both dictionaries must
                    // hold matching entries.
                    string strDeviceType = MainDataList.TerminalBaseList[strTermNo].TerminalData["BI_DEVICE_TYPE"];
                    if (CheckRowsDisplayTermType(type, MainDataList.DeviceTypes[strDeviceType].KeyName))
                    {
                        // The offset is the terminal's position in the dictionary's key
                        // enumeration, the same order ChangeRowsVisible and CheckRowsDispTerminal
                        // page through, so the jumped-to terminal becomes the first row of the new
                        // page.
                        string[] keyArray = MainDataList.TerminalBaseList.Keys.ToArray();

                        for (int i = 0; i < keyArray.Count(); i++)
                        {
                            if (strTermNo == keyArray[i])
                            {
                                g_TerminalDispRowsOffset = i;
                                g_TerminalNumber = strTermNo;
                                blnCheck = true;
                                break;
                            }
                        }
                    }
                    else
                    {
                        // A known terminal whose type the dialog does not list (a non-interphone
                        // in the electric-key or address-setting dialog) gets this warning and
                        // leaves the offset untouched.
                        MessageWarning(MessageCommon.MsgComWarTermNotPermit);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageError(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
                throw;
            }

            return blnCheck;
        }

        /// <summary>
        /// 表示されている端末番号が有効かどうか
        /// </summary>
        public static bool CheckColsVisible(SSConst.DialogType type, BaseGrid grid, string strTermNo)
        {
            // Same return convention as CheckRowVisible, but for dialogs that lay terminals out as
            // columns: true means g_TerminalDispColsOffset was moved and the caller must rebuild
            // the columns.
            bool blnCheck = false;

            try
            {
                // Terminal columns begin after both fixed and frozen columns, so the scans below
                // start there.
                int iFixedCount = grid.Cols.Fixed + grid.Cols.Frozen;
                string strTerm = string.Empty;
                switch (type)
                {
                    case SSConst.DialogType.AddressCreatting:
                        // In the address-creation grid the terminal number sits in row 1 of the
                        // first of every three columns, so the scan steps by 3. A hit scrolls the
                        // grid so that column becomes the leftmost visible one.
                        for (int i = iFixedCount; i < grid.Cols.Count; i = i + 3)
                        {
                            if (strTermNo == TryParseString(grid.GetData(1, i)))
                            {
                                grid.LeftCol = grid.Cols[i].Index;
                                return blnCheck;
                            }
                        }

                        // A terminal absent from both lists is unknown; otherwise its offset is
                        // computed in the combined base-then-IP order that GetTermDispColsIndex
                        // also uses.
                        if ((!MainDataList.TerminalBaseList.ContainsKey(strTermNo)) && (!MainDataList.IPTerminalList.ContainsKey(strTermNo)))
                        {
                            MessageWarning(MessageCommon.MsgComWarTermNotFound);
                        }
                        else
                        {
                            if (MainDataList.TerminalBaseList.ContainsKey(strTermNo))
                            {
                                string[] keyArray = MainDataList.TerminalBaseList.Keys.ToArray();
                                for (int i = 0; i < keyArray.Count(); i++)
                                {
                                    if (strTermNo == keyArray[i])
                                    {
                                        g_TerminalDispColsOffset = i;
                                        blnCheck = true;
                                        break;
                                    }
                                }
                            }
                            else
                            {
                                // IP terminals come after all base terminals in that combined
                                // order, so their offset is their own position plus the base
                                // count: with 50 base terminals, the IP key at index 2 gives
                                // offset 52.
                                string[] IPKeyArray = MainDataList.IPTerminalList.Keys.ToArray();
                                for (int i = 0; i < IPKeyArray.Count(); i++)
                                {
                                    if (strTermNo == IPKeyArray[i])
                                    {
                                        g_TerminalDispColsOffset = i + MainDataList.TerminalBaseList.Keys.ToArray().Count();
                                        blnCheck = true;

                                        break;
                                    }
                                }
                            }
                        }
                        break;
                    case SSConst.DialogType.ElectricKeySetting:
                        // Electric-key columns are scanned one by one, leaving out the last
                        // column. The terminal number is the text in row 3 before the " / "
                        // separator, so "0012 / A" yields "0012".
                        for (int i = iFixedCount; i < grid.Cols.Count - 1; i++)
                        {
                            strTerm = TryParseString(grid.GetData(3, i));
                            if (strTermNo == strTerm.Substring(0, strTerm.IndexOf(" / ")))
                            {
                                grid.LeftCol = grid.Cols[i].Index;
                                return blnCheck;
                            }
                        }

                        if ((!MainDataList.TerminalBaseList.ContainsKey(strTermNo)) && (!MainDataList.IPTerminalList.ContainsKey(strTermNo)))
                        {
                            MessageWarning(MessageCommon.MsgComWarTermNotFound);
                        }
                        else if (MainDataList.IPTerminalList.ContainsKey(strTermNo))
                        {
                            MessageWarning(MessageCommon.MsgWarTermNotEntryIP);
                        }
                        else
                        {
                            // Base terminals must also pass CheckColsDisplayTermType; the two key
                            // names it rejects for this dialog never receive an offset here.
                            string strDeviceType = MainDataList.TerminalBaseList[strTermNo].TerminalData["BI_DEVICE_TYPE"];
                            if (CheckColsDisplayTermType(type, MainDataList.DeviceTypes[strDeviceType].KeyName))
                            {
                                string[] keyArray = MainDataList.TerminalBaseList.Keys.ToArray();

                                for (int i = 0; i < keyArray.Count(); i++)
                                {
                                    if (strTermNo == keyArray[i])
                                    {
                                        g_TerminalDispColsOffset = i;
                                        blnCheck = true;
                                        break;
                                    }
                                }
                            }
                            else
                            {
                                MessageWarning(MessageCommon.MsgComWarTermNotPermit);
                            }
                        }
                        break;
                    // Other dialog types fall through with false and no message.
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                MessageError(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
                throw;
            }

            return blnCheck;
        }

        /// <summary>
        /// 端末インターフォンの表示判定・行
        /// </summary>
        public static bool CheckRowsDisplayTermType(SSConst.DialogType type, string strTermType)
        {
            // Starts permissive: only the electric-key and address-setting dialogs restrict rows,
            // to types that Device.IsInterphone accepts, and every other dialog type shows all
            // terminals.
            bool blnCheck = true;

            try
            {
                if ((type == SSConst.DialogType.ElectricKeySetting) || (type == SSConst.DialogType.AddressSetting))
                {
                    if (!Device.IsInterphone(strTermType))
                    {
                        blnCheck = false;
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }

            return blnCheck;
        }

        /// <summary>
        /// 端末インターフォンの表示判定・列
        /// </summary>
        public static bool CheckColsDisplayTermType(SSConst.DialogType type, string strTermType)
        {
            // Only the electric-key dialog filters its columns, and only by rejecting two exact
            // KeyName values; any other key name, and every other dialog type, is allowed.
            // ChangeColsVisible repeats the same two-value test inline, so the two lists must stay
            // in step.
            bool blnCheck = true;

            try
            {
                if (type == SSConst.DialogType.ElectricKeySetting)
                {
                    if (strTermType == "IX-SPMIC" || strTermType == "IXW-MA")
                    {
                        blnCheck = false;
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }

            return blnCheck;
        }

        /// <summary>
        /// 次へ、戻るボタンによるGrid表示端末範囲の設定・行
        /// </summary>
        public static bool ChangeRowsVisible(Boolean Direction, SSConst.DialogType type)
        {
            // Returns true when the page did not move (a warning was shown, or the first page is
            // already displayed). Returns false when g_TerminalDispRowsOffset and g_TerminalNumber
            // were updated for the next or previous page. Direction true means next.
            bool blnCheck = false;

            try
            {
                // Page height in rows; the offsets here are positions in the TerminalBaseList key
                // order.
                int iIntervalTermCount = MainDataList.SupportData.iTerminal_Disp_interval;
                string[] strTerminalKeyArray = MainDataList.TerminalBaseList.Keys.ToArray();

                // 次へボタン押下時の処理
                if (Direction == true)
                {
                    // With fewer terminals than one page holds, everything already fits, so next
                    // is refused without moving.
                    if(strTerminalKeyArray.Length < iIntervalTermCount)
                    {
                        MessageWarning(MessageCommon.MsgComWarNextNotFound);
                        blnCheck = true;
                    }
                    else
                    {
                        // The old offset is kept so that a failed forward search can restore it.
                        int iOffset = g_TerminalDispRowsOffset;
                        g_TerminalDispRowsOffset = g_TerminalDispRowsOffset + iIntervalTermCount;

                        // The advanced offset is clamped to the terminal count: with 25 terminals,
                        // page 10 and offset 20, the new value 30 becomes 25. For filtered dialogs
                        // the forward search from 25 then finds nothing, and the offset goes back
                        // to 20.
                        if (g_TerminalDispRowsOffset >= strTerminalKeyArray.Length)
                        {
                            g_TerminalDispRowsOffset = strTerminalKeyArray.Length;
                        }

                        int iIndex = 0;
                        // CheckRowsDispTerminal may move the offset further forward, to the first
                        // terminal of a type this dialog shows.
                        if (CheckRowsDispTerminal(true, g_TerminalDispRowsOffset, type, ref iIndex) == false)
                        {
                            g_TerminalDispRowsOffset = iOffset;

                            MessageWarning(MessageCommon.MsgComWarNextNotFound);
                            blnCheck = true;
                        }
                        else
                        {
                            // For unfiltered dialogs a clamped offset equal to the terminal count
                            // is accepted, so no key exists at it and the first terminal becomes
                            // the focus instead.
                            if (g_TerminalDispRowsOffset >= strTerminalKeyArray.Length)
                            {
                                g_TerminalNumber = strTerminalKeyArray[0];
                            }
                            else
                            {
                                g_TerminalNumber = strTerminalKeyArray[g_TerminalDispRowsOffset];
                            }
                        }
                    }
                }
                else
                {
                    //戻るボタン押下時の処理
                    int iIndex = 0;
                    // At offset 0 nothing precedes the page, so the method reports no move without
                    // a warning.
                    if (g_TerminalDispRowsOffset > 0)
                    {
                        // The backward search starts at the terminal just above the current page.
                        // On success, it reports in iIndex the terminal it found, or the start
                        // index itself for unfiltered dialogs.
                        if (CheckRowsDispTerminal(false, g_TerminalDispRowsOffset - 1, type, ref iIndex) == false)
                        {
                            MessageWarning(MessageCommon.MsgComWarPrevNotFound);
                            blnCheck = true;
                        }
                        else
                        {
                            // The found terminal becomes g_TerminalNumber; the first key is used
                            // instead if iIndex is past the end.
                            if(iIndex >= strTerminalKeyArray.Length)
                            {
                                g_TerminalNumber = strTerminalKeyArray[0];
                            }
                            else
                            {
                                g_TerminalNumber = strTerminalKeyArray[iIndex];
                            }
                        }
                    }
                    else
                    {
                        blnCheck = true;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageError(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
                throw;
            }

            return blnCheck;
        }

        /// <summary>
        /// 次へ、戻るボタンによるGrid表示端末範囲の設定・列
        /// </summary>
        public static bool ChangeColsVisible(Boolean Direction, SSConst.DialogType type)
        {
            // Column counterpart of ChangeRowsVisible, with the same meaning of the result: true
            // means no page change. Address creation pages over base and IP terminals together by
            // fixed steps; electric key pages over base terminals only and skips the two excluded
            // key names.
            bool blnCheck = false;

            try
            {
                int iIntervalTermCount = 0;
                string[] strTerminalKeyArray = MainDataList.TerminalBaseList.Keys.ToArray();
                string strDeviceType = string.Empty;
                string strTermType = string.Empty;
                bool blnFind = false;

                if (Direction == true)
                {
                    switch (type)
                    {
                        case SSConst.DialogType.AddressCreatting:
                            iIntervalTermCount = MainDataList.SupportData.iCols_interval_Address_Create;
                            // Next is refused when the step would start past the last terminal.
                            // With 30 terminals in total, step 10 and offset 20, 30 > 29 refuses;
                            // at offset 19 the offset becomes 29, and the last page shows one
                            // terminal.
                            if (g_TerminalDispColsOffset + iIntervalTermCount > MainDataList.TerminalBaseList.Keys.Count + MainDataList.IPTerminalList.Keys.Count - 1)
                            {
                                MessageWarning(MessageCommon.MsgComWarNextNotFound);
                                blnCheck = true;
                            }
                            else
                            {
                                g_TerminalDispColsOffset = g_TerminalDispColsOffset + iIntervalTermCount;
                            }
                            break;
                        case SSConst.DialogType.ElectricKeySetting:
                            iIntervalTermCount = MainDataList.SupportData.iCols_interval_Electrickey_Setting;
                            // The electric-key step counts only base terminals, and a step landing
                            // at or past the end is refused.
                            if (g_TerminalDispColsOffset + iIntervalTermCount >= strTerminalKeyArray.Length)
                            {
                                MessageWarning(MessageCommon.MsgComWarNextNotFound);
                                blnCheck = true;
                            }
                            else
                            {
                                // Starting from the first terminal after the current page, the new
                                // offset is the first terminal whose KeyName is neither excluded
                                // value, so excluded terminals never start a page here.
                                for (int i = g_TerminalDispColsOffset + iIntervalTermCount; i < strTerminalKeyArray.Length; i++)
                                {
                                    strDeviceType = MainDataList.TerminalBaseList[strTerminalKeyArray[i]].TerminalData["BI_DEVICE_TYPE"];
                                    strTermType = MainDataList.DeviceTypes[strDeviceType].KeyName;
                                    if (("IX-SPMIC" != strTermType) && ("IXW-MA" != strTermType))
                                    {
                                        g_TerminalDispColsOffset = i;
                                        blnFind = true;
                                        break;
                                    }
                                }

                                // The empty branch means success; only a failed search warns and
                                // reports no move.
                                if (blnFind)
                                {
                                }
                                else
                                {
                                    MessageWarning(MessageCommon.MsgComWarNextNotFound);
                                    blnCheck = true;
                                }
                            }
                            break;
                        default:
                            blnCheck = true;
                            return blnCheck;
                    }
                }
                else
                {
                    switch (type)
                    {
                        case SSConst.DialogType.AddressCreatting:
                            iIntervalTermCount = MainDataList.SupportData.iCols_interval_Address_Create;
                            // Back steps by the page width and stops at 0, and an offset equal to
                            // the width also goes to 0: offset 10 with width 10 gives 0.
                            if (g_TerminalDispColsOffset > iIntervalTermCount)
                            {
                                g_TerminalDispColsOffset = g_TerminalDispColsOffset - iIntervalTermCount;
                            }
                            else
                            {
                                g_TerminalDispColsOffset = 0;
                            }
                            break;
                        case SSConst.DialogType.ElectricKeySetting:
                            iIntervalTermCount = MainDataList.SupportData.iCols_interval_Electrickey_Setting;
                            // Searches backward from the terminal just before the page for the
                            // nearest allowed terminal and makes it the last column of the
                            // previous page: width 8, offset 16 and an allowed terminal at 15 give
                            // offset 15 - 8 + 1 = 8.
                            for (int i =  g_TerminalDispColsOffset - 1; i >= 0; i--)
                            {
                                strDeviceType = MainDataList.TerminalBaseList[strTerminalKeyArray[i]].TerminalData["BI_DEVICE_TYPE"];
                                strTermType = MainDataList.DeviceTypes[strDeviceType].KeyName;
                                if (("IX-SPMIC" != strTermType) && ("IXW-MA" != strTermType))
                                {
                                    // When less than a full page lies before the found terminal,
                                    // such as i = 5 with width 8, the page starts at 0 instead.
                                    if (i - iIntervalTermCount < 0)
                                    {
                                        g_TerminalDispColsOffset = 0;
                                    }
                                    else
                                    {
                                        g_TerminalDispColsOffset = i - (iIntervalTermCount) + 1;
                                    }
                                    blnFind = true;
                                    break;
                                }
                            }

                            // As in the forward case, finding nothing warns and reports no move;
                            // this includes offset 0, where the loop never runs.
                            if (blnFind)
                            {
                            }
                            else
                            {
                                MessageWarning(MessageCommon.MsgComWarPrevNotFound);
                                blnCheck = true;
                            }
                            break;
                        // Dialog types without column paging report no move and show no warning.
                        default:
                            blnCheck = true;
                            return blnCheck;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageError(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
                throw;
            }

            return blnCheck;
        }

        /// <summary>
        /// 端末の種類を判定する
        /// </summary>
        public static bool CheckRowsDispTerminal(Boolean direction, int searchStartIndex, SSConst.DialogType type, ref int intIndex)
        {
            // Moves g_TerminalDispRowsOffset to a page that starts or ends on a displayable
            // terminal, searching from searchStartIndex in the given direction. Returns false only
            // when the electric-key or address-setting dialog finds no interphone in that
            // direction. intIndex is written only when searching backward.
            bool blnCheck = false;
            int iIntervalTermCount = MainDataList.SupportData.iTerminal_Disp_interval;
            TerminalBaseDataList terminalBaseData = null;
            string[] strTerminalKeyArray = MainDataList.TerminalBaseList.Keys.ToArray();
            try
            {
                if ((type == SSConst.DialogType.ElectricKeySetting) || (type == SSConst.DialogType.AddressSetting))
                {
                    if (direction == true)
                    {
                        // Forward: the first interphone at or after searchStartIndex becomes the
                        // top row of the page.
                        for (int i = searchStartIndex; i < strTerminalKeyArray.Length; i++)
                        {
                            terminalBaseData = MainDataList.TerminalBaseList[strTerminalKeyArray[i]];
                            if (Device.IsInterphone(MainDataList.DeviceTypes[terminalBaseData.TerminalData["BI_DEVICE_TYPE"]].KeyName))
                            {
                                g_TerminalDispRowsOffset = i;
                                blnCheck = true;
                                return blnCheck;
                            }
                        }
                    }
                    else
                    {
                        // Backward: the nearest interphone at or before searchStartIndex becomes
                        // the bottom row, so the page starts interval - 1 rows above it. With page
                        // 10 and a hit at 24 the offset is 15, and any hit at index 9 or below
                        // gives 0.
                        for (int i = searchStartIndex; i >= 0; i--)
                        {
                            terminalBaseData = MainDataList.TerminalBaseList[strTerminalKeyArray[i]];
                            if (Device.IsInterphone(MainDataList.DeviceTypes[terminalBaseData.TerminalData["BI_DEVICE_TYPE"]].KeyName))
                            {
                                intIndex = i;
                                if (i <= iIntervalTermCount - 1)
                                {
                                    g_TerminalDispRowsOffset = 0;
                                }
                                else
                                {
                                    g_TerminalDispRowsOffset = i - iIntervalTermCount + 1;
                                }
                                blnCheck = true;
                                return blnCheck;
                            }
                        }
                    }
                }
                else
                {
                    // Unfiltered dialogs accept any terminal. Forward just takes searchStartIndex;
                    // backward steps the current offset (not searchStartIndex) back by one page,
                    // clamped at 0, while reporting searchStartIndex in intIndex.
                    if (direction == true)
                    {
                        g_TerminalDispRowsOffset = searchStartIndex;
                    }
                    else
                    {
                        intIndex = searchStartIndex;
                        if (g_TerminalDispRowsOffset - iIntervalTermCount < 0)
                        {
                            g_TerminalDispRowsOffset = 0;
                        }
                        else
                        {
                            g_TerminalDispRowsOffset = g_TerminalDispRowsOffset - iIntervalTermCount;
                        }
                    }
                    blnCheck = true;
                }
            }
            catch (Exception)
            {
                throw;
            }

            return blnCheck;
        }

        /// <summary>
        /// 端末数によってFlexGridの端末列の端末列のインデックス、終了位置を設定
        /// </summary>
        public static void GetTermDispColsIndex(SSConst.DialogType type, ref int startOffset, ref int endOffset)
        {
            try
            {
                // Converts g_TerminalDispColsOffset into the start and end positions of the
                // visible terminal columns: the end is start plus the page width, capped at the
                // number of terminals the dialog pages over. For address creation with 25 base and
                // 5 IP terminals, offset 20 and width 15, the end 35 is capped to 30.
                string[] keyArray = MainDataList.TerminalBaseList.Keys.ToArray();
                string[] IPKeyArray = MainDataList.IPTerminalList.Keys.ToArray();

                startOffset = g_TerminalDispColsOffset;

                switch (type)
                {
                    case SSConst.DialogType.AddressCreatting:
                        endOffset = startOffset + MainDataList.SupportData.iCols_interval_Address_Create;
                        if (keyArray.Count() + IPKeyArray.Count() < endOffset)
                        {
                            endOffset = keyArray.Count() + IPKeyArray.Count();
                        }
                        break;
                    case SSConst.DialogType.ElectricKeySetting:
                        endOffset = startOffset + MainDataList.SupportData.iCols_interval_Electrickey_Setting;
                        // The electric-key range is capped at the base terminal count only, since
                        // IP terminals get no columns there.
                        if (keyArray.Count() < endOffset)
                        {
                            endOffset = keyArray.Count();
                        }
                        break;
                    // For other dialog types endOffset keeps whatever the caller passed in, while
                    // startOffset is still overwritten.
                    default:
                        break;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Thin wrapper that forwards to CheckMsgDisp and lets any exception propagate.
        /// </summary>
        public static void CheckMsgForm()
        {
            try
            {
                CheckMsgDisp();
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// WAVファイルチェック
        /// </summary>
        public static bool WavFileCheck(string strWaveFilePath,string strKeyname,ref bool blnVolumeOver)
        {
            // Returns true only when the file exists and every header check below passes. For key
            // names that Device.IsJate accepts, the samples must also stay within the volume
            // limit. blnVolumeOver is only ever set to true here, so the caller must clear it
            // beforehand.
            bool blnCheck = false;

            try
            {
                // A missing file fails quietly, without a log line.
                if (!File.Exists(strWaveFilePath))
                {
                    return blnCheck;
                }

                // bWavHeaderOutput turns on logging of every header field; a field that fails its
                // check is logged regardless of the flag.
                if (MainDataList.SupportData.bWavHeaderOutput)
                {
                    WriteLog("Debug::SSCommon::" + MethodBase.GetCurrentMethod().Name + "::FilePath=[" + strWaveFilePath + "]");
                }

                WaveHeaderArgs WaveHeader = new WaveHeaderArgs();

                using (FileStream fs = new FileStream(strWaveFilePath, FileMode.Open, FileAccess.Read, FileShare.Read))
                using (BinaryReader reader = new BinaryReader(fs))
                {
                    //WAVE ファイルチェック
                    WaveHeader.RiffHeader = Encoding.GetEncoding(20127).GetString(reader.ReadBytes(4));
                    // The first four bytes, decoded as US-ASCII (code page 20127), must be exactly
                    // "RIFF". This comparison is case-sensitive, unlike the chunk IDs below.
                    // Fields are read strictly in file order, so the steps must keep this sequence
                    // to stay aligned.
                    blnCheck = WaveHeader.RiffHeader.Equals("RIFF");
                    if (!blnCheck || MainDataList.SupportData.bWavHeaderOutput)
                    {
                        WriteLog("Debug::SSCommon::" + MethodBase.GetCurrentMethod().Name + "::RiffHeader=[" + WaveHeader.RiffHeader + "]");
                        if (!blnCheck) return blnCheck;
                    }

                    // The RIFF size is read only to advance past it and for logging; it is not
                    // compared with the file length. BitConverter decodes in the machine's byte
                    // order, which matches the little-endian WAV fields on little-endian hosts.
                    WaveHeader.FileSize = BitConverter.ToInt32(reader.ReadBytes(4), 0);
                    if (MainDataList.SupportData.bWavHeaderOutput)
                    {
                        WriteLog("Debug::SSCommon::" + MethodBase.GetCurrentMethod().Name + "::FileSize=[" + WaveHeader.FileSize + "]");
                    }

                    WaveHeader.WaveHeader = Encoding.GetEncoding(20127).GetString(reader.ReadBytes(4));
                    //WAVE ファイルチェック
                    blnCheck = WaveHeader.WaveHeader.Equals("WAVE");
                    if (!blnCheck || MainDataList.SupportData.bWavHeaderOutput)
                    {
                        WriteLog("Debug::SSCommon::" + MethodBase.GetCurrentMethod().Name + "::WaveHeader=[" + WaveHeader.WaveHeader + "]");
                        if (!blnCheck) return blnCheck;
                    }

                    //フォーマット ファイルチェック
                    Boolean blnCheckError_V09_03_02 = false;         // ERROR_V09.03.02_No.34対応

                    // The chunk ID after WAVE must be "fmt " (with a trailing space) in any letter
                    // case; no other chunk may sit before it.
                    string strFormatChunk = Encoding.GetEncoding(20127).GetString(reader.ReadBytes(4));
                    if (strFormatChunk.ToLower().CompareTo("fmt ") != 0)
                    {
                        WriteLog("Debug::SSCommon::" + MethodBase.GetCurrentMethod().Name + "::FormatChunk=[" + strFormatChunk + "]");
                        return false;
                    }
                    WaveHeader.FormatChunk = strFormatChunk;
                    if (MainDataList.SupportData.bWavHeaderOutput)
                    {
                        WriteLog("Debug::SSCommon::" + MethodBase.GetCurrentMethod().Name + "::FormatChunk=[" + WaveHeader.FormatChunk + "]");
                    }

                    // The fmt chunk size decides below whether an extension field follows the
                    // standard 16 bytes.
                    WaveHeader.FormatChunkSize = BitConverter.ToInt32(reader.ReadBytes(4), 0);
                    if (MainDataList.SupportData.bWavHeaderOutput)
                    {
                        WriteLog("Debug::SSCommon::" + MethodBase.GetCurrentMethod().Name + "::FormatChunkSize=[" + WaveHeader.FormatChunkSize + "]");
                    }

                    // The format ID is logged but not checked, so any encoding tag passes as long
                    // as the other fields match.
                    WaveHeader.FormatID = BitConverter.ToInt16(reader.ReadBytes(2), 0);
                    if (MainDataList.SupportData.bWavHeaderOutput)
                    {
                        WriteLog("Debug::SSCommon::" + MethodBase.GetCurrentMethod().Name + "::FormatID=[" + WaveHeader.FormatID + "]");
                    }

                    WaveHeader.Channel = BitConverter.ToInt16(reader.ReadBytes(2), 0);
                    // ERROR_V09.03.02_No.34対応
                    if (WaveHeader.Channel != 1 || MainDataList.SupportData.bWavHeaderOutput)
                    {
                        // Only mono files pass; any other channel count is always logged and
                        // rejected.
                        WriteLog("Debug::SSCommon::" + MethodBase.GetCurrentMethod().Name + "::Channel=[" + WaveHeader.Channel + "] 1:MONAURAL");
                        if (WaveHeader.Channel != 1) return false;
                    }

                    WaveHeader.SampleRate = BitConverter.ToInt32(reader.ReadBytes(4), 0);
                    if (MainDataList.SupportData.bWavHeaderOutput)
                    {
                        WriteLog("Debug::SSCommon::" + MethodBase.GetCurrentMethod().Name + "::SampleRate=[" + WaveHeader.SampleRate + "]");
                    }
                    // 8000 Hz always passes; 16000 Hz passes unless Device.IsIxTerminal accepts
                    // the key name; any other rate is rejected. The flag set here is reused by the
                    // bit-depth check below.
                    switch (WaveHeader.SampleRate)
                    {
                        case 8000:
                            break;
                        case 16000:
                            if (Device.IsIxTerminal(strKeyname))
                            {
                                blnCheckError_V09_03_02 = true;
                            }
                            break;
                        default:
                            blnCheckError_V09_03_02 = true;
                            break;
                    }

                    if (blnCheckError_V09_03_02)
                    {
                        WriteLog("Debug::SSCommon::" + MethodBase.GetCurrentMethod().Name + "::SampleRate:strKeyname=[" + WaveHeader.SampleRate + ":" + strKeyname + "]");
                        return false;
                    }

                    // The byte rate is read for logging only; the play time below uses SampleRate,
                    // Channel and BlockSize instead.
                    WaveHeader.BytePerSec = BitConverter.ToInt32(reader.ReadBytes(4), 0);
                    if (MainDataList.SupportData.bWavHeaderOutput)
                    {
                        WriteLog("Debug::SSCommon::" + MethodBase.GetCurrentMethod().Name + "::BytePerSec=[" + WaveHeader.BytePerSec + "]");
                    }

                    WaveHeader.BlockSize = BitConverter.ToInt16(reader.ReadBytes(2), 0);
                    if (MainDataList.SupportData.bWavHeaderOutput)
                    {
                        WriteLog("Debug::SSCommon::" + MethodBase.GetCurrentMethod().Name + "::BlockSize=[" + WaveHeader.BlockSize + "]");
                    }

                    WaveHeader.BitPerSample = BitConverter.ToInt16(reader.ReadBytes(2), 0);
                    if (MainDataList.SupportData.bWavHeaderOutput)
                    {
                        WriteLog("Debug::SSCommon::" + MethodBase.GetCurrentMethod().Name + "::BitPerSample=[" + WaveHeader.BitPerSample + "]");
                    }
                    // Only 16-bit samples pass, which CheckWaveData also relies on when it reads
                    // two bytes per sample.
                    switch (WaveHeader.BitPerSample)
                    {
                        case 16:
                            break;
                        default:
                            blnCheckError_V09_03_02 = true;
                            break;
                    }

                    if (blnCheckError_V09_03_02)
                    {
                        WriteLog("Debug::SSCommon::" + MethodBase.GetCurrentMethod().Name + "::BitPerSample=[" + WaveHeader.BitPerSample + "]");
                        return false;
                    }

                    // A fmt chunk longer than 16 bytes carries a 2-byte extension size followed by
                    // that many bytes. Both are skipped here so the reader lands on the next chunk
                    // ID.
                    if (WaveHeader.FormatChunkSize > 16)
                    {
                        WaveHeader.ExtraFormatSize = BitConverter.ToInt16(reader.ReadBytes(2), 0);
                        if (MainDataList.SupportData.bWavHeaderOutput)
                        {
                            WriteLog("Debug::SSCommon::" + MethodBase.GetCurrentMethod().Name + "::ExtraFormatSize=[" + WaveHeader.ExtraFormatSize + "]");
                        }
                        if (WaveHeader.ExtraFormatSize > 0)
                        {
                            reader.ReadBytes((int)WaveHeader.ExtraFormatSize);
                        }
                    }

                    //Data Chunk検索
                    strFormatChunk = Encoding.GetEncoding(20127).GetString(reader.ReadBytes(4));
                    // The next chunk must be "data" in any case, so a file with any other chunk
                    // between fmt and data is rejected rather than skipped over.
                    if (strFormatChunk.ToLower().CompareTo("data") != 0)
                    {
                        WriteLog("Debug::SSCommon::" + MethodBase.GetCurrentMethod().Name + "::DataChunk=[" + strFormatChunk + "]");
                        blnCheck = false;
                        return blnCheck;
                    }
                    WaveHeader.DataChunk = strFormatChunk;
                    if (MainDataList.SupportData.bWavHeaderOutput)
                    {
                        WriteLog("Debug::SSCommon::" + MethodBase.GetCurrentMethod().Name + "::DataChunk=[" + WaveHeader.DataChunk + "]");
                    }

                    WaveHeader.DataChunkSize = BitConverter.ToInt32(reader.ReadBytes(4), 0);
                    if (MainDataList.SupportData.bWavHeaderOutput)
                    {
                        WriteLog("Debug::SSCommon::" + MethodBase.GetCurrentMethod().Name + "::DataChunkSize=[" + WaveHeader.DataChunkSize + "]");
                    }

                    // 再生時間を取得
                    int playTimeDiv = WaveHeader.SampleRate * WaveHeader.Channel * WaveHeader.BlockSize;
                    // Play time in whole seconds is the data size divided by SampleRate * Channel
                    // * BlockSize, truncated. For mono 16-bit 8000 Hz the divisor is 8000 * 1 * 2
                    // = 16000, so 3,215,999 data bytes give 200 seconds and pass, while 3,216,000
                    // give 201 and fail.
                    WaveHeader.PlayTimeSec = (int)((double)WaveHeader.DataChunkSize / (double)playTimeDiv);
                    if (MainDataList.SupportData.bWavHeaderOutput)
                    {
                        WriteLog("Debug::SSCommon::" + MethodBase.GetCurrentMethod().Name + "::Calculate PlayTimeSec=[" + WaveHeader.PlayTimeSec + "] MAX=[" + 200 + "]");
                    }

                    // 再生可能時間内（200秒までのデータか？。）
                    if (WaveHeader.PlayTimeSec > 200)
                    {
                        WriteLog("Debug::SSCommon::" + MethodBase.GetCurrentMethod().Name + "::PlayTimeSec=[" + WaveHeader.PlayTimeSec + "] MAX=[" + 200 + "]");
                        blnCheck = false;
                        return blnCheck;
                    }

                    // Samples are read and volume-checked only for an empty key name or one that
                    // Device.IsJate accepts. For an empty key name, a loud file only sets
                    // blnVolumeOver and the method still returns true; for a Device.IsJate key
                    // name it fails the whole check.
                    if(string.IsNullOrEmpty(strKeyname) || Device.IsJate(strKeyname))
                    {
                        //波形データを読み込む
                        byte[] byteWaveData = reader.ReadBytes(WaveHeader.DataChunkSize);
                        //音量チェック
                        if (!CheckWaveData(WaveHeader, byteWaveData))
                        {
                            blnVolumeOver = true;
                            if(Device.IsJate(strKeyname))
                            {
                                blnCheck = false;
                                return blnCheck;
                            }
                        }
                    }
                }

                // Reached when all applicable checks passed. A file cut short inside a numeric
                // header field makes BitConverter throw rather than return false, and that
                // exception is logged and rethrown below.
                blnCheck = true;
            }
            catch (Exception ex)
            {
                MessageError("SSCommon", System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
                throw;
            }
            return blnCheck;
        }

        /// <summary>
        /// 音源ファイルの音量チェック
        /// </summary>
        /// <param name="waveHeader">音源ファイルヘッダー情報格納用</param>
        /// <param name="waveData">音源データ</param>
        /// <returns>OK：True  NG：False</returns>
        private static bool CheckWaveData(WaveHeaderArgs waveHeader, byte[] waveData)
        {
            // Returns false at the first sample outside the allowed range, or when the data is not
            // 16-bit; returns true when every sample is within range.
            bool blnCheck = false;

            try
            {
                if (16 != waveHeader.BitPerSample)
                {
                    if (MainDataList.SupportData.bWavHeaderOutput)
                    {
                        WriteLog("Debug::SSCommon::" + MethodBase.GetCurrentMethod().Name + "::BitPerSample=[" + waveHeader.BitPerSample + "]");
                    }
                    return blnCheck;
                }

                int iWaveDataIndex = 0;
                // The limits are 48% of full scale in each direction: 32767 * 0.48 = 15728.16. The
                // low two bytes of 32768 read as Int16 are -32768 on a little-endian host, giving
                // -32768 * 0.48 = -15728.64. A sample of 15729 therefore fails, while 15728
                // passes.
                double iOverVoiceValue = (Int16)BitConverter.ToInt16(BitConverter.GetBytes(32767), 0) * 0.48;
                double iOverMinusVoiceValue = (Int16)BitConverter.ToInt16(BitConverter.GetBytes(32768), 0) * 0.48;
                // The sample count is the data size over 2 bytes, so an odd trailing byte is
                // ignored. If waveData is shorter than DataChunkSize, Array.Copy throws, and the
                // exception is logged and rethrown.
                int iWaveDataCount = waveHeader.DataChunkSize / (waveHeader.BitPerSample / 8);
                for (int i = 0; i < iWaveDataCount; i++)
                {
                    byte[] Sample = new byte[2];
                    Int16 iVolume = 0;

                    //byteWaveDataからデータを抜き出し、sampleへ格納
                    Array.Copy(waveData, iWaveDataIndex, Sample, 0, 2);

                    // Samples are read two bytes at a time in little-endian order, with the
                    // running byte index advanced by 2 each time.
                    iVolume = BitConverter.ToInt16(Sample, 0);
                    iWaveDataIndex = iWaveDataIndex + 2;
                    if ((iOverVoiceValue < iVolume) || (iOverMinusVoiceValue > iVolume))
                    {
                        WriteLog("Debug::SSCommon::" + MethodBase.GetCurrentMethod().Name + "::iVolume=[" + iVolume + "]");
                        return blnCheck;
                    }
                }

                blnCheck = true;
            }
            catch (Exception ex)
            {
                MessageError("SSCommon", System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
                throw;
            }

            return blnCheck;
        }

        /// <summary>
        /// MsgFormスレッド処理
        /// </summary>
        /// <param name="args">呼出し元Form[0], Msgフォームタイトル[1], Msgフォーム表示内容[2]</param>
        public static void MsgFormThread(object args)
        {
            // Thread entry that shows a message dialog and owns it until it closes. blnShow
            // records whether this thread created the dialog, so finally disposes only its own
            // form.
            bool blnShow = false;

            try
            {
                object[] param = (object[])args;

                // Any dialog already shown is asked to close every 100 ms until its own thread's
                // finally sets g_MsgForm to null. Only then is the new dialog created, so it
                // replaces the old one rather than sharing the field.
                while(g_MsgForm != null)
                {
                    Thread.Sleep(100);
                    g_MsgForm.Close();
                    WriteLog("Debug::SSCommon::" + MethodBase.GetCurrentMethod().Name + "::Msg=[" + (string)param[2] + "]");
                }

                // param must be an object array holding the caller form, title and text in that
                // order; a wrong shape throws here and is only logged.
                g_MsgForm = CreateShowDialog((Form)param[0], (string)param[1], (string)param[2]);
                blnShow = true;

                // Blocks this thread until the dialog is closed, usually by MsgDialogEnd or by the
                // next dialog thread. A message loop, not ShowDialog: on Mono a modal loop disables
                // the main window of the other thread too, which then refuses to close MDI children.
                Application.Run(g_MsgForm);

                //スレッドの中断
                return;
            }
            catch (ThreadAbortException)
            {
                // An aborted dialog thread exits through this handler, and finally still clears
                // the shared field.
                return;
            }
            catch (Exception ex)
            {
                // Unlike the paging methods, failures here are logged and not rethrown, so the
                // thread simply ends.
                WriteLog("Exception::SSCommon::" + MethodBase.GetCurrentMethod().Name + "::" + ex);
                return;
            }
            finally
            {
                // g_MsgForm is cleared on every exit path, so the next dialog thread's wait loop
                // and MsgDialogEnd see that no dialog is shown.
                if (g_MsgForm != null)
                {
                    if (blnShow)
                    {
                        g_MsgForm.Dispose();
                    }
                }
                g_MsgForm = null;
            }
        }

        /// <summary>
        /// MsgFormCntスレッド処理
        /// </summary>
        /// <param name="args">呼出し元Form[0], Msgフォームタイトル[1], Msgフォーム表示内容[2], カウンター表示箇所文字列[3]</param>
        public static void MsgFormCntThread(object args)
        {
            // Same lifecycle as MsgFormThread, including the wait for any shown dialog to close.
            // Only the dialog built differs: it comes from CreateCountDialog and uses the fourth
            // array element.
            bool blnShow = false;

            try
            {
                object[] param = (object[])args;

                while (g_MsgForm != null)
                {
                    Thread.Sleep(100);
                    g_MsgForm.Close();
                    WriteLog("Debug::SSCommon::" + MethodBase.GetCurrentMethod().Name + "::Msg=[" + (string)param[2] + "]");
                }

                g_MsgForm = CreateCountDialog((Form)param[0], (string)param[1], (string)param[2], (string)param[3]);
                blnShow = true;

                Application.Run(g_MsgForm);

                //スレッドの中断
                return;
            }
            catch (ThreadAbortException)
            {
                return;
            }
            catch (Exception ex)
            {
                WriteLog("Exception::SSCommon::" + MethodBase.GetCurrentMethod().Name + "::" + ex);
                return;
            }
            finally
            {
                if (g_MsgForm != null)
                {
                    if (blnShow)
                    {
                        g_MsgForm.Dispose();
                    }
                }
                g_MsgForm = null;
            }
        }

        /// <summary>
        /// Closes the current message dialog if there is one, returning once it has been hidden and
        /// asked to close; does nothing when no dialog is shown.
        /// </summary>
        public static void MsgDialogEnd()
        {
            try
            {
                if(g_MsgForm != null)
                {
                    // The dialog is hidden and closed on the thread that shows it: on Mono a
                    // window hidden from another thread waits for an event that never reaches it.
                    if (g_MsgForm.InvokeRequired)
                    {
                        // Invoke runs this same method on the dialog's thread and blocks until it
                        // finishes, so the steps below always run on that thread.
                        g_MsgForm.Invoke(new MethodInvoker(MsgDialogEnd));
                        return;
                    }
                    // Hiding first takes the dialog off screen at once; the pauses give the dialog
                    // thread time to process the close and clear the field in its finally.
                    g_MsgForm.Hide();
                    Thread.Sleep(100);
                    // The field is re-checked after each pause because the dialog thread can set
                    // it to null in between.
                    if (g_MsgForm != null)
                    {
                        g_MsgForm.Close();
                        Thread.Sleep(100);
                        // A dialog shown without its own thread (Mono) has no thread to clear it.
                        if (g_MsgForm != null && !g_MsgForm.Modal)
                        {
                            g_MsgForm = null;
                        }
                    }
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
