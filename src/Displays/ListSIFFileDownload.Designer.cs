namespace SupportTool.Displays
{
    partial class ListSIFFileDownload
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
            this.txtFolder = new System.Windows.Forms.TextBox();
            this.btnRefer = new System.Windows.Forms.Button();
            this.btnDownloadIni = new System.Windows.Forms.Button();
            this.lblConf = new System.Windows.Forms.Label();
            this.btnDownloadConf = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblSelectFile
            // 
            this.lblSelectFile.AutoSize = true;
            this.lblSelectFile.Location = new System.Drawing.Point(12, 498);
            this.lblSelectFile.Name = "lblSelectFile";
            this.lblSelectFile.TabIndex = 8;
            // 
            // lblIni
            // 
            this.lblIni.Location = new System.Drawing.Point(12, 528);
            this.lblIni.Name = "lblIni";
            this.lblIni.Size = new System.Drawing.Size(180, 20);
            this.lblIni.TabIndex = 9;
            // 
            // txtFolder
            // 
            this.txtFolder.Location = new System.Drawing.Point(195, 495);
            this.txtFolder.Name = "txtFolder";
            this.txtFolder.ReadOnly = true;
            this.txtFolder.Size = new System.Drawing.Size(480, 19);
            this.txtFolder.TabIndex = 10;
            // 
            // btnRefer
            // 
            this.btnRefer.Location = new System.Drawing.Point(681, 492);
            this.btnRefer.Name = "btnRefer";
            this.btnRefer.Size = new System.Drawing.Size(100, 25);
            this.btnRefer.TabIndex = 11;
            this.btnRefer.Click += new System.EventHandler(this.btnRefer_Click);
            // 
            // btnDownloadIni
            // 
            this.btnDownloadIni.Location = new System.Drawing.Point(195, 523);
            this.btnDownloadIni.Name = "btnDownloadIni";
            this.btnDownloadIni.Size = new System.Drawing.Size(140, 25);
            this.btnDownloadIni.TabIndex = 12;
            this.btnDownloadIni.Click += new System.EventHandler(this.btnDownload_Click);
            // 
            // lblConf
            // 
            this.lblConf.Location = new System.Drawing.Point(400, 528);
            this.lblConf.Name = "lblConf";
            this.lblConf.Size = new System.Drawing.Size(180, 20);
            this.lblConf.TabIndex = 13;
            // 
            // btnDownloadConf
            // 
            this.btnDownloadConf.Location = new System.Drawing.Point(583, 523);
            this.btnDownloadConf.Name = "btnDownloadConf";
            this.btnDownloadConf.Size = new System.Drawing.Size(140, 25);
            this.btnDownloadConf.TabIndex = 16;
            this.btnDownloadConf.Click += new System.EventHandler(this.btnDownload_Click);
            // 
            // ListSIFFileDownload
            // 
            this.Controls.Add(this.btnDownloadConf);
            this.Controls.Add(this.lblConf);
            this.Controls.Add(this.btnDownloadIni);
            this.Controls.Add(this.btnRefer);
            this.Controls.Add(this.txtFolder);
            this.Controls.Add(this.lblIni);
            this.Controls.Add(this.lblSelectFile);
            this.Name = "ListSIFFileDownload";
            this.Text = "ListSIFFileDownload";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblSelectFile;
        private System.Windows.Forms.Label lblIni;
        private System.Windows.Forms.TextBox txtFolder;
        private System.Windows.Forms.Button btnRefer;
        private System.Windows.Forms.Button btnDownloadIni;
        private System.Windows.Forms.Label lblConf;
        private System.Windows.Forms.Button btnDownloadConf;
    }
}
