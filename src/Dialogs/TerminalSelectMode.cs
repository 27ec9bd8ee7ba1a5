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
    /// is unassigned.
    /// </summary>
    public enum TerminalSelectMode : int
    {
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
        /// Groups are unions of kind bits. A new kind has to be added to every group it belongs to.
        /// </summary>
        DOORPHONE_IX = DA | BA | DB | BB | DBT | BBT,
        INTERPHONE_IX = MV,
        DOORPHONE_NewIX = RS | SPMIC | DV | SS | EA | FA | SS_2G | DVM | RST | DVT | SS_2GT | EAT,
        INTERPHONE_NewIX = MV7 | SOFT | MV7T,
        DOORPHONE = DOORPHONE_IX | DOORPHONE_NewIX,
        INTERPHONE = INTERPHONE_IX | INTERPHONE_NewIX,
        TERMINAL_IX = DOORPHONE_IX | INTERPHONE_IX,
        TERMINAL_NewIX = DOORPHONE_NewIX | INTERPHONE_NewIX | W_MA,
        OPTIONRELAY = MV7 | RS | W_MA | DV | SS | EA | FA | SS_2G | DVM | MV7T | RST | DVT | SS_2GT | EAT,
        ALL = TERMINAL_IX | TERMINAL_NewIX,
        IP = (1 << 24),
        ExcludeOwn = (1 << 25),
        AllowMultipleSelect = (1 << 26),
        AllowSelectNone = (1 << 27),
        AllowIPTermMultipleSelect = (1 << 28),
        ExceptSipSetting = (1 << 29),
        /// <summary>
        /// Bit 31 would be the sign bit of this int enum.
        /// </summary>
        ExceptDeviceNoOver5 = (1 << 30)
    }
}
