namespace SupportTool.Controls
{
    partial class DnsServerSetting
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            lblPrimaryIPv4Range = new System.Windows.Forms.Label();
            plDnsServerSetting = new System.Windows.Forms.Panel();
            lblSecondaryIPv6Range = new System.Windows.Forms.Label();
            lblPrimaryIPv6Range = new System.Windows.Forms.Label();
            lblSecondaryIPv4Range = new System.Windows.Forms.Label();
            lblSecondaryIPv6 = new System.Windows.Forms.Label();
            lblSecondaryIPv4 = new System.Windows.Forms.Label();
            lblPrimaryIPv6 = new System.Windows.Forms.Label();
            lblPrimaryIPv4 = new System.Windows.Forms.Label();
            txtSecondary6 = new BaseTextBox();
            txtPrimary6 = new BaseTextBox();
            lblSecondaryIPv4Dot3 = new System.Windows.Forms.Label();
            lblSecondaryIPv4Dot2 = new System.Windows.Forms.Label();
            lblSecondaryIPv4Dot1 = new System.Windows.Forms.Label();
            txtSecondary44 = new BaseTextBox();
            txtSecondary43 = new BaseTextBox();
            txtSecondary42 = new BaseTextBox();
            txtSecondary41 = new BaseTextBox();
            txtPrimary44 = new BaseTextBox();
            txtPrimary41 = new BaseTextBox();
            txtPrimary42 = new BaseTextBox();
            txtPrimary43 = new BaseTextBox();
            lblPrimaryIPv4Dot1 = new System.Windows.Forms.Label();
            lblPrimaryIPv4Dot2 = new System.Windows.Forms.Label();
            lblPrimaryIPv4Dot3 = new System.Windows.Forms.Label();
            lblPrimary = new System.Windows.Forms.Label();
            lineShape1 = new Microsoft.VisualBasic.PowerPacks.LineShape();
            shapeContainer1 = new Microsoft.VisualBasic.PowerPacks.ShapeContainer();
            lblDNS = new System.Windows.Forms.Label();
            lblSecondary = new System.Windows.Forms.Label();
            lblPrimaryMark = new System.Windows.Forms.Label();
            lblSecondaryMark = new System.Windows.Forms.Label();
            plDnsServerSetting.SuspendLayout();
            SuspendLayout();
            // 
            // lblPrimaryIPv4Range
            // 
            lblPrimaryIPv4Range.AutoSize = true;
            lblPrimaryIPv4Range.ForeColor = System.Drawing.Color.Red;
            lblPrimaryIPv4Range.Location = new System.Drawing.Point(345, 10);
            lblPrimaryIPv4Range.Name = "lblPrimaryIPv4Range";
            lblPrimaryIPv4Range.Size = new System.Drawing.Size(119, 12);
            lblPrimaryIPv4Range.TabIndex = 8;
            lblPrimaryIPv4Range.Text = "1.0.0.0-223.255.255.255";
            // 
            // plDnsServerSetting
            // 
            plDnsServerSetting.Controls.Add(lblSecondaryIPv6Range);
            plDnsServerSetting.Controls.Add(lblPrimaryIPv6Range);
            plDnsServerSetting.Controls.Add(lblSecondaryIPv4Range);
            plDnsServerSetting.Controls.Add(lblSecondaryIPv6);
            plDnsServerSetting.Controls.Add(lblPrimaryIPv4Range);
            plDnsServerSetting.Controls.Add(lblSecondaryIPv4);
            plDnsServerSetting.Controls.Add(lblPrimaryIPv6);
            plDnsServerSetting.Controls.Add(lblPrimaryIPv4);
            plDnsServerSetting.Controls.Add(txtSecondary6);
            plDnsServerSetting.Controls.Add(txtPrimary6);
            plDnsServerSetting.Controls.Add(lblSecondaryIPv4Dot3);
            plDnsServerSetting.Controls.Add(lblSecondaryIPv4Dot2);
            plDnsServerSetting.Controls.Add(lblSecondaryIPv4Dot1);
            plDnsServerSetting.Controls.Add(txtSecondary44);
            plDnsServerSetting.Controls.Add(txtSecondary43);
            plDnsServerSetting.Controls.Add(txtSecondary42);
            plDnsServerSetting.Controls.Add(txtSecondary41);
            plDnsServerSetting.Controls.Add(txtPrimary44);
            plDnsServerSetting.Controls.Add(txtPrimary41);
            plDnsServerSetting.Controls.Add(txtPrimary42);
            plDnsServerSetting.Controls.Add(txtPrimary43);
            plDnsServerSetting.Controls.Add(lblPrimaryIPv4Dot1);
            plDnsServerSetting.Controls.Add(lblPrimaryIPv4Dot2);
            plDnsServerSetting.Controls.Add(lblPrimaryIPv4Dot3);
            plDnsServerSetting.Location = new System.Drawing.Point(360, 40);
            plDnsServerSetting.Name = "plDnsServerSetting";
            plDnsServerSetting.Size = new System.Drawing.Size(772, 138);
            plDnsServerSetting.TabIndex = 6;
            // 
            // lblSecondaryIPv6Range
            // 
            lblSecondaryIPv6Range.AutoSize = true;
            lblSecondaryIPv6Range.ForeColor = System.Drawing.Color.Red;
            lblSecondaryIPv6Range.Location = new System.Drawing.Point(345, 98);
            lblSecondaryIPv6Range.Name = "lblSecondaryIPv6Range";
            lblSecondaryIPv6Range.Size = new System.Drawing.Size(187, 24);
            lblSecondaryIPv6Range.TabIndex = 23;
            lblSecondaryIPv6Range.Text = "::FF:0-FEFF:FFFF:FFFF:FFFF:FFFF:\r\nFFFF:FFFF:FFFF";
            // 
            // lblPrimaryIPv6Range
            // 
            lblPrimaryIPv6Range.AutoSize = true;
            lblPrimaryIPv6Range.ForeColor = System.Drawing.Color.Red;
            lblPrimaryIPv6Range.Location = new System.Drawing.Point(345, 40);
            lblPrimaryIPv6Range.Name = "lblPrimaryIPv6Range";
            lblPrimaryIPv6Range.Size = new System.Drawing.Size(187, 24);
            lblPrimaryIPv6Range.TabIndex = 11;
            lblPrimaryIPv6Range.Text = "::FF:0-FEFF:FFFF:FFFF:FFFF:FFFF:\r\nFFFF:FFFF:FFFF";
            // 
            // lblSecondaryIPv4Range
            // 
            lblSecondaryIPv4Range.AutoSize = true;
            lblSecondaryIPv4Range.ForeColor = System.Drawing.Color.Red;
            lblSecondaryIPv4Range.Location = new System.Drawing.Point(345, 70);
            lblSecondaryIPv4Range.Name = "lblSecondaryIPv4Range";
            lblSecondaryIPv4Range.Size = new System.Drawing.Size(119, 12);
            lblSecondaryIPv4Range.TabIndex = 20;
            lblSecondaryIPv4Range.Text = "1.0.0.0-223.255.255.255";
            // 
            // lblSecondaryIPv6
            // 
            lblSecondaryIPv6.AutoSize = true;
            lblSecondaryIPv6.Location = new System.Drawing.Point(6, 104);
            lblSecondaryIPv6.Name = "lblSecondaryIPv6";
            lblSecondaryIPv6.Size = new System.Drawing.Size(35, 12);
            lblSecondaryIPv6.TabIndex = 21;
            lblSecondaryIPv6.Text = "[IPv6]";
            // 
            // lblSecondaryIPv4
            // 
            lblSecondaryIPv4.AutoSize = true;
            lblSecondaryIPv4.Location = new System.Drawing.Point(6, 72);
            lblSecondaryIPv4.Name = "lblSecondaryIPv4";
            lblSecondaryIPv4.Size = new System.Drawing.Size(35, 12);
            lblSecondaryIPv4.TabIndex = 12;
            lblSecondaryIPv4.Text = "[IPv4]";
            // 
            // lblPrimaryIPv6
            // 
            lblPrimaryIPv6.AutoSize = true;
            lblPrimaryIPv6.Location = new System.Drawing.Point(6, 40);
            lblPrimaryIPv6.Name = "lblPrimaryIPv6";
            lblPrimaryIPv6.Size = new System.Drawing.Size(35, 12);
            lblPrimaryIPv6.TabIndex = 9;
            lblPrimaryIPv6.Text = "[IPv6]";
            // 
            // lblPrimaryIPv4
            // 
            lblPrimaryIPv4.AutoSize = true;
            lblPrimaryIPv4.Location = new System.Drawing.Point(6, 10);
            lblPrimaryIPv4.Name = "lblPrimaryIPv4";
            lblPrimaryIPv4.Size = new System.Drawing.Size(35, 12);
            lblPrimaryIPv4.TabIndex = 0;
            lblPrimaryIPv4.Text = "[IPv4]";
            // 
            // txtSecondary6
            // 
            txtSecondary6.InputMask = "";
            txtSecondary6.KeyName = "";
            txtSecondary6.Location = new System.Drawing.Point(55, 100);
            txtSecondary6.Name = "txtSecondary6";
            txtSecondary6.Size = new System.Drawing.Size(284, 19);
            txtSecondary6.TabIndex = 22;
            // 
            // txtPrimary6
            // 
            txtPrimary6.InputMask = "";
            txtPrimary6.KeyName = "";
            txtPrimary6.Location = new System.Drawing.Point(55, 37);
            txtPrimary6.Name = "txtPrimary6";
            txtPrimary6.Size = new System.Drawing.Size(284, 19);
            txtPrimary6.TabIndex = 10;
            // 
            // lblSecondaryIPv4Dot3
            // 
            lblSecondaryIPv4Dot3.AutoSize = true;
            lblSecondaryIPv4Dot3.Location = new System.Drawing.Point(201, 74);
            lblSecondaryIPv4Dot3.Name = "lblSecondaryIPv4Dot3";
            lblSecondaryIPv4Dot3.Size = new System.Drawing.Size(7, 12);
            lblSecondaryIPv4Dot3.TabIndex = 18;
            lblSecondaryIPv4Dot3.Text = ".";
            // 
            // lblSecondaryIPv4Dot2
            // 
            lblSecondaryIPv4Dot2.AutoSize = true;
            lblSecondaryIPv4Dot2.Location = new System.Drawing.Point(148, 74);
            lblSecondaryIPv4Dot2.Name = "lblSecondaryIPv4Dot2";
            lblSecondaryIPv4Dot2.Size = new System.Drawing.Size(7, 12);
            lblSecondaryIPv4Dot2.TabIndex = 16;
            lblSecondaryIPv4Dot2.Text = ".";
            // 
            // lblSecondaryIPv4Dot1
            // 
            lblSecondaryIPv4Dot1.AutoSize = true;
            lblSecondaryIPv4Dot1.Location = new System.Drawing.Point(95, 74);
            lblSecondaryIPv4Dot1.Name = "lblSecondaryIPv4Dot1";
            lblSecondaryIPv4Dot1.Size = new System.Drawing.Size(7, 12);
            lblSecondaryIPv4Dot1.TabIndex = 14;
            lblSecondaryIPv4Dot1.Text = ".";
            // 
            // txtSecondary44
            // 
            txtSecondary44.InputMask = "";
            txtSecondary44.KeyName = "";
            txtSecondary44.Location = new System.Drawing.Point(214, 69);
            txtSecondary44.Name = "txtSecondary44";
            txtSecondary44.Size = new System.Drawing.Size(34, 19);
            txtSecondary44.TabIndex = 19;
            // 
            // txtSecondary43
            // 
            txtSecondary43.InputMask = "";
            txtSecondary43.KeyName = "";
            txtSecondary43.Location = new System.Drawing.Point(161, 69);
            txtSecondary43.Name = "txtSecondary43";
            txtSecondary43.Size = new System.Drawing.Size(34, 19);
            txtSecondary43.TabIndex = 17;
            // 
            // txtSecondary42
            // 
            txtSecondary42.InputMask = "";
            txtSecondary42.KeyName = "";
            txtSecondary42.Location = new System.Drawing.Point(108, 69);
            txtSecondary42.Name = "txtSecondary42";
            txtSecondary42.Size = new System.Drawing.Size(34, 19);
            txtSecondary42.TabIndex = 15;
            // 
            // txtSecondary41
            // 
            txtSecondary41.InputMask = "";
            txtSecondary41.KeyName = "";
            txtSecondary41.Location = new System.Drawing.Point(55, 69);
            txtSecondary41.Name = "txtSecondary41";
            txtSecondary41.Size = new System.Drawing.Size(34, 19);
            txtSecondary41.TabIndex = 13;
            // 
            // txtPrimary44
            // 
            txtPrimary44.InputMask = "";
            txtPrimary44.KeyName = "";
            txtPrimary44.Location = new System.Drawing.Point(214, 7);
            txtPrimary44.Name = "txtPrimary44";
            txtPrimary44.Size = new System.Drawing.Size(34, 19);
            txtPrimary44.TabIndex = 7;
            // 
            // txtPrimary41
            // 
            txtPrimary41.InputMask = "";
            txtPrimary41.KeyName = "";
            txtPrimary41.Location = new System.Drawing.Point(55, 7);
            txtPrimary41.Name = "txtPrimary41";
            txtPrimary41.Size = new System.Drawing.Size(34, 19);
            txtPrimary41.TabIndex = 1;
            // 
            // txtPrimary42
            // 
            txtPrimary42.InputMask = "";
            txtPrimary42.KeyName = "";
            txtPrimary42.Location = new System.Drawing.Point(108, 7);
            txtPrimary42.Name = "txtPrimary42";
            txtPrimary42.Size = new System.Drawing.Size(34, 19);
            txtPrimary42.TabIndex = 3;
            // 
            // txtPrimary43
            // 
            txtPrimary43.InputMask = "";
            txtPrimary43.KeyName = "";
            txtPrimary43.Location = new System.Drawing.Point(161, 7);
            txtPrimary43.Name = "txtPrimary43";
            txtPrimary43.Size = new System.Drawing.Size(34, 19);
            txtPrimary43.TabIndex = 5;
            // 
            // lblPrimaryIPv4Dot1
            // 
            lblPrimaryIPv4Dot1.AutoSize = true;
            lblPrimaryIPv4Dot1.Location = new System.Drawing.Point(95, 14);
            lblPrimaryIPv4Dot1.Name = "lblPrimaryIPv4Dot1";
            lblPrimaryIPv4Dot1.Size = new System.Drawing.Size(7, 12);
            lblPrimaryIPv4Dot1.TabIndex = 2;
            lblPrimaryIPv4Dot1.Text = ".";
            // 
            // lblPrimaryIPv4Dot2
            // 
            lblPrimaryIPv4Dot2.AutoSize = true;
            lblPrimaryIPv4Dot2.Location = new System.Drawing.Point(148, 14);
            lblPrimaryIPv4Dot2.Name = "lblPrimaryIPv4Dot2";
            lblPrimaryIPv4Dot2.Size = new System.Drawing.Size(7, 12);
            lblPrimaryIPv4Dot2.TabIndex = 4;
            lblPrimaryIPv4Dot2.Text = ".";
            // 
            // lblPrimaryIPv4Dot3
            // 
            lblPrimaryIPv4Dot3.AutoSize = true;
            lblPrimaryIPv4Dot3.Location = new System.Drawing.Point(201, 14);
            lblPrimaryIPv4Dot3.Name = "lblPrimaryIPv4Dot3";
            lblPrimaryIPv4Dot3.Size = new System.Drawing.Size(7, 12);
            lblPrimaryIPv4Dot3.TabIndex = 6;
            lblPrimaryIPv4Dot3.Text = ".";
            // 
            // lblPrimary
            // 
            lblPrimary.AutoSize = true;
            lblPrimary.Location = new System.Drawing.Point(49, 50);
            lblPrimary.Name = "lblPrimary";
            lblPrimary.Size = new System.Drawing.Size(109, 12);
            lblPrimary.TabIndex = 2;
            lblPrimary.Text = "ﾌﾟﾗｲﾏﾘｰｻｰﾊﾞｰ設定";
            // 
            // lineShape1
            // 
            lineShape1.BorderColor = System.Drawing.Color.Blue;
            lineShape1.Name = "lineShape1";
            lineShape1.X1 = 70;
            lineShape1.X2 = 1350;
            lineShape1.Y1 = 30;
            lineShape1.Y2 = 30;
            // 
            // shapeContainer1
            // 
            shapeContainer1.Location = new System.Drawing.Point(0, 0);
            shapeContainer1.Margin = new System.Windows.Forms.Padding(0);
            shapeContainer1.Name = "shapeContainer1";
            shapeContainer1.Shapes.AddRange(new Microsoft.VisualBasic.PowerPacks.Shape[] { lineShape1 });
            shapeContainer1.Size = new System.Drawing.Size(1350, 181);
            shapeContainer1.TabIndex = 0;
            shapeContainer1.TabStop = false;
            // 
            // lblDNS
            // 
            lblDNS.AutoSize = true;
            lblDNS.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            lblDNS.ForeColor = System.Drawing.Color.Blue;
            lblDNS.Location = new System.Drawing.Point(24, 20);
            lblDNS.Name = "lblDNS";
            lblDNS.Size = new System.Drawing.Size(117, 19);
            lblDNS.TabIndex = 1;
            lblDNS.Text = "●DNSｻｰﾊﾞｰ";
            // 
            // lblSecondary
            // 
            lblSecondary.AutoSize = true;
            lblSecondary.Location = new System.Drawing.Point(49, 110);
            lblSecondary.Name = "lblSecondary";
            lblSecondary.Size = new System.Drawing.Size(109, 12);
            lblSecondary.TabIndex = 4;
            lblSecondary.Text = "ｾｶﾝﾀﾞﾘｰｻｰﾊﾞｰ設定";
            // 
            // lblPrimaryMark
            // 
            lblPrimaryMark.AutoSize = true;
            lblPrimaryMark.BackColor = System.Drawing.Color.LightYellow;
            lblPrimaryMark.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            lblPrimaryMark.ForeColor = System.Drawing.Color.Red;
            lblPrimaryMark.Location = new System.Drawing.Point(155, 50);
            lblPrimaryMark.Name = "lblPrimaryMark";
            lblPrimaryMark.Size = new System.Drawing.Size(17, 12);
            lblPrimaryMark.TabIndex = 3;
            lblPrimaryMark.Text = "◎";
            lblPrimaryMark.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSecondaryMark
            // 
            lblSecondaryMark.AutoSize = true;
            lblSecondaryMark.BackColor = System.Drawing.Color.LightYellow;
            lblSecondaryMark.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            lblSecondaryMark.ForeColor = System.Drawing.Color.Red;
            lblSecondaryMark.Location = new System.Drawing.Point(155, 110);
            lblSecondaryMark.Name = "lblSecondaryMark";
            lblSecondaryMark.Size = new System.Drawing.Size(17, 12);
            lblSecondaryMark.TabIndex = 5;
            lblSecondaryMark.Text = "◎";
            lblSecondaryMark.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // DnsServerSetting
            // 
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            BackColor = System.Drawing.Color.LightYellow;
            Controls.Add(lblSecondaryMark);
            Controls.Add(lblPrimaryMark);
            Controls.Add(lblSecondary);
            Controls.Add(lblDNS);
            Controls.Add(plDnsServerSetting);
            Controls.Add(lblPrimary);
            Controls.Add(shapeContainer1);
            Name = "DnsServerSetting";
            Size = new System.Drawing.Size(1350, 181);
            plDnsServerSetting.ResumeLayout(false);
            plDnsServerSetting.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
        private System.Windows.Forms.Label lblPrimaryIPv4Range;
        private System.Windows.Forms.Panel plDnsServerSetting;
        private System.Windows.Forms.Label lblSecondaryIPv4Dot3;
        private System.Windows.Forms.Label lblSecondaryIPv4Dot2;
        private System.Windows.Forms.Label lblSecondaryIPv4Dot1;
        private System.Windows.Forms.Label lblPrimaryIPv4Dot1;
        private System.Windows.Forms.Label lblPrimaryIPv4Dot2;
        private System.Windows.Forms.Label lblPrimaryIPv4Dot3;
        private Microsoft.VisualBasic.PowerPacks.LineShape lineShape1;
        private Microsoft.VisualBasic.PowerPacks.ShapeContainer shapeContainer1;
        private System.Windows.Forms.Label lblDNS;
        private System.Windows.Forms.Label lblSecondaryIPv4Range;
        private System.Windows.Forms.Label lblSecondaryIPv6;
        private System.Windows.Forms.Label lblSecondaryIPv4;
        private System.Windows.Forms.Label lblPrimaryIPv6;
        private System.Windows.Forms.Label lblPrimaryIPv4;
        public BaseTextBox txtSecondary44;
        public BaseTextBox txtSecondary43;
        public BaseTextBox txtSecondary42;
        public BaseTextBox txtSecondary41;
        public BaseTextBox txtPrimary44;
        public BaseTextBox txtPrimary41;
        public BaseTextBox txtPrimary42;
        public BaseTextBox txtPrimary43;
        public BaseTextBox txtSecondary6;
        public BaseTextBox txtPrimary6;
        public System.Windows.Forms.Label lblPrimaryMark;
        public System.Windows.Forms.Label lblSecondaryMark;
        public System.Windows.Forms.Label lblPrimary;
        public System.Windows.Forms.Label lblSecondary;
        private System.Windows.Forms.Label lblSecondaryIPv6Range;
        private System.Windows.Forms.Label lblPrimaryIPv6Range;
    }
}
