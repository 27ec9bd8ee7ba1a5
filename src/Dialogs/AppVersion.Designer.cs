namespace SupportTool.Dialogs
{
    partial class AppVersion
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
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblText1 = new System.Windows.Forms.Label();
            this.lblVersion = new System.Windows.Forms.Label();
            this.lblCopy = new System.Windows.Forms.Label();
            this.lblAllRights = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTitle.Location = new System.Drawing.Point(12, 12);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(336, 40);
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblTitle.TabIndex = 0;
            // 
            // lblText1
            // 
            this.lblText1.Location = new System.Drawing.Point(12, 64);
            this.lblText1.Name = "lblText1";
            this.lblText1.Size = new System.Drawing.Size(336, 20);
            this.lblText1.TabIndex = 1;
            // 
            // lblVersion
            // 
            this.lblVersion.Location = new System.Drawing.Point(12, 90);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(336, 20);
            this.lblVersion.TabIndex = 2;
            // 
            // lblCopy
            // 
            this.lblCopy.Location = new System.Drawing.Point(12, 116);
            this.lblCopy.Name = "lblCopy";
            this.lblCopy.Size = new System.Drawing.Size(336, 20);
            this.lblCopy.TabIndex = 3;
            // 
            // lblAllRights
            // 
            this.lblAllRights.Location = new System.Drawing.Point(12, 138);
            this.lblAllRights.Name = "lblAllRights";
            this.lblAllRights.Size = new System.Drawing.Size(336, 20);
            this.lblAllRights.TabIndex = 4;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(248, 170);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(100, 36);
            this.btnOK.TabIndex = 5;
            // 
            // AppVersion
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.btnOK;
            this.ClientSize = new System.Drawing.Size(360, 218);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lblAllRights);
            this.Controls.Add(this.lblCopy);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.lblText1);
            this.Controls.Add(this.lblTitle);
            this.Name = "AppVersion";
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblText1;
        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.Label lblCopy;
        private System.Windows.Forms.Label lblAllRights;
        private System.Windows.Forms.Button btnOK;
    }
}
