namespace SupportTool.Controls
{
    partial class CGI
    {
        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false。</param>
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
            this.lblCgi = new System.Windows.Forms.Label();
            this.lineShape1 = new Microsoft.VisualBasic.PowerPacks.LineShape();
            this.shapeContainer1 = new Microsoft.VisualBasic.PowerPacks.ShapeContainer();
            this.lblCgiUse = new System.Windows.Forms.Label();
            this.plCgiUse = new System.Windows.Forms.Panel();
            this.rbOff = new SupportTool.Controls.BaseRadioButton();
            this.rbOn = new SupportTool.Controls.BaseRadioButton();
            this.plCgiUse.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblCgi
            // 
            this.lblCgi.AutoSize = true;
            this.lblCgi.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblCgi.ForeColor = System.Drawing.Color.Blue;
            this.lblCgi.Location = new System.Drawing.Point(24, 20);
            this.lblCgi.Name = "lblCgi";
            this.lblCgi.Size = new System.Drawing.Size(59, 19);
            this.lblCgi.TabIndex = 1;
            this.lblCgi.Text = "●CGI";
            // 
            // lineShape1
            // 
            this.lineShape1.BorderColor = System.Drawing.Color.Blue;
            this.lineShape1.Name = "lineShape1";
            this.lineShape1.X1 = 70;
            this.lineShape1.X2 = 1380;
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
            this.shapeContainer1.Size = new System.Drawing.Size(1380, 86);
            this.shapeContainer1.TabIndex = 0;
            this.shapeContainer1.TabStop = false;
            // 
            // lblCgiUse
            // 
            this.lblCgiUse.AutoSize = true;
            this.lblCgiUse.Location = new System.Drawing.Point(54, 50);
            this.lblCgiUse.Name = "lblCgiUse";
            this.lblCgiUse.Size = new System.Drawing.Size(82, 12);
            this.lblCgiUse.TabIndex = 2;
            this.lblCgiUse.Text = "CGI機能の使用";
            // 
            // plCgiUse
            // 
            this.plCgiUse.Controls.Add(this.rbOff);
            this.plCgiUse.Controls.Add(this.rbOn);
            this.plCgiUse.Location = new System.Drawing.Point(294, 43);
            this.plCgiUse.Name = "plCgiUse";
            this.plCgiUse.Size = new System.Drawing.Size(236, 26);
            this.plCgiUse.TabIndex = 3;
            // 
            // rbOff
            // 
            this.rbOff.AutoSize = true;
            this.rbOff.BackColor = System.Drawing.Color.Transparent;
            this.rbOff.KeyName = "";
            this.rbOff.Location = new System.Drawing.Point(100, 7);
            this.rbOff.Name = "rbOff";
            this.rbOff.Size = new System.Drawing.Size(52, 16);
            this.rbOff.TabIndex = 1;
            this.rbOff.TabStop = true;
            this.rbOff.Text = "しない";
            this.rbOff.UseVisualStyleBackColor = false;
            this.rbOff.Value = null;
            // 
            // rbOn
            // 
            this.rbOn.AutoSize = true;
            this.rbOn.BackColor = System.Drawing.Color.Transparent;
            this.rbOn.Checked = true;
            this.rbOn.KeyName = "";
            this.rbOn.Location = new System.Drawing.Point(3, 7);
            this.rbOn.Name = "rbOn";
            this.rbOn.Size = new System.Drawing.Size(42, 16);
            this.rbOn.TabIndex = 0;
            this.rbOn.TabStop = true;
            this.rbOn.Text = "する";
            this.rbOn.UseVisualStyleBackColor = false;
            this.rbOn.Value = null;
            // 
            // CGI
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.LightYellow;
            this.Controls.Add(this.plCgiUse);
            this.Controls.Add(this.lblCgiUse);
            this.Controls.Add(this.lblCgi);
            this.Controls.Add(this.shapeContainer1);
            this.Name = "CGI";
            this.Size = new System.Drawing.Size(1380, 86);
            this.plCgiUse.ResumeLayout(false);
            this.plCgiUse.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblCgi;
        private Microsoft.VisualBasic.PowerPacks.LineShape lineShape1;
        private Microsoft.VisualBasic.PowerPacks.ShapeContainer shapeContainer1;
        private System.Windows.Forms.Label lblCgiUse;
        private System.Windows.Forms.Panel plCgiUse;
        public BaseRadioButton rbOff;
        public BaseRadioButton rbOn;

    }
}
