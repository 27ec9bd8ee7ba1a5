/*
 * Flag enumeration on ulong: single bits name unit kinds, options, member conditions, linked
 * product kinds, screen contents and selection purposes. Combined members group kinds into
 * families, and the last members alias existing values. Callers combine values with OR and test
 * them with AND.
 */
using System.Windows.Forms;
using SupportTool.Controls;
using Microsoft.VisualBasic.PowerPacks;
using System.Security.Cryptography;
using Microsoft.VisualBasic;
using SupportTool.ConfigFiles;
using SupportTool.Transmissions;
using SupportTool.Commons;

namespace SupportTool.Dialogs
{
    /// <summary>
    /// Bits 0 to 22 are unit kinds, and bits 24 to 30 are options combined with a kind set. Bit 23
    /// and bits 31 to 63 hold the later flags; ulong keeps the existing int bit values unchanged.
    /// </summary>
    public enum TerminalSelectMode : ulong
    {
        /// <summary>
        /// Kind and option bits use int shifts, valid up to bit 30; from bit 31 up, 1UL is needed,
        /// since an int shift count of 32 or more wraps, for example 1 &lt;&lt; 32 equals 1.
        /// </summary>
        DA = (1 << 0),
        BA = (1 << 1),
        MV = (1 << 2),
        MV7 = (1 << 3),
        RS = (1 << 4),
        W_MA = (1 << 5),
        SPMIC = (1 << 6),
        DV = (1 << 7),
        SS = (1 << 8),
        EA = (1 << 9),
        FA = (1 << 10),
        SS_2G = (1 << 11),
        SOFT = (1 << 12),
        DVM = (1 << 13),
        DB = (1 << 14),
        BB = (1 << 15),
        DBT = (1 << 16),
        BBT = (1 << 17),
        MV7T = (1 << 18),
        RST = (1 << 19),
        DVT = (1 << 20),
        SS_2GT = (1 << 21),
        EAT = (1 << 22),
        /// <summary>
        /// Example: bits 0, 1 and 14 to 17 give 0x3C003.
        /// </summary>
        DOORPHONE_IX = DA | BA | DB | BB | DBT | BBT,
        INTERPHONE_IX = MV,
        DOORPHONE_NewIX = RS | SPMIC | DV | SS | EA | FA | SS_2G | DVM | RST | DVT | SS_2GT | EAT,
        INTERPHONE_NewIX = MV7 | SOFT | MV7T,
        DOORPHONE = DOORPHONE_IX | DOORPHONE_NewIX,
        INTERPHONE = INTERPHONE_IX | INTERPHONE_NewIX,
        TERMINAL_IX = DOORPHONE_IX | INTERPHONE_IX,
        /// <summary>
        /// W_MA is in neither door nor intercom set, so ALL covers all 23 kind bits (0x7FFFFF)
        /// while DOORPHONE | INTERPHONE lacks bit 5.
        /// </summary>
        TERMINAL_NewIX = DOORPHONE_NewIX | INTERPHONE_NewIX | W_MA,
        /// <summary>
        /// Includes W_MA but excludes SPMIC, SOFT and every IX kind.
        /// </summary>
        OPTIONRELAY = MV7 | RS | W_MA | DV | SS | EA | FA | SS_2G | DVM | MV7T | RST | DVT | SS_2GT | EAT,
        ALL = TERMINAL_IX | TERMINAL_NewIX,
        IP = (1 << 24),
        ExcludeOwn = (1 << 25),
        AllowMultipleSelect = (1 << 26),
        AllowSelectNone = (1 << 27),
        AllowIPTermMultipleSelect = (1 << 28),
        ExceptSipSetting = (1 << 29),
        ExceptDeviceNoOver5 = (1 << 30),

        #region 選択条件
        ExMemberTerm = (1UL << 23),
        StdMemberTerm = (1UL << 31),
        ExistMonMem = (1UL << 32),
        UnknownMem = (1UL << 33),
        #endregion

        #region 連携製品の種別
        SBT = (1UL << 34),
        MIXTERM = (1UL << 35),
        MIXPC = (1UL << 36),
        W_MA03 = (1UL << 37),
        W_MA05 = (1UL << 38),
        GND_STATION = (1UL << 39),
        LT = (1UL << 40),
        LP = (1UL << 41),
        SP = (1UL << 42),
        EXTENSION = (1UL << 43),
        MGW = (1UL << 44),
        MA05 = (1UL << 45),
        MA07 = (1UL << 46),
        MA08 = (1UL << 47),
        MA09 = (1UL << 48),
        IP_S_SERIES = (1UL << 49),
        #endregion

        #region 画面の表示内容
        MODE_IDLE = (1UL << 50),
        MODE_TRANS_DST = (1UL << 51),
        MODE_SCHE = (1UL << 52),
        SetName = (1UL << 53),
        SetAddress = (1UL << 54),
        Call = (1UL << 55),
        Response = (1UL << 56),
        Talk = (1UL << 57),
        #endregion

        #region 選択目的
        SelectAllPaging = (1UL << 58),
        Paging = (1UL << 59),
        IndCall = (1UL << 60),
        MonitoringAccept = (1UL << 61),
        Manegement = (1UL << 62),
        /// <summary>
        /// Bit 63 fits because the underlying type is unsigned.
        /// </summary>
        LOCALCALL = (1UL << 63),
        #endregion

        /// <summary>
        /// No bit is left for these, so each is the existing flag or set of the same meaning.
        /// </summary>
        AllSelect = ALL | IP,
        /// <summary>
        /// These share values with earlier members, for example AllSelect is 0x17FFFFF, so a switch
        /// cannot hold separate cases for an alias and its original, and ToString may return either
        /// name.
        /// </summary>
        TerminalALL_AreaMaster = ALL,
        Master = INTERPHONE,
        OptionRelay = OPTIONRELAY,
        GENERAL = IP,
        ExclusionTerm = ExcludeOwn,
        MultipleTerm = AllowMultipleSelect,
        MODE_MULTI_SELECT = AllowMultipleSelect,
        MODE_CALL = Call,
        DeviceName = SetName,
        BasicInfo = SetAddress
    }
}
