using SupportTool.Commons;

namespace SupportTool.Controls
{
    partial class MulticastAddress
    {
        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary> 
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblMulticastAddress = new System.Windows.Forms.Label();
            this.plMulticastAddress = new System.Windows.Forms.Panel();
            this.lblIpv6Range = new System.Windows.Forms.Label();
            this.lblIpv4Range = new System.Windows.Forms.Label();
            this.lblIpv6 = new System.Windows.Forms.Label();
            this.lblIpv4 = new System.Windows.Forms.Label();
            this.txtIpv6 = new SupportTool.Controls.BaseTextBox();
            this.txtIpv44 = new SupportTool.Controls.BaseTextBox();
            this.txtIpv41 = new SupportTool.Controls.BaseTextBox();
            this.txtIpv42 = new SupportTool.Controls.BaseTextBox();
            this.txtIpv43 = new SupportTool.Controls.BaseTextBox();
            this.lblIpv4Dot1 = new System.Windows.Forms.Label();
            this.lblIpv4Dot2 = new System.Windows.Forms.Label();
            this.lblIpv4Dot3 = new System.Windows.Forms.Label();
            this.lblMulticast = new System.Windows.Forms.Label();
            this.lineShape1 = new Microsoft.VisualBasic.PowerPacks.LineShape();
            this.shapeContainer1 = new Microsoft.VisualBasic.PowerPacks.ShapeContainer();
            this.lblRangeWarning = new System.Windows.Forms.Label();
            this.plMulticastAddress.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblMulticastAddress
            // 
            this.lblMulticastAddress.AutoSize = true;
            this.lblMulticastAddress.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblMulticastAddress.ForeColor = System.Drawing.Color.Blue;
            this.lblMulticastAddress.Location = new System.Drawing.Point(24, 20);
            this.lblMulticastAddress.Name = "lblMulticastAddress";
            this.lblMulticastAddress.Size = new System.Drawing.Size(155, 19);
            this.lblMulticastAddress.TabIndex = 1;
            this.lblMulticastAddress.Text = "●ﾏﾙﾁｷｬｽﾄｱﾄﾞﾚｽ";
            // 
            // plMulticastAddress
            // 
            this.plMulticastAddress.Controls.Add(this.lblIpv6Range);
            this.plMulticastAddress.Controls.Add(this.lblIpv4Range);
            this.plMulticastAddress.Controls.Add(this.lblIpv6);
            this.plMulticastAddress.Controls.Add(this.lblIpv4);
            this.plMulticastAddress.Controls.Add(this.txtIpv6);
            this.plMulticastAddress.Controls.Add(this.txtIpv44);
            this.plMulticastAddress.Controls.Add(this.txtIpv41);
            this.plMulticastAddress.Controls.Add(this.txtIpv42);
            this.plMulticastAddress.Controls.Add(this.txtIpv43);
            this.plMulticastAddress.Controls.Add(this.lblIpv4Dot1);
            this.plMulticastAddress.Controls.Add(this.lblIpv4Dot2);
            this.plMulticastAddress.Controls.Add(this.lblIpv4Dot3);
            this.plMulticastAddress.Location = new System.Drawing.Point(360, 66);
            this.plMulticastAddress.Name = "plMulticastAddress";
            this.plMulticastAddress.Size = new System.Drawing.Size(772, 82);
            this.plMulticastAddress.TabIndex = 3;
            // 
            // lblIpv6Range
            // 
            this.lblIpv6Range.AutoSize = true;
            this.lblIpv6Range.ForeColor = System.Drawing.Color.Red;
            this.lblIpv6Range.Location = new System.Drawing.Point(342, 38);
            this.lblIpv6Range.Name = "lblIpv6Range";
            this.lblIpv6Range.Size = new System.Drawing.Size(153, 24);
            this.lblIpv6Range.TabIndex = 11;
            this.lblIpv6Range.Text = "FF10::0-FF1F:FFFF:FFFF:\r\nFFFF:FFFF:FFFF:FFFF:FFFF";
            // 
            // lblIpv4Range
            // 
            this.lblIpv4Range.AutoSize = true;
            this.lblIpv4Range.ForeColor = System.Drawing.Color.Red;
            this.lblIpv4Range.Location = new System.Drawing.Point(342, 10);
            this.lblIpv4Range.Name = "lblIpv4Range";
            this.lblIpv4Range.Size = new System.Drawing.Size(131, 12);
            this.lblIpv4Range.TabIndex = 8;
            this.lblIpv4Range.Text = "224.0.0.0-239.255.255.255";
            // 
            // lblIpv6
            // 
            this.lblIpv6.AutoSize = true;
            this.lblIpv6.Location = new System.Drawing.Point(3, 43);
            this.lblIpv6.Name = "lblIpv6";
            this.lblIpv6.Size = new System.Drawing.Size(35, 12);
            this.lblIpv6.TabIndex = 9;
            this.lblIpv6.Text = "[IPv6]";
            // 
            // lblIpv4
            // 
            this.lblIpv4.AutoSize = true;
            this.lblIpv4.Location = new System.Drawing.Point(3, 10);
            this.lblIpv4.Name = "lblIpv4";
            this.lblIpv4.Size = new System.Drawing.Size(35, 12);
            this.lblIpv4.TabIndex = 0;
            this.lblIpv4.Text = "[IPv4]";
            // 
            // txtIpv6
            // 
            this.txtIpv6.InputMask = "";
            this.txtIpv6.KeyName = "";
            this.txtIpv6.Location = new System.Drawing.Point(52, 40);
            this.txtIpv6.Name = "txtIpv6";
            this.txtIpv6.Size = new System.Drawing.Size(284, 19);
            this.txtIpv6.TabIndex = 10;
            // 
            // txtIpv44
            // 
            this.txtIpv44.InputMask = "";
            this.txtIpv44.KeyName = "";
            this.txtIpv44.Location = new System.Drawing.Point(211, 7);
            this.txtIpv44.Name = "txtIpv44";
            this.txtIpv44.Size = new System.Drawing.Size(34, 19);
            this.txtIpv44.TabIndex = 7;
            // 
            // txtIpv41
            // 
            this.txtIpv41.InputMask = "";
            this.txtIpv41.KeyName = "";
            this.txtIpv41.Location = new System.Drawing.Point(52, 7);
            this.txtIpv41.Name = "txtIpv41";
            this.txtIpv41.Size = new System.Drawing.Size(34, 19);
            this.txtIpv41.TabIndex = 1;
            // 
            // txtIpv42
            // 
            this.txtIpv42.InputMask = "";
            this.txtIpv42.KeyName = "";
            this.txtIpv42.Location = new System.Drawing.Point(105, 7);
            this.txtIpv42.Name = "txtIpv42";
            this.txtIpv42.Size = new System.Drawing.Size(34, 19);
            this.txtIpv42.TabIndex = 3;
            // 
            // txtIpv43
            // 
            this.txtIpv43.InputMask = "";
            this.txtIpv43.KeyName = "";
            this.txtIpv43.Location = new System.Drawing.Point(158, 7);
            this.txtIpv43.Name = "txtIpv43";
            this.txtIpv43.Size = new System.Drawing.Size(34, 19);
            this.txtIpv43.TabIndex = 5;
            // 
            // lblIpv4Dot1
            // 
            this.lblIpv4Dot1.AutoSize = true;
            this.lblIpv4Dot1.Location = new System.Drawing.Point(92, 14);
            this.lblIpv4Dot1.Name = "lblIpv4Dot1";
            this.lblIpv4Dot1.Size = new System.Drawing.Size(7, 12);
            this.lblIpv4Dot1.TabIndex = 2;
            this.lblIpv4Dot1.Text = ".";
            // 
            // lblIpv4Dot2
            // 
            this.lblIpv4Dot2.AutoSize = true;
            this.lblIpv4Dot2.Location = new System.Drawing.Point(145, 14);
            this.lblIpv4Dot2.Name = "lblIpv4Dot2";
            this.lblIpv4Dot2.Size = new System.Drawing.Size(7, 12);
            this.lblIpv4Dot2.TabIndex = 4;
            this.lblIpv4Dot2.Text = ".";
            // 
            // lblIpv4Dot3
            // 
            this.lblIpv4Dot3.AutoSize = true;
            this.lblIpv4Dot3.Location = new System.Drawing.Point(198, 14);
            this.lblIpv4Dot3.Name = "lblIpv4Dot3";
            this.lblIpv4Dot3.Size = new System.Drawing.Size(7, 12);
            this.lblIpv4Dot3.TabIndex = 6;
            this.lblIpv4Dot3.Text = ".";
            // 
            // lblMulticast
            // 
            this.lblMulticast.AutoSize = true;
            this.lblMulticast.Location = new System.Drawing.Point(52, 66);
            this.lblMulticast.Name = "lblMulticast";
            this.lblMulticast.Size = new System.Drawing.Size(127, 12);
            this.lblMulticast.TabIndex = 2;
            this.lblMulticast.Text = "ﾍﾟｰｼﾞﾝｸﾞ用・映像配信用";
            // 
            // lineShape1
            // 
            this.lineShape1.BorderColor = System.Drawing.Color.Blue;
            this.lineShape1.Name = "lineShape3";
            this.lineShape1.X1 = 70;
            this.lineShape1.X2 = 1350;
            this.lineShape1.Y1 = 31;
            this.lineShape1.Y2 = 31;
            // 
            // shapeContainer1
            // 
            this.shapeContainer1.Location = new System.Drawing.Point(0, 0);
            this.shapeContainer1.Margin = new System.Windows.Forms.Padding(0);
            this.shapeContainer1.Name = "shapeContainer1";
            this.shapeContainer1.Shapes.AddRange(new Microsoft.VisualBasic.PowerPacks.Shape[] {
            this.lineShape1});
            this.shapeContainer1.Size = new System.Drawing.Size(1350, 151);
            this.shapeContainer1.TabIndex = 0;
            this.shapeContainer1.TabStop = false;
            // 
            // lblRangeWarning
            // 
            this.lblRangeWarning.AutoSize = true;
            this.lblRangeWarning.ForeColor = System.Drawing.Color.Red;
            this.lblRangeWarning.Location = new System.Drawing.Point(52, 42);
            this.lblRangeWarning.Name = "lblRangeWarning";
            this.lblRangeWarning.Size = new System.Drawing.Size(456, 12);
            this.lblRangeWarning.TabIndex = 4;
            this.lblRangeWarning.Text = "224.0.0.0-239.0.0.1(239.128.0.0)の範囲が設定された場合、正しく動作しない可能性があります。";
            // 
            // MulticastAddress
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.LightYellow;
            this.Controls.Add(this.lblRangeWarning);
            this.Controls.Add(this.lblMulticastAddress);
            this.Controls.Add(this.plMulticastAddress);
            this.Controls.Add(this.lblMulticast);
            this.Controls.Add(this.shapeContainer1);
            this.Name = "MulticastAddress";
            this.Size = new System.Drawing.Size(1350, 151);
            this.plMulticastAddress.ResumeLayout(false);
            this.plMulticastAddress.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        public BaseTextBox txtIpv6;
        public BaseTextBox txtIpv44;
        public BaseTextBox txtIpv41;
        public BaseTextBox txtIpv42;
        public BaseTextBox txtIpv43;
        public System.Windows.Forms.Label lblMulticast;

