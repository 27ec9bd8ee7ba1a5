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
        IEEE802 = 1 << 1
    }
}
