/*
 * Prepares the call-arrival sound panel: after InitializeComponent it localizes the auto-answer
 * radio buttons and configures the two sound-list grids through SettingPanelGrid with their column
 * keys.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using SupportTool.Commons;

namespace SupportTool.Controls
{
    public partial class CallArrivalSound : UserControl
    {
        public CallArrivalSound()
        {
            try
            {
                InitializeComponent();
                this.rbOn.Text = SSConstLanguage.LanguageData.CaLblIncomAutoAnswerRdoOn;
                this.rbOff.Text = SSConstLanguage.LanguageData.CaLblIncomAutoAnswerRdoOff;
                // Each string array gives the column keys for one grid, one key per column.
                SettingPanelGrid.SetupList(this.ButtonSoundListGrid, 1, 1, new string[] { "CAB_TERM", "CAB_SOUND_1", "CAB_SOUND_2", "CAB_SOUND_3" });
                SettingPanelGrid.SetupList(this.ContactSoundListGrid, 1, 1, new string[] { "CAC_TERM", "CAC_SOUND_1", "CAC_SOUND_2", "CAC_SOUND_3" });
                SettingPanelGrid.SetupStyles(this.ButtonSoundListGrid, 1, 2, 3);
                SettingPanelGrid.SetupStyles(this.ContactSoundListGrid, 1, 2, 3);
            }
            catch (Exception ex)
            {
                // Failures are reported and swallowed, so the control is still created, possibly
                // with its grids unconfigured.
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>Width of a vertical scroll bar, as the grids of this panel show it.</summary>
        public int ScrollBarWidth
        {
            // Read from the system on every access, not cached.
            get { return SystemInformation.VerticalScrollBarWidth; }
        }
    }
}
