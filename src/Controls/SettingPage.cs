/*
 * Builds the settings page, whose single tone kind combo box is laid out by the designer part; a
 * failure in InitializeComponent is reported through MessageError, not thrown.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using SupportTool.Commons;

namespace SupportTool.Controls
{
    public partial class SettingPage : UserControl
    {
        public SettingPage()
        {
            try
            {
                InitializeComponent();
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }
    }
}
