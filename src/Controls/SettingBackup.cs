/*
 * Builds the backup settings panel and captions its backup and upload buttons from the loaded menu
 * and language data; any failure is passed to MessageError instead of being thrown.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using SupportTool.Commons;

namespace SupportTool.Controls
{
    public partial class SettingBackup : UserControl
    {
        public SettingBackup()
        {
            try
            {
                InitializeComponent();
                // If this lookup throws, the catch skips the rest of the block, so the upload
                // button keeps its designer caption.
                this.btnBackup.Text = ConfigFiles.MainDataList.TreeMenuNodes["ME_BACKUP"].NodeText;
                this.btnUpload.Text = SSConstLanguage.LanguageData.DtlCommonBtnUpLoad;
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }
    }
}
