/*
 * Declares part of a partial class: one shared instance created at type initialization and held in
 * a public static field, plus private static string fields. Each string field starts as an empty
 * string, never null. Because the fields are static, every instance, including LanguageData, sees
 * the same values.
 */
using System.Windows.Forms;

namespace SupportTool.Commons
{
    public partial class SSConstLanguage {

        /// <summary>
        /// Created once when the type is first used; the field is public and not readonly, so any
        /// code can replace the shared instance.
        /// </summary>
        public static SSConstLanguage LanguageData = new SSConstLanguage();

        /// <summary>
        /// Nothing in this part assigns these fields after initialization, so reading one here
        /// gives an empty string rather than null.
        /// </summary>
        private static string m_CmnZeroManual = string.Empty;

        private static string m_DlgGridStatus = string.Empty;
        private static string m_DlgGridIpv4 = string.Empty;
        private static string m_DlgGridIpv6 = string.Empty;
        private static string m_DlgGridMultiIpv4 = string.Empty;
        private static string m_DlgGridMultiIpv6 = string.Empty;
        private static string m_DlgGridNwCamNo = string.Empty;
        private static string m_DlgGridNwCamName = string.Empty;

        private static string m_DlgGridNo = string.Empty;
        private static string m_DlgGridEventInfo = string.Empty;

        private static string m_DlgGridMaker = string.Empty;
        private static string m_DlgGridModelNo = string.Empty;
        private static string m_DlgGridIpAddress = string.Empty;
        private static string m_DlgGridPassword = string.Empty;
        private static string m_DlgGridVideoDeliInfo = string.Empty;
        private static string m_DlgGridId = string.Empty;
        private static string m_DlgGridNwCamNameFurigana = string.Empty;
        private static string m_DlgGridMaxAdd = string.Empty;

        private static string m_DlgGridFwWare = string.Empty;
        private static string m_DlgGridAssociation = string.Empty;

        private static string m_DlgGridGroupNo = string.Empty;
        private static string m_DlgGridGroupName = string.Empty;
        private static string m_DlgGridFurigana = string.Empty;
        private static string m_DlgGridTotal = string.Empty;

        private static string m_DlgGridCallGroupTitle = string.Empty;

        private static string m_DlgGridUnlockKey = string.Empty;
        private static string m_DlgGridUnlockAuthentication = string.Empty;

    }
}
