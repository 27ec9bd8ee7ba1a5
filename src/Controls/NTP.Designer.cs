using System.Drawing;
using System.Windows.Forms;

namespace SupportTool.Controls
{
    partial class NTP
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
            this.lblNtpServerUse = new Label();
            this.pnlGroup1 = new Panel();
            this.rbNtpServerUseYes = new BaseRadioButton();
            this.rbNtpServerUseNo = new BaseRadioButton();
            this.lblNtpServerUseMark = new Label();
            this.plNtpServerUse = new Panel();
            this.lblNtpPrimServerAddr = new Label();
            this.lblNtpPrimServerAddrMark = new Label();
            this.txtNtpPrimServerIpv4 = new BaseTextBox();
            this.txtNtpPrimServerIpv6 = new BaseTextBox();
            this.lblNtpPrimServerPort = new Label();
            this.lblNtpPrimServerPortMark = new Label();
            this.txtNtpPrimServerPort = new BaseTextBox();
            this.lblNtpSecondServerAddr = new Label();
            this.lblNtpSecondServerAddrMark = new Label();
            this.txtNtpSecondServerIpv4 = new BaseTextBox();
            this.txtNtpSecondServerIpv6 = new BaseTextBox();
            this.lblNtpSecondServerPort = new Label();
            this.lblNtpSecondServerPortMark = new Label();
            this.txtNtpSecondServerPort = new BaseTextBox();
            this.lblSyncInterval = new Label();
            this.lblSyncIntervalMark = new Label();
            this.txtSyncInterval = new BaseTextBox();
            this.pnlGroup1.SuspendLayout();
            this.plNtpServerUse.SuspendLayout();
            this.SuspendLayout();
            this.pnlGroup1.Controls.Add(this.rbNtpServerUseYes);
            this.pnlGroup1.Controls.Add(this.rbNtpServerUseNo);
            this.pnlGroup1.Location = new Point(250, 10);
            this.pnlGroup1.Name = "pnlGroup1";
            this.pnlGroup1.Size = new Size(311, 31);
            this.pnlGroup1.TabIndex = 0;
            this.rbNtpServerUseYes.Location = new Point(3, 3);
            this.rbNtpServerUseYes.Name = "rbNtpServerUseYes";
            this.rbNtpServerUseYes.Size = new Size(150, 18);
            this.rbNtpServerUseYes.TabIndex = 0;
            this.rbNtpServerUseYes.Text = "Ntp Server Use Yes";
            this.rbNtpServerUseNo.Location = new Point(159, 3);
            this.rbNtpServerUseNo.Name = "rbNtpServerUseNo";
            this.rbNtpServerUseNo.Size = new Size(143, 18);
            this.rbNtpServerUseNo.TabIndex = 1;
            this.rbNtpServerUseNo.Text = "Ntp Server Use No";
            this.lblNtpServerUse.Location = new Point(27, 13);
            this.lblNtpServerUse.Name = "lblNtpServerUse";
            this.lblNtpServerUse.Size = new Size(200, 15);
            this.lblNtpServerUse.TabIndex = 3;
            this.lblNtpServerUse.Text = "Ntp Server Use";
            this.lblNtpServerUseMark.Location = new Point(233, 13);
            this.lblNtpServerUseMark.Name = "lblNtpServerUseMark";
            this.lblNtpServerUseMark.Size = new Size(14, 15);
            this.lblNtpServerUseMark.TabIndex = 1;
            this.lblNtpServerUseMark.Text = "*";
            this.lblNtpServerUseMark.ForeColor = Color.Red;
            this.plNtpServerUse.Controls.Add(this.lblNtpPrimServerAddr);
            this.plNtpServerUse.Controls.Add(this.lblNtpPrimServerAddrMark);
            this.plNtpServerUse.Controls.Add(this.txtNtpPrimServerIpv4);
            this.plNtpServerUse.Controls.Add(this.txtNtpPrimServerIpv6);
            this.plNtpServerUse.Controls.Add(this.lblNtpPrimServerPort);
            this.plNtpServerUse.Controls.Add(this.lblNtpPrimServerPortMark);
            this.plNtpServerUse.Controls.Add(this.txtNtpPrimServerPort);
            this.plNtpServerUse.Controls.Add(this.lblNtpSecondServerAddr);
            this.plNtpServerUse.Controls.Add(this.lblNtpSecondServerAddrMark);
            this.plNtpServerUse.Controls.Add(this.txtNtpSecondServerIpv4);
            this.plNtpServerUse.Controls.Add(this.txtNtpSecondServerIpv6);
            this.plNtpServerUse.Controls.Add(this.lblNtpSecondServerPort);
            this.plNtpServerUse.Controls.Add(this.lblNtpSecondServerPortMark);
            this.plNtpServerUse.Controls.Add(this.txtNtpSecondServerPort);
            this.plNtpServerUse.Controls.Add(this.lblSyncInterval);
            this.plNtpServerUse.Controls.Add(this.lblSyncIntervalMark);
            this.plNtpServerUse.Controls.Add(this.txtSyncInterval);
            this.plNtpServerUse.Location = new Point(24, 48);
            this.plNtpServerUse.Name = "plNtpServerUse";
            this.plNtpServerUse.Size = new Size(674, 136);
            this.plNtpServerUse.TabIndex = 2;
            this.lblNtpPrimServerAddr.Location = new Point(3, 3);
            this.lblNtpPrimServerAddr.Name = "lblNtpPrimServerAddr";
            this.lblNtpPrimServerAddr.Size = new Size(200, 15);
            this.lblNtpPrimServerAddr.TabIndex = 0;
            this.lblNtpPrimServerAddr.Text = "Ntp Prim Server Addr";
            this.lblNtpPrimServerAddrMark.Location = new Point(209, 3);
            this.lblNtpPrimServerAddrMark.Name = "lblNtpPrimServerAddrMark";
            this.lblNtpPrimServerAddrMark.Size = new Size(14, 15);
            this.lblNtpPrimServerAddrMark.TabIndex = 1;
            this.lblNtpPrimServerAddrMark.Text = "*";
            this.lblNtpPrimServerAddrMark.ForeColor = Color.Red;
            this.txtNtpPrimServerIpv4.Location = new Point(229, 3);
            this.txtNtpPrimServerIpv4.Name = "txtNtpPrimServerIpv4";
            this.txtNtpPrimServerIpv4.Size = new Size(150, 19);
            this.txtNtpPrimServerIpv4.TabIndex = 2;
            this.txtNtpPrimServerIpv6.Location = new Point(385, 3);
            this.txtNtpPrimServerIpv6.Name = "txtNtpPrimServerIpv6";
            this.txtNtpPrimServerIpv6.Size = new Size(280, 19);
            this.txtNtpPrimServerIpv6.TabIndex = 3;
            this.lblNtpPrimServerPort.Location = new Point(3, 29);
            this.lblNtpPrimServerPort.Name = "lblNtpPrimServerPort";
            this.lblNtpPrimServerPort.Size = new Size(200, 15);
            this.lblNtpPrimServerPort.TabIndex = 4;
            this.lblNtpPrimServerPort.Text = "Ntp Prim Server Port";
            this.lblNtpPrimServerPortMark.Location = new Point(209, 29);
            this.lblNtpPrimServerPortMark.Name = "lblNtpPrimServerPortMark";
            this.lblNtpPrimServerPortMark.Size = new Size(14, 15);
            this.lblNtpPrimServerPortMark.TabIndex = 5;
            this.lblNtpPrimServerPortMark.Text = "*";
            this.lblNtpPrimServerPortMark.ForeColor = Color.Red;
            this.txtNtpPrimServerPort.Location = new Point(229, 29);
            this.txtNtpPrimServerPort.Name = "txtNtpPrimServerPort";
            this.txtNtpPrimServerPort.Size = new Size(150, 19);
            this.txtNtpPrimServerPort.TabIndex = 6;
            this.lblNtpSecondServerAddr.Location = new Point(3, 55);
            this.lblNtpSecondServerAddr.Name = "lblNtpSecondServerAddr";
            this.lblNtpSecondServerAddr.Size = new Size(200, 15);
            this.lblNtpSecondServerAddr.TabIndex = 7;
            this.lblNtpSecondServerAddr.Text = "Ntp Second Server Addr";
            this.lblNtpSecondServerAddrMark.Location = new Point(209, 55);
            this.lblNtpSecondServerAddrMark.Name = "lblNtpSecondServerAddrMark";
            this.lblNtpSecondServerAddrMark.Size = new Size(14, 15);
            this.lblNtpSecondServerAddrMark.TabIndex = 8;
            this.lblNtpSecondServerAddrMark.Text = "*";
            this.lblNtpSecondServerAddrMark.ForeColor = Color.Red;
            this.txtNtpSecondServerIpv4.Location = new Point(229, 55);
            this.txtNtpSecondServerIpv4.Name = "txtNtpSecondServerIpv4";
            this.txtNtpSecondServerIpv4.Size = new Size(150, 19);
            this.txtNtpSecondServerIpv4.TabIndex = 9;
            this.txtNtpSecondServerIpv6.Location = new Point(385, 55);
            this.txtNtpSecondServerIpv6.Name = "txtNtpSecondServerIpv6";
            this.txtNtpSecondServerIpv6.Size = new Size(280, 19);
            this.txtNtpSecondServerIpv6.TabIndex = 10;
            this.lblNtpSecondServerPort.Location = new Point(3, 81);
            this.lblNtpSecondServerPort.Name = "lblNtpSecondServerPort";
            this.lblNtpSecondServerPort.Size = new Size(200, 15);
            this.lblNtpSecondServerPort.TabIndex = 11;
            this.lblNtpSecondServerPort.Text = "Ntp Second Server Port";
            this.lblNtpSecondServerPortMark.Location = new Point(209, 81);
            this.lblNtpSecondServerPortMark.Name = "lblNtpSecondServerPortMark";
            this.lblNtpSecondServerPortMark.Size = new Size(14, 15);
            this.lblNtpSecondServerPortMark.TabIndex = 12;
            this.lblNtpSecondServerPortMark.Text = "*";
            this.lblNtpSecondServerPortMark.ForeColor = Color.Red;
            this.txtNtpSecondServerPort.Location = new Point(229, 81);
            this.txtNtpSecondServerPort.Name = "txtNtpSecondServerPort";
            this.txtNtpSecondServerPort.Size = new Size(150, 19);
            this.txtNtpSecondServerPort.TabIndex = 13;
            this.lblSyncInterval.Location = new Point(3, 107);
            this.lblSyncInterval.Name = "lblSyncInterval";
            this.lblSyncInterval.Size = new Size(200, 15);
            this.lblSyncInterval.TabIndex = 14;
            this.lblSyncInterval.Text = "Sync Interval";
            this.lblSyncIntervalMark.Location = new Point(209, 107);
            this.lblSyncIntervalMark.Name = "lblSyncIntervalMark";
            this.lblSyncIntervalMark.Size = new Size(14, 15);
            this.lblSyncIntervalMark.TabIndex = 15;
            this.lblSyncIntervalMark.Text = "*";
            this.lblSyncIntervalMark.ForeColor = Color.Red;
            this.txtSyncInterval.Location = new Point(229, 107);
            this.txtSyncInterval.Name = "txtSyncInterval";
            this.txtSyncInterval.Size = new Size(150, 19);
            this.txtSyncInterval.TabIndex = 16;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.LightYellow;
            this.Controls.Add(this.lblNtpServerUse);
            this.Controls.Add(this.pnlGroup1);
            this.Controls.Add(this.lblNtpServerUseMark);
            this.Controls.Add(this.plNtpServerUse);
            this.Name = "NTP";
            this.Size = new Size(820, 201);
            this.pnlGroup1.ResumeLayout(false);
            this.plNtpServerUse.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        public Label lblNtpServerUse;
        private Panel pnlGroup1;
        public BaseRadioButton rbNtpServerUseYes;
        public BaseRadioButton rbNtpServerUseNo;
        public Label lblNtpServerUseMark;
        public Panel plNtpServerUse;
        public Label lblNtpPrimServerAddr;
        public Label lblNtpPrimServerAddrMark;
        public BaseTextBox txtNtpPrimServerIpv4;
        public BaseTextBox txtNtpPrimServerIpv6;
        public Label lblNtpPrimServerPort;
        public Label lblNtpPrimServerPortMark;
        public BaseTextBox txtNtpPrimServerPort;
        public Label lblNtpSecondServerAddr;
        public Label lblNtpSecondServerAddrMark;
        public BaseTextBox txtNtpSecondServerIpv4;
        public BaseTextBox txtNtpSecondServerIpv6;
        public Label lblNtpSecondServerPort;
        public Label lblNtpSecondServerPortMark;
        public BaseTextBox txtNtpSecondServerPort;
        public Label lblSyncInterval;
        public Label lblSyncIntervalMark;
        public BaseTextBox txtSyncInterval;
    }
}
