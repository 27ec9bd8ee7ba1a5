using SupportTool.Controls;
using SupportTool.Commons;
using SupportTool.ConfigFiles;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;

namespace SupportTool.Displays
{
    public enum CertificateSelectMode
    {
        /// <summary>
        /// Separate bits, so both certificate uses can be combined in one value.
        /// </summary>
        HTTPS = 1 << 0,
        IEEE802 = 1 << 1,
        /// <summary>
        /// Opened for stations or from the upload menu: both kinds can be chosen.
        /// </summary>
        Terminal = HTTPS | IEEE802,
        CertificateUploadOnly = HTTPS | IEEE802
    }
}
