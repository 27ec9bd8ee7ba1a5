namespace SupportTool.Controls
{
    partial class Initialize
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
            this.lblInitialize = new System.Windows.Forms.Label();
            this.lineShape1 = new Microsoft.VisualBasic.PowerPacks.LineShape();
            this.shapeContainer1 = new Microsoft.VisualBasic.PowerPacks.ShapeContainer();
            this.btnInitialize = new System.Windows.Forms.Button();
            this.btnUserSettingInitialize = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblInitialize
            // 
            this.lblInitialize.AutoSize = true;
            this.lblInitialize.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            this.lblInitialize.ForeColor = System.Drawing.Color.Blue;
            this.lblInitialize.Location = new System.Drawing.Point(24, 20);
            this.lblInitialize.Name = "lblInitialize";
            this.lblInitialize.Size = new System.Drawing.Size(85, 19);
            this.lblInitialize.TabIndex = 1;
            this.lblInitialize.Text = "●初期化";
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
            this.shapeContainer1.Size = new System.Drawing.Size(820, 142);
            this.shapeContainer1.TabIndex = 0;
            this.shapeContainer1.TabStop = false;
            // 
            // btnInitialize
            // 
            this.btnInitialize.AutoSize = true;
            this.btnInitialize.BackColor = System.Drawing.Color.Transparent;
            this.btnInitialize.Location = new System.Drawing.Point(51, 57);
            this.btnInitialize.Name = "btnInitialize";
            this.btnInitialize.Size = new System.Drawing.Size(160, 30);
            this.btnInitialize.TabIndex = 2;
            this.btnInitialize.Text = "初期化";
            this.btnInitialize.UseVisualStyleBackColor = false;
            // 
            // btnUserSettingInitialize
            // 
            this.btnUserSettingInitialize.AutoSize = true;
            this.btnUserSettingInitialize.BackColor = System.Drawing.Color.Transparent;
            this.btnUserSettingInitialize.Location = new System.Drawing.Point(51, 94);
            this.btnUserSettingInitialize.Name = "btnUserSettingInitialize";
            this.btnUserSettingInitialize.Size = new System.Drawing.Size(160, 30);
            this.btnUserSettingInitialize.TabIndex = 3;
            this.btnUserSettingInitialize.Text = "ﾕｰｻﾞ設定初期化";
            this.btnUserSettingInitialize.UseVisualStyleBackColor = false;
            // 
            // Initialize
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.LightYellow;
            this.Controls.Add(this.btnUserSettingInitialize);
            this.Controls.Add(this.btnInitialize);
            this.Controls.Add(this.lblInitialize);
            this.Controls.Add(this.shapeContainer1);
            this.Name = "Initialize";
            this.Size = new System.Drawing.Size(820, 142);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblInitialize;
        private Microsoft.VisualBasic.PowerPacks.LineShape lineShape1;
        private Microsoft.VisualBasic.PowerPacks.ShapeContainer shapeContainer1;
        public System.Windows.Forms.Button btnInitialize;
        public System.Windows.Forms.Button btnUserSettingInitialize;
    }
}
