using System.Drawing;
using System.Windows.Forms;

namespace SupportTool.Controls
{
    partial class Monitor
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        private void InitializeComponent()
        {
            this.lblMaxMonitorTime = new Label();
            this.lblMaxMonitorTimeMark = new Label();
            this.cmbMaxMonitorTime = new BaseComboBox();
            this.txtMaxMonitorTime = new BaseTextBox();
            this.lblMaxMonitorTimeRange = new Label();
            this.lblChangeInterval = new Label();
            this.cmbChangeInterval = new BaseComboBox();
            this.pnlGroup1 = new Panel();
            this.rbRefuse = new BaseRadioButton();
            this.rbNotRefuse = new BaseRadioButton();
            this.cmbMonitoringNoticeTone = new BaseComboBox();
            this.lblMonitoringNoticeToneMark = new Label();
            this.pnlGroup2 = new Panel();
            this.rbLedShow = new BaseRadioButton();
            this.rbLedNotShow = new BaseRadioButton();
            this.lblScanMonitoring = new Label();
            this.ScanMonitoringListGrid = new BaseGrid();
            this.pnlGroup1.SuspendLayout();
            this.pnlGroup2.SuspendLayout();
            this.SuspendLayout();
            this.lblMaxMonitorTime.Location = new Point(24, 10);
            this.lblMaxMonitorTime.Name = "lblMaxMonitorTime";
            this.lblMaxMonitorTime.Size = new Size(200, 15);
            this.lblMaxMonitorTime.TabIndex = 0;
            this.lblMaxMonitorTime.Text = "Max Monitor Time";
            this.lblMaxMonitorTimeMark.Location = new Point(230, 10);
            this.lblMaxMonitorTimeMark.Name = "lblMaxMonitorTimeMark";
            this.lblMaxMonitorTimeMark.Size = new Size(14, 15);
            this.lblMaxMonitorTimeMark.TabIndex = 1;
            this.lblMaxMonitorTimeMark.Text = "*";
            this.lblMaxMonitorTimeMark.ForeColor = Color.Red;
            this.cmbMaxMonitorTime.Location = new Point(250, 10);
            this.cmbMaxMonitorTime.Name = "cmbMaxMonitorTime";
            this.cmbMaxMonitorTime.Size = new Size(150, 20);
            this.cmbMaxMonitorTime.TabIndex = 2;
            this.txtMaxMonitorTime.Location = new Point(406, 10);
            this.txtMaxMonitorTime.Name = "txtMaxMonitorTime";
            this.txtMaxMonitorTime.Size = new Size(80, 19);
            this.txtMaxMonitorTime.TabIndex = 3;
            this.lblMaxMonitorTimeRange.Location = new Point(492, 10);
            this.lblMaxMonitorTimeRange.Name = "lblMaxMonitorTimeRange";
            this.lblMaxMonitorTimeRange.Size = new Size(160, 15);
            this.lblMaxMonitorTimeRange.TabIndex = 4;
            this.lblMaxMonitorTimeRange.Text = "Max Monitor Time Range";
            this.lblChangeInterval.Location = new Point(24, 37);
            this.lblChangeInterval.Name = "lblChangeInterval";
            this.lblChangeInterval.Size = new Size(200, 15);
            this.lblChangeInterval.TabIndex = 5;
            this.lblChangeInterval.Text = "Change Interval";
            this.cmbChangeInterval.Location = new Point(230, 37);
            this.cmbChangeInterval.Name = "cmbChangeInterval";
            this.cmbChangeInterval.Size = new Size(150, 20);
            this.cmbChangeInterval.TabIndex = 6;
            this.pnlGroup1.Controls.Add(this.rbRefuse);
            this.pnlGroup1.Controls.Add(this.rbNotRefuse);
            this.pnlGroup1.Location = new Point(24, 64);
            this.pnlGroup1.Name = "pnlGroup1";
            this.pnlGroup1.Size = new Size(218, 31);
            this.pnlGroup1.TabIndex = 7;
            this.rbRefuse.Location = new Point(3, 3);
            this.rbRefuse.Name = "rbRefuse";
            this.rbRefuse.Size = new Size(100, 18);
            this.rbRefuse.TabIndex = 0;
            this.rbRefuse.Text = "Refuse";
            this.rbNotRefuse.Location = new Point(109, 3);
            this.rbNotRefuse.Name = "rbNotRefuse";
            this.rbNotRefuse.Size = new Size(100, 18);
            this.rbNotRefuse.TabIndex = 1;
            this.rbNotRefuse.Text = "Not Refuse";
            this.cmbMonitoringNoticeTone.Location = new Point(24, 102);
            this.cmbMonitoringNoticeTone.Name = "cmbMonitoringNoticeTone";
            this.cmbMonitoringNoticeTone.Size = new Size(150, 20);
            this.cmbMonitoringNoticeTone.TabIndex = 8;
            this.lblMonitoringNoticeToneMark.Location = new Point(180, 102);
            this.lblMonitoringNoticeToneMark.Name = "lblMonitoringNoticeToneMark";
            this.lblMonitoringNoticeToneMark.Size = new Size(14, 15);
            this.lblMonitoringNoticeToneMark.TabIndex = 9;
            this.lblMonitoringNoticeToneMark.Text = "*";
            this.lblMonitoringNoticeToneMark.ForeColor = Color.Red;
            this.pnlGroup2.Controls.Add(this.rbLedShow);
            this.pnlGroup2.Controls.Add(this.rbLedNotShow);
            this.pnlGroup2.Location = new Point(24, 129);
            this.pnlGroup2.Name = "pnlGroup2";
            this.pnlGroup2.Size = new Size(226, 31);
            this.pnlGroup2.TabIndex = 10;
            this.rbLedShow.Location = new Point(3, 3);
            this.rbLedShow.Name = "rbLedShow";
            this.rbLedShow.Size = new Size(100, 18);
            this.rbLedShow.TabIndex = 0;
            this.rbLedShow.Text = "Led Show";
            this.rbLedNotShow.Location = new Point(109, 3);
            this.rbLedNotShow.Name = "rbLedNotShow";
            this.rbLedNotShow.Size = new Size(108, 18);
            this.rbLedNotShow.TabIndex = 1;
            this.rbLedNotShow.Text = "Led Not Show";
            this.lblScanMonitoring.Location = new Point(24, 167);
            this.lblScanMonitoring.Name = "lblScanMonitoring";
            this.lblScanMonitoring.Size = new Size(400, 15);
            this.lblScanMonitoring.TabIndex = 11;
            this.lblScanMonitoring.Text = "Scan Monitoring";
            this.ScanMonitoringListGrid.Location = new Point(24, 189);
            this.ScanMonitoringListGrid.Name = "ScanMonitoringListGrid";
            this.ScanMonitoringListGrid.Size = new Size(900, 200);
            this.ScanMonitoringListGrid.TabIndex = 12;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.LightYellow;
            this.Controls.Add(this.lblMaxMonitorTime);
            this.Controls.Add(this.lblMaxMonitorTimeMark);
            this.Controls.Add(this.cmbMaxMonitorTime);
            this.Controls.Add(this.txtMaxMonitorTime);
            this.Controls.Add(this.lblMaxMonitorTimeRange);
            this.Controls.Add(this.lblChangeInterval);
            this.Controls.Add(this.cmbChangeInterval);
            this.Controls.Add(this.pnlGroup1);
            this.Controls.Add(this.cmbMonitoringNoticeTone);
            this.Controls.Add(this.lblMonitoringNoticeToneMark);
            this.Controls.Add(this.pnlGroup2);
            this.Controls.Add(this.lblScanMonitoring);
            this.Controls.Add(this.ScanMonitoringListGrid);
            this.Name = "Monitor";
            this.Size = new Size(954, 406);
            this.pnlGroup1.ResumeLayout(false);
            this.pnlGroup2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        public Label lblMaxMonitorTime;
        public Label lblMaxMonitorTimeMark;
        public BaseComboBox cmbMaxMonitorTime;
        public BaseTextBox txtMaxMonitorTime;
        public Label lblMaxMonitorTimeRange;
        public Label lblChangeInterval;
        public BaseComboBox cmbChangeInterval;
        private Panel pnlGroup1;
        public BaseRadioButton rbRefuse;
        public BaseRadioButton rbNotRefuse;
        public BaseComboBox cmbMonitoringNoticeTone;
        public Label lblMonitoringNoticeToneMark;
        private Panel pnlGroup2;
        public BaseRadioButton rbLedShow;
        public BaseRadioButton rbLedNotShow;
        public Label lblScanMonitoring;
        public BaseGrid ScanMonitoringListGrid;
    }
}