        private System.Windows.Forms.Label lblMulticastAddress;
        private System.Windows.Forms.Panel plMulticastAddress;
        private System.Windows.Forms.Label lblIpv4Range;
        private System.Windows.Forms.Label lblIpv6;
        private System.Windows.Forms.Label lblIpv4;
        private System.Windows.Forms.Label lblIpv4Dot1;
        private System.Windows.Forms.Label lblIpv4Dot2;
        private System.Windows.Forms.Label lblIpv4Dot3;

        /// <summary>
        /// 文言とフォントを設定する
        /// </summary>   
        private void InitializeFontAndLabelText()
        {
            try
            {
                this.lblMulticastAddress.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 14.25F);

                this.lblMulticast.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9F);
                this.lblIpv4.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9F);
                this.txtIpv41.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9F);
                this.txtIpv42.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9F);
                this.txtIpv43.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9F);
                this.txtIpv44.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9F);
                this.lblIpv4Dot1.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9F);
                this.lblIpv4Dot2.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9F);
                this.lblIpv4Dot3.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9F);
                this.lblIpv4Range.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9F);
                this.lblIpv6.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9F);
                this.txtIpv6.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9F);
                this.lblIpv6Range.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9F);
                this.lblRangeWarning.Font = new System.Drawing.Font(SSCommon.g_DefaultFont, 9F);


                this.lblMulticastAddress.Text = SupportTool.Commons.SSConstLanguage.LanguageData.DtlCmnLblTitleMark +
                                                    SupportTool.ConfigFiles.MainDataList.TreeMenuNodes["NE_MCAST_IPV4_ADDR_1"].NodeText;
                this.lblMulticast.Text = SupportTool.Commons.SSConstLanguage.LanguageData.NeLblMultiPaging;
                this.lblIpv4.Text = SupportTool.Commons.SSConstLanguage.LanguageData.DtlCommonLblIPv4;

                this.lblIpv4Range.Text = SupportTool.Commons.SSConstLanguage.LanguageData.DtlValidation_15;
                this.lblIpv6.Text = SupportTool.Commons.SSConstLanguage.LanguageData.DtlCommonLblIPv6;
                this.lblIpv6Range.Text = SupportTool.Commons.SSConstLanguage.LanguageData.DtlValidation_16;
                this.lblRangeWarning.Text = SupportTool.Commons.SSConstLanguage.LanguageData.NeLblMultiRangeWarning;

                // ☆[横矢印]の枠の、全体枠とのドッキング
                this.lineShape1.Y1 = this.lblMulticastAddress.Location.Y + this.lblMulticastAddress.Height / 2;
                this.lineShape1.Y2 = this.lineShape1.Y1;
            }
            catch (System.Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, ex);
            }
        }

        public System.Windows.Forms.Label lblRangeWarning;
        private System.Windows.Forms.Label lblIpv6Range;
        private Microsoft.VisualBasic.PowerPacks.LineShape lineShape1;
        private Microsoft.VisualBasic.PowerPacks.ShapeContainer shapeContainer1;



    }
}
