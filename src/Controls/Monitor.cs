/*
 * Builds the monitor settings panel. Captions come from the current language data, then the scan
 * monitoring grid is set up as a six-column list and given styles. Exceptions are reported through
 * SSCommon.MessageError instead of being thrown.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using SupportTool.Commons;

namespace SupportTool.Controls
{
    public partial class Monitor : UserControl
    {
        public Monitor()
        {
            try
            {
                InitializeComponent();
                SSConstLanguage lang = SSConstLanguage.LanguageData;
                this.lblMaxMonitorTime.Text = lang.DsLblMonitorMaxMonitoringTime;
                this.lblMaxMonitorTimeRange.Text = lang.DsLblMonitorMaxMonitoringTimeRange;
                this.lblChangeInterval.Text = lang.DsLblMonitorChangeInterval;
                // Only text captions are replaced; the red asterisk marks and the combo boxes keep
                // what the designer gave them.
                this.rbRefuse.Text = lang.DsLblMonitorRefuseRdoYes;
                this.rbNotRefuse.Text = lang.DsLblMonitorRefuseRdoNo;
                this.rbLedShow.Text = lang.DsLblMonitorRdoLedShow;
                this.rbLedNotShow.Text = lang.DsLblMonitorRdoNotLedShow;
                this.lblScanMonitoring.Text = lang.DsLblMonitorScanMonitoring;
                SettingPanelGrid.SetupList(this.ScanMonitoringListGrid, 1, 1, new string[] { "MON_NUM", "MON_KIND", "MON_TNO", "MON_TSEL", "MON_CAMERA", "MON_CSEL" });
                // Styling follows the list setup, so an exception in SetupList skips it and goes
                // straight to the error report.
                SettingPanelGrid.SetupStyles(this.ScanMonitoringListGrid);
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }
    }
}
