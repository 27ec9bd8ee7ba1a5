/*
 * Builds the firmware update panel by replacing the designer's placeholder button captions with
 * texts from the current language data.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using SupportTool.Commons;

namespace SupportTool.Controls
{
    public partial class FirmwareUpdate : UserControl
    {
        public FirmwareUpdate()
        {
            try
            {
                InitializeComponent();
                // InitializeComponent must run first, because the buttons do not exist before it.
                this.btnRefer.Text = SSConstLanguage.LanguageData.DtlCommonBtnRefer;
                this.btnUpdate.Text = SSConstLanguage.LanguageData.MeLblFwBtnUpdate;
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }
    }
}
