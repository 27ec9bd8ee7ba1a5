namespace SupportTool.Displays
{
    partial class ListSIFFileUpload
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.lblSelectFile = new System.Windows.Forms.Label();
            this.lblIni = new System.Windows.Forms.Label();
            this.txtIni = new System.Windows.Forms.TextBox();
            this.btnRefIni = new System.Windows.Forms.Button();
            this.btnUploadIni = new System.Windows.Forms.Button();
            this.lblConf = new System.Windows.Forms.Label();
            this.txtConf = new System.Windows.Forms.TextBox();
            this.btnRefConf = new System.Windows.Forms.Button();
            this.btnUploadConf = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblSelectFile
            // 
            this.lblSelectFile.AutoSize = true;
            this.lblSelectFile.Location = new System.Drawing.Point(12, 475);
            this.lblSelectFile.Name = "lblSelectFile";
            this.lblSelectFile.TabIndex = 8;
            // 
            // lblIni
            // 
            this.lblIni.Location = new System.Drawing.Point(12, 497);
            this.lblIni.Name = "lblIni";
            this.lblIni.Size = new System.Drawing.Size(180, 20);
            this.lblIni.TabIndex = 9;
            // 
            // txtIni
            // 
            this.txtIni.Location = new System.Drawing.Point(195, 495);
            this.txtIni.Name = "txtIni";
            this.txtIni.ReadOnly = true;
            this.txtIni.Size = new System.Drawing.Size(480, 19);
            this.txtIni.TabIndex = 10;
            // 
            // btnRefIni
            // 
            this.btnRefIni.Location = new System.Drawing.Point(681, 492);
            this.btnRefIni.Name = "btnRefIni";
            this.btnRefIni.Size = new System.Drawing.Size(100, 25);
            this.btnRefIni.TabIndex = 11;
            this.btnRefIni.Click += new System.EventHandler(this.btnRef_Click);
            // 
            // btnUploadIni
            // 
            this.btnUploadIni.Location = new System.Drawing.Point(787, 492);
            this.btnUploadIni.Name = "btnUploadIni";
            this.btnUploadIni.Size = new System.Drawing.Size(140, 25);
            this.btnUploadIni.TabIndex = 12;
            this.btnUploadIni.Click += new System.EventHandler(this.btnUpload_Click);
            // 
            // lblConf
            // 
            this.lblConf.Location = new System.Drawing.Point(12, 528);
            this.lblConf.Name = "lblConf";
            this.lblConf.Size = new System.Drawing.Size(180, 20);
            this.lblConf.TabIndex = 13;
            // 
            // txtConf
            // 
            this.txtConf.Location = new System.Drawing.Point(195, 526);
            this.txtConf.Name = "txtConf";
            this.txtConf.ReadOnly = true;
            this.txtConf.Size = new System.Drawing.Size(480, 19);
            this.txtConf.TabIndex = 14;
            // 
            // btnRefConf
            // 
            this.btnRefConf.Location = new System.Drawing.Point(681, 523);
            this.btnRefConf.Name = "btnRefConf";
            this.btnRefConf.Size = new System.Drawing.Size(100, 25);
            this.btnRefConf.TabIndex = 15;
            this.btnRefConf.Click += new System.EventHandler(this.btnRef_Click);
            // 
            // btnUploadConf
            // 
            this.btnUploadConf.Location = new System.Drawing.Point(787, 523);
            this.btnUploadConf.Name = "btnUploadConf";
            this.btnUploadConf.Size = new System.Drawing.Size(140, 25);
            this.btnUploadConf.TabIndex = 16;
            this.btnUploadConf.Click += new System.EventHandler(this.btnUpload_Click);
            // 
            // ListSIFFileUpload
            // 
            this.Controls.Add(this.btnUploadConf);
            this.Controls.Add(this.btnRefConf);
            this.Controls.Add(this.txtConf);
            this.Controls.Add(this.lblConf);
            this.Controls.Add(this.btnUploadIni);
            this.Controls.Add(this.btnRefIni);
            this.Controls.Add(this.txtIni);
            this.Controls.Add(this.lblIni);
            this.Controls.Add(this.lblSelectFile);
            this.Name = "ListSIFFileUpload";
            this.Text = "ListSIFFileUpload";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblSelectFile;
        private System.Windows.Forms.Label lblIni;
        private System.Windows.Forms.TextBox txtIni;
        private System.Windows.Forms.Button btnRefIni;
        private System.Windows.Forms.Button btnUploadIni;
        private System.Windows.Forms.Label lblConf;
        private System.Windows.Forms.TextBox txtConf;
        private System.Windows.Forms.Button btnRefConf;
        private System.Windows.Forms.Button btnUploadConf;
    }
}
