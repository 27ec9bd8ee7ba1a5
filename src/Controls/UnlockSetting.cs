/*
 * Captions the unlock permit/not-permit radio pair, then prepares UnlockKeyListGrid with three
 * keyed columns before styling it.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using SupportTool.Commons;

namespace SupportTool.Controls
{
    public partial class UnlockSetting : UserControl
    {
        public UnlockSetting()
        {
            try
            {
                InitializeComponent();
                this.rbUnlockPermit.Text = SSConstLanguage.LanguageData.DsLblUnlockRdoPermit;
                this.rbUnlockNotPermit.Text = SSConstLanguage.LanguageData.DsLblUnlockRdoNotPermit;
                // The keys are given without captions. If this call throws, SetupStyles is skipped
                // and the error goes to SSCommon.MessageError.
                SettingPanelGrid.SetupList(this.UnlockKeyListGrid, 2, 2, new string[] { "UNL_TERM", "UNL_ENABLE", "UNL_WIRELESS" });
                SettingPanelGrid.SetupStyles(this.UnlockKeyListGrid);
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }
    }
}
