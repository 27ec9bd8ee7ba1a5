namespace SupportTool.Dialogs
{
    partial class NetworkCameraSearchRegistration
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
            this.rbAddress = new System.Windows.Forms.RadioButton();
            this.lblIp = new System.Windows.Forms.Label();
            this.txtIp = new System.Windows.Forms.TextBox();
            this.lblId = new System.Windows.Forms.Label();
            this.txtId = new System.Windows.Forms.TextBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.rbSearch = new System.Windows.Forms.RadioButton();
            this.btnSearch = new System.Windows.Forms.Button();
            this.btnGet = new System.Windows.Forms.Button();
            this.lblText2 = new System.Windows.Forms.Label();
            this.lvCamera = new System.Windows.Forms.ListView();
            this.lvVideo = new System.Windows.Forms.ListView();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTitle.Location = new System.Drawing.Point(12, 12);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(636, 40);
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblText1
            // 
            this.lblText1.AutoSize = true;
            this.lblText1.Location = new System.Drawing.Point(12, 60);
            this.lblText1.Name = "lblText1";
            // 
            // rbAddress
            // 
            this.rbAddress.AutoSize = true;
            this.rbAddress.Location = new System.Drawing.Point(12, 80);
            this.rbAddress.Name = "rbAddress";
            // 
            // lblIp
            // 
            this.lblIp.AutoSize = true;
            this.lblIp.Location = new System.Drawing.Point(30, 106);
            this.lblIp.Name = "lblIp";
            // 
            // txtIp
            // 
            this.txtIp.Location = new System.Drawing.Point(130, 103);
            this.txtIp.Name = "txtIp";
            this.txtIp.Size = new System.Drawing.Size(200, 19);
            // 
            // lblId
            // 
            this.lblId.AutoSize = true;
            this.lblId.Location = new System.Drawing.Point(30, 130);
            this.lblId.Name = "lblId";
            // 
            // txtId
            // 
            this.txtId.Location = new System.Drawing.Point(130, 127);
            this.txtId.Name = "txtId";
            this.txtId.Size = new System.Drawing.Size(200, 19);
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new System.Drawing.Point(30, 154);
            this.lblPassword.Name = "lblPassword";
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(130, 151);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new System.Drawing.Size(200, 19);
            this.txtPassword.UseSystemPasswordChar = true;
            // 
            // rbSearch
            // 
            this.rbSearch.AutoSize = true;
            this.rbSearch.Location = new System.Drawing.Point(360, 80);
            this.rbSearch.Name = "rbSearch";
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(380, 103);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(150, 25);
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // btnGet
            // 
            this.btnGet.Location = new System.Drawing.Point(498, 148);
            this.btnGet.Name = "btnGet";
            this.btnGet.Size = new System.Drawing.Size(150, 25);
            this.btnGet.Click += new System.EventHandler(this.btnGet_Click);
            // 
            // lblText2
            // 
            this.lblText2.AutoSize = true;
            this.lblText2.Location = new System.Drawing.Point(12, 184);
            this.lblText2.Name = "lblText2";
            // 
            // lvCamera
            // 
            this.lvCamera.CheckBoxes = true;
            this.lvCamera.FullRowSelect = true;
            this.lvCamera.HideSelection = false;
            this.lvCamera.Location = new System.Drawing.Point(12, 204);
            this.lvCamera.MultiSelect = false;
            this.lvCamera.Name = "lvCamera";
            this.lvCamera.Size = new System.Drawing.Size(250, 260);
            this.lvCamera.View = System.Windows.Forms.View.Details;
            this.lvCamera.SelectedIndexChanged += new System.EventHandler(this.lvCamera_SelectedIndexChanged);
            // 
            // lvVideo
            // 
            this.lvVideo.FullRowSelect = true;
            this.lvVideo.HideSelection = false;
            this.lvVideo.Location = new System.Drawing.Point(268, 204);
            this.lvVideo.MultiSelect = false;
            this.lvVideo.Name = "lvVideo";
            this.lvVideo.Size = new System.Drawing.Size(380, 260);
            this.lvVideo.View = System.Windows.Forms.View.Details;
            this.lvVideo.SelectedIndexChanged += new System.EventHandler(this.lvVideo_SelectedIndexChanged);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(442, 478);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(100, 40);
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(548, 478);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 40);
            // 
            // NetworkCameraSearchRegistration
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(660, 530);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lvVideo);
            this.Controls.Add(this.lvCamera);
            this.Controls.Add(this.lblText2);
            this.Controls.Add(this.btnGet);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.rbSearch);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.txtId);
            this.Controls.Add(this.lblId);
            this.Controls.Add(this.txtIp);
            this.Controls.Add(this.lblIp);
            this.Controls.Add(this.rbAddress);
            this.Controls.Add(this.lblText1);
            this.Controls.Add(this.lblTitle);
            this.Name = "NetworkCameraSearchRegistration";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblText1;
        private System.Windows.Forms.RadioButton rbAddress;
        private System.Windows.Forms.Label lblIp;
        private System.Windows.Forms.TextBox txtIp;
        private System.Windows.Forms.Label lblId;
        private System.Windows.Forms.TextBox txtId;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.RadioButton rbSearch;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.Button btnGet;
        private System.Windows.Forms.Label lblText2;
        private System.Windows.Forms.ListView lvCamera;
        private System.Windows.Forms.ListView lvVideo;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
