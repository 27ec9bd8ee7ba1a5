namespace SupportTool.Controls
{
    partial class HTTPS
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
            this.components = new System.ComponentModel.Container();
            this.btnUpload = new System.Windows.Forms.Button();
            this.btnServerCertificateRefer = new System.Windows.Forms.Button();
            this.txtServerCertificate = new BaseTextBox();
            this.lblServerCertificate = new System.Windows.Forms.Label();
            this.btnCaCertificateRefer = new System.Windows.Forms.Button();
            this.txtCaCertificate = new BaseTextBox();
            this.lblCaCertificate = new System.Windows.Forms.Label();
            this.lblHTTPS = new System.Windows.Forms.Label();
            this.lineShape1 = new Microsoft.VisualBasic.PowerPacks.LineShape();
            this.shapeContainer1 = new Microsoft.VisualBasic.PowerPacks.ShapeContainer();
            this.SuspendLayout();
            // 
            // btnUpload
            // 
            this.btnUpload.AutoSize = true;
            this.btnUpload.BackColor = System.Drawing.Color.Transparent;
            this.btnUpload.Location = new System.Drawing.Point(761, 112);
            this.btnUpload.Name = "btnUpload";
            this.btnUpload.Size = new System.Drawing.Size(88, 23);
            this.btnUpload.TabIndex = 8;
            this.btnUpload.Text = "ｱｯﾌﾟﾛｰﾄﾞ";
            this.btnUpload.UseVisualStyleBackColor = false;
            // 
            // btnServerCertificateRefer
            // 
            this.btnServerCertificateRefer.AutoSize = true;
            this.btnServerCertificateRefer.BackColor = System.Drawing.Color.Transparent;
            this.btnServerCertificateRefer.Location = new System.Drawing.Point(761, 56);
            this.btnServerCertificateRefer.Name = "btnServerCertificateRefer";
            this.btnServerCertificateRefer.Size = new System.Drawing.Size(88, 23);
            this.btnServerCertificateRefer.TabIndex = 4;
            this.btnServerCertificateRefer.Text = "参照";
            this.btnServerCertificateRefer.UseVisualStyleBackColor = false;
            // 
            // txtServerCertificate
            // 
            this.txtServerCertificate.InputMask = "";
            this.txtServerCertificate.KeyName = "";
            this.txtServerCertificate.Location = new System.Drawing.Point(255, 58);
            this.txtServerCertificate.Name = "txtServerCertificate";
            this.txtServerCertificate.ReadOnly = true;
            this.txtServerCertificate.Size = new System.Drawing.Size(500, 19);
            this.txtServerCertificate.TabIndex = 3;
            this.txtServerCertificate.TabStop = false;
            // 
            // lblServerCertificate
            // 
            this.lblServerCertificate.AutoSize = true;
            this.lblServerCertificate.Location = new System.Drawing.Point(54, 58);
            this.lblServerCertificate.Name = "lblServerCertificate";
            this.lblServerCertificate.Size = new System.Drawing.Size(76, 12);
            this.lblServerCertificate.TabIndex = 2;
            this.lblServerCertificate.Text = "ｻｰﾊﾞｰ証明書";
            // 
            // btnCaCertificateRefer
            // 
            this.btnCaCertificateRefer.AutoSize = true;
            this.btnCaCertificateRefer.BackColor = System.Drawing.Color.Transparent;
            this.btnCaCertificateRefer.Location = new System.Drawing.Point(761, 82);
            this.btnCaCertificateRefer.Name = "btnCaCertificateRefer";
            this.btnCaCertificateRefer.Size = new System.Drawing.Size(88, 23);
            this.btnCaCertificateRefer.TabIndex = 7;
            this.btnCaCertificateRefer.Text = "参照";
            this.btnCaCertificateRefer.UseVisualStyleBackColor = false;
            // 
            // txtCaCertificate
            // 
            this.txtCaCertificate.InputMask = "";
            this.txtCaCertificate.KeyName = "";
            this.txtCaCertificate.Location = new System.Drawing.Point(255, 84);
            this.txtCaCertificate.Name = "txtCaCertificate";
            this.txtCaCertificate.ReadOnly = true;
            this.txtCaCertificate.Size = new System.Drawing.Size(500, 19);
            this.txtCaCertificate.TabIndex = 6;
            this.txtCaCertificate.TabStop = false;
            // 
            // lblCaCertificate
            // 
            this.lblCaCertificate.AutoSize = true;
            this.lblCaCertificate.Location = new System.Drawing.Point(54, 84);
            this.lblCaCertificate.Name = "lblCaCertificate";
            this.lblCaCertificate.Size = new System.Drawing.Size(57, 12);
            this.lblCaCertificate.TabIndex = 5;
            this.lblCaCertificate.Text = "CA証明書";
            // 
            // lblHTTPS
            // 
            this.lblHTTPS.AutoSize = true;
            this.lblHTTPS.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblHTTPS.ForeColor = System.Drawing.Color.Blue;
            this.lblHTTPS.Location = new System.Drawing.Point(24, 20);
            this.lblHTTPS.Name = "lblHTTPS";
            this.lblHTTPS.Size = new System.Drawing.Size(85, 19);
            this.lblHTTPS.TabIndex = 1;
            this.lblHTTPS.Text = "●HTTPS";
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
            this.shapeContainer1.Size = new System.Drawing.Size(1380, 150);
            this.shapeContainer1.TabIndex = 0;
            this.shapeContainer1.TabStop = false;
            // 
            // HTTPS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightYellow;
            this.Controls.Add(this.btnUpload);
            this.Controls.Add(this.btnServerCertificateRefer);
            this.Controls.Add(this.txtServerCertificate);
            this.Controls.Add(this.lblServerCertificate);
            this.Controls.Add(this.btnCaCertificateRefer);
            this.Controls.Add(this.txtCaCertificate);
            this.Controls.Add(this.lblCaCertificate);
            this.Controls.Add(this.lblHTTPS);
            this.Controls.Add(this.shapeContainer1);
            this.Name = "HTTPS";
            this.Size = new System.Drawing.Size(1380, 150);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        public System.Windows.Forms.Button btnUpload;
        public System.Windows.Forms.Button btnServerCertificateRefer;
        public BaseTextBox txtServerCertificate;
        public System.Windows.Forms.Label lblServerCertificate;
        public System.Windows.Forms.Button btnCaCertificateRefer;
        public BaseTextBox txtCaCertificate;
        public System.Windows.Forms.Label lblCaCertificate;
        private System.Windows.Forms.Label lblHTTPS;
        private Microsoft.VisualBasic.PowerPacks.LineShape lineShape1;
        private Microsoft.VisualBasic.PowerPacks.ShapeContainer shapeContainer1;
    }
}
