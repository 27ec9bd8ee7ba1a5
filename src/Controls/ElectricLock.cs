/*
 * Builds the electric lock panel by configuring its designer-made grid as a four-column list; any
 * setup exception goes to SSCommon.MessageError rather than out of the constructor.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using SupportTool.Commons;

namespace SupportTool.Controls
{
    public partial class ElectricLock : UserControl
    {
        public ElectricLock()
        {
            try
            {
                InitializeComponent();
                SettingPanelGrid.SetupList(this.m_Grid, 2, 2, new string[] { "ELC_TERM", "ELC_UNLOCK_KEY", "ELC_UNLOCK_TIME", "ELC_TNO" });
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }
    }
}
