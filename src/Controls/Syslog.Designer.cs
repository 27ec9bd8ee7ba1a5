namespace SupportTool.Controls
{
    partial class Syslog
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblSyslog = new System.Windows.Forms.Label();
            this.lineShape1 = new Microsoft.VisualBasic.PowerPacks.LineShape();
            this.shapeContainer1 = new Microsoft.VisualBasic.PowerPacks.ShapeContainer();
            this.lblIpv4 = new System.Windows.Forms.Label();
            this.lblIpv4Range = new System.Windows.Forms.Label();
            this.lblIpv6Range = new System.Windows.Forms.Label();
            this.lblIpv6 = new System.Windows.Forms.Label();
            this.lblIpv4Mark = new System.Windows.Forms.Label();
            this.lblIpv6Mark = new System.Windows.Forms.Label();
            this.lblPortMark = new System.Windows.Forms.Label();
            this.lblPortRange = new System.Windows.Forms.Label();
            this.lblPort = new System.Windows.Forms.Label();
            this.txtPort = new SupportTool.Controls.BaseTextBox();
            this.txtIpv6 = new SupportTool.Controls.BaseTextBox();
            this.txtIpv4 = new SupportTool.Controls.BaseTextBox();
            this.SuspendLayout();
            // 
            // lblSyslog
            // 
            this.lblSyslog.AutoSize = true;
            this.lblSyslog.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblSyslog.ForeColor = System.Drawing.Color.Blue;
            this.lblSyslog.Location = new System.Drawing.Point(24, 20);
            this.lblSyslog.Name = "lblSyslog";
            this.lblSyslog.Size = new System.Drawing.Size(78, 19);
            this.lblSyslog.TabIndex = 1;
            this.lblSyslog.Text = "●syslog";
            // 
            // lineShape1
            // 
            this.lineShape1.BorderColor = System.Drawing.Color.Blue;
            this.lineShape1.Name = "lineShape1";
            this.lineShape1.X1 = 109;
            this.lineShape1.X2 = 820;
            this.lineShape1.Y1 = 30;
            this.lineShape1.Y2 = 30;
            // 
            // shapeContainer1
            // 
            this.shapeContainer1.Location = new System.Drawing.Point(0, 0);
            this.shapeContainer1.Margin = new System.Windows.Forms.Padding(0);
            this.shapeContainer1.Name = "shapeContainer1";
            this.shapeContainer1.Shapes.AddRange(new Microsoft.VisualBasic.PowerPacks.Shape[] {
            this.lineShape1});
            this.shapeContainer1.Size = new System.Drawing.Size(820, 204);
            this.shapeContainer1.TabIndex = 0;
            this.shapeContainer1.TabStop = false;
            // 
            // lblIpv4
            // 
            this.lblIpv4.AutoSize = true;
            this.lblIpv4.Location = new System.Drawing.Point(51, 58);
            this.lblIpv4.Name = "lblIpv4";
            this.lblIpv4.Size = new System.Drawing.Size(58, 12);
            this.lblIpv4.TabIndex = 2;
            this.lblIpv4.Text = "IPv4ｱﾄﾞﾚｽ";
            // 
            // lblIpv4Range
            // 
            this.lblIpv4Range.AutoSize = true;
            this.lblIpv4Range.ForeColor = System.Drawing.Color.Red;
            this.lblIpv4Range.Location = new System.Drawing.Point(181, 76);
            this.lblIpv4Range.Name = "lblIpv4Range";
            this.lblIpv4Range.Size = new System.Drawing.Size(194, 12);
            this.lblIpv4Range.TabIndex = 5;
            this.lblIpv4Range.Text = "1.0.0.0 - 223.355.255.255 or hostname";
            // 
            // lblIpv6Range
            // 
            this.lblIpv6Range.AutoSize = true;
            this.lblIpv6Range.ForeColor = System.Drawing.Color.Red;
            this.lblIpv6Range.Location = new System.Drawing.Point(181, 128);
            this.lblIpv6Range.Name = "lblIpv6Range";
            this.lblIpv6Range.Size = new System.Drawing.Size(350, 12);
            this.lblIpv6Range.TabIndex = 9;
            this.lblIpv6Range.Text = "::FF:0 - FEFF:FFFF:FFFF:FFFF:FFFF:FFFF:FFFF:FFFF or hostname";
            // 
            // lblIpv6
            // 
            this.lblIpv6.AutoSize = true;
            this.lblIpv6.Location = new System.Drawing.Point(51, 110);
            this.lblIpv6.Name = "lblIpv6";
            this.lblIpv6.Size = new System.Drawing.Size(58, 12);
            this.lblIpv6.TabIndex = 6;
            this.lblIpv6.Text = "IPv6ｱﾄﾞﾚｽ";
            // 
            // lblIpv4Mark
            // 
            this.lblIpv4Mark.AutoSize = true;
            this.lblIpv4Mark.BackColor = System.Drawing.Color.LightYellow;
            this.lblIpv4Mark.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.lblIpv4Mark.ForeColor = System.Drawing.Color.Red;
            this.lblIpv4Mark.Location = new System.Drawing.Point(115, 58);
            this.lblIpv4Mark.Name = "lblIpv4Mark";
            this.lblIpv4Mark.Size = new System.Drawing.Size(17, 12);
            this.lblIpv4Mark.TabIndex = 3;
            this.lblIpv4Mark.Text = "◎";
            this.lblIpv4Mark.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblIpv6Mark
            // 
            this.lblIpv6Mark.AutoSize = true;
            this.lblIpv6Mark.BackColor = System.Drawing.Color.LightYellow;
            this.lblIpv6Mark.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.lblIpv6Mark.ForeColor = System.Drawing.Color.Red;
            this.lblIpv6Mark.Location = new System.Drawing.Point(115, 110);
            this.lblIpv6Mark.Name = "lblIpv6Mark";
            this.lblIpv6Mark.Size = new System.Drawing.Size(17, 12);
            this.lblIpv6Mark.TabIndex = 7;
            this.lblIpv6Mark.Text = "◎";
            this.lblIpv6Mark.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPortMark
            // 
            this.lblPortMark.AutoSize = true;
            this.lblPortMark.BackColor = System.Drawing.Color.LightYellow;
            this.lblPortMark.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.lblPortMark.ForeColor = System.Drawing.Color.Red;
            this.lblPortMark.Location = new System.Drawing.Point(115, 162);
            this.lblPortMark.Name = "lblPortMark";
            this.lblPortMark.Size = new System.Drawing.Size(29, 12);
            this.lblPortMark.TabIndex = 11;
            this.lblPortMark.Text = "※◎";
            this.lblPortMark.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPortRange
            // 
            this.lblPortRange.AutoSize = true;
            this.lblPortRange.ForeColor = System.Drawing.Color.Red;
            this.lblPortRange.Location = new System.Drawing.Point(181, 180);
            this.lblPortRange.Name = "lblPortRange";
            this.lblPortRange.Size = new System.Drawing.Size(55, 12);
            this.lblPortRange.TabIndex = 13;
            this.lblPortRange.Text = "1 - 65535";
            // 
            // lblPort
            // 
            this.lblPort.AutoSize = true;
            this.lblPort.Location = new System.Drawing.Point(51, 162);
            this.lblPort.Name = "lblPort";
            this.lblPort.Size = new System.Drawing.Size(30, 12);
            this.lblPort.TabIndex = 10;
            this.lblPort.Text = "ﾎﾟｰﾄ";
            // 
            // txtPort
            // 
            this.txtPort.InputMask = "";
            this.txtPort.KeyName = "";
            this.txtPort.Location = new System.Drawing.Point(181, 154);
            this.txtPort.Name = "txtPort";
            this.txtPort.Size = new System.Drawing.Size(352, 19);
            this.txtPort.TabIndex = 12;
            // 
            // txtIpv6
            // 
            this.txtIpv6.InputMask = "";
            this.txtIpv6.KeyName = "";
            this.txtIpv6.Location = new System.Drawing.Point(181, 102);
            this.txtIpv6.Name = "txtIpv6";
            this.txtIpv6.Size = new System.Drawing.Size(352, 19);
            this.txtIpv6.TabIndex = 8;
            // 
            // txtIpv4
            // 
            this.txtIpv4.InputMask = "";
            this.txtIpv4.KeyName = "";
            this.txtIpv4.Location = new System.Drawing.Point(181, 50);
            this.txtIpv4.Name = "txtIpv4";
            this.txtIpv4.Size = new System.Drawing.Size(352, 19);
            this.txtIpv4.TabIndex = 4;
            // 
            // Syslog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightYellow;
            this.Controls.Add(this.lblPortMark);
            this.Controls.Add(this.lblPortRange);
            this.Controls.Add(this.txtPort);
            this.Controls.Add(this.lblPort);
            this.Controls.Add(this.lblIpv6Mark);
            this.Controls.Add(this.lblIpv4Mark);
            this.Controls.Add(this.lblIpv6Range);
            this.Controls.Add(this.txtIpv6);
            this.Controls.Add(this.lblIpv6);
            this.Controls.Add(this.lblIpv4Range);
            this.Controls.Add(this.txtIpv4);
            this.Controls.Add(this.lblIpv4);
            this.Controls.Add(this.lblSyslog);
            this.Controls.Add(this.shapeContainer1);
            this.Name = "Syslog";
            this.Size = new System.Drawing.Size(820, 204);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblSyslog;
        private Microsoft.VisualBasic.PowerPacks.LineShape lineShape1;
        private Microsoft.VisualBasic.PowerPacks.ShapeContainer shapeContainer1;
        public SupportTool.Controls.BaseTextBox txtIpv4;
        private System.Windows.Forms.Label lblIpv4Range;
        private System.Windows.Forms.Label lblIpv6Range;
        public SupportTool.Controls.BaseTextBox txtIpv6;
        public System.Windows.Forms.Label lblIpv4;
        public System.Windows.Forms.Label lblIpv6;
        public System.Windows.Forms.Label lblIpv4Mark;
        public System.Windows.Forms.Label lblIpv6Mark;
        public System.Windows.Forms.Label lblPortMark;
        private System.Windows.Forms.Label lblPortRange;
        public SupportTool.Controls.BaseTextBox txtPort;
        public System.Windows.Forms.Label lblPort;
    }
}
